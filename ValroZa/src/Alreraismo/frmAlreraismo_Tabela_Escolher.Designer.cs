namespace ValroZa.Alreraismo
{
    partial class frmAlreraismo_Tabela_Escolher
    {
        private System.ComponentModel.IContainer components = null;

        private DevExpress.XtraGrid.GridControl             gridControl_Tabelas;
        private DevExpress.XtraGrid.Views.Grid.GridView     gridView_Tabelas;
        private DevExpress.XtraGrid.Columns.GridColumn      gridColumn_Tabelas_Tabela;
        private DevExpress.XtraGrid.Columns.GridColumn      gridColumn_Tabelas_Chave_Primaria;
        private DevExpress.XtraGrid.Columns.GridColumn      gridColumn_Tabelas_Ordem;
        private DevExpress.XtraGrid.Columns.GridColumn      gridColumn_Tabelas_Situacao;

        protected override void Dispose( bool disposing )
        {
            if ( disposing && ( components != null ) )
            {
                components.Dispose( );
            }
            base.Dispose( disposing );
        }

        private void InitializeComponent( )
        {
            this.gridControl_Tabelas               = new DevExpress.XtraGrid.GridControl( );
            this.gridView_Tabelas                  = new DevExpress.XtraGrid.Views.Grid.GridView( );
            this.gridColumn_Tabelas_Tabela         = new DevExpress.XtraGrid.Columns.GridColumn( );
            this.gridColumn_Tabelas_Chave_Primaria = new DevExpress.XtraGrid.Columns.GridColumn( );
            this.gridColumn_Tabelas_Ordem          = new DevExpress.XtraGrid.Columns.GridColumn( );
            this.gridColumn_Tabelas_Situacao       = new DevExpress.XtraGrid.Columns.GridColumn( );
            ( (System.ComponentModel.ISupportInitialize)( this.gridControl_Tabelas ) ).BeginInit( );
            ( (System.ComponentModel.ISupportInitialize)( this.gridView_Tabelas ) ).BeginInit( );
            this.SuspendLayout( );
            // 
            // gridControl_Tabelas
            // 
            this.gridControl_Tabelas.Dock     = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Tabelas.Location = new System.Drawing.Point( 0, 0 );
            this.gridControl_Tabelas.MainView = this.gridView_Tabelas;
            this.gridControl_Tabelas.Name     = "gridControl_Tabelas";
            this.gridControl_Tabelas.Size     = new System.Drawing.Size( 760, 480 );
            this.gridControl_Tabelas.TabIndex = 0;
            this.gridControl_Tabelas.ViewCollection.AddRange( new DevExpress.XtraGrid.Views.Base.BaseView[ ] { this.gridView_Tabelas } );
            // 
            // gridView_Tabelas
            // 
            this.gridView_Tabelas.Columns.AddRange( new DevExpress.XtraGrid.Columns.GridColumn[ ]
                                                    {
                                                     this.gridColumn_Tabelas_Tabela,
                                                     this.gridColumn_Tabelas_Chave_Primaria,
                                                     this.gridColumn_Tabelas_Ordem,
                                                     this.gridColumn_Tabelas_Situacao
                                                    } );
            this.gridView_Tabelas.GridControl                = this.gridControl_Tabelas;
            this.gridView_Tabelas.Name                       = "gridView_Tabelas";
            this.gridView_Tabelas.OptionsView.ColumnAutoWidth = false;
            // 
            // gridColumn_Tabelas_Tabela
            // 
            this.gridColumn_Tabelas_Tabela.AppearanceHeader.Options.UseTextOptions   = true;
            this.gridColumn_Tabelas_Tabela.AppearanceHeader.TextOptions.HAlignment   = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Tabelas_Tabela.Caption                                   = "Tabela";
            this.gridColumn_Tabelas_Tabela.FieldName                                 = "Tabela";
            this.gridColumn_Tabelas_Tabela.Name                                      = "gridColumn_Tabelas_Tabela";
            this.gridColumn_Tabelas_Tabela.Visible                                   = true;
            this.gridColumn_Tabelas_Tabela.VisibleIndex                              = 0;
            this.gridColumn_Tabelas_Tabela.Width                                     = 240;
            // 
            // gridColumn_Tabelas_Chave_Primaria
            // 
            this.gridColumn_Tabelas_Chave_Primaria.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Tabelas_Chave_Primaria.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Tabelas_Chave_Primaria.Caption                                 = "Chave primária";
            this.gridColumn_Tabelas_Chave_Primaria.FieldName                               = "Chave_Primaria";
            this.gridColumn_Tabelas_Chave_Primaria.Name                                    = "gridColumn_Tabelas_Chave_Primaria";
            this.gridColumn_Tabelas_Chave_Primaria.Visible                                 = true;
            this.gridColumn_Tabelas_Chave_Primaria.VisibleIndex                            = 1;
            this.gridColumn_Tabelas_Chave_Primaria.Width                                   = 200;
            // 
            // gridColumn_Tabelas_Ordem
            // 
            this.gridColumn_Tabelas_Ordem.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Tabelas_Ordem.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Tabelas_Ordem.Caption                                 = "Ordem sugerida";
            this.gridColumn_Tabelas_Ordem.DisplayFormat.FormatString              = "n0";
            this.gridColumn_Tabelas_Ordem.DisplayFormat.FormatType                = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Tabelas_Ordem.FieldName                               = "Ordem";
            this.gridColumn_Tabelas_Ordem.Name                                    = "gridColumn_Tabelas_Ordem";
            this.gridColumn_Tabelas_Ordem.Visible                                 = true;
            this.gridColumn_Tabelas_Ordem.VisibleIndex                            = 2;
            this.gridColumn_Tabelas_Ordem.Width                                   = 80;
            // 
            // gridColumn_Tabelas_Situacao
            // 
            this.gridColumn_Tabelas_Situacao.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Tabelas_Situacao.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Tabelas_Situacao.Caption                                 = "Observação";
            this.gridColumn_Tabelas_Situacao.FieldName                               = "Situacao";
            this.gridColumn_Tabelas_Situacao.Name                                    = "gridColumn_Tabelas_Situacao";
            this.gridColumn_Tabelas_Situacao.Visible                                 = true;
            this.gridColumn_Tabelas_Situacao.VisibleIndex                            = 3;
            this.gridColumn_Tabelas_Situacao.Width                                   = 220;
            // 
            // frmAlreraismo_Tabela_Escolher
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode       = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add( this.gridControl_Tabelas );
            this.Name                = "frmAlreraismo_Tabela_Escolher";
            this.ClientSize          = new System.Drawing.Size( 760, 480 );
            this.MinimizeBox         = false;
            this.ShowInTaskbar       = false;
            this.StartPosition       = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text                = "Incluir Tabelas no Destino";
            ( (System.ComponentModel.ISupportInitialize)( this.gridControl_Tabelas ) ).EndInit( );
            ( (System.ComponentModel.ISupportInitialize)( this.gridView_Tabelas ) ).EndInit( );
            this.ResumeLayout( false );
        }
    }
}
