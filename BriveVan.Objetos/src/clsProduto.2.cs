/*
 * Maps one product record to and from the database through stored procedures run on the connection
 * inherited from ClasseBaseV2. Carregar and its variants fetch a row and hand it to
 * _Carregar_Campos, which fills the plain properties and, for each related record, stores its key
 * and clears the cached object. The lazy getters then load that related object on first read,
 * reusing the shared connection when it is open or else opening and closing one of their own from
 * its connection string. Salvar picks insert or update by whether Pkey is blank and writes the
 * main row and the sixteen extension slots in one transaction. The Atualizar_ methods write a
 * narrow set of columns straight to the database, most without touching the in-memory value, and
 * the Pegar_ methods query values without changing the object.
 */
using System;
using System.Collections.Generic;
using CALTARIX;
using CALTARIX.Extensions;

using System.Data;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Contém informações do Produtoo
    /// </summary>
    [CALTARIX_TabelaMetadado("Product", "prod_pkey", true)]
    public class clsProduto : ClasseBaseV2<clsProduto>
    {
        /// <summary>
        /// Quantidade de extensões cadastrais permitidas
        /// </summary>
        const Int32 cntMaxExtensaoCadastral = 16;

        /// <summary>
        /// ID Do Produtoo
        /// </summary>
        [CALTARIX_CampometaDado("prod_pkey")]
        public string Pkey { get; set; } = string.Empty;

        /// <summary>
        /// Código resumido do produto
        /// </summary>
        [CALTARIX_CampometaDado("prod_codigo_resumido")]
        public Int32 Codigo_Resumido { get; set; } = Int32.MinValue;

        /// <summary>
        /// Lock flag read from prod_atualizacao_atributo_bloqueado by _Carregar_Campos, which is
        /// the only code here that assigns it. Inserir_Atributos writes the flag to the database
        /// only, so the value seen through the property changes after the next full load, not right
        /// after that call.
        /// </summary>
        private Boolean myAtualizacao_Atributo_Bloqueado = false;

        /// <summary>
        /// Propriedade somente leitura. Para alterar use Inserir_Atributos(List, Boolean)
        /// </summary>
        public Boolean Atualizacao_Atributo_Bloqueado
        {
            get { return myAtualizacao_Atributo_Bloqueado; }
        }

        /// <summary>
        /// Propriedade somente leitura. Para alterar use Inserir_Atributos(List, Boolean)
        /// </summary>
        public DateTime Data_Atualizacao_Atributo { get; private set; }
        /// <summary>
        /// Código CEST
        /// </summary>
        public string Codigo_CEST { get; set; } = string.Empty;

        /// <summary>
        /// Descrição Técnica em Português
        /// </summary>
        [CALTARIX_CampometaDado("prod_desc_tecn")]
        public string Descricao_Tecnica_PT { get; set; } = string.Empty;

        /// <summary>
        /// Descrição Técnica em Inglês
        /// </summary>
        [CALTARIX_CampometaDado("prod_desc_tecn_en")]
        public string Descricao_Tecnica_EN { get; set; } = string.Empty;

        /// <summary>
        /// Descrição Técnica em Espanhol
        /// </summary>
        [CALTARIX_CampometaDado("prod_desc_tecn_es")]
        public string Descricao_Tecnica_ES { get; set; } = string.Empty;

        /// <summary>
        /// Salvar sends no parameter for this value, and no column is read into it:
        /// _Carregar_Campos assigns it a fixed literal instead of a row value.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Decimal myPercentual_Gas_Natural = Decimal.Zero;
        /// <summary>
        /// [=CALTARIX_OBSOLETO("Produto.Descricao_Tecnica_PT")]
        /// </summary>
        public Decimal Percentual_Gas_Natural { get { return myPercentual_Gas_Natural; } set { myPercentual_Gas_Natural = value; } }
        /// <summary>
        /// Round-trips through prod_aliquota_cofins: _Carregar_Campos reads it with
        /// Convert.ToDecimal and no DBNull check, so a NULL there makes the load throw, and Salvar
        /// sends it back as a decimal on both insert and update.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Decimal myCOFINS_Aliquota = Decimal.Zero;
        /// <summary>
        /// [=CALTARIX_OBSOLETO("Produto.CST_COFINS.Aliquota")]
        /// </summary>
        public Decimal COFINS_Aliquota { get { return myCOFINS_Aliquota; } set { myCOFINS_Aliquota = value; } }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Decimal myPIS_Aliquota = Decimal.Zero;
        /// <summary>
        /// [=CALTARIX_OBSOLETO("Produto.CST_PIS.Aliquota")]
        /// </summary>
        public Decimal PIS_Aliquota { get { return myPIS_Aliquota; } set { myPIS_Aliquota = value; } }
        /// <summary>
        /// Mapped to prod_defa_tax2 in both directions. The CST_IPI key is a different field that
        /// Salvar turns into NULL when blank, while this rate is sent even when it is zero.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Decimal myIPI_Alíquota = Decimal.Zero;
        /// <summary>
        /// [=CALTARIX_OBSOLETO("Produto.CST_IPI.Aliquota")]
        /// </summary>
        public Decimal IPI_Aliquota { get { return myIPI_Alíquota; } set { myIPI_Alíquota = value; } }
        /// <summary>
        /// Loaded from and saved to prod_perc_iva. Zero is the default on a new object and is sent
        /// as a real zero, not as NULL.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Decimal myIVA = Decimal.Zero;
        /// <summary>
        /// [=CALTARIX_OBSOLETO("Produto.CST_ICMS_SN.IVA")]
        /// </summary>
        public Decimal IVA { get { return myIVA; } set { myIVA = value; } }

        /// <summary>
        /// [=CALTARIX_OBSOLETO("Produto.CST_ICMS_SN.Base_Calculo")]
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Decimal myICMS_Base_Calculo = Decimal.Zero;
        /// <summary>
        /// [=CALTARIX_OBSOLETO("Produto.CST_ICMS_SN.Base_Calculo")]
        /// </summary>
        public Decimal ICMS_Base_Calculo { get { return myICMS_Base_Calculo; } set { myICMS_Base_Calculo = value; } }

        /// <summary>
        /// Apelido do produto. Um nome livre para facilitar a busca na entrada de notas de compras.
        /// </summary>
        public string Apelido { get; set; } = string.Empty;
        /// <summary>
        /// Código da conta contabil de débito/crédito
        /// </summary>
        public string Codigo_Conta_Contabil_Analitica_Creditada_Debitada { get; set; } = string.Empty;

        /// <summary>
        /// Mapped to prod_defa_tax1. Salvar sends it next to the calculation base from
        /// ICMS_Base_Calculo (prod_defa_tax1_base), and _Carregar_Campos reads both columns without
        /// a DBNull check.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Decimal myICMS_Alíquota = Decimal.Zero;
        /// <summary>
        /// [=CALTARIX_OBSOLETO("Produto.CST_ICMS.Aliquota")]
        /// </summary>
        public Decimal ICMS_Aliquota { get { return myICMS_Alíquota; } set { myICMS_Alíquota = value; } }
        /// <summary>
        /// Replacement cost read from prod_buy__pric. Only _Carregar_Campos assigns it.
        /// Atualizar_Custo_Reposicao changes the column and Pegar_Custo_Reposicao reads the column
        /// directly, and neither of them touches this field.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Decimal myCusto_Reposicao = Decimal.Zero;

        /// <summary>
        /// Custo Última compra ou entrada do item. Apenas Leitura.
        /// </summary>
        [CALTARIX_CampometaDado("prod_buy__pric")]
        public Decimal Custo_Reposicao
        {
            get { return myCusto_Reposicao; }
            // Private so callers cannot change the cost in memory. Salvar sends no prod_buy__pric
            // parameter, so the column changes only through Atualizar_Custo_Reposicao.
            private set { myCusto_Reposicao = value; }
        }

        /// <summary>
        /// Indica se o produto é descartável (família nível 3 "01999999")
        /// </summary>
        public Boolean Eh_Produto_Descartavel
        {
            // Chooses its source by myCarregado. After any load that set the flag, the answer
            // comes from the cached family key with no query. An object that has only Pkey set
            // costs one stored procedure call on every read, because the looked-up key is not
            // kept.
            get
            {
                if (myCarregado)
                {
                    // A loaded product with no level-3 family key raises an error instead of
                    // returning false, so callers reading this flag must be ready for the
                    // exception.
                    if (string.IsNullOrWhiteSpace(myProd_Fal3_Fkey))
                    {
                        throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Familia_Nivel_3"));
                    }

                    // Exact string comparison against the fixed family key. _Carregar_Campos trims
                    // the key before storing it, so padding from a char column does not spoil the
                    // match on that path.
                    return myProd_Fal3_Fkey == "01999999";
                }
                else
                {
                    // Without a loaded row the lookup needs the primary key, so a blank Pkey
                    // throws before any database access.
                    if (string.IsNullOrWhiteSpace(Pkey))
                    {
                        throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Prod_Pkey"));
                    }

                    Stored_Procedure objSP = new Stored_Procedure("sp_EVRANO_clsProduto_Eh_Produto_Descartavel");

                    objSP.Adicionar_Parametro("@prod_pkey", SqlDbType.Char, Pkey);

                    // Runs on the shared connection and fills a DataSet. The family key read from
                    // it is not stored in myProd_Fal3_Fkey, so the next read queries again.
                    myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

                    // An empty result means the product does not exist. That is reported as a
                    // not-found error carrying the ID, not as false.
                    if (objSP.Retorno_DataSet.Tables[0].Rows.Count == 0)
                    {
                        throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.RegistroNaoEncontrado_Exception(string.Format("clsProduto: ID = '{0}'", Pkey)));
                    }

                    // Reads prod_fal3_fkey from the first row through ToString, so a NULL family
                    // gives an empty string and the result is false.
                    return objSP.Retorno_DataSet.Tables[0].Rows[0]["prod_fal3_fkey"].ToString() == "01999999";
                }
            }
        }

        /// <summary>
        /// Identifica se o produto é um serviço
        /// </summary>
        [CALTARIX_CampometaDado("prod_service")]
        public Boolean Eh_Servico { get; set; } = false;

        /// <summary>
        /// Código GTIN (Antigo Código de barras) do produto.
        /// </summary>
        public string Codigo_GTIN { get; set; } = string.Empty;

        /// <summary>
        /// Classificação fiscal
        /// </summary>
        [CALTARIX_CampometaDado("prod_fisc_clas")]
        public string NCM { get; set; } = string.Empty;

        /// <summary>
        /// Descrição
        /// </summary>
        [CALTARIX_CampometaDado("prod_desc")]
        public string Descricao { get; set; } = string.Empty;

        /// <summary>
        /// Descrição para emissão de documentos fiscais ECF.
        /// </summary>
        public string Descricao_SAT_ECF { get; set; } = string.Empty;

        /// <summary>
        /// Código do produto
        /// </summary>
        [CALTARIX_CampometaDado("prod_bar__code")]
        public string Codigo { get; set; } = string.Empty;

        /// <summary>
        /// Enviar para Loja Virtual
        /// </summary>
        public Boolean Loja_Virtual_Enviar { get; set; } = false;

        /// <summary>
        /// Data em que foi enviado o item para a loja virtual
        /// </summary>
        public DateTime Loja_Virtual_Data_Envio { get; set; } = DateTime.MinValue;

        /// <summary>
        /// Situação do produto na Loja Virtual
        /// </summary>
        public string Loja_Virtual_Situacao { get; set; } = string.Empty;

        /// <summary>
        /// Price list 1, the only one of the ten with a public setter. _Carregar_Campos maps NULL
        /// in prod_sell_price to zero. Salvar sends no price column, so setting this property alone
        /// persists nothing; Atualizar_Preco is the path that writes prices.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Decimal myPreco_01 = Decimal.Zero;
        /// <summary>
        /// Preço 01
        /// </summary>
        [CALTARIX_CampometaDado("prod_sell_price")]
        public Decimal Preco_01 { get { return myPreco_01; } set { myPreco_01 = value; } }

        /// <summary>
        /// Lists 2 to 10 have private setters and are filled only by _Carregar_Campos. Unlike list
        /// 1, their columns are converted without a DBNull check, so a NULL in any of them makes
        /// the load throw.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Decimal myPreco_02 = Decimal.Zero;

        /// <summary>
        /// Preço 02
        /// </summary>
        [CALTARIX_CampometaDado("prod_sell_pric2")]
        public Decimal Preco_02 { get { return myPreco_02; } private set { myPreco_02 = value; } }

        /// <summary>
        /// Read-only outside the class. To change it, call Atualizar_Preco with list 3 or the
        /// clsLista_Preco overload, then reload to see the new value here.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Decimal myPreco_03 = Decimal.Zero;

        /// <summary>
        /// Preço 03
        /// </summary>
        [CALTARIX_CampometaDado("prod_sell_pric3")]
        public Decimal Preco_03 { get { return myPreco_03; } private set { myPreco_03 = value; } }

        /// <summary>
        /// Set only during a load, from prod_sell_pric4.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Decimal myPreco_04 = Decimal.Zero;

        /// <summary>
        /// Preço 04
        /// </summary>
        [CALTARIX_CampometaDado("prod_sell_pric4")]
        public Decimal Preco_04 { get { return myPreco_04; } private set { myPreco_04 = value; } }

        /// <summary>
        /// Holds prod_sell_pric5 as of the last load; an Atualizar_Preco call does not refresh it.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Decimal myPreco_05 = Decimal.Zero;

        /// <summary>
        /// Preço 05
        /// </summary>
        [CALTARIX_CampometaDado("prod_sell_pric5")]
        public Decimal Preco_05 { get { return myPreco_05; } private set { myPreco_05 = value; } }

        /// <summary>
        /// Same load-only pattern as the other fixed lists, fed by prod_sell_pric6.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Decimal myPreco_06 = Decimal.Zero;

        /// <summary>
        /// Preço 06
        /// </summary>
        [CALTARIX_CampometaDado("prod_sell_pric6")]
        public Decimal Preco_06 { get { return myPreco_06; } private set { myPreco_06 = value; } }

        /// <summary>
        /// Filled from prod_sell_pric7; there is no public way to assign it.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Decimal myPreco_07 = Decimal.Zero;

        /// <summary>
        /// Preço 07
        /// </summary>
        [CALTARIX_CampometaDado("prod_sell_pric7")]
        public Decimal Preco_07 { get { return myPreco_07; } private set { myPreco_07 = value; } }

        /// <summary>
        /// Filled from prod_sell_pric8 during a load and not sent by Salvar.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Decimal myPreco_08 = Decimal.Zero;

        /// <summary>
        /// Preço 08
        /// </summary>
        [CALTARIX_CampometaDado("prod_sell_pric8")]
        public Decimal Preco_08 { get { return myPreco_08; } private set { myPreco_08 = value; } }


        /// <summary>
        /// Filled from prod_sell_pric9 during a load and not sent by Salvar.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Decimal myPreco_09 = Decimal.Zero;

        /// <summary>
        /// Preço 09
        /// </summary>
        [CALTARIX_CampometaDado("prod_sell_pric9")]
        public Decimal Preco_09 { get { return myPreco_09; } private set { myPreco_09 = value; } }

        /// <summary>
        /// Last of the fixed lists; 10 is the upper bound that Atualizar_Preco(Int32, ...) accepts
        /// for iLista_Fixa.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Decimal myPreco_10 = Decimal.Zero;

        /// <summary>
        /// Preço 10
        /// </summary>
        [CALTARIX_CampometaDado("prod_sell_pric10")]
        public Decimal Preco_10 { get { return myPreco_10; } private set { myPreco_10 = value; } }

        /// <summary>
        /// The margins are the writable counterpart of the price lists. Each of the ten is loaded
        /// from a gain column and sent back by every Salvar; list 1 uses the column name
        /// prod_gain_perc, and lists 2 to 10 use prod_gain_per2 to prod_gain_per10.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Decimal myMark_Up_Lista_01 = Decimal.Zero;
        /// <summary>
        /// Margem de utilizada no cálculo da lista de preço automático 01
        /// </summary>
        public Decimal Mark_Up_Lista_01 { get { return myMark_Up_Lista_01; } set { myMark_Up_Lista_01 = value; } }

        /// <summary>
        /// Stored in prod_gain_per2. All ten margins go out on every save, so a zero left here
        /// overwrites the stored margin.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Decimal myMark_Up_Lista_02 = Decimal.Zero;

        /// <summary>
        /// Margem de utilizada no cálculo da lista de preço automático 02
        /// </summary>
        public Decimal Mark_Up_Lista_02 { get { return myMark_Up_Lista_02; } set { myMark_Up_Lista_02 = value; } }

        /// <summary>
        /// Stored in prod_gain_per3, read without a DBNull check.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Decimal myMark_Up_Lista_03 = Decimal.Zero;

        /// <summary>
        /// Margem de utilizada no cálculo da lista de preço automático 03
        /// </summary>
        public Decimal Mark_Up_Lista_03 { get { return myMark_Up_Lista_03; } set { myMark_Up_Lista_03 = value; } }

        /// <summary>
        /// Stored in prod_gain_per4.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Decimal myMark_Up_Lista_04 = Decimal.Zero;

        /// <summary>
        /// Margem de utilizada no cálculo da lista de preço automático 04
        /// </summary>
        public Decimal Mark_Up_Lista_04 { get { return myMark_Up_Lista_04; } set { myMark_Up_Lista_04 = value; } }

        /// <summary>
        /// Stored in prod_gain_per5.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Decimal myMark_Up_Lista_05 = Decimal.Zero;

        /// <summary>
        /// Margem de utilizada no cálculo da lista de preço automático 05
        /// </summary>
        public Decimal Mark_Up_Lista_05 { get { return myMark_Up_Lista_05; } set { myMark_Up_Lista_05 = value; } }

        /// <summary>
        /// Stored in prod_gain_per6.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Decimal myMark_Up_Lista_06 = Decimal.Zero;

        /// <summary>
        /// Margem de utilizada no cálculo da lista de preço automático 06
        /// </summary>
        public Decimal Mark_Up_Lista_06 { get { return myMark_Up_Lista_06; } set { myMark_Up_Lista_06 = value; } }

        /// <summary>
        /// Stored in prod_gain_per7.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Decimal myMark_Up_Lista_07 = Decimal.Zero;

        /// <summary>
        /// Margem de utilizada no cálculo da lista de preço automático 07
        /// </summary>
        public Decimal Mark_Up_Lista_07 { get { return myMark_Up_Lista_07; } set { myMark_Up_Lista_07 = value; } }

        /// <summary>
        /// Stored in prod_gain_per8.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Decimal myMark_Up_Lista_08 = Decimal.Zero;

        /// <summary>
        /// Margem de utilizada no cálculo da lista de preço automático 08
        /// </summary>
        public Decimal Mark_Up_Lista_08 { get { return myMark_Up_Lista_08; } set { myMark_Up_Lista_08 = value; } }

        /// <summary>
        /// Stored in prod_gain_per9.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Decimal myMark_Up_Lista_09 = Decimal.Zero;

        /// <summary>
        /// Margem de utilizada no cálculo da lista de preço automático 09
        /// </summary>
        public Decimal Mark_Up_Lista_09 { get { return myMark_Up_Lista_09; } set { myMark_Up_Lista_09 = value; } }

        /// <summary>
        /// Stored in prod_gain_per10, the highest margin column Salvar sends.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Decimal myMark_Up_Lista_10 = Decimal.Zero;

        /// <summary>
        /// Margem de utilizada no cálculo da lista de preço automático 10
        /// </summary>
        public Decimal Mark_Up_Lista_10 { get { return myMark_Up_Lista_10; } set { myMark_Up_Lista_10 = value; } }

        /// <summary>
        /// Enviar imagem 1 para loja virtual
        /// </summary>
        public Boolean Loja_Virtual_Imagem { get; set; } = false;

        /// <summary>
        /// The three packaging sizes are saved and loaded as plain decimals with no unit field of
        /// their own. The product dimensions further down, by contrast, carry
        /// Dimensoes_Unidade_Medida.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Decimal myCubagem_Altura = Decimal.Zero;
        /// <summary>
        /// Cubagem da altura da embalagem do produto
        /// </summary>
        public Decimal Cubagem_Altura { get { return myCubagem_Altura; } set { myCubagem_Altura = value; } }

        /// <summary>
        /// Saved as prod_cubagem_largura; the column must not be NULL for a load to succeed.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Decimal myCubagem_Largura = Decimal.Zero;

        /// <summary>
        /// Cubagem da Largura da embalagem do produto
        /// </summary>
        public Decimal Cubagem_Largura { get { return myCubagem_Largura; } set { myCubagem_Largura = value; } }

        /// <summary>
        /// Saved as prod_cubagem_comprimento; the column must not be NULL for a load to succeed.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Decimal myCubagem_Comprimento = Decimal.Zero;

        /// <summary>
        /// Cubagem do Comprimento da embalagem do produto
        /// </summary>
        public Decimal Cubagem_Comprimento { get { return myCubagem_Comprimento; } set { myCubagem_Comprimento = value; } }

        /// <summary>
        /// Validade em dias a partir da data de fabricação
        /// </summary>
        public int Validade_Padrao { get; set; } = 0;

        /// <summary>
        /// Product height in prod_dimensoes_altura. It is read with Convert.ToDecimal and no DBNull
        /// check, so the column must hold a value for a load to succeed.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Decimal myDimensoes_Altura = Decimal.Zero;

        /// <summary>
        /// Altura do produto
        /// </summary>
        public Decimal Dimensoes_Altura { get { return myDimensoes_Altura; } set { myDimensoes_Altura = value; } }

        /// <summary>
        /// Width in prod_dimensoes_largura, with the same non-null load requirement as the height.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Decimal myDimensoes_Largura = Decimal.Zero;

        /// <summary>
        /// Largura do produto
        /// </summary>
        public Decimal Dimensoes_Largura { get { return myDimensoes_Largura; } set { myDimensoes_Largura = value; } }

        /// <summary>
        /// Length in prod_dimensoes_comprimento, with the same non-null load requirement as the
        /// height.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Decimal myDimensoes_Comprimento = Decimal.Zero;

        /// <summary>
        /// Comprimento do produto
        /// </summary>
        public Decimal Dimensoes_Comprimento { get { return myDimensoes_Comprimento; } set { myDimensoes_Comprimento = value; } }

        /// <summary>
        /// Key of the dimension unit as held in prod_dimensoes_un. Salvar sends this string, not
        /// the object, so it has to stay in step with the cached unit; the property setter keeps
        /// the two together.
        /// </summary>
        private String myProd_dimensoes_un = string.Empty;

        /// <summary>
        /// Cached unit object. Null means either not loaded yet or no unit at all. _Carregar_Campos
        /// resets it so the next read loads the unit for the new key.
        /// </summary>
        private clsUnidade_Medida myDimensoes_Unidade_Medida = null;

        /// <summary>
        /// Unidade de medida da dimensão do produto
        /// </summary>
        public clsUnidade_Medida Dimensoes_Unidade_Medida
        {
            get
            {
                // Loads only when nothing is cached and a non-blank key exists. A key made only of
                // whitespace returns null without a query.
                if (myDimensoes_Unidade_Medida == null && !myProd_dimensoes_un.IsNullOrWhiteSpace())
                {
                    // An open shared connection is reused for the load. Otherwise the unit gets
                    // its own connection built from the same connection string.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myDimensoes_Unidade_Medida = new clsUnidade_Medida(mySessao, myConexao);
                        myDimensoes_Unidade_Medida.ID = myProd_dimensoes_un;
                        myDimensoes_Unidade_Medida.Carregar();
                    }
                    else
                    {
                        myDimensoes_Unidade_Medida = new clsUnidade_Medida(mySessao, myConexao.String_Conexao);
                        myDimensoes_Unidade_Medida.ID = myProd_dimensoes_un;
                        myDimensoes_Unidade_Medida.Carregar();
                        // Closes the connection this getter created for the unit and leaves the
                        // shared connection as it was.
                        myDimensoes_Unidade_Medida.Conexao.Fechar();
                    }
                }

                return myDimensoes_Unidade_Medida;
            }
            set
            {
                myDimensoes_Unidade_Medida = value;

                // Setting null clears the key, so Salvar sends an empty string for the unit.
                // Setting an object copies its ID, so that object must already have its ID filled.
                if (value != null)
                    myProd_dimensoes_un = myDimensoes_Unidade_Medida.ID;
                else
                    myProd_dimensoes_un = string.Empty;
            }
        }
        /// <summary>
        /// Localização do produto no estoque. Utilizado quando o controle é feito em apenas um almoxarifado
        /// </summary>
        [CALTARIX_CampometaDado("prod_localizacao")]
        public string Localizacao { get; set; } = string.Empty;

        /// <summary>
        /// Código da atividade do produto
        /// </summary>
        public string Servico_Cod_Atividade { get; set; } = string.Empty;

        /// <summary>
        /// Código do produto no fabricante
        /// </summary>
        public string Codigo_Fabricante { get; set; } = string.Empty;

        /// <summary>
        /// Net weight. _Carregar_Campos maps NULL to zero, and Atualizar_Peso_Liquido updates this
        /// value in memory once the column write succeeds.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Decimal myPeso_Liquido = Decimal.Zero;

        /// <summary>
        /// Seta/Retorna o peso liquido do produto
        /// </summary>
        public Decimal Peso_Liquido { get { return myPeso_Liquido; } set { myPeso_Liquido = value; } }

        /// <summary>
        /// Seta/Retorna o peso bruto do produto
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Decimal myPeso_Bruto = Decimal.Zero;

        /// <summary>
        /// Seta/Retorna o peso bruto do produto
        /// </summary>
        public Decimal Peso_Bruto { get { return myPeso_Bruto; } set { myPeso_Bruto = value; } }

        /// <summary>
        /// Produto ativo
        /// </summary>
        public Boolean Ativo { get; set; } = true;

        /// <summary>
        /// Este produto é para o consumo do estabelecimento
        /// </summary>
        public Boolean Classificacao_Consumo_Proprio { get; set; } = false;

        /// <summary>
        /// Indica se o produto é um produto acabado
        /// </summary>
        public Boolean Classificacao_Produto_Acabado { get; set; } = false;

        /// <summary>
        /// Indica se o produto é matéria-prima
        /// </summary>
        public Boolean Classificacao_Materia_Prima { get; set; } = false;

        /// <summary>
        /// Indica se o produto é importado
        /// </summary>
        public Boolean Classificacao_Importado { get; set; } = false;

        /// <summary>
        /// Indica se o item é comprado
        /// </summary>
        public Boolean Comprado { get; set; } = false;

        /// <summary>
        /// Indica se o item é fabricado
        /// </summary>
        public Boolean Fabricado { get; set; } = false;

        /// <summary>
        /// Global minimum from prod_min__qty, sent by Salvar. Atualizar_Estoque_Minimo writes the
        /// column directly without changing this field. The per-warehouse minimum is a separate
        /// value, set through Atualizar_Estoque_Minimo_por_Almoxarifado.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Decimal myEstoque_Minimo = Decimal.Zero;

        /// <summary>
        /// Quantidade mínima em estoque
        /// </summary>
        [CALTARIX_CampometaDado("prod_min__qty")]
        public Decimal Estoque_Minimo { get { return myEstoque_Minimo; } set { myEstoque_Minimo = value; } }

        /// <summary>
        /// Global maximum from prod_max__qty. As with the minimum, Atualizar_Estoque_Maximo writes
        /// the column without updating this field, and warehouse maxima are kept elsewhere.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Decimal myEstoque_Maximo = Decimal.Zero;

        /// <summary>
        /// Quantidade máxima em estoque
        /// </summary>
        [CALTARIX_CampometaDado("prod_max__qty")]
        public Decimal Estoque_Maximo { get { return myEstoque_Maximo; } set { myEstoque_Maximo = value; } }

        /// <summary>
        /// Dimensões do produto
        /// </summary>
        public string Dimensoes { get; set; } = string.Empty;

        /// <summary>
        /// Acabamento
        /// </summary>
        public string Acabamento { get; set; } = string.Empty;

        /// <summary>
        /// Designer
        /// </summary>
        public string Designer { get; set; } = string.Empty;

        /// <summary>
        /// Loaded from and saved to prod_aliquota_transparencia, with no DBNull check on load.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Decimal myLei_Transparencia_Aliquota = Decimal.Zero;

        /// <summary>
        /// Alíquota Lei de Transparência (LEI nº 12.741, DE 8 DE DEZEMBRO DE 2012)
        /// </summary>
        public Decimal Lei_Transparencia_Aliquota { get { return myLei_Transparencia_Aliquota; } set { myLei_Transparencia_Aliquota = value; } }

        /// <summary>
        /// Alíquota utilizada nos equipamentos ECF
        /// </summary>
        public string Aliquota_ECF { get; set; } = string.Empty;

        /// <summary>
        /// Mapped to prod_defa_tax3 in both directions.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Decimal myISSQN_Aliquota = Decimal.Zero;

        /// <summary>
        /// Alíquota de ISSQN
        /// </summary>
        public Decimal ISSQN_Aliquota { get { return myISSQN_Aliquota; } set { myISSQN_Aliquota = value; } }

        /// <summary>
        /// Loaded from prod_list_pric, with NULL mapped to zero. Salvar sends nothing for it, so
        /// changes made here stay in memory only.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Decimal myPreco_Tabela = Decimal.Zero;

        /// <summary>
        /// Preço de tabela na moeda de origem
        /// </summary>
        public Decimal Preco_Tabela { get { return myPreco_Tabela; } set { myPreco_Tabela = value; } }

        /// <summary>
        /// Read from prod_cust_exte without a DBNull check. Like Preco_Tabela, it is not among the
        /// values Salvar sends.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Decimal myCusto_Moeda_Estrangeira = Decimal.Zero;

        /// <summary>
        /// Custo na moeda de origem
        /// </summary>
        public Decimal Custo_Moeda_Estrangeira { get { return myCusto_Moeda_Estrangeira; } set { myCusto_Moeda_Estrangeira = value; } }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Decimal myPercentual_Nacionalizacao = Decimal.Zero;

        /// <summary>
        /// Percentual de nacionalização
        /// </summary>
        public Decimal Percentual_Nacionalizacao { get { return myPercentual_Nacionalizacao; } set { myPercentual_Nacionalizacao = value; } }

        /// <summary>
        /// Diferenciador fiscal
        /// </summary>
        public string Diferenciador_Fiscal { get; set; } = string.Empty;

        /// <summary>
        /// Observações
        /// </summary>
        public string Observacoes_Gerais { get; set; } = string.Empty;

        /// <summary>
        /// Observações de ordem de produção
        /// </summary>
        public string Observacoes_OP { get; set; } = string.Empty;

        /// <summary>
        /// Observações de alerta para o produto. Pode ser utilizado para enviar alerta de produto em vendas por exemplo
        /// </summary>
        public string Observacoes_Alerta { get; set; } = string.Empty;

        /// <summary>
        /// Safety stock saved and loaded through prod_estoque_seguranca.
        /// Pegar_Estoque_Seguranca_Unidades asks the database for a figure in units instead of
        /// returning this field.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Decimal myEstoque_Seguranca = Decimal.Zero;

        /// <summary>
        /// Estoque de segurança aplicado na equação de estoque mínimo
        /// </summary>
        public Decimal Estoque_Seguranca { get { return myEstoque_Seguranca; } set { myEstoque_Seguranca = value; } }

        /// <summary>
        /// Saved as prod_lead_time and read back without a DBNull check.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Decimal myLead_Time_Reposicao = Decimal.Zero;

        /// <summary>
        /// Tempo em dias da reposição do item em estoque. Necessário para usar a equação de estoque mínimo
        /// </summary>
        public Decimal Lead_Time_Reposicao { get { return myLead_Time_Reposicao; } set { myLead_Time_Reposicao = value; } }

        /// <summary>
        /// Saved as prod_demanda_mensal by Salvar. Atualizar_Estoque_Minimo also writes that
        /// column, together with the month count, and leaves this field unchanged in memory.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Decimal myDemanda_Media_Mensal = Decimal.Zero;

        /// <summary>
        /// Demanda média mensal deste produto. Necessário para usar a equação de estoque mínimo
        /// </summary>
        public Decimal Demanda_Media_Mensal { get { return myDemanda_Media_Mensal; } set { myDemanda_Media_Mensal = value; } }

        /// <summary>
        /// Sent to prod_demanda_mensal_meses as a decimal by Salvar, while Atualizar_Estoque_Minimo
        /// sends the same column as a TinyInt built from an Int32.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Decimal myDemanda_Media_Mensal_Meses_Calculado = Decimal.Zero;

        /// <summary>
        /// Cálculo automático - Meses usados para agregar a quantidade no cálculo da demanda média mensal
        /// </summary>
        public Decimal Demanda_Media_Mensal_Meses_Calculado { get { return myDemanda_Media_Mensal_Meses_Calculado; } set { myDemanda_Media_Mensal_Meses_Calculado = value; } }

        /// <summary>
        /// Cálculo automático - Data do cálculo automático da demanda média mensal
        /// </summary>
        public DateTime Demanda_Media_Mensal_Data_Calculo_Automatico { get; set; } = DateTime.MinValue;

        /// <summary>
        /// Currency key from prod_mone_fkey. Salvar sends NULL when it is blank, so assigning null
        /// to Moeda_Origem clears the column on the next save.
        /// </summary>
        private String myProd_mone_fkey = string.Empty;

        private clsMoeda myMoeda_Origem = null;

        /// <summary>
        /// Moeda de origem. Necessário para faturamento de produto importado
        /// </summary>
        public clsMoeda Moeda_Origem
        {
            // Unlike most relations here, the currency is identified by Pkey rather than ID on the
            // related object, both when loading and in the setter.
            get
            {
                if (myMoeda_Origem == null && !myProd_mone_fkey.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myMoeda_Origem = new clsMoeda(mySessao, myConexao);
                        myMoeda_Origem.Pkey = myProd_mone_fkey;
                        myMoeda_Origem.Carregar();
                    }
                    else
                    {
                        myMoeda_Origem = new clsMoeda(mySessao, myConexao.String_Conexao);
                        myMoeda_Origem.Pkey = myProd_mone_fkey;
                        myMoeda_Origem.Carregar();
                        myMoeda_Origem.Conexao.Fechar();
                    }
                }

                return myMoeda_Origem;
            }
            // Keeps the key in step with the object. Null leaves an empty key, which Salvar then
            // turns into NULL.
            set
            {
                myMoeda_Origem = value;

                if (value != null)
                    myProd_mone_fkey = myMoeda_Origem.Pkey;
                else
                    myProd_mone_fkey = string.Empty;
            }
        }

        /// <summary>
        /// Kept as a string although Salvar sends it as an Int parameter. A blank value is sent as
        /// NULL; any other value must be numeric text for the save to go through.
        /// </summary>
        private String myProd_tpgir_id = string.Empty;

        private clsTipo_Giro_Estoque myTipo_Giro_Estoque = null;

        /// <summary>
        /// Tipo de giro no estoque. Attributo utilizado em clsPrevisaoRuptura
        /// </summary>
        public clsTipo_Giro_Estoque Tipo_Giro_Estoque
        {
            // Loads the stock turnover type lazily, keyed by the text ID, through the same
            // open-or-own connection pattern as the other relations.
            get
            {
                if (myTipo_Giro_Estoque == null && !myProd_tpgir_id.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myTipo_Giro_Estoque = new clsTipo_Giro_Estoque(mySessao, myConexao);
                        myTipo_Giro_Estoque.ID = myProd_tpgir_id;
                        myTipo_Giro_Estoque.Carregar();
                    }
                    else
                    {
                        myTipo_Giro_Estoque = new clsTipo_Giro_Estoque(mySessao, myConexao.String_Conexao);
                        myTipo_Giro_Estoque.ID = myProd_tpgir_id;
                        myTipo_Giro_Estoque.Carregar();
                        myTipo_Giro_Estoque.Conexao.Fechar();
                    }
                }

                return myTipo_Giro_Estoque;
            }
            set
            {
                myTipo_Giro_Estoque = value;

                if (value != null)
                    myProd_tpgir_id = myTipo_Giro_Estoque.ID;
                else
                    myProd_tpgir_id = string.Empty;
            }
        }

        /// <summary>
        /// Key of the IPI framing code, loaded from prod_spcei_id. Salvar sends NULL when it is
        /// blank.
        /// </summary>
        private String myProd_spcei_id = string.Empty;

        private Objetos.SPED.clsSPED_Codigo_Enquadramento_IPI mySPED_Codigo_Enquadramento_IPI = null;

        /// <summary>
        /// Código CEI - Classe de enquadramento de IPI
        /// </summary>
        public Objetos.SPED.clsSPED_Codigo_Enquadramento_IPI SPED_Codigo_Enquadramento_IPI
        {
            get
            {
                // This check compares against string.Empty only, so a key made of spaces still
                // leads to a load attempt.
                if (mySPED_Codigo_Enquadramento_IPI == null && myProd_spcei_id != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        mySPED_Codigo_Enquadramento_IPI = new Objetos.SPED.clsSPED_Codigo_Enquadramento_IPI(mySessao, myConexao);
                        mySPED_Codigo_Enquadramento_IPI.ID = myProd_spcei_id;
                        mySPED_Codigo_Enquadramento_IPI.Carregar();
                    }
                    else
                    {
                        mySPED_Codigo_Enquadramento_IPI = new Objetos.SPED.clsSPED_Codigo_Enquadramento_IPI(mySessao, myConexao.String_Conexao);
                        mySPED_Codigo_Enquadramento_IPI.ID = myProd_spcei_id;
                        mySPED_Codigo_Enquadramento_IPI.Carregar();
                        mySPED_Codigo_Enquadramento_IPI.Conexao.Fechar();
                    }
                }

                return mySPED_Codigo_Enquadramento_IPI;
            }
            set
            {
                mySPED_Codigo_Enquadramento_IPI = value;

                if (value != null)
                    myProd_spcei_id = mySPED_Codigo_Enquadramento_IPI.ID;
                else
                    myProd_spcei_id = string.Empty;
            }
        }

        /// <summary>
        /// Session ID that last replaced the attributes, read as text from
        /// prod_atualizacao_atributo_sessa_id. Inserir_Atributos writes mySessao.ID into that
        /// column.
        /// </summary>
        private String myProd_atualizacao_atributo_sessa_id = string.Empty;

        private clsSessao myAtualizacao_Atributo_Sessao = null;

        /// <summary>
        /// Usuário que atualizou os atributos por último. Apenas leitura. Para alterar use Inserir_Atributos(List, Boolean)
        /// </summary>
        public clsSessao Atualizacao_Atributo_Sessao
        {
            get
            {
                // Read-only relation: the only way its key changes is a load after
                // Inserir_Atributos has written a new session ID.
                if (myAtualizacao_Atributo_Sessao == null && myProd_atualizacao_atributo_sessa_id != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        // The session object is built from myUsuario rather than mySessao, unlike
                        // the other relations in this class.
                        myAtualizacao_Atributo_Sessao = new clsSessao(myUsuario, myConexao);
                        myAtualizacao_Atributo_Sessao.ID = myProd_atualizacao_atributo_sessa_id;
                        myAtualizacao_Atributo_Sessao.Carregar();
                    }
                    else
                    {
                        myAtualizacao_Atributo_Sessao = new clsSessao(myUsuario, myConexao.String_Conexao);
                        myAtualizacao_Atributo_Sessao.ID = myProd_atualizacao_atributo_sessa_id;
                        myAtualizacao_Atributo_Sessao.Carregar();
                        myAtualizacao_Atributo_Sessao.Conexao.Fechar();
                    }
                }

                return myAtualizacao_Atributo_Sessao;
            }
        }

        /// <summary>
        /// Service list key from prod_lisv_Fkey. Salvar sends no service list parameter, so a
        /// relation set through Lista_Servico is kept in memory only.
        /// </summary>
        private String myProd_Lisv_Fkey = string.Empty;

        private clsLista_Servicos myLista_Servico = null;

        /// <summary>
        /// Associa uma lista de serviço para o produto
        /// </summary>
        public clsLista_Servicos Lista_Servico
        {
            get
            {
                // A key of spaces passes this test and is handed to the related object's load as
                // is.
                if (myLista_Servico == null && myProd_Lisv_Fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myLista_Servico = new clsLista_Servicos(mySessao, myConexao);
                        myLista_Servico.ID = myProd_Lisv_Fkey;
                        myLista_Servico.Carregar();
                    }
                    else
                    {
                        myLista_Servico = new clsLista_Servicos(mySessao, myConexao.String_Conexao);
                        myLista_Servico.ID = myProd_Lisv_Fkey;
                        myLista_Servico.Carregar();
                        myLista_Servico.Conexao.Fechar();
                    }
                }

                return myLista_Servico;
            }
            set
            {
                myLista_Servico = value;

                if (value != null)
                    myProd_Lisv_Fkey = myLista_Servico.ID;
                else
                    myProd_Lisv_Fkey = string.Empty;
            }
        }

        /// <summary>
        /// Product type key. Salvar reads the Tipo_Produto property instead of this field, so a
        /// save can first load the type record through the lazy getter just to send its ID.
        /// </summary>
        private String myProd_Tipr_Fkey = string.Empty;

        private clsTipo_Produto myTipo_Produto = null;

        /// <summary>
        /// Associa este objeto a um tipo de produto
        /// </summary>
        public clsTipo_Produto Tipo_Produto
        {
            get
            {
                // A new type record is built and loaded only while nothing is cached; once it is
                // loaded, later reads return that same instance until _Carregar_Campos or the
                // setter replaces it.
                if (myTipo_Produto == null && myProd_Tipr_Fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myTipo_Produto = new clsTipo_Produto(mySessao, myConexao);
                        myTipo_Produto.ID = myProd_Tipr_Fkey;
                        myTipo_Produto.Carregar();
                    }
                    else
                    {
                        myTipo_Produto = new clsTipo_Produto(mySessao, myConexao.String_Conexao);
                        myTipo_Produto.ID = myProd_Tipr_Fkey;
                        myTipo_Produto.Carregar();
                        myTipo_Produto.Conexao.Fechar();
                    }
                }

                return myTipo_Produto;
            }
            set
            {
                myTipo_Produto = value;

                if (value != null)
                    myProd_Tipr_Fkey = myTipo_Produto.ID;
                else
                    myProd_Tipr_Fkey = string.Empty;
            }
        }

        /// <summary>
        /// Product line key held as text and sent by Salvar as an Int parameter.
        /// Atualizar_Linha_Produto writes the column directly from an Int32 without updating this
        /// field.
        /// </summary>
        private String mylnprd_id = string.Empty;

        private clsLinha_Produto myLinha_Produto = null;

        /// <summary>
        /// Associa um objeto clsLinha_Produto a este produto
        /// </summary>
        public clsLinha_Produto Linha_Produto
        {
            get
            {
                // Uses IsNullOrWhiteSpace, so a line key of spaces returns null without a query.
                if (myLinha_Produto == null && !mylnprd_id.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myLinha_Produto = new clsLinha_Produto(mySessao, myConexao);
                        myLinha_Produto.ID = mylnprd_id;
                        myLinha_Produto.Carregar();
                    }
                    else
                    {
                        myLinha_Produto = new clsLinha_Produto(mySessao, myConexao.String_Conexao);
                        myLinha_Produto.ID = mylnprd_id;
                        myLinha_Produto.Carregar();
                        myLinha_Produto.Conexao.Fechar();
                    }
                }

                return myLinha_Produto;
            }
            set
            {
                myLinha_Produto = value;

                if (value != null)
                    mylnprd_id = myLinha_Produto.ID;
                else
                    mylnprd_id = string.Empty;
            }
        }

        private String myProd_Fact_Fkey = string.Empty;

        private clsFabricante myFabricante = null;

        /// <summary>
        /// Associa um fabricante para este produto
        /// </summary>
        public clsFabricante Fabricante
        {
            get
            {
                // Loads the manufacturer only on first read after the key is set; assigning
                // through the setter caches the given object directly, so no load happens.
                if (myFabricante == null && myProd_Fact_Fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myFabricante = new clsFabricante(mySessao, myConexao);
                        myFabricante.ID = myProd_Fact_Fkey;
                        myFabricante.Carregar();
                    }
                    else
                    {
                        myFabricante = new clsFabricante(mySessao, myConexao.String_Conexao);
                        myFabricante.ID = myProd_Fact_Fkey;
                        myFabricante.Carregar();
                        myFabricante.Conexao.Fechar();
                    }
                }

                return myFabricante;
            }
            set
            {
                myFabricante = value;

                if (value != null)
                    myProd_Fact_Fkey = myFabricante.ID;
                else
                    myProd_Fact_Fkey = string.Empty;
            }
        }

        /// <summary>
        /// CSOSN key. Salvar sends NULL for a blank value instead of an empty string.
        /// </summary>
        private String myProd_cson_fkey = string.Empty;

        private clsCSOSN myCSOSN = null;

        /// <summary>
        /// Códigos de situação da operação - Simples Nacional (CSOSN)
        /// </summary>
        public clsCSOSN CSOSN
        {
            get
            {
                // Lazy CSOSN load following the same open-connection check as the other relations.
                if (myCSOSN == null && myProd_cson_fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myCSOSN = new clsCSOSN(mySessao, myConexao);
                        myCSOSN.ID = myProd_cson_fkey;
                        myCSOSN.Carregar();
                    }
                    else
                    {
                        myCSOSN = new clsCSOSN(mySessao, myConexao.String_Conexao);
                        myCSOSN.ID = myProd_cson_fkey;
                        myCSOSN.Carregar();
                        myCSOSN.Conexao.Fechar();
                    }
                }

                return myCSOSN;
            }
            set
            {
                myCSOSN = value;

                if (value != null)
                    myProd_cson_fkey = myCSOSN.ID;
                else
                    myProd_cson_fkey = string.Empty;
            }
        }

        /// <summary>
        /// COFINS CST key. It is sent as text even when empty, unlike the IPI and CSOSN keys, which
        /// become NULL.
        /// </summary>
        private String myProd_cstc_fkey = string.Empty;

        private clsCST_COFINS myCST_COFINS = null;

        /// <summary>
        /// Associa o cadastro do CST do COFINS para este Produtoo
        /// </summary>
        public clsCST_COFINS CST_COFINS
        {
            get
            {
                // The cached object and the key are reset together by _Carregar_Campos, so a
                // reload never returns a CST from a previous product.
                if (myCST_COFINS == null && myProd_cstc_fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myCST_COFINS = new clsCST_COFINS(mySessao, myConexao);
                        myCST_COFINS.ID = myProd_cstc_fkey;
                        myCST_COFINS.Carregar();
                    }
                    else
                    {
                        myCST_COFINS = new clsCST_COFINS(mySessao, myConexao.String_Conexao);
                        myCST_COFINS.ID = myProd_cstc_fkey;
                        myCST_COFINS.Carregar();
                        myCST_COFINS.Conexao.Fechar();
                    }
                }

                return myCST_COFINS;
            }
            set
            {
                myCST_COFINS = value;

                if (value != null)
                    myProd_cstc_fkey = myCST_COFINS.ID;
                else
                    myProd_cstc_fkey = string.Empty;
            }
        }

        /// <summary>
        /// PIS CST key, sent as text even when empty and trimmed on load.
        /// </summary>
        private String myProd_cstp_fkey = string.Empty;

        private clsCST_PIS myCST_PIS = null;

        /// <summary>
        /// Associa o cadastro do CST do PIS para este Produtoo
        /// </summary>
        public clsCST_PIS CST_PIS
        {
            get
            {
                // Lazy PIS CST load; nothing is fetched while the key is empty.
                if (myCST_PIS == null && myProd_cstp_fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myCST_PIS = new clsCST_PIS(mySessao, myConexao);
                        myCST_PIS.ID = myProd_cstp_fkey;
                        myCST_PIS.Carregar();
                    }
                    else
                    {
                        myCST_PIS = new clsCST_PIS(mySessao, myConexao.String_Conexao);
                        myCST_PIS.ID = myProd_cstp_fkey;
                        myCST_PIS.Carregar();
                        myCST_PIS.Conexao.Fechar();
                    }
                }

                return myCST_PIS;
            }
            set
            {
                myCST_PIS = value;

                if (value != null)
                    myProd_cstp_fkey = myCST_PIS.ID;
                else
                    myProd_cstp_fkey = string.Empty;
            }
        }

        /// <summary>
        /// IPI CST key. When it is blank, Salvar sends NULL rather than an empty string.
        /// </summary>
        private String myProd_csti_fkey = string.Empty;

        private clsCST_IPI myCST_IPI = null;

        /// <summary>
        /// Associa o cadastro do CST do IPI para este Produtoo
        /// </summary>
        public clsCST_IPI CST_IPI
        {
            get
            {
                // Lazy IPI CST load; nothing is fetched while the key is empty.
                if (myCST_IPI == null && myProd_csti_fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myCST_IPI = new clsCST_IPI(mySessao, myConexao);
                        myCST_IPI.ID = myProd_csti_fkey;
                        myCST_IPI.Carregar();
                    }
                    else
                    {
                        myCST_IPI = new clsCST_IPI(mySessao, myConexao.String_Conexao);
                        myCST_IPI.ID = myProd_csti_fkey;
                        myCST_IPI.Carregar();
                        myCST_IPI.Conexao.Fechar();
                    }
                }

                return myCST_IPI;
            }
            set
            {
                myCST_IPI = value;

                if (value != null)
                    myProd_csti_fkey = myCST_IPI.ID;
                else
                    myProd_csti_fkey = string.Empty;
            }
        }

        /// <summary>
        /// ICMS CST key from prod_trib_situ, trimmed on load and sent under the same column name.
        /// </summary>
        private String myProd_trib_situ = string.Empty;

        private clsCST_ICMS myCST_ICMS = null;

        /// <summary>
        /// Associa o cadastro do CST do ICMS para este Produtoo
        /// </summary>
        public clsCST_ICMS CST_ICMS
        {
            get
            {
                // Lazy ICMS CST load; nothing is fetched while the key is empty.
                if (myCST_ICMS == null && myProd_trib_situ != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myCST_ICMS = new clsCST_ICMS(mySessao, myConexao);
                        myCST_ICMS.ID = myProd_trib_situ;
                        myCST_ICMS.Carregar();
                    }
                    else
                    {
                        myCST_ICMS = new clsCST_ICMS(mySessao, myConexao.String_Conexao);
                        myCST_ICMS.ID = myProd_trib_situ;
                        myCST_ICMS.Carregar();
                        myCST_ICMS.Conexao.Fechar();
                    }
                }

                return myCST_ICMS;
            }
            set
            {
                myCST_ICMS = value;

                if (value != null)
                    myProd_trib_situ = myCST_ICMS.ID;
                else
                    myProd_trib_situ = string.Empty;
            }
        }

        /// <summary>
        /// ANP code key. It is loaded without trimming and sent as NULL when blank.
        /// </summary>
        private String myProd_anp = string.Empty;

        private clsCodigo_ANP myCodigo_ANP = null;

        /// <summary>
        /// Código ANP para combustíveis
        /// </summary>
        public clsCodigo_ANP Codigo_ANP
        {
            get
            {
                // Lazy ANP code load; nothing is fetched while the key is empty.
                if (myCodigo_ANP == null && myProd_anp != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myCodigo_ANP = new clsCodigo_ANP(mySessao, myConexao);
                        myCodigo_ANP.ID = myProd_anp;
                        myCodigo_ANP.Carregar();
                    }
                    else
                    {
                        myCodigo_ANP = new clsCodigo_ANP(mySessao, myConexao.String_Conexao);
                        myCodigo_ANP.ID = myProd_anp;
                        myCodigo_ANP.Carregar();
                        myCodigo_ANP.Conexao.Fechar();
                    }
                }

                return myCodigo_ANP;
            }
            set
            {
                myCodigo_ANP = value;

                if (value != null)
                    myProd_anp = myCodigo_ANP.ID;
                else
                    myProd_anp = string.Empty;
            }
        }

        private String myProd_spti_fkey = string.Empty;

        private Objetos.SPED.clsSPED_Tipo_Item mySPED_Tipo_Item = null;

        /// <summary>
        /// Tipo do Item - SPED
        /// </summary>
        public Objetos.SPED.clsSPED_Tipo_Item SPED_Tipo_Item
        {
            get
            {
                // A whitespace-only key is treated as empty here, so no load is attempted for it.
                if (mySPED_Tipo_Item == null && !string.IsNullOrWhiteSpace(myProd_spti_fkey))
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        mySPED_Tipo_Item = new SPED.clsSPED_Tipo_Item(mySessao, myConexao);
                        mySPED_Tipo_Item.ID = myProd_spti_fkey;
                        mySPED_Tipo_Item.Carregar();
                    }
                    else
                    {
                        mySPED_Tipo_Item = new SPED.clsSPED_Tipo_Item(mySessao, myConexao.String_Conexao);
                        mySPED_Tipo_Item.ID = myProd_spti_fkey;
                        mySPED_Tipo_Item.Carregar();
                        mySPED_Tipo_Item.Conexao.Fechar();
                    }
                }

                return mySPED_Tipo_Item;
            }
            set
            {
                mySPED_Tipo_Item = value;
                myProd_spti_fkey = mySPED_Tipo_Item.ID;
            }
        }

        /// <summary>
        /// Level-3 family key. Besides feeding Familia_Nivel_3, it is the value
        /// Eh_Produto_Descartavel compares once the object has been loaded.
        /// </summary>
        private String myProd_Fal3_Fkey = string.Empty;

        private clsFamilia_Nivel_3 myFamilia_Nivel_3 = null;

        /// <summary>
        /// Tabela Subfamília de produto (Nivel_3)
        /// </summary>
        public clsFamilia_Nivel_3 Familia_Nivel_3
        {
            get
            {
                // Lazy family load. Because Eh_Produto_Descartavel reads the key field directly,
                // that check does not trigger this load.
                if (myFamilia_Nivel_3 == null && myProd_Fal3_Fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myFamilia_Nivel_3 = new clsFamilia_Nivel_3(mySessao, myConexao);
                        myFamilia_Nivel_3.ID = myProd_Fal3_Fkey;
                        myFamilia_Nivel_3.Carregar();
                    }
                    else
                    {
                        myFamilia_Nivel_3 = new clsFamilia_Nivel_3(mySessao, myConexao.String_Conexao);
                        myFamilia_Nivel_3.ID = myProd_Fal3_Fkey;
                        myFamilia_Nivel_3.Carregar();
                        myFamilia_Nivel_3.Conexao.Fechar();
                    }
                }

                return myFamilia_Nivel_3;
            }
            set
            {
                myFamilia_Nivel_3 = value;

                if (value != null)
                    myProd_Fal3_Fkey = myFamilia_Nivel_3.ID;
                else
                    myProd_Fal3_Fkey = string.Empty;
            }
        }

        /// <summary>
        /// Unit key from prod_unit. It is exposed read-only through Unidade_Medida_ID and changed
        /// through the Unidade_Medida setter; both properties carry the same column attribute.
        /// </summary>
        private String myProd_Unit = string.Empty;

        private clsUnidade_Medida myUnidade_Medida = null;

        /// <summary>
        /// ID da unidade de medida
        /// </summary>
        [CALTARIX_CampometaDado("prod_unit")]
        public string Unidade_Medida_ID
        {
            get { return myProd_Unit; }
        }

        /// <summary>
        /// Unidade de medida
        /// </summary>
        [CALTARIX_CampometaDado("prod_unit")]
        public clsUnidade_Medida Unidade_Medida
        {
            get
            {
                // Carregar_Para_Persistencia reads this getter straight after setting the key, so
                // the unit is loaded there at once instead of on first use.
                if (myUnidade_Medida == null && myProd_Unit != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myUnidade_Medida = new clsUnidade_Medida(mySessao, myConexao);
                        myUnidade_Medida.ID = myProd_Unit;
                        myUnidade_Medida.Carregar();
                    }
                    else
                    {
                        myUnidade_Medida = new clsUnidade_Medida(mySessao, myConexao.String_Conexao);
                        myUnidade_Medida.ID = myProd_Unit;
                        myUnidade_Medida.Carregar();
                        myUnidade_Medida.Conexao.Fechar();
                    }
                }

                return myUnidade_Medida;
            }
            set
            {
                myUnidade_Medida = value;

                if (value != null)
                    myProd_Unit = myUnidade_Medida.ID;
                else
                    myProd_Unit = string.Empty;
            }
        }

        /// <summary>
        /// ID da Ficha Técnica associada
        /// </summary>
        public String Prod_Prmo_Fkey { get; private set; } = string.Empty;

        /// <summary>
        /// Cached technical sheet. There is no setter, so the link changes only through
        /// Associar_Ficha_Tecnica or Atualizar_Ficha_Tecnica followed by a reload that refreshes
        /// Prod_Prmo_Fkey.
        /// </summary>
        private clsProduto_Ficha_Tecnica myFicha_Tecnica;

        /// <summary>
        /// Ficha técnica associada ao produto
        /// </summary>
        public clsProduto_Ficha_Tecnica Ficha_Tecnica
        {
            get
            {
                // Keyed by Prod_Prmo_Fkey, which only _Carregar_Campos assigns.
                if (myFicha_Tecnica == null && Prod_Prmo_Fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myFicha_Tecnica = new clsProduto_Ficha_Tecnica(mySessao, myConexao);
                        myFicha_Tecnica.ID = Prod_Prmo_Fkey;
                        myFicha_Tecnica.Carregar();
                    }
                    else
                    {
                        myFicha_Tecnica = new clsProduto_Ficha_Tecnica(mySessao, myConexao.String_Conexao);
                        myFicha_Tecnica.ID = Prod_Prmo_Fkey;
                        myFicha_Tecnica.Carregar();
                        myFicha_Tecnica.Conexao.Fechar();
                    }
                }

                return myFicha_Tecnica;
            }
        }

        /// <summary>
        /// Origin key read from prod_trib_situ_a and sent back under the same name by Salvar.
        /// </summary>
        private String myProd_Trib_Situ_A = string.Empty;

        private clsCST_ICMS_Origem myCST_Origem = null;

        /// <summary>
        /// Origem da mercadoria que compoe o ICMS-ST.Usado na Substituição tributária.
        /// </summary>
        public clsCST_ICMS_Origem CST_Origem
        {
            get
            {
                // Lazy origin load; nothing is fetched while the key is empty.
                if (myCST_Origem == null && myProd_Trib_Situ_A != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myCST_Origem = new clsCST_ICMS_Origem(mySessao, myConexao);
                        myCST_Origem.ID = myProd_Trib_Situ_A;
                        myCST_Origem.Carregar();
                    }
                    else
                    {
                        myCST_Origem = new clsCST_ICMS_Origem(mySessao, myConexao.String_Conexao);
                        myCST_Origem.ID = myProd_Trib_Situ_A;
                        myCST_Origem.Carregar();
                        myCST_Origem.Conexao.Fechar();
                    }
                }

                return myCST_Origem;
            }
            set
            {
                myCST_Origem = value;

                if (value != null)
                    myProd_Trib_Situ_A = myCST_Origem.ID;
                else
                    myProd_Trib_Situ_A = string.Empty;
            }
        }

        /// <summary>
        /// Int32.MinValue means no group: Grupo_Produto skips the load for it, Salvar turns it into
        /// NULL, and _Carregar_Campos stores it when the column is NULL.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Int32 myProd_grprd_id = Int32.MinValue;

        /// <summary>
        /// ID do Grupo de Produtos que o Produto pertence
        /// </summary>
        public Int32 Grupo_Produto_ID
        {
            get { return myProd_grprd_id; }
        }

        private clsGrupo_Produto myGrupo_Produto = null;

        /// <summary>
        /// Grupo de Produtos que o Produto pertence
        /// </summary>
        public clsGrupo_Produto Grupo_Produto
        {
            get
            {
                // Compared against the Int32.MinValue marker rather than a string test, because
                // this key is numeric.
                if (myGrupo_Produto == null && myProd_grprd_id != Int32.MinValue)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myGrupo_Produto = new clsGrupo_Produto(mySessao, myConexao);
                        myGrupo_Produto.ID = myProd_grprd_id;
                        myGrupo_Produto.Carregar();
                    }
                    else
                    {
                        myGrupo_Produto = new clsGrupo_Produto(mySessao, myConexao.String_Conexao);
                        myGrupo_Produto.ID = myProd_grprd_id;
                        myGrupo_Produto.Carregar();
                        myGrupo_Produto.Conexao.Fechar();
                    }
                }

                return myGrupo_Produto;
            }
            set
            {
                myGrupo_Produto = value;

                // Null resets the key to the Int32.MinValue marker so the next save writes NULL.
                if (value != null)
                    myProd_grprd_id = myGrupo_Produto.ID;
                else
                    myProd_grprd_id = Int32.MinValue;
            }
        }

        /// <summary>
        /// Seta ou retorna o ID do CST IBS/CBS.
        /// </summary>
        public String CST_IBS_CBS_ID { get { return myProd_IBSCBS_cstic_id; } }

        /// <summary>
        /// IBS/CBS CST key. Salvar adds its parameter only when the key is non-blank, so with an
        /// empty key the procedure is called without that parameter at all.
        /// </summary>
        private String myProd_IBSCBS_cstic_id = string.Empty;

        private Objetos.SPED.clsSPED_NFe_CST_IBS_CBS myCST_IBS_CBS = null;

        /// <summary>
        /// Seta ou retorna a associação ao CST IBS/CBS
        /// </summary>
        public Objetos.SPED.clsSPED_NFe_CST_IBS_CBS CST_IBS_CBS
        {
            get
            {
                // Lazy load of the IBS/CBS CST, skipped for blank or whitespace keys.
                if (myCST_IBS_CBS == null && !myProd_IBSCBS_cstic_id.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myCST_IBS_CBS = new SPED.clsSPED_NFe_CST_IBS_CBS(mySessao, myConexao);
                        myCST_IBS_CBS.ID = myProd_IBSCBS_cstic_id;
                        myCST_IBS_CBS.Carregar();
                    }
                    else
                    {
                        myCST_IBS_CBS = new SPED.clsSPED_NFe_CST_IBS_CBS(mySessao, myConexao.String_Conexao);
                        myCST_IBS_CBS.ID = myProd_IBSCBS_cstic_id;
                        myCST_IBS_CBS.Carregar();
                        myCST_IBS_CBS.Conexao.Fechar();
                    }
                }

                return myCST_IBS_CBS;
            }
            set
            {
                myCST_IBS_CBS = value;

                if (value != null)
                    myProd_IBSCBS_cstic_id = myCST_IBS_CBS.ID;
                else
                    myProd_IBSCBS_cstic_id = string.Empty;
            }
        }

        /// <summary>
        /// Seta ou retorna o ID da classificação tributária IBS/CBS.
        /// </summary>
        public String IBS_CBS_cClassTrib_ID { get { return myProd_IBSCBS_cClassTrib; } }

        /// <summary>
        /// IBS/CBS tax classification key, handled by Salvar like the CST key: no parameter at all
        /// when blank.
        /// </summary>
        private String myProd_IBSCBS_cClassTrib = string.Empty;

        private Objetos.SPED.clsSPED_NFe_cClassTrib_IBS_CBS myIBS_CBS_cClassTrib = null;

        /// <summary>
        /// Seta ou retorna a associação a classificação tributária do IBS/CBS
        /// </summary>
        public Objetos.SPED.clsSPED_NFe_cClassTrib_IBS_CBS IBS_CBS_cClassTrib
        {
            get
            {
                // Lazy load of the classification, skipped for blank or whitespace keys.
                if (myIBS_CBS_cClassTrib == null && !myProd_IBSCBS_cClassTrib.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myIBS_CBS_cClassTrib = new SPED.clsSPED_NFe_cClassTrib_IBS_CBS(mySessao, myConexao);
                        myIBS_CBS_cClassTrib.ID = myProd_IBSCBS_cClassTrib;
                        myIBS_CBS_cClassTrib.Carregar();
                    }
                    else
                    {
                        myIBS_CBS_cClassTrib = new SPED.clsSPED_NFe_cClassTrib_IBS_CBS(mySessao, myConexao.String_Conexao);
                        myIBS_CBS_cClassTrib.ID = myProd_IBSCBS_cClassTrib;
                        myIBS_CBS_cClassTrib.Carregar();
                        myIBS_CBS_cClassTrib.Conexao.Fechar();
                    }
                }

                return myIBS_CBS_cClassTrib;
            }
            set
            {
                myIBS_CBS_cClassTrib = value;

                if (value != null)
                    myProd_IBSCBS_cClassTrib = myIBS_CBS_cClassTrib.ID;
                else
                    myProd_IBSCBS_cClassTrib = string.Empty;
            }
        }

        /// <summary>
        /// Tool ID held as an integer, with Int32.MinValue meaning none, although the clsFerramenta
        /// object holds its ID as text.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Int32 myProd_ferra_id = Int32.MinValue;

        /// <summary>
        /// ID da ferramenta na qual o Produtoo está relacionado
        /// </summary>
        public Int32 Ferramenta_ID
        {
            get { return myProd_ferra_id; }
        }

        private clsFerramenta myFerramenta = null;

        /// <summary>
        /// Ferramenta a qual o Produtoo está relacionado
        /// </summary>
        public clsFerramenta Ferramenta
        {
            get
            {
                if (myFerramenta == null && myProd_ferra_id != Int32.MinValue)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myFerramenta = new clsFerramenta(mySessao, myConexao);
                        // Converts the integer to text for the related object; for example, 42
                        // becomes "42".
                        myFerramenta.ID = Convert.ToString(myProd_ferra_id);
                        myFerramenta.Carregar();
                    }
                    else
                    {
                        myFerramenta = new clsFerramenta(mySessao, myConexao.String_Conexao);
                        myFerramenta.ID = Convert.ToString(myProd_ferra_id);
                        myFerramenta.Carregar();
                        myFerramenta.Conexao.Fechar();
                    }
                }

                return myFerramenta;
            }
            set
            {
                myFerramenta = value;

                // Convert.ToInt32 parses the object's text ID, so a non-numeric ID throws
                // FormatException here and a null ID gives 0.
                if (value != null)
                    myProd_ferra_id = Convert.ToInt32(myFerramenta.ID);
                else
                    myProd_ferra_id = Int32.MinValue;
            }
        }

        /// <summary>
        /// Extensão Cadastral
        /// </summary>
        public clsExtensao_Cadastral Extensao_Cadastral { get; set; } = new clsExtensao_Cadastral();

        /// <summary>
        /// Construtor da Classe
        /// </summary>
        /// <param name="objSessao">Sessão do objeto</param>
        public clsProduto(clsSessao objSessao) : base(objSessao) { }

        /// <summary>
        /// Construtor da Classe
        /// </summary>
        /// <param name="objSessao">Sessão do objeto</param>
        /// <param name="sString_Conexao">String de conexão do objeto</param>
        public clsProduto(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }

        /// <summary>
        /// Construtor da Classe
        /// </summary>
        /// <param name="objSessao">Sessão do objeto</param>
        /// <param name="objConexao">Objeto com a conexão ativa</param>
        public clsProduto(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        /// <summary>
        ///     Salva os dados na tabela
        /// </summary>
        /// <param name="dsAntes">DataSet tabela no estado anterior</param>
        /// <param name="dsDepois">DataSet tabela no estado posterior</param>
        public void Salvar(out DataSet dsAntes, out DataSet dsDepois)
        {
            // A new product has no earlier state, so both snapshots are null and the call is a
            // plain insert.
            if (Pkey.IsNullOrWhiteSpace())
            {
                dsAntes = null;
                dsDepois = null;
                Salvar();
            }
            else
            {
                // The before snapshot uses the same procedure as Carregar and is read before
                // Salvar opens its transaction.
                Stored_Procedure objSP = new Stored_Procedure("sp_EVRANO_clsProduto_Carregar_ID");

                objSP.Adicionar_Parametro("@prod_pkey", SqlDbType.Char, Pkey);

                try
                {
                    //Carrega todos os campos do BD
                    myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

                    // The DataSet is handed to the caller without being disposed, so the caller
                    // owns it.
                    dsAntes = objSP.Retorno_DataSet;
                }
                catch (Exception err)
                {
                    throw CALTARIX.Exceptions.Erros.Traduzir_Erro(err);
                }

                // Salvar runs its own transaction; the two snapshots taken around it are not part
                // of that transaction.
                Salvar();

                // A fresh Stored_Procedure is built because the first one already holds its
                // parameters and result.
                objSP = new Stored_Procedure("sp_EVRANO_clsProduto_Carregar_ID");

                objSP.Adicionar_Parametro("@prod_pkey", SqlDbType.Char, Pkey);

                try
                {
                    //Carrega todos os campos do BD
                    myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

                    dsDepois = objSP.Retorno_DataSet;
                }
                catch (Exception err)
                {
                    throw CALTARIX.Exceptions.Erros.Traduzir_Erro(err);
                }
            }
        }

        /// <summary>
        /// Salva os dados na tabela
        /// </summary>
        public void Salvar()
        {
            Stored_Procedure objSP;

            // A blank Pkey selects insert: the database creates the key and returns it through the
            // @chave return parameter.
            if (Pkey.IsNullOrWhiteSpace())
            {
                objSP = new Stored_Procedure("sp_clsProduto_Salvar_Inserir");

                // The return parameter's length is cntMaxExtensaoCadastral, 16 characters, the
                // same constant that sets the number of extension slots. Duplicar sizes
                // @Nova_Chave the same way, so changing the constant affects all three.
                objSP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Char, cntMaxExtensaoCadastral);
                // Code and active status are sent only on insert. The update procedure receives
                // neither, so changing Codigo or Ativo on an existing product is not saved by this
                // method.
                objSP.Adicionar_Parametro("@prod_bar__code", SqlDbType.Char, Codigo);
                // Ativo maps to prod_type: true becomes "2" and false becomes "4". The load
                // methods treat only a trimmed "2" as active.
                objSP.Adicionar_Parametro("@prod_type", SqlDbType.Char, Ativo ? "2" : "4");
            }
            else
            {
                objSP = new Stored_Procedure("sp_clsProduto_Salvar_Atualizar");

                // The update identifies the row by Pkey sent as VarChar, while the other
                // procedures here pass it as Char.
                objSP.Adicionar_Parametro("@prod_pkey", SqlDbType.VarChar, Pkey);
            }

            // From here on the parameters are shared by insert and update, so both procedures must
            // accept the same list.
            objSP.Adicionar_Parametro("@prod_codigo_gtin", SqlDbType.VarChar, Codigo_GTIN);
            objSP.Adicionar_Parametro("@prod_fal3_fkey", SqlDbType.Char, myProd_Fal3_Fkey);
            objSP.Adicionar_Parametro("@prod_fact_fkey", SqlDbType.Char, myProd_Fact_Fkey);
            objSP.Adicionar_Parametro("@prod_desc", SqlDbType.VarChar, Descricao);
            objSP.Adicionar_Parametro("@prod_desc_ecf", SqlDbType.VarChar, Descricao_SAT_ECF);
            objSP.Adicionar_Parametro("@prod_alia", SqlDbType.VarChar, Apelido);
            objSP.Adicionar_Parametro("@prod_unit", SqlDbType.Char, myProd_Unit);
            objSP.Adicionar_Parametro("@prod_fisc_clas", SqlDbType.VarChar, NCM);
            objSP.Adicionar_Parametro("@prod_service", SqlDbType.Bit, Eh_Servico);

            objSP.Adicionar_Parametro("@prod_defa_tax1", SqlDbType.Decimal, ICMS_Aliquota);
            objSP.Adicionar_Parametro("@prod_defa_tax1_base", SqlDbType.Decimal, ICMS_Base_Calculo);
            objSP.Adicionar_Parametro("@prod_defa_tax2", SqlDbType.Decimal, IPI_Aliquota);
            objSP.Adicionar_Parametro("@prod_aliquota_pis", SqlDbType.Decimal, PIS_Aliquota);
            objSP.Adicionar_Parametro("@prod_aliquota_cofins", SqlDbType.Decimal, COFINS_Aliquota);
            objSP.Adicionar_Parametro("@prod_trib_situ_a", SqlDbType.Char, myProd_Trib_Situ_A);
            objSP.Adicionar_Parametro("@prod_trib_situ", SqlDbType.Char, myProd_trib_situ);
            // Optional keys such as the IPI CST are sent as DBNull.Value when blank, so the column
            // gets NULL rather than an empty string.
            if (!string.IsNullOrWhiteSpace(myProd_csti_fkey))
                objSP.Adicionar_Parametro("@prod_csti_fkey", SqlDbType.VarChar, myProd_csti_fkey);
            else
                objSP.Adicionar_Parametro("@prod_csti_fkey", SqlDbType.VarChar, DBNull.Value);
            objSP.Adicionar_Parametro("@prod_cstp_fkey", SqlDbType.VarChar, myProd_cstp_fkey);
            objSP.Adicionar_Parametro("@prod_cstc_fkey", SqlDbType.VarChar, myProd_cstc_fkey);
            objSP.Adicionar_Parametro("@prod_perc_iva", SqlDbType.Decimal, IVA);
            if (!string.IsNullOrWhiteSpace(myProd_cson_fkey))
                objSP.Adicionar_Parametro("@prod_cson_fkey", SqlDbType.VarChar, myProd_cson_fkey);
            else
                objSP.Adicionar_Parametro("@prod_cson_fkey", SqlDbType.VarChar, DBNull.Value);

            // The SPED item type key is sent as text even when empty, with no NULL substitution.
            objSP.Adicionar_Parametro("@prod_spti_fkey", SqlDbType.VarChar, myProd_spti_fkey);

            objSP.Adicionar_Parametro("@prod_cc_bloco_h", SqlDbType.VarChar, Codigo_Conta_Contabil_Analitica_Creditada_Debitada);

            if (!string.IsNullOrWhiteSpace(myProd_anp))
                objSP.Adicionar_Parametro("@prod_anp", SqlDbType.VarChar, myProd_anp);
            else
                objSP.Adicionar_Parametro("@prod_anp", SqlDbType.VarChar, DBNull.Value);

            // Records the ID of the user behind this object, on both insert and update.
            objSP.Adicionar_Parametro("@prod_cuse_fkey", SqlDbType.VarChar, myUsuario.ID);
            objSP.Adicionar_Parametro("@prod_desc_tecn", SqlDbType.VarChar, Descricao_Tecnica_PT);
            objSP.Adicionar_Parametro("@prod_desc_tecn_en", SqlDbType.VarChar, Descricao_Tecnica_EN);
            objSP.Adicionar_Parametro("@prod_desc_tecn_es", SqlDbType.VarChar, Descricao_Tecnica_ES);

            objSP.Adicionar_Parametro("@prod_loja_virtual_enviar", SqlDbType.Bit, Loja_Virtual_Enviar);
            // DateTime.MinValue is the no-date marker in memory and becomes NULL in the database;
            // _Carregar_Campos turns NULL back into MinValue.
            if (Loja_Virtual_Data_Envio != DateTime.MinValue)
                objSP.Adicionar_Parametro("@prod_loja_virtual_data_envio", SqlDbType.DateTime, Loja_Virtual_Data_Envio);
            else
                objSP.Adicionar_Parametro("@prod_loja_virtual_data_envio", SqlDbType.DateTime, DBNull.Value);

            objSP.Adicionar_Parametro("@prod_cubagem_altura", SqlDbType.Decimal, Cubagem_Altura);
            objSP.Adicionar_Parametro("@prod_cubagem_largura", SqlDbType.Decimal, Cubagem_Largura);
            objSP.Adicionar_Parametro("@prod_cubagem_comprimento", SqlDbType.Decimal, Cubagem_Comprimento);

            objSP.Adicionar_Parametro("@prod_consumo_proprio", SqlDbType.Bit, Classificacao_Consumo_Proprio);
            objSP.Adicionar_Parametro("@prod_acabado", SqlDbType.Bit, Classificacao_Produto_Acabado);
            objSP.Adicionar_Parametro("@prod_materia_prima", SqlDbType.Bit, Classificacao_Materia_Prima);
            objSP.Adicionar_Parametro("@prod_importado", SqlDbType.Bit, Classificacao_Importado);
            objSP.Adicionar_Parametro("@prod_comprado", SqlDbType.Bit, Comprado);
            objSP.Adicionar_Parametro("@prod_fabricado", SqlDbType.Bit, Fabricado);

            objSP.Adicionar_Parametro("@prod_min__qty", SqlDbType.Decimal, Estoque_Minimo);
            objSP.Adicionar_Parametro("@prod_max__qty", SqlDbType.Decimal, Estoque_Maximo);
            objSP.Adicionar_Parametro("@prod_dimensoes", SqlDbType.VarChar, Dimensoes);
            objSP.Adicionar_Parametro("@prod_acabamento", SqlDbType.VarChar, Acabamento);
            objSP.Adicionar_Parametro("@prod_designer", SqlDbType.VarChar, Designer);

            // The IPI framing code follows the blank-to-NULL rule.
            if (!myProd_spcei_id.IsNullOrWhiteSpace())
                objSP.Adicionar_Parametro("@prod_spcei_id", SqlDbType.VarChar, myProd_spcei_id);
            else
                objSP.Adicionar_Parametro("@prod_spcei_id", SqlDbType.VarChar, DBNull.Value);

            objSP.Adicionar_Parametro("@prod_aliquota_transparencia", SqlDbType.Decimal, Lei_Transparencia_Aliquota);
            // An empty ECF rate is sent as the text "0". Only the exact empty string is replaced,
            // so a value made of spaces is sent as it is.
            if (Aliquota_ECF == string.Empty)
                objSP.Adicionar_Parametro("@prod_aliquota_ecf_bematech", SqlDbType.VarChar, "0");
            else
                objSP.Adicionar_Parametro("@prod_aliquota_ecf_bematech", SqlDbType.VarChar, Aliquota_ECF);

            objSP.Adicionar_Parametro("@prod_defa_tax3", SqlDbType.Decimal, ISSQN_Aliquota);

            // Reads the Tipo_Produto property, so a type not yet loaded is fetched from the
            // database here, before the transaction begins.
            if (Tipo_Produto != null)
                objSP.Adicionar_Parametro("@prod_tipr_fkey", SqlDbType.Char, Tipo_Produto.ID);
            else
                objSP.Adicionar_Parametro("@prod_tipr_fkey", SqlDbType.Char, DBNull.Value);

            // The line key is text while the parameter type is Int; a blank key becomes NULL.
            if (!mylnprd_id.IsNullOrWhiteSpace())
                objSP.Adicionar_Parametro("@prod_lnprd_id", SqlDbType.Int, mylnprd_id);
            else
                objSP.Adicionar_Parametro("@prod_lnprd_id", SqlDbType.Int, DBNull.Value);

            objSP.Adicionar_Parametro("@prod_memo", SqlDbType.VarChar, Observacoes_Gerais);
            objSP.Adicionar_Parametro("@prod_memo_producao", SqlDbType.VarChar, Observacoes_OP);
            objSP.Adicionar_Parametro("@prod_memo_alerta", SqlDbType.VarChar, Observacoes_Alerta);

            objSP.Adicionar_Parametro("@prod_estoque_seguranca", SqlDbType.Decimal, Estoque_Seguranca);
            objSP.Adicionar_Parametro("@prod_lead_time", SqlDbType.Decimal, Lead_Time_Reposicao);
            objSP.Adicionar_Parametro("@prod_demanda_mensal", SqlDbType.Decimal, Demanda_Media_Mensal);
            objSP.Adicionar_Parametro("@prod_demanda_mensal_meses", SqlDbType.Decimal, Demanda_Media_Mensal_Meses_Calculado);

            // Currency key as Char, or NULL when blank.
            if (!myProd_mone_fkey.IsNullOrWhiteSpace())
                objSP.Adicionar_Parametro("@prod_mone_fkey", SqlDbType.Char, myProd_mone_fkey);
            else
                objSP.Adicionar_Parametro("@prod_mone_fkey", SqlDbType.Char, DBNull.Value);

            // Turnover type key as Int, or NULL when blank; non-blank text must be numeric.
            if (!myProd_tpgir_id.IsNullOrWhiteSpace())
                objSP.Adicionar_Parametro("@prod_tpgir_id", SqlDbType.Int, myProd_tpgir_id);
            else
                objSP.Adicionar_Parametro("@prod_tpgir_id", SqlDbType.Int, DBNull.Value);

            // All ten margins are sent on every save, starting with list 1 in prod_gain_perc.
            objSP.Adicionar_Parametro("@prod_gain_perc", SqlDbType.Decimal, Mark_Up_Lista_01);
            objSP.Adicionar_Parametro("@prod_gain_per2", SqlDbType.Decimal, Mark_Up_Lista_02);
            objSP.Adicionar_Parametro("@prod_gain_per3", SqlDbType.Decimal, Mark_Up_Lista_03);
            objSP.Adicionar_Parametro("@prod_gain_per4", SqlDbType.Decimal, Mark_Up_Lista_04);
            objSP.Adicionar_Parametro("@prod_gain_per5", SqlDbType.Decimal, Mark_Up_Lista_05);
            objSP.Adicionar_Parametro("@prod_gain_per6", SqlDbType.Decimal, Mark_Up_Lista_06);
            objSP.Adicionar_Parametro("@prod_gain_per7", SqlDbType.Decimal, Mark_Up_Lista_07);
            objSP.Adicionar_Parametro("@prod_gain_per8", SqlDbType.Decimal, Mark_Up_Lista_08);
            objSP.Adicionar_Parametro("@prod_gain_per9", SqlDbType.Decimal, Mark_Up_Lista_09);
            objSP.Adicionar_Parametro("@prod_gain_per10", SqlDbType.Decimal, Mark_Up_Lista_10);

            objSP.Adicionar_Parametro("@prod_dimensoes_largura", SqlDbType.Decimal, Dimensoes_Largura);
            objSP.Adicionar_Parametro("@prod_dimensoes_comprimento", SqlDbType.Decimal, Dimensoes_Comprimento);
            objSP.Adicionar_Parametro("@prod_dimensoes_altura", SqlDbType.Decimal, Dimensoes_Altura);
            // The dimension unit key is sent as text even when empty.
            objSP.Adicionar_Parametro("@prod_dimensoes_un", SqlDbType.VarChar, myProd_dimensoes_un);
            objSP.Adicionar_Parametro("@prod_codigo_fabricante", SqlDbType.VarChar, Codigo_Fabricante);

            // Int32.MinValue stands for no group and becomes NULL.
            if (myProd_grprd_id != Int32.MinValue)
                objSP.Adicionar_Parametro("@prod_grprd_id", SqlDbType.Int, myProd_grprd_id);
            else
                objSP.Adicionar_Parametro("@prod_grprd_id", SqlDbType.Int, DBNull.Value);

            // The tool ID follows the same Int32.MinValue-to-NULL rule as the group.
            if (myProd_ferra_id != Int32.MinValue)
                objSP.Adicionar_Parametro("@prod_ferra_id", SqlDbType.Int, myProd_ferra_id);
            else
                objSP.Adicionar_Parametro("@prod_ferra_id", SqlDbType.Int, DBNull.Value);

            // The IBS/CBS keys differ from the other optional keys: a blank value adds no
            // parameter at all instead of a DBNull one.
            if (!myProd_IBSCBS_cstic_id.IsNullOrWhiteSpace())
                objSP.Adicionar_Parametro("@prod_IBSCBS_cstic_id", SqlDbType.VarChar, myProd_IBSCBS_cstic_id);
            if (!myProd_IBSCBS_cClassTrib.IsNullOrWhiteSpace())
                objSP.Adicionar_Parametro("@prod_IBSCBS_cClassTrib", SqlDbType.VarChar, myProd_IBSCBS_cClassTrib);

            // Default shelf life in days, sent as an Int; zero is a valid value and is stored as
            // zero.
            objSP.Adicionar_Parametro("@prod_dias_validade", SqlDbType.Int, Validade_Padrao);

            objSP.Adicionar_Parametro("@prod_peso_bruto", SqlDbType.Decimal, Peso_Bruto);
            objSP.Adicionar_Parametro("@prod_peso_liquido", SqlDbType.Decimal, Peso_Liquido);

            // Captured before the transaction so the catch block knows whether this call filled
            // Pkey and has to clear it again.
            bool bInserir = Pkey.IsNullOrWhiteSpace();
            try
            {
                // The main row and the extension row are written in one transaction, so a failure
                // in either leaves neither saved.
                myConexao.Transacao_Begin();

                myConexao.Executar_Stored_Procedure(objSP);

                // On insert, the new key comes from the first procedure's return value and is
                // needed at once as the foreign key of the extension row.
                if (Pkey.IsNullOrWhiteSpace())
                    Pkey = objSP.Retorno_Valor.ToString();

                // The extension procedure runs for both insert and update, with every slot sent
                // each time.
                objSP = new Stored_Procedure("sp_clsProduto_Salvar_Inserir_Extensao");

                objSP.Adicionar_Parametro("@prext_prod_fkey", SqlDbType.Char, Pkey);

                // Slots run from 1 to cntMaxExtensaoCadastral, which is 16. The :00 format pads
                // the number, so slot 3 gives prext_varchar_03 and slot 16 gives prext_varchar_16.
                for (Int32 nA = 1; nA <= cntMaxExtensaoCadastral; nA++)
                {
                    objSP.Adicionar_Parametro($"prext_varchar_{nA:00}", SqlDbType.Char, Extensao_Cadastral.CALTARIX_Pegar_Valor_Texto(nA));
                    // An unset date slot, DateTime.MinValue, is sent as NULL. Numeric slots are
                    // sent as they are, zero included.
                    if (Extensao_Cadastral.CALTARIX_Pegar_Valor_DateTime(nA) != DateTime.MinValue)
                        objSP.Adicionar_Parametro($"prext_datetime_{nA:00}", SqlDbType.DateTime, Extensao_Cadastral.CALTARIX_Pegar_Valor_DateTime(nA));
                    else
                        objSP.Adicionar_Parametro($"prext_datetime_{nA:00}", SqlDbType.DateTime, DBNull.Value);
                    objSP.Adicionar_Parametro($"prext_numeric_{nA:00}", SqlDbType.Decimal, Extensao_Cadastral.CALTARIX_Pegar_Valor_Numerico(nA));
                }

                myConexao.Executar_Stored_Procedure(objSP);

                // The commit is reached only after both procedures have run without error.
                myConexao.Transacao_Commit();
            }
            catch (Exception err)
            {
                // On error the transaction is rolled back and a translated exception is rethrown.
                myConexao.Transacao_Rollback();
                // Restoring the empty key keeps the object in its insert state, so another Salvar
                // retries the insert instead of updating a row that was rolled back.
                if (bInserir) Pkey = string.Empty;
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(err);
            }

            if (Pkey.IsNullOrWhiteSpace())
            {
                Pkey = objSP.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }

        /// <summary>
        /// Carrega um Produtoo pela sua ID.
        /// </summary>
        /// <returns>Se a carga foi efetuada com sucesso</returns>
        public Boolean Carregar()
        {
            // A blank Pkey throws instead of returning false, so false from this method means only
            // that no row matched.
            if (Pkey.IsNullOrWhiteSpace())
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_EVRANO_clsProduto_Carregar_ID");

            objSP.Adicionar_Parametro("@prod_pkey", SqlDbType.Char, Pkey);

            try
            {
                //Carrega todos os campos do BD
                myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception err)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(err);
            }

            // When no row comes back, _Carregar_Campos is skipped and the object keeps its
            // previous values, including myCarregado.
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }

            Boolean bAchou = (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0);
            // Disposing is safe here because every needed value has already been copied into the
            // fields.
            objSP.Retorno_DataSet.Dispose();
            objSP = null;

            return bAchou;
        }

        /// <summary>
        /// Carrega um Produtoo pelo seu codigo.
        /// </summary>
        /// <returns>Se a carga foi efetuada com sucesso</returns>
        public Boolean Carregar_Por_Codigo()
        {
            // A blank code throws; false is returned only when the lookup runs and finds nothing.
            if (Codigo.IsNullOrWhiteSpace())
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Codigo"));
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_EVRANO_clsProduto_Carregar_Codigo");

            // Looks up by the product code sent as VarChar, through a different procedure from the
            // one Existe_Codigo uses.
            objSP.Adicionar_Parametro("@Codigo", SqlDbType.VarChar, Codigo);

            try
            {
                //Carrega todos os campos do BD
                myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception err)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(err);
            }

            // A match fills every field through _Carregar_Campos, including Pkey from the row
            // found.
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }

            Boolean bAchou = (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0);
            objSP.Retorno_DataSet.Dispose();
            objSP = null;

            return bAchou;
        }

        /// <summary>
        /// Enum para moviemntação entre registros
        /// </summary>
        public enum eProd_Carregar_Codigo_Direcional
        {
            /// <summary>
            /// Primeiro produto
            /// </summary>
            Primeiro = 0,

            /// <summary>
            /// Último produto
            /// </summary>
            Ultimo = 1,

            /// <summary>
            /// Registro anterior
            /// </summary>
            Anterior = 2,

            /// <summary>
            /// Próximo registro
            /// </summary>
            Proximo = 3
        }

        /// <summary>
        /// Carrega o objeto de acordo com a direção indicada pelo enum eProd_Carregar_Codigo_Direcional
        /// </summary>
        /// <returns></returns>
        public Boolean Carregar_Por_Codigo(eProd_Carregar_Codigo_Direcional Direcao)
        {
            // Codigo is not checked here. The current code is the starting point of the move and
            // is passed to the procedure even when empty.
            Stored_Procedure objSP = new Stored_Procedure("sp_clsProduto_Carregar_Codigo_Direcional");

            objSP.Adicionar_Parametro("@Codigo", SqlDbType.Char, Codigo);
            // The enum goes out as a number: Primeiro 0, Ultimo 1, Anterior 2, Proximo 3, so
            // Proximo passes 3 as the TinyInt.
            objSP.Adicionar_Parametro("@Direcao", SqlDbType.TinyInt, Convert.ToInt16(Direcao));

            try
            {
                //Carrega todos os campos do BD
                myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception err)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(err);
            }

            // With no record in the requested direction, the object is left unchanged and false is
            // returned.
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }

            Boolean bAchou = (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0);
            objSP.Retorno_DataSet.Dispose();
            objSP = null;

            return bAchou;
        }

        /// <summary>
        /// Carrega um Produtoo pelo seu codigo resumido.
        /// </summary>
        /// <returns>Se a carga foi efetuada com sucesso</returns>
        public Boolean Carregar_Por_Codigo_Resumido()
        {
            // Zero, negative numbers and the Int32.MinValue default all count as not filled.
            if (Codigo_Resumido <= 0)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Codigo Resumido"));
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_clsProduto_Carregar_Por_Codigo_Resumido");

            // The short code is sent as an Int; a match fills every field, the code included.
            objSP.Adicionar_Parametro("@prod_codigo_resumido", SqlDbType.Int, Codigo_Resumido);

            try
            {
                //Carrega todos os campos do BD
                myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception err)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(err);
            }

            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }

            Boolean bAchou = (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0);
            objSP.Retorno_DataSet.Dispose();
            objSP = null;

            return bAchou;
        }
        /// <summary>
        /// Carrega um Produtoo pelo seu codigo GTIN.
        /// </summary>
        /// <returns>Se a carga foi efetuada com sucesso</returns>
        public Boolean Carregar_Por_Codigo_GTIN()
        {
            // A null, empty or whitespace GTIN throws before any query.
            if (string.IsNullOrWhiteSpace(Codigo_GTIN))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Codigo GTIN"));
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_clsProduto_Carregar_Por_Codigo_GTIN");

            objSP.Adicionar_Parametro("@prod_codigo_gtin", SqlDbType.VarChar, Codigo_GTIN);

            try
            {
                //Carrega todos os campos do BD
                myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception err)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(err);
            }

            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }

            Boolean bAchou = (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0);
            objSP.Retorno_DataSet.Dispose();
            objSP = null;

            return bAchou;
        }

        /// <summary>
        /// Carrega um Produtoo pela sua ID.
        /// </summary>
        /// <returns>Se a carga foi efetuada com sucesso</returns>
        public Boolean Carregar_Para_Persistencia(ClasseBase.eCarregar_Persistencia_Por eCampo_Origem)
        {
            // Checks only the field the chosen source needs: Pkey for ID, Codigo for Codigo.
            if (eCampo_Origem == ClasseBase.eCarregar_Persistencia_Por.ID)
            {
                if (Pkey.IsNullOrWhiteSpace())
                {
                    throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
                }
            }
            else if (eCampo_Origem == ClasseBase.eCarregar_Persistencia_Por.Codigo)
            {
                if (Codigo.IsNullOrWhiteSpace())
                {
                    throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Codigo"));
                }
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_clsProduto_Carregar_Para_Persistencia");

            // Exactly one of the two lookup parameters carries a value and the other is sent as
            // NULL.
            if (eCampo_Origem == ClasseBase.eCarregar_Persistencia_Por.ID)
            {
                objSP.Adicionar_Parametro("@prod_pkey", SqlDbType.Char, Pkey);
                objSP.Adicionar_Parametro("@prod_bar__code", SqlDbType.Char, DBNull.Value);
            }
            else if (eCampo_Origem == ClasseBase.eCarregar_Persistencia_Por.Codigo)
            {
                objSP.Adicionar_Parametro("@prod_pkey", SqlDbType.Char, DBNull.Value);
                objSP.Adicionar_Parametro("@prod_bar__code", SqlDbType.Char, Codigo);
            }

            try
            {
                //Carrega todos os campos do BD
                myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

            }
            catch (Exception err)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(err);
            }

            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                // Marks the object as loaded although only a few columns are read. Later reads of
                // Eh_Produto_Descartavel then use the family key set below instead of querying.
                myCarregado = true;
                Pkey = objSP.Retorno_DataSet.Tables[0].Rows[0]["prod_pkey"].ToString();
                // A NULL column gives an empty string from ToString, which maps to the
                // Int32.MinValue marker.
                if (!string.IsNullOrWhiteSpace(objSP.Retorno_DataSet.Tables[0].Rows[0]["prod_codigo_resumido"].ToString()))
                    Codigo_Resumido = Convert.ToInt32(objSP.Retorno_DataSet.Tables[0].Rows[0]["prod_codigo_resumido"]);
                else
                    Codigo_Resumido = Int32.MinValue;
                Codigo = objSP.Retorno_DataSet.Tables[0].Rows[0]["prod_bar__code"].ToString().Trim();
                Descricao = objSP.Retorno_DataSet.Tables[0].Rows[0]["prod_desc"].ToString().Trim();                
                Ativo = objSP.Retorno_DataSet.Tables[0].Rows[0]["prod_type"].ToString().Trim() == "2";
                myProd_Unit = objSP.Retorno_DataSet.Tables[0].Rows[0]["prod_unit"].ToString().Trim();
                // Clears the cached unit before the getter runs, so the getter loads the unit for
                // the new key.
                myUnidade_Medida = null;
                // Reading the property forces the unit to load now; the local value itself is
                // discarded.
                var unidade = Unidade_Medida;
                myProd_Fal3_Fkey = objSP.Retorno_DataSet.Tables[0].Rows[0]["prod_fal3_fkey"].ToString();
                // Resets the cached family so Familia_Nivel_3 reloads for the key just read.
                myFamilia_Nivel_3 = null;
                Eh_Servico = Convert.ToBoolean(objSP.Retorno_DataSet.Tables[0].Rows[0]["prod_service"]);
            }

            Boolean bAchou = (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0);
            // The DataSet is disposed once the few fields it supplies have been copied.
            objSP.Retorno_DataSet.Dispose();

            return bAchou;
        }

        /// <summary>
        /// Carrega um Produtoo pela sua ID.
        /// </summary>
        /// <returns>Se a carga foi efetuada com sucesso</returns>
        public Boolean Carregar_Para_Movimentacao_Estoque()
        {
            // Needs Pkey; the code is not used as a fallback here.
            if (Pkey.IsNullOrWhiteSpace())
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_clsProduto_Carregar_Para_Movimentacao_Estoque");

            objSP.Adicionar_Parametro("@prod_pkey", SqlDbType.Char, Pkey);

            try
            {
                //Carrega todos os campos do BD
                myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception err)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(err);
            }

            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                // Sets myCarregado while loading only the code, description, status, family and
                // service flag; the other properties keep whatever values they had.
                myCarregado = true;
                Codigo = objSP.Retorno_DataSet.Tables[0].Rows[0]["prod_bar__code"].ToString().Trim();
                Descricao = objSP.Retorno_DataSet.Tables[0].Rows[0]["prod_desc"].ToString().Trim();
                Ativo = objSP.Retorno_DataSet.Tables[0].Rows[0]["prod_type"].ToString().Trim() == "2";
                myProd_Fal3_Fkey = objSP.Retorno_DataSet.Tables[0].Rows[0]["prod_fal3_fkey"].ToString();
                // Resets the cached family so Familia_Nivel_3 reloads for this key.
                myFamilia_Nivel_3 = null;
                Eh_Servico = Convert.ToBoolean(objSP.Retorno_DataSet.Tables[0].Rows[0]["prod_service"]);
            }

            Boolean bAchou = (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0);
            objSP.Retorno_DataSet.Dispose();

            return bAchou;
        }

        /// <summary>
        /// Obtém todas as máscaras de acordo com o cliente
        /// </summary>
        /// <returns></returns>
        public DataSet Carregar_Mascaras_Cliente()
        {
            // The procedure's DataSet is returned without being disposed, so the caller owns it.
            // Errors from this call are not wrapped by Traduzir_Erro, unlike in the load methods.
            if (Pkey.IsNullOrWhiteSpace())
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_clsProduto_Carregar_Mascaras_Cliente");

            objSP.Adicionar_Parametro("@prod_pkey", SqlDbType.Char, Pkey);

            // Called without the return-type argument that the load methods pass, yet the result
            // is still read from Retorno_DataSet.
            myConexao.Carregar_Stored_Procedure(objSP);

            return objSP.Retorno_DataSet;
        }

        /// <summary>
        /// Obtém todas as máscaras de acordo com o fornecedor
        /// </summary>
        /// <returns></returns>
        public DataSet Carregar_Mascaras_Fornecedor()
        {
            // Same pattern as the client masks: Pkey is required and the raw DataSet is returned
            // to the caller.
            if (Pkey.IsNullOrWhiteSpace())
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_clsProduto_Carregar_Mascaras_Fornecedor");

            objSP.Adicionar_Parametro("@prod_pkey", SqlDbType.Char, Pkey);

            myConexao.Carregar_Stored_Procedure(objSP);

            return objSP.Retorno_DataSet;
        }

        /// <summary>
        /// Obtém as cotações deste produto
        /// </summary>
        /// <returns></returns>
        public DataSet Carregar_Cotacoes()
        {
            // Same pattern: Pkey is required and the raw quotation DataSet goes to the caller, who
            // must dispose it.
            if (Pkey.IsNullOrWhiteSpace())
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_clsProduto_Carregar_Cotacoes");

            objSP.Adicionar_Parametro("@prod_pkey", SqlDbType.Char, Pkey);

            myConexao.Carregar_Stored_Procedure(objSP);

            return objSP.Retorno_DataSet;
        }

        /// <summary>
        /// Obtém os dados de estoque de todos os almoxarifados onde este produto pode ser estocado
        /// </summary>
        /// <returns></returns>
        public DataSet Carregar_Dados_Almoxarifados()
        {
            // Same pattern: the warehouse stock data comes back as the procedure's DataSet, owned
            // by the caller.
            if (Pkey.IsNullOrWhiteSpace())
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_clsProduto_Carregar_Dados_Almoxarifados");

            objSP.Adicionar_Parametro("@prod_pkey", SqlDbType.Char, Pkey);

            myConexao.Carregar_Stored_Procedure(objSP);

            return objSP.Retorno_DataSet;
        }

        /// <summary>
        /// Carrega campos
        /// </summary>
        /// <param name="dsQry">DataSet com os dados a serem atribuídos aos campos</param>
        private void _Carregar_Campos(DataSet dsQry)
        {
            // Precondition: table 0 holds at least one row, which every caller checks with
            // Rows.Count before calling. Only row 0 is read.
            myCarregado = true;
            // Each relation below follows the same two steps: store the key read from the row and
            // set the cached object to null, so the lazy getter reloads it for the new key on the
            // next read.
            Pkey = dsQry.Tables[0].Rows[0]["prod_pkey"].ToString();
            myProd_Trib_Situ_A = dsQry.Tables[0].Rows[0]["prod_trib_situ_a"].ToString();
            myCST_Origem = null;
            Prod_Prmo_Fkey = dsQry.Tables[0].Rows[0]["prod_prmo_fkey"].ToString();
            myFicha_Tecnica = null;

            Codigo = dsQry.Tables[0].Rows[0]["prod_bar__code"].ToString().Trim();
            Descricao = dsQry.Tables[0].Rows[0]["prod_desc"].ToString().Trim();
            Descricao_SAT_ECF = dsQry.Tables[0].Rows[0]["prod_desc_ecf"].ToString().Trim();
            myProd_Unit = dsQry.Tables[0].Rows[0]["prod_unit"].ToString().Trim();
            myUnidade_Medida = null;
            Codigo_GTIN = dsQry.Tables[0].Rows[0]["prod_codigo_gtin"].ToString().Trim();
            // NCM keeps the text returned by Pegar_Numeros, the same helper Pesquisar_Codigo_CEST
            // applies when asked for digits only.
            NCM = CALTARIX.Funcoes.Texto.Pegar_Numeros(dsQry.Tables[0].Rows[0]["prod_fisc_clas"].ToString());
            // A direct cast like this throws InvalidCastException if the column is NULL, so these
            // columns must hold values for the load to succeed.
            Eh_Servico = (Boolean)dsQry.Tables[0].Rows[0]["prod_service"];
            // This is the only place Custo_Reposicao is assigned, through its private setter.
            Custo_Reposicao = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["prod_buy__pric"]);
            myProd_Fal3_Fkey = dsQry.Tables[0].Rows[0]["prod_fal3_fkey"].ToString().Trim();
            myFamilia_Nivel_3 = null;
            ICMS_Aliquota = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["prod_defa_tax1"]);

            // NULL gives empty text from ToString, which leaves the date at new DateTime(), equal
            // to DateTime.MinValue.
            if (!string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["prod_atualizacao_atributo"].ToString()))
                Data_Atualizacao_Atributo = (DateTime)dsQry.Tables[0].Rows[0]["prod_atualizacao_atributo"];
            else
                Data_Atualizacao_Atributo = new DateTime();

            // Another direct cast, so a NULL lock flag makes the whole load throw.
            myAtualizacao_Atributo_Bloqueado = (Boolean)dsQry.Tables[0].Rows[0]["prod_atualizacao_atributo_bloqueado"];

            myProd_spti_fkey = dsQry.Tables[0].Rows[0]["prod_spti_fkey"].ToString();
            mySPED_Tipo_Item = null;
            // The accounting account code is stored untrimmed.
            Codigo_Conta_Contabil_Analitica_Creditada_Debitada = dsQry.Tables[0].Rows[0]["prod_cc_bloco_h"].ToString();

            myProd_anp = dsQry.Tables[0].Rows[0]["prod_anp"].ToString();
            myCodigo_ANP = null;

            Apelido = dsQry.Tables[0].Rows[0]["prod_alia"].ToString().Trim();
            myProd_trib_situ = dsQry.Tables[0].Rows[0]["prod_trib_situ"].ToString().Trim();
            myCST_ICMS = null;

            myProd_csti_fkey = dsQry.Tables[0].Rows[0]["prod_csti_fkey"].ToString().Trim();
            myCST_IPI = null;

            myProd_cstp_fkey = dsQry.Tables[0].Rows[0]["prod_cstp_fkey"].ToString().Trim();
            myCST_PIS = null;

            myProd_cstc_fkey = dsQry.Tables[0].Rows[0]["prod_cstc_fkey"].ToString().Trim();
            myCST_COFINS = null;

            // Base and IVA are converted without a DBNull check.
            ICMS_Base_Calculo = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["prod_defa_tax1_base"]);
            IVA = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["prod_perc_iva"]);

            myProd_cson_fkey = dsQry.Tables[0].Rows[0]["prod_cson_fkey"].ToString().Trim();
            myCSOSN = null;

            IPI_Aliquota = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["prod_defa_tax2"]);
            PIS_Aliquota = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["prod_aliquota_pis"]);
            COFINS_Aliquota = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["prod_aliquota_cofins"]);

            myProd_Fact_Fkey = dsQry.Tables[0].Rows[0]["prod_fact_fkey"].ToString().Trim();
            myFabricante = null;

            myPercentual_Gas_Natural = 99;
            // The three technical descriptions are trimmed, unlike the free-text memo fields
            // further down.
            Descricao_Tecnica_PT = dsQry.Tables[0].Rows[0]["prod_desc_tecn"].ToString().Trim();
            Descricao_Tecnica_EN = dsQry.Tables[0].Rows[0]["prod_desc_tecn_en"].ToString().Trim();
            Descricao_Tecnica_ES = dsQry.Tables[0].Rows[0]["prod_desc_tecn_es"].ToString().Trim();
            // Short code, with NULL stored as the Int32.MinValue marker, as in
            // Carregar_Para_Persistencia.
            if (!string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["prod_codigo_resumido"].ToString()))
                Codigo_Resumido = Convert.ToInt32(dsQry.Tables[0].Rows[0]["prod_codigo_resumido"]);
            else
                Codigo_Resumido = Int32.MinValue;
            // Codigo_CEST is filled here, and Pesquisar_Codigo_CEST reads it before falling back
            // to the NCM record.
            Codigo_CEST = dsQry.Tables[0].Rows[0]["prod_cest"].ToString().Trim();

            Loja_Virtual_Enviar = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["prod_loja_virtual_enviar"]);
            // A NULL send date becomes DateTime.MinValue, which Salvar turns back into NULL.
            if (!string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["prod_loja_virtual_data_envio"].ToString()))
                Loja_Virtual_Data_Envio = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["prod_loja_virtual_data_envio"]);
            else
                Loja_Virtual_Data_Envio = DateTime.MinValue;
            Loja_Virtual_Situacao = dsQry.Tables[0].Rows[0]["prod_loja_virtual_situacao"].ToString().Trim();

            // Only list 1 has a DBNull guard; lists 2 to 10 below are converted directly.
            if (dsQry.Tables[0].Rows[0]["prod_sell_price"] != DBNull.Value)
                Preco_01 = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["prod_sell_price"]);
            else
                Preco_01 = 0;
            // Lists 2 to 10 can be assigned only here, through their private setters.
            Preco_02 = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["prod_sell_pric2"]);
            Preco_03 = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["prod_sell_pric3"]);
            Preco_04 = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["prod_sell_pric4"]);
            Preco_05 = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["prod_sell_pric5"]);
            Preco_06 = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["prod_sell_pric6"]);
            Preco_07 = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["prod_sell_pric7"]);
            Preco_08 = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["prod_sell_pric8"]);
            Preco_09 = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["prod_sell_pric9"]);
            Preco_10 = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["prod_sell_pric10"]);
            // Margins are read without a DBNull check, list 1 from prod_gain_perc.
            Mark_Up_Lista_01 = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["prod_gain_perc"]);
            Mark_Up_Lista_02 = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["prod_gain_per2"]);
            Mark_Up_Lista_03 = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["prod_gain_per3"]);
            Mark_Up_Lista_04 = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["prod_gain_per4"]);
            Mark_Up_Lista_05 = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["prod_gain_per5"]);
            Mark_Up_Lista_06 = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["prod_gain_per6"]);
            Mark_Up_Lista_07 = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["prod_gain_per7"]);
            Mark_Up_Lista_08 = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["prod_gain_per8"]);
            Mark_Up_Lista_09 = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["prod_gain_per9"]);
            Mark_Up_Lista_10 = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["prod_gain_per10"]);
            Loja_Virtual_Imagem = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["prod_loja_virtual_imagem"]);

            Cubagem_Altura = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["prod_cubagem_altura"]);
            Cubagem_Largura = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["prod_cubagem_largura"]);
            Cubagem_Comprimento = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["prod_cubagem_comprimento"]);

            myTipo_Produto = null;
            // The cached object is cleared before the key is assigned. The order does not matter,
            // since the getter runs only later.
            myProd_Tipr_Fkey = dsQry.Tables[0].Rows[0]["prod_tipr_Fkey"].ToString();

            myLista_Servico = null;
            myProd_Lisv_Fkey = dsQry.Tables[0].Rows[0]["prod_lisv_Fkey"].ToString();

            Classificacao_Consumo_Proprio = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["prod_consumo_proprio"]);

            // Location, activity code and manufacturer code are stored untrimmed.
            Localizacao = dsQry.Tables[0].Rows[0]["prod_localizacao"].ToString();
            Servico_Cod_Atividade = dsQry.Tables[0].Rows[0]["prod_servico_cod_atividade"].ToString();
            Codigo_Fabricante = dsQry.Tables[0].Rows[0]["prod_codigo_fabricante"].ToString();

            // Weights use Equals(DBNull.Value) for the null check; a NULL weight becomes zero.
            if (dsQry.Tables[0].Rows[0]["prod_peso_liquido"].Equals(DBNull.Value))
                Peso_Liquido = 0;
            else
                Peso_Liquido = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["prod_peso_liquido"]);
            if (dsQry.Tables[0].Rows[0]["prod_peso_bruto"].Equals(DBNull.Value))
                Peso_Bruto = 0;
            else
                Peso_Bruto = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["prod_peso_bruto"]);

            myProd_atualizacao_atributo_sessa_id = dsQry.Tables[0].Rows[0]["prod_atualizacao_atributo_sessa_id"].ToString();
            myAtualizacao_Atributo_Sessao = null;

            // Trimmed before comparing, so a padded "2" from a char column still counts as active.
            Ativo = dsQry.Tables[0].Rows[0]["prod_type"].ToString().Trim() == "2";
            Classificacao_Produto_Acabado = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["prod_acabado"]);
            Classificacao_Materia_Prima = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["prod_materia_prima"]);
            Classificacao_Importado = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["prod_importado"]);
            Comprado = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["prod_comprado"]);
            Fabricado = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["prod_fabricado"]);

            Estoque_Minimo = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["prod_min__qty"]);
            Estoque_Maximo = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["prod_max__qty"]);
            Dimensoes = dsQry.Tables[0].Rows[0]["prod_dimensoes"].ToString();
            Acabamento = dsQry.Tables[0].Rows[0]["prod_acabamento"].ToString();
            Designer = dsQry.Tables[0].Rows[0]["prod_designer"].ToString();

            myProd_spcei_id = dsQry.Tables[0].Rows[0]["prod_spcei_id"].ToString();
            mySPED_Codigo_Enquadramento_IPI = null;

            Lei_Transparencia_Aliquota = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["prod_aliquota_transparencia"]);
            // Stored as text, including the "0" that Salvar writes for an empty ECF rate.
            Aliquota_ECF = dsQry.Tables[0].Rows[0]["prod_aliquota_ecf_bematech"].ToString();
            ISSQN_Aliquota = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["prod_defa_tax3"]);

            // A NULL list price becomes zero.
            if (dsQry.Tables[0].Rows[0]["prod_list_pric"] != DBNull.Value)
                Preco_Tabela = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["prod_list_pric"]);
            else
                Preco_Tabela = 0;

            Custo_Moeda_Estrangeira = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["prod_cust_exte"]);
            Percentual_Nacionalizacao = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["prod_defa_tax3"]);

            mylnprd_id = dsQry.Tables[0].Rows[0]["prod_lnprd_id"].ToString();
            myLinha_Produto = null;

            Diferenciador_Fiscal = dsQry.Tables[0].Rows[0]["prod_diferenciador_fiscal"].ToString();

            // Memo fields are copied as they are, without trimming.
            Observacoes_Gerais = dsQry.Tables[0].Rows[0]["prod_memo"].ToString();
            Observacoes_OP = dsQry.Tables[0].Rows[0]["prod_memo_producao"].ToString();
            Observacoes_Alerta = dsQry.Tables[0].Rows[0]["prod_memo_alerta"].ToString();

            Estoque_Seguranca = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["prod_estoque_seguranca"]);
            Lead_Time_Reposicao = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["prod_lead_time"]);
            Demanda_Media_Mensal = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["prod_demanda_mensal"]);
            Demanda_Media_Mensal_Meses_Calculado = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["prod_demanda_mensal_meses"]);

            // A NULL calculation date becomes DateTime.MinValue.
            if (dsQry.Tables[0].Rows[0]["prod_demanda_mensal_ult_updt"].Equals(DBNull.Value))
                Demanda_Media_Mensal_Data_Calculo_Automatico = DateTime.MinValue;
            else
                Demanda_Media_Mensal_Data_Calculo_Automatico = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["prod_demanda_mensal_ult_updt"]);

            myProd_mone_fkey = dsQry.Tables[0].Rows[0]["prod_mone_fkey"].ToString();
            myMoeda_Origem = null;

            myProd_tpgir_id = dsQry.Tables[0].Rows[0]["prod_tpgir_id"].ToString();
            myTipo_Giro_Estoque = null;

            Dimensoes_Altura = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["prod_dimensoes_altura"]);
            Dimensoes_Largura = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["prod_dimensoes_largura"]);
            Dimensoes_Comprimento = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["prod_dimensoes_comprimento"]);

            // A NULL unit key becomes an empty string, which the Dimensoes_Unidade_Medida getter
            // treats as no unit.
            if (dsQry.Tables[0].Rows[0]["prod_dimensoes_un"].Equals(DBNull.Value))
                myProd_dimensoes_un = string.Empty;
            else
                myProd_dimensoes_un = dsQry.Tables[0].Rows[0]["prod_dimensoes_un"].ToString();

            myDimensoes_Unidade_Medida = null;

            // A NULL group becomes the Int32.MinValue marker.
            if (!dsQry.Tables[0].Rows[0]["prod_grprd_id"].Equals(DBNull.Value))
                myProd_grprd_id = Convert.ToInt32(dsQry.Tables[0].Rows[0]["prod_grprd_id"]);
            else
                myProd_grprd_id = Int32.MinValue;

            myGrupo_Produto = null;

            // NULL gives an empty key, which Salvar then leaves out of its parameters altogether.
            myProd_IBSCBS_cstic_id = dsQry.Tables[0].Rows[0]["prod_IBSCBS_cstic_id"].ToString();
            myCST_IBS_CBS = null;

            myProd_IBSCBS_cClassTrib = dsQry.Tables[0].Rows[0]["prod_IBSCBS_cClassTrib"].ToString();
            myIBS_CBS_cClassTrib = null;

            // Read with Convert.ToInt32 and no DBNull check, so the column must hold a value.
            Validade_Padrao = Convert.ToInt32(dsQry.Tables[0].Rows[0]["prod_dias_validade"]);

            // A NULL tool becomes the Int32.MinValue marker.
            if (!dsQry.Tables[0].Rows[0]["prod_ferra_id"].Equals(DBNull.Value))
                myProd_ferra_id = Convert.ToInt32(dsQry.Tables[0].Rows[0]["prod_ferra_id"]);
            else
                myProd_ferra_id = Int32.MinValue;

            myFerramenta = null;

            // A new extension object replaces the old one, so no slot keeps a value from a
            // previous load.
            Extensao_Cadastral = new clsExtensao_Cadastral();
            // Reads the same 16 slot columns that Salvar writes, using the same zero-padded names.
            for (Int32 nA = 1; nA <= cntMaxExtensaoCadastral; nA++)
            {
                Extensao_Cadastral.CALTARIX_Setar_Valor_Texto(nA, dsQry.Tables[0].Rows[0][$"prext_varchar_{nA:00}"].ToString().Trim());
                // NULL dates become DateTime.MinValue and NULL numbers become 0. Salvar maps
                // MinValue back to NULL but saves 0 as 0, so a NULL number does not survive a
                // save.
                if (!dsQry.Tables[0].Rows[0][$"prext_datetime_{nA:00}"].Equals(DBNull.Value))
                    Extensao_Cadastral.CALTARIX_Setar_Valor_DateTime(nA, Convert.ToDateTime(dsQry.Tables[0].Rows[0][$"prext_datetime_{nA:00}"]));
                else
                    Extensao_Cadastral.CALTARIX_Setar_Valor_DateTime(nA, DateTime.MinValue);
                if (!dsQry.Tables[0].Rows[0][$"prext_numeric_{nA:00}"].Equals(DBNull.Value))
                    Extensao_Cadastral.CALTARIX_Setar_Valor_Numerico(nA, Convert.ToDecimal(dsQry.Tables[0].Rows[0][$"prext_numeric_{nA:00}"]));
                else
                    Extensao_Cadastral.CALTARIX_Setar_Valor_Numerico(nA, 0);
            }
        }

        /// <summary>
        /// Aplica os atributos informados neste Produto
        /// </summary>
        /// <param name="objAtributo_Valor_Atributo">Atributos a serem aplicados ao Produto.</param>
        /// <param name="bBloquear_Alteracoes">Informa se os atributos a serem aplicado deverão ser travados no Produto. Passe True para evitar que sejam efetuadas alterações. False se for de uso pontual</param>
        public void Inserir_Atributos(List<clsProduto_Atributo_Valor_Atributo> objAtributo_Valor_Atributo, Boolean bBloquear_Alteracoes)
        {
            // The transaction begins before the try block, so a failure to begin is not followed
            // by a rollback.
            myConexao.Transacao_Begin();
            try
            {

            // All current attributes are removed first, so the list passed in replaces the stored
            // set instead of adding to it; an empty list simply clears them.
            Excluir_Atributos();

            Stored_Procedure objSP;

            // One procedure call per pair, all inside the same transaction; a null list throws
            // before any insert and the deletion is rolled back.
            foreach (var i in objAtributo_Valor_Atributo)
            {
                objSP = new Stored_Procedure("sp_EVRANO_clsProduto_Inserir_Atributos");
                objSP.Adicionar_Parametro("@prat_prod_fkey", SqlDbType.Char, Pkey);
                // Guid.Parse throws FormatException for an ID that is not a GUID, and the catch
                // below then rolls back the deletion as well.
                objSP.Adicionar_Parametro("@prat_patd_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(i.Atributo.ID));
                objSP.Adicionar_Parametro("@prat_padv_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(i.Valor_Atributo.ID));
                myConexao.Executar_Stored_Procedure(objSP);
            }

            // After the pairs, one call stamps the update time, lock flag and session. The time
            // comes from the database server, not from the local clock.
            objSP = new Stored_Procedure("sp_EVRANO_clsProduto_Inserir_Atributos_Data");
            objSP.Adicionar_Parametro("@prod_pkey", SqlDbType.Char, Pkey);

            objSP.Adicionar_Parametro("@prod_atualizacao_atributo", SqlDbType.DateTime, myConexao.Pegar_Data_Servidor());

            objSP.Adicionar_Parametro("@prod_atualizacao_atributo_bloqueado", SqlDbType.Bit, bBloquear_Alteracoes);
            objSP.Adicionar_Parametro("@prod_atualizacao_atributo_sessa_id", SqlDbType.Int, mySessao.ID);
            myConexao.Executar_Stored_Procedure(objSP);

            // The in-memory flag, date and session are not updated here; they change on the next
            // full load.
            myConexao.Transacao_Commit();
            }
            catch
            {
                myConexao.Transacao_Rollback();
                // Rethrows the original exception untranslated, unlike most methods here, which
                // wrap errors with Traduzir_Erro.
                throw;
            }
        }

        /// <summary>
        /// Elimina todos os atributos informados neste Produto
        /// </summary>
        public void Excluir_Atributos()
        {
            Stored_Procedure objSP;

            // Has no Pkey check and no transaction of its own. When called from Inserir_Atributos
            // it runs inside that method's transaction.
            objSP = new Stored_Procedure("sp_EVRANO_clsProduto_Excluir_Atributos");
            objSP.Adicionar_Parametro("@prat_prod_fkey", SqlDbType.Char, Pkey);

            myConexao.Executar_Stored_Procedure(objSP);
        }

        /// <summary>
        /// Executa a atualização de custo da item para o valor recebido no parâmetro dCusto
        /// </summary>
        /// <param name="dCusto">Novo valor de custo para este Produto.</param>
        /// <param name="sLOG_Fonte_Alteracao">Nome da empresa ou aplicativo gerador deste custo.</param>
        /// <param name="sLOG_Observacoes">Observações que desejar anexar para essa atualização de custo</param>
        /// <param name="sLOG_Compilacao">Atributos (Product Version e Product Name). Utilizar sempre this.GetType().Assembly.GetName().ToString()</param>
        public void Atualizar_Custo_Reposicao(Decimal dCusto, String sLOG_Fonte_Alteracao, String sLOG_Observacoes, String sLOG_Compilacao)
        {
            if (Pkey.IsNullOrWhiteSpace())
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objSP;

            // Writes the new cost and its log data in one call. Custo_Reposicao in memory keeps
            // the old value until the next load.
            objSP = new Stored_Procedure("sp_clsProduto_Atualizar_Custo_Reposicao");
            objSP.Adicionar_Parametro("@prod_pkey", SqlDbType.Char, Pkey);
            objSP.Adicionar_Parametro("@prod_buy__pric", SqlDbType.Decimal, dCusto);
            // The log records the user ID behind this object, along with source, build text and
            // notes.
            objSP.Adicionar_Parametro("@prclg_cuse_fkey", SqlDbType.Char, myUsuario.ID);

            objSP.Adicionar_Parametro("@prclg_fonte", SqlDbType.VarChar, sLOG_Fonte_Alteracao);
            objSP.Adicionar_Parametro("@prclg_build", SqlDbType.VarChar, sLOG_Compilacao);
            objSP.Adicionar_Parametro("@prclg_observacoes", SqlDbType.VarChar, sLOG_Observacoes);

            myConexao.Executar_Stored_Procedure(objSP);
        }

        /// <summary>
        /// Atualiza os nomes do Produtoo
        /// </summary>
        /// <param name="sDescricao">Nova descrição da Produtoo.</param>
        /// <param name="sFantasia">Novo nome fantasia do Produtoo.</param>
        /// <param name="sDescricao_Tecnica_PT">Nova descrição técnica em português</param>
        public void Atualizar_Descricao(string sDescricao, string sFantasia, string sDescricao_Tecnica_PT)
        {
            if (Pkey.IsNullOrWhiteSpace())
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objSP;

            // Writes the description, alias and Portuguese technical text. The in-memory
            // Descricao, Apelido and Descricao_Tecnica_PT are left as they were.
            objSP = new Stored_Procedure("sp_clsProduto_Atualizar_Descricao");
            objSP.Adicionar_Parametro("@prod_pkey", SqlDbType.Char, Pkey);
            objSP.Adicionar_Parametro("@prod_desc", SqlDbType.VarChar, sDescricao);
            objSP.Adicionar_Parametro("@prod_alia", SqlDbType.VarChar, sFantasia);
            objSP.Adicionar_Parametro("@prod_desc_tecn", SqlDbType.VarChar, sDescricao_Tecnica_PT);

            myConexao.Executar_Stored_Procedure(objSP);
        }

        /// <summary>
        /// Atualiza linha do produto
        /// </summary>
        /// <param name="iID">ID da linha do produto</param>
        public void Atualizar_Linha_Produto(Int32 iID)
        {
            if (Pkey.IsNullOrWhiteSpace())
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objSP;

            objSP = new Stored_Procedure("sp_clsProduto_Atualizar_Linha_Produto");
            objSP.Adicionar_Parametro("@prod_pkey", SqlDbType.Char, Pkey);
            // Sends the new line ID directly; mylnprd_id and the cached Linha_Produto are not
            // updated.
            objSP.Adicionar_Parametro("@prod_lnprd_id", SqlDbType.Int, iID);

            myConexao.Executar_Stored_Procedure(objSP);
        }

        /// <summary>
        /// Atualiza o preço do produto com base nos dados informados
        /// </summary>
        /// <param name="iLista_Fixa">ID da lista de preço a ser atualizada</param>
        /// <param name="dNovo_Preco">Novo preco desejado.</param>
        /// <param name="sLOG_Fonte_Alteracao">Nome da empresa ou aplicativo gerador deste preco.</param>
        /// <param name="sLOG_Observacoes">Observações que desejar anexar para este preco.</param>
        /// <param name="sLOG_Compilacao">Atributos (Product Version e Product Name). Utilizar sempre this.GetType().Assembly.GetName().ToString()</param>
        public void Atualizar_Preco(Int32 iLista_Fixa, Decimal dNovo_Preco, String sLOG_Fonte_Alteracao, String sLOG_Observacoes, String sLOG_Compilacao)
        {
            if (Pkey.IsNullOrWhiteSpace())
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }
            else if (iLista_Fixa < 1 || iLista_Fixa > 10)
            {
                // Only lists 1 to 10 exist as fixed columns, so for example 0 or 11 throws before
                // any database call.
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.ParametroInvalido_Exception("iLista deve estar entre 1 e 10"));
            }

            Stored_Procedure objSP;

            objSP = new Stored_Procedure("sp_EVRANO_clsProduto_Atualizar_Preco");
            objSP.Adicionar_Parametro("@prod_pkey", SqlDbType.Char, Pkey);
            // The list number is passed as a TinyInt, and Preco_01 to Preco_10 in memory are not
            // refreshed.
            objSP.Adicionar_Parametro("@lista", SqlDbType.TinyInt, iLista_Fixa);
            objSP.Adicionar_Parametro("@novo_preco", SqlDbType.Decimal, dNovo_Preco);
            objSP.Adicionar_Parametro("@cuse_pkey", SqlDbType.Char, myUsuario.ID);
            objSP.Adicionar_Parametro("@prplg_fonte", SqlDbType.VarChar, sLOG_Fonte_Alteracao);
            // The build text is stored with a "BriveVan.Objetos - " prefix added in front of the
            // value passed in.
            objSP.Adicionar_Parametro("@prplg_build", SqlDbType.VarChar, string.Format("BriveVan.Objetos - {0}", sLOG_Compilacao));
            objSP.Adicionar_Parametro("@prplg_observacoes", SqlDbType.VarChar, sLOG_Observacoes);

            myConexao.Executar_Stored_Procedure(objSP);
        }

        /// <summary>
        /// Atualiza o preço do produto com base nos dados informados
        /// </summary>
        /// <param name="lista">Lista a ser atualizada</param>
        /// <param name="dNovo_Preco">Novo preco desejado.</param>
        /// <param name="sLOG_Fonte_Alteracao">Nome da empresa ou aplicativo gerador deste preco.</param>
        /// <param name="sLOG_Observacoes">Observações que desejar anexar para este preco.</param>
        /// <param name="sLOG_Compilacao">Atributos (Product Version e Product Name). Utilizar sempre this.GetType().Assembly.GetName().ToString()</param>
        public void Atualizar_Preco(clsLista_Preco lista, Decimal dNovo_Preco, String sLOG_Fonte_Alteracao, String sLOG_Observacoes, String sLOG_Compilacao)
        {
            // There is no range check here because the list is identified by lista.ID. A null list
            // throws NullReferenceException when its ID is read.
            if (Pkey.IsNullOrWhiteSpace())
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objSP;

            // Uses a different procedure from the fixed-list overload, keyed by the list's ID as
            // an Int.
            objSP = new Stored_Procedure("sp_clsProduto_Atualizar_Preco_Dinamica");
            objSP.Adicionar_Parametro("@prod_pkey", SqlDbType.Char, Pkey);
            objSP.Adicionar_Parametro("@prolp_id", SqlDbType.Int, lista.ID);
            objSP.Adicionar_Parametro("@novo_preco", SqlDbType.Decimal, dNovo_Preco);
            objSP.Adicionar_Parametro("@cuse_pkey", SqlDbType.Char, myUsuario.ID);
            objSP.Adicionar_Parametro("@prplg_fonte", SqlDbType.VarChar, sLOG_Fonte_Alteracao);
            // Gets the same prefixed build text as the fixed-list overload.
            objSP.Adicionar_Parametro("@prplg_build", SqlDbType.VarChar, string.Format("BriveVan.Objetos - {0}", sLOG_Compilacao));
            objSP.Adicionar_Parametro("@prplg_observacoes", SqlDbType.VarChar, sLOG_Observacoes);

            myConexao.Executar_Stored_Procedure(objSP);
        }

        /// <summary>
        /// Atualiza a data de envio para loja virtual
        /// </summary>
        public void Atualiza_Loja_Virtual_Data_Envio()
        {
            if (Pkey.IsNullOrWhiteSpace())
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objSP;

            objSP = new Stored_Procedure("sp_EVRANO_clsProduto_Atualizar_Virtual_Data_Envio");
            objSP.Adicionar_Parametro("@prod_pkey", SqlDbType.Char, Pkey);
            // Sends the current Loja_Virtual_Data_Envio, so set the property before calling.
            objSP.Adicionar_Parametro("@prod_loja_virtual_data_envio", SqlDbType.DateTime, Loja_Virtual_Data_Envio);
            myConexao.Executar_Stored_Procedure(objSP);
        }

        /// <summary>
        /// Atualiza a situação e a imagem do produto na loja virtual
        /// </summary>
        public void Atualiza_Loja_Virtual_Situacao()
        {
            if (Pkey.IsNullOrWhiteSpace())
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objSP;

            objSP = new Stored_Procedure("sp_EVRANO_clsProduto_Atualizar_Virtual_Situacao");
            objSP.Adicionar_Parametro("@prod_pkey", SqlDbType.Char, Pkey);
            // Sends both the status text and the image flag from the current properties in one
            // call.
            objSP.Adicionar_Parametro("@prod_loja_virtual_situacao", SqlDbType.VarChar, Loja_Virtual_Situacao);
            objSP.Adicionar_Parametro("@prod_loja_virtual_imagem", SqlDbType.Bit, Loja_Virtual_Imagem);
            myConexao.Executar_Stored_Procedure(objSP);
        }

        /// <summary>
        /// Atualiza o estoque mínimo do produto com base nos dados informados
        /// </summary>
        /// <param name="dEstoque_Minimo">Novo valor desejado.</param>
        /// <param name="dDemanda_Media_Mensal">Demanda média mensal de vendas aplicado no cálculo.</param>
        /// <param name="iMeses_Calculo_Demanda_Media">Quantidade de meses de vendas considerados no cálculo da demanda média mensal</param>
        public void Atualizar_Estoque_Minimo(Decimal dEstoque_Minimo, Decimal dDemanda_Media_Mensal, Int32 iMeses_Calculo_Demanda_Media)
        {
            if (Pkey.IsNullOrWhiteSpace())
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objSP;

            objSP = new Stored_Procedure("sp_clsProduto_Atualiar_Estoque_Minimo");
            objSP.Adicionar_Parametro("@prod_pkey", SqlDbType.Char, Pkey);
            // Writes the new minimum together with the demand figures used to work it out. None of
            // Estoque_Minimo, Demanda_Media_Mensal or Demanda_Media_Mensal_Meses_Calculado is
            // updated in memory.
            objSP.Adicionar_Parametro("@prod_min__qty", SqlDbType.Decimal, dEstoque_Minimo);
            objSP.Adicionar_Parametro("@prod_demanda_mensal", SqlDbType.Decimal, dDemanda_Media_Mensal);
            // A SQL Server tinyint holds 0 to 255, so the month count must fit that range.
            objSP.Adicionar_Parametro("@prod_demanda_mensal_meses", SqlDbType.TinyInt, iMeses_Calculo_Demanda_Media);
            myConexao.Executar_Stored_Procedure(objSP);
        }

        /// <summary>
        /// Atualiza o estoque máximo do produto com base nos dados informados
        /// </summary>
        /// <param name="dEstoque_Maximo">Novo valor desejado.</param>
        public void Atualizar_Estoque_Maximo(Decimal dEstoque_Maximo)
        {
            if (Pkey.IsNullOrWhiteSpace())
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objSP;

            objSP = new Stored_Procedure("sp_clsProduto_Atualiar_Estoque_Maximo");
            objSP.Adicionar_Parametro("@prod_pkey", SqlDbType.Char, Pkey);
            // Only the column changes; Estoque_Maximo keeps its loaded value.
            objSP.Adicionar_Parametro("@prod_max__qty", SqlDbType.Decimal, dEstoque_Maximo);
            myConexao.Executar_Stored_Procedure(objSP);
        }

        /// <summary>
        /// Altera a primeira imagem do produto, utilizado para portais e catálogos
        /// </summary>
        /// <param name="objImagem"></param>
        public void Atualizar_Imagem_1(System.Drawing.Image objImagem)
        {
            if (Pkey.IsNullOrWhiteSpace())
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objSP;

            objSP = new Stored_Procedure("sp_clsProduto_Atualiar_Imagem_1");
            objSP.Adicionar_Parametro("@prod_pkey", SqlDbType.Char, Pkey);

            // A null image clears the stored picture; any other image is converted to JPEG bytes
            // before sending.
            if (objImagem != null)
                objSP.Adicionar_Parametro("@prod_picture_small", SqlDbType.Image, CALTARIX.Funcoes.Imagens.Converter(objImagem, System.Drawing.Imaging.ImageFormat.Jpeg));
            else
                objSP.Adicionar_Parametro("@prod_picture_small", SqlDbType.Image, DBNull.Value);

            myConexao.Executar_Stored_Procedure(objSP);
        }

        /// <summary>
        /// Atualiza a localização produto no almoxarifado
        /// </summary>
        /// <param name="sLocalizacao">Novo valor desejado.</param>
        public void Atualizar_Localizacao(string sLocalizacao)
        {
            if (Pkey.IsNullOrWhiteSpace())
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objSP;

            objSP = new Stored_Procedure("sp_clsProduto_Atualizar_Localizacao");
            // Uses the session's user ID, mySessao.Usuario.ID, where the other update methods use
            // myUsuario.ID. The in-memory Localizacao is not changed.
            objSP.Adicionar_Parametro("@cuse_pkey", SqlDbType.Char, mySessao.Usuario.ID);
            objSP.Adicionar_Parametro("@prod_pkey", SqlDbType.Char, Pkey);
            objSP.Adicionar_Parametro("@prod_localizacao", SqlDbType.VarChar, sLocalizacao);
            myConexao.Executar_Stored_Procedure(objSP);
        }

        /// <summary>
        /// Altera a ficha técnica associada ao produto
        /// </summary>
        /// <param name="objFicha_Tecnica">Objeto clsProduto_Ficha_Tecnica associado. Não pode ser null</param>
        public void Atualizar_Ficha_Tecnica(clsProduto_Ficha_Tecnica objFicha_Tecnica)
        {
            if (Pkey.IsNullOrWhiteSpace())
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

            // Requires a sheet with an ID. Associar_Ficha_Tecnica is the variant that accepts null
            // to remove the link.
            if (objFicha_Tecnica == null || objFicha_Tecnica.ID.IsNullOrWhiteSpace())
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.ParametroInvalido_Exception("Ficha_Tecnica"));
            }

            Stored_Procedure objSP;

            objSP = new Stored_Procedure("sp_clsProduto_Atualizar_Ficha_Tecnica");
            objSP.Adicionar_Parametro("@prod_pkey", SqlDbType.Char, Pkey);
            // The sheet ID must parse as a GUID. Prod_Prmo_Fkey and the cached sheet stay as they
            // were until the next load.
            objSP.Adicionar_Parametro("@prmo_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(objFicha_Tecnica.ID));
            myConexao.Executar_Stored_Procedure(objSP);
        }

        /// <summary>
        /// Atualiza NCM do produto
        /// </summary>
        /// <param name="sNCM">Novo valor desejado.</param>
        public void Atualizar_NCM(string sNCM)
        {
            if (Pkey.IsNullOrWhiteSpace())
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objSP;

            objSP = new Stored_Procedure("sp_clsProduto_Atualiar_NCM");
            objSP.Adicionar_Parametro("@prod_pkey", SqlDbType.Char, Pkey);
            objSP.Adicionar_Parametro("@prod_fisc_clas", SqlDbType.VarChar, sNCM);
            myConexao.Executar_Stored_Procedure(objSP);
            // Runs only after the procedure succeeds. It stores sNCM as passed, without the digit
            // filtering that _Carregar_Campos applies.
            NCM = sNCM;
        }

        /// <summary>
        /// Atualiza o Peso Líquido do produto
        /// </summary>
        /// <param name="dPeso_Liquidp">Novo valor desejado.</param>
        public void Atualizar_Peso_Liquido(decimal dPeso_Liquidp)
        {
            if (Pkey.IsNullOrWhiteSpace())
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objSP;

            objSP = new Stored_Procedure("sp_clsProduto_Atualiar_Peso_Liquido");
            objSP.Adicionar_Parametro("@prod_pkey", SqlDbType.Char, Pkey);
            objSP.Adicionar_Parametro("@prod_peso_liquido", SqlDbType.Decimal, dPeso_Liquidp);
            myConexao.Executar_Stored_Procedure(objSP);
            // Like Atualizar_NCM, this updates the in-memory value only once the write has
            // succeeded.
            Peso_Liquido = dPeso_Liquidp;
        }

        /// <summary>
        /// Atualiza o estoque mínimo do produto por almoxarifado
        /// </summary>
        /// <param name="almoxarifado">Almoxarifado utilizado.</param>
        /// <param name="dEstoque_Minimo">Novo valor desejado. Decimal.MinValue para limpar o valor.</param>
        public void Atualizar_Estoque_Minimo_por_Almoxarifado(clsAlmoxarifado almoxarifado, decimal dEstoque_Minimo)
        {
            if (Pkey.IsNullOrWhiteSpace())
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objSP;

            objSP = new Stored_Procedure("sp_clsProduto_Atualizar_Estoque_Minimo_por_Almoxarifado");
            // The warehouse Pkey must parse as a GUID, and a null warehouse throws when Pkey is
            // read.
            objSP.Adicionar_Parametro("@almx_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(almoxarifado.Pkey));
            objSP.Adicionar_Parametro("@prod_pkey", SqlDbType.Char, Pkey);

            // Decimal.MinValue is the clear marker and becomes NULL. Any other value, zero
            // included, is stored as given.
            if (dEstoque_Minimo != Decimal.MinValue)
                objSP.Adicionar_Parametro("@stoc_min__qty", SqlDbType.Decimal, dEstoque_Minimo);
            else
                objSP.Adicionar_Parametro("@stoc_min__qty", SqlDbType.Decimal, DBNull.Value);
            myConexao.Executar_Stored_Procedure(objSP);
        }

        /// <summary>
        /// Atualiza o estoque máximo do produto por almoxarifado
        /// </summary>
        /// <param name="almoxarifado">Almoxarifado utilizado.</param>
        /// <param name="dEstoque_Maximo">Novo valor desejado. Decimal.MinValue para limpar o valor.</param>
        public void Atualizar_Estoque_Maximo_por_Almoxarifado(clsAlmoxarifado almoxarifado, decimal dEstoque_Maximo)
        {
            if (Pkey.IsNullOrWhiteSpace())
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objSP;

            objSP = new Stored_Procedure("sp_clsProduto_Atualizar_Estoque_Maximo_por_Almoxarifado");
            objSP.Adicionar_Parametro("@almx_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(almoxarifado.Pkey));
            objSP.Adicionar_Parametro("@prod_pkey", SqlDbType.Char, Pkey);

            // Same clear marker as the per-warehouse minimum: Decimal.MinValue sends NULL.
            if (dEstoque_Maximo != Decimal.MinValue)
                objSP.Adicionar_Parametro("@stoc_max__qty", SqlDbType.Decimal, dEstoque_Maximo);
            else
                objSP.Adicionar_Parametro("@stoc_max__qty", SqlDbType.Decimal, DBNull.Value);
            myConexao.Executar_Stored_Procedure(objSP);
        }

        /// <summary>
        /// Atualiza a localização produto no almoxarifado
        /// </summary>
        /// <param name="almoxarifado">Almoxarifado utilizado.</param>
        /// <param name="localizacao">Novo valor desejado.</param>
        public void Atualizar_Localizacao_por_Almoxarifado(clsAlmoxarifado almoxarifado, string localizacao)
        {
            if (Pkey.IsNullOrWhiteSpace())
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objSP;

            objSP = new Stored_Procedure("sp_clsProduto_Atualizar_Localizacao_por_Almoxarifado");
            objSP.Adicionar_Parametro("@almx_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(almoxarifado.Pkey));
            objSP.Adicionar_Parametro("@prod_pkey", SqlDbType.Char, Pkey);

            // A blank or whitespace location clears the per-warehouse value by sending NULL.
            if (!localizacao.IsNullOrWhiteSpace())
                objSP.Adicionar_Parametro("@stoc_localizacao", SqlDbType.VarChar, localizacao);
            else
                objSP.Adicionar_Parametro("@stoc_localizacao", SqlDbType.VarChar, DBNull.Value);
            myConexao.Executar_Stored_Procedure(objSP);
        }

        /// <summary>
        /// Pega o custo de entrada da última compra registrada no KardexETL (O valor retornado dependerá da relação de entradas que foi parametrizada no CALTARIX App Setup
        /// </summary>
        /// <returns>Retorna o custo do Kardex de entrada, se não houver entradas retorna zero</returns>
        public decimal Pegar_Custo_Ultima_Entrada_Kardex()
        {
            BriveVan.Objetos.Complexos.clsKardex objKardex;
            // Discards the Kardex entry and returns only the cost.
            return _Pegar_Custo_Ultima_Entrada_Kardex(out objKardex);
        }

        /// <summary>
        /// Pega o custo de entrada da última compra registrada no Kardex ETL (O valor retornado dependerá da relação de entradas que foi parametrizada no CALTARIX App Setup
        /// </summary>
        /// <param name="objKardex">Objeto clsKardex, retorna null se não achar</param>
        /// <returns>Retorna o custo do Kardex de entrada, se não houver entradas retorna zero</returns>
        public decimal Pegar_Custo_Ultima_Entrada_Kardex(out BriveVan.Objetos.Complexos.clsKardex objKardex)
        {
            // Passes straight through to the shared private body.
            return _Pegar_Custo_Ultima_Entrada_Kardex(out objKardex);
        }

        /// <summary>
        /// Shared body of both public overloads. It returns kard_custo from the first row along
        /// with a Kardex object holding only its key, or 0 and null when there is no entry.
        /// </summary>
        private decimal _Pegar_Custo_Ultima_Entrada_Kardex(out BriveVan.Objetos.Complexos.clsKardex objKardex)
        {
            if (Pkey.IsNullOrWhiteSpace())
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objSP;

            objSP = new Stored_Procedure("sp_EVRANO_clsProduto_Pegar_Custo_Ultima_Entrada_Kardex");
            objSP.Adicionar_Parametro("@prod_pkey", SqlDbType.Char, Pkey);

            try
            {
                myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception err)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(err);
            }

            decimal curRetorno = 0;
            objKardex = null;
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                curRetorno = Convert.ToDecimal(objSP.Retorno_DataSet.Tables[0].Rows[0]["kard_custo"]);
                // The Kardex object is built with a null session and only its ID set. It is not
                // loaded, so it holds nothing else from this query.
                objKardex = new BriveVan.Objetos.Complexos.clsKardex(null)
                {
                    ID = objSP.Retorno_DataSet.Tables[0].Rows[0]["kard_pkey"].ToString()
                };
            }
            else
            {
                curRetorno = 0;
                objKardex = null;
            }

            objSP.Retorno_DataSet.Dispose();
            objSP = null;

            return curRetorno;
        }

        /// <summary>
        /// Pega o custo de entrada da última compra registrada no NF-e de entrada
        /// </summary>
        /// <returns>Retorna o custo do NF-e de entrada, se não houver entradas retorna zero</returns>
        public decimal Pegar_Custo_Ultima_Compra()
        {
            clsNota_Fiscal_Terceiros_Item objNota_Fiscal_Terceiros_Item;
            // Discards the invoice item and returns only the cost.
            return _Pegar_Custo_Ultima_Compra(out objNota_Fiscal_Terceiros_Item);
        }

        /// <summary>
        /// Pega o custo de entrada da última compra registrada no NF-e de entrada
        /// </summary>
        /// <param name="objNota_Fiscal_Terceiros_Item">Objeto clsNota_Fiscal_Terceiros_Item, retorna null se não achar</param>
        /// <returns>Retorna o custo do NF-e de entrada, se não houver entradas retorna zero</returns>
        public decimal Pegar_Custo_Ultima_Compra(out clsNota_Fiscal_Terceiros_Item objNota_Fiscal_Terceiros_Item)
        {
            return _Pegar_Custo_Ultima_Compra(out objNota_Fiscal_Terceiros_Item);
        }

        /// <summary>
        /// Same shape as the Kardex lookup. It returns fiit_unit_cust from the first row and an
        /// item object holding only its Pkey, or 0 and null when nothing is found.
        /// </summary>
        private decimal _Pegar_Custo_Ultima_Compra(out clsNota_Fiscal_Terceiros_Item objNota_Fiscal_Terceiros_Item)
        {
            if (Pkey.IsNullOrWhiteSpace())
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objSP;

            objSP = new Stored_Procedure("sp_EVRANO_clsProduto_Pegar_Custo_Ultima_Compra");
            objSP.Adicionar_Parametro("@prod_pkey", SqlDbType.Char, Pkey);

            try
            {
                myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception err)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(err);
            }

            decimal curRetorno = 0;
            objNota_Fiscal_Terceiros_Item = null;
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                curRetorno = Convert.ToDecimal(objSP.Retorno_DataSet.Tables[0].Rows[0]["fiit_unit_cust"]);
                // The item is created with a null session and only its Pkey, so it must be loaded
                // before other data can be read from it.
                objNota_Fiscal_Terceiros_Item = new clsNota_Fiscal_Terceiros_Item(null)
                {
                    Pkey = objSP.Retorno_DataSet.Tables[0].Rows[0]["fiit_pkey"].ToString()
                };
            }
            else
            {
                curRetorno = 0;
                objNota_Fiscal_Terceiros_Item = null;
            }

            objSP.Retorno_DataSet.Dispose();
            objSP = null;

            return curRetorno;
        }

        /// <summary>
        /// Obtém o valor do campo prod_buy__pric.
        /// </summary>
        /// <returns>Valor do campo, caso não exista o produto retorna zero</returns>
        public decimal Pegar_Custo_Reposicao()
        {
            if (Pkey.IsNullOrWhiteSpace())
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objSP;

            objSP = new Stored_Procedure("sp_EVRANO_clsProduto_Pegar_Custo_Reposicao");
            objSP.Adicionar_Parametro("@prod_pkey", SqlDbType.Char, Pkey);

            try
            {
                myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception err)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(err);
            }

            decimal curRetorno = 0;
            // Reads the column fresh from the database. Zero means either no product row or a
            // stored cost of zero, and Custo_Reposicao is not updated.
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
                curRetorno = Convert.ToDecimal(objSP.Retorno_DataSet.Tables[0].Rows[0]["prod_buy__pric"]);

            objSP.Retorno_DataSet.Dispose();
            objSP = null;

            return curRetorno;
        }

        /// <summary>
        /// Obtém a máscara do cliente associada ao produto
        /// </summary>
        /// <param name="objCliente">Cliente a pesquisar máscara</param>
        /// <returns>Máscara localizada, retorna uma string vazia caso não seja encontrado</returns>
        public String Pegar_Mascara_Cliente(clsCliente objCliente)
        {
            if (Pkey.IsNullOrWhiteSpace())
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objSP;

            objSP = new Stored_Procedure("sp_EVRANO_clsProduto_Pegar_Mascara_Cliente");
            objSP.Adicionar_Parametro("@cusp_prod_fkey", SqlDbType.Char, Pkey);
            // Reads objCliente.ID, so the client must not be null. The result is the trimmed
            // cusp_refe of the first row, or an empty string.
            objSP.Adicionar_Parametro("@cusp_cust_fkey", SqlDbType.Char, objCliente.ID);

            try
            {
                myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception err)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(err);
            }

            string sRetorno = string.Empty;
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
                sRetorno = objSP.Retorno_DataSet.Tables[0].Rows[0]["cusp_refe"].ToString().Trim();

            objSP.Retorno_DataSet.Dispose();
            objSP = null;

            return sRetorno;
        }

        /// <summary>
        /// Obtém a máscara do fornecedor associada a este produto.
        /// </summary>
        /// <param name="objFornecedor">Fornecedor cadastrado no prgoama.</param>
        /// <returns>Máscara localizada, retorna uma string vazia caso não seja encontrado.</returns>
        public String Pegar_Mascara_Fornecedor(clsFornecedor objFornecedor)
        {
            if (Pkey.IsNullOrWhiteSpace())
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objSP;

            objSP = new Stored_Procedure("sp_EVRANO_clsProduto_Pegar_Mascara_Fornecedor");
            objSP.Adicionar_Parametro("@disp_prod_fkey", SqlDbType.Char, Pkey);
            // Reads objFornecedor.ID, so the supplier must not be null. The result is the trimmed
            // disp_refe of the first row, or an empty string.
            objSP.Adicionar_Parametro("@disp_dist_fkey", SqlDbType.Char, objFornecedor.ID);

            try
            {
                myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception err)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(err);
            }

            string sRetorno = string.Empty;
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
                sRetorno = objSP.Retorno_DataSet.Tables[0].Rows[0]["disp_refe"].ToString().Trim();

            objSP.Retorno_DataSet.Dispose();
            objSP = null;

            return sRetorno;
        }

        /// <summary>
        /// Pega o Estoque de Segurança em unidades
        /// </summary>
        /// <returns></returns>
        public Decimal Pegar_Estoque_Seguranca_Unidades()
        {
            if (Pkey.IsNullOrWhiteSpace())
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objSP;

            objSP = new Stored_Procedure("sp_EVRANO_clsProduto_Pegar_Estoque_Seguranca_Unidades");
            objSP.Adicionar_Parametro("@prod_pkey", SqlDbType.Char, Pkey);

            try
            {
                myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception err)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(err);
            }

            decimal decRetorno = 0;

            // Zero is returned when the procedure yields no row.
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
                decRetorno = Convert.ToDecimal(objSP.Retorno_DataSet.Tables[0].Rows[0]["Etoque_Seguranca_Unidades"]);

            objSP.Retorno_DataSet.Dispose();
            objSP = null;

            return decRetorno;
        }

        /// <summary>
        /// Pegar data da última alteração de custo, retorna MinValue caso não encontre
        /// </summary>
        /// <returns></returns>
        public DateTime Pegar_Data_Ultima_Alteracao_Custo()
        {
            if (Pkey.IsNullOrWhiteSpace())
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objSP;

            objSP = new Stored_Procedure("sp_clsProduto_Pegar_Data_Ultima_Alteracao_Custo");
            objSP.Adicionar_Parametro("@prod_pkey", SqlDbType.Char, Pkey);

            try
            {
                myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception err)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(err);
            }

            DateTime datRetorno = DateTime.MinValue;

            // With no row the result stays DateTime.MinValue. With a row, Convert.ToDateTime on a
            // NULL Data_Custo would throw.
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                datRetorno = Convert.ToDateTime(objSP.Retorno_DataSet.Tables[0].Rows[0]["Data_Custo"]);
            }

            return datRetorno;
        }

        /// <summary>
        /// Verifica se o código do produto já existe na base de dados
        /// </summary>
        /// <returns></returns>
        public Boolean Existe_Codigo()
        {
            if (Codigo.IsNullOrWhiteSpace())
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Codigo"));
            }

            // Looks up by prod_bar__code sent as Char, through a procedure separate from the one
            // Carregar_Por_Codigo calls.
            Stored_Procedure objSP = new Stored_Procedure("sp_EVRANO_clsProduto_Carregar_Por_Codigo");

            objSP.Adicionar_Parametro("@prod_bar__code", SqlDbType.Char, Codigo);

            try
            {
                myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception err)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(err);
            }

            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                // Side effect: a match overwrites Pkey with the key found, while the other fields
                // stay as they were; with no match, Pkey is left unchanged.
                Pkey = objSP.Retorno_DataSet.Tables[0].Rows[0]["prod_pkey"].ToString();
            }

            Boolean bAchou = (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0);
            objSP.Retorno_DataSet.Dispose();
            objSP = null;

            return bAchou;
        }

        /// <summary>
        /// Verifica se o código do produto já existe na base de dados
        /// </summary>
        /// <returns></returns>
        public static Boolean Existe_Codigo(ConexaoSqlClient objConexao, String sCodigo)
        {
            // Builds a temporary product with a null session on the given connection. Only Codigo
            // and the Pkey it may find are used, and the object is then discarded.
            clsProduto objProduto = new clsProduto(null, objConexao);

            objProduto.Codigo = sCodigo;

            return objProduto.Existe_Codigo();
        }

        /// <summary>
        /// Duplica os dados deste clsProduto para outro clsProduto
        /// </summary>
        /// <param name="sNovo_Codigo">Novo código do produto.</param>
        /// <returns>clsProduto duplicado.</returns>
        public clsProduto Duplicar(String sNovo_Codigo)
        {
            // The copy is created with this product's session and ends up holding only the new
            // key.
            clsProduto objProduto = new clsProduto(mySessao);

            if (Pkey.IsNullOrWhiteSpace())
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_EVRANO_clsProduto_Duplicar");

            objSP.Adicionar_Parametro("@prod_pkey", SqlDbType.Char, Pkey);
            objSP.Adicionar_Parametro("@Novo_Codigo", SqlDbType.Char, sNovo_Codigo);
            objSP.Adicionar_Parametro("@prod_cuse_fkey", SqlDbType.Char, myUsuario.ID);

            // The new key comes back through @Nova_Chave, sized by cntMaxExtensaoCadastral like
            // @chave in Salvar.
            objSP.Adicionar_Parametro_Retorno("@Nova_Chave", SqlDbType.Char, cntMaxExtensaoCadastral);

            // No transaction is opened here; the whole copy is made by the procedure.
            myConexao.Executar_Stored_Procedure(objSP);

            // Only Pkey is set on the returned object, so call Carregar on it to read the copied
            // fields.
            objProduto.Pkey = Convert.ToString(objSP.Retorno_Valor);

            return objProduto;
        }

        /// <summary>
        /// Obtém o próximo código de produto de suprimentos
        /// </summary>
        /// <returns></returns>
        public string Pegar_Proximo_Codigo_Suprimentos()
        {
            // Prefix and sequence length come from two settings read on the shared connection; the
            // length text is converted with Convert.ToInt16.
            String sPrefixo = clsParametro.Pegar(myConexao, "ERP_PROD_CONS_COD_PREFIX", "").Valor;
            Int32 iTamanho = Convert.ToInt16(clsParametro.Pegar(myConexao, "ERP_PROD_CONS_COD_LEN", "").Valor);
            String sRetorno = string.Empty;

            // A blank prefix, or a length of zero or less, throws ParametroInvalido naming the
            // setting at fault.
            if (string.IsNullOrWhiteSpace(sPrefixo))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.ParametroInvalido_Exception("ERP_PROD_CONS_COD_PREFIX"));
            }
            else if (iTamanho <= 0)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.ParametroInvalido_Exception("ERP_PROD_CONS_COD_LEN"));
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_EVRANO_clsProduto_Pegar_Proximo_Codigo_Suprimentos");

            objSP.Adicionar_Parametro("@Prefixo", SqlDbType.VarChar, sPrefixo);
            objSP.Adicionar_Parametro("@Tamanho_Sequencial", SqlDbType.TinyInt, iTamanho);

            myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

            // Reads row 0 without a count check, so the procedure must return at least one row.
            sRetorno = objSP.Retorno_DataSet.Tables[0].Rows[0]["Proximo"].ToString();
            // The final code is the prefix followed by the Proximo value run through
            // Preencher_Zeros with iTamanho.
            sRetorno = sPrefixo + CALTARIX.Funcoes.Texto.Preencher_Zeros(sRetorno, iTamanho);

            return sRetorno;
        }

        /// <summary>
        /// Pesquisa o código de CEST - Retorna primeiro se localizou no produto, caso não tenha, faz a consulta na classificação fiscal (NCM)
        /// </summary>
        /// <param name="bSomente_Numeros">True para remover os separadores</param>
        /// <returns></returns>
        public string Pesquisar_Codigo_CEST(bool bSomente_Numeros)
        {
            string sRetorno = string.Empty;

            if (string.IsNullOrWhiteSpace(Pkey))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

            // The full row is loaded only if nothing has been loaded yet, so values changed in
            // memory since the last load are used as they stand.
            if (!myCarregado)
                Carregar();

            // A CEST stored on the product takes priority; the NCM record is consulted only when
            // it is blank.
            if (!string.IsNullOrWhiteSpace(Codigo_CEST))
                sRetorno = Codigo_CEST;
            else
            {
                clsNCM objNCM = new clsNCM(mySessao, myConexao);
                objNCM.ID = NCM;

                // If the NCM record is not found, the result stays empty.
                if (objNCM.Carregar())
                    sRetorno = objNCM.Codigo_CEST;
            }

            // With bSomente_Numeros, the result goes through Pegar_Numeros, the same helper
            // _Carregar_Campos applies to NCM.
            if (bSomente_Numeros)
                return CALTARIX.Funcoes.Texto.Pegar_Numeros(sRetorno);
            else
                return sRetorno;
        }

        /// <summary>
        /// Associa a ficha técnica a este produto
        /// </summary>
        /// <param name="objFicha_Tecnica">Nova associação. Null para remover a associação.</param>
        public void Associar_Ficha_Tecnica(clsProduto_Ficha_Tecnica objFicha_Tecnica)
        {
            if (Pkey.IsNullOrWhiteSpace())
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_clsProduto_Associar_Ficha_Tecnica");

            objSP.Adicionar_Parametro("@prod_pkey", SqlDbType.Char, Pkey);

            // Null sends NULL and removes the link, while a sheet's ID must parse as a GUID.
            // Prod_Prmo_Fkey and the cached sheet are not refreshed until the next load.
            if (objFicha_Tecnica != null)
                objSP.Adicionar_Parametro("@prod_prmo_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(objFicha_Tecnica.ID));
            else
                objSP.Adicionar_Parametro("@prod_prmo_fkey", SqlDbType.UniqueIdentifier, DBNull.Value);

            myConexao.Executar_Stored_Procedure(objSP);
        }
    }
}
