/*
 * Sends catalog products to a VTEX store through its REST API. Product and SKU payloads are built
 * from either a database product record or a spreadsheet row, and each is saved with an update
 * keyed by the product's short code, falling back to a create when the update answers 404. Image
 * sync reads folder, URL and FTP settings from the database. It deletes the SKU's registered
 * files, uploads matching local JPEGs by FTP and registers each one by URL. Designer sync finds or
 * creates a value in a specification field and links it to the product, with an optional URL
 * field. Every call goes through the one VtexRestClient built in the constructor and reports
 * failure by returning an Exception, with null meaning success.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using RestSharp;
using Chilkat;
using static BriveVan._Especifico.FENVETOR.Vtex.REST.API.ProductSpecifications;
using static BriveVan._Especifico.FENVETOR.Vtex.REST.API.Products;
using static BriveVan._Especifico.FENVETOR.Vtex.REST.API.SkuFiles;
using static BriveVan._Especifico.FENVETOR.Vtex.REST.API.Skus;
using static BriveVan._Especifico.FENVETOR.Vtex.REST.API.Specifications;
using static BriveVan._Especifico.FENVETOR.Vtex.REST.API.SpecificationValues;
using BriveVan._Especifico.FENVETOR.VTEX;
using BriveVan._Especifico.FENVETOR.Vtex.REST.API;
using BriveVan.Objetos;
using System.Security.Cryptography;

namespace BriveVan._Especifico.FENVETOR.Vtex.REST
{
    /// <summary>
    /// Each public method returns an Exception instead of throwing for API-level failures, so
    /// callers must check the return value; the SKU payloads reference the product by the same
    /// short code, so product integration is meant to run before the SKU calls.
    /// </summary>
    public class clsVtexRest
    {
        /// <summary>
        /// Set once in the constructor and shared by every request this instance makes, so all
        /// calls go to the same store with the same credentials.
        /// </summary>
        private readonly VtexRestClient _client;
        /// <summary>
        /// Specification field that holds the designer as a list value; Subir_Designer lists,
        /// creates and links values in this field.
        /// </summary>
        private const int DESIGNER_FIELD_ID = 58;
        /// <summary>
        /// Specification field that receives the designer URL as free text; it is written only when
        /// a URL is supplied.
        /// </summary>
        private const int DESIGNER_URL_FIELD_ID = 43;
        /// <summary>
        /// Endpoint and credentials used only by the parameterless constructor.
        /// </summary>
        private const string ENDPOINT = "https://store.example/api";
        private const string APP_KEY = "YOUR_VTEX_APP_KEY";
        private const string APP_TOKEN = "YOUR_VTEX_APP_TOKEN";

        public clsVtexRest()
        {
            _client = new VtexRestClient(ENDPOINT, APP_KEY, APP_TOKEN);
        }

        /// <summary>
        /// Lets the caller pick the store and credentials instead of the built-in defaults.
        /// </summary>
        public clsVtexRest(string sEndpoint, string sAppKey, string sAppToken)
        {
            _client = new VtexRestClient(sEndpoint, sAppKey, sAppToken);
        }

        #region Produtos

        /// <summary>
        /// Upsert: the product is first updated by its short code, and only a 404 makes it be
        /// created with the same payload, whose Id is that code. Any other error is returned
        /// unchanged.
        /// </summary>
        public Exception Integra_Produto(clsProduto objProd, Produto_Ex objProdEx, bool bTipoCategoria)
        {
            ProductPost objPost = MontarProductPost(objProd, objProdEx, bTipoCategoria);

            // The response body is discarded; only the error matters here.
            Exception ex = API.Products.Update(_client, objProd.Codigo_Resumido, objPost, out var _);

            if (ex == null)
                return null;

            // A non-VTEX exception, or a VTEX one with any status other than 404, falls through
            // and is returned to the caller.
            if (ex is VtexRestException rex && rex.StatusCode == 404)
                return API.Products.Create(_client, objPost, out var __);

            return ex;
        }

        /// <summary>
        /// Upserts the SKU like Integra_Product, but both paths force it inactive so it cannot go
        /// live until Ativar_Sku runs. The update uses the SkuPut shape, which has no Id, and the
        /// create uses SkuPost with Id equal to the short code.
        /// </summary>
        public Exception Integra_Sku(clsProduto objProd, bool bTipoCategoria, DateTime dtAtual)
        {
            SkuPut objPut = MontarSkuPut(objProd, bTipoCategoria, dtAtual);

            // Overrides the IsActive that MontarSkuPut copied from Loja_Virtual_Enviar, so a
            // product flagged for the store still stays inactive at this stage.
            objPut.IsActive = false;
            objPut.ActivateIfPossible = false;

            Exception ex = API.Skus.Update(_client, objProd.Codigo_Resumido, objPut, out var _);

            if (ex == null)
                return null;

            if (ex is VtexRestException rex && rex.StatusCode == 404)
            {
                SkuPost objPost = MontarSkuPost(objProd, bTipoCategoria, dtAtual);

                // MontarSkuPost sets ActivateIfPossible to true, so it is turned off here to match
                // the update path.
                objPost.ActivateIfPossible = false;

                return API.Skus.Create(_client, objPost, out var __);
            }

            return ex;
        }

        /// <summary>
        /// Returns success without calling the API when the product is not flagged for the store.
        /// The full payload is rebuilt and sent as an update only, so a product that does not exist
        /// yet comes back as an error rather than being created.
        /// </summary>
        public Exception Ativar_Produto(clsProduto objProd, Produto_Ex objProdEx, bool bTipoCategoria)
        {
            if (!objProd.Loja_Virtual_Enviar)
                return null;

            ProductPost objPost = MontarProductPost(objProd, objProdEx, bTipoCategoria);

            objPost.IsActive = true;

            return API.Products.Update(_client, objProd.Codigo_Resumido, objPost, out var _);
        }

        /// <summary>
        /// Counterpart of Ativar_Produto for the SKU: same flag check and update-only call, with
        /// both activation flags set to true.
        /// </summary>
        public Exception Ativar_Sku(clsProduto objProd, bool bTipoCategoria, DateTime dtAtual)
        {
            if (!objProd.Loja_Virtual_Enviar)
                return null;

            SkuPut objPut = MontarSkuPut(objProd, bTipoCategoria, dtAtual);

            objPut.IsActive = true;
            objPut.ActivateIfPossible = true;

            return API.Skus.Update(_client, objProd.Codigo_Resumido, objPut, out var _);
        }

        #endregion

        #region Imagens

        /// <summary>
        /// The connection stays open across Processar_Imagens because the FTP settings are read
        /// through it there, and the finally block closes it even when processing throws. Both
        /// settings default to an empty string when missing.
        /// </summary>
        public Exception Integra_Imagem(clsProduto objProd, DateTime dtAtual)
        {
            CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

            try
            {
                string sCaminho = clsParametro.Pegar(objConexao, "FENVETOR_VTEX_PASTA_IMAGE", string.Empty).Valor;
                string sUrlBase = clsParametro.Pegar(objConexao, "FENVETOR_VTEX_DOWNLOAD_IMAGE", string.Empty).Valor;

                return Processar_Imagens(objProd.Codigo_Resumido, objConexao, sCaminho, sUrlBase);
            }
            finally
            {
                objConexao.Fechar();
            }
        }

        /// <summary>
        /// Posts one balance entry for the product to the inventory endpoint; the second tuple
        /// value is the short code and the third is 1 when bTipoCategoria is true, otherwise 0.
        /// Failures are turned into an Exception from the response body and status code.
        /// </summary>
        public Exception Integra_Estoque(int iCodigoResumido, bool bTipoCategoria)
        {
            int iWarehouseId = bTipoCategoria
                ? 1
                : 0;

            var cParametros = new[]
            {
                ("1_1", iCodigoResumido, iWarehouseId)
            };

            // The outcome is judged only by IsSuccessful; no exception from the HTTP layer is
            // caught here.
            IRestResponse objResponse = _client.Executar("logistics/pvt/inventory/warehouseitembalances",
                                                         Method.POST, cParametros);

            if (objResponse.IsSuccessful)
                return null;

            return Erro.Tratar_Erro(objResponse.Content, (int)objResponse.StatusCode);
        }

        /// <summary>
        /// Blank designer names are skipped as success. Otherwise the designer values of the field
        /// are listed, matched or created, and the chosen value is linked to the product. The URL
        /// field is written only after that link succeeds and only when a URL is given. The first
        /// error ends the sequence, so a failed link also leaves the URL unwritten.
        /// </summary>
        public Exception Subir_Designer(int iCodigoResumido, string sDesigner, string sDesignerUrl)
        {
            if (string.IsNullOrWhiteSpace(sDesigner))
                return null;

            Exception exLista = Specifications.Listar_Valores(_client, DESIGNER_FIELD_ID, out var lista);
            if (exLista != null)
                return exLista;

            // A null list is treated as empty, so the lookup and the position calculation in
            // Obter_Ou_Criar_Designer work on an empty list.
            lista = lista ?? new List<SpecificationValueItem>();

            Exception exObter = Obter_Ou_Criar_Designer(sDesigner, lista, out var iFieldValueId);
            if (exObter != null)
                return exObter;

            Exception exCombo = Vincular_Especificacao_Combo(iCodigoResumido,
                                                             DESIGNER_FIELD_ID,
                                                             iFieldValueId);
            if (exCombo != null)
                return exCombo;

            if (string.IsNullOrWhiteSpace(sDesignerUrl))
                return null;

            return Vincular_Especificacao_Html(iCodigoResumido,
                                               DESIGNER_URL_FIELD_ID,
                                               sDesignerUrl);
        }

        #endregion
        /// <summary>
        /// Same upsert as Integra_Produto, with the payload built from a spreadsheet row instead of
        /// the database record.
        /// </summary>
        public Exception Integra_Produto_Excel(BriveVan._Especifico.FENVETOR.VTEX.clsProduct_Excel_Vtex objProd, bool bTipoCategoria)
        {
            ProductPost objPost = MontarProductPost_Excel(objProd, bTipoCategoria);

            Exception ex = API.Products.Update(_client, objProd.Codigo_Resumido, objPost, out var _);

            if (ex == null)
                return null;

            if (ex is VtexRestException rex && rex.StatusCode == 404)
                return API.Products.Create(_client, objPost, out var __);

            return ex;
        }

        /// <summary>
        /// Same inactive upsert as Integra_Sku, using the spreadsheet-based SKU payloads.
        /// </summary>
        public Exception Integra_Sku_Excel(BriveVan._Especifico.FENVETOR.VTEX.clsProduct_Excel_Vtex objProd, bool bTipoCategoria, DateTime dtAtual)
        {
            SkuPut objPut = MontarSkuPut_Excel(objProd, bTipoCategoria, dtAtual);

            objPut.IsActive = false;
            objPut.ActivateIfPossible = false;

            Exception ex = API.Skus.Update(_client, objProd.Codigo_Resumido, objPut, out var _);

            if (ex == null)
                return null;

            if (ex is VtexRestException rex && rex.StatusCode == 404)
            {
                SkuPost objPost = MontarSkuPost_Excel(objProd, bTipoCategoria, dtAtual);

                objPost.ActivateIfPossible = false;

                return API.Skus.Create(_client, objPost, out var __);
            }

            return ex;
        }

        /// <summary>
        /// Same as Ativar_Produto for a spreadsheet row: skipped when not flagged for the store,
        /// update only, no create fallback.
        /// </summary>
        public Exception Ativar_Produto_Excel(BriveVan._Especifico.FENVETOR.VTEX.clsProduct_Excel_Vtex objProd, bool bTipoCategoria)
        {
            if (!objProd.Loja_Virtual_Enviar)
                return null;

            ProductPost objPost = MontarProductPost_Excel(objProd, bTipoCategoria);

            objPost.IsActive = true;

            return API.Products.Update(_client, objProd.Codigo_Resumido, objPost, out var _);
        }

        /// <summary>
        /// Same as Ativar_Sku for a spreadsheet row, with both activation flags set to true.
        /// </summary>
        public Exception Ativar_Sku_Excel(BriveVan._Especifico.FENVETOR.VTEX.clsProduct_Excel_Vtex objProd, bool bTipoCategoria, DateTime dtAtual)
        {
            if (!objProd.Loja_Virtual_Enviar)
                return null;

            SkuPut objPut = MontarSkuPut_Excel(objProd, bTipoCategoria, dtAtual);

            objPut.IsActive = true;
            objPut.ActivateIfPossible = true;

            return API.Skus.Update(_client, objProd.Codigo_Resumido, objPut, out var _);
        }

        /// <summary>
        /// Same steps as Integra_Imagem; only the short code is taken from the spreadsheet row.
        /// </summary>
        public Exception Integra_Imagem_Excel(BriveVan._Especifico.FENVETOR.VTEX.clsProduct_Excel_Vtex objProd, DateTime dtAtual)
        {
            CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

            try
            {
                string sCaminho = clsParametro.Pegar(objConexao, "FENVETOR_VTEX_PASTA_IMAGE", string.Empty).Valor;
                string sUrlBase = clsParametro.Pegar(objConexao, "FENVETOR_VTEX_DOWNLOAD_IMAGE", string.Empty).Valor;

                return Processar_Imagens(objProd.Codigo_Resumido, objConexao, sCaminho, sUrlBase);
            }
            finally
            {
                objConexao.Fechar();
            }
        }

        #region Privados

        #region Imagens

        /// <summary>
        /// Replaces every image of the SKU: lists and deletes the existing files, then uploads each
        /// local JPEG by FTP and registers it through the API by its public URL. The steps stop at
        /// the first error, so a failure after the deletes can leave the SKU with fewer images than
        /// before, or none.
        /// </summary>
        private Exception Processar_Imagens(int iCodigoResumido,
                                            CALTARIX.ConexaoSqlClient objConexao,
                                            string sCaminho,
                                            string sUrlBase)
        {
            // A missing folder is reported as a returned Exception; an empty folder path set by
            // the parameter default also ends here unless it resolves to an existing directory.
            if (!Directory.Exists(sCaminho))
                return new Exception($"Diretório de imagens não encontrado: {sCaminho}");

            // The pattern matches any file whose name begins with the code digits. Names where
            // another digit follows the code, such as "123_P.jpg" for code 12, are skipped.
            string sCodigo = iCodigoResumido.ToString();
            string[] cArquivos = Directory.GetFiles(sCaminho,
                                                    $"{iCodigoResumido}*.jpg")
                                          .Where(f =>
                                          {
                                              string sNome = Path.GetFileName(f);
                                              return sNome.Length > sCodigo.Length && !char.IsDigit(sNome[sCodigo.Length]);
                                          })
                                          .ToArray();

            // With no matching files the method returns before the list and delete calls, so
            // images already on the SKU are kept.
            if (cArquivos.Length == 0)
                return null;

            Exception exListar = SkuFiles.Listar(_client,
                                                 iCodigoResumido,
                                                 out List<SkuFileGet> cExistentes);
            if (exListar != null)
                return exListar;

            // Deletion runs before any upload and aborts at the first failing delete.
            foreach (SkuFileGet objExistente in cExistentes)
            {
                Exception exExcluir = SkuFiles.Excluir(_client,
                                                       iCodigoResumido,
                                                       objExistente.Id);
                if (exExcluir != null)
                    return exExcluir;
            }

            string sFtpHost = clsParametro.Pegar(objConexao,
                                                 "FENVETOR_VTEX_FTP_HOST",
                                                 string.Empty).Valor;

            string sFtpUsuario = clsParametro.Pegar(objConexao,
                                                    "FENVETOR_VTEX_FTP_USUARIO",
                                                    string.Empty).Valor;

            string sFtpChave = clsParametro.Pegar(objConexao,
                                                  "FENVETOR_VTEX_FTP_CHAVE",
                                                  string.Empty).Valor;

            string sFtpSenha = clsParametro.Pegar(objConexao,
                                                  "FENVETOR_VTEX_FTP_SENHA",
                                                  string.Empty).Valor;

            // The stored FTP password is decrypted with the stored key using ECB mode before it is
            // passed to the FTP upload.
            CALTARIX.Criptografia objCriptografia = new CALTARIX.Criptografia(sFtpChave);

            string sFtpSenhaClara = objCriptografia.Descriptografar(sFtpSenha, CipherMode.ECB);

            Util_Vtex objUtilVtex = new Util_Vtex();

            // Positions start at 1 and follow the order Directory.GetFiles returned, which is not
            // guaranteed to be sorted.
            int iPosition = 1;

            foreach (string sCaminhoArquivo in cArquivos)
            {
                FileInfo objInfo = new FileInfo(sCaminhoArquivo);

                // A new FTP connection is opened and closed for each file.
                Exception exUpload = Upload_Ftp(objInfo,
                                                sCaminho,
                                                sFtpHost,
                                                sFtpUsuario,
                                                sFtpSenhaClara);
                if (exUpload != null)
                    return exUpload;

                string sLabel = objUtilVtex.Retona_Labels_Imagem(objInfo.Name);

                // A name counts as main when "_P" appears after its first character: for example
                // "12_P.jpg" gives index 2 and is main, while "12_1.jpg" gives -1 and is not.
                // Several files can be flagged main if several names contain "_P".
                bool bIsMain = objInfo.Name.IndexOf("_P") > 0;

                // The URL is a plain concatenation, so sUrlBase must end with the separator the
                // public address needs before the file name; Name drops only the extension.
                SkuFilePost objPost = new SkuFilePost
                {
                    IsMain = bIsMain,
                    Label = sLabel,
                    Name = Path.GetFileNameWithoutExtension(objInfo.Name),
                    Text = string.Empty,
                    Url = sUrlBase + objInfo.Name,
                    Position = iPosition++
                };

                Exception exSubir = SkuFiles.Upload(_client,
                                                    iCodigoResumido,
                                                    objPost);
                if (exSubir != null)
                    return exSubir;
            }

            return null;
        }

        /// <summary>
        /// Connects, changes to the remote "/vtex/" folder, stores the file there under its local
        /// name and disconnects. Each failure after a successful connect disconnects before
        /// returning, and every error message carries the library's LastErrorText.
        /// </summary>
        private static Exception Upload_Ftp(FileInfo info,
                                            string sCaminhoLocal,
                                            string sFtpHost,
                                            string sFtpUsuario,
                                            string sFtpSenha)
        {
            Ftp2 objFtp = new Ftp2
            {
                Hostname = sFtpHost,
                Username = sFtpUsuario,
                Password = sFtpSenha
            };

            if (!objFtp.Connect())
                return new Exception($"FTP connect falhou: {objFtp.LastErrorText}");

            if (!objFtp.ChangeRemoteDir("/vtex/"))
            {
                objFtp.Disconnect();
                return new Exception($"FTP chdir falhou: {objFtp.LastErrorText}");
            }

            // The local path is built with Path.Combine, so sCaminhoLocal may end with a directory
            // separator or not.
            string sArquivoLocal = Path.Combine(sCaminhoLocal, info.Name);

            if (!objFtp.PutFile(sArquivoLocal, info.Name))
            {
                objFtp.Disconnect();
                return new Exception($"FTP upload falhou ({info.Name}): {objFtp.LastErrorText}");
            }

            objFtp.Disconnect();

            return null;
        }

        #endregion

        #region Especificações

        /// <summary>
        /// Matches the trimmed designer name against existing values ignoring case. On a match, the
        /// existing id is returned and the value is updated to be active with the same position.
        /// Otherwise a new value is created at the next position. iFieldValueId is set to 0 on each
        /// failure path because an out parameter must always be assigned.
        /// </summary>
        private Exception Obter_Ou_Criar_Designer(string sDesigner,
                                                   List<SpecificationValueItem> lista,
                                                   out int iFieldValueId)
        {
            SpecificationValueItem objExistente = lista.FirstOrDefault(x =>
                                                        string.Equals(x.Value,
                                                                      sDesigner.Trim(),
                                                                      StringComparison.OrdinalIgnoreCase));

            if (objExistente != null)
            {
                iFieldValueId = objExistente.FieldValueId;

                SpecificationValuePut objPut = new SpecificationValuePut
                {
                    FieldId = DESIGNER_FIELD_ID,
                    Name = sDesigner,
                    Text = sDesigner,
                    IsActive = true,
                    Position = objExistente.Position
                };

                SpecificationValues.Update(_client,
                                           iFieldValueId,
                                           objPut);

                return null;
            }

            // The new value goes after the highest position in use: positions 1, 4 and 2 give 5,
            // and an empty list gives 1.
            int iPosition = lista.Any()
                ? lista.Max(x => x.Position) + 1
                : 1;

            SpecificationValuePost objPost = new SpecificationValuePost
            {
                FieldId = DESIGNER_FIELD_ID,
                Name = sDesigner,
                Text = sDesigner,
                IsActive = true,
                Position = iPosition
            };

            Exception exCreate = SpecificationValues.Create(_client,
                                                            objPost,
                                                            out SpecificationValueGet objCriado);

            if (exCreate != null)
            {
                iFieldValueId = 0;
                return exCreate;
            }

            // A create that reports no error but returns no object, or an id of 0, is still
            // treated as failure, since 0 cannot be linked to the product.
            if (objCriado == null || objCriado.FieldValueId == 0)
            {
                iFieldValueId = 0;
                return new Exception("API não retornou o ID do designer criado.");
            }

            iFieldValueId = objCriado.FieldValueId;
            return null;
        }

        /// <summary>
        /// Links a list value to the product; Subir_Designer passes the short code as the product
        /// id.
        /// </summary>
        private Exception Vincular_Especificacao_Combo(int iProductId,
                                                        int iFieldId,
                                                        int iFieldValueId)
        {
            return ProductSpecifications.UpdateCombo(_client,
                                                     iProductId,
                                                     iFieldId,
                                                     iFieldValueId);
        }

        /// <summary>
        /// Writes free text into a product specification field, used for the designer URL.
        /// </summary>
        private Exception Vincular_Especificacao_Html(int iProductId,
                                                       int iFieldId,
                                                       string sText)
        {
            return ProductSpecifications.UpdateHtml(_client,
                                                    iProductId,
                                                    iFieldId,
                                                    sText);
        }

        #endregion

        #region Payloads

        /// <summary>
        /// Builds the product payload from the database record. The name is Tipr_desc and
        /// Prext_varchar_01 joined by a space, and it also fills MetaTagDescription and Title. The
        /// short description is "Assinado por" plus the trimmed designer when one is set, otherwise
        /// the name.
        /// </summary>
        private static ProductPost MontarProductPost(clsProduto objProd,
                                                      Produto_Ex objProdEx,
                                                      bool bTipoCategoria)
        {
            string sDescricao = objProdEx.Tipr_desc + " " + objProdEx.Prext_varchar_01;
            
            string sDescricao2 = "";
            if (objProd.Designer.Trim() != string.Empty)
            {
                sDescricao2 = "Assinado por " + objProd.Designer.Trim();
            }
            else
            {
                sDescricao2 = sDescricao;
            }


            // Only spaces are replaced: the name "Vaso Azul" with code 123 becomes
            // "vaso-azul-123". Repeated inner spaces give repeated hyphens.
            string sLinkId = (sDescricao.Trim().Replace(' ', '-') + "-" +
                              objProd.Codigo_Resumido).ToLower();

            int iCategoryId = 0;

            // bTipoCategoria chooses which of the two store category codes is used; a missing
            // Tipo_Produto gives null, which fails to parse and leaves 0.
            string sCodigoCategoria = bTipoCategoria
                ? objProd.Tipo_Produto?.Codigo_Loja_Virtual_02
                : objProd.Tipo_Produto?.Codigo_Loja_Virtual_01;

            // A code that is not numeric, or is zero or negative, leaves CategoryId null in the
            // payload instead of sending 0.
            int.TryParse(sCodigoCategoria, out iCategoryId);

            int iBrandId = 0;
            // The brand follows the same rule: a missing, non-numeric or non-positive code sends
            // BrandId as null.
            int.TryParse(objProd.Linha_Produto?.loja_virtual_codigo?.ToString(), out iBrandId);

            return new ProductPost
            {
                Id = objProd.Codigo_Resumido,
                Name = sDescricao,
                CategoryId = iCategoryId > 0 ? iCategoryId : (int?)null,
                BrandId = iBrandId > 0 ? iBrandId : (int?)null,
                LinkId = sLinkId,
                RefId = objProd.Codigo_Resumido.ToString(),
                SupplierId = 2,
                TaxCode = objProd.NCM,
                Description = string.Empty,
                DescriptionShort = sDescricao2,
                MetaTagDescription = sDescricao,
                Title = sDescricao,
                ReleaseDate = objProdEx.Data_Compra,
                ShowWithoutStock = true,
                IsVisible = true,
                IsActive = objProd.Loja_Virtual_Enviar
            };
        }

        /// <summary>
        /// Builds the create payload: SKU Id and ProductId are both the short code. Each of height,
        /// length and width uses the product's cubage when positive and 0.2 otherwise, for example
        /// Altura 0 gives 0.2 and Altura 15 gives 15. Packaged sizes and weights are fixed values.
        /// </summary>
        private static SkuPost MontarSkuPost(clsProduto objProd,
                                              bool bTipoCategoria,
                                              DateTime dtAtual)
        {
            return new SkuPost
            {
                Id = objProd.Codigo_Resumido,
                ProductId = objProd.Codigo_Resumido,
                IsActive = false,
                ActivateIfPossible = true,
                Name = objProd.Codigo_Resumido.ToString(),
                RefId = objProd.Codigo_Resumido.ToString(),
                PackagedHeight = 0.1M,
                PackagedLength = 0.1M,
                PackagedWidth = 0.1M,
                PackagedWeightKg = 0.1M,
                Height = objProd.Cubagem_Altura > 0M
                    ? Convert.ToDecimal(objProd.Cubagem_Altura)
                    : 0.2M,
                Length = objProd.Cubagem_Comprimento > 0M
                    ? Convert.ToDecimal(objProd.Cubagem_Comprimento)
                    : 0.2M,
                Width = objProd.Cubagem_Largura > 0M
                    ? Convert.ToDecimal(objProd.Cubagem_Largura)
                    : 0.2M,
                WeightKg = 0.02M,
                CubicWeight = 0M,
                IsKit = false,
                CreationDate = dtAtual,
                RewardValue = 0M,
                EstimatedDateArrival = null,
                ManufacturerCode = string.Empty,
                CommercialConditionId = 1,
                MeasurementUnit = "un",
                UnitMultiplier = 1M,
                ModalType = null,
                KitItensSellApart = false
            };
        }

        /// <summary>
        /// Same values as MontarSkuPost but without Id, since the update call names the SKU by its
        /// code, and with IsActive copied from Loja_Virtual_Enviar; both calling paths then
        /// overwrite IsActive.
        /// </summary>
        private static SkuPut MontarSkuPut(clsProduto objProd,
                                            bool bTipoCategoria,
                                            DateTime dtAtual)
        {
            return new SkuPut
            {
                ProductId = objProd.Codigo_Resumido,
                IsActive = objProd.Loja_Virtual_Enviar,
                ActivateIfPossible = true,
                Name = objProd.Codigo_Resumido.ToString(),
                RefId = objProd.Codigo_Resumido.ToString(),
                PackagedHeight = 0.1M,
                PackagedLength = 0.1M,
                PackagedWidth = 0.1M,
                PackagedWeightKg = 0.1M,
                Height = objProd.Cubagem_Altura > 0M
                    ? Convert.ToDecimal(objProd.Cubagem_Altura)
                    : 0.2M,
                Length = objProd.Cubagem_Comprimento > 0M
                    ? Convert.ToDecimal(objProd.Cubagem_Comprimento)
                    : 0.2M,
                Width = objProd.Cubagem_Largura > 0M
                    ? Convert.ToDecimal(objProd.Cubagem_Largura)
                    : 0.2M,
                WeightKg = 0.02M,
                CubicWeight = 0M,
                IsKit = false,
                CreationDate = dtAtual,
                RewardValue = 0M,
                EstimatedDateArrival = null,
                ManufacturerCode = string.Empty,
                CommercialConditionId = 1,
                MeasurementUnit = "un",
                UnitMultiplier = 1M,
                ModalType = null,
                KitItensSellApart = false
            };
        }
        /// <summary>
        /// Builds the product payload from a spreadsheet row: Descricao fills the name, full and
        /// short descriptions, meta description and title. The category code is parsed with the
        /// same positive-or-null rule, while BrandId is passed through as read. TaxCode is empty
        /// and ReleaseDate is the time the payload is built.
        /// </summary>
        private static ProductPost MontarProductPost_Excel(BriveVan._Especifico.FENVETOR.VTEX.clsProduct_Excel_Vtex objProd, bool bTipoCategoria)
        {
            string sDescricao = objProd.Descricao;

            // Same link rule as the database version, for example "Vaso Azul" with code 123
            // becomes "vaso-azul-123".
            string sLinkId = (sDescricao.Trim().Replace(' ', '-') + "-" + objProd.Codigo_Resumido).ToLower();

            int iCategoryId = 0;
            int.TryParse(objProd.Codigo_Loja_Virtual_Categoria_Vtex, out iCategoryId);

            return new ProductPost
            {
                Id = objProd.Codigo_Resumido,
                Name = sDescricao,
                CategoryId = iCategoryId > 0 ? iCategoryId : (int?)null,
                BrandId = objProd.Linha_Produto_ID,
                LinkId = sLinkId,
                RefId = objProd.Codigo_Resumido.ToString(),
                SupplierId = 2,
                TaxCode = string.Empty,
                Description = sDescricao,
                DescriptionShort = sDescricao,
                MetaTagDescription = sDescricao,
                Title = sDescricao,
                ReleaseDate = DateTime.Now,
                ShowWithoutStock = true,
                IsVisible = true,
                IsActive = objProd.Loja_Virtual_Enviar
            };
        }

        /// <summary>
        /// Create payload for a spreadsheet row with the same fixed values as MontarSkuPost; the
        /// cubage values are used directly, falling back to 0.2 when not positive.
        /// </summary>
        private static SkuPost MontarSkuPost_Excel(BriveVan._Especifico.FENVETOR.VTEX.clsProduct_Excel_Vtex objProd, bool bTipoCategoria, DateTime dtAtual)
        {
            return new SkuPost
            {
                Id = objProd.Codigo_Resumido,
                ProductId = objProd.Codigo_Resumido,
                IsActive = false,
                ActivateIfPossible = true,
                Name = objProd.Codigo_Resumido.ToString(),
                RefId = objProd.Codigo_Resumido.ToString(),
                PackagedHeight = 0.1M,
                PackagedLength = 0.1M,
                PackagedWidth = 0.1M,
                PackagedWeightKg = 0.1M,
                Height = objProd.Cubagem_Altura > 0M ? objProd.Cubagem_Altura : 0.2M,
                Length = objProd.Cubagem_Comprimento > 0M ? objProd.Cubagem_Comprimento : 0.2M,
                Width = objProd.Cubagem_Largura > 0M ? objProd.Cubagem_Largura : 0.2M,
                WeightKg = 0.02M,
                CubicWeight = 0M,
                IsKit = false,
                CreationDate = dtAtual,
                RewardValue = 0M,
                EstimatedDateArrival = null,
                ManufacturerCode = string.Empty,
                CommercialConditionId = 1,
                MeasurementUnit = "un",
                UnitMultiplier = 1M,
                ModalType = null,
                KitItensSellApart = false
            };
        }

        /// <summary>
        /// Update counterpart of MontarSkuPost_Excel: no Id, and IsActive follows
        /// Loja_Virtual_Enviar until the caller overrides it.
        /// </summary>
        private static SkuPut MontarSkuPut_Excel(BriveVan._Especifico.FENVETOR.VTEX.clsProduct_Excel_Vtex objProd, bool bTipoCategoria, DateTime dtAtual)
        {
            return new SkuPut
            {
                ProductId = objProd.Codigo_Resumido,
                IsActive = objProd.Loja_Virtual_Enviar,
                ActivateIfPossible = true,
                Name = objProd.Codigo_Resumido.ToString(),
                RefId = objProd.Codigo_Resumido.ToString(),
                PackagedHeight = 0.1M,
                PackagedLength = 0.1M,
                PackagedWidth = 0.1M,
                PackagedWeightKg = 0.1M,
                Height = objProd.Cubagem_Altura > 0M ? objProd.Cubagem_Altura : 0.2M,
                Length = objProd.Cubagem_Comprimento > 0M ? objProd.Cubagem_Comprimento : 0.2M,
                Width = objProd.Cubagem_Largura > 0M ? objProd.Cubagem_Largura : 0.2M,
                WeightKg = 0.02M,
                CubicWeight = 0M,
                IsKit = false,
                CreationDate = dtAtual,
                RewardValue = 0M,
                EstimatedDateArrival = null,
                ManufacturerCode = string.Empty,
                CommercialConditionId = 1,
                MeasurementUnit = "un",
                UnitMultiplier = 1M,
                ModalType = null,
                KitItensSellApart = false
            };
        }

        #endregion

        #endregion
    }
}
