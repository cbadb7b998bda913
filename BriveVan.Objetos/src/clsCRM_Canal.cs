/*
 * Maps a CRM channel record onto stored procedures run through the connection kept by ClasseBase.
 * Salvar inserts when ID is blank and updates otherwise. Carregar reads one row by ID into the
 * properties through _Carregar_Campos, Excluir deletes by ID, and Carregar_Todos returns every
 * row. Exceptions raised by instance methods while running a procedure are passed through
 * Erros.Traduzir_Erro before they are rethrown.
 */
using System;
using System.Data;
using CALTARIX;
using CALTARIX.Extensions;
using CALTARIX.Exceptions;
using static CALTARIX.ConexaoSqlClient;

namespace BriveVan.Objetos
{

   public class clsCRM_Canal : ClasseBase
   {
      #region Propriedades

      /// <summary>
      /// A blank ID means the channel has not been stored yet. Salvar uses it to choose between
      /// insert and update, and fills it in from the insert's return value.
      /// </summary>
      public string ID { get; set; } = string.Empty;

      public string Nome { get; set; } = string.Empty;

      public string Observacoes { get; set; } = string.Empty;

      public Boolean Padrao { get; set; } = false;

      #endregion

      #region Construtores

      public clsCRM_Canal(clsSessao objSessao) : base(objSessao) { }

      public clsCRM_Canal(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }

      public clsCRM_Canal(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

      #endregion

      #region Métodos

      public void Salvar()
      {
         Stored_Procedure objProcedure;

         if(string.IsNullOrWhiteSpace(ID))
         {
            objProcedure = new Stored_Procedure("sp_clsCRM_Canal_Salvar_Inserir");
            // The insert procedure returns the new key as a six-character char value in @chave,
            // which is read through Retorno_Valor after the procedure runs.
            objProcedure.Adicionar_Parametro_Retorno("@chave", System.Data.SqlDbType.Char, 6);
         }
         else
         {
            objProcedure = new Stored_Procedure("sp_clsCRM_Canal_Salvar_Atualizar");
            objProcedure.Adicionar_Parametro("@cana_pkey", System.Data.SqlDbType.Char, ID);
         }

         objProcedure.Adicionar_Parametro("@cana_desc", System.Data.SqlDbType.VarChar, Nome);
         objProcedure.Adicionar_Parametro("@cana_memo", System.Data.SqlDbType.VarChar, Observacoes);
         objProcedure.Adicionar_Parametro("@cana_default", System.Data.SqlDbType.Bit, Padrao);

         try
         {
            myConexao.Executar_Stored_Procedure(objProcedure);
         }
         catch(Exception ex)
         {
            throw Erros.Traduzir_Erro(ex);
         }

         // ID can still be blank here only on the insert path, so only an insert assigns the new
         // key and marks the object loaded.
         if(string.IsNullOrWhiteSpace(ID))
         {
            ID = objProcedure.Retorno_Valor.ToString();
            myCarregado = true;
         }
      }

      /// <summary>
      /// Throws when ID is blank. Returns false when no row matches; in that case the properties
      /// keep their current values.
      /// </summary>
      public bool Carregar()
      {
         if(string.IsNullOrWhiteSpace(ID))
            throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(ID)));

         Stored_Procedure objProcedure = new Stored_Procedure("sp_clsCRM_Canal_Carregar_ID");
         objProcedure.Adicionar_Parametro("@cana_pkey", System.Data.SqlDbType.Char, ID);

         try
         {
            myConexao.Carregar_Stored_Procedure(objProcedure, eTipo_Retorno_SP.Dataset);
         }
         catch(Exception ex)
         {
            throw Erros.Traduzir_Erro(ex);
         }

         if(objProcedure.Retorno_DataSet.Tables[0].Rows.Count > 0)
            _Carregar_Campos(objProcedure.Retorno_DataSet);

         // The row count is taken before the DataSet is disposed below.
         Boolean bRetorno = objProcedure.Retorno_DataSet.Tables[0].Rows.Count > 0;

         objProcedure.Retorno_DataSet.Dispose();
         objProcedure = null;

         return bRetorno;
      }

      private void _Carregar_Campos(DataSet dsQry)
      {
         // Only the first row is read; any further rows are ignored.
         ID = dsQry.Tables[0].Rows[0]["cana_pkey"].ToString();
         Nome = dsQry.Tables[0].Rows[0]["cana_desc"].ToString();
         Observacoes = dsQry.Tables[0].Rows[0]["cana_memo"].ToString();
         Padrao = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["cana_default"]);

         myCarregado = true;
      }

      public void Excluir()
      {
         if(string.IsNullOrWhiteSpace(ID))
            throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(ID)));

         Stored_Procedure objProcedure = new Stored_Procedure("sp_clsCRM_Canal_Excluir");
         objProcedure.Adicionar_Parametro("@cana_pkey", System.Data.SqlDbType.Char, ID);

         try
         {
            myConexao.Executar_Stored_Procedure(objProcedure);
         }
         catch (Exception ex)
         {
            throw Erros.Traduzir_Erro(ex);
         }
      }

      /// <summary>
      /// Static: it runs on the connection passed in, not on an instance's connection. Exceptions
      /// are not translated here, and the caller owns the returned DataSet.
      /// </summary>
      public static DataSet Carregar_Todos(CALTARIX.ConexaoSqlClient objConexao)
      {
         Stored_Procedure objProcedure = new Stored_Procedure("sp_clsCRM_Canal_Carregar_Todos");
         objConexao.Carregar_Stored_Procedure(objProcedure);
         return objProcedure.Retorno_DataSet;
      }

      #endregion
   }

}
