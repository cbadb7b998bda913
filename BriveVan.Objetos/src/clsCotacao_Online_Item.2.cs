/*
 * Represents one item of an online quotation and persists it through stored procedures on the
 * connection held by the base class. Links to the parent quotation, product, quotation type and
 * purchase requisition are kept as raw keys. Each related object is built and loaded from its key
 * only on first read, then cached until a load or a setter replaces it. Salvar chooses insert or
 * update by whether ID is blank and reads the new key back on insert. Carregar fills the fields
 * from the first returned row and clears the cached objects so they reload from the new keys.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;

namespace BriveVan.Objetos
{
    public class clsCotacao_Online_Item : ClasseBase
    {
        /// <summary>
        /// Raw keys of the parent quotation, product and quotation type as read from the row. A
        /// blank key means no link, and the lazy properties load from these keys rather than from
        /// the cached objects.
        /// </summary>
        private string myConit_ctonl_id = string.Empty;
        private string myConit_prod_fkey = string.Empty;
        private string myConit_contp_id = string.Empty;

        /// <summary>
        /// Cached related objects. Null means not loaded yet, so the matching property rebuilds the
        /// object from its key on the next read.
        /// </summary>
        private clsCotacao_Online myCotacao_Online = null;
        private clsProduto myProduto = null;
        private clsCotacao_Online_Tipo myCotacao_Online_Tipo = null;

        public string ID { get; set; } = string.Empty;

        public string Produto_Codigo { get; set; } = string.Empty;

        public string Produto_Descricao { get; set; } = string.Empty;

        public string Produto_Observacao { get; set; } = string.Empty;

        public string Produto_Unidade_Medida { get; set; } = string.Empty;
        /// <summary>
        /// Backed by a hidden field declared further down, which starts at zero.
        /// </summary>
        public decimal Produto_Quantidade { get => _Quantidade; set => _Quantidade = value; }
        public int Produto_Prazo_Dias { get; set; } = 0;
        /// <summary>
        /// Set only from the conit_contador column on load; Salvar never sends it.
        /// </summary>
        public int Contador { get; internal set; } = 0;

        public clsCotacao_Online_Item(clsSessao objSessao) : base(objSessao) { }

        public clsCotacao_Online_Item(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }

        public clsCotacao_Online_Item(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        #region Get's e Set's

        public clsCotacao_Online Cotacao_Online
        {
            get
            {
                // Loads only when nothing is cached and a key exists. With a blank key the getter
                // returns null without touching the database.
                if (myCotacao_Online == null && !myConit_ctonl_id.IsNullOrWhiteSpace())
                {
                    // An open connection is shared, so the load runs on it. Otherwise the new
                    // object gets its own connection from the connection string, and that
                    // connection is closed right after the load.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myCotacao_Online = new clsCotacao_Online(mySessao, myConexao);
                        myCotacao_Online.ID = myConit_ctonl_id;
                        myCotacao_Online.Carregar();
                    }
                    else
                    {
                        myCotacao_Online = new clsCotacao_Online(mySessao, myConexao.String_Conexao);
                        myCotacao_Online.ID = myConit_ctonl_id;
                        myCotacao_Online.Carregar();
                        myCotacao_Online.Conexao.Fechar();
                    }
                }
                return myCotacao_Online;
            }
            // Setting the object also rewrites the stored key from its ID, and null clears the
            // key, so Salvar sends whatever was assigned last.
            set
            {
                myCotacao_Online = value;
                if (value != null) myConit_ctonl_id = myCotacao_Online.ID; else myConit_ctonl_id = string.Empty;
            }
        }

        /// <summary>
        /// Same lazy pattern as Cotacao_Online, keyed by the product key and loaded through Pkey.
        /// </summary>
        public clsProduto Produto
        {
            get
            {
                if (myProduto == null && !myConit_prod_fkey.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myProduto = new clsProduto(mySessao, myConexao);
                        myProduto.Pkey = myConit_prod_fkey;
                        myProduto.Carregar();
                    }
                    else
                    {
                        myProduto = new clsProduto(mySessao, myConexao.String_Conexao);
                        myProduto.Pkey = myConit_prod_fkey;
                        myProduto.Carregar();
                        myProduto.Conexao.Fechar();
                    }
                }
                return myProduto;
            }
            set
            {
                myProduto = value;
                if (value != null) myConit_prod_fkey = myProduto.Pkey; else myConit_prod_fkey = string.Empty;
            }
        }

        /// <summary>
        /// Same lazy pattern, keyed by the quotation type ID.
        /// </summary>
        public clsCotacao_Online_Tipo Cotacao_Online_Tipo
        {
            get
            {
                if (myCotacao_Online_Tipo == null && !myConit_contp_id.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myCotacao_Online_Tipo = new clsCotacao_Online_Tipo(mySessao, myConexao);
                        myCotacao_Online_Tipo.ID = myConit_contp_id;
                        myCotacao_Online_Tipo.Carregar();
                    }
                    else
                    {
                        myCotacao_Online_Tipo = new clsCotacao_Online_Tipo(mySessao, myConexao.String_Conexao);
                        myCotacao_Online_Tipo.ID = myConit_contp_id;
                        myCotacao_Online_Tipo.Carregar();
                        myCotacao_Online_Tipo.Conexao.Fechar();
                    }
                }
                return myCotacao_Online_Tipo;
            }
            set
            {
                myCotacao_Online_Tipo = value;
                if (value != null) myConit_contp_id = myCotacao_Online_Tipo.ID; else myConit_contp_id = string.Empty;
            }
        }

        /// <summary>
        /// Hidden from the debugger's variable view; Produto_Quantidade shows the same value.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal _Quantidade = default;

        /// <summary>
        /// int.MinValue marks an item with no linked purchase requisition. The same marker is
        /// checked on the requisition's ID in Vincular_Requisicao.
        /// </summary>
        private int myConit_requ_id = int.MinValue;
        private clsRequisicao_Compra myRequisicao_Compra_Vinculada = null;
        public clsRequisicao_Compra Requisicao_Compra_Vinculada
        {
            get
            {
                // Unlike the string keys, presence is tested against the int.MinValue marker
                // rather than blankness.
                if (myRequisicao_Compra_Vinculada == null && myConit_requ_id != int.MinValue)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myRequisicao_Compra_Vinculada = new clsRequisicao_Compra(mySessao, myConexao);
                        myRequisicao_Compra_Vinculada.ID = myConit_requ_id;
                        myRequisicao_Compra_Vinculada.Carregar();
                    }
                    else
                    {
                        myRequisicao_Compra_Vinculada = new clsRequisicao_Compra(mySessao, myConexao.String_Conexao);
                        myRequisicao_Compra_Vinculada.ID = myConit_requ_id;
                        myRequisicao_Compra_Vinculada.Carregar();
                        myRequisicao_Compra_Vinculada.Conexao.Fechar();
                    }
                }
                return myRequisicao_Compra_Vinculada;
            }
            set
            {
                myRequisicao_Compra_Vinculada = value;
                // A null assignment puts the key back to the int.MinValue marker, so Salvar then
                // sends DBNull on insert.
                if (value != null) myConit_requ_id = myRequisicao_Compra_Vinculada.ID; else myConit_requ_id = int.MinValue;
            }
        }

        /// <summary>
        /// Starts empty; the Anexos getter fills it from the database on read.
        /// </summary>
        private List<clsCotacao_Online_Itens_Anexos> myAnexos = new List<clsCotacao_Online_Itens_Anexos>();

        public List<clsCotacao_Online_Itens_Anexos> Anexos
        {
            get
            {
                // An empty list is taken as not loaded, so an item with no attachments queries
                // again on every read.
                if (myAnexos.Count == 0) _Carregar_Anexos();
                return myAnexos;
            }
        }
        #endregion Get's e Set's

        #region Métodos
        /// <summary>
        /// Deletes the row by ID. The ID is required before any call is made, database errors are
        /// rethrown through Erros.Traduzir_Erro, and the in-memory fields are left as they are.
        /// </summary>
        public void Excluir()
        {
            if (string.IsNullOrWhiteSpace(ID)) throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            Stored_Procedure objStoredProcedure = new Stored_Procedure("sp_clsCotacao_Online_Item_Excluir");
            objStoredProcedure.Adicionar_Parametro("@conit_id", SqlDbType.Int, ID);

            try
            {
                myConexao.Executar_Stored_Procedure(objStoredProcedure);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
        }

        /// <summary>
        /// Writes the item's fields. A blank ID means a new row; any other ID updates the row with
        /// that ID.
        /// </summary>
        public void Salvar()
        {
            Stored_Procedure objStoredProcedure;

            if (string.IsNullOrWhiteSpace(ID))
            {
                // Insert only: the parent quotation key and the requisition link are sent, and
                // @chave is declared to return the new key. The update path sends neither of
                // these.
                objStoredProcedure = new Stored_Procedure("sp_clsCotacao_Online_Item_Salvar_Inserir");
                objStoredProcedure.Adicionar_Parametro("@conit_ctonl_id", SqlDbType.Int, myConit_ctonl_id);
                objStoredProcedure.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
                // With a requisition linked (key not int.MinValue), the ID sent is read from the
                // cached requisition object, so the link must have been set through the property
                // or Vincular_Requisicao. Otherwise DBNull leaves the new row unlinked.
                if (myConit_requ_id != int.MinValue)
                    objStoredProcedure.Adicionar_Parametro("@conit_requ_id", SqlDbType.Int, myRequisicao_Compra_Vinculada.ID);
                else objStoredProcedure.Adicionar_Parametro("@conit_requ_id", SqlDbType.Int, DBNull.Value);
            }
            else
            {
                objStoredProcedure = new Stored_Procedure("sp_clsCotacao_Online_Item_Salvar_Atualizar");
                objStoredProcedure.Adicionar_Parametro("@conit_id", SqlDbType.Int, ID);
            }

            // The stored key is sent, so a product that was never read since the last load keeps
            // its link; a blank key is sent as DBNull.
            if (!myConit_prod_fkey.IsNullOrWhiteSpace()) objStoredProcedure.Adicionar_Parametro("@conit_prod_fkey", SqlDbType.Char, myConit_prod_fkey);
            else objStoredProcedure.Adicionar_Parametro("@conit_prod_fkey", SqlDbType.Char, DBNull.Value);

            // Same rule as the product: the type ID is taken from the stored key, so it is sent
            // as DBNull only when that key is blank.
            if (!myConit_contp_id.IsNullOrWhiteSpace()) objStoredProcedure.Adicionar_Parametro("@conit_contp_id", SqlDbType.Int, myConit_contp_id);
            else objStoredProcedure.Adicionar_Parametro("@conit_contp_id", SqlDbType.Int, DBNull.Value);

            // The product code, description, notes and unit are the item's own copies. They are
            // sent as they are, whatever the linked product object holds.
            objStoredProcedure.Adicionar_Parametro("@conit_prod_codigo", SqlDbType.VarChar, Produto_Codigo);
            objStoredProcedure.Adicionar_Parametro("@conit_prod_descricao", SqlDbType.VarChar, Produto_Descricao);
            objStoredProcedure.Adicionar_Parametro("@conit_prod_observacoes", SqlDbType.VarChar, Produto_Observacao);
            objStoredProcedure.Adicionar_Parametro("@conit_prod_un", SqlDbType.VarChar, Produto_Unidade_Medida);
            objStoredProcedure.Adicionar_Parametro("@conit_quantidade", SqlDbType.Decimal, Produto_Quantidade);
            objStoredProcedure.Adicionar_Parametro("@conit_prazo_dias", SqlDbType.Int, Produto_Prazo_Dias);

            try
            {
                myConexao.Executar_Stored_Procedure(objStoredProcedure);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // The ID is still blank only after an insert, so the returned key becomes the ID. For
            // example, a returned 42 makes ID "42", and a later Salvar takes the update path. The
            // object is also marked loaded.
            if (string.IsNullOrWhiteSpace(ID))
            {
                ID = objStoredProcedure.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }

        /// <summary>
        /// Links the saved item to a purchase requisition in the database, then updates the
        /// in-memory link. bPermitir_Revincular is passed to the procedure as a bit, and what it
        /// allows is decided there.
        /// </summary>
        public void Vincular_Requisicao(clsRequisicao_Compra objRequisicao, bool bPermitir_Revincular = false)
        {
            if (string.IsNullOrWhiteSpace(ID)) throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            // A null requisition, or one whose ID is still the int.MinValue marker, is rejected
            // before the database is called.
            if (objRequisicao == null || objRequisicao.ID == int.MinValue) throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Requisicao_Compra_Vinculada"));

            Stored_Procedure objStoredProcedure = new Stored_Procedure("sp_clsCotacao_Online_Item_Vincular_Requisicao");
            objStoredProcedure.Adicionar_Parametro("@conit_id", SqlDbType.Int, ID);
            objStoredProcedure.Adicionar_Parametro("@conit_requ_id", SqlDbType.Int, objRequisicao.ID);
            objStoredProcedure.Adicionar_Parametro("@Permitir_Revincular", SqlDbType.Bit, bPermitir_Revincular);

            try
            {
                myConexao.Executar_Stored_Procedure(objStoredProcedure);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // Set only after the procedure succeeds, so on failure the previous link stays in
            // memory. The setter also copies the requisition ID into the key.
            Requisicao_Compra_Vinculada = objRequisicao;
        }

        /// <summary>
        /// Clears the link by sending DBNull to the same procedure that links, without the re-link
        /// flag.
        /// </summary>
        public void Desvincular_Requisicao()
        {
            if (string.IsNullOrWhiteSpace(ID)) throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            Stored_Procedure objStoredProcedure = new Stored_Procedure("sp_clsCotacao_Online_Item_Vincular_Requisicao");
            objStoredProcedure.Adicionar_Parametro("@conit_id", SqlDbType.Int, ID);
            objStoredProcedure.Adicionar_Parametro("@conit_requ_id", SqlDbType.Int, DBNull.Value);

            try
            {
                myConexao.Executar_Stored_Procedure(objStoredProcedure);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
            // Goes through the setter, which resets the key to int.MinValue.
            Requisicao_Compra_Vinculada = null;
        }

        /// <summary>
        /// Loads the item with the current ID and returns true when a row was found. With no row,
        /// the fields keep their earlier values and false is returned.
        /// </summary>
        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(ID)) throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            Stored_Procedure objStoredProcedure = new Stored_Procedure("sp_clsCotacao_Online_Itens_Carregar_ID");
            objStoredProcedure.Adicionar_Parametro("@ID", SqlDbType.VarChar, ID);

            bool boRetorno;

            try
            {
                myConexao.Carregar_Stored_Procedure(objStoredProcedure);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            if (objStoredProcedure.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objStoredProcedure.Retorno_DataSet);
            }
            boRetorno = objStoredProcedure.Retorno_DataSet.Tables[0].Rows.Count > 0;
            // The data set is disposed once its row has been copied into the fields.
            objStoredProcedure.Retorno_DataSet.Dispose();
            objStoredProcedure = null;
            return boRetorno;
        }

        /// <summary>
        /// Returns all items of the parent quotation as a table rather than as item objects.
        /// </summary>
        public DataTable Carregar_Todos()
        {
            // Reads the parent quotation through the lazy property, so it is loaded from the key
            // when needed; with no quotation the ID check below throws.
            if (string.IsNullOrWhiteSpace(Cotacao_Online?.ID)) throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            Stored_Procedure objStoredProcedure = new Stored_Procedure("sp_clsCotacao_Online_Itens_Carregar_Todos");
            objStoredProcedure.Adicionar_Parametro("@ctonl_id", SqlDbType.VarChar, Cotacao_Online.ID);

            try
            {
                myConexao.Executar_Stored_Procedure(objStoredProcedure);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // The returned table comes from Retorno_DataSet as filled by this load.
            myConexao.Carregar_Stored_Procedure(objStoredProcedure);
            // The connection is closed after the load only when this object created it; a
            // connection shared with the caller stays open.
            if (myFechar_Conexao) myConexao.Fechar();

            return objStoredProcedure.Retorno_DataSet.Tables[0];
        }

        /// <summary>
        /// Copies the first row into the fields. Each key is stored and its cached object is set to
        /// null right after, so the lazy properties reload from the new keys instead of returning
        /// objects from an earlier load.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;

            ID = dsQry.Tables[0].Rows[0]["conit_id"].ToString();
            myConit_ctonl_id = dsQry.Tables[0].Rows[0]["conit_ctonl_id"].ToString();
            myCotacao_Online = null;
            myConit_prod_fkey = dsQry.Tables[0].Rows[0]["conit_prod_fkey"].ToString();
            myProduto = null;
            myConit_contp_id = dsQry.Tables[0].Rows[0]["conit_contp_id"].ToString();
            myCotacao_Online_Tipo = null;
            Produto_Codigo = dsQry.Tables[0].Rows[0]["conit_prod_codigo"].ToString();
            Produto_Descricao = dsQry.Tables[0].Rows[0]["conit_prod_descricao"].ToString();
            Produto_Observacao = dsQry.Tables[0].Rows[0]["conit_prod_observacoes"].ToString();
            Produto_Unidade_Medida = dsQry.Tables[0].Rows[0]["conit_prod_un"].ToString();
            // Convert.ToDecimal and Convert.ToInt32 throw on DBNull, so these columns must hold
            // values.
            Produto_Quantidade = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["conit_quantidade"]);
            Produto_Prazo_Dias = Convert.ToInt32(dsQry.Tables[0].Rows[0]["conit_prazo_dias"]);
            Contador = Convert.ToInt32(dsQry.Tables[0].Rows[0]["conit_contador"]);

            // conit_requ_id may be NULL, and NULL becomes the int.MinValue marker. For example,
            // NULL gives no link and 17 gives key 17.
            if (!dsQry.Tables[0].Rows[0]["conit_requ_id"].Equals(DBNull.Value)) myConit_requ_id = Convert.ToInt32(dsQry.Tables[0].Rows[0]["conit_requ_id"]);
            else myConit_requ_id = int.MinValue;
            myRequisicao_Compra_Vinculada = null;
        }

        /// <summary>
        /// Builds one attachment object per returned row, each loaded on its own over the item's
        /// connection, and appends it to the list. It adds without clearing and is reached from the
        /// Anexos getter only while the list is empty.
        /// </summary>
        private void _Carregar_Anexos()
        {
            if (string.IsNullOrWhiteSpace(ID)) throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            Stored_Procedure objStoredProcedure = new Stored_Procedure("sp_clsCotacao_Online_Item_Carregar_Anexos");
            objStoredProcedure.Adicionar_Parametro("@coiax_conit_id", SqlDbType.Int, ID);

            myConexao.Carregar_Stored_Procedure(objStoredProcedure);

            // Each attachment makes its own Carregar call, so n rows mean one list query plus n
            // single loads.
            foreach (DataRow dwAnexo in objStoredProcedure.Retorno_DataSet.Tables[0].Rows)
            {
                clsCotacao_Online_Itens_Anexos objCotacao_Online_Itens_Anexo = new clsCotacao_Online_Itens_Anexos(mySessao, myConexao);
                objCotacao_Online_Itens_Anexo.ID = dwAnexo["coiax_id"].ToString();
                objCotacao_Online_Itens_Anexo.Carregar();
                myAnexos.Add(objCotacao_Online_Itens_Anexo);
            }
        }

        /// <summary>
        /// Returns the attachment rows as a raw data set, without building objects or touching the
        /// Anexos list. Exceptions from the load reach the caller as thrown.
        /// </summary>
        public DataSet Pegar_Anexos()
        {
            if (string.IsNullOrWhiteSpace(ID)) throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            Stored_Procedure objStoredProcedure = new Stored_Procedure("sp_clsCotacao_Online_Item_Pegar_Anexos");
            objStoredProcedure.Adicionar_Parametro("@coiax_conit_id", SqlDbType.Int, ID);

            myConexao.Carregar_Stored_Procedure(objStoredProcedure);

            // The caller receives the data set undisposed and owns it from here.
            return objStoredProcedure.Retorno_DataSet;
        }

        #endregion Métodos
    }
}
