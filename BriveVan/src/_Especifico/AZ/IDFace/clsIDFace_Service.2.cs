/*
 * Client for the HTTP API of a face-recognition access terminal. It logs in for a session token,
 * which each later request carries in its query string, and offers user, photo, group, door and
 * remote-enrollment operations plus incremental polling of access logs. LoginAsync must succeed
 * first: the request methods return an empty, false or -1 result while no session is held, and a
 * 401 during polling clears the session. Names loaded by LoadUsersAsync or GetUsersAsync feed
 * ResolveName, which labels parsed log events, and photos stay cached per user until set, enrolled
 * or invalidated. Most methods catch failures and return those empty results, letting cancellation
 * propagate.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace BriveVan._Especifico.AZ.IDFace
{
    // ============================================================
    // Service : autenticação + polling
    // ============================================================
    public sealed class clsIDFace_Service : IDisposable
    {
        private static void Log(string msg)
        {
            
        }

        private readonly clsIDFace_Settings _settings;
        /// <summary>
        /// Client for ordinary requests, with a 15 second timeout; it is also the one used for
        /// polling.
        /// </summary>
        private readonly HttpClient _http;
        /// <summary>
        /// Client with a 60 second timeout, used only by RemoteEnrollAsync, whose request waits
        /// while the terminal captures the face.
        /// </summary>
        private readonly HttpClient _httpPoll;
        /// <summary>
        /// Session token from LoginAsync; null or empty means logged out, and every request method
        /// checks IsLoggedIn before building a URL from it.
        /// </summary>
        private string _session;
        /// <summary>
        /// Map from user id to display name. It is replaced as a whole by LoadUsersAsync and
        /// GetUsersAsync rather than edited, so a reader sees either the old map or the complete
        /// new one.
        /// </summary>
        private Dictionary<long, string> _userNames = new Dictionary<long, string>();
        /// <summary>
        /// Photo bytes per user id; a stored null means the last fetch found no usable image, and
        /// it still counts as a cache hit.
        /// </summary>
        private readonly Dictionary<int, byte[]> _photoCache = new Dictionary<int, byte[]>();
        /// <summary>
        /// Highest access-log id already returned by PollAccessLogsAsync; starts at 0, so the first
        /// poll returns every log the terminal lists, and LoginAsync does not reset it.
        /// </summary>
        private int _lastLogId;
        private bool _disposed;
        /// <summary>
        /// Count of polls actually attempted; paused or logged-out calls do not increase it.
        /// </summary>
        private int _pollCount;

        public bool IsLoggedIn => !string.IsNullOrEmpty(_session);
        /// <summary>
        /// While true, PollAccessLogsAsync returns an empty list without contacting the terminal;
        /// RemoteEnrollAsync sets and clears it around its request.
        /// </summary>
        public bool PollPaused { get; set; } = false;

        /// <summary>
        /// Raised synchronously on the polling caller's thread with the new count, before the
        /// request is sent, so it fires even for polls that later fail.
        /// </summary>
        public event Action<int> PollCountChanged;

        /// <summary>
        /// The request paths all start with "/", so they resolve against the host root of BaseUrl
        /// and any path segment in BaseUrl is replaced; an invalid BaseUrl makes the Uri
        /// constructor throw here.
        /// </summary>
        public clsIDFace_Service(clsIDFace_Settings settings)
        {
            _settings = settings;
            _http = new HttpClient
            {
                BaseAddress = new Uri(settings.BaseUrl),
                Timeout = TimeSpan.FromSeconds(15)
            };
            _httpPoll = new HttpClient
            {
                BaseAddress = new Uri(settings.BaseUrl),
                Timeout = TimeSpan.FromSeconds(60)
            };
        }

        // ---------------------------------------------------------------
        // Login
        // ---------------------------------------------------------------
        public async Task<bool> LoginAsync(CancellationToken ct = default)
        {
            // Cleared before the request, so a failed or cancelled login leaves IsLoggedIn false
            // instead of keeping an older token.
            _session = null;
            try
            {
                var body = JsonConvert.SerializeObject(new
                {
                    login = _settings.Username,
                    password = _settings.Password
                });

                Log("LOGIN → POST " + _settings.BaseUrl + "/login.fcgi");

                using (var content = new StringContent(body, Encoding.UTF8, "application/json"))
                using (var resp = await _http.PostAsync("/login.fcgi", content, ct))
                {
                    var json = await resp.Content.ReadAsStringAsync();
                    Log($"LOGIN ← {(int)resp.StatusCode}  body={json}");

                    // A non-2xx status throws here and lands in the general catch, which returns
                    // false.
                    resp.EnsureSuccessStatusCode();

                    var jobj = JObject.Parse(json);
                    // A response without a "session" field gives null and the method reports
                    // failure.
                    _session = jobj["session"]?.ToString();

                    if (!string.IsNullOrEmpty(_session))
                    {
                        Log("LOGIN OK – session=" + _session.Substring(0, Math.Min(8, _session.Length)) + "…");
                        return true;
                    }

                    Log("LOGIN FALHOU – campo 'session' não encontrado.");
                    return false;
                }
            }
            catch (OperationCanceledException) { throw; }
            catch (Exception ex)
            {
                Log("LOGIN EXCEÇÃO – " + ex.GetType().Name + ": " + ex.Message);
                _session = null;
                return false;
            }
        }

        // ---------------------------------------------------------------
        // Carrega lista de usuários → dictionary id→nome
        // ---------------------------------------------------------------
        public async Task LoadUsersAsync(CancellationToken ct = default)
        {
            // Without a session the existing name map is kept unchanged.
            if (!IsLoggedIn) return;
            try
            {
                var body = "{\"object\":\"users\"}";
                using (var content = new StringContent(body, Encoding.UTF8, "application/json"))
                using (var resp = await _http.PostAsync(
                    "/load_objects.fcgi?session=" + _session, content, ct))
                {
                    var json = await resp.Content.ReadAsStringAsync();
                    if (!resp.IsSuccessStatusCode) return;
                    var jobj = JObject.Parse(json);
                    var arr = jobj["users"] as JArray;
                    if (arr == null) return;
                    var dict = new Dictionary<long, string>();
                    foreach (var u in arr)
                    {
                        // A non-numeric id or name value throws, and the catch below then leaves
                        // the whole previous map in place rather than a partial one.
                        long id = u["id"] != null ? (long)u["id"] : 0;
                        var nm = u["name"] != null ? u["name"].ToString() : "";
                        // Entries with id 0 or missing are skipped; a blank name becomes a label
                        // such as "ID 5", and a repeated id keeps the last entry.
                        if (id > 0)
                            dict[id] = string.IsNullOrWhiteSpace(nm) ? "ID " + id : nm;
                    }
                    // Assigned only after the full loop, which is what makes a failed load leave
                    // the old names intact.
                    _userNames = dict;
                    Log($"USERS – {dict.Count} usuário(s) carregado(s).");
                }
            }
            catch (OperationCanceledException) { throw; }
            catch (Exception ex) { Log("USERS EXCEÇÃO – " + ex.Message); }
        }

        // ---------------------------------------------------------------
        // Poll: novos eventos → AccessEvent list
        // ---------------------------------------------------------------
        public async Task<List<clsIDFace_AccessEvent>> PollAccessLogsAsync(CancellationToken ct)
        {
            var empty = new List<clsIDFace_AccessEvent>();
            if (!IsLoggedIn) return empty;
            // Checked before the counter increments, so paused calls neither count nor raise
            // PollCountChanged.
            if (PollPaused)
            {
                Log("POLL – pausado (operação exclusiva em andamento).");
                return empty;
            }

            _pollCount++;
            PollCountChanged?.Invoke(_pollCount);

            try
            {
                var body = "{\"object\":\"access_logs\"}";
                Log($"POLL #{_pollCount} → POST /load_objects.fcgi");

                using (var content = new StringContent(body, Encoding.UTF8, "application/json"))
                using (var resp = await _http.PostAsync(
                    "/load_objects.fcgi?session=" + _session, content, ct))
                {
                    var json = await resp.Content.ReadAsStringAsync();
                    Log($"POLL #{_pollCount} ← {(int)resp.StatusCode}  ({json.Length} chars)");

                    // An expired or rejected session is dropped, so IsLoggedIn turns false and
                    // every later call returns empty until LoginAsync succeeds again.
                    if (resp.StatusCode == HttpStatusCode.Unauthorized)
                    {
                        _session = null;
                        return empty;
                    }

                    if (!resp.IsSuccessStatusCode) return empty;

                    // The terminal returns its whole log list on each call; new events are picked
                    // out locally by id.
                    var all = ParseAccessLogs(json);
                    // Example: with _lastLogId 7 and logs with ids 5, 9, 7 and 8, this yields 8
                    // then 9 in ascending order, and the next poll starts above 9.
                    var newEvents = all
                        .Where(e => e.Id > _lastLogId)
                        .OrderBy(e => e.Id)
                        .ToList();

                    if (newEvents.Count > 0)
                    {
                        // Only raised when something new arrived, so an empty poll never moves the
                        // marker backwards.
                        _lastLogId = newEvents.Max(e => e.Id);
                        Log($"POLL #{_pollCount} – {newEvents.Count} evento(s) novo(s). Maior ID={_lastLogId}");
                    }

                    return newEvents;
                }
            }
            catch (OperationCanceledException) { throw; }
            catch (Exception ex)
            {
                Log($"POLL #{_pollCount} EXCEÇÃO – {ex.Message}");
                return empty;
            }
        }

        // ---------------------------------------------------------------
        // Foto do usuário via GET user_get_image.fcgi (binário JPEG)
        // ---------------------------------------------------------------
        public async Task<byte[]> GetUserPictureAsync(int userId, CancellationToken ct = default)
        {
            // Ids of 0 or below and a missing session give null without touching the cache.
            if (!IsLoggedIn || userId <= 0) return null;

            byte[] cached;
            // A cached null is returned too, so a user without a photo is not queried again until
            // the entry is removed.
            if (_photoCache.TryGetValue(userId, out cached))
            {
                Log($"FOTO – user_id={userId} servida do cache ({(cached == null ? "sem foto" : $"{cached.Length} bytes")}).");
                return cached;
            }

            byte[] result = null;
            try
            {
                var url = $"/user_get_image.fcgi?user_id={userId}&session={_session}";
                Log($"FOTO → GET /user_get_image.fcgi?user_id={userId}");

                using (var request = new HttpRequestMessage(HttpMethod.Get, url))
                {
                    request.Headers.TryAddWithoutValidation("Content-Type", "image/jpeg");

                    using (var resp = await _http.SendAsync(request, ct))
                    {
                        var body = await resp.Content.ReadAsByteArrayAsync();
                        Log($"FOTO ← {(int)resp.StatusCode}  {body.Length} bytes");

                        // The body is kept only when the status is a success and it starts like a
                        // JPEG or PNG file; anything else, such as a JSON error, leaves the result
                        // null.
                        if (resp.IsSuccessStatusCode && (IsJpeg(body) || IsPng(body)))
                            result = body;
                    }
                }
            }
            catch (OperationCanceledException) { throw; }
            catch (Exception ex)
            {
                Log("FOTO EXCEÇÃO – " + ex.Message);
            }

            // Reached after success, rejection or a caught exception, so failures are cached as
            // null as well; cancellation rethrows before this and stores nothing.
            _photoCache[userId] = result;
            return result;
        }

        /// <summary>
        /// Forces the next GetUserPictureAsync for this user to ask the terminal again.
        /// </summary>
        public void InvalidatePhotoCache(int userId) => _photoCache.Remove(userId);

        /// <summary>
        /// Checks the JPEG start-of-image marker in the first two bytes.
        /// </summary>
        private static bool IsJpeg(byte[] b) =>
            b.Length >= 2 && b[0] == 0xFF && b[1] == 0xD8;

        /// <summary>
        /// Checks the first four bytes of the PNG signature.
        /// </summary>
        private static bool IsPng(byte[] b) =>
            b.Length >= 4 && b[0] == 0x89 && b[1] == 0x50 && b[2] == 0x4E && b[3] == 0x47;
        // ---------------------------------------------------------------
        // Lista usuários com nome e matrícula via load_objects
        // ---------------------------------------------------------------
        public async Task<List<clsIDFace_UserRecord>> GetUsersAsync(CancellationToken ct = default)
        {
            var result = new List<clsIDFace_UserRecord>();
            if (!IsLoggedIn) return result;
            try
            {
                var body = "{\"object\":\"users\"}";
                using (var content = new StringContent(body, Encoding.UTF8, "application/json"))
                using (var resp = await _http.PostAsync(
                    "/load_objects.fcgi?session=" + _session, content, ct))
                {
                    var json = await resp.Content.ReadAsStringAsync();
                    Log($"GET_USERS ← {(int)resp.StatusCode}");
                    if (!resp.IsSuccessStatusCode) return result;

                    var jobj = JObject.Parse(json);
                    var arr = jobj["users"] as JArray;
                    if (arr == null) return result;

                    foreach (var u in arr)
                    {
                        var rec = new clsIDFace_UserRecord();
                        // Each field is set only when present; a value of the wrong type throws
                        // and ends the whole parse in the catch below.
                        if (u["id"] != null) rec.Id = (long)u["id"];
                        if (u["name"] != null) rec.Name = u["name"].ToString();
                        if (u["registration"] != null) rec.Registration = u["registration"].ToString();
                        if (u["departament"] != null) rec.Departament = (int)u["departament"];
                        // Records without a positive id are dropped both from the result and from
                        // the rebuilt name map.
                        if (rec.Id > 0) result.Add(rec);
                    }

                    // Built only after every record parsed, so a failure mid-list leaves the
                    // previous names in place.
                    var dict = new Dictionary<long, string>();
                    foreach (var r in result)
                        dict[r.Id] = string.IsNullOrWhiteSpace(r.Name) ? "ID " + r.Id : r.Name;
                    _userNames = dict;

                    Log($"GET_USERS – {result.Count} usuário(s).");
                }
            }
            catch (OperationCanceledException) { throw; }
            catch (Exception ex) { Log("GET_USERS EXCEÇÃO – " + ex.Message); }
            // After an exception mid-list this returns the records parsed before it, while the
            // name map stays as before.
            return result;
        }

        // ---------------------------------------------------------------
        // Lista user_ids que possuem foto (rápido — não baixa imagens)
        // ---------------------------------------------------------------
        public async Task<HashSet<long>> GetUsersWithPhotoAsync(CancellationToken ct = default)
        {
            var set = new HashSet<long>();
            if (!IsLoggedIn) return set;
            try
            {
                // The terminal is sent an empty body; the ids come back under "user_ids".
                using (var content = new StringContent("", Encoding.UTF8, "application/json"))
                using (var resp = await _http.PostAsync(
                    "/user_list_images.fcgi?session=" + _session, content, ct))
                {
                    var json = await resp.Content.ReadAsStringAsync();
                    if (!resp.IsSuccessStatusCode) return set;
                    var jobj = JObject.Parse(json);
                    // Each element is cast to a long; a non-numeric entry throws and the set built
                    // so far is returned.
                    var arr = jobj["user_ids"] as JArray;
                    if (arr != null)
                        foreach (var el in arr)
                            set.Add((long)el);
                }
            }
            catch (OperationCanceledException) { throw; }
            catch (Exception ex) { Log("LIST_IMAGES EXCEÇÃO – " + ex.Message); }
            return set;
        }

        // ---------------------------------------------------------------
        // Cria usuário e retorna o ID gerado pelo terminal (-1 se falhar)
        // ---------------------------------------------------------------
        public async Task<long> CreateUserAsync(string name, string registration, CancellationToken ct = default)
        {
            if (!IsLoggedIn) return -1;
            try
            {
                var body = JsonConvert.SerializeObject(new
                {
                    @object = "users",
                    values = new[] { new { name, registration } }
                });
                Log("CREATE_USER → " + body);

                using (var content = new StringContent(body, Encoding.UTF8, "application/json"))
                using (var resp = await _http.PostAsync(
                    "/create_objects.fcgi?session=" + _session, content, ct))
                {
                    var json = await resp.Content.ReadAsStringAsync();
                    Log($"CREATE_USER ← {(int)resp.StatusCode}  {json}");
                    if (!resp.IsSuccessStatusCode) return -1;

                    var jobj = JObject.Parse(json);
                    // The first element of an "ids" array wins; for a response with "ids" holding
                    // 42 the method returns 42.
                    var ids = jobj["ids"] as JArray;
                    if (ids != null)
                        foreach (var el in ids) return (long)el;
                    // Fallback for a response with a single "id" field; with neither field the
                    // method falls through to -1.
                    if (jobj["id"] != null) return (long)jobj["id"];
                }
            }
            catch (OperationCanceledException) { throw; }
            catch (Exception ex) { Log("CREATE_USER EXCEÇÃO – " + ex.Message); }
            // -1 covers logged out, HTTP failure, an unrecognised response and caught exceptions
            // alike.
            return -1;
        }

        // ---------------------------------------------------------------
        // Atualiza nome e matrícula de um usuário
        // ---------------------------------------------------------------
        public async Task<bool> ModifyUserAsync(long id, string name, string registration, CancellationToken ct = default)
        {
            if (!IsLoggedIn) return false;
            try
            {
                // The filter selects one user by id, giving a body with "where" containing "users"
                // containing an "id" array holding the given id, and "values" carrying both
                // fields; a null argument is serialized as JSON null.
                var body = JsonConvert.SerializeObject(new
                {
                    @object = "users",
                    where = new { users = new { id = new[] { id } } },
                    values = new { name, registration }
                });
                Log("MODIFY_USER → " + body);

                using (var content = new StringContent(body, Encoding.UTF8, "application/json"))
                using (var resp = await _http.PostAsync(
                    "/modify_objects.fcgi?session=" + _session, content, ct))
                {
                    Log($"MODIFY_USER ← {(int)resp.StatusCode}");
                    // Success is judged by status code only; the response body is not read.
                    return resp.IsSuccessStatusCode;
                }
            }
            catch (OperationCanceledException) { throw; }
            catch (Exception ex) { Log("MODIFY_USER EXCEÇÃO – " + ex.Message); return false; }
        }

        // ---------------------------------------------------------------
        // Deleta usuário
        // ---------------------------------------------------------------
        public async Task<bool> DeleteUserAsync(long id, CancellationToken ct = default)
        {
            if (!IsLoggedIn) return false;
            try
            {
                // Same filter shape as ModifyUserAsync, with no values, so only the user with this
                // id is matched.
                var body = JsonConvert.SerializeObject(new
                {
                    @object = "users",
                    where = new { users = new { id = new[] { id } } }
                });
                Log("DELETE_USER → " + body);

                using (var content = new StringContent(body, Encoding.UTF8, "application/json"))
                using (var resp = await _http.PostAsync(
                    "/destroy_objects.fcgi?session=" + _session, content, ct))
                {
                    Log($"DELETE_USER ← {(int)resp.StatusCode}");
                    return resp.IsSuccessStatusCode;
                }
            }
            catch (OperationCanceledException) { throw; }
            catch (Exception ex) { Log("DELETE_USER EXCEÇÃO – " + ex.Message); return false; }
        }

        // ---------------------------------------------------------------
        // Retorna dicionário userId → groupId
        // ---------------------------------------------------------------
        public async Task<Dictionary<long, int>> GetAllUserGroupsAsync(CancellationToken ct = default)
        {
            var dict = new Dictionary<long, int>();
            if (!IsLoggedIn) return dict;
            try
            {
                var body = "{\"object\":\"user_groups\"}";
                using (var content = new StringContent(body, Encoding.UTF8, "application/json"))
                using (var resp = await _http.PostAsync(
                    "/load_objects.fcgi?session=" + _session, content, ct))
                {
                    var json = await resp.Content.ReadAsStringAsync();
                    if (!resp.IsSuccessStatusCode) return dict;

                    var jobj = JObject.Parse(json);
                    var arr = jobj["user_groups"] as JArray;
                    // A user listed in several groups keeps only the last group seen, since the
                    // result maps each user to one group id.
                    if (arr != null)
                        foreach (var el in arr)
                        {
                            long uid = el["user_id"] != null ? (long)el["user_id"] : 0;
                            int  gid = el["group_id"]  != null ? (int)el["group_id"]  : 0;
                            // Rows where either id is missing or 0 are skipped.
                            if (uid > 0 && gid > 0) dict[uid] = gid;
                        }
                    Log($"GET_ALL_GROUPS – {dict.Count} entrada(s).");
                }
            }
            catch (OperationCanceledException) { throw; }
            catch (Exception ex) { Log("GET_ALL_GROUPS EXCEÇÃO – " + ex.Message); }
            return dict;
        }

        // ---------------------------------------------------------------
        // Atribui usuário ao grupo (deleta membership anterior + adiciona)
        // ---------------------------------------------------------------
        public async Task<bool> SetUserGroupAsync(long userId, int groupId, CancellationToken ct = default)
        {
            // Two requests in order: every existing group link of the user is removed, then one
            // new link is created, so the user ends with at most one group. If the removal
            // succeeds and the creation fails, the user is left with none.
            if (!IsLoggedIn) return false;
            try
            {
                // Remove qualquer grupo anterior (ignora resultado)
                var delBody = JsonConvert.SerializeObject(new
                {
                    @object = "user_groups",
                    where = new { user_groups = new { user_id = new[] { userId } } }
                });
                // The outcome of this removal does not affect the return value; only the creation
                // below decides it.
                using (var dc = new StringContent(delBody, Encoding.UTF8, "application/json"))
                    await _http.PostAsync("/destroy_objects.fcgi?session=" + _session, dc, ct);

                // Cria nova associação
                var addBody = JsonConvert.SerializeObject(new
                {
                    @object = "user_groups",
                    values = new[] { new { user_id = userId, group_id = groupId } }
                });
                using (var cc = new StringContent(addBody, Encoding.UTF8, "application/json"))
                using (var cr = await _http.PostAsync(
                    "/create_objects.fcgi?session=" + _session, cc, ct))
                {
                    Log($"SET_USER_GROUP ← {(int)cr.StatusCode}");
                    return cr.IsSuccessStatusCode;
                }
            }
            catch (OperationCanceledException) { throw; }
            catch (Exception ex) { Log("SET_USER_GROUP EXCEÇÃO – " + ex.Message); return false; }
        }

        // ---------------------------------------------------------------
        // Envia foto como octeto-stream para .../user_set_image.fcgi
        // ---------------------------------------------------------------
        public async Task<bool> SetUserPhotoAsync(long userId, byte[] imageBytes, CancellationToken ct = default)
        {
            if (!IsLoggedIn || imageBytes == null || imageBytes.Length == 0) return false;
            try
            {
                // The current Unix time in seconds is sent as the timestamp query parameter.
                long ts  = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
                var  url = $"/user_set_image.fcgi?user_id={userId}&session={_session}&timestamp={ts}";
                Log($"SET_PHOTO → /user_set_image.fcgi?user_id={userId}&timestamp={ts}  ({imageBytes.Length} bytes)");

                using (var content = new ByteArrayContent(imageBytes))
                {
                    // The image is sent as raw bytes rather than JSON or form data; the format is
                    // not checked here.
                    content.Headers.ContentType = new MediaTypeHeaderValue("application/octet-stream");
                    using (var resp = await _http.PostAsync(url, content, ct))
                    {
                        // The cached photo is dropped once any response arrives, success or not;
                        // an exception before the response leaves the cache as it was.
                        _photoCache.Remove((int)userId);
                        Log($"SET_PHOTO ← {(int)resp.StatusCode}");
                        return resp.IsSuccessStatusCode;
                    }
                }
            }
            catch (OperationCanceledException) { throw; }
            catch (Exception ex) { Log("SET_PHOTO EXCEÇÃO – " + ex.Message); return false; }
        }

        // ---------------------------------------------------------------
        // Cadastro facial remoto: aciona câmera do terminal
        // Usa POST /remote_enroll.fcgi com sync=true (aguarda captura completa)
        // _httpPoll = timeout de 60s; o polling fica pausado durante a operação
        // ---------------------------------------------------------------
        public async Task<(bool ok, string msg)> RemoteEnrollAsync(long userId, CancellationToken ct = default)
        {
            // Returns a success flag with a message: the raw response body on success, or the HTTP
            // status and body, or the exception text on failure.
            if (!IsLoggedIn) return (false, "Não conectado.");
            // Set before the try so the finally below clears it on every exit, including
            // cancellation; it is reset to false, not to whatever value it held before.
            PollPaused = true;
            try
            {
                // Asks the terminal to capture a face for this user, save it, wait until done,
                // capture automatically, and show a three-second countdown.
                var body = "{\"type\":\"face\",\"user_id\":" + userId + ",\"save\":true,\"sync\":true,\"auto\":true,\"countdown\":3}";
                Log($"REMOTE_ENROLL → POST /remote_enroll.fcgi  user_id={userId}");

                using (var content = new StringContent(body, Encoding.UTF8, "application/json"))
                using (var resp = await _httpPoll.PostAsync("/remote_enroll.fcgi?session=" + _session, content, ct))
                {
                    var responseBody = await resp.Content.ReadAsStringAsync();
                    Log($"REMOTE_ENROLL ← {(int)resp.StatusCode}  {responseBody}");
                    if (!resp.IsSuccessStatusCode)
                        return (false, $"HTTP {(int)resp.StatusCode}: {responseBody}");
                    // A 1.5 second pause follows a successful enrollment before the cached photo
                    // is dropped; cancellation during it rethrows without clearing the cache.
                    await Task.Delay(1500, ct);
                    // The next GetUserPictureAsync for this user then fetches the newly captured
                    // image from the terminal.
                    _photoCache.Remove((int)userId);
                    return (true, responseBody);
                }
            }
            catch (OperationCanceledException) { throw; }
            catch (Exception ex)
            {
                Log("REMOTE_ENROLL EXCEÇÃO – " + ex.Message);
                return (false, ex.Message);
            }
            finally { PollPaused = false; }
        }

        // ---------------------------------------------------------------
        // Libera porta / catraca
        // ---------------------------------------------------------------
        public async Task<bool> OpenDoorAsync(CancellationToken ct = default)
        {
            // Unlike the other request methods, this one has no separate cancellation catch, so
            // cancellation or a timeout is caught and reported as false.
            if (!IsLoggedIn) return false;
            try
            {
                // A single door action with parameter door=1; the action list is fixed and takes
                // no arguments.
                const string body = "{\"actions\":[{\"action\":\"door\",\"parameters\":\"door=1\"}]}";
                Log("PORTA → POST /execute_actions.fcgi");

                using (var content = new StringContent(body, Encoding.UTF8, "application/json"))
                using (var resp = await _http.PostAsync(
                    "/execute_actions.fcgi?session=" + _session, content, ct))
                {
                    Log($"PORTA ← {(int)resp.StatusCode}");
                    return resp.IsSuccessStatusCode;
                }
            }
            catch (Exception ex) { Log("PORTA EXCEÇÃO – " + ex.Message); return false; }
        }

        // ---------------------------------------------------------------
        // Resolve ID → nome (usa cache de usuários carregados)
        // ---------------------------------------------------------------
        public string ResolveName(long userId)
        {
            // 0 or a negative id, which ParseLogElement passes for logs without a user, gives
            // "Desconhecido".
            if (userId <= 0) return "Desconhecido";
            string name;
            // Ids absent from the last loaded name map give a label such as "ID 12", so names only
            // resolve after LoadUsersAsync or GetUsersAsync has run.
            return _userNames.TryGetValue(userId, out name) ? name : "ID " + userId;
        }

        // ---------------------------------------------------------------
        // Parser tolerante
        // ---------------------------------------------------------------
        private List<clsIDFace_AccessEvent> ParseAccessLogs(string json)
        {
            var events = new List<clsIDFace_AccessEvent>();
            // Empty or whitespace input gives an empty list without attempting a parse.
            if (string.IsNullOrWhiteSpace(json)) return events;

            try
            {
                var root = JObject.Parse(json);
                var arr = root["access_logs"] as JArray;
                // The list is looked for under "access_logs" first and then "logs"; if neither is
                // an array the result is empty.
                if (arr == null) arr = root["logs"] as JArray;

                if (arr != null)
                {
                    foreach (var el in arr)
                    {
                        // Elements that fail to parse come back as null and are skipped, so one
                        // bad entry does not drop the rest.
                        var ev = ParseLogElement(el);
                        if (ev != null) events.Add(ev);
                    }
                }
            }
            catch (Exception ex)
            {
                // Invalid JSON ends here with the list collected so far, which is empty because
                // the parse fails before the loop.
                Log("PARSE EXCEÇÃO – " + ex.Message);
            }

            return events;
        }

        private clsIDFace_AccessEvent ParseLogElement(JToken el)
        {
            try
            {
                // Missing fields default to 0; a field present with a non-numeric value throws and
                // the whole element is discarded by the catch below.
                long id = el["id"] != null ? (long)el["id"] : 0;
                long timeUnix = el["time"] != null ? (long)el["time"] : 0;
                long userId = el["user_id"] != null ? (long)el["user_id"] : 0;
                int identifyType = el["identify_type"] != null ? (int)el["identify_type"] : 0;

                // evento pode vir como int ou string – protege contra ambos
                int eventType = 0;
                // An integer event is used directly; a string such as "7" is parsed to 7, and a
                // non-numeric string leaves 0.
                if (el["event"] != null)
                {
                    if (el["event"].Type == JTokenType.Integer)
                        eventType = (int)el["event"];
                    else
                    {
                        int e;
                        if (int.TryParse(el["event"].ToString(), out e))
                            eventType = e;
                    }
                }

                // An element with no id, no user and no event type carries nothing usable and is
                // dropped.
                if (eventType == 0 && userId == 0 && id == 0) return null;

                // The time is read as seconds since the Unix epoch and added to midnight of that
                // epoch without any time-zone conversion; a missing or zero time takes the local
                // current time.
                var dt = timeUnix > 0
                    ? new DateTime(1970, 1, 1).AddSeconds(timeUnix)
                    : DateTime.Now;

                // Id and UserId are narrowed to int here, and the name is resolved from the name
                // map as it stands at parse time.
                return new clsIDFace_AccessEvent
                {
                    Id = (int)id,
                    EventType = eventType,
                    DateTime = dt,
                    UserId = (int)userId,
                    UserName = ResolveName(userId),
                    IdentifyType = identifyType
                };
            }
            catch
            {
                // Any failure while reading one element turns it into null, which ParseAccessLogs
                // skips.
                return null;
            }
        }

        public void Dispose()
        {
            // A second call does nothing; both HTTP clients are disposed only once.
            if (_disposed) return;
            _disposed = true;
            _http.Dispose();
            _httpPoll.Dispose();
        }
    }
}
