/*
 * Shows the components of a product's technical sheet in a read-only grid with five fixed columns.
 * Carregar reloads the product by key over its own connection. It turns each sheet item into an
 * anonymous row whose property names match the columns' field names, binds that list and closes
 * the connection.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using CALTARIX;
using BriveVan.Global;
using BriveVan.Objetos;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace BriveVan.Componentes.CALTARIXFormularios.Busca.Produtos
{
    /// <summary>The product search's tab of the chosen product's technical sheet: its components and quantities.</summary>
    public class uscBuscar_Produto_Ficha_Tecnica : UserControl
    {
        private readonly GridControl gridControl_Itens = new GridControl { Dock = DockStyle.Fill, Name = "gridControl_Itens" };
        private readonly GridView gridView_Itens;

        public uscBuscar_Produto_Ficha_Tecnica()
        {
            gridView_Itens = new GridView(gridControl_Itens);
            gridControl_Itens.MainView = gridView_Itens;
            gridView_Itens.OptionsBehavior.Editable = false;
            // The first argument is the field name the column reads; it must match a property of
            // the anonymous rows built in Carregar, or the column stays blank.
            gridView_Itens.Columns.AddVisible("Codigo", "Código");
            gridView_Itens.Columns.AddVisible("Descricao", "Descrição");
            gridView_Itens.Columns.AddVisible("Quantidade", "Quantidade");
            gridView_Itens.Columns.AddVisible("Comprimento", "Comprimento");
            gridView_Itens.Columns.AddVisible("Largura", "Largura");
            Controls.Add(gridControl_Itens);
        }

        /// <summary>Reads the product and its sheet; a product without a sheet shows an empty list.</summary>
        public void Carregar(clsProduto objProduto)
        {
            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                clsProduto objCarregado = new clsProduto(GlobalUtil.Sessao.Sessao_Atual, objConexao) { Pkey = objProduto.Pkey };
                objCarregado.Carregar();

                // A missing sheet or a missing item list both fall back to an empty list, so the
                // grid is cleared instead of keeping the last product's rows. Each item flattens
                // to its component's Codigo and Descricao plus its own Quantidade, Comprimento and
                // Largura. ToList hands the grid a concrete list to bind.
                gridControl_Itens.DataSource = (objCarregado.Ficha_Tecnica?.Itens ?? new System.Collections.Generic.List<clsProduto_Ficha_Tecnica_Item>())
                    .Select(i => new { i.Produto.Codigo, i.Produto.Descricao, i.Quantidade, i.Comprimento, i.Largura })
                    .ToList();
            }
            catch (Exception ex)
            {
                // Errors are reported and the grid keeps whatever rows it showed before.
                GlobalUtil.Erros.Processar_Erro(ex);
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open) objConexao.Fechar();
            }
        }
    }
}
