/*
 * Computes one fiscal-document item's taxes (ICMS, ICMS ST, FCP, DIFAL sharing, IPI, PIS, COFINS,
 * ISS, IBS/CBS) from quantity, unit price, prorated charges and caller-set rates, codes and flags.
 * The constructor copies rates and codes from the product, and the Saida_* properties compute on
 * first read, most of them caching in private fields that start at a sentinel. Reads chain
 * together: IPI may enter the ICMS and ST bases, the ST step fills the FCP figures and may rewrite
 * the IVA, and ICMS, PIS and COFINS reduce the IBS/CBS base. Some rates and results come from
 * database lookups and stored procedures. Values informed by the user override source properties
 * or results.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Microsoft.Data.SqlClient;
using CALTARIX;
using BriveVan.Objetos;
using CALTARIX.Extensions;

namespace BriveVan.Negocios.Fiscal.Impostos
{
    /// <summary>
    /// Each instance serves a single item. Inputs go into public properties, and results are read
    /// back from Saida_* properties that fill private caches on first use. Apart from
    /// Zerar_IPI_Para_Devolucao_Em_Despesas, nothing in the class clears those caches. Changing an
    /// input after a cached result was read therefore leaves that figure as it was, and only a new
    /// instance starts with empty caches.
    /// </summary>
    public class Calculo_Tributario_Item : ClasseBaseConexao
    {
        #region "Campos informados sobrescrevem o cálculo do Mapa Fiscal"

        //
        // Valores calculados pelo Mapa Fiscal podem ser substituídos pontualmente, informados pelo
        // teclado. O campo informado é aplicado no campo-fonte do cálculo e sobrescreve o mesmo
        // que o cálculo do Mapa Fiscal faria — os valores dependentes seguem o comportamento já
        // existente (impostos derivados do valor base, reparto do ICMS-ST pelos cálculos
        // tradicionais, etc). Reaplicado a cada recálculo do Mapa Fiscal.
        public enum eCampo_Informado
        {
            ICMS_Aliquota,
            ICMS_BaseCalculo_Aliquota,
            IVA_Aliquota,
            // CST/CSOSN
            CST_Origem,
            CST_ICMS,
            CSOSN,
            // Outros Parâmetros e Alíquotas
            IPI_Aliquota,
            CST_IPI,
            CENQ_IPI,
            ISS_Aliquota,
            PIS_Aliquota,
            CST_PIS,
            COFINS_Aliquota,
            CST_COFINS,
            CFOP,
            cBenef,
            IBSCBS_CST,
            IBSCBS_cClassTrib,
            // Valores (fonte dos cálculos)
            ICMS_Base,
            ICMS_Valor,
            ICMS_vBCFCP,
            ICMS_vFCP,
            ICMS_ST_Base,
            ICMS_ST_Valor,
            ICMS_vBCFCPST,
            ICMS_vFCPST,
            IPI_Base,
            IPI_Valor,
            PIS_Base,
            PIS_Valor,
            COFINS_Base,
            COFINS_Valor,
            ISS_Base,
            ISS_Valor,
            IBSCBS_Base,
            IBSCBS_vIBSUF,
            IBSCBS_vIBSMun,
            IBSCBS_vCBS,
        }

        /// <summary>
        /// Holds the informed value of each field: decimals for rates and values, trimmed strings
        /// for codes. Informing the same field again replaces its entry, and the Saida_* getters
        /// look here before calculating.
        /// </summary>
        private readonly Dictionary<eCampo_Informado, Object> myCampos_Informados = new Dictionary<eCampo_Informado, Object>();
        /// <summary>
        /// Holds the operation nature that goes with an informed CFOP. Informar_CFOP fills it, and
        /// _Aplicar_Informado copies it into CFOP_Natureza_Operacao together with the code.
        /// </summary>
        private string myCFOP_Natureza_Informada = String.Empty;

        //
        // Campo de valor informado? — quando o campo está entre os informados, retorna o valor
        // informado em vez do calculado. Demais chamadas intactas.
        private Boolean _Valor_Informado(eCampo_Informado campo, out Decimal dValor)
        {
            // The Count test skips the lookup on the usual path, where nothing was informed. On a
            // miss dValor is zero, and the caller must fall back to its own calculation.
            if (myCampos_Informados.Count > 0 && myCampos_Informados.TryGetValue(campo, out Object informado))
            {
                // Informar stores value fields as decimal, and every getter that calls this method
                // asks only for value fields, so this conversion just unboxes the stored number.
                dValor = Convert.ToDecimal(informado);
                return true;
            }
            dValor = decimal.Zero;
            return false;
        }

        /// <summary>
        /// Returns the informed value when there is one and otherwise runs the lambda. When the
        /// field is informed the lambda is never called, so the lookups and side effects of the
        /// calculation are skipped too. Example: with ISS_Valor informed as 12.5, Saida_ISS_Valor
        /// returns 12.5 without reading the ISS base.
        /// </summary>
        private Decimal _Valor_Informado_Ou(eCampo_Informado campo, Func<Decimal> calculo)
        {
            if (_Valor_Informado(campo, out Decimal dValor))
            {
                return dValor;
            }
            return calculo();
        }

        // Campos numéricos (alíquotas e bases) exigem Informar(campo, Decimal); os de texto
        // (CST, CSOSN, CFOP, cBenef, CST IBS/CBS) exigem Informar(campo, String).
        private static Boolean _Campo_Eh_Decimal(eCampo_Informado campo)
        {
            // Every value field counts as numeric through Campo_Eh_Valor. Of the members above
            // ICMS_Base, only the seven rates listed here do, so CST_Origem, CFOP or cBenef return
            // false.
            return Campo_Eh_Valor(campo)
                || campo == eCampo_Informado.ICMS_Aliquota
                || campo == eCampo_Informado.ICMS_BaseCalculo_Aliquota
                || campo == eCampo_Informado.IVA_Aliquota
                || campo == eCampo_Informado.IPI_Aliquota
                || campo == eCampo_Informado.ISS_Aliquota
                || campo == eCampo_Informado.PIS_Aliquota
                || campo == eCampo_Informado.COFINS_Aliquota;
        }

        /// <summary>
        /// Writes an informed code or rate into the property the calculation reads, so later
        /// getters work from it as if the product had supplied it. Value fields have no case in
        /// this switch and are only read back by the Saida_* getters.
        /// </summary>
        private void _Aplicar_Informado(eCampo_Informado campo, Object oValor)
        {
            switch (campo)
            {
                case eCampo_Informado.ICMS_Aliquota: ICMS_Aliquota = Convert.ToDecimal(oValor); break;
                case eCampo_Informado.ICMS_BaseCalculo_Aliquota: ICMS_BaseCalculo_Aliquota = Convert.ToDecimal(oValor); break;
                // Goes through the IVA_Aliquota setter, which also replaces IVA_Aliquota_Original,
                // so the adjusted-MVA step in Calcular_ICMS_BC_ST starts from the informed rate.
                case eCampo_Informado.IVA_Aliquota: IVA_Aliquota = Convert.ToDecimal(oValor); break;
                case eCampo_Informado.CST_Origem: CST_Origem = Convert.ToString(oValor); break;
                case eCampo_Informado.CST_ICMS: CST_ICMS = Convert.ToString(oValor); break;
                case eCampo_Informado.CSOSN: CSOSN = Convert.ToString(oValor); break;
                case eCampo_Informado.IPI_Aliquota: IPI_Aliquota = Convert.ToDecimal(oValor); break;
                case eCampo_Informado.CST_IPI: CST_IPI = Convert.ToString(oValor); break;
                case eCampo_Informado.CENQ_IPI: CENQ_IPI = Convert.ToString(oValor); break;
                case eCampo_Informado.ISS_Aliquota: ISS_Aliquota = Convert.ToDecimal(oValor); break;
                case eCampo_Informado.PIS_Aliquota: PIS_Aliquota = Convert.ToDecimal(oValor); break;
                case eCampo_Informado.CST_PIS: CST_PIS = Convert.ToString(oValor); break;
                case eCampo_Informado.COFINS_Aliquota: COFINS_Aliquota = Convert.ToDecimal(oValor); break;
                case eCampo_Informado.CST_COFINS: CST_COFINS = Convert.ToString(oValor); break;
                // The code and its nature are written together. The nature is read from the field
                // that Informar_CFOP sets before it calls here.
                case eCampo_Informado.CFOP:
                    CFOP = Convert.ToString(oValor);
                    CFOP_Natureza_Operacao = myCFOP_Natureza_Informada;
                    break;
                case eCampo_Informado.cBenef: cBenef = Convert.ToString(oValor); break;
                case eCampo_Informado.IBSCBS_CST: IBSCBS_CST = Convert.ToString(oValor); break;
                case eCampo_Informado.IBSCBS_cClassTrib: IBSCBS_cClassTrib = Convert.ToString(oValor); break;
                    // Valores (ICMS_Base, ICMS_Valor, ICMS_ST_*, ICMS_vB(C)FC(P), IPI_*, PIS_*,
                    // COFINS_*, ISS_*, IBSCBS_*) são lidos nas propriedades Saida_* sem calcular.
            }
        }

        //
        // Valores informados
        // -----------------------------------------------------------------
        // Informa o valor do campo, que sobrescreve o cálculo do Mapa Fiscal a cada recálculo.
        public void Informar(eCampo_Informado campo, Decimal valor)
        {
            // Rejects codes, so a CST or CFOP is never stored as a number. The message points the
            // caller to the text overload.
            if (!_Campo_Eh_Decimal(campo))
            {
                throw new ArgumentException("O campo " + campo + " é um código e vai pelo Informar com texto.");
            }
            // The value is stored before it is applied, so Reaplicar_Informados and the Saida_*
            // getters find it even when the assignment below changes nothing, as it does for value
            // fields.
            myCampos_Informados[campo] = valor;
            _Aplicar_Informado(campo, valor);
        }

        public void Informar(eCampo_Informado campo, String valor)
        {
            // CFOP is refused here because its nature must come with it. Without this check the
            // code would be applied together with whatever nature was informed last.
            if (campo == eCampo_Informado.CFOP)
            {
                throw new ArgumentException("O CFOP informado vai pelo Informar_CFOP, com a natureza da operação.");
            }
            if (_Campo_Eh_Decimal(campo))
            {
                throw new ArgumentException("O campo " + campo + " é uma alíquota ou percentual e vai pelo Informar com decimal.");
            }
            // A null becomes an empty string, and surrounding blanks are removed before storing.
            // Example: "  10 " is kept and applied as "10".
            myCampos_Informados[campo] = (valor ?? String.Empty).Trim();
            _Aplicar_Informado(campo, myCampos_Informados[campo]);
        }

        /// <summary>
        /// Both trimmed strings are stored first and then applied, so CFOP and
        /// CFOP_Natureza_Operacao change together. A null code or nature becomes empty.
        /// </summary>
        public void Informar_CFOP(String sCFOP, String sNatureza_Operacao)
        {
            myCampos_Informados[eCampo_Informado.CFOP] = (sCFOP ?? String.Empty).Trim();
            myCFOP_Natureza_Informada = (sNatureza_Operacao ?? String.Empty).Trim();
            _Aplicar_Informado(eCampo_Informado.CFOP, myCampos_Informados[eCampo_Informado.CFOP]);
        }

        public void Remover_Informado(eCampo_Informado campo)
        {
            // Only the entry is forgotten. A property already written by _Aplicar_Informado keeps
            // the informed code or rate until something else assigns it, while value fields go
            // back to being calculated at once because their getters no longer find the entry.
            myCampos_Informados.Remove(campo);
            if (campo == eCampo_Informado.CFOP)
            {
                myCFOP_Natureza_Informada = String.Empty;
            }
        }

        // Reaplica os valores informados dos campos pedidos, sem recalcular o resto.
        internal void Reaplicar_Informados(params eCampo_Informado[] campos)
        {
            // Skipped when nothing was informed. Requested fields that were never informed are
            // ignored, and value fields change nothing because _Aplicar_Informado has no case for
            // them.
            if (myCampos_Informados.Count == 0)
            {
                return;
            }
            foreach (eCampo_Informado campo in campos)
            {
                if (myCampos_Informados.TryGetValue(campo, out Object oValor))
                {
                    _Aplicar_Informado(campo, oValor);
                }
            }
        }

        public static Boolean Campo_Eh_Valor(eCampo_Informado campo)
        {
            // Relies on the enum order: ICMS_Base and every member after it are value fields.
            // Example: ICMS_vFCP comes after ICMS_Base and returns true, while CFOP comes before
            // it and returns false.
            return campo >= eCampo_Informado.ICMS_Base;
        }

        public IEnumerable<eCampo_Informado> Campos_Informados
        {
            // Returns a copy of the keys, so a caller can call Remover_Informado while iterating
            // without changing the collection under its loop.
            get { return myCampos_Informados.Keys.ToList(); }
        }

        public Boolean Possui_Campos_Informados
        {
            get { return (myCampos_Informados.Count > 0); }
        }

        #endregion

        #region "Atributos"
        private clsProduto myProduto { get; set; }
        private clsNota_Fiscal_Propria_Item myNota_Fiscal_Propria_Item;
        /// <summary>
        /// CST codes for which Pegar_ICMS_BC_Valor returns a zero own-ICMS base when the issuer is
        /// outside Simples Nacional.
        /// </summary>
        private List<String> myCST_ICMS_Isentos = new List<String>() { "40", "41", "50", "51", "60" };
        /// <summary>
        /// Origin codes that the ST and ZFM paths treat as imported, using the fixed rate of 4
        /// instead of the interstate lookup. ICMS_Partilha_pICMSInter compares the same four codes
        /// one by one.
        /// </summary>
        private List<String> myCST_Origem_Importado = new List<String>() { "1", "2", "3", "8" };
        #endregion
        #region "Propriedades"
        /// <summary>
        /// Only version 3 of the ICMS formula procedure reads this, and it passes the ID on. That
        /// version throws if this is null when the ID is read.
        /// </summary>
        public clsTipo_Movimento Tipo_Movimento { get; set; }
        public clsFilial Filial { get; set; }

        public clsMapa_Fiscal_Aplicado Mapa_Fiscal_Aplicado { get; set; } = new clsMapa_Fiscal_Aplicado();

        // Não permite escrita
        public clsProduto Produto
        {
            // Set only by the constructor through _Carregar_Produto, which may replace the product
            // it was given with a freshly loaded copy.
            get { return myProduto; }
        }

        /// <summary>
        /// Read only by the adjusted-MVA step. When true, the interstate rate from UF_Origem to
        /// UF_Destino replaces ICMS_Aliquota as the own rate in that formula.
        /// </summary>
        public Boolean Destinatario_SimplesNacional { get; set; }
        /// <summary>
        /// Switches several rules at once: the own ICMS base depends on CSOSN instead of CST, the
        /// own rate deducted in ST is chosen by lookup, and the partilha base is built from totals.
        /// </summary>
        public Boolean Emitente_ICMS_Simples_Nacional { get; set; }
        public String Municipio_Origem { get; set; } = String.Empty;
        /// <summary>
        /// Compared with UF_Origem as exact strings in many branches, so a lower-case and an
        /// upper-case spelling of the same UF count as an interstate operation.
        /// </summary>
        public String UF_Destino { get; set; } = String.Empty;
        public String UF_Origem { get; set; } = String.Empty;

        #region "NCM e Diferenciador fiscal"
        /// <summary>
        /// Filled from the product in _Carregar_Produto and passed to every rate lookup.
        /// </summary>
        public String NCM { get; set; } = String.Empty;

        public String CFOP { get; set; } = String.Empty;
        public String CFOP_Natureza_Operacao { get; set; } = String.Empty;

        public String Diferenciador_Fiscal { get; set; } = String.Empty;
        #endregion

        #region "Arredondamento dos rateados"
        /// <summary>
        /// Percentage: Saida_ISS_Valor divides it by 100, so 5 means 5%.
        /// </summary>
        public Decimal ISS_Aliquota { get; set; }
        /// <summary>
        /// Quantidade
        /// Utilizada na validação e no cálculo do total de produto e do total de serviço.
        /// </summary>
        public Decimal Quantidade { get; set; }
        /// <summary>
        /// Valor unitário
        /// Utilizado na validação, no cálculo do total de produto, do total de serviço e na Lei
        /// da Transparência.
        /// </summary>
        public Decimal Unitario { get; set; }
        public Boolean Eh_Servico { get; set; }
        public Boolean Fabricado { get; set; }
        public Decimal Desconto_Rateado { get; set; }
        public Decimal Frete_Rateado { get; set; }
        public Decimal Despesas_Acessorias_Rateado { get; set; }
        public Decimal Seguro_Rateado { get; set; }
        /// <summary>
        /// When false, Total_Produto is zero. That removes the item's value from every base built
        /// on it (ICMS, IPI, PIS/COFINS, ST, IBS/CBS). Total_Servico does not look at this flag.
        /// </summary>
        public Boolean Soma_No_Total_NF { get; set; } = true;
        /// <summary>
        /// Rounds quantity times unit price half away from zero to cents. Example: 3 × 10.005 =
        /// 30.015 becomes 30.02. Services, and items not summed in the invoice total, give zero.
        /// </summary>
        public Decimal Total_Produto
        {
            get
            {
                if (Eh_Servico)
                {
                    return Decimal.Zero;
                }
                if (Soma_No_Total_NF)
                {
                    return Math.Round((Quantidade * Unitario), 2, MidpointRounding.AwayFromZero);
                }
                else
                {
                    return Decimal.Zero;
                }
            }
        }
        /// <summary>
        /// Same rounding as Total_Produto, but only for services. For a product item it is zero, so
        /// Total_Produto and Total_Servico are never both non-zero.
        /// </summary>
        public Decimal Total_Servico
        {
            get
            {
                if (!Eh_Servico)
                {
                    return Decimal.Zero;
                }
                return Math.Round((Quantidade * Unitario), 2, MidpointRounding.AwayFromZero);
            }
        }
        #endregion

        #region "Parâmetros do movimento"
        public Boolean MOTY_FRETE_na_Base_ICMS { get; set; }
        public Boolean MOTY_FRETE_na_Base_IPI { get; set; }
        public Boolean MOTY_Calcular_ICMS_ST { get; set; }
        public Boolean MOTY_IPI_na_Base_ICMS { get; set; }
        /// <summary>
        /// Descontar o ICMS dos órgãos públicos
        /// </summary>
        public Boolean MOTY_Descontar_ICMS_Orgaos_Publicos { get; set; }
        public Boolean MOTY_Descontar_Zona_Franca_ICMS { get; set; }
        public Boolean MOTY_Descontar_Zona_Franca_PIS { get; set; }
        public Boolean MOTY_Descontar_Zona_Franca_COFINS { get; set; }
        #endregion

        #region "Icms"
        /// <summary>
        /// Percentage of the base kept for ICMS. 100 means no reduction, and Pegar_ICMS_BC_Valor
        /// scales and rounds the base only when this differs from 100.
        /// </summary>
        public Decimal ICMS_BaseCalculo_Aliquota { get; set; } = 100;
        public Decimal ICMS_Aliquota { get; set; }
        /// <summary>
        /// Complement of the kept share. Example: ICMS_BaseCalculo_Aliquota 70 gives a reduction of
        /// 30. The ST base uses this value when no separate ST reduction is set.
        /// </summary>
        public Decimal ICMS_Reducao_Aliquota
        {
            get { return 100 - ICMS_BaseCalculo_Aliquota; }
        }
        public String CST_Origem { get; set; } = String.Empty;
        public String CST_ICMS { get; set; } = String.Empty;
        public String CSOSN { get; set; } = String.Empty;
        /// <summary>
        /// Starts at Decimal.MinValue, so every "&gt; 0" test treats it as unset until a positive
        /// rate is assigned. A positive value switches on the DIFAL branches in the ST and partilha
        /// calculations.
        /// </summary>
        public Decimal DIFAL_Aliquota_Especifica { get; set; } = Decimal.MinValue;

        //ICMS ST
        public Decimal ICMS_ST_BaseCalculo_Aliquota { get; set; } = 100;
        /// <summary>
        /// Used by the ST base only when it lies strictly between 0 and 100. At the default kept
        /// share of 100 it is 0, and the own ICMS reduction applies instead.
        /// </summary>
        public Decimal ICMS_ST_Reducao_Aliquota
        {
            get { return (100 - ICMS_ST_BaseCalculo_Aliquota); }
        }
        /// <summary>
        /// The getter returns zero unless some ST calculation is switched on, so bases that
        /// multiply by 1 + IVA/100 stay unchanged when ST is off. The setter writes both the
        /// working value and the original. Calcular_ICMS_BC_ST later overwrites only the working
        /// value, with the adjusted MVA.
        /// </summary>
        public Decimal IVA_Aliquota
        {
            get
            {
                if (MOTY_Calcular_ICMS_ST
                    || Calcular_ICMS_ST_Padrao
                    || Calcular_ICMS_ST_Diferencial
                    || Calcular_ICMS_ST_Diferencial_Especial_1
                    || Calcular_ICMS_ST_Diferencial_Especial_2
                    || Calcular_ICMS_ST_Diferencial_Especial_3
                    || Calcular_ICMS_ST_Diferencial_Especial_4
                    || !Calcular_ICMS_ST_Normal_Formula.IsNullOrWhiteSpace())
                {
                    return myIVA_Aliquota;
                }
                return Decimal.Zero;
            }
            set
            {
                myIVA_Aliquota = value;
                myIVA_Aliquota_Original = value;
            }
        }
        /// <summary>
        /// Working MVA. After the interstate standard ST step it holds the adjusted MVA rather than
        /// the value that was set.
        /// </summary>
        private Decimal myIVA_Aliquota;
        public Decimal IVA_Aliquota_Original
        {
            get { return myIVA_Aliquota_Original; }
        }
        /// <summary>
        /// The last value given to the setter. The adjusted-MVA formula starts from this one, so
        /// running the adjustment again does not compound it.
        /// </summary>
        private Decimal myIVA_Aliquota_Original;
        public Boolean Calcular_ICMS_ST_Padrao { get; set; }
        public Boolean Calcular_ICMS_ST_Padrao_Ignorar_IVA_Ajustado { get; set; }
        public Boolean Calcular_ICMS_ST_Diferencial { get; set; }
        public Boolean Calcular_ICMS_ST_Diferencial_Especial_1 { get; set; }
        public Boolean Calcular_ICMS_ST_Diferencial_Especial_2 { get; set; }
        public Boolean Calcular_ICMS_ST_Diferencial_Especial_3 { get; set; }
        public Boolean Calcular_ICMS_ST_Diferencial_Especial_4 { get; set; }
        public Boolean Calcular_ICMS_ST_Padrao_Ignorar_Reducao_Base_ICMS { get; set; }
        /// <summary>
        /// Key into Mapa_Fiscal_Formulas. When it is not empty, the differential ST and the
        /// partilha getters go through the stored procedure.
        /// </summary>
        public String Calcular_ICMS_ST_Diferencial_Formula { get; set; } = String.Empty;
        /// <summary>
        /// When not empty, this switches ST on (through the IVA getter and the ST guards) and
        /// routes the standard ST base through the stored procedure.
        /// </summary>
        public String Calcular_ICMS_ST_Normal_Formula { get; set; } = String.Empty;

        //Base de cálculo sobre a operação
        public String cBenef { get; set; } = string.Empty;

        // Partilha para não-contribuintes (Partilha do ICMS na Nota Fiscal Eletrônica)
        public Boolean Calcular_Partilha_Nao_Contribuinte { get; set; }

        /// <summary>
        /// Int32.MinValue marks the four partilha rates as not yet read. Each getter fills its
        /// field once and keeps it, so UF_Origem, UF_Destino, NCM and
        /// Calcular_Partilha_Nao_Contribuinte must be set before the first read.
        /// </summary>
        private Decimal myICMS_Partilha_pFCPUFDest = Int32.MinValue;
        private Decimal myICMS_Partilha_pICMSInter = Int32.MinValue;
        private Decimal myICMS_Partilha_pICMSInterPart = Int32.MinValue;
        private Decimal myICMS_Partilha_pICMSUFDest = Int32.MinValue;

        public Decimal ICMS_Partilha_pFCPUFDest
        {
            get
            {
                if (myICMS_Partilha_pFCPUFDest == Int32.MinValue)
                {
                    if (Calcular_Partilha_Nao_Contribuinte)
                    {
                        // Looks up with the destination UF on both sides to get the destination's
                        // internal rate and FCP. Only the FCP part is kept here.
                        UtilFiscal.Pegar_Aliquota_Interestadual_e_FCP(myConexao, UF_Destino, UF_Destino, NCM, out Decimal dICMS, out Decimal dFCP);
                        myICMS_Partilha_pFCPUFDest = dFCP;
                    }
                    else
                    {
                        myICMS_Partilha_pFCPUFDest = Decimal.Zero;
                    }
                }
                return myICMS_Partilha_pFCPUFDest;
            }
        }

        public Decimal ICMS_Partilha_pICMSInter
        {
            get
            {
                if (myICMS_Partilha_pICMSInter == Int32.MinValue)
                {
                    if (Calcular_Partilha_Nao_Contribuinte)
                    {
                        // Imported origins use the fixed interstate rate of 4. Other origins look
                        // up the rate from UF_Origem to UF_Destino.
                        if (CST_Origem == "1" || CST_Origem == "2" || CST_Origem == "3" || CST_Origem == "8")
                        {
                            myICMS_Partilha_pICMSInter = 4;
                        }
                        else
                        {
                            myICMS_Partilha_pICMSInter = UtilFiscal.Pegar_Aliquota_Interestadual(myConexao, UF_Origem, UF_Destino, NCM);
                        }
                    }
                    else
                    {
                        myICMS_Partilha_pICMSInter = Decimal.Zero;
                    }
                }
                return myICMS_Partilha_pICMSInter;
            }
        }

        public Decimal ICMS_Partilha_pICMSInterPart
        {
            get
            {
                if (myICMS_Partilha_pICMSInterPart == Int32.MinValue)
                {
                    if (Calcular_Partilha_Nao_Contribuinte)
                    {
                        // The year comes from the server clock through the connection, and only
                        // once per instance because of the cache. The share is zero before the
                        // first listed year, 40, 60 and 80 for the three listed years, and 100 for
                        // every later year.
                        Int32 iAno = myConexao.Pegar_Data_Servidor().Year;
                        if (iAno < 2016)
                        {
                            myICMS_Partilha_pICMSInterPart = Decimal.Zero;
                        }
                        else if (iAno == 2016)
                        {
                            myICMS_Partilha_pICMSInterPart = 40;
                        }
                        else if (iAno == 2017)
                        {
                            myICMS_Partilha_pICMSInterPart = 60;
                        }
                        else if (iAno == 2018)
                        {
                            myICMS_Partilha_pICMSInterPart = 80;
                        }
                        else if (iAno > 2018)
                        {
                            myICMS_Partilha_pICMSInterPart = 100;
                        }
                    }
                    else
                    {
                        myICMS_Partilha_pICMSInterPart = Decimal.Zero;
                    }
                }
                return myICMS_Partilha_pICMSInterPart;
            }
        }

        public Decimal ICMS_Partilha_pICMSUFDest
        {
            get
            {
                if (myICMS_Partilha_pICMSUFDest == Int32.MinValue)
                {
                    if (Calcular_Partilha_Nao_Contribuinte)
                    {
                        Decimal dICMS = Decimal.Zero;
                        Decimal dFCP = Decimal.Zero;
                        UtilFiscal.Pegar_Aliquota_Interestadual_e_FCP(myConexao, UF_Destino, UF_Destino, NCM, out dICMS, out dFCP);
                        // Destination internal rate minus its FCP share. Example: a lookup
                        // returning 20 with FCP 2 gives 18.
                        myICMS_Partilha_pICMSUFDest = dICMS - dFCP;
                    }
                    else
                    {
                        myICMS_Partilha_pICMSUFDest = Decimal.Zero;
                    }
                }
                return myICMS_Partilha_pICMSUFDest;
            }
        }
        public Decimal ICMS_pFCP
        {
            get
            {
                if (myICMS_pFCP == Int32.MinValue)
                {
                    // The FCP rate is looked up only when origin and destination UF match;
                    // otherwise 0 is cached. The lookup writes straight into the cache field
                    // through the out parameter.
                    if (UF_Origem == UF_Destino)
                    {
                        UtilFiscal.Pegar_Aliquota_Interestadual_e_FCP(myConexao, UF_Origem, UF_Destino, NCM, out Decimal dICMS_REF, out myICMS_pFCP);
                    }
                    else
                    {
                        myICMS_pFCP = 0;
                    }
                }
                return myICMS_pFCP;
            }
        }
        private Decimal myICMS_pFCP = Int32.MinValue;
        public Decimal ICMS_pICMSST
        {
            get
            {
                if (myICMS_pICMSST == Int32.MinValue)
                {
                    // Reading Saida_ICMS_BC_ST_Valor runs the ST base calculation if it has not
                    // run yet. A positive ST base caches the destination internal rate minus its
                    // FCP; otherwise 0 is cached.
                    if (Saida_ICMS_BC_ST_Valor > 0)
                    {
                        Decimal dICMS = 0;
                        Decimal dICMSFCP = 0;
                        UtilFiscal.Pegar_Aliquota_Interestadual_e_FCP(myConexao, UF_Destino, UF_Destino, NCM, out dICMS, out dICMSFCP);
                        myICMS_pICMSST = (dICMS - dICMSFCP);
                    }
                    else
                    {
                        myICMS_pICMSST = 0;
                    }
                }
                return myICMS_pICMSST;
            }
        }
        private Decimal myICMS_pICMSST = Int32.MinValue;
        public Decimal ICMS_pFCPST
        {
            get
            {
                if (myICMS_pFCPST == Int32.MinValue)
                {
                    // Saida_ICMS_vBCFCPST is non-zero only when version 2 or 3 of an ICMS formula
                    // procedure ran or the value was informed. Only then is the destination FCP
                    // rate looked up.
                    if (Saida_ICMS_vBCFCPST > 0)
                    {
                        Decimal pFCPST = 0;
                        UtilFiscal.Pegar_Aliquota_Interestadual_e_FCP(myConexao, UF_Destino, UF_Destino, NCM, out Decimal dICMS_REF, out pFCPST);
                        myICMS_pFCPST = pFCPST;
                    }
                    else
                    {
                        myICMS_pFCPST = 0;
                    }
                }
                return myICMS_pFCPST;
            }
        }
        private Decimal myICMS_pFCPST = Int32.MinValue;

        /// <summary>
        /// Int32.MinValue means not yet computed. The ST base uses the same sentinel, and
        /// Calcular_ICMS_BC_ST replaces it with 0 as its first step.
        /// </summary>
        private Decimal mySaida_ICMS_BC_Valor = Int32.MinValue;
        private Decimal mySaida_ICMS_BC_ST_Valor = Int32.MinValue;
        /// <summary>
        /// Filled by Calcular_ICMS_ST or by the ICMS formula procedure. Whether it is ready is
        /// tracked by mySaida_ICMS_ST_Calculado, not by a sentinel.
        /// </summary>
        private Decimal mySaida_ICMS_ST_Valor;
        /// <summary>
        /// These four FCP fields are filled only by the ICMS formula procedure and stay zero on
        /// every path that does not use a formula.
        /// </summary>
        private Decimal myvBCFCP_Via_Formula;
        private Decimal myvFCP_Via_Formula;
        private Decimal myvBCFCPST_Via_Formula;
        private Decimal myvFCPST_Via_Formula;

        public Decimal Saida_ICMS_BC_Valor
        {
            get
            {
                // An informed base wins over the cache. Because it is never stored into the cache,
                // removing it brings back the calculated base.
                if (_Valor_Informado(eCampo_Informado.ICMS_Base, out Decimal dInformado))
                {
                    return dInformado;
                }
                // Computed once. Changes made later to totals, discount, CST or flags are not seen
                // after the first read.
                if (mySaida_ICMS_BC_Valor == Int32.MinValue)
                {
                    mySaida_ICMS_BC_Valor = Pegar_ICMS_BC_Valor();
                }
                return mySaida_ICMS_BC_Valor;
            }
        }

        public Decimal Saida_ICMS_Valor
        {
            get
            {
                // Not cached: recalculated from Saida_ICMS_BC_Valor on every read, so an informed
                // ICMS base flows into this value. Example: a base informed as 1000 with
                // ICMS_Aliquota 18 gives 180.00.
                return _Valor_Informado_Ou(eCampo_Informado.ICMS_Valor, () =>
                {
                    return Pegar_ICMS_Valor();
                });
            }
        }
        public Decimal Saida_ICMS_BC_ST_Valor
        {
            get
            {
                if (_Valor_Informado(eCampo_Informado.ICMS_ST_Base, out Decimal dInformado))
                {
                    return dInformado;
                }
                if (mySaida_ICMS_BC_ST_Valor == Int32.MinValue)
                {
                    // Calcular_ICMS_BC_ST fills this field. When a formula procedure runs, it also
                    // fills the ST value and the four FCP fields.
                    Calcular_ICMS_BC_ST();
                }
                return mySaida_ICMS_BC_ST_Valor;
            }
        }

        public Decimal Saida_ICMS_ST_Valor
        {
            get
            {
                if (_Valor_Informado(eCampo_Informado.ICMS_ST_Valor, out Decimal dInformado))
                {
                    return dInformado;
                }
                // Calcular_ICMS_ST reads Saida_ICMS_BC_ST_Valor, so when only the ST base is
                // informed, the ST value is derived from the informed base.
                if (!mySaida_ICMS_ST_Calculado)
                {
                    Calcular_ICMS_ST();
                }
                return mySaida_ICMS_ST_Valor;
            }
        }

        public Decimal Saida_ICMS_vBCFCP
        {
            get
            {
                // Zero unless informed or filled by version 2 or 3 of an ICMS formula procedure,
                // since version 1 returns no FCP figures.
                return _Valor_Informado_Ou(eCampo_Informado.ICMS_vBCFCP, () =>
                {
                    return myvBCFCP_Via_Formula;
                });
            }
        }

        public Decimal Saida_ICMS_vFCP
        {
            get
            {
                return _Valor_Informado_Ou(eCampo_Informado.ICMS_vFCP, () =>
                {
                    return myvFCP_Via_Formula;
                });
            }
        }

        public Decimal Saida_ICMS_vBCFCPST
        {
            get
            {
                return _Valor_Informado_Ou(eCampo_Informado.ICMS_vBCFCPST, () =>
                {
                    return myvBCFCPST_Via_Formula;
                });
            }
        }

        /// <summary>
        /// _Base_PIS_COFINS adds this amount when Adicionar_FCPST_Base_PIS_COFINS is set, after
        /// forcing the ST calculation that may fill it.
        /// </summary>
        public Decimal Saida_ICMS_vFCPST
        {
            get
            {
                return _Valor_Informado_Ou(eCampo_Informado.ICMS_vFCPST, () =>
                {
                    return myvFCPST_Via_Formula;
                });
            }
        }
        #endregion

        #region "Ipi"
        public Decimal IPI_Aliquota { get; set; }
        public String Calcular_IPI_Formula { get; set; } = String.Empty;
        public String CST_IPI { get; set; } = String.Empty;
        public String CENQ_IPI { get; set; } = String.Empty;
        public Decimal IPI_pDevol { get; set; }
        public Decimal IPI_vIPIDevol { get; set; }
        /// <summary>
        /// Makes the IPI procedure run only once per instance. Zerar_IPI_Para_Devolucao_Em_Despesas
        /// clears it.
        /// </summary>
        private Boolean myIPI_Formula_Calculada;
        public Decimal Saida_IPI_BC_Valor
        {
            get
            {
                // This base ignores Calcular_IPI_Formula. Even when a procedure computes the IPI
                // value, the base stays total minus discount (plus freight) unless informed.
                return _Valor_Informado_Ou(eCampo_Informado.IPI_Base, () =>
                {
                    return Pegar_IPI_BC_Valor();
                });
            }
        }
        /// <summary>
        /// Decimal.MinValue means not calculated. Calcular_IPI_Valor fills quantity, unit value and
        /// IPI value together, and sets the first two to zero when no formula is set.
        /// </summary>
        private Decimal myIPI_qUnid_Via_Formula = Decimal.MinValue;
        public Decimal IPI_qUnid
        {
            get
            {
                // Reading this field triggers the whole IPI calculation, including the stored
                // procedure when a formula is set.
                if (myIPI_qUnid_Via_Formula == Decimal.MinValue)
                {
                    Calcular_IPI_Valor();
                }
                return myIPI_qUnid_Via_Formula;
            }
        }
        private Decimal myIPI_vUnid_Via_Formula = Decimal.MinValue;
        public Decimal IPI_vUnid
        {
            get
            {
                if (myIPI_vUnid_Via_Formula == Decimal.MinValue)
                {
                    Calcular_IPI_Valor();
                }
                return myIPI_vUnid_Via_Formula;
            }
        }
        /// <summary>
        /// Sentinel for the IPI value, different from the Decimal.MinValue used by qUnid and vUnid.
        /// Zerar_IPI_Para_Devolucao_Em_Despesas resets each field to its own sentinel.
        /// </summary>
        private Decimal mySaida_IPI_Valor = Int32.MinValue;
        public Decimal Saida_IPI_Valor
        {
            get
            {
                // An informed IPI bypasses the calculation. The ICMS and ST bases read
                // Saida_IPI_Valor, so the informed amount reaches them too, provided they are
                // first read after it was informed.
                if (_Valor_Informado(eCampo_Informado.IPI_Valor, out Decimal dInformado))
                {
                    return dInformado;
                }
                if (mySaida_IPI_Valor == Int32.MinValue)
                {
                    Calcular_IPI_Valor();
                }
                return mySaida_IPI_Valor;
            }
        }
        /// <summary>
        /// Clears the rate, the formula and the IPI caches, so the next read recalculates to zero.
        /// Figures cached earlier that already took IPI in, such as the ICMS or ST base, are not
        /// reset here, so this must run before they are read.
        /// </summary>
        internal void Zerar_IPI_Para_Devolucao_Em_Despesas()
        {
            IPI_Aliquota = Decimal.Zero;
            Calcular_IPI_Formula = String.Empty;
            mySaida_IPI_Valor = Int32.MinValue;
            myIPI_qUnid_Via_Formula = Decimal.MinValue;
            myIPI_vUnid_Via_Formula = Decimal.MinValue;
            myIPI_Formula_Calculada = false;
        }
        #endregion

        #region "PIS e COFINS"
        public Decimal PIS_Aliquota { get; set; }
        public Decimal COFINS_Aliquota { get; set; }
        public String Calcular_PIS_Formula { get; set; } = String.Empty;
        public String CST_PIS { get; set; } = String.Empty;
        public String Calcular_COFINS_Formula { get; set; } = String.Empty;
        public String CST_COFINS { get; set; } = String.Empty;
        public Boolean Adicionar_Despesas_Base_PIS_COFINS { get; set; }
        public Boolean Adicionar_FCPST_Base_PIS_COFINS { get; set; }
        public Boolean Retirar_ICMS_Base_PIS_COFINS { get; set; }

        /// <summary>
        /// Default PIS/COFINS base, used when no formula is set. A rate of zero or less gives a
        /// zero base and so a zero tax. Example: product 100, freight 10 with Adicionar_Despesas on
        /// and discount 5 gives 105. With Retirar_ICMS_Base_PIS_COFINS and an ICMS of 18.90, the
        /// base is 86.10.
        /// </summary>
        private Decimal _Base_PIS_COFINS(Decimal dAliquota)
        {
            if (dAliquota <= Decimal.Zero)
            {
                return Decimal.Zero;
            }
            Decimal dDespesas = Decimal.Zero;
            if (Adicionar_Despesas_Base_PIS_COFINS)
            {
                dDespesas = (Frete_Rateado + Despesas_Acessorias_Rateado + Seguro_Rateado);
            }
            Decimal dFCPST = Decimal.Zero;
            if (Adicionar_FCPST_Base_PIS_COFINS)
            {
                // IMPORTANTE: Isto carrega a propriedade Saida_ICMS_BC_ST_Valor, que faz os cálculos do ICMS ST.
                Decimal dST = Saida_ICMS_BC_ST_Valor;
                // The ST read above must come first: it lets a formula procedure fill the FCP ST
                // field before this line reads it. Without it, this would return the zero of a
                // field not yet written.
                dFCPST = Saida_ICMS_vFCPST;
            }
            // Total_Produto and Total_Servico are never both non-zero, so adding them covers
            // product and service items alike.
            Decimal dBC = (Total_Produto + Total_Servico + dDespesas + dFCPST - Desconto_Rateado);
            if (Retirar_ICMS_Base_PIS_COFINS)
            {
                dBC -= Saida_ICMS_Valor;
            }
            // Rounded once, at the end, half away from zero to cents.
            return Math.Round(dBC, 2, MidpointRounding.AwayFromZero);
        }

        private void _Resolver_Formula_PIS()
        {
            if (myPIS_Formula_Calculada)
            {
                return;
            }
            // The flag is raised before the call. If the procedure throws after the out fields
            // were zeroed, later reads return those zeros instead of retrying.
            myPIS_Formula_Calculada = true;
            Resolver_Formula_PIS_COFINS_Procedure(Calcular_PIS_Formula, "PIS", PIS_Aliquota, out myPIS_BC_Via_Formula, out myPIS_Valor_Via_Formula, out myPIS_ST_BC_Via_Formula, out myPIS_ST_Valor_Via_Formula);
        }

        private Boolean myPIS_Formula_Calculada;
        // Campos a partir daqui utilizados pelas fórmulas
        private decimal myPIS_BC_Via_Formula;
        private decimal myPIS_Valor_Via_Formula;
        private decimal myPIS_ST_BC_Via_Formula;
        private decimal myPIS_ST_Valor_Via_Formula;

        public Decimal Saida_PIS_BC_Valor
        {
            get
            {
                if (_Valor_Informado(eCampo_Informado.PIS_Base, out Decimal dInformado))
                {
                    return dInformado;
                }
                // Without a formula the base is recomputed on every read, not cached. With a
                // formula the procedure's base is used, and _Base_PIS_COFINS is not consulted.
                if (Calcular_PIS_Formula.IsNullOrWhiteSpace())
                {
                    return _Base_PIS_COFINS(PIS_Aliquota);
                }
                _Resolver_Formula_PIS();
                return myPIS_BC_Via_Formula;
            }
        }

        public Decimal Saida_PIS_Valor
        {
            get
            {
                if (_Valor_Informado(eCampo_Informado.PIS_Valor, out Decimal dInformado))
                {
                    return dInformado;
                }
                if (Calcular_PIS_Formula.IsNullOrWhiteSpace())
                {
                    // Example: a base of 95.00 at 1.65 gives 1.5675, rounded to 1.57. An informed
                    // base reaches this value because Saida_PIS_BC_Valor is read here.
                    return Math.Round((Saida_PIS_BC_Valor * (PIS_Aliquota / 100)), 2, MidpointRounding.AwayFromZero);
                }
                _Resolver_Formula_PIS();
                return myPIS_Valor_Via_Formula;
            }
        }

        public Decimal Saida_PIS_ST_BC_Valor
        {
            get
            {
                // PIS ST figures come only from a formula procedure. They cannot be informed and
                // are zero when no formula is set.
                if (Calcular_PIS_Formula.IsNullOrWhiteSpace())
                {
                    return Decimal.Zero;
                }
                _Resolver_Formula_PIS();
                return myPIS_ST_BC_Via_Formula;
            }
        }

        public Decimal Saida_PIS_ST_Valor
        {
            get
            {
                if (Calcular_PIS_Formula.IsNullOrWhiteSpace())
                {
                    return Decimal.Zero;
                }
                _Resolver_Formula_PIS();
                return myPIS_ST_Valor_Via_Formula;
            }
        }

        private Boolean myCOFINS_Formula_Calculada;
        // Campos a partir daqui utilizados pelas fórmulas
        private decimal myCOFINS_BC_Via_Formula;
        private decimal myCOFINS_Valor_Via_Formula;
        private decimal myCOFINS_ST_BC_Via_Formula;
        private decimal myCOFINS_ST_Valor_Via_Formula;

        private void _Resolver_Formula_COFINS()
        {
            if (myCOFINS_Formula_Calculada)
            {
                return;
            }
            // Same run-once rule as for PIS: the flag goes up before the call, and the fields keep
            // whatever the procedure left in them.
            myCOFINS_Formula_Calculada = true;
            Resolver_Formula_PIS_COFINS_Procedure(Calcular_COFINS_Formula, "COFINS", COFINS_Aliquota, out myCOFINS_BC_Via_Formula, out myCOFINS_Valor_Via_Formula, out myCOFINS_ST_BC_Via_Formula, out myCOFINS_ST_Valor_Via_Formula);
        }

        public Decimal Saida_COFINS_BC_Valor
        {
            get
            {
                if (_Valor_Informado(eCampo_Informado.COFINS_Base, out Decimal dInformado))
                {
                    return dInformado;
                }
                if (Calcular_COFINS_Formula.IsNullOrWhiteSpace())
                {
                    return _Base_PIS_COFINS(COFINS_Aliquota);
                }
                _Resolver_Formula_COFINS();
                return myCOFINS_BC_Via_Formula;
            }
        }

        public Decimal Saida_COFINS_Valor
        {
            get
            {
                if (_Valor_Informado(eCampo_Informado.COFINS_Valor, out Decimal dInformado))
                {
                    return dInformado;
                }
                if (Calcular_COFINS_Formula.IsNullOrWhiteSpace())
                {
                    // Example: a base of 95.00 at 7.6 gives 7.22. An informed COFINS base flows in
                    // through Saida_COFINS_BC_Valor.
                    return Math.Round((Saida_COFINS_BC_Valor * (COFINS_Aliquota / 100)), 2, MidpointRounding.AwayFromZero);
                }
                _Resolver_Formula_COFINS();
                return myCOFINS_Valor_Via_Formula;
            }
        }

        public Decimal Saida_COFINS_ST_BC_Valor
        {
            get
            {
                if (Calcular_COFINS_Formula.IsNullOrWhiteSpace())
                {
                    return Decimal.Zero;
                }
                _Resolver_Formula_COFINS();
                return myCOFINS_ST_BC_Via_Formula;
            }
        }

        public Decimal Saida_COFINS_ST_Valor
        {
            get
            {
                if (Calcular_COFINS_Formula.IsNullOrWhiteSpace())
                {
                    return Decimal.Zero;
                }
                _Resolver_Formula_COFINS();
                return myCOFINS_ST_Valor_Via_Formula;
            }
        }
        #endregion

        #region "Iss"
        public Decimal Saida_ISS_BC_Valor
        {
            get
            {
                return _Valor_Informado_Ou(eCampo_Informado.ISS_Base, () =>
                {
                    // The ISS base is the service total less its discount; a product item has no
                    // ISS base. Example: a service of 200.00 with a discount of 20.00 gives
                    // 180.00.
                    if (Eh_Servico)
                    {
                        return (Total_Servico - Desconto_Rateado);
                    }
                    else
                    {
                        return Decimal.Zero;
                    }
                });
            }
        }

        public Decimal Saida_ISS_Valor_Isento
        {
            // For a service item, this is zero while the base is calculated and becomes positive
            // when a smaller base is informed. Example: net 180.00 with an informed base of 150.00
            // gives 30.00.
            get { return (Total_Servico - Desconto_Rateado) - Saida_ISS_BC_Valor; }
        }

        /// <summary>
        /// Quando o fato gerador não ocorrer no município de prestação do serviço é devido o ISSQN devido no município do tomador do serviço (alguns municípios dispensam o recolhimento do ISSQN extra municipalidade devido no município do tomador de serviço), ou seja, se o serviço for prestado fora do município de incidência do ISSQN, será devido ao município do tomador.
        /// A retenção do ISS na fonte deve ser efetuada quando o local da prestação do serviço for diferente do local do estabelecimento prestador, conforme determina a lei federal 116/2003, e a lei complementar 157/2016.
        /// </summary>
        public decimal Saida_ISS_Valor
        {
            get
            {
                return _Valor_Informado_Ou(eCampo_Informado.ISS_Valor, () =>
                {
                    // Example: a base of 180.00 at ISS_Aliquota 5 gives 9.00. The base comes from
                    // Saida_ISS_BC_Valor, so an informed base flows through.
                    return Math.Round(Saida_ISS_BC_Valor * (ISS_Aliquota / 100), 2, MidpointRounding.AwayFromZero);
                });
            }
        }

        public decimal Saida_ISS_Valor_Retido_Fonte
        {
            get
            {
                // Equals the item's ISS, including an informed ISS value, when Retem_ISSQN_Fonte
                // is set; otherwise zero.
                if (!Retem_ISSQN_Fonte)
                {
                    return decimal.Zero;
                }
                return Saida_ISS_Valor;
            }
        }
        public Boolean Retem_ISSQN_Fonte { get; set; } = false;

        #endregion

        // Para uso em cálculos de partilha
        private Decimal _Partilha_Base_Propria()
        {
            // 01 -> rICMS/2014-art.-158-I * 331-I
            if (Emitente_ICMS_Simples_Nacional)
            {
                // For a Simples Nacional issuer, the sharing base is the product plus IPI, freight
                // and accessory expenses, with no discount taken off.
                return Total_Produto + Saida_IPI_Valor + Frete_Rateado + Despesas_Acessorias_Rateado;
            }
            else
            {
                // CST 60 uses the product total. Every other CST uses the own ICMS base from
                // Saida_ICMS_BC_Valor, which may be informed.
                if (CST_ICMS == "60")
                {
                    return Total_Produto;
                }
                else
                {
                    return Saida_ICMS_BC_Valor;
                }
            }
        }

        public decimal Saida_ICMS_Partilha_vBCUFDest
        {
            get
            {
                // Every partilha output returns zero unless Calcular_Partilha_Nao_Contribuinte is
                // set, and then none of the rate lookups behind it run.
                if (!Calcular_Partilha_Nao_Contribuinte)
                {
                    return Decimal.Zero;
                }
                // 01 -> rICMS/2014-art.-158-I * 331-I
                Decimal dBase = _Partilha_Base_Propria();
                // 02 -> rICMS/2014-art.-158-I * 332
                if (DIFAL_Aliquota_Especifica > decimal.Zero)
                {
                    // With a specific DIFAL rate, the base is worked back from the destination
                    // share. Example: own base 1000, DIFAL 5 and share 100 give a destination
                    // value of 50. With interstate 12 and destination 18, the base is (50 + 1000 ×
                    // 0.12 × 1) / 0.18 = 944.44. If the destination rate is not positive, the own
                    // base stays.
                    if (ICMS_Partilha_pICMSUFDest > Decimal.Zero)
                    {
                        dBase = Math.Round((Saida_ICMS_Partilha_vICMSUFDest + (dBase * (ICMS_Partilha_pICMSInter / 100) * (ICMS_Partilha_pICMSInterPart / 100))) / (ICMS_Partilha_pICMSUFDest / 100), 2, MidpointRounding.AwayFromZero);
                    }
                    // 03 -> rICMS/2014-art.-158-I * 333
                }
                else if (!Calcular_ICMS_ST_Diferencial_Formula.IsNullOrWhiteSpace())
                {
                    // Without a specific DIFAL, a differential formula procedure supplies the base
                    // through its ST-base output. It is called with the own ICMS rate and zero FCP
                    // and MVA, and its other outputs are discarded.
                    Resolver_Formula_ICMS_Procedure(Calcular_ICMS_ST_Diferencial_Formula, Total_Produto, ICMS_Aliquota, Decimal.Zero, Decimal.Zero, out dBase, out Decimal _, out Decimal _, out Decimal _, out Decimal _, out Decimal _);
                }

                return dBase;
            }
        }

        /// <summary>
        /// Caches the destination share, with zero meaning not computed, so a result of zero is
        /// worked out again on every read.
        /// </summary>
        private decimal myICMS_Partilha_vICMSUFDest = decimal.Zero;

        public decimal Saida_ICMS_Partilha_vICMSUFDest
        {
            get
            {
                if (!Calcular_Partilha_Nao_Contribuinte)
                {
                    return Decimal.Zero;
                }
                if (myICMS_Partilha_vICMSUFDest == decimal.Zero)
                {
                    if (!Calcular_ICMS_ST_Diferencial_Formula.IsNullOrWhiteSpace())
                    {
                        // With a formula, the procedure's ST-value output becomes the destination
                        // share, computed with the interstate rate as the own rate. This branch
                        // comes before the DIFAL one, the reverse of the order in
                        // Saida_ICMS_Partilha_vBCUFDest.
                        Resolver_Formula_ICMS_Procedure(Calcular_ICMS_ST_Diferencial_Formula, Total_Produto, ICMS_Partilha_pICMSInter, Decimal.Zero, Decimal.Zero, out Decimal _, out myICMS_Partilha_vICMSUFDest, out Decimal _, out Decimal _, out Decimal _, out Decimal _);
                    }
                    else if (DIFAL_Aliquota_Especifica > decimal.Zero)
                    {
                        // Example: an own base of 1000 with DIFAL 5 gives 50. With a share of 100
                        // the value is 50.00; with 80 it is 40.00.
                        Decimal dBase = _Partilha_Base_Propria() * DIFAL_Aliquota_Especifica / 100;
                        myICMS_Partilha_vICMSUFDest = Math.Round(dBase * ICMS_Partilha_pICMSInterPart / 100, 2, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        // Example: base 1000 with destination rate 18 and interstate 12 gives 60,
                        // and a destination share of 100 keeps all 60.00.
                        Decimal dICMS = Saida_ICMS_Partilha_vBCUFDest * (ICMS_Partilha_pICMSUFDest - ICMS_Partilha_pICMSInter) / 100;
                        myICMS_Partilha_vICMSUFDest = Math.Round(dICMS * ICMS_Partilha_pICMSInterPart / 100, 2, MidpointRounding.AwayFromZero);
                    }
                }
                return myICMS_Partilha_vICMSUFDest;
            }
        }

        public decimal Saida_ICMS_Partilha_vFCPUFDest
        {
            get
            {
                if (!Calcular_Partilha_Nao_Contribuinte)
                {
                    return Decimal.Zero;
                }
                // Example: a base of 1000 with a destination FCP of 2 gives 20.00. Unlike the ICMS
                // share, this amount is not scaled by the yearly share.
                Decimal dFCP = Saida_ICMS_Partilha_vBCUFDest * ICMS_Partilha_pFCPUFDest / 100;
                return Math.Round(dFCP, 2, MidpointRounding.AwayFromZero);
            }
        }
        public decimal Saida_ICMS_Partilha_vICMSUFRemet
        {
            get
            {
                if (!Calcular_Partilha_Nao_Contribuinte)
                {
                    return Decimal.Zero;
                }
                // The origin keeps the rest of the rate difference. Example: base 1000, rates 18
                // and 12, share 80 gives 60 × 20 / 100 = 12.00. With a share of 100 this is zero.
                Decimal dICMS = Saida_ICMS_Partilha_vBCUFDest * (ICMS_Partilha_pICMSUFDest - ICMS_Partilha_pICMSInter) / 100 * (100 - ICMS_Partilha_pICMSInterPart) / 100;
                return Math.Round(dICMS, 2, MidpointRounding.AwayFromZero);
            }
        }

        #region "Desonerações ZFM"

        public Decimal Saida_Desoneracao_ZFM_ICMS
        {
            get
            {
                if (!MOTY_Descontar_Zona_Franca_ICMS)
                {
                    return decimal.Zero;
                }
                // Imported origins take 4; others look up the interstate rate from UF_Origem to
                // the fixed destination "AM". Example: a net product of 1000 at 12 gives 120.00.
                Decimal dAliquota = (myCST_Origem_Importado.Contains(CST_Origem)) ? 4 : UtilFiscal.Pegar_Aliquota_Interestadual(myConexao, UF_Origem, "AM", NCM);
                return Math.Round(((Total_Produto - Desconto_Rateado) * dAliquota / 100), 2, MidpointRounding.AwayFromZero);
            }
        }

        private Decimal _Desoneracao_ZFM_PIS_COFINS(Decimal dAliquota)
        {
            Decimal dAliquota_Interna_ICMS = UtilFiscal.Pegar_Aliquota_Interestadual(myConexao, UF_Origem, "AM", NCM);
            // Takes the ICMS at the looked-up rate off the product total, ignoring the discount,
            // and applies the tax rate to what remains, without rounding. Example: 1000 at 12
            // leaves 880, and 1.65 of that gives 14.52.
            Decimal dBase_CALC_ICMS = Total_Produto - ((Total_Produto * dAliquota_Interna_ICMS) / 100);
            return (dBase_CALC_ICMS * dAliquota) / 100;
        }

        public Decimal Saida_Desoneracao_ZFM_PIS
        {
            get
            {
                if (!MOTY_Descontar_Zona_Franca_PIS)
                {
                    return decimal.Zero;
                }
                // Uses the product's own PIS rate, not PIS_Aliquota, so an informed PIS rate does
                // not change this value.
                return _Desoneracao_ZFM_PIS_COFINS(Produto.PIS_Aliquota);
            }
        }

        public Decimal Saida_Desoneracao_ZFM_COFINS
        {
            get
            {
                if (!MOTY_Descontar_Zona_Franca_COFINS)
                {
                    return decimal.Zero;
                }
                return _Desoneracao_ZFM_PIS_COFINS(Produto.COFINS_Aliquota);
            }
        }

        #endregion

        public Decimal Saida_ICMS_Valor_Descontado_Orgaos_Publicos
        {
            get
            {
                if (!MOTY_Descontar_ICMS_Orgaos_Publicos)
                {
                    return decimal.Zero;
                }
                // Passing true skips the early zero that Pegar_ICMS_BC_Valor returns under this
                // flag. The normal ICMS base and value are zero, while this property carries the
                // ICMS that would have been due. Example: base 1000 at 18 gives 180.00.
                return Math.Round(Pegar_ICMS_BC_Valor(true) * (ICMS_Aliquota / 100), 2, MidpointRounding.AwayFromZero);
            }
        }

        private void Resolver_Formula_PIS_COFINS_Procedure(String sMpfor_id, String sImposto, Decimal dAliquota, out Decimal dSAIDA_vBC, out Decimal dSAIDA_vImposto, out Decimal dSAIDA_ST_vBC, out Decimal dSAIDA_ST_vImposto)
        {
            dSAIDA_vBC = Decimal.Zero;
            dSAIDA_vImposto = Decimal.Zero;
            dSAIDA_ST_vBC = Decimal.Zero;
            dSAIDA_ST_vImposto = Decimal.Zero;
            // Returns all zeros without touching the database when there is no product total, when
            // no row matches the id, or when the version is neither 1 nor 2.
            if (Total_Produto <= decimal.Zero)
            {
                return;
            }
            // Quotes in the id are doubled before it is placed in the text. The row gives the
            // procedure name and the version, which decides the parameters sent.
            DataSet dsMapa_Fiscal_Formulas = myConexao.Carregar_DataSet("SELECT mpfor_procedure_versao, mpfor_procedure FROM Mapa_Fiscal_Formulas WHERE mpfor_id = '" + sMpfor_id.Replace("'", "''") + "'");
            if (dsMapa_Fiscal_Formulas.Tables[0].Rows.Count == 0)
            {
                return;
            }
            String sCalcular = dsMapa_Fiscal_Formulas.Tables[0].Rows[0]["mpfor_procedure"].ToString();
            String sVersao = dsMapa_Fiscal_Formulas.Tables[0].Rows[0]["mpfor_procedure_versao"].ToString();
            // Versões aceitas da procedure de cálculo de PIS e COFINS: 1 e 2. A versão 2 recebe também
            // frete, despesas acessórias, seguro, desconto e o valor do ICMS.
            if (sVersao != "1" && sVersao != "2")
            {
                return;
            }
            // Runs on the shared connection with a 120-second timeout. Joining the open
            // transaction keeps the procedure in the same unit of work as the caller.
            SqlCommand cmdCALCULAR = new SqlCommand(sCalcular, myConexao.Conexao)
            {
                CommandTimeout = 120,
                CommandType = CommandType.StoredProcedure,
            };
            if (myConexao.Em_Transacao)
            {
                cmdCALCULAR.Transaction = myConexao.Transacao;
            }
            // ENTRADAS
            _Parametro(cmdCALCULAR, "@ENTRADA_UF_ORIGEM", SqlDbType.VarChar, UF_Origem, 0, 0, ParameterDirection.Input);
            _Parametro(cmdCALCULAR, "@ENTRADA_UF_DESTINO", SqlDbType.VarChar, UF_Destino, 0, 0, ParameterDirection.Input);
            _Parametro(cmdCALCULAR, "@ENTRADA_TOTAL_PRODUTO", SqlDbType.Decimal, Total_Produto, 15, 2, ParameterDirection.Input);
            if (sVersao == "2")
            {
                _Parametro(cmdCALCULAR, "@ENTRADA_FRETE_RATEADO", SqlDbType.Decimal, Frete_Rateado, 15, 2, ParameterDirection.Input);
                _Parametro(cmdCALCULAR, "@ENTRADA_DA_RATEADO", SqlDbType.Decimal, Despesas_Acessorias_Rateado, 15, 2, ParameterDirection.Input);
                _Parametro(cmdCALCULAR, "@ENTRADA_SEGURO_RATEADO", SqlDbType.Decimal, Seguro_Rateado, 15, 2, ParameterDirection.Input);
                _Parametro(cmdCALCULAR, "@ENTRADA_DESCONTO_RATEADO", SqlDbType.Decimal, Desconto_Rateado, 15, 2, ParameterDirection.Input);
            }
            _Parametro(cmdCALCULAR, "@ENTRADA_QUANTIDADE", SqlDbType.Decimal, Quantidade, 15, 4, ParameterDirection.Input);
            // Parameter names carry the tax name. The PIS call sends @ENTRADA_pPIS and reads
            // @SAIDA_vPIS and @SAIDA_ST_vPIS; the COFINS call does the same with COFINS.
            _Parametro(cmdCALCULAR, "@ENTRADA_p" + sImposto, SqlDbType.Decimal, dAliquota, 10, 2, ParameterDirection.Input);
            if (sVersao == "2")
            {
                // Reading Saida_ICMS_Valor here computes the own ICMS before the procedure runs,
                // and with it the IPI when IPI is in the ICMS base.
                _Parametro(cmdCALCULAR, "@ENTRADA_ICMS_VALOR", SqlDbType.Decimal, Saida_ICMS_Valor, 15, 2, ParameterDirection.Input);
            }
            // SAÍDAS
            _Parametro(cmdCALCULAR, "@SAIDA_vBC", SqlDbType.Decimal, null, 15, 2, ParameterDirection.Output);
            _Parametro(cmdCALCULAR, "@SAIDA_v" + sImposto, SqlDbType.Decimal, null, 15, 2, ParameterDirection.Output);
            _Parametro(cmdCALCULAR, "@SAIDA_ST_vBC", SqlDbType.Decimal, null, 15, 2, ParameterDirection.Output);
            _Parametro(cmdCALCULAR, "@SAIDA_ST_v" + sImposto, SqlDbType.Decimal, null, 15, 2, ParameterDirection.Output);
            // EXECUTAR
            cmdCALCULAR.ExecuteNonQuery();
            // A NULL output comes back as zero through _Saida.
            dSAIDA_vBC = _Saida(cmdCALCULAR, "@SAIDA_vBC");
            dSAIDA_vImposto = _Saida(cmdCALCULAR, "@SAIDA_v" + sImposto);
            dSAIDA_ST_vBC = _Saida(cmdCALCULAR, "@SAIDA_ST_vBC");
            dSAIDA_ST_vImposto = _Saida(cmdCALCULAR, "@SAIDA_ST_v" + sImposto);
        }

        private static void _Parametro(SqlCommand cmd, String sNome, SqlDbType tipo, Object oValor, Byte bPrecisao, Byte bEscala, ParameterDirection direcao)
        {
            SqlParameter parametro = new SqlParameter(sNome, tipo) { Direction = direcao };
            // Precision and scale are set only when a precision is given. The VarChar UF
            // parameters pass 0 and keep the provider defaults.
            if (bPrecisao > 0)
            {
                parametro.Precision = bPrecisao;
                parametro.Scale = bEscala;
            }
            // Output parameters are passed null here and get no value.
            if (oValor != null)
            {
                parametro.SqlValue = oValor;
            }
            cmd.Parameters.Add(parametro);
        }

        private static Decimal _Saida(SqlCommand cmd, String sNome)
        {
            Object oValor = cmd.Parameters[sNome].Value;
            // Missing or NULL outputs become zero rather than raising an error.
            if (oValor != null && !oValor.Equals(DBNull.Value))
            {
                return Convert.ToDecimal(oValor);
            }
            return Decimal.Zero;
        }

        #region "IBS/CBS"
        public decimal IBSCBS_pRedIBS { get; set; }
        public decimal IBSCBS_pRedCBS { get; set; }
        public bool MOTY_Calcular_IBS { get; set; }
        public bool MOTY_Calcular_CBS { get; set; }
        public decimal IBSCBS_Aliquota_IBS_Mun_Vigente { get; set; } = decimal.Zero;

        /// <summary>
        /// Default rates for IBS UF and CBS; the municipal IBS rate defaults to zero. They only
        /// count when MOTY_Calcular_IBS, MOTY_Calcular_CBS or a regular CST is set.
        /// </summary>
        public decimal IBSCBS_Aliquota_IBS_UF_Vigente { get; set; } = 0.1m;
        public decimal IBSCBS_Aliquota_CBS_Vigente { get; set; } = 0.9m;

        /// <summary>
        /// O Valor da Base de Cálculo é o Valor da Operação menos os descontos vinculados ao respectivo fato
        /// gerador de acordo com o subitem 2.1.1 do Anexo I do Manual de Orientação de NF-e, excluindo-se:
        /// a) o valor do ICMS, do PIS e da COFINS e;
        /// b) o valor do ICMS UF de destino quando o Campo “indDest” = “2” e o Campo “tpOp” = “2”; e;
        /// c) o valor do ICMS Interestadual Partilha do Destino quando o Campo “indDest” = “2” e o Campo “tpOp” = “2”.
        /// </summary>

        public decimal Saida_IBSCBS_vBC
        {
            get
            {
                if (_Valor_Informado(eCampo_Informado.IBSCBS_Base, out Decimal dInformado))
                {
                    return dInformado;
                }
                // With neither tax switched on and no regular-taxation CST, the base is zero, and
                // so is every IBS/CBS value derived from it.
                if (!MOTY_Calcular_IBS && !MOTY_Calcular_CBS && IBSCBS_gTribRegular_CSTReg.IsNullOrWhiteSpace())
                {
                    return 0;
                }
                // The item value plus freight, insurance and accessory expenses, less discount,
                // PIS, COFINS, own ICMS, the destination partilha ICMS and both FCP amounts.
                // Reading it triggers all those calculations. Example: product 1000, freight 50,
                // PIS 16.50, COFINS 76.00 and ICMS 180.00 give 777.50.
                return Math.Round(
                    this.Total_Produto
                    + this.Total_Servico
                    + this.Frete_Rateado
                    + this.Seguro_Rateado
                    + this.Despesas_Acessorias_Rateado
                    - this.Desconto_Rateado
                    - this.Saida_PIS_Valor
                    - this.Saida_COFINS_Valor
                    - this.Saida_ICMS_Valor
                    - this.Saida_ICMS_Partilha_vICMSUFDest
                    - this.Saida_ICMS_vFCP
                    - this.Saida_ICMS_Partilha_vFCPUFDest
                    , 2, MidpointRounding.AwayFromZero);
            }
        }
        public decimal IBSCBS_pIBSUF
        {
            get
            {
                if (!MOTY_Calcular_IBS)
                {
                    return decimal.Zero;
                }
                return IBSCBS_Aliquota_IBS_UF_Vigente;
            }
        }
        /// <summary>
        /// Alíquota de cálculo do IBS Municipal - deve ser preenchido durante ano de teste 2026
        /// </summary>
        public decimal IBSCBS_pIBSMun
        {
            get
            {
                if (!MOTY_Calcular_IBS)
                {
                    return decimal.Zero;
                }
                return IBSCBS_Aliquota_IBS_Mun_Vigente;
            }
        }
        public decimal IBSCBS_pCBS
        {
            get
            {
                if (!MOTY_Calcular_CBS)
                {
                    return decimal.Zero;
                }
                return IBSCBS_Aliquota_CBS_Vigente;
            }
        }
        /// <summary>
        /// Percentual de Redução da Aliquota | Valor calculado pela multiplicação da alíquota do tributo com redução, pela respectiva alíquota de redução, quando esta existir 
        /// </summary>
        public decimal IBSCBS_gIBSUF_gRed_pAliqEfet
        {
            get
            {
                // Effective rate after the reduction percentage. Example: 0.1 with a reduction of
                // 40 gives 0.1 × 0.6 = 0.06.
                return this.IBSCBS_pIBSUF * (1 - (this.IBSCBS_pRedIBS / 100));
            }
        }
        public decimal IBSCBS_gIBSMun_gRed_pAliqEfet
        {
            get
            {
                return this.IBSCBS_pIBSMun * (1 - (this.IBSCBS_pRedIBS / 100));
            }
        }
        public decimal IBSCBS_gCBS_gRed_pAliqEfet
        {
            get
            {
                return this.IBSCBS_pCBS * (1 - (this.IBSCBS_pRedCBS / 100));
            }
        }

        /// <summary>
        /// Valor da 1ª Alíquota de cálculo do IBS (Estadual)
        /// </summary>
        public decimal Saida_IBSCBS_vIBSUF
        {
            get
            {
                return _Valor_Informado_Ou(eCampo_Informado.IBSCBS_vIBSUF, () =>
                {
                    // Example: a base of 777.50 at an effective 0.06 gives 0.4665, rounded to
                    // 0.47.
                    return Math.Round(this.Saida_IBSCBS_vBC * IBSCBS_gIBSUF_gRed_pAliqEfet / 100, 2, MidpointRounding.AwayFromZero);
                });
            }
        }
        /// <summary>
        /// Valor da 2ª Alíquota de cálculo do IBS (Municipal) - deve ser preenchido durante ano de teste 2026
        /// </summary>
        public decimal Saida_IBSCBS_vIBSMun
        {
            get
            {
                return _Valor_Informado_Ou(eCampo_Informado.IBSCBS_vIBSMun, () =>
                {
                    return Math.Round(this.Saida_IBSCBS_vBC * IBSCBS_gIBSMun_gRed_pAliqEfet / 100, 2, MidpointRounding.AwayFromZero);
                });
            }
        }
        public decimal Saida_IBSCBS_vIBS
        {
            get
            {
                // Sum of the two IBS parts. Each part can be informed on its own, but there is no
                // field for informing the total.
                return this.Saida_IBSCBS_vIBSUF + this.Saida_IBSCBS_vIBSMun;
            }
        }
        public decimal Saida_IBSCBS_vCBS
        {
            get
            {
                return _Valor_Informado_Ou(eCampo_Informado.IBSCBS_vCBS, () =>
                {
                    // Example: a base of 777.50 at the default 0.9 with no reduction gives 6.9975,
                    // rounded to 7.00.
                    return Math.Round(this.Saida_IBSCBS_vBC * IBSCBS_gCBS_gRed_pAliqEfet / 100, 2, MidpointRounding.AwayFromZero);
                });
            }
        }

        public bool IBSCBS_Tem_gTribRegular
        {
            get
            {
                // Requires both the regular CST and its class code, while the rate getters below
                // check only the CST.
                return !(IBSCBS_gTribRegular_CSTReg.IsNullOrWhiteSpace()) && !(IBSCBS_gTribRegular_cClassTribReg.IsNullOrWhiteSpace());
            }
        }

        public decimal IBSCBS_gTribRegular_pAliqEfetRegIBSUF
        {
            get
            {
                // Returns the vigente rate whenever a regular CST is set, with no regard to the
                // MOTY switches or the reduction percentage.
                if (!IBSCBS_gTribRegular_CSTReg.IsNullOrWhiteSpace())
                {
                    return this.IBSCBS_Aliquota_IBS_UF_Vigente;
                }
                return decimal.Zero;
            }
        }

        public decimal IBSCBS_gTribRegular_pAliqEfetRegIBSMun
        {
            get
            {
                if (!IBSCBS_gTribRegular_CSTReg.IsNullOrWhiteSpace())
                {
                    return this.IBSCBS_Aliquota_IBS_Mun_Vigente;
                }
                return decimal.Zero;
            }
        }

        public decimal IBSCBS_gTribRegular_pAliqEfetRegCBS
        {
            get
            {
                if (!IBSCBS_gTribRegular_CSTReg.IsNullOrWhiteSpace())
                {
                    return this.IBSCBS_Aliquota_CBS_Vigente;
                }
                return decimal.Zero;
            }
        }

        /// <summary>
        /// Valor do IBS UF pela tributação regular
        /// </summary>
        public decimal Saida_IBSCBS_gTribRegular_vTribRegIBSUF
        {
            get
            {
                // Uses the same base as the normal IBS/CBS values, but unlike them it cannot be
                // informed.
                return Math.Round(this.Saida_IBSCBS_vBC * this.IBSCBS_gTribRegular_pAliqEfetRegIBSUF / 100, 2, MidpointRounding.AwayFromZero);
            }
        }

        /// <summary>
        /// Valor do IBS Municipal pela tributação regular
        /// Deve ser preenchido durante ano de teste 2026
        /// </summary>
        public decimal Saida_IBSCBS_gTribRegular_vTribRegIBSMun
        {
            get
            {
                return Math.Round(this.Saida_IBSCBS_vBC * this.IBSCBS_gTribRegular_pAliqEfetRegIBSMun / 100, 2, MidpointRounding.AwayFromZero);
            }
        }

        /// <summary>
        /// Valor do CBS pela tributação regular
        /// </summary>
        public decimal Saida_IBSCBS_gTribRegular_vTribRegCBS
        {
            get
            {
                return Math.Round(this.Saida_IBSCBS_vBC * this.IBSCBS_gTribRegular_pAliqEfetRegCBS / 100, 2, MidpointRounding.AwayFromZero);
            }
        }

        public String IBSCBS_CST { get; set; } = String.Empty;
        public String IBSCBS_cClassTrib { get; set; } = String.Empty;
        public String IBSCBS_gTribRegular_CSTReg { get; set; } = String.Empty;
        public String IBSCBS_gTribRegular_cClassTribReg { get; set; } = String.Empty;
        #endregion

        public decimal Lei_Transparencia_Aliquota { get; set; }
        public decimal Lei_Transparencia_Aliquota_Federal { get; set; }
        public decimal Lei_Transparencia_Aliquota_Estadual { get; set; }
        public decimal Lei_Transparencia_Aliquota_Municipal { get; set; }

        private Decimal _Base_Lei_Transparencia
        {
            get
            {
                // Quantity times unit price, not rounded and without the Eh_Servico or
                // Soma_No_Total_NF checks that Total_Produto applies.
                return Quantidade * Unitario;
            }
        }

        public decimal Saida_Lei_Transparencia_Valor
        {
            get
            {
                // Only the overall value is rounded to cents; the federal, state and municipal
                // parts below are returned unrounded. Example: 30.015 at 10 gives 3.0015, rounded
                // to 3.00.
                return Math.Round(_Base_Lei_Transparencia * Lei_Transparencia_Aliquota / 100, 2, MidpointRounding.AwayFromZero);
            }
        }

        public decimal Saida_Lei_Transparencia_Valor_Federal
        {
            get
            {
                return _Base_Lei_Transparencia * Lei_Transparencia_Aliquota_Federal / 100;
            }
        }

        public decimal Saida_Lei_Transparencia_Valor_Estadual
        {
            get
            {
                return _Base_Lei_Transparencia * Lei_Transparencia_Aliquota_Estadual / 100;
            }
        }

        public decimal Saida_Lei_Transparencia_Valor_Municipal
        {
            get
            {
                return _Base_Lei_Transparencia * Lei_Transparencia_Aliquota_Municipal / 100;
            }
        }

        #endregion

        #region "Carregamento"
        /// <summary>
        /// Builds from a product alone, with no invoice item kept.
        /// </summary>
        public Calculo_Tributario_Item(clsProduto produto, clsSessao objSessao, ConexaoSqlClient objConexao)
             : base(objSessao, objConexao)
        {
            myNota_Fiscal_Propria_Item = null;
            _Carregar_Produto(produto);
        }

        /// <summary>
        /// Builds from an invoice item and takes its product from it.
        /// </summary>
        public Calculo_Tributario_Item(clsNota_Fiscal_Propria_Item item, clsSessao objSessao, ConexaoSqlClient objConexao)
            : base(objSessao, objConexao)
        {
            _Carregar_Nota_Fiscal_Propria_Item(item);
        }

        private void _Carregar_Nota_Fiscal_Propria_Item(clsNota_Fiscal_Propria_Item item)
        {
            myNota_Fiscal_Propria_Item = item;

            // The value is discarded, so this line matters only for what reading the property
            // does. The next line then passes the same item's product on.
            _ = item.Produto.Codigo;

            _Carregar_Produto(this.myNota_Fiscal_Propria_Item.Produto);
        }

        private void _Carregar_Produto(clsProduto produto)
        {
            // A product that is not loaded is replaced by a new instance read by its key, so the
            // caller's object is not filled in. A loaded product is used as it is.
            if (!produto.Carregado)
            {
                myProduto = new clsProduto(mySessao, myConexao);
                myProduto.Pkey = produto.Pkey;
                myProduto.Carregar();
            }
            else
            {
                myProduto = produto;
            }

            Fabricado = myProduto.Fabricado;
            Eh_Servico = myProduto.Eh_Servico;
            // NCM passes through CALTARIX_Pegar_Numeros before it is stored and used in the
            // lookups.
            NCM = myProduto.NCM.CALTARIX_Pegar_Numeros();
            Diferenciador_Fiscal = myProduto.Diferenciador_Fiscal;
            // The setter also sets IVA_Aliquota_Original, so the product's IVA becomes the
            // starting point for the adjusted MVA.
            IVA_Aliquota = myProduto.IVA;
            // A missing CST or CSOSN object becomes an empty string, which matches no code in the
            // lists or comparisons.
            CST_Origem = myProduto.CST_Origem != null ? myProduto.CST_Origem.ID : String.Empty;
            CST_ICMS = myProduto.CST_ICMS != null ? myProduto.CST_ICMS.ID : String.Empty;
            if (myProduto.CSOSN != null)
            {
                CSOSN = myProduto.CSOSN.ID;
            }
            else
            {
                CSOSN = String.Empty;
            }
            // Only the base share, IPI and ISS rates come from the product here. ICMS, PIS and
            // COFINS rates are left for the caller to set.
            ICMS_BaseCalculo_Aliquota = myProduto.ICMS_Base_Calculo;
            IPI_Aliquota = myProduto.IPI_Aliquota;
            ISS_Aliquota = myProduto.ISSQN_Aliquota;
        }
        #endregion

        #region "Impostos calculados"
        #region "ICMS"
        private Decimal Pegar_ICMS_BC_Valor()
        {
            return Pegar_ICMS_BC_Valor(false);
        }

        private Decimal Pegar_ICMS_BC_Valor(Boolean bIgnorar_Desconto_Orgaos_Publicos)
        {
            // Under the public-body flag, the own base is zero unless the caller asks to skip that
            // rule, as Saida_ICMS_Valor_Descontado_Orgaos_Publicos does.
            if (MOTY_Descontar_ICMS_Orgaos_Publicos && !bIgnorar_Desconto_Orgaos_Publicos)
            {
                return Decimal.Zero;
            }

            if (Emitente_ICMS_Simples_Nacional)
            {
                // A Simples Nacional issuer has an own ICMS base only with CSOSN "900". Any other
                // CSOSN, including empty, gives zero.
                if (CSOSN != "900")
                {
                    return Decimal.Zero;
                }
            }
            else
            {
                // Outside Simples Nacional, a CST found in myCST_ICMS_Isentos gives a zero base,
                // and CSOSN is not looked at.
                if (myCST_ICMS_Isentos.Contains(CST_ICMS))
                {
                    return Decimal.Zero;
                }
            }
            // Example: product 1000, no discount, expenses or insurance, and freight 100 with
            // MOTY_FRETE_na_Base_ICMS gives 1100. With a base share of 70 this becomes 770.00.
            Decimal dBase = Total_Produto - Desconto_Rateado + Despesas_Acessorias_Rateado + Seguro_Rateado;
            if (MOTY_IPI_na_Base_ICMS)
            {
                // Reading Saida_IPI_Valor runs the IPI calculation, so IPI inputs must be set
                // before the ICMS base is first read.
                dBase += Saida_IPI_Valor;
            }
            if (MOTY_FRETE_na_Base_ICMS)
            {
                dBase += Frete_Rateado;
            }

            // Rounding happens only under a reduction. At 100 the base keeps whatever scale its
            // parts have.
            if (ICMS_BaseCalculo_Aliquota != 100)
            {
                dBase = Math.Round((dBase * (ICMS_BaseCalculo_Aliquota / 100)), 2, MidpointRounding.AwayFromZero);
            }

            return dBase;
        }

        private Decimal Pegar_ICMS_Valor()
        {
            // Example: a base of 770.00 at 18 gives 138.60.
            return Math.Round(Saida_ICMS_BC_Valor * (ICMS_Aliquota / 100), 2, MidpointRounding.AwayFromZero);
        }
        #endregion

        #region "ICMS ST"
        /// <summary>
        /// Marks the ST value as computed; nothing in the class clears it.
        /// </summary>
        private Boolean mySaida_ICMS_ST_Calculado;
        private void Calcular_ICMS_ST()
        {
            if (mySaida_ICMS_ST_Calculado)
            {
                return;
            }
            // Raised before the work, so a nested read of Saida_ICMS_ST_Valor returns the current
            // field instead of re-entering this method.
            mySaida_ICMS_ST_Calculado = true;
            // Because && binds tighter than ||, this means: partilha for non-contributors, or
            // every ST switch, DIFAL and formula off. In both cases the ST value is zero, so
            // partilha items never carry ST.
            if (Calcular_Partilha_Nao_Contribuinte || !MOTY_Calcular_ICMS_ST && !Calcular_ICMS_ST_Padrao && !Calcular_ICMS_ST_Diferencial && !Calcular_ICMS_ST_Diferencial_Especial_1 && !Calcular_ICMS_ST_Diferencial_Especial_2 && !Calcular_ICMS_ST_Diferencial_Especial_3 && !Calcular_ICMS_ST_Diferencial_Especial_4 && DIFAL_Aliquota_Especifica <= decimal.Zero && Calcular_ICMS_ST_Diferencial_Formula.IsNullOrWhiteSpace() && Calcular_ICMS_ST_Normal_Formula.IsNullOrWhiteSpace())
            {
                // Sem cálculo ICMS ST
                mySaida_ICMS_ST_Valor = 0;
                return;
            }
            else if (Saida_ICMS_BC_ST_Valor == decimal.Zero)
            {
                // A zero ST base, whether calculated or informed, means zero ST.
                mySaida_ICMS_ST_Valor = decimal.Zero;
                return;
            }
            else
            {
                Decimal dICMS_Aliquota = ICMS_Aliquota;
                // A Simples Nacional issuer's own rate is chosen here. Internal operations take
                // the product's ICMS rate, or the internal lookup if that rate is not positive.
                // Interstate operations take 4 for imported origins or the interstate lookup.
                if (Emitente_ICMS_Simples_Nacional)
                {
                    if (this.UF_Destino == this.UF_Origem)
                    {
                        dICMS_Aliquota = Produto.ICMS_Aliquota;
                        if (dICMS_Aliquota <= decimal.Zero)
                        {
                            dICMS_Aliquota = UtilFiscal.Pegar_Aliquota_Interestadual(myConexao, UF_Origem, UF_Origem, NCM);
                        }
                    }
                    else
                    {
                        // Para calcular Saídas NFe
                        if (myCST_Origem_Importado.Contains(CST_Origem))
                        {// Produto importado
                            dICMS_Aliquota = 4;
                        }
                        else
                        {// Produto nacional
                            dICMS_Aliquota = UtilFiscal.Pegar_Aliquota_Interestadual(myConexao, UF_Origem, UF_Destino, NCM);
                        }
                    }
                }
                Decimal dICMS_Aliquota_Interna_UF_DESTINO;
                dICMS_Aliquota_Interna_UF_DESTINO = decimal.Zero;
                // The destination's internal rate: for internal operations the rate chosen above,
                // otherwise a lookup for the destination UF.
                if (this.UF_Destino == this.UF_Origem)
                {
                    dICMS_Aliquota_Interna_UF_DESTINO = dICMS_Aliquota;
                }
                else
                {
                    dICMS_Aliquota_Interna_UF_DESTINO = UtilFiscal.Pegar_Aliquota_Interestadual(myConexao, this.UF_Destino, this.UF_Destino, NCM);
                }
                if (Saida_ICMS_BC_ST_Valor > decimal.Zero)
                {
                    // When either formula is set, the procedure inside Calcular_ICMS_BC_ST has
                    // already written the ST value, and here it is only clamped.
                    if (Calcular_ICMS_ST_Diferencial_Formula.IsNullOrWhiteSpace()
                        && Calcular_ICMS_ST_Normal_Formula.IsNullOrWhiteSpace())
                    {// Calcular o valor do ICMS ST mediante cálculo tradicional
                        if (!Calcular_ICMS_ST_Diferencial_Especial_2
                            && !Calcular_ICMS_ST_Diferencial_Especial_3
                            && !Calcular_ICMS_ST_Diferencial_Especial_4
                            && DIFAL_Aliquota_Especifica <= 0)
                        {
                            // Traditional ST is the retention on the ST base minus the own ICMS.
                            // Example: an ST base of 1400 at 18 retains 252; an own base of 1000
                            // at 12 gives 120, so ST is 132.
                            Decimal dRETENCAO = (Saida_ICMS_BC_ST_Valor * (dICMS_Aliquota_Interna_UF_DESTINO / 100));
                            Decimal dBC = decimal.Zero;
                            if (Emitente_ICMS_Simples_Nacional)
                            {
                                // For Simples Nacional, the own ICMS deducted is taken on product
                                // plus freight, with no discount and no base reduction.
                                dBC = (Total_Produto + Frete_Rateado) * (dICMS_Aliquota / 100);
                            }
                            else
                            {
                                if (!Calcular_ICMS_ST_Padrao_Ignorar_Reducao_Base_ICMS)
                                {
                                    // Saida_ICMS_BC_Valor already has the own base reduction
                                    // applied.
                                    dBC = (Saida_ICMS_BC_Valor * (dICMS_Aliquota / 100));
                                }
                                else
                                {
                                    // When the reduction is ignored, the own ICMS is taken on
                                    // product less discount plus expenses and insurance, without
                                    // freight or IPI.
                                    Decimal dProduto_Liquido = Total_Produto - Desconto_Rateado;
                                    dBC = ((dProduto_Liquido + Despesas_Acessorias_Rateado + Seguro_Rateado) * (dICMS_Aliquota / 100));
                                }
                            }
                            mySaida_ICMS_ST_Valor = dRETENCAO - dBC;
                        }
                        else
                        {
                            // The special cases and a specific DIFAL take the rate difference on
                            // the ST base. Example: 1200 × (18 − 12) / 100 = 72. The result is not
                            // rounded.
                            mySaida_ICMS_ST_Valor = Saida_ICMS_BC_ST_Valor * ((dICMS_Aliquota_Interna_UF_DESTINO - dICMS_Aliquota) / 100);
                        }
                    }
                    // A negative result, which occurs when the own ICMS exceeds the retention, is
                    // stored as zero.
                    if (mySaida_ICMS_ST_Valor < decimal.Zero)
                    {
                        mySaida_ICMS_ST_Valor = decimal.Zero;
                    }
                }
            }
        }

        /// <summary>
        /// Fills the ST base and, through a formula procedure, possibly the ST value and the FCP
        /// fields. It also rewrites the working IVA: with the adjusted MVA on interstate standard
        /// ST, or to zero after the differential branch.
        /// </summary>
        private void Calcular_ICMS_BC_ST()
        {
            // Proteção contra recursividade
            if (mySaida_ICMS_BC_ST_Valor == Decimal.MinValue)
            {
                return;
            }
            // Setting the field to zero first means Saida_ICMS_BC_ST_Valor no longer sees its
            // sentinel, so it will not call this method again, even from reads nested inside it.
            // Each early return below leaves a zero base.
            mySaida_ICMS_BC_ST_Valor = 0;
            Decimal dMVA = 0;
            Decimal dBC = 0;
            Decimal dAliquotaDest = 0;
            Decimal dICMS_Aliquota_ICMS_Uf_Dest = 0;
            // An item with no unit price gets no ST base.
            if (this.Unitario == 0)
            {
                return;
            }
            // Same guard as in Calcular_ICMS_ST: partilha items and items with every ST switch off
            // keep a zero base.
            if (Calcular_Partilha_Nao_Contribuinte || !MOTY_Calcular_ICMS_ST && !Calcular_ICMS_ST_Padrao && !Calcular_ICMS_ST_Diferencial && !Calcular_ICMS_ST_Diferencial_Especial_1 && !Calcular_ICMS_ST_Diferencial_Especial_2 && !Calcular_ICMS_ST_Diferencial_Especial_3 && !Calcular_ICMS_ST_Diferencial_Especial_4 && DIFAL_Aliquota_Especifica <= decimal.Zero && Calcular_ICMS_ST_Diferencial_Formula.IsNullOrWhiteSpace() && Calcular_ICMS_ST_Normal_Formula.IsNullOrWhiteSpace())
            {
                // Sem cálculo ICMS ST
                return;
            }
            // Standard ST, computed here or by the normal formula procedure. The differential
            // switches are only reached when neither of these is set.
            if (Calcular_ICMS_ST_Padrao
                || !Calcular_ICMS_ST_Normal_Formula.IsNullOrWhiteSpace())
            {
                // Internal operations use the IVA as set. Interstate operations adjust it unless
                // told to ignore the adjustment.
                if (UF_Destino == UF_Origem)
                {
                    dMVA = IVA_Aliquota;
                }
                else if (UF_Destino != UF_Origem)
                {
                    if (Calcular_ICMS_ST_Padrao_Ignorar_IVA_Ajustado)
                    {
                        dMVA = IVA_Aliquota;
                    }
                    else
                    {
                        // Adjusted MVA = ((1 + MVA) × (1 − own rate) / (1 − destination internal
                        // rate) − 1) × 100, rounded to cents. Example: MVA 40, own 12, destination
                        // 18 gives 1.4 × 0.88 / 0.82 = 1.50244, so 50.24.
                        Decimal dMVA_Ajustada_Item = this.myIVA_Aliquota_Original;
                        Decimal dMVA_Ajustada = 1 + (dMVA_Ajustada_Item / 100);
                        Decimal dICMS = 0;
                        // Se o destinatário for optante do simples nacional então
                        // a alíquota a ser considerada na fórmula deve ser a alíquota interestadual
                        // da operação conforme o IE do estado destino do destinatario
                        if ((Destinatario_SimplesNacional))
                        {
                            // For a Simples Nacional recipient, the interstate rate between the
                            // two UFs replaces ICMS_Aliquota as the own rate.
                            Decimal dAliquotaInterestadual = UtilFiscal.Pegar_Aliquota_Interestadual(myConexao, UF_Origem, UF_Destino, NCM);
                            dICMS = 1 - (dAliquotaInterestadual / 100);
                        }
                        else
                        {
                            dICMS = 1 - (ICMS_Aliquota / 100);
                        }
                        dICMS_Aliquota_ICMS_Uf_Dest = UtilFiscal.Pegar_Aliquota_Interestadual(myConexao, UF_Destino, UF_Destino, NCM);
                        dAliquotaDest = 1 - (dICMS_Aliquota_ICMS_Uf_Dest / 100);
                        Decimal dTMP_BC = dMVA_Ajustada * dICMS / dAliquotaDest;
                        dTMP_BC = Math.Round((dTMP_BC - 1) * 100, 2, MidpointRounding.AwayFromZero);
                        dMVA = dTMP_BC;
                        // Only the working MVA changes. IVA_Aliquota reads, including the one in
                        // the base below and the one passed to the formula procedure, now return
                        // the adjusted value, while IVA_Aliquota_Original keeps the starting one.
                        myIVA_Aliquota = dMVA;
                    }
                }
                // A zero or negative MVA, given or adjusted, leaves a zero ST base, and the
                // formula procedure is not run.
                if (dMVA > decimal.Zero)
                {
                    if (!Calcular_ICMS_ST_Normal_Formula.IsNullOrWhiteSpace())
                    {
                        // The procedure receives product less discount plus expenses and
                        // insurance. It fills the ST base, the ST value and the four FCP fields
                        // directly.
                        Decimal dEntrada_Total_Produto = Total_Produto - Desconto_Rateado + Despesas_Acessorias_Rateado + Seguro_Rateado;
                        Resolver_Formula_ICMS_Procedure(Calcular_ICMS_ST_Normal_Formula, dEntrada_Total_Produto, out mySaida_ICMS_BC_ST_Valor, out mySaida_ICMS_ST_Valor, out myvBCFCP_Via_Formula, out myvFCP_Via_Formula, out myvBCFCPST_Via_Formula, out myvFCPST_Via_Formula);
                    }
                    else
                    {
                        if (!Emitente_ICMS_Simples_Nacional)
                        {
                            Decimal dProdutoLiquido = Total_Produto - Desconto_Rateado;
                            if (Calcular_ICMS_ST_Padrao_Ignorar_Reducao_Base_ICMS == false)
                            {
                                // A separate ST reduction strictly between 0 and 100 takes
                                // precedence; otherwise the own ICMS reduction applies. Example: a
                                // net product of 1000 with an ST share of 80 gives 800.00.
                                if (ICMS_ST_Reducao_Aliquota > decimal.Zero && ICMS_ST_Reducao_Aliquota < 100)
                                {
                                    dBC = Math.Round((dProdutoLiquido) * (1 - (ICMS_ST_Reducao_Aliquota / 100)), 2, MidpointRounding.AwayFromZero);
                                }
                                else
                                {
                                    dBC = Math.Round((dProdutoLiquido) * (1 - (ICMS_Reducao_Aliquota / 100)), 2, MidpointRounding.AwayFromZero);
                                }
                            }
                            else
                            {
                                // When reductions are ignored, the base is just the net product
                                // rounded to cents.
                                dBC = Math.Round(Total_Produto - Desconto_Rateado, 2, MidpointRounding.AwayFromZero);
                            }
                            // Example: net base 1000, IPI 50, no freight or expenses and IVA 50.24
                            // gives 1050 × 1.5024 = 1577.52, not rounded.
                            mySaida_ICMS_BC_ST_Valor = (dBC + Saida_IPI_Valor + Frete_Rateado + Despesas_Acessorias_Rateado) * (1 + (IVA_Aliquota / 100));
                        }
                        else
                        {
                            // Simples Nacional => BC ST = Total do produto + IPI + Frete + Despesas acessórias, acrescidos do MVA
                            dBC = Total_Produto;
                            Decimal dIPI = Saida_IPI_Valor;
                            Decimal dFrete = Frete_Rateado;

                            // The Simples Nacional base leaves the discount in and applies no
                            // reduction.
                            mySaida_ICMS_BC_ST_Valor = (dBC + dIPI + dFrete + Despesas_Acessorias_Rateado) * (1 + (IVA_Aliquota / 100));
                        }
                    }
                }
                else
                {
                    mySaida_ICMS_BC_ST_Valor = decimal.Zero;
                }
            }// if (Calcular_ICMS_ST_Padrao)
            else
            {// if (Calcular_ICMS_ST_Padrao) 
                //
                // Cálculo Diferencial e Diferencial Especial
                //
                if (Calcular_ICMS_ST_Diferencial
                    || Calcular_ICMS_ST_Diferencial_Especial_1
                    || Calcular_ICMS_ST_Diferencial_Especial_2
                    || Calcular_ICMS_ST_Diferencial_Especial_3
                    || Calcular_ICMS_ST_Diferencial_Especial_4
                    || DIFAL_Aliquota_Especifica > decimal.Zero
                    || !Calcular_ICMS_ST_Diferencial_Formula.IsNullOrWhiteSpace())
                {
                    // Differential ST applies only when the destination's internal rate is above
                    // the item's ICMS rate; otherwise the base is zero. After this branch, the IVA
                    // setter clears both the working MVA and the original.
                    dICMS_Aliquota_ICMS_Uf_Dest = UtilFiscal.Pegar_Aliquota_Interestadual(myConexao, UF_Destino, UF_Destino, NCM);
                    if (dICMS_Aliquota_ICMS_Uf_Dest > ICMS_Aliquota)
                    {
                        Decimal dICMS;
                        // The own rate used in the special formulas: the interstate lookup for
                        // Simples Nacional, otherwise ICMS_Aliquota.
                        if (Emitente_ICMS_Simples_Nacional)
                        {
                            dICMS = UtilFiscal.Pegar_Aliquota_Interestadual(myConexao, UF_Origem, UF_Destino, NCM);
                        }
                        else
                        {
                            dICMS = ICMS_Aliquota;
                        }
                        if (!Calcular_ICMS_ST_Diferencial_Formula.IsNullOrWhiteSpace())
                        {
                            // Same procedure entry value as in the standard case. The procedure
                            // writes the base, the value and the FCP fields.
                            Decimal dEntrada_Total_Produto = Total_Produto - Desconto_Rateado + Despesas_Acessorias_Rateado + Seguro_Rateado;
                            Resolver_Formula_ICMS_Procedure(Calcular_ICMS_ST_Diferencial_Formula, dEntrada_Total_Produto, out mySaida_ICMS_BC_ST_Valor, out mySaida_ICMS_ST_Valor, out myvBCFCP_Via_Formula, out myvFCP_Via_Formula, out myvBCFCPST_Via_Formula, out myvFCPST_Via_Formula);
                        }
                        else
                        {
                            if (Calcular_ICMS_ST_Padrao_Ignorar_Reducao_Base_ICMS == false)
                            {
                                // A separate ST reduction strictly between 0 and 100 scales the
                                // net value with expenses and insurance, rounded, and then no
                                // special formula is applied.
                                if (ICMS_ST_Reducao_Aliquota > decimal.Zero && ICMS_ST_Reducao_Aliquota < 100)
                                {
                                    mySaida_ICMS_BC_ST_Valor = Math.Round((Total_Produto - Desconto_Rateado + Despesas_Acessorias_Rateado + Seguro_Rateado) * (1 - (ICMS_ST_Reducao_Aliquota / 100)), 2, MidpointRounding.AwayFromZero);
                                }
                                else
                                {
                                    // Starting base: Simples Nacional issuers use the net product
                                    // with expenses and insurance; others reuse the own ICMS base
                                    // with its reduction.
                                    if (Emitente_ICMS_Simples_Nacional)
                                    {
                                        mySaida_ICMS_BC_ST_Valor = Total_Produto - Desconto_Rateado + Despesas_Acessorias_Rateado + Seguro_Rateado;
                                    }
                                    else
                                    {
                                        mySaida_ICMS_BC_ST_Valor = Saida_ICMS_BC_Valor;
                                    }
                                    if (Calcular_ICMS_ST_Diferencial_Especial_1)
                                    {// Cálculo em duas etapas
                                        // Example: base 1000, own 12, destination 18 gives 1000 ×
                                        // 0.88 / 0.82 = 1073.17.
                                        mySaida_ICMS_BC_ST_Valor = mySaida_ICMS_BC_ST_Valor * (1 - (dICMS / 100)) / (1 - (dICMS_Aliquota_ICMS_Uf_Dest / 100));
                                        mySaida_ICMS_BC_ST_Valor = Math.Round(mySaida_ICMS_BC_ST_Valor, 2, MidpointRounding.AwayFromZero);
                                    }
                                    else if (Calcular_ICMS_ST_Diferencial_Especial_2)
                                    {
                                        // Divides by one minus the rate difference. Example: (100
                                        // − (18 − 12)) / 100 = 0.94, so 1000 becomes 1063.8297…,
                                        // left unrounded.
                                        decimal dDIFERENCIAL = (100 - ((dICMS_Aliquota_ICMS_Uf_Dest - dICMS))) / 100M;
                                        mySaida_ICMS_BC_ST_Valor = mySaida_ICMS_BC_ST_Valor / dDIFERENCIAL;
                                    }
                                    else if (Calcular_ICMS_ST_Diferencial_Especial_3)
                                    {
                                        // Example: 1000 / (1 − 0.18) = 1219.51…, not rounded.
                                        mySaida_ICMS_BC_ST_Valor = mySaida_ICMS_BC_ST_Valor / (1 - (dICMS_Aliquota_ICMS_Uf_Dest / 100));
                                    }
                                    else if (Calcular_ICMS_ST_Diferencial_Especial_4)
                                    {
                                        mySaida_ICMS_BC_ST_Valor = mySaida_ICMS_BC_ST_Valor / (1 - (dICMS_Aliquota_ICMS_Uf_Dest / (1.00M * 100)));
                                    }
                                    else if (DIFAL_Aliquota_Especifica > decimal.Zero && dICMS_Aliquota_ICMS_Uf_Dest > dICMS)
                                    {
                                        // Scales the base by the DIFAL rate over the rate
                                        // difference; the condition above keeps the divisor
                                        // positive. Example: DIFAL 5, base 1000, destination 18,
                                        // own 12 gives 5 × 1000 / 6 = 833.33….
                                        Decimal dICMS_dif = dICMS_Aliquota_ICMS_Uf_Dest - dICMS;
                                        Decimal dDIFAL = ((DIFAL_Aliquota_Especifica) * mySaida_ICMS_BC_ST_Valor) / (dICMS_dif);
                                        mySaida_ICMS_BC_ST_Valor = dDIFAL;
                                    }
                                }
                            }
                            else
                            {
                                // When reductions are ignored, every issuer starts from the net
                                // product with expenses and insurance, and the DIFAL-specific
                                // scaling is not applied.
                                mySaida_ICMS_BC_ST_Valor = Total_Produto - Desconto_Rateado + Despesas_Acessorias_Rateado + Seguro_Rateado;
                                if (Calcular_ICMS_ST_Diferencial_Especial_1)
                                {// Cálculo em duas etapas
                                    mySaida_ICMS_BC_ST_Valor = mySaida_ICMS_BC_ST_Valor * (1 - (dICMS / 100)) / (1 - (dICMS_Aliquota_ICMS_Uf_Dest / 100));
                                    mySaida_ICMS_BC_ST_Valor = Math.Round(mySaida_ICMS_BC_ST_Valor, 2, MidpointRounding.AwayFromZero);
                                }
                                else if (Calcular_ICMS_ST_Diferencial_Especial_2)
                                {
                                    decimal dDIFERENCIAL = (100 - ((dICMS_Aliquota_ICMS_Uf_Dest - dICMS))) / 100M;
                                    mySaida_ICMS_BC_ST_Valor = mySaida_ICMS_BC_ST_Valor / dDIFERENCIAL;
                                }
                                else if (Calcular_ICMS_ST_Diferencial_Especial_3)
                                {
                                    mySaida_ICMS_BC_ST_Valor = mySaida_ICMS_BC_ST_Valor / (1 - (dICMS_Aliquota_ICMS_Uf_Dest / 100));
                                }
                                else if (Calcular_ICMS_ST_Diferencial_Especial_4)
                                {
                                    mySaida_ICMS_BC_ST_Valor = mySaida_ICMS_BC_ST_Valor / (1 - (dICMS_Aliquota_ICMS_Uf_Dest / (1.00M * 100)));
                                }
                            }

                        }
                    }
                    else
                    {
                        mySaida_ICMS_BC_ST_Valor = decimal.Zero;
                    }

                    // De modo a evitar o cálculo tradicional ICMS ST deve-se zerar MVA
                    IVA_Aliquota = decimal.Zero;
                }// if (Calcular_ICMS_ST_Diferencial)
            }
        }
        #endregion

        #region "IPI"
        /// <summary>
        /// Example: product 1000, discount 50 and freight 30 with MOTY_FRETE_na_Base_IPI give a
        /// base of 980.
        /// </summary>
        private Decimal Pegar_IPI_BC_Valor()
        {
            // Alíquota está zerada
            if (IPI_Aliquota == Decimal.Zero)
            {
                return Decimal.Zero;
            }
            Decimal dBase = Total_Produto - Desconto_Rateado;
            if (MOTY_FRETE_na_Base_IPI)
            {
                dBase += Frete_Rateado;
            }
            return dBase;
        }

        private void Calcular_IPI_Valor()
        {
            // Without a formula, the value is base times rate, rounded: 980 at 10 gives 98.00. The
            // per-unit fields are set to zero so that their getters stop calling back.
            if (Calcular_IPI_Formula.IsNullOrWhiteSpace())
            {
                mySaida_IPI_Valor = Math.Round((Saida_IPI_BC_Valor * (IPI_Aliquota / 100)), 2, MidpointRounding.AwayFromZero);
                myIPI_qUnid_Via_Formula = Decimal.Zero;
                myIPI_vUnid_Via_Formula = Decimal.Zero;
                return;
            }
            // The procedure runs once, and later calls leave the three fields as they are.
            if (!myIPI_Formula_Calculada)
            {
                Resolver_Formula_IPI_Procedure(Calcular_IPI_Formula, out mySaida_IPI_Valor, out myIPI_qUnid_Via_Formula, out myIPI_vUnid_Via_Formula);
                myIPI_Formula_Calculada = true;
            }
        }

        private void Resolver_Formula_IPI_Procedure(String sMpfor_id, out Decimal dSAIDA_vIPI, out Decimal dSAIDA_qUnid, out Decimal dSAIDA_vUnid)
        {
            dSAIDA_vIPI = Decimal.Zero;
            dSAIDA_qUnid = Decimal.Zero;
            dSAIDA_vUnid = Decimal.Zero;
            Decimal dEntrada_Total_Produto = Total_Produto;
            // A product total of zero or less gives zeros without a database call. Only version 1
            // of the procedure is run, and any other version leaves zeros.
            if (Total_Produto <= decimal.Zero)
            {
                return;
            }
            // Same lookup by id as for PIS and COFINS, with quotes doubled.
            DataSet dsMapa_Fiscal_Formulas = myConexao.Carregar_DataSet("SELECT mpfor_procedure_versao, mpfor_procedure FROM Mapa_Fiscal_Formulas WHERE mpfor_id = '" + sMpfor_id.Replace("'", "''") + "'");
            if (dsMapa_Fiscal_Formulas.Tables[0].Rows.Count > 0)
            {
                String sCalcular = dsMapa_Fiscal_Formulas.Tables[0].Rows[0]["mpfor_procedure"].ToString();
                if (dsMapa_Fiscal_Formulas.Tables[0].Rows[0]["mpfor_procedure_versao"].ToString() == "1")
                {
                    SqlCommand cmdCALCULAR = new SqlCommand(sCalcular, myConexao.Conexao)
                    {
                        CommandTimeout = 120,
                        CommandType = CommandType.StoredProcedure,
                    };
                    if (myConexao.Em_Transacao)
                    {
                        cmdCALCULAR.Transaction = myConexao.Transacao;
                    }
                    // Adicionar as entradas.
                    cmdCALCULAR.Parameters.Add(new SqlParameter("@ENTRADA_UF_ORIGEM", SqlDbType.VarChar) { Direction = ParameterDirection.Input, SqlValue = UF_Origem });
                    cmdCALCULAR.Parameters.Add(new SqlParameter("@ENTRADA_UF_DESTINO", SqlDbType.VarChar) { Direction = ParameterDirection.Input, SqlValue = UF_Destino });
                    cmdCALCULAR.Parameters.Add(new SqlParameter("@ENTRADA_TOTAL_PRODUTO", SqlDbType.Decimal) { Direction = ParameterDirection.Input, SqlValue = dEntrada_Total_Produto, Precision = 15, Scale = 2 });
                    cmdCALCULAR.Parameters.Add(new SqlParameter("@ENTRADA_QUANTIDADE", SqlDbType.Decimal) { Direction = ParameterDirection.Input, SqlValue = this.Quantidade, Precision = 15, Scale = 4 });
                    cmdCALCULAR.Parameters.Add(new SqlParameter("@ENTRADA_pIPI", SqlDbType.Decimal) { Direction = ParameterDirection.Input, SqlValue = this.IPI_Aliquota, Precision = 10, Scale = 2 });
                    // Adicionar as saídas.
                    cmdCALCULAR.Parameters.Add(new SqlParameter("@SAIDA_vIPI", SqlDbType.Decimal) { Direction = ParameterDirection.Output, Precision = 15, Scale = 2 });
                    cmdCALCULAR.Parameters.Add(new SqlParameter("@SAIDA_qUnid", SqlDbType.Decimal) { Direction = ParameterDirection.Output, Precision = 15, Scale = 4 });
                    cmdCALCULAR.Parameters.Add(new SqlParameter("@SAIDA_vUnid", SqlDbType.Decimal) { Direction = ParameterDirection.Output, Precision = 15, Scale = 4 });
                    // Executar proc
                    cmdCALCULAR.ExecuteNonQuery();
                    // Each output is checked for NULL, which becomes zero.
                    if (!cmdCALCULAR.Parameters["@SAIDA_vIPI"].Value.Equals(DBNull.Value))
                    {
                        dSAIDA_vIPI = Convert.ToDecimal(cmdCALCULAR.Parameters["@SAIDA_vIPI"].Value);
                    }
                    else
                    {
                        dSAIDA_vIPI = Decimal.Zero;
                    }
                    if (!cmdCALCULAR.Parameters["@SAIDA_qUnid"].Value.Equals(DBNull.Value))
                    {
                        dSAIDA_qUnid = Convert.ToDecimal(cmdCALCULAR.Parameters["@SAIDA_qUnid"].Value);
                    }
                    else
                    {
                        dSAIDA_qUnid = Decimal.Zero;
                    }
                    if (!cmdCALCULAR.Parameters["@SAIDA_vUnid"].Value.Equals(DBNull.Value))
                    {
                        dSAIDA_vUnid = Convert.ToDecimal(cmdCALCULAR.Parameters["@SAIDA_vUnid"].Value);
                    }
                    else
                    {
                        dSAIDA_vUnid = Decimal.Zero;
                    }
                }
            }
        }
        #endregion

        #region "ICMS ST Formula"
        private void Resolver_Formula_ICMS_Procedure(String sMpfor_id, Decimal dEntrada_Total_Produto, out Decimal dSAIDA_vBCST, out Decimal dSAIDA_vICMSST, out decimal dSAIDA_vBCFCP, out decimal dSAIDA_vFCP, out decimal dSAIDA_vBCFCPST, out decimal dSAIDA_vFCPST)
        {
            // Passes the current ICMS rate, the cached own FCP rate and IVA_Aliquota. On the
            // interstate standard path, that IVA is already the adjusted MVA stored just before.
            Resolver_Formula_ICMS_Procedure(sMpfor_id, dEntrada_Total_Produto, ICMS_Aliquota, ICMS_pFCP, IVA_Aliquota, out dSAIDA_vBCST, out dSAIDA_vICMSST, out dSAIDA_vBCFCP, out dSAIDA_vFCP, out dSAIDA_vBCFCPST, out dSAIDA_vFCPST);
        }

        /// <summary>
        /// Clears all six outputs first, so early returns and versions that fill only some of them
        /// leave zeros. Version 1 fills only the ST base and value.
        /// </summary>
        private void Resolver_Formula_ICMS_Procedure(String sMpfor_id, Decimal dEntrada_Total_Produto, Decimal dAliquota_Propria, Decimal dpFCP, Decimal dIVA, out Decimal dSAIDA_vBCST, out Decimal dSAIDA_vICMSST, out decimal dSAIDA_vBCFCP, out decimal dSAIDA_vFCP, out decimal dSAIDA_vBCFCPST, out decimal dSAIDA_vFCPST)
        {
            dSAIDA_vBCST = Decimal.Zero;
            dSAIDA_vICMSST = Decimal.Zero;
            dSAIDA_vBCFCP = Decimal.Zero;
            dSAIDA_vFCP = Decimal.Zero;
            dSAIDA_vBCFCPST = decimal.Zero;
            dSAIDA_vFCPST = decimal.Zero;
            // An entry value of zero or less returns zeros without touching the database.
            if (dEntrada_Total_Produto <= decimal.Zero)
            {
                return;
            }
            DataSet dsMapa_Fiscal_Formulas = myConexao.Carregar_DataSet("SELECT mpfor_procedure_versao, mpfor_procedure FROM Mapa_Fiscal_Formulas WHERE mpfor_id = '" + sMpfor_id.Replace("'", "''") + "'");
            if (dsMapa_Fiscal_Formulas.Tables[0].Rows.Count > 0)
            {
                String sCalcular = dsMapa_Fiscal_Formulas.Tables[0].Rows[0]["mpfor_procedure"].ToString();
                String sMpfor_procedure_versao = dsMapa_Fiscal_Formulas.Tables[0].Rows[0]["mpfor_procedure_versao"].ToString();
                // The destination's internal rate and FCP, looked up with an empty NCM, are sent
                // to version 1 (rate only) and to versions 2 and 3.
                decimal dICMS = decimal.Zero;
                decimal dFCP = decimal.Zero;
                // Aliquotas de ICMS e FCP da UF DE DESTINO
                UtilFiscal.Pegar_Aliquota_Interestadual_e_FCP(myConexao, UF_Destino, UF_Destino, string.Empty, out dICMS, out dFCP);
                SqlCommand cmdCALCULAR = new SqlCommand(sCalcular, myConexao.Conexao)
                {
                    CommandTimeout = 120,
                    CommandType = CommandType.StoredProcedure,
                };
                if (myConexao.Em_Transacao)
                {
                    cmdCALCULAR.Transaction = myConexao.Transacao;
                }
                // Adicionar as entradas.
                if (sMpfor_procedure_versao == "1")
                {
                    // Version 1 takes only the total, the own rate and the destination internal
                    // rate, and returns the ST base and value.
                    cmdCALCULAR.Parameters.Add(new SqlParameter("@TOTAL_PRODUTO", SqlDbType.Decimal) { Direction = ParameterDirection.Input, SqlValue = dEntrada_Total_Produto, Precision = 15, Scale = 2 });
                    cmdCALCULAR.Parameters.Add(new SqlParameter("@ICMS_ALIQ_PROPRIA", SqlDbType.Decimal) { Direction = ParameterDirection.Input, SqlValue = dAliquota_Propria, Precision = 10, Scale = 2 });
                    cmdCALCULAR.Parameters.Add(new SqlParameter("@ICMS_ALIQ_INTERNA_UF_DEST", SqlDbType.Decimal) { Direction = ParameterDirection.Input, SqlValue = dICMS, Precision = 10, Scale = 2 });
                    // Adicionar as saídas.
                    cmdCALCULAR.Parameters.Add(new SqlParameter("@SAIDA_BASE_ST", SqlDbType.Decimal) { Direction = ParameterDirection.Output, Precision = 15, Scale = 2 });
                    cmdCALCULAR.Parameters.Add(new SqlParameter("@SAIDA_VALOR_ST", SqlDbType.Decimal) { Direction = ParameterDirection.Output, Precision = 15, Scale = 2 });
                }
                else if (sMpfor_procedure_versao == "2")
                {
                    // Version 2 adds the UFs, quantity, own FCP and MVA, and also returns the FCP
                    // figures.
                    cmdCALCULAR.Parameters.Add(new SqlParameter("@ENTRADA_UF_ORIGEM", SqlDbType.VarChar) { Direction = ParameterDirection.Input, SqlValue = this.UF_Origem });
                    cmdCALCULAR.Parameters.Add(new SqlParameter("@ENTRADA_UF_DESTINO", SqlDbType.VarChar) { Direction = ParameterDirection.Input, SqlValue = this.UF_Destino });
                    cmdCALCULAR.Parameters.Add(new SqlParameter("@ENTRADA_TOTAL_PRODUTO", SqlDbType.Decimal) { Direction = ParameterDirection.Input, SqlValue = dEntrada_Total_Produto, Precision = 15, Scale = 2 });
                    cmdCALCULAR.Parameters.Add(new SqlParameter("@ENTRADA_QUANTIDADE", SqlDbType.Decimal) { Direction = ParameterDirection.Input, SqlValue = this.Quantidade, Precision = 15, Scale = 4 });
                    cmdCALCULAR.Parameters.Add(new SqlParameter("@ENTRADA_pICMS", SqlDbType.Decimal) { Direction = ParameterDirection.Input, SqlValue = dAliquota_Propria, Precision = 10, Scale = 2 });
                    cmdCALCULAR.Parameters.Add(new SqlParameter("@ENTRADA_pFCP", SqlDbType.Decimal) { Direction = ParameterDirection.Input, SqlValue = dpFCP, Precision = 10, Scale = 2 });
                    cmdCALCULAR.Parameters.Add(new SqlParameter("@ENTRADA_pMVAST", SqlDbType.Decimal) { Direction = ParameterDirection.Input, SqlValue = dIVA, Precision = 10, Scale = 2 });
                    cmdCALCULAR.Parameters.Add(new SqlParameter("@ENTRADA_ICMSUFDest_pICMSUFDest", SqlDbType.Decimal) { Direction = ParameterDirection.Input, SqlValue = dICMS, Precision = 10, Scale = 2 });
                    cmdCALCULAR.Parameters.Add(new SqlParameter("@ENTRADA_ICMSUFDest_pFCPUFDest", SqlDbType.Decimal) { Direction = ParameterDirection.Input, SqlValue = dFCP, Precision = 10, Scale = 2 });
                    // Adicionar as saídas.
                    cmdCALCULAR.Parameters.Add(new SqlParameter("@SAIDA_vBCFCP", SqlDbType.Decimal) { Direction = ParameterDirection.Output, Precision = 15, Scale = 2 });
                    cmdCALCULAR.Parameters.Add(new SqlParameter("@SAIDA_vFCP", SqlDbType.Decimal) { Direction = ParameterDirection.Output, Precision = 15, Scale = 2 });
                    cmdCALCULAR.Parameters.Add(new SqlParameter("@SAIDA_vBCST", SqlDbType.Decimal) { Direction = ParameterDirection.Output, Precision = 15, Scale = 2 });
                    cmdCALCULAR.Parameters.Add(new SqlParameter("@SAIDA_vICMSST", SqlDbType.Decimal) { Direction = ParameterDirection.Output, Precision = 15, Scale = 2 });
                    cmdCALCULAR.Parameters.Add(new SqlParameter("@SAIDA_vBCFCPST", SqlDbType.Decimal) { Direction = ParameterDirection.Output, Precision = 15, Scale = 2 });
                    cmdCALCULAR.Parameters.Add(new SqlParameter("@SAIDA_vFCPST", SqlDbType.Decimal) { Direction = ParameterDirection.Output, Precision = 15, Scale = 2 });
                }
                else if (sMpfor_procedure_versao == "3")
                {
                    // Version 3 takes everything version 2 does, plus product key, movement type
                    // ID, own ICMS base, IPI, freight and expenses. Reading Saida_ICMS_BC_Valor
                    // and Saida_IPI_Valor below computes them first.
                    cmdCALCULAR.Parameters.Add(new SqlParameter("@ENTRADA_UF_ORIGEM", SqlDbType.VarChar) { Direction = ParameterDirection.Input, SqlValue = this.UF_Origem });
                    cmdCALCULAR.Parameters.Add(new SqlParameter("@ENTRADA_UF_DESTINO", SqlDbType.VarChar) { Direction = ParameterDirection.Input, SqlValue = this.UF_Destino });
                    cmdCALCULAR.Parameters.Add(new SqlParameter("@ENTRADA_TOTAL_PRODUTO", SqlDbType.Decimal) { Direction = ParameterDirection.Input, SqlValue = dEntrada_Total_Produto, Precision = 15, Scale = 2 });
                    cmdCALCULAR.Parameters.Add(new SqlParameter("@ENTRADA_QUANTIDADE", SqlDbType.Decimal) { Direction = ParameterDirection.Input, SqlValue = this.Quantidade, Precision = 15, Scale = 4 });
                    cmdCALCULAR.Parameters.Add(new SqlParameter("@ENTRADA_pICMS", SqlDbType.Decimal) { Direction = ParameterDirection.Input, SqlValue = dAliquota_Propria, Precision = 10, Scale = 2 });
                    cmdCALCULAR.Parameters.Add(new SqlParameter("@ENTRADA_pFCP", SqlDbType.Decimal) { Direction = ParameterDirection.Input, SqlValue = dpFCP, Precision = 10, Scale = 2 });
                    cmdCALCULAR.Parameters.Add(new SqlParameter("@ENTRADA_pMVAST", SqlDbType.Decimal) { Direction = ParameterDirection.Input, SqlValue = dIVA, Precision = 10, Scale = 2 });
                    cmdCALCULAR.Parameters.Add(new SqlParameter("@ENTRADA_ICMSUFDest_pICMSUFDest", SqlDbType.Decimal) { Direction = ParameterDirection.Input, SqlValue = dICMS, Precision = 10, Scale = 2 });
                    cmdCALCULAR.Parameters.Add(new SqlParameter("@ENTRADA_ICMSUFDest_pFCPUFDest", SqlDbType.Decimal) { Direction = ParameterDirection.Input, SqlValue = dFCP, Precision = 10, Scale = 2 });
                    // Tipo_Movimento must be set for this version, since reading its ID throws
                    // when it is null.
                    cmdCALCULAR.Parameters.Add(new SqlParameter("@ENTRADA_PROD_PKEY", SqlDbType.Char) { Direction = ParameterDirection.Input, SqlValue = this.Produto.Pkey });
                    cmdCALCULAR.Parameters.Add(new SqlParameter("@ENTRADA_MOTY_PKEY", SqlDbType.Char) { Direction = ParameterDirection.Input, SqlValue = this.Tipo_Movimento.ID });
                    cmdCALCULAR.Parameters.Add(new SqlParameter("@ENTRADA_ICMS_VALOR_BASE", SqlDbType.Decimal) { Direction = ParameterDirection.Input, SqlValue = Saida_ICMS_BC_Valor, Precision = 15, Scale = 2 });
                    cmdCALCULAR.Parameters.Add(new SqlParameter("@ENTRADA_IPI_VALOR", SqlDbType.Decimal) { Direction = ParameterDirection.Input, SqlValue = this.Saida_IPI_Valor, Precision = 15, Scale = 2 });
                    cmdCALCULAR.Parameters.Add(new SqlParameter("@ENTRADA_FRETE_RATEADO", SqlDbType.Decimal) { Direction = ParameterDirection.Input, SqlValue = this.Frete_Rateado, Precision = 15, Scale = 2 });
                    cmdCALCULAR.Parameters.Add(new SqlParameter("@ENTRADA_DA_RATEADO", SqlDbType.Decimal) { Direction = ParameterDirection.Input, SqlValue = this.Despesas_Acessorias_Rateado, Precision = 15, Scale = 2 });
                    cmdCALCULAR.Parameters.Add(new SqlParameter("@SAIDA_vBCFCP", SqlDbType.Decimal) { Direction = ParameterDirection.Output, Precision = 15, Scale = 2 });
                    cmdCALCULAR.Parameters.Add(new SqlParameter("@SAIDA_vFCP", SqlDbType.Decimal) { Direction = ParameterDirection.Output, Precision = 15, Scale = 2 });
                    cmdCALCULAR.Parameters.Add(new SqlParameter("@SAIDA_vBCST", SqlDbType.Decimal) { Direction = ParameterDirection.Output, Precision = 15, Scale = 2 });
                    cmdCALCULAR.Parameters.Add(new SqlParameter("@SAIDA_vICMSST", SqlDbType.Decimal) { Direction = ParameterDirection.Output, Precision = 15, Scale = 2 });
                    cmdCALCULAR.Parameters.Add(new SqlParameter("@SAIDA_vBCFCPST", SqlDbType.Decimal) { Direction = ParameterDirection.Output, Precision = 15, Scale = 2 });
                    cmdCALCULAR.Parameters.Add(new SqlParameter("@SAIDA_vFCPST", SqlDbType.Decimal) { Direction = ParameterDirection.Output, Precision = 15, Scale = 2 });
                }
                cmdCALCULAR.ExecuteNonQuery();
                // Outputs are read under the same version names used to build the parameters, and
                // NULL becomes zero.
                if (sMpfor_procedure_versao == "1")
                {
                    if (!cmdCALCULAR.Parameters["@SAIDA_BASE_ST"].Value.Equals(DBNull.Value))
                    {
                        dSAIDA_vBCST = Convert.ToDecimal(cmdCALCULAR.Parameters["@SAIDA_BASE_ST"].Value);
                    }
                    else
                    {
                        dSAIDA_vBCST = Decimal.Zero;
                    }
                    if (!cmdCALCULAR.Parameters["@SAIDA_VALOR_ST"].Value.Equals(DBNull.Value))
                    {
                        dSAIDA_vICMSST = Convert.ToDecimal(cmdCALCULAR.Parameters["@SAIDA_VALOR_ST"].Value);
                    }
                    else
                    {
                        dSAIDA_vICMSST = Decimal.Zero;
                    }
                }
                else if (sMpfor_procedure_versao == "2" || sMpfor_procedure_versao == "3")
                {
                    if (!cmdCALCULAR.Parameters["@SAIDA_vBCFCP"].Value.Equals(DBNull.Value))
                    {
                        dSAIDA_vBCFCP = Convert.ToDecimal(cmdCALCULAR.Parameters["@SAIDA_vBCFCP"].Value);
                    }
                    else
                    {
                        dSAIDA_vBCFCP = Decimal.Zero;
                    }
                    if (!cmdCALCULAR.Parameters["@SAIDA_vFCP"].Value.Equals(DBNull.Value))
                    {
                        dSAIDA_vFCP = Convert.ToDecimal(cmdCALCULAR.Parameters["@SAIDA_vFCP"].Value);
                    }
                    else
                    {
                        dSAIDA_vFCP = Decimal.Zero;
                    }
                    if (!cmdCALCULAR.Parameters["@SAIDA_vBCST"].Value.Equals(DBNull.Value))
                    {
                        dSAIDA_vBCST = Convert.ToDecimal(cmdCALCULAR.Parameters["@SAIDA_vBCST"].Value);
                    }
                    else
                    {
                        dSAIDA_vBCST = Decimal.Zero;
                    }
                    if (!cmdCALCULAR.Parameters["@SAIDA_vICMSST"].Value.Equals(DBNull.Value))
                    {
                        dSAIDA_vICMSST = Convert.ToDecimal(cmdCALCULAR.Parameters["@SAIDA_vICMSST"].Value);
                    }
                    else
                    {
                        dSAIDA_vICMSST = Decimal.Zero;
                    }
                    if (!cmdCALCULAR.Parameters["@SAIDA_vBCFCPST"].Value.Equals(DBNull.Value))
                    {
                        dSAIDA_vBCFCPST = Convert.ToDecimal(cmdCALCULAR.Parameters["@SAIDA_vBCFCPST"].Value);
                    }
                    else
                    {
                        dSAIDA_vBCFCPST = Decimal.Zero;
                    }
                    if (!cmdCALCULAR.Parameters["@SAIDA_vFCPST"].Value.Equals(DBNull.Value))
                    {
                        dSAIDA_vFCPST = Convert.ToDecimal(cmdCALCULAR.Parameters["@SAIDA_vFCPST"].Value);
                    }
                    else
                    {
                        dSAIDA_vFCPST = Decimal.Zero;
                    }
                }
            }
        }
        #endregion
        #endregion
    }
}
