namespace BriveVan.Consultas.Central_Informacoes.Cliente
{
    partial class uscInfo_Cliente
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscInfo_Cliente));
            this.caltarixMenu_Navegacao = new BriveVan.Componentes.CALTARIXMenu_Navegacao();
            this.uscCabecalho = new BriveVan.Consultas.Central_Informacoes.Cliente.uscInfo_Cliente_Cabecalho();
            this.uscContexto = new BriveVan.Consultas.Central_Informacoes.Cliente.uscInfo_Contexto();
            this.svgImageCollection = new DevExpress.Utils.SvgImageCollection(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.svgImageCollection)).BeginInit();
            this.SuspendLayout();
            // 
            // caltarixMenu_Navegacao
            // 
            resources.ApplyResources(this.caltarixMenu_Navegacao, "caltarixMenu_Navegacao");
            this.caltarixMenu_Navegacao.Name = "caltarixMenu_Navegacao";
            // 
            // uscCabecalho
            // 
            resources.ApplyResources(this.uscCabecalho, "uscCabecalho");
            this.uscCabecalho.Name = "uscCabecalho";
            // 
            // uscContexto
            // 
            this.uscContexto.CALTARIX_Habilitar_Filial = true;
            this.uscContexto.CALTARIX_Habilitar_Periodo = true;
            resources.ApplyResources(this.uscContexto, "uscContexto");
            this.uscContexto.Name = "uscContexto";
            // 
            // svgImageCollection
            // 
            this.svgImageCollection.Add("bo_mydetails", "image://svgimages/business objects/bo_mydetails.svg");
            this.svgImageCollection.Add("list", "image://svgimages/snap/list.svg");
            this.svgImageCollection.Add("paymentunpaid", "image://svgimages/outlook inspired/paymentunpaid.svg");
            this.svgImageCollection.Add("product", "image://svgimages/business objects/bo_product.svg");
            // 
            // uscInfo_Cliente
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.caltarixMenu_Navegacao);
            this.Controls.Add(this.uscContexto);
            this.Controls.Add(this.uscCabecalho);
            this.Name = "uscInfo_Cliente";
            ((System.ComponentModel.ISupportInitialize)(this.svgImageCollection)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Componentes.CALTARIXMenu_Navegacao caltarixMenu_Navegacao;
        private uscInfo_Cliente_Cabecalho uscCabecalho;
        private uscInfo_Contexto uscContexto;
        private DevExpress.Utils.SvgImageCollection svgImageCollection;
    }
}
