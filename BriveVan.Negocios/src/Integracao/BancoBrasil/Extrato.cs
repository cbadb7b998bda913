using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using CALTARIX;
using CALTARIX.Bancario.BB.Std.API;
using CALTARIX.Bancario.Std;
using CALTARIX.Exceptions;
using BriveVan.Global;
using BriveVan.Negocios.Integracao.Bancos;
using BriveVan.Objetos;

namespace BriveVan.Negocios.Integracao.BancoBrasil
{
    /// <summary>
    /// Busca o extrato da conta pela API e converte os lançamentos.
    /// </summary>
    public static class Extrato
    {
        private const string cntOrigem = "Importação de extrato";

        // O extrato responde o período vazio com 404, não com lista vazia.
        private const int cntHttp_Sem_Lancamento = 404;

        /// <summary>
        /// Resultado de uma busca: o que veio do extrato.
        /// </summary>
        public class Resultado
        {
            public bool Homologacao { get; set; }
            public List<clsExtrato_Lancamento> Lancamentos { get; set; } = new List<clsExtrato_Lancamento>();
        }

        /// <summary>
        /// Contas do banco 001 marcadas para o extrato pela API.
        /// </summary>
        public static DataTable Carregar_Contas(ConexaoSqlClient objConexao)
        {
            return Configuracao_API.Carregar_Contas_Extrato(objConexao, "001");
        }

        /// <summary>
        /// Consulta o extrato do período e converte em lançamentos.
        /// </summary>
        /// <param name="sConta_ID">PK da conta que manda o extrato (bacc_pkey) e fica dona do que entrar.</param>
        /// <param name="dInicio">Início do período. Mais de 5 anos antes de hoje é recusado antes de chamar o banco.</param>
        /// <param name="dFim">Fim do período; não pode passar de hoje.</param>
        /// <param name="objResultado">Lançamentos convertidos.</param>
        /// <param name="objConexao">Conexão aberta; se vier nula, abre e fecha.</param>
        public static System.Exception Buscar(string sConta_ID, DateTime dInicio, DateTime dFim, out Resultado objResultado, ConexaoSqlClient objConexao = null)
        {
            objResultado = null;
            // Times are dropped so the comparisons with today are by whole day.
            dInicio = dInicio.Date;
            dFim = dFim.Date;

            if (dFim < dInicio)
            {
                return new MensagemInformativa_Exception("O fim do período não pode ser anterior ao início.");
            }

            // The end may be today but not later. The start is checked against five years before
            // today, so a period that starts earlier is refused even if most of it is recent.
            if (dFim > System.DateTime.Today)
            {
                return new MensagemInformativa_Exception("O fim do período não pode passar de hoje.");
            }

            // O banco consulta até 5 anos para trás.
            if (dInicio < System.DateTime.Today.AddYears(-5))
            {
                return new MensagemInformativa_Exception(string.Format("O banco consulta até {0} anos para trás. Ajuste o início do período.", 5));
            }

            var blnConexao_Propria = false;
            clsCredencial objCredencial = null;

            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    blnConexao_Propria = true;
                }

                DataTable objBase = Carregar_Contas(objConexao);
                // The account is matched by its key after trimming both sides, and only among
                // accounts marked for statements by API.
                DataRow drConta = objBase.Rows.Cast<DataRow>().FirstOrDefault(dr => dr["bacc_pkey"].ToString().Trim() == (sConta_ID ?? string.Empty).Trim());
                if (drConta == null)
                {
                    return new MensagemInformativa_Exception("Escolha uma conta marcada para o extrato por API.");
                }

                // The account's branch, not the caller, picks which API credential is used.
                string sFilial_ID = drConta["Filial"].ToString();

                var objErro_Montar = Conexao.Montar_Credencial(sFilial_ID, "EXTRATO", out objCredencial, objConexao);
                if (objErro_Montar != null)
                {
                    return objErro_Montar;
                }

                // Em homologação a consulta não leva a agência e a conta da empresa:
                // leva a conta de teste configurada.
                var strAgencia = Conexao.Somente_Numero(drConta["Agencia"].ToString());
                var strConta = Conexao.Somente_Numero(drConta["Conta"].ToString());
                string strMci_Teste = null;

                // In test mode the branch's agency and account are replaced by the test ones,
                // along with the MCI. In production strMci_Teste stays null.
                var blnHomologacao = objCredencial.Ambiente != CALTARIX.Bancario.BB.Std.API.eAmbiente.Producao;
                if (blnHomologacao)
                {
                    var objConfig = Configuracao_API.Ler_Homologacao("001", objConexao);
                    if (!objConfig.Interpretar_Extrato(out strMci_Teste, out strAgencia, out strConta))
                    {
                        return new MensagemInformativa_Exception("Falta a conta de teste do extrato. Preencha o campo Extrato em Parâmetros > Integrações > Banco do Brasil (API) > Lote de teste.");
                    }
                }

                var objResultado_Extrato = new Resultado
                {
                    Homologacao = blnHomologacao
                };

                // The call log label uses the account row as stored, even in test mode when the
                // query goes to the test account.
                using (var objConexao_Api = Conexao.Abrir_Cliente(objCredencial, sFilial_ID, cntOrigem, string.Format("{0} / {1}", drConta["Agencia"], drConta["Conta"])))
                {
                    var objExtratos = new CALTARIX.Bancario.BB.Std.API.clsExtratos(objConexao_Api);

                    // Período corrido no banco: fatias de 31 dias não se tocam e não passam dos 31 que o banco aceita.
                    for (var datInicio = dInicio; datInicio <= dFim; datInicio = datInicio.AddDays(31))
                    {
                        var datFim = datInicio.AddDays(30);
                        if (datFim > dFim)
                        {
                            datFim = dFim;
                        }

                        // Entries from every window go into one list. An error returns before
                        // objResultado is set, so windows already read are dropped with it.
                        var objErro_Janela = Ler_Janela(objExtratos, strAgencia, strConta, datInicio, datFim, strMci_Teste, objResultado_Extrato.Lancamentos);
                        if (objErro_Janela != null)
                        {
                            return objErro_Janela;
                        }
                    }
                }

                objResultado = objResultado_Extrato;
                return null;
            }
            finally
            {
                // This runs on every return, so the certificate is released on the early returns
                // as well.
                objCredencial?.Certificado?.Dispose();

                if (objConexao != null)
                {
                    if (objConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        if (blnConexao_Propria)
                        {
                            objConexao.Fechar();
                        }
                    }
                }
            }
        }

        // Uma janela de no máximo 31 dias: pagina até acabar e converte cada lançamento.
        private static System.Exception Ler_Janela(CALTARIX.Bancario.BB.Std.API.clsExtratos objExtratos, string sAgencia, string sConta, DateTime dInicio, DateTime dFim, string sMci_Teste, List<clsExtrato_Lancamento> listLancamentos)
        {
            var iPagina = 1;
            CALTARIX.Bancario.BB.Std.API.clsExtratos.Pagina objPagina = default;
            CALTARIX.Bancario.BB.Std.API.clsResposta objResposta = default;

            while (iPagina > 0)
            {
                var objErro_Consulta = objExtratos.Consultar_Pagina(sAgencia, sConta, dInicio, dFim, iPagina, sMci_Teste, ref objPagina, ref objResposta);
                if (objErro_Consulta != null)
                {
                    // Qualquer falha para no meio, e a janela que já chegou não entra.
                    return new MensagemInformativa_Exception("Não foi possível falar com o banco, e nada foi carregado. " + Conexao.Descrever_Falha(objErro_Consulta) + " Se o problema continuar, use o arquivo OFX.");
                }

                // A 404 on the first page is an empty window, not an error. A 404 on a later page
                // falls through to the refusal below.
                if (objResposta.Status_HTTP == cntHttp_Sem_Lancamento && iPagina == 1)
                {
                    return null;
                }

                if (!objResposta.Sucesso)
                {
                    return new MensagemInformativa_Exception(string.Format("O banco recusou o extrato de {0:dd/MM/yyyy} a {1:dd/MM/yyyy} (HTTP {2}), e nada foi carregado. {3} Se o problema continuar, use o arquivo OFX.", dInicio, dFim, objResposta.Status_HTTP, Conexao.Descrever_Resposta(objResposta)));
                }

                foreach (var objLancamento in objPagina.Lancamentos)
                {
                    var objCnab = Converter(objLancamento);
                    if (objCnab != null)
                    {
                        listLancamentos.Add(objCnab);
                    }
                }

                // Paging moves on only when the bank points to a higher page. A missing or
                // repeated page number ends the window, so the loop cannot spin on the same page.
                iPagina = objPagina.Proxima_Pagina > iPagina ? objPagina.Proxima_Pagina : 0;
            }

            return null;
        }

        /// <summary>
        /// Converte um lançamento da API para o modelo de extrato do Atmos.
        /// </summary>
        private static clsExtrato_Lancamento Converter(CALTARIX.Bancario.BB.Std.API.clsExtratos.Lancamento objItem)
        {
            // Só o tipo 1 é lançamento; o resto é evento do extrato.
            if (objItem.Tipo != "1")
            {
                return null;
            }

            // Históricos 0 e 999 ficam de fora.
            if (objItem.Historico == 0 || objItem.Historico == 999)
            {
                return null;
            }

            // Só crédito e débito entram; qualquer outra letra seria evento de extrato.
            if (objItem.Sinal != "C" && objItem.Sinal != "D")
            {
                return null;
            }

            // Lote and Documento default to 0 when missing, so an entry without both gets the ID
            // "0-0". Debits become negative and credits stay positive, so a debit of 150.00 is
            // stored as -150.00.
            return new clsExtrato_Lancamento
            {
                // Lote e documento identificam o lançamento.
                ID = $"{objItem.Lote.GetValueOrDefault()}-{objItem.Documento.GetValueOrDefault()}",
                Data_Lancamento = CALTARIX.Bancario.BB.Std.API.clsPagamentos_Lote.Data_Do_BB(objItem.Data),
                Valor = objItem.Sinal == "D" ? -objItem.Valor : objItem.Valor,
                Historico = (objItem.Descricao ?? string.Empty).Trim(),
                Complemento = (objItem.Complemento ?? string.Empty).Trim(),
                Importado = false
            };
        }
    }
}
