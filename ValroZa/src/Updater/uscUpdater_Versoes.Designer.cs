namespace ValroZa.Updater
{
    partial class uscUpdater_Versoes
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código gerado pelo Designer de Componentes

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.XtraGrid.GridFormatRule gridFormatRule1 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleExpression formatConditionRuleExpression1 = new DevExpress.XtraEditors.FormatConditionRuleExpression();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule2 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleExpression formatConditionRuleExpression2 = new DevExpress.XtraEditors.FormatConditionRuleExpression();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule3 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleExpression formatConditionRuleExpression3 = new DevExpress.XtraEditors.FormatConditionRuleExpression();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule4 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleExpression formatConditionRuleExpression4 = new DevExpress.XtraEditors.FormatConditionRuleExpression();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule5 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleExpression formatConditionRuleExpression5 = new DevExpress.XtraEditors.FormatConditionRuleExpression();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule6 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleExpression formatConditionRuleExpression6 = new DevExpress.XtraEditors.FormatConditionRuleExpression();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscUpdater_Versoes));
            this.ribbonControl_Versoes = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.barButtonItem_Atualizar = new DevExpress.XtraBars.BarButtonItem();
            this.barCheckItem_Todos = new DevExpress.XtraBars.BarCheckItem();
            this.barButtonItem_Ocultar = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Reexibir = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPage_Versoes = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup_Lista = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup_Gerencia = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.gridControl_Versoes = new DevExpress.XtraGrid.GridControl();
            this.gridView_Versoes = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Contrato = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Cliente = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Banco = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Servidor = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Origem = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Versao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Disponivel = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Pendentes = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Ultima_Atualizacao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Tecnico = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Resultado = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_SQL_Server = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Compatibilidade = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Ultimo_Backup = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Ultimo_Relato = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_SQL_Abaixo_2017 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Backup_Antigo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Relato_Antigo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Ocultacao = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl_Versoes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Versoes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Versoes)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbonControl_Versoes
            // 
            this.ribbonControl_Versoes.AllowMinimizeRibbon = false;
            this.ribbonControl_Versoes.DrawGroupCaptions = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Versoes.DrawGroupsBorderMode = DevExpress.Utils.DefaultBoolean.True;
            this.ribbonControl_Versoes.ExpandCollapseItem.Id = 0;
            this.ribbonControl_Versoes.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControl_Versoes.ExpandCollapseItem,
            this.barButtonItem_Atualizar,
            this.barCheckItem_Todos,
            this.barButtonItem_Ocultar,
            this.barButtonItem_Reexibir});
            this.ribbonControl_Versoes.Location = new System.Drawing.Point(0, 0);
            this.ribbonControl_Versoes.MaxItemId = 5;
            this.ribbonControl_Versoes.Name = "ribbonControl_Versoes";
            this.ribbonControl_Versoes.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage_Versoes});
            this.ribbonControl_Versoes.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.Office2019;
            this.ribbonControl_Versoes.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Versoes.ShowDisplayOptionsMenuButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Versoes.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Versoes.ShowMoreCommandsButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Versoes.ShowPageHeadersInFormCaption = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Versoes.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.Show;
            this.ribbonControl_Versoes.ShowQatLocationSelector = false;
            this.ribbonControl_Versoes.ShowToolbarCustomizeItem = false;
            this.ribbonControl_Versoes.Size = new System.Drawing.Size(1100, 57);
            this.ribbonControl_Versoes.Toolbar.ShowCustomizeItem = false;
            this.ribbonControl_Versoes.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
            // 
            // barButtonItem_Atualizar
            // 
            this.barButtonItem_Atualizar.Caption = "Atualizar";
            this.barButtonItem_Atualizar.Hint = "Relê as versões no servidor da CALTARIX Sistemas";
            this.barButtonItem_Atualizar.Id = 1;
            this.barButtonItem_Atualizar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Atualizar.ImageOptions.SvgImage")));
            this.barButtonItem_Atualizar.Name = "barButtonItem_Atualizar";
            // 
            // barCheckItem_Todos
            // 
            this.barCheckItem_Todos.Caption = "Mostrar Encerrados e Ocultas";
            this.barCheckItem_Todos.Hint = "Mostra também as bases de contratos encerrados e as ocultadas pelo gerente";
            this.barCheckItem_Todos.Id = 2;
            this.barCheckItem_Todos.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barCheckItem_Todos.ImageOptions.SvgImage")));
            this.barCheckItem_Todos.Name = "barCheckItem_Todos";
            // 
            // barButtonItem_Ocultar
            // 
            this.barButtonItem_Ocultar.Caption = "Ocultar Base";
            this.barButtonItem_Ocultar.Hint = "Oculta a base focada, com o motivo (registro obsoleto: o cliente trocou de servido" +
    "r, cópia que não existe mais). Ela volta sozinha se tiver atividade depois";
            this.barButtonItem_Ocultar.Id = 3;
            this.barButtonItem_Ocultar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Ocultar.ImageOptions.SvgImage")));
            this.barButtonItem_Ocultar.Name = "barButtonItem_Ocultar";
            this.barButtonItem_Ocultar.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // barButtonItem_Reexibir
            // 
            this.barButtonItem_Reexibir.Caption = "Reexibir Base";
            this.barButtonItem_Reexibir.Hint = "Volta a mostrar a base oculta focada (use Mostrar Encerrados e Ocultas para vê-la" +
    ")";
            this.barButtonItem_Reexibir.Id = 4;
            this.barButtonItem_Reexibir.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Reexibir.ImageOptions.SvgImage")));
            this.barButtonItem_Reexibir.Name = "barButtonItem_Reexibir";
            this.barButtonItem_Reexibir.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // ribbonPage_Versoes
            // 
            this.ribbonPage_Versoes.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup_Lista,
            this.ribbonPageGroup_Gerencia});
            this.ribbonPage_Versoes.Name = "ribbonPage_Versoes";
            this.ribbonPage_Versoes.Text = "Principal";
            // 
            // ribbonPageGroup_Lista
            // 
            this.ribbonPageGroup_Lista.ItemLinks.Add(this.barButtonItem_Atualizar);
            this.ribbonPageGroup_Lista.ItemLinks.Add(this.barCheckItem_Todos);
            this.ribbonPageGroup_Lista.Name = "ribbonPageGroup_Lista";
            this.ribbonPageGroup_Lista.Text = "Lista";
            // 
            // ribbonPageGroup_Gerencia
            // 
            this.ribbonPageGroup_Gerencia.ItemLinks.Add(this.barButtonItem_Ocultar);
            this.ribbonPageGroup_Gerencia.ItemLinks.Add(this.barButtonItem_Reexibir);
            this.ribbonPageGroup_Gerencia.Name = "ribbonPageGroup_Gerencia";
            this.ribbonPageGroup_Gerencia.Text = "Gerência";
            // 
            // gridControl_Versoes
            // 
            this.gridControl_Versoes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Versoes.Location = new System.Drawing.Point(0, 57);
            this.gridControl_Versoes.MainView = this.gridView_Versoes;
            this.gridControl_Versoes.Name = "gridControl_Versoes";
            this.gridControl_Versoes.Size = new System.Drawing.Size(1100, 543);
            this.gridControl_Versoes.TabIndex = 0;
            this.gridControl_Versoes.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Versoes});
            // 
            // gridView_Versoes
            // 
            this.gridView_Versoes.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Contrato,
            this.gridColumn_Cliente,
            this.gridColumn_Banco,
            this.gridColumn_Servidor,
            this.gridColumn_Origem,
            this.gridColumn_Versao,
            this.gridColumn_Disponivel,
            this.gridColumn_Pendentes,
            this.gridColumn_Ultima_Atualizacao,
            this.gridColumn_Tecnico,
            this.gridColumn_Resultado,
            this.gridColumn_SQL_Server,
            this.gridColumn_Compatibilidade,
            this.gridColumn_Ultimo_Backup,
            this.gridColumn_Ultimo_Relato,
            this.gridColumn_SQL_Abaixo_2017,
            this.gridColumn_Backup_Antigo,
            this.gridColumn_Relato_Antigo,
            this.gridColumn_Ocultacao});
            gridFormatRule1.Column = this.gridColumn_Pendentes;
            gridFormatRule1.ColumnApplyTo = this.gridColumn_Pendentes;
            gridFormatRule1.Name = "Format_Pendentes";
            formatConditionRuleExpression1.Expression = "[Pendentes] > 0";
            formatConditionRuleExpression1.PredefinedName = "Yellow Fill, Yellow Text";
            gridFormatRule1.Rule = formatConditionRuleExpression1;
            gridFormatRule2.Column = this.gridColumn_Resultado;
            gridFormatRule2.ColumnApplyTo = this.gridColumn_Resultado;
            gridFormatRule2.Name = "Format_Resultado_Erro";
            formatConditionRuleExpression2.Expression = "[Resultado] = \'ERRO\'";
            formatConditionRuleExpression2.PredefinedName = "Red Fill, Red Text";
            gridFormatRule2.Rule = formatConditionRuleExpression2;
            gridFormatRule3.Column = this.gridColumn_Resultado;
            gridFormatRule3.ColumnApplyTo = this.gridColumn_Resultado;
            gridFormatRule3.Name = "Format_Resultado_Ressalvas";
            formatConditionRuleExpression3.Expression = "[Resultado] = \'OK COM RESSALVAS\'";
            formatConditionRuleExpression3.PredefinedName = "Yellow Fill, Yellow Text";
            gridFormatRule3.Rule = formatConditionRuleExpression3;
            gridFormatRule4.Column = this.gridColumn_SQL_Server;
            gridFormatRule4.ColumnApplyTo = this.gridColumn_SQL_Server;
            gridFormatRule4.Name = "Format_SQL_Abaixo_2017";
            formatConditionRuleExpression4.Expression = "[SQL_Abaixo_2017] = True";
            formatConditionRuleExpression4.PredefinedName = "Red Fill, Red Text";
            gridFormatRule4.Rule = formatConditionRuleExpression4;
            gridFormatRule5.Column = this.gridColumn_Ultimo_Backup;
            gridFormatRule5.ColumnApplyTo = this.gridColumn_Ultimo_Backup;
            gridFormatRule5.Name = "Format_Backup_Antigo";
            formatConditionRuleExpression5.Expression = "[Backup_Antigo] = True";
            formatConditionRuleExpression5.PredefinedName = "Yellow Fill, Yellow Text";
            gridFormatRule5.Rule = formatConditionRuleExpression5;
            gridFormatRule6.Column = this.gridColumn_Ultimo_Relato;
            gridFormatRule6.ColumnApplyTo = this.gridColumn_Ultimo_Relato;
            gridFormatRule6.Name = "Format_Relato_Antigo";
            formatConditionRuleExpression6.Expression = "[Relato_Antigo] = True";
            formatConditionRuleExpression6.PredefinedName = "Yellow Fill, Yellow Text";
            gridFormatRule6.Rule = formatConditionRuleExpression6;
            this.gridView_Versoes.FormatRules.Add(gridFormatRule1);
            this.gridView_Versoes.FormatRules.Add(gridFormatRule2);
            this.gridView_Versoes.FormatRules.Add(gridFormatRule3);
            this.gridView_Versoes.FormatRules.Add(gridFormatRule4);
            this.gridView_Versoes.FormatRules.Add(gridFormatRule5);
            this.gridView_Versoes.FormatRules.Add(gridFormatRule6);
            this.gridView_Versoes.GridControl = this.gridControl_Versoes;
            this.gridView_Versoes.Name = "gridView_Versoes";
            this.gridView_Versoes.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn_Contrato
            // 
            this.gridColumn_Contrato.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Contrato.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Contrato.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Contrato.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Contrato.Caption = "Contrato";
            this.gridColumn_Contrato.FieldName = "Contrato";
            this.gridColumn_Contrato.Name = "gridColumn_Contrato";
            this.gridColumn_Contrato.Visible = true;
            this.gridColumn_Contrato.VisibleIndex = 0;
            this.gridColumn_Contrato.Width = 80;
            // 
            // gridColumn_Cliente
            // 
            this.gridColumn_Cliente.Caption = "Cliente";
            this.gridColumn_Cliente.FieldName = "Cliente";
            this.gridColumn_Cliente.Name = "gridColumn_Cliente";
            this.gridColumn_Cliente.Visible = true;
            this.gridColumn_Cliente.VisibleIndex = 1;
            this.gridColumn_Cliente.Width = 200;
            // 
            // gridColumn_Banco
            // 
            this.gridColumn_Banco.Caption = "Banco";
            this.gridColumn_Banco.FieldName = "Banco";
            this.gridColumn_Banco.Name = "gridColumn_Banco";
            this.gridColumn_Banco.Visible = true;
            this.gridColumn_Banco.VisibleIndex = 2;
            this.gridColumn_Banco.Width = 140;
            // 
            // gridColumn_Servidor
            // 
            this.gridColumn_Servidor.Caption = "Servidor";
            this.gridColumn_Servidor.FieldName = "Servidor";
            this.gridColumn_Servidor.Name = "gridColumn_Servidor";
            this.gridColumn_Servidor.Visible = true;
            this.gridColumn_Servidor.VisibleIndex = 3;
            this.gridColumn_Servidor.Width = 150;
            // 
            // gridColumn_Origem
            // 
            this.gridColumn_Origem.Caption = "Origem";
            this.gridColumn_Origem.FieldName = "Origem";
            this.gridColumn_Origem.Name = "gridColumn_Origem";
            this.gridColumn_Origem.Visible = true;
            this.gridColumn_Origem.VisibleIndex = 4;
            this.gridColumn_Origem.Width = 130;
            // 
            // gridColumn_Versao
            // 
            this.gridColumn_Versao.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Versao.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Versao.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Versao.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Versao.Caption = "Versão";
            this.gridColumn_Versao.FieldName = "Versao";
            this.gridColumn_Versao.Name = "gridColumn_Versao";
            this.gridColumn_Versao.Visible = true;
            this.gridColumn_Versao.VisibleIndex = 5;
            this.gridColumn_Versao.Width = 70;
            // 
            // gridColumn_Disponivel
            // 
            this.gridColumn_Disponivel.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Disponivel.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Disponivel.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Disponivel.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Disponivel.Caption = "Disponível";
            this.gridColumn_Disponivel.FieldName = "Disponivel";
            this.gridColumn_Disponivel.Name = "gridColumn_Disponivel";
            this.gridColumn_Disponivel.Visible = true;
            this.gridColumn_Disponivel.VisibleIndex = 6;
            this.gridColumn_Disponivel.Width = 75;
            // 
            // gridColumn_Pendentes
            // 
            this.gridColumn_Pendentes.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Pendentes.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Pendentes.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Pendentes.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Pendentes.Caption = "Pacotes Pendentes";
            this.gridColumn_Pendentes.FieldName = "Pendentes";
            this.gridColumn_Pendentes.Name = "gridColumn_Pendentes";
            this.gridColumn_Pendentes.Visible = true;
            this.gridColumn_Pendentes.VisibleIndex = 7;
            this.gridColumn_Pendentes.Width = 75;
            // 
            // gridColumn_Ultima_Atualizacao
            // 
            this.gridColumn_Ultima_Atualizacao.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Ultima_Atualizacao.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Ultima_Atualizacao.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Ultima_Atualizacao.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Ultima_Atualizacao.Caption = "Última Atualização";
            this.gridColumn_Ultima_Atualizacao.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            this.gridColumn_Ultima_Atualizacao.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn_Ultima_Atualizacao.FieldName = "Ultima_Atualizacao";
            this.gridColumn_Ultima_Atualizacao.Name = "gridColumn_Ultima_Atualizacao";
            this.gridColumn_Ultima_Atualizacao.Visible = true;
            this.gridColumn_Ultima_Atualizacao.VisibleIndex = 8;
            this.gridColumn_Ultima_Atualizacao.Width = 115;
            // 
            // gridColumn_Tecnico
            // 
            this.gridColumn_Tecnico.Caption = "Técnico";
            this.gridColumn_Tecnico.FieldName = "Tecnico";
            this.gridColumn_Tecnico.Name = "gridColumn_Tecnico";
            this.gridColumn_Tecnico.Visible = true;
            this.gridColumn_Tecnico.VisibleIndex = 9;
            this.gridColumn_Tecnico.Width = 110;
            // 
            // gridColumn_Resultado
            // 
            this.gridColumn_Resultado.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Resultado.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Resultado.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Resultado.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Resultado.Caption = "Resultado";
            this.gridColumn_Resultado.FieldName = "Resultado";
            this.gridColumn_Resultado.Name = "gridColumn_Resultado";
            this.gridColumn_Resultado.Visible = true;
            this.gridColumn_Resultado.VisibleIndex = 10;
            this.gridColumn_Resultado.Width = 115;
            // 
            // gridColumn_SQL_Server
            // 
            this.gridColumn_SQL_Server.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_SQL_Server.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_SQL_Server.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_SQL_Server.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_SQL_Server.Caption = "SQL Server";
            this.gridColumn_SQL_Server.FieldName = "SQL_Server";
            this.gridColumn_SQL_Server.Name = "gridColumn_SQL_Server";
            this.gridColumn_SQL_Server.Visible = true;
            this.gridColumn_SQL_Server.VisibleIndex = 11;
            this.gridColumn_SQL_Server.Width = 105;
            // 
            // gridColumn_Compatibilidade
            // 
            this.gridColumn_Compatibilidade.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Compatibilidade.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Compatibilidade.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Compatibilidade.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Compatibilidade.Caption = "Compatibilidade";
            this.gridColumn_Compatibilidade.FieldName = "Compatibilidade";
            this.gridColumn_Compatibilidade.Name = "gridColumn_Compatibilidade";
            this.gridColumn_Compatibilidade.Visible = true;
            this.gridColumn_Compatibilidade.VisibleIndex = 12;
            this.gridColumn_Compatibilidade.Width = 95;
            // 
            // gridColumn_Ultimo_Backup
            // 
            this.gridColumn_Ultimo_Backup.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Ultimo_Backup.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Ultimo_Backup.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Ultimo_Backup.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Ultimo_Backup.Caption = "Último Backup";
            this.gridColumn_Ultimo_Backup.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            this.gridColumn_Ultimo_Backup.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn_Ultimo_Backup.FieldName = "Ultimo_Backup";
            this.gridColumn_Ultimo_Backup.Name = "gridColumn_Ultimo_Backup";
            this.gridColumn_Ultimo_Backup.Visible = true;
            this.gridColumn_Ultimo_Backup.VisibleIndex = 13;
            this.gridColumn_Ultimo_Backup.Width = 115;
            // 
            // gridColumn_Ultimo_Relato
            // 
            this.gridColumn_Ultimo_Relato.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Ultimo_Relato.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Ultimo_Relato.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Ultimo_Relato.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Ultimo_Relato.Caption = "Último Relato do Serviço";
            this.gridColumn_Ultimo_Relato.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            this.gridColumn_Ultimo_Relato.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn_Ultimo_Relato.FieldName = "Ultimo_Relato";
            this.gridColumn_Ultimo_Relato.Name = "gridColumn_Ultimo_Relato";
            this.gridColumn_Ultimo_Relato.Visible = true;
            this.gridColumn_Ultimo_Relato.VisibleIndex = 14;
            this.gridColumn_Ultimo_Relato.Width = 115;
            // 
            // gridColumn_SQL_Abaixo_2017
            // 
            this.gridColumn_SQL_Abaixo_2017.Caption = "SQL Abaixo do 2017";
            this.gridColumn_SQL_Abaixo_2017.FieldName = "SQL_Abaixo_2017";
            this.gridColumn_SQL_Abaixo_2017.Name = "gridColumn_SQL_Abaixo_2017";
            this.gridColumn_SQL_Abaixo_2017.Width = 60;
            // 
            // gridColumn_Backup_Antigo
            // 
            this.gridColumn_Backup_Antigo.Caption = "Backup Antigo";
            this.gridColumn_Backup_Antigo.FieldName = "Backup_Antigo";
            this.gridColumn_Backup_Antigo.Name = "gridColumn_Backup_Antigo";
            this.gridColumn_Backup_Antigo.Width = 60;
            // 
            // gridColumn_Relato_Antigo
            // 
            this.gridColumn_Relato_Antigo.Caption = "Relato Antigo";
            this.gridColumn_Relato_Antigo.FieldName = "Relato_Antigo";
            this.gridColumn_Relato_Antigo.Name = "gridColumn_Relato_Antigo";
            this.gridColumn_Relato_Antigo.Width = 60;
            // 
            // gridColumn_Ocultacao
            // 
            this.gridColumn_Ocultacao.Caption = "Ocultação";
            this.gridColumn_Ocultacao.FieldName = "Ocultacao";
            this.gridColumn_Ocultacao.Name = "gridColumn_Ocultacao";
            this.gridColumn_Ocultacao.Visible = true;
            this.gridColumn_Ocultacao.VisibleIndex = 15;
            this.gridColumn_Ocultacao.Width = 250;
            // 
            // uscUpdater_Versoes
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl_Versoes);
            this.Controls.Add(this.ribbonControl_Versoes);
            this.Name = "uscUpdater_Versoes";
            this.Size = new System.Drawing.Size(1100, 600);
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl_Versoes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Versoes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Versoes)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
