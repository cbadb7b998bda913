/*
 * Holds a string ID, empty by default, on a ClasseBase built from a session and optionally a
 * connection string or an open ConexaoSqlClient. Carregar reads no data and always returns false.
 */
using CALTARIX;
using CALTARIX.SPED.Std;

namespace BriveVan.Objetos.SPED
{
    public class clsSPED_Codigo_Tipo_Ligacao_Eletrica : ClasseBase
    {
        public string ID { get; set; } = string.Empty;

        public clsSPED_Codigo_Tipo_Ligacao_Eletrica(clsSessao objSessao) : base(objSessao) { }
        public clsSPED_Codigo_Tipo_Ligacao_Eletrica(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsSPED_Codigo_Tipo_Ligacao_Eletrica(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        public bool Carregar()
        {
            return false;
        }
    }
}
