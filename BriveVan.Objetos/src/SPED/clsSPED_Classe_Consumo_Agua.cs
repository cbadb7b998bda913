/*
 * Carries an ID string on top of ClasseBase, built from a session and optionally a connection
 * string or an open connection; Carregar does no work and always returns false.
 */
namespace BriveVan.Objetos.SPED
{
    public class clsSPED_Classe_Consumo_Agua : ClasseBase
    {
        #region Construtores

        public clsSPED_Classe_Consumo_Agua(clsSessao objSessao) : base(objSessao){ }
        public clsSPED_Classe_Consumo_Agua(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsSPED_Classe_Consumo_Agua(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao){ }

        #endregion

        #region Propriedades

        public string ID { get; set; } = string.Empty;

        #endregion

        #region Métodos

        public bool Carregar() => false;

        #endregion
    }
}
