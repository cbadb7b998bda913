/*
 * A sales-management screen that fills a navigation menu with report views for the chosen seller,
 * date range and goal set. Processar opens one database connection, gives it to GR_Meta and to
 * each view's own Processar call, and adds every loaded view as a menu item under topic groups. A
 * fixed seller ID switches to a management layout. That layout has one consolidated group, then
 * one group per row returned by a stored procedure. The menu is hidden and batched while it is
 * rebuilt, and the finally block always restores it, detaches and closes the connection and ends
 * the busy indicator. When a menu item is selected, the selection handler passes RibbonPage to the
 * chosen view.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using CALTARIX;
using DevExpress.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPrinting;
using DevExpress.XtraRichEdit.API.Native;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using static BriveVan.Util;
using BriveVan.Objetos;
using BriveVan.Componentes.Extensoes;

namespace BriveVan.Consultas.GR.Vendas
{
    /// <summary>
    /// Hosts only the navigation menu and an SVG icon collection. Every report view is created
    /// inside Processar, so the menu stays empty until Processar runs.
    /// </summary>
    [ToolboxItem(false)]
    public class uscGR_Vendas : DevExpress.XtraEditors.XtraUserControl
    {
        #region "Propriedades"
        /// <summary>
        /// Required: when it is null, Processar shows a warning and returns before it clears the
        /// menu or starts the busy indicator.
        /// </summary>
        public clsVendedor Vendedor { get; set; } = null;
        /// <summary>
        /// Passed unchanged to every view; nothing here checks that it is before Data_Final or that
        /// it was set at all (default MinValue).
        /// </summary>
        public DateTime Data_Inicial { get; set; } = DateTime.MinValue;
        public DateTime Data_Final { get; set; } = DateTime.MinValue;
        /// <summary>
        /// Must be set before Processar. It receives the connection and is loaded before any view,
        /// and most views are given it as an argument.
        /// </summary>
        public clsGR_Meta GR_Meta { get; set; } = null;
        /// <summary>
        /// When null, selecting a menu item does nothing extra. When set, it is handed to the
        /// selected view.
        /// </summary>
        public DevExpress.XtraBars.Ribbon.RibbonPage RibbonPage { get; set; } = null;
        #endregion
        #region "Construtores"
        /// <summary>
        /// The selection handler is attached before Inicializar_Componentes clears the menu. The
        /// menu is only cleared here, not filled, so there are no items to select yet.
        /// </summary>
        public uscGR_Vendas()
        {
            this.InitializeComponent();
            this.caltarixMenu_Navegacao.CALTARIX_Selecionar += this.CaltarixMenu_Navegacao_CALTARIX_Selecionar;
            this.Inicializar_Componentes();
        }
        /// <summary>
        /// Runs when the user selects a menu item; e.Controle is the view that was registered for
        /// that item.
        /// </summary>
        private void CaltarixMenu_Navegacao_CALTARIX_Selecionar(object sender, BriveVan.Componentes.CALTARIXMenu_Navegacao_SelecionarEventArgs e)
        {
            if (this.RibbonPage == null) return;
            try
            {
                // Late-bound call to the view's public instance method Criar_RibbonPage with
                // RibbonPage as its only argument. A view without such a method makes InvokeMember
                // throw MissingMethodException. That exception, like any thrown by the method
                // itself, is swallowed by the empty catch, so the selection still goes ahead.
                e.Controle.GetType().InvokeMember("Criar_RibbonPage", BindingFlags.Public | BindingFlags.InvokeMethod | BindingFlags.Instance, null, e.Controle, new object[] { this.RibbonPage });
            }
            catch { }
        }
        /// <summary>
        /// Sets the menu to show both its menu part and its title, and fills this control's parent.
        /// </summary>
        private void Inicializar_Componentes()
        {
            this.Dock = System.Windows.Forms.DockStyle.Fill;
            this.caltarixMenu_Navegacao.CALTARIX_Limpar();
            this.caltarixMenu_Navegacao.CALTARIX_Exibir_Menu = true;
            this.caltarixMenu_Navegacao.CALTARIX_Exibir_Titulo = true;
        }
        #endregion
        #region "Métodos Públicos"
        /// <summary>
        /// Rebuilds the whole menu from scratch on every call. Each call opens a new connection and
        /// creates new view instances; the old ones are removed by CALTARIX_Limpar.
        /// </summary>
        public void Processar()
        {
            bool bln_eh_gerencia_gr = false;
            if (this.Vendedor == null)
            {
                Mensagem.Exibir_Aviso("Nenhum vendedor foi selecionado.");
                return;
            }
            // Ordinal, case-sensitive comparison with one fixed ID. Only an exact match selects
            // the management layout; every other seller gets the per-seller layout.
            bln_eh_gerencia_gr = (this.Vendedor.ID == "CCCCCCCCCCCC");
            // Paired with Trabalho.Descansar in the finally block. Because this runs before the
            // try, an exception here would skip that pairing.
            Trabalho.Iniciar(true);
            this.caltarixMenu_Navegacao.CALTARIX_Limpar();
            // The menu stays hidden while it is rebuilt. The finally block shows it again, even
            // when loading fails partway through.
            this.caltarixMenu_Navegacao.Visible = false;
            CALTARIX.ConexaoSqlClient conn = null;
            // True only while a BeginUpdate batch is open. It lets the finally block close a batch
            // that an exception left open without calling EndUpdate twice after a normal finish.
            bool Em_Atualizacao = false;
            try
            {
            // One connection serves GR_Meta and every view below. It is closed only after the last
            // Processar call returns or fails.
            conn = new CALTARIX.ConexaoSqlClient(Logon.String_Conexao);
            this.GR_Meta.Conexao = conn;
            // Loaded before any view so that views receiving GR_Meta see its data. If GR_Meta is
            // null, the line above already throws and only the finally block runs.
            this.GR_Meta.Carregar();
            if (!bln_eh_gerencia_gr)
            {
                // Every group and item added after this call belongs to the last group added
                // before it. That is why each `CALTARIX_Adicionar_Grupo` call must come before the
                // items meant to sit under it.
                this.caltarixMenu_Navegacao.CALTARIX_BeginUpdate();
                Em_Atualizacao = true;

                // Groups are added in display order: Listagens, Metas, CRM, Visitas e Reuniões, an
                // optional Comissão group, then Curva ABC.
                this.caltarixMenu_Navegacao.CALTARIX_Adicionar_Grupo("Listagens", (System.Drawing.Image)null, true);

                #region "Carteira de Pedidos"
                Trabalho.Atualizar_Aviso("Recuperando informações - Listagens: Carteira de Pedidos", true);
                uscGR_Vendas_Carteira_Pedidos usc_vendas_carteira_pedidos = new uscGR_Vendas_Carteira_Pedidos();
                // Each view loads its own data synchronously here, before it is added. A slow
                // query in one view delays the whole menu, and a failing one stops the views after
                // it.
                usc_vendas_carteira_pedidos.Processar(conn, this.Data_Inicial, this.Data_Final, this.Vendedor, this.GR_Meta, false);
                this.caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Vendas", usc_vendas_carteira_pedidos, true, "", (System.Drawing.Image)null);
                #endregion
                #region "Carteira de Orçamentos"
                Trabalho.Atualizar_Aviso("Recuperando informações - Listagens: Carteira de Cotações", true);
                uscGR_Vendas_Carteira_Orcamento usc_vendas_carteira_orcamentos = new uscGR_Vendas_Carteira_Orcamento();
                usc_vendas_carteira_orcamentos.Processar(conn, this.Data_Inicial, this.Data_Final, this.Vendedor, this.GR_Meta, "");
                this.caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Carteira de Cotações", usc_vendas_carteira_orcamentos, true, "", (System.Drawing.Image)null);
                #endregion

                this.caltarixMenu_Navegacao.CALTARIX_Adicionar_Grupo("Metas", (System.Drawing.Image)null, true);

                #region "Metas Evolução Mensal"
                Trabalho.Atualizar_Aviso("Recuperando informações - Metas: Evolução Mensal", true);
                uscGR_Vendas_Metas_Evolucao_Mensal usc_vendas_metas_ev_mensal = new uscGR_Vendas_Metas_Evolucao_Mensal();
                usc_vendas_metas_ev_mensal.Processar(conn, this.GR_Meta, this.Data_Inicial, this.Data_Final, this.Vendedor);
                this.caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Evolução Mensal", usc_vendas_metas_ev_mensal, true, "", (System.Drawing.Image)null);
                #endregion
                #region "Metas por Cliente"
                Trabalho.Atualizar_Aviso("Recuperando informações - Metas: Metas por Cliente", true);
                uscGR_Vendas_Metas_Por_Cliente usc_vendas_metas_por_cliente = new uscGR_Vendas_Metas_Por_Cliente();
                // This view is added to the menu before its Processar call, while the other views
                // load first and are added afterwards.
                this.caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Metas por Cliente", usc_vendas_metas_por_cliente, true, "", (System.Drawing.Image)null);
                usc_vendas_metas_por_cliente.Processar(conn, this.GR_Meta, this.Data_Inicial, this.Data_Final, this.Vendedor);
                #endregion
                #region "Positivação de Metas"
                Trabalho.Atualizar_Aviso("Recuperando informações - Metas: Positivação de Meta", true);
                uscGR_Vendas_Positivacao_Meta usc_vendas_positivacao_metas = new uscGR_Vendas_Positivacao_Meta();
                usc_vendas_positivacao_metas.Processar(conn, this.GR_Meta, this.Data_Inicial, this.Data_Final, this.Vendedor);
                this.caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Positivação de Vendas", usc_vendas_positivacao_metas, true, "", (System.Drawing.Image)null);
                #endregion
                #region "Positivação de Cliente"
                Trabalho.Atualizar_Aviso("Recuperando informações - Metas: Positivação de Cliente", true);
                uscGR_Vendas_Positivacao_Cliente usc_vendas_positivacao_clientes = new uscGR_Vendas_Positivacao_Cliente();
                usc_vendas_positivacao_clientes.Processar(conn, this.GR_Meta, this.Data_Inicial, this.Data_Final, this.Vendedor);
                this.caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Positivação de Cliente", usc_vendas_positivacao_clientes, true, "", (System.Drawing.Image)null);
                #endregion

                #region "Meta Reuniões"
                Trabalho.Atualizar_Aviso("Recuperando informações - Metas: Meta de Reuniões", true);
                // Although it is a visits view, it is listed under the Metas group because it is
                // added after that group and before CRM.
                uscGR_Visitas_Metas_Reunioes usc_visitas_metas_reunioes = new uscGR_Visitas_Metas_Reunioes();
                usc_visitas_metas_reunioes.Processar(conn, this.GR_Meta, this.Data_Inicial, this.Data_Final, this.Vendedor);
                this.caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Meta de Reuniões", usc_visitas_metas_reunioes, true, "", (System.Drawing.Image)null);
                #endregion

                this.caltarixMenu_Navegacao.CALTARIX_Adicionar_Grupo("CRM", (System.Drawing.Image)null, true);

                #region "Plano de Ação"
                Trabalho.Atualizar_Aviso("Recuperando informações - CRM: Plano de Ação", true);
                uscGR_Vendas_CRM_Plano_Acao usc_vendas_crm_plano_acao = new uscGR_Vendas_CRM_Plano_Acao();
                // CRM views receive neither GR_Meta nor a custom flag, only the connection, date
                // range and seller.
                usc_vendas_crm_plano_acao.Processar(conn, this.Data_Inicial, this.Data_Final, this.Vendedor);
                this.caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Plano de Ação", usc_vendas_crm_plano_acao, true, "", (System.Drawing.Image)null);
                #endregion
                #region "Projetos"
                Trabalho.Atualizar_Aviso("Recuperando informações - CRM: Projetos", true);
                uscGR_Vendas_CRM_Projetos usc_vendas_crm_projetos = new uscGR_Vendas_CRM_Projetos();
                usc_vendas_crm_projetos.Processar(conn, this.Data_Inicial, this.Data_Final, this.Vendedor);
                this.caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Projetos", usc_vendas_crm_projetos, true, "", (System.Drawing.Image)null);
                #endregion

                this.caltarixMenu_Navegacao.CALTARIX_Adicionar_Grupo("Visitas e Reuniões", (System.Drawing.Image)null, true);

                #region "Manutenção Visitas"
                Trabalho.Atualizar_Aviso("Recuperando informações - Visitas e Reuniões: Manutenção", true);
                uscGR_Visitas_Manutencao usc_visitas_manutencao = new uscGR_Visitas_Manutencao();
                usc_visitas_manutencao.Processar(conn, this.Data_Inicial, this.Data_Final, this.Vendedor, DevExpress.Utils.DefaultBoolean.True, "");
                this.caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Manutenção", usc_visitas_manutencao, true, "", (System.Drawing.Image)null);
                #endregion
                #region "Não Visitados"
                Trabalho.Atualizar_Aviso("Recuperando informações - Visitas e Reuniões: Não Visitados", true);
                uscGR_Visitas_Nao_Visitados usc_visitas_nao_visitados = new uscGR_Visitas_Nao_Visitados();
                // Takes no date range, only the connection, GR_Meta and the seller.
                usc_visitas_nao_visitados.Processar(conn, this.GR_Meta, this.Vendedor);
                this.caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Não Visitados", usc_visitas_nao_visitados, true, "", (System.Drawing.Image)null);
                #endregion

                // The Comissão group and its single view exist only when the company's
                // customization ID is one of these five exact values. Otherwise Curva ABC follows
                // Visitas e Reuniões directly.
                if (Logon.Empresa.ID_Customizacao == "AZ" ||
                    Logon.Empresa.ID_Customizacao == "AZ_CHILE" ||
                    Logon.Empresa.ID_Customizacao == "AZ_PERU" ||
                    Logon.Empresa.ID_Customizacao == "AZ_COLOMBIA" ||
                    Logon.Empresa.ID_Customizacao == "AZ_MEXICO")
                {
                    this.caltarixMenu_Navegacao.CALTARIX_Adicionar_Grupo("Comissão", (System.Drawing.Image)null, true);

                    #region "Apurações de Vendas"
                    Trabalho.Atualizar_Aviso("Recuperando informações - Apurações de Vendas", true);
                    BriveVan._Especifico.AZ.Vendas.Apuracao.uscAZ_Apuracao_Vendas_Sintetico usc_apuracao_vendas = new BriveVan._Especifico.AZ.Vendas.Apuracao.uscAZ_Apuracao_Vendas_Sintetico();
                    // The view comes from a customization-specific namespace and receives no
                    // GR_Meta.
                    usc_apuracao_vendas.Processar(conn, this.Data_Inicial, this.Data_Final, this.Vendedor, false);
                    this.caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Apurações de Venda", usc_apuracao_vendas, true, "", null);
                    #endregion
                }



                this.caltarixMenu_Navegacao.CALTARIX_Adicionar_Grupo("Curva ABC", (System.Drawing.Image)null, true);

                #region "Curva ABC Cliente"
                Trabalho.Atualizar_Aviso("Recuperando informações - Curva ABC por Cliente", true);
                uscGR_Vendas_Curva_ABC_Cliente usc_vendas_curva_abc_cliente = new uscGR_Vendas_Curva_ABC_Cliente();
                // The five Curva ABC views share the same signature and arguments and differ only
                // in their grouping dimension.
                usc_vendas_curva_abc_cliente.Processar(conn, this.Data_Inicial, this.Data_Final, this.Vendedor, this.GR_Meta);
                this.caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Por Cliente", usc_vendas_curva_abc_cliente, true, "", (System.Drawing.Image)null);
                #endregion
                #region "Curva ABC Região"
                Trabalho.Atualizar_Aviso("Recuperando informações - Curva ABC por Região", true);
                uscGR_Vendas_Curva_ABC_Regiao usc_vendas_curva_abc_regiao = new uscGR_Vendas_Curva_ABC_Regiao();
                usc_vendas_curva_abc_regiao.Processar(conn, this.Data_Inicial, this.Data_Final, this.Vendedor, this.GR_Meta);
                this.caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Por Região", usc_vendas_curva_abc_regiao, true, "", (System.Drawing.Image)null);
                #endregion
                #region "Curva ABC Ramo de Atividade"
                Trabalho.Atualizar_Aviso("Recuperando informações - Curva ABC por Ramo de Atividade", true);
                uscGR_Vendas_Curva_ABC_Ramo usc_vendas_curva_abc_ramo = new uscGR_Vendas_Curva_ABC_Ramo();
                usc_vendas_curva_abc_ramo.Processar(conn, this.Data_Inicial, this.Data_Final, this.Vendedor, this.GR_Meta);
                this.caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Por Ramo de Atividade", usc_vendas_curva_abc_ramo, true, "", (System.Drawing.Image)null);
                #endregion
                #region "Curva ABC Cidade"
                Trabalho.Atualizar_Aviso("Recuperando informações - Curva ABC por Cidade", true);
                uscGR_Vendas_Curva_ABC_Cidade usc_vendas_curva_abc_cidade = new uscGR_Vendas_Curva_ABC_Cidade();
                usc_vendas_curva_abc_cidade.Processar(conn, this.Data_Inicial, this.Data_Final, this.Vendedor, this.GR_Meta);
                this.caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Por Cidade", usc_vendas_curva_abc_cidade, true, "", (System.Drawing.Image)null);
                #endregion
                #region "Curva ABC País"
                Trabalho.Atualizar_Aviso("Recuperando informações - Curva ABC por País", true);
                uscGR_Vendas_Curva_ABC_Pais usc_vendas_curva_abc_pais = new uscGR_Vendas_Curva_ABC_Pais();
                usc_vendas_curva_abc_pais.Processar(conn, this.Data_Inicial, this.Data_Final, this.Vendedor, this.GR_Meta);
                this.caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Por País", usc_vendas_curva_abc_pais, true, "", (System.Drawing.Image)null);
                #endregion

                // Closes the batch opened by `CALTARIX_BeginUpdate`. Selecting an item only after
                // this call makes sure the menu already holds the complete list.
                this.caltarixMenu_Navegacao.CALTARIX_EndUpdate();
                Em_Atualizacao = false;

                // The monthly-evolution view is shown first, even though it is the first item of
                // the second group.
                this.caltarixMenu_Navegacao.CALTARIX_Selecionar_Item(usc_vendas_metas_ev_mensal);
            }
            else
            {
                // The blank icon is used as the base image that CALTARIX_FromSVG draws each SVG
                // from svgImageCollection into, at 16×16. The keys must match those registered in
                // InitializeComponent.
                System.Drawing.Image img_vazio = CALTARIX.Resources.Icones_16.Vazio;
                this.caltarixMenu_Navegacao.CALTARIX_BeginUpdate();
                Em_Atualizacao = true;
                #region "Gerência"
                Trabalho.Atualizar_Aviso("Recuperando informações - GERÊNCIA GERAL", true);
                this.caltarixMenu_Navegacao.CALTARIX_Adicionar_Grupo("GERÊNCIA GERAL", img_vazio.CALTARIX_FromSVG(this.svgImageCollection["bo_address"], 16, 16), true);

                #region "Meta de Vendas"
                uscGR_Consolidado_Meta_Vendas usc_meta_vendas = new uscGR_Consolidado_Meta_Vendas();
                // The general group uses Processar_Geral with no seller. The two views below it
                // receive null in place of a seller.
                usc_meta_vendas.Processar_Geral(conn, this.GR_Meta, this.Data_Inicial, this.Data_Final);
                this.caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Meta de Vendas", usc_meta_vendas, true, "", (System.Drawing.Image)null);
                #endregion
                #region "Positivação de Clientes"
                uscGR_Consolidado_Vendas_Positivacao_Cliente usc_vendas_positivacao = new uscGR_Consolidado_Vendas_Positivacao_Cliente();
                usc_vendas_positivacao.Processar_Geral(conn, this.GR_Meta, this.Data_Inicial, this.Data_Final);
                this.caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Positivação de Clientes", usc_vendas_positivacao, true, "", (System.Drawing.Image)null);
                #endregion
                #region "Carteira de Pedidos"
                uscGR_Vendas_Carteira_Pedidos usc_vendas_carteira_pedidos = new uscGR_Vendas_Carteira_Pedidos();
                // Passing null instead of Vendedor makes this a view across all sellers. The last
                // argument is false here and true in the per-row copy below.
                usc_vendas_carteira_pedidos.Processar(conn, this.Data_Inicial, this.Data_Final, null, this.GR_Meta, false);
                this.caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Vendas", usc_vendas_carteira_pedidos, true, "", (System.Drawing.Image)null);
                #endregion
                #region "Visitas e Reuniões"
                uscGR_Visitas_Manutencao usc_visitas_manutencao = new uscGR_Visitas_Manutencao();
                // The general visits view passes DefaultBoolean.True, while each per-row copy
                // passes DefaultBoolean.False.
                usc_visitas_manutencao.Processar(conn, this.Data_Inicial, this.Data_Final, null, DevExpress.Utils.DefaultBoolean.True, "");
                this.caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Visitas e Reuniões", usc_visitas_manutencao, true, "", (System.Drawing.Image)null);
                #endregion

                // Called with no parameters, so the list of management groups does not depend on
                // the selected seller or dates. It is read from the first table of the returned
                // DataSet.
                CALTARIX.Stored_Procedure sp = new CALTARIX.Stored_Procedure("sp_frmGR_Explorer_Pegar_Seller_GR_Group");
                conn.Carregar_Stored_Procedure(sp);
                // One menu group per row, in the order the procedure returns them. Zero rows leave
                // only the GERÊNCIA GERAL group. Two rows with the same Vendedor text give two
                // groups with the same title.
                foreach (DataRow dr in sp.Retorno_DataSet.Tables[0].Rows)
                {
                    // The progress notice and the group title both use the Vendedor column
                    // upper-cased. For example, a row whose Vendedor is "Ana" produces a group
                    // titled "ANA".
                    Trabalho.Atualizar_Aviso("Recuperando informações - " + dr["Vendedor"].ToString().ToUpper(), true);
                    // Unlike every other group, this one passes false as its last argument.
                    this.caltarixMenu_Navegacao.CALTARIX_Adicionar_Grupo(dr["Vendedor"].ToString().ToUpper(), img_vazio.CALTARIX_FromSVG(this.svgImageCollection["actions_user"], 16, 16), false);

                    #region "Meta de Vendas"
                    uscGR_Consolidado_Meta_Vendas usc_meta_vendas2 = new uscGR_Consolidado_Meta_Vendas();
                    // The seller for each view is a new clsVendedor that carries only the ID from
                    // selgr_pai_sell_fkey. Any other clsVendedor property is left at its default.
                    // Each of the four views gets its own instance with the same ID.
                    usc_meta_vendas2.Processar_Gerencia(conn, this.GR_Meta, this.Data_Inicial, this.Data_Final, new clsVendedor() { ID = dr["selgr_pai_sell_fkey"].ToString() });
                    this.caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Meta de Vendas", usc_meta_vendas2, true, "", (System.Drawing.Image)null);
                    #endregion
                    #region "Positivação de Clientes"
                    uscGR_Consolidado_Vendas_Positivacao_Cliente usc_vendas_positivacao2 = new uscGR_Consolidado_Vendas_Positivacao_Cliente();
                    usc_vendas_positivacao2.Processar_Gerencia(conn, this.GR_Meta, this.Data_Inicial, this.Data_Final, new clsVendedor() { ID = dr["selgr_pai_sell_fkey"].ToString() });
                    this.caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Positivação de Clientes", usc_vendas_positivacao2, true, "", (System.Drawing.Image)null);
                    #endregion
                    #region "Carteira de Pedidos"
                    uscGR_Vendas_Carteira_Pedidos usc_vendas_carteira_pedidos2 = new uscGR_Vendas_Carteira_Pedidos();
                    // The same carteira view as in the general group, but scoped to the row's
                    // seller and with its final flag set to true.
                    usc_vendas_carteira_pedidos2.Processar(conn, this.Data_Inicial, this.Data_Final, new clsVendedor() { ID = dr["selgr_pai_sell_fkey"].ToString() }, this.GR_Meta, true);
                    this.caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Vendas", usc_vendas_carteira_pedidos2, true, "", (System.Drawing.Image)null);
                    #endregion
                    #region "Visitas e Reuniões"
                    uscGR_Visitas_Manutencao usc_visitas_manutencao2 = new uscGR_Visitas_Manutencao();
                    usc_visitas_manutencao2.Processar(conn, this.Data_Inicial, this.Data_Final, new clsVendedor() { ID = dr["selgr_pai_sell_fkey"].ToString() }, DevExpress.Utils.DefaultBoolean.False, "");
                    this.caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Visitas e Reuniões", usc_visitas_manutencao2, true, "", (System.Drawing.Image)null);
                    #endregion
                }
                #endregion

                this.caltarixMenu_Navegacao.CALTARIX_EndUpdate();
                Em_Atualizacao = false;

                // The management layout opens on the general sales-goal view, which belongs to the
                // first group.
                this.caltarixMenu_Navegacao.CALTARIX_Selecionar_Item(usc_meta_vendas);
            }


            }
            finally
            {
            // Reached with an open batch only when an exception was thrown between BeginUpdate and
            // EndUpdate. The menu is then left with the items added up to that point.
            if (Em_Atualizacao)
                this.caltarixMenu_Navegacao.CALTARIX_EndUpdate();
            // The connection reference is removed from GR_Meta before the connection is closed, so
            // GR_Meta does not keep a closed connection after this call.
            if (this.GR_Meta != null)
                this.GR_Meta.Conexao = null;
            // conn is null only if creating it threw. In that case there is nothing to close.
            if (conn != null)
                conn.Fechar();

            // Runs on success and on failure, so the menu is never left hidden after Processar.
            this.caltarixMenu_Navegacao.Visible = true;
            Trabalho.Descansar();
            }
        }
        #endregion
        #region "Método gerado pelo Designer"
        /// <summary>
        /// Disposes the designer component container, which owns svgImageCollection, then the base
        /// control, which disposes child controls such as the menu.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Designer setup: creates the menu, which fills the control, and registers the two SVG
        /// icons by the keys bo_address and actions_user that Processar looks up. The collection is
        /// wrapped in BeginInit/EndInit, and layout is suspended until everything is added.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.caltarixMenu_Navegacao = new BriveVan.Componentes.CALTARIXMenu_Navegacao();
            this.svgImageCollection = new DevExpress.Utils.SvgImageCollection(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.svgImageCollection)).BeginInit();
            this.SuspendLayout();
            // 
            // caltarixMenu_Navegacao
            // 
            this.caltarixMenu_Navegacao.Dock = System.Windows.Forms.DockStyle.Fill;
            this.caltarixMenu_Navegacao.Location = new System.Drawing.Point(0, 0);
            this.caltarixMenu_Navegacao.Name = "caltarixMenu_Navegacao";
            this.caltarixMenu_Navegacao.Size = new System.Drawing.Size(912, 680);
            this.caltarixMenu_Navegacao.TabIndex = 0;
            // 
            // svgImageCollection
            // 
            this.svgImageCollection.Add("bo_address", "image://svgimages/business objects/bo_address.svg");
            this.svgImageCollection.Add("actions_user", "image://svgimages/icon builder/actions_user.svg");
            // 
            // uscGR_Vendas
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.caltarixMenu_Navegacao);
            this.Name = "uscGR_Vendas";
            this.Size = new System.Drawing.Size(912, 680);
            ((System.ComponentModel.ISupportInitialize)(this.svgImageCollection)).EndInit();
            this.ResumeLayout(false);

        }
        /// <summary>
        /// Filled and emptied by Processar, and it raises the selection event that the constructor
        /// subscribes to.
        /// </summary>
        private BriveVan.Componentes.CALTARIXMenu_Navegacao caltarixMenu_Navegacao;
        /// <summary>
        /// Icon source for the management layout. Only bo_address and actions_user are registered,
        /// and Processar asks for exactly these keys.
        /// </summary>
        private DevExpress.Utils.SvgImageCollection svgImageCollection;
        /// <summary>
        /// Owns the SVG collection and is disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #endregion
    }
}
