namespace ValroZa.Updater
{
	partial class frmUpdater_Fila_Escolher
	{
		#region Windows Form Designer generated code

		private System.ComponentModel.IContainer components = null;

		DevExpress.XtraGrid.GridControl gridControl_Bases;
		DevExpress.XtraGrid.Views.Grid.GridView gridView_Bases;
		DevExpress.XtraGrid.Columns.GridColumn gridColumn_Nome;
		DevExpress.XtraGrid.Columns.GridColumn gridColumn_Servidor;
		DevExpress.XtraGrid.Columns.GridColumn gridColumn_Banco;
		DevExpress.XtraGrid.Columns.GridColumn gridColumn_Versao_Atual;
		DevExpress.XtraGrid.Columns.GridColumn gridColumn_Versao_Disponivel;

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

		private void InitializeComponent()
		{
		    gridControl_Bases = new DevExpress.XtraGrid.GridControl();
		    gridView_Bases = new DevExpress.XtraGrid.Views.Grid.GridView();
		    gridColumn_Nome = new DevExpress.XtraGrid.Columns.GridColumn();
		    gridColumn_Servidor = new DevExpress.XtraGrid.Columns.GridColumn();
		    gridColumn_Banco = new DevExpress.XtraGrid.Columns.GridColumn();
		    gridColumn_Versao_Atual = new DevExpress.XtraGrid.Columns.GridColumn();
		    gridColumn_Versao_Disponivel = new DevExpress.XtraGrid.Columns.GridColumn();
		    ((System.ComponentModel.ISupportInitialize)gridControl_Bases).BeginInit();
		    ((System.ComponentModel.ISupportInitialize)gridView_Bases).BeginInit();
		    SuspendLayout();
		    // 
		    // gridControl_Bases
		    // 
		    gridControl_Bases.Dock = System.Windows.Forms.DockStyle.Fill;
		    gridControl_Bases.Location = new System.Drawing.Point(0, 0);
		    gridControl_Bases.MainView = gridView_Bases;
		    gridControl_Bases.Name = "gridControl_Bases";
		    gridControl_Bases.Size = new System.Drawing.Size(720, 460);
		    gridControl_Bases.TabIndex = 0;
		    gridControl_Bases.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView_Bases });
		    // 
		    // gridView_Bases
		    // 
		    gridView_Bases.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { gridColumn_Nome, gridColumn_Servidor, gridColumn_Banco, gridColumn_Versao_Atual, gridColumn_Versao_Disponivel });
		    gridView_Bases.GridControl = gridControl_Bases;
		    gridView_Bases.Name = "gridView_Bases";
		    gridView_Bases.OptionsView.ShowGroupPanel = false;
		    // 
		    // gridColumn_Nome
		    // 
		    gridColumn_Nome.Caption = "Nome";
		    gridColumn_Nome.FieldName = "Nome";
		    gridColumn_Nome.Name = "gridColumn_Nome";
		    gridColumn_Nome.Visible = true;
		    gridColumn_Nome.VisibleIndex = 0;
		    gridColumn_Nome.Width = 260;
		    // 
		    // gridColumn_Servidor
		    // 
		    gridColumn_Servidor.Caption = "Servidor";
		    gridColumn_Servidor.FieldName = "Servidor";
		    gridColumn_Servidor.Name = "gridColumn_Servidor";
		    gridColumn_Servidor.Visible = true;
		    gridColumn_Servidor.VisibleIndex = 1;
		    gridColumn_Servidor.Width = 220;
		    // 
		    // gridColumn_Banco
		    // 
		    gridColumn_Banco.Caption = "Banco";
		    gridColumn_Banco.FieldName = "Banco";
		    gridColumn_Banco.Name = "gridColumn_Banco";
		    gridColumn_Banco.Visible = true;
		    gridColumn_Banco.VisibleIndex = 2;
		    gridColumn_Banco.Width = 200;
		    // 
		    // gridColumn_Versao_Atual
		    // 
		    gridColumn_Versao_Atual.Caption = "Versão Atual";
		    gridColumn_Versao_Atual.FieldName = "Versao_Atual";
		    gridColumn_Versao_Atual.Name = "gridColumn_Versao_Atual";
		    gridColumn_Versao_Atual.Width = 90;
		    // 
		    // gridColumn_Versao_Disponivel
		    // 
		    gridColumn_Versao_Disponivel.Caption = "Disponível";
		    gridColumn_Versao_Disponivel.FieldName = "Versao_Disponivel";
		    gridColumn_Versao_Disponivel.Name = "gridColumn_Versao_Disponivel";
		    gridColumn_Versao_Disponivel.Width = 90;
		    // 
		    // frmUpdater_Fila_Escolher
		    // 
		    AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		    AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		    ClientSize = new System.Drawing.Size(720, 460);
		    Controls.Add(gridControl_Bases);
		    MinimizeBox = false;
		    Name = "frmUpdater_Fila_Escolher";
		    ShowInTaskbar = false;
		    StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		    Text = "Adicionar Bases à Fila";
		    ((System.ComponentModel.ISupportInitialize)gridControl_Bases).EndInit();
		    ((System.ComponentModel.ISupportInitialize)gridView_Bases).EndInit();
		    ResumeLayout(false);
		}

		#endregion
	}
}
