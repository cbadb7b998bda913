/*
 * Shows the items of one sales order in a DevExpress grid inside a user control, with ribbon
 * actions for editing, importing, batch discount, spreadsheet editing, the Quick System routines,
 * a tax summary and product information. The constructor builds the designer controls and then
 * wires helper layers for cell editing, row ordering and advanced routines. Each layer reads the
 * current order and row list through lambdas, so it follows whatever Carregar last stored.
 * Carregar stores the order, asks it for grid rows, binds them, reapplies the column rules,
 * reconnects the editing layer and refreshes the average discount. Most actions that change the
 * order call Carregar again between Util.Trabalho.Iniciar and Descansar, report any error and then
 * raise CALTARIX_Itens_Alterados. Until the host calls Carregar, every action returns at its
 * guard, and editing stays off until the host sets Editavel to true.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;
using BriveVan.Global;
using BriveVan.Negocios;
using BriveVan.Negocios.Vendas;
using BriveVan.Negocios.Vendas.Pedidos;
using BriveVan.Objetos;
using BriveVan.Vendas.Fluxo_Vendas;
using BriveVan.Vendas.Fluxo_Vendas.Pedido_Venda;
using DevExpress.Data;
using DevExpress.Spreadsheet;
using DevExpress.Utils;
using DevExpress.Utils.Svg;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraLayout;
using CALTARIX;

namespace BriveVan._Especifico.AZ.Vendas.Fluxo_Vendas.Pedido_Venda
{
    /// <summary>
    /// Grade de itens do pedido de venda, com ordem personalizada dos itens.
    /// </summary>
    public class uscPedido_Venda_Itens_AZ : DevExpress.XtraEditors.XtraUserControl
    {
        #region Proprietarias
        /// <summary>
        /// Identificador do layout da grade.
        /// </summary>
        private const string myGrid_Layout_ID = "3921A316-41B6-4733-8832-136F10422967";

        /// <summary>
        /// Pedido ligado ao controle.
        /// </summary>
        private BriveVan.Negocios.Vendas.Pedidos.Pedido_Venda myPedido = null;

        /// <summary>
        /// Opções de leiaute da grade.
        /// </summary>
        private CALTARIXOpcoesGridView myOpcoes;

        /// <summary>
        /// Indica se os itens podem ser editados.
        /// </summary>
        private bool myEditavel = false;

        /// <summary>
        /// Componente de persistência da alteração visual das células editáveis.
        /// </summary>
        private Venda_Grade_Edicao<Pedido_Venda_Item> myEdicao_Grade = null;

        /// <summary>
        /// Camada de ordem/movimentação dos itens na grade.
        /// </summary>
        private Venda_Grade_Ordem<Pedido_Venda_Item> myOrdem = null;

        /// <summary>
        /// Rotinas especializadas da grade avançada.
        /// </summary>
        private Venda_Itens_Avancado myAvancado;

        /// <summary>
        /// Lista auxiliar de linhas da grade para a camada de ordem.
        /// </summary>
        private List<Venda_Grade_Item> myLinhas = new List<Venda_Grade_Item>();
        #endregion

        #region Construtor, Destrutor
        /// <summary>
        /// Uma nova uscPedido_Venda_Itens_AZ é criada.
        /// </summary>
        public uscPedido_Venda_Itens_AZ()
        {
            // InitializeComponent must run first, because Inicializar_Componentes reads the grid,
            // columns, ribbon items and components container it creates, and hands those same
            // instances to the helper layers.
            this.InitializeComponent();
            this.Inicializar_Componentes();
        }
        #endregion

        #region Metodos
        /// <summary>
        /// Monta a interface e liga as coberturas genéricas navegáveis.
        /// </summary>
        private void Inicializar_Componentes()
        {
            // Adequa a aparência padrão da grade de itens.
            this.gridView_Itens.CALTARIX_Ajustar_UI(new ExtGridView.GridView_Atributos() {
                Editavel = DefaultBoolean.False
                , Exibir_Auto_Filtro = DefaultBoolean.False
                , Exibir_Indicador_Registro = DefaultBoolean.False
                , Exibir_Painel_Agrupamento = DefaultBoolean.False
            });

            // Mantém a ordem visual manipulada pelo usuário e o layout salvo do componente.
            this.gridView_Itens.OptionsCustomization.AllowSort = false;
            // Repeats the designer setting so the saved layout and manual widths are not
            // overridden by auto-fit; sorting is off so the row order stays the one kept by the
            // order layer.
            this.gridView_Itens.OptionsView.ColumnAutoWidth = false;
            // The fixed GUID identifies this grid's layout for the ribbon grid functions. The
            // returned options object raises the CALTARIX_Layout_Aplicado event that is subscribed
            // next.
            this.myOpcoes = this.ribbonControl1.CALTARIX_Adicionar_Funcoes_Grid(this.gridView_Itens, new Guid(myGrid_Layout_ID), false);
            // Reruns the column rules after every applied layout, so the currency and free-field
            // visibility computed from the loaded order wins over what the layout restored. Before
            // the first Carregar the rules return at once.
            this.myOpcoes.CALTARIX_Layout_Aplicado += (s, e) => { this.Aplicar_Regras_Colunas(); };

            // Legendas dos campos personalizados.
            this.Ajustar_Legendas_Campos_Livres();

            // O resumo de desconto muda com a edição; não participa da navegação por tabulação.
            this.textEdit_Desconto_Medio.TabStop = false;

            // Data de fábrica até 1900 é exibida vazia.
            this.gridView_Itens.CustomColumnDisplayText += (s, e) => {
                // Only the text shown changes; the cell value stays as it is. A factory date of
                // 01/01/1900 or DateTime.MinValue (year 1) shows as an empty cell, while
                // 02/01/1901 is shown normally.
                if (e.Column == this.gridColumn_Data_Entrega_Fabrica)
                {
                    // The pattern check also passes over null and non-DateTime values, which keep
                    // their default text.
                    if (e.Value is DateTime _Valor && _Valor.Year <= 1900)
                    {
                        e.DisplayText = string.Empty;
                    }
                }
            };

            // Resumo de tributos do documento.
            this.barButtonItem_Resumo_Tributos.Enabled = true;
            this.barButtonItem_Resumo_Tributos.ItemClick += (s, e) => {
                // The button is enabled before any order is loaded, so the click must tolerate a
                // null order.
                if (this.myPedido != null)
                {
                    frmVenda_Resumo_Tributos.Exibir(this.myPedido);
                }
            };

            // Abre a central de informações do produto do item focado.
            this.barButtonItem_Central_Produto.Enabled = true;
            this.barButtonItem_Central_Produto.ItemClick += (s, e) => {
                // No focused row, a row whose Origem is not a Pedido_Venda_Item, or a blank
                // product ID all end the click without opening anything.
                string _Produto_ID = (this.gridView_Itens.GetFocusedRow() as Venda_Grade_Item)?.Origem is Pedido_Venda_Item _Item ? _Item.Item?.Produto_ID : null;
                if (string.IsNullOrWhiteSpace(_Produto_ID))
                {
                    return;
                }

                try
                {
                    Util.Navegacao_Rapida.Abrir_Central_Informacoes_Produto(_Produto_ID, true);
                }
                catch (Exception _Erro)
                {
                    // Descansar pairs with Util.Trabalho.Iniciar used elsewhere in this class and
                    // runs before the error is reported.
                    Util.Trabalho.Descansar();
                    Util.Erros.Processar_Erro(_Erro);
                }
            };

            // Solicita o cancelamento do item focado.
            this.barButtonItem_Cancelar_Item.Enabled = this.myEditavel;
            // myEditavel is still false during construction, so this and the other edit buttons
            // start disabled until Editavel is set. The handler rechecks the flag anyway.
            this.barButtonItem_Cancelar_Item.ItemClick += (s, e) => {
                // Unlike the edit actions, this handler does not check for a loaded order. It only
                // needs the edit flag and a focused row whose Origem is a Pedido_Venda_Item.
                Venda_Grade_Item _Linha = this.gridView_Itens.GetFocusedRow() as Venda_Grade_Item;
                if (!this.myEditavel || _Linha == null || !(_Linha.Origem is Pedido_Venda_Item _Item))
                {
                    return;
                }
                // The control does not cancel the item itself; with no subscriber the click does
                // nothing.
                this.CALTARIX_Cancelar_Item?.Invoke(this, _Item);
            };

            // Edita a linha focada com os mesmos cálculos do editor padrão do Pedido.
            this.barButtonItem_Editar_Itens.Enabled = this.myEditavel;
            this.barButtonItem_Editar_Itens.ItemClick += (s, e) => {
                // No item is passed, so the editor receives null rather than the focused row, and
                // frmPedido_Venda_Itens_Editor decides what to show in that case.
                this.Editar_Itens(null);
            };

            // Duplo clique na célula abre a edição da linha, como na grade Padrão.
            this.gridView_Itens.DoubleClick += (s, e) => {
                if (this.gridView_Itens.GetFocusedRow() is Venda_Grade_Item _Linha)
                {
                    // A double click with no focused row does nothing. A row whose Origem is not a
                    // Pedido_Venda_Item reaches Editar_Itens with null, the same as the ribbon
                    // button.
                    this.Editar_Itens(_Linha.Origem as Pedido_Venda_Item);
                }
            };

            // Persiste alterações diretas nas células editáveis.
            this.myEdicao_Grade = new Venda_Grade_Edicao<Pedido_Venda_Item>(this.gridView_Itens, () => this.myPedido, "Data_Entrega");
            // The order is passed as a lambda so the layer always sees the order stored by the
            // latest Carregar, not the null held here during construction.
            this.myEdicao_Grade.Editavel = this.myEditavel;
            this.myEdicao_Grade.CALTARIX_Celula_Alterada += (s, e) => {
                // {0:N2} rounds to two places in the current culture: 12.345 becomes "12.35%" (or
                // "12,35%" in pt-BR).
                this.textEdit_Desconto_Medio.Text = string.Format("{0:N2}%", this.myPedido.Percentual_Desconto_Documento());
                // The import, batch discount, editor, spreadsheet and row-move paths raise this
                // same event, so one subscription lets a host refresh after any of them.
                this.CALTARIX_Itens_Alterados?.Invoke(this, EventArgs.Empty);
            };

            // Ajuste da grade em planilha.
            this.barButtonItem_Editar_Planilha.Enabled = this.myEditavel;
            this.barButtonItem_Editar_Planilha.ItemClick += (s, e) => {
                this.Editar_Planilha();
            };

            // Desconto em lote.
            this.barButtonItem_Desconto_Lote.Enabled = this.myEditavel;
            // The shared button calls back Desconto_Lote with true for a percentage discount and
            // false otherwise.
            frmVenda_Desconto_Lote.Ligar_Botao(this.barButtonItem_Desconto_Lote, this.ribbonControl1, this.components, this.Desconto_Lote);

            // Rotinas da grade avançada.
            this.myAvancado = new Venda_Itens_Avancado(this.barButtonItem_Avancado, this.ribbonControl1, this.components)
            {
                Editavel = this.myEditavel
            };
            try
            {
                // Errors while checking or adding the Quick System options are reported and
                // construction continues; the options are only added when the check returns true.
                if (Venda_Documento<Pedido_Venda_Item>.AZ_Quick_System_Ligado(null))
                {
                    // The three callbacks are handed to the advanced layer, which invokes them
                    // later. Each one checks myPedido and myEditavel again before doing anything.
                    Venda_AZ_Quick_System.Adicionar_Opcoes(
                        this.myAvancado
                        , this.Quick_System_Novo
                        , this.Quick_System_Copia
                        , this.Quick_System_Alterar);
                }
            }
            catch (Exception _Erro)
            {
                Util.Erros.Processar_Erro(_Erro);
            }

            // Importação de itens a partir de planilha e de outro documento.
            this.barButtonItem_Importar_Planilha.ItemClick += (s, e) => {
                // This lambda runs only after Importar has checked that myPedido is set, so
                // reading Cabecalho.Pedido.Cliente_ID here never meets a null order.
                this.Importar((owner, sDocumento) => frmVenda_Itens_Importacao.Exibir(owner, this.myPedido, this.myPedido.Cabecalho.Pedido.Cliente_ID, sDocumento));
            };
            this.barButtonItem_Importar_Documento.ItemClick += (s, e) => {
                this.Importar((owner, sDocumento) => frmVenda_Itens_Documento.Exibir(owner, this.myPedido, sDocumento));
            };

            // A importação de itens segue a permissão de edição.
            this.barButtonItem_Importar_Itens.Enabled = this.myEditavel;

            // Camada de ordem/movimentação dos itens do pedido.
            this.myOrdem = new Venda_Grade_Ordem<Pedido_Venda_Item>(this.gridView_Itens, this.simpleButton_Subir, this.simpleButton_Descer, () => this.myPedido, () => this.myLinhas);
            // The row-list lambda reads the field, not a captured list, so the order layer sees
            // the list replaced by each Carregar without being reconnected.
            this.myOrdem.Editavel = this.myEditavel;
            this.myOrdem.CALTARIX_Itens_Movidos += (s, e) => {
                // A move only raises the change event. Carregar is not called, so the bound list
                // and the column rules stay as they are.
                this.CALTARIX_Itens_Alterados?.Invoke(this, EventArgs.Empty);
            };
        }

        /// <summary>
        /// Rotina comum de importação de itens. Recarrega a grade ao final.
        /// </summary>
        private void Importar(Func<IWin32Window, string, bool> exibir)
        {
            // An import needs both a loaded order and edit rights; if either is missing, the call
            // ends silently.
            if (this.myPedido == null || !this.myEditavel) { return; }

            // The header is read only after the guard, so Cabecalho.Pedido is accessed only when
            // an order is loaded.
            clsPedido_Venda _Cabecalho = this.myPedido.Cabecalho.Pedido;
            // int.MinValue marks an order not yet saved. Example: Numero " 123 " gives "Pedido
            // 123"; an unsaved order gives "Pedido novo".
            bool _Existe = _Cabecalho.ID != int.MinValue;
            string _Documento = _Existe ? $"Pedido {_Cabecalho.Numero.Trim()}" : "Pedido novo";

            // A dialog that returns false leaves the grid unchanged and raises no event.
            if (!exibir(this.FindForm(), _Documento)) { return; }

            // Iniciar runs only after the dialog has closed, so the working state covers the
            // reload and not the time the user spends in the dialog.
            Util.Trabalho.Iniciar(true);
            // Carregar catches every exception and returns it, so Descansar always runs and the
            // working state ends before the error is shown.
            Exception _XPTO = this.Carregar(this.myPedido);
            Util.Trabalho.Descansar();
            if (_XPTO != null)
            {
                Util.Erros.Processar_Erro(_XPTO);
            }
            // Raised even when the reload failed, so listeners still refresh after an import.
            this.CALTARIX_Itens_Alterados?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Aplica desconto por lote a partir do botão compartilhado e recarrega a grade.
        /// </summary>
        private void Desconto_Lote(bool bPercentual)
        {
            if (this.myPedido == null || !this.myEditavel) { return; }

            clsPedido_Venda _Cabecalho = this.myPedido.Cabecalho.Pedido;
            bool _Existe = _Cabecalho.ID != int.MinValue;
            // This builds the same document label as Importar. For a saved order with ID 57 and
            // Numero "A57 ", the dialog receives "Pedido A57" as the label and "57" as the ID
            // text.
            string _Documento = _Existe ? $"Pedido {_Cabecalho.Numero.Trim()}" : "Pedido novo";

            // The ID is only passed as text for a saved order; an unsaved one gets an empty
            // string.
            if (!frmVenda_Desconto_Lote.Exibir(this.FindForm(), this.myPedido, bPercentual, _Documento, _Existe ? $"{_Cabecalho.ID}" : string.Empty)) { return; }

            Util.Trabalho.Iniciar(true);
            Exception _XPTO = this.Carregar(this.myPedido);
            Util.Trabalho.Descansar();
            if (_XPTO != null)
            {
                Util.Erros.Processar_Erro(_XPTO);
            }
            this.CALTARIX_Itens_Alterados?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Evento aplicado na edição de um item do documento.
        /// </summary>
        public event EventHandler CALTARIX_Itens_Alterados;

        /// <summary>
        /// Solicita o cancelamento do item de pedido focado.
        /// </summary>
        public event EventHandler<Pedido_Venda_Item> CALTARIX_Cancelar_Item;

        /// <summary>
        /// Libera ou protege os controles ativos da camada de grade.
        /// </summary>
        public bool Editavel
        {
            get
            {
                return this.myEditavel;
            }
            set
            {
                // Every layer built in the constructor gets the same flag, so the setter needs the
                // constructor to have run; the import drop-down is gated here and Importar checks
                // the flag again.
                this.myEditavel = value;
                // Inicializar_Componentes leaves these buttons disabled because myEditavel is
                // false at that point. Writing value to all of them keeps every edit entry in step
                // with the flag.
                this.barButtonItem_Editar_Itens.Enabled = value;
                this.barButtonItem_Editar_Planilha.Enabled = value;
                this.barButtonItem_Cancelar_Item.Enabled = value;
                this.barButtonItem_Desconto_Lote.Enabled = value;
                this.barButtonItem_Importar_Itens.Enabled = value;
                // The advanced, cell-editing and order layers each keep their own copy of the
                // flag, so all three must be updated here together with the buttons.
                this.myAvancado.Editavel = value;
                this.myEdicao_Grade.Editavel = value;
                this.myOrdem.Editavel = value;
            }
        }

        /// <summary>
        /// Edita o item focado, ou abre o editor para inclusão de um novo item.
        /// </summary>
        /// <param name="item">Item que será aberto. Quando informado, permite edição sem consulta adicional.</param>
        /// <param name="sProduto_Inicial">Produto inicial do editor de inclusão.</param>
        /// <param name="bRecarregar">Recarrega a grade mesmo que o editor seja cancelado.</param>
        private void Editar_Itens(Pedido_Venda_Item item, string sProduto_Inicial = null, bool bRecarregar = false)
        {
            // Every Quick System path ends here, so this guard protects the editor whether it was
            // opened from the ribbon, a double click or a substitution.
            if (this.myPedido == null || !this.myEditavel) { return; }

            // bRecarregar forces the reload even when the editor is cancelled, for callers that
            // already changed the order before opening it.
            if (!frmPedido_Venda_Itens_Editor.Exibir(this.myPedido, item, sProduto_Inicial) && !bRecarregar) { return; }

            Util.Trabalho.Iniciar(true);
            Exception _XPTO = this.Carregar(this.myPedido);
            Util.Trabalho.Descansar();
            if (_XPTO != null)
            {
                Util.Erros.Processar_Erro(_XPTO);
            }
            // This is raised after every confirmed edit or forced reload, whether or not Carregar
            // succeeded.
            this.CALTARIX_Itens_Alterados?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Obtém o item do pedido associado à linha focada na grade.
        /// </summary>
        /// <returns>Item correspondente à linha focada.</returns>
        private Pedido_Venda_Item Item_Focado()
        {
            // Null when no row is focused or the focused row does not come from a
            // Pedido_Venda_Item.
            return (this.gridView_Itens.GetFocusedRow() as Venda_Grade_Item)?.Origem as Pedido_Venda_Item;
        }

        /// <summary>
        /// Abre o Quick System e inclui a linha escolhida no editor normal do item.
        /// </summary>
        private void Quick_System_Novo()
        {
            if (this.myPedido == null || !this.myEditavel) { return; }

            string _Produto_ID = Venda_AZ_Quick_System.Novo();
            // An empty result means nothing was chosen; the value is otherwise used as the initial
            // product of a new item.
            if (_Produto_ID != string.Empty)
            {
                this.Editar_Itens(null, _Produto_ID);
            }
        }

        /// <summary>
        /// Abre o Quick System preparado para o código do item focado.
        /// </summary>
        private void Quick_System_Copia()
        {
            if (this.myPedido == null || !this.myEditavel) { return; }

            // The second out value is not needed to prepare a copy, only the code.
            Exception _erro = this.myPedido.AZ_Produto_Quick_System(this.Item_Focado(), out string _Codigo, out string _, null);
            // An error while reading the focused item's code is reported and nothing opens. No
            // working state was started, so Descansar is not needed on this path.
            if (_erro != null)
            {
                Util.Erros.Processar_Erro(_erro);
                return;
            }

            // The returned value is passed as the initial product of a new item, not as an edit of
            // the focused one.
            string _Quick_System = Venda_AZ_Quick_System.Copia(_Codigo);
            if (_Quick_System != string.Empty)
            {
                this.Editar_Itens(null, _Quick_System);
            }
        }

        /// <summary>
        /// Substitui o item pelo produto do Quick System e abre o item no editor.
        /// </summary>
        private void Quick_System_Alterar()
        {
            if (this.myPedido == null || !this.myEditavel) { return; }

            // The item is captured once, so the code read here and the item substituted below are
            // the same object even though dialogs run in between.
            Pedido_Venda_Item _Origem = this.Item_Focado();
            // The steps run in order: read the current code and kit, configure, confirm,
            // substitute. Any refusal or error stops before the order is changed.
            Exception _erro = this.myPedido.AZ_Produto_Quick_System(_Origem, out string _Codigo, out string _Kit, null);
            if (_erro != null)
            {
                Util.Erros.Processar_Erro(_erro);
                return;
            }

            // A false return from Alterar ends the routine, and the order has not been changed at
            // this point.
            if (!Venda_AZ_Quick_System.Alterar(_Codigo, _Kit)) { return; }

            // Confirma a substituição antes de alterar o documento.
            if (!Venda_AZ_Quick_System.Confirmar_Substituicao("pedido")) { return; }

            // Only the substitution runs under the working state. The dialogs before it and the
            // warnings after it run outside it.
            Util.Trabalho.Iniciar(true);
            // The substitution changes the order itself; the returned item is the one opened in
            // the editor next.
            _erro = this.myPedido.AZ_Substituir_Item_Quick_System(_Origem, out Pedido_Venda_Item _Item, out List<clsRestricoes_Item> _Restricoes, out List<string> _Decomposicoes, null);
            // Descansar runs before the error check so the working state ends whether or not the
            // substitution succeeded.
            Util.Trabalho.Descansar();
            if (_erro != null)
            {
                Util.Erros.Processar_Erro(_erro);
                return;
            }

            // Restriction and decomposition warnings are shown before the editor opens.
            Venda_AZ_Quick_System.Mostrar_Avisos("pedido", _Restricoes, _Decomposicoes);
            // Reload is forced because the substitution already changed the order, even if the
            // user cancels the editor.
            this.Editar_Itens(_Item, null, true);
        }

        /// <summary>
        /// Abre a grade do pedido em planilha e atualiza a grade e o desconto médio.
        /// </summary>
        private void Editar_Planilha()
        {
            if (this.myPedido == null || !this.myEditavel) { return; }

            // The spreadsheet editor receives the view itself rather than the row list. A false
            // result leaves the grid, the discount box and the change event untouched.
            if (!Venda_Grade_Planilha.Exibir(this.gridView_Itens, this.myPedido)) { return; }

            // Only the bound rows are refreshed; unlike the other actions Carregar is not called,
            // so the row list and the column rules stay as they were.
            this.gridView_Itens.RefreshData();
            this.textEdit_Desconto_Medio.Text = string.Format("{0:N2}%", this.myPedido.Percentual_Desconto_Documento());
            this.CALTARIX_Itens_Alterados?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Busca legendas customizáveis a partir dos parâmetros do ERP para campos livres.
        /// </summary>
        private void Ajustar_Legendas_Campos_Livres()
        {
            // The variable is declared outside the try so the finally block can reach it. If the
            // constructor throws, it stays null and the finally block skips it.
            CALTARIX.ConexaoSqlClient _Conexao = null;

            try
            {
                // One connection serves all twenty parameter reads in the loop below.
                _Conexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                // i runs 1 to 20 with two digits: i = 7 gives column "Campo_Livre_07" and
                // parameter "ERP_SEBI_SELI_JOKE_07".
                for (int i = 1; i <= 20; i++)
                {
                    // The column is looked up by field name; a missing column gives null and is
                    // skipped.
                    GridColumn _Coluna = this.gridView_Itens.Columns[string.Format("Campo_Livre_{0:00}", i)];
                    // The ?? string.Empty guards Trim against a null Valor. The parameter is read
                    // even when no matching column exists.
                    string _Valor = (clsParametro.Pegar(_Conexao, string.Format("ERP_SEBI_SELI_JOKE_{0:00}", i), "").Valor ?? string.Empty).Trim();
                    // A blank or null parameter keeps the caption set in the designer.
                    if (_Coluna != null && _Valor != string.Empty)
                    {
                        _Coluna.Caption = _Valor;
                    }
                }
            }
            catch (Exception _Erro)
            {
                // An error stops the loop, so later columns keep their designer captions.
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(_Erro);
            }
            finally
            {
                // The connection is closed only if it ended up open, whether or not the loop
                // failed.
                if (_Conexao != null && _Conexao.Estado_Conexao == System.Data.ConnectionState.Open)
                {
                    _Conexao.Fechar();
                }
            }
        }

        /// <summary>
        /// Carrega os itens do pedido ativo na grade de Itens e alreraiza os totalizadores exibidos.
        /// </summary>
        /// <param name="pedido">Pedido de referência para o método Carregar.</param>
        /// <returns>objeto Exception ou Nothing.</returns>
        public Exception Carregar(BriveVan.Negocios.Vendas.Pedidos.Pedido_Venda pedido)
        {
            try
            {
                // The order is kept even if loading fails, so later actions work on it.
                this.myPedido = pedido;

                // The field itself is the out target, so Grade_Itens replaces the list held in
                // myLinhas directly, and the row-list lambda given to the order layer reads the
                // new rows.
                Exception _erro = pedido.Grade_Itens(out this.myLinhas);
                if (_erro != null)
                {
                    return _erro;
                }

                // The same list object is now shared by the grid, the order layer's lambda and
                // Aplicar_Regras_Colunas, so all three work on the same rows.
                this.gridControl_Itens.DataSource = this.myLinhas;
                // The column rules read myLinhas, so they run after the new rows are bound.
                this.Aplicar_Regras_Colunas();

                // The cell-editing layer is bound only after the data source is set; on failure
                // the discount text is not updated.
                _erro = this.myEdicao_Grade.Ligar();
                if (_erro != null)
                {
                    return _erro;
                }

                this.textEdit_Desconto_Medio.Text = string.Format("{0:N2}%", pedido.Percentual_Desconto_Documento());

                return null;
            }
            catch (Exception e)
            {
                // No exception leaves Carregar. Inside this class, every caller passes the
                // returned exception to Util.Erros.Processar_Erro after Descansar.
                return e;
            }
        }

        /// <summary>
        /// Visibilidade condicional das colunas.
        /// </summary>
        private void Aplicar_Regras_Colunas()
        {
            // Nothing is done before the first Carregar.
            if (this.myPedido == null) { return; }

            // An order without a foreign currency hides the four currency columns; one with a
            // currency hides Pre_Preco and Ajuste_Percentual. Each branch shows the columns the
            // other branch hides.
            if (string.IsNullOrWhiteSpace(this.myPedido.Cabecalho.Pedido.Moeda_Estrangeira_ID))
            {
                this.gridColumn_Pre_Preco.Visible = true;
                this.gridColumn_Ajuste_Percentual.Visible = true;
                this.gridColumn_Preco_Moeda_Lista.Visible = false;
                this.gridColumn_Desconto_Moeda_Percentual.Visible = false;
                this.gridColumn_Preco_Moeda_Estrangeira.Visible = false;
                this.gridColumn_Cotacao_Moeda.Visible = false;
            }
            else
            {
                this.gridColumn_Preco_Moeda_Lista.Visible = true;
                this.gridColumn_Desconto_Moeda_Percentual.Visible = true;
                this.gridColumn_Preco_Moeda_Estrangeira.Visible = true;
                this.gridColumn_Cotacao_Moeda.Visible = true;
                this.gridColumn_Pre_Preco.Visible = false;
                this.gridColumn_Ajuste_Percentual.Visible = false;
            }

            // A free-field column hidden by the designer or layout is shown when any row holds a
            // value above zero; zero or negative values leave it hidden, and an empty list shows
            // none. Visible columns are never hidden here.
            for (int i = 1; i <= 20; i++)
            {
                // This uses the same naming pattern as Ajustar_Legendas_Campos_Livres, so i = 3
                // checks both the column and the property named Campo_Livre_03.
                GridColumn _Coluna = this.gridView_Itens.Columns[string.Format("Campo_Livre_{0:00}", i)];
                // Each Campo_Livre_01 to Campo_Livre_20 property must exist on Venda_Grade_Item
                // and hold a decimal for the cast below.
                PropertyInfo objCampo = typeof(Venda_Grade_Item).GetProperty(string.Format("Campo_Livre_{0:00}", i));
                // Any stops at the first row above zero. For rows holding 0, -1 and 0.5, the
                // column becomes visible at the third row; a list of only 0 and -1 leaves it
                // hidden.
                if (_Coluna != null && !_Coluna.Visible && this.myLinhas.Any(l => (decimal)objCampo.GetValue(l) > 0))
                {
                    _Coluna.Visible = true;
                }
            }
        }

        /// <summary>
        /// Dispose the specified disposing.
        /// </summary>
        /// <param name="disposing">if set to <c>true</c> [disposing].</param>
        protected override void Dispose(bool disposing)
        {
            // Disposing components also disposes what was created with it, such as
            // popupMenu_Importar and the items attached to it by the advanced and batch-discount
            // layers.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base call runs for both values of disposing, and it disposes the child controls
            // when disposing is true.
            base.Dispose(disposing);
        }
        #endregion

        #region Designer generated code
        /// <summary>
        /// Inicializar componentes Associados na criação do Form.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscPedido_Venda_Itens_AZ));
            layoutControl1 = new LayoutControl();
            gridControl_Itens = new DevExpress.XtraGrid.GridControl();
            gridView_Itens = new DevExpress.XtraGrid.Views.Grid.GridView();
            gridColumn_Item = new GridColumn();
            gridColumn_Criticidade = new GridColumn();
            gridColumn_Preco_Moeda_Lista = new GridColumn();
            gridColumn_Desconto_Moeda_Percentual = new GridColumn();
            gridColumn_Pre_Preco = new GridColumn();
            gridColumn_Ajuste_Percentual = new GridColumn();
            gridColumn_Unitario_Liquido = new GridColumn();
            gridColumn_Fator_Liquidez = new GridColumn();
            gridColumn_Data_Entrega_Fabrica = new GridColumn();
            gridColumn_Codigo = new GridColumn();
            gridColumn_Referencia_Cliente = new GridColumn();
            gridColumn_Descricao = new GridColumn();
            gridColumn_Unidade = new GridColumn();
            gridColumn_Quantidade = new GridColumn();
            gridColumn_Quantidade_Faturada = new GridColumn();
            gridColumn_Quantidade_Cancelada = new GridColumn();
            gridColumn_Preco_Moeda_Estrangeira = new GridColumn();
            gridColumn_Cotacao_Moeda = new GridColumn();
            gridColumn_Preco_Lista = new GridColumn();
            gridColumn_Desconto_Percentual = new GridColumn();
            gridColumn_Unitario = new GridColumn();
            gridColumn_SubTotal = new GridColumn();
            gridColumn_ICMS_Aliquota = new GridColumn();
            gridColumn_ICMS_Base_Percentual = new GridColumn();
            gridColumn_ICMS_ST_IVA = new GridColumn();
            gridColumn_ICMS_ST_Valor_Base = new GridColumn();
            gridColumn_ICMS_ST_Valor = new GridColumn();
            gridColumn_IPI_Aliquota = new GridColumn();
            gridColumn_Total_Com_IPI_ST = new GridColumn();
            gridColumn_Data_Entrega = new GridColumn();
            gridColumn_Pedido_Cliente = new GridColumn();
            gridColumn_Numero_Item_Pedido_Cliente = new GridColumn();
            gridColumn_Observacoes = new GridColumn();
            gridColumn_Observacoes_Embalagem = new GridColumn();
            gridColumn_Descricao_Tecnica = new GridColumn();
            gridColumn_Almoxarifado = new GridColumn();
            gridColumn_Kit = new GridColumn();
            gridColumn_Frete_Rateado = new GridColumn();
            gridColumn_Despesas_Acessorias_Rateado = new GridColumn();
            gridColumn_Seguro_Rateado = new GridColumn();
            gridColumn_Desconto_Rateado = new GridColumn();
            gridColumn_ICMS_Valor_Base = new GridColumn();
            gridColumn_ICMS_Valor = new GridColumn();
            gridColumn_IPI_Valor_Base = new GridColumn();
            gridColumn_IPI_Valor = new GridColumn();
            gridColumn_Projeto = new GridColumn();
            gridColumn_Lista_Preco = new GridColumn();
            gridColumn_OS = new GridColumn();
            gridColumn_Campo_Livre_01 = new GridColumn();
            gridColumn_Campo_Livre_02 = new GridColumn();
            gridColumn_Campo_Livre_03 = new GridColumn();
            gridColumn_Campo_Livre_04 = new GridColumn();
            gridColumn_Campo_Livre_05 = new GridColumn();
            gridColumn_Campo_Livre_06 = new GridColumn();
            gridColumn_Campo_Livre_07 = new GridColumn();
            gridColumn_Campo_Livre_08 = new GridColumn();
            gridColumn_Campo_Livre_09 = new GridColumn();
            gridColumn_Campo_Livre_10 = new GridColumn();
            gridColumn_Campo_Livre_11 = new GridColumn();
            gridColumn_Campo_Livre_12 = new GridColumn();
            gridColumn_Campo_Livre_13 = new GridColumn();
            gridColumn_Campo_Livre_14 = new GridColumn();
            gridColumn_Campo_Livre_15 = new GridColumn();
            gridColumn_Campo_Livre_16 = new GridColumn();
            gridColumn_Campo_Livre_17 = new GridColumn();
            gridColumn_Campo_Livre_18 = new GridColumn();
            gridColumn_Campo_Livre_19 = new GridColumn();
            gridColumn_Campo_Livre_20 = new GridColumn();
            simpleButton_Subir = new SimpleButton();
            simpleButton_Descer = new SimpleButton();
            textEdit_Desconto_Medio = new TextEdit();
            panelControl_Legendas = new PanelControl();
            Root = new LayoutControlGroup();
            layoutControlItem_Itens = new LayoutControlItem();
            layoutControlItem_Subir = new LayoutControlItem();
            layoutControlItem_Descer = new LayoutControlItem();
            emptySpaceItem_Ordem = new EmptySpaceItem();
            layoutControlItem_Desconto_Medio = new LayoutControlItem();
            emptySpaceItem_Rodape = new EmptySpaceItem();
            layoutControlItem_Legendas = new LayoutControlItem();
            ribbonControl1 = new RibbonControl();
            barButtonItem_Editar_Itens = new BarButtonItem();
            barButtonItem_Remover = new BarButtonItem();
            barButtonItem_Importar_Itens = new BarButtonItem();
            popupMenu_Importar = new PopupMenu(components);
            barButtonItem_Importar_Planilha = new BarButtonItem();
            barButtonItem_Importar_Documento = new BarButtonItem();
            barButtonItem_Reprecificar = new BarButtonItem();
            barButtonItem_Desconto_Lote = new BarButtonItem();
            barButtonItem_Avancado = new BarButtonItem();
            barButtonItem_Resumo_Tributos = new BarButtonItem();
            barButtonItem_Central_Produto = new BarButtonItem();
            barButtonItem_Cancelar_Item = new BarButtonItem();
            barButtonItem_Editar_Planilha = new BarButtonItem();
            ribbonPage1 = new RibbonPage();
            ribbonPageGroup1 = new RibbonPageGroup();
            ribbonPageGroup2 = new RibbonPageGroup();
            ribbonPageGroup3 = new RibbonPageGroup();
            ((ISupportInitialize)layoutControl1).BeginInit();
            layoutControl1.SuspendLayout();
            ((ISupportInitialize)gridControl_Itens).BeginInit();
            ((ISupportInitialize)gridView_Itens).BeginInit();
            ((ISupportInitialize)textEdit_Desconto_Medio.Properties).BeginInit();
            ((ISupportInitialize)panelControl_Legendas).BeginInit();
            ((ISupportInitialize)Root).BeginInit();
            ((ISupportInitialize)layoutControlItem_Itens).BeginInit();
            ((ISupportInitialize)layoutControlItem_Subir).BeginInit();
            ((ISupportInitialize)layoutControlItem_Descer).BeginInit();
            ((ISupportInitialize)emptySpaceItem_Ordem).BeginInit();
            ((ISupportInitialize)layoutControlItem_Desconto_Medio).BeginInit();
            ((ISupportInitialize)emptySpaceItem_Rodape).BeginInit();
            ((ISupportInitialize)layoutControlItem_Legendas).BeginInit();
            ((ISupportInitialize)ribbonControl1).BeginInit();
            ((ISupportInitialize)popupMenu_Importar).BeginInit();
            SuspendLayout();
            // 
            // layoutControl1
            // 
            layoutControl1.Controls.Add(gridControl_Itens);
            layoutControl1.Controls.Add(simpleButton_Subir);
            layoutControl1.Controls.Add(simpleButton_Descer);
            layoutControl1.Controls.Add(textEdit_Desconto_Medio);
            layoutControl1.Controls.Add(panelControl_Legendas);
            layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            layoutControl1.Location = new System.Drawing.Point(0, 109);
            layoutControl1.Name = "layoutControl1";
            layoutControl1.Root = Root;
            layoutControl1.Size = new System.Drawing.Size(1100, 451);
            layoutControl1.TabIndex = 0;
            layoutControl1.Text = "layoutControl1";
            // 
            // gridControl_Itens
            // 
            gridControl_Itens.Location = new System.Drawing.Point(2, 2);
            gridControl_Itens.MainView = gridView_Itens;
            gridControl_Itens.Name = "gridControl_Itens";
            gridControl_Itens.Size = new System.Drawing.Size(1036, 393);
            gridControl_Itens.TabIndex = 4;
            gridControl_Itens.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView_Itens });
            // 
            // gridView_Itens
            // 
            gridView_Itens.Columns.AddRange(new GridColumn[] { gridColumn_Item, gridColumn_Criticidade, gridColumn_Preco_Moeda_Lista, gridColumn_Desconto_Moeda_Percentual, gridColumn_Pre_Preco, gridColumn_Ajuste_Percentual, gridColumn_Unitario_Liquido, gridColumn_Fator_Liquidez, gridColumn_Data_Entrega_Fabrica, gridColumn_Codigo, gridColumn_Referencia_Cliente, gridColumn_Descricao, gridColumn_Unidade, gridColumn_Quantidade, gridColumn_Quantidade_Faturada, gridColumn_Quantidade_Cancelada, gridColumn_Preco_Moeda_Estrangeira, gridColumn_Cotacao_Moeda, gridColumn_Preco_Lista, gridColumn_Desconto_Percentual, gridColumn_Unitario, gridColumn_SubTotal, gridColumn_ICMS_Aliquota, gridColumn_ICMS_Base_Percentual, gridColumn_ICMS_ST_IVA, gridColumn_ICMS_ST_Valor_Base, gridColumn_ICMS_ST_Valor, gridColumn_IPI_Aliquota, gridColumn_Total_Com_IPI_ST, gridColumn_Data_Entrega, gridColumn_Pedido_Cliente, gridColumn_Numero_Item_Pedido_Cliente, gridColumn_Observacoes, gridColumn_Observacoes_Embalagem, gridColumn_Descricao_Tecnica, gridColumn_Almoxarifado, gridColumn_Kit, gridColumn_Frete_Rateado, gridColumn_Despesas_Acessorias_Rateado, gridColumn_Seguro_Rateado, gridColumn_Desconto_Rateado, gridColumn_ICMS_Valor_Base, gridColumn_ICMS_Valor, gridColumn_IPI_Valor_Base, gridColumn_IPI_Valor, gridColumn_Projeto, gridColumn_Lista_Preco, gridColumn_OS, gridColumn_Campo_Livre_01, gridColumn_Campo_Livre_02, gridColumn_Campo_Livre_03, gridColumn_Campo_Livre_04, gridColumn_Campo_Livre_05, gridColumn_Campo_Livre_06, gridColumn_Campo_Livre_07, gridColumn_Campo_Livre_08, gridColumn_Campo_Livre_09, gridColumn_Campo_Livre_10, gridColumn_Campo_Livre_11, gridColumn_Campo_Livre_12, gridColumn_Campo_Livre_13, gridColumn_Campo_Livre_14, gridColumn_Campo_Livre_15, gridColumn_Campo_Livre_16, gridColumn_Campo_Livre_17, gridColumn_Campo_Livre_18, gridColumn_Campo_Livre_19, gridColumn_Campo_Livre_20 });
            gridView_Itens.GridControl = gridControl_Itens;
            gridView_Itens.Name = "gridView_Itens";
            gridView_Itens.OptionsView.ColumnAutoWidth = false;
            gridView_Itens.OptionsView.ShowFooter = true;
            // 
            // gridColumn_Criticidade
            // 
            gridColumn_Criticidade.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Criticidade.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Criticidade.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Criticidade.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Criticidade.Caption = "CRT";
            gridColumn_Criticidade.FieldName = "Criticidade";
            gridColumn_Criticidade.Name = "gridColumn_Criticidade";
            gridColumn_Criticidade.Visible = true;
            gridColumn_Criticidade.VisibleIndex = 2;
            gridColumn_Criticidade.Width = 40;
            // 
            // gridColumn_Preco_Moeda_Lista
            // 
            gridColumn_Preco_Moeda_Lista.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Preco_Moeda_Lista.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Preco_Moeda_Lista.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Preco_Moeda_Lista.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Preco_Moeda_Lista.Caption = "Lista em Moeda";
            gridColumn_Preco_Moeda_Lista.DisplayFormat.FormatString = "#,##0.00";
            gridColumn_Preco_Moeda_Lista.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn_Preco_Moeda_Lista.FieldName = "Preco_Moeda_Lista";
            gridColumn_Preco_Moeda_Lista.Name = "gridColumn_Preco_Moeda_Lista";
            gridColumn_Preco_Moeda_Lista.Visible = true;
            gridColumn_Preco_Moeda_Lista.VisibleIndex = 8;
            gridColumn_Preco_Moeda_Lista.Width = 85;
            // 
            // gridColumn_Desconto_Moeda_Percentual
            // 
            gridColumn_Desconto_Moeda_Percentual.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Desconto_Moeda_Percentual.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Desconto_Moeda_Percentual.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Desconto_Moeda_Percentual.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Desconto_Moeda_Percentual.Caption = "% Desc. Moeda";
            gridColumn_Desconto_Moeda_Percentual.DisplayFormat.FormatString = "{0:N2}%";
            gridColumn_Desconto_Moeda_Percentual.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn_Desconto_Moeda_Percentual.FieldName = "Desconto_Moeda_Percentual";
            gridColumn_Desconto_Moeda_Percentual.Name = "gridColumn_Desconto_Moeda_Percentual";
            gridColumn_Desconto_Moeda_Percentual.Visible = true;
            gridColumn_Desconto_Moeda_Percentual.VisibleIndex = 9;
            gridColumn_Desconto_Moeda_Percentual.Width = 75;
            // 
            // gridColumn_Pre_Preco
            // 
            gridColumn_Pre_Preco.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Pre_Preco.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Pre_Preco.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Pre_Preco.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Pre_Preco.Caption = "Pré-Preço";
            gridColumn_Pre_Preco.DisplayFormat.FormatString = "#,##0.00";
            gridColumn_Pre_Preco.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn_Pre_Preco.FieldName = "Pre_Preco";
            gridColumn_Pre_Preco.Name = "gridColumn_Pre_Preco";
            gridColumn_Pre_Preco.Visible = true;
            gridColumn_Pre_Preco.VisibleIndex = 12;
            gridColumn_Pre_Preco.Width = 80;
            // 
            // gridColumn_Ajuste_Percentual
            // 
            gridColumn_Ajuste_Percentual.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Ajuste_Percentual.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Ajuste_Percentual.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Ajuste_Percentual.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Ajuste_Percentual.Caption = "% Ajuste";
            gridColumn_Ajuste_Percentual.DisplayFormat.FormatString = "{0:N2}%";
            gridColumn_Ajuste_Percentual.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn_Ajuste_Percentual.FieldName = "Ajuste_Percentual";
            gridColumn_Ajuste_Percentual.Name = "gridColumn_Ajuste_Percentual";
            gridColumn_Ajuste_Percentual.Visible = true;
            gridColumn_Ajuste_Percentual.VisibleIndex = 13;
            gridColumn_Ajuste_Percentual.Width = 65;
            // 
            // gridColumn_Unitario_Liquido
            // 
            gridColumn_Unitario_Liquido.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Unitario_Liquido.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Unitario_Liquido.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Unitario_Liquido.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Unitario_Liquido.Caption = "Unit. Líquido";
            gridColumn_Unitario_Liquido.DisplayFormat.FormatString = "#,##0.0000";
            gridColumn_Unitario_Liquido.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn_Unitario_Liquido.FieldName = "Unitario_Liquido";
            gridColumn_Unitario_Liquido.Name = "gridColumn_Unitario_Liquido";
            gridColumn_Unitario_Liquido.Visible = true;
            gridColumn_Unitario_Liquido.VisibleIndex = 16;
            gridColumn_Unitario_Liquido.Width = 85;
            // 
            // gridColumn_Fator_Liquidez
            // 
            gridColumn_Fator_Liquidez.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Fator_Liquidez.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Fator_Liquidez.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Fator_Liquidez.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Fator_Liquidez.Caption = "Fator ICMS";
            gridColumn_Fator_Liquidez.DisplayFormat.FormatString = "#,##0.000000";
            gridColumn_Fator_Liquidez.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn_Fator_Liquidez.FieldName = "Fator_Liquidez";
            gridColumn_Fator_Liquidez.Name = "gridColumn_Fator_Liquidez";
            gridColumn_Fator_Liquidez.Visible = true;
            gridColumn_Fator_Liquidez.VisibleIndex = 21;
            gridColumn_Fator_Liquidez.Width = 75;
            // 
            // gridColumn_Data_Entrega_Fabrica
            // 
            gridColumn_Data_Entrega_Fabrica.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Data_Entrega_Fabrica.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_Data_Entrega_Fabrica.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Data_Entrega_Fabrica.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_Data_Entrega_Fabrica.Caption = "Fábrica";
            gridColumn_Data_Entrega_Fabrica.DisplayFormat.FormatString = "dd/MM/yyyy";
            gridColumn_Data_Entrega_Fabrica.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            gridColumn_Data_Entrega_Fabrica.FieldName = "Data_Entrega_Fabrica";
            gridColumn_Data_Entrega_Fabrica.Name = "gridColumn_Data_Entrega_Fabrica";
            gridColumn_Data_Entrega_Fabrica.Visible = true;
            gridColumn_Data_Entrega_Fabrica.VisibleIndex = 26;
            gridColumn_Data_Entrega_Fabrica.Width = 75;
            // 
            // gridColumn_Item
            // 
            gridColumn_Item.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Item.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_Item.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Item.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_Item.Caption = "Item";
            gridColumn_Item.FieldName = "Item";
            gridColumn_Item.Name = "gridColumn_Item";
            gridColumn_Item.Visible = true;
            gridColumn_Item.VisibleIndex = 0;
            gridColumn_Item.Width = 45;
            // 
            // gridColumn_Codigo
            // 
            gridColumn_Codigo.Caption = "Código";
            gridColumn_Codigo.FieldName = "Codigo";
            gridColumn_Codigo.Name = "gridColumn_Codigo";
            gridColumn_Codigo.Visible = true;
            gridColumn_Codigo.VisibleIndex = 3;
            gridColumn_Codigo.Width = 100;
            // 
            // gridColumn_Referencia_Cliente
            // 
            gridColumn_Referencia_Cliente.Caption = "Ref. do Cliente";
            gridColumn_Referencia_Cliente.FieldName = "Referencia_Cliente";
            gridColumn_Referencia_Cliente.Name = "gridColumn_Referencia_Cliente";
            gridColumn_Referencia_Cliente.Width = 100;
            // 
            // gridColumn_Descricao
            // 
            gridColumn_Descricao.Caption = "Produto";
            gridColumn_Descricao.FieldName = "Descricao";
            gridColumn_Descricao.Name = "gridColumn_Descricao";
            gridColumn_Descricao.Visible = true;
            gridColumn_Descricao.VisibleIndex = 4;
            gridColumn_Descricao.Summary.AddRange(new GridSummaryItem[] { new GridColumnSummaryItem(SummaryItemType.Count, "Descricao", "{0} Registros encontrados") });
            gridColumn_Descricao.Width = 240;
            // 
            // gridColumn_Unidade
            // 
            gridColumn_Unidade.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Unidade.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_Unidade.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Unidade.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_Unidade.Caption = "UN";
            gridColumn_Unidade.FieldName = "Unidade";
            gridColumn_Unidade.Name = "gridColumn_Unidade";
            gridColumn_Unidade.Width = 40;
            // 
            // gridColumn_Quantidade
            // 
            gridColumn_Quantidade.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Quantidade.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Quantidade.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Quantidade.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Quantidade.Caption = "Qtde";
            gridColumn_Quantidade.DisplayFormat.FormatString = "#,##0.000#";
            gridColumn_Quantidade.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn_Quantidade.FieldName = "Quantidade";
            gridColumn_Quantidade.Name = "gridColumn_Quantidade";
            gridColumn_Quantidade.Visible = true;
            gridColumn_Quantidade.VisibleIndex = 5;
            gridColumn_Quantidade.Summary.AddRange(new GridSummaryItem[] { new GridColumnSummaryItem(SummaryItemType.Sum, "Quantidade", "{0:#,##0.00######}") });
            gridColumn_Quantidade.Width = 65;
            // 
            // gridColumn_Quantidade_Faturada
            // 
            gridColumn_Quantidade_Faturada.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Quantidade_Faturada.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Quantidade_Faturada.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Quantidade_Faturada.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Quantidade_Faturada.Caption = "Faturado";
            gridColumn_Quantidade_Faturada.DisplayFormat.FormatString = "#,##0.000#";
            gridColumn_Quantidade_Faturada.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn_Quantidade_Faturada.FieldName = "Quantidade_Faturada";
            gridColumn_Quantidade_Faturada.Name = "gridColumn_Quantidade_Faturada";
            gridColumn_Quantidade_Faturada.Visible = true;
            gridColumn_Quantidade_Faturada.VisibleIndex = 6;
            gridColumn_Quantidade_Faturada.Summary.AddRange(new GridSummaryItem[] { new GridColumnSummaryItem(SummaryItemType.Sum, "Quantidade_Faturada", "{0:#,##0.00######}") });
            gridColumn_Quantidade_Faturada.Width = 60;
            // 
            // gridColumn_Quantidade_Cancelada
            // 
            gridColumn_Quantidade_Cancelada.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Quantidade_Cancelada.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Quantidade_Cancelada.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Quantidade_Cancelada.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Quantidade_Cancelada.Caption = "Cancelado";
            gridColumn_Quantidade_Cancelada.DisplayFormat.FormatString = "#,##0.000#";
            gridColumn_Quantidade_Cancelada.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn_Quantidade_Cancelada.FieldName = "Quantidade_Cancelada";
            gridColumn_Quantidade_Cancelada.Name = "gridColumn_Quantidade_Cancelada";
            gridColumn_Quantidade_Cancelada.Visible = true;
            gridColumn_Quantidade_Cancelada.VisibleIndex = 7;
            gridColumn_Quantidade_Cancelada.Width = 65;
            // 
            // gridColumn_Preco_Moeda_Estrangeira
            // 
            gridColumn_Preco_Moeda_Estrangeira.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Preco_Moeda_Estrangeira.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Preco_Moeda_Estrangeira.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Preco_Moeda_Estrangeira.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Preco_Moeda_Estrangeira.Caption = "Preço em Moeda";
            gridColumn_Preco_Moeda_Estrangeira.DisplayFormat.FormatString = "#,##0.0000######";
            gridColumn_Preco_Moeda_Estrangeira.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn_Preco_Moeda_Estrangeira.FieldName = "Preco_Moeda_Estrangeira";
            gridColumn_Preco_Moeda_Estrangeira.Name = "gridColumn_Preco_Moeda_Estrangeira";
            gridColumn_Preco_Moeda_Estrangeira.Visible = true;
            gridColumn_Preco_Moeda_Estrangeira.VisibleIndex = 10;
            gridColumn_Preco_Moeda_Estrangeira.Width = 80;
            // 
            // gridColumn_Cotacao_Moeda
            // 
            gridColumn_Cotacao_Moeda.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Cotacao_Moeda.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Cotacao_Moeda.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Cotacao_Moeda.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Cotacao_Moeda.Caption = "Cotação";
            gridColumn_Cotacao_Moeda.DisplayFormat.FormatString = "#,##0.0000######";
            gridColumn_Cotacao_Moeda.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn_Cotacao_Moeda.FieldName = "Cotacao_Moeda";
            gridColumn_Cotacao_Moeda.Name = "gridColumn_Cotacao_Moeda";
            gridColumn_Cotacao_Moeda.Visible = true;
            gridColumn_Cotacao_Moeda.VisibleIndex = 11;
            gridColumn_Cotacao_Moeda.Width = 80;
            // 
            // gridColumn_Preco_Lista
            // 
            gridColumn_Preco_Lista.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Preco_Lista.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Preco_Lista.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Preco_Lista.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Preco_Lista.Caption = "Preço Lista";
            gridColumn_Preco_Lista.DisplayFormat.FormatString = "#,##0.0000######";
            gridColumn_Preco_Lista.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn_Preco_Lista.FieldName = "Preco_Lista";
            gridColumn_Preco_Lista.Name = "gridColumn_Preco_Lista";
            gridColumn_Preco_Lista.Visible = true;
            gridColumn_Preco_Lista.VisibleIndex = 14;
            gridColumn_Preco_Lista.Width = 80;
            // 
            // gridColumn_Desconto_Percentual
            // 
            gridColumn_Desconto_Percentual.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Desconto_Percentual.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Desconto_Percentual.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Desconto_Percentual.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Desconto_Percentual.Caption = "% Desconto";
            gridColumn_Desconto_Percentual.DisplayFormat.FormatString = "{0:N2}%";
            gridColumn_Desconto_Percentual.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn_Desconto_Percentual.FieldName = "Desconto_Percentual";
            gridColumn_Desconto_Percentual.Name = "gridColumn_Desconto_Percentual";
            gridColumn_Desconto_Percentual.Visible = true;
            gridColumn_Desconto_Percentual.VisibleIndex = 15;
            gridColumn_Desconto_Percentual.Width = 70;
            // 
            // gridColumn_Unitario
            // 
            gridColumn_Unitario.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Unitario.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Unitario.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Unitario.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Unitario.Caption = "Unit. Bruto";
            gridColumn_Unitario.DisplayFormat.FormatString = "#,##0.0000######";
            gridColumn_Unitario.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn_Unitario.FieldName = "Unitario";
            gridColumn_Unitario.Name = "gridColumn_Unitario";
            gridColumn_Unitario.Visible = true;
            gridColumn_Unitario.VisibleIndex = 17;
            gridColumn_Unitario.Width = 80;
            // 
            // gridColumn_SubTotal
            // 
            gridColumn_SubTotal.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_SubTotal.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_SubTotal.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_SubTotal.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_SubTotal.Caption = "SubTotal";
            gridColumn_SubTotal.DisplayFormat.FormatString = "N2";
            gridColumn_SubTotal.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn_SubTotal.FieldName = "SubTotal";
            gridColumn_SubTotal.Name = "gridColumn_SubTotal";
            gridColumn_SubTotal.Visible = true;
            gridColumn_SubTotal.VisibleIndex = 18;
            gridColumn_SubTotal.Summary.AddRange(new GridSummaryItem[] { new GridColumnSummaryItem(SummaryItemType.Sum, "SubTotal", "{0:N2}") });
            gridColumn_SubTotal.Width = 80;
            // 
            // gridColumn_ICMS_Aliquota
            // 
            gridColumn_ICMS_Aliquota.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_ICMS_Aliquota.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_ICMS_Aliquota.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_ICMS_Aliquota.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_ICMS_Aliquota.Caption = "% ICMS";
            gridColumn_ICMS_Aliquota.DisplayFormat.FormatString = "{0:N2}%";
            gridColumn_ICMS_Aliquota.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn_ICMS_Aliquota.FieldName = "ICMS_Aliquota";
            gridColumn_ICMS_Aliquota.Name = "gridColumn_ICMS_Aliquota";
            gridColumn_ICMS_Aliquota.Visible = true;
            gridColumn_ICMS_Aliquota.VisibleIndex = 19;
            gridColumn_ICMS_Aliquota.Width = 50;
            // 
            // gridColumn_ICMS_Base_Percentual
            // 
            gridColumn_ICMS_Base_Percentual.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_ICMS_Base_Percentual.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_ICMS_Base_Percentual.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_ICMS_Base_Percentual.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_ICMS_Base_Percentual.Caption = "% Base ICMS";
            gridColumn_ICMS_Base_Percentual.DisplayFormat.FormatString = "{0:N2}%";
            gridColumn_ICMS_Base_Percentual.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn_ICMS_Base_Percentual.FieldName = "ICMS_Base_Percentual";
            gridColumn_ICMS_Base_Percentual.Name = "gridColumn_ICMS_Base_Percentual";
            gridColumn_ICMS_Base_Percentual.Visible = true;
            gridColumn_ICMS_Base_Percentual.VisibleIndex = 20;
            gridColumn_ICMS_Base_Percentual.Width = 80;
            // 
            // gridColumn_ICMS_ST_IVA
            // 
            gridColumn_ICMS_ST_IVA.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_ICMS_ST_IVA.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_ICMS_ST_IVA.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_ICMS_ST_IVA.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_ICMS_ST_IVA.Caption = "% IVA";
            gridColumn_ICMS_ST_IVA.DisplayFormat.FormatString = "{0:N2}%";
            gridColumn_ICMS_ST_IVA.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn_ICMS_ST_IVA.FieldName = "ICMS_ST_IVA";
            gridColumn_ICMS_ST_IVA.Name = "gridColumn_ICMS_ST_IVA";
            gridColumn_ICMS_ST_IVA.Width = 50;
            // 
            // gridColumn_ICMS_ST_Valor_Base
            // 
            gridColumn_ICMS_ST_Valor_Base.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_ICMS_ST_Valor_Base.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_ICMS_ST_Valor_Base.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_ICMS_ST_Valor_Base.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_ICMS_ST_Valor_Base.Caption = "Base ICMS-ST";
            gridColumn_ICMS_ST_Valor_Base.DisplayFormat.FormatString = "N2";
            gridColumn_ICMS_ST_Valor_Base.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn_ICMS_ST_Valor_Base.FieldName = "ICMS_ST_Valor_Base";
            gridColumn_ICMS_ST_Valor_Base.Name = "gridColumn_ICMS_ST_Valor_Base";
            gridColumn_ICMS_ST_Valor_Base.Summary.AddRange(new GridSummaryItem[] { new GridColumnSummaryItem(SummaryItemType.Sum, "ICMS_ST_Valor_Base", "{0:N2}") });
            gridColumn_ICMS_ST_Valor_Base.Width = 90;
            // 
            // gridColumn_ICMS_ST_Valor
            // 
            gridColumn_ICMS_ST_Valor.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_ICMS_ST_Valor.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_ICMS_ST_Valor.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_ICMS_ST_Valor.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_ICMS_ST_Valor.Caption = "Valor ICMS-ST";
            gridColumn_ICMS_ST_Valor.DisplayFormat.FormatString = "N2";
            gridColumn_ICMS_ST_Valor.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn_ICMS_ST_Valor.FieldName = "ICMS_ST_Valor";
            gridColumn_ICMS_ST_Valor.Name = "gridColumn_ICMS_ST_Valor";
            gridColumn_ICMS_ST_Valor.Visible = true;
            gridColumn_ICMS_ST_Valor.VisibleIndex = 23;
            gridColumn_ICMS_ST_Valor.Summary.AddRange(new GridSummaryItem[] { new GridColumnSummaryItem(SummaryItemType.Sum, "ICMS_ST_Valor", "{0:N2}") });
            gridColumn_ICMS_ST_Valor.Width = 90;
            // 
            // gridColumn_IPI_Aliquota
            // 
            gridColumn_IPI_Aliquota.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_IPI_Aliquota.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_IPI_Aliquota.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_IPI_Aliquota.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_IPI_Aliquota.Caption = "% IPI";
            gridColumn_IPI_Aliquota.DisplayFormat.FormatString = "{0:N2}%";
            gridColumn_IPI_Aliquota.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn_IPI_Aliquota.FieldName = "IPI_Aliquota";
            gridColumn_IPI_Aliquota.Name = "gridColumn_IPI_Aliquota";
            gridColumn_IPI_Aliquota.Visible = true;
            gridColumn_IPI_Aliquota.VisibleIndex = 22;
            gridColumn_IPI_Aliquota.Width = 50;
            // 
            // gridColumn_Total_Com_IPI_ST
            // 
            gridColumn_Total_Com_IPI_ST.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Total_Com_IPI_ST.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Total_Com_IPI_ST.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Total_Com_IPI_ST.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Total_Com_IPI_ST.Caption = "Total c/IPI+ST";
            gridColumn_Total_Com_IPI_ST.DisplayFormat.FormatString = "N2";
            gridColumn_Total_Com_IPI_ST.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn_Total_Com_IPI_ST.FieldName = "Total_Com_IPI_ST";
            gridColumn_Total_Com_IPI_ST.Name = "gridColumn_Total_Com_IPI_ST";
            gridColumn_Total_Com_IPI_ST.Visible = true;
            gridColumn_Total_Com_IPI_ST.VisibleIndex = 24;
            gridColumn_Total_Com_IPI_ST.Summary.AddRange(new GridSummaryItem[] { new GridColumnSummaryItem(SummaryItemType.Sum, "Total_Com_IPI_ST", "{0:N2}") });
            gridColumn_Total_Com_IPI_ST.Width = 100;
            // 
            // gridColumn_Data_Entrega
            // 
            gridColumn_Data_Entrega.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Data_Entrega.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_Data_Entrega.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Data_Entrega.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_Data_Entrega.Caption = "Entrega";
            gridColumn_Data_Entrega.DisplayFormat.FormatString = "dd/MM/yyyy";
            gridColumn_Data_Entrega.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            gridColumn_Data_Entrega.FieldName = "Data_Entrega";
            gridColumn_Data_Entrega.Name = "gridColumn_Data_Entrega";
            gridColumn_Data_Entrega.Visible = true;
            gridColumn_Data_Entrega.VisibleIndex = 25;
            gridColumn_Data_Entrega.Width = 80;
            // 
            // gridColumn_Pedido_Cliente
            // 
            gridColumn_Pedido_Cliente.Caption = "Ped. Cliente";
            gridColumn_Pedido_Cliente.FieldName = "Pedido_Cliente";
            gridColumn_Pedido_Cliente.Name = "gridColumn_Pedido_Cliente";
            gridColumn_Pedido_Cliente.Visible = true;
            gridColumn_Pedido_Cliente.VisibleIndex = 27;
            gridColumn_Pedido_Cliente.Width = 110;
            // 
            // gridColumn_Numero_Item_Pedido_Cliente
            // 
            gridColumn_Numero_Item_Pedido_Cliente.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Numero_Item_Pedido_Cliente.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_Numero_Item_Pedido_Cliente.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Numero_Item_Pedido_Cliente.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_Numero_Item_Pedido_Cliente.Caption = "Nº Item PC";
            gridColumn_Numero_Item_Pedido_Cliente.FieldName = "Numero_Item_Pedido_Cliente";
            gridColumn_Numero_Item_Pedido_Cliente.Name = "gridColumn_Numero_Item_Pedido_Cliente";
            gridColumn_Numero_Item_Pedido_Cliente.Visible = true;
            gridColumn_Numero_Item_Pedido_Cliente.VisibleIndex = 28;
            gridColumn_Numero_Item_Pedido_Cliente.Width = 100;
            // 
            // gridColumn_Observacoes
            // 
            gridColumn_Observacoes.Caption = "Observações";
            gridColumn_Observacoes.FieldName = "Observacoes";
            gridColumn_Observacoes.Name = "gridColumn_Observacoes";
            gridColumn_Observacoes.Visible = true;
            gridColumn_Observacoes.VisibleIndex = 29;
            gridColumn_Observacoes.Width = 200;
            // 
            // gridColumn_Observacoes_Embalagem
            // 
            gridColumn_Observacoes_Embalagem.Caption = "Obs. Embalagem";
            gridColumn_Observacoes_Embalagem.FieldName = "Observacoes_Embalagem";
            gridColumn_Observacoes_Embalagem.Name = "gridColumn_Observacoes_Embalagem";
            gridColumn_Observacoes_Embalagem.Width = 150;
            // 
            // gridColumn_Descricao_Tecnica
            // 
            gridColumn_Descricao_Tecnica.Caption = "Descrição Técnica";
            gridColumn_Descricao_Tecnica.FieldName = "Descricao_Tecnica";
            gridColumn_Descricao_Tecnica.Name = "gridColumn_Descricao_Tecnica";
            gridColumn_Descricao_Tecnica.Visible = true;
            gridColumn_Descricao_Tecnica.VisibleIndex = 30;
            gridColumn_Descricao_Tecnica.Width = 200;
            // 
            // gridColumn_Almoxarifado
            // 
            gridColumn_Almoxarifado.Caption = "Almoxarifado";
            gridColumn_Almoxarifado.FieldName = "Almoxarifado";
            gridColumn_Almoxarifado.Name = "gridColumn_Almoxarifado";
            gridColumn_Almoxarifado.Visible = true;
            gridColumn_Almoxarifado.VisibleIndex = 1;
            gridColumn_Almoxarifado.Width = 200;
            // 
            // gridColumn_Kit
            // 
            gridColumn_Kit.Caption = "Kit";
            gridColumn_Kit.FieldName = "Kit";
            gridColumn_Kit.Name = "gridColumn_Kit";
            gridColumn_Kit.Width = 90;
            // 
            // gridColumn_Frete_Rateado
            // 
            gridColumn_Frete_Rateado.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Frete_Rateado.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Frete_Rateado.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Frete_Rateado.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Frete_Rateado.Caption = "Frete Rat.";
            gridColumn_Frete_Rateado.DisplayFormat.FormatString = "N2";
            gridColumn_Frete_Rateado.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn_Frete_Rateado.FieldName = "Frete_Rateado";
            gridColumn_Frete_Rateado.Name = "gridColumn_Frete_Rateado";
            gridColumn_Frete_Rateado.Summary.AddRange(new GridSummaryItem[] { new GridColumnSummaryItem(SummaryItemType.Sum, "Frete_Rateado", "{0:N2}") });
            gridColumn_Frete_Rateado.Width = 80;
            // 
            // gridColumn_Despesas_Acessorias_Rateado
            // 
            gridColumn_Despesas_Acessorias_Rateado.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Despesas_Acessorias_Rateado.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Despesas_Acessorias_Rateado.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Despesas_Acessorias_Rateado.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Despesas_Acessorias_Rateado.Caption = "Desp. Acess. Rat.";
            gridColumn_Despesas_Acessorias_Rateado.DisplayFormat.FormatString = "N2";
            gridColumn_Despesas_Acessorias_Rateado.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn_Despesas_Acessorias_Rateado.FieldName = "Despesas_Acessorias_Rateado";
            gridColumn_Despesas_Acessorias_Rateado.Name = "gridColumn_Despesas_Acessorias_Rateado";
            gridColumn_Despesas_Acessorias_Rateado.Summary.AddRange(new GridSummaryItem[] { new GridColumnSummaryItem(SummaryItemType.Sum, "Despesas_Acessorias_Rateado", "{0:N2}") });
            gridColumn_Despesas_Acessorias_Rateado.Width = 90;
            // 
            // gridColumn_Seguro_Rateado
            // 
            gridColumn_Seguro_Rateado.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Seguro_Rateado.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Seguro_Rateado.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Seguro_Rateado.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Seguro_Rateado.Caption = "Seguro Rat.";
            gridColumn_Seguro_Rateado.DisplayFormat.FormatString = "N2";
            gridColumn_Seguro_Rateado.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn_Seguro_Rateado.FieldName = "Seguro_Rateado";
            gridColumn_Seguro_Rateado.Name = "gridColumn_Seguro_Rateado";
            gridColumn_Seguro_Rateado.Summary.AddRange(new GridSummaryItem[] { new GridColumnSummaryItem(SummaryItemType.Sum, "Seguro_Rateado", "{0:N2}") });
            gridColumn_Seguro_Rateado.Width = 80;
            // 
            // gridColumn_Desconto_Rateado
            // 
            gridColumn_Desconto_Rateado.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Desconto_Rateado.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Desconto_Rateado.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Desconto_Rateado.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Desconto_Rateado.Caption = "Desconto Rat.";
            gridColumn_Desconto_Rateado.DisplayFormat.FormatString = "N2";
            gridColumn_Desconto_Rateado.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn_Desconto_Rateado.FieldName = "Desconto_Rateado";
            gridColumn_Desconto_Rateado.Name = "gridColumn_Desconto_Rateado";
            gridColumn_Desconto_Rateado.Summary.AddRange(new GridSummaryItem[] { new GridColumnSummaryItem(SummaryItemType.Sum, "Desconto_Rateado", "{0:N2}") });
            gridColumn_Desconto_Rateado.Width = 80;
            // 
            // gridColumn_ICMS_Valor_Base
            // 
            gridColumn_ICMS_Valor_Base.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_ICMS_Valor_Base.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_ICMS_Valor_Base.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_ICMS_Valor_Base.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_ICMS_Valor_Base.Caption = "Base ICMS";
            gridColumn_ICMS_Valor_Base.DisplayFormat.FormatString = "N2";
            gridColumn_ICMS_Valor_Base.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn_ICMS_Valor_Base.FieldName = "ICMS_Valor_Base";
            gridColumn_ICMS_Valor_Base.Name = "gridColumn_ICMS_Valor_Base";
            gridColumn_ICMS_Valor_Base.Summary.AddRange(new GridSummaryItem[] { new GridColumnSummaryItem(SummaryItemType.Sum, "ICMS_Valor_Base", "{0:N2}") });
            gridColumn_ICMS_Valor_Base.Width = 80;
            // 
            // gridColumn_ICMS_Valor
            // 
            gridColumn_ICMS_Valor.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_ICMS_Valor.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_ICMS_Valor.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_ICMS_Valor.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_ICMS_Valor.Caption = "Valor ICMS";
            gridColumn_ICMS_Valor.DisplayFormat.FormatString = "N2";
            gridColumn_ICMS_Valor.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn_ICMS_Valor.FieldName = "ICMS_Valor";
            gridColumn_ICMS_Valor.Name = "gridColumn_ICMS_Valor";
            gridColumn_ICMS_Valor.Summary.AddRange(new GridSummaryItem[] { new GridColumnSummaryItem(SummaryItemType.Sum, "ICMS_Valor", "{0:N2}") });
            gridColumn_ICMS_Valor.Width = 80;
            // 
            // gridColumn_IPI_Valor_Base
            // 
            gridColumn_IPI_Valor_Base.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_IPI_Valor_Base.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_IPI_Valor_Base.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_IPI_Valor_Base.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_IPI_Valor_Base.Caption = "Base IPI";
            gridColumn_IPI_Valor_Base.DisplayFormat.FormatString = "N2";
            gridColumn_IPI_Valor_Base.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn_IPI_Valor_Base.FieldName = "IPI_Valor_Base";
            gridColumn_IPI_Valor_Base.Name = "gridColumn_IPI_Valor_Base";
            gridColumn_IPI_Valor_Base.Summary.AddRange(new GridSummaryItem[] { new GridColumnSummaryItem(SummaryItemType.Sum, "IPI_Valor_Base", "{0:N2}") });
            gridColumn_IPI_Valor_Base.Width = 80;
            // 
            // gridColumn_IPI_Valor
            // 
            gridColumn_IPI_Valor.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_IPI_Valor.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_IPI_Valor.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_IPI_Valor.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_IPI_Valor.Caption = "Valor IPI";
            gridColumn_IPI_Valor.DisplayFormat.FormatString = "N2";
            gridColumn_IPI_Valor.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn_IPI_Valor.FieldName = "IPI_Valor";
            gridColumn_IPI_Valor.Name = "gridColumn_IPI_Valor";
            gridColumn_IPI_Valor.Summary.AddRange(new GridSummaryItem[] { new GridColumnSummaryItem(SummaryItemType.Sum, "IPI_Valor", "{0:N2}") });
            gridColumn_IPI_Valor.Width = 80;
            // 
            // gridColumn_Projeto
            // 
            gridColumn_Projeto.Caption = "Projeto Atendido";
            gridColumn_Projeto.FieldName = "Projeto";
            gridColumn_Projeto.Name = "gridColumn_Projeto";
            gridColumn_Projeto.Width = 120;
            // 
            // gridColumn_Lista_Preco
            // 
            gridColumn_Lista_Preco.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Lista_Preco.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_Lista_Preco.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Lista_Preco.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_Lista_Preco.Caption = "Lista de Preço";
            gridColumn_Lista_Preco.FieldName = "Lista_Preco";
            gridColumn_Lista_Preco.Name = "gridColumn_Lista_Preco";
            gridColumn_Lista_Preco.Width = 80;
            // 
            // gridColumn_OS
            // 
            gridColumn_OS.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_OS.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_OS.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_OS.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_OS.Caption = "OS de Origem";
            gridColumn_OS.FieldName = "OS";
            gridColumn_OS.Name = "gridColumn_OS";
            gridColumn_OS.Width = 80;
            // 
            // gridColumn_Campo_Livre_01
            // 
            gridColumn_Campo_Livre_01.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Campo_Livre_01.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Campo_Livre_01.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Campo_Livre_01.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Campo_Livre_01.Caption = "Campo Livre 01";
            gridColumn_Campo_Livre_01.DisplayFormat.FormatString = "#,##0.0000######";
            gridColumn_Campo_Livre_01.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn_Campo_Livre_01.FieldName = "Campo_Livre_01";
            gridColumn_Campo_Livre_01.Name = "gridColumn_Campo_Livre_01";
            gridColumn_Campo_Livre_01.Width = 120;
            // 
            // gridColumn_Campo_Livre_02
            // 
            gridColumn_Campo_Livre_02.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Campo_Livre_02.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Campo_Livre_02.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Campo_Livre_02.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Campo_Livre_02.Caption = "Campo Livre 02";
            gridColumn_Campo_Livre_02.DisplayFormat.FormatString = "#,##0.0000######";
            gridColumn_Campo_Livre_02.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn_Campo_Livre_02.FieldName = "Campo_Livre_02";
            gridColumn_Campo_Livre_02.Name = "gridColumn_Campo_Livre_02";
            gridColumn_Campo_Livre_02.Width = 120;
            // 
            // gridColumn_Campo_Livre_03
            // 
            gridColumn_Campo_Livre_03.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Campo_Livre_03.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Campo_Livre_03.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Campo_Livre_03.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Campo_Livre_03.Caption = "Campo Livre 03";
            gridColumn_Campo_Livre_03.DisplayFormat.FormatString = "#,##0.0000######";
            gridColumn_Campo_Livre_03.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn_Campo_Livre_03.FieldName = "Campo_Livre_03";
            gridColumn_Campo_Livre_03.Name = "gridColumn_Campo_Livre_03";
            gridColumn_Campo_Livre_03.Width = 120;
            // 
            // gridColumn_Campo_Livre_04
            // 
            gridColumn_Campo_Livre_04.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Campo_Livre_04.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Campo_Livre_04.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Campo_Livre_04.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Campo_Livre_04.Caption = "Campo Livre 04";
            gridColumn_Campo_Livre_04.DisplayFormat.FormatString = "#,##0.0000######";
            gridColumn_Campo_Livre_04.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn_Campo_Livre_04.FieldName = "Campo_Livre_04";
            gridColumn_Campo_Livre_04.Name = "gridColumn_Campo_Livre_04";
            gridColumn_Campo_Livre_04.Width = 120;
            // 
            // gridColumn_Campo_Livre_05
            // 
            gridColumn_Campo_Livre_05.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Campo_Livre_05.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Campo_Livre_05.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Campo_Livre_05.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Campo_Livre_05.Caption = "Campo Livre 05";
            gridColumn_Campo_Livre_05.DisplayFormat.FormatString = "#,##0.0000######";
            gridColumn_Campo_Livre_05.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn_Campo_Livre_05.FieldName = "Campo_Livre_05";
            gridColumn_Campo_Livre_05.Name = "gridColumn_Campo_Livre_05";
            gridColumn_Campo_Livre_05.Width = 120;
            // 
            // gridColumn_Campo_Livre_06
            // 
            gridColumn_Campo_Livre_06.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Campo_Livre_06.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Campo_Livre_06.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Campo_Livre_06.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Campo_Livre_06.Caption = "Campo Livre 06";
            gridColumn_Campo_Livre_06.DisplayFormat.FormatString = "#,##0.0000######";
            gridColumn_Campo_Livre_06.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn_Campo_Livre_06.FieldName = "Campo_Livre_06";
            gridColumn_Campo_Livre_06.Name = "gridColumn_Campo_Livre_06";
            gridColumn_Campo_Livre_06.Width = 120;
            // 
            // gridColumn_Campo_Livre_07
            // 
            gridColumn_Campo_Livre_07.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Campo_Livre_07.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Campo_Livre_07.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Campo_Livre_07.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Campo_Livre_07.Caption = "Campo Livre 07";
            gridColumn_Campo_Livre_07.DisplayFormat.FormatString = "#,##0.0000######";
            gridColumn_Campo_Livre_07.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn_Campo_Livre_07.FieldName = "Campo_Livre_07";
            gridColumn_Campo_Livre_07.Name = "gridColumn_Campo_Livre_07";
            gridColumn_Campo_Livre_07.Width = 120;
            // 
            // gridColumn_Campo_Livre_08
            // 
            gridColumn_Campo_Livre_08.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Campo_Livre_08.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Campo_Livre_08.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Campo_Livre_08.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Campo_Livre_08.Caption = "Campo Livre 08";
            gridColumn_Campo_Livre_08.DisplayFormat.FormatString = "#,##0.0000######";
            gridColumn_Campo_Livre_08.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn_Campo_Livre_08.FieldName = "Campo_Livre_08";
            gridColumn_Campo_Livre_08.Name = "gridColumn_Campo_Livre_08";
            gridColumn_Campo_Livre_08.Width = 120;
            // 
            // gridColumn_Campo_Livre_09
            // 
            gridColumn_Campo_Livre_09.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Campo_Livre_09.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Campo_Livre_09.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Campo_Livre_09.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Campo_Livre_09.Caption = "Campo Livre 09";
            gridColumn_Campo_Livre_09.DisplayFormat.FormatString = "#,##0.0000######";
            gridColumn_Campo_Livre_09.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn_Campo_Livre_09.FieldName = "Campo_Livre_09";
            gridColumn_Campo_Livre_09.Name = "gridColumn_Campo_Livre_09";
            gridColumn_Campo_Livre_09.Width = 120;
            // 
            // gridColumn_Campo_Livre_10
            // 
            gridColumn_Campo_Livre_10.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Campo_Livre_10.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Campo_Livre_10.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Campo_Livre_10.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Campo_Livre_10.Caption = "Campo Livre 10";
            gridColumn_Campo_Livre_10.DisplayFormat.FormatString = "#,##0.0000######";
            gridColumn_Campo_Livre_10.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn_Campo_Livre_10.FieldName = "Campo_Livre_10";
            gridColumn_Campo_Livre_10.Name = "gridColumn_Campo_Livre_10";
            gridColumn_Campo_Livre_10.Width = 120;
            // 
            // gridColumn_Campo_Livre_11
            // 
            gridColumn_Campo_Livre_11.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Campo_Livre_11.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Campo_Livre_11.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Campo_Livre_11.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Campo_Livre_11.Caption = "Campo Livre 11";
            gridColumn_Campo_Livre_11.DisplayFormat.FormatString = "#,##0.0000######";
            gridColumn_Campo_Livre_11.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn_Campo_Livre_11.FieldName = "Campo_Livre_11";
            gridColumn_Campo_Livre_11.Name = "gridColumn_Campo_Livre_11";
            gridColumn_Campo_Livre_11.Width = 120;
            // 
            // gridColumn_Campo_Livre_12
            // 
            gridColumn_Campo_Livre_12.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Campo_Livre_12.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Campo_Livre_12.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Campo_Livre_12.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Campo_Livre_12.Caption = "Campo Livre 12";
            gridColumn_Campo_Livre_12.DisplayFormat.FormatString = "#,##0.0000######";
            gridColumn_Campo_Livre_12.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn_Campo_Livre_12.FieldName = "Campo_Livre_12";
            gridColumn_Campo_Livre_12.Name = "gridColumn_Campo_Livre_12";
            gridColumn_Campo_Livre_12.Width = 120;
            // 
            // gridColumn_Campo_Livre_13
            // 
            gridColumn_Campo_Livre_13.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Campo_Livre_13.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Campo_Livre_13.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Campo_Livre_13.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Campo_Livre_13.Caption = "Campo Livre 13";
            gridColumn_Campo_Livre_13.DisplayFormat.FormatString = "#,##0.0000######";
            gridColumn_Campo_Livre_13.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn_Campo_Livre_13.FieldName = "Campo_Livre_13";
            gridColumn_Campo_Livre_13.Name = "gridColumn_Campo_Livre_13";
            gridColumn_Campo_Livre_13.Width = 120;
            // 
            // gridColumn_Campo_Livre_14
            // 
            gridColumn_Campo_Livre_14.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Campo_Livre_14.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Campo_Livre_14.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Campo_Livre_14.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Campo_Livre_14.Caption = "Campo Livre 14";
            gridColumn_Campo_Livre_14.DisplayFormat.FormatString = "#,##0.0000######";
            gridColumn_Campo_Livre_14.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn_Campo_Livre_14.FieldName = "Campo_Livre_14";
            gridColumn_Campo_Livre_14.Name = "gridColumn_Campo_Livre_14";
            gridColumn_Campo_Livre_14.Width = 120;
            // 
            // gridColumn_Campo_Livre_15
            // 
            gridColumn_Campo_Livre_15.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Campo_Livre_15.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Campo_Livre_15.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Campo_Livre_15.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Campo_Livre_15.Caption = "Campo Livre 15";
            gridColumn_Campo_Livre_15.DisplayFormat.FormatString = "#,##0.0000######";
            gridColumn_Campo_Livre_15.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn_Campo_Livre_15.FieldName = "Campo_Livre_15";
            gridColumn_Campo_Livre_15.Name = "gridColumn_Campo_Livre_15";
            gridColumn_Campo_Livre_15.Width = 120;
            // 
            // gridColumn_Campo_Livre_16
            // 
            gridColumn_Campo_Livre_16.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Campo_Livre_16.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Campo_Livre_16.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Campo_Livre_16.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Campo_Livre_16.Caption = "Campo Livre 16";
            gridColumn_Campo_Livre_16.DisplayFormat.FormatString = "#,##0.0000######";
            gridColumn_Campo_Livre_16.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn_Campo_Livre_16.FieldName = "Campo_Livre_16";
            gridColumn_Campo_Livre_16.Name = "gridColumn_Campo_Livre_16";
            gridColumn_Campo_Livre_16.Width = 120;
            // 
            // gridColumn_Campo_Livre_17
            // 
            gridColumn_Campo_Livre_17.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Campo_Livre_17.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Campo_Livre_17.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Campo_Livre_17.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Campo_Livre_17.Caption = "Campo Livre 17";
            gridColumn_Campo_Livre_17.DisplayFormat.FormatString = "#,##0.0000######";
            gridColumn_Campo_Livre_17.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn_Campo_Livre_17.FieldName = "Campo_Livre_17";
            gridColumn_Campo_Livre_17.Name = "gridColumn_Campo_Livre_17";
            gridColumn_Campo_Livre_17.Width = 120;
            // 
            // gridColumn_Campo_Livre_18
            // 
            gridColumn_Campo_Livre_18.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Campo_Livre_18.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Campo_Livre_18.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Campo_Livre_18.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Campo_Livre_18.Caption = "Campo Livre 18";
            gridColumn_Campo_Livre_18.DisplayFormat.FormatString = "#,##0.0000######";
            gridColumn_Campo_Livre_18.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn_Campo_Livre_18.FieldName = "Campo_Livre_18";
            gridColumn_Campo_Livre_18.Name = "gridColumn_Campo_Livre_18";
            gridColumn_Campo_Livre_18.Width = 120;
            // 
            // gridColumn_Campo_Livre_19
            // 
            gridColumn_Campo_Livre_19.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Campo_Livre_19.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Campo_Livre_19.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Campo_Livre_19.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Campo_Livre_19.Caption = "Campo Livre 19";
            gridColumn_Campo_Livre_19.DisplayFormat.FormatString = "#,##0.0000######";
            gridColumn_Campo_Livre_19.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn_Campo_Livre_19.FieldName = "Campo_Livre_19";
            gridColumn_Campo_Livre_19.Name = "gridColumn_Campo_Livre_19";
            gridColumn_Campo_Livre_19.Width = 120;
            // 
            // gridColumn_Campo_Livre_20
            // 
            gridColumn_Campo_Livre_20.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Campo_Livre_20.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Campo_Livre_20.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Campo_Livre_20.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Campo_Livre_20.Caption = "Campo Livre 20";
            gridColumn_Campo_Livre_20.DisplayFormat.FormatString = "#,##0.0000######";
            gridColumn_Campo_Livre_20.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn_Campo_Livre_20.FieldName = "Campo_Livre_20";
            gridColumn_Campo_Livre_20.Name = "gridColumn_Campo_Livre_20";
            gridColumn_Campo_Livre_20.Width = 120;
            // 
            // simpleButton_Subir
            // 
            simpleButton_Subir.Enabled = false;
            simpleButton_Subir.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.TopCenter;
            simpleButton_Subir.ImageOptions.SvgImage = (SvgImage)resources.GetObject("simpleButton_Subir.ImageOptions.SvgImage");
            simpleButton_Subir.ImageOptions.SvgImageSize = new System.Drawing.Size(14, 14);
            simpleButton_Subir.Location = new System.Drawing.Point(1042, 2);
            simpleButton_Subir.Name = "simpleButton_Subir";
            simpleButton_Subir.Size = new System.Drawing.Size(56, 36);
            simpleButton_Subir.StyleController = layoutControl1;
            simpleButton_Subir.TabIndex = 5;
            simpleButton_Subir.Text = "Subir";
            // 
            // simpleButton_Descer
            // 
            simpleButton_Descer.Enabled = false;
            simpleButton_Descer.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.BottomCenter;
            simpleButton_Descer.ImageOptions.SvgImage = (SvgImage)resources.GetObject("simpleButton_Descer.ImageOptions.SvgImage");
            simpleButton_Descer.ImageOptions.SvgImageSize = new System.Drawing.Size(14, 14);
            simpleButton_Descer.Location = new System.Drawing.Point(1042, 42);
            simpleButton_Descer.Name = "simpleButton_Descer";
            simpleButton_Descer.Size = new System.Drawing.Size(56, 36);
            simpleButton_Descer.StyleController = layoutControl1;
            simpleButton_Descer.TabIndex = 6;
            simpleButton_Descer.Text = "Descer";
            // 
            // textEdit_Desconto_Medio
            // 
            textEdit_Desconto_Medio.Location = new System.Drawing.Point(94, 399);
            textEdit_Desconto_Medio.Name = "textEdit_Desconto_Medio";
            textEdit_Desconto_Medio.Properties.Appearance.Options.UseTextOptions = true;
            textEdit_Desconto_Medio.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            textEdit_Desconto_Medio.Properties.ReadOnly = true;
            textEdit_Desconto_Medio.Size = new System.Drawing.Size(144, 20);
            textEdit_Desconto_Medio.StyleController = layoutControl1;
            textEdit_Desconto_Medio.TabIndex = 7;
            textEdit_Desconto_Medio.TabStop = false;
            // 
            // panelControl_Legendas
            // 
            panelControl_Legendas.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            panelControl_Legendas.Location = new System.Drawing.Point(242, 399);
            panelControl_Legendas.Name = "panelControl_Legendas";
            panelControl_Legendas.Size = new System.Drawing.Size(856, 50);
            panelControl_Legendas.TabIndex = 8;
            // 
            // Root
            // 
            Root.EnableIndentsWithoutBorders = DefaultBoolean.True;
            Root.GroupBordersVisible = false;
            Root.Items.AddRange(new BaseLayoutItem[] { layoutControlItem_Itens, layoutControlItem_Subir, layoutControlItem_Descer, emptySpaceItem_Ordem, layoutControlItem_Desconto_Medio, emptySpaceItem_Rodape, layoutControlItem_Legendas });
            Root.Name = "Root";
            Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            Root.Size = new System.Drawing.Size(1100, 451);
            Root.TextVisible = false;
            // 
            // layoutControlItem_Itens
            // 
            layoutControlItem_Itens.Control = gridControl_Itens;
            layoutControlItem_Itens.Location = new System.Drawing.Point(0, 0);
            layoutControlItem_Itens.Name = "layoutControlItem_Itens";
            layoutControlItem_Itens.Size = new System.Drawing.Size(1040, 397);
            layoutControlItem_Itens.TextVisible = false;
            // 
            // layoutControlItem_Subir
            // 
            layoutControlItem_Subir.Control = simpleButton_Subir;
            layoutControlItem_Subir.Location = new System.Drawing.Point(1040, 0);
            layoutControlItem_Subir.MaxSize = new System.Drawing.Size(60, 40);
            layoutControlItem_Subir.MinSize = new System.Drawing.Size(60, 40);
            layoutControlItem_Subir.Name = "layoutControlItem_Subir";
            layoutControlItem_Subir.Size = new System.Drawing.Size(60, 40);
            layoutControlItem_Subir.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem_Subir.TextVisible = false;
            // 
            // layoutControlItem_Descer
            // 
            layoutControlItem_Descer.Control = simpleButton_Descer;
            layoutControlItem_Descer.Location = new System.Drawing.Point(1040, 40);
            layoutControlItem_Descer.MaxSize = new System.Drawing.Size(60, 40);
            layoutControlItem_Descer.MinSize = new System.Drawing.Size(60, 40);
            layoutControlItem_Descer.Name = "layoutControlItem_Descer";
            layoutControlItem_Descer.Size = new System.Drawing.Size(60, 40);
            layoutControlItem_Descer.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem_Descer.TextVisible = false;
            // 
            // emptySpaceItem_Ordem
            // 
            emptySpaceItem_Ordem.Location = new System.Drawing.Point(1040, 80);
            emptySpaceItem_Ordem.Name = "emptySpaceItem_Ordem";
            emptySpaceItem_Ordem.Size = new System.Drawing.Size(60, 317);
            // 
            // layoutControlItem_Desconto_Medio
            // 
            layoutControlItem_Desconto_Medio.Control = textEdit_Desconto_Medio;
            layoutControlItem_Desconto_Medio.Location = new System.Drawing.Point(0, 397);
            layoutControlItem_Desconto_Medio.Name = "layoutControlItem_Desconto_Medio";
            layoutControlItem_Desconto_Medio.Size = new System.Drawing.Size(240, 24);
            layoutControlItem_Desconto_Medio.Text = "Desconto Médio:";
            layoutControlItem_Desconto_Medio.TextSize = new System.Drawing.Size(80, 13);
            // 
            // emptySpaceItem_Rodape
            // 
            emptySpaceItem_Rodape.Location = new System.Drawing.Point(0, 421);
            emptySpaceItem_Rodape.Name = "emptySpaceItem_Rodape";
            emptySpaceItem_Rodape.Size = new System.Drawing.Size(240, 30);
            // 
            // layoutControlItem_Legendas
            // 
            layoutControlItem_Legendas.Control = panelControl_Legendas;
            layoutControlItem_Legendas.Location = new System.Drawing.Point(240, 397);
            layoutControlItem_Legendas.Name = "layoutControlItem_Legendas";
            layoutControlItem_Legendas.Size = new System.Drawing.Size(860, 54);
            layoutControlItem_Legendas.TextVisible = false;
            // 
            // ribbonControl1
            // 
            ribbonControl1.AllowMinimizeRibbon = false;
            ribbonControl1.DrawGroupCaptions = DefaultBoolean.False;
            ribbonControl1.DrawGroupsBorderMode = DefaultBoolean.True;
            ribbonControl1.ExpandCollapseItem.Id = 0;
            ribbonControl1.Items.AddRange(new BarItem[] { ribbonControl1.ExpandCollapseItem, barButtonItem_Editar_Itens, barButtonItem_Remover, barButtonItem_Importar_Itens, barButtonItem_Reprecificar, barButtonItem_Desconto_Lote, barButtonItem_Avancado, barButtonItem_Resumo_Tributos, barButtonItem_Central_Produto, barButtonItem_Cancelar_Item, barButtonItem_Editar_Planilha, barButtonItem_Importar_Planilha, barButtonItem_Importar_Documento });
            ribbonControl1.Location = new System.Drawing.Point(0, 0);
            ribbonControl1.MaxItemId = 13;
            ribbonControl1.Name = "ribbonControl1";
            ribbonControl1.Pages.AddRange(new RibbonPage[] { ribbonPage1 });
            ribbonControl1.ShowApplicationButton = DefaultBoolean.False;
            ribbonControl1.ShowDisplayOptionsMenuButton = DefaultBoolean.False;
            ribbonControl1.ShowExpandCollapseButton = DefaultBoolean.False;
            ribbonControl1.ShowMoreCommandsButton = DefaultBoolean.False;
            ribbonControl1.ShowPageHeadersInFormCaption = DefaultBoolean.False;
            ribbonControl1.ShowPageHeadersMode = ShowPageHeadersMode.Show;
            ribbonControl1.ShowQatLocationSelector = false;
            ribbonControl1.ShowToolbarCustomizeItem = false;
            ribbonControl1.Size = new System.Drawing.Size(1100, 109);
            ribbonControl1.Toolbar.ShowCustomizeItem = false;
            ribbonControl1.ToolbarLocation = RibbonQuickAccessToolbarLocation.Hidden;
            // 
            // barButtonItem_Editar_Itens
            // 
            barButtonItem_Editar_Itens.Caption = "Editar Itens";
            barButtonItem_Editar_Itens.Enabled = false;
            barButtonItem_Editar_Itens.Id = 1;
            barButtonItem_Editar_Itens.ImageOptions.SvgImage = (SvgImage)resources.GetObject("barButtonItem_Editar_Itens.ImageOptions.SvgImage");
            barButtonItem_Editar_Itens.Name = "barButtonItem_Editar_Itens";
            // 
            // barButtonItem_Remover
            // 
            barButtonItem_Remover.Caption = "Remover";
            barButtonItem_Remover.Enabled = false;
            barButtonItem_Remover.Id = 2;
            barButtonItem_Remover.ImageOptions.SvgImage = (SvgImage)resources.GetObject("barButtonItem_Remover.ImageOptions.SvgImage");
            barButtonItem_Remover.Name = "barButtonItem_Remover";
            // 
            // barButtonItem_Importar_Itens
            // 
            barButtonItem_Importar_Itens.ActAsDropDown = true;
            barButtonItem_Importar_Itens.ButtonStyle = BarButtonStyle.DropDown;
            barButtonItem_Importar_Itens.Caption = "Importar Itens";
            barButtonItem_Importar_Itens.DropDownControl = popupMenu_Importar;
            barButtonItem_Importar_Itens.Enabled = false;
            barButtonItem_Importar_Itens.Id = 3;
            barButtonItem_Importar_Itens.ImageOptions.SvgImage = (SvgImage)resources.GetObject("barButtonItem_Importar_Itens.ImageOptions.SvgImage");
            barButtonItem_Importar_Itens.Name = "barButtonItem_Importar_Itens";
            // 
            // popupMenu_Importar
            // 
            popupMenu_Importar.ItemLinks.Add(barButtonItem_Importar_Planilha);
            popupMenu_Importar.ItemLinks.Add(barButtonItem_Importar_Documento);
            popupMenu_Importar.Name = "popupMenu_Importar";
            popupMenu_Importar.Ribbon = ribbonControl1;
            // 
            // barButtonItem_Importar_Planilha
            // 
            barButtonItem_Importar_Planilha.Caption = "Importar de Planilha";
            barButtonItem_Importar_Planilha.Id = 10;
            barButtonItem_Importar_Planilha.Name = "barButtonItem_Importar_Planilha";
            // 
            // barButtonItem_Importar_Documento
            // 
            barButtonItem_Importar_Documento.Caption = "Importar de Outro Documento";
            barButtonItem_Importar_Documento.Id = 11;
            barButtonItem_Importar_Documento.Name = "barButtonItem_Importar_Documento";
            // 
            // barButtonItem_Reprecificar
            // 
            barButtonItem_Reprecificar.Caption = "Reprecificar";
            barButtonItem_Reprecificar.Enabled = false;
            barButtonItem_Reprecificar.Id = 4;
            barButtonItem_Reprecificar.ImageOptions.SvgImage = (SvgImage)resources.GetObject("barButtonItem_Reprecificar.ImageOptions.SvgImage");
            barButtonItem_Reprecificar.Name = "barButtonItem_Reprecificar";
            // 
            // barButtonItem_Desconto_Lote
            // 
            barButtonItem_Desconto_Lote.Caption = "Desconto em Lote";
            barButtonItem_Desconto_Lote.Enabled = false;
            barButtonItem_Desconto_Lote.Id = 5;
            barButtonItem_Desconto_Lote.ImageOptions.SvgImage = (SvgImage)resources.GetObject("barButtonItem_Desconto_Lote.ImageOptions.SvgImage");
            barButtonItem_Desconto_Lote.Name = "barButtonItem_Desconto_Lote";
            // 
            // barButtonItem_Avancado
            // 
            barButtonItem_Avancado.ActAsDropDown = true;
            barButtonItem_Avancado.ButtonStyle = BarButtonStyle.Check;
            barButtonItem_Avancado.Caption = "Avançado";
            barButtonItem_Avancado.Id = 8;
            barButtonItem_Avancado.ImageOptions.SvgImage = (SvgImage)resources.GetObject("barButtonItem_Avancado.ImageOptions.SvgImage");
            barButtonItem_Avancado.Name = "barButtonItem_Avancado";
            // 
            // barButtonItem_Resumo_Tributos
            // 
            barButtonItem_Resumo_Tributos.Caption = "Resumo Tributos";
            barButtonItem_Resumo_Tributos.Enabled = false;
            barButtonItem_Resumo_Tributos.Id = 6;
            barButtonItem_Resumo_Tributos.ImageOptions.SvgImage = (SvgImage)resources.GetObject("barButtonItem_Resumo_Tributos.ImageOptions.SvgImage");
            barButtonItem_Resumo_Tributos.Name = "barButtonItem_Resumo_Tributos";
            // 
            // barButtonItem_Central_Produto
            // 
            barButtonItem_Central_Produto.Caption = "Central de Informações";
            barButtonItem_Central_Produto.Enabled = false;
            barButtonItem_Central_Produto.Id = 12;
            barButtonItem_Central_Produto.ImageOptions.SvgImage = (SvgImage)resources.GetObject("barButtonItem_Central_Produto.ImageOptions.SvgImage");
            barButtonItem_Central_Produto.Name = "barButtonItem_Central_Produto";
            // 
            // barButtonItem_Cancelar_Item
            // 
            barButtonItem_Cancelar_Item.Caption = "Cancelar Item";
            barButtonItem_Cancelar_Item.Enabled = false;
            barButtonItem_Cancelar_Item.Id = 7;
            barButtonItem_Cancelar_Item.ImageOptions.SvgImage = (SvgImage)resources.GetObject("barButtonItem_Cancelar_Item.ImageOptions.SvgImage");
            barButtonItem_Cancelar_Item.Name = "barButtonItem_Cancelar_Item";
            // 
            // barButtonItem_Editar_Planilha
            // 
            barButtonItem_Editar_Planilha.Caption = "Editar em Planilha";
            barButtonItem_Editar_Planilha.Id = 9;
            barButtonItem_Editar_Planilha.ImageOptions.SvgImage = (SvgImage)resources.GetObject("barButtonItem_Editar_Planilha.ImageOptions.SvgImage");
            barButtonItem_Editar_Planilha.Name = "barButtonItem_Editar_Planilha";
            // 
            // ribbonPage1
            // 
            ribbonPage1.Groups.AddRange(new RibbonPageGroup[] { ribbonPageGroup1, ribbonPageGroup2, ribbonPageGroup3 });
            ribbonPage1.Name = "ribbonPage1";
            ribbonPage1.Text = "Principal";
            // 
            // ribbonPageGroup1
            // 
            ribbonPageGroup1.ItemLinks.Add(barButtonItem_Editar_Itens);
            ribbonPageGroup1.ItemLinks.Add(barButtonItem_Remover);
            ribbonPageGroup1.ItemLinks.Add(barButtonItem_Cancelar_Item);
            ribbonPageGroup1.ItemLinks.Add(barButtonItem_Importar_Itens);
            ribbonPageGroup1.ItemLinks.Add(barButtonItem_Editar_Planilha);
            ribbonPageGroup1.Name = "ribbonPageGroup1";
            ribbonPageGroup1.Text = "ribbonPageGroup1";
            // 
            // ribbonPageGroup2
            // 
            ribbonPageGroup2.ItemLinks.Add(barButtonItem_Reprecificar);
            ribbonPageGroup2.ItemLinks.Add(barButtonItem_Desconto_Lote);
            ribbonPageGroup2.ItemLinks.Add(barButtonItem_Avancado);
            ribbonPageGroup2.Name = "ribbonPageGroup2";
            ribbonPageGroup2.Text = "ribbonPageGroup2";
            // 
            // ribbonPageGroup3
            // 
            ribbonPageGroup3.ItemLinks.Add(barButtonItem_Resumo_Tributos);
            ribbonPageGroup3.ItemLinks.Add(barButtonItem_Central_Produto);
            ribbonPageGroup3.Name = "ribbonPageGroup3";
            ribbonPageGroup3.Text = "ribbonPageGroup3";
            // 
            // uscPedido_Venda_Itens_AZ
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(layoutControl1);
            Controls.Add(ribbonControl1);
            Name = "uscPedido_Venda_Itens_AZ";
            Size = new System.Drawing.Size(1100, 560);
            ((ISupportInitialize)layoutControl1).EndInit();
            layoutControl1.ResumeLayout(false);
            ((ISupportInitialize)gridControl_Itens).EndInit();
            ((ISupportInitialize)gridView_Itens).EndInit();
            ((ISupportInitialize)textEdit_Desconto_Medio.Properties).EndInit();
            ((ISupportInitialize)panelControl_Legendas).EndInit();
            ((ISupportInitialize)Root).EndInit();
            ((ISupportInitialize)layoutControlItem_Itens).EndInit();
            ((ISupportInitialize)layoutControlItem_Subir).EndInit();
            ((ISupportInitialize)layoutControlItem_Descer).EndInit();
            ((ISupportInitialize)emptySpaceItem_Ordem).EndInit();
            ((ISupportInitialize)layoutControlItem_Desconto_Medio).EndInit();
            ((ISupportInitialize)emptySpaceItem_Rodape).EndInit();
            ((ISupportInitialize)layoutControlItem_Legendas).EndInit();
            ((ISupportInitialize)ribbonControl1).EndInit();
            ((ISupportInitialize)popupMenu_Importar).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion

        #region Controles
        /// <summary>
        /// This owner container is created first in InitializeComponent. popupMenu_Importar is
        /// built with it, and it is also handed to frmVenda_Desconto_Lote.Ligar_Botao and
        /// Venda_Itens_Avancado.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private LayoutControl layoutControl1;
        private LayoutControlGroup Root;
        /// <summary>
        /// The ribbon hosts every action button and is passed to the grid functions, the batch
        /// discount button and the advanced layer.
        /// </summary>
        private RibbonControl ribbonControl1;
        private BarButtonItem barButtonItem_Editar_Itens;
        private BarButtonItem barButtonItem_Remover;
        private BarButtonItem barButtonItem_Cancelar_Item;
        /// <summary>
        /// A drop-down whose menu holds the two import entries. Only this button is switched by
        /// Editavel, so the entries are reached only while editing is on, and Importar checks the
        /// flag again.
        /// </summary>
        private BarButtonItem barButtonItem_Importar_Itens;
        private PopupMenu popupMenu_Importar;
        private BarButtonItem barButtonItem_Reprecificar;
        private BarButtonItem barButtonItem_Desconto_Lote;
        private BarButtonItem barButtonItem_Avancado;
        /// <summary>
        /// This button and the next are disabled in the designer and then enabled at construction,
        /// so neither depends on Editavel.
        /// </summary>
        private BarButtonItem barButtonItem_Resumo_Tributos;
        private BarButtonItem barButtonItem_Central_Produto;
        /// <summary>
        /// The designer gives this button no Enabled value. Inicializar_Componentes sets it from
        /// myEditavel, which is false at that point, and the Editavel setter changes it afterwards.
        /// </summary>
        private BarButtonItem barButtonItem_Editar_Planilha;
        private BarButtonItem barButtonItem_Importar_Planilha;
        private BarButtonItem barButtonItem_Importar_Documento;
        private RibbonPage ribbonPage1;
        private RibbonPageGroup ribbonPageGroup1;
        private RibbonPageGroup ribbonPageGroup2;
        private RibbonPageGroup ribbonPageGroup3;
        private DevExpress.XtraGrid.GridControl gridControl_Itens;
        /// <summary>
        /// This single view is handed to the cell-editing layer, the order layer, the spreadsheet
        /// editor and the ribbon grid functions.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Itens;
        private GridColumn gridColumn_Item;
        private GridColumn gridColumn_Criticidade;
        /// <summary>
        /// This column, the next three, and Preco_Moeda_Estrangeira and Cotacao_Moeda have their
        /// Visible flags rewritten by Aplicar_Regras_Colunas after each load and each applied
        /// layout, once an order is loaded.
        /// </summary>
        private GridColumn gridColumn_Preco_Moeda_Lista;
        private GridColumn gridColumn_Desconto_Moeda_Percentual;
        private GridColumn gridColumn_Pre_Preco;
        private GridColumn gridColumn_Ajuste_Percentual;
        private GridColumn gridColumn_Unitario_Liquido;
        private GridColumn gridColumn_Fator_Liquidez;
        /// <summary>
        /// The CustomColumnDisplayText handler gives its cells empty text for years up to 1900;
        /// other dates use the designer's dd/MM/yyyy format.
        /// </summary>
        private GridColumn gridColumn_Data_Entrega_Fabrica;
        private GridColumn gridColumn_Codigo;
        private GridColumn gridColumn_Referencia_Cliente;
        /// <summary>
        /// This column holds the footer's record count, the only count summary; every other footer
        /// summary in the grid is a sum.
        /// </summary>
        private GridColumn gridColumn_Descricao;
        private GridColumn gridColumn_Unidade;
        private GridColumn gridColumn_Quantidade;
        private GridColumn gridColumn_Quantidade_Faturada;
        private GridColumn gridColumn_Quantidade_Cancelada;
        private GridColumn gridColumn_Preco_Moeda_Estrangeira;
        private GridColumn gridColumn_Cotacao_Moeda;
        private GridColumn gridColumn_Preco_Lista;
        private GridColumn gridColumn_Desconto_Percentual;
        private GridColumn gridColumn_Unitario;
        private GridColumn gridColumn_SubTotal;
        private GridColumn gridColumn_ICMS_Aliquota;
        private GridColumn gridColumn_ICMS_Base_Percentual;
        private GridColumn gridColumn_ICMS_ST_IVA;
        private GridColumn gridColumn_ICMS_ST_Valor_Base;
        private GridColumn gridColumn_ICMS_ST_Valor;
        private GridColumn gridColumn_IPI_Aliquota;
        private GridColumn gridColumn_Total_Com_IPI_ST;
        private GridColumn gridColumn_Data_Entrega;
        private GridColumn gridColumn_Pedido_Cliente;
        private GridColumn gridColumn_Numero_Item_Pedido_Cliente;
        private GridColumn gridColumn_Observacoes;
        private GridColumn gridColumn_Observacoes_Embalagem;
        private GridColumn gridColumn_Descricao_Tecnica;
        private GridColumn gridColumn_Almoxarifado;
        private GridColumn gridColumn_Kit;
        private GridColumn gridColumn_Frete_Rateado;
        private GridColumn gridColumn_Despesas_Acessorias_Rateado;
        private GridColumn gridColumn_Seguro_Rateado;
        private GridColumn gridColumn_Desconto_Rateado;
        private GridColumn gridColumn_ICMS_Valor_Base;
        private GridColumn gridColumn_ICMS_Valor;
        private GridColumn gridColumn_IPI_Valor_Base;
        private GridColumn gridColumn_IPI_Valor;
        private GridColumn gridColumn_Projeto;
        private GridColumn gridColumn_Lista_Preco;
        private GridColumn gridColumn_OS;
        /// <summary>
        /// The twenty free-field columns start hidden in the designer. Their captions come from
        /// parameters at construction, and their visibility comes from row values at each load.
        /// </summary>
        private GridColumn gridColumn_Campo_Livre_01;
        private GridColumn gridColumn_Campo_Livre_02;
        private GridColumn gridColumn_Campo_Livre_03;
        private GridColumn gridColumn_Campo_Livre_04;
        private GridColumn gridColumn_Campo_Livre_05;
        private GridColumn gridColumn_Campo_Livre_06;
        private GridColumn gridColumn_Campo_Livre_07;
        private GridColumn gridColumn_Campo_Livre_08;
        private GridColumn gridColumn_Campo_Livre_09;
        private GridColumn gridColumn_Campo_Livre_10;
        private GridColumn gridColumn_Campo_Livre_11;
        private GridColumn gridColumn_Campo_Livre_12;
        private GridColumn gridColumn_Campo_Livre_13;
        private GridColumn gridColumn_Campo_Livre_14;
        private GridColumn gridColumn_Campo_Livre_15;
        private GridColumn gridColumn_Campo_Livre_16;
        private GridColumn gridColumn_Campo_Livre_17;
        private GridColumn gridColumn_Campo_Livre_18;
        private GridColumn gridColumn_Campo_Livre_19;
        private GridColumn gridColumn_Campo_Livre_20;
        /// <summary>
        /// This button and Descer are handed to the order layer. Both start disabled in the
        /// designer, and any enabling is left to that layer.
        /// </summary>
        private SimpleButton simpleButton_Subir;
        private SimpleButton simpleButton_Descer;
        /// <summary>
        /// Read-only and outside the tab order. Only Carregar, the cell-change handler and
        /// Editar_Planilha write its text.
        /// </summary>
        private TextEdit textEdit_Desconto_Medio;
        private PanelControl panelControl_Legendas;
        private LayoutControlItem layoutControlItem_Itens;
        private LayoutControlItem layoutControlItem_Subir;
        private LayoutControlItem layoutControlItem_Descer;
        private EmptySpaceItem emptySpaceItem_Ordem;
        private LayoutControlItem layoutControlItem_Desconto_Medio;
        private EmptySpaceItem emptySpaceItem_Rodape;
        private LayoutControlItem layoutControlItem_Legendas;
        #endregion
    }
}
