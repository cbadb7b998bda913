/*
 * Holds one access-log entry as clsIDFace_Service.ParseLogElement builds it, and turns its numeric
 * codes into the text the screen shows.
 */
using System;
using System.Windows.Forms;

namespace BriveVan.Estoque.Requisicao_Consumo
{
    public class clsIDFace_AccessEvent
    {
        public int Id { get; set; }
        public int EventType { get; set; }
        public DateTime DateTime { get; set; }
        public int UserId { get; set; }
        public string UserName { get; set; } = "Desconhecido";
        public int IdentifyType { get; set; }

        /// <summary>
        /// Only event type 7 counts as granted. Every other value is shown as NEGADO by StatusText,
        /// including the 0 that a missing or unreadable event field produces.
        /// </summary>
        public bool IsGranted => EventType == 7;

        public string IdentifyTypeName
        {
            get
            {
                // Unknown codes fall to Outro. A log entry without identify_type arrives as 0 and
                // so reads Facial.
                switch (IdentifyType)
                {
                    case 0: return "Facial";
                    case 1: return "Cartão";
                    case 2: return "Senha";
                    case 3: return "Digital";
                    default: return "Outro";
                }
            }
        }

        public string StatusText => IsGranted ? "LIBERADO" : "NEGADO";
    }
}
