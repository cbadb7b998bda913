namespace BriveVan.Componentes.CALTARIXImportador
{
    partial class CALTARIXImportador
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.labelControl_Layout = new DevExpress.XtraEditors.LabelControl();
            this.buttonEdit_Arquivo = new DevExpress.XtraEditors.ButtonEdit();
            this.simpleButton_Importar = new DevExpress.XtraEditors.SimpleButton();
            this.memoEdit_Resultado = new DevExpress.XtraEditors.MemoEdit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit_Arquivo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Resultado.Properties)).BeginInit();
            this.SuspendLayout();
            //
            // labelControl_Layout
            //
            this.labelControl_Layout.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelControl_Layout.Name = "labelControl_Layout";
            this.labelControl_Layout.Text = "Layout:";
            //
            // buttonEdit_Arquivo
            //
            this.buttonEdit_Arquivo.Dock = System.Windows.Forms.DockStyle.Top;
            this.buttonEdit_Arquivo.Name = "buttonEdit_Arquivo";
            this.buttonEdit_Arquivo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.buttonEdit_Arquivo.Properties.NullValuePrompt = "Planilha (.xlsx)";
            //
            // simpleButton_Importar
            //
            this.simpleButton_Importar.Dock = System.Windows.Forms.DockStyle.Top;
            this.simpleButton_Importar.Name = "simpleButton_Importar";
            this.simpleButton_Importar.Text = "Importar";
            //
            // memoEdit_Resultado
            //
            this.memoEdit_Resultado.Dock = System.Windows.Forms.DockStyle.Fill;
            this.memoEdit_Resultado.Name = "memoEdit_Resultado";
            this.memoEdit_Resultado.Properties.ReadOnly = true;
            //
            // CALTARIXImportador
            //
            this.Controls.Add(this.memoEdit_Resultado);
            this.Controls.Add(this.simpleButton_Importar);
            this.Controls.Add(this.buttonEdit_Arquivo);
            this.Controls.Add(this.labelControl_Layout);
            this.Name = "CALTARIXImportador";
            this.Size = new System.Drawing.Size(480, 320);
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit_Arquivo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Resultado.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelControl_Layout;
        private DevExpress.XtraEditors.ButtonEdit buttonEdit_Arquivo;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Importar;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Resultado;
    }
}
