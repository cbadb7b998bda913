/*
 * Plain data holder for a purchase order's import details: cargo agent and contacts, carrier,
 * transport type, channel, expected shipping and arrival dates, and notes. It has no behaviour.
 * Strings start empty, Tipo_Transporte starts at Nenhum, and both dates start at DateTime.MinValue
 * until a caller sets them.
 */
using System;

namespace BriveVan.Objetos
{
    public class clsPedido_Compra_Dados_Importacao
    {
        public enum eTipo_Transporte
        {
            Nenhum,
            Aereo,
            Martitimo
        }


        public string Agente_Carga { get; set; } = string.Empty;
        public string Telefone { get; set; } = string.Empty;

        public string FAX { get; set; } = string.Empty;

        public string EMail { get; set; } = string.Empty;
        public string Transportadora { get; set; } = string.Empty;


        public eTipo_Transporte Tipo_Transporte { get; set; } = eTipo_Transporte.Nenhum;

        public string Canal { get; set; } = string.Empty;

        public DateTime Data_Previsao_Embarque { get => myData_Previsao_Embarque; set => myData_Previsao_Embarque = value; }
        public DateTime Data_Previsao_Chegada { get => myData_Previsao_Chegada; set => myData_Previsao_Chegada = value; }
        private DateTime myData_Previsao_Embarque = DateTime.MinValue;
        private DateTime myData_Previsao_Chegada = DateTime.MinValue;

        public string Observacoes { get; set; } = string.Empty;
    }
}
