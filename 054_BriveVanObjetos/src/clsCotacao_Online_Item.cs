/*
 * Represents one line of an online quotation: a product snapshot (code, description, notes, unit,
 * quantity and lead time) plus links to the parent quotation, a product, an item type and an
 * optional purchase requisition. Each related object is held as a raw key and fetched lazily by
 * its getter, which reuses the open connection or opens and closes a separate one. Setters and
 * _Carregar_Campos keep each key and its cached object in step. Salvar inserts or updates from
 * those keys, Carregar fills the fields by ID, and attachments are available either as loaded
 * objects or as a raw DataSet.
 */
namespace BriveVan.Objetos
{
    using CALTARIX.Exceptions;
    using CALTARIX.Std.Extensions;
    using System;
    using System.Collections.Generic;
    using System.Data;

    public class clsCotacao_Online_Item : ClasseBase
    {
        public string ID { get; set; } = "";
        /// <summary>
        /// Related-record keys are kept as strings, and an empty string means no link; the getters
        /// and Salvar test them with IsNullOrWhiteSpace.
        /// </summary>
        private string myConit_ctonl_id = "";
        private string myConit_prod_fkey = "";
        private string myConit_contp_id = "";
        private clsCotacao_Online? myCotacao_Online = null;
        private clsProduto? myProduto = null;
        private clsCotacao_Online_Tipo? myCotacao_Online_Tipo = null;
        public string Produto_Codigo { get; set; } = "";
        public string Produto_Descricao { get; set; } = "";
        public string Produto_Observacao { get; set; } = "";
        public string Produto_Unidade_Medida { get; set; } = "";
        public double Produto_Quantidade { get; set; } = 0;
        public int Produto_Prazo_Dias { get; set; } = 0;
        /// <summary>
        /// Filled only from the database row; Salvar never sends it, and it cannot be set from
        /// outside the assembly.
        /// </summary>
        public int Contador { get; internal set; } = 0;
        /// <summary>
        /// int.MinValue marks that no purchase requisition is linked. It maps to DBNull on insert
        /// and comes back from DBNull on load.
        /// </summary>
        private int myConit_requ_id = int.MinValue;
        private clsRequisicao_Compra? myRequisicao_Compra_Vinculada = null;
        public clsRequisicao_Compra? Requisicao_Compra_Vinculada
        {
            get
            {
                // Fetches only when nothing is cached and a key exists. When the connection is
                // open, the requisition shares it. Otherwise the requisition gets its own
                // connection from the connection string and closes it after loading, so this
                // item's connection state does not change.
                if (myRequisicao_Compra_Vinculada == null && myConit_requ_id != int.MinValue)
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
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
                // Setting null puts the key back to the MinValue marker, so a later insert sends
                // DBNull.
                if (value != null)
                    myConit_requ_id = myRequisicao_Compra_Vinculada!.ID;
                else
                    myConit_requ_id = int.MinValue;
            }
        }
        public clsCotacao_Online? Cotacao_Online
        {
            get
            {
                // Same lazy pattern as the requisition, keyed by the parent quotation ID; an empty
                // key returns null without a query.
                if (myCotacao_Online == null && !myConit_ctonl_id.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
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
            set
            {
                // Assigning the parent also sets the key that an insert sends as @conit_ctonl_id,
                // so the parent must be assigned before the first Salvar.
                myCotacao_Online = value;
                if (value != null)
                    myConit_ctonl_id = myCotacao_Online!.ID;
                else
                    myConit_ctonl_id = string.Empty;
            }
        }
        public clsProduto? Produto
        {
            get
            {
                // The product is looked up by the key that Salvar sends as Char. The Produto_
                // snapshot fields are stored separately and are not filled from this object.
                if (myProduto == null && !myConit_prod_fkey.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myProduto = new clsProduto(mySessao, myConexao);
                        myProduto.ID = myConit_prod_fkey;
                        myProduto.Carregar();
                    }
                    else
                    {
                        myProduto = new clsProduto(mySessao, myConexao.String_Conexao);
                        myProduto.ID = myConit_prod_fkey;
                        myProduto.Carregar();
                        myProduto.Conexao.Fechar();
                    }
                }
                return myProduto;
            }
            set
            {
                myProduto = value;
                if (value != null)
                    myConit_prod_fkey = myProduto!.ID;
                else
                    myConit_prod_fkey = string.Empty;
            }
        }
        public clsCotacao_Online_Tipo? Cotacao_Online_Tipo
        {
            get
            {
                // The item type follows the same lazy pattern; setting it to null clears the key,
                // so Salvar sends DBNull for it.
                if (myCotacao_Online_Tipo == null && !myConit_contp_id.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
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
                if (value != null)
                    myConit_contp_id = myCotacao_Online_Tipo!.ID;
                else
                    myConit_contp_id = string.Empty;
            }
        }
        private List<clsCotacao_Online_Itens_Anexos> myAnexos = new List<clsCotacao_Online_Itens_Anexos>();
        public List<clsCotacao_Online_Itens_Anexos> Anexos
        {
            get
            {
                // The list loads whenever it is empty, so an item with no attachments queries
                // again on every read, and a blank ID makes that load throw.
                if (myAnexos.Count == 0)
                    _Carregar_Anexos();
                return myAnexos;
            }
        }

        public clsCotacao_Online_Item(clsSessao objSessao) : base(objSessao) { }

        public clsCotacao_Online_Item(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }

        public clsCotacao_Online_Item(clsSessao objSessao, EVRANO.ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        /// <summary>
        /// Deletes the item row by ID. Database errors are translated, and this object's fields,
        /// including ID, are left as they are.
        /// </summary>
        public void Excluir()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }
            EVRANO.Stored_Procedure SP = new EVRANO.Stored_Procedure("sp_clsCotacao_Online_Item_Excluir");
            SP.Adicionar_Parametro("@conit_id", SqlDbType.Int, ID);
            try
            {
                myConexao.Executar_Stored_Procedure(SP);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
        }

        public void Salvar()
        {
            EVRANO.Stored_Procedure sp;
            if (string.IsNullOrWhiteSpace(ID))
            {
                sp = new EVRANO.Stored_Procedure("sp_clsCotacao_Online_Item_Salvar_Inserir");
                sp.Adicionar_Parametro("@conit_ctonl_id", SqlDbType.Int, myConit_ctonl_id);
                sp.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
                if (myConit_requ_id != int.MinValue)
                    sp.Adicionar_Parametro("@conit_requ_id", SqlDbType.Int, myRequisicao_Compra_Vinculada!.ID);
                else
                    sp.Adicionar_Parametro("@conit_requ_id", SqlDbType.Int, DBNull.Value);
            }
            else
            {
                sp = new EVRANO.Stored_Procedure("sp_clsCotacao_Online_Item_Salvar_Atualizar");
                sp.Adicionar_Parametro("@conit_id", SqlDbType.Int, ID);
            }
            // Product and type are taken from the stored keys. When a key is blank, DBNull is
            // sent.
            if (!myConit_prod_fkey.IsNullOrWhiteSpace())
                sp.Adicionar_Parametro("@conit_prod_fkey", SqlDbType.Char, myConit_prod_fkey);
            else
                sp.Adicionar_Parametro("@conit_prod_fkey", SqlDbType.Char, DBNull.Value);
            if (!myConit_contp_id.IsNullOrWhiteSpace())
                sp.Adicionar_Parametro("@conit_contp_id", SqlDbType.Int, myConit_contp_id);
            else
                sp.Adicionar_Parametro("@conit_contp_id", SqlDbType.Int, DBNull.Value);
            sp.Adicionar_Parametro("@conit_prod_codigo", SqlDbType.VarChar, Produto_Codigo);
            sp.Adicionar_Parametro("@conit_prod_descricao", SqlDbType.VarChar, Produto_Descricao);
            sp.Adicionar_Parametro("@conit_prod_observacoes", SqlDbType.VarChar, Produto_Observacao);
            sp.Adicionar_Parametro("@conit_prod_un", SqlDbType.VarChar, Produto_Unidade_Medida);
            // Quantity is held as a double but sent as a Decimal parameter.
            sp.Adicionar_Parametro("@conit_quantidade", SqlDbType.Decimal, Produto_Quantidade);
            sp.Adicionar_Parametro("@conit_prazo_dias", SqlDbType.Int, Produto_Prazo_Dias);

            try
            {
                myConexao.Executar_Stored_Procedure(sp);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
            // After an insert the returned key becomes ID and the item is marked loaded, so a
            // second Salvar updates instead of inserting again.
            if (string.IsNullOrWhiteSpace(ID))
            {
                ID = sp.Retorno_Valor!.ToString()!;
                myCarregado = true;
            }
        }

        /// <summary>
        /// Fetches the item by ID. When a row is found, it fills the fields and keys from the first
        /// row and returns true; otherwise it returns false and leaves the fields untouched.
        /// </summary>
        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            EVRANO.Stored_Procedure SP = new EVRANO.Stored_Procedure("sp_clsCotacao_Online_Itens_Carregar_ID");
            SP.Adicionar_Parametro("@ID", SqlDbType.VarChar, ID);
            try
            {
                myConexao.Carregar_Stored_Procedure(SP, EVRANO.ConexaoSqlClient.eTipo_Retorno_SP.ECSP_DataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
            if (SP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(SP.Retorno_DataSet);
            }
            bool bEncontrados = SP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            SP.Retorno_DataSet.Dispose();
            SP = null!;
            return bEncontrados;
        }

        /// <summary>
        /// Reads the stored parent quotation key, without the lazy getter.
        /// </summary>
        public DataTable Carregar_Todos()
        {
            // The check is on the parent key, so Cotacao_Online must be assigned, or the item
            // loaded, before listing the quotation's items; the error it raises names the field
            // ID.
            if (string.IsNullOrWhiteSpace(myConit_ctonl_id))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            EVRANO.Stored_Procedure SP = new EVRANO.Stored_Procedure("sp_clsCotacao_Online_Itens_Carregar_Todos");
            SP.Adicionar_Parametro("@ctonl_id", SqlDbType.VarChar, myConit_ctonl_id);
            try
            {
                myConexao.Executar_Stored_Procedure(SP);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
            myConexao.Carregar_Stored_Procedure(SP, EVRANO.ConexaoSqlClient.eTipo_Retorno_SP.ECSP_DataSet);
            // Closes the connection after reading only when this object created it; a shared
            // connection stays open for the other objects that hold it.
            if (myFechar_Conexao)
                myConexao.Fechar();
            return SP.Retorno_DataSet.Tables[0];
        }

        /// <summary>
        /// Each key is read before its cached object is cleared, so the next getter call fetches
        /// the related record for the new key instead of returning one from an earlier load.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;

            ID = dsQry.Tables[0].Rows[0]["conit_id"].ToString()!;
            myConit_ctonl_id = dsQry.Tables[0].Rows[0]["conit_ctonl_id"].ToString()!;
            myCotacao_Online = null;
            myConit_prod_fkey = dsQry.Tables[0].Rows[0]["conit_prod_fkey"].ToString()!;
            myProduto = null;
            myConit_contp_id = dsQry.Tables[0].Rows[0]["conit_contp_id"].ToString()!;
            myCotacao_Online_Tipo = null;
            Produto_Codigo = dsQry.Tables[0].Rows[0]["conit_prod_codigo"].ToString()!;
            Produto_Descricao = dsQry.Tables[0].Rows[0]["conit_prod_descricao"].ToString()!;
            Produto_Observacao = dsQry.Tables[0].Rows[0]["conit_prod_observacoes"].ToString()!;
            Produto_Unidade_Medida = dsQry.Tables[0].Rows[0]["conit_prod_un"].ToString()!;
            // Quantity, lead time and counter are converted directly, so these columns must not be
            // null; the requisition key is the only numeric column checked for DBNull.
            Produto_Quantidade = Convert.ToDouble(dsQry.Tables[0].Rows[0]["conit_quantidade"]);
            Produto_Prazo_Dias = Convert.ToInt32(dsQry.Tables[0].Rows[0]["conit_prazo_dias"]);
            Contador = Convert.ToInt32(dsQry.Tables[0].Rows[0]["conit_contador"]);
            if (!dsQry.Tables[0].Rows[0]["conit_requ_id"].Equals(DBNull.Value))
                myConit_requ_id = Convert.ToInt32(dsQry.Tables[0].Rows[0]["conit_requ_id"]);
            else
                myConit_requ_id = int.MinValue;
            myRequisicao_Compra_Vinculada = null;
        }

        /// <summary>
        /// Appends to the existing list, which the Anexos getter calls only when the list is empty.
        /// Each row supplies an attachment key, and the attachment then loads itself on the shared
        /// connection.
        /// </summary>
        private void _Carregar_Anexos()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }
            EVRANO.Stored_Procedure sp = new EVRANO.Stored_Procedure("sp_clsCotacao_Online_Item_Carregar_Anexos");
            sp.Adicionar_Parametro("@coiax_conit_id", SqlDbType.Int, ID);
            myConexao.Carregar_Stored_Procedure(sp, EVRANO.ConexaoSqlClient.eTipo_Retorno_SP.ECSP_DataSet);
            foreach (DataRow dr in sp.Retorno_DataSet.Tables[0].Rows)
            {
                clsCotacao_Online_Itens_Anexos anexo = new clsCotacao_Online_Itens_Anexos(mySessao, myConexao);
                anexo.ID = dr["coiax_id"].ToString()!;
                anexo.Carregar();
                myAnexos.Add(anexo);
            }
        }

        /// <summary>
        /// Returns the procedure's whole DataSet without building attachment objects or touching
        /// the Anexos list; the caller keeps the DataSet.
        /// </summary>
        public DataSet Pegar_Anexos()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }
            EVRANO.Stored_Procedure sp = new EVRANO.Stored_Procedure("sp_clsCotacao_Online_Item_Pegar_Anexos");
            sp.Adicionar_Parametro("@coiax_conit_id", SqlDbType.Int, ID);
            myConexao.Carregar_Stored_Procedure(sp, EVRANO.ConexaoSqlClient.eTipo_Retorno_SP.ECSP_DataSet);
            return sp.Retorno_DataSet;
        }

    }
}
