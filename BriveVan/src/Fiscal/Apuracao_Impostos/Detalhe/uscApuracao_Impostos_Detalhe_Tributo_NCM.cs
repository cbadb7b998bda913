/*
 * A DevExpress user control that shows, in a read-only grid, the rows a stored procedure returns
 * for one assessment id and tax string. The constructor builds the designer controls, applies the
 * grid and option-bar settings, and wires the refresh button. Carregar is the entry point a caller
 * must use. It fixes the id and tax on its first call with a nonzero id, runs the procedure, binds
 * the first result table and expands every group. The refresh handler and Carregar share the two
 * stored fields. The view groups rows by Movimento and sums four numeric fields per group.
 */
using CALTARIX;
using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid;
using DevExpress.XtraTreeList;
using DevExpress.Utils;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace BriveVan.Fiscal.Apuracao_Impostos.Detalhe
{
    /// <summary>
    /// Lists, per product classification code, the product total, tax base and tax value of one
    /// assessment and tax, with sums per group.
    /// </summary>
    public class uscApuracao_Impostos_Detalhe_Tributo_NCM : XtraUserControl
    {
        /// <summary>
        /// Zero means no assessment is stored yet. Carregar(0, ...) leaves it at zero, so the
        /// procedure runs with 0 and a later call can still store a real id.
        /// </summary>
        private int myApimp_id = 0;
        /// <summary>
        /// Set only together with the id, so it stays null until the first call that stores an id,
        /// and null is then what the procedure receives.
        /// </summary>
        private string myTributo;

        private PanelControl panelControl_Opcoes_Grid;
        private CALTARIXOpcoesGridView caltarixOpcoesGridView_Principal;
        private DevExpress.XtraBars.PopupControlContainer popupControlContainer_Layout;
        private GridControl gridControl_Consulta;
        private GridView gridView_Consulta;
        /// <summary>
        /// This is the view's only group column: GroupCount is 1 and this column is the sole entry
        /// in SortInfo, so groups are ordered by Movimento ascending.
        /// </summary>
        private GridColumn gridColumn_Movimento;
        private GridColumn gridColumn1;
        private GridColumn gridColumn_Total_Produto;
        private GridColumn gridColumn_Total;
        private GridColumn gridColumn_BC;
        private GridColumn gridColumn_Valor;
        private SimpleButton simpleButton_Atualizar;

        /// <summary>
        /// Owns the popup container, which is created with this container, and is disposed in
        /// Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        public uscApuracao_Impostos_Detalhe_Tributo_NCM()
        {
            InitializeComponent();
            // Must follow InitializeComponent, because it uses gridView_Consulta and the option
            // bar, which are null before the designer code runs.
            Inicializar_Componentes();

            // Refresh reruns the load with the stored id and tax, so it shows nothing useful until
            // Carregar has been called once from outside.
            simpleButton_Atualizar.Click += (s, e) =>
            {
                gridControl_Consulta.CALTARIX_Trabalho_Iniciar();
                Carregar(myApimp_id, myTributo);
                gridControl_Consulta.CALTARIX_Trabalho_Descansar();
            };
        }
        private void Inicializar_Componentes()
        {
            ExtGridView.GridView_Atributos Atributos = new ExtGridView.GridView_Atributos()
            {
                Editavel = DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = true,
                Permitir_Filtrar_Coluna = true
            };
            // Grid appearance is set here in code, after the designer has created the view.
            gridView_Consulta.CALTARIX_Ajustar_UI(Atributos);

            // The option bar acts on this view; export, print and expand or collapse are shown,
            // the rest hidden.
            caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = gridView_Consulta;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Colunas = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Editar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Expandir = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Exportar = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Imprimir = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Processar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Recolher = true;
        }

        public void Carregar(int iApimp_id, string sTributo)
        {
            // Only the first call stores the id and tax; later calls reuse the stored pair and
            // ignore their arguments, so the refresh button and any reload stay on the first
            // assessment. While the stored id is still zero, the next call takes its arguments.
            if (myApimp_id == 0)
            {
                myApimp_id = iApimp_id;
                myTributo = sTributo;
            }

            // A new connection is built from Util.Logon.String_Conexao on every load, including
            // each refresh.
            ConexaoSqlClient Conexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            CALTARIX.Stored_Procedure Procedure = new CALTARIX.Stored_Procedure("sp_uscApuracao_Impostos_Detalhe_Tributo_NCM_Carregar");

            // The parameters come from the fields, not the arguments. Carregar(5, "A") then
            // Carregar(7, "B") queries id 5 with "A" both times.
            Procedure.Adicionar_Parametro("@apdoc_apimp_id", SqlDbType.Int, myApimp_id, false);
            Procedure.Adicionar_Parametro("@apitr_tributo", SqlDbType.VarChar, myTributo, false);


            // The procedure's output is read from Procedure.Retorno_DataSet on the next line. If
            // it holds no table, Tables[0] throws before the grid is bound.
            Conexao.Carregar_Stored_Procedure(Procedure);
            // Only the first table of the result set is bound; the column field names below must
            // match its column names.
            gridControl_Consulta.DataSource = Procedure.Retorno_DataSet.Tables[0];

            // Setting the data source regroups the rows, so the groups are expanded again after
            // every load.
            gridView_Consulta.ExpandAllGroups();

            // The connection is closed only after the data is bound; if the procedure throws, this
            // line is skipped.
            Conexao.Fechar();
        }

        #region Component Designer generated code

        /// <summary>
        /// The components container is disposed only on explicit disposal. The child controls in
        /// Controls are disposed by the base class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Column widths stay fixed because ColumnAutoWidth is false. Each group footer sums
        /// apitr_valor, apitr_bc, Total and apiit_total_item under their columns with two decimals.
        /// For example, two rows of one Movimento with bases 100.00 and 50.50 show a group base of
        /// 150.50.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscApuracao_Impostos_Detalhe_Tributo_NCM));
            this.panelControl_Opcoes_Grid = new DevExpress.XtraEditors.PanelControl();
            this.caltarixOpcoesGridView_Principal = new BriveVan.Componentes.CALTARIXOpcoesGridView();
            this.popupControlContainer_Layout = new DevExpress.XtraBars.PopupControlContainer(this.components);
            this.gridControl_Consulta = new DevExpress.XtraGrid.GridControl();
            this.gridView_Consulta = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Movimento = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Total_Produto = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Total = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_BC = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Valor = new DevExpress.XtraGrid.Columns.GridColumn();
            this.simpleButton_Atualizar = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes_Grid)).BeginInit();
            this.panelControl_Opcoes_Grid.SuspendLayout();
            this.caltarixOpcoesGridView_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popupControlContainer_Layout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Consulta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Consulta)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl_Opcoes_Grid
            // 
            this.panelControl_Opcoes_Grid.Controls.Add(this.simpleButton_Atualizar);
            this.panelControl_Opcoes_Grid.Controls.Add(this.caltarixOpcoesGridView_Principal);
            this.panelControl_Opcoes_Grid.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl_Opcoes_Grid.Location = new System.Drawing.Point(0, 0);
            this.panelControl_Opcoes_Grid.Name = "panelControl_Opcoes_Grid";
            this.panelControl_Opcoes_Grid.Size = new System.Drawing.Size(842, 36);
            this.panelControl_Opcoes_Grid.TabIndex = 6;
            // 
            // caltarixOpcoesGridView_Principal
            // 
            this.caltarixOpcoesGridView_Principal.Controls.Add(this.popupControlContainer_Layout);
            this.caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = null;
            this.caltarixOpcoesGridView_Principal.CALTARIX_PivotGridControl_Controlado = null;
            this.caltarixOpcoesGridView_Principal.CALTARIX_TreeList_Controlado = null;
            this.caltarixOpcoesGridView_Principal.Dock = System.Windows.Forms.DockStyle.Right;
            this.caltarixOpcoesGridView_Principal.Location = new System.Drawing.Point(473, 2);
            this.caltarixOpcoesGridView_Principal.Name = "caltarixOpcoesGridView_Principal";
            this.caltarixOpcoesGridView_Principal.Size = new System.Drawing.Size(367, 32);
            this.caltarixOpcoesGridView_Principal.TabIndex = 0;
            // 
            // popupControlContainer_Layout
            // 
            this.popupControlContainer_Layout.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.popupControlContainer_Layout.Location = new System.Drawing.Point(187, 98);
            this.popupControlContainer_Layout.Name = "popupControlContainer_Layout";
            this.popupControlContainer_Layout.Size = new System.Drawing.Size(562, 152);
            this.popupControlContainer_Layout.TabIndex = 5;
            this.popupControlContainer_Layout.Visible = false;
            // 
            // gridControl_Consulta
            // 
            this.gridControl_Consulta.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Consulta.Location = new System.Drawing.Point(0, 36);
            this.gridControl_Consulta.MainView = this.gridView_Consulta;
            this.gridControl_Consulta.Name = "gridControl_Consulta";
            this.gridControl_Consulta.Size = new System.Drawing.Size(842, 450);
            this.gridControl_Consulta.TabIndex = 7;
            this.gridControl_Consulta.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Consulta});
            // 
            // gridView_Consulta
            // 
            this.gridView_Consulta.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Movimento,
            this.gridColumn1,
            this.gridColumn_Total_Produto,
            this.gridColumn_Total,
            this.gridColumn_BC,
            this.gridColumn_Valor});
            this.gridView_Consulta.GridControl = this.gridControl_Consulta;
            this.gridView_Consulta.GroupCount = 1;
            this.gridView_Consulta.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "apitr_valor", this.gridColumn_Valor, "{0:N2}"),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "apitr_bc", this.gridColumn_BC, "{0:N2}"),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Total", this.gridColumn_Total, "{0:N2}"),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "apiit_total_item", this.gridColumn_Total_Produto, "{0:N2}")});
            this.gridView_Consulta.Name = "gridView_Consulta";
            this.gridView_Consulta.OptionsView.ColumnAutoWidth = false;
            this.gridView_Consulta.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gridColumn_Movimento, DevExpress.Data.ColumnSortOrder.Ascending)});
            // 
            // gridColumn_Movimento
            // 
            this.gridColumn_Movimento.Caption = "Movimento";
            this.gridColumn_Movimento.FieldName = "Movimento";
            this.gridColumn_Movimento.Name = "gridColumn_Movimento";
            this.gridColumn_Movimento.Visible = true;
            this.gridColumn_Movimento.VisibleIndex = 0;
            // 
            // gridColumn1
            // 
            this.gridColumn1.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn1.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn1.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn1.Caption = "NCM";
            this.gridColumn1.FieldName = "apiit_ncm";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            this.gridColumn1.Width = 90;
            // 
            // gridColumn_Total_Produto
            // 
            this.gridColumn_Total_Produto.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Total_Produto.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Total_Produto.Caption = "Total Produto";
            this.gridColumn_Total_Produto.DisplayFormat.FormatString = "{0:N2}";
            this.gridColumn_Total_Produto.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Total_Produto.FieldName = "apiit_total_item";
            this.gridColumn_Total_Produto.Name = "gridColumn_Total_Produto";
            this.gridColumn_Total_Produto.Visible = true;
            this.gridColumn_Total_Produto.VisibleIndex = 1;
            this.gridColumn_Total_Produto.Width = 110;
            // 
            // gridColumn_Total
            // 
            this.gridColumn_Total.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Total.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Total.Caption = "Total";
            this.gridColumn_Total.DisplayFormat.FormatString = "{0:N2}";
            this.gridColumn_Total.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Total.FieldName = "Total";
            this.gridColumn_Total.Name = "gridColumn_Total";
            this.gridColumn_Total.Visible = true;
            this.gridColumn_Total.VisibleIndex = 2;
            this.gridColumn_Total.Width = 110;
            // 
            // gridColumn_BC
            // 
            this.gridColumn_BC.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_BC.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_BC.Caption = "Base de Cálculo";
            this.gridColumn_BC.DisplayFormat.FormatString = "{0:N2}";
            this.gridColumn_BC.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_BC.FieldName = "apitr_bc";
            this.gridColumn_BC.Name = "gridColumn_BC";
            this.gridColumn_BC.Visible = true;
            this.gridColumn_BC.VisibleIndex = 3;
            this.gridColumn_BC.Width = 110;
            // 
            // gridColumn_Valor
            // 
            this.gridColumn_Valor.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Valor.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Valor.Caption = "Valor do Imposto";
            this.gridColumn_Valor.DisplayFormat.FormatString = "{0:N2}";
            this.gridColumn_Valor.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Valor.FieldName = "apitr_valor";
            this.gridColumn_Valor.Name = "gridColumn_Valor";
            this.gridColumn_Valor.Visible = true;
            this.gridColumn_Valor.VisibleIndex = 4;
            this.gridColumn_Valor.Width = 110;
            // 
            // simpleButton_Atualizar
            // 
            this.simpleButton_Atualizar.Dock = System.Windows.Forms.DockStyle.Left;
            this.simpleButton_Atualizar.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Atualizar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Atualizar.ImageOptions.SvgImage")));
            this.simpleButton_Atualizar.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.simpleButton_Atualizar.Location = new System.Drawing.Point(2, 2);
            this.simpleButton_Atualizar.Name = "simpleButton_Atualizar";
            this.simpleButton_Atualizar.Size = new System.Drawing.Size(114, 32);
            this.simpleButton_Atualizar.TabIndex = 1;
            this.simpleButton_Atualizar.Text = "Atualizar Grid";
            // 
            // uscApuracao_Impostos_Detalhe_Tributo_NCM
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl_Consulta);
            this.Controls.Add(this.panelControl_Opcoes_Grid);
            this.Name = "uscApuracao_Impostos_Detalhe_Tributo_NCM";
            this.Size = new System.Drawing.Size(842, 486);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes_Grid)).EndInit();
            this.panelControl_Opcoes_Grid.ResumeLayout(false);
            this.caltarixOpcoesGridView_Principal.ResumeLayout(false);
            this.caltarixOpcoesGridView_Principal.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popupControlContainer_Layout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Consulta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Consulta)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
