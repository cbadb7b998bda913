/*
 * Wraps the static calls in CALTARIX.D4Sign.API in one instance that holds the endpoint, API token
 * and crypt key, and passes them into each request. Every public method has the same shape. It may
 * check its inputs first and return a new Exception without contacting the service. It then builds
 * API-side request objects from the caller's cls* objects, usually by copying an ID into a fresh
 * API object, makes the call, and on success turns the returned API objects into new cls* objects.
 * Some methods also write results back into objects the caller passed in, such as the document ID
 * after an upload or the attachment list of the main document. No state is kept between calls
 * apart from the three connection properties, but most calls need IDs that earlier calls return;
 * for example, Pegar_Cofres yields the cofre IDs that Pegar_Pastas and Upload_Documento send back.
 */
using System;
using System.IO;
using System.Collections.Generic;
using Newtonsoft.Json;
using RestSharp;
using CALTARIX.D4Sign.API;

namespace CALTARIX.D4Sign
{
    /// <summary>
    /// Client facade over the CALTARIX.D4Sign.API calls. No method throws for a service error: each
    /// returns the Exception (null on success), and on failure sets its out values to null.
    /// </summary>
    public class clsD4Sign
    {
        /// <summary>
        /// Base address passed as the first argument of every API call in this class except
        /// Pegar_Webhook_Eventos, which calls the URL it is given. The setter is public, so
        /// changing it after construction redirects all later calls.
        /// </summary>
        public string Endpoint { get; set; } = String.Empty;
        /// <summary>
        /// Token sent with each request. Enviar_Documento_Assinatura also copies it into the
        /// request body object as tokenAPI.
        /// </summary>
        public string TokenAPI { get; set; } = String.Empty;
        /// <summary>
        /// Crypt key passed next to the token on each call; this class never reads or transforms it
        /// itself.
        /// </summary>
        public string CryptKey { get; set; } = String.Empty;

        /// <summary>
        /// Stores the three connection values as given. Nothing is checked here, so an empty or
        /// wrong value is only noticed when the API calls that use it run.
        /// </summary>
        public clsD4Sign(String sEndpoint, String sTokenAPI, String sCryptKey)
        {
            this.Endpoint = sEndpoint;
            this.TokenAPI = sTokenAPI;
            this.CryptKey = sCryptKey;
        }
        #region "Métodos de Conta"
        /// <summary>
        /// Reads the account balance list. Each API Account becomes one clsConta with three figures
        /// copied as they are: credit into Creditos_Total, sent into Creditos_Utilizado and
        /// used_balance into Creditos_Saldo. No arithmetic is done, so Creditos_Saldo is whatever
        /// the service reports, not total minus used.
        /// </summary>
        public Exception Pegar_Saldo_Conta(out List<clsConta> contas)
        {
            Exception exception = CALTARIX.D4Sign.API.Accounts.Get(this.Endpoint, this.TokenAPI, this.CryptKey, out List<CALTARIX.D4Sign.API.Account> oAPIs);
            // `exception is Exception` is true exactly when the call returned a non-null
            // exception. Every method below uses the same test to choose between the failure and
            // success branches.
            if (exception is Exception)
            {
                contas = null;
                return exception;
            }
            else
            {
                // A new list is built on each call, so an empty API result gives an empty contas
                // list. Null is kept for the failure branch, which lets callers tell "no data"
                // from "failed".
                contas = new List<clsConta>();
                foreach (CALTARIX.D4Sign.API.Account oAPI in oAPIs)
                {
                    clsConta oAccount = new clsConta();
                    oAccount.Creditos_Total = oAPI.credit;
                    oAccount.Creditos_Utilizado = oAPI.sent;
                    oAccount.Creditos_Saldo = oAPI.used_balance;

                    contas.Add(oAccount);
                }
                return null;
            }
        }
        #endregion

        #region "Métodos de Usuário"
        /// <summary>
        /// Lists the account's users. nome, email and status are copied straight across, and
        /// apenas_cofre_compartilhado goes into Acesso with its value unchanged.
        /// </summary>
        public Exception Pegar_Usuarios(out List<clsUsuarios> usuarios)
        {
            Exception exception = CALTARIX.D4Sign.API.Users.Get(this.Endpoint, this.TokenAPI, this.CryptKey, out List<CALTARIX.D4Sign.API.User> oAPIs);
            if (exception is Exception)
            {
                usuarios = null;
                return exception;
            }
            else
            {
                usuarios = new List<clsUsuarios>();
                foreach (CALTARIX.D4Sign.API.User oAPI in oAPIs)
                {
                    clsUsuarios vUsuario = new clsUsuarios();
                    vUsuario.Nome = oAPI.nome;
                    vUsuario.Email = oAPI.email;
                    vUsuario.Status = oAPI.status;
                    vUsuario.Acesso = oAPI.apenas_cofre_compartilhado;

                    usuarios.Add(vUsuario);
                }
                return null;
            }
        }
        #endregion

        #region "Métodos de Cofres"
        /// <summary>
        /// Lists vaults and keeps only uuid_safe as ID and name_safe as Nome. That ID is what
        /// Pegar_Pastas, Criar_Pasta, Upload_Documento and the other vault-scoped methods send
        /// back.
        /// </summary>
        public Exception Pegar_Cofres(out List<clsCofre> cofres)
        {
            Exception exception = CALTARIX.D4Sign.API.Safes.Get(this.Endpoint, this.TokenAPI, this.CryptKey, out List<CALTARIX.D4Sign.API.Safe> oAPIs);
            if (exception is Exception)
            {
                cofres = null;
                return exception;
            }
            else
            {
                cofres = new List<clsCofre>();
                foreach (CALTARIX.D4Sign.API.Safe oAPI in oAPIs)
                {
                    clsCofre cofre = new clsCofre();
                    cofre.ID = oAPI.uuid_safe;
                    cofre.Nome = oAPI.name_safe;

                    cofres.Add(cofre);
                }
                return null;
            }
        }
        #endregion

        #region "Métodos de Pasta"
        /// <summary>
        /// Lists the folders of one vault. Only cofre.ID is sent, wrapped in a fresh API Safe.
        /// cofre is read without a null check, so callers must pass a real object. The returned
        /// clsPasta objects get ID, Nome and Data_Cadastro but no Cofre, unlike the one from
        /// Criar_Pasta.
        /// </summary>
        public Exception Pegar_Pastas(clsCofre cofre, out List<clsPasta> pastas)
        {
            CALTARIX.D4Sign.API.Safe oSafe = new CALTARIX.D4Sign.API.Safe();
            oSafe.uuid_safe = cofre.ID;

            Exception exception = CALTARIX.D4Sign.API.Folders.Get(this.Endpoint, this.TokenAPI, this.CryptKey, oSafe, out List<CALTARIX.D4Sign.API.Folder> oAPIs);
            if (exception is Exception)
            {
                pastas = null;
                return exception;
            }
            else
            {
                pastas = new List<clsPasta>();
                foreach (CALTARIX.D4Sign.API.Folder oAPI in oAPIs)
                {
                    clsPasta pasta = new clsPasta();
                    pasta.ID = oAPI.uuid_folder;
                    pasta.Nome = oAPI.name;
                    pasta.Data_Cadastro = oAPI.dt_cadastro;

                    pastas.Add(pasta);
                }
                return null;
            }
        }
        /// <summary>
        /// Creates a folder after two local checks: first the vault must be non-null with a
        /// non-blank ID, then the name must be non-blank. Because the vault is checked first, a
        /// null vault together with a blank name returns "Cofre inválido".
        /// </summary>
        public Exception Criar_Pasta(String sNome, clsCofre cofre, out clsPasta pasta)
        {
            String sResult = String.Empty;

            if (cofre == null || String.IsNullOrWhiteSpace(cofre.ID))
            {
                pasta = null;
                return new Exception("Cofre inválido");
            }

            if (String.IsNullOrWhiteSpace(sNome))
            {
                pasta = null;
                return new Exception("Nome de pasta inválida");
            }

            CALTARIX.D4Sign.API.Safe oCofre = new CALTARIX.D4Sign.API.Safe();
            oCofre.uuid_safe = cofre.ID;


            // The vault goes to the API as a Safe holding only uuid_safe. The created folder's ID
            // comes back through oFolder.
            Exception exception = CALTARIX.D4Sign.API.Folders.Create(this.Endpoint, this.TokenAPI, this.CryptKey, sNome, oCofre, out CALTARIX.D4Sign.API.Folder oFolder);
            if (exception is Exception)
            {
                pasta = null;
                return exception;
            }
            else
            {
                // On success the result mixes two sources: ID comes from the service's folder,
                // while Nome and Cofre are the caller's own sNome and cofre.
                pasta = new clsPasta();
                pasta.Cofre = cofre;
                pasta.ID = oFolder.uuid_folder;
                pasta.Nome = sNome;
                return null;
            }
        }
        /// <summary>
        /// Renames an existing folder. The checks mirror Criar_Pasta (vault first, then the new
        /// name), but sID_Pasta goes to the API unchecked. The result carries the folder ID from
        /// the response and sNome_Pasta as Nome, with no Cofre or Data_Cadastro.
        /// </summary>
        public Exception Renomear_Pasta(String sNome_Pasta, String sID_Pasta, clsCofre cofre, out clsPasta pasta)
        {
            String sResult = String.Empty;

            if (cofre == null || String.IsNullOrWhiteSpace(cofre.ID))
            {
                pasta = null;
                return new Exception("Cofre inválido");
            }

            if (String.IsNullOrWhiteSpace(sNome_Pasta))
            {
                pasta = null;
                return new Exception("Nome de pasta inválida");
            }

            CALTARIX.D4Sign.API.Safe oCofre = new CALTARIX.D4Sign.API.Safe();
            oCofre.uuid_safe = cofre.ID;

            Exception exception = CALTARIX.D4Sign.API.Folders.Rename(this.Endpoint, this.TokenAPI, this.CryptKey, sNome_Pasta, sID_Pasta, oCofre, out CALTARIX.D4Sign.API.Folder folder);
            if (exception is Exception)
            {
                pasta = null;
                return exception;
            }
            else
            {
                pasta = new clsPasta();
                pasta.ID = folder.uuid_folder;
                pasta.Nome = sNome_Pasta;
                return null;
            }
        }
        #endregion

        #region "Métodos de Documentos"
        /// <summary>
        /// Lists one page of documents. pagina is passed through unchanged, so its numbering is
        /// whatever Documents.Get and the service use. Every clsDocumento also gets the paging
        /// totals from its own API record, so a caller can read, for example,
        /// documentos[0].Total_Paginas to decide whether to ask for pagina + 1. When the page has
        /// no documents the list is empty and there is nowhere to read the totals from.
        /// </summary>
        public Exception Pegar_Documentos(int pagina, out List<clsDocumento> documentos)
        {
            Exception exception = CALTARIX.D4Sign.API.Documents.Get(this.Endpoint, this.TokenAPI, this.CryptKey, pagina, out List<CALTARIX.D4Sign.API.Document> oAPIs);
            if (exception is Exception)
            {
                documentos = null;
                return exception;
            }
            else
            {
                documentos = new List<clsDocumento>();
                foreach (CALTARIX.D4Sign.API.Document oAPI in oAPIs)
                {
                    clsDocumento documento = new clsDocumento();

                    documento.Total_Documentos = oAPI.total_documents;
                    documento.Total_Documentos_Pagina = oAPI.total_in_this_page;
                    documento.Pagina_Atual = oAPI.current_page;
                    documento.Total_Paginas = oAPI.total_pages;
                    documento.ID = oAPI.uuidDoc;
                    documento.Nome = oAPI.nameDoc;
                    // Turns the MIME type into a short label: "application/pdf" gives "PDF", the
                    // two Word types give "DOC" or "DOCX", and the three image types give "JPG",
                    // "PNG" or "BMP". Any other value, for example "image/gif" or null, matches no
                    // case and leaves Tipo as clsDocumento initialised it. The same table is
                    // repeated in three more methods below, so a new type must be added to all
                    // four switches.
                    switch (oAPI.type)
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
                    documento.Tamanho = oAPI.size;
                    documento.Num_Paginas = oAPI.pages;
                    documento.Cofre_ID = oAPI.uuidSafe;
                    documento.Cofre_Nome = oAPI.safeName;
                    // statusId is stored as text, so a numeric 4 becomes "4". Cancelar_Documento
                    // stores it the same way, which keeps Status_ID comparable across methods.
                    documento.Status_ID = Convert.ToString(oAPI.statusId);
                    documento.Status_Nome = oAPI.statusName;
                    // Status_Obs and Usuario_Cancelamento are only assigned when the service sent
                    // a value. A null therefore leaves the clsDocumento's initial value in place
                    // rather than writing null.
                    if (oAPI.statusComment != null)
                    {
                        documento.Status_Obs = oAPI.statusComment;
                    }
                    if (oAPI.whoCanceled != null)
                    {
                        documento.Usuario_Cancelamento = oAPI.whoCanceled;
                    }

                    documentos.Add(documento);
                }
                return null;
            }
        }
        /// <summary>
        /// Same conversion as Pegar_Documentos, restricted to one vault and folder. Both cofre and
        /// pasta are read without a null check, and only their IDs are sent. The fields are
        /// assigned in a different order but end up the same, paging totals included.
        /// </summary>
        public Exception Pegar_Documentos_Cofre(clsCofre cofre, clsPasta pasta, int pagina, out List<clsDocumento> documentos)
        {
            CALTARIX.D4Sign.API.Safe oCofre = new CALTARIX.D4Sign.API.Safe();
            oCofre.uuid_safe = cofre.ID;

            CALTARIX.D4Sign.API.Folder oPasta = new CALTARIX.D4Sign.API.Folder();
            oPasta.uuid_folder = pasta.ID;

            Exception exception = CALTARIX.D4Sign.API.Documents.Get_Doc_Safe(this.Endpoint, this.TokenAPI, this.CryptKey, oCofre, oPasta, pagina, out List<CALTARIX.D4Sign.API.Document> oAPIs);
            if (exception is Exception)
            {
                documentos = null;
                return exception;
            }
            else
            {
                documentos = new List<clsDocumento>();
                foreach (CALTARIX.D4Sign.API.Document oAPI in oAPIs)
                {
                    clsDocumento documento = new clsDocumento();

                    documento.ID = oAPI.uuidDoc;
                    documento.Nome = oAPI.nameDoc;
                    // Same MIME-to-label table as in Pegar_Documentos; unknown types leave Tipo
                    // unset.
                    switch (oAPI.type)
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
                    documento.Tamanho = oAPI.size;
                    documento.Num_Paginas = oAPI.pages;
                    documento.Cofre_ID = oAPI.uuidSafe;
                    documento.Cofre_Nome = oAPI.safeName;
                    documento.Status_ID = Convert.ToString(oAPI.statusId);
                    documento.Status_Nome = oAPI.statusName;
                    if (oAPI.statusComment != null)
                    {
                        documento.Status_Obs = oAPI.statusComment;
                    }
                    if (oAPI.whoCanceled != null)
                    {
                        documento.Usuario_Cancelamento = oAPI.whoCanceled;
                    }
                    documento.Total_Documentos = oAPI.total_documents;
                    documento.Total_Documentos_Pagina = oAPI.total_in_this_page;
                    documento.Pagina_Atual = oAPI.current_page;
                    documento.Total_Paginas = oAPI.total_pages;

                    documentos.Add(documento);
                }
                return null;
            }
        }
        /// <summary>
        /// Lists documents in one phase, with paging. fase is a byte, so only 0 to 255 can be
        /// expressed, and it goes to Documents.Get_Doc_Status without a range check. Each document
        /// is mapped exactly as in Pegar_Documentos, paging totals included.
        /// </summary>
        public Exception Pegar_Documentos_Fase(byte fase, int pagina, out List<clsDocumento> documentos)
        {
            Exception exception = CALTARIX.D4Sign.API.Documents.Get_Doc_Status(this.Endpoint, this.TokenAPI, this.CryptKey, fase, pagina, out List<CALTARIX.D4Sign.API.Document> oAPIs);
            if (exception is Exception)
            {
                documentos = null;
                return exception;
            }
            else
            {
                documentos = new List<clsDocumento>();
                foreach (CALTARIX.D4Sign.API.Document oAPI in oAPIs)
                {
                    clsDocumento documento = new clsDocumento();

                    documento.ID = oAPI.uuidDoc;
                    documento.Nome = oAPI.nameDoc;
                    // Same MIME-to-label table again; a new type needs adding here too.
                    switch (oAPI.type)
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
                    documento.Tamanho = oAPI.size;
                    documento.Num_Paginas = oAPI.pages;
                    documento.Cofre_ID = oAPI.uuidSafe;
                    documento.Cofre_Nome = oAPI.safeName;
                    documento.Status_ID = Convert.ToString(oAPI.statusId);
                    documento.Status_Nome = oAPI.statusName;
                    if (oAPI.statusComment != null)
                    {
                        documento.Status_Obs = oAPI.statusComment;
                    }
                    if (oAPI.whoCanceled != null)
                    {
                        documento.Usuario_Cancelamento = oAPI.whoCanceled;
                    }
                    documento.Total_Documentos = oAPI.total_documents;
                    documento.Total_Documentos_Pagina = oAPI.total_in_this_page;
                    documento.Pagina_Atual = oAPI.current_page;
                    documento.Total_Paginas = oAPI.total_pages;
                    documentos.Add(documento);
                }
                return null;
            }
        }
        /// <summary>
        /// Fetches one document by ID but still returns a list, because Documents.Get_Doc yields
        /// one. sDocumentoID is not checked locally. Unlike the listing methods, no paging totals
        /// are copied, so Total_Documentos and the other totals keep their initial values.
        /// </summary>
        public Exception Pegar_Documento(String sDocumentoID, out List<clsDocumento> documento)
        {
            Exception exception = CALTARIX.D4Sign.API.Documents.Get_Doc(this.Endpoint, this.TokenAPI, this.CryptKey, sDocumentoID, out List<CALTARIX.D4Sign.API.Document> oAPIs);
            if (exception is Exception)
            {
                documento = null;
                return exception;
            }
            else
            {
                documento = new List<clsDocumento>();
                foreach (CALTARIX.D4Sign.API.Document oAPI in oAPIs)
                {
                    clsDocumento d = new clsDocumento();

                    d.ID = oAPI.uuidDoc;
                    d.Nome = oAPI.nameDoc;
                    // Fourth copy of the MIME-to-label table.
                    switch (oAPI.type)
                    {
                        case "application/pdf":
                            d.Tipo = "PDF";
                            break;
                        case "application/msword":
                            d.Tipo = "DOC";
                            break;
                        case "application/vnd.openxmlformats-officedocument.wordprocessingml.document":
                            d.Tipo = "DOCX";
                            break;
                        case "image/jpeg":
                            d.Tipo = "JPG";
                            break;
                        case "image/png":
                            d.Tipo = "PNG";
                            break;
                        case "image/bmp":
                            d.Tipo = "BMP";
                            break;
                    }
                    d.Tamanho = oAPI.size;
                    d.Num_Paginas = oAPI.pages;
                    d.Cofre_ID = oAPI.uuidSafe;
                    d.Cofre_Nome = oAPI.safeName;
                    d.Status_ID = Convert.ToString(oAPI.statusId);
                    d.Status_Nome = oAPI.statusName;
                    if (oAPI.statusComment != null)
                    {
                        d.Status_Obs = oAPI.statusComment;
                    }
                    if (oAPI.whoCanceled != null)
                    {
                        d.Usuario_Cancelamento = oAPI.whoCanceled;
                    }

                    documento.Add(d);
                }
                return null;
            }
        }
        /// <summary>
        /// Uploads a file into a vault folder. The checks run in this order: vault, folder, file
        /// name, MIME type, Base64 content. The first failure returns its message without
        /// contacting the service. Vault and folder IDs use IsNullOrEmpty, so an ID made only of
        /// spaces passes, while the three document fields use IsNullOrWhiteSpace. documento itself
        /// is read without a null check.
        /// </summary>
        public Exception Upload_Documento(clsCofre cofre, clsPasta pasta, clsDocumento documento)
        {
            if (cofre == null || String.IsNullOrEmpty(cofre.ID))
            {
                documento = null;
                return new Exception("Cofre Inválido");
            }

            if (pasta == null || String.IsNullOrEmpty(pasta.ID))
            {
                documento = null;
                return new Exception("Pasta Inválida");
            }

            if (String.IsNullOrWhiteSpace(documento.Nome_Arquivo))
            {
                documento = null;
                return new Exception("Nome Inválido");
            }

            if (String.IsNullOrWhiteSpace(documento.Tipo))
            {
                documento = null;
                return new Exception("Tipo Inválido");
            }

            if (String.IsNullOrWhiteSpace(documento.Base64))
            {
                documento = null;
                return new Exception("Documento Inválido");
            }

            CALTARIX.D4Sign.API.Safe oCofre = new CALTARIX.D4Sign.API.Safe();
            oCofre.uuid_safe = cofre.ID;

            CALTARIX.D4Sign.API.Folder oPasta = new CALTARIX.D4Sign.API.Folder();
            oPasta.uuid_folder = pasta.ID;

            CALTARIX.D4Sign.API.Document_Upload oDoc = new Document_Upload();
            oDoc.name = documento.Nome_Arquivo;
            // Tipo is sent in the field named mime_type, whereas the listing methods store short
            // labels such as "PDF" in Tipo. A clsDocumento taken from a listing therefore holds a
            // label here, not the original MIME string.
            oDoc.mime_type = documento.Tipo;
            oDoc.base64_binary_file = documento.Base64;
            // The folder ID is placed both on the upload body and in the separate oPasta argument
            // passed to Documents.Upload.
            oDoc.uuid_folder = pasta.ID;

            Exception exception = CALTARIX.D4Sign.API.Documents.Upload(this.Endpoint, this.TokenAPI, this.CryptKey, oCofre, oPasta, oDoc);
            if (exception is Exception)
            {
                documento = null;
                return exception;
            }
            else
            {
                // The caller's documento gets its ID from oDoc.uuid, read back from the upload
                // object after the call, so it holds whatever Documents.Upload wrote there.
                // Nothing else on documento changes.
                documento.ID = oDoc.uuid;
                return null;
            }

        }
        /// <summary>
        /// Uploads an attachment to an existing main document; no vault or folder is involved.
        /// Three local checks run in order: name, MIME type, then Base64 content.
        /// </summary>
        public Exception Upload_Documento_Anexo(clsDocumento documento_principal, clsDocumentoAnexos documento_anexo)
        {
            if (String.IsNullOrWhiteSpace(documento_anexo.Nome_Arquivo))
            {
                documento_anexo = null;
                return new Exception("Nome Inválido");
            }

            if (String.IsNullOrWhiteSpace(documento_anexo.Tipo))
            {
                documento_anexo = null;
                return new Exception("Tipo Inválido");
            }

            if (String.IsNullOrWhiteSpace(documento_anexo.Base64))
            {
                documento_anexo = null;
                return new Exception("Documento Inválido");
            }

            CALTARIX.D4Sign.API.Document_Upload oDocAnexo = new Document_Upload();
            oDocAnexo.name = documento_anexo.Nome_Arquivo;
            oDocAnexo.mime_type = documento_anexo.Tipo;
            oDocAnexo.base64_binary_file = documento_anexo.Base64;

            // Only documento_principal.ID links the attachment to its main document, so that ID
            // must already be set, for example by Upload_Documento.
            Exception exception = CALTARIX.D4Sign.API.Documents.Upload_Anexo(this.Endpoint, this.TokenAPI, this.CryptKey, documento_principal.ID, oDocAnexo);
            if (exception is Exception)
            {
                documento_anexo = null;
                return exception;
            }
            else
            {
                // Situacao takes the message read back from the upload object. The attachment is
                // then appended to documento_principal.Documentos_Anexos, which must already be a
                // non-null list. Calling twice with the same attachment object adds it twice.
                documento_anexo.Situacao = oDocAnexo.message;
                documento_principal.Documentos_Anexos.Add(documento_anexo);
                return null;
            }
        }
        /// <summary>
        /// Sends a document out for signing, with no local checks. The request carries the document
        /// ID, Email_Ignorar as skip_email, Workflow, the token in the body and Observacao_Envio as
        /// message.
        /// </summary>
        public Exception Enviar_Documento_Assinatura(clsDocumento documento)
        {
            CALTARIX.D4Sign.API.Document_Sent oDoc = new Document_Sent();
            oDoc.uuidDoc = documento.ID;
            oDoc.skip_email = documento.Email_Ignorar;
            oDoc.workflow = documento.Workflow;
            oDoc.tokenAPI = TokenAPI;
            oDoc.message = documento.Observacao_Envio;


            Exception exception = CALTARIX.D4Sign.API.Documents.Enviar_Assinatura(this.Endpoint, this.TokenAPI, this.CryptKey, oDoc);
            if (exception is Exception)
            {
                documento = null;
                return exception;

            }
            else
            {
                // Situacao is read from oDoc.message, the same field that carried
                // Observacao_Envio. It therefore holds that text unless Enviar_Assinatura replaced
                // it.
                documento.Situacao = oDoc.message;
                return null;
            }

        }

        #endregion

        #region "Métodos de Signatários"
        /// <summary>
        /// Lists a document's signers and flattens them. Each API Signer holds a list of entries,
        /// and each entry becomes one clsSignatario; a Signer whose list is null adds nothing. With
        /// two Signers holding 2 and 3 entries, the result has 5 elements.
        /// </summary>
        public Exception Pegar_Signatarios(String sDocumentoID, out List<clsSignatario> signatarios)
        {
            Exception exception = CALTARIX.D4Sign.API.Signers.Get(this.Endpoint, this.TokenAPI, this.CryptKey, sDocumentoID, out List<CALTARIX.D4Sign.API.Signer> oAPIs);
            if (exception is Exception)
            {
                signatarios = null;
                return exception;
            }
            else
            {
                signatarios = new List<clsSignatario>();
                foreach (CALTARIX.D4Sign.API.Signer oAPI in oAPIs)
                {
                    if (oAPI.list != null)
                    {
                        foreach (CALTARIX.D4Sign.API.List oListsAPI in oAPI.list)
                        {
                            clsSignatario signatario = new clsSignatario();
                            if (oListsAPI != null)
                            {
                                signatario.ID = oListsAPI.key_signer;
                                signatario.Nome = oListsAPI.user_name;
                                signatario.Documento = oListsAPI.user_document;
                                signatario.Email = oListsAPI.email;
                                // Signing details are copied only when sign_info exists. Within
                                // it, IP is copied only when non-null, while the other sign_info
                                // fields are copied even when null.
                                if (oListsAPI.sign_info != null)
                                {
                                    if (oListsAPI.sign_info.ip != null)
                                    {
                                        signatario.IP = oListsAPI.sign_info.ip;
                                    }
                                    signatario.IP_Reverso = oListsAPI.sign_info.ip_reverser;
                                    signatario.Geolocalizacao = oListsAPI.sign_info.geolocation;
                                    signatario.Agente_Usuario = oListsAPI.sign_info.user_agent;
                                    signatario.Data_Assinatura = oListsAPI.sign_info.date_signed;
                                    signatario.Data_Assinatura_Atom = oListsAPI.sign_info.date_signed_atom;
                                }
                            }
                            // Flag fields are converted to a short and then to a bool: "1" becomes
                            // 1 and then true, "0" becomes false, any non-zero number is true, and
                            // null converts to 0 and so false. Text that is not a number makes
                            // Convert.ToInt16 throw FormatException. That exception is not caught
                            // here, so it leaves the method instead of being returned.
                            signatario.Acao_Assinatura = Convert.ToInt32(oListsAPI.type);
                            signatario.Nacionalidade = Convert.ToBoolean(Convert.ToInt16(oListsAPI.foreign));
                            // Optional fields behind a null check keep the clsSignatario's initial
                            // value when absent. The unguarded flags (foreign,
                            // assinatura_presencial, docauth, docauthandselfie, signed) turn a
                            // missing value into false or 0.
                            if (oListsAPI.certificadoicpbr != null)
                            {
                                signatario.Certificado_ICP_Brasil = Convert.ToBoolean(Convert.ToInt16(oListsAPI.certificadoicpbr));
                            }
                            signatario.Assinatura_Presencial = Convert.ToBoolean(Convert.ToInt16(oListsAPI.assinatura_presencial));
                            if (oListsAPI.assinatura_presencial_link != null)
                            {
                                signatario.Assinatura_Presencial_Link = oListsAPI.assinatura_presencial_link;
                            }
                            if (oListsAPI.birthday != null)
                            {
                                signatario.Data_Nascimento = oListsAPI.birthday;
                            }
                            signatario.Autenticacao = oListsAPI.embed_methodauth;
                            if (oListsAPI.embed_smsnumber != null)
                            {
                                signatario.Numero_SMS = oListsAPI.embed_smsnumber;
                            }
                            // signed goes through Int16 and then Int32, so it stays a number such
                            // as 1 rather than a bool.
                            signatario.Documento_Assinado = Convert.ToInt32(Convert.ToInt16(oListsAPI.signed));
                            if (oListsAPI.skipemail != null)
                            {
                                signatario.Email_Ignorar = Convert.ToBoolean(Convert.ToInt16(oListsAPI.skipemail));
                            }
                            if (oListsAPI.email_sent != null)
                            {
                                // Email_Enviado keeps the Int16 value itself, not a bool.
                                signatario.Email_Enviado = Convert.ToInt16(oListsAPI.email_sent);
                            }
                            signatario.Email_Status_Envio = oListsAPI.email_sent_status;
                            signatario.Email_Mensagem_Envio = oListsAPI.email_sent_message;
                            if (oListsAPI.upload_allowed != null)
                            {
                                signatario.Upload_Permissao = Convert.ToBoolean(Convert.ToInt16(oListsAPI.upload_allowed));
                            }
                            if (oListsAPI.upload_obs != null)
                            {
                                signatario.Upload_Observacao = oListsAPI.upload_obs;
                            }
                            signatario.Data_Cadastro = oListsAPI.date;
                            signatario.Documento_Foto = Convert.ToBoolean(Convert.ToInt16(oListsAPI.docauth));
                            signatario.Documento_Foto_Selfie = Convert.ToBoolean(Convert.ToInt16(oListsAPI.docauthandselfie));
                            if (oListsAPI.password_code != null)
                            {
                                signatario.Token = oListsAPI.password_code;
                            }
                            signatarios.Add(signatario);
                        }
                    }
                }
                return null;
            }
        }
        /// <summary>
        /// Adds a signer to a document. The e-mail must be non-blank. When Certificado_Tipo is
        /// above 1 (for example 2), Certificado_Documento must be non-blank too; types 0 and 1 skip
        /// that check.
        /// </summary>
        public Exception Criar_Signatario(clsDocumento documento, clsSignatario signatario, out List<clsSignatario> signatarios)
        {

            if (String.IsNullOrWhiteSpace(signatario.Email))
            {
                signatarios = null;
                return new Exception("E-mail inválido");
            }

            if (signatario.Certificado_Tipo > 1)
            {
                if (String.IsNullOrWhiteSpace(signatario.Certificado_Documento))
                {
                    signatarios = null;
                    return new Exception("Documento do certificado inválido");
                }
            }

            CALTARIX.D4Sign.API.Document oDoc = new CALTARIX.D4Sign.API.Document();
            oDoc.uuidDoc = documento.ID;

            CALTARIX.D4Sign.API.Signer_New oSign = new Signer_New();
            oSign.email = signatario.Email;
            oSign.act = Convert.ToString(signatario.Acao_Assinatura);
            // Booleans are sent as "0" or "1" text: Convert.ToInt16(true) is 1 and
            // Convert.ToString turns it into "1". The same pattern applies to every flag below.
            oSign.foreign = Convert.ToString(Convert.ToInt16(signatario.Nacionalidade));
            oSign.certificadoicpbr = Convert.ToString(Convert.ToInt16(signatario.Certificado_ICP_Brasil));
            oSign.assinatura_presencial = Convert.ToString(Convert.ToInt16(signatario.Assinatura_Presencial));
            // Multiplying by 1 leaves the value unchanged, so docauth is still "0" or "1".
            oSign.docauth = Convert.ToString(Convert.ToInt16(signatario.Documento_Foto) * 1);
            oSign.docauthandselfie = Convert.ToString(Convert.ToInt16(signatario.Documento_Foto_Selfie));
            oSign.embed_methodauth = signatario.Autenticacao;
            oSign.embed_smsnumber = signatario.Numero_SMS;
            oSign.upload_allow = Convert.ToString(Convert.ToInt16(signatario.Upload_Permissao));
            oSign.upload_obs = signatario.Upload_Observacao;
            // Email_Posicao_Assinatura is sent as text, for example 3 becomes "3".
            oSign.after_position = Convert.ToString(signatario.Email_Posicao_Assinatura);
            oSign.skipemail = Convert.ToString(Convert.ToInt16(signatario.Email_Ignorar));
            oSign.whatsapp_number = signatario.Numero_Whats;
            oSign.certificadoicpbr_tipo = Convert.ToString(signatario.Certificado_Tipo);
            // The same Certificado_Documento is sent as both the CPF and the CNPJ field; this
            // method does not choose between them.
            oSign.certificadoicpbr_cpf = signatario.Certificado_Documento;
            oSign.certificadoicpbr_cnpj = signatario.Certificado_Documento;
            oSign.password_code = signatario.Token;

            Exception exception = CALTARIX.D4Sign.API.Signers.Criar(this.Endpoint, this.TokenAPI, this.CryptKey, oDoc, oSign, out List<CALTARIX.D4Sign.API.Signer> oAPI);
            if (exception is Exception)
            {
                signatarios = null;
                return exception;
            }
            else
            {
                // Each returned Signer becomes one clsSignatario holding only ID and the in-person
                // signing link. If a Signer's list has several entries, the inner loop overwrites
                // these two fields each time, so the last entry wins: with entries A then B, the
                // result carries B's key.
                signatarios = new List<clsSignatario>();
                foreach (CALTARIX.D4Sign.API.Signer oLista in oAPI)
                {
                    clsSignatario signatarioAPI = new clsSignatario();
                    foreach (CALTARIX.D4Sign.API.List oDados in oLista.list)
                    {
                        signatarioAPI.ID = oDados.key_signer;
                        signatarioAPI.Assinatura_Presencial_Link = oDados.assinatura_presencial_link;
                    }
                    signatarios.Add(signatarioAPI);
                }
                return null;
            }
        }
        /// <summary>
        /// Changes a signer's e-mail or WhatsApp contact to sEmail_Whats. The signer is identified
        /// by sign.ID and its current sign.Email.
        /// </summary>
        public Exception Alterar_Signatario(clsDocumento documento, clsSignatario sign, String sEmail_Whats, out clsSignatario signatario)
        {
            CALTARIX.D4Sign.API.Document oDoc = new CALTARIX.D4Sign.API.Document();
            oDoc.uuidDoc = documento.ID;

            CALTARIX.D4Sign.API.List oList = new CALTARIX.D4Sign.API.List();
            oList.key_signer = sign.ID;
            oList.email = sign.Email;

            Exception exception = CALTARIX.D4Sign.API.Signers.Alterar_Email_Whats(this.Endpoint, this.TokenAPI, this.CryptKey, oDoc, oList, sEmail_Whats, out CALTARIX.D4Sign.API.Signer oSign);
            if (exception is Exception)
            {
                signatario = null;
                return exception;
            }
            else
            {
                // On success the out signatario is a fresh, empty clsSignatario. signatarioAPI is
                // assigned the caller's sign reference, so the new value is written into the
                // caller's sign object.
                signatario = new clsSignatario();
                clsSignatario signatarioAPI = new clsSignatario();
                signatarioAPI = sign;
                signatarioAPI.Email = sEmail_Whats;
                return null;
            }
        }
        /// <summary>
        /// Same flow for the SMS number. On success sign.Numero_SMS is updated in place, and the
        /// out value is an empty clsSignatario.
        /// </summary>
        public Exception Alterar_SMS_Signatario(clsDocumento documento, clsSignatario sign, String sNumero_SMS, out clsSignatario signatario)
        {
            CALTARIX.D4Sign.API.Document oDoc = new CALTARIX.D4Sign.API.Document();
            oDoc.uuidDoc = documento.ID;

            CALTARIX.D4Sign.API.List oList = new CALTARIX.D4Sign.API.List();
            oList.key_signer = sign.ID;
            oList.email = sign.Email;

            Exception exception = CALTARIX.D4Sign.API.Signers.Alterar_SMS(this.Endpoint, this.TokenAPI, this.CryptKey, oDoc, oList, sNumero_SMS, out CALTARIX.D4Sign.API.Signer oSign);
            if (exception is Exception)
            {
                signatario = null;
                return exception;
            }
            else
            {
                signatario = new clsSignatario();
                clsSignatario signatarioAPI = new clsSignatario();
                signatarioAPI = sign;
                signatarioAPI.Numero_SMS = sNumero_SMS;
                return null;
            }
        }
        /// <summary>
        /// Same flow for the signer's access token. On success sign.Token takes sToken in place,
        /// and the out value is an empty clsSignatario.
        /// </summary>
        public Exception Alterar_Token_Signatario(clsDocumento documento, clsSignatario sign, String sToken, out clsSignatario signatario)
        {
            CALTARIX.D4Sign.API.Document oDoc = new CALTARIX.D4Sign.API.Document();
            oDoc.uuidDoc = documento.ID;

            CALTARIX.D4Sign.API.List oList = new CALTARIX.D4Sign.API.List();
            oList.key_signer = sign.ID;
            oList.email = sign.Email;

            Exception exception = CALTARIX.D4Sign.API.Signers.Alterar_Token(this.Endpoint, this.TokenAPI, this.CryptKey, oDoc, oList, sToken, out CALTARIX.D4Sign.API.Signer oSign);
            if (exception is Exception)
            {
                signatario = null;
                return exception;
            }
            else
            {
                signatario = new clsSignatario();
                clsSignatario signatarioAPI = new clsSignatario();
                signatarioAPI = sign;
                signatarioAPI.Token = sToken;
                return null;
            }
        }
        /// <summary>
        /// Removes a signer, identified by ID and e-mail as in the update methods. The out value is
        /// null on both success and failure, so only a null return tells the caller the removal
        /// worked.
        /// </summary>
        public Exception Remover_Signatario(clsDocumento documento, clsSignatario sign, out clsSignatario signatario)
        {
            CALTARIX.D4Sign.API.Document oDoc = new CALTARIX.D4Sign.API.Document();
            oDoc.uuidDoc = documento.ID;

            CALTARIX.D4Sign.API.List oList = new CALTARIX.D4Sign.API.List();
            oList.key_signer = sign.ID;
            oList.email = sign.Email;

            Exception exception = API.Signers.Excluir(this.Endpoint, this.TokenAPI, this.CryptKey, oDoc, oList, out API.Signer oSign);
            if (exception is Exception)
            {
                signatario = null;
                return exception;
            }
            else
            {
                signatario = null;
                return null;
            }

        }

        /// <summary>
        /// Resends the signing request to one signer. Unlike the other signer calls, the caller's
        /// clsSignatario goes to the API as it is, instead of being copied into an API List object.
        /// </summary>
        public Exception Reenviar_Documento_Assinatura(clsDocumento documento, clsSignatario signatario)
        {
            CALTARIX.D4Sign.API.Document oDoc = new CALTARIX.D4Sign.API.Document();
            oDoc.uuidDoc = documento.ID;

            Exception exception = CALTARIX.D4Sign.API.Signers.Renviar_Documento_Assinatura(this.Endpoint, this.TokenAPI, this.CryptKey, oDoc, signatario);
            if (exception is Exception)
            {
                signatario = null;
                return exception;
            }
            else
            {
                return null;
            }
        }



        #endregion

        #region "Métodos de Download"

        /// <summary>
        /// Downloads a document in two steps. Documents.Download first asks the service for a URL
        /// and a name. IniciarDownload then fetches that URL, using caminho as the target location.
        /// </summary>
        public Exception Download_Documento(String caminho, String sDocumentoID, out clsDocumento documento)
        {
            Exception exception = CALTARIX.D4Sign.API.Documents.Download(this.Endpoint, this.TokenAPI, this.CryptKey, sDocumentoID, out CALTARIX.D4Sign.API.Document oAPI);
            if (exception is Exception)
            {
                documento = null;
                return exception;
            }
            else
            {
                documento = new clsDocumento();
                clsDocumento download = new clsDocumento();
                download.Url = oAPI.url;
                download.Nome_Arquivo = oAPI.nameDoc;

                // The saved name is nameDoc with its extension replaced by Path.ChangeExtension:
                // "contrato.docx" becomes "contrato.pdf", and "contrato" becomes "contrato.pdf".
                Exception downloadException = CALTARIX.D4Sign.API.Documents.IniciarDownload(caminho, download.Url, System.IO.Path.ChangeExtension(download.Nome_Arquivo, ".pdf"));
                if (downloadException is Exception)
                {
                    documento = null;
                    return downloadException;
                }

                // On success documento is a new, empty clsDocumento; the URL and name exist only
                // in the local download object.
                return null;
            }
        }
        #endregion

        #region "Métodos de Cancelamento"

        /// <summary>
        /// Cancels a document, sending comentario as the reason. documento is read without a null
        /// check, and only its ID goes into the request.
        /// </summary>
        public Exception Cancelar_Documento(clsDocumento documento, String comentario)
        {
            CALTARIX.D4Sign.API.Document oDoc = new CALTARIX.D4Sign.API.Document { uuidDoc = documento.ID };
            Exception exception = CALTARIX.D4Sign.API.Documents.Cancelar(this.Endpoint, this.TokenAPI, this.CryptKey, oDoc, comentario);
            if (exception is Exception)
            {
                documento = null;
                return exception;
            }
            else
            {
                // After success the caller's documento receives the status ID (as text), status
                // name, comment and canceller. These are read back from oDoc, the object passed to
                // Documents.Cancelar, so they hold whatever that call set on it.
                documento.Status_ID = Convert.ToString(oDoc.statusId);
                documento.Status_Nome = oDoc.statusName;
                documento.Status_Obs = oDoc.statusComment;
                documento.Usuario_Cancelamento = oDoc.whoCanceled;
                return null;
            }
        }
        #endregion

        #region "Gerenciar TAGs"

        /// <summary>
        /// Lists a document's tags. Each API Tag yields one clsEtiqueta whose Documento is a new
        /// clsDocumento carrying only uuid_arquivo as ID, not the caller's documento. Tags is
        /// copied as delivered.
        /// </summary>
        public Exception Pegar_Tags(clsDocumento documento, out List<clsEtiqueta> etiquetas)
        {
            Exception exception = CALTARIX.D4Sign.API.Tags.Get(this.Endpoint, this.TokenAPI, this.CryptKey, new CALTARIX.D4Sign.API.Document { uuidDoc = documento.ID }, out List<CALTARIX.D4Sign.API.Tag> oAPIs);
            if (exception is Exception)
            {
                etiquetas = null;
                return exception;
            }
            else
            {
                etiquetas = new List<clsEtiqueta>();
                foreach (CALTARIX.D4Sign.API.Tag oAPI in oAPIs)
                {
                    clsEtiqueta t = new clsEtiqueta();
                    clsDocumento d = new clsDocumento();

                    d.ID = oAPI.uuid_arquivo;

                    t.Documento = d;
                    t.Tags = oAPI.TAGs;

                    etiquetas.Add(t);
                }
                return null;
            }
        }
        /// <summary>
        /// Adds one tag. The document ID and then the tag must be non-blank; the first failure is
        /// returned without contacting the service.
        /// </summary>
        public Exception Criar_Tag(clsDocumento documento, String sTag, out clsEtiqueta etiqueta)
        {
            if (String.IsNullOrWhiteSpace(documento.ID))
            {
                etiqueta = null;
                return new Exception("Arquivo inválido");
            }

            if (String.IsNullOrWhiteSpace(sTag))
            {
                etiqueta = null;
                return new Exception("Tag inválida");
            }

            Exception exception = CALTARIX.D4Sign.API.Tags.Create(this.Endpoint, this.TokenAPI, this.CryptKey, new CALTARIX.D4Sign.API.Document { uuidDoc = documento.ID }, sTag, out CALTARIX.D4Sign.API.Tag oTag);
            if (exception is Exception)
            {
                etiqueta = null;
                return exception;
            }
            else
            {
                etiqueta = new clsEtiqueta();
                // Reassigning the documento parameter only affects this method. The caller's
                // object stays unchanged, and the etiqueta points at a new clsDocumento holding
                // the ID from the response.
                documento = new clsDocumento();
                documento.ID = oTag.uuid_arquivo;
                etiqueta.Documento = documento;
                etiqueta.Tags = oTag.TAGs;
                return null;
            }
        }
        /// <summary>
        /// Same shape as Criar_Tag, but removes sTag. The result is built from the response in the
        /// same way, and the caller's documento is left as it was.
        /// </summary>
        public Exception Remover_Tag(clsDocumento documento, String sTag, out clsEtiqueta etiqueta)
        {
            if (String.IsNullOrWhiteSpace(documento.ID))
            {
                etiqueta = null;
                return new Exception("Arquivo inválido");
            }

            if (String.IsNullOrWhiteSpace(sTag))
            {
                etiqueta = null;
                return new Exception("Tag inválida");
            }

            Exception exception = CALTARIX.D4Sign.API.Tags.Remove(this.Endpoint, this.TokenAPI, this.CryptKey, new CALTARIX.D4Sign.API.Document { uuidDoc = documento.ID }, sTag, out CALTARIX.D4Sign.API.Tag oTag);
            if (exception is Exception)
            {
                etiqueta = null;
                return exception;
            }
            else
            {
                etiqueta = new clsEtiqueta();
                documento = new clsDocumento();
                documento.ID = oTag.uuid_arquivo;
                etiqueta.Documento = documento;
                etiqueta.Tags = oTag.TAGs;
                return null;
            }
        }
        /// <summary>
        /// Clears every tag on the document. Only the document ID is checked, and the result is
        /// built like Criar_Tag's.
        /// </summary>
        public Exception Limpar_Tags(clsDocumento documento, out clsEtiqueta etiqueta)
        {
            if (String.IsNullOrWhiteSpace(documento.ID))
            {
                etiqueta = null;
                return new Exception("Arquivo inválido");
            }

            Exception exception = CALTARIX.D4Sign.API.Tags.Erase(this.Endpoint, this.TokenAPI, this.CryptKey, new CALTARIX.D4Sign.API.Document { uuidDoc = documento.ID }, out CALTARIX.D4Sign.API.Tag oTag);
            if (exception is Exception)
            {
                etiqueta = null;
                return exception;
            }
            else
            {
                etiqueta = new clsEtiqueta();
                documento = new clsDocumento();
                documento.ID = oTag.uuid_arquivo;
                etiqueta.Documento = documento;
                etiqueta.Tags = oTag.TAGs;
                return null;
            }
        }
        #endregion

        #region "Gerenciar Observadores"
        /// <summary>
        /// Lists watchers, flattened like signers. Each entry of each Watcher's watchers list
        /// becomes one clsObservadores, with Documento_ID taken from the enclosing Watcher. A null
        /// entry still produces an observer carrying only Documento_ID, so the result length
        /// matches the total entry count.
        /// </summary>
        public Exception Pegar_Observadores(clsDocumento documento, out List<clsObservadores> observadores)
        {
            Exception exception = CALTARIX.D4Sign.API.Watchers.Get(this.Endpoint, this.TokenAPI, this.CryptKey, new CALTARIX.D4Sign.API.Document { uuidDoc = documento.ID }, out List<CALTARIX.D4Sign.API.Watcher> oAPIs);
            if (exception is Exception)
            {
                observadores = null;
                return exception;
            }
            else
            {
                observadores = new List<clsObservadores>();
                foreach (CALTARIX.D4Sign.API.Watcher oAPI in oAPIs)
                {
                    if (oAPI.watchers != null)
                    {
                        foreach (CALTARIX.D4Sign.API.Watchers_List oWatchersAPI in oAPI.watchers)
                        {

                            clsObservadores observador = new clsObservadores();
                            observador.Documento_ID = oAPI.uuid_arquivo;
                            if (oWatchersAPI != null)
                            {
                                observador.Email = oWatchersAPI.email;
                                observador.Permissao = oWatchersAPI.perfil;
                            }
                            observadores.Add(observador);
                        }
                    }
                }
                return null;
            }

        }
        /// <summary>
        /// Adds a watcher by e-mail. The document ID is checked first, then the e-mail. permissao
        /// goes to the API as a bool.
        /// </summary>
        public Exception Criar_Observador(clsDocumento documento, String sEmail, Boolean permissao, out clsObservadores observador)
        {
            if (documento.ID == null || String.IsNullOrWhiteSpace(documento.ID))
            {
                observador = null;
                return new Exception("Arquivo inválido");
            }

            if (String.IsNullOrWhiteSpace(sEmail))
            {
                observador = null;
                return new Exception("E-mail inválido");
            }

            Exception exception = CALTARIX.D4Sign.API.Watchers.Add(this.Endpoint, this.TokenAPI, this.CryptKey, new CALTARIX.D4Sign.API.Document { uuidDoc = documento.ID }, sEmail, permissao, out CALTARIX.D4Sign.API.Watcher oTag);
            if (exception is Exception)
            {
                observador = null;
                return exception;
            }
            else
            {
                // On success the out value is a new, empty clsObservadores; the returned Watcher
                // is not read.
                observador = new clsObservadores();
                return null;
            }
        }
        /// <summary>
        /// Removes one watcher by e-mail, with the same check order as Criar_Observador. On success
        /// the out value is an empty clsObservadores.
        /// </summary>
        public Exception Remover_Observador(clsDocumento documento, String sEmail, out clsObservadores observador)
        {
            if (documento.ID == null || String.IsNullOrWhiteSpace(documento.ID))
            {
                observador = null;
                return new Exception("Arquivo inválido");
            }

            if (String.IsNullOrWhiteSpace(sEmail))
            {
                observador = null;
                return new Exception("Nome de pasta inválida");
            }

            Exception exception = CALTARIX.D4Sign.API.Watchers.Remove(this.Endpoint, this.TokenAPI, this.CryptKey, new CALTARIX.D4Sign.API.Document { uuidDoc = documento.ID }, sEmail, out CALTARIX.D4Sign.API.Watcher oTag);
            if (exception is Exception)
            {
                observador = null;
                return exception;
            }
            else
            {
                observador = new clsObservadores();
                return null;
            }
        }
        /// <summary>
        /// Removes all watchers from the document; only the document ID is checked. On success the
        /// out value is an empty clsObservadores.
        /// </summary>
        public Exception Limpar_Observadores(clsDocumento documento, out clsObservadores observador)
        {
            if (documento.ID == null || String.IsNullOrWhiteSpace(documento.ID))
            {
                observador = null;
                return new Exception("Arquivo inválido");
            }

            Exception exception = CALTARIX.D4Sign.API.Watchers.Erase(this.Endpoint, this.TokenAPI, this.CryptKey, new CALTARIX.D4Sign.API.Document { uuidDoc = documento.ID }, out CALTARIX.D4Sign.API.Watcher oTag);
            if (exception is Exception)
            {
                observador = null;
                return exception;
            }
            else
            {
                observador = new clsObservadores();
                return null;
            }
        }
        #endregion

        #region "Assinatura Presencial com Verificação de Documento"

        /// <summary>
        /// Sets up in-person signing with identity data for a signer identified by ID and e-mail.
        /// sNome, sDocumento and sData_Nascimento go to the API unchanged with no format check, so
        /// the birth date text must already be in the form the API call expects.
        /// </summary>
        public Exception Criar_Assinatura_Presencial(clsDocumento documento, clsSignatario sign, String sNome, String sDocumento, String sData_Nascimento, out clsSignatario signatario)
        {
            CALTARIX.D4Sign.API.Document oDoc = new CALTARIX.D4Sign.API.Document();
            oDoc.uuidDoc = documento.ID;

            CALTARIX.D4Sign.API.List oList = new CALTARIX.D4Sign.API.List();
            oList.key_signer = sign.ID;
            oList.email = sign.Email;


            Exception exception = CALTARIX.D4Sign.API.Signers.Criar_Assinatura_Presencial(this.Endpoint, this.TokenAPI, this.CryptKey, oDoc, oList, sNome, sDocumento, sData_Nascimento, out CALTARIX.D4Sign.API.Signer oSign);
            if (exception is Exception)
            {
                signatario = null;
                return exception;
            }
            else
            {
                // On success the out value is an empty clsSignatario, and sign itself is not
                // modified.
                signatario = new clsSignatario();
                clsSignatario signatarioAPI = new clsSignatario();
                signatarioAPI = sign;

                return null;
            }
        }
        #endregion

        #region "WebHooks"

        /// <summary>
        /// Lists the webhooks for sID, keeping uuid as ID and webhook_url as Url.
        /// </summary>
        public Exception Pegar_Webhook(String sID, out List<clsWebhook> webhooks)
        {
            Exception exception = CALTARIX.D4Sign.API.Webhooks.Get(this.Endpoint, this.TokenAPI, this.CryptKey, sID, out List<CALTARIX.D4Sign.API.Webhook> oAPIs);
            if (exception is Exception)
            {
                webhooks = null;
                return exception;
            }
            else
            {
                webhooks = new List<clsWebhook>();
                foreach (CALTARIX.D4Sign.API.Webhook oAPI in oAPIs)
                {
                    clsWebhook webhook = new clsWebhook();
                    webhook.ID = oAPI.uuid;
                    webhook.Url = oAPI.webhook_url;

                    webhooks.Add(webhook);
                }
                return null;
            }
        }
        /// <summary>
        /// Registers a webhook. Only sURL is checked for blank; sID goes through as it is. On
        /// success ID and Url are taken from the response, not from the arguments.
        /// </summary>
        public Exception Criar_Webhook(String sID, String sURL, out clsWebhook webhook)
        {
            if (String.IsNullOrWhiteSpace(sURL))
            {
                webhook = null;
                return new Exception("Url inválida");
            }

            Exception exception = CALTARIX.D4Sign.API.Webhooks.Criar_Webhook(this.Endpoint, this.TokenAPI, this.CryptKey, sID, sURL, out CALTARIX.D4Sign.API.Webhook oAPI);
            if (exception is Exception)
            {
                webhook = null;
                return exception;
            }
            else
            {
                webhook = new clsWebhook();
                webhook.ID = oAPI.uuid;
                webhook.Url = oAPI.webhook_url;
                return null;
            }
        }
        /// <summary>
        /// Reads webhook events by calling sURL directly with sID. None of the three connection
        /// properties is used, so this call does not depend on how the instance was constructed.
        /// </summary>
        public Exception Pegar_Webhook_Eventos(String sURL, String sID, out List<clsWebhook> webhooks)
        {
            Exception exception = CALTARIX.D4Sign.API.Webhooks.Pegar_Eventos(sURL, sID, out List<CALTARIX.D4Sign.API.Webhook> oAPIs);
            if (exception is Exception)
            {
                webhooks = null;
                return exception;
            }
            else
            {
                webhooks = new List<clsWebhook>();
                foreach (CALTARIX.D4Sign.API.Webhook oAPI in oAPIs)
                {
                    clsWebhook webhook = new clsWebhook();
                    webhook.ID = oAPI.uuid;
                    webhook.Url = oAPI.webhook_url;

                    webhooks.Add(webhook);
                }
                return null;
            }
        }
        #endregion

        #region "Models"
        public Exception Pegar_Templates(out List<clsModelo> modelos)
        {
            Exception exception = CALTARIX.D4Sign.API.Templates.Get(this.Endpoint, this.TokenAPI, this.CryptKey, out List<CALTARIX.D4Sign.API.Template> oAPIs);
            if (exception is Exception)
            {
                modelos = null;
                return exception;
            }
            else
            {
                modelos = new List<clsModelo>();
                foreach (CALTARIX.D4Sign.API.Template oAPI in oAPIs)
                {
                    clsModelo modelo = new clsModelo();

                    modelos.Add(modelo);
                }
                return null;
            }
        }
        #endregion

        #region "Group Assinatura"
        /// <summary>
        /// Lists signature groups for a vault given as a plain ID string rather than a clsCofre.
        /// Each group keeps uuid_grupo as ID and nome as Nome.
        /// </summary>
        public Exception Pegar_Grupo_Assinatura(String cofre, out List<clsGrupoAssinatura> grupos)
        {
            Exception exception = CALTARIX.D4Sign.API.Batches.Get(this.Endpoint, this.TokenAPI, this.CryptKey, cofre, out List<CALTARIX.D4Sign.API.Batche> oAPIs);
            if (exception is Exception)
            {
                grupos = null;
                return exception;
            }
            else
            {
                grupos = new List<clsGrupoAssinatura>();
                foreach (CALTARIX.D4Sign.API.Batche oAPI in oAPIs)
                {
                    clsGrupoAssinatura grupo = new clsGrupoAssinatura();
                    grupo.ID = oAPI.uuid_grupo;
                    grupo.Nome = oAPI.nome;

                    grupos.Add(grupo);
                }
                return null;
            }
        }
        #endregion
    }
}
