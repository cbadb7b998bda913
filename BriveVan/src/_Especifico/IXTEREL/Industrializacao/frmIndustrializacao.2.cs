/*
 * Edits one industrialization-by-order process held in a single clsIndustrializacao instance, on a
 * DevExpress form with a header, two editable grids, a return-product panel and a result panel. On
 * load it attaches a fresh connection to the process and opens either a new process or a stored
 * one, optionally prefilled from a sales-order remittance. It then copies the process into the
 * controls and detaches the connection. Later edits flow back into the process: the grids are
 * bound to its lists, every totals refresh pushes in the planned quantity, and Transferir_Campos
 * copies the header fields before each validation. The three actions (save, save and dispatch,
 * dispatch and return) each validate, ask for confirmation where stock moves, run through
 * _Executar with their own connection, and close the form with OK. The myCarregando flag silences
 * the lookup and quantity handlers while the screen is being filled.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CALTARIX;
using CALTARIX.Resources;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.Filtros;
using BriveVan.Negocios.Fiscal.Tipo_Movimento;
using BriveVan.Objetos;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using static BriveVan.Util;

namespace BriveVan._Especifico.IXTEREL.Industrializacao
{
    /// <summary>
    /// Processo de Industrialização por Encomenda, com ciclo explícito:
    /// Criar/Salvar → Enviar (baixa na saída dos itens remetidos) → Retornar (entrada do produto industrializado).
    /// </summary>
    public class frmIndustrializacao : XtraForm
    {
        private GroupControl groupControl_Cabecalho;
        private LabelControl labelControl_Numero;
        private TextEdit textEdit_Numero;
        private LabelControl labelControl_Status;
        private TextEdit textEdit_Status;
        private LabelControl labelControl_Emissao;
        private DateEdit dateEdit_Emissao;
        private LabelControl labelControl_Remessa;
        private TextEdit textEdit_Remessa;
        private LabelControl labelControl_Retorno;
        private TextEdit textEdit_Retorno;
        private LabelControl labelControl_Fornecedor;
        private CALTARIXFiltro_Fornecedor_Persistencia_Single caltarixFiltro_Fornecedor;
        private LabelControl labelControl_Movimento_Saida;
        private CALTARIXFiltro_Tipo_Movimento_searchLookUpEdit caltarixFiltro_Movimento_Saida;
        private LabelControl labelControl_Movimento_Entrada;
        private CALTARIXFiltro_Tipo_Movimento_searchLookUpEdit caltarixFiltro_Movimento_Entrada;
        private SplitContainerControl splitContainerControl_Itens;
        private GroupControl groupControl_Itens;
        private GridControl gridControl_Itens;
        private GridView gridView_Itens;
        private GridColumn gridColumn_Item_Codigo;
        private GridColumn gridColumn_Item_Descricao;
        private GridColumn gridColumn_Item_Unidade;
        private GridColumn gridColumn_Item_Quantidade;
        private RepositoryItemTextEdit repositoryItemTextEdit_Item_Quantidade;
        private GridColumn gridColumn_Item_Custo_Unitario;
        private RepositoryItemTextEdit repositoryItemTextEdit_Item_Custo;
        private GridColumn gridColumn_Item_Custo_Total;
        private GridColumn gridColumn_Item_Peso_Total;
        private PanelControl panelControl_Itens_Adicionar;
        private LabelControl labelControl_Item_Produto;
        private CALTARIXFiltro_Produto_Persistencia_Single caltarixFiltro_Produto_Item;
        private LabelControl labelControl_Item_Quantidade;
        private TextEdit textEdit_Item_Quantidade;
        private SimpleButton simpleButton_Item_Adicionar;
        private SimpleButton simpleButton_Item_Remover;
        private GroupControl groupControl_Servicos;
        private GridControl gridControl_Servicos;
        private GridView gridView_Servicos;
        private GridColumn gridColumn_Servico_Codigo;
        private GridColumn gridColumn_Servico_Descricao;
        private GridColumn gridColumn_Servico_Unidade;
        private GridColumn gridColumn_Servico_Quantidade;
        private RepositoryItemTextEdit repositoryItemTextEdit_Servico_Quantidade;
        private GridColumn gridColumn_Servico_Custo_Unitario;
        private RepositoryItemTextEdit repositoryItemTextEdit_Servico_Custo;
        private GridColumn gridColumn_Servico_Custo_Total;
        private PanelControl panelControl_Servicos_Adicionar;
        private LabelControl labelControl_Servico_Produto;
        private CALTARIXFiltro_Produto_Persistencia_Single caltarixFiltro_Produto_Servico;
        private LabelControl labelControl_Servico_Custo;
        private TextEdit textEdit_Servico_Custo;
        private SimpleButton simpleButton_Servico_Adicionar;
        private SimpleButton simpleButton_Servico_Remover;
        private GroupControl groupControl_Produto_Retorno;
        private LabelControl labelControl_Produto_Retorno;
        private CALTARIXFiltro_Produto_Persistencia_Single caltarixFiltro_Produto_Retorno;
        private LabelControl labelControl_Quantidade_Prevista;
        private TextEdit textEdit_Quantidade_Prevista;
        private LabelControl labelControl_Peso_Total;
        private TextEdit textEdit_Peso_Total;
        private LabelControl labelControl_Custo_Total;
        private TextEdit textEdit_Custo_Total;
        private LabelControl labelControl_Custo_Unitario_Previsto;
        private TextEdit textEdit_Custo_Unitario_Previsto;
        private GroupControl groupControl_Resultado;
        private LabelControl labelControl_Quantidade_Retornada;
        private TextEdit textEdit_Quantidade_Retornada;
        private LabelControl labelControl_Quantidade_Cancelada;
        private TextEdit textEdit_Quantidade_Cancelada;
        private LabelControl labelControl_Custo_Unitario_Real;
        private TextEdit textEdit_Custo_Unitario_Real;
        private LabelControl labelControl_Usuario_Retorno;
        private TextEdit textEdit_Usuario_Retorno;
        private LabelControl labelControl_Observacao;
        private TextEdit textEdit_Observacao;

        /// <summary>
        /// The single process object every handler reads and writes; it is created with the current
        /// session when the form is constructed, before either constructor body runs, and lives as
        /// long as the form.
        /// </summary>
        private readonly clsIndustrializacao myProcesso = new clsIndustrializacao(Sessao.Sessao_Atual);
        /// <summary>
        /// Read only by Carregar; an empty value there means Novo is called instead of Carregar.
        /// </summary>
        private readonly string myID_Inicial = string.Empty;

        /// <summary>
        /// True only inside Carregar, including while Preencher_Tela runs; each handler wired in
        /// Inicializar_Componentes tests it before doing anything.
        /// </summary>
        private bool myCarregando = false;
        /// <summary>
        /// Null unless the form was built with the remittance constructor; when set, Carregar adds
        /// its items, return product and planned quantity to the new process.
        /// </summary>
        private clsIndustrializacao_Pedido_Item.Remessa myRemessa_Pedidos = null;

        /// <summary>
        /// Both extra buttons stay null when Criar_Botoes_Extras cannot find the standard button
        /// panel, so every use of them checks for null first.
        /// </summary>
        private SimpleButton mySimpleButton_Salvar_Enviar = null;
        private SimpleButton mySimpleButton_Enviar_Retornar = null;

        private IContainer components = null;

        /// <summary>
        /// Meaningful to the caller once the form has closed with OK, after a successful save has
        /// given the process its ID.
        /// </summary>
        public string ID_Gravado => myProcesso.ID;

        public frmIndustrializacao(string sID)
        {
            // A null ID is treated as empty, which opens a new process.
            myID_Inicial = sID ?? string.Empty;
            // Must run first, because Inicializar_Componentes configures, binds and wires the
            // controls that InitializeComponent creates.
            InitializeComponent();
            Inicializar_Componentes();
        }

        /// <summary>Construtor usado pela abertura a partir do pedido de venda (saída de industrialização).</summary>
        public frmIndustrializacao(clsIndustrializacao_Pedido_Item.Remessa objRemessa)
            : this(string.Empty)
        {
            // Set after the chained constructor; it is read only in OnLoad, so the order is
            // enough.
            myRemessa_Pedidos = objRemessa;
        }

        /// <summary>
        /// Data is loaded here rather than in the constructors, so constructing the form only
        /// builds and wires controls and never touches the database.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The designer never loads data or opens connections.
            if (Program.IsInDesignMode(this)) return;
            Carregar();
        }

        #region Inicialização

        /// <summary>
        /// Runs once from the constructor, before any data exists. It applies masks and grid
        /// layout, binds the grids to the process lists and wires every handler; Carregar and the
        /// action methods depend on all of this being in place.
        /// </summary>
        private void Inicializar_Componentes()
        {
            // Botoes padroes de confirmacao e cancelamento
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Salvar_e_Fechar, Salvar, true);

            // Comes after the standard buttons are set up, because the extra buttons are placed
            // and ordered relative to the confirmation button.
            Criar_Botoes_Extras();

            // Mascaras numericas
            textEdit_Item_Quantidade.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.000");
            // Costs take four decimals and quantities three, matching the N4 and N3 display
            // formats the grid columns use.
            textEdit_Servico_Custo.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.0000");
            textEdit_Quantidade_Prevista.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.000");
            repositoryItemTextEdit_Item_Quantidade.CALTARIX_Ajustar_Campo_Numerico("#,###,###,##0.000");
            repositoryItemTextEdit_Item_Custo.CALTARIX_Ajustar_Campo_Numerico("#,###,###,##0.0000");
            repositoryItemTextEdit_Servico_Quantidade.CALTARIX_Ajustar_Campo_Numerico("#,###,###,##0.000");
            repositoryItemTextEdit_Servico_Custo.CALTARIX_Ajustar_Campo_Numerico("#,###,###,##0.0000");

            // Both grids get the same look and the same editable fields, since item and service
            // rows expose Quantidade and Custo_Unitario alike.
            Ajustar_Grid(gridView_Itens);
            Ajustar_Grid(gridView_Servicos);

            // The grids are bound directly to the process lists, so row edits and deletions change
            // the process.
            gridControl_Itens.DataSource = myProcesso.Itens_Enviados;
            gridControl_Servicos.DataSource = myProcesso.Servicos;

            // Each remove button passes its own grid, so one Remover_Linha serves both lists.
            simpleButton_Item_Adicionar.Click += (s, e) => Adicionar_Item();
            simpleButton_Item_Remover.Click += (s, e) => Remover_Linha(gridView_Itens);

            simpleButton_Servico_Adicionar.Click += (s, e) => Adicionar_Servico();
            simpleButton_Servico_Remover.Click += (s, e) => Remover_Linha(gridView_Servicos);

            gridView_Itens.CellValueChanged += (s, e) =>
            {
                // Refreshes the row so its derived total columns show the new value.
                gridView_Itens.RefreshRow(e.RowHandle);
                Atualizar_Totais();
            };

            // Same as the item grid: the edited row is redrawn and the header totals are
            // recomputed.
            gridView_Servicos.CellValueChanged += (s, e) =>
            {
                gridView_Servicos.RefreshRow(e.RowHandle);
                Atualizar_Totais();
            };

            textEdit_Quantidade_Prevista.EditValueChanged += (s, e) =>
            {
                // Ignored while loading, because Preencher_Tela sets this box.
                if (!myCarregando) Atualizar_Totais();
            };

            caltarixFiltro_Produto_Item.CALTARIX_Controle_CALTARIXPersistencia_Single.CALTARIX_Carregou += (s, e) =>
            {
                // Moves to the quantity once a product is chosen, so product then quantity then
                // Enter adds the line.
                if (!myCarregando) Focar_Campo(textEdit_Item_Quantidade);
            };

            // Same keyboard flow as items: after a service is chosen the focus moves to its cost
            // box, and Enter there adds the service.
            caltarixFiltro_Produto_Servico.CALTARIX_Controle_CALTARIXPersistencia_Single.CALTARIX_Carregou += (s, e) =>
            {
                if (!myCarregando) Focar_Campo(textEdit_Servico_Custo);
            };

            textEdit_Item_Quantidade.KeyDown += (s, e) =>
            {
                // Enter adds the line; the key is suppressed so it does not reach the form.
                if (e.KeyCode == Keys.Return)
                {
                    e.Handled = true;
                    e.SuppressKeyPress = true;
                    Adicionar_Item();
                }
            };

            // Enter in the cost box adds the service, with the same key suppression as for items.
            textEdit_Servico_Custo.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Return)
                {
                    e.Handled = true;
                    e.SuppressKeyPress = true;
                    Adicionar_Servico();
                }
            };

            caltarixFiltro_Produto_Retorno.CALTARIX_Controle_CALTARIXPersistencia_Single.CALTARIX_Carregou += (s, e) =>
            {
                if (!myCarregando)
                {
                    // Registers the return product in the process as soon as it is picked.
                    Escolher_Produto_Retorno();
                    Focar_Campo(textEdit_Quantidade_Prevista);
                }
            };

            caltarixFiltro_Produto_Retorno.CALTARIX_Controle_CALTARIXPersistencia_Single.CALTARIX_Descarregou += (s, e) =>
            {
                // Clearing the lookup passes a null key to Definir_Produto_Retorno.
                if (!myCarregando) Escolher_Produto_Retorno();
            };

            // Only movement types that generate an invoice are offered, and the "all" option is
            // disabled, so one specific type must be picked.
            caltarixFiltro_Movimento_Saida.CALTARIX_Permitir_Opcao_Todos = false;
            caltarixFiltro_Movimento_Saida.CALTARIX_Filtros.Tipo = Manutencao_Tipos_Movimento_Filtro.eMV_Tipo.Saida;
            caltarixFiltro_Movimento_Saida.CALTARIX_Filtros.Gera_Nota = Manutencao_Tipos_Movimento_Filtro.eMV_Boolean.Sim;

            // The entry lookup gets the same restrictions as the exit lookup, but offers Entrada
            // types.
            caltarixFiltro_Movimento_Entrada.CALTARIX_Permitir_Opcao_Todos = false;
            caltarixFiltro_Movimento_Entrada.CALTARIX_Filtros.Tipo = Manutencao_Tipos_Movimento_Filtro.eMV_Tipo.Entrada;
            caltarixFiltro_Movimento_Entrada.CALTARIX_Filtros.Gera_Nota = Manutencao_Tipos_Movimento_Filtro.eMV_Boolean.Sim;

            // Display-only fields: filled from the process and skipped by Tab.
            foreach (var item in new[] { textEdit_Numero, textEdit_Status, textEdit_Remessa, textEdit_Retorno, textEdit_Peso_Total, textEdit_Custo_Total, textEdit_Custo_Unitario_Previsto, textEdit_Quantidade_Retornada, textEdit_Quantidade_Cancelada, textEdit_Custo_Unitario_Real, textEdit_Usuario_Retorno, textEdit_Observacao })
            {
                item.Properties.ReadOnly = true;
                item.TabStop = false;
            }

            // Number and status use a bold font one point larger than the control's own; a control
            // using 8.25 therefore shows them at 9.25. Both the normal and the read-only
            // appearance are set because these fields are read-only.
            foreach (var item in new[] { textEdit_Numero, textEdit_Status })
                item.Properties.Appearance.Font = item.Properties.AppearanceReadOnly.Font = new Font(item.Font.FontFamily, item.Font.Size + 1f, FontStyle.Bold);
        }

        /// <summary>
        /// Adds the two transition buttons to the standard button panel, at positions 1 and 2 to
        /// the left of the confirmation button, and wires them to Salvar_e_Enviar and
        /// Enviar_e_Retornar.
        /// </summary>
        private void Criar_Botoes_Extras()
        {
            var objPanelControl = this.CALTARIX_Pegar_Panel_Botoes();
            var objSimpleButton = this.CALTARIX_Pegar_Botao_Confirmacao();
            // Without the standard button panel the extra buttons are not created and stay null;
            // Ajustar_Estado checks for that.
            if (objPanelControl == null || objSimpleButton == null) return;

            this.mySimpleButton_Salvar_Enviar = _Criar_Botao(
                objPanelControl,
                objSimpleButton,
                "Salvar e Enviar",
                "simpleButton_Salvar_Enviar",
                1);

            this.mySimpleButton_Salvar_Enviar.ImageOptions.Image = Icones_16.Seta_Direita;
            this.mySimpleButton_Salvar_Enviar.Click += (sender, e) => Salvar_e_Enviar();

            // Position 2 puts this button furthest left, past the save-and-dispatch button.
            this.mySimpleButton_Enviar_Retornar = _Criar_Botao(
                objPanelControl,
                objSimpleButton,
                "Enviar e Retornar",
                "simpleButton_Enviar_Retornar",
                2);

            this.mySimpleButton_Enviar_Retornar.ImageOptions.Image = Icones_16.Transferir_1;
            this.mySimpleButton_Enviar_Retornar.Click += (sender, e) => Enviar_e_Retornar();
        }

        /// <summary>
        /// Builds one extra button with the reference button's height and top, offset to its left
        /// by the position index. The caller sets the image and the click handler.
        /// </summary>
        private SimpleButton _Criar_Botao(PanelControl panelControl_Botoes, SimpleButton simpleButton_Referencia, String sTexto, String sNome, Int32 iPosicao)
        {
            var objSimpleButton = new SimpleButton();
            objSimpleButton.Name = sNome;
            objSimpleButton.Text = sTexto;
            // Anchored bottom-right like the confirmation button, so it keeps the same offset from
            // it when the form is resized.
            objSimpleButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            objSimpleButton.Size = new Size(130, simpleButton_Referencia.Height);
            // Each extra button sits 136 px further left of the confirm button: 130 px width plus
            // a 6 px gap. For position 2 the left edge is the reference left minus 272.
            objSimpleButton.Location = new Point(simpleButton_Referencia.Left - iPosicao * 136, simpleButton_Referencia.Top);
            // Tab order follows the position index after the confirm button.
            objSimpleButton.TabIndex = simpleButton_Referencia.TabIndex + iPosicao;
            // Added to the standard panel, so it moves and shows with the other buttons there.
            panelControl_Botoes.Controls.Add(objSimpleButton);

            return objSimpleButton;
        }

        private void Ajustar_Grid(GridView objGridView)
        {
            // Applies the shared CALTARIX grid layout: editable, with footer, zebra rows and row
            // indicator, and with no group panel, auto-filter, search panel or selection
            // checkboxes.
            objGridView.CALTARIX_Ajustar_UI(
                new ExtGridView.GridView_Atributos()
                {
                    Editavel = DefaultBoolean.True,
                    Quebrar_Linha_Header = DefaultBoolean.True,
                    Quebrar_Linha_Row = false,
                    Exibir_Auto_Filtro = DefaultBoolean.False,
                    Exibir_Indicador_Registro = DefaultBoolean.True,
                    Exibir_Linhas_Horizontais = DefaultBoolean.True,
                    Exibir_Linhas_Verticais = DefaultBoolean.False,
                    Exibir_Linhas_Zebradas = DefaultBoolean.True,
                    Exibir_Rodape = DefaultBoolean.True,
                    Exibir_Painel_Agrupamento = DefaultBoolean.False,
                    Exibir_Checkbox_Selecao = false,
                    Exibir_Foco_Na_Selecao = true,
                    Exibir_Painel_Busca = false
                }
            );

            // Only quantity and unit cost can be edited; the total columns are derived from them.
            objGridView.CALTARIX_Definir_Campos_Editaveis("Quantidade", "Custo_Unitario");

            foreach (GridColumn objGridColumn in objGridView.Columns)
            {
                // Only numeric columns are right aligned, header and cells alike.
                if (objGridColumn.DisplayFormat.FormatType != FormatType.Numeric) continue;

                objGridColumn.AppearanceHeader.Options.UseTextOptions = true;
                objGridColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Far;
                objGridColumn.AppearanceCell.Options.UseTextOptions = true;
                objGridColumn.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
            }
        }

        /// <summary>
        /// Colours the status text by process state, using skin colours so the colour follows the
        /// active theme. States not listed get Color.Empty, which leaves the default colour.
        /// </summary>
        private void Destacar_Status()
        {
            Color objCor;

            switch (myProcesso.Status)
            {
                case clsIndustrializacao.eStatus.Envio_Pendente:
                    objCor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Warning;
                    break;
                case clsIndustrializacao.eStatus.Retorno_Pendente:
                    objCor = DevExpress.LookAndFeel.DXSkinColors.ForeColors.Question;
                    break;
                case clsIndustrializacao.eStatus.Concluido:
                    objCor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Success;
                    break;
                case clsIndustrializacao.eStatus.Cancelado:
                    objCor = DevExpress.LookAndFeel.DXSkinColors.ForeColors.Critical;
                    break;
                default:
                    objCor = Color.Empty;
                    break;
            }

            // Both appearances are set because the status box is read-only, and the read-only
            // appearance is the one drawn.
            textEdit_Status.Properties.Appearance.ForeColor = objCor;
            textEdit_Status.Properties.AppearanceReadOnly.ForeColor = objCor;
        }

        #endregion

        #region Carregamento da tela

        /// <summary>
        /// Loads the process and fills the screen, then applies totals and edit state. Any failure
        /// is reported, and the form stays open with whatever was filled.
        /// </summary>
        private void Carregar()
        {
            // Declared outside the try so the finally block can close it whether or not loading
            // succeeded.
            ConexaoSqlClient objConexao = null;

            try
            {
                // The busy indicator is dismissed in the catch before the error is shown, and
                // again in the finally for the success path.
                Trabalho.Iniciar(true);

                // While this flag is set, the event handlers wired in Inicializar_Componentes do
                // nothing. Filling the lookups and the planned quantity therefore does not re-run
                // Definir_Produto_Retorno, move the focus or recompute totals mid-load.
                myCarregando = true;

                objConexao = new ConexaoSqlClient(Logon.String_Conexao);
                myProcesso.Conexao = objConexao;
                // Uses the current branch's default warehouse; empty when no branch is set.
                myProcesso.Almoxarifado_ID = Logon.Filial_Atual?.Almoxarifado_Padrao_ID ?? string.Empty;

                // The movement lookups load their lists with this connection before Preencher_Tela
                // selects the stored entries in them.
                caltarixFiltro_Movimento_Saida.CALTARIX_Carregar(objConexao, false);
                caltarixFiltro_Movimento_Entrada.CALTARIX_Carregar(objConexao, false);

                // Sem ID, abre um processo novo
                var objErro = string.IsNullOrWhiteSpace(myID_Inicial) ? myProcesso.Novo() : myProcesso.Carregar(myID_Inicial);
                // Novo and Carregar return the error instead of throwing; it is rethrown here so
                // one catch handles every load failure.
                if (objErro != null) throw objErro;

                // Abertura a partir do pedido de venda: carrega os produtos remetidos e o produto que retorna
                if (myRemessa_Pedidos != null)
                {
                    // Each remittance line supplies the product key and quantity, which are added
                    // as sent items of the new process.
                    foreach (var objItem in myRemessa_Pedidos.Itens)
                    {
                        // Stops at the first line that fails; lines already added stay in the
                        // process and the screen still opens.
                        objErro = myProcesso.Adicionar_Item_Enviado(objItem.Produto_C_ID, objItem.Quantidade);
                        if (objErro != null) throw objErro;
                    }

                    objErro = myProcesso.Definir_Produto_Retorno(myRemessa_Pedidos.Produto_Retorno_ID);
                    if (objErro != null) throw objErro;

                    // Set after the return product so both reach the screen in Preencher_Tela.
                    myProcesso.Quantidade_Prevista = myRemessa_Pedidos.Quantidade_Prevista;
                }

                // Reuses the still-open load connection to fetch the supplier and the return
                // product for the lookups.
                Preencher_Tela(objConexao);
            }
            catch (Exception ex)
            {
                // Dismissed before the error dialog, so the dialog is not shown under the busy
                // indicator.
                Trabalho.Descansar();
                Erros.Processar_Erro(ex, null);
            }
            finally
            {
                // The connection is attached only for the duration of this load. It is detached
                // even when loading fails, so later operations never reuse it; each one opens its
                // own through _Executar.
                myProcesso.Conexao = null;
                myCarregando = false;

                Trabalho.Descansar();

                // Closed only when it is still open; a connection that never opened is simply
                // dropped.
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();
            }

            // Runs after the finally block, so it also runs when loading failed. It reads the
            // planned quantity back from the text box, so it must come after Preencher_Tela has
            // filled that box.
            Atualizar_Totais();
            Ajustar_Estado();
        }

        /// <summary>
        /// Copies every header, return and result value from the process into the controls. It runs
        /// with myCarregando set, so assigning the lookups and the planned quantity does not fire
        /// their handlers.
        /// </summary>
        private void Preencher_Tela(ConexaoSqlClient objConexao)
        {
            // A new process has no number yet, so a placeholder is shown instead.
            textEdit_Numero.Text = myProcesso.Eh_Novo ? "(novo)" : myProcesso.Numero;
            textEdit_Status.Text = clsIndustrializacao.Texto_Status(myProcesso.Status);
            Destacar_Status();

            dateEdit_Emissao.DateTime = myProcesso.Emissao;
            // Dates show day, month, year, hours and minutes; a process not yet dispatched or
            // returned leaves these boxes blank.
            textEdit_Remessa.Text = myProcesso.Data_Remessa.HasValue ? myProcesso.Data_Remessa.Value.ToString("dd/MM/yyyy HH:mm") : string.Empty;
            textEdit_Retorno.Text = myProcesso.Data_Retorno.HasValue ? myProcesso.Data_Retorno.Value.ToString("dd/MM/yyyy HH:mm") : string.Empty;

            // The supplier is loaded by its ID. If that load fails, the lookup keeps whatever
            // value it had before.
            if (!string.IsNullOrWhiteSpace(myProcesso.Fornecedor_ID))
            {
                var objFornecedor = new clsFornecedor(Sessao.Sessao_Atual, objConexao);
                objFornecedor.ID = myProcesso.Fornecedor_ID;
                if (objFornecedor.Carregar()) caltarixFiltro_Fornecedor.CALTARIX_Fornecedor = objFornecedor;
            }
            else
            {
                caltarixFiltro_Fornecedor.CALTARIX_Fornecedor = null;
            }

            // Builds a movement type holding only its key, so the lookup can select the matching
            // entry already loaded.
            caltarixFiltro_Movimento_Saida.CALTARIX_Tipo_Movimento = string.IsNullOrWhiteSpace(myProcesso.Movimento_Saida_ID) ? null : new clsTipo_Movimento((clsSessao)null) { Pkey = myProcesso.Movimento_Saida_ID };
            caltarixFiltro_Movimento_Entrada.CALTARIX_Tipo_Movimento = string.IsNullOrWhiteSpace(myProcesso.Movimento_Entrada_ID) ? null : new clsTipo_Movimento((clsSessao)null) { Pkey = myProcesso.Movimento_Entrada_ID };

            // Same rule as the supplier: the product is loaded by key, and a failed load leaves
            // the lookup unchanged.
            if (!string.IsNullOrWhiteSpace(myProcesso.Produto_Retorno_ID))
            {
                var objProduto = new clsProduto(Sessao.Sessao_Atual, objConexao);
                objProduto.Pkey = myProcesso.Produto_Retorno_ID;
                if (objProduto.Carregar()) caltarixFiltro_Produto_Retorno.CALTARIX_Produto = objProduto;
            }
            else
            {
                caltarixFiltro_Produto_Retorno.CALTARIX_Produto = null;
            }

            // Setting this box raises EditValueChanged, which myCarregando suppresses; the totals
            // are recomputed once, at the end of Carregar.
            textEdit_Quantidade_Prevista.EditValue = myProcesso.Quantidade_Prevista;

            // The result fields are shown only for a concluded process; otherwise they stay blank.
            textEdit_Quantidade_Retornada.Text = myProcesso.Status == clsIndustrializacao.eStatus.Concluido ? myProcesso.Quantidade_Retornada.ToString("N3") : string.Empty;
            textEdit_Quantidade_Cancelada.Text = myProcesso.Status == clsIndustrializacao.eStatus.Concluido ? myProcesso.Quantidade_Cancelada.ToString("N3") : string.Empty;
            textEdit_Custo_Unitario_Real.Text = myProcesso.Status == clsIndustrializacao.eStatus.Concluido ? myProcesso.Custo_Unitario_Real.ToString("N4") : string.Empty;
            textEdit_Usuario_Retorno.Text = myProcesso.Usuario_Retorno;
            textEdit_Observacao.Text = myProcesso.Observacao;

            // The bound lists may have gained lines during the load, so both grids are told to
            // reread them.
            gridControl_Itens.RefreshDataSource();
            gridControl_Servicos.RefreshDataSource();
        }

        /// <summary>
        /// Applies the process's edit permission to the whole screen and sets the title. It is
        /// called after loading, whether or not loading succeeded.
        /// </summary>
        private void Ajustar_Estado()
        {
            // Permite_Edicao decides whether every input, add panel, grid edit and action button
            // is available.
            var bPermiteEdicao = myProcesso.Permite_Edicao;

            // A new process has no number, so the title uses a fixed text; otherwise it shows the
            // number and the status text.
            this.Text = myProcesso.Eh_Novo
                ? "Processo de Industrialização - Novo"
                : "Processo de Industrialização " + myProcesso.Numero + " - " + clsIndustrializacao.Texto_Status(myProcesso.Status);

            dateEdit_Emissao.Properties.ReadOnly = !bPermiteEdicao;
            dateEdit_Emissao.TabStop = bPermiteEdicao;
            caltarixFiltro_Fornecedor.CALTARIX_Controle_CALTARIXPersistencia_Single.CALTARIX_ReadOnly = !bPermiteEdicao;
            caltarixFiltro_Movimento_Saida.CALTARIX_ReadOnly = !bPermiteEdicao;
            caltarixFiltro_Movimento_Entrada.CALTARIX_ReadOnly = !bPermiteEdicao;
            caltarixFiltro_Produto_Retorno.CALTARIX_ReadOnly = !bPermiteEdicao;
            textEdit_Quantidade_Prevista.Properties.ReadOnly = !bPermiteEdicao;
            textEdit_Quantidade_Prevista.TabStop = bPermiteEdicao;

            panelControl_Itens_Adicionar.Visible = bPermiteEdicao;
            panelControl_Servicos_Adicionar.Visible = bPermiteEdicao;
            gridView_Itens.OptionsBehavior.Editable = bPermiteEdicao;
            gridView_Servicos.OptionsBehavior.Editable = bPermiteEdicao;

            // The confirmation button is looked up again because no field holds it; it can be null
            // when the standard panel is missing.
            var objSimpleButton = this.CALTARIX_Pegar_Botao_Confirmacao();
            if (objSimpleButton != null) objSimpleButton.Visible = bPermiteEdicao;
            if (mySimpleButton_Salvar_Enviar != null) mySimpleButton_Salvar_Enviar.Visible = bPermiteEdicao;
            if (mySimpleButton_Enviar_Retornar != null) mySimpleButton_Enviar_Retornar.Visible = bPermiteEdicao;

            // The return result group is visible only for a concluded process.
            groupControl_Resultado.Visible = myProcesso.Status == clsIndustrializacao.eStatus.Concluido;
        }

        /// <summary>
        /// Recomputes the three header totals from the process. It is called after every grid edit,
        /// line add or removal, and planned-quantity change, and once at the end of Carregar.
        /// </summary>
        private void Atualizar_Totais()
        {
            // The text box is the source of the planned quantity. It is written into the process
            // before the totals are read so the displayed figures match what is typed.
            myProcesso.Quantidade_Prevista = textEdit_Quantidade_Prevista.CALTARIX_ToDecimal();

            // The process computes the totals; here they are only formatted, weight with three
            // decimals, total cost with two and unit cost with four.
            textEdit_Peso_Total.Text = myProcesso.Peso_Liquido_Total.ToString("N3");
            textEdit_Custo_Total.Text = myProcesso.Custo_Previsto_Total.ToString("N2");
            textEdit_Custo_Unitario_Previsto.Text = myProcesso.Custo_Unitario_Previsto.ToString("N4");
        }

        private void Focar_Campo(TextEdit objCampo)
        {
            // Does nothing for a read-only field or a form without a window handle, because
            // BeginInvoke needs a handle.
            if (objCampo.Properties.ReadOnly || !this.IsHandleCreated) return;

            // Posted to run after the current event handler returns, so the focus change happens
            // once the triggering control has finished its own handling.
            this.BeginInvoke(new Action(() =>
            {
                objCampo.Focus();
                objCampo.SelectAll();
            }));
        }

        #endregion

        #region Linhas das grades

        /// <summary>
        /// Adds a sent item from the product lookup and quantity box. The process performs all
        /// checks, and its error is shown by _Executar.
        /// </summary>
        private void Adicionar_Item()
        {
            // A cleared lookup yields a null key, and the check for it is left to
            // Adicionar_Item_Enviado.
            var objProduto = caltarixFiltro_Produto_Item.CALTARIX_Produto;
            var dQuantidade = textEdit_Item_Quantidade.CALTARIX_ToDecimal();

            // No busy indicator for a single line. On error the product and quantity stay filled
            // so the user can correct them.
            if (!_Executar(() => myProcesso.Adicionar_Item_Enviado(objProduto?.Pkey, dQuantidade), false)) return;

            caltarixFiltro_Produto_Item.Limpar();
            // Reset only after a successful add.
            textEdit_Item_Quantidade.EditValue = 0m;

            // The list changed outside the grid, so the grid is refreshed to show the new row
            // before the totals are recomputed.
            gridControl_Itens.RefreshDataSource();
            Atualizar_Totais();
            // Focus goes back to the product code box, ready for the next line.
            Focar_Campo(caltarixFiltro_Produto_Item.CALTARIX_Controle_CALTARIXPersistencia_Single.CALTARIX_Controle_TextEdit_Codigo);
        }

        /// <summary>
        /// Mirrors Adicionar_Item for services: the typed value is passed as the service cost, and
        /// the inputs are cleared only when the process accepts the line.
        /// </summary>
        private void Adicionar_Servico()
        {
            var objProduto = caltarixFiltro_Produto_Servico.CALTARIX_Produto;
            var dCusto = textEdit_Servico_Custo.CALTARIX_ToDecimal();

            // Runs without the busy indicator, like item adds; on failure the service and cost
            // stay filled for correction.
            if (!_Executar(() => myProcesso.Adicionar_Servico(objProduto?.Pkey, dCusto), false)) return;

            caltarixFiltro_Produto_Servico.Limpar();
            textEdit_Servico_Custo.EditValue = 0m;

            gridControl_Servicos.RefreshDataSource();
            Atualizar_Totais();
            Focar_Campo(caltarixFiltro_Produto_Servico.CALTARIX_Controle_CALTARIXPersistencia_Single.CALTARIX_Controle_TextEdit_Codigo);
        }

        private void Remover_Linha(GridView objGridView)
        {
            // Repeats the edit check because removal changes the bound list directly.
            if (!myProcesso.Permite_Edicao) return;
            // A negative handle means no data row is focused.
            if (objGridView.FocusedRowHandle < 0) return;

            // Deletes from the bound list itself, so the totals recomputed next already exclude
            // the row.
            objGridView.DeleteRow(objGridView.FocusedRowHandle);
            Atualizar_Totais();
        }

        /// <summary>
        /// Pushes the return product from its lookup into the process; a cleared lookup passes a
        /// null key.
        /// </summary>
        private void Escolher_Produto_Retorno()
        {
            var objProduto = caltarixFiltro_Produto_Retorno.CALTARIX_Produto;

            // Any error is already reported by _Executar, so the result is not used.
            _Executar(() => myProcesso.Definir_Produto_Retorno(objProduto?.Pkey), bTrabalho: false);
        }

        #endregion

        #region Validação, gravação e transições

        /// <summary>
        /// Copies every screen value that is not bound directly into the process. Validar runs it
        /// first, so all three actions work on what is on screen.
        /// </summary>
        private void Transferir_Campos()
        {
            // Commits any value still open in a grid cell editor to the bound lists. Without this,
            // a quantity or cost typed but not yet confirmed would be missed by validation and
            // saving.
            gridView_Itens.CloseEditor();
            gridView_Itens.UpdateCurrentRow();
            gridView_Servicos.CloseEditor();
            gridView_Servicos.UpdateCurrentRow();

            // Keeps the stored emission timestamp when the date was not changed. When the day
            // changes, the new date gets the current time of day: stored 10/03 14:20, user picks
            // 12/03 at 09:15, result 12/03 09:15. An empty editor gives DateTime.MinValue.
            myProcesso.Emissao = dateEdit_Emissao.EditValue is null
                ? DateTime.MinValue
                : (dateEdit_Emissao.DateTime.Date != myProcesso.Emissao.Date
                    ? dateEdit_Emissao.DateTime.Date.Add(DateTime.Now.TimeOfDay)
                    : myProcesso.Emissao);

            // Cleared lookups are stored as empty strings, never null.
            myProcesso.Fornecedor_ID = caltarixFiltro_Fornecedor.CALTARIX_Fornecedor?.ID ?? String.Empty;
            myProcesso.Movimento_Saida_ID = caltarixFiltro_Movimento_Saida.CALTARIX_Tipo_Movimento?.Pkey ?? String.Empty;
            myProcesso.Movimento_Entrada_ID = caltarixFiltro_Movimento_Entrada.CALTARIX_Tipo_Movimento?.Pkey ?? String.Empty;
            // Read again here even though Atualizar_Totais also writes it, so validation always
            // sees the box's current value.
            myProcesso.Quantidade_Prevista = textEdit_Quantidade_Prevista.CALTARIX_ToDecimal();
        }

        /// <summary>
        /// Returns false when the process reports a validation error; the error has already been
        /// shown by _Executar.
        /// </summary>
        private Boolean Validar()
        {
            // Must come before the process check; otherwise validation would see values from
            // before the user's last edits.
            Transferir_Campos();

            return _Executar(() => myProcesso.Validar());
        }

        /// <summary>
        /// Saves without moving stock. It closes the form only when both validation and saving
        /// succeed, and otherwise leaves it open on the error.
        /// </summary>
        private void Salvar()
        {
            // Saving stops if validation fails; nothing is written before that.
            if (!Validar()) return;
            if (!_Executar(() => myProcesso.Salvar())) return;

            // Saving alone does not move stock; stock leaves only on dispatch.
            Mensagem.Exibir_Informacao("Processo " + myProcesso.Numero + " salvo. O estoque só é movimentado no envio.");
            Fechar_OK();
        }

        /// <summary>
        /// Validates first, so the stock question is asked only for a process that passes
        /// validation. After a Yes it saves and dispatches in one process call, then closes.
        /// </summary>
        private void Salvar_e_Enviar()
        {
            if (!Validar()) return;

            var objMensagem = new System.Text.StringBuilder();
            // The count is the number of lines, not the quantity sent.
            objMensagem.AppendLine("Os " + myProcesso.Itens_Enviados.Count.ToString() + " itens remetidos saem do estoque agora, para o fornecedor " + caltarixFiltro_Fornecedor.CALTARIX_Fornecedor?.Fantasia + ".");
            objMensagem.AppendLine();
            objMensagem.Append("Confirma a remessa?");

            // Stock leaves only after the user answers Yes.
            if (Mensagem.Exibir_Pergunta_Sim_Nao(objMensagem.ToString()) != DialogResult.Yes) return;
            // A failure here leaves the form open with the user's data, and the error is shown by
            // _Executar.
            if (!_Executar(() => myProcesso.Salvar_e_Enviar())) return;

            Mensagem.Exibir_Informacao("Processo " + myProcesso.Numero + " salvo e enviado. Os itens saíram do estoque.");
            Fechar_OK();
        }

        /// <summary>
        /// Validates, then shows what leaves and what enters stock, then runs dispatch and return
        /// together, concluding the process.
        /// </summary>
        private void Enviar_e_Retornar()
        {
            if (!Validar()) return;

            var objMensagem = new System.Text.StringBuilder();
            // Example: three sent lines and a planned quantity of 100 give "Os 3 itens remetidos
            // ... entram" followed by 100 with three decimals, then the return product's unit,
            // code and description.
            objMensagem.AppendLine("Os " + myProcesso.Itens_Enviados.Count.ToString() + " itens remetidos saem do estoque e entram "
                + myProcesso.Quantidade_Prevista.ToString("N3") + " " + myProcesso.Produto_Retorno_Unidade + " de " + myProcesso.Produto_Retorno_Codigo + " - " + myProcesso.Produto_Retorno_Descricao + ".");
            // The unit cost shown is the predicted value the process currently computes, formatted
            // with four decimals.
            objMensagem.AppendLine("Custo unitário do produto que retorna: " + myProcesso.Custo_Unitario_Previsto.ToString("N4") + ".");
            // This action concludes the process with no cancelled balance.
            objMensagem.AppendLine("O processo fica concluído, sem saldo cancelado.");
            objMensagem.AppendLine();
            objMensagem.Append("Confirma o envio e o retorno?");

            if (Mensagem.Exibir_Pergunta_Sim_Nao(objMensagem.ToString()) != DialogResult.Yes) return;
            if (!_Executar(() => myProcesso.Enviar_e_Retornar())) return;

            Mensagem.Exibir_Informacao("Processo " + myProcesso.Numero + " enviado e retornado. O produto industrializado entrou no estoque.");
            Fechar_OK();
        }

        /// <summary>
        /// Used only after a successful save or transition, so OK always means the process was
        /// written.
        /// </summary>
        private void Fechar_OK()
        {
            // OK tells the caller the process was saved; the ID is then available from ID_Gravado.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Shared wrapper for process operations. The operation reports failure by returning an
        /// Exception, or null on success; thrown exceptions are handled the same way. Each call
        /// opens its own connection and always detaches it from the process at the end. With
        /// bTrabalho false no busy indicator is shown, which suits quick inline actions.
        /// </summary>
        private Boolean _Executar(Func<Exception> fOperacao, Boolean bTrabalho = true)
        {
            // Declared outside the try so the finally block can close it even when creating it or
            // running the operation throws.
            ConexaoSqlClient objConexao = null;

            try
            {
                // The indicator is dismissed in each failure branch before the error dialog, and
                // again in the finally on every path.
                if (bTrabalho) Trabalho.Iniciar(true);

                objConexao = new ConexaoSqlClient(Logon.String_Conexao);
                myProcesso.Conexao = objConexao;

                // The operation runs with the fresh connection attached, so whatever the process
                // does inside it uses this connection.
                var objErro = fOperacao();
                if (objErro != null)
                {
                    if (bTrabalho) Trabalho.Descansar();

                    Erros.Processar_Erro(objErro, null);
                    return false;
                }

                // Reaching this point means the operation returned null, which this wrapper treats
                // as success.
                return true;
            }
            catch (Exception ex)
            {
                if (bTrabalho) Trabalho.Descansar();

                Erros.Processar_Erro(ex, null);
                return false;
            }
            finally
            {
                // Also reached after the returns above, so the indicator is always dismissed when
                // it was shown.
                if (bTrabalho) Trabalho.Descansar();

                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();

                // Detached last, after closing, so no later call finds a stale connection on the
                // process.
                myProcesso.Conexao = null;
            }
        }

        #endregion

        #region Designer

        /// <summary>
        /// Disposes the designer container only on an explicit Dispose, then lets the base form
        /// dispose its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out the controls: header on top, the two grids in a vertical split
        /// filling the middle, and the return-product and result groups docked at the bottom. Grid
        /// columns bind to the line fields by FieldName, and only Quantidade and Custo_Unitario
        /// carry editors.
        /// </summary>
        private void InitializeComponent()
        {
            groupControl_Cabecalho = new GroupControl();
            labelControl_Numero = new LabelControl();
            textEdit_Numero = new TextEdit();
            labelControl_Status = new LabelControl();
            textEdit_Status = new TextEdit();
            labelControl_Emissao = new LabelControl();
            dateEdit_Emissao = new DateEdit();
            labelControl_Remessa = new LabelControl();
            textEdit_Remessa = new TextEdit();
            labelControl_Retorno = new LabelControl();
            textEdit_Retorno = new TextEdit();
            labelControl_Fornecedor = new LabelControl();
            caltarixFiltro_Fornecedor = new CALTARIXFiltro_Fornecedor_Persistencia_Single();
            labelControl_Movimento_Saida = new LabelControl();
            caltarixFiltro_Movimento_Saida = new CALTARIXFiltro_Tipo_Movimento_searchLookUpEdit();
            labelControl_Movimento_Entrada = new LabelControl();
            caltarixFiltro_Movimento_Entrada = new CALTARIXFiltro_Tipo_Movimento_searchLookUpEdit();
            splitContainerControl_Itens = new SplitContainerControl();
            groupControl_Itens = new GroupControl();
            gridControl_Itens = new GridControl();
            gridView_Itens = new GridView();
            gridColumn_Item_Codigo = new GridColumn();
            gridColumn_Item_Descricao = new GridColumn();
            gridColumn_Item_Unidade = new GridColumn();
            gridColumn_Item_Quantidade = new GridColumn();
            repositoryItemTextEdit_Item_Quantidade = new RepositoryItemTextEdit();
            gridColumn_Item_Custo_Unitario = new GridColumn();
            repositoryItemTextEdit_Item_Custo = new RepositoryItemTextEdit();
            gridColumn_Item_Custo_Total = new GridColumn();
            gridColumn_Item_Peso_Total = new GridColumn();
            panelControl_Itens_Adicionar = new PanelControl();
            labelControl_Item_Produto = new LabelControl();
            caltarixFiltro_Produto_Item = new CALTARIXFiltro_Produto_Persistencia_Single();
            labelControl_Item_Quantidade = new LabelControl();
            textEdit_Item_Quantidade = new TextEdit();
            simpleButton_Item_Adicionar = new SimpleButton();
            simpleButton_Item_Remover = new SimpleButton();
            groupControl_Servicos = new GroupControl();
            gridControl_Servicos = new GridControl();
            gridView_Servicos = new GridView();
            gridColumn_Servico_Codigo = new GridColumn();
            gridColumn_Servico_Descricao = new GridColumn();
            gridColumn_Servico_Unidade = new GridColumn();
            gridColumn_Servico_Quantidade = new GridColumn();
            repositoryItemTextEdit_Servico_Quantidade = new RepositoryItemTextEdit();
            gridColumn_Servico_Custo_Unitario = new GridColumn();
            repositoryItemTextEdit_Servico_Custo = new RepositoryItemTextEdit();
            gridColumn_Servico_Custo_Total = new GridColumn();
            panelControl_Servicos_Adicionar = new PanelControl();
            labelControl_Servico_Produto = new LabelControl();
            caltarixFiltro_Produto_Servico = new CALTARIXFiltro_Produto_Persistencia_Single();
            labelControl_Servico_Custo = new LabelControl();
            textEdit_Servico_Custo = new TextEdit();
            simpleButton_Servico_Adicionar = new SimpleButton();
            simpleButton_Servico_Remover = new SimpleButton();
            groupControl_Produto_Retorno = new GroupControl();
            labelControl_Produto_Retorno = new LabelControl();
            caltarixFiltro_Produto_Retorno = new CALTARIXFiltro_Produto_Persistencia_Single();
            labelControl_Quantidade_Prevista = new LabelControl();
            textEdit_Quantidade_Prevista = new TextEdit();
            labelControl_Peso_Total = new LabelControl();
            textEdit_Peso_Total = new TextEdit();
            labelControl_Custo_Total = new LabelControl();
            textEdit_Custo_Total = new TextEdit();
            labelControl_Custo_Unitario_Previsto = new LabelControl();
            textEdit_Custo_Unitario_Previsto = new TextEdit();
            groupControl_Resultado = new GroupControl();
            labelControl_Quantidade_Retornada = new LabelControl();
            textEdit_Quantidade_Retornada = new TextEdit();
            labelControl_Quantidade_Cancelada = new LabelControl();
            textEdit_Quantidade_Cancelada = new TextEdit();
            labelControl_Custo_Unitario_Real = new LabelControl();
            textEdit_Custo_Unitario_Real = new TextEdit();
            labelControl_Usuario_Retorno = new LabelControl();
            textEdit_Usuario_Retorno = new TextEdit();
            labelControl_Observacao = new LabelControl();
            textEdit_Observacao = new TextEdit();
            ((ISupportInitialize)groupControl_Cabecalho).BeginInit();
            groupControl_Cabecalho.SuspendLayout();
            ((ISupportInitialize)textEdit_Numero.Properties).BeginInit();
            ((ISupportInitialize)textEdit_Status.Properties).BeginInit();
            ((ISupportInitialize)dateEdit_Emissao.Properties.CalendarTimeProperties).BeginInit();
            ((ISupportInitialize)dateEdit_Emissao.Properties).BeginInit();
            ((ISupportInitialize)textEdit_Remessa.Properties).BeginInit();
            ((ISupportInitialize)textEdit_Retorno.Properties).BeginInit();
            ((ISupportInitialize)splitContainerControl_Itens).BeginInit();
            splitContainerControl_Itens.SuspendLayout();
            ((ISupportInitialize)groupControl_Itens).BeginInit();
            groupControl_Itens.SuspendLayout();
            ((ISupportInitialize)gridControl_Itens).BeginInit();
            ((ISupportInitialize)gridView_Itens).BeginInit();
            ((ISupportInitialize)repositoryItemTextEdit_Item_Quantidade).BeginInit();
            ((ISupportInitialize)repositoryItemTextEdit_Item_Custo).BeginInit();
            ((ISupportInitialize)panelControl_Itens_Adicionar).BeginInit();
            panelControl_Itens_Adicionar.SuspendLayout();
            ((ISupportInitialize)textEdit_Item_Quantidade.Properties).BeginInit();
            ((ISupportInitialize)groupControl_Servicos).BeginInit();
            groupControl_Servicos.SuspendLayout();
            ((ISupportInitialize)gridControl_Servicos).BeginInit();
            ((ISupportInitialize)gridView_Servicos).BeginInit();
            ((ISupportInitialize)repositoryItemTextEdit_Servico_Quantidade).BeginInit();
            ((ISupportInitialize)repositoryItemTextEdit_Servico_Custo).BeginInit();
            ((ISupportInitialize)panelControl_Servicos_Adicionar).BeginInit();
            panelControl_Servicos_Adicionar.SuspendLayout();
            ((ISupportInitialize)textEdit_Servico_Custo.Properties).BeginInit();
            ((ISupportInitialize)groupControl_Produto_Retorno).BeginInit();
            groupControl_Produto_Retorno.SuspendLayout();
            ((ISupportInitialize)textEdit_Quantidade_Prevista.Properties).BeginInit();
            ((ISupportInitialize)textEdit_Peso_Total.Properties).BeginInit();
            ((ISupportInitialize)textEdit_Custo_Total.Properties).BeginInit();
            ((ISupportInitialize)textEdit_Custo_Unitario_Previsto.Properties).BeginInit();
            ((ISupportInitialize)groupControl_Resultado).BeginInit();
            groupControl_Resultado.SuspendLayout();
            ((ISupportInitialize)textEdit_Quantidade_Retornada.Properties).BeginInit();
            ((ISupportInitialize)textEdit_Quantidade_Cancelada.Properties).BeginInit();
            ((ISupportInitialize)textEdit_Custo_Unitario_Real.Properties).BeginInit();
            ((ISupportInitialize)textEdit_Usuario_Retorno.Properties).BeginInit();
            ((ISupportInitialize)textEdit_Observacao.Properties).BeginInit();
            this.SuspendLayout();
            //
            // groupControl_Cabecalho
            //
            groupControl_Cabecalho.AppearanceCaption.Font = new Font("Tahoma", 8.25f, FontStyle.Bold);
            groupControl_Cabecalho.AppearanceCaption.Options.UseFont = true;
            groupControl_Cabecalho.Controls.Add(labelControl_Numero);
            groupControl_Cabecalho.Controls.Add(textEdit_Numero);
            groupControl_Cabecalho.Controls.Add(labelControl_Status);
            groupControl_Cabecalho.Controls.Add(textEdit_Status);
            groupControl_Cabecalho.Controls.Add(labelControl_Emissao);
            groupControl_Cabecalho.Controls.Add(dateEdit_Emissao);
            groupControl_Cabecalho.Controls.Add(labelControl_Remessa);
            groupControl_Cabecalho.Controls.Add(textEdit_Remessa);
            groupControl_Cabecalho.Controls.Add(labelControl_Retorno);
            groupControl_Cabecalho.Controls.Add(textEdit_Retorno);
            groupControl_Cabecalho.Controls.Add(labelControl_Fornecedor);
            groupControl_Cabecalho.Controls.Add(caltarixFiltro_Fornecedor);
            groupControl_Cabecalho.Controls.Add(labelControl_Movimento_Saida);
            groupControl_Cabecalho.Controls.Add(caltarixFiltro_Movimento_Saida);
            groupControl_Cabecalho.Controls.Add(labelControl_Movimento_Entrada);
            groupControl_Cabecalho.Controls.Add(caltarixFiltro_Movimento_Entrada);
            groupControl_Cabecalho.Dock = DockStyle.Top;
            groupControl_Cabecalho.Location = new Point(0, 0);
            groupControl_Cabecalho.Name = "groupControl_Cabecalho";
            groupControl_Cabecalho.Size = new Size(1000, 112);
            groupControl_Cabecalho.TabIndex = 0;
            groupControl_Cabecalho.Text = "Processo";
            //
            // labelControl_Numero
            //
            labelControl_Numero.Location = new Point(10, 31);
            labelControl_Numero.Name = "labelControl_Numero";
            labelControl_Numero.Size = new Size(41, 13);
            labelControl_Numero.TabIndex = 0;
            labelControl_Numero.Text = "Número:";
            //
            // textEdit_Numero
            //
            textEdit_Numero.Location = new Point(62, 28);
            textEdit_Numero.Name = "textEdit_Numero";
            textEdit_Numero.Size = new Size(100, 20);
            textEdit_Numero.TabIndex = 1;
            //
            // labelControl_Status
            //
            labelControl_Status.Location = new Point(178, 31);
            labelControl_Status.Name = "labelControl_Status";
            labelControl_Status.Size = new Size(35, 13);
            labelControl_Status.TabIndex = 2;
            labelControl_Status.Text = "Status:";
            //
            // textEdit_Status
            //
            textEdit_Status.Location = new Point(222, 28);
            textEdit_Status.Name = "textEdit_Status";
            textEdit_Status.Size = new Size(130, 20);
            textEdit_Status.TabIndex = 3;
            //
            // labelControl_Emissao
            //
            labelControl_Emissao.Location = new Point(368, 31);
            labelControl_Emissao.Name = "labelControl_Emissao";
            labelControl_Emissao.Size = new Size(43, 13);
            labelControl_Emissao.TabIndex = 4;
            labelControl_Emissao.Text = "Emissão:";
            //
            // dateEdit_Emissao
            //
            dateEdit_Emissao.EditValue = null;
            dateEdit_Emissao.Location = new Point(420, 28);
            dateEdit_Emissao.Name = "dateEdit_Emissao";
            dateEdit_Emissao.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            dateEdit_Emissao.Properties.CalendarTimeProperties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            dateEdit_Emissao.Size = new Size(110, 20);
            dateEdit_Emissao.TabIndex = 5;
            //
            // labelControl_Remessa
            //
            labelControl_Remessa.Location = new Point(546, 31);
            labelControl_Remessa.Name = "labelControl_Remessa";
            labelControl_Remessa.Size = new Size(46, 13);
            labelControl_Remessa.TabIndex = 6;
            labelControl_Remessa.Text = "Remessa:";
            //
            // textEdit_Remessa
            //
            textEdit_Remessa.Location = new Point(600, 28);
            textEdit_Remessa.Name = "textEdit_Remessa";
            textEdit_Remessa.Size = new Size(120, 20);
            textEdit_Remessa.TabIndex = 7;
            //
            // labelControl_Retorno
            //
            labelControl_Retorno.Location = new Point(736, 31);
            labelControl_Retorno.Name = "labelControl_Retorno";
            labelControl_Retorno.Size = new Size(43, 13);
            labelControl_Retorno.TabIndex = 8;
            labelControl_Retorno.Text = "Retorno:";
            //
            // textEdit_Retorno
            //
            textEdit_Retorno.Location = new Point(788, 28);
            textEdit_Retorno.Name = "textEdit_Retorno";
            textEdit_Retorno.Size = new Size(120, 20);
            textEdit_Retorno.TabIndex = 9;
            //
            // labelControl_Fornecedor
            //
            labelControl_Fornecedor.Location = new Point(10, 58);
            labelControl_Fornecedor.Name = "labelControl_Fornecedor";
            labelControl_Fornecedor.Size = new Size(59, 13);
            labelControl_Fornecedor.TabIndex = 10;
            labelControl_Fornecedor.Text = "Fornecedor:";
            //
            // caltarixFiltro_Fornecedor
            //
            caltarixFiltro_Fornecedor.CALTARIX_Fornecedor = null;
            caltarixFiltro_Fornecedor.Location = new Point(125, 55);
            caltarixFiltro_Fornecedor.Margin = new System.Windows.Forms.Padding(2);
            caltarixFiltro_Fornecedor.Name = "caltarixFiltro_Fornecedor";
            caltarixFiltro_Fornecedor.Size = new Size(595, 20);
            caltarixFiltro_Fornecedor.TabIndex = 11;
            //
            // labelControl_Movimento_Saida
            //
            labelControl_Movimento_Saida.Location = new Point(10, 85);
            labelControl_Movimento_Saida.Name = "labelControl_Movimento_Saida";
            labelControl_Movimento_Saida.Size = new Size(99, 13);
            labelControl_Movimento_Saida.TabIndex = 12;
            labelControl_Movimento_Saida.Text = "Movimento de saída:";
            //
            // caltarixFiltro_Movimento_Saida
            //
            caltarixFiltro_Movimento_Saida.CALTARIX_Opcao_Selecionada = CALTARIXFiltro_Tipo_Movimento_searchLookUpEdit.eOpcao_Selecionada.Todos;
            caltarixFiltro_Movimento_Saida.Location = new Point(125, 82);
            caltarixFiltro_Movimento_Saida.Margin = new System.Windows.Forms.Padding(2);
            caltarixFiltro_Movimento_Saida.Name = "caltarixFiltro_Movimento_Saida";
            caltarixFiltro_Movimento_Saida.Size = new Size(330, 20);
            caltarixFiltro_Movimento_Saida.TabIndex = 13;
            //
            // labelControl_Movimento_Entrada
            //
            labelControl_Movimento_Entrada.Location = new Point(470, 85);
            labelControl_Movimento_Entrada.Name = "labelControl_Movimento_Entrada";
            labelControl_Movimento_Entrada.Size = new Size(111, 13);
            labelControl_Movimento_Entrada.TabIndex = 14;
            labelControl_Movimento_Entrada.Text = "Movimento de entrada:";
            //
            // caltarixFiltro_Movimento_Entrada
            //
            caltarixFiltro_Movimento_Entrada.CALTARIX_Opcao_Selecionada = CALTARIXFiltro_Tipo_Movimento_searchLookUpEdit.eOpcao_Selecionada.Todos;
            caltarixFiltro_Movimento_Entrada.Location = new Point(590, 82);
            caltarixFiltro_Movimento_Entrada.Margin = new System.Windows.Forms.Padding(2);
            caltarixFiltro_Movimento_Entrada.Name = "caltarixFiltro_Movimento_Entrada";
            caltarixFiltro_Movimento_Entrada.Size = new Size(330, 20);
            caltarixFiltro_Movimento_Entrada.TabIndex = 15;
            //
            // splitContainerControl_Itens
            //
            splitContainerControl_Itens.Dock = DockStyle.Fill;
            splitContainerControl_Itens.Horizontal = false;
            splitContainerControl_Itens.Location = new Point(0, 112);
            splitContainerControl_Itens.Name = "splitContainerControl_Itens";
            splitContainerControl_Itens.Panel1.Controls.Add(groupControl_Itens);
            splitContainerControl_Itens.Panel1.Text = "Panel1";
            splitContainerControl_Itens.Panel2.Controls.Add(groupControl_Servicos);
            splitContainerControl_Itens.Panel2.Text = "Panel2";
            splitContainerControl_Itens.Size = new Size(1000, 360);
            splitContainerControl_Itens.SplitterPosition = 220;
            splitContainerControl_Itens.TabIndex = 1;
            splitContainerControl_Itens.Text = "splitContainerControl_Itens";
            //
            // groupControl_Itens
            //
            groupControl_Itens.AppearanceCaption.Font = new Font("Tahoma", 8.25f, FontStyle.Bold);
            groupControl_Itens.AppearanceCaption.Options.UseFont = true;
            groupControl_Itens.Controls.Add(gridControl_Itens);
            groupControl_Itens.Controls.Add(panelControl_Itens_Adicionar);
            groupControl_Itens.Dock = DockStyle.Fill;
            groupControl_Itens.Location = new Point(0, 0);
            groupControl_Itens.Name = "groupControl_Itens";
            groupControl_Itens.Size = new Size(1000, 220);
            groupControl_Itens.TabIndex = 0;
            groupControl_Itens.Text = "Itens Remetidos ao Fornecedor";
            //
            // gridControl_Itens
            //
            gridControl_Itens.Dock = DockStyle.Fill;
            gridControl_Itens.Location = new Point(2, 57);
            gridControl_Itens.MainView = gridView_Itens;
            gridControl_Itens.Name = "gridControl_Itens";
            gridControl_Itens.RepositoryItems.AddRange(new RepositoryItem[] { repositoryItemTextEdit_Item_Quantidade, repositoryItemTextEdit_Item_Custo });
            gridControl_Itens.Size = new Size(996, 161);
            gridControl_Itens.TabIndex = 1;
            gridControl_Itens.ViewCollection.AddRange(new BaseView[] { gridView_Itens });
            //
            // gridView_Itens
            //
            gridView_Itens.Columns.AddRange(new GridColumn[] { gridColumn_Item_Codigo, gridColumn_Item_Descricao, gridColumn_Item_Unidade, gridColumn_Item_Quantidade, gridColumn_Item_Custo_Unitario, gridColumn_Item_Custo_Total, gridColumn_Item_Peso_Total });
            gridView_Itens.GridControl = gridControl_Itens;
            gridView_Itens.Name = "gridView_Itens";
            gridView_Itens.OptionsView.ShowFooter = true;
            gridView_Itens.OptionsView.ShowGroupPanel = false;
            //
            // gridColumn_Item_Codigo
            //
            gridColumn_Item_Codigo.Caption = "Código";
            gridColumn_Item_Codigo.FieldName = "Codigo";
            gridColumn_Item_Codigo.Name = "gridColumn_Item_Codigo";
            gridColumn_Item_Codigo.Summary.AddRange(new GridSummaryItem[] { new GridColumnSummaryItem(SummaryItemType.Count, "Codigo", "{0:N0}") });
            gridColumn_Item_Codigo.Visible = true;
            gridColumn_Item_Codigo.VisibleIndex = 0;
            gridColumn_Item_Codigo.Width = 80;
            //
            // gridColumn_Item_Descricao
            //
            gridColumn_Item_Descricao.Caption = "Descrição";
            gridColumn_Item_Descricao.FieldName = "Descricao";
            gridColumn_Item_Descricao.Name = "gridColumn_Item_Descricao";
            gridColumn_Item_Descricao.Visible = true;
            gridColumn_Item_Descricao.VisibleIndex = 1;
            gridColumn_Item_Descricao.Width = 380;
            //
            // gridColumn_Item_Unidade
            //
            gridColumn_Item_Unidade.Caption = "Un";
            gridColumn_Item_Unidade.FieldName = "Unidade";
            gridColumn_Item_Unidade.Name = "gridColumn_Item_Unidade";
            gridColumn_Item_Unidade.Visible = true;
            gridColumn_Item_Unidade.VisibleIndex = 2;
            gridColumn_Item_Unidade.Width = 40;
            //
            // gridColumn_Item_Quantidade
            //
            gridColumn_Item_Quantidade.Caption = "Qtde";
            gridColumn_Item_Quantidade.ColumnEdit = repositoryItemTextEdit_Item_Quantidade;
            gridColumn_Item_Quantidade.DisplayFormat.FormatString = "N3";
            gridColumn_Item_Quantidade.DisplayFormat.FormatType = FormatType.Numeric;
            gridColumn_Item_Quantidade.FieldName = "Quantidade";
            gridColumn_Item_Quantidade.Name = "gridColumn_Item_Quantidade";
            gridColumn_Item_Quantidade.Visible = true;
            gridColumn_Item_Quantidade.VisibleIndex = 3;
            gridColumn_Item_Quantidade.Width = 90;
            //
            // repositoryItemTextEdit_Item_Quantidade
            //
            repositoryItemTextEdit_Item_Quantidade.AutoHeight = false;
            repositoryItemTextEdit_Item_Quantidade.Name = "repositoryItemTextEdit_Item_Quantidade";
            //
            // gridColumn_Item_Custo_Unitario
            //
            gridColumn_Item_Custo_Unitario.Caption = "Custo Unitário";
            gridColumn_Item_Custo_Unitario.ColumnEdit = repositoryItemTextEdit_Item_Custo;
            gridColumn_Item_Custo_Unitario.DisplayFormat.FormatString = "N4";
            gridColumn_Item_Custo_Unitario.DisplayFormat.FormatType = FormatType.Numeric;
            gridColumn_Item_Custo_Unitario.FieldName = "Custo_Unitario";
            gridColumn_Item_Custo_Unitario.Name = "gridColumn_Item_Custo_Unitario";
            gridColumn_Item_Custo_Unitario.Visible = true;
            gridColumn_Item_Custo_Unitario.VisibleIndex = 4;
            gridColumn_Item_Custo_Unitario.Width = 100;
            //
            // repositoryItemTextEdit_Item_Custo
            //
            repositoryItemTextEdit_Item_Custo.AutoHeight = false;
            repositoryItemTextEdit_Item_Custo.Name = "repositoryItemTextEdit_Item_Custo";
            //
            // gridColumn_Item_Custo_Total
            //
            gridColumn_Item_Custo_Total.Caption = "Custo Total";
            gridColumn_Item_Custo_Total.DisplayFormat.FormatString = "{0:C2}";
            gridColumn_Item_Custo_Total.DisplayFormat.FormatType = FormatType.Numeric;
            gridColumn_Item_Custo_Total.FieldName = "Custo_Total";
            gridColumn_Item_Custo_Total.Name = "gridColumn_Item_Custo_Total";
            gridColumn_Item_Custo_Total.OptionsColumn.AllowEdit = false;
            gridColumn_Item_Custo_Total.Summary.AddRange(new GridSummaryItem[] { new GridColumnSummaryItem(SummaryItemType.Sum, "Custo_Total", "{0:C2}") });
            gridColumn_Item_Custo_Total.Visible = true;
            gridColumn_Item_Custo_Total.VisibleIndex = 5;
            gridColumn_Item_Custo_Total.Width = 110;
            //
            // gridColumn_Item_Peso_Total
            //
            gridColumn_Item_Peso_Total.Caption = "Peso Líquido Total";
            gridColumn_Item_Peso_Total.DisplayFormat.FormatString = "{0:N3}";
            gridColumn_Item_Peso_Total.DisplayFormat.FormatType = FormatType.Numeric;
            gridColumn_Item_Peso_Total.FieldName = "Peso_Liquido_Total";
            gridColumn_Item_Peso_Total.Name = "gridColumn_Item_Peso_Total";
            gridColumn_Item_Peso_Total.OptionsColumn.AllowEdit = false;
            gridColumn_Item_Peso_Total.Summary.AddRange(new GridSummaryItem[] { new GridColumnSummaryItem(SummaryItemType.Sum, "Peso_Liquido_Total", "{0:N3}") });
            gridColumn_Item_Peso_Total.Visible = true;
            gridColumn_Item_Peso_Total.VisibleIndex = 6;
            gridColumn_Item_Peso_Total.Width = 115;
            //
            // panelControl_Itens_Adicionar
            //
            panelControl_Itens_Adicionar.BorderStyle = BorderStyles.NoBorder;
            panelControl_Itens_Adicionar.Controls.Add(labelControl_Item_Produto);
            panelControl_Itens_Adicionar.Controls.Add(caltarixFiltro_Produto_Item);
            panelControl_Itens_Adicionar.Controls.Add(labelControl_Item_Quantidade);
            panelControl_Itens_Adicionar.Controls.Add(textEdit_Item_Quantidade);
            panelControl_Itens_Adicionar.Controls.Add(simpleButton_Item_Adicionar);
            panelControl_Itens_Adicionar.Controls.Add(simpleButton_Item_Remover);
            panelControl_Itens_Adicionar.Dock = DockStyle.Top;
            panelControl_Itens_Adicionar.Location = new Point(2, 23);
            panelControl_Itens_Adicionar.Name = "panelControl_Itens_Adicionar";
            panelControl_Itens_Adicionar.Size = new Size(996, 34);
            panelControl_Itens_Adicionar.TabIndex = 0;
            //
            // labelControl_Item_Produto
            //
            labelControl_Item_Produto.Location = new Point(8, 10);
            labelControl_Item_Produto.Name = "labelControl_Item_Produto";
            labelControl_Item_Produto.Size = new Size(42, 13);
            labelControl_Item_Produto.TabIndex = 0;
            labelControl_Item_Produto.Text = "Produto:";
            //
            // caltarixFiltro_Produto_Item
            //
            caltarixFiltro_Produto_Item.CALTARIX_Produto = null;
            caltarixFiltro_Produto_Item.CALTARIX_ReadOnly = false;
            caltarixFiltro_Produto_Item.Location = new Point(60, 7);
            caltarixFiltro_Produto_Item.Name = "caltarixFiltro_Produto_Item";
            caltarixFiltro_Produto_Item.Size = new Size(520, 21);
            caltarixFiltro_Produto_Item.TabIndex = 1;
            //
            // labelControl_Item_Quantidade
            //
            labelControl_Item_Quantidade.Location = new Point(592, 10);
            labelControl_Item_Quantidade.Name = "labelControl_Item_Quantidade";
            labelControl_Item_Quantidade.Size = new Size(28, 13);
            labelControl_Item_Quantidade.TabIndex = 2;
            labelControl_Item_Quantidade.Text = "Qtde:";
            //
            // textEdit_Item_Quantidade
            //
            textEdit_Item_Quantidade.Location = new Point(628, 7);
            textEdit_Item_Quantidade.Name = "textEdit_Item_Quantidade";
            textEdit_Item_Quantidade.Size = new Size(100, 20);
            textEdit_Item_Quantidade.TabIndex = 3;
            //
            // simpleButton_Item_Adicionar
            //
            simpleButton_Item_Adicionar.Location = new Point(740, 5);
            simpleButton_Item_Adicionar.Name = "simpleButton_Item_Adicionar";
            simpleButton_Item_Adicionar.Size = new Size(90, 24);
            simpleButton_Item_Adicionar.TabIndex = 4;
            simpleButton_Item_Adicionar.Text = "Adicionar";
            //
            // simpleButton_Item_Remover
            //
            simpleButton_Item_Remover.Location = new Point(836, 5);
            simpleButton_Item_Remover.Name = "simpleButton_Item_Remover";
            simpleButton_Item_Remover.Size = new Size(90, 24);
            simpleButton_Item_Remover.TabIndex = 5;
            simpleButton_Item_Remover.Text = "Remover";
            //
            // groupControl_Servicos
            //
            groupControl_Servicos.AppearanceCaption.Font = new Font("Tahoma", 8.25f, FontStyle.Bold);
            groupControl_Servicos.AppearanceCaption.Options.UseFont = true;
            groupControl_Servicos.Controls.Add(gridControl_Servicos);
            groupControl_Servicos.Controls.Add(panelControl_Servicos_Adicionar);
            groupControl_Servicos.Dock = DockStyle.Fill;
            groupControl_Servicos.Location = new Point(0, 0);
            groupControl_Servicos.Name = "groupControl_Servicos";
            groupControl_Servicos.Size = new Size(1000, 130);
            groupControl_Servicos.TabIndex = 0;
            groupControl_Servicos.Text = "Serviços Cobrados pelo Fornecedor";
            //
            // gridControl_Servicos
            //
            gridControl_Servicos.Dock = DockStyle.Fill;
            gridControl_Servicos.Location = new Point(2, 57);
            gridControl_Servicos.MainView = gridView_Servicos;
            gridControl_Servicos.Name = "gridControl_Servicos";
            gridControl_Servicos.RepositoryItems.AddRange(new RepositoryItem[] { repositoryItemTextEdit_Servico_Quantidade, repositoryItemTextEdit_Servico_Custo });
            gridControl_Servicos.Size = new Size(996, 71);
            gridControl_Servicos.TabIndex = 1;
            gridControl_Servicos.ViewCollection.AddRange(new BaseView[] { gridView_Servicos });
            //
            // gridView_Servicos
            //
            gridView_Servicos.Columns.AddRange(new GridColumn[] { gridColumn_Servico_Codigo, gridColumn_Servico_Descricao, gridColumn_Servico_Unidade, gridColumn_Servico_Quantidade, gridColumn_Servico_Custo_Unitario, gridColumn_Servico_Custo_Total });
            gridView_Servicos.GridControl = gridControl_Servicos;
            gridView_Servicos.Name = "gridView_Servicos";
            gridView_Servicos.OptionsView.ShowFooter = true;
            gridView_Servicos.OptionsView.ShowGroupPanel = false;
            //
            // gridColumn_Servico_Codigo
            //
            gridColumn_Servico_Codigo.Caption = "Código";
            gridColumn_Servico_Codigo.FieldName = "Codigo";
            gridColumn_Servico_Codigo.Name = "gridColumn_Servico_Codigo";
            gridColumn_Servico_Codigo.Visible = true;
            gridColumn_Servico_Codigo.VisibleIndex = 0;
            gridColumn_Servico_Codigo.Width = 80;
            //
            // gridColumn_Servico_Descricao
            //
            gridColumn_Servico_Descricao.Caption = "Serviço";
            gridColumn_Servico_Descricao.FieldName = "Descricao";
            gridColumn_Servico_Descricao.Name = "gridColumn_Servico_Descricao";
            gridColumn_Servico_Descricao.Visible = true;
            gridColumn_Servico_Descricao.VisibleIndex = 1;
            gridColumn_Servico_Descricao.Width = 380;
            //
            // gridColumn_Servico_Unidade
            //
            gridColumn_Servico_Unidade.Caption = "Un";
            gridColumn_Servico_Unidade.FieldName = "Unidade";
            gridColumn_Servico_Unidade.Name = "gridColumn_Servico_Unidade";
            gridColumn_Servico_Unidade.Visible = true;
            gridColumn_Servico_Unidade.VisibleIndex = 2;
            gridColumn_Servico_Unidade.Width = 40;
            //
            // gridColumn_Servico_Quantidade
            //
            gridColumn_Servico_Quantidade.Caption = "Qtde";
            gridColumn_Servico_Quantidade.ColumnEdit = repositoryItemTextEdit_Servico_Quantidade;
            gridColumn_Servico_Quantidade.DisplayFormat.FormatString = "N3";
            gridColumn_Servico_Quantidade.DisplayFormat.FormatType = FormatType.Numeric;
            gridColumn_Servico_Quantidade.FieldName = "Quantidade";
            gridColumn_Servico_Quantidade.Name = "gridColumn_Servico_Quantidade";
            gridColumn_Servico_Quantidade.Visible = true;
            gridColumn_Servico_Quantidade.VisibleIndex = 3;
            gridColumn_Servico_Quantidade.Width = 90;
            //
            // repositoryItemTextEdit_Servico_Quantidade
            //
            repositoryItemTextEdit_Servico_Quantidade.AutoHeight = false;
            repositoryItemTextEdit_Servico_Quantidade.Name = "repositoryItemTextEdit_Servico_Quantidade";
            //
            // gridColumn_Servico_Custo_Unitario
            //
            gridColumn_Servico_Custo_Unitario.Caption = "Custo Unitário";
            gridColumn_Servico_Custo_Unitario.ColumnEdit = repositoryItemTextEdit_Servico_Custo;
            gridColumn_Servico_Custo_Unitario.DisplayFormat.FormatString = "N4";
            gridColumn_Servico_Custo_Unitario.DisplayFormat.FormatType = FormatType.Numeric;
            gridColumn_Servico_Custo_Unitario.FieldName = "Custo_Unitario";
            gridColumn_Servico_Custo_Unitario.Name = "gridColumn_Servico_Custo_Unitario";
            gridColumn_Servico_Custo_Unitario.Visible = true;
            gridColumn_Servico_Custo_Unitario.VisibleIndex = 4;
            gridColumn_Servico_Custo_Unitario.Width = 100;
            //
            // repositoryItemTextEdit_Servico_Custo
            //
            repositoryItemTextEdit_Servico_Custo.AutoHeight = false;
            repositoryItemTextEdit_Servico_Custo.Name = "repositoryItemTextEdit_Servico_Custo";
            //
            // gridColumn_Servico_Custo_Total
            //
            gridColumn_Servico_Custo_Total.Caption = "Custo Total";
            gridColumn_Servico_Custo_Total.DisplayFormat.FormatString = "{0:C2}";
            gridColumn_Servico_Custo_Total.DisplayFormat.FormatType = FormatType.Numeric;
            gridColumn_Servico_Custo_Total.FieldName = "Custo_Total";
            gridColumn_Servico_Custo_Total.Name = "gridColumn_Servico_Custo_Total";
            gridColumn_Servico_Custo_Total.OptionsColumn.AllowEdit = false;
            gridColumn_Servico_Custo_Total.Summary.AddRange(new GridSummaryItem[] { new GridColumnSummaryItem(SummaryItemType.Sum, "Custo_Total", "{0:C2}") });
            gridColumn_Servico_Custo_Total.Visible = true;
            gridColumn_Servico_Custo_Total.VisibleIndex = 5;
            gridColumn_Servico_Custo_Total.Width = 110;
            //
            // panelControl_Servicos_Adicionar
            //
            panelControl_Servicos_Adicionar.BorderStyle = BorderStyles.NoBorder;
            panelControl_Servicos_Adicionar.Controls.Add(labelControl_Servico_Produto);
            panelControl_Servicos_Adicionar.Controls.Add(caltarixFiltro_Produto_Servico);
            panelControl_Servicos_Adicionar.Controls.Add(labelControl_Servico_Custo);
            panelControl_Servicos_Adicionar.Controls.Add(textEdit_Servico_Custo);
            panelControl_Servicos_Adicionar.Controls.Add(simpleButton_Servico_Adicionar);
            panelControl_Servicos_Adicionar.Controls.Add(simpleButton_Servico_Remover);
            panelControl_Servicos_Adicionar.Dock = DockStyle.Top;
            panelControl_Servicos_Adicionar.Location = new Point(2, 23);
            panelControl_Servicos_Adicionar.Name = "panelControl_Servicos_Adicionar";
            panelControl_Servicos_Adicionar.Size = new Size(996, 34);
            panelControl_Servicos_Adicionar.TabIndex = 0;
            //
            // labelControl_Servico_Produto
            //
            labelControl_Servico_Produto.Location = new Point(8, 10);
            labelControl_Servico_Produto.Name = "labelControl_Servico_Produto";
            labelControl_Servico_Produto.Size = new Size(40, 13);
            labelControl_Servico_Produto.TabIndex = 0;
            labelControl_Servico_Produto.Text = "Serviço:";
            //
            // caltarixFiltro_Produto_Servico
            //
            caltarixFiltro_Produto_Servico.CALTARIX_Produto = null;
            caltarixFiltro_Produto_Servico.CALTARIX_ReadOnly = false;
            caltarixFiltro_Produto_Servico.Location = new Point(60, 7);
            caltarixFiltro_Produto_Servico.Name = "caltarixFiltro_Produto_Servico";
            caltarixFiltro_Produto_Servico.Size = new Size(520, 21);
            caltarixFiltro_Produto_Servico.TabIndex = 1;
            //
            // labelControl_Servico_Custo
            //
            labelControl_Servico_Custo.Location = new Point(592, 10);
            labelControl_Servico_Custo.Name = "labelControl_Servico_Custo";
            labelControl_Servico_Custo.Size = new Size(32, 13);
            labelControl_Servico_Custo.TabIndex = 2;
            labelControl_Servico_Custo.Text = "Custo:";
            //
            // textEdit_Servico_Custo
            //
            textEdit_Servico_Custo.Location = new Point(628, 7);
            textEdit_Servico_Custo.Name = "textEdit_Servico_Custo";
            textEdit_Servico_Custo.Size = new Size(100, 20);
            textEdit_Servico_Custo.TabIndex = 3;
            //
            // simpleButton_Servico_Adicionar
            //
            simpleButton_Servico_Adicionar.Location = new Point(740, 5);
            simpleButton_Servico_Adicionar.Name = "simpleButton_Servico_Adicionar";
            simpleButton_Servico_Adicionar.Size = new Size(90, 24);
            simpleButton_Servico_Adicionar.TabIndex = 4;
            simpleButton_Servico_Adicionar.Text = "Adicionar";
            //
            // simpleButton_Servico_Remover
            //
            simpleButton_Servico_Remover.Location = new Point(836, 5);
            simpleButton_Servico_Remover.Name = "simpleButton_Servico_Remover";
            simpleButton_Servico_Remover.Size = new Size(90, 24);
            simpleButton_Servico_Remover.TabIndex = 5;
            simpleButton_Servico_Remover.Text = "Remover";
            //
            // groupControl_Produto_Retorno
            //
            groupControl_Produto_Retorno.AppearanceCaption.Font = new Font("Tahoma", 8.25f, FontStyle.Bold);
            groupControl_Produto_Retorno.AppearanceCaption.Options.UseFont = true;
            groupControl_Produto_Retorno.Controls.Add(labelControl_Produto_Retorno);
            groupControl_Produto_Retorno.Controls.Add(caltarixFiltro_Produto_Retorno);
            groupControl_Produto_Retorno.Controls.Add(labelControl_Quantidade_Prevista);
            groupControl_Produto_Retorno.Controls.Add(textEdit_Quantidade_Prevista);
            groupControl_Produto_Retorno.Controls.Add(labelControl_Peso_Total);
            groupControl_Produto_Retorno.Controls.Add(textEdit_Peso_Total);
            groupControl_Produto_Retorno.Controls.Add(labelControl_Custo_Total);
            groupControl_Produto_Retorno.Controls.Add(textEdit_Custo_Total);
            groupControl_Produto_Retorno.Controls.Add(labelControl_Custo_Unitario_Previsto);
            groupControl_Produto_Retorno.Controls.Add(textEdit_Custo_Unitario_Previsto);
            groupControl_Produto_Retorno.Dock = DockStyle.Bottom;
            groupControl_Produto_Retorno.Location = new Point(0, 472);
            groupControl_Produto_Retorno.Name = "groupControl_Produto_Retorno";
            groupControl_Produto_Retorno.Size = new Size(1000, 86);
            groupControl_Produto_Retorno.TabIndex = 2;
            groupControl_Produto_Retorno.Text = "Produto que Retorna Industrializado";
            //
            // labelControl_Produto_Retorno
            //
            labelControl_Produto_Retorno.Location = new Point(10, 31);
            labelControl_Produto_Retorno.Name = "labelControl_Produto_Retorno";
            labelControl_Produto_Retorno.Size = new Size(42, 13);
            labelControl_Produto_Retorno.TabIndex = 0;
            labelControl_Produto_Retorno.Text = "Produto:";
            //
            // caltarixFiltro_Produto_Retorno
            //
            caltarixFiltro_Produto_Retorno.CALTARIX_Produto = null;
            caltarixFiltro_Produto_Retorno.CALTARIX_ReadOnly = false;
            caltarixFiltro_Produto_Retorno.Location = new Point(62, 28);
            caltarixFiltro_Produto_Retorno.Name = "caltarixFiltro_Produto_Retorno";
            caltarixFiltro_Produto_Retorno.Size = new Size(560, 21);
            caltarixFiltro_Produto_Retorno.TabIndex = 1;
            //
            // labelControl_Quantidade_Prevista
            //
            labelControl_Quantidade_Prevista.Location = new Point(640, 31);
            labelControl_Quantidade_Prevista.Name = "labelControl_Quantidade_Prevista";
            labelControl_Quantidade_Prevista.Size = new Size(69, 13);
            labelControl_Quantidade_Prevista.TabIndex = 2;
            labelControl_Quantidade_Prevista.Text = "Qtde prevista:";
            //
            // textEdit_Quantidade_Prevista
            //
            textEdit_Quantidade_Prevista.Location = new Point(718, 28);
            textEdit_Quantidade_Prevista.Name = "textEdit_Quantidade_Prevista";
            textEdit_Quantidade_Prevista.Size = new Size(110, 20);
            textEdit_Quantidade_Prevista.TabIndex = 3;
            //
            // labelControl_Peso_Total
            //
            labelControl_Peso_Total.Location = new Point(10, 60);
            labelControl_Peso_Total.Name = "labelControl_Peso_Total";
            labelControl_Peso_Total.Size = new Size(92, 13);
            labelControl_Peso_Total.TabIndex = 4;
            labelControl_Peso_Total.Text = "Peso líquido total:";
            //
            // textEdit_Peso_Total
            //
            textEdit_Peso_Total.Location = new Point(112, 57);
            textEdit_Peso_Total.Name = "textEdit_Peso_Total";
            textEdit_Peso_Total.Size = new Size(100, 20);
            textEdit_Peso_Total.TabIndex = 5;
            //
            // labelControl_Custo_Total
            //
            labelControl_Custo_Total.Location = new Point(232, 60);
            labelControl_Custo_Total.Name = "labelControl_Custo_Total";
            labelControl_Custo_Total.Size = new Size(101, 13);
            labelControl_Custo_Total.TabIndex = 6;
            labelControl_Custo_Total.Text = "Custo total previsto:";
            //
            // textEdit_Custo_Total
            //
            textEdit_Custo_Total.Location = new Point(342, 57);
            textEdit_Custo_Total.Name = "textEdit_Custo_Total";
            textEdit_Custo_Total.Size = new Size(110, 20);
            textEdit_Custo_Total.TabIndex = 7;
            //
            // labelControl_Custo_Unitario_Previsto
            //
            labelControl_Custo_Unitario_Previsto.Location = new Point(472, 60);
            labelControl_Custo_Unitario_Previsto.Name = "labelControl_Custo_Unitario_Previsto";
            labelControl_Custo_Unitario_Previsto.Size = new Size(117, 13);
            labelControl_Custo_Unitario_Previsto.TabIndex = 8;
            labelControl_Custo_Unitario_Previsto.Text = "Custo unitário previsto:";
            //
            // textEdit_Custo_Unitario_Previsto
            //
            textEdit_Custo_Unitario_Previsto.Location = new Point(598, 57);
            textEdit_Custo_Unitario_Previsto.Name = "textEdit_Custo_Unitario_Previsto";
            textEdit_Custo_Unitario_Previsto.Size = new Size(110, 20);
            textEdit_Custo_Unitario_Previsto.TabIndex = 9;
            //
            // groupControl_Resultado
            //
            groupControl_Resultado.AppearanceCaption.Font = new Font("Tahoma", 8.25f, FontStyle.Bold);
            groupControl_Resultado.AppearanceCaption.Options.UseFont = true;
            groupControl_Resultado.Controls.Add(labelControl_Quantidade_Retornada);
            groupControl_Resultado.Controls.Add(textEdit_Quantidade_Retornada);
            groupControl_Resultado.Controls.Add(labelControl_Quantidade_Cancelada);
            groupControl_Resultado.Controls.Add(textEdit_Quantidade_Cancelada);
            groupControl_Resultado.Controls.Add(labelControl_Custo_Unitario_Real);
            groupControl_Resultado.Controls.Add(textEdit_Custo_Unitario_Real);
            groupControl_Resultado.Controls.Add(labelControl_Usuario_Retorno);
            groupControl_Resultado.Controls.Add(textEdit_Usuario_Retorno);
            groupControl_Resultado.Controls.Add(labelControl_Observacao);
            groupControl_Resultado.Controls.Add(textEdit_Observacao);
            groupControl_Resultado.Dock = DockStyle.Bottom;
            groupControl_Resultado.Location = new Point(0, 558);
            groupControl_Resultado.Name = "groupControl_Resultado";
            groupControl_Resultado.Size = new Size(1000, 86);
            groupControl_Resultado.TabIndex = 3;
            groupControl_Resultado.Text = "Retorno";
            //
            // labelControl_Quantidade_Retornada
            //
            labelControl_Quantidade_Retornada.Location = new Point(10, 31);
            labelControl_Quantidade_Retornada.Name = "labelControl_Quantidade_Retornada";
            labelControl_Quantidade_Retornada.Size = new Size(80, 13);
            labelControl_Quantidade_Retornada.TabIndex = 0;
            labelControl_Quantidade_Retornada.Text = "Qtde retornada:";
            //
            // textEdit_Quantidade_Retornada
            //
            textEdit_Quantidade_Retornada.Location = new Point(112, 28);
            textEdit_Quantidade_Retornada.Name = "textEdit_Quantidade_Retornada";
            textEdit_Quantidade_Retornada.Size = new Size(100, 20);
            textEdit_Quantidade_Retornada.TabIndex = 1;
            //
            // labelControl_Quantidade_Cancelada
            //
            labelControl_Quantidade_Cancelada.Location = new Point(232, 31);
            labelControl_Quantidade_Cancelada.Name = "labelControl_Quantidade_Cancelada";
            labelControl_Quantidade_Cancelada.Size = new Size(80, 13);
            labelControl_Quantidade_Cancelada.TabIndex = 2;
            labelControl_Quantidade_Cancelada.Text = "Qtde cancelada:";
            //
            // textEdit_Quantidade_Cancelada
            //
            textEdit_Quantidade_Cancelada.Location = new Point(342, 28);
            textEdit_Quantidade_Cancelada.Name = "textEdit_Quantidade_Cancelada";
            textEdit_Quantidade_Cancelada.Size = new Size(110, 20);
            textEdit_Quantidade_Cancelada.TabIndex = 3;
            //
            // labelControl_Custo_Unitario_Real
            //
            labelControl_Custo_Unitario_Real.Location = new Point(472, 31);
            labelControl_Custo_Unitario_Real.Name = "labelControl_Custo_Unitario_Real";
            labelControl_Custo_Unitario_Real.Size = new Size(98, 13);
            labelControl_Custo_Unitario_Real.TabIndex = 4;
            labelControl_Custo_Unitario_Real.Text = "Custo unitário real:";
            //
            // textEdit_Custo_Unitario_Real
            //
            textEdit_Custo_Unitario_Real.Location = new Point(598, 28);
            textEdit_Custo_Unitario_Real.Name = "textEdit_Custo_Unitario_Real";
            textEdit_Custo_Unitario_Real.Size = new Size(110, 20);
            textEdit_Custo_Unitario_Real.TabIndex = 5;
            //
            // labelControl_Usuario_Retorno
            //
            labelControl_Usuario_Retorno.Location = new Point(728, 31);
            labelControl_Usuario_Retorno.Name = "labelControl_Usuario_Retorno";
            labelControl_Usuario_Retorno.Size = new Size(40, 13);
            labelControl_Usuario_Retorno.TabIndex = 6;
            labelControl_Usuario_Retorno.Text = "Usuário:";
            //
            // textEdit_Usuario_Retorno
            //
            textEdit_Usuario_Retorno.Location = new Point(778, 28);
            textEdit_Usuario_Retorno.Name = "textEdit_Usuario_Retorno";
            textEdit_Usuario_Retorno.Size = new Size(200, 20);
            textEdit_Usuario_Retorno.TabIndex = 7;
            //
            // labelControl_Observacao
            //
            labelControl_Observacao.Location = new Point(10, 60);
            labelControl_Observacao.Name = "labelControl_Observacao";
            labelControl_Observacao.Size = new Size(62, 13);
            labelControl_Observacao.TabIndex = 8;
            labelControl_Observacao.Text = "Observação:";
            //
            // textEdit_Observacao
            //
            textEdit_Observacao.Location = new Point(112, 57);
            textEdit_Observacao.Name = "textEdit_Observacao";
            textEdit_Observacao.Size = new Size(866, 20);
            textEdit_Observacao.TabIndex = 9;
            //
            // frmIndustrializacao
            //
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1000, 644);
            this.Controls.Add(splitContainerControl_Itens);
            this.Controls.Add(groupControl_Produto_Retorno);
            this.Controls.Add(groupControl_Resultado);
            this.Controls.Add(groupControl_Cabecalho);
            this.Name = "frmIndustrializacao";
            this.Text = "Processo de Industrialização";
            ((ISupportInitialize)groupControl_Cabecalho).EndInit();
            groupControl_Cabecalho.ResumeLayout(false);
            groupControl_Cabecalho.PerformLayout();
            ((ISupportInitialize)textEdit_Numero.Properties).EndInit();
            ((ISupportInitialize)textEdit_Status.Properties).EndInit();
            ((ISupportInitialize)dateEdit_Emissao.Properties.CalendarTimeProperties).EndInit();
            ((ISupportInitialize)dateEdit_Emissao.Properties).EndInit();
            ((ISupportInitialize)textEdit_Remessa.Properties).EndInit();
            ((ISupportInitialize)textEdit_Retorno.Properties).EndInit();
            ((ISupportInitialize)splitContainerControl_Itens).EndInit();
            splitContainerControl_Itens.ResumeLayout(false);
            ((ISupportInitialize)groupControl_Itens).EndInit();
            groupControl_Itens.ResumeLayout(false);
            ((ISupportInitialize)gridControl_Itens).EndInit();
            ((ISupportInitialize)gridView_Itens).EndInit();
            ((ISupportInitialize)repositoryItemTextEdit_Item_Quantidade).EndInit();
            ((ISupportInitialize)repositoryItemTextEdit_Item_Custo).EndInit();
            ((ISupportInitialize)panelControl_Itens_Adicionar).EndInit();
            panelControl_Itens_Adicionar.ResumeLayout(false);
            panelControl_Itens_Adicionar.PerformLayout();
            ((ISupportInitialize)textEdit_Item_Quantidade.Properties).EndInit();
            ((ISupportInitialize)groupControl_Servicos).EndInit();
            groupControl_Servicos.ResumeLayout(false);
            ((ISupportInitialize)gridControl_Servicos).EndInit();
            ((ISupportInitialize)gridView_Servicos).EndInit();
            ((ISupportInitialize)repositoryItemTextEdit_Servico_Quantidade).EndInit();
            ((ISupportInitialize)repositoryItemTextEdit_Servico_Custo).EndInit();
            ((ISupportInitialize)panelControl_Servicos_Adicionar).EndInit();
            panelControl_Servicos_Adicionar.ResumeLayout(false);
            panelControl_Servicos_Adicionar.PerformLayout();
            ((ISupportInitialize)textEdit_Servico_Custo.Properties).EndInit();
            ((ISupportInitialize)groupControl_Produto_Retorno).EndInit();
            groupControl_Produto_Retorno.ResumeLayout(false);
            groupControl_Produto_Retorno.PerformLayout();
            ((ISupportInitialize)textEdit_Quantidade_Prevista.Properties).EndInit();
            ((ISupportInitialize)textEdit_Peso_Total.Properties).EndInit();
            ((ISupportInitialize)textEdit_Custo_Total.Properties).EndInit();
            ((ISupportInitialize)textEdit_Custo_Unitario_Previsto.Properties).EndInit();
            ((ISupportInitialize)groupControl_Resultado).EndInit();
            groupControl_Resultado.ResumeLayout(false);
            groupControl_Resultado.PerformLayout();
            ((ISupportInitialize)textEdit_Quantidade_Retornada.Properties).EndInit();
            ((ISupportInitialize)textEdit_Quantidade_Cancelada.Properties).EndInit();
            ((ISupportInitialize)textEdit_Custo_Unitario_Real.Properties).EndInit();
            ((ISupportInitialize)textEdit_Usuario_Retorno.Properties).EndInit();
            ((ISupportInitialize)textEdit_Observacao.Properties).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
