/*
 * Builds the client information central: a header, a context bar for period and branch, and a
 * navigation menu of views. Carregar fills the header and the context bar from one connection,
 * then builds the menu groups: summary, analyses, and one item per BI query. Selecting a menu item
 * shows or hides the context bar and sets its options for that view. Once the view has rendered, a
 * BI viewer loads itself, while a context-aware view gets the current context applied. A later
 * context change is reapplied to whichever view is selected.
 */
using System;
using System.Data;
using System.Windows.Forms;
using CALTARIX;
using BriveVan.Componentes.Extensoes;

namespace BriveVan.Consultas.Central_Informacoes.Cliente
{
    public partial class uscInfo_Cliente : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Only the ID is copied; this class never calls Carregar on it, and passes it as-is to the
        /// header and every view.
        /// </summary>
        private Objetos.clsCliente myCliente = new Objetos.clsCliente(Util.Sessao.Sessao_Atual);

        public uscInfo_Cliente(Objetos.clsCliente cliente)
        {
            myCliente.ID = cliente.ID;

            InitializeComponent();
        }

        /// <summary>
        /// Allowed when no seller is logged in, when the seller may see other sellers' data, or
        /// when the client has no Vendedor_1 or its ID matches the seller's. Example: seller 7
        /// without that permission opening a client of seller 9 gets the warning and false.
        /// </summary>
        public static bool CALTARIX_Acesso_Permitido(Objetos.clsCliente cliente, Control objDono)
        {
            if (Util.Logon.Vendedor_Logado == null) return true;
            else if (Util.Logon.Vendedor_Logado.Permitir_Acesso_Metas_Outros_Vendedores) return true;
            else if (cliente.Vendedor_1 == null || cliente.Vendedor_1.ID == Util.Logon.Vendedor_Logado.ID) return true;
            else
            {
                Util.Mensagem.Exibir_Aviso("As configurações atuais não permitem o acesso a esta central para clientes que não pertencem à sua carteira.", objDono);
                return false;
            }
        }

        public void Carregar(ConexaoSqlClient objConexao)
        {
            // The header is loaded first, with the same connection and client.
            uscCabecalho.Carregar(objConexao, myCliente);

            // The context is loaded before its change handler exists, so this first load is not
            // pushed to any view.
            uscContexto.CALTARIX_Carregar(objConexao);

            uscContexto.CALTARIX_Contexto_Alterado += (s, e) =>
            {
                uscContexto.CALTARIX_Aplicar_Em(caltarixMenu_Navegacao.CALTARIX_UserControl_Selecionado, true);
            };

            // Both handlers are attached before the menu is built, so selecting the summary after
            // it runs through them.
            caltarixMenu_Navegacao.CALTARIX_Selecionar += CaltarixMenu_Navegacao_CALTARIX_Selecionar;
            caltarixMenu_Navegacao.CALTARIX_Selecionar_Apos_Renderizar += CaltarixMenu_Navegacao_CALTARIX_Selecionar_Apos_Renderizar;

            // Inicializar Menu
            caltarixMenu_Navegacao.CALTARIX_BeginUpdate();

            // Grupo: Geral
            caltarixMenu_Navegacao.CALTARIX_Adicionar_Grupo(Idiomas.Mensagens_Telas.uscInfo_Cliente___Grupo_Geral, null, true);

            // Every view is created up front with the client, and the menu keeps the instance tied
            // to its item.
            uscInfo_Cliente_Resumo uscResumo = new uscInfo_Cliente_Resumo(myCliente);
            caltarixMenu_Navegacao.CALTARIX_Adicionar_Item(Idiomas.Mensagens_Telas.uscInfo_Cliente___Item_Resumos, uscResumo, svgImageCollection["bo_mydetails"].CALTARIX_GetImage(24, 24));

            // Grupo: Análise
            caltarixMenu_Navegacao.CALTARIX_Adicionar_Grupo(Idiomas.Mensagens_Telas.uscInfo_Cliente___Grupo_Analises, null, true);

            uscInfo_Cliente_Orcamentos_Periodo uscOrcamentos = new uscInfo_Cliente_Orcamentos_Periodo(myCliente);
            caltarixMenu_Navegacao.CALTARIX_Adicionar_Item(Idiomas.Mensagens_Telas.uscInfo_Cliente___Item_Orcamentos_Periodo, uscOrcamentos, svgImageCollection["list"].CALTARIX_GetImage(24, 24));

            uscInfo_Cliente_Pedidos_Periodo uscPedidos = new uscInfo_Cliente_Pedidos_Periodo(myCliente);
            caltarixMenu_Navegacao.CALTARIX_Adicionar_Item(Idiomas.Mensagens_Telas.uscInfo_Cliente___Item_Pedidos_Periodo, uscPedidos, svgImageCollection["list"].CALTARIX_GetImage(24, 24));

            uscInfo_Cliente_Notas_Periodo uscNotas = new uscInfo_Cliente_Notas_Periodo(myCliente);
            caltarixMenu_Navegacao.CALTARIX_Adicionar_Item(Idiomas.Mensagens_Telas.uscInfo_Cliente___Item_Notas_Periodo, uscNotas, svgImageCollection["list"].CALTARIX_GetImage(24, 24));

            uscInfo_Cliente_Produtos_Comprados uscProdutos = new uscInfo_Cliente_Produtos_Comprados(myCliente);
            caltarixMenu_Navegacao.CALTARIX_Adicionar_Item(Idiomas.Mensagens_Telas.uscInfo_Cliente___Item_Produtos_Comprados, uscProdutos, svgImageCollection["product"].CALTARIX_GetImage(24, 24));

            uscInfo_Cliente_Titulos uscTitulos = new uscInfo_Cliente_Titulos(myCliente);
            caltarixMenu_Navegacao.CALTARIX_Adicionar_Item(Idiomas.Mensagens_Telas.uscInfo_Cliente___Item_Titulos_Receber_Aberto, uscTitulos, svgImageCollection["paymentunpaid"].CALTARIX_GetImage(24, 24));

            // Grupo: Consultas BI
            caltarixMenu_Navegacao.CALTARIX_Adicionar_Grupo(Idiomas.Mensagens_Telas.uscInfo_Cliente___Grupo_Consultas_BI, null, true);

            // One menu item is added per returned query row; with no rows the BI group stays
            // empty.
            var objConsultas = Consultas._SQLQuery.SQLQuery_Util.Pegar_Consultas("AAAAAAAA-AAAA-AAAA-AAAA-000000000006");

            foreach (DataRow objqrConsultaSql in objConsultas.Tables[0].Rows)
            {
                uscInfo_BI_Viewer uscBiViewer = new uscInfo_BI_Viewer(objqrConsultaSql["sqlqr_id"].ToString(), myCliente) { Dock = System.Windows.Forms.DockStyle.Fill };
                // The date filter is enabled only when the query has exactly two parameters with
                // formula @Data_Inicial or @Data_Final. A query with only @Data_Inicial counts 1
                // and gets false. Single quotes in the ID are doubled to fit the SQL literal.
                if (Convert.ToInt32(objConexao.Pegar_Campo(string.Format("SELECT COUNT(0) FROM SQL_Qry_Parametros WHERE (sqlpr_formula = '@Data_Inicial' OR sqlpr_formula = '@Data_Final') AND sqlpr_sqlqr_id = '{0}'", objqrConsultaSql["sqlqr_id"].ToString().Replace("'", "''")))) == 2) uscBiViewer.Permitir_Filtro_Data = true;
                else uscBiViewer.Permitir_Filtro_Data = false;
                // The row's Acesso value is passed as a flag: above zero gives true, 0 gives
                // false.
                caltarixMenu_Navegacao.CALTARIX_Adicionar_Item(objqrConsultaSql["sqlqr_nome"].ToString()
                    , uscBiViewer
                    , Convert.ToInt32(objqrConsultaSql["Acesso"]) > 0, "",
                     svgImageCollection["list"].CALTARIX_GetImage(24, 24));
            }

            caltarixMenu_Navegacao.CALTARIX_EndUpdate();
            // Called after CALTARIX_EndUpdate so the summary is selected once the menu has been built.
            caltarixMenu_Navegacao.CALTARIX_Selecionar_Item(uscResumo);

            // The menu and its title are shown only after the items exist and the summary is
            // selected.
            caltarixMenu_Navegacao.CALTARIX_Exibir_Menu = true;
            caltarixMenu_Navegacao.CALTARIX_Exibir_Titulo = true;
        }

        private void CaltarixMenu_Navegacao_CALTARIX_Selecionar(object sender, Componentes.CALTARIXMenu_Navegacao_SelecionarEventArgs e)
        {
            Alreraizar_Barra_Contexto(e.Controle);
        }

        /// <summary>
        /// Views that do not implement IInfo_Contexto hide the context bar. Others enable period
        /// and branch as the view declares.
        /// </summary>
        private void Alreraizar_Barra_Contexto(Control objControle)
        {
            var ctxAlvo = objControle as IInfo_Contexto;
            uscContexto.Visible = ctxAlvo != null;
            if (ctxAlvo == null) return;
            uscContexto.CALTARIX_Habilitar_Periodo = ctxAlvo.CALTARIX_Usa_Periodo;
            uscContexto.CALTARIX_Habilitar_Filial = ctxAlvo.CALTARIX_Usa_Filial;
        }

        private void CaltarixMenu_Navegacao_CALTARIX_Selecionar_Apos_Renderizar(object sender, Componentes.CALTARIXMenu_Navegacao_SelecionarEventArgs e)
        {
            // The BI viewer test comes first, so a viewer is loaded rather than given the context.
            if (e.Controle is uscInfo_BI_Viewer) ((uscInfo_BI_Viewer)e.Controle).Carregar();
            else if (e.Controle is IInfo_Contexto) uscContexto.CALTARIX_Aplicar_Em(e.Controle, true);
        }
    }
}
