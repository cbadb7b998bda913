/*
 * Hosts one price list's product panel in a ribbon window. The list is kept from the constructor
 * until Carregar.
 */
using BriveVan.Objetos;

namespace BriveVan.Vendas.Manutencao_Listas_Preco
{
    /// <summary>
    /// Written from its caller: the window that uscManutencao_Listas_Preco_Sintetico opens (as an MDI child) for a
    /// list's "Produtos". It hosts uscLista_Preco_Detalhe_Produtos for the list given: Carregar hands the list to the
    /// panel, has it build its ribbon page and fills its grid.
    /// </summary>
    public class frmLista_Preco_Detalhe : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        private readonly clsLista_Preco myLista_Preco;

        public frmLista_Preco_Detalhe(clsLista_Preco objLista_Preco)
        {
            myLista_Preco = objLista_Preco;
            InitializeComponent();
        }

        public void Carregar()
        {
            // Order matters: the panel needs the list for its grid query, and it sets its button
            // states during the refresh only once the ribbon exists.
            myUsc_Produtos.Carregar(myLista_Preco);
            myUsc_Produtos.Criar_Ribbon(ribbonPage_Principal);
            myUsc_Produtos.Atualizar_Grid();
        }

        private void InitializeComponent()
        {
            this.ribbonControl = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.ribbonPage_Principal = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.myUsc_Produtos = new uscLista_Preco_Detalhe_Produtos();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl)).BeginInit();
            this.SuspendLayout();
            this.ribbonControl.Name = "ribbonControl";
            this.ribbonControl.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] { this.ribbonPage_Principal });
            this.ribbonPage_Principal.Name = "ribbonPage_Principal";
            this.ribbonPage_Principal.Text = "Lista de Preço";
            this.myUsc_Produtos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myUsc_Produtos.Name = "myUsc_Produtos";
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 600);
            this.Controls.Add(this.myUsc_Produtos);
            this.Controls.Add(this.ribbonControl);
            this.Name = "frmLista_Preco_Detalhe";
            this.Ribbon = this.ribbonControl;
            this.Text = "Lista de Preço - Produtos";
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage_Principal;
        private uscLista_Preco_Detalhe_Produtos myUsc_Produtos;
    }
}
