/*
 * Carregar opens its own connection, builds an Estrutura for the order's product and binds the
 * grid to the flattened structure for the order's quantity. The six columns read properties of
 * Estrutura_Item.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using BriveVan.Componentes.CALTARIXErro;
using BriveVan.Componentes.Extensoes;
using BriveVan.Global;
using BriveVan.Negocios.Producao.Estrutura;
using CALTARIX;

namespace BriveVan.Producao.Manutencao_OP.Ordem_Producao
{
    /// <summary>
    /// "Ficha Técnica" tab of frmOrdem_Producao: the flattened technical sheet (structure) of the
    /// order's product for the order's quantity. Loaded on the first visit of the tab
    /// (CALTARIX_Carregado); a failed load is shown and leaves the tab to load again.
    /// </summary>
    public class uscOrdem_Producao_Ficha_Tecnica : DevExpress.XtraEditors.XtraUserControl
    {
        private GridControl gridControl_Ficha_Tecnica;
        private GridView gridView_Ficha_Tecnica;

        public bool CALTARIX_Carregado { get; set; } = false;

        public uscOrdem_Producao_Ficha_Tecnica()
        {
            InitializeComponent();

            ExtGridView.CALTARIX_Ajustar_UI(gridView_Ficha_Tecnica, new ExtGridView.GridView_Atributos()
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
            ConexaoSqlClient objConexao = null;
            try
            {
                BriveVan.Objetos.clsOrdem_Producao objOP = objOrdem_Producao.Cabecalho.Ordem_Producao;

                objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                Estrutura objEstrutura = new Estrutura(GlobalUtil.Sessao.Sessao_Atual, objConexao, objOP.Produto);
                // If this call throws, the grid keeps whatever list was bound before.
                gridControl_Ficha_Tecnica.DataSource = objEstrutura.Pegar_Estrutura_Plana(objOP.Quantidade);

                // Set last, after the grid has been bound, so any exception above leaves the flag
                // false.
                CALTARIX_Carregado = true;
            }
            catch (Exception ex)
            {
                new caltarixErro().CALTARIX_Processar_Erro(ex, this);
            }
            finally
            {
                // Only an open connection is closed. This also covers the case where the
                // connection constructor failed and left it null.
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();
            }
        }

        private void InitializeComponent()
        {
            gridControl_Ficha_Tecnica = new GridControl();
            gridView_Ficha_Tecnica = new GridView();
            SuspendLayout();

            gridView_Ficha_Tecnica.Columns.AddRange(new GridColumn[]
            {
                new GridColumn { FieldName = nameof(Estrutura_Item.Classificacao), Caption = "Classificação", Visible = true, VisibleIndex = 0 },
                new GridColumn { FieldName = nameof(Estrutura_Item.Produto_Codigo), Caption = "Código", Visible = true, VisibleIndex = 1 },
                new GridColumn { FieldName = nameof(Estrutura_Item.Produto_Descricao), Caption = "Descrição", Visible = true, VisibleIndex = 2 },
                new GridColumn { FieldName = nameof(Estrutura_Item.Produto_UN), Caption = "UN", Visible = true, VisibleIndex = 3 },
                new GridColumn { FieldName = nameof(Estrutura_Item.Quantidade_Unitaria), Caption = "Qtde. Unitária", Visible = true, VisibleIndex = 4 },
                new GridColumn { FieldName = nameof(Estrutura_Item.Quantidade_Recursiva), Caption = "Qtde. Total", Visible = true, VisibleIndex = 5 }
            });
            gridView_Ficha_Tecnica.GridControl = gridControl_Ficha_Tecnica;
            gridView_Ficha_Tecnica.Name = "gridView_Ficha_Tecnica";

            gridControl_Ficha_Tecnica.Dock = DockStyle.Fill;
            gridControl_Ficha_Tecnica.MainView = gridView_Ficha_Tecnica;
            gridControl_Ficha_Tecnica.Name = "gridControl_Ficha_Tecnica";
            gridControl_Ficha_Tecnica.ViewCollection.Add(gridView_Ficha_Tecnica);

            Controls.Add(gridControl_Ficha_Tecnica);
            Name = "uscOrdem_Producao_Ficha_Tecnica";
            ResumeLayout(false);
        }
    }
}
