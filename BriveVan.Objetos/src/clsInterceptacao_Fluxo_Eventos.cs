/*
 * Reads the interception entries for an event-flow tag and turns each row into a plain object with
 * a description, an associated directive and a restriction type. Unlike the other entity classes
 * it does not derive from ClasseBase and holds no connection; the static Pegar_Retornos takes one
 * as a parameter.
 */
using static CALTARIX.ConexaoSqlClient;
using CALTARIX;
using System;
using System.Collections.Generic;
using System.Data;

namespace BriveVan.Objetos
{
    public class clsInterceptacao_Fluxo_Eventos
    {
        #region Classes Auxiliares

        public enum eRestricao
        {
            Exibir_Alerta = 0,
            Aguardando_Autorizacao = 1,
            Nao_Permitido = 2
        }

        #endregion

        #region Atributos e Propriedades

        /// <summary>
        /// Derived from Tipo_Int on each read. A C# enum cast does no range check, so a value
        /// outside 0 to 2 yields an unnamed eRestricao.
        /// </summary>
        public eRestricao Tipo => (eRestricao)Tipo_Int;

        public string Descricao { get; set; } = string.Empty;

        public string Diretiva_Associada { get; set; } = string.Empty;

        public int Tipo_Int { get; set; } = 0;

        #endregion

        #region Métodos Estáticos
        /// <summary>
        /// Returns one object per row of the first result table, in the order returned, or an empty
        /// list when no rows come back. Procedure errors are not translated here.
        /// </summary>
        public static List<clsInterceptacao_Fluxo_Eventos> Pegar_Retornos(ConexaoSqlClient objConexao, Guid iflx_tag)
        {
            List<clsInterceptacao_Fluxo_Eventos> arrRetornos_Diretivas = new List<clsInterceptacao_Fluxo_Eventos>();

            CALTARIX.Stored_Procedure cmdTemp = new CALTARIX.Stored_Procedure("sp_clsInterceptacao_Fluxo_Eventos_Pegar_Retornos");

            cmdTemp.Adicionar_Parametro("@ifevt_tag", SqlDbType.UniqueIdentifier, iflx_tag);

            objConexao.Carregar_Stored_Procedure(cmdTemp);

            foreach (DataRow rowTemp in cmdTemp.Retorno_DataSet.Tables[0].Rows)
            {
                clsInterceptacao_Fluxo_Eventos oDe_Para_Diretivas_Retorno = new clsInterceptacao_Fluxo_Eventos()
                {
                    Descricao = Convert.ToString(rowTemp["ifevt_descricao"]),
                    Diretiva_Associada = Convert.ToString(rowTemp["ifevt_diretiva"]),
                    Tipo_Int = Convert.ToInt32(rowTemp["ifevt_tipo"])
                };

                arrRetornos_Diretivas.Add(oDe_Para_Diretivas_Retorno);
            }

            return arrRetornos_Diretivas;
        }
        #endregion
    }
}
