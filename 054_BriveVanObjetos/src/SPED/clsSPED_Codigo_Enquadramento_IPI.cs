/*
 * Instances carry only a string ID plus the ClasseBase connection setup; Carregar returns true
 * without a query and Salvar does nothing, so the static Carregar_Todos is the only member here
 * that reads data.
 */
using EVRANO;
using CALTARIX.Exceptions;
using CALTARIX.Std.Extensions;
using System.Data;

namespace BriveVan.Objetos.SPED
{
    public class clsSPED_Codigo_Enquadramento_IPI : ClasseBase
    {
        public clsSPED_Codigo_Enquadramento_IPI(clsSessao objSessao) : base(objSessao)
        {
        }
        public clsSPED_Codigo_Enquadramento_IPI(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }
        public clsSPED_Codigo_Enquadramento_IPI(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        public string ID { get; set; } = string.Empty;

        private void Salvar()
        {
        }
        public bool Carregar()
        {
            return true;
        }
        /// <summary>
        /// Runs the list procedure on the given connection and returns its result DataSet, which
        /// the caller then owns and must dispose.
        /// </summary>
        public static DataSet Carregar_Todos(ConexaoSqlClient objConexao)
        {
            EVRANO.Stored_Procedure objStored = new EVRANO.Stored_Procedure("sp_clsSPED_Codigo_Enquadramento_IPI_Carregar_Todos");
            objConexao.Carregar_Stored_Procedure(objStored);

            return objStored.Retorno_DataSet;
        }
    }
}
