/*
 * Holds the chat's process-wide state (transport, session, current user and parameters) in static
 * members, and turns conversation data into display text. Assigning Parametros also stores the gap
 * between the server clock and the local clock, which Agora_Servidor then applies. The sender
 * comparisons in Texto_Aviso, Previa and Mencoes all use Usuario_ID, ignoring case, so the "you"
 * labels and self-skipping work only once it is set. Every displayed person name passes through
 * Nome_Exibicao, so names are title-cased in pt-BR.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using BriveVan.Idiomas;
using BriveVan.Negocios.Chat;

namespace BriveVan.Chat
{
    /// <summary>
    /// Estado único do chat no processo.
    /// </summary>
    internal static class Chat_Contexto
    {
        internal static IChat_Transporte Transporte { get; set; }
        internal static int Sessao_ID { get; set; }
        internal static string Usuario_ID { get; set; } = string.Empty;

        internal static Chat_Parametros Parametros
        {
            get { return myParametros; }
            set
            {
                // A null value becomes an empty parameter set, so the getter never returns null. A
                // server Agora of DateTime.MinValue counts as "no server time" and gives a zero
                // offset. Otherwise the offset is server time minus local time at the moment of
                // assignment. For example, server 10:05 and local 10:00 give +5 minutes.
                myParametros = value ?? new Chat_Parametros();
                myDiferenca_Servidor = myParametros.Agora == DateTime.MinValue ? TimeSpan.Zero : myParametros.Agora - DateTime.Now;
            }
        }

        internal static DateTime Agora_Servidor
        {
            // The offset is added to the current local time. With a +5 minute offset, a local time
            // of 10:10 reads as 10:15 server time.
            get { return DateTime.Now + myDiferenca_Servidor; }
        }

        internal static bool Ativo
        {
            // Both conditions are required: a transport alone, or a user ID alone, does not count
            // as active.
            get { return Transporte != null && !string.IsNullOrWhiteSpace(Usuario_ID); }
        }

        internal static void Limpar()
        {
            Transporte = null;
            Usuario_ID = string.Empty;
            Sessao_ID = 0;
            // This goes through the property setter, so the clock offset is recomputed from the
            // new object's Agora.
            Parametros = new Chat_Parametros();
        }

        internal static string Hora_Curta(DateTime dData)
        {
            // These checks compare against the local DateTime.Today, not Agora_Servidor. Today
            // shows only the time, yesterday shows the localized word, and anything older shows a
            // short date.
            if (dData.Date == DateTime.Today) return dData.ToString("HH:mm");
            if (dData.Date == DateTime.Today.AddDays(-1)) return Mensagens_Telas.Chat__Ontem;
            return dData.ToString("dd/MM/yy");
        }

        internal static string Texto_Dia(DateTime dData)
        {
            if (dData.Date == DateTime.Today) return Mensagens_Telas.Chat__Hoje;
            if (dData.Date == DateTime.Today.AddDays(-1)) return Mensagens_Telas.Chat__Ontem;
            // "dddd" writes the weekday name in the current culture.
            return dData.ToString("dddd, dd/MM/yyyy");
        }

        internal static string Nome_Conversa(Chat_Tipo_Conversa eTipo, string sNome_Grupo, string sOutro_Nome)
        {
            if (eTipo == Chat_Tipo_Conversa.Sistema) return Mensagens_Telas.Chat__Sistema_Nome;
            if (eTipo == Chat_Tipo_Conversa.Grupo) return sNome_Grupo;
            // Any type other than Sistema or Grupo falls back to the other participant's name.
            return sOutro_Nome;
        }

        internal static string Texto_Presenca(Chat_Presenca ePresenca)
        {
            switch (ePresenca)
            {
                case Chat_Presenca.Disponivel: return Mensagens_Telas.Chat__Status_Disponivel;
                case Chat_Presenca.Ausente: return Mensagens_Telas.Chat__Status_Ausente;
                case Chat_Presenca.Ocupado: return Mensagens_Telas.Chat__Status_Ocupado;
                // Offline and any value not listed above both get the offline text.
                default: return Mensagens_Telas.Chat__Status_Offline;
            }
        }

        /// <summary>Monta o nome da classe CSS associado a um status de presença.</summary>
        internal static string Classe_Presenca(Chat_Presenca ePresenca)
        {
            // Uses the enum's numeric value, so a value of 2 gives "presenca-2". Renumbering the
            // enum changes the CSS class names.
            return "presenca-" + ((int)ePresenca).ToString();
        }

        internal static string Iniciais(string sNome)
        {
            // Splits only on spaces. "ana maria souza" gives "AS", "ana" gives "A", and a null or
            // blank name gives "?".
            string[] lstPartes = (sNome ?? string.Empty).Trim().Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            if (lstPartes.Length == 0) return "?";
            if (lstPartes.Length == 1) return lstPartes[0].Substring(0, 1).ToUpper();
            return (lstPartes[0].Substring(0, 1) + lstPartes[lstPartes.Length - 1].Substring(0, 1)).ToUpper();
        }

        internal static string Texto_Aviso(string sTexto, string sRemetente_ID, string sRemetente_Nome)
        {
            string sBase    = sTexto ?? string.Empty;
            string sDetalhe = string.Empty;

            // Avisos de grupo vêm codificados no próprio texto ("ACAO|ARGUMENTO") para que a
            // tradução aconteça no cliente, seguindo o idioma da pessoa que lê.
            int iSeparador = sBase.IndexOf('|');
            if (iSeparador >= 0)
            {
                // For "ADICIONOU|joao silva", the action is "ADICIONOU" and the detail is "joao
                // silva". Text with no separator keeps an empty detail.
                sDetalhe = sBase.Substring(iSeparador + 1).Trim();
                sBase    = sBase.Substring(0, iSeparador).Trim();
            }

            // If the sender is the current user, the "you" text is used instead of the sender's
            // name.
            string sQuem    = string.Equals(sRemetente_ID, Usuario_ID, StringComparison.OrdinalIgnoreCase)
                              ? Mensagens_Telas.Chat__Voce : Nome_Exibicao(sRemetente_Nome);
            string sPessoa  = Nome_Exibicao(sDetalhe);

            // The switch is case-sensitive. CRIOU and RENOMEOU pass the raw detail, while the
            // others pass it title-cased as a person's name.
            switch (sBase)
            {
                case "CRIOU":     return string.Format(CultureInfo.CurrentCulture, Mensagens_Telas.Chat__Aviso_Criou,     sQuem, sDetalhe);
                case "ADICIONOU": return string.Format(CultureInfo.CurrentCulture, Mensagens_Telas.Chat__Aviso_Adicionou, sQuem, sPessoa);
                case "REMOVEU":   return string.Format(CultureInfo.CurrentCulture, Mensagens_Telas.Chat__Aviso_Removeu,   sQuem, sPessoa);
                case "SAIU":      return string.Format(CultureInfo.CurrentCulture, Mensagens_Telas.Chat__Aviso_Saiu,      sQuem);
                case "RENOMEOU":  return string.Format(CultureInfo.CurrentCulture, Mensagens_Telas.Chat__Aviso_Renomeou,  sQuem, sDetalhe);
                case "DONO":      return string.Format(CultureInfo.CurrentCulture, Mensagens_Telas.Chat__Aviso_Dono,        sQuem, sPessoa);
                case "DONO_RETIRADO":
                                  return string.Format(CultureInfo.CurrentCulture, Mensagens_Telas.Chat__Aviso_Dono_Retirado, sQuem, sPessoa);
                case "DONO_AUTO": return string.Format(CultureInfo.CurrentCulture, Mensagens_Telas.Chat__Aviso_Dono_Auto,  sQuem, sPessoa);
            }

            // An unknown action returns only the detail, which is empty when there was no
            // separator.
            return sDetalhe;
        }

        internal static string Previa(Chat_Conversa_Resumo objConversa)
        {
            // A deleted message wins over everything else. Type code 2 is routed to Texto_Aviso
            // before any other formatting.
            if (objConversa.Ultima_Apagada) return Mensagens_Telas.Chat__Mensagem_Apagada;
            if (objConversa.Ultima_Tipo == 2) return Texto_Aviso(objConversa.Ultima_Previa, objConversa.Ultima_Remetente_ID, objConversa.Ultima_Remetente_Nome);

            // Line breaks become spaces so the preview stays on one line. An empty text with an
            // attachment name falls back to the attachment label.
            string sTexto = (objConversa.Ultima_Previa ?? string.Empty).Replace("\r", " ").Replace("\n", " ").Trim();
            if (sTexto.Length == 0 && !string.IsNullOrWhiteSpace(objConversa.Ultima_Anexo_Nome))
                sTexto = Previa_Anexo(objConversa.Ultima_Anexo_Nome, objConversa.Ultima_Anexo_Imagem);

            // Own messages get a "you" prefix, and group messages from others get the sender's
            // first name. Private messages from the other person show just the text.
            if (string.Equals(objConversa.Ultima_Remetente_ID, Usuario_ID, StringComparison.OrdinalIgnoreCase))
                return string.Format("{0}: {1}", Mensagens_Telas.Chat__Voce, sTexto);

            if (objConversa.Tipo == Chat_Tipo_Conversa.Grupo && !string.IsNullOrWhiteSpace(objConversa.Ultima_Remetente_Nome))
                return string.Format("{0}: {1}", Primeiro_Nome(objConversa.Ultima_Remetente_Nome), sTexto);

            return sTexto;
        }

        /// <summary>
        /// Localiza as pessoas mencionadas no texto (@nome).
        /// </summary>
        internal static List<string> Mencoes(string sTexto, IEnumerable<Chat_Participante> lstParticipantes)
        {
            List<string> lstIds = new List<string>();
            // Returns an empty list when there is no text, no participants, or no '@' in the text.
            if (string.IsNullOrEmpty(sTexto) || lstParticipantes == null || sTexto.IndexOf('@') < 0) return lstIds;

            foreach (Chat_Participante objPessoa in lstParticipantes)
            {
                // The current user is never reported as mentioned.
                if (string.Equals(objPessoa.Usuario_ID, Usuario_ID, StringComparison.OrdinalIgnoreCase)) continue;

                string sMarcador = "@" + Nome_Exibicao(objPessoa.Nome);
                // This is a case-insensitive substring search on "@" plus the title-cased name.
                // For example, "@ana maria" in the text matches a participant named "ANA MARIA".
                if (sTexto.IndexOf(sMarcador, StringComparison.CurrentCultureIgnoreCase) >= 0)
                    lstIds.Add(objPessoa.Usuario_ID);
            }

            return lstIds;
        }

        internal static string Previa_Anexo(string sNome, bool bImagem)
        {
            // For non-images the label is the trimmed file name. For images the name is ignored
            // and a fixed localized label is used.
            if (!bImagem) return "📎 " + (sNome ?? string.Empty).Trim();
            return "📷 " + Mensagens_Telas.Chat__Imagem;
        }

        internal static string Primeiro_Nome(string sNome)
        {
            string[] lstPartes = Nome_Exibicao(sNome).Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            // Returns the first word after title-casing, or an empty string for a null or blank
            // name.
            return lstPartes.Length == 0 ? string.Empty : lstPartes[0];
        }

        /// <summary>
        /// Nomes podem chegar em caixa alta ou baixa; aqui são exibidos com a inicial de cada palavra em maiúscula.
        /// </summary>
        internal static string Nome_Exibicao(string sNome)
        {
            string sTexto = (sNome ?? string.Empty).Trim();
            if (sTexto.Length == 0) return sTexto;
            // The lowercase step is needed because ToTitleCase leaves all-caps words unchanged.
            // "JOÃO DA SILVA" becomes "João Da Silva".
            return CultureInfo.GetCultureInfo("pt-BR").TextInfo.ToTitleCase(sTexto.ToLower());
        }

        /// <summary>
        /// Until Parametros is assigned, the offset stays zero and Agora_Servidor equals local
        /// time.
        /// </summary>
        private static Chat_Parametros myParametros = new Chat_Parametros();
        private static TimeSpan myDiferenca_Servidor = TimeSpan.Zero;
    }
}
