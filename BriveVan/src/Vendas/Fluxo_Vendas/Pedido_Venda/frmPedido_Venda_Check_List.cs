/*
 * Shows one sales order's checklist as an editable grid grouped by Grupo, with general notes and a
 * receipt date, and saves it through Pedido_Venda_Check_List. Exibir loads by numeric ID for
 * editing and returns whether a save went through. Exibir_Leitura loads by key and locks every
 * editor for viewing. Both paths call Mostrar, which binds Linha wrappers around the ficha's
 * items, so grid edits write straight into those items. Gravar then copies the notes and date into
 * myFicha, saves, and reloads.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Base;

using CALTARIX.Exceptions;
using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios.Vendas.Pedidos;

namespace BriveVan.Vendas.Fluxo_Vendas.Pedido_Venda
{
    public partial class frmPedido_Venda_Check_List : XtraForm
    {
        /// <summary>
        /// These two texts and an empty string are the combo choices for "BO" items (see the
        /// designer); Linha.Verificacao maps them to true, false and null.
        /// </summary>
        private const string cntSIM = "SIM";
        private const string cntNAO = "NÃO";
        /// <summary>
        /// Set only by Mostrar; Gravar and Imprimir read it and so depend on a successful load
        /// first.
        /// </summary>
        private Pedido_Venda_Check_List.Ficha myFicha;
        private List<Linha> myLinhas = new List<Linha>();

        /// <summary>
        /// Set to true after the first successful save and never reset, so a later failed save
        /// still leaves it true.
        /// </summary>
        public bool Gravou { get; private set; }

        public frmPedido_Venda_Check_List()
        {
            InitializeComponent();
            this.CALTARIX_Ajustar_Icone(CALTARIX.Resources.Icones_SVG.Atmos);
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Ok, Gravar, false);
            gridView_Itens.CALTARIX_Ajustar_UI(new ExtGridView.GridView_Atributos { Editavel = DefaultBoolean.True, Quebrar_Linha_Header = DefaultBoolean.True,
                Exibir_Auto_Filtro = DefaultBoolean.False, Exibir_Indicador_Registro = DefaultBoolean.False, Exibir_Painel_Agrupamento = DefaultBoolean.False });
            // Only these two fields can be edited; Grupo and Item have no setters in Linha anyway.
            gridView_Itens.CALTARIX_Definir_Campos_Editaveis(new[] { "Verificacao", "Observacao" });
            gridView_Itens.OptionsView.ColumnAutoWidth = false;
            // Picks the Verificacao editor per row from the item's Tipo: "DC" and "IT" both get
            // the spin editor, and any unlisted Tipo falls back to plain text.
            gridView_Itens.CustomRowCellEdit += (s, e) =>
            {
                if (e.Column != gridColumn_Verificacao) return;
                Linha oLinha = gridView_Itens.GetRow(e.RowHandle) as Linha;
                if (oLinha == null) return;
                switch (oLinha.Origem.Tipo)
                {
                    case "OK": e.RepositoryItem = repositoryItemCheckEdit_OK; break;
                    case "BO": e.RepositoryItem = repositoryItemComboBox_Sim_Nao; break;
                    case "DT": e.RepositoryItem = repositoryItemDateEdit_Data; break;
                    case "DC":
                    case "IT": e.RepositoryItem = repositoryItemSpinEdit_Numero; break;
                    default: e.RepositoryItem = repositoryItemTextEdit_Texto; break;
                }
            };
            simpleButton_Imprimir.Click += (s, e) => Imprimir();
        }

        public static bool Exibir(System.Windows.Forms.IWin32Window owner, int iSelo_ID)
        {
            using (frmPedido_Venda_Check_List frm = new frmPedido_Venda_Check_List())
            {
                // A false return means Mostrar has already shown the error or warning, so the form
                // is never opened.
                if (!frm.Carregar(iSelo_ID)) return false;
                Util.Trabalho.Descansar();
                frm.ShowDialog(owner);
                return frm.Gravou;
            }
        }

        public static void Exibir_Leitura(System.Windows.Forms.IWin32Window owner, string sSelo_Pkey)
        {
            using (frmPedido_Venda_Check_List frm = new frmPedido_Venda_Check_List())
            {
                Pedido_Venda_Check_List.Ficha oFicha;
                Exception ex = Pedido_Venda_Check_List.Carregar(sSelo_Pkey, out oFicha);
                // The read-only settings come after Mostrar so the data is bound before the
                // confirm button is hidden and the editors are locked.
                if (!frm.Mostrar(oFicha, ex)) return;
                frm.CALTARIX_Pegar_Botao_Confirmacao().Visible = false;
                frm.gridView_Itens.OptionsBehavior.Editable = false;
                frm.memoEdit_Observacao.Properties.ReadOnly = true;
                frm.dateEdit_Recebimento.Properties.ReadOnly = true;
                frm.Text += " (consulta)";
                Util.Trabalho.Descansar();
                frm.ShowDialog(owner);
            }
        }

        private bool Carregar(int iSelo_ID)
        {
            Pedido_Venda_Check_List.Ficha oFicha;
            Exception ex = Pedido_Venda_Check_List.Carregar(iSelo_ID, out oFicha);
            return Mostrar(oFicha, ex);
        }

        private bool Mostrar(Pedido_Venda_Check_List.Ficha ficha, Exception ex)
        {
            if (ex != null)
            {
                Util.Trabalho.Descansar();
                if (ex is MensagemInformativa_Exception)
                    Util.Mensagem.Exibir_Aviso(ex.Message);
                else
                    Util.Erros.Processar_Erro(ex);
                return false;
            }
            myFicha = ficha;
            // Bold tags render because the designer enables AllowHtmlString; the " *" legend
            // matches the marker added in Linha.Item.
            labelControl_Pedido.Text = "<b>Pedido " + ficha.Numero + "</b> - " + ficha.Cliente + ". Itens com * são obrigatórios.";
            // Each Linha wraps an item rather than copying it, so edits change the objects inside
            // ficha.Itens.
            myLinhas = ficha.Itens.Select(i => new Linha(i)).ToList();
            gridControl_Itens.DataSource = myLinhas;
            // The view groups by Grupo, so rows would stay hidden inside collapsed groups without
            // this call.
            gridView_Itens.ExpandAllGroups();
            memoEdit_Observacao.Text = ficha.Observacao;
            dateEdit_Recebimento.EditValue = ficha.Data_Recebimento;
            return true;
        }

        private void Gravar()
        {
            // Commits a value still open in a cell editor into its Linha; otherwise the last
            // edited cell would not be saved.
            gridView_Itens.CloseEditor();
            gridView_Itens.UpdateCurrentRow();
            myFicha.Observacao = memoEdit_Observacao.Text;
            // Keeps only the date part; a cleared editor, or any non-DateTime value, is stored as
            // null.
            myFicha.Data_Recebimento = dateEdit_Recebimento.EditValue is DateTime ? (DateTime?)((DateTime)dateEdit_Recebimento.EditValue).Date : null;
            Util.Trabalho.Iniciar(true);
            Exception ex = Pedido_Venda_Check_List.Gravar(myFicha);
            Util.Trabalho.Descansar();
            if (ex != null)
            {
                if (ex is MensagemInformativa_Exception)
                    Util.Mensagem.Exibir_Aviso_Longo(ex.Message);
                else
                    Util.Erros.Processar_Erro(ex);
                return;
            }
            Gravou = true;
            this.CALTARIX_Exibir_Toast("Ficha gravada com sucesso.", 2);
            Util.Trabalho.Iniciar(true);
            // Reloading replaces myFicha and the grid rows with freshly read data; any load error
            // is reported by Mostrar.
            Carregar(myFicha.Selo_ID);
            Util.Trabalho.Descansar();
        }

        private void Imprimir()
        {
            // The key is quoted with single quotes doubled; e.g. O'X becomes 'O''X'. A null key
            // filters on an empty string.
            Exception ex = new Componentes.CALTARIXCrystalReports.CALTARIXCrystalReports
            {
                CALTARIX_SelectionFormula = "{Sell_Order.selo_pkey} = '" + (myFicha.Selo_Pkey ?? string.Empty).Replace("'", "''") + "'"
            }.CALTARIX_Renderizar_e_Exibir("Sell_Order_Check_List.rpt", "");
            if (ex != null)
                Util.Erros.Processar_Erro(ex);
        }

        /// <summary>Linha editável do grid (aponta para o item de origem).</summary>
        private class Linha
        {
            public Linha(Pedido_Venda_Check_List.Item origem) { Origem = origem; }
            public Pedido_Venda_Check_List.Item Origem { get; }
            public string Grupo { get { return Origem.Grupo; } }
            public string Item { get { return Origem.Nome + (Origem.Obrigatorio ? " *" : ""); } }
            /// <summary>
            /// For "BO" items: true shows "SIM", false shows "NÃO", anything else shows an empty
            /// string. Other types pass the screen value through unchanged.
            /// </summary>
            public object Verificacao
            {
                get
                {
                    object v = Pedido_Venda_Check_List.Valor_Para_Tela(Origem);
                    if (Origem.Tipo == "BO")
                    {
                        if (v as bool? == true) return cntSIM;
                        return (v as bool? == false) ? cntNAO : string.Empty;
                    }
                    return v;
                }
                set
                {
                    // Reverse of the getter: "SIM" becomes true, "NÃO" becomes false, and the
                    // empty choice or null becomes null before Valor_Da_Tela converts it for
                    // storage.
                    object val = value;
                    if (Origem.Tipo == "BO")
                    {
                        string texto = (value ?? string.Empty).ToString();
                        val = (texto == cntSIM) ? (object)true : (texto == cntNAO) ? (object)false : null;
                    }
                    Origem.Valor = Pedido_Venda_Check_List.Valor_Da_Tela(Origem, val);
                }
            }
            /// <summary>
            /// A null from the grid is stored as an empty string.
            /// </summary>
            public string Observacao { get { return Origem.Observacao; } set { Origem.Observacao = value ?? string.Empty; } }
        }
    }
}
