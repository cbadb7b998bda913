/*
 * Lists a payable title's financial movements in a read-only grid. InitializeComponent builds
 * twelve columns, each bound by name to a GridCol_ property of Titulo_Pagar_Movimento. The
 * constructor then applies the shared grid look: striped rows and a footer, with no auto filter
 * row, grouping panel or search panel. Novo empties the grid for an unsaved title, and Carregar
 * binds it to the title's movement items.
 */
using System;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios.Financeiro.Titulo_Pagar;

namespace BriveVan.Financeiro.Manutencao_Titulos.Titulo_Pagar
{
    /// <summary>
    /// "Movimentos" tab of the payable title (frmTitulo_Pagar): the financial movements of the title
    /// (settlements, discounts, additions ...), as loaded with it (Titulo_Pagar.Movimentos).
    /// Movimentos_Alterados tells the form that the title's movements changed, so that it reloads
    /// the values of the General tab.
    /// </summary>
    public class uscTitulo_Pagar_Movimentos : DevExpress.XtraEditors.XtraUserControl
    {
        private Negocios.Financeiro.Titulo_Pagar.Titulo_Pagar myTitulo_Pagar;
        private bool myEditavel = false;
        private Form myOwner;

        private GridControl gridControl_Movimentos;
        private GridView gridView_Movimentos;

        public event EventHandler Movimentos_Alterados;

        public uscTitulo_Pagar_Movimentos(bool bEditavel, Form owner)
        {
            myEditavel = bEditavel;
            myOwner = owner;
            InitializeComponent();

            // Runs after InitializeComponent because it needs the view to exist.
            ExtGridView.CALTARIX_Ajustar_UI(gridView_Movimentos, new ExtGridView.GridView_Atributos()
            {
                Editavel = DefaultBoolean.False,
                Exibir_Auto_Filtro = DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DefaultBoolean.True,
                Exibir_Rodape = DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DefaultBoolean.False,
                Exibir_Painel_Busca = false
            });
        }

        /// <summary>
        /// A new title has no movements.
        /// </summary>
        public void Novo(Negocios.Financeiro.Titulo_Pagar.Titulo_Pagar titulo)
        {
            myTitulo_Pagar = titulo;
            gridControl_Movimentos.DataSource = null;
        }

        public void Carregar(Negocios.Financeiro.Titulo_Pagar.Titulo_Pagar titulo)
        {
            myTitulo_Pagar = titulo;
            // A title with no Movimentos collection binds null, which leaves the grid empty as
            // Novo does.
            gridControl_Movimentos.DataSource = myTitulo_Pagar.Movimentos?.Itens;
        }

        /// <summary>
        /// FieldName uses nameof, so renaming a GridCol_ property breaks the build instead of
        /// leaving a column empty.
        /// </summary>
        private void InitializeComponent()
        {
            gridControl_Movimentos = new GridControl();
            gridView_Movimentos = new GridView();
            SuspendLayout();

            gridView_Movimentos.Columns.AddRange(new GridColumn[]
            {
                new GridColumn { FieldName = nameof(Titulo_Pagar_Movimento.GridCol_Data_Movimento), Caption = "Data", Visible = true, VisibleIndex = 0 },
                new GridColumn { FieldName = nameof(Titulo_Pagar_Movimento.GridCol_Movimento), Caption = "Movimento", Visible = true, VisibleIndex = 1 },
                new GridColumn { FieldName = nameof(Titulo_Pagar_Movimento.GridCol_Valor), Caption = "Valor", Visible = true, VisibleIndex = 2 },
                new GridColumn { FieldName = nameof(Titulo_Pagar_Movimento.GridCol_Movimento_Quitacao), Caption = "Quitação", Visible = true, VisibleIndex = 3 },
                new GridColumn { FieldName = nameof(Titulo_Pagar_Movimento.GridCol_Tipo_Pagamento), Caption = "Tipo de Pagamento", Visible = true, VisibleIndex = 4 },
                new GridColumn { FieldName = nameof(Titulo_Pagar_Movimento.GridCol_Extrato_Data), Caption = "Data Extrato", Visible = true, VisibleIndex = 5 },
                new GridColumn { FieldName = nameof(Titulo_Pagar_Movimento.GridCol_Extrato_Banco_Cod), Caption = "Banco", Visible = true, VisibleIndex = 6 },
                new GridColumn { FieldName = nameof(Titulo_Pagar_Movimento.GridCol_Extrato_Conta), Caption = "Conta", Visible = true, VisibleIndex = 7 },
                new GridColumn { FieldName = nameof(Titulo_Pagar_Movimento.GridCol_Lote), Caption = "Lote", Visible = true, VisibleIndex = 8 },
                new GridColumn { FieldName = nameof(Titulo_Pagar_Movimento.GridCol_Observacoes), Caption = "Observações", Visible = true, VisibleIndex = 9 },
                new GridColumn { FieldName = nameof(Titulo_Pagar_Movimento.GridCol_Observacoes_Cheque), Caption = "Cheque", Visible = true, VisibleIndex = 10 },
                new GridColumn { FieldName = nameof(Titulo_Pagar_Movimento.GridCol_Data_Registro), Caption = "Registro", Visible = true, VisibleIndex = 11 }
            });
            gridView_Movimentos.GridControl = gridControl_Movimentos;
            gridView_Movimentos.Name = "gridView_Movimentos";

            gridControl_Movimentos.Dock = DockStyle.Fill;
            gridControl_Movimentos.MainView = gridView_Movimentos;
            gridControl_Movimentos.Name = "gridControl_Movimentos";
            gridControl_Movimentos.ViewCollection.Add(gridView_Movimentos);

            Controls.Add(gridControl_Movimentos);
            Name = "uscTitulo_Pagar_Movimentos";
            ResumeLayout(false);
        }
    }
}
