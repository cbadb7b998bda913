/*
 * Holds the outcome of one apuração: the chosen formulas, the resolved code, description and
 * technical description, and the component items read back from the database. Item keeps its
 * initial price, final price and discount percentage consistent through its setters.
 * Itens_Resumidos merges items by product for the technical sheet and the cost calculation.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using BriveVan.Objetos;

namespace BriveVan.Negocios.Gerador_Produto
{
    public partial class Gerador
    {
        /// <summary>
        /// Classe que representa uma apuração de um gerador de produtos, contendo formula, códigos, descrições e itens.
        /// </summary>
        public class clsApuracao
        {
            /// <summary>
            /// False for the instance Gerador creates at construction; Apurar replaces it with one
            /// built as true.
            /// </summary>
            public bool Apurado { get; private set; } = false;
            public string Formula_Codigo { get; set; } = string.Empty;
            public string Formula_Descricao { get; set; } = string.Empty;
            public string Codigo_Final { get; set; } = string.Empty;
            public string Descricao_Final { get; set; } = string.Empty;
            public string Descricao_Tecnica { get; set; } = string.Empty;
            /// <summary>
            /// A public field, not a property; Apurar assigns a new list on each run.
            /// </summary>
            public List<Item> Itens = new List<Item>();

            public clsApuracao(bool apurado)
            {
                Apurado = apurado;
            }

            /// <summary>
            /// Calcula flat dos itens de um produto a partir dos itens da apuração, somando as quantidades dos itens com mesmo Prod_Pkey.
            /// </summary>
            public List<Item_Resumido> Itens_Resumidos
            {
                // Built anew on every read, so changes to the returned list are not kept. Items
                // are grouped by Prod_Pkey in first-seen order. Quantities add up, but the unit
                // price is the first occurrence's final price: P1 2 @ 10 and P1 3 @ 12 give P1 5 @
                // 10 with subtotal 50, not the 56 the separate subtotals add to.
                get
                {
                    //Processamento baseado na lista de itens da apuração, somando as quantidades dos itens com mesmo Produto.
                    List<Item_Resumido> itensResumido = new List<Item_Resumido>();

                    foreach (var item in Itens)
                    {
                        // Keys are compared as exact strings, so keys that differ in case or
                        // spacing stay separate.
                        Item_Resumido itemEncontrado = itensResumido.FirstOrDefault(x => x.GridCol_Prod_Pkey == item.GridCol_Prod_Pkey);

                        if (itemEncontrado == null)
                        {
                            Item_Resumido novoItem = new Item_Resumido
                            {
                                GridCol_Prod_Pkey = item.GridCol_Prod_Pkey,
                                GridCol_Quantidade = item.GridCol_Quantidade,
                                GridCol_Unitario = item.GridCol_Unitario_Final,
                            };
                            itensResumido.Add(novoItem);
                        }
                        else
                        {
                            itemEncontrado.GridCol_Quantidade += item.GridCol_Quantidade;
                        }
                    }

                    return itensResumido;
                }
            }

            /// <summary>
            /// One component row of the apuração. Its price fields are linked: setting the final
            /// price recomputes the discount, and setting the discount recomputes the final price,
            /// both from the initial price.
            /// </summary>
            public class Item
            {
                public int GridCol_Origem_gratr_id { get; set; } = int.MinValue;
                public string GridCol_Origem_Atributo_Nome { get; set; } = string.Empty;
                /// <summary>
                /// int.MinValue marks an item with no origin value ID.
                /// </summary>
                public int GridCol_Origem_gratv_id { get; set; } = int.MinValue;
                public string GridCol_Prod_Pkey { get; set; } = string.Empty;
                public string GridCol_Codigo { get; set; } = string.Empty;
                public string GridCol_Descricao { get; set; } = string.Empty;
                public string GridCol_UN { get; set; } = string.Empty;

                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                private decimal myQuantidade = default(decimal);
                public decimal GridCol_Quantidade
                {
                    get { return myQuantidade; }
                    set { myQuantidade = value; }
                }

                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                private decimal myUnitarioInicial = default(decimal);
                public decimal GridCol_Unitario_Inicial
                {
                    get { return myUnitarioInicial; }
                    set { myUnitarioInicial = value; }
                }

                private decimal myUnitarioFinal = default(decimal);
                public decimal GridCol_Unitario_Final
                {
                    get
                    {
                        return myUnitarioFinal;
                    }
                    set
                    {
                        // With initial 50 and final 40 the discount is (1 - 40/50) * 100 = 20, and
                        // an initial price of 0 gives 0 instead of dividing by zero. Setting the
                        // initial price later recomputes neither field.
                        myUnitarioFinal = value;
                        myPercentualDesconto = GridCol_Unitario_Inicial != 0 ? (1 - value / GridCol_Unitario_Inicial) * 100 : 0;
                    }
                }

                private decimal myPercentualDesconto = default(decimal);
                public decimal GridCol_Percentual_Desconto
                {
                    get
                    {
                        return myPercentualDesconto;
                    }
                    set
                    {
                        myPercentualDesconto = value;
                        // The inverse calculation: a discount of 20 on an initial price of 50 sets
                        // the final price to 40.
                        myUnitarioFinal = GridCol_Unitario_Inicial * (1 - value / 100);
                    }
                }

                /// <summary>
                /// Uses the final, discounted price.
                /// </summary>
                public decimal GridCol_SubTotal
                {
                    get
                    {
                        return GridCol_Quantidade * GridCol_Unitario_Final;
                    }
                }


                public string GridCol_Observacoes { get; set; } = string.Empty;
            }

            /// <summary>
            /// Merged row per product. Its quantity is the sum over the grouped items, and its unit
            /// price is fixed at the first item's final price.
            /// </summary>
            public class Item_Resumido
            {
                public string GridCol_Prod_Pkey { get; set; } = string.Empty;

                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                private decimal myQuantidade = default(decimal);
                public decimal GridCol_Quantidade
                {
                    get { return myQuantidade; }
                    set { myQuantidade = value; }
                }

                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                private decimal myUnitario = default(decimal);
                public decimal GridCol_Unitario
                {
                    get { return myUnitario; }
                    set { myUnitario = value; }
                }

                public decimal GridCol_SubTotal
                {
                    get
                    {
                        return GridCol_Quantidade * GridCol_Unitario;
                    }
                }
            }
        }
    }
}
