/*
 * Hosts one pending-orders list inside a navigation menu on a ribbon form, and also provides a
 * group-membership check. The constructor builds the designer controls, hooks the menu's selection
 * event, and then registers and selects the list. The selection handler then gives the list the
 * form's ribbon page and has it build, manage and load, in that order. Percente_Grupo does not
 * depend on the form: it reloads the user and each of the user's groups through one new connection
 * and compares the group names.
 */
namespace BriveVan._Especifico.Norratra.Separacao
{
    using DevExpress.XtraBars;
    using CALTARIX;
    using DevExpress.XtraBars.Ribbon;
    using BriveVan;
    using BriveVan.Componentes;
    using BriveVan.Negocios;
    using BriveVan.Objetos;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Printing;
    using System.Windows.Forms;

    public class frmManutencao_Liberacoes : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbon_Principal;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage_Principal;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
        private BriveVan.Componentes.CALTARIXMenu_Navegacao caltarixMenu_Navegacao;
        /// <summary>
        /// The same instance is registered as the menu item and selected at startup, so the
        /// selection handler receives it as e.Controle and its type test succeeds.
        /// </summary>
        private global::BriveVan.Faturamento.Manutencao_Liberacao_Por_Carteira.uscManutencao_Liberacoes_Carteira_Pedidos myCarteira_Analitica = new global::BriveVan.Faturamento.Manutencao_Liberacao_Por_Carteira.uscManutencao_Liberacoes_Carteira_Pedidos();
        private System.ComponentModel.IContainer components = null;

        public frmManutencao_Liberacoes()
        {
            InitializeComponent();
            // The handler is attached before Inicializar_Componentes so that a selection event
            // raised during setup still reaches it.
            caltarixMenu_Navegacao.CALTARIX_Selecionar += new EventHandler<CALTARIXMenu_Navegacao_SelecionarEventArgs>(this.CaltarixMenu_Navegacao_CALTARIX_Selecionar);
            Inicializar_Componentes();
        }

        private void Inicializar_Componentes()
        {
            // The group and item are added inside one update batch.
            caltarixMenu_Navegacao.CALTARIX_BeginUpdate();
            caltarixMenu_Navegacao.CALTARIX_Adicionar_Grupo("Opções");
            caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Listagem Analítica de Pedidos Pendentes", myCarteira_Analitica, true);
            caltarixMenu_Navegacao.CALTARIX_EndUpdate();

            // Selecting the single item at startup lets the list build its ribbon and load without
            // a click.
            caltarixMenu_Navegacao.CALTARIX_Selecionar_Item(myCarteira_Analitica);

            caltarixMenu_Navegacao.CALTARIX_Exibir_Menu = true;
            caltarixMenu_Navegacao.CALTARIX_Exibir_Titulo = false;
            ribbonStatusBar.Visible = false;
        }

        /// <summary>
        /// Items of any other type are ignored, so selecting them leaves the ribbon page as it was.
        /// </summary>
        private void CaltarixMenu_Navegacao_CALTARIX_Selecionar(object sender, CALTARIXMenu_Navegacao_SelecionarEventArgs e)
        {
            // Only the pending-orders list fills the ribbon; it is built first, then managed, then
            // its data is loaded.
            if (e.Controle is global::BriveVan.Faturamento.Manutencao_Liberacao_Por_Carteira.uscManutencao_Liberacoes_Carteira_Pedidos)
            {
                ((global::BriveVan.Faturamento.Manutencao_Liberacao_Por_Carteira.uscManutencao_Liberacoes_Carteira_Pedidos)e.Controle).Criar_Ribbon(ribbonPage_Principal);
                ((global::BriveVan.Faturamento.Manutencao_Liberacao_Por_Carteira.uscManutencao_Liberacoes_Carteira_Pedidos)e.Controle).Gerenciar_Ribbon();
                ((global::BriveVan.Faturamento.Manutencao_Liberacao_Por_Carteira.uscManutencao_Liberacoes_Carteira_Pedidos)e.Controle).Carregar();
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The component container is disposed only on an explicit dispose, and only when it
            // holds a container.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Places the ribbon at the top, 158 pixels high, and the status bar at y 448, 24 pixels
        /// high. The navigation menu fills the 290 pixels between them, so 158 + 290 + 24 gives the
        /// client height of 472.
        /// </summary>
        private void InitializeComponent()
        {
            this.ribbon_Principal = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.ribbonPage_Principal = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.caltarixMenu_Navegacao = new BriveVan.Componentes.CALTARIXMenu_Navegacao();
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
            // caltarixMenu_Navegacao
            // 
            this.caltarixMenu_Navegacao.Dock = System.Windows.Forms.DockStyle.Fill;
            this.caltarixMenu_Navegacao.Location = new System.Drawing.Point(0, 158);
            this.caltarixMenu_Navegacao.Name = "caltarixMenu_Navegacao";
            this.caltarixMenu_Navegacao.Size = new System.Drawing.Size(860, 290);
            this.caltarixMenu_Navegacao.TabIndex = 7;
            // 
            // frmManutencao_Liberacoes
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(860, 472);
            this.Controls.Add(this.caltarixMenu_Navegacao);
            this.Controls.Add(this.ribbonStatusBar);
            this.Controls.Add(this.ribbon_Principal);
            this.Name = "frmManutencao_Liberacoes";
            this.Ribbon = this.ribbon_Principal;
            this.StatusBar = this.ribbonStatusBar;
            this.Text = "Liberação Baseada em Carteira";
            ((System.ComponentModel.ISupportInitialize)(this.ribbon_Principal)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
#region Utilitario

    internal static class clsUltil
    {
        /// <summary>
        /// Only _Usuario.ID is read, so the answer depends on the stored groups of the user with
        /// that ID, and sNome_Grupo is compared as it is given.
        /// </summary>
        public static bool Percente_Grupo(clsUsuario _Usuario, string sNome_Grupo)
        {
            bool _Retorno = false;
            // One connection serves the user load and every group load in the loop.
            ConexaoSqlClient myconecta_negocios = new ConexaoSqlClient(Util.Logon.String_Conexao);
            // The user is reloaded by ID through a new connection, so group membership comes from
            // the database rather than from the object passed in.
            clsUsuario myUsuario = new clsUsuario(Util.Sessao.Sessao_Atual, myconecta_negocios);
            myUsuario.ID = _Usuario.ID;
            myUsuario.Carregar();
            foreach (clsGrupo itemgrupo in myUsuario.Grupos)
            {
                // Each group is loaded again by its ID to get its Nome before comparing.
                clsGrupo myGrupo = new clsGrupo(Util.Sessao.Sessao_Atual, myconecta_negocios);
                myGrupo.ID = itemgrupo.ID;
                myGrupo.Carregar();
                // Only the stored name is trimmed and uppercased, so a match needs sNome_Grupo
                // passed already trimmed and in uppercase.
                if (myGrupo.Nome.Trim().ToUpper() == sNome_Grupo)
                {
                    // Returns on the first matching group; a user with no groups gets false.
                    return true;
                }
            }
            return _Retorno;            
        }        
    }
    #endregion
}
