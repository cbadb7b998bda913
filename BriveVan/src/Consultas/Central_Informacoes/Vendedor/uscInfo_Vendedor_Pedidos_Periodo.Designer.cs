namespace BriveVan.Consultas.Central_Informacoes.Vendedor
{
    partial class uscInfo_Vendedor_Pedidos_Periodo
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed.</param>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscInfo_Vendedor_Pedidos_Periodo));
            this.panelControl_Opcoes = new DevExpress.XtraEditors.PanelControl();
            this.simpleButton_Info_Cliente = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Info_Pedido = new DevExpress.XtraEditors.SimpleButton();
            this.caltarixOpcoesGridView_Principal = new BriveVan.Componentes.CALTARIXOpcoesGridView();
            this.gridControl_Consulta = new DevExpress.XtraGrid.GridControl();
            this.gridView_Consulta = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Pedido = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Emissao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Situacao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Cliente = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Cidade = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Valor = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Perc_Faturado = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Saldo_A_Faturar = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Qtde_Itens = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Dias = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Filial = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Tipo_Movimento = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Codigo_Cliente = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_selo_id = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_cust_pkey = new DevExpress.XtraGrid.Columns.GridColumn();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes)).BeginInit();
            this.panelControl_Opcoes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Consulta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Consulta)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl_Opcoes
            // 
            this.panelControl_Opcoes.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.panelControl_Opcoes.Controls.Add(this.labelControl2);
            this.panelControl_Opcoes.Controls.Add(this.simpleButton_Info_Cliente);
            this.panelControl_Opcoes.Controls.Add(this.simpleButton_Info_Pedido);
            this.panelControl_Opcoes.Controls.Add(this.caltarixOpcoesGridView_Principal);
            this.panelControl_Opcoes.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl_Opcoes.Location = new System.Drawing.Point(0, 0);
            this.panelControl_Opcoes.Name = "panelControl_Opcoes";
            this.panelControl_Opcoes.Size = new System.Drawing.Size(1011, 36);
            this.panelControl_Opcoes.TabIndex = 0;
            // 
            // simpleButton_Info_Cliente
            // 
            this.simpleButton_Info_Cliente.Appearance.Options.UseTextOptions = true;
            this.simpleButton_Info_Cliente.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.simpleButton_Info_Cliente.Dock = System.Windows.Forms.DockStyle.Left;
            this.simpleButton_Info_Cliente.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Info_Cliente.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Info_Cliente.ImageOptions.SvgImage")));
            this.simpleButton_Info_Cliente.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.simpleButton_Info_Cliente.Location = new System.Drawing.Point(162, 2);
            this.simpleButton_Info_Cliente.Name = "simpleButton_Info_Cliente";
            this.simpleButton_Info_Cliente.Size = new System.Drawing.Size(160, 32);
            this.simpleButton_Info_Cliente.TabIndex = 2;
            this.simpleButton_Info_Cliente.Text = "Abrir Centro de Informações do Cliente";
            // 
            // simpleButton_Info_Pedido
            // 
            this.simpleButton_Info_Pedido.Appearance.Options.UseTextOptions = true;
            this.simpleButton_Info_Pedido.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.simpleButton_Info_Pedido.Dock = System.Windows.Forms.DockStyle.Left;
            this.simpleButton_Info_Pedido.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Info_Pedido.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Info_Pedido.ImageOptions.SvgImage")));
            this.simpleButton_Info_Pedido.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.simpleButton_Info_Pedido.Location = new System.Drawing.Point(2, 2);
            this.simpleButton_Info_Pedido.Name = "simpleButton_Info_Pedido";
            this.simpleButton_Info_Pedido.Size = new System.Drawing.Size(160, 32);
            this.simpleButton_Info_Pedido.TabIndex = 1;
            this.simpleButton_Info_Pedido.Text = "Abrir Centro de Informações do Pedido";
            // 
            // caltarixOpcoesGridView_Principal
            // 
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Editar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Expandir = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Processar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Recolher = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = null;
            this.caltarixOpcoesGridView_Principal.CALTARIX_PivotGridControl_Controlado = null;
            this.caltarixOpcoesGridView_Principal.CALTARIX_TreeList_Controlado = null;
            this.caltarixOpcoesGridView_Principal.Dock = System.Windows.Forms.DockStyle.Right;
            this.caltarixOpcoesGridView_Principal.Location = new System.Drawing.Point(871, 2);
            this.caltarixOpcoesGridView_Principal.Name = "caltarixOpcoesGridView_Principal";
            this.caltarixOpcoesGridView_Principal.Size = new System.Drawing.Size(138, 32);
            this.caltarixOpcoesGridView_Principal.TabIndex = 0;
            // 
            // gridControl_Consulta
            // 
            this.gridControl_Consulta.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Consulta.Location = new System.Drawing.Point(0, 36);
            this.gridControl_Consulta.MainView = this.gridView_Consulta;
            this.gridControl_Consulta.Name = "gridControl_Consulta";
            this.gridControl_Consulta.Size = new System.Drawing.Size(1011, 424);
            this.gridControl_Consulta.TabIndex = 1;
            this.gridControl_Consulta.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Consulta});
            // 
            // gridView_Consulta
            // 
            this.gridView_Consulta.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Pedido,
            this.gridColumn_Emissao,
            this.gridColumn_Situacao,
            this.gridColumn_Cliente,
            this.gridColumn_Cidade,
            this.gridColumn_Valor,
            this.gridColumn_Perc_Faturado,
            this.gridColumn_Saldo_A_Faturar,
            this.gridColumn_Qtde_Itens,
            this.gridColumn_Dias,
            this.gridColumn_Filial,
            this.gridColumn_Tipo_Movimento,
            this.gridColumn_Codigo_Cliente,
            this.gridColumn_selo_id,
            this.gridColumn_cust_pkey});
            this.gridView_Consulta.GridControl = this.gridControl_Consulta;
            this.gridView_Consulta.Name = "gridView_Consulta";
            this.gridView_Consulta.OptionsView.ColumnAutoWidth = false;
            // 
            // gridColumn_Pedido
            // 
            this.gridColumn_Pedido.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Pedido.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Pedido.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Pedido.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Pedido.Caption = "Pedido";
            this.gridColumn_Pedido.FieldName = "selo_docu_numb";
            this.gridColumn_Pedido.Name = "gridColumn_Pedido";
            this.gridColumn_Pedido.OptionsColumn.FixedWidth = true;
            this.gridColumn_Pedido.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "selo_docu_numb", "{0:N0} pedidos")});
            this.gridColumn_Pedido.Visible = true;
            this.gridColumn_Pedido.VisibleIndex = 0;
            this.gridColumn_Pedido.Width = 80;
            // 
            // gridColumn_Emissao
            // 
            this.gridColumn_Emissao.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Emissao.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Emissao.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Emissao.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Emissao.Caption = "Emissão";
            this.gridColumn_Emissao.DisplayFormat.FormatString = "{0:dd/MM/yyyy}";
            this.gridColumn_Emissao.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn_Emissao.FieldName = "selo_regi_date";
            this.gridColumn_Emissao.Name = "gridColumn_Emissao";
            this.gridColumn_Emissao.OptionsColumn.FixedWidth = true;
            this.gridColumn_Emissao.Visible = true;
            this.gridColumn_Emissao.VisibleIndex = 1;
            this.gridColumn_Emissao.Width = 85;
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
            this.gridColumn_Situacao.VisibleIndex = 2;
            this.gridColumn_Situacao.Width = 85;
            // 
            // gridColumn_Cliente
            // 
            this.gridColumn_Cliente.Caption = "Cliente";
            this.gridColumn_Cliente.FieldName = "Cliente";
            this.gridColumn_Cliente.Name = "gridColumn_Cliente";
            this.gridColumn_Cliente.Visible = true;
            this.gridColumn_Cliente.VisibleIndex = 3;
            this.gridColumn_Cliente.Width = 155;
            // 
            // gridColumn_Cidade
            // 
            this.gridColumn_Cidade.Caption = "Cidade";
            this.gridColumn_Cidade.FieldName = "Cidade";
            this.gridColumn_Cidade.Name = "gridColumn_Cidade";
            this.gridColumn_Cidade.OptionsColumn.FixedWidth = true;
            this.gridColumn_Cidade.Visible = true;
            this.gridColumn_Cidade.VisibleIndex = 4;
            this.gridColumn_Cidade.Width = 100;
            // 
            // gridColumn_Valor
            // 
            this.gridColumn_Valor.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Valor.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Valor.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Valor.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Valor.Caption = "Valor do Pedido";
            this.gridColumn_Valor.DisplayFormat.FormatString = "{0:C2}";
            this.gridColumn_Valor.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Valor.FieldName = "selo_valu";
            this.gridColumn_Valor.Name = "gridColumn_Valor";
            this.gridColumn_Valor.OptionsColumn.FixedWidth = true;
            this.gridColumn_Valor.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "selo_valu", "{0:C2}")});
            this.gridColumn_Valor.Visible = true;
            this.gridColumn_Valor.VisibleIndex = 5;
            this.gridColumn_Valor.Width = 100;
            // 
            // gridColumn_Perc_Faturado
            // 
            this.gridColumn_Perc_Faturado.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Perc_Faturado.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Perc_Faturado.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Perc_Faturado.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Perc_Faturado.Caption = "% Faturado";
            this.gridColumn_Perc_Faturado.DisplayFormat.FormatString = "{0:N2}";
            this.gridColumn_Perc_Faturado.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Perc_Faturado.FieldName = "Perc_Faturado";
            this.gridColumn_Perc_Faturado.Name = "gridColumn_Perc_Faturado";
            this.gridColumn_Perc_Faturado.OptionsColumn.FixedWidth = true;
            this.gridColumn_Perc_Faturado.Visible = true;
            this.gridColumn_Perc_Faturado.VisibleIndex = 6;
            // 
            // gridColumn_Saldo_A_Faturar
            // 
            this.gridColumn_Saldo_A_Faturar.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Saldo_A_Faturar.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Saldo_A_Faturar.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Saldo_A_Faturar.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Saldo_A_Faturar.Caption = "Saldo a Faturar";
            this.gridColumn_Saldo_A_Faturar.DisplayFormat.FormatString = "{0:C2}";
            this.gridColumn_Saldo_A_Faturar.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Saldo_A_Faturar.FieldName = "Saldo_A_Faturar";
            this.gridColumn_Saldo_A_Faturar.Name = "gridColumn_Saldo_A_Faturar";
            this.gridColumn_Saldo_A_Faturar.OptionsColumn.FixedWidth = true;
            this.gridColumn_Saldo_A_Faturar.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Saldo_A_Faturar", "{0:C2}")});
            this.gridColumn_Saldo_A_Faturar.Visible = true;
            this.gridColumn_Saldo_A_Faturar.VisibleIndex = 7;
            this.gridColumn_Saldo_A_Faturar.Width = 100;
            // 
            // gridColumn_Qtde_Itens
            // 
            this.gridColumn_Qtde_Itens.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Qtde_Itens.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Qtde_Itens.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Qtde_Itens.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Qtde_Itens.Caption = "Itens";
            this.gridColumn_Qtde_Itens.DisplayFormat.FormatString = "{0:N0}";
            this.gridColumn_Qtde_Itens.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Qtde_Itens.FieldName = "Qtde_Itens";
            this.gridColumn_Qtde_Itens.Name = "gridColumn_Qtde_Itens";
            this.gridColumn_Qtde_Itens.OptionsColumn.FixedWidth = true;
            this.gridColumn_Qtde_Itens.Visible = true;
            this.gridColumn_Qtde_Itens.VisibleIndex = 8;
            this.gridColumn_Qtde_Itens.Width = 55;
            // 
            // gridColumn_Dias
            // 
            this.gridColumn_Dias.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Dias.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Dias.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Dias.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Dias.Caption = "Dias";
            this.gridColumn_Dias.DisplayFormat.FormatString = "{0:N0}";
            this.gridColumn_Dias.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Dias.FieldName = "Dias_Desde_Emissao";
            this.gridColumn_Dias.Name = "gridColumn_Dias";
            this.gridColumn_Dias.OptionsColumn.FixedWidth = true;
            this.gridColumn_Dias.Visible = true;
            this.gridColumn_Dias.VisibleIndex = 9;
            this.gridColumn_Dias.Width = 55;
            // 
            // gridColumn_Filial
            // 
            this.gridColumn_Filial.Caption = "Filial";
            this.gridColumn_Filial.FieldName = "Filial";
            this.gridColumn_Filial.Name = "gridColumn_Filial";
            this.gridColumn_Filial.OptionsColumn.FixedWidth = true;
            this.gridColumn_Filial.Visible = true;
            this.gridColumn_Filial.VisibleIndex = 10;
            this.gridColumn_Filial.Width = 120;
            // 
            // gridColumn_Tipo_Movimento
            // 
            this.gridColumn_Tipo_Movimento.Caption = "Tipo de Movimento";
            this.gridColumn_Tipo_Movimento.FieldName = "Tipo_Movimento";
            this.gridColumn_Tipo_Movimento.Name = "gridColumn_Tipo_Movimento";
            this.gridColumn_Tipo_Movimento.OptionsColumn.FixedWidth = true;
            this.gridColumn_Tipo_Movimento.Visible = true;
            this.gridColumn_Tipo_Movimento.VisibleIndex = 11;
            this.gridColumn_Tipo_Movimento.Width = 139;
            // 
            // gridColumn_Codigo_Cliente
            // 
            this.gridColumn_Codigo_Cliente.Caption = "Código do Cliente";
            this.gridColumn_Codigo_Cliente.FieldName = "cust_code";
            this.gridColumn_Codigo_Cliente.Name = "gridColumn_Codigo_Cliente";
            this.gridColumn_Codigo_Cliente.OptionsColumn.FixedWidth = true;
            this.gridColumn_Codigo_Cliente.Visible = true;
            this.gridColumn_Codigo_Cliente.VisibleIndex = 12;
            this.gridColumn_Codigo_Cliente.Width = 102;
            // 
            // gridColumn_selo_id
            // 
            this.gridColumn_selo_id.Caption = "selo_id";
            this.gridColumn_selo_id.FieldName = "selo_id";
            this.gridColumn_selo_id.Name = "gridColumn_selo_id";
            // 
            // gridColumn_cust_pkey
            // 
            this.gridColumn_cust_pkey.Caption = "cust_pkey";
            this.gridColumn_cust_pkey.FieldName = "cust_pkey";
            this.gridColumn_cust_pkey.Name = "gridColumn_cust_pkey";
            // 
            // labelControl2
            // 
            this.labelControl2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.labelControl2.Appearance.BackColor = System.Drawing.SystemColors.Info;
            this.labelControl2.Appearance.Options.UseBackColor = true;
            this.labelControl2.Appearance.Options.UseTextOptions = true;
            this.labelControl2.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControl2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.labelControl2.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.labelControl2.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("labelControl2.ImageOptions.SvgImage")));
            this.labelControl2.ImageOptions.SvgImageSize = new System.Drawing.Size(24, 24);
            this.labelControl2.Location = new System.Drawing.Point(328, 3);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(537, 30);
            this.labelControl2.TabIndex = 23;
            this.labelControl2.Text = "Pedidos de venda do vendedor no período e na filial selecionados. A situação vem" +
    " das quantidades do item.";
            // 
            // uscInfo_Vendedor_Pedidos_Periodo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl_Consulta);
            this.Controls.Add(this.panelControl_Opcoes);
            this.Name = "uscInfo_Vendedor_Pedidos_Periodo";
            this.Size = new System.Drawing.Size(1011, 460);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes)).EndInit();
            this.panelControl_Opcoes.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Consulta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Consulta)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.PanelControl panelControl_Opcoes;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Info_Cliente;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Info_Pedido;
        private BriveVan.Componentes.CALTARIXOpcoesGridView caltarixOpcoesGridView_Principal;
        private DevExpress.XtraGrid.GridControl gridControl_Consulta;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Consulta;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Pedido;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Emissao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Situacao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Cliente;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Cidade;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Valor;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Perc_Faturado;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Saldo_A_Faturar;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Qtde_Itens;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Dias;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Filial;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Tipo_Movimento;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Codigo_Cliente;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_selo_id;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_cust_pkey;
        private DevExpress.XtraEditors.LabelControl labelControl2;
    }
}
