/*
 * Holds the criteria for a service-order search as settable properties with no logic of its own.
 * The criteria are object references for branch, order type, status, product and client, text for
 * document, serial, lot and partial client name, two date ranges and a flag about closed orders.
 */
using System;

namespace BriveVan.Negocios.Servicos.Ordem_Servico
{
    public class Ordem_Servico_Filtro
    {
        public BriveVan.Objetos.clsFilial Filial { get; set; } = null;
        public string Documento { get; set; } = string.Empty;
        /// <summary>
        /// Every date bound starts at DateTime.MinValue, every object criterion at null and every
        /// text criterion at an empty string, so an untouched filter carries those values.
        /// </summary>
        public DateTime Data_Abertura_Inicio { get; set; } = DateTime.MinValue;
        public DateTime Data_Abertura_Fim { get; set; } = DateTime.MinValue;
        public DateTime Data_Encerramento_Inicio { get; set; } = DateTime.MinValue;
        public DateTime Data_Encerramento_Fim { get; set; } = DateTime.MinValue;
        public bool Nao_Exibir_OS_Encerrada { get; set; } = false;
        public BriveVan.Objetos.clsOrdem_Servico_Tipo Tipo_de_OS { get; set; } = null;
        public BriveVan.Objetos.clsOrdem_Servico_Status Status_de_OS { get; set; } = null;
        public BriveVan.Objetos.clsProduto Produto_Objeto_OS { get; set; } = null;
        public string Numero_Serie { get; set; } = string.Empty;
        public string Numero_Lote { get; set; } = string.Empty;
        public BriveVan.Objetos.clsCliente Cliente { get; set; } = null;
        public string Cliente_Nome_Parcial { get; set; } = string.Empty;

        public Ordem_Servico_Filtro()
        {

        }
    }
}
