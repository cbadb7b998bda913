/*
 * Records stock-adjustment items for one stock transaction. The user picks a product and a
 * warehouse, chooses add, subtract or set-physical mode, then fills in lot, quantity, cost, date,
 * document and notes, and each Adicionar call inserts one clsTransacao_Estoque_Item and reloads
 * the transaction's items. Carregar must run before adding or removing, because it supplies
 * myTransacao_Estoque and hooks its PropertyChanged to refresh the grid and the info panel.
 * Product load and unload events refresh balances, the lot filter, minimum stock, location and
 * average cost. The mode buttons decide which lot editor sits in xtraUserControl_Lote, and
 * Adicionar reads the lot from whichever one is there.
 */
#region

using static BriveVan.Global.GlobalUtil;
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using CALTARIX;
using CALTARIX.Extensions;
using CALTARIX.Exceptions;
using BriveVan.Componentes;
using BriveVan.Componentes.CALTARIXPersistencia;
using BriveVan.Componentes.Extensoes;
using BriveVan.Idiomas;
using BriveVan.Negocios.Estoque.Transacao_Estoque;
using BriveVan.Objetos;
using BriveVan._Componentes;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Base;

#endregion

namespace BriveVan.Estoque.Transacao_Estoque
{
    public partial class uscTransacao_Estoque_Ajuste_Saldo : XtraUserControl
    {
        /// <summary>
        /// Mirrors checkEdit_Zero, whose CheckedChanged handler also switches the quantity
        /// validator between greater-than-zero and greater-or-equal-zero.
        /// </summary>
        public bool CALTARIX_Permitir_Quantidade_Zero => checkEdit_Zero.Checked;

        /// <summary>
        /// Assigned only in Carregar; the grid refresh, Adicionar, Remover and the serial-number
        /// scan all read it, so Carregar has to run first.
        /// </summary>
        private BriveVan.Negocios.Estoque.Transacao_Estoque.Transacao_Estoque myTransacao_Estoque;

        /// <summary>
        /// Built once and reused: the position control is docked into xtraUserControl_Saldos, and
        /// the two lot editors below are moved in and out of xtraUserControl_Lote by
        /// Ajustar_Campo_Lote. Their state therefore survives mode switches unless it is cleared
        /// explicitly.
        /// </summary>
        private uscPosicao_Estoques myUscPosicao_Estoque = new uscPosicao_Estoques();
        private uscTransacao_Estoque_Lote_Digitar myLote_Digitar = new uscTransacao_Estoque_Lote_Digitar();
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Lotes myLote_Selecionar = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Lotes();

        public uscTransacao_Estoque_Ajuste_Saldo()
        {
            // InitializeComponent must come first, because Inicializar_Componentes configures the
            // controls the designer creates.
            InitializeComponent();
            Inicializar_Componentes();

            dateEdit_Data.ButtonClick += (s, e) =>
            {
                // The clear button empties the date; Adicionar turns an empty date into
                // DateTime.MinValue.
                if (e.Button.Kind == ButtonPredefines.Delete)
                    (s as DateEdit).EditValue = null;
            };

            dateEdit_Data.EditValueChanged += (s, e) =>
            {
                // Choosing today's date is turned back into an empty field, so only earlier dates
                // are stored explicitly and today is sent as DateTime.MinValue. Setting null
                // raises this event again, but the null check stops it there.
                if (dateEdit_Data.EditValue != null &&
                    Convert.ToDateTime(dateEdit_Data.EditValue).Date == DateTime.Now.Date)
                    dateEdit_Data.EditValue = null;
            };
            simpleButton_Detalhes.Click += (s, e) =>
            {
                // Reads the loaded product's Pkey; the button is enabled only while a product is
                // loaded (see Ajustar_Indicadores_Visuais).
                Util.Trabalho.Iniciar();
                Util.Navegacao_Rapida.Abrir_Cadastro_Produto(caltarixFiltro_Produto_Persistencia_Single.CALTARIX_Produto.Pkey);
                Util.Trabalho.Descansar();
            };

            caltarixFiltro_Almoxarifado_searchLookUpEdit.Controle_SearchLookUpEdit.EditValueChanged += (s, e) =>
            {
                // A new warehouse means different balances and lots, so the position control and
                // the lot filter are reloaded for it.
                Util.Trabalho.Iniciar();
                Atualizar_Saldos();
                Util.Trabalho.Descansar();
            };

            caltarixFiltro_Produto_Persistencia_Single.CALTARIX_Controle_CALTARIXPersistencia_Single.CALTARIX_Procurar += (s, e) =>
            {
                // Only in serial-number mode, and only for codes arriving from the silent scanner:
                // the scanned code is added straight to the transaction with the current document
                // and notes, bypassing quantity, lot and mode. Other searches fall through to the
                // control's normal handling.
                if (!Logon.Is_Estoque_Modo_Numero_Serie)
                    return;

                if (e.Origem_Solicitacao == CALTARIXPesistencia_Single_ProcurarEventArgs.eOrigem_Solicitacao.SilentScanner)
                {
                    var error = myTransacao_Estoque.Adicionar_Por_Numero_Serie(
                        e.Codigo,
                        textEdit_Documento.Text.Trim(),
                        textEdit_Observacoes.Text.Trim());

                    // The code and the product filter are cleared whether or not the add worked,
                    // so the next scan starts from an empty picker. Document and notes are cleared
                    // only after a success and only when checkEdit_Limpar is checked.
                    e.Codigo = string.Empty;
                    caltarixFiltro_Produto_Persistencia_Single.Limpar();

                    if (error != null)
                    {
                        Util.Erros.Processar_Erro(error);
                    }
                    else
                    {
                        if (checkEdit_Limpar.Checked)
                        {
                            textEdit_Documento.Text = string.Empty;
                            textEdit_Observacoes.Text = string.Empty;
                        }
                    }
                }
            };

            caltarixFiltro_Produto_Persistencia_Single.CALTARIX_Controle_CALTARIXPersistencia_Single.CALTARIX_Carregou += (s, e) =>
            {
                // Loading and unloading a product both run the same refresh: balances and lot
                // filter first, then the enabled states and the minimum, location and cost fields.
                Util.Trabalho.Iniciar();
                Atualizar_Saldos();
                Ajustar_Indicadores_Visuais();
                Util.Trabalho.Descansar();
            };

            caltarixFiltro_Produto_Persistencia_Single.CALTARIX_Controle_CALTARIXPersistencia_Single.CALTARIX_Descarregou += (s, e) =>
            {
                Util.Trabalho.Iniciar();
                Atualizar_Saldos();
                Ajustar_Indicadores_Visuais();
                Util.Trabalho.Descansar();
            };

            // The three buttons share GroupIndex 0, so a change of mode fires CheckedChanged on
            // two of them; Ajustar_Campo_Lote rebuilds the lot area from scratch each time, so the
            // repeat does no harm.
            checkButton_Somar.CheckedChanged += (s, e) => Ajustar_Campo_Lote();
            checkButton_Subtrair.CheckedChanged += (s, e) => Ajustar_Campo_Lote();
            checkButton_Ajustar_Fisico.CheckedChanged += (s, e) => Ajustar_Campo_Lote();

            toggleSwitch_Custo_Medio.EditValueChanged += (s, e) =>
            {
                // Primeiro, sempre ajustar se o campo do custo pode ser editado
                Ajustar_Campo_Custo();

                // Depois, ajustar o campo do custo médio
                if (toggleSwitch_Custo_Medio.IsOn && !(caltarixFiltro_Produto_Persistencia_Single.CALTARIX_Produto is null))
                {
                    // With the switch on and a product loaded, the cost field shows the selected
                    // warehouse's average cost. Adicionar ignores that value while the switch is
                    // on.
                    ConexaoSqlClient objConexao = null;

                    try
                    {
                        objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                        // Criar um objeto Almoxarifado somente com o ID, suficiente para o pegar custo médio abaixo.
                        var myAlmoxarifado = new clsAlmoxarifado(Util.Sessao.Sessao_Atual);
                        myAlmoxarifado.ID = caltarixFiltro_Almoxarifado_searchLookUpEdit.Almoxarifado.ID;

                        textEdit_Custo.EditValue = myAlmoxarifado.Pegar_Custo_Medio(caltarixFiltro_Produto_Persistencia_Single.CALTARIX_Produto);

                        objConexao.Fechar();
                    }
                    catch
                    {
                        // On any failure the connection is closed if it is still open, and the
                        // cost field keeps its previous value.
                        if (!(objConexao is null) && objConexao.Estado_Conexao == ConnectionState.Open)
                            objConexao.Fechar();
                    }
                }
            };

            // Eventos do gridView_Itens
            gridView_Itens.FocusedRowChanged += (s, e) =>
            {
                // Focus and filter changes can both change which row is current, so each one
                // re-evaluates the Remover button.
                Ajustar_Botao_Remover();
            };
            gridView_Itens.ColumnFilterChanged += (s, e) =>
            {
                Ajustar_Botao_Remover();
            };

            // A edição dos itens já processados não é possível, ficar claro disso trabalhando no grid.
            gridView_Itens.ValidatingEditor += (s, e) =>
            {
                // A non-blank Kardex origin ID marks the item as processed. Only real data rows
                // (handle >= 0) are checked, and the edit is rejected with the shown error text.
                if (gridView_Itens.FocusedRowHandle >= 0 &&
                    !gridView_Itens.GetFocusedRowCellValue("GridCol_Kardex_Origem_ID").ToString().IsNullOrWhiteSpace())
                {
                    e.ErrorText = "Itens já processados não podem ser modificados";
                    e.Valid = false;
                }
            };

            checkEdit_Zero.CheckedChanged += (s, e) =>
            {
                if (checkEdit_Zero.Checked)
                {
                    // The quantity rule is removed before it is added again, so only one rule is
                    // registered at a time. With zero allowed the quantity must be >= 0, otherwise
                    // > 0, and a notice is shown only when zero is turned on.
                    caltarixValidacao.CALTARIX_Remover_Controle(textEdit_Quantidade);
                    caltarixValidacao.CALTARIX_Adicionar_Controle(
                        textEdit_Quantidade,
                        CALTARIXValidacao.clsControle_Validado.eTextEdit_Numerico.Aceita_Maior_Igual_Zero);

                    Util.Mensagem.Exibir_Informacao(Mensagens_Telas.uscTransacao_Estoque_Ajuste_Saldo_MSG01);
                }
                else
                {
                    caltarixValidacao.CALTARIX_Remover_Controle(textEdit_Quantidade);
                    caltarixValidacao.CALTARIX_Adicionar_Controle(
                        textEdit_Quantidade,
                        CALTARIXValidacao.clsControle_Validado.eTextEdit_Numerico.Aceita_Maior_Zero);
                }
            };

            simpleButton_Adicionar.Click += (s, e) => Adicionar();
            simpleButton_Remover.Click += (s, e) => Remover();
        }

        /// <summary>
        /// Enables Remover only for a focused data row whose Kardex origin ID is blank. For
        /// example, a row whose ID cell holds a value, or no row in focus at all, leaves the button
        /// disabled.
        /// </summary>
        private void Ajustar_Botao_Remover()
        {
            var enabled = false;

            if (gridView_Itens.FocusedRowHandle >= 0)
            {
                if (gridView_Itens.GetFocusedRowCellValue("GridCol_Kardex_Origem_ID").ToString().IsNullOrWhiteSpace())
                    enabled = true;
            }

            simpleButton_Remover.Enabled = enabled;
        }

        #region UI

        /// <summary>
        /// Syncs the form with whether a product is loaded. With a product, it enables the product
        /// controls and, on one connection, loads minimum stock, location and the warehouse average
        /// cost. Without one, it makes the warehouse read-only and resets quantity and cost to
        /// zero.
        /// </summary>
        private void Ajustar_Indicadores_Visuais()
        {
            simpleButton_Detalhes.Enabled = !(caltarixFiltro_Produto_Persistencia_Single.CALTARIX_Produto is null);
            simpleButton_Adicionar.Enabled = !(caltarixFiltro_Produto_Persistencia_Single.CALTARIX_Produto is null);
            checkButton_Somar.Enabled = !(caltarixFiltro_Produto_Persistencia_Single.CALTARIX_Produto is null);
            checkButton_Subtrair.Enabled = !(caltarixFiltro_Produto_Persistencia_Single.CALTARIX_Produto is null);
            checkButton_Ajustar_Fisico.Enabled = !(caltarixFiltro_Produto_Persistencia_Single.CALTARIX_Produto is null);

            if (!(caltarixFiltro_Produto_Persistencia_Single.CALTARIX_Produto is null))
            {
                ConexaoSqlClient objConexao = null;

                try
                {
                    objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                    // Ajustar o estoque mínimo e localização utilizando a conexão aberta aqui.
                        var myProduto = new clsProduto(Util.Sessao.Sessao_Atual, objConexao);
                        myProduto.Pkey = caltarixFiltro_Produto_Persistencia_Single.CALTARIX_Produto.Pkey;
                        // Only the two named attributes are loaded into the object, which is keyed
                        // by the Pkey set just above.
                        myProduto.Carregar_Atributo(myProduto, "Estoque_Minimo");
                        myProduto.Carregar_Atributo(myProduto, "Localizacao");

                        textEdit_Minimo.EditValue = myProduto.Estoque_Minimo;
                        textEdit_Localizacao.EditValue = myProduto.Localizacao;

                    // Ajustar o custo médio.
                        var myAlmoxarifado = new clsAlmoxarifado(Util.Sessao.Sessao_Atual, objConexao);
                        myAlmoxarifado.ID = caltarixFiltro_Almoxarifado_searchLookUpEdit.Almoxarifado.ID;
                        myAlmoxarifado.Pkey = caltarixFiltro_Almoxarifado_searchLookUpEdit.Almoxarifado.Pkey;

                        // The cost field is filled whether or not the average-cost switch is on,
                        // so the user starts from the current average and can type over it when
                        // the switch is off.
                        textEdit_Custo.EditValue = myAlmoxarifado.Pegar_Custo_Medio(myProduto);

                    objConexao.Fechar();
                }
                catch
                {
                    if (!(objConexao is null) && objConexao.Estado_Conexao == ConnectionState.Open)
                        objConexao.Fechar();

                    // -1 and "!ERR!" are shown on screen when the lookup fails, so a failure is
                    // visible instead of leaving stale values.
                    textEdit_Minimo.EditValue = -1;
                    textEdit_Localizacao.EditValue = "!ERR!";
                }

                // Adding is re-enabled after both success and failure; Atualizar_Info can disable
                // it again for transactions with processed items.
                simpleButton_Adicionar.Enabled = true;
                caltarixFiltro_Almoxarifado_searchLookUpEdit.CALTARIX_ReadOnly = false;
            }
            else
            {
                caltarixFiltro_Almoxarifado_searchLookUpEdit.CALTARIX_ReadOnly = true;
                textEdit_Minimo.EditValue = null;
                textEdit_Localizacao.EditValue = null;
                textEdit_Quantidade.EditValue = decimal.Zero;
                textEdit_Custo.EditValue = decimal.Zero;
                simpleButton_Adicionar.Enabled = false;
                simpleButton_Remover.Enabled = false;
            }
        }

        /// <summary>
        /// Add mode shows the free-text lot editor and subtract mode shows the lot picker, cleared
        /// so no earlier choice lingers. Set-physical mode leaves the area empty. Adicionar checks
        /// the type of Controls[0], so what is placed here decides how the lot is read.
        /// </summary>
        private void Ajustar_Campo_Lote()
        {
            xtraUserControl_Lote.Controls.Clear();

            if (checkButton_Somar.Checked)
            {
                xtraUserControl_Lote.Controls.Add(myLote_Digitar);
            }
            else if (checkButton_Subtrair.Checked)
            {
                myLote_Selecionar.CALTARIX_Limpar();
                xtraUserControl_Lote.Controls.Add(myLote_Selecionar);
            }
        }

        private void Ajustar_Campo_Custo()
        {
            // While the average cost is used, the typed cost does not count, so the field is
            // locked.
            textEdit_Custo.ReadOnly = toggleSwitch_Custo_Medio.IsOn;
        }

        private void Atualizar_Saldos()
        {
            // The selected lot is cleared first, so a lot from the previous product or warehouse
            // is never kept.
            myLote_Selecionar.CALTARIX_Limpar();

            if (caltarixFiltro_Produto_Persistencia_Single.CALTARIX_Produto is null)
            {
                myUscPosicao_Estoque.CALTARIX_Limpar();
                myLote_Selecionar.CALTARIX_Produto = null;
            }
            else
            {
                // Position loading is started and not awaited here. The lot filter gets the same
                // product and warehouse, so the lots it lists match the balances shown.
                myUscPosicao_Estoque.CALTARIX_Carregar_Async(caltarixFiltro_Produto_Persistencia_Single.CALTARIX_Produto,
                    caltarixFiltro_Almoxarifado_searchLookUpEdit.Almoxarifado);

                myLote_Selecionar.CALTARIX_Produto = caltarixFiltro_Produto_Persistencia_Single.CALTARIX_Produto;
                myLote_Selecionar.CALTARIX_Almoxarifado = caltarixFiltro_Almoxarifado_searchLookUpEdit.Almoxarifado;
            }
        }

        #endregion

        #region Inicializador do Componente

        private void Inicializar_Componentes()
        {
            // Only Documento and Observacoes are made editable in the grid; the ValidatingEditor
            // handler also blocks them on processed rows.
            var atributos =
                new BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos
                {
                    Editavel = DevExpress.Utils.DefaultBoolean.True,
                    Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True,
                    Quebrar_Linha_Row = false,
                    Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False,
                    Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
                    Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True,
                    Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.False,
                    Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True,
                    Exibir_Rodape = DevExpress.Utils.DefaultBoolean.True,
                    Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False,
                    Exibir_Checkbox_Selecao = false,
                    Exibir_Foco_Na_Selecao = true,
                    Exibir_Painel_Busca = false
                };

            BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Ajustar_UI(gridView_Itens, atributos);
            BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Definir_Campos_Editaveis(gridView_Itens,
                "GridCol_Documento", "GridCol_Observacoes");

            simpleButton_Detalhes.Enabled = false;

            myUscPosicao_Estoque.Dock = DockStyle.Fill;
            xtraUserControl_Saldos.Controls.Add(myUscPosicao_Estoque);

            myLote_Digitar.Dock = DockStyle.Fill;
            myLote_Selecionar.Dock = DockStyle.Fill;
            // Runs once at startup to place the editor for the initial mode; the designer checks
            // checkButton_Somar.
            Ajustar_Campo_Lote();

            BriveVan.Componentes.Extensoes.ExtTextEdit.CALTARIX_Ajustar_Campo_Numerico(textEdit_Quantidade, true, "#,###,###,##0.0000####");
            BriveVan.Componentes.Extensoes.ExtTextEdit.CALTARIX_Ajustar_Campo_Numerico(textEdit_Custo, true, "#,###,###,##0.0000####");
            dateEdit_Data.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            dateEdit_Data.Properties.ShowClear = true;
            // Future dates are blocked, with the limit fixed at the moment the control is built.
            dateEdit_Data.Properties.MaxValue = DateTime.Now;

            ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            // Overrides the designer's true, so a single warehouse is always chosen; it then
            // defaults to the current branch's default warehouse.
            caltarixFiltro_Almoxarifado_searchLookUpEdit.CALTARIX_Permitir_Opcao_Todos = false;
            caltarixFiltro_Almoxarifado_searchLookUpEdit.CALTARIX_Carregar(objConexao);

            // Selecionar sempre o almoxarifado padrão da filial do usuário logado.
            caltarixFiltro_Almoxarifado_searchLookUpEdit.Almoxarifado = Util.Logon.Filial_Atual.Almoxarifado_Padrao;
            objConexao.Fechar();

            // Adicionar runs these rules before building an item. The quantity rule starts at
            // greater-than-zero, which matches checkEdit_Zero being unchecked, and cost may be
            // zero.
            caltarixValidacao.CALTARIX_Adicionar_Controle(caltarixFiltro_Produto_Persistencia_Single.CALTARIX_Controle_CALTARIXPersistencia_Single);
            caltarixValidacao.CALTARIX_Adicionar_Controle(textEdit_Quantidade, CALTARIXValidacao.clsControle_Validado.eTextEdit_Numerico.Aceita_Maior_Zero);
            caltarixValidacao.CALTARIX_Adicionar_Controle(textEdit_Custo, CALTARIXValidacao.clsControle_Validado.eTextEdit_Numerico.Aceita_Maior_Igual_Zero);
        }

        #endregion

        #region Carregar componente

        /// <summary>
        /// Returns the caught exception instead of throwing it, and null on success. It attaches
        /// the transaction and hooks Itens and Info change notifications, so later reloads refresh
        /// the grid and the info panel without explicit calls.
        /// </summary>
        public Exception Carregar(ConexaoSqlClient objConexao, BriveVan.Negocios.Estoque.Transacao_Estoque.Transacao_Estoque transacao)
        {
            Exception error;

            try
            {
                myTransacao_Estoque = transacao;
                myTransacao_Estoque.PropertyChanged += (s, e) =>
                {
                    if (e.PropertyName == nameof(BriveVan.Negocios.Estoque.Transacao_Estoque.Transacao_Estoque.Itens))
                        Atualizar_Grid();
                    else if (e.PropertyName == nameof(BriveVan.Negocios.Estoque.Transacao_Estoque.Transacao_Estoque.Info))
                        Atualizar_Info();
                };

                // Ajustar_Indicadores_Visuais runs before Atualizar_Info, so for a transaction
                // that already has processed items the disabling done by Atualizar_Info is what
                // stays.
                Atualizar_Grid();
                Ajustar_Indicadores_Visuais();
                Atualizar_Info();
                error = null;
            }
            catch (Exception e)
            {
                error = e;
            }

            return error;
        }

        private void Atualizar_Grid()
        {
            // Rebinds to the current item list; RefreshDataSource makes the grid redraw even when
            // the same list instance is bound again.
            gridControl_Itens.DataSource = myTransacao_Estoque.Itens.Itens;
            gridControl_Itens.RefreshDataSource();
        }

        private void Atualizar_Info()
        {
            uscTransacao_Info.Carregar(myTransacao_Estoque.Info);
            // Once any item is processed (count > 0), the product picker is locked and adding and
            // removing are disabled.
            if (myTransacao_Estoque.Info.Quantidade_Itens_Processado > decimal.Zero)
            {
                caltarixFiltro_Produto_Persistencia_Single.CALTARIX_ReadOnly = true;
                simpleButton_Adicionar.Enabled = false;
                simpleButton_Remover.Enabled = false;
            }
        }

        #endregion

        #region Adicionar

        private void Adicionar()
        {
            // Validation failures stop here, before any connection is opened.
            if (!caltarixValidacao.CALTARIX_Executar_Validacao())
                return;

            ConexaoSqlClient objConexao = null;

            try
            {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                var myItem = new clsTransacao_Estoque_Item(Util.Sessao.Sessao_Atual, objConexao);
                // The lot comes from whichever editor Ajustar_Campo_Lote placed. With no editor,
                // or no lot picked, the lot is empty with DateTime.MinValue as its validity. A
                // typed lot uses its validity only when the number is non-blank: lot "A1" keeps
                // its date, while a blank lot gets MinValue.
                if (xtraUserControl_Lote.Controls.Count == 0)
                {
                    myItem.Lote_Numero = string.Empty;
                    myItem.Lote_Validade = DateTime.MinValue;
                }
                else if (xtraUserControl_Lote.Controls[0] is uscTransacao_Estoque_Lote_Digitar)
                {
                    myItem.Lote_Numero = myLote_Digitar.Lote;
                    if (!myLote_Digitar.Lote.IsNullOrWhiteSpace())
                        myItem.Lote_Validade = myLote_Digitar.Validade;
                    else myItem.Lote_Validade = DateTime.MinValue;
                }
                else if (xtraUserControl_Lote.Controls[0] is BriveVan.Componentes.Filtros.CALTARIXFiltro_Lotes)
                {
                    if (!(myLote_Selecionar.CALTARIX_Lote is null))
                    {
                        myItem.Lote_Numero = myLote_Selecionar.CALTARIX_Lote.Numero;
                        myItem.Lote_Validade = myLote_Selecionar.CALTARIX_Lote.Validade;
                    }
                    else
                    {
                        myItem.Lote_Numero = string.Empty;
                        myItem.Lote_Validade = DateTime.MinValue;
                    }
                }

                // If none of the three buttons is checked, the type becomes -1, outside the three
                // named values.
                if (checkButton_Somar.Checked)
                    myItem.Tipo = clsTransacao_Estoque_Item.eTipo.Somar;
                else if (checkButton_Subtrair.Checked)
                    myItem.Tipo = clsTransacao_Estoque_Item.eTipo.Subtrair;
                else if (checkButton_Ajustar_Fisico.Checked)
                    myItem.Tipo = clsTransacao_Estoque_Item.eTipo.Ajustar_Fisico;
                else myItem.Tipo = (clsTransacao_Estoque_Item.eTipo)(-1);

                // An empty date field, which includes a date of today (see the EditValueChanged
                // handler), is sent as DateTime.MinValue.
                if (dateEdit_Data.EditValue != null)
                    myItem.Data_Transacao = dateEdit_Data.DateTime;
                else myItem.Data_Transacao = DateTime.MinValue;

                myItem.Quantidade = Convert.ToDecimal(textEdit_Quantidade.EditValue);

                // With the average-cost switch on, the item gets decimal.MinValue instead of the
                // value shown in the cost field.
                if (toggleSwitch_Custo_Medio.IsOn)
                    myItem.Custo = decimal.MinValue;
                else
                    myItem.Custo = Convert.ToDecimal(textEdit_Custo.EditValue);

                myItem.Documento = textEdit_Documento.Text.Trim();
                myItem.Observacoes = textEdit_Observacoes.Text.Trim();

                myItem.Transacao_Estoque = myTransacao_Estoque.Transacao;
                myItem.Almoxarifado_Origem = caltarixFiltro_Almoxarifado_searchLookUpEdit.Almoxarifado;
                // Adjustments touch one warehouse only, so no destination is set.
                myItem.Almoxarifado_Destino = null;
                myItem.Produto = caltarixFiltro_Produto_Persistencia_Single.CALTARIX_Produto;

                myItem.Inserir(true);

                caltarixFiltro_Produto_Persistencia_Single.Limpar(); // Limpa para permitir o mínimo de erro humano.

                // The items are reloaded on the same connection before it is closed.
                myTransacao_Estoque.Recarregar_Itens(objConexao);
                objConexao.Fechar();

                // Document and notes are cleared only after a successful insert; on failure they
                // are kept, so the user can retry.
                if (checkEdit_Limpar.Checked)
                {
                    textEdit_Documento.Text = string.Empty;
                    textEdit_Observacoes.Text = string.Empty;
                }
            }
            catch (Exception exception)
            {
                // The connection is closed before the error is reported, so the error dialog never
                // runs with an open connection.
                if (!(objConexao is null) && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();

                Util.Erros.Processar_Erro(exception);
            }
        }

        #endregion

        #region Remover

        private void Remover()
        {
            // Ignores non-data rows, then asks for confirmation before touching the database.
            if (gridView_Itens.FocusedRowHandle < 0)
                return;

            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao_Exclusao() == DialogResult.No)
                return;

            Util.Trabalho.Iniciar();
            ConexaoSqlClient objConexao = null;

            try
            {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                // Converts the view handle to the list index, so sorting and filtering in the grid
                // still reach the right item; for example, a sorted view's first row may be item 3
                // of the list.
                var rowIndex = gridView_Itens.GetDataSourceRowIndex(gridView_Itens.FocusedRowHandle);
                myTransacao_Estoque.Itens.Itens[rowIndex].Conexao = objConexao;
                // Excluir returns an error object instead of throwing. The busy indicator is
                // released on both the normal and the exception path, before any error is shown.
                var error = myTransacao_Estoque.Itens.Itens[rowIndex].Excluir();

                objConexao.Fechar();
                Util.Trabalho.Descansar();

                if (error != null)
                    Util.Erros.Processar_Erro(error); // Pode dar erro se o item já foi processado.
            }
            catch (Exception exception)
            {
                if (!(objConexao is null) && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();

                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(exception);
            }
        }

        #endregion
    }
}
