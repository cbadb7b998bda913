/*
 * Holds an opportunity product's numeric ID and name on top of ClasseBase. Its three constructors
 * take a session plus, optionally, a connection string or an existing connection, and pass them
 * unchanged to the base class.
 */
using CALTARIX;

namespace BriveVan.Objetos
{
   public class clsCRM_Oportunidade_Produto : ClasseBase
   {
      #region Propriedades

      /// <summary>
      /// int.MinValue means no ID has been assigned.
      /// </summary>
      public int ID { get; set; } = int.MinValue;

      public string Nome { get; set; } = string.Empty;

      #endregion

      #region Construtores

      public clsCRM_Oportunidade_Produto(clsSessao objSessao) : base(objSessao) { }

      public clsCRM_Oportunidade_Produto(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }

      public clsCRM_Oportunidade_Produto(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

      #endregion

      #region Métodos

      public void Salvar() { }

      public void Carregar() { }

      #endregion
   }

}
