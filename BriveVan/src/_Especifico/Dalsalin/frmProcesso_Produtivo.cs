/*
 * Hosts four production-process user controls in a navigation menu under one ribbon page. The
 * constructor subscribes to the menu's selection event before Inicializar_Componentes fills the
 * menu and selects the reception control. On each selection the chosen control builds its ribbon
 * items on the shared ribbonPage_Principal. It then loads its data, except the label kardex
 * control, which only takes focus.
 */
using BriveVan.Componentes.Extensoes;
using DevExpress.Utils;
using DevExpress.Utils.Svg;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BriveVan._Especifico.Dalsalin
{
    public class frmProcesso_Produtivo : RibbonForm
    {
        private RibbonControl ribbon_Principal;
        private RibbonPage ribbonPage_Principal;
        private RibbonStatusBar ribbonStatusBar;
        private BriveVan.Componentes.CALTARIXMenu_Navegacao caltarixMenu_Navegacao;
        private SvgImageCollection svgImageCollection;
        /// <summary>
        /// The four controls are created once with the form and reused on every selection.
        /// </summary>
        private uscProcesso_Produtivo_Recepcao myUscProcesso_Produtivo_Recepcao = new uscProcesso_Produtivo_Recepcao();
        private uscProcesso_Produtivo_Fluxo myUscProcesso_Produtivo_Fluxo = new uscProcesso_Produtivo_Fluxo();
        private uscProcesso_Produtivo_Romaneio myUscProcesso_Produtivo_Romaneio = new uscProcesso_Produtivo_Romaneio();
        private uscProcesso_Produtivo_Etiq_Kardex myUscProcesso_Produtivo_Etiq_Kardex = new uscProcesso_Produtivo_Etiq_Kardex();
        private IContainer components = null;

        public frmProcesso_Produtivo()
        {
            InitializeComponent();

            // Subscribed before Inicializar_Componentes, which calls CALTARIX_Selecionar_Item.
            caltarixMenu_Navegacao.CALTARIX_Selecionar += CaltarixMenu_Navegacao_CALTARIX_Selecionar;
            Inicializar_Componentes();
        }

        private void Inicializar_Componentes()
        {
            // Items are added between BeginUpdate and EndUpdate. Each icon is rendered at 20x20
            // from svgImageCollection, so every key used here must have been added in
            // InitializeComponent.
            caltarixMenu_Navegacao.CALTARIX_BeginUpdate();
            caltarixMenu_Navegacao.CALTARIX_Adicionar_Grupo("Opções");
            caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Recepção", myUscProcesso_Produtivo_Recepcao, CALTARIX.Resources.Icones_16.Vazio.CALTARIX_FromSVG(svgImageCollection["clip"], 20, 20));
            caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Processo Produtivo", myUscProcesso_Produtivo_Fluxo, CALTARIX.Resources.Icones_16.Vazio.CALTARIX_FromSVG(svgImageCollection["bo_organization"], 20, 20));            
            caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Kardex de Etiqueta", myUscProcesso_Produtivo_Etiq_Kardex, CALTARIX.Resources.Icones_16.Vazio.CALTARIX_FromSVG(svgImageCollection["barcodeshowtext"], 20, 20));
            caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Romaneios", myUscProcesso_Produtivo_Romaneio, CALTARIX.Resources.Icones_16.Vazio.CALTARIX_FromSVG(svgImageCollection["bo_vendor"], 20, 20));
            caltarixMenu_Navegacao.CALTARIX_EndUpdate();

            caltarixMenu_Navegacao.CALTARIX_Selecionar_Item(myUscProcesso_Produtivo_Recepcao);
            caltarixMenu_Navegacao.CALTARIX_Exibir_Menu = true;
            caltarixMenu_Navegacao.CALTARIX_Exibir_Titulo = true;

            // Hidden here even though InitializeComponent attaches it to the ribbon and the form.
            ribbonStatusBar.Visible = false;
        }

        /// <summary>
        /// Dispatches on the concrete control type, and every branch passes the same
        /// ribbonPage_Principal. The kardex branch calls Focus instead of Carregar. A control of
        /// any other type is ignored.
        /// </summary>
        private void CaltarixMenu_Navegacao_CALTARIX_Selecionar(Object sender, BriveVan.Componentes.CALTARIXMenu_Navegacao_SelecionarEventArgs e)
        {
            if (e.Controle is uscProcesso_Produtivo_Recepcao)
            {
                ((uscProcesso_Produtivo_Recepcao)e.Controle).Criar_Ribbon(ribbonPage_Principal);
                ((uscProcesso_Produtivo_Recepcao)e.Controle).Carregar();
            }
            else if (e.Controle is uscProcesso_Produtivo_Fluxo)
            {
                ((uscProcesso_Produtivo_Fluxo)e.Controle).Criar_Ribbon(ribbonPage_Principal);
                ((uscProcesso_Produtivo_Fluxo)e.Controle).Carregar();
            }
            else if (e.Controle is uscProcesso_Produtivo_Romaneio)
            {
                ((uscProcesso_Produtivo_Romaneio)e.Controle).Criar_Ribbon(ribbonPage_Principal);
                ((uscProcesso_Produtivo_Romaneio)e.Controle).Carregar();
            }
            else if (e.Controle is uscProcesso_Produtivo_Etiq_Kardex)
            {
                ((uscProcesso_Produtivo_Etiq_Kardex)e.Controle).Criar_Ribbon(ribbonPage_Principal);
                ((uscProcesso_Produtivo_Etiq_Kardex)e.Controle).Focus();
            }

        }

        /// <summary>
        /// components owns svgImageCollection, which was created with it as its container.
        /// </summary>
        protected override void Dispose(Boolean disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-style setup: BeginInit/EndInit and SuspendLayout/ResumeLayout bracket the
        /// property changes. The SVG keys registered here are the ones Inicializar_Componentes
        /// looks up.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ribbon_Principal = new RibbonControl();
            ribbonPage_Principal = new RibbonPage();
            ribbonStatusBar = new RibbonStatusBar();
            caltarixMenu_Navegacao = new BriveVan.Componentes.CALTARIXMenu_Navegacao();
            svgImageCollection = new SvgImageCollection(components);
            ((ISupportInitialize)ribbon_Principal).BeginInit();
            ((ISupportInitialize)svgImageCollection).BeginInit();
            SuspendLayout();
            //
            // ribbon_Principal
            //
            ribbon_Principal.ExpandCollapseItem.Id = 0;
            ribbon_Principal.Items.AddRange(new BarItem[] { ribbon_Principal.ExpandCollapseItem });
            ribbon_Principal.Location = new Point(0, 0);
            ribbon_Principal.MaxItemId = 1;
            ribbon_Principal.Name = "ribbon_Principal";
            ribbon_Principal.Pages.AddRange(new RibbonPage[] { ribbonPage_Principal });
            ribbon_Principal.Size = new Size(860, 158);
            ribbon_Principal.StatusBar = ribbonStatusBar;
            //
            // ribbonPage_Principal
            //
            ribbonPage_Principal.Name = "ribbonPage_Principal";
            ribbonPage_Principal.Text = "Principal";
            //
            // ribbonStatusBar
            //
            ribbonStatusBar.Location = new Point(0, 448);
            ribbonStatusBar.Name = "ribbonStatusBar";
            ribbonStatusBar.Ribbon = ribbon_Principal;
            ribbonStatusBar.Size = new Size(860, 24);
            //
            // caltarixMenu_Navegacao
            //
            caltarixMenu_Navegacao.Dock = DockStyle.Fill;
            caltarixMenu_Navegacao.Location = new Point(0, 158);
            caltarixMenu_Navegacao.Name = "caltarixMenu_Navegacao";
            caltarixMenu_Navegacao.Size = new Size(860, 290);
            caltarixMenu_Navegacao.TabIndex = 7;
            //
            // svgImageCollection
            //
            svgImageCollection.Add("clip", "image://svgimages/dashboards/clip.svg");
            svgImageCollection.Add("bo_product", "image://svgimages/business objects/bo_product.svg");
            svgImageCollection.Add("bo_organization", "image://svgimages/business objects/bo_organization.svg");
            svgImageCollection.Add("bo_vendor", "image://svgimages/business objects/bo_vendor.svg");
            svgImageCollection.Add("barcodeshowtext", "image://svgimages/reports/barcodeshowtext.svg");
            //
            // frmProcesso_Produtivo
            //
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(860, 472);
            Controls.Add(caltarixMenu_Navegacao);
            Controls.Add(ribbonStatusBar);
            Controls.Add(ribbon_Principal);
            Name = "frmProcesso_Produtivo";
            Ribbon = ribbon_Principal;
            StatusBar = ribbonStatusBar;
            Text = "Processo Produtivo - Dalsalin";
            ((ISupportInitialize)ribbon_Principal).EndInit();
            ((ISupportInitialize)svgImageCollection).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
