/*
 * Exposes an ID on top of ClasseBase, plus a static Carregar_Todos that runs the stored procedure
 * sp_clsSPED_Codigo_Enquadramento_IPI_Carregar_Todos over a caller-supplied connection and returns
 * its DataSet. Carregar does no work and always returns true.
 */
using System.Data;

namespace BriveVan.Objetos.SPED
{
    public class clsSPED_Codigo_Enquadramento_IPI : ClasseBase
    {
        #region Construtores

        public clsSPED_Codigo_Enquadramento_IPI(clsSessao objSessao) : base(objSessao){ }

        public clsSPED_Codigo_Enquadramento_IPI(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }

        public clsSPED_Codigo_Enquadramento_IPI(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao){ }

        #endregion

        #region Propriedades

        public string ID { get; set; } = string.Empty;

        #endregion

        #region Metodos

        private void Salvar()
        {
        }

        public bool Carregar() => true;

        /// <summary>
        /// Needs no instance. The procedure is run with no parameters, and the result is read from
        /// the procedure object after Carregar_Stored_Procedure has executed on the given
        /// connection.
        /// </summary>
        public static DataSet Carregar_Todos(CALTARIX.ConexaoSqlClient objConexao)
        {
            CALTARIX.Stored_Procedure objStored_Parametros = new CALTARIX.Stored_Procedure("sp_clsSPED_Codigo_Enquadramento_IPI_Carregar_Todos");
            objConexao.Carregar_Stored_Procedure(objStored_Parametros);
            return objStored_Parametros.Retorno_DataSet;
        }

        #endregion
    }
}
