/*
 * Holds the criteria for a service order search as settable properties. Each one starts at a
 * neutral default: null for the related objects, empty text for the strings, DateTime.MinValue for
 * both opening and closing date ranges, and false for the closed-order switch.
 */
#pragma warning disable CS0108, CS0114, CS8618, CS8602, CS8603, CS0169
using System;
using BriveVan.Objetos;
namespace BriveVan.Negocios.Servicos.Ordem_Servico
{
    public class Ordem_Servico_Filtro
    {
        public BriveVan.Objetos.clsFilial Filial { get; set; } = null;
        public string Documento { get; set; } = string.Empty;
        /// <summary>
        /// Each date range is an Inicio/Fim pair. Both ends start at DateTime.MinValue, so a range
        /// nobody sets has the same start and end.
        /// </summary>
        public DateTime Data_Abertura_Inicio { get; set; } = DateTime.MinValue;
        public DateTime Data_Abertura_Fim { get; set; } = DateTime.MinValue;
        public DateTime Data_Encerramento_Inicio { get; set; } = DateTime.MinValue;
        public DateTime Data_Encerramento_Fim { get; set; } = DateTime.MinValue;
        public bool Nao_Exibir_OS_Encerrada { get; set; } = false;
        public clsOrdem_Servico_Tipo Tipo_de_OS { get; set; } = null;
        public clsOrdem_Servico_Status Status_de_OS { get; set; } = null;
        public clsProduto Produto_Objeto_OS { get; set; } = null;
        public string Numero_Serie { get; set; } = string.Empty;
        public string Numero_Lote { get; set; } = string.Empty;
        public BriveVan.Objetos.clsCliente Cliente { get; set; } = null;
        public string Cliente_Nome_Parcial { get; set; } = string.Empty;
    }
}
