/*
 * Keeps a string ID, empty by default, and hands its three constructors (session only, connection
 * string, open connection) to ClasseBase; Carregar returns false without reading anything.
 */
using EVRANO;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos.SPED
{
    public class clsSPED_Codigo_Grupo_Tensao : ClasseBase
    {
        public clsSPED_Codigo_Grupo_Tensao(clsSessao objSessao) : base(objSessao)
        {
        }
        public clsSPED_Codigo_Grupo_Tensao(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }
        public clsSPED_Codigo_Grupo_Tensao(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        public string ID { get; set; } = string.Empty;

        public bool Carregar()
        {
            return false;
        }
    }
}
