/*
 * Holds an alignment classification's numeric ID and name on top of ClasseBase. The static
 * Carregar_Todos runs the matching list stored procedure on a connection supplied by the caller
 * and returns the resulting DataSet unchanged.
 */
using System.Data;
using CALTARIX;
using CALTARIX.Extensions;
using static CALTARIX.ConexaoSqlClient;

namespace BriveVan.Objetos
{
   public class clsCRM_Classificacao_Alinhamento : ClasseBase
   {
      #region Propriedades

      /// <summary>
      /// int.MinValue means no ID has been assigned.
      /// </summary>
      public int ID { get; set; } = int.MinValue;

      public string Nome { get; set; } = string.Empty;

      #endregion

      #region Construtores

      public clsCRM_Classificacao_Alinhamento(clsSessao objSessao) : base(objSessao) { }

      public clsCRM_Classificacao_Alinhamento(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }

      public clsCRM_Classificacao_Alinhamento(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

      #endregion

      #region Métodos

      public void Salvar() { }

      public void Carregar() { }

      /// <summary>
      /// Exceptions from the connection reach the caller untranslated, and the caller owns the
      /// returned DataSet.
      /// </summary>
      public static DataSet Carregar_Todos(CALTARIX.ConexaoSqlClient objConexao)
      {
         Stored_Procedure objProcedure = new Stored_Procedure("sp_clsCRM_Classificacao_Alinhamento_Carregar_Todos");
         objConexao.Carregar_Stored_Procedure(objProcedure);
         return objProcedure.Retorno_DataSet;
      }

      #endregion
   }

}
