/*
 * Holds the stored state of an electronic fiscal note as plain strings, dates and flags:
 * environment, emission type and purpose, access key, batch and protocol data, denial protocol,
 * XML file and attachment flag, status, QR code, URL and cancellation data. It has no logic or
 * database access of its own.
 */
using System;


using CALTARIX.Extensions;

namespace BriveVan.Objetos
{
    public class clsNota_Fiscal_Propria_NFe_Gravado
    {
        public string Ambiente { get; set; } = string.Empty;
        public string Tipo_Emissao { get; set; } = string.Empty;
        public string Finalidade { get; set; } = string.Empty;
        public string tpNFDebito { get; set; } = string.Empty;
        public string tpNFCredito { get; set; } = string.Empty;
        public string Chave_Acesso { get; set; } = string.Empty;
        public string Lote_Numero { get; set; } = string.Empty;
        public string Lote_Recibo { get; set; } = string.Empty;
        /// <summary>
        /// DateTime.MinValue marks a date that was never filled. Every DateTime property here
        /// starts at it, just as the strings start empty and both flags start false.
        /// </summary>
        public DateTime Lote_Data { get; set; } = DateTime.MinValue;
        public string Protocolo { get; set; } = string.Empty;
        public DateTime Protocolo_Data { get; set; } = DateTime.MinValue;
        public string Protocolo_Denegacao { get; set; } = string.Empty;
        public DateTime Protocolo_Denegacao_Data { get; set; } = DateTime.MinValue;
        public string XML_Arquivo { get; set; } = string.Empty;
        public bool XML_Anexado { get; set; } = false;
        public string Situacao { get; set; } = string.Empty;
        public string QRCode { get; set; } = string.Empty;
        public string NFSe_URL { get; set; } = string.Empty;
        public DateTime Cancelamento_Solicitado_Data { get; set; } = DateTime.MinValue;
        public string Cancelamento_Protocolo { get; set; } = string.Empty;
        public DateTime Cancelamento_Data { get; set; } = DateTime.MinValue;
        public string Cancelamento_XML_Arquivo { get; set; } = string.Empty;
        public bool Cancelamento_XML_Anexado { get; set; } = false;
    }
}
