/*
 * Prepares the budget summary control for use: the constructor first builds every field through
 * InitializeComponent, then sets grid display options and hover help on those same fields.
 * Carregar, in the other part of the class, later fills the fields with each period's data and
 * shows or hides the warning. Only the one-time setup lives here; nothing in this part reads or
 * changes the loaded data.
 */
using System;
using System.Windows.Forms;
using BriveVan.Componentes.Extensoes;
using static BriveVan.Negocios.Comum.Vendedor.Resumo_Movimentos;

namespace BriveVan.Consultas.Central_Informacoes.Vendedor
{
    public partial class uscInfo_Vendedor_Resumo_Orcamentos : DevExpress.XtraEditors.XtraUserControl
    {
        public uscInfo_Vendedor_Resumo_Orcamentos()
        {
            // Must run first, because it creates gridView_Posicoes and the text boxes that
            // Inicializar_Componentes uses; calling them in the other order would touch fields
            // that are still null.
            InitializeComponent();
            this.Inicializar_Componentes();
        }

        private void Inicializar_Componentes()
        {
            // The grid stays display-only, and its footer stays on because the designer adds sum
            // summaries to the quantity and value columns; hiding the footer would also hide those
            // totals.
            ExtGridView.GridView_Atributos gridView_Atributos = new ExtGridView.GridView_Atributos
            {
                Editavel = DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = false,
                Permitir_Filtrar_Coluna = false
            };
            ExtGridView.CALTARIX_Ajustar_UI(this.gridView_Posicoes, gridView_Atributos);

            // These help texts only describe how each figure is counted; the counting itself
            // happens in the data handed to Carregar, so a change to a counting rule there should
            // be matched here.
            ExtSuperToolTip.CALTARIX_Criar_SuperToolTip(this.textEdit_Qtde_Orcamentos, "Orçamentos do período", null, "Orçamentos lançados pelo vendedor no período, contados pela data de emissão." + Environment.NewLine + "Entra só a revisão final de cada orçamento: revisar gera um registro novo, com outro número, e as versões superadas continuam na posição em que estavam." + Environment.NewLine + "Contar todas faria uma mesma negociação valer por várias e encheria a carteira de orçamentos em aberto que já foram substituídos.");
            // For example, R$ 1.000,00 orçado over 4 orçamentos would show R$ 250,00.
            ExtSuperToolTip.CALTARIX_Criar_SuperToolTip(this.textEdit_Ticket_Medio, "Ticket médio", null, "Valor orçado dividido pela quantidade de orçamentos do período.");
            ExtSuperToolTip.CALTARIX_Criar_SuperToolTip(this.textEdit_Qtde_Convertidos, "Convertidos em pedido", null, "Orçamentos que têm ao menos um pedido de venda apontando para eles ou para uma revisão anterior da mesma negociação." + Environment.NewLine + "Um orçamento pode gerar mais de um pedido; aqui ele é contado uma vez só.");
            ExtSuperToolTip.CALTARIX_Criar_SuperToolTip(this.textEdit_Valor_Pedido_Convertido, "Virou pedido de", null, "Total dos pedidos gerados a partir dos orçamentos convertidos." + Environment.NewLine + "Costuma ficar abaixo do valor orçado correspondente, porque o que fecha é o que sobrou da negociação.");
            // These four tooltips cover the position boxes filled by Formatar_Situacao, where a
            // count of zero shows "Nenhum".
            ExtSuperToolTip.CALTARIX_Criar_SuperToolTip(this.textEdit_Aberto, "Em aberto", null, "Orçamentos em posição marcada como aberta no cadastro de posições.");
            ExtSuperToolTip.CALTARIX_Criar_SuperToolTip(this.textEdit_Fechado, "Fechados", null, "Orçamentos em posição marcada como fechada no cadastro de posições.");
            ExtSuperToolTip.CALTARIX_Criar_SuperToolTip(this.textEdit_Parcial, "Parciais", null, "Orçamentos em posição marcada como parcial e não marcada como fechada.");
            ExtSuperToolTip.CALTARIX_Criar_SuperToolTip(this.textEdit_Outras, "Outras posições", null, "Orçamentos em posição sem nenhuma das três marcações: cancelamento, perda, suspensão e o que mais estiver cadastrado." + Environment.NewLine + "Não existe marcação de perda no cadastro de posições, então esses casos se distinguem pelo nome da posição, no quadro abaixo.");
        }
    }
}
