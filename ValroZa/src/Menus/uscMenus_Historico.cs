/*
 * Shows the change history of one menu in a read-only grid. The constructor builds the grid in
 * InitializeComponent and then applies display settings through ExtGridView. After that, callers
 * pass a menu id to Carregar, which fills the grid from clsMenus.Listar_Historico, or pass null to
 * empty it. The only state that lasts between loads is the grid's DataSource and one clsMenus
 * instance.
 */
using System;
using System.Windows.Forms;
using BriveVan.Componentes.Extensoes;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace ValroZa.Menus
{
    /// <summary>
    /// Read-only history grid for one menu. The columns bind to atmhi_data, Tecnico, Acao and
    /// atmhi_descricao, so whatever Listar_Historico returns must expose those names.
    /// </summary>
    public class uscMenus_Historico : XtraUserControl
    {
        /// <summary>
        /// Fills the whole control, and gridView_Historico is its main and only view.
        /// </summary>
        private DevExpress.XtraGrid.GridControl gridControl_Historico;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Historico;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Data;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Tecnico;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Acao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Descricao;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Created with the control and reused by every Carregar call instead of a new instance per
        /// load.
        /// </summary>
        private readonly clsMenus myMenus = new clsMenus();

        public uscMenus_Historico()
        {
            InitializeComponent();

            // Footer stays on because the Data column's record count is shown there. Filtering,
            // search, grouping and selection checkboxes are off.
            var atributos = new ExtGridView.GridView_Atributos
            {
                Editavel = DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Row = true,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = false
            };

            // Must run after InitializeComponent, which creates gridView_Historico.
            ExtGridView.CALTARIX_Ajustar_UI(gridView_Historico, atributos);
        }

        /// <summary>
        /// Carrega o histórico do menu informado.
        /// Passar null limpa a grade.
        /// </summary>
        internal void Carregar(Guid? gMenu)
        {
            // With no menu selected, the grid is emptied so the previous menu's rows do not stay
            // on screen.
            if (gMenu == null)
            {
                gridControl_Historico.DataSource = null;
                return;
            }

            // Any exception thrown by Listar_Historico is caught below, so a load failure does not
            // leave this method.
            try
            {
                // The result is bound directly, and the Data column's footer counts its rows; for
                // example, three rows show "3 Registros encontrados".
                gridControl_Historico.DataSource = myMenus.Listar_Historico(gMenu.Value);
            }
            catch (Exception ex)
            {
                // Clear before showing the error so a failed load never leaves another menu's
                // history in the grid.
                gridControl_Historico.DataSource = null;
                // The exception text is appended to a fixed message, and the control is passed so
                // the message is shown in relation to it.
                Util.Mensagem.Exibir_Erro("Não foi possível ler o histórico do menu. " + ex.Message, this);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // When disposing is false, the call comes from the finalizer, so managed members are
            // not touched.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Runs in both cases so the base control releases its children, including the grid.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            gridControl_Historico = new DevExpress.XtraGrid.GridControl();
            gridView_Historico = new GridView();
            gridColumn_Data = new GridColumn();
            gridColumn_Tecnico = new GridColumn();
            gridColumn_Acao = new GridColumn();
            gridColumn_Descricao = new GridColumn();
            ((System.ComponentModel.ISupportInitialize)gridControl_Historico).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridView_Historico).BeginInit();
            SuspendLayout();
            // 
            // gridControl_Historico
            // 
            gridControl_Historico.Dock = DockStyle.Fill;
            gridControl_Historico.Location = new System.Drawing.Point(0, 0);
            gridControl_Historico.MainView = gridView_Historico;
            gridControl_Historico.Name = "gridControl_Historico";
            gridControl_Historico.Size = new System.Drawing.Size(640, 250);
            gridControl_Historico.TabIndex = 0;
            gridControl_Historico.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView_Historico });
            // 
            // gridView_Historico
            // 
            gridView_Historico.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { gridColumn_Data, gridColumn_Tecnico, gridColumn_Acao, gridColumn_Descricao });
            gridView_Historico.GridControl = gridControl_Historico;
            gridView_Historico.Name = "gridView_Historico";
            gridView_Historico.OptionsView.ShowFooter = true;
            gridView_Historico.OptionsView.ShowGroupPanel = false;
            gridView_Historico.OptionsView.ShowViewCaption = true;
            gridView_Historico.ViewCaption = "Histórico do menu";
            // 
            // gridColumn_Data
            // 
            gridColumn_Data.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Data.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_Data.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Data.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_Data.Caption = "Data";
            gridColumn_Data.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            gridColumn_Data.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            gridColumn_Data.FieldName = "atmhi_data";
            gridColumn_Data.Name = "gridColumn_Data";
            gridColumn_Data.OptionsColumn.FixedWidth = true;
            gridColumn_Data.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "atmhi_data", "{0} Registros encontrados") });
            gridColumn_Data.Visible = true;
            gridColumn_Data.VisibleIndex = 0;
            gridColumn_Data.Width = 110;
            // 
            // gridColumn_Tecnico
            // 
            gridColumn_Tecnico.Caption = "Técnico";
            gridColumn_Tecnico.FieldName = "Tecnico";
            gridColumn_Tecnico.Name = "gridColumn_Tecnico";
            gridColumn_Tecnico.OptionsColumn.FixedWidth = true;
            gridColumn_Tecnico.Visible = true;
            gridColumn_Tecnico.VisibleIndex = 1;
            gridColumn_Tecnico.Width = 100;
            // 
            // gridColumn_Acao
            // 
            gridColumn_Acao.Caption = "Ação";
            gridColumn_Acao.FieldName = "Acao";
            gridColumn_Acao.Name = "gridColumn_Acao";
            gridColumn_Acao.OptionsColumn.FixedWidth = true;
            gridColumn_Acao.Visible = true;
            gridColumn_Acao.VisibleIndex = 2;
            gridColumn_Acao.Width = 100;
            // 
            // gridColumn_Descricao
            // 
            gridColumn_Descricao.Caption = "O que mudou";
            gridColumn_Descricao.FieldName = "atmhi_descricao";
            gridColumn_Descricao.Name = "gridColumn_Descricao";
            gridColumn_Descricao.Visible = true;
            gridColumn_Descricao.VisibleIndex = 3;
            gridColumn_Descricao.Width = 330;
            // 
            // uscMenus_Historico
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(gridControl_Historico);
            Name = "uscMenus_Historico";
            Size = new System.Drawing.Size(640, 250);
            ((System.ComponentModel.ISupportInitialize)gridControl_Historico).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridView_Historico).EndInit();
            ResumeLayout(false);
        }

    }
}
