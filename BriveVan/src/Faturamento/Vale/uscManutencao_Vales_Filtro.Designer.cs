using BriveVan.Componentes.Filtros;
namespace BriveVan.Faturamento.Vale
{
    partial class uscManutencao_Vales_Filtro
    {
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
            this.caltarixMenu_Navegacao_Filtro_Container_Principal = new BriveVan.Componentes.CALTARIXMenu_Navegacao_Filtro_Container();
            this.textEdit_Pedido_Venda = new DevExpress.XtraEditors.TextEdit();
            this.labelControl_Pedido_Venda = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_Vale = new DevExpress.XtraEditors.TextEdit();
            this.labelControl_Vale = new DevExpress.XtraEditors.LabelControl();
            this.caltarixFiltro_Vendedor_searchLookUpEdit = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Vendedor_searchLookUpEdit();
            this.labelControl_Vendedor = new DevExpress.XtraEditors.LabelControl();
            this.caltarixFiltro_Filial_searchLookUpEdit = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Filial_searchLookUpEdit();
            this.labelControl_Filial = new DevExpress.XtraEditors.LabelControl();
            this.groupControl_Produto = new DevExpress.XtraEditors.GroupControl();
            this.caltarixFiltro_Produto_Persistencia_Multi = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Produto_Persistencia_Multi();
            this.groupControl_Cliente = new DevExpress.XtraEditors.GroupControl();
            this.caltarixFiltro_Cliente_Persistencia_Multi = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Cliente_Persistencia_Multi();
            this.groupControl_Situacao = new DevExpress.XtraEditors.GroupControl();
            this.checkEdit_Cancelado = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_Faturado = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_Parcial = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_Pendente = new DevExpress.XtraEditors.CheckEdit();
            this.groupControl_Emissao = new DevExpress.XtraEditors.GroupControl();
            this.caltarixPeriodo = new BriveVan.Componentes.CALTARIXPeriodo.CALTARIXPeriodo();
            ((System.ComponentModel.ISupportInitialize)(this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel)).BeginInit();
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo)).BeginInit();
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.SuspendLayout();
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.SuspendLayout();
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Pedido_Venda.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Vale.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Produto)).BeginInit();
            this.groupControl_Produto.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Cliente)).BeginInit();
            this.groupControl_Cliente.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Situacao)).BeginInit();
            this.groupControl_Situacao.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Cancelado.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Faturado.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Parcial.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Pendente.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Emissao)).BeginInit();
            this.groupControl_Emissao.SuspendLayout();
            this.SuspendLayout();
            // 
            // caltarixMenu_Navegacao_Filtro_Container_Principal
            // 
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel
            // 
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Controls.Add(this.textEdit_Pedido_Venda);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Controls.Add(this.labelControl_Pedido_Venda);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Controls.Add(this.textEdit_Vale);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Controls.Add(this.labelControl_Vale);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Controls.Add(this.caltarixFiltro_Vendedor_searchLookUpEdit);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Controls.Add(this.labelControl_Vendedor);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Controls.Add(this.caltarixFiltro_Filial_searchLookUpEdit);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Controls.Add(this.labelControl_Filial);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Controls.Add(this.groupControl_Produto);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Controls.Add(this.groupControl_Cliente);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Controls.Add(this.groupControl_Situacao);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Controls.Add(this.groupControl_Emissao);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Location = new System.Drawing.Point(0, 0);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Name = "InternalPanel";
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Size = new System.Drawing.Size(981, 106);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.TabIndex = 3;
            // 
            // caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo
            // 
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.Location = new System.Drawing.Point(0, 0);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.Name = "InternalPanel_panelControl_Fundo";
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.Size = new System.Drawing.Size(1080, 110);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.TabIndex = 6;
            // 
            // caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl
            // 
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.Location = new System.Drawing.Point(2, 2);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.Name = "InternalPanel_xtraScrollableControl";
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.ScrollBarSmallChange = 3;
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.Size = new System.Drawing.Size(981, 106);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.TabIndex = 5;
            // 
            // caltarixMenu_Navegacao_Filtro_Container_Principal
            // 
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.Location = new System.Drawing.Point(0, 0);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.Name = "caltarixMenu_Navegacao_Filtro_Container_Principal";
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.Size = new System.Drawing.Size(1080, 110);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.TabIndex = 2;
            // 
            // textEdit_Pedido_Venda
            //
            this.textEdit_Pedido_Venda.Location = new System.Drawing.Point(832, 82);
            this.textEdit_Pedido_Venda.Name = "textEdit_Pedido_Venda";
            this.textEdit_Pedido_Venda.Properties.MaxLength = 10;
            this.textEdit_Pedido_Venda.Size = new System.Drawing.Size(90, 20);
            this.textEdit_Pedido_Venda.TabIndex = 7;
            //
            // labelControl_Pedido_Venda
            //
            this.labelControl_Pedido_Venda.Location = new System.Drawing.Point(740, 85);
            this.labelControl_Pedido_Venda.Name = "labelControl_Pedido_Venda";
            this.labelControl_Pedido_Venda.Size = new System.Drawing.Size(88, 13);
            this.labelControl_Pedido_Venda.TabIndex = 23;
            this.labelControl_Pedido_Venda.Text = "Pedido de Origem:";
            //
            // textEdit_Vale
            //
            this.textEdit_Vale.Location = new System.Drawing.Point(645, 82);
            this.textEdit_Vale.Name = "textEdit_Vale";
            this.textEdit_Vale.Properties.MaxLength = 10;
            this.textEdit_Vale.Size = new System.Drawing.Size(90, 20);
            this.textEdit_Vale.TabIndex = 6;
            //
            // labelControl_Vale
            //
            this.labelControl_Vale.Location = new System.Drawing.Point(616, 85);
            this.labelControl_Vale.Name = "labelControl_Vale";
            this.labelControl_Vale.Size = new System.Drawing.Size(24, 13);
            this.labelControl_Vale.TabIndex = 22;
            this.labelControl_Vale.Text = "Vale:";
            // 
            // caltarixFiltro_Vendedor_searchLookUpEdit
            // 
            this.caltarixFiltro_Vendedor_searchLookUpEdit.CALTARIX_Vendedor = null;
            this.caltarixFiltro_Vendedor_searchLookUpEdit.Location = new System.Drawing.Point(370, 82);
            this.caltarixFiltro_Vendedor_searchLookUpEdit.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixFiltro_Vendedor_searchLookUpEdit.Name = "caltarixFiltro_Vendedor_searchLookUpEdit";
            this.caltarixFiltro_Vendedor_searchLookUpEdit.Size = new System.Drawing.Size(239, 20);
            this.caltarixFiltro_Vendedor_searchLookUpEdit.TabIndex = 5;
            // 
            // labelControl_Vendedor
            // 
            this.labelControl_Vendedor.Location = new System.Drawing.Point(318, 85);
            this.labelControl_Vendedor.Name = "labelControl_Vendedor";
            this.labelControl_Vendedor.Size = new System.Drawing.Size(50, 13);
            this.labelControl_Vendedor.TabIndex = 21;
            this.labelControl_Vendedor.Text = "Vendedor:";
            // 
            // caltarixFiltro_Filial_searchLookUpEdit
            // 
            this.caltarixFiltro_Filial_searchLookUpEdit.Filial = null;
            this.caltarixFiltro_Filial_searchLookUpEdit.Location = new System.Drawing.Point(36, 82);
            this.caltarixFiltro_Filial_searchLookUpEdit.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixFiltro_Filial_searchLookUpEdit.Name = "caltarixFiltro_Filial_searchLookUpEdit";
            this.caltarixFiltro_Filial_searchLookUpEdit.Size = new System.Drawing.Size(275, 20);
            this.caltarixFiltro_Filial_searchLookUpEdit.TabIndex = 4;
            // 
            // labelControl_Filial
            // 
            this.labelControl_Filial.Location = new System.Drawing.Point(5, 85);
            this.labelControl_Filial.Name = "labelControl_Filial";
            this.labelControl_Filial.Size = new System.Drawing.Size(24, 13);
            this.labelControl_Filial.TabIndex = 20;
            this.labelControl_Filial.Text = "Filial:";
            // 
            // groupControl_Produto
            // 
            this.groupControl_Produto.Controls.Add(this.caltarixFiltro_Produto_Persistencia_Multi);
            this.groupControl_Produto.Location = new System.Drawing.Point(666, 3);
            this.groupControl_Produto.Name = "groupControl_Produto";
            this.groupControl_Produto.Size = new System.Drawing.Size(257, 74);
            this.groupControl_Produto.TabIndex = 3;
            this.groupControl_Produto.Text = "Produto";
            // 
            // caltarixFiltro_Produto_Persistencia_Multi
            // 
            this.caltarixFiltro_Produto_Persistencia_Multi.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.caltarixFiltro_Produto_Persistencia_Multi.Location = new System.Drawing.Point(5, 26);
            this.caltarixFiltro_Produto_Persistencia_Multi.Name = "caltarixFiltro_Produto_Persistencia_Multi";
            this.caltarixFiltro_Produto_Persistencia_Multi.Size = new System.Drawing.Size(247, 43);
            this.caltarixFiltro_Produto_Persistencia_Multi.TabIndex = 0;
            // 
            // groupControl_Cliente
            // 
            this.groupControl_Cliente.Controls.Add(this.caltarixFiltro_Cliente_Persistencia_Multi);
            this.groupControl_Cliente.Location = new System.Drawing.Point(402, 3);
            this.groupControl_Cliente.Name = "groupControl_Cliente";
            this.groupControl_Cliente.Size = new System.Drawing.Size(257, 74);
            this.groupControl_Cliente.TabIndex = 2;
            this.groupControl_Cliente.Text = "Cliente";
            // 
            // caltarixFiltro_Cliente_Persistencia_Multi
            // 
            this.caltarixFiltro_Cliente_Persistencia_Multi.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.caltarixFiltro_Cliente_Persistencia_Multi.Location = new System.Drawing.Point(5, 26);
            this.caltarixFiltro_Cliente_Persistencia_Multi.Name = "caltarixFiltro_Cliente_Persistencia_Multi";
            this.caltarixFiltro_Cliente_Persistencia_Multi.Size = new System.Drawing.Size(247, 43);
            this.caltarixFiltro_Cliente_Persistencia_Multi.TabIndex = 0;
            // 
            // groupControl_Situacao
            // 
            this.groupControl_Situacao.Controls.Add(this.checkEdit_Cancelado);
            this.groupControl_Situacao.Controls.Add(this.checkEdit_Faturado);
            this.groupControl_Situacao.Controls.Add(this.checkEdit_Parcial);
            this.groupControl_Situacao.Controls.Add(this.checkEdit_Pendente);
            this.groupControl_Situacao.Location = new System.Drawing.Point(225, 3);
            this.groupControl_Situacao.Name = "groupControl_Situacao";
            this.groupControl_Situacao.Size = new System.Drawing.Size(170, 74);
            this.groupControl_Situacao.TabIndex = 1;
            this.groupControl_Situacao.Text = "Situação";
            // 
            // checkEdit_Cancelado
            // 
            this.checkEdit_Cancelado.Location = new System.Drawing.Point(85, 50);
            this.checkEdit_Cancelado.Name = "checkEdit_Cancelado";
            this.checkEdit_Cancelado.Properties.Caption = "Cancelados";
            this.checkEdit_Cancelado.Size = new System.Drawing.Size(88, 20);
            this.checkEdit_Cancelado.TabIndex = 3;
            // 
            // checkEdit_Faturado
            // 
            this.checkEdit_Faturado.Location = new System.Drawing.Point(5, 50);
            this.checkEdit_Faturado.Name = "checkEdit_Faturado";
            this.checkEdit_Faturado.Properties.Caption = "Faturados";
            this.checkEdit_Faturado.Size = new System.Drawing.Size(85, 20);
            this.checkEdit_Faturado.TabIndex = 2;
            // 
            // checkEdit_Parcial
            // 
            this.checkEdit_Parcial.EditValue = true;
            this.checkEdit_Parcial.Location = new System.Drawing.Point(85, 28);
            this.checkEdit_Parcial.Name = "checkEdit_Parcial";
            this.checkEdit_Parcial.Properties.Caption = "Parciais";
            this.checkEdit_Parcial.Size = new System.Drawing.Size(88, 20);
            this.checkEdit_Parcial.TabIndex = 1;
            // 
            // checkEdit_Pendente
            // 
            this.checkEdit_Pendente.EditValue = true;
            this.checkEdit_Pendente.Location = new System.Drawing.Point(5, 28);
            this.checkEdit_Pendente.Name = "checkEdit_Pendente";
            this.checkEdit_Pendente.Properties.Caption = "Pendentes";
            this.checkEdit_Pendente.Size = new System.Drawing.Size(85, 20);
            this.checkEdit_Pendente.TabIndex = 0;
            // 
            // groupControl_Emissao
            // 
            this.groupControl_Emissao.Controls.Add(this.caltarixPeriodo);
            this.groupControl_Emissao.Location = new System.Drawing.Point(3, 3);
            this.groupControl_Emissao.Name = "groupControl_Emissao";
            this.groupControl_Emissao.Size = new System.Drawing.Size(216, 74);
            this.groupControl_Emissao.TabIndex = 0;
            this.groupControl_Emissao.Text = "Emissão";
            // 
            // caltarixPeriodo
            // 
            this.caltarixPeriodo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.caltarixPeriodo.CALTARIX_Data_Final = new System.DateTime(2013, 8, 19, 23, 59, 59, 0);
            this.caltarixPeriodo.CALTARIX_Data_Inicial = new System.DateTime(2013, 8, 19, 0, 0, 0, 0);
            this.caltarixPeriodo.CALTARIX_Exibir_Atalho = true;
            this.caltarixPeriodo.Location = new System.Drawing.Point(4, 26);
            this.caltarixPeriodo.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixPeriodo.Name = "caltarixPeriodo";
            this.caltarixPeriodo.Size = new System.Drawing.Size(208, 43);
            this.caltarixPeriodo.TabIndex = 0;
            // 
            // uscManutencao_Vales_Filtro
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.caltarixMenu_Navegacao_Filtro_Container_Principal);
            this.Name = "uscManutencao_Vales_Filtro";
            this.Size = new System.Drawing.Size(1080, 110);
            ((System.ComponentModel.ISupportInitialize)(this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel)).EndInit();
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.ResumeLayout(false);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo)).EndInit();
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.ResumeLayout(false);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.ResumeLayout(false);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Pedido_Venda.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Vale.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Produto)).EndInit();
            this.groupControl_Produto.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Cliente)).EndInit();
            this.groupControl_Cliente.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Situacao)).EndInit();
            this.groupControl_Situacao.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Cancelado.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Faturado.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Parcial.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Pendente.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Emissao)).EndInit();
            this.groupControl_Emissao.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private BriveVan.Componentes.CALTARIXMenu_Navegacao_Filtro_Container caltarixMenu_Navegacao_Filtro_Container_Principal;
        private DevExpress.XtraEditors.GroupControl groupControl_Emissao;
        private BriveVan.Componentes.CALTARIXPeriodo.CALTARIXPeriodo caltarixPeriodo;
        private DevExpress.XtraEditors.GroupControl groupControl_Situacao;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Cancelado;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Faturado;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Parcial;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Pendente;
        private DevExpress.XtraEditors.GroupControl groupControl_Cliente;
        private CALTARIXFiltro_Cliente_Persistencia_Multi caltarixFiltro_Cliente_Persistencia_Multi;
        private DevExpress.XtraEditors.GroupControl groupControl_Produto;
        private CALTARIXFiltro_Produto_Persistencia_Multi caltarixFiltro_Produto_Persistencia_Multi;
        private DevExpress.XtraEditors.LabelControl labelControl_Vendedor;
        private DevExpress.XtraEditors.LabelControl labelControl_Filial;
        private CALTARIXFiltro_Vendedor_searchLookUpEdit caltarixFiltro_Vendedor_searchLookUpEdit;
        private CALTARIXFiltro_Filial_searchLookUpEdit caltarixFiltro_Filial_searchLookUpEdit;
        private DevExpress.XtraEditors.LabelControl labelControl_Pedido_Venda;
        private DevExpress.XtraEditors.LabelControl labelControl_Vale;
        private DevExpress.XtraEditors.TextEdit textEdit_Pedido_Venda;
        private DevExpress.XtraEditors.TextEdit textEdit_Vale;

    }
}
