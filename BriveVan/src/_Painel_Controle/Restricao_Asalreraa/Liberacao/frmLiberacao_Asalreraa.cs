/*
 * Provides a ribbon form whose navigation menu switches between two panels, one for pending items
 * and one for history. The constructor builds the designer controls and creates both panels,
 * passing the form to each. It then attaches the selection handler before filling the menu and
 * selecting the first item. On each selection, the chosen panel builds its commands on the single
 * shared ribbon page and then loads.
 */
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraBars.Ribbon;
using DevExpress.Utils;
using DevExpress.Utils.Svg;
using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;
using System.IO;

namespace BriveVan._Painel_Controle.Restricao_Asalreraa.Liberacao
{
    public class frmLiberacao_Asalreraa : RibbonForm
    {
        #region Campos

        /// <summary>
        /// Each panel is created once in the constructor and reused every time its menu item is
        /// selected.
        /// </summary>
        uscfrmLiberacao_Asalreraa_Pendentes myUscfrmLiberacao_Asalreraa_Pendentes;
        uscfrmLiberacao_Asalreraa_Historico myUscfrmLiberacao_Asalreraa_Historico;
        private IContainer components;
        RibbonControl ribbon_Principal;
        RibbonPage ribbonPage_Principal;
        RibbonStatusBar ribbonStatusBar;
        CALTARIXMenu_Navegacao caltarixMenu_Navegacao;
        private SvgImageCollection svgImageCollection;

        #endregion

        #region Construtor

        public frmLiberacao_Asalreraa()
        {
            InitializeComponent();
            myUscfrmLiberacao_Asalreraa_Pendentes = new uscfrmLiberacao_Asalreraa_Pendentes(this);
            myUscfrmLiberacao_Asalreraa_Historico = new uscfrmLiberacao_Asalreraa_Historico(this);
            // The handler is attached before Inicializar_Componentes, which adds the items and
            // selects one.
            caltarixMenu_Navegacao.CALTARIX_Selecionar += CaltarixMenu_Navegacao_CALTARIX_Selecionar;
            Inicializar_Componentes();
        }
        #endregion

        #region Métodos Privados
        private void Inicializar_Componentes()
        {
            // The group and both items are added between the begin and end update calls.
            caltarixMenu_Navegacao.CALTARIX_BeginUpdate();
            caltarixMenu_Navegacao.CALTARIX_Adicionar_Grupo("Opções", null, true);
            // The image key must match one added to svgImageCollection in InitializeComponent.
            caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Pendentes", myUscfrmLiberacao_Asalreraa_Pendentes, svgImageCollection["bo_security_permission"].CALTARIX_GetImage(20,20));

            using (var ms = new MemoryStream(CALTARIX.Resources.Packs._148705_Essential_Collection_SVG._148705_archive))
            {
                SvgImage.FromStream(ms);
            }

            caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Histórico", myUscfrmLiberacao_Asalreraa_Historico, svgImageCollection["deferred"].CALTARIX_GetImage(20, 20));
            caltarixMenu_Navegacao.CALTARIX_EndUpdate();
            // The pending panel is the one shown when the form opens.
            caltarixMenu_Navegacao.CALTARIX_Selecionar_Item(myUscfrmLiberacao_Asalreraa_Pendentes);
            caltarixMenu_Navegacao.CALTARIX_Exibir_Menu = true;
            caltarixMenu_Navegacao.CALTARIX_Exibir_Titulo = true;
            ribbonStatusBar.Visible = false;
        }


        #endregion

        #region Eventos

        /// <summary>
        /// Dispatches on the runtime type of the selected control. Both panels receive the same
        /// ribbonPage_Principal, and each builds its ribbon before loading. Any other control is
        /// ignored.
        /// </summary>
        private void CaltarixMenu_Navegacao_CALTARIX_Selecionar(object sender, CALTARIXMenu_Navegacao_SelecionarEventArgs e)
        {
            if (e.Controle is uscfrmLiberacao_Asalreraa_Pendentes)
            {
                ((uscfrmLiberacao_Asalreraa_Pendentes)e.Controle).Criar_Ribbon(ribbonPage_Principal);
                ((uscfrmLiberacao_Asalreraa_Pendentes)e.Controle).Carregar();
                return;
            }



            if (e.Controle is uscfrmLiberacao_Asalreraa_Historico)
            {
                ((uscfrmLiberacao_Asalreraa_Historico)e.Controle).Criar_Ribbon(ribbonPage_Principal);
                ((uscfrmLiberacao_Asalreraa_Historico)e.Controle).Carregar();
                return;
            }

        }

        #endregion

        #region Dispose e Inicializar Componentes

        protected override void Dispose(bool disposing)
        {
            // components is created in InitializeComponent and owns the SVG image collection, so
            // disposing it also releases the images.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ribbon_Principal = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.ribbonPage_Principal = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.caltarixMenu_Navegacao = new BriveVan.Componentes.CALTARIXMenu_Navegacao();
            this.svgImageCollection = new DevExpress.Utils.SvgImageCollection(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.ribbon_Principal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageCollection)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbon_Principal
            // 
            this.ribbon_Principal.ExpandCollapseItem.Id = 0;
            this.ribbon_Principal.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbon_Principal.ExpandCollapseItem});
            this.ribbon_Principal.Location = new System.Drawing.Point(0, 0);
            this.ribbon_Principal.MaxItemId = 1;
            this.ribbon_Principal.Name = "ribbon_Principal";
            this.ribbon_Principal.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage_Principal});
            this.ribbon_Principal.Size = new System.Drawing.Size(860, 158);
            this.ribbon_Principal.StatusBar = this.ribbonStatusBar;
            // 
            // ribbonPage_Principal
            // 
            this.ribbonPage_Principal.Name = "ribbonPage_Principal";
            this.ribbonPage_Principal.Text = "Principal";
            // 
            // ribbonStatusBar
            // 
            this.ribbonStatusBar.Location = new System.Drawing.Point(0, 448);
            this.ribbonStatusBar.Name = "ribbonStatusBar";
            this.ribbonStatusBar.Ribbon = this.ribbon_Principal;
            this.ribbonStatusBar.Size = new System.Drawing.Size(860, 24);
            // 
            // caltarixMenu_Navegacao
            // 
            this.caltarixMenu_Navegacao.Dock = System.Windows.Forms.DockStyle.Fill;
            this.caltarixMenu_Navegacao.Location = new System.Drawing.Point(0, 158);
            this.caltarixMenu_Navegacao.Name = "caltarixMenu_Navegacao";
            this.caltarixMenu_Navegacao.Size = new System.Drawing.Size(860, 290);
            this.caltarixMenu_Navegacao.TabIndex = 7;
            // 
            // svgImageCollection
            // 
            this.svgImageCollection.Add("bo_security_permission", "image://svgimages/business objects/bo_security_permission.svg");
            this.svgImageCollection.Add("deferred", "image://svgimages/outlook inspired/deferred.svg");
            // 
            // frmLiberacao_Asalreraa
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(860, 472);
            this.Controls.Add(this.caltarixMenu_Navegacao);
            this.Controls.Add(this.ribbon_Principal);
            this.Controls.Add(this.ribbonStatusBar);
            this.Name = "frmLiberacao_Asalreraa";
            this.Ribbon = this.ribbon_Principal;
            this.StatusBar = this.ribbonStatusBar;
            this.Text = "Liberação de Bloqueios Assíncronos";
            ((System.ComponentModel.ISupportInitialize)(this.ribbon_Principal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageCollection)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
