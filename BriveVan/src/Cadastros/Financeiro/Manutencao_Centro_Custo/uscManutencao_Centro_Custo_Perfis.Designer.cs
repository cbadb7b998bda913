namespace BriveVan.Cadastros.Financeiro.Manutencao_Centro_Custo
{
    partial class uscManutencao_Centro_Custo_Perfis
    {
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.LabelControl labelControl_Informativo;
        private DevExpress.XtraEditors.PanelControl panelControl_Comandos;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Atualizar;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Excluir;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Alterar;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Novo;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl_Principal;
        private DevExpress.XtraGrid.GridControl gridControl_Perfis;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Perfis;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Perfil_Nome;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Perfil_Itens;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Perfil_Soma;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Perfil_Situacao;
        private DevExpress.XtraGrid.GridControl gridControl_Itens;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Itens;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Item_Classificacao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Item_Centro;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Item_Percentual;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscManutencao_Centro_Custo_Perfis));
            this.labelControl_Informativo = new DevExpress.XtraEditors.LabelControl();
            this.panelControl_Comandos = new DevExpress.XtraEditors.PanelControl();
            this.simpleButton_Atualizar = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Excluir = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Alterar = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Novo = new DevExpress.XtraEditors.SimpleButton();
            this.splitContainerControl_Principal = new DevExpress.XtraEditors.SplitContainerControl();
            this.gridControl_Perfis = new DevExpress.XtraGrid.GridControl();
            this.gridView_Perfis = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Perfil_Nome = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Perfil_Itens = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Perfil_Soma = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Perfil_Situacao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridControl_Itens = new DevExpress.XtraGrid.GridControl();
            this.gridView_Itens = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Item_Classificacao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Item_Centro = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Item_Percentual = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Comandos)).BeginInit();
            this.panelControl_Comandos.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Principal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Principal.Panel1)).BeginInit();
            this.splitContainerControl_Principal.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Principal.Panel2)).BeginInit();
            this.splitContainerControl_Principal.Panel2.SuspendLayout();
            this.splitContainerControl_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Perfis)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Perfis)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Itens)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Itens)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl_Informativo
            // 
            this.labelControl_Informativo.Appearance.Options.UseTextOptions = true;
            this.labelControl_Informativo.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControl_Informativo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl_Informativo.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.labelControl_Informativo.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelControl_Informativo.Location = new System.Drawing.Point(0, 0);
            this.labelControl_Informativo.Name = "labelControl_Informativo";
            this.labelControl_Informativo.Padding = new System.Windows.Forms.Padding(6);
            this.labelControl_Informativo.Size = new System.Drawing.Size(860, 40);
            this.labelControl_Informativo.TabIndex = 0;
            this.labelControl_Informativo.Text = "Os perfis são aplicados na tela de rateio dos agendamentos. Cada perfil tem itens " +
    "com um percentual, e a soma dos itens tem que ser 100% (com até 3 casas decimai" +
    "s, tipo 33,333). Aplicar o perfil preenche os quatro centros do rateio. Os títul" +
    "os já lançados com um perfil continuam iguais depois de alterar ou excluir o pe" +
    "rfil.";
            // 
            // panelControl_Comandos
            // 
            this.panelControl_Comandos.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_Comandos.Controls.Add(this.simpleButton_Atualizar);
            this.panelControl_Comandos.Controls.Add(this.simpleButton_Excluir);
            this.panelControl_Comandos.Controls.Add(this.simpleButton_Alterar);
            this.panelControl_Comandos.Controls.Add(this.simpleButton_Novo);
            this.panelControl_Comandos.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl_Comandos.Location = new System.Drawing.Point(0, 40);
            this.panelControl_Comandos.Name = "panelControl_Comandos";
            this.panelControl_Comandos.Padding = new System.Windows.Forms.Padding(2);
            this.panelControl_Comandos.Size = new System.Drawing.Size(860, 38);
            this.panelControl_Comandos.TabIndex = 1;
            // 
            // simpleButton_Atualizar
            // 
            this.simpleButton_Atualizar.Dock = System.Windows.Forms.DockStyle.Left;
            this.simpleButton_Atualizar.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Atualizar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Atualizar.ImageOptions.SvgImage")));
            this.simpleButton_Atualizar.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.simpleButton_Atualizar.Location = new System.Drawing.Point(362, 2);
            this.simpleButton_Atualizar.Name = "simpleButton_Atualizar";
            this.simpleButton_Atualizar.Size = new System.Drawing.Size(120, 34);
            this.simpleButton_Atualizar.TabIndex = 3;
            this.simpleButton_Atualizar.Text = "Atualizar";
            // 
            // simpleButton_Excluir
            // 
            this.simpleButton_Excluir.Dock = System.Windows.Forms.DockStyle.Left;
            this.simpleButton_Excluir.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Excluir.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Excluir.ImageOptions.SvgImage")));
            this.simpleButton_Excluir.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.simpleButton_Excluir.Location = new System.Drawing.Point(242, 2);
            this.simpleButton_Excluir.Name = "simpleButton_Excluir";
            this.simpleButton_Excluir.Size = new System.Drawing.Size(120, 34);
            this.simpleButton_Excluir.TabIndex = 2;
            this.simpleButton_Excluir.Text = "Excluir Perfil";
            // 
            // simpleButton_Alterar
            // 
            this.simpleButton_Alterar.Dock = System.Windows.Forms.DockStyle.Left;
            this.simpleButton_Alterar.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Alterar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Alterar.ImageOptions.SvgImage")));
            this.simpleButton_Alterar.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.simpleButton_Alterar.Location = new System.Drawing.Point(122, 2);
            this.simpleButton_Alterar.Name = "simpleButton_Alterar";
            this.simpleButton_Alterar.Size = new System.Drawing.Size(120, 34);
            this.simpleButton_Alterar.TabIndex = 1;
            this.simpleButton_Alterar.Text = "Alterar Perfil";
            // 
            // simpleButton_Novo
            // 
            this.simpleButton_Novo.Dock = System.Windows.Forms.DockStyle.Left;
            this.simpleButton_Novo.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Novo.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Novo.ImageOptions.SvgImage")));
            this.simpleButton_Novo.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.simpleButton_Novo.Location = new System.Drawing.Point(2, 2);
            this.simpleButton_Novo.Name = "simpleButton_Novo";
            this.simpleButton_Novo.Size = new System.Drawing.Size(120, 34);
            this.simpleButton_Novo.TabIndex = 0;
            this.simpleButton_Novo.Text = "Novo Perfil";
            // 
            // splitContainerControl_Principal
            // 
            this.splitContainerControl_Principal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl_Principal.Location = new System.Drawing.Point(0, 78);
            this.splitContainerControl_Principal.Name = "splitContainerControl_Principal";
            this.splitContainerControl_Principal.Panel1.Controls.Add(this.gridControl_Perfis);
            this.splitContainerControl_Principal.Panel1.Text = "Panel1";
            this.splitContainerControl_Principal.Panel2.Controls.Add(this.gridControl_Itens);
            this.splitContainerControl_Principal.Panel2.Text = "Panel2";
            this.splitContainerControl_Principal.Size = new System.Drawing.Size(860, 372);
            this.splitContainerControl_Principal.SplitterPosition = 420;
            this.splitContainerControl_Principal.TabIndex = 2;
            this.splitContainerControl_Principal.Text = "splitContainerControl_Principal";
            // 
            // gridControl_Perfis
            // 
            this.gridControl_Perfis.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Perfis.Location = new System.Drawing.Point(0, 0);
            this.gridControl_Perfis.MainView = this.gridView_Perfis;
            this.gridControl_Perfis.Name = "gridControl_Perfis";
            this.gridControl_Perfis.Size = new System.Drawing.Size(420, 372);
            this.gridControl_Perfis.TabIndex = 0;
            this.gridControl_Perfis.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Perfis});
            // 
            // gridView_Perfis
            // 
            this.gridView_Perfis.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Perfil_Nome,
            this.gridColumn_Perfil_Itens,
            this.gridColumn_Perfil_Soma,
            this.gridColumn_Perfil_Situacao});
            this.gridView_Perfis.GridControl = this.gridControl_Perfis;
            this.gridView_Perfis.Name = "gridView_Perfis";
            // 
            // gridColumn_Perfil_Nome
            // 
            this.gridColumn_Perfil_Nome.Caption = "Perfil";
            this.gridColumn_Perfil_Nome.FieldName = "cctpl_nome";
            this.gridColumn_Perfil_Nome.Name = "gridColumn_Perfil_Nome";
            this.gridColumn_Perfil_Nome.Visible = true;
            this.gridColumn_Perfil_Nome.VisibleIndex = 0;
            this.gridColumn_Perfil_Nome.Width = 180;
            // 
            // gridColumn_Perfil_Itens
            // 
            this.gridColumn_Perfil_Itens.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Perfil_Itens.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Perfil_Itens.Caption = "Centros";
            this.gridColumn_Perfil_Itens.FieldName = "Itens";
            this.gridColumn_Perfil_Itens.Name = "gridColumn_Perfil_Itens";
            this.gridColumn_Perfil_Itens.Visible = true;
            this.gridColumn_Perfil_Itens.VisibleIndex = 1;
            this.gridColumn_Perfil_Itens.Width = 60;
            // 
            // gridColumn_Perfil_Soma
            // 
            this.gridColumn_Perfil_Soma.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Perfil_Soma.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Perfil_Soma.Caption = "Soma (%)";
            this.gridColumn_Perfil_Soma.DisplayFormat.FormatString = "N2";
            this.gridColumn_Perfil_Soma.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Perfil_Soma.FieldName = "Soma";
            this.gridColumn_Perfil_Soma.Name = "gridColumn_Perfil_Soma";
            this.gridColumn_Perfil_Soma.Visible = true;
            this.gridColumn_Perfil_Soma.VisibleIndex = 2;
            this.gridColumn_Perfil_Soma.Width = 70;
            // 
            // gridColumn_Perfil_Situacao
            // 
            this.gridColumn_Perfil_Situacao.Caption = "Situação";
            this.gridColumn_Perfil_Situacao.FieldName = "Situacao";
            this.gridColumn_Perfil_Situacao.Name = "gridColumn_Perfil_Situacao";
            this.gridColumn_Perfil_Situacao.Visible = true;
            this.gridColumn_Perfil_Situacao.VisibleIndex = 3;
            this.gridColumn_Perfil_Situacao.Width = 150;
            // 
            // gridControl_Itens
            // 
            this.gridControl_Itens.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Itens.Location = new System.Drawing.Point(0, 0);
            this.gridControl_Itens.MainView = this.gridView_Itens;
            this.gridControl_Itens.Name = "gridControl_Itens";
            this.gridControl_Itens.Size = new System.Drawing.Size(430, 372);
            this.gridControl_Itens.TabIndex = 0;
            this.gridControl_Itens.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Itens});
            // 
            // gridView_Itens
            // 
            this.gridView_Itens.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Item_Classificacao,
            this.gridColumn_Item_Centro,
            this.gridColumn_Item_Percentual});
            this.gridView_Itens.GridControl = this.gridControl_Itens;
            this.gridView_Itens.Name = "gridView_Itens";
            // 
            // gridColumn_Item_Classificacao
            // 
            this.gridColumn_Item_Classificacao.Caption = "Classificação";
            this.gridColumn_Item_Classificacao.FieldName = "Classificacao";
            this.gridColumn_Item_Classificacao.Name = "gridColumn_Item_Classificacao";
            this.gridColumn_Item_Classificacao.Visible = true;
            this.gridColumn_Item_Classificacao.VisibleIndex = 0;
            this.gridColumn_Item_Classificacao.Width = 90;
            // 
            // gridColumn_Item_Centro
            // 
            this.gridColumn_Item_Centro.Caption = "Centro de Custo";
            this.gridColumn_Item_Centro.FieldName = "Centro";
            this.gridColumn_Item_Centro.Name = "gridColumn_Item_Centro";
            this.gridColumn_Item_Centro.Visible = true;
            this.gridColumn_Item_Centro.VisibleIndex = 1;
            this.gridColumn_Item_Centro.Width = 230;
            // 
            // gridColumn_Item_Percentual
            // 
            this.gridColumn_Item_Percentual.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Item_Percentual.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Item_Percentual.Caption = "Percentual (%)";
            this.gridColumn_Item_Percentual.DisplayFormat.FormatString = "N2";
            this.gridColumn_Item_Percentual.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Item_Percentual.FieldName = "cctpi_percentual";
            this.gridColumn_Item_Percentual.Name = "gridColumn_Item_Percentual";
            this.gridColumn_Item_Percentual.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "cctpi_percentual", "{0:N2}")});
            this.gridColumn_Item_Percentual.Visible = true;
            this.gridColumn_Item_Percentual.VisibleIndex = 2;
            this.gridColumn_Item_Percentual.Width = 90;
            // 
            // uscManutencao_Centro_Custo_Perfis
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainerControl_Principal);
            this.Controls.Add(this.panelControl_Comandos);
            this.Controls.Add(this.labelControl_Informativo);
            this.Name = "uscManutencao_Centro_Custo_Perfis";
            this.Size = new System.Drawing.Size(860, 450);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Comandos)).EndInit();
            this.panelControl_Comandos.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Principal.Panel1)).EndInit();
            this.splitContainerControl_Principal.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Principal.Panel2)).EndInit();
            this.splitContainerControl_Principal.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Principal)).EndInit();
            this.splitContainerControl_Principal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Perfis)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Perfis)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Itens)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Itens)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
