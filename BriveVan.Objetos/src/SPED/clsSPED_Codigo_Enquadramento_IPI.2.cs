/*
 * Holds a string ID on a ClasseBase built from a session and optionally a connection string or an
 * open connection. Carregar always returns true without loading anything. The static
 * Carregar_Todos runs a stored procedure on the supplied connection and returns its result.
 */
using CALTARIX;
using CALTARIX.SPED.Std;
using System.Data;

namespace BriveVan.Objetos.SPED
{
    public class clsSPED_Codigo_Enquadramento_IPI : ClasseBase
    {
        public string ID { get; set; } = string.Empty;

        public clsSPED_Codigo_Enquadramento_IPI(clsSessao objSessao) : base(objSessao) { }
        public clsSPED_Codigo_Enquadramento_IPI(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsSPED_Codigo_Enquadramento_IPI(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        private void Salvar()
        {
        }

        public bool Carregar()
        {
            return true;
        }

        /// <summary>
        /// Needs no instance or session; the procedure runs with no parameters, and its DataSet is
        /// read from Retorno_DataSet after Carregar_Stored_Procedure returns.
        /// </summary>
        public static DataSet Carregar_Todos(ConexaoSqlClient objConexao)
        {
            Stored_Procedure objSP;
            objSP = new Stored_Procedure("sp_clsSPED_Codigo_Enquadramento_IPI_Carregar_Todos");
            objConexao.Carregar_Stored_Procedure(objSP);

            return objSP.Retorno_DataSet;
        }
    }
}
