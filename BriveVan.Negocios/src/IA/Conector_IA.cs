using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text.RegularExpressions;
using CALTARIX.Extensions;
using Chilkat;

namespace BriveVan.Negocios.IA
{
    /// <summary>
    /// Conversa com o provedor de inteligência pela Chilkat e esconde a montagem
    /// da chamada:
    ///
    ///   Listar_Modelos — os modelos que a chave enxerga no provedor.
    ///   Perguntar      — uma pergunta: envia e devolve o texto.
    /// </summary>
    public static class Conector_IA
    {
        /// <summary>
        /// Nomes dos níveis de esforço de raciocínio aceitos no pedido.
        /// </summary>
        public const string cntEsforco_Baixo = "low";
        /// <summary>
        /// Lowercase values as sent in "effort"; Perguntar lowercases any caller text the same way.
        /// </summary>
        public const string cntEsforco_Medio = "medium";
        public const string cntEsforco_Alto = "high";

        /// <summary>
        /// Lista os modelos que uma chave alcança no provedor, em ordem alfabética.
        /// </summary>
        public static List<string> Listar_Modelos(string sProvedor, string sChave, out string sErro)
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

            Ai objAi = new Ai();

            // The provider is trimmed and lowercased, and the key is trimmed, before Chilkat sees
            // them.
            objAi.Provider = sProvedor.Trim().ToLowerInvariant();
            objAi.ApiKey = sChave.Trim();

            StringTable objTabela = new StringTable();

            bool blnListou = objAi.GetModels(objTabela);

            if (!blnListou)
            {
                // Goes through Montar_Erro, so the key is masked in the returned text.
                sErro = Montar_Erro(objAi, sChave);
                return null;
            }

            List<string> lstModelos = new List<string>();

            for (int i = 0; i < objTabela.Count; i++)
                lstModelos.Add(objTabela.StringAt(i));

            // Ordinal, case-insensitive sorting keeps the order the same under any culture.
            lstModelos.Sort(StringComparer.OrdinalIgnoreCase);

            return lstModelos;
        }

        /// <summary>
        /// Envia uma pergunta e devolve o texto da resposta.
        ///
        /// Devolve sem pensar em exceção: a falta de chave, de internet ou a recusa
        /// do provedor voltam no Erro da resposta, para quem pergunta decidir.
        /// </summary>
        public static Resposta_IA Perguntar(string sProvedor, string sChave, string sModelo,
                                            string sInstrucao, string sTexto, int iMax_Tokens,
                                            string sEsforco = "")
        {
            Resposta_IA objResposta = new Resposta_IA();

            // Normalized first, so the emptiness check sees the trimmed name and the response
            // names the model even when validation fails.
            objResposta.Modelo = (sModelo ?? string.Empty).Trim();

            if (sProvedor.IsNullOrWhiteSpace())
                objResposta.Erro = "Informe o provedor.";
            else if (sChave.IsNullOrWhiteSpace())
                objResposta.Erro = "Informe a chave de API.";
            else if (objResposta.Modelo.Length == 0)
                objResposta.Erro = "Informe o modelo.";
            else if (sTexto.IsNullOrWhiteSpace())
                objResposta.Erro = "Informe a pergunta.";

            // Returns before Enviada is set, so Enviada false means nothing was sent to the
            // provider.
            if (objResposta.Erro.Length > 0)
                return objResposta;

            objResposta.Enviada = true;

            Stopwatch objRelogio = Stopwatch.StartNew();

            Ai objAi = new Ai();

            objAi.Provider = sProvedor.Trim().ToLowerInvariant();
            objAi.ApiKey = sChave.Trim();
            objAi.Model = objResposta.Modelo;

            bool blnOpcoes_OK = true;

            // O teto de tokens da resposta e o esforço de raciocínio vão nos
            // parâmetros do pedido, cada um só quando informado.
            if (iMax_Tokens > 0 || !sEsforco.IsNullOrWhiteSpace())
            {
                JsonObject objOpcoes = new JsonObject();

                if (iMax_Tokens > 0)
                    objOpcoes.UpdateInt("max_output_tokens", iMax_Tokens);

                if (!sEsforco.IsNullOrWhiteSpace())
                    objOpcoes.UpdateString("effort", sEsforco.Trim().ToLowerInvariant());

                blnOpcoes_OK = objAi.SetAskParams(objOpcoes);
            }

            // Each step runs only if the previous one succeeded, so LastErrorText describes the
            // first failure.
            bool blnDeu_Certo = blnOpcoes_OK;

            if (blnDeu_Certo)
                blnDeu_Certo = objAi.NewConvo("caltarix", (sInstrucao ?? string.Empty).Trim(), string.Empty);

            if (blnDeu_Certo)
                blnDeu_Certo = objAi.InputAddText(sTexto.Trim());

            if (blnDeu_Certo)
                blnDeu_Certo = objAi.Ask("text");

            objRelogio.Stop();

            // O tempo é registrado tanto na recusa quanto na resposta.
            objResposta.Duracao_Ms = (int)objRelogio.ElapsedMilliseconds;

            if (!blnDeu_Certo)
            {
                // Token counts are read from the error log too, so a call cut short still reports
                // what it consumed. A count stays int.MinValue when the log lacks it.
                string sJson_Erro = Json_Do_Log(objAi.LastErrorText);

                objResposta.Tokens_Entrada = Ler_Numero(sJson_Erro, "input_tokens", "prompt_tokens");
                objResposta.Tokens_Saida = Ler_Numero(sJson_Erro, "output_tokens", "completion_tokens");

                objResposta.Erro = Montar_Erro(objAi, sChave, iMax_Tokens);

                return objResposta;
            }

            objResposta.Texto = objAi.GetOutputText() ?? string.Empty;
            objResposta.Sucesso = true;

            JsonObject objJson_Resposta = new JsonObject();
            objAi.GetLastJsonData(objJson_Resposta);

            string sJsonEmitido = objJson_Resposta.Emit() ?? string.Empty;

            // Names cover both provider vocabularies; the first one found wins.
            objResposta.Tokens_Entrada = Ler_Numero(sJsonEmitido, "input_tokens", "prompt_tokens");
            objResposta.Tokens_Saida = Ler_Numero(sJsonEmitido, "output_tokens", "completion_tokens");

            // Um texto cortado pelo limite de tokens volta com sucesso, mas com aviso.
            string sMotivo_Parada = Ler_Texto(sJsonEmitido, "stop_reason", "finish_reason");

            // The second check catches finish_reason "length" even when a stop_reason field is
            // also present.
            if (sMotivo_Parada == "max_tokens" || Ler_Texto(sJsonEmitido, "finish_reason") == "length")
                objResposta.Aviso = string.Format(
                    "A resposta foi cortada pelo limite de {0:N0} tokens. Para receber o texto inteiro, aumente o máximo de tokens da resposta ou reduza o esforço.",
                    iMax_Tokens);

            return objResposta;
        }

        /// <summary>
        /// Devolve o trecho do log a partir de "jsonResponse", onde vem o corpo da
        /// resposta; vazio quando ele não aparece.
        /// </summary>
        private static string Json_Do_Log(string sLog)
        {
            if (string.IsNullOrEmpty(sLog))
                return string.Empty;

            // Matched case-insensitively; everything before the marker is discarded, so earlier
            // fields in the log are never read.
            int iCampo_Resposta = sLog.IndexOf("jsonResponse", StringComparison.OrdinalIgnoreCase);

            if (iCampo_Resposta >= 0)
                return sLog.Substring(iCampo_Resposta);

            return string.Empty;
        }

        /// <summary>
        /// Lê o valor de texto de um campo do JSON pelo primeiro dos nomes que ele
        /// pode ter nos fornecedores.
        /// </summary>
        private static string Ler_Texto(string sJson, params string[] sNomes)
        {
            foreach (string sNome in sNomes)
            {
                // The name is placed into the pattern unescaped. The names passed here hold only
                // letters and underscores.
                Match objCasou = Regex.Match(sJson, "\"" + sNome + "\"\\s*:\\s*\"([^\"]*)\"");

                if (objCasou.Success)
                    return objCasou.Groups[1].Value;
            }

            return string.Empty;
        }

        /// <summary>
        /// Como Ler_Texto, mas para os contadores, que o JSON traz sem aspas em volta
        /// do número. Devolve int.MinValue quando o campo não vem.
        /// </summary>
        private static int Ler_Numero(string sJson, params string[] sNomes)
        {
            foreach (string sNome in sNomes)
            {
                // Digits only. A number beyond int range fails TryParse, and the next name is
                // tried. For example, "input_tokens": 1234 gives 1234.
                Match objCasou = Regex.Match(sJson, "\"" + sNome + "\"\\s*:\\s*(\\d+)");

                if (objCasou.Success && int.TryParse(objCasou.Groups[1].Value, out int iNumero))
                    return iNumero;
            }

            // int.MinValue marks a missing field, distinct from a real count of 0.
            return int.MinValue;
        }

        /// <summary>
        /// Monta o texto de erro de uma chamada que o provedor recusou: o status HTTP,
        /// a mensagem do provedor ou o motivo da parada, e o log, sempre sem a chave.
        /// </summary>
        private static string Montar_Erro(Ai objAi, string sChave, int iMax_Tokens = 0)
        {
            string sLog = objAi.LastErrorText ?? string.Empty;

            // A status of 0 means no HTTP response arrived at all.
            string sDetalhe = objAi.ResponseStatusCode > 0
                ? string.Format("HTTP {0}", objAi.ResponseStatusCode)
                : "Sem resposta do provedor";

            string sJson = Json_Do_Log(sLog);

            if (sJson.Length > 0)
            {
                // Accepts backslash escapes inside the message, which Regex.Unescape then decodes.
                // The type is captured only when it comes right before "message".
                Match objMensagem = Regex.Match(sJson, "\"message\"\\s*:\\s*\"((?:[^\"\\\\]|\\\\.)*)\"");
                Match objTipo = Regex.Match(sJson, "\"type\"\\s*:\\s*\"([^\"]+)\"\\s*,\\s*\"message\"");

                // Sem mensagem do provedor, o motivo da parada explica o erro.
                string sMotivoParada = Ler_Texto(sJson, "stop_reason", "finish_reason");

                if (objMensagem.Success)
                {
                    sDetalhe += ": " + Regex.Unescape(objMensagem.Groups[1].Value);

                    if (objTipo.Success)
                        sDetalhe += " (" + objTipo.Groups[1].Value + ")";
                }
                else if (sMotivoParada == "max_tokens" || sMotivoParada == "length")
                {
                    int iRaciocinio = Ler_Numero(sJson, "thinking_tokens", "reasoning_tokens");

                    // Replaces the HTTP detail entirely. N0 uses the current culture, so 4000
                    // shows as "4.000" under pt-BR.
                    sDetalhe = iMax_Tokens > 0
                        ? string.Format("O limite de {0:N0} tokens da resposta acabou antes de o modelo escrever o texto", iMax_Tokens)
                        : "O limite de tokens da resposta acabou antes de o modelo escrever o texto";

                    if (iRaciocinio != int.MinValue)
                        sDetalhe += string.Format(" ({0:N0} tokens foram gastos raciocinando)", iRaciocinio);

                    sDetalhe += ". Para resolver, aumente o máximo de tokens da resposta ou reduza o esforço";
                }
                else if (sMotivoParada == "refusal")
                {
                    string sCategoria = Ler_Texto(sJson, "category");

                    sDetalhe = "O modelo recusou a pergunta" +
                        (sCategoria.Length > 0 ? " (categoria " + sCategoria + ")" : string.Empty);
                }
            }

            // The raw log is masked together with the detail, because it may echo the request.
            return Ocultar_Chave(sDetalhe + "." + Environment.NewLine + Environment.NewLine + sLog, sChave);
        }

        /// <summary>Troca a chave por um marcador no texto.</summary>
        private static string Ocultar_Chave(string sTexto, string sChave)
        {
            if (string.IsNullOrEmpty(sTexto) || sChave.IsNullOrWhiteSpace())
                return sTexto ?? string.Empty;

            // Uses the trimmed key because the trimmed key was sent. A blank key returns the text
            // unchanged.
            return sTexto.Replace(sChave.Trim(), "***");
        }
    }
}
