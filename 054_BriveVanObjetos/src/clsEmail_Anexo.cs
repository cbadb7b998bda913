/*
 * Represents one file attached to an email record and moves it between the object and the database
 * through stored procedures. Inserir writes a new row and takes the generated key back into ID.
 * Carregar reads a row by ID, and _Carregar_Campos copies its columns into the properties. The
 * parent email is held only as its key string. The Email property turns that key into a loaded
 * clsEmail on first read and caches it, and loading a row clears that cache so the next read
 * follows the new key.
 */
using System;
using System.Data;
using EVRANO;
using CALTARIX.Exceptions;
using CALTARIX.Std.Extensions;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Classe de acesso aos anexos de um email
    /// </summary>
    public class clsEmail_Anexo : ClasseBase
    {
        /// <summary>
        /// Email onde este arquivo está anexado
        /// </summary>
        public clsEmail Email
        {
            // Loads lazily: nothing is queried while an email object is cached or the key is
            // blank, so a fresh instance returns null here until a key comes from the setter or
            // from Carregar.
            get
            {
                if (myEmail == null &&myEmanx_email_id.IsNullOrWhiteSpace() == false)
                {
                    // When the shared connection is open the email reuses it; otherwise the email
                    // gets its own connection from the connection string, and that connection is
                    // closed right after loading so no extra connection stays open.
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
            // Keeps object and key in step: assigning an email copies its ID as the key that
            // Inserir sends, and assigning null blanks the key so Inserir refuses to run.
            set
            {
                myEmail = value;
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
        private string myEmanx_email_id = string.Empty;
        private clsEmail myEmail = null;
        /// <summary>
        /// ID do anexo
        /// </summary>
        public string ID { get; set; } = string.Empty;
        /// <summary>
        /// Nome deste arquivo
        /// </summary>
        public string Arquivo_Nome { get; set; } = string.Empty;
        /// <summary>
        /// Extensão deste arquivo
        /// </summary>
        public string Arquivo_Extensao { get; set; } = string.Empty;
        /// <summary>
        /// Localizaçãoo deste arquivo
        /// </summary>
        public string Arquivo_Caminho { get; set; } = string.Empty;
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
        /// Requires the parent email key; name, extension and path are sent as they stand, empty
        /// strings included.
        /// </summary>
        public void Inserir()
        {
            if (string.IsNullOrWhiteSpace(myEmanx_email_id) == true)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Email"));
            }
            Stored_Procedure objSP = new Stored_Procedure("sp_clsEmail_Anexo_Inserir");
            // The procedure's return value carries the new row key, which is copied into ID after
            // the call.
            objSP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            objSP.Adicionar_Parametro("@emanx_email_id", SqlDbType.Int, myEmanx_email_id, false);
            objSP.Adicionar_Parametro("@emanx_arquivo_nome", SqlDbType.VarChar, this.Arquivo_Nome, false);
            objSP.Adicionar_Parametro("@emanx_arquivo_extensao", SqlDbType.VarChar, this.Arquivo_Extensao, false);
            objSP.Adicionar_Parametro("@emanx_caminho", SqlDbType.VarChar, this.Arquivo_Caminho, false);
            // Any failure, from the connection or the procedure, is rethrown through
            // Erros.Traduzir_Erro; in that case ID is left unchanged and myCarregado is not set.
            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
                this.ID = objSP.Retorno_Valor.ToString();
                myCarregado = true;
            }
            catch (Exception erro)
            {
                throw Erros.Traduzir_Erro(erro);
            }
        }

        /// <summary>
        /// Busca os dados do itens na atmosfera
        /// </summary>
        public bool Carregar()
        {
            // A blank ID is rejected before any database call.
            if (string.IsNullOrWhiteSpace(this.ID) == true)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }
            Stored_Procedure objSP = new Stored_Procedure("sp_clsEmail_Anexo_Carregar_ID");
            objSP.Adicionar_Parametro("@ID", SqlDbType.Int, this.ID, false);
            try
            {
                myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.Dataset);
            }
            catch (Exception erro)
            {
                throw Erros.Traduzir_Erro(erro);
            }
            // When no row matches, the properties keep their earlier values and false is returned;
            // when a row is found they are overwritten and true is returned.
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }
            bool bolRetorno = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objSP.Retorno_DataSet.Dispose();
            objSP = null;
            return bolRetorno;
        }

        /// <summary>
        /// Reads only the first row of the first table; ToString turns a NULL column into an empty
        /// string. Clearing myEmail drops any email cached under the old key, so the getter reloads
        /// from the key read here.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            this.ID = dsQry.Tables[0].Rows[0]["emanx_id"].ToString();
            this.Arquivo_Nome = dsQry.Tables[0].Rows[0]["emanx_arquivo_nome"].ToString();
            this.Arquivo_Extensao = dsQry.Tables[0].Rows[0]["emanx_arquivo_extensao"].ToString();
            this.Arquivo_Caminho = dsQry.Tables[0].Rows[0]["emanx_caminho"].ToString();
            myEmanx_email_id = dsQry.Tables[0].Rows[0]["emanx_email_id"].ToString();
            myEmail = null;
        }
    }
}
