/*
 * Fills a read-only grid with the generator table that Pegar_Geradores returns and focuses the row
 * whose gerad_id matches the id passed in. On Próximo or a double-click, the focused gerad_id is
 * loaded into the Gerador object shared with the form. The first attribute's values are then read
 * for its Preenchimento. Proximo is raised only after that, so the next step finds that state
 * ready. Cancelar and Anterior from the navigator are passed on unchanged.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using BriveVan.Componentes.CALTARIXErro;
using BriveVan.Componentes.Extensoes;

namespace BriveVan.Utilitario.Gerador_Produto
{
    /// <summary>
    /// First step of the product generator wizard (frmGerador_Produto): the generators to choose from (active ones;
    /// in test mode the inactive ones too, Gerador.Pegar_Geradores), the one the form was opened with focused. Next
    /// loads the chosen generator and the values of its first attribute, then raises Proximo; the form then shows the
    /// attribute steps. There is no step before this one, so the back button is hidden.
    /// </summary>
    public class uscGerador_Produto : XtraUserControl
    {
        /// <summary>
        /// The caller's instance; DoProximo fills it in place instead of creating another.
        /// </summary>
        private Negocios.Gerador_Produto.Gerador myGerador;

        private GridControl gridControl_Geradores = new GridControl { Dock = DockStyle.Fill, Name = "gridControl_Geradores" };
        private GridView gridView_Geradores = new GridView { Name = "gridView_Geradores" };
        private uscNavegador uscNavegador = new uscNavegador { Dock = DockStyle.Bottom, Height = 46, Name = "uscNavegador" };

        public event EventHandler<EventArgs> Proximo;
        public event EventHandler<EventArgs> Anterior;
        public event EventHandler<EventArgs> Cancelar;

        public uscGerador_Produto(Negocios.Gerador_Produto.Gerador gerador, int iGerad_ID_Selecionado, bool bModo_Teste)
        {
            myGerador = gerador;

            gridView_Geradores.Columns.Add(new GridColumn { FieldName = "gerad_nome", Caption = "Gerador", Visible = true, VisibleIndex = 0 });
            gridView_Geradores.GridControl = gridControl_Geradores;
            gridControl_Geradores.MainView = gridView_Geradores;
            gridControl_Geradores.ViewCollection.Add(gridView_Geradores);
            ExtGridView.CALTARIX_Ajustar_UI(gridView_Geradores, new ExtGridView.GridView_Atributos()
            {
                Editavel = DefaultBoolean.False,
                Exibir_Auto_Filtro = DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DefaultBoolean.True,
                Exibir_Rodape = DefaultBoolean.False,
                Exibir_Painel_Agrupamento = DefaultBoolean.False,
                Exibir_Painel_Busca = false
            });

            Padding = new Padding(10);
            Controls.Add(gridControl_Geradores);
            Controls.Add(new LabelControl { Text = "Escolha o gerador do produto:", Dock = DockStyle.Top, Name = "labelControl_Gerador" });
            Controls.Add(uscNavegador);
            Name = "uscGerador_Produto";

            uscNavegador.SimpleButton_Anterior.Visible = false;
            uscNavegador.Cancelar += (s, e) => Cancelar?.Invoke(this, EventArgs.Empty);
            uscNavegador.Anterior += (s, e) => Anterior?.Invoke(this, EventArgs.Empty);
            uscNavegador.Proximo += (s, e) => DoProximo();
            gridView_Geradores.DoubleClick += (s, e) => DoProximo();

            try
            {
                myGerador.Pegar_Geradores(out DataTable dtGeradores, bModo_Teste);
                gridControl_Geradores.DataSource = dtGeradores;

                for (int i = 0; i < dtGeradores.Rows.Count; i++)
                {
                    // Row index i serves as the row handle, which matches while the grid is
                    // unsorted; with no match, focus stays where the grid put it. Example:
                    // gerad_id 7 in the third row gives FocusedRowHandle 2.
                    if (Convert.ToInt32(dtGeradores.Rows[i]["gerad_id"]) == iGerad_ID_Selecionado) gridView_Geradores.FocusedRowHandle = i;
                }
            }
            catch (Exception ex)
            {
                // If loading fails, the grid stays unbound and empty.
                new caltarixErro().CALTARIX_Processar_Erro(ex, this);
            }
        }

        private void DoProximo()
        {
            // A negative handle means no data row is focused, for example in an empty grid, and
            // nothing happens.
            if (gridView_Geradores.FocusedRowHandle < 0) return;

            try
            {
                this.CALTARIX_Trabalho_Iniciar();
                myGerador.Carregar(Convert.ToInt32(gridView_Geradores.GetFocusedRowCellValue("gerad_id")));
                // The null-conditional skips loading values for a generator with no current
                // attribute; Proximo is still raised.
                myGerador.Atributo_Atual?.Carregar_Valores(myGerador.Preenchimento);
                this.CALTARIX_Trabalho_Descansar();

                Proximo?.Invoke(this, EventArgs.Empty);
            }
            catch (Exception ex)
            {
                // The exception skipped the Descansar above, so the busy state is ended here
                // before the error is shown.
                this.CALTARIX_Trabalho_Descansar();
                new caltarixErro().CALTARIX_Processar_Erro(ex, this);
            }
        }
    }
}
