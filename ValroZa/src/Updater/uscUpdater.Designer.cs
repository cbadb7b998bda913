using System.ComponentModel;
using System.Windows.Forms;

namespace ValroZa.Updater
{
    partial class uscUpdater : DevExpress.XtraEditors.XtraUserControl
    {
        private IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscUpdater));
            ribbonControl_Updater = new DevExpress.XtraBars.Ribbon.RibbonControl();
            barButtonItem_Conectar = new DevExpress.XtraBars.BarButtonItem();
            barButtonItem_Editar_Conexoes = new DevExpress.XtraBars.BarButtonItem();
            barButtonItem_Simular = new DevExpress.XtraBars.BarButtonItem();
            barButtonItem_Atualizar = new DevExpress.XtraBars.BarButtonItem();
            barButtonItem_Menus = new DevExpress.XtraBars.BarButtonItem();
            barButtonItem_Fila = new DevExpress.XtraBars.BarButtonItem();
            barButtonItem_Versoes = new DevExpress.XtraBars.BarButtonItem();
            barButtonItem_Emergencial = new DevExpress.XtraBars.BarButtonItem();
            ribbonPage_Principal = new DevExpress.XtraBars.Ribbon.RibbonPage();
            ribbonPageGroup_Conexao = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            ribbonPageGroup_Atualizacao = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            ribbonPageGroup_Configuracao = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            barButtonItem_Arquivo = new DevExpress.XtraBars.BarButtonItem();
            barStaticItem_Arquivo = new DevExpress.XtraBars.BarStaticItem();
            barButtonItem_Procedures = new DevExpress.XtraBars.BarButtonItem();
            ribbonPageGroup_Procedures = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            ribbonControl_Procedures = new DevExpress.XtraBars.Ribbon.RibbonControl();
            ribbonPage_Procedures = new DevExpress.XtraBars.Ribbon.RibbonPage();
            uscUpdater_Base1 = new uscUpdater_Base();
            xtraTabControl_Updater = new DevExpress.XtraTab.XtraTabControl();
            xtraTabPage_Pendencias = new DevExpress.XtraTab.XtraTabPage();
            uscUpdater_Simulacao1 = new uscUpdater_Simulacao();
            xtraTabPage_Log = new DevExpress.XtraTab.XtraTabPage();
            uscUpdater_Log1 = new uscUpdater_Log();
            ((System.ComponentModel.ISupportInitialize)ribbonControl_Updater).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ribbonControl_Procedures).BeginInit();
            ((System.ComponentModel.ISupportInitialize)xtraTabControl_Updater).BeginInit();
            xtraTabControl_Updater.SuspendLayout();
            xtraTabPage_Pendencias.SuspendLayout();
            xtraTabPage_Log.SuspendLayout();
            SuspendLayout();
            // 
            // ribbonControl_Updater
            // 
            ribbonControl_Updater.AllowMinimizeRibbon = false;
            ribbonControl_Updater.DrawGroupCaptions = DevExpress.Utils.DefaultBoolean.False;
            ribbonControl_Updater.DrawGroupsBorderMode = DevExpress.Utils.DefaultBoolean.True;
            ribbonControl_Updater.ExpandCollapseItem.Id = 0;
            ribbonControl_Updater.Items.AddRange(new DevExpress.XtraBars.BarItem[] { ribbonControl_Updater.ExpandCollapseItem, barButtonItem_Conectar, barButtonItem_Editar_Conexoes, barButtonItem_Simular, barButtonItem_Atualizar, barButtonItem_Menus, barButtonItem_Fila, barButtonItem_Versoes, barButtonItem_Emergencial });
            ribbonControl_Updater.Location = new System.Drawing.Point(0, 0);
            ribbonControl_Updater.MaxItemId = 12;
            ribbonControl_Updater.Name = "ribbonControl_Updater";
            ribbonControl_Updater.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] { ribbonPage_Principal });
            ribbonControl_Updater.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.Office2019;
            ribbonControl_Updater.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
            ribbonControl_Updater.ShowDisplayOptionsMenuButton = DevExpress.Utils.DefaultBoolean.False;
            ribbonControl_Updater.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.False;
            ribbonControl_Updater.ShowMoreCommandsButton = DevExpress.Utils.DefaultBoolean.False;
            ribbonControl_Updater.ShowPageHeadersInFormCaption = DevExpress.Utils.DefaultBoolean.False;
            ribbonControl_Updater.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.Show;
            ribbonControl_Updater.ShowQatLocationSelector = false;
            ribbonControl_Updater.ShowToolbarCustomizeItem = false;
            ribbonControl_Updater.Size = new System.Drawing.Size(900, 57);
            ribbonControl_Updater.Toolbar.ShowCustomizeItem = false;
            ribbonControl_Updater.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
            // 
            // barButtonItem_Conectar
            // 
            barButtonItem_Conectar.Caption = "Conectar";
            barButtonItem_Conectar.Hint = "Conecta na base escolhida abaixo e lê versão, ambiente e licença";
            barButtonItem_Conectar.Id = 1;
            barButtonItem_Conectar.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("barButtonItem_Conectar.ImageOptions.SvgImage");
            barButtonItem_Conectar.Name = "barButtonItem_Conectar";
            // 
            // barButtonItem_Editar_Conexoes
            // 
            barButtonItem_Editar_Conexoes.Caption = "Editar Conexões";
            barButtonItem_Editar_Conexoes.Hint = "Edita o databases.xml desta pasta: servidor, banco, usuário e senha de cada base";
            barButtonItem_Editar_Conexoes.Id = 2;
            barButtonItem_Editar_Conexoes.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("barButtonItem_Editar_Conexoes.ImageOptions.SvgImage");
            barButtonItem_Editar_Conexoes.Name = "barButtonItem_Editar_Conexoes";
            // 
            // barButtonItem_Simular
            // 
            barButtonItem_Simular.Caption = "Simular";
            barButtonItem_Simular.Enabled = false;
            barButtonItem_Simular.Hint = "Lista o que falta aplicar na base conectada, sem gravar nada (aba Pendências)";
            barButtonItem_Simular.Id = 3;
            barButtonItem_Simular.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("barButtonItem_Simular.ImageOptions.SvgImage");
            barButtonItem_Simular.Name = "barButtonItem_Simular";
            // 
            // barButtonItem_Atualizar
            // 
            barButtonItem_Atualizar.Caption = "Atualizar";
            barButtonItem_Atualizar.Enabled = false;
            barButtonItem_Atualizar.Hint = "Aplica na base conectada os pacotes pendentes, os menus e diretivas e, se escolhido, o arquivo de procedures";
            barButtonItem_Atualizar.Id = 4;
            barButtonItem_Atualizar.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("barButtonItem_Atualizar.ImageOptions.SvgImage");
            barButtonItem_Atualizar.Name = "barButtonItem_Atualizar";
            // 
            // barButtonItem_Menus
            // 
            barButtonItem_Menus.Caption = "Só Menus e Diretivas";
            barButtonItem_Menus.Enabled = false;
            barButtonItem_Menus.Hint = "Importa na base conectada só os menus e as diretivas, sem pacotes nem procedures";
            barButtonItem_Menus.Id = 5;
            barButtonItem_Menus.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("barButtonItem_Menus.ImageOptions.SvgImage");
            barButtonItem_Menus.Name = "barButtonItem_Menus";
            // 
            // barButtonItem_Fila
            // 
            barButtonItem_Fila.Caption = "Fila de Bases";
            barButtonItem_Fila.Hint = "Abre a fila para atualizar várias bases do databases.xml, uma por vez";
            barButtonItem_Fila.Id = 6;
            barButtonItem_Fila.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("barButtonItem_Fila.ImageOptions.SvgImage");
            barButtonItem_Fila.Name = "barButtonItem_Fila";
            // 
            // barButtonItem_Versoes
            // 
            barButtonItem_Versoes.Caption = "Versões dos Clientes";
            barButtonItem_Versoes.Hint = "Versão de cada base de produção dos clientes, a última atualização e quem fez, o SQL Server e o último backup";
            barButtonItem_Versoes.Id = 10;
            barButtonItem_Versoes.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("barButtonItem_Versoes.ImageOptions.SvgImage");
            barButtonItem_Versoes.Name = "barButtonItem_Versoes";
            // 
            // barButtonItem_Emergencial
            // 
            barButtonItem_Emergencial.Caption = "Atualização Emergencial";
            barButtonItem_Emergencial.Hint = "Gera um script .sql com os pacotes a partir de uma data, para o servidor onde o BrinoBex não roda, e registra o retorno";
            barButtonItem_Emergencial.Id = 11;
            barButtonItem_Emergencial.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("barButtonItem_Emergencial.ImageOptions.SvgImage");
            barButtonItem_Emergencial.Name = "barButtonItem_Emergencial";
            // 
            // ribbonPage_Principal
            // 
            ribbonPage_Principal.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] { ribbonPageGroup_Conexao, ribbonPageGroup_Atualizacao, ribbonPageGroup_Configuracao });
            ribbonPage_Principal.Name = "ribbonPage_Principal";
            ribbonPage_Principal.Text = "Principal";
            // 
            // ribbonPageGroup_Conexao
            // 
            ribbonPageGroup_Conexao.ItemLinks.Add(barButtonItem_Conectar);
            ribbonPageGroup_Conexao.Name = "ribbonPageGroup_Conexao";
            ribbonPageGroup_Conexao.Text = "Conexão";
            // 
            // ribbonPageGroup_Atualizacao
            // 
            ribbonPageGroup_Atualizacao.ItemLinks.Add(barButtonItem_Simular);
            ribbonPageGroup_Atualizacao.ItemLinks.Add(barButtonItem_Atualizar);
            ribbonPageGroup_Atualizacao.ItemLinks.Add(barButtonItem_Menus);
            ribbonPageGroup_Atualizacao.ItemLinks.Add(barButtonItem_Fila, true);
            ribbonPageGroup_Atualizacao.ItemLinks.Add(barButtonItem_Versoes);
            ribbonPageGroup_Atualizacao.ItemLinks.Add(barButtonItem_Emergencial);
            ribbonPageGroup_Atualizacao.Name = "ribbonPageGroup_Atualizacao";
            ribbonPageGroup_Atualizacao.Text = "Atualização";
            // 
            // ribbonPageGroup_Configuracao
            // 
            ribbonPageGroup_Configuracao.ItemLinks.Add(barButtonItem_Editar_Conexoes);
            ribbonPageGroup_Configuracao.Name = "ribbonPageGroup_Configuracao";
            ribbonPageGroup_Configuracao.Text = "Configuração";
            // 
            // barButtonItem_Arquivo
            // 
            barButtonItem_Arquivo.Caption = "Arquivo de Procedures";
            barButtonItem_Arquivo.Hint = "Escolhe o arquivo de procedures da versão (ATMOS_NET48_DEV..._FULL_Stored_Procedure.zip). O Stored_Procedures.sql de desenvolvimento só vale para cópia na estação";
            barButtonItem_Arquivo.Id = 7;
            barButtonItem_Arquivo.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("barButtonItem_Arquivo.ImageOptions.SvgImage");
            barButtonItem_Arquivo.Name = "barButtonItem_Arquivo";
            // 
            // barStaticItem_Arquivo
            // 
            barStaticItem_Arquivo.Caption = "Nenhum arquivo escolhido";
            barStaticItem_Arquivo.Hint = "Nenhum arquivo de procedures escolhido";
            barStaticItem_Arquivo.Id = 8;
            barStaticItem_Arquivo.Name = "barStaticItem_Arquivo";
            // 
            // barButtonItem_Procedures
            // 
            barButtonItem_Procedures.Caption = "Só Procedures";
            barButtonItem_Procedures.Enabled = false;
            barButtonItem_Procedures.Hint = "Aplica na base conectada só o arquivo de procedures escolhido";
            barButtonItem_Procedures.Id = 9;
            barButtonItem_Procedures.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("barButtonItem_Procedures.ImageOptions.SvgImage");
            barButtonItem_Procedures.Name = "barButtonItem_Procedures";
            // 
            // ribbonPageGroup_Procedures
            // 
            ribbonPageGroup_Procedures.ItemLinks.Add(barButtonItem_Arquivo);
            ribbonPageGroup_Procedures.ItemLinks.Add(barButtonItem_Procedures);
            ribbonPageGroup_Procedures.ItemLinks.Add(barStaticItem_Arquivo, true);
            ribbonPageGroup_Procedures.Name = "ribbonPageGroup_Procedures";
            ribbonPageGroup_Procedures.Text = "Procedures";
            // 
            // ribbonControl_Procedures
            // 
            ribbonControl_Procedures.AllowMinimizeRibbon = false;
            ribbonControl_Procedures.DrawGroupCaptions = DevExpress.Utils.DefaultBoolean.False;
            ribbonControl_Procedures.DrawGroupsBorderMode = DevExpress.Utils.DefaultBoolean.True;
            ribbonControl_Procedures.ExpandCollapseItem.Id = 0;
            ribbonControl_Procedures.Items.AddRange(new DevExpress.XtraBars.BarItem[] { ribbonControl_Procedures.ExpandCollapseItem, barButtonItem_Arquivo, barButtonItem_Procedures, barStaticItem_Arquivo });
            ribbonControl_Procedures.Location = new System.Drawing.Point(0, 57);
            ribbonControl_Procedures.MaxItemId = 10;
            ribbonControl_Procedures.Name = "ribbonControl_Procedures";
            ribbonControl_Procedures.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] { ribbonPage_Procedures });
            ribbonControl_Procedures.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.Office2019;
            ribbonControl_Procedures.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
            ribbonControl_Procedures.ShowDisplayOptionsMenuButton = DevExpress.Utils.DefaultBoolean.False;
            ribbonControl_Procedures.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.False;
            ribbonControl_Procedures.ShowMoreCommandsButton = DevExpress.Utils.DefaultBoolean.False;
            ribbonControl_Procedures.ShowPageHeadersInFormCaption = DevExpress.Utils.DefaultBoolean.False;
            ribbonControl_Procedures.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.Show;
            ribbonControl_Procedures.ShowQatLocationSelector = false;
            ribbonControl_Procedures.ShowToolbarCustomizeItem = false;
            ribbonControl_Procedures.Size = new System.Drawing.Size(900, 57);
            ribbonControl_Procedures.Toolbar.ShowCustomizeItem = false;
            ribbonControl_Procedures.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
            // 
            // ribbonPage_Procedures
            // 
            ribbonPage_Procedures.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] { ribbonPageGroup_Procedures });
            ribbonPage_Procedures.Name = "ribbonPage_Procedures";
            ribbonPage_Procedures.Text = "Procedures";
            // 
            // uscUpdater_Base1
            // 
            uscUpdater_Base1.Dock = DockStyle.Top;
            uscUpdater_Base1.Location = new System.Drawing.Point(0, 114);
            uscUpdater_Base1.Name = "uscUpdater_Base1";
            uscUpdater_Base1.Size = new System.Drawing.Size(900, 236);
            uscUpdater_Base1.TabIndex = 1;
            // 
            // xtraTabControl_Updater
            // 
            xtraTabControl_Updater.Dock = DockStyle.Fill;
            xtraTabControl_Updater.Location = new System.Drawing.Point(0, 350);
            xtraTabControl_Updater.Name = "xtraTabControl_Updater";
            xtraTabControl_Updater.SelectedTabPage = xtraTabPage_Log;
            xtraTabControl_Updater.Size = new System.Drawing.Size(900, 350);
            xtraTabControl_Updater.TabIndex = 2;
            xtraTabControl_Updater.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] { xtraTabPage_Pendencias, xtraTabPage_Log });
            // 
            // xtraTabPage_Pendencias
            // 
            xtraTabPage_Pendencias.Controls.Add(uscUpdater_Simulacao1);
            xtraTabPage_Pendencias.Name = "xtraTabPage_Pendencias";
            xtraTabPage_Pendencias.Size = new System.Drawing.Size(898, 325);
            xtraTabPage_Pendencias.Text = "Pendências";
            // 
            // uscUpdater_Simulacao1
            // 
            uscUpdater_Simulacao1.Dock = DockStyle.Fill;
            uscUpdater_Simulacao1.Location = new System.Drawing.Point(0, 0);
            uscUpdater_Simulacao1.Name = "uscUpdater_Simulacao1";
            uscUpdater_Simulacao1.Size = new System.Drawing.Size(898, 325);
            uscUpdater_Simulacao1.TabIndex = 0;
            // 
            // xtraTabPage_Log
            // 
            xtraTabPage_Log.Controls.Add(uscUpdater_Log1);
            xtraTabPage_Log.Name = "xtraTabPage_Log";
            xtraTabPage_Log.Size = new System.Drawing.Size(898, 325);
            xtraTabPage_Log.Text = "Log";
            // 
            // uscUpdater_Log1
            // 
            uscUpdater_Log1.Dock = DockStyle.Fill;
            uscUpdater_Log1.Location = new System.Drawing.Point(0, 0);
            uscUpdater_Log1.Name = "uscUpdater_Log1";
            uscUpdater_Log1.Size = new System.Drawing.Size(898, 325);
            uscUpdater_Log1.TabIndex = 0;
            // 
            // uscUpdater
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(xtraTabControl_Updater);
            Controls.Add(uscUpdater_Base1);
            Controls.Add(ribbonControl_Procedures);
            Controls.Add(ribbonControl_Updater);
            Name = "uscUpdater";
            Size = new System.Drawing.Size(900, 700);
            ((System.ComponentModel.ISupportInitialize)ribbonControl_Updater).EndInit();
            ((System.ComponentModel.ISupportInitialize)ribbonControl_Procedures).EndInit();
            ((System.ComponentModel.ISupportInitialize)xtraTabControl_Updater).EndInit();
            xtraTabControl_Updater.ResumeLayout(false);
            xtraTabPage_Pendencias.ResumeLayout(false);
            xtraTabPage_Log.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }

        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl_Updater;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Conectar;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Editar_Conexoes;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Simular;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Atualizar;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Menus;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Fila;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Versoes;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Emergencial;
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
