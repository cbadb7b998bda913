/*
 * Shows a read-only help page about the title discount process: two labels of HTML-formatted text
 * and two grids whose rows are built in memory. The constructor creates the designer controls,
 * which Carregar then fills; Carregar binds a DataTable to each grid and applies one shared
 * display setup to both grid views. Criar_Ribbon adds a close button to a ribbon page supplied by
 * the caller. The two public methods share no state, so the code requires no order between them;
 * only Carregar uses the myCarregado flag.
 */
using DevExpress.XtraBars.Ribbon;
using DevExpress.Utils;
using BriveVan.Componentes.Extensoes;

namespace BriveVan.Financeiro.Desconto_Titulo
{
    [System.ComponentModel.ToolboxItem(false)]
    public partial class uscProcesso_Desconto_Explicacoes : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Set at the very end of Carregar, so a call that throws partway leaves it false and the
        /// next call rebuilds everything.
        /// </summary>
        private bool myCarregado = false;

        public uscProcesso_Desconto_Explicacoes()
        {
            // Must run before Carregar, because Carregar writes to the labels and grids created
            // here.
            InitializeComponent();
        }

        public void Criar_Ribbon(RibbonPage objRibbonPage)
        {
            // Adds a group to the ribbon page passed in by the caller; the group's name and
            // caption are passed as the two strings.
            DevExpress.XtraBars.Ribbon.RibbonPageGroup objCALTARIX_grpList = objRibbonPage.CALTARIX_Criar_Grupo("Fechar", "ribbonPageGroup_Fechar");
            objCALTARIX_grpList.Tag = "##";

            var botaoFechar = objCALTARIX_grpList.CALTARIX_Criar_Botao_Fechar();
            // The handler reads ParentForm at click time, so the control must sit inside a form by
            // then; when it does not, ParentForm is null and the click throws.
            botaoFechar.ItemClick += (e, s) => ParentForm.Close();
        }

        public void Carregar()
        {
            // Repeat calls return at once, so the tables are built and bound at most once per
            // instance.
            if (myCarregado) return;

            // The designer sets AllowHtmlString on these labels, so the b and br tags here render
            // as bold text and line breaks instead of showing as literal text.
            labelControl_Introducao.Text =
                "<b>Desconto de títulos</b> é vender à financeira (banco, factoring ou fundo) títulos a receber que ainda vão vencer, para ter o dinheiro antes. A financeira paga o valor dos títulos menos os juros e outros encargos, e depois quem cobra o cliente é ela.<br><br>" +
                "<b>Ao abrir um processo</b>, cada título é liquidado pelo valor de face, com entrada na conta. Os juros e os outros encargos viram títulos a pagar para a financeira, já quitados na mesma conta, data e lote. Os títulos vão para a carteira da financeira. Assim, mesmo que a financeira deposite só o líquido, o fluxo de caixa realizado mostra a entrada integral e a saída dos juros no plano de contas de despesa financeira.<br><br>" +
                "Um processo está <b>aberto</b> enquanto tiver algum título Pendente na financeira, e <b>encerrado</b> quando não tiver.";
            labelControl_Rodape.Text =
                "<b>Recomprar ou manter na financeira?</b> Recomprar preserva o relacionamento com a financeira, mas tem custo. Manter na financeira preserva o caixa, mas a financeira pode recusar títulos ou subir a taxa nas próximas operações. A decisão é da empresa, título a título.<br><br>" +
                "Ao sair da carteira da financeira, o título volta para a carteira que tinha antes do desconto. Se a carteira de antes também era de títulos descontados, ele volta sem carteira.";

            // The column names must equal the FieldName values of the designer's Situacao and
            // Significado columns, since the grid matches columns to data by those names.
            System.Data.DataTable dtSituacoes = new System.Data.DataTable();
            dtSituacoes.Columns.Add("Situacao", typeof(string));
            dtSituacoes.Columns.Add("Significado", typeof(string));
            dtSituacoes.Rows.Add(new object[]
            {
                "Pendente na financeira",
                "A financeira comprou o título e o cliente ainda não pagou a ela. Na empresa o título está com saldo zero, na carteira da financeira, e conta como risco do cliente."
            });
            dtSituacoes.Rows.Add(new object[]
            {
                "Pago pelo cliente",
                "A financeira confirmou que o cliente pagou. O título sai da carteira da financeira. Não há lançamento, porque o dinheiro já entrou na abertura do processo."
            });
            dtSituacoes.Rows.Add(new object[]
            {
                "Recomprado",
                "O cliente não pagou e a empresa recomprou o título. O valor de face sai da conta, os juros cobrados pela financeira viram um título a pagar quitado, e o título volta a ficar em aberto para a empresa cobrar o cliente."
            });
            dtSituacoes.Rows.Add(new object[]
            {
                "Mantido na financeira",
                "O cliente não pagou e a empresa decidiu não recomprar. A cobrança fica com a financeira. O título continua como risco do cliente e ainda pode ser recomprado depois."
            });
            // Binding replaces the grid's data source; gridView_Situacoes shows the four rows in
            // the order they were added.
            gridControl_Situacoes.DataSource = dtSituacoes;

            // The four names must match the FieldName values Acao, Vale_Para, O_Que_Faz and
            // Confirmacao set on the designer's columns, or those columns show no data.
            System.Data.DataTable dtAcoes = new System.Data.DataTable();
            dtAcoes.Columns.Add("Acao", typeof(string));
            dtAcoes.Columns.Add("Vale_Para", typeof(string));
            dtAcoes.Columns.Add("O_Que_Faz", typeof(string));
            dtAcoes.Columns.Add("Confirmacao", typeof(string));
            // Each array gives the four values in column order: action, the states it applies to,
            // its effect, and the confirmation it asks for.
            dtAcoes.Rows.Add(new object[] { "Pago pelo cliente", "Pendente", "Tira o título da carteira da financeira. Não gera lançamento.", "Sim ou Não" });
            dtAcoes.Rows.Add(new object[] { "Manter na financeira", "Pendente", "O título fica na carteira da financeira, como risco do cliente.", "Sim ou Não" });
            dtAcoes.Rows.Add(new object[] { "Voltar para pendente", "Pago pelo cliente ou Mantido", "Corrige uma marcação errada.", "Sim ou Não" });
            dtAcoes.Rows.Add(new object[] { "Recomprar", "Pendente ou Mantido", "Estorna a liquidação na conta, devolve o saldo ao título e lança os juros da recompra como título a pagar quitado.", "Código digitado" });
            dtAcoes.Rows.Add(new object[] { "Desfazer processo", "Processo com todos os títulos Pendentes", "Exclui as liquidações e os títulos a pagar gerados e devolve os títulos à carteira de antes. Serve para corrigir um processo lançado errado.", "Código digitado" });
            gridControl_Acoes.DataSource = dtAcoes;

            // Both views get the same attribute object, so a display change made here affects both
            // grids together.
            foreach (DevExpress.XtraGrid.Views.Grid.GridView objGrid in new DevExpress.XtraGrid.Views.Grid.GridView[] { gridView_Situacoes, gridView_Acoes })
            {
                // Editavel is False and Quebrar_Linha_Row is true, so the grids are for reading
                // only, and the long explanation texts are given row wrapping instead of staying
                // on one line.
                objGrid.CALTARIX_Ajustar_UI(new BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos
                {
                    Editavel = DevExpress.Utils.DefaultBoolean.False,
                    Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True,
                    Quebrar_Linha_Row = true,
                    Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False,
                    Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
                    Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True,
                    Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.True,
                    Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.False,
                    Exibir_Rodape = DevExpress.Utils.DefaultBoolean.False,
                    Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False,
                    Exibir_Checkbox_Selecao = false,
                    Exibir_Foco_Na_Selecao = false,
                    Exibir_Painel_Busca = false,
                    Permitir_Filtrar_Coluna = false,
                });
            }

            // Set only once everything above has finished, which makes later calls to Carregar
            // return at the guard.
            myCarregado = true;
        }
    }
}
