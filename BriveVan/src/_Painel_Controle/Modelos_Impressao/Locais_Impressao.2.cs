using System.Collections.Generic;
using System.Linq;

using BriveVan.Objetos;

namespace BriveVan._Painel_Controle.Modelos_Impressao
{
    /// <summary>
    /// Catálogo dos locais do sistema que imprimem um único registro. É preciso ter um aqui para
    /// o modelo deles aparecer na funcionalidade Modelos de Impressão. Os nomes de classe ficam
    /// como string, para o assembly de Componentes não precisar referenciar o projetão. Se uma
    /// dessas classes for renomeada, o modelo deixa de aparecer na lista de locais (aparece um
    /// aviso de "sem local suportado") até o nome ser atualizado aqui.
    /// </summary>
    public static class Locais_Impressao
    {
        private static List<Local> myLocais;

        public class Local
        {
            /// <summary>Nome que aparece na combobox.</summary>
            public string Nome { get; set; } = string.Empty;
            /// <summary>
            /// Full type name of the screen class, taken with typeof so the compiler catches a
            /// rename here. It is the key that ties saved templates to a location; a template whose
            /// class is not found gets the unsupported entry instead.
            /// </summary>
            public string Classe { get; set; } = string.Empty;
            /// <summary>Em que telas e opções este local aparece, bem direto.</summary>
            public string Onde_Aparece { get; set; } = string.Empty;
            /// <summary>Modos suportados e o que cada um recebe (fórmula e/ou parâmetro).</summary>
            public Dictionary<clsModelo_Impressao.eModo, string> Modos { get; set; } = new Dictionary<clsModelo_Impressao.eModo, string>();
            /// <summary>Modelos com nome próprio, de impressão fora do padrão.</summary>
            public Dictionary<string, string> Especiais { get; set; } = new Dictionary<string, string>();
            /// <summary>Observações relevantes, como orçamento em moeda estrangeira ignorar o modelo escolhido.</summary>
            public string Observacao { get; set; } = string.Empty;
            /// <summary>True para o item que representa modelos gravados num local que não está na lista atual.</summary>
            public bool Sem_Suporte { get; set; } = false;

            public override string ToString() { return this.Nome; }

            /// <summary>Texto explicativo do local, para o formulário do modelo. Se o modo do
            /// modelo aberto for conhecido, o texto fica focado nele.</summary>
            public string Descrever(clsModelo_Impressao.eModo? eModo)
            {
                // An unsupported entry has no location, modes or specials to describe, so only its
                // explanatory note is shown.
                if (this.Sem_Suporte) return this.Observacao;

                var oLinhas = new List<string>();
                oLinhas.Add("Onde aparece: " + this.Onde_Aparece + ".");
                // With no mode, or a mode this location does not list, the mode line is left out
                // rather than showing every mode, so the text stays focused on the open template.
                if (eModo.HasValue && this.Modos.ContainsKey(eModo.Value))
                    oLinhas.Add(clsModelo_Impressao.Descrever_Modo(eModo.Value) + ": " + this.Modos[eModo.Value]);
                if (this.Especiais.Count > 0)
                    oLinhas.Add("Especiais: " + string.Join(" ", this.Especiais.Select(p => p.Key + " (" + p.Value + ").")));
                // Empty note means none; compared with string.Empty because the property defaults
                // to it, so a null set explicitly would still be appended.
                if (this.Observacao != string.Empty) oLinhas.Add(this.Observacao);
                // CRLF because the text goes into a Windows Forms text control, which needs both
                // characters to break lines.
                return string.Join("\r\n", oLinhas);
            }
        }

        public static List<Local> Listar()
        {
            // Lazily built once and then cached: later calls return the same list instance, so a
            // caller that adds or removes items changes the catalogue for everyone. The check and
            // the assignment are not synchronized, so two threads calling at once can each build a
            // list, and the last assignment wins.
            if (myLocais != null) return myLocais;

            myLocais = new List<Local>();

            // The insertion order here is the order shown in the combobox.
            myLocais.Add(new Local
            {
                Nome = "Ordem de Produção",
                Classe = typeof(Producao.Manutencao_OP.uscManutencao_OP_Sintetico).FullName,
                Onde_Aparece = "Manutenção de Ordens de Produção e botão Imprimir da própria Ordem de Produção",
                Modos = new Dictionary<clsModelo_Impressao.eModo, string>
                {
                    { clsModelo_Impressao.eModo.Registro_Focado, "fórmula {Production_Order.pror_pkey} com a ordem focada." },
                    { clsModelo_Impressao.eModo.Selecionados_Multiplos, "fórmula {Production_Order.pror_selected_tag} com as ordens marcadas." },
                    { clsModelo_Impressao.eModo.Parametro_Por_Regra, "parâmetro @pror_id quando habilita com exatamente 1 marcado, ou @pror_selected_tag (as ordens marcadas) nas outras regras." }
                },
                Especiais = new Dictionary<string, string>
                {
                    { "Production_Order.rpt.PDF_CONSOLIDADO", "um PDF só com as ordens marcadas" },
                    { "Production_Order.rpt.PDF_ANEXO", "PDF que junta os anexos etiquetados das ordens marcadas" }
                },
                Observacao = "Na tela da própria Ordem de Produção só imprimem os modelos de registro focado que sejam arquivo .rpt. Os de outro modo e os especiais não fazem nada ali."
            });

            myLocais.Add(new Local
            {
                Nome = "Pedido de Compra",
                Classe = typeof(Compras.Manutencao_Pedido_Compra.uscManutencao_Pedido_Compra_Sintetico).FullName,
                Onde_Aparece = "Manutenção de Pedidos de Compra",
                Modos = new Dictionary<clsModelo_Impressao.eModo, string>
                {
                    { clsModelo_Impressao.eModo.Registro_Focado, "fórmula {Buy_Order.buyo_id} com o pedido focado." }
                },
                Especiais = new Dictionary<string, string>
                {
                    { "Buy_Order.rpt", "impressão própria do pedido de compra" }
                }
            });

            // Only the focused-record mode is listed, yet the note says templates need exactly one
            // marked title; the mode text therefore speaks of the marked title, not the focused
            // one.
            myLocais.Add(new Local
            {
                Nome = "Títulos a Receber",
                Classe = typeof(Financeiro.Manutencao_Titulos.uscManutencao_Titulos_Sintetico_Receber).FullName,
                Onde_Aparece = "Manutenção de Títulos, aba de títulos a receber",
                Modos = new Dictionary<clsModelo_Impressao.eModo, string>
                {
                    { clsModelo_Impressao.eModo.Registro_Focado, "fórmula {Account_ToReceive.tore_pkey} com o título marcado." }
                },
                Especiais = new Dictionary<string, string>
                {
                    { "Boleto.rpt", "gera e imprime o boleto, aceita vários títulos" }
                },
                Observacao = "Fora o boleto, os modelos só imprimem com exatamente 1 título marcado. Use a regra \"Exatamente 1 marcado\"."
            });

            myLocais.Add(new Local
            {
                Nome = "Ordem de Serviço",
                Classe = typeof(Servicos.Manutencao_Ordem_Servico.uscManutencao_Ordem_Servico_Sintetico).FullName,
                Onde_Aparece = "Manutenção de Ordens de Serviço",
                Modos = new Dictionary<clsModelo_Impressao.eModo, string>
                {
                    { clsModelo_Impressao.eModo.Registro_Focado, "fórmula {OS.oser_pkey} com a ordem focada." }
                }
            });

            // The synthetic and analytic budget views are separate classes, so each needs its own
            // entry even though modes and note are the same.
            myLocais.Add(new Local
            {
                Nome = "Orçamento de Venda (visão sintética)",
                Classe = typeof(Vendas.Fluxo_Vendas.uscFluxo_Vendas_Orcamento_Sintetico).FullName,
                Onde_Aparece = "Fluxo de Vendas, orçamentos na visão sintética",
                Modos = new Dictionary<clsModelo_Impressao.eModo, string>
                {
                    { clsModelo_Impressao.eModo.Registro_Focado, "fórmula {Sell_Order_Budget.sebu_pkey} com o orçamento focado." }
                },
                Observacao = "Orçamento em moeda estrangeira sai sempre no Seller_Sell_Order_Budget_En.rpt, seja qual for o modelo escolhido."
            });

            myLocais.Add(new Local
            {
                Nome = "Orçamento de Venda (visão analítica)",
                Classe = typeof(Vendas.Fluxo_Vendas.uscFluxo_Vendas_Orcamento_Analitico).FullName,
                Onde_Aparece = "Fluxo de Vendas, orçamentos na visão analítica",
                Modos = new Dictionary<clsModelo_Impressao.eModo, string>
                {
                    { clsModelo_Impressao.eModo.Registro_Focado, "fórmula {Sell_Order_Budget.sebu_pkey} com o orçamento focado." }
                },
                Observacao = "Orçamento em moeda estrangeira sai sempre no Seller_Sell_Order_Budget_En.rpt, seja qual for o modelo escolhido."
            });

            myLocais.Add(new Local
            {
                Nome = "Requisição de Consumo",
                Classe = typeof(Estoque.Requisicao_Consumo.uscManutencao_Requisicao_Consumo_Sintetico).FullName,
                Onde_Aparece = "Manutenção de Requisições de Consumo, visões Sintético e Analítico, botão Mais Impressões",
                Modos = new Dictionary<clsModelo_Impressao.eModo, string>
                {
                    { clsModelo_Impressao.eModo.Registro_Focado, "fórmula {Requisicao_Consumo.rqcsm_id} = a requisição focada." },
                    { clsModelo_Impressao.eModo.Selecionados_Multiplos, "fórmula {Requisicao_Consumo.rqcsm_id} in [...] com as requisições marcadas, num relatório só." },
                    { clsModelo_Impressao.eModo.Parametro_Por_Regra, "parâmetro @rqcsm_ids (texto) com os IDs das requisições marcadas separados por vírgula, por exemplo 12,15,20. A procedure do relatório separa a lista (STRING_SPLIT)." }
                },
                Observacao = "O botão Mais Impressões só aparece quando a tela tem pelo menos um modelo. Comprovante de Entrega e Resumo da Requisição continuam como botões fixos e não estão nesta lista."
            });

            return myLocais;
        }

        /// <summary>Item para um Local_Impressao que não está na lista. A combobox mostra este
        /// nome; o texto explicativo vai no campo Observacao.</summary>
        public static Local Criar_Sem_Suporte()
        {
            return new Local
            {
                Nome = "Sem local suportado",
                Sem_Suporte = true,
                Observacao = "Modelos gravados para uma tela que não está na lista de locais. A tela pode ter sido renomeada ou não tratar a impressão personalizada. Eles não podem ser editados aqui, só removidos."
            };
        }
    }
}
