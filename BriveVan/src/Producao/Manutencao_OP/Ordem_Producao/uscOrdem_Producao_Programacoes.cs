/*
 * Shows the schedules of a production order in a read-only grid. The constructor builds eleven
 * columns, each bound by property name to Ordem_Producao_Programacao, and then applies the shared
 * grid look: no editing, auto-filter, grouping panel or search panel, but striped rows and a
 * footer. Carregar only swaps the grid's data source.
 */
using System;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios.Producao.OP_Programacao;

namespace BriveVan.Producao.Manutencao_OP.Ordem_Producao
{
    /// <summary>
    /// "Produção" tab of frmOrdem_Producao: the schedules of the production order (the order's
    /// Programacao, loaded with it) with their quantities, dates and position.
    /// </summary>
    public class uscOrdem_Producao_Programacoes : DevExpress.XtraEditors.XtraUserControl
    {
        private bool myEditavel = false;
        private GridControl gridControl_Programacoes;
        private GridView gridView_Programacoes;

        public uscOrdem_Producao_Programacoes(bool Editavel)
        {
            myEditavel = Editavel;
            InitializeComponent();

            // This runs after InitializeComponent because it works on the view and its columns,
            // which must already exist.
            ExtGridView.CALTARIX_Ajustar_UI(gridView_Programacoes, new ExtGridView.GridView_Atributos()
            {
                Editavel = DefaultBoolean.False,
                Exibir_Auto_Filtro = DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DefaultBoolean.True,
                Exibir_Rodape = DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DefaultBoolean.False,
                Exibir_Painel_Busca = false
            });
        }

        public void Carregar(BriveVan.Negocios.Producao.OP.Ordem_Producao objOrdem_Producao)
        {
            // The null-conditional chain means a null order, or an order without Programacao,
            // leaves the grid empty instead of throwing. Each call replaces whatever was shown
            // before.
            gridControl_Programacoes.DataSource = objOrdem_Producao?.Programacao?.Programacoes;
        }

        private void InitializeComponent()
        {
            gridControl_Programacoes = new GridControl();
            gridView_Programacoes = new GridView();
            SuspendLayout();

            gridView_Programacoes.Columns.AddRange(new GridColumn[]
            {
                new GridColumn { FieldName = nameof(Ordem_Producao_Programacao.GridCol_Sequencia), Caption = "Sequência", Visible = true, VisibleIndex = 0 },
                new GridColumn { FieldName = nameof(Ordem_Producao_Programacao.GridCol_Data_Programacao), Caption = "Data", Visible = true, VisibleIndex = 1 },
                new GridColumn { FieldName = nameof(Ordem_Producao_Programacao.GridCol_Tipo_Descritivo), Caption = "Tipo", Visible = true, VisibleIndex = 2 },
                new GridColumn { FieldName = nameof(Ordem_Producao_Programacao.GridCol_Qtde_Programada), Caption = "Programada", Visible = true, VisibleIndex = 3 },
                new GridColumn { FieldName = nameof(Ordem_Producao_Programacao.GridCol_Qtde_Produzida), Caption = "Produzida", Visible = true, VisibleIndex = 4 },
                new GridColumn { FieldName = nameof(Ordem_Producao_Programacao.GridCol_Percentual_Concluido), Caption = "% Concluído", Visible = true, VisibleIndex = 5 },
                new GridColumn { FieldName = nameof(Ordem_Producao_Programacao.GridCol_Data_Previsao_Inicio), Caption = "Previsão Início", Visible = true, VisibleIndex = 6 },
                new GridColumn { FieldName = nameof(Ordem_Producao_Programacao.GridCol_Data_Previsao_Fim), Caption = "Previsão Fim", Visible = true, VisibleIndex = 7 },
                new GridColumn { FieldName = nameof(Ordem_Producao_Programacao.GridCol_Data_Conclusao), Caption = "Conclusão", Visible = true, VisibleIndex = 8 },
                new GridColumn { FieldName = nameof(Ordem_Producao_Programacao.GridCol_Posicao), Caption = "Posição", Visible = true, VisibleIndex = 9 },
                new GridColumn { FieldName = nameof(Ordem_Producao_Programacao.GridCol_Observacoes), Caption = "Observações", Visible = true, VisibleIndex = 10 }
            });
            gridView_Programacoes.GridControl = gridControl_Programacoes;
            gridView_Programacoes.Name = "gridView_Programacoes";

            gridControl_Programacoes.Dock = DockStyle.Fill;
            gridControl_Programacoes.MainView = gridView_Programacoes;
            gridControl_Programacoes.Name = "gridControl_Programacoes";
            gridControl_Programacoes.ViewCollection.Add(gridView_Programacoes);

            Controls.Add(gridControl_Programacoes);
            Name = "uscOrdem_Producao_Programacoes";
            ResumeLayout(false);
        }
    }
}
