/*
 * Shows the detail screen of an inventory count: a ribbon on top and a navigation menu whose two
 * items each show a user control. The constructor fills the menu and hooks its selection event.
 * Carregar then reloads the inventory from the database by key, titles the window and picks which
 * item to show, depending on whether the count has a final date. When an item is selected, its
 * control adds its ribbon groups to the shared page and loads itself.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Svg;
using DevExpress.XtraBars.Navigation;
using DevExpress.XtraBars.Ribbon;
using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.CALTARIXErro;
using BriveVan.Objetos.Inventario;

namespace BriveVan.Estoque.Manutencao_Inventario.Contagem.Detalhes
{
    /// <summary>
    /// Form de detalhe da contagem do inventário: menu de navegação com os itens
    /// lançados e a apuração de diferenças.
    /// </summary>
    public class frmContagem_Detalhe : RibbonForm
    {
        /// <summary>
        /// Instance reloaded by Carregar, of which only Pkey comes from the caller; null until
        /// Carregar has run.
        /// </summary>
        private Objetos.Inventario.clsInventario myInventario;
        private Componentes.CALTARIXMenu_Navegacao caltarixMenu_Navegacao;
        private SvgImageCollection svgImageCollection;
        /// <summary>
        /// Element of the differences item, kept so Carregar can hide it once the count has a final
        /// date.
        /// </summary>
        private DevExpress.XtraBars.Navigation.AccordionControlElement myAccordionControlElement_Diferenca_EmAberto;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbon_Principal;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage_Principal;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;

        //***

        private uscContagem_Detalhe_Itens myUscContagem_Detalhe_Itens = new uscContagem_Detalhe_Itens();
        private uscContagem_Detalhe_Diferenca_EmAberto myUscContagem_Detalhe_Diferenca_EmAberto = new uscContagem_Detalhe_Diferenca_EmAberto();

        //***

        private IContainer components = null;
        public frmContagem_Detalhe()
        {
            InitializeComponent();

            // Subscribed before the menu is filled, so the handler is in place for every later
            // selection.
            caltarixMenu_Navegacao.CALTARIX_Selecionar += new EventHandler<Componentes.CALTARIXMenu_Navegacao_SelecionarEventArgs>(CaltarixMenu_Navegacao_CALTARIX_Selecionar);
            Inicializar_Componentes();
        }

        private void Inicializar_Componentes()
        {
            // Adding the group and both items is wrapped in Begin/EndUpdate so the menu takes the
            // changes as one batch.
            caltarixMenu_Navegacao.CALTARIX_BeginUpdate();
            caltarixMenu_Navegacao.CALTARIX_Adicionar_Grupo("Opções", null, true);
            // The image keys must match the names added to svgImageCollection in
            // InitializeComponent; images are taken at 20x20.
            caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Itens Lançados", myUscContagem_Detalhe_Itens, svgImageCollection["listnumbers_righttoleft"].CALTARIX_GetImage(20, 20));
            myAccordionControlElement_Diferenca_EmAberto = caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Apurar Diferenças", myUscContagem_Detalhe_Diferenca_EmAberto, svgImageCollection["weather_lightning"].CALTARIX_GetImage(20, 20));
            caltarixMenu_Navegacao.CALTARIX_EndUpdate();

            caltarixMenu_Navegacao.CALTARIX_Exibir_Menu = true;
            caltarixMenu_Navegacao.CALTARIX_Exibir_Titulo = false;
            
            ribbonStatusBar.Visible = false;            
        }

        /// <summary>
        /// The chosen control first adds its groups to ribbonPage_Principal and then loads its
        /// data.
        /// </summary>
        private void CaltarixMenu_Navegacao_CALTARIX_Selecionar(object sender, Componentes.CALTARIXMenu_Navegacao_SelecionarEventArgs e)
        {
            // The differences control receives its inventory through its Inventario property, set
            // in Carregar, so it loads without an argument. The itens control gets myInventario
            // directly, which is only set once Carregar has run.
            if (e.Controle is uscContagem_Detalhe_Diferenca_EmAberto)
            {
                ((uscContagem_Detalhe_Diferenca_EmAberto)e.Controle).Criar_Ribbon(ribbonPage_Principal);
                ((uscContagem_Detalhe_Diferenca_EmAberto)e.Controle).Carregar();
            }
            else if (e.Controle is uscContagem_Detalhe_Itens)
            {
                ((uscContagem_Detalhe_Itens)e.Controle).Criar_Ribbon(ribbonPage_Principal);
                ((uscContagem_Detalhe_Itens)e.Controle).Carregar(myInventario);
                
            }  
            
        }

        //***

        /// <summary>
        /// Carrega o inventário informado, atualiza o título e exibe a apuração
        /// de diferenças apenas enquanto a contagem não foi finalizada.
        /// </summary>
        /// <param name="inventario"></param>
        public void Carregar(Objetos.Inventario.clsInventario inventario)
        {
            // Declared outside try so finally can still reach it when loading fails.
            CALTARIX.ConexaoSqlClient objGBD = null;

            try
            {
                objGBD = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                // Only the key is taken from the argument, so all shown data comes from the
                // database through this session and connection.
                myInventario = new Objetos.Inventario.clsInventario(Util.Sessao.Sessao_Atual, objGBD);
                myInventario.Pkey = inventario.Pkey;
                myInventario.Carregar();

                // For example, ID 12 with description Geral gives the title "12: Geral".
                this.Text = string.Format("{0}: {1}", myInventario.ID, myInventario.Descricao);

                // DateTime.MinValue marks a count with no final date. The differences item is then
                // shown and selected; otherwise it is hidden and the launched items are selected.
                if (myInventario.Data_Final_Contagem == DateTime.MinValue)
                {
                    // Set before selecting, so the differences control already holds the inventory
                    // when it loads.
                    myUscContagem_Detalhe_Diferenca_EmAberto.Inventario = myInventario;
                    myAccordionControlElement_Diferenca_EmAberto.Visible = true;
                    caltarixMenu_Navegacao.CALTARIX_Selecionar_Item(myUscContagem_Detalhe_Diferenca_EmAberto);
                }
                else
                {
                    myAccordionControlElement_Diferenca_EmAberto.Visible = false;
                    caltarixMenu_Navegacao.CALTARIX_Selecionar_Item(myUscContagem_Detalhe_Itens);
                }

            }
            catch (Exception erro)
            {
                Componentes.CALTARIXErro.caltarixErro caltarix_erro = new Componentes.CALTARIXErro.caltarixErro();
                caltarix_erro.CALTARIX_Processar_Erro(erro, this);
            }
            finally
            {
                if (objGBD != null)
                {
                    // The null check covers a failing connection constructor, and the state check
                    // skips Fechar on a connection that is not open.
                    if (objGBD.Estado_Conexao == ConnectionState.Open)
                        objGBD.Fechar();
                }
            }
        }

        //***

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            ribbon_Principal = new DevExpress.XtraBars.Ribbon.RibbonControl();
            ribbonPage_Principal = new DevExpress.XtraBars.Ribbon.RibbonPage();
            ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            caltarixMenu_Navegacao = new Componentes.CALTARIXMenu_Navegacao();
            svgImageCollection = new DevExpress.Utils.SvgImageCollection(components);
            ((System.ComponentModel.ISupportInitialize)ribbon_Principal).BeginInit();
            ((System.ComponentModel.ISupportInitialize)svgImageCollection).BeginInit();
            SuspendLayout();
            // 
            // ribbon_Principal
            // 
            ribbon_Principal.ExpandCollapseItem.Id = 0;
            ribbon_Principal.Items.AddRange(new DevExpress.XtraBars.BarItem[] { ribbon_Principal.ExpandCollapseItem });
            ribbon_Principal.Location = new System.Drawing.Point(0, 0);
            ribbon_Principal.MaxItemId = 1;
            ribbon_Principal.Name = "ribbon_Principal";
            ribbon_Principal.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] { ribbonPage_Principal });
            ribbon_Principal.Size = new System.Drawing.Size(860, 158);
            ribbon_Principal.StatusBar = ribbonStatusBar;
            // 
            // ribbonPage_Principal
            // 
            ribbonPage_Principal.Name = "ribbonPage_Principal";
            ribbonPage_Principal.Text = "Principal";
            // 
            // ribbonStatusBar
            // 
            ribbonStatusBar.Location = new System.Drawing.Point(0, 448);
            ribbonStatusBar.Name = "ribbonStatusBar";
            ribbonStatusBar.Ribbon = ribbon_Principal;
            ribbonStatusBar.Size = new System.Drawing.Size(860, 24);
            // 
            // caltarixMenu_Navegacao
            // 
            caltarixMenu_Navegacao.Dock = System.Windows.Forms.DockStyle.Fill;
            caltarixMenu_Navegacao.Location = new System.Drawing.Point(0, 158);
            caltarixMenu_Navegacao.Name = "caltarixMenu_Navegacao";
            caltarixMenu_Navegacao.Size = new System.Drawing.Size(860, 290);
            caltarixMenu_Navegacao.TabIndex = 7;
            // 
            // svgImageCollection
            // 
            svgImageCollection.Add("weather_lightning", "image://svgimages/icon builder/weather_lightning.svg");
            svgImageCollection.Add("listnumbers_righttoleft", "image://svgimages/format/listnumbers_righttoleft.svg");
            // 
            // frmContagem_Detalhe
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(860, 472);
            Controls.Add(caltarixMenu_Navegacao);
            Controls.Add(ribbonStatusBar);
            Controls.Add(ribbon_Principal);
            Name = "frmContagem_Detalhe";
            Ribbon = ribbon_Principal;
            StatusBar = ribbonStatusBar;
            Text = "Inventário: {0}";            
            ((System.ComponentModel.ISupportInitialize)ribbon_Principal).EndInit();
            ((System.ComponentModel.ISupportInitialize)svgImageCollection).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion
    }
}
