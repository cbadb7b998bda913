/*
 * Maps one attachment record of a quoted item to an object and stores it through stored procedures
 * on the connection held by ClasseBase. Loading by ID, or by parent key, path, file and extension,
 * runs a procedure that returns a DataSet. When its first table has a row, _Carregar_Campos copies
 * that row into the properties, marks the object loaded and drops the cached parent item, so the
 * Cotacao_Online_Item getter reloads it from myCoiax_conit_id. Salvar inserts when ID is blank and
 * updates otherwise, and Excluir deletes by ID. Any database error is rethrown after passing
 * through Erros.Traduzir_Erro.
 */
using CALTARIX;
using CALTARIX.Extensions;
using System;
using System.Data;

namespace BriveVan.Objetos
{
    public class clsCotacao_Online_Itens_Anexos : ClasseBase
    {
        public string ID { get; set; } = string.Empty;

        /// <summary>
        /// Parent item key kept as text. It decides which item the getter loads and which key
        /// Salvar and the loaders send, while the cached object below is only rebuilt from it.
        /// </summary>
        private string myCoiax_conit_id = string.Empty;

        private clsCotacao_Online_Item myCotacao_Online_Item = null;

        public clsCotacao_Online_Item Cotacao_Online_Item
        {
            get
            {
                // Loads only when nothing is cached and a key exists, so a blank key makes the
                // getter return null.
                if (myCotacao_Online_Item == null && !myCoiax_conit_id.IsNullOrWhiteSpace())
                {
                    // An open shared connection is reused for the item load. Otherwise the item
                    // opens its own connection from the string and closes it right after Carregar.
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

                return myCotacao_Online_Item;
            }
            set
            {
                myCotacao_Online_Item = value;
                // Assigning the object also rewrites the key, so later saves and loads use the new
                // item's ID, and assigning null clears the key.
                if (value != null) myCoiax_conit_id = myCotacao_Online_Item.ID;
                else myCoiax_conit_id = string.Empty;
            }
        }

        public string Caminho { get; set; } = string.Empty;

        public string Arquivo { get; set; } = string.Empty;

        public string Extensao { get; set; } = string.Empty;

        public string Contador { get; set; } = string.Empty;

        public clsCotacao_Online_Itens_Anexos(clsSessao objSessao) : base(objSessao)
        {

        }

        public clsCotacao_Online_Itens_Anexos(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {

        }

        public clsCotacao_Online_Itens_Anexos(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {

        }

        /// <summary>
        /// Throws only when key, path, file and extension are all blank, so a single filled value
        /// is enough and the rest are sent as they are. Returns true and fills the fields when at
        /// least one row comes back, reading only the first row.
        /// </summary>
        public bool Carregar_Por_Arquivo()
        {
            if (myCoiax_conit_id.IsNullOrWhiteSpace() && Caminho.IsNullOrWhiteSpace() && Arquivo.IsNullOrWhiteSpace() && Extensao.IsNullOrWhiteSpace())
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Conit_id|Caminho|Arquivo|Extensao"));
            }
            CALTARIX.Stored_Procedure myProc = new CALTARIX.Stored_Procedure("sp_clsCotacao_Online_Itens_Anexos_Carregar_Por_Arquivo");
            myProc.Adicionar_Parametro("@coiax_conit_id", System.Data.SqlDbType.Int, myCoiax_conit_id, false);
            myProc.Adicionar_Parametro("@coiax_caminho", System.Data.SqlDbType.VarChar, Caminho, false);
            myProc.Adicionar_Parametro("@coiax_arquivo", System.Data.SqlDbType.VarChar, Arquivo, false);
            myProc.Adicionar_Parametro("@coiax_extensao", System.Data.SqlDbType.VarChar, Extensao, false);

            try
            {
                myConexao.Carregar_Stored_Procedure(myProc, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.Retorna_DataSet);
            }
            catch (Exception ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }

            if (myProc.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(myProc.Retorno_DataSet);
            }

            // The result is taken before the DataSet is disposed on the next line, since no row
            // count can be read after that.
            bool retorno = myProc.Retorno_DataSet.Tables[0].Rows.Count > 0;
            myProc.Retorno_DataSet.Dispose();
            myProc = null;

            return retorno;
        }

        public void Salvar()
        {
            CALTARIX.Stored_Procedure myProc;

            // A blank ID means insert. Only the insert procedure receives the parent key and the
            // @chave return value, because update finds the row by @coiax_id, so an update never
            // moves the attachment to another item.
            if (string.IsNullOrWhiteSpace(ID))
            {
                myProc = new CALTARIX.Stored_Procedure("sp_clsCotacao_Online_Itens_Anexos_Salvar_Inserir");
                myProc.Adicionar_Parametro("@coiax_conit_id ", System.Data.SqlDbType.Int, myCoiax_conit_id, false);
                myProc.Adicionar_Parametro_Retorno("@chave", System.Data.SqlDbType.Int);

            }
            else
            {
                myProc = new CALTARIX.Stored_Procedure("sp_clsCotacao_Online_Itens_Anexos_Salvar_Atualizar");
                myProc.Adicionar_Parametro("@coiax_id", System.Data.SqlDbType.Int, ID, false);
            }

            myProc.Adicionar_Parametro("@coiax_caminho", System.Data.SqlDbType.VarChar, Caminho, false);
            myProc.Adicionar_Parametro("@coiax_arquivo", System.Data.SqlDbType.VarChar, Arquivo, false);
            myProc.Adicionar_Parametro("@coiax_extensao", System.Data.SqlDbType.VarChar, Extensao, false);

            try
            {
                myConexao.Executar_Stored_Procedure(myProc);
            }
            catch (Exception ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }

            // After a successful insert the returned key becomes ID and the object counts as
            // loaded, so the next Salvar updates that row instead of inserting a second one.
            // Contador is never sent.
            if (string.IsNullOrWhiteSpace(ID))
            {
                ID = myProc.Retorno_Valor.ToString();
                myCarregado = true;
            }

        }

        /// <summary>
        /// Requires ID. The local fields are left as they were after the row is deleted.
        /// </summary>
        public void Excluir()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

            CALTARIX.Stored_Procedure myProc = new CALTARIX.Stored_Procedure("sp_clsCotacao_Online_Itens_Anexos_Excluir");
            myProc.Adicionar_Parametro("@ID", System.Data.SqlDbType.Char, ID, false);

            try
            {
                myConexao.Executar_Stored_Procedure(myProc);
            }
            catch (Exception ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }

        }

        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

            CALTARIX.Stored_Procedure myProc = new CALTARIX.Stored_Procedure("sp_clsCotacao_Online_Itens_Anexos_Carregar_ID");
            myProc.Adicionar_Parametro("@ID", System.Data.SqlDbType.Int, ID, false);

            try
            {
                myConexao.Carregar_Stored_Procedure(myProc, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.Retorna_DataSet);
            }
            catch (Exception ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }

            if (myProc.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(myProc.Retorno_DataSet);
            }

            bool retorno = myProc.Retorno_DataSet.Tables[0].Rows.Count > 0;

            myProc.Retorno_DataSet.Dispose();
            myProc = null;

            return retorno;
        }

        /// <summary>
        /// Filters only by myCoiax_conit_id. The procedure is run with Executar_Stored_Procedure
        /// and then again with Carregar_Stored_Procedure, and the first table of that second run is
        /// returned. Its DataSet is not disposed here, so the caller keeps it.
        /// </summary>
        public DataTable Carregar_Itens_Anexos()
        {
            CALTARIX.Stored_Procedure myProc = new CALTARIX.Stored_Procedure("sp_clsCotacao_Online_Itens_Anexo_Carregar_Todos");

            myProc.Adicionar_Parametro("@coiax_conit_id", System.Data.SqlDbType.Int, myCoiax_conit_id, false);

            try
            {
                myConexao.Executar_Stored_Procedure(myProc);
            }
            catch (Exception ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }

            myConexao.Carregar_Stored_Procedure(myProc, ConexaoSqlClient.eTipo_Retorno_SP.Retorna_DataSet);

            return myProc.Retorno_DataSet.Tables[0];
        }

        /// <summary>
        /// Callers must have checked that table 0 has a row. Each column goes through ToString, so
        /// a DBNull column becomes an empty string, and the cached parent is cleared so it reloads
        /// for the new key.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;

            ID = dsQry.Tables[0].Rows[0]["coiax_id"].ToString();
            myCoiax_conit_id = dsQry.Tables[0].Rows[0]["coiax_conit_id"].ToString();
            myCotacao_Online_Item = null;
            Caminho = dsQry.Tables[0].Rows[0]["coiax_caminho"].ToString();
            Arquivo = dsQry.Tables[0].Rows[0]["coiax_arquivo"].ToString();
            Extensao = dsQry.Tables[0].Rows[0]["coiax_extensao"].ToString();
            Contador = dsQry.Tables[0].Rows[0]["coiax_contador"].ToString();
        }
    }
}
