namespace BriveVan.Consultas.Central_Informacoes.Vendedor
{
    partial class uscInfo_Vendedor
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
            this.components = new System.ComponentModel.Container();
            this.caltarixMenu_Navegacao = new BriveVan.Componentes.CALTARIXMenu_Navegacao();
            this.uscCabecalho = new uscInfo_Vendedor_Cabecalho();
            this.uscContexto = new uscInfo_Contexto();
            this.svgImageCollection = new DevExpress.Utils.SvgImageCollection(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.svgImageCollection)).BeginInit();
            this.SuspendLayout();
            // 
            // caltarixMenu_Navegacao
            // 
            this.caltarixMenu_Navegacao.Dock = System.Windows.Forms.DockStyle.Fill;
            this.caltarixMenu_Navegacao.Location = new System.Drawing.Point(0, 82);
            this.caltarixMenu_Navegacao.Name = "caltarixMenu_Navegacao";
            this.caltarixMenu_Navegacao.Size = new System.Drawing.Size(969, 480);
            this.caltarixMenu_Navegacao.TabIndex = 9;
            // 
            // uscContexto
            // 
            this.uscContexto.Dock = System.Windows.Forms.DockStyle.Top;
            this.uscContexto.Location = new System.Drawing.Point(0, 46);
            this.uscContexto.Name = "uscContexto";
            this.uscContexto.Size = new System.Drawing.Size(969, 36);
            this.uscContexto.TabIndex = 11;
            // 
            // uscCabecalho
            // 
            this.uscCabecalho.Dock = System.Windows.Forms.DockStyle.Top;
            this.uscCabecalho.Location = new System.Drawing.Point(0, 0);
            this.uscCabecalho.Name = "uscCabecalho";
            this.uscCabecalho.Size = new System.Drawing.Size(969, 46);
            this.uscCabecalho.TabIndex = 10;
            // 
            // svgImageCollection
            // 
            this.svgImageCollection.Add("bo_mydetails", "image://svgimages/business objects/bo_mydetails.svg");
            this.svgImageCollection.Add("list", "image://svgimages/snap/list.svg");
            this.svgImageCollection.Add("refund", "image://svgimages/outlook inspired/refund.svg");
            this.svgImageCollection.Add("paymentunpaid", "image://svgimages/outlook inspired/paymentunpaid.svg");
            // 
            // uscInfo_Vendedor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.caltarixMenu_Navegacao);
            this.Controls.Add(this.uscContexto);
            this.Controls.Add(this.uscCabecalho);
            this.Name = "uscInfo_Vendedor";
            this.Size = new System.Drawing.Size(969, 562);
            ((System.ComponentModel.ISupportInitialize)(this.svgImageCollection)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private BriveVan.Componentes.CALTARIXMenu_Navegacao caltarixMenu_Navegacao;
        private uscInfo_Vendedor_Cabecalho uscCabecalho;
        private uscInfo_Contexto uscContexto;
        private DevExpress.Utils.SvgImageCollection svgImageCollection;
    }
}
