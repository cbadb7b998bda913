/*
 * Maps one attachment row (a file's folder, name and extension, plus a description and notes) to
 * an object, using stored procedures on the connection held by ClasseBase. Carregar finds the row
 * by its own ID, and Carregar_Por_Caminho finds it by parent id plus folder, name and extension.
 * Both pass the first returned row to _Carregar_Campos, which fills every field. The parent
 * follow-up is kept as a bare int id and only becomes a clsEvento_FollowUp object when
 * Evento_FollowUp is read. Inserir writes a new row and takes its key from the procedure's return
 * value, and Excluir deletes by ID.
 */
using System;
using System.Data;
using CALTARIX;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
    public class clsEvento_FollowUp_Anexo : ClasseBase
    {
        /// <summary>
        /// Key of the row as text. It is filled from the crmnx_id column or from the insert's
        /// return value, and it must be non-blank for Carregar and Excluir.
        /// </summary>
        public string ID { get; set; } = string.Empty;

        /// <summary>
        /// Parent follow-up id, where Int32.MinValue means no parent. It is kept even when the
        /// parent object isn't loaded, so loads and inserts can send it without touching
        /// Evento_FollowUp.
        /// </summary>
        private int myCrmnx_crmf_id = Int32.MinValue;
        private clsEvento_FollowUp myEvento_FollowUp = null;
        public clsEvento_FollowUp Evento_FollowUp
        {
            get
            {
                // Loads the parent only once, and only when an id is set. After that the cached
                // object is returned until the setter or _Carregar_Campos clears it.
                if (myEvento_FollowUp == null && myCrmnx_crmf_id != Int32.MinValue)
                {
                    // An open connection is shared with the parent. Otherwise the parent gets its
                    // own connection from the connection string, and that connection is closed
                    // once the parent has loaded.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myEvento_FollowUp = new clsEvento_FollowUp(mySessao, myConexao);
                        myEvento_FollowUp.ID = myCrmnx_crmf_id;
                        myEvento_FollowUp.Carregar();
                    }
                    else
                    {
                        myEvento_FollowUp = new clsEvento_FollowUp(mySessao, myConexao.String_Conexao);
                        myEvento_FollowUp.ID = myCrmnx_crmf_id;
                        myEvento_FollowUp.Carregar();
                        myEvento_FollowUp.Conexao.Fechar();
                    }
                }
                return myEvento_FollowUp;
            }
            set
            {
                // Keeps the cached object and the id in step, so assigning null also resets the id
                // to Int32.MinValue.
                myEvento_FollowUp = value;
                if (value != null)
                    myCrmnx_crmf_id = myEvento_FollowUp.ID;
                else
                    myCrmnx_crmf_id = Int32.MinValue;
            }
        }

        public string Caminho { get; set; } = string.Empty;
        public string Arquivo { get; set; } = string.Empty;
        public string Extensao { get; set; } = string.Empty;
        public string Descricao { get; set; } = string.Empty;

        public string Observacoes { get; set; } = string.Empty;



        public clsEvento_FollowUp_Anexo(clsSessao objSessao) : base(objSessao)
        {
        }

        public clsEvento_FollowUp_Anexo(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public clsEvento_FollowUp_Anexo(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        public Boolean Carregar()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_clsEvento_FollowUp_Anexo_Carregar_ID");

            objSP.Adicionar_Parametro("@crmnx_id", SqlDbType.Int, ID);

            try
            {
                myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // Only the first row of the first table is read. With no rows the fields keep their
            // current values and false is returned.
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }

            Boolean blnAchou = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;

            // The fields have already been copied out, so the DataSet can be disposed before the
            // found flag is returned.
            objSP.Retorno_DataSet.Dispose();
            objSP = null;

            return blnAchou;
        }
        public Boolean Carregar_Por_Caminho()
        {
            // The lookup uses only parent id, folder, name and extension, so all four must be set.
            // Descricao and Observacoes are not sent.
            if (myCrmnx_crmf_id == Int32.MinValue)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Ordem_Producao"));
            }
            if (string.IsNullOrWhiteSpace(Arquivo))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Arquivo"));
            }
            if (string.IsNullOrWhiteSpace(Extensao))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Extensao"));
            }
            if (string.IsNullOrWhiteSpace(Caminho))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Caminho"));
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_clsEvento_FollowUp_Anexo_Carregar_Por_Caminho");

            objSP.Adicionar_Parametro("@crmnx_crmf_id", SqlDbType.Int, myCrmnx_crmf_id);
            objSP.Adicionar_Parametro("@crmnx_caminho", SqlDbType.VarChar, Caminho);
            objSP.Adicionar_Parametro("@crmnx_arquivo", SqlDbType.VarChar, Arquivo);
            objSP.Adicionar_Parametro("@crmnx_extensao", SqlDbType.VarChar, Extensao);

            try
            {
                myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }

            Boolean blnAchou = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;

            objSP.Retorno_DataSet.Dispose();
            objSP = null;

            return blnAchou;
        }

        private void _Carregar_Campos(DataSet dsQry)
        {
            // Marks the object as loaded and overwrites every field from row 0, so callers must
            // first check that a row exists.
            myCarregado = true;
            ID = dsQry.Tables[0].Rows[0]["crmnx_id"].ToString();
            // Convert.ToInt32 throws if this column comes back as DBNull, so a loaded row needs a
            // parent id.
            myCrmnx_crmf_id = Convert.ToInt32(dsQry.Tables[0].Rows[0]["crmnx_crmf_id"]);
            // Dropping the cached parent makes the next Evento_FollowUp read load the parent for
            // the id just read, instead of returning one built for an earlier id.
            myEvento_FollowUp = null;
            Caminho = dsQry.Tables[0].Rows[0]["crmnx_caminho"].ToString();
            Arquivo = dsQry.Tables[0].Rows[0]["crmnx_arquivo"].ToString();
            Extensao = dsQry.Tables[0].Rows[0]["crmnx_extensao"].ToString();
            Descricao = dsQry.Tables[0].Rows[0]["crmnx_descricao"].ToString();
            Observacoes = dsQry.Tables[0].Rows[0]["crmnx_observacoes"].ToString();
        }

        //=============================================================================================================================================

        private void Salvar()
        {
        }

        public void Inserir()
        {
            // Only folder and file name are checked here. Extension, description, notes and the
            // parent id are sent as they stand.
            if (string.IsNullOrWhiteSpace(Caminho))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Caminho"));
            }
            if (string.IsNullOrWhiteSpace(Arquivo))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Arquivo"));
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_clsEvento_FollowUp_Anexo_Inserir");

            // The procedure's return value is read back after execution as the new row's key.
            objSP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);

            objSP.Adicionar_Parametro("@crmnx_crmf_id", SqlDbType.Int, myCrmnx_crmf_id);
            objSP.Adicionar_Parametro("@crmnx_caminho", SqlDbType.VarChar, Caminho);
            objSP.Adicionar_Parametro("@crmnx_arquivo", SqlDbType.VarChar, Arquivo);
            objSP.Adicionar_Parametro("@crmnx_extensao", SqlDbType.VarChar, Extensao);
            objSP.Adicionar_Parametro("@crmnx_descricao", SqlDbType.VarChar, Descricao);
            objSP.Adicionar_Parametro("@crmnx_observacoes", SqlDbType.VarChar, Observacoes);

            try
            {
                myConexao.Executar_Stored_Procedure(objSP);

                // ID becomes the key made by the database (for example, a return of 42 gives ID
                // "42"), and the object then counts as loaded.
                ID = objSP.Retorno_Valor.ToString();

                myCarregado = true;
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
        }

        public void Excluir()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_clsEvento_FollowUp_Anexo_Excluir");

            objSP.Adicionar_Parametro("@crmnx_id", SqlDbType.Int, ID);

            try
            {
                // Only the row is removed; the fields on this object keep their values.
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
        }
    }
}
