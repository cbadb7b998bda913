using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BriveVan.Componentes.Filtros;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;

namespace BriveVan.Componentes.CALTARIXFormularios.Busca
{
    partial class frmBuscar_Almoxarifado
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

        #region Designer generated code

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            Root = new DevExpress.XtraLayout.LayoutControlGroup();
            caltarixFiltro_Almoxarifado_searchLookUpEdit = new CALTARIXFiltro_Almoxarifado_searchLookUpEdit();
            layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            caltarixValidacao = new CALTARIXValidacao(components);
            ((System.ComponentModel.ISupportInitialize)layoutControl1).BeginInit();
            layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)Root).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).BeginInit();
            SuspendLayout();
            // 
            // layoutControl1
            // 
            layoutControl1.Controls.Add(caltarixFiltro_Almoxarifado_searchLookUpEdit);
            layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            layoutControl1.Location = new System.Drawing.Point(0, 0);
            layoutControl1.Name = "layoutControl1";
            layoutControl1.Root = Root;
            layoutControl1.Size = new System.Drawing.Size(764, 57);
            layoutControl1.TabIndex = 0;
            layoutControl1.Text = "layoutControl1";
            // 
            // Root
            // 
            Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            Root.GroupBordersVisible = false;
            Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem1 });
            Root.Name = "Root";
            Root.Size = new System.Drawing.Size(764, 57);
            Root.TextVisible = false;
            // 
            // caltarixFiltro_Almoxarifado_searchLookUpEdit
            // 
            caltarixFiltro_Almoxarifado_searchLookUpEdit.Almoxarifado = null;
            caltarixFiltro_Almoxarifado_searchLookUpEdit.CALTARIX_Permitir_Opcao_Todos = true;
            caltarixFiltro_Almoxarifado_searchLookUpEdit.CALTARIX_ReadOnly = false;
            caltarixFiltro_Almoxarifado_searchLookUpEdit.Location = new System.Drawing.Point(12, 12);
            caltarixFiltro_Almoxarifado_searchLookUpEdit.Margin = new System.Windows.Forms.Padding(2);
            caltarixFiltro_Almoxarifado_searchLookUpEdit.Name = "caltarixFiltro_Almoxarifado_searchLookUpEdit";
            caltarixFiltro_Almoxarifado_searchLookUpEdit.Size = new System.Drawing.Size(740, 20);
            caltarixFiltro_Almoxarifado_searchLookUpEdit.TabIndex = 4;
            // 
            // layoutControlItem1
            // 
            layoutControlItem1.Control = caltarixFiltro_Almoxarifado_searchLookUpEdit;
            layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            layoutControlItem1.MaxSize = new System.Drawing.Size(0, 24);
            layoutControlItem1.MinSize = new System.Drawing.Size(209, 24);
            layoutControlItem1.Name = "layoutControlItem1";
            layoutControlItem1.Size = new System.Drawing.Size(744, 37);
            layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem1.TextVisible = false;
            // 
            // caltarixValidacao
            // 
            caltarixValidacao.CALTARIX_ParentForm = null;
            // 
            // frmBuscar_Almoxarifado
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(764, 57);
            Controls.Add(layoutControl1);
            Name = "frmBuscar_Almoxarifado";
            this.Text = "Selecionar Almoxarifado";
            ((System.ComponentModel.ISupportInitialize)layoutControl1).EndInit();
            layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)Root).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).EndInit();
            ResumeLayout(false);
        }
        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private CALTARIXFiltro_Almoxarifado_searchLookUpEdit caltarixFiltro_Almoxarifado_searchLookUpEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private CALTARIXValidacao caltarixValidacao;
    }
}
