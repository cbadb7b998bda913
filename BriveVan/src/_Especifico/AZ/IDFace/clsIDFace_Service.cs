/*
 * Wraps the access-control device's HTTP JSON endpoints for login, access-log polling, user and
 * group management, face photos and door release. LoginAsync stores a session token in _session,
 * and every later call appends it to the query string; IsLoggedIn checks that token first, and a
 * 401 during polling clears it, so the caller must log in again. Polling returns only events whose
 * id is above the highest already seen, and it names users from a cache that LoadUsersAsync or
 * GetUsersAsync fill, so users should be loaded before polling. RemoteEnrollAsync sets PollPaused
 * so that polls skip while a capture runs. Cancellation and HttpClient timeouts surface as
 * OperationCanceledException in all but OpenDoorAsync; other failures become empty results, false,
 * -1 or null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace BriveVan._Especifico.AZ.IDFace
{
    /// <summary>
    /// Cliente REST para o iDFace Max.
    /// Responsável por login, polling de acessos, liberação remota de porta e gestão de usuários.
    /// </summary>
    public sealed class clsIDFace_Service : IDisposable
    {
        #region Campos
        /// <summary>
        /// Read in the constructor for BaseUrl and in LoginAsync for the credentials; later changes
        /// to Host or Port do not reach the already-built clients.
        /// </summary>
        private readonly clsIDFace_Settings _settings;

        /// <summary>HttpClient compartilhado para chamadas gerais (login, usuários) e polling</summary>
        private readonly HttpClient _http;

        /// <summary>HttpClient com timeout maior, usado no cadastro facial remoto</summary>
        private readonly HttpClient _httpPoll;
        /// <summary>
        /// Session token from the last successful login, or null; every call except Dispose and the
        /// parsers checks it through IsLoggedIn before doing anything.
        /// </summary>
        private string _session;
        /// <summary>
        /// Highest log id returned so far; starts at 0, so the first poll returns every log the
        /// device holds that has a positive id.
        /// </summary>
        private int _lastLogId = 0;
        /// <summary>
        /// Replaced as a whole, never edited in place, by LoadUsersAsync and GetUsersAsync, so a
        /// failed reload keeps the previous names.
        /// </summary>
        private Dictionary<long, string> _userNames = new Dictionary<long, string>();
        private bool _disposed;
        /// <summary>
        /// Counts polls that actually reach the HTTP step; paused or logged-out polls do not
        /// increment it.
        /// </summary>
        private int _pollCount = 0;
        // Cache de fotos: userId → bytes da imagem (JPEG/PNG) ou null se sem foto/erro
        private readonly Dictionary<int, byte[]> _photoCache = new Dictionary<int, byte[]>(); 
        #endregion

        #region Construtor
        public clsIDFace_Service(clsIDFace_Settings settings)
        {
            _settings = settings;
            // The 15-second client serves login, users, groups, photos, polling and the door; a
            // timeout here throws TaskCanceledException, which the methods rethrow like a
            // cancellation.
            _http = new HttpClient { BaseAddress = new Uri(settings.BaseUrl), Timeout = TimeSpan.FromSeconds(15) };
            // The 60-second client is used only by RemoteEnrollAsync, whose synchronous capture
            // waits on the device for longer.
            _httpPoll = new HttpClient { BaseAddress = new Uri(settings.BaseUrl), Timeout = TimeSpan.FromSeconds(60) };
        }
        #endregion

        #region Propriedades
        public bool IsLoggedIn => !string.IsNullOrEmpty(_session);

        /// <summary>
        /// Quando true, o poll loop suspende suas requisições HTTP.
        /// Usado durante operações exclusivas como enroll facial.
        /// </summary>
        public bool PollPaused { get; set; }

        /// <summary>
        /// Disparado a cada início de poll. Integer = número de poll atual.
        /// </summary>
        public event Action<int> PollCountChanged;
        #endregion

        #region Login
        /// <summary>
        /// Autentica no dispositivo. Retorna true em caso de sucesso.
        /// </summary>
        public async Task<bool> LoginAsync(CancellationToken ct = default)
        {
            // Clearing the token first means a failed or thrown login leaves the service logged
            // out, not holding the old session.
            _session = null;

            try
            {
                var body = JsonConvert.SerializeObject(new { login = _settings.Username, password = _settings.Password });
                Log($"LOGIN → POST {_settings.BaseUrl}/login.fcgi");

                using var content = new StringContent(body, System.Text.Encoding.UTF8, "application/json");
                using var resp = await _http.PostAsync("/login.fcgi", content, ct);

                // The body is read before the status check so that it can be logged even when the
                // device rejects the login.
                var responseBody = await resp.Content.ReadAsStringAsync();
                Log($"LOGIN ← {(int)resp.StatusCode}  body={responseBody}");

                // A non-2xx status throws HttpRequestException here, which the general catch turns
                // into false.
                resp.EnsureSuccessStatusCode();

                var json = JObject.Parse(responseBody);
                _session = json["session"]?.ToString();

                if (!string.IsNullOrEmpty(_session))
                {
                    // Math.Min guards tokens shorter than 8 characters, which Substring would
                    // otherwise reject.
                    Log($"LOGIN OK – session={_session.Substring(0, Math.Min(8, _session.Length))}…");
                    return true;
                }

                Log("LOGIN FALHOU – campo 'session' não encontrado.");
                return false;
            }
            catch (OperationCanceledException)
            {
                throw;
            }
            catch (Exception ex)
            {
                Log($"LOGIN EXCEÇÃO – {ex.GetType().Name}: {ex.Message}");
                _session = null;
                return false;
            }
        }
        #endregion

        #region Carregar Usuários
        /// <summary>
        /// Carrega o mapeamento ID → nome dos usuários do dispositivo.
        /// </summary>
        public async Task LoadUsersAsync(CancellationToken ct = default)
        {
            // Not logged in means the name cache stays as it was, and ResolveName then falls back
            // to "ID n".
            if (!IsLoggedIn) return;

            try
            {
                var payload = "{\"object\":\"users\"}";
                using var content = new StringContent(payload, System.Text.Encoding.UTF8, "application/json");
                using var resp = await _http.PostAsync($"/load_objects.fcgi?session={_session}", content, ct);

                var body = await resp.Content.ReadAsStringAsync();
                if (!resp.IsSuccessStatusCode) return;

                var json = JObject.Parse(body);
                if (!(json["users"] is JArray users)) return;

                var dict = new Dictionary<long, string>();
                foreach (var u in users)
                {
                    // A missing id becomes 0 and is skipped; a blank name is stored as "ID 7" for
                    // id 7, the same text ResolveName gives unknown ids.
                    long uid = u["id"] != null ? (long)u["id"] : 0;
                    string name = u["name"] != null ? u["name"].ToString() : "";
                    if (uid > 0)
                        dict[uid] = string.IsNullOrWhiteSpace(name) ? $"ID {uid}" : name;
                }

                // Reached only after the whole array is read; a cast failure on any entry goes to
                // the catch and keeps the old cache.
                _userNames = dict;
                Log($"USERS – {dict.Count} usuário(s) carregado(s).");
            }
            catch (OperationCanceledException)
            {
                throw;
            }
            catch (Exception ex)
            {
                Log($"USERS EXCEÇÃO – {ex.Message}");
            }
        }
        #endregion

        #region Polling de Acessos
        /// <summary>
        /// Consulta novos registros de acesso (desde o último ID processado).
        /// Retorna lista vazia quando não há novos eventos ou ocorre erro.
        /// </summary>
        public async Task<List<clsIDFace_AccessEvent>> PollAccessLogsAsync(CancellationToken ct)
        {
            var empty = new List<clsIDFace_AccessEvent>();
            // Returns a fresh empty list; callers get no signal that tells a logged-out state
            // apart from no new events.
            if (!IsLoggedIn) return empty;

            // Suspende durante operações exclusivas (enroll facial, etc.)
            if (PollPaused)
            {
                Log("POLL – pausado (operação exclusiva em andamento).");
                return empty;
            }

            // The counter and PollCountChanged fire before the request, so a poll that later fails
            // still counts.
            _pollCount++;
            PollCountChanged?.Invoke(_pollCount);

            // Carrega os eventos; apenas os com ID maior que o último processado são retornados
            var payload = $"{{\"object\":\"access_logs\"}}";

            try
            {
                Log($"POLL #{_pollCount} → POST /load_objects.fcgi");
                using var content = new StringContent(payload, System.Text.Encoding.UTF8, "application/json");
                using var resp = await _http.PostAsync($"/load_objects.fcgi?session={_session}", content, ct);

                var body = await resp.Content.ReadAsStringAsync();
                Log($"POLL #{_pollCount} ← {(int)resp.StatusCode}  ({body.Length} chars)");

                // 401 = sessão expirada
                if (resp.StatusCode == HttpStatusCode.Unauthorized)
                {
                    // Only 401 drops the session; other error statuses leave it set so the next
                    // poll tries again with the same token.
                    _session = null;
                    return empty;
                }

                if (!resp.IsSuccessStatusCode) return empty;

                // Example: with _lastLogId 4 and device ids 3, 9, 5, the filter keeps 9 and 5 and
                // the sort yields 5, 9, so callers see events in id order; entries with id 0 never
                // pass.
                var events = ParseAccessLogs(body)
                    .Where(e => e.Id > _lastLogId)
                    .OrderBy(e => e.Id)
                    .ToList();

                if (events.Count > 0)
                {
                    // Only advanced when something new arrived, so an empty or failed poll keeps
                    // the previous mark.
                    _lastLogId = events.Max(e => e.Id);
                    Log($"POLL #{_pollCount} – {events.Count} evento(s) novo(s). Maior ID={_lastLogId}");
                }

                return events;
            }
            catch (OperationCanceledException)
            {
                throw;
            }
            catch (Exception ex)
            {
                Log($"POLL #{_pollCount} EXCEÇÃO – {ex.Message}");
                return empty;
            }
        }
        #endregion

        #region Foto da Face
        /// <summary>
        /// Busca a foto cadastrada de um usuário pelo ID no dispositivo.
        /// Usa GET /user_get_image.fcgi?user_id=X&session=Y.
        /// Retorna os bytes da imagem (JPEG) ou null em caso de sem foto/erro.
        /// </summary>
        public async Task<byte[]> GetUserPictureAsync(int userId, CancellationToken ct = default)
        {
            // The early exit does not touch the cache, so a lookup made while logged out is
            // retried later.
            if (!IsLoggedIn || userId <= 0) return null;

            // Retorna do cache se disponível
            if (_photoCache.TryGetValue(userId, out var cached))
            {
                Log($"FOTO – user_id={userId} servida do cache ({(cached == null ? "sem foto" : $"{cached.Length} bytes")}).");
                return cached;
            }

            // Stays null on a non-2xx status, on a body that is neither JPEG nor PNG, or on an
            // exception; all three cases are then cached as null.
            byte[] result = null;
            try
            {
                var path = $"/user_get_image.fcgi?user_id={userId}&session={_session}";
                Log($"FOTO → GET {path}");

                using var request = new HttpRequestMessage(HttpMethod.Get, path);
                request.Headers.TryAddWithoutValidation("Content-Type", "image/jpeg");

                using var resp = await _http.SendAsync(request, ct);
                // The body is read whatever the status, so an error page arrives here as bytes and
                // fails the signature check.
                var bytes = await resp.Content.ReadAsByteArrayAsync();
                Log($"FOTO ← {(int)resp.StatusCode}  {bytes.Length} bytes");

                // Valida JPEG (FF D8) ou PNG (89 50 4E 47)
                if (resp.IsSuccessStatusCode && (IsJpeg(bytes) || IsPng(bytes)))
                    result = bytes;
            }
            catch (OperationCanceledException)
            {
                throw;
            }
            catch (Exception ex)
            {
                Log($"FOTO EXCEÇÃO – {ex.Message}");
            }

            // A cached null blocks further device calls for that user until InvalidatePhotoCache,
            // SetUserPhotoAsync or RemoteEnrollAsync removes the entry; cancellation skips this
            // line, so nothing is cached then.
            _photoCache[userId] = result; // armazena null também (evita re-fetch)
            return result;
        }

        /// <summary>Remove o usuário do cache de fotos (ex.: após enroll concluído).</summary>
        public void InvalidatePhotoCache(int userId) => _photoCache.Remove(userId);

        private static bool IsJpeg(byte[] b) =>
            b.Length >= 2 && b[0] == 0xFF && b[1] == 0xD8;

        private static bool IsPng(byte[] b) =>
            b.Length >= 4 && b[0] == 0x89 && b[1] == 0x50 && b[2] == 0x4E && b[3] == 0x47;
        #endregion

        #region Listagem de Usuários
        /// <summary>
        /// Lista todos os usuários do dispositivo (id, name, registration, departament).
        /// </summary>
        public async Task<List<clsIDFace_UserRecord>> GetUsersAsync(CancellationToken ct = default)
        {
            var result = new List<clsIDFace_UserRecord>();
            // Same users request as LoadUsersAsync, but it also returns registration and
            // department and rebuilds the name cache from the records.
            if (!IsLoggedIn) return result;

            try
            {
                using var content = new StringContent("{\"object\":\"users\"}", System.Text.Encoding.UTF8, "application/json");
                using var resp = await _http.PostAsync($"/load_objects.fcgi?session={_session}", content, ct);

                var body = await resp.Content.ReadAsStringAsync();
                Log($"GET_USERS ← {(int)resp.StatusCode}");
                if (!resp.IsSuccessStatusCode) return result;

                var json = JObject.Parse(body);
                if (!(json["users"] is JArray users)) return result;

                foreach (var u in users)
                {
                    var rec = new clsIDFace_UserRecord();
                    // Each field is set only when present, so absent fields keep the record's
                    // defaults; a value that cannot be cast throws and leaves result holding only
                    // the users read so far.
                    if (u["id"] != null) rec.Id = (long)u["id"];
                    if (u["name"] != null) rec.Name = u["name"].ToString();
                    if (u["registration"] != null) rec.Registration = u["registration"].ToString();
                    if (u["departament"] != null) rec.Departament = (int)u["departament"];
                    if (rec.Id > 0) result.Add(rec);
                }

                // Atualiza cache de nomes
                var nd = new Dictionary<long, string>();
                foreach (var r in result)
                    nd[r.Id] = string.IsNullOrWhiteSpace(r.Name) ? $"ID {r.Id}" : r.Name;
                // Built from the filtered records, so ids of 0 or below are never in the cache; on
                // an exception this step is skipped and the old names stay.
                _userNames = nd;

                Log($"GET_USERS – {result.Count} usuário(s).");
            }
            catch (OperationCanceledException)
            {
                throw;
            }
            catch (Exception ex)
            {
                Log($"GET_USERS EXCEÇÃO – {ex.Message}");
            }
            return result;
        }

        /// <summary>
        /// Retorna o conjunto de user_ids que possuem imagem facial cadastrada.
        /// </summary>
        public async Task<HashSet<long>> GetUsersWithPhotoAsync(CancellationToken ct = default)
        {
            var set = new HashSet<long>();
            if (!IsLoggedIn) return set;

            try
            {
                // This endpoint is called with an empty JSON body; only the session in the query
                // string identifies the request.
                using var content = new StringContent("", System.Text.Encoding.UTF8, "application/json");
                using var resp = await _http.PostAsync($"/user_list_images.fcgi?session={_session}", content, ct);

                var body = await resp.Content.ReadAsStringAsync();
                if (!resp.IsSuccessStatusCode) return set;

                var json = JObject.Parse(body);
                // A missing or non-array user_ids yields an empty set, the same as a device with
                // no photos.
                if (!(json["user_ids"] is JArray ids)) return set;

                foreach (var id in ids)
                    set.Add((long)id);
            }
            catch (OperationCanceledException) { throw; }
            catch (Exception ex)
            {
                Log($"LIST_IMAGES EXCEÇÃO – {ex.Message}");
            }
            return set;
        }
        #endregion

        #region CRUD de Usuários
        /// <summary>
        /// Cria um novo usuário no dispositivo. Retorna o ID criado ou -1 em caso de erro.
        /// </summary>
        public async Task<long> CreateUserAsync(string name, string registration, CancellationToken ct = default)
        {
            if (!IsLoggedIn) return -1;
            try
            {
                // The device receives an array of objects to create; only one user is sent here,
                // so only one id is expected back.
                var dto = new { @object = "users", values = new[] { new { name, registration } } };
                var body = JsonConvert.SerializeObject(dto);
                Log($"CREATE_USER → {body}");
                using var content = new StringContent(body, System.Text.Encoding.UTF8, "application/json");
                using var resp = await _http.PostAsync($"/create_objects.fcgi?session={_session}", content, ct);
                var respBody = await resp.Content.ReadAsStringAsync();
                Log($"CREATE_USER ← {(int)resp.StatusCode}  {respBody}");
                if (!resp.IsSuccessStatusCode) return -1;
                var json = JObject.Parse(respBody);
                // Returns the first id in the array; an empty array falls through to a single id
                // field, and if both are missing the result is -1. Example: {"ids":[12]} gives 12.
                if (json["ids"] is JArray ids)
                    foreach (var id in ids) return (long)id;
                if (json["id"] != null) return (long)json["id"];
            }
            catch (OperationCanceledException) { throw; }
            catch (Exception ex) { Log($"CREATE_USER EXCEÇÃO – {ex.Message}"); }
            return -1;
        }

        /// <summary>
        /// Altera nome e/ou matrícula de um usuário existente.
        /// </summary>
        public async Task<bool> ModifyUserAsync(long id, string name, string registration, CancellationToken ct = default)
        {
            if (!IsLoggedIn) return false;
            try
            {
                // Both name and registration are always sent; there is no path that changes only
                // one of them.
                var body = JsonConvert.SerializeObject(new
                {
                    @object = "users",
                    where = new { users = new { id = new[] { id } } },
                    values = new { name, registration }
                });
                Log($"MODIFY_USER → {body}");
                using var content = new StringContent(body, System.Text.Encoding.UTF8, "application/json");
                using var resp = await _http.PostAsync($"/modify_objects.fcgi?session={_session}", content, ct);
                Log($"MODIFY_USER ← {(int)resp.StatusCode}");
                return resp.IsSuccessStatusCode;
            }
            catch (OperationCanceledException) { throw; }
            catch (Exception ex) { Log($"MODIFY_USER EXCEÇÃO – {ex.Message}"); return false; }
        }

        /// <summary>
        /// Exclui um usuário do dispositivo pelo ID.
        /// </summary>
        public async Task<bool> DeleteUserAsync(long id, CancellationToken ct = default)
        {
            if (!IsLoggedIn) return false;
            try
            {
                // The where clause selects by id alone, so a single call removes at most the users
                // whose id matches.
                var body = JsonConvert.SerializeObject(new
                {
                    @object = "users",
                    where = new { users = new { id = new[] { id } } }
                });
                Log($"DELETE_USER → {body}");
                using var content = new StringContent(body, System.Text.Encoding.UTF8, "application/json");
                using var resp = await _http.PostAsync($"/destroy_objects.fcgi?session={_session}", content, ct);
                Log($"DELETE_USER ← {(int)resp.StatusCode}");
                return resp.IsSuccessStatusCode;
            }
            catch (OperationCanceledException) { throw; }
            catch (Exception ex) { Log($"DELETE_USER EXCEÇÃO – {ex.Message}"); return false; }
        }

        /// <summary>
        /// Carrega todos os vínculos usuário-grupo do dispositivo.
        /// Retorna dicionário userId → groupId.
        /// </summary>
        public async Task<Dictionary<long, int>> GetAllUserGroupsAsync(CancellationToken ct = default)
        {
            var dict = new Dictionary<long, int>();
            if (!IsLoggedIn) return dict;
            try
            {
                using var content = new StringContent("{\"object\":\"user_groups\"}", System.Text.Encoding.UTF8, "application/json");
                using var resp = await _http.PostAsync($"/load_objects.fcgi?session={_session}", content, ct);
                var body = await resp.Content.ReadAsStringAsync();
                if (!resp.IsSuccessStatusCode) return dict;
                var json = JObject.Parse(body);
                if (json["user_groups"] is JArray arr)
                    foreach (var item in arr)
                    {
                        long uid = item["user_id"] != null ? (long)item["user_id"] : 0;
                        int gid = item["group_id"] != null ? (int)item["group_id"] : 0;
                        // A user with several group links keeps only the last one listed; links
                        // with user or group 0 are dropped.
                        if (uid > 0 && gid > 0) dict[uid] = gid;
                    }
                Log($"GET_ALL_GROUPS – {dict.Count} entrada(s).");
            }
            catch (OperationCanceledException) { throw; }
            catch (Exception ex) { Log($"GET_ALL_GROUPS EXCEÇÃO – {ex.Message}"); }
            return dict;
        }

        /// <summary>
        /// Remove o vínculo do usuário a qualquer grupo e cria um novo vínculo com o grupo informado.
        /// </summary>
        public async Task<bool> SetUserGroupAsync(long userId, int groupId, CancellationToken ct = default)
        {
            if (!IsLoggedIn) return false;
            try
            {
                // 1) remove vínculo(s) existente(s)
                var destroyBody = JsonConvert.SerializeObject(new
                {
                    @object = "user_groups",
                    where = new { user_groups = new { user_id = new[] { userId } } }
                });
                // The removal's status is not checked and the create runs regardless; if the
                // create then fails, the removal stays, and the user has no group link.
                using (var dc = new StringContent(destroyBody, System.Text.Encoding.UTF8, "application/json"))
                    await _http.PostAsync($"/destroy_objects.fcgi?session={_session}", dc, ct);

                // 2) cria novo vínculo
                var createBodyFixed = JsonConvert.SerializeObject(new
                {
                    @object = "user_groups",
                    values = new[] { new { user_id = userId, group_id = groupId } }
                });
                using var cc = new StringContent(createBodyFixed, System.Text.Encoding.UTF8, "application/json");
                using var resp = await _http.PostAsync($"/create_objects.fcgi?session={_session}", cc, ct);
                Log($"SET_USER_GROUP ← {(int)resp.StatusCode}");
                // The returned value reflects only the create call.
                return resp.IsSuccessStatusCode;
            }
            catch (OperationCanceledException) { throw; }
            catch (Exception ex) { Log($"SET_USER_GROUP EXCEÇÃO – {ex.Message}"); return false; }
        }

        /// <summary>
        /// Envia foto facial de um usuário existente para o dispositivo.
        /// Usa POST /user_set_image.fcgi?user_id=X&session=Y&timestamp=Z com body binário (JPEG/PNG).
        /// </summary>
        public async Task<bool> SetUserPhotoAsync(long userId, byte[] imageBytes, CancellationToken ct = default)
        {
            if (!IsLoggedIn || imageBytes == null || imageBytes.Length == 0) return false;
            try
            {
                // Unix seconds in UTC, sent as the timestamp parameter alongside the image.
                var ts = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
                var url = $"/user_set_image.fcgi?user_id={userId}&session={_session}&timestamp={ts}";
                Log($"SET_PHOTO → {url}  ({imageBytes.Length} bytes)");

                using var content = new ByteArrayContent(imageBytes);
                content.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue("application/octet-stream");
                // After this call, and whatever its status, the user's cached photo is dropped so
                // the next GetUserPictureAsync asks the device again; an exception skips that
                // removal.
                using var resp = await _http.PostAsync(url, content, ct);

                // Invalida cache de foto do usuário para forçar re-fetch na próxima consulta
                _photoCache.Remove((int)userId);

                Log($"SET_PHOTO ← {(int)resp.StatusCode}");
                return resp.IsSuccessStatusCode;
            }
            catch (OperationCanceledException) { throw; }
            catch (Exception ex) { Log($"SET_PHOTO EXCEÇÃO – {ex.Message}"); return false; }
        }

        /// <summary>
        /// Ativa o modo de cadastro facial remoto no dispositivo para o userId informado.
        /// O usuário deve posicionar o rosto no equipamento após chamar este método.
        /// Retorna (true, detalhe) se OK, ou (false, mensagem de erro).
        /// </summary>
        public async Task<(bool Ok, string Detalhe)> RemoteEnrollAsync(long userId, CancellationToken ct = default)
        {
            // Checked before pausing, so a logged-out call leaves PollPaused untouched.
            if (!IsLoggedIn) return (false, "Não conectado.");
            // Polls started after this return empty until the finally block clears the flag; a
            // poll already waiting on the device is not stopped.
            PollPaused = true;
            try
            {
                // POST /remote_enroll.fcgi
                // sync=true  → aguarda a conclusão da captura
                // countdown=3 → contagem regressiva antes de capturar
                var body = "{\"type\":\"face\",\"user_id\":" + userId.ToString() + ",\"save\":true,\"sync\":true,\"auto\":true,\"countdown\":3}";
                Log($"REMOTE_ENROLL → POST /remote_enroll.fcgi  user_id={userId}");

                using var content = new StringContent(body, System.Text.Encoding.UTF8, "application/json");
                // With sync set, the device answers only after the capture, which is why the
                // longer-timeout client is used.
                using var resp = await _httpPoll.PostAsync($"/remote_enroll.fcgi?session={_session}", content, ct);

                var responseBody = await resp.Content.ReadAsStringAsync();
                Log($"REMOTE_ENROLL ← {(int)resp.StatusCode}  {responseBody}");

                if (!resp.IsSuccessStatusCode)
                    return (false, $"HTTP {(int)resp.StatusCode}: {responseBody}");

                // Limpa cache de foto para forçar re-fetch após captura
                await Task.Delay(1500, ct);
                // Runs after the 1.5-second wait; a cancellation during that wait rethrows before
                // this line, so the old cached photo remains.
                _photoCache.Remove((int)userId);

                return (true, responseBody);
            }
            catch (OperationCanceledException) { throw; }
            catch (Exception ex)
            {
                Log($"REMOTE_ENROLL EXCEÇÃO – {ex.Message}");
                return (false, ex.Message);
            }
            finally
            {
                // Runs on success, error and cancellation alike, so polling always resumes.
                PollPaused = false;
            }
        }
        #endregion

        #region Controle de Dispositivo
        /// <summary>
        /// Aciona o relé de saída para liberar a porta (pulso padrão).
        /// </summary>
        public async Task<bool> OpenDoorAsync(CancellationToken ct = default)
        {
            if (!IsLoggedIn) return false;

            // This catch also receives OperationCanceledException, so a cancelled token or a
            // timeout here yields false instead of an exception.
            try
            {
                // Pulso padrão do relé de saída.
                var body = "{\"actions\":[{\"action\":\"door\",\"parameters\":\"door=1\"}]}";
                Log("PORTA → POST /execute_actions.fcgi");
                using var content = new StringContent(body, System.Text.Encoding.UTF8, "application/json");
                using var resp = await _http.PostAsync($"/execute_actions.fcgi?session={_session}", content, ct);
                Log($"PORTA ← {(int)resp.StatusCode}");
                return resp.IsSuccessStatusCode;
            }
            catch (Exception ex)
            {
                Log($"PORTA EXCEÇÃO – {ex.Message}");
                return false;
            }
        }
        #endregion

        #region Utilidades
        /// <summary>
        /// Resolve o nome de um usuário pelo ID. Retorna "Desconhecido" se o ID for inválido.
        /// </summary>
        public string ResolveName(long userId)
        {
            // Zero or negative ids, which ParseLogElement gives for a missing user_id, map to
            // "Desconhecido".
            if (userId <= 0) return "Desconhecido";
            // Reads whichever cache was stored last, so names loaded after an event was parsed do
            // not update that event.
            return _userNames.TryGetValue(userId, out var name) ? name : $"ID {userId}";
        }

        private List<clsIDFace_AccessEvent> ParseAccessLogs(string json)
        {
            var result = new List<clsIDFace_AccessEvent>();
            // Null, empty or whitespace bodies give an empty list without trying to parse.
            if (string.IsNullOrWhiteSpace(json)) return result;

            try
            {
                var root = JObject.Parse(json);
                // Accepts the logs under either key, with access_logs taking precedence; any other
                // shape returns an empty list.
                var logs = root["access_logs"] as JArray ?? root["logs"] as JArray;
                if (logs == null) return result;

                foreach (var item in logs)
                {
                    // A malformed element yields null from ParseLogElement and is skipped, so one
                    // bad entry does not drop the rest.
                    var ev = ParseLogElement(item);
                    if (ev != null) result.Add(ev);
                }
            }
            catch (Exception ex)
            {
                Log($"PARSE EXCEÇÃO – {ex.Message}");
            }

            return result;
        }

        private clsIDFace_AccessEvent ParseLogElement(JToken el)
        {
            try
            {
                // Missing fields default to 0; a non-numeric value throws and the whole element is
                // discarded by the catch below.
                long id = el["id"] != null ? (long)el["id"] : 0;
                long time = el["time"] != null ? (long)el["time"] : 0;
                long userId = el["user_id"] != null ? (long)el["user_id"] : 0;
                int identifyType = el["identify_type"] != null ? (int)el["identify_type"] : 0;

                // O dispositivo pode retornar "event" como inteiro direto ou como string
                int eventType = 0;
                if (el["event"] != null)
                {
                    // A string such as "7" is parsed to 7; an unparsable value leaves the type at
                    // 0.
                    if (el["event"].Type == JTokenType.Integer)
                        eventType = (int)el["event"];
                    else if (int.TryParse(el["event"].ToString(), out int parsedEvent))
                        eventType = parsedEvent;
                }

                // An entry with no event, no user and no id carries nothing usable and is dropped.
                if (eventType == 0 && userId == 0 && id == 0)
                    return null;

                // time is taken as seconds after 1970-01-01 with no offset applied and Kind left
                // Unspecified, so 90 gives that instant plus 1 minute 30 seconds; a missing or
                // zero time uses the local clock at parse time.
                DateTime dt = time > 0
                    ? new DateTime(1970, 1, 1).AddSeconds(time)
                    : DateTime.Now;

                // Id and UserId are narrowed to int here, and the name is fixed now from the
                // current cache.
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
            catch { return null; }
        }
        #endregion

        #region IDisposable
        public void Dispose()
        {
            // The flag makes a second Dispose a no-op, so each client is disposed once.
            if (_disposed) return;
            _disposed = true;
            _http.Dispose();
            _httpPoll.Dispose();
        }
        #endregion

        #region Logging
        private static void Log(string msg)
        {
        }
        #endregion
    }
}
