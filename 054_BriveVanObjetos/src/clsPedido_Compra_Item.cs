/*
 * Maps one purchase order item to its database row and back through stored procedures, and records
 * deliveries against it. Salvar chooses insert or update by whether Pkey is empty, Carregar and
 * Carregar_Por_xPed_nItemPed fill every field from the first returned row through
 * _Carregar_Campos, and Receber links an incoming invoice item and lowers the balance inside one
 * transaction. The order, product and sales item are held as key strings and only loaded on first
 * read of their properties. Loading resets those cached objects, so a later read fetches the ones
 * matching the new keys.
 */
using System;
using System.Data;
using System.Windows.Forms;
using EVRANO;
using EVRANO.Funcoes;
using CALTARIX.Exceptions;
using CALTARIX.Std.Extensions;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Inherits the session, connection and myCarregado flag from ClasseBase; each constructor only
    /// passes its arguments on, giving a choice between the session's default, a new connection
    /// from a string, or a shared ConexaoSqlClient.
    /// </summary>
    public class clsPedido_Compra_Item : ClasseBase
    {
        /// <summary>
        /// Saved as one character in buoi_type: Venda as V, Estoque as E, Uso_Interno as I; the
        /// number values themselves are not stored.
        /// </summary>
        public enum ePedido_Compra_Item_Obs_Tipo
        {
            Venda = 0,
            Estoque = 1,
            Uso_Interno = 2
        }

        private string myBuoi_buyo_fkey = string.Empty;

        /// <summary>
        /// Cached order; null means either not set or not yet loaded from myBuoi_buyo_fkey.
        /// </summary>
        private clsPedido_Compra myPedido_Compra = null;

        /// <summary>
        /// Product key; Calcular_Quantidade_Vinculada_PreDFe sends it directly, so it works without
        /// loading the product.
        /// </summary>
        private string myBuoi_prod_fkey = string.Empty;

        /// <summary>
        /// Cached product; null until set or until the Produto getter loads it.
        /// </summary>
        private clsProduto myProduto = null;

        /// <summary>
        /// Open quantity as ordered minus delivered minus cancelled, rounded to 3 places so double
        /// sums give clean values; for example 10 − (3.5 + 1) gives 5.5, and a negative result is
        /// possible when deliveries exceed the order.
        /// </summary>
        public double Quantidade_Pendente => Math.Round(Quantidade - (Quantidade_Entregue + Quantidade_Cancelada), 3);

        /// <summary>
        /// Lazy property: loads the product once from myBuoi_prod_fkey and then returns the cached
        /// object.
        /// </summary>
        public clsProduto Produto
        {
            get
            {
                if (myProduto == null && myBuoi_prod_fkey != string.Empty)
                {
                    // When the shared connection is already open the product is loaded on it,
                    // which keeps the read inside any transaction running on that connection.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myProduto = new clsProduto(mySessao, myConexao);
                        myProduto.ID = myBuoi_prod_fkey;
                        myProduto.Carregar();
                    }
                    else
                    {
                        // Otherwise a separate connection is built from the same connection
                        // string, used for the single load and closed again.
                        myProduto = new clsProduto(mySessao, myConexao.String_Conexao);
                        myProduto.ID = myBuoi_prod_fkey;
                        myProduto.Carregar();
                        myProduto.Conexao.Fechar();
                    }
                }

                return myProduto;
            }
            set
            {
                // Setting the object also rewrites the key, so the next Salvar or Receber uses the
                // new product's ID.
                myProduto = value;
                myBuoi_prod_fkey = myProduto?.ID;
            }
        }

        /// <summary>
        /// Same lazy pattern as Produto, keyed by myBuoi_buyo_fkey and loaded through the order's
        /// Pkey.
        /// </summary>
        public clsPedido_Compra Pedido_Compra
        {
            get
            {
                if (myPedido_Compra == null && myBuoi_buyo_fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myPedido_Compra = new clsPedido_Compra(mySessao, myConexao);
                        myPedido_Compra.Pkey = myBuoi_buyo_fkey;
                        myPedido_Compra.Carregar();
                    }
                    else
                    {
                        myPedido_Compra = new clsPedido_Compra(mySessao, myConexao.String_Conexao);
                        myPedido_Compra.Pkey = myBuoi_buyo_fkey;
                        myPedido_Compra.Carregar();
                        myPedido_Compra.Conexao.Fechar();
                    }
                }

                return myPedido_Compra;
            }
            set
            {
                myPedido_Compra = value;
                myBuoi_buyo_fkey = myPedido_Compra?.Pkey;
            }
        }

        /// <summary>
        /// Raw sales order item key; empty when the purchase item is not tied to a sale.
        /// </summary>
        public string Pedido_Venda_Item_ID => myBuoi_seli_fkey;

        /// <summary>
        /// Lazy link to the sales order item this purchase item serves, loaded by Pkey on first
        /// read.
        /// </summary>
        public clsPedido_Venda_Item Pedido_Venda_Item
        {
            get
            {
                // Unlike the other two lazy getters, this one tests for null or whitespace, so a
                // key of only spaces is treated as no link.
                if (myPedido_Venda_Item == null && !Extensoes.IsNullOrWhiteSpace(myBuoi_seli_fkey))
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myPedido_Venda_Item = new clsPedido_Venda_Item(mySessao, myConexao);
                        myPedido_Venda_Item.Pkey = myBuoi_seli_fkey;
                        myPedido_Venda_Item.Carregar();
                    }
                    else
                    {
                        myPedido_Venda_Item = new clsPedido_Venda_Item(mySessao, myConexao.String_Conexao);
                        myPedido_Venda_Item.Pkey = myBuoi_seli_fkey;
                        myPedido_Venda_Item.Carregar();
                        myPedido_Venda_Item.Conexao.Fechar();
                    }
                }

                return myPedido_Venda_Item;
            }
            set
            {
                myPedido_Venda_Item = value;
                // Assigning null stores an empty key, which Salvar turns into a DBNull
                // @buoi_seli_fkey on insert.
                if (value != null)
                    myBuoi_seli_fkey = myPedido_Venda_Item.Pkey;
                else
                    myBuoi_seli_fkey = string.Empty;
            }
        }

        /// <summary>
        /// Text key of the row; empty means not yet saved, which makes Salvar insert and Receber
        /// and Calcular_Quantidade_Vinculada_PreDFe throw.
        /// </summary>
        public string Pkey { get; set; } = string.Empty;

        /// <summary>
        /// Numeric row id; int.MinValue marks it as unknown for Excluir, Carregar and
        /// Alterar_Data_Entrega_Atual.
        /// </summary>
        public int ID { get; set; } = int.MinValue;

        public double Valor_Seguro_Rateado { get; set; } = 0;

        /// <Propriedade>
        ///     <Nome_Amigavel>Valor das Despesas Acessorias Rateadas.
        ///     </Nome_Amigavel>
        ///     <Quando_Utiliza>Utiliza para informar um valor rateado de
        ///         despesas acessórias para um item no pedido de
        ///         compra.</Quando_Utiliza>
        ///     <Posicao_Menu>Gerencia Estoque / Pediros de Compra /
        ///         Produtos / Outras Despesas Acessorias.</Posicao_Menu>
        ///     <Funcao_Campo>Informar o valor rateado o valor das despesas
        ///         acessórias.</Funcao_Campo>
        ///     <Orientacoes>Este campo se refere ao valor rateado de de
        ///         acordo com o valor informado no cabeçalho das notas
        ///         fiscais de entrada.</Orientacoes>
        ///     <Sugestao_Preenchimento>Valor rateado de acordo com o valor
        ///         do total de despesas por Item do Pedido de
        ///         Compra.</Sugestao_Preenchimento>
        ///     <Relacionamentos>Este campo se refere diretamente ao item
        ///         do pedido de compra e tem uma relação entre o
        ///         cabeçalho das notas fiscais.</Relacionamentos>
        /// </Propriedade>
        public double Valor_Despesas_Acessorias_Rateada { get; set; } = 0;

        public double Valor_Frete_Rateado { get; set; } = 0;

        /// <Propriedade>
        ///     <Nome_Amigavel>Valor Desconto Rateado</Nome_Amigavel>
        ///     <Quando_Utiliza>Nesta propriedade e possível consultar um
        ///         valor de desconto rateado.</Quando_Utiliza>
        ///     <Posicao_Menu>Nota Fiscal / Nota Fiscal de Compra.</Posicao_Menu>
        ///     <Funcao_Campo>Este campo tem a finalidade de recuperar o
        ///         desconto rateado de acordo com o Pedido de
        ///         Compra.</Funcao_Campo>
        ///     <Orientacoes>Este campo e utilizado para consulta
        ///         informando o valor do desconto rateado.
        ///     </Orientacoes>
        ///     <Sugestao_Preenchimento>Este campo e preenchido atraves de
        ///         acordo valor do rateio resultante de Desconto Rateado
        ///         durante o processo de concepcao da Nota Fiscal.
        ///     </Sugestao_Preenchimento>
        ///     <Relacionamentos>Se refere diretamente com os campos de
        ///         fretes, despesas acessórias e seguros rateados, por
        ///         item do Pedido de Compra.</Relacionamentos>
        /// </Propriedade>
        public double Valor_Desconto_Rateado { get; set; } = 0;

        public string Observacoes { get; set; } = string.Empty;

        public double Peso_Liquido_Unitario { get; set; } = 0;

        public string Descricao_Produto { get; set; } = string.Empty;

        public string Part_Number { get; set; } = string.Empty;

        public string Documento_Atendido { get; set; } = string.Empty;

        /// <Propriedade>
        ///     <Nome_Amigavel>Quantidade Entregue</Nome_Amigavel>
        ///     <Funcao_Campo>Serve para informa o valor da quantidade
        ///         entregue.</Funcao_Campo>
        ///     <Relacionamentos>Pedido de Compra / Item.</Relacionamentos>
        /// </Propriedade>
        public double Quantidade_Entregue { get; private set; } = 0;

        /// <summary>
        /// Defaults to Estoque for new items, while a loaded row with an unknown type code becomes
        /// Venda.
        /// </summary>
        public ePedido_Compra_Item_Obs_Tipo Observacoes_Tipo { get; set; } = ePedido_Compra_Item_Obs_Tipo.Estoque;

        public double ICMS_ST_Valor { get; set; } = 0;

        public double ICMS_ST_Valor_Base { get; set; } = 0;

        public double ICMS_ST_IVA { get; set; } = 0;

        public double Desconto_Valor { get; set; } = 0;

        public double Desconto_Percentual { get; set; } = 0;

        public double IPI_Valor { get; set; } = 0;

        public double ICMS_Base_Calculo_Percentual { get; set; } = 0;

        public double ICMS_Aliquota { get; set; } = 0;

        public double IPI_Aliquota { get; set; } = 0;

        /// <summary>
        /// Only _Carregar_Campos sets this, from buoi_orig_deli_date; Salvar never sends it, so
        /// changing Data_Entrega leaves it untouched.
        /// </summary>
        public DateTime Data_Entrega_Original { get; private set; } = DateTime.MinValue;

        public DateTime Data_Entrega { get; set; } = DateTime.MinValue;

        public DateTime Data_Entrega_Fornecedor { get; set; } = DateTime.MinValue;

        /// <summary>
        /// Loaded from buoi_data_entrega_orig_forn but not sent by Salvar, so setting it has no
        /// effect on the database through this class.
        /// </summary>
        public DateTime Data_Entrega_Fornecedor_Original { get; set; } = DateTime.MinValue;

        public double Quantidade_Cancelada { get; set; } = 0;

        public double Quantidade { get; set; } = 0;

        public double Unitario { get; set; } = 0;

        public double Unitario_Sem_Desconto { get; set; } = 0;

        public int Ordem { get; set; } = 0;

        /// <summary>
        /// Sent to the database as is, including an empty string, together with
        /// Buoi_indicador_unitario on both insert and update.
        /// </summary>
        public string Buoi_indicador_buoi_fkey { get; set; } = string.Empty;

        public double Buoi_indicador_unitario { get; set; } = 0;

        /// <summary>
        /// Key of the linked sales order item; placed here among the fields, read by
        /// Pedido_Venda_Item_ID and Salvar.
        /// </summary>
        private string myBuoi_seli_fkey = string.Empty;

        private clsPedido_Venda_Item myPedido_Venda_Item = null;

        public clsPedido_Compra_Item(clsSessao objSessao) : base(objSessao)
        {
        }

        public clsPedido_Compra_Item(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public clsPedido_Compra_Item(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        /// <summary>
        /// Deletes the row by its numeric ID only; Pkey is ignored, so an item known only by Pkey
        /// must be loaded first to obtain the ID.
        /// </summary>
        public void Excluir()
        {
            if (ID == int.MinValue)
            {
                // The missing-ID error goes through Erros.Traduzir_Erro like database errors do,
                // so callers see one translated error form.
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure Insert = new Stored_Procedure("sp_clsPedido_Compra_Item_Excluir");
            Insert.Adicionar_Parametro("@buoi_id", SqlDbType.Int, ID, false);
            try
            {
                myConexao.Executar_Stored_Procedure(Insert);
            }
            catch (Exception e)
            {
                throw Erros.Traduzir_Erro(e);
            }
        }

        /// <summary>
        /// Insert or update decided by Pkey; the insert sends keys and fixed defaults, then both
        /// paths share the remaining value parameters.
        /// </summary>
        public void Salvar()
        {
            Stored_Procedure Insert;
            if (string.IsNullOrWhiteSpace(Pkey))
            {
                // The new key comes back through the 15-character return parameter @chave, read
                // after execution below.
                Insert = new Stored_Procedure("sp_clsPedido_Compra_Item_Salvar_Inserir");
                Insert.Adicionar_Parametro_Retorno("@chave", SqlDbType.Char, 15);
                // The insert reads the backing fields directly, not the lazy getters, so
                // Pedido_Compra and Produto must have been set or loaded before saving a new item.
                Insert.Adicionar_Parametro("@buoi_buyo_fkey", SqlDbType.Char, myPedido_Compra.Pkey, false);
                Insert.Adicionar_Parametro("@buoi_prod_fkey", SqlDbType.Char, myProduto.ID, false);
                // These link columns are always inserted as DBNull, and the audit flag and
                // observation indicator start as false and empty.
                Insert.Adicionar_Parametro("@buoi_pumc_fkey", SqlDbType.UniqueIdentifier, DBNull.Value, false);
                Insert.Adicionar_Parametro("@buoi_proq_id_atendido", SqlDbType.Int, DBNull.Value, false);
                Insert.Adicionar_Parametro("@buoi_sc_atendida", SqlDbType.VarChar, DBNull.Value, false);
                // The stored key must parse as a Guid, since Guid.Parse throws a FormatException
                // for any other non-blank text.
                if (!string.IsNullOrWhiteSpace(myBuoi_seli_fkey))
                    Insert.Adicionar_Parametro("@buoi_seli_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(myBuoi_seli_fkey), false);
                else
                    Insert.Adicionar_Parametro("@buoi_seli_fkey", SqlDbType.UniqueIdentifier, DBNull.Value, false);

                Insert.Adicionar_Parametro("@buoi_indicador_observacoes", SqlDbType.VarChar, string.Empty, false);
                Insert.Adicionar_Parametro("@buoi_indicador_auditado", SqlDbType.Bit, false, false);
            }
            else
            {
                // An update identifies the row by Pkey and sends none of the insert-only keys, so
                // order, product and sales link cannot change through it.
                Insert = new Stored_Procedure("sp_clsPedido_Compra_Item_Salvar_Atualizar");
                Insert.Adicionar_Parametro("@buoi_pkey", SqlDbType.Char, Pkey, false);
            }

            Insert.Adicionar_Parametro("@buoi_indicador_buoi_fkey", SqlDbType.Char, Buoi_indicador_buoi_fkey, true);
            Insert.Adicionar_Parametro("@buoi_indicador_unitario", SqlDbType.Decimal, Buoi_indicador_unitario, false);

            // Ordem goes out as text through Texto.Preencher_Zeros with 3; _Carregar_Campos turns
            // buoi_sequ back into an int with Convert.ToInt32.
            Insert.Adicionar_Parametro("@buoi_sequ", SqlDbType.Char, Texto.Preencher_Zeros(Ordem.ToString(), 3), false);
            Insert.Adicionar_Parametro("@buoi_unit_pric", SqlDbType.Decimal, Unitario_Sem_Desconto, false);
            Insert.Adicionar_Parametro("@buoi_unit_pric_final", SqlDbType.Decimal, Unitario, false);
            Insert.Adicionar_Parametro("@buoi_qty", SqlDbType.Decimal, Quantidade, false);
            // The gross total is computed here from the price before discount; for example 4 units
            // at 12.50 send 50 regardless of Unitario.
            Insert.Adicionar_Parametro("@buoi_tota_pric", SqlDbType.Decimal, Quantidade * Unitario_Sem_Desconto, false);
            Insert.Adicionar_Parametro("@buoi_tota_tax2", SqlDbType.Decimal, IPI_Valor, false);
            // Names are crossed in the columns: the percentage goes to buoi_disc_valu, the amount
            // to buoi_tota_disc_valu, and the IPI rate to buoi_tax2_valu; _Carregar_Campos reads
            // them back with the same pairing.
            Insert.Adicionar_Parametro("@buoi_disc_valu", SqlDbType.Decimal, Desconto_Percentual, false);
            Insert.Adicionar_Parametro("@buoi_tota_disc_valu", SqlDbType.Decimal, Desconto_Valor, false);
            Insert.Adicionar_Parametro("@buoi_tax2_valu", SqlDbType.Decimal, IPI_Aliquota, false);
            Insert.Adicionar_Parametro("@buoi_deli_date", SqlDbType.DateTime, Data_Entrega, false);
            // Writes the one-letter type code; any value outside the three enum members is saved
            // as V.
            if (Observacoes_Tipo == ePedido_Compra_Item_Obs_Tipo.Venda)
            {
                Insert.Adicionar_Parametro("@buoi_type", SqlDbType.Char, "V", false);
            }
            else if (Observacoes_Tipo == ePedido_Compra_Item_Obs_Tipo.Estoque)
            {
                Insert.Adicionar_Parametro("@buoi_type", SqlDbType.Char, "E", false);
            }
            else if (Observacoes_Tipo == ePedido_Compra_Item_Obs_Tipo.Uso_Interno)
            {
                Insert.Adicionar_Parametro("@buoi_type", SqlDbType.Char, "I", false);
            }
            else
            {
                Insert.Adicionar_Parametro("@buoi_type", SqlDbType.Char, "V", false);
            }

            Insert.Adicionar_Parametro("@buoi_sell_code", SqlDbType.VarChar, Documento_Atendido, false);
            Insert.Adicionar_Parametro("@buoi_tax1_rate", SqlDbType.Decimal, ICMS_Aliquota, false);
            Insert.Adicionar_Parametro("@buoi_prod_desc", SqlDbType.VarChar, Descricao_Produto, false);
            Insert.Adicionar_Parametro("@buoi_part_numb", SqlDbType.Char, Part_Number, false);
            // The database stores the ICMS base reduction rather than the base share; a base of 80
            // percent is sent as 20, and _Carregar_Campos converts it back with 100 minus the
            // stored value.
            Insert.Adicionar_Parametro("@buoi_tax1_redu", SqlDbType.Decimal, 100 - ICMS_Base_Calculo_Percentual, false);
            Insert.Adicionar_Parametro("@buoi_memo", SqlDbType.VarChar, Observacoes, false);
            Insert.Adicionar_Parametro("@buoi_peso_liquido_unitario", SqlDbType.Decimal, Peso_Liquido_Unitario, false);
            Insert.Adicionar_Parametro("@buoi_perc_iva", SqlDbType.Decimal, ICMS_ST_IVA, false);
            Insert.Adicionar_Parametro("@buoi_icms_valor_base_subst_trib", SqlDbType.Money, ICMS_ST_Valor_Base, false);
            Insert.Adicionar_Parametro("@buoi_icms_valor_subst_trib", SqlDbType.Money, ICMS_ST_Valor, false);
            Insert.Adicionar_Parametro("@buoi_frete", SqlDbType.Decimal, Valor_Frete_Rateado, false);
            Insert.Adicionar_Parametro("@buoi_desp_acess", SqlDbType.Decimal, Valor_Despesas_Acessorias_Rateada, false);
            Insert.Adicionar_Parametro("@buoi_seguro", SqlDbType.Decimal, Valor_Seguro_Rateado, false);
            Insert.Adicionar_Parametro("@buoi_desconto_rateado", SqlDbType.Decimal, Valor_Desconto_Rateado, false);
            // DateTime.MinValue means no supplier date was given, so the item's own delivery date
            // is saved as the supplier date instead.
            if (Data_Entrega_Fornecedor == DateTime.MinValue)
                Insert.Adicionar_Parametro("@buoi_data_entrega_forn", SqlDbType.DateTime, Data_Entrega, false);
            else
                Insert.Adicionar_Parametro("@buoi_data_entrega_forn", SqlDbType.DateTime, Data_Entrega_Fornecedor, false);
            try
            {
                myConexao.Executar_Stored_Procedure(Insert);
            }
            catch (Exception e)
            {
                // Every database error is rethrown through Erros.Traduzir_Erro, so the original
                // exception type does not reach the caller.
                throw Erros.Traduzir_Erro(e);
            }

            // Still empty only on the insert path, so only a new row takes the returned key and
            // counts as loaded; an update leaves Pkey unchanged.
            if (string.IsNullOrWhiteSpace(Pkey))
            {
                Pkey = Insert.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }

        /// <summary>
        /// Loads by ID when it is zero or more, else by Pkey, and returns whether a row was found;
        /// with no row the fields keep their previous values.
        /// </summary>
        public bool Carregar()
        {
            // Trim is called on Pkey directly, so Pkey must not be null here; its default is an
            // empty string.
            if (Pkey.Trim() == string.Empty && ID == int.MinValue)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID ou Pkey"));
            }

            Stored_Procedure Select;
            if (ID >= 0)
            {
                Select = new Stored_Procedure("sp_clsPedido_Compra_Item_Carregar_ID");
                Select.Adicionar_Parametro("@buoi_id", SqlDbType.Int, ID, false);
            }
            else
            {
                Select = new Stored_Procedure("sp_clsPedido_Compra_Item_Carregar_Pkey");
                Select.Adicionar_Parametro("@buoi_pkey", SqlDbType.Char, Pkey, false);
            }

            try
            {
                myConexao.Carregar_Stored_Procedure(Select, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception e)
            {
                throw Erros.Traduzir_Erro(e);
            }

            // _Carregar_Campos reads row 0 without its own check, so it is only called when the
            // first table has rows.
            if (Select.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(Select.Retorno_DataSet);
            }

            bool Resultado = Select.Retorno_DataSet.Tables[0].Rows.Count > 0;
            // The DataSet is disposed once the fields are copied, so nothing keeps a reference to
            // the query result.
            Select.Retorno_DataSet.Dispose();
            Select = null;

            return Resultado;
        }

        private void _Carregar_Campos(DataSet dsQry)
        {
            // The flag is raised before reading the columns, so it is already true if a later
            // conversion throws partway through.
            myCarregado = true;
            Pkey = dsQry.Tables[0].Rows[0]["buoi_pkey"].ToString();
            ID = Convert.ToInt32(dsQry.Tables[0].Rows[0]["buoi_id"]);
            myBuoi_buyo_fkey = dsQry.Tables[0].Rows[0]["buoi_buyo_fkey"].ToString();
            // Each cached related object is cleared right after its key is replaced, so the lazy
            // getters load the objects for the new keys rather than returning stale ones.
            myPedido_Compra = null;
            Ordem = Convert.ToInt32(dsQry.Tables[0].Rows[0]["buoi_sequ"].ToString());
            myBuoi_prod_fkey = dsQry.Tables[0].Rows[0]["buoi_prod_fkey"].ToString();
            myProduto = null;
            myBuoi_seli_fkey = dsQry.Tables[0].Rows[0]["buoi_seli_fkey"].ToString();
            myPedido_Venda_Item = null;
            Descricao_Produto = dsQry.Tables[0].Rows[0]["buoi_prod_desc"].ToString();
            Unitario_Sem_Desconto = Convert.ToDouble(dsQry.Tables[0].Rows[0]["buoi_unit_pric"]);
            Unitario = Convert.ToDouble(dsQry.Tables[0].Rows[0]["buoi_unit_pric_final"]);
            Quantidade = Convert.ToDouble(dsQry.Tables[0].Rows[0]["buoi_qty"]);
            Quantidade_Cancelada = Convert.ToDouble(dsQry.Tables[0].Rows[0]["buoi_canc_qty"]);
            // Delivered quantity has a private setter, so it only changes by reloading, for
            // example after Receber has lowered the balance in the database.
            Quantidade_Entregue = Convert.ToDouble(dsQry.Tables[0].Rows[0]["buoi_deli_qty"]);
            Data_Entrega = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["buoi_deli_date"]);
            Data_Entrega_Original = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["buoi_orig_deli_date"]);
            Data_Entrega_Fornecedor = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["buoi_data_entrega_forn"]);
            Data_Entrega_Fornecedor_Original = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["buoi_data_entrega_orig_forn"]);
            IPI_Aliquota = Convert.ToDouble(dsQry.Tables[0].Rows[0]["buoi_tax2_valu"]);
            IPI_Valor = Convert.ToDouble(dsQry.Tables[0].Rows[0]["buoi_tota_tax2"]);
            ICMS_Aliquota = Convert.ToDouble(dsQry.Tables[0].Rows[0]["buoi_tax1_rate"]);
            ICMS_Base_Calculo_Percentual = 100 - Convert.ToDouble(dsQry.Tables[0].Rows[0]["buoi_tax1_redu"]);
            Desconto_Percentual = Convert.ToDouble(dsQry.Tables[0].Rows[0]["buoi_disc_valu"]);
            Desconto_Valor = Convert.ToDouble(dsQry.Tables[0].Rows[0]["buoi_tota_disc_valu"]);
            ICMS_ST_IVA = Convert.ToDouble(dsQry.Tables[0].Rows[0]["buoi_perc_iva"]);
            ICMS_ST_Valor_Base = Convert.ToDouble(dsQry.Tables[0].Rows[0]["buoi_icms_valor_base_subst_trib"]);
            ICMS_ST_Valor = Convert.ToDouble(dsQry.Tables[0].Rows[0]["buoi_icms_valor_subst_trib"]);
            // Reverses the letter mapping used by Salvar; an empty or unknown code is read as
            // Venda.
            if (dsQry.Tables[0].Rows[0]["buoi_type"].ToString() == "V")
                Observacoes_Tipo = ePedido_Compra_Item_Obs_Tipo.Venda;
            else if (dsQry.Tables[0].Rows[0]["buoi_type"].ToString() == "E")
                Observacoes_Tipo = ePedido_Compra_Item_Obs_Tipo.Estoque;
            else if (dsQry.Tables[0].Rows[0]["buoi_type"].ToString() == "I")
                Observacoes_Tipo = ePedido_Compra_Item_Obs_Tipo.Uso_Interno;
            else
                Observacoes_Tipo = ePedido_Compra_Item_Obs_Tipo.Venda;
            Documento_Atendido = dsQry.Tables[0].Rows[0]["buoi_sell_code"].ToString();
            Part_Number = dsQry.Tables[0].Rows[0]["buoi_part_numb"].ToString();
            Descricao_Produto = dsQry.Tables[0].Rows[0]["buoi_prod_desc"].ToString();
            Peso_Liquido_Unitario = Convert.ToDouble(dsQry.Tables[0].Rows[0]["buoi_peso_liquido_unitario"]);
            Observacoes = dsQry.Tables[0].Rows[0]["buoi_memo"].ToString();
            Valor_Frete_Rateado = Convert.ToDouble(dsQry.Tables[0].Rows[0]["buoi_frete"]);
            Valor_Despesas_Acessorias_Rateada = Convert.ToDouble(dsQry.Tables[0].Rows[0]["buoi_desp_acess"]);
            Valor_Seguro_Rateado = Convert.ToDouble(dsQry.Tables[0].Rows[0]["buoi_seguro"]);
            Valor_Desconto_Rateado = Convert.ToDouble(dsQry.Tables[0].Rows[0]["buoi_desconto_rateado"]);
            Buoi_indicador_buoi_fkey = dsQry.Tables[0].Rows[0]["buoi_indicador_buoi_fkey"].ToString();
            Buoi_indicador_unitario = Convert.ToDouble(dsQry.Tables[0].Rows[0]["buoi_indicador_unitario"]);
        }

        /// <summary>
        /// Finds the item by order number and item number, as given in an invoice, and loads it the
        /// same way as Carregar, returning whether a row was found.
        /// </summary>
        public bool Carregar_Por_xPed_nItemPed(string xPed, int nItemPed, clsFornecedor objFornecedor)
        {
            Stored_Procedure Select = new Stored_Procedure("sp_clsPedido_Compra_Item_Carregar_Por_xPed_nItemPed");
            // Without a supplier the filter is sent as DBNull, leaving the match to xPed and
            // nItemPed alone.
            if (objFornecedor != null)
                Select.Adicionar_Parametro("@buyo_dist_fkey", SqlDbType.Char, objFornecedor.ID, false);
            else
                Select.Adicionar_Parametro("@buyo_dist_fkey", SqlDbType.Char, DBNull.Value, false);
            Select.Adicionar_Parametro("@xPed", SqlDbType.Char, xPed, false);
            Select.Adicionar_Parametro("@nItemPed", SqlDbType.Int, nItemPed, false);

            try
            {
                myConexao.Carregar_Stored_Procedure(Select, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception e)
            {
                throw Erros.Traduzir_Erro(e);
            }

            if (Select.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(Select.Retorno_DataSet);
            }

            bool Resultado = Select.Retorno_DataSet.Tables[0].Rows.Count > 0;
            Select.Retorno_DataSet.Dispose();
            Select = null;

            return Resultado;
        }

        #region "Recebimento de Nota Fiscal de Entrada"

        /// <summary>
        /// Registers receipt of an invoice item against this order item: the first procedure stores
        /// the link with the quantity, the second lowers the item's open balance by the same
        /// quantity.
        /// </summary>
        public void Receber(clsNota_Fiscal_Terceiros_Item objNota_Fiscal_Terceiros_Item, double dQuantidade = 0)
        {
            if (string.IsNullOrWhiteSpace(Pkey))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Pkey"));
            }

            try
            {
                // Both procedures run in one transaction so a link is never stored without the
                // matching balance change, or the reverse.
                myConexao.Transacao_Begin();

                Stored_Procedure Insert = new Stored_Procedure("sp_clsPedido_Compra_Item_Receber_Vincular");
                Insert.Adicionar_Parametro("@fioi_fiit_fkey", SqlDbType.Char, objNota_Fiscal_Terceiros_Item.Pkey, false);
                Insert.Adicionar_Parametro("@fioi_buoi_fkey", SqlDbType.Char, Pkey, false);
                Insert.Adicionar_Parametro("@fioi_fiin_fkey", SqlDbType.Char, objNota_Fiscal_Terceiros_Item.Nota_Fiscal_Terceiros.Pkey, false);
                Insert.Adicionar_Parametro("@fioi_buyo_fkey", SqlDbType.Char, myBuoi_buyo_fkey, false);
                // A quantity of zero or less means the whole invoice item quantity is received;
                // for example an invoice item of 10 with dQuantidade 4 links 4, with dQuantidade 0
                // it links 10.
                if (dQuantidade <= 0)
                    Insert.Adicionar_Parametro("@fioi_qty", SqlDbType.Decimal, objNota_Fiscal_Terceiros_Item.Quantidade, false);
                else
                    Insert.Adicionar_Parametro("@fioi_qty", SqlDbType.Decimal, dQuantidade, false);
                Insert.Adicionar_Parametro("@fioi_prod_fkey", SqlDbType.Char, objNota_Fiscal_Terceiros_Item.Produto.ID, false);
                myConexao.Executar_Stored_Procedure(Insert);

                // Uses the same quantity rule as the link above, so both records always agree on
                // the received amount.
                Insert = new Stored_Procedure("sp_clsPedido_Compra_Item_Receber_Baixar_Saldo");
                Insert.Adicionar_Parametro("@buoi_pkey", SqlDbType.Char, Pkey, false);
                if (dQuantidade <= 0)
                    Insert.Adicionar_Parametro("@Quantidade", SqlDbType.Decimal, objNota_Fiscal_Terceiros_Item.Quantidade, false);
                else
                    Insert.Adicionar_Parametro("@Quantidade", SqlDbType.Decimal, dQuantidade, false);
                myConexao.Executar_Stored_Procedure(Insert);

                // The in-memory Quantidade_Entregue is not updated; call Carregar to see the new
                // delivered amount.
                myConexao.Transacao_Commit(false);
            }
            catch
            {
                // Any failure, including the Pkey-independent lookups of the invoice and product,
                // rolls back both procedures and rethrows the original exception without
                // translation.
                myConexao.Transacao_Rollback();
                throw;
            }
        }

        #endregion

        #region "Controle de Notas Emitidas por Préncarga"

        /// <summary>
        /// Returns the quantity still to be linked for this item's product and supplier in the
        /// given pre-invoice, or 0 when the procedure returns no rows.
        /// </summary>
        public double Calcular_Quantidade_Vinculada_PreDFe(string pdnfe_id)
        {
            if (string.IsNullOrWhiteSpace(Pkey))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Pkey"));
            }

            Stored_Procedure Select = new Stored_Procedure("sp_Pre_DFe_NFe_Validador_Vinculado_Item_PC_Carregar");
            // Goes through the lazy Pedido_Compra getter, so this may load the order and then
            // reads its supplier ID.
            Select.Adicionar_Parametro("@buyo_dist_fkey", SqlDbType.Char, Pedido_Compra.Fornecedor.ID, false);
            // The id arrives as text and is converted here; non-numeric text throws a
            // FormatException before any database call.
            Select.Adicionar_Parametro("@pdnfe_id", SqlDbType.Int, Convert.ToInt32(pdnfe_id), false);
            Select.Adicionar_Parametro("@prod_pkey", SqlDbType.Char, myBuoi_prod_fkey, false);

            myConexao.Carregar_Stored_Procedure(Select);

            if (Select.Retorno_DataSet.Tables[0].Rows.Count <= 0) return 0;

            return Convert.ToDouble(Select.Retorno_DataSet.Tables[0].Rows[0]["qtd_a_vincular"]);
        }

        #endregion
        #region "Distribuidor - Alterar Data Entrega"

        /// <summary>
        /// Changes only the current delivery date in the database, leaving the original date alone;
        /// the Data_Entrega property in memory is not changed.
        /// </summary>
        public void Alterar_Data_Entrega_Atual(DateTime dNova_Data)
        {
            if (Pkey.IsNullOrWhiteSpace() && ID == int.MinValue)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID ou Pkey"));
            }

            Stored_Procedure Insert = new Stored_Procedure("sp_clsPedido_Compra_Item_Alterar_Data_Entrega_Atual");

            // Pkey takes priority when present, and the unused identifier is sent as DBNull so the
            // procedure sees exactly one of them.
            if (!Pkey.IsNullOrWhiteSpace())
            {
                Insert.Adicionar_Parametro("@buoi_pkey", SqlDbType.Char, Pkey, false);
                Insert.Adicionar_Parametro("@buoi_id", SqlDbType.Int, DBNull.Value, false);
            }
            else
            {
                Insert.Adicionar_Parametro("@buoi_pkey", SqlDbType.Char, DBNull.Value, false);
                Insert.Adicionar_Parametro("@buoi_id", SqlDbType.Int, ID, false);
            }

            Insert.Adicionar_Parametro("@buoi_deli_date", SqlDbType.DateTime, dNova_Data, false);

            // Database errors from this call are not passed through Erros.Traduzir_Erro, unlike in
            // Salvar, Carregar and Excluir.
            myConexao.Executar_Stored_Procedure(Insert);
        }

        #endregion

    }
}
