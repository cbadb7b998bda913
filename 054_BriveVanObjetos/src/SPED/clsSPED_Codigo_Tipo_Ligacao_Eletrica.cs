/*
 * Carries a string ID that starts empty and passes each of its three constructor forms (session,
 * connection string, open connection) to ClasseBase; Carregar returns false and reads no data.
 */
using EVRANO;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos.SPED
{
    public class clsSPED_Codigo_Tipo_Ligacao_Eletrica : ClasseBase
    {
        public clsSPED_Codigo_Tipo_Ligacao_Eletrica(clsSessao objSessao) : base(objSessao)
        {
        }
        public clsSPED_Codigo_Tipo_Ligacao_Eletrica(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }
        public clsSPED_Codigo_Tipo_Ligacao_Eletrica(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        public string ID { get; set; } = string.Empty;

        public bool Carregar()
        {
            return false;
        }
    }
}
