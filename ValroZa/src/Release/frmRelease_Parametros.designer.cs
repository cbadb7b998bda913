namespace ValroZa.Release {
    partial class frmRelease_Parametros {
        /// <summary>
        /// Variável de designer necessária.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Limpar os recursos que estão sendo usados.
        /// </summary>
        /// <param name="disposing">true se for necessário descartar os recursos gerenciados; caso contrário, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código gerado pelo Windows Form Designer

        /// <summary>
        /// Método necessário para suporte ao Designer - não modifique 
        /// o conteúdo deste método com o editor de código.
        /// </summary>
        private void InitializeComponent() {
            this.labelControl_Explicacao = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_Versao_Dev = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_Versao_Dev = new DevExpress.XtraEditors.TextEdit();
            this.labelControl_Pasta_Dev = new DevExpress.XtraEditors.LabelControl();
            this.buttonEdit_Pasta_Dev = new DevExpress.XtraEditors.ButtonEdit();
            this.labelControl_Pasta_Pacotes = new DevExpress.XtraEditors.LabelControl();
            this.buttonEdit_Pasta_Pacotes = new DevExpress.XtraEditors.ButtonEdit();
            this.labelControl_Host = new DevExpress.XtraEditors.LabelControl();
            this.lookUpEdit_Host = new DevExpress.XtraEditors.LookUpEdit();
            this.labelControl_Pasta_Host = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_Pasta_Host = new DevExpress.XtraEditors.TextEdit();
            this.panelControl_Botoes = new DevExpress.XtraEditors.PanelControl();
            this.simpleButton_Salvar = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Cancelar = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Versao_Dev.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit_Pasta_Dev.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit_Pasta_Pacotes.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpEdit_Host.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Pasta_Host.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Botoes)).BeginInit();
            this.panelControl_Botoes.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelControl_Explicacao
            // 
            this.labelControl_Explicacao.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl_Explicacao.Location = new System.Drawing.Point(12, 12);
            this.labelControl_Explicacao.Name = "labelControl_Explicacao";
            this.labelControl_Explicacao.Size = new System.Drawing.Size(536, 26);
            this.labelControl_Explicacao.TabIndex = 0;
            this.labelControl_Explicacao.Text = "Guardados só nesta máquina, porque os caminhos mudam entre as estações. A pasta dos fontes é sempre D:\\CALTARIX\\DevOps.";
            // 
            // labelControl_Versao_Dev
            // 
            this.labelControl_Versao_Dev.Location = new System.Drawing.Point(12, 55);
            this.labelControl_Versao_Dev.Name = "labelControl_Versao_Dev";
            this.labelControl_Versao_Dev.Size = new System.Drawing.Size(126, 13);
            this.labelControl_Versao_Dev.TabIndex = 1;
            this.labelControl_Versao_Dev.Text = "Versão Dev (nome do pacote)";
            // 
            // textEdit_Versao_Dev
            // 
            this.textEdit_Versao_Dev.Location = new System.Drawing.Point(180, 52);
            this.textEdit_Versao_Dev.Name = "textEdit_Versao_Dev";
            this.textEdit_Versao_Dev.Size = new System.Drawing.Size(80, 20);
            this.textEdit_Versao_Dev.TabIndex = 2;
            // 
            // labelControl_Pasta_Dev
            // 
            this.labelControl_Pasta_Dev.Location = new System.Drawing.Point(12, 85);
            this.labelControl_Pasta_Dev.Name = "labelControl_Pasta_Dev";
            this.labelControl_Pasta_Dev.Size = new System.Drawing.Size(144, 13);
            this.labelControl_Pasta_Dev.TabIndex = 3;
            this.labelControl_Pasta_Dev.Text = "Pasta Dev (DevExpress do FULL)";
            // 
            // buttonEdit_Pasta_Dev
            // 
            this.buttonEdit_Pasta_Dev.Location = new System.Drawing.Point(180, 82);
            this.buttonEdit_Pasta_Dev.Name = "buttonEdit_Pasta_Dev";
            this.buttonEdit_Pasta_Dev.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.buttonEdit_Pasta_Dev.Size = new System.Drawing.Size(368, 20);
            this.buttonEdit_Pasta_Dev.TabIndex = 4;
            // 
            // labelControl_Pasta_Pacotes
            // 
            this.labelControl_Pasta_Pacotes.Location = new System.Drawing.Point(12, 115);
            this.labelControl_Pasta_Pacotes.Name = "labelControl_Pasta_Pacotes";
            this.labelControl_Pasta_Pacotes.Size = new System.Drawing.Size(84, 13);
            this.labelControl_Pasta_Pacotes.TabIndex = 5;
            this.labelControl_Pasta_Pacotes.Text = "Pasta dos pacotes";
            // 
            // buttonEdit_Pasta_Pacotes
            // 
            this.buttonEdit_Pasta_Pacotes.Location = new System.Drawing.Point(180, 112);
            this.buttonEdit_Pasta_Pacotes.Name = "buttonEdit_Pasta_Pacotes";
            this.buttonEdit_Pasta_Pacotes.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.buttonEdit_Pasta_Pacotes.Size = new System.Drawing.Size(368, 20);
            this.buttonEdit_Pasta_Pacotes.TabIndex = 6;
            // 
            // labelControl_Host
            // 
            this.labelControl_Host.Location = new System.Drawing.Point(12, 145);
            this.labelControl_Host.Name = "labelControl_Host";
            this.labelControl_Host.Size = new System.Drawing.Size(105, 13);
            this.labelControl_Host.TabIndex = 8;
            this.labelControl_Host.Text = "Host do FTP de release";
            // 
            // lookUpEdit_Host
            // 
            this.lookUpEdit_Host.Location = new System.Drawing.Point(180, 142);
            this.lookUpEdit_Host.Name = "lookUpEdit_Host";
            this.lookUpEdit_Host.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.lookUpEdit_Host.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("cahost_nome", "Host")});
            this.lookUpEdit_Host.Properties.DisplayMember = "cahost_nome";
            this.lookUpEdit_Host.Properties.NullText = "(sem envio ao FTP)";
            this.lookUpEdit_Host.Properties.ShowHeader = false;
            this.lookUpEdit_Host.Properties.ValueMember = "cahost_id";
            this.lookUpEdit_Host.Size = new System.Drawing.Size(368, 20);
            this.lookUpEdit_Host.TabIndex = 9;
            this.lookUpEdit_Host.ToolTip = "Host do cadastro de Hosts de Storage (Administração do Time) que recebe os pacotes" +
    ". Só aparecem os do tipo FTP";
            // 
            // labelControl_Pasta_Host
            // 
            this.labelControl_Pasta_Host.Location = new System.Drawing.Point(12, 175);
            this.labelControl_Pasta_Host.Name = "labelControl_Pasta_Host";
            this.labelControl_Pasta_Host.Size = new System.Drawing.Size(66, 13);
            this.labelControl_Pasta_Host.TabIndex = 10;
            this.labelControl_Pasta_Host.Text = "Pasta no host";
            // 
            // textEdit_Pasta_Host
            // 
            this.textEdit_Pasta_Host.Location = new System.Drawing.Point(180, 172);
            this.textEdit_Pasta_Host.Name = "textEdit_Pasta_Host";
            this.textEdit_Pasta_Host.Size = new System.Drawing.Size(368, 20);
            this.textEdit_Pasta_Host.TabIndex = 11;
            this.textEdit_Pasta_Host.ToolTip = "Pasta do host onde os zips ficam, por exemplo /releases/26.1. Criada no envio se " +
    "ainda não existir";
            // 
            // panelControl_Botoes
            // 
            this.panelControl_Botoes.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_Botoes.Controls.Add(this.simpleButton_Salvar);
            this.panelControl_Botoes.Controls.Add(this.simpleButton_Cancelar);
            this.panelControl_Botoes.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl_Botoes.Location = new System.Drawing.Point(0, 210);
            this.panelControl_Botoes.Name = "panelControl_Botoes";
            this.panelControl_Botoes.Size = new System.Drawing.Size(560, 40);
            this.panelControl_Botoes.TabIndex = 12;
            // 
            // simpleButton_Salvar
            // 
            this.simpleButton_Salvar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton_Salvar.Location = new System.Drawing.Point(362, 8);
            this.simpleButton_Salvar.Name = "simpleButton_Salvar";
            this.simpleButton_Salvar.Size = new System.Drawing.Size(90, 24);
            this.simpleButton_Salvar.TabIndex = 0;
            this.simpleButton_Salvar.Text = "Salvar";
            // 
            // simpleButton_Cancelar
            // 
            this.simpleButton_Cancelar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton_Cancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.simpleButton_Cancelar.Location = new System.Drawing.Point(458, 8);
            this.simpleButton_Cancelar.Name = "simpleButton_Cancelar";
            this.simpleButton_Cancelar.Size = new System.Drawing.Size(90, 24);
            this.simpleButton_Cancelar.TabIndex = 1;
            this.simpleButton_Cancelar.Text = "Cancelar";
            // 
            // frmRelease_Parametros
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.simpleButton_Cancelar;
            this.ClientSize = new System.Drawing.Size(560, 250);
            this.Controls.Add(this.labelControl_Explicacao);
            this.Controls.Add(this.labelControl_Versao_Dev);
            this.Controls.Add(this.textEdit_Versao_Dev);
            this.Controls.Add(this.labelControl_Pasta_Dev);
            this.Controls.Add(this.buttonEdit_Pasta_Dev);
            this.Controls.Add(this.labelControl_Pasta_Pacotes);
            this.Controls.Add(this.buttonEdit_Pasta_Pacotes);
            this.Controls.Add(this.labelControl_Host);
            this.Controls.Add(this.lookUpEdit_Host);
            this.Controls.Add(this.labelControl_Pasta_Host);
            this.Controls.Add(this.textEdit_Pasta_Host);
            this.Controls.Add(this.panelControl_Botoes);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmRelease_Parametros";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Parâmetros do Release nesta Máquina";
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Versao_Dev.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit_Pasta_Dev.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit_Pasta_Pacotes.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpEdit_Host.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Pasta_Host.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Botoes)).EndInit();
            this.panelControl_Botoes.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelControl_Explicacao;
        private DevExpress.XtraEditors.LabelControl labelControl_Versao_Dev;
        private DevExpress.XtraEditors.TextEdit textEdit_Versao_Dev;
        private DevExpress.XtraEditors.LabelControl labelControl_Pasta_Dev;
        private DevExpress.XtraEditors.ButtonEdit buttonEdit_Pasta_Dev;
        private DevExpress.XtraEditors.LabelControl labelControl_Pasta_Pacotes;
        private DevExpress.XtraEditors.ButtonEdit buttonEdit_Pasta_Pacotes;
        private DevExpress.XtraEditors.LabelControl labelControl_Host;
        private DevExpress.XtraEditors.LookUpEdit lookUpEdit_Host;
        private DevExpress.XtraEditors.LabelControl labelControl_Pasta_Host;
        private DevExpress.XtraEditors.TextEdit textEdit_Pasta_Host;
        private DevExpress.XtraEditors.PanelControl panelControl_Botoes;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Salvar;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Cancelar;
    }
}
