/*
 * Holds one summary row of a third-party invoice as plain settable properties: identifiers, dates,
 * amounts, withholding codes and percentages, and audit fields. Every property is a pass-through
 * with no validation, conversion or event, so callers fill and read it freely in any order.
 * Reference and date properties start at non-null defaults: empty strings and DateTime.MinValue.
 * The decimal amounts live in private fields grouped at the end of the class and start at zero.
 */
using System;
using CALTARIXLib;
using CALTARIXLib.Extensao;

using BriveVan.Extensao;

namespace BriveVan.Negocios.Fiscal.Nota_Fiscal_Terceiros
{
      /// <summary>
      /// Nothing here derives one value from another, so each property holds exactly what its
      /// caller last assigned.
      /// </summary>
      public class Manutencao_Nota_Terceiros_Sintetico_GridCol
      {
            #region Atributos de Classe - Encapsulados por Propriedade Públicos

            /// <summary>
            /// Starts at Int32.MinValue rather than 0, so a row whose ID was never set holds a
            /// value that no positive identifier can equal.
            /// </summary>
            public Int32 GridCol_ID { get; set; } = Int32.MinValue;

            public String GridCol_Pkey { get; set; } = string.Empty;

            public String GridCol_Dist_Fkey { get; set; } = string.Empty;

            /// <summary>
            /// These integer fields start at 0 and accept any int, negatives included, since the
            /// auto-properties have no range check.
            /// </summary>
            public int GridCol_SPED { get; set; } = 0;

            public int GridCol_Lotes { get; set; } = 0;

            public String GridCol_Numero { get; set; } = string.Empty;

            public String GridCol_Serie { get; set; } = string.Empty;

            /// <summary>
            /// Unset dates read as DateTime.MinValue rather than null, so consumers must treat that
            /// value as the absence of a date.
            /// </summary>
            public System.DateTime GridCol_Emissao { get; set; } = DateTime.MinValue;

            public System.DateTime GridCol_Entrada { get; set; } = DateTime.MinValue;

            public String GridCol_Movimento { get; set; } = string.Empty;

            public String GridCol_Emitente { get; set; } = string.Empty;

            public String GridCol_Especie_Emitente { get; set; } = string.Empty;

            public String GridCol_Recebimento { get; set; } = string.Empty;

            /// <summary>
            /// Each decimal property reads and writes a private field declared further down; the
            /// accessors add no rounding or sign check, so negative or oversized amounts are stored
            /// unchanged.
            /// </summary>
            public Decimal GridCol_Total_Produtos
            { 
                  get => this.totalProdutos; 
                  set => totalProdutos = value; 
            }

            public Decimal GridCol_Valor_Frete
            {
                get => this.valorFrete;
                set => valorFrete = value;
            }

            public Decimal GridCol_Valor_Seguro
            {
                get => this.valorSeguro;
                set => valorSeguro = value;
            }

            public Decimal GridCol_Valor_Despesas_Acessorias
            {
                get => this.valorDespesasAcessorias;
                set => valorDespesasAcessorias = value;
            }

            public Decimal GridCol_Base_ICMS
            {
                get => this.baseICMS;
                set => baseICMS = value;
            }

            public Decimal GridCol_Valor_ICMS
            {
                get => valorICMS;
                set => valorICMS = value;
            }

            public Decimal GridCol_Valor_ICMS_ST
            {
                get => valorICMSST;
                set => valorICMSST = value;
            }

            public Decimal GridCol_Valor_IPI
            {
                get => valorIPI;
                set => valorIPI = value;
            }

            /// <summary>
            /// The withheld amounts are not tied to the matching percentage or code properties;
            /// setting a percentage never recomputes the amount here.
            /// </summary>
            public Decimal GridCol_Ret_ISSQN
            {
                get => retISSQN;
                set => retISSQN = value;
            }

            public Decimal GridCol_Ret_INSS
            {
                get => retINSS;
                set => retINSS = value;
            }

            public Decimal GridCol_Ret_PIS
            {
                get => retPIS;
                set => retPIS = value;
            }

            public Decimal GridCol_Ret_COFINS
            {
                get => retCOFINS;
                set => retCOFINS = value;
            }

            public Decimal GridCol_Ret_IR
            {
                get => retIR;
                set => retIR = value;
            }

             public Decimal GridCol_Ret_CSLL
            {
                get => retCSLL;
                set => retCSLL = value;
            }
                     
            /// <summary>
            /// Credit amounts are independent of the tax amounts above and start at zero like every
            /// other decimal.
            /// </summary>
            public Decimal GridCol_Credito_ICMS
            {
                get => creditoICMS;
                set => creditoICMS = value;
            }

            public Decimal GridCol_Credito_IPI
            {
                get => creditoIPI;
                set => creditoIPI = value;
            }

            public Decimal GridCol_Credito_PIS
            {
                get => creditoPIS;
                set => creditoPIS = value;
            }

            public Decimal GridCol_Credito_COFINS
            {
                get => creditoCOFINS;
                set => creditoCOFINS = value;
            }
                     
            /// <summary>
            /// The total is stored, not computed, so changing products, freight, insurance or tax
            /// amounts leaves it unchanged unless the caller also sets it.
            /// </summary>
            public Decimal GridCol_Total { get => total; set => total = value; }

            public String GridCol_Arquivo { get; set; } = string.Empty;

            public String GridCol_Almoxarifado { get; set; } = string.Empty;

            public String GridCol_Modelo { get; set; } = string.Empty;

            public String GridCol_Chave_Acesso { get; set; } = string.Empty;

            public String GridCol_NFe_Protocolo { get; set; } = string.Empty;

            public String GridCol_NFe_XML { get; set; } = string.Empty;

            public String GridCol_Tipo_Fornecedor { get; set; } = string.Empty;

            public String GridCol_CFOP { get; set; } = string.Empty;

            /// <summary>
            /// Stored as a free string with no format or length check, whichever document kind it
            /// holds.
            /// </summary>
            public String GridCol_Emitente_CNPJ_CPF { get; set; } = string.Empty;

            public String GridCol_Cod_Ret_ISSQN { get; set; } = string.Empty;

            public String GridCol_Cod_Ret_INSS { get; set; } = string.Empty;

            public String GridCol_Cod_Ret_PIS { get; set; } = string.Empty;

            public String GridCol_Cod_Ret_COFINS { get; set; } = string.Empty;

            public String GridCol_Cod_Ret_IR { get; set; } = string.Empty;

            public String GridCol_Cod_Ret_CSLL { get; set; } = string.Empty;

            /// <summary>
            /// Percentages are kept as raw decimals in whatever scale the caller uses; nothing here
            /// ensures they match the amounts in the Ret properties.
            /// </summary>
            public Decimal GridCol_Perc_Ret_ISSQN
            {
                get => percRetISSQN;
                set => percRetISSQN = value;
            }

             public Decimal GridCol_Perc_Ret_INSS
            {
                get => percRetINSS;
                set => percRetINSS = value;
            }

             public Decimal GridCol_Perc_Ret_PIS
            {
                get => percRetPIS;
                set => percRetPIS = value;
            }

             public Decimal GridCol_Perc_Ret_COFINS
            {
                get => percRetCOFINS;
                set => percRetCOFINS = value;
            }

             public Decimal GridCol_Perc_Ret_IR
            {
                get => percRetIR;
                set => percRetIR = value;
            }

             public Decimal GridCol_Perc_Ret_CSLL
            {
                get => percRetCSLL;
                set => percRetCSLL = value;
            }

            public String GridCol_ISSQN_Ativ { get; set; } = string.Empty;

            public String GridCol_ISSQN_Forma_Trib { get; set; } = string.Empty;

            public String GridCol_ISSQN_Local { get; set; } = string.Empty;

            /// <summary>
            /// Audit dates and user names are plain settable values; this class does not stamp them
            /// when other properties change.
            /// </summary>
            public System.DateTime GridCol_Data_Criacao { get; set; } = DateTime.MinValue;

            public String GridCol_Usuario_Criador { get; set; } = string.Empty;

            public System.DateTime GridCol_Data_Ultima_Alteracao { get; set; } = DateTime.MinValue;

            public String GridCol_Usuario_Ultima_Alteracao { get; set; } = string.Empty;

            public String GridCol_CTe_Ref_Nota { get; set; } = string.Empty;

            public String GridCol_CTe_Ref_Emitente { get; set; } = string.Empty;

            /// <summary>
            /// Stored independently of the row's own total, with no check between the two.
            /// </summary>
            public Decimal GridCol_CTe_Ref_Total
            {
                get => cteRefTotal;
                set => cteRefTotal = value;
            }

            public int GridCol_Seli_Criticidade { get; set; } = 0;

            /// <summary>
            /// The count and the decimal sum are separate values, so a zero count with a nonzero
            /// total is not rejected here.
            /// </summary>
            public int GridCol_Duplicatas_Qtde { get; set; } = 0;

             public Decimal GridCol_Duplicatas_Total
            {
                get => duplicatasTotal;
                set => duplicatasTotal = value;
            }
            /// <summary>
            /// Like the other integer flags, it defaults to 0 and takes any int.
            /// </summary>
            public int GridCol_Certificado_Qualidade { get; set; } = 0;


            #endregion

            #region Atributos de Classe - Privados

            /// <summary>
            /// The attribute hides every field declared in this single statement from debugger
            /// variable windows, so the values are seen through the public properties instead. The
            /// explicit zero initializers match the decimal default, so each unset amount reads as
            /// 0.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            private Decimal total = 0, baseICMS = 0, valorICMS = 0, valorIPI = 0, totalProdutos = 0, valorSeguro = 0, valorFrete = 0, valorDespesasAcessorias = 0, valorICMSST = 0,
                                  retISSQN = 0, retINSS = 0, retPIS = 0, retCOFINS = 0, retIR = 0, retCSLL = 0,
                                  percRetISSQN = 0, percRetINSS = 0, percRetPIS = 0, percRetCOFINS = 0, percRetIR = 0, percRetCSLL = 0,
                                  creditoICMS = 0, creditoIPI = 0, creditoPIS = 0, creditoCOFINS = 0,
                                  cteRefTotal = 0, 
                                  duplicatasTotal = 0;
            #endregion

      }
}
