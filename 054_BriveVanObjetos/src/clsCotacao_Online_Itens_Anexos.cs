/*
 * Maps one attachment row of an online quotation item to an object, reading and writing it through
 * stored procedures on the connection inherited from ClasseBase. Carregar finds a row by ID, and
 * Carregar_Por_Arquivo finds one by parent item id plus path, file and extension. Both copy the
 * first returned row into the properties through _Carregar_Campos and return whether a row
 * existed. Salvar inserts when ID is blank and updates otherwise, and Excluir deletes by ID. The
 * parent item is kept as an id and only turned into an object when Cotacao_Online_Item is first
 * read.
 */
using EVRANO;
using CALTARIX.Exceptions;
using CALTARIX.Std.Extensions;
using System;
using System.Data;

namespace BriveVan.Objetos
{
    public class clsCotacao_Online_Itens_Anexos : ClasseBase
    {
        #region -> Object Referencias <-
        /// <summary>
        /// Lazy link to the parent item. It returns null while the stored item id is blank;
        /// otherwise it loads the item once and caches it until the setter or _Carregar_Campos
        /// replaces it.
        /// </summary>
        public clsCotacao_Online_Item Cotacao_Online_Item
        {
            get
            {
                if (myCotacao_Online_Item == null)
                {
                    if (!myCoiax_conit_id.IsNullOrWhiteSpace())
                    {
                        // When this object's connection is already open, the item shares it.
                        // Otherwise the item opens its own from the connection string, and that
                        // connection is closed right after loading, so a read leaves no extra
                        // connection open.
                        if (myConexao.Estado_Conexao == ConnectionState.Open)
                        {
                            myCotacao_Online_Item = new clsCotacao_Online_Item(mySessao, myConexao);
                            myCotacao_Online_Item.ID = myCoiax_conit_id;
                            myCotacao_Online_Item.Carregar();
                        }
                        else
                        {
                            myCotacao_Online_Item = new clsCotacao_Online_Item(mySessao, myConexao.String_Conexao);
                            myCotacao_Online_Item.ID = myCoiax_conit_id;
                            myCotacao_Online_Item.Carregar();
                            myCotacao_Online_Item.Conexao.Fechar();
                        }
                    }
                }

                return myCotacao_Online_Item;
            }
            set
            {
                myCotacao_Online_Item = value;

                // Clearing the item also blanks the stored id, so a later get returns null instead
                // of reloading the previous parent.
                if (value != null)
                    myCoiax_conit_id = myCotacao_Online_Item.ID;
                else
                    myCoiax_conit_id = string.Empty;
            }
        }
        #endregion
        #region -> Propriedades <-
        public string ID { get; set; } = string.Empty;
        public string Caminho { get; set; } = string.Empty;
        public string Arquivo { get; set; } = string.Empty;
        public string Extensao { get; set; } = string.Empty;
        /// <summary>
        /// Contador is only filled from a loaded row; neither Salvar nor any lookup sends it.
        /// </summary>
        public string Contador { get; set; } = string.Empty;
        /// <summary>
        /// Parent item id as text. This is the value passed to the stored procedures; the cached
        /// object below is only built from it on demand.
        /// </summary>
        private string myCoiax_conit_id = string.Empty;
        private clsCotacao_Online_Item myCotacao_Online_Item = null;
        #endregion
        #region -> Metodos <-
        #region % Construtores %
        public clsCotacao_Online_Itens_Anexos(clsSessao objSessao) : base(objSessao) { }
        public clsCotacao_Online_Itens_Anexos(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsCotacao_Online_Itens_Anexos(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
        #endregion
        #region % CRUD %

        public Boolean Carregar_Por_Arquivo()
        {
            // Throws only when all four values are blank. If any one is filled, the lookup runs
            // with the others sent as empty strings.
            if (string.IsNullOrWhiteSpace(myCoiax_conit_id) && string.IsNullOrWhiteSpace(Caminho) && string.IsNullOrWhiteSpace(Arquivo) && string.IsNullOrWhiteSpace(Extensao))
            {
                throw (Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Conit_id|Caminho|Arquivo|Extensao")));
            }

            Stored_Procedure myQuery = new Stored_Procedure("sp_clsCotacao_Online_Itens_Anexos_Carregar_Por_Arquivo");
            myQuery.Adicionar_Parametro("@coiax_conit_id", SqlDbType.Int, myCoiax_conit_id, false);
            myQuery.Adicionar_Parametro("@coiax_caminho", SqlDbType.VarChar, Caminho, false);
            myQuery.Adicionar_Parametro("@coiax_arquivo", SqlDbType.VarChar, Arquivo, false);
            myQuery.Adicionar_Parametro("@coiax_extensao", SqlDbType.VarChar, Extensao, false);

            try
            {
                myConexao.Carregar_Stored_Procedure(myQuery);
            }
            catch (System.Exception ex)
            {
                throw (Erros.Traduzir_Erro(ex));
            }

            // Only the first row is copied, so extra matches are ignored. With no row the
            // properties keep their previous values and false is returned.
            if (myQuery.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(myQuery.Retorno_DataSet);
            }

            bool xRetorno = myQuery.Retorno_DataSet.Tables[0].Rows.Count > 0;

            // The fields were copied out as strings, so the result set is no longer needed once
            // the row count is taken.
            myQuery.Retorno_DataSet.Dispose();
            myQuery = null;

            return xRetorno;
        }


        public void Salvar()
        {
            Stored_Procedure myQuery;

            // A blank ID marks a new record. The insert sends the parent item id and declares
            // @chave to receive the new key. The update identifies the row by ID and does not send
            // the parent id, so the parent is written only on insert.
            if (string.IsNullOrWhiteSpace(ID))
            {
                myQuery = new Stored_Procedure("sp_clsCotacao_Online_Itens_Anexos_Salvar_Inserir");
                myQuery.Adicionar_Parametro("@coiax_conit_id ", SqlDbType.Int, myCoiax_conit_id, false);
                myQuery.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            }
            else
            {
                myQuery = new Stored_Procedure("sp_clsCotacao_Online_Itens_Anexos_Salvar_Atualizar");
                myQuery.Adicionar_Parametro("@coiax_id", SqlDbType.Int, ID, false);
            }


            myQuery.Adicionar_Parametro("@coiax_caminho", SqlDbType.VarChar, Caminho, false);
            myQuery.Adicionar_Parametro("@coiax_arquivo", SqlDbType.VarChar, Arquivo, false);
            myQuery.Adicionar_Parametro("@coiax_extensao", SqlDbType.VarChar, Extensao, false);

            try
            {
                myConexao.Executar_Stored_Procedure(myQuery);
            }
            catch (System.Exception ex)
            {
                throw (Erros.Traduzir_Erro(ex));
            }

            // After an insert the key from @chave becomes ID and the object counts as loaded. A
            // second Salvar call on the same object then updates that row instead of inserting
            // again.
            if (string.IsNullOrWhiteSpace(this.ID))
            {
                this.ID = myQuery.Retorno_Valor.ToString();
                this.myCarregado = true;
            }
        }

        public void Excluir()
        {
            // ID is required. The properties are left as they were after the delete, so a later
            // Salvar on this object would take the update path.
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw (Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID")));
            }

            Stored_Procedure myQuery = new Stored_Procedure("sp_clsCotacao_Online_Itens_Anexos_Excluir");
            myQuery.Adicionar_Parametro("@ID", SqlDbType.Char, ID, false);

            try
            {
                myConexao.Executar_Stored_Procedure(myQuery);
            }
            catch (System.Exception ex)
            {
                throw (Erros.Traduzir_Erro(ex));
            }
        }

        /// <summary>
        /// Example: with ID "15" and a matching row, every field and the parent id are replaced
        /// from the row and true is returned; with no row, false is returned and nothing changes.
        /// </summary>
        public Boolean Carregar()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw (Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID")));
            }

            Stored_Procedure myQuery = new Stored_Procedure("sp_clsCotacao_Online_Itens_Anexos_Carregar_ID");
            myQuery.Adicionar_Parametro("@ID", SqlDbType.Int, ID, false);

            try
            {
                myConexao.Carregar_Stored_Procedure(myQuery);
            }
            catch (System.Exception ex)
            {
                throw (Erros.Traduzir_Erro(ex));
            }

            if (myQuery.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(myQuery.Retorno_DataSet);
            }

            bool xRetorno = myQuery.Retorno_DataSet.Tables[0].Rows.Count > 0;

            myQuery.Retorno_DataSet.Dispose();
            myQuery = null;

            return xRetorno;
        }

        /// <summary>
        /// Returns the first table of the result for all attachments of the current parent item id.
        /// The table belongs to the query's DataSet, so it is handed to the caller rather than
        /// disposed here.
        /// </summary>
        public DataTable Carregar_Itens_Anexos()
        {
            Stored_Procedure myQuery = new Stored_Procedure("sp_clsCotacao_Online_Itens_Anexo_Carregar_Todos");
            myQuery.Adicionar_Parametro("@coiax_conit_id", SqlDbType.Int, myCoiax_conit_id, false);

            try
            {
                myConexao.Executar_Stored_Procedure(myQuery);
            }
            catch (System.Exception ex)
            {
                throw (Erros.Traduzir_Erro(ex));
            }

            myConexao.Carregar_Stored_Procedure(myQuery);

            return myQuery.Retorno_DataSet.Tables[0];
        }

        /// <summary>
        /// Assumes Tables[0] has at least one row, which every caller checks first. Each column
        /// goes through ToString, so a NULL column becomes an empty string.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;

            ID = dsQry.Tables[0].Rows[0]["coiax_id"].ToString();

            myCoiax_conit_id = dsQry.Tables[0].Rows[0]["coiax_conit_id"].ToString();
            // Dropping the cached item makes the getter load the parent that matches the id just
            // read.
            myCotacao_Online_Item = null;

            Caminho = dsQry.Tables[0].Rows[0]["coiax_caminho"].ToString();
            Arquivo = dsQry.Tables[0].Rows[0]["coiax_arquivo"].ToString();
            Extensao = dsQry.Tables[0].Rows[0]["coiax_extensao"].ToString();
            Contador = dsQry.Tables[0].Rows[0]["coiax_contador"].ToString();
        }
        #endregion
        #endregion
    }
}
