using System.Windows.Forms;
using BriveVan.Objetos;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes;
using System.Drawing;
using DevExpress.XtraEditors;

namespace BriveVan._Painel_Controle.Parametros.CRM
{
    public partial class uscCRM_Eventos : XtraUserControl
    {
        #region DevExpress

        private DevExpress.XtraLayout.LayoutControl layoutControl_Principal;
        private DevExpress.XtraLayout.LayoutControlGroup Root;

        #endregion
        private BriveVan.Componentes.CALTARIXFormularios.CALTARIXFormularios caltarixFormularios;
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Email_Template_searchLookUpEdit caltarixFiltro_Email_Template_searchLookUpEdit;
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Email_Conta_searchLookUpEdit caltarixFiltro_Email_Conta_searchLookUpEdit;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraEditors.CheckEdit checkEdit_CRM_ALERT_DISABLE;
        private DevExpress.XtraEditors.TextEdit textEdit_ERP_CRM_LEMBRETE_DIAS_EXPIRACAO;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Lembretes;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_CRM_ALERT_DISABLE;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_ERP_CRM_LEMBRETE_DIAS_EXPIRACAO;
        private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItem_ERP_CRM_LEMBRETE_DIAS_EXPIRACAO;
        private DevExpress.XtraEditors.CheckEdit checkEdit_ERP_CRM_EVENTO_TRAVA_PROJETO;
        private DevExpress.XtraEditors.TextEdit textEdit_ERP_CRM_EVENTO_TRAVA_MINUTOS;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Trava_Projeto;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_ERP_CRM_EVENTO_TRAVA_PROJETO;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_ERP_CRM_EVENTO_TRAVA_MINUTOS;
        private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItem_ERP_CRM_EVENTO_TRAVA_MINUTOS;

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscCRM_Eventos));
            this.layoutControl_Principal = new DevExpress.XtraLayout.LayoutControl();
            this.textEdit_ERP_CRM_EVENTO_TRAVA_MINUTOS = new DevExpress.XtraEditors.TextEdit();
            this.checkEdit_ERP_CRM_EVENTO_TRAVA_PROJETO = new DevExpress.XtraEditors.CheckEdit();
            this.textEdit_ERP_CRM_LEMBRETE_DIAS_EXPIRACAO = new DevExpress.XtraEditors.TextEdit();
            this.checkEdit_CRM_ALERT_DISABLE = new DevExpress.XtraEditors.CheckEdit();
            this.caltarixFiltro_Email_Conta_searchLookUpEdit = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Email_Conta_searchLookUpEdit();
            this.caltarixFiltro_Email_Template_searchLookUpEdit = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Email_Template_searchLookUpEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup_Lembretes = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_CRM_ALERT_DISABLE = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_ERP_CRM_LEMBRETE_DIAS_EXPIRACAO = new DevExpress.XtraLayout.LayoutControlItem();
            this.simpleLabelItem_ERP_CRM_LEMBRETE_DIAS_EXPIRACAO = new DevExpress.XtraLayout.SimpleLabelItem();
            this.layoutControlGroup_Trava_Projeto = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_ERP_CRM_EVENTO_TRAVA_PROJETO = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_ERP_CRM_EVENTO_TRAVA_MINUTOS = new DevExpress.XtraLayout.LayoutControlItem();
            this.simpleLabelItem_ERP_CRM_EVENTO_TRAVA_MINUTOS = new DevExpress.XtraLayout.SimpleLabelItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.caltarixFormularios = new BriveVan.Componentes.CALTARIXFormularios.CALTARIXFormularios(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).BeginInit();
            this.layoutControl_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ERP_CRM_EVENTO_TRAVA_MINUTOS.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_ERP_CRM_EVENTO_TRAVA_PROJETO.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ERP_CRM_LEMBRETE_DIAS_EXPIRACAO.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_CRM_ALERT_DISABLE.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Lembretes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_CRM_ALERT_DISABLE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_ERP_CRM_LEMBRETE_DIAS_EXPIRACAO)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem_ERP_CRM_LEMBRETE_DIAS_EXPIRACAO)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Trava_Projeto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_ERP_CRM_EVENTO_TRAVA_PROJETO)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_ERP_CRM_EVENTO_TRAVA_MINUTOS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem_ERP_CRM_EVENTO_TRAVA_MINUTOS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl_Principal
            // 
            this.layoutControl_Principal.Controls.Add(this.textEdit_ERP_CRM_EVENTO_TRAVA_MINUTOS);
            this.layoutControl_Principal.Controls.Add(this.checkEdit_ERP_CRM_EVENTO_TRAVA_PROJETO);
            this.layoutControl_Principal.Controls.Add(this.textEdit_ERP_CRM_LEMBRETE_DIAS_EXPIRACAO);
            this.layoutControl_Principal.Controls.Add(this.checkEdit_CRM_ALERT_DISABLE);
            this.layoutControl_Principal.Controls.Add(this.caltarixFiltro_Email_Conta_searchLookUpEdit);
            this.layoutControl_Principal.Controls.Add(this.caltarixFiltro_Email_Template_searchLookUpEdit);
            resources.ApplyResources(this.layoutControl_Principal, "layoutControl_Principal");
            this.layoutControl_Principal.Name = "layoutControl_Principal";
            this.layoutControl_Principal.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(542, 285, 650, 400);
            this.layoutControl_Principal.Root = this.Root;
            // 
            // textEdit_ERP_CRM_EVENTO_TRAVA_MINUTOS
            // 
            resources.ApplyResources(this.textEdit_ERP_CRM_EVENTO_TRAVA_MINUTOS, "textEdit_ERP_CRM_EVENTO_TRAVA_MINUTOS");
            this.textEdit_ERP_CRM_EVENTO_TRAVA_MINUTOS.Name = "textEdit_ERP_CRM_EVENTO_TRAVA_MINUTOS";
            this.textEdit_ERP_CRM_EVENTO_TRAVA_MINUTOS.StyleController = this.layoutControl_Principal;
            // 
            // checkEdit_ERP_CRM_EVENTO_TRAVA_PROJETO
            // 
            resources.ApplyResources(this.checkEdit_ERP_CRM_EVENTO_TRAVA_PROJETO, "checkEdit_ERP_CRM_EVENTO_TRAVA_PROJETO");
            this.checkEdit_ERP_CRM_EVENTO_TRAVA_PROJETO.Name = "checkEdit_ERP_CRM_EVENTO_TRAVA_PROJETO";
            this.checkEdit_ERP_CRM_EVENTO_TRAVA_PROJETO.Properties.Caption = resources.GetString("checkEdit_ERP_CRM_EVENTO_TRAVA_PROJETO.Properties.Caption");
            this.checkEdit_ERP_CRM_EVENTO_TRAVA_PROJETO.StyleController = this.layoutControl_Principal;
            // 
            // textEdit_ERP_CRM_LEMBRETE_DIAS_EXPIRACAO
            // 
            resources.ApplyResources(this.textEdit_ERP_CRM_LEMBRETE_DIAS_EXPIRACAO, "textEdit_ERP_CRM_LEMBRETE_DIAS_EXPIRACAO");
            this.textEdit_ERP_CRM_LEMBRETE_DIAS_EXPIRACAO.Name = "textEdit_ERP_CRM_LEMBRETE_DIAS_EXPIRACAO";
            this.textEdit_ERP_CRM_LEMBRETE_DIAS_EXPIRACAO.StyleController = this.layoutControl_Principal;
            // 
            // checkEdit_CRM_ALERT_DISABLE
            // 
            resources.ApplyResources(this.checkEdit_CRM_ALERT_DISABLE, "checkEdit_CRM_ALERT_DISABLE");
            this.checkEdit_CRM_ALERT_DISABLE.Name = "checkEdit_CRM_ALERT_DISABLE";
            this.checkEdit_CRM_ALERT_DISABLE.Properties.Caption = resources.GetString("checkEdit_CRM_ALERT_DISABLE.Properties.Caption");
            this.checkEdit_CRM_ALERT_DISABLE.StyleController = this.layoutControl_Principal;
            // 
            // caltarixFiltro_Email_Conta_searchLookUpEdit
            // 
            this.caltarixFiltro_Email_Conta_searchLookUpEdit.Email_Conta = null;
            resources.ApplyResources(this.caltarixFiltro_Email_Conta_searchLookUpEdit, "caltarixFiltro_Email_Conta_searchLookUpEdit");
            this.caltarixFiltro_Email_Conta_searchLookUpEdit.Name = "caltarixFiltro_Email_Conta_searchLookUpEdit";
            // 
            // caltarixFiltro_Email_Template_searchLookUpEdit
            // 
            this.caltarixFiltro_Email_Template_searchLookUpEdit.Email_Template = null;
            resources.ApplyResources(this.caltarixFiltro_Email_Template_searchLookUpEdit, "caltarixFiltro_Email_Template_searchLookUpEdit");
            this.caltarixFiltro_Email_Template_searchLookUpEdit.Name = "caltarixFiltro_Email_Template_searchLookUpEdit";
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup2,
            this.layoutControlGroup_Lembretes,
            this.layoutControlGroup_Trava_Projeto,
            this.emptySpaceItem3});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.Root.Size = new System.Drawing.Size(875, 553);
            this.Root.TextVisible = false;
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem4,
            this.layoutControlItem5});
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlGroup2.Size = new System.Drawing.Size(871, 79);
            resources.ApplyResources(this.layoutControlGroup2, "layoutControlGroup2");
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.caltarixFiltro_Email_Conta_searchLookUpEdit;
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem4.MaxSize = new System.Drawing.Size(0, 24);
            this.layoutControlItem4.MinSize = new System.Drawing.Size(304, 24);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(861, 24);
            this.layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            resources.ApplyResources(this.layoutControlItem4, "layoutControlItem4");
            this.layoutControlItem4.TextSize = new System.Drawing.Size(183, 13);
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.caltarixFiltro_Email_Template_searchLookUpEdit;
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem5.MaxSize = new System.Drawing.Size(0, 24);
            this.layoutControlItem5.MinSize = new System.Drawing.Size(304, 24);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(861, 24);
            this.layoutControlItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            resources.ApplyResources(this.layoutControlItem5, "layoutControlItem5");
            this.layoutControlItem5.TextSize = new System.Drawing.Size(183, 13);
            // 
            // layoutControlGroup_Lembretes
            // 
            this.layoutControlGroup_Lembretes.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_CRM_ALERT_DISABLE,
            this.layoutControlItem_ERP_CRM_LEMBRETE_DIAS_EXPIRACAO,
            this.simpleLabelItem_ERP_CRM_LEMBRETE_DIAS_EXPIRACAO});
            this.layoutControlGroup_Lembretes.Location = new System.Drawing.Point(0, 79);
            this.layoutControlGroup_Lembretes.Name = "layoutControlGroup_Lembretes";
            this.layoutControlGroup_Lembretes.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlGroup_Lembretes.Size = new System.Drawing.Size(871, 79);
            resources.ApplyResources(this.layoutControlGroup_Lembretes, "layoutControlGroup_Lembretes");
            // 
            // layoutControlItem_CRM_ALERT_DISABLE
            // 
            this.layoutControlItem_CRM_ALERT_DISABLE.Control = this.checkEdit_CRM_ALERT_DISABLE;
            this.layoutControlItem_CRM_ALERT_DISABLE.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_CRM_ALERT_DISABLE.Name = "layoutControlItem_CRM_ALERT_DISABLE";
            this.layoutControlItem_CRM_ALERT_DISABLE.Size = new System.Drawing.Size(861, 24);
            this.layoutControlItem_CRM_ALERT_DISABLE.TextVisible = false;
            // 
            // layoutControlItem_ERP_CRM_LEMBRETE_DIAS_EXPIRACAO
            // 
            this.layoutControlItem_ERP_CRM_LEMBRETE_DIAS_EXPIRACAO.Control = this.textEdit_ERP_CRM_LEMBRETE_DIAS_EXPIRACAO;
            this.layoutControlItem_ERP_CRM_LEMBRETE_DIAS_EXPIRACAO.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem_ERP_CRM_LEMBRETE_DIAS_EXPIRACAO.MaxSize = new System.Drawing.Size(294, 24);
            this.layoutControlItem_ERP_CRM_LEMBRETE_DIAS_EXPIRACAO.MinSize = new System.Drawing.Size(294, 24);
            this.layoutControlItem_ERP_CRM_LEMBRETE_DIAS_EXPIRACAO.Name = "layoutControlItem_ERP_CRM_LEMBRETE_DIAS_EXPIRACAO";
            this.layoutControlItem_ERP_CRM_LEMBRETE_DIAS_EXPIRACAO.Size = new System.Drawing.Size(294, 24);
            this.layoutControlItem_ERP_CRM_LEMBRETE_DIAS_EXPIRACAO.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            resources.ApplyResources(this.layoutControlItem_ERP_CRM_LEMBRETE_DIAS_EXPIRACAO, "layoutControlItem_ERP_CRM_LEMBRETE_DIAS_EXPIRACAO");
            this.layoutControlItem_ERP_CRM_LEMBRETE_DIAS_EXPIRACAO.TextSize = new System.Drawing.Size(183, 13);
            // 
            // simpleLabelItem_ERP_CRM_LEMBRETE_DIAS_EXPIRACAO
            // 
            this.simpleLabelItem_ERP_CRM_LEMBRETE_DIAS_EXPIRACAO.Location = new System.Drawing.Point(294, 24);
            this.simpleLabelItem_ERP_CRM_LEMBRETE_DIAS_EXPIRACAO.Name = "simpleLabelItem_ERP_CRM_LEMBRETE_DIAS_EXPIRACAO";
            this.simpleLabelItem_ERP_CRM_LEMBRETE_DIAS_EXPIRACAO.Size = new System.Drawing.Size(567, 24);
            resources.ApplyResources(this.simpleLabelItem_ERP_CRM_LEMBRETE_DIAS_EXPIRACAO, "simpleLabelItem_ERP_CRM_LEMBRETE_DIAS_EXPIRACAO");
            this.simpleLabelItem_ERP_CRM_LEMBRETE_DIAS_EXPIRACAO.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.simpleLabelItem_ERP_CRM_LEMBRETE_DIAS_EXPIRACAO.TextSize = new System.Drawing.Size(455, 13);
            // 
            // layoutControlGroup_Trava_Projeto
            // 
            this.layoutControlGroup_Trava_Projeto.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_ERP_CRM_EVENTO_TRAVA_PROJETO,
            this.layoutControlItem_ERP_CRM_EVENTO_TRAVA_MINUTOS,
            this.simpleLabelItem_ERP_CRM_EVENTO_TRAVA_MINUTOS});
            this.layoutControlGroup_Trava_Projeto.Location = new System.Drawing.Point(0, 158);
            this.layoutControlGroup_Trava_Projeto.Name = "layoutControlGroup_Trava_Projeto";
            this.layoutControlGroup_Trava_Projeto.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlGroup_Trava_Projeto.Size = new System.Drawing.Size(871, 79);
            resources.ApplyResources(this.layoutControlGroup_Trava_Projeto, "layoutControlGroup_Trava_Projeto");
            // 
            // layoutControlItem_ERP_CRM_EVENTO_TRAVA_PROJETO
            // 
            this.layoutControlItem_ERP_CRM_EVENTO_TRAVA_PROJETO.Control = this.checkEdit_ERP_CRM_EVENTO_TRAVA_PROJETO;
            this.layoutControlItem_ERP_CRM_EVENTO_TRAVA_PROJETO.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_ERP_CRM_EVENTO_TRAVA_PROJETO.Name = "layoutControlItem_ERP_CRM_EVENTO_TRAVA_PROJETO";
            this.layoutControlItem_ERP_CRM_EVENTO_TRAVA_PROJETO.Size = new System.Drawing.Size(861, 24);
            this.layoutControlItem_ERP_CRM_EVENTO_TRAVA_PROJETO.TextVisible = false;
            // 
            // layoutControlItem_ERP_CRM_EVENTO_TRAVA_MINUTOS
            // 
            this.layoutControlItem_ERP_CRM_EVENTO_TRAVA_MINUTOS.Control = this.textEdit_ERP_CRM_EVENTO_TRAVA_MINUTOS;
            this.layoutControlItem_ERP_CRM_EVENTO_TRAVA_MINUTOS.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem_ERP_CRM_EVENTO_TRAVA_MINUTOS.MaxSize = new System.Drawing.Size(294, 24);
            this.layoutControlItem_ERP_CRM_EVENTO_TRAVA_MINUTOS.MinSize = new System.Drawing.Size(294, 24);
            this.layoutControlItem_ERP_CRM_EVENTO_TRAVA_MINUTOS.Name = "layoutControlItem_ERP_CRM_EVENTO_TRAVA_MINUTOS";
            this.layoutControlItem_ERP_CRM_EVENTO_TRAVA_MINUTOS.Size = new System.Drawing.Size(294, 24);
            this.layoutControlItem_ERP_CRM_EVENTO_TRAVA_MINUTOS.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            resources.ApplyResources(this.layoutControlItem_ERP_CRM_EVENTO_TRAVA_MINUTOS, "layoutControlItem_ERP_CRM_EVENTO_TRAVA_MINUTOS");
            this.layoutControlItem_ERP_CRM_EVENTO_TRAVA_MINUTOS.TextSize = new System.Drawing.Size(183, 13);
            // 
            // simpleLabelItem_ERP_CRM_EVENTO_TRAVA_MINUTOS
            // 
            this.simpleLabelItem_ERP_CRM_EVENTO_TRAVA_MINUTOS.Location = new System.Drawing.Point(294, 24);
            this.simpleLabelItem_ERP_CRM_EVENTO_TRAVA_MINUTOS.Name = "simpleLabelItem_ERP_CRM_EVENTO_TRAVA_MINUTOS";
            this.simpleLabelItem_ERP_CRM_EVENTO_TRAVA_MINUTOS.Size = new System.Drawing.Size(567, 24);
            resources.ApplyResources(this.simpleLabelItem_ERP_CRM_EVENTO_TRAVA_MINUTOS, "simpleLabelItem_ERP_CRM_EVENTO_TRAVA_MINUTOS");
            this.simpleLabelItem_ERP_CRM_EVENTO_TRAVA_MINUTOS.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.simpleLabelItem_ERP_CRM_EVENTO_TRAVA_MINUTOS.TextSize = new System.Drawing.Size(455, 13);
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.Location = new System.Drawing.Point(0, 237);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(871, 312);
            // 
            // uscCRM_Eventos
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl_Principal);
            this.Name = "uscCRM_Eventos";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).EndInit();
            this.layoutControl_Principal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ERP_CRM_EVENTO_TRAVA_MINUTOS.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_ERP_CRM_EVENTO_TRAVA_PROJETO.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ERP_CRM_LEMBRETE_DIAS_EXPIRACAO.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_CRM_ALERT_DISABLE.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Lembretes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_CRM_ALERT_DISABLE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_ERP_CRM_LEMBRETE_DIAS_EXPIRACAO)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem_ERP_CRM_LEMBRETE_DIAS_EXPIRACAO)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Trava_Projeto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_ERP_CRM_EVENTO_TRAVA_PROJETO)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_ERP_CRM_EVENTO_TRAVA_MINUTOS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem_ERP_CRM_EVENTO_TRAVA_MINUTOS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            this.ResumeLayout(false);

        }



        #endregion
    }
}
