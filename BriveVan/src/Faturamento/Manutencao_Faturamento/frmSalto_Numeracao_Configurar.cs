/*
 * Lets the user choose which series the numbering-gap alert watches, by ticking only the Monitorar
 * column of a table loaded from Salto_Numeracao.Listar_Configuracao. The Load handler fills
 * dtSeries, binds it to the grid, builds the columns from the table and locks every column but
 * Monitorar. Salvar first commits the checkbox still being edited into that same table, then
 * passes the whole table to Salto_Numeracao.Salvar_Configuracao and closes with OK only when the
 * save returned no error. Cancelar closes with Cancel and saves nothing.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace BriveVan.Faturamento.Manutencao_Faturamento
{
    /// <summary>
    /// Which series the numbering-gap alert watches (uscManutencao_Faturamento_Notas, "Alerta de salto"; the caller
    /// rebuilds the alert toast afterwards). The rows come from Negocios' Salto_Numeracao.Listar_Configuracao; only the
    /// "Monitorar" column is edited, and Salvar hands the table back to Salto_Numeracao.Salvar_Configuracao.
    /// </summary>
    public class frmSalto_Numeracao_Configurar : XtraForm
    {
        private GridControl gridControl_Series = new GridControl { Dock = DockStyle.Fill, Name = "gridControl_Series" };
        private GridView gridView_Series;
        private SimpleButton simpleButton_Salvar = new SimpleButton { Text = "Salvar", Width = 90, Dock = DockStyle.Right };
        private SimpleButton simpleButton_Cancelar = new SimpleButton { Text = "Cancelar", Width = 90, Dock = DockStyle.Right };
        /// <summary>
        /// The table shared by Load and Salvar, bound as the grid's DataSource, so edits in the
        /// grid land in it. It stays null if Load throws before the call assigns it, and Salvar
        /// then does nothing.
        /// </summary>
        private DataTable dtSeries;

        public frmSalto_Numeracao_Configurar()
        {
            Text = "Alerta de salto numérico - séries monitoradas";
            Width = 700;
            Height = 400;
            StartPosition = FormStartPosition.CenterParent;

            // The view is created on the control and then made its MainView; Load's
            // PopulateColumns and the AllowEdit loop work on this view.
            gridView_Series = new GridView(gridControl_Series);
            gridControl_Series.MainView = gridView_Series;

            PanelControl panelControl_Botoes = new PanelControl { Dock = DockStyle.Bottom, Height = 34 };
            // Both buttons dock right, so the order in which they are added decides which one sits
            // at the edge; swapping these two lines swaps the buttons.
            panelControl_Botoes.Controls.Add(simpleButton_Salvar);
            panelControl_Botoes.Controls.Add(simpleButton_Cancelar);
            simpleButton_Salvar.Click += SimpleButton_Salvar_Click;
            simpleButton_Cancelar.Click += (s, e) => DialogResult = DialogResult.Cancel;

            // The Fill grid is added before the bottom panel so it takes only the space the panel
            // leaves; reversing the two lines lets the grid run under the panel.
            Controls.Add(gridControl_Series);
            Controls.Add(panelControl_Botoes);

            Load += FrmSalto_Numeracao_Configurar_Load;
        }

        private void FrmSalto_Numeracao_Configurar_Load(object sender, EventArgs e)
        {
            try
            {
                Exception objErro = BriveVan.Negocios.DFe.Nota_Fiscal_Propria.Salto_Numeracao.Listar_Configuracao(out dtSeries);
                if (objErro != null)
                {
                    Util.Erros.Processar_Erro(objErro, null);
                    return;
                }
                gridControl_Series.DataSource = dtSeries;
                // Columns come from the table itself, one for each DataColumn, so whatever fields
                // Listar_Configuracao returns are shown.
                gridView_Series.PopulateColumns();
                // Only a column whose FieldName is exactly "Monitorar" (case-sensitive) stays
                // editable; every other column is read only.
                foreach (DevExpress.XtraGrid.Columns.GridColumn objColuna in gridView_Series.Columns)
                    objColuna.OptionsColumn.AllowEdit = objColuna.FieldName == "Monitorar";
            }
            catch (Exception ex)
            {
                Util.Erros.Processar_Erro(ex, null);
            }
        }

        private void SimpleButton_Salvar_Click(object sender, EventArgs e)
        {
            if (dtSeries == null)
                return;
            try
            {
                // Posts a checkbox that is still in its editor into dtSeries. Without these two
                // calls, the last click before Salvar could miss the table passed to
                // Salvar_Configuracao.
                gridView_Series.CloseEditor();
                gridView_Series.UpdateCurrentRow();
                Exception objErro = BriveVan.Negocios.DFe.Nota_Fiscal_Propria.Salto_Numeracao.Salvar_Configuracao(dtSeries);
                if (objErro != null)
                {
                    Util.Erros.Processar_Erro(objErro, null);
                    return;
                }
                // On a modal form this closes the dialog and returns OK; on error the form stays
                // open with the user's edits intact.
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                Util.Erros.Processar_Erro(ex, null);
            }
        }
    }
}
