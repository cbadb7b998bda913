/*
 * Holds an ID string on top of ClasseBase, constructed from a session alone or with a connection
 * string or open connection; Carregar performs no work and always returns false, so ID stays as
 * set.
 */
namespace BriveVan.Objetos.SPED
{
    public class clsSPED_Codigo_Tipo_Ligacao_Eletrica : ClasseBase
    {
        #region Construtores
       
        public clsSPED_Codigo_Tipo_Ligacao_Eletrica(clsSessao objSessao) : base(objSessao){ }
        public clsSPED_Codigo_Tipo_Ligacao_Eletrica(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsSPED_Codigo_Tipo_Ligacao_Eletrica(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao){ }

        #endregion

        #region Propriedades

        public string ID { get; set; } = string.Empty;

        #endregion

        #region Metodo

        public bool Carregar() => false;

        #endregion
    }
}
