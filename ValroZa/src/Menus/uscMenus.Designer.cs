namespace ValroZa.Menus
{
  partial class uscMenus
  {
    private System.ComponentModel.IContainer components = null;

    private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl_Menus;
    private DevExpress.XtraBars.BarButtonItem barButtonItem_Novo;
    private DevExpress.XtraBars.BarButtonItem barButtonItem_Mover;
    private DevExpress.XtraBars.BarButtonItem barButtonItem_Excluir;
    private DevExpress.XtraBars.BarButtonItem barButtonItem_Salvar;
    private DevExpress.XtraBars.BarButtonItem barButtonItem_Descartar;
    private DevExpress.XtraBars.BarButtonItem barButtonItem_Expandir;
    private DevExpress.XtraBars.BarButtonItem barButtonItem_Atualizar;
    private DevExpress.XtraBars.BarEditItem barEditItem_Esquema;
    private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repositoryItemImageComboBox_Esquema;
    private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage_Menus;
    private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_Esquema;
    private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_Menu;
    private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_Edicao;
    private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_Atualizar;

    private DevExpress.XtraEditors.SplitContainerControl splitContainerControl_Menus;
    private DevExpress.XtraTreeList.TreeList treeList_Menus;
    private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn_Nome;
    private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn_Classificacao;
    private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn_Pagina;

    private DevExpress.XtraEditors.SplitContainerControl splitContainerControl_Detalhe;
    private uscMenus_Menu uscMenus_Menu1;
    private DevExpress.XtraTab.XtraTabControl xtraTabControl_Detalhe;
    private DevExpress.XtraTab.XtraTabPage xtraTabPage_Diretivas;
    private uscMenus_Diretivas uscMenus_Diretivas1;
    private DevExpress.XtraTab.XtraTabPage xtraTabPage_Sem_Menu;
    private uscMenus_Diretivas uscMenus_Diretivas_Sem_Menu;
    private DevExpress.XtraTab.XtraTabPage xtraTabPage_Historico;
    private uscMenus_Historico uscMenus_Historico1;

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscMenus));
      ribbonControl_Menus = new DevExpress.XtraBars.Ribbon.RibbonControl();
      barButtonItem_Novo = new DevExpress.XtraBars.BarButtonItem();
      barButtonItem_Mover = new DevExpress.XtraBars.BarButtonItem();
      barButtonItem_Excluir = new DevExpress.XtraBars.BarButtonItem();
      barButtonItem_Salvar = new DevExpress.XtraBars.BarButtonItem();
      barButtonItem_Descartar = new DevExpress.XtraBars.BarButtonItem();
      barButtonItem_Expandir = new DevExpress.XtraBars.BarButtonItem();
      barButtonItem_Atualizar = new DevExpress.XtraBars.BarButtonItem();
      barEditItem_Esquema = new DevExpress.XtraBars.BarEditItem();
      repositoryItemImageComboBox_Esquema = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
      ribbonPage_Menus = new DevExpress.XtraBars.Ribbon.RibbonPage();
      ribbonPageGroup_Esquema = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
      ribbonPageGroup_Menu = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
      ribbonPageGroup_Edicao = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
      ribbonPageGroup_Atualizar = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
      splitContainerControl_Menus = new DevExpress.XtraEditors.SplitContainerControl();
      treeList_Menus = new DevExpress.XtraTreeList.TreeList();
      treeListColumn_Nome = new DevExpress.XtraTreeList.Columns.TreeListColumn();
      treeListColumn_Classificacao = new DevExpress.XtraTreeList.Columns.TreeListColumn();
      treeListColumn_Pagina = new DevExpress.XtraTreeList.Columns.TreeListColumn();
      splitContainerControl_Detalhe = new DevExpress.XtraEditors.SplitContainerControl();
      uscMenus_Menu1 = new uscMenus_Menu();
      xtraTabControl_Detalhe = new DevExpress.XtraTab.XtraTabControl();
      xtraTabPage_Diretivas = new DevExpress.XtraTab.XtraTabPage();
      uscMenus_Diretivas1 = new uscMenus_Diretivas();
      xtraTabPage_Sem_Menu = new DevExpress.XtraTab.XtraTabPage();
      uscMenus_Diretivas_Sem_Menu = new uscMenus_Diretivas();
      xtraTabPage_Historico = new DevExpress.XtraTab.XtraTabPage();
      uscMenus_Historico1 = new uscMenus_Historico();
      ((System.ComponentModel.ISupportInitialize)ribbonControl_Menus).BeginInit();
      ((System.ComponentModel.ISupportInitialize)repositoryItemImageComboBox_Esquema).BeginInit();
      ((System.ComponentModel.ISupportInitialize)splitContainerControl_Menus).BeginInit();
      ((System.ComponentModel.ISupportInitialize)splitContainerControl_Menus.Panel1).BeginInit();
      splitContainerControl_Menus.Panel1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)splitContainerControl_Menus.Panel2).BeginInit();
      splitContainerControl_Menus.Panel2.SuspendLayout();
      splitContainerControl_Menus.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)treeList_Menus).BeginInit();
      ((System.ComponentModel.ISupportInitialize)splitContainerControl_Detalhe).BeginInit();
      ((System.ComponentModel.ISupportInitialize)splitContainerControl_Detalhe.Panel1).BeginInit();
      splitContainerControl_Detalhe.Panel1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)splitContainerControl_Detalhe.Panel2).BeginInit();
      splitContainerControl_Detalhe.Panel2.SuspendLayout();
      splitContainerControl_Detalhe.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)xtraTabControl_Detalhe).BeginInit();
      xtraTabControl_Detalhe.SuspendLayout();
      xtraTabPage_Diretivas.SuspendLayout();
      xtraTabPage_Sem_Menu.SuspendLayout();
      xtraTabPage_Historico.SuspendLayout();
      SuspendLayout();
      // 
      // ribbonControl_Menus
      // 
      ribbonControl_Menus.AllowMinimizeRibbon = false;
      ribbonControl_Menus.DrawGroupCaptions = DevExpress.Utils.DefaultBoolean.False;
      ribbonControl_Menus.DrawGroupsBorderMode = DevExpress.Utils.DefaultBoolean.True;
      // 
      // 
      // 
      ribbonControl_Menus.ExpandCollapseItem.Id = 0;
      ribbonControl_Menus.Items.AddRange(new DevExpress.XtraBars.BarItem[] { ribbonControl_Menus.ExpandCollapseItem, barButtonItem_Novo, barButtonItem_Mover, barButtonItem_Excluir, barButtonItem_Salvar, barButtonItem_Descartar, barButtonItem_Expandir, barButtonItem_Atualizar, barEditItem_Esquema });
      ribbonControl_Menus.Location = new System.Drawing.Point(0, 0);
      ribbonControl_Menus.MaxItemId = 10;
      ribbonControl_Menus.Name = "ribbonControl_Menus";
      ribbonControl_Menus.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] { ribbonPage_Menus });
      ribbonControl_Menus.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { repositoryItemImageComboBox_Esquema });
      ribbonControl_Menus.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.Office2019;
      ribbonControl_Menus.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
      ribbonControl_Menus.ShowDisplayOptionsMenuButton = DevExpress.Utils.DefaultBoolean.False;
      ribbonControl_Menus.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.False;
      ribbonControl_Menus.ShowMoreCommandsButton = DevExpress.Utils.DefaultBoolean.False;
      ribbonControl_Menus.ShowPageHeadersInFormCaption = DevExpress.Utils.DefaultBoolean.False;
      ribbonControl_Menus.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.Show;
      ribbonControl_Menus.ShowQatLocationSelector = false;
      ribbonControl_Menus.ShowToolbarCustomizeItem = false;
      ribbonControl_Menus.Size = new System.Drawing.Size(1100, 57);
      ribbonControl_Menus.Toolbar.ShowCustomizeItem = false;
      ribbonControl_Menus.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
      // 
      // barButtonItem_Novo
      // 
      barButtonItem_Novo.Caption = "Novo Menu";
      barButtonItem_Novo.Hint = "Menu novo (grupo ou tela) abaixo do grupo focado, com a próxima classificação livre. Foque o pai antes, ou a raiz (o esquema) para o primeiro nível. Só grava ao Salvar";
      barButtonItem_Novo.Id = 1;
      barButtonItem_Novo.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("barButtonItem_Novo.ImageOptions.SvgImage");
      barButtonItem_Novo.Name = "barButtonItem_Novo";
      // 
      // barButtonItem_Mover
      // 
      barButtonItem_Mover.Caption = "Mover para...";
      barButtonItem_Mover.Hint = "Leva o menu focado, com os menus abaixo dele, para outro grupo: escolha o grupo e a classificação vem a próxima livre. Pede SIM digitado";
      barButtonItem_Mover.Id = 9;
      barButtonItem_Mover.Name = "barButtonItem_Mover";
      // 
      // barButtonItem_Excluir
      // 
      barButtonItem_Excluir.Caption = "Excluir";
      barButtonItem_Excluir.Hint = "Exclui o menu focado do catálogo. Só menu sem menus abaixo e sem diretiva ligada. Pede SIM digitado";
      barButtonItem_Excluir.Id = 3;
      barButtonItem_Excluir.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("barButtonItem_Excluir.ImageOptions.SvgImage");
      barButtonItem_Excluir.Name = "barButtonItem_Excluir";
      // 
      // barButtonItem_Salvar
      // 
      barButtonItem_Salvar.Caption = "Salvar";
      barButtonItem_Salvar.Hint = "Valida e grava o menu. Vale para todos os clientes na próxima atualização de cada base";
      barButtonItem_Salvar.Id = 4;
      barButtonItem_Salvar.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("barButtonItem_Salvar.ImageOptions.SvgImage");
      barButtonItem_Salvar.Name = "barButtonItem_Salvar";
      // 
      // barButtonItem_Descartar
      // 
      barButtonItem_Descartar.Caption = "Descartar";
      barButtonItem_Descartar.Hint = "Desfaz a edição e volta ao que está gravado. Menu novo ainda não salvo some";
      barButtonItem_Descartar.Id = 5;
      barButtonItem_Descartar.Name = "barButtonItem_Descartar";
      // 
      // barButtonItem_Expandir
      // 
      barButtonItem_Expandir.Caption = "Expandir Tudo";
      barButtonItem_Expandir.Hint = "Abre todos os grupos da árvore";
      barButtonItem_Expandir.Id = 6;
      barButtonItem_Expandir.Name = "barButtonItem_Expandir";
      // 
      // barButtonItem_Atualizar
      // 
      barButtonItem_Atualizar.Caption = "Atualizar";
      barButtonItem_Atualizar.Hint = "Relê os menus do esquema no catálogo do pool da CALTARIX Sistemas";
      barButtonItem_Atualizar.Id = 7;
      barButtonItem_Atualizar.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("barButtonItem_Atualizar.ImageOptions.SvgImage");
      barButtonItem_Atualizar.Name = "barButtonItem_Atualizar";
      // 
      // barEditItem_Esquema
      // 
      barEditItem_Esquema.Caption = "Esquema";
      barEditItem_Esquema.Edit = repositoryItemImageComboBox_Esquema;
      barEditItem_Esquema.EditWidth = 220;
      barEditItem_Esquema.Hint = "Esquema de menu do catálogo: o menu principal do ATMOS, Sistema, Painéis em Tela Cheia ou WebATMOS";
      barEditItem_Esquema.Id = 8;
      barEditItem_Esquema.Name = "barEditItem_Esquema";
      // 
      // repositoryItemImageComboBox_Esquema
      // 
      repositoryItemImageComboBox_Esquema.AutoHeight = false;
      repositoryItemImageComboBox_Esquema.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
      repositoryItemImageComboBox_Esquema.Name = "repositoryItemImageComboBox_Esquema";
      repositoryItemImageComboBox_Esquema.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
      // 
      // ribbonPage_Menus
      // 
      ribbonPage_Menus.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] { ribbonPageGroup_Esquema, ribbonPageGroup_Menu, ribbonPageGroup_Edicao, ribbonPageGroup_Atualizar });
      ribbonPage_Menus.Name = "ribbonPage_Menus";
      ribbonPage_Menus.Text = "Principal";
      // 
      // ribbonPageGroup_Esquema
      // 
      ribbonPageGroup_Esquema.ItemLinks.Add(barEditItem_Esquema);
      ribbonPageGroup_Esquema.Name = "ribbonPageGroup_Esquema";
      ribbonPageGroup_Esquema.Text = "Esquema";
      // 
      // ribbonPageGroup_Menu
      // 
      ribbonPageGroup_Menu.ItemLinks.Add(barButtonItem_Novo);
      ribbonPageGroup_Menu.ItemLinks.Add(barButtonItem_Mover);
      ribbonPageGroup_Menu.ItemLinks.Add(barButtonItem_Excluir);
      ribbonPageGroup_Menu.Name = "ribbonPageGroup_Menu";
      ribbonPageGroup_Menu.Text = "Menu";
      // 
      // ribbonPageGroup_Edicao
      // 
      ribbonPageGroup_Edicao.ItemLinks.Add(barButtonItem_Salvar);
      ribbonPageGroup_Edicao.ItemLinks.Add(barButtonItem_Descartar);
      ribbonPageGroup_Edicao.Name = "ribbonPageGroup_Edicao";
      ribbonPageGroup_Edicao.Text = "Edicao";
      // 
      // ribbonPageGroup_Atualizar
      // 
      ribbonPageGroup_Atualizar.ItemLinks.Add(barButtonItem_Expandir);
      ribbonPageGroup_Atualizar.ItemLinks.Add(barButtonItem_Atualizar);
      ribbonPageGroup_Atualizar.Name = "ribbonPageGroup_Atualizar";
      ribbonPageGroup_Atualizar.Text = "Atualizar";
      // 
      // splitContainerControl_Menus
      // 
      splitContainerControl_Menus.Dock = System.Windows.Forms.DockStyle.Fill;
      splitContainerControl_Menus.Location = new System.Drawing.Point(0, 57);
      splitContainerControl_Menus.Name = "splitContainerControl_Menus";
      // 
      // splitContainerControl_Menus.Panel1
      // 
      splitContainerControl_Menus.Panel1.Controls.Add(treeList_Menus);
      splitContainerControl_Menus.Panel1.Text = "Panel1";
      // 
      // splitContainerControl_Menus.Panel2
      // 
      splitContainerControl_Menus.Panel2.Controls.Add(splitContainerControl_Detalhe);
      splitContainerControl_Menus.Panel2.Text = "Panel2";
      splitContainerControl_Menus.Size = new System.Drawing.Size(1100, 643);
      splitContainerControl_Menus.SplitterPosition = 450;
      splitContainerControl_Menus.TabIndex = 1;
      // 
      // treeList_Menus
      // 
      treeList_Menus.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] { treeListColumn_Nome, treeListColumn_Classificacao, treeListColumn_Pagina });
      treeList_Menus.Dock = System.Windows.Forms.DockStyle.Fill;
      treeList_Menus.Location = new System.Drawing.Point(0, 0);
      treeList_Menus.Name = "treeList_Menus";
      treeList_Menus.OptionsBehavior.Editable = false;
      treeList_Menus.OptionsFind.AllowIncrementalSearch = true;
      treeList_Menus.OptionsFind.ExpandNodesOnIncrementalSearch = true;
      treeList_Menus.OptionsView.ShowIndicator = false;
      treeList_Menus.Size = new System.Drawing.Size(450, 643);
      treeList_Menus.TabIndex = 0;
      // 
      // treeListColumn_Nome
      // 
      treeListColumn_Nome.Caption = "Menu";
      treeListColumn_Nome.FieldName = "Nome";
      treeListColumn_Nome.Name = "treeListColumn_Nome";
      treeListColumn_Nome.Visible = true;
      treeListColumn_Nome.VisibleIndex = 0;
      treeListColumn_Nome.Width = 240;
      // 
      // treeListColumn_Classificacao
      // 
      treeListColumn_Classificacao.Caption = "Classificação";
      treeListColumn_Classificacao.FieldName = "Classificacao";
      treeListColumn_Classificacao.Name = "treeListColumn_Classificacao";
      treeListColumn_Classificacao.Visible = true;
      treeListColumn_Classificacao.VisibleIndex = 1;
      treeListColumn_Classificacao.Width = 90;
      // 
      // treeListColumn_Pagina
      // 
      treeListColumn_Pagina.Caption = "Tela";
      treeListColumn_Pagina.FieldName = "Pagina";
      treeListColumn_Pagina.Name = "treeListColumn_Pagina";
      treeListColumn_Pagina.Visible = true;
      treeListColumn_Pagina.VisibleIndex = 2;
      treeListColumn_Pagina.Width = 120;
      // 
      // splitContainerControl_Detalhe
      // 
      splitContainerControl_Detalhe.Dock = System.Windows.Forms.DockStyle.Fill;
      splitContainerControl_Detalhe.Horizontal = false;
      splitContainerControl_Detalhe.Location = new System.Drawing.Point(0, 0);
      splitContainerControl_Detalhe.Name = "splitContainerControl_Detalhe";
      // 
      // splitContainerControl_Detalhe.Panel1
      // 
      splitContainerControl_Detalhe.Panel1.Controls.Add(uscMenus_Menu1);
      splitContainerControl_Detalhe.Panel1.Text = "Panel1";
      // 
      // splitContainerControl_Detalhe.Panel2
      // 
      splitContainerControl_Detalhe.Panel2.Controls.Add(xtraTabControl_Detalhe);
      splitContainerControl_Detalhe.Panel2.Text = "Panel2";
      splitContainerControl_Detalhe.Size = new System.Drawing.Size(640, 643);
      splitContainerControl_Detalhe.SplitterPosition = 300;
      splitContainerControl_Detalhe.TabIndex = 0;
      // 
      // uscMenus_Menu1
      // 
      uscMenus_Menu1.Dock = System.Windows.Forms.DockStyle.Fill;
      uscMenus_Menu1.Location = new System.Drawing.Point(0, 0);
      uscMenus_Menu1.Name = "uscMenus_Menu1";
      uscMenus_Menu1.Size = new System.Drawing.Size(640, 300);
      uscMenus_Menu1.TabIndex = 0;
      // 
      // xtraTabControl_Detalhe
      // 
      xtraTabControl_Detalhe.Dock = System.Windows.Forms.DockStyle.Fill;
      xtraTabControl_Detalhe.Location = new System.Drawing.Point(0, 0);
      xtraTabControl_Detalhe.Name = "xtraTabControl_Detalhe";
      xtraTabControl_Detalhe.SelectedTabPage = xtraTabPage_Diretivas;
      xtraTabControl_Detalhe.Size = new System.Drawing.Size(640, 333);
      xtraTabControl_Detalhe.TabIndex = 0;
      xtraTabControl_Detalhe.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] { xtraTabPage_Diretivas, xtraTabPage_Sem_Menu, xtraTabPage_Historico });
      // 
      // xtraTabPage_Diretivas
      // 
      xtraTabPage_Diretivas.Controls.Add(uscMenus_Diretivas1);
      xtraTabPage_Diretivas.Name = "xtraTabPage_Diretivas";
      xtraTabPage_Diretivas.Size = new System.Drawing.Size(638, 308);
      xtraTabPage_Diretivas.Text = "Diretivas do Menu";
      // 
      // uscMenus_Diretivas1
      // 
      uscMenus_Diretivas1.Dock = System.Windows.Forms.DockStyle.Fill;
      uscMenus_Diretivas1.Location = new System.Drawing.Point(0, 0);
      uscMenus_Diretivas1.Name = "uscMenus_Diretivas1";
      uscMenus_Diretivas1.Size = new System.Drawing.Size(638, 308);
      uscMenus_Diretivas1.TabIndex = 0;
      // 
      // xtraTabPage_Sem_Menu
      // 
      xtraTabPage_Sem_Menu.Controls.Add(uscMenus_Diretivas_Sem_Menu);
      xtraTabPage_Sem_Menu.Name = "xtraTabPage_Sem_Menu";
      xtraTabPage_Sem_Menu.Size = new System.Drawing.Size(638, 308);
      xtraTabPage_Sem_Menu.Text = "Diretivas sem Menu";
      // 
      // uscMenus_Diretivas_Sem_Menu
      // 
      uscMenus_Diretivas_Sem_Menu.Dock = System.Windows.Forms.DockStyle.Fill;
      uscMenus_Diretivas_Sem_Menu.Location = new System.Drawing.Point(0, 0);
      uscMenus_Diretivas_Sem_Menu.Name = "uscMenus_Diretivas_Sem_Menu";
      uscMenus_Diretivas_Sem_Menu.Size = new System.Drawing.Size(638, 308);
      uscMenus_Diretivas_Sem_Menu.TabIndex = 0;
      // 
      // xtraTabPage_Historico
      // 
      xtraTabPage_Historico.Controls.Add(uscMenus_Historico1);
      xtraTabPage_Historico.Name = "xtraTabPage_Historico";
      xtraTabPage_Historico.Size = new System.Drawing.Size(638, 308);
      xtraTabPage_Historico.Text = "Histórico do Menu";
      // 
      // uscMenus_Historico1
      // 
      uscMenus_Historico1.Dock = System.Windows.Forms.DockStyle.Fill;
      uscMenus_Historico1.Location = new System.Drawing.Point(0, 0);
      uscMenus_Historico1.Name = "uscMenus_Historico1";
      uscMenus_Historico1.Size = new System.Drawing.Size(638, 308);
      uscMenus_Historico1.TabIndex = 0;
      // 
      // uscMenus
      // 
      AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      Controls.Add(splitContainerControl_Menus);
      Controls.Add(ribbonControl_Menus);
      Name = "uscMenus";
      Size = new System.Drawing.Size(1100, 700);
      ((System.ComponentModel.ISupportInitialize)ribbonControl_Menus).EndInit();
      ((System.ComponentModel.ISupportInitialize)repositoryItemImageComboBox_Esquema).EndInit();
      ((System.ComponentModel.ISupportInitialize)splitContainerControl_Menus.Panel1).EndInit();
      splitContainerControl_Menus.Panel1.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)splitContainerControl_Menus.Panel2).EndInit();
      splitContainerControl_Menus.Panel2.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)splitContainerControl_Menus).EndInit();
      splitContainerControl_Menus.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)treeList_Menus).EndInit();
      ((System.ComponentModel.ISupportInitialize)splitContainerControl_Detalhe.Panel1).EndInit();
      splitContainerControl_Detalhe.Panel1.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)splitContainerControl_Detalhe.Panel2).EndInit();
      splitContainerControl_Detalhe.Panel2.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)splitContainerControl_Detalhe).EndInit();
      splitContainerControl_Detalhe.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)xtraTabControl_Detalhe).EndInit();
      xtraTabControl_Detalhe.ResumeLayout(false);
      xtraTabPage_Diretivas.ResumeLayout(false);
      xtraTabPage_Sem_Menu.ResumeLayout(false);
      xtraTabPage_Historico.ResumeLayout(false);
      ResumeLayout(false);
      PerformLayout();
    }

    #endregion
  }
}
