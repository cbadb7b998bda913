/*
 * Pushes products from two sources (the database objects clsProduto/Produto_Ex and the spreadsheet
 * object clsProduct_Excel_Vtex) into the VTEX catalog through a single VtexRestClient shared by
 * every call. For each source, a product and its SKU are first written with an
 * update-then-create-on-404 pattern, the SKU being stored inactive, and then activated in a second
 * call when Loja_Virtual_Enviar is set. Images are listed from a local folder, the SKU's existing
 * files on VTEX are removed, and each file is sent by FTP and registered by URL with a sequential
 * position. Stock and the designer specification are separate calls keyed by the product code.
 * Every public method reports failure by returning an Exception rather than throwing, and returns
 * null on success or when there is nothing to do.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using BriveVan._Especifico.FENVETOR.Vtex;
using BriveVan._Especifico.FENVETOR.VTEX;
using static BriveVan._Especifico.FENVETOR.Vtex.REST.API.Products;
using static BriveVan._Especifico.FENVETOR.Vtex.REST.API.ProductSpecifications;
using static BriveVan._Especifico.FENVETOR.Vtex.REST.API.SkuFiles;
using static BriveVan._Especifico.FENVETOR.Vtex.REST.API.Skus;
using static BriveVan._Especifico.FENVETOR.Vtex.REST.API.Specifications;
using static BriveVan._Especifico.FENVETOR.Vtex.REST.API.SpecificationValues;
using Chilkat;
using RestSharp;
using SpecificationValueGet = BriveVan._Especifico.FENVETOR.Vtex.REST.API.SpecificationValues.SpecificationValueGet;
using BriveVan.Objetos;
using Produto_Ex = BriveVan._Especifico.FENVETOR.VTEX.Produto_Ex;
using clsProduto = BriveVan.Objetos.clsProduto;

namespace BriveVan._Especifico.FENVETOR.Vtex.REST
{
    /// <summary>
    /// Façade REST para o padrão FENVETOR VTEX: produtos, SKUs, imagens, estoque e
    /// especificações do catálogo via VTEX REST API.
    /// </summary>
    public class clsVtexRest
    {
        /// <summary>
        /// Created once in a constructor and reused by every REST call of the instance, so all
        /// operations hit the same endpoint with the same credentials.
        /// </summary>
        private readonly VtexRestClient _client;

        // IDs de campo confirmados na loja FENVETOR
        private const int DESIGNER_FIELD_ID = 58;    // "Designer" — dropdown (combo)
        /// <summary>
        /// Field 58 drives both the value lookup and the product link in Subir_Designer; field 43
        /// only receives the free-text write.
        /// </summary>
        private const int DESIGNER_URL_FIELD_ID = 43; // "designerumb" — HTML (texto livre)

        // Endpoint e credenciais padrão da API
        private const string ENDPOINT = "https://loja-exemplo.vtexcommercestable.example/api";
        private const string APP_KEY = "YOUR_VTEX_APP_KEY";
        private const string APP_TOKEN = "YOUR_VTEX_APP_TOKEN";

        public clsVtexRest()
        {
            // The parameterless constructor always uses the class constants for endpoint, key and
            // token.
            _client = new VtexRestClient(ENDPOINT, APP_KEY, APP_TOKEN);
        }

        /// <summary>
        /// Inicializa o cliente REST com endpoint e credenciais customizados.
        /// </summary>
        public clsVtexRest(string sEndpoint, string sAppKey, string sAppToken)
        {
            // Lets callers target another store or credential set; nothing here validates the
            // three strings before they reach VtexRestClient.
            _client = new VtexRestClient(sEndpoint, sAppKey, sAppToken);
        }

        /// <summary>
        /// Cria ou atualiza o produto (pai) no catálogo VTEX.
        /// Tenta atualizar; se o produto não existir (404), cria.
        /// </summary>
        public Exception Integra_Produto(clsProduto objProd, Produto_Ex objProdEx, bool bTipoCategoria)
        {
            // The payload is built once and reused, so a product created after a 404 gets exactly
            // the body the failed update sent, including IsActive taken from Loja_Virtual_Enviar.
            var produtoPost = MontarProductPost(objProd, objProdEx, bTipoCategoria);
            // The product is addressed by Codigo_Resumido; the returned produtoGet is not used
            // afterwards.
            var erro = Products.Update(_client, objProd.Codigo_Resumido, produtoPost, out var produtoGet);
            if (erro == null)
            {
                return null;
            }

            // Only a VtexRestException with status 404 falls through to creation; a 401 or 500
            // from VTEX, or any other exception type, is returned unchanged to the caller.
            var erroRest = erro as VtexRestException;
            if (erroRest == null || erroRest.StatusCode != 404)
            {
                return erro;
            }

            // The create result is returned directly, so an error on creation replaces the
            // original 404.
            return Products.Create(_client, produtoPost, out produtoGet);
        }

        /// <summary>
        /// Cria ou atualiza o SKU (variação) vinculado ao produto.
        /// Tenta atualizar; se o SKU não existir (404), cria.
        /// </summary>
        public Exception Integra_Sku(clsProduto objProd, bool bTipoCategoria, DateTime dtAtual)
        {
            // MontarSkuPut takes IsActive from Loja_Virtual_Enviar, so the two assignments below
            // are needed to force the SKU inactive whatever the flag says.
            var skuPut = MontarSkuPut(objProd, bTipoCategoria, dtAtual);
            // Grava o SKU sem ativar — a ativação é feita depois por Ativar_Sku.
            skuPut.IsActive = false;
            skuPut.ActivateIfPossible = false;
            var erro = Skus.Update(_client, objProd.Codigo_Resumido, skuPut, out var skuGet);
            if (erro == null)
            {
                return null;
            }

            var erroRest = erro as VtexRestException;
            if (erroRest == null || erroRest.StatusCode != 404)
            {
                return erro;
            }

            // Creation uses a separate SkuPost payload, which carries Id equal to Codigo_Resumido,
            // so the new SKU gets the same number as its product; ActivateIfPossible is cleared
            // again because MontarSkuPost sets it true.
            var skuPost = MontarSkuPost(objProd, bTipoCategoria, dtAtual);
            skuPost.ActivateIfPossible = false;
            return Skus.Create(_client, skuPost, out skuGet);
        }

        /// <summary>
        /// Ativa o produto no catálogo (IsActive = true) quando marcado para envio à loja virtual.
        /// </summary>
        public Exception Ativar_Produto(clsProduto objProd, Produto_Ex objProdEx, bool bTipoCategoria)
        {
            // When the product is not flagged for the online store this returns null, the same
            // value as a successful activation, so callers cannot tell a skip from a write.
            if (!objProd.Loja_Virtual_Enviar)
            {
                return null;
            }

            // The whole product body is resent, not just the flag, and there is no 404 fallback
            // here, so the product must already exist, normally through an earlier
            // Integra_Produto.
            var produtoPost = MontarProductPost(objProd, objProdEx, bTipoCategoria);
            produtoPost.IsActive = true;
            return Products.Update(_client, objProd.Codigo_Resumido, produtoPost, out _);
        }

        /// <summary>
        /// Ativa o SKU (IsActive = true, ActivateIfPossible = true) quando marcado para envio à loja virtual.
        /// </summary>
        public Exception Ativar_Sku(clsProduto objProd, bool bTipoCategoria, DateTime dtAtual)
        {
            if (!objProd.Loja_Virtual_Enviar)
            {
                return null;
            }

            // Same full-body update as Integra_Sku but with both activation flags on; the SKU must
            // already exist because a 404 is returned as an error.
            var skuPut = MontarSkuPut(objProd, bTipoCategoria, dtAtual);
            skuPut.IsActive = true;
            skuPut.ActivateIfPossible = true;

            return Skus.Update(_client, objProd.Codigo_Resumido, skuPut, out _);
        }

        /// <summary>
        /// Alreraiza as imagens do produto:
        ///   1. Lista arquivos locais por Codigo_Resumido ({codigo}*.jpg).
        ///   2. Remove todos os SkuFiles existentes no VTEX para esse SKU.
        ///   3. Faz upload FTP de cada arquivo e registra via REST com posição sequencial (1..N).
        /// </summary>
        public Exception Integra_Imagem(clsProduto objProd, DateTime dtAtual)
        {
            // A new database connection is opened for each call and closed in the finally block,
            // so it is released even when Processar_Imagens returns an error or throws.
            var objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            try
            {
                // Both parameters default to an empty string; an empty folder makes
                // Directory.Exists false, so Processar_Imagens returns an error.
                var sCaminho = clsParametro.Pegar(objConexao, "FENVETOR_VTEX_PASTA_IMAGE", "").Valor;
                var sUrlBase = clsParametro.Pegar(objConexao, "FENVETOR_VTEX_DOWNLOAD_IMAGE", "").Valor;
                return Processar_Imagens(objProd.Codigo_Resumido, objConexao, sCaminho, sUrlBase);
            }
            finally
            {
                objConexao.Fechar();
            }
        }

        /// <summary>
        /// Atualiza o saldo do SKU no warehouse FENVETOR ("1_1"):
        /// quantidade 1 quando bTipoCategoria, senão 0.
        /// </summary>
        public Exception Integra_Estoque(int iCodigoResumido, bool bTipoCategoria)
        {
            // For example bTipoCategoria true sends quantity 1 for the item, false sends 0; no
            // other quantity is ever sent.
            var iQuantidade = bTipoCategoria ? 1 : 0;
            var objParam = new[]
            {
                new
                {
                    // The body is an array with a single balance entry whose itemId is the SKU
                    // code, in warehouse "1_1".
                    wareHouseId = "1_1",
                    itemId = iCodigoResumido,
                    quantity = iQuantidade,
                },
            };

            var endpoint = string.Format(
                "logistics/pvt/inventory/warehouseitembalances");

            // The call goes straight through the shared client rather than through an API wrapper
            // class, so the status is checked here.
            var response = _client.Executar(endpoint, Method.POST, objParam);

            if (response.IsSuccessful)
            {
                return null;
            }

            // Any non-success response, including a transport failure with no content, is turned
            // into an Exception by Erro.Tratar_Erro from the body and numeric status.
            return Erro.Tratar_Erro(response.Content, (int)response.StatusCode, null);
        }

        /// <summary>
        /// Publica o designer de um produto como especificação no VTEX.
        ///
        /// Combo (FieldId 58 — "Designer"):
        ///   Passo 1 — Lista valores existentes; verifica se sDesigner já existe (match por nome).
        ///   Passo 2 — Cria o SpecificationValue caso não exista, ou atualiza o existente.
        ///   Passo 3 — Vincula ao produto via ProductSpecifications.
        ///
        /// HTML (FieldId 43 — "designerumb"):
        ///   Grava sDesignerUrl no campo texto livre, quando informado.
        /// </summary>
        public Exception Subir_Designer(int iCodigoResumido, string sDesigner, string sDesignerUrl)
        {
            // A blank or whitespace designer makes no API call at all and reports success, so the
            // URL field is not written either in that case.
            if (string.IsNullOrWhiteSpace(sDesigner))
            {
                return null;
            }

            // 1. Lista valores existentes do campo Designer
            var result = Specifications.Listar_Valores(
                _client, DESIGNER_FIELD_ID, out var listaValores);
            // If listing fails nothing is created or linked.
            if (result != null)
            {
                return result;
            }

            // A null list is replaced by an empty one so the lookup and the Max-based position
            // below can run; an empty list leads to creation at position 1.
            listaValores = listaValores ?? new List<SpecificationValueItem>();

            // 2. Obtém ou cria o SpecificationValue no VTEX
            var errObtemOuCria = this.Obter_Ou_Criar_Designer(sDesigner, listaValores, out var fieldValueId);
            // The value id must be known before linking, which is why the steps run in this order
            // and stop at the first error.
            if (errObtemOuCria != null)
            {
                return errObtemOuCria;
            }

            // 3. Vincula dropdown ao produto
            var errCombo = this.Vincular_Especificacao_Combo(iCodigoResumido, DESIGNER_FIELD_ID, fieldValueId);
            // When the link fails, the value created or updated in step 2 stays on VTEX.
            if (errCombo != null)
            {
                return errCombo;
            }

            // 4. Publica o texto do campo 43 quando informado
            if (string.IsNullOrWhiteSpace(sDesignerUrl))
            {
                return null;
            }

            return this.Vincular_Especificacao_Html(iCodigoResumido, DESIGNER_URL_FIELD_ID, sDesignerUrl);
        }

        // =====================================================================
        // excel
        // =====================================================================

        /// <summary>Versão Excel de Integra_Produto — aceita clsProduct_Excel_Vtex no lugar de Produto_Ex.</summary>
        public Exception Integra_Produto_Excel(clsProduct_Excel_Vtex objProd, bool bTipoCategoria)
        {
            // Same update-then-create-on-404 flow as Integra_Produto, with the payload built from
            // spreadsheet fields.
            var produtoPost = MontarProductPost_Excel(objProd, bTipoCategoria);
            var erro = Products.Update(_client, objProd.Codigo_Resumido, produtoPost, out var produtoGet);
            if (erro == null)
            {
                return null;
            }

            var erroRest = erro as VtexRestException;
            if (erroRest == null || erroRest.StatusCode != 404)
            {
                return erro;
            }

            return Products.Create(_client, produtoPost, out produtoGet);
        }

        /// <summary>Versão Excel de Integra_Sku — cria/atualiza SKU inativo com dados de objProd.</summary>
        public Exception Integra_Sku_Excel(clsProduct_Excel_Vtex objProd, bool bTipoCategoria, DateTime dtAtual)
        {
            // As in Integra_Sku, the flags are forced off here because MontarSkuPut_Excel copies
            // Loja_Virtual_Enviar into IsActive.
            var skuPut = MontarSkuPut_Excel(objProd, bTipoCategoria, dtAtual);
            skuPut.IsActive = false;
            skuPut.ActivateIfPossible = false;
            var erro = Skus.Update(_client, objProd.Codigo_Resumido, skuPut, out var skuGet);
            if (erro == null)
            {
                return null;
            }

            var erroRest = erro as VtexRestException;
            if (erroRest == null || erroRest.StatusCode != 404)
            {
                return erro;
            }

            var skuPost = MontarSkuPost_Excel(objProd, bTipoCategoria, dtAtual);
            skuPost.ActivateIfPossible = false;
            return Skus.Create(_client, skuPost, out skuGet);
        }

        /// <summary>Versão Excel de Ativar_Produto — ativa o produto no catálogo via IsActive = true.</summary>
        public Exception Ativar_Produto_Excel(clsProduct_Excel_Vtex objProd, bool bTipoCategoria)
        {
            // Returns null without calling VTEX when the row is not flagged for the online store.
            if (!objProd.Loja_Virtual_Enviar) return null;

            var produtoPost = MontarProductPost_Excel(objProd, bTipoCategoria);
            produtoPost.IsActive = true;
            return Products.Update(_client, objProd.Codigo_Resumido, produtoPost, out _);
        }

        /// <summary>Versão Excel de Ativar_Sku — ativa o SKU com dados da planilha.</summary>
        public Exception Ativar_Sku_Excel(clsProduct_Excel_Vtex objProd, bool bTipoCategoria, DateTime dtAtual)
        {
            if (!objProd.Loja_Virtual_Enviar) return null;

            // Full-body update with no 404 fallback, so Integra_Sku_Excel must have created the
            // SKU first.
            var skuPut = MontarSkuPut_Excel(objProd, bTipoCategoria, dtAtual);
            skuPut.IsActive = true;
            skuPut.ActivateIfPossible = true;
            return Skus.Update(_client, objProd.Codigo_Resumido, skuPut, out _);
        }

        /// <summary>Versão Excel de Integra_Imagem — mesma lógica FTP+REST.</summary>
        public Exception Integra_Imagem_Excel(clsProduct_Excel_Vtex objProd, DateTime dtAtual)
        {
            // Identical to Integra_Imagem apart from the source object; only Codigo_Resumido is
            // read from it.
            var objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            try
            {
                var sCaminho = clsParametro.Pegar(objConexao, "FENVETOR_VTEX_PASTA_IMAGE", "").Valor;
                var sUrlBase = clsParametro.Pegar(objConexao, "FENVETOR_VTEX_DOWNLOAD_IMAGE", "").Valor;
                return Processar_Imagens(objProd.Codigo_Resumido, objConexao, sCaminho, sUrlBase);
            }
            finally
            {
                objConexao.Fechar();
            }
        }

        // =====================================================================
        // Imagens (helpers privados)
        // =====================================================================

        /// <summary>
        /// Núcleo de Integra_Imagem — parametrizado por caminho e URL base
        /// para suportar tanto clsProduto quanto clsProduct_Excel_Vtex.
        /// </summary>
        private Exception Processar_Imagens(int iCodigoResumido, CALTARIX.ConexaoSqlClient objConexao, string sCaminho, string sUrlBase)
        {
            // A missing folder is an error, while an existing folder with no matching files is
            // treated as success below.
            if (!Directory.Exists(sCaminho))
            {
                return new Exception("Diretório de imagens não encontrado: " + sCaminho);
            }

            // Names where another digit follows the code, such as "123_P.jpg" for code 12, are skipped.
            var arquivos = Directory.GetFiles(sCaminho, $"{iCodigoResumido}*.jpg")
                                    .Where(f => { var nome = Path.GetFileName(f); return nome.Length > iCodigoResumido.ToString().Length && !char.IsDigit(nome[iCodigoResumido.ToString().Length]); })
                                    .ToArray();
            // For code 12, "12.jpg" and "12_P.jpg" pass the filter because the character after
            // "12" is not a digit; when none pass, the method returns before touching VTEX, so
            // images already registered remain.
            if (arquivos.Length == 0)
            {
                return null;
            }

            // Every file currently attached to the SKU is deleted before any upload; if a delete
            // fails the loop stops, leaving the files already deleted gone and nothing new
            // registered.
            var result = SkuFiles.Listar(_client, iCodigoResumido, out var existentes);
            if (result != null) return result;

            foreach (var existente in existentes)
            {
                var errDel = SkuFiles.Excluir(_client, iCodigoResumido, existente.Id);
                if (errDel != null) return errDel;
            }

            // FTP settings are read only after the deletions, so empty FTP parameters surface as a
            // connect failure after VTEX has already lost the old images.
            var hostFtp = clsParametro.Pegar(objConexao, "FENVETOR_VTEX_FTP_HOST", "").Valor;
            var userFtp = clsParametro.Pegar(objConexao, "FENVETOR_VTEX_FTP_USUARIO", "").Valor;
            var senhaCriptografada = clsParametro.Pegar(objConexao, "FENVETOR_VTEX_FTP_SENHA", "").Valor;
            var chave = clsParametro.Pegar(objConexao, "FENVETOR_VTEX_FTP_CHAVE", "").Valor;

            // The FTP password is stored encrypted in the parameter table and decrypted here with
            // the key parameter, in ECB mode.
            var crip = new CALTARIX.Criptografia(chave);
            var senhaFtp = crip.Descriptografar(senhaCriptografada, System.Security.Cryptography.CipherMode.ECB);

            var utilv = new Util_Vtex();
            // Positions start at 1 and follow the order in which GetFiles returned the names,
            // which the code does not sort; three files become positions 1, 2 and 3.
            var posicao = 1;

            foreach (var caminho in arquivos)
            {
                var fInfo = new FileInfo(caminho);

                // Each file is uploaded before it is registered so the URL given to VTEX points at
                // an existing file; the first failure stops the loop, and files registered earlier
                // stay in place.
                var erroUpload = Upload_Ftp(fInfo, sCaminho, hostFtp, userFtp, senhaFtp);
                if (erroUpload != null)
                {
                    return erroUpload;
                }

                var labels = utilv.Retona_Labels_Imagem(fInfo.Name);
                // A file is main when "_P" appears after the first character, for example
                // "12_P.jpg" (index 2); several files can be marked main if several names contain
                // it.
                var imageMain = fInfo.Name.IndexOf("_P") > 0;

                // Url is plain concatenation of the base and the file name, so
                // FENVETOR_VTEX_DOWNLOAD_IMAGE must end with the separator the server expects.
                var file = new SkuFilePost
                {
                    IsMain = imageMain,
                    Label = labels,
                    Name = Path.GetFileNameWithoutExtension(fInfo.Name),
                    Text = string.Empty,
                    Url = sUrlBase + fInfo.Name,
                    Position = posicao++,
                };

                // Registration is per SKU code; the position counter was already incremented in
                // the initializer, so a failure here still consumed that number before returning.
                var erroApi = SkuFiles.Upload(_client, iCodigoResumido, file);
                if (erroApi != null)
                {
                    return erroApi;
                }
            }

            return null;
        }

        /// <summary>Envia um arquivo local ao FTP VTEX via Chilkat.</summary>
        private static Exception Upload_Ftp(FileInfo info, string sCaminhoLocal, string sFtpHost, string sFtpUsuario, string sFtpSenha)
        {
            // A new FTP session is opened and closed for every file, so each upload connects,
            // changes directory and disconnects on its own.
            var ftp = new Ftp2();
            ftp.Hostname = sFtpHost;
            ftp.Username = sFtpUsuario;
            ftp.Password = sFtpSenha;

            if (!ftp.Connect())
            {
                return new Exception("FTP connect falhou: " + ftp.LastErrorText);
            }

            // Files always go to the fixed remote folder "/vtex/"; every failure after a
            // successful connect disconnects before returning.
            if (!ftp.ChangeRemoteDir("/vtex/"))
            {
                ftp.Disconnect();
                return new Exception("FTP chdir falhou: " + ftp.LastErrorText);
            }

            // The name is joined to the configured image folder with Path.Combine, so the folder
            // may end with a separator or not.
            var caminhoArq = Path.Combine(sCaminhoLocal, info.Name);
            // The remote file keeps the local name, which is what Url in Processar_Imagens relies
            // on.
            if (!ftp.PutFile(caminhoArq, info.Name))
            {
                ftp.Disconnect();
                return new Exception("FTP upload falhou (" + info.Name + "): " + ftp.LastErrorText);
            }

            ftp.Disconnect();
            return null;
        }

        // =====================================================================
        // Designer (helpers privados)
        // =====================================================================

        /// <summary>Obtém o valor de campo existente pelo nome ou cria um novo no VTEX.</summary>
        private Exception Obter_Ou_Criar_Designer(string sDesigner, List<SpecificationValueItem> lista, out int iFieldValueId)
        {
            // The match ignores case and trims only the incoming name, so " Ana " matches a stored
            // "ana" but a stored value with surrounding spaces is not matched.
            var existente = lista.FirstOrDefault(x =>
                string.Equals(x.Value, sDesigner.Trim(), StringComparison.OrdinalIgnoreCase));

            if (existente != null)
            {
                iFieldValueId = existente.FieldValueId;

                // atualiza o texto do valor existente
                var put = new SpecificationValuePut
                {
                    FieldId = DESIGNER_FIELD_ID,
                    Name = sDesigner,
                    Text = sDesigner,
                    IsActive = true,
                    Position = existente.Position,
                };
                // The existing id and position are kept, and the method returns null after this
                // call, so Subir_Designer goes on to link with that id.
                SpecificationValues.Update(_client, iFieldValueId, put);

                return null;
            }

            // não existe — cria novo
            var position = lista.Any() ? lista.Max(x => x.Position) + 1 : 1;

            var post = new SpecificationValuePost
            {
                FieldId = DESIGNER_FIELD_ID,
                Name = sDesigner,
                Text = sDesigner,
                IsActive = true,
                Position = position,
            };

            // On any failure the out id is set to 0, so callers must check the returned exception
            // before using it.
            var errCriar = SpecificationValues.Create(_client, post, out var result);
            if (errCriar != null)
            {
                iFieldValueId = 0;
                return errCriar;
            }

            // A response without an id, or with id 0, is treated as a failure because linking
            // needs a real value id.
            if (result == null || result.FieldValueId == 0)
            {
                iFieldValueId = 0;
                return new Exception("API não retornou o ID do designer criado.");
            }

            iFieldValueId = result.FieldValueId;
            return null;
        }

        /// <summary>Vincula o valor do dropdown ao produto.</summary>
        private Exception Vincular_Especificacao_Combo(int iProductId, int iFieldId, int iFieldValueId)
        {
            // Thin pass-through kept so Subir_Designer reads as a sequence of named steps; the API
            // wrapper does the request.
            return ProductSpecifications.UpdateCombo(_client, iProductId, iFieldId, iFieldValueId);
        }

        /// <summary>
        /// Grava o texto diretamente no campo texto livre (HTML) do produto.
        /// </summary>
        private Exception Vincular_Especificacao_Html(int iProductId, int iFieldId, string sText)
        {
            // Writes the text as-is into the field, so whatever VTEX renders for that field
            // receives sDesignerUrl unchanged.
            return ProductSpecifications.UpdateHtml(_client, iProductId, iFieldId, sText);
        }

        // =====================================================================
        // Montadores de payload
        // =====================================================================

        /// <summary>
        /// Monta o payload de produto — usado tanto por Integra_Produto quanto por Ativar_Produto.
        /// </summary>
        private static ProductPost MontarProductPost(clsProduto objProd, Produto_Ex objProdEx, bool bTipoCategoria)
        {
            // The name joins two extended-product fields with a space and is reused for Name,
            // Title, MetaTagDescription and the link id.
            var sNome = objProdEx.Tipr_desc + " " + objProdEx.Prext_varchar_01;

            // DescriptionShort = "Assinado por" + designer, ou o nome quando não há designer
            var sDescriptionShort = string.Empty;
            // Designer must not be null, because Trim is called on it directly; an empty designer
            // makes the short description fall back to the name.
            if (objProd.Designer.Trim() != string.Empty)
            {
                sDescriptionShort = "Assinado por " + objProd.Designer.Trim();
            }
            else
            {
                sDescriptionShort = sNome;
            }

            // For name "Cadeira Alta" and code 123 this gives "cadeira-alta-123"; only spaces are
            // replaced, so two spaces in a row become two hyphens.
            var sLinkId = (sNome.Trim().Replace(' ', '-') + "-" + objProd.Codigo_Resumido.ToString()).ToLower();

            var iCat = 0;
            // bTipoCategoria picks which store category code of the product type is used; a null
            // type, null code or non-numeric text leaves 0, which becomes a null CategoryId below.
            int.TryParse(
                bTipoCategoria
                    ? objProd.Tipo_Produto?.Codigo_Loja_Virtual_02
                    : objProd.Tipo_Produto?.Codigo_Loja_Virtual_01,
                out iCat);

            var iBrand = 0;
            // Brand follows the same rule: anything that does not parse to a positive number is
            // sent as a null BrandId.
            int.TryParse(objProd.Linha_Produto?.loja_virtual_codigo?.ToString(), out iBrand);

            // IsActive comes from Loja_Virtual_Enviar here, so unlike the SKU, a product created
            // or updated by Integra_Produto is already active when flagged.
            return new ProductPost
            {
                Id = objProd.Codigo_Resumido,
                Name = sNome,
                CategoryId = iCat > 0 ? iCat : (int?)null,
                BrandId = iBrand > 0 ? iBrand : (int?)null,
                LinkId = sLinkId,
                RefId = objProd.Codigo_Resumido.ToString(),
                SupplierId = 2,
                TaxCode = objProd.NCM,
                Description = string.Empty,
                DescriptionShort = sDescriptionShort,
                MetaTagDescription = sNome,
                Title = sNome,
                ReleaseDate = objProdEx.Data_Compra,
                ShowWithoutStock = true,
                IsVisible = true,
                IsActive = objProd.Loja_Virtual_Enviar,
            };
        }

        /// <summary>
        /// Monta o payload de criação de SKU — usado quando o SKU ainda não existe no VTEX.
        /// </summary>
        private static SkuPost MontarSkuPost(clsProduto objProd, bool bTipoCategoria, DateTime dtAtual)
        {
            // Id and ProductId are both Codigo_Resumido, so each product has exactly one SKU
            // sharing its number, and the SKU's name and reference are that number as text.
            return new SkuPost
            {
                Id = objProd.Codigo_Resumido,
                ProductId = objProd.Codigo_Resumido,
                IsActive = false,
                ActivateIfPossible = true,

                Name = objProd.Codigo_Resumido.ToString(),
                RefId = objProd.Codigo_Resumido.ToString(),

                PackagedHeight = (decimal)0.10,
                PackagedLength = (decimal)0.10,
                PackagedWidth = (decimal)0.10,
                PackagedWeightKg = (decimal)0.10,

                Height = objProd.Cubagem_Altura > 0 ? Convert.ToDecimal(objProd.Cubagem_Altura) : (decimal)0.20,
                Length = objProd.Cubagem_Comprimento > 0 ? Convert.ToDecimal(objProd.Cubagem_Comprimento) : (decimal)0.20,
                Width = objProd.Cubagem_Largura > 0 ? Convert.ToDecimal(objProd.Cubagem_Largura) : (decimal)0.20,
                WeightKg = (decimal)0.02,
                CubicWeight = 0,

                IsKit = false,
                CreationDate = dtAtual,
                RewardValue = 0,
                EstimatedDateArrival = null,
                ManufacturerCode = string.Empty,
                CommercialConditionId = 1,
                MeasurementUnit = "un",
                UnitMultiplier = 1,

                ModalType = null,
                KitItensSellApart = false,
            };
        }

        /// <summary>Monta o payload de atualização de SKU.</summary>
        private static SkuPut MontarSkuPut(clsProduto objProd, bool bTipoCategoria, DateTime dtAtual)
        {
            // The update body has no Id; the SKU is addressed by the code passed to Skus.Update,
            // and the cast only narrows Codigo_Resumido to int.
            return new SkuPut
            {
                ProductId = (int)objProd.Codigo_Resumido,
                IsActive = objProd.Loja_Virtual_Enviar,
                ActivateIfPossible = true,

                Name = objProd.Codigo_Resumido.ToString(),
                RefId = objProd.Codigo_Resumido.ToString(),

                PackagedHeight = (decimal)0.10,
                PackagedLength = (decimal)0.10,
                PackagedWidth = (decimal)0.10,
                PackagedWeightKg = (decimal)0.10,

                Height = objProd.Cubagem_Altura > 0 ? Convert.ToDecimal(objProd.Cubagem_Altura) : (decimal)0.20,
                Length = objProd.Cubagem_Comprimento > 0 ? Convert.ToDecimal(objProd.Cubagem_Comprimento) : (decimal)0.20,
                Width = objProd.Cubagem_Largura > 0 ? Convert.ToDecimal(objProd.Cubagem_Largura) : (decimal)0.20,
                WeightKg = (decimal)0.02,
                CubicWeight = 0,

                IsKit = false,
                CreationDate = dtAtual,
                RewardValue = 0,
                EstimatedDateArrival = null,
                ManufacturerCode = string.Empty,
                CommercialConditionId = 1,
                MeasurementUnit = "un",
                UnitMultiplier = 1,

                ModalType = null,
                KitItensSellApart = false,
            };
        }

        // =====================================================================
        // Excel — Montadores de payload
        // =====================================================================

        /// <summary>Monta o payload de produto a partir de clsProduct_Excel_Vtex (campos flat da planilha).</summary>
        private static ProductPost MontarProductPost_Excel(clsProduct_Excel_Vtex objProd, bool bTipoCategoria)
        {
            // The spreadsheet supplies a single description, used as the name and also as both
            // descriptions, the title and the meta description.
            var sNome = objProd.Descricao;
            var sLinkId = (sNome.Trim().Replace(' ', '-') + "-" + objProd.Codigo_Resumido.ToString()).ToLower();

            var iCat = 0;
            // The category comes from one spreadsheet field whatever bTipoCategoria is; text that
            // does not parse to a positive number gives a null CategoryId.
            int.TryParse(objProd.Codigo_Loja_Virtual_Categoria_Vtex, out iCat);

            return new ProductPost
            {
                Id = objProd.Codigo_Resumido,
                Name = sNome,
                CategoryId = iCat > 0 ? iCat : (int?)null,
                BrandId = objProd.Linha_Produto_ID,
                LinkId = sLinkId,
                RefId = objProd.Codigo_Resumido.ToString(),
                SupplierId = 2,
                TaxCode = string.Empty,
                Description = sNome,
                DescriptionShort = sNome,
                MetaTagDescription = sNome,
                Title = sNome,
                ReleaseDate = DateTime.Now,
                ShowWithoutStock = true,
                IsVisible = true,
                IsActive = objProd.Loja_Virtual_Enviar
            };
        }

        /// <summary>Monta o payload de criação de SKU a partir de clsProduct_Excel_Vtex.</summary>
        private static SkuPost MontarSkuPost_Excel(clsProduct_Excel_Vtex objProd, bool bTipoCategoria, DateTime dtAtual)
        {
            // Same SKU shape as MontarSkuPost; the spreadsheet dimensions are already decimal, so
            // no conversion is needed before the positive-or-0.20 rule.
            return new SkuPost
            {
                Id = objProd.Codigo_Resumido,
                ProductId = objProd.Codigo_Resumido,
                IsActive = false,
                ActivateIfPossible = true,

                Name = objProd.Codigo_Resumido.ToString(),
                RefId = objProd.Codigo_Resumido.ToString(),

                PackagedHeight = (decimal)0.10,
                PackagedLength = (decimal)0.10,
                PackagedWidth = (decimal)0.10,
                PackagedWeightKg = (decimal)0.10,

                Height = objProd.Cubagem_Altura > 0 ? objProd.Cubagem_Altura : (decimal)0.20,
                Length = objProd.Cubagem_Comprimento > 0 ? objProd.Cubagem_Comprimento : (decimal)0.20,
                Width = objProd.Cubagem_Largura > 0 ? objProd.Cubagem_Largura : (decimal)0.20,
                WeightKg = (decimal)0.02,
                CubicWeight = 0,

                IsKit = false,
                CreationDate = dtAtual,
                RewardValue = 0,
                EstimatedDateArrival = null,
                ManufacturerCode = string.Empty,
                CommercialConditionId = 1,
                MeasurementUnit = "un",
                UnitMultiplier = 1,

                ModalType = null,
                KitItensSellApart = false,
            };
        }

        /// <summary>Monta o payload de atualização de SKU a partir de clsProduct_Excel_Vtex.</summary>
        private static SkuPut MontarSkuPut_Excel(clsProduct_Excel_Vtex objProd, bool bTipoCategoria, DateTime dtAtual)
        {
            // Mirrors MontarSkuPut for spreadsheet rows; IsActive follows Loja_Virtual_Enviar and
            // is overridden by the Excel integrate and activate methods.
            return new SkuPut
            {
                ProductId = (int)objProd.Codigo_Resumido,
                IsActive = objProd.Loja_Virtual_Enviar,
                ActivateIfPossible = true,

                Name = objProd.Codigo_Resumido.ToString(),
                RefId = objProd.Codigo_Resumido.ToString(),

                PackagedHeight = (decimal)0.10,
                PackagedLength = (decimal)0.10,
                PackagedWidth = (decimal)0.10,
                PackagedWeightKg = (decimal)0.10,

                Height = objProd.Cubagem_Altura > 0 ? objProd.Cubagem_Altura : (decimal)0.20,
                Length = objProd.Cubagem_Comprimento > 0 ? objProd.Cubagem_Comprimento : (decimal)0.20,
                Width = objProd.Cubagem_Largura > 0 ? objProd.Cubagem_Largura : (decimal)0.20,
                WeightKg = (decimal)0.02,
                CubicWeight = 0,

                IsKit = false,
                CreationDate = dtAtual,
                RewardValue = 0,
                EstimatedDateArrival = null,
                ManufacturerCode = string.Empty,
                CommercialConditionId = 1,
                MeasurementUnit = "un",
                UnitMultiplier = 1,

                ModalType = null,
                KitItensSellApart = false,
            };
        }
    }
}
