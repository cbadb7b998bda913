/*
 * Shows the items of an incoming NF-e XML in an editable grid and lets the user fill in the two
 * values each item still needs: a product and a movement type. Carregar replaces the item list,
 * sorted by nItem, and binds it to the grid. The grid events and the two buttons then write
 * straight into those same item objects. Conferir pushes any pending cell edit into the item, then
 * lists each item that still lacks a product or a movement type, or returns an empty string when
 * nothing is missing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios.Fiscal.Nota_Fiscal_Terceiros.Motor;
using BriveVan.Objetos;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace BriveVan.Fiscal.Entrada_Documentos
{
    public partial class uscEntrada_Documentos_XML : XtraUserControl
    {
        /// <summary>
        /// Carregar replaces this list, so this empty instance only matters if Conferir runs first,
        /// in which case it returns an empty string.
        /// </summary>
        private BindingList<Entrada_Documento_XML_Item> myItens = new BindingList<Entrada_Documento_XML_Item>();

        public uscEntrada_Documentos_XML()
        {
            InitializeComponent();
            // Has to run after InitializeComponent, because it hooks events on the controls
            // created there.
            Inicializar_Componentes();
        }

        private void Inicializar_Componentes()
        {
            // The selection checkboxes are what Escolher_Tipo_Movimento reads to decide which rows
            // to update.
            ExtGridView.CALTARIX_Ajustar_UI(gridView_Itens, new ExtGridView.GridView_Atributos
            {
                Editavel = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Checkbox_Selecao = true
            });

            // Fator is the only field name passed as editable; product and movement type change
            // only through the pickers.
            ExtGridView.CALTARIX_Definir_Campos_Editaveis(gridView_Itens, new[] { "Fator" });

            gridView_Itens.OptionsView.ColumnAutoWidth = false;
            gridView_Itens.OptionsDetail.EnableMasterViewMode = false;

            gridView_Itens.DoubleClick += (s, e) => Escolher_Produto();

            gridView_Itens.CellValueChanged += (s, e) =>
            {
                if (e.Column == gridColumn_Fator)
                {
                    Entrada_Documento_XML_Item objLinha = gridView_Itens.GetRow(e.RowHandle) as Entrada_Documento_XML_Item;

                    if (objLinha == null)
                    {
                        return;
                    }

                    // A zero or negative factor is reset, so typing 0 or -2 stores 1.
                    if (objLinha.Fator <= 0)
                    {
                        objLinha.Fator = 1;
                    }

                    objLinha.Gravar_De_Para = true;

                    // Refreshes the grid so it shows the corrected 1 instead of the value that was
                    // typed.
                    gridView_Itens.RefreshData();
                }
            };

            gridView_Itens.RowCellStyle += (s, e) =>
            {
                Entrada_Documento_XML_Item objLinha = gridView_Itens.GetRow(e.RowHandle) as Entrada_Documento_XML_Item;

                if (objLinha != null)
                {
                    // Uses the same test as Conferir, so the red rows are exactly the ones
                    // Conferir will report.
                    if (string.IsNullOrWhiteSpace(objLinha.Produto_Pkey) ||
                        string.IsNullOrWhiteSpace(objLinha.Tipo_Movimento_Pkey))
                    {
                        e.Appearance.ForeColor = Color.Firebrick;
                    }
                }
            };

            simpleButton_Produto.Click += (s, e) => Escolher_Produto();

            simpleButton_Tipo_Movimento.Click += (s, e) => Escolher_Tipo_Movimento();
        }

        public void Carregar(Entrada_Documento_XML objXML)
        {
            // ToList copies references, so edits made in the grid change the same item objects
            // held in objXML.Itens. objXML and its Numero, Serie and Emitente_Nome must be
            // non-null, since each is trimmed.
            myItens = new BindingList<Entrada_Documento_XML_Item>(
                objXML.Itens
                      .OrderBy(i => i.nItem)
                      .ToList());

            gridControl_Itens.DataSource = myItens;

            // Replaces the designer's hint with a document summary followed by the same hint.
            labelControl_Orientacao.Text = string.Format(
                "NF-e {0} série {1} de {2}, {3} item(ns). ",
                objXML.Numero.Trim(),
                objXML.Serie.Trim(),
                objXML.Emitente_Nome.Trim(),
                myItens.Count) +
                "Complete os itens em vermelho: duplo clique escolhe o produto, e o tipo de movimento vale para os marcados.";
        }

        public string Conferir()
        {
            // Commits a value still open in a cell editor before the items are checked.
            gridView_Itens.CloseEditor();
            gridView_Itens.UpdateCurrentRow();

            // Gives one line per incomplete item, and the product is checked first. An item
            // missing both gets only "falta o produto.". For example, item 3 with code "ABC " that
            // has a product but no type yields "Item 3 (ABC): falta o tipo de movimento.".
            List<string> lstProblemas = myItens
                .Where(i => string.IsNullOrWhiteSpace(i.Produto_Pkey) ||
                            string.IsNullOrWhiteSpace(i.Tipo_Movimento_Pkey))
                .Select(i => string.Format(
                    "Item {0} ({1}): ",
                    i.nItem,
                    i.Codigo_Emitente.Trim()) +
                    (string.IsNullOrWhiteSpace(i.Produto_Pkey)
                        ? "falta o produto."
                        : "falta o tipo de movimento."))
                .ToList();

            return string.Join(Environment.NewLine, lstProblemas);
        }

        private void Escolher_Produto()
        {
            Entrada_Documento_XML_Item objLinha = gridView_Itens.GetFocusedRow() as Entrada_Documento_XML_Item;

            if (objLinha == null)
            {
                return;
            }

            // Items that carry pedidos keep the order's product, so the picker is never opened for
            // them.
            if (objLinha.Pedidos.Count > 0)
            {
                Util.Mensagem.Exibir_Aviso("Este item veio associado a um pedido de compra, e o produto é o do pedido.");
                return;
            }

            clsProduto objProduto;

            // A cancelled search or a null product leaves the row unchanged.
            if (!Util.Formularios.Exibir_Buscar_Produto(out objProduto) || objProduto == null)
            {
                return;
            }

            objLinha.Produto_Pkey = objProduto.Pkey.Trim();
            objLinha.Produto_Codigo = (objProduto.Codigo ?? string.Empty).Trim();
            objLinha.Produto_Descricao = (objProduto.Descricao ?? string.Empty).Trim();
            objLinha.Produto_Unidade = objProduto.Unidade_Medida?.ID?.Trim() ?? string.Empty;
            objLinha.Associacao = "Escolhido na conferência";
            objLinha.Gravar_De_Para = true;

            gridView_Itens.RefreshData();
        }

        private void Escolher_Tipo_Movimento()
        {
            // Takes the checked rows and drops any handle that doesn't map to an item. When none
            // are checked, it falls back to the focused row.
            List<Entrada_Documento_XML_Item> lstLinhas = gridView_Itens
                .CALTARIX_Pegar_RowHandles(false)
                .Select(h => gridView_Itens.GetRow(h) as Entrada_Documento_XML_Item)
                .Where(i => i != null)
                .ToList();

            if (lstLinhas.Count == 0)
            {
                Entrada_Documento_XML_Item objFocada = gridView_Itens.GetFocusedRow() as Entrada_Documento_XML_Item;

                if (objFocada != null)
                {
                    lstLinhas.Add(objFocada);
                }
            }

            if (lstLinhas.Count == 0)
            {
                return;
            }

            BriveVan.Negocios.Fiscal.Tipo_Movimento.Manutencao_Tipos_Movimento_Filtro objFiltro =
                new BriveVan.Negocios.Fiscal.Tipo_Movimento.Manutencao_Tipos_Movimento_Filtro();

            // The search is limited to movement types whose Tipo is Entrada and whose Gera_Nota is
            // Sim.
            objFiltro.Tipo = BriveVan.Negocios.Fiscal.Tipo_Movimento.Manutencao_Tipos_Movimento_Filtro.eMV_Tipo.Entrada;
            objFiltro.Gera_Nota = BriveVan.Negocios.Fiscal.Tipo_Movimento.Manutencao_Tipos_Movimento_Filtro.eMV_Boolean.Sim;

            BriveVan.Componentes.CALTARIXFormularios.CALTARIXFormularios objForm = new BriveVan.Componentes.CALTARIXFormularios.CALTARIXFormularios();

            List<clsTipo_Movimento> lstTipos;

            if (!objForm.CALTARIX_Exibir_Buscar_Tipo_de_Movimento(out lstTipos, objFiltro, false) ||
                lstTipos == null || lstTipos.Count == 0)
            {
                return;
            }

            // Only the first type returned is used, and it is applied to every collected row.
            clsTipo_Movimento objTipo = lstTipos[0];

            foreach (Entrada_Documento_XML_Item objLinha in lstLinhas)
            {
                objLinha.Tipo_Movimento_Pkey = objTipo.Pkey.Trim();
                objLinha.Tipo_Movimento_Nome = (objTipo.Codigo ?? string.Empty).Trim() + " - " + (objTipo.Nome ?? string.Empty).Trim();

                // Gravar_De_Para is set only for rows that have a product and no pedidos. Other
                // rows keep whatever flag they already had; it is not cleared.
                if (!string.IsNullOrWhiteSpace(objLinha.Produto_Pkey) && objLinha.Pedidos.Count == 0)
                {
                    objLinha.Gravar_De_Para = true;
                }
            }

            gridView_Itens.RefreshData();
        }
    }
}
