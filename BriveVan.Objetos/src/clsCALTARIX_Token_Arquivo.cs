/*
 * Reads a token file, decrypts its text with a PIN, parses the result as XML into a DataSet and
 * copies the first row of the first table into read-only properties: SQL connection details, issue
 * and expiry dates, usage flags, checksum, user key and the Inicializado flag. The constructor
 * runs _Ler_Token and then, only when that returns true, _Carregar. _Ler_Token never throws; it
 * leaves the reason for a failure in Erro and Carregado stays false. The static Serializar_Token
 * goes the other way, from a DataSet to XML, then to encrypted text, then to a file.
 * Inicializar_Token uses it to rewrite a token with Inicializado set and a new PIN, and keeps a
 * backup copy until the write succeeds.
 */
using System;
using System.Data;
using System.IO;
using System.Xml;
using System.Security.Cryptography;

namespace BriveVan.Objetos
{

   public class clsCALTARIX_Token_Arquivo
   {
      /// <summary>
      /// Set to true only on the last line of _Carregar, so it is true only when every field was
      /// read without an exception.
      /// </summary>
      private bool myCarregado = false;
      public bool Carregado
      {
         get { return myCarregado; }
      }
      /// <summary>
      /// Stays null when the load succeeds; otherwise it holds one of the token exceptions, or
      /// whatever exception was caught while reading or decrypting.
      /// </summary>
      private System.Exception myErro = null;
      public System.Exception Erro
      {
         get { return myErro; }
      }

      /// <summary>
      /// Holds the file text exactly as read; it is cleared only when _Ler_Token catches an
      /// exception.
      /// </summary>
      private string myToken_Criptografado = string.Empty;
      public string Token_Criptografado
      {
         get { return myToken_Criptografado; }
      }

      private DataSet myToken = new DataSet();
      public DataSet Token
      {
         get { return myToken; }
      }

      private string myID = string.Empty;
      public string ID
      {
         get { return myID; }
      }

      private string mySQL_Servidor = string.Empty;
      public string SQL_Servidor
      {
         get { return mySQL_Servidor; }
      }

      private string mySQL_Banco_Dados = string.Empty;
      public string SQL_Banco_Dados
      {
         get { return mySQL_Banco_Dados; }
      }

      private string mySQL_Usuario = string.Empty;
      public string SQL_Usuario
      {
         get { return mySQL_Usuario; }
      }

      private string mySQL_Senha = string.Empty;
      public string SQL_Senha
      {
         get { return mySQL_Senha; }
      }

      private DateTime myData_Emissao = DateTime.MinValue;
      public DateTime Data_Emissao
      {
         get { return myData_Emissao; }
      }

      private DateTime myData_Validade = DateTime.MinValue;
      public DateTime Data_Validade
      {
         get { return myData_Validade; }
      }

      private bool myUso_Interativo = false;
      public bool Uso_Interativo
      {
         get { return myUso_Interativo; }
      }

      private bool myUso_Background = false;
      public bool Uso_Background
      {
         get { return myUso_Background; }
      }

      private string myID_Usuario = string.Empty;
      public string ID_Usuario
      {
         get { return myID_Usuario; }
      }

      /// <summary>
      /// long.MinValue means no checksum has been loaded.
      /// </summary>
      private long myChecksum = long.MinValue;
      public long Checksum
      {
         get { return myChecksum; }
      }

      private bool myInicializado = false;
      public bool Inicializado
      {
         get { return myInicializado; }
      }

      /// <summary>
      /// Exceptions thrown inside _Carregar are not caught here and escape the constructor.
      /// </summary>
      public clsCALTARIX_Token_Arquivo(string sArquivo_Token, string sPIN)
      {
         if (_Ler_Token(sArquivo_Token, sPIN))
         {
            _Carregar();
         }
      }

      /// <summary>
      /// Returns true only when the XML was parsed. An empty or blank file gives ArquivoVazio, a
      /// blank decryption result gives PINInvalido, XML that will not parse gives TokenInvalido,
      /// and any other exception (for example a missing file) is stored unchanged.
      /// </summary>
      private bool _Ler_Token(string sArquivo_Token, string sPIN)
      {
         try
         {
            using (StreamReader objArquivo_Token = new StreamReader(sArquivo_Token))
            {
               myToken_Criptografado = objArquivo_Token.ReadToEnd();
            }

            if (!string.IsNullOrWhiteSpace(myToken_Criptografado))
            {
               CALTARIX.Criptografia objCriptografia = new CALTARIX.Criptografia(sPIN);
               // A blank result from decryption is taken to mean the PIN was wrong. Decryption
               // uses ECB mode, which must match the mode Serializar_Token uses to write the file.
               string sXML = objCriptografia.Descriptografar(myToken_Criptografado, System.Security.Cryptography.CipherMode.ECB);
               objCriptografia = null;

               if (!string.IsNullOrWhiteSpace(sXML))
               {
                  try
                  {
                     // ReadXml fills myToken with its tables; _Carregar then needs at least one
                     // table that has at least one row.
                     myToken.ReadXml(XmlReader.Create(new StringReader(sXML)));
                     return true;
                  }
                  catch
                  {
                     myErro = new CALTARIX.Exceptions.CALTARIX_Token.TokenInvalido_Exception();
                     return false;
                  }
               }
               else
               {
                  myErro = new CALTARIX.Exceptions.CALTARIX_Token.PINInvalido_Exception();
                  return false;
               }
            }
            else
            {
               myErro = new CALTARIX.Exceptions.CALTARIX_Token.ArquivoVazio_Exception();
               return false;
            }
         }
         catch (Exception ex)
         {
            myErro = ex;
            myToken_Criptografado = string.Empty;
            return false;
         }
      }

      private void _Carregar()
      {
         // Every value comes from row 0 of table 0. A missing column, an empty table or text that
         // will not convert throws from here, and Carregado stays false.
         myID = myToken.Tables[0].Rows[0]["token_id"].ToString();

         mySQL_Banco_Dados = myToken.Tables[0].Rows[0]["SQL_Database"].ToString();
         mySQL_Servidor = myToken.Tables[0].Rows[0]["SQL_Host"].ToString();
         mySQL_Usuario = myToken.Tables[0].Rows[0]["SQL_User"].ToString();
         mySQL_Senha = myToken.Tables[0].Rows[0]["SQL_Pass"].ToString();

         myData_Emissao = Convert.ToDateTime(myToken.Tables[0].Rows[0]["token_emissao"]);
         myData_Validade = Convert.ToDateTime(myToken.Tables[0].Rows[0]["token_validade"]);

         myUso_Interativo = Convert.ToBoolean(myToken.Tables[0].Rows[0]["token_interativo"]);
         // The column name must match the name in the token XML exactly as written here.
         myUso_Background = Convert.ToBoolean(myToken.Tables[0].Rows[0]["token_bakground"]);

         myChecksum = Convert.ToInt64(myToken.Tables[0].Rows[0]["token_checksum"]);

         myInicializado = Convert.ToBoolean(myToken.Tables[0].Rows[0]["Inicializado"]);

         myID_Usuario = myToken.Tables[0].Rows[0]["token_cuse_fkey"].ToString();

         myCarregado = true;
      }

      /// <summary>
      /// Overwrites sArquivo if it already exists. The PIN and the ECB mode must be the same ones
      /// later given to the constructor, or decryption will not give back the XML.
      /// </summary>
      public static void Serializar_Token(string sArquivo, DataSet dataToken, string sPIN)
      {
         string sXML = CALTARIX.Extensions.Extensoes.CALTARIX_Pegar_XML(dataToken);

         CALTARIX.Criptografia objCriptografia = new CALTARIX.Criptografia(sPIN);
         string sToken_Criptografado = objCriptografia.Criptografar(sXML, CipherMode.ECB);

         StreamWriter tw = File.CreateText(sArquivo);
         tw.WriteLine(sToken_Criptografado);
         tw.Close();
      }

      /// <summary>
      /// For example, "token.dat" is first moved to "token.dat_old". Returns false without touching
      /// dataToken if that move fails, for example when the source is missing or the backup name is
      /// already taken.
      /// </summary>
      public static bool Inicializar_Token(string sArquivo, DataSet dataToken, string sNovo_PIN)
      {
         string sNew_File = sArquivo + "_old";

         try
         {
            File.Move(sArquivo, sNew_File);
         }
         catch (Exception)
         {
            return false;
         }

         try
         {
            // This changes the caller's DataSet in place; the change remains even when the method
            // returns false.
            dataToken.Tables[0].Rows[0]["Inicializado"] = true;
            Serializar_Token(sArquivo, dataToken, sNovo_PIN);

            try
            {
               // A failure to delete the backup is ignored, because the new token has already been
               // written.
               File.Delete(sNew_File);
            }
            catch { }

            return true;
         }
         catch (Exception)
         {
            // Puts the backup back under the original name, so the old token and old PIN stay
            // usable.
            File.Move(sNew_File, sArquivo);
            return false;
         }
      }
   }

}
