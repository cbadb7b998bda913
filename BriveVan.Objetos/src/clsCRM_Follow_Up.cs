/*
 * Models a CRM follow-up (start and end dates, subject, done flag) with optional links to a
 * receivable title and an e-mail. Each link is stored as a key and loaded into a full object the
 * first time its property is read. Salvar picks an insert or update stored procedure depending on
 * whether ID is blank, sends every field with missing links as database nulls, and after an insert
 * takes the returned key as the new ID.
 */
using System;
using System.Data;
using CALTARIX;
using CALTARIX.Extensions;
using CALTARIX.Exceptions;
using static CALTARIX.ConexaoSqlClient;

namespace BriveVan.Objetos
{

   public class clsCRM_Follow_Up : ClasseBase
   {

      #region Propriedades

      /// <summary>
      /// A blank ID means the record has not been saved. For any other value, Salvar parses it as a
      /// Guid, so a value that is not a Guid makes the update throw.
      /// </summary>
      public string ID { get; set; } = string.Empty;

      public DateTime Inicio { get; set; } = DateTime.MinValue;

      public DateTime Termino { get; set; } = DateTime.MinValue;

      public string Assunto { get; set; } = string.Empty;

      public Boolean Concluido { get; set; } = false;

      /// <summary>
      /// Key of the linked receivable title. The Titulo_Receber setter keeps it in step, and Salvar
      /// sends it.
      /// </summary>
      private string myCrmf_tore_fkey = string.Empty;
      private clsTitulo_Receber myTitulo_Receber = null;
      public clsTitulo_Receber Titulo_Receber
      {
         get
         {
            // Loads only when nothing is cached and a key exists. With no key the getter returns
            // null, and a loaded object is reused on later reads.
            if(myTitulo_Receber == null && !string.IsNullOrEmpty(myCrmf_tore_fkey))
            {
               // An open connection is shared with the child object. Otherwise the child opens its
               // own connection from the connection string and closes it once loaded.
               if(myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
               {
                  myTitulo_Receber = new clsTitulo_Receber(mySessao, myConexao);
                  myTitulo_Receber.Pkey = myCrmf_tore_fkey;
                  myTitulo_Receber.Carregar();
               }
               else
               {
                  myTitulo_Receber = new clsTitulo_Receber(mySessao, myConexao.String_Conexao);
                  myTitulo_Receber.Pkey = myCrmf_tore_fkey;
                  myTitulo_Receber.Carregar();
                  myTitulo_Receber.Conexao.Fechar();
               }

            }
            return myTitulo_Receber;
         }
         set
         {
            myTitulo_Receber = value;
            // Assigning null also clears the key, so the next Salvar sends DBNull and unlinks the
            // title.
            myCrmf_tore_fkey = myTitulo_Receber?.Pkey;
         }
      }

      private string myCrmf_email_id = string.Empty;
      private clsEmail myEmail = null;
      public clsEmail Email
      {
         get
         {
            if(myEmail == null && !string.IsNullOrEmpty(myCrmf_email_id))
            {
               if(myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
               {
                  myEmail = new clsEmail(mySessao, myConexao);
                  myEmail.ID = myCrmf_email_id;
                  myEmail.Carregar();
               }
               else
               {
                  myEmail = new clsEmail(mySessao, myConexao.String_Conexao);
                  myEmail.ID = myCrmf_email_id;
                  myEmail.Carregar();
                  myEmail.Conexao.Fechar();
               }
            }
            return myEmail;
         }
         set
         {
            myEmail = value;
            // The e-mail key is kept as text here, though Salvar passes it as an Int parameter.
            myCrmf_email_id = myEmail?.ID;
         }
      }


      #endregion

      #region Construtores

      public clsCRM_Follow_Up(clsSessao objSessao) : base(objSessao) { }

      public clsCRM_Follow_Up(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }

      public clsCRM_Follow_Up(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

      #endregion

      #region Métodos

      public void Salvar()
      {
         Stored_Procedure objProcedure;

         // Insert asks for the new key through the @chave return parameter and records the session
         // user as owner. Update identifies the row by the parsed ID.
         if(string.IsNullOrWhiteSpace(ID))
         {
            objProcedure = new Stored_Procedure("sp_clsCRM_Follow_Up_Inserir");
            objProcedure.Adicionar_Parametro_Retorno("@chave", System.Data.SqlDbType.UniqueIdentifier);
            objProcedure.Adicionar_Parametro("@crmf_owner_cuse_fkey", System.Data.SqlDbType.Char, mySessao.Usuario.ID);
         }
         else
         {
            objProcedure = new Stored_Procedure("sp_clsCRM_Follow_Up_Atualizar");
            objProcedure.Adicionar_Parametro("@crmf_pkey", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(ID));
         }

         objProcedure.Adicionar_Parametro("@crmf_data_inicio", System.Data.SqlDbType.DateTime, Inicio);
         objProcedure.Adicionar_Parametro("@crmf_data_termino", System.Data.SqlDbType.DateTime, Termino);
         objProcedure.Adicionar_Parametro("@crmf_assunto", System.Data.SqlDbType.VarChar, Assunto);
         objProcedure.Adicionar_Parametro("@crmf_concluido", System.Data.SqlDbType.Bit, Concluido);

         // An empty or whitespace key is sent as DBNull rather than as an empty string.
         if(!string.IsNullOrWhiteSpace(myCrmf_tore_fkey))
            objProcedure.Adicionar_Parametro("@crmf_tore_fkey", SqlDbType.Char, myCrmf_tore_fkey);
         else
            objProcedure.Adicionar_Parametro("@crmf_tore_fkey", SqlDbType.Char, DBNull.Value);

         if(!string.IsNullOrWhiteSpace(myCrmf_email_id))
            objProcedure.Adicionar_Parametro("@crmf_email_id", SqlDbType.Int, myCrmf_email_id);
         else
            objProcedure.Adicionar_Parametro("@crmf_email_id", SqlDbType.Int, DBNull.Value);

         try
         {
            myConexao.Executar_Stored_Procedure(objProcedure);
         }
         catch (Exception ex)
         {
            // Database errors are rethrown in translated form. ID stays blank after a failed
            // insert, so calling Salvar again inserts again.
            throw Erros.Traduzir_Erro(ex);
         }

         // ID is checked again because it is still blank only after an insert. It then takes the
         // procedure's return value, and the base class's loaded flag is set.
         if (string.IsNullOrWhiteSpace(ID))
         {
            ID = objProcedure.Retorno_Valor.ToString();
            myCarregado = true;
         }
      }

      public void Carregar() { }

      #endregion
   }

}
