/*
 * Shows the composition items of a product in a read-only grid built in code, and reports focus
 * changes to the host. Carregar_Itens projects each item into a flat row holding its product's
 * key, code, description and unit. CALTARIX_Selecionado_Prod_Pkey reads the key back from the
 * hidden Prod_Pkey column of the focused row, which the host queries after the event fires.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;
using CALTARIX;

namespace BriveVan.Producao.Codigo_Inteligente
{
    /// <summary>
    /// "Ficha Técnica" tab of the Quick System (frmCodigo_Inteligente): the composition items of the product being built
    /// (code, description, unit, quantity). Moving the focus raises CALTARIX_Mudou_Selecao; the form then shows the stock
    /// of the focused item (CALTARIX_Selecionado_Prod_Pkey).
    /// </summary>
    public class uscCodigo_Inteligente_Ficha : XtraUserControl
    {
        private GroupControl groupControl_Itens = new GroupControl { Dock = DockStyle.Fill, Name = "groupControl_Itens" };
        private GridControl gridControl_Itens = new GridControl { Dock = DockStyle.Fill, Name = "gridControl_Itens" };
        private GridView gridView_Itens = new GridView { Name = "gridView_Itens" };

        public event EventHandler CALTARIX_Mudou_Selecao;

        public string CALTARIX_Selecionado_Prod_Pkey
        {
            get
            {
                // A negative row handle means no data row is focused (an empty grid, or a group
                // row), and the result is an empty string. A row whose product is missing has a
                // null key, which Convert.ToString also turns into an empty string.
                return gridView_Itens.FocusedRowHandle < 0 ? string.Empty : Convert.ToString(gridView_Itens.GetFocusedRowCellValue("Prod_Pkey"));
            }
        }

        public uscCodigo_Inteligente_Ficha()
        {
            // Prod_Pkey is declared but hidden, so the focused row's key can be read by field name
            // without being shown.
            gridView_Itens.Columns.AddRange(new GridColumn[]
            {
                new GridColumn { FieldName = "Codigo", Caption = "Código", Visible = true, VisibleIndex = 0 },
                new GridColumn { FieldName = "Descricao", Caption = "Descrição", Visible = true, VisibleIndex = 1 },
                new GridColumn { FieldName = "UN", Caption = "UN", Visible = true, VisibleIndex = 2 },
                new GridColumn { FieldName = "Quantidade", Caption = "Quantidade", Visible = true, VisibleIndex = 3 },
                new GridColumn { FieldName = "Prod_Pkey", Name = "gridColumn_Prod_Pkey", Visible = false }
            });
            gridView_Itens.GridControl = gridControl_Itens;
            gridControl_Itens.MainView = gridView_Itens;
            gridControl_Itens.ViewCollection.Add(gridView_Itens);
            ExtGridView.CALTARIX_Ajustar_UI(gridView_Itens, new ExtGridView.GridView_Atributos()
            {
                Editavel = DefaultBoolean.False,
                Exibir_Auto_Filtro = DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DefaultBoolean.True,
                Exibir_Rodape = DefaultBoolean.False,
                Exibir_Painel_Agrupamento = DefaultBoolean.False,
                Exibir_Painel_Busca = false
            });

            groupControl_Itens.Controls.Add(gridControl_Itens);
            Controls.Add(groupControl_Itens);
            Name = "uscCodigo_Inteligente_Ficha";

            // Forwards every focus change with this control as sender. The null-conditional call
            // makes it a no-op while no handler is attached.
            gridView_Itens.FocusedRowChanged += (s, e) => CALTARIX_Mudou_Selecao?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Shows the items (their products already loaded) under the title given.
        /// </summary>
        public void Carregar_Itens(ConexaoSqlClient objConexao, string sTitulo, List<clsProduto_Ficha_Tecnica_Item> listItens)
        {
            groupControl_Itens.Text = sTitulo;
            // ToList takes a snapshot, so later changes to listItens or its items reach the grid
            // only when Carregar_Itens runs again. An item with no Produto still gets a row with
            // only its quantity filled. A null listItens makes Select throw ArgumentNullException.
            gridControl_Itens.DataSource = listItens.Select(i => new
            {
                Prod_Pkey = i.Produto?.Pkey,
                Codigo = i.Produto?.Codigo,
                Descricao = i.Produto?.Descricao,
                UN = i.Produto?.Unidade_Medida?.ID,
                i.Quantidade
            }).ToList();
        }
    }
}
