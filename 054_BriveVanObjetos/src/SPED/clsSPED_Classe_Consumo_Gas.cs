/*
 * Holds a string ID, empty by default, and forwards its three constructors (session only, with a
 * connection string, or with an open connection) to ClasseBase; Carregar returns false without
 * reading anything.
 */
using EVRANO;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos.SPED
{
    public class clsSPED_Classe_Consumo_Gas : ClasseBase
    {
        public clsSPED_Classe_Consumo_Gas(clsSessao objSessao) : base(objSessao)
        {
        }
        public clsSPED_Classe_Consumo_Gas(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }
        public clsSPED_Classe_Consumo_Gas(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        public string ID { get; set; } = string.Empty;

        public bool Carregar()
        {
            return false;
        }
    }
}
