namespace BriveVan.Chat
{
    partial class frmChat_Grupo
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmChat_Grupo));
            this.labelControl_Dica = new DevExpress.XtraEditors.LabelControl();
            this.panelControl_Rodape = new DevExpress.XtraEditors.PanelControl();
            this.simpleButton_Renomear = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Adicionar = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Sair = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Fechar = new DevExpress.XtraEditors.SimpleButton();
            this.gridControl_Participantes = new DevExpress.XtraGrid.GridControl();
            this.tileView_Participantes = new DevExpress.XtraGrid.Views.Tile.TileView();
            this.tileViewColumn_Participantes_Usuario_ID = new DevExpress.XtraGrid.Columns.TileViewColumn();
            this.tileViewColumn_Participantes_Nome = new DevExpress.XtraGrid.Columns.TileViewColumn();
            this.tileViewColumn_Participantes_Iniciais = new DevExpress.XtraGrid.Columns.TileViewColumn();
            this.tileViewColumn_Participantes_Detalhe = new DevExpress.XtraGrid.Columns.TileViewColumn();
            this.tileViewColumn_Participantes_Presenca_Classe = new DevExpress.XtraGrid.Columns.TileViewColumn();
            this.tileViewColumn_Participantes_Selecao_Classe = new DevExpress.XtraGrid.Columns.TileViewColumn();
            this.tileViewColumn_Participantes_Dono = new DevExpress.XtraGrid.Columns.TileViewColumn();
            this.tileViewColumn_Participantes_Dono_Classe = new DevExpress.XtraGrid.Columns.TileViewColumn();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Rodape)).BeginInit();
            this.panelControl_Rodape.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Participantes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tileView_Participantes)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl_Dica
            // 
            this.labelControl_Dica.Appearance.Options.UseTextOptions = true;
            this.labelControl_Dica.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.labelControl_Dica.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl_Dica.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelControl_Dica.Location = new System.Drawing.Point(0, 0);
            this.labelControl_Dica.Name = "labelControl_Dica";
            this.labelControl_Dica.Padding = new System.Windows.Forms.Padding(8);
            this.labelControl_Dica.Size = new System.Drawing.Size(474, 40);
            this.labelControl_Dica.TabIndex = 0;
            // 
            // panelControl_Rodape
            // 
            this.panelControl_Rodape.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_Rodape.Controls.Add(this.simpleButton_Renomear);
            this.panelControl_Rodape.Controls.Add(this.simpleButton_Adicionar);
            this.panelControl_Rodape.Controls.Add(this.simpleButton_Sair);
            this.panelControl_Rodape.Controls.Add(this.simpleButton_Fechar);
            this.panelControl_Rodape.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl_Rodape.Location = new System.Drawing.Point(0, 476);
            this.panelControl_Rodape.Name = "panelControl_Rodape";
            this.panelControl_Rodape.Padding = new System.Windows.Forms.Padding(8);
            this.panelControl_Rodape.Size = new System.Drawing.Size(474, 44);
            this.panelControl_Rodape.TabIndex = 2;
            // 
            // simpleButton_Renomear
            // 
            this.simpleButton_Renomear.Dock = System.Windows.Forms.DockStyle.Left;
            this.simpleButton_Renomear.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Renomear.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Renomear.ImageOptions.SvgImage")));
            this.simpleButton_Renomear.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.simpleButton_Renomear.Location = new System.Drawing.Point(128, 8);
            this.simpleButton_Renomear.Name = "simpleButton_Renomear";
            this.simpleButton_Renomear.Size = new System.Drawing.Size(110, 28);
            this.simpleButton_Renomear.TabIndex = 1;
            this.simpleButton_Renomear.Text = "Renomear grupo";
            // 
            // simpleButton_Adicionar
            // 
            this.simpleButton_Adicionar.Dock = System.Windows.Forms.DockStyle.Left;
            this.simpleButton_Adicionar.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Adicionar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Adicionar.ImageOptions.SvgImage")));
            this.simpleButton_Adicionar.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.simpleButton_Adicionar.Location = new System.Drawing.Point(8, 8);
            this.simpleButton_Adicionar.Name = "simpleButton_Adicionar";
            this.simpleButton_Adicionar.Size = new System.Drawing.Size(120, 28);
            this.simpleButton_Adicionar.TabIndex = 0;
            this.simpleButton_Adicionar.Text = "Adicionar pessoas";
            // 
            // simpleButton_Sair
            // 
            this.simpleButton_Sair.Dock = System.Windows.Forms.DockStyle.Right;
            this.simpleButton_Sair.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Sair.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Sair.ImageOptions.SvgImage")));
            this.simpleButton_Sair.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.simpleButton_Sair.Location = new System.Drawing.Point(276, 8);
            this.simpleButton_Sair.Name = "simpleButton_Sair";
            this.simpleButton_Sair.Size = new System.Drawing.Size(100, 28);
            this.simpleButton_Sair.TabIndex = 2;
            this.simpleButton_Sair.Text = "Sair do grupo";
            // 
            // simpleButton_Fechar
            // 
            this.simpleButton_Fechar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.simpleButton_Fechar.Dock = System.Windows.Forms.DockStyle.Right;
            this.simpleButton_Fechar.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Fechar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Fechar.ImageOptions.SvgImage")));
            this.simpleButton_Fechar.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.simpleButton_Fechar.Location = new System.Drawing.Point(376, 8);
            this.simpleButton_Fechar.Name = "simpleButton_Fechar";
            this.simpleButton_Fechar.Size = new System.Drawing.Size(90, 28);
            this.simpleButton_Fechar.TabIndex = 3;
            this.simpleButton_Fechar.Text = "Fechar";
            // 
            // gridControl_Participantes
            // 
            this.gridControl_Participantes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Participantes.Location = new System.Drawing.Point(0, 40);
            this.gridControl_Participantes.MainView = this.tileView_Participantes;
            this.gridControl_Participantes.Name = "gridControl_Participantes";
            this.gridControl_Participantes.Size = new System.Drawing.Size(474, 436);
            this.gridControl_Participantes.TabIndex = 1;
            this.gridControl_Participantes.TabStop = false;
            this.gridControl_Participantes.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.tileView_Participantes});
            // 
            // tileView_Participantes
            // 
            this.tileView_Participantes.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.tileViewColumn_Participantes_Usuario_ID,
            this.tileViewColumn_Participantes_Nome,
            this.tileViewColumn_Participantes_Iniciais,
            this.tileViewColumn_Participantes_Detalhe,
            this.tileViewColumn_Participantes_Presenca_Classe,
            this.tileViewColumn_Participantes_Selecao_Classe,
            this.tileViewColumn_Participantes_Dono,
            this.tileViewColumn_Participantes_Dono_Classe});
            this.tileView_Participantes.GridControl = this.gridControl_Participantes;
            this.tileView_Participantes.Name = "tileView_Participantes";
            this.tileView_Participantes.OptionsBehavior.AllowSmoothScrolling = true;
            this.tileView_Participantes.OptionsHtmlTemplate.ItemAutoHeight = true;
            this.tileView_Participantes.OptionsTiles.ColumnCount = 1;
            this.tileView_Participantes.OptionsTiles.HighlightFocusedTileStyle = DevExpress.XtraGrid.Views.Tile.HighlightFocusedTileStyle.None;
            this.tileView_Participantes.OptionsTiles.IndentBetweenItems = 0;
            this.tileView_Participantes.OptionsTiles.ItemSize = new System.Drawing.Size(396, 44);
            this.tileView_Participantes.OptionsTiles.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.tileView_Participantes.OptionsTiles.VerticalContentAlignment = DevExpress.Utils.VertAlignment.Top;
            // 
            // tileViewColumn_Participantes_Usuario_ID
            // 
            this.tileViewColumn_Participantes_Usuario_ID.Caption = "Usuario_ID";
            this.tileViewColumn_Participantes_Usuario_ID.FieldName = "Usuario_ID";
            this.tileViewColumn_Participantes_Usuario_ID.Name = "tileViewColumn_Participantes_Usuario_ID";
            this.tileViewColumn_Participantes_Usuario_ID.Visible = true;
            this.tileViewColumn_Participantes_Usuario_ID.VisibleIndex = 0;
            // 
            // tileViewColumn_Participantes_Nome
            // 
            this.tileViewColumn_Participantes_Nome.Caption = "Nome";
            this.tileViewColumn_Participantes_Nome.FieldName = "Nome";
            this.tileViewColumn_Participantes_Nome.Name = "tileViewColumn_Participantes_Nome";
            this.tileViewColumn_Participantes_Nome.Visible = true;
            this.tileViewColumn_Participantes_Nome.VisibleIndex = 1;
            // 
            // tileViewColumn_Participantes_Iniciais
            // 
            this.tileViewColumn_Participantes_Iniciais.Caption = "Iniciais";
            this.tileViewColumn_Participantes_Iniciais.FieldName = "Iniciais";
            this.tileViewColumn_Participantes_Iniciais.Name = "tileViewColumn_Participantes_Iniciais";
            this.tileViewColumn_Participantes_Iniciais.Visible = true;
            this.tileViewColumn_Participantes_Iniciais.VisibleIndex = 2;
            // 
            // tileViewColumn_Participantes_Detalhe
            // 
            this.tileViewColumn_Participantes_Detalhe.Caption = "Detalhe";
            this.tileViewColumn_Participantes_Detalhe.FieldName = "Detalhe";
            this.tileViewColumn_Participantes_Detalhe.Name = "tileViewColumn_Participantes_Detalhe";
            this.tileViewColumn_Participantes_Detalhe.Visible = true;
            this.tileViewColumn_Participantes_Detalhe.VisibleIndex = 3;
            // 
            // tileViewColumn_Participantes_Presenca_Classe
            // 
            this.tileViewColumn_Participantes_Presenca_Classe.Caption = "Presenca_Classe";
            this.tileViewColumn_Participantes_Presenca_Classe.FieldName = "Presenca_Classe";
            this.tileViewColumn_Participantes_Presenca_Classe.Name = "tileViewColumn_Participantes_Presenca_Classe";
            this.tileViewColumn_Participantes_Presenca_Classe.Visible = true;
            this.tileViewColumn_Participantes_Presenca_Classe.VisibleIndex = 4;
            // 
            // tileViewColumn_Participantes_Selecao_Classe
            // 
            this.tileViewColumn_Participantes_Selecao_Classe.Caption = "Selecao_Classe";
            this.tileViewColumn_Participantes_Selecao_Classe.FieldName = "Selecao_Classe";
            this.tileViewColumn_Participantes_Selecao_Classe.Name = "tileViewColumn_Participantes_Selecao_Classe";
            this.tileViewColumn_Participantes_Selecao_Classe.Visible = true;
            this.tileViewColumn_Participantes_Selecao_Classe.VisibleIndex = 5;
            // 
            // tileViewColumn_Participantes_Dono
            // 
            this.tileViewColumn_Participantes_Dono.Caption = "Dono";
            this.tileViewColumn_Participantes_Dono.FieldName = "Dono";
            this.tileViewColumn_Participantes_Dono.Name = "tileViewColumn_Participantes_Dono";
            this.tileViewColumn_Participantes_Dono.Visible = true;
            this.tileViewColumn_Participantes_Dono.VisibleIndex = 6;
            // 
            // tileViewColumn_Participantes_Dono_Classe
            // 
            this.tileViewColumn_Participantes_Dono_Classe.Caption = "Dono_Classe";
            this.tileViewColumn_Participantes_Dono_Classe.FieldName = "Dono_Classe";
            this.tileViewColumn_Participantes_Dono_Classe.Name = "tileViewColumn_Participantes_Dono_Classe";
            this.tileViewColumn_Participantes_Dono_Classe.Visible = true;
            this.tileViewColumn_Participantes_Dono_Classe.VisibleIndex = 7;
            // 
            // frmChat_Grupo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.simpleButton_Fechar;
            this.ClientSize = new System.Drawing.Size(474, 520);
            this.Controls.Add(this.gridControl_Participantes);
            this.Controls.Add(this.panelControl_Rodape);
            this.Controls.Add(this.labelControl_Dica);
            this.IconOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("frmChat_Grupo.IconOptions.SvgImage")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(360, 360);
            this.Name = "frmChat_Grupo";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Participantes do grupo";
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Rodape)).EndInit();
            this.panelControl_Rodape.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Participantes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tileView_Participantes)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.LabelControl labelControl_Dica;
        private DevExpress.XtraEditors.PanelControl panelControl_Rodape;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Renomear;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Adicionar;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Sair;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Fechar;
        private DevExpress.XtraGrid.GridControl gridControl_Participantes;
        private DevExpress.XtraGrid.Views.Tile.TileView tileView_Participantes;
        private DevExpress.XtraGrid.Columns.TileViewColumn tileViewColumn_Participantes_Usuario_ID;
        private DevExpress.XtraGrid.Columns.TileViewColumn tileViewColumn_Participantes_Nome;
        private DevExpress.XtraGrid.Columns.TileViewColumn tileViewColumn_Participantes_Iniciais;
        private DevExpress.XtraGrid.Columns.TileViewColumn tileViewColumn_Participantes_Detalhe;
        private DevExpress.XtraGrid.Columns.TileViewColumn tileViewColumn_Participantes_Presenca_Classe;
        private DevExpress.XtraGrid.Columns.TileViewColumn tileViewColumn_Participantes_Selecao_Classe;
        private DevExpress.XtraGrid.Columns.TileViewColumn tileViewColumn_Participantes_Dono;
        private DevExpress.XtraGrid.Columns.TileViewColumn tileViewColumn_Participantes_Dono_Classe;
    }
}
