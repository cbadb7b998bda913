using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text.RegularExpressions;
using CALTARIX.Extensions;

namespace BriveVan.Negocios.IA
{
    /// <summary>
    /// Unico ponto do sistema que fala com os provedores de IA. Credencial, modelo e forma de usar vem de quem chama.
    /// </summary>
    public static class Conector_IA
    {
        public const string cntEsforco_Baixo = "low";
        public const string cntEsforco_Medio = "medium";
        public const string cntEsforco_Alto = "high";

        /// <summary>
        /// Lista os modelos que a chave permite usar. Serve para o teste da credencial.
        /// </summary>
        ///
        /// <param name="sProvedor">Codigo do provedor: "openai", "anthropic" ou "deepseek".</param>
        /// <param name="sChave">Chave de API.</param>
        /// <param name="sErro">Motivo da falha, ou vazio quando deu certo.</param>
        ///
        /// <returns>Modelos encontrados; nulo quando falhou.</returns>
        public static List<string>? Listar_Modelos(string sProvedor, string sChave, out string sErro)
        {
            sErro = string.Empty;

            if (sProvedor.IsNullOrWhiteSpace())
            {
                sErro = "Informe o provedor.";
                return null;
            }

            if (sChave.IsNullOrWhiteSpace())
            {
                sErro = "Informe a chave de API.";
                return null;
            }

            Chilkat.Ai objAi = new Chilkat.Ai();
            // The provider code is normalized, so "OpenAI " and "openai" select the same provider.
            objAi.Provider = sProvedor.Trim().ToLowerInvariant();
            objAi.ApiKey = sChave.Trim();

            Chilkat.StringTable objTabela = new Chilkat.StringTable();

            if (!objAi.GetModels(objTabela))
            {
                // The original key is passed, not the trimmed one. Ocultar_Chave trims it itself
                // before searching the text.
                sErro = Montar_Erro(objAi, sChave);
                return null;
            }

            List<string> lstModelos = new List<string>();
            for (int i = 0; i < objTabela.Count; i++) lstModelos.Add(objTabela.StringAt(i));

            // Case-insensitive sort, so listings that differ only in letter case keep a stable
            // order for the user.
            lstModelos.Sort(StringComparer.OrdinalIgnoreCase);
            return lstModelos;
        }

        /// <summary>
        /// Perguntar ao modelo. O que controla tamanho e raciocinio vem de quem chama.
        /// </summary>
        ///
        /// <param name="sProvedor">Codigo do provedor.</param>
        /// <param name="sChave">Chave de API.</param>
        /// <param name="sModelo">Modelo a usar. Nulo ou vazio volta erro.</param>
        /// <param name="sInstrucao">Preparacao para o modelo. Pode ser vazia.</param>
        /// <param name="sTexto">Pergunta.</param>
        /// <param name="iMax_Tokens">Maximo de tokens da resposta. Zero deixa o padrao do provedor.</param>
        /// <param name="sEsforco">Esforco de raciocinio: "low", "medium" ou "high". Vazio deixa o padrao do provedor.</param>
        ///
        /// <returns>Resposta_IA com o texto e as marcas da resposta. Falha de credencial, rede ou provedor volta em Erro, nunca excecao.</returns>
        public static Resposta_IA Perguntar(string sProvedor, string sChave, string sModelo, string sInstrucao, string sTexto, int iMax_Tokens, string sEsforco = "")
        {
            Resposta_IA objResposta = new Resposta_IA();
            // Set even when validation fails, so the caller and the usage log see the model that
            // was asked for.
            objResposta.Modelo = (sModelo ?? string.Empty).Trim();

            if (sProvedor.IsNullOrWhiteSpace()) objResposta.Erro = "Informe o provedor.";
            else if (sChave.IsNullOrWhiteSpace()) objResposta.Erro = "Informe a chave de API.";
            else if (objResposta.Modelo.Length == 0) objResposta.Erro = "Informe o modelo.";
            else if (sTexto.IsNullOrWhiteSpace()) objResposta.Erro = "Informe a pergunta.";

            // Returns before Enviada is set. Nothing reached the provider and Nucleo_IA does not
            // log this call.
            if (objResposta.Erro.Length > 0) return objResposta;

            // Marked before the network steps, so a failed call is still logged with its duration
            // and error.
            objResposta.Enviada = true;

            Stopwatch objCrono = Stopwatch.StartNew();

            Chilkat.Ai objAi = new Chilkat.Ai();
            objAi.Provider = sProvedor.Trim().ToLowerInvariant();
            objAi.ApiKey = sChave.Trim();
            objAi.Model = objResposta.Modelo;

            bool blnOk = true;

            // Parameters are sent only when something overrides the provider defaults. Zero or
            // negative tokens and an empty effort leave the defaults untouched.
            if (iMax_Tokens > 0 || !sEsforco.IsNullOrWhiteSpace())
            {
                Chilkat.JsonObject objParametros = new Chilkat.JsonObject();
                if (iMax_Tokens > 0) objParametros.UpdateInt("max_output_tokens", iMax_Tokens);
                // The effort is passed on as lowercase text with no check. A value other than low,
                // medium or high goes to the provider as it is.
                if (!sEsforco.IsNullOrWhiteSpace()) objParametros.UpdateString("effort", sEsforco.Trim().ToLowerInvariant());

                blnOk = objAi.SetAskParams(objParametros);
            }

            // Each step runs only if the one before succeeded. The first failure stops the chain,
            // and LastErrorText describes that step.
            if (blnOk) blnOk = objAi.NewConvo("caltarix", (sInstrucao ?? string.Empty).Trim(), string.Empty);
            if (blnOk) blnOk = objAi.InputAddText(sTexto.Trim());
            if (blnOk) blnOk = objAi.Ask("text");

            objCrono.Stop();
            // Measures only the SDK calls, from setup through Ask. Validation time is not counted.
            objResposta.Duracao_Ms = (int)objCrono.ElapsedMilliseconds;

            if (!blnOk)
            {
                string sLog_Falha = Json_Do_Log(objAi.LastErrorText);
                // On failure the usage numbers may still appear inside the jsonResponse part of
                // the error log. If they are missing, int.MinValue is kept.
                objResposta.Tokens_Entrada = Ler_Numero(sLog_Falha, "input_tokens", "prompt_tokens");
                objResposta.Tokens_Saida = Ler_Numero(sLog_Falha, "output_tokens", "completion_tokens");

                objResposta.Erro = Montar_Erro(objAi, sChave, iMax_Tokens);
                return objResposta;
            }

            objResposta.Texto = objAi.GetOutputText() ?? string.Empty;
            objResposta.Sucesso = true;

            Chilkat.JsonObject objResposta_Chilkat = new Chilkat.JsonObject();
            objAi.GetLastJsonData(objResposta_Chilkat);

            string sResposta_Json = objResposta_Chilkat.Emit() ?? string.Empty;

            // Anthropic names are tried first, then OpenAI/DeepSeek names. For example,
            // "prompt_tokens":812 gives Tokens_Entrada = 812.
            objResposta.Tokens_Entrada = Ler_Numero(sResposta_Json, "input_tokens", "prompt_tokens");
            objResposta.Tokens_Saida = Ler_Numero(sResposta_Json, "output_tokens", "completion_tokens");

            // A response cut off by the limit still counts as success, but the user is told
            // through Aviso. When iMax_Tokens is 0 the text shows a limit of 0 tokens.
            if (Ler_Texto(sResposta_Json, "stop_reason", "finish_reason") == "max_tokens" || Ler_Texto(sResposta_Json, "finish_reason") == "length") objResposta.Aviso = $"A resposta foi cortada pelo limite de {iMax_Tokens:N0} tokens. Para receber o texto inteiro, aumente o máximo de tokens da resposta ou reduza o esforço.";

            return objResposta;
        }

        /// <summary>
        /// Recorta do aviso do Chilkat o trecho a partir de "jsonResponse", onde vem o motivo do provedor.
        /// </summary>
        ///
        /// <param name="sLog">Aviso devolvido por LastErrorText.</param>
        ///
        /// <returns>O trecho a partir de "jsonResponse", ou vazio quando nao ha.</returns>
        private static string Json_Do_Log(string sLog)
        {
            if (string.IsNullOrEmpty(sLog)) return string.Empty;

            int iInicio = sLog.IndexOf("jsonResponse", StringComparison.OrdinalIgnoreCase);
            // Everything from the keyword to the end of the log is kept. The regex searches that
            // follow may therefore match fields that come after the JSON.
            return iInicio < 0 ? string.Empty : sLog.Substring(iInicio);
        }

        /// <summary>
        /// Le o primeiro valor de texto encontrado entre os nomes aceitos. A parada vem como "stop_reason" na Anthropic e "finish_reason" na OpenAI e no DeepSeek.
        /// </summary>
        ///
        /// <param name="sJson">Registro da conversa.</param>
        /// <param name="sNomes">Nomes aceitos.</param>
        ///
        /// <returns>O primeiro valor encontrado; vazio quando nao ha.</returns>
        private static string Ler_Texto(string sJson, params string[] sNomes)
        {
            foreach (string sNome in sNomes)
            {
                // The name is placed into the pattern without escaping. This is fine only for
                // plain names like the ones used here, and escaped quotes inside a value end the
                // match early.
                Match objEncontrado = Regex.Match(sJson, "\"" + sNome + "\"\\s*:\\s*\"([^\"]*)\"");
                if (objEncontrado.Success) return objEncontrado.Groups[1].Value;
            }

            return string.Empty;
        }

        /// <summary>
        /// Le o primeiro valor numerico encontrado entre os nomes aceitos.
        /// </summary>
        ///
        /// <param name="sJson">Registro da conversa.</param>
        /// <param name="sNomes">Nomes aceitos.</param>
        ///
        /// <returns>O primeiro valor encontrado; um valor fora dos tokens da resposta quando nao ha.</returns>
        private static int Ler_Numero(string sJson, params string[] sNomes)
        {
            foreach (string sNome in sNomes)
            {
                // Only unsigned integers match. A number too large for an int fails TryParse, and
                // the next name is tried.
                Match objEncontrado = Regex.Match(sJson, "\"" + sNome + "\"\\s*:\\s*(\\d+)");
                if (objEncontrado.Success && int.TryParse(objEncontrado.Groups[1].Value, out int iValor)) return iValor;
            }

            // int.MinValue is the marker for "not reported", which Resposta_IA and the usage log
            // share. It is not a count.
            return int.MinValue;
        }

        private static string Montar_Erro(Chilkat.Ai objAi, string sChave, int iMax_Tokens = 0)
        {
            string sDetalhe = objAi.LastErrorText ?? string.Empty;

            // A status of zero or below means no HTTP reply came back, for example a network or
            // DNS failure.
            string sMotivo = objAi.ResponseStatusCode > 0 ? $"HTTP {objAi.ResponseStatusCode}" : "Sem resposta do provedor";

            string sLog = Json_Do_Log(sDetalhe);

            if (sLog.Length > 0)
            {
                // Accepts escaped characters inside the message, which Regex.Unescape then
                // decodes. For example, \"x\" becomes "x".
                Match objMensagem = Regex.Match(sLog, "\"message\"\\s*:\\s*\"((?:[^\"\\\\]|\\\\.)*)\"");
                // The type is caught only when it comes right before "message", as in the error
                // objects that have the form {"type":...,"message":...}.
                Match objTipo = Regex.Match(sLog, "\"type\"\\s*:\\s*\"([^\"]+)\"\\s*,\\s*\"message\"");
                string sParada = Ler_Texto(sLog, "stop_reason", "finish_reason");

                // An explicit provider message takes priority over the stop reason. The stop
                // reason is read only when there is no message.
                if (objMensagem.Success)
                {
                    sMotivo += ": " + Regex.Unescape(objMensagem.Groups[1].Value);
                    if (objTipo.Success) sMotivo += " (" + objTipo.Groups[1].Value + ")";
                }
                else if (sParada == "max_tokens" || sParada == "length")
                {
                    int iRaciocinio = Ler_Numero(sLog, "thinking_tokens", "reasoning_tokens");

                    // Replaces the HTTP prefix completely, because the request itself succeeded
                    // and only the output budget ran out.
                    sMotivo = iMax_Tokens > 0 ? $"O limite de {iMax_Tokens:N0} tokens da resposta acabou antes de o modelo escrever o texto" : "O limite de tokens da resposta acabou antes de o modelo escrever o texto";
                    if (iRaciocinio != int.MinValue) sMotivo += $" ({iRaciocinio:N0} tokens foram gastos raciocinando)";
                    sMotivo += ". Para resolver, aumente o máximo de tokens da resposta ou reduza o esforço";
                }
                else if (sParada == "refusal")
                {
                    string sCategoria = Ler_Texto(sLog, "category");

                    sMotivo = "O modelo recusou a pergunta" + (sCategoria.Length > 0 ? " (categoria " + sCategoria + ")" : string.Empty);
                }
            }

            // The raw log is always appended after the summary. The key is masked last, so it is
            // masked in both the summary and the raw log.
            return Ocultar_Chave(sMotivo + "." + Environment.NewLine + Environment.NewLine + sDetalhe, sChave);
        }

        private static string Ocultar_Chave(string sTexto, string sChave)
        {
            if (string.IsNullOrEmpty(sTexto) || sChave.IsNullOrWhiteSpace()) return sTexto ?? string.Empty;

            // Masks only the exact trimmed key. An encoded or partial copy of the key in the log
            // is not masked.
            return sTexto.Replace(sChave.Trim(), "***");
        }
    }

}
