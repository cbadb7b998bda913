/*
 * Loads follow-up categories as a DataSet through a stored procedure, optionally filtered by two
 * visibility flags. An instance holds only an ID and a name.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using System;
using System.Data;

namespace BriveVan.Objetos
{
    public class clsEvento_FollowUp_Categoria : ClasseBase
    {
        #region ENUM's

        /// <summary>
        /// Three-state filter: Sim and Nao narrow the list, while Indiferente leaves that flag
        /// unfiltered.
        /// </summary>
        public enum eBool
        {
            Indiferente = -1,
            Nao = 0,
            Sim = 1
        }

        #endregion

        #region OPERADORES Get / Set

        public string ID { get; set; } = string.Empty;
        public string Nome { get; set; } = string.Empty;

        #endregion



        #region CONSTRUTORES

        public clsEvento_FollowUp_Categoria(clsSessao objSessao) : base(objSessao)
        {
        }

        public clsEvento_FollowUp_Categoria(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public clsEvento_FollowUp_Categoria(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        #endregion



        public void Carregar()
        {
        }

        //=============================================================================================================================================

        public static DataSet Carregar_Todos(ConexaoSqlClient objConexao)
        {
            // Both filters default to Indiferente, so this overload sends two NULL parameters.
            return Carregar_Todos(objConexao, eBool.Indiferente, eBool.Indiferente);
        }

        public static DataSet Carregar_Todos(ConexaoSqlClient objConexao, eBool Exibir_Evento_Livre, eBool Exibir_Evento_OS)
        {
            Stored_Procedure objSP = new Stored_Procedure("sp_clsEvento_FollowUp_Categoria_Carregar_Todos");
            // Each flag becomes a one-character "1" or "0", or DBNull when Indiferente, so both
            // parameters are always sent. For example, Exibir_Evento_Livre = Sim with
            // Exibir_Evento_OS = Indiferente sends "1" and NULL.
            if (Exibir_Evento_Livre != eBool.Indiferente)
                objSP.Adicionar_Parametro("@crmc_visivel_livre", SqlDbType.Char, Exibir_Evento_Livre == eBool.Sim ? "1" : "0");
            else
                objSP.Adicionar_Parametro("@crmc_visivel_livre", SqlDbType.Char, DBNull.Value);
            if (Exibir_Evento_OS != eBool.Indiferente)
                objSP.Adicionar_Parametro("@crmc_visivel_os", SqlDbType.Char, Exibir_Evento_OS == eBool.Sim ? "1" : "0");
            else
                objSP.Adicionar_Parametro("@crmc_visivel_os", SqlDbType.Char, DBNull.Value);

            objConexao.Carregar_Stored_Procedure(objSP);

            // The DataSet is returned undisposed, so the caller owns it. Exceptions from the call
            // reach the caller without passing through Erros.Traduzir_Erro.
            return objSP.Retorno_DataSet;
        }
    }
}
