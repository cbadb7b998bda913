/*
 * Serves the follow-up event categories as a DataSet from a stored procedure, with two optional
 * three-state filters passed as @crmc_visivel_livre and @crmc_visivel_os. Instances only carry ID
 * and Nome, while the loading is static and takes the connection as an argument.
 */
using CALTARIX;
using CALTARIX.FCI;
using System;
using System.Data;

namespace BriveVan.Objetos
{

    public class clsEvento_FollowUp_Categoria : ClasseBase
    {
        /// <summary>
        /// Three-state flag for the filters: Sim and Nao become the char values "1" and "0", while
        /// Indiferente sends DBNull.
        /// </summary>
        public enum eBool
        {
            Indiferente = -1,
            Nao = 0,
            Sim = 1,
        }

        #region "MAPEAMENTO"

        public string ID { get; set; } = string.Empty;
        public string Nome { get; set; } = string.Empty;
        #endregion

        #region "CONSTRUTORES"

        public clsEvento_FollowUp_Categoria(clsSessao objSessao) : base(objSessao)
        { }

        public clsEvento_FollowUp_Categoria(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        { }

        public clsEvento_FollowUp_Categoria(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        { }

        #endregion

        #region "CARREGADORES"

        public void Carregar()
        { }

        public static DataSet Carregar_Todos(ConexaoSqlClient objConexao)
        {
            // Both filters are set to Indiferente, so both parameters are sent as DBNull.
            return Carregar_Todos(objConexao, 
                                  eBool.Indiferente,
                                  eBool.Indiferente);
        }

        /// <summary>
        /// Each filter maps to one Char parameter; for example, Exibir_Evento_Livre = Sim with
        /// Exibir_Evento_OS = Indiferente sends "1" and DBNull.
        /// </summary>
        public static DataSet Carregar_Todos(ConexaoSqlClient objConexao, eBool Exibir_Evento_Livre, eBool Exibir_Evento_OS)
        {
            Stored_Procedure objSP = new Stored_Procedure("sp_clsEvento_FollowUp_Categoria_Carregar_Todos");

            //Parâmetros
            if (Exibir_Evento_Livre != eBool.Indiferente)
                objSP.Adicionar_Parametro("@crmc_visivel_livre", SqlDbType.Char, Exibir_Evento_Livre == eBool.Sim ? "1" : "0");
            else
                objSP.Adicionar_Parametro("@crmc_visivel_livre", SqlDbType.Char, DBNull.Value);

            if (Exibir_Evento_OS != eBool.Indiferente)
                objSP.Adicionar_Parametro("@crmc_visivel_os", SqlDbType.Char, Exibir_Evento_OS == eBool.Sim ? "1" : "0");
            else
                objSP.Adicionar_Parametro("@crmc_visivel_os", SqlDbType.Char, DBNull.Value);

            // Failures here are not wrapped by Erros.Traduzir_Erro and reach the caller unchanged.
            objConexao.Carregar_Stored_Procedure(objSP);

            // The DataSet is returned undisposed, so the caller owns it and must dispose it.
            return objSP.Retorno_DataSet;
        }

        #endregion

    }
}
