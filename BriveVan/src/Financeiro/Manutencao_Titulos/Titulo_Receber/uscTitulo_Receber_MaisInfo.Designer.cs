namespace BriveVan.Financeiro.Manutencao_Titulos.Titulo_Receber
{
    partial class uscTitulo_Receber_MaisInfo
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            Root = new DevExpress.XtraLayout.LayoutControlGroup();
            panelControl_Nota_Fiscal = new DevExpress.XtraEditors.PanelControl();
            layoutControlItem_Nota_Fiscal = new DevExpress.XtraLayout.LayoutControlItem();
            panelControl_Pedido_Venda = new DevExpress.XtraEditors.PanelControl();
            layoutControlItem_Pedido_Venda = new DevExpress.XtraLayout.LayoutControlItem();
            panelControl_Cartao = new DevExpress.XtraEditors.PanelControl();
            layoutControlItem_Cartao = new DevExpress.XtraLayout.LayoutControlItem();
            panelControl_Rebate = new DevExpress.XtraEditors.PanelControl();
            layoutControlItem_Rebate = new DevExpress.XtraLayout.LayoutControlItem();
            caltarixValidacao = new BriveVan.Componentes.CALTARIXValidacao(components);
            caltarixFiltro_Banco_searchLookUpEdit1 = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Banco_searchLookUpEdit();
            memoEdit_Observacoes = new DevExpress.XtraEditors.MemoEdit();
            layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            ((System.ComponentModel.ISupportInitialize)layoutControl1).BeginInit();
            layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)Root).BeginInit();
            ((System.ComponentModel.ISupportInitialize)panelControl_Nota_Fiscal).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Nota_Fiscal).BeginInit();
            ((System.ComponentModel.ISupportInitialize)panelControl_Pedido_Venda).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Pedido_Venda).BeginInit();
            ((System.ComponentModel.ISupportInitialize)panelControl_Cartao).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Cartao).BeginInit();
            ((System.ComponentModel.ISupportInitialize)panelControl_Rebate).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Rebate).BeginInit();
            ((System.ComponentModel.ISupportInitialize)memoEdit_Observacoes.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup1).BeginInit();
            SuspendLayout();
            // 
            // layoutControl1
            // 
            layoutControl1.Controls.Add(panelControl_Nota_Fiscal);
            layoutControl1.Controls.Add(panelControl_Pedido_Venda);
            layoutControl1.Controls.Add(panelControl_Cartao);
            layoutControl1.Controls.Add(panelControl_Rebate);
            layoutControl1.Controls.Add(memoEdit_Observacoes);
            layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            layoutControl1.Location = new System.Drawing.Point(0, 0);
            layoutControl1.Name = "layoutControl1";
            layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(399, 537, 650, 425);
            layoutControl1.Root = Root;
            layoutControl1.Size = new System.Drawing.Size(856, 452);
            layoutControl1.TabIndex = 0;
            layoutControl1.Text = "layoutControl1";
            // 
            // Root
            // 
            Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            Root.GroupBordersVisible = false;
            Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem_Nota_Fiscal, layoutControlItem_Pedido_Venda, layoutControlItem_Cartao, layoutControlItem_Rebate, layoutControlGroup1 });
            Root.Name = "Root";
            Root.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            Root.Size = new System.Drawing.Size(856, 452);
            Root.TextVisible = false;
            // 
            // panelControl_Nota_Fiscal
            // 
            panelControl_Nota_Fiscal.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            panelControl_Nota_Fiscal.Location = new System.Drawing.Point(5, 5);
            panelControl_Nota_Fiscal.Name = "panelControl_Nota_Fiscal";
            panelControl_Nota_Fiscal.Size = new System.Drawing.Size(846, 73);
            panelControl_Nota_Fiscal.TabIndex = 1;
            // 
            // layoutControlItem_Nota_Fiscal
            // 
            layoutControlItem_Nota_Fiscal.Control = panelControl_Nota_Fiscal;
            layoutControlItem_Nota_Fiscal.Location = new System.Drawing.Point(0, 0);
            layoutControlItem_Nota_Fiscal.MaxSize = new System.Drawing.Size(0, 73);
            layoutControlItem_Nota_Fiscal.MinSize = new System.Drawing.Size(200, 73);
            layoutControlItem_Nota_Fiscal.Name = "layoutControlItem_Nota_Fiscal";
            layoutControlItem_Nota_Fiscal.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            layoutControlItem_Nota_Fiscal.Size = new System.Drawing.Size(846, 73);
            layoutControlItem_Nota_Fiscal.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem_Nota_Fiscal.TextVisible = false;
            // 
            // panelControl_Pedido_Venda
            // 
            panelControl_Pedido_Venda.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            panelControl_Pedido_Venda.Location = new System.Drawing.Point(5, 78);
            panelControl_Pedido_Venda.Name = "panelControl_Pedido_Venda";
            panelControl_Pedido_Venda.Size = new System.Drawing.Size(846, 62);
            panelControl_Pedido_Venda.TabIndex = 2;
            // 
            // layoutControlItem_Pedido_Venda
            // 
            layoutControlItem_Pedido_Venda.Control = panelControl_Pedido_Venda;
            layoutControlItem_Pedido_Venda.Location = new System.Drawing.Point(0, 73);
            layoutControlItem_Pedido_Venda.MaxSize = new System.Drawing.Size(0, 62);
            layoutControlItem_Pedido_Venda.MinSize = new System.Drawing.Size(200, 62);
            layoutControlItem_Pedido_Venda.Name = "layoutControlItem_Pedido_Venda";
            layoutControlItem_Pedido_Venda.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            layoutControlItem_Pedido_Venda.Size = new System.Drawing.Size(846, 62);
            layoutControlItem_Pedido_Venda.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem_Pedido_Venda.TextVisible = false;
            // 
            // panelControl_Cartao
            // 
            panelControl_Cartao.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            panelControl_Cartao.Location = new System.Drawing.Point(5, 140);
            panelControl_Cartao.Name = "panelControl_Cartao";
            panelControl_Cartao.Size = new System.Drawing.Size(846, 82);
            panelControl_Cartao.TabIndex = 3;
            // 
            // layoutControlItem_Cartao
            // 
            layoutControlItem_Cartao.Control = panelControl_Cartao;
            layoutControlItem_Cartao.Location = new System.Drawing.Point(0, 135);
            layoutControlItem_Cartao.MaxSize = new System.Drawing.Size(0, 82);
            layoutControlItem_Cartao.MinSize = new System.Drawing.Size(200, 82);
            layoutControlItem_Cartao.Name = "layoutControlItem_Cartao";
            layoutControlItem_Cartao.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            layoutControlItem_Cartao.Size = new System.Drawing.Size(846, 82);
            layoutControlItem_Cartao.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem_Cartao.TextVisible = false;
            // 
            // panelControl_Rebate
            // 
            panelControl_Rebate.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            panelControl_Rebate.Location = new System.Drawing.Point(5, 222);
            panelControl_Rebate.Name = "panelControl_Rebate";
            panelControl_Rebate.Size = new System.Drawing.Size(846, 58);
            panelControl_Rebate.TabIndex = 4;
            // 
            // layoutControlItem_Rebate
            // 
            layoutControlItem_Rebate.Control = panelControl_Rebate;
            layoutControlItem_Rebate.Location = new System.Drawing.Point(0, 217);
            layoutControlItem_Rebate.MaxSize = new System.Drawing.Size(0, 58);
            layoutControlItem_Rebate.MinSize = new System.Drawing.Size(200, 58);
            layoutControlItem_Rebate.Name = "layoutControlItem_Rebate";
            layoutControlItem_Rebate.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            layoutControlItem_Rebate.Size = new System.Drawing.Size(846, 58);
            layoutControlItem_Rebate.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem_Rebate.TextVisible = false;
            // 
            // caltarixValidacao
            // 
            caltarixValidacao.CALTARIX_ParentForm = null;
            // 
            // caltarixFiltro_Banco_searchLookUpEdit1
            // 
            caltarixFiltro_Banco_searchLookUpEdit1.Banco = null;
            caltarixFiltro_Banco_searchLookUpEdit1.Location = new System.Drawing.Point(102, 105);
            caltarixFiltro_Banco_searchLookUpEdit1.Margin = new System.Windows.Forms.Padding(2);
            caltarixFiltro_Banco_searchLookUpEdit1.Name = "caltarixFiltro_Banco_searchLookUpEdit1";
            caltarixFiltro_Banco_searchLookUpEdit1.Size = new System.Drawing.Size(411, 20);
            caltarixFiltro_Banco_searchLookUpEdit1.TabIndex = 210;
            // 
            // memoEdit_Observacoes
            // 
            memoEdit_Observacoes.Location = new System.Drawing.Point(10, 306);
            memoEdit_Observacoes.Name = "memoEdit_Observacoes";
            memoEdit_Observacoes.Size = new System.Drawing.Size(836, 136);
            memoEdit_Observacoes.StyleController = layoutControl1;
            memoEdit_Observacoes.TabIndex = 225;
            // 
            // layoutControlItem1
            // 
            layoutControlItem1.Control = memoEdit_Observacoes;
            layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            layoutControlItem1.Name = "layoutControlItem1";
            layoutControlItem1.Size = new System.Drawing.Size(840, 140);
            layoutControlItem1.TextVisible = false;
            // 
            // layoutControlGroup1
            // 
            layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem1 });
            layoutControlGroup1.Location = new System.Drawing.Point(0, 275);
            layoutControlGroup1.Name = "layoutControlGroup1";
            layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            layoutControlGroup1.Size = new System.Drawing.Size(846, 167);
            layoutControlGroup1.Text = "Observações";
            // 
            // uscTitulo_Receber_MaisInfo
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(layoutControl1);
            Name = "uscTitulo_Receber_MaisInfo";
            Size = new System.Drawing.Size(856, 452);
            ((System.ComponentModel.ISupportInitialize)layoutControl1).EndInit();
            layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)Root).EndInit();
            ((System.ComponentModel.ISupportInitialize)panelControl_Nota_Fiscal).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Nota_Fiscal).EndInit();
            ((System.ComponentModel.ISupportInitialize)panelControl_Pedido_Venda).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Pedido_Venda).EndInit();
            ((System.ComponentModel.ISupportInitialize)panelControl_Cartao).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Cartao).EndInit();
            ((System.ComponentModel.ISupportInitialize)panelControl_Rebate).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Rebate).EndInit();
            ((System.ComponentModel.ISupportInitialize)memoEdit_Observacoes.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup1).EndInit();
            ResumeLayout(false);
        }

        #endregion
        private BriveVan.Componentes.CALTARIXValidacao caltarixValidacao;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Banco_searchLookUpEdit caltarixFiltro_Banco_searchLookUpEdit1;
        private DevExpress.XtraEditors.PanelControl panelControl_Nota_Fiscal;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Nota_Fiscal;
        private DevExpress.XtraEditors.PanelControl panelControl_Pedido_Venda;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Pedido_Venda;
        private DevExpress.XtraEditors.PanelControl panelControl_Cartao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Cartao;
        private DevExpress.XtraEditors.PanelControl panelControl_Rebate;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Rebate;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Observacoes;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
    }
}
