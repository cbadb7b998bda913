using System.Drawing;
using System.Windows.Forms;

namespace BriveVan.Vendas.Fluxo_Vendas.Pre_Cotacao
{
    /// <summary>
    /// Placeholder panel with no child controls of its own; only the designer layout is set.
    /// </summary>
    public class uscCRM_Pre_Cotacao_Itens : UserControl
    {
        //Início - Área de variáveis do Windows Form Designer
        System.ComponentModel.IContainer components = null;

        public uscCRM_Pre_Cotacao_Itens()
        {
            this.InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        //Required method for Designer support - do not modify
        //the contents of this method with the code editor.
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // uscCRM_Pre_Cotacao_Itens
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Name = "uscCRM_Pre_Cotacao_Itens";
            this.Size = new Size(827, 452);
            this.ResumeLayout(false);
        }
    }
}
