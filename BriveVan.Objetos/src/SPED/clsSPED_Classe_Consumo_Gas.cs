/*
 * Holds an ID string on top of ClasseBase, whose constructors take a session plus optionally a
 * connection string or open connection; Carregar does no work and always returns false.
 */
namespace BriveVan.Objetos.SPED
{
    public class clsSPED_Classe_Consumo_Gas : ClasseBase
    {
        #region Construtores

        public clsSPED_Classe_Consumo_Gas(clsSessao objSessao) : base(objSessao){ }
        public clsSPED_Classe_Consumo_Gas(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsSPED_Classe_Consumo_Gas(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao){ }

        #endregion

        #region Propiedades

        public string ID { get; set; } = string.Empty;

        #endregion

        #region Métodos 

        public bool Carregar() => false;

        #endregion
    }
}
