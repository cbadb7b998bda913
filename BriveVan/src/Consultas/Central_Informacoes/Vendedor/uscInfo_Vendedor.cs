/*
 * Builds a navigation panel of information screens for one vendedor record. Carregar fills the
 * header and the shared context bar, then fills the menu with fixed "Geral" and "Análises" items
 * plus a "Consultas do BI" group whose items come from saved queries read at load time. When a
 * screen is selected, the bar is shown or hidden and its period and branch options follow that
 * screen's IInfo_Contexto flags. After rendering, the context is applied to the screen, or a BI
 * viewer is loaded instead. Each call to Carregar subscribes its handlers again.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.Utils;
using CALTARIX;
using BriveVan.Objetos;
using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;
using BriveVan.Consultas._SQLQuery;
using static BriveVan.Util;

namespace BriveVan.Consultas.Central_Informacoes.Vendedor
{    
    public partial class uscInfo_Vendedor : DevExpress.XtraEditors.XtraUserControl
    {
        #region <| Propriedades |>
        public bool CALTARIX_Exibir_Cabecalho
        {
            get
            {
                return uscCabecalho.Visible;
            }
            set
            {
                uscCabecalho.Visible = value;
            }
        }
        #endregion

        #region <| Campos |>
        /// <summary>
        /// The constructor replaces this instance with its argument before InitializeComponent
        /// runs, so every screen built in Carregar receives the caller's vendedor.
        /// </summary>
        private clsVendedor myVendedor = new clsVendedor(Sessao.Sessao_Atual);
        #endregion

        #region <| Construtores |>
        public uscInfo_Vendedor(clsVendedor vendedor)
        {
            myVendedor = vendedor;

            InitializeComponent();
        }

        public void Carregar(ConexaoSqlClient objConexao)
        {
            // The header is loaded only when it is visible. CALTARIX_Exibir_Cabecalho must be set
            // before Carregar, or the header is shown without data.
            if (uscCabecalho.Visible)
            {
                uscCabecalho.Carregar(objConexao, myVendedor);
            }
            
            // The context-change handler below is subscribed only after this load, so a change
            // raised during loading would not be applied to any screen.
            uscContexto.CALTARIX_Carregar(objConexao);

            uscContexto.CALTARIX_Contexto_Alterado += (s, e) => {
                // A context change is re-applied to whichever screen is selected at that moment,
                // not to a fixed screen.
                uscContexto.CALTARIX_Aplicar_Em(caltarixMenu_Navegacao.CALTARIX_UserControl_Selecionado, true);
            };

            // Both selection handlers are attached before any item is added and before uscResumo
            // is selected at the end. That initial selection therefore sets up the bar and applies
            // the context like any later one.
            caltarixMenu_Navegacao.CALTARIX_Selecionar += CaltarixMenu_Navegacao_CALTARIX_Selecionar;

            caltarixMenu_Navegacao.CALTARIX_Selecionar_Apos_Renderizar += CaltarixMenu_Navegacao_CALTARIX_Selecionar_Apos_Renderizar;
            
            // Items added between this call and CALTARIX_EndUpdate are batched into one menu
            // update.
            caltarixMenu_Navegacao.CALTARIX_BeginUpdate();

            //
            //Gerais
            //
            caltarixMenu_Navegacao.CALTARIX_Adicionar_Grupo("Geral", null, true);

            //
            // Resumo
            //
            uscInfo_Vendedor_Resumo uscResumo = new uscInfo_Vendedor_Resumo(myVendedor);

            uscResumo.CALTARIX_Requisitos_Alterados += (s, e) => {
                // The bar is re-evaluated for the selected screen, which may no longer be
                // uscResumo, using that screen's current period and branch flags.
                Alreraizar_Barra_Contexto(caltarixMenu_Navegacao.CALTARIX_UserControl_Selecionado);
            };

            caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Resumos", uscResumo,
                svgImageCollection["bo_mydetails"].CALTARIX_GetImage(24, 24));
            
            //
            //Análises
            //
            caltarixMenu_Navegacao.CALTARIX_Adicionar_Grupo("Análises", null, true);

            //
            // Orçamentos do Período
            //
            uscInfo_Vendedor_Orcamentos_Periodo uscOrcamentosPeriodo = new uscInfo_Vendedor_Orcamentos_Periodo(myVendedor);

            caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Orçamentos do Período", uscOrcamentosPeriodo,
                svgImageCollection["list"].CALTARIX_GetImage(24, 24));

            //
            // Pedidos do Período
            //
            uscInfo_Vendedor_Pedidos_Periodo uscPedidosPeriodo = new uscInfo_Vendedor_Pedidos_Periodo(myVendedor);

            caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Pedidos do Período", uscPedidosPeriodo,
                svgImageCollection["list"].CALTARIX_GetImage(24, 24));

            //
            // Notas do Período
            //
            uscInfo_Vendedor_Notas_Periodo uscNotasPeriodo = new uscInfo_Vendedor_Notas_Periodo(myVendedor);

            caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Notas do Período", uscNotasPeriodo,
                svgImageCollection["list"].CALTARIX_GetImage(24, 24));

            //
            //CARTEIRA DE CLIENTES
            //
            uscInfo_Vendedor_Carteira uscCarteira = new uscInfo_Vendedor_Carteira(myVendedor);

            caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Carteira de Clientes", uscCarteira,
                svgImageCollection["refund"].CALTARIX_GetImage(24, 24));

            //
            // TITULOS EM ABERTO
            //
            uscInfo_Vendedor_Titulos uscTitulos = new uscInfo_Vendedor_Titulos(myVendedor);

            caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Títulos a Receber em Aberto", uscTitulos,
                svgImageCollection["paymentunpaid"].CALTARIX_GetImage(24, 24));

            //
            //Consultas
            //
            caltarixMenu_Navegacao.CALTARIX_Adicionar_Grupo("Consultas do BI", null, true);

            // Each row of the first table becomes one menu item. It is read through its sqlqr_id,
            // sqlqr_nome and Acesso columns.
            foreach (DataRow row in SQLQuery_Util.Pegar_Consultas("AAAAAAAA-AAAA-AAAA-AAAA-000000000010").Tables[0].Rows)
            {
                uscInfo_BI_Viewer uscViewer = new uscInfo_BI_Viewer(row["sqlqr_id"].ToString(), myVendedor)
                {
                    Dock = DockStyle.Fill
                };
                
                // Single quotes are doubled because the id is placed inside a SQL string literal;
                // for example O'x becomes O''x.
                string strConsultaId = row["sqlqr_id"].ToString().Replace("'", "''");

                // The date filter is enabled only when exactly two matching parameter rows exist.
                // A query with only @Data_Inicial counts 1 and gets no date filter.
                if (Convert.ToInt32(objConexao.Pegar_Campo($"SELECT COUNT(0) FROM SQL_Qry_Parametros WHERE (sqlpr_formula = '@Data_Inicial' OR sqlpr_formula = '@Data_Final') AND sqlpr_sqlqr_id = '{strConsultaId}'")) == 2)
                {
                    uscViewer.Permitir_Filtro_Data = true;
                }
                else
                {
                    uscViewer.Permitir_Filtro_Data = false;
                }

                // The third argument is true only when the row's Acesso value is positive.
                caltarixMenu_Navegacao.CALTARIX_Adicionar_Item(row["sqlqr_nome"].ToString(),
                    uscViewer, Convert.ToInt32(row["Acesso"]) > 0, "", svgImageCollection["list"].CALTARIX_GetImage(24, 24));
            }

            caltarixMenu_Navegacao.CALTARIX_EndUpdate();

            // The first selection happens after CALTARIX_EndUpdate, so the menu already holds
            // every item when the selection handlers run.
            caltarixMenu_Navegacao.CALTARIX_Selecionar_Item(uscResumo);
            caltarixMenu_Navegacao.CALTARIX_Exibir_Menu = true;
            caltarixMenu_Navegacao.CALTARIX_Exibir_Titulo = true;
        }

        private void CaltarixMenu_Navegacao_CALTARIX_Selecionar(object sender, CALTARIXMenu_Navegacao_SelecionarEventArgs e) {
            Alreraizar_Barra_Contexto(e.Controle);
        }

        /// <summary>
        /// A control that does not implement IInfo_Contexto hides the bar and leaves its period and
        /// branch settings unchanged.
        /// </summary>
        private void Alreraizar_Barra_Contexto(Control objControle) {
            IInfo_Contexto objContexto = objControle as IInfo_Contexto;

            uscContexto.Visible = objContexto != null;

            if (objContexto == null) {
                return;
            }

            uscContexto.CALTARIX_Habilitar_Periodo = objContexto.CALTARIX_Usa_Periodo;
            uscContexto.CALTARIX_Habilitar_Filial = objContexto.CALTARIX_Usa_Filial;
        }

        private void CaltarixMenu_Navegacao_CALTARIX_Selecionar_Apos_Renderizar(object sender, CALTARIXMenu_Navegacao_SelecionarEventArgs e)
        {
            //
            //Consultas
            //
            if (e.Controle is uscInfo_BI_Viewer objViewer)
            {
                // BI viewers are loaded each time they are rendered, and the early return keeps
                // the context bar from being applied to them.
                objViewer.Carregar();

                return;
            }

            //
            // As demais telas
            //
            if (e.Controle is IInfo_Contexto) {
                // Other screens receive the current context only after they have rendered.
                uscContexto.CALTARIX_Aplicar_Em(e.Controle, true);
            }
        } 
        #endregion
    }

}
