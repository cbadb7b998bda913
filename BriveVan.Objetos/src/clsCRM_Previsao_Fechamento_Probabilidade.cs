/*
 * Holds a closing-forecast probability's ID and name on top of ClasseBase. The static
 * Carregar_Todos runs the matching list stored procedure on a connection supplied by the caller
 * and returns the DataSet it produces.
 */
using System.Data;
using CALTARIX;
using CALTARIX.Extensions;
using static CALTARIX.ConexaoSqlClient;

namespace BriveVan.Objetos
{
   public class clsCRM_Previsao_Fechamento_Probabilidade : ClasseBase
   {
      #region Propriedades

      /// <summary>
      /// A blank string means no ID has been assigned.
      /// </summary>
      public string ID { get; set; } = string.Empty;

      public string Nome { get; set; } = string.Empty;

      #endregion

      #region Construtores

      public clsCRM_Previsao_Fechamento_Probabilidade(clsSessao objSessao) : base(objSessao) { }

      public clsCRM_Previsao_Fechamento_Probabilidade(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }

      public clsCRM_Previsao_Fechamento_Probabilidade(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

      #endregion

      #region Métodos

      public void Salvar() { }

      public void Carregar() { }

      /// <summary>
      /// The procedure name here must match the one in the database exactly. Exceptions reach the
      /// caller untranslated, and the caller owns the returned DataSet.
      /// </summary>
      public static DataSet Carregar_Todos(CALTARIX.ConexaoSqlClient objConexao)
      {
         Stored_Procedure objProcedure = new Stored_Procedure("sp_CRM_Previsao_Fechamento_Probabilidade_Carregar_Todos");
         objConexao.Carregar_Stored_Procedure(objProcedure);
         return objProcedure.Retorno_DataSet;
      }

      #endregion
   }

}
