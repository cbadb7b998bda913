/*
 * Talks to the face reader's REST endpoints over HTTP, posting JSON and reading back JSON or image
 * bytes with Newtonsoft.Json. LoginAsync must succeed first: it stores the session token that
 * every other request appends to its query string, and each network call gives up early with an
 * empty result, false, -1 or nothing while IsLoggedIn is false. Users loaded by LoadUsersAsync or
 * GetUsersAsync fill the name map that ResolveName reads while PollAccessLogsAsync parses new
 * events. Photos stay cached per user until a write or an invalidation drops them, and
 * RemoteEnrollAsync pauses polling while it runs. Errors become those empty results, while
 * cancellation is rethrown everywhere except OpenDoorAsync.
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
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace BriveVan.Estoque.Requisicao_Consumo
{
    // ===================================================================
    //  Serviço de API REST do leitor facial (ID FACE)
    // ===================================================================
    // Endpoints usados: login, load_objects, create_objects, modify_objects, destroy_objects,
    // user_list_images, user_get_image, user_set_image, remote_enroll, execute_actions.
    // ===================================================================
    public sealed class clsIDFace_Service : IDisposable
    {
        // Registro de diagnóstico desativado (no-op)
        private static void Log(string msg) { }

        /// <summary>
        /// BaseUrl is read only once, in the constructor, so a later change to Host or Port does
        /// not reach the clients. Username and Password are read again at each LoginAsync.
        /// </summary>
        private readonly clsIDFace_Settings _settings;
        /// <summary>
        /// The 15-second client carries every request except remote enrollment.
        /// </summary>
        private readonly HttpClient _http;
        private readonly HttpClient _httpPoll;   // cliente dedicado ao cadastro remoto (timeout maior)
        /// <summary>
        /// Null when logged out. LoginAsync sets it, and it is cleared again by a failed login or
        /// by a 401 during polling. IsLoggedIn only checks that it is non-empty.
        /// </summary>
        private string _session;
        /// <summary>
        /// Highest access-log id already returned; polling only hands back events with a larger id,
        /// so each event surfaces once per service, across logins.
        /// </summary>
        private int _lastLogId;
        private bool _disposed;
        /// <summary>
        /// Counts poll attempts that passed the login and pause check, whether or not the request
        /// then succeeded.
        /// </summary>
        private int _pollCount;

        /// <summary>
        /// Raised synchronously with the new count before the poll request is sent, on whatever
        /// thread called PollAccessLogsAsync.
        /// </summary>
        public event Action<int> PollCountChanged;

        public bool IsLoggedIn => !string.IsNullOrEmpty(_session);
        /// <summary>
        /// Maps user id to display name. It is replaced as a whole, never merged, so a user deleted
        /// on the reader drops out at the next load.
        /// </summary>
        private Dictionary<long, string> _userNames = new Dictionary<long, string>();

        // Cache de fotos — evita nova requisição para o mesmo usuário.
        private readonly Dictionary<int, byte[]> _photoCache = new Dictionary<int, byte[]>();

        /// <summary>
        /// Quando true, o polling (load_objects/access_logs) é ignorado.
        /// Ativado durante RemoteEnrollAsync.
        /// </summary>
        public bool PollPaused { get; set; } = false;

        /// <summary>
        /// Both clients share one base address. An empty or malformed Host makes the Uri
        /// constructor throw here, before any request is made.
        /// </summary>
        public clsIDFace_Service(clsIDFace_Settings settings)
        {
            _settings = settings;
            // http   → login, operações de usuário, fotos, polling, abrir porta, execute_actions
            _http = new HttpClient { BaseAddress = new Uri(settings.BaseUrl), Timeout = TimeSpan.FromSeconds(15) };
            // _httpPoll → cadastro remoto (RemoteEnrollAsync)
            _httpPoll = new HttpClient {
                BaseAddress = new Uri(settings.BaseUrl),
                Timeout     = TimeSpan.FromSeconds(60) // cliente aborta só após 60s sem resposta
            };
        }

        // ---------------------------------------------------------------
        // CONEXÃO
        // ---------------------------------------------------------------
        public async Task<bool> LoginAsync(CancellationToken ct = default(CancellationToken))
        {
            // Clearing the token first means a failed attempt leaves the service logged out rather
            // than holding a stale session.
            _session = null;
            // HttpClient reports its timeout as TaskCanceledException, which derives from
            // OperationCanceledException, so a timed-out login is rethrown like a cancellation
            // instead of returning false.
            try
            {
                var body = JsonConvert.SerializeObject(new { login = _settings.Username, password = _settings.Password });
                using (var content = new StringContent(body, Encoding.UTF8, "application/json"))
                using (var resp = await _http.PostAsync("/login.fcgi", content, ct))
                {
                    // The body is read before the status check. A non-success status then throws
                    // HttpRequestException, which the general catch turns into false.
                    var json = await resp.Content.ReadAsStringAsync();
                    resp.EnsureSuccessStatusCode();
                    var obj = JObject.Parse(json);
                    // A reply without a session field leaves the token null, so the method returns
                    // false even on HTTP 200.
                    _session = obj["session"]?.ToString();
                    return !string.IsNullOrEmpty(_session);
                }
            }
            catch (OperationCanceledException) { throw; }
            catch (Exception ex) { Log("LOGIN EXCEÇÃO – " + ex.Message); _session = null; return false; }
        }

        // ---------------------------------------------------------------
        // USUÁRIOS
        // ---------------------------------------------------------------
        public async Task LoadUsersAsync(CancellationToken ct = default(CancellationToken))
        {
            // When logged out this does nothing and the previous name map stays in place.
            if (!IsLoggedIn) return;
            try
            {
                var body = "{\"object\":\"users\"}";
                using (var content = new StringContent(body, Encoding.UTF8, "application/json"))
                using (var resp = await _http.PostAsync("/load_objects.fcgi?session=" + _session, content, ct))
                {
                    var json = await resp.Content.ReadAsStringAsync();
                    // On a non-success status the old map is kept.
                    if (!resp.IsSuccessStatusCode) return;
                    var obj = JObject.Parse(json);
                    var users = obj["users"] as JArray;
                    if (users == null) return;

                    var dict = new Dictionary<long, string>();
                    foreach (var u in users)
                    {
                        // A missing id becomes 0 and the entry is skipped. A non-numeric id makes
                        // the cast throw, and because the map is only swapped after the loop, the
                        // old names survive.
                        long id = u["id"] != null ? (long)u["id"] : 0;
                        string nm = u["name"] != null ? u["name"].ToString() : "";
                        // A blank name is stored as "ID 42" for user 42. For duplicate ids, the
                        // last entry wins.
                        if (id > 0) dict[id] = string.IsNullOrWhiteSpace(nm) ? "ID " + id : nm;
                    }
                    _userNames = dict;
                }
            }
            catch (OperationCanceledException) { throw; }
            catch (Exception ex) { Log("USERS EXCEÇÃO – " + ex.Message); }
        }

        // ---------------------------------------------------------------
        // POLLING
        // ---------------------------------------------------------------
        public async Task<List<clsIDFace_AccessEvent>> PollAccessLogsAsync(CancellationToken ct)
        {
            var empty = new List<clsIDFace_AccessEvent>();
            // A paused or logged-out service returns a fresh empty list without sending a request
            // or counting the attempt.
            if (!IsLoggedIn || PollPaused) return empty;
            _pollCount++;
            PollCountChanged?.Invoke(_pollCount);
            try
            {
                var body = "{\"object\":\"access_logs\"}";
                using (var content = new StringContent(body, Encoding.UTF8, "application/json"))
                using (var resp = await _http.PostAsync("/load_objects.fcgi?session=" + _session, content, ct))
                {
                    var json = await resp.Content.ReadAsStringAsync();
                    // A 401 clears the token, so every later poll returns empty until LoginAsync
                    // succeeds again.
                    if (resp.StatusCode == HttpStatusCode.Unauthorized) { _session = null; return empty; }
                    if (!resp.IsSuccessStatusCode) return empty;

                    // The reader returns the whole access log on every poll. ParseAccessLogs
                    // swallows its own errors, so a malformed reply gives an empty list here.
                    var all = ParseAccessLogs(json);
                    // With _lastLogId 10 and logged ids 8, 12 and 11, the method returns 11 then
                    // 12, and _lastLogId becomes 12.
                    var newEvents = all.Where(e => e.Id > _lastLogId).OrderBy(e => e.Id).ToList();
                    if (newEvents.Count > 0)
                        _lastLogId = newEvents.Max(e => e.Id);

                    return newEvents;
                }
            }
            catch (OperationCanceledException) { throw; }
            catch (Exception ex) { Log("POLL EXCEÇÃO – " + ex.Message); return empty; }
        }

        // ---------------------------------------------------------------
        // FOTOS
        // ---------------------------------------------------------------
        public async Task<byte[]> GetUserPictureAsync(int userId, CancellationToken ct = default(CancellationToken))
        {
            // Ids of zero or below get null without a request or a cache entry.
            if (!IsLoggedIn || userId <= 0) return null;
            byte[] cached;
            // A hit can be a cached null from an earlier failed fetch, which is returned without
            // asking the reader again.
            if (_photoCache.TryGetValue(userId, out cached)) return cached;
            byte[] result = null;
            try
            {
                var url = string.Format("/user_get_image.fcgi?user_id={0}&session={1}", userId, _session);
                using (var request = new HttpRequestMessage(HttpMethod.Get, url))
                {
                    request.Headers.TryAddWithoutValidation("Content-Type", "image/jpeg");
                    using (var resp = await _http.SendAsync(request, ct))
                    {
                        var bytes = await resp.Content.ReadAsByteArrayAsync();
                        // The bytes are accepted only if the status is a success and they start
                        // with a JPEG or PNG signature. A reply with any other content leaves
                        // result null.
                        if (resp.IsSuccessStatusCode && (IsJpeg(bytes) || IsPng(bytes)))
                            result = bytes;
                    }
                }
            }
            catch (OperationCanceledException) { throw; }
            catch (Exception ex) { Log("FOTO EXCEÇÃO – " + ex.Message); }
            // Null results are cached as well, so a user without a photo is not requested again
            // until InvalidatePhotoCache, SetUserPhotoAsync or RemoteEnrollAsync removes the
            // entry.
            _photoCache[userId] = result;
            return result;
        }

        /// <summary>
        /// The next GetUserPictureAsync for this id goes back to the reader.
        /// </summary>
        public void InvalidatePhotoCache(int userId) => _photoCache.Remove(userId);
        /// <summary>
        /// Checks the two-byte JPEG start marker; shorter arrays fail the check.
        /// </summary>
        private static bool IsJpeg(byte[] b) => b.Length >= 2 && b[0] == 0xFF && b[1] == 0xD8;
        /// <summary>
        /// Checks the first four bytes of the PNG signature; shorter arrays fail the check.
        /// </summary>
        private static bool IsPng(byte[] b) => b.Length >= 4 && b[0] == 0x89 && b[1] == 0x50 && b[2] == 0x4E && b[3] == 0x47;

        // ---------------------------------------------------------------
        // CRUD DE USUÁRIOS
        // ---------------------------------------------------------------

        /// <summary>Lista todos os usuários com campos completos (incluindo registration).</summary>
        public async Task<List<clsIDFace_UserRecord>> GetUsersAsync(CancellationToken ct = default(CancellationToken))
        {
            // Never returns null; every failure yields whatever list was built so far.
            var result = new List<clsIDFace_UserRecord>();
            if (!IsLoggedIn) return result;
            try
            {
                using (var content = new StringContent("{\"object\":\"users\"}", Encoding.UTF8, "application/json"))
                using (var resp = await _http.PostAsync("/load_objects.fcgi?session=" + _session, content, ct))
                {
                    var json = await resp.Content.ReadAsStringAsync();
                    if (!resp.IsSuccessStatusCode) return result;
                    var obj = JObject.Parse(json);
                    var users = obj["users"] as JArray;
                    if (users == null) return result;
                    foreach (var u in users)
                    {
                        var rec = new clsIDFace_UserRecord();
                        // A non-numeric field makes its cast throw. The catch then returns the
                        // users added before that entry and leaves the name map unchanged.
                        if (u["id"] != null) rec.Id = (long)u["id"];
                        if (u["name"] != null) rec.Name = u["name"].ToString();
                        if (u["registration"] != null) rec.Registration = u["registration"].ToString();
                        // Departament stays 1 when the field is absent. HasPhoto is not filled
                        // here; GetUsersWithPhotoAsync supplies the ids that have photos.
                        if (u["departament"] != null) rec.Departament = (int)u["departament"];
                        // Entries without a positive id are dropped.
                        if (rec.Id > 0) result.Add(rec);
                    }
                    // Atualiza cache de nomes
                    var dict = new Dictionary<long, string>();
                    // Uses the same naming rule as LoadUsersAsync, so ResolveName gives the same
                    // result after either call.
                    foreach (var r in result) dict[r.Id] = string.IsNullOrWhiteSpace(r.Name) ? "ID " + r.Id : r.Name;
                    _userNames = dict;
                }
            }
            catch (OperationCanceledException) { throw; }
            catch (Exception ex) { Log("GET_USERS EXCEÇÃO – " + ex.Message); }
            return result;
        }

        /// <summary>Retorna o conjunto de IDs que possuem foto cadastrada no leitor.</summary>
        public async Task<HashSet<long>> GetUsersWithPhotoAsync(CancellationToken ct = default(CancellationToken))
        {
            var set = new HashSet<long>();
            if (!IsLoggedIn) return set;
            try
            {
                // The request carries an empty body, and only the session in the query identifies
                // the caller.
                using (var content = new StringContent("", Encoding.UTF8, "application/json"))
                using (var resp = await _http.PostAsync("/user_list_images.fcgi?session=" + _session, content, ct))
                {
                    var json = await resp.Content.ReadAsStringAsync();
                    if (!resp.IsSuccessStatusCode) return set;
                    var obj = JObject.Parse(json);
                    var arr = obj["user_ids"] as JArray;
                    // A non-numeric element makes its cast throw, and the ids added before it are
                    // returned.
                    if (arr != null) { foreach (var el in arr) set.Add((long)el); }
                }
            }
            catch (OperationCanceledException) { throw; }
            catch (Exception ex) { Log("LIST_IMAGES EXCEÇÃO – " + ex.Message); }
            return set;
        }

        /// <summary>Cria novo usuário. Retorna o id gerado ou -1 em caso de falha.</summary>
        public async Task<long> CreateUserAsync(string name, string registration, CancellationToken ct = default(CancellationToken))
        {
            if (!IsLoggedIn) return -1L;
            try
            {
                // @object lets the C# keyword serialize as the JSON key "object". A single user
                // goes in the values array, and a null name or registration is sent as JSON null.
                var body = JsonConvert.SerializeObject(new {
                    @object = "users",
                    values  = new[] { new { name, registration } }
                });
                using (var content = new StringContent(body, Encoding.UTF8, "application/json"))
                using (var resp = await _http.PostAsync("/create_objects.fcgi?session=" + _session, content, ct))
                {
                    var json = await resp.Content.ReadAsStringAsync();
                    if (!resp.IsSuccessStatusCode) return -1L;
                    var obj = JObject.Parse(json);
                    var ids = obj["ids"] as JArray;
                    // Returns the first element of ids. An empty or absent array falls through to
                    // a single id field, and then to -1.
                    if (ids != null) { foreach (var el in ids) return (long)el; }
                    if (obj["id"] != null) return (long)obj["id"];
                }
            }
            catch (OperationCanceledException) { throw; }
            catch (Exception ex) { Log("CREATE_USER EXCEÇÃO – " + ex.Message); }
            return -1L;
        }

        public async Task<bool> ModifyUserAsync(long id, string name, string registration, CancellationToken ct = default(CancellationToken))
        {
            if (!IsLoggedIn) return false;
            try
            {
                // The where clause selects users whose id is in the one-element list. Only name
                // and registration are sent.
                var body = JsonConvert.SerializeObject(new {
                    @object = "users",
                    where   = new { users = new { id = new[] { id } } },
                    values  = new { name, registration }
                });
                using (var content = new StringContent(body, Encoding.UTF8, "application/json"))
                using (var resp = await _http.PostAsync("/modify_objects.fcgi?session=" + _session, content, ct))
                {
                    // Success reflects only the HTTP status, not whether a user with that id
                    // existed.
                    return resp.IsSuccessStatusCode;
                }
            }
            catch (OperationCanceledException) { throw; }
            catch (Exception ex) { Log("MODIFY_USER EXCEÇÃO – " + ex.Message); return false; }
        }

        public async Task<bool> DeleteUserAsync(long id, CancellationToken ct = default(CancellationToken))
        {
            if (!IsLoggedIn) return false;
            try
            {
                // Uses the same id filter as ModifyUserAsync, without values.
                var body = JsonConvert.SerializeObject(new {
                    @object = "users",
                    where   = new { users = new { id = new[] { id } } }
                });
                using (var content = new StringContent(body, Encoding.UTF8, "application/json"))
                using (var resp = await _http.PostAsync("/destroy_objects.fcgi?session=" + _session, content, ct))
                {
                    return resp.IsSuccessStatusCode;
                }
            }
            catch (OperationCanceledException) { throw; }
            catch (Exception ex) { Log("DELETE_USER EXCEÇÃO – " + ex.Message); return false; }
        }

        // ---------------------------------------------------------------
        // GRUPOS
        // ---------------------------------------------------------------

        /// <summary>Carrega todos os grupos de usuários em uma única chamada. Retorna userId → groupId.</summary>
        public async Task<Dictionary<long, int>> GetAllUserGroupsAsync(CancellationToken ct = default(CancellationToken))
        {
            var dict = new Dictionary<long, int>();
            if (!IsLoggedIn) return dict;
            try
            {
                using (var content = new StringContent("{\"object\":\"user_groups\"}", Encoding.UTF8, "application/json"))
                using (var resp = await _http.PostAsync("/load_objects.fcgi?session=" + _session, content, ct))
                {
                    var json = await resp.Content.ReadAsStringAsync();
                    if (!resp.IsSuccessStatusCode) return dict;
                    var obj = JObject.Parse(json);
                    var arr = obj["user_groups"] as JArray;
                    if (arr != null)
                    {
                        foreach (var el in arr)
                        {
                            long uid = el["user_id"] != null ? (long)el["user_id"] : 0;
                            int  gid = el["group_id"] != null ? (int)el["group_id"]  : 0;
                            // Entries with a missing or zero user or group id are skipped. A user
                            // listed in several groups keeps only the last one, so the map holds
                            // one group per user.
                            if (uid > 0 && gid > 0) dict[uid] = gid;
                        }
                    }
                }
            }
            catch (OperationCanceledException) { throw; }
            catch (Exception ex) { Log("GET_ALL_GROUPS EXCEÇÃO – " + ex.Message); }
            return dict;
        }

        public async Task<bool> SetUserGroupAsync(long userId, int groupId, CancellationToken ct = default(CancellationToken))
        {
            if (!IsLoggedIn) return false;
            try
            {
                // First deletes every user_groups row for the user; the result of that request is
                // not checked.
                var delBody = JsonConvert.SerializeObject(new
                {
                    @object = "user_groups",
                    where   = new { user_groups = new { user_id = new[] { userId } } }
                });
                using (var dc = new StringContent(delBody, Encoding.UTF8, "application/json"))
                    await _http.PostAsync("/destroy_objects.fcgi?session=" + _session, dc, ct);

                // Then adds a single row linking the user to groupId. If this create fails after
                // the delete, the user is left with no group.
                var addBody = JsonConvert.SerializeObject(new { @object = "user_groups", values = new[] { new { user_id = userId, group_id = groupId } } });
                using (var cc = new StringContent(addBody, Encoding.UTF8, "application/json"))
                using (var cr = await _http.PostAsync("/create_objects.fcgi?session=" + _session, cc, ct))
                {
                    return cr.IsSuccessStatusCode;
                }
            }
            catch (OperationCanceledException) { throw; }
            catch (Exception ex) { Log("SET_USER_GROUP EXCEÇÃO – " + ex.Message); return false; }
        }

        public async Task<bool> SetUserPhotoAsync(long userId, byte[] imageBytes, CancellationToken ct = default(CancellationToken))
        {
            // A null or empty image is rejected without a request.
            if (!IsLoggedIn || imageBytes == null || imageBytes.Length == 0) return false;
            try
            {
                // Current UTC time in Unix seconds, sent in the query string.
                var timestamp = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
                var url = string.Format("/user_set_image.fcgi?user_id={0}&session={1}&timestamp={2}",
                    userId, _session, timestamp);
                using (var content = new ByteArrayContent(imageBytes))
                {
                    content.Headers.ContentType = new MediaTypeHeaderValue("application/octet-stream");
                    using (var resp = await _http.PostAsync(url, content, ct))
                    {
                        // Removes the cache entry once any response arrives, even a failed one, so
                        // the next fetch asks the reader again.
                        _photoCache.Remove((int)userId);
                        return resp.IsSuccessStatusCode;
                    }
                }
            }
            catch (OperationCanceledException) { throw; }
            catch (Exception ex) { Log("SET_PHOTO EXCEÇÃO – " + ex.Message); return false; }
        }

        /// <summary>
        /// Dispara a câmera do dispositivo para capturar e cadastrar a foto facial.
        /// Usa _httpPoll e mantém PollPaused=true durante a captura.
        /// </summary>
        public async Task<(bool ok, string detalhe)> RemoteEnrollAsync(long userId, CancellationToken ct = default(CancellationToken))
        {
            if (!IsLoggedIn) return (false, "Não conectado.");
            // The finally block always sets the flag back to false, whatever it was before,
            // whether the method returns, throws or is cancelled.
            PollPaused = true; // pausa polling durante a captura
            try
            {
                // The user id is inserted as a bare JSON number.
                var body = "{\"type\":\"face\",\"user_id\":" + userId + ",\"save\":true,\"sync\":true,\"auto\":true,\"countdown\":3}";
                using (var content = new StringContent(body, Encoding.UTF8, "application/json"))
                using (var resp = await _httpPoll.PostAsync("/remote_enroll.fcgi?session=" + _session, content, ct))
                {
                    var responseBody = await resp.Content.ReadAsStringAsync();
                    if (!resp.IsSuccessStatusCode)
                        return (false, "HTTP " + (int)resp.StatusCode + ": " + responseBody);
                    // Aguarda o dispositivo concluir o processamento
                    await Task.Delay(1500, ct);
                    // Drops any cached photo so the newly enrolled face is fetched next time.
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
            finally
            {
                PollPaused = false;
            }
        }

        /// <summary>Aciona a porta (ação door).</summary>
        public async Task<bool> OpenDoorAsync(CancellationToken ct = default(CancellationToken))
        {
            if (!IsLoggedIn) return false;
            // Always sends the door action with door=1. Its catch also takes
            // OperationCanceledException, so a cancelled or timed-out call returns false instead
            // of throwing.
            try
            {
                var body = "{\"actions\":[{\"action\":\"door\",\"parameters\":\"door=1\"}]}";
                using (var content = new StringContent(body, Encoding.UTF8, "application/json"))
                using (var resp = await _http.PostAsync("/execute_actions.fcgi?session=" + _session, content, ct))
                    return resp.IsSuccessStatusCode;
            }
            catch (Exception ex) { Log("PORTA EXCEÇÃO – " + ex.Message); return false; }
        }

        /// <summary>
        /// Zero or below gives the same Desconhecido as the clsIDFace_AccessEvent default, and an
        /// id missing from the map gives "ID 42". Names are fixed when the event is parsed, so load
        /// users before polling.
        /// </summary>
        public string ResolveName(long userId)
        {
            if (userId <= 0) return "Desconhecido";
            string nm;
            return _userNames.TryGetValue(userId, out nm) ? nm : "ID " + userId;
        }

        // ---------------------------------------------------------------
        // PARSER ROBUSTO
        // ---------------------------------------------------------------
        private List<clsIDFace_AccessEvent> ParseAccessLogs(string json)
        {
            var list = new List<clsIDFace_AccessEvent>();
            // Null or blank input gives an empty list without parsing.
            if (string.IsNullOrWhiteSpace(json)) return list;

            try
            {
                var obj = JObject.Parse(json);
                // Reads the event array from either an access_logs or a logs key.
                var arr = obj["access_logs"] as JArray ?? obj["logs"] as JArray;
                if (arr != null)
                {
                    foreach (var el in arr)
                    {
                        var evt = ParseLogElement(el);
                        if (evt != null) list.Add(evt);
                    }
                }
            }
            catch (Exception ex) { Log("PARSE EXCEÇÃO – " + ex.Message); }
            return list;
        }

        private clsIDFace_AccessEvent ParseLogElement(JToken el)
        {
            try
            {
                // Campos lidos: id, time, event, user_id, identify_type
                long id   = el["id"]            != null ? (long)el["id"]           : 0;
                // Missing fields default to 0, and a non-numeric value makes its cast throw, which
                // drops just this element.
                long time = el["time"]          != null ? (long)el["time"]         : 0;
                long uid  = el["user_id"]       != null ? (long)el["user_id"]      : 0;
                int  idt  = el["identify_type"] != null ? (int)el["identify_type"] : 0;

                int eventType = 0;
                if (el["event"] != null)
                {
                    // Accepts the event code either as a JSON integer or as a numeric string such
                    // as "7"; anything else stays 0.
                    if (el["event"].Type == JTokenType.Integer)
                        eventType = (int)el["event"];
                    else if (int.TryParse(el["event"].ToString(), out int parsed))
                        eventType = parsed;
                }

                // An element with no event, user or id is treated as empty and skipped.
                if (eventType == 0 && uid == 0 && id == 0) return null;

                // time is read as Unix seconds, with no offset applied. A missing or zero time is
                // stamped with the local current time.
                DateTime dt = time > 0
                    ? new DateTime(1970, 1, 1).AddSeconds(time)
                    : DateTime.Now;

                return new clsIDFace_AccessEvent
                {
                    Id           = (int)id,
                    EventType    = eventType,
                    DateTime     = dt,
                    UserId       = (int)uid,
                    UserName     = ResolveName(uid),
                    IdentifyType = idt
                };
            }
            catch { return null; }
        }

        public void Dispose()
        {
            // A second call does nothing. After the first call, requests fail because both
            // HttpClient instances have been disposed.
            if (_disposed) return;
            _disposed = true;
            _http.Dispose();
            _httpPoll.Dispose();
        }
    }
}
