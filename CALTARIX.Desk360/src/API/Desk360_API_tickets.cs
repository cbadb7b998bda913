/*
 * Maps the two ticket endpoints onto plain classes that Newtonsoft fills from JSON. clsTicket.Get
 * returns one ticket with its interactions, comments and attachments, and clsTickets.Get returns
 * one page of ticket summaries plus pagination metadata. Each Get builds a RestSharp request
 * carrying the session token, executes it synchronously and deserializes the body into a new
 * instance. clsChamado turns clsTicket into its own model, while clsChamados walks clsTickets
 * pages and hands each clsTickets_Data to clsChamado_Resumido.
 */
using Newtonsoft.Json;
using RestSharp;
using System.Collections.Generic;
using System.Web;

namespace CALTARIX.Desk360.API
{
    public class clsTicket
    {
        #region Properties

        public string Content
        {
            get;
            set;
        }
        public clsTicket_Data data
        {
            get;
            set;
        }
        public clsTicket_Errors errors
        {
            get;
            set;
        }
        #endregion

        #region Functions

        public string status_code
        {
            get;
            set;
        }

        #endregion

        #region Actions

        //GetTicket
        public const string cntResource_Get = "/api/tickets/{id}";
        /// <summary>
        /// Substitutes sID into {id}, so ID 42 requests /api/tickets/42, and sends token as a query
        /// parameter. Nothing is thrown here for an error reply. The caller inspects data and
        /// errors on the returned object and builds the exception itself, using status_code from
        /// the body rather than the HTTP status held on oResult.
        /// </summary>
        public static clsTicket Get(string sEndpoint, string sToken, string sID)
        {
            clsTicket oRetorno = new clsTicket();
            RestClient oCliente = new RestClient(sEndpoint);
            RestRequest oRequest = new RestRequest(cntResource_Get, Method.GET);
            oRequest.AddParameter("token", sToken);
            oRequest.AddUrlSegment("id", sID);
            IRestResponse oResult = oCliente.Execute(oRequest);
            oRetorno.Content = oResult.Content;
            oRetorno = JsonConvert.DeserializeObject<clsTicket>(oRetorno.Content);
            return oRetorno;
        }

        #endregion
    }


    /// <summary>
    /// One ticket's detail as returned under data. clsChamado.Carregar reads most of it, converting
    /// the date strings with Convert.ToDateTime.
    /// </summary>
    public class clsTicket_Data
    {
        public string id { get; set; }
        public string type { get; set; }
        public string code { get; set; }
        public string subject { get; set; }
        public string status_id { get; set; }
        /// <summary>
        /// public is a C# keyword, so the property gets another name and this attribute binds it to
        /// the JSON field public.
        /// </summary>
        [JsonProperty("public")]
        public bool _public { get; set; }
        public string priority_id { get; set; }
        public clsTicket_Priority priority { get; set; }
        public string creator_id { get; set; }
        public List<clsTicket_Interactions> interactions { get; set; }
        public string due_date { get; set; }
        public string closed_at { get; set; }
        public string created_at { get; set; }
        /// <summary>
        /// Typed object, so Newtonsoft stores whatever JSON token arrives. A JSON object becomes a
        /// JObject, which clsChamado casts and reads id and name from. An array such as [] fails
        /// that cast and ends with no category.
        /// </summary>
        public object category { get; set; }
        public clsTicket_Creator creator { get; set; }
        public clsCustomer_Data customer { get; set; }
        public string last_username { get; set; }
        public clsTicket_Present present { get; set; }
        /// <summary>
        /// Read by clsChamado as the responsible user through the same JObject cast as category,
        /// taking id, name, avatar and email.
        /// </summary>
        public object user { get; set; }
    }

    public class clsTicket_Category
    {
        public string id { get; set; }
        public string name { get; set; }
    }

    public class clsTicket_Priority
    {
        public string id { get; set; }
        public string name { get; set; }
        public string deleted_at { get; set; }
        public string created_at { get; set; }
        public string updated_at { get; set; }
    }

    public class clsTicket_Creator
    {
        public string id { get; set; }
        public string name { get; set; }
        public string avatar { get; set; }
        public string email { get; set; }
    }

    /// <summary>
    /// Presentation fields of one ticket; clsChamado copies only status, into its Status property.
    /// </summary>
    public class clsTicket_Present
    {
        public string created_at { get; set; }
        public string created_at_time { get; set; }
        public string updated_at { get; set; }
        public string updated_at_time { get; set; }
        public string interaction_at { get; set; }
        public string interaction_at_time { get; set; }
        public string due_date { get; set; }
        public string status { get; set; }
        public string consolidated { get; set; }
        public string tag_customer { get; set; }
        public bool has_interaction { get; set; }
    }

    /// <summary>
    /// One interaction of a ticket with its comments and attachments. clsChamado reads content, the
    /// two dates, user_id, username and present.avatar.
    /// </summary>
    public class clsTicket_Interactions
    {
        public string content { get; set; }
        public string user_id { get; set; }
        public List<clsTicket_Interactions_Comments> comments { get; set; }
        public string username { get; set; }
        /// <summary>
        /// Same keyword mapping as on the ticket, but typed string here rather than bool.
        /// </summary>
        [JsonProperty("public")]
        public string _public { get; set; }
        public string created_at { get; set; }
        public string updated_at { get; set; }
        public List<clsTicket_Interactions_Attachment> attachments { get; set; }
        public clsTicket_Interactions_Present present { get; set; }
    }

    public class clsTicket_Interactions_Comments
    {
        public clsTicket_Interactions_Comments_Present present { get; set; }
        public string content { get; set; }
        public string user_id { get; set; }
        public string username { get; set; }
        public string created_at { get; set; }
    }

    public class clsTicket_Interactions_Comments_Present
    {
        public string created_at { get; set; }
    }

    /// <summary>
    /// clsChamado copies only path and size. size is text that it converts to a double, falling
    /// back to 0.
    /// </summary>
    public class clsTicket_Interactions_Attachment
    {
        public string hash { get; set; }
        public string name { get; set; }
        public string path { get; set; }
        public string size { get; set; }
        public string o_path { get; set; }
    }

    public class clsTicket_Interactions_Present
    {
        public string avatar { get; set; }
        public string answer { get; set; }
        public string username { get; set; }
        public bool is_answer { get; set; }
        public bool is_public { get; set; }
        public string created_at { get; set; }
    }

    /// <summary>
    /// Filled when a ticket reply carries an errors object; its message goes into the exception
    /// clsChamado raises.
    /// </summary>
    public class clsTicket_Errors
    {
        public string message { get; set; }
    }

    /// <summary>
    /// One page of the ticket list. data holds the summaries, and meta.pagination holds the
    /// counters clsChamados copies after a non-empty page.
    /// </summary>
    public class clsTickets
    {
        #region Properties

        public string Content
        {
            get;
            set;
        }

        public string status_code
        {
            get;
            set;
        }

        public List<clsTickets_Data> data
        {
            get;
            set;
        }

        public clsTickets_Meta meta
        {
            get;
            set;
        }

        #endregion

        #region Functions


        #endregion

        #region Actions

        //GetAllTickets
        public const string cntResource_Get = "/api/tickets";
        /// <summary>
        /// iPage defaults to 1 and goes out as the page query parameter next to token, so a value
        /// of 3 adds page=3 to the query string of /api/tickets.
        /// </summary>
        public static clsTickets Get(string sEndpoint, string sToken, int iPage = 1)
        {
            clsTickets oRetorno = new clsTickets();
            RestClient oCliente = new RestClient(sEndpoint);
            RestRequest oRequest = new RestRequest(cntResource_Get, Method.GET);
            oRequest.AddParameter("token", sToken);
            oRequest.AddParameter("page", iPage);
            IRestResponse oResult = oCliente.Execute(oRequest);
            oRetorno.Content = oResult.Content;
            oRetorno = JsonConvert.DeserializeObject<clsTickets>(oRetorno.Content);
            return oRetorno;
        }

        #endregion
    }
    public partial class clsTickets_Data
    {
        public string code { get; set; }
        public string subject { get; set; }
        public string created_at { get; set; }
        public clsCustomer_Data customer { get; set; }
        public object responsible { get; set; }
        public clsTickets_Present present { get; set; }
        public clsTickets_Priority priority { get; set; }
        public string closed_at { get; set; }
        public string due_date { get; set; }
        public bool editable { get; set; }
        public clsTickets_Data_Creator creator { get; set; }
        public string id { get; set; }
        public string type { get; set; }
        public string status_id { get; set; }
        /// <summary>
        /// The @ lets the keyword serve as an identifier while the property name stays public, so
        /// Newtonsoft binds the JSON field public without an attribute.
        /// </summary>
        public bool @public { get; set; }
        public string priority_id { get; set; }
        public object user { get; set; }
        public string creator_id { get; set; }
        public string last_username { get; set; }
        public object status { get; set; }
        public object category { get; set; }
    }
    public partial class clsTickets_Data_Creator
    {
        public string id { get; set; }
        public string name { get; set; }
        public string avatar { get; set; }
        public string email { get; set; }
    }
    public partial class clsTickets_Priority
    {
        public string id { get; set; }
        public string name { get; set; }
    }

    public partial class clsTickets_Present
    {
        /// <summary>
        /// last_interaction_preview and content_preview, together with status, are the fields
        /// clsChamado_Resumido copies from this block.
        /// </summary>
        public string last_interaction_preview { get; set; }
        public string created_at { get; set; }
        public string created_at_time { get; set; }
        public string updated_at { get; set; }
        public string updated_at_time { get; set; }
        public string interaction_at { get; set; }
        public string interaction_at_time { get; set; }
        public string due_date { get; set; }
        public string status { get; set; }
        public string consolidated { get; set; }
        public string tag_customer { get; set; }
        public bool has_interaction { get; set; }
        public string content_preview { get; set; }
    }

    public partial class clsTickets_Meta
    {
        public clsTickets_Pagination pagination { get; set; }
    }

    public partial class clsTickets_Pagination
    {
        /// <summary>
        /// total is copied to Total_Chamados, current_page to Pagina_Atual and total_pages to
        /// Total_Paginas; count and per_page are deserialized but not copied.
        /// </summary>
        public int total { get; set; }
        public int count { get; set; }
        public int per_page { get; set; }
        public int current_page { get; set; }
        public int total_pages { get; set; }
        public object links { get; set; }
    }
}
