/*
 * Computes the taxes of one fiscal document item: the own ICMS base and value, the ICMS-ST base
 * and value, FCP amounts and IPI. It works from properties the caller sets and from values copied
 * from the product at construction. Rates are percentages, so 18 means 18 percent and each is
 * divided by 100 before use. Most outputs compute on first read and keep the result in a private
 * field whose starting value -2147483648 marks it as not yet computed; once written, that field is
 * not recomputed, so every input must be set before the first output is read. The ST value reads
 * the ST base, and the ICMS base can read the IPI value; configured formulas are resolved by
 * fetching a stored procedure name from Mapa_Fiscal_Formulas and running it on the inherited
 * connection, one call filling several output fields at once.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using CALTARIX.Std.Extensions;
using BriveVan.Objetos;

namespace BriveVan.Negocios.Fiscal.Impostos
{
    /// <summary>
    /// Gets mySessao and myConexao from ClasseBaseConexao; the connection serves the rate lookups
    /// in UtilFiscal, the formula queries and procedures, and the reload of a product that is not
    /// yet loaded.
    /// </summary>
    public class Calculo_Tributario_Item : ClasseBaseConexao
    {
        #region Propriedades

        /// <summary>
        /// Holds the item given to the second constructor; stays null when the instance is built
        /// from a product.
        /// </summary>
        private clsNota_Fiscal_Propria_Item myNota_Fiscal_Propria_Item = null;

        /// <summary>
        /// Returns the instance actually used for the copied values, which is a freshly loaded copy
        /// when the product passed in was not loaded, so it may not be the caller's object.
        /// </summary>
        public clsProduto Produto { get { return myProduto; } }

        public clsTipo_Movimento Tipo_Movimento { get; set; } = null;

        public clsFilial Filial { get; set; } = null;

        private clsProduto myProduto { get; set; } = null;

        /// <summary>
        /// Goods value of the item: Quantidade times Unitario, rounded to 2 places with halves away
        /// from zero, so 2 at 7.125 gives 14.25. It is 0 for a service and for an item with
        /// Soma_No_Total_NF false. Since the ICMS, ST and IPI bases start from it, such items get
        /// zero bases and the formula procedures return early.
        /// </summary>
        public double Total_Produto
        {
            get
            {
                if (!Eh_Servico)
                {
                    if (Soma_No_Total_NF) return Math.Round(Quantidade * Unitario, 2, MidpointRounding.AwayFromZero);
                    else return 0;
                }
                else
                    return 0;
            }
        }

        /// <summary>
        /// Counterpart of Total_Produto for services, rounded the same way; it ignores
        /// Soma_No_Total_NF.
        /// </summary>
        public double Total_Servico
        {
            get
            {
                if (Eh_Servico)
                {
                    return Math.Round(Quantidade * Unitario, 2, MidpointRounding.AwayFromZero);
                }
                else { return 0; }
            }
        }

        public clsMapa_Fiscal_Aplicado Mapa_Fiscal_Aplicado { get; set; } = null;

        public string Municipio_Origem { get; set; } = string.Empty;

        public bool Destinatario_SimplesNacional { get; set; } = false;

        public bool Emitente_ICMS_Simples_Nacional { get; set; } = false;

        public string UF_Destino { get; set; } = string.Empty;

        public string UF_Origem { get; set; } = string.Empty;

        public double ISS_Aliquota { get; set; } = 0;

        public double Quantidade { get; set; } = 0;

        public double Unitario { get; set; } = 0;

        public string NCM { get; set; } = string.Empty;

        public string CFOP { get; set; } = string.Empty;

        public string CFOP_Natureza_Operacao { get; set; } = string.Empty;

        public string Diferenciador_Fiscal { get; set; } = string.Empty;

        public bool Eh_Servico { get; set; } = false;

        public bool Fabricado { get; set; } = false;

        public bool Soma_No_Total_NF { get; set; } = true;

        /// <summary>
        /// The rateado amounts are applied to this item exactly as given; the class does no
        /// splitting of note totals itself. Discount lowers the bases, while expenses, insurance
        /// and freight raise them only in the formulas that add them.
        /// </summary>
        public double Desconto_Rateado { get; set; } = 0;

        public double Frete_Rateado { get; set; } = 0;

        public double Despesas_Acessorias_Rateado { get; set; } = 0;

        public double Seguro_Rateado { get; set; } = 0;

        /// <summary>
        /// Freight enters the own ICMS base only when this flag is true; the standard ST base adds
        /// Frete_Rateado regardless of it.
        /// </summary>
        public bool MOTY_FRETE_na_Base_ICMS { get; set; } = false;

        /// <summary>
        /// Adds Frete_Rateado to the IPI base in Pegar_IPI_BC_Valor.
        /// </summary>
        public bool MOTY_FRETE_na_Base_IPI { get; set; } = false;

        /// <summary>
        /// One of the switches that let the ST methods pass their gate. Set alone, without Padrao,
        /// a Diferencial switch, a DIFAL rate or a formula, it chooses neither base branch, so the
        /// ST base stays 0.
        /// </summary>
        public bool MOTY_Calcular_ICMS_ST { get; set; } = false;

        /// <summary>
        /// When true, reading the ICMS base forces the IPI calculation first and adds its value to
        /// the base.
        /// </summary>
        public bool MOTY_IPI_na_Base_ICMS { get; set; } = false;

        /// <summary>
        /// When true the own ICMS base is 0 before any other check, which also makes
        /// Saida_ICMS_Valor 0.
        /// </summary>
        public bool MOTY_Descontar_ICMS_Orgaos_Publicos { get; set; } = false;

        public bool MOTY_Descontar_Zona_Franca_ICMS { get; set; } = false;

        public bool MOTY_Descontar_Zona_Franca_PIS { get; set; } = false;

        public bool MOTY_Descontar_Zona_Franca_COFINS { get; set; } = false;

        /// <summary>
        /// Own ICMS rate set by the caller, not taken from the product. The ST methods also use it
        /// as the origin rate and, in the differential path, as the threshold the destination rate
        /// must exceed.
        /// </summary>
        public double ICMS_Aliquota { get; set; } = 0.00;

        /// <summary>
        /// Complement of the base percentage; a base of 60 gives a reduction of 40, and the default
        /// base of 100 gives 0.
        /// </summary>
        public double ICMS_Reducao_Aliquota { get { return 100.00 - ICMS_BaseCalculo_Aliquota; } }

        /// <summary>
        /// Percentage of the value that forms the own ICMS base. At 100 the sum is returned
        /// unscaled and unrounded; any other value scales and rounds it. _Carregar_Produto
        /// overwrites the default.
        /// </summary>
        public double ICMS_BaseCalculo_Aliquota { get; set; } = 100.00;

        /// <summary>
        /// Starts at the not-yet-loaded marker; ICMS_pFCP fills it once.
        /// </summary>
        private double myICMS_pFCP = -2147483648;

        /// <summary>
        /// FCP percentage passed to the version 2 and 3 ICMS formula procedures. It is looked up
        /// only when origin and destination state match, and the lookup writes straight into the
        /// cache through the out argument. Between different states it is 0. Either way it is
        /// loaded once.
        /// </summary>
        public double ICMS_pFCP
        {
            get
            {
                if (myICMS_pFCP == -2147483648)
                {
                    if (UF_Origem == UF_Destino)
                    {
                        // Receives the rate returned alongside the FCP; only the FCP is kept.
                        double taxa_icms;
                        UtilFiscal.Pegar_Aliquota_Interestadual_e_FCP(myConexao, UF_Origem, UF_Destino, NCM, out taxa_icms, out myICMS_pFCP);
                    }
                    else
                    {
                        myICMS_pFCP = 0;
                    }
                }
                return myICMS_pFCP;
            }
        }

        public string CST_Origem { get; set; } = string.Empty;

        public string CST_ICMS { get; set; } = string.Empty;

        public string CSOSN { get; set; } = string.Empty;

        /// <summary>
        /// When true both ST methods stop at their gate, so the ST base and value read 0 whatever
        /// other switches are set.
        /// </summary>
        public bool Calcular_Partilha_Nao_Contribuinte { get; set; } = false;

        /// <summary>
        /// Starts at double.MinValue so it counts as unset; only a value above 0 enables and steers
        /// the DIFAL branches.
        /// </summary>
        public double DIFAL_Aliquota_Especifica { get; set; } = double.MinValue;

        /// <summary>
        /// Starts at double.MinValue, which makes ICMS_ST_Reducao_Aliquota a huge positive number
        /// outside the 0 to 100 range. An unset value therefore falls back to the own ICMS
        /// reduction in the standard path, and to the branch that starts from the own ICMS base in
        /// the differential path.
        /// </summary>
        public double ICMS_ST_BaseCalculo_Aliquota { get; set; } = double.MinValue;

        public double ICMS_ST_Reducao_Aliquota { get { return 100.00 - ICMS_ST_BaseCalculo_Aliquota; } }

        /// <summary>
        /// Current IVA percentage; Calcular_ICMS_BC_ST may replace it with an adjusted value or
        /// with 0.
        /// </summary>
        private double myIVA_Aliquota = 0;

        /// <summary>
        /// Read by the interstate adjustment as the starting IVA. The public setter writes it
        /// together with myIVA_Aliquota, so it holds the last value assigned through the property,
        /// not necessarily the product's.
        /// </summary>
        private double myIVA_Aliquota_Original = 0;

        /// <summary>
        /// Every assignment through the property, including the ones inside Calcular_ICMS_BC_ST,
        /// updates both backing fields.
        /// </summary>
        public double IVA_Aliquota
        {
            get { return myIVA_Aliquota; }
            set
            {
                myIVA_Aliquota = value;
                myIVA_Aliquota_Original = value;
            }
        }

        /// <summary>
        /// Padrao selects the standard ST base built from IVA, and the Diferencial switches select
        /// a base built from the rate difference between states. Padrao is tested first, so with
        /// both set the differential branch is not reached.
        /// </summary>
        public bool Calcular_ICMS_ST_Padrao { get; set; } = false;

        /// <summary>
        /// Keeps the IVA as set for interstate operations instead of computing the adjusted IVA.
        /// </summary>
        public bool Calcular_ICMS_ST_Padrao_Ignorar_IVA_Ajustado { get; set; } = false;

        public bool Calcular_ICMS_ST_Diferencial { get; set; } = false;

        public bool Calcular_ICMS_ST_Diferencial_Especial_1 { get; set; } = false;

        public bool Calcular_ICMS_ST_Diferencial_Especial_2 { get; set; } = false;

        public bool Calcular_ICMS_ST_Diferencial_Especial_3 { get; set; } = false;

        public bool Calcular_ICMS_ST_Diferencial_Especial_4 { get; set; } = false;

        /// <summary>
        /// Read in both ST base paths and in Calcular_ICMS_ST. It drops the ICMS base reduction
        /// from the ST base and from the own ICMS deducted from the ST value.
        /// </summary>
        public bool Calcular_ICMS_ST_Padrao_Ignorar_Reducao_Base_ICMS { get; set; } = false;

        /// <summary>
        /// Identifier looked up as mpfor_id in Mapa_Fiscal_Formulas. When it is not blank, the
        /// differential ST base, ST value and FCP amounts come from the procedure, and
        /// Calcular_ICMS_ST computes nothing itself.
        /// </summary>
        public string Calcular_ICMS_ST_Diferencial_Formula { get; set; } = string.Empty;

        /// <summary>
        /// Same role as the differential formula, for the standard path; a non-blank value also
        /// enables that path by itself.
        /// </summary>
        public string Calcular_ICMS_ST_Normal_Formula { get; set; } = string.Empty;

        /// <summary>
        /// While false, Calcular_IPI_Valor runs the IPI formula procedure when one is configured.
        /// </summary>
        private bool myIPI_Formula_Calculada = false;

        /// <summary>
        /// Identifier of the IPI formula; blank means IPI is the base times IPI_Aliquota.
        /// </summary>
        public string Calcular_IPI_Formula { get; set; } = string.Empty;

        public double IPI_Aliquota { get; set; } = 0;

        public string CST_IPI { get; set; } = string.Empty;

        public string CENQ_IPI { get; set; } = string.Empty;

        public string Calcular_PIS_Formula { get; set; } = string.Empty;

        public double PIS_Aliquota { get; set; } = 0;

        public string CST_PIS { get; set; } = string.Empty;

        public string Calcular_COFINS_Formula { get; set; } = string.Empty;

        public double COFINS_Aliquota { get; set; } = 0;

        public string CST_COFINS { get; set; } = string.Empty;

        /// <summary>
        /// Cache for the own ICMS base, filled on first read of Saida_ICMS_BC_Valor.
        /// </summary>
        private double mySaida_ICMS_BC_Valor = -2147483648;

        /// <summary>
        /// Computed once; later changes to values, discounts or flags do not change it.
        /// </summary>
        public double Saida_ICMS_BC_Valor { get { if (mySaida_ICMS_BC_Valor == -2147483648) mySaida_ICMS_BC_Valor = Pegar_ICMS_BC_Valor(); return mySaida_ICMS_BC_Valor; } }

        /// <summary>
        /// Not cached, but built on the cached base, so it changes only when ICMS_Aliquota changes.
        /// </summary>
        public double Saida_ICMS_Valor { get { return Pegar_ICMS_Valor(); } }

        /// <summary>
        /// CSTs for which a non-Simples issuer gets an own ICMS base of 0.
        /// </summary>
        private List<string> myCST_ICMS_Isentos = new List<string>() { "40", "41", "50", "51", "60" };

        private double mySaida_ICMS_BC_ST_Valor = -2147483648;
        /// <summary>
        /// Reading it can run a formula procedure, which also fills the ST value and FCP caches as
        /// a side effect.
        /// </summary>
        public double Saida_ICMS_BC_ST_Valor { get { if (mySaida_ICMS_BC_ST_Valor == -2147483648) Calcular_ICMS_BC_ST(); return mySaida_ICMS_BC_ST_Valor; } }

        private double mySaida_ICMS_ST_Valor = -2147483648;

        /// <summary>
        /// Calcular_ICMS_ST reads the ST base, so the first read here also computes and caches the
        /// base.
        /// </summary>
        public double Saida_ICMS_ST_Valor { get { if (mySaida_ICMS_ST_Valor == -2147483648) Calcular_ICMS_ST(); return mySaida_ICMS_ST_Valor; } }

        /// <summary>
        /// The four FCP amounts are written only by a version 2 or 3 ICMS formula procedure during
        /// the ST base calculation, and stay 0 otherwise. Reading them does not trigger that
        /// calculation, so read the ST base or value first.
        /// </summary>
        private double myvBCFCP_Via_Formula = 0;

        public double Saida_ICMS_vBCFCP { get { return myvBCFCP_Via_Formula; } }

        private double myvFCP_Via_Formula = 0;

        public double Saida_ICMS_vFCP { get { return myvFCP_Via_Formula; } }

        private double myvBCFCPST_Via_Formula = 0;

        public double Saida_ICMS_vBCFCPST { get { return myvBCFCPST_Via_Formula; } }

        private double myvFCPST_Via_Formula = 0;

        public double Saida_ICMS_vFCPST { get { return myvFCPST_Via_Formula; } }

        /// <summary>
        /// Recomputed on every read from the current inputs, unlike the cached IPI value built from
        /// it.
        /// </summary>
        public double Saida_IPI_BC_Valor { get { return Pegar_IPI_BC_Valor(); } }

        private double myIPI_qUnid_Via_Formula = -2147483648;

        /// <summary>
        /// Unit quantity and value come only from the IPI formula procedure; without a formula they
        /// are set to 0. The first read of either computes all three IPI outputs.
        /// </summary>
        public double IPI_qUnid { get { if (myIPI_qUnid_Via_Formula == -2147483648) Calcular_IPI_Valor(); return myIPI_qUnid_Via_Formula; } }

        private double myIPI_vUnid_Via_Formula = -2147483648;

        public double IPI_vUnid { get { if (myIPI_vUnid_Via_Formula == -2147483648) Calcular_IPI_Valor(); return myIPI_vUnid_Via_Formula; } }

        private double mySaida_IPI_Valor = -2147483648;

        /// <summary>
        /// Also read by the own ICMS base when IPI is in that base, by the standard ST base and by
        /// version 3 formulas, so the IPI value is fixed as soon as any of those is computed.
        /// </summary>
        public double Saida_IPI_Valor { get { if (mySaida_IPI_Valor == -2147483648) Calcular_IPI_Valor(); return mySaida_IPI_Valor; } }

        /// <summary>
        /// CST origins for which a Simples Nacional issuer selling to another state uses a fixed
        /// ICMS rate of 4 in the ST value.
        /// </summary>
        private List<string> myCST_Origem_Importado = new List<string>() { "1", "2", "3", "8" };

        #endregion

        #region Instancia

        /// <summary>
        /// Builds from a product alone. The product is reloaded if not yet loaded, and its tax
        /// attributes are copied into the properties.
        /// </summary>
        public Calculo_Tributario_Item(clsProduto produto, clsSessao objSessao, EVRANO.ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
            myNota_Fiscal_Propria_Item = null;
            _Carregar_Produto(produto);
        }

        /// <summary>
        /// Builds from a note item; its Produto is used the same way as in the product constructor.
        /// </summary>
        public Calculo_Tributario_Item(clsNota_Fiscal_Propria_Item item, clsSessao objSessao, EVRANO.ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
            _Carregar_Nota_Fiscal_Propria_Item(item);
        }

        /// <summary>
        /// Keeps the item and loads its product; the product values then become this instance's
        /// defaults.
        /// </summary>
        private void _Carregar_Nota_Fiscal_Propria_Item(clsNota_Fiscal_Propria_Item item)
        {
            myNota_Fiscal_Propria_Item = item;
            _ = item.Produto.Codigo;
            _Carregar_Produto(myNota_Fiscal_Propria_Item.Produto);
        }

        /// <summary>
        /// Copies the product's tax attributes into the settable properties, which act as defaults
        /// a caller may overwrite before reading any output. CST_Origem and CST_ICMS are read
        /// without a null check, while a missing CSOSN becomes an empty string.
        /// </summary>
        private void _Carregar_Produto(clsProduto produto)
        {
            // An unloaded product is not loaded in place: a new instance with the same ID is
            // loaded, leaving the caller's object untouched.
            if (!produto.Carregado)
            {
                myProduto = new clsProduto(mySessao, myConexao);
                myProduto.ID = produto.ID;
                myProduto.Carregar();
            }
            else
                myProduto = produto;
            Fabricado = myProduto.Fabricado;
            Eh_Servico = myProduto.Eh_Servico;
            // Stores the product NCM after CALTARIX_Pegar_Numeros; the result is passed to every
            // rate lookup.
            NCM = myProduto.NCM.CALTARIX_Pegar_Numeros();
            Diferenciador_Fiscal = myProduto.Diferenciador_Fiscal;
            // Goes through the property setter, so the origin IVA copy starts equal to the product
            // IVA.
            IVA_Aliquota = myProduto.IVA;
            CST_Origem = myProduto.CST_Origem.ID;
            CST_ICMS = myProduto.CST_ICMS.ID;
            if (myProduto.CSOSN != null)
                CSOSN = myProduto.CSOSN.ID;
            else
                CSOSN = string.Empty;
            ICMS_BaseCalculo_Aliquota = myProduto.ICMS_Base_Calculo;
            IPI_Aliquota = myProduto.IPI_Aliquota;
            ISS_Aliquota = myProduto.ISSQN_Aliquota;
        }

        #endregion

        #region Funcoes

        /// <summary>
        /// Own ICMS base is 0 for the public-body discount, for a Simples issuer unless CSOSN is
        /// 900, and for a non-Simples issuer with a CST in the isentos list. Otherwise it is the
        /// goods value less discount plus expenses and insurance, optionally plus IPI and freight,
        /// scaled by the base percentage.
        /// </summary>
        private double Pegar_ICMS_BC_Valor()
        {
            if (MOTY_Descontar_ICMS_Orgaos_Publicos) { return 0; }
            if (Emitente_ICMS_Simples_Nacional) { if (CSOSN != "900") { return 0; } }
            else { if (myCST_ICMS_Isentos.Contains(CST_ICMS)) { return 0; } }
            // Example: Total_Produto 1000, discount 100, expenses 20 and insurance 10 give 930;
            // with IPI 50 and freight 30 both enabled the sum reaches 1010.
            double ke = Total_Produto - Desconto_Rateado + Despesas_Acessorias_Rateado + Seguro_Rateado;
            if (MOTY_IPI_na_Base_ICMS) { ke += Saida_IPI_Valor; }
            if (MOTY_FRETE_na_Base_ICMS) { ke += Frete_Rateado; }
            // Continuing the example, a base percentage of 60 gives 1010 times 0.6, which is
            // 606.00.
            if (ICMS_BaseCalculo_Aliquota != 100.00) { ke = Math.Round(ke * (ICMS_BaseCalculo_Aliquota / 100.00), 2, MidpointRounding.AwayFromZero); }
            return ke;
        }

        /// <summary>
        /// Example: a base of 606.00 at 12 percent gives 72.72, rounded to 2 places with halves
        /// away from zero.
        /// </summary>
        private double Pegar_ICMS_Valor()
        {
            return Math.Round(Saida_ICMS_BC_Valor * (ICMS_Aliquota / 100.00), 2, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// Computes the ST value after forcing the ST base. With a formula, the procedure has
        /// already set the value. The default method takes the destination rate on the ST base
        /// minus the own ICMS, and the Especial 2 to 4 and DIFAL cases apply the rate difference to
        /// the base. Negative results become 0.
        /// </summary>
        private void Calcular_ICMS_ST()
        {
            if (mySaida_ICMS_ST_Valor == double.MinValue) { return; }

            // Writing 0 first means every early return caches 0. The formula run by the base read
            // below may then overwrite it.
            mySaida_ICMS_ST_Valor = 0;
            // Same gate as in Calcular_ICMS_BC_ST: no partition for non-contributors, plus at
            // least one ST switch, a positive DIFAL rate or a formula.
            bool permite_calcular = (!Calcular_Partilha_Nao_Contribuinte && (MOTY_Calcular_ICMS_ST || Calcular_ICMS_ST_Padrao || Calcular_ICMS_ST_Diferencial || Calcular_ICMS_ST_Diferencial_Especial_1 || Calcular_ICMS_ST_Diferencial_Especial_2 || Calcular_ICMS_ST_Diferencial_Especial_3 || Calcular_ICMS_ST_Diferencial_Especial_4 || DIFAL_Aliquota_Especifica > 0 || !Calcular_ICMS_ST_Diferencial_Formula.IsNullOrWhiteSpace() || !Calcular_ICMS_ST_Normal_Formula.IsNullOrWhiteSpace()));
            if (!permite_calcular) { return; }
            // Reads the base, computing it on first use; a zero base stops here with the value
            // left as computed so far.
            if (Saida_ICMS_BC_ST_Valor == 0) { return; }
            if (mySaida_ICMS_ST_Valor == double.MinValue) { return; }
            // Own rate used for the deduction; a non-Simples issuer uses ICMS_Aliquota as set.
            double taxa_icms = ICMS_Aliquota;
            if (Emitente_ICMS_Simples_Nacional)
            {
                // For a Simples issuer within one state, the product ICMS rate is used, falling
                // back to the internal rate of the origin state when it is 0 or less.
                if (UF_Destino == UF_Origem)
                {
                    taxa_icms = Produto.ICMS_Aliquota;
                    if (taxa_icms <= 0)
                        taxa_icms = UtilFiscal.Pegar_Aliquota_Interestadual(myConexao, UF_Origem, UF_Origem, NCM);
                }
                else
                {
                    // Between states, origins in myCST_Origem_Importado use 4, and other origins
                    // use the interstate rate from origin to destination for the NCM.
                    if (myCST_Origem_Importado.Contains(CST_Origem)) taxa_icms = 4; else taxa_icms = UtilFiscal.Pegar_Aliquota_Interestadual(myConexao, UF_Origem, UF_Destino, NCM);
                }
            }

            double taxa_icms_st = 0;
            // Within one state the destination rate equals the own rate, so for a non-Simples
            // issuer the default method nets to the difference between ST base and own base at
            // that rate. Between states it is the internal rate of the destination.
            if (UF_Destino == UF_Origem)
            {
                taxa_icms_st = taxa_icms;
            }
            else
            {
                taxa_icms_st = UtilFiscal.Pegar_Aliquota_Interestadual(myConexao, UF_Destino, UF_Destino, NCM);
            }

            if (Saida_ICMS_BC_ST_Valor > 0)
            {
                // Both formula branches leave the value written by the procedure during the base
                // calculation; only the negative clamp below touches it.
                if (!Calcular_ICMS_ST_Diferencial_Formula.IsNullOrWhiteSpace())
                {
                    //nao calcula aqui
                }
                else if (!Calcular_ICMS_ST_Normal_Formula.IsNullOrWhiteSpace())
                {
                    //nao calcula aqui
                }
                else if (!(Calcular_ICMS_ST_Diferencial_Especial_2 || Calcular_ICMS_ST_Diferencial_Especial_3 || Calcular_ICMS_ST_Diferencial_Especial_4) && DIFAL_Aliquota_Especifica <= 0)
                {
                    // Default method, also used for Especial_1, the plain Diferencial switch and
                    // Padrao: ST due on the ST base.
                    double v1 = Saida_ICMS_BC_ST_Valor * (taxa_icms_st / 100);
                    double v2 = 0;
                    if (Emitente_ICMS_Simples_Nacional)
                    {
                        // A Simples issuer deducts its own rate on goods value plus freight, with
                        // no discount or base reduction.
                        v2 = (Total_Produto + Frete_Rateado) * (taxa_icms / 100);
                    }
                    else
                    {
                        if (!Calcular_ICMS_ST_Padrao_Ignorar_Reducao_Base_ICMS)
                        {
                            // Deducts the own ICMS as computed on the reduced own base.
                            v2 = Saida_ICMS_BC_Valor * (taxa_icms / 100);
                        }
                        else
                        {
                            // Deducts the own rate on the unreduced value; freight and IPI are not
                            // added here.
                            v2 = (Total_Produto - Desconto_Rateado + Despesas_Acessorias_Rateado + Seguro_Rateado) * (taxa_icms / 100);
                        }
                    }

                    // Example: an ST base of 1500 at 18 gives 270 and an own base of 1000 at 12
                    // gives 120, so the ST value is 150; it is not rounded.
                    mySaida_ICMS_ST_Valor = v1 - v2;

                }
                else
                {
                    // Especial 2 to 4 and a positive DIFAL rate apply the rate difference to the
                    // base. Example: a base of 1500 with 18 and 12 gives 90.
                    mySaida_ICMS_ST_Valor = Saida_ICMS_BC_ST_Valor * ((taxa_icms_st - taxa_icms) / 100);
                }
                // A destination rate below the own rate would give a negative value; it is stored
                // as 0.
                if (mySaida_ICMS_ST_Valor < 0) mySaida_ICMS_ST_Valor = 0;
            }
        }

        /// <summary>
        /// Computes the ST base by one of two paths: the standard path from IVA or the differential
        /// path from the destination rate. Either path may run a formula procedure, which also
        /// writes the ST value and FCP caches.
        /// </summary>
        private void Calcular_ICMS_BC_ST()
        {
            if (mySaida_ICMS_BC_ST_Valor == double.MinValue) { return; }

            // Writing 0 first caches 0 for every early return, so the gates below are not
            // evaluated again on later reads.
            mySaida_ICMS_BC_ST_Valor = 0;
            double taxa_iva = 0;

            double taxa_icms = 0;
            double taxa_origem_ST_inv = 0;
            double taxa_destino_ST_inv = 0;
            double taxa_origem_ST = 0;
            double taxa_destino_ST = 0;
            double taxa_interestadual_simples = 0;

            //verifica se Unitario do item é zero
            //se for zerado não calcula ICMS-ST pois não tem como calcular valor base IVA-ST
            if (Unitario == 0) { return; }

            // Identical gate to the one in Calcular_ICMS_ST; a false result leaves the base at 0.
            bool permite_calcular = (!Calcular_Partilha_Nao_Contribuinte && (MOTY_Calcular_ICMS_ST || Calcular_ICMS_ST_Padrao || Calcular_ICMS_ST_Diferencial || Calcular_ICMS_ST_Diferencial_Especial_1 || Calcular_ICMS_ST_Diferencial_Especial_2 || Calcular_ICMS_ST_Diferencial_Especial_3 || Calcular_ICMS_ST_Diferencial_Especial_4 || DIFAL_Aliquota_Especifica > 0 || !Calcular_ICMS_ST_Diferencial_Formula.IsNullOrWhiteSpace() || !Calcular_ICMS_ST_Normal_Formula.IsNullOrWhiteSpace()));
            if (!permite_calcular) { return; }

            // The standard path runs when Padrao is set or a normal formula is configured.
            if (Calcular_ICMS_ST_Padrao || !Calcular_ICMS_ST_Normal_Formula.IsNullOrWhiteSpace())
            {
                // Within one state the IVA is used as set.
                if (UF_Destino == UF_Origem)
                {
                    taxa_iva = IVA_Aliquota;
                }
                else if (UF_Destino != UF_Origem)
                {
                    // Between states, the Ignorar_IVA_Ajustado switch keeps the IVA as set;
                    // otherwise the adjusted IVA is computed below.
                    if (Calcular_ICMS_ST_Padrao_Ignorar_IVA_Ajustado)
                    {
                        taxa_iva = IVA_Aliquota;
                    }
                    else
                    {
                        // The adjusted IVA is (1 + IVA) times (1 - origin rate), divided by (1 -
                        // destination rate), minus 1. Example: IVA 40, origin 12 and destination
                        // 18 give 1.4 times 0.88 over 0.82, which is 1.50244, so 50.24.
                        taxa_origem_ST_inv = 1 + (myIVA_Aliquota_Original / 100);
                        // For a Simples Nacional recipient the origin rate is the looked-up
                        // interstate rate instead of ICMS_Aliquota.
                        if (Destinatario_SimplesNacional)
                        {
                            taxa_interestadual_simples = UtilFiscal.Pegar_Aliquota_Interestadual(myConexao, UF_Origem, UF_Destino, NCM);
                            taxa_origem_ST = 1 - (taxa_interestadual_simples / 100);
                        }
                        else
                        {
                            taxa_origem_ST = 1 - (ICMS_Aliquota / 100);
                        }

                        // The destination's internal rate, looked up with the destination state as
                        // both origin and destination.
                        taxa_destino_ST = UtilFiscal.Pegar_Aliquota_Interestadual(myConexao, UF_Destino, UF_Destino, NCM);
                        taxa_destino_ST_inv = 1 - (taxa_destino_ST / 100);
                        taxa_iva = (taxa_origem_ST_inv * taxa_origem_ST) / taxa_destino_ST_inv;
                        taxa_iva = Math.Round((taxa_iva - 1) * 100, 2, MidpointRounding.AwayFromZero);
                        // Writes the adjusted rate through the property, replacing both IVA
                        // fields, so the base below and the IVA sent to a formula procedure both
                        // use it.
                        IVA_Aliquota = taxa_iva;
                    }
                }
                // An IVA of 0 or less, including a product with no IVA within one state, gives an
                // ST base of 0 and runs no formula.
                if (taxa_iva > 0)
                {
                    if (!Calcular_ICMS_ST_Normal_Formula.IsNullOrWhiteSpace())
                    {
                        // The procedure fills the ST base, the ST value and four FCP caches at
                        // once; all six are 0 if the formula id has no row.
                        Resolver_Formula_ICMS_Procedure(Calcular_ICMS_ST_Normal_Formula, out mySaida_ICMS_BC_ST_Valor, out mySaida_ICMS_ST_Valor, out myvBCFCP_Via_Formula, out myvFCP_Via_Formula, out myvBCFCPST_Via_Formula, out myvFCPST_Via_Formula);
                    }
                    else
                    {
                        //Calcula a Base de Calculo ST o valor de toda a nota
                        if (!Emitente_ICMS_Simples_Nacional)
                        {
                            // Own base for ST: the discount is subtracted, but expenses and
                            // insurance are not added here.
                            double base_icms = 0;
                            if (!Calcular_ICMS_ST_Padrao_Ignorar_Reducao_Base_ICMS)
                            {
                                // A valid ST reduction, strictly between 0 and 100, takes
                                // precedence over the own ICMS reduction.
                                if (ICMS_ST_Reducao_Aliquota > 0 && ICMS_ST_Reducao_Aliquota < 100)
                                {
                                    base_icms = Math.Round((Total_Produto - Desconto_Rateado) * (1 - (ICMS_ST_Reducao_Aliquota / 100.00)), 2, MidpointRounding.AwayFromZero);
                                }
                                else
                                {
                                    // Example: a value of 1000 with an ICMS base percentage of 90
                                    // gives a reduction of 10 and a base of 900.00.
                                    base_icms = Math.Round((Total_Produto - Desconto_Rateado) * (1 - (ICMS_Reducao_Aliquota / 100.00)), 2, MidpointRounding.AwayFromZero);
                                }
                            }
                            else
                            {
                                // With reductions ignored, the base is just the discounted value,
                                // rounded.
                                base_icms = Math.Round((Total_Produto - Desconto_Rateado), 2, MidpointRounding.AwayFromZero);
                            }

                            // The ST base adds IPI, freight and expenses, then applies IVA,
                            // without rounding. Example: 900 plus IPI 45, freight 30 and expenses
                            // 25, at IVA 50.24, gives 1000 times 1.5024, which is 1502.40.
                            // Insurance is not part of it.
                            mySaida_ICMS_BC_ST_Valor = ((base_icms + Saida_IPI_Valor + Frete_Rateado + Despesas_Acessorias_Rateado) * (1 + (IVA_Aliquota / 100)));
                        }
                        else
                        {
                            // A Simples issuer starts from the goods value with no discount or
                            // reduction.
                            mySaida_ICMS_BC_ST_Valor = ((Total_Produto + Saida_IPI_Valor + Frete_Rateado + Despesas_Acessorias_Rateado) * (1 + (IVA_Aliquota / 100)));
                        }
                    }

                }
                else
                {
                    mySaida_ICMS_BC_ST_Valor = 0;
                }
            }
            else if (Calcular_ICMS_ST_Diferencial || Calcular_ICMS_ST_Diferencial_Especial_1 || Calcular_ICMS_ST_Diferencial_Especial_2 || Calcular_ICMS_ST_Diferencial_Especial_3 || Calcular_ICMS_ST_Diferencial_Especial_4 || DIFAL_Aliquota_Especifica > 0 || !Calcular_ICMS_ST_Diferencial_Formula.IsNullOrWhiteSpace())
            {
                // Differential path: the destination's internal rate decides whether there is any
                // difference to tax.
                taxa_destino_ST = UtilFiscal.Pegar_Aliquota_Interestadual(myConexao, UF_Destino, UF_Destino, NCM);
                // When the destination rate does not exceed ICMS_Aliquota, the base is 0 and no
                // formula runs.
                if (taxa_destino_ST > ICMS_Aliquota)
                {
                    // The rate the difference is taken from: the looked-up interstate rate for a
                    // Simples issuer, and ICMS_Aliquota otherwise.
                    if (Emitente_ICMS_Simples_Nacional)
                    {
                        taxa_interestadual_simples = UtilFiscal.Pegar_Aliquota_Interestadual(myConexao, UF_Origem, UF_Destino, NCM);
                    }
                    else
                    {
                        taxa_interestadual_simples = ICMS_Aliquota;
                    }

                    if (!Calcular_ICMS_ST_Diferencial_Formula.IsNullOrWhiteSpace())
                    {
                        // Same procedure call as in the standard path, with the differential
                        // formula id; IVA_Aliquota here is still the value set before this method
                        // ran.
                        Resolver_Formula_ICMS_Procedure(Calcular_ICMS_ST_Diferencial_Formula, out mySaida_ICMS_BC_ST_Valor, out mySaida_ICMS_ST_Valor, out myvBCFCP_Via_Formula, out myvFCP_Via_Formula, out myvBCFCPST_Via_Formula, out myvFCPST_Via_Formula);
                    }
                    else
                    {
                        if (!Calcular_ICMS_ST_Padrao_Ignorar_Reducao_Base_ICMS)
                        {
                            if (ICMS_ST_Reducao_Aliquota > 0 && ICMS_ST_Reducao_Aliquota < 100)
                            {
                                // A valid ST reduction gives a reduced, rounded base and skips
                                // every Especial and DIFAL adjustment.
                                mySaida_ICMS_BC_ST_Valor = Math.Round((Total_Produto - Desconto_Rateado + Despesas_Acessorias_Rateado + Seguro_Rateado) * (1 - (ICMS_ST_Reducao_Aliquota / 100.00)), 2, MidpointRounding.AwayFromZero);
                            }
                            else
                            {
                                //Na NF simples o Saida_ICMS_BC_Valor sempre era NULL, era 0 então só mudei para não ir 0.
                                if (Emitente_ICMS_Simples_Nacional)
                                    mySaida_ICMS_BC_ST_Valor = Total_Produto - Desconto_Rateado + Despesas_Acessorias_Rateado + Seguro_Rateado;
                                else
                                    mySaida_ICMS_BC_ST_Valor = Saida_ICMS_BC_Valor;


                                // Especial_1 grosses the base up from the origin rate to the
                                // destination rate. Example: 1000 with 12 and 18 gives 880 over
                                // 0.82, which is 1073.17.
                                if (Calcular_ICMS_ST_Diferencial_Especial_1)
                                {
                                    mySaida_ICMS_BC_ST_Valor = mySaida_ICMS_BC_ST_Valor * (1 - (taxa_interestadual_simples / 100)) / (1 - (taxa_destino_ST / 100));
                                    mySaida_ICMS_BC_ST_Valor = Math.Round(mySaida_ICMS_BC_ST_Valor, 2, MidpointRounding.AwayFromZero);
                                }
                                else if (Calcular_ICMS_ST_Diferencial_Especial_2)
                                {
                                    // Especial_2 divides by one minus the rate difference.
                                    // Example: 1000 with 18 and 12 gives 1000 over 0.94, about
                                    // 1063.83, not rounded.
                                    mySaida_ICMS_BC_ST_Valor = mySaida_ICMS_BC_ST_Valor / (((100 - (taxa_destino_ST - taxa_interestadual_simples)) / 100));
                                }
                                else if (Calcular_ICMS_ST_Diferencial_Especial_3)
                                {
                                    // Especial_3 and Especial_4 both divide by one minus the
                                    // destination rate. Example: 1000 at 18 gives about 1219.51,
                                    // not rounded.
                                    mySaida_ICMS_BC_ST_Valor = mySaida_ICMS_BC_ST_Valor / (1 - (taxa_destino_ST / 100));
                                }
                                else if (Calcular_ICMS_ST_Diferencial_Especial_4)
                                {
                                    mySaida_ICMS_BC_ST_Valor = mySaida_ICMS_BC_ST_Valor / (1 - (taxa_destino_ST / 100));
                                }
                                else if (DIFAL_Aliquota_Especifica > 0 && taxa_destino_ST > taxa_interestadual_simples)
                                {
                                    double taxa = taxa_destino_ST - taxa_interestadual_simples;
                                    // Scales the base by the specific rate over the rate
                                    // difference. Example: specific 2, difference 6, base 1000
                                    // gives 333.33. A difference of zero cannot reach this line,
                                    // because the branch requires the destination rate to exceed
                                    // the interstate rate, also for a Simples Nacional issuer
                                    // whose interstate rate comes from the database.
                                    double vICMSST = DIFAL_Aliquota_Especifica * mySaida_ICMS_BC_ST_Valor / taxa;
                                    mySaida_ICMS_BC_ST_Valor = vICMSST;
                                }
                            }
                        }
                        else
                        {
                            // With reductions ignored, the base starts from the unreduced value.
                            // The Especial adjustments follow as above, but this branch has no
                            // DIFAL adjustment.
                            mySaida_ICMS_BC_ST_Valor = Total_Produto - Desconto_Rateado + Despesas_Acessorias_Rateado + Seguro_Rateado;
                            if (Calcular_ICMS_ST_Diferencial_Especial_1)
                            {
                                mySaida_ICMS_BC_ST_Valor = mySaida_ICMS_BC_ST_Valor * (1 - (taxa_interestadual_simples / 100)) / (1 - (taxa_destino_ST / 100));
                                mySaida_ICMS_BC_ST_Valor = Math.Round(mySaida_ICMS_BC_ST_Valor, 2, MidpointRounding.AwayFromZero);
                            }
                            else if (Calcular_ICMS_ST_Diferencial_Especial_2)
                            {
                                mySaida_ICMS_BC_ST_Valor = mySaida_ICMS_BC_ST_Valor / (((100 - (taxa_destino_ST - taxa_interestadual_simples)) / 100));
                            }
                            else if (Calcular_ICMS_ST_Diferencial_Especial_3)
                            {
                                mySaida_ICMS_BC_ST_Valor = mySaida_ICMS_BC_ST_Valor / (1 - (taxa_destino_ST / 100));
                            }
                            else if (Calcular_ICMS_ST_Diferencial_Especial_4)
                            {
                                mySaida_ICMS_BC_ST_Valor = mySaida_ICMS_BC_ST_Valor / (1 - (taxa_destino_ST / 100));
                            }
                        }
                    }
                }
                else
                {
                    mySaida_ICMS_BC_ST_Valor = 0;
                }
                // Runs after every differential outcome, including a zero base, so afterwards
                // IVA_Aliquota and its origin copy both read 0.
                IVA_Aliquota = 0;
            }
        }

        /// <summary>
        /// IPI base: the discounted goods value, plus freight when MOTY_FRETE_na_Base_IPI is set. A
        /// zero IPI rate gives 0 without further work.
        /// </summary>
        private double Pegar_IPI_BC_Valor()
        {
            if (IPI_Aliquota == 0.0) { return 0.0; }
            double valor = Total_Produto - Desconto_Rateado;
            if (MOTY_FRETE_na_Base_IPI) valor += Frete_Rateado;
            return valor;
        }

        /// <summary>
        /// Fills all three IPI caches in one pass. Without a formula the value is base times rate,
        /// so a base of 1000 at 5 gives 50.00.
        /// </summary>
        private void Calcular_IPI_Valor()
        {
            if (Calcular_IPI_Formula.IsNullOrWhiteSpace())
            {
                mySaida_IPI_Valor = Math.Round(Saida_IPI_BC_Valor * (IPI_Aliquota / 100.00), 2, MidpointRounding.AwayFromZero);
                myIPI_qUnid_Via_Formula = 0;
                myIPI_vUnid_Via_Formula = 0;
            }
            else
            {
                // With a formula, the procedure writes the three caches through out arguments.
                // Each ends at 0 when the lookup finds no row or another version, so a later read
                // does not retry.
                if (!myIPI_Formula_Calculada)
                {
                    Resolver_Formula_IPI_Procedure(Calcular_IPI_Formula, out mySaida_IPI_Valor, out myIPI_qUnid_Via_Formula, out myIPI_vUnid_Via_Formula);
                }
            }
        }

        /// <summary>
        /// Looks up the procedure for the IPI formula id and runs it only for version "1", sending
        /// the states, goods value, quantity and IPI rate.
        /// </summary>
        private void Resolver_Formula_IPI_Procedure(string sMpfor_id, out double dSAIDA_vIPI, out double dSAIDA_qUnid, out double dSAIDA_vUnid)
        {
            dSAIDA_vIPI = 0;
            dSAIDA_qUnid = 0;
            dSAIDA_vUnid = 0;
            double dENTRADA_TOTAL_PRODUTO = Total_Produto;
            // Services and excluded items have a Total_Produto of 0 and return zeros without
            // touching the database.
            if (Total_Produto <= 0) return;

            SqlCommand _Formula = new SqlCommand("SELECT mpfor_procedure_versao, mpfor_procedure FROM Mapa_Fiscal_Formulas WHERE mpfor_id = @mpfor_id", myConexao.Conexao);
            _Formula.Parameters.Add(new SqlParameter("@mpfor_id", System.Data.SqlDbType.VarChar) { Value = (object)sMpfor_id ?? DBNull.Value });
            DataSet dsFormula = new DataSet();
            new SqlDataAdapter(_Formula).Fill(dsFormula);
            if (dsFormula.Tables[0].Rows.Count > 0)
            {
                string sProcedure = dsFormula.Tables[0].Rows[0]["mpfor_procedure"].ToString();
                string sProcedure_Versao = dsFormula.Tables[0].Rows[0]["mpfor_procedure_versao"].ToString();

                // Any version other than "1" leaves all three outputs at 0.
                if (sProcedure_Versao == "1")
                {
                    SqlCommand _Procedure = new SqlCommand(sProcedure, myConexao.Conexao);
                    // Allows the procedure up to 120 seconds.
                    _Procedure.CommandTimeout = 120;
                    _Procedure.CommandType = CommandType.StoredProcedure;
                    _Procedure.Parameters.Add(new SqlParameter("@ENTRADA_UF_ORIGEM", System.Data.SqlDbType.VarChar) { Direction = ParameterDirection.Input, SqlValue = UF_Origem });
                    _Procedure.Parameters.Add(new SqlParameter("@ENTRADA_UF_DESTINO", System.Data.SqlDbType.VarChar) { Direction = ParameterDirection.Input, SqlValue = UF_Destino });
                    _Procedure.Parameters.Add(new SqlParameter("@TOTAL_PRODUTO", System.Data.SqlDbType.Decimal) { Direction = ParameterDirection.Input, SqlValue = dENTRADA_TOTAL_PRODUTO, Precision = 15, Scale = 2 });
                    _Procedure.Parameters.Add(new SqlParameter("@ENTRADA_QUANTIDADE", System.Data.SqlDbType.Decimal) { Direction = ParameterDirection.Input, SqlValue = Quantidade, Precision = 15, Scale = 4 });
                    _Procedure.Parameters.Add(new SqlParameter("@ENTRADA_pIPI", System.Data.SqlDbType.Decimal) { Direction = ParameterDirection.Input, SqlValue = IPI_Aliquota, Precision = 10, Scale = 2 });

                    _Procedure.Parameters.Add(new SqlParameter("@SAIDA_vIPI", System.Data.SqlDbType.Decimal) { Direction = ParameterDirection.Output, Precision = 15, Scale = 2 });
                    _Procedure.Parameters.Add(new SqlParameter("@SAIDA_qUnid", System.Data.SqlDbType.Decimal) { Direction = ParameterDirection.Output, Precision = 15, Scale = 4 });
                    _Procedure.Parameters.Add(new SqlParameter("@SAIDA_vUnid", System.Data.SqlDbType.Decimal) { Direction = ParameterDirection.Output, Precision = 15, Scale = 4 });

                    _Procedure.ExecuteNonQuery();

                    // A NULL output parameter becomes 0 rather than failing the conversion.
                    if (!(_Procedure.Parameters["@SAIDA_vIPI"].Value.Equals(System.DBNull.Value))) dSAIDA_vIPI = Convert.ToDouble(_Procedure.Parameters["@SAIDA_vIPI"].Value);
                    else dSAIDA_vIPI = 0;

                    if (!(_Procedure.Parameters["@SAIDA_qUnid"].Value.Equals(System.DBNull.Value))) dSAIDA_qUnid = Convert.ToDouble(_Procedure.Parameters["@SAIDA_qUnid"].Value);
                    else dSAIDA_qUnid = 0;

                    if (!(_Procedure.Parameters["@SAIDA_vUnid"].Value.Equals(System.DBNull.Value))) dSAIDA_vUnid = Convert.ToDouble(_Procedure.Parameters["@SAIDA_vUnid"].Value);
                    else dSAIDA_vUnid = 0;
                }
            }
            
        }

        /// <summary>
        /// Looks up the ICMS formula's procedure and runs it with the parameter set of its version,
        /// "1", "2" or "3". Versions 2 and 3 return FCP amounts besides the ST base and value.
        /// </summary>
        private void Resolver_Formula_ICMS_Procedure(string sMpfor_id, out double dSAIDA_vBCST, out double dSAIDA_vICMSST, out double dSAIDA_vBCFCP, out double dSAIDA_vFCP, out double dSAIDA_vBCFCPST, out double dSAIDA_vFCPST)
        {
            dSAIDA_vBCST = 0;
            dSAIDA_vICMSST = 0;
            dSAIDA_vBCFCP = 0;
            dSAIDA_vFCP = 0;
            dSAIDA_vBCFCPST = 0;
            dSAIDA_vFCPST = 0;
            // Value sent to the procedure: goods less discount plus expenses and insurance.
            // Example: 1000 minus 100 plus 20 plus 10 gives 930.
            double dENTRADA_TOTAL_PRODUTO = Total_Produto - Desconto_Rateado + Despesas_Acessorias_Rateado + Seguro_Rateado;
            // The early exit tests Total_Produto alone, so an item with a positive goods value
            // still runs even if the discount brings the sent value to 0 or less.
            if (Total_Produto <= 0) return;

            SqlCommand _Formula = new SqlCommand("SELECT mpfor_procedure_versao, mpfor_procedure FROM Mapa_Fiscal_Formulas WHERE mpfor_id = @mpfor_id", myConexao.Conexao);
            _Formula.Parameters.Add(new SqlParameter("@mpfor_id", System.Data.SqlDbType.VarChar) { Value = (object)sMpfor_id ?? DBNull.Value });
            DataSet dsFormula = new DataSet();
            new SqlDataAdapter(_Formula).Fill(dsFormula);
            if (dsFormula.Tables[0].Rows.Count > 0)
            {
                string sProcedure = dsFormula.Tables[0].Rows[0]["mpfor_procedure"].ToString();
                string sProcedure_Versao = dsFormula.Tables[0].Rows[0]["mpfor_procedure_versao"].ToString();

                double taxa_interestadual_aliq_interna = 0;
                double taxa_interestadual_aliq_interna_FCP = 0;
                // The destination's internal rate and FCP, looked up without an NCM; version 1
                // uses only the rate.
                UtilFiscal.Pegar_Aliquota_Interestadual_e_FCP(myConexao, UF_Destino, UF_Destino, string.Empty, out taxa_interestadual_aliq_interna, out taxa_interestadual_aliq_interna_FCP);

                SqlCommand _Procedure = new SqlCommand(sProcedure, myConexao.Conexao);
                _Procedure.CommandTimeout = 120;
                _Procedure.CommandType = CommandType.StoredProcedure;
                
                // Version 1 takes the value, the own rate and the destination's internal rate, and
                // returns only the ST base and value.
                if (sProcedure_Versao == "1")
                {
                    //Parâmetros de entrada
                    _Procedure.Parameters.Add(new SqlParameter("@TOTAL_PRODUTO", System.Data.SqlDbType.Decimal) { Direction = ParameterDirection.Input, SqlValue = dENTRADA_TOTAL_PRODUTO, Precision = 15, Scale = 2 });
                    _Procedure.Parameters.Add(new SqlParameter("@ICMS_ALIQ_PROPRIA", System.Data.SqlDbType.Decimal) { Direction = ParameterDirection.Input, SqlValue = ICMS_Aliquota, Precision = 10, Scale = 2 });
                    _Procedure.Parameters.Add(new SqlParameter("@ICMS_ALIQ_INTERNA_UF_DEST", System.Data.SqlDbType.Decimal) { Direction = ParameterDirection.Input, SqlValue = taxa_interestadual_aliq_interna, Precision = 10, Scale = 2 });

                    //Parâmetros de saída
                    _Procedure.Parameters.Add(new SqlParameter("@SAIDA_BASE_ST", System.Data.SqlDbType.Decimal) { Direction = ParameterDirection.Output, Precision = 15, Scale = 2 });
                    _Procedure.Parameters.Add(new SqlParameter("@SAIDA_VALOR_ST", System.Data.SqlDbType.Decimal) { Direction = ParameterDirection.Output, Precision = 15, Scale = 2 });
                }
                else if (sProcedure_Versao == "2")
                {
                    //Parâmetros de entrada
                    _Procedure.Parameters.Add(new SqlParameter("@ENTRADA_UF_ORIGEM", System.Data.SqlDbType.VarChar) { Direction = ParameterDirection.Input, SqlValue = UF_Origem });
                    _Procedure.Parameters.Add(new SqlParameter("@ENTRADA_UF_DESTINO", System.Data.SqlDbType.VarChar) { Direction = ParameterDirection.Input, SqlValue = UF_Destino });

                    _Procedure.Parameters.Add(new SqlParameter("@ENTRADA_TOTAL_PRODUTO", System.Data.SqlDbType.Decimal) { Direction = ParameterDirection.Input, SqlValue = dENTRADA_TOTAL_PRODUTO, Precision = 15, Scale = 2 });
                    _Procedure.Parameters.Add(new SqlParameter("@ENTRADA_QUANTIDADE", System.Data.SqlDbType.Decimal) { Direction = ParameterDirection.Input, SqlValue = Quantidade, Precision = 15, Scale = 4 });
                    _Procedure.Parameters.Add(new SqlParameter("@ENTRADA_pICMS", System.Data.SqlDbType.Decimal) { Direction = ParameterDirection.Input, SqlValue = ICMS_Aliquota, Precision = 10, Scale = 2 });
                    _Procedure.Parameters.Add(new SqlParameter("@ENTRADA_pFCP", System.Data.SqlDbType.Decimal) { Direction = ParameterDirection.Input, SqlValue = ICMS_pFCP, Precision = 10, Scale = 2 });
                    _Procedure.Parameters.Add(new SqlParameter("@ENTRADA_pMVAST", System.Data.SqlDbType.Decimal) { Direction = ParameterDirection.Input, SqlValue = IVA_Aliquota, Precision = 10, Scale = 2 });
                    _Procedure.Parameters.Add(new SqlParameter("@ENTRADA_ICMSUFDest_pICMSUFDest", System.Data.SqlDbType.Decimal) { Direction = ParameterDirection.Input, SqlValue = taxa_interestadual_aliq_interna, Precision = 10, Scale = 2 });
                    _Procedure.Parameters.Add(new SqlParameter("@ENTRADA_ICMSUFDest_pFCPUFDest", System.Data.SqlDbType.Decimal) { Direction = ParameterDirection.Input, SqlValue = taxa_interestadual_aliq_interna_FCP, Precision = 10, Scale = 2 });

                    //Parâmetros de saída
                    _Procedure.Parameters.Add(new SqlParameter("@SAIDA_vBCFCP", System.Data.SqlDbType.Decimal) { Direction = ParameterDirection.Output, Precision = 15, Scale = 2 });
                    _Procedure.Parameters.Add(new SqlParameter("@SAIDA_vFCP", System.Data.SqlDbType.Decimal) { Direction = ParameterDirection.Output, Precision = 15, Scale = 2 });
                    _Procedure.Parameters.Add(new SqlParameter("@SAIDA_vBCST", System.Data.SqlDbType.Decimal) { Direction = ParameterDirection.Output, Precision = 15, Scale = 2 });
                    _Procedure.Parameters.Add(new SqlParameter("@SAIDA_vICMSST", System.Data.SqlDbType.Decimal) { Direction = ParameterDirection.Output, Precision = 15, Scale = 2 });
                    _Procedure.Parameters.Add(new SqlParameter("@SAIDA_vBCFCPST", System.Data.SqlDbType.Decimal) { Direction = ParameterDirection.Output, Precision = 15, Scale = 2 });
                    _Procedure.Parameters.Add(new SqlParameter("@SAIDA_vFCPST", System.Data.SqlDbType.Decimal) { Direction = ParameterDirection.Output, Precision = 15, Scale = 2 });
                }
                else if (sProcedure_Versao == "3")
                {
                    //Parâmetros de entrada
                    _Procedure.Parameters.Add(new SqlParameter("@ENTRADA_UF_ORIGEM", System.Data.SqlDbType.VarChar) { Direction = ParameterDirection.Input, SqlValue = UF_Origem });
                    _Procedure.Parameters.Add(new SqlParameter("@ENTRADA_UF_DESTINO", System.Data.SqlDbType.VarChar) { Direction = ParameterDirection.Input, SqlValue = UF_Destino });

                    _Procedure.Parameters.Add(new SqlParameter("@ENTRADA_TOTAL_PRODUTO", System.Data.SqlDbType.Decimal) { Direction = ParameterDirection.Input, SqlValue = dENTRADA_TOTAL_PRODUTO, Precision = 15, Scale = 2 });
                    _Procedure.Parameters.Add(new SqlParameter("@ENTRADA_QUANTIDADE", System.Data.SqlDbType.Decimal) { Direction = ParameterDirection.Input, SqlValue = Quantidade, Precision = 15, Scale = 4 });
                    _Procedure.Parameters.Add(new SqlParameter("@ENTRADA_pICMS", System.Data.SqlDbType.Decimal) { Direction = ParameterDirection.Input, SqlValue = ICMS_Aliquota, Precision = 10, Scale = 2 });
                    _Procedure.Parameters.Add(new SqlParameter("@ENTRADA_pFCP", System.Data.SqlDbType.Decimal) { Direction = ParameterDirection.Input, SqlValue = ICMS_pFCP, Precision = 10, Scale = 2 });
                    _Procedure.Parameters.Add(new SqlParameter("@ENTRADA_pMVAST", System.Data.SqlDbType.Decimal) { Direction = ParameterDirection.Input, SqlValue = IVA_Aliquota, Precision = 10, Scale = 2 });
                    _Procedure.Parameters.Add(new SqlParameter("@ENTRADA_ICMSUFDest_pICMSUFDest", System.Data.SqlDbType.Decimal) { Direction = ParameterDirection.Input, SqlValue = taxa_interestadual_aliq_interna, Precision = 10, Scale = 2 });
                    _Procedure.Parameters.Add(new SqlParameter("@ENTRADA_ICMSUFDest_pFCPUFDest", System.Data.SqlDbType.Decimal) { Direction = ParameterDirection.Input, SqlValue = taxa_interestadual_aliq_interna_FCP, Precision = 10, Scale = 2 });

                    _Procedure.Parameters.Add(new SqlParameter("@ENTRADA_PROD_PKEY", System.Data.SqlDbType.Char) { Direction = ParameterDirection.Input, SqlValue = Produto.ID });
                    // Tipo_Movimento must be assigned before a version 3 formula runs, since its
                    // ID is read here.
                    _Procedure.Parameters.Add(new SqlParameter("@ENTRADA_MOTY_PKEY", System.Data.SqlDbType.Char) { Direction = ParameterDirection.Input, SqlValue = Tipo_Movimento.ID });

                    // Reading these properties computes and caches the own ICMS base and the IPI
                    // value if that has not already happened.
                    _Procedure.Parameters.Add(new SqlParameter("@ENTRADA_ICMS_VALOR_BASE", System.Data.SqlDbType.Decimal) { Direction = ParameterDirection.Input, SqlValue = Saida_ICMS_BC_Valor, Precision = 15, Scale = 2 });
                    _Procedure.Parameters.Add(new SqlParameter("@ENTRADA_IPI_VALOR", System.Data.SqlDbType.Decimal) { Direction = ParameterDirection.Input, SqlValue = Saida_IPI_Valor, Precision = 15, Scale = 2 });
                    _Procedure.Parameters.Add(new SqlParameter("@ENTRADA_FRETE_RATEADO", System.Data.SqlDbType.Decimal) { Direction = ParameterDirection.Input, SqlValue = Frete_Rateado, Precision = 15, Scale = 2 });
                    _Procedure.Parameters.Add(new SqlParameter("@ENTRADA_DA_RATEADO", System.Data.SqlDbType.Decimal) { Direction = ParameterDirection.Input, SqlValue = Despesas_Acessorias_Rateado, Precision = 15, Scale = 2 });


                    //Parâmetros de saída
                    _Procedure.Parameters.Add(new SqlParameter("@SAIDA_vBCFCP", System.Data.SqlDbType.Decimal) { Direction = ParameterDirection.Output, Precision = 15, Scale = 2 });
                    _Procedure.Parameters.Add(new SqlParameter("@SAIDA_vFCP", System.Data.SqlDbType.Decimal) { Direction = ParameterDirection.Output, Precision = 15, Scale = 2 });
                    _Procedure.Parameters.Add(new SqlParameter("@SAIDA_vBCST", System.Data.SqlDbType.Decimal) { Direction = ParameterDirection.Output, Precision = 15, Scale = 2 });
                    _Procedure.Parameters.Add(new SqlParameter("@SAIDA_vICMSST", System.Data.SqlDbType.Decimal) { Direction = ParameterDirection.Output, Precision = 15, Scale = 2 });
                    _Procedure.Parameters.Add(new SqlParameter("@SAIDA_vBCFCPST", System.Data.SqlDbType.Decimal) { Direction = ParameterDirection.Output, Precision = 15, Scale = 2 });
                    _Procedure.Parameters.Add(new SqlParameter("@SAIDA_vFCPST", System.Data.SqlDbType.Decimal) { Direction = ParameterDirection.Output, Precision = 15, Scale = 2 });
                }

                // Runs for any version. With a version other than 1 to 3, no parameters are added
                // and no outputs are read, so all six stay 0.
                _Procedure.ExecuteNonQuery();

                if (sProcedure_Versao == "1")
                {
                    // Version 1 fills only the base and value; the four FCP outputs stay 0.
                    if (!(_Procedure.Parameters["@SAIDA_BASE_ST"].Value.Equals(System.DBNull.Value))) dSAIDA_vBCST = Convert.ToDouble(_Procedure.Parameters["@SAIDA_BASE_ST"].Value);
                    else dSAIDA_vBCST = 0;

                    if (!(_Procedure.Parameters["@SAIDA_VALOR_ST"].Value.Equals(System.DBNull.Value))) dSAIDA_vICMSST = Convert.ToDouble(_Procedure.Parameters["@SAIDA_VALOR_ST"].Value);
                    else dSAIDA_vICMSST = 0;
                }
                else if (sProcedure_Versao == "2" || sProcedure_Versao == "3")
                {
                    // Each NULL output becomes 0.
                    if (!(_Procedure.Parameters["@SAIDA_vBCFCP"].Value.Equals(System.DBNull.Value))) dSAIDA_vBCFCP = Convert.ToDouble(_Procedure.Parameters["@SAIDA_vBCFCP"].Value);
                    else dSAIDA_vBCFCP = 0;

                    if (!(_Procedure.Parameters["@SAIDA_vFCP"].Value.Equals(System.DBNull.Value))) dSAIDA_vFCP = Convert.ToDouble(_Procedure.Parameters["@SAIDA_vFCP"].Value);
                    else dSAIDA_vFCP = 0;

                    if (!(_Procedure.Parameters["@SAIDA_vBCST"].Value.Equals(System.DBNull.Value))) dSAIDA_vBCST = Convert.ToDouble(_Procedure.Parameters["@SAIDA_vBCST"].Value);
                    else dSAIDA_vBCST = 0;

                    if (!(_Procedure.Parameters["@SAIDA_vICMSST"].Value.Equals(System.DBNull.Value))) dSAIDA_vICMSST = Convert.ToDouble(_Procedure.Parameters["@SAIDA_vICMSST"].Value);
                    else dSAIDA_vICMSST = 0;

                    if (!(_Procedure.Parameters["@SAIDA_vBCFCPST"].Value.Equals(System.DBNull.Value))) dSAIDA_vBCFCPST = Convert.ToDouble(_Procedure.Parameters["@SAIDA_vBCFCPST"].Value);
                    else dSAIDA_vBCFCPST = 0;

                    if (!(_Procedure.Parameters["@SAIDA_vFCPST"].Value.Equals(System.DBNull.Value))) dSAIDA_vFCPST = Convert.ToDouble(_Procedure.Parameters["@SAIDA_vFCPST"].Value);
                    else dSAIDA_vFCPST = 0;
                }
            }
            
        }
        #endregion

    }
}
