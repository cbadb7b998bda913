using System;
using System.Data;
using System.Data.SqlClient;
using EVRANO;
using System.IO;
using System.Xml;
using CALTARIX.Std.Extensions;
using CALTARIX.Exceptions.CALTARIX_Token;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Classe para manipular os arquivos de Token
    /// </summary>
    public class clsCALTARIX_Token_Arquivo
    {
        /// <summary>
        /// Indica se carregou o token
        /// </summary>
        public bool Carregado
        {
            get { return myCarregado; }
        }

        /// <summary>
        /// Retorna o erro que foi gerado no caso de não ter conseguido ler o token
        /// </summary>
        public Exception Erro
        {
            get { return myErro; }
        }

        /// <summary>
        /// Criptografia do token
        /// </summary>
        public string Token_Criptografado
        {
            get { return myToken_Criptografado; }
        }

        /// <summary>
        /// Retorna os dados do token
        /// </summary>
        public DataSet Token
        {
            get { return myToken; }
        }

        /// <summary>
        /// Retorna o ID do token
        /// </summary>
        public string ID
        {
            get { return myID; }
        }

        /// <summary>
        /// Retorna o servidor SQL
        /// </summary>
        public string SQL_Servidor
        {
            get { return mySQL_Servidor; }
        }

        /// <summary>
        /// Retorna o banco de dados SQL
        /// </summary>
        public string SQL_Banco_Dados
        {
            get { return mySQL_Banco_Dados; }
        }

        /// <summary>
        /// Retorna o usuário do SQL
        /// </summary>
        public string SQL_Usuario
        {
            get { return mySQL_Usuario; }
        }

        /// <summary>
        /// Retorna a senha do SQL
        /// </summary>
        public string SQL_Senha
        {
            get { return mySQL_Senha; }
        }

        /// <summary>
        /// Retorna a data de emissão do token
        /// </summary>
        public DateTime Data_Emissao
        {
            get { return myData_Emissao; }
        }

        /// <summary>
        /// Retorna a data de validade do token
        /// </summary>
        public DateTime Data_Validade
        {
            get { return myData_Validade; }
        }

        /// <summary>
        /// Retorna se o token é interativo
        /// </summary>
        public bool Uso_Interativo
        {
            get { return myUso_Interativo; }
        }

        /// <summary>
        /// Retorna se o token é background
        /// </summary>
        public bool Uso_Background
        {
            get { return myUso_Background; }
        }

        /// <summary>
        /// Retorna o Checksum do token
        /// </summary>
        public long Checksum
        {
            get { return myChecksum; }
        }

        /// <summary>
        /// Indica se o token foi inicializado
        /// </summary>
        public bool Inicializado
        {
            get { return myInicializado; }
        }

        /// <summary>
        /// Retorna o ID do usuário dono do token
        /// </summary>
        public string ID_Usuario
        {
            get { return myID_Usuario; }
        }


        private bool myCarregado = false;
        private Exception myErro = null;
        private string myToken_Criptografado = string.Empty;
        private DataSet myToken = new DataSet();
        private string myID = string.Empty;
        private string mySQL_Servidor = string.Empty;
        private string mySQL_Banco_Dados = string.Empty;
        private string mySQL_Usuario = string.Empty;
        private string mySQL_Senha = string.Empty;
        private DateTime myData_Emissao = DateTime.MinValue;
        private DateTime myData_Validade = DateTime.MinValue;
        private bool myUso_Interativo = false;
        private bool myUso_Background = false;
        private string myID_Usuario = string.Empty;
        private long myChecksum = long.MinValue;
        private bool myInicializado = false;

        /// <summary>
        /// Pegar informações do Token
        /// </summary>
        /// <param name="sArquivo_Token">Arquivo Token a ser lido</param>
        /// <param name="sPIN">PIN do Token</param>
        public clsCALTARIX_Token_Arquivo(string sArquivo_Token, string sPIN)
        {
            // Read failures are stored in Erro rather than thrown, and Carregado stays false.
            // _Carregar runs only after the XML parsed, and an exception from it, such as a
            // missing column or an unconvertible value, leaves the constructor.
            if (_Ler_Token(sArquivo_Token, sPIN))
                _Carregar();
        }

        /// <summary>
        /// Ler o arquivo do Token
        /// </summary>
        /// <param name="sArquivo_Token">Token a ser lido</param>
        /// <param name="sPIN">Pin do Token</param>
        private bool _Ler_Token(string sArquivo_Token, string sPIN)
        {
            try
            {
                // The whole file is read as one text. A missing or unreadable file throws here,
                // and the outer catch stores that exception in Erro.
                using (StreamReader objStream = new StreamReader(sArquivo_Token))
                {
                    myToken_Criptografado = objStream.ReadToEnd();
                }

                //Se o arquivo foi lido
                if (!string.IsNullOrWhiteSpace(myToken_Criptografado))
                {
                    //Descriptografar o arquivo
                    Criptografia objCriptografia = new Criptografia(sPIN);
                    // The PIN is the decryption key. The same PIN given to Serializar_Token or
                    // Inicializar_Token is needed to read the file back.
                    string sTexto = objCriptografia.Descriptografar(myToken_Criptografado);
                    objCriptografia = null;

                    //Validar se o conteúdo é um XML
                    if (!string.IsNullOrWhiteSpace(sTexto))
                    {
                        // Text that decrypts but is not a DataSet XML is reported as
                        // TokenInvalido. Token_Criptografado keeps the file content on this path.
                        try
                        {
                            myToken.ReadXml(XmlReader.Create((new StringReader(sTexto))));
                            return true;
                        }
                        catch
                        {
                            myErro = new TokenInvalido_Exception();
                            return false;
                        }
                    }
                    else
                    {
                        // An empty decryption result is taken to mean a wrong PIN.
                        myErro = new PINInvalido_Exception();
                        return false;
                    }
                }
                else
                {
                    // A file that is empty or only whitespace is reported as ArquivoVazio.
                    myErro = new ArquivoVazio_Exception();
                    return false;
                }
            }
            catch (Exception Ex)
            {
                // Any other exception, including one thrown by Descriptografar, is kept as is, and
                // the encrypted text is cleared.
                myErro = Ex;

                myToken_Criptografado = string.Empty;
                return false;
            }
        }

        /// <summary>
        /// Carregar os dados do Token na classe
        /// </summary>
        private void _Carregar()
        {
            //Configurações do Token
            myID = myToken.Tables[0].Rows[0]["token_id"].ToString();
            // Every value comes from row 0 of table 0, so the token XML must hold at least one row
            // with all of these columns.
            mySQL_Banco_Dados = myToken.Tables[0].Rows[0]["SQL_Database"].ToString();
            mySQL_Servidor = myToken.Tables[0].Rows[0]["SQL_Host"].ToString();
            mySQL_Usuario = myToken.Tables[0].Rows[0]["SQL_User"].ToString();
            mySQL_Senha = myToken.Tables[0].Rows[0]["SQL_Pass"].ToString();
            myData_Emissao = Convert.ToDateTime(myToken.Tables[0].Rows[0]["token_emissao"]);
            myData_Validade = Convert.ToDateTime(myToken.Tables[0].Rows[0]["token_validade"]);
            myUso_Interativo = Convert.ToBoolean(myToken.Tables[0].Rows[0]["token_interativo"]);
            // The column name must match the one in the token XML exactly as written.
            myUso_Background = Convert.ToBoolean(myToken.Tables[0].Rows[0]["token_bakground"]);
            myChecksum = Convert.ToInt64(myToken.Tables[0].Rows[0]["token_checksum"]);
            myInicializado = Convert.ToBoolean(myToken.Tables[0].Rows[0]["Inicializado"]);
            myID_Usuario = myToken.Tables[0].Rows[0]["token_cuse_fkey"].ToString();

            // Set last, so Carregado is true only when every field above converted.
            myCarregado = true;
        }

        /// <summary>
        /// Serializar o Token
        /// </summary>
        /// <param name="sArquivo">Arquivo Token</param>
        /// <param name="dataToken">DataSet do Token</param>
        /// <param name="sPIN">PIN do Token</param>
        public static void Serializar_Token(string sArquivo, DataSet dataToken, string sPIN)
        {
            //Serializar o DataSet em XML
            string sXML = dataToken.CALTARIX_Pegar_XML();

            //Criptografar o XML
            Criptografia objCriptografia = new Criptografia(sPIN);
            string sTexto = objCriptografia.Criptografar(sXML);
            // File.CreateText replaces an existing file. WriteLine adds a line break, and the
            // reader passes that break to Descriptografar with the rest of the text.
            StreamWriter arquivo = File.CreateText(sArquivo);
            arquivo.WriteLine(sTexto);
            arquivo.Close();
        }

        /// <summary>
        /// Inicializar o Token
        /// </summary>
        /// <param name="sArquivo">Arquivo Token</param>
        /// <param name="dataToken">DataSet do Token</param>
        /// <param name="sNovo_PIN">Novo PIN do Token</param>
        public static bool Inicializar_Token(string sArquivo, DataSet dataToken, string sNovo_PIN)
        {
            // The backup sits next to the file, e.g. "token.dat" becomes "token.dat_old".
            string sArquivoBackup = sArquivo + "_old";

            // Moving first keeps the old content until the new file is written. If the move fails,
            // for example because the file is missing or the backup name already exists, nothing
            // has changed and false is returned.
            try
            {
                //Renomear o nome do arquivo
                File.Move(sArquivo, sArquivoBackup);
            }
            catch (Exception)
            {
                return false;
            }

            //Serializar o Token
            try
            {
                //Alterar o flag de inicializado
                dataToken.Tables[0].Rows[0]["Inicializado"] = true;

                //Salvar o Novo arquivo
                Serializar_Token(sArquivo, dataToken, sNovo_PIN);

                //Excluir o arquivo antigo
                try
                {
                    // The new file is already in place, so a failed delete is ignored. True is
                    // still returned and the _old file is left behind.
                    File.Delete(sArquivoBackup);
                }
                catch
                {
                }

                return true;
            }
            catch (Exception)
            {
                // Puts the original file back. The Inicializado flag already set on the caller's
                // DataSet stays true.
                File.Move(sArquivoBackup, sArquivo);
                return false;
            }
        }
    }
}
