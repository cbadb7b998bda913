/*
 * Computes the taxes of one product or invoice item: the own ICMS base and value, the ICMS ST base
 * and value, FCP amounts, the sharing rates for non-contributor sales, and IPI. A constructor
 * copies the product's codes and rates into properties. The caller then sets quantity, price,
 * prorated amounts, states and flags, and reads the Saida_ outputs. Most outputs are worked out on
 * first read and cached in fields that start at int.MinValue, so every input should be set before
 * the first read. Rates come from UtilFiscal lookups over myConexao. A named formula runs a stored
 * procedure listed in Mapa_Fiscal_Formulas, and its outputs replace the built-in arithmetic.
 */
using CALTARIX;
using CALTARIX.Extensions;
using BriveVan.Objetos;
using System;
using System.Collections.Generic;
using System.Data;

namespace BriveVan.Negocios
{
    namespace Fiscal.Impostos
    {
        /// <summary>
        /// Every lookup and stored procedure below runs over the myConexao passed to
        /// ClasseBaseConexao. mySessao is handed on when a product has to be reloaded.
        /// </summary>
        public class Calculo_Tributario_Item : ClasseBaseConexao
        {
            /// <summary>
            /// Used for a bare product: no invoice item is kept. The product must not be null,
            /// because its Carregado flag is read at once.
            /// </summary>
            public Calculo_Tributario_Item(clsProduto produto, clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
            {
                myNota_Fiscal_Propria_Item = null;
                _Carregar_Produto(produto);
            }
            /// <summary>
            /// Keeps the item and loads the product it points to. The item must not be null, since
            /// its Produto is read at once.
            /// </summary>
            public Calculo_Tributario_Item(clsNota_Fiscal_Propria_Item item, clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
            {
                _Carregar_Nota_Fiscal_Propria_Item(item);
            }
            private clsNota_Fiscal_Propria_Item myNota_Fiscal_Propria_Item = null;
            private void _Carregar_Nota_Fiscal_Propria_Item(clsNota_Fiscal_Propria_Item item)
            {
                myNota_Fiscal_Propria_Item = item;
                _Carregar_Produto(myNota_Fiscal_Propria_Item.Produto);
            }
            /// <summary>
            /// Picks the product instance, then copies its codes and rates into this object's
            /// properties. The copies are strings, decimals and flags, so later edits to these
            /// properties leave the product unchanged.
            /// </summary>
            private void _Carregar_Produto(clsProduto produto)
            {
                // A product that is not yet loaded is not used directly. A new clsProduto with the
                // same Pkey is fetched instead, so the caller's object stays as it was.
                if (!produto.Carregado)
                {
                    myProduto = new clsProduto(mySessao, myConexao);
                    myProduto.Pkey = produto.Pkey;
                    myProduto.Carregar();
                }
                else
                    myProduto = produto;
                Fabricado = myProduto.Fabricado;
                var _with2 = myProduto;

                Eh_Servico = _with2.Eh_Servico;
                // NCM is passed through CALTARIX_Pegar_Numeros, and that result is the key for
                // every UtilFiscal rate lookup in this class.
                NCM = _with2.NCM.CALTARIX_Pegar_Numeros();
                Diferenciador_Fiscal = _with2.Diferenciador_Fiscal;
                // Setting IVA_Aliquota through the property also fills myIVA_Aliquota_Original,
                // which the adjusted-MVA formula in Calcular_ICMS_BC_ST reads.
                IVA_Aliquota = _with2.IVA;
                CST_Origem = _with2.CST_Origem.ID;
                CST_ICMS = _with2.CST_ICMS.ID;
                // Only CSOSN is null-checked, and a missing one becomes empty. CST_Origem and
                // CST_ICMS are dereferenced without a check, so the product must carry both.
                if (_with2.CSOSN != null)
                    CSOSN = _with2.CSOSN.ID;
                else
                    CSOSN = string.Empty;

                // ICMS_Base_Calculo becomes the percentage of the own ICMS base that is kept. 100
                // keeps all of it, and 60 keeps 60 percent.
                ICMS_BaseCalculo_Aliquota = _with2.ICMS_Base_Calculo;
                IPI_Aliquota = _with2.IPI_Aliquota;
                ISS_Aliquota = _with2.ISSQN_Aliquota;
            }
            /// <summary>
            /// Returns the product actually used, which may be a reloaded instance rather than the
            /// object given to the constructor. Calcular_ICMS_ST reads its ICMS_Aliquota, and a
            /// version "3" formula sends its Pkey.
            /// </summary>
            public clsProduto Produto
            {
                get
                {
                    return myProduto;
                }
            }
            private clsProduto myProduto { get; set; } = null;
            /// <summary>
            /// Null unless set. A version "3" ICMS formula reads its ID, so it must be assigned
            /// before such a formula runs.
            /// </summary>
            public clsTipo_Movimento Tipo_Movimento { get; set; } = null;
            public clsFilial Filial { get; set; } = null;
            public clsMapa_Fiscal_Aplicado Mapa_Fiscal_Aplicado { get; set; } = new clsMapa_Fiscal_Aplicado();
            public string Municipio_Origem { get; set; } = string.Empty;
            /// <summary>
            /// Read only by the adjusted-MVA formula. When true, the divisor uses the interstate
            /// rate looked up from origin to destination instead of ICMS_Aliquota.
            /// </summary>
            public bool Destinatario_SimplesNacional { get; set; } = false;
            /// <summary>
            /// Switches several paths. The own ICMS base is kept only for CSOSN "900". The ST value
            /// takes its origin rate from the product or from lookups. The ST base is built from
            /// line totals rather than from the reduced own base.
            /// </summary>
            public bool Emitente_ICMS_Simples_Nacional { get; set; } = false;
            /// <summary>
            /// Whether UF_Destino equals UF_Origem picks internal or interstate rates for FCP, ST,
            /// MVA and the origin rate. Both should be set before any output is first read.
            /// </summary>
            public string UF_Destino { get; set; } = string.Empty;
            public string UF_Origem { get; set; } = string.Empty;

            private decimal myISS_Aliquota = 0;
            public decimal ISS_Aliquota { get { return myISS_Aliquota; } set { myISS_Aliquota = value; } }
            public string NCM { get; set; } = string.Empty;
            public string CFOP { get; set; } = string.Empty;
            public string CFOP_Natureza_Operacao { get; set; } = string.Empty;
            public string Diferenciador_Fiscal { get; set; } = string.Empty;
            public bool Eh_Servico { get; set; } = false;
            public bool Fabricado { get; set; } = false;
            /// <summary>
            /// Also sent to formula procedures as ENTRADA_QUANTIDADE with four decimal places.
            /// </summary>
            private decimal myQuantidade = 0;
            public decimal Quantidade { get { return myQuantidade; } set { myQuantidade = value; } }
            private decimal myUnitario = 0;
            /// <summary>
            /// A price of 0 makes Calcular_ICMS_BC_ST stop at once, so the ST base and ST value
            /// stay 0.
            /// </summary>
            public decimal Unitario { get { return myUnitario; } set { myUnitario = value; } }
            /// <summary>
            /// When false, a product line adds 0 to Total_Produto and so to every base built from
            /// it. Service lines ignore this flag.
            /// </summary>
            public bool Soma_No_Total_NF { get; set; } = true;
            /// <summary>
            /// Products only: quantity times price, rounded to cents away from zero. For example, 3
            /// × 10.555 = 31.665 gives 31.67. Services and lines kept out of the invoice total give
            /// 0.
            /// </summary>
            public decimal Total_Produto
            {
                get
                {
                    if (Eh_Servico == false)
                    {
                        if (Soma_No_Total_NF)
                            return Math.Round(Quantidade * Unitario, 2, MidpointRounding.AwayFromZero);
                        else
                            return 0M;
                    }
                    else
                        return 0M;
                }
            }
            /// <summary>
            /// Services only, with the same rounding. A service line has Total_Produto 0, so the
            /// ICMS, ST and IPI bases get no line value from it.
            /// </summary>
            public decimal Total_Servico
            {
                get
                {
                    if (Eh_Servico)
                    {
                        return Math.Round(Quantidade * Unitario, 2, MidpointRounding.AwayFromZero);
                    }
                    else
                        return 0M;
                }
            }

            /// <summary>
            /// Desconto_Rateado is subtracted and the other three are added, each by the rule of
            /// the base being built. None of them is rounded in this class.
            /// </summary>
            private decimal myDesconto_Rateado = 0;
            public decimal Desconto_Rateado { get { return myDesconto_Rateado; } set { myDesconto_Rateado = value; } }
            private decimal myFrete_Rateado = 0;
            public decimal Frete_Rateado { get { return myFrete_Rateado; } set { myFrete_Rateado = value; } }
            private decimal myDespesas_Acessorias_Rateado = 0;
            public decimal Despesas_Acessorias_Rateado { get { return myDespesas_Acessorias_Rateado; } set { myDespesas_Acessorias_Rateado = value; } }
            private decimal mySeguro_Rateado = 0;
            public decimal Seguro_Rateado { get { return mySeguro_Rateado; } set { mySeguro_Rateado = value; } }

            /// <summary>
            /// These MOTY_ flags decide what enters the bases: freight in the ICMS or IPI base, and
            /// IPI in the ICMS base. MOTY_Calcular_ICMS_ST alone opens the ST gate, but without
            /// another ST flag or formula neither ST branch runs and the base stays 0.
            /// </summary>
            public bool MOTY_FRETE_na_Base_ICMS { get; set; } = false;
            public bool MOTY_FRETE_na_Base_IPI { get; set; } = false;
            public bool MOTY_Calcular_ICMS_ST { get; set; } = false;
            public bool MOTY_IPI_na_Base_ICMS { get; set; } = false;
            /// <summary>
            /// When true, the own ICMS base is 0, so Saida_ICMS_Valor is 0 too.
            /// </summary>
            public bool MOTY_Descontar_ICMS_Orgaos_Publicos { get; set; } = false;
            public bool MOTY_Descontar_Zona_Franca_ICMS { get; set; } = false;
            public bool MOTY_Descontar_Zona_Franca_PIS { get; set; } = false;
            public bool MOTY_Descontar_Zona_Franca_COFINS { get; set; } = false;


            /// <summary>
            /// Own ICMS rate in percent, for example 18 for 18%. Besides the own value, it serves
            /// as the origin rate in ST, as the divisor in the adjusted MVA, and as a formula
            /// input.
            /// </summary>
            private decimal myICMS_Aliquota = 0;
            public decimal ICMS_Aliquota { get { return myICMS_Aliquota; } set { myICMS_Aliquota = value; } }
            /// <summary>
            /// Derived on each read: a base percentage of 60 gives a reduction of 40. The ST base
            /// uses it when no ST-specific reduction lies strictly between 0 and 100.
            /// </summary>
            public decimal ICMS_Reducao_Aliquota
            {
                get
                {
                    return 100 - ICMS_BaseCalculo_Aliquota;
                }
            }
            /// <summary>
            /// The default of 100 leaves the own base unscaled. Both constructors overwrite it from
            /// the product.
            /// </summary>
            public decimal ICMS_BaseCalculo_Aliquota { get; set; } = 100;
            /// <summary>
            /// int.MinValue marks a value not yet computed. The first read stores the looked-up
            /// rate, and later reads return it even if the states change afterwards.
            /// </summary>
            private decimal myICMS_pFCP = int.MinValue;
            public decimal ICMS_pFCP
            {
                get
                {
                    if (myICMS_pFCP == int.MinValue)
                    {
                        // FCP is looked up only for a sale within one state. An interstate sale
                        // gives 0 without a lookup.
                        if (UF_Origem == UF_Destino)
                        {
                            decimal myIE, myFCP;
                            UtilFiscal.Pegar_Aliquota_Interestadual_e_FCP(myConexao, UF_Origem, UF_Destino, NCM, out myIE, out myFCP);
                            myICMS_pFCP = myFCP;
                        }
                        else
                        {
                            myICMS_pFCP = 0;
                        }
                    }

                    return myICMS_pFCP;
                }
            }
            private decimal myICMS_pICMSST = int.MinValue;
            /// <summary>
            /// Destination internal rate minus destination FCP, for example 20 and 2 give 18.
            /// Reading Saida_ICMS_BC_ST_Valor first may run the whole ST base calculation, and a
            /// base of 0 gives 0.
            /// </summary>
            public decimal ICMS_pICMSST
            {
                get
                {
                    if (myICMS_pICMSST == int.MinValue)
                    {
                        if (this.Saida_ICMS_BC_ST_Valor > 0)
                        {
                            decimal myIE = 0, myFCP = 0;
                            UtilFiscal.Pegar_Aliquota_Interestadual_e_FCP(myConexao, UF_Destino, UF_Destino, NCM, out myIE, out myFCP);
                            myICMS_pICMSST = myIE - myFCP;
                        }
                        else
                        {
                            myICMS_pICMSST = 0;
                        }
                    }

                    return myICMS_pICMSST;
                }
            }
            private decimal myICMS_pFCPST = int.MinValue;
            /// <summary>
            /// Saida_ICMS_vBCFCPST is filled only by a version "2" or "3" ICMS formula. If this
            /// rate is read before that field is filled, 0 is cached for good.
            /// </summary>
            public decimal ICMS_pFCPST
            {
                get
                {
                    if (myICMS_pFCPST == int.MinValue)
                    {
                        if (this.Saida_ICMS_vBCFCPST > 0)
                        {
                            decimal myIE = 0, myFCP = 0;
                            UtilFiscal.Pegar_Aliquota_Interestadual_e_FCP(myConexao, UF_Destino, UF_Destino, NCM, out myIE, out myFCP);
                            myICMS_pFCPST = myFCP;
                        }
                        else
                        {
                            myICMS_pFCPST = 0;
                        }
                    }

                    return myICMS_pFCPST;
                }
            }
            /// <summary>
            /// The reduction for the ST base. While ICMS_ST_BaseCalculo_Aliquota keeps its
            /// decimal.MinValue default, this comes out as 0, which falls
            /// outside the (0, 100) ranges tested below.
            /// </summary>
            public decimal ICMS_ST_Reducao_Aliquota
            {
                get
                {
                    if (ICMS_ST_BaseCalculo_Aliquota == decimal.MinValue)
                        return 0M;
                    return 100.0M - ICMS_ST_BaseCalculo_Aliquota;
                }
            }
            /// <summary>
            /// Percentage of the base kept for ST. A value of 80 gives an ST reduction of 20, which
            /// the ST base then prefers over the own reduction.
            /// </summary>
            public decimal ICMS_ST_BaseCalculo_Aliquota { get; set; } = decimal.MinValue;
            private decimal myIVA_Aliquota = 0;
            /// <summary>
            /// Holds the last value given to IVA_Aliquota, and the adjusted-MVA formula starts from
            /// it. Assignments made inside Calcular_ICMS_BC_ST go through the setter and replace it
            /// as well.
            /// </summary>
            private decimal myIVA_Aliquota_Original = 0;
            public decimal IVA_Aliquota
            {
                get
                {
                    return myIVA_Aliquota;
                }

                set
                {
                    myIVA_Aliquota = value;
                    myIVA_Aliquota_Original = value;
                }
            }

            public string CST_Origem { get; set; } = string.Empty;
            public string CST_ICMS { get; set; } = string.Empty;
            public string CSOSN { get; set; } = string.Empty;
            /// <summary>
            /// When true, the four ICMS_Partilha_ rates are looked up. The ST gate in both ST
            /// methods is then closed, so the ST base and value stay 0.
            /// </summary>
            public bool Calcular_Partilha_Nao_Contribuinte { get; set; } = false;
            /// <summary>
            /// decimal.MinValue means unset. Only a value above 0 counts: it opens the ST gate and
            /// selects the rate-difference ST value.
            /// </summary>
            public decimal DIFAL_Aliquota_Especifica { get; set; } = decimal.MinValue;
            /// <summary>
            /// Calcular_ICMS_ST_Padrao or a normal formula takes the MVA branch of
            /// Calcular_ICMS_BC_ST. That branch wins over every Diferencial flag when both kinds
            /// are set.
            /// </summary>
            public bool Calcular_ICMS_ST_Padrao { get; set; } = false;
            public bool Calcular_ICMS_ST_Padrao_Ignorar_IVA_Ajustado { get; set; } = false;
            public bool Calcular_ICMS_ST_Diferencial { get; set; } = false;
            /// <summary>
            /// Especial_1 to _4 are tried in that order, and only the first true one adjusts the
            /// differential base. _2, _3 and _4 also switch the ST value to the plain
            /// rate-difference product.
            /// </summary>
            public bool Calcular_ICMS_ST_Diferencial_Especial_1 { get; set; } = false;
            public bool Calcular_ICMS_ST_Diferencial_Especial_2 { get; set; } = false;
            public bool Calcular_ICMS_ST_Diferencial_Especial_3 { get; set; } = false;
            public bool Calcular_ICMS_ST_Diferencial_Especial_4 { get; set; } = false;
            public bool Calcular_ICMS_ST_Padrao_Ignorar_Reducao_Base_ICMS { get; set; } = false;
            /// <summary>
            /// Formula ids are mpfor_id keys of Mapa_Fiscal_Formulas. Any non-blank id opens the ST
            /// gate. When its branch is reached, the procedure's outputs replace the built-in ST
            /// base and value.
            /// </summary>
            public string Calcular_ICMS_ST_Diferencial_Formula { get; set; } = string.Empty;
            public string Calcular_ICMS_ST_Normal_Formula { get; set; } = string.Empty;
            private decimal myICMS_Partilha_pFCPUFDest = int.MinValue;
            /// <summary>
            /// Destination FCP for the sharing case, looked up once with the destination as both
            /// ends. It is 0 when sharing is off.
            /// </summary>
            public decimal ICMS_Partilha_pFCPUFDest
            {
                get
                {
                    if (myICMS_Partilha_pFCPUFDest == int.MinValue)
                    {
                        if (Calcular_Partilha_Nao_Contribuinte)
                        {
                            decimal myIE, myFCP;
                            UtilFiscal.Pegar_Aliquota_Interestadual_e_FCP(myConexao, UF_Destino, UF_Destino, NCM, out myIE, out myFCP);
                            myICMS_Partilha_pFCPUFDest = myFCP;
                        }
                        else
                        {
                            myICMS_Partilha_pFCPUFDest = 0;
                        }
                    }

                    return myICMS_Partilha_pFCPUFDest;
                }
            }
            private decimal myICMS_Partilha_pICMSInter = int.MinValue;
            public decimal ICMS_Partilha_pICMSInter
            {
                get
                {
                    if (myICMS_Partilha_pICMSInter == int.MinValue)
                    {
                        if (Calcular_Partilha_Nao_Contribuinte)
                        {
                            // Origin codes "1", "2", "3" and "8" take a fixed 4 without a lookup.
                            // Other codes use the origin-to-destination interstate rate.
                            if ((CST_Origem == "1" || CST_Origem == "2" || CST_Origem == "3" || CST_Origem == "8"))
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
                            myICMS_Partilha_pICMSInter = 0;
                        }
                    }

                    return myICMS_Partilha_pICMSInter;
                }
            }
            private decimal myICMS_Partilha_pICMSInterPart = int.MinValue;
            public decimal ICMS_Partilha_pICMSInterPart
            {
                get
                {
                    if (myICMS_Partilha_pICMSInterPart == int.MinValue)
                    {
                        if (Calcular_Partilha_Nao_Contribuinte)
                        {
                            // The year of myConexao.Pegar_Data_Servidor() picks the share: 0
                            // before the first listed year, then 40, 60 and 80 in the next three
                            // years, and 100 after that.
                            int Ano_Atual = myConexao.Pegar_Data_Servidor().Year;
                            if (Ano_Atual < 2016)
                            {
                                myICMS_Partilha_pICMSInterPart = 0;
                            }
                            else if (Ano_Atual == 2016)
                            {
                                myICMS_Partilha_pICMSInterPart = 40;
                            }
                            else if (Ano_Atual == 2017)
                            {
                                myICMS_Partilha_pICMSInterPart = 60;
                            }
                            else if (Ano_Atual == 2018)
                            {
                                myICMS_Partilha_pICMSInterPart = 80;
                            }
                            else if (Ano_Atual > 2018)
                            {
                                myICMS_Partilha_pICMSInterPart = 100;
                            }
                        }
                        else
                        {
                            myICMS_Partilha_pICMSInterPart = 0;
                        }
                    }

                    return myICMS_Partilha_pICMSInterPart;
                }
            }
            private decimal myICMS_Partilha_pICMSUFDest = int.MinValue;
            /// <summary>
            /// Destination internal rate minus destination FCP, for example 20 and 2 give 18. It is
            /// cached on first read like the other sharing rates.
            /// </summary>
            public decimal ICMS_Partilha_pICMSUFDest
            {
                get
                {
                    if (myICMS_Partilha_pICMSUFDest == int.MinValue)
                    {
                        if (Calcular_Partilha_Nao_Contribuinte)
                        {
                            decimal myIE, myFCP;
                            myIE = 0; myFCP = 0;
                            UtilFiscal.Pegar_Aliquota_Interestadual_e_FCP(myConexao, UF_Destino, UF_Destino, NCM, out myIE, out myFCP);
                            myICMS_Partilha_pICMSUFDest = myIE - myFCP;
                        }
                        else
                        {
                            myICMS_Partilha_pICMSUFDest = 0;
                        }
                    }

                    return myICMS_Partilha_pICMSUFDest;
                }
            }

            /// <summary>
            /// While false, Calcular_IPI_Valor runs the IPI formula procedure whenever it is called
            /// with a formula id set.
            /// </summary>
            private bool myIPI_Formula_Calculada = false;
            private decimal myIPI_Aliquota = 0;
            /// <summary>
            /// A rate of 0 makes the IPI base 0, so the built-in IPI value is 0 as well.
            /// </summary>
            public decimal IPI_Aliquota { get { return myIPI_Aliquota; } set { myIPI_Aliquota = value; } }
            public string Calcular_IPI_Formula { get; set; } = string.Empty;
            public string CST_IPI { get; set; } = string.Empty;
            public string CENQ_IPI { get; set; } = string.Empty;

            private decimal myPIS_Aliquota = 0;
            public decimal PIS_Aliquota { get { return myPIS_Aliquota; } set { myPIS_Aliquota = value; } }
            public string Calcular_PIS_Formula { get; set; } = string.Empty;
            public string CST_PIS { get; set; } = string.Empty;

            private decimal myCOFINS_Aliquota = 0;
            public decimal COFINS_Aliquota { get { return myCOFINS_Aliquota; } set { myCOFINS_Aliquota = value; } }
            public string Calcular_COFINS_Formula { get; set; } = string.Empty;
            public string CST_COFINS { get; set; } = string.Empty;


            /// <summary>
            /// Own ICMS base, computed on the first read only. A later change to any input does not
            /// alter it.
            /// </summary>
            private decimal mySaida_ICMS_BC_Valor = int.MinValue;
            public decimal Saida_ICMS_BC_Valor
            {
                get
                {
                    if (mySaida_ICMS_BC_Valor == int.MinValue)
                        mySaida_ICMS_BC_Valor = Pegar_ICMS_BC_Valor();
                    return mySaida_ICMS_BC_Valor;
                }
            }
            /// <summary>
            /// Recomputed on each read from the cached base, so it follows changes to ICMS_Aliquota
            /// made after the base was first read.
            /// </summary>
            public decimal Saida_ICMS_Valor
            {
                get
                {
                    return Pegar_ICMS_Valor();
                }
            }

            /// <summary>
            /// Reading this first runs Calcular_ICMS_BC_ST once. With a formula, that call also
            /// writes mySaida_ICMS_ST_Valor and the four FCP fields.
            /// </summary>
            private decimal mySaida_ICMS_BC_ST_Valor = int.MinValue;
            public decimal Saida_ICMS_BC_ST_Valor
            {
                get
                {
                    if (mySaida_ICMS_BC_ST_Valor == int.MinValue)
                        Calcular_ICMS_BC_ST();
                    return mySaida_ICMS_BC_ST_Valor;
                }
            }

            private decimal mySaida_ICMS_ST_Valor = int.MinValue;
            /// <summary>
            /// Reads the ST value. The backing field starts at the int.MinValue marker,
            /// so this getter calls Calcular_ICMS_ST while that field holds the marker.
            /// </summary>
            public decimal Saida_ICMS_ST_Valor
            {
                get
                {
                    if (mySaida_ICMS_ST_Valor == int.MinValue)
                        Calcular_ICMS_ST();
                    return mySaida_ICMS_ST_Valor;
                }
            }

            /// <summary>
            /// Filled only by Resolver_Formula_ICMS_Procedure, and the getters below do not trigger
            /// it. They stay 0 until the ST base or value has been read with a formula in use.
            /// </summary>
            private decimal myvBCFCP_Via_Formula = 0;
            private decimal myvFCP_Via_Formula = 0;
            private decimal myvBCFCPST_Via_Formula = 0;
            private decimal myvFCPST_Via_Formula = 0;
            public decimal Saida_ICMS_vBCFCP
            {
                get
                {
                    return myvBCFCP_Via_Formula;
                }
            }
            public decimal Saida_ICMS_vFCP
            {
                get
                {
                    return myvFCP_Via_Formula;
                }
            }
            public decimal Saida_ICMS_vBCFCPST
            {
                get
                {
                    return myvBCFCPST_Via_Formula;
                }
            }
            public decimal Saida_ICMS_vFCPST
            {
                get
                {
                    return myvFCPST_Via_Formula;
                }
            }

            /// <summary>
            /// Not cached: recomputed from the current totals and rate on every read.
            /// </summary>
            public decimal Saida_IPI_BC_Valor
            {
                get
                {
                    return Pegar_IPI_BC_Valor();
                }
            }

            /// <summary>
            /// The per-unit values come only from an IPI formula. Without one, Calcular_IPI_Valor
            /// sets both to 0.
            /// </summary>
            private decimal myIPI_qUnid_Via_Formula = int.MinValue;
            private decimal myIPI_vUnid_Via_Formula = int.MinValue;
            public decimal IPI_qUnid
            {
                get
                {
                    if (myIPI_qUnid_Via_Formula == int.MinValue)
                        Calcular_IPI_Valor();
                    return myIPI_qUnid_Via_Formula;
                }
            }
            public decimal IPI_vUnid
            {
                get
                {
                    if (myIPI_vUnid_Via_Formula == int.MinValue)
                        Calcular_IPI_Valor();
                    return myIPI_vUnid_Via_Formula;
                }
            }
            /// <summary>
            /// The IPI value is cached at first read. Reading it, IPI_qUnid or IPI_vUnid runs
            /// Calcular_IPI_Valor once.
            /// </summary>
            private decimal mySaida_IPI_Valor = int.MinValue;
            public decimal Saida_IPI_Valor
            {
                get
                {
                    if (mySaida_IPI_Valor == int.MinValue)
                        Calcular_IPI_Valor();
                    return mySaida_IPI_Valor;
                }
            }

            /// <summary>
            /// CST_ICMS codes whose own ICMS base is 0 for an emitter outside Simples Nacional.
            /// </summary>
            private List<string> myCST_ICMS_Isentos = new List<string>() { "40", "41", "50", "51", "60" };
            /// <summary>
            /// CST_Origem codes that take the fixed rate of 4 when a Simples Nacional emitter sells
            /// to another state.
            /// </summary>
            private List<string> myCST_Origem_Importado = new List<string>() { "1", "2", "3", "8" };
            /// <summary>
            /// Builds the own ICMS base. The zero cases come first. Then the line total is adjusted
            /// by the prorated amounts and the optional IPI and freight, and finally scaled by the
            /// base percentage.
            /// </summary>
            private decimal Pegar_ICMS_BC_Valor()
            {

                // Each of these gives 0: MOTY_Descontar_ICMS_Orgaos_Publicos, a Simples Nacional
                // emitter without CSOSN "900", or a listed CST code.
                if (MOTY_Descontar_ICMS_Orgaos_Publicos) return 0;
                if (Emitente_ICMS_Simples_Nacional)
                {
                    if (CSOSN != "900")
                        return 0;
                }
                else
                {
                    if (myCST_ICMS_Isentos.Contains(CST_ICMS))
                        return 0;
                }
                decimal VALOR_BASE_CALCULO;
                // For example, Total_Produto 1000, Desconto_Rateado 100,
                // Despesas_Acessorias_Rateado 50 and Seguro_Rateado 0 give 950.
                VALOR_BASE_CALCULO = Total_Produto - Desconto_Rateado + Despesas_Acessorias_Rateado + Seguro_Rateado;
                if (MOTY_IPI_na_Base_ICMS)
                {
                    // Reading Saida_IPI_Valor here may run the IPI calculation or its formula
                    // procedure, and caches the IPI value.
                    VALOR_BASE_CALCULO += Saida_IPI_Valor;
                }
                if (MOTY_FRETE_na_Base_ICMS)
                {
                    VALOR_BASE_CALCULO += Frete_Rateado;
                }
                // With the 950 above and a base percentage of 60: 950 × 0.6 = 570.00. At 100, the
                // sum is returned without rounding.
                if (ICMS_BaseCalculo_Aliquota != 100)
                {
                    VALOR_BASE_CALCULO = Math.Round(VALOR_BASE_CALCULO * (ICMS_BaseCalculo_Aliquota / 100), 2, MidpointRounding.AwayFromZero);
                }

                return VALOR_BASE_CALCULO;
            }

            private decimal Pegar_ICMS_Valor()
            {
                // For example, base 570 at rate 18 gives 102.60, rounded to cents away from zero.
                decimal VALOR = Math.Round(Saida_ICMS_BC_Valor * (ICMS_Aliquota / 100), 2, MidpointRounding.AwayFromZero);
                return VALOR;
            }

            /// <summary>
            /// Fills mySaida_ICMS_ST_Valor. It is 0 when ST does not apply. Otherwise it is either
            /// the procedure's value or the destination tax on the ST base minus the origin-rate
            /// tax, never below 0.
            /// </summary>
            private void Calcular_ICMS_ST()
            {
                if (mySaida_ICMS_ST_Valor == decimal.MinValue)
                    return;
                // Clearing the int.MinValue marker first means later reads return this value even
                // after an early return. A formula run while the ST base is read below overwrites
                // it.
                mySaida_ICMS_ST_Valor = 0;
                // Same gate as in Calcular_ICMS_BC_ST: sharing must be off, and at least one ST
                // flag, a positive DIFAL_Aliquota_Especifica or a non-blank formula id must be
                // present.
                bool verificaSeCalculaICMSST = !Calcular_Partilha_Nao_Contribuinte && (MOTY_Calcular_ICMS_ST || Calcular_ICMS_ST_Padrao || Calcular_ICMS_ST_Diferencial || Calcular_ICMS_ST_Diferencial_Especial_1 || Calcular_ICMS_ST_Diferencial_Especial_2 || Calcular_ICMS_ST_Diferencial_Especial_3 || Calcular_ICMS_ST_Diferencial_Especial_4 || DIFAL_Aliquota_Especifica > 0 || Calcular_ICMS_ST_Diferencial_Formula.IsNullOrWhiteSpace() == false || Calcular_ICMS_ST_Normal_Formula.IsNullOrWhiteSpace() == false);
                if (verificaSeCalculaICMSST == false)
                    return;
                // This read can run Calcular_ICMS_BC_ST. It has to come after the clearing above,
                // so that a procedure's ST value is kept.
                if (Saida_ICMS_BC_ST_Valor == 0)
                    return;
                if (mySaida_ICMS_ST_Valor == decimal.MinValue)
                    return;

                // The origin rate defaults to ICMS_Aliquota, and a Simples Nacional emitter
                // replaces it. Within one state, it uses the product's rate, or the internal
                // lookup when that rate is not above 0. Across states, it uses 4 for import codes
                // or the interstate lookup.
                decimal ICMSAliquotaOrigem;
                ICMSAliquotaOrigem = ICMS_Aliquota;
                if (Emitente_ICMS_Simples_Nacional)
                {
                    if (UF_Destino == UF_Origem)
                    {
                        ICMSAliquotaOrigem = Produto.ICMS_Aliquota;
                        if (ICMSAliquotaOrigem <= 0)
                        {
                            ICMSAliquotaOrigem = UtilFiscal.Pegar_Aliquota_Interestadual(myConexao, UF_Origem, UF_Origem, NCM);
                        }
                    }
                    else
                    {
                        if (myCST_Origem_Importado.Contains(CST_Origem))
                            ICMSAliquotaOrigem = 4M;
                        else
                            ICMSAliquotaOrigem = UtilFiscal.Pegar_Aliquota_Interestadual(myConexao, UF_Origem, UF_Destino, NCM);
                    }
                }
                decimal myIE;
                myIE = 0;
                // Destination rate: within one state it is the origin rate itself, otherwise the
                // destination's internal rate.
                if (UF_Destino == UF_Origem)
                {
                    myIE = ICMSAliquotaOrigem;
                }
                else
                {
                    myIE = UtilFiscal.Pegar_Aliquota_Interestadual(myConexao, UF_Destino, UF_Destino, NCM);
                }

                if (Saida_ICMS_BC_ST_Valor > 0)
                {
                    // With a formula, the procedure already set the ST value while the base was
                    // being read, so nothing is recomputed here.
                    if (Calcular_ICMS_ST_Diferencial_Formula.IsNullOrWhiteSpace() == false || Calcular_ICMS_ST_Normal_Formula.IsNullOrWhiteSpace() == false)
                    {

                    }
                    else if ((Calcular_ICMS_ST_Diferencial_Especial_2 == false && Calcular_ICMS_ST_Diferencial_Especial_3 == false && Calcular_ICMS_ST_Diferencial_Especial_4 == false) && DIFAL_Aliquota_Especifica <= 0)
                    {
                        // Standard path example: ST base 1400 at rate 18 gives 252, own base 1000
                        // at origin rate 12 gives 120, so the ST value is 132, not rounded.
                        decimal VALOR_BASE_COM_IE = Saida_ICMS_BC_ST_Valor * (myIE / 100);
                        decimal VALOR_BASE_SEM_IE;
                        VALOR_BASE_SEM_IE = 0;
                        if (Emitente_ICMS_Simples_Nacional)
                        {
                            // Simples Nacional subtracts tax on Total_Produto plus Frete_Rateado,
                            // not tax on the own base.
                            VALOR_BASE_SEM_IE = (Total_Produto + Frete_Rateado) * (ICMSAliquotaOrigem / 100);
                        }
                        else
                        {
                            if (Calcular_ICMS_ST_Padrao_Ignorar_Reducao_Base_ICMS == false)
                            {
                                VALOR_BASE_SEM_IE = Saida_ICMS_BC_Valor * (ICMSAliquotaOrigem / 100);
                            }
                            else
                            {
                                // When the reduction is ignored, the own tax is taken on the
                                // unreduced line total instead of on Saida_ICMS_BC_Valor.
                                VALOR_BASE_SEM_IE = (Total_Produto - Desconto_Rateado + Despesas_Acessorias_Rateado + Seguro_Rateado) * (ICMSAliquotaOrigem / 100);
                            }
                        }
                        mySaida_ICMS_ST_Valor = VALOR_BASE_COM_IE - VALOR_BASE_SEM_IE;
                    }
                    else
                    {
                        // Used for Especial_2, _3, _4 or a DIFAL rate. For example, base 1000 with
                        // rates 18 and 12 gives 1000 × 6 / 100 = 60.
                        mySaida_ICMS_ST_Valor = (Saida_ICMS_BC_ST_Valor * ((myIE - ICMSAliquotaOrigem) / 100));
                    }

                    // A destination rate below the origin rate would give a negative amount, which
                    // is stored as 0.
                    if (mySaida_ICMS_ST_Valor < 0)
                        mySaida_ICMS_ST_Valor = 0;
                }
            }

            /// <summary>
            /// Fills mySaida_ICMS_BC_ST_Valor through either the MVA branch or the differential
            /// branch. Along the way it replaces or zeroes IVA_Aliquota.
            /// </summary>
            private void Calcular_ICMS_BC_ST()
            {
                if (mySaida_ICMS_BC_ST_Valor == decimal.MinValue)
                    return;
                // Clearing the marker first keeps every early return at 0 and stops the getter
                // from running this again.
                mySaida_ICMS_BC_ST_Valor = 0;
                decimal IVA_Calculado;
                IVA_Calculado = 0;
                decimal Varejo_Final;
                Varejo_Final = 0;
                decimal Multiplicador;
                Multiplicador = 0;
                decimal Divisor;
                Divisor = 0;
                decimal MyIE;
                MyIE = 0;
                decimal myFCP;
                myFCP = 0;
                // A unit price of 0 leaves the ST base, and so the ST value, at 0.
                if (Unitario == 0)
                    return;
                bool verificaSeCalculaICMSST = !Calcular_Partilha_Nao_Contribuinte && (MOTY_Calcular_ICMS_ST || Calcular_ICMS_ST_Padrao || Calcular_ICMS_ST_Diferencial || Calcular_ICMS_ST_Diferencial_Especial_1 || Calcular_ICMS_ST_Diferencial_Especial_2 || Calcular_ICMS_ST_Diferencial_Especial_3 || Calcular_ICMS_ST_Diferencial_Especial_4 || DIFAL_Aliquota_Especifica > 0 || Calcular_ICMS_ST_Diferencial_Formula.IsNullOrWhiteSpace() == false || Calcular_ICMS_ST_Normal_Formula.IsNullOrWhiteSpace() == false);
                if (verificaSeCalculaICMSST == false)
                    return;
                // Padrao or a normal formula takes this branch. The differential branch runs only
                // when neither is set.
                if (Calcular_ICMS_ST_Padrao || Calcular_ICMS_ST_Normal_Formula.IsNullOrWhiteSpace() == false)
                {
                    // Within one state, the MVA is used as given.
                    if (UF_Destino == UF_Origem)
                    {
                        IVA_Calculado = IVA_Aliquota;
                    }
                    else if (UF_Destino != UF_Origem)
                    {
                        if (Calcular_ICMS_ST_Padrao_Ignorar_IVA_Ajustado)
                        {
                            IVA_Calculado = IVA_Aliquota;
                        }
                        else
                        {
                            // Adjusted MVA = (1 + MVA/100) × (1 − origin rate/100) / (1 −
                            // destination rate/100) − 1. For example, MVA 40, origin 12 and
                            // destination 18: 1.4 × 0.88 / 0.82 = 1.50244, which gives 50.24.
                            Multiplicador = 1 + myIVA_Aliquota_Original / 100;
                            if (Destinatario_SimplesNacional)
                            {
                                // For a Simples Nacional recipient, myFCP holds the interstate
                                // rate, which is used here as the origin rate.
                                myFCP = UtilFiscal.Pegar_Aliquota_Interestadual(myConexao, UF_Origem, UF_Destino, NCM);
                                Divisor = 1 - myFCP / 100;
                            }
                            else
                            {
                                Divisor = 1 - ICMS_Aliquota / 100;
                            }
                            MyIE = UtilFiscal.Pegar_Aliquota_Interestadual(myConexao, UF_Destino, UF_Destino, NCM);
                            Varejo_Final = 1 - MyIE / 100;
                            IVA_Calculado = Multiplicador * Divisor / Varejo_Final;
                            IVA_Calculado = Math.Round((IVA_Calculado - 1) * 100, 2, MidpointRounding.AwayFromZero);
                            // The adjusted value replaces IVA_Aliquota, so later reads and a
                            // formula's pMVAST input see it. The setter also overwrites
                            // myIVA_Aliquota_Original.
                            IVA_Aliquota = IVA_Calculado;
                        }
                    }

                    // An MVA of 0 or less, whether given or adjusted, gives a base of 0 and skips
                    // any normal formula.
                    if (IVA_Calculado > 0)
                    {
                        if (Calcular_ICMS_ST_Normal_Formula.IsNullOrWhiteSpace() == false)
                        {
                            decimal myTotal_Produto = Total_Produto - Desconto_Rateado + Despesas_Acessorias_Rateado + Seguro_Rateado;
                            // The procedure receives the line total less Desconto_Rateado plus
                            // accessories and insurance. It writes the ST base, the ST value and
                            // the four FCP outputs straight into the cached fields.
                            Resolver_Formula_ICMS_Procedure(Calcular_ICMS_ST_Normal_Formula, myTotal_Produto, out mySaida_ICMS_BC_ST_Valor, out mySaida_ICMS_ST_Valor, out myvBCFCP_Via_Formula, out myvFCP_Via_Formula, out myvBCFCPST_Via_Formula, out myvFCPST_Via_Formula);
                        }
                        else
                        {
                            if (Emitente_ICMS_Simples_Nacional == false)
                            {
                                decimal myVARAA_VARQUITE_DO_ICM = 0;
                                // The value starts from Total_Produto less Desconto_Rateado. It is
                                // cut by the ST reduction when that lies strictly between 0 and
                                // 100, otherwise by the own reduction.
                                if (Calcular_ICMS_ST_Padrao_Ignorar_Reducao_Base_ICMS == false)
                                {
                                    if ((ICMS_ST_Reducao_Aliquota > 0 && ICMS_ST_Reducao_Aliquota < 100))
                                    {
                                        // For example, a total of 1000 with an ST reduction of 20
                                        // gives 1000 × 0.8 = 800.00.
                                        myVARAA_VARQUITE_DO_ICM = Math.Round((Total_Produto - Desconto_Rateado) * (1 - ICMS_ST_Reducao_Aliquota / 100), 2, MidpointRounding.AwayFromZero);
                                    }
                                    else
                                    {
                                        myVARAA_VARQUITE_DO_ICM = Math.Round((Total_Produto - Desconto_Rateado) * (1 - ICMS_Reducao_Aliquota / 100), 2, MidpointRounding.AwayFromZero);
                                    }
                                }
                                else
                                {
                                    myVARAA_VARQUITE_DO_ICM = Math.Round(Total_Produto - Desconto_Rateado, 2, MidpointRounding.AwayFromZero);
                                }
                                // For example, 1000 with no reduction plus IPI 50, no freight or
                                // accessories, and MVA 50.24: 1050 × 1.5024 = 1577.52, and the
                                // result is not rounded.
                                mySaida_ICMS_BC_ST_Valor = (myVARAA_VARQUITE_DO_ICM + Saida_IPI_Valor + Frete_Rateado + Despesas_Acessorias_Rateado) * (1 + (IVA_Aliquota / 100));
                            }
                            else
                            {
                                // A Simples Nacional emitter uses Total_Produto without
                                // subtracting Desconto_Rateado or applying any reduction.
                                mySaida_ICMS_BC_ST_Valor = (Total_Produto + Saida_IPI_Valor + Frete_Rateado + Despesas_Acessorias_Rateado) * (1 + (IVA_Aliquota / 100));
                            }
                        }
                    }
                    else
                    {
                        mySaida_ICMS_BC_ST_Valor = 0;
                    }
                }
                else if ((Calcular_ICMS_ST_Diferencial || Calcular_ICMS_ST_Diferencial_Especial_1 || Calcular_ICMS_ST_Diferencial_Especial_2 || Calcular_ICMS_ST_Diferencial_Especial_3 || Calcular_ICMS_ST_Diferencial_Especial_4 || DIFAL_Aliquota_Especifica > 0) || Calcular_ICMS_ST_Diferencial_Formula.IsNullOrWhiteSpace() == false)
                {
                    // Differential branch: ST applies only when the destination's internal rate is
                    // above ICMS_Aliquota. Otherwise the base is 0.
                    MyIE = UtilFiscal.Pegar_Aliquota_Interestadual(myConexao, UF_Destino, UF_Destino, NCM);
                    if (MyIE > ICMS_Aliquota)
                    {
                        if (Emitente_ICMS_Simples_Nacional)
                        {
                            // The origin rate is the interstate lookup for a Simples Nacional
                            // emitter, and ICMS_Aliquota otherwise.
                            myFCP = UtilFiscal.Pegar_Aliquota_Interestadual(myConexao, UF_Origem, UF_Destino, NCM);
                        }
                        else
                        {
                            myFCP = ICMS_Aliquota;
                        }
                        if (Calcular_ICMS_ST_Diferencial_Formula.IsNullOrWhiteSpace() == false)
                        {
                            decimal myTotal_Produto = Total_Produto - Desconto_Rateado + Despesas_Acessorias_Rateado + Seguro_Rateado;
                            // Same procedure call as for the normal formula, here with the
                            // differential formula id. It fills the base, the value and the FCP
                            // fields.
                            Resolver_Formula_ICMS_Procedure(Calcular_ICMS_ST_Diferencial_Formula, myTotal_Produto, out mySaida_ICMS_BC_ST_Valor, out mySaida_ICMS_ST_Valor, out myvBCFCP_Via_Formula, out myvFCP_Via_Formula, out myvBCFCPST_Via_Formula, out myvFCPST_Via_Formula);
                        }
                        else
                        {
                            if (Calcular_ICMS_ST_Padrao_Ignorar_Reducao_Base_ICMS == false)
                            {
                                // An ST reduction strictly between 0 and 100 shrinks the line
                                // total and skips every Especial and DIFAL adjustment.
                                if (ICMS_ST_Reducao_Aliquota > 0 && ICMS_ST_Reducao_Aliquota < 100)
                                {
                                    mySaida_ICMS_BC_ST_Valor = Math.Round((Total_Produto - Desconto_Rateado + Despesas_Acessorias_Rateado + Seguro_Rateado) * (1 - (ICMS_ST_Reducao_Aliquota / 100)), 2, MidpointRounding.AwayFromZero);
                                }
                                else
                                {
                                    // Otherwise the base starts from the line total for Simples
                                    // Nacional, or from the already reduced own ICMS base.
                                    if (Emitente_ICMS_Simples_Nacional)
                                        mySaida_ICMS_BC_ST_Valor = Total_Produto - Desconto_Rateado + Despesas_Acessorias_Rateado + Seguro_Rateado;
                                    else
                                        mySaida_ICMS_BC_ST_Valor = Saida_ICMS_BC_Valor;

                                    if (Calcular_ICMS_ST_Diferencial_Especial_1)
                                    {
                                        // Especial_1 grosses up by the rate ratio: 1000 × 0.88 /
                                        // 0.82 = 1073.17 after rounding.
                                        mySaida_ICMS_BC_ST_Valor = (mySaida_ICMS_BC_ST_Valor * (1 - (myFCP / 100)) / (1 - (MyIE / 100)));
                                        mySaida_ICMS_BC_ST_Valor = Math.Round((mySaida_ICMS_BC_ST_Valor), 2, MidpointRounding.AwayFromZero);
                                    }
                                    else if (Calcular_ICMS_ST_Diferencial_Especial_2)
                                    {
                                        // Especial_2 divides by one minus the rate difference:
                                        // 1000 / 0.94 = 1063.83..., left unrounded.
                                        mySaida_ICMS_BC_ST_Valor = (mySaida_ICMS_BC_ST_Valor / ((100 - (MyIE - myFCP)) / 100));
                                    }
                                    else if (Calcular_ICMS_ST_Diferencial_Especial_3)
                                    {
                                        // Especial_3 and _4 both divide by one minus the
                                        // destination rate: 1000 / 0.82 = 1219.51..., left
                                        // unrounded.
                                        mySaida_ICMS_BC_ST_Valor = (mySaida_ICMS_BC_ST_Valor / (1 - (MyIE / 100)));
                                    }
                                    else if (Calcular_ICMS_ST_Diferencial_Especial_4)
                                    {
                                        mySaida_ICMS_BC_ST_Valor = (mySaida_ICMS_BC_ST_Valor / (1 - (MyIE / 100)));
                                    }
                                    else if (DIFAL_Aliquota_Especifica > 0 && MyIE > myFCP)
                                    {
                                        // The base is scaled by the specific rate over the rate
                                        // difference. For example, a rate of 6 with destination 18
                                        // and origin 12 gives 6 × 1000 / 6 = 1000. The rate
                                        // difference is never zero here, because the destination
                                        // rate must be above the origin rate.
                                        decimal myAND;
                                        decimal myBSO;
                                        myAND = MyIE - myFCP;
                                        myBSO = DIFAL_Aliquota_Especifica * mySaida_ICMS_BC_ST_Valor;
                                        myBSO = myBSO / myAND;
                                        mySaida_ICMS_BC_ST_Valor = myBSO;
                                    }
                                }
                            }
                            else
                            {
                                // When the reduction is ignored, the base is the unreduced line
                                // total. The same Especial adjustments follow, but not the DIFAL
                                // one.
                                mySaida_ICMS_BC_ST_Valor = Total_Produto - Desconto_Rateado + Despesas_Acessorias_Rateado + Seguro_Rateado;
                                if (Calcular_ICMS_ST_Diferencial_Especial_1)
                                {
                                    mySaida_ICMS_BC_ST_Valor = ((mySaida_ICMS_BC_ST_Valor * (1 - (myFCP / 100))) / (1 - (MyIE / 100)));
                                    mySaida_ICMS_BC_ST_Valor = Math.Round((mySaida_ICMS_BC_ST_Valor), 2, MidpointRounding.AwayFromZero);
                                }
                                else if (Calcular_ICMS_ST_Diferencial_Especial_2)
                                {
                                    mySaida_ICMS_BC_ST_Valor = (mySaida_ICMS_BC_ST_Valor / ((100 - (MyIE - myFCP)) / 100));
                                }
                                else if (Calcular_ICMS_ST_Diferencial_Especial_3)
                                {
                                    mySaida_ICMS_BC_ST_Valor = (mySaida_ICMS_BC_ST_Valor / (1 - (MyIE / 100)));
                                }
                                else if (Calcular_ICMS_ST_Diferencial_Especial_4)
                                {
                                    mySaida_ICMS_BC_ST_Valor = (mySaida_ICMS_BC_ST_Valor / (1 - (MyIE / 100)));
                                }
                            }
                        }
                    }
                    else
                    {
                        mySaida_ICMS_BC_ST_Valor = 0;
                    }
                    // This runs for every differential case, including a base of 0. IVA_Aliquota
                    // and its original copy both become 0, so later reads see no MVA.
                    IVA_Aliquota = 0;
                }

            }

            /// <summary>
            /// IPI base: 0 when the rate is 0. Otherwise it is Total_Produto less Desconto_Rateado,
            /// plus Frete_Rateado when its flag is set, with no rounding.
            /// </summary>
            private decimal Pegar_IPI_BC_Valor()
            {
                if (IPI_Aliquota == 0)
                    return 0;
                decimal VALOR_BASE_IPI;
                VALOR_BASE_IPI = Total_Produto - Desconto_Rateado;
                if (MOTY_FRETE_na_Base_IPI)
                    VALOR_BASE_IPI += Frete_Rateado;
                return VALOR_BASE_IPI;
            }
            private void Calcular_IPI_Valor()
            {
                if (Calcular_IPI_Formula.IsNullOrWhiteSpace())
                {
                    // Without a formula: for example, base 1000 at rate 10 gives 100.00, and both
                    // per-unit fields become 0.
                    mySaida_IPI_Valor = Math.Round(Saida_IPI_BC_Valor * (IPI_Aliquota / 100), 2, MidpointRounding.AwayFromZero);
                    myIPI_qUnid_Via_Formula = 0;
                    myIPI_vUnid_Via_Formula = 0;
                }
                else
                {
                    // With a formula, the procedure writes the value and both per-unit fields
                    // straight into the cached fields.
                    if (myIPI_Formula_Calculada == false)
                    {
                        Resolver_Formula_IPI_Procedure(Calcular_IPI_Formula, out mySaida_IPI_Valor, out myIPI_qUnid_Via_Formula, out myIPI_vUnid_Via_Formula);
                    }
                }
            }

            /// <summary>
            /// Looks up the procedure for an IPI formula id and runs it only for version "1". Every
            /// other outcome leaves all three outputs at 0.
            /// </summary>
            private void Resolver_Formula_IPI_Procedure(string sMpfor_id, out decimal dSAIDA_vIPI, out decimal dSAIDA_qUnid, out decimal dSAIDA_vUnid)
            {
                dSAIDA_vIPI = 0;
                dSAIDA_qUnid = 0;
                dSAIDA_vUnid = 0;

                decimal dEntrada_Total_Produto = Total_Produto;
                // A line total of 0 or less skips the database entirely.
                if (Total_Produto <= 0)
                    return;
                // The id is embedded as a literal with its single quotes doubled, and only the
                // first row returned is used.
                DataSet myDATA = myConexao.Carregar_DataSet("SELECT mpfor_procedure_versao, mpfor_procedure FROM Mapa_Fiscal_Formulas WHERE mpfor_id = '" + (sMpfor_id ?? string.Empty).Replace("'", "''") + "'");
                if (myDATA.Tables[0].Rows.Count > 0)
                {
                    string sFORMULA = myDATA.Tables[0].Rows[0]["mpfor_procedure"].ToString();
                    if (myDATA.Tables[0].Rows[0]["mpfor_procedure_versao"].ToString() == "1")
                    {
                        // The stored text names the procedure, which runs over myConexao.Conexao
                        // with a 120-second timeout.
                        Microsoft.Data.SqlClient.SqlCommand objComand = new Microsoft.Data.SqlClient.SqlCommand(sFORMULA, myConexao.Conexao);
                        objComand.CommandTimeout = 120;
                        objComand.CommandType = CommandType.StoredProcedure;

                        objComand.Parameters.Add(new Microsoft.Data.SqlClient.SqlParameter("@ENTRADA_UF_ORIGEM", SqlDbType.VarChar) { Direction = ParameterDirection.Input, SqlValue = UF_Origem });
                        objComand.Parameters.Add(new Microsoft.Data.SqlClient.SqlParameter("@ENTRADA_UF_DESTINO", SqlDbType.VarChar) { Direction = ParameterDirection.Input, SqlValue = UF_Destino });
                        // Inputs are declared with fixed precision and scale: money to 2 places,
                        // quantity to 4 and rate to 2.
                        objComand.Parameters.Add(new Microsoft.Data.SqlClient.SqlParameter("@TOTAL_PRODUTO", SqlDbType.Decimal) { Direction = ParameterDirection.Input, SqlValue = dEntrada_Total_Produto, Precision = 15, Scale = 2 });
                        objComand.Parameters.Add(new Microsoft.Data.SqlClient.SqlParameter("@ENTRADA_QUANTIDADE", SqlDbType.Decimal) { Direction = ParameterDirection.Input, SqlValue = Quantidade, Precision = 15, Scale = 4 });
                        objComand.Parameters.Add(new Microsoft.Data.SqlClient.SqlParameter("@ENTRADA_pIPI", SqlDbType.Decimal) { Direction = ParameterDirection.Input, SqlValue = IPI_Aliquota, Precision = 10, Scale = 2 });
                        objComand.Parameters.Add(new Microsoft.Data.SqlClient.SqlParameter("@SAIDA_vIPI", SqlDbType.Decimal) { Direction = ParameterDirection.Output, Precision = 15, Scale = 2 });
                        objComand.Parameters.Add(new Microsoft.Data.SqlClient.SqlParameter("@SAIDA_qUnid", SqlDbType.Decimal) { Direction = ParameterDirection.Output, Precision = 15, Scale = 4 });
                        objComand.Parameters.Add(new Microsoft.Data.SqlClient.SqlParameter("@SAIDA_vUnid", SqlDbType.Decimal) { Direction = ParameterDirection.Output, Precision = 15, Scale = 4 });

                        // An error raised by the procedure propagates from here, and no output is
                        // read.
                        objComand.ExecuteNonQuery();

                        // A NULL output becomes 0.
                        if (!((object)objComand.Parameters["@SAIDA_vIPI"].Value).Equals(DBNull.Value))
                            dSAIDA_vIPI = Convert.ToDecimal(objComand.Parameters["@SAIDA_vIPI"].Value);
                        else
                            dSAIDA_vIPI = 0;

                        if (!((object)objComand.Parameters["@SAIDA_qUnid"].Value).Equals(DBNull.Value))
                            dSAIDA_qUnid = Convert.ToDecimal(objComand.Parameters["@SAIDA_qUnid"].Value);
                        else
                            dSAIDA_qUnid = 0;

                        if (!((object)objComand.Parameters["@SAIDA_vUnid"].Value).Equals(DBNull.Value))
                            dSAIDA_vUnid = Convert.ToDecimal(objComand.Parameters["@SAIDA_vUnid"].Value);
                        else
                            dSAIDA_vUnid = 0;
                    }
                }
            }

            /// <summary>
            /// Runs the ICMS formula procedure named by an id. The version stored with it decides
            /// which parameters are sent and which outputs are read.
            /// </summary>
            private void Resolver_Formula_ICMS_Procedure(string sMpfor_id, decimal dEntrada_Total_Produto, out decimal dSAIDA_vBCST, out decimal dSAIDA_vICMSST, out decimal dSAIDA_vBCFCP, out decimal dSAIDA_vFCP, out decimal dSAIDA_vBCFCPST, out decimal dSAIDA_vFCPST)
            {
                dSAIDA_vBCST = 0;
                dSAIDA_vICMSST = 0;
                dSAIDA_vBCFCP = 0;
                dSAIDA_vFCP = 0;
                dSAIDA_vBCFCPST = 0;
                dSAIDA_vFCPST = 0;
                // All six outputs start at 0, so a total of 0 or less, a missing row or an
                // unlisted version returns zeros.
                if (dEntrada_Total_Produto <= 0)
                    return;
                DataSet myDATA;
                myDATA = myConexao.Carregar_DataSet("SELECT mpfor_procedure_versao, mpfor_procedure FROM Mapa_Fiscal_Formulas WHERE mpfor_id = '" + (sMpfor_id ?? string.Empty).Replace("'", "''") + "'");
                if (myDATA.Tables[0].Rows.Count > 0)
                {
                    string sFORMULA;
                    sFORMULA = myDATA.Tables[0].Rows[0]["mpfor_procedure"].ToString();
                    string sFORMULA_VERSAO = myDATA.Tables[0].Rows[0]["mpfor_procedure_versao"].ToString();
                    decimal myIPI;
                    decimal myFCP;
                    myIPI = 0;
                    myFCP = 0;
                    // myIPI receives the destination's internal rate and myFCP its FCP, looked up
                    // with string.Empty in place of NCM.
                    UtilFiscal.Pegar_Aliquota_Interestadual_e_FCP(myConexao, UF_Destino, UF_Destino, string.Empty, out myIPI, out myFCP);
                    Microsoft.Data.SqlClient.SqlCommand objComand = new Microsoft.Data.SqlClient.SqlCommand(sFORMULA, myConexao.Conexao);
                    objComand.CommandTimeout = 120;
                    objComand.CommandType = CommandType.StoredProcedure;
                    // Version "1" sends only the line total, the own rate and the destination
                    // internal rate, and returns a base and a value.
                    if (sFORMULA_VERSAO == "1")
                    {
                        objComand.Parameters.Add(new Microsoft.Data.SqlClient.SqlParameter("@TOTAL_PRODUTO", SqlDbType.Decimal) { Direction = ParameterDirection.Input, SqlValue = dEntrada_Total_Produto, Precision = 15, Scale = 2 });
                        objComand.Parameters.Add(new Microsoft.Data.SqlClient.SqlParameter("@ICMS_ALIQ_PROPRIA", SqlDbType.Decimal) { Direction = ParameterDirection.Input, SqlValue = ICMS_Aliquota, Precision = 10, Scale = 2 });
                        objComand.Parameters.Add(new Microsoft.Data.SqlClient.SqlParameter("@ICMS_ALIQ_INTERNA_UF_DEST", SqlDbType.Decimal) { Direction = ParameterDirection.Input, SqlValue = myIPI, Precision = 10, Scale = 2 });
                        objComand.Parameters.Add(new Microsoft.Data.SqlClient.SqlParameter("@SAIDA_BASE_ST", SqlDbType.Decimal) { Direction = ParameterDirection.Output, Precision = 15, Scale = 2 });
                        objComand.Parameters.Add(new Microsoft.Data.SqlClient.SqlParameter("@SAIDA_VALOR_ST", SqlDbType.Decimal) { Direction = ParameterDirection.Output, Precision = 15, Scale = 2 });
                    }
                    else if (sFORMULA_VERSAO == "2")
                    {
                        // Version "2" adds the states, quantity, own FCP, MVA and destination FCP,
                        // and returns the ST and FCP bases and values.
                        objComand.Parameters.Add(new Microsoft.Data.SqlClient.SqlParameter("@ENTRADA_UF_ORIGEM", SqlDbType.VarChar) { Direction = ParameterDirection.Input, SqlValue = UF_Origem });
                        objComand.Parameters.Add(new Microsoft.Data.SqlClient.SqlParameter("@ENTRADA_UF_DESTINO", SqlDbType.VarChar) { Direction = ParameterDirection.Input, SqlValue = UF_Destino });
                        objComand.Parameters.Add(new Microsoft.Data.SqlClient.SqlParameter("@ENTRADA_TOTAL_PRODUTO", SqlDbType.Decimal) { Direction = ParameterDirection.Input, SqlValue = dEntrada_Total_Produto, Precision = 15, Scale = 2 });
                        objComand.Parameters.Add(new Microsoft.Data.SqlClient.SqlParameter("@ENTRADA_QUANTIDADE", SqlDbType.Decimal) { Direction = ParameterDirection.Input, SqlValue = Quantidade, Precision = 15, Scale = 4 });
                        objComand.Parameters.Add(new Microsoft.Data.SqlClient.SqlParameter("@ENTRADA_pICMS", SqlDbType.Decimal) { Direction = ParameterDirection.Input, SqlValue = ICMS_Aliquota, Precision = 10, Scale = 2 });
                        objComand.Parameters.Add(new Microsoft.Data.SqlClient.SqlParameter("@ENTRADA_pFCP", SqlDbType.Decimal) { Direction = ParameterDirection.Input, SqlValue = ICMS_pFCP, Precision = 10, Scale = 2 });
                        objComand.Parameters.Add(new Microsoft.Data.SqlClient.SqlParameter("@ENTRADA_pMVAST", SqlDbType.Decimal) { Direction = ParameterDirection.Input, SqlValue = IVA_Aliquota, Precision = 10, Scale = 2 });
                        objComand.Parameters.Add(new Microsoft.Data.SqlClient.SqlParameter("@ENTRADA_ICMSUFDest_pICMSUFDest", SqlDbType.Decimal) { Direction = ParameterDirection.Input, SqlValue = myIPI, Precision = 10, Scale = 2 });
                        objComand.Parameters.Add(new Microsoft.Data.SqlClient.SqlParameter("@ENTRADA_ICMSUFDest_pFCPUFDest", SqlDbType.Decimal) { Direction = ParameterDirection.Input, SqlValue = myFCP, Precision = 10, Scale = 2 });
                        objComand.Parameters.Add(new Microsoft.Data.SqlClient.SqlParameter("@SAIDA_vBCFCP", SqlDbType.Decimal) { Direction = ParameterDirection.Output, Precision = 15, Scale = 2 });
                        objComand.Parameters.Add(new Microsoft.Data.SqlClient.SqlParameter("@SAIDA_vFCP", SqlDbType.Decimal) { Direction = ParameterDirection.Output, Precision = 15, Scale = 2 });
                        objComand.Parameters.Add(new Microsoft.Data.SqlClient.SqlParameter("@SAIDA_vBCST", SqlDbType.Decimal) { Direction = ParameterDirection.Output, Precision = 15, Scale = 2 });
                        objComand.Parameters.Add(new Microsoft.Data.SqlClient.SqlParameter("@SAIDA_vICMSST", SqlDbType.Decimal) { Direction = ParameterDirection.Output, Precision = 15, Scale = 2 });
                        objComand.Parameters.Add(new Microsoft.Data.SqlClient.SqlParameter("@SAIDA_vBCFCPST", SqlDbType.Decimal) { Direction = ParameterDirection.Output, Precision = 15, Scale = 2 });
                        objComand.Parameters.Add(new Microsoft.Data.SqlClient.SqlParameter("@SAIDA_vFCPST", SqlDbType.Decimal) { Direction = ParameterDirection.Output, Precision = 15, Scale = 2 });
                    }
                    else if (sFORMULA_VERSAO == "3")
                    {
                        objComand.Parameters.Add(new Microsoft.Data.SqlClient.SqlParameter("@ENTRADA_UF_ORIGEM", SqlDbType.VarChar) { Direction = ParameterDirection.Input, SqlValue = UF_Origem });
                        objComand.Parameters.Add(new Microsoft.Data.SqlClient.SqlParameter("@ENTRADA_UF_DESTINO", SqlDbType.VarChar) { Direction = ParameterDirection.Input, SqlValue = UF_Destino });
                        objComand.Parameters.Add(new Microsoft.Data.SqlClient.SqlParameter("@ENTRADA_TOTAL_PRODUTO", SqlDbType.Decimal) { Direction = ParameterDirection.Input, SqlValue = dEntrada_Total_Produto, Precision = 15, Scale = 2 });
                        objComand.Parameters.Add(new Microsoft.Data.SqlClient.SqlParameter("@ENTRADA_QUANTIDADE", SqlDbType.Decimal) { Direction = ParameterDirection.Input, SqlValue = Quantidade, Precision = 15, Scale = 4 });
                        objComand.Parameters.Add(new Microsoft.Data.SqlClient.SqlParameter("@ENTRADA_pICMS", SqlDbType.Decimal) { Direction = ParameterDirection.Input, SqlValue = ICMS_Aliquota, Precision = 10, Scale = 2 });
                        objComand.Parameters.Add(new Microsoft.Data.SqlClient.SqlParameter("@ENTRADA_pFCP", SqlDbType.Decimal) { Direction = ParameterDirection.Input, SqlValue = ICMS_pFCP, Precision = 10, Scale = 2 });
                        objComand.Parameters.Add(new Microsoft.Data.SqlClient.SqlParameter("@ENTRADA_pMVAST", SqlDbType.Decimal) { Direction = ParameterDirection.Input, SqlValue = IVA_Aliquota, Precision = 10, Scale = 2 });
                        objComand.Parameters.Add(new Microsoft.Data.SqlClient.SqlParameter("@ENTRADA_ICMSUFDest_pICMSUFDest", SqlDbType.Decimal) { Direction = ParameterDirection.Input, SqlValue = myIPI, Precision = 10, Scale = 2 });
                        objComand.Parameters.Add(new Microsoft.Data.SqlClient.SqlParameter("@ENTRADA_ICMSUFDest_pFCPUFDest", SqlDbType.Decimal) { Direction = ParameterDirection.Input, SqlValue = myFCP, Precision = 10, Scale = 2 });
                        // Version "3" also sends the product key, Tipo_Movimento.ID, the own ICMS
                        // base, the IPI value, freight and accessories. Reading these may trigger
                        // their own calculations first.
                        objComand.Parameters.Add(new Microsoft.Data.SqlClient.SqlParameter("@ENTRADA_PROD_PKEY", SqlDbType.Char) { Direction = ParameterDirection.Input, SqlValue = this.Produto.Pkey });
                        objComand.Parameters.Add(new Microsoft.Data.SqlClient.SqlParameter("@ENTRADA_MOTY_PKEY", SqlDbType.Char) { Direction = ParameterDirection.Input, SqlValue = this.Tipo_Movimento.ID });
                        objComand.Parameters.Add(new Microsoft.Data.SqlClient.SqlParameter("@ENTRADA_ICMS_VALOR_BASE", SqlDbType.Decimal) { Direction = ParameterDirection.Input, SqlValue = Saida_ICMS_BC_Valor, Precision = 15, Scale = 2 });
                        objComand.Parameters.Add(new Microsoft.Data.SqlClient.SqlParameter("@ENTRADA_IPI_VALOR", SqlDbType.Decimal) { Direction = ParameterDirection.Input, SqlValue = Saida_IPI_Valor, Precision = 15, Scale = 2 });
                        objComand.Parameters.Add(new Microsoft.Data.SqlClient.SqlParameter("@ENTRADA_FRETE_RATEADO", SqlDbType.Decimal) { Direction = ParameterDirection.Input, SqlValue = Frete_Rateado, Precision = 15, Scale = 2 });
                        objComand.Parameters.Add(new Microsoft.Data.SqlClient.SqlParameter("@ENTRADA_DA_RATEADO", SqlDbType.Decimal) { Direction = ParameterDirection.Input, SqlValue = Despesas_Acessorias_Rateado, Precision = 15, Scale = 2 });
                        objComand.Parameters.Add(new Microsoft.Data.SqlClient.SqlParameter("@SAIDA_vBCFCP", SqlDbType.Decimal) { Direction = ParameterDirection.Output, Precision = 15, Scale = 2 });
                        objComand.Parameters.Add(new Microsoft.Data.SqlClient.SqlParameter("@SAIDA_vFCP", SqlDbType.Decimal) { Direction = ParameterDirection.Output, Precision = 15, Scale = 2 });
                        objComand.Parameters.Add(new Microsoft.Data.SqlClient.SqlParameter("@SAIDA_vBCST", SqlDbType.Decimal) { Direction = ParameterDirection.Output, Precision = 15, Scale = 2 });
                        objComand.Parameters.Add(new Microsoft.Data.SqlClient.SqlParameter("@SAIDA_vICMSST", SqlDbType.Decimal) { Direction = ParameterDirection.Output, Precision = 15, Scale = 2 });
                        objComand.Parameters.Add(new Microsoft.Data.SqlClient.SqlParameter("@SAIDA_vBCFCPST", SqlDbType.Decimal) { Direction = ParameterDirection.Output, Precision = 15, Scale = 2 });
                        objComand.Parameters.Add(new Microsoft.Data.SqlClient.SqlParameter("@SAIDA_vFCPST", SqlDbType.Decimal) { Direction = ParameterDirection.Output, Precision = 15, Scale = 2 });
                    }
                    // For any other version no parameters are added, but the procedure still runs
                    // and no output is read.
                    objComand.ExecuteNonQuery();
                    // Each NULL output becomes 0. Version "1" fills only the ST base and value,
                    // while versions "2" and "3" read the same six outputs.
                    if (sFORMULA_VERSAO == "1")
                    {
                        if (!((object)objComand.Parameters["@SAIDA_BASE_ST"].Value).Equals(DBNull.Value))
                            dSAIDA_vBCST = Convert.ToDecimal(objComand.Parameters["@SAIDA_BASE_ST"].Value);
                        else
                            dSAIDA_vBCST = 0;

                        if (!((object)objComand.Parameters["@SAIDA_VALOR_ST"].Value).Equals(DBNull.Value))
                            dSAIDA_vICMSST = Convert.ToDecimal(objComand.Parameters["@SAIDA_VALOR_ST"].Value);
                        else
                            dSAIDA_vICMSST = 0;
                    }
                    else if (sFORMULA_VERSAO == "2" || sFORMULA_VERSAO == "3")
                    {
                        if (!((object)objComand.Parameters["@SAIDA_vBCFCP"].Value).Equals(DBNull.Value))
                            dSAIDA_vBCFCP = Convert.ToDecimal(objComand.Parameters["@SAIDA_vBCFCP"].Value);
                        else
                            dSAIDA_vBCFCP = 0;

                        if (!((object)objComand.Parameters["@SAIDA_vFCP"].Value).Equals(DBNull.Value))
                            dSAIDA_vFCP = Convert.ToDecimal(objComand.Parameters["@SAIDA_vFCP"].Value);
                        else
                            dSAIDA_vFCP = 0;

                        if (!((object)objComand.Parameters["@SAIDA_vBCST"].Value).Equals(DBNull.Value))
                            dSAIDA_vBCST = Convert.ToDecimal(objComand.Parameters["@SAIDA_vBCST"].Value);
                        else
                            dSAIDA_vBCST = 0;

                        if (!((object)objComand.Parameters["@SAIDA_vICMSST"].Value).Equals(DBNull.Value))
                            dSAIDA_vICMSST = Convert.ToDecimal(objComand.Parameters["@SAIDA_vICMSST"].Value);
                        else
                            dSAIDA_vICMSST = 0;

                        if (!((object)objComand.Parameters["@SAIDA_vBCFCPST"].Value).Equals(DBNull.Value))
                            dSAIDA_vBCFCPST = Convert.ToDecimal(objComand.Parameters["@SAIDA_vBCFCPST"].Value);
                        else
                            dSAIDA_vBCFCPST = 0;

                        if (!((object)objComand.Parameters["@SAIDA_vFCPST"].Value).Equals(DBNull.Value))
                            dSAIDA_vFCPST = Convert.ToDecimal(objComand.Parameters["@SAIDA_vFCPST"].Value);
                        else
                            dSAIDA_vFCPST = 0;
                    }
                }
            }
        }
    }
}
