/*
 * Describes one line of the incoming document in two parts. The first part holds the values as the
 * issuer wrote them, together with tax and charge amounts, and only code inside the assembly can
 * set these. The second part holds the local product and movement type matched to the line, and
 * any caller can set these. Candidatos and Pedidos start as empty lists that only the assembly can
 * replace.
 */
using System.Collections.Generic;

namespace BriveVan.Negocios.Fiscal.Nota_Fiscal_Terceiros.Motor
{
    public class Entrada_Documento_XML_Item
    {
        public int Pre_Nota_Item_ID { get; internal set; }

        public int nItem { get; internal set; }

        public string Codigo_Emitente { get; internal set; } = string.Empty;
        
        public string Descricao_Emitente { get; internal set; } = string.Empty;
        
        public string Unidade_Emitente { get; internal set; } = string.Empty;

        public decimal Quantidade_Emitente { get; internal set; }

        public decimal Unitario_Emitente { get; internal set; }

        public decimal Total { get; internal set; }



        public string NCM { get; internal set; } = string.Empty;

        /// <summary>
        /// This property and the others down to Despesas are internal for both get and set, so code
        /// outside the assembly can neither read nor change them.
        /// </summary>
        internal decimal ICMS_Base { get; set; }

        internal decimal ICMS_Aliquota { get; set; }

        internal decimal ICMS_Valor { get; set; }

        internal decimal ICMS_Reducao { get; set; }

        internal decimal ST_Base { get; set; }
        
        internal decimal ST_Valor { get; set; }
        
        internal decimal ST_IVA { get; set; }
        
        internal decimal IPI_Base { get; set; }
        
        internal decimal IPI_Aliquota { get; set; }
        
        internal decimal IPI_Valor { get; set; }
        
        internal decimal Frete { get; set; }
        
        internal decimal Seguro { get; set; }
        
        internal decimal Desconto { get; set; }
        
        internal decimal Despesas { get; set; }



        /// <summary>
        /// Unlike the issuer-side values, the matched product fields have public setters, so code
        /// outside the assembly can assign or change the association.
        /// </summary>
        public string Produto_Pkey { get; set; } = string.Empty;
        
        public string Produto_Codigo { get; set; } = string.Empty;
        
        public string Produto_Descricao { get; set; } = string.Empty;
        
        public string Produto_Unidade { get; set; } = string.Empty;
        
        public string Tipo_Movimento_Pkey { get; set; } = string.Empty;
        
        public string Tipo_Movimento_Nome { get; set; } = string.Empty;

        /// <summary>
        /// The factor defaults to one, so until a conversion factor is assigned, Quantidade is the
        /// issuer's quantity converted with a factor of 1.
        /// </summary>
        public decimal Fator { get; set; } = decimal.One;

        /// <summary>
        /// The quantity is computed on every read and not stored. Changing Fator or
        /// Quantidade_Emitente changes it at once, and
        /// De_Para_Produto_Emitente.Converter_Quantidade performs the conversion.
        /// </summary>
        public decimal Quantidade => De_Para_Produto_Emitente.Converter_Quantidade(this.Quantidade_Emitente, this.Fator);

        public string Associacao { get; set; } = string.Empty;

        public bool Gravar_De_Para { get; set; }

        public List<De_Para_Candidato> Candidatos { get; internal set; } = new List<De_Para_Candidato>();

        public List<Entrada_Documento_Item_Pedido> Pedidos { get; internal set; } = new List<Entrada_Documento_Item_Pedido>();

        /// <summary>
        /// These two values are internal both ways, like the tax amounts above, and start empty
        /// rather than null.
        /// </summary>
        internal string ICMS_CST { get; set; } = string.Empty;

        internal string FCI { get; set; } = string.Empty;
    }
}
