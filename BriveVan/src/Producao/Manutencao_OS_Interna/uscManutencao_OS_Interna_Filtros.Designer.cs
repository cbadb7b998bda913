namespace BriveVan.Producao.Manutencao_OS_Interna
{
    partial class uscManutencao_OS_Interna_Filtros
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

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.caltarixMenu_Navegacao_Filtro_Container_Principal = new BriveVan.Componentes.CALTARIXMenu_Navegacao_Filtro_Container();
            this.groupControl_Situacao = new DevExpress.XtraEditors.GroupControl();
            this.radioGroup_Situacao = new DevExpress.XtraEditors.RadioGroup();
            this.groupControl_Periodo = new DevExpress.XtraEditors.GroupControl();
            this.caltarixPeriodo_Emissao = new BriveVan.Componentes.CALTARIXPeriodo.CALTARIXPeriodo();
            ((System.ComponentModel.ISupportInitialize)(this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel)).BeginInit();
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo)).BeginInit();
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.SuspendLayout();
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.SuspendLayout();
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Situacao)).BeginInit();
            this.groupControl_Situacao.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Situacao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Periodo)).BeginInit();
            this.groupControl_Periodo.SuspendLayout();
            this.SuspendLayout();
            // 
            // caltarixMenu_Navegacao_Filtro_Container_Principal
            // 
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel
            // 
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Controls.Add(this.groupControl_Situacao);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Controls.Add(this.groupControl_Periodo);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Location = new System.Drawing.Point(0, 0);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Name = "InternalPanel";
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Size = new System.Drawing.Size(801, 92);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.TabIndex = 3;
            // 
            // caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo
            // 
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.Location = new System.Drawing.Point(0, 0);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.Name = "InternalPanel_panelControl_Fundo";
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.Size = new System.Drawing.Size(900, 97);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.TabIndex = 6;
            // 
            // caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl
            // 
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.Location = new System.Drawing.Point(2, 2);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.Name = "InternalPanel_xtraScrollableControl";
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.ScrollBarSmallChange = 3;
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.Size = new System.Drawing.Size(801, 93);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.TabIndex = 5;
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.Location = new System.Drawing.Point(0, 0);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.Name = "caltarixMenu_Navegacao_Filtro_Container_Principal";
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.Size = new System.Drawing.Size(900, 97);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.TabIndex = 1;
            // 
            // groupControl_Situacao
            // 
            this.groupControl_Situacao.Controls.Add(this.radioGroup_Situacao);
            this.groupControl_Situacao.Location = new System.Drawing.Point(231, 6);
            this.groupControl_Situacao.Name = "groupControl_Situacao";
            this.groupControl_Situacao.Size = new System.Drawing.Size(245, 50);
            this.groupControl_Situacao.TabIndex = 173;
            this.groupControl_Situacao.Text = "Situação";
            // 
            // radioGroup_Situacao
            // 
            this.radioGroup_Situacao.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radioGroup_Situacao.EditValue = "Todos";
            this.radioGroup_Situacao.Location = new System.Drawing.Point(2, 23);
            this.radioGroup_Situacao.Name = "radioGroup_Situacao";
            this.radioGroup_Situacao.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem("Todos", "Todos"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("Em_Aberto", "Em Aberto"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("Encerrado", "Encerrados")});
            this.radioGroup_Situacao.Size = new System.Drawing.Size(241, 25);
            this.radioGroup_Situacao.TabIndex = 1;
            // 
            // groupControl_Periodo
            // 
            this.groupControl_Periodo.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.groupControl_Periodo.AppearanceCaption.Options.UseFont = true;
            this.groupControl_Periodo.Controls.Add(this.caltarixPeriodo_Emissao);
            this.groupControl_Periodo.Location = new System.Drawing.Point(5, 6);
            this.groupControl_Periodo.Name = "groupControl_Periodo";
            this.groupControl_Periodo.Size = new System.Drawing.Size(222, 70);
            this.groupControl_Periodo.TabIndex = 172;
            this.groupControl_Periodo.Text = "Período de Emissão";
            // 
            // caltarixPeriodo_Emissao
            // 
            this.caltarixPeriodo_Emissao.CALTARIX_Data_Final = new System.DateTime(2013, 8, 19, 23, 59, 59, 0);
            this.caltarixPeriodo_Emissao.CALTARIX_Data_Inicial = new System.DateTime(2013, 8, 19, 0, 0, 0, 0);
            this.caltarixPeriodo_Emissao.CALTARIX_Exibir_Atalho = true;
            this.caltarixPeriodo_Emissao.Location = new System.Drawing.Point(4, 22);
            this.caltarixPeriodo_Emissao.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixPeriodo_Emissao.Name = "caltarixPeriodo_Emissao";
            this.caltarixPeriodo_Emissao.Size = new System.Drawing.Size(212, 43);
            this.caltarixPeriodo_Emissao.TabIndex = 173;
            // 
            // uscManutencao_OS_Interna_Filtros
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.caltarixMenu_Navegacao_Filtro_Container_Principal);
            this.Name = "uscManutencao_OS_Interna_Filtros";
            this.Size = new System.Drawing.Size(900, 97);
            ((System.ComponentModel.ISupportInitialize)(this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel)).EndInit();
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo)).EndInit();
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.ResumeLayout(false);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.ResumeLayout(false);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Situacao)).EndInit();
            this.groupControl_Situacao.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Situacao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Periodo)).EndInit();
            this.groupControl_Periodo.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private BriveVan.Componentes.CALTARIXMenu_Navegacao_Filtro_Container caltarixMenu_Navegacao_Filtro_Container_Principal;
        private DevExpress.XtraEditors.GroupControl groupControl_Situacao;
        private DevExpress.XtraEditors.RadioGroup radioGroup_Situacao;
        private DevExpress.XtraEditors.GroupControl groupControl_Periodo;
        private BriveVan.Componentes.CALTARIXPeriodo.CALTARIXPeriodo caltarixPeriodo_Emissao;
    }
}
