/*
 * Shows the breakdown of one tax for an assessment in two tabs, CFOP and NCM. Carregar stores the
 * id and tax code, then adds a docked child control to each tab and loads it with the same pair.
 * Later calls are ignored once it has run. Criar_Ribbon remembers the ribbon that owns the given
 * page and adds a group with a button that closes the hosting form.
 */
using BriveVan.Componentes.Extensoes;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BriveVan.Fiscal.Apuracao_Impostos.Detalhe
{
    #region UserControl
    [System.ComponentModel.ToolboxItem(false)]
    public class uscApuracao_Impostos_Detalhe_Tributo : System.Windows.Forms.UserControl
    {
        #region Variáveis
        private int myApimp_id;
        private string myTributo;
        private DevExpress.XtraBars.Ribbon.RibbonControl myRibbonControl;

        /// <summary>
        /// Set after the first Carregar, so later calls keep the first data: Carregar(5, "ICMS")
        /// followed by Carregar(6, "PIS") still shows 5 and ICMS.
        /// </summary>
        private bool myCarregado = false;
        #endregion

        #region Controles
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage_CFOP;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage_NCM;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        #endregion

        #region Função
        public uscApuracao_Impostos_Detalhe_Tributo()
        {
            InitializeComponent();
        }
        private void Inicializar_Componentes()
        {
            Gerenciar_Ribbon();
        }

        /// <summary>
        /// Each child is loaded before it is added to its tab page, so the first call does all the
        /// data work for both tabs.
        /// </summary>
        public void Carregar(int iApimp_id, string sTributo)
        {
            if (!myCarregado)
            {
                this.myApimp_id = iApimp_id;
                this.myTributo = sTributo;

                BriveVan.Fiscal.Apuracao_Impostos.Detalhe.uscApuracao_Impostos_Detalhe_Tributo_CFOP uscApuracao_Impostos_Detalhe_Tributo_CFOP = new BriveVan.Fiscal.Apuracao_Impostos.Detalhe.uscApuracao_Impostos_Detalhe_Tributo_CFOP();
                uscApuracao_Impostos_Detalhe_Tributo_CFOP.Dock = DockStyle.Fill;
                uscApuracao_Impostos_Detalhe_Tributo_CFOP.Carregar(myApimp_id, myTributo);
                xtraTabPage_CFOP.Controls.Add(uscApuracao_Impostos_Detalhe_Tributo_CFOP);

                BriveVan.Fiscal.Apuracao_Impostos.Detalhe.uscApuracao_Impostos_Detalhe_Tributo_NCM uscApuracao_Impostos_Detalhe_Tributo_NCM = new BriveVan.Fiscal.Apuracao_Impostos.Detalhe.uscApuracao_Impostos_Detalhe_Tributo_NCM();
                uscApuracao_Impostos_Detalhe_Tributo_NCM.Dock = DockStyle.Fill;
                uscApuracao_Impostos_Detalhe_Tributo_NCM.Carregar(myApimp_id, myTributo);
                xtraTabPage_NCM.Controls.Add(uscApuracao_Impostos_Detalhe_Tributo_NCM);

                Inicializar_Componentes();
            }

            myCarregado = true;
        }

        private void Gerenciar_Ribbon()
        {
            if (myRibbonControl == null) { return; }
        }

        /// <summary>
        /// Must run after the control is placed on a form: the close button uses ParentForm, which
        /// is null without one.
        /// </summary>
        public void Criar_Ribbon(RibbonPage objRibbonPage)
        {
            this.myRibbonControl = objRibbonPage.Ribbon;

            DevExpress.XtraBars.Ribbon.RibbonPageGroup objRibbonPageGroup_Arquivos = objRibbonPage.CALTARIX_Criar_Grupo("Fechar", "ribbonPageGroup_Fechar");
            objRibbonPageGroup_Arquivos.Tag = "##";
            BarButtonItem botao_Criar_Fechar = objRibbonPageGroup_Arquivos.CALTARIX_Criar_Botao_Fechar();
            botao_Criar_Fechar.ItemClick += (e, s) =>
            {
                this.ParentForm.Close();
            };

            Gerenciar_Ribbon();
        }
        #endregion

        #region Padrão
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. CFOP is the tab selected at first, and the label docked on top explains
        /// how the Total Produto and Total columns are computed.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BriveVan.Fiscal.Apuracao_Impostos.Detalhe.uscApuracao_Impostos_Detalhe_Tributo));
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage_CFOP = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabPage_NCM = new DevExpress.XtraTab.XtraTabPage();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl1.Location = new System.Drawing.Point(0, 30);
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.xtraTabPage_CFOP;
            this.xtraTabControl1.Size = new System.Drawing.Size(930, 458);
            this.xtraTabControl1.TabIndex = 0;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage_CFOP,
            this.xtraTabPage_NCM});
            // 
            // xtraTabPage_CFOP
            // 
            this.xtraTabPage_CFOP.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("xtraTabPage_CFOP.ImageOptions.SvgImage")));
            this.xtraTabPage_CFOP.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.xtraTabPage_CFOP.Name = "xtraTabPage_CFOP";
            this.xtraTabPage_CFOP.Size = new System.Drawing.Size(928, 426);
            this.xtraTabPage_CFOP.Text = "CFOP";
            // 
            // xtraTabPage_NCM
            // 
            this.xtraTabPage_NCM.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("xtraTabPage_NCM.ImageOptions.SvgImage")));
            this.xtraTabPage_NCM.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.xtraTabPage_NCM.Name = "xtraTabPage_NCM";
            this.xtraTabPage_NCM.Size = new System.Drawing.Size(928, 433);
            this.xtraTabPage_NCM.Text = "NCM";
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.BackColor = System.Drawing.SystemColors.Info;
            this.labelControl2.Appearance.Options.UseBackColor = true;
            this.labelControl2.Appearance.Options.UseTextOptions = true;
            this.labelControl2.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControl2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.labelControl2.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelControl2.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.labelControl2.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("labelControl2.ImageOptions.SvgImage")));
            this.labelControl2.ImageOptions.SvgImageSize = new System.Drawing.Size(24, 24);
            this.labelControl2.Location = new System.Drawing.Point(0, 0);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(930, 30);
            this.labelControl2.TabIndex = 21;
            this.labelControl2.Text = "Coluna [Total Produto] = Quantidade x Unitário do Item\r\nColuna [Total] = Total Pr" +
    "oduto + Valores Rateados de Frete, Despesas Acessórias, Seguro e Desconto\r\n";
            // 
            // uscApuracao_Impostos_Detalhe_Tributo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.xtraTabControl1);
            this.Controls.Add(this.labelControl2);
            this.Name = "uscApuracao_Impostos_Detalhe_Tributo";
            this.Size = new System.Drawing.Size(930, 488);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
    #endregion
}
