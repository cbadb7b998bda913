using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Net.Http;
using System.Threading.Tasks;

/// <summary>
/// IMPORTANTE:
/// 
/// MÉTODOS COM LIMITAÇÃO DE 30 DIAS:
/// - contas.receber.pesquisa.php (BuscarContasReceberPorPeriodo)
/// - contas.pagar.pesquisa.php (BuscarContasPagarPorPeriodo)
/// 
/// MÉTODOS SEM LIMITAÇÃO (buscar todas):
/// - conta.receber.obter.php (BuscarContaReceberPorId)
/// - conta.pagar.obter.php (BuscarContaPagarPorId)
/// 
/// Fonte: https://tiny.com.br/ajuda/conta-a-receber-api
/// Fonte: https://tiny.com.br/ajuda/conta-a-pagar-api
/// </summary>

namespace BriveVan._Especifico.SYTERIA.OList
{
    public class TinyApiService
    {
        private const string BASE_URL = "https://api.tiny.com.br/api2/";
        private readonly string _token;

        // Propriedade pública para acessar último JSON retornado pela API
        public string UltimoJsonResposta { get; private set; } = "";

        /// <summary>
        /// Construtor do serviço de API com injeção do token
        /// </summary>
        /// <param name="token">Token de acesso à API</param>
        public TinyApiService(string token)
        {
            // A null, empty or whitespace-only token is rejected here, so every request always
            // sends a non-blank token.
            if (string.IsNullOrWhiteSpace(token))
                throw new ArgumentException("Token da API não pode ser vazio", nameof(token));

            _token = token;
        }

        /// <summary>
        /// Método 1: Busca contas a receber por período com paginação
        /// ENDPOINT: contas.receber.pesquisa.php
        /// LIMITAÇÃO: Máximo de 30 dias entre data_inicial e data_final
        /// </summary>
        /// <param name="dataInicial">Data inicial (máx 30 dias de diferença)</param>
        /// <param name="dataFinal">Data final (máx 30 dias de diferença)</param>
        /// <param name="pagina">Número da página (padrão: 1)</param>
        /// <returns>Tupla com (Array de contas, Número total de páginas)</returns>
        public async Task<(JArray contas, int totalPaginas)> BuscarContasReceberPorPeriodo(DateTime dataInicial, DateTime dataFinal, int pagina = 1)
        {
            Debug.WriteLine($"[API] BuscarContasReceberPorPeriodo - Página {pagina} - Período: {dataInicial:dd/MM/yyyy} a {dataFinal:dd/MM/yyyy}");

            var url = $"{BASE_URL}contas.receber.pesquisa.php";

            var parametros = new Dictionary<string, string>
            {
                ["token"] = _token,
                ["formato"] = "JSON",
                ["data_ini_vencimento"] = dataInicial.ToString("dd/MM/yyyy"),
                ["data_fim_vencimento"] = dataFinal.ToString("dd/MM/yyyy"),
                ["pagina"] = pagina.ToString()
            };

            dynamic resultado = await ExecutarRequisicao(url, parametros);

            if (resultado?.retorno?.contas != null)
            {
                JArray arrayContas = null;

                // When contas is neither a JArray nor a JValue (for example an object),
                // arrayContas stays null and the method returns null as the array, so callers must
                // check for it.
                if (resultado.retorno.contas is JArray)
                {
                    arrayContas = (JArray)resultado.retorno.contas;
                    Debug.WriteLine($"[API] Página {pagina}: {arrayContas.Count} registros encontrados");
                }
                else if (resultado.retorno.contas is JValue)
                {
                    // API retorna JValue quando página está vazia
                    arrayContas = new JArray();
                    Debug.WriteLine($"[API] Página {pagina}: Nenhum registro encontrado (JValue vazio)");
                }

                // Extrair numero_paginas com tratamento seguro
                int numeroPaginas = 1;
                try
                {
                    var valorPaginas = resultado.retorno.numero_paginas?.ToString();
                    if (valorPaginas == null)
                    {
                        valorPaginas = "1";
                    }
                    // A non-numeric numero_paginas throws here, and the catch below keeps the
                    // default of 1, so paging then stops after this page instead of failing the
                    // whole search.
                    numeroPaginas = Convert.ToInt32(valorPaginas);
                    Debug.WriteLine($"[API] Total de páginas disponíveis: {numeroPaginas}");
                }
                catch (Exception ex)
                {
                    Debug.WriteLine($"[API] ⚠ Erro ao extrair numero_paginas: {ex.Message}");
                }

                return (arrayContas, numeroPaginas);
            }

            Debug.WriteLine($"[API] ⚠ Retorno nulo ou sem contas na página {pagina}");
            // A response with no contas node looks the same to the caller as a single empty page:
            // an empty array with a total of 1.
            return (new JArray(), 1);
        }

        /// <summary>
        /// Método 2: Busca uma conta específica por ID (SEM limitação de dias)
        /// ENDPOINT: conta.receber.obter.php
        /// IMPORTANTE: Este método é necessário porque o endpoint de pesquisa
        /// omite parcelas com data de pagamento dentro do prazo
        /// </summary>
        /// <param name="idConta">ID da conta a receber no Tiny</param>
        /// <returns>Dados completos da conta (JObject)</returns>
        public async Task<JObject> BuscarContaReceberPorId(string idConta)
        {
            var url = $"{BASE_URL}conta.receber.obter.php";

            var parametros = new Dictionary<string, string>
            {
                ["token"] = _token,
                ["formato"] = "JSON",
                ["id"] = idConta
            };

            try
            {
                dynamic resultado = await ExecutarRequisicao(url, parametros);

                if (resultado?.retorno?.conta != null)
                {
                    // When conta exists but is not a JSON object, the as-cast yields null, just as
                    // when it is absent.
                    return resultado.retorno.conta as JObject;
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine($"Erro em BuscarContaReceberPorId (ID: {idConta}): {ex.Message}");
                // The exception is only logged and rethrown, so HTTP, timeout and API errors still
                // reach the caller.
                throw;
            }

            // Null means the request succeeded but the response had no conta node, including the
            // pass-through "no records" status-2 case.
            return null;
        }

        /// <summary>
        /// Método 3: Busca contas a pagar por período com paginação
        /// ENDPOINT: contas.pagar.pesquisa.php
        /// LIMITAÇÃO: Máximo de 30 dias entre data_inicial e data_final
        /// </summary>
        /// <param name="dataInicial">Data inicial (máx 30 dias de diferença)</param>
        /// <param name="dataFinal">Data final (máx 30 dias de diferença)</param>
        /// <param name="pagina">Número da página (padrão: 1)</param>
        /// <returns>Tupla com (Array de contas, Número total de páginas)</returns>
        public async Task<(JArray contas, int totalPaginas)> BuscarContasPagarPorPeriodo(DateTime dataInicial, DateTime dataFinal, int pagina = 1)
        {
            Debug.WriteLine($"[API] BuscarContasPagarPorPeriodo - Página {pagina} - Período: {dataInicial:dd/MM/yyyy} a {dataFinal:dd/MM/yyyy}");

            var url = $"{BASE_URL}contas.pagar.pesquisa.php";

            var parametros = new Dictionary<string, string>
            {
                ["token"] = _token,
                ["formato"] = "JSON",
                ["data_ini_vencimento"] = dataInicial.ToString("dd/MM/yyyy"),
                ["data_fim_vencimento"] = dataFinal.ToString("dd/MM/yyyy"),
                ["pagina"] = pagina.ToString()
            };

            dynamic resultado = await ExecutarRequisicao(url, parametros);

            if (resultado?.retorno?.contas != null)
            {
                JArray arrayContas = null;

                // When contas is neither a JArray nor a JValue, arrayContas stays null and is
                // returned as is, the same as in the receivable search.
                if (resultado.retorno.contas is JArray)
                {
                    arrayContas = (JArray)resultado.retorno.contas;
                    Debug.WriteLine($"[API] Página {pagina}: {arrayContas.Count} registros encontrados");
                }
                else if (resultado.retorno.contas is JValue)
                {
                    // API retorna JValue quando página está vazia
                    arrayContas = new JArray();
                    Debug.WriteLine($"[API] Página {pagina}: Nenhum registro encontrado (JValue vazio)");
                }

                // Extrair numero_paginas com tratamento seguro
                int numeroPaginas = 1;
                try
                {
                    var valorPaginas = resultado.retorno.numero_paginas?.ToString();
                    if (valorPaginas == null)
                    {
                        valorPaginas = "1";
                    }
                    // Same rule as the receivable search: a value that fails to parse falls back
                    // to 1 total page.
                    numeroPaginas = Convert.ToInt32(valorPaginas);
                    Debug.WriteLine($"[API] Total de páginas disponíveis: {numeroPaginas}");
                }
                catch (Exception ex)
                {
                    Debug.WriteLine($"[API] ⚠ Erro ao extrair numero_paginas: {ex.Message}");
                }

                return (arrayContas, numeroPaginas);
            }

            Debug.WriteLine($"[API] ⚠ Retorno nulo ou sem contas na página {pagina}");
            return (new JArray(), 1);
        }

        /// <summary>
        /// Método 4: Busca uma conta a pagar específica por ID (SEM limitação de dias)
        /// ENDPOINT: conta.pagar.obter.php
        /// IMPORTANTE: Este método é necessário porque o endpoint de pesquisa
        /// omite parcelas com data de pagamento dentro do prazo
        /// </summary>
        /// <param name="idConta">ID da conta a pagar no Tiny</param>
        /// <returns>Dados completos da conta (JObject)</returns>
        public async Task<JObject> BuscarContaPagarPorId(string idConta)
        {
            var url = $"{BASE_URL}conta.pagar.obter.php";

            var parametros = new Dictionary<string, string>
            {
                ["token"] = _token,
                ["formato"] = "JSON",
                ["id"] = idConta
            };

            try
            {
                dynamic resultado = await ExecutarRequisicao(url, parametros);

                if (resultado?.retorno?.conta != null)
                {
                    return resultado.retorno.conta as JObject;
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine($"Erro em BuscarContaPagarPorId (ID: {idConta}): {ex.Message}");
                throw;
            }

            // Null means the request succeeded but the response had no conta node, as in the
            // receivable lookup.
            return null;
        }

        /// <summary>
        /// Executa uma requisição POST para a API do Tiny
        /// Centraliza toda a lógica HTTP e tratamento de erros
        /// </summary>
        private async Task<dynamic> ExecutarRequisicao(string url, Dictionary<string, string> parametros)
        {
            // A new HttpClient is created and disposed on every request, so no connection or
            // setting is shared between calls.
            using (var client = new HttpClient())
            {
                // Each request is capped at 30 seconds; when this is exceeded, PostAsync throws
                // and the exception propagates to the public method.
                client.Timeout = TimeSpan.FromSeconds(30);

                // Enviar como x-www-form-urlencoded
                var content = new FormUrlEncodedContent(parametros);

                var response = await client.PostAsync(url, content);

                if (!response.IsSuccessStatusCode)
                {
                    // Only the status code goes into the message; the response body is not read,
                    // and UltimoJsonResposta keeps the previous response.
                    throw new Exception($"Erro HTTP: {response.StatusCode}");
                }

                // UltimoJsonResposta is overwritten by every successful HTTP response, including
                // API errors, so with overlapping calls it holds whichever finished last.
                var jsonResponse = await response.Content.ReadAsStringAsync();

                // Armazena o último JSON retornado para acesso externo
                UltimoJsonResposta = jsonResponse;

                // Log do JSON para diagnóstico
                Debug.WriteLine($"API Response: {jsonResponse}");

                // The result is a dynamic JToken, which is why the callers can navigate retorno,
                // contas and conta by name.
                var resultado = JsonConvert.DeserializeObject<dynamic>(jsonResponse);

                if (resultado?.retorno != null)
                {
                    string statusProcessamento = resultado.retorno.status_processamento?.ToString();
                    // status_processamento "2" is treated as failure; any other value, or a
                    // missing one, lets the response through unchanged to the caller.
                    if (statusProcessamento == "2")
                    {
                        var mensagemErro = "Erro desconhecido";

                        // Extrai a mensagem do primeiro erro, se houver
                        try
                        {
                            if (resultado.retorno.erros != null)
                            {
                                var erros = resultado.retorno.erros;

                                // Verificar se é array com elementos
                                if (erros is JArray && erros.Count > 0)
                                {
                                    var erro = erros[0];
                                    if (erro.erro != null)
                                    {
                                        mensagemErro = erro.erro.ToString();
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            Debug.WriteLine($"Erro ao processar mensagem de erro: {ex.Message}");
                        }

                        // Se for "Nenhum registro encontrado", deixar passar (não é erro crítico)
                        if (mensagemErro.Contains("não retornou registros") || mensagemErro.Contains("nao retornou registros"))
                        {
                            Debug.WriteLine($"⚠ API retornou: Nenhum registro encontrado");
                            return resultado; // Retorna resultado normalmente
                        }

                        throw new Exception($"Erro da API Tiny: {mensagemErro}");
                    }
                }

                return resultado;
            }
        }
    }
}
