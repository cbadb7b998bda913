namespace BriveVan.Financeiro.Periodo_Permitido {
    partial class uscPeriodo_Permitido_Financeiro {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose( bool disposing ) {
            if ( disposing && ( components != null ) ) {
                components.Dispose( );
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code

        private void InitializeComponent( ) {
            this.labelControl_Periodo = new DevExpress.XtraEditors.LabelControl( );
            this.simpleButton_Alterar = new DevExpress.XtraEditors.SimpleButton( );
            this.SuspendLayout( );
            // 
            // labelControl_Periodo
            // 
            this.labelControl_Periodo.Appearance.Font = new System.Drawing.Font( "Tahoma", 8.25F, System.Drawing.FontStyle.Bold );
            this.labelControl_Periodo.Appearance.Options.UseFont = true;
            this.labelControl_Periodo.Location = new System.Drawing.Point( 6, 10 );
            this.labelControl_Periodo.Name = "labelControl_Periodo";
            this.labelControl_Periodo.Size = new System.Drawing.Size( 210, 13 );
            this.labelControl_Periodo.TabIndex = 0;
            this.labelControl_Periodo.Text = "Período Permitido: 01/01/1900 a 01/01/1900";
            // 
            // simpleButton_Alterar
            // 
            this.simpleButton_Alterar.Location = new System.Drawing.Point( 290, 5 );
            this.simpleButton_Alterar.Name = "simpleButton_Alterar";
            this.simpleButton_Alterar.Size = new System.Drawing.Size( 110, 22 );
            this.simpleButton_Alterar.TabIndex = 1;
            this.simpleButton_Alterar.Text = "Alterar período";
            // 
            // uscPeriodo_Permitido_Financeiro
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add( this.simpleButton_Alterar );
            this.Controls.Add( this.labelControl_Periodo );
            this.Name = "uscPeriodo_Permitido_Financeiro";
            this.Size = new System.Drawing.Size( 410, 32 );
            this.ResumeLayout( false );
            this.PerformLayout( );
        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelControl_Periodo;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Alterar;
    }
}
