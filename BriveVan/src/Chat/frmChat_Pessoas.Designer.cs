using DevExpress.XtraEditors;
using System.ComponentModel;
using System.Windows.Forms;

namespace BriveVan.Chat {
	partial class frmChat_Pessoas {
		private System.ComponentModel.IContainer components = null;
		private DevExpress.XtraEditors.PanelControl panelControl_Topo;
		private DevExpress.XtraEditors.TextEdit textEdit_Nome;
		private DevExpress.XtraEditors.TextEdit textEdit_Procurar;
		private DevExpress.XtraEditors.PanelControl panelControl_Rodape;
		private DevExpress.XtraEditors.LabelControl labelControl_Escolhidas;
		private DevExpress.XtraEditors.SimpleButton simpleButton_OK;
		private DevExpress.XtraEditors.SimpleButton simpleButton_Cancelar;
		private DevExpress.XtraGrid.GridControl gridControl_Pessoas;
		private DevExpress.XtraGrid.Views.Tile.TileView tileView_Pessoas;
		private DevExpress.XtraGrid.Columns.TileViewColumn tileViewColumn_Pessoas_Usuario_ID;
		private DevExpress.XtraGrid.Columns.TileViewColumn tileViewColumn_Pessoas_Nome;
		private DevExpress.XtraGrid.Columns.TileViewColumn tileViewColumn_Pessoas_Iniciais;
		private DevExpress.XtraGrid.Columns.TileViewColumn tileViewColumn_Pessoas_Detalhe;
		private DevExpress.XtraGrid.Columns.TileViewColumn tileViewColumn_Pessoas_Presenca_Classe;
		private DevExpress.XtraGrid.Columns.TileViewColumn tileViewColumn_Pessoas_Selecao_Classe;
		private DevExpress.XtraGrid.Columns.TileViewColumn tileViewColumn_Pessoas_Dono;
		private DevExpress.XtraGrid.Columns.TileViewColumn tileViewColumn_Pessoas_Dono_Classe;

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)){
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent() {
			this.panelControl_Topo = new DevExpress.XtraEditors.PanelControl();
			this.textEdit_Nome = new DevExpress.XtraEditors.TextEdit();
			this.textEdit_Procurar = new DevExpress.XtraEditors.TextEdit();
			this.panelControl_Rodape = new DevExpress.XtraEditors.PanelControl();
			this.labelControl_Escolhidas = new DevExpress.XtraEditors.LabelControl();
			this.simpleButton_OK = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButton_Cancelar = new DevExpress.XtraEditors.SimpleButton();
			this.gridControl_Pessoas = new DevExpress.XtraGrid.GridControl();
			this.tileView_Pessoas = new DevExpress.XtraGrid.Views.Tile.TileView();
			this.tileViewColumn_Pessoas_Usuario_ID = new DevExpress.XtraGrid.Columns.TileViewColumn();
			this.tileViewColumn_Pessoas_Nome = new DevExpress.XtraGrid.Columns.TileViewColumn();
			this.tileViewColumn_Pessoas_Iniciais = new DevExpress.XtraGrid.Columns.TileViewColumn();
			this.tileViewColumn_Pessoas_Detalhe = new DevExpress.XtraGrid.Columns.TileViewColumn();
			this.tileViewColumn_Pessoas_Presenca_Classe = new DevExpress.XtraGrid.Columns.TileViewColumn();
			this.tileViewColumn_Pessoas_Selecao_Classe = new DevExpress.XtraGrid.Columns.TileViewColumn();
			this.tileViewColumn_Pessoas_Dono = new DevExpress.XtraGrid.Columns.TileViewColumn();
			this.tileViewColumn_Pessoas_Dono_Classe = new DevExpress.XtraGrid.Columns.TileViewColumn();
			((System.ComponentModel.ISupportInitialize)(this.panelControl_Topo)).BeginInit();
			this.panelControl_Topo.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Nome.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Procurar.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl_Rodape)).BeginInit();
			this.panelControl_Rodape.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridControl_Pessoas)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tileView_Pessoas)).BeginInit();
			this.SuspendLayout();
			// 
			// panelControl_Topo
			// 
			this.panelControl_Topo.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panelControl_Topo.Controls.Add(this.textEdit_Procurar);
			this.panelControl_Topo.Controls.Add(this.textEdit_Nome);
			this.panelControl_Topo.Dock = DockStyle.Top;
			this.panelControl_Topo.Location = new System.Drawing.Point(0, 0);
			this.panelControl_Topo.Name = "panelControl_Topo";
			this.panelControl_Topo.Padding = new Padding(8, 8, 8, 4);
			this.panelControl_Topo.Size = new System.Drawing.Size(380, 60);
			this.panelControl_Topo.TabIndex = 0;
			// 
			// textEdit_Nome
			// 
			this.textEdit_Nome.Dock = DockStyle.Top;
			this.textEdit_Nome.Location = new System.Drawing.Point(8, 8);
			this.textEdit_Nome.Name = "textEdit_Nome";
			this.textEdit_Nome.Properties.MaxLength = 100;
			this.textEdit_Nome.Size = new System.Drawing.Size(364, 20);
			this.textEdit_Nome.TabIndex = 0;
			// 
			// textEdit_Procurar
			// 
			this.textEdit_Procurar.Dock = DockStyle.Bottom;
			this.textEdit_Procurar.Location = new System.Drawing.Point(8, 36);
			this.textEdit_Procurar.Name = "textEdit_Procurar";
			this.textEdit_Procurar.Size = new System.Drawing.Size(364, 20);
			this.textEdit_Procurar.TabIndex = 1;
			// 
			// gridControl_Pessoas
			// 
			this.gridControl_Pessoas.Dock = DockStyle.Fill;
			this.gridControl_Pessoas.Location = new System.Drawing.Point(0, 60);
			this.gridControl_Pessoas.MainView = this.tileView_Pessoas;
			this.gridControl_Pessoas.Name = "gridControl_Pessoas";
			this.gridControl_Pessoas.Size = new System.Drawing.Size(380, 416);
			this.gridControl_Pessoas.TabIndex = 1;
			this.gridControl_Pessoas.TabStop = false;
			this.gridControl_Pessoas.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.tileView_Pessoas });
			// 
			// tileView_Pessoas
			// 
			this.tileView_Pessoas.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
				this.tileViewColumn_Pessoas_Usuario_ID,
				this.tileViewColumn_Pessoas_Nome,
				this.tileViewColumn_Pessoas_Iniciais,
				this.tileViewColumn_Pessoas_Detalhe,
				this.tileViewColumn_Pessoas_Presenca_Classe,
				this.tileViewColumn_Pessoas_Selecao_Classe,
				this.tileViewColumn_Pessoas_Dono,
				this.tileViewColumn_Pessoas_Dono_Classe
			});
			this.tileView_Pessoas.GridControl = this.gridControl_Pessoas;
			this.tileView_Pessoas.Name = "tileView_Pessoas";
			this.tileView_Pessoas.OptionsBehavior.AllowSmoothScrolling = true;
			this.tileView_Pessoas.OptionsHtmlTemplate.ItemAutoHeight = true;
			this.tileView_Pessoas.OptionsTiles.ColumnCount = 1;
			this.tileView_Pessoas.OptionsTiles.HighlightFocusedTileStyle = DevExpress.XtraGrid.Views.Tile.HighlightFocusedTileStyle.RectangularBorder;
			this.tileView_Pessoas.OptionsTiles.IndentBetweenItems = 0;
			this.tileView_Pessoas.OptionsTiles.ItemSize = new System.Drawing.Size(356, 44);
			this.tileView_Pessoas.OptionsTiles.Orientation = System.Windows.Forms.Orientation.Vertical;
			this.tileView_Pessoas.OptionsTiles.VerticalContentAlignment = DevExpress.Utils.VertAlignment.Top;
			// 
			// tileViewColumn_Pessoas_Usuario_ID
			// 
			this.tileViewColumn_Pessoas_Usuario_ID.Caption = "Usuario_ID";
			this.tileViewColumn_Pessoas_Usuario_ID.FieldName = "Usuario_ID";
			this.tileViewColumn_Pessoas_Usuario_ID.Name = "tileViewColumn_Pessoas_Usuario_ID";
			this.tileViewColumn_Pessoas_Usuario_ID.Visible = true;
			this.tileViewColumn_Pessoas_Usuario_ID.VisibleIndex = 0;
			// 
			// tileViewColumn_Pessoas_Nome
			// 
			this.tileViewColumn_Pessoas_Nome.Caption = "Nome";
			this.tileViewColumn_Pessoas_Nome.FieldName = "Nome";
			this.tileViewColumn_Pessoas_Nome.Name = "tileViewColumn_Pessoas_Nome";
			this.tileViewColumn_Pessoas_Nome.Visible = true;
			this.tileViewColumn_Pessoas_Nome.VisibleIndex = 1;
			// 
			// tileViewColumn_Pessoas_Iniciais
			// 
			this.tileViewColumn_Pessoas_Iniciais.Caption = "Iniciais";
			this.tileViewColumn_Pessoas_Iniciais.FieldName = "Iniciais";
			this.tileViewColumn_Pessoas_Iniciais.Name = "tileViewColumn_Pessoas_Iniciais";
			this.tileViewColumn_Pessoas_Iniciais.Visible = true;
			this.tileViewColumn_Pessoas_Iniciais.VisibleIndex = 2;
			// 
			// tileViewColumn_Pessoas_Detalhe
			// 
			this.tileViewColumn_Pessoas_Detalhe.Caption = "Detalhe";
			this.tileViewColumn_Pessoas_Detalhe.FieldName = "Detalhe";
			this.tileViewColumn_Pessoas_Detalhe.Name = "tileViewColumn_Pessoas_Detalhe";
			this.tileViewColumn_Pessoas_Detalhe.Visible = true;
			this.tileViewColumn_Pessoas_Detalhe.VisibleIndex = 3;
			// 
			// tileViewColumn_Pessoas_Presenca_Classe
			// 
			this.tileViewColumn_Pessoas_Presenca_Classe.Caption = "Presenca_Classe";
			this.tileViewColumn_Pessoas_Presenca_Classe.FieldName = "Presenca_Classe";
			this.tileViewColumn_Pessoas_Presenca_Classe.Name = "tileViewColumn_Pessoas_Presenca_Classe";
			this.tileViewColumn_Pessoas_Presenca_Classe.Visible = true;
			this.tileViewColumn_Pessoas_Presenca_Classe.VisibleIndex = 4;
			// 
			// tileViewColumn_Pessoas_Selecao_Classe
			// 
			this.tileViewColumn_Pessoas_Selecao_Classe.Caption = "Selecao_Classe";
			this.tileViewColumn_Pessoas_Selecao_Classe.FieldName = "Selecao_Classe";
			this.tileViewColumn_Pessoas_Selecao_Classe.Name = "tileViewColumn_Pessoas_Selecao_Classe";
			this.tileViewColumn_Pessoas_Selecao_Classe.Visible = true;
			this.tileViewColumn_Pessoas_Selecao_Classe.VisibleIndex = 5;
			// 
			// tileViewColumn_Pessoas_Dono
			// 
			this.tileViewColumn_Pessoas_Dono.Caption = "Dono";
			this.tileViewColumn_Pessoas_Dono.FieldName = "Dono";
			this.tileViewColumn_Pessoas_Dono.Name = "tileViewColumn_Pessoas_Dono";
			this.tileViewColumn_Pessoas_Dono.Visible = true;
			this.tileViewColumn_Pessoas_Dono.VisibleIndex = 6;
			// 
			// tileViewColumn_Pessoas_Dono_Classe
			// 
			this.tileViewColumn_Pessoas_Dono_Classe.Caption = "Dono_Classe";
			this.tileViewColumn_Pessoas_Dono_Classe.FieldName = "Dono_Classe";
			this.tileViewColumn_Pessoas_Dono_Classe.Name = "tileViewColumn_Pessoas_Dono_Classe";
			this.tileViewColumn_Pessoas_Dono_Classe.Visible = true;
			this.tileViewColumn_Pessoas_Dono_Classe.VisibleIndex = 7;
			// 
			// panelControl_Rodape
			// 
			this.panelControl_Rodape.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panelControl_Rodape.Controls.Add(this.labelControl_Escolhidas);
			this.panelControl_Rodape.Controls.Add(this.simpleButton_OK);
			this.panelControl_Rodape.Controls.Add(this.simpleButton_Cancelar);
			this.panelControl_Rodape.Dock = DockStyle.Bottom;
			this.panelControl_Rodape.Location = new System.Drawing.Point(0, 476);
			this.panelControl_Rodape.Name = "panelControl_Rodape";
			this.panelControl_Rodape.Padding = new Padding(8);
			this.panelControl_Rodape.Size = new System.Drawing.Size(380, 44);
			this.panelControl_Rodape.TabIndex = 2;
			// 
			// labelControl_Escolhidas
			// 
			this.labelControl_Escolhidas.Appearance.Options.UseTextOptions = true;
			this.labelControl_Escolhidas.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
			this.labelControl_Escolhidas.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControl_Escolhidas.Dock = DockStyle.Fill;
			this.labelControl_Escolhidas.Location = new System.Drawing.Point(8, 8);
			this.labelControl_Escolhidas.Name = "labelControl_Escolhidas";
			this.labelControl_Escolhidas.Size = new System.Drawing.Size(150, 28);
			this.labelControl_Escolhidas.TabIndex = 0;
			// 
			// simpleButton_OK
			// 
			this.simpleButton_OK.Dock = DockStyle.Right;
			this.simpleButton_OK.Location = new System.Drawing.Point(158, 8);
			this.simpleButton_OK.Name = "simpleButton_OK";
			this.simpleButton_OK.Size = new System.Drawing.Size(110, 28);
			this.simpleButton_OK.TabIndex = 1;
			this.simpleButton_OK.Text = "Criar grupo";
			// 
			// simpleButton_Cancelar
			// 
			this.simpleButton_Cancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.simpleButton_Cancelar.Dock = DockStyle.Right;
			this.simpleButton_Cancelar.Location = new System.Drawing.Point(272, 8);
			this.simpleButton_Cancelar.Margin = new Padding(4, 0, 0, 0);
			this.simpleButton_Cancelar.Name = "simpleButton_Cancelar";
			this.simpleButton_Cancelar.Size = new System.Drawing.Size(100, 28);
			this.simpleButton_Cancelar.TabIndex = 2;
			this.simpleButton_Cancelar.Text = "Cancelar";
			// 
			// frmChat_Pessoas
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.CancelButton = this.simpleButton_Cancelar;
			this.ClientSize = new System.Drawing.Size(380, 520);
			this.Controls.Add(this.gridControl_Pessoas);
			this.Controls.Add(this.panelControl_Rodape);
			this.Controls.Add(this.panelControl_Topo);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(320, 360);
			this.Name = "frmChat_Pessoas";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Novo grupo";
			((System.ComponentModel.ISupportInitialize)(this.panelControl_Topo)).EndInit();
			this.panelControl_Topo.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Nome.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Procurar.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl_Rodape)).EndInit();
			this.panelControl_Rodape.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridControl_Pessoas)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tileView_Pessoas)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion
	}
}
