// Stand-in for Chilkat (not the real library): HTTP, FTP, mail and zip, done with the .NET
// Framework's WebClient, HttpClient, FtpWebRequest, SmtpClient and System.IO.Compression.
// The servers these name are reached as given. Kinds the framework has no client for (S3 and AWS
// signing, SFTP, IMAP, AI providers) answer that the call failed, with LastErrorText saying why.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Text;

namespace Chilkat
{
    public partial class HttpResponse : ChilkatObject
    {
        public int StatusCode { get; internal set; }
        public string BodyStr { get; internal set; } = "";
        public string Header { get; internal set; } = "";
    }

    public partial class HttpRequest : ChilkatObject
    {
        internal readonly List<KeyValuePair<string, string>> Params = new List<KeyValuePair<string, string>>();
        public void AddParam(string name, string value) { Params.Add(new KeyValuePair<string, string>(name, value)); }
        public void AddHeader(string name, string value) { Headers[name] = value; }
        internal readonly Dictionary<string, string> Headers = new Dictionary<string, string>();
    }

    /// <summary>A background call started by an ...Async method.</summary>
    public partial class Task : ChilkatObject
    {
        System.Threading.Tasks.Task<bool> myTask;
        readonly Func<bool> myWork;
        readonly List<KeyValuePair<string, string>> myProgress = new List<KeyValuePair<string, string>>();
        internal Task(Func<bool> work) { myWork = work; }
        public bool Run() { if (myTask != null) return false; myTask = System.Threading.Tasks.Task.Run(myWork); return Ok(); }
        public bool Wait(int maxWaitMs) { if (myTask == null) return false; return maxWaitMs <= 0 ? WaitAll() : myTask.Wait(maxWaitMs); }
        bool WaitAll() { myTask.Wait(); return true; }
        public bool Finished { get { return myTask != null && myTask.IsCompleted; } }
        public bool TaskSuccess { get { return Finished && !myTask.IsFaulted && myTask.Result; } }
        public string StatusText { get { return myTask == null ? "loaded" : Finished ? "completed" : "running"; } }
        /// <summary>
        /// Progress shows only as 0 until the work finishes and 100 after it, unlike Chilkat, which
        /// reports percent done while the work runs; nothing ever adds to the progress log here.
        /// </summary>
        public int PercentDone { get { return Finished ? 100 : 0; } }
        public int CurrentPercentDone { get { return PercentDone; } }
        public bool KeepProgressLog { get; set; }
        public int ProgressLogSize { get { return myProgress.Count; } }
        public string ProgressInfoName(int index) { return index < myProgress.Count ? myProgress[index].Key : null; }
        public string ProgressInfoValue(int index) { return index < myProgress.Count ? myProgress[index].Value : null; }
        public void RemoveProgressInfo(int index) { if (index < myProgress.Count) myProgress.RemoveAt(index); }
        /// <summary>
        /// Cancel never stops the work and always returns false, unlike Chilkat, which marks a
        /// running task for cancellation.
        /// </summary>
        public bool Cancel() { return false; }
    }

    /// <summary>HTTP requests through WebClient.</summary>
    public partial class Http : ChilkatObject
    {
        readonly Dictionary<string, string> myUrlVars = new Dictionary<string, string>();
        public int LastStatus { get; private set; }
        public string LastHeader { get; private set; } = "";
        public string LastResponseBody { get; private set; } = "";
        public bool BasicAuth { get; set; }
        public string Login { get; set; }
        public string Password { get; set; }
        public string AuthToken { get; set; }
        public string Accept { get; set; }
        /// <summary>
        /// ConnectTimeout is stored but never applied to the WebClient, unlike Chilkat, which uses
        /// it as the connect timeout.
        /// </summary>
        public int ConnectTimeout { get; set; }
        public string AwsAccessKey { get; set; }
        public string AwsSecretKey { get; set; }
        public string AwsRegion { get; set; }
        public string AwsEndpoint { get; set; }
        public int AwsSignatureVersion { get; set; }
        public bool SetUrlVar(string name, string value) { myUrlVars[name] = value; return Ok(); }
        string Url(string url) { foreach (var v in myUrlVars) url = url.Replace("{$" + v.Key + "}", Uri.EscapeDataString(v.Value ?? "")); return url; }
        WebClient Client()
        {
            var c = new WebClient { Encoding = Encoding.UTF8 };
            if (!string.IsNullOrEmpty(AuthToken)) c.Headers[HttpRequestHeader.Authorization] = "Bearer " + AuthToken;
            else if (BasicAuth && Login != null) c.Headers[HttpRequestHeader.Authorization] = "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(Login + ":" + Password));
            if (Accept != null) c.Headers[HttpRequestHeader.Accept] = Accept;
            return c;
        }
        T Call<T>(Func<WebClient, T> call, T failed)
        {
            try
            {
                // Any call that completes sets LastStatus to 200, whatever 2xx code the server
                // actually sent (a 201 or 204 also reads as 200), unlike Chilkat, which reports
                // the real status.
                using (var c = Client()) { var r = call(c); LastStatus = 200; LastHeader = c.ResponseHeaders?.ToString() ?? ""; Ok(); return r; }
            }
            catch (WebException ex)
            {
                var resp = ex.Response as HttpWebResponse;
                LastStatus = resp == null ? 0 : (int)resp.StatusCode;
                if (resp != null) using (var sr = new StreamReader(resp.GetResponseStream())) LastResponseBody = sr.ReadToEnd();
                Fail(ex); return failed;
            }
            catch (Exception ex) { Fail(ex); return failed; }
        }
        public bool Download(string url, string localPath) { return Call(c => { c.DownloadFile(Url(url), localPath); return true; }, false); }
        public Task DownloadAsync(string url, string localPath) { return new Task(() => Download(url, localPath)); }
        public string QuickGetStr(string url) { return Call(c => c.DownloadString(Url(url)), null); }
        public bool QuickGetSb(string url, StringBuilder sb) { var s = QuickGetStr(url); if (s == null) return false; sb.Clear(); return sb.Append(s); }
        HttpResponse Response(string body) { return new HttpResponse { StatusCode = LastStatus, BodyStr = body ?? LastResponseBody, Header = LastHeader }; }
        public HttpResponse PostJson2(string url, string contentType, string json)
        {
            var body = Call(c => { c.Headers[HttpRequestHeader.ContentType] = contentType; return c.UploadString(Url(url), "POST", json ?? ""); }, null);
            return LastStatus == 0 ? null : Response(body);
        }
        public HttpResponse PostUrlEncoded(string url, HttpRequest req)
        {
            var body = Call(c =>
            {
                foreach (var h in req.Headers) c.Headers[h.Key] = h.Value;
                var form = new System.Collections.Specialized.NameValueCollection();
                foreach (var p in req.Params) form.Add(p.Key, p.Value);
                return Encoding.UTF8.GetString(c.UploadValues(Url(url), "POST", form));
            }, null);
            return LastStatus == 0 ? null : Response(body);
        }
        const string NoS3 = "S3 calls need AWS request signing, which this build does not have.";
        public bool S3_UploadFile(string localPath, string contentType, string bucket, string objectName) { return Fail(NoS3); }
        public bool S3_DeleteObject(string bucket, string objectName) { return Fail(NoS3); }
        public string S3_ListBucketObjects(string bucketPath) { Fail(NoS3); return null; }
    }

    public partial class AuthAws : ChilkatObject
    {
        public string AccessKey { get; set; }
        public string SecretKey { get; set; }
        public string Region { get; set; }
        public string ServiceName { get; set; }
    }

    /// <summary>A file, or a part of one, sent as a request body.</summary>
    public partial class Stream : ChilkatObject
    {
        public string SourceFile { get; set; }
        public int SourceFilePart { get; set; }
        public int SourceFilePartSize { get; set; }
    }

    /// <summary>REST calls to one host through HttpWebRequest; AWS-signed calls fail (no signing here).</summary>
    public partial class Rest : ChilkatObject
    {
        string myBase;
        bool myAws;
        readonly List<KeyValuePair<string, string>> myQuery = new List<KeyValuePair<string, string>>();
        WebHeaderCollection myResponseHeaders = new WebHeaderCollection();
        public string Host { get; set; }
        public int ResponseStatusCode { get; private set; }
        /// <summary>
        /// Connect only builds the base URL and opens no connection, so an unreachable host shows
        /// up at the first request, and autoReconnect is ignored; Chilkat connects here.
        /// </summary>
        public bool Connect(string host, int port, bool tls, bool autoReconnect)
        {
            Host = host;
            myBase = (tls ? "https://" : "http://") + host + ((tls && port == 443) || (!tls && port == 80) ? "" : ":" + port);
            return Ok();
        }
        public bool Disconnect(int maxWaitMs) { myBase = null; return Ok(); }
        public bool SetAuthAws(AuthAws auth) { myAws = auth != null; return Ok(); }
        public bool AddQueryParam(string name, string value) { myQuery.Add(new KeyValuePair<string, string>(name, value)); return Ok(); }
        public bool ClearAllQueryParams() { myQuery.Clear(); return Ok(); }
        public string ResponseHdrByName(string name) { return myResponseHeaders[name]; }
        string Send(string verb, string path, byte[] body)
        {
            if (myBase == null) { Fail("Not connected."); return null; }
            if (myAws) { Fail("AWS-signed requests need request signing, which this build does not have."); return null; }
            try
            {
                string q = myQuery.Count == 0 ? "" : "?" + string.Join("&", myQuery.Select(p => Uri.EscapeDataString(p.Key) + "=" + Uri.EscapeDataString(p.Value ?? "")));
                var req = (HttpWebRequest)WebRequest.Create(myBase + path + q);
                req.Method = verb;
                if (body != null) { req.ContentLength = body.Length; using (var s = req.GetRequestStream()) s.Write(body, 0, body.Length); }
                HttpWebResponse resp;
                try { resp = (HttpWebResponse)req.GetResponse(); } catch (WebException ex) when (ex.Response is HttpWebResponse r) { resp = r; }
                using (resp) using (var sr = new StreamReader(resp.GetResponseStream()))
                {
                    ResponseStatusCode = (int)resp.StatusCode; myResponseHeaders = resp.Headers; Ok(); return sr.ReadToEnd();
                }
            }
            catch (Exception ex) { Fail(ex); return null; }
        }
        public string FullRequestNoBody(string verb, string path) { return Send(verb, path, null); }
        public string FullRequestString(string verb, string path, string body) { return Send(verb, path, Encoding.UTF8.GetBytes(body ?? "")); }
        public string FullRequestStream(string verb, string path, Stream stream)
        {
            try
            {
                byte[] data = File.ReadAllBytes(stream.SourceFile);
                if (stream.SourceFilePartSize > 0)
                {
                    long start = (long)stream.SourceFilePart * stream.SourceFilePartSize;
                    data = data.Skip((int)start).Take(stream.SourceFilePartSize).ToArray();
                }
                return Send(verb, path, data);
            }
            catch (Exception ex) { Fail(ex); return null; }
        }
    }

    /// <summary>FTP through FtpWebRequest; the remote folder is kept as ChangeRemoteDir sets it.</summary>
    public partial class Ftp2 : ChilkatObject
    {
        public delegate void PercentDone(int pctDone, out bool abort);
        public delegate void AbortCheck(out bool abort);
        public delegate void UploadRate(long byteCount, uint bytesPerSec);
        public delegate void DownloadRate(long byteCount, uint bytesPerSec);
        public delegate void ProgressInfo(string name, string value);
        string myDir = "/";
        bool myConnected;
        PercentDone myPercentDone;
        AbortCheck myAbortCheck;
        public string Hostname { get; set; }
        public int Port { get; set; } = 21;
        public string Username { get; set; }
        public string Password { get; set; }
        public bool Passive { get; set; } = true;
        public bool Ssl { get; set; }
        public bool AuthTls { get; set; }
        /// <summary>
        /// RequireSslCertVerify, AutoGetSizeForProgress and HeartbeatMs are stored but never read,
        /// unlike Chilkat, which applies them to the connection and transfers.
        /// </summary>
        public bool RequireSslCertVerify { get; set; }
        public bool AutoGetSizeForProgress { get; set; }
        public int HeartbeatMs { get; set; }
        public string LastReply { get; private set; } = "";
        public bool IsConnected { get { return myConnected; } }
        public void setPercentDoneCb(PercentDone cb) { myPercentDone = cb; }
        public void setAbortCheckCb(AbortCheck cb) { myAbortCheck = cb; }
        /// <summary>
        /// The rate and progress-info callbacks are dropped and never called, unlike Chilkat, which
        /// fires them during transfers.
        /// </summary>
        public void setUploadRateCb(UploadRate cb) { }
        public void setDownloadRateCb(DownloadRate cb) { }
        public void setProgressInfoCb(ProgressInfo cb) { }
        string Uri(string path)
        {
            string p = path.StartsWith("/") ? path : myDir.TrimEnd('/') + "/" + path;
            return "ftp://" + Hostname + ":" + Port + p;
        }
        FtpWebRequest Request(string path, string method)
        {
            var r = (FtpWebRequest)WebRequest.Create(Uri(path));
            r.Method = method; r.UsePassive = Passive; r.EnableSsl = Ssl || AuthTls; r.UseBinary = true;
            r.Credentials = new NetworkCredential(Username ?? "anonymous", Password ?? "");
            return r;
        }
        string Do(string path, string method)
        {
            using (var resp = (FtpWebResponse)Request(path, method).GetResponse())
            using (var sr = new StreamReader(resp.GetResponseStream()))
            {
                LastReply = ((int)resp.StatusCode) + " " + resp.StatusDescription;
                return sr.ReadToEnd();
            }
        }
        bool Try(Action a) { try { a(); return Ok(); } catch (WebException ex) { LastReply = (ex.Response as FtpWebResponse)?.StatusDescription ?? ""; return Fail(ex); } catch (Exception ex) { return Fail(ex); } }
        /// <summary>
        /// ConnectOnly already sends the credentials with its PWD request, and
        /// LoginAfterConnectOnly sends nothing. In Chilkat, ConnectOnly connects without logging
        /// in, and LoginAfterConnectOnly authenticates.
        /// </summary>
        public bool ConnectOnly() { return Try(() => Do("/", WebRequestMethods.Ftp.PrintWorkingDirectory)) && (myConnected = true); }
        public bool LoginAfterConnectOnly() { return myConnected ? Ok() : Fail("Not connected."); }
        public bool Connect() { return ConnectOnly(); }
        public bool CheckConnection() { return myConnected && Try(() => Do("/", WebRequestMethods.Ftp.PrintWorkingDirectory)); }
        public bool Disconnect() { myConnected = false; return Ok(); }
        public bool SetTypeBinary() { return Ok(); }
        public bool ChangeRemoteDir(string dir)
        {
            string target = dir.StartsWith("/") ? dir : myDir.TrimEnd('/') + "/" + dir;
            if (!Try(() => Do(target.TrimEnd('/') + "/", WebRequestMethods.Ftp.ListDirectory))) return false;
            myDir = target; return true;
        }
        public string GetCurrentRemoteDir() { return myDir; }
        public bool CreateRemoteDir(string dir) { return Try(() => Do(dir, WebRequestMethods.Ftp.MakeDirectory)); }
        public bool DeleteRemoteFile(string file) { return Try(() => Do(file, WebRequestMethods.Ftp.DeleteFile)); }
        public bool RenameRemoteFile(string existing, string newName)
        {
            return Try(() => { var r = Request(existing, WebRequestMethods.Ftp.Rename); r.RenameTo = newName; using (r.GetResponse()) { } });
        }
        public long GetSizeByName64(string file)
        {
            try { using (var resp = (FtpWebResponse)Request(file, WebRequestMethods.Ftp.GetFileSize).GetResponse()) { Ok(); return resp.ContentLength; } }
            catch (Exception ex) { Fail(ex); return -1; }
        }
        bool Aborted() { bool abort = false; myAbortCheck?.Invoke(out abort); return abort; }
        public bool PutFile(string localPath, string remotePath)
        {
            return Try(() =>
            {
                var r = Request(remotePath, WebRequestMethods.Ftp.UploadFile);
                using (var src = File.OpenRead(localPath)) using (var dst = r.GetRequestStream()) Copy(src, dst, src.Length);
                using (r.GetResponse()) { }
            });
        }
        public bool GetFile(string remotePath, string localPath)
        {
            return Try(() =>
            {
                using (var resp = (FtpWebResponse)Request(remotePath, WebRequestMethods.Ftp.DownloadFile).GetResponse())
                using (var src = resp.GetResponseStream()) using (var dst = File.Create(localPath)) Copy(src, dst, resp.ContentLength);
            });
        }
        public Task GetFileAsync(string remotePath, string localPath) { return new Task(() => GetFile(remotePath, localPath)); }
        void Copy(System.IO.Stream src, System.IO.Stream dst, long total)
        {
            var buf = new byte[65536]; long done = 0; int n;
            while ((n = src.Read(buf, 0, buf.Length)) > 0)
            {
                dst.Write(buf, 0, n); done += n;
                bool abort = Aborted();
                if (myPercentDone != null && total > 0) myPercentDone((int)(done * 100 / total), out abort);
                if (abort) throw new OperationCanceledException("Aborted.");
            }
        }
        /// <summary>The remote folder's names as XML: &lt;dir&gt;&lt;file&gt;&lt;name&gt;...&lt;/name&gt;&lt;/file&gt;...&lt;/dir&gt;.</summary>
        public string GetXmlDirListing(string pattern)
        {
            try
            {
                var names = Do(myDir.TrimEnd('/') + "/", WebRequestMethods.Ftp.ListDirectory).Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
                var sb = new System.Text.StringBuilder("<dir>");
                foreach (var n in names) sb.Append("<file><name>").Append(System.Security.SecurityElement.Escape(n)).Append("</name></file>");
                Ok(); return sb.Append("</dir>").ToString();
            }
            catch (Exception ex) { Fail(ex); return null; }
        }
    }

    /// <summary>SFTP needs an SSH client, which this build does not have: every call fails.</summary>
    public partial class SFtp : ChilkatObject
    {
        const string NoSsh = "SFTP needs an SSH client, which this build does not have.";
        public bool IsConnected { get { return false; } }
        public bool Connect(string host, int port) { return Fail(NoSsh); }
        public bool AuthenticatePw(string login, string password) { return Fail(NoSsh); }
        public bool InitializeSftp() { return Fail(NoSsh); }
        public void Disconnect() { }
        public string GetHostKeyFP(string hashAlg, bool includeKeyType, bool includeHashName) { Fail(NoSsh); return null; }
        public string RealPath(string originalPath, string composePath) { Fail(NoSsh); return null; }
        public int FileExists(string remotePath, bool followLinks) { Fail(NoSsh); return -1; }
        public long GetFileSize64(string pathOrHandle, bool followLinks, bool isHandle) { Fail(NoSsh); return -1; }
        public bool CreateDir(string path) { return Fail(NoSsh); }
        public bool RemoveFile(string path) { return Fail(NoSsh); }
        public bool UploadFileByName(string remoteFilePath, string localFilePath) { return Fail(NoSsh); }
        public string OpenDir(string path) { Fail(NoSsh); return null; }
        public bool CloseHandle(string handle) { return Fail(NoSsh); }
    }

    /// <summary>An e-mail message: addresses, subject, text or HTML body and attached files.</summary>
    public partial class Email : ChilkatObject
    {
        internal readonly List<System.Net.Mail.MailAddress> To = new List<System.Net.Mail.MailAddress>(), Cc = new List<System.Net.Mail.MailAddress>(), Bcc = new List<System.Net.Mail.MailAddress>();
        internal readonly List<string> Files = new List<string>();
        internal readonly List<KeyValuePair<string, byte[]>> Attachments = new List<KeyValuePair<string, byte[]>>();
        internal bool IsHtml;
        public string Subject { get; set; } = "";
        public string Body { get; set; } = "";
        public string From { get; set; } = "";
        public string FromAddress { get { return Address(From)?.Address ?? ""; } set { From = value; } }
        public string FromName { get { return Address(From)?.DisplayName ?? ""; } set { From = string.IsNullOrEmpty(value) ? FromAddress : value + " <" + FromAddress + ">"; } }
        public string EmailDateStr { get; set; } = DateTime.Now.ToString("r");
        public bool OverwriteExisting { get; set; } = true;
        public int NumAttachments { get { return Attachments.Count + Files.Count; } }
        static System.Net.Mail.MailAddress Address(string s) { try { return string.IsNullOrWhiteSpace(s) ? null : new System.Net.Mail.MailAddress(s); } catch (FormatException) { return null; } }
        bool Add(List<System.Net.Mail.MailAddress> l, string name, string address)
        {
            try { l.Add(new System.Net.Mail.MailAddress(address, name)); return Ok(); } catch (Exception ex) { return Fail(ex); }
        }
        bool AddMany(List<System.Net.Mail.MailAddress> l, string list)
        {
            foreach (var a in (list ?? "").Split(new[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries)) if (!Add(l, "", a.Trim())) return false;
            return Ok();
        }
        public bool AddTo(string friendlyName, string emailAddress) { return Add(To, friendlyName, emailAddress); }
        public bool AddCC(string friendlyName, string emailAddress) { return Add(Cc, friendlyName, emailAddress); }
        public bool AddBcc(string friendlyName, string emailAddress) { return Add(Bcc, friendlyName, emailAddress); }
        public bool AddMultipleTo(string list) { return AddMany(To, list); }
        public bool AddMultipleCC(string list) { return AddMany(Cc, list); }
        public bool AddMultipleBcc(string list) { return AddMany(Bcc, list); }
        /// <summary>Attaches a file; returns its content type, or null when the file cannot be read.</summary>
        public string AddFileAttachment(string path)
        {
            if (!File.Exists(path)) { Fail("File not found: " + path); return null; }
            Files.Add(path); Ok(); return System.Web.MimeMapping.GetMimeMapping(path);
        }
        public void SetHtmlBody(string html) { Body = html; IsHtml = true; }
        public bool SaveAllAttachments(string dirPath)
        {
            try
            {
                Directory.CreateDirectory(dirPath);
                foreach (var a in Attachments) { var p = Path.Combine(dirPath, a.Key); if (OverwriteExisting || !File.Exists(p)) File.WriteAllBytes(p, a.Value); }
                foreach (var f in Files) { var p = Path.Combine(dirPath, Path.GetFileName(f)); if (OverwriteExisting || !File.Exists(p)) File.Copy(f, p, true); }
                return Ok();
            }
            catch (Exception ex) { return Fail(ex); }
        }
        public string GetAttachmentFilename(int index) { return index < Attachments.Count ? Attachments[index].Key : index - Attachments.Count < Files.Count ? Path.GetFileName(Files[index - Attachments.Count]) : null; }
    }

    /// <summary>Sends mail through SmtpClient.</summary>
    public partial class MailMan : ChilkatObject
    {
        public string SmtpHost { get; set; }
        public int SmtpPort { get; set; } = 25;
        public string SmtpUsername { get; set; }
        public string SmtpPassword { get; set; }
        /// <summary>
        /// SmtpClient has no implicit TLS, so SmtpSsl gives the same STARTTLS upgrade as StartTLS.
        /// A server that expects TLS from the start, as on port 465, is not reached this way,
        /// unlike with Chilkat.
        /// </summary>
        public bool SmtpSsl { get; set; }
        public bool StartTLS { get; set; }
        /// <summary>
        /// OAuth2AccessToken is never sent to the server, unlike Chilkat, which uses it to
        /// authenticate over SMTP.
        /// </summary>
        public string OAuth2AccessToken { get; set; }
        public bool SendEmail(Email email)
        {
            try
            {
                using (var m = new System.Net.Mail.MailMessage())
                {
                    m.From = new System.Net.Mail.MailAddress(email.From);
                    foreach (var a in email.To) m.To.Add(a);
                    foreach (var a in email.Cc) m.CC.Add(a);
                    foreach (var a in email.Bcc) m.Bcc.Add(a);
                    m.Subject = email.Subject; m.Body = email.Body; m.IsBodyHtml = email.IsHtml;
                    foreach (var f in email.Files) m.Attachments.Add(new System.Net.Mail.Attachment(f));
                    using (var c = new System.Net.Mail.SmtpClient(SmtpHost, SmtpPort) { EnableSsl = SmtpSsl || StartTLS })
                    {
                        if (!string.IsNullOrEmpty(SmtpUsername)) c.Credentials = new NetworkCredential(SmtpUsername, SmtpPassword);
                        c.Send(m);
                    }
                }
                return Ok();
            }
            catch (Exception ex) { return Fail(ex); }
        }
        public bool CloseSmtpConnection() { return Ok(); }
    }

    /// <summary>IMAP needs a client this build does not have: every call fails.</summary>
    public partial class Imap : ChilkatObject
    {
        const string NoImap = "IMAP needs a client, which this build does not have.";
        public bool Ssl { get; set; }
        public int Port { get; set; } = 143;
        public bool AutoDownloadAttachments { get; set; } = true;
        public int NumMessages { get { return 0; } }
        public bool Connect(string host) { return Fail(NoImap); }
        public bool Login(string login, string password) { return Fail(NoImap); }
        public bool SelectMailbox(string mailbox) { return Fail(NoImap); }
        public bool Disconnect() { return Ok(); }
        public Email FetchSingle(uint msgId, bool bUid) { Fail(NoImap); return null; }
        public Email FetchSingleHeader(uint msgId, bool bUid) { Fail(NoImap); return null; }
        public int GetMailNumAttach(Email email) { return email?.NumAttachments ?? 0; }
        public string GetMailAttachFilename(Email email, int index) { return email?.GetAttachmentFilename(index); }
    }

    /// <summary>Chat with an AI provider: no provider is reachable from this build, so Ask fails.</summary>
    public partial class Ai : ChilkatObject
    {
        const string NoAi = "No AI provider is reachable from this build.";
        public string Provider { get; set; }
        public string Model { get; set; }
        public string ApiKey { get; set; }
        public int ResponseStatusCode { get; private set; }
        public bool NewConvo(string convoId, string sysMsg, string devMsg) { return Ok(); }
        public bool InputAddText(string text) { return Ok(); }
        public bool SetAskParams(JsonObject json) { return Ok(); }
        public bool Ask(string outputType) { return Fail(NoAi); }
        public string GetOutputText() { return null; }
        public bool GetLastJsonData(JsonObject json) { return Fail(NoAi); }
        public bool GetModels(StringTable st) { return Fail(NoAi); }
    }

    public partial class ZipEntry : ChilkatObject
    {
        public string FileName { get; internal set; }
        public long UncompressedLength64 { get; internal set; }
        public long CompressedLength64 { get; internal set; }
        public bool IsDirectory { get; internal set; }
    }

    /// <summary>Zip files through System.IO.Compression; password encryption is not available.</summary>
    public partial class Zip : ChilkatObject
    {
        public delegate void PercentDone(int pctDone, out bool abort);
        public delegate void AbortCheck(out bool abort);
        string myPath;
        readonly List<KeyValuePair<string, string>> myPending = new List<KeyValuePair<string, string>>();
        readonly List<ZipEntry> myEntries = new List<ZipEntry>();
        PercentDone myPercentDone;
        AbortCheck myAbortCheck;
        CompressionLevel myLevel = CompressionLevel.Optimal;
        public string TempDir { get; set; } = Path.GetTempPath();
        public string EncryptPassword { get; set; }
        public int Encryption { get; set; }
        public int EncryptKeyLength { get; set; } = 128;
        public int HeartbeatMs { get; set; }
        public long PercentDoneScale { get; set; } = 100;
        public string FileName { get { return myPath; } set { myPath = value; } }
        public int NumEntries { get { return myEntries.Count + myPending.Count; } }
        public void setPercentDoneCb(PercentDone cb) { myPercentDone = cb; }
        public void setAbortCheckCb(AbortCheck cb) { myAbortCheck = cb; }
        public void SetCompressionLevel(int level) { myLevel = level == 0 ? CompressionLevel.NoCompression : level < 6 ? CompressionLevel.Fastest : CompressionLevel.Optimal; }
        public bool NewZip(string path) { myPath = path; myPending.Clear(); myEntries.Clear(); return Ok(); }
        public bool OpenZip(string path)
        {
            try
            {
                myPath = path; myPending.Clear(); myEntries.Clear();
                using (var z = ZipFile.OpenRead(path)) foreach (var e in z.Entries) myEntries.Add(new ZipEntry { FileName = e.FullName, UncompressedLength64 = e.Length, CompressedLength64 = e.CompressedLength, IsDirectory = e.FullName.EndsWith("/") });
                return Ok();
            }
            catch (Exception ex) { return Fail(ex); }
        }
        public ZipEntry EntryAt(int index) { return index >= 0 && index < myEntries.Count ? myEntries[index] : null; }
        /// <summary>Fills the given entry with the entry at index; false when there is none.</summary>
        public bool EntryAt(int index, ZipEntry entry)
        {
            var e = EntryAt(index);
            if (e == null) return Fail("No entry at index " + index);
            entry.FileName = e.FileName; entry.UncompressedLength64 = e.UncompressedLength64; entry.CompressedLength64 = e.CompressedLength64; entry.IsDirectory = e.IsDirectory;
            return Ok();
        }
        /// <summary>Adds a file, or a folder with everything under it (kept under the folder's name).</summary>
        public bool AppendOneFileOrDir(string path, bool saveExtraPath)
        {
            if (File.Exists(path)) { myPending.Add(new KeyValuePair<string, string>(path, saveExtraPath ? path.TrimStart('/', '\\') : Path.GetFileName(path))); return Ok(); }
            if (Directory.Exists(path))
            {
                string root = Path.GetDirectoryName(Path.GetFullPath(path).TrimEnd('/', '\\'));
                foreach (var f in Directory.GetFiles(path, "*", SearchOption.AllDirectories))
                    myPending.Add(new KeyValuePair<string, string>(f, saveExtraPath ? f.TrimStart('/', '\\') : Path.GetFullPath(f).Substring(root.Length + 1)));
                return Ok();
            }
            return Fail("Not found: " + path);
        }
        public bool AddFile(string path, bool saveExtraPath) { return AppendOneFileOrDir(path, saveExtraPath); }
        public bool AppendFiles(string filePattern, bool recurse)
        {
            string dir = Path.GetDirectoryName(filePattern); if (string.IsNullOrEmpty(dir)) dir = ".";
            foreach (var f in Directory.GetFiles(dir, Path.GetFileName(filePattern), recurse ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly))
                myPending.Add(new KeyValuePair<string, string>(f, Path.GetFullPath(f).Substring(Path.GetFullPath(dir).TrimEnd('/', '\\').Length + 1)));
            return Ok();
        }
        /// <summary>Writes the zip with the files added, then closes it.</summary>
        public bool WriteZipAndClose()
        {
            if (Encryption != 0 || !string.IsNullOrEmpty(EncryptPassword)) return Fail("Password-encrypted zips are not available in this build.");
            try
            {
                // Writing deletes the file and adds only the entries appended since NewZip or
                // OpenZip, so entries read by OpenZip are not carried over, unlike Chilkat, where
                // an opened zip keeps its entries when it is rewritten.
                if (File.Exists(myPath)) File.Delete(myPath);
                using (var z = ZipFile.Open(myPath, ZipArchiveMode.Create))
                {
                    for (int i = 0; i < myPending.Count; i++)
                    {
                        z.CreateEntryFromFile(myPending[i].Key, myPending[i].Value.Replace('\\', '/'), myLevel);
                        bool abort = false;
                        myAbortCheck?.Invoke(out abort);
                        myPercentDone?.Invoke((int)((i + 1) * PercentDoneScale / myPending.Count), out abort);
                        if (abort) throw new OperationCanceledException("Aborted.");
                    }
                }
                myPending.Clear();
                return Ok();
            }
            catch (Exception ex) { return Fail(ex); }
        }
        public void CloseZip() { myPending.Clear(); myEntries.Clear(); }
        public bool Extract(string dirPath) { try { ZipFile.ExtractToDirectory(myPath, dirPath); return Ok(); } catch (Exception ex) { return Fail(ex); } }
    }
}
