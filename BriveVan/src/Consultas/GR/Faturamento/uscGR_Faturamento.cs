/*
 * Builds a navigation menu of report panels for one salesperson, or a consolidated view, across a
 * date range. The caller sets Vendedor, GR_Meta, Data_Inicial and Data_Final (and optionally
 * RibbonPage) and then calls Processar. Processar opens one SQL connection, loads the goal object,
 * creates each panel, runs that panel's own Processar on the shared connection and adds it to the
 * menu under a group. When a menu item is selected, the selected panel is asked to build its
 * ribbon page. Some panels are also kept in fields and exposed through read-only properties.
 */
using System;
using CALTARIX;
using CALTARIX.Resources;

namespace BriveVan.Consultas.GR.Faturamento
{
    [System.ComponentModel.ToolboxItem(false)]
    public partial class uscGR_Faturamento : DevExpress.XtraEditors.XtraUserControl
    {

        #region Propriedades.

        #endregion

        #region Construtor(es).

        /// <summary>
        /// The event is wired before Inicializar_Componentes runs, so the handler is in place
        /// before the menu is cleared and configured.
        /// </summary>
        public uscGR_Faturamento()
        {
            InitializeComponent();

            // Every selection in the navigation menu passes the chosen panel to the handler below,
            // which asks it to build its ribbon page.
            this.caltarixMenu_Navegacao.CALTARIX_Selecionar += CaltarixMenu_Navegacao_CALTARIX_Selecionar;

            Inicializar_Componentes();
        }

        #endregion

        #region Método(s) Geral(is).

        /// <summary>
        /// Uses reflection to call a public instance method named Criar_RibbonPage on the selected
        /// control, passing this control's RibbonPage. The call is skipped while RibbonPage is
        /// null. Any exception is caught and ignored, including the one raised when the control has
        /// no such method, so selecting such a panel does nothing.
        /// </summary>
        private void CaltarixMenu_Navegacao_CALTARIX_Selecionar(object sender, Componentes.CALTARIXMenu_Navegacao_SelecionarEventArgs e)
        {
            try
            {
                if (this.RibbonPage != null)
                    e.Controle.GetType().InvokeMember("Criar_RibbonPage", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, e.Controle, new object[] { this.RibbonPage });
            }
            catch
            { }
        }
        /// <summary>
        /// Fills the parent, empties the menu and turns on its menu and title areas. Processar
        /// clears the menu again before each rebuild.
        /// </summary>
        private void Inicializar_Componentes()
        {
            this.Dock = System.Windows.Forms.DockStyle.Fill;

            this.caltarixMenu_Navegacao.CALTARIX_Limpar();
            this.caltarixMenu_Navegacao.CALTARIX_Exibir_Menu = true;
            this.caltarixMenu_Navegacao.CALTARIX_Exibir_Titulo = true;
        }
        /// <summary>
        /// Rebuilds the whole menu from the current property values. Data_Inicial and Data_Final
        /// default to DateTime.MinValue and are passed on unchanged. GR_Meta is used without a null
        /// check, so the caller must set it.
        /// </summary>
        public void Processar()
        {
            // Consolidated mode is chosen only when the selected salesperson's ID equals one fixed
            // literal. Any other ID gets the per-salesperson layout.
            bool Consolidado = false;

            // With no salesperson the method warns and returns before any work starts or any
            // connection opens, so the existing menu stays as it is.
            if (this.Vendedor == null)
            {
                Util.Mensagem.Exibir_Aviso("Nenhum vendedor foi selecionado.");
                return;
            }
            else
                Consolidado = this.Vendedor.ID == "CCCCCCCCCCCC";


            // This is paired with Util.Trabalho.Descansar in the finally block, so the two calls
            // stay balanced whether the build succeeds or throws.
            Util.Trabalho.Iniciar(true);
            // This is true only while a BeginUpdate on the menu has no matching EndUpdate yet. The
            // finally block uses it to close an update left open by an exception.
            bool Em_Atualizacao = false;
            // The connection starts as null so the finally block can tell whether it was ever
            // created before closing it.
            ConexaoSqlClient Conexao = null;
            try
            {

            // The menu is emptied and hidden while it is rebuilt. The finally block makes it
            // visible again even if a panel fails.
            this.caltarixMenu_Navegacao.CALTARIX_Limpar();
            this.caltarixMenu_Navegacao.Visible = false;

            // One connection serves GR_Meta and every panel's Processar. It is closed only in the
            // finally block, after all panels have loaded.
            Conexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            // GR_Meta loads through the shared connection. The finally block detaches the
            // connection from it again, so GR_Meta does not keep a reference to a closed
            // connection.
            this.GR_Meta.Conexao = Conexao;
            this.GR_Meta.Carregar();

            if (Consolidado == false)
            {
                // Every group and item added between here and EndUpdate is batched into one menu
                // update.
                this.caltarixMenu_Navegacao.CALTARIX_BeginUpdate();
                Em_Atualizacao = true;

                // Each section starts with a CALTARIX_Adicionar_Grupo call, followed by that
                // section's items. Most panels are loaded before they are added to the menu.
                this.caltarixMenu_Navegacao.CALTARIX_Adicionar_Grupo("Geral", null, true);
                Util.Trabalho.Atualizar_Aviso("Recuperando informações - Geral: Faturamento", true);
                // Panels held only in locals can be reached only through the menu. Orçamentos,
                // Evolução Mensal, Curva ABC and Despesas por Competência are kept in fields so
                // the public properties can return them.
                Faturamento.uscGR_Faturamento_Carteira_Notas myGR_Faturamento_Carteira_Notas = new Faturamento.uscGR_Faturamento_Carteira_Notas();
                myGR_Faturamento_Carteira_Notas.Processar(Conexao, this.Data_Inicial, this.Data_Final, this.Vendedor);
                this.caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Faturamento", myGR_Faturamento_Carteira_Notas, true);
                Util.Trabalho.Atualizar_Aviso("Recuperando informações - Geral: Cotações", true);
                // Unlike the Faturamento panel, this panel also receives GR_Meta.
                this.myGR_Orcamentos_Painel = new uscGR_Orcamentos_Painel();
                this.myGR_Orcamentos_Painel.Processar(Conexao, this.Data_Inicial, this.Data_Final, this.Vendedor, this.GR_Meta);
                this.caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Cotações", this.myGR_Orcamentos_Painel, true);
                this.caltarixMenu_Navegacao.CALTARIX_Adicionar_Grupo("Metas", null, true);
                Util.Trabalho.Atualizar_Aviso("Recuperando informações - Metas: Evolução Mensal", true);
                this.myGR_Faturamento_Metas_Evolucao_Mensal = new Faturamento.uscGR_Faturamento_Metas_Evolucao_Mensal();
                this.myGR_Faturamento_Metas_Evolucao_Mensal.Processar(Conexao, this.GR_Meta, this.Data_Inicial, this.Data_Final, this.Vendedor);
                this.caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Evolução Mensal", this.myGR_Faturamento_Metas_Evolucao_Mensal, true);
                Util.Trabalho.Atualizar_Aviso("Recuperando informações - Metas: Metas por Cliente", true);
                Faturamento.uscGR_Faturamento_Metas_Por_Cliente myGR_Faturamento_Metas_Por_Cliente = new Faturamento.uscGR_Faturamento_Metas_Por_Cliente();
                // This item is added to the menu before its Processar runs, the reverse of the
                // order used for the other panels.
                this.caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Metas por Cliente", myGR_Faturamento_Metas_Por_Cliente, true);
                myGR_Faturamento_Metas_Por_Cliente.Processar(Conexao, this.GR_Meta, this.Data_Inicial, this.Data_Final, this.Vendedor);
                Util.Trabalho.Atualizar_Aviso("Recuperando informações - Metas: Positivação de Faturamento", true);
                Faturamento.uscGR_Faturamento_Positivacao_Meta myGR_Faturamento_Positivacao_Meta = new Faturamento.uscGR_Faturamento_Positivacao_Meta();
                myGR_Faturamento_Positivacao_Meta.Processar(Conexao, this.GR_Meta, this.Data_Inicial, this.Data_Final, this.Vendedor);
                this.caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Positivação de Faturamento", myGR_Faturamento_Positivacao_Meta, true);
                Util.Trabalho.Atualizar_Aviso("Recuperando informações - Metas: Positivação de Cliente", true);
                Faturamento.uscGR_Faturamento_Positivacao_Cliente myGR_Faturamento_Positivacao_Cliente = new Faturamento.uscGR_Faturamento_Positivacao_Cliente();
                myGR_Faturamento_Positivacao_Cliente.Processar(Conexao, this.GR_Meta, this.Data_Inicial, this.Data_Final, this.Vendedor);
                this.caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Positivação de Cliente", myGR_Faturamento_Positivacao_Cliente, true);
                Util.Trabalho.Atualizar_Aviso("Recuperando informações - Metas: Meta de Reuniões", true);
                uscGR_Visitas_Metas_Reunioes myGR_Visitas_Metas_Reunioes = new uscGR_Visitas_Metas_Reunioes();
                myGR_Visitas_Metas_Reunioes.Processar(Conexao, this.GR_Meta, this.Data_Inicial, this.Data_Final, this.Vendedor);
                this.caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Meta de Reuniões", myGR_Visitas_Metas_Reunioes, true);

                this.caltarixMenu_Navegacao.CALTARIX_Adicionar_Grupo("CRM", null, true);
                Util.Trabalho.Atualizar_Aviso("Recuperando informações - CRM: Plano de Ação", true);
                uscGR_Vendas_CRM_Plano_Acao myGR_Vendas_CRM_Plano_Acao = new uscGR_Vendas_CRM_Plano_Acao();
                myGR_Vendas_CRM_Plano_Acao.Processar(Conexao, this.Data_Inicial, this.Data_Final, this.Vendedor);
                this.caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Plano de Ação", myGR_Vendas_CRM_Plano_Acao, true);
                // The Anotações item is added only when the logged-in company's customization ID
                // is one of these five values. For any other ID the CRM group holds only Plano de
                // Ação.
                if (Util.Logon.Empresa.ID_Customizacao == "DORVEVIA" ||
                    Util.Logon.Empresa.ID_Customizacao == "BLUMENAU" ||
                    Util.Logon.Empresa.ID_Customizacao == "MANAUS" ||
                    Util.Logon.Empresa.ID_Customizacao == "DORVEVIA_PACAJUS" ||
                    Util.Logon.Empresa.ID_Customizacao == "FABRICA_VALINHOS")
                {
                    Util.Trabalho.Atualizar_Aviso("Recuperando informações - CRM: Anotações", true);
                    _Especifico.Dorvevia.GR.uscGR_Anotacoes myGR_Anotacoes = new _Especifico.Dorvevia.GR.uscGR_Anotacoes();
                    myGR_Anotacoes.Processar(Conexao, this.Data_Inicial, this.Data_Final, this.Vendedor);
                    this.caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Anotações", myGR_Anotacoes, true);
                }

                this.caltarixMenu_Navegacao.CALTARIX_Adicionar_Grupo("Visitas e Reuniões", null, true);
                Util.Trabalho.Atualizar_Aviso("Recuperando informações - Visitas e Reuniões: Curva ABC", true);
                this.myGR_Curva_ABC_Visitas_Painel = new uscGR_Curva_ABC_Visitas_Painel();
                this.myGR_Curva_ABC_Visitas_Painel.Processar(Conexao, this.Data_Inicial, this.Data_Final, this.Vendedor);
                this.caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Curva ABC", this.myGR_Curva_ABC_Visitas_Painel, true);
                Util.Trabalho.Atualizar_Aviso("Recuperando informações - Visitas e Reuniões: Manutenção", true);
                uscGR_Visitas_Manutencao myGR_Visitas_Manutencao = new uscGR_Visitas_Manutencao();
                // Besides the shared arguments, this panel receives DefaultBoolean.False and an
                // empty string, passed as they stand.
                myGR_Visitas_Manutencao.Processar(Conexao, this.Data_Inicial, this.Data_Final, this.Vendedor, DevExpress.Utils.DefaultBoolean.False, "");
                this.caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Manutenção", myGR_Visitas_Manutencao, true);
                Util.Trabalho.Atualizar_Aviso("Recuperando informações - Visitas e Reuniões: Não Visitados", true);
                uscGR_Visitas_Nao_Visitados myGR_Visitas_Nao_Visitados = new uscGR_Visitas_Nao_Visitados();
                // This panel gets GR_Meta and the salesperson but no date range.
                myGR_Visitas_Nao_Visitados.Processar(Conexao, this.GR_Meta, this.Vendedor);
                this.caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Não Visitados", myGR_Visitas_Nao_Visitados, true);

                this.caltarixMenu_Navegacao.CALTARIX_Adicionar_Grupo("Curva ABC", null, true);
                Util.Trabalho.Atualizar_Aviso("Recuperando informações - Curva ABC por Cliente", true);
                Faturamento.uscGR_Faturamento_Curva_ABC_Cliente myGR_Faturamento_Curva_ABC_Cliente = new Faturamento.uscGR_Faturamento_Curva_ABC_Cliente();
                myGR_Faturamento_Curva_ABC_Cliente.Processar(Conexao, this.Data_Inicial, this.Data_Final, this.Vendedor);
                this.caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Por Cliente", myGR_Faturamento_Curva_ABC_Cliente, true);
                Util.Trabalho.Atualizar_Aviso("Recuperando informações - Curva ABC por Região", true);
                Faturamento.uscGR_Faturamento_Curva_ABC_Regiao myGR_Faturamento_Curva_ABC_Regiao = new Faturamento.uscGR_Faturamento_Curva_ABC_Regiao();
                myGR_Faturamento_Curva_ABC_Regiao.Processar(Conexao, this.Data_Inicial, this.Data_Final, this.Vendedor);
                this.caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Por Região", myGR_Faturamento_Curva_ABC_Regiao, true);
                Util.Trabalho.Atualizar_Aviso("Recuperando informações - Curva ABC por Ramo de Atividade", true);
                Faturamento.uscGR_Faturamento_Curva_ABC_Ramo myGR_Faturamento_Curva_ABC_Ramo = new Faturamento.uscGR_Faturamento_Curva_ABC_Ramo();
                myGR_Faturamento_Curva_ABC_Ramo.Processar(Conexao, this.Data_Inicial, this.Data_Final, this.Vendedor);
                this.caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Por Ramo de Atividade", myGR_Faturamento_Curva_ABC_Ramo, true);
                Util.Trabalho.Atualizar_Aviso("Recuperando informações - Curva ABC por Cidade", true);
                Faturamento.uscGR_Faturamento_Curva_ABC_Cidade myGR_Faturamento_Curva_ABC_Cidade = new Faturamento.uscGR_Faturamento_Curva_ABC_Cidade();
                myGR_Faturamento_Curva_ABC_Cidade.Processar(Conexao, this.Data_Inicial, this.Data_Final, this.Vendedor);
                this.caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Por Cidade", myGR_Faturamento_Curva_ABC_Cidade, true);
                Util.Trabalho.Atualizar_Aviso("Recuperando informações - Curva ABC por País", true);
                Faturamento.uscGR_Faturamento_Curva_ABC_Pais myGR_Faturamento_Curva_ABC_Pais = new Faturamento.uscGR_Faturamento_Curva_ABC_Pais();
                myGR_Faturamento_Curva_ABC_Pais.Processar(Conexao, this.Data_Inicial, this.Data_Final, this.Vendedor);
                this.caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Por País", myGR_Faturamento_Curva_ABC_Pais, true);


                // The Despesas por Competência panel comes from the Financeiro namespace and is
                // kept in a field for its public property.
                this.caltarixMenu_Navegacao.CALTARIX_Adicionar_Grupo("Financeiro", null, true);
                Util.Trabalho.Atualizar_Aviso("Recuperando informações - Despesas por Competência", true);
                this.myGR_Financeiro_Competencia_Evolucao_Mensal = new Consultas.GR.Financeiro.uscGR_Financeiro_Competencia_Evolucao_Mensal();
                this.myGR_Financeiro_Competencia_Evolucao_Mensal.Processar(Conexao, this.GR_Meta, this.Data_Inicial, this.Data_Final, this.Vendedor);
                this.caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Despesas por Competência", this.myGR_Financeiro_Competencia_Evolucao_Mensal, true);


                // Em_Atualizacao is reset right after EndUpdate, so the finally block does not end
                // the same update a second time.
                this.caltarixMenu_Navegacao.CALTARIX_EndUpdate();
                Em_Atualizacao = false;
                // Evolução Mensal is selected only after the batch update ends, so it is the panel
                // shown first.
                this.caltarixMenu_Navegacao.CALTARIX_Selecionar_Item(this.myGR_Faturamento_Metas_Evolucao_Mensal);
            }
            else
            {
                // In consolidated mode the per-salesperson fields are not reassigned. The public
                // properties keep whatever an earlier run stored, or null.
                this.caltarixMenu_Navegacao.CALTARIX_BeginUpdate();
                Em_Atualizacao = true;


                // The general group uses Processar_Geral, which takes no salesperson. It holds the
                // same two panels that each manager group below repeats.
                this.caltarixMenu_Navegacao.CALTARIX_Adicionar_Grupo("GERÊNCIA GERAL", Icones_16.Filial, true);
                Faturamento.uscGR_Consolidado_Meta_Faturamento myGR_Consolidado_Meta_Faturamento = new Faturamento.uscGR_Consolidado_Meta_Faturamento();
                myGR_Consolidado_Meta_Faturamento.Processar_Geral(Conexao, this.GR_Meta, this.Data_Inicial, this.Data_Final);
                this.caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Meta de Vendas", myGR_Consolidado_Meta_Faturamento, true);
                Faturamento.uscGR_Consolidado_Faturamento_Positivacao_Cliente myGR_Consolidado_Faturamento_Positivacao_Cliente = new Faturamento.uscGR_Consolidado_Faturamento_Positivacao_Cliente();
                myGR_Consolidado_Faturamento_Positivacao_Cliente.Processar_Geral(Conexao, this.GR_Meta, this.Data_Inicial, this.Data_Final);
                this.caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Positivação de Clientes", myGR_Consolidado_Faturamento_Positivacao_Cliente, true);

                // The stored procedure is run without parameters. Its first result table gives one
                // row per manager group.
                var SP = new CALTARIX.Stored_Procedure("sp_frmGR_Explorer_Pegar_Seller_GR_Group");
                Conexao.Carregar_Stored_Procedure(SP);

                // Each row adds a group titled with the row's Vendedor column in upper case. For
                // example, a row whose Vendedor is "ana" produces the group "ANA". An empty table
                // leaves only the general group.
                foreach (System.Data.DataRow rowGerente in SP.Retorno_DataSet.Tables[0].Rows)
                {
                    this.caltarixMenu_Navegacao.CALTARIX_Adicionar_Grupo($"{rowGerente["Vendedor"].ToString().ToUpper()}", Icones_16.Funcionario, true);
                    Faturamento.uscGR_Consolidado_Meta_Faturamento myGR_Consolidado_Meta_Faturamento_Gerente = new Faturamento.uscGR_Consolidado_Meta_Faturamento();
                    // A new clsVendedor is built for each call, with only its ID set from the
                    // row's selgr_pai_sell_fkey column. Processar_Gerencia receives no other
                    // salesperson data.
                    myGR_Consolidado_Meta_Faturamento_Gerente.Processar_Gerencia(Conexao, this.GR_Meta, this.Data_Inicial, this.Data_Final, new Objetos.clsVendedor(null) { ID = $"{rowGerente["selgr_pai_sell_fkey"]}" });
                    this.caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Meta de Vendas", myGR_Consolidado_Meta_Faturamento_Gerente, true);
                    Faturamento.uscGR_Consolidado_Faturamento_Positivacao_Cliente myGR_Consolidado_Faturamento_Positivacao_Cliente_Gerente = new Faturamento.uscGR_Consolidado_Faturamento_Positivacao_Cliente();
                    myGR_Consolidado_Faturamento_Positivacao_Cliente_Gerente.Processar_Gerencia(Conexao, this.GR_Meta, this.Data_Inicial, this.Data_Final, new Objetos.clsVendedor(null) { ID = $"{rowGerente["selgr_pai_sell_fkey"]}" });
                    this.caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Positivação de Clientes", myGR_Consolidado_Faturamento_Positivacao_Cliente_Gerente, true);
                }

                this.caltarixMenu_Navegacao.CALTARIX_EndUpdate();
                Em_Atualizacao = false;
                // The general "Meta de Vendas" panel is selected, not a manager panel.
                this.caltarixMenu_Navegacao.CALTARIX_Selecionar_Item(myGR_Consolidado_Meta_Faturamento);
            }

           
            }
            finally
            {
                // This block runs on success and on failure. It ends an update still open from an
                // exception, detaches and closes the connection if one was opened, shows the menu
                // again, and releases the work started by Util.Trabalho.Iniciar.
                if (Em_Atualizacao)
                    this.caltarixMenu_Navegacao.CALTARIX_EndUpdate();
                // GR_Meta is checked here because this code also runs when Processar fails partway
                // through.
                if (this.GR_Meta != null)
                    this.GR_Meta.Conexao = null;
                if (Conexao != null)
                    Conexao.Fechar();
                this.caltarixMenu_Navegacao.Visible = true;
                Util.Trabalho.Descansar();
            }
        }

        #endregion

    }
}
