/*
 * Represents one item of a budget (Orcamento) and moves it between memory and the database through
 * stored procedures on the connection held by the base class. Salvar decides between insert and
 * update from the ID and Pkey sentinels. Both paths add the same item parameters through
 * _Adicionar_Parametros_Item and then write the IBS/CBS tax block. Carregar looks a row up by ID
 * or Pkey and hands it to _Carregar_Campos, which also serves callers that already hold a DataRow.
 * Unset values use int.MinValue, DateTime.MinValue or empty strings, and the _Nulo helpers turn
 * them into DBNull. The related budget and product are loaded lazily from their stored keys.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using BriveVan.Objetos;
using System;
using System.Data;

namespace BriveVan.Objetos
{
    [CALTARIX_TabelaMetadado("Sell_Order_Budget_Iten", "sebi_id", false)]
    public class clsOrcamento_Item : ClasseBaseV2<clsOrcamento_Item>, IVenda_Item
    {
        //Specialized Fields
        public decimal Quantidade { get; set; }
        /// <summary>
        /// Comprimento, Largura, Quantidade and Quantidade_Total are stored independently. Nothing
        /// in this class derives one from the others; whatever the caller sets is what Salvar
        /// writes.
        /// </summary>
        public decimal Comprimento { get; set; }
        public decimal Largura { get; set; }
        public decimal Quantidade_Total { get; set; }
        /// <summary>
        /// Saved with SqlDbType.Float although the property is decimal. On load it is read back
        /// with Convert.ToDecimal, which throws if the column is DBNull.
        /// </summary>
        public decimal Preco_Original { get; set; }
        /// <summary>
        /// Loaded through _Pegar_Decimal, so a DBNull column becomes 0 instead of throwing.
        /// </summary>
        public decimal Unitario { get; set; }
        public decimal Preco_Venda_Produto { get; set; }
        public decimal Pre_Preco_Lista { get; set; }
        public decimal Acrescimo_Percentual { get; set; }
        public decimal Fator_Liquidez { get; set; }
        public decimal Preco_Moeda_Estrangeira { get; set; }
        public decimal Preco_Moeda_Estrangeira_Original { get; set; }
        public decimal Cotacao_Moeda { get; set; }
        public decimal IPI_Aliquota { get; set; }
        public decimal ICMS_Aliquota { get; set; }
        public decimal ICMS_Base_Calculo_Percentual { get; set; }
        public decimal ICMS_ST_IVA { get; set; }
        public decimal ICMS_ST_Valor_Base { get; set; }
        public decimal ICMS_ST_Valor { get; set; }
        /// <summary>
        /// Sent as SmallInt with no sentinel mapping, so the default 0 is written as 0 and never as
        /// null.
        /// </summary>
        public int Prazo_Entrega_Dias { get; set; }
        /// <summary>
        /// Sent as TinyInt. Values outside the range that type can hold would have to be rejected
        /// by the database call.
        /// </summary>
        public int Criticidade { get; set; }
        public decimal Comissao_Aliquota_V1 { get; set; }
        public decimal Comissao_Aliquota_V2 { get; set; }
        public decimal Comissao_Aliquota_V3 { get; set; }
        public decimal Comissao_Aliquota_V4 { get; set; }
        /// <summary>
        /// Base percentages for sellers 2 to 4 start at 0, while seller 1's base defaults to 100
        /// further down. A new item therefore gives commission base only to seller 1 unless the
        /// caller sets the others.
        /// </summary>
        public decimal Comissao_Base_Percentual_V2 { get; set; }
        public decimal Comissao_Base_Percentual_V3 { get; set; }
        public decimal Comissao_Base_Percentual_V4 { get; set; }
        public decimal Comissao_Participacao_V2 { get; set; }
        public decimal Comissao_Participacao_V3 { get; set; }
        public decimal Comissao_Participacao_V4 { get; set; }
        public decimal Explosao_Quantidade_Pai { get; set; }
        /// <summary>
        /// The twenty free numeric fields map by position to columns sebi_joke_numeric_01 to _20.
        /// They are written in a loop and read one by one in _Carregar_Campos, so both lists must
        /// keep the same order.
        /// </summary>
        public decimal Campo_Livre_Numerico_01 { get; set; }
        public decimal Campo_Livre_Numerico_02 { get; set; }
        public decimal Campo_Livre_Numerico_03 { get; set; }
        public decimal Campo_Livre_Numerico_04 { get; set; }
        public decimal Campo_Livre_Numerico_05 { get; set; }
        public decimal Campo_Livre_Numerico_06 { get; set; }
        public decimal Campo_Livre_Numerico_07 { get; set; }
        public decimal Campo_Livre_Numerico_08 { get; set; }
        public decimal Campo_Livre_Numerico_09 { get; set; }
        public decimal Campo_Livre_Numerico_10 { get; set; }
        public decimal Campo_Livre_Numerico_11 { get; set; }
        public decimal Campo_Livre_Numerico_12 { get; set; }
        public decimal Campo_Livre_Numerico_13 { get; set; }
        public decimal Campo_Livre_Numerico_14 { get; set; }
        public decimal Campo_Livre_Numerico_15 { get; set; }
        public decimal Campo_Livre_Numerico_16 { get; set; }
        public decimal Campo_Livre_Numerico_17 { get; set; }
        public decimal Campo_Livre_Numerico_18 { get; set; }
        public decimal Campo_Livre_Numerico_19 { get; set; }
        public decimal Campo_Livre_Numerico_20 { get; set; }
        //Modelo - Tributos (IBS / CBS / IS)
        private clsVenda_Item_Tributos myTributos = new clsVenda_Item_Tributos();
        /// <summary>
        /// The setter swaps null for a new instance, so Tributos is never null.
        /// _Adicionar_Parametros_Item, _Salvar_IBSCBS and _Carregar_Campos rely on that and call it
        /// without a check.
        /// </summary>
        public clsVenda_Item_Tributos Tributos
        {
            get => myTributos;
            set => myTributos = value ?? new clsVenda_Item_Tributos();
        }
        /// <summary>
        /// Filled only by _Carregar_Campos and zeroed by Preparar_Copia. It is not among the
        /// parameters sent on save, so the database side owns this value.
        /// </summary>
        public decimal Quantidade_Convertida { get; private set; }
        /// <summary>
        /// This and the read-only properties below are loaded from the row but never written back
        /// by Salvar.
        /// </summary>
        public decimal Custo_Reposicao { get; private set; }
        public decimal Custo_Medio { get; private set; }
        public bool? Cliente_Nao_Contribuinte { get; private set; }
        public string Cliente_UF { get; private set; } = string.Empty;
        /// <summary>
        /// Stays at -1 until a row is loaded, which tells a fresh item apart from one whose stored
        /// original lead time is 0.
        /// </summary>
        public int Prazo_Entrega_Dias_Original { get; private set; } = -1;
        public string SAC_Campanha_Evento_ID { get; private set; } = string.Empty;
        //Generic Fields
        [CALTARIX_CampometaDado("sebi_pkey")]
        public string Pkey { get; set; } = string.Empty;
        /// <summary>
        /// int.MinValue means no database ID yet. Together with an empty Pkey it makes Salvar
        /// insert.
        /// </summary>
        public int ID { get; set; } = int.MinValue;
        public int Ordem { get; set; } = int.MinValue;
        public string Numero_Serie { get; set; } = string.Empty;
        public string Lista_Preco { get; set; } = string.Empty;
        public string Descricao_Produto { get; set; } = string.Empty;
        public string Apelido_Produto { get; set; } = string.Empty;
        public string Produto_Codigo { get; set; } = string.Empty;
        public string Produto_Unidade { get; set; } = string.Empty;
        public string Produto_Situacao_Tributaria { get; set; } = string.Empty;
        public string Produto_Origem { get; set; } = string.Empty;
        public string Descricao_Tecnica { get; set; } = string.Empty;
        public string Descricao_Tecnica_EN { get; set; } = string.Empty;
        public string Descricao_Tecnica_ES { get; set; } = string.Empty;
        /// <summary>
        /// DateTime.MinValue means no delivery date and is saved as DBNull. On load, any date in
        /// year 1900 or earlier also comes back as MinValue.
        /// </summary>
        public DateTime Data_Entrega { get; set; } = DateTime.MinValue;
        public string Pedido_Cliente { get; set; } = string.Empty;
        public string Numero_Item_Pedido_Cliente { get; set; } = string.Empty;
        public string Observacoes { get; set; } = string.Empty;
        public string Observacoes_Embalagem { get; set; } = string.Empty;
        public string Observacoes_Entrega { get; set; } = string.Empty;
        public string Acompanhamento { get; set; } = string.Empty;
        public string Tipo { get; set; } = string.Empty;
        public string Ambiente { get; set; } = string.Empty;
        public int Ambiente_Ordem { get; set; } = int.MinValue;
        /// <summary>
        /// Seller 1 gets 100 as its commission base by default. A loaded row overwrites this with
        /// the stored value.
        /// </summary>
        public decimal Comissao_Base_Percentual_V1 { get; set; } = (decimal)100;
        public string Vendedor_2_ID { get; set; } = string.Empty;
        public string Vendedor_3_ID { get; set; } = string.Empty;
        public string Vendedor_4_ID { get; set; } = string.Empty;
        /// <summary>
        /// Backing keys for the budget and the product. They change only through the Orcamento and
        /// Produto setters or when a row is loaded.
        /// </summary>
        private string mySebi_sebu_fkey = string.Empty;
        private string mySebi_prod_fkey = string.Empty;
        public string Almoxarifado_ID { get; set; } = string.Empty;
        public int Projeto_ID { get; set; } = int.MinValue;
        public int OS_ID { get; set; } = int.MinValue;
        public string Explosao_Produto_Pai_ID { get; set; } = string.Empty;
        public string Explosao_Chave { get; set; } = string.Empty;
        public string Pre_Produto_Confeccao_ID { get; set; } = string.Empty;
        public string Pre_Produto_Montagem_ID { get; set; } = string.Empty;
        //Foreign Keys 
        public string Orcamento_ID => mySebi_sebu_fkey;
        public string Produto_ID => mySebi_prod_fkey;
        private clsOrcamento myOrcamento;
        /// <summary>
        /// Loaded lazily on first read when a key exists, then cached. A later read returns the
        /// same object without querying again.
        /// </summary>
        public clsOrcamento Orcamento
        {
            get
            {
                if (myOrcamento == null && !mySebi_sebu_fkey.IsNullOrWhiteSpace())
                {
                    // When the item's connection is already open, the budget loads on that same
                    // connection. Otherwise it gets its own connection from the connection string,
                    // which is closed right after loading.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myOrcamento = new clsOrcamento(mySessao, myConexao);
                        myOrcamento.Pkey = mySebi_sebu_fkey;
                        myOrcamento.Carregar();
                    }
                    else
                    {
                        myOrcamento = new clsOrcamento(mySessao, myConexao.String_Conexao);
                        myOrcamento.Pkey = mySebi_sebu_fkey;
                        myOrcamento.Carregar();
                        // Closes only the separate connection created for this load. The item's
                        // own connection is left as it was.
                        myOrcamento.Conexao.Fechar();
                    }
                }

                return myOrcamento;
            }
            set
            {
                // The key is copied from value.Pkey at assignment time. If that object's Pkey
                // changes later, this item still holds the old key.
                myOrcamento = value;

                if (value != null)
                {
                    mySebi_sebu_fkey = myOrcamento.Pkey;
                }
                else
                {
                    // Assigning null clears the key, so a later read will not reload anything, and
                    // an insert would fail the budget check.
                    mySebi_sebu_fkey = string.Empty;
                }
            }
        }
        private clsProduto myProduto;
        /// <summary>
        /// Works the same way as Orcamento, with the product key. Reads are lazy and cached, and
        /// assignment copies Pkey at once.
        /// </summary>
        public clsProduto Produto
        {
            get
            {
                if (myProduto == null && !mySebi_prod_fkey.IsNullOrWhiteSpace())
                {
                    // Reuses the open connection, or else loads on a separate connection that is
                    // closed right after.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myProduto = new clsProduto(mySessao, myConexao);
                        myProduto.Pkey = mySebi_prod_fkey;
                        myProduto.Carregar();
                    }
                    else
                    {
                        myProduto = new clsProduto(mySessao, myConexao.String_Conexao);
                        myProduto.Pkey = mySebi_prod_fkey;
                        myProduto.Carregar();
                        myProduto.Conexao.Fechar();
                    }
                }

                return myProduto;
            }
            set
            {
                // Setting a product object replaces any cached one. The stored key follows the
                // object's Pkey, or becomes empty for null.
                myProduto = value;

                if (value != null)
                {
                    mySebi_prod_fkey = myProduto.Pkey;
                }
                else
                {
                    mySebi_prod_fkey = string.Empty;
                }
            }
        }
        //Constructors
        public clsOrcamento_Item(clsSessao objSessao)
             : base(objSessao)
        {
        }
        /// <summary>
        /// Where myConexao comes from depends on the overload: none passed, a connection string, or
        /// a shared ConexaoSqlClient. Lazy loads and saves all use that connection.
        /// </summary>
        public clsOrcamento_Item(clsSessao objSessao, string sString_Conexao)
            : base(objSessao, sString_Conexao)
        {
        }
        public clsOrcamento_Item(clsSessao objSessao, ConexaoSqlClient objConexao)
            : base(objSessao, objConexao)
        {
        }
        //Methods
        public void Preparar_Copia()
        {
            // Clearing both identifiers makes the next Salvar take the insert path. All other
            // fields, including the budget and product keys, are kept, so the copy is added to the
            // same budget with the same data.
            ID = int.MinValue;
            Pkey = string.Empty;
            Quantidade_Convertida = decimal.Zero;
        }
        public void Salvar()
        {
            // Inserts only when both ID and Pkey are unset. For example, ID = 42 with an empty
            // Pkey goes to update, and Pkey is sent as DBNull there.
            if (ID == int.MinValue && Pkey.IsNullOrWhiteSpace())
            {
                _Salvar_Inserir();
            }
            else
            {
                _Salvar_Atualizar();
            }
        }
        private void _Salvar_Inserir()
        {
            // Checks run in this order: budget key, then some product reference, then Ordem. The
            // first missing one is reported.
            if (mySebi_sebu_fkey.IsNullOrWhiteSpace())
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Orçamento"));
            }
            // An item needs a product key, a pre-product confection key or a pre-product assembly
            // key. Any one of the three is enough.
            if (mySebi_prod_fkey.IsNullOrWhiteSpace() && Pre_Produto_Confeccao_ID.IsNullOrWhiteSpace() && Pre_Produto_Montagem_ID.IsNullOrWhiteSpace())
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Produto"));
            }
            if (Ordem == int.MinValue)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Ordem"));
            }
            // The return parameter @chave carries the new row's integer ID back.
            Stored_Procedure objSP = new Stored_Procedure("sp_clsOrcamento_Item_Inserir");
            objSP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            // The Pkey GUID is made here rather than by the database. It is assigned to the object
            // only after the procedure succeeds, so a failed insert leaves the item unsaved and a
            // retry inserts again.
            string sPkey = System.Guid.NewGuid().ToString();
            objSP.Adicionar_Parametro("@sebi_pkey", SqlDbType.UniqueIdentifier, System.Guid.Parse(sPkey), false);
            // The budget key must be GUID text. Guid.Parse throws before the procedure runs, and
            // outside the try block, so that error is not passed through Erros.Traduzir_Erro.
            objSP.Adicionar_Parametro("@sebi_sebu_fkey", SqlDbType.UniqueIdentifier, System.Guid.Parse(mySebi_sebu_fkey), false);
            objSP.Adicionar_Parametro("@sebi_oser_id", SqlDbType.Int, _Nulo(OS_ID), false);
            // The product key wins when present, and then both pre-product keys are sent as null.
            // Otherwise the confection key is sent, and the assembly key only when confection is
            // empty. For example, with both set, the assembly key goes as DBNull.
            if (!mySebi_prod_fkey.IsNullOrWhiteSpace())
            {
                // The product key is sent as Char, unlike the pre-product keys, which are GUIDs.
                objSP.Adicionar_Parametro("@sebi_prod_fkey", SqlDbType.Char, mySebi_prod_fkey, false);
                objSP.Adicionar_Parametro("@sebi_prbc_fkey", SqlDbType.UniqueIdentifier, DBNull.Value, false);
                objSP.Adicionar_Parametro("@sebi_prbm_fkey", SqlDbType.UniqueIdentifier, DBNull.Value, false);
            }
            else
            {
                objSP.Adicionar_Parametro("@sebi_prod_fkey", SqlDbType.Char, DBNull.Value, false);
                objSP.Adicionar_Parametro("@sebi_prbc_fkey", SqlDbType.UniqueIdentifier, _Nulo_Guid(Pre_Produto_Confeccao_ID), false);
                objSP.Adicionar_Parametro("@sebi_prbm_fkey", SqlDbType.UniqueIdentifier, Pre_Produto_Confeccao_ID.IsNullOrWhiteSpace() ? _Nulo_Guid(Pre_Produto_Montagem_ID) : DBNull.Value, false);
            }
            // Parameters shared with the update path come after the key parameters. Tributos
            // parameters come last.
            _Adicionar_Parametros_Item(objSP);
            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
            Pkey = sPkey;
            // The ID comes from the return value. If the procedure returns no number, the
            // conversion fails after the row has already been written and after Pkey has been set.
            ID = System.Convert.ToInt32(objSP.Retorno_Valor);
            // Marks the object as matching a stored row, the same state a successful load leaves.
            myCarregado = true;
            // Tax data is saved after the ID is known, because _Salvar_IBSCBS needs the ID.
            _Salvar_IBSCBS();
        }
        private void _Salvar_Atualizar()
        {
            // The row is identified by ID and Pkey, and whichever one is unset is sent as DBNull.
            // The budget and product keys are not among these parameters, so this path leaves them
            // as stored.
            Stored_Procedure objSP = new Stored_Procedure("sp_clsOrcamento_Item_Salvar_Atualizar");
            objSP.Adicionar_Parametro("@sebi_id", SqlDbType.Int, _Nulo(ID), false);
            objSP.Adicionar_Parametro("@sebi_pkey", SqlDbType.UniqueIdentifier, _Nulo_Guid(Pkey), false);
            _Adicionar_Parametros_Item(objSP);
            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
            // Runs after the item update has succeeded. If it then throws, the item row keeps its
            // update.
            _Salvar_IBSCBS();
        }
        private void _Salvar_IBSCBS()
        {
            // Skipped unless the tax block was calculated and an IBS/CBS part exists. Otherwise
            // nothing about IBS/CBS is written on this save.
            if (!Tributos.Calculado || Tributos.IBSCBS == null)
            {
                return;
            }

            // Requires the numeric ID. An item that knows only its Pkey, with calculated taxes,
            // gets its update written and then fails here.
            if (ID == System.Int32.MinValue)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            // The same procedure is called after both insert and update.
            Stored_Procedure objSP = new Stored_Procedure("sp_clsOrcamento_Item_IBSCBS_Inserir");
            objSP.Adicionar_Parametro("@sebi_id", SqlDbType.Int, ID, false);
            // IBS/CBS columns use the "sebib_" prefix, matching the second prefix
            // Tributos.Carregar reads.
            Tributos.IBSCBS.Adicionar_Parametros(objSP, "sebib_");

            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
        }
        /// <summary>
        /// Adds the parameters shared by insert and update. The names must match what both
        /// procedures expect.
        /// </summary>
        private void _Adicionar_Parametros_Item(Stored_Procedure objSP)
        {
            // Only fields wrapped in _Nulo become DBNull when blank. Others go as they are: an
            // empty Numero_Serie is sent as DBNull, while an empty Observacoes is sent as an empty
            // string.
            objSP.Adicionar_Parametro("@sebi_seri_numb", SqlDbType.VarChar, _Nulo(Numero_Serie), false);
            objSP.Adicionar_Parametro("@sebi_orde", SqlDbType.Int, Ordem, false);
            objSP.Adicionar_Parametro("@sebi_qty", SqlDbType.Decimal, Quantidade, false);
            objSP.Adicionar_Parametro("@sebi_comprimento", SqlDbType.Decimal, Comprimento, false);
            objSP.Adicionar_Parametro("@sebi_largura", SqlDbType.Decimal, Largura, false);
            objSP.Adicionar_Parametro("@sebi_qty_total", SqlDbType.Decimal, Quantidade_Total, false);
            // This price, Preco_Venda_Produto, Acrescimo_Percentual and Fator_Liquidez are typed
            // as Float. Nearby prices use Decimal.
            objSP.Adicionar_Parametro("@sebi_orig_pric", SqlDbType.Float, Preco_Original, false);
            objSP.Adicionar_Parametro("@sebi_unit_pric", SqlDbType.Decimal, Unitario, false);
            objSP.Adicionar_Parametro("@sebi_prod_sell_price", SqlDbType.Float, Preco_Venda_Produto, false);
            objSP.Adicionar_Parametro("@sebi_pre_preco_lista", SqlDbType.Decimal, Pre_Preco_Lista, false);
            objSP.Adicionar_Parametro("@sebi_pric_list", SqlDbType.VarChar, Lista_Preco, false);
            objSP.Adicionar_Parametro("@sebi_perc_acce", SqlDbType.Float, Acrescimo_Percentual, false);
            objSP.Adicionar_Parametro("@sebi_fator_liquidez", SqlDbType.Float, Fator_Liquidez, false);
            objSP.Adicionar_Parametro("@sebi_preco_moeda_estrangeira", SqlDbType.Decimal, Preco_Moeda_Estrangeira, false);
            objSP.Adicionar_Parametro("@sebi_preco_moeda_estrangeira_orig", SqlDbType.Decimal, Preco_Moeda_Estrangeira_Original, false);
            objSP.Adicionar_Parametro("@sebi_cotacao_moeda", SqlDbType.Decimal, Cotacao_Moeda, false);
            objSP.Adicionar_Parametro("@sebi_perc_ipi", SqlDbType.Decimal, IPI_Aliquota, false);
            objSP.Adicionar_Parametro("@sebi_perc_icms", SqlDbType.Decimal, ICMS_Aliquota, false);
            objSP.Adicionar_Parametro("@sebi_perc_icms_base", SqlDbType.Decimal, ICMS_Base_Calculo_Percentual, false);
            objSP.Adicionar_Parametro("@sebi_perc_iva", SqlDbType.Decimal, ICMS_ST_IVA, false);
            objSP.Adicionar_Parametro("@sebi_icms_valor_base_st", SqlDbType.Decimal, ICMS_ST_Valor_Base, false);
            objSP.Adicionar_Parametro("@sebi_icms_valor_st", SqlDbType.Decimal, ICMS_ST_Valor, false);
            objSP.Adicionar_Parametro("@sebi_prod_desc", SqlDbType.VarChar, Descricao_Produto, false);
            objSP.Adicionar_Parametro("@sebi_prod_alia", SqlDbType.VarChar, Apelido_Produto, false);
            objSP.Adicionar_Parametro("@sebi_prod_bar__code", SqlDbType.VarChar, Produto_Codigo, false);
            objSP.Adicionar_Parametro("@sebi_prod_unit", SqlDbType.VarChar, Produto_Unidade, false);
            objSP.Adicionar_Parametro("@sebi_prod_trib_situ", SqlDbType.Char, Produto_Situacao_Tributaria, false);
            objSP.Adicionar_Parametro("@sebi_prod_trib_situ_a", SqlDbType.Char, Produto_Origem, false);
            objSP.Adicionar_Parametro("@sebi_prod_desc_tecn", SqlDbType.VarChar, Descricao_Tecnica, false);
            objSP.Adicionar_Parametro("@sebi_prod_desc_tecn_en", SqlDbType.VarChar, Descricao_Tecnica_EN, false);
            objSP.Adicionar_Parametro("@sebi_prod_desc_tecn_es", SqlDbType.VarChar, Descricao_Tecnica_ES, false);
            // DateTime.MinValue becomes DBNull. Any other date, even one that loading would treat
            // as empty, is sent as is.
            objSP.Adicionar_Parametro("@sebi_deli_date", SqlDbType.DateTime, _Nulo(Data_Entrega), false);
            objSP.Adicionar_Parametro("@sebi_deli_days", SqlDbType.SmallInt, Prazo_Entrega_Dias, false);
            objSP.Adicionar_Parametro("@sebi_cust_invo", SqlDbType.VarChar, _Nulo(Pedido_Cliente), false);
            objSP.Adicionar_Parametro("@sebi_num_item_pc", SqlDbType.VarChar, Numero_Item_Pedido_Cliente, false);
            objSP.Adicionar_Parametro("@sebi_memo", SqlDbType.VarChar, Observacoes, false);
            objSP.Adicionar_Parametro("@sebi_embalagem", SqlDbType.VarChar, Observacoes_Embalagem, false);
            objSP.Adicionar_Parametro("@sebi_deli_memo", SqlDbType.VarChar, _Nulo(Observacoes_Entrega), false);
            objSP.Adicionar_Parametro("@sebi_acompanhamento", SqlDbType.VarChar, Acompanhamento, false);
            objSP.Adicionar_Parametro("@sebi_tipo", SqlDbType.VarChar, _Nulo(Tipo), false);
            objSP.Adicionar_Parametro("@sebi_criticidade", SqlDbType.TinyInt, Criticidade, false);
            objSP.Adicionar_Parametro("@sebi_ambiente", SqlDbType.VarChar, _Nulo(Ambiente), false);
            // int.MinValue becomes DBNull, and _Carregar_Campos maps DBNull back to int.MinValue,
            // so an unset order survives a save and reload.
            objSP.Adicionar_Parametro("@sebi_ambiente_ordem", SqlDbType.Int, _Nulo(Ambiente_Ordem), false);
            objSP.Adicionar_Parametro("@sebi_sell1_comi", SqlDbType.Decimal, Comissao_Aliquota_V1, false);
            objSP.Adicionar_Parametro("@sebi_sell2_comi", SqlDbType.Decimal, Comissao_Aliquota_V2, false);
            objSP.Adicionar_Parametro("@sebi_sell3_comi", SqlDbType.Decimal, Comissao_Aliquota_V3, false);
            objSP.Adicionar_Parametro("@sebi_sell4_comi", SqlDbType.Decimal, Comissao_Aliquota_V4, false);
            objSP.Adicionar_Parametro("@sebi_comi_base_perc", SqlDbType.Decimal, Comissao_Base_Percentual_V1, false);
            objSP.Adicionar_Parametro("@sebi_comi_base_perc_v2", SqlDbType.Decimal, Comissao_Base_Percentual_V2, false);
            objSP.Adicionar_Parametro("@sebi_comi_base_perc_v3", SqlDbType.Decimal, Comissao_Base_Percentual_V3, false);
            objSP.Adicionar_Parametro("@sebi_comi_base_perc_v4", SqlDbType.Decimal, Comissao_Base_Percentual_V4, false);
            // Blank seller keys become DBNull rather than empty Char values.
            objSP.Adicionar_Parametro("@sebi_sell2_fkey", SqlDbType.Char, _Nulo(Vendedor_2_ID), false);
            objSP.Adicionar_Parametro("@sebi_sell3_fkey", SqlDbType.Char, _Nulo(Vendedor_3_ID), false);
            objSP.Adicionar_Parametro("@sebi_sell4_fkey", SqlDbType.Char, _Nulo(Vendedor_4_ID), false);
            objSP.Adicionar_Parametro("@sebi_sell_2_participacao_perc", SqlDbType.Decimal, Comissao_Participacao_V2, false);
            objSP.Adicionar_Parametro("@sebi_sell_3_participacao_perc", SqlDbType.Decimal, Comissao_Participacao_V3, false);
            objSP.Adicionar_Parametro("@sebi_sell_4_participacao_perc", SqlDbType.Decimal, Comissao_Participacao_V4, false);
            // A non-blank warehouse key must be GUID text, otherwise _Nulo_Guid throws while the
            // parameters are being built.
            objSP.Adicionar_Parametro("@sebi_almx_fkey", SqlDbType.UniqueIdentifier, _Nulo_Guid(Almoxarifado_ID), false);
            objSP.Adicionar_Parametro("@sebi_proj_id", SqlDbType.Int, _Nulo(Projeto_ID), false);
            objSP.Adicionar_Parametro("@sebi_explosao_pai_prod_fkey", SqlDbType.Char, _Nulo(Explosao_Produto_Pai_ID), false);
            objSP.Adicionar_Parametro("@sebi_explosao_chave", SqlDbType.UniqueIdentifier, _Nulo_Guid(Explosao_Chave), false);
            objSP.Adicionar_Parametro("@sebi_explosao_pai_qtde", SqlDbType.Decimal, Explosao_Quantidade_Pai, false);
            // Array position i holds free field i + 1, so reordering these entries would move
            // values into the wrong columns.
            decimal[] numericos = new decimal[]
            {
                Campo_Livre_Numerico_01, Campo_Livre_Numerico_02, Campo_Livre_Numerico_03, Campo_Livre_Numerico_04,
                Campo_Livre_Numerico_05, Campo_Livre_Numerico_06, Campo_Livre_Numerico_07, Campo_Livre_Numerico_08,
                Campo_Livre_Numerico_09, Campo_Livre_Numerico_10, Campo_Livre_Numerico_11, Campo_Livre_Numerico_12,
                Campo_Livre_Numerico_13, Campo_Livre_Numerico_14, Campo_Livre_Numerico_15, Campo_Livre_Numerico_16,
                Campo_Livre_Numerico_17, Campo_Livre_Numerico_18, Campo_Livre_Numerico_19, Campo_Livre_Numerico_20
            };
            for (int i = 0; i < numericos.Length; i++)
            {
                // The {0:00} format pads the index to two digits: i = 0 gives
                // @sebi_joke_numeric_01 and i = 19 gives @sebi_joke_numeric_20.
                objSP.Adicionar_Parametro(string.Format("@sebi_joke_numeric_{0:00}", i + 1), SqlDbType.Decimal, numericos[i], false);
            }
            // Tax parameters use the "sebi_" prefix and go into the same procedure call as the
            // item fields.
            Tributos.Adicionar_Parametros(objSP, "sebi_");
        }
        public void Excluir()
        {
            // Either identifier is enough. The one that is unset is sent as DBNull.
            if (ID == int.MinValue && Pkey.IsNullOrWhiteSpace())
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID ou Pkey"));
            }
            Stored_Procedure objSP = new Stored_Procedure("sp_clsOrcamento_Item_Excluir");
            objSP.Adicionar_Parametro("@sebi_id", SqlDbType.Int, _Nulo(ID), false);
            objSP.Adicionar_Parametro("@sebi_pkey", SqlDbType.UniqueIdentifier, _Nulo_Guid(Pkey), false);
            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
        }
        /// <summary>
        /// Turns blank text into DBNull so optional text columns are stored as null instead of
        /// empty strings.
        /// </summary>
        private static object _Nulo(string valor)
        {
            if (!valor.IsNullOrWhiteSpace())
            {
                return valor;
            }
            else
            {
                return DBNull.Value;
            }

        }
        /// <summary>
        /// int.MinValue is the "no value" sentinel for optional integers.
        /// </summary>
        private static object _Nulo(int valor)
        {
            if (valor != int.MinValue)
            {
                return valor;
            }
            else
            {
                return DBNull.Value;
            }
        }
        /// <summary>
        /// DateTime.MinValue is the "no date" sentinel.
        /// </summary>
        private static object _Nulo(DateTime valor)
        {
            if (valor != DateTime.MinValue)
            {
                return valor;
            }
            else
            {
                return DBNull.Value;
            }
        }
        /// <summary>
        /// Non-blank text must parse as a GUID, otherwise Guid.Parse throws a FormatException.
        /// Blank text becomes DBNull.
        /// </summary>
        private static object _Nulo_Guid(string valor)
        {
            if (!valor.IsNullOrWhiteSpace())
            {
                return System.Guid.Parse(valor);
            }
            else
            {
                return DBNull.Value;
            }
        }
        
        /// <summary>
        /// Returns false when no row matches, and in that case no field is changed. Returns true
        /// after all fields are filled from the first row.
        /// </summary>
        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(Pkey) && ID == int.MinValue)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID ou Pkey"));
            }
            var objSP = new Stored_Procedure("sp_clsOrcamento_Item_Carregar_ID");
            // ID takes priority. When both are set, Pkey is ignored and sent as DBNull.
            if (ID != int.MinValue)
            {
                objSP.Adicionar_Parametro("@sebi_id", SqlDbType.Int, ID, false);
                objSP.Adicionar_Parametro("@sebi_pkey", SqlDbType.UniqueIdentifier, DBNull.Value, false);
            }
            else
            {
                objSP.Adicionar_Parametro("@sebi_id", SqlDbType.Int, DBNull.Value, false);
                // Pkey must be GUID text here, otherwise Guid.Parse throws before the query and
                // outside the translated try block.
                objSP.Adicionar_Parametro("@sebi_pkey", SqlDbType.UniqueIdentifier, System.Guid.Parse(Pkey), false);
            }
            try
            {
                myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.Padrao);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
            // Only the first table and the first row are used. Any extra rows are ignored.
            var carregado = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            if (carregado)
            {
                _Carregar_Campos(objSP.Retorno_DataSet.Tables[0].Rows[0]);
            }
            // The dataset is released after its row has been copied into fields.
            objSP.Retorno_DataSet.Dispose();
            return carregado;
        }
        /// <summary>
        /// Lets callers that already have a row, for example from a list query, fill the item
        /// without another query. The row must contain every column read by _Carregar_Campos, or
        /// the indexer throws.
        /// </summary>
        public void Carregar(DataRow dr)
        {
            _Carregar_Campos(dr);
        }
        /// <summary>
        /// Most numeric columns are converted directly, and Convert.ToDecimal and Convert.ToInt32
        /// throw on DBNull. Only Unitario, Fator_Liquidez, Preco_Moeda_Estrangeira, the delivery
        /// date and the nullable integer columns accept null.
        /// </summary>
        private void _Carregar_Campos(DataRow dr)
        {
            Pkey = dr["sebi_pkey"].ToString();
            ID = System.Convert.ToInt32(dr["sebi_id"]);
            Ordem = System.Convert.ToInt32(dr["sebi_orde"]);
            Numero_Serie = dr["sebi_seri_numb"].ToString();
            Quantidade = System.Convert.ToDecimal(dr["sebi_qty"]);
            Comprimento = System.Convert.ToDecimal(dr["sebi_comprimento"]);
            Largura = System.Convert.ToDecimal(dr["sebi_largura"]);
            Quantidade_Total = System.Convert.ToDecimal(dr["sebi_qty_total"]);
            Preco_Original = System.Convert.ToDecimal(dr["sebi_orig_pric"]);
            Unitario = _Pegar_Decimal(dr["sebi_unit_pric"]);
            Preco_Venda_Produto = System.Convert.ToDecimal(dr["sebi_prod_sell_price"]);
            Pre_Preco_Lista = System.Convert.ToDecimal(dr["sebi_pre_preco_lista"]);
            // Only the price list name is trimmed. The other text columns keep any padding the
            // database returns.
            Lista_Preco = dr["sebi_pric_list"].ToString().Trim();
            Acrescimo_Percentual = System.Convert.ToDecimal(dr["sebi_perc_acce"]);
            Fator_Liquidez = _Pegar_Decimal(dr["sebi_fator_liquidez"]);
            Preco_Moeda_Estrangeira = _Pegar_Decimal(dr["sebi_preco_moeda_estrangeira"]);
            Preco_Moeda_Estrangeira_Original = System.Convert.ToDecimal(dr["sebi_preco_moeda_estrangeira_orig"]);
            Cotacao_Moeda = System.Convert.ToDecimal(dr["sebi_cotacao_moeda"]);
            IPI_Aliquota = System.Convert.ToDecimal(dr["sebi_perc_ipi"]);
            ICMS_Aliquota = System.Convert.ToDecimal(dr["sebi_perc_icms"]);
            ICMS_Base_Calculo_Percentual = System.Convert.ToDecimal(dr["sebi_perc_icms_base"]);
            ICMS_ST_IVA = System.Convert.ToDecimal(dr["sebi_perc_iva"]);
            ICMS_ST_Valor_Base = System.Convert.ToDecimal(dr["sebi_icms_valor_base_st"]);
            ICMS_ST_Valor = System.Convert.ToDecimal(dr["sebi_icms_valor_st"]);
            Descricao_Produto = dr["sebi_prod_desc"].ToString();
            Apelido_Produto = dr["sebi_prod_alia"].ToString();
            Produto_Codigo = dr["sebi_prod_bar__code"].ToString();
            Produto_Unidade = dr["sebi_prod_unit"].ToString();
            Produto_Situacao_Tributaria = dr["sebi_prod_trib_situ"].ToString();
            Produto_Origem = dr["sebi_prod_trib_situ_a"].ToString();
            Descricao_Tecnica = dr["sebi_prod_desc_tecn"].ToString();
            Descricao_Tecnica_EN = dr["sebi_prod_desc_tecn_en"].ToString();
            Descricao_Tecnica_ES = dr["sebi_prod_desc_tecn_es"].ToString();
            Data_Entrega = _Pegar_Data(dr["sebi_deli_date"]);
            Prazo_Entrega_Dias = System.Convert.ToInt32(dr["sebi_deli_days"]);
            Pedido_Cliente = dr["sebi_cust_invo"].ToString();
            Numero_Item_Pedido_Cliente = dr["sebi_num_item_pc"].ToString();
            Observacoes = dr["sebi_memo"].ToString();
            Observacoes_Embalagem = dr["sebi_embalagem"].ToString();
            Observacoes_Entrega = dr["sebi_deli_memo"].ToString();
            Acompanhamento = dr["sebi_acompanhamento"].ToString();
            Tipo = dr["sebi_tipo"].ToString();
            Criticidade = System.Convert.ToInt32(dr["sebi_criticidade"]);
            Ambiente = dr["sebi_ambiente"].ToString();
            // DBNull becomes int.MinValue, the same sentinel _Nulo(int) turns back into DBNull on
            // save.
            Ambiente_Ordem = !dr["sebi_ambiente_ordem"].Equals(System.DBNull.Value) ? System.Convert.ToInt32(dr["sebi_ambiente_ordem"]) : System.Int32.MinValue;
            Comissao_Aliquota_V1 = System.Convert.ToDecimal(dr["sebi_sell1_comi"]);
            Comissao_Aliquota_V2 = System.Convert.ToDecimal(dr["sebi_sell2_comi"]);
            Comissao_Aliquota_V3 = System.Convert.ToDecimal(dr["sebi_sell3_comi"]);
            Comissao_Aliquota_V4 = System.Convert.ToDecimal(dr["sebi_sell4_comi"]);
            Comissao_Base_Percentual_V1 = System.Convert.ToDecimal(dr["sebi_comi_base_perc"]);
            Comissao_Base_Percentual_V2 = System.Convert.ToDecimal(dr["sebi_comi_base_perc_v2"]);
            Comissao_Base_Percentual_V3 = System.Convert.ToDecimal(dr["sebi_comi_base_perc_v3"]);
            Comissao_Base_Percentual_V4 = System.Convert.ToDecimal(dr["sebi_comi_base_perc_v4"]);
            Comissao_Participacao_V2 = System.Convert.ToDecimal(dr["sebi_sell_2_participacao_perc"]);
            Comissao_Participacao_V3 = System.Convert.ToDecimal(dr["sebi_sell_3_participacao_perc"]);
            Comissao_Participacao_V4 = System.Convert.ToDecimal(dr["sebi_sell_4_participacao_perc"]);
            Vendedor_2_ID = dr["sebi_sell2_fkey"].ToString();
            Vendedor_3_ID = dr["sebi_sell3_fkey"].ToString();
            Vendedor_4_ID = dr["sebi_sell4_fkey"].ToString();
            Almoxarifado_ID = dr["sebi_almx_fkey"].ToString();
            // Project and service order IDs follow the same DBNull-to-int.MinValue rule.
            Projeto_ID = !dr["sebi_proj_id"].Equals(System.DBNull.Value) ? System.Convert.ToInt32(dr["sebi_proj_id"]) : System.Int32.MinValue;
            OS_ID = !dr["sebi_oser_id"].Equals(System.DBNull.Value) ? System.Convert.ToInt32(dr["sebi_oser_id"]) : System.Int32.MinValue;
            Explosao_Produto_Pai_ID = dr["sebi_explosao_pai_prod_fkey"].ToString();
            Explosao_Chave = dr["sebi_explosao_chave"].ToString();
            Explosao_Quantidade_Pai = System.Convert.ToDecimal(dr["sebi_explosao_pai_qtde"]);
            // DBNull pre-product keys become empty strings, so the product check in
            // _Salvar_Inserir sees them as missing.
            Pre_Produto_Confeccao_ID = dr["sebi_prbc_fkey"].ToString();
            Pre_Produto_Montagem_ID = dr["sebi_prbm_fkey"].ToString();
            Campo_Livre_Numerico_01 = System.Convert.ToDecimal(dr["sebi_joke_numeric_01"]);
            Campo_Livre_Numerico_02 = System.Convert.ToDecimal(dr["sebi_joke_numeric_02"]);
            Campo_Livre_Numerico_03 = System.Convert.ToDecimal(dr["sebi_joke_numeric_03"]);
            Campo_Livre_Numerico_04 = System.Convert.ToDecimal(dr["sebi_joke_numeric_04"]);
            Campo_Livre_Numerico_05 = System.Convert.ToDecimal(dr["sebi_joke_numeric_05"]);
            Campo_Livre_Numerico_06 = System.Convert.ToDecimal(dr["sebi_joke_numeric_06"]);
            Campo_Livre_Numerico_07 = System.Convert.ToDecimal(dr["sebi_joke_numeric_07"]);
            Campo_Livre_Numerico_08 = System.Convert.ToDecimal(dr["sebi_joke_numeric_08"]);
            Campo_Livre_Numerico_09 = System.Convert.ToDecimal(dr["sebi_joke_numeric_09"]);
            Campo_Livre_Numerico_10 = System.Convert.ToDecimal(dr["sebi_joke_numeric_10"]);
            Campo_Livre_Numerico_11 = System.Convert.ToDecimal(dr["sebi_joke_numeric_11"]);
            Campo_Livre_Numerico_12 = System.Convert.ToDecimal(dr["sebi_joke_numeric_12"]);
            Campo_Livre_Numerico_13 = System.Convert.ToDecimal(dr["sebi_joke_numeric_13"]);
            Campo_Livre_Numerico_14 = System.Convert.ToDecimal(dr["sebi_joke_numeric_14"]);
            Campo_Livre_Numerico_15 = System.Convert.ToDecimal(dr["sebi_joke_numeric_15"]);
            Campo_Livre_Numerico_16 = System.Convert.ToDecimal(dr["sebi_joke_numeric_16"]);
            Campo_Livre_Numerico_17 = System.Convert.ToDecimal(dr["sebi_joke_numeric_17"]);
            Campo_Livre_Numerico_18 = System.Convert.ToDecimal(dr["sebi_joke_numeric_18"]);
            Campo_Livre_Numerico_19 = System.Convert.ToDecimal(dr["sebi_joke_numeric_19"]);
            Campo_Livre_Numerico_20 = System.Convert.ToDecimal(dr["sebi_joke_numeric_20"]);
            Quantidade_Convertida = System.Convert.ToDecimal(dr["sebi_qty_converted"]);
            Custo_Reposicao = System.Convert.ToDecimal(dr["sebi_prod_buy__pric"]);
            Custo_Medio = System.Convert.ToDecimal(dr["sebi_custo_medio"]);
            // DBNull stays null instead of becoming false, so "unknown" stays distinct from
            // "taxpayer".
            Cliente_Nao_Contribuinte = dr["sebi_cust_nao_contribuinte"].Equals(System.DBNull.Value) ? null : (System.Nullable<bool>)System.Convert.ToBoolean(dr["sebi_cust_nao_contribuinte"]);
            Cliente_UF = dr["sebi_cust_stat"].ToString();
            Prazo_Entrega_Dias_Original = System.Convert.ToInt32(dr["sebi_deli_days_original"]);
            SAC_Campanha_Evento_ID = dr["sebi_sacce_id"].ToString();
            // Tax fields are read with the same two prefixes the save path uses: "sebi_" for item
            // columns and "sebib_" for IBS/CBS columns.
            Tributos.Carregar(dr, "sebi_", "sebib_");
            // The keys are replaced and the cached objects cleared, so the Orcamento and Produto
            // getters reload for the keys of the newly loaded row.
            mySebi_sebu_fkey = dr["sebi_sebu_fkey"].ToString();
            myOrcamento = null;
            mySebi_prod_fkey = dr["sebi_prod_fkey"].ToString();
            myProduto = null;
            // Set last, so the loaded flag is set only after every column has been read without an
            // exception.
            myCarregado = true;
        }
        /// <summary>
        /// null and DBNull become 0, so nullable decimal columns load without throwing.
        /// </summary>
        private static decimal _Pegar_Decimal(object valor)
        {
            if (valor != null && !valor.Equals(DBNull.Value))
            {
                return System.Convert.ToDecimal(valor);
            }
            else
            {
                return decimal.Zero;
            }
        }
        /// <summary>
        /// Returns DateTime.MinValue for null or DBNull and for any year up to 1900. For example,
        /// 1900-01-01 becomes MinValue and is saved as DBNull next time, while 1901-01-01 is kept.
        /// </summary>
        private static DateTime _Pegar_Data(object valor)
        {
            if (valor == null || valor.Equals(DBNull.Value))
                return DateTime.MinValue;

            DateTime dt = Convert.ToDateTime(valor);

            return dt.Year > 1900 ? dt : DateTime.MinValue;
        }
    }
}
