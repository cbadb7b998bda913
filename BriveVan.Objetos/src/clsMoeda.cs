/*
 * Represents a currency identified by Pkey, with an optional numeric ID. It also offers a static
 * listing filtered by local or foreign currency, and it records and looks up daily exchange rates.
 * Carregar and _Carregar_Campos fill the instance from a single stored-procedure row.
 * Registrar_Cotacao uses the instance's Pkey and session. The static Carregar_Todos and
 * Pegar_Cotacao work on any connection the caller passes in, with no instance needed.
 */
using System;
using System.Data;
using CALTARIX;
using CALTARIX.Exceptions;


namespace BriveVan.Objetos
{
   public class clsMoeda : ClasseBase
   {
      #region Classes internas
      public enum eCarregarTodosOpt
      {
         Todos,
         Apenas_Moeda_Local,
         Apenas_Moeda_Externa
      }
      #endregion Classes internas


      /// <summary>
      /// int.MinValue marks the ID as not set. Carregar then sends a database null instead of the
      /// number.
      /// </summary>
      public int ID
      {
         get;
         set;
      } = int.MinValue;

      public string Pkey
      {
         get;
         set;
      } = string.Empty;

      public string Descricao
      {
         get;
         set;
      } = string.Empty;

      public string Simbolo
      {
         get;
         set;
      } = string.Empty;




      #region Construtores
      public clsMoeda(clsSessao objSessao)
         : base(objSessao)
      { }

      public clsMoeda(clsSessao objSessao, string sString_Conexao)
         : base(objSessao, sString_Conexao)
      { }

      public clsMoeda(clsSessao objSessao, ConexaoSqlClient objConexao)
         : base(objSessao, objConexao)
      { }
      #endregion Construtores



      #region Métodos
      private void Salvar()
      {
      }

      /// <summary>
      /// Pkey is required. ID narrows the lookup only when it has been set. Returns true when a row
      /// was found, and only in that case are the fields replaced with the row's values, which are
      /// not trimmed.
      /// </summary>
      public bool Carregar()
      {
         if (string.IsNullOrWhiteSpace(Pkey))
            throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Pkey"));

         Stored_Procedure objSP = new Stored_Procedure("sp_clsMoeda_Carregar_ID");
         objSP.Adicionar_Parametro("@mone_pkey", SqlDbType.VarChar, Pkey);
         // Sending DBNull rather than int.MinValue tells the procedure that no ID was given.
         if (ID != int.MinValue)
            objSP.Adicionar_Parametro("@mone_id", SqlDbType.Int, ID);
         else
            objSP.Adicionar_Parametro("@mone_id", SqlDbType.Int, DBNull.Value);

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

         ID = Convert.ToInt32(dsQry.Tables[0].Rows[0]["mone_id"]);
         Pkey = dsQry.Tables[0].Rows[0]["mone_pkey"].ToString();
         Descricao = dsQry.Tables[0].Rows[0]["mone_desc"].ToString();
         Simbolo = dsQry.Tables[0].Rows[0]["mone_symb"].ToString();
      }

      /// <summary>
      /// Each option maps to a bit parameter: true for local currencies only, false for foreign
      /// ones only, and null for all. Any unknown value also maps to null. The returned DataSet is
      /// not disposed here, so the caller owns it. Database errors are not translated in this
      /// method.
      /// </summary>
      public static DataSet Carregar_Todos(ConexaoSqlClient objConexao, eCarregarTodosOpt opt = eCarregarTodosOpt.Todos)
      {
         Stored_Procedure objSP = new Stored_Procedure("sp_clsMoeda_Carregar_Todos");
         if (opt == eCarregarTodosOpt.Todos)
            objSP.Adicionar_Parametro("@mone_moeda_local", SqlDbType.Bit, DBNull.Value);
         else if (opt == eCarregarTodosOpt.Apenas_Moeda_Local)
            objSP.Adicionar_Parametro("@mone_moeda_local", SqlDbType.Bit, true);
         else if (opt == eCarregarTodosOpt.Apenas_Moeda_Externa)
            objSP.Adicionar_Parametro("@mone_moeda_local", SqlDbType.Bit, false);
         else
            objSP.Adicionar_Parametro("@mone_moeda_local", SqlDbType.Bit, DBNull.Value);

         objConexao.Carregar_Stored_Procedure(objSP);
         return objSP.Retorno_DataSet;
      }

      /// <summary>
      /// Stores the value for the given day under this currency's Pkey and sends the current
      /// session's ID with it. The date goes as SmallDateTime, which SQL Server stores only to the
      /// minute.
      /// </summary>
      public void Registrar_Cotacao(DateTime Data, decimal dValor)
      {
         if (string.IsNullOrWhiteSpace(Pkey))
            throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

         Stored_Procedure objSP = new Stored_Procedure("sp_clsMoeda_Registrar_Cotacao");
         objSP.Adicionar_Parametro("@moqu_mone_fkey", SqlDbType.Char, Pkey);
         objSP.Adicionar_Parametro("@moqu_dia", SqlDbType.SmallDateTime, Data);
         objSP.Adicionar_Parametro("@moqu_valu", SqlDbType.Money, dValor);
         objSP.Adicionar_Parametro("@sessa_id", SqlDbType.Int, mySessao.ID);

         myConexao.Executar_Stored_Procedure(objSP);
      }

      /// <summary>
      /// Returns false and sets dValor to 0 when no rate exists for that currency and day. Check
      /// the return value rather than testing for zero, because a stored rate of 0 would also give
      /// 0.
      /// </summary>
      public static bool Pegar_Cotacao(ConexaoSqlClient objConexao, string sID_Moeda, DateTime Data, out decimal dValor)
      {
         Stored_Procedure objSP = new Stored_Procedure("sp_clsMoeda_Pegar_Cotacao");
         objSP.Adicionar_Parametro("@moqu_mone_fkey", SqlDbType.Char, sID_Moeda);
         objSP.Adicionar_Parametro("@moqu_dia", SqlDbType.SmallDateTime, Data);
         objConexao.Carregar_Stored_Procedure(objSP);

         if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
         {
            dValor = Convert.ToDecimal(objSP.Retorno_DataSet.Tables[0].Rows[0]["moqu_valu"]);
            return true;
         }

         dValor = 0;
         return false;
      }
      #endregion Métodos
   }
}
