/*
 * Talks to a camera device over HTTP. LoginAsync posts the credentials from IDFaceSettings and
 * stores the session token it finds in the reply. CaptureSnapshotAsync then posts a screenshot
 * request that carries that token and returns the raw image bytes. Both methods report failure by
 * returning false or null instead of throwing, except when the caller's own token is cancelled.
 * The HttpClient and the session last for the life of the instance, and each request and its
 * outcome are appended to a log file next to the executable.
 */
using System;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;

namespace CALTARIX.Winforms.IDFace
{
    /// <summary>
    /// Serviço de comunicação com iDFace (Control iD).
    /// Versão focada em captura de foto — reutilizável, sem UI.
    /// </summary>
    public sealed class IDFaceService_CALTARIX : IDisposable
    {
        #region Log

        private static readonly string LogPath = Path.Combine(
            AppDomain.CurrentDomain.BaseDirectory, "idface-caltarix.log");

        /// <summary>
        /// Any I/O error while writing the log is swallowed, so logging can never break a request.
        /// </summary>
        private static void Log(string msg)
        {
            try
            {
                File.AppendAllText(LogPath,
                    $"[{DateTime.Now:HH:mm:ss.fff}] {msg}{Environment.NewLine}");
            }
            catch { }
        }

        #endregion

        #region Campos

        private readonly IDFaceSettings _settings;
        private readonly HttpClient     _http;
        private          string         _session;
        private          bool           _disposed;

        #endregion

        #region Propriedades

        public bool IsLoggedIn => !string.IsNullOrEmpty(_session);

        #endregion

        #region Construtor

        public IDFaceService_CALTARIX(IDFaceSettings settings)
        {
            _settings = settings;
            // All request paths are relative to BaseUrl, and any request that takes longer than 15
            // seconds is aborted.
            _http = new HttpClient
            {
                BaseAddress = new Uri(settings.BaseUrl),
                Timeout     = TimeSpan.FromSeconds(15)
            };
        }

        #endregion

        #region Login

        public async Task<bool> LoginAsync(CancellationToken ct = default)
        {
            // Clearing the session first means a failed or thrown login leaves IsLoggedIn false,
            // even after an earlier success.
            _session = null;

            // Cancellation is rethrown only when ct itself was cancelled. The 15-second client
            // timeout also surfaces as an OperationCanceledException, but with ct untouched it
            // falls into the general catch and the login returns false.
            try
            {
                string bodyJson = $"{{\"login\":\"{_settings.Username}\",\"password\":\"{_settings.Password}\"}}";

                Log($"LOGIN → {_settings.BaseUrl}/login.fcgi");

                using (var content = new StringContent(bodyJson, Encoding.UTF8, "application/json"))
                using (var resp = await _http.PostAsync("/login.fcgi", content, ct))
                {
                    // The body is read before EnsureSuccessStatusCode so the status and size are
                    // logged even for an error reply. A non-success status then throws, lands in
                    // the general catch and returns false.
                    string body = await resp.Content.ReadAsStringAsync();
                    Log($"LOGIN ← {(int)resp.StatusCode}  {body.Length} bytes");

                    resp.EnsureSuccessStatusCode();

                    // Takes the first string value of a session property found anywhere in the
                    // text, without parsing the JSON. For example, a reply containing
                    // "session":"abc123" yields abc123.
                    var m = Regex.Match(body, "\"session\"\\s*:\\s*\"([^\"]+)\"");
                    if (m.Success)
                    {
                        _session = m.Groups[1].Value;
                        // Only the first eight characters of the token are written to the log.
                        Log($"LOGIN OK – session={_session.Substring(0, Math.Min(8, _session.Length))}…");
                        return true;
                    }
                }

                Log("LOGIN FALHOU – campo 'session' não encontrado.");
                return false;
            }
            catch (OperationCanceledException) when (ct.IsCancellationRequested) { throw; }
            catch (Exception ex)
            {
                Log($"LOGIN EXCEÇÃO – {ex.Message}");
                _session = null;
                return false;
            }
        }

        #endregion

        #region Captura de foto

        /// <summary>
        /// Captura um snapshot JPEG da câmera do iDFace.
        /// Usa save_screenshot.fcgi — funciona sem estar em monitor mode.
        /// </summary>
        public async Task<byte[]> CaptureSnapshotAsync(
            string camera = "rgb", CancellationToken ct = default)
        {
            // Without a session no request is sent, and null is returned, the same result as a
            // failed capture.
            if (!IsLoggedIn) return null;

            try
            {
                string body = $"{{\"frame_type\":\"camera\",\"camera\":\"{camera}\"}}";

                Log("SNAPSHOT → POST /save_screenshot.fcgi");

                // The session token goes in the query string, while the body selects the camera,
                // rgb by default.
                using (var content = new StringContent(body, Encoding.UTF8, "application/json"))
                using (var resp = await _http.PostAsync(
                    $"/save_screenshot.fcgi?session={_session}", content, ct))
                {
                    byte[] data = await resp.Content.ReadAsByteArrayAsync();
                    Log($"SNAPSHOT ← {(int)resp.StatusCode}  {data.Length} bytes");

                    if (!resp.IsSuccessStatusCode)
                    {
                        // Up to 200 bytes of the error body are logged, decoded as UTF-8 text.
                        Log($"SNAPSHOT ERRO – {Encoding.UTF8.GetString(data, 0, Math.Min(200, data.Length))}");
                        return null;
                    }

                    return data;
                }
            }
            catch (OperationCanceledException) when (ct.IsCancellationRequested) { throw; }
            catch (Exception ex)
            {
                Log($"SNAPSHOT EXCEÇÃO – {ex.Message}");
                return null;
            }
        }

        #endregion

        #region Dispose

        /// <summary>
        /// A second call does nothing. Only the HttpClient is released; the session string is left
        /// as it is.
        /// </summary>
        public void Dispose()
        {
            if (_disposed) return;
            _disposed = true;
            _http?.Dispose();
        }

        #endregion
    }
}
