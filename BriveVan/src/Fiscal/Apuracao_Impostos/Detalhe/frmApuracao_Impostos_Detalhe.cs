/*
 * Builds a detail window for one tax assessment record identified by its numeric id, using a
 * navigation menu whose items are user controls. The constructor stores the id, hooks the menu's
 * selection event and then fills the menu. A fixed "Listagens" group holds the Documentos and
 * Itens controls, which are created with the form and loaded only when selected. An "Impostos"
 * group then gets one control per tax whose flag column is true in the record's row, and each of
 * these is loaded at once. Carregar puts the id into the window title.
 */
using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace BriveVan.Fiscal.Apuracao_Impostos.Detalhe
{
    #region Formulário
    public class frmApuracao_Impostos_Detalhe : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        #region Variáveis Locais
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbon_Principal;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage_Principal;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
        private BriveVan.Componentes.CALTARIXMenu_Navegacao caltarixMenu_Navegacao;
        private DevExpress.Utils.SvgImageCollection svgImageCollection;
        #endregion

        #region Variáveis Globais
        /// <summary>
        /// Holds int.MinValue until the constructor assigns the id passed in; every query and child
        /// load reads it from here.
        /// </summary>
        private int myApimp_id = int.MinValue;
        #endregion

        #region Controles
        /// <summary>
        /// Both listing controls are created once per form and reused, so each selection of them
        /// calls their Criar_Ribbon and Carregar again with the same id.
        /// </summary>
        BriveVan.Fiscal.Apuracao_Impostos.Detalhe.uscApuracao_Impostos_Detalhe_Documentos myUscApuracao_Impostos_Detalhe_Documentos = new BriveVan.Fiscal.Apuracao_Impostos.Detalhe.uscApuracao_Impostos_Detalhe_Documentos();
        BriveVan.Fiscal.Apuracao_Impostos.Detalhe.uscApuracao_Impostos_Detalhe_Itens myUscApuracao_Impostos_Detalhe_Itens = new BriveVan.Fiscal.Apuracao_Impostos.Detalhe.uscApuracao_Impostos_Detalhe_Itens();
        #endregion

        #region Funções
        public frmApuracao_Impostos_Detalhe(int iApimp_id)
        {
            InitializeComponent();
            myApimp_id = iApimp_id;

            // The handler is attached before Inicializar_Componentes, which ends by selecting the
            // Documentos item.
            caltarixMenu_Navegacao.CALTARIX_Selecionar += CaltarixMenu_Navegacao_CALTARIX_Selecionar;

            Inicializar_Componentes();
        }

        private void Inicializar_Componentes()
        {
            // The BeginUpdate and EndUpdate calls bracket every group and item addition below.
            caltarixMenu_Navegacao.CALTARIX_BeginUpdate();

            caltarixMenu_Navegacao.CALTARIX_Adicionar_Grupo("Listagens", null, true);
            // The keys "multipledocuments", "singlepageview" and "currency" must match the names
            // added to svgImageCollection in InitializeComponent.
            caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Documentos", myUscApuracao_Impostos_Detalhe_Documentos, svgImageCollection["multipledocuments"].CALTARIX_GetImage(20, 20));
            caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Itens", myUscApuracao_Impostos_Detalhe_Itens, svgImageCollection["singlepageview"].CALTARIX_GetImage(20, 20));

            CALTARIX.ConexaoSqlClient caltarixConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

            // Reads the single Apuracao_Impostos row for this id, and only to learn which tax
            // flags are set.
            System.Data.DataSet objDataSet = caltarixConexao.Carregar_DataSet(string.Format("SELECT * FROM Apuracao_Impostos WHERE apimp_id = {0}", myApimp_id));

            // When no row matches, the Impostos group is never added and the menu holds only
            // Documentos and Itens.
            if (objDataSet.Tables[0].Rows.Count > 0)
            {
                System.Data.DataRow objDataRow = objDataSet.Tables[0].Rows[0];

                caltarixMenu_Navegacao.CALTARIX_Adicionar_Grupo("Impostos", null, true);

                // Convert.ToBoolean throws on DBNull, so each flag column must hold a value. Each
                // true flag adds its own control, loaded straight away with the tax code, in this
                // fixed order: for example, with only apimp_icms and apimp_cofins true the group
                // lists ICMS, then COFINS.
                if (System.Convert.ToBoolean(objDataRow["apimp_icms"]))
                {
                    BriveVan.Fiscal.Apuracao_Impostos.Detalhe.uscApuracao_Impostos_Detalhe_Tributo myUscApuracao_Impostos_Datalhe_Tributo = new BriveVan.Fiscal.Apuracao_Impostos.Detalhe.uscApuracao_Impostos_Detalhe_Tributo();
                    myUscApuracao_Impostos_Datalhe_Tributo.Carregar(myApimp_id, "ICMS");
                    caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("ICMS", myUscApuracao_Impostos_Datalhe_Tributo, svgImageCollection["currency"].CALTARIX_GetImage(20, 20));
                }

                if (System.Convert.ToBoolean(objDataRow["apimp_pis"]))
                {
                    BriveVan.Fiscal.Apuracao_Impostos.Detalhe.uscApuracao_Impostos_Detalhe_Tributo myUscApuracao_Impostos_Datalhe_Tributo = new BriveVan.Fiscal.Apuracao_Impostos.Detalhe.uscApuracao_Impostos_Detalhe_Tributo();
                    myUscApuracao_Impostos_Datalhe_Tributo.Carregar(myApimp_id, "PIS");
                    caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("PIS", myUscApuracao_Impostos_Datalhe_Tributo, svgImageCollection["currency"].CALTARIX_GetImage(20, 20));
                }

                if (System.Convert.ToBoolean(objDataRow["apimp_cofins"]))
                {
                    BriveVan.Fiscal.Apuracao_Impostos.Detalhe.uscApuracao_Impostos_Detalhe_Tributo myUscApuracao_Impostos_Datalhe_Tributo = new BriveVan.Fiscal.Apuracao_Impostos.Detalhe.uscApuracao_Impostos_Detalhe_Tributo();
                    myUscApuracao_Impostos_Datalhe_Tributo.Carregar(myApimp_id, "COFINS");
                    caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("COFINS", myUscApuracao_Impostos_Datalhe_Tributo, svgImageCollection["currency"].CALTARIX_GetImage(20, 20));
                }

                if (System.Convert.ToBoolean(objDataRow["apimp_ipi"]))
                {
                    BriveVan.Fiscal.Apuracao_Impostos.Detalhe.uscApuracao_Impostos_Detalhe_Tributo myUscApuracao_Impostos_Datalhe_Tributo = new BriveVan.Fiscal.Apuracao_Impostos.Detalhe.uscApuracao_Impostos_Detalhe_Tributo();
                    myUscApuracao_Impostos_Datalhe_Tributo.Carregar(myApimp_id, "IPI");
                    caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("IPI", myUscApuracao_Impostos_Datalhe_Tributo, svgImageCollection["currency"].CALTARIX_GetImage(20, 20));
                }

                if (System.Convert.ToBoolean(objDataRow["apimp_ibs"]))
                {
                    BriveVan.Fiscal.Apuracao_Impostos.Detalhe.uscApuracao_Impostos_Detalhe_Tributo myUscApuracao_Impostos_Datalhe_Tributo = new BriveVan.Fiscal.Apuracao_Impostos.Detalhe.uscApuracao_Impostos_Detalhe_Tributo();
                    myUscApuracao_Impostos_Datalhe_Tributo.Carregar(myApimp_id, "IBS");
                    caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("IBS", myUscApuracao_Impostos_Datalhe_Tributo, svgImageCollection["currency"].CALTARIX_GetImage(20, 20));
                }

                if (System.Convert.ToBoolean(objDataRow["apimp_cbs"]))
                {
                    BriveVan.Fiscal.Apuracao_Impostos.Detalhe.uscApuracao_Impostos_Detalhe_Tributo myUscApuracao_Impostos_Datalhe_Tributo = new BriveVan.Fiscal.Apuracao_Impostos.Detalhe.uscApuracao_Impostos_Detalhe_Tributo();
                    myUscApuracao_Impostos_Datalhe_Tributo.Carregar(myApimp_id, "CBS");
                    caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("CBS", myUscApuracao_Impostos_Datalhe_Tributo, svgImageCollection["currency"].CALTARIX_GetImage(20, 20));
                }
            }

            // The connection is closed only here, after the row and all flags have been read.
            caltarixConexao.Fechar();

            caltarixMenu_Navegacao.CALTARIX_EndUpdate();
            // Documentos is the panel selected when the form opens.
            caltarixMenu_Navegacao.CALTARIX_Selecionar_Item(myUscApuracao_Impostos_Detalhe_Documentos);
            caltarixMenu_Navegacao.CALTARIX_Exibir_Menu = true;
            caltarixMenu_Navegacao.CALTARIX_Exibir_Titulo = true;
            ribbonStatusBar.Visible = false;
        }

        /// <summary>
        /// Matches only the Documentos and Itens types, building their ribbon on the shared page
        /// before loading data. Controls of any other type pass through this handler untouched.
        /// </summary>
        private void CaltarixMenu_Navegacao_CALTARIX_Selecionar(object sender, BriveVan.Componentes.CALTARIXMenu_Navegacao_SelecionarEventArgs e)
        {
            if (e.Controle is BriveVan.Fiscal.Apuracao_Impostos.Detalhe.uscApuracao_Impostos_Detalhe_Documentos)
            {
                ((BriveVan.Fiscal.Apuracao_Impostos.Detalhe.uscApuracao_Impostos_Detalhe_Documentos)e.Controle).Criar_Ribbon(ribbonPage_Principal);
                ((BriveVan.Fiscal.Apuracao_Impostos.Detalhe.uscApuracao_Impostos_Detalhe_Documentos)e.Controle).Carregar(myApimp_id);
            }
            else if (e.Controle is BriveVan.Fiscal.Apuracao_Impostos.Detalhe.uscApuracao_Impostos_Detalhe_Itens)
            {
                ((BriveVan.Fiscal.Apuracao_Impostos.Detalhe.uscApuracao_Impostos_Detalhe_Itens)e.Controle).Criar_Ribbon(ribbonPage_Principal);
                ((BriveVan.Fiscal.Apuracao_Impostos.Detalhe.uscApuracao_Impostos_Detalhe_Itens)e.Controle).Carregar(myApimp_id);
            }
        }

        /// <summary>
        /// The designer title holds a {0} placeholder, so an id of 57 gives "Impostos Apuração ID
        /// 57". A second call leaves the title unchanged because the placeholder is already gone.
        /// </summary>
        public void Carregar()
        {
            this.Text = string.Format(this.Text, myApimp_id);
        }
        #endregion

        #region Padrão
        /// <summary>
        /// Disposes the components container, which owns svgImageCollection, before the base form
        /// cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The menu fills the area between the ribbon and the status bar, and the
        /// title's {0} is left for Carregar.
        /// </summary>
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
            this.svgImageCollection.Add("multipledocuments", "image://svgimages/spreadsheet/multipledocuments.svg");
            this.svgImageCollection.Add("singlepageview", "image://svgimages/pdf viewer/singlepageview.svg");
            this.svgImageCollection.Add("currency", "image://svgimages/dashboards/currency.svg");
            // 
            // frmApuracao_Impostos_Detalhe
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(860, 472);
            this.Controls.Add(this.caltarixMenu_Navegacao);
            this.Controls.Add(this.ribbonStatusBar);
            this.Controls.Add(this.ribbon_Principal);
            this.Name = "frmApuracao_Impostos_Detalhe";
            this.Ribbon = this.ribbon_Principal;
            this.StatusBar = this.ribbonStatusBar;
            this.Text = "Impostos Apuração ID {0}";
            ((System.ComponentModel.ISupportInitialize)(this.ribbon_Principal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageCollection)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
    #endregion
}
