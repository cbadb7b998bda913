/*
 * Shows one XML item being split across purchase order items, letting the operator edit only
 * quantity and value on each row. Carregar must run before the form is used, since every handler
 * reads myDesdobramento. Each cell edit or new suggestion recalculates the split, redraws the
 * grid, and rebuilds the header and totals labels. The confirm button is enabled only when nothing
 * is left to distribute. Confirmar runs Conferir, then Gravar, and closes with OK only if both
 * succeed.
 */
using DevExpress.XtraGrid.Columns;
using System;
using System.Drawing;
using System.Linq;

namespace BriveVan.Fiscal.Pre_DFe.Manutencao_NFe
{
    public partial class frmPre_NFe_Desdobramento : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Set only by Carregar and passed to Gravar on confirmation.
        /// </summary>
        private Negocios.DFe.Pre_DFe.Pre_DFe_NFe_Validador myPre_DFe_NFe_Validador;
        /// <summary>
        /// Set only by Carregar; it holds the rows, totals and weight check that the handlers read,
        /// so they would fail if they fired before Carregar.
        /// </summary>
        private Negocios.DFe.Pre_DFe.Pre_DFe_NFe_Desdobramento myDesdobramento;
        /// <summary>
        /// Header text built once in Carregar. Atualizar_Totais appends the weight-check line to
        /// this text, not to the label's current text, so repeated updates replace that line
        /// instead of stacking copies of it.
        /// </summary>
        private string myTexto_Origem = string.Empty;

        public frmPre_NFe_Desdobramento()
        {
            InitializeComponent();
            // Runs after InitializeComponent because it configures gridView_Itens, which must
            // already exist.
            Inicializar_Componentes();

            gridView_Itens.CellValueChanged += GridView_Itens_CellValueChanged;
            gridView_Itens.RowCellStyle += GridView_Itens_RowCellStyle;
            simpleButton_Sugestao.Click += SimpleButton_Sugestao_Click;
        }

        #region Métodos: Inicializar
        private void Inicializar_Componentes()
        {
            // Registers Confirmar as the Ok action. Atualizar_Totais later finds this same button
            // through CALTARIX_Pegar_Botao_Confirmacao to enable or disable it.
            BriveVan.Componentes.Extensoes.ExtXtraForm.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(this, BriveVan.Componentes.Extensoes.ExtXtraForm.eTP_Conf.Ok, Confirmar, true);

            Componentes.Extensoes.ExtGridView.GridView_Atributos myatt_itens = new Componentes.Extensoes.ExtGridView.GridView_Atributos()
            {
                Editavel = DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = false
            };
            Componentes.Extensoes.ExtGridView.CALTARIX_Ajustar_UI(gridView_Itens, myatt_itens);
            // Set after CALTARIX_Ajustar_UI so this grid keeps the designer's fixed column widths
            // whatever that call applied; sorting is off so rows keep the order of Itens.
            gridView_Itens.OptionsView.ColumnAutoWidth = false;
            gridView_Itens.OptionsCustomization.AllowSort = false;

            // Somente valor e quantidade são editáveis pelo operador.
            Componentes.Extensoes.ExtGridView.CALTARIX_Definir_Campos_Editaveis(gridView_Itens, new[] { "GridCol_Quantidade", "GridCol_Valor" });
        }
        #endregion

        #region Métodos: Publicos
        public void Carregar(Negocios.DFe.Pre_DFe.Pre_DFe_NFe_Validador objPre_DFe_NFe_Validador, Negocios.DFe.Pre_DFe.Pre_DFe_NFe_Desdobramento objDesdobramento)
        {
            myPre_DFe_NFe_Validador = objPre_DFe_NFe_Validador;
            myDesdobramento = objDesdobramento;

            string zQuantidade_Origem = string.Empty;
            // A quantity of zero or less leaves the suffix empty, so the header shows no quantity.
            if (myDesdobramento.Quantidade_Origem > 0)
            {
                zQuantidade_Origem = string.Format("    Quantidade no XML: <b>{0:N4} {1}</b>", myDesdobramento.Quantidade_Origem, myDesdobramento.Unidade_Origem);
            }

            // A conferência de peso, quando há alerta, vai colada nesta legenda – texto curto, fica visível o tempo todo.
            // Definido uma vez só aqui: os títulos não mudam com os totais, que são recalculados a cada alteração.
            if (myDesdobramento.Modo == Negocios.DFe.Pre_DFe.Pre_DFe_NFe_Desdobramento.eModo.Novo)
            {
                myTexto_Origem = string.Format("Item <b>{0}</b> do XML: <b>{1}</b>{2}", myDesdobramento.nItem_XML, myDesdobramento.Descricao_Origem, zQuantidade_Origem);
            }
            else
            {
                myTexto_Origem = string.Format("Ajuste do item <b>{0}</b> do XML, já desdobrado: <b>{1}</b>{2}. Mudam só a quantidade e o valor dos itens.", myDesdobramento.nItem_XML, myDesdobramento.Descricao_Origem, zQuantidade_Origem);
            }
            labelControl_Origem.Text = myTexto_Origem;

            // The grid is bound directly to the Itens objects, so values the operator edits land
            // in the same items that Recalcular_Impostos and Conferir read.
            gridControl_Itens.DataSource = myDesdobramento.Itens;

            // The first pass also sets the initial state of the confirm button.
            Atualizar_Totais();
        }
        #endregion

        #region Eventos
        private void GridView_Itens_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            // Any edit recalculates the whole split. RefreshData then redraws the computed
            // columns, which change outside the grid's own editing.
            myDesdobramento.Recalcular_Impostos();
            gridView_Itens.RefreshData();
            Atualizar_Totais();
        }

        private void SimpleButton_Sugestao_Click(object sender, EventArgs e)
        {
            // The suggestion overwrites the current values and goes through the same refresh as a
            // manual edit.
            myDesdobramento.Sugerir_Rateio();
            gridView_Itens.RefreshData();
            Atualizar_Totais();
        }

        private void GridView_Itens_RowCellStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs e)
        {
            // Negative handles are not data rows, so there is no item to check.
            if (e.RowHandle < 0) return;
            if (e.Column.FieldName != "GridCol_Unitario" && e.Column.FieldName != "GridCol_Diferenca_Unitario") return;

            Negocios.DFe.Pre_DFe.Pre_DFe_NFe_Desdobramento_Item zItem = gridView_Itens.GetRow(e.RowHandle) as Negocios.DFe.Pre_DFe.Pre_DFe_NFe_Desdobramento_Item;
            if (zItem != null && zItem.Fora_Tolerancia)
            {
                e.Appearance.ForeColor = Color.Red;
                e.Appearance.FontStyleDelta = FontStyle.Bold;
            }
        }
        #endregion

        #region Métodos: Privados
        private void Atualizar_Totais()
        {
            string zA_Distribuir;
            // The comparison is exact: any leftover, such as 0.01, is shown in red.
            if (myDesdobramento.A_Distribuir == 0)
            {
                zA_Distribuir = string.Format("<b>{0:C}</b>", myDesdobramento.A_Distribuir);
            }
            else
            {
                zA_Distribuir = string.Format("<b><color=red>{0:C}</color></b>", myDesdobramento.A_Distribuir);
            }
            labelControl_Totais.Text = string.Format("Total do XML: <b>{0:C}</b>    Distribuído: <b>{1:C}</b>    A distribuir: {2}    Peso líquido dos itens: <b>{3:N3}</b>",
                myDesdobramento.Total_Origem, myDesdobramento.Distribuido, zA_Distribuir, myDesdobramento.Peso_Total);

            string zConferencia_Peso = myDesdobramento.Texto_Conferencia_Peso;
            if (string.IsNullOrWhiteSpace(zConferencia_Peso))
            {
                labelControl_Origem.Text = myTexto_Origem;
            }
            else
            {
                // The weight line turns red if the weights do not account for the difference or if
                // any row is flagged out of tolerance.
                bool zAlerta = myDesdobramento.Conferencia_Peso.Pesos_Nao_Explicam || myDesdobramento.Itens.Any(x => x.Fora_Tolerancia);
                labelControl_Origem.Text = myTexto_Origem + "<br>" + (zAlerta ? "<color=red>" + zConferencia_Peso + "</color>" : zConferencia_Peso);
            }

            DevExpress.XtraEditors.SimpleButton zBotao_Confirmacao = BriveVan.Componentes.Extensoes.ExtXtraForm.CALTARIX_Pegar_Botao_Confirmacao(this);
            if (zBotao_Confirmacao != null)
            {
                // Confirming is allowed only when the whole XML total has been distributed,
                // leaving exactly zero.
                zBotao_Confirmacao.Enabled = myDesdobramento.A_Distribuir == 0;
            }
        }

        private void Confirmar()
        {
            // Commits a value still in the cell editor, so a last edit that was never left still
            // counts in the check and the save.
            gridView_Itens.CloseEditor();
            gridView_Itens.UpdateCurrentRow();

            // A non-null result blocks the save and keeps the form open for correction.
            Exception zErro_Conferencia = myDesdobramento.Conferir();
            if (zErro_Conferencia != null)
            {
                Util.Erros.Processar_Erro(zErro_Conferencia, null);
                return;
            }

            // The busy indicator covers only the save.
            BriveVan.Componentes.Extensoes.ExtControl.CALTARIX_Trabalho_Iniciar(this);
            Exception zErro_Gravacao = myDesdobramento.Gravar(myPre_DFe_NFe_Validador);
            BriveVan.Componentes.Extensoes.ExtControl.CALTARIX_Trabalho_Descansar(this);
            if (zErro_Gravacao != null)
            {
                Util.Erros.Processar_Erro(zErro_Gravacao, null);
                return;
            }

            // Reached only after a successful save, so the caller sees OK only when the split was
            // stored.
            DialogResult = System.Windows.Forms.DialogResult.OK;
            Close();
        }
        #endregion
    }
}
