namespace BriveVan.Compras.Cotacao_Online
{
    partial class uscCotacao_Online_Participante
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
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscCotacao_Online_Participante));
            layoutControl_Principal = new DevExpress.XtraLayout.LayoutControl();
            gridControl_Participantes = new DevExpress.XtraGrid.GridControl();
            gridView_Participantes = new DevExpress.XtraGrid.Views.Grid.GridView();
            gridColumn12 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn13 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn14 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn15 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn16 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn17 = new DevExpress.XtraGrid.Columns.GridColumn();
            Root = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            caltarixFormularios = new BriveVan.Componentes.CALTARIXFormularios.CALTARIXFormularios(components);
            ribbonControl = new DevExpress.XtraBars.Ribbon.RibbonControl();
            barButtonItem_Adicionar_Avulso = new DevExpress.XtraBars.BarButtonItem();
            barButtonItem_Remover_Selecionado = new DevExpress.XtraBars.BarButtonItem();
            barButtonItem_Adicionar_Tipo = new DevExpress.XtraBars.BarButtonItem();
            barButtonItem_Remover_Todos = new DevExpress.XtraBars.BarButtonItem();
            barButtonItem_Novo_Fornecedor = new DevExpress.XtraBars.BarButtonItem();
            ribbonPage_Principal = new DevExpress.XtraBars.Ribbon.RibbonPage();
            ribbonPageGroup_Relacao = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            barButtonItem_Imprimir = new DevExpress.XtraBars.BarButtonItem();
            ((System.ComponentModel.ISupportInitialize)layoutControl_Principal).BeginInit();
            layoutControl_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)gridControl_Participantes).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridView_Participantes).BeginInit();
            ((System.ComponentModel.ISupportInitialize)Root).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ribbonControl).BeginInit();
            SuspendLayout();
            // 
            // layoutControl_Principal
            // 
            layoutControl_Principal.Controls.Add(gridControl_Participantes);
            layoutControl_Principal.Dock = System.Windows.Forms.DockStyle.Fill;
            layoutControl_Principal.Location = new System.Drawing.Point(0, 109);
            layoutControl_Principal.Name = "layoutControl_Principal";
            layoutControl_Principal.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1270, 219, 650, 400);
            layoutControl_Principal.Root = Root;
            layoutControl_Principal.Size = new System.Drawing.Size(974, 421);
            layoutControl_Principal.TabIndex = 0;
            layoutControl_Principal.Text = "layoutControl1";
            // 
            // gridControl_Participantes
            //
            gridControl_Participantes.Location = new System.Drawing.Point(2, 2);
            gridControl_Participantes.MainView = gridView_Participantes;
            gridControl_Participantes.Name = "gridControl_Participantes";
            gridControl_Participantes.Size = new System.Drawing.Size(970, 417);
            gridControl_Participantes.TabIndex = 16;
            gridControl_Participantes.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView_Participantes });
            //
            // gridView_Participantes
            //
            gridView_Participantes.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { gridColumn12, gridColumn13, gridColumn14, gridColumn15, gridColumn16, gridColumn17 });
            gridView_Participantes.GridControl = gridControl_Participantes;
            gridView_Participantes.Name = "gridView_Participantes";
            // 
            // gridColumn12
            //
            gridColumn12.AppearanceCell.Options.UseTextOptions = true;
            gridColumn12.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn12.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn12.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn12.Caption = "Código";
            gridColumn12.FieldName = "Codigo";
            gridColumn12.Name = "gridColumn12";
            gridColumn12.OptionsColumn.FixedWidth = true;
            gridColumn12.Visible = true;
            gridColumn12.VisibleIndex = 0;
            //
            // gridColumn13
            //
            gridColumn13.Caption = "Fantasia";
            gridColumn13.FieldName = "Fantasia";
            gridColumn13.Name = "gridColumn13";
            gridColumn13.Visible = true;
            gridColumn13.VisibleIndex = 1;
            gridColumn13.Width = 283;
            //
            // gridColumn14
            //
            gridColumn14.Caption = "Razão Social";
            gridColumn14.FieldName = "Razao_Social";
            gridColumn14.Name = "gridColumn14";
            gridColumn14.Visible = true;
            gridColumn14.VisibleIndex = 2;
            gridColumn14.Width = 287;
            //
            // gridColumn15
            //
            gridColumn15.AppearanceCell.Options.UseTextOptions = true;
            gridColumn15.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn15.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn15.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn15.Caption = "UF";
            gridColumn15.FieldName = "UF";
            gridColumn15.Name = "gridColumn15";
            gridColumn15.OptionsColumn.FixedWidth = true;
            gridColumn15.Visible = true;
            gridColumn15.VisibleIndex = 3;
            gridColumn15.Width = 50;
            //
            // gridColumn16
            //
            gridColumn16.AppearanceCell.Options.UseTextOptions = true;
            gridColumn16.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn16.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn16.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn16.Caption = "Email Participantes";
            gridColumn16.FieldName = "Email";
            gridColumn16.Name = "gridColumn16";
            gridColumn16.OptionsColumn.FixedWidth = true;
            gridColumn16.Visible = true;
            gridColumn16.VisibleIndex = 4;
            gridColumn16.Width = 180;
            //
            // gridColumn17
            //
            gridColumn17.Caption = "ID";
            gridColumn17.FieldName = "ID";
            gridColumn17.Name = "gridColumn17";
            //
            // Root
            //
            Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            Root.GroupBordersVisible = false;
            Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem1 });
            Root.Name = "Root";
            Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            Root.Size = new System.Drawing.Size(974, 421);
            Root.TextVisible = false;
            //
            // layoutControlItem1
            //
            layoutControlItem1.Control = gridControl_Participantes;
            layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            layoutControlItem1.Name = "layoutControlItem1";
            layoutControlItem1.Size = new System.Drawing.Size(974, 421);
            layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem1.TextVisible = false;
            // 
            // ribbonControl
            // 
            ribbonControl.AllowMinimizeRibbon = false;
            ribbonControl.DrawGroupCaptions = DevExpress.Utils.DefaultBoolean.False;
            ribbonControl.DrawGroupsBorderMode = DevExpress.Utils.DefaultBoolean.True;
            ribbonControl.ExpandCollapseItem.Id = 0;
            ribbonControl.Items.AddRange(new DevExpress.XtraBars.BarItem[] { ribbonControl.ExpandCollapseItem, ribbonControl.SearchEditItem, barButtonItem_Adicionar_Avulso, barButtonItem_Remover_Selecionado, barButtonItem_Adicionar_Tipo, barButtonItem_Remover_Todos, barButtonItem_Novo_Fornecedor, barButtonItem_Imprimir });
            ribbonControl.Location = new System.Drawing.Point(0, 0);
            ribbonControl.MaxItemId = 9;
            ribbonControl.Name = "ribbonControl";
            ribbonControl.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] { ribbonPage_Principal });
            ribbonControl.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
            ribbonControl.ShowDisplayOptionsMenuButton = DevExpress.Utils.DefaultBoolean.False;
            ribbonControl.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.False;
            ribbonControl.ShowMoreCommandsButton = DevExpress.Utils.DefaultBoolean.False;
            ribbonControl.ShowPageHeadersInFormCaption = DevExpress.Utils.DefaultBoolean.False;
            ribbonControl.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.Show;
            ribbonControl.ShowQatLocationSelector = false;
            ribbonControl.ShowToolbarCustomizeItem = false;
            ribbonControl.Size = new System.Drawing.Size(974, 109);
            ribbonControl.Toolbar.ShowCustomizeItem = false;
            ribbonControl.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
            // 
            // barButtonItem_Adicionar_Avulso
            // 
            barButtonItem_Adicionar_Avulso.Caption = "Adicionar Avulso";
            barButtonItem_Adicionar_Avulso.Id = 3;
            barButtonItem_Adicionar_Avulso.Name = "barButtonItem_Adicionar_Avulso";
            // 
            // barButtonItem_Remover_Selecionado
            // 
            barButtonItem_Remover_Selecionado.Caption = "Remover Selecionado";
            barButtonItem_Remover_Selecionado.Id = 4;
            barButtonItem_Remover_Selecionado.Name = "barButtonItem_Remover_Selecionado";
            // 
            // barButtonItem_Adicionar_Tipo
            // 
            barButtonItem_Adicionar_Tipo.Caption = "Adicionar pelo\r\nTipo do Item";
            barButtonItem_Adicionar_Tipo.Id = 5;
            barButtonItem_Adicionar_Tipo.Name = "barButtonItem_Adicionar_Tipo";
            // 
            // barButtonItem_Remover_Todos
            // 
            barButtonItem_Remover_Todos.Caption = "Remover Todos";
            barButtonItem_Remover_Todos.Id = 6;
            barButtonItem_Remover_Todos.Name = "barButtonItem_Remover_Todos";
            // 
            // barButtonItem_Novo_Fornecedor
            // 
            barButtonItem_Novo_Fornecedor.Caption = "Cadastrar Fornecedor";
            barButtonItem_Novo_Fornecedor.Id = 7;
            barButtonItem_Novo_Fornecedor.Name = "barButtonItem_Novo_Fornecedor";
            // 
            // ribbonPage_Principal
            // 
            ribbonPage_Principal.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] { ribbonPageGroup_Relacao, ribbonPageGroup1 });
            ribbonPage_Principal.Name = "ribbonPage_Principal";
            ribbonPage_Principal.Text = "Principal";
            // 
            // ribbonPageGroup_Relacao
            // 
            ribbonPageGroup_Relacao.ItemLinks.Add(barButtonItem_Adicionar_Avulso);
            ribbonPageGroup_Relacao.ItemLinks.Add(barButtonItem_Adicionar_Tipo);
            ribbonPageGroup_Relacao.ItemLinks.Add(barButtonItem_Remover_Selecionado);
            ribbonPageGroup_Relacao.ItemLinks.Add(barButtonItem_Remover_Todos);
            ribbonPageGroup_Relacao.Name = "ribbonPageGroup_Relacao";
            ribbonPageGroup_Relacao.Text = "ribbonPageGroup1";
            // 
            // ribbonPageGroup1
            // 
            ribbonPageGroup1.ItemLinks.Add(barButtonItem_Novo_Fornecedor);
            ribbonPageGroup1.ItemLinks.Add(barButtonItem_Imprimir);
            ribbonPageGroup1.Name = "ribbonPageGroup1";
            ribbonPageGroup1.Text = "ribbonPageGroup1";
            // 
            // barButtonItem_Imprimir
            // 
            barButtonItem_Imprimir.Caption = "Imprimir Selecionado";
            barButtonItem_Imprimir.Id = 8;
            barButtonItem_Imprimir.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("barButtonItem_Imprimir.ImageOptions.SvgImage");
            barButtonItem_Imprimir.Name = "barButtonItem_Imprimir";
            // 
            // uscCotacao_Online_Participante
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(layoutControl_Principal);
            Controls.Add(ribbonControl);
            Name = "uscCotacao_Online_Participante";
            Size = new System.Drawing.Size(974, 530);
            ((System.ComponentModel.ISupportInitialize)layoutControl_Principal).EndInit();
            layoutControl_Principal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)gridControl_Participantes).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridView_Participantes).EndInit();
            ((System.ComponentModel.ISupportInitialize)Root).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).EndInit();
            ((System.ComponentModel.ISupportInitialize)ribbonControl).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl_Principal;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraGrid.GridControl gridControl_Participantes;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Participantes;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn12;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn13;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn14;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn15;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn17;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private BriveVan.Componentes.CALTARIXFormularios.CALTARIXFormularios caltarixFormularios;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn16;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Adicionar_Avulso;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Remover_Selecionado;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Adicionar_Tipo;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Remover_Todos;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Novo_Fornecedor;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage_Principal;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_Relacao;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Imprimir;

    }
}
