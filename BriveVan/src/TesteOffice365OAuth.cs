/*
 * Runs three self-contained checks of Office 365 mail sending with OAuth2 client credentials, and
 * each check returns a readable report string instead of throwing. Each public test builds its
 * report in a StringBuilder. Both send tests first check the optional attachment path, then every
 * test asks Obter_Token for a token at the scope it needs and appends the decoded claims from
 * Descrever_Claims. The Graph test then posts a JSON sendMail payload, while the SMTP test hands
 * the token to Enviar_Smtp_XOAuth2; both share the same text and HTML bodies. Only constants are
 * shared, so each call requests a fresh token.
 */
using System;
using System.IO;
using System.Text;

namespace BriveVan
{
    /// <summary>
    /// Laboratório de teste para validar, de forma isolada, o envio de
    /// e-mail pelo Office 365 com OAuth2 (Modern Authentication):
    ///
    ///   1) Obter token (client_credentials / escopo SMTP).
    ///   2) Enviar pelo Microsoft Graph (sendMail), com suporte a HTML e anexos.
    ///   3) Enviar por SMTP + XOAUTH2.
    /// </summary>
    internal static class TesteOffice365OAuth
    {
        /// <summary>
        /// These credentials go into the form body built by Obter_Token, and TenantId also becomes
        /// part of the token endpoint path.
        /// </summary>
        private const string ClientId = "YOUR_CLIENT_ID";
        private const string ClientSecret = "YOUR_CLIENT_SECRET";
        private const string TenantId = "YOUR_TENANT_ID";

        // Escopo do SMTP (Modern Auth) e do Microsoft Graph (Mail.Send).
        private const string ScopeSmtp = "https://outlook.office365.com/.default";
        /// <summary>
        /// Each resource needs its own token, so the SMTP and Graph tests request separate tokens
        /// from the same endpoint with different scopes.
        /// </summary>
        private const string ScopeGraph = "https://graph.microsoft.com/.default";

        // Endpoint v2.0, usado para os dois escopos.
        private static string TokenEndpoint => "https://login.microsoftonline.com/" + TenantId + "/oauth2/v2.0/token";

        private const string SmtpHost = "smtp.office365.com";
        /// <summary>
        /// Port 587 starts in plain text and is upgraded by STARTTLS, which is why
        /// Enviar_Smtp_XOAuth2 sets StartTLS true and SmtpSsl false.
        /// </summary>
        private const int SmtpPort = 587; // STARTTLS

        /// <summary>Teste 1: apenas obtém o access_token e mostra o diagnóstico.</summary>
        public static string Executar_Teste_Token()
        {
            StringBuilder oResultado = new StringBuilder();
            oResultado.AppendLine("=== Teste 1: Token OAuth2 (client_credentials, scope SMTP) ===");
            oResultado.AppendLine("Endpoint : " + TokenEndpoint);
            oResultado.AppendLine("Scope    : " + ScopeSmtp);
            oResultado.AppendLine();

            // Obter_Token returns null on any failure and puts the reason in sErro, so the null
            // check below is the only success test.
            string sToken = Obter_Token(ScopeSmtp, out string sErro);

            if (sToken == null)
            {
                oResultado.AppendLine(">> FALHOU ao obter o token.");
                oResultado.AppendLine(sErro);
                return oResultado.ToString();
            }

            oResultado.AppendLine(">> SUCESSO: access_token obtido.");
            // Math.Min keeps Substring from throwing on short tokens: a 10-character token prints
            // all 10, a 1,500-character one prints its first 24.
            oResultado.AppendLine("token (ini) : " + sToken.Substring(0, Math.Min(24, sToken.Length)) + "...");
            oResultado.AppendLine();
            oResultado.Append(Descrever_Claims(sToken));

            return oResultado.ToString();
        }

        /// <summary>Teste 2: envia e-mail através do Microsoft Graph (sendMail), sem passar por SMTP.</summary>
        public static string Executar_Teste_Envio_Graph(string sFrom, string sPara, bool bHtml, string sAnexo)
        {
            StringBuilder oResultado = new StringBuilder();
            oResultado.AppendLine("=== Teste 2: Envio via Microsoft Graph (sendMail), sem SMTP ===");
            oResultado.AppendLine("De     : " + sFrom);
            oResultado.AppendLine("Para   : " + sPara);
            oResultado.AppendLine("Scope  : " + ScopeGraph);
            oResultado.AppendLine("Formato: " + (bHtml ? "HTML" : "Texto puro"));
            oResultado.AppendLine("Anexo  : " + (string.IsNullOrWhiteSpace(sAnexo) ? "(nenhum)" : sAnexo));
            oResultado.AppendLine();

            // The attachment is checked before any token request, so a missing file fails without
            // a network call; a null or blank path passes as "no attachment".
            if (!Validar_Anexo(sAnexo, out string sErroAnexo))
            {
                oResultado.AppendLine(">> " + sErroAnexo);
                return oResultado.ToString();
            }

            // 1) Token do Graph.
            string sToken = Obter_Token(ScopeGraph, out string sErro);
            if (sToken == null)
            {
                oResultado.AppendLine(">> FALHOU ao obter o token para o Graph.");
                oResultado.AppendLine(sErro);
                return oResultado.ToString();
            }

            oResultado.AppendLine(">> Token do Graph obtido. Permissões:");
            oResultado.Append(Descrever_Claims(sToken));
            oResultado.AppendLine();

            // 2) Payload JSON.
            Chilkat.JsonObject oMail = new Chilkat.JsonObject();
            // The dotted and indexed paths make UpdateString create the nested objects and arrays,
            // giving message.body and message.toRecipients[0].emailAddress inside one JSON
            // document.
            oMail.UpdateString("message.subject", "Teste Office 365 via Microsoft Graph (sem SMTP)");
            // Graph accepts "HTML" or "Text" here, matching whichever body generator the next line
            // picks.
            oMail.UpdateString("message.body.contentType", bHtml ? "HTML" : "Text");
            oMail.UpdateString("message.body.content", bHtml ? CorpoHtml() : CorpoTexto());
            // Only index 0 is filled, so sPara is sent as one address string; a list separated by
            // commas would not become several recipients.
            oMail.UpdateString("message.toRecipients[0].emailAddress.address", sPara);

            // Anexo em Base64, no formato esperado pelo Graph (microsoft.graph.fileAttachment).
            if (!string.IsNullOrWhiteSpace(sAnexo))
            {
                // The whole file is read into memory and sent inline as base64, which grows it by
                // about a third: a 3,000-byte file becomes 4,000 base64 characters.
                byte[] baBytes = File.ReadAllBytes(sAnexo);
                oMail.UpdateString("message.attachments[0].name", Path.GetFileName(sAnexo));
                oMail.UpdateString("message.attachments[0].contentType", "application/octet-stream");
                oMail.UpdateString("message.attachments[0].contentBytes", Convert.ToBase64String(baBytes));
                // ObjectOf reaches the attachments[0] object that the UpdateString calls above
                // created, so this line must come after them.
                oMail.ObjectOf("message.attachments[0]").AppendString("@odata.type", "#microsoft.graph.fileAttachment");
                oResultado.AppendLine(string.Format(">> Anexo incluído: {0} ({1} bytes).", Path.GetFileName(sAnexo), baBytes.Length));
                oResultado.AppendLine();
            }

            // Asks Graph to keep a copy of the message in the sender mailbox's Sent Items.
            oMail.UpdateBool("saveToSentItems", true);

            // 3) POST /users/{from}/sendMail.
            string sUrl = "https://graph.microsoft.com/v1.0/users/" + sFrom + "/sendMail";

            Chilkat.Http oHttp = new Chilkat.Http();
            // AuthToken makes the request carry the token as a Bearer Authorization header.
            oHttp.AuthToken = sToken;
            Chilkat.HttpResponse oResp = oHttp.PostJson2(sUrl, "application/json", oMail.Emit());

            // A null response means the request never completed (connection, DNS or TLS), as
            // distinct from an HTTP error status handled below.
            if (oResp == null)
            {
                oResultado.AppendLine(">> FALHOU ao chamar o Graph.");
                oResultado.AppendLine(oHttp.LastErrorText);
                return oResultado.ToString();
            }

            // On success sendMail answers 202 Accepted with an empty body; any other status is
            // reported together with the raw body holding Graph's error object.
            if (oResp.StatusCode == 202)
                oResultado.AppendLine(">> SUCESSO: e-mail aceito pelo Graph (HTTP 202). Verifique a caixa do destinatário.");
            else
            {
                oResultado.AppendLine(string.Format(">> Graph respondeu HTTP {0} (esperado 202).", oResp.StatusCode));
                oResultado.AppendLine("Corpo da resposta (contém 'error'/'message' explicando):");
                oResultado.AppendLine(oResp.BodyStr);
            }

            return oResultado.ToString();
        }

        /// <summary>Teste 3: envia e-mail via SMTP usando XOAUTH2 (Modern Auth).</summary>
        public static string Executar_Teste_Envio_SMTP_XOAUTH2(string sFrom, string sPara, bool bHtml, string sAnexo)
        {
            StringBuilder oResultado = new StringBuilder();
            oResultado.AppendLine("=== Teste 3: Envio via SMTP + XOAUTH2 (Modern Auth) ===");
            oResultado.AppendLine(string.Format("Host   : {0}:{1} (STARTTLS)", SmtpHost, SmtpPort));
            oResultado.AppendLine("De     : " + sFrom);
            oResultado.AppendLine("Para   : " + sPara);
            oResultado.AppendLine("Scope  : " + ScopeSmtp);
            oResultado.AppendLine("Formato: " + (bHtml ? "HTML" : "Texto puro"));
            oResultado.AppendLine("Anexo  : " + (string.IsNullOrWhiteSpace(sAnexo) ? "(nenhum)" : sAnexo));
            oResultado.AppendLine();

            if (!Validar_Anexo(sAnexo, out string sErroAnexo))
            {
                oResultado.AppendLine(">> " + sErroAnexo);
                return oResultado.ToString();
            }

            // 1) Token
            string sToken = Obter_Token(ScopeSmtp, out string sErro);

            if (sToken == null)
            {
                oResultado.AppendLine(">> FALHOU ao obter o token.");
                oResultado.AppendLine(sErro);
                return oResultado.ToString();
            }

            oResultado.AppendLine(">> Token obtido. Permissões:");
            oResultado.Append(Descrever_Claims(sToken));
            oResultado.AppendLine();

            // 2) Envio SMTP via XOAUTH2
            if (Enviar_Smtp_XOAuth2(SmtpHost, SmtpPort, sFrom, sFrom, sPara, sToken, bHtml, sAnexo, out string sErroSmtp))
                oResultado.AppendLine(">> SUCESSO: e-mail enviado via SMTP + XOAUTH2. Verifique a caixa do destinatário.");
            else
            {
                oResultado.AppendLine(">> FALHOU no envio SMTP.");
                oResultado.AppendLine(sErroSmtp);
            }

            return oResultado.ToString();
        }

        #region Token OAuth2

        /// <summary>Obtém o access_token (client_credentials) para o scope informado.</summary>
        private static string Obter_Token(string sScope, out string sErro)
        {
            // Starts empty so callers can read sErro even when a token is returned.
            sErro = string.Empty;

            Chilkat.HttpRequest oReq = new Chilkat.HttpRequest();
            // The app authenticates with its own id and secret and no user takes part, so the
            // result is an app-only token for sScope.
            oReq.AddParam("grant_type", "client_credentials");
            oReq.AddParam("client_id", ClientId);
            oReq.AddParam("client_secret", ClientSecret);
            oReq.AddParam("scope", sScope);

            Chilkat.Http oHttp = new Chilkat.Http();
            Chilkat.HttpResponse oResp = oHttp.PostUrlEncoded(TokenEndpoint, oReq);

            // A null response means transport failure; LastErrorText carries the library's
            // detailed log for the report.
            if (oResp == null)
            {
                sErro = oHttp.LastErrorText;
                return null;
            }

            Chilkat.JsonObject oJson = new Chilkat.JsonObject();
            // The body is parsed before the status check so that a failed response's error and
            // error_description fields can be reported as well.
            oJson.Load(oResp.BodyStr);

            if (oResp.StatusCode != 200)
            {
                sErro = string.Format("HTTP {0} | error: {1} | {2}",
                    oResp.StatusCode,
                    oJson.StringOf("error"),
                    oJson.StringOf("error_description"));
                return null;
            }

            string sToken = oJson.StringOf("access_token");
            // A 200 without access_token counts as failure, so a non-null return is always a
            // non-empty token.
            if (string.IsNullOrEmpty(sToken))
            {
                sErro = "HTTP 200, porém sem access_token. Corpo: " + oResp.BodyStr;
                return null;
            }

            return sToken;
        }

        #endregion

        #region Envio via SMTP + XOAUTH2

        /// <summary>Envia a mensagem através de SMTP com autenticação OAuth2 (Chilkat.MailMan).</summary>
        private static bool Enviar_Smtp_XOAuth2(
            string sHost, int iPort, string sSmtpUser, string sFrom, string sPara, string sAccessToken,
            bool bHtml, string sAnexo, out string sErro)
        {
            sErro = string.Empty;

            Chilkat.MailMan oMailMan = new Chilkat.MailMan();
            oMailMan.SmtpHost = sHost;
            oMailMan.SmtpPort = iPort;
            oMailMan.SmtpUsername = sSmtpUser;
            // With OAuth2AccessToken set, MailMan authenticates with XOAUTH2 using SmtpUsername
            // and the token instead of a password.
            oMailMan.OAuth2AccessToken = sAccessToken;
            oMailMan.StartTLS = true;
            oMailMan.SmtpSsl = false;

            Chilkat.Email oEmail = new Chilkat.Email();
            oEmail.Subject = "Teste Office 365 via SMTP + XOAUTH2 (Modern Auth)";
            // The address doubles as the display name, since no separate sender name is taken.
            oEmail.FromName = sFrom;
            oEmail.FromAddress = sFrom;
            oEmail.AddTo(sPara, sPara);

            // SetHtmlBody marks the body as HTML, while Body holds plain text; only one of the two
            // is set.
            if (bHtml)
                oEmail.SetHtmlBody(CorpoHtml());
            else
                oEmail.Body = CorpoTexto();

            if (!string.IsNullOrWhiteSpace(sAnexo))
            {
                // AddFileAttachment returns null on failure; this can still happen after
                // Validar_Anexo, for example if the file exists but cannot be read.
                if (oEmail.AddFileAttachment(sAnexo) == null)
                {
                    sErro = "Falha ao anexar o arquivo:\r\n" + oEmail.LastErrorText;
                    return false;
                }
            }

            // SendEmail connects, upgrades with STARTTLS, authenticates and sends in one call,
            // returning false with details in LastErrorText.
            if (!oMailMan.SendEmail(oEmail))
            {
                sErro = oMailMan.LastErrorText;
                return false;
            }

            // Closes the SMTP session that SendEmail opened.
            oMailMan.CloseSmtpConnection();
            return true;
        }

        /// <summary>Valida o anexo informado (arquivo existente).</summary>
        private static bool Validar_Anexo(string sAnexo, out string sErro)
        {
            sErro = string.Empty;

            if (string.IsNullOrWhiteSpace(sAnexo))
                return true; // sem anexo é válido

            // Only existence is checked; size, readability and type are not.
            if (!File.Exists(sAnexo))
            {
                sErro = "Anexo informado, mas o arquivo não foi encontrado:\r\n" + sAnexo;
                return false;
            }

            return true;
        }

        #endregion

        #region Corpo da mensagem

        private static string CorpoTexto()
        {
            // The accented words check whether encoding survives transport, and the lines are
            // separated with CRLF.
            return "Mensagem de teste enviada via OAuth2 / Modern Auth, em TEXTO PURO.\r\nVerificacao de acentuacao: cao, e, a, o (ção, é, ã, õ).\r\n\r\nPara validar o envio de templates ricos do ERP, marque a opção 'Enviar como HTML'.";
        }

        /// <summary>Corpo em HTML, simulando o tipo de template rico usado pelo ERP.</summary>
        private static string CorpoHtml()
        {
            // Verbatim string, so each inner double quote is doubled; the layout uses nested
            // tables with inline styles and declares UTF-8 in the meta tag.
            return
@"<!DOCTYPE html>
<html>
<head><meta charset=""utf-8""></head>
<body style=""margin:0;padding:0;background-color:#f4f4f4;font-family:Segoe UI,Arial,sans-serif;color:#333333;"">
  <table width=""100%"" cellpadding=""0"" cellspacing=""0"" style=""background-color:#f4f4f4;padding:24px 0;"">
    <tr><td align=""center"">
      <table width=""600"" cellpadding=""0"" cellspacing=""0"" style=""background-color:#ffffff;border:1px solid #e0e0e0;border-radius:6px;overflow:hidden;"">
        <tr><td style=""background-color:#0066b3;padding:20px 24px;color:#ffffff;font-size:20px;font-weight:bold;"">
          ERP Atmos &ndash; Teste de E-mail HTML
        </td></tr>
        <tr><td style=""padding:24px;"">
          <p style=""margin:0 0 12px 0;font-size:15px;"">Olá,</p>
          <p style=""margin:0 0 12px 0;font-size:14px;line-height:1.5;"">
            Esta mensagem foi enviada em <strong>formato HTML</strong> para validar o envio de
            <em>templates</em> ricos (como os usados pelo ERP) via OAuth2 / Modern Auth.
          </p>
          <table width=""100%"" cellpadding=""8"" cellspacing=""0"" style=""border-collapse:collapse;margin:16px 0;font-size:13px;"">
            <tr style=""background-color:#f0f6fb;"">
              <td style=""border:1px solid #d5e4f0;font-weight:bold;"">Item</td>
              <td style=""border:1px solid #d5e4f0;font-weight:bold;"">Situação</td>
            </tr>
            <tr>
              <td style=""border:1px solid #d5e4f0;"">Corpo HTML</td>
              <td style=""border:1px solid #d5e4f0;color:#1a8f3c;font-weight:bold;"">OK</td>
            </tr>
            <tr>
              <td style=""border:1px solid #d5e4f0;"">Codificação / acentuação (ção, é, ã)</td>
              <td style=""border:1px solid #d5e4f0;color:#1a8f3c;font-weight:bold;"">OK</td>
            </tr>
          </table>
          <p style=""margin:16px 0 0 0;font-size:12px;color:#888888;"">
            Se você está lendo isto com formatação, cores e tabela, o envio de HTML está funcionando.
          </p>
        </td></tr>
        <tr><td style=""background-color:#fafafa;border-top:1px solid #e0e0e0;padding:14px 24px;font-size:11px;color:#999999;"">
          Mensagem automática de teste &mdash; CALTARIX Sistemas.
        </td></tr>
      </table>
    </td></tr>
  </table>
</body>
</html>";
        }

        #endregion

        #region Diagnóstico do token

        /// <summary>Decodifica o PAYLOAD do JWT e exibe aud/roles/appid (útil para depurar permissões).</summary>
        private static string Descrever_Claims(string sAccessToken)
        {
            StringBuilder oSb = new StringBuilder();
            try
            {
                // GetPayload decodes the token's middle segment without checking its signature,
                // which is enough for reading claims.
                Chilkat.Jwt oJwt = new Chilkat.Jwt();
                Chilkat.JsonObject oPayload = new Chilkat.JsonObject();
                // Any exception here is caught below, so a malformed token only adds a one-line
                // note to the report instead of ending the test.
                oPayload.Load(oJwt.GetPayload(sAccessToken));

                oSb.AppendLine("--- Claims do token (diagnóstico) ---");
                oSb.AppendLine("aud   : " + oPayload.StringOf("aud"));
                oSb.AppendLine("appid : " + oPayload.StringOf("appid"));
                oSb.AppendLine("roles : " + oPayload.StringOf("roles"));
            }
            catch
            {
                oSb.AppendLine("(Não foi possível decodificar o JWT para diagnóstico.)");
            }
            return oSb.ToString();
        }

        #endregion
    }
}
