/*
 * Shows a dialog listing order items whose stock falls short, and lets the user choose for each
 * one a production order, a purchase requisition or negative stock, a base (shortfall or full
 * balance) and a quantity. It then generates the chosen documents through
 * Pedido_Venda_Documentos.Gerar. The static Exibir overloads load the shortfalls, keep the items
 * that can take an action, and open the form only when something is left to show; the form's
 * Resultado is returned when it closes. Each grid row is a Linha wrapping one Falta, and the
 * option panel below the grid edits the production order options of the focused row. Items that
 * fail in a generation round are reloaded with fresh balances and shown again, and Resultado
 * accumulates across rounds until no item is left to retry or the user closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using static BriveVan.Util;
using Erros = BriveVan.Util.Erros; // CALTARIX.Exceptions also holds an Erros class
using DevExpress.Utils;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using CALTARIX;
using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios.Vendas;
using BriveVan.Negocios.Vendas.Pedidos;
using BriveVan.Objetos;
using BriveVan._Util.Seguranca;
using CALTARIX.Resources;
using CALTARIX.Exceptions;

namespace BriveVan.Vendas.Fluxo_Vendas.Pedido_Venda
{
    /// <summary>
    /// The form owns myLinhas as the grid's data source. Every handler reads the focused row with
    /// GetFocusedRow and casts it to Linha, so each one checks for null before using it.
    /// </summary>
    public class frmPedido_Venda_Documentos : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// These texts are both the items of the Ação combo and the values kept in Linha.Acao. All
        /// logic compares them by exact string equality, so editing one text changes display and
        /// behaviour together. Estoque Negativo is the choice that generates nothing.
        /// </summary>
        private const string cntACAO_NENHUMA = "Estoque Negativo";
        private const string cntACAO_OP = "Ordem de Produção";
        private const string cntACAO_REQUISICAO = "Requisição de Compra";
        /// <summary>
        /// Name of the parameter read in Inicializar_Componentes to decide whether the production
        /// order option panel and column are shown.
        /// </summary>
        private const string cntERP_OP_SELO_AUTO_SHOW_OPT = "ERP_OP_SELO_AUTO_SHOW_OPT";
        /// <summary>
        /// Base values: Falta sets a row's quantity to its shortfall and Integral to its full
        /// balance, as the Linha.Base setter does.
        /// </summary>
        private const string cntBASE_FALTA = "Falta";
        private const string cntBASE_INTEGRAL = "Integral";

        /// <summary>
        /// Read once while the form is built and not changed afterwards. When false, Mostrar_Opcoes
        /// returns at once, Gerar skips the option check, and the choices carry null Opcoes.
        /// </summary>
        private bool myExibir_Opcoes;
        /// <summary>
        /// True when at least one inspection type was loaded. Exibir_Linhas copies it into every
        /// row, where it makes the inspection type required.
        /// </summary>
        private bool myTem_Tipos_Inspecao;
        /// <summary>
        /// Reentrancy guard between the panel editors and the focused row: while it is true,
        /// Gravar_Opcoes returns without reading the editors. Both methods that set it clear it in
        /// a finally block, so an exception while filling the editors cannot leave it stuck on.
        /// </summary>
        private bool myMostrando_Opcoes;
        /// <summary>
        /// Rows bound to the grid, kept sorted by order and item. Exibir_Linhas replaces the whole
        /// list, so a reference held across a generation round points to a row that is no longer
        /// shown.
        /// </summary>
        private List<Linha> myLinhas = new List<Linha>();
        /// <summary>
        /// Authorizations granted during this form's life. Entries are only added, never removed,
        /// and the whole list goes to Pedido_Venda_Documentos.Gerar in each round.
        /// </summary>
        private List<clsRestricoes_Item> myAutorizacoes = new List<clsRestricoes_Item>();

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.LabelControl labelControl_Instrucao;
        private DevExpress.XtraGrid.GridControl gridControl_Faltas;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Faltas;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Pedido;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Item;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Codigo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Descricao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Unidade;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Almoxarifado;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Saldo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Coberto;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Disponivel;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Falta;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Acao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Quantidade;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Opcoes;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Observacao;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox_Acao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Base;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox_Base;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Todos_Falta;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Todos_Integral;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Todos_Falta;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Todos_Integral;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Todos_OP;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Todos_Requisicao;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Nenhum;
        private DevExpress.XtraEditors.RadioGroup radioGroup_Desenho;
        private DevExpress.XtraEditors.TextEdit textEdit_Desenho;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Aprovacao;
        private DevExpress.XtraEditors.RadioGroup radioGroup_Inspecao;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Tipo_Inspecao;
        private DevExpress.XtraEditors.RadioGroup radioGroup_RQT;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Inspecao;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Observacoes;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Aplicar_Todas;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Instrucao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Todos_OP;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Todos_Requisicao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Nenhum;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Botoes;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Faltas;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Opcoes;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_radioGroup_Desenho;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_textEdit_Desenho;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_checkEdit_Aprovacao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_radioGroup_Inspecao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_comboBoxEdit_Tipo_Inspecao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_radioGroup_RQT;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_memoEdit_Inspecao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_memoEdit_Observacoes;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_simpleButton_Aplicar_Todas;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Opcoes;

        /// <summary>
        /// Starts empty and only grows: each successful Gerar round appends its documents and
        /// warnings. A form closed without generating hands back whatever earlier rounds added, or
        /// nothing.
        /// </summary>
        public Pedido_Venda_Documentos.Resultado Resultado { get; private set; } = new Pedido_Venda_Documentos.Resultado();

        /// <summary>
        /// All behaviour is attached here with anonymous delegates, so these handler bodies are the
        /// only place where grid edits, bulk buttons and panel editors reach the row logic.
        /// </summary>
        public frmPedido_Venda_Documentos()
        {
            InitializeComponent();

            // This needs the controls that InitializeComponent creates, and it must run before the
            // handlers below are attached.
            Inicializar_Componentes();

            // The bulk action buttons pass the same constant texts the combo uses. Marcar_Todos
            // skips any row that refuses the action.
            simpleButton_Todos_OP.Click += delegate { Marcar_Todos(cntACAO_OP); };
            simpleButton_Todos_Requisicao.Click += delegate { Marcar_Todos(cntACAO_REQUISICAO); };
            simpleButton_Nenhum.Click += delegate { Marcar_Todos(cntACAO_NENHUMA); };
            simpleButton_Aplicar_Todas.Click += delegate { Aplicar_Opcoes_Todas(); };

            // The Falta base needs no authorization. The Integral button asks for one first, and
            // if it is refused no row changes.
            simpleButton_Todos_Falta.Click += delegate { Marcar_Base(cntBASE_FALTA); };
            simpleButton_Todos_Integral.Click += delegate
            {
                if (Liberar_Integral())
                    Marcar_Base(cntBASE_INTEGRAL);
            };

            //Autorização gerencial da base Integral.
            gridView_Faltas.ShowingEditor += delegate (object s, System.ComponentModel.CancelEventArgs e)
            {
                // Any edit in the Base column needs the authorization before the editor opens,
                // whatever value will be picked. Once granted, it stays in myAutorizacoes for the
                // life of the form, so the prompt is not repeated.
                if (gridView_Faltas.FocusedColumn == gridColumn_Base && !Liberar_Integral())
                    e.Cancel = true;
            };

            // Moving the focus to another row reloads the panel with that row's options, which
            // keeps the panel tied to one row at a time.
            gridView_Faltas.FocusedRowChanged += delegate { Mostrar_Opcoes(); };
            gridView_Faltas.CellValueChanged += delegate (object s, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
            {
                // The panel is enabled only for OP rows, so a change of action has to refresh it.
                if (e.Column == gridColumn_Acao)
                    Mostrar_Opcoes();
            };

            // Each panel editor writes back through Gravar_Opcoes, which stores all eight fields
            // into the focused row at once, not only the one that changed.
            radioGroup_Desenho.EditValueChanged += delegate { Gravar_Opcoes(); };
            textEdit_Desenho.EditValueChanged += delegate { Gravar_Opcoes(); };
            checkEdit_Aprovacao.CheckedChanged += delegate { Gravar_Opcoes(); };
            radioGroup_Inspecao.EditValueChanged += delegate { Gravar_Opcoes(); };
            comboBoxEdit_Tipo_Inspecao.EditValueChanged += delegate { Gravar_Opcoes(); };
            memoEdit_Inspecao.EditValueChanged += delegate { Gravar_Opcoes(); };
            radioGroup_RQT.EditValueChanged += delegate { Gravar_Opcoes(); };
            memoEdit_Observacoes.EditValueChanged += delegate { Gravar_Opcoes(); };

            // Runs before an edited cell value is accepted. Setting e.Valid to false rejects the
            // value and shows ErrorText, so the row keeps its old value.
            gridView_Faltas.ValidatingEditor += delegate (object s, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
            {
                Linha Linha = gridView_Faltas.GetFocusedRow() as Linha;
                if (Linha == null)
                    return;

                if (gridView_Faltas.FocusedColumn == gridColumn_Acao)
                {
                    // A value that is not a string becomes null here. Problema_Acao returns null
                    // for it, so such a value passes this check.
                    string sProblema = Linha.Problema_Acao(e.Value as string);
                    if (sProblema != null)
                    {
                        e.Valid = false;
                        e.ErrorText = sProblema;
                    }
                }
                else if (gridView_Faltas.FocusedColumn == gridColumn_Quantidade)
                {
                    decimal nQuantidade;
                    // The allowed range is 0 to Integral. Above Falta it needs an authorization
                    // already granted; this check does not prompt for one. For example, with Falta
                    // 30 and Integral 100: 30 passes, 50 is refused until authorized, and 120 is
                    // always refused.
                    if (e.Value == null || !decimal.TryParse(e.Value.ToString(), out nQuantidade) || nQuantidade < 0)
                    {
                        // For example, the text "abc", an empty cell and -1 all end here with the
                        // invalid quantity message.
                        e.Valid = false;
                        e.ErrorText = "A quantidade informada é inválida.";
                    }
                    else if (nQuantidade > Linha.Integral)
                    {
                        e.Valid = false;
                        e.ErrorText = string.Format("A quantidade não pode passar do saldo do item sem ordem de produção ou requisição ({0:#,##0.####}).", Linha.Integral);
                    }
                    else if (nQuantidade > Linha.Falta && !Integral_Autorizado())
                    {
                        e.Valid = false;
                        e.ErrorText = string.Format("Acima da falta ({0:#,##0.####}) é a base Integral, que requer autorização. Escolha a base Integral na coluna Base.", Linha.Falta);
                    }
                }
            };

            //Só fecha sem gerar com confirmação, para não perder o que foi escolhido por engano.
            FormClosing += delegate (object s, FormClosingEventArgs e)
            {
                // The OK result is set only by a successful Gerar.
                if (DialogResult == DialogResult.OK)
                    return;
                // The question is asked only when some row would still generate a document. A form
                // with nothing chosen closes directly.
                if (!myLinhas.Any(l => l.Gera_Documento))
                    return;

                // Any answer other than Yes cancels the close and keeps every choice on screen.
                DialogResult resposta = Mensagem.Exibir_Pergunta_Sim_Nao("Fechar sem gerar? A falta fica no pedido sem ordem de produção ou requisição, e pode ser gerada depois.");
                if (resposta != DialogResult.Yes)
                    e.Cancel = true;
            };
        }

        /// <summary>
        /// Runs once from the constructor. It sets up the confirmation button, grid editing, combo
        /// items and number formats, then reads the parameter and the inspection types from the
        /// database, and hides the option panel when the parameter is off.
        /// </summary>
        private void Inicializar_Componentes()
        {
            this.CALTARIX_Ajustar_Icone(Icones_SVG.Atmos);
            // Gerar is passed as a method group to the CALTARIX form helper together with the Ok
            // configuration, and the confirmation button that helper exposes is relabelled next.
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Ok, Gerar, false);
            this.CALTARIX_Pegar_Botao_Confirmacao().Text = "Gerar";

            gridView_Faltas.CALTARIX_Ajustar_UI(new ExtGridView.GridView_Atributos
            {
                Editavel = DefaultBoolean.True,
                Quebrar_Linha_Header = DefaultBoolean.True,
                Exibir_Auto_Filtro = DefaultBoolean.False,
                Exibir_Indicador_Registro = DefaultBoolean.False,
                Exibir_Painel_Agrupamento = DefaultBoolean.False
            });
            // Only these three fields accept edits. Every other column shows one of the row's
            // read-only properties.
            gridView_Faltas.CALTARIX_Definir_Campos_Editaveis("Acao", "Base", "Quantidade");
            // With auto width off, the designer's column widths are kept and the grid scrolls
            // sideways instead of squeezing the columns.
            gridView_Faltas.OptionsView.ColumnAutoWidth = false;

            // Item order sets the order of the drop-down. The values must match the constants
            // exactly, because Linha compares against them.
            repositoryItemComboBox_Acao.Items.AddRange(new object[] { cntACAO_NENHUMA, cntACAO_OP, cntACAO_REQUISICAO });
            repositoryItemComboBox_Base.Items.AddRange(new object[] { cntBASE_FALTA, cntBASE_INTEGRAL });

            // The configured quantity mask replaces the designer's "n4" on every quantity column.
            string sMascara = Venda_Arredondamento.Carregar().Mascara_Quantidade;
            foreach (DevExpress.XtraGrid.Columns.GridColumn Coluna in new[] { gridColumn_Saldo, gridColumn_Disponivel, gridColumn_Falta, gridColumn_Quantidade, gridColumn_Coberto })
                Coluna.DisplayFormat.FormatString = sMascara;

            //As opções da ordem de produção só aparecem com o parâmetro ligado.
            ConexaoSqlClient Conexao = new ConexaoSqlClient(Logon.String_Conexao);
            // The same connection serves the parameter and the inspection types. It is closed in
            // finally, so a failing query still closes it before the exception leaves the
            // constructor.
            try
            {
                // The option panel is on only when the parameter is exactly "1". A missing
                // parameter defaults to "0".
                myExibir_Opcoes = clsParametro.Pegar(Conexao, cntERP_OP_SELO_AUTO_SHOW_OPT, "0").Valor == "1";
                if (myExibir_Opcoes)
                {
                    // The empty first item matches the string.Empty that Mostrar_Opcoes and
                    // Gravar_Opcoes put in this combo.
                    comboBoxEdit_Tipo_Inspecao.Properties.Items.Add(string.Empty);
                    // Each setting whose key starts with OP_TIPO_INSPECAO_ adds its value as a
                    // type, sorted by value. Repeated values are added as they come.
                    System.Data.DataSet Tipos = Conexao.Carregar_DataSet("SELECT sett_valu FROM CALTARIX_Setting WHERE sett_pkey LIKE 'OP_TIPO_INSPECAO_%' ORDER BY sett_valu");
                    foreach (System.Data.DataRow Linha in Tipos.Tables[0].Rows)
                        comboBoxEdit_Tipo_Inspecao.Properties.Items.Add(Linha["sett_valu"].ToString());
                    myTem_Tipos_Inspecao = Tipos.Tables[0].Rows.Count > 0;
                }
            }
            finally
            {
                Conexao.Fechar();
            }

            if (!myExibir_Opcoes)
            {
                // Hiding both the group and the grid column removes the panel from view. Each row
                // still computes its Opcoes text, but it is not displayed.
                layoutControlGroup_Opcoes.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                gridColumn_Opcoes.Visible = false;
            }
        }

        #region Launch

        /// <summary>
        /// Exibe a tela de falta de saldo para as faltas da gravação dos pedidos informados.
        /// </summary>
        public static Pedido_Venda_Documentos.Resultado Exibir(IWin32Window owner, Dictionary<int, Dictionary<int, decimal>> faltas_por_pedido)
        {
            // The shortfalls of all orders go into one list, so a single form covers every order
            // saved together.
            List<Pedido_Venda_Documentos.Falta> Faltas = new List<Pedido_Venda_Documentos.Falta>();
            List<Pedido_Venda_Documentos.Falta> Faltas_Pedido = null;
            // Orders with a null or empty dictionary are skipped. An error in one order is
            // reported, and the remaining orders are still processed.
            foreach (KeyValuePair<int, Dictionary<int, decimal>> Entrada in faltas_por_pedido.Where(p => p.Value != null && p.Value.Count > 0))
            {
                // The out list is read only when no error came back. A failed order contributes
                // nothing.
                Exception eErro = Pedido_Venda_Documentos.Faltas_Da_Gravacao(Entrada.Key, Entrada.Value, out Faltas_Pedido);
                if (eErro != null)
                {
                    Trabalho.Descansar();
                    Erros.Processar_Erro(eErro);
                    continue;
                }
                Faltas.AddRange(Faltas_Pedido);
            }
            // bExige_Falta is true here: after a save the form opens only if some item has an
            // actual shortfall. bAvisar_Sem_Falta is false, so nothing is shown when there is
            // none.
            return _Exibir(owner, Faltas, false, true);
        }

        /// <summary>
        /// Exibe a tela de falta de saldo para os pedidos informados.
        /// </summary>
        public static Pedido_Venda_Documentos.Resultado Exibir(IWin32Window owner, List<int> pedidos, bool bAvisar_Sem_Falta = false)
        {
            // Loads the shortfalls of all the given orders in one call. On error it reports the
            // error and returns an empty Resultado without opening the form.
            Exception eErro = Pedido_Venda_Documentos.Faltas(pedidos, out List<Pedido_Venda_Documentos.Falta> Faltas);
            if (eErro != null)
            {
                Trabalho.Descansar();
                Erros.Processar_Erro(eErro);
                return new Pedido_Venda_Documentos.Resultado();
            }
            // Here the form also opens for items with only an Integral balance. The optional
            // warning explains an empty list when the caller asks for it.
            return _Exibir(owner, Faltas, bAvisar_Sem_Falta, false);
        }

        /// <summary>
        /// Shared by both Exibir overloads, it returns a new Resultado whenever the form is not
        /// opened. For example, an item with Integral 0 is dropped. An item with Integral 40,
        /// Quantidade 0 and Pode_OP true is kept, but on the save path it cannot open the form
        /// alone.
        /// </summary>
        private static Pedido_Venda_Documentos.Resultado _Exibir(IWin32Window owner, List<Pedido_Venda_Documentos.Falta> faltas, bool bAvisar_Sem_Falta, bool bExige_Falta)
        {
            // Items with no balance, or that can take neither action, never reach the grid.
            List<Pedido_Venda_Documentos.Falta> Avaliadas = faltas.Where(f => f.Integral > 0 && (f.Pode_OP || f.Pode_Requisicao)).ToList();
            // From the save path, the form opens only when at least one item has a shortfall.
            // Items with only an Integral balance then come along but do not open it alone.
            if (Avaliadas.Count == 0 || (bExige_Falta && !Avaliadas.Any(f => f.Quantidade > 0)))
            {
                Trabalho.Descansar();
                if (bAvisar_Sem_Falta)
                    Mensagem.Exibir_Aviso("Nenhum item tem saldo sem ordem de produção ou requisição de compra que possa gerar um dos dois. O saldo já está coberto, ou o item não pode gerar nenhum dos dois (sem ficha técnica num movimento sem requisição).");
                return new Pedido_Venda_Documentos.Resultado();
            }

            // The using block disposes the form after ShowDialog returns. Resultado is read before
            // disposal, and the returned object is separate from the form's controls.
            using (frmPedido_Venda_Documentos Tela = new frmPedido_Venda_Documentos())
            {
                // Rows are loaded before ShowDialog, so the title and the Pedido column are
                // already set when the form appears.
                Tela.Carregar(Avaliadas);
                Trabalho.Descansar();
                Tela.ShowDialog(owner);
                return Tela.Resultado;
            }
        }

        /// <summary>
        /// Wraps each shortfall in a new Linha, which starts on the Falta base with the shortfall
        /// as its quantity and no action.
        /// </summary>
        private void Carregar(List<Pedido_Venda_Documentos.Falta> faltas)
        {
            Exibir_Linhas(faltas.Select(f => new Linha(f)).ToList());
            // This runs after Exibir_Linhas, which sets the Pedido column's visibility. That
            // column is hidden only when every row belongs to a single order, so myLinhas[0] names
            // it.
            if (!gridColumn_Pedido.Visible && myLinhas.Count > 0)
                Text += " - Pedido " + myLinhas[0].Pedido;
        }

        /// <summary>
        /// Used both for the first load and after a partial generation, so everything it sets must
        /// also hold for reloaded rows: the inspection requirement, the sort order, the Pedido
        /// column and the panel.
        /// </summary>
        private void Exibir_Linhas(List<Linha> linhas)
        {
            // The inspection type is required only when the inspection types setting has at least
            // one entry.
            linhas.ForEach(l => l.Exige_Tipo_Inspecao = myTem_Tipos_Inspecao);
            // Pedido is the order number as a string, so the sort is by text. For example, "10"
            // comes before "9".
            myLinhas = linhas.OrderBy(l => l.Pedido).ThenBy(l => l.Item).ToList();
            gridControl_Faltas.DataSource = myLinhas;
            // The Pedido column is shown only when the rows come from more than one distinct
            // order.
            gridColumn_Pedido.Visible = myLinhas.Select(l => l.Pedido).Distinct().Count() > 1;
            Mostrar_Opcoes();
        }

        /// <summary>
        /// Faltas que ficaram sem documento na geração, com os saldos atualizados e as ações do usuário.
        /// </summary>
        private List<Linha> Linhas_Nao_Geradas(List<Pedido_Venda_Documentos.Escolha> escolhas, Pedido_Venda_Documentos.Resultado resultado)
        {
            HashSet<int> Gerados = new HashSet<int>(resultado.Gerados.Select(d => d.Seli_ID));
            // A choice counts as generated if any generated document has the same Seli_ID. Only
            // the rest are treated as failures.
            HashSet<int> Falhas = new HashSet<int>(escolhas.Where(e => !Gerados.Contains(e.Seli_ID)).Select(e => e.Seli_ID));
            // For example, choices for items with Seli_ID 11, 12 and 13 and a generated document
            // for 11 give Falhas {12, 13}. With no failures the method returns at once, without
            // querying.
            if (Falhas.Count == 0)
                return new List<Linha>();

            //Saldos atualizados, já descontados do que foi gerado com sucesso.
            Exception eErro = Pedido_Venda_Documentos.Faltas(escolhas.Where(e => Falhas.Contains(e.Seli_ID)).Select(e => e.Selo_ID).Distinct().ToList(), out List<Pedido_Venda_Documentos.Falta> Atualizadas);
            if (eErro != null)
            {
                Trabalho.Descansar();
                Erros.Processar_Erro(eErro);
                return new List<Linha>();
            }

            // Faltas is queried for each distinct order (Selo_ID) of a failed choice. The filter
            // below matches on Seli_ID, so items of those orders that were not in Falhas stay out.
            List<Linha> Linhas = new List<Linha>();
            // Failed rows whose balance is now zero, or that can no longer take either action, are
            // dropped instead of being shown again.
            foreach (Pedido_Venda_Documentos.Falta f in Atualizadas.Where(f => Falhas.Contains(f.Seli_ID) && f.Integral > 0 && (f.Pode_OP || f.Pode_Requisicao)))
            {
                Pedido_Venda_Documentos.Falta atual = f;
                // This lookup always finds a row, because Falhas comes from Escolhas and Escolhas
                // was built from myLinhas.
                Linha linhaAnterior = myLinhas.First(l => l.Origem.Seli_ID == atual.Seli_ID);
                Linha nova = new Linha(atual);
                // Options are copied first, then Acao, and Base is set last. The Base setter
                // recomputes Quantidade from the refreshed balance, so the new quantity comes from
                // the updated values and not from the old row.
                nova.Copiar_Opcoes(linhaAnterior);
                nova.Acao = linhaAnterior.Acao;
                nova.Base = linhaAnterior.Base;
                Linhas.Add(nova);
            }
            return Linhas;
        }

        #endregion

        #region Opções da Ordem de Produção

        /// <summary>
        /// Mostra as opções do item em foco, presos ao item em foco, e não a uma escolha única que valeria para todos.
        /// </summary>
        private void Mostrar_Opcoes()
        {
            // Called on focus change, after an action edit, after bulk marking and after each load
            // of rows. It does nothing while the option panel is turned off.
            if (!myExibir_Opcoes)
                return;

            Linha Linha = gridView_Faltas.GetFocusedRow() as Linha;
            // The panel shows a row's values only for OP rows. Other rows get blank text and null
            // radio groups, and the panel is disabled.
            bool bMostrar = Linha != null && Linha.Acao == cntACAO_OP;

            // Setting the editors fires their EditValueChanged handlers. Without this flag,
            // showing a row would write the blank or old values back into the focused row.
            myMostrando_Opcoes = true;
            try
            {
                // The cast to bool? gives both branches one type. A null EditValue matches neither
                // the true nor the false item, so no answer is shown selected.
                radioGroup_Desenho.EditValue = bMostrar ? Linha.Tem_Desenho : (bool?)null;
                textEdit_Desenho.EditValue = bMostrar ? Linha.Numero_Desenho : string.Empty;
                checkEdit_Aprovacao.Checked = bMostrar && Linha.Desenho_Aprovado_Cliente;
                radioGroup_Inspecao.EditValue = bMostrar ? Linha.Tem_Inspecao : (bool?)null;
                comboBoxEdit_Tipo_Inspecao.EditValue = bMostrar ? Linha.Tipo_Inspecao : string.Empty;
                memoEdit_Inspecao.EditValue = bMostrar ? Linha.Observacoes_Inspecao : string.Empty;
                radioGroup_RQT.EditValue = bMostrar ? Linha.Requer_RQT : (bool?)null;
                memoEdit_Observacoes.EditValue = bMostrar ? Linha.Observacoes_OP : string.Empty;
            }
            finally
            {
                myMostrando_Opcoes = false;
            }
            // Disabling the group blocks panel edits for rows without the OP action. Gravar_Opcoes
            // also checks the action itself.
            layoutControlGroup_Opcoes.Enabled = bMostrar;
            // For example, item 3 with code P-10 gives "Opções da Ordem de Produção do item 3
            // (P-10)".
            layoutControlGroup_Opcoes.Text = bMostrar
                ? string.Format("Opções da Ordem de Produção do item {0} ({1})", Linha.Item, Linha.Codigo)
                : "Opções da Ordem de Produção (escolha a ação Ordem de Produção na linha)";
            // This runs after the values are set, so the enabled state of the dependent fields
            // follows the row just shown.
            Habilitar_Opcoes();
        }

        /// <summary>
        /// Desenho e inspeção habilitam os campos que ficam atrelados a cada um deles.
        /// </summary>
        private void Habilitar_Opcoes()
        {
            // An unanswered radio group counts as No, so its dependent fields stay disabled.
            bool bTem_Desenho = (radioGroup_Desenho.EditValue as bool?).GetValueOrDefault();
            bool bTem_Inspecao = (radioGroup_Inspecao.EditValue as bool?).GetValueOrDefault();

            // Only the drawing and inspection details depend on an answer. RQT and the OP notes
            // stay enabled whenever the group is enabled.
            textEdit_Desenho.Enabled = bTem_Desenho;
            checkEdit_Aprovacao.Enabled = bTem_Desenho;
            comboBoxEdit_Tipo_Inspecao.Enabled = bTem_Inspecao;
            memoEdit_Inspecao.Enabled = bTem_Inspecao;
        }

        /// <summary>
        /// Copies the panel into the focused row after any editor change. It is the only path by
        /// which the panel changes a row's options, and afterwards it updates the enabled fields
        /// and the row's summary.
        /// </summary>
        private void Gravar_Opcoes()
        {
            if (myMostrando_Opcoes)
                return;

            Linha Linha = gridView_Faltas.GetFocusedRow() as Linha;
            // Edits that arrive while a row without the OP action is focused are dropped, and that
            // row's options stay untouched.
            if (Linha == null || Linha.Acao != cntACAO_OP)
                return;

            // Loading the panel fires the editors' change events, and clearing fields below fires
            // them again. The flag makes Gravar_Opcoes ignore both, so a row's options are never
            // overwritten while they are being shown or cleared.
            myMostrando_Opcoes = true;
            try
            {
                // When the answer is No, the dependent fields are cleared before they are read
                // back. This way a row never keeps a drawing number or approval with Tem_Desenho
                // false, and never keeps an inspection type or notes with Tem_Inspecao false.
                if ((radioGroup_Desenho.EditValue as bool?) == false)
                {
                    textEdit_Desenho.EditValue = string.Empty;
                    checkEdit_Aprovacao.Checked = false;
                }
                if ((radioGroup_Inspecao.EditValue as bool?) == false)
                {
                    comboBoxEdit_Tipo_Inspecao.EditValue = string.Empty;
                    memoEdit_Inspecao.EditValue = string.Empty;
                }
            }
            finally
            {
                myMostrando_Opcoes = false;
            }

            // Read after the clearing above, so a No answer stores blank details. A radio group
            // with nothing selected stores null, which Problema_Opcoes reports as unanswered.
            Linha.Tem_Desenho = radioGroup_Desenho.EditValue as bool?;
            // A null editor value becomes empty text, and surrounding spaces are removed: " D-12 "
            // is stored as "D-12".
            Linha.Numero_Desenho = (textEdit_Desenho.EditValue ?? string.Empty).ToString().Trim();
            Linha.Desenho_Aprovado_Cliente = checkEdit_Aprovacao.Checked;
            Linha.Tem_Inspecao = radioGroup_Inspecao.EditValue as bool?;
            Linha.Tipo_Inspecao = (comboBoxEdit_Tipo_Inspecao.EditValue ?? string.Empty).ToString().Trim();
            Linha.Observacoes_Inspecao = (memoEdit_Inspecao.EditValue ?? string.Empty).ToString().Trim();
            Linha.Requer_RQT = radioGroup_RQT.EditValue as bool?;
            Linha.Observacoes_OP = (memoEdit_Observacoes.EditValue ?? string.Empty).ToString().Trim();

            Habilitar_Opcoes();
            // The option properties do not raise PropertyChanged, so the row is refreshed to
            // update the Opções da OP summary.
            gridView_Faltas.RefreshRow(gridView_Faltas.FocusedRowHandle);
        }

        /// <summary>
        /// Aplica as opções da ordem de produção da linha em foco a todas as outras linhas com ordem de produção.
        /// </summary>
        private void Aplicar_Opcoes_Todas()
        {
            // The grid's focused row, not a parameter, decides which options are spread.
            Linha origem = gridView_Faltas.GetFocusedRow() as Linha;
            // Options are copied only from an OP row and only to other OP rows. They overwrite
            // what those rows had, even if the source is still incomplete.
            if (origem == null || origem.Acao != cntACAO_OP)
                return;

            int iAplicadas = 0;
            // Rows are compared by reference, so the source is skipped and every other OP row, in
            // any order, receives a copy. Acao, Base and Quantidade are not copied.
            foreach (Linha Linha in myLinhas.Where(l => l != origem && l.Acao == cntACAO_OP))
            {
                Linha.Copiar_Opcoes(origem);
                iAplicadas++;
            }
            // Copiar_Opcoes does not notify the grid, so the whole view is refreshed.
            gridView_Faltas.RefreshData();
            Trabalho.Descansar();

            // The warning appears only when no other OP row exists. A successful copy shows no
            // message.
            if (iAplicadas == 0)
                Mensagem.Exibir_Aviso("Não há outra linha com Ordem de Produção para receber as opções.");
        }

        #endregion

        #region Autorização da base Integral

        /// <summary>
        /// Marca a ação em todas as linhas que a aceitam. Não preenche as opções da ordem de produção, que cada uma escolhe para si.
        /// </summary>
        private void Marcar_Todos(string sAcao)
        {
            // Closing the editor posts the value still in the cell before the bulk change, so that
            // pending edit cannot overwrite the new action afterwards.
            gridView_Faltas.CloseEditor();
            // Reasons are collected row by row, so one message lists every row left unchanged
            // instead of stopping at the first.
            List<string> Nao_Marcadas = new List<string>();
            foreach (Linha Linha in myLinhas)
            {
                // Rows that cannot take the action keep their previous one and are listed for the
                // user.
                string sProblema = Linha.Problema_Acao(sAcao);
                if (sProblema != null)
                {
                    // Each entry is the item code, a colon and the reason returned by
                    // Problema_Acao.
                    Nao_Marcadas.Add(Linha.Codigo + ": " + sProblema);
                    continue;
                }
                // Only Acao changes. The row's base, quantity and OP options stay as they were, so
                // switching away from OP keeps the options for a later switch back.
                Linha.Acao = sAcao;
            }
            // The view is refreshed once after the loop, so every changed row is redrawn.
            gridView_Faltas.RefreshData();
            // The focused row's action may have changed outside the cell editor, so the panel has
            // to be updated.
            Mostrar_Opcoes();
            if (Nao_Marcadas.Count > 0)
                Mensagem.Exibir_Aviso_Longo("Estes itens ficaram como estavam:" + Environment.NewLine + string.Join(Environment.NewLine, Nao_Marcadas));
        }

        /// <summary>
        /// Restricao_Integral is called again on every check, and its Diretiva is compared with
        /// each granted entry.
        /// </summary>
        private bool Integral_Autorizado()
        {
            // Authorization is recognized by a match on Diretiva only.
            string sDiretiva = Pedido_Venda_Documentos.Restricao_Integral().Diretiva;
            return myAutorizacoes.Any(a => a.Diretiva == sDiretiva);
        }

        /// <summary>
        /// Autorização gerencial, de acordo com a permissão do usuário.
        /// </summary>
        private bool Liberar_Integral()
        {
            // An earlier grant returns true at once, so once granted the prompt does not reappear
            // for this form. A refusal is not remembered, and the next attempt prompts again.
            if (Integral_Autorizado())
                return true;

            // Selo_ID of every row, each value once. Rows from orders 5, 5 and 8 give [5, 8].
            List<int> Pedidos = myLinhas.Select(l => l.Origem.Selo_ID).Distinct().ToList();
            // Only the number of orders goes in the description when there are several. For
            // example, rows from three orders give "VÁRIOS: 3".
            string sPedidos = Pedidos.Count == 1 ? "Pedido " + myLinhas[0].Pedido : string.Format("VÁRIOS: {0}", Pedidos.Count);

            // A new restriction item from Pedido_Venda_Documentos is wrapped in a new
            // clsRestricoes that holds only it, so only the Integral restriction is validated.
            clsRestricoes_Item Item = Pedido_Venda_Documentos.Restricao_Integral();
            clsRestricoes Restricao = new clsRestricoes();
            Restricao.Adicionar(new List<clsRestricoes_Item> { Item });
            // A false result means the authorization was not granted, and nothing is recorded.
            if (!Restricao.Validar(sPedidos, string.Join(",", Pedidos), GetType().FullName + ".Liberar_Integral()", "", null))
                return false;

            // The granted restriction is kept here and also passed to
            // Pedido_Venda_Documentos.Gerar together with the choices.
            myAutorizacoes.Add(new clsRestricoes_Item
            {
                Descricao = Item.Descricao,
                Diretiva = Item.Diretiva,
                Situacao = clsRestricoes_Item.eRestricoes_Item_Tipo.Autorizado
            });
            return true;
        }

        #endregion

        /// <summary>
        /// Marca a quantidade como falta ou saldo integral. A quantidade de todas as linhas acompanha a base escolhida.
        /// </summary>
        private void Marcar_Base(string sBase)
        {
            // Posts a pending cell edit before the bulk change, as Marcar_Todos does.
            gridView_Faltas.CloseEditor();
            // Every row gets the base, whatever its action, and every quantity is reset, including
            // quantities typed by hand.
            myLinhas.ForEach(l => l.Base = sBase);
            // Every row is redrawn with the quantity its new base set.
            gridView_Faltas.RefreshData();
        }

        #region Geração

        /// <summary>
        /// Runs from the confirmation button. It posts the pending edit, checks that every
        /// shortfall has an action and that each OP row has complete options, builds the choices,
        /// and calls Pedido_Venda_Documentos.Gerar once for all of them. It then either reloads the
        /// rows that failed or closes with OK; when a check fails, it focuses the row at fault and
        /// returns with the form open.
        /// </summary>
        private void Gerar()
        {
            gridView_Faltas.CloseEditor();
            // UpdateCurrentRow returns false when the focused row fails validation. Generation
            // then stops with the invalid value still in the cell.
            if (!gridView_Faltas.UpdateCurrentRow())
                return;

            //Toda falta precisa de uma ação antes de gerar qualquer documento, para não pegar pela metade.
            Linha Sem_Acao = myLinhas.FirstOrDefault(l => l.Falta > 0 && string.IsNullOrEmpty(l.Acao));
            // Rows start with an empty action, so each row with a shortfall must be given one.
            // Rows with only an Integral balance have Falta 0, may stay empty, and then generate
            // nothing.
            if (Sem_Acao != null)
            {
                // IndexOf gives the row's position in the data source, and GetRowHandle turns it
                // into the handle the view uses, which can differ when the user sorts the grid.
                gridView_Faltas.FocusedRowHandle = gridView_Faltas.GetRowHandle(myLinhas.IndexOf(Sem_Acao));
                gridView_Faltas.FocusedColumn = gridColumn_Acao;
                Trabalho.Descansar();
                Mensagem.Exibir_Aviso(string.Format("Item {0} ({1}): escolha a ação da falta, Ordem de Produção, Requisição de Compra ou Estoque Negativo.", Sem_Acao.Item, Sem_Acao.Codigo));
                return;
            }

            //As opções da ordem de produção precisam estar todas preenchidas antes de começar a gerar.
            if (myExibir_Opcoes)
                foreach (Linha Linha in myLinhas.Where(l => l.Acao == cntACAO_OP && l.Quantidade > 0))
                {
                    // Only OP rows with a positive quantity are checked, which matches
                    // Gera_Documento: OP rows with quantity zero never become choices.
                    string sProblema = Linha.Problema_Opcoes();
                    if (sProblema != null)
                    {
                        // When the focus moves, FocusedRowChanged reloads the panel with this row
                        // before the warning appears.
                        gridView_Faltas.FocusedRowHandle = gridView_Faltas.GetRowHandle(myLinhas.IndexOf(Linha));
                        Trabalho.Descansar();
                        Mensagem.Exibir_Aviso(string.Format("Item {0} ({1}): {2}", Linha.Item, Linha.Codigo, sProblema));
                        return;
                    }
                }

            // Only rows with OP or requisition and a positive quantity become choices. Any action
            // other than OP maps to the requisition here, which holds because Gera_Documento
            // admits just those two.
            List<Pedido_Venda_Documentos.Escolha> Escolhas = myLinhas.Where(l => l.Gera_Documento).Select(l => new Pedido_Venda_Documentos.Escolha
            {
                Selo_ID = l.Origem.Selo_ID,
                Seli_ID = l.Origem.Seli_ID,
                Acao = l.Acao == cntACAO_OP ? Pedido_Venda_Documentos.eAcao.Ordem_Producao : Pedido_Venda_Documentos.eAcao.Requisicao_Compra,
                Quantidade = l.Quantidade,
                Opcoes = l.Acao == cntACAO_OP && myExibir_Opcoes ? l.Para_Opcoes() : null
            }).ToList();

            //Não escolheu nenhuma ordem de produção nem requisição e resolveu fechar.
            if (Escolhas.Count == 0)
            {
                // Only Yes closes. Any other answer keeps the form open with nothing changed.
                DialogResult resposta = Mensagem.Exibir_Pergunta_Sim_Nao("Nenhum item tem ordem de produção ou requisição escolhida. Fechar sem gerar? A falta fica no pedido sem documento.");
                if (resposta == DialogResult.Yes)
                {
                    // Cancel is set before Close. FormClosing finds no row that generates a
                    // document, because Escolhas was empty, so it does not ask again.
                    DialogResult = DialogResult.Cancel;
                    myLinhas.ForEach(l => l.Acao = cntACAO_NENHUMA);
                    Close();
                }
                return;
            }

            try
            {
                Trabalho.Iniciar(true);
                // The local Resultado holds only this round. The form's property of the same name
                // is reached through this. below, and that one accumulates.
                Exception eErro = Pedido_Venda_Documentos.Gerar(Escolhas, myAutorizacoes, out Pedido_Venda_Documentos.Resultado Resultado);
                Trabalho.Descansar();
                if (eErro != null)
                {
                    // An informative exception is shown as a warning, not as an error. In either
                    // case the form stays open with the choices intact.
                    if (eErro is MensagemInformativa_Exception)
                        Mensagem.Exibir_Aviso_Longo(eErro.Message);
                    else
                        Erros.Processar_Erro(eErro);
                    return;
                }
                // Results add up across rounds, because the form can stay open to retry the rows
                // that failed.
                this.Resultado.Gerados.AddRange(Resultado.Gerados);
                this.Resultado.Avisos.AddRange(Resultado.Avisos);

                //Faltas que ainda não geraram ficam na tela, com os saldos atualizados, para corrigir e gerar novamente.
                List<Linha> Restantes = Resultado.Avisos.Count > 0 ? Linhas_Nao_Geradas(Escolhas, Resultado) : new List<Linha>();

                System.Text.StringBuilder sbMensagem = new System.Text.StringBuilder();
                // One line per generated document, for example "Ordem de produção 120 do item 3
                // (pedido 55): 30.5.". The quantity format shows up to four decimals and drops
                // trailing zeros.
                foreach (Pedido_Venda_Documentos.Documento Gerado in Resultado.Gerados)
                    sbMensagem.AppendLine(string.Format("{0} {1} do item {2} (pedido {3}): {4:#,##0.####}.",
                                                        Gerado.Acao == Pedido_Venda_Documentos.eAcao.Ordem_Producao ? "Ordem de produção" : "Requisição de compra",
                                                        Gerado.Numero, Gerado.Item, Gerado.Pedido_Numero, Gerado.Quantidade));
                // Warnings drive both this section and the reload. With no warnings, every choice
                // is taken as generated and Linhas_Nao_Geradas is not called.
                if (Resultado.Avisos.Count > 0)
                    sbMensagem.AppendLine().AppendLine("Não gerados:").AppendLine(string.Join(Environment.NewLine, Resultado.Avisos));
                if (Restantes.Count > 0)
                    sbMensagem.AppendLine().AppendLine("A tela continua aberta com os itens que não geraram, para corrigir e gerar de novo.");
                // TrimEnd removes the line break that the last AppendLine leaves.
                Mensagem.Exibir_Informacao_Longa(sbMensagem.ToString().TrimEnd());

                // The remaining rows replace the grid, so the rows that succeeded are no longer
                // shown.
                if (Restantes.Count > 0)
                    Exibir_Linhas(Restantes);
                else
                {
                    // OK is set before Close so that FormClosing lets the form close without
                    // asking.
                    DialogResult = DialogResult.OK;
                    Close();
                }
            }
            catch (Exception ex)
            {
                // An unexpected exception is reported and the form stays open. this.Resultado
                // keeps whatever was already appended to it.
                Trabalho.Descansar();
                Erros.Processar_Erro(ex);
            }
            finally
            {
                // Called again in finally, so Trabalho.Descansar runs on every exit from the try,
                // including the early return after an error from Gerar.
                Trabalho.Descansar();
            }
        }

        #endregion

        /// <summary>
        /// Disposes the component container, if one exists, before the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        #region Layout

        /// <summary>
        /// Builds the controls, grid columns and layout. Display order comes from VisibleIndex, not
        /// from the Columns list: Coberto, Almoxarifado and Observação show after Opções da OP. The
        /// n4 formats and the Pedido column's visibility set here are replaced at run time.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPedido_Venda_Documentos));
            layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            labelControl_Instrucao = new DevExpress.XtraEditors.LabelControl();
            gridControl_Faltas = new DevExpress.XtraGrid.GridControl();
            gridView_Faltas = new DevExpress.XtraGrid.Views.Grid.GridView();
            gridColumn_Pedido = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Item = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Codigo = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Descricao = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Unidade = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Almoxarifado = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Saldo = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Coberto = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Disponivel = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Falta = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Acao = new DevExpress.XtraGrid.Columns.GridColumn();
            repositoryItemComboBox_Acao = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            gridColumn_Base = new DevExpress.XtraGrid.Columns.GridColumn();
            repositoryItemComboBox_Base = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            gridColumn_Quantidade = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Opcoes = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Observacao = new DevExpress.XtraGrid.Columns.GridColumn();
            simpleButton_Todos_OP = new DevExpress.XtraEditors.SimpleButton();
            simpleButton_Todos_Requisicao = new DevExpress.XtraEditors.SimpleButton();
            simpleButton_Nenhum = new DevExpress.XtraEditors.SimpleButton();
            simpleButton_Todos_Falta = new DevExpress.XtraEditors.SimpleButton();
            simpleButton_Todos_Integral = new DevExpress.XtraEditors.SimpleButton();
            radioGroup_Desenho = new DevExpress.XtraEditors.RadioGroup();
            textEdit_Desenho = new DevExpress.XtraEditors.TextEdit();
            checkEdit_Aprovacao = new DevExpress.XtraEditors.CheckEdit();
            radioGroup_Inspecao = new DevExpress.XtraEditors.RadioGroup();
            comboBoxEdit_Tipo_Inspecao = new DevExpress.XtraEditors.ComboBoxEdit();
            radioGroup_RQT = new DevExpress.XtraEditors.RadioGroup();
            memoEdit_Inspecao = new DevExpress.XtraEditors.MemoEdit();
            memoEdit_Observacoes = new DevExpress.XtraEditors.MemoEdit();
            simpleButton_Aplicar_Todas = new DevExpress.XtraEditors.SimpleButton();
            Root = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem_Instrucao = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Todos_OP = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Todos_Requisicao = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Nenhum = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Todos_Falta = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Todos_Integral = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem_Botoes = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlItem_Faltas = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlGroup_Opcoes = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem_radioGroup_Desenho = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_textEdit_Desenho = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_checkEdit_Aprovacao = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_radioGroup_Inspecao = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_comboBoxEdit_Tipo_Inspecao = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_radioGroup_RQT = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_memoEdit_Inspecao = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_memoEdit_Observacoes = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_simpleButton_Aplicar_Todas = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem_Opcoes = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)layoutControl1).BeginInit();
            layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)gridControl_Faltas).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridView_Faltas).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemComboBox_Acao).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemComboBox_Base).BeginInit();
            ((System.ComponentModel.ISupportInitialize)radioGroup_Desenho.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Desenho.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)checkEdit_Aprovacao.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)radioGroup_Inspecao.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit_Tipo_Inspecao.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)radioGroup_RQT.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)memoEdit_Inspecao.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)memoEdit_Observacoes.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)Root).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Instrucao).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Todos_OP).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Todos_Requisicao).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Nenhum).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Todos_Falta).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Todos_Integral).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem_Botoes).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Faltas).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup_Opcoes).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_radioGroup_Desenho).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_textEdit_Desenho).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_checkEdit_Aprovacao).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_radioGroup_Inspecao).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_comboBoxEdit_Tipo_Inspecao).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_radioGroup_RQT).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_memoEdit_Inspecao).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_memoEdit_Observacoes).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_simpleButton_Aplicar_Todas).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem_Opcoes).BeginInit();
            SuspendLayout();
            // 
            // layoutControl1
            // 
            layoutControl1.Controls.Add(labelControl_Instrucao);
            layoutControl1.Controls.Add(gridControl_Faltas);
            layoutControl1.Controls.Add(simpleButton_Todos_OP);
            layoutControl1.Controls.Add(simpleButton_Todos_Requisicao);
            layoutControl1.Controls.Add(simpleButton_Nenhum);
            layoutControl1.Controls.Add(simpleButton_Todos_Falta);
            layoutControl1.Controls.Add(simpleButton_Todos_Integral);
            layoutControl1.Controls.Add(radioGroup_Desenho);
            layoutControl1.Controls.Add(textEdit_Desenho);
            layoutControl1.Controls.Add(checkEdit_Aprovacao);
            layoutControl1.Controls.Add(radioGroup_Inspecao);
            layoutControl1.Controls.Add(comboBoxEdit_Tipo_Inspecao);
            layoutControl1.Controls.Add(radioGroup_RQT);
            layoutControl1.Controls.Add(memoEdit_Inspecao);
            layoutControl1.Controls.Add(memoEdit_Observacoes);
            layoutControl1.Controls.Add(simpleButton_Aplicar_Todas);
            layoutControl1.Dock = DockStyle.Fill;
            layoutControl1.Location = new System.Drawing.Point(0, 0);
            layoutControl1.Name = "layoutControl1";
            layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(802, 374, 650, 400);
            layoutControl1.Root = Root;
            layoutControl1.Size = new System.Drawing.Size(1203, 576);
            layoutControl1.TabIndex = 0;
            layoutControl1.Text = "layoutControl1";
            // 
            // labelControl_Instrucao
            // 
            labelControl_Instrucao.AllowHtmlString = true;
            labelControl_Instrucao.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            labelControl_Instrucao.Location = new System.Drawing.Point(6, 6);
            labelControl_Instrucao.Name = "labelControl_Instrucao";
            labelControl_Instrucao.Size = new System.Drawing.Size(1191, 39);
            labelControl_Instrucao.StyleController = layoutControl1;
            labelControl_Instrucao.TabIndex = 4;
            labelControl_Instrucao.Text = resources.GetString("labelControl_Instrucao.Text");
            // 
            // gridControl_Faltas
            // 
            gridControl_Faltas.Location = new System.Drawing.Point(6, 85);
            gridControl_Faltas.MainView = gridView_Faltas;
            gridControl_Faltas.Name = "gridControl_Faltas";
            gridControl_Faltas.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { repositoryItemComboBox_Acao, repositoryItemComboBox_Base });
            gridControl_Faltas.Size = new System.Drawing.Size(1191, 273);
            gridControl_Faltas.TabIndex = 5;
            gridControl_Faltas.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView_Faltas });
            // 
            // gridView_Faltas
            // 
            gridView_Faltas.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { gridColumn_Pedido, gridColumn_Item, gridColumn_Codigo, gridColumn_Descricao, gridColumn_Unidade, gridColumn_Almoxarifado, gridColumn_Saldo, gridColumn_Coberto, gridColumn_Disponivel, gridColumn_Falta, gridColumn_Acao, gridColumn_Base, gridColumn_Quantidade, gridColumn_Opcoes, gridColumn_Observacao });
            gridView_Faltas.GridControl = gridControl_Faltas;
            gridView_Faltas.Name = "gridView_Faltas";
            // 
            // gridColumn_Pedido
            // 
            gridColumn_Pedido.Caption = "Pedido";
            gridColumn_Pedido.FieldName = "Pedido";
            gridColumn_Pedido.Name = "gridColumn_Pedido";
            gridColumn_Pedido.Visible = true;
            gridColumn_Pedido.VisibleIndex = 0;
            gridColumn_Pedido.Width = 90;
            // 
            // gridColumn_Item
            // 
            gridColumn_Item.Caption = "IT";
            gridColumn_Item.FieldName = "Item";
            gridColumn_Item.Name = "gridColumn_Item";
            gridColumn_Item.Visible = true;
            gridColumn_Item.VisibleIndex = 1;
            gridColumn_Item.Width = 40;
            // 
            // gridColumn_Codigo
            // 
            gridColumn_Codigo.Caption = "Código";
            gridColumn_Codigo.FieldName = "Codigo";
            gridColumn_Codigo.Name = "gridColumn_Codigo";
            gridColumn_Codigo.Visible = true;
            gridColumn_Codigo.VisibleIndex = 2;
            gridColumn_Codigo.Width = 110;
            // 
            // gridColumn_Descricao
            // 
            gridColumn_Descricao.Caption = "Descrição";
            gridColumn_Descricao.FieldName = "Descricao";
            gridColumn_Descricao.Name = "gridColumn_Descricao";
            gridColumn_Descricao.Visible = true;
            gridColumn_Descricao.VisibleIndex = 3;
            gridColumn_Descricao.Width = 250;
            // 
            // gridColumn_Unidade
            // 
            gridColumn_Unidade.Caption = "UN";
            gridColumn_Unidade.FieldName = "Unidade";
            gridColumn_Unidade.Name = "gridColumn_Unidade";
            gridColumn_Unidade.Visible = true;
            gridColumn_Unidade.VisibleIndex = 4;
            gridColumn_Unidade.Width = 40;
            // 
            // gridColumn_Almoxarifado
            // 
            gridColumn_Almoxarifado.Caption = "Almoxarifado";
            gridColumn_Almoxarifado.FieldName = "Almoxarifado";
            gridColumn_Almoxarifado.Name = "gridColumn_Almoxarifado";
            gridColumn_Almoxarifado.Visible = true;
            gridColumn_Almoxarifado.VisibleIndex = 13;
            gridColumn_Almoxarifado.Width = 130;
            // 
            // gridColumn_Saldo
            // 
            gridColumn_Saldo.Caption = "Qtde do Pedido";
            gridColumn_Saldo.DisplayFormat.FormatString = "n4";
            gridColumn_Saldo.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn_Saldo.FieldName = "Saldo";
            gridColumn_Saldo.Name = "gridColumn_Saldo";
            gridColumn_Saldo.Visible = true;
            gridColumn_Saldo.VisibleIndex = 5;
            gridColumn_Saldo.Width = 80;
            // 
            // gridColumn_Coberto
            // 
            gridColumn_Coberto.Caption = "Já Coberto";
            gridColumn_Coberto.DisplayFormat.FormatString = "n4";
            gridColumn_Coberto.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn_Coberto.FieldName = "Coberto";
            gridColumn_Coberto.Name = "gridColumn_Coberto";
            gridColumn_Coberto.Visible = true;
            gridColumn_Coberto.VisibleIndex = 12;
            gridColumn_Coberto.Width = 80;
            // 
            // gridColumn_Disponivel
            // 
            gridColumn_Disponivel.Caption = "Disponível";
            gridColumn_Disponivel.DisplayFormat.FormatString = "n4";
            gridColumn_Disponivel.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn_Disponivel.FieldName = "Disponivel";
            gridColumn_Disponivel.Name = "gridColumn_Disponivel";
            gridColumn_Disponivel.Visible = true;
            gridColumn_Disponivel.VisibleIndex = 6;
            gridColumn_Disponivel.Width = 80;
            // 
            // gridColumn_Falta
            // 
            gridColumn_Falta.Caption = "Falta";
            gridColumn_Falta.DisplayFormat.FormatString = "n4";
            gridColumn_Falta.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn_Falta.FieldName = "Falta";
            gridColumn_Falta.Name = "gridColumn_Falta";
            gridColumn_Falta.Visible = true;
            gridColumn_Falta.VisibleIndex = 7;
            gridColumn_Falta.Width = 80;
            // 
            // gridColumn_Acao
            // 
            gridColumn_Acao.Caption = "Ação";
            gridColumn_Acao.ColumnEdit = repositoryItemComboBox_Acao;
            gridColumn_Acao.FieldName = "Acao";
            gridColumn_Acao.Name = "gridColumn_Acao";
            gridColumn_Acao.Visible = true;
            gridColumn_Acao.VisibleIndex = 8;
            gridColumn_Acao.Width = 160;
            // 
            // repositoryItemComboBox_Acao
            // 
            repositoryItemComboBox_Acao.AutoHeight = false;
            repositoryItemComboBox_Acao.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            repositoryItemComboBox_Acao.Name = "repositoryItemComboBox_Acao";
            repositoryItemComboBox_Acao.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // gridColumn_Base
            // 
            gridColumn_Base.Caption = "Base";
            gridColumn_Base.ColumnEdit = repositoryItemComboBox_Base;
            gridColumn_Base.FieldName = "Base";
            gridColumn_Base.Name = "gridColumn_Base";
            gridColumn_Base.Visible = true;
            gridColumn_Base.VisibleIndex = 9;
            gridColumn_Base.Width = 80;
            // 
            // repositoryItemComboBox_Base
            // 
            repositoryItemComboBox_Base.AutoHeight = false;
            repositoryItemComboBox_Base.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            repositoryItemComboBox_Base.Name = "repositoryItemComboBox_Base";
            repositoryItemComboBox_Base.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // gridColumn_Quantidade
            // 
            gridColumn_Quantidade.Caption = "A Gerar";
            gridColumn_Quantidade.DisplayFormat.FormatString = "n4";
            gridColumn_Quantidade.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn_Quantidade.FieldName = "Quantidade";
            gridColumn_Quantidade.Name = "gridColumn_Quantidade";
            gridColumn_Quantidade.Visible = true;
            gridColumn_Quantidade.VisibleIndex = 10;
            gridColumn_Quantidade.Width = 90;
            // 
            // gridColumn_Opcoes
            // 
            gridColumn_Opcoes.Caption = "Opções da OP";
            gridColumn_Opcoes.FieldName = "Opcoes";
            gridColumn_Opcoes.Name = "gridColumn_Opcoes";
            gridColumn_Opcoes.Visible = true;
            gridColumn_Opcoes.VisibleIndex = 11;
            gridColumn_Opcoes.Width = 120;
            // 
            // gridColumn_Observacao
            // 
            gridColumn_Observacao.Caption = "Observação";
            gridColumn_Observacao.FieldName = "Observacao";
            gridColumn_Observacao.Name = "gridColumn_Observacao";
            gridColumn_Observacao.Visible = true;
            gridColumn_Observacao.VisibleIndex = 14;
            gridColumn_Observacao.Width = 240;
            // 
            // simpleButton_Todos_OP
            // 
            simpleButton_Todos_OP.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            simpleButton_Todos_OP.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("simpleButton_Todos_OP.ImageOptions.SvgImage");
            simpleButton_Todos_OP.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            simpleButton_Todos_OP.Location = new System.Drawing.Point(6, 49);
            simpleButton_Todos_OP.Name = "simpleButton_Todos_OP";
            simpleButton_Todos_OP.Size = new System.Drawing.Size(200, 32);
            simpleButton_Todos_OP.StyleController = layoutControl1;
            simpleButton_Todos_OP.TabIndex = 6;
            simpleButton_Todos_OP.Text = "Todos: Ordem de Produção";
            // 
            // simpleButton_Todos_Requisicao
            // 
            simpleButton_Todos_Requisicao.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            simpleButton_Todos_Requisicao.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("simpleButton_Todos_Requisicao.ImageOptions.SvgImage");
            simpleButton_Todos_Requisicao.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            simpleButton_Todos_Requisicao.Location = new System.Drawing.Point(210, 49);
            simpleButton_Todos_Requisicao.Name = "simpleButton_Todos_Requisicao";
            simpleButton_Todos_Requisicao.Size = new System.Drawing.Size(200, 32);
            simpleButton_Todos_Requisicao.StyleController = layoutControl1;
            simpleButton_Todos_Requisicao.TabIndex = 7;
            simpleButton_Todos_Requisicao.Text = "Todos: Requisição de Compra";
            // 
            // simpleButton_Nenhum
            // 
            simpleButton_Nenhum.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            simpleButton_Nenhum.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("simpleButton_Nenhum.ImageOptions.SvgImage");
            simpleButton_Nenhum.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            simpleButton_Nenhum.Location = new System.Drawing.Point(414, 49);
            simpleButton_Nenhum.Name = "simpleButton_Nenhum";
            simpleButton_Nenhum.Size = new System.Drawing.Size(200, 32);
            simpleButton_Nenhum.StyleController = layoutControl1;
            simpleButton_Nenhum.TabIndex = 8;
            simpleButton_Nenhum.Text = "Todos: Estoque Negativo";
            // 
            // simpleButton_Todos_Falta
            // 
            simpleButton_Todos_Falta.Location = new System.Drawing.Point(793, 49);
            simpleButton_Todos_Falta.Name = "simpleButton_Todos_Falta";
            simpleButton_Todos_Falta.Size = new System.Drawing.Size(200, 32);
            simpleButton_Todos_Falta.StyleController = layoutControl1;
            simpleButton_Todos_Falta.TabIndex = 18;
            simpleButton_Todos_Falta.Text = "Todos: Base Falta";
            // 
            // simpleButton_Todos_Integral
            // 
            simpleButton_Todos_Integral.Location = new System.Drawing.Point(997, 49);
            simpleButton_Todos_Integral.Name = "simpleButton_Todos_Integral";
            simpleButton_Todos_Integral.Size = new System.Drawing.Size(200, 32);
            simpleButton_Todos_Integral.StyleController = layoutControl1;
            simpleButton_Todos_Integral.TabIndex = 19;
            simpleButton_Todos_Integral.Text = "Todos: Base Integral";
            // 
            // radioGroup_Desenho
            // 
            radioGroup_Desenho.Location = new System.Drawing.Point(148, 386);
            radioGroup_Desenho.Name = "radioGroup_Desenho";
            radioGroup_Desenho.Properties.Columns = 2;
            radioGroup_Desenho.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
                new DevExpress.XtraEditors.Controls.RadioGroupItem(true, "Sim"),
                new DevExpress.XtraEditors.Controls.RadioGroupItem(false, "Não") });
            radioGroup_Desenho.Size = new System.Drawing.Size(145, 34);
            radioGroup_Desenho.StyleController = layoutControl1;
            radioGroup_Desenho.TabIndex = 9;
            // 
            // textEdit_Desenho
            // 
            textEdit_Desenho.Location = new System.Drawing.Point(387, 386);
            textEdit_Desenho.Name = "textEdit_Desenho";
            textEdit_Desenho.Size = new System.Drawing.Size(310, 20);
            textEdit_Desenho.StyleController = layoutControl1;
            textEdit_Desenho.TabIndex = 10;
            // 
            // checkEdit_Aprovacao
            // 
            checkEdit_Aprovacao.Location = new System.Drawing.Point(701, 386);
            checkEdit_Aprovacao.Name = "checkEdit_Aprovacao";
            checkEdit_Aprovacao.Properties.Caption = "Desenho com aprovação do cliente";
            checkEdit_Aprovacao.Size = new System.Drawing.Size(493, 20);
            checkEdit_Aprovacao.StyleController = layoutControl1;
            checkEdit_Aprovacao.TabIndex = 11;
            // 
            // radioGroup_Inspecao
            // 
            radioGroup_Inspecao.Location = new System.Drawing.Point(148, 424);
            radioGroup_Inspecao.Name = "radioGroup_Inspecao";
            radioGroup_Inspecao.Properties.Columns = 2;
            radioGroup_Inspecao.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
                new DevExpress.XtraEditors.Controls.RadioGroupItem(true, "Sim"),
                new DevExpress.XtraEditors.Controls.RadioGroupItem(false, "Não") });
            radioGroup_Inspecao.Size = new System.Drawing.Size(145, 34);
            radioGroup_Inspecao.StyleController = layoutControl1;
            radioGroup_Inspecao.TabIndex = 12;
            // 
            // comboBoxEdit_Tipo_Inspecao
            // 
            comboBoxEdit_Tipo_Inspecao.Location = new System.Drawing.Point(387, 424);
            comboBoxEdit_Tipo_Inspecao.Name = "comboBoxEdit_Tipo_Inspecao";
            comboBoxEdit_Tipo_Inspecao.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            comboBoxEdit_Tipo_Inspecao.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            comboBoxEdit_Tipo_Inspecao.Size = new System.Drawing.Size(310, 20);
            comboBoxEdit_Tipo_Inspecao.StyleController = layoutControl1;
            comboBoxEdit_Tipo_Inspecao.TabIndex = 13;
            // 
            // radioGroup_RQT
            // 
            radioGroup_RQT.Location = new System.Drawing.Point(769, 424);
            radioGroup_RQT.Name = "radioGroup_RQT";
            radioGroup_RQT.Properties.Columns = 2;
            radioGroup_RQT.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
                new DevExpress.XtraEditors.Controls.RadioGroupItem(true, "Sim"),
                new DevExpress.XtraEditors.Controls.RadioGroupItem(false, "Não") });
            radioGroup_RQT.Size = new System.Drawing.Size(425, 34);
            radioGroup_RQT.StyleController = layoutControl1;
            radioGroup_RQT.TabIndex = 14;
            // 
            // memoEdit_Inspecao
            // 
            memoEdit_Inspecao.Location = new System.Drawing.Point(148, 462);
            memoEdit_Inspecao.Name = "memoEdit_Inspecao";
            memoEdit_Inspecao.Size = new System.Drawing.Size(451, 69);
            memoEdit_Inspecao.StyleController = layoutControl1;
            memoEdit_Inspecao.TabIndex = 15;
            // 
            // memoEdit_Observacoes
            // 
            memoEdit_Observacoes.Location = new System.Drawing.Point(707, 462);
            memoEdit_Observacoes.Name = "memoEdit_Observacoes";
            memoEdit_Observacoes.Size = new System.Drawing.Size(487, 69);
            memoEdit_Observacoes.StyleController = layoutControl1;
            memoEdit_Observacoes.TabIndex = 16;
            // 
            // simpleButton_Aplicar_Todas
            // 
            simpleButton_Aplicar_Todas.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            simpleButton_Aplicar_Todas.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("simpleButton_Aplicar_Todas.ImageOptions.SvgImage");
            simpleButton_Aplicar_Todas.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            simpleButton_Aplicar_Todas.Location = new System.Drawing.Point(9, 535);
            simpleButton_Aplicar_Todas.Name = "simpleButton_Aplicar_Todas";
            simpleButton_Aplicar_Todas.Size = new System.Drawing.Size(256, 32);
            simpleButton_Aplicar_Todas.StyleController = layoutControl1;
            simpleButton_Aplicar_Todas.TabIndex = 17;
            simpleButton_Aplicar_Todas.Text = "Aplicar estas opções a todas as OPs";
            // 
            // Root
            // 
            Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            Root.GroupBordersVisible = false;
            Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem_Instrucao, layoutControlItem_Todos_OP, layoutControlItem_Todos_Requisicao, layoutControlItem_Nenhum, emptySpaceItem_Botoes, layoutControlItem_Faltas, layoutControlGroup_Opcoes, layoutControlItem_Todos_Integral, layoutControlItem_Todos_Falta });
            Root.Name = "Root";
            Root.Padding = new DevExpress.XtraLayout.Utils.Padding(4, 4, 4, 4);
            Root.Size = new System.Drawing.Size(1203, 576);
            Root.TextVisible = false;
            // 
            // layoutControlItem_Instrucao
            // 
            layoutControlItem_Instrucao.Control = labelControl_Instrucao;
            layoutControlItem_Instrucao.Location = new System.Drawing.Point(0, 0);
            layoutControlItem_Instrucao.Name = "layoutControlItem_Instrucao";
            layoutControlItem_Instrucao.Size = new System.Drawing.Size(1195, 43);
            layoutControlItem_Instrucao.TextVisible = false;
            // 
            // layoutControlItem_Todos_OP
            // 
            layoutControlItem_Todos_OP.Control = simpleButton_Todos_OP;
            layoutControlItem_Todos_OP.Location = new System.Drawing.Point(0, 43);
            layoutControlItem_Todos_OP.MaxSize = new System.Drawing.Size(204, 36);
            layoutControlItem_Todos_OP.MinSize = new System.Drawing.Size(204, 36);
            layoutControlItem_Todos_OP.Name = "layoutControlItem_Todos_OP";
            layoutControlItem_Todos_OP.Size = new System.Drawing.Size(204, 36);
            layoutControlItem_Todos_OP.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem_Todos_OP.TextVisible = false;
            // 
            // layoutControlItem_Todos_Requisicao
            // 
            layoutControlItem_Todos_Requisicao.Control = simpleButton_Todos_Requisicao;
            layoutControlItem_Todos_Requisicao.Location = new System.Drawing.Point(204, 43);
            layoutControlItem_Todos_Requisicao.MaxSize = new System.Drawing.Size(204, 36);
            layoutControlItem_Todos_Requisicao.MinSize = new System.Drawing.Size(204, 36);
            layoutControlItem_Todos_Requisicao.Name = "layoutControlItem_Todos_Requisicao";
            layoutControlItem_Todos_Requisicao.Size = new System.Drawing.Size(204, 36);
            layoutControlItem_Todos_Requisicao.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem_Todos_Requisicao.TextVisible = false;
            // 
            // layoutControlItem_Nenhum
            // 
            layoutControlItem_Nenhum.Control = simpleButton_Nenhum;
            layoutControlItem_Nenhum.Location = new System.Drawing.Point(408, 43);
            layoutControlItem_Nenhum.MaxSize = new System.Drawing.Size(204, 36);
            layoutControlItem_Nenhum.MinSize = new System.Drawing.Size(204, 36);
            layoutControlItem_Nenhum.Name = "layoutControlItem_Nenhum";
            layoutControlItem_Nenhum.Size = new System.Drawing.Size(204, 36);
            layoutControlItem_Nenhum.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem_Nenhum.TextVisible = false;
            // 
            // layoutControlItem_Todos_Falta
            // 
            layoutControlItem_Todos_Falta.Control = simpleButton_Todos_Falta;
            layoutControlItem_Todos_Falta.Location = new System.Drawing.Point(787, 43);
            layoutControlItem_Todos_Falta.MaxSize = new System.Drawing.Size(204, 36);
            layoutControlItem_Todos_Falta.MinSize = new System.Drawing.Size(204, 36);
            layoutControlItem_Todos_Falta.Name = "layoutControlItem_Todos_Falta";
            layoutControlItem_Todos_Falta.Size = new System.Drawing.Size(204, 36);
            layoutControlItem_Todos_Falta.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem_Todos_Falta.TextVisible = false;
            // 
            // layoutControlItem_Todos_Integral
            // 
            layoutControlItem_Todos_Integral.Control = simpleButton_Todos_Integral;
            layoutControlItem_Todos_Integral.Location = new System.Drawing.Point(991, 43);
            layoutControlItem_Todos_Integral.MaxSize = new System.Drawing.Size(204, 36);
            layoutControlItem_Todos_Integral.MinSize = new System.Drawing.Size(204, 36);
            layoutControlItem_Todos_Integral.Name = "layoutControlItem_Todos_Integral";
            layoutControlItem_Todos_Integral.Size = new System.Drawing.Size(204, 36);
            layoutControlItem_Todos_Integral.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem_Todos_Integral.TextVisible = false;
            // 
            // emptySpaceItem_Botoes
            // 
            emptySpaceItem_Botoes.Location = new System.Drawing.Point(612, 43);
            emptySpaceItem_Botoes.Name = "emptySpaceItem_Botoes";
            emptySpaceItem_Botoes.Size = new System.Drawing.Size(175, 36);
            // 
            // layoutControlItem_Faltas
            // 
            layoutControlItem_Faltas.Control = gridControl_Faltas;
            layoutControlItem_Faltas.Location = new System.Drawing.Point(0, 79);
            layoutControlItem_Faltas.Name = "layoutControlItem_Faltas";
            layoutControlItem_Faltas.Size = new System.Drawing.Size(1195, 277);
            layoutControlItem_Faltas.TextVisible = false;
            // 
            // layoutControlGroup_Opcoes
            // 
            layoutControlGroup_Opcoes.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem_radioGroup_Desenho, layoutControlItem_textEdit_Desenho, layoutControlItem_checkEdit_Aprovacao, layoutControlItem_radioGroup_Inspecao, layoutControlItem_comboBoxEdit_Tipo_Inspecao, layoutControlItem_radioGroup_RQT, layoutControlItem_memoEdit_Inspecao, layoutControlItem_memoEdit_Observacoes, layoutControlItem_simpleButton_Aplicar_Todas, emptySpaceItem_Opcoes });
            layoutControlGroup_Opcoes.Location = new System.Drawing.Point(0, 356);
            layoutControlGroup_Opcoes.Name = "layoutControlGroup_Opcoes";
            layoutControlGroup_Opcoes.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            layoutControlGroup_Opcoes.Size = new System.Drawing.Size(1195, 212);
            layoutControlGroup_Opcoes.Text = "Opções da Ordem de Produção do item em foco";
            // 
            // layoutControlItem_radioGroup_Desenho
            // 
            layoutControlItem_radioGroup_Desenho.Control = radioGroup_Desenho;
            layoutControlItem_radioGroup_Desenho.Location = new System.Drawing.Point(0, 0);
            layoutControlItem_radioGroup_Desenho.Name = "layoutControlItem_radioGroup_Desenho";
            layoutControlItem_radioGroup_Desenho.Size = new System.Drawing.Size(288, 38);
            layoutControlItem_radioGroup_Desenho.Text = "Tem desenho:";
            layoutControlItem_radioGroup_Desenho.TextSize = new System.Drawing.Size(127, 13);
            // 
            // layoutControlItem_textEdit_Desenho
            // 
            layoutControlItem_textEdit_Desenho.Control = textEdit_Desenho;
            layoutControlItem_textEdit_Desenho.Location = new System.Drawing.Point(288, 0);
            layoutControlItem_textEdit_Desenho.Name = "layoutControlItem_textEdit_Desenho";
            layoutControlItem_textEdit_Desenho.Size = new System.Drawing.Size(404, 38);
            layoutControlItem_textEdit_Desenho.Text = "Nº do desenho:";
            layoutControlItem_textEdit_Desenho.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            layoutControlItem_textEdit_Desenho.TextSize = new System.Drawing.Size(85, 13);
            layoutControlItem_textEdit_Desenho.TextToControlDistance = 5;
            // 
            // layoutControlItem_checkEdit_Aprovacao
            // 
            layoutControlItem_checkEdit_Aprovacao.Control = checkEdit_Aprovacao;
            layoutControlItem_checkEdit_Aprovacao.Location = new System.Drawing.Point(692, 0);
            layoutControlItem_checkEdit_Aprovacao.Name = "layoutControlItem_checkEdit_Aprovacao";
            layoutControlItem_checkEdit_Aprovacao.Size = new System.Drawing.Size(497, 38);
            layoutControlItem_checkEdit_Aprovacao.TextVisible = false;
            // 
            // layoutControlItem_radioGroup_Inspecao
            // 
            layoutControlItem_radioGroup_Inspecao.Control = radioGroup_Inspecao;
            layoutControlItem_radioGroup_Inspecao.Location = new System.Drawing.Point(0, 38);
            layoutControlItem_radioGroup_Inspecao.Name = "layoutControlItem_radioGroup_Inspecao";
            layoutControlItem_radioGroup_Inspecao.Size = new System.Drawing.Size(288, 38);
            layoutControlItem_radioGroup_Inspecao.Text = "Tem inspeção:";
            layoutControlItem_radioGroup_Inspecao.TextSize = new System.Drawing.Size(127, 13);
            // 
            // layoutControlItem_comboBoxEdit_Tipo_Inspecao
            // 
            layoutControlItem_comboBoxEdit_Tipo_Inspecao.Control = comboBoxEdit_Tipo_Inspecao;
            layoutControlItem_comboBoxEdit_Tipo_Inspecao.Location = new System.Drawing.Point(288, 38);
            layoutControlItem_comboBoxEdit_Tipo_Inspecao.Name = "layoutControlItem_comboBoxEdit_Tipo_Inspecao";
            layoutControlItem_comboBoxEdit_Tipo_Inspecao.Size = new System.Drawing.Size(404, 38);
            layoutControlItem_comboBoxEdit_Tipo_Inspecao.Text = "Tipo de inspeção:";
            layoutControlItem_comboBoxEdit_Tipo_Inspecao.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            layoutControlItem_comboBoxEdit_Tipo_Inspecao.TextSize = new System.Drawing.Size(85, 13);
            layoutControlItem_comboBoxEdit_Tipo_Inspecao.TextToControlDistance = 5;
            // 
            // layoutControlItem_radioGroup_RQT
            // 
            layoutControlItem_radioGroup_RQT.Control = radioGroup_RQT;
            layoutControlItem_radioGroup_RQT.Location = new System.Drawing.Point(692, 38);
            layoutControlItem_radioGroup_RQT.Name = "layoutControlItem_radioGroup_RQT";
            layoutControlItem_radioGroup_RQT.Size = new System.Drawing.Size(497, 38);
            layoutControlItem_radioGroup_RQT.Text = "Requer RQT:";
            layoutControlItem_radioGroup_RQT.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            layoutControlItem_radioGroup_RQT.TextSize = new System.Drawing.Size(63, 13);
            layoutControlItem_radioGroup_RQT.TextToControlDistance = 5;
            // 
            // layoutControlItem_memoEdit_Inspecao
            // 
            layoutControlItem_memoEdit_Inspecao.Control = memoEdit_Inspecao;
            layoutControlItem_memoEdit_Inspecao.Location = new System.Drawing.Point(0, 76);
            layoutControlItem_memoEdit_Inspecao.Name = "layoutControlItem_memoEdit_Inspecao";
            layoutControlItem_memoEdit_Inspecao.Size = new System.Drawing.Size(594, 73);
            layoutControlItem_memoEdit_Inspecao.Text = "Observações da inspeção:";
            layoutControlItem_memoEdit_Inspecao.TextSize = new System.Drawing.Size(127, 13);
            // 
            // layoutControlItem_memoEdit_Observacoes
            // 
            layoutControlItem_memoEdit_Observacoes.Control = memoEdit_Observacoes;
            layoutControlItem_memoEdit_Observacoes.Location = new System.Drawing.Point(594, 76);
            layoutControlItem_memoEdit_Observacoes.Name = "layoutControlItem_memoEdit_Observacoes";
            layoutControlItem_memoEdit_Observacoes.Size = new System.Drawing.Size(595, 73);
            layoutControlItem_memoEdit_Observacoes.Text = "Observações da OP:";
            layoutControlItem_memoEdit_Observacoes.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            layoutControlItem_memoEdit_Observacoes.TextSize = new System.Drawing.Size(99, 13);
            layoutControlItem_memoEdit_Observacoes.TextToControlDistance = 5;
            // 
            // layoutControlItem_simpleButton_Aplicar_Todas
            // 
            layoutControlItem_simpleButton_Aplicar_Todas.Control = simpleButton_Aplicar_Todas;
            layoutControlItem_simpleButton_Aplicar_Todas.Location = new System.Drawing.Point(0, 149);
            layoutControlItem_simpleButton_Aplicar_Todas.MaxSize = new System.Drawing.Size(260, 36);
            layoutControlItem_simpleButton_Aplicar_Todas.MinSize = new System.Drawing.Size(260, 36);
            layoutControlItem_simpleButton_Aplicar_Todas.Name = "layoutControlItem_simpleButton_Aplicar_Todas";
            layoutControlItem_simpleButton_Aplicar_Todas.Size = new System.Drawing.Size(260, 36);
            layoutControlItem_simpleButton_Aplicar_Todas.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem_simpleButton_Aplicar_Todas.TextVisible = false;
            // 
            // emptySpaceItem_Opcoes
            // 
            emptySpaceItem_Opcoes.Location = new System.Drawing.Point(260, 149);
            emptySpaceItem_Opcoes.Name = "emptySpaceItem_Opcoes";
            emptySpaceItem_Opcoes.Size = new System.Drawing.Size(929, 36);
            // 
            // frmPedido_Venda_Documentos
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1203, 576);
            Controls.Add(layoutControl1);
            Name = "frmPedido_Venda_Documentos";
            Text = "Ordem de Produção e Requisição de Compra da Falta de Saldo";
            ((System.ComponentModel.ISupportInitialize)layoutControl1).EndInit();
            layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)gridControl_Faltas).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridView_Faltas).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemComboBox_Acao).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemComboBox_Base).EndInit();
            ((System.ComponentModel.ISupportInitialize)radioGroup_Desenho.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Desenho.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)checkEdit_Aprovacao.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)radioGroup_Inspecao.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit_Tipo_Inspecao.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)radioGroup_RQT.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)memoEdit_Inspecao.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)memoEdit_Observacoes.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)Root).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Instrucao).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Todos_OP).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Todos_Requisicao).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Nenhum).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Todos_Falta).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Todos_Integral).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem_Botoes).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Faltas).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup_Opcoes).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_radioGroup_Desenho).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_textEdit_Desenho).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_checkEdit_Aprovacao).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_radioGroup_Inspecao).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_comboBoxEdit_Tipo_Inspecao).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_radioGroup_RQT).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_memoEdit_Inspecao).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_memoEdit_Observacoes).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_simpleButton_Aplicar_Todas).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem_Opcoes).EndInit();
            ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// Linha da grid: uma falta por item, com o que ficou de fora na base escolhida e a ação do documento.
        /// </summary>
        private class Linha : INotifyPropertyChanged
        {
            /// <summary>
            /// Backing fields for the three properties the grid edits. Their setters raise
            /// PropertyChanged, while the option properties below do not.
            /// </summary>
            private string myBase;
            private string myAcao;
            private decimal myQuantidade;
            public event PropertyChangedEventHandler PropertyChanged;

            /// <summary>
            /// CallerMemberName supplies the calling property's name, so Notificar() inside Base
            /// raises a change for "Base".
            /// </summary>
            private void Notificar([System.Runtime.CompilerServices.CallerMemberName] string sPropriedade = "")
            {
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(sPropriedade));
            }

            /// <summary>
            /// Every new row starts on the Falta base, with its shortfall as quantity, an empty
            /// action and all options unanswered.
            /// </summary>
            public Linha(Pedido_Venda_Documentos.Falta origem)
            {
                Origem = origem;
                myBase = cntBASE_FALTA;
                // The Quantidade setter is used so that PropertyChanged is raised. myBase is set
                // directly because the Base setter would assign Quantidade a second time.
                Quantidade = origem.Quantidade; //O que ficou de fora, na base Falta.
                myAcao = string.Empty;
            }

            /// <summary>
            /// Read by FormClosing to decide whether to ask before closing, and by Gerar to pick
            /// the choices.
            /// </summary>
            public bool Gera_Documento
            {
                // A row with quantity zero never generates a document, even when it has an action.
                // Gerar leaves such rows out of Escolhas without a warning.
                get { return (myAcao == cntACAO_OP || myAcao == cntACAO_REQUISICAO) && myQuantidade > 0; }
            }

            /// <summary>
            /// Set by Exibir_Linhas from myTem_Tipos_Inspecao before the rows are bound.
            /// </summary>
            public bool Exige_Tipo_Inspecao { get; set; }
            /// <summary>
            /// Read-only, and every balance property below reads through it. Fresh balances
            /// therefore need a new Linha, which is what Linhas_Nao_Geradas builds.
            /// </summary>
            public Pedido_Venda_Documentos.Falta Origem { get; }
            public string Pedido { get { return Origem.Pedido_Numero; } }
            /// <summary>
            /// Item comes from Origem.Ordem and is the second sort key after Pedido.
            /// </summary>
            public int Item { get { return Origem.Ordem; } }
            public string Codigo { get { return Origem.Codigo; } }
            public string Descricao { get { return Origem.Descricao; } }
            public string Unidade { get { return Origem.Unidade; } }
            public string Almoxarifado { get { return Origem.Almoxarifado; } }
            public decimal Saldo { get { return Origem.Saldo; } }
            /// <summary>
            /// Already covered means the sum of what production orders and purchase requisitions
            /// cover.
            /// </summary>
            public decimal Coberto { get { return Origem.Coberto_OP + Origem.Coberto_Requisicao; } }
            public decimal Disponivel { get { return Origem.Estoque_Item; } }
            /// <summary>
            /// Falta is the shortfall from Origem.Quantidade and never changes. Quantidade is the
            /// editable amount to generate, and it starts at the same value.
            /// </summary>
            public decimal Falta { get { return Origem.Quantidade; } }
            public decimal Integral { get { return Origem.Integral; } }

            /// <summary>
            /// Shown in the Observação column to explain why an action is unavailable. An empty
            /// text means both actions are allowed.
            /// </summary>
            public string Observacao
            {
                get
                {
                    // Only one reason is shown, and the missing production order takes priority.
                    if (!Origem.Pode_OP)
                        return "Sem ordem de produção: " + Origem.Motivo_Sem_OP;
                    if (!Origem.Pode_Requisicao)
                        return "Sem requisição de compra: o tipo de movimento do pedido não gera requisição.";
                    return string.Empty;
                }
            }

            #region Base

            /// <summary>
            /// Accepts any text. Only Integral selects the full balance; every other value, Falta
            /// included, selects the shortfall.
            /// </summary>
            public string Base
            {
                get { return myBase; }
                set
                {
                    myBase = value;
                    // Changing the base always replaces the quantity with that base's value, which
                    // discards any quantity typed by hand. For example, Falta 30 and Integral 100
                    // with 45 typed: choosing Integral gives 100, and choosing Falta again gives
                    // 30.
                    Quantidade = value == cntBASE_INTEGRAL ? Origem.Integral : Origem.Quantidade;
                    Notificar();
                }
            }

            #endregion

            #region Ação

            /// <summary>
            /// The setter has no check. Problema_Acao is applied by the cell validation and by
            /// Marcar_Todos, while Linhas_Nao_Geradas and the close path assign the value directly.
            /// Changing the action leaves the OP options in place.
            /// </summary>
            public string Acao
            {
                get { return myAcao; }
                set
                {
                    myAcao = value;
                    Notificar();
                }
            }

            #endregion

            #region Quantidade

            /// <summary>
            /// The setter has no range check. The limits of 0 to Integral are enforced only when a
            /// value is typed in the cell, so the Base setter and the constructor store whatever
            /// Origem provides.
            /// </summary>
            public decimal Quantidade
            {
                get { return myQuantidade; }
                set
                {
                    myQuantidade = value;
                    Notificar();
                }
            }

            #endregion

            #region Opções da Ordem de Produção

            /// <summary>
            /// An unanswered yes-or-no question is null. Problema_Opcoes treats null as missing,
            /// and Para_Opcoes treats it as No.
            /// </summary>
            public bool? Tem_Desenho { get; set; }
            public string Numero_Desenho { get; set; } = string.Empty;
            public bool Desenho_Aprovado_Cliente { get; set; }
            public bool? Tem_Inspecao { get; set; }
            public string Tipo_Inspecao { get; set; } = string.Empty;
            public string Observacoes_Inspecao { get; set; } = string.Empty;
            public bool? Requer_RQT { get; set; }
            public string Observacoes_OP { get; set; } = string.Empty;

            /// <summary>
            /// Resumo das opções na grid: "A preencher" enquanto faltar algo, "Preenchidas" depois.
            /// </summary>
            public string Opcoes
            {
                // Recomputed on every read. Because the option setters do not notify, the grid
                // shows a change only after a row or view refresh.
                get
                {
                    if (myAcao != cntACAO_OP)
                        return string.Empty;
                    return Problema_Opcoes() != null ? "A preencher" : "Preenchidas";
                }
            }

            /// <summary>
            /// O que falta preencher nas opções da ordem de produção antes de gerar. Nulo se está tudo preenchido.
            /// </summary>
            public string Problema_Opcoes()
            {
                // The checks run in a fixed order, and only the first gap is returned. With
                // Tem_Desenho answered, Tem_Inspecao true, types required and no type chosen, the
                // message asks for the type even when RQT is also unanswered.
                if (Tem_Desenho == null)
                    return "informe se a ordem de produção tem desenho.";
                if (Tem_Inspecao == null)
                    return "informe se a ordem de produção tem inspeção de qualidade.";
                // A type is required only when there is an inspection and at least one type is
                // registered.
                if (Tem_Inspecao.GetValueOrDefault() && Exige_Tipo_Inspecao && string.IsNullOrWhiteSpace(Tipo_Inspecao))
                    return "informe o tipo de inspeção.";
                if (Requer_RQT == null)
                    return "informe se a ordem de produção requer RQT.";
                return null;
            }

            /// <summary>
            /// Copia as opções de outra linha (Aplicar estas opções a todas as OPs).
            /// </summary>
            public void Copiar_Opcoes(Linha origem)
            {
                // All eight option fields are overwritten, blanks included. The target's action,
                // base and quantity are not touched.
                Tem_Desenho = origem.Tem_Desenho;
                Numero_Desenho = origem.Numero_Desenho;
                Desenho_Aprovado_Cliente = origem.Desenho_Aprovado_Cliente;
                Tem_Inspecao = origem.Tem_Inspecao;
                Tipo_Inspecao = origem.Tipo_Inspecao;
                Observacoes_Inspecao = origem.Observacoes_Inspecao;
                Requer_RQT = origem.Requer_RQT;
                Observacoes_OP = origem.Observacoes_OP;
            }

            /// <summary>
            /// Gerar calls this only for OP rows while the panel is on; every other choice carries
            /// null options.
            /// </summary>
            public Pedido_Venda_Documentos.Opcoes_OP Para_Opcoes()
            {
                // A null answer is treated as No, and the fields that depend on a No answer are
                // sent blank. Gerar checks Problema_Opcoes before this is called.
                return new Pedido_Venda_Documentos.Opcoes_OP
                {
                    Numero_Desenho = Tem_Desenho.GetValueOrDefault() ? Numero_Desenho : string.Empty,
                    Desenho_Aprovado_Cliente = Tem_Desenho.GetValueOrDefault() && Desenho_Aprovado_Cliente,
                    Requer_Inspecao = Tem_Inspecao.GetValueOrDefault(),
                    Tipo_Inspecao = Tem_Inspecao.GetValueOrDefault() ? Tipo_Inspecao : string.Empty,
                    Observacoes_Inspecao = Tem_Inspecao.GetValueOrDefault() ? Observacoes_Inspecao : string.Empty,
                    Requer_Qualificacao_Tecnica_RQT = Requer_RQT.GetValueOrDefault(),
                    Observacoes = Observacoes_OP
                };
            }

            #endregion

            /// <summary>
            /// Motivo de a ação não poder ser escolhida nesta linha. Nulo se pode.
            /// </summary>
            public string Problema_Acao(string sAcao)
            {
                // Any other value, including null and Estoque Negativo, falls through to null and
                // is allowed.
                if (sAcao == cntACAO_OP && !Origem.Pode_OP)
                    return Origem.Motivo_Sem_OP;
                if (sAcao == cntACAO_REQUISICAO && !Origem.Pode_Requisicao)
                    return "O tipo de movimento do pedido não gera requisição de compra.";
                return null;
            }
        }
    }
}
