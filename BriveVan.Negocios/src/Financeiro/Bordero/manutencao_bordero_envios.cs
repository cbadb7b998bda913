/*
 * Backs the list of bordero send requests. Atualizar_Grid runs a stored procedure filtered by
 * Mostrar_Todas and turns each row into a Manutencao_Bordero_Envios_GridCol through Montar_Linha,
 * which also converts raw codes into display text. Motivo_Nao_Liberar and Motivo_Nao_Consultar
 * decide from a row's situation code whether the release and query buttons may go on, returning an
 * empty string to allow and a reason otherwise. The GridCol class holds one row, the static
 * code-to-text tables and ePendencia; the synthetic bordero grid reuses Texto_Estado_Bordero.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading;
using CALTARIX.Extensions;
using BriveVan.Objetos;
using CALTARIX.Bancario.Std;

using BriveVan.Negocios.Financeiro.Boleto;

namespace BriveVan.Negocios.Financeiro.Bordero
{
    public class Manutencao_Bordero_Envios : ClasseBaseConexao
    {
        #region Propriedades
        public bool Mostrar_Todas { get; set; }
        /// <summary>
        /// Replaced by a new list at the start of each Atualizar_Grid, so a failed load leaves only
        /// the rows mapped before the error.
        /// </summary>
        public List<Manutencao_Bordero_Envios_GridCol> Itens { get; private set; } = new List<Manutencao_Bordero_Envios_GridCol>();
        #endregion

        #region Construtores
        public Manutencao_Bordero_Envios(clsSessao objSessao) : base(objSessao) { }
        public Manutencao_Bordero_Envios(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public Manutencao_Bordero_Envios(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
        #endregion

        #region Atualizar_Grid
        /// <summary>
        /// Returns null on success or the exception. The token is never passed to the query; it is
        /// checked only after a failure, and if cancellation was requested by then the error is
        /// wrapped in an OperationCanceledException with the original as inner exception.
        /// </summary>
        public Exception Atualizar_Grid(CancellationToken token)
        {
            try
            {
                Itens = new List<Manutencao_Bordero_Envios_GridCol>();
                var SP = new CALTARIX.Stored_Procedure("sp_Negocios_Manutencao_Bordero_Envios_Atualizar_Grid");
                SP.Adicionar_Parametro("@Mostrar_Todas", System.Data.SqlDbType.Bit, Mostrar_Todas, false);
                myConexao.Carregar_Stored_Procedure(SP);

                foreach(DataRow dr in SP.Retorno_DataSet.Tables[0].Rows)
                {
                    Itens.Add(Montar_Linha(dr));
                }
                
                return null;
            }
            catch (Exception ex) when (token.IsCancellationRequested)
            {
                return new OperationCanceledException("Operação cancelada", ex, token);
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        /// <summary>
        /// Converte uma linha da grade em objeto de tela.
        /// </summary>
        public static Manutencao_Bordero_Envios_GridCol Montar_Linha(DataRow dr)
        {
            // Requisicao, Bordero_ID and Valor fall back to 0 on DBNull, Inclusao_Data to
            // DateTime.MinValue and the other three dates to null. The remaining numeric columns
            // are converted directly, so a DBNull there throws InvalidCastException, while text
            // columns read as empty. The pendency code is cast to ePendencia without a range
            // check, and an unknown number later shows as 'Nada a fazer'.
            var objLinha = new Manutencao_Bordero_Envios_GridCol
            {
                GridCol_ID = Convert.ToInt32(dr["GridCol_ID"]),
                GridCol_Requisicao = dr["GridCol_Requisicao"] != DBNull.Value ? Convert.ToInt64(dr["GridCol_Requisicao"]) : 0,
                GridCol_Bordero_ID = dr["GridCol_Bordero_ID"] != DBNull.Value ? Convert.ToInt32(dr["GridCol_Bordero_ID"]) : 0,
                GridCol_Bordero = dr["GridCol_Bordero"].ToString(),
                GridCol_Conta = dr["GridCol_Conta"].ToString(),
                GridCol_Estado_Banco = dr["GridCol_Estado_Banco"].ToString(),
                GridCol_Titulos = Convert.ToInt32(dr["GridCol_Titulos"]),
                GridCol_Valor = dr["GridCol_Valor"] != DBNull.Value ? Convert.ToDecimal(dr["GridCol_Valor"]) : 0,
                GridCol_Valor_Pago = Convert.ToDecimal(dr["GridCol_Valor_Pago"]),
                GridCol_Pagos = Convert.ToInt32(dr["GridCol_Pagos"]),
                GridCol_Baixados = Convert.ToInt32(dr["GridCol_Baixados"]),
                GridCol_Rejeitados = Convert.ToInt32(dr["GridCol_Rejeitados"]),
                GridCol_Inclusao_Data = dr["GridCol_Inclusao_Data"] != DBNull.Value ? Convert.ToDateTime(dr["GridCol_Inclusao_Data"]) : DateTime.MinValue,
                GridCol_Inclusao_Por = dr["GridCol_Inclusao_Por"].ToString(),
                GridCol_Envio_Data = dr["GridCol_Envio_Data"] != DBNull.Value ? Convert.ToDateTime(dr["GridCol_Envio_Data"]) : (DateTime?)null,
                GridCol_Liberacao_Data = dr["GridCol_Liberacao_Data"] != DBNull.Value ? Convert.ToDateTime(dr["GridCol_Liberacao_Data"]) : (DateTime?)null,
                GridCol_Liberado_Por = dr["GridCol_Liberado_Por"].ToString(),
                GridCol_Consulta_Data = dr["GridCol_Consulta_Data"] != DBNull.Value ? Convert.ToDateTime(dr["GridCol_Consulta_Data"]) : (DateTime?)null,
                //A procedure entrega o código cru - o texto é montado aqui.
                Situacao_Codigo = dr["GridCol_Situacao_Codigo"].ToString().Trim(),
                Forma_Codigo = dr["GridCol_Forma_Codigo"].ToString().Trim(),
                Ambiente_Codigo = dr["GridCol_Ambiente_Codigo"].ToString().Trim(),
                Pendencia = (Manutencao_Bordero_Envios_GridCol.ePendencia)Convert.ToInt32(dr["GridCol_Pendencia_Codigo"])
            };

            // Texts are built from the trimmed codes because the lookups compare exact strings:
            // 'EN ' would not match 'EN'.
            objLinha.GridCol_Situacao = Manutencao_Bordero_Envios_GridCol.Texto_Situacao(objLinha.Situacao_Codigo);
            objLinha.GridCol_Forma = Manutencao_Bordero_Envios_GridCol.Texto_Forma(objLinha.Forma_Codigo);
            objLinha.GridCol_Ambiente = Manutencao_Bordero_Envios_GridCol.Texto_Ambiente(objLinha.Ambiente_Codigo);
            objLinha.GridCol_Pendencia = Manutencao_Bordero_Envios_GridCol.Texto_Pendencia(objLinha.Pendencia);

            return objLinha;
        }

        /// <summary>
        /// Resposta do botão Liberar. String vazia quer dizer que pede liberação no banco.
        /// </summary>
        public static string Motivo_Nao_Liberar(Manutencao_Bordero_Envios_GridCol objLinha)
        {
            if (objLinha == null)
                return "Requisição não localizada.";

            // Only 'EN' can be released. Any other code gets a reason; the default builds it from
            // the lowercased situation text, so 'FI' gives 'Está finalizada e não tem o que
            // liberar.' and an unknown 'XY' gives 'Está xy e não tem o que liberar.'
            switch (objLinha.Situacao_Codigo)
            {
                case "EN":
                    return string.Empty;

                case "LI":
                    return "Já está liberada.";

                case "PR":
                    return "Não chegou ao banco. Envie de novo pela tela do envio.";

                default:
                    return "Está " + Manutencao_Bordero_Envios_GridCol.Texto_Situacao(objLinha.Situacao_Codigo).ToLower() + " e não tem o que liberar.";
            }
        }

        /// <summary>
        /// Resposta do botão Consultar. String vazia quer dizer que pode consultar.
        /// </summary>
        public static string Motivo_Nao_Consultar(Manutencao_Bordero_Envios_GridCol objLinha)
        {
            if (objLinha == null)
                return "Requisição não localizada.";

            // Only 'PR' blocks the query; every other code, including empty or unknown ones, is
            // allowed.
            if (objLinha.Situacao_Codigo == "PR")
                return "Não chegou ao banco. Envie de novo pela tela do envio.";

            return string.Empty;
        }
        #endregion
    }

    #region Manutencao_Bordero_Envios_GridCol
    /// <summary>
    /// One grid row: the GridCol_ texts are for display, while Situacao_Codigo, Forma_Codigo,
    /// Ambiente_Codigo and Pendencia keep the raw values that the button checks and the text
    /// lookups use.
    /// </summary>
    public class Manutencao_Bordero_Envios_GridCol
    {
        public string GridCol_Bordero { get; set; } = string.Empty;
        public string GridCol_Conta { get; set; } = string.Empty;
        public string GridCol_Forma { get; set; } = string.Empty;
        public string GridCol_Ambiente { get; set; } = string.Empty;
        public string GridCol_Situacao { get; set; } = string.Empty;
        public string GridCol_Pendencia { get; set; } = string.Empty;
        public string GridCol_Estado_Banco { get; set; } = string.Empty;
        public DateTime GridCol_Inclusao_Data { get; set; } = DateTime.MinValue;
        public string GridCol_Inclusao_Por { get; set; } = string.Empty;
        public string GridCol_Liberado_Por { get; set; } = string.Empty;
        public string GridCol_Resultado { get; set; } = string.Empty;
        public string Situacao_Codigo { get; set; } = string.Empty;
        public string Forma_Codigo { get; set; } = string.Empty;
        public string Ambiente_Codigo { get; set; } = string.Empty;
        public int GridCol_ID { get; set; }
        public long GridCol_Requisicao { get; set; }
        public int GridCol_Bordero_ID { get; set; }
        public int GridCol_Titulos { get; set; }
        public decimal GridCol_Valor { get; set; }
        public decimal GridCol_Valor_Pago { get; set; }
        public int GridCol_Pagos { get; set; }
        public int GridCol_Baixados { get; set; }
        public int GridCol_Rejeitados { get; set; }
        public DateTime? GridCol_Envio_Data { get; set; }
        public DateTime? GridCol_Liberacao_Data { get; set; }
        public DateTime? GridCol_Consulta_Data { get; set; }
        public ePendencia Pendencia { get; set; }

        #region Texto_Situacao
        public static string Texto_Situacao(string sSituacao)
        {
            // Request-level codes; an unrecognized code is shown as the code itself and null
            // becomes an empty string.
            switch (sSituacao)
            {
                case "PR": return "Preparada, não chegou ao banco";
                case "EN": return "Enviada";
                case "LI": return "Liberada";
                case "FI": return "Finalizada";
                case "RE": return "Recusada pelo banco";
                default: return sSituacao ?? string.Empty;
            }
        }

        /// <summary>
        /// Numbers 6 and 7 have their own text; anything else is read as an ePendencia, so 3 gives
        /// 'Pago sem baixa' and 9 falls to 'Nada a fazer'.
        /// </summary>
        public static string Texto_Estado_Bordero(int iEstado)
        {
            switch (iEstado)
            {
                case 6: return "Pago";
                case 7: return "Encerrada sem pagamento";
                default: return Texto_Pendencia((ePendencia)iEstado);
            }
        }

        public static string Texto_Pendencia(ePendencia Pendencia)
        {
            // Nada_A_Fazer and any value outside the enum share the default text.
            switch (Pendencia)
            {
                case ePendencia.Nao_Chegou_Ao_Banco: return "Não chegou ao banco";
                case ePendencia.Aguardando_Liberacao: return "Aguardando liberação";
                case ePendencia.Pago_Sem_Baixa: return "Pago sem baixa";
                case ePendencia.Com_Titulo_Rejeitado: return "Com título rejeitado";
                case ePendencia.Aguardando_Pagamento: return "Aguardando pagamento";
                default: return "Nada a fazer";
            }
        }

        /// <summary>
        /// Item-level codes, a table apart from Texto_Situacao: 'PR' here reads 'Preparado' instead
        /// of the request wording; unknown codes pass through as themselves.
        /// </summary>
        public static string Texto_Situacao_Item(string sSituacao)
        {
            switch (sSituacao)
            {
                case "PR": return "Preparado";
                case "EN": return "Enviado";
                case "IN": return "Inconsistente";
                case "AG": return "Agendado";
                case "PG": return "Pago, sem baixa";
                case "BX": return "Pago e baixado";
                case "RJ": return "Rejeitado";
                case "DV": return "Devolvido";
                case "CA": return "Cancelado";
                default: return sSituacao ?? string.Empty;
            }
        }

        /// <summary>
        /// Um código desconhecido cai em Boleto.
        /// </summary>
        public static string Texto_Forma(string sForma)
        {
            switch (sForma)
            {
                case "PX": return "Pix";
                default: return "Boleto";
            }
        }

        public static string Texto_Ambiente(string sAmbiente)
        {
            // Only 'P' is production; empty, null or any other code reads as homologação.
            switch (sAmbiente)
            {
                case "P": return "Produção";
                default: return "Homologação";
            }
        }
        #endregion
        #region Enumerador - ePendencia
        /// <summary>
        /// Values 0 to 5 come from GridCol_Pendencia_Codigo; Texto_Estado_Bordero gives 6 and 7
        /// their own meaning, so members with those numbers would never reach Texto_Pendencia from
        /// there.
        /// </summary>
        public enum ePendencia
        {
            Nada_A_Fazer = 0,
            Nao_Chegou_Ao_Banco = 1,
            Aguardando_Liberacao = 2,
            Pago_Sem_Baixa = 3,
            Com_Titulo_Rejeitado = 4,
            Aguardando_Pagamento = 5
        }
        #endregion
    }
    #endregion
}
