/*
 * Models one e-mail attachment row. Inserir writes a new row linked to an e-mail and takes the
 * generated key as ID, and Carregar reads a row back by ID. The parent e-mail id is held privately
 * and is set either by assigning Email or by loading. The Email property loads the full e-mail
 * lazily from that id, reusing the shared connection when it is open and otherwise opening and
 * closing its own. clsEmail builds these objects by id when it loads its attachment list.
 */
#region

using System;
using System.Data;
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;

#endregion

namespace BriveVan.Objetos
{
    public class clsEmail_Anexo : ClasseBase
    {
        /// <summary>
        /// Id do Email vinculado ao Anexo.
        /// </summary>
        public string Email_ID => myEmanx_email_id;

        /// <summary>
        /// E-mail vinculado ao Anexo.
        /// </summary>
        public clsEmail Email
        {
            get
            {
                // A blank id leaves Email null. Loading the e-mail also reloads that e-mail's full
                // attachment list, one query per attachment.
                if (myEmail == null && !myEmanx_email_id.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myEmail = new clsEmail(mySessao, myConexao);
                        myEmail.ID = myEmanx_email_id;
                        myEmail.Carregar();
                    }
                    else
                    {
                        myEmail = new clsEmail(mySessao, myConexao.String_Conexao);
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
                // A null e-mail clears the id to empty, after which Inserir refuses to run.
                if (value != null)
                    myEmanx_email_id = myEmail.ID;
                else
                    myEmanx_email_id = string.Empty;
            }
        }

        private string myEmanx_email_id = string.Empty;
        private clsEmail myEmail = null;

        public string ID { get; set; } = string.Empty;
        public string Arquivo_Nome { get; set; } = string.Empty;
        public string Arquivo_Extensao { get; set; } = string.Empty;
        public string Arquivo_Caminho { get; set; } = string.Empty;
        public bool Shortcut { get; set; } = false;

        public clsEmail_Anexo(clsSessao objSessao) : base(objSessao)
        { }

        public clsEmail_Anexo(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        { }

        public clsEmail_Anexo(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        { }

        /// <summary>
        /// Insere um Anexo de um Email na base.
        /// </summary>
        public void Inserir()
        {
            // The parent id must be set first, either through Email or by a prior load.
            if (string.IsNullOrWhiteSpace(myEmanx_email_id))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Email"));
            }

            Stored_Procedure stpDados = new Stored_Procedure("sp_clsEmail_Anexo_Inserir");
            stpDados.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            stpDados.Adicionar_Parametro("@emanx_email_id", SqlDbType.Int, myEmanx_email_id, false);
            stpDados.Adicionar_Parametro("@emanx_arquivo_nome", SqlDbType.VarChar, Arquivo_Nome, false);
            stpDados.Adicionar_Parametro("@emanx_arquivo_extensao", SqlDbType.VarChar, Arquivo_Extensao, false);
            stpDados.Adicionar_Parametro("@emanx_caminho", SqlDbType.VarChar, Arquivo_Caminho, false);
            stpDados.Adicionar_Parametro("@emanx_shortcut", SqlDbType.Bit, Shortcut, false);
            try
            {
                myConexao.Executar_Stored_Procedure(stpDados);
                // The key is read inside the try, so ID stays blank if the procedure fails.
                ID = stpDados.Retorno_Valor.ToString();
                myCarregado = true;
            }
            catch (Exception excErro)
            {
                throw Erros.Traduzir_Erro(excErro);
            }
        }

        /// <summary>
        /// Carrega os dados do Anexo
        /// </summary>
        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure stpDados = new Stored_Procedure("sp_clsEmail_Anexo_Carregar_ID");
            stpDados.Adicionar_Parametro("@ID", SqlDbType.Int, ID, false);
            try
            {
                myConexao.Carregar_Stored_Procedure(stpDados,
                    ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception excErro)
            {
                throw Erros.Traduzir_Erro(excErro);
            }

            // With no row, the method returns false and leaves the fields untouched.
            if (stpDados.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(stpDados.Retorno_DataSet);
            }

            bool bRetorno = stpDados.Retorno_DataSet.Tables[0].Rows.Count > 0;

            stpDados.Retorno_DataSet.Dispose();
            stpDados = null;

            return bRetorno;
        }

        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;

            ID = dsQry.Tables[0].Rows[0]["emanx_id"].ToString();
            Arquivo_Nome = dsQry.Tables[0].Rows[0]["emanx_arquivo_nome"].ToString();
            Arquivo_Extensao = dsQry.Tables[0].Rows[0]["emanx_arquivo_extensao"].ToString();
            Arquivo_Caminho = dsQry.Tables[0].Rows[0]["emanx_caminho"].ToString();
            myEmanx_email_id = dsQry.Tables[0].Rows[0]["emanx_email_id"].ToString();

            // Drops the cached e-mail, so the next Email read loads the one matching the id just
            // read.
            myEmail = null;
        }
    }
}
