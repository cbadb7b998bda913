/*
 * Wraps the signer calls under /api/v1/documents/{uuid_document}: listing a document's signers,
 * adding one, changing a signer's email, SMS number or password code, resending the signing
 * request, removing a signer and recording in-person signing data. Each method builds a
 * RestClient, adds the API token and crypt key as request parameters and puts the document id into
 * the path. Outcomes come back through out values or the passed object, while the return value is
 * null on success and otherwise the exception made by Erro.Tratar_Erro. The List entries read by
 * Get supply the key_signer and email that the change, removal and in-person calls send to
 * identify a signer.
 */
using Newtonsoft.Json;
using RestSharp;
using System;
using System.Collections.Generic;

namespace CALTARIX.D4Sign.API
{
    public class Signers
    {
        public const string cntResource = "/api/v1/documents";

        // Obtém a lista de signatários 
        public static Exception Get(
            string sEndpoint, string sTokenAPI, string sCryptKey,
            string sDocumentoID,
            out List<Signer> signers)
        {
            var client = new RestClient(sEndpoint);
            // Here the credentials go only into parameters, which RestSharp adds to the query
            // string of a GET. The other methods also write them into the resource text.
            var request = new RestRequest("/api/v1/documents/{uuid_document}/list", Method.GET);
            request.AddParameter("tokenAPI", sTokenAPI);
            request.AddParameter("cryptKey", sCryptKey);
            // AddUrlSegment replaces the {uuid_document} token in the resource, so an id of abc
            // gives /api/v1/documents/abc/list.
            request.AddUrlSegment("uuid_document", sDocumentoID);

            var response = client.Execute(request);

            try
            {
                // Success is judged only by whether the body parses into a list; the HTTP status is not
                // checked in this method.
                signers = JsonConvert.DeserializeObject<List<Signer>>(response.Content);
                // An empty body, as after a failed transport, deserializes to null and goes to
                // Erro.Tratar_Erro. A body that is a JSON object rather than an array throws and
                // is handled in the catch.
                if (signers == null)
                    return Erro.Tratar_Erro(response.Content, null);
                return null;
            }
            catch (Exception ex)
            {
                signers = null;
                return Erro.Tratar_Erro(response.Content,ex);
            }

        }

        // Criar um signatário
        public static Exception Criar(string sEndpoint, string sTokenAPI, string sCryptKey, Document document, Signer_New sign,
            out List<Signer> signer)
        {

            // Success in Criar means only that the reply parses as Signer_Created. The HTTP status
            // is not checked, and the out list comes back new and empty.
            var client = new RestClient(sEndpoint);
            var request = new RestRequest("/api/v1/documents/{uuid_document}/createlist?tokenAPI="+sTokenAPI+"&cryptKey="+sCryptKey, Method.POST);
            request.RequestFormat = DataFormat.Json;
            request.AddParameter("tokenAPI", sTokenAPI);
            request.AddParameter("cryptKey", sCryptKey);
            request.AddUrlSegment("uuid_document", document.uuidDoc);
            // Projection initializers take each JSON key from the Signer_New property name, so
            // sign.email is sent as email and sign.uuid_grupo as uuid_grupo. foreign_lang and
            // certificadoicpbr_tipo are not in the list, so values set on them are not sent. The
            // body is always a one-element signers array.
            var body = new
            {
                signers = new[]
                {
                    new
                    {
                        sign.email, sign.act, sign.foreign, sign.certificadoicpbr,
                        sign.assinatura_presencial, sign.docauth, sign.docauthandselfie,
                        sign.embed_methodauth, sign.embed_smsnumber,
                        sign.upload_allow, sign.upload_obs, sign.after_position, sign.skipemail, sign.whatsapp_number, sign.uuid_grupo,
                        sign.certificadoicpbr_cpf, sign.certificadoicpbr_cnpj, sign.password_code
                    }
                }
            };
            request.AddJsonBody(body);
            request.AddHeader("Content-Type", "application/json");
            // Execute does not throw on HTTP or network errors; they show up in the response,
            // which the code below inspects.
            var response = client.Execute(request);
            try
            {
                var signerCreated = JsonConvert.DeserializeObject<Signer_Created>(response.Content);
                signer = new List<Signer>();
                return null;
            }
            catch (Exception ex)
            {
                signer = null;
                return Erro.Tratar_Erro(response.Content, ex);
            }
        }
        // Alterar email do signatário
        public static Exception Alterar_Email_Whats(string sEndpoint, string sTokenAPI, string sCryptKey, Document document, List sign, string sEmail, 
            out Signer signer)
        {

            // sign must be a List entry, as read by Get. Its current email and key_signer say
            // which signer to change, and sEmail is the replacement value.
            var client = new RestClient(sEndpoint);
            var request = new RestRequest("/api/v1/documents/{uuid_document}/changeemail?tokenAPI="+sTokenAPI+"&cryptKey="+sCryptKey, Method.POST);
            request.RequestFormat = DataFormat.Json;
            request.AddParameter("tokenAPI", sTokenAPI);
            request.AddParameter("cryptKey", sCryptKey);
            request.AddUrlSegment("uuid_document", document.uuidDoc);

            //{
            //    "email-before": "Email of Signer",
            //  "email-after": "New Email of Signer",  (pode ser telefone celular p whatsapp)
            //  "key-signer": "key-signer"
            //}
            var oAlterar = new Signer_Email_Change()
            {
                email_before = sign.email,
                email_after = sEmail,
                key_signer = sign.key_signer
            };
            // SerializeObject honors the JsonProperty names, so the body holds email-before,
            // email-after and key-signer instead of the underscored C# names. Indented only adds
            // whitespace.
            var sAlterar = JsonConvert.SerializeObject(oAlterar,Formatting.Indented);
            request.AddJsonBody(sAlterar);
            request.AddHeader("Content-Type", "application/json");
            var response = client.Execute(request);
            try
            {
                // The reply is parsed before the status is read, so a body that is not a JSON
                // object ends in the catch branch even on a 2xx status. On success the out value
                // is a new Signer with no fields set.
                var signerAlterado = JsonConvert.DeserializeObject<Signer_Email_Changed>(response.Content);
                // IsSuccessful requires a completed response with a 2xx status. Anything else
                // sends the body to Erro.Tratar_Erro and leaves signer null.
                if (response.IsSuccessful)
                {
                    signer = new Signer();
                    return null;
                }
                else
                {
                    signer = null;
                    return Erro.Tratar_Erro(response.Content, null);
                }
            }
            catch (Exception ex)
            {
                signer = null;
                return Erro.Tratar_Erro(response.Content, ex);
            }
        }

        // Alterar SMS do signatário
        public static Exception Alterar_SMS(string sEndpoint, string sTokenAPI, string sCryptKey, Document document, List sign, 
            string sSMS,out Signer signer)
        {

            // Same flow as Alterar_Email_Whats, but the body carries the signer's current email,
            // the new number as sms-number, and key_signer.
            var client = new RestClient(sEndpoint);
            var request = new RestRequest("/api/v1/documents/{uuid_document}/changesmsnumber?tokenAPI="+ sTokenAPI + "&cryptKey=" + sCryptKey, Method.POST);
            request.RequestFormat = DataFormat.Json;
            request.AddParameter("tokenAPI", sTokenAPI);
            request.AddParameter("cryptKey", sCryptKey);
            request.AddUrlSegment("uuid_document", document.uuidDoc);

            //{
            //    "email": "Email of Signer",
            //  "sms-number": "999999999",
            //  "key-signer": "key-signer"
            //}
            var oAlterar = new Signer_SMS_Change()
            {
                email = sign.email,
                sms_number = sSMS,
                key_signer = sign.key_signer
            };
            var sAlterar = JsonConvert.SerializeObject(oAlterar, Formatting.Indented);
            request.AddJsonBody(sAlterar);
            request.AddHeader("Content-Type", "application/json");
            var response = client.Execute(request);
            try
            {
                // Signer_Email_Changed and Signer_SMS_Changed both have only a message field, so
                // either parses the same reply. Parse failures go to the catch, and the status
                // decides the rest as in Alterar_Email_Whats.
                var signerAlterado = JsonConvert.DeserializeObject<Signer_Email_Changed>(response.Content);
                if (response.IsSuccessful)
                {
                    signer = new Signer();
                    return null;
                }
                else
                {
                    signer = null;
                    return Erro.Tratar_Erro(response.Content, null);
                }
            }
            catch (Exception ex)
            {
                signer = null;
                return Erro.Tratar_Erro(response.Content, ex);
            }
        }

        // Alterar Token de Senha verificação do signatário
        public static Exception Alterar_Token(string sEndpoint, string sTokenAPI, string sCryptKey, Document document, List sign,
            string sToken, out Signer signer)
        {

            // Sets a new password code for the signer: the body pairs the current email and
            // key_signer with sToken under password-code.
            var client = new RestClient(sEndpoint);
            var request = new RestRequest("/api/v1/documents/{uuid_document}/changepasswordcode?tokenAPI=" + sTokenAPI + "&cryptKey=" + sCryptKey, Method.POST);
            request.RequestFormat = DataFormat.Json;
            request.AddParameter("tokenAPI", sTokenAPI);
            request.AddParameter("cryptKey", sCryptKey);
            request.AddUrlSegment("uuid_document", document.uuidDoc);

            //{
            //  "email": "Email of Signer",
            //  "password-code": "Password-Code",
            //  "key-signer": "key-signer"
            //}
            var oAlterar = new Signer_Token_Change()
            {
                email = sign.email,
                password_code = sToken,
                key_signer = sign.key_signer
            };
            var sAlterar = JsonConvert.SerializeObject(oAlterar, Formatting.Indented);
            request.AddJsonBody(sAlterar);
            request.AddHeader("Content-Type", "application/json");
            var response = client.Execute(request);
            try
            {
                // Outcome rules match Alterar_SMS. The reply must parse as an object; then a 2xx
                // status gives an empty Signer and any other status an error.
                var signerAlterado = JsonConvert.DeserializeObject<Signer_Email_Changed>(response.Content);
                if (response.IsSuccessful)
                {
                    signer = new Signer();
                    return null;
                }
                else
                {
                    signer = null;
                    return Erro.Tratar_Erro(response.Content, null);
                }
            }
            catch (Exception ex)
            {
                signer = null;
                return Erro.Tratar_Erro(response.Content, ex);
            }
        }

        // Reenvia o email com solicitação de assinatura.
        public static Exception Renviar_Documento_Assinatura(string sEndpoint, string sTokenAPI, string sCryptKey,
            Document document, clsSignatario signatario)
        {

            // Takes a clsSignatario instead of a List entry and has no out value. Its Email and ID
            // are sent, and its Situacao receives the reply message.
            var client = new RestClient(sEndpoint);
            var request = new RestRequest("/api/v1/documents/{uuid_document}/resend?tokenAPI=" + sTokenAPI + "&cryptKey=" + sCryptKey, Method.POST);
            request.RequestFormat = DataFormat.Json;
            request.AddParameter("tokenAPI", sTokenAPI);
            request.AddParameter("cryptKey", sCryptKey);
            request.AddUrlSegment("uuid_document", document.uuidDoc);

            //{
            //    "email": "email@email.com.br",
            //  "key-signer": "key-signer"
            //}
            var oResend = new Signer_Resend()
            {
                email = signatario.Email,
                key_signer = signatario.ID
            };
            // ID is written as key-signer through Signer_Resend's JsonProperty, while email keeps
            // its plain name.
            var sResend = JsonConvert.SerializeObject(oResend, Formatting.Indented);
            request.AddJsonBody(sResend);
            request.AddHeader("Content-Type", "application/json");
            var response = client.Execute(request);
            try
            {
                // Only a successful HTTP status with a reply that parses is treated as success.
                var signerResended = JsonConvert.DeserializeObject<Signer_Resended>(response.Content);
                if (!response.IsSuccessful)
                    return Erro.Tratar_Erro(response.Content, null);
                // This writes the API message into the caller's own object. A 2xx reply with an
                // empty body leaves signerResended null, so this line throws and the catch returns
                // the error instead.
                signatario.Situacao = signerResended.message;
                return null;
            }
            catch (Exception ex)
            {
                signatario = null;
                return Erro.Tratar_Erro(response.Content, ex);
            }
        }

        // Remove um signatário do documento.
        public static Exception Excluir(string sEndpoint, string sTokenAPI, string sCryptKey, Document document, List sign,
            out Signer signer)
        {

            // Removal also keys on a List entry. Success yields an empty Signer and failure null,
            // with the same parse-then-status order as the change methods.
            var client = new RestClient(sEndpoint);
            var request = new RestRequest("/api/v1/documents/{uuid_document}/removeemaillist?tokenAPI="+sTokenAPI+"&cryptKey="+sCryptKey, Method.POST);
            request.RequestFormat = DataFormat.Json;
            request.AddParameter("tokenAPI", sTokenAPI);
            request.AddParameter("cryptKey", sCryptKey);
            request.AddUrlSegment("uuid_document", document.uuidDoc);

            //{
            //    "email": "email-to-be-removed@email.com.br",
            //  "key-signer": "key-signer"
            //}
            var oRemove = new Signer_Remove()
            {
                email_signer = sign.email,
                key_signer = sign.key_signer
            };
            // The keys are email-signer and key-signer, both taken from the entry passed as sign.
            var sRemove = JsonConvert.SerializeObject(oRemove, Formatting.Indented);
            request.AddJsonBody(sRemove);
            request.AddHeader("Content-Type", "application/json");
            var response = client.Execute(request);
            try
            {
                var signerRemoved = JsonConvert.DeserializeObject<Signer_Email_Changed>(response.Content);
                if (response.IsSuccessful)
                {
                    signer = new Signer();
                    return null;
                }
                else
                {
                    signer = null;
                    return Erro.Tratar_Erro(response.Content, null);
                }
            }
            catch (Exception ex)
            {
                signer = null;
                return Erro.Tratar_Erro(response.Content, ex);
            }
        }

        // Cria informações de assinatura presencial. Esse método permite que o usuário registre uma assinatura presencial após o signatário ter assinado o documento.
        public static Exception Criar_Assinatura_Presencial(string sEndpoint, string sTokenAPI, string sCryptKey, Document document, List sign,
            string sData_Nascimento,string sNome, string sDocumento,
            out Signer signer)
        {

            // Records in-person signing details (name, document, birth date) for the signer
            // identified by the List entry's key_signer and email.
            var client = new RestClient(sEndpoint);
            var request = new RestRequest("/api/v1/documents/{uuid_document}/addinfo?tokenAPI="+sTokenAPI+"&cryptKey="+sCryptKey, Method.POST);
            request.RequestFormat = DataFormat.Json;
            request.AddParameter("tokenAPI", sTokenAPI);
            request.AddParameter("cryptKey", sCryptKey);
            request.AddUrlSegment("uuid_document", document.uuidDoc);

            // Signer_Info has no JsonProperty attributes, so the keys are the property names as
            // written, underscores included. The API token is also sent inside the body as well as
            // in the parameters.
            var oAddInfo = new Signer_Info()
            {
                key_signer = sign.key_signer,
                email = sign.email,
                display_name = sNome,
                documentation = sDocumento,
                birthday = sData_Nascimento,
                tokenAPI= sTokenAPI
            };
            var sAddInfo = JsonConvert.SerializeObject(oAddInfo, Formatting.Indented);
            request.AddJsonBody(sAddInfo);
            request.AddHeader("Content-Type", "application/json");
            var response = client.Execute(request);
            try
            {
                var signerInfoCreated = JsonConvert.DeserializeObject<Signer_Info_Created>(response.Content);
                if (response.IsSuccessful)
                {
                    signer = new Signer();
                    // Only uuid-doc from the reply is kept, as the out Signer's uuidDoc; the other
                    // reply fields are not copied. A 2xx reply with an empty body makes
                    // signerInfoCreated null, so this line throws into the catch.
                    signer.uuidDoc=signerInfoCreated.uuid_doc;
                    return null;
                }
                else
                {
                    signer = null;
                    return Erro.Tratar_Erro(response.Content, null);
                }
            }
            catch (Exception ex)
            {
                signer = null;
                return Erro.Tratar_Erro(response.Content, ex);
            }
        }

    }

    /// <summary>
    /// Details recorded for a completed signature, nested in each List entry as sign_info. Every
    /// field, the dates included, is kept as a string.
    /// </summary>
    public class SignInfo
    {
        public string ip { get; set; }
        public string ip_reverser { get; set; }
        public string geolocation { get; set; }
        public string user_agent { get; set; }
        public string date_signed { get; set; }
        public string date_signed_atom { get; set; }

    }

    /// <summary>
    /// One signer in the Get reply, reached through Signer.list. Its key_signer and email are what
    /// the change, removal and in-person calls send back. The other fields keep the values the
    /// reply holds, all as strings except the integer type.
    /// </summary>
    public class List
    {
        public string key_signer { get; set; }
        public string user_name { get; set; }
        public string user_document { get; set; }
        public string email { get; set; }
        public string signed { get; set; }
        public SignInfo sign_info { get; set; }
        public int type { get; set; }
        public string foreign { get; set; }
        public string certificadoicpbr { get; set; }
        public string assinatura_presencial { get; set; }
        public string assinatura_presencial_link { get; set; }
        public string embed_methodauth { get; set; }
        public string embed_smsnumber { get; set; }
        public string skipemail { get; set; }
        public string birthday { get; set; }
        public string email_sent { get; set; }
        public string email_sent_status { get; set; }
        public string email_sent_message { get; set; }
        public string date { get; set; }
        public string upload_allowed { get; set; }
        public string upload_obs { get; set; }
        public List<Documents_Attached> documents_attached { get; set; }
        public string docauth { get; set; }
        public string docauth_text { get; set; }
        public string docauthandselfie { get; set; }
        public string password_code { get; set; }
    }

    /// <summary>
    /// A file the signer attached, listed per List entry under documents_attached.
    /// </summary>
    public class Documents_Attached
    {
        public string name_doc { get; set; }
        public string url { get; set; }
    }

    /// <summary>
    /// Element type of the list Get deserializes: a document's details plus its signers in list.
    /// The change methods reuse it as an out value, where at most uuidDoc is set.
    /// </summary>
    public class Signer
    {
        public string uuidDoc { get; set; }
        public string nameDoc { get; set; }
        public string type { get; set; }
        public string size { get; set; }
        public string pages { get; set; }
        public string uuidSafe { get; set; }
        public string safeName { get; set; }
        public string statusId { get; set; }
        public string statusName { get; set; }
        public string statusComment { get; set; }
        public string whoCanceled { get; set; }
        public List<List> list { get; set; }
    }

    /// <summary>
    /// Same shape as the signers array body that Criar sends.
    /// </summary>
    public class Signers_New
    {
        public List<Signer_New> signers { get; set; }
    }

    /// <summary>
    /// Settings for one signer to add through Criar. All values are strings, and only the
    /// properties Criar copies reach the request.
    /// </summary>
    public class Signer_New
    {
        public string email { get; set; }
        public string act { get; set; }
        public string foreign { get; set; }
        public string foreign_lang { get; set; }
        public string certificadoicpbr { get; set; }
        public string assinatura_presencial { get; set; }
        public string docauth { get; set; }
        public string docauthandselfie { get; set; }
        public string embed_methodauth { get; set; }
        public string embed_smsnumber { get; set; }
        public string upload_allow { get; set; }
        public string upload_obs { get; set; }
        public string after_position { get; set; }
        public string skipemail { get; set; }
        public string whatsapp_number { get; set; }
        public string uuid_grupo { get; set; }
        public string certificadoicpbr_tipo { get; set; }
        public string certificadoicpbr_cpf { get; set; }
        public string certificadoicpbr_cnpj { get; set; }
        public string password_code { get; set; }
    }

    /// <summary>
    /// Reply shape Criar checks the body against: message holds entries carrying each signer's
    /// key_signer and stored settings.
    /// </summary>
    public class Signer_Created
    {
        public List<Signer_Created_Message> message { get; set; }
    }

    public class Signer_Created_Message
    {
        public string key_signer { get; set; }
        public string email { get; set; }
        public string act { get; set; }
        public string foreign { get; set; }
        public string certificadoicpbr { get; set; }
        public string assinatura_presencial { get; set; }
        public string assinatura_presencial_link { get; set; }
        public string docauth { get; set; }
        public string embed_methodauth { get; set; }
        public string embed_smsnumber { get; set; }
        public string upload_allowed { get; set; }
        public string upload_obs { get; set; }
        public string docauthandselfie { get; set; }
        public string skipemail { get; set; }
        public string whatsapp { get; set; }
        public string password_code { get; set; }
        public string status { get; set; }
    }

    /// <summary>
    /// Body for Alterar_Email_Whats; JsonProperty gives it the hyphenated keys that are sent.
    /// </summary>
    public class Signer_Email_Change
    {
        [JsonProperty(PropertyName = "email-before")]
        public string email_before { get; set; }
        [JsonProperty(PropertyName = "email-after")]
        public string email_after { get; set; }
        [JsonProperty(PropertyName = "key-signer")]
        public string key_signer { get; set; }
    }

    /// <summary>
    /// Reply shape with a single message field, used to parse the replies of the email, SMS,
    /// password-code and removal calls.
    /// </summary>
    public class Signer_Email_Changed
    {
        public string message { get; set; }
    }

    public class Signer_SMS_Change
    {
        [JsonProperty(PropertyName = "email")]
        public string email { get; set; }
        [JsonProperty(PropertyName = "sms-number")]
        public string sms_number { get; set; }
        [JsonProperty(PropertyName = "key-signer")]
        public string key_signer { get; set; }
    }

    public class Signer_SMS_Changed
    {
        public string message { get; set; }
    }

    /// <summary>
    /// Body for Alterar_Token; the new code travels under password-code.
    /// </summary>
    public class Signer_Token_Change
    {
        [JsonProperty(PropertyName = "email")]
        public string email { get; set; }
        [JsonProperty(PropertyName = "password-code")]
        public string password_code { get; set; }
        [JsonProperty(PropertyName = "key-signer")]
        public string key_signer { get; set; }
    }

    public class Signer_Token_Changed
    {
        public string message { get; set; }
    }

    /// <summary>
    /// Body for Renviar_Documento_Assinatura; only key_signer is renamed, to key-signer.
    /// </summary>
    public class Signer_Resend
    {
        public string email { get; set; }
        [JsonProperty(PropertyName = "key-signer")]
        public string key_signer { get; set; }
    }

    public class Signer_Resended
    {
        public string message { get; set; }
    }

    /// <summary>
    /// Body for Excluir; JsonProperty makes both keys hyphenated.
    /// </summary>
    public class Signer_Remove
    {
        [JsonProperty(PropertyName = "email-signer")]
        public string email_signer { get; set; }
        [JsonProperty(PropertyName = "key-signer")]
        public string key_signer { get; set; }
    }

    public class Signer_Removed
    {
        public string message { get; set; }
    }

    public class Signer_Info
    {
        public string key_signer { get; set; }
        public string email { get; set; }
        public string display_name { get; set; }
        public string documentation { get; set; }
        public string birthday { get; set; }
        public string tokenAPI { get; set; }
    }

    /// <summary>
    /// Reply read by Criar_Assinatura_Presencial. uuid_doc maps the hyphenated uuid-doc key, and
    /// the other fields match by name.
    /// </summary>
    public class Signer_Info_Created
    {
        [JsonProperty(PropertyName = "uuid-doc")]
        public string uuid_doc { get; set; }
        public string email { get; set; }
        public string name { get; set; }
        public string documentation { get; set; }
        public string birthday { get; set; }
        public string status { get; set; }
    }

    public class Signer_Highlight_Created
    {
        public string success { get; set; }
        public string email { get; set; }
        public string key_signer { get; set; }
        public string text { get; set; }
    }

    public class Signer_Certificate
    {
        public string key_signer { get; set; }
        public string uuid_document { get; set; }
        public string type { get; set; }
        public string pades { get; set; }
        public string cpf { get; set; }
        public string cnpj { get; set; }
    }

    public class Signer_Certificate_Created
    {
        public string message { get; set; }
    }
}
