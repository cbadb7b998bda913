using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using BriveVan.Negocios.Financeiro.Desconto_Titulo;

namespace BriveVan.Financeiro.Desconto_Titulo
{
    /// <summary>
    /// Written from its caller (frmProcesso_Desconto, "Títulos"): the titles of a discount process
    /// (Processo_Desconto.Titulo) in a grid where only the interest and the fees of each title are typed. A typed
    /// value goes to the title and the caller is told through CALTARIX_Alterou_Valor (true when it was the
    /// interest); Atualizar re-reads the titles after the caller recomputed them, Encerrar_Edicao posts a cell
    /// still being typed.
    /// </summary>
    public class uscProcesso_Desconto_Titulos : DevExpress.XtraEditors.XtraUserControl
    {
        private readonly GridControl gridControl_Titulos = new GridControl { Dock = DockStyle.Fill };
        private readonly GridView gridView_Titulos = new GridView();

        public Action<bool> CALTARIX_Alterou_Valor { get; set; }

        public uscProcesso_Desconto_Titulos()
        {
            gridControl_Titulos.MainView = gridView_Titulos;
            gridView_Titulos.GridControl = gridControl_Titulos;
            Controls.Add(gridControl_Titulos);

            Coluna(nameof(Processo_Desconto.Titulo.Documento), "Documento", false, null);
            Coluna(nameof(Processo_Desconto.Titulo.Pagador), "Pagador", false, null);
            Coluna(nameof(Processo_Desconto.Titulo.Vencimento), "Vencimento", false, "dd/MM/yyyy");
            Coluna(nameof(Processo_Desconto.Titulo.Prazo_Dias), "Prazo (dias)", false, null);
            Coluna(nameof(Processo_Desconto.Titulo.Valor_Face), "Valor de face", false, "N2");
            Coluna(nameof(Processo_Desconto.Titulo.Juros), "Juros", true, "N2");
            Coluna(nameof(Processo_Desconto.Titulo.Encargos), "Encargos", true, "N2");
            Coluna(nameof(Processo_Desconto.Titulo.Valor_Liquido_Operacao), "Líquido", false, "N2");

            gridView_Titulos.OptionsView.ShowGroupPanel = false;
            gridView_Titulos.CellValueChanged += (s, e) =>
            {
                CALTARIX_Alterou_Valor?.Invoke(e.Column.FieldName == nameof(Processo_Desconto.Titulo.Juros));
                gridView_Titulos.RefreshData();
            };
        }

        private void Coluna(string sCampo, string sTitulo, bool bEditavel, string sFormato)
        {
            GridColumn objColuna = gridView_Titulos.Columns.AddVisible(sCampo, sTitulo);
            objColuna.OptionsColumn.AllowEdit = bEditavel;
            if (sFormato != null)
            {
                objColuna.DisplayFormat.FormatType = sFormato == "N2" ? DevExpress.Utils.FormatType.Numeric : DevExpress.Utils.FormatType.DateTime;
                objColuna.DisplayFormat.FormatString = sFormato;
            }
        }

        public void Carregar(List<Processo_Desconto.Titulo> listTitulos)
        {
            gridControl_Titulos.DataSource = listTitulos;
        }

        /// <summary>Re-reads the titles (the list may have lost some, and their values changed).</summary>
        public void Atualizar()
        {
            gridControl_Titulos.RefreshDataSource();
        }

        public void Encerrar_Edicao()
        {
            gridView_Titulos.CloseEditor();
            gridView_Titulos.UpdateCurrentRow();
        }
    }
}
