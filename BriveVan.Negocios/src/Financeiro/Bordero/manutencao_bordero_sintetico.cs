/*
 * Loads the synthetic bordero grid: Bordero_Filtro holds the date type, date range and validation
 * situation, and Atualizar_Grid sends them to a stored procedure and maps each row into a
 * Manutencao_Bordero_Sintetico_GridCol. When a row has bank request data, its bank state becomes
 * text through Manutencao_Bordero_Envios_GridCol.Texto_Estado_Bordero, with request and payment
 * counts added. Errors are returned instead of thrown, and a failure after cancellation is
 * reported as OperationCanceledException.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Data;
using BriveVan.Objetos;
using CALTARIX.Extensions;

namespace BriveVan.Negocios.Financeiro.Bordero
{
    #region Bordero_Filtro
    public class Bordero_Filtro
    {
        #region Enumeradores
        public enum eTipoData
        {
            Emissao,
            Validacao
        }

        public enum eSituacao
        {
            Todos,
            Validados,
            Nao_Validados
        }
        #endregion

        #region Propriedades
        public eTipoData Tipo_Data { get; set; }
        public eSituacao Situacao { get; set; }
        public DateTime Data_Inicial { get; set; } = DateTime.MinValue;
        public DateTime Data_Final { get; set; } = DateTime.MinValue;
        /// <summary>
        /// When false, both dates go as NULL and Data_Inicial and Data_Final are ignored.
        /// </summary>
        public bool Data_Preenchida { get; set; }
        #endregion
    }
    #endregion

    public class Manutencao_Bordero_Sintetico : ClasseBaseConexao
    {
        #region Propriedades
        /// <summary>
        /// Created once and exposed without a setter, so callers change its properties instead of
        /// replacing the filter.
        /// </summary>
        private Bordero_Filtro myFiltros = new Bordero_Filtro();
        public Bordero_Filtro Filtros { get { return myFiltros; } }

        public List<Manutencao_Bordero_Sintetico_GridCol> Itens { get; private set; } = new List<Manutencao_Bordero_Sintetico_GridCol>();
        #endregion

        #region Construtores
        public Manutencao_Bordero_Sintetico(clsSessao objSessao) : base(objSessao) { }
        public Manutencao_Bordero_Sintetico(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public Manutencao_Bordero_Sintetico(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
        #endregion

        #region Atualizar_Grid
        public Exception Atualizar_Grid(CancellationToken token)
        {
            try
            {
                // Replaced before the query, so on failure Itens holds only the rows mapped before
                // the error.
                Itens = new List<Manutencao_Bordero_Sintetico_GridCol>();
                var SP = new CALTARIX.Stored_Procedure("sp_Negocios_Manutencao_Bordero_Sintetico_Atualizar_Grid");
                SP.Adicionar_Parametro("@Tipo_Data", System.Data.SqlDbType.TinyInt, Convert.ToInt32(Filtros.Tipo_Data), false);
                if (Filtros.Data_Preenchida)
                {
                    SP.Adicionar_Parametro("@Data_Inicial", System.Data.SqlDbType.DateTime, Filtros.Data_Inicial, false);
                    SP.Adicionar_Parametro("@Data_Final", System.Data.SqlDbType.DateTime, Filtros.Data_Final, false);
                }
                else
                {
                    SP.Adicionar_Parametro("@Data_Inicial", System.Data.SqlDbType.DateTime, DBNull.Value, false);
                    SP.Adicionar_Parametro("@Data_Final", System.Data.SqlDbType.DateTime, DBNull.Value, false);
                }
                SP.Adicionar_Parametro("@Situacao", System.Data.SqlDbType.TinyInt, Convert.ToInt32(Filtros.Situacao), false);
                myConexao.Carregar_Stored_Procedure(SP);

                foreach(DataRow dr in SP.Retorno_DataSet.Tables[0].Rows)
                {
                    var objTemp = new Manutencao_Bordero_Sintetico_GridCol();

                    objTemp.GridCol_ID = Convert.ToInt32(dr["GridCol_ID"]);
                    // Emission is converted directly, so a DBNull there throws; the validation
                    // date below stays null on DBNull.
                    objTemp.GridCol_Emissao = Convert.ToDateTime(dr["GridCol_Emissao"]);
                    objTemp.GridCol_Documento = dr["GridCol_Documento"].ToString();

                    if (dr["GridCol_Data_Validacao"] != DBNull.Value)
                        objTemp.GridCol_Data_Validacao = Convert.ToDateTime(dr["GridCol_Data_Validacao"]);
                    else
                        objTemp.GridCol_Data_Validacao = null;

                    objTemp.GridCol_Aprovado_Por = dr["GridCol_Aprovado_Por"].ToString();
                    objTemp.GridCol_Observacoes = dr["GridCol_Observacoes"].ToString();

                    // Bank columns are read only when GridCol_Banco_Requisicoes is not DBNull;
                    // otherwise GridCol_Banco and GridCol_Pagos_Banco stay empty.
                    if (dr["GridCol_Banco_Requisicoes"] != DBNull.Value)
                    {
                        var Requisicoes = Convert.ToInt32(dr["GridCol_Banco_Requisicoes"]);
                        var Mesmo_Estado = Convert.ToInt32(dr["GridCol_Banco_Mesmo_Estado"]);
                        // The count suffix appears only when fewer requests share the shown state:
                        // state 3 with 2 of 3 requests gives 'Pago sem baixa (2 de 3
                        // requisições)', while 3 of 3 gives just 'Pago sem baixa'. Paid titles
                        // read like '5 de 8'.
                        objTemp.GridCol_Banco = Manutencao_Bordero_Envios_GridCol.Texto_Estado_Bordero(Convert.ToInt32(dr["GridCol_Banco_Estado"])) + (Mesmo_Estado < Requisicoes ? string.Format(" ({0} de {1} requisições)", Mesmo_Estado, Requisicoes) : string.Empty);
                        objTemp.GridCol_Pagos_Banco = string.Format("{0} de {1}", Convert.ToInt32(dr["GridCol_Banco_Pagos"]), Convert.ToInt32(dr["GridCol_Banco_Titulos"]));
                    }

                    Itens.Add(objTemp);
                }
                
                return null;
            }
            catch(Exception ex) when (token.IsCancellationRequested)
            {
                return new OperationCanceledException("Operação cancelada", ex, token);
            }
            catch(Exception ex)
            {
                return ex;
            }
        }
        #endregion
    }

    public class Manutencao_Bordero_Sintetico_GridCol
    {
        public int GridCol_ID { get; set; }
        public DateTime GridCol_Emissao { get; set; } = DateTime.MinValue;
        public string GridCol_Documento { get; set; } = string.Empty;
        public DateTime? GridCol_Data_Validacao { get; set; }
        public string GridCol_Aprovado_Por { get; set; } = string.Empty;
        public string GridCol_Observacoes { get; set; } = string.Empty;
        public string GridCol_Banco { get; set; } = string.Empty;
        public string GridCol_Pagos_Banco { get; set; } = string.Empty;
    }
}
