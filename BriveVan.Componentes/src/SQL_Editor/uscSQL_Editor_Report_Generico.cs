/*
 * A user control that shows a query result in a DevExpress grid, with an options bar above it and
 * a timestamp label below. The constructor builds the designer controls, then applies the grid's
 * look and behaviour through ExtGridView.CALTARIX_Ajustar_UI. It also links the options bar to the
 * same grid view before loading that bar. Carregar(DataSet) binds the first table, stamps the
 * label and fits the column widths.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using BriveVan.Componentes.Extensoes;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPivotGrid;

namespace BriveVan.Componentes.SQL_Editor {
  [ToolboxItem(false)]
  public partial class uscSQL_Editor_Report_Generico : System.Windows.Forms.UserControl {

    #region { MÉTODOS       }
    #region { CONSTRUTORES  }
    public uscSQL_Editor_Report_Generico() {
      InitializeComponent();
      // Must run after InitializeComponent, because it configures gridView_Report and
      // uscSQL_Editor_OpcoesGrid, which the designer creates.
      Inicializar_Componentes();
    }
    private void Inicializar_Componentes() {
      var _GridView_Atrbutos = new ExtGridView.GridView_Atributos() {
        Editavel = DevExpress.Utils.DefaultBoolean.True,
        Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.False,
        Quebrar_Linha_Row = false,
        Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.True,
        Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.True,
        Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.False,
        Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.True,
        Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.False,
        Exibir_Rodape = DevExpress.Utils.DefaultBoolean.True,
        Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.True,
        Exibir_Checkbox_Selecao = false,
        Exibir_Foco_Na_Selecao = true
        , Exibir_Painel_Busca = true
      };
      ExtGridView.CALTARIX_Ajustar_UI(this.gridView_Report, _GridView_Atrbutos);

      // Replaces the null set in the designer, so the options bar works on this report's grid view
      // before it loads.
      this.uscSQL_Editor_OpcoesGrid.CALTARIX_GridView = this.gridView_Report;
      this.uscSQL_Editor_OpcoesGrid.Carregar();
    }
    #endregion
    #region { Carregar Report }
    public void Carregar(System.Data.DataSet dsQry) {
      // Uses local time at binding and the current culture's date format.
      this.labelControl_Info.Text = string.Format("Gerado em {0}", DateTime.Now);
      // Only the first table is shown; a null DataSet or one with no tables throws here.
      this.gridControl_Report.DataSource = dsQry.Tables[0];
      // Runs after binding so the widths fit the new rows; with ColumnAutoWidth off, the columns
      // keep these widths and the grid can scroll sideways.
      this.gridView_Report.BestFitColumns();
    }
    #endregion
    #endregion    
  }
}
