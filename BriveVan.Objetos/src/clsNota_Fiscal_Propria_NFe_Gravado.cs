/*
 * Holds the recorded transmission state of one NFe as plain auto-properties: environment, emission
 * type, purpose, access key, lot and protocol data, denial protocol, stored XML, status, QR code,
 * service URL and cancellation details. It has no logic or validation. Every string starts empty
 * and every date starts at DateTime.MinValue, so a value never assigned reads as empty or MinValue
 * rather than null.
 */
#region Bibliotecas
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using System;
#endregion

namespace BriveVan.Objetos
{
    #region Classe "clsNota_Fiscal_Propria_NFe_Gravado"
    /// <summary>
    /// Classe de Gravação NFe.
    /// </summary>
    public class clsNota_Fiscal_Propria_NFe_Gravado
    {
        #region Campos
        public bool XML_Anexado { get; set; }

        public bool Cancelamento_XML_Anexado { get; set; }

        public string Ambiente { get; set; } = string.Empty;

        public string Tipo_Emissao { get; set; } = string.Empty;

        public string Finalidade { get; set; } = string.Empty;

        public string tpNFDebito { get; set; } = string.Empty;
		
		public string tpNFCredito { get; set; } = string.Empty;

        public string Chave_Acesso { get; set; } = string.Empty;

        public string Lote_Numero { get; set; } = string.Empty;

        public string Lote_Recibo { get; set; } = string.Empty;

        /// <summary>
        /// As with the other dates here, MinValue stands for a date that was never assigned.
        /// DateTime cannot be null, so compare against MinValue rather than null.
        /// </summary>
        public DateTime Lote_Data { get; set; } = DateTime.MinValue;

        public string Protocolo { get; set; } = string.Empty;

        public DateTime Protocolo_Data { get; set; } = DateTime.MinValue;

        public string Protocolo_Denegacao { get; set; } = string.Empty;

        public DateTime Protocolo_Denegacao_Data { get; set; } = DateTime.MinValue;

        public string XML_Arquivo { get; set; } = string.Empty;

        public string Situacao { get; set; } = string.Empty;

        public string QRCode { get; set; } = string.Empty;

        public string NFSe_URL { get; set; } = string.Empty;

        public DateTime Cancelamento_Solicitado_Data { get; set; } = DateTime.MinValue;

        public string Cancelamento_Protocolo { get; set; } = string.Empty;
		
		public DateTime Cancelamento_Data { get; set; } = DateTime.MinValue;

        public string Cancelamento_XML_Arquivo { get; set; } = string.Empty;
        #endregion
    }
    #endregion
}
