/*
 * Holds a ticket's display-ready "present" block and its nested first agent interaction, whose
 * attachments reuse the interaction attachment type.
 */
using System.Collections.Generic;

namespace CALTARIX.Desk360.API
{
    public class clsTickets_Data_Present
    {
        public string content_preview { get; set; }
        public string last_interaction_preview { get; set; }
        public string last_interaction_author { get; set; }
        /// <summary>
        /// Dates and times are kept as the strings the API sends, with no parsing into date types.
        /// </summary>
        public string short_created_at { get; set; }
        public string created_at { get; set; }
        public string created_at_time { get; set; }
        public string updated_at { get; set; }
        public string updated_at_time { get; set; }
        public string short_interaction_at { get; set; }
        public string interaction_at { get; set; }
        public string interaction_at_time { get; set; }
        public string due_date { get; set; }
        public string status { get; set; }
        public string consolidated { get; set; }
        public string tag_customer { get; set; }
        /// <summary>
        /// If the key is missing from the JSON, this stays false.
        /// </summary>
        public bool has_interaction { get; set; }
        /// <summary>
        /// Stays null when the JSON omits this block or sends null, so callers must check before
        /// reading it.
        /// </summary>
        public clsTickets_Data_Agent_First_Interaction agent_first_interaction { get; set; }
    }
    public class clsTickets_Data_Agent_First_Interaction
    {
        public string username { get; set; }
        public bool is_public { get; set; }
        public string created_at { get; set; }
        public string updated_at { get; set; }
        public string responsible_user_id { get; set; }
        /// <summary>
        /// Null rather than an empty list when the key is absent.
        /// </summary>
        public List<clsTicket_Interactions_Attachment> attachments { get; set; }
    }
}
