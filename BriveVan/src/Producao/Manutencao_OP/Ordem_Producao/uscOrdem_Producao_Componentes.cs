/*
 * Carregar binds the grid directly to the order's component list, and each column reads one
 * GridCol_ property of Ordem_Producao_Item. InitializeComponent builds those columns before the
 * constructor sets up the view as a read-only grid with auto filter, striped rows and footer.
 */
using System;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios.Producao.OP;

namespace BriveVan.Producao.Manutencao_OP.Ordem_Producao
{
    /// <summary>
    /// "Matéria-prima" tab of frmOrdem_Producao: the components of the production order (the
    /// order's Componentes, loaded with it), with required, used and available quantities.
    /// Loaded on the first visit of the tab (CALTARIX_Carregado).
    /// </summary>
    public class uscOrdem_Producao_Componentes : DevExpress.XtraEditors.XtraUserControl
    {
        private bool myEditavel = false;
        private GridControl gridControl_Componentes;
        private GridView gridView_Componentes;

        /// <summary>
        /// Carregar sets this to true even when nothing could be bound, so the tab is marked as
        /// loaded either way.
        /// </summary>
        public bool CALTARIX_Carregado { get; set; } = false;

        public uscOrdem_Producao_Componentes(bool Editavel)
        {
            myEditavel = Editavel;
            InitializeComponent();

            ExtGridView.CALTARIX_Ajustar_UI(gridView_Componentes, new ExtGridView.GridView_Atributos()
            {
                Editavel = DefaultBoolean.False,
                Exibir_Auto_Filtro = DefaultBoolean.True,
                Exibir_Linhas_Zebradas = DefaultBoolean.True,
                Exibir_Rodape = DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DefaultBoolean.False,
                Exibir_Painel_Busca = false
            });
        }

        public void Carregar(BriveVan.Negocios.Producao.OP.Ordem_Producao objOrdem_Producao)
        {
            // A null order or a missing Componentes leaves DataSource null, which shows an empty
            // grid.
            gridControl_Componentes.DataSource = objOrdem_Producao?.Componentes?.Itens;
            CALTARIX_Carregado = true;
        }

        private void InitializeComponent()
        {
            gridControl_Componentes = new GridControl();
            gridView_Componentes = new GridView();
            SuspendLayout();

            gridView_Componentes.Columns.AddRange(new GridColumn[]
            {
                new GridColumn { FieldName = nameof(Ordem_Producao_Item.GridCol_Codigo), Caption = "Código", Visible = true, VisibleIndex = 0 },
                new GridColumn { FieldName = nameof(Ordem_Producao_Item.GridCol_Descricao), Caption = "Descrição", Visible = true, VisibleIndex = 1 },
                new GridColumn { FieldName = nameof(Ordem_Producao_Item.GridCol_UN), Caption = "UN", Visible = true, VisibleIndex = 2 },
                new GridColumn { FieldName = nameof(Ordem_Producao_Item.GridCol_Qtde_Unitaria_FT), Caption = "Qtde. Unitária (FT)", Visible = true, VisibleIndex = 3 },
                new GridColumn { FieldName = nameof(Ordem_Producao_Item.GridCol_Qtde_Total_Requerida), Caption = "Qtde. Requerida", Visible = true, VisibleIndex = 4 },
                new GridColumn { FieldName = nameof(Ordem_Producao_Item.GridCol_Qtde_Utilizada_OP), Caption = "Qtde. Utilizada", Visible = true, VisibleIndex = 5 },
                new GridColumn { FieldName = nameof(Ordem_Producao_Item.GridCol_Saldo_Disponivel), Caption = "Saldo Disponível", Visible = true, VisibleIndex = 6 },
                new GridColumn { FieldName = nameof(Ordem_Producao_Item.GridCol_Saldo_Empenhado), Caption = "Saldo Empenhado", Visible = true, VisibleIndex = 7 },
                new GridColumn { FieldName = nameof(Ordem_Producao_Item.GridCol_Saldo_Quarentena), Caption = "Saldo Quarentena", Visible = true, VisibleIndex = 8 },
                new GridColumn { FieldName = nameof(Ordem_Producao_Item.GridCol_Saldo_Fisico), Caption = "Saldo Físico", Visible = true, VisibleIndex = 9 }
            });
            gridView_Componentes.GridControl = gridControl_Componentes;
            gridView_Componentes.Name = "gridView_Componentes";

            gridControl_Componentes.Dock = DockStyle.Fill;
            gridControl_Componentes.MainView = gridView_Componentes;
            gridControl_Componentes.Name = "gridControl_Componentes";
            gridControl_Componentes.ViewCollection.Add(gridView_Componentes);

            Controls.Add(gridControl_Componentes);
            Name = "uscOrdem_Producao_Componentes";
            ResumeLayout(false);
        }
    }
}
