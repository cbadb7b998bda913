namespace ValroZa.Updater
{
    partial class uscUpdater
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if ( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscUpdater));
            this.ribbonControl_Updater = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.barButtonItem_Conectar = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Editar_Conexoes = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Simular = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Atualizar = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Menus = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Fila = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Versoes = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Arquivo = new DevExpress.XtraBars.BarButtonItem();
            this.barStaticItem_Arquivo = new DevExpress.XtraBars.BarStaticItem();
            this.barButtonItem_Procedures = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPage_Principal = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup_Conexao = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup_Atualizacao = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup_Procedures = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonControl_Procedures = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.ribbonPage_Procedures = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup_Configuracao = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.uscUpdater_Base1 = new uscUpdater_Base();
            this.xtraTabControl_Updater = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage_Pendencias = new DevExpress.XtraTab.XtraTabPage();
            this.uscUpdater_Simulacao1 = new uscUpdater_Simulacao();
            this.xtraTabPage_Log = new DevExpress.XtraTab.XtraTabPage();
            this.uscUpdater_Log1 = new uscUpdater_Log();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl_Updater)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl_Procedures)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl_Updater)).BeginInit();
            this.xtraTabControl_Updater.SuspendLayout();
            this.xtraTabPage_Pendencias.SuspendLayout();
            this.xtraTabPage_Log.SuspendLayout();
            this.SuspendLayout();
            // 
            // ribbonControl_Updater
            // 
            this.ribbonControl_Updater.AllowMinimizeRibbon = false;
            this.ribbonControl_Updater.DrawGroupCaptions = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Updater.DrawGroupsBorderMode = DevExpress.Utils.DefaultBoolean.True;
            this.ribbonControl_Updater.ExpandCollapseItem.Id = 0;
            this.ribbonControl_Updater.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControl_Updater.ExpandCollapseItem,
            this.barButtonItem_Conectar,
            this.barButtonItem_Editar_Conexoes,
            this.barButtonItem_Simular,
            this.barButtonItem_Atualizar,
            this.barButtonItem_Menus,
            this.barButtonItem_Fila,
            this.barButtonItem_Versoes});
            this.ribbonControl_Updater.Location = new System.Drawing.Point(0, 0);
            this.ribbonControl_Updater.MaxItemId = 11;
            this.ribbonControl_Updater.Name = "ribbonControl_Updater";
            this.ribbonControl_Updater.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage_Principal});
            this.ribbonControl_Updater.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.Office2019;
            this.ribbonControl_Updater.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Updater.ShowDisplayOptionsMenuButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Updater.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Updater.ShowMoreCommandsButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Updater.ShowPageHeadersInFormCaption = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Updater.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.Show;
            this.ribbonControl_Updater.ShowQatLocationSelector = false;
            this.ribbonControl_Updater.ShowToolbarCustomizeItem = false;
            this.ribbonControl_Updater.Size = new System.Drawing.Size(900, 57);
            this.ribbonControl_Updater.Toolbar.ShowCustomizeItem = false;
            this.ribbonControl_Updater.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
            // 
            // ribbonControl_Procedures
            // 
            this.ribbonControl_Procedures.AllowMinimizeRibbon = false;
            this.ribbonControl_Procedures.DrawGroupCaptions = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Procedures.DrawGroupsBorderMode = DevExpress.Utils.DefaultBoolean.True;
            this.ribbonControl_Procedures.ExpandCollapseItem.Id = 0;
            this.ribbonControl_Procedures.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControl_Procedures.ExpandCollapseItem,
            this.barButtonItem_Arquivo,
            this.barButtonItem_Procedures,
            this.barStaticItem_Arquivo});
            this.ribbonControl_Procedures.Location = new System.Drawing.Point(0, 57);
            this.ribbonControl_Procedures.MaxItemId = 10;
            this.ribbonControl_Procedures.Name = "ribbonControl_Procedures";
            this.ribbonControl_Procedures.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage_Procedures});
            this.ribbonControl_Procedures.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.Office2019;
            this.ribbonControl_Procedures.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Procedures.ShowDisplayOptionsMenuButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Procedures.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Procedures.ShowMoreCommandsButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Procedures.ShowPageHeadersInFormCaption = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Procedures.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.Show;
            this.ribbonControl_Procedures.ShowQatLocationSelector = false;
            this.ribbonControl_Procedures.ShowToolbarCustomizeItem = false;
            this.ribbonControl_Procedures.Size = new System.Drawing.Size(900, 57);
            this.ribbonControl_Procedures.Toolbar.ShowCustomizeItem = false;
            this.ribbonControl_Procedures.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
            // 
            // ribbonPage_Procedures
            // 
            this.ribbonPage_Procedures.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup_Procedures});
            this.ribbonPage_Procedures.Name = "ribbonPage_Procedures";
            this.ribbonPage_Procedures.Text = "Procedures";
            // 
            // barButtonItem_Conectar
            // 
            this.barButtonItem_Conectar.Caption = "Conectar";
            this.barButtonItem_Conectar.Id = 1;
            this.barButtonItem_Conectar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Conectar.ImageOptions.SvgImage")));
            this.barButtonItem_Conectar.Hint = "Conecta na base escolhida abaixo e lê versão, ambiente e licença";
            this.barButtonItem_Conectar.Name = "barButtonItem_Conectar";
            // 
            // barButtonItem_Editar_Conexoes
            // 
            this.barButtonItem_Editar_Conexoes.Caption = "Editar Conexões";
            this.barButtonItem_Editar_Conexoes.Id = 2;
            this.barButtonItem_Editar_Conexoes.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Editar_Conexoes.ImageOptions.SvgImage")));
            this.barButtonItem_Editar_Conexoes.Hint = "Edita o databases.xml desta pasta: servidor, banco, usuário e senha de cada base";
            this.barButtonItem_Editar_Conexoes.Name = "barButtonItem_Editar_Conexoes";
            // 
            // barButtonItem_Simular
            // 
            this.barButtonItem_Simular.Caption = "Simular";
            this.barButtonItem_Simular.Enabled = false;
            this.barButtonItem_Simular.Id = 3;
            this.barButtonItem_Simular.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Simular.ImageOptions.SvgImage")));
            this.barButtonItem_Simular.Hint = "Lista o que falta aplicar na base conectada, sem gravar nada (aba Pendências)";
            this.barButtonItem_Simular.Name = "barButtonItem_Simular";
            // 
            // barButtonItem_Atualizar
            // 
            this.barButtonItem_Atualizar.Caption = "Atualizar";
            this.barButtonItem_Atualizar.Enabled = false;
            this.barButtonItem_Atualizar.Id = 4;
            this.barButtonItem_Atualizar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Atualizar.ImageOptions.SvgImage")));
            this.barButtonItem_Atualizar.Hint = "Aplica na base conectada os pacotes pendentes, os menus e diretivas e, se escolhido, o arquivo de procedures";
            this.barButtonItem_Atualizar.Name = "barButtonItem_Atualizar";
            // 
            // barButtonItem_Menus
            // 
            this.barButtonItem_Menus.Caption = "Só Menus e Diretivas";
            this.barButtonItem_Menus.Enabled = false;
            this.barButtonItem_Menus.Id = 5;
            this.barButtonItem_Menus.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Menus.ImageOptions.SvgImage")));
            this.barButtonItem_Menus.Hint = "Importa na base conectada só os menus e as diretivas, sem pacotes nem procedures";
            this.barButtonItem_Menus.Name = "barButtonItem_Menus";
            // 
            // barButtonItem_Fila
            // 
            this.barButtonItem_Fila.Caption = "Fila de Bases";
            this.barButtonItem_Fila.Id = 6;
            this.barButtonItem_Fila.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Fila.ImageOptions.SvgImage")));
            this.barButtonItem_Fila.Hint = "Abre a fila para atualizar várias bases do databases.xml, uma por vez";
            this.barButtonItem_Fila.Name = "barButtonItem_Fila";
            // 
            // barButtonItem_Versoes
            // 
            this.barButtonItem_Versoes.Caption = "Versões dos Clientes";
            this.barButtonItem_Versoes.Id = 10;
            this.barButtonItem_Versoes.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Versoes.ImageOptions.SvgImage")));
            this.barButtonItem_Versoes.Hint = "Versão de cada base de produção dos clientes, a última atualização e quem fez, o SQL Server e o último backup";
            this.barButtonItem_Versoes.Name = "barButtonItem_Versoes";
            // 
            // barButtonItem_Arquivo
            // 
            this.barButtonItem_Arquivo.Caption = "Arquivo de Procedures";
            this.barButtonItem_Arquivo.Id = 7;
            this.barButtonItem_Arquivo.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Arquivo.ImageOptions.SvgImage")));
            this.barButtonItem_Arquivo.Hint = "Escolhe o arquivo de procedures da versão (ATMOS_NET48_DEV..._FULL_Stored_Procedure.zip). O Stored_Procedures.sql de desenvolvimento só vale para cópia na estação";
            this.barButtonItem_Arquivo.Name = "barButtonItem_Arquivo";
            // 
            // barStaticItem_Arquivo
            // 
            this.barStaticItem_Arquivo.Caption = "Nenhum arquivo escolhido";
            this.barStaticItem_Arquivo.Id = 8;
            this.barStaticItem_Arquivo.Hint = "Nenhum arquivo de procedures escolhido";
            this.barStaticItem_Arquivo.Name = "barStaticItem_Arquivo";
            // 
            // barButtonItem_Procedures
            // 
            this.barButtonItem_Procedures.Caption = "Só Procedures";
            this.barButtonItem_Procedures.Enabled = false;
            this.barButtonItem_Procedures.Id = 9;
            this.barButtonItem_Procedures.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Procedures.ImageOptions.SvgImage")));
            this.barButtonItem_Procedures.Hint = "Aplica na base conectada só o arquivo de procedures escolhido";
            this.barButtonItem_Procedures.Name = "barButtonItem_Procedures";
            // 
            // ribbonPage_Principal
            // 
            this.ribbonPage_Principal.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup_Conexao,
            this.ribbonPageGroup_Atualizacao,
            this.ribbonPageGroup_Configuracao});
            this.ribbonPage_Principal.Name = "ribbonPage_Principal";
            this.ribbonPage_Principal.Text = "Principal";
            // 
            // ribbonPageGroup_Conexao
            // 
            this.ribbonPageGroup_Conexao.ItemLinks.Add(this.barButtonItem_Conectar);
            this.ribbonPageGroup_Conexao.Name = "ribbonPageGroup_Conexao";
            this.ribbonPageGroup_Conexao.Text = "Conexão";
            // 
            // ribbonPageGroup_Atualizacao
            // 
            this.ribbonPageGroup_Atualizacao.ItemLinks.Add(this.barButtonItem_Simular);
            this.ribbonPageGroup_Atualizacao.ItemLinks.Add(this.barButtonItem_Atualizar);
            this.ribbonPageGroup_Atualizacao.ItemLinks.Add(this.barButtonItem_Menus);
            this.ribbonPageGroup_Atualizacao.ItemLinks.Add(this.barButtonItem_Fila, true);
            this.ribbonPageGroup_Atualizacao.ItemLinks.Add(this.barButtonItem_Versoes);
            this.ribbonPageGroup_Atualizacao.Name = "ribbonPageGroup_Atualizacao";
            this.ribbonPageGroup_Atualizacao.Text = "Atualização";
            // 
            // ribbonPageGroup_Procedures
            // 
            this.ribbonPageGroup_Procedures.ItemLinks.Add(this.barButtonItem_Arquivo);
            this.ribbonPageGroup_Procedures.ItemLinks.Add(this.barButtonItem_Procedures);
            this.ribbonPageGroup_Procedures.ItemLinks.Add(this.barStaticItem_Arquivo, true);
            this.ribbonPageGroup_Procedures.Name = "ribbonPageGroup_Procedures";
            this.ribbonPageGroup_Procedures.Text = "Procedures";
            // 
            // ribbonPageGroup_Configuracao
            // 
            this.ribbonPageGroup_Configuracao.ItemLinks.Add(this.barButtonItem_Editar_Conexoes);
            this.ribbonPageGroup_Configuracao.Name = "ribbonPageGroup_Configuracao";
            this.ribbonPageGroup_Configuracao.Text = "Configuração";
            // 
            // uscUpdater_Base1
            // 
            this.uscUpdater_Base1.Dock = System.Windows.Forms.DockStyle.Top;
            this.uscUpdater_Base1.Location = new System.Drawing.Point(0, 114);
            this.uscUpdater_Base1.Name = "uscUpdater_Base1";
            this.uscUpdater_Base1.Size = new System.Drawing.Size(900, 236);
            this.uscUpdater_Base1.TabIndex = 1;
            // 
            // xtraTabControl_Updater
            // 
            this.xtraTabControl_Updater.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl_Updater.Location = new System.Drawing.Point(0, 350);
            this.xtraTabControl_Updater.Name = "xtraTabControl_Updater";
            this.xtraTabControl_Updater.SelectedTabPage = this.xtraTabPage_Log;
            this.xtraTabControl_Updater.Size = new System.Drawing.Size(900, 350);
            this.xtraTabControl_Updater.TabIndex = 2;
            this.xtraTabControl_Updater.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage_Pendencias,
            this.xtraTabPage_Log});
            // 
            // xtraTabPage_Pendencias
            // 
            this.xtraTabPage_Pendencias.Controls.Add(this.uscUpdater_Simulacao1);
            this.xtraTabPage_Pendencias.Name = "xtraTabPage_Pendencias";
            this.xtraTabPage_Pendencias.Size = new System.Drawing.Size(898, 382);
            this.xtraTabPage_Pendencias.Text = "Pendências";
            // 
            // uscUpdater_Simulacao1
            // 
            this.uscUpdater_Simulacao1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uscUpdater_Simulacao1.Location = new System.Drawing.Point(0, 0);
            this.uscUpdater_Simulacao1.Name = "uscUpdater_Simulacao1";
            this.uscUpdater_Simulacao1.Size = new System.Drawing.Size(898, 382);
            this.uscUpdater_Simulacao1.TabIndex = 0;
            // 
            // xtraTabPage_Log
            // 
            this.xtraTabPage_Log.Controls.Add(this.uscUpdater_Log1);
            this.xtraTabPage_Log.Name = "xtraTabPage_Log";
            this.xtraTabPage_Log.Size = new System.Drawing.Size(898, 382);
            this.xtraTabPage_Log.Text = "Log";
            // 
            // uscUpdater_Log1
            // 
            this.uscUpdater_Log1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uscUpdater_Log1.Location = new System.Drawing.Point(0, 0);
            this.uscUpdater_Log1.Name = "uscUpdater_Log1";
            this.uscUpdater_Log1.Size = new System.Drawing.Size(898, 382);
            this.uscUpdater_Log1.TabIndex = 0;
            // 
            // uscUpdater
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.xtraTabControl_Updater);
            this.Controls.Add(this.uscUpdater_Base1);
            this.Controls.Add(this.ribbonControl_Procedures);
            this.Controls.Add(this.ribbonControl_Updater);
            this.Name = "uscUpdater";
            this.Size = new System.Drawing.Size(900, 700);
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl_Updater)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl_Procedures)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl_Updater)).EndInit();
            this.xtraTabControl_Updater.ResumeLayout(false);
            this.xtraTabPage_Pendencias.ResumeLayout(false);
            this.xtraTabPage_Log.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl_Updater;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Conectar;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Editar_Conexoes;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Simular;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Atualizar;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Menus;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Fila;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Versoes;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Arquivo;
        private DevExpress.XtraBars.BarStaticItem barStaticItem_Arquivo;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Procedures;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage_Principal;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_Conexao;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_Atualizacao;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_Procedures;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl_Procedures;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage_Procedures;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_Configuracao;
        private uscUpdater_Base uscUpdater_Base1;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl_Updater;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage_Pendencias;
        private uscUpdater_Simulacao uscUpdater_Simulacao1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage_Log;
        private uscUpdater_Log uscUpdater_Log1;
    }
}
