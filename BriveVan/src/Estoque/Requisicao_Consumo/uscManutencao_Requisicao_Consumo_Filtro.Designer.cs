namespace BriveVan.Estoque.Requisicao_Consumo
{
    public partial class uscManutencao_Requisicao_Consumo_Filtro : DevExpress.XtraEditors.XtraUserControl
    {
        private BriveVan.Componentes.CALTARIXMenu_Navegacao_Filtro_Container caltarixMenu_Navegacao_Filtro_Container_Principal;
        private DevExpress.XtraEditors.GroupControl groupControl_Situacao;
        private DevExpress.XtraEditors.CheckButton checkButton_Situacao_Consumidas;
        private DevExpress.XtraEditors.CheckButton checkButton_Situacao_Reprovadas;
        private DevExpress.XtraEditors.CheckButton checkButton_Situacao_Todas;
        private DevExpress.XtraEditors.CheckButton checkButton_Situacao_Aprovadas;
        private DevExpress.XtraEditors.CheckButton checkButton_Situacao_Pendentes;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private BriveVan.Componentes.CALTARIXPeriodo.CALTARIXPeriodo caltarixPeriodo;
        private DevExpress.XtraEditors.GroupControl groupControl_Origem;
        private DevExpress.XtraEditors.LabelControl labelControl_Filial;
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Filial_searchLookUpEdit caltarixFiltro_Filial_searchLookUpEdit;
        private DevExpress.XtraEditors.LabelControl labelControl_Almoxarifado;
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Almoxarifado_searchLookUpEdit caltarixFiltro_Almoxarifado_searchLookUpEdit;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscManutencao_Requisicao_Consumo_Filtro));
            caltarixMenu_Navegacao_Filtro_Container_Principal = new BriveVan.Componentes.CALTARIXMenu_Navegacao_Filtro_Container();
            groupControl_Situacao = new DevExpress.XtraEditors.GroupControl();
            checkButton_Situacao_Consumidas = new DevExpress.XtraEditors.CheckButton();
            checkButton_Situacao_Reprovadas = new DevExpress.XtraEditors.CheckButton();
            checkButton_Situacao_Todas = new DevExpress.XtraEditors.CheckButton();
            checkButton_Situacao_Aprovadas = new DevExpress.XtraEditors.CheckButton();
            checkButton_Situacao_Pendentes = new DevExpress.XtraEditors.CheckButton();
            groupControl1 = new DevExpress.XtraEditors.GroupControl();
            caltarixPeriodo = new BriveVan.Componentes.CALTARIXPeriodo.CALTARIXPeriodo();
            groupControl_Origem = new DevExpress.XtraEditors.GroupControl();
            labelControl_Filial = new DevExpress.XtraEditors.LabelControl();
            caltarixFiltro_Filial_searchLookUpEdit = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Filial_searchLookUpEdit();
            labelControl_Almoxarifado = new DevExpress.XtraEditors.LabelControl();
            caltarixFiltro_Almoxarifado_searchLookUpEdit = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Almoxarifado_searchLookUpEdit();
            ((System.ComponentModel.ISupportInitialize)groupControl_Origem).BeginInit();
            groupControl_Origem.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel).BeginInit();
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo).BeginInit();
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.SuspendLayout();
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.SuspendLayout();
            caltarixMenu_Navegacao_Filtro_Container_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)groupControl_Situacao).BeginInit();
            groupControl_Situacao.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)groupControl1).BeginInit();
            groupControl1.SuspendLayout();
            SuspendLayout();
            // 
            // caltarixMenu_Navegacao_Filtro_Container_Principal
            // 
            caltarixMenu_Navegacao_Filtro_Container_Principal.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel
            // 
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Controls.Add(groupControl_Origem);
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Controls.Add(groupControl_Situacao);
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Controls.Add(groupControl1);
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Location = new System.Drawing.Point(0, 0);
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Name = "InternalPanel";
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Size = new System.Drawing.Size(1080, 92);
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.TabIndex = 3;
            // 
            // caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo
            // 
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.Dock = System.Windows.Forms.DockStyle.Fill;
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.Location = new System.Drawing.Point(0, 0);
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.Name = "InternalPanel_panelControl_Fundo";
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.Size = new System.Drawing.Size(909, 96);
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.TabIndex = 6;
            // 
            // caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl
            // 
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.Dock = System.Windows.Forms.DockStyle.Fill;
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.Location = new System.Drawing.Point(2, 2);
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.Name = "InternalPanel_xtraScrollableControl";
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.ScrollBarSmallChange = 3;
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.Size = new System.Drawing.Size(810, 92);
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.TabIndex = 5;
            caltarixMenu_Navegacao_Filtro_Container_Principal.Location = new System.Drawing.Point(0, 0);
            caltarixMenu_Navegacao_Filtro_Container_Principal.Name = "caltarixMenu_Navegacao_Filtro_Container_Principal";
            caltarixMenu_Navegacao_Filtro_Container_Principal.Size = new System.Drawing.Size(909, 96);
            caltarixMenu_Navegacao_Filtro_Container_Principal.TabIndex = 2;
            // 
            // groupControl_Situacao
            // 
            groupControl_Situacao.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            groupControl_Situacao.AppearanceCaption.Options.UseFont = true;
            groupControl_Situacao.Controls.Add(checkButton_Situacao_Consumidas);
            groupControl_Situacao.Controls.Add(checkButton_Situacao_Reprovadas);
            groupControl_Situacao.Controls.Add(checkButton_Situacao_Todas);
            groupControl_Situacao.Controls.Add(checkButton_Situacao_Aprovadas);
            groupControl_Situacao.Controls.Add(checkButton_Situacao_Pendentes);
            groupControl_Situacao.Location = new System.Drawing.Point(219, 5);
            groupControl_Situacao.Name = "groupControl_Situacao";
            groupControl_Situacao.Size = new System.Drawing.Size(509, 74);
            groupControl_Situacao.TabIndex = 7;
            groupControl_Situacao.Text = "Situação";
            // 
            // checkButton_Situacao_Consumidas
            // 
            checkButton_Situacao_Consumidas.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.TopCenter;
            checkButton_Situacao_Consumidas.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)(resources.GetObject("checkButton_Situacao_Consumidas.ImageOptions.SvgImage"));
            checkButton_Situacao_Consumidas.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            checkButton_Situacao_Consumidas.Location = new System.Drawing.Point(405, 27);
            checkButton_Situacao_Consumidas.Name = "checkButton_Situacao_Consumidas";
            checkButton_Situacao_Consumidas.Size = new System.Drawing.Size(99, 40);
            checkButton_Situacao_Consumidas.TabIndex = 4;
            checkButton_Situacao_Consumidas.Text = "Consumidas";
            // 
            // checkButton_Situacao_Reprovadas
            // 
            checkButton_Situacao_Reprovadas.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.TopCenter;
            checkButton_Situacao_Reprovadas.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)(resources.GetObject("checkButton_Situacao_Reprovadas.ImageOptions.SvgImage"));
            checkButton_Situacao_Reprovadas.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            checkButton_Situacao_Reprovadas.Location = new System.Drawing.Point(305, 27);
            checkButton_Situacao_Reprovadas.Name = "checkButton_Situacao_Reprovadas";
            checkButton_Situacao_Reprovadas.Size = new System.Drawing.Size(99, 40);
            checkButton_Situacao_Reprovadas.TabIndex = 4;
            checkButton_Situacao_Reprovadas.Text = "Reprovadas";
            // 
            // checkButton_Situacao_Todas
            // 
            checkButton_Situacao_Todas.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.TopCenter;
            checkButton_Situacao_Todas.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)(resources.GetObject("checkButton_Situacao_Todas.ImageOptions.SvgImage"));
            checkButton_Situacao_Todas.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            checkButton_Situacao_Todas.Location = new System.Drawing.Point(5, 27);
            checkButton_Situacao_Todas.Name = "checkButton_Situacao_Todas";
            checkButton_Situacao_Todas.Size = new System.Drawing.Size(99, 40);
            checkButton_Situacao_Todas.TabIndex = 4;
            checkButton_Situacao_Todas.Text = "Todas";
            // 
            // checkButton_Situacao_Aprovadas
            // 
            checkButton_Situacao_Aprovadas.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.TopCenter;
            checkButton_Situacao_Aprovadas.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)(resources.GetObject("checkButton_Situacao_Aprovadas.ImageOptions.SvgImage"));
            checkButton_Situacao_Aprovadas.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            checkButton_Situacao_Aprovadas.Location = new System.Drawing.Point(205, 27);
            checkButton_Situacao_Aprovadas.Name = "checkButton_Situacao_Aprovadas";
            checkButton_Situacao_Aprovadas.Size = new System.Drawing.Size(99, 40);
            checkButton_Situacao_Aprovadas.TabIndex = 4;
            checkButton_Situacao_Aprovadas.Text = "Aprovadas";
            // 
            // checkButton_Situacao_Pendentes
            // 
            checkButton_Situacao_Pendentes.Checked = true;
            checkButton_Situacao_Pendentes.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.TopCenter;
            checkButton_Situacao_Pendentes.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)(resources.GetObject("checkButton_Situacao_Pendentes.ImageOptions.SvgImage"));
            checkButton_Situacao_Pendentes.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            checkButton_Situacao_Pendentes.Location = new System.Drawing.Point(105, 27);
            checkButton_Situacao_Pendentes.Name = "checkButton_Situacao_Pendentes";
            checkButton_Situacao_Pendentes.Size = new System.Drawing.Size(99, 40);
            checkButton_Situacao_Pendentes.TabIndex = 4;
            checkButton_Situacao_Pendentes.Text = "Pendentes";
            // 
            // groupControl1
            // 
            groupControl1.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            groupControl1.AppearanceCaption.Options.UseFont = true;
            groupControl1.Controls.Add(caltarixPeriodo);
            groupControl1.Location = new System.Drawing.Point(3, 5);
            groupControl1.Name = "groupControl1";
            groupControl1.Size = new System.Drawing.Size(210, 74);
            groupControl1.TabIndex = 3;
            groupControl1.Text = "Emissão";
            // 
            // caltarixPeriodo
            // 
            caltarixPeriodo.CALTARIX_Data_Final = new System.DateTime(2013, 8, 19, 23, 59, 59, 0);
            caltarixPeriodo.CALTARIX_Data_Inicial = new System.DateTime(2013, 8, 19, 0, 0, 0, 0);
            caltarixPeriodo.CALTARIX_Exibir_Atalho = true;
            caltarixPeriodo.Location = new System.Drawing.Point(6, 27);
            caltarixPeriodo.Margin = new System.Windows.Forms.Padding(2);
            caltarixPeriodo.Name = "caltarixPeriodo";
            caltarixPeriodo.Size = new System.Drawing.Size(200, 43);
            caltarixPeriodo.TabIndex = 13;
            // 
            // groupControl_Origem
            // 
            groupControl_Origem.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            groupControl_Origem.AppearanceCaption.Options.UseFont = true;
            groupControl_Origem.Controls.Add(caltarixFiltro_Almoxarifado_searchLookUpEdit);
            groupControl_Origem.Controls.Add(labelControl_Almoxarifado);
            groupControl_Origem.Controls.Add(caltarixFiltro_Filial_searchLookUpEdit);
            groupControl_Origem.Controls.Add(labelControl_Filial);
            groupControl_Origem.Location = new System.Drawing.Point(734, 5);
            groupControl_Origem.Name = "groupControl_Origem";
            groupControl_Origem.Size = new System.Drawing.Size(340, 74);
            groupControl_Origem.TabIndex = 8;
            groupControl_Origem.Text = "Origem";
            // 
            // labelControl_Filial
            // 
            labelControl_Filial.Location = new System.Drawing.Point(8, 30);
            labelControl_Filial.Name = "labelControl_Filial";
            labelControl_Filial.Size = new System.Drawing.Size(24, 13);
            labelControl_Filial.TabIndex = 0;
            labelControl_Filial.Text = "Filial:";
            // 
            // caltarixFiltro_Filial_searchLookUpEdit
            // 
            caltarixFiltro_Filial_searchLookUpEdit.Filial = null;
            caltarixFiltro_Filial_searchLookUpEdit.Location = new System.Drawing.Point(84, 27);
            caltarixFiltro_Filial_searchLookUpEdit.Margin = new System.Windows.Forms.Padding(2);
            caltarixFiltro_Filial_searchLookUpEdit.Name = "caltarixFiltro_Filial_searchLookUpEdit";
            caltarixFiltro_Filial_searchLookUpEdit.Size = new System.Drawing.Size(250, 20);
            caltarixFiltro_Filial_searchLookUpEdit.TabIndex = 1;
            // 
            // labelControl_Almoxarifado
            // 
            labelControl_Almoxarifado.Location = new System.Drawing.Point(8, 52);
            labelControl_Almoxarifado.Name = "labelControl_Almoxarifado";
            labelControl_Almoxarifado.Size = new System.Drawing.Size(66, 13);
            labelControl_Almoxarifado.TabIndex = 2;
            labelControl_Almoxarifado.Text = "Almoxarifado:";
            // 
            // caltarixFiltro_Almoxarifado_searchLookUpEdit
            // 
            caltarixFiltro_Almoxarifado_searchLookUpEdit.Almoxarifado = null;
            caltarixFiltro_Almoxarifado_searchLookUpEdit.Location = new System.Drawing.Point(84, 49);
            caltarixFiltro_Almoxarifado_searchLookUpEdit.Margin = new System.Windows.Forms.Padding(2);
            caltarixFiltro_Almoxarifado_searchLookUpEdit.Name = "caltarixFiltro_Almoxarifado_searchLookUpEdit";
            caltarixFiltro_Almoxarifado_searchLookUpEdit.Size = new System.Drawing.Size(250, 20);
            caltarixFiltro_Almoxarifado_searchLookUpEdit.TabIndex = 3;
            // 
            // uscManutencao_Requisicao_Consumo_Filtro
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(caltarixMenu_Navegacao_Filtro_Container_Principal);
            Name = "uscManutencao_Requisicao_Consumo_Filtro";
            Size = new System.Drawing.Size(1080, 96);
            ((System.ComponentModel.ISupportInitialize)groupControl_Origem).EndInit();
            groupControl_Origem.ResumeLayout(false);
            groupControl_Origem.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel).EndInit();
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo).EndInit();
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.ResumeLayout(false);
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.ResumeLayout(false);
            caltarixMenu_Navegacao_Filtro_Container_Principal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)groupControl_Situacao).EndInit();
            groupControl_Situacao.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)groupControl1).EndInit();
            groupControl1.ResumeLayout(false);
            ResumeLayout(false);
        }
        #endregion
    }
}
