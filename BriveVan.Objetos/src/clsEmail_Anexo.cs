/*
 * Represents one file attached to a stored e-mail: its name, extension, path and shortcut flag,
 * plus the id of the e-mail that owns it. Inserir writes a new row through a stored procedure and
 * takes back the generated key. Carregar reads a row by ID through _Carregar_Campos. The owning
 * clsEmail is loaded lazily by the Email property from the stored e-mail id, reusing this object's
 * connection when it is open.
 */
using System;

using CALTARIX;
using CALTARIX.Exceptions;
using System.Data;
using CALTARIX.Extensions;

namespace BriveVan.Objetos
{
    public class clsEmail_Anexo : ClasseBase
    {
        /// <summary>
        /// Cache for the Email property, cleared on every load so it stays in step with
        /// myEmanx_email_id.
        /// </summary>
        private clsEmail myEmail = null;
        private string myEmanx_email_id = string.Empty;

        public string ID { get; set; } = string.Empty;
        /// <summary>
        /// Read-only view of the owning e-mail's id; it changes only through the Email setter or a
        /// load.
        /// </summary>
        public string Email_ID { get { return myEmanx_email_id; }}
        public clsEmail Email {
            get 
            {
                // Loads only while nothing is cached and an id is known. With an open connection
                // the e-mail shares it; otherwise it opens its own from the connection string and
                // closes it after loading. Loading the e-mail also loads its own attachments, each
                // as a new clsEmail_Anexo.
                if (myEmail == null && !myEmanx_email_id.IsNullOrWhiteSpace())
                {
                    if (this.myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myEmail = new clsEmail(mySessao, this.myConexao);
                        myEmail.ID = myEmanx_email_id;
                        myEmail.Carregar();
                    }
                    else
                    {
                        myEmail = new clsEmail(mySessao, this.myConexao.String_Conexao);
                        myEmail.ID = myEmanx_email_id;
                        myEmail.Carregar();
                        myEmail.Conexao.Fechar();
                    }
                }
                return myEmail;
            }
            set
            {
                myEmail = value;
                // Setting null clears the id, after which Inserir throws.
                if (value != null)
                {
                    myEmanx_email_id = myEmail.ID;
                }
                else
                {
                    myEmanx_email_id = string.Empty;
                }
            }
        }
        public string Arquivo_Nome { get; set; } = string.Empty;
        public string Arquivo_Extensao { get; set; } = string.Empty;
        public string Arquivo_Caminho { get;set; } = string.Empty;
        public bool Shortcut { get; set; }

        public clsEmail_Anexo(clsSessao objSessao) : base(objSessao)
        {
        }

        public clsEmail_Anexo(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public clsEmail_Anexo(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        private void Salvar()
        {
        }

        /// <summary>
        /// Always inserts, even when ID is already filled. The e-mail id parameter is read from the
        /// stored e-mail id, so Email must have been set or loaded on this instance.
        /// </summary>
        public void Inserir()
        {
            // The check is on the stored id, so an Email assigned with a blank ID also fails here.
            if (string.IsNullOrWhiteSpace(this.myEmanx_email_id))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Email"));
            }

            Stored_Procedure objProcedure = new Stored_Procedure("sp_clsEmail_Anexo_Inserir");

            objProcedure.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            objProcedure.Adicionar_Parametro("@emanx_email_id", SqlDbType.Int, this.myEmanx_email_id);
            objProcedure.Adicionar_Parametro("@emanx_arquivo_nome", SqlDbType.VarChar, this.Arquivo_Nome);
            objProcedure.Adicionar_Parametro("@emanx_arquivo_extensao", SqlDbType.VarChar, this.Arquivo_Extensao);
            objProcedure.Adicionar_Parametro("@emanx_caminho", SqlDbType.VarChar, this.Arquivo_Caminho);
            objProcedure.Adicionar_Parametro("@emanx_shortcut", SqlDbType.Bit, Shortcut);

            // ID and myCarregado change only when the insert succeeds; a failure leaves them as
            // before and is rethrown through Traduzir_Erro.
            try
            {
                myConexao.Executar_Stored_Procedure(objProcedure);
                ID = objProcedure.Retorno_Valor.ToString();
                myCarregado = true;
            }
            catch (Exception ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }
        }

        /// <summary>
        /// A blank ID throws. Otherwise the method returns whether a row was found and leaves the
        /// fields unchanged when none was.
        /// </summary>
        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(this.ID))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objProcedure = new Stored_Procedure("sp_clsEmail_Anexo_Carregar_ID");

            objProcedure.Adicionar_Parametro("@ID", SqlDbType.Int, this.ID);

            try
            {
                myConexao.Carregar_Stored_Procedure(objProcedure, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }

            if (objProcedure.Retorno_DataSet.Tables[0].Rows.Count>0)
            {
                _Carregar_Campos(objProcedure.Retorno_DataSet);
            }

            bool bRetorno = objProcedure.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objProcedure.Retorno_DataSet.Dispose();
            objProcedure = null;

            return bRetorno;
        }

        private void _Carregar_Campos(DataSet dsQry)
        {
            this.myCarregado = true;

            this.ID = dsQry.Tables[0].Rows[0]["emanx_id"].ToString();
            this.Arquivo_Nome = dsQry.Tables[0].Rows[0]["emanx_arquivo_nome"].ToString();
            this.Arquivo_Extensao = dsQry.Tables[0].Rows[0]["emanx_arquivo_extensao"].ToString();
            this.Arquivo_Caminho = dsQry.Tables[0].Rows[0]["emanx_caminho"].ToString();
            this.myEmanx_email_id = dsQry.Tables[0].Rows[0]["emanx_email_id"].ToString();
            // Clearing the cached e-mail makes the next read of Email load the one named by the id
            // just read.
            this.myEmail = null;
        }
    }
}
