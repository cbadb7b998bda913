using System;
using System.Collections.Generic;

using System.Data;

using CALTARIX;

using BriveVan.Global;

namespace BriveVan.Negocios.Producao.OS_Interna
{
    /// <summary>
    /// Lógica de negócios dos indicadores de Ordem de serviço interna.
    /// </summary>
    public static class Indicadores_OS_Interna
    {
        /// <summary>
        /// Modelo de cada linha do resultado.
        /// </summary>
        public class Linha
        {
            /// <summary>
            /// ID da OS.
            /// </summary>
            public Int32 OS_ID { get; set; }

            /// <summary>
            /// Documento.
            /// </summary>
            public String Documento { get; set; }

            /// <summary>
            /// Emissão.
            /// </summary>
            public DateTime Emissao { get; set; }

            /// <summary>
            /// Abertura.
            /// </summary>
            public DateTime Abertura { get; set; }

            /// <summary>
            /// Fechamento.
            /// </summary>
            public DateTime? Fechamento { get; set; }

            /// <summary>
            /// Situação.
            /// </summary>
            public String Situacao { get; set; }

            /// <summary>
            /// Natureza.
            /// </summary>
            public String Natureza { get; set; }

            /// <summary>
            /// Tipo.
            /// </summary>
            public String Tipo { get; set; }

            /// <summary>
            /// Equipamento.
            /// </summary>
            public String Equipamento { get; set; }

            /// <summary>
            /// Centro Trabalho.
            /// </summary>
            public String Centro_Trabalho { get; set; }

            /// <summary>
            /// Área Fabril.
            /// </summary>
            public String Area_Fabril { get; set; }

            /// <summary>
            /// Problema.
            /// </summary>
            public String Problema { get; set; }

            /// <summary>
            /// Emitente.
            /// </summary>
            public String Emitente { get; set; }

            /// <summary>
            /// Dias em aberto.
            /// </summary>
            public Int32? Dias_Em_Aberto { get; set; }

            /// <summary>
            /// Faixa em aberto.
            /// </summary>
            public String Faixa_Em_Aberto { get; set; }

            /// <summary>
            /// ID do apontamento. Vazio se a OS está sem apontamento.
            /// </summary>
            public String Apontamento_ID { get; set; }

            /// <summary>
            /// Tipo do apontamento. Exemplo: "Parcial".
            /// </summary>
            public String Apontamento_Tipo { get; set; }

            /// <summary>
            /// Sim ou Não.
            /// </summary>
            public String Equipamento_Parado { get; set; }

            /// <summary>
            /// Técnico.
            /// </summary>
            public String Tecnico { get; set; }

            /// <summary>
            /// Atividade.
            /// </summary>
            public String Atividade { get; set; }

            /// <summary>
            /// Início.
            /// </summary>
            public DateTime? Inicio { get; set; }

            /// <summary>
            /// Fim.
            /// </summary>
            public DateTime? Fim { get; set; }

            /// <summary>
            /// Minutos de parada. Exemplo: 117.
            /// </summary>
            public Int32 Minutos_Parada { get; set; }

            /// <summary>
            /// Minutos de manutenção. Exemplo: 161.
            /// </summary>
            public Int32 Minutos_Manutencao { get; set; }

            /// <summary>
            /// Horas de parada. Exemplo: 1,95.
            /// </summary>
            public Decimal Horas_Parada { get; set; }

            /// <summary>
            /// Horas de manutenção. Exemplo: 2,683333. Se der 2,683333 * 60 dá para ver que é 160,9 e não 161,0 que a coluna Minutos_Manutencao retorna.
            /// </summary>
            public Decimal Horas_Manutencao { get; set; }
        }

        /// <summary>
        /// Loads one Linha per row of the indicators procedure. linhas stays null unless every row
        /// converts.
        /// </summary>
        public static Exception Carregar(DateTime dData_Inicial, DateTime dData_Final, out List<Linha> linhas, ConexaoSqlClient objConexao = null)
        {
            linhas = null;

            Boolean opened = false;

            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    opened = true;
                }

                Stored_Procedure cProc = new Stored_Procedure("sp_Negocios_OS_Interna_Indicadores");

                // DateTime.MinValue lies below the SQL Server datetime range (from 1753-01-01), so
                // it cannot be sent. It means no period, and both parameters are then left out
                // together, ignoring dData_Final.
                if (dData_Inicial != DateTime.MinValue)
                {
                    cProc.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, dData_Inicial);
                    cProc.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, dData_Final);
                }

                objConexao.Carregar_Stored_Procedure(cProc);

                var dt = cProc.Retorno_DataSet.Tables[0];
                // Capacity matches the row count, so the list never grows.
                var lista = new List<Linha>(dt.Rows.Count);

                foreach (DataRow dr in dt.Rows)
                {
                    // Fechamento, Dias_Em_Aberto, Inicio and Fim stay null when the column is
                    // NULL. Other text columns become empty on NULL, and only Documento is
                    // trimmed. The four minute and hour columns must never be NULL, since Convert
                    // throws on DBNull. Horas_Parada 1.95 × 60 gives 117, matching Minutos_Parada.
                    lista.Add(new Linha()
                    {
                        OS_ID = Convert.ToInt32(dr["OS_ID"]),
                        Documento = dr["Documento"].ToString().Trim(),

                        Emissao = Convert.ToDateTime(dr["Emissao"]),
                        Abertura = Convert.ToDateTime(dr["Abertura"]),
                        Fechamento = dr["Fechamento"] != DBNull.Value ? Convert.ToDateTime(dr["Fechamento"]) : (DateTime?)null,

                        Situacao = dr["Situacao"].ToString(),
                        Natureza = dr["Natureza"].ToString(),
                        Tipo = dr["Tipo"].ToString(),

                        Equipamento = dr["Equipamento"].ToString(),
                        Centro_Trabalho = dr["Centro_Trabalho"].ToString(),
                        Area_Fabril = dr["Area_Fabril"].ToString(),

                        Problema = dr["Problema"].ToString(),
                        Emitente = dr["Emitente"].ToString(),

                        Dias_Em_Aberto = dr["Dias_Em_Aberto"] != DBNull.Value ? Convert.ToInt32(dr["Dias_Em_Aberto"]) : (Int32?)null,
                        Faixa_Em_Aberto = dr["Faixa_Em_Aberto"].ToString(),

                        Apontamento_ID = dr["Apontamento_ID"] == DBNull.Value ? String.Empty : dr["Apontamento_ID"].ToString(),

                        Apontamento_Tipo = dr["Apontamento_Tipo"].ToString(),

                        Equipamento_Parado = dr["Equipamento_Parado"] == DBNull.Value ? String.Empty : dr["Equipamento_Parado"].ToString(),

                        Tecnico = dr["Tecnico"].ToString(),
                        Atividade = dr["Atividade"].ToString(),

                        Inicio = dr["Inicio"] != DBNull.Value ? Convert.ToDateTime(dr["Inicio"]) : (DateTime?)null,
                        Fim = dr["Fim"] != DBNull.Value ? Convert.ToDateTime(dr["Fim"]) : (DateTime?)null,

                        Minutos_Parada = Convert.ToInt32(dr["Minutos_Parada"]),
                        Minutos_Manutencao = Convert.ToInt32(dr["Minutos_Manutencao"]),

                        Horas_Parada = Convert.ToDecimal(dr["Horas_Parada"]),
                        Horas_Manutencao = Convert.ToDecimal(dr["Horas_Manutencao"]),
                    });
                }

                // Assigned only after the whole loop, so a conversion error rethrown below leaves
                // linhas null.
                linhas = lista;
                return null;
            }
            catch
            {
                throw;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    if (opened)
                    {
                        objConexao.Fechar();
                    }
                }
            }
        }
    }
}
