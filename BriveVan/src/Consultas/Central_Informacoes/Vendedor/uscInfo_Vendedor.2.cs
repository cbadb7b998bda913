/*
 * Builds a seller information panel with a header, a context bar for period and branch filters,
 * and a navigation menu of detail views, all tied to the seller passed to the constructor.
 * Carregar fills the header and context bar, then adds fixed summary and analysis items plus one
 * item per BI query read from a query catalog. Menu selection events decide whether the context
 * bar shows and which filters it enables. After a view renders, it either loads its BI data or
 * gets the current context applied.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;

namespace BriveVan.Consultas.Central_Informacoes.Vendedor
{
    public class uscInfo_Vendedor : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Hosts every detail view. Its selected control is the target whenever the context bar
        /// changes.
        /// </summary>
        private BriveVan.Componentes.CALTARIXMenu_Navegacao caltarixMenu_Navegacao;
        private uscInfo_Vendedor_Cabecalho uscCabecalho;
        private uscInfo_Contexto uscContexto;
        /// <summary>
        /// Icons are looked up by key at 24x24. The keys must match those registered when the
        /// component is initialized, or the indexer lookup in Carregar fails.
        /// </summary>
        private DevExpress.Utils.SvgImageCollection svgImageCollection;

        public bool CALTARIX_Exibir_Cabecalho
        {
            get => uscCabecalho.Visible;
            set => uscCabecalho.Visible = value;
        }

        // =====================================================================
        // CONSTRUTOR
        // =====================================================================
        private BriveVan.Objetos.clsVendedor myVendedor = new BriveVan.Objetos.clsVendedor(Util.Sessao.Sessao_Atual);
        /// <summary>
        /// Owns the SVG image collection, so disposing it releases the icons too.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public uscInfo_Vendedor(BriveVan.Objetos.clsVendedor vendedor)
        {
            // Every child view created in Carregar receives this same seller instance.
            this.myVendedor = vendedor;
            this.InitializeComponent();
        }

        // =====================================================================
        // CARREGAR
        // =====================================================================
        public void Carregar(CALTARIX.ConexaoSqlClient objConexao)
        {
            // The header loads only while visible, so set CALTARIX_Exibir_Cabecalho before calling
            // Carregar; showing it afterwards leaves it empty.
            if (this.uscCabecalho.Visible)
                this.uscCabecalho.Carregar(objConexao, myVendedor);

            // The context bar loads its own data before the menu is populated.
            this.uscContexto.CALTARIX_Carregar(objConexao);
            this.uscContexto.CALTARIX_Contexto_Alterado += (s, e) =>
            {
                // Any change of period or branch is pushed straight to whichever view is selected
                // at that moment.
                this.uscContexto.CALTARIX_Aplicar_Em(this.caltarixMenu_Navegacao.CALTARIX_UserControl_Selecionado, true);
            };

            // Both handlers are attached before any item is added or selected. That way the
            // initial selection of the summary goes through the same path as a user click.
            this.caltarixMenu_Navegacao.CALTARIX_Selecionar += CaltarixMenu_Navegacao_CALTARIX_Selecionar;
            this.caltarixMenu_Navegacao.CALTARIX_Selecionar_Apos_Renderizar += CaltarixMenu_Navegacao_CALTARIX_Selecionar_Apos_Renderizar;

            // Item additions are batched between BeginUpdate and EndUpdate.
            this.caltarixMenu_Navegacao.CALTARIX_BeginUpdate();

            // --- Resumo Geral ---
            this.caltarixMenu_Navegacao.CALTARIX_Adicionar_Grupo("Geral", null, true);
            var resumoVendedor = new uscInfo_Vendedor_Resumo(this.myVendedor);
            resumoVendedor.CALTARIX_Requisitos_Alterados += (s, e) =>
            {
                // The summary can change what it needs from the context bar. The bar is then
                // re-evaluated for the currently selected view, which is not necessarily the
                // summary.
                Alreraizar_Barra_Contexto(this.caltarixMenu_Navegacao.CALTARIX_UserControl_Selecionado);
            };

            this.caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Resumos", resumoVendedor,
                this.svgImageCollection["bo_mydetails"].CALTARIX_GetImage(24, 24));

            // --- Análises ---
            this.caltarixMenu_Navegacao.CALTARIX_Adicionar_Grupo("Análises", null, true);

            var orcamentosPeriodo = new uscInfo_Vendedor_Orcamentos_Periodo(this.myVendedor);
            this.caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Orçamentos do Período",
                orcamentosPeriodo, this.svgImageCollection["list"].CALTARIX_GetImage(24, 24));

            var pedidosPeriodo = new uscInfo_Vendedor_Pedidos_Periodo(this.myVendedor);
            this.caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Pedidos do Período",
                pedidosPeriodo, this.svgImageCollection["list"].CALTARIX_GetImage(24, 24));

            var notasPeriodo = new uscInfo_Vendedor_Notas_Periodo(this.myVendedor);
            this.caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Notas do Período",
                notasPeriodo, this.svgImageCollection["list"].CALTARIX_GetImage(24, 24));

            var carteiraClientes = new uscInfo_Vendedor_Carteira(this.myVendedor);
            this.caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Carteira de Clientes",
                carteiraClientes, this.svgImageCollection["refund"].CALTARIX_GetImage(24, 24));

            var titulosAbertos = new uscInfo_Vendedor_Titulos(this.myVendedor);
            this.caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Títulos a Receber em Aberto",
                titulosAbertos, this.svgImageCollection["paymentunpaid"].CALTARIX_GetImage(24, 24));

            // --- Consultas do BI ---
            this.caltarixMenu_Navegacao.CALTARIX_Adicionar_Grupo("Consultas do BI", null, true);
            // Each row of the first table returned for this fixed catalog key becomes one menu
            // item. With no rows, the BI group stays empty.
            var consultasBI = BriveVan.Consultas._SQLQuery.SQLQuery_Util.Pegar_Consultas("AAAAAAAA-AAAA-AAAA-AAAA-000000000010");
            foreach (System.Data.DataRow l in consultasBI.Tables[0].Rows)
            {
                // Each viewer is bound to one query id and the seller.
                var viewer = new uscInfo_BI_Viewer(l["sqlqr_id"].ToString(), this.myVendedor)
                {
                    Dock = DockStyle.Fill
                };

                // Single quotes are doubled so the id fits inside the quoted SQL literal.
                var idConsulta = l["sqlqr_id"].ToString().Replace("'", "''");
                // Counts this query's parameters whose formula is the start or end date. The date
                // filter is allowed only when the count is exactly 2, for example one
                // @Data_Inicial row and one @Data_Final row; a query with only one of them gets a
                // count of 1 and no filter.
                var permiteFiltroDatas = Convert.ToInt32(objConexao.Pegar_Campo($"SELECT COUNT(0) FROM SQL_Qry_Parametros WHERE (sqlpr_formula = '@Data_Inicial' OR sqlpr_formula = '@Data_Final') AND sqlpr_sqlqr_id = '{idConsulta}'", null)) == 2;
                if (permiteFiltroDatas)
                    viewer.Permitir_Filtro_Data = true;
                else
                    viewer.Permitir_Filtro_Data = false;

                // The Acesso column is converted and compared with zero, and the result is passed
                // to the menu as a boolean.
                caltarixMenu_Navegacao.CALTARIX_Adicionar_Item(l["sqlqr_nome"].ToString(), viewer,
                    Convert.ToInt32(l["Acesso"]) > 0, "", this.svgImageCollection["list"].CALTARIX_GetImage(24, 24));
            }

            this.caltarixMenu_Navegacao.CALTARIX_EndUpdate();
            // Opens the panel on the summary once the batch update has ended.
            this.caltarixMenu_Navegacao.CALTARIX_Selecionar_Item(resumoVendedor);
            this.caltarixMenu_Navegacao.CALTARIX_Exibir_Menu = true;
            this.caltarixMenu_Navegacao.CALTARIX_Exibir_Titulo = true;
        }

        // =====================================================================
        // ALRERAIZAÇÃO DA TOPBAR
        // =====================================================================

        private void CaltarixMenu_Navegacao_CALTARIX_Selecionar(object sender, CALTARIXMenu_Navegacao_SelecionarEventArgs e)
        {
            // Runs on selection, before the view is rendered, so the bar's layout is settled
            // first.
            Alreraizar_Barra_Contexto(e.Controle);
        }

        private void Alreraizar_Barra_Contexto(Control objControle)
        {
            // Controls that do not implement IInfo_Contexto hide the bar entirely and skip the
            // filter settings below.
            var contexto = objControle as IInfo_Contexto;
            this.uscContexto.Visible = contexto != null;
            if (contexto == null) return;

            this.uscContexto.CALTARIX_Habilitar_Periodo = contexto.CALTARIX_Usa_Periodo;
            this.uscContexto.CALTARIX_Habilitar_Filial = contexto.CALTARIX_Usa_Filial;
        }

        /// <summary>
        /// Runs after the selected view is rendered.
        /// </summary>
        private void CaltarixMenu_Navegacao_CALTARIX_Selecionar_Apos_Renderizar(object sender, CALTARIXMenu_Navegacao_SelecionarEventArgs e)
        {
            // The BI viewer check comes first. A viewer that also implemented IInfo_Contexto would
            // only load and would not get the context applied.
            if (e.Controle is uscInfo_BI_Viewer biViewer)
            {
                biViewer.Carregar();
            }
            else if (e.Controle is IInfo_Contexto contexto)
            {
                this.uscContexto.CALTARIX_Aplicar_Em(e.Controle, true);
            }
        }

        // =====================================================================
        // DISPOSE
        // =====================================================================
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on explicit disposal, not from a
            // finalizer.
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
            this.caltarixMenu_Navegacao = new BriveVan.Componentes.CALTARIXMenu_Navegacao();
            this.uscCabecalho = new BriveVan.Consultas.Central_Informacoes.Vendedor.uscInfo_Vendedor_Cabecalho();
            this.uscContexto = new BriveVan.Consultas.Central_Informacoes.uscInfo_Contexto();
            this.svgImageCollection = new DevExpress.Utils.SvgImageCollection(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.svgImageCollection)).BeginInit();
            this.SuspendLayout();
            // 
            // caltarixMenu_Navegacao
            // 
            this.caltarixMenu_Navegacao.Dock = System.Windows.Forms.DockStyle.Fill;
            this.caltarixMenu_Navegacao.Location = new System.Drawing.Point(0, 82);
            this.caltarixMenu_Navegacao.Name = "caltarixMenu_Navegacao";
            this.caltarixMenu_Navegacao.Size = new System.Drawing.Size(969, 480);
            this.caltarixMenu_Navegacao.TabIndex = 9;
            // 
            // uscContexto
            // 
            this.uscContexto.Dock = System.Windows.Forms.DockStyle.Top;
            this.uscContexto.Location = new System.Drawing.Point(0, 46);
            this.uscContexto.Name = "uscContexto";
            this.uscContexto.Size = new System.Drawing.Size(969, 36);
            this.uscContexto.TabIndex = 11;
            // 
            // uscCabecalho
            // 
            this.uscCabecalho.Dock = System.Windows.Forms.DockStyle.Top;
            this.uscCabecalho.Location = new System.Drawing.Point(0, 0);
            this.uscCabecalho.Name = "uscCabecalho";
            this.uscCabecalho.Size = new System.Drawing.Size(969, 46);
            this.uscCabecalho.TabIndex = 10;
            // 
            // svgImageCollection
            // 
            this.svgImageCollection.Add("bo_mydetails", "image://svgimages/business objects/bo_mydetails.svg");
            this.svgImageCollection.Add("list", "image://svgimages/snap/list.svg");
            this.svgImageCollection.Add("refund", "image://svgimages/outlook inspired/refund.svg");
            this.svgImageCollection.Add("paymentunpaid", "image://svgimages/outlook inspired/paymentunpaid.svg");
            // 
            // uscInfo_Vendedor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.caltarixMenu_Navegacao);
            this.Controls.Add(this.uscContexto);
            this.Controls.Add(this.uscCabecalho);
            this.Name = "uscInfo_Vendedor";
            this.Size = new System.Drawing.Size(969, 562);
            ((System.ComponentModel.ISupportInitialize)(this.svgImageCollection)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
