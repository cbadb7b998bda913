/*
 * Shows a vale's items in a DevExpress grid, with a ribbon of three product and item actions.
 * Carregar binds the item list, and Gerenciar_Ribbon re-evaluates which buttons are enabled after
 * binding and on every change of the focused row. The product buttons read the focused row's
 * product key and open navigation screens. The cancel button does no cancelling itself: it raises
 * CALTARIX_Cancelar_Item with the item key so the parent control does the work.
 */
using CALTARIX.Extensions;
using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios.Faturamento.Vale;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace BriveVan.Faturamento.Vale
{
    /// <summary>
    /// Subsistema Atmos - Controle > Faturamento > Pré Faturamento > Vale > Usercontrol de exibição dos itens do vale.
    /// </summary>
    [ToolboxItem(false)]
    public partial class uscVale_Detalhe_Itens : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Solicita para o controle pai que o cancelamento do item seja feito.
        /// </summary>
        public event EventHandler<string> CALTARIX_Cancelar_Item;

        #region Atributos

        /// <summary>
        /// Define se o vale está em modo de consulta.
        /// </summary>
        public bool Somente_Consulta { get; set; } = false;

        #endregion

        /// <summary> 
        /// Construtor
        /// </summary>
        public uscVale_Detalhe_Itens()
            :base()
        {
            // InitializeComponent must run first, because it creates the grid view and buttons
            // that Inicializar_Componentes and the handlers below use.
            InitializeComponent();
            Inicializar_Componentes();

            // Keeps the buttons' enabled state in step with whichever row gains focus.
            gridView_Itens.FocusedRowChanged += (s, e) =>
            {
                Gerenciar_Ribbon();
            };

            // Aligns each footer summary with its column header, so the right-aligned sums sit
            // under right-aligned headers.
            gridView_Itens.CustomDrawFooterCell += (s, e) =>
            {
                e.Appearance.TextOptions.HAlignment = e.Column.AppearanceHeader.HAlignment;
            };

            barButtonItem_Cadastro_Produto.ItemClick += (s, e) =>
            {
                string pkeyProduto = Pegar_Produto_Focado();
                if (!CALTARIX.Extensions.Extensoes.IsNullOrWhiteSpace(pkeyProduto)) Util.Navegacao_Rapida.Abrir_Cadastro_Produto(pkeyProduto);
            };

            barButtonItem_Central_Produto.ItemClick += (s, e) =>
            {
                string pkeyProduto = Pegar_Produto_Focado();
                if (!CALTARIX.Extensions.Extensoes.IsNullOrWhiteSpace(pkeyProduto)) Util.Navegacao_Rapida.Abrir_Central_Informacoes_Produto(pkeyProduto, true);
            };

            // A negative handle means there is no usable focused row, so nothing is raised. A
            // blank item key is also ignored.
            barButtonItem_Cancelar_Item.ItemClick += (s, e) =>
            {
                if (gridView_Itens.FocusedRowHandle < 0) return;
                string pkeyItem = Convert.ToString(gridView_Itens.GetFocusedRowCellValue("GridCol_Pkey"));
                if (!CALTARIX.Extensions.Extensoes.IsNullOrWhiteSpace(pkeyItem))
                {
                    CALTARIX_Cancelar_Item?.Invoke(this, pkeyItem);
                }
            };
        }

        /// <summary>
        /// Applies the shared grid settings, then runs Gerenciar_Ribbon. With no data bound, no row
        /// has focus, so all three buttons start disabled.
        /// </summary>
        private void Inicializar_Componentes()
        {
            // Grid
            BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos atributosGridView = new BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos
            {
                Editavel = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = false,
                Permitir_Filtrar_Coluna = true
            };
            BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Ajustar_UI(gridView_Itens, atributosGridView);

            Gerenciar_Ribbon();
        }

        /// <summary>
        /// Carregar os itens do vale.
        /// </summary>
        /// <param name="objVale">Vale</param>
        public void Carregar(Vale_Detalhe objVale)
        {
            // A null objVale throws here. Gerenciar_Ribbon then refreshes the buttons for whatever
            // row has focus after binding.
            gridControl_Itens.DataSource = objVale.Itens;
            Gerenciar_Ribbon();
        }

        /// <summary>
        /// Pega a pkey do produto focado.
        /// </summary>
        /// <returns>Pkey do produto focado</returns>
        private string Pegar_Produto_Focado()
        {
            // Returns an empty string when no row has focus or the cell is null, so callers treat
            // both cases as having no product.
            if (gridView_Itens.FocusedRowHandle < 0) return string.Empty;

            var value = gridView_Itens.GetFocusedRowCellValue("GridCol_Produto_Pkey");
            if (value != null)
                return value.ToString();

            return string.Empty;
        }

        /// <summary>
        /// Gerenciar a ribbon de acordo com o estado atual do grid.
        /// </summary>
        private void Gerenciar_Ribbon()
        {
            bool existeProduto = !CALTARIX.Extensions.Extensoes.IsNullOrWhiteSpace(Pegar_Produto_Focado());

            barButtonItem_Cadastro_Produto.Enabled = existeProduto;
            barButtonItem_Central_Produto.Enabled = existeProduto;

            decimal qtde_pendente = 0;

            if (gridView_Itens.FocusedRowHandle >= 0)
            {
                // A null cell counts as 0m, which disables cancel. A value Convert.ToDecimal
                // cannot parse throws instead.
                qtde_pendente = Convert.ToDecimal(gridView_Itens.GetFocusedRowCellValue("GridCol_Qtde_Pendente") ?? 0m);
            }

            // Example: a pending quantity of 2.5 with Somente_Consulta false enables cancel, while
            // 0 or consultation mode disables it. Somente_Consulta is read only here, so a change
            // to it takes effect at the next call.
            barButtonItem_Cancelar_Item.Enabled = qtde_pendente > 0 && !Somente_Consulta;
        }
    }
}
