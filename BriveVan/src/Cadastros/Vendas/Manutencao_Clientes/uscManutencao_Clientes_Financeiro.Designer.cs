namespace BriveVan.Cadastros.Vendas.Manutencao_Clientes
{
    partial class uscManutencao_Clientes_Financeiro
    {
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscManutencao_Clientes_Financeiro));
            this.xtraUserControl_Filtros = new DevExpress.XtraEditors.XtraUserControl();
            this.panelControl_Opcoes = new DevExpress.XtraEditors.PanelControl();
            this.labelControl_Explicacao = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEdit_Historico = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl_Historico = new DevExpress.XtraEditors.LabelControl();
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
            this.gridBand_Credito = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gridColumn_Situacao_Credito = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridColumn_Limite = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridColumn_Limite_Disponivel = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridColumn_Perc_Utilizado = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridColumn_Limite_Alterado_Em = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand_Posicao = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gridColumn_Em_Aberto = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridColumn_Vencido = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridColumn_Titulos_Vencidos = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridColumn_Vencimento_Antigo = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridColumn_Maior_Atraso = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand_Pagamento = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gridColumn_Recebido = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridColumn_Perc_Em_Dia = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridColumn_Recebido_Atraso = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridColumn_Prazo_Medio = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridColumn_Atraso_Medio = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridColumn_cust_pkey = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.svgImageCollection = new DevExpress.Utils.SvgImageCollection(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes)).BeginInit();
            this.panelControl_Opcoes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Historico.Properties)).BeginInit();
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
            this.panelControl_Opcoes.Controls.Add(this.comboBoxEdit_Historico);
            this.panelControl_Opcoes.Controls.Add(this.labelControl_Historico);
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
            this.labelControl_Explicacao.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.labelControl_Explicacao.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl_Explicacao.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.labelControl_Explicacao.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.labelControl_Explicacao.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("labelControl_Explicacao.ImageOptions.SvgImage")));
            this.labelControl_Explicacao.ImageOptions.SvgImageSize = new System.Drawing.Size(24, 24);
            this.labelControl_Explicacao.Location = new System.Drawing.Point(160, 3);
            this.labelControl_Explicacao.Name = "labelControl_Explicacao";
            this.labelControl_Explicacao.Size = new System.Drawing.Size(539, 30);
            this.labelControl_Explicacao.TabIndex = 3;
            this.labelControl_Explicacao.Text = "Crédito e títulos em aberto são a posição de hoje. Limite disponível é o limite vigente menos os títulos em aberto. Pagamentos dos 24 meses até hoje.";
            // 
            // comboBoxEdit_Historico
            // 
            this.comboBoxEdit_Historico.Location = new System.Drawing.Point(58, 8);
            this.comboBoxEdit_Historico.Name = "comboBoxEdit_Historico";
            this.comboBoxEdit_Historico.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Historico.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboBoxEdit_Historico.Size = new System.Drawing.Size(92, 20);
            this.comboBoxEdit_Historico.TabIndex = 2;
            // 
            // labelControl_Historico
            // 
            this.labelControl_Historico.Location = new System.Drawing.Point(5, 11);
            this.labelControl_Historico.Name = "labelControl_Historico";
            this.labelControl_Historico.Size = new System.Drawing.Size(45, 13);
            this.labelControl_Historico.TabIndex = 1;
            this.labelControl_Historico.Text = "Histórico:";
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
            this.gridBand_Credito,
            this.gridBand_Posicao,
            this.gridBand_Pagamento});
            this.bandedGridView_Consulta.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] {
            this.gridColumn_Codigo,
            this.gridColumn_Cliente,
            this.gridColumn_Razao_Social,
            this.gridColumn_Cidade,
            this.gridColumn_UF,
            this.gridColumn_Telefone,
            this.gridColumn_Vendedor,
            this.gridColumn_Situacao_Credito,
            this.gridColumn_Limite,
            this.gridColumn_Limite_Disponivel,
            this.gridColumn_Perc_Utilizado,
            this.gridColumn_Limite_Alterado_Em,
            this.gridColumn_Em_Aberto,
            this.gridColumn_Vencido,
            this.gridColumn_Titulos_Vencidos,
            this.gridColumn_Vencimento_Antigo,
            this.gridColumn_Maior_Atraso,
            this.gridColumn_Recebido,
            this.gridColumn_Perc_Em_Dia,
            this.gridColumn_Recebido_Atraso,
            this.gridColumn_Prazo_Medio,
            this.gridColumn_Atraso_Medio,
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
            // gridBand_Credito
            // 
            this.gridBand_Credito.Caption = "Crédito";
            this.gridBand_Credito.Columns.Add(this.gridColumn_Situacao_Credito);
            this.gridBand_Credito.Columns.Add(this.gridColumn_Limite);
            this.gridBand_Credito.Columns.Add(this.gridColumn_Limite_Disponivel);
            this.gridBand_Credito.Columns.Add(this.gridColumn_Perc_Utilizado);
            this.gridBand_Credito.Columns.Add(this.gridColumn_Limite_Alterado_Em);
            this.gridBand_Credito.Name = "gridBand_Credito";
            this.gridBand_Credito.VisibleIndex = 2;
            this.gridBand_Credito.Width = 500;
            // 
            // gridColumn_Situacao_Credito
            // 
            this.gridColumn_Situacao_Credito.Caption = "Situação do Crédito";
            this.gridColumn_Situacao_Credito.FieldName = "Situacao_Credito";
            this.gridColumn_Situacao_Credito.Name = "gridColumn_Situacao_Credito";
            this.gridColumn_Situacao_Credito.OptionsColumn.FixedWidth = true;
            this.gridColumn_Situacao_Credito.Visible = true;
            this.gridColumn_Situacao_Credito.Width = 110;
            // 
            // gridColumn_Limite
            // 
            this.gridColumn_Limite.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Limite.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Limite.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Limite.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Limite.Caption = "Limite";
            this.gridColumn_Limite.DisplayFormat.FormatString = "{0:C2}";
            this.gridColumn_Limite.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Limite.FieldName = "Limite";
            this.gridColumn_Limite.Name = "gridColumn_Limite";
            this.gridColumn_Limite.OptionsColumn.FixedWidth = true;
            this.gridColumn_Limite.Visible = true;
            this.gridColumn_Limite.Width = 110;
            // 
            // gridColumn_Limite_Disponivel
            // 
            this.gridColumn_Limite_Disponivel.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Limite_Disponivel.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Limite_Disponivel.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Limite_Disponivel.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Limite_Disponivel.Caption = "Limite Disponível";
            this.gridColumn_Limite_Disponivel.DisplayFormat.FormatString = "{0:C2}";
            this.gridColumn_Limite_Disponivel.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Limite_Disponivel.FieldName = "Limite_Disponivel";
            this.gridColumn_Limite_Disponivel.Name = "gridColumn_Limite_Disponivel";
            this.gridColumn_Limite_Disponivel.OptionsColumn.FixedWidth = true;
            this.gridColumn_Limite_Disponivel.Visible = true;
            this.gridColumn_Limite_Disponivel.Width = 110;
            // 
            // gridColumn_Perc_Utilizado
            // 
            this.gridColumn_Perc_Utilizado.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Perc_Utilizado.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Perc_Utilizado.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Perc_Utilizado.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Perc_Utilizado.Caption = "% Utilizado";
            this.gridColumn_Perc_Utilizado.DisplayFormat.FormatString = "{0:N2} %";
            this.gridColumn_Perc_Utilizado.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Perc_Utilizado.FieldName = "Perc_Utilizado";
            this.gridColumn_Perc_Utilizado.Name = "gridColumn_Perc_Utilizado";
            this.gridColumn_Perc_Utilizado.OptionsColumn.FixedWidth = true;
            this.gridColumn_Perc_Utilizado.Visible = true;
            this.gridColumn_Perc_Utilizado.Width = 80;
            // 
            // gridColumn_Limite_Alterado_Em
            // 
            this.gridColumn_Limite_Alterado_Em.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Limite_Alterado_Em.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Limite_Alterado_Em.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Limite_Alterado_Em.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Limite_Alterado_Em.Caption = "Limite Alterado em";
            this.gridColumn_Limite_Alterado_Em.DisplayFormat.FormatString = "{0:dd/MM/yyyy}";
            this.gridColumn_Limite_Alterado_Em.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn_Limite_Alterado_Em.FieldName = "Limite_Alterado_Em";
            this.gridColumn_Limite_Alterado_Em.Name = "gridColumn_Limite_Alterado_Em";
            this.gridColumn_Limite_Alterado_Em.OptionsColumn.FixedWidth = true;
            this.gridColumn_Limite_Alterado_Em.Visible = true;
            this.gridColumn_Limite_Alterado_Em.Width = 90;
            // 
            // gridBand_Posicao
            // 
            this.gridBand_Posicao.Caption = "Posição Hoje";
            this.gridBand_Posicao.Columns.Add(this.gridColumn_Em_Aberto);
            this.gridBand_Posicao.Columns.Add(this.gridColumn_Vencido);
            this.gridBand_Posicao.Columns.Add(this.gridColumn_Titulos_Vencidos);
            this.gridBand_Posicao.Columns.Add(this.gridColumn_Vencimento_Antigo);
            this.gridBand_Posicao.Columns.Add(this.gridColumn_Maior_Atraso);
            this.gridBand_Posicao.Name = "gridBand_Posicao";
            this.gridBand_Posicao.VisibleIndex = 3;
            this.gridBand_Posicao.Width = 460;
            // 
            // gridColumn_Em_Aberto
            // 
            this.gridColumn_Em_Aberto.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Em_Aberto.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Em_Aberto.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Em_Aberto.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Em_Aberto.Caption = "Em Aberto";
            this.gridColumn_Em_Aberto.DisplayFormat.FormatString = "{0:C2}";
            this.gridColumn_Em_Aberto.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Em_Aberto.FieldName = "Em_Aberto";
            this.gridColumn_Em_Aberto.Name = "gridColumn_Em_Aberto";
            this.gridColumn_Em_Aberto.OptionsColumn.FixedWidth = true;
            this.gridColumn_Em_Aberto.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Em_Aberto", "{0:C2}")});
            this.gridColumn_Em_Aberto.Visible = true;
            this.gridColumn_Em_Aberto.Width = 110;
            // 
            // gridColumn_Vencido
            // 
            this.gridColumn_Vencido.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Vencido.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Vencido.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Vencido.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Vencido.Caption = "Vencido";
            this.gridColumn_Vencido.DisplayFormat.FormatString = "{0:C2}";
            this.gridColumn_Vencido.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Vencido.FieldName = "Vencido";
            this.gridColumn_Vencido.Name = "gridColumn_Vencido";
            this.gridColumn_Vencido.OptionsColumn.FixedWidth = true;
            this.gridColumn_Vencido.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Vencido", "{0:C2}")});
            this.gridColumn_Vencido.Visible = true;
            this.gridColumn_Vencido.Width = 110;
            // 
            // gridColumn_Titulos_Vencidos
            // 
            this.gridColumn_Titulos_Vencidos.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Titulos_Vencidos.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Titulos_Vencidos.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Titulos_Vencidos.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Titulos_Vencidos.Caption = "Títulos Vencidos";
            this.gridColumn_Titulos_Vencidos.DisplayFormat.FormatString = "{0:N0}";
            this.gridColumn_Titulos_Vencidos.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Titulos_Vencidos.FieldName = "Titulos_Vencidos";
            this.gridColumn_Titulos_Vencidos.Name = "gridColumn_Titulos_Vencidos";
            this.gridColumn_Titulos_Vencidos.OptionsColumn.FixedWidth = true;
            this.gridColumn_Titulos_Vencidos.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Titulos_Vencidos", "{0:N0}")});
            this.gridColumn_Titulos_Vencidos.Visible = true;
            this.gridColumn_Titulos_Vencidos.Width = 70;
            // 
            // gridColumn_Vencimento_Antigo
            // 
            this.gridColumn_Vencimento_Antigo.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Vencimento_Antigo.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Vencimento_Antigo.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Vencimento_Antigo.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Vencimento_Antigo.Caption = "Vencimento mais Antigo";
            this.gridColumn_Vencimento_Antigo.DisplayFormat.FormatString = "{0:dd/MM/yyyy}";
            this.gridColumn_Vencimento_Antigo.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn_Vencimento_Antigo.FieldName = "Vencimento_Antigo";
            this.gridColumn_Vencimento_Antigo.Name = "gridColumn_Vencimento_Antigo";
            this.gridColumn_Vencimento_Antigo.OptionsColumn.FixedWidth = true;
            this.gridColumn_Vencimento_Antigo.Visible = true;
            this.gridColumn_Vencimento_Antigo.Width = 90;
            // 
            // gridColumn_Maior_Atraso
            // 
            this.gridColumn_Maior_Atraso.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Maior_Atraso.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Maior_Atraso.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Maior_Atraso.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Maior_Atraso.Caption = "Maior Atraso (dias)";
            this.gridColumn_Maior_Atraso.DisplayFormat.FormatString = "{0:N0}";
            this.gridColumn_Maior_Atraso.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Maior_Atraso.FieldName = "Maior_Atraso";
            this.gridColumn_Maior_Atraso.Name = "gridColumn_Maior_Atraso";
            this.gridColumn_Maior_Atraso.OptionsColumn.FixedWidth = true;
            this.gridColumn_Maior_Atraso.Visible = true;
            this.gridColumn_Maior_Atraso.Width = 80;
            // 
            // gridBand_Pagamento
            // 
            this.gridBand_Pagamento.Caption = "Pagamento em 24 Meses";
            this.gridBand_Pagamento.Columns.Add(this.gridColumn_Recebido);
            this.gridBand_Pagamento.Columns.Add(this.gridColumn_Perc_Em_Dia);
            this.gridBand_Pagamento.Columns.Add(this.gridColumn_Recebido_Atraso);
            this.gridBand_Pagamento.Columns.Add(this.gridColumn_Prazo_Medio);
            this.gridBand_Pagamento.Columns.Add(this.gridColumn_Atraso_Medio);
            this.gridBand_Pagamento.Name = "gridBand_Pagamento";
            this.gridBand_Pagamento.VisibleIndex = 4;
            this.gridBand_Pagamento.Width = 470;
            // 
            // gridColumn_Recebido
            // 
            this.gridColumn_Recebido.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Recebido.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Recebido.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Recebido.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Recebido.Caption = "Recebido";
            this.gridColumn_Recebido.DisplayFormat.FormatString = "{0:C2}";
            this.gridColumn_Recebido.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Recebido.FieldName = "Recebido";
            this.gridColumn_Recebido.Name = "gridColumn_Recebido";
            this.gridColumn_Recebido.OptionsColumn.FixedWidth = true;
            this.gridColumn_Recebido.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Recebido", "{0:C2}")});
            this.gridColumn_Recebido.Visible = true;
            this.gridColumn_Recebido.Width = 120;
            // 
            // gridColumn_Perc_Em_Dia
            // 
            this.gridColumn_Perc_Em_Dia.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Perc_Em_Dia.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Perc_Em_Dia.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Perc_Em_Dia.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Perc_Em_Dia.Caption = "% em Dia";
            this.gridColumn_Perc_Em_Dia.DisplayFormat.FormatString = "{0:N2} %";
            this.gridColumn_Perc_Em_Dia.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Perc_Em_Dia.FieldName = "Perc_Em_Dia";
            this.gridColumn_Perc_Em_Dia.Name = "gridColumn_Perc_Em_Dia";
            this.gridColumn_Perc_Em_Dia.OptionsColumn.FixedWidth = true;
            this.gridColumn_Perc_Em_Dia.Visible = true;
            this.gridColumn_Perc_Em_Dia.Width = 80;
            // 
            // gridColumn_Recebido_Atraso
            // 
            this.gridColumn_Recebido_Atraso.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Recebido_Atraso.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Recebido_Atraso.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Recebido_Atraso.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Recebido_Atraso.Caption = "Recebido em Atraso";
            this.gridColumn_Recebido_Atraso.DisplayFormat.FormatString = "{0:C2}";
            this.gridColumn_Recebido_Atraso.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Recebido_Atraso.FieldName = "Recebido_Atraso";
            this.gridColumn_Recebido_Atraso.Name = "gridColumn_Recebido_Atraso";
            this.gridColumn_Recebido_Atraso.OptionsColumn.FixedWidth = true;
            this.gridColumn_Recebido_Atraso.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Recebido_Atraso", "{0:C2}")});
            this.gridColumn_Recebido_Atraso.Visible = true;
            this.gridColumn_Recebido_Atraso.Width = 110;
            // 
            // gridColumn_Prazo_Medio
            // 
            this.gridColumn_Prazo_Medio.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Prazo_Medio.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Prazo_Medio.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Prazo_Medio.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Prazo_Medio.Caption = "Prazo Médio (dias)";
            this.gridColumn_Prazo_Medio.DisplayFormat.FormatString = "{0:N1}";
            this.gridColumn_Prazo_Medio.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Prazo_Medio.FieldName = "Prazo_Medio";
            this.gridColumn_Prazo_Medio.Name = "gridColumn_Prazo_Medio";
            this.gridColumn_Prazo_Medio.OptionsColumn.FixedWidth = true;
            this.gridColumn_Prazo_Medio.Visible = true;
            this.gridColumn_Prazo_Medio.Width = 80;
            // 
            // gridColumn_Atraso_Medio
            // 
            this.gridColumn_Atraso_Medio.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Atraso_Medio.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Atraso_Medio.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Atraso_Medio.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Atraso_Medio.Caption = "Atraso Médio (dias)";
            this.gridColumn_Atraso_Medio.DisplayFormat.FormatString = "{0:N1}";
            this.gridColumn_Atraso_Medio.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Atraso_Medio.FieldName = "Atraso_Medio";
            this.gridColumn_Atraso_Medio.Name = "gridColumn_Atraso_Medio";
            this.gridColumn_Atraso_Medio.OptionsColumn.FixedWidth = true;
            this.gridColumn_Atraso_Medio.Visible = true;
            this.gridColumn_Atraso_Medio.Width = 80;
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
            // uscManutencao_Clientes_Financeiro
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl_Consulta);
            this.Controls.Add(this.panelControl_Opcoes);
            this.Controls.Add(this.xtraUserControl_Filtros);
            this.Name = "uscManutencao_Clientes_Financeiro";
            this.Size = new System.Drawing.Size(1015, 517);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes)).EndInit();
            this.panelControl_Opcoes.ResumeLayout(false);
            this.panelControl_Opcoes.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Historico.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Consulta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bandedGridView_Consulta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageCollection)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.XtraUserControl xtraUserControl_Filtros;
        private DevExpress.XtraEditors.PanelControl panelControl_Opcoes;
        private DevExpress.XtraEditors.LabelControl labelControl_Explicacao;
        private DevExpress.XtraEditors.LabelControl labelControl_Historico;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Historico;
        private BriveVan.Componentes.CALTARIXOpcoesGridView caltarixOpcoesGridView_Principal;
        private DevExpress.XtraGrid.GridControl gridControl_Consulta;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridView bandedGridView_Consulta;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand_Cliente;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand_Credito;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand_Posicao;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand_Pagamento;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gridColumn_Codigo;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gridColumn_Cliente;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gridColumn_Razao_Social;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gridColumn_Cidade;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gridColumn_UF;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gridColumn_Telefone;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gridColumn_Vendedor;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gridColumn_Email;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gridColumn_Celular;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gridColumn_Endereco;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gridColumn_CEP;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand_Contatos;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gridColumn_Contato_1_Nome;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gridColumn_Contato_1_Email;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gridColumn_Contato_1_Telefone;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gridColumn_Contato_2_Nome;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gridColumn_Contato_2_Email;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gridColumn_Contato_2_Telefone;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gridColumn_Contato_3_Nome;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gridColumn_Contato_3_Email;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gridColumn_Contato_3_Telefone;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gridColumn_Situacao_Credito;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gridColumn_Limite;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gridColumn_Limite_Disponivel;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gridColumn_Perc_Utilizado;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gridColumn_Limite_Alterado_Em;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gridColumn_Em_Aberto;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gridColumn_Vencido;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gridColumn_Titulos_Vencidos;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gridColumn_Vencimento_Antigo;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gridColumn_Maior_Atraso;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gridColumn_Recebido;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gridColumn_Perc_Em_Dia;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gridColumn_Recebido_Atraso;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gridColumn_Prazo_Medio;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gridColumn_Atraso_Medio;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gridColumn_cust_pkey;
        private DevExpress.Utils.SvgImageCollection svgImageCollection;
    }
}
