/*
 * Holds the row models for document entry: an item row that pairs a product with its entry item, a
 * row that tracks how much of an item's quantity has been split into lots, and the lot rows
 * themselves.
 */
using BriveVan.Negocios.Fiscal.Nota_Fiscal_Terceiros.Motor;
using BriveVan.Objetos;
using System.ComponentModel;
using System.Linq;

namespace BriveVan.Fiscal.Entrada_Documentos
{
    public class Entrada_Documentos_Item_Linha
    {
        public clsProduto          Produto           { get; set; }
        public Entrada_Documento_Item Item           { get; set; } = new Entrada_Documento_Item();
        public string              Tipo_Movimento_Nome { get; set; } = string.Empty;
    }

    public class Entrada_Documentos_Lote_Item_Linha
    {
        public Entrada_Documentos_Item_Linha Linha { get; set; }

        /// <summary>Sequência do item dentro do documento.</summary>
        public int Sequencia { get; set; }

        /// <summary>Quantidade do item — define o total a distribuir em lotes.</summary>
        public decimal Quantidade { get; set; }

        public bool Pede_Lote { get; set; }

        /// <summary>
        /// Summed from the current lots on every read, so it follows lots as they are added or
        /// removed, and is zero with none.
        /// </summary>
        public decimal Lancado => Lotes.Sum(l => l.Quantidade);
        /// <summary>
        /// Goes negative if the lots exceed the quantity; for example, 10 with lots of 4 and 3
        /// leaves 3.
        /// </summary>
        public decimal Pendente => Quantidade - Lancado;

        public string Codigo { get; set; } = string.Empty;
        public string Descricao { get; set; } = string.Empty;

        public BindingList<Entrada_Documentos_Lote_Linha> Lotes { get; set; } = new BindingList<Entrada_Documentos_Lote_Linha>();
    }

    public class Entrada_Documentos_Lote_Linha
    {
        public const string cntTexto_Automatico = "(automático)";
        public string  Numero     { get; set; } = string.Empty;
        public decimal Quantidade { get; set; }
        public bool    Automatico { get; set; }
    }
}
