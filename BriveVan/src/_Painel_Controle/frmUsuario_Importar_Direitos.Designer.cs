using BriveVan.Componentes;
using BriveVan.Consultas.Filtros;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;

namespace BriveVan._Painel_Controle
{
	partial class frmUsuario_Importar_Direitos
	{
		private DevExpress.XtraLayout.LayoutControl layoutControl_Principal;
		private DevExpress.XtraLayout.LayoutControlGroup Root;
		private BriveVan.Componentes.CALTARIXValidacao caltarixValidacao;
		private DevExpress.XtraEditors.CheckedListBoxControl checkedListBoxControl1;
		private EmptySpaceItem emptySpaceItem1;
		private LayoutControlItem layoutControlItem1;
		private GroupControl groupControl1;
		private uscFiltro_Usuario_Persistencia_Simples uscFiltro_Usuario_Persistencia_Simples_Usuario;
		private LayoutControlItem layoutControlItem2;
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.layoutControl_Principal = new DevExpress.XtraLayout.LayoutControl();
			this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
			this.uscFiltro_Usuario_Persistencia_Simples_Usuario = new BriveVan.Consultas.Filtros.uscFiltro_Usuario_Persistencia_Simples();
			this.checkedListBoxControl1 = new DevExpress.XtraEditors.CheckedListBoxControl();
			this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
			this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
			this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
			this.caltarixValidacao = new BriveVan.Componentes.CALTARIXValidacao(this.components);
			((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).BeginInit();
			this.layoutControl_Principal.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
			this.groupControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.checkedListBoxControl1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
			this.SuspendLayout();
			// 
			// layoutControl_Principal
			// 
			this.layoutControl_Principal.Controls.Add(this.groupControl1);
			this.layoutControl_Principal.Controls.Add(this.checkedListBoxControl1);
			this.layoutControl_Principal.Dock = System.Windows.Forms.DockStyle.Fill;
			this.layoutControl_Principal.Location = new System.Drawing.Point(0, 0);
			this.layoutControl_Principal.Name = "layoutControl_Principal";
			this.layoutControl_Principal.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(240, 345, 650, 400);
			this.layoutControl_Principal.Root = this.Root;
			this.layoutControl_Principal.Size = new System.Drawing.Size(579, 660);
			this.layoutControl_Principal.TabIndex = 1;
			this.layoutControl_Principal.Text = "layoutControl1";
			// 
			// groupControl1
			// 
			this.groupControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right));
			this.groupControl1.Controls.Add(this.uscFiltro_Usuario_Persistencia_Simples_Usuario);
			this.groupControl1.Location = new System.Drawing.Point(2, 2);
			this.groupControl1.Name = "groupControl1";
			this.groupControl1.Size = new System.Drawing.Size(575, 47);
			this.groupControl1.TabIndex = 3;
			this.groupControl1.Text = "Usuário de Origem";
			// 
			// uscFiltro_Usuario_Persistencia_Simples_Usuario
			// 
			this.uscFiltro_Usuario_Persistencia_Simples_Usuario.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
			this.uscFiltro_Usuario_Persistencia_Simples_Usuario.Location = new System.Drawing.Point(5, 24);
			this.uscFiltro_Usuario_Persistencia_Simples_Usuario.Name = "uscFiltro_Usuario_Persistencia_Simples_Usuario";
			this.uscFiltro_Usuario_Persistencia_Simples_Usuario.Size = new System.Drawing.Size(565, 20);
			this.uscFiltro_Usuario_Persistencia_Simples_Usuario.TabIndex = 0;
			this.uscFiltro_Usuario_Persistencia_Simples_Usuario.Usuario = null;
			// 
			// checkedListBoxControl1
			// 
			this.checkedListBoxControl1.Location = new System.Drawing.Point(2, 53);
			this.checkedListBoxControl1.Name = "checkedListBoxControl1";
			this.checkedListBoxControl1.Size = new System.Drawing.Size(575, 565);
			this.checkedListBoxControl1.StyleController = this.layoutControl_Principal;
			this.checkedListBoxControl1.TabIndex = 118;
			// 
			// Root
			// 
			this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
			this.Root.GroupBordersVisible = false;
			this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.emptySpaceItem1,
            this.layoutControlItem1,
            this.layoutControlItem2});
			this.Root.Name = "Root";
			this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			this.Root.Size = new System.Drawing.Size(579, 660);
			this.Root.TextVisible = false;
			// 
			// emptySpaceItem1
			// 
			this.emptySpaceItem1.Location = new System.Drawing.Point(0, 620);
			this.emptySpaceItem1.Name = "emptySpaceItem1";
			this.emptySpaceItem1.Size = new System.Drawing.Size(579, 40);
			// 
			// layoutControlItem1
			// 
			this.layoutControlItem1.Control = this.checkedListBoxControl1;
			this.layoutControlItem1.Location = new System.Drawing.Point(0, 51);
			this.layoutControlItem1.Name = "layoutControlItem1";
			this.layoutControlItem1.Size = new System.Drawing.Size(579, 569);
			this.layoutControlItem1.TextVisible = false;
			// 
			// layoutControlItem2
			// 
			this.layoutControlItem2.Control = this.groupControl1;
			this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
			this.layoutControlItem2.Name = "layoutControlItem2";
			this.layoutControlItem2.Size = new System.Drawing.Size(579, 51);
			this.layoutControlItem2.TextVisible = false;
			// 
			// caltarixValidacao
			// 
			this.caltarixValidacao.CALTARIX_ParentForm = null;
			// 
			// frmUsuario_Importar_Direitos
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(579, 660);
			this.ControlBox = false;
			this.Controls.Add(this.layoutControl_Principal);
			this.Name = "frmUsuario_Importar_Direitos";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Importar Direitos";
			((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).EndInit();
			this.layoutControl_Principal.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
			this.groupControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.checkedListBoxControl1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion
	}
}
