/*
 * Reads and writes a stock reservation record through SQL Server stored procedures. An instance is
 * filled by Carregar or by one of the Carregar_Por_Origem overloads, and all of them pass the
 * first returned row to _Carregar_Campos. Salvar inserts when ID is empty and updates otherwise.
 * Atualizar, Baixar and Cancelar act on an already stored record by its ID, and the partial Baixar
 * chains Atualizar, Baixar and Salvar inside one transaction. The origin keys are kept in a
 * clsEmpenho_Origem built from the same constructor arguments, and this class reads and writes
 * that object's internal key fields directly.
 */
using System;
using System.Data;

using CALTARIX.Exceptions;

namespace BriveVan.Objetos.Complexos
{
    /// <summary>
    /// One reservation row. The stock is kept as a key plus a lazily loaded object, and the origin
    /// is a separate object holding up to three item keys.
    /// </summary>
    public class clsEmpenho : ClasseBase
    {
        #region Variáveis locais

        /// <summary>
        /// GUID text of the record. Empty or null means the record is not stored yet, which makes
        /// Salvar insert instead of update.
        /// </summary>
        private string myID;

        /// <summary>
        /// Key of the reserved stock. It is filled by loading or by the Estoque setter, and Salvar
        /// refuses to run while it is empty.
        /// </summary>
        private string myStol_stoc_fkey = String.Empty;

        private clsEstoque myEstoque;

        private string myNome_Computador = String.Empty;

        /// <summary>
        /// Filled only by _Carregar_Campos from the row; there is no setter, so a new reservation
        /// has the default DateTime until it is reloaded.
        /// </summary>
        private DateTime myData_Empenho;

        private decimal myQuantidade;

        private clsEmpenho_Origem myEmpenho_Origem;

        #endregion
        #region Propriedades públicas

        public clsEstoque Estoque
        {
            get
            {
                // Loads lazily and only when a stock key is known. After the first load the cached
                // object is returned, even if a later load changes myStol_stoc_fkey.
                if (myEstoque == null && myStol_stoc_fkey != String.Empty)
                {
                    // Reuses the shared connection when it is already open; otherwise the stock
                    // object gets its own connection from the connection string and closes it
                    // right after loading.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myEstoque = new clsEstoque(mySessao, myConexao);
                        myEstoque.ID = myStol_stoc_fkey;
                        myEstoque.Carregar();
                    }
                    else
                    {
                        myEstoque = new clsEstoque(mySessao, myConexao.String_Conexao);
                        myEstoque.ID = myStol_stoc_fkey;
                        myEstoque.Carregar();

                        myEstoque.Conexao.Fechar();
                    }
                }

                return myEstoque;
            }
            set
            {
                myEstoque = value;
                // The setter reads value.ID, so a null stock cannot be assigned. The key is copied
                // at assignment time and is not refreshed if the stock's ID changes later.
                myStol_stoc_fkey = myEstoque.ID;
            }
        }

        public clsEmpenho_Origem Empenho_Origem
        {
            get
            {
                return myEmpenho_Origem;
            }
            set
            {
                myEmpenho_Origem = value;
            }
        }

        public String Nome_Computador
        {
            get { return myNome_Computador; }
            set { myNome_Computador = value; }
        }

        public Decimal Quantidade
        {
            get { return myQuantidade; }
            set { myQuantidade = value; }
        }

        public DateTime Data_Empenho
        {
            get { return myData_Empenho; }
        }

        public String ID
        {
            get { return myID; }
            set { myID = value; }
        }

        #endregion

        #region Construtores

        public clsEmpenho(clsSessao objSessao)
            : base(objSessao)
        {
            // The origin object always exists after construction, so _Carregar_Campos and Salvar
            // can touch its key fields without a null check.
            myEmpenho_Origem = new clsEmpenho_Origem(objSessao);
        }

        /// <summary>
        ///  Construtor
        /// </summary>
        /// <param name="objSessao"></param>
        /// <param name="sString_Conexao"></param>
        public clsEmpenho(clsSessao objSessao, String sString_Conexao)
            : base(objSessao, sString_Conexao)
        {
            myEmpenho_Origem = new clsEmpenho_Origem(objSessao, sString_Conexao);
        }

        public clsEmpenho(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao)
            : base(objSessao, objConexao)
        {
            myEmpenho_Origem = new clsEmpenho_Origem(objSessao, objConexao);
        }

        #endregion

        #region Métodos

        /// <summary>
        ///  Carrega o Empenho pela Chave Primária.
        /// </summary>
        /// <returns></returns>
        public Boolean Carregar()
        {
            // Guid.Parse runs before the try block. An ID that is not valid GUID text therefore
            // throws FormatException without going through Erros.Traduzir_Erro.
            if (String.IsNullOrWhiteSpace(myID)) { throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID")); }

            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_clsEmpenho_Carregar_ID");

            objSP.Adicionar_Parametro("@stol_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(myID), false);

            try
            {
                myConexao.Carregar_Stored_Procedure(objSP, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // Only the first row is read, even if the procedure returns several. No row leaves the
            // fields as they were and returns false.
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }

            Boolean Retorno = (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0);

            // The DataSet is disposed in the success path only. An exception from _Carregar_Campos
            // skips this step.
            objSP.Retorno_DataSet.Dispose();
            objSP = null;

            return Retorno;
        }

        /// <summary>
        /// Each public overload validates its own item and passes exactly one non-null origin, so
        /// the shared helper always receives a single origin kind.
        /// </summary>
        public Boolean Carregar_Por_Origem(clsEstoque objEstoque, clsOrdem_Servico_Item objOrdem_Servico_Item)
        {
            if (objOrdem_Servico_Item == null || String.IsNullOrWhiteSpace(objOrdem_Servico_Item.ID))
            { throw Erros.Traduzir_Erro(new ParametroInvalido_Exception("objOrdem_Servico_Item")); }

            return _Carregar_Por_Origem_1(objEstoque, null, null, objOrdem_Servico_Item);
        }

        public Boolean Carregar_Por_Origem(clsEstoque objEstoque, clsOrdem_Producao_Item objOrdem_Producao_Item)
        {
            if (objOrdem_Producao_Item == null || String.IsNullOrWhiteSpace(objOrdem_Producao_Item.ID))
            { throw Erros.Traduzir_Erro(new ParametroInvalido_Exception("objOrdem_Producao_Item")); }

            return _Carregar_Por_Origem_1(objEstoque, null, objOrdem_Producao_Item, null);
        }

        public Boolean Carregar_Por_Origem(clsEstoque objEstoque, clsPedido_Venda_Item objPedido_Venda_Item)
        {
            if (objPedido_Venda_Item == null || String.IsNullOrWhiteSpace(objPedido_Venda_Item.Pkey))
            { throw Erros.Traduzir_Erro(new ParametroInvalido_Exception("objPedido_Venda_Item")); }

            return _Carregar_Por_Origem_1(objEstoque, objPedido_Venda_Item, null, null);
        }

        /// <summary>
        /// Finds the reservation for one stock and one origin item. The stock is checked here,
        /// while the item was already checked by the caller.
        /// </summary>
        private Boolean _Carregar_Por_Origem_1(clsEstoque objEstoque, 
            clsPedido_Venda_Item objPedido_Venda_Item,
            clsOrdem_Producao_Item objOrdem_Producao_Item,
            clsOrdem_Servico_Item objOrdem_Servico_Item)
        {
            if (objEstoque == null || String.IsNullOrWhiteSpace(objEstoque.ID)) 
            { throw Erros.Traduzir_Erro(new ParametroInvalido_Exception("objEstoque")); }

            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_EVRANO_clsEmpenho_Carregar_Por_Origem");
            objSP.Adicionar_Parametro("@stol_stoc_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(objEstoque.ID), false);

            // The origin code comes from the first non-null item in the order sale item,
            // production item, service item. If all three were null, @origem would not be added at
            // all.
            if (objPedido_Venda_Item != null)
            {
                objSP.Adicionar_Parametro("@origem", SqlDbType.VarChar, "SELI", false);
            }
            else if (objOrdem_Producao_Item != null)
            {
                objSP.Adicionar_Parametro("@origem", SqlDbType.VarChar, "POIT", false);
            }
            else if (objOrdem_Servico_Item != null)
            {
                objSP.Adicionar_Parametro("@origem", SqlDbType.VarChar, "OSIT", false);
            }

            // All three key parameters are always sent: the chosen item's GUID, or DBNull for the
            // other two.
            if (objPedido_Venda_Item != null)
            {
                objSP.Adicionar_Parametro("@stol_seli_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(objPedido_Venda_Item.Pkey), false);
            }
            else
            {
                objSP.Adicionar_Parametro("@stol_seli_fkey", SqlDbType.UniqueIdentifier, DBNull.Value, false);
            }

            if (objOrdem_Producao_Item != null)
            {
                objSP.Adicionar_Parametro("@stol_poit_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(objOrdem_Producao_Item.ID), false);
            }
            else
            {
                objSP.Adicionar_Parametro("@stol_poit_fkey", SqlDbType.UniqueIdentifier, DBNull.Value, false);
            }

            if (objOrdem_Servico_Item != null)
            {
                objSP.Adicionar_Parametro("@stol_osit_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(objOrdem_Servico_Item.ID), false);
            }
            else
            {
                objSP.Adicionar_Parametro("@stol_osit_fkey", SqlDbType.UniqueIdentifier, DBNull.Value, false);
            }

            try
            {
                myConexao.Carregar_Stored_Procedure(objSP, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }

            Boolean Retorno = (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0);

            objSP.Retorno_DataSet.Dispose();
            objSP = null;

            return Retorno;
        }


        /// <summary>
        /// Same search as the stock-based overloads, but by warehouse and product. All three
        /// arguments are checked here because _Carregar_Por_Origem_2 does not check any of them.
        /// </summary>
        public Boolean Carregar_Por_Origem(clsAlmoxarifado objAlmoxarifado, clsProduto objProduto, clsOrdem_Servico_Item objOrdem_Servico_Item)
        {
            if (objAlmoxarifado == null || String.IsNullOrWhiteSpace(objAlmoxarifado.Pkey))
            { throw Erros.Traduzir_Erro(new ParametroInvalido_Exception("objAlmoxarifado")); }

            if (objProduto == null || String.IsNullOrWhiteSpace(objProduto.Pkey))
            { throw Erros.Traduzir_Erro(new ParametroInvalido_Exception("objProduto")); }

            if (objOrdem_Servico_Item == null || String.IsNullOrWhiteSpace(objOrdem_Servico_Item.ID))
            { throw Erros.Traduzir_Erro(new ParametroInvalido_Exception("objOrdem_Servico_Item")); }

            return _Carregar_Por_Origem_2(objAlmoxarifado, objProduto, null, null, objOrdem_Servico_Item);
        }

        public Boolean Carregar_Por_Origem(clsAlmoxarifado objAlmoxarifado, clsProduto objProduto, clsOrdem_Producao_Item objOrdem_Producao_Item)
        {
            if (objAlmoxarifado == null || String.IsNullOrWhiteSpace(objAlmoxarifado.Pkey))
            { throw Erros.Traduzir_Erro(new ParametroInvalido_Exception("objAlmoxarifado")); }

            if (objProduto == null || String.IsNullOrWhiteSpace(objProduto.Pkey))
            { throw Erros.Traduzir_Erro(new ParametroInvalido_Exception("objProduto")); }

            if (objOrdem_Producao_Item == null || String.IsNullOrWhiteSpace(objOrdem_Producao_Item.ID))
            { throw Erros.Traduzir_Erro(new ParametroInvalido_Exception("objOrdem_Producao_Item")); }

            return _Carregar_Por_Origem_2(objAlmoxarifado, objProduto, null, objOrdem_Producao_Item, null);
        }

        public Boolean Carregar_Por_Origem(clsAlmoxarifado objAlmoxarifado, clsProduto objProduto, clsPedido_Venda_Item objPedido_Venda_Item)
        {
            if (objAlmoxarifado == null || String.IsNullOrWhiteSpace(objAlmoxarifado.Pkey))
            { throw Erros.Traduzir_Erro(new ParametroInvalido_Exception("objAlmoxarifado")); }

            if (objProduto == null || String.IsNullOrWhiteSpace(objProduto.Pkey))
            { throw Erros.Traduzir_Erro(new ParametroInvalido_Exception("objProduto")); }

            if (objPedido_Venda_Item == null || String.IsNullOrWhiteSpace(objPedido_Venda_Item.Pkey))
            { throw Erros.Traduzir_Erro(new ParametroInvalido_Exception("objPedido_Venda_Item")); }

            return _Carregar_Por_Origem_2(objAlmoxarifado, objProduto, objPedido_Venda_Item, null, null);
        }

        private Boolean _Carregar_Por_Origem_2(clsAlmoxarifado objAlmoxarifado, clsProduto objProduto, 
            clsPedido_Venda_Item objPedido_Venda_Item,
            clsOrdem_Producao_Item objOrdem_Producao_Item,
            clsOrdem_Servico_Item objOrdem_Servico_Item)
        {
            // Filtro por Produto e Almoxarifado
            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_EVRANO_clsEmpenho_Carregar_Por_Origem_2");
            // The product key is sent as Char text without parsing, while the warehouse key must
            // be valid GUID text.
            objSP.Adicionar_Parametro("@stol_prod_fkey", SqlDbType.Char, objProduto.Pkey, false);
            objSP.Adicionar_Parametro("@stoc_almx_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(objAlmoxarifado.Pkey), false);

            if (objPedido_Venda_Item != null)
            {
                objSP.Adicionar_Parametro("@origem", SqlDbType.VarChar, "SELI", false);
            }
            else if (objOrdem_Producao_Item != null)
            {
                objSP.Adicionar_Parametro("@origem", SqlDbType.VarChar, "POIT", false);
            }
            else if (objOrdem_Servico_Item != null)
            {
                objSP.Adicionar_Parametro("@origem", SqlDbType.VarChar, "OSIT", false);
            }

            if (objPedido_Venda_Item != null)
            {
                objSP.Adicionar_Parametro("@stol_seli_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(objPedido_Venda_Item.Pkey), false);
            }
            else
            {
                objSP.Adicionar_Parametro("@stol_seli_fkey", SqlDbType.UniqueIdentifier, DBNull.Value, false);
            }

            if (objOrdem_Producao_Item != null)
            {
                objSP.Adicionar_Parametro("@stol_poit_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(objOrdem_Producao_Item.ID), false);
            }
            else
            {
                objSP.Adicionar_Parametro("@stol_poit_fkey", SqlDbType.UniqueIdentifier, DBNull.Value, false);
            }

            if (objOrdem_Servico_Item != null)
            {
                objSP.Adicionar_Parametro("@stol_osit_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(objOrdem_Servico_Item.ID), false);
            }
            else
            {
                objSP.Adicionar_Parametro("@stol_osit_fkey", SqlDbType.UniqueIdentifier, DBNull.Value, false);
            }

            try
            {
                myConexao.Carregar_Stored_Procedure(objSP, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }

            Boolean Retorno = (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0);

            objSP.Retorno_DataSet.Dispose();
            objSP = null;

            return Retorno;
        }


        private void _Carregar_Campos(DataSet dsQry)
        {
            // Marks the object as loaded, which lets the partial Baixar skip a reload.
            myCarregado = true;
            myID = dsQry.Tables[0].Rows[0]["stol_pkey"].ToString();
            myStol_stoc_fkey = dsQry.Tables[0].Rows[0]["stol_stoc_fkey"].ToString();
            myData_Empenho = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["stol_regi_date"]);
            myQuantidade = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["stol_qty"]);

            // DBNull.ToString() returns an empty string, so a null origin key becomes
            // String.Empty, which the lazy getters of clsEmpenho_Origem treat as having no item.
            // The non-key columns go through Convert and have no such handling.
            myEmpenho_Origem.myStol_seli_fkey = dsQry.Tables[0].Rows[0]["stol_seli_fkey"].ToString();
            myEmpenho_Origem.myStol_poit_fkey = dsQry.Tables[0].Rows[0]["stol_poit_fkey"].ToString();
            myEmpenho_Origem.myStol_osit_fkey = dsQry.Tables[0].Rows[0]["stol_osit_fkey"].ToString();
        }

        /// <summary>
        ///  Salva os dados do Empenho.
        /// </summary>
        public void Salvar()
        {
            // Both checks run before any procedure is built, so an incomplete object never reaches
            // the database. A quantity of zero is rejected here, even though Atualizar accepts
            // zero.
            if (String.IsNullOrWhiteSpace(myStol_stoc_fkey)) { throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Estoque")); }
            if (myQuantidade <= 0) { throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Quantidade")); }

            CALTARIX.Stored_Procedure objSP;

            // Insert path: the new key comes back through the @chave return parameter, and the
            // origin keys plus the computer name are sent only on insert.
            if (String.IsNullOrWhiteSpace(myID))
            {
                objSP = new CALTARIX.Stored_Procedure("sp_EVRANO_clsEmpenho_Empenhar_Inserir");
                objSP.Adicionar_Parametro_Retorno("@chave", SqlDbType.UniqueIdentifier);

                // Each origin key is sent as a GUID when filled and as DBNull otherwise, so a
                // reservation without an origin still supplies all three parameters.
                if (!String.IsNullOrWhiteSpace(myEmpenho_Origem.myStol_seli_fkey))
                {
                    objSP.Adicionar_Parametro("@stol_seli_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(myEmpenho_Origem.myStol_seli_fkey), false);
                }
                else
                {
                    objSP.Adicionar_Parametro("@stol_seli_fkey", SqlDbType.UniqueIdentifier, DBNull.Value, false);
                }

                if (!String.IsNullOrWhiteSpace(myEmpenho_Origem.myStol_poit_fkey))
                {
                    objSP.Adicionar_Parametro("@stol_poit_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(myEmpenho_Origem.myStol_poit_fkey), false);
                }
                else
                {
                    objSP.Adicionar_Parametro("@stol_poit_fkey", SqlDbType.UniqueIdentifier, DBNull.Value, false);
                }

                if (!String.IsNullOrWhiteSpace(myEmpenho_Origem.myStol_osit_fkey))
                {
                    objSP.Adicionar_Parametro("@stol_osit_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(myEmpenho_Origem.myStol_osit_fkey), false);
                }
                else
                {
                    objSP.Adicionar_Parametro("@stol_osit_fkey", SqlDbType.UniqueIdentifier, DBNull.Value, false);
                }

                objSP.Adicionar_Parametro("@nome_computador", SqlDbType.VarChar, myNome_Computador, false);
            }
            else
            {
                // The update path adds only the parameters shared below: the stock key and the
                // quantity.
                objSP = new CALTARIX.Stored_Procedure("sp_EVRANO_clsEmpenho_Empenhar_Atualizar");
            }

            objSP.Adicionar_Parametro("@stol_stoc_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(myStol_stoc_fkey), false);
            objSP.Adicionar_Parametro("@quantidade", SqlDbType.Decimal, myQuantidade, false);

            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // Recuperando o Pkey odp gerado pelo Insert.
            if (String.IsNullOrWhiteSpace(myID))
            {
                myID = objSP.Retorno_Valor.ToString();
                myCarregado = true;
            }

            objSP = null;
        }

        void Excluir() { }

        /// <summary>
        /// Estorna o empenho do item, porem não o apaga da tabela
        /// </summary>
        public void Cancelar()
        {
            // Goes through Atualizar, so it needs a stored ID, and it leaves myQuantidade at 0.
            Atualizar(0);
        }
        /// <summary>
        /// Cancels by production item, with no instance needed. There is no argument check and no
        /// error translation, so a null item or a database error reaches the caller as it is.
        /// </summary>
        public static void Cancelar(CALTARIX.ConexaoSqlClient objConexao, clsOrdem_Producao_Item objOrdem_Producao_Item)
        {
            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_clsEmpenho_Cancelar_Poit");
            objSP.Adicionar_Parametro("@stol_poit_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(objOrdem_Producao_Item.ID), false);
            objConexao.Executar_Stored_Procedure(objSP);
        }
        /// <summary>
        /// Atualiza a quantidade empenhada no estoque
        /// </summary>
        public void Atualizar(decimal dNova_Quantidade)
        {
            if (string.IsNullOrWhiteSpace(myID)) { throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID")); }
            // A negative value is rejected and zero is allowed. The local quantity changes only
            // after the procedure returns without error.
            if (dNova_Quantidade < 0) { throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("dNova_Quantidade")); }

            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_EVRANO_clsEmpenho_Atualizar");
            objSP.Adicionar_Parametro("@stol_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(myID), false);
            objSP.Adicionar_Parametro("@Qtde", SqlDbType.Decimal, dNova_Quantidade, false);
            // Runs outside any try block, so a database error is not passed through
            // Erros.Traduzir_Erro. The partial Baixar relies on such an exception to roll back.
            myConexao.Executar_Stored_Procedure(objSP);

            myQuantidade = dNova_Quantidade;

            objSP = null;
        }

        /// <summary>
        /// Baixa o empenho no estoque
        /// </summary>
        public void Baixar()
        {
            if (String.IsNullOrWhiteSpace(myID)) { throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID")); }

            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_EVRANO_clsEmpenho_Baixar");
            objSP.Adicionar_Parametro("@stol_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(myID), false);
            // Writes off the whole current myQuantidade for this record.
            objSP.Adicionar_Parametro("@Qtde", SqlDbType.Decimal, myQuantidade, false);
            myConexao.Executar_Stored_Procedure(objSP);

            // Clearing the ID detaches the object from the written-off record, so a following
            // Salvar would insert a new reservation with the same stock, origin and quantity.
            this.ID = String.Empty;

            objSP = null;
        }

        /// <summary>
        /// Baixa parcial do empenho
        /// </summary>
        /// <param name="dQuantidade_Parcial"></param>
        public void Baixar(decimal dQuantidade_Parcial)
        {
            // Splits a reservation. The part being written off must be strictly smaller than the
            // current quantity, so writing off the whole amount has to go through Baixar()
            // instead.
            if (String.IsNullOrWhiteSpace(myID)) { throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID")); }

            // Carrega caso o objeto ainda não esteja carregado.
            if (myCarregado == false)
            {
                // Loads from the database only when the object was not loaded before, so that
                // myQuantidade holds the stored amount before it is compared.
                this.Carregar();
            }

            //Verificar se dQuantidade_Parcial é menor que myQuantidade
            if (myQuantidade <= dQuantidade_Parcial)
            {
                throw Erros.Traduzir_Erro(new Exception("A quantidade informada para baixa parcial deve ser inferior à quantidade atual do empenho"));
            }

            // For example, with 10 reserved and 3 to write off: the record is cut to 3 and written
            // off, then a new record of 7 is inserted with the same stock and origin.
            decimal dNova_quantidade = myQuantidade - dQuantidade_Parcial;

            myConexao.Transacao_Begin();
            try
            {
            // Atualizar sets myQuantidade to the partial amount, and that value is what Baixar()
            // then writes off.
            Atualizar(dQuantidade_Parcial);
            Baixar();

            this.ID = String.Empty;
            this.Quantidade = dNova_quantidade;
            // With ID empty, Salvar takes the insert path and stores the remainder as a new record
            // that gets a new ID.
            Salvar();
            }
            catch
            {
                // Any failure undoes the update, the write-off and the insert together, and the
                // original exception is rethrown.
                myConexao.Transacao_Rollback();
                throw;
            }

            myConexao.Transacao_Commit(false);
        }
        #endregion
    }
}
