/*
 * Builds a navigation menu for one product: a "Geral" group with a summary panel, then a
 * "Consultas do BI" group with one viewer per query row returned for a fixed query set. Carregar
 * needs an open connection, used to count each query's date parameters. Panels are not loaded when
 * added. The handler registered on the menu's after-render selection event loads whichever viewer
 * or summary it receives. The summary is selected once updates end.
 */
using BriveVan.Componentes.Extensoes;
using System;
using System.Data;
using System.Windows.Forms;

namespace BriveVan.Consultas.Central_Informacoes.Produtos
{
    public partial class uscInfo_Produto : DevExpress.XtraEditors.XtraUserControl
    {
        private BriveVan.Objetos.clsProduto myProduto = new Objetos.clsProduto(Util.Sessao.Sessao_Atual);

        public uscInfo_Produto(BriveVan.Objetos.clsProduto produto)
        {
            myProduto.Pkey = produto.Pkey;
            InitializeComponent();
        }

        public void Carregar(CALTARIX.ConexaoSqlClient objConexao)
        {
            this.caltarixMenu_Navegacao.CALTARIX_Selecionar_Apos_Renderizar += CaltarixMenu_Navegacao_CALTARIX_Selecionar_Apos_Renderizar;

            // Items are added between BeginUpdate and EndUpdate, and selection happens only after
            // EndUpdate.
            this.caltarixMenu_Navegacao.CALTARIX_BeginUpdate();

            this.caltarixMenu_Navegacao.CALTARIX_Adicionar_Grupo("Geral", null, true);

            uscInfo_Produto_Resumo uc1 = new uscInfo_Produto_Resumo();
            this.caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Resumos", uc1, svgImageCollection["bo_mydetails"].CALTARIX_GetImage(24, 24));

            this.caltarixMenu_Navegacao.CALTARIX_Adicionar_Grupo("Consultas do BI", null, true);

            DataSet dsDados = BriveVan.Consultas._SQLQuery.SQLQuery_Util.Pegar_Consultas("AAAAAAAA-AAAA-AAAA-AAAA-000000000011");
            foreach (DataRow row in dsDados.Tables[0].Rows)
            {
                uscInfo_BI_Viewer uc = new uscInfo_BI_Viewer(row["sqlqr_id"].ToString(), myProduto) { Dock = DockStyle.Fill };

                // Date filtering is enabled only when exactly two parameter rows match either date
                // formula. A query with only @Data_Inicial counts 1 and gets false. Single quotes
                // in the id are doubled so it stays inside the literal.
                if (Convert.ToInt32(objConexao.Pegar_Campo(String.Format("SELECT COUNT(0) FROM SQL_Qry_Parametros WHERE (sqlpr_formula = '@Data_Inicial' OR sqlpr_formula = '@Data_Final') AND sqlpr_sqlqr_id = '{0}'", row["sqlqr_id"].ToString().Replace("'", "''")), null)) == 2)
                    uc.Permitir_Filtro_Data = true;
                else
                    uc.Permitir_Filtro_Data = false;

                // The flag after the control is true only when the row's Acesso value is above 0.
                this.caltarixMenu_Navegacao.CALTARIX_Adicionar_Item(row["sqlqr_nome"].ToString(), uc, (Convert.ToInt32(row["Acesso"]) > 0), "", svgImageCollection["list"].CALTARIX_GetImage(24, 24), null);
            }

            this.caltarixMenu_Navegacao.CALTARIX_EndUpdate();
            // Selecting the summary first makes the handler load it with myProduto.
            this.caltarixMenu_Navegacao.CALTARIX_Selecionar_Item(uc1);
            this.caltarixMenu_Navegacao.CALTARIX_Exibir_Menu = true;
            this.caltarixMenu_Navegacao.CALTARIX_Exibir_Titulo = true;
        }

        private void CaltarixMenu_Navegacao_CALTARIX_Selecionar_Apos_Renderizar(object sender, Componentes.CALTARIXMenu_Navegacao_SelecionarEventArgs e)
        {
            // Viewers load without arguments because they received the query id and product at
            // construction. The summary is given the product only here.
            if (e.Controle is uscInfo_BI_Viewer)
            {
                ((uscInfo_BI_Viewer)e.Controle).Carregar();
            }

            if (e.Controle is uscInfo_Produto_Resumo)
            {
                ((uscInfo_Produto_Resumo)e.Controle).Carregar(myProduto);
            }
        }
    }
}
