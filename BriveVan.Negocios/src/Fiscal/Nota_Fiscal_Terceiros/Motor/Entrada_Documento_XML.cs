/*
 * Holds the header data read from one incoming document: identifiers, series and number, issue
 * date, issuer, charges and totals, plus its item and installment lists. Every property has a
 * public getter but an internal setter, so only code in the same assembly fills it in. Strings
 * start empty, Emissao starts at DateTime.MinValue and both lists start empty, so a new instance
 * never returns null from them.
 */
using System;
using System.Collections.Generic;

namespace BriveVan.Negocios.Fiscal.Nota_Fiscal_Terceiros.Motor
{
    public class Entrada_Documento_XML
    {
        public int Pre_Nota_ID { get; internal set; }
        public string Arquivo { get; internal set; } = string.Empty;

        public string Chave { get; internal set; } = string.Empty;

        public string Protocolo { get; internal set; } = string.Empty;

        public string Filial { get; internal set; } = string.Empty;

        public string Modelo { get; internal set; } = string.Empty;

        public string Serie { get; internal set; } = string.Empty;

        public string Numero { get; internal set; } = string.Empty;

        /// <summary>
        /// DateTime is a value type and cannot be null, so MinValue is the value callers see until
        /// a date is assigned.
        /// </summary>
        public DateTime Emissao { get; internal set; } = DateTime.MinValue;

        public string Emitente_Pkey { get; internal set; } = string.Empty;
        
        public string Emitente_Documento { get; internal set; } = string.Empty;
        
        public string Emitente_Nome { get; internal set; } = string.Empty;

        /// <summary>
        /// This property has no initializer, so until it is set it holds the enum's zero value.
        /// </summary>
        public Entrada_Documento.eEmitente Emitente_Tipo { get; internal set; }

        public List<Entrada_Documento_XML_Item> Itens { get; internal set; } = new List<Entrada_Documento_XML_Item>();

        public List<Entrada_Documento_Duplicata> Duplicatas { get; internal set; } = new List<Entrada_Documento_Duplicata>();

        public decimal Frete { get; internal set; }
        
        public decimal Seguro { get; internal set; }
        
        public decimal Desconto { get; internal set; }
        
        public decimal Despesas { get; internal set; }

        public decimal Total_Nota { get; internal set; }

        public string Aviso_Associacao { get; internal set; } = string.Empty;
    }
}
