using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Linq;

using BriveVan.Objetos.Backup;

namespace BriveVan.Negocios.Backup.RUN_BACKUP.Destinos
{
    /// <summary>
    /// Destino S3, da AWS ou qualquer compatível (Wasabi, Backblaze B2, MinIO, Cloudflare R2), pelo Chilkat.Http;
    /// arquivo grande vai em partes pelo Chilkat.Rest.
    /// </summary>
    internal class clsDestino_S3 : IDestino_Backup, IDisposable
    {
        /// <summary>
        /// Do 100 MiB pra cima o envio vai em partes.
        /// </summary>
        private const long cntLimite_Envio_Unico = 100L * 1024 * 1024;

        /// <summary>
        /// 64 MiB por parte (pelo menos isso, mais se o arquivo estourar 10.000 partes).
        /// </summary>
        private const long cntTamanho_Parte = 64L * 1024 * 1024;

        // 10.000 partes é o máximo no S3.
        private const int cntMaximo_Partes = 10000;

        // tentativas por parte antes de desistir do envio
        private const int cntTentativas_Parte = 3;

        /// <summary>
        /// Endpoint, bucket, região e chaves do destino.
        /// </summary>
        private readonly clsBackup_Destino_Parametros myParametros;
        public clsBackup_Destino Destino { get; private set; }

        public string Aviso_Conexao { get { return string.Empty; } }

        /// <summary>
        /// Só a linha de envio em partes; PUT único fica em branco.
        /// </summary>
        public string Detalhe_Envio { get; private set; } = string.Empty;

        private Chilkat.Http myHttp = null;

        // secret key, guardada pro _Erro trocá-la por ***.
        private string mySecreta = string.Empty;

        /// <summary>
        /// Prefixo com barra pronto pra concatenar nas chaves; o Caminho do Destino vira pasta dentro do bucket.
        /// </summary>
        private string myPrefixo = string.Empty;

        /// <summary>
        /// Lê os parâmetros e monta o prefixo; nada abre aqui.
        /// </summary>
        public clsDestino_S3(clsBackup_Destino objDestino)
        {
            Destino = objDestino;

            myParametros = clsBackup_Destino_Parametros.Ler(objDestino.Parametros);

            // Example: "\backups\loja\" becomes "backups/loja", and the prefix is "backups/loja/".
            // An empty path or "." puts keys at the bucket root.
            string sCaminho = (objDestino.Caminho ?? string.Empty).Trim().Replace('\\', '/').Trim('/');

            myPrefixo = (sCaminho.Length == 0 || sCaminho == ".") ? string.Empty : sCaminho + "/";
        }

        /// <summary>
        /// Endpoint e bucket pro relatório; sem credencial.
        /// </summary>
        public string Descricao
        {
            // TrimEnd removes the trailing slash left by the prefix or by an empty prefix.
            get { return ("S3 " + _Endpoint() + "/" + myParametros.Bucket + "/" + myPrefixo).TrimEnd('/'); }
        }

        /// <summary>
        /// Abre endpoint, chaves e região, e testa o acesso com uma listagem no bucket.
        /// </summary>
        /// <exception cref="IOException">Endpoint ou bucket vazio, ou listagem no bucket recusada.</exception>
        public void Conectar()
        {

            if (myParametros.Host.Trim().Length == 0)
            {
                throw new IOException("o destino S3 não tem endpoint informado");
            }

            if (myParametros.Bucket.Trim().Length == 0)
            {
                throw new IOException("o destino S3 não tem bucket informado");
            }

            mySecreta = Destino.Senha_Definida ? Destino.Senha : string.Empty;

            myHttp = new Chilkat.Http();

            myHttp.AwsEndpoint = _Endpoint();

            // região é o escopo da assinatura SigV4
            if (myParametros.Regiao.Trim().Length > 0)
            {
                myHttp.AwsRegion = myParametros.Regiao.Trim();
            }

            myHttp.AwsAccessKey = myParametros.Usuario.Trim();
            myHttp.AwsSecretKey = mySecreta;

            // todo endpoint compatível aceita SigV4
            myHttp.AwsSignatureVersion = 4;

            // max-keys=1 makes the access check as small as possible. A null result means the
            // request failed: bad key, wrong region or missing bucket.
            if (myHttp.S3_ListBucketObjects(_Bucket() + "?max-keys=1") == null)
            {
                throw new IOException("não foi possível acessar o bucket " + myParametros.Bucket + " (" + _Erro() + ")");
            }
        }

        /// <summary>
        /// S3 não tem pasta: o prefixo faz parte da chave.
        /// </summary>
        public void Garantir_Pasta() { }

        /// <summary>
        /// Prefixo + nome: a chave do objeto.
        /// </summary>
        public string Caminho_Completo(string sArquivo)
        {
            return myPrefixo + sArquivo;
        }

        /// <summary>
        /// Tamanho do objeto, pela listagem do bucket com a chave como prefixo.
        /// </summary>
        /// <returns>tamanho em bytes, ou -1 se o objeto não existe.</returns>
        public long Tamanho(string sCaminho_Completo)
        {

            // The listing is by prefix, so "a.zip" also matches "a.zip.old". The loop below keeps
            // only an exact match.
            string sXml = myHttp.S3_ListBucketObjects(_Bucket() + "?prefix=" + Uri.EscapeDataString(sCaminho_Completo));

            if (sXml == null)
            {
                throw new IOException("não foi possível consultar " + sCaminho_Completo + " no bucket (" + _Erro() + ")");
            }

            foreach (XElement oConteudo in XDocument.Parse(sXml).Descendants().Where(e => e.Name.LocalName == "Contents"))
            {

                string sChave = oConteudo.Elements().FirstOrDefault(e => e.Name.LocalName == "Key")?.Value;

                // o prefixo pode trazer outras chaves; vale só a igual
                if (!string.Equals(sChave, sCaminho_Completo, StringComparison.Ordinal)) continue;

                string sTamanho = oConteudo.Elements().FirstOrDefault(e => e.Name.LocalName == "Size")?.Value;

                // A matching key without a readable Size throws instead of returning -1, so a
                // corrupt reply is not read as "missing" and followed by a new upload.
                if (!long.TryParse(sTamanho, out long lTamanho))
                {
                    throw new IOException("o bucket não informou o tamanho de " + sCaminho_Completo);
                }

                return lTamanho;
            }

            return -1;
        }

        /// <summary>
        /// Acima de 100 MiB envia em partes; abaixo, PUT único com uma segunda tentativa. Confere o tamanho no bucket depois.
        /// </summary>
        public void Enviar(string sOrigem, string sArquivo)
        {

            string sChave = Caminho_Completo(sArquivo);

            long lTamanho = new FileInfo(sOrigem).Length;

            // Cleared first so a single PUT does not report the part count left over from an
            // earlier multipart upload.
            Detalhe_Envio = string.Empty;

            // Checked before any branch, so neither the single PUT nor the multipart upload
            // overwrites an existing object.
            if (Tamanho(sChave) >= 0)
            {
                throw new IOException("já existe " + sChave + " no bucket; o serviço não sobrescreve backup");
            }

            if (lTamanho > cntLimite_Envio_Unico)
            {
                // The detail text starts with a space so it can be appended straight onto a report
                // line.
                Detalhe_Envio = string.Format(" em {0} partes", _Enviar_Em_Partes(sOrigem, sChave, lTamanho));
            }
            else if (!myHttp.S3_UploadFile(sOrigem, "application/octet-stream", _Bucket(), sChave))
            {

                // segunda tentativa
                string sErro = _Erro();

                if (!myHttp.S3_UploadFile(sOrigem, "application/octet-stream", _Bucket(), sChave))
                {
                    throw new IOException("o envio falhou, também na segunda tentativa (" + sErro + ")");
                }
            }

            // medição pelo próprio bucket
            long lTamanhoRemoto = Tamanho(sChave);

            if (lTamanhoRemoto != lTamanho)
            {
                throw new IOException("no bucket, o arquivo ficou com " + (lTamanhoRemoto < 0 ? "tamanho desconhecido" : clsRUN_BACKUP.Tamanho_Legivel(lTamanhoRemoto)) +
                                       " e o original tem " + clsRUN_BACKUP.Tamanho_Legivel(lTamanho));
            }
        }

        /// <summary>
        /// Multipart por REST puro no Chilkat.Rest; em falha, aborta o envio em curso pra não deixar partes no bucket.
        /// </summary>
        /// <returns>Número de partes enviadas.</returns>
        private int _Enviar_Em_Partes(string sOrigem, string sChave, long lTamanho)
        {

            // 10.000 partes é o máximo do S3.
            long lTamanhoParte = Math.Max(cntTamanho_Parte, (lTamanho + cntMaximo_Partes - 1) / cntMaximo_Partes);

            // Rounding up lets the last part be shorter: 150 MiB in 64 MiB parts gives 3 parts,
            // the last one 22 MiB.
            int iPartes = (int)((lTamanho + lTamanhoParte - 1) / lTamanhoParte);

            string sCaminhoRest = _Caminho_Rest(sChave);

            Chilkat.Rest oRest = _Abrir_Rest();

            // Stays null until the start succeeds and is set back to null after the complete step,
            // so finally aborts only an upload that was started and not finished.
            string sUploadId = null;

            try
            {
                // início do multipart: a resposta é XML e carrega o UploadId que toda parte tem que referenciar.
                oRest.ClearAllQueryParams();
                oRest.AddQueryParam("uploads", string.Empty);

                string sRespostaInicio = oRest.FullRequestNoBody("POST", sCaminhoRest);

                if (!oRest.LastMethodSuccess || oRest.ResponseStatusCode != 200)
                {
                    throw new IOException("o bucket não aceitou iniciar o envio em partes (" + _Erro_Rest(oRest, sRespostaInicio) + ")");
                }

                sUploadId = _Valor_Xml(sRespostaInicio, "UploadId");

                if (string.IsNullOrEmpty(sUploadId))
                {
                    throw new IOException("o bucket não devolveu o identificador do envio em partes (UploadId)");
                }

                var oRespostasETag = new System.Collections.Generic.List<string>();

                for (int i = 1; i <= iPartes; i++)
                {

                    string sETag = null;
                    // Holds the failure from the last attempt for the error message. A successful
                    // part never uses it.
                    string sUltimaFalha = string.Empty;

                    for (int iTentativa = 1; iTentativa <= cntTentativas_Parte && sETag == null; iTentativa++)
                    {
                        // cada parte é um trecho do arquivo de origem; SourceFilePartSize é inteiro de 32 bits, por isso o (int).
                        var oParteStream = new Chilkat.Stream();

                        oParteStream.SourceFile = sOrigem;
                        // The cast is safe while the part size fits in an int. That needs a file
                        // under about 20 TiB, with the 10,000-part limit.
                        oParteStream.SourceFilePartSize = (int)lTamanhoParte;
                        // SourceFilePart counts from zero, but S3 partNumber counts from 1. Part i
                        // reads slice i-1.
                        oParteStream.SourceFilePart = i - 1;

                        oRest.ClearAllQueryParams();
                        oRest.AddQueryParam("partNumber", i.ToString());
                        oRest.AddQueryParam("uploadId", sUploadId);

                        string sRespostaParte = oRest.FullRequestStream("PUT", sCaminhoRest, oParteStream);

                        oParteStream.Dispose();

                        if (oRest.LastMethodSuccess && oRest.ResponseStatusCode == 200)
                        {
                            // o ETag de cada parte entra na lista do CompleteMultipartUpload.
                            string sETagParte = oRest.ResponseHdrByName("ETag");

                            if (oRest.LastMethodSuccess && !string.IsNullOrEmpty(sETagParte))
                            {
                                sETag = sETagParte;
                            }
                            else
                            {
                                sUltimaFalha = "o bucket não devolveu o ETag da parte";
                            }
                        }
                        else
                        {
                            sUltimaFalha = _Erro_Rest(oRest, sRespostaParte);
                        }
                    }

                    if (sETag == null)
                    {
                        throw new IOException(string.Format("a parte {0} de {1} falhou {2} vezes ({3})", i, iPartes, cntTentativas_Parte, sUltimaFalha));
                    }

                    oRespostasETag.Add(sETag);
                }

                // a lista de partes vai no corpo do CompleteMultipartUpload.
                var oCorpo = new StringBuilder("<CompleteMultipartUpload>");

                // ETags are added in loop order, so position i+1 in the body is always the same
                // partNumber they were uploaded with.
                for (int i = 0; i < oRespostasETag.Count; i++)
                {
                    // ETags come back in quotes. Escape keeps them valid XML in the body.
                    oCorpo.Append(string.Format("<Part><PartNumber>{0}</PartNumber><ETag>{1}</ETag></Part>", i + 1, System.Security.SecurityElement.Escape(oRespostasETag[i])));
                }

                oCorpo.Append("</CompleteMultipartUpload>");

                oRest.ClearAllQueryParams();
                oRest.AddQueryParam("uploadId", sUploadId);

                string sRespostaFim = oRest.FullRequestString("POST", sCaminhoRest, oCorpo.ToString());

                // S3 can answer the complete request with 200 and still put an <Error> in the
                // body, so the body is checked too.
                if (!oRest.LastMethodSuccess || oRest.ResponseStatusCode != 200 || (sRespostaFim ?? string.Empty).Contains("<Error>"))
                {
                    throw new IOException(string.Format("o bucket não aceitou juntar as {0} partes ({1})", iPartes, _Erro_Rest(oRest, sRespostaFim)));
                }

                // The upload is finished, so this keeps the finally block from aborting a
                // completed object.
                sUploadId = null;

                return iPartes;
            }
            finally
            {
                // envio não concluído é abortado: partes esquecidas no bucket seguem ocupando espaço.
                if (sUploadId != null)
                {
                    try
                    {
                        oRest.ClearAllQueryParams();
                        oRest.AddQueryParam("uploadId", sUploadId);

                        // Aborting the upload frees the stored parts. Errors are swallowed so the
                        // original exception still reaches the caller.
                        oRest.FullRequestNoBody("DELETE", sCaminhoRest);
                    }
                    catch { }
                }

                try
                {
                    oRest.Disconnect(2000);

                    oRest.Dispose();
                }
                catch { }
            }
        }

        /// <summary>
        /// Conexão TLS ao endpoint, com a mesma credencial AWS do Chilkat.Http.
        /// </summary>
        private Chilkat.Rest _Abrir_Rest()
        {
            var oRest = new Chilkat.Rest();

            // Always port 443 with TLS. Multipart does not use any custom port from the
            // parameters.
            if (!oRest.Connect(_Endpoint(), 443, true, true))
            {
                string sErroConexao = clsRUN_BACKUP.Resumo_Chilkat(oRest.LastErrorText);

                oRest.Dispose();

                throw new IOException("não foi possível conectar ao endpoint para o envio em partes (" + sErroConexao + ")");
            }

            var oAuth = new Chilkat.AuthAws();

            oAuth.AccessKey = myParametros.Usuario.Trim();
            oAuth.SecretKey = mySecreta;

            // serviço "s3"; região em branco vira "us-east-1"
            oAuth.ServiceName = "s3";
            // SigV4 needs a region in the signing scope. Chilkat.Http leaves it unset when the
            // region is blank, but the REST signature needs a value.
            oAuth.Region = myParametros.Regiao.Trim().Length > 0 ? myParametros.Regiao.Trim() : "us-east-1";

            oRest.SetAuthAws(oAuth);

            // bucket com nome válido como subdomínio vai no host; os demais, no caminho
            oRest.Host = _Bucket_Dns() ? _Bucket() + "." + _Endpoint() : _Endpoint();

            return oRest;
        }

        /// <summary>
        /// Caminho da chave, com o bucket na frente quando ele não vai no host.
        /// </summary>
        private string _Caminho_Rest(string sChave)
        {
            return (_Bucket_Dns() ? string.Empty : "/" + _Bucket()) + "/" + sChave;
        }

        /// <summary>
        /// Nome de bucket que serve como subdomínio do endpoint.
        /// </summary>
        private bool _Bucket_Dns()
        {
            // 3 to 63 characters, lowercase letters, digits and hyphens, with no hyphen at either
            // end. Names with dots or uppercase go in the path.
            return Regex.IsMatch(_Bucket(), "^[a-z0-9][a-z0-9-]{1,61}[a-z0-9]$");
        }

        /// <summary>
        /// Valor do 1º elemento com esse nome no XML da resposta; null se não houver ou o XML for inválido.
        /// </summary>
        private static string _Valor_Xml(string sXml, string sElemento)
        {
            try
            {
                return XDocument.Parse(sXml ?? string.Empty).Descendants().FirstOrDefault(e => e.Name.LocalName == sElemento)?.Value;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Resumo de falha na resposta: Code e Message do XML de erro, o erro do Chilkat, ou o status em resposta de erro sem detalhe.
        /// </summary>
        private string _Erro_Rest(Chilkat.Rest objRest, string sResposta)
        {
            string sCodigo = _Valor_Xml(sResposta, "Code");
            string sMensagem = _Valor_Xml(sResposta, "Message");

            // Priority order: the S3 XML error if it has a code or message, then Chilkat's text if
            // the call itself failed, else just the HTTP status.
            string sErro = !(string.IsNullOrWhiteSpace(sCodigo) && string.IsNullOrWhiteSpace(sMensagem)) ? string.Format("HTTP {0}: {1} {2}", objRest.ResponseStatusCode, sCodigo, sMensagem).Trim() : !objRest.LastMethodSuccess ? clsRUN_BACKUP.Resumo_Chilkat(objRest.LastErrorText) : string.Format("HTTP {0}", objRest.ResponseStatusCode);

            // a secret pode voltar ecoada em mensagem de erro.
            return (mySecreta.Length > 0) ? sErro.Replace(mySecreta, "***") : sErro;
        }

        /// <summary>
        /// Apaga o objeto do bucket.
        /// </summary>
        /// <exception cref="IOException">Remoção recusada, com o erro do bucket.</exception>
        public void Apagar(string sCaminho_Completo)
        {
            if (!myHttp.S3_DeleteObject(_Bucket(), sCaminho_Completo))
            {
                throw new IOException(_Erro());
            }
        }

        /// <summary>
        /// Grava, lista e apaga um objeto de prova.
        /// </summary>
        public string Testar_Gravacao()
        {

            // A GUID in the name keeps the test object from colliding with backups or with other
            // tests.
            string sLocal = Path.Combine(Path.GetTempPath(), string.Format("caltarix_teste_backup_{0:N}.tmp", Guid.NewGuid()));

            string sChave = Caminho_Completo(Path.GetFileName(sLocal));

            try
            {

                File.WriteAllText(sLocal, "Arquivo de prova do teste do serviço de backup do ERP. Pode ser apagado.");

                if (!myHttp.S3_UploadFile(sLocal, "text/plain", _Bucket(), sChave))
                {
                    return "a access key não consegue gravar no bucket (" + _Erro() + ").";
                }

                // Tamanho uses the listing, the same check used after real copies, so an object
                // that does not show up there means copies could not be verified.
                if (Tamanho(sChave) < 0)
                {
                    return "o arquivo de prova foi enviado, mas não aparece na listagem do bucket; a conferência das cópias e a retenção dependem dela.";
                }

                if (!myHttp.S3_DeleteObject(_Bucket(), sChave))
                {
                    return "a access key grava, mas não consegue apagar (" + _Erro() +
                           "); sem apagar, a retenção não funciona. Apague " + sChave + " à mão.";
                }

                return string.Empty;
            }
            catch (IOException e)
            {
                return e.Message;
            }
            finally
            {
                try
                {
                    File.Delete(sLocal);
                }
                catch { }
            }
        }

        /// <summary>
        /// Libera o Chilkat.Http e esquece a secret.
        /// </summary>
        public void Dispose()
        {

            if (myHttp == null)
            {
                return;
            }

            try
            {
                myHttp.Dispose();
            }
            finally
            {
                myHttp = null;

                mySecreta = string.Empty;
            }
        }

        private string _Bucket()
        {
            return myParametros.Bucket.Trim();
        }

        // o endpoint genérico do Wasabi, com região informada fora de us-east-1, vira o endpoint daquela região.
        private string _Endpoint()
        {
            string sHost = myParametros.Host.Trim();
            string sRegiao = myParametros.Regiao.Trim();

            if (string.Equals(sHost, "s3.wasabisys.com", StringComparison.OrdinalIgnoreCase) &&
                sRegiao.Length > 0 && !string.Equals(sRegiao, "us-east-1", StringComparison.OrdinalIgnoreCase))
            {
                return "s3." + sRegiao.ToLowerInvariant() + ".wasabisys.com";
            }

            return sHost;
        }

        private string _Erro()
        {
            string sErro = string.Empty;

            try
            {
                // em erro HTTP, o corpo da resposta compatível com AWS traz Code e Message.
                string sRespostaHttp = myHttp?.LastResponseBody ?? string.Empty;

                // Only a body that looks like XML is parsed. A parse failure is swallowed and
                // falls back to LastErrorText.
                if (sRespostaHttp.TrimStart().StartsWith("<"))
                {
                    var oDoc = XDocument.Parse(sRespostaHttp);

                    string sCodigo = oDoc.Descendants().FirstOrDefault(e => e.Name.LocalName == "Code")?.Value;
                    string sMensagem = oDoc.Descendants().FirstOrDefault(e => e.Name.LocalName == "Message")?.Value;

                    if (!string.IsNullOrWhiteSpace(sCodigo) || !string.IsNullOrWhiteSpace(sMensagem))
                    {
                        sErro = string.Format("HTTP {0}: {1} {2}", myHttp.LastStatus, sCodigo, sMensagem).Trim();
                    }
                }
            }
            catch { }

            if (sErro.Length == 0)
            {
                // sem resposta em XML, vale o LastErrorText do Chilkat.
                sErro = clsRUN_BACKUP.Resumo_Chilkat(myHttp?.LastErrorText);
            }

            // Applied to both sources of the message, because either one may echo the secret key.
            return (mySecreta.Length > 0) ? sErro.Replace(mySecreta, "***") : sErro;
        }
    }
}
