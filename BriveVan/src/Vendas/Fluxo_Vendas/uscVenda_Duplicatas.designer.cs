namespace BriveVan.Vendas.Fluxo_Vendas
{
    partial class uscVenda_Duplicatas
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
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.checkButton_Cond_Definida = new DevExpress.XtraEditors.CheckButton();
            this.caltarixFiltro_Condicao_Pagto = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Condicao_Pagto_searchLookUpEdit();
            this.checkButton_Cond_Personalizada = new DevExpress.XtraEditors.CheckButton();
            this.textEdit_Nome_Personalizada = new DevExpress.XtraEditors.TextEdit();
            this.comboBoxEdit_Qtde_Parcelas = new DevExpress.XtraEditors.ComboBoxEdit();
            this.textEdit_Total_Documento = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Base_Duplicatas = new DevExpress.XtraEditors.TextEdit();
            this.gridControl_Parcelas = new DevExpress.XtraGrid.GridControl();
            this.gridView_Parcelas = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Parcela = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Dias = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Contagem = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Vencimento = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Valor = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Percentual = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Tipo_Pagamento = new DevExpress.XtraGrid.Columns.GridColumn();
            this.textEdit_Soma_Parcelas = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Diferenca = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Dias = new DevExpress.XtraEditors.TextEdit();
            this.dateEdit_Vencimento = new DevExpress.XtraEditors.DateEdit();
            this.textEdit_Valor = new DevExpress.XtraEditors.TextEdit();
            this.simpleButton_Adicionar = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Remover = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Reiniciar = new DevExpress.XtraEditors.SimpleButton();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Cond_Definida = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Condicao_Pagto = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Cond_Personalizada = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Nome_Personalizada = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Qtde_Parcelas = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Total_Documento = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Base_Duplicatas = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Dias = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Vencimento = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Valor = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Adicionar = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Parcelas = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Remover = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Reiniciar = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem_Rodape = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem_Soma_Parcelas = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Diferenca = new DevExpress.XtraLayout.LayoutControlItem();
            this.labelControl_Aviso_Total_Zero = new DevExpress.XtraEditors.LabelControl();
            this.layoutControlItem_Aviso_Total_Zero = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Nome_Personalizada.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Qtde_Parcelas.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Total_Documento.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Base_Duplicatas.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Parcelas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Parcelas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Soma_Parcelas.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Diferenca.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Dias.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Vencimento.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Vencimento.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Valor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Cond_Definida)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Condicao_Pagto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Cond_Personalizada)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Nome_Personalizada)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Qtde_Parcelas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Total_Documento)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Base_Duplicatas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Dias)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Vencimento)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Valor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Adicionar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Parcelas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Remover)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Reiniciar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Rodape)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Soma_Parcelas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Diferenca)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Aviso_Total_Zero)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.checkButton_Cond_Definida);
            this.layoutControl1.Controls.Add(this.caltarixFiltro_Condicao_Pagto);
            this.layoutControl1.Controls.Add(this.checkButton_Cond_Personalizada);
            this.layoutControl1.Controls.Add(this.textEdit_Nome_Personalizada);
            this.layoutControl1.Controls.Add(this.comboBoxEdit_Qtde_Parcelas);
            this.layoutControl1.Controls.Add(this.textEdit_Total_Documento);
            this.layoutControl1.Controls.Add(this.textEdit_Base_Duplicatas);
            this.layoutControl1.Controls.Add(this.labelControl_Aviso_Total_Zero);
            this.layoutControl1.Controls.Add(this.gridControl_Parcelas);
            this.layoutControl1.Controls.Add(this.textEdit_Soma_Parcelas);
            this.layoutControl1.Controls.Add(this.textEdit_Diferenca);
            this.layoutControl1.Controls.Add(this.textEdit_Dias);
            this.layoutControl1.Controls.Add(this.dateEdit_Vencimento);
            this.layoutControl1.Controls.Add(this.textEdit_Valor);
            this.layoutControl1.Controls.Add(this.simpleButton_Adicionar);
            this.layoutControl1.Controls.Add(this.simpleButton_Remover);
            this.layoutControl1.Controls.Add(this.simpleButton_Reiniciar);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(1040, 378);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // checkButton_Cond_Definida
            // 
            this.checkButton_Cond_Definida.Checked = true;
            this.checkButton_Cond_Definida.GroupIndex = 0;
            this.checkButton_Cond_Definida.Location = new System.Drawing.Point(2, 26);
            this.checkButton_Cond_Definida.Name = "checkButton_Cond_Definida";
            this.checkButton_Cond_Definida.Size = new System.Drawing.Size(166, 22);
            this.checkButton_Cond_Definida.StyleController = this.layoutControl1;
            this.checkButton_Cond_Definida.TabIndex = 4;
            this.checkButton_Cond_Definida.Text = "Condição Pré-Definida:";
            // 
            // caltarixFiltro_Condicao_Pagto
            // 
            this.caltarixFiltro_Condicao_Pagto.Condicao_Pagamento = null;
            this.caltarixFiltro_Condicao_Pagto.Location = new System.Drawing.Point(172, 26);
            this.caltarixFiltro_Condicao_Pagto.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixFiltro_Condicao_Pagto.Name = "caltarixFiltro_Condicao_Pagto";
            this.caltarixFiltro_Condicao_Pagto.Size = new System.Drawing.Size(866, 20);
            this.caltarixFiltro_Condicao_Pagto.TabIndex = 5;
            // 
            // checkButton_Cond_Personalizada
            // 
            this.checkButton_Cond_Personalizada.GroupIndex = 0;
            this.checkButton_Cond_Personalizada.Location = new System.Drawing.Point(2, 52);
            this.checkButton_Cond_Personalizada.Name = "checkButton_Cond_Personalizada";
            this.checkButton_Cond_Personalizada.Size = new System.Drawing.Size(166, 22);
            this.checkButton_Cond_Personalizada.StyleController = this.layoutControl1;
            this.checkButton_Cond_Personalizada.TabIndex = 6;
            this.checkButton_Cond_Personalizada.TabStop = false;
            this.checkButton_Cond_Personalizada.Text = "Condição Personalizada:";
            // 
            // textEdit_Nome_Personalizada
            // 
            this.textEdit_Nome_Personalizada.Location = new System.Drawing.Point(222, 52);
            this.textEdit_Nome_Personalizada.Name = "textEdit_Nome_Personalizada";
            this.textEdit_Nome_Personalizada.Size = new System.Drawing.Size(516, 20);
            this.textEdit_Nome_Personalizada.StyleController = this.layoutControl1;
            this.textEdit_Nome_Personalizada.TabIndex = 7;
            // 
            // comboBoxEdit_Qtde_Parcelas
            // 
            this.comboBoxEdit_Qtde_Parcelas.Location = new System.Drawing.Point(222, 76);
            this.comboBoxEdit_Qtde_Parcelas.Name = "comboBoxEdit_Qtde_Parcelas";
            this.comboBoxEdit_Qtde_Parcelas.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Qtde_Parcelas.Size = new System.Drawing.Size(69, 20);
            this.comboBoxEdit_Qtde_Parcelas.StyleController = this.layoutControl1;
            this.comboBoxEdit_Qtde_Parcelas.TabIndex = 8;
            // 
            // textEdit_Total_Documento
            // 
            this.textEdit_Total_Documento.Location = new System.Drawing.Point(107, 2);
            this.textEdit_Total_Documento.Name = "textEdit_Total_Documento";
            this.textEdit_Total_Documento.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Total_Documento.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_Total_Documento.Properties.ReadOnly = true;
            this.textEdit_Total_Documento.Size = new System.Drawing.Size(121, 20);
            this.textEdit_Total_Documento.StyleController = this.layoutControl1;
            this.textEdit_Total_Documento.TabIndex = 9;
            this.textEdit_Total_Documento.TabStop = false;
            // 
            // textEdit_Base_Duplicatas
            // 
            this.textEdit_Base_Duplicatas.Location = new System.Drawing.Point(336, 2);
            this.textEdit_Base_Duplicatas.Name = "textEdit_Base_Duplicatas";
            this.textEdit_Base_Duplicatas.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Base_Duplicatas.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_Base_Duplicatas.Properties.ReadOnly = true;
            this.textEdit_Base_Duplicatas.Size = new System.Drawing.Size(172, 20);
            this.textEdit_Base_Duplicatas.StyleController = this.layoutControl1;
            this.textEdit_Base_Duplicatas.TabIndex = 10;
            this.textEdit_Base_Duplicatas.TabStop = false;
            // 
            // gridControl_Parcelas
            // 
            this.gridControl_Parcelas.Location = new System.Drawing.Point(2, 100);
            this.gridControl_Parcelas.MainView = this.gridView_Parcelas;
            this.gridControl_Parcelas.Name = "gridControl_Parcelas";
            this.gridControl_Parcelas.Size = new System.Drawing.Size(1036, 252);
            this.gridControl_Parcelas.TabIndex = 11;
            this.gridControl_Parcelas.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Parcelas});
            // 
            // gridView_Parcelas
            // 
            this.gridView_Parcelas.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Parcela,
            this.gridColumn_Dias,
            this.gridColumn_Contagem,
            this.gridColumn_Vencimento,
            this.gridColumn_Valor,
            this.gridColumn_Percentual,
            this.gridColumn_Tipo_Pagamento});
            this.gridView_Parcelas.GridControl = this.gridControl_Parcelas;
            this.gridView_Parcelas.Name = "gridView_Parcelas";
            this.gridView_Parcelas.OptionsView.ShowFooter = true;
            // 
            // gridColumn_Parcela
            // 
            this.gridColumn_Parcela.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Parcela.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Parcela.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Parcela.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Parcela.Caption = "Parcela";
            this.gridColumn_Parcela.FieldName = "Parcela";
            this.gridColumn_Parcela.Name = "gridColumn_Parcela";
            this.gridColumn_Parcela.Visible = true;
            this.gridColumn_Parcela.VisibleIndex = 0;
            this.gridColumn_Parcela.Width = 60;
            // 
            // gridColumn_Dias
            // 
            this.gridColumn_Dias.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Dias.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Dias.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Dias.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Dias.Caption = "Nº de Dias";
            this.gridColumn_Dias.FieldName = "Dias";
            this.gridColumn_Dias.Name = "gridColumn_Dias";
            this.gridColumn_Dias.Visible = true;
            this.gridColumn_Dias.VisibleIndex = 1;
            this.gridColumn_Dias.Width = 80;
            // 
            // gridColumn_Contagem
            // 
            this.gridColumn_Contagem.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Contagem.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Contagem.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Contagem.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Contagem.Caption = "Contagem";
            this.gridColumn_Contagem.FieldName = "Contagem";
            this.gridColumn_Contagem.Name = "gridColumn_Contagem";
            this.gridColumn_Contagem.Visible = true;
            this.gridColumn_Contagem.VisibleIndex = 2;
            this.gridColumn_Contagem.Width = 80;
            // 
            // gridColumn_Vencimento
            // 
            this.gridColumn_Vencimento.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Vencimento.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Vencimento.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Vencimento.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Vencimento.Caption = "Vencimento";
            this.gridColumn_Vencimento.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.gridColumn_Vencimento.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn_Vencimento.FieldName = "Vencimento";
            this.gridColumn_Vencimento.Name = "gridColumn_Vencimento";
            this.gridColumn_Vencimento.Visible = true;
            this.gridColumn_Vencimento.VisibleIndex = 3;
            this.gridColumn_Vencimento.Width = 100;
            // 
            // gridColumn_Valor
            // 
            this.gridColumn_Valor.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Valor.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Valor.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Valor.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Valor.Caption = "Valor";
            this.gridColumn_Valor.DisplayFormat.FormatString = "N2";
            this.gridColumn_Valor.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Valor.FieldName = "Valor";
            this.gridColumn_Valor.Name = "gridColumn_Valor";
            this.gridColumn_Valor.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Valor", "{0:N2}")});
            this.gridColumn_Valor.Visible = true;
            this.gridColumn_Valor.VisibleIndex = 4;
            this.gridColumn_Valor.Width = 110;
            // 
            // gridColumn_Percentual
            // 
            this.gridColumn_Percentual.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Percentual.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Percentual.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Percentual.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Percentual.Caption = "%";
            this.gridColumn_Percentual.DisplayFormat.FormatString = "{0:N2}%";
            this.gridColumn_Percentual.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Percentual.FieldName = "Percentual";
            this.gridColumn_Percentual.Name = "gridColumn_Percentual";
            this.gridColumn_Percentual.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Percentual", "{0:N2}")});
            this.gridColumn_Percentual.Visible = true;
            this.gridColumn_Percentual.VisibleIndex = 5;
            this.gridColumn_Percentual.Width = 80;
            // 
            // gridColumn_Tipo_Pagamento
            // 
            this.gridColumn_Tipo_Pagamento.Caption = "Tipo de Pagamento";
            this.gridColumn_Tipo_Pagamento.FieldName = "Tipo_Pagamento";
            this.gridColumn_Tipo_Pagamento.Name = "gridColumn_Tipo_Pagamento";
            this.gridColumn_Tipo_Pagamento.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "Tipo_Pagamento", "{0} Registros encontrados")});
            this.gridColumn_Tipo_Pagamento.Visible = true;
            this.gridColumn_Tipo_Pagamento.VisibleIndex = 6;
            this.gridColumn_Tipo_Pagamento.Width = 230;
            // 
            // textEdit_Soma_Parcelas
            // 
            this.textEdit_Soma_Parcelas.Location = new System.Drawing.Point(620, 356);
            this.textEdit_Soma_Parcelas.Name = "textEdit_Soma_Parcelas";
            this.textEdit_Soma_Parcelas.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Soma_Parcelas.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_Soma_Parcelas.Properties.ReadOnly = true;
            this.textEdit_Soma_Parcelas.Size = new System.Drawing.Size(158, 20);
            this.textEdit_Soma_Parcelas.StyleController = this.layoutControl1;
            this.textEdit_Soma_Parcelas.TabIndex = 12;
            this.textEdit_Soma_Parcelas.TabStop = false;
            // 
            // textEdit_Diferenca
            // 
            this.textEdit_Diferenca.Location = new System.Drawing.Point(837, 356);
            this.textEdit_Diferenca.Name = "textEdit_Diferenca";
            this.textEdit_Diferenca.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Diferenca.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_Diferenca.Properties.ReadOnly = true;
            this.textEdit_Diferenca.Size = new System.Drawing.Size(201, 20);
            this.textEdit_Diferenca.StyleController = this.layoutControl1;
            this.textEdit_Diferenca.TabIndex = 13;
            this.textEdit_Diferenca.TabStop = false;
            // 
            // textEdit_Dias
            // 
            this.textEdit_Dias.Location = new System.Drawing.Point(324, 76);
            this.textEdit_Dias.Name = "textEdit_Dias";
            this.textEdit_Dias.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Dias.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_Dias.Size = new System.Drawing.Size(68, 20);
            this.textEdit_Dias.StyleController = this.layoutControl1;
            this.textEdit_Dias.TabIndex = 14;
            // 
            // dateEdit_Vencimento
            // 
            this.dateEdit_Vencimento.EditValue = null;
            this.dateEdit_Vencimento.Location = new System.Drawing.Point(460, 76);
            this.dateEdit_Vencimento.Name = "dateEdit_Vencimento";
            this.dateEdit_Vencimento.Properties.Appearance.Options.UseTextOptions = true;
            this.dateEdit_Vencimento.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.dateEdit_Vencimento.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_Vencimento.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_Vencimento.Size = new System.Drawing.Size(109, 20);
            this.dateEdit_Vencimento.StyleController = this.layoutControl1;
            this.dateEdit_Vencimento.TabIndex = 15;
            // 
            // textEdit_Valor
            // 
            this.textEdit_Valor.Location = new System.Drawing.Point(606, 76);
            this.textEdit_Valor.Name = "textEdit_Valor";
            this.textEdit_Valor.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Valor.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_Valor.Size = new System.Drawing.Size(132, 20);
            this.textEdit_Valor.StyleController = this.layoutControl1;
            this.textEdit_Valor.TabIndex = 16;
            // 
            // simpleButton_Adicionar
            // 
            this.simpleButton_Adicionar.Location = new System.Drawing.Point(742, 52);
            this.simpleButton_Adicionar.Name = "simpleButton_Adicionar";
            this.simpleButton_Adicionar.Size = new System.Drawing.Size(96, 22);
            this.simpleButton_Adicionar.StyleController = this.layoutControl1;
            this.simpleButton_Adicionar.TabIndex = 17;
            this.simpleButton_Adicionar.Text = "Adicionar";
            // 
            // simpleButton_Remover
            // 
            this.simpleButton_Remover.Location = new System.Drawing.Point(942, 52);
            this.simpleButton_Remover.Name = "simpleButton_Remover";
            this.simpleButton_Remover.Size = new System.Drawing.Size(96, 22);
            this.simpleButton_Remover.StyleController = this.layoutControl1;
            this.simpleButton_Remover.TabIndex = 18;
            this.simpleButton_Remover.Text = "Remover";
            // 
            // simpleButton_Reiniciar
            // 
            this.simpleButton_Reiniciar.Location = new System.Drawing.Point(842, 52);
            this.simpleButton_Reiniciar.Name = "simpleButton_Reiniciar";
            this.simpleButton_Reiniciar.Size = new System.Drawing.Size(96, 22);
            this.simpleButton_Reiniciar.StyleController = this.layoutControl1;
            this.simpleButton_Reiniciar.TabIndex = 19;
            this.simpleButton_Reiniciar.Text = "Reiniciar";
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Parcelas,
            this.emptySpaceItem_Rodape,
            this.layoutControlItem_Soma_Parcelas,
            this.layoutControlItem_Diferenca,
            this.layoutControlItem_Aviso_Total_Zero,
            this.layoutControlItem_Cond_Personalizada,
            this.layoutControlItem_Nome_Personalizada,
            this.layoutControlItem_Adicionar,
            this.layoutControlItem_Reiniciar,
            this.layoutControlItem_Remover,
            this.layoutControlItem_Cond_Definida,
            this.layoutControlItem_Condicao_Pagto,
            this.layoutControlItem_Total_Documento,
            this.layoutControlItem_Base_Duplicatas,
            this.layoutControlItem_Qtde_Parcelas,
            this.layoutControlItem_Dias,
            this.layoutControlItem_Vencimento,
            this.layoutControlItem_Valor});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(1040, 378);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem_Cond_Definida
            // 
            this.layoutControlItem_Cond_Definida.Control = this.checkButton_Cond_Definida;
            this.layoutControlItem_Cond_Definida.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem_Cond_Definida.MaxSize = new System.Drawing.Size(170, 26);
            this.layoutControlItem_Cond_Definida.MinSize = new System.Drawing.Size(170, 26);
            this.layoutControlItem_Cond_Definida.Name = "layoutControlItem_Cond_Definida";
            this.layoutControlItem_Cond_Definida.Size = new System.Drawing.Size(170, 26);
            this.layoutControlItem_Cond_Definida.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Cond_Definida.TextVisible = false;
            // 
            // layoutControlItem_Condicao_Pagto
            // 
            this.layoutControlItem_Condicao_Pagto.Control = this.caltarixFiltro_Condicao_Pagto;
            this.layoutControlItem_Condicao_Pagto.Location = new System.Drawing.Point(170, 24);
            this.layoutControlItem_Condicao_Pagto.Name = "layoutControlItem_Condicao_Pagto";
            this.layoutControlItem_Condicao_Pagto.Size = new System.Drawing.Size(870, 26);
            this.layoutControlItem_Condicao_Pagto.TextVisible = false;
            // 
            // layoutControlItem_Cond_Personalizada
            // 
            this.layoutControlItem_Cond_Personalizada.Control = this.checkButton_Cond_Personalizada;
            this.layoutControlItem_Cond_Personalizada.Location = new System.Drawing.Point(0, 50);
            this.layoutControlItem_Cond_Personalizada.MaxSize = new System.Drawing.Size(170, 26);
            this.layoutControlItem_Cond_Personalizada.MinSize = new System.Drawing.Size(170, 26);
            this.layoutControlItem_Cond_Personalizada.Name = "layoutControlItem_Cond_Personalizada";
            this.layoutControlItem_Cond_Personalizada.Size = new System.Drawing.Size(170, 48);
            this.layoutControlItem_Cond_Personalizada.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Cond_Personalizada.TextVisible = false;
            // 
            // layoutControlItem_Nome_Personalizada
            // 
            this.layoutControlItem_Nome_Personalizada.Control = this.textEdit_Nome_Personalizada;
            this.layoutControlItem_Nome_Personalizada.Location = new System.Drawing.Point(170, 50);
            this.layoutControlItem_Nome_Personalizada.Name = "layoutControlItem_Nome_Personalizada";
            this.layoutControlItem_Nome_Personalizada.Size = new System.Drawing.Size(570, 24);
            this.layoutControlItem_Nome_Personalizada.Text = "Nome:";
            this.layoutControlItem_Nome_Personalizada.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Nome_Personalizada.TextSize = new System.Drawing.Size(45, 13);
            this.layoutControlItem_Nome_Personalizada.TextToControlDistance = 5;
            // 
            // layoutControlItem_Qtde_Parcelas
            // 
            this.layoutControlItem_Qtde_Parcelas.Control = this.comboBoxEdit_Qtde_Parcelas;
            this.layoutControlItem_Qtde_Parcelas.Location = new System.Drawing.Point(170, 74);
            this.layoutControlItem_Qtde_Parcelas.MaxSize = new System.Drawing.Size(123, 24);
            this.layoutControlItem_Qtde_Parcelas.MinSize = new System.Drawing.Size(123, 24);
            this.layoutControlItem_Qtde_Parcelas.Name = "layoutControlItem_Qtde_Parcelas";
            this.layoutControlItem_Qtde_Parcelas.Size = new System.Drawing.Size(123, 24);
            this.layoutControlItem_Qtde_Parcelas.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Qtde_Parcelas.Text = "Parcelas:";
            this.layoutControlItem_Qtde_Parcelas.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Qtde_Parcelas.TextSize = new System.Drawing.Size(45, 13);
            this.layoutControlItem_Qtde_Parcelas.TextToControlDistance = 5;
            // 
            // layoutControlItem_Total_Documento
            // 
            this.layoutControlItem_Total_Documento.Control = this.textEdit_Total_Documento;
            this.layoutControlItem_Total_Documento.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Total_Documento.Name = "layoutControlItem_Total_Documento";
            this.layoutControlItem_Total_Documento.Size = new System.Drawing.Size(230, 24);
            this.layoutControlItem_Total_Documento.Text = "Total do Documento:";
            this.layoutControlItem_Total_Documento.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem_Total_Documento.TextSize = new System.Drawing.Size(100, 13);
            this.layoutControlItem_Total_Documento.TextToControlDistance = 5;
            // 
            // layoutControlItem_Base_Duplicatas
            // 
            this.layoutControlItem_Base_Duplicatas.Control = this.textEdit_Base_Duplicatas;
            this.layoutControlItem_Base_Duplicatas.Location = new System.Drawing.Point(230, 0);
            this.layoutControlItem_Base_Duplicatas.Name = "layoutControlItem_Base_Duplicatas";
            this.layoutControlItem_Base_Duplicatas.Size = new System.Drawing.Size(280, 24);
            this.layoutControlItem_Base_Duplicatas.Text = "Base das Duplicatas:";
            this.layoutControlItem_Base_Duplicatas.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem_Base_Duplicatas.TextSize = new System.Drawing.Size(99, 13);
            this.layoutControlItem_Base_Duplicatas.TextToControlDistance = 5;
            // 
            // layoutControlItem_Dias
            // 
            this.layoutControlItem_Dias.Control = this.textEdit_Dias;
            this.layoutControlItem_Dias.Location = new System.Drawing.Point(293, 74);
            this.layoutControlItem_Dias.MaxSize = new System.Drawing.Size(101, 24);
            this.layoutControlItem_Dias.MinSize = new System.Drawing.Size(101, 24);
            this.layoutControlItem_Dias.Name = "layoutControlItem_Dias";
            this.layoutControlItem_Dias.Size = new System.Drawing.Size(101, 24);
            this.layoutControlItem_Dias.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Dias.Text = "Dias:";
            this.layoutControlItem_Dias.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem_Dias.TextSize = new System.Drawing.Size(24, 13);
            this.layoutControlItem_Dias.TextToControlDistance = 5;
            // 
            // layoutControlItem_Vencimento
            // 
            this.layoutControlItem_Vencimento.Control = this.dateEdit_Vencimento;
            this.layoutControlItem_Vencimento.Location = new System.Drawing.Point(394, 74);
            this.layoutControlItem_Vencimento.Name = "layoutControlItem_Vencimento";
            this.layoutControlItem_Vencimento.Size = new System.Drawing.Size(177, 24);
            this.layoutControlItem_Vencimento.Text = "Vencimento:";
            this.layoutControlItem_Vencimento.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem_Vencimento.TextSize = new System.Drawing.Size(59, 13);
            this.layoutControlItem_Vencimento.TextToControlDistance = 5;
            // 
            // layoutControlItem_Valor
            // 
            this.layoutControlItem_Valor.Control = this.textEdit_Valor;
            this.layoutControlItem_Valor.Location = new System.Drawing.Point(571, 74);
            this.layoutControlItem_Valor.Name = "layoutControlItem_Valor";
            this.layoutControlItem_Valor.Size = new System.Drawing.Size(169, 24);
            this.layoutControlItem_Valor.Text = "Valor:";
            this.layoutControlItem_Valor.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem_Valor.TextSize = new System.Drawing.Size(28, 13);
            this.layoutControlItem_Valor.TextToControlDistance = 5;
            // 
            // layoutControlItem_Adicionar
            // 
            this.layoutControlItem_Adicionar.Control = this.simpleButton_Adicionar;
            this.layoutControlItem_Adicionar.Location = new System.Drawing.Point(740, 50);
            this.layoutControlItem_Adicionar.MaxSize = new System.Drawing.Size(100, 26);
            this.layoutControlItem_Adicionar.MinSize = new System.Drawing.Size(100, 26);
            this.layoutControlItem_Adicionar.Name = "layoutControlItem_Adicionar";
            this.layoutControlItem_Adicionar.Size = new System.Drawing.Size(100, 48);
            this.layoutControlItem_Adicionar.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Adicionar.TextVisible = false;
            // 
            // layoutControlItem_Parcelas
            // 
            this.layoutControlItem_Parcelas.Control = this.gridControl_Parcelas;
            this.layoutControlItem_Parcelas.Location = new System.Drawing.Point(0, 98);
            this.layoutControlItem_Parcelas.Name = "layoutControlItem_Parcelas";
            this.layoutControlItem_Parcelas.Size = new System.Drawing.Size(1040, 256);
            this.layoutControlItem_Parcelas.TextVisible = false;
            // 
            // layoutControlItem_Remover
            // 
            this.layoutControlItem_Remover.Control = this.simpleButton_Remover;
            this.layoutControlItem_Remover.Location = new System.Drawing.Point(940, 50);
            this.layoutControlItem_Remover.MaxSize = new System.Drawing.Size(100, 26);
            this.layoutControlItem_Remover.MinSize = new System.Drawing.Size(100, 26);
            this.layoutControlItem_Remover.Name = "layoutControlItem_Remover";
            this.layoutControlItem_Remover.Size = new System.Drawing.Size(100, 48);
            this.layoutControlItem_Remover.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Remover.TextVisible = false;
            // 
            // layoutControlItem_Reiniciar
            // 
            this.layoutControlItem_Reiniciar.Control = this.simpleButton_Reiniciar;
            this.layoutControlItem_Reiniciar.Location = new System.Drawing.Point(840, 50);
            this.layoutControlItem_Reiniciar.MaxSize = new System.Drawing.Size(100, 26);
            this.layoutControlItem_Reiniciar.MinSize = new System.Drawing.Size(100, 26);
            this.layoutControlItem_Reiniciar.Name = "layoutControlItem_Reiniciar";
            this.layoutControlItem_Reiniciar.Size = new System.Drawing.Size(100, 48);
            this.layoutControlItem_Reiniciar.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Reiniciar.TextVisible = false;
            // 
            // emptySpaceItem_Rodape
            // 
            this.emptySpaceItem_Rodape.Location = new System.Drawing.Point(0, 354);
            this.emptySpaceItem_Rodape.Name = "emptySpaceItem_Rodape";
            this.emptySpaceItem_Rodape.Size = new System.Drawing.Size(520, 24);
            // 
            // layoutControlItem_Soma_Parcelas
            // 
            this.layoutControlItem_Soma_Parcelas.Control = this.textEdit_Soma_Parcelas;
            this.layoutControlItem_Soma_Parcelas.Location = new System.Drawing.Point(520, 354);
            this.layoutControlItem_Soma_Parcelas.Name = "layoutControlItem_Soma_Parcelas";
            this.layoutControlItem_Soma_Parcelas.Size = new System.Drawing.Size(260, 24);
            this.layoutControlItem_Soma_Parcelas.Text = "Soma das Parcelas:";
            this.layoutControlItem_Soma_Parcelas.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem_Soma_Parcelas.TextSize = new System.Drawing.Size(93, 13);
            this.layoutControlItem_Soma_Parcelas.TextToControlDistance = 5;
            // 
            // layoutControlItem_Diferenca
            // 
            this.layoutControlItem_Diferenca.Control = this.textEdit_Diferenca;
            this.layoutControlItem_Diferenca.Location = new System.Drawing.Point(780, 354);
            this.layoutControlItem_Diferenca.Name = "layoutControlItem_Diferenca";
            this.layoutControlItem_Diferenca.Size = new System.Drawing.Size(260, 24);
            this.layoutControlItem_Diferenca.Text = "Diferença:";
            this.layoutControlItem_Diferenca.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem_Diferenca.TextSize = new System.Drawing.Size(50, 13);
            this.layoutControlItem_Diferenca.TextToControlDistance = 5;
            // 
            // labelControl_Aviso_Total_Zero
            // 
            this.labelControl_Aviso_Total_Zero.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControl_Aviso_Total_Zero.Location = new System.Drawing.Point(512, 2);
            this.labelControl_Aviso_Total_Zero.Name = "labelControl_Aviso_Total_Zero";
            this.labelControl_Aviso_Total_Zero.Size = new System.Drawing.Size(526, 20);
            this.labelControl_Aviso_Total_Zero.StyleController = this.layoutControl1;
            this.labelControl_Aviso_Total_Zero.TabIndex = 20;
            // 
            // layoutControlItem_Aviso_Total_Zero
            // 
            this.layoutControlItem_Aviso_Total_Zero.Control = this.labelControl_Aviso_Total_Zero;
            this.layoutControlItem_Aviso_Total_Zero.Location = new System.Drawing.Point(510, 0);
            this.layoutControlItem_Aviso_Total_Zero.Name = "layoutControlItem_Aviso_Total_Zero";
            this.layoutControlItem_Aviso_Total_Zero.Size = new System.Drawing.Size(530, 24);
            this.layoutControlItem_Aviso_Total_Zero.TextVisible = false;
            // 
            // uscVenda_Duplicatas
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "uscVenda_Duplicatas";
            this.Size = new System.Drawing.Size(1040, 378);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Nome_Personalizada.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Qtde_Parcelas.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Total_Documento.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Base_Duplicatas.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Parcelas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Parcelas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Soma_Parcelas.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Diferenca.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Dias.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Vencimento.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Vencimento.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Valor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Cond_Definida)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Condicao_Pagto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Cond_Personalizada)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Nome_Personalizada)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Qtde_Parcelas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Total_Documento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Base_Duplicatas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Dias)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Vencimento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Valor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Adicionar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Parcelas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Remover)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Reiniciar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Rodape)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Soma_Parcelas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Diferenca)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Aviso_Total_Zero)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.CheckButton checkButton_Cond_Definida;
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Condicao_Pagto_searchLookUpEdit caltarixFiltro_Condicao_Pagto;
        private DevExpress.XtraEditors.CheckButton checkButton_Cond_Personalizada;
        private DevExpress.XtraEditors.TextEdit textEdit_Nome_Personalizada;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Qtde_Parcelas;
        private DevExpress.XtraEditors.TextEdit textEdit_Total_Documento;
        private DevExpress.XtraEditors.TextEdit textEdit_Base_Duplicatas;
        private DevExpress.XtraGrid.GridControl gridControl_Parcelas;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Parcelas;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Parcela;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Dias;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Contagem;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Vencimento;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Valor;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Percentual;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Tipo_Pagamento;
        private DevExpress.XtraEditors.TextEdit textEdit_Soma_Parcelas;
        private DevExpress.XtraEditors.TextEdit textEdit_Diferenca;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Cond_Definida;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Condicao_Pagto;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Cond_Personalizada;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Nome_Personalizada;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Qtde_Parcelas;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Total_Documento;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Base_Duplicatas;
        private DevExpress.XtraEditors.TextEdit textEdit_Dias;
        private DevExpress.XtraEditors.DateEdit dateEdit_Vencimento;
        private DevExpress.XtraEditors.TextEdit textEdit_Valor;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Adicionar;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Remover;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Reiniciar;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Dias;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Vencimento;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Valor;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Adicionar;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Remover;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Reiniciar;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Parcelas;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Rodape;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Soma_Parcelas;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Diferenca;
        private DevExpress.XtraEditors.LabelControl labelControl_Aviso_Total_Zero;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Aviso_Total_Zero;
    }
}
