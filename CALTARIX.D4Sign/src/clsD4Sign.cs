/*
 * Wraps a remote document-signing REST API behind one facade: each public method copies the
 * caller's objects into request types from the API namespace, calls one static method there, and
 * maps the reply back into the local cls* types. Every call forwards the three credentials set in
 * the constructor, except Pegar_Webhook_Eventos. Errors are returned, not thrown on purpose: each
 * method returns null on success, or an Exception from its own checks or from the API call. On
 * failure, any out parameter is set to null. Document, signer, tag and watcher operations identify
 * the document by the ID that Upload_Documento writes onto clsDocumento.
 */
using System;
using System.IO;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Collections.Generic;
using Newtonsoft.Json;

using CALTARIX.D4Sign.API;

using RestSharp;

namespace CALTARIX.D4Sign
{
    /// <summary>
    /// Holds the credentials and exposes one method per remote operation. The instance keeps no
    /// state other than its three properties. Calls can therefore come in any order, as long as the
    /// caller passes in the IDs that earlier calls returned.
    /// </summary>
    public class clsD4Sign
    {
        /// <summary>
        /// Base address handed to every API call in this class except Pegar_Webhook_Eventos, which
        /// takes its URL from the caller.
        /// </summary>
        public string Endpoint { get; set; } = string.Empty;
        /// <summary>
        /// Forwarded to every API call except Pegar_Webhook_Eventos. Enviar_Documento_Assinatura
        /// also copies it into the request body.
        /// </summary>
        public string TokenAPI { get; set; } = string.Empty;
        /// <summary>
        /// Forwarded alongside TokenAPI to the API layer. This class only passes it on and never
        /// reads or changes it.
        /// </summary>
        public string CryptKey { get; set; } = string.Empty;

        /// <summary>
        /// Stores the three values exactly as given. Nothing here checks for null or empty values,
        /// so bad credentials are not detected at construction.
        /// </summary>
        public clsD4Sign(string sEndpoint, string sTokenAPI, string sCryptKey)
        {
            Endpoint = sEndpoint;
            TokenAPI = sTokenAPI;
            CryptKey = sCryptKey;
        }

        /// <summary>
        /// Fetches the account balances and turns each API Account into a clsConta. credit becomes
        /// Creditos_Total, sent becomes Creditos_Utilizado and used_balance becomes Creditos_Saldo.
        /// The list has one entry per returned account, in the order returned.
        /// </summary>
        public Exception Pegar_Saldo_Conta(out List<clsConta> contas)
        {
            Exception ret;
            // The reply list is declared inline and read only when ret is null. On failure its
            // contents are ignored.
            ret = API.Accounts.Get(Endpoint, TokenAPI, CryptKey, out List<CALTARIX.D4Sign.API.Account> accounts);
            if (ret == null)
            {
                contas = new List<clsConta>();
                foreach (CALTARIX.D4Sign.API.Account account in accounts)
                {
                    clsConta conta = new clsConta();
                    conta.Creditos_Total = account.credit;
                    conta.Creditos_Utilizado = account.sent;
                    conta.Creditos_Saldo = account.used_balance;

                    contas.Add(conta);
                }
                return null;
            }
            else
            {
                contas = null;
                return ret;
            }
        }

        /// <summary>
        /// Lists the account's users, one clsUsuarios per returned user. Acesso receives
        /// apenas_cofre_compartilhado unchanged, with no conversion to another type.
        /// </summary>
        public Exception Pegar_Usuarios(out List<clsUsuarios> usuarios)
        {
            Exception ret;
            ret = API.Users.Get(Endpoint, TokenAPI, CryptKey, out List<CALTARIX.D4Sign.API.User> lstUsers);
            if(ret == null)
            {
                usuarios = new List<clsUsuarios>();
                foreach (CALTARIX.D4Sign.API.User user in lstUsers)
                {
                    clsUsuarios usuario = new clsUsuarios();
                    usuario.Nome = user.nome;
                    usuario.Email = user.email;
                    usuario.Status = user.status;
                    usuario.Acesso = user.apenas_cofre_compartilhado;

                    usuarios.Add(usuario);
                }
                return null;
            }
            else
            {
                usuarios = null;
                return ret;
            }
        }

        /// <summary>
        /// Lists the safes. Each clsCofre gets only ID and Nome. That ID is what Pegar_Pastas,
        /// Criar_Pasta and Upload_Documento later send back as uuid_safe.
        /// </summary>
        public Exception Pegar_Cofres(out List<clsCofre> cofres)
        {
            Exception ret;
            ret = API.Safes.Get(Endpoint, TokenAPI, CryptKey, out List<CALTARIX.D4Sign.API.Safe> lstSafes);
            if (ret == null)
            {
                cofres = new List<clsCofre>();
                foreach (CALTARIX.D4Sign.API.Safe safes in lstSafes)
                {
                    clsCofre cofre = new clsCofre();
                    cofre.ID = safes.uuid_safe;
                    cofre.Nome = safes.name_safe;

                    cofres.Add(cofre);
                }
                return null;
            }
            else
            {
                cofres = null;
                return ret;
            }
        }

        /// <summary>
        /// Lists the folders of one safe; only cofre.ID is used. cofre must not be null, because
        /// its ID is read without a check here.
        /// </summary>
        public Exception Pegar_Pastas(clsCofre cofre, out List<clsPasta> pastas)
        {
            Exception ret;
            // A new API Safe is built just to carry the ID. The caller's clsCofre is never passed
            // to the API layer.
            CALTARIX.D4Sign.API.Safe safe = new CALTARIX.D4Sign.API.Safe();
            safe.uuid_safe = cofre.ID;

            ret = API.Folders.Get(Endpoint, TokenAPI, CryptKey, safe, out List<CALTARIX.D4Sign.API.Folder> lstFolder);
            if (ret == null)
            {
                pastas = new List<clsPasta>();
                foreach (CALTARIX.D4Sign.API.Folder folder in lstFolder)
                {
                    // Each folder keeps its server ID, name and registration date. The Cofre
                    // back-reference is not set on these results.
                    clsPasta pasta = new clsPasta();
                    pasta.ID = folder.uuid_folder;
                    pasta.Nome = folder.name;
                    pasta.Data_Cadastro = folder.dt_cadastro;

                    pastas.Add(pasta);
                }
                return null;
            }
            else
            {
                pastas = null;
                return ret;
            }
        }

        /// <summary>
        /// Creates a folder inside a safe. The safe is checked before the name, so a null cofre
        /// together with a blank name returns "Cofre inválido". A name made only of spaces counts
        /// as blank and is rejected.
        /// </summary>
        public Exception Criar_Pasta(string sNome, clsCofre cofre, out clsPasta pasta)
        {
            Exception ret;

            if (cofre == null || string.IsNullOrWhiteSpace(cofre.ID))
            {
                pasta = null;
                return new Exception("Cofre inválido");
            }

            if (string.IsNullOrWhiteSpace(sNome))
            {
                pasta = null;
                return new Exception("Nome de pasta inválida");
            }

            CALTARIX.D4Sign.API.Safe safe = new CALTARIX.D4Sign.API.Safe();
            safe.uuid_safe = cofre.ID;

            ret = API.Folders.Create(Endpoint, TokenAPI, CryptKey, sNome, safe, out CALTARIX.D4Sign.API.Folder folder);
            if (ret == null)
            {
                pasta = new clsPasta();
                // The result points at the same cofre object the caller passed in. Its Nome is
                // taken from sNome rather than from the reply; only the ID comes from the server.
                pasta.Cofre = cofre;

                pasta.ID = folder.uuid_folder;
                pasta.Nome = sNome;

                return null;
            }
            else
            {
                pasta = null;
                return ret;
            }
        }

        /// <summary>
        /// Renames a folder, with the same check order as Criar_Pasta. sID_Pasta is not checked and
        /// goes to Folders.Rename unchanged.
        /// </summary>
        public Exception Renomear_Pasta(string sNome_Pasta, string sID_Pasta, clsCofre cofre, out clsPasta pasta)
        {
            Exception ret;

            if (cofre == null || string.IsNullOrWhiteSpace(cofre.ID))
            {
                pasta = null;
                return new Exception("Cofre inválido");
            }

            if (string.IsNullOrWhiteSpace(sNome_Pasta))
            {
                pasta = null;
                return new Exception("Nome de pasta inválida");
            }

            CALTARIX.D4Sign.API.Safe safe = new CALTARIX.D4Sign.API.Safe();
            safe.uuid_safe = cofre.ID;

            ret = API.Folders.Rename(Endpoint, TokenAPI, CryptKey, sNome_Pasta, sID_Pasta, safe, out CALTARIX.D4Sign.API.Folder folder);
            if (ret == null)
            {
                // The returned clsPasta has its ID from the reply and its Nome from sNome. Its
                // Cofre is left unset.
                pasta = new clsPasta();

                pasta.ID = folder.uuid_folder;
                pasta.Nome = sNome_Pasta;

                return null;
            }
            else
            {
                pasta = null;
                return ret;
            }
        }

        /// <summary>
        /// Reads one page of the account's documents. The API repeats the paging data on every
        /// item, so each clsDocumento carries the same four values: total documents, count on this
        /// page, current page and page count. An empty page yields an empty list and therefore no
        /// paging information.
        /// </summary>
        public Exception Pegar_Documentos(int pagina, out List<clsDocumento> documentos)
        {
            Exception ret;
            ret = API.Documents.Get(Endpoint, TokenAPI, CryptKey, pagina, out List<CALTARIX.D4Sign.API.Document> lstDocument);
            if (ret == null)
            {
                documentos = new List<clsDocumento>();
                foreach (CALTARIX.D4Sign.API.Document document in lstDocument)
                {
                    clsDocumento documento = new clsDocumento();
                    documento.Total_Documentos = document.total_documents;
                    documento.Total_Documentos_Pagina = document.total_in_this_page;
                    documento.Pagina_Atual = document.current_page;
                    documento.Total_Paginas = document.total_pages;

                    documento.ID = document.uuidDoc;
                    documento.Nome = document.nameDoc;

                    // Maps the MIME type to a short label, for example "application/pdf" gives
                    // "PDF". A type not listed, or a null type, matches no case and leaves Tipo at
                    // the value a new clsDocumento starts with.
                    switch (document.type)
                    {
                        case "application/pdf":
                            documento.Tipo = "PDF";
                            break;

                        case "application/msword":
                            documento.Tipo = "DOC";
                            break;

                        case "application/vnd.openxmlformats-officedocument.wordprocessingml.document":
                            documento.Tipo = "DOCX";
                            break;

                        case "image/jpeg":
                            documento.Tipo = "JPG";
                            break;

                        case "image/png":
                            documento.Tipo = "PNG";
                            break;

                        case "image/bmp":
                            documento.Tipo = "BMP";
                            break;
                    }

                    documento.Tamanho = document.size;
                    documento.Num_Paginas = document.pages;
                    documento.Cofre_ID = document.uuidSafe;
                    documento.Cofre_Nome = document.safeName;

                    // statusId is turned into text, so Status_ID is compared as a string. For
                    // example, a status of 4 is stored as "4".
                    documento.Status_ID = Convert.ToString(document.statusId);
                    documento.Status_Nome = document.statusName;

                    // The two optional fields are copied only when present. A null in the reply
                    // keeps the object's initial value instead of overwriting it.
                    if (document.statusComment != null)
                    {
                        documento.Status_Obs = document.statusComment;
                    }

                    if (document.whoCanceled != null)
                    {
                        documento.Usuario_Cancelamento = document.whoCanceled;
                    }

                    documentos.Add(documento);
                }
                return null;
            }
            else
            {
                documentos = null;
                return ret;
            }
        }

        /// <summary>
        /// Same mapping as Pegar_Documentos, but limited to one safe and folder. Only cofre.ID and
        /// pasta.ID are sent. Both objects must be non-null, since their IDs are read without
        /// checks.
        /// </summary>
        public Exception Pegar_Documentos_Cofre(clsCofre cofre, clsPasta pasta, int pagina, out List<clsDocumento> documentos)
        {
            Exception ret;
            CALTARIX.D4Sign.API.Safe safe = new CALTARIX.D4Sign.API.Safe();
            safe.uuid_safe = cofre.ID;
            CALTARIX.D4Sign.API.Folder folder = new CALTARIX.D4Sign.API.Folder();
            folder.uuid_folder = pasta.ID;

            ret = API.Documents.Get_Doc_Safe(Endpoint, TokenAPI, CryptKey, safe, folder, pagina, out List<CALTARIX.D4Sign.API.Document> lstDocument);
            if (ret == null)
            {
                documentos = new List<clsDocumento>();
                foreach (CALTARIX.D4Sign.API.Document document in lstDocument)
                {
                    clsDocumento documento = new clsDocumento();

                    documento.ID = document.uuidDoc;
                    documento.Nome = document.nameDoc;

                    // Same MIME-to-label table as in Pegar_Documentos. A new type must be added to
                    // each of the four copies of this switch to be recognised by every read
                    // method.
                    switch (document.type)
                    {
                        case "application/pdf":
                            documento.Tipo = "PDF";
                            break;

                        case "application/msword":
                            documento.Tipo = "DOC";
                            break;

                        case "application/vnd.openxmlformats-officedocument.wordprocessingml.document":
                            documento.Tipo = "DOCX";
                            break;

                        case "image/jpeg":
                            documento.Tipo = "JPG";
                            break;

                        case "image/png":
                            documento.Tipo = "PNG";
                            break;

                        case "image/bmp":
                            documento.Tipo = "BMP";
                            break;
                    }


                    documento.Tamanho = document.size;
                    documento.Num_Paginas = document.pages;
                    documento.Cofre_ID = document.uuidSafe;
                    documento.Cofre_Nome = document.safeName;

                    documento.Status_ID = Convert.ToString(document.statusId);
                    documento.Status_Nome = document.statusName;

                    if (document.statusComment != null)
                    {
                        documento.Status_Obs = document.statusComment;
                    }

                    if (document.whoCanceled != null)
                    {
                        documento.Usuario_Cancelamento = document.whoCanceled;
                    }

                    // Paging values are copied here, after the other fields; the order does not
                    // change the result. Every item in the page again carries identical numbers.
                    documento.Total_Documentos = document.total_documents;
                    documento.Total_Documentos_Pagina = document.total_in_this_page;
                    documento.Pagina_Atual = document.current_page;
                    documento.Total_Paginas = document.total_pages;


                    documentos.Add(documento);
                }
                return null;
            }
            else
            {
                documentos = null;
                return ret;
            }
        }


        /// <summary>
        /// Lists documents in one status phase. fase is a byte, so only 0 to 255 can be passed, and
        /// it goes to Get_Doc_Status unchanged together with the page number.
        /// </summary>
        public Exception Pegar_Documentos_Fase(byte fase, int pagina, out List<clsDocumento> documentos)
        {
            Exception ret;
            ret = API.Documents.Get_Doc_Status(Endpoint, TokenAPI, CryptKey, fase, pagina, out List<CALTARIX.D4Sign.API.Document> lstDocument);
            if (ret == null)
            {
                documentos = new List<clsDocumento>();
                foreach (CALTARIX.D4Sign.API.Document document in lstDocument)
                {
                    clsDocumento documento = new clsDocumento();

                    documento.ID = document.uuidDoc;
                    documento.Nome = document.nameDoc;

                    // Same MIME mapping again; an unrecognised type leaves Tipo unset.
                    switch (document.type)
                    {
                        case "application/pdf":
                            documento.Tipo = "PDF";
                            break;

                        case "application/msword":
                            documento.Tipo = "DOC";
                            break;

                        case "application/vnd.openxmlformats-officedocument.wordprocessingml.document":
                            documento.Tipo = "DOCX";
                            break;

                        case "image/jpeg":
                            documento.Tipo = "JPG";
                            break;

                        case "image/png":
                            documento.Tipo = "PNG";
                            break;

                        case "image/bmp":
                            documento.Tipo = "BMP";
                            break;
                    }

                    documento.Tamanho = document.size;
                    documento.Num_Paginas = document.pages;
                    documento.Cofre_ID = document.uuidSafe;
                    documento.Cofre_Nome = document.safeName;

                    documento.Status_ID = Convert.ToString(document.statusId);
                    documento.Status_Nome = document.statusName;

                    if (document.statusComment != null)
                    {
                        documento.Status_Obs = document.statusComment;
                    }

                    if (document.whoCanceled != null)
                    {
                        documento.Usuario_Cancelamento = document.whoCanceled;
                    }

                    // As in the other paged lookups, each element repeats the page totals.
                    documento.Total_Documentos = document.total_documents;
                    documento.Total_Documentos_Pagina = document.total_in_this_page;
                    documento.Pagina_Atual = document.current_page;
                    documento.Total_Paginas = document.total_pages;

                    documentos.Add(documento);
                }

                return null;
            }
            else
            {
                documentos = null;
                return ret;
            }
        }

        /// <summary>
        /// Looks up one document by ID. The API answers with a list, so the result is a list too.
        /// Unlike the paged lookups, no paging fields are copied, and sDocumentoID is not checked
        /// before the call.
        /// </summary>
        public Exception Pegar_Documento(string sDocumentoID, out List<clsDocumento> documento)
        {
            Exception ret;
            ret = API.Documents.Get_Doc(Endpoint, TokenAPI, CryptKey, sDocumentoID, out List<CALTARIX.D4Sign.API.Document> lstDocument);
            if (ret == null)
            {
                documento = new List<clsDocumento>();
                foreach (CALTARIX.D4Sign.API.Document document in lstDocument)
                {
                    clsDocumento doc = new clsDocumento();

                    doc.ID = document.uuidDoc;
                    doc.Nome = document.nameDoc;

                    // Fourth copy of the MIME switch; keep it in step with the other three.
                    switch (document.type)
                    {
                        case "application/pdf":
                            doc.Tipo = "PDF";
                            break;

                        case "application/msword":
                            doc.Tipo = "DOC";
                            break;

                        case "application/vnd.openxmlformats-officedocument.wordprocessingml.document":
                            doc.Tipo = "DOCX";
                            break;

                        case "image/jpeg":
                            doc.Tipo = "JPG";
                            break;

                        case "image/png":
                            doc.Tipo = "PNG";
                            break;

                        case "image/bmp":
                            doc.Tipo = "BMP";
                            break;
                    }

                    doc.Tamanho = document.size;
                    doc.Num_Paginas = document.pages;
                    doc.Cofre_ID = document.uuidSafe;
                    doc.Cofre_Nome = document.safeName;

                    doc.Status_ID = Convert.ToString(document.statusId);
                    doc.Status_Nome = document.statusName;

                    if (document.statusComment != null)
                    {
                        doc.Status_Obs = document.statusComment;
                    }

                    if (document.whoCanceled != null)
                    {
                        doc.Usuario_Cancelamento = document.whoCanceled;
                    }

                    documento.Add(doc);
                }
                return null;
            }
            else
            {
                documento = null;
                return ret;
            }
        }

        /// <summary>
        /// Uploads a file into a folder. Checks run in this order: safe, folder, file name, type,
        /// content; the first one that fails decides the message. Safe and folder IDs use
        /// IsNullOrEmpty, so an ID of spaces passes. The three document fields use
        /// IsNullOrWhiteSpace. documento must not be null, because its fields are read without a
        /// check.
        /// </summary>
        public Exception Upload_Documento(clsCofre cofre, clsPasta pasta, clsDocumento documento)
        {
            Exception ret;

            if (cofre == null || string.IsNullOrEmpty(cofre.ID))
            {
                documento = null;
                return new Exception("Cofre Inválido");
            }

            if (pasta == null || string.IsNullOrEmpty(pasta.ID))
            {
                documento = null;
                return new Exception("Pasta Inválida");
            }

            // Nome_Arquivo is the name sent to the server, not Nome. The read methods fill Nome,
            // so a document read from the API has no Nome_Arquivo until the caller sets it.
            if (string.IsNullOrWhiteSpace(documento.Nome_Arquivo))
            {
                documento = null;
                return new Exception("Nome Inválido");
            }

            if (string.IsNullOrWhiteSpace(documento.Tipo))
            {
                documento = null;
                return new Exception("Tipo Inválido");
            }

            if (string.IsNullOrWhiteSpace(documento.Base64))
            {
                documento = null;
                return new Exception("Documento Inválido");
            }

            // Thin API objects carry only the safe and folder IDs; the caller's clsCofre and
            // clsPasta are not sent.
            CALTARIX.D4Sign.API.Safe safe = new CALTARIX.D4Sign.API.Safe();
            safe.uuid_safe = cofre.ID;

            CALTARIX.D4Sign.API.Folder folder = new CALTARIX.D4Sign.API.Folder();
            folder.uuid_folder = pasta.ID;

            CALTARIX.D4Sign.API.Document_Upload obj = new CALTARIX.D4Sign.API.Document_Upload();
            obj.name = documento.Nome_Arquivo;
            // The read methods store short labels such as "PDF" in Tipo. Here Tipo is passed on
            // unchanged as mime_type, and Base64 as the file content.
            obj.mime_type = documento.Tipo;
            obj.base64_binary_file = documento.Base64;
            // The folder ID goes both inside the upload body and as the separate folder argument.
            obj.uuid_folder = pasta.ID;

            ret = API.Documents.Upload(Endpoint, TokenAPI, CryptKey, safe, folder, obj);
            if (ret == null)
            {
                // The new document ID is read back from obj after the call, so this depends on
                // Upload filling obj.uuid. It is written onto the caller's documento, which every
                // later document operation reads.
                documento.ID = obj.uuid;

                return null;
            }
            else
            {
                documento = null;
                return ret;
            }
        }

        /// <summary>
        /// Attaches a file to a main document already uploaded, identified by
        /// documento_principal.ID. Only the attachment's name, type and content are checked; the
        /// main document's ID is not.
        /// </summary>
        public Exception Upload_Documento_Anexo(clsDocumento documento_principal, clsDocumentoAnexos documento_anexo)
        {
            Exception ret;

            if (string.IsNullOrWhiteSpace(documento_anexo.Nome_Arquivo))
            {
                documento_anexo = null;
                return new Exception("Nome Inválido");
            }

            if (string.IsNullOrWhiteSpace(documento_anexo.Tipo))
            {
                documento_anexo = null;
                return new Exception("Tipo Inválido");
            }

            if (string.IsNullOrWhiteSpace(documento_anexo.Base64))
            {
                documento_anexo = null;
                return new Exception("Documento Inválido");
            }

            // Unlike Upload_Documento, no folder is set in this body. The attachment is addressed
            // only through the main document's ID.
            CALTARIX.D4Sign.API.Document_Upload obj = new CALTARIX.D4Sign.API.Document_Upload();
            obj.name = documento_anexo.Nome_Arquivo;
            obj.mime_type = documento_anexo.Tipo;
            obj.base64_binary_file = documento_anexo.Base64;

            ret = API.Documents.Upload_Anexo(Endpoint, TokenAPI, CryptKey, documento_principal.ID, obj);
            if (ret == null)
            {
                // On success, the attachment's Situacao takes obj.message and the attachment is
                // appended to the main document's Documentos_Anexos. That list must already exist,
                // because Add is called on it directly. Calling this twice with the same object
                // adds it twice.
                documento_anexo.Situacao = obj.message;
                documento_principal.Documentos_Anexos.Add(documento_anexo);

                return null;
            }
            else
            {
                documento_anexo = null;
                return ret;
            }
        }

        /// <summary>
        /// Sends an uploaded document out for signature using documento.ID, Email_Ignorar, Workflow
        /// and Observacao_Envio. None of these fields is checked here; whatever documento holds is
        /// forwarded.
        /// </summary>
        public Exception Enviar_Documento_Assinatura(clsDocumento documento)
        {
            Exception ret;

            CALTARIX.D4Sign.API.Document_Sent obj = new CALTARIX.D4Sign.API.Document_Sent();
            obj.uuidDoc = documento.ID;
            obj.skip_email = documento.Email_Ignorar;
            obj.workflow = documento.Workflow;
            // The token travels in the request body as well as being passed as its own argument.
            obj.tokenAPI = TokenAPI;
            obj.message = documento.Observacao_Envio;

            ret = API.Documents.Enviar_Assinatura(Endpoint, TokenAPI, CryptKey, obj);
            if (ret == null)
            {
                // obj.message starts as Observacao_Envio, so Situacao ends up holding that text
                // unless the API call replaces it with its own reply.
                documento.Situacao = obj.message;
                return null;
            }
            else
            {
                documento = null;
                return ret;
            }
        }

        /// <summary>
        /// Flattens the reply. Each API Signer holds a list of entries, and every entry becomes one
        /// clsSignatario. For example, two Signers with three entries each give six results. A
        /// Signer whose list is null adds nothing.
        /// </summary>
        public Exception Pegar_Signatarios(string sDocumentoID, out List<clsSignatario> signatarios)
        {
            Exception ret;
            ret = API.Signers.Get(Endpoint, TokenAPI, CryptKey, sDocumentoID, out List<CALTARIX.D4Sign.API.Signer> sign);

            if (ret == null)
            {
                signatarios = new List<clsSignatario>();
                foreach (CALTARIX.D4Sign.API.Signer signs in sign)
                {
                    if (signs.list != null)
                    {
                        foreach (CALTARIX.D4Sign.API.List signers in signs.list)
                        {
                            clsSignatario signatario = new clsSignatario();

                            // Identity fields are filled only for a non-null entry. sign_info and
                            // sign_info.ip are guarded separately, so missing signing data leaves
                            // those properties at their initial values.
                            if (signers != null)
                            {
                                signatario.ID = signers.key_signer;
                                signatario.Nome = signers.user_name;
                                signatario.Documento = signers.user_document;
                                signatario.Email = signers.email;

                                if (signers.sign_info != null)
                                {
                                    if (signers.sign_info.ip != null)
                                    {
                                        signatario.IP = signers.sign_info.ip;
                                    }

                                    signatario.IP_Reverso = signers.sign_info.ip_reverser;
                                    signatario.Geolocalizacao = signers.sign_info.geolocation;
                                    signatario.Agente_Usuario = signers.sign_info.user_agent;
                                    signatario.Data_Assinatura = signers.sign_info.date_signed;
                                    signatario.Data_Assinatura_Atom = signers.sign_info.date_signed_atom;
                                }
                            }

                            // Flag fields go through Convert.ToInt16 and then Convert.ToBoolean. A
                            // value of "1" becomes true and "0" becomes false; a null becomes 0
                            // and so false. A non-numeric string throws FormatException and is not
                            // turned into a returned Exception.
                            signatario.Acao_Assinatura = Convert.ToInt32(signers.type);
                            signatario.Nacionalidade = Convert.ToBoolean(Convert.ToInt16(signers.foreign));

                            // Optional flags are converted only when present. A null keeps the
                            // property's initial value instead of becoming false.
                            if (signers.certificadoicpbr != null)
                            {
                                signatario.Certificado_ICP_Brasil = Convert.ToBoolean(Convert.ToInt16(signers.certificadoicpbr));
                            }


                            signatario.Assinatura_Presencial = Convert.ToBoolean(Convert.ToInt16(signers.assinatura_presencial));

                            if (signers.assinatura_presencial_link != null)
                            {
                                signatario.Assinatura_Presencial_Link = signers.assinatura_presencial_link;
                            }

                            if (signers.birthday != null)
                            {                                
                                signatario.Data_Nascimento = signers.birthday;
                            }

                            // The authentication method is copied as text, without conversion.
                            signatario.Autenticacao = signers.embed_methodauth;

                            if (signers.embed_smsnumber != null)
                            {
                                signatario.Numero_SMS = signers.embed_smsnumber;
                            }

                            // signed is kept as a number, for example "1" gives 1, rather than as
                            // a boolean like the other flags.
                            signatario.Documento_Assinado = Convert.ToInt32(Convert.ToInt16(signers.signed));

                            if (signers.skipemail != null)
                            {
                                signatario.Email_Ignorar = Convert.ToBoolean(Convert.ToInt16(signers.skipemail));
                            }

                            if (signers.email_sent != null)
                            {
                                // email_sent stays numeric. Email_Status_Envio and
                                // Email_Mensagem_Envio below are copied even when null.
                                signatario.Email_Enviado = Convert.ToInt16(signers.email_sent);
                            }

                            signatario.Email_Status_Envio = signers.email_sent_status;
                            signatario.Email_Mensagem_Envio = signers.email_sent_message;

                            if (signers.upload_allowed != null)
                            {
                                signatario.Upload_Permissao = Convert.ToBoolean(Convert.ToInt16(signers.upload_allowed));
                            }
                           
                            if (signers.upload_obs != null)
                            {
                                signatario.Upload_Observacao = signers.upload_obs;
                            }
                            
                            signatario.Data_Cadastro = signers.date;
                            // Both photo-ID flags are converted without a null guard, so a missing
                            // value becomes false.
                            signatario.Documento_Foto = Convert.ToBoolean(Convert.ToInt16(signers.docauth));
                            signatario.Documento_Foto_Selfie = Convert.ToBoolean(Convert.ToInt16(signers.docauthandselfie));

                            if (signers.password_code != null)
                            {
                                signatario.Token = signers.password_code;
                            }

                            signatarios.Add(signatario);
                        }
                    }
                }
                return null;
            }
            else
            {
                signatarios = null;
                return ret;
            }
        }

        /// <summary>
        /// Adds one signer to a document. Email is required. When Certificado_Tipo is above 1, a
        /// certificate document number is also required: type 2 with a blank Certificado_Documento
        /// fails, while types 0 and 1 pass without it.
        /// </summary>
        public Exception Criar_Signatario(clsDocumento documento, clsSignatario signatario, out List<clsSignatario> signatarios)
        {
            Exception ret;

            if (string.IsNullOrWhiteSpace(signatario.Email))
            {
                signatarios = null;
                return new Exception("E-mail inválido");
            }

            if (signatario.Certificado_Tipo > 1 && string.IsNullOrWhiteSpace(signatario.Certificado_Documento))
            {
                signatarios = null;
                return new Exception("Documento do certificado inválido");
            }

            // Only the document ID is sent to identify the document the signer is added to.
            CALTARIX.D4Sign.API.Document doc = new CALTARIX.D4Sign.API.Document();
            doc.uuidDoc = documento.ID;

            CALTARIX.D4Sign.API.Signer_New obj = new CALTARIX.D4Sign.API.Signer_New();
            obj.email = signatario.Email;
            // Booleans are sent as "1" or "0": Convert.ToInt16(true) is 1, and Convert.ToString
            // makes it "1". Numbers such as Acao_Assinatura are sent as their decimal text.
            obj.act = Convert.ToString(signatario.Acao_Assinatura);
            obj.foreign = Convert.ToString(Convert.ToInt16(signatario.Nacionalidade));
            obj.certificadoicpbr = Convert.ToString(Convert.ToInt16(signatario.Certificado_ICP_Brasil)); // ICP-Brasil
            obj.assinatura_presencial = Convert.ToString(Convert.ToInt16(signatario.Assinatura_Presencial));
            obj.docauth = Convert.ToString(Convert.ToInt16(signatario.Documento_Foto));
            obj.docauthandselfie = Convert.ToString(Convert.ToInt16(signatario.Documento_Foto_Selfie));
            obj.embed_methodauth = signatario.Autenticacao; // Pelas redes sociais / simplificado : email / sms / whatsapp / certificado.
            obj.embed_smsnumber = signatario.Numero_SMS;
            obj.upload_allow = Convert.ToString(Convert.ToInt16(signatario.Upload_Permissao)); // Permitir que o assinante realize upload de anexos ao assinar
            obj.upload_obs = signatario.Upload_Observacao;
            obj.after_position = Convert.ToString(signatario.Email_Posicao_Assinatura); // Posição da e-mail de envio do documento (0 antes)
            obj.skipemail = Convert.ToString(Convert.ToInt16(signatario.Email_Ignorar)); // Desabilitar o e-mail de aviso de envio
            obj.whatsapp_number = signatario.Numero_Whats; // 11 9 9999 9999
            obj.certificadoicpbr_tipo = Convert.ToString(signatario.Certificado_Tipo); // 2 - para CPF / 3 - para CNPJ
            // The same document number fills both the CPF and the CNPJ field; Certificado_Tipo
            // tells which one applies.
            obj.certificadoicpbr_cpf = signatario.Certificado_Documento;
            obj.certificadoicpbr_cnpj = signatario.Certificado_Documento;
            obj.password_code = signatario.Token;


            ret = API.Signers.Criar(Endpoint, TokenAPI, CryptKey, doc, obj, out List<CALTARIX.D4Sign.API.Signer> aReturn);
            if (ret == null)
            {
                signatarios = new List<clsSignatario>();
                // One clsSignatario is built per returned Signer. When its list holds several
                // entries, each pass overwrites ID and the in-person link, so only the last
                // entry's values remain. An empty list still adds a result with both fields unset.
                foreach (CALTARIX.D4Sign.API.Signer value in aReturn)
                {
                    clsSignatario sign = new clsSignatario();

                    foreach (CALTARIX.D4Sign.API.List val in value.list)
                    {
                        sign.ID = val.key_signer;
                        sign.Assinatura_Presencial_Link = val.assinatura_presencial_link;
                    }

                    signatarios.Add(sign);
                }

                return null;
            }
            else
            {
                signatarios = null;
                return ret;
            }
        }

        /// <summary>
        /// Changes a signer's contact. The signer is matched by sign.ID and its current sign.Email,
        /// and sEmail_Whats carries the new value. On success, the new value is written into the
        /// caller's sign.Email and the out signatario is a new empty object.
        /// </summary>
        public Exception Alterar_Signatario(clsDocumento documento, clsSignatario sign, string sEmail_Whats, out clsSignatario signatario)
        {
            Exception ret;

            CALTARIX.D4Sign.API.Document doc = new CALTARIX.D4Sign.API.Document();
            doc.uuidDoc = documento.ID;
            
            CALTARIX.D4Sign.API.List list = new API.List();
            // The lookup uses the email before it is changed; the caller's object is updated only
            // after the API call succeeds.
            list.key_signer = sign.ID;
            list.email = sign.Email;

            ret = API.Signers.Alterar_Email_Whats(Endpoint, TokenAPI, CryptKey, doc, list, sEmail_Whats, out CALTARIX.D4Sign.API.Signer result);
            if (ret == null)
            {
                signatario = new clsSignatario();

                clsSignatario assinatura = new clsSignatario();

                sign.Email = sEmail_Whats;

                return null;
            }
            else
            {
                signatario = null;
                return ret;
            }
        }

        /// <summary>
        /// Same pattern for the SMS number: the signer is matched by ID and current email, and on
        /// success sign.Numero_SMS takes sNumero_SMS.
        /// </summary>
        public Exception Alterar_SMS_Signatario(clsDocumento documento, clsSignatario sign, string sNumero_SMS, out clsSignatario signatario)
        {
            Exception ret;

            CALTARIX.D4Sign.API.Document doc = new CALTARIX.D4Sign.API.Document();
            doc.uuidDoc = documento.ID;

            CALTARIX.D4Sign.API.List list = new API.List();
            list.key_signer = sign.ID;
            list.email = sign.Email;

            ret = API.Signers.Alterar_SMS(Endpoint, TokenAPI, CryptKey, doc, list, sNumero_SMS, out CALTARIX.D4Sign.API.Signer result);
            if (ret == null)
            {
                signatario = new clsSignatario();

                clsSignatario assinatura = new clsSignatario();

                sign.Numero_SMS = sNumero_SMS;

                return null;
            }
            else
            {
                signatario = null;
                return ret;
            }
        }

        /// <summary>
        /// Same pattern for the access token: on success sign.Token takes sToken. The value is not
        /// checked before sending.
        /// </summary>
        public Exception Alterar_Token_Signatario(clsDocumento documento, clsSignatario sign, string sToken, out clsSignatario signatario)
        {
            Exception ret;

            CALTARIX.D4Sign.API.Document doc = new CALTARIX.D4Sign.API.Document();
            doc.uuidDoc = documento.ID;

            CALTARIX.D4Sign.API.List list = new API.List();
            list.key_signer = sign.ID;
            list.email = sign.Email;

            ret = API.Signers.Alterar_Token(Endpoint, TokenAPI, CryptKey, doc, list, sToken, out CALTARIX.D4Sign.API.Signer result);
            if (ret == null)
            {
                signatario = new clsSignatario();

                clsSignatario assinatura = new clsSignatario();

                sign.Token = sToken;

                return null;
            }
            else
            {
                signatario = null;
                return ret;
            }
        }

        /// <summary>
        /// Removes the signer matched by sign.ID and sign.Email. The out value is null after both
        /// success and failure, so only the returned Exception tells the outcome. The caller's sign
        /// object is left unchanged.
        /// </summary>
        public Exception Remover_Signatario(clsDocumento documento, clsSignatario sign, out clsSignatario signatario)
        {
            Exception ret;

            CALTARIX.D4Sign.API.Document doc = new CALTARIX.D4Sign.API.Document();
            doc.uuidDoc = documento.ID;

            CALTARIX.D4Sign.API.List list = new API.List();
            list.key_signer = sign.ID;
            list.email = sign.Email;


            ret = API.Signers.Excluir(Endpoint, TokenAPI, CryptKey, doc, list, out CALTARIX.D4Sign.API.Signer result);
            if (ret == null)
            {
                signatario = null;
                return null;
            }
            else
            {
                signatario = null;
                return ret;
            }
        }

        /// <summary>
        /// Resends the signature request for one signer. The clsSignatario goes to the API layer as
        /// is, and nothing is updated on success.
        /// </summary>
        public Exception Reenviar_Documento_Assinatura(clsDocumento documento, clsSignatario signatario)
        {
            Exception ret;

            CALTARIX.D4Sign.API.Document doc = new CALTARIX.D4Sign.API.Document();
            doc.uuidDoc = documento.ID;

            ret = API.Signers.Renviar_Documento_Assinatura(Endpoint, TokenAPI, CryptKey, doc, signatario);
            if (ret == null)
            {
                return null;
            }
            else
            {
                signatario = null;
                return ret;
            }
        }

        /// <summary>
        /// Works in two steps. Download asks for the file's URL and name, then IniciarDownload
        /// receives caminho, that URL and the name. A failure in either step is returned, and the
        /// out value is then null.
        /// </summary>
        public Exception Download_Documento(string caminho, string sDocumentoID, out clsDocumento documento)
        {
            Exception ret;

            ret = API.Documents.Download(Endpoint, TokenAPI, CryptKey, sDocumentoID, out CALTARIX.D4Sign.API.Document files);
            if (ret == null)
            {
                documento = new clsDocumento();

                clsDocumento doc = new clsDocumento();
                doc.Url = files.url;
                doc.Nome_Arquivo = files.nameDoc;

                // The extension is replaced with .pdf: "contrato.docx" becomes "contrato.pdf" and
                // "contrato" becomes "contrato.pdf". A null name gives null from
                // Path.ChangeExtension.
                Exception ret2 = API.Documents.IniciarDownload(caminho, doc.Url, Path.ChangeExtension(doc.Nome_Arquivo, ".pdf"));

                if (ret2 != null)
                {
                    documento = null;
                    return ret2;
                }

                return null;
            }
            else
            {
                documento = null;
                return ret;
            }
        }

        /// <summary>
        /// Cancels a document. The status fields are copied back from obj after the call, so the
        /// caller's documento reflects whatever Cancelar wrote into obj. comentario is forwarded
        /// without a check.
        /// </summary>
        public Exception Cancelar_Documento(clsDocumento documento, string comentario)
        {
            Exception ret;

            CALTARIX.D4Sign.API.Document obj = new CALTARIX.D4Sign.API.Document();
            obj.uuidDoc = documento.ID;

            ret = API.Documents.Cancelar(Endpoint, TokenAPI, CryptKey, obj, comentario);
            if (ret == null)
            {                
                documento.Status_ID = Convert.ToString(obj.statusId);
                documento.Status_Nome = obj.statusName;
                documento.Status_Obs = obj.statusComment;
                documento.Usuario_Cancelamento = obj.whoCanceled;

                return null;
            }
            else
            {
                documento = null;
                return ret;
            }
        }

        /// <summary>
        /// Each returned Tag becomes one clsEtiqueta. Its Documento is a new clsDocumento holding
        /// only the ID from uuid_arquivo; the caller's documento is not reused. Tags is assigned
        /// exactly as returned.
        /// </summary>
        public Exception Pegar_Tags(clsDocumento documento, out List<clsEtiqueta> etiquetas)
        {
            Exception ret;

            CALTARIX.D4Sign.API.Document doc = new CALTARIX.D4Sign.API.Document();
            doc.uuidDoc = documento.ID;            

            ret = API.Tags.Get(Endpoint, TokenAPI, CryptKey, doc, out List<CALTARIX.D4Sign.API.Tag> tags);
            if (ret == null)
            {
                etiquetas = new List<clsEtiqueta>();
                foreach (CALTARIX.D4Sign.API.Tag value in tags)
                {
                    clsEtiqueta etiqueta = new clsEtiqueta();

                    clsDocumento objDoc = new clsDocumento();
                    objDoc.ID = value.uuid_arquivo;
                    etiqueta.Documento = objDoc;

                    etiqueta.Tags = value.TAGs;

                    etiquetas.Add(etiqueta);
                }

                return null;
            }
            else
            {
                etiquetas = null;
                return ret;
            }
        }

        /// <summary>
        /// Adds a tag. The request object is built before the checks, so documento must not be null
        /// even though its ID is then checked for blank. A blank tag is rejected.
        /// </summary>
        public Exception Criar_Tag(clsDocumento documento, string sTag, out clsEtiqueta etiqueta)
        {
            Exception ret;

            CALTARIX.D4Sign.API.Document obj = new CALTARIX.D4Sign.API.Document();
            obj.uuidDoc = documento.ID;

            if (string.IsNullOrWhiteSpace(documento.ID))
            {
                etiqueta = null;
                return new Exception("Arquivo inválido");
            }

            if (string.IsNullOrWhiteSpace(sTag))
            {
                etiqueta = null;
                return new Exception("Tag inválida");
            }

            ret = API.Tags.Create(Endpoint, TokenAPI, CryptKey, obj, sTag, out CALTARIX.D4Sign.API.Tag tag);
            if (ret == null)
            {
                etiqueta = new clsEtiqueta();
                // Assigning documento here replaces only the local parameter. The caller's object
                // is unchanged, and the result gets a new document carrying the ID from the reply.
                documento = new clsDocumento();
                documento.ID = tag.uuid_arquivo;

                etiqueta.Documento = documento;
                etiqueta.Tags = tag.TAGs;

                return null;
            }
            else
            {
                etiqueta = null;
                return ret;
            }
        }

        /// <summary>
        /// Removes one tag, with the same checks and result shape as Criar_Tag: the returned
        /// etiqueta holds the document ID and tags from the reply.
        /// </summary>
        public Exception Remover_Tag(clsDocumento documento, string sTag, out clsEtiqueta etiqueta)
        {
            Exception ret;

            CALTARIX.D4Sign.API.Document obj = new CALTARIX.D4Sign.API.Document();
            obj.uuidDoc = documento.ID;

            if (string.IsNullOrWhiteSpace(documento.ID))
            {
                etiqueta = null;
                return new Exception("Arquivo inválido");
            }

            if (string.IsNullOrWhiteSpace(sTag))
            {
                etiqueta = null;
                return new Exception("Tag inválida");
            }


            ret = API.Tags.Remove(Endpoint, TokenAPI, CryptKey, obj, sTag, out CALTARIX.D4Sign.API.Tag tag);
            if (ret == null)
            {
                etiqueta = new clsEtiqueta();
                documento = new clsDocumento();
                documento.ID = tag.uuid_arquivo;

                etiqueta.Documento = documento;
                etiqueta.Tags = tag.TAGs;

                return null;
            }
            else
            {
                etiqueta = null;
                return ret;
            }
        }

        /// <summary>
        /// Clears every tag of a document. Only the document ID is checked, and the result again
        /// carries the ID and tags from the reply.
        /// </summary>
        public Exception Limpar_Tags(clsDocumento documento, out clsEtiqueta etiqueta)
        {
            Exception ret;

            CALTARIX.D4Sign.API.Document obj = new CALTARIX.D4Sign.API.Document();
            obj.uuidDoc = documento.ID;

            if (string.IsNullOrWhiteSpace(documento.ID))
            {
                etiqueta = null;
                return new Exception("Arquivo inválido");
            }

            ret = API.Tags.Erase(Endpoint, TokenAPI, CryptKey, obj, out CALTARIX.D4Sign.API.Tag tag);
            if (ret == null)
            {
                etiqueta = new clsEtiqueta();
                documento = new clsDocumento();
                documento.ID = tag.uuid_arquivo;

                etiqueta.Documento = documento;
                etiqueta.Tags = tag.TAGs;

                return null;
            }
            else
            {
                etiqueta = null;
                return ret;
            }
        }

        /// <summary>
        /// Flattens the watchers. Each API Watcher holds a document ID and a list of entries, and
        /// each entry becomes one clsObservadores with that ID. A null entry still yields an
        /// observer with only Documento_ID set.
        /// </summary>
        public Exception Pegar_Observadores(clsDocumento documento, out List<clsObservadores> observadores)
        {
            Exception ret;

            CALTARIX.D4Sign.API.Document doc = new CALTARIX.D4Sign.API.Document();
            doc.uuidDoc = documento.ID;

            ret = API.Watchers.Get(Endpoint, TokenAPI, CryptKey, doc, out List<CALTARIX.D4Sign.API.Watcher> watchers);
            if (ret == null)
            {
                observadores = new List<clsObservadores>();
                foreach (CALTARIX.D4Sign.API.Watcher value in watchers)
                {
                    if (value.watchers != null)
                    {
                        foreach (CALTARIX.D4Sign.API.Watchers_List val in value.watchers)
                        {
                            clsObservadores observador = new clsObservadores();
                            observador.Documento_ID = value.uuid_arquivo;

                            if (val != null)
                            {
                                observador.Email = val.email;
                                observador.Permissao = val.perfil;
                            }

                            observadores.Add(observador);
                        }
                    }
                }

                return null;
            }
            else
            {
                observadores = null;
                return ret;
            }
        }

        /// <summary>
        /// Adds a watcher by email, with permissao forwarded as is. The document ID is checked
        /// before the email. On success the out value is a new clsObservadores with no fields set.
        /// </summary>
        public Exception Criar_Observador(clsDocumento documento, string sEmail, bool permissao, out clsObservadores observador)
        {
            Exception ret;

            CALTARIX.D4Sign.API.Document doc = new CALTARIX.D4Sign.API.Document();
            doc.uuidDoc = documento.ID;

            if (documento.ID == null || string.IsNullOrWhiteSpace(documento.ID))
            {
                observador = null;
                return new Exception("Arquivo inválido");
            }

            if (string.IsNullOrWhiteSpace(sEmail))
            {
                observador = null;
                return new Exception("E-mail inválido");
            }

            ret = API.Watchers.Add(Endpoint, TokenAPI, CryptKey, doc, sEmail, permissao, out CALTARIX.D4Sign.API.Watcher result);
            if (ret == null)
            {
                observador = new clsObservadores();

                return null;
            }
            else
            {
                observador = null;
                return ret;
            }
        }

        /// <summary>
        /// Removes the watcher with the given email from the document, with the same checks and
        /// empty result as Criar_Observador.
        /// </summary>
        public Exception Remover_Observador(clsDocumento documento, string sEmail, out clsObservadores observador)
        {
            Exception ret;

            CALTARIX.D4Sign.API.Document doc = new CALTARIX.D4Sign.API.Document();
            doc.uuidDoc = documento.ID;

            if (documento.ID == null || string.IsNullOrWhiteSpace(documento.ID))
            {
                observador = null;
                return new Exception("Arquivo inválido");
            }

            if (string.IsNullOrWhiteSpace(sEmail))
            {
                observador = null;
                return new Exception("E-mail inválido");
            }

            ret = API.Watchers.Remove(Endpoint, TokenAPI, CryptKey, doc, sEmail, out CALTARIX.D4Sign.API.Watcher result);
            if (ret == null)
            {
                observador = new clsObservadores();

                return null;
            }
            else
            {
                observador = null;
                return ret;
            }
        }

        /// <summary>
        /// Removes every watcher of a document. Only the document ID is checked.
        /// </summary>
        public Exception Limpar_Observadores(clsDocumento documento, out clsObservadores observador)
        {
            Exception ret;

            CALTARIX.D4Sign.API.Document doc = new CALTARIX.D4Sign.API.Document();
            doc.uuidDoc = documento.ID;

            if (documento.ID == null || string.IsNullOrWhiteSpace(documento.ID))
            {
                observador = null;
                return new Exception("Arquivo inválido");
            }

            ret = API.Watchers.Erase(Endpoint, TokenAPI, CryptKey, doc, out CALTARIX.D4Sign.API.Watcher result);
            if (ret == null)
            {
                observador = new clsObservadores();

                return null;
            }
            else
            {
                observador = null;
                return ret;
            }
        }

        /// <summary>
        /// Registers in-person signing for the signer matched by sign.ID and sign.Email. Name,
        /// document number and birth date are passed as given strings, with no format check.
        /// Nothing from the reply is copied back.
        /// </summary>
        public Exception Criar_Assinatura_Presencial(clsDocumento documento, clsSignatario sign, string sNome, string sDocumento, string sData_Nascimento, out clsSignatario signatario)
        {
            Exception ret;

            CALTARIX.D4Sign.API.Document doc = new CALTARIX.D4Sign.API.Document();
            doc.uuidDoc = documento.ID;

            CALTARIX.D4Sign.API.List list = new API.List();
            list.key_signer = sign.ID;
            list.email = sign.Email;

            ret = API.Signers.Criar_Assinatura_Presencial(Endpoint, TokenAPI, CryptKey, doc, list, sNome, sDocumento, sData_Nascimento, out CALTARIX.D4Sign.API.Signer result);
            if (ret == null)
            {
                signatario = new clsSignatario();

                clsSignatario sig = new clsSignatario();

                return null;
            }
            else
            {
                signatario = null;
                return ret;
            }
        }

        /// <summary>
        /// sID selects whose webhooks are listed. Each result keeps only uuid and webhook_url.
        /// </summary>
        public Exception Pegar_Webhook(string sID, out List<clsWebhook> webhooks)
        {
            Exception ret;
            ret = API.Webhooks.Get(Endpoint, TokenAPI, CryptKey, sID, out List<CALTARIX.D4Sign.API.Webhook> hook);

            if (ret == null)
            {
                webhooks = new List<clsWebhook>();
                foreach (CALTARIX.D4Sign.API.Webhook webs in hook)
                {
                    clsWebhook webhook = new clsWebhook();
                    webhook.ID = webs.uuid;
                    webhook.Url = webs.webhook_url;

                    webhooks.Add(webhook);
                }

                return null;
            }
            else
            {
                webhooks = null;
                return ret;
            }
        }

        /// <summary>
        /// Only the URL is checked for blank; sID is forwarded unchecked. The returned webhook
        /// takes its ID and URL from the reply, not from sURL.
        /// </summary>
        public Exception Criar_Webhook(string sID, string sURL, out clsWebhook webhook)
        {
            Exception ret;

            if (string.IsNullOrWhiteSpace(sURL))
            {
                webhook = null;
                return new Exception("Url inválida");
            }

            ret = API.Webhooks.Criar_Webhook(Endpoint, TokenAPI, CryptKey, sID, sURL, out CALTARIX.D4Sign.API.Webhook hook);
            if (ret == null)
            {
                webhook = new clsWebhook();
                webhook.ID = hook.uuid;
                webhook.Url = hook.webhook_url;

                return null;
            }
            else
            {
                webhook = null;
                return ret;
            }
        }

        /// <summary>
        /// This call receives only sURL and sID, not Endpoint, TokenAPI or CryptKey, so the address
        /// it uses comes entirely from the caller.
        /// </summary>
        public Exception Pegar_Webhook_Eventos(string sURL, string sID, out List<clsWebhook> webhooks)
        {
            Exception ret;
            ret = API.Webhooks.Pegar_Eventos(sURL, sID, out List<CALTARIX.D4Sign.API.Webhook> hook);

            if (ret == null)
            {
                webhooks = new List<clsWebhook>();
                foreach (CALTARIX.D4Sign.API.Webhook webs in hook)
                {
                    clsWebhook webhook = new clsWebhook();
                    webhook.ID = webs.uuid;
                    webhook.Url = webs.webhook_url;

                    webhooks.Add(webhook);
                }

                return null;
            }
            else
            {
                webhooks = null;
                return ret;
            }
        }

        /// <summary>
        /// Returns one clsModelo per template the API returns, in the same order.
        /// </summary>
        public Exception Pegar_Templates(out List<clsModelo> modelos)
        {
            Exception ret;
            ret = API.Templates.Get(Endpoint, TokenAPI, CryptKey, out List<CALTARIX.D4Sign.API.Template> template);

            if (ret == null)
            {
                modelos = new List<clsModelo>();
                foreach (CALTARIX.D4Sign.API.Template tmp in template)
                {
                    clsModelo modelo = new clsModelo();


                    modelos.Add(modelo);
                }

                return null;
            }
            else
            {
                modelos = null;
                return ret;
            }
        }

        /// <summary>
        /// cofre here is a plain safe ID string, not a clsCofre. Each batch maps uuid_grupo to ID
        /// and nome to Nome.
        /// </summary>
        public Exception Pegar_Grupo_Assinatura(string cofre, out List<clsGrupoAssinatura> grupos)
        {
            Exception ret;
            ret = API.Batches.Get(Endpoint, TokenAPI, CryptKey, cofre, out List<CALTARIX.D4Sign.API.Batche> bat);

            if (ret == null)
            {
                grupos = new List<clsGrupoAssinatura>();
                foreach (CALTARIX.D4Sign.API.Batche gru in bat)
                {
                    clsGrupoAssinatura grupo = new clsGrupoAssinatura();
                    grupo.ID = gru.uuid_grupo;
                    grupo.Nome = gru.nome;

                    grupos.Add(grupo);
                }

                return null;
            }
            else
            {
                grupos = null;
                return ret;
            }
        }
    }
}
