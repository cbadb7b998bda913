/*
 * Shows a contacts maintenance window whose navigation menu offers five views, each an instance of
 * one grid control tied to a contact link type. Picking a menu item, or a refresh raised by any of
 * the five controls, goes through one handler. That handler runs the load stored procedure, builds
 * the chosen control's ribbon on the main page and hands the control the DataSet along with the
 * shared filter object. The constructor wires every event before the first item is selected.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using BriveVan.Componentes;
using BriveVan.Objetos;
using CALTARIX;
using System.Data;

namespace BriveVan.CRM.Manutencao_Contatos
{
    /// <summary>
    /// Ribbon form hosting the navigation menu; the designer fields below are created in
    /// InitializeComponent.
    /// </summary>
    public class frmManutencao_Contatos : RibbonForm
    {
        RibbonControl ribbon_Principal;
        RibbonPage ribbonPage_Principal;
        RibbonStatusBar ribbonStatusBar;
        CALTARIXMenu_Navegacao caltarixMenu_Navegacao_Contatos;

        /// <summary>
        /// One instance per menu item; Inicializar_Componentes gives each a Tag naming its link
        /// type.
        /// </summary>
        uscManutencao_Contatos_Sintetico myManutencao_Contatos_Sintetico_Todos = new();
        uscManutencao_Contatos_Sintetico myManutencao_Contatos_Sintetico_Avulso = new();
        uscManutencao_Contatos_Sintetico myManutencao_Contatos_Sintetico_Cliente = new();
        uscManutencao_Contatos_Sintetico myManutencao_Contatos_Sintetico_Fornecedor = new();
        uscManutencao_Contatos_Sintetico myManutencao_Contatos_Sintetico_Transportadora = new();

        /// <summary>
        /// Filter state shared by all five views; refresh requests replace it and each selection
        /// rewrites its link type.
        /// </summary>
        CALTARIX_Atualizar_Grid_EventArgs myFiltros = new();

        System.ComponentModel.IContainer components = null;

        public frmManutencao_Contatos()
        {
            InitializeComponent();

            // Subscribed before Inicializar_Componentes, because CALTARIX_Selecionar_Item there
            // can already raise the selection and load data.
            caltarixMenu_Navegacao_Contatos.CALTARIX_Selecionar += CaltarixMenu_Navegacao_Contatos_CALTARIX_Selecionar;

            // All five controls share one handler, which tells them apart only by the sender's
            // Tag.
            myManutencao_Contatos_Sintetico_Todos.CALTARIX_Atualizar_Grid += MyManutencao_Contatos_Sintetico_CALTARIX_Atualizar_Grid;
            myManutencao_Contatos_Sintetico_Avulso.CALTARIX_Atualizar_Grid += MyManutencao_Contatos_Sintetico_CALTARIX_Atualizar_Grid;
            myManutencao_Contatos_Sintetico_Cliente.CALTARIX_Atualizar_Grid += MyManutencao_Contatos_Sintetico_CALTARIX_Atualizar_Grid;
            myManutencao_Contatos_Sintetico_Fornecedor.CALTARIX_Atualizar_Grid += MyManutencao_Contatos_Sintetico_CALTARIX_Atualizar_Grid;
            myManutencao_Contatos_Sintetico_Transportadora.CALTARIX_Atualizar_Grid += MyManutencao_Contatos_Sintetico_CALTARIX_Atualizar_Grid;

            Inicializar_Componentes();
        }

        private void MyManutencao_Contatos_Sintetico_CALTARIX_Atualizar_Grid(object sender, CALTARIX_Atualizar_Grid_EventArgs e)
        {
            // The incoming filters become the current ones, but the link type is still taken from
            // the sender's Tag in the selection handler.
            myFiltros = e;
            CALTARIXMenu_Navegacao_SelecionarEventArgs myEventArgs = new();
            // A sender that is not a Control becomes null here, so the handler loads data but
            // updates no view.
            myEventArgs.Controle = sender as Control;

            CaltarixMenu_Navegacao_Contatos_CALTARIX_Selecionar(this, myEventArgs);
        }

        private void Inicializar_Componentes()
        {
            // Tag holds the enum's integer as text; the selection handler converts it back, so the
            // Cliente control's Tag always maps to eVinculo_Contatos.Cliente.
            myManutencao_Contatos_Sintetico_Todos.Tag = Convert.ToInt32(CALTARIX_Atualizar_Grid_EventArgs.eVinculo_Contatos.Todos).ToString();
            myManutencao_Contatos_Sintetico_Avulso.Tag = Convert.ToInt32(CALTARIX_Atualizar_Grid_EventArgs.eVinculo_Contatos.Avulso).ToString();
            myManutencao_Contatos_Sintetico_Cliente.Tag = Convert.ToInt32(CALTARIX_Atualizar_Grid_EventArgs.eVinculo_Contatos.Cliente).ToString();
            myManutencao_Contatos_Sintetico_Fornecedor.Tag = Convert.ToInt32(CALTARIX_Atualizar_Grid_EventArgs.eVinculo_Contatos.Fornecedor).ToString();
            myManutencao_Contatos_Sintetico_Transportadora.Tag = Convert.ToInt32(CALTARIX_Atualizar_Grid_EventArgs.eVinculo_Contatos.Transportadora).ToString();

            caltarixMenu_Navegacao_Contatos.CALTARIX_BeginUpdate();
            // Items are added between CALTARIX_BeginUpdate and CALTARIX_EndUpdate.
            caltarixMenu_Navegacao_Contatos.CALTARIX_Adicionar_Grupo("Meus Contatos");
            caltarixMenu_Navegacao_Contatos.CALTARIX_Adicionar_Item("Todos", myManutencao_Contatos_Sintetico_Todos);
            caltarixMenu_Navegacao_Contatos.CALTARIX_Adicionar_Item("Avulsos", myManutencao_Contatos_Sintetico_Avulso);
            caltarixMenu_Navegacao_Contatos.CALTARIX_Adicionar_Item("Clientes", myManutencao_Contatos_Sintetico_Cliente);
            caltarixMenu_Navegacao_Contatos.CALTARIX_Adicionar_Item("Fornecedores", myManutencao_Contatos_Sintetico_Fornecedor);
            caltarixMenu_Navegacao_Contatos.CALTARIX_Adicionar_Item("Transportadoras", myManutencao_Contatos_Sintetico_Transportadora);
            caltarixMenu_Navegacao_Contatos.CALTARIX_EndUpdate();

            myFiltros.Vinculo_Contatos = CALTARIX_Atualizar_Grid_EventArgs.eVinculo_Contatos.Todos;
            caltarixMenu_Navegacao_Contatos.CALTARIX_Selecionar_Item(myManutencao_Contatos_Sintetico_Todos);
            caltarixMenu_Navegacao_Contatos.CALTARIX_Exibir_Menu = true;
            caltarixMenu_Navegacao_Contatos.CALTARIX_Exibir_Titulo = true;
            ribbonStatusBar.Visible = false;
        }

        private void CaltarixMenu_Navegacao_Contatos_CALTARIX_Selecionar(object sender, CALTARIXMenu_Navegacao_SelecionarEventArgs e)
        {
            Util.Trabalho.Iniciar();
            // Runs on every selection, so switching views queries the database again instead of
            // reusing earlier rows.
            DataSet myRetorno = Carregar_Contatos();

            if (e.Controle is uscManutencao_Contatos_Sintetico myItem)
            {
                // The ribbon is built before the filters are set and the rows are loaded into the
                // chosen view.
                myItem.Criar_Ribbon(ribbonPage_Principal);
                myFiltros.Vinculo_Contatos = (CALTARIX_Atualizar_Grid_EventArgs.eVinculo_Contatos)Convert.ToInt32(e.Controle.Tag.ToString());
                myItem.Carregar(myRetorno, myFiltros);
            }

            Util.Trabalho.Descansar();
        }

        private DataSet Carregar_Contatos()
        {
            // Opens a connection with the logged-on user's connection string and runs the
            // procedure with no parameters added here.
            ConexaoSqlClient myConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            Stored_Procedure mySP = new Stored_Procedure("sp_frmManutencao_Contatos_Carregar_Contatos");

            myConexao.Carregar_Stored_Procedure(mySP);

            // The connection is closed before returning; the caller reads the result only from the
            // procedure's Retorno_DataSet.
            myConexao.Fechar();

            return mySP.Retorno_DataSet;
        }

        /// <summary>
        /// Disposes the designer container only when called from Dispose and the container exists,
        /// then defers to the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the ribbon is 158 pixels tall at the top, the menu fills the middle and
        /// the status bar sits at the bottom, hidden later by Inicializar_Componentes.
        /// </summary>
        private void InitializeComponent()
        {
            this.ribbon_Principal = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.ribbonPage_Principal = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.caltarixMenu_Navegacao_Contatos = new BriveVan.Componentes.CALTARIXMenu_Navegacao();
            ((System.ComponentModel.ISupportInitialize)(this.ribbon_Principal)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbon_Principal
            // 
            this.ribbon_Principal.ExpandCollapseItem.Id = 0;
            this.ribbon_Principal.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbon_Principal.ExpandCollapseItem,
            this.ribbon_Principal.SearchEditItem});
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
            // caltarixMenu_Navegacao_Contatos
            // 
            this.caltarixMenu_Navegacao_Contatos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.caltarixMenu_Navegacao_Contatos.Location = new System.Drawing.Point(0, 158);
            this.caltarixMenu_Navegacao_Contatos.Name = "caltarixMenu_Navegacao_Contatos";
            this.caltarixMenu_Navegacao_Contatos.Size = new System.Drawing.Size(860, 290);
            this.caltarixMenu_Navegacao_Contatos.TabIndex = 7;
            // 
            // frmManutencao_Contatos
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(860, 472);
            this.Controls.Add(this.caltarixMenu_Navegacao_Contatos);
            this.Controls.Add(this.ribbonStatusBar);
            this.Controls.Add(this.ribbon_Principal);
            this.Name = "frmManutencao_Contatos";
            this.Ribbon = this.ribbon_Principal;
            this.StatusBar = this.ribbonStatusBar;
            this.Text = "Manutenção de Contatos";
            ((System.ComponentModel.ISupportInitialize)(this.ribbon_Principal)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
