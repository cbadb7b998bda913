namespace BriveVan.Consultas.Faturamento
{
    partial class frmFaturamento_Analise_Margem_Processar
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
            this.groupControl6 = new DevExpress.XtraEditors.GroupControl();
            this.checkEdit_CUE = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_CRA = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_CMR = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_CMA = new DevExpress.XtraEditors.CheckEdit();
            this.groupControl5 = new DevExpress.XtraEditors.GroupControl();
            this.panelControl_Op = new DevExpress.XtraEditors.PanelControl();
            this.radioGroup_Explodir_OP = new DevExpress.XtraEditors.RadioGroup();
            this.panelControl_Info = new DevExpress.XtraEditors.PanelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.evranoPainelInfo1 = new CALTARIX.Winforms.Componentes.CALTARIXPainelInfo();
            this.progressBarControl_Geral = new DevExpress.XtraEditors.ProgressBarControl();
            this.labelControl_Progresso_Total = new DevExpress.XtraEditors.LabelControl();
            this.simpleButton_Cancelar = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Processar = new DevExpress.XtraEditors.SimpleButton();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.evranoPeriodo_Emissao = new BriveVan.Componentes.CALTARIXPeriodo.CALTARIXPeriodo();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl6)).BeginInit();
            this.groupControl6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_CUE.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_CRA.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_CMR.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_CMA.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl5)).BeginInit();
            this.groupControl5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Op)).BeginInit();
            this.panelControl_Op.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Explodir_OP.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Info)).BeginInit();
            this.panelControl_Info.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.progressBarControl_Geral.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupControl6
            // 
            this.groupControl6.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.groupControl6.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.groupControl6.AppearanceCaption.Options.UseFont = true;
            this.groupControl6.Controls.Add(this.checkEdit_CUE);
            this.groupControl6.Controls.Add(this.checkEdit_CRA);
            this.groupControl6.Controls.Add(this.checkEdit_CMR);
            this.groupControl6.Controls.Add(this.checkEdit_CMA);
            this.groupControl6.Location = new System.Drawing.Point(12, 73);
            this.groupControl6.Name = "groupControl6";
            this.groupControl6.Size = new System.Drawing.Size(555, 83);
            this.groupControl6.TabIndex = 1;
            this.groupControl6.Text = "Custos a serem apurados";
            // 
            // checkEdit_CUE
            // 
            this.checkEdit_CUE.Enabled = false;
            this.checkEdit_CUE.Location = new System.Drawing.Point(191, 53);
            this.checkEdit_CUE.Name = "checkEdit_CUE";
            this.checkEdit_CUE.Properties.Caption = "Custo da Última Entrada [CUE]";
            this.checkEdit_CUE.Size = new System.Drawing.Size(185, 20);
            this.checkEdit_CUE.TabIndex = 0;
            // 
            // checkEdit_CRA
            // 
            this.checkEdit_CRA.Enabled = false;
            this.checkEdit_CRA.Location = new System.Drawing.Point(191, 28);
            this.checkEdit_CRA.Name = "checkEdit_CRA";
            this.checkEdit_CRA.Properties.Caption = "Custo de Reposição Atual [CRA]";
            this.checkEdit_CRA.Size = new System.Drawing.Size(185, 20);
            this.checkEdit_CRA.TabIndex = 0;
            // 
            // checkEdit_CMR
            // 
            this.checkEdit_CMR.EditValue = true;
            this.checkEdit_CMR.Location = new System.Drawing.Point(10, 28);
            this.checkEdit_CMR.Name = "checkEdit_CMR";
            this.checkEdit_CMR.Properties.Caption = "Custo Médio Retroativo [CMR]";
            this.checkEdit_CMR.Size = new System.Drawing.Size(175, 20);
            this.checkEdit_CMR.TabIndex = 0;
            // 
            // checkEdit_CMA
            // 
            this.checkEdit_CMA.Enabled = false;
            this.checkEdit_CMA.Location = new System.Drawing.Point(10, 53);
            this.checkEdit_CMA.Name = "checkEdit_CMA";
            this.checkEdit_CMA.Properties.Caption = "Custo Médio Atual [CMA]";
            this.checkEdit_CMA.Size = new System.Drawing.Size(175, 20);
            this.checkEdit_CMA.TabIndex = 0;
            // 
            // groupControl5
            // 
            this.groupControl5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.groupControl5.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.groupControl5.AppearanceCaption.Options.UseFont = true;
            this.groupControl5.Controls.Add(this.panelControl_Op);
            this.groupControl5.Controls.Add(this.panelControl_Info);
            this.groupControl5.Location = new System.Drawing.Point(12, 162);
            this.groupControl5.Name = "groupControl5";
            this.groupControl5.Size = new System.Drawing.Size(555, 178);
            this.groupControl5.TabIndex = 1;
            this.groupControl5.Text = "Método de Apuração dos Itens Fabricados";
            // 
            // panelControl_Op
            // 
            this.panelControl_Op.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.panelControl_Op.Controls.Add(this.radioGroup_Explodir_OP);
            this.panelControl_Op.Location = new System.Drawing.Point(5, 122);
            this.panelControl_Op.Name = "panelControl_Op";
            this.panelControl_Op.Size = new System.Drawing.Size(545, 51);
            this.panelControl_Op.TabIndex = 2;
            // 
            // radioGroup_Explodir_OP
            // 
            this.radioGroup_Explodir_OP.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.radioGroup_Explodir_OP.EditValue = "NAO";
            this.radioGroup_Explodir_OP.Location = new System.Drawing.Point(2, 2);
            this.radioGroup_Explodir_OP.Name = "radioGroup_Explodir_OP";
            this.radioGroup_Explodir_OP.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.radioGroup_Explodir_OP.Properties.Columns = 1;
            this.radioGroup_Explodir_OP.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem("SIM", "Explodir Ordem de Produção e Apurar sobre os seus Itens"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("NAO", "NÃO Explodir Ordem de Produção e Apurar diretamente sobre o Produto Acabado")});
            this.radioGroup_Explodir_OP.Size = new System.Drawing.Size(541, 47);
            this.radioGroup_Explodir_OP.TabIndex = 1;
            // 
            // panelControl_Info
            // 
            this.panelControl_Info.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.panelControl_Info.Controls.Add(this.labelControl1);
            this.panelControl_Info.Controls.Add(this.labelControl5);
            this.panelControl_Info.Controls.Add(this.labelControl3);
            this.panelControl_Info.Controls.Add(this.labelControl4);
            this.panelControl_Info.Controls.Add(this.evranoPainelInfo1);
            this.panelControl_Info.Location = new System.Drawing.Point(5, 23);
            this.panelControl_Info.Name = "panelControl_Info";
            this.panelControl_Info.Size = new System.Drawing.Size(545, 93);
            this.panelControl_Info.TabIndex = 3;
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.BackColor = System.Drawing.SystemColors.Info;
            this.labelControl1.Appearance.Options.UseBackColor = true;
            this.labelControl1.Location = new System.Drawing.Point(32, 12);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(323, 13);
            this.labelControl1.TabIndex = 2;
            this.labelControl1.Text = "Critérios para localização da Ordem de Produção referente ao item:";
            // 
            // labelControl5
            // 
            this.labelControl5.Appearance.BackColor = System.Drawing.SystemColors.Info;
            this.labelControl5.Appearance.Options.UseBackColor = true;
            this.labelControl5.Location = new System.Drawing.Point(44, 69);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(347, 13);
            this.labelControl5.TabIndex = 2;
            this.labelControl5.Text = "3°) Se não localizar OP, utiliza o custo de saída do produto na nota fiscal";
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.BackColor = System.Drawing.SystemColors.Info;
            this.labelControl3.Appearance.Options.UseBackColor = true;
            this.labelControl3.Location = new System.Drawing.Point(44, 31);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(470, 13);
            this.labelControl3.TabIndex = 2;
            this.labelControl3.Text = "1°) Se o item estiver vinculado a um pedido de venda, procura pela OP atrelada ao item do pedido";
            // 
            // labelControl4
            // 
            this.labelControl4.Appearance.BackColor = System.Drawing.SystemColors.Info;
            this.labelControl4.Appearance.Options.UseBackColor = true;
            this.labelControl4.Location = new System.Drawing.Point(44, 50);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(398, 13);
            this.labelControl4.TabIndex = 2;
            this.labelControl4.Text = "2°) Se não houver OP vinculada via Pedido, procura pela última OP do mesmo item.";
            // 
            // evranoPainelInfo1
            // 
            this.evranoPainelInfo1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.evranoPainelInfo1.BackColor = System.Drawing.SystemColors.Info;
            this.evranoPainelInfo1.CALTARIX_Mensagem = "";
            this.evranoPainelInfo1.Location = new System.Drawing.Point(2, 2);
            this.evranoPainelInfo1.Margin = new System.Windows.Forms.Padding(2);
            this.evranoPainelInfo1.Name = "evranoPainelInfo1";
            this.evranoPainelInfo1.Size = new System.Drawing.Size(541, 89);
            this.evranoPainelInfo1.TabIndex = 2;
            // 
            // progressBarControl_Geral
            // 
            this.progressBarControl_Geral.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.progressBarControl_Geral.Location = new System.Drawing.Point(12, 369);
            this.progressBarControl_Geral.Name = "progressBarControl_Geral";
            this.progressBarControl_Geral.Size = new System.Drawing.Size(555, 23);
            this.progressBarControl_Geral.TabIndex = 2;
            // 
            // labelControl_Progresso_Total
            // 
            this.labelControl_Progresso_Total.Location = new System.Drawing.Point(12, 350);
            this.labelControl_Progresso_Total.Name = "labelControl_Progresso_Total";
            this.labelControl_Progresso_Total.Size = new System.Drawing.Size(79, 13);
            this.labelControl_Progresso_Total.TabIndex = 3;
            this.labelControl_Progresso_Total.Text = "Progresso Total:";
            // 
            // simpleButton_Cancelar
            // 
            this.simpleButton_Cancelar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton_Cancelar.Location = new System.Drawing.Point(465, 402);
            this.simpleButton_Cancelar.Name = "simpleButton_Cancelar";
            this.simpleButton_Cancelar.Size = new System.Drawing.Size(102, 34);
            this.simpleButton_Cancelar.TabIndex = 4;
            this.simpleButton_Cancelar.Text = "&Cancelar";
            // 
            // simpleButton_Processar
            // 
            this.simpleButton_Processar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton_Processar.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.simpleButton_Processar.Appearance.Options.UseFont = true;
            this.simpleButton_Processar.Location = new System.Drawing.Point(354, 402);
            this.simpleButton_Processar.Name = "simpleButton_Processar";
            this.simpleButton_Processar.Size = new System.Drawing.Size(102, 34);
            this.simpleButton_Processar.TabIndex = 4;
            this.simpleButton_Processar.Text = "&Processar";
            // 
            // groupControl1
            // 
            this.groupControl1.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.groupControl1.AppearanceCaption.Options.UseFont = true;
            this.groupControl1.Controls.Add(this.evranoPeriodo_Emissao);
            this.groupControl1.Location = new System.Drawing.Point(12, 12);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(202, 55);
            this.groupControl1.TabIndex = 5;
            this.groupControl1.Text = "Período de Emissão Processado";
            // 
            // evranoPeriodo_Emissao
            // 
            this.evranoPeriodo_Emissao.CALTARIX_Data_Final = new System.DateTime(2013, 8, 19, 23, 59, 59, 0);
            this.evranoPeriodo_Emissao.CALTARIX_Data_Inicial = new System.DateTime(2013, 8, 19, 0, 0, 0, 0);
            this.evranoPeriodo_Emissao.CALTARIX_Exibir_CheckEdit = false;
            this.evranoPeriodo_Emissao.Location = new System.Drawing.Point(7, 29);
            this.evranoPeriodo_Emissao.Margin = new System.Windows.Forms.Padding(2);
            this.evranoPeriodo_Emissao.Name = "evranoPeriodo_Emissao";
            this.evranoPeriodo_Emissao.Size = new System.Drawing.Size(189, 20);
            this.evranoPeriodo_Emissao.TabIndex = 0;
            // 
            // frmFaturamento_Analise_Margem_Processar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(577, 448);
            this.ControlBox = false;
            this.Controls.Add(this.groupControl1);
            this.Controls.Add(this.simpleButton_Processar);
            this.Controls.Add(this.simpleButton_Cancelar);
            this.Controls.Add(this.labelControl_Progresso_Total);
            this.Controls.Add(this.progressBarControl_Geral);
            this.Controls.Add(this.groupControl6);
            this.Controls.Add(this.groupControl5);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "frmFaturamento_Analise_Margem_Processar";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = " Análise de Margem de Faturamento";
            this.Load += new System.EventHandler(this.frmFaturamento_Analise_Margem_Processar_Load);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl6)).EndInit();
            this.groupControl6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_CUE.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_CRA.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_CMR.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_CMA.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl5)).EndInit();
            this.groupControl5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Op)).EndInit();
            this.panelControl_Op.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Explodir_OP.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Info)).EndInit();
            this.panelControl_Info.ResumeLayout(false);
            this.panelControl_Info.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.progressBarControl_Geral.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private DevExpress.XtraEditors.GroupControl groupControl6;
        private DevExpress.XtraEditors.CheckEdit checkEdit_CUE;
        private DevExpress.XtraEditors.CheckEdit checkEdit_CRA;
        private DevExpress.XtraEditors.CheckEdit checkEdit_CMR;
        private DevExpress.XtraEditors.CheckEdit checkEdit_CMA;
        private DevExpress.XtraEditors.GroupControl groupControl5;
        private DevExpress.XtraEditors.RadioGroup radioGroup_Explodir_OP;
        private DevExpress.XtraEditors.PanelControl panelControl_Op;
        private DevExpress.XtraEditors.PanelControl panelControl_Info;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private CALTARIX.Winforms.Componentes.CALTARIXPainelInfo evranoPainelInfo1;
        private DevExpress.XtraEditors.ProgressBarControl progressBarControl_Geral;
        private DevExpress.XtraEditors.LabelControl labelControl_Progresso_Total;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Cancelar;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Processar;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private BriveVan.Componentes.CALTARIXPeriodo.CALTARIXPeriodo evranoPeriodo_Emissao;
    }
}
