/*
 * Builds a navigation-menu dashboard of sales reports for one seller and date range, loading each
 * report view up front over one shared database connection. A caller sets Vendedor, Data_Inicial,
 * Data_Final, GR_Meta and optionally RibbonPage, then calls Processar. Processar loads the goal
 * object and fills the menu in one of two ways: per-seller report groups, or consolidated
 * management groups when the seller has one specific ID. It then selects a default item. When the
 * user picks a menu item, the selection handler asks the chosen view, through reflection, to build
 * its ribbon page. Four of the views are kept in fields and exposed read-only.
 */
using BriveVan.Componentes;
using BriveVan.Consultas.GR.Explorer;
using BriveVan.Objetos;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using System;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;
namespace BriveVan.Consultas.GR.Faturamento {
    /// <summary>
    /// ToolboxItem(false) keeps the control out of the designer toolbox, so it is only created in
    /// code.
    /// </summary>
    [ToolboxItem(false)]
    public class uscGR_Faturamento : XtraUserControl {
        /// <summary>
        /// These four properties return views built by the per-seller branch of Processar. They
        /// stay null until that branch runs, are replaced on each such run, and are left unchanged
        /// by the management branch.
        /// </summary>
        public uscGR_Faturamento_Metas_Evolucao_Mensal GR_Faturamento_Metas_Evolucao_Mensal => myGR_Faturamento_Metas_Evolucao_Mensal;
        private uscGR_Faturamento_Metas_Evolucao_Mensal myGR_Faturamento_Metas_Evolucao_Mensal;
        public uscGR_Curva_ABC_Visitas_Painel GR_Curva_ABC_Visitas_Painel => myGR_Curva_ABC_Visitas_Painel;
        private uscGR_Curva_ABC_Visitas_Painel myGR_Curva_ABC_Visitas_Painel;
        public uscGR_Orcamentos_Painel GR_Orcamentos_Painel => myGR_Orcamentos_Painel;
        private uscGR_Orcamentos_Painel myGR_Orcamentos_Painel;
        public Financeiro.uscGR_Financeiro_Competencia_Evolucao_Mensal GR_Financeiro_Competencia_Evolucao_Mensal => myGR_Financeiro_Competencia_Evolucao_Mensal;
        private Financeiro.uscGR_Financeiro_Competencia_Evolucao_Mensal myGR_Financeiro_Competencia_Evolucao_Mensal;
        /// <summary>
        /// The menu fills the whole control and hosts every report view; it is created in
        /// InitializeComponent, so nothing may touch it before that call.
        /// </summary>
        private CALTARIXMenu_Navegacao caltarixMenu_Navegacao;
        private IContainer components = null;
        /// <summary>
        /// Vendedor, the two dates and GR_Meta are inputs for Processar and are passed unchanged to
        /// every view. The dates default to DateTime.MinValue, and GR_Meta must be set before
        /// Processar because its connection is assigned without a null check.
        /// </summary>
        public clsVendedor Vendedor { get; set; } = null;
        public DateTime Data_Inicial { get; set; } = DateTime.MinValue;
        public DateTime Data_Final { get; set; } = DateTime.MinValue;
        public clsGR_Meta GR_Meta { get; set; } = null;
        /// <summary>
        /// When set, this page is handed to each view the user selects; when null, selection builds
        /// no ribbon content.
        /// </summary>
        public RibbonPage RibbonPage { get; set; } = null;
        /// <summary>
        /// InitializeComponent must run first because it creates the menu that the event
        /// subscription and Inicializar_Componentes use.
        /// </summary>
        public uscGR_Faturamento() {
            InitializeComponent();
            caltarixMenu_Navegacao.CALTARIX_Selecionar += CaltarixMenu_Navegacao_CALTARIX_Selecionar;
            Inicializar_Componentes();
        }

        /// <summary>
        /// Calls the public instance method Criar_RibbonPage on the selected control, passing
        /// RibbonPage as its only argument. A control without such a method makes InvokeMember
        /// throw, and the empty catch absorbs this so that selection still proceeds.
        /// </summary>
        private void CaltarixMenu_Navegacao_CALTARIX_Selecionar(object sender,CALTARIXMenu_Navegacao_SelecionarEventArgs e) {
            try {
                if(RibbonPage != null) {
                    e.Controle.GetType().InvokeMember("Criar_RibbonPage",BindingFlags.InvokeMethod | BindingFlags.Public | BindingFlags.Instance,null,e.Controle,new object[] { RibbonPage });
                }
            }
            catch {

            }
        }

        /// <summary>
        /// Dock Fill makes the control take its parent's size in place of the designer's fixed
        /// 912x680. The menu is cleared and set to show both its menu and its title before any data
        /// is loaded.
        /// </summary>
        private void Inicializar_Componentes() {
            Dock = DockStyle.Fill;
            caltarixMenu_Navegacao.CALTARIX_Limpar();
            caltarixMenu_Navegacao.CALTARIX_Exibir_Menu = true;
            caltarixMenu_Navegacao.CALTARIX_Exibir_Titulo = true;
        }

        /// <summary>
        /// Returns with only a warning when no seller is set, before the busy indicator starts, so
        /// this exit needs no cleanup.
        /// </summary>
        public void Processar() {
            var tDefinirGrupos = false;
            if(Vendedor == null) {
                Util.Mensagem.Exibir_Aviso("Nenhum vendedor foi selecionado.");
                return;
            }
            // The exact-match seller ID chooses the branch: a match builds the consolidated
            // management menu, anything else builds the per-seller reports.
            tDefinirGrupos = Vendedor.ID == "CCCCCCCCCCCC";
            // Every exit after this point must reach Descansar; the finally block below stops the
            // indicator, shows the menu and closes the connection even when a view's Processar throws.
            Util.Trabalho.Iniciar(true);
            // The connection is declared outside the try so the finally block can close it. It
            // stays null if the constructor throws, which is why the close uses the
            // null-conditional call.
            CALTARIX.ConexaoSqlClient con = null;
            // Marks an open BeginUpdate, so that finally calls EndUpdate only when an exception
            // interrupted filling; after a normal EndUpdate the flag is already false and no
            // second call is made.
            var tEm_Atualizacao = false;
            try {
            caltarixMenu_Navegacao.CALTARIX_Limpar();
            // The menu is hidden while it is cleared and refilled, and finally shows it again.
            caltarixMenu_Navegacao.Visible = false;
            con = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            // GR_Meta shares the report connection only for the duration of this call; finally
            // detaches it before the connection is closed.
            GR_Meta.Conexao = con;
            // The goal data is loaded once, before any view, because several views receive GR_Meta
            // already filled.
            GR_Meta.Carregar();
            // In both branches the menu is filled between CALTARIX_BeginUpdate and CALTARIX_EndUpdate, and
            // any new item must be added inside that pair.
            if(!tDefinirGrupos) {
                caltarixMenu_Navegacao.CALTARIX_BeginUpdate();
                tEm_Atualizacao = true;
                caltarixMenu_Navegacao.CALTARIX_Adicionar_Grupo("Geral",null,true);
                // Each view is created, has Processar run on the shared connection, and is added
                // to the current group. Items land in the group most recently added, so the order
                // of these calls sets the menu layout.
                Util.Trabalho.Atualizar_Aviso("Recuperando informações - Geral: Faturamento",true);

                uscGR_Faturamento_Carteira_Notas tuscGR_Faturamento_Carteira_Notas = new uscGR_Faturamento_Carteira_Notas();
                tuscGR_Faturamento_Carteira_Notas.Processar(con,Data_Inicial,Data_Final,Vendedor);
                caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Faturamento",tuscGR_Faturamento_Carteira_Notas,true);

                Util.Trabalho.Atualizar_Aviso("Recuperando informações - Geral: Cotações",true);
                myGR_Orcamentos_Painel = new uscGR_Orcamentos_Painel();
                myGR_Orcamentos_Painel.Processar(con,Data_Inicial,Data_Final,Vendedor,GR_Meta);
                caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Cotações",myGR_Orcamentos_Painel,true);

                caltarixMenu_Navegacao.CALTARIX_Adicionar_Grupo("Metas",null,true);
                Util.Trabalho.Atualizar_Aviso("Recuperando informações - Metas: Evolução Mensal",true);
                myGR_Faturamento_Metas_Evolucao_Mensal = new uscGR_Faturamento_Metas_Evolucao_Mensal();
                myGR_Faturamento_Metas_Evolucao_Mensal.Processar(con,GR_Meta,Data_Inicial,Data_Final,Vendedor);
                caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Evolução Mensal",myGR_Faturamento_Metas_Evolucao_Mensal,true);

                Util.Trabalho.Atualizar_Aviso("Recuperando informações - Metas: Metas por Cliente",true);
                uscGR_Faturamento_Metas_Por_Cliente tuscGR_Faturamento_Metas_Por_Cliente = new uscGR_Faturamento_Metas_Por_Cliente();
                caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Metas por Cliente",tuscGR_Faturamento_Metas_Por_Cliente,true);
                tuscGR_Faturamento_Metas_Por_Cliente.Processar(con,GR_Meta,Data_Inicial,Data_Final,Vendedor);

                Util.Trabalho.Atualizar_Aviso("Recuperando informações - Metas: Positivação de Faturamento",true);
                uscGR_Faturamento_Positivacao_Meta tuscGR_Faturamento_Positivacao_Meta = new uscGR_Faturamento_Positivacao_Meta();
                tuscGR_Faturamento_Positivacao_Meta.Processar(con,GR_Meta,Data_Inicial,Data_Final,Vendedor);
                caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Positivação de Faturamento",tuscGR_Faturamento_Positivacao_Meta,true);

                Util.Trabalho.Atualizar_Aviso("Recuperando informações - Metas: Positivação de Cliente",true);
                uscGR_Faturamento_Positivacao_Cliente tuscGR_Faturamento_Positivacao_Cliente = new uscGR_Faturamento_Positivacao_Cliente();
                tuscGR_Faturamento_Positivacao_Cliente.Processar(con,GR_Meta,Data_Inicial,Data_Final,Vendedor);
                caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Positivação de Cliente",tuscGR_Faturamento_Positivacao_Cliente,true);

                Util.Trabalho.Atualizar_Aviso("Recuperando informações - Metas: Meta de Reuniões",true);
                uscGR_Visitas_Metas_Reunioes tuscGR_Visitas_Metas_Reunioes = new uscGR_Visitas_Metas_Reunioes();
                tuscGR_Visitas_Metas_Reunioes.Processar(con,GR_Meta,Data_Inicial,Data_Final,Vendedor);
                caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Meta de Reuniões",tuscGR_Visitas_Metas_Reunioes,true);

                caltarixMenu_Navegacao.CALTARIX_Adicionar_Grupo("CRM",null,true);
                Util.Trabalho.Atualizar_Aviso("Recuperando informações - CRM: Plano de Ação",true);
                uscGR_Vendas_CRM_Plano_Acao tuscGR_Vendas_CRM_Plano_Acao = new uscGR_Vendas_CRM_Plano_Acao();
                tuscGR_Vendas_CRM_Plano_Acao.Processar(con,Data_Inicial,Data_Final,Vendedor);
                caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Plano de Ação",tuscGR_Vendas_CRM_Plano_Acao,true);

                // The Anotações item appears only for these five customization IDs, compared as
                // exact, case-sensitive strings; every other company skips it.
                if(Util.Logon.Empresa.ID_Customizacao == "DORVEVIA"
                    || Util.Logon.Empresa.ID_Customizacao == "BLUMENAU"
                    || Util.Logon.Empresa.ID_Customizacao == "MANAUS"
                    || Util.Logon.Empresa.ID_Customizacao == "DORVEVIA_PACAJUS"
                    || Util.Logon.Empresa.ID_Customizacao == "FABRICA_VALINHOS") {

                    Util.Trabalho.Atualizar_Aviso("Recuperando informações - CRM: Anotações",true);
                    BriveVan._Especifico.Dorvevia.GR.uscGR_Anotacoes tuscGR_Anotacoes = new _Especifico.Dorvevia.GR.uscGR_Anotacoes();
                    tuscGR_Anotacoes.Processar(con,Data_Inicial,Data_Final,Vendedor);
                    caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Anotações",tuscGR_Anotacoes,true);
                }

                caltarixMenu_Navegacao.CALTARIX_Adicionar_Grupo("Visitas e Reuniões",null,true);
                Util.Trabalho.Atualizar_Aviso("Recuperando informações - Visitas e Reuniões: Curva ABC",true);
                myGR_Curva_ABC_Visitas_Painel = new uscGR_Curva_ABC_Visitas_Painel();
                myGR_Curva_ABC_Visitas_Painel.Processar(con,Data_Inicial,Data_Final,Vendedor);
                caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Curva ABC",myGR_Curva_ABC_Visitas_Painel,true);

                Util.Trabalho.Atualizar_Aviso("Recuperando informações - Visitas e Reuniões: Manutenção",true);
                uscGR_Visitas_Manutencao tuscGR_Visitas_Manutencao = new uscGR_Visitas_Manutencao();
                tuscGR_Visitas_Manutencao.Processar(con,Data_Inicial,Data_Final,Vendedor,DevExpress.Utils.DefaultBoolean.True,"");
                caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Manutenção",tuscGR_Visitas_Manutencao,true);

                Util.Trabalho.Atualizar_Aviso("Recuperando informações - Visitas e Reuniões: Não Visitados",true);
                uscGR_Visitas_Nao_Visitados tuscGR_Visitas_Nao_Visitados = new uscGR_Visitas_Nao_Visitados();
                // This view takes GR_Meta and the seller but not the date range.
                tuscGR_Visitas_Nao_Visitados.Processar(con,GR_Meta,Vendedor);
                caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Não Visitados",tuscGR_Visitas_Nao_Visitados,true);

                caltarixMenu_Navegacao.CALTARIX_Adicionar_Grupo("Curva ABC",null,true);
                Util.Trabalho.Atualizar_Aviso("Recuperando informações - Curva ABC por Cliente",true);
                uscGR_Faturamento_Curva_ABC_Cliente tuscGR_Faturamento_Curva_ABC_Cliente = new uscGR_Faturamento_Curva_ABC_Cliente();
                tuscGR_Faturamento_Curva_ABC_Cliente.Processar(con,Data_Inicial,Data_Final,Vendedor);
                caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Por Cliente",tuscGR_Faturamento_Curva_ABC_Cliente,true);

                Util.Trabalho.Atualizar_Aviso("Recuperando informações - Curva ABC por Região",true);
                uscGR_Faturamento_Curva_ABC_Regiao tuscGR_Faturamento_Curva_ABC_Regiao = new uscGR_Faturamento_Curva_ABC_Regiao();
                tuscGR_Faturamento_Curva_ABC_Regiao.Processar(con,Data_Inicial,Data_Final,Vendedor);
                caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Por Região",tuscGR_Faturamento_Curva_ABC_Regiao,true);

                Util.Trabalho.Atualizar_Aviso("Recuperando informações - Curva ABC por Ramo de Atividade",true);
                uscGR_Faturamento_Curva_ABC_Ramo tuscGR_Faturamento_Curva_ABC_Ramo = new uscGR_Faturamento_Curva_ABC_Ramo();
                tuscGR_Faturamento_Curva_ABC_Ramo.Processar(con,Data_Inicial,Data_Final,Vendedor);
                caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Por Ramo de Atividade",tuscGR_Faturamento_Curva_ABC_Ramo,true);

                Util.Trabalho.Atualizar_Aviso("Recuperando informações - Curva ABC por Cidade",true);
                uscGR_Faturamento_Curva_ABC_Cidade tuscGR_Faturamento_Curva_ABC_Cidade = new uscGR_Faturamento_Curva_ABC_Cidade();
                tuscGR_Faturamento_Curva_ABC_Cidade.Processar(con,Data_Inicial,Data_Final,Vendedor);
                caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Por Cidade",tuscGR_Faturamento_Curva_ABC_Cidade,true);

                Util.Trabalho.Atualizar_Aviso("Recuperando informações - Curva ABC por País",true);
                uscGR_Faturamento_Curva_ABC_Pais tuscGR_Faturamento_Curva_ABC_Pais = new uscGR_Faturamento_Curva_ABC_Pais();
                tuscGR_Faturamento_Curva_ABC_Pais.Processar(con,Data_Inicial,Data_Final,Vendedor);
                caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Por País",tuscGR_Faturamento_Curva_ABC_Pais,true);

                caltarixMenu_Navegacao.CALTARIX_Adicionar_Grupo("Financeiro",null,true);
                Util.Trabalho.Atualizar_Aviso("Recuperando informações - Despesas por Competência",true);
                myGR_Financeiro_Competencia_Evolucao_Mensal = new Financeiro.uscGR_Financeiro_Competencia_Evolucao_Mensal();
                myGR_Financeiro_Competencia_Evolucao_Mensal.Processar(con,GR_Meta,Data_Inicial,Data_Final,Vendedor);
                caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Despesas por Competência",myGR_Financeiro_Competencia_Evolucao_Mensal,true);

                // Selection happens only after EndUpdate and the flag reset, so the menu is
                // complete when the Evolução Mensal view becomes current.
                caltarixMenu_Navegacao.CALTARIX_EndUpdate();
                tEm_Atualizacao = false;
                caltarixMenu_Navegacao.CALTARIX_Selecionar_Item(myGR_Faturamento_Metas_Evolucao_Mensal);
            }
            else {
                caltarixMenu_Navegacao.CALTARIX_BeginUpdate();
                tEm_Atualizacao = true;
                // The general group is built with Processar_Geral, which takes no seller, and so
                // covers the whole set of data.
                caltarixMenu_Navegacao.CALTARIX_Adicionar_Grupo("GERÊNCIA GERAL",CALTARIX.Resources.Icones_16.Filial,true);

                uscGR_Consolidado_Meta_Faturamento tuscGR_Consolidado_Meta_Faturamento = new uscGR_Consolidado_Meta_Faturamento();
                tuscGR_Consolidado_Meta_Faturamento.Processar_Geral(con,GR_Meta,Data_Inicial,Data_Final);
                caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Meta de Vendas",tuscGR_Consolidado_Meta_Faturamento,true);

                uscGR_Consolidado_Faturamento_Positivacao_Cliente tuscGR_Consolidado_Faturamento_Positivacao_Cliente = new uscGR_Consolidado_Faturamento_Positivacao_Cliente();
                tuscGR_Consolidado_Faturamento_Positivacao_Cliente.Processar_Geral(con,GR_Meta,Data_Inicial,Data_Final);
                caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Positivação de Clientes",tuscGR_Consolidado_Faturamento_Positivacao_Cliente,true);


                // The stored procedure runs on the same connection, and each row of its first
                // table adds one group named after the upper-cased Vendedor column. For example,
                // three rows give four groups and eight items in total; zero rows leave only the
                // general group.
                CALTARIX.Stored_Procedure tStored_Procedure = new CALTARIX.Stored_Procedure("sp_frmGR_Explorer_Pegar_Seller_GR_Group");
                con.Carregar_Stored_Procedure(tStored_Procedure);
                foreach(System.Data.DataRow tDataRow in tStored_Procedure.Retorno_DataSet.Tables[0].Rows) {
                    caltarixMenu_Navegacao.CALTARIX_Adicionar_Grupo(tDataRow["Vendedor"].ToString().ToUpper(),CALTARIX.Resources.Icones_16.Funcionario,true);

                    uscGR_Consolidado_Meta_Faturamento tuscGR_Consolidado_Meta_Faturamento_Gerencia = new uscGR_Consolidado_Meta_Faturamento();
                    // Each row's selgr_pai_sell_fkey becomes the ID of a new clsVendedor, so both
                    // views in that group are filtered by the same key through Processar_Gerencia.
                    tuscGR_Consolidado_Meta_Faturamento_Gerencia.Processar_Gerencia(con,GR_Meta,Data_Inicial,Data_Final,new clsVendedor() { ID = tDataRow["selgr_pai_sell_fkey"].ToString() });
                    caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Meta de Vendas",tuscGR_Consolidado_Meta_Faturamento_Gerencia,true);

                    uscGR_Consolidado_Faturamento_Positivacao_Cliente tuscGR_Consolidado_Faturamento_Positivacao_Cliente_Gerencia = new uscGR_Consolidado_Faturamento_Positivacao_Cliente();
                    tuscGR_Consolidado_Faturamento_Positivacao_Cliente_Gerencia.Processar_Gerencia(con,GR_Meta,Data_Inicial,Data_Final,new clsVendedor() { ID = tDataRow["selgr_pai_sell_fkey"].ToString() });
                    caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Positivação de Clientes",tuscGR_Consolidado_Faturamento_Positivacao_Cliente_Gerencia,true);
                }

                caltarixMenu_Navegacao.CALTARIX_EndUpdate();
                tEm_Atualizacao = false;
                // After filling, the general Meta de Vendas view is selected rather than a per-row
                // one.
                caltarixMenu_Navegacao.CALTARIX_Selecionar_Item(tuscGR_Consolidado_Meta_Faturamento);
            }
            }
            finally {
                // Finally reverses every change made since the busy indicator started, so an
                // exception from any view still leaves the menu visible and updatable, the goal
                // detached and the connection closed.
                if(tEm_Atualizacao) {
                    caltarixMenu_Navegacao.CALTARIX_EndUpdate();
                }
                if(GR_Meta != null) {
                    GR_Meta.Conexao = null;
                }
                con?.Fechar();
                caltarixMenu_Navegacao.Visible = true;
                // Descansar pairs with the Iniciar call made before the try.
                Util.Trabalho.Descansar();
            }
        }

        /// <summary>
        /// Disposes the designer container when disposing explicitly; base.Dispose then releases
        /// the control and its child controls, including the menu.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if(disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the menu and lays out the control at design size. Layout is suspended while
        /// properties are set and resumed without forcing an immediate layout pass.
        /// </summary>
        private void InitializeComponent() {
            caltarixMenu_Navegacao = new CALTARIXMenu_Navegacao();
            SuspendLayout();
            caltarixMenu_Navegacao.Dock = DockStyle.Fill;
            caltarixMenu_Navegacao.Location = new System.Drawing.Point(0,0);
            caltarixMenu_Navegacao.Name = "caltarixMenu_Navegacao";
            caltarixMenu_Navegacao.Size = new System.Drawing.Size(912,680);
            caltarixMenu_Navegacao.TabIndex = 0;
            AutoScaleDimensions = new System.Drawing.SizeF(6F,13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(caltarixMenu_Navegacao);
            Name = "uscGR_Faturamento";
            Size = new System.Drawing.Size(912,680);
            ResumeLayout(false);
        }
    }
}
