/*
 * Carries an ID string over ClasseBase, built from a session and optionally a connection string or
 * open connection; Carregar does no loading and always returns false, leaving ID unchanged.
 */
namespace BriveVan.Objetos.SPED
{
    public class clsSPED_Codigo_Grupo_Tensao : ClasseBase
    {
        #region Construtores

        public clsSPED_Codigo_Grupo_Tensao(clsSessao objSessao) : base(objSessao){ }
        public clsSPED_Codigo_Grupo_Tensao(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsSPED_Codigo_Grupo_Tensao(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao){ }

        #endregion

        #region Propriedades

        public string ID { get; set; } = string.Empty;

        #endregion

        #region Metodos

        public bool Carregar() => false;

        #endregion
    }
}
