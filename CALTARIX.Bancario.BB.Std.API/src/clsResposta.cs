/*
 * Keeps the raw status and body of one API call and, when the call failed, turns the body into a
 * readable error text. Sucesso is computed from Status_HTTP on each read, and Ler_Erro uses it to
 * decide whether to parse. Ler_Erro reads the body through Json.Ler into Erro_Json, which covers
 * several error layouts, then fills Mensagem_Erro and Ocorrencia from whichever layout is present.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace CALTARIX.Bancario.BB.Std.API
{
    /// <summary>
    /// Resposta HTTP bruta de uma chamada à API.
    /// </summary>
    public class clsResposta
    {
        public int Status_HTTP { get; set; }
        public string Corpo { get; set; } = string.Empty;
        /// <summary>
        /// Any status from 200 to 299 counts as success, e.g. 204 does, while 302 and 400 do not.
        /// </summary>
        public bool Sucesso => Status_HTTP >= 200 && Status_HTTP <= 299;
        public string Mensagem_Erro { get; set; } = string.Empty;
        public string Ocorrencia { get; set; } = string.Empty;

        /// <summary>
        /// Interpreta a forma padrão de erro das APIs BB 'errors' (lista), com campos de código, mensagem e ocorrência. Mantém o corpo bruto, caso não encontre, possivelmente em outro formato.
        /// </summary>
        internal void Ler_Erro()
        {
            // Successful or blank responses are not parsed, so Mensagem_Erro and Ocorrencia keep
            // whatever they held.
            if (Sucesso || string.IsNullOrWhiteSpace(Corpo)) return;
            try
            {
                Erro_Json objErro = Json.Ler<Erro_Json>(Corpo);
                if (objErro == null) return;
                // The English list is used only when it has items; otherwise the Portuguese list
                // is used, even if it is null.
                List<Erro_Item_Json> listErros = objErro.errors != null && objErro.errors.Count > 0 ? objErro.errors : objErro.erros;
                if (listErros != null && listErros.Count > 0)
                {
                    List<string> listMensagens = new List<string>();
                    foreach (Erro_Item_Json objItem in listErros)
                    {
                        // Each item may use any of three naming sets; ?? takes the first non-null
                        // one, so an empty string still wins.
                        string sCodigo = objItem.codigo ?? objItem.codigoErro ?? objItem.code;
                        string sMensagem = objItem.mensagem ?? objItem.mensagemErro ?? objItem.message ?? string.Empty;
                        if (!string.IsNullOrWhiteSpace(objItem.providencia))
                        {
                            // A trailing period is dropped before the guidance is appended:
                            // message "Invalid account." with guidance "Check data" gives "Invalid
                            // account. Check data", and code 4 then makes it "4: Invalid account.
                            // Check data".
                            sMensagem = sMensagem.Trim().TrimEnd('.') + ". " + objItem.providencia.Trim();
                        }
                        if (!string.IsNullOrWhiteSpace(sCodigo)) sMensagem = sCodigo + ": " + sMensagem;
                        listMensagens.Add(sMensagem);
                        string sOcorrencia = objItem.ocorrencia ?? objItem.numeroOcorrencia;
                        // With several items, the last non-blank occurrence overwrites earlier
                        // ones.
                        if (!string.IsNullOrWhiteSpace(sOcorrencia)) Ocorrencia = sOcorrencia;
                    }
                    // Two items become "1: A | 2: B".
                    Mensagem_Erro = string.Join(" | ", listMensagens);
                }
                else if (!string.IsNullOrWhiteSpace(objErro.message))
                {
                    Mensagem_Erro = string.IsNullOrWhiteSpace(objErro.code) ? objErro.message : objErro.code + ": " + objErro.message;
                }
                else if (!string.IsNullOrWhiteSpace(objErro.error_description))
                {
                    // error_description is checked before error, so it wins when both are present.
                    Mensagem_Erro = objErro.error_description;
                }
                else if (!string.IsNullOrWhiteSpace(objErro.error))
                {
                    Mensagem_Erro = objErro.error;
                }
            }
            catch
            {
                // Corpo de erro fora do formato padrão: mantém o corpo bruto, mensagem ao critério do chamador.
            }
        }

        /// <summary>
        /// DataMember without Name maps each property to a JSON key of the same spelling, so these
        /// lowercase names must match the body exactly; missing keys stay null.
        /// </summary>
        [DataContract]
        internal class Erro_Json
        {
            [DataMember]
            public List<Erro_Item_Json> errors { get; set; }
            [DataMember]
            public List<Erro_Item_Json> erros { get; set; }
            [DataMember]
            public string code { get; set; }
            [DataMember]
            public string message { get; set; }
            [DataMember]
            public string error { get; set; }
            [DataMember]
            public string error_description { get; set; }
        }

        [DataContract]
        internal class Erro_Item_Json
        {
            [DataMember]
            public string codigo { get; set; }
            [DataMember]
            public string mensagem { get; set; }
            [DataMember]
            public string ocorrencia { get; set; }
            [DataMember]
            public string code { get; set; }
            [DataMember]
            public string message { get; set; }
            [DataMember]
            public string codigoErro { get; set; }
            [DataMember]
            public string mensagemErro { get; set; }
            [DataMember]
            public string providencia { get; set; }
            [DataMember]
            public string numeroOcorrencia { get; set; }
        }
    }
}
