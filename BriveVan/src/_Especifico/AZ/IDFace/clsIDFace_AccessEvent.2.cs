/*
 * Holds one access-log entry read from the device and turns its raw numeric codes into display
 * text for granted status and identification method.
 */
using System;

namespace BriveVan._Especifico.AZ.IDFace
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
        /// Only event type 7 counts as granted; every other code, including the 0 stored for a
        /// missing event, reads as denied.
        /// </summary>
        public bool IsGranted => EventType == 7;

        public string IdentifyTypeName
        {
            get
            {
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

        public string StatusText => IsGranted ? "LIBERADO" : "NEGADO";
    }
}
