/*
 * Runs three independent diagnostics for sending Office 365 mail with an app-only OAuth2 token,
 * each returning a multi-line text report in which token, HTTP and SMTP failures are written out
 * as text. Each scenario first posts the client_credentials grant to the tenant token endpoint
 * through Obter_Token. The token and SMTP tests ask for the outlook scope, and the Graph test asks
 * for the Graph scope. Successful tokens have their aud, appid and roles claims added by
 * Descrever_Claims. The Graph test posts a JSON sendMail body built with Chilkat.JsonObject, while
 * the SMTP test hands the token to Chilkat.MailMan for XOAUTH2 over STARTTLS. In both sending
 * tests the attachment path is checked by Validar_Anexo before any token is requested.
 */
using System;
using System.IO;
using System.Text;

namespace BriveVan {
  /// <summary>
  /// Ferramenta de TESTE de envio de e-mail do Office 365 via OAuth2 (client_credentials, Chilkat).
  /// 
  /// Cenários testáveis separadamente:
  ///   1) Obter token OAuth2 (escopo outlook)
  ///   2) Enviar e-mail via Microsoft Graph (sendMail, escopo graph) - caminho moderno
  ///   3) Enviar e-mail via SMTP + XOAUTH2 (escopo outlook) - leg SMTP, princípio XOAUTH2
  ///
  /// Os cenários 2 e 3 dependem das permissões concedidas ao App (Mail.Send nesta conta).
  /// </summary>
  internal static class TesteOffice365OAuth {
    // ------------------------------------------------------------------
    // Parâmetros do App
    // ------------------------------------------------------------------
    private const string ClientId = "<CLIENT_ID>";
    private const string ClientSecret = "<CLIENT_SECRET>";
    private const string TenantId = "<TENANT_ID>";

    /// <summary>
    /// The '.default' suffix requests the application permissions already granted to the app for
    /// that resource, which is the scope form the client_credentials grant uses.
    /// </summary>
    private const string ScopeSmtp = "https://outlook.office365.com/.default";
    private const string ScopeGraph = "https://graph.microsoft.com/.default";

    private const string SmtpHost = "smtp.office365.com";
    /// <summary>
    /// Submission port used with StartTLS set and SmtpSsl cleared in Enviar_Smtp_XOAuth2, so the
    /// connection starts plain and is then upgraded to TLS.
    /// </summary>
    private const int SmtpPort = 587;

    /// <summary>
    /// Rebuilt from TenantId on each read, giving the tenant-specific v2.0 token URL used both for
    /// the request and for the report header.
    /// </summary>
    private static string TokenEndpoint {
      get { return "https://login.microsoftonline.com/" + TenantId + "/oauth2/v2.0/token"; }
    }

    // ==================================================================
    // Cenário 1 - Obter token OAuth2 (client_credentials)
    // ==================================================================
    public static string Executar_Teste_Token() {
      // Only fetches an outlook-scope token and reports it, without sending mail; on failure the
      // report ends with the error text from Obter_Token, on success with the token's first
      // characters and its claims.
      StringBuilder sb = new StringBuilder();
      sb.AppendLine("=== Teste 1: Token OAuth2 (client_credentials, scope SMTP) ===");
      sb.AppendLine("Endpoint : " + TokenEndpoint);
      sb.AppendLine("Scope    : https://outlook.office365.com/.default");
      sb.AppendLine();

      string sErro;
      string sToken = Obter_Token(ScopeSmtp, out sErro);
      if (sToken == null) {
        sb.AppendLine(">> FALHOU ao obter o token.");
        sb.AppendLine(sErro);
        return sb.ToString();
      }

      sb.AppendLine(">> SUCESSO: access_token obtido.");
      // Shows at most 24 leading characters; Math.Min keeps Substring in range for shorter tokens,
      // e.g. a 10-character token is printed whole followed by '...'.
      sb.AppendLine("token (ini) : " + sToken.Substring(0, Math.Min(24, sToken.Length)) + "...");
      sb.AppendLine();
      sb.Append(Descrever_Claims(sToken));
      return sb.ToString();
    }

    // ==================================================================
    // Cenário 2 - Enviar e-mail via Microsoft Graph (escopo graph)
    // ==================================================================
    public static string Executar_Teste_Envio_Graph(string sFrom, string sPara, bool bHtml, string sAnexo) {
      // Order matters: the attachment is validated before any token is requested, and the token is
      // obtained before the JSON body is built, so a missing file or rejected credentials end the
      // test without calling Graph.
      StringBuilder sb = new StringBuilder();
      sb.AppendLine("=== Teste 2: Envio via Microsoft Graph (sendMail), sem SMTP ===");
      sb.AppendLine("De     : " + sFrom);
      sb.AppendLine("Para   : " + sPara);
      sb.AppendLine("Scope  : https://graph.microsoft.com/.default");
      sb.AppendLine("Formato: " + (bHtml ? "HTML" : "Texto puro"));
      sb.AppendLine("Anexo  : " + (string.IsNullOrWhiteSpace(sAnexo) ? "(nenhum)" : sAnexo));
      sb.AppendLine();

      string sErro;
      if (!Validar_Anexo(sAnexo, out sErro)) {
        sb.AppendLine(">> " + sErro);
        return sb.ToString();
      }

      string sToken = Obter_Token(ScopeGraph, out sErro);
      if (sToken == null) {
        sb.AppendLine(">> FALHOU ao obter o token para o Graph.");
        sb.AppendLine(sErro);
        return sb.ToString();
      }

      sb.AppendLine(">> Token do Graph obtido. Permissões:");
      sb.Append(Descrever_Claims(sToken));
      sb.AppendLine();

      Chilkat.JsonObject jsonBody = new Chilkat.JsonObject();
      // Dotted paths with a [0] index make UpdateString create the nested message object and the
      // first toRecipients entry; only one recipient is ever added.
      jsonBody.UpdateString("message.subject", "Teste Office 365 via Microsoft Graph (sem SMTP)");
      jsonBody.UpdateString("message.body.contentType", bHtml ? "HTML" : "Text");
      jsonBody.UpdateString("message.body.content", bHtml ? Corpo_Texto_Html() : Corpo_Texto_Puro());
      jsonBody.UpdateString("message.toRecipients[0].emailAddress.address", sPara);

      if (!string.IsNullOrWhiteSpace(sAnexo)) {
        // The whole file is read into memory and embedded as base64 in contentBytes, so the JSON
        // grows by about 4/3 of the file size, e.g. a 3,000-byte file becomes 4,000 base64
        // characters.
        byte[] aBytes = File.ReadAllBytes(sAnexo);
        jsonBody.UpdateString("message.attachments[0].name", Path.GetFileName(sAnexo));
        jsonBody.UpdateString("message.attachments[0].contentType", "application/octet-stream");
        jsonBody.UpdateString("message.attachments[0].contentBytes", Convert.ToBase64String(aBytes));
        // Diferencia anexo comum de "item" (mensagem/evento) dentro do fileAttachment
        Chilkat.JsonObject jAnexo = jsonBody.ObjectOf("message.attachments[0]");
        // ObjectOf returns the attachment object already created by the UpdateString calls above,
        // so the type marker lands inside message.attachments[0] next to name and contentBytes.
        jAnexo.AppendString("@odata.type", "#microsoft.graph.fileAttachment");

        sb.AppendLine(string.Format(">> Anexo incluído: {0} ({1} bytes).", Path.GetFileName(sAnexo), aBytes.Length));
        sb.AppendLine();
      }

      // Asks Graph to keep a copy in the sending mailbox's Sent Items.
      jsonBody.UpdateBool("saveToSentItems", true);

      // sFrom is placed in the URL path as the mailbox to send from; with an app-only token the
      // app's Mail.Send permission decides whether Graph accepts sending as that user.
      string sEndpoint = "https://graph.microsoft.com/v1.0/users/" + sFrom + "/sendMail";

      Chilkat.Http http = new Chilkat.Http();
      // Chilkat sends AuthToken as a Bearer Authorization header on the POST.
      http.AuthToken = sToken;

      Chilkat.HttpResponse resp = http.PostJson2(sEndpoint, "application/json", jsonBody.Emit());
      // A null response means the call itself failed without a usable HTTP response, so the
      // details come from LastErrorText rather than a status code.
      if (resp == null) {
        sb.AppendLine(">> FALHOU ao chamar o Graph.");
        sb.AppendLine(http.LastErrorText);
        return sb.ToString();
      }

      // Graph retorna 202 Accepted quando o envio é bem-sucedido
      if (resp.StatusCode == 202) {
        sb.AppendLine(">> SUCESSO: e-mail aceito pelo Graph (HTTP 202). Verifique a caixa do destinatário.");
      } else {
        // Any status other than 202, including 200, is reported as unexpected together with the
        // raw response body.
        sb.AppendLine(string.Format(">> Graph respondeu HTTP {0} (esperado 202).", resp.StatusCode));
        sb.AppendLine("Corpo da resposta (contém 'error'/'message' explicando):");
        sb.AppendLine(resp.BodyStr);
      }

      return sb.ToString();
    }

    // ==================================================================
    // Cenário 3 - Enviar e-mail via SMTP + XOAUTH2 (escopo outlook)
    // ==================================================================
    public static string Executar_Teste_Envio_SMTP_XOAUTH2(string sFrom, string sPara, bool bHtml, string sAnexo) {
      // Same validate-then-token order as the Graph test, but with the outlook scope, which is the
      // audience of the token used for SMTP XOAUTH2.
      StringBuilder sb = new StringBuilder();
      sb.AppendLine("=== Teste 3: Envio via SMTP + XOAUTH2 (Modern Auth) ===");
      sb.AppendLine(string.Format("Host   : {0}:{1} (STARTTLS)", SmtpHost, SmtpPort));
      sb.AppendLine("De     : " + sFrom);
      sb.AppendLine("Para   : " + sPara);
      sb.AppendLine("Scope  : https://outlook.office365.com/.default");
      sb.AppendLine("Formato: " + (bHtml ? "HTML" : "Texto puro"));
      sb.AppendLine("Anexo  : " + (string.IsNullOrWhiteSpace(sAnexo) ? "(nenhum)" : sAnexo));
      sb.AppendLine();

      string sErro;
      if (!Validar_Anexo(sAnexo, out sErro)) {
        sb.AppendLine(">> " + sErro);
        return sb.ToString();
      }

      string sToken = Obter_Token(ScopeSmtp, out sErro);
      if (sToken == null) {
        sb.AppendLine(">> FALHOU ao obter o token.");
        sb.AppendLine(sErro);
        return sb.ToString();
      }
      sb.AppendLine(">> Token obtido. Permissões:");
      sb.Append(Descrever_Claims(sToken));
      sb.AppendLine();

      // sFrom is passed twice, as the SMTP login user and as the From address, so the
      // authenticated mailbox and the sender are the same.
      bool enviou = Enviar_Smtp_XOAuth2(SmtpHost, SmtpPort, sFrom, sFrom, sPara, sToken, bHtml, sAnexo, out sErro);
      if (enviou) {
        sb.AppendLine(">> SUCESSO: e-mail enviado via SMTP + XOAUTH2. Verifique a caixa do destinatário.");
      } else {
        sb.AppendLine(">> FALHOU no envio SMTP.");
        sb.AppendLine(sErro);
      }

      return sb.ToString();
    }

    // ==================================================================
    // Auxiliares
    // ==================================================================
    private static string Obter_Token(string sScope, out string sErro) {
      // Returns the access token, or null with sErro filled; sErro stays empty on success, and
      // each call creates a new Http object and requests a fresh token, with nothing cached.
      sErro = string.Empty;

      Chilkat.HttpRequest req = new Chilkat.HttpRequest();
      // Form fields of the OAuth2 client_credentials grant, sent URL-encoded in the POST body by
      // PostUrlEncoded.
      req.AddParam("grant_type", "client_credentials");
      req.AddParam("client_id", ClientId);
      req.AddParam("client_secret", ClientSecret);
      req.AddParam("scope", sScope);

      Chilkat.Http http = new Chilkat.Http();
      Chilkat.HttpResponse resp = http.PostUrlEncoded(TokenEndpoint, req);
      if (resp == null) {
        sErro = http.LastErrorText;
        return null;
      }

      Chilkat.JsonObject jr = new Chilkat.JsonObject();
      // The body is parsed before the status check so that the error and error_description fields
      // of a failed response can be put into sErro.
      jr.Load(resp.BodyStr);

      if (resp.StatusCode != 200) {
        sErro = string.Format("HTTP {0} | error: {1} | {2}",
          resp.StatusCode, jr.StringOf("error"), jr.StringOf("error_description"));
        return null;
      }

      string sToken = jr.StringOf("access_token");
      // A 200 whose JSON lacks access_token is still treated as a failure, with the raw body kept
      // for diagnosis.
      if (string.IsNullOrEmpty(sToken)) {
        sErro = "HTTP 200, porém sem access_token. Corpo: " + resp.BodyStr;
        return null;
      }

      return sToken;
    }

    /// <summary>
    /// Returns true only after SendEmail succeeds; a failed attachment or a failed send returns
    /// false with sErro set from Chilkat's LastErrorText.
    /// </summary>
    private static bool Enviar_Smtp_XOAuth2(string sHost, int iPort, string sSmtpUser,
      string sFrom, string sPara, string sAccessToken, bool bHtml, string sAnexo, out string sErro) {
      sErro = string.Empty;

      Chilkat.MailMan mailMan = new Chilkat.MailMan();
      mailMan.SmtpHost = sHost;
      mailMan.SmtpPort = iPort;
      // With OAuth2AccessToken set, MailMan authenticates as SmtpUsername using the token instead
      // of a password.
      mailMan.SmtpUsername = sSmtpUser;
      mailMan.OAuth2AccessToken = sAccessToken;
      // StartTLS and SmtpSsl are alternatives: the first upgrades a plain connection, the second
      // would use TLS from the first byte, so only StartTLS is enabled.
      mailMan.StartTLS = true;
      mailMan.SmtpSsl = false;

      Chilkat.Email email = new Chilkat.Email();
      email.Subject = "Teste Office 365 via SMTP + XOAUTH2 (Modern Auth)";
      // The sender address doubles as the display name.
      email.FromName = sFrom;
      email.FromAddress = sFrom;
      // The recipient address is also used as its display name.
      email.AddTo(sPara, sPara);

      // Uses the same HTML or plain-text content as the Graph test, so results from both paths can
      // be compared.
      if (bHtml)
        email.SetHtmlBody(Corpo_Texto_Html());
      else
        email.Body = Corpo_Texto_Puro();

      if (!string.IsNullOrWhiteSpace(sAnexo)) {
        // A null return from AddFileAttachment is treated as failure, and the method stops before
        // any SMTP connection is made.
        bool bAddOk = email.AddFileAttachment(sAnexo) != null;
        if (!bAddOk) {
          sErro = "Falha ao anexar o arquivo:\r\n" + email.LastErrorText;
          return false;
        }
      }

      bool bSent = mailMan.SendEmail(email);
      if (!bSent) {
        sErro = mailMan.LastErrorText;
        return false;
      }

      // The SMTP connection is closed only after a successful send.
      mailMan.CloseSmtpConnection();
      return true;
    }

    private static bool Validar_Anexo(string sAnexo, out string sErro) {
      sErro = string.Empty;
      if (string.IsNullOrWhiteSpace(sAnexo)) return true; // anexo é opcional
      // Only existence is checked here; the file is opened later, by File.ReadAllBytes in the
      // Graph test or by Chilkat in the SMTP test.
      if (!File.Exists(sAnexo)) {
        sErro = "Anexo informado, mas o arquivo não foi encontrado:\r\n" + sAnexo;
        return false;
      }
      return true;
    }

    /// <summary>
    /// Plain-text body with CRLF line breaks, mixing unaccented and accented words so the character
    /// encoding can be checked in the received mail.
    /// </summary>
    private static string Corpo_Texto_Puro() {
      return "Mensagem de teste enviada via OAuth2 / Modern Auth, em TEXTO PURO.\r\n" +
             "Verificacao de acentuacao: cao, e, a, o (ção, é, ã, õ)." +
             "\r\n\r\nPara validar o envio de templates ricos do ERP, marque a opção 'Enviar como HTML'.";
    }

    /// <summary>
    /// Self-contained HTML declared as UTF-8, with inline styles and nested tables, so rendering,
    /// colours and accented characters can be judged in the mail client.
    /// </summary>
    private static string Corpo_Texto_Html() {
      return
        "<!DOCTYPE html>\n" +
        "<html>\n" +
        "<head><meta charset=\"utf-8\"></head>\n" +
        "<body style=\"margin:0;padding:0;background-color:#f4f4f4;font-family:Segoe UI,Arial,sans-serif;color:#333333;\">\n" +
        "  <table width=\"100%\" cellpadding=\"0\" cellspacing=\"0\" style=\"background-color:#f4f4f4;padding:24px 0;\">\n" +
        "    <tr><td align=\"center\">\n" +
        "      <table width=\"600\" cellpadding=\"0\" cellspacing=\"0\" style=\"background-color:#ffffff;border:1px solid #e0e0e0;border-radius:6px;overflow:hidden;\">\n" +
        "        <tr><td style=\"background-color:#0066b3;padding:20px 24px;color:#ffffff;font-size:20px;font-weight:bold;\">\n" +
        "          ERP Atmos &ndash; Teste de E-mail HTML\n" +
        "        </td></tr>\n" +
        "        <tr><td style=\"padding:24px;\">\n" +
        "          <p style=\"margin:0 0 12px 0;font-size:15px;\">Olá,</p>\n" +
        "          <p style=\"margin:0 0 12px 0;font-size:14px;line-height:1.5;\">\n" +
        "            Esta mensagem foi enviada em <strong>formato HTML</strong> para validar o envio de\n" +
        "            <em>templates</em> ricos (como os usados pelo ERP) via OAuth2 / Modern Auth.\n" +
        "          </p>\n" +
        "          <table width=\"100%\" cellpadding=\"8\" cellspacing=\"0\" style=\"border-collapse:collapse;margin:16px 0;font-size:13px;\">\n" +
        "            <tr style=\"background-color:#f0f6fb;\">\n" +
        "              <td style=\"border:1px solid #d5e4f0;font-weight:bold;\">Item</td>\n" +
        "              <td style=\"border:1px solid #d5e4f0;font-weight:bold;\">Situação</td>\n" +
        "            </tr>\n" +
        "            <tr>\n" +
        "              <td style=\"border:1px solid #d5e4f0;\">Corpo HTML</td>\n" +
        "              <td style=\"border:1px solid #d5e4f0;color:#1a8f3c;font-weight:bold;\">OK</td>\n" +
        "            </tr>\n" +
        "            <tr>\n" +
        "              <td style=\"border:1px solid #d5e4f0;\">Codificação / acentuação (ção, é, ã)</td>\n" +
        "              <td style=\"border:1px solid #d5e4f0;color:#1a8f3c;font-weight:bold;\">OK</td>\n" +
        "            </tr>\n" +
        "          </table>\n" +
        "          <p style=\"margin:16px 0 0 0;font-size:12px;color:#888888;\">\n" +
        "            Se você está lendo isto com formatação, cores e tabela, o envio de HTML está funcionando.\n" +
        "          </p>\n" +
        "        </td></tr>\n" +
        "        <tr><td style=\"background-color:#fafafa;border-top:1px solid #e0e0e0;padding:14px 24px;font-size:11px;color:#999999;\">\n" +
        "          Mensagem automática de teste &mdash; CALTARIX Sistemas.\n" +
        "        </td></tr>\n" +
        "      </table>\n" +
        "    </td></tr>\n" +
        "  </table>\n" +
        "</body>\n" +
        "</html>";
    }

    /// <summary>
    /// Decodes the JWT payload with no signature check and lists aud, appid and roles, where roles
    /// shows the application permissions the token carries, such as Mail.Send.
    /// </summary>
    private static string Descrever_Claims(string sAccessToken) {
      StringBuilder sb = new StringBuilder();
      // Any exception while decoding is caught and replaced by a single notice line, so the
      // diagnostic section never aborts a test.
      try {
        Chilkat.Jwt jwt = new Chilkat.Jwt();
        string payload = jwt.GetPayload(sAccessToken);
        Chilkat.JsonObject claims = new Chilkat.JsonObject();
        claims.Load(payload);
        sb.AppendLine("--- Claims do token (diagnóstico) ---");
        sb.AppendLine("aud   : " + claims.StringOf("aud"));
        sb.AppendLine("appid : " + claims.StringOf("appid"));
        sb.AppendLine("roles : " + claims.StringOf("roles"));
      }
      catch {
        sb.AppendLine("(Não foi possível decodificar o JWT para diagnóstico.)");
      }
      return sb.ToString();
    }
  }
}
