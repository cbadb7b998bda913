using BriveVan.Componentes.CALTARIXPersistencia;

namespace BriveVan.Componentes.Filtros {
	partial class CALTARIXFiltro_Fornecedor_Persistencia_Single {
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		BriveVan.Componentes.CALTARIXPersistencia.CALTARIXPersistencia_Single CALTARIXPersistencia_Single_Fornecedor;
		BriveVan.Componentes.CALTARIXFormularios.CALTARIXFormularios caltarixFormularios;
		DevExpress.XtraEditors.LabelControl labelControl_Inativo;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CALTARIXFiltro_Fornecedor_Persistencia_Single));
            this.CALTARIXPersistencia_Single_Fornecedor = new BriveVan.Componentes.CALTARIXPersistencia.CALTARIXPersistencia_Single();
            this.caltarixFormularios = new BriveVan.Componentes.CALTARIXFormularios.CALTARIXFormularios(this.components);
            this.labelControl_Inativo = new DevExpress.XtraEditors.LabelControl();
            this.SuspendLayout();
            // 
            // CALTARIXPersistencia_Single_Fornecedor
            // 
            this.CALTARIXPersistencia_Single_Fornecedor.CALTARIX_Auto_Tab = true;
            this.CALTARIXPersistencia_Single_Fornecedor.CALTARIX_Chave_Primaria = "";
            this.CALTARIXPersistencia_Single_Fornecedor.CALTARIX_Codigo = "";
            this.CALTARIXPersistencia_Single_Fornecedor.CALTARIX_Codigo_MaxLength = 6;
            this.CALTARIXPersistencia_Single_Fornecedor.CALTARIX_Codigo_Size = 7;
            this.CALTARIXPersistencia_Single_Fornecedor.CALTARIX_Completar_Zeros = true;
            this.CALTARIXPersistencia_Single_Fornecedor.CALTARIX_Descricao = "";
            this.CALTARIXPersistencia_Single_Fornecedor.CALTARIX_Permitir_F3 = true;
            this.CALTARIXPersistencia_Single_Fornecedor.CALTARIX_ReadOnly = false;
            this.CALTARIXPersistencia_Single_Fornecedor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CALTARIXPersistencia_Single_Fornecedor.Location = new System.Drawing.Point(0, 0);
            this.CALTARIXPersistencia_Single_Fornecedor.Name = "CALTARIXPersistencia_Single_Fornecedor";
            this.CALTARIXPersistencia_Single_Fornecedor.Size = new System.Drawing.Size(474, 20);
            this.CALTARIXPersistencia_Single_Fornecedor.TabIndex = 0;
            // 
            // labelControl_Inativo
            // 
            this.labelControl_Inativo.Appearance.BackColor = System.Drawing.Color.MistyRose;
            this.labelControl_Inativo.Appearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(49)))), ((int)(((byte)(68)))));
            this.labelControl_Inativo.Appearance.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl_Inativo.Appearance.ForeColor = DevExpress.LookAndFeel.DXSkinColors.ForeColors.Critical;
            this.labelControl_Inativo.Appearance.Options.UseBackColor = true;
            this.labelControl_Inativo.Appearance.Options.UseBorderColor = true;
            this.labelControl_Inativo.Appearance.Options.UseFont = true;
            this.labelControl_Inativo.Appearance.Options.UseForeColor = true;
            this.labelControl_Inativo.Appearance.Options.UseTextOptions = true;
            this.labelControl_Inativo.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl_Inativo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl_Inativo.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.labelControl_Inativo.Dock = System.Windows.Forms.DockStyle.Right;
            this.labelControl_Inativo.ImageOptions.Alignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelControl_Inativo.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("labelControl_Inativo.ImageOptions.SvgImage")));
            this.labelControl_Inativo.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.labelControl_Inativo.Location = new System.Drawing.Point(474, 0);
            this.labelControl_Inativo.Name = "labelControl_Inativo";
            this.labelControl_Inativo.Size = new System.Drawing.Size(84, 20);
            this.labelControl_Inativo.TabIndex = 4;
            this.labelControl_Inativo.Text = "Inativo";
            this.labelControl_Inativo.Visible = false;
            // 
            // CALTARIXFiltro_Fornecedor_Persistencia_Single
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.CALTARIXPersistencia_Single_Fornecedor);
            this.Controls.Add(this.labelControl_Inativo);
            this.Name = "CALTARIXFiltro_Fornecedor_Persistencia_Single";
            this.Size = new System.Drawing.Size(558, 20);
            this.ResumeLayout(false);

		}

		#endregion
	}
}
