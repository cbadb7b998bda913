/*
 * Holds one row of the CRM_Classificacao_Alinhamento table in ID and Nome, with ID starting at
 * int.MinValue as its not-set marker. The static Carregar_Todos runs a stored procedure on a
 * connection the caller passes in and returns the resulting DataSet.
 */
using System.Data;
using System.Data.SqlClient;
using EVRANO;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Esta classe representa a tabela: [CRM_Classificacao_Alinhamento].
    /// </summary>
    public class clsCRM_Classificacao_Alinhamento : ClasseBase
    {
        #region Campos

        /// <summary>
        /// Este campo representa o campo: [ID] da tabela:
        ///                                [CRM_Classificacao_Alinhamento].
        /// </summary>
        public int ID { get; set; } = int.MinValue;

        /// <summary>
        /// Este campo representa o campo: [Nome] da tabela:
        ///                                [CRM_Classificacao_Alinhamento].
        /// </summary>
        public string Nome { get; set; } = string.Empty;

        #endregion
        #region Construtores

        /// <summary>
        /// Each constructor hands the session to ClasseBase, along with a connection string or a
        /// connection when one is given.
        /// </summary>
        public clsCRM_Classificacao_Alinhamento(clsSessao objSessao)
            : base(objSessao)
        {
        }

        public clsCRM_Classificacao_Alinhamento(clsSessao objSessao, string sString_Conexao)
            : base(objSessao, sString_Conexao)
        {
        }

        public clsCRM_Classificacao_Alinhamento(clsSessao objSessao, ConexaoSqlClient objConexao)
            : base(objSessao, objConexao)
        {
        }

        #endregion

        #region Procedimentos internos

        public void Salvar()
        {
        }

        #endregion

        #region Procedimentos gerais

        public void Carregar()
        {
        }

        #endregion
        #region Procedimentos específicos

        /// <summary>
        /// Static, so it needs no instance or session. The caller supplies the connection and owns
        /// it.
        /// </summary>
        public static DataSet Carregar_Todos(ConexaoSqlClient objConexao)
        {
            Stored_Procedure objSP = new Stored_Procedure("sp_clsCRM_Classificacao_Alinhamento_Carregar_Todos");
            objConexao.Carregar_Stored_Procedure(objSP);
            // The DataSet is not disposed here, so the caller owns it once it is returned.
            return objSP.Retorno_DataSet;
        }
        #endregion
    }
}
