namespace BriveVan.CRM.FollowUp
{
    partial class uscEvento_FollowUp_Browser
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscEvento_FollowUp_Browser));
            this.layoutControl_Principal = new DevExpress.XtraLayout.LayoutControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.caltarixPainelMensagem = new BriveVan.Componentes.CALTARIXPainelMensagem.CALTARIXPainelMensagem();
            this.xtraUserControl_Evento = new DevExpress.XtraEditors.XtraUserControl();
            this.gridControl_Evento = new DevExpress.XtraGrid.GridControl();
            this.gridView_Evento = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Criado_Em = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Evento = new DevExpress.XtraLayout.LayoutControlItem();
            this.splitterItem1 = new DevExpress.XtraLayout.SplitterItem();
            this.layoutControlItem_Mensagem = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Acesso_Negado = new DevExpress.XtraLayout.LayoutControlItem();
            this.ribbonControl_Opcoes = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.barButtonItem_Novo = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Salvar = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Fechar = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Novo_Fechar = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem1 = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItem_Enviar_Link_Interacao = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup2 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup3 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.barButtonItem_Excluir = new DevExpress.XtraBars.BarButtonItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).BeginInit();
            this.layoutControl_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Evento)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Evento)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Evento)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Mensagem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Acesso_Negado)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl_Opcoes)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl_Principal
            // 
            this.layoutControl_Principal.Controls.Add(this.labelControl1);
            this.layoutControl_Principal.Controls.Add(this.caltarixPainelMensagem);
            this.layoutControl_Principal.Controls.Add(this.xtraUserControl_Evento);
            this.layoutControl_Principal.Controls.Add(this.gridControl_Evento);
            this.layoutControl_Principal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl_Principal.Location = new System.Drawing.Point(0, 57);
            this.layoutControl_Principal.Name = "layoutControl_Principal";
            this.layoutControl_Principal.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(587, 337, 650, 400);
            this.layoutControl_Principal.Root = this.Root;
            this.layoutControl_Principal.Size = new System.Drawing.Size(1081, 553);
            this.layoutControl_Principal.TabIndex = 0;
            this.layoutControl_Principal.Text = "layoutControl1";
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.BackColor = System.Drawing.Color.LightSteelBlue;
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControl1.Appearance.Options.UseBackColor = true;
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Appearance.Options.UseTextOptions = true;
            this.labelControl1.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.labelControl1.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.labelControl1.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("labelControl1.ImageOptions.SvgImage")));
            this.labelControl1.ImageOptions.SvgImageSize = new System.Drawing.Size(60, 60);
            this.labelControl1.Location = new System.Drawing.Point(252, 152);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(827, 66);
            this.labelControl1.StyleController = this.layoutControl_Principal;
            this.labelControl1.TabIndex = 20;
            this.labelControl1.Text = "O evento selecionado está configurado como Pessoal/Privado. Somente o proprietário e os participantes mencionados por ele têm permissão para visualizá-lo.";
            // 
            // caltarixPainelMensagem
            // 
            this.caltarixPainelMensagem.BackColor = System.Drawing.SystemColors.Info;
            this.caltarixPainelMensagem.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.caltarixPainelMensagem.CALTARIX_Mensagem = "Preencha sua mensagem aqui";
            this.caltarixPainelMensagem.CALTARIX_Mensagem_Fonte = new System.Drawing.Font("Tahoma", 8.25F);
            this.caltarixPainelMensagem.CALTARIX_Mensagem_ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.caltarixPainelMensagem.Location = new System.Drawing.Point(252, 2);
            this.caltarixPainelMensagem.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixPainelMensagem.Name = "caltarixPainelMensagem";
            this.caltarixPainelMensagem.Size = new System.Drawing.Size(827, 146);
            this.caltarixPainelMensagem.TabIndex = 7;
            // 
            // xtraUserControl_Evento
            // 
            this.xtraUserControl_Evento.Location = new System.Drawing.Point(252, 222);
            this.xtraUserControl_Evento.Name = "xtraUserControl_Evento";
            this.xtraUserControl_Evento.Size = new System.Drawing.Size(827, 329);
            this.xtraUserControl_Evento.TabIndex = 5;
            // 
            // gridControl_Evento
            // 
            this.gridControl_Evento.Location = new System.Drawing.Point(2, 2);
            this.gridControl_Evento.MainView = this.gridView_Evento;
            this.gridControl_Evento.Name = "gridControl_Evento";
            this.gridControl_Evento.Size = new System.Drawing.Size(236, 549);
            this.gridControl_Evento.TabIndex = 4;
            this.gridControl_Evento.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Evento});
            // 
            // gridView_Evento
            // 
            this.gridView_Evento.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn_Criado_Em});
            this.gridView_Evento.GridControl = this.gridControl_Evento;
            this.gridView_Evento.Name = "gridView_Evento";
            this.gridView_Evento.OptionsView.ColumnAutoWidth = false;
            // 
            // gridColumn1
            // 
            this.gridColumn1.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn1.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn1.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn1.Caption = "Início";
            this.gridColumn1.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.gridColumn1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn1.FieldName = "crmf_data_inicio";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.FixedWidth = true;
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            this.gridColumn1.Width = 90;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "Proprietário";
            this.gridColumn2.FieldName = "cuse_desc";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 1;
            this.gridColumn2.Width = 133;
            // 
            // gridColumn_Criado_Em
            // 
            this.gridColumn_Criado_Em.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Criado_Em.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Criado_Em.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Criado_Em.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Criado_Em.Caption = "Criado em";
            this.gridColumn_Criado_Em.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            this.gridColumn_Criado_Em.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn_Criado_Em.FieldName = "crmf_regi_datetime";
            this.gridColumn_Criado_Em.Name = "gridColumn_Criado_Em";
            this.gridColumn_Criado_Em.OptionsColumn.FixedWidth = true;
            this.gridColumn_Criado_Em.Width = 105;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem_Evento,
            this.splitterItem1,
            this.layoutControlItem_Mensagem,
            this.layoutControlItem_Acesso_Negado});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(1081, 553);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.gridControl_Evento;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(240, 553);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem_Evento
            // 
            this.layoutControlItem_Evento.Control = this.xtraUserControl_Evento;
            this.layoutControlItem_Evento.Location = new System.Drawing.Point(250, 220);
            this.layoutControlItem_Evento.Name = "layoutControlItem_Evento";
            this.layoutControlItem_Evento.Size = new System.Drawing.Size(831, 333);
            this.layoutControlItem_Evento.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Evento.TextVisible = false;
            // 
            // splitterItem1
            // 
            this.splitterItem1.AllowHotTrack = true;
            this.splitterItem1.Location = new System.Drawing.Point(240, 0);
            this.splitterItem1.Name = "splitterItem1";
            this.splitterItem1.Size = new System.Drawing.Size(10, 553);
            // 
            // layoutControlItem_Mensagem
            // 
            this.layoutControlItem_Mensagem.Control = this.caltarixPainelMensagem;
            this.layoutControlItem_Mensagem.Location = new System.Drawing.Point(250, 0);
            this.layoutControlItem_Mensagem.Name = "layoutControlItem_Mensagem";
            this.layoutControlItem_Mensagem.Size = new System.Drawing.Size(831, 150);
            this.layoutControlItem_Mensagem.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Mensagem.TextVisible = false;
            // 
            // layoutControlItem_Acesso_Negado
            // 
            this.layoutControlItem_Acesso_Negado.Control = this.labelControl1;
            this.layoutControlItem_Acesso_Negado.Location = new System.Drawing.Point(250, 150);
            this.layoutControlItem_Acesso_Negado.Name = "layoutControlItem_Acesso_Negado";
            this.layoutControlItem_Acesso_Negado.Size = new System.Drawing.Size(831, 70);
            this.layoutControlItem_Acesso_Negado.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Acesso_Negado.TextVisible = false;
            // 
            // ribbonControl_Opcoes
            // 
            this.ribbonControl_Opcoes.AllowMinimizeRibbon = false;
            this.ribbonControl_Opcoes.DrawGroupCaptions = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Opcoes.DrawGroupsBorderMode = DevExpress.Utils.DefaultBoolean.True;
            this.ribbonControl_Opcoes.ExpandCollapseItem.Id = 0;
            this.ribbonControl_Opcoes.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControl_Opcoes.ExpandCollapseItem,
            this.ribbonControl_Opcoes.SearchEditItem,
            this.barButtonItem_Novo,
            this.barButtonItem_Salvar,
            this.barButtonItem_Fechar,
            this.barButtonItem_Novo_Fechar,
            this.barSubItem1,
            this.barButtonItem_Enviar_Link_Interacao,
            this.barButtonItem_Excluir});
            this.ribbonControl_Opcoes.Location = new System.Drawing.Point(0, 0);
            this.ribbonControl_Opcoes.MaxItemId = 25;
            this.ribbonControl_Opcoes.Name = "ribbonControl_Opcoes";
            this.ribbonControl_Opcoes.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage1});
            this.ribbonControl_Opcoes.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.Office2019;
            this.ribbonControl_Opcoes.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Opcoes.ShowDisplayOptionsMenuButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Opcoes.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Opcoes.ShowMoreCommandsButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Opcoes.ShowPageHeadersInFormCaption = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Opcoes.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.Hide;
            this.ribbonControl_Opcoes.ShowQatLocationSelector = false;
            this.ribbonControl_Opcoes.ShowToolbarCustomizeItem = false;
            this.ribbonControl_Opcoes.Size = new System.Drawing.Size(1081, 57);
            this.ribbonControl_Opcoes.Toolbar.ShowCustomizeItem = false;
            this.ribbonControl_Opcoes.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
            // 
            // barButtonItem_Novo
            // 
            this.barButtonItem_Novo.Caption = "Novo";
            this.barButtonItem_Novo.Id = 18;
            this.barButtonItem_Novo.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Novo.ImageOptions.SvgImage")));
            this.barButtonItem_Novo.Name = "barButtonItem_Novo";
            // 
            // barButtonItem_Salvar
            // 
            this.barButtonItem_Salvar.Caption = "Salvar Edição";
            this.barButtonItem_Salvar.Id = 19;
            this.barButtonItem_Salvar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Salvar.ImageOptions.SvgImage")));
            this.barButtonItem_Salvar.Name = "barButtonItem_Salvar";
            // 
            // barButtonItem_Fechar
            // 
            this.barButtonItem_Fechar.Caption = "Fechar";
            this.barButtonItem_Fechar.Id = 20;
            this.barButtonItem_Fechar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Fechar.ImageOptions.SvgImage")));
            this.barButtonItem_Fechar.Name = "barButtonItem_Fechar";
            // 
            // barButtonItem_Novo_Fechar
            // 
            this.barButtonItem_Novo_Fechar.Caption = "Novo e Fechar";
            this.barButtonItem_Novo_Fechar.Id = 21;
            this.barButtonItem_Novo_Fechar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Novo_Fechar.ImageOptions.SvgImage")));
            this.barButtonItem_Novo_Fechar.Name = "barButtonItem_Novo_Fechar";
            // 
            // barSubItem1
            // 
            this.barSubItem1.Caption = "Compartilhar";
            this.barSubItem1.Id = 22;
            this.barSubItem1.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barSubItem1.ImageOptions.SvgImage")));
            this.barSubItem1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Enviar_Link_Interacao)});
            this.barSubItem1.Name = "barSubItem1";
            // 
            // barButtonItem_Enviar_Link_Interacao
            // 
            this.barButtonItem_Enviar_Link_Interacao.Caption = "Enviar Link de Interação Online";
            this.barButtonItem_Enviar_Link_Interacao.Id = 23;
            this.barButtonItem_Enviar_Link_Interacao.Name = "barButtonItem_Enviar_Link_Interacao";
            // 
            // ribbonPage1
            // 
            this.ribbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup2,
            this.ribbonPageGroup1,
            this.ribbonPageGroup3});
            this.ribbonPage1.Name = "ribbonPage1";
            this.ribbonPage1.Text = "Principal";
            // 
            // ribbonPageGroup2
            // 
            this.ribbonPageGroup2.ItemLinks.Add(this.barButtonItem_Novo);
            this.ribbonPageGroup2.ItemLinks.Add(this.barButtonItem_Novo_Fechar);
            this.ribbonPageGroup2.ItemLinks.Add(this.barButtonItem_Salvar);
            this.ribbonPageGroup2.ItemLinks.Add(this.barButtonItem_Excluir);
            this.ribbonPageGroup2.Name = "ribbonPageGroup2";
            this.ribbonPageGroup2.Text = "ribbonPageGroup1";
            // 
            // ribbonPageGroup1
            // 
            this.ribbonPageGroup1.Alignment = DevExpress.XtraBars.Ribbon.RibbonPageGroupAlignment.Far;
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem_Fechar);
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            this.ribbonPageGroup1.Text = "ribbonPageGroup1";
            // 
            // ribbonPageGroup3
            // 
            this.ribbonPageGroup3.ItemLinks.Add(this.barSubItem1);
            this.ribbonPageGroup3.Name = "ribbonPageGroup3";
            this.ribbonPageGroup3.Text = "ribbonPageGroup3";
            // 
            // barButtonItem_Excluir
            // 
            this.barButtonItem_Excluir.Caption = "Excluir";
            this.barButtonItem_Excluir.Id = 24;
            this.barButtonItem_Excluir.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Excluir.ImageOptions.SvgImage")));
            this.barButtonItem_Excluir.Name = "barButtonItem_Excluir";
            // 
            // uscEvento_FollowUp_Browser
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl_Principal);
            this.Controls.Add(this.ribbonControl_Opcoes);
            this.Name = "uscEvento_FollowUp_Browser";
            this.Size = new System.Drawing.Size(1081, 610);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).EndInit();
            this.layoutControl_Principal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Evento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Evento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Evento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Mensagem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Acesso_Negado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl_Opcoes)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl_Principal;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.XtraUserControl xtraUserControl_Evento;
        private DevExpress.XtraGrid.GridControl gridControl_Evento;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Evento;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Evento;
        private DevExpress.XtraLayout.SplitterItem splitterItem1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Criado_Em;
        private BriveVan.Componentes.CALTARIXPainelMensagem.CALTARIXPainelMensagem caltarixPainelMensagem;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Mensagem;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl_Opcoes;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup2;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Novo;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Salvar;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Fechar;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Novo_Fechar;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Acesso_Negado;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup3;
        private DevExpress.XtraBars.BarSubItem barSubItem1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Enviar_Link_Interacao;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Excluir;
    }
}
