/*
 * Event data that carries a key, attribute-to-value string pairs, a success flag and free extra
 * text between event raiser and handlers.
 */
using System;
using System.Collections.Generic;

namespace BriveVan.Producao.Codigo_Inteligente
{
    public class CALTARIX_Gerar_Grade_Retorno_EventArgs : EventArgs
    {
        public string Patg_Pkey { get; set; } = string.Empty;
        public Dictionary<string, string> Atributos_Valores = new Dictionary<string, string>();
        /// <summary>
        /// Starts false and stays false unless a handler sets it.
        /// </summary>
        public bool Sucesso { get; set; } = false;
        public string CALTARIX_Info_Adicional_Livre { get; set; } = string.Empty;
    }
}
