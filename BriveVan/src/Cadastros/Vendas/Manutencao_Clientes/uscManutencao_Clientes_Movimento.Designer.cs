namespace BriveVan.Cadastros.Vendas.Manutencao_Clientes
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using DevExpress.Utils;
    using DevExpress.Utils.Svg;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.BandedGrid;
    using DevExpress.XtraGrid.Views.Base;

    partial class uscManutencao_Clientes_Movimento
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscManutencao_Clientes_Movimento));
            this.xtraUserControl_Filtros = new DevExpress.XtraEditors.XtraUserControl();
            this.panelControl_Opcoes = new DevExpress.XtraEditors.PanelControl();
            this.labelControl_Explicacao = new DevExpress.XtraEditors.LabelControl();
            this.dateEdit_Data_Base = new DevExpress.XtraEditors.DateEdit();
            this.labelControl_Data_Base = new DevExpress.XtraEditors.LabelControl();
            this.caltarixOpcoesGridView_Principal = new BriveVan.Componentes.CALTARIXOpcoesGridView();
            this.gridControl_Consulta = new DevExpress.XtraGrid.GridControl();
            this.bandedGridView_Consulta = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridView();
            this.gridBand_Cliente = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gridColumn_Codigo = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridColumn_Cliente = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridColumn_Razao_Social = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridColumn_Cidade = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridColumn_UF = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridColumn_Telefone = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridColumn_Vendedor = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridColumn_Email = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridColumn_Celular = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridColumn_Endereco = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridColumn_CEP = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand_Contatos = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gridColumn_Contato_1_Nome = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridColumn_Contato_1_Email = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridColumn_Contato_1_Telefone = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridColumn_Contato_2_Nome = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridColumn_Contato_2_Email = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridColumn_Contato_2_Telefone = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridColumn_Contato_3_Nome = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridColumn_Contato_3_Email = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridColumn_Contato_3_Telefone = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand_Ultima_Compra = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gridColumn_Faixa = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridColumn_Ultima_Compra = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridColumn_Ultima_Nota = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridColumn_Valor_Ultima_Nota = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridColumn_Dias = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand_Ultimo_Pedido = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gridColumn_Ultimo_Pedido = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridColumn_Numero_Ultimo_Pedido = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridColumn_Valor_Ultimo_Pedido = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridColumn_Dias_Sem_Pedido = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand_Ultimo_Orcamento = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gridColumn_Ultimo_Orcamento = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridColumn_Numero_Ultimo_Orcamento = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridColumn_Valor_Ultimo_Orcamento = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridColumn_Posicao_Orcamento = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridColumn_Orcamento_Virou_Pedido = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridColumn_Dias_Sem_Orcamento = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand_Movimento = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gridColumn_Movimento = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridColumn_Primeira_Compra = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand_Valores = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gridColumn_Valor_12_Meses = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridColumn_Valor_12_Anteriores = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridColumn_Variacao = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridColumn_cust_pkey = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.svgImageCollection = new DevExpress.Utils.SvgImageCollection(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes)).BeginInit();
            this.panelControl_Opcoes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Data_Base.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Data_Base.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Consulta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bandedGridView_Consulta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageCollection)).BeginInit();
            this.SuspendLayout();
            // 
            // xtraUserControl_Filtros
            // 
            this.xtraUserControl_Filtros.Dock = System.Windows.Forms.DockStyle.Top;
            this.xtraUserControl_Filtros.Location = new System.Drawing.Point(0, 0);
            this.xtraUserControl_Filtros.Name = "xtraUserControl_Filtros";
            this.xtraUserControl_Filtros.Size = new System.Drawing.Size(1015, 135);
            this.xtraUserControl_Filtros.TabIndex = 2;
            // 
            // panelControl_Opcoes
            // 
            this.panelControl_Opcoes.Controls.Add(this.labelControl_Explicacao);
            this.panelControl_Opcoes.Controls.Add(this.dateEdit_Data_Base);
            this.panelControl_Opcoes.Controls.Add(this.labelControl_Data_Base);
            this.panelControl_Opcoes.Controls.Add(this.caltarixOpcoesGridView_Principal);
            this.panelControl_Opcoes.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl_Opcoes.Location = new System.Drawing.Point(0, 135);
            this.panelControl_Opcoes.Name = "panelControl_Opcoes";
            this.panelControl_Opcoes.Size = new System.Drawing.Size(1015, 36);
            this.panelControl_Opcoes.TabIndex = 0;
            // 
            // labelControl_Explicacao
            // 
            this.labelControl_Explicacao.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelControl_Explicacao.Appearance.BackColor = System.Drawing.SystemColors.Info;
            this.labelControl_Explicacao.Appearance.Options.UseBackColor = true;
            this.labelControl_Explicacao.Appearance.Options.UseTextOptions = true;
            this.labelControl_Explicacao.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControl_Explicacao.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl_Explicacao.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.labelControl_Explicacao.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.labelControl_Explicacao.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("labelControl_Explicacao.ImageOptions.SvgImage")));
            this.labelControl_Explicacao.ImageOptions.SvgImageSize = new System.Drawing.Size(24, 24);
            this.labelControl_Explicacao.Location = new System.Drawing.Point(168, 3);
            this.labelControl_Explicacao.Name = "labelControl_Explicacao";
            this.labelControl_Explicacao.Size = new System.Drawing.Size(539, 30);
            this.labelControl_Explicacao.TabIndex = 3;
            this.labelControl_Explicacao.Text = "Clientes do filtro acima. Faturamento é nota de venda emitida, de qualquer vendedo" +
    "r e filial. Faixa, movimento e valores de 12 meses usam a data-base.";
            // 
            // dateEdit_Data_Base
            // 
            this.dateEdit_Data_Base.EditValue = null;
            this.dateEdit_Data_Base.Location = new System.Drawing.Point(65, 8);
            this.dateEdit_Data_Base.Name = "dateEdit_Data_Base";
            this.dateEdit_Data_Base.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_Data_Base.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_Data_Base.Size = new System.Drawing.Size(95, 20);
            this.dateEdit_Data_Base.TabIndex = 2;
            // 
            // labelControl_Data_Base
            // 
            this.labelControl_Data_Base.Location = new System.Drawing.Point(5, 11);
            this.labelControl_Data_Base.Name = "labelControl_Data_Base";
            this.labelControl_Data_Base.Size = new System.Drawing.Size(54, 13);
            this.labelControl_Data_Base.TabIndex = 1;
            this.labelControl_Data_Base.Text = "Data-base:";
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
            this.caltarixOpcoesGridView_Principal.Location = new System.Drawing.Point(875, 2);
            this.caltarixOpcoesGridView_Principal.Name = "caltarixOpcoesGridView_Principal";
            this.caltarixOpcoesGridView_Principal.Size = new System.Drawing.Size(138, 32);
            this.caltarixOpcoesGridView_Principal.TabIndex = 0;
            // 
            // gridControl_Consulta
            // 
            this.gridControl_Consulta.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Consulta.Location = new System.Drawing.Point(0, 171);
            this.gridControl_Consulta.MainView = this.bandedGridView_Consulta;
            this.gridControl_Consulta.Name = "gridControl_Consulta";
            this.gridControl_Consulta.Size = new System.Drawing.Size(1015, 346);
            this.gridControl_Consulta.TabIndex = 1;
            this.gridControl_Consulta.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.bandedGridView_Consulta});
            // 
            // bandedGridView_Consulta
            // 
            this.bandedGridView_Consulta.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.gridBand_Cliente,
            this.gridBand_Contatos,
            this.gridBand_Ultima_Compra,
            this.gridBand_Ultimo_Pedido,
            this.gridBand_Ultimo_Orcamento,
            this.gridBand_Movimento,
            this.gridBand_Valores});
            this.bandedGridView_Consulta.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] {
            this.gridColumn_Codigo,
            this.gridColumn_Cliente,
            this.gridColumn_Cidade,
            this.gridColumn_UF,
            this.gridColumn_Telefone,
            this.gridColumn_Faixa,
            this.gridColumn_Movimento,
            this.gridColumn_Ultima_Compra,
            this.gridColumn_Ultima_Nota,
            this.gridColumn_Valor_Ultima_Nota,
            this.gridColumn_Dias,
            this.gridColumn_Valor_12_Meses,
            this.gridColumn_Valor_12_Anteriores,
            this.gridColumn_Variacao,
            this.gridColumn_Razao_Social,
            this.gridColumn_Primeira_Compra,
            this.gridColumn_Vendedor,
            this.gridColumn_Ultimo_Pedido,
            this.gridColumn_Numero_Ultimo_Pedido,
            this.gridColumn_Valor_Ultimo_Pedido,
            this.gridColumn_Dias_Sem_Pedido,
            this.gridColumn_Ultimo_Orcamento,
            this.gridColumn_Numero_Ultimo_Orcamento,
            this.gridColumn_Valor_Ultimo_Orcamento,
            this.gridColumn_Posicao_Orcamento,
            this.gridColumn_Orcamento_Virou_Pedido,
            this.gridColumn_Dias_Sem_Orcamento,
            this.gridColumn_Email,
            this.gridColumn_Celular,
            this.gridColumn_Endereco,
            this.gridColumn_CEP,
            this.gridColumn_Contato_1_Nome,
            this.gridColumn_Contato_1_Email,
            this.gridColumn_Contato_1_Telefone,
            this.gridColumn_Contato_2_Nome,
            this.gridColumn_Contato_2_Email,
            this.gridColumn_Contato_2_Telefone,
            this.gridColumn_Contato_3_Nome,
            this.gridColumn_Contato_3_Email,
            this.gridColumn_Contato_3_Telefone,
            this.gridColumn_cust_pkey});
            this.bandedGridView_Consulta.GridControl = this.gridControl_Consulta;
            this.bandedGridView_Consulta.Name = "bandedGridView_Consulta";
            this.bandedGridView_Consulta.OptionsView.ColumnAutoWidth = false;
            // 
            // gridBand_Cliente
            // 
            this.gridBand_Cliente.Caption = "Cliente";
            this.gridBand_Cliente.Columns.Add(this.gridColumn_Codigo);
            this.gridBand_Cliente.Columns.Add(this.gridColumn_Cliente);
            this.gridBand_Cliente.Columns.Add(this.gridColumn_Razao_Social);
            this.gridBand_Cliente.Columns.Add(this.gridColumn_Cidade);
            this.gridBand_Cliente.Columns.Add(this.gridColumn_UF);
            this.gridBand_Cliente.Columns.Add(this.gridColumn_Telefone);
            this.gridBand_Cliente.Columns.Add(this.gridColumn_Vendedor);
            this.gridBand_Cliente.Columns.Add(this.gridColumn_Email);
            this.gridBand_Cliente.Columns.Add(this.gridColumn_Celular);
            this.gridBand_Cliente.Columns.Add(this.gridColumn_Endereco);
            this.gridBand_Cliente.Columns.Add(this.gridColumn_CEP);
            this.gridBand_Cliente.Name = "gridBand_Cliente";
            this.gridBand_Cliente.VisibleIndex = 0;
            this.gridBand_Cliente.Width = 1150;
            // 
            // gridColumn_Codigo
            // 
            this.gridColumn_Codigo.Caption = "Código";
            this.gridColumn_Codigo.FieldName = "Codigo";
            this.gridColumn_Codigo.Name = "gridColumn_Codigo";
            this.gridColumn_Codigo.OptionsColumn.FixedWidth = true;
            this.gridColumn_Codigo.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "Codigo", "{0:N0} clientes")});
            this.gridColumn_Codigo.Visible = true;
            this.gridColumn_Codigo.Width = 80;
            // 
            // gridColumn_Cliente
            // 
            this.gridColumn_Cliente.Caption = "Cliente";
            this.gridColumn_Cliente.FieldName = "Cliente";
            this.gridColumn_Cliente.Name = "gridColumn_Cliente";
            this.gridColumn_Cliente.OptionsColumn.FixedWidth = true;
            this.gridColumn_Cliente.Visible = true;
            this.gridColumn_Cliente.Width = 220;
            // 
            // gridColumn_Razao_Social
            // 
            this.gridColumn_Razao_Social.Caption = "Razão Social";
            this.gridColumn_Razao_Social.FieldName = "Razao_Social";
            this.gridColumn_Razao_Social.Name = "gridColumn_Razao_Social";
            this.gridColumn_Razao_Social.OptionsColumn.FixedWidth = true;
            this.gridColumn_Razao_Social.Visible = true;
            this.gridColumn_Razao_Social.Width = 250;
            // 
            // gridColumn_Cidade
            // 
            this.gridColumn_Cidade.Caption = "Cidade";
            this.gridColumn_Cidade.FieldName = "Cidade";
            this.gridColumn_Cidade.Name = "gridColumn_Cidade";
            this.gridColumn_Cidade.OptionsColumn.FixedWidth = true;
            this.gridColumn_Cidade.Visible = true;
            this.gridColumn_Cidade.Width = 130;
            // 
            // gridColumn_UF
            // 
            this.gridColumn_UF.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_UF.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_UF.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_UF.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_UF.Caption = "UF";
            this.gridColumn_UF.FieldName = "UF";
            this.gridColumn_UF.Name = "gridColumn_UF";
            this.gridColumn_UF.OptionsColumn.FixedWidth = true;
            this.gridColumn_UF.Visible = true;
            this.gridColumn_UF.Width = 40;
            // 
            // gridColumn_Telefone
            // 
            this.gridColumn_Telefone.Caption = "Telefone";
            this.gridColumn_Telefone.FieldName = "Telefone";
            this.gridColumn_Telefone.Name = "gridColumn_Telefone";
            this.gridColumn_Telefone.OptionsColumn.FixedWidth = true;
            this.gridColumn_Telefone.Visible = true;
            this.gridColumn_Telefone.Width = 110;
            // 
            // gridColumn_Vendedor
            // 
            this.gridColumn_Vendedor.Caption = "Vendedor";
            this.gridColumn_Vendedor.FieldName = "Vendedor";
            this.gridColumn_Vendedor.Name = "gridColumn_Vendedor";
            this.gridColumn_Vendedor.OptionsColumn.FixedWidth = true;
            this.gridColumn_Vendedor.Visible = true;
            this.gridColumn_Vendedor.Width = 120;
            // 
            // gridColumn_Email
            // 
            this.gridColumn_Email.Caption = "E-mail";
            this.gridColumn_Email.FieldName = "Email";
            this.gridColumn_Email.Name = "gridColumn_Email";
            this.gridColumn_Email.OptionsColumn.FixedWidth = true;
            this.gridColumn_Email.Visible = true;
            this.gridColumn_Email.Width = 200;
            // 
            // gridColumn_Celular
            // 
            this.gridColumn_Celular.Caption = "Celular";
            this.gridColumn_Celular.FieldName = "Celular";
            this.gridColumn_Celular.Name = "gridColumn_Celular";
            this.gridColumn_Celular.OptionsColumn.FixedWidth = true;
            this.gridColumn_Celular.Width = 110;
            // 
            // gridColumn_Endereco
            // 
            this.gridColumn_Endereco.Caption = "Endereço";
            this.gridColumn_Endereco.FieldName = "Endereco";
            this.gridColumn_Endereco.Name = "gridColumn_Endereco";
            this.gridColumn_Endereco.OptionsColumn.FixedWidth = true;
            this.gridColumn_Endereco.Width = 300;
            // 
            // gridColumn_CEP
            // 
            this.gridColumn_CEP.Caption = "CEP";
            this.gridColumn_CEP.FieldName = "CEP";
            this.gridColumn_CEP.Name = "gridColumn_CEP";
            this.gridColumn_CEP.OptionsColumn.FixedWidth = true;
            this.gridColumn_CEP.Width = 80;
            // 
            // gridBand_Contatos
            // 
            this.gridBand_Contatos.Caption = "Contatos";
            this.gridBand_Contatos.Columns.Add(this.gridColumn_Contato_1_Nome);
            this.gridBand_Contatos.Columns.Add(this.gridColumn_Contato_1_Email);
            this.gridBand_Contatos.Columns.Add(this.gridColumn_Contato_1_Telefone);
            this.gridBand_Contatos.Columns.Add(this.gridColumn_Contato_2_Nome);
            this.gridBand_Contatos.Columns.Add(this.gridColumn_Contato_2_Email);
            this.gridBand_Contatos.Columns.Add(this.gridColumn_Contato_2_Telefone);
            this.gridBand_Contatos.Columns.Add(this.gridColumn_Contato_3_Nome);
            this.gridBand_Contatos.Columns.Add(this.gridColumn_Contato_3_Email);
            this.gridBand_Contatos.Columns.Add(this.gridColumn_Contato_3_Telefone);
            this.gridBand_Contatos.Name = "gridBand_Contatos";
            this.gridBand_Contatos.VisibleIndex = 1;
            this.gridBand_Contatos.Width = 480;
            // 
            // gridColumn_Contato_1_Nome
            // 
            this.gridColumn_Contato_1_Nome.Caption = "Contato 1 - Nome";
            this.gridColumn_Contato_1_Nome.FieldName = "Contato_1_Nome";
            this.gridColumn_Contato_1_Nome.Name = "gridColumn_Contato_1_Nome";
            this.gridColumn_Contato_1_Nome.OptionsColumn.FixedWidth = true;
            this.gridColumn_Contato_1_Nome.Visible = true;
            this.gridColumn_Contato_1_Nome.Width = 160;
            // 
            // gridColumn_Contato_1_Email
            // 
            this.gridColumn_Contato_1_Email.Caption = "Contato 1 - E-mail";
            this.gridColumn_Contato_1_Email.FieldName = "Contato_1_Email";
            this.gridColumn_Contato_1_Email.Name = "gridColumn_Contato_1_Email";
            this.gridColumn_Contato_1_Email.OptionsColumn.FixedWidth = true;
            this.gridColumn_Contato_1_Email.Visible = true;
            this.gridColumn_Contato_1_Email.Width = 200;
            // 
            // gridColumn_Contato_1_Telefone
            // 
            this.gridColumn_Contato_1_Telefone.Caption = "Contato 1 - Telefone";
            this.gridColumn_Contato_1_Telefone.FieldName = "Contato_1_Telefone";
            this.gridColumn_Contato_1_Telefone.Name = "gridColumn_Contato_1_Telefone";
            this.gridColumn_Contato_1_Telefone.OptionsColumn.FixedWidth = true;
            this.gridColumn_Contato_1_Telefone.Visible = true;
            this.gridColumn_Contato_1_Telefone.Width = 120;
            // 
            // gridColumn_Contato_2_Nome
            // 
            this.gridColumn_Contato_2_Nome.Caption = "Contato 2 - Nome";
            this.gridColumn_Contato_2_Nome.FieldName = "Contato_2_Nome";
            this.gridColumn_Contato_2_Nome.Name = "gridColumn_Contato_2_Nome";
            this.gridColumn_Contato_2_Nome.OptionsColumn.FixedWidth = true;
            this.gridColumn_Contato_2_Nome.Width = 160;
            // 
            // gridColumn_Contato_2_Email
            // 
            this.gridColumn_Contato_2_Email.Caption = "Contato 2 - E-mail";
            this.gridColumn_Contato_2_Email.FieldName = "Contato_2_Email";
            this.gridColumn_Contato_2_Email.Name = "gridColumn_Contato_2_Email";
            this.gridColumn_Contato_2_Email.OptionsColumn.FixedWidth = true;
            this.gridColumn_Contato_2_Email.Width = 200;
            // 
            // gridColumn_Contato_2_Telefone
            // 
            this.gridColumn_Contato_2_Telefone.Caption = "Contato 2 - Telefone";
            this.gridColumn_Contato_2_Telefone.FieldName = "Contato_2_Telefone";
            this.gridColumn_Contato_2_Telefone.Name = "gridColumn_Contato_2_Telefone";
            this.gridColumn_Contato_2_Telefone.OptionsColumn.FixedWidth = true;
            this.gridColumn_Contato_2_Telefone.Width = 120;
            // 
            // gridColumn_Contato_3_Nome
            // 
            this.gridColumn_Contato_3_Nome.Caption = "Contato 3 - Nome";
            this.gridColumn_Contato_3_Nome.FieldName = "Contato_3_Nome";
            this.gridColumn_Contato_3_Nome.Name = "gridColumn_Contato_3_Nome";
            this.gridColumn_Contato_3_Nome.OptionsColumn.FixedWidth = true;
            this.gridColumn_Contato_3_Nome.Width = 160;
            // 
            // gridColumn_Contato_3_Email
            // 
            this.gridColumn_Contato_3_Email.Caption = "Contato 3 - E-mail";
            this.gridColumn_Contato_3_Email.FieldName = "Contato_3_Email";
            this.gridColumn_Contato_3_Email.Name = "gridColumn_Contato_3_Email";
            this.gridColumn_Contato_3_Email.OptionsColumn.FixedWidth = true;
            this.gridColumn_Contato_3_Email.Width = 200;
            // 
            // gridColumn_Contato_3_Telefone
            // 
            this.gridColumn_Contato_3_Telefone.Caption = "Contato 3 - Telefone";
            this.gridColumn_Contato_3_Telefone.FieldName = "Contato_3_Telefone";
            this.gridColumn_Contato_3_Telefone.Name = "gridColumn_Contato_3_Telefone";
            this.gridColumn_Contato_3_Telefone.OptionsColumn.FixedWidth = true;
            this.gridColumn_Contato_3_Telefone.Width = 120;
            // 
            // gridBand_Ultima_Compra
            // 
            this.gridBand_Ultima_Compra.Caption = "Último Faturamento";
            this.gridBand_Ultima_Compra.Columns.Add(this.gridColumn_Faixa);
            this.gridBand_Ultima_Compra.Columns.Add(this.gridColumn_Ultima_Compra);
            this.gridBand_Ultima_Compra.Columns.Add(this.gridColumn_Ultima_Nota);
            this.gridBand_Ultima_Compra.Columns.Add(this.gridColumn_Valor_Ultima_Nota);
            this.gridBand_Ultima_Compra.Columns.Add(this.gridColumn_Dias);
            this.gridBand_Ultima_Compra.Name = "gridBand_Ultima_Compra";
            this.gridBand_Ultima_Compra.VisibleIndex = 2;
            this.gridBand_Ultima_Compra.Width = 500;
            // 
            // gridColumn_Faixa
            // 
            this.gridColumn_Faixa.Caption = "Faixa do Último Faturamento";
            this.gridColumn_Faixa.FieldName = "Faixa";
            this.gridColumn_Faixa.Name = "gridColumn_Faixa";
            this.gridColumn_Faixa.OptionsColumn.FixedWidth = true;
            this.gridColumn_Faixa.Visible = true;
            this.gridColumn_Faixa.Width = 120;
            // 
            // gridColumn_Ultima_Compra
            // 
            this.gridColumn_Ultima_Compra.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Ultima_Compra.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Ultima_Compra.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Ultima_Compra.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Ultima_Compra.Caption = "Último Faturamento";
            this.gridColumn_Ultima_Compra.DisplayFormat.FormatString = "{0:dd/MM/yyyy}";
            this.gridColumn_Ultima_Compra.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn_Ultima_Compra.FieldName = "Ultima_Compra";
            this.gridColumn_Ultima_Compra.Name = "gridColumn_Ultima_Compra";
            this.gridColumn_Ultima_Compra.OptionsColumn.FixedWidth = true;
            this.gridColumn_Ultima_Compra.Visible = true;
            this.gridColumn_Ultima_Compra.Width = 90;
            // 
            // gridColumn_Ultima_Nota
            // 
            this.gridColumn_Ultima_Nota.Caption = "Última Nota";
            this.gridColumn_Ultima_Nota.FieldName = "Ultima_Nota";
            this.gridColumn_Ultima_Nota.Name = "gridColumn_Ultima_Nota";
            this.gridColumn_Ultima_Nota.OptionsColumn.FixedWidth = true;
            this.gridColumn_Ultima_Nota.Visible = true;
            this.gridColumn_Ultima_Nota.Width = 90;
            // 
            // gridColumn_Valor_Ultima_Nota
            // 
            this.gridColumn_Valor_Ultima_Nota.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Valor_Ultima_Nota.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Valor_Ultima_Nota.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Valor_Ultima_Nota.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Valor_Ultima_Nota.Caption = "Valor da Última Nota";
            this.gridColumn_Valor_Ultima_Nota.DisplayFormat.FormatString = "{0:C2}";
            this.gridColumn_Valor_Ultima_Nota.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Valor_Ultima_Nota.FieldName = "Valor_Ultima_Nota";
            this.gridColumn_Valor_Ultima_Nota.Name = "gridColumn_Valor_Ultima_Nota";
            this.gridColumn_Valor_Ultima_Nota.OptionsColumn.FixedWidth = true;
            this.gridColumn_Valor_Ultima_Nota.Visible = true;
            this.gridColumn_Valor_Ultima_Nota.Width = 110;
            // 
            // gridColumn_Dias
            // 
            this.gridColumn_Dias.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Dias.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Dias.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Dias.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Dias.Caption = "Dias sem Faturamento";
            this.gridColumn_Dias.DisplayFormat.FormatString = "{0:N0}";
            this.gridColumn_Dias.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Dias.FieldName = "Dias_Sem_Comprar";
            this.gridColumn_Dias.Name = "gridColumn_Dias";
            this.gridColumn_Dias.OptionsColumn.FixedWidth = true;
            this.gridColumn_Dias.Visible = true;
            this.gridColumn_Dias.Width = 90;
            // 
            // gridBand_Ultimo_Pedido
            // 
            this.gridBand_Ultimo_Pedido.Caption = "Último Pedido";
            this.gridBand_Ultimo_Pedido.Columns.Add(this.gridColumn_Ultimo_Pedido);
            this.gridBand_Ultimo_Pedido.Columns.Add(this.gridColumn_Numero_Ultimo_Pedido);
            this.gridBand_Ultimo_Pedido.Columns.Add(this.gridColumn_Valor_Ultimo_Pedido);
            this.gridBand_Ultimo_Pedido.Columns.Add(this.gridColumn_Dias_Sem_Pedido);
            this.gridBand_Ultimo_Pedido.Name = "gridBand_Ultimo_Pedido";
            this.gridBand_Ultimo_Pedido.VisibleIndex = 3;
            this.gridBand_Ultimo_Pedido.Width = 380;
            // 
            // gridColumn_Ultimo_Pedido
            // 
            this.gridColumn_Ultimo_Pedido.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Ultimo_Pedido.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Ultimo_Pedido.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Ultimo_Pedido.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Ultimo_Pedido.Caption = "Último Pedido";
            this.gridColumn_Ultimo_Pedido.DisplayFormat.FormatString = "{0:dd/MM/yyyy}";
            this.gridColumn_Ultimo_Pedido.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn_Ultimo_Pedido.FieldName = "Ultimo_Pedido";
            this.gridColumn_Ultimo_Pedido.Name = "gridColumn_Ultimo_Pedido";
            this.gridColumn_Ultimo_Pedido.OptionsColumn.FixedWidth = true;
            this.gridColumn_Ultimo_Pedido.Visible = true;
            this.gridColumn_Ultimo_Pedido.Width = 90;
            // 
            // gridColumn_Numero_Ultimo_Pedido
            // 
            this.gridColumn_Numero_Ultimo_Pedido.Caption = "Nº do Último Pedido";
            this.gridColumn_Numero_Ultimo_Pedido.FieldName = "Numero_Ultimo_Pedido";
            this.gridColumn_Numero_Ultimo_Pedido.Name = "gridColumn_Numero_Ultimo_Pedido";
            this.gridColumn_Numero_Ultimo_Pedido.OptionsColumn.FixedWidth = true;
            this.gridColumn_Numero_Ultimo_Pedido.Visible = true;
            this.gridColumn_Numero_Ultimo_Pedido.Width = 90;
            // 
            // gridColumn_Valor_Ultimo_Pedido
            // 
            this.gridColumn_Valor_Ultimo_Pedido.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Valor_Ultimo_Pedido.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Valor_Ultimo_Pedido.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Valor_Ultimo_Pedido.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Valor_Ultimo_Pedido.Caption = "Valor do Último Pedido";
            this.gridColumn_Valor_Ultimo_Pedido.DisplayFormat.FormatString = "{0:C2}";
            this.gridColumn_Valor_Ultimo_Pedido.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Valor_Ultimo_Pedido.FieldName = "Valor_Ultimo_Pedido";
            this.gridColumn_Valor_Ultimo_Pedido.Name = "gridColumn_Valor_Ultimo_Pedido";
            this.gridColumn_Valor_Ultimo_Pedido.OptionsColumn.FixedWidth = true;
            this.gridColumn_Valor_Ultimo_Pedido.Visible = true;
            this.gridColumn_Valor_Ultimo_Pedido.Width = 110;
            // 
            // gridColumn_Dias_Sem_Pedido
            // 
            this.gridColumn_Dias_Sem_Pedido.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Dias_Sem_Pedido.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Dias_Sem_Pedido.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Dias_Sem_Pedido.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Dias_Sem_Pedido.Caption = "Dias sem Pedido";
            this.gridColumn_Dias_Sem_Pedido.DisplayFormat.FormatString = "{0:N0}";
            this.gridColumn_Dias_Sem_Pedido.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Dias_Sem_Pedido.FieldName = "Dias_Sem_Pedido";
            this.gridColumn_Dias_Sem_Pedido.Name = "gridColumn_Dias_Sem_Pedido";
            this.gridColumn_Dias_Sem_Pedido.OptionsColumn.FixedWidth = true;
            this.gridColumn_Dias_Sem_Pedido.Visible = true;
            this.gridColumn_Dias_Sem_Pedido.Width = 90;
            // 
            // gridBand_Ultimo_Orcamento
            // 
            this.gridBand_Ultimo_Orcamento.Caption = "Último Orçamento";
            this.gridBand_Ultimo_Orcamento.Columns.Add(this.gridColumn_Ultimo_Orcamento);
            this.gridBand_Ultimo_Orcamento.Columns.Add(this.gridColumn_Numero_Ultimo_Orcamento);
            this.gridBand_Ultimo_Orcamento.Columns.Add(this.gridColumn_Valor_Ultimo_Orcamento);
            this.gridBand_Ultimo_Orcamento.Columns.Add(this.gridColumn_Posicao_Orcamento);
            this.gridBand_Ultimo_Orcamento.Columns.Add(this.gridColumn_Orcamento_Virou_Pedido);
            this.gridBand_Ultimo_Orcamento.Columns.Add(this.gridColumn_Dias_Sem_Orcamento);
            this.gridBand_Ultimo_Orcamento.Name = "gridBand_Ultimo_Orcamento";
            this.gridBand_Ultimo_Orcamento.VisibleIndex = 4;
            this.gridBand_Ultimo_Orcamento.Width = 600;
            // 
            // gridColumn_Ultimo_Orcamento
            // 
            this.gridColumn_Ultimo_Orcamento.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Ultimo_Orcamento.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Ultimo_Orcamento.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Ultimo_Orcamento.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Ultimo_Orcamento.Caption = "Último Orçamento";
            this.gridColumn_Ultimo_Orcamento.DisplayFormat.FormatString = "{0:dd/MM/yyyy}";
            this.gridColumn_Ultimo_Orcamento.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn_Ultimo_Orcamento.FieldName = "Ultimo_Orcamento";
            this.gridColumn_Ultimo_Orcamento.Name = "gridColumn_Ultimo_Orcamento";
            this.gridColumn_Ultimo_Orcamento.OptionsColumn.FixedWidth = true;
            this.gridColumn_Ultimo_Orcamento.Visible = true;
            this.gridColumn_Ultimo_Orcamento.Width = 90;
            // 
            // gridColumn_Numero_Ultimo_Orcamento
            // 
            this.gridColumn_Numero_Ultimo_Orcamento.Caption = "Nº do Último Orçamento";
            this.gridColumn_Numero_Ultimo_Orcamento.FieldName = "Numero_Ultimo_Orcamento";
            this.gridColumn_Numero_Ultimo_Orcamento.Name = "gridColumn_Numero_Ultimo_Orcamento";
            this.gridColumn_Numero_Ultimo_Orcamento.OptionsColumn.FixedWidth = true;
            this.gridColumn_Numero_Ultimo_Orcamento.Visible = true;
            this.gridColumn_Numero_Ultimo_Orcamento.Width = 100;
            // 
            // gridColumn_Valor_Ultimo_Orcamento
            // 
            this.gridColumn_Valor_Ultimo_Orcamento.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Valor_Ultimo_Orcamento.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Valor_Ultimo_Orcamento.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Valor_Ultimo_Orcamento.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Valor_Ultimo_Orcamento.Caption = "Valor do Último Orçamento";
            this.gridColumn_Valor_Ultimo_Orcamento.DisplayFormat.FormatString = "{0:C2}";
            this.gridColumn_Valor_Ultimo_Orcamento.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Valor_Ultimo_Orcamento.FieldName = "Valor_Ultimo_Orcamento";
            this.gridColumn_Valor_Ultimo_Orcamento.Name = "gridColumn_Valor_Ultimo_Orcamento";
            this.gridColumn_Valor_Ultimo_Orcamento.OptionsColumn.FixedWidth = true;
            this.gridColumn_Valor_Ultimo_Orcamento.Visible = true;
            this.gridColumn_Valor_Ultimo_Orcamento.Width = 110;
            // 
            // gridColumn_Posicao_Orcamento
            // 
            this.gridColumn_Posicao_Orcamento.Caption = "Posição do Orçamento";
            this.gridColumn_Posicao_Orcamento.FieldName = "Posicao_Ultimo_Orcamento";
            this.gridColumn_Posicao_Orcamento.Name = "gridColumn_Posicao_Orcamento";
            this.gridColumn_Posicao_Orcamento.OptionsColumn.FixedWidth = true;
            this.gridColumn_Posicao_Orcamento.Visible = true;
            this.gridColumn_Posicao_Orcamento.Width = 130;
            // 
            // gridColumn_Orcamento_Virou_Pedido
            // 
            this.gridColumn_Orcamento_Virou_Pedido.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Orcamento_Virou_Pedido.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Orcamento_Virou_Pedido.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Orcamento_Virou_Pedido.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Orcamento_Virou_Pedido.Caption = "Virou Pedido";
            this.gridColumn_Orcamento_Virou_Pedido.FieldName = "Orcamento_Virou_Pedido";
            this.gridColumn_Orcamento_Virou_Pedido.Name = "gridColumn_Orcamento_Virou_Pedido";
            this.gridColumn_Orcamento_Virou_Pedido.OptionsColumn.FixedWidth = true;
            this.gridColumn_Orcamento_Virou_Pedido.Visible = true;
            this.gridColumn_Orcamento_Virou_Pedido.Width = 80;
            // 
            // gridColumn_Dias_Sem_Orcamento
            // 
            this.gridColumn_Dias_Sem_Orcamento.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Dias_Sem_Orcamento.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Dias_Sem_Orcamento.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Dias_Sem_Orcamento.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Dias_Sem_Orcamento.Caption = "Dias sem Orçamento";
            this.gridColumn_Dias_Sem_Orcamento.DisplayFormat.FormatString = "{0:N0}";
            this.gridColumn_Dias_Sem_Orcamento.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Dias_Sem_Orcamento.FieldName = "Dias_Sem_Orcamento";
            this.gridColumn_Dias_Sem_Orcamento.Name = "gridColumn_Dias_Sem_Orcamento";
            this.gridColumn_Dias_Sem_Orcamento.OptionsColumn.FixedWidth = true;
            this.gridColumn_Dias_Sem_Orcamento.Visible = true;
            this.gridColumn_Dias_Sem_Orcamento.Width = 90;
            // 
            // gridBand_Movimento
            // 
            this.gridBand_Movimento.Caption = "Movimento";
            this.gridBand_Movimento.Columns.Add(this.gridColumn_Movimento);
            this.gridBand_Movimento.Columns.Add(this.gridColumn_Primeira_Compra);
            this.gridBand_Movimento.Name = "gridBand_Movimento";
            this.gridBand_Movimento.VisibleIndex = 5;
            this.gridBand_Movimento.Width = 130;
            // 
            // gridColumn_Movimento
            // 
            this.gridColumn_Movimento.Caption = "Movimento";
            this.gridColumn_Movimento.FieldName = "Movimento";
            this.gridColumn_Movimento.Name = "gridColumn_Movimento";
            this.gridColumn_Movimento.OptionsColumn.FixedWidth = true;
            this.gridColumn_Movimento.Visible = true;
            this.gridColumn_Movimento.Width = 130;
            // 
            // gridColumn_Primeira_Compra
            // 
            this.gridColumn_Primeira_Compra.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Primeira_Compra.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Primeira_Compra.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Primeira_Compra.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Primeira_Compra.Caption = "Primeiro Faturamento";
            this.gridColumn_Primeira_Compra.DisplayFormat.FormatString = "{0:dd/MM/yyyy}";
            this.gridColumn_Primeira_Compra.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn_Primeira_Compra.FieldName = "Primeira_Compra";
            this.gridColumn_Primeira_Compra.Name = "gridColumn_Primeira_Compra";
            this.gridColumn_Primeira_Compra.OptionsColumn.FixedWidth = true;
            this.gridColumn_Primeira_Compra.Width = 90;
            // 
            // gridBand_Valores
            // 
            this.gridBand_Valores.Caption = "Valores";
            this.gridBand_Valores.Columns.Add(this.gridColumn_Valor_12_Meses);
            this.gridBand_Valores.Columns.Add(this.gridColumn_Valor_12_Anteriores);
            this.gridBand_Valores.Columns.Add(this.gridColumn_Variacao);
            this.gridBand_Valores.Name = "gridBand_Valores";
            this.gridBand_Valores.VisibleIndex = 6;
            this.gridBand_Valores.Width = 320;
            // 
            // gridColumn_Valor_12_Meses
            // 
            this.gridColumn_Valor_12_Meses.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Valor_12_Meses.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Valor_12_Meses.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Valor_12_Meses.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Valor_12_Meses.Caption = "Vendido em 12 Meses";
            this.gridColumn_Valor_12_Meses.DisplayFormat.FormatString = "{0:C2}";
            this.gridColumn_Valor_12_Meses.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Valor_12_Meses.FieldName = "Valor_12_Meses";
            this.gridColumn_Valor_12_Meses.Name = "gridColumn_Valor_12_Meses";
            this.gridColumn_Valor_12_Meses.OptionsColumn.FixedWidth = true;
            this.gridColumn_Valor_12_Meses.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Valor_12_Meses", "{0:C2}")});
            this.gridColumn_Valor_12_Meses.Visible = true;
            this.gridColumn_Valor_12_Meses.Width = 120;
            // 
            // gridColumn_Valor_12_Anteriores
            // 
            this.gridColumn_Valor_12_Anteriores.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Valor_12_Anteriores.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Valor_12_Anteriores.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Valor_12_Anteriores.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Valor_12_Anteriores.Caption = "12 Meses Anteriores";
            this.gridColumn_Valor_12_Anteriores.DisplayFormat.FormatString = "{0:C2}";
            this.gridColumn_Valor_12_Anteriores.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Valor_12_Anteriores.FieldName = "Valor_12_Meses_Anteriores";
            this.gridColumn_Valor_12_Anteriores.Name = "gridColumn_Valor_12_Anteriores";
            this.gridColumn_Valor_12_Anteriores.OptionsColumn.FixedWidth = true;
            this.gridColumn_Valor_12_Anteriores.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Valor_12_Meses_Anteriores", "{0:C2}")});
            this.gridColumn_Valor_12_Anteriores.Visible = true;
            this.gridColumn_Valor_12_Anteriores.Width = 120;
            // 
            // gridColumn_Variacao
            // 
            this.gridColumn_Variacao.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Variacao.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Variacao.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Variacao.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Variacao.Caption = "Variação";
            this.gridColumn_Variacao.DisplayFormat.FormatString = "{0:N2} %";
            this.gridColumn_Variacao.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Variacao.FieldName = "Variacao_Perc";
            this.gridColumn_Variacao.Name = "gridColumn_Variacao";
            this.gridColumn_Variacao.OptionsColumn.FixedWidth = true;
            this.gridColumn_Variacao.Visible = true;
            this.gridColumn_Variacao.Width = 80;
            // 
            // gridColumn_cust_pkey
            // 
            this.gridColumn_cust_pkey.Caption = "cust_pkey";
            this.gridColumn_cust_pkey.FieldName = "cust_pkey";
            this.gridColumn_cust_pkey.Name = "gridColumn_cust_pkey";
            // 
            // svgImageCollection
            // 
            this.svgImageCollection.Add("bo_mydetails", "image://svgimages/business objects/bo_mydetails.svg");
            // 
            // uscManutencao_Clientes_Movimento
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl_Consulta);
            this.Controls.Add(this.panelControl_Opcoes);
            this.Controls.Add(this.xtraUserControl_Filtros);
            this.Name = "uscManutencao_Clientes_Movimento";
            this.Size = new System.Drawing.Size(1015, 517);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes)).EndInit();
            this.panelControl_Opcoes.ResumeLayout(false);
            this.panelControl_Opcoes.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Data_Base.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Data_Base.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Consulta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bandedGridView_Consulta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageCollection)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private XtraUserControl xtraUserControl_Filtros;
        private PanelControl panelControl_Opcoes;
        private Componentes.CALTARIXOpcoesGridView caltarixOpcoesGridView_Principal;
        private LabelControl labelControl_Explicacao;
        private DateEdit dateEdit_Data_Base;
        private LabelControl labelControl_Data_Base;
        private GridControl gridControl_Consulta;
        private BandedGridView bandedGridView_Consulta;
        private GridBand gridBand_Cliente;
        private GridBand gridBand_Ultima_Compra;
        private GridBand gridBand_Movimento;
        private GridBand gridBand_Valores;
        private BandedGridColumn gridColumn_Codigo;
        private BandedGridColumn gridColumn_Cliente;
        private BandedGridColumn gridColumn_Cidade;
        private BandedGridColumn gridColumn_UF;
        private BandedGridColumn gridColumn_Telefone;
        private BandedGridColumn gridColumn_Faixa;
        private BandedGridColumn gridColumn_Movimento;
        private BandedGridColumn gridColumn_Ultima_Compra;
        private BandedGridColumn gridColumn_Ultima_Nota;
        private BandedGridColumn gridColumn_Valor_Ultima_Nota;
        private BandedGridColumn gridColumn_Dias;
        private BandedGridColumn gridColumn_Valor_12_Meses;
        private BandedGridColumn gridColumn_Valor_12_Anteriores;
        private BandedGridColumn gridColumn_Variacao;
        private BandedGridColumn gridColumn_Razao_Social;
        private BandedGridColumn gridColumn_Primeira_Compra;
        private BandedGridColumn gridColumn_cust_pkey;
        private BandedGridColumn gridColumn_Vendedor;
        private BandedGridColumn gridColumn_Email;
        private BandedGridColumn gridColumn_Celular;
        private BandedGridColumn gridColumn_Endereco;
        private BandedGridColumn gridColumn_CEP;
        private GridBand gridBand_Contatos;
        private BandedGridColumn gridColumn_Contato_1_Nome;
        private BandedGridColumn gridColumn_Contato_1_Email;
        private BandedGridColumn gridColumn_Contato_1_Telefone;
        private BandedGridColumn gridColumn_Contato_2_Nome;
        private BandedGridColumn gridColumn_Contato_2_Email;
        private BandedGridColumn gridColumn_Contato_2_Telefone;
        private BandedGridColumn gridColumn_Contato_3_Nome;
        private BandedGridColumn gridColumn_Contato_3_Email;
        private BandedGridColumn gridColumn_Contato_3_Telefone;
        private GridBand gridBand_Ultimo_Pedido;
        private BandedGridColumn gridColumn_Ultimo_Pedido;
        private BandedGridColumn gridColumn_Numero_Ultimo_Pedido;
        private BandedGridColumn gridColumn_Valor_Ultimo_Pedido;
        private BandedGridColumn gridColumn_Dias_Sem_Pedido;
        private GridBand gridBand_Ultimo_Orcamento;
        private BandedGridColumn gridColumn_Ultimo_Orcamento;
        private BandedGridColumn gridColumn_Numero_Ultimo_Orcamento;
        private BandedGridColumn gridColumn_Valor_Ultimo_Orcamento;
        private BandedGridColumn gridColumn_Posicao_Orcamento;
        private BandedGridColumn gridColumn_Orcamento_Virou_Pedido;
        private BandedGridColumn gridColumn_Dias_Sem_Orcamento;
        private SvgImageCollection svgImageCollection;
    }
}
