using System;
using System.IO;
using System.Text;
using System.Collections.Generic;
using System.Security;
using System.Linq;
using System.Xml.Linq;
using BriveVan.Objetos.Backup;

namespace BriveVan.Negocios.Backup.RUN_BACKUP.Destinos
{
    /// <summary>
    /// Destino em bucket S3 (AWS, Wasabi, MinIO ou qualquer S3-compatível), via Chilkat Http com
    /// assinatura S3 versão 4. Arquivos até o limite vão num único envio; acima dele, em partes
    /// (multipart upload) via Chilkat Rest.
    /// </summary>
    internal class clsDestino_S3 : IDestino_Backup, IDisposable
    {
        // Acima de 100 MiB o envio é em partes de pelo menos 64 MiB, no máximo 10000 partes, cada
        // uma com até 3 tentativas.
        private const long cntLimite_Envio_Unico = 104857600;
        private const long cntTamanho_Parte = 67108864;
        private const int cntMaximo_Partes = 10000;
        private const int cntTentativas_Parte = 3;

        private readonly clsBackup_Destino_Parametros myParametros;
        // Conexão do run; null enquanto não se conectou.
        private Chilkat.Http myHttp;
        // Copiada no Conectar.
        private string mySecreta = string.Empty;
        private string myPrefixo = string.Empty;

        public clsBackup_Destino Destino { get; private set; }
        public string Aviso_Conexao { get => string.Empty; }

        // Quantidade de partes do último envio, para o texto do run.
        public string Detalhe_Envio { get; private set; } = string.Empty;

        public clsDestino_S3(clsBackup_Destino objDestino)
        {
            Destino = objDestino;
            myParametros = clsBackup_Destino_Parametros.Ler(objDestino.Parametros);

            // Caminho do destino é o prefixo dos objetos (vazio ou “.” coloca na raiz do bucket).
            string _sCaminho = (objDestino.Caminho ?? string.Empty).Trim().Replace('\\', '/').Trim('/');
            // "\bk\x\" gives "bk/x/". Both "" and "." give "", which means the bucket root.
            myPrefixo = _sCaminho.Length == 0 || _sCaminho == "." ? string.Empty : _sCaminho + "/";
        }

        /// <summary>
        /// Endpoint "e", bucket "b" and an empty prefix give "S3 e/b".
        /// </summary>
        public string Descricao => ("S3 " + _Endpoint() + "/" + myParametros.Bucket + "/" + myPrefixo).TrimEnd('/');

        public void Conectar()
        {
            if (myParametros.Host.Trim().Length == 0) throw new IOException("o destino S3 não tem endpoint informado");
            if (myParametros.Bucket.Trim().Length == 0) throw new IOException("o destino S3 não tem bucket informado");

            // Kept so both _Erro and _Erro_Rest can mask it, and cleared in Dispose.
            mySecreta = Destino.Senha_Definida ? Destino.Senha : string.Empty;
            myHttp = new Chilkat.Http();
            myHttp.AwsEndpoint = _Endpoint();
            if (myParametros.Regiao.Trim().Length > 0) myHttp.AwsRegion = myParametros.Regiao.Trim();
            myHttp.AwsAccessKey = myParametros.Usuario.Trim();
            myHttp.AwsSecretKey = mySecreta;
            myHttp.AwsSignatureVersion = 4;

            // Listing at most one key is the smallest request that proves the endpoint,
            // credentials and bucket all work. The call returns null on failure.
            if (myHttp.S3_ListBucketObjects(_Bucket() + "?max-keys=1") == null)
                throw new IOException("não foi possível acessar o bucket " + myParametros.Bucket + " (" + _Erro() + ")");
        }

        public void Garantir_Pasta()
        {
            // Bucket plano não tem pasta para criar: o prefixo nasce junto com o objeto.
        }

        public string Caminho_Completo(string sArquivo)
        {
            // Chave do objeto no bucket (o S3 usa "/" na chave).
            return myPrefixo + sArquivo;
        }

        public long Tamanho(string sCaminho_Completo)
        {
            // O listing pelo caminho completo como prefixo traz o objeto; o tamanho sai do <Size>.
            string _sListing = myHttp.S3_ListBucketObjects(_Bucket() + "?prefix=" + Uri.EscapeDataString(sCaminho_Completo));
            if (_sListing == null) throw new IOException("não foi possível consultar " + sCaminho_Completo + " no bucket (" + _Erro() + ")");

            // Namespace XML varia: match pelo nome local dos elementos Contents/Key/Size.
            XDocument _ObjListing = XDocument.Parse(_sListing);
            foreach (XElement _ObjContents in _ObjListing.Descendants().Where(delegate (XElement e) { return e.Name.LocalName == "Contents"; }))
            {
                // Só a chave exata conta; outras chaves com o mesmo prefixo são ignoradas.
                if (string.Equals(_ObjContents.Elements().FirstOrDefault(delegate (XElement e) { return e.Name.LocalName == "Key"; })?.Value, sCaminho_Completo, StringComparison.Ordinal))
                {
                    long _lTamanho;
                    // A present object with a missing or unparsable Size throws, instead of being
                    // reported as absent.
                    if (!long.TryParse(_ObjContents.Elements().FirstOrDefault(delegate (XElement e) { return e.Name.LocalName == "Size"; })?.Value, out _lTamanho))
                        throw new IOException("o bucket não informou o tamanho de " + sCaminho_Completo);
                    return _lTamanho;
                }
            }
            return -1;
        }

        public void Enviar(string sOrigem, string sArquivo)
        {
            string _sDestino = Caminho_Completo(sArquivo);

            // Não sobrescreve: se o objeto já existe, o envio é recusado.
            long _lOriginal = new FileInfo(sOrigem).Length;
            // Reset first so a failed upload never reports the part count of an earlier one.
            Detalhe_Envio = string.Empty;
            if (Tamanho(_sDestino) >= 0)
                throw new IOException("já existe " + _sDestino + " no bucket; o serviço não sobrescreve backup");

            // Envio único falho é repetido uma vez.
            if (_lOriginal > cntLimite_Envio_Unico)
            {
                Detalhe_Envio = string.Format(" em {0} partes", _Enviar_Em_Partes(sOrigem, _sDestino, _lOriginal));
            }
            else if (!myHttp.S3_UploadFile(sOrigem, "application/octet-stream", _Bucket(), _sDestino))
            {
                // The message carries the first attempt's error, captured before the retry
                // overwrites it.
                string _sErro = _Erro();
                if (!myHttp.S3_UploadFile(sOrigem, "application/octet-stream", _Bucket(), _sDestino))
                    throw new IOException("o envio falhou, também na segunda tentativa (" + _sErro + ")");
            }

            long _lNaNuvem = Tamanho(_sDestino);

            if (_lNaNuvem != _lOriginal)
                throw new IOException("no bucket, o arquivo ficou com " + (_lNaNuvem < 0 ? "tamanho desconhecido" : clsRUN_BACKUP.Tamanho_Legivel(_lNaNuvem)) +
                                      " e o original tem " + clsRUN_BACKUP.Tamanho_Legivel(_lOriginal));
        }

        // Multipart upload: inicia, envia cada parte lida direto do arquivo e junta as partes pelos
        // ETags; se algo falhar, o envio é abortado no bucket. Devolve o número de partes.
        private int _Enviar_Em_Partes(string sOrigem, string sChave, long lTamanho)
        {
            // The part size is at least 64 MiB and grows only when 10000 parts would not be
            // enough. A 1 GiB file (1073741824 bytes) uses 67108864-byte parts. A 1 TiB file uses
            // 109951163-byte parts.
            long lTamanhoParte = Math.Max(cntTamanho_Parte, (lTamanho + cntMaximo_Partes - 1) / cntMaximo_Partes);
            // Ceiling division. 157286400 bytes gives 3 parts of 64, 64 and 22 MiB. Only the last
            // part is smaller, which keeps every other part above the S3 5 MiB minimum.
            int lPartes = (int)((lTamanho + lTamanhoParte - 1) / lTamanhoParte);
            string sCaminho = _Caminho_Rest(sChave);
            Chilkat.Rest objRest = _Abrir_Rest();
            // While this is non-null, the finally block aborts the upload in the bucket.
            string sUploadId = null;
            try
            {
                // 1) Inicia o multipart e recupera o UploadId do XML de resposta.
                objRest.ClearAllQueryParams();
                // POST with an empty "uploads" query parameter starts a multipart upload.
                objRest.AddQueryParam("uploads", string.Empty);
                string sIniciado = objRest.FullRequestNoBody("POST", sCaminho);
                if (!objRest.LastMethodSuccess || objRest.ResponseStatusCode != 200)
                    throw new IOException("o bucket não aceitou iniciar o envio em partes (" + _Erro_Rest(objRest, sIniciado) + ")");
                sUploadId = _Valor_Xml(sIniciado, "UploadId");
                if (string.IsNullOrEmpty(sUploadId))
                    throw new IOException("o bucket não devolveu o identificador do envio em partes (UploadId)");

                // 2) Partes numeradas de 1 a n, cada uma lida do arquivo como stream, com o ETag guardado.
                List<string> listaETags = new List<string>();
                for (int lParte = 1; lParte <= lPartes; lParte++)
                {
                    string sETag = null;
                    string sMotivo = string.Empty;
                    // At most three attempts. The loop stops at the first ETag.
                    for (int lTentativa = 1; lTentativa <= 3 && sETag == null; lTentativa++)
                    {
                        Chilkat.Stream objParte = new Chilkat.Stream();
                        objParte.SourceFile = sOrigem;
                        objParte.SourceFilePartSize = (int)lTamanhoParte;
                        // SourceFilePart counts from 0 while S3 part numbers start at 1. Part n
                        // reads from byte (n-1) × lTamanhoParte.
                        objParte.SourceFilePart = lParte - 1;
                        objRest.ClearAllQueryParams();
                        objRest.AddQueryParam("partNumber", lParte.ToString());
                        objRest.AddQueryParam("uploadId", sUploadId);
                        string sResposta = objRest.FullRequestStream("PUT", sCaminho, objParte);
                        // Disposed on every attempt so the source file is not left open.
                        objParte.Dispose();
                        if (objRest.LastMethodSuccess && objRest.ResponseStatusCode == 200)
                        {
                            string sETagDaParte = objRest.ResponseHdrByName("ETag");
                            if (objRest.LastMethodSuccess && !string.IsNullOrEmpty(sETagDaParte)) sETag = sETagDaParte;
                            else sMotivo = "o bucket não devolveu o ETag da parte";
                        }
                        else
                        {
                            sMotivo = _Erro_Rest(objRest, sResposta);
                        }
                    }
                    if (sETag == null)
                        throw new IOException(string.Format("a parte {0} de {1} falhou {2} vezes ({3})", lParte, lPartes, 3, sMotivo));
                    listaETags.Add(sETag);
                }

                // 3) Fecha o upload juntando as partes na ordem, cada uma com o ETag que o bucket devolveu.
                StringBuilder objXml = new StringBuilder("<CompleteMultipartUpload>");
                for (int lIndice = 0; lIndice < listaETags.Count; lIndice++)
                    objXml.Append(string.Format("<Part><PartNumber>{0}</PartNumber><ETag>{1}</ETag></Part>", lIndice + 1, SecurityElement.Escape(listaETags[lIndice])));
                objXml.Append("</CompleteMultipartUpload>");
                objRest.ClearAllQueryParams();
                objRest.AddQueryParam("uploadId", sUploadId);
                string sMontado = objRest.FullRequestString("POST", sCaminho, objXml.ToString());
                // S3 can answer this call with 200 and still put an <Error> in the body, so the
                // body is checked too.
                if (!objRest.LastMethodSuccess || objRest.ResponseStatusCode != 200 || (sMontado ?? string.Empty).Contains("<Error>"))
                    throw new IOException(string.Format("o bucket não aceitou juntar as {0} partes ({1})", lPartes, _Erro_Rest(objRest, sMontado)));

                // Cleared only after a successful completion, so the finally block does not abort
                // a finished upload.
                sUploadId = null;
                return lPartes;
            }
            finally
            {
                if (sUploadId != null)
                {
                    try
                    {
                        objRest.ClearAllQueryParams();
                        objRest.AddQueryParam("uploadId", sUploadId);
                        // DELETE with the uploadId aborts the upload so its stored parts are
                        // dropped. Errors are ignored so the original exception surfaces.
                        objRest.FullRequestNoBody("DELETE", sCaminho);
                    }
                    catch { }
                }
                // Waits at most 2000 ms to disconnect. Any error is ignored.
                try { objRest.Disconnect(2000); objRest.Dispose(); } catch { }
            }
        }

        // Conexão Chilkat.Rest por HTTPS ao endpoint, autenticada para o serviço S3 (região padrão us-east-1).
        private Chilkat.Rest _Abrir_Rest()
        {
            Chilkat.Rest objRest = new Chilkat.Rest();
            // Always HTTPS on port 443 to the endpoint, with auto-reconnect, whatever port the
            // destination settings give.
            if (!objRest.Connect(_Endpoint(), 443, true, true))
            {
                string sErro = clsRUN_BACKUP.Resumo_Chilkat(objRest.LastErrorText);
                objRest.Dispose();
                throw new IOException("não foi possível conectar ao endpoint para o envio em partes (" + sErro + ")");
            }
            Chilkat.AuthAws objAuth = new Chilkat.AuthAws();
            objAuth.AccessKey = myParametros.Usuario.Trim();
            objAuth.SecretKey = mySecreta;
            objAuth.ServiceName = "s3";
            // The signature region must match the bucket's region. Without one configured,
            // us-east-1 is used.
            objAuth.Region = myParametros.Regiao.Trim().Length > 0 ? myParametros.Regiao.Trim() : "us-east-1";
            objRest.SetAuthAws(objAuth);
            // Bucket com nome válido em DNS vai no host (virtual-hosted style).
            objRest.Host = _Bucket_Dns() ? _Bucket() + "." + _Endpoint() : _Endpoint();
            return objRest;
        }

        // Chave como caminho; o bucket entra no caminho (path style) quando não vai no host.
        private string _Caminho_Rest(string sChave)
        {
            // A DNS-valid bucket "meu-bucket" with key "bk/x.zip" gives "/bk/x.zip". "My_Bucket"
            // gives "/My_Bucket/bk/x.zip".
            return (_Bucket_Dns() ? string.Empty : "/" + _Bucket()) + "/" + sChave;
        }

        // Nome de bucket utilizável como subdomínio.
        private bool _Bucket_Dns()
        {
            // 3 to 63 characters of lowercase letters, digits and hyphens, not starting or ending
            // with a hyphen. Names with dots or capitals use path style.
            return System.Text.RegularExpressions.Regex.IsMatch(_Bucket(), "^[a-z0-9][a-z0-9-]{1,61}[a-z0-9]$");
        }

        // Valor de uma tag do XML de resposta (namespace varia), pelo nome LOCAL do elemento.
        private static string _Valor_Xml(string sXml, string sElemento)
        {
            try
            {
                XDocument objXml = XDocument.Parse(sXml ?? string.Empty);
                return objXml.Descendants().FirstOrDefault(delegate (XElement e) { return e.Name.LocalName == sElemento; })?.Value;
            }
            catch
            {
                // Empty or unparsable XML gives null, which callers treat as "not found".
                return null;
            }
        }

        // Aviso de uma resposta com erro S3 (<Error> com Code e Message) ou, sem ele, da falha do
        // Chilkat ou do status HTTP; nunca devolve vazio.
        private string _Erro_Rest(Chilkat.Rest objRest, string sResposta)
        {
            string _sCodigo = _Valor_Xml(sResposta, "Code");
            string _sMensagem = _Valor_Xml(sResposta, "Message");
            // Prefers the S3 Code and Message, then Chilkat's error text, and only then the bare
            // HTTP status.
            string _sErro = !string.IsNullOrWhiteSpace(_sCodigo) || !string.IsNullOrWhiteSpace(_sMensagem)
                ? string.Format("HTTP {0}: {1} {2}", objRest.ResponseStatusCode, _sCodigo, _sMensagem).Trim()
                : !objRest.LastMethodSuccess ? clsRUN_BACKUP.Resumo_Chilkat(objRest.LastErrorText) : string.Format("HTTP {0}", objRest.ResponseStatusCode);
            if (mySecreta.Length > 0) _sErro = _sErro.Replace(mySecreta, "***");
            return _sErro;
        }

        public void Apagar(string sCaminho_Completo)
        {
            if (!myHttp.S3_DeleteObject(_Bucket(), sCaminho_Completo))
                throw new IOException(_Erro());
        }

        public string Testar_Gravacao()
        {
            string _sTemp = Path.Combine(Path.GetTempPath(), string.Format("caltarix_teste_backup_{0:N}.tmp", Guid.NewGuid()));
            string _sRemoto = Caminho_Completo(Path.GetFileName(_sTemp));
            try
            {
                File.WriteAllText(_sTemp, "Arquivo de prova do teste do serviço de backup do ERP. Pode ser apagado.");

                if (!myHttp.S3_UploadFile(_sTemp, "text/plain", _Bucket(), _sRemoto))
                    return "a access key não consegue gravar no bucket (" + _Erro() + ").";

                // O run consulta o tamanho depois de cada envio: o teste confere que a listagem funciona.
                if (Tamanho(_sRemoto) < 0)
                    return "o arquivo de prova foi enviado, mas não aparece na listagem do bucket; a conferência das cópias e a retenção dependem dela.";

                if (!myHttp.S3_DeleteObject(_Bucket(), _sRemoto))
                    return "a access key grava, mas não consegue apagar (" + _Erro() + "); sem apagar, a retenção não funciona. Apague " + _sRemoto + " à mão.";

                return string.Empty;
            }
            catch (IOException objErro)
            {
                return objErro.Message;
            }
            finally
            {
                try { File.Delete(_sTemp); }
                catch { }
            }
        }

        public void Dispose()
        {
            if (myHttp == null) return;

            try { myHttp.Dispose(); }
            finally
            {
                myHttp = null;
                mySecreta = string.Empty;
            }
        }

        private string _Bucket()
        {
            // Nome colado com espaços no fim não deve virar URL inválida.
            return myParametros.Bucket.Trim();
        }

        // Endpoint do serviço; no Wasabi, com região diferente de us-east-1, usa o host regional.
        private string _Endpoint()
        {
            string _sHost = myParametros.Host.Trim();
            string _sRegiao = myParametros.Regiao.Trim();
            // Host "s3.wasabisys.com" with region "EU-Central-1" gives
            // "s3.eu-central-1.wasabisys.com".
            if (string.Equals(_sHost, "s3.wasabisys.com", StringComparison.OrdinalIgnoreCase) &&
                _sRegiao.Length > 0 && !string.Equals(_sRegiao, "us-east-1", StringComparison.OrdinalIgnoreCase))
                return "s3." + _sRegiao.ToLowerInvariant() + ".wasabisys.com";
            return _sHost;
        }

        private string _Erro()
        {
            string _sErro = string.Empty;
            try
            {
                string _sResposta = myHttp?.LastResponseBody ?? string.Empty;
                // Only XML bodies are parsed. A parse failure is swallowed and falls back to
                // Chilkat's error text.
                if (_sResposta.TrimStart().StartsWith("<"))
                {
                    XDocument _ObjErro = XDocument.Parse(_sResposta);
                    string _sCodigo = _ObjErro.Descendants().FirstOrDefault(delegate (XElement e) { return e.Name.LocalName == "Code"; })?.Value;
                    string _sMensagem = _ObjErro.Descendants().FirstOrDefault(delegate (XElement e) { return e.Name.LocalName == "Message"; })?.Value;
                    if (!string.IsNullOrWhiteSpace(_sCodigo) || !string.IsNullOrWhiteSpace(_sMensagem))
                        _sErro = string.Format("HTTP {0}: {1} {2}", myHttp.LastStatus, _sCodigo, _sMensagem).Trim();
                }
            }
            catch { }

            if (_sErro.Length == 0) _sErro = clsRUN_BACKUP.Resumo_Chilkat(myHttp?.LastErrorText);
            if (mySecreta.Length > 0) _sErro = _sErro.Replace(mySecreta, "***");
            return _sErro;
        }
    }
}
