/*
 * Wraps the HTTP API of an iDFace access-control device, with two plain models for parsed access
 * events and user records. LoginAsync obtains a session token that every later request carries in
 * its query string. Apart from LoginAsync, each network call first checks that session, and on
 * failure it returns an empty, false, -1 or null result instead of throwing; only cancellation is
 * rethrown. PollAccessLogsAsync fetches the whole access log on every call and returns only
 * entries newer than the last id seen. It names users from a map that LoadUsersAsync or
 * GetUsersAsync must fill beforehand. Photo downloads are cached per user id and dropped when a
 * photo is set or enrolled, and RemoteEnrollAsync pauses polling while the device captures a face.
 */
using System;
using DevExpress.XtraEditors;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using BriveVan.Objetos;
using BriveVan.Negocios;
using CALTARIX.Dominio;
using System.Net.Http;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

#pragma warning disable CS0168

namespace BriveVan.Estoque.Requisicao_Consumo
{
	// ================================================
	// MODELOS iDFace
	// ================================================
	
	public class clsIDFace_AccessEvent
	{
		/// <summary>
		/// Device log id; PollAccessLogsAsync compares it with the highest id already returned so
		/// that each event is handed out once.
		/// </summary>
		public int      Id           { get; set; }
		/// <summary>
		/// Raw code from the log's event field, 0 when the field is missing or not parsable as an
		/// integer.
		/// </summary>
		public int      EventType    { get; set; }
		/// <summary>
		/// Seconds from the log's time field added to 1970-01-01 with no offset or DateTimeKind
		/// applied, or the local time of parsing when time is missing or zero.
		/// </summary>
		public DateTime DateTime     { get; set; }
		public int      UserId       { get; set; }
		public int      IdentifyType { get; set; }
		
		// Resolvido pelo serviço a partir do mapa de utilizadores
		public string UserName     { get; set; } = "Desconhecido";
		
		/// <summary>
		/// StatusText is derived from this, so any other code, for example 6, shows NEGADO.
		/// </summary>
		public bool IsGranted => EventType == 7;
		
		public string IdentifyTypeName
		{
			get
			{
				// Codes outside 0 to 3, negatives included, fall into Outro; a log without
				// identify_type parses as 0 and so shows Facial.
				switch (IdentifyType)
				{
					case 0:  return "Facial";
					case 1:  return "Cartão";
					case 2:  return "Senha";
					case 3:  return "Digital";
					default: return "Outro";
				}
			}
		}
		
		public string StatusText
		{
			get { return IsGranted ? "LIBERADO" : "NEGADO"; }
		}
	}
	
	/// <summary>
	/// Built by GetUsersAsync, which keeps only records with a positive Id; fields absent from the
	/// device JSON keep these defaults, so a missing departament reads as 1.
	/// </summary>
	public class clsIDFace_UserRecord
	{
		public long   Id           { get; set; }
		public string Name         { get; set; } = "";
		public string Registration { get; set; } = "";
		public int    Departament  { get; set; } = 1;
		public bool   HasPhoto     { get; set; }
	}
	
	// ================================================
	// SERVIÇO iDFace
	// ================================================
	public sealed class clsIDFace_Service : IDisposable
	{
		private readonly clsIDFace_Settings _settings;
		private readonly HttpClient         _http;       // para login + leitura eventos
		/// <summary>
		/// Both clients share BaseUrl; only RemoteEnrollAsync uses this one, giving the synchronous
		/// enroll request up to 60 s against 15 s for every other call.
		/// </summary>
		private readonly HttpClient         _httpPoll;   // para remote enroll (timeout longo)
		
		/// <summary>
		/// Null means logged out; it is cleared at the start of every login attempt, by a failed
		/// login, and by a 401 during polling.
		/// </summary>
		private string _session;
		/// <summary>
		/// Highest log id already returned; it starts at 0, so the first poll returns every log
		/// with a positive id, and a new login does not reset it.
		/// </summary>
		private int    _lastLogId;
		private bool   _disposed;
		
		// Controlo de polling para temporizador
		private int    _pollCount;
		
		// ── Logging diagnóstico ──
		private static void Log(string msg)
		{
		}
		
		// ── Mapa de nomes (preenchido por LoadUsersAsync) ──
		private Dictionary<long, string> _userNames = new Dictionary<long, string>();
		
		// ── Cache de fotos por userId ──
		private readonly Dictionary<int, byte[]> _photoCache = new Dictionary<int, byte[]>();
		
		/// <summary>
		/// Raised synchronously with the running count each time a poll actually goes to the
		/// device, not when it returns early for lack of a session or a pause.
		/// </summary>
		public event Action<int> PollCountChanged;
		
		public bool IsLoggedIn { get { return !string.IsNullOrEmpty(_session); } }
		
		/// <summary>
		/// While true, PollAccessLogsAsync returns an empty list without a request;
		/// RemoteEnrollAsync sets it and clears it on exit, overwriting any value a caller had set.
		/// </summary>
		public bool PollPaused { get; set; }
		
		/// <summary>
		/// settings.BaseUrl must form an absolute URI or the Uri constructor throws here; every
		/// relative path used below is resolved against it.
		/// </summary>
		public clsIDFace_Service(clsIDFace_Settings settings)
		{
			_settings = settings;
			_http = new HttpClient()
			{
				BaseAddress = new Uri(settings.BaseUrl),
				Timeout     = TimeSpan.FromSeconds(15)
			};
			
			_httpPoll = new HttpClient()
			{
				BaseAddress = new Uri(settings.BaseUrl),
				Timeout     = TimeSpan.FromSeconds(60)
			};
		}
		
		// ── Login ──
		public async Task<bool> LoginAsync(CancellationToken ct = default(CancellationToken))
		{
			// Clearing first keeps IsLoggedIn false if anything below fails or throws.
			_session  = null;
			try
			{
				var json = JsonConvert.SerializeObject(new
				{
					login    = _settings.Username,
					password = _settings.Password
				});
				
				using (var content = new StringContent(json, Encoding.UTF8, "application/json"))
				using (var resp = await _http.PostAsync("/login.fcgi", content, ct))
				{
					// The body is read before the status check; a non-success status then throws,
					// and the catch below returns false.
					var body = await resp.Content.ReadAsStringAsync();
					resp.EnsureSuccessStatusCode();
					var obj  = JObject.Parse(body);
					// A reply with no session field, or an empty one, leaves the service logged
					// out and returns false.
					_session = obj["session"]?.ToString();
					return !string.IsNullOrEmpty(_session);
				}
			}
			catch (OperationCanceledException) { throw; }
			catch (Exception ex)
			{
				Log($"LOGIN EXCEÇÃO – {ex.Message}");
				_session = null;
				return false;
			}
		}
		
		// ── Carregar mapa id→nome (uma vez após login) ──
		public async Task LoadUsersAsync(CancellationToken ct = default(CancellationToken))
		{
			// Without a session nothing is sent and the existing name map is kept.
			if (!IsLoggedIn) return;
			try
			{
				var body = "{\"object\":\"users\"}";
				using (var content = new StringContent(body, Encoding.UTF8, "application/json"))
				using (var resp = await _http.PostAsync($"/load_objects.fcgi?session={_session}", content, ct))
				{
					var raw = await resp.Content.ReadAsStringAsync();
					if (!resp.IsSuccessStatusCode) return;
					var obj   = JObject.Parse(raw);
					var arr   = obj["users"] as JArray;
					if (arr == null) return;
					
					var dict = new Dictionary<long, string>();
					foreach (var el in arr)
					{
						// Entries with a missing or non-positive id are dropped; a blank name
						// becomes "ID n", so id 42 with name "" maps to "ID 42".
						long   id   = el["id"]   != null ? (long)el["id"]   : 0L;
						string name = el["name"] != null ? el["name"].ToString() : "";
						if (id > 0)
							dict[id] = string.IsNullOrWhiteSpace(name) ? "ID " + id : name;
					}
					// The map is replaced only after the whole array has been read, so an
					// exception midway keeps the previous names.
					_userNames = dict;
				}
			}
			catch (OperationCanceledException) { throw; }
			catch (Exception ex)
			{
				Log($"USERS EXCEÇÃO – {ex.Message}");
			}
		}
		
		// ── Polling de eventos de acesso ──
		public async Task<List<clsIDFace_AccessEvent>> PollAccessLogsAsync(CancellationToken ct)
		{
			var empty = new List<clsIDFace_AccessEvent>();
			// Neither an early return nor a pause increments the counter or raises
			// PollCountChanged.
			if (!IsLoggedIn || PollPaused) return empty;
			
			// Conta e notifica
			_pollCount++;
			if (PollCountChanged != null) PollCountChanged(_pollCount);
			
			try
			{
				var body = "{\"object\":\"access_logs\"}";
				
				using (var content = new StringContent(body, Encoding.UTF8, "application/json"))
				using (var resp = await _http.PostAsync($"/load_objects.fcgi?session={_session}", content, ct))
				{
					var json = await resp.Content.ReadAsStringAsync();
					
					// Clearing the session makes IsLoggedIn false, so every later poll returns
					// empty until LoginAsync succeeds again.
					if (resp.StatusCode == System.Net.HttpStatusCode.Unauthorized)
					{
						// Sessão expirou → o UI irá detectar que IsLoggedIn == false
						_session = null;
						return empty;
					}
					if (!resp.IsSuccessStatusCode)
						return empty;
					
					// The device sends its whole log each time, and the filter keeps only new
					// entries. Example: with last id 10 and log ids 8, 11 and 12, events 11 and 12
					// come back in that order, and _lastLogId becomes 12.
					var events = ParseAccessLogs(json)
						.Where(e => e.Id > _lastLogId)
						.OrderBy(e => e.Id)
						.ToList();
					
					// When nothing is new, or the JSON could not be parsed, _lastLogId stays as it
					// was and the same entries are checked again on the next poll.
					if (events.Count > 0)
						_lastLogId = events.Max(e => e.Id);
					
					return events;
				}
			}
			catch (OperationCanceledException) { throw; }
			catch (Exception ex)
			{
				Log($"POLL EXCEÇÃO – {ex.Message}");
				return empty;
			}
		}
		
		// ── Descarregar foto de um utilizador ──
		public async Task<byte[]> GetUserPictureAsync(int userId, CancellationToken ct = default(CancellationToken))
		{
			// A non-positive id or a missing session returns null without touching the cache.
			if (!IsLoggedIn || userId <= 0) return null;
			
			// Endpoint: user_get_image.fcgi?user_id=X&session=Y
			// Retorna o BLOB raw da foto (sem JSON, sem base64)
			byte[] cached;
			// A cached null counts as a hit, so a user whose download failed gets null here until
			// the entry is removed.
			if (_photoCache.TryGetValue(userId, out cached))
				return cached;
			
			byte[] result = null;
			try
			{
				var url = $"/user_get_image.fcgi?user_id={userId}&session={_session}";
				using (var request = new HttpRequestMessage(HttpMethod.Get, url))
				{
					request.Headers.TryAddWithoutValidation("Content-Type", "image/jpeg");
					
					using (var resp = await _http.SendAsync(request, ct))
					{
						var raw = await resp.Content.ReadAsByteArrayAsync();
						if (resp.IsSuccessStatusCode && raw != null && raw.Length > 0)
						{
							// Only bytes that start with a JPEG or PNG signature are kept; any
							// other reply leaves result null.
							if (IsJpeg(raw) || IsPng(raw))
							{
								result = raw;
							}
						}
					}
				}
			}
			catch (OperationCanceledException) { throw; }
			catch (Exception ex)
			{
				Log($"FOTO EXCEÇÃO – {ex.Message}");
			}
			
			// The outcome is stored even when it is null. A failure is therefore not retried until
			// InvalidatePhotoCache, SetUserPhotoAsync or RemoteEnrollAsync removes the entry.
			_photoCache[userId] = result;
			return result;
		}
		
		public void InvalidatePhotoCache(int userId)
		{
			_photoCache.Remove(userId);
		}
		
		private static bool IsJpeg(byte[] b)
		{ return b.Length >= 2 && b[0] == 0xFF && b[1] == 0xD8; }
		
		private static bool IsPng(byte[] b)
		{ return b.Length >= 4 && b[0] == 0x89 && b[1] == 0x50 && b[2] == 0x4E && b[3] == 0x47; }
		
		// ── Carregar lista de utilizadores com dados completos ──
		public async Task<List<clsIDFace_UserRecord>> GetUsersAsync(CancellationToken ct = default(CancellationToken))
		{
			// Returns an empty list when there is no session, on an HTTP failure, or when the
			// users array is missing; an exception midway returns the users read so far.
			var result = new List<clsIDFace_UserRecord>();
			if (!IsLoggedIn) return result;
			try
			{
				using (var content = new StringContent("{\"object\":\"users\"}", Encoding.UTF8, "application/json"))
				using (var resp = await _http.PostAsync($"/load_objects.fcgi?session={_session}", content, ct))
				{
					var raw = await resp.Content.ReadAsStringAsync();
					if (!resp.IsSuccessStatusCode) return result;
					var obj = JObject.Parse(raw);
					var arr = obj["users"] as JArray;
					if (arr == null) return result;
					
					foreach (var el in arr)
					{
						var u = new clsIDFace_UserRecord();
						if (el["id"]           != null) u.Id           = (long)el["id"];
						if (el["name"]         != null) u.Name         = el["name"].ToString();
						if (el["registration"] != null) u.Registration = el["registration"].ToString();
						if (el["departament"]  != null) u.Departament  = (int)el["departament"];
						// Users without a positive id are skipped, both from the result and from
						// the name map built below.
						if (u.Id > 0) result.Add(u);
					}
					
					// Builds the same id-to-name map as LoadUsersAsync, so either call lets
					// ResolveName and newly parsed poll events show names.
					var dict = new Dictionary<long, string>();
					foreach (var u in result)
						dict[u.Id] = string.IsNullOrWhiteSpace(u.Name) ? "ID " + u.Id : u.Name;
					_userNames = dict;
				}
			}
			catch (OperationCanceledException) { throw; }
			catch (Exception ex)
			{
				Log($"GET_USERS EXCEÇÃO – {ex.Message}");
			}
			return result;
		}
		
		// ── Obter IDs de utilizadores que têm foto no device ──
		public async Task<HashSet<long>> GetUsersWithPhotoAsync(CancellationToken ct = default(CancellationToken))
		{
			var result = new HashSet<long>();
			if (!IsLoggedIn) return result;
			try
			{
				// The request body is empty. Any failure yields an empty set, which looks the same
				// as no user having a photo, and a bad element midway keeps only the ids added
				// before it.
				using (var content = new StringContent("", Encoding.UTF8, "application/json"))
				using (var resp = await _http.PostAsync($"/user_list_images.fcgi?session={_session}", content, ct))
				{
					var raw = await resp.Content.ReadAsStringAsync();
					if (!resp.IsSuccessStatusCode) return result;
					
					var obj = JObject.Parse(raw);
					var arr = obj["user_ids"] as JArray;
					if (arr != null)
					{
						foreach (var el in arr)
							result.Add((long)el);
					}
				}
			}
			catch (OperationCanceledException) { throw; }
			catch (Exception ex)
			{
				Log($"LIST_IMAGES EXCEÇÃO – {ex.Message}");
			}
			return result;
		}
		
		// ── Criar utilizador no device ──
		public async Task<long> CreateUserAsync(string name, string registration, CancellationToken ct = default(CancellationToken))
		{
			// -1 marks every failure: no session, an HTTP error, an exception, or a reply that has
			// neither ids nor id.
			if (!IsLoggedIn) return -1;
			try
			{
				var body = JsonConvert.SerializeObject(new
				{
					@object = "users",
					values  = new[] { new { name = name, registration = registration } }
				});
				using (var content = new StringContent(body, Encoding.UTF8, "application/json"))
				using (var resp = await _http.PostAsync($"/create_objects.fcgi?session={_session}", content, ct))
				{
					var raw = await resp.Content.ReadAsStringAsync();
					if (!resp.IsSuccessStatusCode) return -1;
					var obj = JObject.Parse(raw);
					// With an ids array, its first element is returned; an empty or missing array
					// falls through to the single id field.
					var arr = obj["ids"] as JArray;
					if (arr != null)
						foreach (var el in arr)
							return (long)el;
					if (obj["id"] != null) return (long)obj["id"];
				}
			}
			catch (OperationCanceledException) { throw; }
			catch (Exception ex)
			{
				Log($"CREATE_USER EXCEÇÃO – {ex.Message}");
			}
			return -1;
		}
		
		// ── Modificar utilizador no device ──
		public async Task<bool> ModifyUserAsync(long id, string name, string registration, CancellationToken ct = default(CancellationToken))
		{
			if (!IsLoggedIn) return false;
			try
			{
				// Selects the user by id in the where clause and overwrites name and registration;
				// only the HTTP status is checked, not the reply body.
				var body = JsonConvert.SerializeObject(new
				{
					@object = "users",
					where   = new { users = new { id = new[] { id } } },
					values  = new { name = name, registration = registration }
				});
				using (var content = new StringContent(body, Encoding.UTF8, "application/json"))
				using (var resp = await _http.PostAsync($"/modify_objects.fcgi?session={_session}", content, ct))
				{
					return resp.IsSuccessStatusCode;
				}
			}
			catch (OperationCanceledException) { throw; }
			catch (Exception ex)
			{
				Log($"MODIFY_USER EXCEÇÃO – {ex.Message}");
				return false;
			}
		}
		
		// ── Apagar utilizador do device ──
		public async Task<bool> DeleteUserAsync(long id, CancellationToken ct = default(CancellationToken))
		{
			if (!IsLoggedIn) return false;
			try
			{
				// The same where clause as ModifyUserAsync; success reflects the HTTP status
				// alone.
				var body = JsonConvert.SerializeObject(new
				{
					@object = "users",
					where   = new { users = new { id = new[] { id } } }
				});
				using (var content = new StringContent(body, Encoding.UTF8, "application/json"))
				using (var resp = await _http.PostAsync($"/destroy_objects.fcgi?session={_session}", content, ct))
				{
					return resp.IsSuccessStatusCode;
				}
			}
			catch (OperationCanceledException) { throw; }
			catch (Exception ex)
			{
				Log($"DELETE_USER EXCEÇÃO – {ex.Message}");
				return false;
			}
		}
		
		// ── Obter mapeamento utilizador → grupo ──
		public async Task<Dictionary<long, int>> GetAllUserGroupsAsync(CancellationToken ct = default(CancellationToken))
		{
			var dict = new Dictionary<long, int>();
			if (!IsLoggedIn) return dict;
			try
			{
				using (var content = new StringContent("{\"object\":\"user_groups\"}", Encoding.UTF8, "application/json"))
				using (var resp = await _http.PostAsync($"/load_objects.fcgi?session={_session}", content, ct))
				{
					var raw = await resp.Content.ReadAsStringAsync();
					if (!resp.IsSuccessStatusCode) return dict;
					var obj = JObject.Parse(raw);
					var arr = obj["user_groups"] as JArray;
					if (arr != null)
					{
						foreach (var el in arr)
						{
							long userId = el["user_id"] != null ? (long)el["user_id"] : 0;
							int  groupId = el["group_id"] != null ? (int)el["group_id"] : 0;
							// Rows with a missing or zero user or group are skipped; a user listed
							// in several rows keeps the last group read.
							if (userId > 0 && groupId > 0)
								dict[userId] = groupId;
						}
					}
				}
			}
			catch (OperationCanceledException) { throw; }
			catch (Exception ex)
			{
				Log($"GET_ALL_GROUPS EXCEÇÃO – {ex.Message}");
			}
			return dict;
		}
		
		// ── Definir grupo do utilizador (substitui qualquer grupo anterior) ──
		public async Task<bool> SetUserGroupAsync(long userId, int groupId, CancellationToken ct = default(CancellationToken))
		{
			if (!IsLoggedIn) return false;
			try
			{
				// Every existing group row for the user is destroyed first, so the row created
				// below takes their place.
				var del = JsonConvert.SerializeObject(new {
					@object = "user_groups",
					where = new { user_groups = new { user_id = new[] { userId } } }
				});
				using (var dc = new StringContent(del, Encoding.UTF8, "application/json"))
					await _http.PostAsync($"/destroy_objects.fcgi?session={_session}", dc, ct);
				
				var json = JsonConvert.SerializeObject(new
				{
					@object = "user_groups",
					values = new[] { new { user_id = userId, group_id = groupId } }
				});
				using (var dc = new StringContent(json, Encoding.UTF8, "application/json"))
				using (var resp = await _http.PostAsync($"/create_objects.fcgi?session={_session}", dc, ct))
					return resp.IsSuccessStatusCode;
			}
			catch (OperationCanceledException) { throw; }
			catch (Exception ex)
			{
				Log($"SET_USER_GROUP EXCEÇÃO – {ex.Message}");
				return false;
			}
		}
		
		// ── Definir foto do utilizador no device ──
		public async Task<bool> SetUserPhotoAsync(long userId, byte[] imageBytes, CancellationToken ct = default(CancellationToken))
		{
			if (!IsLoggedIn || imageBytes == null || imageBytes.Length == 0) return false;
			try
			{
				// The current Unix time in seconds is sent as the timestamp query parameter.
				var timestamp = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
				var url = $"/user_set_image.fcgi?user_id={userId}&session={_session}&timestamp={timestamp}";
				using (var content = new ByteArrayContent(imageBytes))
				{
					content.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue("application/octet-stream");
					using (var resp = await _http.PostAsync(url, content, ct))
					{
						// The cache entry is dropped on any HTTP response, success or not, so the
						// next GetUserPictureAsync downloads again; the long id is cast to the int
						// cache key.
						_photoCache.Remove((int)userId);
						return resp.IsSuccessStatusCode;
					}
				}
			}
			catch (OperationCanceledException) { throw; }
			catch (Exception ex)
			{
				Log($"SET_PHOTO EXCEÇÃO – {ex.Message}");
				return false;
			}
		}
		
		// ── Remote enroll: o device fica no ecrã de captura facial ──
		// user_id segue no corpo JSON; resposta vazia em sucesso.
		// Modo sync e auto, com contagem de 3 s.
		public async Task<(bool success, string message)> RemoteEnrollAsync(long userId, CancellationToken ct = default(CancellationToken))
		{
			if (!IsLoggedIn) return (false, "Não conectado.");
			
			// Set before the request so that polls return empty for the whole capture, including
			// any error path.
			PollPaused = true;
			try
			{
				var body = "{\"type\":\"face\",\"user_id\":" + userId + ",\"save\":true,\"sync\":true,\"auto\":true,\"countdown\":3}";
				using (var content = new StringContent(body, Encoding.UTF8, "application/json"))
				using (var resp = await _httpPoll.PostAsync($"/remote_enroll.fcgi?session={_session}", content, ct))
				{
					var responseBody = await resp.Content.ReadAsStringAsync();
					// A non-success reply returns its numeric status and raw body as the message,
					// for example "HTTP 400: " followed by the device text.
					if (!resp.IsSuccessStatusCode)
						return (false, $"HTTP {(int)resp.StatusCode}: {responseBody}");
					
					// Em caso de sucesso, o response é vazio.
					// Aguarda o device concluir e invalida a foto em cache.
					await Task.Delay(1500, ct);
					// If cancellation arrives during the wait, the exception propagates and this
					// removal is skipped.
					_photoCache.Remove((int)userId);
					return (true, responseBody);
				}
			}
			catch (OperationCanceledException) { throw; }
			catch (Exception ex)
			{
				Log($"REMOTE_ENROLL EXCEÇÃO – {ex.Message}");
				return (false, ex.Message);
			}
			finally
			{
				PollPaused = false;
			}
		}
		
		// ── Abrir porta remotamente ──
		public async Task<bool> OpenDoorAsync(CancellationToken ct = default(CancellationToken))
		{
			if (!IsLoggedIn) return false;
			try
			{
				// The action body is fixed and always names door 1.
				var body = "{\"actions\":[{\"action\":\"door\",\"parameters\":\"door=1\"}]}";
				using (var content = new StringContent(body, Encoding.UTF8, "application/json"))
				using (var resp = await _http.PostAsync($"/execute_actions.fcgi?session={_session}", content, ct))
				{
					return resp.IsSuccessStatusCode;
				}
			}
			catch (Exception ex)
			{
				// This catch also takes OperationCanceledException, so a cancelled call returns
				// false rather than throwing as the other calls do.
				Log($"PORTA EXCEÇÃO – {ex.Message}");
				return false;
			}
		}

        // ── Resolver nome de utilizador pelo userId ──
        public string ResolveName(long userId)
		{
			// Zero or negative ids give Desconhecido, and unknown positive ids give "ID n", so the
			// result is never null.
			if (userId <= 0) return "Desconhecido";
			string name;
			if (_userNames.TryGetValue(userId, out name)) return name;
			return "ID " + userId;
		}
		
		// ── Parse de JSON do iDFace ──
		private List<clsIDFace_AccessEvent> ParseAccessLogs(string json)
		{
			var result = new List<clsIDFace_AccessEvent>();
			if (string.IsNullOrWhiteSpace(json)) return result;
			
			try
			{
				var obj  = JObject.Parse(json);
				// access_logs, com logs como alternativa
				var arr  = obj["access_logs"] as JArray ?? obj["logs"] as JArray;
				if (arr != null)
				{
					foreach (var el in arr)
					{
						var e = ParseLogElement(el);
						if (e != null) result.Add(e);
					}
				}
			}
			catch (Exception ex)
			{
				// Invalid JSON yields an empty list, so the poll returns nothing new.
				Log($"PARSE EXCEÇÃO – {ex.Message}");
			}
			
			return result;
		}
		
		private clsIDFace_AccessEvent ParseLogElement(JToken el)
		{
			try
			{
				// Missing fields default to 0; a value that cannot be cast throws, and the catch
				// at the end drops just this element.
				long id = el["id"] != null ? (long)el["id"] : 0L;
				
				long rawTime = el["time"] != null ? (long)el["time"] : 0L;
				long userId  = el["user_id"] != null ? (long)el["user_id"] : 0L;
				
				// identify_type: 0=Face, 1=Card, 2=Password, 3=Fingerprint
				int identifyType = el["identify_type"] != null ? (int)el["identify_type"] : 0;
				
				// event pode vir numérico (6) ou, em alguns firmwares, como string ("6")
				int ev = 0;
				if (el["event"] != null)
				{
					if (el["event"].Type == JTokenType.Integer)
					{
						ev = (int)el["event"];
					}
					else
					{
						int parsed;
						// A string that is not an integer leaves ev at 0.
						if (int.TryParse(el["event"].ToString(), out parsed))
							ev = parsed;
					}
				}
				
				// An element with no event, no user and no id is treated as empty and skipped.
				if (ev == 0 && userId == 0L && id == 0L) return null;
				
				DateTime dt = rawTime > 0
					? new DateTime(1970, 1, 1).AddSeconds(rawTime)
				: DateTime.Now;
				
				return new clsIDFace_AccessEvent
				{
					Id           = (int)id,
					EventType    = ev,
					DateTime     = dt,
					UserId       = (int)userId,
					UserName     = ResolveName(userId),
					IdentifyType = identifyType
				};
			}
			catch { return null; }
		}
		
		public void Dispose()
		{
			// A second call does nothing, and both HTTP clients are released together.
			if (_disposed) return;
			_disposed = true;
			_http.Dispose();
			_httpPoll.Dispose();
		}
	}

}
