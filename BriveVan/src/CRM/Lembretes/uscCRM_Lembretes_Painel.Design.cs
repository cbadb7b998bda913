/*
 * Builds the panel's layout: a top bar with the summary label and the refresh and close buttons,
 * an action bar with the delay combo and the postpone, discard and details buttons, and the
 * reminder grid filling the rest. Texts, sizes and images come from the resource file.
 */
namespace BriveVan.CRM.Lembretes
{
    partial class uscCRM_Lembretes_Painel
    {
        /// <summary> 
        /// Variável de designer necessária.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Limpar os recursos que estão sendo usados.
        /// </summary>
        /// <param name="disposing">true se for necessário descartar os recursos gerenciados; caso contrário, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; the child controls are released by the
            // base class as part of the control tree.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código gerado pelo Designer de Componentes

        /// <summary> 
        /// Método necessário para suporte ao Designer - não modifique 
        /// o conteúdo deste método com o editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscCRM_Lembretes_Painel));
            this.panelControl_Topo = new DevExpress.XtraEditors.PanelControl();
            this.labelControl_Resumo = new DevExpress.XtraEditors.LabelControl();
            this.simpleButton_Atualizar = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Fechar = new DevExpress.XtraEditors.SimpleButton();
            this.panelControl_Acoes = new DevExpress.XtraEditors.PanelControl();
            this.comboBoxEdit_Adiar = new DevExpress.XtraEditors.ComboBoxEdit();
            this.simpleButton_Adiar = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Descartar = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Detalhar = new DevExpress.XtraEditors.SimpleButton();
            this.gridControl_Lembretes = new DevExpress.XtraGrid.GridControl();
            this.gridView_Lembretes = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Categoria = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Assunto = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Vencimento = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Inicio = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Relacao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Documento = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_ID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_crma_pkey = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_crmf_pkey = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Topo)).BeginInit();
            this.panelControl_Topo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Acoes)).BeginInit();
            this.panelControl_Acoes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Adiar.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Lembretes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Lembretes)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl_Topo
            // 
            this.panelControl_Topo.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_Topo.Controls.Add(this.labelControl_Resumo);
            this.panelControl_Topo.Controls.Add(this.simpleButton_Atualizar);
            this.panelControl_Topo.Controls.Add(this.simpleButton_Fechar);
            resources.ApplyResources(this.panelControl_Topo, "panelControl_Topo");
            this.panelControl_Topo.Name = "panelControl_Topo";
            // 
            // labelControl_Resumo
            // 
            this.labelControl_Resumo.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl_Resumo.Appearance.Font")));
            this.labelControl_Resumo.Appearance.Options.UseFont = true;
            this.labelControl_Resumo.Appearance.Options.UseTextOptions = true;
            this.labelControl_Resumo.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
            resources.ApplyResources(this.labelControl_Resumo, "labelControl_Resumo");
            this.labelControl_Resumo.Name = "labelControl_Resumo";
            // 
            // simpleButton_Atualizar
            // 
            resources.ApplyResources(this.simpleButton_Atualizar, "simpleButton_Atualizar");
            this.simpleButton_Atualizar.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.simpleButton_Atualizar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Atualizar.ImageOptions.SvgImage")));
            this.simpleButton_Atualizar.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.simpleButton_Atualizar.Name = "simpleButton_Atualizar";
            this.simpleButton_Atualizar.PaintStyle = DevExpress.XtraEditors.Controls.PaintStyles.Light;
            this.simpleButton_Atualizar.TabStop = false;
            // 
            // simpleButton_Fechar
            // 
            resources.ApplyResources(this.simpleButton_Fechar, "simpleButton_Fechar");
            this.simpleButton_Fechar.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.RightCenter;
            this.simpleButton_Fechar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Fechar.ImageOptions.SvgImage")));
            this.simpleButton_Fechar.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.simpleButton_Fechar.Name = "simpleButton_Fechar";
            this.simpleButton_Fechar.PaintStyle = DevExpress.XtraEditors.Controls.PaintStyles.Light;
            this.simpleButton_Fechar.TabStop = false;
            // 
            // panelControl_Acoes
            // 
            this.panelControl_Acoes.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_Acoes.Controls.Add(this.comboBoxEdit_Adiar);
            this.panelControl_Acoes.Controls.Add(this.simpleButton_Adiar);
            this.panelControl_Acoes.Controls.Add(this.simpleButton_Descartar);
            this.panelControl_Acoes.Controls.Add(this.simpleButton_Detalhar);
            resources.ApplyResources(this.panelControl_Acoes, "panelControl_Acoes");
            this.panelControl_Acoes.Name = "panelControl_Acoes";
            // 
            // comboBoxEdit_Adiar
            // 
            resources.ApplyResources(this.comboBoxEdit_Adiar, "comboBoxEdit_Adiar");
            this.comboBoxEdit_Adiar.Name = "comboBoxEdit_Adiar";
            this.comboBoxEdit_Adiar.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit_Adiar.Properties.Buttons"))))});
            this.comboBoxEdit_Adiar.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // simpleButton_Adiar
            // 
            resources.ApplyResources(this.simpleButton_Adiar, "simpleButton_Adiar");
            this.simpleButton_Adiar.Name = "simpleButton_Adiar";
            // 
            // simpleButton_Descartar
            // 
            resources.ApplyResources(this.simpleButton_Descartar, "simpleButton_Descartar");
            this.simpleButton_Descartar.Name = "simpleButton_Descartar";
            // 
            // simpleButton_Detalhar
            // 
            resources.ApplyResources(this.simpleButton_Detalhar, "simpleButton_Detalhar");
            this.simpleButton_Detalhar.Name = "simpleButton_Detalhar";
            // 
            // gridControl_Lembretes
            // 
            resources.ApplyResources(this.gridControl_Lembretes, "gridControl_Lembretes");
            this.gridControl_Lembretes.MainView = this.gridView_Lembretes;
            this.gridControl_Lembretes.Name = "gridControl_Lembretes";
            this.gridControl_Lembretes.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Lembretes});
            // 
            // gridView_Lembretes
            // 
            this.gridView_Lembretes.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Categoria,
            this.gridColumn_Assunto,
            this.gridColumn_Vencimento,
            this.gridColumn_Inicio,
            this.gridColumn_Relacao,
            this.gridColumn_Documento,
            this.gridColumn_ID,
            this.gridColumn_crma_pkey,
            this.gridColumn_crmf_pkey});
            this.gridView_Lembretes.GridControl = this.gridControl_Lembretes;
            this.gridView_Lembretes.GroupCount = 1;
            this.gridView_Lembretes.Name = "gridView_Lembretes";
            this.gridView_Lembretes.OptionsBehavior.AutoExpandAllGroups = true;
            this.gridView_Lembretes.OptionsBehavior.Editable = false;
            this.gridView_Lembretes.OptionsView.ShowGroupPanel = false;
            this.gridView_Lembretes.OptionsView.ShowIndicator = false;
            this.gridView_Lembretes.OptionsView.ShowPreview = true;
            this.gridView_Lembretes.PreviewFieldName = "GridCol_Detalhe";
            this.gridView_Lembretes.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gridColumn_Categoria, DevExpress.Data.ColumnSortOrder.Ascending),
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gridColumn_Vencimento, DevExpress.Data.ColumnSortOrder.Descending)});
            // 
            // gridColumn_Categoria
            // 
            resources.ApplyResources(this.gridColumn_Categoria, "gridColumn_Categoria");
            this.gridColumn_Categoria.FieldName = "GridCol_Categoria";
            this.gridColumn_Categoria.Name = "gridColumn_Categoria";
            // 
            // gridColumn_Assunto
            // 
            resources.ApplyResources(this.gridColumn_Assunto, "gridColumn_Assunto");
            this.gridColumn_Assunto.FieldName = "GridCol_Assunto";
            this.gridColumn_Assunto.Name = "gridColumn_Assunto";
            // 
            // gridColumn_Vencimento
            // 
            this.gridColumn_Vencimento.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Vencimento.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Vencimento.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Vencimento.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.gridColumn_Vencimento, "gridColumn_Vencimento");
            this.gridColumn_Vencimento.DisplayFormat.FormatString = "dd/MM HH:mm";
            this.gridColumn_Vencimento.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.gridColumn_Vencimento.FieldName = "GridCol_Vencimento";
            this.gridColumn_Vencimento.Name = "gridColumn_Vencimento";
            this.gridColumn_Vencimento.OptionsColumn.FixedWidth = true;
            // 
            // gridColumn_Inicio
            // 
            resources.ApplyResources(this.gridColumn_Inicio, "gridColumn_Inicio");
            this.gridColumn_Inicio.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            this.gridColumn_Inicio.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.gridColumn_Inicio.FieldName = "GridCol_Inicio";
            this.gridColumn_Inicio.Name = "gridColumn_Inicio";
            // 
            // gridColumn_Relacao
            // 
            resources.ApplyResources(this.gridColumn_Relacao, "gridColumn_Relacao");
            this.gridColumn_Relacao.FieldName = "GridCol_Relacao";
            this.gridColumn_Relacao.Name = "gridColumn_Relacao";
            // 
            // gridColumn_Documento
            // 
            resources.ApplyResources(this.gridColumn_Documento, "gridColumn_Documento");
            this.gridColumn_Documento.FieldName = "GridCol_Documento";
            this.gridColumn_Documento.Name = "gridColumn_Documento";
            // 
            // gridColumn_ID
            // 
            resources.ApplyResources(this.gridColumn_ID, "gridColumn_ID");
            this.gridColumn_ID.FieldName = "GridCol_ID";
            this.gridColumn_ID.Name = "gridColumn_ID";
            // 
            // gridColumn_crma_pkey
            // 
            resources.ApplyResources(this.gridColumn_crma_pkey, "gridColumn_crma_pkey");
            this.gridColumn_crma_pkey.FieldName = "GridCol_crma_pkey";
            this.gridColumn_crma_pkey.Name = "gridColumn_crma_pkey";
            this.gridColumn_crma_pkey.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // gridColumn_crmf_pkey
            // 
            resources.ApplyResources(this.gridColumn_crmf_pkey, "gridColumn_crmf_pkey");
            this.gridColumn_crmf_pkey.FieldName = "GridCol_crmf_pkey";
            this.gridColumn_crmf_pkey.Name = "gridColumn_crmf_pkey";
            this.gridColumn_crmf_pkey.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // uscCRM_Lembretes_Painel
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl_Lembretes);
            this.Controls.Add(this.panelControl_Acoes);
            this.Controls.Add(this.panelControl_Topo);
            this.Name = "uscCRM_Lembretes_Painel";
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Topo)).EndInit();
            this.panelControl_Topo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Acoes)).EndInit();
            this.panelControl_Acoes.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Adiar.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Lembretes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Lembretes)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.PanelControl panelControl_Topo;
        private DevExpress.XtraEditors.LabelControl labelControl_Resumo;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Atualizar;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Fechar;
        private DevExpress.XtraEditors.PanelControl panelControl_Acoes;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Adiar;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Adiar;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Descartar;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Detalhar;
        private DevExpress.XtraGrid.GridControl gridControl_Lembretes;
        /// <summary>
        /// Grouped by one column, sorted by category ascending then due date descending, read-only,
        /// with a preview line from GridCol_Detalhe under each row.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Lembretes;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Categoria;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Assunto;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Vencimento;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Inicio;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Relacao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Documento;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_ID;
        /// <summary>
        /// Reminder key read by Pegar_Focado, Focar and Pegar_Alvos; hidden from the customization
        /// form.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_crma_pkey;
        /// <summary>
        /// Follow-up key that Detalhar passes, together with the ID column, to open the form.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_crmf_pkey;
    }
}
