using System;
using System.Data;
using EVRANO;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Categorias para eventos de follow-up
    /// </summary>
    public class clsEvento_FollowUp_Categoria : ClasseBase
    {
        #region Enumeradores
        /// <summary>
        /// Lista de opções que relacionam a visão de um evento de follow-up. Não se tratam de bandeiras, pois tratam de exibição. Quando o Follow-Up se trata de Liberado, da OS, deve ser utilizado os dois campos (Follow-Up->OS->Lib Faturamento)
        /// </summary>
        public enum eBool
        {
            /// <summary>
            /// A three-state filter. Indiferente sends DBNull so the procedure applies no filter on
            /// that column; Sim and Nao become the characters "1" and "0".
            /// </summary>
            Indiferente = -1,
            Nao = 0,
            Sim = 1
        }
        #endregion

        /// <summary>
        /// ID da categoria
        /// </summary>
        public string ID { get; set; } = string.Empty;
        /// <summary>
        /// Nome da categoria
        /// </summary>
        public string Nome { get; set; } = string.Empty;

        public clsEvento_FollowUp_Categoria(clsSessao objSessao) : base(objSessao)
        {
        }

        public clsEvento_FollowUp_Categoria(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public clsEvento_FollowUp_Categoria(clsSessao objSessao,
                                            ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {

        }

        public void Carregar()
        {

        }

        /// <summary>
        /// Busca TODAS as categores cadastrdas no sistema
        /// </summary>
        public static DataSet Carregar_Todos(ConexaoSqlClient objConexao)
        {
            // With both filters set to Indiferente, every category is returned.
            return Carregar_Todos(objConexao, eBool.Indiferente, eBool.Indiferente);
        }
        /// <summary>
        /// Busca TODAS as categores cadastrdas no sistema
        /// </summary>
        public static DataSet Carregar_Todos(ConexaoSqlClient objConexao, eBool Exibir_Evento_Livre, eBool Exibir_Evento_OS)
        {
            Stored_Procedure objSP = new Stored_Procedure("sp_clsEvento_FollowUp_Categoria_Carregar_Todos");
            if (Exibir_Evento_Livre != eBool.Indiferente)
                objSP.Adicionar_Parametro("@crmc_visivel_livre", SqlDbType.Char, Exibir_Evento_Livre == eBool.Sim ? "1" : "0", false);
            else
                objSP.Adicionar_Parametro("@crmc_visivel_livre", SqlDbType.Char, DBNull.Value, false);
            if (Exibir_Evento_OS != eBool.Indiferente)
                objSP.Adicionar_Parametro("@crmc_visivel_os", SqlDbType.Char, Exibir_Evento_OS == eBool.Sim ? "1" : "0", false);
            else
                objSP.Adicionar_Parametro("@crmc_visivel_os", SqlDbType.Char, DBNull.Value, false);
            // The caller receives the DataSet as returned and is responsible for disposing it.
            objConexao.Carregar_Stored_Procedure(objSP);
            return objSP.Retorno_DataSet;
        }
    }
}
