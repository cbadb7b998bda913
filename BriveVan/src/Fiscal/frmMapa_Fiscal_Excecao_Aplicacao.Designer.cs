namespace BriveVan.Fiscal
{
    partial class frmMapa_Fiscal_Excecao_Aplicacao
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.simpleButton_Salvar = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Fechar = new DevExpress.XtraEditors.SimpleButton();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.simpleButton_Formula_Edit_ST_IVA = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Formula_Edit_DIFAL = new DevExpress.XtraEditors.SimpleButton();
            this.searchLookUpEdit_Formula_ST_IVA = new DevExpress.XtraEditors.SearchLookUpEdit();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.searchLookUpEdit_Formula_DIFAL = new DevExpress.XtraEditors.SearchLookUpEdit();
            this.searchLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.checkEdit_Ignorar_IVA_Ajustado = new DevExpress.XtraEditors.CheckEdit();
            this.evranoTextEditNumero_DIFAL_Aliq_Especifica = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.evranoTextEditNumero_IVA = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.checkEdit_IVA = new DevExpress.XtraEditors.CheckEdit();
            this.groupControl7 = new DevExpress.XtraEditors.GroupControl();
            this.radioGroup_ICMS_ST_Base = new DevExpress.XtraEditors.RadioGroup();
            this.evranoTextEditNumero_ICMS_ST_Base = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.radioGroup_ICMS_ST = new DevExpress.XtraEditors.RadioGroup();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_Natureza_Fora = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Natureza_Dentro = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_CFOP_Fora = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_CFOP_Dentro = new DevExpress.XtraEditors.TextEdit();
            this.groupControl3 = new DevExpress.XtraEditors.GroupControl();
            this.evranoTextEditNumero_ICMS_Aliquota = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.evranoTextEditNumero_ICMS_Base = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.checkEdit_ICMS_Aliquota = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_ICMS_Base = new DevExpress.XtraEditors.CheckEdit();
            this.comboBoxEdit_CSOSN = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEdit_CST_ICMS = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEdit_CST_Origem = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.groupControl5 = new DevExpress.XtraEditors.GroupControl();
            this.memoEdit_Historico = new DevExpress.XtraEditors.MemoEdit();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_Nome = new DevExpress.XtraEditors.TextEdit();
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage_Geral = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabPage_ICMS_ST = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.groupControl4 = new DevExpress.XtraEditors.GroupControl();
            this.simpleButton_Formula_Edit_IPI = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Formula_Edit_COFINS = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Formula_Edit_PIS = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.searchLookUpEdit_Formula_IPI = new DevExpress.XtraEditors.SearchLookUpEdit();
            this.gridView4 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.searchLookUpEdit_Formula_COFINS = new DevExpress.XtraEditors.SearchLookUpEdit();
            this.gridView3 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.searchLookUpEdit_Formula_PIS = new DevExpress.XtraEditors.SearchLookUpEdit();
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.evranoTextEditNumero_IPI_Aliquota = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.evranoTextEditNumero_COFINS_Aliquota = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.checkEdit_IPI_Aliquota = new DevExpress.XtraEditors.CheckEdit();
            this.evranoTextEditNumero_PIS_Aliquota = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.checkEdit_COFINS_Aliquota = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_PIS_Aliquota = new DevExpress.XtraEditors.CheckEdit();
            this.comboBoxEdit_CST_COFINS = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEdit_CST_IPI = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEdit_CST_PIS = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_cBenef = new DevExpress.XtraEditors.TextEdit();
            this.labelControl15 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit_Formula_ST_IVA.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit_Formula_DIFAL.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit1View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Ignorar_IVA_Ajustado.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_IVA.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl7)).BeginInit();
            this.groupControl7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_ICMS_ST_Base.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_ICMS_ST.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Natureza_Fora.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Natureza_Dentro.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_CFOP_Fora.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_CFOP_Dentro.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).BeginInit();
            this.groupControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_ICMS_Aliquota.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_ICMS_Base.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_CSOSN.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_CST_ICMS.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_CST_Origem.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl5)).BeginInit();
            this.groupControl5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Historico.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Nome.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.xtraTabPage_Geral.SuspendLayout();
            this.xtraTabPage_ICMS_ST.SuspendLayout();
            this.xtraTabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl4)).BeginInit();
            this.groupControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit_Formula_IPI.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit_Formula_COFINS.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit_Formula_PIS.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_IPI_Aliquota.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_COFINS_Aliquota.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_PIS_Aliquota.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_CST_COFINS.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_CST_IPI.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_CST_PIS.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_cBenef.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // simpleButton_Salvar
            // 
            this.simpleButton_Salvar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton_Salvar.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.simpleButton_Salvar.Appearance.Options.UseFont = true;
            this.simpleButton_Salvar.Location = new System.Drawing.Point(754, 446);
            this.simpleButton_Salvar.Name = "simpleButton_Salvar";
            this.simpleButton_Salvar.Size = new System.Drawing.Size(114, 34);
            this.simpleButton_Salvar.TabIndex = 18;
            this.simpleButton_Salvar.Text = "&Salvar";
            // 
            // simpleButton_Fechar
            // 
            this.simpleButton_Fechar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton_Fechar.Location = new System.Drawing.Point(874, 446);
            this.simpleButton_Fechar.Name = "simpleButton_Fechar";
            this.simpleButton_Fechar.Size = new System.Drawing.Size(114, 34);
            this.simpleButton_Fechar.TabIndex = 19;
            this.simpleButton_Fechar.Text = "&Fechar";
            // 
            // groupControl1
            // 
            this.groupControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.groupControl1.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.groupControl1.AppearanceCaption.Options.UseFont = true;
            this.groupControl1.Controls.Add(this.simpleButton_Formula_Edit_ST_IVA);
            this.groupControl1.Controls.Add(this.simpleButton_Formula_Edit_DIFAL);
            this.groupControl1.Controls.Add(this.searchLookUpEdit_Formula_ST_IVA);
            this.groupControl1.Controls.Add(this.searchLookUpEdit_Formula_DIFAL);
            this.groupControl1.Controls.Add(this.checkEdit_Ignorar_IVA_Ajustado);
            this.groupControl1.Controls.Add(this.evranoTextEditNumero_DIFAL_Aliq_Especifica);
            this.groupControl1.Controls.Add(this.evranoTextEditNumero_IVA);
            this.groupControl1.Controls.Add(this.checkEdit_IVA);
            this.groupControl1.Controls.Add(this.groupControl7);
            this.groupControl1.Controls.Add(this.radioGroup_ICMS_ST);
            this.groupControl1.Location = new System.Drawing.Point(7, 11);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(964, 268);
            this.groupControl1.TabIndex = 4;
            this.groupControl1.Text = "ICMS-ST - Destaque em Campo Próprio | DIFAL - Contribuinte e Não Contribuinte";
            // 
            // simpleButton_Formula_Edit_ST_IVA
            // 
            this.simpleButton_Formula_Edit_ST_IVA.Location = new System.Drawing.Point(468, 214);
            this.simpleButton_Formula_Edit_ST_IVA.Name = "simpleButton_Formula_Edit_ST_IVA";
            this.simpleButton_Formula_Edit_ST_IVA.Size = new System.Drawing.Size(50, 20);
            this.simpleButton_Formula_Edit_ST_IVA.TabIndex = 10;
            this.simpleButton_Formula_Edit_ST_IVA.Text = "Editar";
            // 
            // simpleButton_Formula_Edit_DIFAL
            // 
            this.simpleButton_Formula_Edit_DIFAL.Location = new System.Drawing.Point(468, 192);
            this.simpleButton_Formula_Edit_DIFAL.Name = "simpleButton_Formula_Edit_DIFAL";
            this.simpleButton_Formula_Edit_DIFAL.Size = new System.Drawing.Size(50, 20);
            this.simpleButton_Formula_Edit_DIFAL.TabIndex = 9;
            this.simpleButton_Formula_Edit_DIFAL.Text = "Editar";
            // 
            // searchLookUpEdit_Formula_ST_IVA
            // 
            this.searchLookUpEdit_Formula_ST_IVA.Enabled = false;
            this.searchLookUpEdit_Formula_ST_IVA.Location = new System.Drawing.Point(281, 214);
            this.searchLookUpEdit_Formula_ST_IVA.Name = "searchLookUpEdit_Formula_ST_IVA";
            this.searchLookUpEdit_Formula_ST_IVA.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.searchLookUpEdit_Formula_ST_IVA.Properties.PopupView = this.gridView1;
            this.searchLookUpEdit_Formula_ST_IVA.Size = new System.Drawing.Size(185, 20);
            this.searchLookUpEdit_Formula_ST_IVA.TabIndex = 8;
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn3,
            this.gridColumn4});
            this.gridView1.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "Fórmula";
            this.gridColumn3.FieldName = "mpfor_nome";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 0;
            this.gridColumn3.Width = 299;
            // 
            // gridColumn4
            // 
            this.gridColumn4.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn4.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn4.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn4.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn4.Caption = "Últ. Alteração";
            this.gridColumn4.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            this.gridColumn4.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn4.FieldName = "mpfor_data_alteracao";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.OptionsColumn.FixedWidth = true;
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 1;
            this.gridColumn4.Width = 100;
            // 
            // searchLookUpEdit_Formula_DIFAL
            // 
            this.searchLookUpEdit_Formula_DIFAL.Enabled = false;
            this.searchLookUpEdit_Formula_DIFAL.Location = new System.Drawing.Point(281, 192);
            this.searchLookUpEdit_Formula_DIFAL.Name = "searchLookUpEdit_Formula_DIFAL";
            this.searchLookUpEdit_Formula_DIFAL.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.searchLookUpEdit_Formula_DIFAL.Properties.PopupView = this.searchLookUpEdit1View;
            this.searchLookUpEdit_Formula_DIFAL.Size = new System.Drawing.Size(185, 20);
            this.searchLookUpEdit_Formula_DIFAL.TabIndex = 7;
            // 
            // searchLookUpEdit1View
            // 
            this.searchLookUpEdit1View.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn2});
            this.searchLookUpEdit1View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.searchLookUpEdit1View.Name = "searchLookUpEdit1View";
            this.searchLookUpEdit1View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.searchLookUpEdit1View.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "Fórmula";
            this.gridColumn1.FieldName = "mpfor_nome";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            this.gridColumn1.Width = 299;
            // 
            // gridColumn2
            // 
            this.gridColumn2.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn2.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn2.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn2.Caption = "Últ. Alteração";
            this.gridColumn2.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            this.gridColumn2.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn2.FieldName = "mpfor_data_alteracao";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.OptionsColumn.FixedWidth = true;
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 1;
            this.gridColumn2.Width = 100;
            // 
            // checkEdit_Ignorar_IVA_Ajustado
            // 
            this.checkEdit_Ignorar_IVA_Ajustado.Enabled = false;
            this.checkEdit_Ignorar_IVA_Ajustado.Location = new System.Drawing.Point(290, 44);
            this.checkEdit_Ignorar_IVA_Ajustado.Name = "checkEdit_Ignorar_IVA_Ajustado";
            this.checkEdit_Ignorar_IVA_Ajustado.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.checkEdit_Ignorar_IVA_Ajustado.Properties.Appearance.Options.UseBackColor = true;
            this.checkEdit_Ignorar_IVA_Ajustado.Properties.Caption = "Ignorar IVA Ajustado fora do Estado";
            this.checkEdit_Ignorar_IVA_Ajustado.Size = new System.Drawing.Size(204, 20);
            this.checkEdit_Ignorar_IVA_Ajustado.TabIndex = 4;
            // 
            // evranoTextEditNumero_DIFAL_Aliq_Especifica
            // 
            this.evranoTextEditNumero_DIFAL_Aliq_Especifica.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.evranoTextEditNumero_DIFAL_Aliq_Especifica.Enabled = false;
            this.evranoTextEditNumero_DIFAL_Aliq_Especifica.Location = new System.Drawing.Point(426, 169);
            this.evranoTextEditNumero_DIFAL_Aliq_Especifica.Margin = new System.Windows.Forms.Padding(2);
            this.evranoTextEditNumero_DIFAL_Aliq_Especifica.Mascara = "#,###,###,##0.0000";
            this.evranoTextEditNumero_DIFAL_Aliq_Especifica.Name = "evranoTextEditNumero_DIFAL_Aliq_Especifica";
            this.evranoTextEditNumero_DIFAL_Aliq_Especifica.Size = new System.Drawing.Size(68, 20);
            this.evranoTextEditNumero_DIFAL_Aliq_Especifica.TabIndex = 6;
            this.evranoTextEditNumero_DIFAL_Aliq_Especifica.Valor = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // evranoTextEditNumero_IVA
            // 
            this.evranoTextEditNumero_IVA.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.evranoTextEditNumero_IVA.Enabled = false;
            this.evranoTextEditNumero_IVA.Location = new System.Drawing.Point(842, 130);
            this.evranoTextEditNumero_IVA.Margin = new System.Windows.Forms.Padding(2);
            this.evranoTextEditNumero_IVA.Name = "evranoTextEditNumero_IVA";
            this.evranoTextEditNumero_IVA.Size = new System.Drawing.Size(113, 20);
            this.evranoTextEditNumero_IVA.TabIndex = 6;
            this.evranoTextEditNumero_IVA.Valor = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // checkEdit_IVA
            // 
            this.checkEdit_IVA.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.checkEdit_IVA.Location = new System.Drawing.Point(529, 131);
            this.checkEdit_IVA.Name = "checkEdit_IVA";
            this.checkEdit_IVA.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.checkEdit_IVA.Properties.Appearance.Options.UseBackColor = true;
            this.checkEdit_IVA.Properties.Caption = "Aplicar o seguinte IVA (%):...................................................................................";
            this.checkEdit_IVA.Size = new System.Drawing.Size(344, 20);
            this.checkEdit_IVA.TabIndex = 4;
            // 
            // groupControl7
            // 
            this.groupControl7.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.groupControl7.Controls.Add(this.radioGroup_ICMS_ST_Base);
            this.groupControl7.Controls.Add(this.evranoTextEditNumero_ICMS_ST_Base);
            this.groupControl7.Controls.Add(this.labelControl9);
            this.groupControl7.Controls.Add(this.labelControl8);
            this.groupControl7.Location = new System.Drawing.Point(529, 28);
            this.groupControl7.Name = "groupControl7";
            this.groupControl7.Size = new System.Drawing.Size(426, 97);
            this.groupControl7.TabIndex = 4;
            this.groupControl7.Text = "Comportamento da Redução da Base de Cálculo no Cálculo do ICMS-ST:";
            // 
            // radioGroup_ICMS_ST_Base
            // 
            this.radioGroup_ICMS_ST_Base.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.radioGroup_ICMS_ST_Base.Location = new System.Drawing.Point(8, 27);
            this.radioGroup_ICMS_ST_Base.Name = "radioGroup_ICMS_ST_Base";
            this.radioGroup_ICMS_ST_Base.Properties.Columns = 1;
            this.radioGroup_ICMS_ST_Base.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Ignorar Redução p/ efeito de Cálculo do ICMS-ST (Base=100%)"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Utilizar a mesma redução existente no ICMS Próprio"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Utilizar uma Redução diferente no ICMS do Destino")});
            this.radioGroup_ICMS_ST_Base.Size = new System.Drawing.Size(291, 63);
            this.radioGroup_ICMS_ST_Base.TabIndex = 7;
            // 
            // evranoTextEditNumero_ICMS_ST_Base
            // 
            this.evranoTextEditNumero_ICMS_ST_Base.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.evranoTextEditNumero_ICMS_ST_Base.Enabled = false;
            this.evranoTextEditNumero_ICMS_ST_Base.Location = new System.Drawing.Point(305, 45);
            this.evranoTextEditNumero_ICMS_ST_Base.Margin = new System.Windows.Forms.Padding(2);
            this.evranoTextEditNumero_ICMS_ST_Base.Name = "evranoTextEditNumero_ICMS_ST_Base";
            this.evranoTextEditNumero_ICMS_ST_Base.Size = new System.Drawing.Size(113, 20);
            this.evranoTextEditNumero_ICMS_ST_Base.TabIndex = 8;
            this.evranoTextEditNumero_ICMS_ST_Base.Valor = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // labelControl9
            // 
            this.labelControl9.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelControl9.Location = new System.Drawing.Point(305, 70);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(66, 13);
            this.labelControl9.TabIndex = 1;
            this.labelControl9.Text = "Redução: 0%";
            // 
            // labelControl8
            // 
            this.labelControl8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelControl8.Location = new System.Drawing.Point(305, 27);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(90, 13);
            this.labelControl8.TabIndex = 1;
            this.labelControl8.Text = "%Base de Cálculo:";
            // 
            // radioGroup_ICMS_ST
            // 
            this.radioGroup_ICMS_ST.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.radioGroup_ICMS_ST.Location = new System.Drawing.Point(9, 28);
            this.radioGroup_ICMS_ST.Name = "radioGroup_ICMS_ST";
            this.radioGroup_ICMS_ST.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.radioGroup_ICMS_ST.Properties.Appearance.Options.UseBackColor = true;
            this.radioGroup_ICMS_ST.Properties.Columns = 1;
            this.radioGroup_ICMS_ST.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Não há destaque de ICMS-ST"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Calcular ICMS-ST com %IVA (Revenda)"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Calcular ICMS-ST DIFAL - Consumidor Final Contribuinte - DIFAL Padrão"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Calcular ICMS-ST DIFAL - Consumidor Final Contribuinte - Alt 1"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Calcular ICMS-ST DIFAL - Consumidor Final Contribuinte - Alt 2"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Calcular ICMS-ST DIFAL - Consumidor Final Contribuinte - Alt 3"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Calcular ICMS-ST DIFAL - Consumidor Final Contribuinte - Alt 4"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Calcular ICMS-ST DIFAL - Alíquota Especifica (Contribuinte e Não Contribuinte)....................      %"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Calcular ICMS-ST DIFAL com base em Fórmula:"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Calcular ICMS-ST com %IVA (Revenda) - Fórmula:")});
            this.radioGroup_ICMS_ST.Size = new System.Drawing.Size(514, 211);
            this.radioGroup_ICMS_ST.TabIndex = 5;
            // 
            // groupControl2
            // 
            this.groupControl2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.groupControl2.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.groupControl2.AppearanceCaption.Options.UseFont = true;
            this.groupControl2.Controls.Add(this.labelControl2);
            this.groupControl2.Controls.Add(this.labelControl1);
            this.groupControl2.Controls.Add(this.textEdit_Natureza_Fora);
            this.groupControl2.Controls.Add(this.textEdit_Natureza_Dentro);
            this.groupControl2.Controls.Add(this.textEdit_CFOP_Fora);
            this.groupControl2.Controls.Add(this.textEdit_CFOP_Dentro);
            this.groupControl2.Location = new System.Drawing.Point(7, 9);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new System.Drawing.Size(964, 51);
            this.groupControl2.TabIndex = 4;
            this.groupControl2.Text = "CFOP e Natureza de Operação";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(491, 29);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(77, 13);
            this.labelControl2.TabIndex = 1;
            this.labelControl2.Text = "Fora do Estado:";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(16, 28);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(53, 13);
            this.labelControl1.TabIndex = 1;
            this.labelControl1.Text = "No Estado:";
            // 
            // textEdit_Natureza_Fora
            // 
            this.textEdit_Natureza_Fora.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.textEdit_Natureza_Fora.Enabled = false;
            this.textEdit_Natureza_Fora.Location = new System.Drawing.Point(626, 26);
            this.textEdit_Natureza_Fora.Name = "textEdit_Natureza_Fora";
            this.textEdit_Natureza_Fora.Properties.MaxLength = 100;
            this.textEdit_Natureza_Fora.Size = new System.Drawing.Size(329, 20);
            this.textEdit_Natureza_Fora.TabIndex = 12;
            // 
            // textEdit_Natureza_Dentro
            // 
            this.textEdit_Natureza_Dentro.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.textEdit_Natureza_Dentro.Enabled = false;
            this.textEdit_Natureza_Dentro.Location = new System.Drawing.Point(127, 26);
            this.textEdit_Natureza_Dentro.Name = "textEdit_Natureza_Dentro";
            this.textEdit_Natureza_Dentro.Properties.MaxLength = 100;
            this.textEdit_Natureza_Dentro.Size = new System.Drawing.Size(329, 20);
            this.textEdit_Natureza_Dentro.TabIndex = 10;
            // 
            // textEdit_CFOP_Fora
            // 
            this.textEdit_CFOP_Fora.EditValue = "";
            this.textEdit_CFOP_Fora.Location = new System.Drawing.Point(574, 26);
            this.textEdit_CFOP_Fora.Name = "textEdit_CFOP_Fora";
            this.textEdit_CFOP_Fora.Properties.MaxLength = 5;
            this.textEdit_CFOP_Fora.Size = new System.Drawing.Size(48, 20);
            this.textEdit_CFOP_Fora.TabIndex = 11;
            // 
            // textEdit_CFOP_Dentro
            // 
            this.textEdit_CFOP_Dentro.Location = new System.Drawing.Point(75, 26);
            this.textEdit_CFOP_Dentro.Name = "textEdit_CFOP_Dentro";
            this.textEdit_CFOP_Dentro.Properties.MaxLength = 5;
            this.textEdit_CFOP_Dentro.Size = new System.Drawing.Size(48, 20);
            this.textEdit_CFOP_Dentro.TabIndex = 9;
            // 
            // groupControl3
            // 
            this.groupControl3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.groupControl3.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.groupControl3.AppearanceCaption.Options.UseFont = true;
            this.groupControl3.Controls.Add(this.labelControl15);
            this.groupControl3.Controls.Add(this.textEdit_cBenef);
            this.groupControl3.Controls.Add(this.evranoTextEditNumero_ICMS_Aliquota);
            this.groupControl3.Controls.Add(this.evranoTextEditNumero_ICMS_Base);
            this.groupControl3.Controls.Add(this.checkEdit_ICMS_Aliquota);
            this.groupControl3.Controls.Add(this.checkEdit_ICMS_Base);
            this.groupControl3.Controls.Add(this.comboBoxEdit_CSOSN);
            this.groupControl3.Controls.Add(this.comboBoxEdit_CST_ICMS);
            this.groupControl3.Controls.Add(this.comboBoxEdit_CST_Origem);
            this.groupControl3.Controls.Add(this.labelControl5);
            this.groupControl3.Controls.Add(this.labelControl4);
            this.groupControl3.Controls.Add(this.labelControl3);
            this.groupControl3.Location = new System.Drawing.Point(7, 66);
            this.groupControl3.Name = "groupControl3";
            this.groupControl3.Size = new System.Drawing.Size(964, 174);
            this.groupControl3.TabIndex = 4;
            this.groupControl3.Text = "ICMS Próprio";
            // 
            // evranoTextEditNumero_ICMS_Aliquota
            // 
            this.evranoTextEditNumero_ICMS_Aliquota.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.evranoTextEditNumero_ICMS_Aliquota.Enabled = false;
            this.evranoTextEditNumero_ICMS_Aliquota.Location = new System.Drawing.Point(279, 130);
            this.evranoTextEditNumero_ICMS_Aliquota.Margin = new System.Windows.Forms.Padding(2);
            this.evranoTextEditNumero_ICMS_Aliquota.Name = "evranoTextEditNumero_ICMS_Aliquota";
            this.evranoTextEditNumero_ICMS_Aliquota.Size = new System.Drawing.Size(113, 20);
            this.evranoTextEditNumero_ICMS_Aliquota.TabIndex = 4;
            this.evranoTextEditNumero_ICMS_Aliquota.Valor = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // evranoTextEditNumero_ICMS_Base
            // 
            this.evranoTextEditNumero_ICMS_Base.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.evranoTextEditNumero_ICMS_Base.Enabled = false;
            this.evranoTextEditNumero_ICMS_Base.Location = new System.Drawing.Point(279, 104);
            this.evranoTextEditNumero_ICMS_Base.Margin = new System.Windows.Forms.Padding(2);
            this.evranoTextEditNumero_ICMS_Base.Name = "evranoTextEditNumero_ICMS_Base";
            this.evranoTextEditNumero_ICMS_Base.Size = new System.Drawing.Size(113, 20);
            this.evranoTextEditNumero_ICMS_Base.TabIndex = 3;
            this.evranoTextEditNumero_ICMS_Base.Valor = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // checkEdit_ICMS_Aliquota
            // 
            this.checkEdit_ICMS_Aliquota.Location = new System.Drawing.Point(16, 129);
            this.checkEdit_ICMS_Aliquota.Name = "checkEdit_ICMS_Aliquota";
            this.checkEdit_ICMS_Aliquota.Properties.Caption = "Aplicar a seguinte Alíquota de ICMS (%):";
            this.checkEdit_ICMS_Aliquota.Size = new System.Drawing.Size(251, 20);
            this.checkEdit_ICMS_Aliquota.TabIndex = 4;
            // 
            // checkEdit_ICMS_Base
            // 
            this.checkEdit_ICMS_Base.Location = new System.Drawing.Point(16, 105);
            this.checkEdit_ICMS_Base.Name = "checkEdit_ICMS_Base";
            this.checkEdit_ICMS_Base.Properties.Caption = "Aplicar a seguinte Base de Cálculo do ICMS (%):";
            this.checkEdit_ICMS_Base.Size = new System.Drawing.Size(275, 20);
            this.checkEdit_ICMS_Base.TabIndex = 4;
            // 
            // comboBoxEdit_CSOSN
            // 
            this.comboBoxEdit_CSOSN.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxEdit_CSOSN.Location = new System.Drawing.Point(73, 80);
            this.comboBoxEdit_CSOSN.Name = "comboBoxEdit_CSOSN";
            this.comboBoxEdit_CSOSN.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_CSOSN.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_CSOSN.Size = new System.Drawing.Size(882, 20);
            this.comboBoxEdit_CSOSN.TabIndex = 2;
            // 
            // comboBoxEdit_CST_ICMS
            // 
            this.comboBoxEdit_CST_ICMS.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxEdit_CST_ICMS.Location = new System.Drawing.Point(73, 54);
            this.comboBoxEdit_CST_ICMS.Name = "comboBoxEdit_CST_ICMS";
            this.comboBoxEdit_CST_ICMS.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_CST_ICMS.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_CST_ICMS.Size = new System.Drawing.Size(882, 20);
            this.comboBoxEdit_CST_ICMS.TabIndex = 1;
            // 
            // comboBoxEdit_CST_Origem
            // 
            this.comboBoxEdit_CST_Origem.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxEdit_CST_Origem.Location = new System.Drawing.Point(73, 28);
            this.comboBoxEdit_CST_Origem.Name = "comboBoxEdit_CST_Origem";
            this.comboBoxEdit_CST_Origem.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_CST_Origem.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_CST_Origem.Size = new System.Drawing.Size(882, 20);
            this.comboBoxEdit_CST_Origem.TabIndex = 0;
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(16, 83);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(38, 13);
            this.labelControl5.TabIndex = 1;
            this.labelControl5.Text = "CSOSN:";
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(16, 57);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(23, 13);
            this.labelControl4.TabIndex = 1;
            this.labelControl4.Text = "CST:";
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(16, 31);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(38, 13);
            this.labelControl3.TabIndex = 1;
            this.labelControl3.Text = "Origem:";
            // 
            // groupControl5
            // 
            this.groupControl5.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.groupControl5.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.groupControl5.AppearanceCaption.Options.UseFont = true;
            this.groupControl5.Controls.Add(this.memoEdit_Historico);
            this.groupControl5.Location = new System.Drawing.Point(7, 246);
            this.groupControl5.Name = "groupControl5";
            this.groupControl5.Size = new System.Drawing.Size(964, 110);
            this.groupControl5.TabIndex = 4;
            this.groupControl5.Text = "Histórico Fiscal";
            // 
            // memoEdit_Historico
            // 
            this.memoEdit_Historico.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.memoEdit_Historico.Location = new System.Drawing.Point(6, 25);
            this.memoEdit_Historico.Name = "memoEdit_Historico";
            this.memoEdit_Historico.Size = new System.Drawing.Size(952, 79);
            this.memoEdit_Historico.TabIndex = 17;
            // 
            // labelControl10
            // 
            this.labelControl10.Location = new System.Drawing.Point(13, 12);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Size = new System.Drawing.Size(15, 13);
            this.labelControl10.TabIndex = 1;
            this.labelControl10.Text = "ID:";
            // 
            // textEdit_Nome
            // 
            this.textEdit_Nome.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.textEdit_Nome.Enabled = false;
            this.textEdit_Nome.Location = new System.Drawing.Point(34, 9);
            this.textEdit_Nome.Name = "textEdit_Nome";
            this.textEdit_Nome.Properties.MaxLength = 120;
            this.textEdit_Nome.Size = new System.Drawing.Size(954, 20);
            this.textEdit_Nome.TabIndex = 10;
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.Location = new System.Drawing.Point(7, 35);
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.xtraTabPage_Geral;
            this.xtraTabControl1.Size = new System.Drawing.Size(985, 407);
            this.xtraTabControl1.TabIndex = 20;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage_Geral,
            this.xtraTabPage_ICMS_ST,
            this.xtraTabPage1});
            // 
            // xtraTabPage_Geral
            // 
            this.xtraTabPage_Geral.Controls.Add(this.groupControl2);
            this.xtraTabPage_Geral.Controls.Add(this.groupControl5);
            this.xtraTabPage_Geral.Controls.Add(this.groupControl3);
            this.xtraTabPage_Geral.Name = "xtraTabPage_Geral";
            this.xtraTabPage_Geral.Size = new System.Drawing.Size(983, 382);
            this.xtraTabPage_Geral.Text = "Geral";
            // 
            // xtraTabPage_ICMS_ST
            // 
            this.xtraTabPage_ICMS_ST.Controls.Add(this.groupControl1);
            this.xtraTabPage_ICMS_ST.Name = "xtraTabPage_ICMS_ST";
            this.xtraTabPage_ICMS_ST.Size = new System.Drawing.Size(983, 382);
            this.xtraTabPage_ICMS_ST.Text = "ICMS-ST e DIFAL";
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Controls.Add(this.groupControl4);
            this.xtraTabPage1.Name = "xtraTabPage1";
            this.xtraTabPage1.Size = new System.Drawing.Size(983, 382);
            this.xtraTabPage1.Text = "PIS | COFINS | IPI";
            // 
            // groupControl4
            // 
            this.groupControl4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.groupControl4.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.groupControl4.AppearanceCaption.Options.UseFont = true;
            this.groupControl4.Controls.Add(this.simpleButton_Formula_Edit_IPI);
            this.groupControl4.Controls.Add(this.simpleButton_Formula_Edit_COFINS);
            this.groupControl4.Controls.Add(this.simpleButton_Formula_Edit_PIS);
            this.groupControl4.Controls.Add(this.labelControl14);
            this.groupControl4.Controls.Add(this.labelControl13);
            this.groupControl4.Controls.Add(this.labelControl12);
            this.groupControl4.Controls.Add(this.searchLookUpEdit_Formula_IPI);
            this.groupControl4.Controls.Add(this.searchLookUpEdit_Formula_COFINS);
            this.groupControl4.Controls.Add(this.searchLookUpEdit_Formula_PIS);
            this.groupControl4.Controls.Add(this.evranoTextEditNumero_IPI_Aliquota);
            this.groupControl4.Controls.Add(this.evranoTextEditNumero_COFINS_Aliquota);
            this.groupControl4.Controls.Add(this.checkEdit_IPI_Aliquota);
            this.groupControl4.Controls.Add(this.evranoTextEditNumero_PIS_Aliquota);
            this.groupControl4.Controls.Add(this.checkEdit_COFINS_Aliquota);
            this.groupControl4.Controls.Add(this.checkEdit_PIS_Aliquota);
            this.groupControl4.Controls.Add(this.comboBoxEdit_CST_COFINS);
            this.groupControl4.Controls.Add(this.comboBoxEdit_CST_IPI);
            this.groupControl4.Controls.Add(this.comboBoxEdit_CST_PIS);
            this.groupControl4.Controls.Add(this.labelControl11);
            this.groupControl4.Controls.Add(this.labelControl6);
            this.groupControl4.Controls.Add(this.labelControl7);
            this.groupControl4.Location = new System.Drawing.Point(7, 11);
            this.groupControl4.Name = "groupControl4";
            this.groupControl4.Size = new System.Drawing.Size(961, 174);
            this.groupControl4.TabIndex = 5;
            this.groupControl4.Text = "PIS, COFINS e IPI";
            // 
            // simpleButton_Formula_Edit_IPI
            // 
            this.simpleButton_Formula_Edit_IPI.Location = new System.Drawing.Point(906, 123);
            this.simpleButton_Formula_Edit_IPI.Name = "simpleButton_Formula_Edit_IPI";
            this.simpleButton_Formula_Edit_IPI.Size = new System.Drawing.Size(50, 20);
            this.simpleButton_Formula_Edit_IPI.TabIndex = 23;
            this.simpleButton_Formula_Edit_IPI.Text = "Editar";
            // 
            // simpleButton_Formula_Edit_COFINS
            // 
            this.simpleButton_Formula_Edit_COFINS.Location = new System.Drawing.Point(906, 53);
            this.simpleButton_Formula_Edit_COFINS.Name = "simpleButton_Formula_Edit_COFINS";
            this.simpleButton_Formula_Edit_COFINS.Size = new System.Drawing.Size(50, 20);
            this.simpleButton_Formula_Edit_COFINS.TabIndex = 22;
            this.simpleButton_Formula_Edit_COFINS.Text = "Editar";
            // 
            // simpleButton_Formula_Edit_PIS
            // 
            this.simpleButton_Formula_Edit_PIS.Location = new System.Drawing.Point(906, 27);
            this.simpleButton_Formula_Edit_PIS.Name = "simpleButton_Formula_Edit_PIS";
            this.simpleButton_Formula_Edit_PIS.Size = new System.Drawing.Size(50, 20);
            this.simpleButton_Formula_Edit_PIS.TabIndex = 21;
            this.simpleButton_Formula_Edit_PIS.Text = "Editar";
            // 
            // labelControl14
            // 
            this.labelControl14.Location = new System.Drawing.Point(516, 126);
            this.labelControl14.Name = "labelControl14";
            this.labelControl14.Size = new System.Drawing.Size(77, 13);
            this.labelControl14.TabIndex = 20;
            this.labelControl14.Text = "Aplicar Fórmula:";
            // 
            // labelControl13
            // 
            this.labelControl13.Location = new System.Drawing.Point(516, 54);
            this.labelControl13.Name = "labelControl13";
            this.labelControl13.Size = new System.Drawing.Size(77, 13);
            this.labelControl13.TabIndex = 20;
            this.labelControl13.Text = "Aplicar Fórmula:";
            // 
            // labelControl12
            // 
            this.labelControl12.Location = new System.Drawing.Point(516, 30);
            this.labelControl12.Name = "labelControl12";
            this.labelControl12.Size = new System.Drawing.Size(77, 13);
            this.labelControl12.TabIndex = 20;
            this.labelControl12.Text = "Aplicar Fórmula:";
            // 
            // searchLookUpEdit_Formula_IPI
            // 
            this.searchLookUpEdit_Formula_IPI.Location = new System.Drawing.Point(605, 123);
            this.searchLookUpEdit_Formula_IPI.Name = "searchLookUpEdit_Formula_IPI";
            this.searchLookUpEdit_Formula_IPI.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.searchLookUpEdit_Formula_IPI.Properties.PopupView = this.gridView4;
            this.searchLookUpEdit_Formula_IPI.Size = new System.Drawing.Size(300, 20);
            this.searchLookUpEdit_Formula_IPI.TabIndex = 19;
            // 
            // gridView4
            // 
            this.gridView4.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn9,
            this.gridColumn10});
            this.gridView4.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView4.Name = "gridView4";
            this.gridView4.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView4.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn9
            // 
            this.gridColumn9.Caption = "Fórmula";
            this.gridColumn9.FieldName = "mpfor_nome";
            this.gridColumn9.Name = "gridColumn9";
            this.gridColumn9.Visible = true;
            this.gridColumn9.VisibleIndex = 0;
            this.gridColumn9.Width = 299;
            // 
            // gridColumn10
            // 
            this.gridColumn10.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn10.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn10.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn10.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn10.Caption = "Últ. Alteração";
            this.gridColumn10.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            this.gridColumn10.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn10.FieldName = "mpfor_data_alteracao";
            this.gridColumn10.Name = "gridColumn10";
            this.gridColumn10.OptionsColumn.FixedWidth = true;
            this.gridColumn10.Visible = true;
            this.gridColumn10.VisibleIndex = 1;
            this.gridColumn10.Width = 100;
            // 
            // searchLookUpEdit_Formula_COFINS
            // 
            this.searchLookUpEdit_Formula_COFINS.Location = new System.Drawing.Point(605, 53);
            this.searchLookUpEdit_Formula_COFINS.Name = "searchLookUpEdit_Formula_COFINS";
            this.searchLookUpEdit_Formula_COFINS.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.searchLookUpEdit_Formula_COFINS.Properties.PopupView = this.gridView3;
            this.searchLookUpEdit_Formula_COFINS.Size = new System.Drawing.Size(300, 20);
            this.searchLookUpEdit_Formula_COFINS.TabIndex = 18;
            // 
            // gridView3
            // 
            this.gridView3.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn7,
            this.gridColumn8});
            this.gridView3.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView3.Name = "gridView3";
            this.gridView3.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView3.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn7
            // 
            this.gridColumn7.Caption = "Fórmula";
            this.gridColumn7.FieldName = "mpfor_nome";
            this.gridColumn7.Name = "gridColumn7";
            this.gridColumn7.Visible = true;
            this.gridColumn7.VisibleIndex = 0;
            this.gridColumn7.Width = 299;
            // 
            // gridColumn8
            // 
            this.gridColumn8.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn8.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn8.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn8.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn8.Caption = "Últ. Alteração";
            this.gridColumn8.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            this.gridColumn8.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn8.FieldName = "mpfor_data_alteracao";
            this.gridColumn8.Name = "gridColumn8";
            this.gridColumn8.OptionsColumn.FixedWidth = true;
            this.gridColumn8.Visible = true;
            this.gridColumn8.VisibleIndex = 1;
            this.gridColumn8.Width = 100;
            // 
            // searchLookUpEdit_Formula_PIS
            // 
            this.searchLookUpEdit_Formula_PIS.Location = new System.Drawing.Point(605, 27);
            this.searchLookUpEdit_Formula_PIS.Name = "searchLookUpEdit_Formula_PIS";
            this.searchLookUpEdit_Formula_PIS.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.searchLookUpEdit_Formula_PIS.Properties.PopupView = this.gridView2;
            this.searchLookUpEdit_Formula_PIS.Size = new System.Drawing.Size(300, 20);
            this.searchLookUpEdit_Formula_PIS.TabIndex = 17;
            // 
            // gridView2
            // 
            this.gridView2.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn5,
            this.gridColumn6});
            this.gridView2.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView2.Name = "gridView2";
            this.gridView2.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView2.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn5
            // 
            this.gridColumn5.Caption = "Fórmula";
            this.gridColumn5.FieldName = "mpfor_nome";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 0;
            this.gridColumn5.Width = 299;
            // 
            // gridColumn6
            // 
            this.gridColumn6.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn6.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn6.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn6.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn6.Caption = "Últ. Alteração";
            this.gridColumn6.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            this.gridColumn6.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn6.FieldName = "mpfor_data_alteracao";
            this.gridColumn6.Name = "gridColumn6";
            this.gridColumn6.OptionsColumn.FixedWidth = true;
            this.gridColumn6.Visible = true;
            this.gridColumn6.VisibleIndex = 1;
            this.gridColumn6.Width = 100;
            // 
            // evranoTextEditNumero_IPI_Aliquota
            // 
            this.evranoTextEditNumero_IPI_Aliquota.Enabled = false;
            this.evranoTextEditNumero_IPI_Aliquota.Location = new System.Drawing.Point(397, 146);
            this.evranoTextEditNumero_IPI_Aliquota.Margin = new System.Windows.Forms.Padding(2);
            this.evranoTextEditNumero_IPI_Aliquota.Name = "evranoTextEditNumero_IPI_Aliquota";
            this.evranoTextEditNumero_IPI_Aliquota.Size = new System.Drawing.Size(113, 20);
            this.evranoTextEditNumero_IPI_Aliquota.TabIndex = 16;
            this.evranoTextEditNumero_IPI_Aliquota.Valor = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // evranoTextEditNumero_COFINS_Aliquota
            // 
            this.evranoTextEditNumero_COFINS_Aliquota.Enabled = false;
            this.evranoTextEditNumero_COFINS_Aliquota.Location = new System.Drawing.Point(397, 99);
            this.evranoTextEditNumero_COFINS_Aliquota.Margin = new System.Windows.Forms.Padding(2);
            this.evranoTextEditNumero_COFINS_Aliquota.Name = "evranoTextEditNumero_COFINS_Aliquota";
            this.evranoTextEditNumero_COFINS_Aliquota.Size = new System.Drawing.Size(113, 20);
            this.evranoTextEditNumero_COFINS_Aliquota.TabIndex = 16;
            this.evranoTextEditNumero_COFINS_Aliquota.Valor = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // checkEdit_IPI_Aliquota
            // 
            this.checkEdit_IPI_Aliquota.Location = new System.Drawing.Point(16, 145);
            this.checkEdit_IPI_Aliquota.Name = "checkEdit_IPI_Aliquota";
            this.checkEdit_IPI_Aliquota.Properties.Caption = "Aplicar a seguinte Alíquota de IPI (%):....................................................";
            this.checkEdit_IPI_Aliquota.Size = new System.Drawing.Size(429, 20);
            this.checkEdit_IPI_Aliquota.TabIndex = 4;
            // 
            // evranoTextEditNumero_PIS_Aliquota
            // 
            this.evranoTextEditNumero_PIS_Aliquota.Enabled = false;
            this.evranoTextEditNumero_PIS_Aliquota.Location = new System.Drawing.Point(397, 75);
            this.evranoTextEditNumero_PIS_Aliquota.Margin = new System.Windows.Forms.Padding(2);
            this.evranoTextEditNumero_PIS_Aliquota.Name = "evranoTextEditNumero_PIS_Aliquota";
            this.evranoTextEditNumero_PIS_Aliquota.Size = new System.Drawing.Size(113, 20);
            this.evranoTextEditNumero_PIS_Aliquota.TabIndex = 15;
            this.evranoTextEditNumero_PIS_Aliquota.Valor = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // checkEdit_COFINS_Aliquota
            // 
            this.checkEdit_COFINS_Aliquota.Location = new System.Drawing.Point(16, 98);
            this.checkEdit_COFINS_Aliquota.Name = "checkEdit_COFINS_Aliquota";
            this.checkEdit_COFINS_Aliquota.Properties.Caption = "Aplicar a seguinte Alíquota de COFINS (%):.........................................";
            this.checkEdit_COFINS_Aliquota.Size = new System.Drawing.Size(429, 20);
            this.checkEdit_COFINS_Aliquota.TabIndex = 4;
            // 
            // checkEdit_PIS_Aliquota
            // 
            this.checkEdit_PIS_Aliquota.Location = new System.Drawing.Point(16, 75);
            this.checkEdit_PIS_Aliquota.Name = "checkEdit_PIS_Aliquota";
            this.checkEdit_PIS_Aliquota.Properties.Caption = "Aplicar a seguinte Alíquota de PIS (%):...................................................";
            this.checkEdit_PIS_Aliquota.Size = new System.Drawing.Size(429, 20);
            this.checkEdit_PIS_Aliquota.TabIndex = 4;
            // 
            // comboBoxEdit_CST_COFINS
            // 
            this.comboBoxEdit_CST_COFINS.Location = new System.Drawing.Point(86, 51);
            this.comboBoxEdit_CST_COFINS.Name = "comboBoxEdit_CST_COFINS";
            this.comboBoxEdit_CST_COFINS.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_CST_COFINS.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_CST_COFINS.Size = new System.Drawing.Size(424, 20);
            this.comboBoxEdit_CST_COFINS.TabIndex = 14;
            // 
            // comboBoxEdit_CST_IPI
            // 
            this.comboBoxEdit_CST_IPI.Location = new System.Drawing.Point(86, 123);
            this.comboBoxEdit_CST_IPI.Name = "comboBoxEdit_CST_IPI";
            this.comboBoxEdit_CST_IPI.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_CST_IPI.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_CST_IPI.Size = new System.Drawing.Size(424, 20);
            this.comboBoxEdit_CST_IPI.TabIndex = 13;
            // 
            // comboBoxEdit_CST_PIS
            // 
            this.comboBoxEdit_CST_PIS.Location = new System.Drawing.Point(86, 27);
            this.comboBoxEdit_CST_PIS.Name = "comboBoxEdit_CST_PIS";
            this.comboBoxEdit_CST_PIS.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_CST_PIS.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_CST_PIS.Size = new System.Drawing.Size(424, 20);
            this.comboBoxEdit_CST_PIS.TabIndex = 13;
            // 
            // labelControl11
            // 
            this.labelControl11.Location = new System.Drawing.Point(16, 126);
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Size = new System.Drawing.Size(40, 13);
            this.labelControl11.TabIndex = 1;
            this.labelControl11.Text = "CST IPI:";
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(16, 54);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(64, 13);
            this.labelControl6.TabIndex = 1;
            this.labelControl6.Text = "CST COFINS:";
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(16, 30);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(42, 13);
            this.labelControl7.TabIndex = 1;
            this.labelControl7.Text = "CST PIS:";
            // 
            // textEdit_cBenef
            // 
            this.textEdit_cBenef.Location = new System.Drawing.Point(855, 105);
            this.textEdit_cBenef.Name = "textEdit_cBenef";
            this.textEdit_cBenef.Properties.MaxLength = 10;
            this.textEdit_cBenef.Size = new System.Drawing.Size(100, 20);
            this.textEdit_cBenef.TabIndex = 5;
            // 
            // labelControl15
            // 
            this.labelControl15.Location = new System.Drawing.Point(670, 108);
            this.labelControl15.Name = "labelControl15";
            this.labelControl15.Size = new System.Drawing.Size(179, 13);
            this.labelControl15.TabIndex = 6;
            this.labelControl15.Text = "Aplicar o cBenef (vazio para ignorar):";
            // 
            // frmMapa_Fiscal_Excecao_Aplicacao
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(992, 483);
            this.ControlBox = false;
            this.Controls.Add(this.xtraTabControl1);
            this.Controls.Add(this.textEdit_Nome);
            this.Controls.Add(this.simpleButton_Salvar);
            this.Controls.Add(this.simpleButton_Fechar);
            this.Controls.Add(this.labelControl10);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "frmMapa_Fiscal_Excecao_Aplicacao";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Mapa Fiscal - Regra Fiscal";
            this.Load += new System.EventHandler(this.frmMapa_Fiscal_Excecao_Aplicacao_Load);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit_Formula_ST_IVA.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit_Formula_DIFAL.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit1View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Ignorar_IVA_Ajustado.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_IVA.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl7)).EndInit();
            this.groupControl7.ResumeLayout(false);
            this.groupControl7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_ICMS_ST_Base.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_ICMS_ST.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            this.groupControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Natureza_Fora.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Natureza_Dentro.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_CFOP_Fora.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_CFOP_Dentro.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).EndInit();
            this.groupControl3.ResumeLayout(false);
            this.groupControl3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_ICMS_Aliquota.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_ICMS_Base.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_CSOSN.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_CST_ICMS.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_CST_Origem.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl5)).EndInit();
            this.groupControl5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Historico.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Nome.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.xtraTabPage_Geral.ResumeLayout(false);
            this.xtraTabPage_ICMS_ST.ResumeLayout(false);
            this.xtraTabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl4)).EndInit();
            this.groupControl4.ResumeLayout(false);
            this.groupControl4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit_Formula_IPI.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit_Formula_COFINS.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit_Formula_PIS.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_IPI_Aliquota.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_COFINS_Aliquota.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_PIS_Aliquota.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_CST_COFINS.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_CST_IPI.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_CST_PIS.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_cBenef.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton simpleButton_Salvar;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Fechar;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit textEdit_Natureza_Fora;
        private DevExpress.XtraEditors.TextEdit textEdit_Natureza_Dentro;
        private DevExpress.XtraEditors.TextEdit textEdit_CFOP_Fora;
        private DevExpress.XtraEditors.TextEdit textEdit_CFOP_Dentro;
        private DevExpress.XtraEditors.GroupControl groupControl3;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_CST_ICMS;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_CST_Origem;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero evranoTextEditNumero_ICMS_Aliquota;
        private CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero evranoTextEditNumero_ICMS_Base;
        private DevExpress.XtraEditors.CheckEdit checkEdit_ICMS_Aliquota;
        private DevExpress.XtraEditors.CheckEdit checkEdit_ICMS_Base;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_CSOSN;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.GroupControl groupControl5;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Historico;
        private DevExpress.XtraEditors.RadioGroup radioGroup_ICMS_ST;
        private CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero evranoTextEditNumero_IVA;
        private DevExpress.XtraEditors.CheckEdit checkEdit_IVA;
        private DevExpress.XtraEditors.GroupControl groupControl7;
        private DevExpress.XtraEditors.RadioGroup radioGroup_ICMS_ST_Base;
        private CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero evranoTextEditNumero_ICMS_ST_Base;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Ignorar_IVA_Ajustado;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.TextEdit textEdit_Nome;
        private CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero evranoTextEditNumero_DIFAL_Aliq_Especifica;
        private DevExpress.XtraEditors.SearchLookUpEdit searchLookUpEdit_Formula_DIFAL;
        private DevExpress.XtraGrid.Views.Grid.GridView searchLookUpEdit1View;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage_Geral;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage_ICMS_ST;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraEditors.SearchLookUpEdit searchLookUpEdit_Formula_ST_IVA;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.XtraEditors.GroupControl groupControl4;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.SearchLookUpEdit searchLookUpEdit_Formula_IPI;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
        private DevExpress.XtraEditors.SearchLookUpEdit searchLookUpEdit_Formula_COFINS;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        private DevExpress.XtraEditors.SearchLookUpEdit searchLookUpEdit_Formula_PIS;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero evranoTextEditNumero_IPI_Aliquota;
        private CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero evranoTextEditNumero_COFINS_Aliquota;
        private DevExpress.XtraEditors.CheckEdit checkEdit_IPI_Aliquota;
        private CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero evranoTextEditNumero_PIS_Aliquota;
        private DevExpress.XtraEditors.CheckEdit checkEdit_COFINS_Aliquota;
        private DevExpress.XtraEditors.CheckEdit checkEdit_PIS_Aliquota;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_CST_COFINS;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_CST_IPI;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_CST_PIS;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Formula_Edit_ST_IVA;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Formula_Edit_DIFAL;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Formula_Edit_IPI;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Formula_Edit_COFINS;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Formula_Edit_PIS;
        private DevExpress.XtraEditors.LabelControl labelControl15;
        private DevExpress.XtraEditors.TextEdit textEdit_cBenef;
    }
}
