/*
 * A WinForms screen that adds new child products to many fichas técnicas at once and can remove
 * the old child link from each one. Rows come in through Adicionar_Item and are bound to the grid
 * when the form is shown. The product-slot event handlers keep slots 01 to 04 filled in order and
 * keep the validation rules in step with them. Salvar turns each row into a list of ItemAdd
 * entries, inserts the ones with a positive quantity and logs each insert. When the replace box is
 * checked, it then deletes the old link, and all of this runs in one transaction that is committed
 * only at the end.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using BriveVan.Componentes;
using BriveVan.Componentes.CALTARIXPersistencia;
using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios.Producao.Estrutura;
using BriveVan.Objetos;
using BriveVan.Objetos.Eventos;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraGrid.Views.BandedGrid;
using ExtGridView = BriveVan.Componentes.Extensoes.ExtGridView;
using CALTARIX;
using CALTARIX.Extensions;
using static BriveVan.Util;

namespace BriveVan.Producao.Ficha_Tecnica
{
    /// <summary>
    /// Screen that replaces, or adds to, one child component across many bills of materials (fichas
    /// técnicas). Callers fill the rows with Adicionar_Item before showing the form. Salvar then
    /// writes every row inside a single transaction.
    /// </summary>
    public class frmFicha_Tecnica_Substituir_Filho : DevExpress.XtraEditors.XtraForm
    {
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        /// <summary>
        /// Quantity for product slot 04. A quantity field is required only while the matching
        /// product slot holds a product, except for slot 01, whose quantity is never added to the
        /// validation.
        /// </summary>
        private TextEdit textEdit_Qtde_04;
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Produto_Persistencia_Single caltarixFiltro_Produto_Persistencia_Single_04;
        private TextEdit textEdit_Qtde_03;
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Produto_Persistencia_Single caltarixFiltro_Produto_Persistencia_Single_03;
        private TextEdit textEdit_Qtde_02;
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Produto_Persistencia_Single caltarixFiltro_Produto_Persistencia_Single_02;
        private TextEdit textEdit_Qtde_01;
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Produto_Persistencia_Single caltarixFiltro_Produto_Persistencia_Single_01;
        private LayoutControlGroup layoutControlGroup2;
        private LayoutControlItem layoutControlItem1;
        private LayoutControlItem layoutControlItem2;
        private LayoutControlItem layoutControlItem3;
        private LayoutControlItem layoutControlItem4;
        private LayoutControlItem layoutControlItem5;
        private LayoutControlItem layoutControlItem6;
        private LayoutControlItem layoutControlItem7;
        private LayoutControlItem layoutControlItem8;
        /// <summary>
        /// Holds "1" or "N" as a string. Salvar, Ajustar_Indicadores and the slot 01 load handler
        /// compare it against these literals.
        /// </summary>
        private RadioGroup radioGroup_Tipo;
        private LayoutControlItem layoutControlItem10;
        private LabelControl labelControl2;
        /// <summary>
        /// Wraps the explanatory label. Ajustar_Indicadores shows it only in mode "1".
        /// </summary>
        private LayoutControlItem layoutControlItem_Msg;
        private DevExpress.XtraGrid.GridControl gridControl_Itens;
        /// <summary>
        /// Lists one row per existing parent/child link. The designer leaves the Prmi_Pkey and
        /// Prmo_Pkey columns hidden.
        /// </summary>
        private BandedGridView bandedGridView_Itens;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn3;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn4;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn5;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn12;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn8;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn9;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn10;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn11;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn13;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand2;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand1;
        private LayoutControlItem layoutControlItem9;
        private SplitterItem splitterItem1;
        /// <summary>
        /// Free-text note. When it is not blank, it is appended to the log text of every insert and
        /// of every removal built in Salvar.
        /// </summary>
        private MemoEdit memoEdit_Log;
        private LayoutControlItem layoutControlItem11;
        /// <summary>
        /// Holds the set of required controls. Product 01 is added once at start-up, and quantities
        /// 02 to 04 are added or removed as their slots load or clear.
        /// </summary>
        private BriveVan.Componentes.CALTARIXValidacao caltarixValidacao;
        /// <summary>
        /// One new component to link to a parent. It is built fresh for each grid row on save, so
        /// in mode "1" its quantity can differ from row to row.
        /// </summary>
        private class ItemAdd
        {
            /// <summary>
            /// Becomes the Pkey of the clsProduto reference passed to the new ficha técnica item.
            /// </summary>
            public string Prod_Pkey { get; set; } = string.Empty;
            public string Codigo { get; set; } = string.Empty;
            public string Descricao { get; set; } = string.Empty;
            /// <summary>
            /// Any value of 0 or less causes Salvar to skip this entry entirely.
            /// </summary>
            public decimal Quantidade { get; set; } = 0.0M;
        }
        /// <summary>
        /// One existing parent/child link shown in the grid. Prmo_Pkey identifies the parent's
        /// ficha técnica and receives the new items. Filho_Prod_Pkey, Pai_Prod_Pkey and Prmo_Pkey
        /// together identify the link removed in substitution mode.
        /// </summary>
        public class Item
        {
            /// <summary>
            /// Bound only to a hidden grid column.
            /// </summary>
            public string Prmi_Pkey { get; set; } = string.Empty;
            /// <summary>
            /// Becomes the ID of the clsProduto_Ficha_Tecnica each new item is attached to, and is
            /// the third key passed to Excluir_Item_Ficha_Tecnica.
            /// </summary>
            public string Prmo_Pkey { get; set; } = string.Empty;

            public string Filho_Prod_Pkey { get; set; } = string.Empty;
            public string Filho_Codigo { get; set; } = string.Empty;
            public string Filho_Descricao { get; set; } = string.Empty;
            public string Filho_UN { get; set; } = string.Empty;

            /// <summary>
            /// Identifies the parent in the event log and is the second key of the removal.
            /// </summary>
            public string Pai_Prod_Pkey { get; set; } = string.Empty;
            public string Pai_Codigo { get; set; } = string.Empty;
            public string Pai_Descricao { get; set; } = string.Empty;
            public string Pai_UN { get; set; } = string.Empty;

            /// <summary>
            /// The only grid column the user can edit. In mode "1" it is the fallback quantity when
            /// quantity 01 is not positive.
            /// </summary>
            public decimal Qtde_Ligacao { get; set; } = 0.0M;
        }

        /// <summary>
        /// The designer sets this checked, so substitution is the default behaviour.
        /// </summary>
        private CheckEdit checkEdit_Substituir;
        private LayoutControlItem layoutControlItem12;

        /// <summary>
        /// Rows queued by Adicionar_Item. The grid binds to this same list on Shown, so edits made
        /// in the grid to Qtde_Ligacao land in these objects.
        /// </summary>
        private List<Item> myItens = new List<Item>();

        /// <summary>
        /// Owns the designer components that need disposal, including caltarixValidacao.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Order matters here. InitializeComponent creates the controls, and
        /// Inicializar_Componentes then reads radioGroup_Tipo to set the initial locks. The event
        /// handlers are attached last.
        /// </summary>
        public frmFicha_Tecnica_Substituir_Filho() 
        {
            InitializeComponent();

            Inicializar_Componentes();

            // The data source is bound only once the form is shown, so every row added after
            // construction but before display is listed.
            this.Shown += (s, e) =>
            {
                // A plain List raises no change notifications, so rows added after this binding
                // would not show up without rebinding.
                gridControl_Itens.DataSource = myItens;
            };

            // Any mode switch re-applies the message visibility and the slot locks.
            radioGroup_Tipo.EditValueChanged += (s, e) => Ajustar_Indicadores();
            // Unchecking is allowed. It only warns, because the old links will then stay alongside
            // the new ones.
            checkEdit_Substituir.CheckedChanged += (s, e) =>
            {
                // The warning fires on every uncheck, and the box stays unchecked afterwards.
                if (!checkEdit_Substituir.Checked)
                    Mensagem.Exibir_Aviso("ATENÇÃO! Se a opção de Substituir não estiver marcada, os novos itens serão adicionados SEM que haja remoção dos itens antigos.");
            };

            // Item 02 is unlocked only in mode "N". In mode "1" only item 01 is ever read on save.
            caltarixFiltro_Produto_Persistencia_Single_01.CALTARIX_Controle_CALTARIXPersistencia_Single.CALTARIX_Carregou += (s, e) =>
            {
                // Switching to "N" does not unlock slot 02 on its own. That happens on the next
                // load of product 01.
                if (radioGroup_Tipo.EditValue.ToString() == "N")
                    caltarixFiltro_Produto_Persistencia_Single_02.CALTARIX_ReadOnly = false;
            };
            // Clearing item 01 locks and empties items 02 to 04. This keeps the chain contiguous,
            // so item 02 can never be filled while item 01 is empty.
            caltarixFiltro_Produto_Persistencia_Single_01.CALTARIX_Controle_CALTARIXPersistencia_Single.CALTARIX_Descarregou += (s, e) =>
            {
                caltarixFiltro_Produto_Persistencia_Single_02.CALTARIX_ReadOnly = true;
                caltarixFiltro_Produto_Persistencia_Single_02.Limpar();

                caltarixFiltro_Produto_Persistencia_Single_03.CALTARIX_ReadOnly = true;
                caltarixFiltro_Produto_Persistencia_Single_03.Limpar();

                caltarixFiltro_Produto_Persistencia_Single_04.CALTARIX_ReadOnly = true;
                caltarixFiltro_Produto_Persistencia_Single_04.Limpar();
            };

            // Once a product is chosen in slot 02, its quantity becomes mandatory and slot 03
            // opens. Slots 03 and 04 follow the same pattern.
            caltarixFiltro_Produto_Persistencia_Single_02.CALTARIX_Controle_CALTARIXPersistencia_Single.CALTARIX_Carregou += (s, e) =>
            {
                // Slot 02 holds a product, so its quantity becomes required. An empty quantity
                // would then stop Salvar at the validation step.
                caltarixValidacao.CALTARIX_Adicionar_Controle(textEdit_Qtde_02, CALTARIXValidacao.clsControle_Validado.eTextEdit_Numerico.Aceita_Qualquer_Numero, "");
                // Re-evaluates the rules immediately after the rule set changes, as each slot
                // handler does.
                caltarixValidacao.CALTARIX_Executar_Validacao(false);

                caltarixFiltro_Produto_Persistencia_Single_03.CALTARIX_ReadOnly = false;
            };
            // Clearing slot 02 drops its quantity requirement and cascades the clearing to 03 and
            // 04. Otherwise a stale mandatory rule could block saving.
            caltarixFiltro_Produto_Persistencia_Single_02.CALTARIX_Controle_CALTARIXPersistencia_Single.CALTARIX_Descarregou += (s, e) =>
            {
                caltarixValidacao.CALTARIX_Remover_Controle(textEdit_Qtde_02);
                caltarixValidacao.CALTARIX_Executar_Validacao(false);

                caltarixFiltro_Produto_Persistencia_Single_03.CALTARIX_ReadOnly = true;
                caltarixFiltro_Produto_Persistencia_Single_03.Limpar();

                caltarixFiltro_Produto_Persistencia_Single_04.CALTARIX_ReadOnly = true;
                caltarixFiltro_Produto_Persistencia_Single_04.Limpar();
            };

            // Same as slot 02, one step further down: quantity 03 becomes required and slot 04
            // opens.
            caltarixFiltro_Produto_Persistencia_Single_03.CALTARIX_Controle_CALTARIXPersistencia_Single.CALTARIX_Carregou += (s, e) =>
            {
                caltarixValidacao.CALTARIX_Adicionar_Controle(textEdit_Qtde_03, CALTARIXValidacao.clsControle_Validado.eTextEdit_Numerico.Aceita_Qualquer_Numero, "");
                caltarixValidacao.CALTARIX_Executar_Validacao(false);

                caltarixFiltro_Produto_Persistencia_Single_04.CALTARIX_ReadOnly = false;
            };
            // Clearing slot 03 drops its quantity rule and empties slot 04, leaving slots 01 and
            // 02 untouched.
            caltarixFiltro_Produto_Persistencia_Single_03.CALTARIX_Controle_CALTARIXPersistencia_Single.CALTARIX_Descarregou += (s, e) =>
            {
                caltarixValidacao.CALTARIX_Remover_Controle(textEdit_Qtde_03);
                caltarixValidacao.CALTARIX_Executar_Validacao(false);

                caltarixFiltro_Produto_Persistencia_Single_04.CALTARIX_ReadOnly = true;
                caltarixFiltro_Produto_Persistencia_Single_04.Limpar();
            };

            // Slot 04 is the last one, so loading it only makes its quantity required.
            caltarixFiltro_Produto_Persistencia_Single_04.CALTARIX_Controle_CALTARIXPersistencia_Single.CALTARIX_Carregou += (s, e) =>
            {
                caltarixValidacao.CALTARIX_Adicionar_Controle(textEdit_Qtde_04, CALTARIXValidacao.clsControle_Validado.eTextEdit_Numerico.Aceita_Qualquer_Numero, "");
                caltarixValidacao.CALTARIX_Executar_Validacao(false);
            };
            // Clearing slot 04 only removes its quantity rule, because no later slot exists to
            // cascade to.
            caltarixFiltro_Produto_Persistencia_Single_04.CALTARIX_Controle_CALTARIXPersistencia_Single.CALTARIX_Descarregou += (s, e) =>
            {
                caltarixValidacao.CALTARIX_Remover_Controle(textEdit_Qtde_04);
                caltarixValidacao.CALTARIX_Executar_Validacao(false);
            };

        }

        /// <summary>
        /// Sets up the single Save button, the grid with only Qtde_Ligacao editable, and the
        /// quantity masks (3 to 8 decimals). It also makes product 01 the one field that is always
        /// required.
        /// </summary>
        private void Inicializar_Componentes()
        {
            // Registers Salvar as the handler of the form's single save button.
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Salvar, Salvar, false);

            // The view starts fully read-only. The next call reopens just one column.
            ExtGridView.GridView_Atributos caltarixGridView_Atributos = new ExtGridView.GridView_Atributos()
            {
                Editavel = DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.True,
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
            ExtGridView.CALTARIX_Ajustar_UI(this.bandedGridView_Itens, caltarixGridView_Atributos);

            // Only Qtde_Ligacao can be edited, so the grid's edits reach Salvar only through that
            // field on each Item.
            ExtGridView.CALTARIX_Definir_Campos_Editaveis(this.bandedGridView_Itens, new string[]
            {
                "Qtde_Ligacao"
            });

            // The masks allow from 3 up to 8 decimal places.
            ExtTextEdit.CALTARIX_Ajustar_Campo_Numerico(this.textEdit_Qtde_01, true, "#,###,##0.000#####");
            ExtTextEdit.CALTARIX_Ajustar_Campo_Numerico(this.textEdit_Qtde_02, true, "#,###,##0.000#####");
            ExtTextEdit.CALTARIX_Ajustar_Campo_Numerico(this.textEdit_Qtde_03, true, "#,###,##0.000#####");
            ExtTextEdit.CALTARIX_Ajustar_Campo_Numerico(this.textEdit_Qtde_04, true, "#,###,##0.000#####");

            // Product 01 is the only required field at start-up. Quantity 01 is never made
            // required, so a blank quantity 01 falls back to Qtde_Ligacao in mode "1" and drops
            // item 01 in mode "N".
            caltarixValidacao.CALTARIX_Adicionar_Controle(this.caltarixFiltro_Produto_Persistencia_Single_01.CALTARIX_Controle_CALTARIXPersistencia_Single, "");
            caltarixValidacao.CALTARIX_Executar_Validacao(false);

            // Runs once here so the message and the slot locks match the radio group's starting
            // value.
            Ajustar_Indicadores();
        }

        /// <summary>
        /// Mode "1" shows the explanatory message and empties slots 02 to 04, so a switch back from
        /// "N" leaves no extra products to be saved.
        /// </summary>
        private void Ajustar_Indicadores()
        {
            // The designer's starting value is "1", so the form opens with slots 02 to 04 locked
            // and empty.
            if (radioGroup_Tipo.EditValue.ToString() == "1")
            {
                // The message stays visible as long as mode "1" is active.
                layoutControlItem_Msg.Visibility = LayoutVisibility.Always;

                caltarixFiltro_Produto_Persistencia_Single_02.CALTARIX_ReadOnly = true;
                caltarixFiltro_Produto_Persistencia_Single_02.Limpar();

                caltarixFiltro_Produto_Persistencia_Single_03.CALTARIX_ReadOnly = true;
                caltarixFiltro_Produto_Persistencia_Single_03.Limpar();

                caltarixFiltro_Produto_Persistencia_Single_04.CALTARIX_ReadOnly = true;
                caltarixFiltro_Produto_Persistencia_Single_04.Limpar();
            }
            else
            {
                // In mode "N" the explanatory label is hidden. Slots 02 to 04 are left as they are
                // here and unlock through the slot 01 load handler.
                layoutControlItem_Msg.Visibility = LayoutVisibility.Never;
            }
        }
        /// <summary>
        /// Appends the row without checking for duplicates. A row added twice is processed twice by
        /// Salvar, so the new items are inserted twice into that ficha técnica.
        /// </summary>
        public void Adicionar_Item(Item item) => myItens.Add(item);

        /// <summary>
        /// Walks every queued row. For each row it builds the products to add from the mode and
        /// slots, inserts the positive-quantity ones with a log event, and then optionally removes
        /// the old child link.
        /// </summary>
        private void Salvar()
        {
            // The validation must pass and the user must confirm before any connection is opened.
            if (!caltarixValidacao.CALTARIX_Executar_Validacao()) return;

            // Answering No leaves the form and the data untouched.
            if (Mensagem.Exibir_Pergunta_Sim_Nao_Confirmar_Processamento() == DialogResult.No) return;

            // Starts as null so that the catch and finally blocks can tell whether a connection
            // was ever created.
            ConexaoSqlClient myConexao = null;
            try
            {
                // Every insert, log event and removal below receives this same connection, so they
                // all join its transaction.
                myConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                myConexao.Transacao_Begin();

                // Rows are processed in list order. An exception in any row ends the loop and
                // discards all earlier rows' work through the rollback.
                foreach (var item in myItens)
                {
                    //Para Substituição
                    List<ItemAdd> itemsAdd = new List<ItemAdd>();
                    // Per-row flag. It gates the removal, so a row whose new items were all
                    // skipped keeps its old link.
                    bool inseriuItem = false;
                    // In mode "1", the quantity typed for item 01 is used when it is positive.
                    // Otherwise each row keeps its own Qtde_Ligacao. Example: with the field blank
                    // or 0, a row linked at 2.5 gets the new item at 2.5, and another row linked
                    // at 4 gets it at 4.
                    if (radioGroup_Tipo.EditValue.ToString() == "1")
                    {
                        var iA = new ItemAdd();

                        iA.Prod_Pkey = this.caltarixFiltro_Produto_Persistencia_Single_01.CALTARIX_Produto.Pkey;
                        iA.Codigo = this.caltarixFiltro_Produto_Persistencia_Single_01.CALTARIX_Produto.Codigo;
                        iA.Descricao = this.caltarixFiltro_Produto_Persistencia_Single_01.CALTARIX_Produto.Descricao;
                        // Convert.ToDecimal turns a null EditValue into 0, which falls into the
                        // else branch. Example: with quantity 01 set to 1.5, every row gets the
                        // new item at 1.5, whatever its own Qtde_Ligacao is.
                        if (Convert.ToDecimal(textEdit_Qtde_01.EditValue) > 0.0m)
                            iA.Quantidade = Convert.ToDecimal(textEdit_Qtde_01.EditValue);
                        else
                            iA.Quantidade = Convert.ToDecimal(item.Qtde_Ligacao);


                        // Mode "1" always yields exactly one entry per row.
                        itemsAdd.Add(iA);
                    }
                    else if (radioGroup_Tipo.EditValue.ToString() == "N")
                    {
                        // Item 01 is always added in mode "N", but with no fallback to
                        // Qtde_Ligacao. Example: quantity 01 blank and item 02 at 3 inserts only
                        // item 02, yet the old link is still removed because one insert happened.
                        itemsAdd.Add(new ItemAdd()
                        {
                            Prod_Pkey = this.caltarixFiltro_Produto_Persistencia_Single_01.CALTARIX_Produto.Pkey,
                            Codigo = this.caltarixFiltro_Produto_Persistencia_Single_01.CALTARIX_Produto.Codigo,
                            Descricao = this.caltarixFiltro_Produto_Persistencia_Single_01.CALTARIX_Produto.Descricao,
                            Quantidade = Convert.ToDecimal(textEdit_Qtde_01.EditValue)
                        });

                        // An empty slot has a null product and contributes nothing. Slots after it
                        // are still checked, though the load handlers keep the filled slots
                        // contiguous.
                        if (this.caltarixFiltro_Produto_Persistencia_Single_02.CALTARIX_Produto != null)
                        {
                            itemsAdd.Add(new ItemAdd()
                            {
                                Prod_Pkey = this.caltarixFiltro_Produto_Persistencia_Single_02.CALTARIX_Produto.Pkey,
                                Codigo = this.caltarixFiltro_Produto_Persistencia_Single_02.CALTARIX_Produto.Codigo,
                                Descricao = this.caltarixFiltro_Produto_Persistencia_Single_02.CALTARIX_Produto.Descricao,
                                Quantidade = Convert.ToDecimal(textEdit_Qtde_02.EditValue)
                            });
                        }

                        if (this.caltarixFiltro_Produto_Persistencia_Single_03.CALTARIX_Produto != null)
                        {
                            itemsAdd.Add(new ItemAdd()
                            {
                                Prod_Pkey = this.caltarixFiltro_Produto_Persistencia_Single_03.CALTARIX_Produto.Pkey,
                                Codigo = this.caltarixFiltro_Produto_Persistencia_Single_03.CALTARIX_Produto.Codigo,
                                Descricao = this.caltarixFiltro_Produto_Persistencia_Single_03.CALTARIX_Produto.Descricao,
                                Quantidade = Convert.ToDecimal(textEdit_Qtde_03.EditValue)
                            });
                        }

                        if (this.caltarixFiltro_Produto_Persistencia_Single_04.CALTARIX_Produto != null)
                        {
                            itemsAdd.Add(new ItemAdd()
                            {
                                Prod_Pkey = this.caltarixFiltro_Produto_Persistencia_Single_04.CALTARIX_Produto.Pkey,
                                Codigo = this.caltarixFiltro_Produto_Persistencia_Single_04.CALTARIX_Produto.Codigo,
                                Descricao = this.caltarixFiltro_Produto_Persistencia_Single_04.CALTARIX_Produto.Descricao,
                                Quantidade = Convert.ToDecimal(textEdit_Qtde_04.EditValue)
                            });
                        }
                    }

                    // Items with a quantity of 0 or less are skipped. This skip applies to both
                    // inserting and logging.
                    foreach (var itemAdd in itemsAdd)
                    {
                        // Example: in mode "N" with quantities 2, 0 and 1.25, items 01 and 03 are
                        // inserted and item 02 is neither inserted nor logged.
                        if (itemAdd.Quantidade > 0)
                        {
                            //Incluir Novo Item
                            clsProduto_Ficha_Tecnica_Item myItems = new clsProduto_Ficha_Tecnica_Item(Util.Sessao.Sessao_Atual, myConexao);
                            // Only the IDs are set on these objects, which is enough to reference
                            // the existing ficha técnica and product.
                            myItems.Produto_Ficha_Tecnica = new clsProduto_Ficha_Tecnica((clsSessao)null) { ID = item.Prmo_Pkey };
                            // The quantity is the same value that is written to the log entry
                            // below.
                            myItems.Quantidade = itemAdd.Quantidade;
                            myItems.Produto = new clsProduto((clsSessao)null) { Pkey = itemAdd.Prod_Pkey };
                            // Runs on the shared connection, so the insert is rolled back together
                            // with everything else if a later step throws.
                            myItems.Inserir();
                            // Set only after Inserir returns, so a failing insert never counts
                            // toward the removal.
                            inseriuItem = true;

                            // A fresh builder for each inserted item, so the details of one entry
                            // never carry into the next.
                            StringBuilder Detalhes = new StringBuilder();
                            // The quantity is formatted with the current culture's decimal rules.
                            Detalhes.AppendFormat("Inseriu o item [{0}] - [{1}] com quantidade {2} via Tela de Substituição e Inclusão de Itens na Ficha Técnica em Massa",
                            itemAdd.Codigo,
                            itemAdd.Descricao,
                            itemAdd.Quantidade);

                            // The user's note is appended directly after the formatted sentence,
                            // with no separator in between.
                            if (!string.IsNullOrWhiteSpace(memoEdit_Log.Text))
                                Detalhes.AppendLine(memoEdit_Log.Text);

                            // The event is recorded against the parent product, so the log for
                            // each affected parent shows the new item, its quantity and the note.
                            Util.Seguranca.Registrar_Evento(myConexao,
                            eEventos.Ficha_Tecnica_Adicionar_Item,
                            "frmFicha_Tecnica_Substituir_Filho.Salvar()",
                            item.Pai_Codigo, item.Pai_Prod_Pkey, Detalhes.ToString(),
                            null,
                            new KeyValuePair<string, string>("Código", itemAdd.Codigo),
                            new KeyValuePair<string, string>("Descrição", itemAdd.Descricao),
                            new KeyValuePair<string, string>("Quantidade", itemAdd.Quantidade.ToString()));
                        }
                    }

                    // The old link is removed only after the new items are inserted, and in the
                    // same transaction, and only if at least one was inserted. A failure during
                    // removal also undoes those inserts.
                    if (checkEdit_Substituir.Checked && inseriuItem)
                    {
                        //Remover Item Antigo
                        var filho_pkey = item.Filho_Prod_Pkey;
                        // Together with the child and ficha técnica keys, this pins down the exact
                        // link to delete in this parent.
                        var pai_pkey = item.Pai_Prod_Pkey;
                        var prmo_pkey = item.Prmo_Pkey;

                        StringBuilder Detalhes = new StringBuilder();
                        // The fixed removal sentence. Any user note is appended right after it.
                        Detalhes.AppendFormat("Substituição e Inclusão de Itens na Ficha Técnica em Massa");

                        if (!string.IsNullOrWhiteSpace(memoEdit_Log.Text))
                            Detalhes.AppendLine(memoEdit_Log.Text);

                        // Uses the same connection, so the delete joins the transaction that the
                        // inserts opened.
                        var ex = BriveVan.Negocios.Producao.Estrutura.Estrutura.Excluir_Item_Ficha_Tecnica(myConexao,
                        filho_pkey,
                        pai_pkey,
                        prmo_pkey,
                        "Substituição e Inclusão de Itens na Ficha Técnica em Massa");
                        // Excluir_Item_Ficha_Tecnica returns its error instead of throwing it.
                        // Rethrowing it here is what sends control to the rollback below.
                        if (ex != null)
                            throw ex;
                    }
                }

                // The commit happens only after all rows succeed. A partial save is never
                // committed.
                myConexao.Transacao_Commit(false);
                
            }
            catch (Exception ex)
            {
                // Rollback is attempted only while the connection is open. The error is then
                // passed to the shared error handler instead of escaping the button handler.
                if (myConexao != null && myConexao.Estado_Conexao == ConnectionState.Open) myConexao.Fechar_e_Rollback();

                // Reached for a failure anywhere after the connection is created, including the
                // rethrown removal error and any conversion error.
                Util.Erros.Processar_Erro(ex, null);
            }
            finally
            {
                // Runs after both the commit and the rollback paths, and closes the connection if
                // either left it open.
                if (myConexao != null && myConexao.Estado_Conexao == ConnectionState.Open) myConexao.Fechar();             
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container, which owns caltarixValidacao.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Lets the base form release its controls.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Notable settings: the replace box starts checked, and the radio group
        /// offers "1" and "N" with "1" selected. The Prmi_Pkey and Prmo_Pkey columns are not
        /// visible. The footer counts rows through Filho_Codigo. The four product slots start
        /// editable until Ajustar_Indicadores locks slots 02 to 04.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmFicha_Tecnica_Substituir_Filho));
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.checkEdit_Substituir = new DevExpress.XtraEditors.CheckEdit();
            this.memoEdit_Log = new DevExpress.XtraEditors.MemoEdit();
            this.gridControl_Itens = new DevExpress.XtraGrid.GridControl();
            this.bandedGridView_Itens = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridView();
            this.gridBand2 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.bandedGridColumn8 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumn9 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumn10 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumn11 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumn13 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand1 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.bandedGridColumn3 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumn4 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumn5 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumn12 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.radioGroup_Tipo = new DevExpress.XtraEditors.RadioGroup();
            this.textEdit_Qtde_04 = new DevExpress.XtraEditors.TextEdit();
            this.caltarixFiltro_Produto_Persistencia_Single_04 = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Produto_Persistencia_Single();
            this.textEdit_Qtde_03 = new DevExpress.XtraEditors.TextEdit();
            this.caltarixFiltro_Produto_Persistencia_Single_03 = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Produto_Persistencia_Single();
            this.textEdit_Qtde_02 = new DevExpress.XtraEditors.TextEdit();
            this.caltarixFiltro_Produto_Persistencia_Single_02 = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Produto_Persistencia_Single();
            this.textEdit_Qtde_01 = new DevExpress.XtraEditors.TextEdit();
            this.caltarixFiltro_Produto_Persistencia_Single_01 = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Produto_Persistencia_Single();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Msg = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.splitterItem1 = new DevExpress.XtraLayout.SplitterItem();
            this.caltarixValidacao = new BriveVan.Componentes.CALTARIXValidacao(this.components);
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Substituir.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Log.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Itens)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bandedGridView_Itens)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Tipo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Qtde_04.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Qtde_03.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Qtde_02.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Qtde_01.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Msg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.checkEdit_Substituir);
            this.layoutControl1.Controls.Add(this.memoEdit_Log);
            this.layoutControl1.Controls.Add(this.gridControl_Itens);
            this.layoutControl1.Controls.Add(this.labelControl2);
            this.layoutControl1.Controls.Add(this.radioGroup_Tipo);
            this.layoutControl1.Controls.Add(this.textEdit_Qtde_04);
            this.layoutControl1.Controls.Add(this.caltarixFiltro_Produto_Persistencia_Single_04);
            this.layoutControl1.Controls.Add(this.textEdit_Qtde_03);
            this.layoutControl1.Controls.Add(this.caltarixFiltro_Produto_Persistencia_Single_03);
            this.layoutControl1.Controls.Add(this.textEdit_Qtde_02);
            this.layoutControl1.Controls.Add(this.caltarixFiltro_Produto_Persistencia_Single_02);
            this.layoutControl1.Controls.Add(this.textEdit_Qtde_01);
            this.layoutControl1.Controls.Add(this.caltarixFiltro_Produto_Persistencia_Single_01);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1059, 160, 650, 400);
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(871, 661);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // checkEdit_Substituir
            // 
            this.checkEdit_Substituir.EditValue = true;
            this.checkEdit_Substituir.Location = new System.Drawing.Point(7, 347);
            this.checkEdit_Substituir.Name = "checkEdit_Substituir";
            this.checkEdit_Substituir.Properties.Caption = "Remover os itens acima após incluir os itens abaixo (modo de substituição)";
            this.checkEdit_Substituir.Size = new System.Drawing.Size(857, 20);
            this.checkEdit_Substituir.StyleController = this.layoutControl1;
            this.checkEdit_Substituir.TabIndex = 39;
            // 
            // memoEdit_Log
            // 
            this.memoEdit_Log.Location = new System.Drawing.Point(10, 591);
            this.memoEdit_Log.Name = "memoEdit_Log";
            this.memoEdit_Log.Size = new System.Drawing.Size(851, 60);
            this.memoEdit_Log.StyleController = this.layoutControl1;
            this.memoEdit_Log.TabIndex = 38;
            // 
            // gridControl_Itens
            // 
            this.gridControl_Itens.Location = new System.Drawing.Point(7, 7);
            this.gridControl_Itens.MainView = this.bandedGridView_Itens;
            this.gridControl_Itens.Name = "gridControl_Itens";
            this.gridControl_Itens.Size = new System.Drawing.Size(857, 336);
            this.gridControl_Itens.TabIndex = 37;
            this.gridControl_Itens.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.bandedGridView_Itens});
            // 
            // bandedGridView_Itens
            // 
            this.bandedGridView_Itens.Appearance.FooterPanel.Options.UseTextOptions = true;
            this.bandedGridView_Itens.Appearance.FooterPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bandedGridView_Itens.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.gridBand2,
            this.gridBand1});
            this.bandedGridView_Itens.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] {
            this.bandedGridColumn3,
            this.bandedGridColumn4,
            this.bandedGridColumn5,
            this.bandedGridColumn8,
            this.bandedGridColumn9,
            this.bandedGridColumn10,
            this.bandedGridColumn11,
            this.bandedGridColumn12,
            this.bandedGridColumn13});
            this.bandedGridView_Itens.GridControl = this.gridControl_Itens;
            this.bandedGridView_Itens.Name = "bandedGridView_Itens";
            this.bandedGridView_Itens.OptionsView.ShowFooter = true;
            // 
            // gridBand2
            // 
            this.gridBand2.Caption = "Matéria-Prima ou Componente (Produto Filho) que será substituído";
            this.gridBand2.Columns.Add(this.bandedGridColumn8);
            this.gridBand2.Columns.Add(this.bandedGridColumn9);
            this.gridBand2.Columns.Add(this.bandedGridColumn10);
            this.gridBand2.Columns.Add(this.bandedGridColumn11);
            this.gridBand2.Columns.Add(this.bandedGridColumn13);
            this.gridBand2.Name = "gridBand2";
            this.gridBand2.VisibleIndex = 0;
            this.gridBand2.Width = 425;
            // 
            // bandedGridColumn8
            // 
            this.bandedGridColumn8.Caption = "Código";
            this.bandedGridColumn8.FieldName = "Filho_Codigo";
            this.bandedGridColumn8.Name = "bandedGridColumn8";
            this.bandedGridColumn8.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "Filho_Codigo", "{0} Itens...")});
            this.bandedGridColumn8.Visible = true;
            this.bandedGridColumn8.Width = 110;
            // 
            // bandedGridColumn9
            // 
            this.bandedGridColumn9.Caption = "Descrição";
            this.bandedGridColumn9.FieldName = "Filho_Descricao";
            this.bandedGridColumn9.Name = "bandedGridColumn9";
            this.bandedGridColumn9.Visible = true;
            this.bandedGridColumn9.Width = 170;
            // 
            // bandedGridColumn10
            // 
            this.bandedGridColumn10.AppearanceHeader.Options.UseTextOptions = true;
            this.bandedGridColumn10.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bandedGridColumn10.Caption = "UN";
            this.bandedGridColumn10.FieldName = "Filho_UN";
            this.bandedGridColumn10.Name = "bandedGridColumn10";
            this.bandedGridColumn10.OptionsColumn.FixedWidth = true;
            this.bandedGridColumn10.Visible = true;
            this.bandedGridColumn10.Width = 50;
            // 
            // bandedGridColumn11
            // 
            this.bandedGridColumn11.AppearanceHeader.Options.UseTextOptions = true;
            this.bandedGridColumn11.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.bandedGridColumn11.Caption = "Quantidade";
            this.bandedGridColumn11.FieldName = "Qtde_Ligacao";
            this.bandedGridColumn11.Name = "bandedGridColumn11";
            this.bandedGridColumn11.OptionsColumn.FixedWidth = true;
            this.bandedGridColumn11.Visible = true;
            this.bandedGridColumn11.Width = 95;
            // 
            // bandedGridColumn13
            // 
            this.bandedGridColumn13.Caption = "Prmi_Pkey";
            this.bandedGridColumn13.FieldName = "Prmi_Pkey";
            this.bandedGridColumn13.Name = "bandedGridColumn13";
            // 
            // gridBand1
            // 
            this.gridBand1.Caption = "Utilizado Em (Produto Pai)";
            this.gridBand1.Columns.Add(this.bandedGridColumn3);
            this.gridBand1.Columns.Add(this.bandedGridColumn4);
            this.gridBand1.Columns.Add(this.bandedGridColumn5);
            this.gridBand1.Columns.Add(this.bandedGridColumn12);
            this.gridBand1.Name = "gridBand1";
            this.gridBand1.VisibleIndex = 1;
            this.gridBand1.Width = 330;
            // 
            // bandedGridColumn3
            // 
            this.bandedGridColumn3.Caption = "Código";
            this.bandedGridColumn3.FieldName = "Pai_Codigo";
            this.bandedGridColumn3.Name = "bandedGridColumn3";
            this.bandedGridColumn3.Visible = true;
            this.bandedGridColumn3.Width = 110;
            // 
            // bandedGridColumn4
            // 
            this.bandedGridColumn4.Caption = "Descrição";
            this.bandedGridColumn4.FieldName = "Pai_Descricao";
            this.bandedGridColumn4.Name = "bandedGridColumn4";
            this.bandedGridColumn4.Visible = true;
            this.bandedGridColumn4.Width = 170;
            // 
            // bandedGridColumn5
            // 
            this.bandedGridColumn5.AppearanceHeader.Options.UseTextOptions = true;
            this.bandedGridColumn5.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bandedGridColumn5.Caption = "UN";
            this.bandedGridColumn5.FieldName = "Pai_UN";
            this.bandedGridColumn5.Name = "bandedGridColumn5";
            this.bandedGridColumn5.OptionsColumn.FixedWidth = true;
            this.bandedGridColumn5.Visible = true;
            this.bandedGridColumn5.Width = 50;
            // 
            // bandedGridColumn12
            // 
            this.bandedGridColumn12.Caption = "Prmo_Pkey";
            this.bandedGridColumn12.FieldName = "Prmo_Pkey";
            this.bandedGridColumn12.Name = "bandedGridColumn12";
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.BackColor = System.Drawing.SystemColors.Info;
            this.labelControl2.Appearance.Options.UseBackColor = true;
            this.labelControl2.Appearance.Options.UseTextOptions = true;
            this.labelControl2.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControl2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.labelControl2.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.labelControl2.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("labelControl2.ImageOptions.SvgImage")));
            this.labelControl2.ImageOptions.SvgImageSize = new System.Drawing.Size(24, 24);
            this.labelControl2.Location = new System.Drawing.Point(10, 443);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(851, 30);
            this.labelControl2.StyleController = this.layoutControl1;
            this.labelControl2.TabIndex = 36;
            this.labelControl2.Text = "A Substituição 1 X 1 (um para um) SUBSTITUI um item na Ficha Técnica por outro ite" +
    "m, realizando o rateio na quantidade e custo (componentes agregados fixos e quan" +
    "tidade).\r\n\r\nREGRA: Caso a quantidade informada no item novo, seja MAIOR que O I" +
    "TEM ANTIGO TOTAL, os valores irão ser jogados somente no PRIMEIRO ITEM ACIMA.\r\n";
            // 
            // radioGroup_Tipo
            // 
            this.radioGroup_Tipo.EditValue = "1";
            this.radioGroup_Tipo.Location = new System.Drawing.Point(115, 405);
            this.radioGroup_Tipo.Name = "radioGroup_Tipo";
            this.radioGroup_Tipo.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem("1", "Substituir 1 x 1 (Um para Um)"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("N", "Substituir 1 x N (Um para Vários)")});
            this.radioGroup_Tipo.Size = new System.Drawing.Size(746, 34);
            this.radioGroup_Tipo.StyleController = this.layoutControl1;
            this.radioGroup_Tipo.TabIndex = 35;
            // 
            // textEdit_Qtde_04
            // 
            this.textEdit_Qtde_04.Location = new System.Drawing.Point(768, 549);
            this.textEdit_Qtde_04.Name = "textEdit_Qtde_04";
            this.textEdit_Qtde_04.Size = new System.Drawing.Size(93, 20);
            this.textEdit_Qtde_04.StyleController = this.layoutControl1;
            this.textEdit_Qtde_04.TabIndex = 33;
            // 
            // caltarixFiltro_Produto_Persistencia_Single_04
            // 
            this.caltarixFiltro_Produto_Persistencia_Single_04.CALTARIX_Produto = null;
            this.caltarixFiltro_Produto_Persistencia_Single_04.CALTARIX_ReadOnly = false;
            this.caltarixFiltro_Produto_Persistencia_Single_04.Location = new System.Drawing.Point(91, 549);
            this.caltarixFiltro_Produto_Persistencia_Single_04.Name = "caltarixFiltro_Produto_Persistencia_Single_04";
            this.caltarixFiltro_Produto_Persistencia_Single_04.Size = new System.Drawing.Size(608, 20);
            this.caltarixFiltro_Produto_Persistencia_Single_04.TabIndex = 32;
            // 
            // textEdit_Qtde_03
            // 
            this.textEdit_Qtde_03.Location = new System.Drawing.Point(768, 525);
            this.textEdit_Qtde_03.Name = "textEdit_Qtde_03";
            this.textEdit_Qtde_03.Size = new System.Drawing.Size(93, 20);
            this.textEdit_Qtde_03.StyleController = this.layoutControl1;
            this.textEdit_Qtde_03.TabIndex = 31;
            // 
            // caltarixFiltro_Produto_Persistencia_Single_03
            // 
            this.caltarixFiltro_Produto_Persistencia_Single_03.CALTARIX_Produto = null;
            this.caltarixFiltro_Produto_Persistencia_Single_03.CALTARIX_ReadOnly = false;
            this.caltarixFiltro_Produto_Persistencia_Single_03.Location = new System.Drawing.Point(91, 525);
            this.caltarixFiltro_Produto_Persistencia_Single_03.Name = "caltarixFiltro_Produto_Persistencia_Single_03";
            this.caltarixFiltro_Produto_Persistencia_Single_03.Size = new System.Drawing.Size(608, 20);
            this.caltarixFiltro_Produto_Persistencia_Single_03.TabIndex = 30;
            // 
            // textEdit_Qtde_02
            // 
            this.textEdit_Qtde_02.Location = new System.Drawing.Point(768, 501);
            this.textEdit_Qtde_02.Name = "textEdit_Qtde_02";
            this.textEdit_Qtde_02.Size = new System.Drawing.Size(93, 20);
            this.textEdit_Qtde_02.StyleController = this.layoutControl1;
            this.textEdit_Qtde_02.TabIndex = 29;
            // 
            // caltarixFiltro_Produto_Persistencia_Single_02
            // 
            this.caltarixFiltro_Produto_Persistencia_Single_02.CALTARIX_Produto = null;
            this.caltarixFiltro_Produto_Persistencia_Single_02.CALTARIX_ReadOnly = false;
            this.caltarixFiltro_Produto_Persistencia_Single_02.Location = new System.Drawing.Point(91, 501);
            this.caltarixFiltro_Produto_Persistencia_Single_02.Name = "caltarixFiltro_Produto_Persistencia_Single_02";
            this.caltarixFiltro_Produto_Persistencia_Single_02.Size = new System.Drawing.Size(608, 20);
            this.caltarixFiltro_Produto_Persistencia_Single_02.TabIndex = 28;
            // 
            // textEdit_Qtde_01
            // 
            this.textEdit_Qtde_01.Location = new System.Drawing.Point(768, 477);
            this.textEdit_Qtde_01.Name = "textEdit_Qtde_01";
            this.textEdit_Qtde_01.Size = new System.Drawing.Size(93, 20);
            this.textEdit_Qtde_01.StyleController = this.layoutControl1;
            this.textEdit_Qtde_01.TabIndex = 27;
            // 
            // caltarixFiltro_Produto_Persistencia_Single_01
            // 
            this.caltarixFiltro_Produto_Persistencia_Single_01.CALTARIX_Produto = null;
            this.caltarixFiltro_Produto_Persistencia_Single_01.CALTARIX_ReadOnly = false;
            this.caltarixFiltro_Produto_Persistencia_Single_01.Location = new System.Drawing.Point(91, 477);
            this.caltarixFiltro_Produto_Persistencia_Single_01.Name = "caltarixFiltro_Produto_Persistencia_Single_01";
            this.caltarixFiltro_Produto_Persistencia_Single_01.Size = new System.Drawing.Size(608, 20);
            this.caltarixFiltro_Produto_Persistencia_Single_01.TabIndex = 26;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup2,
            this.layoutControlItem9,
            this.splitterItem1,
            this.layoutControlItem12});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.Root.Size = new System.Drawing.Size(871, 661);
            this.Root.TextVisible = false;
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.layoutControlItem3,
            this.layoutControlItem4,
            this.layoutControlItem5,
            this.layoutControlItem6,
            this.layoutControlItem7,
            this.layoutControlItem8,
            this.layoutControlItem10,
            this.layoutControlItem_Msg,
            this.layoutControlItem11});
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 374);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup2.Size = new System.Drawing.Size(861, 277);
            this.layoutControlGroup2.Text = "Substituir por:";
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.caltarixFiltro_Produto_Persistencia_Single_01;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(693, 24);
            this.layoutControlItem1.Text = "Novo Item 01:";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(69, 13);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.textEdit_Qtde_01;
            this.layoutControlItem2.Location = new System.Drawing.Point(693, 72);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(162, 24);
            this.layoutControlItem2.Text = "Quantidade:";
            this.layoutControlItem2.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.UseParentOptions;
            this.layoutControlItem2.TextSize = new System.Drawing.Size(60, 13);
            this.layoutControlItem2.TextToControlDistance = 5;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.caltarixFiltro_Produto_Persistencia_Single_02;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 96);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(693, 24);
            this.layoutControlItem3.Text = "Novo Item 02:";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(69, 13);
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.textEdit_Qtde_02;
            this.layoutControlItem4.Location = new System.Drawing.Point(693, 96);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(162, 24);
            this.layoutControlItem4.Text = "Quantidade:";
            this.layoutControlItem4.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.UseParentOptions;
            this.layoutControlItem4.TextSize = new System.Drawing.Size(60, 13);
            this.layoutControlItem4.TextToControlDistance = 5;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.caltarixFiltro_Produto_Persistencia_Single_03;
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 120);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(693, 24);
            this.layoutControlItem5.Text = "Novo Item 03:";
            this.layoutControlItem5.TextSize = new System.Drawing.Size(69, 13);
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.textEdit_Qtde_03;
            this.layoutControlItem6.Location = new System.Drawing.Point(693, 120);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(162, 24);
            this.layoutControlItem6.Text = "Quantidade:";
            this.layoutControlItem6.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.UseParentOptions;
            this.layoutControlItem6.TextSize = new System.Drawing.Size(60, 13);
            this.layoutControlItem6.TextToControlDistance = 5;
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.caltarixFiltro_Produto_Persistencia_Single_04;
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 144);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(693, 24);
            this.layoutControlItem7.Text = "Novo Item 04:";
            this.layoutControlItem7.TextSize = new System.Drawing.Size(69, 13);
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.textEdit_Qtde_04;
            this.layoutControlItem8.Location = new System.Drawing.Point(693, 144);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(162, 24);
            this.layoutControlItem8.Text = "Quantidade:";
            this.layoutControlItem8.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.UseParentOptions;
            this.layoutControlItem8.TextSize = new System.Drawing.Size(60, 13);
            this.layoutControlItem8.TextToControlDistance = 5;
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.radioGroup_Tipo;
            this.layoutControlItem10.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem10.MaxSize = new System.Drawing.Size(0, 38);
            this.layoutControlItem10.MinSize = new System.Drawing.Size(159, 38);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(855, 38);
            this.layoutControlItem10.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem10.Text = "Tipo de Substituição:";
            this.layoutControlItem10.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.UseParentOptions;
            this.layoutControlItem10.TextSize = new System.Drawing.Size(100, 13);
            this.layoutControlItem10.TextToControlDistance = 5;
            // 
            // layoutControlItem_Msg
            // 
            this.layoutControlItem_Msg.Control = this.labelControl2;
            this.layoutControlItem_Msg.Location = new System.Drawing.Point(0, 38);
            this.layoutControlItem_Msg.Name = "layoutControlItem_Msg";
            this.layoutControlItem_Msg.Size = new System.Drawing.Size(855, 34);
            this.layoutControlItem_Msg.TextVisible = false;
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.memoEdit_Log;
            this.layoutControlItem11.Location = new System.Drawing.Point(0, 168);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Size = new System.Drawing.Size(855, 82);
            this.layoutControlItem11.Text = "Observações para Log de Alteração:";
            this.layoutControlItem11.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.UseParentOptions;
            this.layoutControlItem11.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem11.TextSize = new System.Drawing.Size(176, 13);
            this.layoutControlItem11.TextToControlDistance = 5;
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.gridControl_Itens;
            this.layoutControlItem9.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(861, 340);
            this.layoutControlItem9.TextVisible = false;
            // 
            // splitterItem1
            // 
            this.splitterItem1.Location = new System.Drawing.Point(0, 364);
            this.splitterItem1.Name = "splitterItem1";
            this.splitterItem1.Size = new System.Drawing.Size(861, 10);
            // 
            // caltarixValidacao
            // 
            this.caltarixValidacao.CALTARIX_ParentForm = null;
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.Control = this.checkEdit_Substituir;
            this.layoutControlItem12.Location = new System.Drawing.Point(0, 340);
            this.layoutControlItem12.Name = "layoutControlItem12";
            this.layoutControlItem12.Size = new System.Drawing.Size(861, 24);
            this.layoutControlItem12.TextVisible = false;
            // 
            // frmFicha_Tecnica_Substituir_Filho
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(871, 661);
            this.Controls.Add(this.layoutControl1);
            this.Name = "frmFicha_Tecnica_Substituir_Filho";
            this.Text = "Substituição e Inclusão de Itens na Ficha Técnica em Massa";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Substituir.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Log.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Itens)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bandedGridView_Itens)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Tipo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Qtde_04.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Qtde_03.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Qtde_02.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Qtde_01.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Msg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
