namespace ValroZa.Updater
{
    partial class uscUpdater_Pacotes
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

        private void InitializeComponent()
        {
            DevExpress.XtraGrid.GridFormatRule gridFormatRule1 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleExpression formatConditionRuleExpression1 = new DevExpress.XtraEditors.FormatConditionRuleExpression();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscUpdater_Pacotes));
            this.ribbonControl_Pacotes = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.barButtonItem_Novo = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Importar = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Colar = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Excluir = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Testar = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Publicar = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Despublicar = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Atualizar = new DevExpress.XtraBars.BarButtonItem();
            this.barEditItem_Destino = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemImageComboBox_Destino = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.ribbonPage_Pacotes = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup_Destino = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup_Pacote = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup_Publicacao = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup_Atualizar = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.splitContainerControl_Pacotes = new DevExpress.XtraEditors.SplitContainerControl();
            this.gridControl_Pacotes = new DevExpress.XtraGrid.GridControl();
            this.gridView_Pacotes = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Pacote = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Data = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Tecnico = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Situacao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Itens = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Teste_Data = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Teste_Resultado = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Observacoes = new DevExpress.XtraGrid.Columns.GridColumn();
            this.uscUpdater_Pacote_Itens1 = new uscUpdater_Pacote_Itens();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl_Pacotes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox_Destino)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Pacotes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Pacotes.Panel1)).BeginInit();
            this.splitContainerControl_Pacotes.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Pacotes.Panel2)).BeginInit();
            this.splitContainerControl_Pacotes.Panel2.SuspendLayout();
            this.splitContainerControl_Pacotes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Pacotes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Pacotes)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbonControl_Pacotes
            // 
            this.ribbonControl_Pacotes.AllowMinimizeRibbon = false;
            this.ribbonControl_Pacotes.DrawGroupCaptions = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Pacotes.DrawGroupsBorderMode = DevExpress.Utils.DefaultBoolean.True;
            this.ribbonControl_Pacotes.ExpandCollapseItem.Id = 0;
            this.ribbonControl_Pacotes.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControl_Pacotes.ExpandCollapseItem,
            this.barButtonItem_Novo,
            this.barButtonItem_Importar,
            this.barButtonItem_Colar,
            this.barButtonItem_Excluir,
            this.barButtonItem_Testar,
            this.barButtonItem_Publicar,
            this.barButtonItem_Despublicar,
            this.barButtonItem_Atualizar,
            this.barEditItem_Destino});
            this.ribbonControl_Pacotes.Location = new System.Drawing.Point(0, 0);
            this.ribbonControl_Pacotes.MaxItemId = 10;
            this.ribbonControl_Pacotes.Name = "ribbonControl_Pacotes";
            this.ribbonControl_Pacotes.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage_Pacotes});
            this.ribbonControl_Pacotes.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemImageComboBox_Destino});
            this.ribbonControl_Pacotes.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.Office2019;
            this.ribbonControl_Pacotes.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Pacotes.ShowDisplayOptionsMenuButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Pacotes.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Pacotes.ShowMoreCommandsButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Pacotes.ShowPageHeadersInFormCaption = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Pacotes.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.Show;
            this.ribbonControl_Pacotes.ShowQatLocationSelector = false;
            this.ribbonControl_Pacotes.ShowToolbarCustomizeItem = false;
            this.ribbonControl_Pacotes.Size = new System.Drawing.Size(1100, 57);
            this.ribbonControl_Pacotes.Toolbar.ShowCustomizeItem = false;
            this.ribbonControl_Pacotes.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
            // 
            // barButtonItem_Novo
            // 
            this.barButtonItem_Novo.Caption = "Novo Pacote";
            this.barButtonItem_Novo.Hint = "Cria um pacote vazio, não publicado, com o próximo número";
            this.barButtonItem_Novo.Id = 1;
            this.barButtonItem_Novo.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Novo.ImageOptions.SvgImage")));
            this.barButtonItem_Novo.Name = "barButtonItem_Novo";
            // 
            // barButtonItem_Importar
            // 
            this.barButtonItem_Importar.Caption = "Importar SQL";
            this.barButtonItem_Importar.Hint = "Cria um pacote novo, não publicado, a partir de um arquivo .sql: cada GO separa um item";
            this.barButtonItem_Importar.Id = 6;
            this.barButtonItem_Importar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Importar.ImageOptions.SvgImage")));
            this.barButtonItem_Importar.Name = "barButtonItem_Importar";
            // 
            // barButtonItem_Colar
            // 
            this.barButtonItem_Colar.Caption = "Colar SQL";
            this.barButtonItem_Colar.Hint = "Cria um pacote novo, não publicado, a partir do texto copiado no seu editor (Ctrl+C): cada GO separa um item";
            this.barButtonItem_Colar.Id = 8;
            this.barButtonItem_Colar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Colar.ImageOptions.SvgImage")));
            this.barButtonItem_Colar.Name = "barButtonItem_Colar";
            // 
            // barButtonItem_Excluir
            // 
            this.barButtonItem_Excluir.Caption = "Excluir";
            this.barButtonItem_Excluir.Hint = "Apaga o pacote focado e seus itens. Só pacote não publicado que nenhuma base registrada recebeu";
            this.barButtonItem_Excluir.Id = 2;
            this.barButtonItem_Excluir.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Excluir.ImageOptions.SvgImage")));
            this.barButtonItem_Excluir.Name = "barButtonItem_Excluir";
            // 
            // barButtonItem_Publicar
            // 
            this.barButtonItem_Publicar.Caption = "Publicar";
            this.barButtonItem_Publicar.Hint = "Libera o pacote para todos os clientes na próxima atualização. Confere itens e pacotes anteriores e pede SIM digitado";
            this.barButtonItem_Publicar.Id = 3;
            this.barButtonItem_Publicar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Publicar.ImageOptions.SvgImage")));
            this.barButtonItem_Publicar.Name = "barButtonItem_Publicar";
            // 
            // barButtonItem_Testar
            // 
            this.barButtonItem_Testar.Caption = "Testar";
            this.barButtonItem_Testar.Hint = "Roda o pacote numa cópia na estação, numa transação desfeita no fim, e mostra o resultado de cada item";
            this.barButtonItem_Testar.Id = 7;
            this.barButtonItem_Testar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Testar.ImageOptions.SvgImage")));
            this.barButtonItem_Testar.Name = "barButtonItem_Testar";
            // 
            // barButtonItem_Despublicar
            // 
            this.barButtonItem_Despublicar.Caption = "Despublicar";
            this.barButtonItem_Despublicar.Hint = "Uso pontual, para corrigir um script já publicado. Bases que já receberam o pacote não recebem a correção";
            this.barButtonItem_Despublicar.Id = 4;
            this.barButtonItem_Despublicar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Despublicar.ImageOptions.SvgImage")));
            this.barButtonItem_Despublicar.Name = "barButtonItem_Despublicar";
            // 
            // barButtonItem_Atualizar
            // 
            this.barButtonItem_Atualizar.Caption = "Atualizar";
            this.barButtonItem_Atualizar.Hint = "Relê os pacotes do pool da CALTARIX Sistemas";
            this.barButtonItem_Atualizar.Id = 5;
            this.barButtonItem_Atualizar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Atualizar.ImageOptions.SvgImage")));
            this.barButtonItem_Atualizar.Name = "barButtonItem_Atualizar";
            // 
            // barEditItem_Destino
            // 
            this.barEditItem_Destino.Caption = "Destino";
            this.barEditItem_Destino.Edit = this.repositoryItemImageComboBox_Destino;
            this.barEditItem_Destino.EditWidth = 130;
            this.barEditItem_Destino.Hint = "Pacotes do banco de dados da base ou do repositório de arquivos. Abre sempre no banco de dados";
            this.barEditItem_Destino.Id = 9;
            this.barEditItem_Destino.Name = "barEditItem_Destino";
            // 
            // repositoryItemImageComboBox_Destino
            // 
            this.repositoryItemImageComboBox_Destino.AutoHeight = false;
            this.repositoryItemImageComboBox_Destino.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemImageComboBox_Destino.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Banco de dados", 0, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Repositório", 1, -1)});
            this.repositoryItemImageComboBox_Destino.Name = "repositoryItemImageComboBox_Destino";
            this.repositoryItemImageComboBox_Destino.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // ribbonPage_Pacotes
            // 
            this.ribbonPage_Pacotes.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup_Destino,
            this.ribbonPageGroup_Pacote,
            this.ribbonPageGroup_Publicacao,
            this.ribbonPageGroup_Atualizar});
            this.ribbonPage_Pacotes.Name = "ribbonPage_Pacotes";
            this.ribbonPage_Pacotes.Text = "Principal";
            // 
            // ribbonPageGroup_Destino
            // 
            this.ribbonPageGroup_Destino.ItemLinks.Add(this.barEditItem_Destino);
            this.ribbonPageGroup_Destino.Name = "ribbonPageGroup_Destino";
            this.ribbonPageGroup_Destino.Text = "Destino";
            // 
            // ribbonPageGroup_Pacote
            // 
            this.ribbonPageGroup_Pacote.ItemLinks.Add(this.barButtonItem_Novo);
            this.ribbonPageGroup_Pacote.ItemLinks.Add(this.barButtonItem_Importar);
            this.ribbonPageGroup_Pacote.ItemLinks.Add(this.barButtonItem_Colar);
            this.ribbonPageGroup_Pacote.ItemLinks.Add(this.barButtonItem_Excluir);
            this.ribbonPageGroup_Pacote.Name = "ribbonPageGroup_Pacote";
            this.ribbonPageGroup_Pacote.Text = "Pacote";
            // 
            // ribbonPageGroup_Publicacao
            // 
            this.ribbonPageGroup_Publicacao.ItemLinks.Add(this.barButtonItem_Testar);
            this.ribbonPageGroup_Publicacao.ItemLinks.Add(this.barButtonItem_Publicar);
            this.ribbonPageGroup_Publicacao.ItemLinks.Add(this.barButtonItem_Despublicar);
            this.ribbonPageGroup_Publicacao.Name = "ribbonPageGroup_Publicacao";
            this.ribbonPageGroup_Publicacao.Text = "Publicacao";
            // 
            // ribbonPageGroup_Atualizar
            // 
            this.ribbonPageGroup_Atualizar.ItemLinks.Add(this.barButtonItem_Atualizar);
            this.ribbonPageGroup_Atualizar.Name = "ribbonPageGroup_Atualizar";
            this.ribbonPageGroup_Atualizar.Text = "Atualizar";
            // 
            // splitContainerControl_Pacotes
            // 
            this.splitContainerControl_Pacotes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl_Pacotes.Horizontal = false;
            this.splitContainerControl_Pacotes.Location = new System.Drawing.Point(0, 57);
            this.splitContainerControl_Pacotes.Name = "splitContainerControl_Pacotes";
            this.splitContainerControl_Pacotes.Panel1.Controls.Add(this.gridControl_Pacotes);
            this.splitContainerControl_Pacotes.Panel1.Text = "Panel1";
            this.splitContainerControl_Pacotes.Panel2.Controls.Add(this.uscUpdater_Pacote_Itens1);
            this.splitContainerControl_Pacotes.Panel2.Text = "Panel2";
            this.splitContainerControl_Pacotes.Size = new System.Drawing.Size(1100, 643);
            this.splitContainerControl_Pacotes.SplitterPosition = 220;
            this.splitContainerControl_Pacotes.TabIndex = 1;
            // 
            // gridControl_Pacotes
            // 
            this.gridControl_Pacotes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Pacotes.Location = new System.Drawing.Point(0, 0);
            this.gridControl_Pacotes.MainView = this.gridView_Pacotes;
            this.gridControl_Pacotes.Name = "gridControl_Pacotes";
            this.gridControl_Pacotes.Size = new System.Drawing.Size(1100, 220);
            this.gridControl_Pacotes.TabIndex = 0;
            this.gridControl_Pacotes.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Pacotes});
            // 
            // gridView_Pacotes
            // 
            this.gridView_Pacotes.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Pacote,
            this.gridColumn_Data,
            this.gridColumn_Tecnico,
            this.gridColumn_Situacao,
            this.gridColumn_Itens,
            this.gridColumn_Teste_Data,
            this.gridColumn_Teste_Resultado,
            this.gridColumn_Observacoes});
            gridFormatRule1.Column = this.gridColumn_Situacao;
            gridFormatRule1.ColumnApplyTo = this.gridColumn_Situacao;
            gridFormatRule1.Name = "Format_Nao_Publicado";
            formatConditionRuleExpression1.Expression = "[Situacao] = 'NÃO PUBLICADO'";
            formatConditionRuleExpression1.PredefinedName = "Yellow Fill, Yellow Text";
            gridFormatRule1.Rule = formatConditionRuleExpression1;
            this.gridView_Pacotes.FormatRules.Add(gridFormatRule1);
            this.gridView_Pacotes.GridControl = this.gridControl_Pacotes;
            this.gridView_Pacotes.Name = "gridView_Pacotes";
            this.gridView_Pacotes.OptionsView.ShowGroupPanel = false;
            this.gridView_Pacotes.OptionsView.ShowViewCaption = true;
            this.gridView_Pacotes.ViewCaption = "Pacotes do BANCO DE DADOS";
            // 
            // gridColumn_Pacote
            // 
            this.gridColumn_Pacote.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Pacote.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Pacote.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Pacote.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Pacote.Caption = "Pacote";
            this.gridColumn_Pacote.FieldName = "cupds_id";
            this.gridColumn_Pacote.Name = "gridColumn_Pacote";
            this.gridColumn_Pacote.OptionsColumn.FixedWidth = true;
            this.gridColumn_Pacote.Visible = true;
            this.gridColumn_Pacote.VisibleIndex = 0;
            this.gridColumn_Pacote.Width = 60;
            // 
            // gridColumn_Data
            // 
            this.gridColumn_Data.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Data.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Data.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Data.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Data.Caption = "Data";
            this.gridColumn_Data.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            this.gridColumn_Data.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn_Data.FieldName = "cupds_data";
            this.gridColumn_Data.Name = "gridColumn_Data";
            this.gridColumn_Data.OptionsColumn.FixedWidth = true;
            this.gridColumn_Data.Visible = true;
            this.gridColumn_Data.VisibleIndex = 1;
            this.gridColumn_Data.Width = 110;
            // 
            // gridColumn_Tecnico
            // 
            this.gridColumn_Tecnico.Caption = "Técnico";
            this.gridColumn_Tecnico.FieldName = "Tecnico";
            this.gridColumn_Tecnico.Name = "gridColumn_Tecnico";
            this.gridColumn_Tecnico.Visible = true;
            this.gridColumn_Tecnico.VisibleIndex = 2;
            this.gridColumn_Tecnico.Width = 120;
            // 
            // gridColumn_Situacao
            // 
            this.gridColumn_Situacao.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Situacao.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Situacao.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Situacao.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Situacao.Caption = "Situação";
            this.gridColumn_Situacao.FieldName = "Situacao";
            this.gridColumn_Situacao.Name = "gridColumn_Situacao";
            this.gridColumn_Situacao.OptionsColumn.FixedWidth = true;
            this.gridColumn_Situacao.Visible = true;
            this.gridColumn_Situacao.VisibleIndex = 3;
            this.gridColumn_Situacao.Width = 110;
            // 
            // gridColumn_Itens
            // 
            this.gridColumn_Itens.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Itens.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Itens.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Itens.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Itens.Caption = "Itens";
            this.gridColumn_Itens.FieldName = "Itens";
            this.gridColumn_Itens.Name = "gridColumn_Itens";
            this.gridColumn_Itens.OptionsColumn.FixedWidth = true;
            this.gridColumn_Itens.Visible = true;
            this.gridColumn_Itens.VisibleIndex = 4;
            this.gridColumn_Itens.Width = 50;
            // 
            // gridColumn_Teste_Data
            // 
            this.gridColumn_Teste_Data.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Teste_Data.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Teste_Data.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Teste_Data.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Teste_Data.Caption = "Testado em";
            this.gridColumn_Teste_Data.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            this.gridColumn_Teste_Data.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn_Teste_Data.FieldName = "cupds_teste_data";
            this.gridColumn_Teste_Data.Name = "gridColumn_Teste_Data";
            this.gridColumn_Teste_Data.OptionsColumn.FixedWidth = true;
            this.gridColumn_Teste_Data.Visible = true;
            this.gridColumn_Teste_Data.VisibleIndex = 5;
            this.gridColumn_Teste_Data.Width = 105;
            // 
            // gridColumn_Teste_Resultado
            // 
            this.gridColumn_Teste_Resultado.Caption = "Resultado do Teste";
            this.gridColumn_Teste_Resultado.FieldName = "Teste_Resultado";
            this.gridColumn_Teste_Resultado.Name = "gridColumn_Teste_Resultado";
            this.gridColumn_Teste_Resultado.Visible = true;
            this.gridColumn_Teste_Resultado.VisibleIndex = 6;
            this.gridColumn_Teste_Resultado.Width = 300;
            // 
            // gridColumn_Observacoes
            // 
            this.gridColumn_Observacoes.Caption = "Observações";
            this.gridColumn_Observacoes.FieldName = "cupds_observacoes";
            this.gridColumn_Observacoes.Name = "gridColumn_Observacoes";
            this.gridColumn_Observacoes.Visible = true;
            this.gridColumn_Observacoes.VisibleIndex = 7;
            this.gridColumn_Observacoes.Width = 500;
            // 
            // uscUpdater_Pacote_Itens1
            // 
            this.uscUpdater_Pacote_Itens1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uscUpdater_Pacote_Itens1.Location = new System.Drawing.Point(0, 0);
            this.uscUpdater_Pacote_Itens1.Name = "uscUpdater_Pacote_Itens1";
            this.uscUpdater_Pacote_Itens1.Size = new System.Drawing.Size(1100, 413);
            this.uscUpdater_Pacote_Itens1.TabIndex = 0;
            // 
            // uscUpdater_Pacotes
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainerControl_Pacotes);
            this.Controls.Add(this.ribbonControl_Pacotes);
            this.Name = "uscUpdater_Pacotes";
            this.Size = new System.Drawing.Size(1100, 700);
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl_Pacotes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox_Destino)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Pacotes.Panel1)).EndInit();
            this.splitContainerControl_Pacotes.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Pacotes.Panel2)).EndInit();
            this.splitContainerControl_Pacotes.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Pacotes)).EndInit();
            this.splitContainerControl_Pacotes.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Pacotes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Pacotes)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl_Pacotes;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Novo;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Importar;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Colar;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Excluir;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Testar;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Publicar;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Despublicar;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Atualizar;
        private DevExpress.XtraBars.BarEditItem barEditItem_Destino;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repositoryItemImageComboBox_Destino;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage_Pacotes;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_Destino;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_Pacote;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_Publicacao;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_Atualizar;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl_Pacotes;
        private DevExpress.XtraGrid.GridControl gridControl_Pacotes;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Pacotes;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Pacote;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Data;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Tecnico;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Situacao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Itens;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Teste_Data;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Teste_Resultado;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Observacoes;
        private uscUpdater_Pacote_Itens uscUpdater_Pacote_Itens1;
    }
}
