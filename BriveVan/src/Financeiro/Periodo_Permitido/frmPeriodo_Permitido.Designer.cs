namespace BriveVan.Financeiro.Periodo_Permitido {
    partial class frmPeriodo_Permitido {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing ) {
            if ( disposing && ( components != null ) ) {
                components.Dispose( );
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent( ) {
            this.components = new System.ComponentModel.Container( );
            this.layoutControl_Main = new DevExpress.XtraLayout.LayoutControl( );
            this.dateEdit_Data_Inicial = new DevExpress.XtraEditors.DateEdit( );
            this.dateEdit_Data_Final = new DevExpress.XtraEditors.DateEdit( );
            this.memoEdit_Observacoes = new DevExpress.XtraEditors.MemoEdit( );
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup( );
            this.layoutControlItem_Data_Inicial = new DevExpress.XtraLayout.LayoutControlItem( );
            this.layoutControlItem_Data_Final = new DevExpress.XtraLayout.LayoutControlItem( );
            this.layoutControlItem_Observacoes = new DevExpress.XtraLayout.LayoutControlItem( );
            this.caltarixValidacao = new BriveVan.Componentes.CALTARIXValidacao( this.components );
            ( ( System.ComponentModel.ISupportInitialize )( this.layoutControl_Main ) ).BeginInit( );
            this.layoutControl_Main.SuspendLayout( );
            ( ( System.ComponentModel.ISupportInitialize )( this.dateEdit_Data_Inicial.Properties.CalendarTimeProperties ) ).BeginInit( );
            ( ( System.ComponentModel.ISupportInitialize )( this.dateEdit_Data_Inicial.Properties ) ).BeginInit( );
            ( ( System.ComponentModel.ISupportInitialize )( this.dateEdit_Data_Final.Properties.CalendarTimeProperties ) ).BeginInit( );
            ( ( System.ComponentModel.ISupportInitialize )( this.dateEdit_Data_Final.Properties ) ).BeginInit( );
            ( ( System.ComponentModel.ISupportInitialize )( this.memoEdit_Observacoes.Properties ) ).BeginInit( );
            ( ( System.ComponentModel.ISupportInitialize )( this.Root ) ).BeginInit( );
            ( ( System.ComponentModel.ISupportInitialize )( this.layoutControlItem_Data_Inicial ) ).BeginInit( );
            ( ( System.ComponentModel.ISupportInitialize )( this.layoutControlItem_Data_Final ) ).BeginInit( );
            ( ( System.ComponentModel.ISupportInitialize )( this.layoutControlItem_Observacoes ) ).BeginInit( );
            this.SuspendLayout( );
            // 
            // layoutControl_Main
            // 
            this.layoutControl_Main.Controls.Add( this.dateEdit_Data_Inicial );
            this.layoutControl_Main.Controls.Add( this.dateEdit_Data_Final );
            this.layoutControl_Main.Controls.Add( this.memoEdit_Observacoes );
            this.layoutControl_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl_Main.Location = new System.Drawing.Point( 0, 0 );
            this.layoutControl_Main.Name = "layoutControl_Main";
            this.layoutControl_Main.Root = this.Root;
            this.layoutControl_Main.Size = new System.Drawing.Size( 380, 130 );
            this.layoutControl_Main.TabIndex = 0;
            this.layoutControl_Main.Text = "layoutControl_Main";
            // 
            // dateEdit_Data_Inicial
            // 
            this.dateEdit_Data_Inicial.EditValue = null;
            this.dateEdit_Data_Inicial.Location = new System.Drawing.Point( 80, 12 );
            this.dateEdit_Data_Inicial.Name = "dateEdit_Data_Inicial";
            this.dateEdit_Data_Inicial.Properties.Buttons.AddRange( new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)} );
            this.dateEdit_Data_Inicial.Properties.CalendarTimeProperties.Buttons.AddRange( new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)} );
            this.dateEdit_Data_Inicial.Size = new System.Drawing.Size( 98, 20 );
            this.dateEdit_Data_Inicial.StyleController = this.layoutControl_Main;
            this.dateEdit_Data_Inicial.TabIndex = 0;
            // 
            // dateEdit_Data_Final
            // 
            this.dateEdit_Data_Final.EditValue = null;
            this.dateEdit_Data_Final.Location = new System.Drawing.Point( 258, 12 );
            this.dateEdit_Data_Final.Name = "dateEdit_Data_Final";
            this.dateEdit_Data_Final.Properties.Buttons.AddRange( new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)} );
            this.dateEdit_Data_Final.Properties.CalendarTimeProperties.Buttons.AddRange( new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)} );
            this.dateEdit_Data_Final.Size = new System.Drawing.Size( 110, 20 );
            this.dateEdit_Data_Final.StyleController = this.layoutControl_Main;
            this.dateEdit_Data_Final.TabIndex = 1;
            // 
            // memoEdit_Observacoes
            // 
            this.memoEdit_Observacoes.Location = new System.Drawing.Point( 80, 36 );
            this.memoEdit_Observacoes.Name = "memoEdit_Observacoes";
            this.memoEdit_Observacoes.Properties.MaxLength = 240;
            this.memoEdit_Observacoes.Size = new System.Drawing.Size( 288, 82 );
            this.memoEdit_Observacoes.StyleController = this.layoutControl_Main;
            this.memoEdit_Observacoes.TabIndex = 2;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange( new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Data_Inicial,
            this.layoutControlItem_Data_Final,
            this.layoutControlItem_Observacoes} );
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size( 380, 130 );
            this.Root.TextVisible = false;
            // 
            // layoutControlItem_Data_Inicial
            // 
            this.layoutControlItem_Data_Inicial.Control = this.dateEdit_Data_Inicial;
            this.layoutControlItem_Data_Inicial.Location = new System.Drawing.Point( 0, 0 );
            this.layoutControlItem_Data_Inicial.Name = "layoutControlItem_Data_Inicial";
            this.layoutControlItem_Data_Inicial.Size = new System.Drawing.Size( 170, 24 );
            this.layoutControlItem_Data_Inicial.Text = "Data inicial:";
            this.layoutControlItem_Data_Inicial.TextSize = new System.Drawing.Size( 64, 13 );
            // 
            // layoutControlItem_Data_Final
            // 
            this.layoutControlItem_Data_Final.Control = this.dateEdit_Data_Final;
            this.layoutControlItem_Data_Final.Location = new System.Drawing.Point( 170, 0 );
            this.layoutControlItem_Data_Final.Name = "layoutControlItem_Data_Final";
            this.layoutControlItem_Data_Final.Size = new System.Drawing.Size( 190, 24 );
            this.layoutControlItem_Data_Final.Text = "Data final:";
            this.layoutControlItem_Data_Final.TextSize = new System.Drawing.Size( 64, 13 );
            // 
            // layoutControlItem_Observacoes
            // 
            this.layoutControlItem_Observacoes.Control = this.memoEdit_Observacoes;
            this.layoutControlItem_Observacoes.Location = new System.Drawing.Point( 0, 24 );
            this.layoutControlItem_Observacoes.Name = "layoutControlItem_Observacoes";
            this.layoutControlItem_Observacoes.Size = new System.Drawing.Size( 360, 86 );
            this.layoutControlItem_Observacoes.Text = "Observações:";
            this.layoutControlItem_Observacoes.TextSize = new System.Drawing.Size( 64, 13 );
            // 
            // caltarixValidacao
            // 
            this.caltarixValidacao.CALTARIX_ParentForm = null;
            // 
            // frmPeriodo_Permitido
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size( 380, 130 );
            this.Controls.Add( this.layoutControl_Main );
            this.Name = "frmPeriodo_Permitido";
            this.Text = "Período Permitido - Financeiro";
            ( ( System.ComponentModel.ISupportInitialize )( this.layoutControl_Main ) ).EndInit( );
            this.layoutControl_Main.ResumeLayout( false );
            ( ( System.ComponentModel.ISupportInitialize )( this.dateEdit_Data_Inicial.Properties.CalendarTimeProperties ) ).EndInit( );
            ( ( System.ComponentModel.ISupportInitialize )( this.dateEdit_Data_Inicial.Properties ) ).EndInit( );
            ( ( System.ComponentModel.ISupportInitialize )( this.dateEdit_Data_Final.Properties.CalendarTimeProperties ) ).EndInit( );
            ( ( System.ComponentModel.ISupportInitialize )( this.dateEdit_Data_Final.Properties ) ).EndInit( );
            ( ( System.ComponentModel.ISupportInitialize )( this.memoEdit_Observacoes.Properties ) ).EndInit( );
            ( ( System.ComponentModel.ISupportInitialize )( this.Root ) ).EndInit( );
            ( ( System.ComponentModel.ISupportInitialize )( this.layoutControlItem_Data_Inicial ) ).EndInit( );
            ( ( System.ComponentModel.ISupportInitialize )( this.layoutControlItem_Data_Final ) ).EndInit( );
            ( ( System.ComponentModel.ISupportInitialize )( this.layoutControlItem_Observacoes ) ).EndInit( );
            this.ResumeLayout( false );
        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl_Main;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.DateEdit dateEdit_Data_Inicial;
        private DevExpress.XtraEditors.DateEdit dateEdit_Data_Final;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Observacoes;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Data_Inicial;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Data_Final;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Observacoes;
        private BriveVan.Componentes.CALTARIXValidacao caltarixValidacao;
    }
}
