/*
 * Event data returning a success flag, Patg_Pkey, a string-to-string dictionary and an extra free
 * text; both strings start empty and Sucesso starts false.
 */
using System;
using System.Collections.Generic;

namespace BriveVan.Producao.Codigo_Inteligente {
    public class CALTARIX_Gerar_Grade_Retorno_EventArgs : EventArgs {
        public bool Sucesso { get; set; }
        public string Patg_Pkey { get; set; } = string.Empty;
        /// <summary>
        /// A public field rather than a property, created up front so handlers can add entries
        /// without a null check.
        /// </summary>
        public Dictionary<string, string> Atributos_Valores = new Dictionary<string, string>();
        public string CALTARIX_Info_Adicional_Livre { get; set; } = string.Empty;
    }
}
