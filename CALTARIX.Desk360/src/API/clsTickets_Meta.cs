/*
 * Holds the meta block of a tickets page and a next-page link type.
 */
namespace CALTARIX.Desk360.API
{
    public class clsTickets_Meta
    {
        public clsTickets_Pagination pagination { get; set; }
    }
    public class clsTickets_Pagination_Links
    {
        public string next { get; set; }
    }
}
