namespace BriveVan._Componentes
{
    partial class frmCentros_Custo_Receita_Rateio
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
            this.labelControl_Centro_Custo = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_Centro_Custo = new DevExpress.XtraEditors.TextEdit();
            this.simpleButton_Procurar = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.evranoTextEditNumero_Participacao = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.evranoTextEditNumero_Valor = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.gridControl_Centro = new DevExpress.XtraGrid.GridControl();
            this.gridView_Centro = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.simpleButton_Adicionar = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Remover = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Salvar = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Fechar = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_Total_Distribuido = new DevExpress.XtraEditors.TextEdit();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.simpleButton_Carregar_Perfil = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Centro_Custo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Centro)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Centro)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Total_Distribuido.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl_Centro_Custo
            // 
            this.labelControl_Centro_Custo.Location = new System.Drawing.Point(12, 11);
            this.labelControl_Centro_Custo.Name = "labelControl_Centro_Custo";
            this.labelControl_Centro_Custo.Size = new System.Drawing.Size(79, 13);
            this.labelControl_Centro_Custo.TabIndex = 0;
            this.labelControl_Centro_Custo.Text = "Centro de Custo";
            // 
            // textEdit_Centro_Custo
            // 
            this.textEdit_Centro_Custo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.textEdit_Centro_Custo.Location = new System.Drawing.Point(12, 30);
            this.textEdit_Centro_Custo.Name = "textEdit_Centro_Custo";
            this.textEdit_Centro_Custo.Properties.ReadOnly = true;
            this.textEdit_Centro_Custo.Size = new System.Drawing.Size(419, 20);
            this.textEdit_Centro_Custo.TabIndex = 1;
            // 
            // simpleButton_Procurar
            // 
            this.simpleButton_Procurar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton_Procurar.Location = new System.Drawing.Point(437, 29);
            this.simpleButton_Procurar.Name = "simpleButton_Procurar";
            this.simpleButton_Procurar.Size = new System.Drawing.Size(41, 23);
            this.simpleButton_Procurar.TabIndex = 2;
            this.simpleButton_Procurar.Text = "...";
            // 
            // labelControl1
            // 
            this.labelControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelControl1.Location = new System.Drawing.Point(483, 12);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(62, 13);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "Participação:";
            // 
            // labelControl2
            // 
            this.labelControl2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelControl2.Location = new System.Drawing.Point(580, 34);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(11, 13);
            this.labelControl2.TabIndex = 0;
            this.labelControl2.Text = "%";
            // 
            // evranoTextEditNumero_Participacao
            // 
            this.evranoTextEditNumero_Participacao.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.evranoTextEditNumero_Participacao.Location = new System.Drawing.Point(483, 30);
            this.evranoTextEditNumero_Participacao.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.evranoTextEditNumero_Participacao.Mascara = "#,###,###,##0.00";
            this.evranoTextEditNumero_Participacao.Name = "evranoTextEditNumero_Participacao";
            this.evranoTextEditNumero_Participacao.ReadOnly = false;
            this.evranoTextEditNumero_Participacao.Size = new System.Drawing.Size(92, 20);
            this.evranoTextEditNumero_Participacao.TabIndex = 3;
            this.evranoTextEditNumero_Participacao.Valor = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // evranoTextEditNumero_Valor
            // 
            this.evranoTextEditNumero_Valor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.evranoTextEditNumero_Valor.Location = new System.Drawing.Point(596, 30);
            this.evranoTextEditNumero_Valor.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.evranoTextEditNumero_Valor.Mascara = "#,###,###,##0.00";
            this.evranoTextEditNumero_Valor.Name = "evranoTextEditNumero_Valor";
            this.evranoTextEditNumero_Valor.ReadOnly = false;
            this.evranoTextEditNumero_Valor.Size = new System.Drawing.Size(92, 20);
            this.evranoTextEditNumero_Valor.TabIndex = 3;
            this.evranoTextEditNumero_Valor.Valor = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // labelControl3
            // 
            this.labelControl3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelControl3.Location = new System.Drawing.Point(596, 12);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(28, 13);
            this.labelControl3.TabIndex = 0;
            this.labelControl3.Text = "Valor:";
            // 
            // gridControl_Centro
            // 
            this.gridControl_Centro.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.gridControl_Centro.Location = new System.Drawing.Point(12, 58);
            this.gridControl_Centro.MainView = this.gridView_Centro;
            this.gridControl_Centro.Name = "gridControl_Centro";
            this.gridControl_Centro.Size = new System.Drawing.Size(579, 427);
            this.gridControl_Centro.TabIndex = 4;
            this.gridControl_Centro.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Centro});
            // 
            // gridView_Centro
            // 
            this.gridView_Centro.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn3});
            this.gridView_Centro.GridControl = this.gridControl_Centro;
            this.gridView_Centro.Name = "gridView_Centro";
            this.gridView_Centro.OptionsBehavior.Editable = false;
            this.gridView_Centro.OptionsView.ShowAutoFilterRow = true;
            this.gridView_Centro.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "Centro";
            this.gridColumn1.FieldName = "Nome";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            this.gridColumn1.Width = 404;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "%Rateio";
            this.gridColumn2.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn2.FieldName = "Percentual_Rateio";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 1;
            this.gridColumn2.Width = 157;
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "ID";
            this.gridColumn3.FieldName = "ID";
            this.gridColumn3.Name = "gridColumn3";
            // 
            // simpleButton_Adicionar
            // 
            this.simpleButton_Adicionar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton_Adicionar.Location = new System.Drawing.Point(596, 58);
            this.simpleButton_Adicionar.Name = "simpleButton_Adicionar";
            this.simpleButton_Adicionar.Size = new System.Drawing.Size(92, 35);
            this.simpleButton_Adicionar.TabIndex = 5;
            this.simpleButton_Adicionar.Text = "&Adicionar";
            // 
            // simpleButton_Remover
            // 
            this.simpleButton_Remover.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton_Remover.Location = new System.Drawing.Point(597, 99);
            this.simpleButton_Remover.Name = "simpleButton_Remover";
            this.simpleButton_Remover.Size = new System.Drawing.Size(92, 35);
            this.simpleButton_Remover.TabIndex = 5;
            this.simpleButton_Remover.Text = "&Remover";
            // 
            // simpleButton_Salvar
            // 
            this.simpleButton_Salvar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton_Salvar.Location = new System.Drawing.Point(485, 530);
            this.simpleButton_Salvar.Name = "simpleButton_Salvar";
            this.simpleButton_Salvar.Size = new System.Drawing.Size(98, 33);
            this.simpleButton_Salvar.TabIndex = 5;
            this.simpleButton_Salvar.Text = "&Salvar";
            // 
            // simpleButton_Fechar
            // 
            this.simpleButton_Fechar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton_Fechar.Location = new System.Drawing.Point(591, 530);
            this.simpleButton_Fechar.Name = "simpleButton_Fechar";
            this.simpleButton_Fechar.Size = new System.Drawing.Size(98, 33);
            this.simpleButton_Fechar.TabIndex = 5;
            this.simpleButton_Fechar.Text = "&Fechar";
            // 
            // labelControl4
            // 
            this.labelControl4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.labelControl4.Location = new System.Drawing.Point(372, 494);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(81, 13);
            this.labelControl4.TabIndex = 0;
            this.labelControl4.Text = "Total Distribuído:";
            // 
            // textEdit_Total_Distribuido
            // 
            this.textEdit_Total_Distribuido.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.textEdit_Total_Distribuido.Location = new System.Drawing.Point(459, 491);
            this.textEdit_Total_Distribuido.Name = "textEdit_Total_Distribuido";
            this.textEdit_Total_Distribuido.Properties.ReadOnly = true;
            this.textEdit_Total_Distribuido.Size = new System.Drawing.Size(132, 20);
            this.textEdit_Total_Distribuido.TabIndex = 1;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Location = new System.Drawing.Point(12, 514);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(674, 9);
            this.groupBox1.TabIndex = 6;
            this.groupBox1.TabStop = false;
            // 
            // simpleButton_Carregar_Perfil
            // 
            this.simpleButton_Carregar_Perfil.Location = new System.Drawing.Point(12, 530);
            this.simpleButton_Carregar_Perfil.Name = "simpleButton_Carregar_Perfil";
            this.simpleButton_Carregar_Perfil.Size = new System.Drawing.Size(102, 33);
            this.simpleButton_Carregar_Perfil.TabIndex = 7;
            this.simpleButton_Carregar_Perfil.Text = "Carregar Perfil";
            // 
            // frmCentros_Custo_Receita_Rateio
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(698, 572);
            this.ControlBox = false;
            this.Controls.Add(this.simpleButton_Carregar_Perfil);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.simpleButton_Fechar);
            this.Controls.Add(this.simpleButton_Salvar);
            this.Controls.Add(this.simpleButton_Remover);
            this.Controls.Add(this.simpleButton_Adicionar);
            this.Controls.Add(this.gridControl_Centro);
            this.Controls.Add(this.evranoTextEditNumero_Valor);
            this.Controls.Add(this.evranoTextEditNumero_Participacao);
            this.Controls.Add(this.simpleButton_Procurar);
            this.Controls.Add(this.textEdit_Total_Distribuido);
            this.Controls.Add(this.textEdit_Centro_Custo);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.labelControl_Centro_Custo);
            this.Name = "frmCentros_Custo_Receita_Rateio";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Rateio por Centro de Custo";
            this.Load += new System.EventHandler(this.frmCentros_Custo_Receita_Rateio_Load);
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Centro_Custo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Centro)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Centro)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Total_Distribuido.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelControl_Centro_Custo;
        private DevExpress.XtraEditors.TextEdit textEdit_Centro_Custo;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Procurar;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero evranoTextEditNumero_Participacao;
        private CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero evranoTextEditNumero_Valor;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraGrid.GridControl gridControl_Centro;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Centro;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Adicionar;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Remover;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Salvar;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Fechar;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.TextEdit textEdit_Total_Distribuido;
        private System.Windows.Forms.GroupBox groupBox1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Carregar_Perfil;
    }
}
