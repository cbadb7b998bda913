namespace BriveVan.Qualidade
{
    partial class uscManutencao_Solicitacao_Liberacao_Filtro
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
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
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
            this.groupControl_Periodo = new DevExpress.XtraEditors.GroupControl();
            this.radioGroup_Periodo = new DevExpress.XtraEditors.RadioGroup();
            this.caltarixPeriodo = new BriveVan.Componentes.CALTARIXPeriodo.CALTARIXPeriodo();
            this.groupControl_Situacao = new DevExpress.XtraEditors.GroupControl();
            this.comboBoxEdit_Situacao_Customizada = new DevExpress.XtraEditors.ComboBoxEdit();
            this.checkEdit_Cancelados = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_Liberados = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_Faturados = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_Andamento = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_Pendente = new DevExpress.XtraEditors.CheckEdit();
            this.groupControl_Nosso_Pedido = new DevExpress.XtraEditors.GroupControl();
            this.textEdit_Nosso_Pedido = new DevExpress.XtraEditors.TextEdit();
            this.groupControl_Tempo_Situacoes = new DevExpress.XtraEditors.GroupControl();
            this.labelControl_Situacao_Final = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_Situacao_Inicial = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEdit_Situacao_Final = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEdit_Situacao_Inicial = new DevExpress.XtraEditors.ComboBoxEdit();
            this.caltarixMenu_Navegacao_Filtro_Container_Principal = new BriveVan.Componentes.CALTARIXMenu_Navegacao_Filtro_Container();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Periodo)).BeginInit();
            this.groupControl_Periodo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Periodo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Situacao)).BeginInit();
            this.groupControl_Situacao.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Situacao_Customizada.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Cancelados.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Liberados.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Faturados.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Andamento.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Pendente.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Nosso_Pedido)).BeginInit();
            this.groupControl_Nosso_Pedido.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Nosso_Pedido.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Tempo_Situacoes)).BeginInit();
            this.groupControl_Tempo_Situacoes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Situacao_Final.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Situacao_Inicial.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel)).BeginInit();
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo)).BeginInit();
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.SuspendLayout();
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.SuspendLayout();
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.SuspendLayout();
            this.SuspendLayout();
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Controls.Add(this.groupControl_Tempo_Situacoes);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Controls.Add(this.groupControl_Nosso_Pedido);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Controls.Add(this.groupControl_Situacao);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Controls.Add(this.groupControl_Periodo);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Location = new System.Drawing.Point(0, 0);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Name = "InternalPanel";
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Size = new System.Drawing.Size(1080, 92);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.TabIndex = 3;
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.Location = new System.Drawing.Point(0, 0);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.Name = "InternalPanel_panelControl_Fundo";
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.Size = new System.Drawing.Size(1080, 96);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.TabIndex = 6;
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.Location = new System.Drawing.Point(2, 2);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.Name = "InternalPanel_xtraScrollableControl";
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.ScrollBarSmallChange = 3;
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.Size = new System.Drawing.Size(981, 92);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.TabIndex = 5;
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.Location = new System.Drawing.Point(0, 0);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.Name = "caltarixMenu_Navegacao_Filtro_Container_Principal";
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.Size = new System.Drawing.Size(1080, 96);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.TabIndex = 2;
            this.groupControl_Periodo.Controls.Add(this.radioGroup_Periodo);
            this.groupControl_Periodo.Controls.Add(this.caltarixPeriodo);
            this.groupControl_Periodo.Location = new System.Drawing.Point(3, 3);
            this.groupControl_Periodo.Name = "groupControl_Periodo";
            this.groupControl_Periodo.Size = new System.Drawing.Size(201, 74);
            this.groupControl_Periodo.TabIndex = 16;
            this.groupControl_Periodo.Text = "Período";
            this.radioGroup_Periodo.Location = new System.Drawing.Point(3, 22);
            this.radioGroup_Periodo.Name = "radioGroup_Periodo";
            this.radioGroup_Periodo.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Emissão"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Limite")});
            this.radioGroup_Periodo.Size = new System.Drawing.Size(195, 25);
            this.radioGroup_Periodo.TabIndex = 18;
            this.caltarixPeriodo.CALTARIX_Data_Final = new System.DateTime(2013, 8, 19, 23, 59, 59, 0);
            this.caltarixPeriodo.CALTARIX_Data_Inicial = new System.DateTime(2013, 8, 19, 0, 0, 0, 0);
            this.caltarixPeriodo.Location = new System.Drawing.Point(3, 51);
            this.caltarixPeriodo.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixPeriodo.Name = "caltarixPeriodo";
            this.caltarixPeriodo.Size = new System.Drawing.Size(195, 20);
            this.caltarixPeriodo.TabIndex = 0;
            this.groupControl_Situacao.Controls.Add(this.comboBoxEdit_Situacao_Customizada);
            this.groupControl_Situacao.Controls.Add(this.checkEdit_Cancelados);
            this.groupControl_Situacao.Controls.Add(this.checkEdit_Liberados);
            this.groupControl_Situacao.Controls.Add(this.checkEdit_Faturados);
            this.groupControl_Situacao.Controls.Add(this.checkEdit_Andamento);
            this.groupControl_Situacao.Controls.Add(this.checkEdit_Pendente);
            this.groupControl_Situacao.Location = new System.Drawing.Point(210, 3);
            this.groupControl_Situacao.Name = "groupControl_Situacao";
            this.groupControl_Situacao.Size = new System.Drawing.Size(289, 74);
            this.groupControl_Situacao.TabIndex = 17;
            this.groupControl_Situacao.Text = "Situação";
            this.comboBoxEdit_Situacao_Customizada.Location = new System.Drawing.Point(173, 49);
            this.comboBoxEdit_Situacao_Customizada.Name = "comboBoxEdit_Situacao_Customizada";
            this.comboBoxEdit_Situacao_Customizada.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Situacao_Customizada.Size = new System.Drawing.Size(111, 20);
            this.comboBoxEdit_Situacao_Customizada.TabIndex = 20;
            this.checkEdit_Cancelados.Location = new System.Drawing.Point(86, 50);
            this.checkEdit_Cancelados.Name = "checkEdit_Cancelados";
            this.checkEdit_Cancelados.Properties.Caption = "Cancelados";
            this.checkEdit_Cancelados.Size = new System.Drawing.Size(101, 20);
            this.checkEdit_Cancelados.TabIndex = 19;
            this.checkEdit_Liberados.Location = new System.Drawing.Point(5, 50);
            this.checkEdit_Liberados.Name = "checkEdit_Liberados";
            this.checkEdit_Liberados.Properties.Caption = "Liberados";
            this.checkEdit_Liberados.Size = new System.Drawing.Size(75, 20);
            this.checkEdit_Liberados.TabIndex = 19;
            this.checkEdit_Faturados.Location = new System.Drawing.Point(193, 28);
            this.checkEdit_Faturados.Name = "checkEdit_Faturados";
            this.checkEdit_Faturados.Properties.Caption = "Faturados";
            this.checkEdit_Faturados.Size = new System.Drawing.Size(75, 20);
            this.checkEdit_Faturados.TabIndex = 19;
            this.checkEdit_Andamento.EditValue = true;
            this.checkEdit_Andamento.Location = new System.Drawing.Point(86, 28);
            this.checkEdit_Andamento.Name = "checkEdit_Andamento";
            this.checkEdit_Andamento.Properties.Caption = "Em Andamento";
            this.checkEdit_Andamento.Size = new System.Drawing.Size(101, 20);
            this.checkEdit_Andamento.TabIndex = 19;
            this.checkEdit_Pendente.EditValue = true;
            this.checkEdit_Pendente.Location = new System.Drawing.Point(5, 28);
            this.checkEdit_Pendente.Name = "checkEdit_Pendente";
            this.checkEdit_Pendente.Properties.Caption = "Pendentes";
            this.checkEdit_Pendente.Size = new System.Drawing.Size(75, 20);
            this.checkEdit_Pendente.TabIndex = 19;
            this.groupControl_Nosso_Pedido.Controls.Add(this.textEdit_Nosso_Pedido);
            this.groupControl_Nosso_Pedido.Location = new System.Drawing.Point(505, 3);
            this.groupControl_Nosso_Pedido.Name = "groupControl_Nosso_Pedido";
            this.groupControl_Nosso_Pedido.Size = new System.Drawing.Size(125, 56);
            this.groupControl_Nosso_Pedido.TabIndex = 18;
            this.groupControl_Nosso_Pedido.Text = "Nosso Pedido";
            this.textEdit_Nosso_Pedido.Location = new System.Drawing.Point(5, 28);
            this.textEdit_Nosso_Pedido.Name = "textEdit_Nosso_Pedido";
            this.textEdit_Nosso_Pedido.Properties.MaxLength = 10;
            this.textEdit_Nosso_Pedido.Size = new System.Drawing.Size(113, 20);
            this.textEdit_Nosso_Pedido.TabIndex = 0;
            this.groupControl_Tempo_Situacoes.Controls.Add(this.labelControl_Situacao_Final);
            this.groupControl_Tempo_Situacoes.Controls.Add(this.labelControl_Situacao_Inicial);
            this.groupControl_Tempo_Situacoes.Controls.Add(this.comboBoxEdit_Situacao_Final);
            this.groupControl_Tempo_Situacoes.Controls.Add(this.comboBoxEdit_Situacao_Inicial);
            this.groupControl_Tempo_Situacoes.Location = new System.Drawing.Point(636, 3);
            this.groupControl_Tempo_Situacoes.Name = "groupControl_Tempo_Situacoes";
            this.groupControl_Tempo_Situacoes.Size = new System.Drawing.Size(200, 74);
            this.groupControl_Tempo_Situacoes.TabIndex = 19;
            this.groupControl_Tempo_Situacoes.Text = "Coluna Tempo entre Situações";
            this.labelControl_Situacao_Final.Location = new System.Drawing.Point(5, 53);
            this.labelControl_Situacao_Final.Name = "labelControl_Situacao_Final";
            this.labelControl_Situacao_Final.Size = new System.Drawing.Size(70, 13);
            this.labelControl_Situacao_Final.TabIndex = 1;
            this.labelControl_Situacao_Final.Text = "Situação Final:";
            this.labelControl_Situacao_Inicial.Location = new System.Drawing.Point(5, 28);
            this.labelControl_Situacao_Inicial.Name = "labelControl_Situacao_Inicial";
            this.labelControl_Situacao_Inicial.Size = new System.Drawing.Size(75, 13);
            this.labelControl_Situacao_Inicial.TabIndex = 1;
            this.labelControl_Situacao_Inicial.Text = "Situação Inicial:";
            this.comboBoxEdit_Situacao_Final.Location = new System.Drawing.Point(86, 50);
            this.comboBoxEdit_Situacao_Final.Name = "comboBoxEdit_Situacao_Final";
            this.comboBoxEdit_Situacao_Final.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Situacao_Final.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_Situacao_Final.Size = new System.Drawing.Size(109, 20);
            this.comboBoxEdit_Situacao_Final.TabIndex = 0;
            this.comboBoxEdit_Situacao_Inicial.Location = new System.Drawing.Point(86, 25);
            this.comboBoxEdit_Situacao_Inicial.Name = "comboBoxEdit_Situacao_Inicial";
            this.comboBoxEdit_Situacao_Inicial.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Situacao_Inicial.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_Situacao_Inicial.Size = new System.Drawing.Size(109, 20);
            this.comboBoxEdit_Situacao_Inicial.TabIndex = 0;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.caltarixMenu_Navegacao_Filtro_Container_Principal);
            this.Name = "uscManutencao_Solicitacao_Liberacao_Filtro";
            this.Size = new System.Drawing.Size(1080, 96);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Periodo)).EndInit();
            this.groupControl_Periodo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Periodo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Situacao)).EndInit();
            this.groupControl_Situacao.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Situacao_Customizada.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Cancelados.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Liberados.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Faturados.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Andamento.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Pendente.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Nosso_Pedido)).EndInit();
            this.groupControl_Nosso_Pedido.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Nosso_Pedido.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Tempo_Situacoes)).EndInit();
            this.groupControl_Tempo_Situacoes.ResumeLayout(false);
            this.groupControl_Tempo_Situacoes.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Situacao_Final.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Situacao_Inicial.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel)).EndInit();
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo)).EndInit();
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.ResumeLayout(false);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.ResumeLayout(false);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.GroupControl groupControl_Periodo;
        private DevExpress.XtraEditors.RadioGroup radioGroup_Periodo;
        private BriveVan.Componentes.CALTARIXPeriodo.CALTARIXPeriodo caltarixPeriodo;
        private DevExpress.XtraEditors.GroupControl groupControl_Situacao;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Situacao_Customizada;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Cancelados;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Liberados;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Faturados;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Andamento;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Pendente;
        private DevExpress.XtraEditors.GroupControl groupControl_Nosso_Pedido;
        private DevExpress.XtraEditors.TextEdit textEdit_Nosso_Pedido;
        private DevExpress.XtraEditors.GroupControl groupControl_Tempo_Situacoes;
        private DevExpress.XtraEditors.LabelControl labelControl_Situacao_Final;
        private DevExpress.XtraEditors.LabelControl labelControl_Situacao_Inicial;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Situacao_Final;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Situacao_Inicial;
        private BriveVan.Componentes.CALTARIXMenu_Navegacao_Filtro_Container caltarixMenu_Navegacao_Filtro_Container_Principal;
    }
}
