namespace BriveVan.Cadastros.Vendas.Manutencao_Clientes
{
    partial class uscManutencao_Clientes_Ciclo_Faturamento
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscManutencao_Clientes_Ciclo_Faturamento));
            this.xtraUserControl_Filtros = new DevExpress.XtraEditors.XtraUserControl();
            this.panelControl_Opcoes = new DevExpress.XtraEditors.PanelControl();
            this.labelControl_Explicacao = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEdit_Historico = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl_Historico = new DevExpress.XtraEditors.LabelControl();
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
            this.gridBand_Ciclo = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gridColumn_Situacao_Ciclo = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridColumn_Atraso_Ciclo = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridColumn_Ultimo_Faturamento = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridColumn_Dias_Sem_Faturamento = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridColumn_Intervalo_Medio = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridColumn_Proximo_Previsto = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand_Frequencia_Valor = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gridColumn_Dias_Faturados = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridColumn_Notas = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridColumn_Valor_Historico = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridColumn_Ticket_Medio = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridColumn_Primeiro_Faturamento = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridColumn_cust_pkey = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.svgImageCollection = new DevExpress.Utils.SvgImageCollection(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes)).BeginInit();
            this.panelControl_Opcoes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Historico.Properties)).BeginInit();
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
            this.panelControl_Opcoes.Controls.Add(this.comboBoxEdit_Historico);
            this.panelControl_Opcoes.Controls.Add(this.labelControl_Historico);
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
            this.labelControl_Explicacao.Location = new System.Drawing.Point(320, 3);
            this.labelControl_Explicacao.Name = "labelControl_Explicacao";
            this.labelControl_Explicacao.Size = new System.Drawing.Size(420, 30);
            this.labelControl_Explicacao.TabIndex = 5;
            this.labelControl_Explicacao.Text = "Histórico dos 24 meses até a data-base. Atraso sobre o ciclo é o tempo sem faturamento dividido pelo intervalo que o próprio cliente costuma ter.";
            // 
            // comboBoxEdit_Historico
            // 
            this.comboBoxEdit_Historico.Location = new System.Drawing.Point(221, 8);
            this.comboBoxEdit_Historico.Name = "comboBoxEdit_Historico";
            this.comboBoxEdit_Historico.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Historico.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboBoxEdit_Historico.Size = new System.Drawing.Size(92, 20);
            this.comboBoxEdit_Historico.TabIndex = 4;
            // 
            // labelControl_Historico
            // 
            this.labelControl_Historico.Location = new System.Drawing.Point(171, 11);
            this.labelControl_Historico.Name = "labelControl_Historico";
            this.labelControl_Historico.Size = new System.Drawing.Size(45, 13);
            this.labelControl_Historico.TabIndex = 3;
            this.labelControl_Historico.Text = "Histórico:";
            // 
            // dateEdit_Data_Base
            // 
            this.dateEdit_Data_Base.EditValue = null;
            this.dateEdit_Data_Base.Location = new System.Drawing.Point(64, 8);
            this.dateEdit_Data_Base.Name = "dateEdit_Data_Base";
            this.dateEdit_Data_Base.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_Data_Base.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_Data_Base.Size = new System.Drawing.Size(100, 20);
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
            this.gridBand_Ciclo,
            this.gridBand_Frequencia_Valor});
            this.bandedGridView_Consulta.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] {
            this.gridColumn_Codigo,
            this.gridColumn_Cliente,
            this.gridColumn_Razao_Social,
            this.gridColumn_Cidade,
            this.gridColumn_UF,
            this.gridColumn_Telefone,
            this.gridColumn_Vendedor,
            this.gridColumn_Situacao_Ciclo,
            this.gridColumn_Atraso_Ciclo,
            this.gridColumn_Ultimo_Faturamento,
            this.gridColumn_Dias_Sem_Faturamento,
            this.gridColumn_Intervalo_Medio,
            this.gridColumn_Proximo_Previsto,
            this.gridColumn_Dias_Faturados,
            this.gridColumn_Notas,
            this.gridColumn_Valor_Historico,
            this.gridColumn_Ticket_Medio,
            this.gridColumn_Primeiro_Faturamento,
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
            // gridBand_Ciclo
            // 
            this.gridBand_Ciclo.Caption = "Ciclo de Faturamento";
            this.gridBand_Ciclo.Columns.Add(this.gridColumn_Situacao_Ciclo);
            this.gridBand_Ciclo.Columns.Add(this.gridColumn_Atraso_Ciclo);
            this.gridBand_Ciclo.Columns.Add(this.gridColumn_Ultimo_Faturamento);
            this.gridBand_Ciclo.Columns.Add(this.gridColumn_Dias_Sem_Faturamento);
            this.gridBand_Ciclo.Columns.Add(this.gridColumn_Intervalo_Medio);
            this.gridBand_Ciclo.Columns.Add(this.gridColumn_Proximo_Previsto);
            this.gridBand_Ciclo.Name = "gridBand_Ciclo";
            this.gridBand_Ciclo.VisibleIndex = 2;
            this.gridBand_Ciclo.Width = 620;
            // 
            // gridColumn_Situacao_Ciclo
            // 
            this.gridColumn_Situacao_Ciclo.Caption = "Situação do Ciclo";
            this.gridColumn_Situacao_Ciclo.FieldName = "Situacao_Ciclo";
            this.gridColumn_Situacao_Ciclo.Name = "gridColumn_Situacao_Ciclo";
            this.gridColumn_Situacao_Ciclo.OptionsColumn.FixedWidth = true;
            this.gridColumn_Situacao_Ciclo.Visible = true;
            this.gridColumn_Situacao_Ciclo.Width = 160;
            // 
            // gridColumn_Atraso_Ciclo
            // 
            this.gridColumn_Atraso_Ciclo.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Atraso_Ciclo.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Atraso_Ciclo.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Atraso_Ciclo.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Atraso_Ciclo.Caption = "Atraso sobre o Ciclo";
            this.gridColumn_Atraso_Ciclo.DisplayFormat.FormatString = "{0:N2}";
            this.gridColumn_Atraso_Ciclo.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Atraso_Ciclo.FieldName = "Atraso_Ciclo";
            this.gridColumn_Atraso_Ciclo.Name = "gridColumn_Atraso_Ciclo";
            this.gridColumn_Atraso_Ciclo.OptionsColumn.FixedWidth = true;
            this.gridColumn_Atraso_Ciclo.Visible = true;
            this.gridColumn_Atraso_Ciclo.Width = 90;
            // 
            // gridColumn_Ultimo_Faturamento
            // 
            this.gridColumn_Ultimo_Faturamento.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Ultimo_Faturamento.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Ultimo_Faturamento.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Ultimo_Faturamento.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Ultimo_Faturamento.Caption = "Último Faturamento";
            this.gridColumn_Ultimo_Faturamento.DisplayFormat.FormatString = "{0:dd/MM/yyyy}";
            this.gridColumn_Ultimo_Faturamento.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn_Ultimo_Faturamento.FieldName = "Ultimo_Faturamento";
            this.gridColumn_Ultimo_Faturamento.Name = "gridColumn_Ultimo_Faturamento";
            this.gridColumn_Ultimo_Faturamento.OptionsColumn.FixedWidth = true;
            this.gridColumn_Ultimo_Faturamento.Visible = true;
            this.gridColumn_Ultimo_Faturamento.Width = 90;
            // 
            // gridColumn_Dias_Sem_Faturamento
            // 
            this.gridColumn_Dias_Sem_Faturamento.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Dias_Sem_Faturamento.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Dias_Sem_Faturamento.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Dias_Sem_Faturamento.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Dias_Sem_Faturamento.Caption = "Dias sem Faturamento";
            this.gridColumn_Dias_Sem_Faturamento.DisplayFormat.FormatString = "{0:N0}";
            this.gridColumn_Dias_Sem_Faturamento.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Dias_Sem_Faturamento.FieldName = "Dias_Sem_Faturamento";
            this.gridColumn_Dias_Sem_Faturamento.Name = "gridColumn_Dias_Sem_Faturamento";
            this.gridColumn_Dias_Sem_Faturamento.OptionsColumn.FixedWidth = true;
            this.gridColumn_Dias_Sem_Faturamento.Visible = true;
            this.gridColumn_Dias_Sem_Faturamento.Width = 90;
            // 
            // gridColumn_Intervalo_Medio
            // 
            this.gridColumn_Intervalo_Medio.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Intervalo_Medio.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Intervalo_Medio.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Intervalo_Medio.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Intervalo_Medio.Caption = "Intervalo Médio (dias)";
            this.gridColumn_Intervalo_Medio.DisplayFormat.FormatString = "{0:N1}";
            this.gridColumn_Intervalo_Medio.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Intervalo_Medio.FieldName = "Intervalo_Medio";
            this.gridColumn_Intervalo_Medio.Name = "gridColumn_Intervalo_Medio";
            this.gridColumn_Intervalo_Medio.OptionsColumn.FixedWidth = true;
            this.gridColumn_Intervalo_Medio.Visible = true;
            this.gridColumn_Intervalo_Medio.Width = 90;
            // 
            // gridColumn_Proximo_Previsto
            // 
            this.gridColumn_Proximo_Previsto.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Proximo_Previsto.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Proximo_Previsto.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Proximo_Previsto.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Proximo_Previsto.Caption = "Próximo Faturamento Previsto";
            this.gridColumn_Proximo_Previsto.DisplayFormat.FormatString = "{0:dd/MM/yyyy}";
            this.gridColumn_Proximo_Previsto.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn_Proximo_Previsto.FieldName = "Proximo_Previsto";
            this.gridColumn_Proximo_Previsto.Name = "gridColumn_Proximo_Previsto";
            this.gridColumn_Proximo_Previsto.OptionsColumn.FixedWidth = true;
            this.gridColumn_Proximo_Previsto.Visible = true;
            this.gridColumn_Proximo_Previsto.Width = 100;
            // 
            // gridBand_Frequencia_Valor
            // 
            this.gridBand_Frequencia_Valor.Caption = "Frequência e Valor em 24 Meses";
            this.gridBand_Frequencia_Valor.Columns.Add(this.gridColumn_Dias_Faturados);
            this.gridBand_Frequencia_Valor.Columns.Add(this.gridColumn_Notas);
            this.gridBand_Frequencia_Valor.Columns.Add(this.gridColumn_Valor_Historico);
            this.gridBand_Frequencia_Valor.Columns.Add(this.gridColumn_Ticket_Medio);
            this.gridBand_Frequencia_Valor.Columns.Add(this.gridColumn_Primeiro_Faturamento);
            this.gridBand_Frequencia_Valor.Name = "gridBand_Frequencia_Valor";
            this.gridBand_Frequencia_Valor.VisibleIndex = 3;
            this.gridBand_Frequencia_Valor.Width = 380;
            // 
            // gridColumn_Dias_Faturados
            // 
            this.gridColumn_Dias_Faturados.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Dias_Faturados.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Dias_Faturados.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Dias_Faturados.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Dias_Faturados.Caption = "Dias Faturados";
            this.gridColumn_Dias_Faturados.DisplayFormat.FormatString = "{0:N0}";
            this.gridColumn_Dias_Faturados.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Dias_Faturados.FieldName = "Dias_Faturados";
            this.gridColumn_Dias_Faturados.Name = "gridColumn_Dias_Faturados";
            this.gridColumn_Dias_Faturados.OptionsColumn.FixedWidth = true;
            this.gridColumn_Dias_Faturados.Visible = true;
            this.gridColumn_Dias_Faturados.Width = 80;
            // 
            // gridColumn_Notas
            // 
            this.gridColumn_Notas.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Notas.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Notas.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Notas.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Notas.Caption = "Notas";
            this.gridColumn_Notas.DisplayFormat.FormatString = "{0:N0}";
            this.gridColumn_Notas.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Notas.FieldName = "Notas";
            this.gridColumn_Notas.Name = "gridColumn_Notas";
            this.gridColumn_Notas.OptionsColumn.FixedWidth = true;
            this.gridColumn_Notas.Visible = true;
            this.gridColumn_Notas.Width = 70;
            // 
            // gridColumn_Valor_Historico
            // 
            this.gridColumn_Valor_Historico.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Valor_Historico.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Valor_Historico.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Valor_Historico.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Valor_Historico.Caption = "Faturado em 24 Meses";
            this.gridColumn_Valor_Historico.DisplayFormat.FormatString = "{0:C2}";
            this.gridColumn_Valor_Historico.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Valor_Historico.FieldName = "Valor_Historico";
            this.gridColumn_Valor_Historico.Name = "gridColumn_Valor_Historico";
            this.gridColumn_Valor_Historico.OptionsColumn.FixedWidth = true;
            this.gridColumn_Valor_Historico.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Valor_Historico", "{0:C2}")});
            this.gridColumn_Valor_Historico.Visible = true;
            this.gridColumn_Valor_Historico.Width = 120;
            // 
            // gridColumn_Ticket_Medio
            // 
            this.gridColumn_Ticket_Medio.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Ticket_Medio.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Ticket_Medio.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Ticket_Medio.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Ticket_Medio.Caption = "Ticket Médio";
            this.gridColumn_Ticket_Medio.DisplayFormat.FormatString = "{0:C2}";
            this.gridColumn_Ticket_Medio.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Ticket_Medio.FieldName = "Ticket_Medio";
            this.gridColumn_Ticket_Medio.Name = "gridColumn_Ticket_Medio";
            this.gridColumn_Ticket_Medio.OptionsColumn.FixedWidth = true;
            this.gridColumn_Ticket_Medio.Visible = true;
            this.gridColumn_Ticket_Medio.Width = 110;
            // 
            // gridColumn_Primeiro_Faturamento
            // 
            this.gridColumn_Primeiro_Faturamento.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Primeiro_Faturamento.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Primeiro_Faturamento.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Primeiro_Faturamento.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Primeiro_Faturamento.Caption = "Primeiro Faturamento";
            this.gridColumn_Primeiro_Faturamento.DisplayFormat.FormatString = "{0:dd/MM/yyyy}";
            this.gridColumn_Primeiro_Faturamento.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn_Primeiro_Faturamento.FieldName = "Primeiro_Faturamento";
            this.gridColumn_Primeiro_Faturamento.Name = "gridColumn_Primeiro_Faturamento";
            this.gridColumn_Primeiro_Faturamento.OptionsColumn.FixedWidth = true;
            this.gridColumn_Primeiro_Faturamento.Width = 90;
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
            // uscManutencao_Clientes_Ciclo_Faturamento
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl_Consulta);
            this.Controls.Add(this.panelControl_Opcoes);
            this.Controls.Add(this.xtraUserControl_Filtros);
            this.Name = "uscManutencao_Clientes_Ciclo_Faturamento";
            this.Size = new System.Drawing.Size(1015, 517);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes)).EndInit();
            this.panelControl_Opcoes.ResumeLayout(false);
            this.panelControl_Opcoes.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Historico.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Data_Base.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Data_Base.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Consulta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bandedGridView_Consulta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageCollection)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.XtraUserControl xtraUserControl_Filtros;
        private DevExpress.XtraEditors.PanelControl panelControl_Opcoes;
        private DevExpress.XtraEditors.LabelControl labelControl_Explicacao;
        private DevExpress.XtraEditors.DateEdit dateEdit_Data_Base;
        private DevExpress.XtraEditors.LabelControl labelControl_Data_Base;
        private DevExpress.XtraEditors.LabelControl labelControl_Historico;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Historico;
        private BriveVan.Componentes.CALTARIXOpcoesGridView caltarixOpcoesGridView_Principal;
        private DevExpress.XtraGrid.GridControl gridControl_Consulta;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridView bandedGridView_Consulta;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand_Cliente;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand_Ciclo;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand_Frequencia_Valor;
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
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gridColumn_Situacao_Ciclo;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gridColumn_Atraso_Ciclo;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gridColumn_Ultimo_Faturamento;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gridColumn_Dias_Sem_Faturamento;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gridColumn_Intervalo_Medio;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gridColumn_Proximo_Previsto;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gridColumn_Dias_Faturados;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gridColumn_Notas;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gridColumn_Valor_Historico;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gridColumn_Ticket_Medio;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gridColumn_Primeiro_Faturamento;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gridColumn_cust_pkey;
        private DevExpress.Utils.SvgImageCollection svgImageCollection;
    }
}
