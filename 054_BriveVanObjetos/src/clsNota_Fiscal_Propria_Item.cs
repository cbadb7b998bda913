/*
 * Holds one item of an own-issued fiscal note. Carregar reads one database row through a stored
 * procedure, and _Carregar_Campos copies its columns into private fields (quantities, prices, tax
 * values, codes and foreign keys), then fills the import-declaration and export lists with further
 * queries. Related records such as product, CFOP, unit, tax situation codes, movement type, kardex
 * and note header are kept only as keys. Each is loaded lazily the first time its property is
 * read, on the shared connection when it is open or on a temporary one that is closed afterwards.
 * Apurar_Custo computes up to four kinds of cost and writes each through its own procedure,
 * directly or through a linked production order, and the separation methods record and query
 * picked quantities. Nearly every procedure here filters by Pkey, so it has to be set first,
 * usually by a prior Carregar.
 */
using System;
using System.Collections.Generic;

using System.Data;
using System.Data.SqlClient;
using EVRANO;

using CALTARIX.Exceptions;

using BriveVan.Objetos.NFe;
using BriveVan.Objetos.Complexos;

namespace BriveVan.Objetos {
    /// <summary>
    /// Item de Nota Fiscal Própria.
    /// </summary>
    public class clsNota_Fiscal_Propria_Item : ClasseBase {
        #region Variáveis locais
        /// <summary>
        /// Most string key fields below are paired with a cached object and follow one rule:
        /// _Carregar_Campos sets the key and, for most pairs, resets the object to null; the
        /// matching property loads the object from the key on first read and keeps it from then on.
        /// </summary>
        private string myFiot_prod_fkey = string.Empty;
        /// <summary>
        /// Produto has only a getter, so the product can only come from this key, which is filled
        /// by _Carregar_Campos and also read directly by the cost methods.
        /// </summary>
        private clsProduto myProduto = null;

        private string myNumero_Pedido_Cliente = string.Empty;

        /// <summary>
        /// The three relief values are loaded from their own columns and exposed read/write;
        /// nothing in this class derives them from the tax bases or rates.
        /// </summary>
        private double myICMS_Valor_Desoneracao = 0;
        private double myPIS_Valor_Desoneracao = 0;
        private double myCOFINS_Valor_Desoneracao = 0;

        private string myDescricao_Mascarada = string.Empty;

        private string myFiot_clas_fkey = string.Empty;
        private clsCFOP myCFOP = null;

        private string myFiot_prod_unit = string.Empty;
        private clsUnidade_Medida myUnidade_Medida = null;

        /// <summary>
        /// Quantity and unit price drive every derived amount in the class: Total_Produto_Servico,
        /// the three transparency-law values and the IPI base fallback in _Carregar_Campos.
        /// </summary>
        private double myQuantidade = 0;
        private double myValor_Unitario = 0;

        private bool myItem_Entra_Total_Nota = false;

        private string myPosicao_Pedido_Compra_Cliente = string.Empty;

        /// <summary>
        /// Stays Guid.Empty unless a load finds a non-empty fiot_numero_fci column; a later load
        /// with an empty column leaves the previous value in place.
        /// </summary>
        private Guid myNumero_FCI;

        /// <summary>
        /// Both child lists start empty rather than null. Each load replaces them with new lists,
        /// so a reference taken before Carregar no longer reflects the item afterwards.
        /// </summary>
        private List<clsNota_Fiscal_Propria_Item_DI> myDeclaracoes_Importacao = new List<clsNota_Fiscal_Propria_Item_DI>();

        /// <summary>
        /// Declared as int but filled through Convert.ToInt16, so a stored sequence has to fit
        /// between -32768 and 32767.
        /// </summary>
        private int mySequencia = 0;

        private string myCodigo = string.Empty;
        private string myDescricao = string.Empty;

        private double myDesconto_Rateado = 0;

        /// <summary>
        /// Zero means no stock movement is linked. The Kardex getter then skips loading and returns
        /// null, and Movimentou_Estoque returns false.
        /// </summary>
        private int myFiot_kard_fkey = 0;
        private Complexos.clsKardex myKardex = null;

        /// <summary>
        /// This key feeds CST_ICMS_Origem and is read from fiot_prod_trib_situ_a without trimming,
        /// unlike the CFOP and unit keys above.
        /// </summary>
        private string myfiot_prod_trib_situ_a = string.Empty;
        private clsCST_ICMS_Origem myCST_ICMS_Origem = null;

        /// <summary>
        /// Feeds CST_ICMS from the fiot_prod_trib_situ column, also untrimmed.
        /// </summary>
        private string myfiot_prod_trib_situ = string.Empty;
        private clsCST_ICMS myCST_ICMS = null;

        private string myFiot_csti_fkey = string.Empty;
        private clsCST_IPI myCST_IPI = null;
        /// <summary>
        /// Filled from the fiot_spcei_id column and held as plain text, with no lazy object behind
        /// it.
        /// </summary>
        private string myCENQ_IPI = string.Empty;

        private string myFiot_cstp_fkey = string.Empty;
        private clsCST_PIS myCST_PIS = null;

        private string myFiot_cstc_fkey = string.Empty;
        private clsCST_COFINS myCST_COFINS = null;

        private string myFiou_moty_fkey = string.Empty;
        private clsTipo_Movimento myTipo_Movimento = null;

        private double myICMS_BC_Valor = 0;
        private double myICMS_Aliquota = 0;
        private double myICMS_Valor = 0;

        /// <summary>
        /// ICMS_ST_Aliquota and the auto-property ICMS_pICMSST are both filled from
        /// fiot_icms_pICMSST. After a load they hold the same value, but setting one later does not
        /// change the other.
        /// </summary>
        private double myICMS_ST_BC_Valor = 0;
        private double myICMS_ST_Aliquota = 0;
        private double myICMS_ST_Valor = 0;

        private double myIPI_BC_Valor = 0;
        private double myIPI_Aliquota = 0;
        private double myIPI_Valor = 0;

        private double myPIS_BC_Valor = 0;
        private double myPIS_Aliquota = 0;
        private double myPIS_Valor = 0;

        private double myCOFINS_BC_Valor = 0;
        private double myCOFINS_Aliquota = 0;
        private double myCOFINS_Valor = 0;

        private List<clsNota_Fiscal_Propria_Item_Exportacao> myInformacoes_Exportacao = new List<clsNota_Fiscal_Propria_Item_Exportacao>();

        private string myFiot_cson_fkey = string.Empty;
        private clsCSOSN myCSOSN = null;

        private double myIVA = 0;
        private double myICMS_Reducao_Aliquota = 0;

        private double myII_BC_Valor = 0;
        private double myII_Valor = 0;
        private double myII_Valor_Despesas_Aduaneiras = 0;
        private double myII_Valor_IOF = 0;

        /// <summary>
        /// Besides feeding the lazy Nota_Fiscal_Propria property, the header key is used directly
        /// by _Apurar_Custo_Medio_Retroativo to look up the issue date.
        /// </summary>
        private clsNota_Fiscal_Propria myNota_Fiscal_Propria = null;
        private string myFiot_fiou_fkey = string.Empty;

        /// <summary>
        /// The DIFAL fields are stored exactly as loaded from the fiot_icms_* columns; no property
        /// here computes a value from the bases and percentages.
        /// </summary>
        private double myICMS_DIFAL_vBCUFDest = 0;
        private double myICMS_DIFAL_pFCPUFDest = 0;
        private double myICMS_DIFAL_pICMSUFDest = 0;
        private double myICMS_DIFAL_pICMSInter = 0;
        private double myICMS_DIFAL_pICMSInterPart = 0;
        private double myICMS_DIFAL_vFCPUFDest = 0;
        private double myICMS_DIFAL_vICMSUFDest = 0;
        private double myICMS_DIFAL_vICMSUFRemet = 0;

        private double myISS_Aliquota = 0;

        private string myCEST = string.Empty;
        private string myindEscala = string.Empty;
        private string myCNPJFab = string.Empty;
        private string mycBenef = string.Empty;

        private string myDescricao_Tecnica = string.Empty;

        /// <summary>
        /// Read untrimmed from fiot_pumc_fkey; an empty value makes Mascara_Unidade return null
        /// without querying.
        /// </summary>
        private string myFiot_pumc_fkey = String.Empty;
        private Complexos.clsMascara_Unidade myMascara_Unidade = null;

        /// <summary>
        /// These are percentages, not fractions: the Lei_Transparencia_Valor_* getters divide them
        /// by 100.
        /// </summary>
        private double myLei_Transparencia_Aliquota_Federal = 0;
        private double myLei_Transparencia_Aliquota_Estadual = 0;
        private double myLei_Transparencia_Aliquota_Municipal = 0;

        /// <summary>
        /// The user text can be set through NFE_infAdProd_Usuario. The system text has only a
        /// getter and changes only when _Carregar_Campos reads fiot_nfe_inf_adic.
        /// </summary>
        private string myNFE_infAdProd_Usuario = String.Empty;
        private string myNFE_infAdProd_Sistema = String.Empty;
        #endregion

        #region Métodos Read-Only
        /// <summary>
        /// Multiplies the unrounded quantity by the unit price, applies the municipal percentage
        /// and rounds to two decimals away from zero; for example quantity 3, price 10 and rate
        /// 12.5 give 30 * 12.5 / 100 = 3.75.
        /// </summary>
        public double Lei_Transparencia_Valor_Municipal {
            get { return Math.Round((myQuantidade * myValor_Unitario) * myLei_Transparencia_Aliquota_Municipal / 100, 2, MidpointRounding.AwayFromZero); }
        }

        /// <summary>
        /// Same formula as the municipal value, using the state percentage; each sphere is rounded
        /// on its own.
        /// </summary>
        public double Lei_Transparencia_Valor_Estadual {
            get { return Math.Round((myQuantidade * myValor_Unitario) * myLei_Transparencia_Aliquota_Estadual / 100, 2, MidpointRounding.AwayFromZero); }
        }

        /// <summary>
        /// Same formula again with the federal percentage; Lei_Transparencia_Valor_Total adds the
        /// three rounded results.
        /// </summary>
        public double Lei_Transparencia_Valor_Federal {
            get { return Math.Round((myQuantidade * myValor_Unitario) * myLei_Transparencia_Aliquota_Federal / 100, 2, MidpointRounding.AwayFromZero); }
        }

        /// <summary>
        /// Porcentagem da lei de transparência Esfera municipal.
        /// </summary>
        public double Lei_Transparencia_Aliquota_Municipal {
            get { return myLei_Transparencia_Aliquota_Municipal; }
        }

        /// <summary>
        /// Porcentagem da lei de transparência Esfera estadual.
        /// </summary>
        public double Lei_Transparencia_Aliquota_Estadual {
            get { return myLei_Transparencia_Aliquota_Estadual; }
        }

        /// <summary>
        /// Porcentagem da lei de transparência Esfera federal.
        /// </summary>
        public double Lei_Transparencia_Aliquota_Federal {
            get { return myLei_Transparencia_Aliquota_Federal; }
        }

        /// <summary>
        /// Classe Mascara_Unidade.
        /// </summary>
        public BriveVan.Objetos.Complexos.clsMascara_Unidade Mascara_Unidade {
            get {
                // Loads only when nothing is cached and a key exists; with an empty key the getter
                // returns null. When the shared connection is open the mask loads through it and
                // that connection stays open. Otherwise the new object opens its own connection
                // from the connection string, loads, and closes it, so the cached object holds a
                // closed connection.
                if (myMascara_Unidade == null && myFiot_pumc_fkey != string.Empty) {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open) {
                        myMascara_Unidade = new Complexos.clsMascara_Unidade(mySessao, myConexao);
                        myMascara_Unidade.ID = myFiot_pumc_fkey;

                        myMascara_Unidade.Carregar();
                    } else {
                        myMascara_Unidade = new Complexos.clsMascara_Unidade(mySessao, myConexao.String_Conexao);
                        myMascara_Unidade.ID = myFiot_pumc_fkey;

                        myMascara_Unidade.Carregar();
                        myMascara_Unidade.Conexao.Fechar();
                    }
                }
                return myMascara_Unidade;
            }
            set {
                myMascara_Unidade = value;
                // The null-conditional means assigning null clears both the cache and the key. The
                // key becomes empty, so the getter then returns null without loading a mask.
                myFiot_pumc_fkey = myMascara_Unidade?.ID ?? string.Empty;
            }
        }

        /// <summary>
        /// Descrição técnica do item da nota fiscal.
        /// </summary>
        public string Descricao_Tecnica {
            get {
                return myDescricao_Tecnica;
            }
            set {
                myDescricao_Tecnica = value;
            }
        }

        /// <summary>
        /// Código Especificador da Substituição Tributária.
        /// </summary>
        public string CEST {
            get { return myCEST; }
            set { myCEST = value; }
        }

        /// <summary>
        /// Indicador de Produção em Escala Relevante, conforme a legislação (TIPI - Tabela de incidência do IPI).
        /// </summary>
        public string indEscala {
            get { return myindEscala; }
            set { myindEscala = value; }
        }

        /// <summary>
        /// CNPJ do Fabricante da Mercadoria.
        /// </summary>
        /// <remarks>
        /// Obrigatório para produto em escala NÃO relevante.
        /// </remarks>
        /// <example>https://www.nfe.fazenda.gov.br/portal/listaConteudo.aspx?tipoConteudo=R8G76lQclfY=</example>
        public string CNPJFab {
            get { return myCNPJFab; }
            set { myCNPJFab = value; }
        }

        /// <summary>
        /// Código de Benefício Fiscal na UF aplicado ao item.
        /// </summary>
        /// <example>https://www.nfe.fazenda.gov.br/portal/listaConteudo.aspx?tipoConteudo=xChMUaXigas=</example>
        public string cBenef {
            get { return mycBenef; }
            set { mycBenef = value; }
        }

        /// <summary>
        /// Valor da BC do ICMS na UF de destino.
        /// </summary>
        public double ICMS_DIFAL_vBCUFDest {
            get { return myICMS_DIFAL_vBCUFDest; }
            set { myICMS_DIFAL_vBCUFDest = value; }
        }

        /// <summary>
        /// Percentual do ICMS relativo ao Fundo de Combate à Pobreza (FCP) na UF de destino.
        /// </summary>
        public double ICMS_DIFAL_pFCPUFDest {
            get { return myICMS_DIFAL_pFCPUFDest; }
            set { myICMS_DIFAL_pFCPUFDest = value; }
        }

        /// <summary>
        /// Alíquota interna da UF de destino
        /// </summary>
        public double ICMS_DIFAL_pICMSUFDest {
            get { return myICMS_DIFAL_pICMSUFDest; }
            set { myICMS_DIFAL_pICMSUFDest = value; }
        }

        /// <summary>
        /// Alíquota interestadual das UF envolvidas
        /// </summary>
        public double ICMS_DIFAL_pICMSInter {
            get { return myICMS_DIFAL_pICMSInter; }
            set { myICMS_DIFAL_pICMSInter = value; }
        }
        
        /// <summary>
        /// Percentual de partilha de ICMS para UF de destino
        /// </summary>
        public double ICMS_DIFAL_pICMSInterPart {
            get { return myICMS_DIFAL_pICMSInterPart; }
            set { myICMS_DIFAL_pICMSInterPart = value; }
        }

        /// <summary>
        /// Valor em reais do ICMS relativo ao Fundo de Combate à Pobreza (FCP) na UF de destino.
        /// </summary>
        public double ICMS_DIFAL_vFCPUFDest {
            get { return myICMS_DIFAL_vFCPUFDest; }
            set { myICMS_DIFAL_vFCPUFDest = value; }
        }

        /// <summary>
        /// Valor do ICMS de partilha para a UF de destino.
        /// </summary>
        public double ICMS_DIFAL_vICMSUFDest {
            get { return myICMS_DIFAL_vICMSUFDest; }
            set { myICMS_DIFAL_vICMSUFDest = value; }
        }

        /// <summary>
        /// Valor do ICMS de partilha para a UF do remetente.
        /// </summary>
        public double ICMS_DIFAL_vICMSUFRemet {
            get { return myICMS_DIFAL_vICMSUFRemet; }
            set { myICMS_DIFAL_vICMSUFRemet = value; }
        }

        /// <summary>
        /// Código de enquadramento legal do IPI, conforme tabela indicada no item 4 do Anexo VIII – Tabela de Código de Enquadramento Legal do IPI.
        /// </summary>
        public string CENQ_IPI {
            get { return myCENQ_IPI; }
            set { myCENQ_IPI = value; }
        }

        /// <summary>
        /// Cabeçalho da Nota Fiscal Própria.
        /// </summary>
        public BriveVan.Objetos.clsNota_Fiscal_Propria Nota_Fiscal_Propria {
            get {
                // Same lazy pattern as Mascara_Unidade, keyed by fiot_fiou_fkey. The loaded header
                // is a full clsNota_Fiscal_Propria object, fetched by Pkey rather than by ID.
                if (myNota_Fiscal_Propria == null && myFiot_fiou_fkey != string.Empty) {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open) {
                        myNota_Fiscal_Propria = new clsNota_Fiscal_Propria(mySessao, myConexao);
                        myNota_Fiscal_Propria.Pkey = myFiot_fiou_fkey;

                        myNota_Fiscal_Propria.Carregar();
                    } else {
                        myNota_Fiscal_Propria = new clsNota_Fiscal_Propria(mySessao, myConexao.String_Conexao);
                        myNota_Fiscal_Propria.Pkey = myFiot_fiou_fkey;

                        myNota_Fiscal_Propria.Carregar();
                        myNota_Fiscal_Propria.Conexao.Fechar();
                    }
                }
                return myNota_Fiscal_Propria;
            }
            set {
                myNota_Fiscal_Propria = value;
                // The assigned header must not be null, because its Pkey is copied into the key
                // right away. Unlike the Mascara_Unidade setter, there is no null-conditional
                // here.
                myFiot_fiou_fkey = myNota_Fiscal_Propria.Pkey;
            }
        }

        /// <summary>
        /// Valor do IOF do Item
        /// </summary>
        public double II_Valor_IOF {
            get { return myII_Valor_IOF; }
            set { myII_Valor_IOF = value; }
        }

        /// <summary>
        /// Valor da despesas aduaneiras do Item
        /// </summary>
        public double II_Valor_Despesas_Aduaneiras {
            get { return myII_Valor_Despesas_Aduaneiras; }
            set { myII_Valor_Despesas_Aduaneiras = value; }
        }

        /// <summary>
        /// Valor do Imposto de Importação do Item
        /// </summary>
        public double II_Valor {
            get { return myII_Valor; }
            set { myII_Valor = value; }
        }

        /// <summary>
        /// Valor da base de cálculo do Imposto de Importação do Item
        /// </summary>
        public double II_BC_Valor {
            get { return myII_BC_Valor; }
            set { myII_BC_Valor = value; }
        }

        /// <summary>
        /// Alíquota de redução base de cálculo.
        /// </summary>
        public double ICMS_Reducao_Aliquota {
            get { return myICMS_Reducao_Aliquota; }
            set { myICMS_Reducao_Aliquota = value; }
        }

        /// <summary>
        /// Filled from fiot_perc_iva; no tax value in this class is computed from it.
        /// </summary>
        public double IVA {
            get { return myIVA; }
            set { myIVA = value; }
        }

        /// <summary>
        /// Código de Situação da Operação - Simples Nacional (CSOSN)
        /// </summary>
        public BriveVan.Objetos.NFe.clsCSOSN CSOSN {
            get {
                // Lazy load of the Simples Nacional situation code, keyed by fiot_cson_fkey, with
                // the same open-or-temporary connection choice as the other lazy getters.
                if (myCSOSN == null && myFiot_cson_fkey != string.Empty) {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open) {
                        myCSOSN = new NFe.clsCSOSN(mySessao, myConexao);
                        myCSOSN.ID = myFiot_cson_fkey;

                        myCSOSN.Carregar();
                    } else {
                        myCSOSN = new NFe.clsCSOSN(mySessao, myConexao.String_Conexao);
                        myCSOSN.ID = myFiot_cson_fkey;

                        myCSOSN.Carregar();
                        myCSOSN.Conexao.Fechar();
                    }
                }
                return myCSOSN;
            }
            set {
                myCSOSN = value;
                // Reads value.ID directly, so assigning null is not possible here; the key and the
                // cache always change together.
                myFiot_cson_fkey = myCSOSN.ID;
            }
        }
        /// <summary>
        /// Total dos impostos da Lei da Transparência
        /// </summary>
        public double Lei_Transparencia_Valor_Total {
            get {
                // Adds the three values after each has been rounded, so small rates can disappear.
                // With a base of 1.00 and three rates of 0.4, each share is 0.004 and rounds to
                // 0.00, so the total is 0; a single 1.2 rate on the same base would give 0.012,
                // rounded to 0.01.
                return Lei_Transparencia_Valor_Municipal + Lei_Transparencia_Valor_Estadual + Lei_Transparencia_Valor_Federal;
            }
        }

        /// <summary>
        /// Dados de Comércio Exterior
        /// </summary>
        public List<BriveVan.Objetos.clsNota_Fiscal_Propria_Item_Exportacao> Informacoes_Exportacao {
            get { return myInformacoes_Exportacao; }
            set { myInformacoes_Exportacao = value; }
        }

        /// <summary>
        /// Valor da Base de Calculo do COFINS
        /// </summary>
        public double COFINS_BC_Valor {
            get { return myCOFINS_BC_Valor; }
            set { myCOFINS_BC_Valor = value; }
        }

        /// <summary>
        /// Alíquota do COfins
        /// </summary>
        public double COFINS_Aliquota {
            get { return myCOFINS_Aliquota; }
            set { myCOFINS_Aliquota = value; }
        }

        /// <summary>
        /// Valor do Cofins
        /// </summary>
        public double COFINS_Valor {
            get { return myCOFINS_Valor; }
            set { myCOFINS_Valor = value; }
        }

        /// <summary>
        /// Valor da Base de Calculo do PIS
        /// </summary>
        public double PIS_BC_Valor {
            get { return myPIS_BC_Valor; }
            set { myPIS_BC_Valor = value; }
        }

        /// <summary>
        /// Alíquota do PIS
        /// </summary>
        public double PIS_Aliquota {
            get { return myPIS_Aliquota; }
            set { myPIS_Aliquota = value; }
        }

        /// <summary>
        /// Valor do PIS
        /// </summary>
        public double PIS_Valor {
            get { return myPIS_Valor; }
            set { myPIS_Valor = value; }
        }

        /// <summary>
        /// Valor da Base de Calculo do IPI
        /// </summary>
        public double IPI_BC_Valor {
            get { return myIPI_BC_Valor; }
            set { myIPI_BC_Valor = value; }
        }

        /// <summary>
        /// Alíquota do IPI
        /// </summary>
        public double IPI_Aliquota {
            get { return myIPI_Aliquota; }
            set { myIPI_Aliquota = value; }
        }

        /// <summary>
        /// Valor do IPI
        /// </summary>
        public double IPI_Valor {
            get { return myIPI_Valor; }
            set { myIPI_Valor = value; }
        }

        /// <summary>
        /// Valor do ICMS ST
        /// </summary>
        public double ICMS_ST_Valor {
            get { return myICMS_ST_Valor; }
            set { myICMS_ST_Valor = value; }
        }

        /// <summary>
        /// Alíquota do ICMS ST
        /// </summary>
        public double ICMS_ST_Aliquota {
            get { return myICMS_ST_Aliquota; }
            set { myICMS_ST_Aliquota = value; }
        }

        /// <summary>
        /// Valor da Base de Calculo do ICMS ST
        /// </summary>
        public double ICMS_ST_BC_Valor {
            get { return myICMS_ST_BC_Valor; }
            set { myICMS_ST_BC_Valor = value; }
        }

        /// <summary>
        /// Valor do ICMS do Item
        /// </summary>
        public double ICMS_Valor {
            get { return myICMS_Valor; }
            set { myICMS_Valor = value; }
        }

        /// <summary>
        /// Alíquota do ICMS do Item
        /// </summary>
        public double ICMS_Aliquota {
            get { return myICMS_Aliquota; }
            set { myICMS_Aliquota = value; }
        }

        /// <summary>
        /// Valor da Base de Calculo do ICMS do Item
        /// </summary>
        public double ICMS_BC_Valor {
            get { return myICMS_BC_Valor; }
            set { myICMS_BC_Valor = value; }
        }

        /// <summary>
        /// Tipo de Movimento do Item
        /// </summary>
        public BriveVan.Objetos.clsTipo_Movimento Tipo_Movimento {
            get {
                // Lazy load of the movement type keyed by fiou_moty_fkey; like the header, it is
                // fetched by Pkey, not ID.
                if (myTipo_Movimento == null && myFiou_moty_fkey != string.Empty) {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open) {
                        myTipo_Movimento = new clsTipo_Movimento(mySessao, myConexao);
                        myTipo_Movimento.Pkey = myFiou_moty_fkey;

                        myTipo_Movimento.Carregar();
                    } else {
                        myTipo_Movimento = new clsTipo_Movimento(mySessao, myConexao.String_Conexao);
                        myTipo_Movimento.Pkey = myFiou_moty_fkey;

                        myTipo_Movimento.Carregar();
                        myTipo_Movimento.Conexao.Fechar();
                    }
                }
                return myTipo_Movimento;
            }
            set {
                myTipo_Movimento = value;
                // As with the other setters that read the key from value, the assigned object must
                // not be null.
                myFiou_moty_fkey = myTipo_Movimento.Pkey;
            }
        }

        /// <summary>
        /// CST da cofins
        /// </summary>
        public BriveVan.Objetos.clsCST_COFINS CST_COFINS {
            get {
                // Lazy load keyed by fiot_cstc_fkey. The key is read without trimming, so the
                // empty-string test only matches a truly empty column value.
                if (myCST_COFINS == null && myFiot_cstc_fkey != string.Empty) {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open) {
                        myCST_COFINS = new clsCST_COFINS(mySessao, myConexao);
                        myCST_COFINS.ID = myFiot_cstc_fkey;

                        myCST_COFINS.Carregar();
                    } else {
                        myCST_COFINS = new clsCST_COFINS(mySessao, myConexao.String_Conexao);
                        myCST_COFINS.ID = myFiot_cstc_fkey;

                        myCST_COFINS.Carregar();
                        myCST_COFINS.Conexao.Fechar();
                    }
                }
                return myCST_COFINS;
            }
            set {
                myCST_COFINS = value;
                myFiot_cstc_fkey = myCST_COFINS.ID;
            }
        }

        /// <summary>
        /// CST do PIS
        /// </summary>
        public BriveVan.Objetos.clsCST_PIS CST_PIS {
            get {
                // Lazy load keyed by fiot_cstp_fkey, following the same open-or-temporary
                // connection rule.
                if (myCST_PIS == null && myFiot_cstp_fkey != string.Empty) {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open) {
                        myCST_PIS = new clsCST_PIS(mySessao, myConexao);
                        myCST_PIS.ID = myFiot_cstp_fkey;

                        myCST_PIS.Carregar();
                    } else {
                        myCST_PIS = new clsCST_PIS(mySessao, myConexao.String_Conexao);
                        myCST_PIS.ID = myFiot_cstp_fkey;

                        myCST_PIS.Carregar();
                        myCST_PIS.Conexao.Fechar();
                    }
                }
                return myCST_PIS;
            }
            set {
                myCST_PIS = value;
                myFiot_cstp_fkey = myCST_PIS.ID;
            }
        }

        /// <summary>
        /// CST do IPI
        /// </summary>
        public BriveVan.Objetos.clsCST_IPI CST_IPI {
            get {
                // Lazy load keyed by fiot_csti_fkey. CENQ_IPI is a separate plain field and is not
                // derived from this object.
                if (myCST_IPI == null && myFiot_csti_fkey != string.Empty) {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open) {
                        myCST_IPI = new clsCST_IPI(mySessao, myConexao);
                        myCST_IPI.ID = myFiot_csti_fkey;

                        myCST_IPI.Carregar();
                    } else {
                        myCST_IPI = new clsCST_IPI(mySessao, myConexao.String_Conexao);
                        myCST_IPI.ID = myFiot_csti_fkey;

                        myCST_IPI.Carregar();
                        myCST_IPI.Conexao.Fechar();
                    }
                }
                return myCST_IPI;
            }
            set {
                myCST_IPI = value;
                myFiot_csti_fkey = myCST_IPI.ID;
            }
        }

        /// <summary>
        /// CST do ICMS do item
        /// </summary>
        public BriveVan.Objetos.clsCST_ICMS CST_ICMS {
            get {
                // Lazy load of the ICMS situation code from the untrimmed fiot_prod_trib_situ key.
                if (myCST_ICMS == null && myfiot_prod_trib_situ != string.Empty) {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open) {
                        myCST_ICMS = new clsCST_ICMS(mySessao, myConexao);
                        myCST_ICMS.ID = myfiot_prod_trib_situ;

                        myCST_ICMS.Carregar();
                    } else {
                        myCST_ICMS = new clsCST_ICMS(mySessao, myConexao.String_Conexao);
                        myCST_ICMS.ID = myfiot_prod_trib_situ;

                        myCST_ICMS.Carregar();
                        myCST_ICMS.Conexao.Fechar();
                    }
                }
                return myCST_ICMS;
            }
            set {
                myCST_ICMS = value;
                myfiot_prod_trib_situ = myCST_ICMS.ID;
            }
        }

        /// <summary>
        /// Origem do ICMS do Item
        /// </summary>
        public BriveVan.Objetos.clsCST_ICMS_Origem CST_ICMS_Origem {
            get {
                // Lazy load of the ICMS origin from the separate fiot_prod_trib_situ_a key; it is
                // independent of CST_ICMS.
                if (myCST_ICMS_Origem == null && myfiot_prod_trib_situ_a != string.Empty) {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open) {
                        myCST_ICMS_Origem = new clsCST_ICMS_Origem(mySessao, myConexao);
                        myCST_ICMS_Origem.ID = myfiot_prod_trib_situ_a;

                        myCST_ICMS_Origem.Carregar();
                    } else {
                        myCST_ICMS_Origem = new clsCST_ICMS_Origem(mySessao, myConexao.String_Conexao);
                        myCST_ICMS_Origem.ID = myfiot_prod_trib_situ_a;

                        myCST_ICMS_Origem.Carregar();
                        myCST_ICMS_Origem.Conexao.Fechar();
                    }
                }
                return myCST_ICMS_Origem;
            }
            set {
                myCST_ICMS_Origem = value;
                myfiot_prod_trib_situ_a = myCST_ICMS_Origem.ID;
            }
        }

        /// <summary>
        /// Relacionamento com o Kardex
        /// </summary>
        public Complexos.clsKardex Kardex {
            get {
                // The key is an int, so "no kardex" is 0 rather than an empty string, and it is
                // converted to text for the loaded object's ID. There is no setter, so the link
                // only changes through a load.
                if (myKardex == null && myFiot_kard_fkey != 0) {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open) {
                        myKardex = new Complexos.clsKardex(mySessao, myConexao);
                        myKardex.ID = myFiot_kard_fkey.ToString();

                        myKardex.Carregar();
                    } else {
                        myKardex = new Complexos.clsKardex(mySessao, myConexao.String_Conexao);
                        myKardex.ID = myFiot_kard_fkey.ToString();

                        myKardex.Carregar();
                        myKardex.Conexao.Fechar();
                    }
                }
                return myKardex;
            }
        }

        /// <summary>
        /// Flag de movimentação de estoque
        /// </summary>
        public bool Movimentou_Estoque {
            get {
                // True only for a positive key. A blank column loads as 0 and counts as no
                // movement, and so would a negative value.
                return myFiot_kard_fkey > 0;
            }
        }

        /// <summary>
        /// Valor do desconto rateado no item da nota própria.
        /// </summary>
        public double Desconto_Rateado {
            get {
                return myDesconto_Rateado;
            }
            set {
                myDesconto_Rateado = value;
            }
        }

        /// <summary>
        /// Descrição do Item.
        /// </summary>
        public string Descricao {
            get {
                return myDescricao;
            }
            set {
                myDescricao = value;
            }
        }

        /// <summary>
        /// Código do Item.
        /// </summary>
        public string Codigo {
            get {
                return myCodigo;
            }
            set {
                myCodigo = value;
            }
        }

        /// <summary>
        /// Sequência do Item.
        /// </summary>
        /// <remarks>
        /// Sequência estabelecida e mantida no cadastro da Nota própria.
        /// </remarks>
        public int Sequencia {
            get {
                return mySequencia;
            }
            set {
                mySequencia = value;
            }
        }

        /// <summary>
        /// Declarações de Importação.
        /// </summary>
        public List<clsNota_Fiscal_Propria_Item_DI> Declaracoes_Importacao {
            get {
                return myDeclaracoes_Importacao;
            }
            set {
                myDeclaracoes_Importacao = value;
            }
        }

        /// <summary>
        /// Número de identificação da FCI – Ficha de Conteúdo de Importação.
        /// </summary>
        public Guid Numero_FCI {
            get {
                return myNumero_FCI;
            }
            set {
                myNumero_FCI = value;
            }
        }

        /// <summary>
        /// Posição do item no pedido do cliente.
        /// </summary>
        public string Posicao_Pedido_Compra_Cliente {
            get {
                return myPosicao_Pedido_Compra_Cliente;
            }
            set {
                myPosicao_Pedido_Compra_Cliente = value;
            }
        }

        /// <summary>
        /// Flag que indica se o item entra no total da Nota (vProd) ou apenas como informativo no pedido (inf prod).
        /// </summary>
        public bool Item_Entra_Total_Nota {
            get {
                return myItem_Entra_Total_Nota;
            }
            set {
                myItem_Entra_Total_Nota = value;
            }
        }

        /// <summary>
        /// Retorna o valor total deste Produto/Serviço: quantidade * valor unitário.
        /// </summary>
        public double Total_Produto_Servico {
            get {
                // Rounds the product to two decimals away from zero, so quantity 3 at 2.333 gives
                // 6.999, reported as 7.00. The IPI base fallback in _Carregar_Campos uses the same
                // product without rounding.
                return Math.Round(myQuantidade * myValor_Unitario, 2, MidpointRounding.AwayFromZero);
            }
        }

        /// <summary>
        /// Valor por unidade do produto ou serviço.
        /// </summary>
        public double Valor_Unitario {
            get {
                return myValor_Unitario;
            }
            set {
                myValor_Unitario = value;
            }
        }

        /// <summary>
        /// Quantidade do produto/serviço.
        /// </summary>
        public double Quantidade {
            get {
                return myQuantidade;
            }
            set {
                myQuantidade = value;
            }
        }

        /// <summary>
        /// Unidade de medida do produto ou serviço.
        /// </summary>
        public clsUnidade_Medida Unidade_Medida {
            get {
                // Lazy load of the unit of measure keyed by the trimmed fiot_prod_unit value.
                if (myUnidade_Medida == null && myFiot_prod_unit != string.Empty) {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open) {
                        myUnidade_Medida = new clsUnidade_Medida(mySessao, myConexao);
                        myUnidade_Medida.ID = myFiot_prod_unit;

                        myUnidade_Medida.Carregar();
                    } else {
                        myUnidade_Medida = new clsUnidade_Medida(mySessao, myConexao.String_Conexao);
                        myUnidade_Medida.ID = myFiot_prod_unit;

                        myUnidade_Medida.Carregar();
                        myUnidade_Medida.Conexao.Fechar();
                    }
                }
                return myUnidade_Medida;
            }
            set {
                myUnidade_Medida = value;
                myFiot_prod_unit = myUnidade_Medida.ID;
            }
        }

        /// <summary>
        /// CFOP do produto/serviço da Nota Fiscal.
        /// </summary>
        public clsCFOP CFOPP {
            get {
                // Lazy load of the CFOP keyed by the trimmed fiot_clas_fkey value. The property
                // name CFOPP is what callers must use.
                if (myCFOP == null && myFiot_clas_fkey != string.Empty) {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open) {
                        myCFOP = new clsCFOP(mySessao, myConexao);
                        myCFOP.ID = myFiot_clas_fkey;

                        myCFOP.Carregar();
                    } else {
                        myCFOP = new clsCFOP(mySessao, myConexao.String_Conexao);
                        myCFOP.ID = myFiot_clas_fkey;

                        myCFOP.Carregar();
                        myCFOP.Conexao.Fechar();
                    }
                }
                return myCFOP;
            }
            set {
                myCFOP = value;
                myFiot_clas_fkey = myCFOP.ID;
            }
        }

        /// <summary>
        /// Descrição do produto/serviço.
        /// </summary>
        public string Descricao_Mascarada {
            get {
                return myDescricao_Mascarada;
            }
            set {
                myDescricao_Mascarada = value;
            }
        }

        /// <summary>
        /// Número do pedido de compra do cliente.
        /// </summary>
        public string Numero_Pedido_Cliente {
            get { return myNumero_Pedido_Cliente; }
            set { myNumero_Pedido_Cliente = value; }
        }

        /// <summary>
        /// Produto/Serviço.
        /// </summary>
        public BriveVan.Objetos.clsProduto Produto {
            get {
                // Lazy load of the product. With no setter, this cache is only cleared by
                // _Carregar_Campos.
                if (myProduto == null && myFiot_prod_fkey != string.Empty) {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open) {
                        myProduto = new clsProduto(mySessao, myConexao);
                        myProduto.ID = myFiot_prod_fkey;

                        myProduto.Carregar();
                    } else {
                        myProduto = new clsProduto(mySessao, myConexao.String_Conexao);
                        myProduto.ID = myFiot_prod_fkey;

                        myProduto.Carregar();
                        myProduto.Conexao.Fechar();
                    }
                }
                return myProduto;
            }
        }

        /// <summary>
        /// Valor da desoneração da COFINS no item
        /// </summary>
        public double COFINS_Valor_Desoneracao {
            get { return myCOFINS_Valor_Desoneracao; }
            set { myCOFINS_Valor_Desoneracao = value; }
        }

        /// <summary>
        /// Valor da desoneração do PIS no item
        /// </summary>
        public double PIS_Valor_Desoneracao {
            get { return myPIS_Valor_Desoneracao; }
            set { myPIS_Valor_Desoneracao = value; }
        }

        /// <summary>
        /// Valor da desoneração do ICMS no item
        /// </summary>
        public double ICMS_Valor_Desoneracao {
            get { return myICMS_Valor_Desoneracao; }
            set { myICMS_Valor_Desoneracao = value; }
        }

        /// <summary>
        /// Alíquota do Imposto sobre Serviços de Qualquer Natureza (ISSQN).
        /// </summary>
        public double ISS_Aliquota {
            get { return myISS_Aliquota; }
            set { myISS_Aliquota = value; }
        }

        public string NFE_infAdProd_Usuario { 
            // The only user-editable half of the additional product information;
            // NFE_infAdProd_Total combines it with the system text.
            get => myNFE_infAdProd_Usuario; 
            set => myNFE_infAdProd_Usuario = value; 
        }

        /// <summary>
        /// Informações adicionais da operação preenchida pelo sistema, referente aos impostos de ICMS e Lei de Transparência
        /// </summary>
        public string NFE_infAdProd_Sistema { 
            // Read-only. Atualizar_Informacao_Adicional_Item writes the same database column but
            // does not refresh this field.
            get => myNFE_infAdProd_Sistema;
        }

        /// <summary>
        /// Junção das informações adicionais da operação preenchida pelo sistema e pelo usuário, senparadas por um espaço
        /// </summary>
        public string NFE_infAdProd_Total { 
            // Joins system and user text with one space, then trims, so an empty half leaves no
            // stray space: system "A" and user "" give "A", and two empty halves give "".
            get => (myNFE_infAdProd_Sistema + " " + myNFE_infAdProd_Usuario).Trim(); 
        }
        #endregion

        #region Variáveis
        /// <summary>
        /// Pkey and ID are alternative identifiers for Carregar. An empty Pkey and the
        /// Int32.MinValue default for ID both count as "not set".
        /// </summary>
        public string Pkey { get; set; } = String.Empty;
        public int ID { get; set; } = Int32.MinValue;
        /// <summary>
        /// These auto-properties have no lazy loading; they keep their zero defaults until
        /// _Carregar_Campos copies the matching fiot_* columns.
        /// </summary>
        public double ICMS_vBCSTRet { get; set; } = 0;
        public double ICMS_pST { get; set; } = 0;
        public double ICMS_vICMSSTRet { get; set; } = 0;
        public double ICMS_pICMSST { get; set; } = 0;
        public double ICMS_vBCFCP { get; set; } = 0;
        public double ICMS_pFCP { get; set; } = 0;
        public double ICMS_vFCP { get; set; } = 0;
        public double ICMS_vBCFCPST { get; set; } = 0;
        public double ICMS_pFCPST { get; set; } = 0;
        public double ICMS_vFCPST { get; set; } = 0;
        public double PISST_vBC { get; set; } = 0;
        public double PISST_vPIS { get; set; } = 0;
        public double COFINSST_vBC { get; set; } = 0;
        public double COFINSST_vCOFINS { get; set; } = 0;
        public double IPI_qUnid { get; set; } = 0;
        public double IPI_vUnid { get; set; } = 0;
        public double ImpostoDevol_pDevol { get; set; } = 0;
        public double ImpostoDevol_vIPIDevol { get; set; } = 0;
        /// <summary>
        /// Defaults to "9" until _Carregar_Campos replaces it with the fiot_motDesICMS column text.
        /// </summary>
        public string NFE_motDesICMS { get; set; } = "9";
        #endregion

        #region Construtores
        /// <summary>
        /// The three constructors only choose how ClasseBase receives its connection: session only,
        /// a connection string, or an existing connection. Every lazy getter and procedure call
        /// later uses the resulting myConexao.
        /// </summary>
        public clsNota_Fiscal_Propria_Item(clsSessao objSessao) :
            base(objSessao) {
        }

        public clsNota_Fiscal_Propria_Item(clsSessao objSessao, string sString_Conexao) :
            base(objSessao, sString_Conexao) {
        }

        public clsNota_Fiscal_Propria_Item(clsSessao objSessao, EVRANO.ConexaoSqlClient objConexao) :
            base(objSessao, objConexao) {
        }
        #endregion

        #region Métodos

        public void Salvar() {
        }

        /// <summary>
        /// Loads the item by ID or Pkey and returns whether a row was found. On success the fields,
        /// the lazy caches and both child lists are refreshed.
        /// </summary>
        public bool Carregar() {
            // At least one identifier is required. ID is used whenever it is zero or more, so when
            // both are set the ID-based procedure runs and Pkey is ignored for the lookup.
            if (string.IsNullOrWhiteSpace(Pkey) && ID < 0) {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure cmdQry;

            if (ID >= 0) {
                cmdQry = new Stored_Procedure("sp_clsNota_Fiscal_Propria_item_Carregar_ID");
                cmdQry.Adicionar_Parametro("@fiot_id", System.Data.SqlDbType.Int, ID, false);
            } else {
                cmdQry = new Stored_Procedure("sp_EVRANO_clsNota_Fiscal_Propria_Item_Carregar_ID");
                cmdQry.Adicionar_Parametro("@fiot_pkey", System.Data.SqlDbType.Char, Pkey, false);
            }

            // Only the query itself is wrapped. Exceptions raised later while copying columns in
            // _Carregar_Campos, or while loading child lists, are not passed through
            // Erros.Traduzir_Erro.
            try {
                myConexao.Carregar_Stored_Procedure(cmdQry);
            } catch (Exception ex) {
                throw Erros.Traduzir_Erro(ex);
            }

            // Only the first row of the first table is used. With no row, every field keeps its
            // previous value and the method returns false.
            if (cmdQry.Retorno_DataSet.Tables[0].Rows.Count > 0) {
                _Carregar_Campos(cmdQry.Retorno_DataSet);
            }

            bool bReturn = (cmdQry.Retorno_DataSet.Tables[0].Rows.Count > 0);

            // The dataset is disposed only after _Carregar_Campos has copied every value out of
            // it.
            cmdQry.Retorno_DataSet.Dispose();
            cmdQry = null;

            return bReturn;
        }

        /// <summary>
        /// Copies the first row of the result into the fields and resets most cached related
        /// objects so that they reload from the new keys. It ends by loading the child lists, which
        /// query by the Pkey set here.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry) {
            // The loaded flag is set before any column is read, so it is already true if a later
            // conversion throws.
            myCarregado = true;

            // ID and Pkey are both replaced from the row, so a load by ID also fills Pkey, which
            // the child queries and all write methods depend on.
            ID = Convert.ToInt32(dsQry.Tables[0].Rows[0]["fiot_id"]);
            Pkey = dsQry.Tables[0].Rows[0]["fiot_pkey"].ToString();

            myFiot_prod_fkey = dsQry.Tables[0].Rows[0]["fiot_prod_fkey"].ToString();
            myProduto = null;

            myICMS_Valor_Desoneracao = Convert.ToDouble(dsQry.Tables[0].Rows[0]["fiot_desoneracao_icms"]);
            myPIS_Valor_Desoneracao = Convert.ToDouble(dsQry.Tables[0].Rows[0]["fiot_desoneracao_pis"]);
            myCOFINS_Valor_Desoneracao = Convert.ToDouble(dsQry.Tables[0].Rows[0]["fiot_desoneracao_cofins"]);

            // Some text columns are trimmed and several key columns further down are not;
            // untrimmed keys keep whatever spacing the column returns.
            myNumero_Pedido_Cliente = dsQry.Tables[0].Rows[0]["fiot_cust_invo"].ToString().Trim();

            myDescricao_Mascarada = dsQry.Tables[0].Rows[0]["fiot_prod_desc_mascara"].ToString().Trim();
            
            myFiot_clas_fkey = dsQry.Tables[0].Rows[0]["fiot_clas_fkey"].ToString().Trim();
            myCFOP = null;

            myFiot_prod_unit = dsQry.Tables[0].Rows[0]["fiot_prod_unit"].ToString().Trim();
            myUnidade_Medida = null;

            myQuantidade = Convert.ToDouble(dsQry.Tables[0].Rows[0]["fiot_qty"]);
            myValor_Unitario = Convert.ToDouble(dsQry.Tables[0].Rows[0]["fiot_unit_pric"]);

            // A direct cast: the column must come back as a non-null boolean, otherwise the cast
            // throws.
            myItem_Entra_Total_Nota = (bool)dsQry.Tables[0].Rows[0]["fiot_entra_total_nf"];

            myPosicao_Pedido_Compra_Cliente = dsQry.Tables[0].Rows[0]["fiot_num_item_pc"].ToString().Trim();

            // The FCI number is parsed only when the column text is non-empty. Guid.Parse throws
            // on text that is not a valid GUID.
            if (dsQry.Tables[0].Rows[0]["fiot_numero_fci"].ToString() != string.Empty) {
                myNumero_FCI = Guid.Parse(dsQry.Tables[0].Rows[0]["fiot_numero_fci"].ToString());
            }

            // The value goes through its text form and Convert.ToInt16, so a value outside the
            // Int16 range throws OverflowException.
            mySequencia = Convert.ToInt16(dsQry.Tables[0].Rows[0]["fiot_sequ"].ToString());

            myCodigo = dsQry.Tables[0].Rows[0]["fiot_prod_bar__code"].ToString().Trim();
            myDescricao = dsQry.Tables[0].Rows[0]["fiot_prod_desc"].ToString().Trim();

            myDesconto_Rateado = Convert.ToDouble(dsQry.Tables[0].Rows[0]["fiot_desconto_rateado_valor"]);

            // A blank or whitespace kardex column becomes 0, which Kardex and Movimentou_Estoque
            // treat as no link; otherwise the value must convert to an int.
            if (!string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["fiot_kard_fkey"].ToString())) myFiot_kard_fkey = Convert.ToInt32(dsQry.Tables[0].Rows[0]["fiot_kard_fkey"]); else myFiot_kard_fkey = 0;
            myKardex = null;

            myfiot_prod_trib_situ_a = dsQry.Tables[0].Rows[0]["fiot_prod_trib_situ_a"].ToString();
            myCST_ICMS_Origem = null;

            myfiot_prod_trib_situ = dsQry.Tables[0].Rows[0]["fiot_prod_trib_situ"].ToString();
            myCST_ICMS = null;

            myFiot_csti_fkey = dsQry.Tables[0].Rows[0]["fiot_csti_fkey"].ToString();
            myCST_IPI = null;

            myCENQ_IPI = dsQry.Tables[0].Rows[0]["fiot_spcei_id"].ToString();

            myFiot_cstp_fkey = dsQry.Tables[0].Rows[0]["fiot_cstp_fkey"].ToString();
            myCST_PIS = null;

            myFiot_cstc_fkey = dsQry.Tables[0].Rows[0]["fiot_cstc_fkey"].ToString();
            myCST_COFINS = null;

            myFiou_moty_fkey = dsQry.Tables[0].Rows[0]["fiou_moty_fkey"].ToString();
            myTipo_Movimento = null;

            // The ICMS base, rate and value are stored as loaded; the class never recomputes one
            // from the others.
            myICMS_BC_Valor = Convert.ToDouble(dsQry.Tables[0].Rows[0]["fiot_icms_valor_base"]);
            myICMS_Aliquota = Convert.ToDouble(dsQry.Tables[0].Rows[0]["fiot_tax1_rate"]);
            myICMS_Valor = Convert.ToDouble(dsQry.Tables[0].Rows[0]["fiot_icms_valor"]);

            myICMS_ST_BC_Valor = Convert.ToDouble(dsQry.Tables[0].Rows[0]["fiot_icms_valor_base_subst_trib"]);
            myICMS_ST_Aliquota = Convert.ToDouble(dsQry.Tables[0].Rows[0]["fiot_icms_pICMSST"]);
            myICMS_ST_Valor = Convert.ToDouble(dsQry.Tables[0].Rows[0]["fiot_icms_valor_subst_trib"]);

            //condição que atribui quantidade * valor unitário para ipi_vBC quando ipi for maior que zero e a base estiver zerada
            if (Convert.ToDouble(dsQry.Tables[0].Rows[0]["fiot_ipi_valor"]) > 0 && Convert.ToDouble(dsQry.Tables[0].Rows[0]["fiot_ipi_valor_bc"]) == 0)
            {
                // When an IPI value exists but its stored base is zero, the base becomes quantity
                // times unit price, unrounded. Quantity 4 at 2.5 with fiot_ipi_valor 1.0 and base
                // 0 gives a base of 10; a positive stored base is always kept.
                myIPI_BC_Valor = myQuantidade * myValor_Unitario;
            }
            else
            {
                myIPI_BC_Valor = Convert.ToDouble(dsQry.Tables[0].Rows[0]["fiot_ipi_valor_bc"]);
            }
            // The IPI rate and value are always taken from the row, even when the base above was
            // derived.
            myIPI_Aliquota = Convert.ToDouble(dsQry.Tables[0].Rows[0]["fiot_tax2_rate"]);
            myIPI_Valor = Convert.ToDouble(dsQry.Tables[0].Rows[0]["fiot_ipi_valor"]);

            myPIS_BC_Valor = Convert.ToDouble(dsQry.Tables[0].Rows[0]["fiot_pis_valor_bc"]);
            myPIS_Aliquota = Convert.ToDouble(dsQry.Tables[0].Rows[0]["fiot_pis_aliq"]);
            myPIS_Valor = Convert.ToDouble(dsQry.Tables[0].Rows[0]["fiot_pis_valor"]);

            // Unit-based IPI fields are written through the public auto-properties rather than
            // private fields.
            IPI_qUnid   = Convert.ToDouble(dsQry.Tables[0].Rows[0]["fiot_ipi_qUnid"]);
            IPI_vUnid   = Convert.ToDouble(dsQry.Tables[0].Rows[0]["fiot_ipi_vUnid"]);

            myCOFINS_BC_Valor = Convert.ToDouble(dsQry.Tables[0].Rows[0]["fiot_cofins_valor_bc"]);
            myCOFINS_Aliquota = Convert.ToDouble(dsQry.Tables[0].Rows[0]["fiot_cofins_aliq"]);
            myCOFINS_Valor = Convert.ToDouble(dsQry.Tables[0].Rows[0]["fiot_cofins_valor"]);

            // The IVA percentage and the ICMS reduction rate are stored separately; no base shown
            // here is adjusted by them.
            myIVA = Convert.ToDouble(dsQry.Tables[0].Rows[0]["fiot_perc_iva"]);
            myICMS_Reducao_Aliquota = Convert.ToDouble(dsQry.Tables[0].Rows[0]["fiot_tax1_redu"]);

            myII_BC_Valor = Convert.ToDouble(dsQry.Tables[0].Rows[0]["fiot_ii_valor_base_calculo"]);
            myII_Valor = Convert.ToDouble(dsQry.Tables[0].Rows[0]["fiot_ii_valor"]);
            myII_Valor_Despesas_Aduaneiras = Convert.ToDouble(dsQry.Tables[0].Rows[0]["fiot_ii_valor_desp_aduaneiras"]);
            myII_Valor_IOF = Convert.ToDouble(dsQry.Tables[0].Rows[0]["fiot_ii_valor_iof"]);

            myFiot_cson_fkey = dsQry.Tables[0].Rows[0]["fiot_cson_fkey"].ToString();
            myCSOSN = null;

            // The header key is refreshed and its cache cleared, so Nota_Fiscal_Propria reloads
            // the header that matches this row.
            myFiot_fiou_fkey = dsQry.Tables[0].Rows[0]["fiot_fiou_fkey"].ToString();
            myNota_Fiscal_Propria = null;

            myICMS_DIFAL_vBCUFDest = Convert.ToDouble(dsQry.Tables[0].Rows[0]["fiot_icms_vBCUFDest"]);
            myICMS_DIFAL_pFCPUFDest = Convert.ToDouble(dsQry.Tables[0].Rows[0]["fiot_icms_pFCPUFDest"]);
            myICMS_DIFAL_pICMSUFDest = Convert.ToDouble(dsQry.Tables[0].Rows[0]["fiot_icms_pICMSUFDest"]);
            myICMS_DIFAL_pICMSInter = Convert.ToDouble(dsQry.Tables[0].Rows[0]["fiot_icms_pICMSInter"]);
            myICMS_DIFAL_pICMSInterPart = Convert.ToDouble(dsQry.Tables[0].Rows[0]["fiot_icms_pICMSInterPart"]);
            myICMS_DIFAL_vFCPUFDest = Convert.ToDouble(dsQry.Tables[0].Rows[0]["fiot_icms_vFCPUFDest"]);
            myICMS_DIFAL_vICMSUFDest = Convert.ToDouble(dsQry.Tables[0].Rows[0]["fiot_icms_vICMSUFDest"]);
            myICMS_DIFAL_vICMSUFRemet = Convert.ToDouble(dsQry.Tables[0].Rows[0]["fiot_icms_vICMSUFRemet"]);

            myCEST = dsQry.Tables[0].Rows[0]["fiot_cest"].ToString();
            myindEscala = dsQry.Tables[0].Rows[0]["fiot_indEscala"].ToString();
            myCNPJFab = dsQry.Tables[0].Rows[0]["fiot_CNPJFab"].ToString();
            mycBenef = dsQry.Tables[0].Rows[0]["fiot_cBenef"].ToString();

            myISS_Aliquota = Convert.ToDouble(dsQry.Tables[0].Rows[0]["fiot_tax3_rate"]);

            myDescricao_Tecnica = dsQry.Tables[0].Rows[0]["fiot_prod_desc_tecn"].ToString();

            // The mask key is refreshed here, while the cached mask object, if any, stays as it
            // was.
            myFiot_pumc_fkey = dsQry.Tables[0].Rows[0]["fiot_pumc_fkey"].ToString();

            myLei_Transparencia_Aliquota_Federal = Convert.ToDouble(dsQry.Tables[0].Rows[0]["fiot_aliquota_transparencia_federal"]);
            myLei_Transparencia_Aliquota_Estadual = Convert.ToDouble(dsQry.Tables[0].Rows[0]["fiot_aliquota_transparencia_estadual"]);
            myLei_Transparencia_Aliquota_Municipal = Convert.ToDouble(dsQry.Tables[0].Rows[0]["fiot_aliquota_transparencia_municipal"]);

            myNFE_infAdProd_Usuario = dsQry.Tables[0].Rows[0]["fiot_nfe_inf_adic_user"].ToString();
            // Only this load and the initial empty value ever set the system text.
            myNFE_infAdProd_Sistema = dsQry.Tables[0].Rows[0]["fiot_nfe_inf_adic"].ToString();

            // The remaining ICMS, FCP, PIS/COFINS ST and return-tax fields are copied into the
            // auto-properties declared above.
            ICMS_vBCSTRet       = Convert.ToDouble(dsQry.Tables[0].Rows[0]["fiot_icms_vBCSTRet"]);
            ICMS_pST            = Convert.ToDouble(dsQry.Tables[0].Rows[0]["fiot_icms_pST"]);
            ICMS_vICMSSTRet     = Convert.ToDouble(dsQry.Tables[0].Rows[0]["fiot_icms_vICMSSTRet"]);
            ICMS_pICMSST        = Convert.ToDouble(dsQry.Tables[0].Rows[0]["fiot_icms_pICMSST"]);
            ICMS_vBCFCP         = Convert.ToDouble(dsQry.Tables[0].Rows[0]["fiot_icms_vBCFCP"]);
            ICMS_pFCP           = Convert.ToDouble(dsQry.Tables[0].Rows[0]["fiot_icms_pFCP"]);
            ICMS_vFCP           = Convert.ToDouble(dsQry.Tables[0].Rows[0]["fiot_icms_vFCP"]);
            ICMS_vBCFCPST       = Convert.ToDouble(dsQry.Tables[0].Rows[0]["fiot_icms_vBCFCPST"]);
            ICMS_pFCPST         = Convert.ToDouble(dsQry.Tables[0].Rows[0]["fiot_icms_pFCPST"]);
            ICMS_vFCPST         = Convert.ToDouble(dsQry.Tables[0].Rows[0]["fiot_icms_vFCPST"]);
            PISST_vBC           = Convert.ToDouble(dsQry.Tables[0].Rows[0]["fiot_pisst_vBC"]);
            PISST_vPIS          = Convert.ToDouble(dsQry.Tables[0].Rows[0]["fiot_pisst_vPIS"]);
            COFINSST_vBC        = Convert.ToDouble(dsQry.Tables[0].Rows[0]["fiot_cofinsst_vBC"]);
            COFINSST_vCOFINS    = Convert.ToDouble(dsQry.Tables[0].Rows[0]["fiot_cofinsst_vCOFINS"]);
            ImpostoDevol_pDevol = Convert.ToDouble(dsQry.Tables[0].Rows[0]["fiot_pDevol"]);
            ImpostoDevol_vIPIDevol = Convert.ToDouble(dsQry.Tables[0].Rows[0]["fiot_vIPIDevol"]);
            NFE_motDesICMS      = dsQry.Tables[0].Rows[0]["fiot_motDesICMS"].ToString();

            // Must run after Pkey is assigned above, since both procedures filter by it. These
            // queries run on myConexao without the error translation used in Carregar.
            _Carregar_Declaracoes_Importacao();
            _Carregar_Informacoes_Exportacao();
        }

        /// <summary>
        /// Remove a máscara utilizada para customizar a descrição do item.
        /// </summary>
        public void Limpar_Mascara() {
            // Clears the mask in the database by Pkey only. The in-memory mask key and cached mask
            // are untouched, so Mascara_Unidade keeps returning the old mask until the next
            // Carregar.
            Stored_Procedure cmdQry = new Stored_Procedure("sp_EVRANO_clsNota_Fiscal_Propria_Limpar_Mascara");
            cmdQry.Adicionar_Parametro("@fiot_pkey", System.Data.SqlDbType.Char, Pkey, false);

            myConexao.Executar_Stored_Procedure(cmdQry);
        }

        /// <summary>
        /// The procedure returns only declaration keys; each declaration is then loaded with its
        /// own Carregar on the shared connection, so n rows cost n + 1 queries.
        /// </summary>
        private void _Carregar_Declaracoes_Importacao() {
            Stored_Procedure cmdQry;

            cmdQry = new Stored_Procedure("sp_EVRANO_clsNota_Fiscal_Propria_Item__Carregar_Declaracoes_Importacao");

            cmdQry.Adicionar_Parametro("@ftdi_fiot_fkey", System.Data.SqlDbType.Char, Pkey, false);

            myConexao.Carregar_Stored_Procedure(cmdQry);

            // A new list replaces the old one even when the query returns no rows, leaving an
            // empty list rather than stale entries.
            myDeclaracoes_Importacao = new List<clsNota_Fiscal_Propria_Item_DI>();

            foreach (DataRow dr in cmdQry.Retorno_DataSet.Tables[0].Rows) {
                clsNota_Fiscal_Propria_Item_DI oDeclaracao = new clsNota_Fiscal_Propria_Item_DI(mySessao, myConexao);
                oDeclaracao.ID = dr["ftdi_pkey"].ToString();
                oDeclaracao.Carregar();

                myDeclaracoes_Importacao.Add(oDeclaracao);
            }

            cmdQry.Retorno_DataSet.Dispose();
            cmdQry = null;
        }

        /// <summary>
        /// Unlike the declarations, export entries are built directly from the returned columns,
        /// with no extra query per row.
        /// </summary>
        private void _Carregar_Informacoes_Exportacao() {
            Stored_Procedure cmdQry;

            cmdQry = new Stored_Procedure("sp_EVRANO_clsNota_Fiscal_Propria_Item__Carregar_Informacoes_Exportacao");

            cmdQry.Adicionar_Parametro("@itexp_fiot_fkey", System.Data.SqlDbType.Char, Pkey, false);

            myConexao.Carregar_Stored_Procedure(cmdQry);

            myInformacoes_Exportacao = new List<clsNota_Fiscal_Propria_Item_Exportacao>();

            foreach (DataRow dr in cmdQry.Retorno_DataSet.Tables[0].Rows) {
                clsNota_Fiscal_Propria_Item_Exportacao oInformacao = new clsNota_Fiscal_Propria_Item_Exportacao(mySessao, myConexao);
                oInformacao.Numero_Drawback = dr["itexp_numero_drawback"].ToString();
                oInformacao.Numero_Registro_Exportacao = dr["itexp_expor_indireta_numero_registro"].ToString();
                // The referenced access key is wrapped in a new clsChave_Acesso object before its
                // text is assigned, because the entry's reference starts out unset here.
                oInformacao.Chave_Acesso_Referenciada = new BriveVan.Objetos.NFe.clsChave_Acesso();
                oInformacao.Chave_Acesso_Referenciada.Chave_Acesso = dr["itexp_expor_indireta_chave_nfe_recebida"].ToString();
                oInformacao.Quantidade_Exportado = Convert.ToDouble(dr["itexp_expor_indireta_qtde"]);

                myInformacoes_Exportacao.Add(oInformacao);
            }

            cmdQry.Retorno_DataSet.Dispose();
            cmdQry = null;
        }

        #region Atualizar Informações Adicionais
        /// <summary>
        /// Writes the given text to fiot_nfe_inf_adic, the column that _Carregar_Campos reads into
        /// NFE_infAdProd_Sistema. The in-memory system text stays as it was until the next load,
        /// and Pkey is not checked here.
        /// </summary>
        public void Atualizar_Informacao_Adicional_Item(string sInformacao) {
            Stored_Procedure cmdUpdate;

            cmdUpdate = new Stored_Procedure("sp_EVRANO_clsNota_Fiscal_Propria_Item_Atualizar_Inf_Ad");

            cmdUpdate.Adicionar_Parametro("@fiot_pkey", SqlDbType.Char, Pkey, false);
            cmdUpdate.Adicionar_Parametro("@fiot_nfe_inf_adic", SqlDbType.VarChar, sInformacao, false);

            myConexao.Executar_Stored_Procedure(cmdUpdate);
        }
        #endregion

        #region Apuração de Custo
        /// <summary>
        /// Runs the selected cost calculations for this item, either directly or through the
        /// production order linked to it when explosion is requested and a technical sheet and
        /// order exist.
        /// </summary>
        public void Apurar_Custo(bool bCusto_Medio_Retroativo, bool bCusto_Medio_Atual, bool bCusto_Reposicao_Atual, bool bCusto_Ultima_Entrada, bool bExplodir_Ordem_Producao) {
            if (string.IsNullOrWhiteSpace(Pkey)) {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }
            // At least one of the four cost types is required; the explosion flag alone does not
            // count.
            if (!bCusto_Medio_Retroativo && !bCusto_Medio_Atual && !bCusto_Reposicao_Atual && !bCusto_Ultima_Entrada) {
                throw Erros.Traduzir_Erro(new ParametroInvalido_Exception("Nenhum tipo de custo informado para apuração"));
            }
            // Loads the item when it has not been loaded yet, so the product, header and kardex
            // keys used by the cost methods are filled.
            if (!Carregado) Carregar();

            Objetos.clsProduto_Ficha_Tecnica oFicha;
            clsOrdem_Producao oOP;

            Objetos.clsAlmoxarifado oAlmoxarifado = new clsAlmoxarifado(mySessao, myConexao);

            // The warehouse comes from the linked kardex movement when there is one, otherwise
            // from the fixed key below. The warehouse is used only on the paths that do not go
            // through a production order.
            if (Kardex != null)
                oAlmoxarifado.Pkey = Kardex.Almoxarifado.Pkey;
            else
                oAlmoxarifado.Pkey = "11111111-1111-1111-1111-111111111111";          

            // Without explosion the direct path runs. With explosion, a missing technical sheet or
            // a missing linked order falls back to the same direct path.
            if (!bExplodir_Ordem_Producao) {
                _Apurar_Custo_Sem_Explosao_OP(oAlmoxarifado, bCusto_Medio_Retroativo, bCusto_Medio_Atual, bCusto_Reposicao_Atual, bCusto_Ultima_Entrada);
            } else if (bExplodir_Ordem_Producao) {
                // Only whether a technical sheet exists matters here; its ID is not used further.
                oFicha = Pegar_Ficha_Tecnica();

                if (oFicha != null) {
                    oOP = Pegar_Ordem_Producao_Atrelada();

                    if (oOP != null) {
                        // já existe OP, atualizar
                        oOP.Conexao = myConexao;
                        // The order computes its own costs first; its Apuracao_* results are then
                        // written to this item in the same order as the direct path: replacement,
                        // current average, retroactive average, last entry.
                        oOP.Apurar_Custo(bCusto_Medio_Retroativo, bCusto_Medio_Atual, bCusto_Reposicao_Atual, bCusto_Ultima_Entrada);

                        if (bCusto_Reposicao_Atual) {
                            // On this path the replacement cost comes from the order and is saved
                            // together with the order key.
                            _Apurar_Custo_Reposicao_Atual_Atualizar_Apuracao(oOP.Apuracao_Custo_Reposicao_Atual, oOP);

                        }
                        if (bCusto_Medio_Atual) {
                            // No kardex reference is passed on the order path, so @kard_pkey is
                            // stored as null and @pror_pkey carries the order.
                            _Apurar_Custo_Medio_Atual_Atualizar_Apuracao(oOP.Apuracao_Custo_Medio_Atual, null, oOP);
                        }
                        if (bCusto_Medio_Retroativo) {
                            _Apurar_Custo_Medio_Retroativo_Atualizar_Apuracao(oOP.Apuracao_Custo_Medio_Retroativo, null, oOP);

                        }
                        if (bCusto_Ultima_Entrada) {
                            _Apurar_Custo_Ultima_Entrada_Atualizar_Apuracao(oOP.Apuracao_Custo_Ultima_Entrada, null, null, oOP);

                        }
                    } else {
                        // A technical sheet exists but no order is linked, so the costs are
                        // computed directly from this item.
                        _Apurar_Custo_Sem_Explosao_OP(oAlmoxarifado, bCusto_Medio_Retroativo, bCusto_Medio_Atual, bCusto_Reposicao_Atual, bCusto_Ultima_Entrada);
                    }

                } else {
                    // Without a technical sheet there is nothing to explode, so the direct path
                    // runs.
                    _Apurar_Custo_Sem_Explosao_OP(oAlmoxarifado, bCusto_Medio_Retroativo, bCusto_Medio_Atual, bCusto_Reposicao_Atual, bCusto_Ultima_Entrada);
                }
            }
        }

        /// <summary>
        /// Roda os tipos de apuração sem explodir OP
        /// </summary>
        private void _Apurar_Custo_Sem_Explosao_OP(clsAlmoxarifado objAlmoxarifado, bool bCusto_Medio_Retroativo, bool bCusto_Medio_Atual, bool bCusto_Reposicao_Atual, bool bCusto_Ultima_Entrada) {
            //Pega o Custo de Reposicao
            if (bCusto_Reposicao_Atual)
                _Apurar_Custo_Reposicao_Atual();

            //PEgar o Custo Médio Atual
            if (bCusto_Medio_Atual)
                _Apurar_Custo_Medio_Atual(objAlmoxarifado);

            //PEgar o Custo Médio Retroativo
            if (bCusto_Medio_Retroativo)
                _Apurar_Custo_Medio_Retroativo(objAlmoxarifado);

            //PEgar o Custo Ultima entrada
            if (bCusto_Ultima_Entrada)
                _Apurar_Custo_Ultima_Entrada();
        }

        /// <summary>
        /// Apurar o Custo de Última Entrada
        /// </summary>
        private void _Apurar_Custo_Ultima_Entrada() {
            // Tries three sources in turn: the last purchase on a third-party note item, then the
            // last kardex entry, and finally a zero cost with no reference.
            clsNota_Fiscal_Terceiros_Item oTerceiros_Item;

            Objetos.clsProduto oProduto = new Objetos.clsProduto(mySessao, myConexao);
            oProduto.ID = myFiot_prod_fkey;

            // The product object carries only the key from this item; the procedure-backed method
            // returns the cost and reports the note item it came from, or null.
            double dCustos = oProduto.Pegar_Custo_Ultima_Compra(out oTerceiros_Item);

            if (oTerceiros_Item != null) {
                _Apurar_Custo_Ultima_Entrada_Atualizar_Apuracao(dCustos, oTerceiros_Item, null, null);
            } else {
                // When no purchase item is found, the kardex lookup replaces dCustos and reports
                // the kardex entry it used.
                Objetos.Complexos.clsKardex oKardex = new Complexos.clsKardex(null);

                dCustos = oProduto.Pegar_Custo_Ultima_Entrada_Kardex(out oKardex);

                if (oKardex != null) {
                    _Apurar_Custo_Ultima_Entrada_Atualizar_Apuracao(dCustos, null, oKardex, null);
                } else {
                    // Neither source found anything, so zero is recorded with every reference
                    // null.
                    _Apurar_Custo_Ultima_Entrada_Atualizar_Apuracao(0, null, null, null);
                }

            }
        }

        /// <summary>
        /// Gravar os dados da apuração do Custo de Última Entrada
        /// </summary>
        private void _Apurar_Custo_Ultima_Entrada_Atualizar_Apuracao(double dCusto, clsNota_Fiscal_Terceiros_Item objItem, Objetos.Complexos.clsKardex objKardex, clsOrdem_Producao objOrdem_Producao) {
            // Saves the last-entry cost with at most one source reference; each caller passes only
            // one of the note item, the kardex entry or the order, and the others are sent as
            // DBNull.
            Stored_Procedure cmdUpdate = new Stored_Procedure("sp_EVRANO_clsNota_Fiscal_Propria_Item_Apurar_Custo_Ultima_Entrada_Atualizar_Apuracao");

            cmdUpdate.Adicionar_Parametro("@fiot_pkey", System.Data.SqlDbType.Char, Pkey, false);
            cmdUpdate.Adicionar_Parametro("@custo", System.Data.SqlDbType.Decimal, dCusto, false);

            if (objItem != null) cmdUpdate.Adicionar_Parametro("@fiit_pkey", System.Data.SqlDbType.Char, objItem.Pkey, false); else cmdUpdate.Adicionar_Parametro("@fiit_pkey", System.Data.SqlDbType.Char, DBNull.Value, false);
            if (objKardex != null) cmdUpdate.Adicionar_Parametro("@kard_pkey", System.Data.SqlDbType.Int, objKardex.ID, false); else cmdUpdate.Adicionar_Parametro("@kard_pkey", System.Data.SqlDbType.Int, DBNull.Value, false);
            // The order's Pkey is parsed as a GUID, so it must be valid GUID text or Guid.Parse
            // throws.
            if (objOrdem_Producao != null) cmdUpdate.Adicionar_Parametro("@pror_pkey", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(objOrdem_Producao.Pkey), false); else cmdUpdate.Adicionar_Parametro("@pror_pkey", System.Data.SqlDbType.UniqueIdentifier, DBNull.Value, false);

            myConexao.Executar_Stored_Procedure(cmdUpdate);
        }

        /// <summary>
        /// Apurar Custo Medio Retroativo
        /// </summary>
        private void _Apurar_Custo_Medio_Retroativo(clsAlmoxarifado objAlmoxarifado) {
            // The retroactive average comes from the linked kardex movement when the item moved
            // stock; otherwise it is computed for the note's issue date.
            Complexos.clsKardex oKardex;

            double custos = 0;

            if (Kardex != null) {
                oKardex = this.Kardex;
                // With a linked movement, the cost recorded on that movement is used as is, and
                // the movement itself becomes the reference.
                custos = Kardex.Custo_Movimento;
            } else {
                // A new header object is created from the key just to fetch the issue date,
                // without going through the lazy Nota_Fiscal_Propria property.
                clsNota_Fiscal_Propria oNota = new clsNota_Fiscal_Propria(this.mySessao, this.myConexao);
                oNota.Pkey = myFiot_fiou_fkey;
                DateTime dtEntrada = oNota.Pegar_Data_Emissao();

                oKardex = new Complexos.clsKardex(null);

                Objetos.clsProduto oProduto = new Objetos.clsProduto(null);
                oProduto.ID = myFiot_prod_fkey;

                // The warehouse computes the average cost at the issue date for this product and
                // reports the kardex entry it was based on.
                custos = objAlmoxarifado.Pegar_Custo_Medio(dtEntrada, oProduto, out oKardex);
            }
            _Apurar_Custo_Medio_Retroativo_Atualizar_Apuracao(custos, oKardex, null);
        }

        /// <summary>
        /// Gravar os dados resultantes da apuração de Custo Medio Retroativo
        /// </summary>
        private void _Apurar_Custo_Medio_Retroativo_Atualizar_Apuracao(double dCusto, Complexos.clsKardex objKardex, clsOrdem_Producao objOrdem_Producao) {
            // Saves the retroactive average with an optional kardex reference and an optional
            // order; a missing reference is sent as DBNull.
            Stored_Procedure cmdUpdate = new Stored_Procedure("sp_EVRANO_clsNota_Fiscal_Propria_Item_Apurar_Custo_Medio_Retroativo");

            cmdUpdate.Adicionar_Parametro("@fiot_pkey", System.Data.SqlDbType.Char, Pkey, false);
            cmdUpdate.Adicionar_Parametro("@custo", System.Data.SqlDbType.Decimal, dCusto, false);
            if (objKardex != null) cmdUpdate.Adicionar_Parametro("@kard_pkey", System.Data.SqlDbType.Int, objKardex.ID, false); else cmdUpdate.Adicionar_Parametro("@kard_pkey", System.Data.SqlDbType.Int, DBNull.Value, false);
            if (objOrdem_Producao != null) cmdUpdate.Adicionar_Parametro("@pror_pkey", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(objOrdem_Producao.Pkey), false); else cmdUpdate.Adicionar_Parametro("@pror_pkey", System.Data.SqlDbType.UniqueIdentifier, DBNull.Value, false);

            myConexao.Executar_Stored_Procedure(cmdUpdate);
        }

        /// <summary>
        /// Apurar o Custo Médio Atual
        /// </summary>
        private void _Apurar_Custo_Medio_Atual(clsAlmoxarifado objAlmoxarifado) {
            // Computes the average cost as of the database server's current date rather than the
            // local clock, then saves it with the kardex entry the warehouse reports.
            Complexos.clsKardex oKardex = new Complexos.clsKardex(null);

            Objetos.clsProduto oProduto = new Objetos.clsProduto(null);
            DateTime dtAtual = myConexao.Pegar_Data_Servidor();
            double custos = 0;

            oProduto.ID = myFiot_prod_fkey;
            custos = objAlmoxarifado.Pegar_Custo_Medio(dtAtual, oProduto, out oKardex);

            _Apurar_Custo_Medio_Atual_Atualizar_Apuracao(custos, oKardex, null);
        }

        /// <summary>
        /// Gravar os dados resultantes da apuração de Custo Medio Atual
        /// </summary>
        private void _Apurar_Custo_Medio_Atual_Atualizar_Apuracao(double dCusto, Objetos.Complexos.clsKardex objKardex, clsOrdem_Producao objOrdem_Producao) {
            // Saves the current average with the same optional kardex and order references as the
            // retroactive version, through its own procedure.
            Stored_Procedure cmdUpdate = new Stored_Procedure("sp_EVRANO_clsNota_Fiscal_Propria_Item_Apurar_Custo_Medio_Atual_Atualizar_Apuracao");

            cmdUpdate.Adicionar_Parametro("@fiot_pkey", System.Data.SqlDbType.Char, Pkey, false);
            cmdUpdate.Adicionar_Parametro("@custo", System.Data.SqlDbType.Decimal, dCusto, false);
            if (objKardex != null) cmdUpdate.Adicionar_Parametro("@kard_pkey", System.Data.SqlDbType.Int, objKardex.ID, false); else cmdUpdate.Adicionar_Parametro("@kard_pkey", System.Data.SqlDbType.Int, DBNull.Value, false);
            if (objOrdem_Producao != null) cmdUpdate.Adicionar_Parametro("@pror_pkey", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(objOrdem_Producao.Pkey), false); else cmdUpdate.Adicionar_Parametro("@pror_pkey", System.Data.SqlDbType.UniqueIdentifier, DBNull.Value, false);

            myConexao.Executar_Stored_Procedure(cmdUpdate);
        }

        /// <summary>
        /// Apurar o Custo de Reposição Atual
        /// </summary>
        private void _Apurar_Custo_Reposicao_Atual() {
            // Only the item key is sent; the procedure determines and stores the replacement cost
            // itself, with no value computed in this class.
            Stored_Procedure cmdUpdate = new Stored_Procedure("sp_EVRANO_clsNota_Fiscal_Propria_Item_Apurar_Custo_Reposicao_Atual_Cadastro");

            cmdUpdate.Adicionar_Parametro("@fiot_pkey", SqlDbType.Char, Pkey, false);

            myConexao.Executar_Stored_Procedure(cmdUpdate);
        }

        /// <summary>
        /// Gravar os dados resultantes da apuração de Custo de Reposição Atual
        /// </summary>
        private void _Apurar_Custo_Reposicao_Atual_Atualizar_Apuracao(double dCusto, clsOrdem_Producao objOrdem_Producao) {
            // Called only from the order path of Apurar_Custo. The order must not be null, because
            // its Pkey is parsed as a GUID unconditionally.
            Stored_Procedure cmdUpdate = new Stored_Procedure("sp_EVRANO_clsNota_Fiscal_Propria_Item_Apurar_Custo_Reposicao_Atual_Atualizar_Apuracao");

            cmdUpdate.Adicionar_Parametro("@fiot_pkey", System.Data.SqlDbType.Char, Pkey, false);
            cmdUpdate.Adicionar_Parametro("@custo", System.Data.SqlDbType.Decimal, dCusto, false);
            cmdUpdate.Adicionar_Parametro("@pror_pkey", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(objOrdem_Producao.Pkey), false);

            myConexao.Executar_Stored_Procedure(cmdUpdate);
        }

        /// <summary>
        /// Pegar a Ordem de Produção atrelada a este Movimento
        /// </summary>
        public clsOrdem_Producao Pegar_Ordem_Producao_Atrelada() {
            // A blank Pkey is rejected; a null Pkey would fail on Trim before the check.
            if (this.Pkey.Trim() == string.Empty) {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure oQry = new Stored_Procedure("sp_EVRANO_clsNota_Fiscal_Propria_Item_Pegar_Ordem_Producao_Atrelada");

            oQry.Adicionar_Parametro("@fiot_pkey", System.Data.SqlDbType.Char, this.Pkey, false);

            myConexao.Carregar_Stored_Procedure(oQry);

            if (oQry.Retorno_DataSet.Tables[0].Rows.Count > 0) {
                // Only the first row is used, and the returned order has just its Pkey set from
                // podp_pror_fkey and no connection; callers assign one before using it.
                clsOrdem_Producao oOrdem_Producao = new clsOrdem_Producao(mySessao);
                oOrdem_Producao.Pkey = oQry.Retorno_DataSet.Tables[0].Rows[0]["podp_pror_fkey"].ToString();

                return oOrdem_Producao;
            } else {
                return null;
            }
        }

        /// <summary>
        /// Pegar a Última Ordem Producao deste Movimento
        /// </summary>
        public clsOrdem_Producao Pegar_Ultima_Ordem_Producao() {
            // Same contract as Pegar_Ordem_Producao_Atrelada, but the procedure returns the key in
            // a pror_pkey column and this order also has no connection assigned.
            if (this.Pkey.Trim() == string.Empty) {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure oQry = new Stored_Procedure("sp_EVRANO_clsNota_Fiscal_Propria_Item_Pegar_Ultima_Ordem_Producao");

            oQry.Adicionar_Parametro("@fiot_pkey", System.Data.SqlDbType.Char, this.Pkey, false);

            myConexao.Carregar_Stored_Procedure(oQry);

            if (oQry.Retorno_DataSet.Tables[0].Rows.Count > 0) {
                clsOrdem_Producao oOrdem_Producao = new clsOrdem_Producao(mySessao);
                oOrdem_Producao.Pkey = oQry.Retorno_DataSet.Tables[0].Rows[0]["pror_pkey"].ToString();

                return oOrdem_Producao;
            } else {
                return null;
            }
        }

        /// <summary>
        /// Pegar a ficha técnica deste movimento.
        /// </summary>
        public Objetos.clsProduto_Ficha_Tecnica Pegar_Ficha_Tecnica() {
            // Returns a technical sheet with only its ID set from prod_prmo_fkey, or null when the
            // procedure returns no row.
            if (this.Pkey.Trim() == string.Empty) {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure oQry = new Stored_Procedure("sp_EVRANO_clsNota_Fiscal_Propria_Item_Pegar_Ficha_Tecnica");

            oQry.Adicionar_Parametro("@fiot_pkey", System.Data.SqlDbType.Char, this.Pkey, false);

            myConexao.Carregar_Stored_Procedure(oQry);

            if (oQry.Retorno_DataSet.Tables[0].Rows.Count > 0) {
                Objetos.clsProduto_Ficha_Tecnica oFicha = new clsProduto_Ficha_Tecnica(mySessao);
                oFicha.ID = oQry.Retorno_DataSet.Tables[0].Rows[0]["prod_prmo_fkey"].ToString();

                return oFicha;
            } else {
                return null;
            }
        }
        #endregion
        #region Controle de Separação de Mercadorias
        /// <summary>
        /// Retorna a descrição dos lotes deste movimento de venda
        /// </summary>
        public string Pegar_Resumo_Lotes() {
            // Returns the Lotes text of the first row, or an empty string when the procedure
            // returns nothing.
            if (Pkey.Trim() == string.Empty) {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure oQry = new Stored_Procedure("sp_clsNota_Fiscal_Propria_Item_Pegar_Resumo_Lotes");

            oQry.Adicionar_Parametro("@fiot_pkey", System.Data.SqlDbType.Char, this.Pkey, false);

            myConexao.Carregar_Stored_Procedure(oQry);

            if (oQry.Retorno_DataSet.Tables[0].Rows.Count > 0) {
                return oQry.Retorno_DataSet.Tables[0].Rows[0]["Lotes"].ToString();
            } else {
                return string.Empty;
            }
        }

        /// <summary>
        /// Registra a separação de mercadorias deste item
        /// </summary>
        public void Registrar_Separacao(double dQuantidade, string sLocalizacao = "", string sObservacoes = "") {
            // Records a separated quantity for this item; location and notes default to empty
            // strings, which are sent as they are rather than as null.
            if (Pkey.Trim() == string.Empty) {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure oQry = new Stored_Procedure("sp_clsNota_Fiscal_Propria_Item_Registrar_Separacao");

            // The current session ID is sent with every separation, so the session must already
            // exist.
            oQry.Adicionar_Parametro("@sessa_id",  System.Data.SqlDbType.Int, mySessao.ID, false);
            oQry.Adicionar_Parametro("@fiot_pkey", System.Data.SqlDbType.Char, this.Pkey, false);
            oQry.Adicionar_Parametro("@Quantidade", System.Data.SqlDbType.Decimal, dQuantidade, false);
            oQry.Adicionar_Parametro("@Localizacao", System.Data.SqlDbType.VarChar, sLocalizacao, false);
            oQry.Adicionar_Parametro("@Observacoes", System.Data.SqlDbType.VarChar, sObservacoes, false);

            myConexao.Executar_Stored_Procedure(oQry);

        }

        /// <summary>
        /// Retorna a quantidade pendente de separação deste item
        /// </summary>
        public double Pegar_Qtde_Pendente_Separacao() {
            // Reads the pending quantity from a procedure output parameter instead of a result
            // set.
            if (Pkey.Trim() == string.Empty) {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure cmdFuncao = new Stored_Procedure("sp_clsNota_Fiscal_Propria_Item_Pegar_Qtde_Pendente_Separacao");
            cmdFuncao.Adicionar_Parametro("@fiot_pkey",System.Data.SqlDbType.Char,this.Pkey,false);
            
            // The output parameter has to be declared before execution so that Retorno_Valor is
            // available afterwards.
            cmdFuncao.Adicionar_Parametro_Retorno("@Quantidade",System.Data.SqlDbType.Decimal);
            myConexao.Executar_Stored_Procedure(cmdFuncao);

            // The returned value is converted to double; the quantity calculation happens entirely
            // inside the procedure.
            return Convert.ToDouble(cmdFuncao.Retorno_Valor);
        }
        #endregion
        #endregion

    }
}
