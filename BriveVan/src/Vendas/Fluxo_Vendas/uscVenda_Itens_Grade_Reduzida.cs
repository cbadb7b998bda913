/*
 * Shows a list of Venda_Grade_Item rows in a read-only, unsortable grid and reports the Origem of
 * the row the user chooses through CALTARIX_Item_Escolhido. Carregar binds the list, sets the
 * free-field captions, shows the free-field columns that hold data and focuses a row. The click,
 * double-click and Enter handlers wired in Inicializar_Componentes all go through Avisar. Avisar
 * stays silent while myCarregando is set. Once Ligar_Edicao has run, its Campo_Editavel predicate
 * makes clicks on editable columns open the editor instead of raising the event.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;

using Componentes = BriveVan.Componentes;
using Objetos = BriveVan.Objetos;
using BriveVan.Negocios.Vendas;
using BriveVan.Objetos;
using CALTARIX;

namespace BriveVan.Vendas.Fluxo_Vendas
{
    public partial class uscVenda_Itens_Grade_Reduzida : XtraUserControl
    {
        #region Eventos

        /// <summary>
        /// Origem is passed through unchanged from the chosen row; this control never inspects it.
        /// </summary>
        public class Item_Escolhido_EventArgs : EventArgs
        {
            public Object Origem {get;set;}
        }

        public event EventHandler<Item_Escolhido_EventArgs> CALTARIX_Item_Escolhido;

        #endregion

        #region Construtores

        public uscVenda_Itens_Grade_Reduzida()
        {
            InitializeComponent();
            Inicializar_Componentes();
        }

        #endregion

        #region Métodos Públicos

        /// <summary>
        /// A null list is bound as an empty one, so Total_Produtos and the free-field scan never
        /// see null.
        /// </summary>
        public void Carregar(List<Venda_Grade_Item> linhas, Object origem_foco = null)
        {
            myCarregando = true;
            try
            {
                myLinhas = linhas ?? new List<Venda_Grade_Item>();
                gridControl_Itens.DataSource = myLinhas;
                gridControl_Itens.RefreshDataSource();
                Ajustar_Campos_Livres();

                // With no origem_foco the last row is focused: for 3 rows, iFoco = 2. Otherwise
                // the match uses == on Object, which is reference equality. An empty list or no
                // match gives -1, and the focus is left alone.
                int iFoco = origem_foco == null
                    ? myLinhas.Count - 1
                    : myLinhas.FindIndex(l => l.Origem == origem_foco);
                if (iFoco >= 0)
                {
                    // This list index only matches the grid order because sorting is turned off in
                    // Inicializar_Componentes.
                    gridView_Itens.FocusedRowHandle = gridView_Itens.GetRowHandle(iFoco);
                    gridView_Itens.MakeRowVisible(gridView_Itens.FocusedRowHandle);
                }
            }
            finally { myCarregando = false; }
        }

        private void Ajustar_Campos_Livres()
        {
            // Legendas dos campos livres pelos parâmetros (uma vez por controle);
            if (!myLegendas_Campos_Livres)
            {
                // The flag is set before the query, so a failed read is never retried; the catch
                // leaves the designer captions in place.
                myLegendas_Campos_Livres = true;
                ConexaoSqlClient ConexaoBanco = null;
                try
                {
                    ConexaoBanco = new ConexaoSqlClient(Util.Logon.String_Conexao);
                    for (int i = 1; i <= 20; i++)
                    {
                        var col = gridView_Itens.Columns[string.Format("Campo_Livre_{0:00}", i)];
                        // The key takes the two-digit index, e.g. i = 3 gives suffix "03"; a null
                        // or blank value keeps the default caption.
                        var sLegenda = (clsParametro.Pegar(ConexaoBanco, string.Format("ERP_SEBI_SELI_JOKE_{0:00}", i), "").Valor ?? string.Empty).ToString().Trim();
                        if (col != null && sLegenda != string.Empty) col.Caption = sLegenda;
                    }
                }
                catch { }
                finally
                {
                    if (ConexaoBanco != null &&
                        ConexaoBanco.Estado_Conexao == ConnectionState.Open)
                        ConexaoBanco.Fechar();
                }
            }
            // Exibe as colunas ocultas dos campos livres que tenham algum valor maior que zero;
            for (int i = 1; i <= 20; i++)
            {
                var col = gridView_Itens.Columns[string.Format("Campo_Livre_{0:00}", i)];
                var objCampo = typeof(Venda_Grade_Item).GetProperty(string.Format("Campo_Livre_{0:00}", i));
                if (col != null && objCampo != null && !col.Visible &&
                    myLinhas.Any(l => (decimal)objCampo.GetValue(l) > 0))
                    col.Visible = true;
            }
        }

        /// <summary>Oculta as colunas informadas.</summary>
        public void Ocultar_Colunas(params string[] campos)
        {
            // Unknown names are ignored. A free-field column hidden here can be shown again by the
            // next Carregar if it holds a positive value.
            foreach (var c in campos)
            {
                var col = gridView_Itens.Columns[c];
                if (col != null) col.Visible = false;
            }
        }

        /// <summary>Liga a edição dos itens com o documento, o campo de data de entrega e o motivo de bloqueio informados.</summary>
        public Venda_Grade_Edicao<TItem> Ligar_Edicao<TItem>(
              Func<Venda_Documento<TItem>> documento
            , string sCampo_Entrega
            , Func<Venda_Grade_Item, string> motivo) where TItem : class
        {
            var oEdicao = new Venda_Grade_Edicao<TItem>(gridView_Itens, documento, sCampo_Entrega)
            {
                  Motivo_Bloqueio_Tela = motivo
                , Editavel = true
            };
            // A later call replaces the stored predicate, so only the last edit binding decides
            // which clicks are suppressed.
            myCampo_Editavel = oEdicao.Campo_Editavel;
            return oEdicao;
        }

        public Decimal Total_Produtos
        {
            // Sums every bound row; an empty list gives 0.
            get { return myLinhas.Sum(l => l.SubTotal); }
        }

        public Object Origem_Em_Foco
        {
            // Null when no row is focused or the focused row is not a Venda_Grade_Item.
            get { return (gridView_Itens.GetFocusedRow() as Venda_Grade_Item)?.Origem; }
        }

        #endregion

        #region Métodos Privados

        private void Inicializar_Componentes()
        {
            Componentes.Extensoes.ExtGridView.CALTARIX_Ajustar_UI(
                  gridView_Itens
                , new Componentes.Extensoes.ExtGridView.GridView_Atributos
                {
                    Editavel = DefaultBoolean.False
                  , Exibir_Auto_Filtro = DefaultBoolean.False
                  , Exibir_Indicador_Registro = DefaultBoolean.False
                  , Exibir_Painel_Agrupamento = DefaultBoolean.False
                });
            // Sorting stays off so row handles follow list order, which the focus logic in
            // Carregar relies on.
            gridView_Itens.OptionsCustomization.AllowSort = false;
            // Colunas mantêm a própria largura, com barra de rolagem horizontal;
            gridView_Itens.OptionsView.ColumnAutoWidth = false;

            // Avisa o item escolhido ao clicar ou teclar Enter (quando não há edição em curso);
            gridView_Itens.RowClick += (s, e) =>
            {
                // Only left clicks notify.
                if (e.Button != System.Windows.Forms.MouseButtons.Left) return;
                // Clique em coluna editável não avisa: serve para abrir o editor;
                if (myCampo_Editavel != null &&
                    myCampo_Editavel(gridView_Itens.FocusedColumn?.FieldName)) return;
                Avisar(gridView_Itens.GetFocusedRow() as Venda_Grade_Item);
            };
            // Double-click notifies even on an editable column.
            gridView_Itens.DoubleClick += (s, e) => Avisar(gridView_Itens.GetFocusedRow() as Venda_Grade_Item);
            gridView_Itens.KeyDown += (s, e) =>
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Return &&
                    !gridView_Itens.IsEditing)
                {
                    // Marks Enter as handled so the grid does not act on it as well.
                    e.Handled = true;
                    Avisar(gridView_Itens.GetFocusedRow() as Venda_Grade_Item);
                }
            };
        }

        private void Avisar(Venda_Grade_Item linha)
        {
            // Calls made while Carregar is running, or for a non-item row, are dropped.
            if (myCarregando || linha == null) return;
            CALTARIX_Item_Escolhido?.Invoke(this, new Item_Escolhido_EventArgs { Origem = linha.Origem });
        }

        #endregion

        #region Atributos

        private bool myCarregando;
        private bool myLegendas_Campos_Livres;
        /// <summary>
        /// Null until Ligar_Edicao runs; while null, every left click notifies.
        /// </summary>
        private Func<string, bool> myCampo_Editavel;
        private List<Venda_Grade_Item> myLinhas = new List<Venda_Grade_Item>();

        #endregion
    }
}
