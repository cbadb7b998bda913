/*
 * Represents a fiscal model record with an ID, a name and an abbreviation. Carregar checks the ID,
 * runs the load procedure and passes the first row to _Carregar_Campos, which copies the three
 * columns. Carregar_Todos is a static query that hands back the raw DataSet with every model.
 */
using System;
using System.Data;
using CALTARIX;
using CALTARIX.Exceptions;


namespace BriveVan.Objetos
{
   public class clsModelo_Fiscal : ClasseBase
   {
      #region Propriedades
      private string myID = string.Empty; 
      private string myNome = string.Empty; 
      private string mySigla = string.Empty; 

      public string Sigla
      {
         get { return mySigla; }
         set { mySigla = value; }
      }

      public string Nome
      {
         get { return myNome; }
         set { myNome = value; }
      }

      public string ID
      {
         get { return myID; }
         set { myID = value; }
      }
      #endregion Propriedades


      #region Construtores
      /// <summary>
      /// The parameterless constructor passes a null session. The cast picks the base constructor
      /// that takes only a session.
      /// </summary>
      public clsModelo_Fiscal() : base((clsSessao)null) { }
      public clsModelo_Fiscal(clsSessao objSessao)
         : base(objSessao)
      { }

      public clsModelo_Fiscal(clsSessao objSessao, string sString_Conexao)
         : base(objSessao, sString_Conexao)
      { }

      public clsModelo_Fiscal(clsSessao objSessao, ConexaoSqlClient objConexao)
         : base(objSessao, objConexao)
      { }
      #endregion Construtores



      #region Métodos
      private void Salvar()
      {
      }

      /// <summary>
      /// Returns false and leaves the fields unchanged when no row comes back. A blank ID throws
      /// before the query. The ID is sent as VarChar text exactly as it is held.
      /// </summary>
      public bool Carregar()
      {
         if (string.IsNullOrWhiteSpace(myID))
            throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

         Stored_Procedure objSP = new Stored_Procedure("sp_EVRANO_clsModelo_Fiscal_Carregar_ID");
         objSP.Adicionar_Parametro("@ID", System.Data.SqlDbType.VarChar, myID);

         try
         {
            myConexao.Carregar_Stored_Procedure(objSP,
                                     ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
         }
         catch (Exception e)
         {
            throw Erros.Traduzir_Erro(e);
         }

         if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            _Carregar_Campos(objSP.Retorno_DataSet);

         bool bReturn = (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0);

         objSP.Retorno_DataSet.Dispose();
         objSP = null;

         return bReturn;
      }

      private void _Carregar_Campos(DataSet dsQry)
      {
         myCarregado = true;

         myID = dsQry.Tables[0].Rows[0]["fimo_pkey"].ToString();
         myNome = dsQry.Tables[0].Rows[0]["fimo_desc"].ToString();
         mySigla = dsQry.Tables[0].Rows[0]["fimo_sigla"].ToString();
      }

      /// <summary>
      /// Static, so the caller supplies the connection. The returned DataSet is not disposed here
      /// and belongs to the caller. Errors from the call reach the caller as they are, without
      /// going through Erros.Traduzir_Erro.
      /// </summary>
      public static DataSet Carregar_Todos(ConexaoSqlClient objConexao)
      {
         Stored_Procedure objSP = new Stored_Procedure("sp_clsModelo_Fiscal_Carregar_Todos");
         objConexao.Carregar_Stored_Procedure(objSP);
         return objSP.Retorno_DataSet;
      }
      #endregion Métodos
   }
}
