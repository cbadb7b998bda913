namespace BriveVan.Consultas.Central_Informacoes.Vendedor
{
    partial class uscInfo_Vendedor_Carteira
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose( bool disposing )
        {
            if ( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        private DevExpress.XtraEditors.PanelControl panelControl_Opcoes;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.RadioGroup radioGroup_Universo;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Info_Cliente;
        private BriveVan.Componentes.CALTARIXOpcoesGridView caltarixOpcoesGridView_Principal;
        private DevExpress.XtraGrid.GridControl gridControl_Consulta;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridView bandedGridView_Consulta;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand_Cliente;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand_Ultima_Compra;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand_Movimento;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand_Valores;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gridColumn_Codigo;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gridColumn_Cliente;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gridColumn_Cidade;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gridColumn_UF;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gridColumn_Telefone;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gridColumn_Faixa;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gridColumn_Movimento;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gridColumn_Ultima_Compra;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gridColumn_Ultima_Nota;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gridColumn_Valor_Ultima_Nota;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gridColumn_Dias;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gridColumn_Comprou_Periodo;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gridColumn_Valor_Periodo;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gridColumn_Valor_12_Meses;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gridColumn_Valor_12_Anteriores;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gridColumn_Variacao;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gridColumn_Razao_Social;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gridColumn_Primeira_Compra;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gridColumn_cust_pkey;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscInfo_Vendedor_Carteira));
            this.panelControl_Opcoes = new DevExpress.XtraEditors.PanelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.radioGroup_Universo = new DevExpress.XtraEditors.RadioGroup();
            this.simpleButton_Info_Cliente = new DevExpress.XtraEditors.SimpleButton();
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
            this.gridBand_Ultima_Compra = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gridColumn_Faixa = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridColumn_Ultima_Compra = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridColumn_Ultima_Nota = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridColumn_Valor_Ultima_Nota = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridColumn_Dias = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand_Movimento = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gridColumn_Movimento = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridColumn_Comprou_Periodo = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridColumn_Primeira_Compra = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand_Valores = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gridColumn_Valor_Periodo = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridColumn_Valor_12_Meses = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridColumn_Valor_12_Anteriores = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridColumn_Variacao = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridColumn_cust_pkey = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes)).BeginInit();
            this.panelControl_Opcoes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Universo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Consulta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bandedGridView_Consulta)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl_Opcoes
            // 
            this.panelControl_Opcoes.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.panelControl_Opcoes.Controls.Add(this.labelControl2);
            this.panelControl_Opcoes.Controls.Add(this.radioGroup_Universo);
            this.panelControl_Opcoes.Controls.Add(this.simpleButton_Info_Cliente);
            this.panelControl_Opcoes.Controls.Add(this.caltarixOpcoesGridView_Principal);
            this.panelControl_Opcoes.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl_Opcoes.Location = new System.Drawing.Point(0, 0);
            this.panelControl_Opcoes.Name = "panelControl_Opcoes";
            this.panelControl_Opcoes.Size = new System.Drawing.Size(1011, 36);
            this.panelControl_Opcoes.TabIndex = 0;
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
            this.labelControl2.Location = new System.Drawing.Point(409, 3);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(389, 30);
            this.labelControl2.TabIndex = 3;
            this.labelControl2.Text = "Todos os clientes do universo escolhido. Positivação usa o período; faixa, movime" +
    "nto e valores de 12 meses usam o fim do período como data-base.";
            // 
            // radioGroup_Universo
            // 
            this.radioGroup_Universo.Dock = System.Windows.Forms.DockStyle.Left;
            this.radioGroup_Universo.Location = new System.Drawing.Point(162, 2);
            this.radioGroup_Universo.Name = "radioGroup_Universo";
            this.radioGroup_Universo.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.radioGroup_Universo.Properties.Appearance.Options.UseBackColor = true;
            this.radioGroup_Universo.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.radioGroup_Universo.Properties.Columns = 2;
            this.radioGroup_Universo.Properties.ItemHorzAlignment = DevExpress.XtraEditors.RadioItemHorzAlignment.Near;
            this.radioGroup_Universo.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem("CARTEIRA", "Carteira do cadastro"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("ATENDIDOS", "Clientes atendidos")});
            this.radioGroup_Universo.Size = new System.Drawing.Size(241, 32);
            this.radioGroup_Universo.TabIndex = 4;
            // 
            // simpleButton_Info_Cliente
            // 
            this.simpleButton_Info_Cliente.Appearance.Options.UseTextOptions = true;
            this.simpleButton_Info_Cliente.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.simpleButton_Info_Cliente.Dock = System.Windows.Forms.DockStyle.Left;
            this.simpleButton_Info_Cliente.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Info_Cliente.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Info_Cliente.ImageOptions.SvgImage")));
            this.simpleButton_Info_Cliente.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.simpleButton_Info_Cliente.Location = new System.Drawing.Point(2, 2);
            this.simpleButton_Info_Cliente.Name = "simpleButton_Info_Cliente";
            this.simpleButton_Info_Cliente.Size = new System.Drawing.Size(160, 32);
            this.simpleButton_Info_Cliente.TabIndex = 2;
            this.simpleButton_Info_Cliente.Text = "Abrir Centro de Informações do Cliente";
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
            this.gridControl_Consulta.MainView = this.bandedGridView_Consulta;
            this.gridControl_Consulta.Name = "gridControl_Consulta";
            this.gridControl_Consulta.Size = new System.Drawing.Size(1011, 424);
            this.gridControl_Consulta.TabIndex = 1;
            this.gridControl_Consulta.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.bandedGridView_Consulta});
            // 
            // bandedGridView_Consulta
            // 
            this.bandedGridView_Consulta.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.gridBand_Cliente,
            this.gridBand_Ultima_Compra,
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
            this.gridColumn_Comprou_Periodo,
            this.gridColumn_Valor_Periodo,
            this.gridColumn_Valor_12_Meses,
            this.gridColumn_Valor_12_Anteriores,
            this.gridColumn_Variacao,
            this.gridColumn_Razao_Social,
            this.gridColumn_Primeira_Compra,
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
            this.gridBand_Cliente.Name = "gridBand_Cliente";
            this.gridBand_Cliente.VisibleIndex = 0;
            this.gridBand_Cliente.Width = 830;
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
            // gridBand_Ultima_Compra
            // 
            this.gridBand_Ultima_Compra.Caption = "Último Faturamento";
            this.gridBand_Ultima_Compra.Columns.Add(this.gridColumn_Faixa);
            this.gridBand_Ultima_Compra.Columns.Add(this.gridColumn_Ultima_Compra);
            this.gridBand_Ultima_Compra.Columns.Add(this.gridColumn_Ultima_Nota);
            this.gridBand_Ultima_Compra.Columns.Add(this.gridColumn_Valor_Ultima_Nota);
            this.gridBand_Ultima_Compra.Columns.Add(this.gridColumn_Dias);
            this.gridBand_Ultima_Compra.Name = "gridBand_Ultima_Compra";
            this.gridBand_Ultima_Compra.VisibleIndex = 1;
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
            // gridBand_Movimento
            // 
            this.gridBand_Movimento.Caption = "Movimento";
            this.gridBand_Movimento.Columns.Add(this.gridColumn_Movimento);
            this.gridBand_Movimento.Columns.Add(this.gridColumn_Comprou_Periodo);
            this.gridBand_Movimento.Columns.Add(this.gridColumn_Primeira_Compra);
            this.gridBand_Movimento.Name = "gridBand_Movimento";
            this.gridBand_Movimento.VisibleIndex = 2;
            this.gridBand_Movimento.Width = 220;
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
            // gridColumn_Comprou_Periodo
            // 
            this.gridColumn_Comprou_Periodo.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Comprou_Periodo.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Comprou_Periodo.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Comprou_Periodo.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Comprou_Periodo.Caption = "Faturado no Período";
            this.gridColumn_Comprou_Periodo.FieldName = "Comprou_No_Periodo";
            this.gridColumn_Comprou_Periodo.Name = "gridColumn_Comprou_Periodo";
            this.gridColumn_Comprou_Periodo.OptionsColumn.FixedWidth = true;
            this.gridColumn_Comprou_Periodo.Visible = true;
            this.gridColumn_Comprou_Periodo.Width = 90;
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
            this.gridBand_Valores.Columns.Add(this.gridColumn_Valor_Periodo);
            this.gridBand_Valores.Columns.Add(this.gridColumn_Valor_12_Meses);
            this.gridBand_Valores.Columns.Add(this.gridColumn_Valor_12_Anteriores);
            this.gridBand_Valores.Columns.Add(this.gridColumn_Variacao);
            this.gridBand_Valores.Name = "gridBand_Valores";
            this.gridBand_Valores.VisibleIndex = 3;
            this.gridBand_Valores.Width = 440;
            // 
            // gridColumn_Valor_Periodo
            // 
            this.gridColumn_Valor_Periodo.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Valor_Periodo.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Valor_Periodo.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Valor_Periodo.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Valor_Periodo.Caption = "Vendido no Período";
            this.gridColumn_Valor_Periodo.DisplayFormat.FormatString = "{0:C2}";
            this.gridColumn_Valor_Periodo.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Valor_Periodo.FieldName = "Valor_Periodo";
            this.gridColumn_Valor_Periodo.Name = "gridColumn_Valor_Periodo";
            this.gridColumn_Valor_Periodo.OptionsColumn.FixedWidth = true;
            this.gridColumn_Valor_Periodo.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Valor_Periodo", "{0:C2}")});
            this.gridColumn_Valor_Periodo.Visible = true;
            this.gridColumn_Valor_Periodo.Width = 120;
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
            // uscInfo_Vendedor_Carteira
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl_Consulta);
            this.Controls.Add(this.panelControl_Opcoes);
            this.Name = "uscInfo_Vendedor_Carteira";
            this.Size = new System.Drawing.Size(1011, 460);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes)).EndInit();
            this.panelControl_Opcoes.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Universo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Consulta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bandedGridView_Consulta)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
