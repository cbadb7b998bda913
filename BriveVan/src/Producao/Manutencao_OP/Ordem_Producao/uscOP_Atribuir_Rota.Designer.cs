namespace BriveVan.Producao.Manutencao_OP.Ordem_Producao
{
    partial class uscOP_Atribuir_Rota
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
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Método necessário para suporte ao Designer - não modifique 
        /// o conteúdo deste método com o editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscOP_Atribuir_Rota));
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.gridControl_Rota = new DevExpress.XtraGrid.GridControl();
            this.gridView_Rota = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.simpleButton_Reiniciar_Ficha = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Excluir_Operacao = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Add_Operacao = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Refazer_Numeracao = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Importar = new DevExpress.XtraEditors.SimpleButton();
            this.radioGroup_Tipo = new DevExpress.XtraEditors.RadioGroup();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Rota)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Rota)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Tipo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.gridControl_Rota);
            this.layoutControl1.Controls.Add(this.panelControl2);
            this.layoutControl1.Controls.Add(this.radioGroup_Tipo);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(750, 485);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // gridControl_Rota
            // 
            this.gridControl_Rota.Location = new System.Drawing.Point(2, 89);
            this.gridControl_Rota.MainView = this.gridView_Rota;
            this.gridControl_Rota.Name = "gridControl_Rota";
            this.gridControl_Rota.Size = new System.Drawing.Size(746, 394);
            this.gridControl_Rota.TabIndex = 30;
            this.gridControl_Rota.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Rota});
            // 
            // gridView_Rota
            // 
            this.gridView_Rota.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn2,
            this.gridColumn3,
            this.gridColumn4,
            this.gridColumn5,
            this.gridColumn6,
            this.gridColumn1});
            this.gridView_Rota.GridControl = this.gridControl_Rota;
            this.gridView_Rota.Name = "gridView_Rota";
            this.gridView_Rota.OptionsCustomization.AllowSort = false;
            this.gridView_Rota.OptionsView.ColumnAutoWidth = false;
            // 
            // gridColumn2
            // 
            this.gridColumn2.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn2.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn2.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn2.Caption = "Oper N°";
            this.gridColumn2.FieldName = "GridCol_Operacao_Numero";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 0;
            this.gridColumn2.Width = 60;
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "Atividade";
            this.gridColumn3.FieldName = "GridCol_Atividade";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 1;
            this.gridColumn3.Width = 140;
            // 
            // gridColumn4
            // 
            this.gridColumn4.Caption = "Equipamento";
            this.gridColumn4.FieldName = "GridCol_Equipamento";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 2;
            this.gridColumn4.Width = 140;
            // 
            // gridColumn5
            // 
            this.gridColumn5.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn5.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn5.Caption = "Tempo Padrão";
            this.gridColumn5.DisplayFormat.FormatString = "{0:N2} Min";
            this.gridColumn5.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.gridColumn5.FieldName = "GridCol_Tempo_Padrao";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_flcr_tempo_padrao", "{0:N2} Min")});
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 3;
            this.gridColumn5.Width = 95;
            // 
            // gridColumn6
            // 
            this.gridColumn6.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn6.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn6.Caption = "Tempo Setup";
            this.gridColumn6.DisplayFormat.FormatString = "{0:N2} Min";
            this.gridColumn6.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.gridColumn6.FieldName = "GridCol_Tempo_Setup";
            this.gridColumn6.Name = "gridColumn6";
            this.gridColumn6.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_flcr_tempo_setup", "{0:N2} Min")});
            this.gridColumn6.Visible = true;
            this.gridColumn6.VisibleIndex = 4;
            this.gridColumn6.Width = 95;
            // 
            // panelControl2
            // 
            this.panelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl2.Controls.Add(this.simpleButton_Reiniciar_Ficha);
            this.panelControl2.Controls.Add(this.simpleButton_Excluir_Operacao);
            this.panelControl2.Controls.Add(this.simpleButton_Add_Operacao);
            this.panelControl2.Controls.Add(this.simpleButton_Refazer_Numeracao);
            this.panelControl2.Controls.Add(this.simpleButton_Importar);
            this.panelControl2.Location = new System.Drawing.Point(2, 40);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(746, 45);
            this.panelControl2.TabIndex = 29;
            // 
            // simpleButton_Reiniciar_Ficha
            // 
            this.simpleButton_Reiniciar_Ficha.Appearance.Options.UseTextOptions = true;
            this.simpleButton_Reiniciar_Ficha.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.simpleButton_Reiniciar_Ficha.Dock = System.Windows.Forms.DockStyle.Left;
            this.simpleButton_Reiniciar_Ficha.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.TopCenter;
            this.simpleButton_Reiniciar_Ficha.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Reiniciar_Ficha.ImageOptions.SvgImage")));
            this.simpleButton_Reiniciar_Ficha.ImageOptions.SvgImageSize = new System.Drawing.Size(24, 24);
            this.simpleButton_Reiniciar_Ficha.Location = new System.Drawing.Point(402, 0);
            this.simpleButton_Reiniciar_Ficha.Name = "simpleButton_Reiniciar_Ficha";
            this.simpleButton_Reiniciar_Ficha.Size = new System.Drawing.Size(93, 45);
            this.simpleButton_Reiniciar_Ficha.TabIndex = 5;
            this.simpleButton_Reiniciar_Ficha.Text = "Limpar";
            // 
            // simpleButton_Excluir_Operacao
            // 
            this.simpleButton_Excluir_Operacao.Appearance.Options.UseTextOptions = true;
            this.simpleButton_Excluir_Operacao.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.simpleButton_Excluir_Operacao.Dock = System.Windows.Forms.DockStyle.Left;
            this.simpleButton_Excluir_Operacao.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.TopCenter;
            this.simpleButton_Excluir_Operacao.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Excluir_Operacao.ImageOptions.SvgImage")));
            this.simpleButton_Excluir_Operacao.ImageOptions.SvgImageSize = new System.Drawing.Size(24, 24);
            this.simpleButton_Excluir_Operacao.Location = new System.Drawing.Point(303, 0);
            this.simpleButton_Excluir_Operacao.Name = "simpleButton_Excluir_Operacao";
            this.simpleButton_Excluir_Operacao.Size = new System.Drawing.Size(99, 45);
            this.simpleButton_Excluir_Operacao.TabIndex = 4;
            this.simpleButton_Excluir_Operacao.Text = "Excluir Operação";
            // 
            // simpleButton_Add_Operacao
            // 
            this.simpleButton_Add_Operacao.Appearance.Options.UseTextOptions = true;
            this.simpleButton_Add_Operacao.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.simpleButton_Add_Operacao.Dock = System.Windows.Forms.DockStyle.Left;
            this.simpleButton_Add_Operacao.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.TopCenter;
            this.simpleButton_Add_Operacao.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Add_Operacao.ImageOptions.SvgImage")));
            this.simpleButton_Add_Operacao.ImageOptions.SvgImageSize = new System.Drawing.Size(24, 24);
            this.simpleButton_Add_Operacao.Location = new System.Drawing.Point(204, 0);
            this.simpleButton_Add_Operacao.Name = "simpleButton_Add_Operacao";
            this.simpleButton_Add_Operacao.Size = new System.Drawing.Size(99, 45);
            this.simpleButton_Add_Operacao.TabIndex = 3;
            this.simpleButton_Add_Operacao.Text = "Adicionar Operação";
            // 
            // simpleButton_Refazer_Numeracao
            // 
            this.simpleButton_Refazer_Numeracao.Appearance.Options.UseTextOptions = true;
            this.simpleButton_Refazer_Numeracao.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.simpleButton_Refazer_Numeracao.Dock = System.Windows.Forms.DockStyle.Left;
            this.simpleButton_Refazer_Numeracao.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.TopCenter;
            this.simpleButton_Refazer_Numeracao.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Refazer_Numeracao.ImageOptions.SvgImage")));
            this.simpleButton_Refazer_Numeracao.ImageOptions.SvgImageSize = new System.Drawing.Size(24, 24);
            this.simpleButton_Refazer_Numeracao.Location = new System.Drawing.Point(105, 0);
            this.simpleButton_Refazer_Numeracao.Name = "simpleButton_Refazer_Numeracao";
            this.simpleButton_Refazer_Numeracao.Size = new System.Drawing.Size(99, 45);
            this.simpleButton_Refazer_Numeracao.TabIndex = 2;
            this.simpleButton_Refazer_Numeracao.Text = "Refazer Numeração";
            // 
            // simpleButton_Importar
            // 
            this.simpleButton_Importar.Appearance.Options.UseTextOptions = true;
            this.simpleButton_Importar.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.simpleButton_Importar.Dock = System.Windows.Forms.DockStyle.Left;
            this.simpleButton_Importar.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.TopCenter;
            this.simpleButton_Importar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Importar.ImageOptions.SvgImage")));
            this.simpleButton_Importar.ImageOptions.SvgImageSize = new System.Drawing.Size(24, 24);
            this.simpleButton_Importar.Location = new System.Drawing.Point(0, 0);
            this.simpleButton_Importar.Name = "simpleButton_Importar";
            this.simpleButton_Importar.Size = new System.Drawing.Size(105, 45);
            this.simpleButton_Importar.TabIndex = 0;
            this.simpleButton_Importar.Text = "Importar Cadastro";
            // 
            // radioGroup_Tipo
            // 
            this.radioGroup_Tipo.EditValue = "NAO";
            this.radioGroup_Tipo.Location = new System.Drawing.Point(2, 2);
            this.radioGroup_Tipo.Name = "radioGroup_Tipo";
            this.radioGroup_Tipo.Properties.Columns = 3;
            this.radioGroup_Tipo.Properties.ItemHorzAlignment = DevExpress.XtraEditors.RadioItemHorzAlignment.Left;
            this.radioGroup_Tipo.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem("NAO", "Não atribuir rota"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("PADRAO", "Utilizar a rota padrão configurada para o item (se houver)"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("CUSTOM", "Utilizar a rota definida abaixo:")});
            this.radioGroup_Tipo.Size = new System.Drawing.Size(746, 34);
            this.radioGroup_Tipo.StyleController = this.layoutControl1;
            this.radioGroup_Tipo.TabIndex = 4;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.layoutControlItem3});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(750, 485);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.radioGroup_Tipo;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.MaxSize = new System.Drawing.Size(0, 38);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(54, 38);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(750, 38);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.panelControl2;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 38);
            this.layoutControlItem2.MaxSize = new System.Drawing.Size(0, 49);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(5, 49);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(750, 49);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.gridControl_Rota;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 87);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(750, 398);
            this.layoutControlItem3.TextVisible = false;
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "Orientações de Fabricação";
            this.gridColumn1.FieldName = "GridCol_Orientacoes_Fabricacao";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 5;
            this.gridColumn1.Width = 250;
            // 
            // uscOP_Atribuir_Rota
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "uscOP_Atribuir_Rota";
            this.Size = new System.Drawing.Size(750, 485);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Rota)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Rota)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Tipo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.RadioGroup radioGroup_Tipo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Reiniciar_Ficha;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Excluir_Operacao;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Add_Operacao;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Refazer_Numeracao;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Importar;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraGrid.GridControl gridControl_Rota;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Rota;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
    }
}
