/*
 * Lets the user settle a batch of bills. The items of a Baixa_Titulos_Lote appear in a grid whose
 * amount column is editable. The header holds the financial movement, dates and notes, plus a bank
 * panel when the chosen movement creates bank entries. The constructor wires handlers, OnLoad
 * fills the screen through Carregar, and Lancar validates, copies the screen into the object, asks
 * for confirmation and saves. The header total and the row amounts feed each other: a new total is
 * spread over the rows, and a row edit rewrites the total. Every database step opens its own
 * connection, lends it to myBaixa and takes it back.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout.Utils;
using CALTARIX;
using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.Filtros;
using BriveVan.Objetos;
using BriveVan.Negocios.Financeiro;
using BriveVan.Negocios.Financeiro.Baixa;

namespace BriveVan.Financeiro.Baixa
{
    /// <summary>
    /// Ends with DialogResult.OK only after Baixar succeeds. The caller can then read the recorded
    /// batch number from Lote.
    /// </summary>
    public class frmBaixa_Titulos_Lote : XtraForm
    {
        #region ATRIBUTOS
        /// <summary>
        /// Supplied by the caller and changed in place. Grid edits, Distribuir_Valor and
        /// Transferir_Campos all write into it, and its Conexao is set only while an operation
        /// runs.
        /// </summary>
        private Baixa_Titulos_Lote myBaixa;

        /// <summary>
        /// Shown in place of the history text when each bill's own description is used; it is never
        /// sent as history, because Transferir_Campos clears the text in that mode.
        /// </summary>
        private const string cntAviso_Historico_Descricao = "<<< A DESCRIÇÃO DE CADA UM DOS TÍTULOS SERÁ UTILIZADA COMO HISTÓRICO NO EXTRATO BANCÁRIO >>>";
        /// <summary>
        /// Key of the free-text item of the history radio group. The designer makes it the starting
        /// value, so the form opens in free-text mode.
        /// </summary>
        private const string cntHistorico_Tipo_Texto = "TEXTO";
        /// <summary>
        /// Default notes written by Carregar. The user may replace them.
        /// </summary>
        private const string cntMovimento_Observacoes_Padrao = "MOVIMENTAÇÃO AUTOMÁTICA POR BAIXA MÚLTIPLA";

        /// <summary>
        /// Set while the screen writes to its own controls. The CheckedChanged,
        /// SelectedIndexChanged, EditValueChanged and Validating handlers return early while it is
        /// true, so loading or syncing values does not reload combos, redistribute the total or
        /// query the database.
        /// </summary>
        private Boolean myCarregando = false;
        /// <summary>
        /// Maps a movement ID to whether that movement creates bank entries. Only
        /// Atualizar_Painel_Banco fills it.
        /// </summary>
        private Dictionary<String, Boolean> myGera_Banco = new Dictionary<String, Boolean>();
        private String myMovimento_Inicial_ID = String.Empty;
        /// <summary>
        /// True when the starting movement is a settlement type. False makes Carregar clear the
        /// settlement-only filter first.
        /// </summary>
        private Boolean myMovimento_Inicial_Quitacao = true;
        #endregion

        #region PROPRIEDADES
        /// <summary>
        /// Returns 0 while there is no business object, so callers can read it after the dialog
        /// closes without a null check.
        /// </summary>
        public Int32 Lote => myBaixa == null ? 0 : myBaixa.Lote;
        #endregion

        #region CONSTRUTORES
        /// <summary>
        /// Only stores state and builds controls, and nothing touches the database until OnLoad.
        /// Passing an empty movement ID leaves the movement for the user to choose.
        /// </summary>
        public frmBaixa_Titulos_Lote(Baixa_Titulos_Lote objBaixa, String sMovimento_Inicial_ID = "", Boolean bMovimento_Inicial_Quitacao = true)
        {
            myBaixa = objBaixa;
            // A null movement ID becomes empty, so later code only needs IsNullOrWhiteSpace to
            // tell whether a starting movement was given.
            myMovimento_Inicial_ID = sMovimento_Inicial_ID ?? String.Empty;
            myMovimento_Inicial_Quitacao = bMovimento_Inicial_Quitacao;

            InitializeComponent();
            // Must follow InitializeComponent, because it subscribes to events of controls that
            // method creates.
            Inicializar_Componentes();
        }
        #endregion

        #region EVENTOS
        /// <summary>
        /// Carregar runs here rather than in the constructor, so the database is read only when the
        /// form loads.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Skips all database access when the form is opened in the designer.
            if (Program.IsInDesignMode(this)) return;
            Carregar();
        }
        #endregion

        #region MÉTODOS
        /// <summary>
        /// Runs once from the constructor. Every handler attached here that could react to the
        /// screen's own writes checks myCarregando first.
        /// </summary>
        private void Inicializar_Componentes()
        {
            // Routes the form's OK button to Lancar, which decides whether the dialog closes.
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Ok, Lancar);

            // The validator needs its parent form, and the designer leaves it null.
            caltarixValidacao.CALTARIX_ParentForm = this;

            // Caixa em maiúsculas
            memoEdit_Observacoes.Properties.CharacterCasing = CharacterCasing.Upper;
            memoEdit_Historico_Extrato.Properties.CharacterCasing = CharacterCasing.Upper;
            textEdit_Obs_Cheques.Properties.CharacterCasing = CharacterCasing.Upper;

            // Filtros sem a opção "todos"
            caltarixFiltro_Conta_Bancaria.CALTARIX_Permitir_Opcao_Todos = false;
            // Both lookups must hold a real choice, so the "all" option is removed.
            caltarixFiltro_Historico_Bancario.CALTARIX_Permitir_Opcao_Todos = false;

            // Valor da baixa com 2 casas decimais
            textEdit_Valor_Baixa.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00");
            // The grid's amount editor gets the same two-decimal mask as the header total.
            repositoryItemTextEdit_Valor_Baixar.CALTARIX_Ajustar_Campo_Numerico("#,###,###,##0.00");

            Inicializar_Grid();

            // Para baixa a receber, o participante é o pagador do título
            if (myBaixa != null && myBaixa.Natureza == eNatureza_Titulo.Receber)
                gridColumn_Beneficiario.Caption = "Pagador";

            // Troca do filtro: recarregar o combo do movimento (apenas quitação ↔ todos)
            checkEdit_Apenas_Quitacao.CheckedChanged += (s, e) => { if (!myCarregando) Recarregar_Movimentos(); };

            // Movimento financeiro define se há movimento bancário na baixa
            comboBoxEdit_Movimento_Financeiro.SelectedIndexChanged += (s, e) => { if (!myCarregando) Atualizar_Painel_Banco(); };

            // Acompanha a data da movimentação na data do extrato
            dateEdit_Data_Movimento.EditValueChanged += (s, e) =>
            {
                // A cleared movement date leaves the statement date as it was instead of forcing a
                // value into it.
                if (myCarregando || dateEdit_Data_Movimento.EditValue == null) return;
                // .Date drops the time part, so the copied statement date carries midnight.
                dateEdit_Data_Extrato.DateTime = dateEdit_Data_Movimento.DateTime.Date;
            };

            // Distribuição do valor informado entre os títulos
            textEdit_Valor_Baixa.Validating += TextEdit_Valor_Baixa_Validating;

            // Histórico: troca o controle editável (texto livre / descrição de cada título)
            radioGroup_Historico_Tipo.EditValueChanged += (s, e) => { if (!myCarregando) Atualizar_Historico_Tipo(); };

            // Modelo escolhido sugere o texto do histórico
            caltarixFiltro_Historico_Bancario.CALTARIX_Controle_SearchLookUpEdit.EditValueChanged += (s, e) => { if (!myCarregando) Sugerir_Historico_Extrato(); };

            // Compensado marcado não admite data do extrato futura
            checkEdit_Compensado.CheckedChanged += (s, e) =>
            {
                // Only checking the box clamps the date. Unchecking it leaves the statement date
                // alone, and later date edits are not re-checked here.
                if (myCarregando || !checkEdit_Compensado.Checked) return;
                if (dateEdit_Data_Extrato.EditValue != null && dateEdit_Data_Extrato.DateTime.Date > DateTime.Today)
                    dateEdit_Data_Extrato.DateTime = DateTime.Today;
            };
        }

        /// <summary>
        /// The handlers below keep row amounts, footer sums and the header total in step while the
        /// user edits.
        /// </summary>
        private void Inicializar_Grid()
        {
            var attrs = new ExtGridView.GridView_Atributos
            {
                Editavel = DefaultBoolean.True,
                Quebrar_Linha_Header = DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DefaultBoolean.False,
                Exibir_Indicador_Registro = DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DefaultBoolean.False,
                Exibir_Linhas_Verticais = DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DefaultBoolean.True,
                Exibir_Rodape = DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DefaultBoolean.False,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = false,
                Permitir_Filtrar_Coluna = false
            };
            // Editavel opens the view for editing, but the designer sets AllowEdit false on every
            // column except the amount to settle, so only that cell takes input.
            ExtGridView.CALTARIX_Ajustar_UI(gridView_Titulos, attrs);

            // Edição: seleciona o texto do editor ao entrar
            gridView_Titulos.ShownEditor += (s, e) =>
            {
                // Only the editable amount column gets select-all, so typing replaces the old
                // amount.
                if (!ReferenceEquals(gridView_Titulos.FocusedColumn, gridColumn_Valor_Baixar)) return;
                if (gridView_Titulos.ActiveEditor is TextEdit editor) editor.SelectAll();
            };

            // Valida o valor digitado antes de confirmar via regra de negócio
            gridView_Titulos.ValidatingEditor += (s, e) =>
            {
                if (!ReferenceEquals(gridView_Titulos.FocusedColumn, gridColumn_Valor_Baixar)) return;
                // Rows that are not Baixa_Titulos_Lote_Item are not validated here.
                if (!(gridView_Titulos.GetFocusedRow() is Baixa_Titulos_Lote_Item oItem)) return;

                decimal dValor;
                try
                {
                    // Text that cannot be parsed is rejected here, so Validar_Valor_Baixar only
                    // ever gets a decimal.
                    dValor = Convert.ToDecimal(e.Value);
                }
                catch
                {
                    e.Valid = false;
                    e.ErrorText = "Valor inválido.";
                    return;
                }

                // The business rule returns its error instead of throwing. A non-null result keeps
                // the editor open and shows the message.
                Exception oErro = oItem.Validar_Valor_Baixar(dValor);
                if (oErro != null) { e.Valid = false; e.ErrorText = oErro.Message; }
            };

            // Após alterar o valor a baixar: atualiza totais e valor da baixa
            gridView_Titulos.CellValueChanged += (s, e) =>
            {
                // Repaints the edited row with the item's current property values.
                gridView_Titulos.RefreshRow(e.RowHandle);
                // Recomputes the footer sums after the change.
                gridView_Titulos.UpdateTotalSummary();

                // The flag is raised while the header total is rewritten from the grid. This keeps
                // the new sum from being treated as a user-typed total, which would spread it back
                // over the rows.
                myCarregando = true;
                // Total_Baixar comes from the business object, so after the edit the header
                // matches the items' amounts.
                textEdit_Valor_Baixa.EditValue = myBaixa.Total_Baixar;
                myCarregando = false;
            };

            // Títulos com valor a baixar zerado ficam fora do lote (riscados)
            gridView_Titulos.RowStyle += (s, e) =>
            {
                // Negative handles are not data rows, so they are skipped.
                if (e.RowHandle < 0) return;
                // Rows whose object is not a batch item keep their default look.
                if (!(gridView_Titulos.GetRow(e.RowHandle) is Baixa_Titulos_Lote_Item oItem)) return;
                // Zero or negative amounts are only greyed out here and stay in the grid.
                // Confirmar_Baixa uses the same ">0" test to count them as left out.
                if (oItem.GridCol_Valor_Baixar <= 0)
                {
                    // A bill whose amount is edited to 0 turns grey and struck through. It returns
                    // to normal once a positive amount is typed.
                    e.Appearance.ForeColor = Color.Gray;
                    e.Appearance.FontStyleDelta = FontStyle.Strikeout;
                }
            };

            // Rodapé alinhado ao cabeçalho da coluna
            gridView_Titulos.CustomDrawFooterCell += (s, e) =>
            {
                // Footer sums follow their header's alignment. The designer sets the value headers
                // to Far, so their totals are right-aligned.
                e.Appearance.TextOptions.HAlignment = e.Column.AppearanceHeader.HAlignment;
            };
        }

        /// <summary>
        /// Fills the screen on one connection with the loading flag on. Any exception stops the
        /// remaining steps and is reported, and the form stays open with whatever was already
        /// filled.
        /// </summary>
        private void Carregar()
        {
            // Starts null so the finally block can tell whether a connection was created.
            ConexaoSqlClient oConexao = null;

            try
            {
                Util.Trabalho.Iniciar(true);
                // Raised before any control is written, so none of the change handlers react to
                // the defaults below.
                myCarregando = true;

                // This one connection serves every lookup in the method and is closed in finally.
                oConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                // Combos, filtros e defaults
                Boolean bTemMovimento = !String.IsNullOrWhiteSpace(myMovimento_Inicial_ID);
                // The "quitação only" filter is cleared before the combo is filled. A starting
                // movement that is not a settlement type would otherwise be missing from the list
                // and could not be selected.
                if (bTemMovimento && !myMovimento_Inicial_Quitacao) checkEdit_Apenas_Quitacao.Checked = false;
                // Fills the combo before the starting movement is selected. It uses this method's
                // connection rather than Recarregar_Movimentos, which would open another.
                _Carregar_Movimentos(oConexao);
                // The starting movement is selected only after the combo is filled. -1 is the key
                // for "<NÃO DEFINIDO>".
                if (bTemMovimento) comboBoxEdit_Movimento_Financeiro.CALTARIX_Posicionar_Item(myMovimento_Inicial_ID, -1);

                // The account lookup is loaded with the Corrente account type.
                caltarixFiltro_Conta_Bancaria.CALTARIX_Carregar(oConexao, CALTARIXFiltro_Conta_Corrente_searchLookUpEdit.eTipo_Conta.Corrente);
                // Loads the history model lookup, whose selection drives the text suggested for
                // the statement.
                caltarixFiltro_Historico_Bancario.CALTARIX_Carregar(oConexao);

                // The default dates come from the server clock, not the local machine.
                DateTime dHoje = oConexao.Pegar_Data_Servidor().Date;
                // Both dates start on the same server day. The loading flag is on, so the
                // movement-date handler does not copy it again.
                dateEdit_Data_Movimento.DateTime = dHoje;
                dateEdit_Data_Extrato.DateTime = dHoje;

                memoEdit_Observacoes.Text = cntMovimento_Observacoes_Padrao;
                // Set while the loading flag is on, so the future-date clamp does not run for this
                // default.
                checkEdit_Compensado.Checked = true;

                // Itens e valor total
                gridControl_Titulos.DataSource = myBaixa.Itens;
                // Starts the header total at the items' current sum.
                textEdit_Valor_Baixa.EditValue = myBaixa.Total_Baixar;

                // The connection is lent to the business object only for this call. The finally
                // block takes it back.
                myBaixa.Conexao = oConexao;
                Exception oErro = myBaixa.Pegar_Lote_Previsto(out Int32 iLote);
                // The method returns its error instead of throwing. Throwing it here sends it to
                // the catch and skips the remaining steps.
                if (oErro != null) throw oErro;

                // For display only. Transferir_Campos does not read this field back into the
                // object.
                textEdit_Lote.Text = iLote.ToString();

                // Atualizar_Painel_Banco must run before Atualizar_Historico_Tipo, because the
                // latter decides validation from the bank panel's visibility.
                Atualizar_Painel_Banco();
                // Runs while the loading flag is still on. Sugerir_Historico_Extrato, which it
                // calls in free-text mode, does not test the flag.
                Atualizar_Historico_Tipo();
            }
            catch (Exception ex)
            {
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                // Cleared even after a failure, or every handler would stay silenced for the life
                // of the form.
                myCarregando = false;
                // The work indicator is switched off on every path.
                Util.Trabalho.Descansar();
                // Closed only if it is open, because the constructor or a failure may leave it in
                // another state.
                if (oConexao != null && oConexao.Estado_Conexao == ConnectionState.Open) oConexao.Fechar();
                myBaixa.Conexao = null;
            }
        }

        /// <summary>
        /// Rebuilds the movement combo after the settlement filter changes.
        /// </summary>
        private void Recarregar_Movimentos()
        {
            ConexaoSqlClient oConexao = null;

            try
            {
                // Keeps SelectedIndexChanged from reaching Atualizar_Painel_Banco while items are
                // cleared and re-added.
                myCarregando = true;
                // Each reload opens its own connection instead of keeping one for the form.
                oConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                // Uses the same routine as Carregar, so the current selection is kept when that
                // movement is still in the list after the reload.
                _Carregar_Movimentos(oConexao);
            }
            catch (Exception ex)
            {
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                myCarregando = false;
                if (oConexao != null && oConexao.Estado_Conexao == ConnectionState.Open) oConexao.Fechar();
            }

            // Runs after the loading flag is cleared, since the movement selection may have
            // changed when the combo was rebuilt.
            Atualizar_Painel_Banco();
        }

        // Preenche o combo de movimento financeiro (quitação primeiro; demais tipos só com o filtro aberto)
        private void _Carregar_Movimentos(ConexaoSqlClient objConexao)
        {
            // The current ID is read before Clear so the same movement can be selected again after
            // reloading. If it is no longer in the list, the combo stays on the "not defined"
            // item.
            String sID_Atual = _Pegar_Movimento_ID();

            comboBoxEdit_Movimento_Financeiro.Properties.Items.Clear();
            comboBoxEdit_Movimento_Financeiro.EditValue = null;

            // Called with Mov_de_Quitacao Sim, Mov_de_Estorno Nao and Mov_de_Credito Nao. These
            // items always go in first, and the caller's connection is not closed here.
            comboBoxEdit_Movimento_Financeiro.CALTARIX_Carregar_Movimento_Financeiro(objConexao, new clsTipo_Movimento_Financeiro.FT
            {
                Mov_de_Quitacao = clsTipo_Movimento_Financeiro.FT.eTp.Sim,
                Mov_de_Estorno = clsTipo_Movimento_Financeiro.FT.eTp.Nao,
                Mov_de_Credito = clsTipo_Movimento_Financeiro.FT.eTp.Nao
            }, false, "<NÃO DEFINIDO>");

            // When the filter is off, non-settlement types that use net value are added after the
            // settlement types.
            if (!checkEdit_Apenas_Quitacao.Checked)
            {
                comboBoxEdit_Movimento_Financeiro.CALTARIX_Carregar_Movimento_Financeiro(objConexao, new clsTipo_Movimento_Financeiro.FT
                {
                    Mov_de_Quitacao = clsTipo_Movimento_Financeiro.FT.eTp.Nao,
                    Mov_de_Estorno = clsTipo_Movimento_Financeiro.FT.eTp.Nao,
                    Mov_de_Credito = clsTipo_Movimento_Financeiro.FT.eTp.Nao,
                    Valor_Liquido = clsTipo_Movimento_Financeiro.FT.eSm.Soma
                }, false, "<NÃO DEFINIDO>");
            }

            // Restoring by ID keeps the movement selected after the reload even if its position in
            // the list changed.
            if (!String.IsNullOrWhiteSpace(sID_Atual)) comboBoxEdit_Movimento_Financeiro.CALTARIX_Posicionar_Item(sID_Atual, -1);
        }

        // ID do movimento selecionado ("" para "<não definido>")
        private String _Pegar_Movimento_ID()
        {
            var oItem = comboBoxEdit_Movimento_Financeiro.CALTARIX_Pegar_Item();
            // The "-1" key marks the "<NÃO DEFINIDO>" item, so it counts as no movement.
            if (oItem == null || oItem.Chave == "-1") return String.Empty;
            return oItem.Chave;
        }

        // Mostra/oculta o painel do movimento bancário conforme o tipo de saída do movimento escolhido
        private void Atualizar_Painel_Banco()
        {
            Boolean bGera = false;
            // An empty ID, from the not-defined item or an empty combo, skips the lookup entirely.
            String sID = _Pegar_Movimento_ID();

            if (!String.IsNullOrWhiteSpace(sID))
            {
                // The bank flag is cached per movement ID for the life of the form. It is stored
                // only when Carregar succeeds, so a failed lookup hides the panel this time and is
                // tried again on the next change.
                if (!myGera_Banco.TryGetValue(sID, out bGera))
                {
                    ConexaoSqlClient oConexao = null;
                    try
                    {
                        oConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                        // The movement is loaded by ID within the current session, on a connection
                        // opened just for this lookup.
                        var oMov = new clsTipo_Movimento_Financeiro(Util.Sessao.Sessao_Atual, oConexao) { ID = sID };
                        if (oMov.Carregar())
                        {
                            bGera = oMov.Movimento_Gera_Banco;
                            myGera_Banco[sID] = bGera;
                        }
                    }
                    catch (Exception ex)
                    {
                        Util.Erros.Processar_Erro(ex);
                    }
                    finally
                    {
                        if (oConexao != null && oConexao.Estado_Conexao == ConnectionState.Open) oConexao.Fechar();
                    }
                }
            }

            // With no movement, or on any failure, bGera stays false, so the bank panel and its
            // required fields are off.
            layoutControlGroup_Banco.Visibility = bGera ? LayoutVisibility.Always : LayoutVisibility.Never;
            // Required fields are updated with the same flag that set the panel, so a hidden panel
            // never holds required fields.
            Atualizar_Validacao(bGera);
        }

        // Troca o controle do histórico no extrato (texto livre x acompanha a descrição de cada título)
        private void Atualizar_Historico_Tipo()
        {
            // Read once, so the enabling, the text and the validation below all agree on the mode.
            Boolean bTexto = _Historico_Eh_Texto();

            // The memo is editable only in free-text mode. In description mode it just shows the
            // notice.
            memoEdit_Historico_Extrato.Enabled = bTexto;
            // Switching to free text clears the memo, so the notice text never stays behind as a
            // real history.
            memoEdit_Historico_Extrato.Text = bTexto ? String.Empty : cntAviso_Historico_Descricao;

            // Switching to free text with a history model chosen fills the memo with that model's
            // description. With no model chosen the memo stays empty.
            if (bTexto) Sugerir_Historico_Extrato();

            // Required fields follow the panel's current visibility, because the history type can
            // change without the movement changing.
            Atualizar_Validacao(layoutControlGroup_Banco.Visibility == LayoutVisibility.Always);
        }

        // Sugere o texto do histórico pelo modelo selecionado
        private void Sugerir_Historico_Extrato()
        {
            // In "description of each bill" mode the memo holds the notice, so no suggestion is
            // written over it.
            if (!_Historico_Eh_Texto()) return;

            clsHistorico_Bancario objModelo = caltarixFiltro_Historico_Bancario.Historico_Bancario;
            // No model chosen means no suggestion, and the memo keeps its text.
            if (objModelo == null) return;

            ConexaoSqlClient oConexao = null;
            try
            {
                oConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                // A new object is loaded by ID on a separate connection, and its Descricao is the
                // text that gets copied.
                var oConsulta = new clsHistorico_Bancario(Util.Sessao.Sessao_Atual, oConexao) { ID = objModelo.ID };
                // Only a history that reloads from the database replaces the typed text. A failed
                // load leaves the text as it was.
                if (oConsulta.Carregar()) memoEdit_Historico_Extrato.Text = oConsulta.Descricao.Trim();
            }
            catch (Exception ex)
            {
                // An exception is reported and the memo keeps its previous text.
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                if (oConexao != null && oConexao.Estado_Conexao == ConnectionState.Open) oConexao.Fechar();
            }
        }

        // Recebeu o valor da baixa: distribui entre os títulos
        private void TextEdit_Valor_Baixa_Validating(Object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Values the screen writes itself, such as the total set after a row edit, are never
            // spread.
            if (myCarregando) return;

            Decimal dValor = textEdit_Valor_Baixa.CALTARIX_ToDecimal();
            // An unchanged total returns here. Leaving the field after editing single rows would
            // otherwise spread the same sum again and undo the per-row amounts.
            if (dValor == myBaixa.Total_Baixar) return; // nada a distribuir (edição que não mudou o valor, por ex.)

            // If the rows sum to 800 and the user types 500, Distribuir_Valor(500) is called. The
            // business object decides how the 500 is split among the bills.
            Exception oErro = myBaixa.Distribuir_Valor(dValor);
            if (oErro != null)
            {
                // The business rule's message is shown as a warning, not as an error report.
                Util.Mensagem.Exibir_Aviso(oErro.Message);
                // Cancel keeps focus in the total field until a value the business rule accepts is
                // entered.
                e.Cancel = true;
            }
            else
            {
                // The grid shows the values from the objects, so it must be refreshed after
                // Distribuir_Valor changes them.
                gridView_Titulos.RefreshData();
                // Footer sums are recomputed so they show the newly spread amounts.
                gridView_Titulos.UpdateTotalSummary();
            }
        }

        /// <summary>
        /// Null or any other key counts as description mode. "DESCRICAO_TITULO" gives false and
        /// "TEXTO" gives true.
        /// </summary>
        private Boolean _Historico_Eh_Texto()
        {
            return radioGroup_Historico_Tipo.EditValue != null
                && radioGroup_Historico_Tipo.EditValue.ToString() == cntHistorico_Tipo_Texto;
        }

        // Campos obrigatórios variam com o movimento financeiro e, dentro dele, com o tipo de histórico no extrato
        private void Atualizar_Validacao(Boolean bGera_Banco)
        {
            // Registering a control again on each call is assumed to be harmless, since this runs
            // on every movement or history change.
            caltarixValidacao.CALTARIX_Adicionar_Controle(comboBoxEdit_Movimento_Financeiro, layoutControlItem_Movimento_Financeiro.Text);
            // Movement and movement date are required whether or not the movement creates bank
            // entries.
            caltarixValidacao.CALTARIX_Adicionar_Controle(dateEdit_Data_Movimento, layoutControlItem_Data_Movimento.Text);

            // The two arrays are read by the same index: 0 is the account lookup and its caption,
            // 1 the statement date, 2 the history lookup. Lookups are registered through their
            // inner SearchLookUpEdit.
            Control[] aBancarios = { caltarixFiltro_Conta_Bancaria.CALTARIX_Controle_SearchLookUpEdit, dateEdit_Data_Extrato, caltarixFiltro_Historico_Bancario.CALTARIX_Controle_SearchLookUpEdit };
            String[] aLabels = { layoutControlItem_Conta_Bancaria.Text, layoutControlItem_Data_Extrato.Text, layoutControlItem_Historico_Bancario.Text };

            for (Int32 i = 0; i < aBancarios.Length; i++)
            {
                // The bank fields are required only when the movement creates bank entries.
                // Otherwise they are removed so hidden fields cannot block the save.
                if (bGera_Banco) caltarixValidacao.CALTARIX_Adicionar_Controle(aBancarios[i], aLabels[i]);
                else caltarixValidacao.CALTARIX_Remover_Controle(aBancarios[i]);
            }

            // The history memo is required only for free text inside a bank movement.
            if (bGera_Banco && _Historico_Eh_Texto())
                caltarixValidacao.CALTARIX_Adicionar_Controle(memoEdit_Historico_Extrato, layoutControlItem_Historico_Extrato.Text);
            else
                caltarixValidacao.CALTARIX_Remover_Controle(memoEdit_Historico_Extrato);
        }

        // Serializa a tela no objeto de negócio
        private void Transferir_Campos()
        {
            // Movimento financeiro
            myBaixa.Tipo_Movimento_Financeiro_ID = _Pegar_Movimento_ID();
            // DateTime.MinValue stands for an empty date. The same rule is used for the statement
            // date.
            myBaixa.Data_Movimento = dateEdit_Data_Movimento.EditValue == null ? DateTime.MinValue : dateEdit_Data_Movimento.DateTime.Date;
            // Notes are sent trimmed, so trailing spaces typed in the memo are dropped.
            myBaixa.Observacoes = memoEdit_Observacoes.Text.Trim();

            // Movimento bancário (os campos seguem no objeto mesmo quando o movimento financeiro não gera banco)
            clsConta_Bancaria objConta = caltarixFiltro_Conta_Bancaria.Conta_Bancaria;
            // Int32.MinValue stands for no account chosen.
            myBaixa.Conta_Bancaria_ID = objConta == null ? Int32.MinValue : objConta.ID;
            myBaixa.Data_Extrato = dateEdit_Data_Extrato.EditValue == null ? DateTime.MinValue : dateEdit_Data_Extrato.DateTime.Date;
            myBaixa.Compensado = checkEdit_Compensado.Checked;

            clsHistorico_Bancario objHistorico = caltarixFiltro_Historico_Bancario.Historico_Bancario;
            // An empty ID means no history model was chosen.
            myBaixa.Historico_Bancario_ID = objHistorico == null ? String.Empty : objHistorico.ID;
            // The history type comes from the radio group, not from the panel's visibility.
            if (_Historico_Eh_Texto())
            {
                myBaixa.Historico_Tipo = Baixa_Titulos_Lote.eHistorico_Tipo.Texto;
                // The typed text is sent trimmed, and the memo's 255-character limit bounds it.
                myBaixa.Historico_Texto = memoEdit_Historico_Extrato.Text.Trim();
            }
            else
            {
                myBaixa.Historico_Tipo = Baixa_Titulos_Lote.eHistorico_Tipo.Descricao_Titulo;
                myBaixa.Historico_Texto = String.Empty;
            }

            // Cheque notes are limited to 120 characters in the designer and sent trimmed.
            myBaixa.Observacoes_Cheque = textEdit_Obs_Cheques.Text.Trim();
        }

        // Confirmação do lote
        private Boolean Confirmar_Baixa()
        {
            // Counts bills with an amount above zero. For example, 5 bills with 2 at zero gives "3
            // título(s)" and "2 ... ficam fora".
            Int32 iQtd = myBaixa.Itens.Count(x => x.GridCol_Valor_Baixar > 0);
            // Every item not above zero counts as left out, negative amounts included.
            Int32 iQtd_Zerados = myBaixa.Itens.Count - iQtd;

            var sb = new System.Text.StringBuilder();
            // Shows the combo's display text, not the ID sent to the object.
            sb.AppendLine("Movimento: " + comboBoxEdit_Movimento_Financeiro.Text);
            // The total shown is Total_Baixar, which is the same sum the header field displays.
            sb.AppendLine(String.Format("{0} título(s), total de {1:C2}, com data do movimento {2:dd/MM/yyyy}.", iQtd, myBaixa.Total_Baixar, myBaixa.Data_Movimento));

            // One bank entry is announced per bill with an amount, but only when the bank panel is
            // visible.
            if (layoutControlGroup_Banco.Visibility == LayoutVisibility.Always)
                sb.AppendLine(String.Format("Gera {0} movimento(s) bancário(s) na conta escolhida, com data do extrato {1:dd/MM/yyyy}.", iQtd, myBaixa.Data_Extrato));

            if (iQtd_Zerados > 0) sb.AppendLine(String.Format("{0} título(s) com valor a baixar zerado ficam fora da baixa.", iQtd_Zerados));

            sb.AppendLine();
            sb.Append("Confirma a baixa?");

            // Only Yes returns true. No returns false, and Lancar stops with nothing saved.
            return Util.Mensagem.Exibir_Pergunta_Sim_Nao(sb.ToString()) == System.Windows.Forms.DialogResult.Yes;
        }

        // Botão de confirmação da tela
        private void Lancar()
        {
            // Confirma a edição da célula em curso antes da validação dos campos
            gridView_Titulos.CloseEditor();
            // Commits a cell still being edited, so its value reaches the item before validation,
            // the totals and the save.
            gridView_Titulos.UpdateCurrentRow();

            // Checks the controls registered by Atualizar_Validacao. A missing field stops here,
            // before the object is touched.
            if (!caltarixValidacao.CALTARIX_Executar_Validacao()) return;

            // Screen values must be copied into the object before Validar, which reads only the
            // object.
            Transferir_Campos();

            // Valida o lote (regra de negócio devolve a Exception como retorno)
            if (!_Executar(() => myBaixa.Validar())) return;

            // Asking after validation means the user only confirms a batch that already passed the
            // rules.
            if (!Confirmar_Baixa()) return;

            // Grava o lote
            if (!_Executar(() => myBaixa.Baixar())) return;

            // Lote is read after Baixar, so it shows the number that was actually recorded, which
            // may differ from the expected one shown on load.
            Util.Mensagem.Exibir_Informacao(String.Format("Baixa gravada no lote {0}.", myBaixa.Lote));

            // OK is set only after a successful save. Every earlier failure returns and keeps the
            // dialog open for correction.
            DialogResult = DialogResult.OK;
            Close();
        }

        // Executa uma operação da regra de negócio com conexão própria
        private Boolean _Executar(Func<Exception> fOperacao)
        {
            ConexaoSqlClient oConexao = null;

            try
            {
                // The work indicator stays on for the whole operation and is cleared in finally.
                Util.Trabalho.Iniciar(true);

                // Each call opens a new connection, so Validar and Baixar do not share one.
                oConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                myBaixa.Conexao = oConexao;

                // The operation runs on the UI thread. A returned error and a thrown exception
                // both end in Processar_Erro and a false result.
                Exception oErro = fOperacao();
                if (oErro != null)
                {
                    Util.Erros.Processar_Erro(oErro);
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                Util.Erros.Processar_Erro(ex);
                return false;
            }
            finally
            {
                Util.Trabalho.Descansar();
                // Cleanup runs on success and failure alike, so myBaixa never keeps a connection
                // between operations.
                if (oConexao != null && oConexao.Estado_Conexao == ConnectionState.Open) oConexao.Fechar();
                myBaixa.Conexao = null;
            }
        }
        #endregion

        #region DESIGNER
        /// <summary>
        /// Holds the validator component, so it is disposed together with the form.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraLayout.LayoutControl layoutControl_Main;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Movimento_Financeiro;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Apenas_Quitacao;
        private DevExpress.XtraEditors.DateEdit dateEdit_Data_Movimento;
        private DevExpress.XtraEditors.TextEdit textEdit_Lote;
        private DevExpress.XtraEditors.TextEdit textEdit_Valor_Baixa;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Observacoes;
        private DevExpress.XtraGrid.GridControl gridControl_Titulos;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Titulos;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Documento;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Beneficiario;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Vencimento;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Valor_Emissao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Liquido_Atual;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Valor_Baixar;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit_Valor_Baixar;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Liquido_Futuro;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Titulo_Pkey;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Brti_ID;
        private CALTARIXFiltro_Conta_Corrente_searchLookUpEdit caltarixFiltro_Conta_Bancaria;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Compensado;
        private DevExpress.XtraEditors.DateEdit dateEdit_Data_Extrato;
        private CALTARIXFiltro_Historico_Bancario_searchLookUpEdit caltarixFiltro_Historico_Bancario;
        private DevExpress.XtraEditors.RadioGroup radioGroup_Forma_Pagamento;
        /// <summary>
        /// Its two keys are DESCRICAO_TITULO and cntHistorico_Tipo_Texto, and _Historico_Eh_Texto
        /// tests for the second.
        /// </summary>
        private DevExpress.XtraEditors.RadioGroup radioGroup_Historico_Tipo;
        private DevExpress.XtraEditors.TextEdit textEdit_Obs_Cheques;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Historico_Extrato;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Recibo;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Baixa;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Movimento_Financeiro;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Apenas_Quitacao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Data_Movimento;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Lote;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Valor_Baixa;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Baixa;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Observacoes;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Titulos;
        /// <summary>
        /// Its Visibility also serves as the "movement creates bank entries" state that
        /// Atualizar_Historico_Tipo and Confirmar_Baixa read.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Banco;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Conta_Bancaria;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Compensado;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Data_Extrato;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Historico_Bancario;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Forma_Pagamento;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Historico_Tipo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Obs_Cheques;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Historico_Extrato;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Recibo;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Cheques;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Selecao_Cheques;
        /// <summary>
        /// Its list of required controls changes at run time through Atualizar_Validacao and is
        /// checked in Lancar.
        /// </summary>
        private CALTARIXValidacao caltarixValidacao;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;

        /// <summary>
        /// Disposes the components container, which holds the validator, before the base form
        /// disposes the controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and layout. The settlement-only filter starts checked, the batch
        /// field is read-only and skipped by Tab, and only the amount-to-settle column is editable.
        /// Four value columns show footer sums, and the Pkey and Brti_ID columns are not visible.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.layoutControl_Main = new DevExpress.XtraLayout.LayoutControl();
            this.comboBoxEdit_Movimento_Financeiro = new DevExpress.XtraEditors.ComboBoxEdit();
            this.checkEdit_Apenas_Quitacao = new DevExpress.XtraEditors.CheckEdit();
            this.dateEdit_Data_Movimento = new DevExpress.XtraEditors.DateEdit();
            this.textEdit_Lote = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Valor_Baixa = new DevExpress.XtraEditors.TextEdit();
            this.memoEdit_Observacoes = new DevExpress.XtraEditors.MemoEdit();
            this.gridControl_Titulos = new DevExpress.XtraGrid.GridControl();
            this.gridView_Titulos = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Documento = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Beneficiario = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Vencimento = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Valor_Emissao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Liquido_Atual = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Valor_Baixar = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemTextEdit_Valor_Baixar = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.gridColumn_Liquido_Futuro = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Titulo_Pkey = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Brti_ID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.caltarixFiltro_Conta_Bancaria = new CALTARIXFiltro_Conta_Corrente_searchLookUpEdit();
            this.checkEdit_Compensado = new DevExpress.XtraEditors.CheckEdit();
            this.dateEdit_Data_Extrato = new DevExpress.XtraEditors.DateEdit();
            this.caltarixFiltro_Historico_Bancario = new CALTARIXFiltro_Historico_Bancario_searchLookUpEdit();
            this.radioGroup_Forma_Pagamento = new DevExpress.XtraEditors.RadioGroup();
            this.radioGroup_Historico_Tipo = new DevExpress.XtraEditors.RadioGroup();
            this.textEdit_Obs_Cheques = new DevExpress.XtraEditors.TextEdit();
            this.simpleButton_Cheques = new DevExpress.XtraEditors.SimpleButton();
            this.memoEdit_Historico_Extrato = new DevExpress.XtraEditors.MemoEdit();
            this.checkEdit_Recibo = new DevExpress.XtraEditors.CheckEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup_Baixa = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Movimento_Financeiro = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Apenas_Quitacao = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Data_Movimento = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Observacoes = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem_Baixa = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem_Lote = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Valor_Baixa = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Recibo = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem_Titulos = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup_Banco = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Conta_Bancaria = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Data_Extrato = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Forma_Pagamento = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Historico_Bancario = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Historico_Tipo = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Historico_Extrato = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Selecao_Cheques = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Obs_Cheques = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Compensado = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.caltarixValidacao = new CALTARIXValidacao(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Main)).BeginInit();
            this.layoutControl_Main.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Movimento_Financeiro.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Apenas_Quitacao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Data_Movimento.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Data_Movimento.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Lote.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Valor_Baixa.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Observacoes.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Titulos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Titulos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit_Valor_Baixar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Compensado.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Data_Extrato.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Data_Extrato.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Forma_Pagamento.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Historico_Tipo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Obs_Cheques.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Historico_Extrato.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Recibo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Baixa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Movimento_Financeiro)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Apenas_Quitacao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Data_Movimento)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Observacoes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Baixa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Lote)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Valor_Baixa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Recibo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Titulos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Banco)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Conta_Bancaria)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Data_Extrato)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Forma_Pagamento)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Historico_Bancario)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Historico_Tipo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Historico_Extrato)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Selecao_Cheques)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Obs_Cheques)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Compensado)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl_Main
            // 
            this.layoutControl_Main.Controls.Add(this.comboBoxEdit_Movimento_Financeiro);
            this.layoutControl_Main.Controls.Add(this.checkEdit_Apenas_Quitacao);
            this.layoutControl_Main.Controls.Add(this.dateEdit_Data_Movimento);
            this.layoutControl_Main.Controls.Add(this.textEdit_Lote);
            this.layoutControl_Main.Controls.Add(this.textEdit_Valor_Baixa);
            this.layoutControl_Main.Controls.Add(this.memoEdit_Observacoes);
            this.layoutControl_Main.Controls.Add(this.gridControl_Titulos);
            this.layoutControl_Main.Controls.Add(this.caltarixFiltro_Conta_Bancaria);
            this.layoutControl_Main.Controls.Add(this.checkEdit_Compensado);
            this.layoutControl_Main.Controls.Add(this.dateEdit_Data_Extrato);
            this.layoutControl_Main.Controls.Add(this.caltarixFiltro_Historico_Bancario);
            this.layoutControl_Main.Controls.Add(this.radioGroup_Forma_Pagamento);
            this.layoutControl_Main.Controls.Add(this.radioGroup_Historico_Tipo);
            this.layoutControl_Main.Controls.Add(this.textEdit_Obs_Cheques);
            this.layoutControl_Main.Controls.Add(this.simpleButton_Cheques);
            this.layoutControl_Main.Controls.Add(this.memoEdit_Historico_Extrato);
            this.layoutControl_Main.Controls.Add(this.checkEdit_Recibo);
            this.layoutControl_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl_Main.Location = new System.Drawing.Point(0, 0);
            this.layoutControl_Main.Name = "layoutControl_Main";
            this.layoutControl_Main.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(429, 73, 650, 441);
            this.layoutControl_Main.Root = this.Root;
            this.layoutControl_Main.Size = new System.Drawing.Size(900, 706);
            this.layoutControl_Main.TabIndex = 0;
            this.layoutControl_Main.Text = "layoutControl_Main";
            // 
            // comboBoxEdit_Movimento_Financeiro
            // 
            this.comboBoxEdit_Movimento_Financeiro.Location = new System.Drawing.Point(349, 31);
            this.comboBoxEdit_Movimento_Financeiro.Name = "comboBoxEdit_Movimento_Financeiro";
            this.comboBoxEdit_Movimento_Financeiro.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Movimento_Financeiro.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_Movimento_Financeiro.Size = new System.Drawing.Size(202, 20);
            this.comboBoxEdit_Movimento_Financeiro.StyleController = this.layoutControl_Main;
            this.comboBoxEdit_Movimento_Financeiro.TabIndex = 0;
            // 
            // checkEdit_Apenas_Quitacao
            // 
            this.checkEdit_Apenas_Quitacao.EditValue = true;
            this.checkEdit_Apenas_Quitacao.Location = new System.Drawing.Point(555, 31);
            this.checkEdit_Apenas_Quitacao.Name = "checkEdit_Apenas_Quitacao";
            this.checkEdit_Apenas_Quitacao.Properties.Caption = "Exibir apenas movimentos de quitação";
            this.checkEdit_Apenas_Quitacao.Size = new System.Drawing.Size(335, 20);
            this.checkEdit_Apenas_Quitacao.StyleController = this.layoutControl_Main;
            this.checkEdit_Apenas_Quitacao.TabIndex = 1;
            // 
            // dateEdit_Data_Movimento
            // 
            this.dateEdit_Data_Movimento.EditValue = null;
            this.dateEdit_Data_Movimento.Location = new System.Drawing.Point(128, 55);
            this.dateEdit_Data_Movimento.Name = "dateEdit_Data_Movimento";
            this.dateEdit_Data_Movimento.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_Data_Movimento.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_Data_Movimento.Size = new System.Drawing.Size(99, 20);
            this.dateEdit_Data_Movimento.StyleController = this.layoutControl_Main;
            this.dateEdit_Data_Movimento.TabIndex = 2;
            // 
            // textEdit_Lote
            // 
            this.textEdit_Lote.Location = new System.Drawing.Point(128, 31);
            this.textEdit_Lote.Name = "textEdit_Lote";
            this.textEdit_Lote.Properties.ReadOnly = true;
            this.textEdit_Lote.Size = new System.Drawing.Size(99, 20);
            this.textEdit_Lote.StyleController = this.layoutControl_Main;
            this.textEdit_Lote.TabIndex = 3;
            this.textEdit_Lote.TabStop = false;
            // 
            // textEdit_Valor_Baixa
            // 
            this.textEdit_Valor_Baixa.Location = new System.Drawing.Point(768, 55);
            this.textEdit_Valor_Baixa.Name = "textEdit_Valor_Baixa";
            this.textEdit_Valor_Baixa.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.textEdit_Valor_Baixa.Properties.Appearance.Options.UseFont = true;
            this.textEdit_Valor_Baixa.Size = new System.Drawing.Size(122, 20);
            this.textEdit_Valor_Baixa.StyleController = this.layoutControl_Main;
            this.textEdit_Valor_Baixa.TabIndex = 4;
            // 
            // memoEdit_Observacoes
            // 
            this.memoEdit_Observacoes.Location = new System.Drawing.Point(128, 79);
            this.memoEdit_Observacoes.Name = "memoEdit_Observacoes";
            this.memoEdit_Observacoes.Size = new System.Drawing.Size(762, 62);
            this.memoEdit_Observacoes.StyleController = this.layoutControl_Main;
            this.memoEdit_Observacoes.TabIndex = 5;
            // 
            // gridControl_Titulos
            // 
            this.gridControl_Titulos.Location = new System.Drawing.Point(7, 172);
            this.gridControl_Titulos.MainView = this.gridView_Titulos;
            this.gridControl_Titulos.Name = "gridControl_Titulos";
            this.gridControl_Titulos.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemTextEdit_Valor_Baixar});
            this.gridControl_Titulos.Size = new System.Drawing.Size(886, 315);
            this.gridControl_Titulos.TabIndex = 6;
            this.gridControl_Titulos.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Titulos});
            // 
            // gridView_Titulos
            // 
            this.gridView_Titulos.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Documento,
            this.gridColumn_Beneficiario,
            this.gridColumn_Vencimento,
            this.gridColumn_Valor_Emissao,
            this.gridColumn_Liquido_Atual,
            this.gridColumn_Valor_Baixar,
            this.gridColumn_Liquido_Futuro,
            this.gridColumn_Titulo_Pkey,
            this.gridColumn_Brti_ID});
            this.gridView_Titulos.GridControl = this.gridControl_Titulos;
            this.gridView_Titulos.Name = "gridView_Titulos";
            this.gridView_Titulos.OptionsView.ShowFooter = true;
            this.gridView_Titulos.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn_Documento
            // 
            this.gridColumn_Documento.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Documento.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Documento.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Documento.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Documento.Caption = "Documento";
            this.gridColumn_Documento.FieldName = "GridCol_Documento";
            this.gridColumn_Documento.Name = "gridColumn_Documento";
            this.gridColumn_Documento.OptionsColumn.AllowEdit = false;
            this.gridColumn_Documento.Visible = true;
            this.gridColumn_Documento.VisibleIndex = 0;
            this.gridColumn_Documento.Width = 100;
            // 
            // gridColumn_Beneficiario
            // 
            this.gridColumn_Beneficiario.Caption = "Beneficiário";
            this.gridColumn_Beneficiario.FieldName = "GridCol_Beneficiario";
            this.gridColumn_Beneficiario.Name = "gridColumn_Beneficiario";
            this.gridColumn_Beneficiario.OptionsColumn.AllowEdit = false;
            this.gridColumn_Beneficiario.Visible = true;
            this.gridColumn_Beneficiario.VisibleIndex = 1;
            this.gridColumn_Beneficiario.Width = 220;
            // 
            // gridColumn_Vencimento
            // 
            this.gridColumn_Vencimento.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Vencimento.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Vencimento.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Vencimento.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Vencimento.Caption = "Vencimento";
            this.gridColumn_Vencimento.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.gridColumn_Vencimento.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn_Vencimento.FieldName = "GridCol_Vencimento";
            this.gridColumn_Vencimento.Name = "gridColumn_Vencimento";
            this.gridColumn_Vencimento.OptionsColumn.AllowEdit = false;
            this.gridColumn_Vencimento.Visible = true;
            this.gridColumn_Vencimento.VisibleIndex = 2;
            this.gridColumn_Vencimento.Width = 85;
            // 
            // gridColumn_Valor_Emissao
            // 
            this.gridColumn_Valor_Emissao.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Valor_Emissao.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Valor_Emissao.Caption = "Valor Emissão";
            this.gridColumn_Valor_Emissao.DisplayFormat.FormatString = "{0:C2}";
            this.gridColumn_Valor_Emissao.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Valor_Emissao.FieldName = "GridCol_Valor_Emissao";
            this.gridColumn_Valor_Emissao.Name = "gridColumn_Valor_Emissao";
            this.gridColumn_Valor_Emissao.OptionsColumn.AllowEdit = false;
            this.gridColumn_Valor_Emissao.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Valor_Emissao", "{0:C2}")});
            this.gridColumn_Valor_Emissao.Visible = true;
            this.gridColumn_Valor_Emissao.VisibleIndex = 3;
            this.gridColumn_Valor_Emissao.Width = 110;
            // 
            // gridColumn_Liquido_Atual
            // 
            this.gridColumn_Liquido_Atual.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Liquido_Atual.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Liquido_Atual.Caption = "Líquido Atual";
            this.gridColumn_Liquido_Atual.DisplayFormat.FormatString = "{0:C2}";
            this.gridColumn_Liquido_Atual.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Liquido_Atual.FieldName = "GridCol_Liquido_Atual";
            this.gridColumn_Liquido_Atual.Name = "gridColumn_Liquido_Atual";
            this.gridColumn_Liquido_Atual.OptionsColumn.AllowEdit = false;
            this.gridColumn_Liquido_Atual.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Liquido_Atual", "{0:C2}")});
            this.gridColumn_Liquido_Atual.Visible = true;
            this.gridColumn_Liquido_Atual.VisibleIndex = 4;
            this.gridColumn_Liquido_Atual.Width = 110;
            // 
            // gridColumn_Valor_Baixar
            // 
            this.gridColumn_Valor_Baixar.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Valor_Baixar.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Valor_Baixar.Caption = "Valor a Baixar";
            this.gridColumn_Valor_Baixar.ColumnEdit = this.repositoryItemTextEdit_Valor_Baixar;
            this.gridColumn_Valor_Baixar.DisplayFormat.FormatString = "{0:C2}";
            this.gridColumn_Valor_Baixar.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Valor_Baixar.FieldName = "GridCol_Valor_Baixar";
            this.gridColumn_Valor_Baixar.Name = "gridColumn_Valor_Baixar";
            this.gridColumn_Valor_Baixar.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Valor_Baixar", "{0:C2}")});
            this.gridColumn_Valor_Baixar.Visible = true;
            this.gridColumn_Valor_Baixar.VisibleIndex = 5;
            this.gridColumn_Valor_Baixar.Width = 110;
            // 
            // repositoryItemTextEdit_Valor_Baixar
            // 
            this.repositoryItemTextEdit_Valor_Baixar.AutoHeight = false;
            this.repositoryItemTextEdit_Valor_Baixar.Name = "repositoryItemTextEdit_Valor_Baixar";
            // 
            // gridColumn_Liquido_Futuro
            // 
            this.gridColumn_Liquido_Futuro.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Liquido_Futuro.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Liquido_Futuro.Caption = "Líquido Futuro";
            this.gridColumn_Liquido_Futuro.DisplayFormat.FormatString = "{0:C2}";
            this.gridColumn_Liquido_Futuro.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Liquido_Futuro.FieldName = "GridCol_Liquido_Futuro";
            this.gridColumn_Liquido_Futuro.Name = "gridColumn_Liquido_Futuro";
            this.gridColumn_Liquido_Futuro.OptionsColumn.AllowEdit = false;
            this.gridColumn_Liquido_Futuro.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Liquido_Futuro", "{0:C2}")});
            this.gridColumn_Liquido_Futuro.Visible = true;
            this.gridColumn_Liquido_Futuro.VisibleIndex = 6;
            this.gridColumn_Liquido_Futuro.Width = 110;
            // 
            // gridColumn_Titulo_Pkey
            // 
            this.gridColumn_Titulo_Pkey.Caption = "Pkey";
            this.gridColumn_Titulo_Pkey.FieldName = "GridCol_Titulo_Pkey";
            this.gridColumn_Titulo_Pkey.Name = "gridColumn_Titulo_Pkey";
            this.gridColumn_Titulo_Pkey.OptionsColumn.AllowEdit = false;
            // 
            // gridColumn_Brti_ID
            // 
            this.gridColumn_Brti_ID.Caption = "Item do Borderô";
            this.gridColumn_Brti_ID.FieldName = "GridCol_Brti_ID";
            this.gridColumn_Brti_ID.Name = "gridColumn_Brti_ID";
            this.gridColumn_Brti_ID.OptionsColumn.AllowEdit = false;
            // 
            // caltarixFiltro_Conta_Bancaria
            // 
            this.caltarixFiltro_Conta_Bancaria.Conta_Bancaria = null;
            this.caltarixFiltro_Conta_Bancaria.Location = new System.Drawing.Point(128, 515);
            this.caltarixFiltro_Conta_Bancaria.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixFiltro_Conta_Bancaria.Name = "caltarixFiltro_Conta_Bancaria";
            this.caltarixFiltro_Conta_Bancaria.Size = new System.Drawing.Size(762, 20);
            this.caltarixFiltro_Conta_Bancaria.TabIndex = 7;
            // 
            // checkEdit_Compensado
            // 
            this.checkEdit_Compensado.Location = new System.Drawing.Point(238, 650);
            this.checkEdit_Compensado.Name = "checkEdit_Compensado";
            this.checkEdit_Compensado.Properties.Caption = "Movimento já compensado (conciliação OK)";
            this.checkEdit_Compensado.Size = new System.Drawing.Size(324, 20);
            this.checkEdit_Compensado.StyleController = this.layoutControl_Main;
            this.checkEdit_Compensado.TabIndex = 8;
            // 
            // dateEdit_Data_Extrato
            // 
            this.dateEdit_Data_Extrato.EditValue = null;
            this.dateEdit_Data_Extrato.Location = new System.Drawing.Point(128, 650);
            this.dateEdit_Data_Extrato.Name = "dateEdit_Data_Extrato";
            this.dateEdit_Data_Extrato.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_Data_Extrato.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_Data_Extrato.Size = new System.Drawing.Size(106, 20);
            this.dateEdit_Data_Extrato.StyleController = this.layoutControl_Main;
            this.dateEdit_Data_Extrato.TabIndex = 9;
            // 
            // caltarixFiltro_Historico_Bancario
            // 
            this.caltarixFiltro_Historico_Bancario.Historico_Bancario = null;
            this.caltarixFiltro_Historico_Bancario.Location = new System.Drawing.Point(128, 539);
            this.caltarixFiltro_Historico_Bancario.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixFiltro_Historico_Bancario.Name = "caltarixFiltro_Historico_Bancario";
            this.caltarixFiltro_Historico_Bancario.Size = new System.Drawing.Size(762, 20);
            this.caltarixFiltro_Historico_Bancario.TabIndex = 12;
            // 
            // radioGroup_Forma_Pagamento
            // 
            this.radioGroup_Forma_Pagamento.EditValue = "ESPECIE";
            this.radioGroup_Forma_Pagamento.Enabled = false;
            this.radioGroup_Forma_Pagamento.Location = new System.Drawing.Point(128, 674);
            this.radioGroup_Forma_Pagamento.Name = "radioGroup_Forma_Pagamento";
            this.radioGroup_Forma_Pagamento.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.radioGroup_Forma_Pagamento.Properties.Columns = 2;
            this.radioGroup_Forma_Pagamento.Properties.ItemHorzAlignment = DevExpress.XtraEditors.RadioItemHorzAlignment.Near;
            this.radioGroup_Forma_Pagamento.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem("ESPECIE", "Em espécie"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("CHEQUE", "Cheque(s)")});
            this.radioGroup_Forma_Pagamento.Size = new System.Drawing.Size(169, 22);
            this.radioGroup_Forma_Pagamento.StyleController = this.layoutControl_Main;
            this.radioGroup_Forma_Pagamento.TabIndex = 13;
            // 
            // radioGroup_Historico_Tipo
            // 
            this.radioGroup_Historico_Tipo.EditValue = cntHistorico_Tipo_Texto;
            this.radioGroup_Historico_Tipo.Location = new System.Drawing.Point(128, 563);
            this.radioGroup_Historico_Tipo.Name = "radioGroup_Historico_Tipo";
            this.radioGroup_Historico_Tipo.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.radioGroup_Historico_Tipo.Properties.Columns = 2;
            this.radioGroup_Historico_Tipo.Properties.ItemHorzAlignment = DevExpress.XtraEditors.RadioItemHorzAlignment.Near;
            this.radioGroup_Historico_Tipo.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem("DESCRICAO_TITULO", "Descrição de cada título"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(cntHistorico_Tipo_Texto, "Texto abaixo")});
            this.radioGroup_Historico_Tipo.Size = new System.Drawing.Size(762, 22);
            this.radioGroup_Historico_Tipo.StyleController = this.layoutControl_Main;
            this.radioGroup_Historico_Tipo.TabIndex = 14;
            // 
            // textEdit_Obs_Cheques
            // 
            this.textEdit_Obs_Cheques.Location = new System.Drawing.Point(591, 674);
            this.textEdit_Obs_Cheques.Name = "textEdit_Obs_Cheques";
            this.textEdit_Obs_Cheques.Properties.MaxLength = 120;
            this.textEdit_Obs_Cheques.Size = new System.Drawing.Size(299, 20);
            this.textEdit_Obs_Cheques.StyleController = this.layoutControl_Main;
            this.textEdit_Obs_Cheques.TabIndex = 15;
            // 
            // simpleButton_Cheques
            // 
            this.simpleButton_Cheques.Enabled = false;
            this.simpleButton_Cheques.Location = new System.Drawing.Point(301, 674);
            this.simpleButton_Cheques.Name = "simpleButton_Cheques";
            this.simpleButton_Cheques.Size = new System.Drawing.Size(196, 22);
            this.simpleButton_Cheques.StyleController = this.layoutControl_Main;
            this.simpleButton_Cheques.TabIndex = 18;
            this.simpleButton_Cheques.Text = "0 cheque(s) selecionado(s)...";
            // 
            // memoEdit_Historico_Extrato
            // 
            this.memoEdit_Historico_Extrato.Location = new System.Drawing.Point(128, 589);
            this.memoEdit_Historico_Extrato.Name = "memoEdit_Historico_Extrato";
            this.memoEdit_Historico_Extrato.Properties.MaxLength = 255;
            this.memoEdit_Historico_Extrato.Size = new System.Drawing.Size(762, 57);
            this.memoEdit_Historico_Extrato.StyleController = this.layoutControl_Main;
            this.memoEdit_Historico_Extrato.TabIndex = 16;
            // 
            // checkEdit_Recibo
            // 
            this.checkEdit_Recibo.Enabled = false;
            this.checkEdit_Recibo.Location = new System.Drawing.Point(130, 145);
            this.checkEdit_Recibo.Name = "checkEdit_Recibo";
            this.checkEdit_Recibo.Properties.Caption = "Emitir recibo do valor movimentado";
            this.checkEdit_Recibo.Size = new System.Drawing.Size(760, 20);
            this.checkEdit_Recibo.StyleController = this.layoutControl_Main;
            this.checkEdit_Recibo.TabIndex = 17;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup_Baixa,
            this.layoutControlItem_Titulos,
            this.layoutControlGroup_Banco});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.Root.Size = new System.Drawing.Size(900, 706);
            this.Root.TextVisible = false;
            // 
            // layoutControlGroup_Baixa
            // 
            this.layoutControlGroup_Baixa.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.layoutControlGroup_Baixa.AppearanceGroup.Options.UseFont = true;
            this.layoutControlGroup_Baixa.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Movimento_Financeiro,
            this.layoutControlItem_Apenas_Quitacao,
            this.layoutControlItem_Data_Movimento,
            this.layoutControlItem_Observacoes,
            this.emptySpaceItem_Baixa,
            this.layoutControlItem_Lote,
            this.layoutControlItem_Valor_Baixa,
            this.layoutControlItem_Recibo,
            this.emptySpaceItem1});
            this.layoutControlGroup_Baixa.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup_Baixa.Name = "layoutControlGroup_Baixa";
            this.layoutControlGroup_Baixa.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup_Baixa.Size = new System.Drawing.Size(890, 165);
            this.layoutControlGroup_Baixa.Text = "Dados da Baixa";
            // 
            // layoutControlItem_Movimento_Financeiro
            // 
            this.layoutControlItem_Movimento_Financeiro.Control = this.comboBoxEdit_Movimento_Financeiro;
            this.layoutControlItem_Movimento_Financeiro.Location = new System.Drawing.Point(221, 0);
            this.layoutControlItem_Movimento_Financeiro.Name = "layoutControlItem_Movimento_Financeiro";
            this.layoutControlItem_Movimento_Financeiro.Size = new System.Drawing.Size(324, 24);
            this.layoutControlItem_Movimento_Financeiro.Text = "Movimento financeiro:";
            this.layoutControlItem_Movimento_Financeiro.TextSize = new System.Drawing.Size(106, 13);
            // 
            // layoutControlItem_Apenas_Quitacao
            // 
            this.layoutControlItem_Apenas_Quitacao.Control = this.checkEdit_Apenas_Quitacao;
            this.layoutControlItem_Apenas_Quitacao.Location = new System.Drawing.Point(545, 0);
            this.layoutControlItem_Apenas_Quitacao.Name = "layoutControlItem_Apenas_Quitacao";
            this.layoutControlItem_Apenas_Quitacao.Size = new System.Drawing.Size(339, 24);
            this.layoutControlItem_Apenas_Quitacao.TextVisible = false;
            // 
            // layoutControlItem_Data_Movimento
            // 
            this.layoutControlItem_Data_Movimento.Control = this.dateEdit_Data_Movimento;
            this.layoutControlItem_Data_Movimento.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem_Data_Movimento.MaxSize = new System.Drawing.Size(221, 24);
            this.layoutControlItem_Data_Movimento.MinSize = new System.Drawing.Size(221, 24);
            this.layoutControlItem_Data_Movimento.Name = "layoutControlItem_Data_Movimento";
            this.layoutControlItem_Data_Movimento.Size = new System.Drawing.Size(221, 24);
            this.layoutControlItem_Data_Movimento.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Data_Movimento.Text = "Data do movimento:";
            this.layoutControlItem_Data_Movimento.TextSize = new System.Drawing.Size(106, 13);
            // 
            // layoutControlItem_Observacoes
            // 
            this.layoutControlItem_Observacoes.Control = this.memoEdit_Observacoes;
            this.layoutControlItem_Observacoes.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem_Observacoes.Name = "layoutControlItem_Observacoes";
            this.layoutControlItem_Observacoes.Size = new System.Drawing.Size(884, 66);
            this.layoutControlItem_Observacoes.Text = "Observações:";
            this.layoutControlItem_Observacoes.TextSize = new System.Drawing.Size(106, 13);
            // 
            // emptySpaceItem_Baixa
            // 
            this.emptySpaceItem_Baixa.Location = new System.Drawing.Point(221, 24);
            this.emptySpaceItem_Baixa.Name = "emptySpaceItem_Baixa";
            this.emptySpaceItem_Baixa.Size = new System.Drawing.Size(449, 24);
            // 
            // layoutControlItem_Lote
            // 
            this.layoutControlItem_Lote.Control = this.textEdit_Lote;
            this.layoutControlItem_Lote.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Lote.MaxSize = new System.Drawing.Size(221, 0);
            this.layoutControlItem_Lote.MinSize = new System.Drawing.Size(221, 24);
            this.layoutControlItem_Lote.Name = "layoutControlItem_Lote";
            this.layoutControlItem_Lote.Size = new System.Drawing.Size(221, 24);
            this.layoutControlItem_Lote.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Lote.Text = "Lote previsto:";
            this.layoutControlItem_Lote.TextSize = new System.Drawing.Size(106, 13);
            // 
            // layoutControlItem_Valor_Baixa
            // 
            this.layoutControlItem_Valor_Baixa.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.layoutControlItem_Valor_Baixa.AppearanceItemCaption.Options.UseFont = true;
            this.layoutControlItem_Valor_Baixa.Control = this.textEdit_Valor_Baixa;
            this.layoutControlItem_Valor_Baixa.Location = new System.Drawing.Point(670, 24);
            this.layoutControlItem_Valor_Baixa.MaxSize = new System.Drawing.Size(214, 24);
            this.layoutControlItem_Valor_Baixa.MinSize = new System.Drawing.Size(214, 24);
            this.layoutControlItem_Valor_Baixa.Name = "layoutControlItem_Valor_Baixa";
            this.layoutControlItem_Valor_Baixa.Size = new System.Drawing.Size(214, 24);
            this.layoutControlItem_Valor_Baixa.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Valor_Baixa.Text = "Valor da baixa:";
            this.layoutControlItem_Valor_Baixa.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Valor_Baixa.TextSize = new System.Drawing.Size(83, 13);
            this.layoutControlItem_Valor_Baixa.TextToControlDistance = 5;
            // 
            // layoutControlItem_Recibo
            // 
            this.layoutControlItem_Recibo.Control = this.checkEdit_Recibo;
            this.layoutControlItem_Recibo.Location = new System.Drawing.Point(120, 114);
            this.layoutControlItem_Recibo.Name = "layoutControlItem_Recibo";
            this.layoutControlItem_Recibo.Size = new System.Drawing.Size(764, 24);
            this.layoutControlItem_Recibo.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 114);
            this.emptySpaceItem1.MaxSize = new System.Drawing.Size(120, 0);
            this.emptySpaceItem1.MinSize = new System.Drawing.Size(120, 10);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(120, 24);
            this.emptySpaceItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            // 
            // layoutControlItem_Titulos
            // 
            this.layoutControlItem_Titulos.Control = this.gridControl_Titulos;
            this.layoutControlItem_Titulos.Location = new System.Drawing.Point(0, 165);
            this.layoutControlItem_Titulos.Name = "layoutControlItem_Titulos";
            this.layoutControlItem_Titulos.Size = new System.Drawing.Size(890, 319);
            this.layoutControlItem_Titulos.TextVisible = false;
            // 
            // layoutControlGroup_Banco
            // 
            this.layoutControlGroup_Banco.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.layoutControlGroup_Banco.AppearanceGroup.Options.UseFont = true;
            this.layoutControlGroup_Banco.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Conta_Bancaria,
            this.layoutControlItem_Data_Extrato,
            this.layoutControlItem_Forma_Pagamento,
            this.layoutControlItem_Historico_Bancario,
            this.layoutControlItem_Historico_Tipo,
            this.layoutControlItem_Historico_Extrato,
            this.layoutControlItem_Selecao_Cheques,
            this.layoutControlItem_Obs_Cheques,
            this.layoutControlItem_Compensado,
            this.emptySpaceItem3});
            this.layoutControlGroup_Banco.Location = new System.Drawing.Point(0, 484);
            this.layoutControlGroup_Banco.Name = "layoutControlGroup_Banco";
            this.layoutControlGroup_Banco.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup_Banco.Size = new System.Drawing.Size(890, 212);
            this.layoutControlGroup_Banco.Text = "Movimento Bancário";
            // 
            // layoutControlItem_Conta_Bancaria
            // 
            this.layoutControlItem_Conta_Bancaria.Control = this.caltarixFiltro_Conta_Bancaria;
            this.layoutControlItem_Conta_Bancaria.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Conta_Bancaria.MaxSize = new System.Drawing.Size(0, 24);
            this.layoutControlItem_Conta_Bancaria.MinSize = new System.Drawing.Size(222, 24);
            this.layoutControlItem_Conta_Bancaria.Name = "layoutControlItem_Conta_Bancaria";
            this.layoutControlItem_Conta_Bancaria.Size = new System.Drawing.Size(884, 24);
            this.layoutControlItem_Conta_Bancaria.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Conta_Bancaria.Text = "Conta bancária:";
            this.layoutControlItem_Conta_Bancaria.TextSize = new System.Drawing.Size(106, 13);
            // 
            // layoutControlItem_Data_Extrato
            // 
            this.layoutControlItem_Data_Extrato.Control = this.dateEdit_Data_Extrato;
            this.layoutControlItem_Data_Extrato.Location = new System.Drawing.Point(0, 135);
            this.layoutControlItem_Data_Extrato.MaxSize = new System.Drawing.Size(228, 0);
            this.layoutControlItem_Data_Extrato.MinSize = new System.Drawing.Size(228, 24);
            this.layoutControlItem_Data_Extrato.Name = "layoutControlItem_Data_Extrato";
            this.layoutControlItem_Data_Extrato.Size = new System.Drawing.Size(228, 24);
            this.layoutControlItem_Data_Extrato.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Data_Extrato.Text = "Data no extrato:";
            this.layoutControlItem_Data_Extrato.TextSize = new System.Drawing.Size(106, 13);
            // 
            // layoutControlItem_Forma_Pagamento
            // 
            this.layoutControlItem_Forma_Pagamento.Control = this.radioGroup_Forma_Pagamento;
            this.layoutControlItem_Forma_Pagamento.Location = new System.Drawing.Point(0, 159);
            this.layoutControlItem_Forma_Pagamento.MaxSize = new System.Drawing.Size(291, 26);
            this.layoutControlItem_Forma_Pagamento.MinSize = new System.Drawing.Size(291, 26);
            this.layoutControlItem_Forma_Pagamento.Name = "layoutControlItem_Forma_Pagamento";
            this.layoutControlItem_Forma_Pagamento.Size = new System.Drawing.Size(291, 26);
            this.layoutControlItem_Forma_Pagamento.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Forma_Pagamento.Text = "Forma:";
            this.layoutControlItem_Forma_Pagamento.TextSize = new System.Drawing.Size(106, 13);
            // 
            // layoutControlItem_Historico_Bancario
            // 
            this.layoutControlItem_Historico_Bancario.Control = this.caltarixFiltro_Historico_Bancario;
            this.layoutControlItem_Historico_Bancario.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem_Historico_Bancario.MaxSize = new System.Drawing.Size(0, 24);
            this.layoutControlItem_Historico_Bancario.MinSize = new System.Drawing.Size(222, 24);
            this.layoutControlItem_Historico_Bancario.Name = "layoutControlItem_Historico_Bancario";
            this.layoutControlItem_Historico_Bancario.Size = new System.Drawing.Size(884, 24);
            this.layoutControlItem_Historico_Bancario.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Historico_Bancario.Text = "Histórico bancário:";
            this.layoutControlItem_Historico_Bancario.TextSize = new System.Drawing.Size(106, 13);
            // 
            // layoutControlItem_Historico_Tipo
            // 
            this.layoutControlItem_Historico_Tipo.Control = this.radioGroup_Historico_Tipo;
            this.layoutControlItem_Historico_Tipo.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem_Historico_Tipo.MaxSize = new System.Drawing.Size(0, 26);
            this.layoutControlItem_Historico_Tipo.MinSize = new System.Drawing.Size(172, 26);
            this.layoutControlItem_Historico_Tipo.Name = "layoutControlItem_Historico_Tipo";
            this.layoutControlItem_Historico_Tipo.Size = new System.Drawing.Size(884, 26);
            this.layoutControlItem_Historico_Tipo.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Historico_Tipo.Text = "Texto no extrato:";
            this.layoutControlItem_Historico_Tipo.TextSize = new System.Drawing.Size(106, 13);
            // 
            // layoutControlItem_Historico_Extrato
            // 
            this.layoutControlItem_Historico_Extrato.Control = this.memoEdit_Historico_Extrato;
            this.layoutControlItem_Historico_Extrato.Location = new System.Drawing.Point(0, 74);
            this.layoutControlItem_Historico_Extrato.MaxSize = new System.Drawing.Size(0, 61);
            this.layoutControlItem_Historico_Extrato.MinSize = new System.Drawing.Size(132, 61);
            this.layoutControlItem_Historico_Extrato.Name = "layoutControlItem_Historico_Extrato";
            this.layoutControlItem_Historico_Extrato.Size = new System.Drawing.Size(884, 61);
            this.layoutControlItem_Historico_Extrato.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Historico_Extrato.Text = "Histórico no extrato:";
            this.layoutControlItem_Historico_Extrato.TextSize = new System.Drawing.Size(106, 13);
            // 
            // layoutControlItem_Selecao_Cheques
            // 
            this.layoutControlItem_Selecao_Cheques.Control = this.simpleButton_Cheques;
            this.layoutControlItem_Selecao_Cheques.Location = new System.Drawing.Point(291, 159);
            this.layoutControlItem_Selecao_Cheques.MaxSize = new System.Drawing.Size(200, 26);
            this.layoutControlItem_Selecao_Cheques.MinSize = new System.Drawing.Size(200, 26);
            this.layoutControlItem_Selecao_Cheques.Name = "layoutControlItem_Selecao_Cheques";
            this.layoutControlItem_Selecao_Cheques.Size = new System.Drawing.Size(200, 26);
            this.layoutControlItem_Selecao_Cheques.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Selecao_Cheques.TextVisible = false;
            // 
            // layoutControlItem_Obs_Cheques
            // 
            this.layoutControlItem_Obs_Cheques.Control = this.textEdit_Obs_Cheques;
            this.layoutControlItem_Obs_Cheques.Location = new System.Drawing.Point(491, 159);
            this.layoutControlItem_Obs_Cheques.Name = "layoutControlItem_Obs_Cheques";
            this.layoutControlItem_Obs_Cheques.Size = new System.Drawing.Size(393, 26);
            this.layoutControlItem_Obs_Cheques.Text = "Obs. de cheques:";
            this.layoutControlItem_Obs_Cheques.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Obs_Cheques.TextSize = new System.Drawing.Size(85, 13);
            this.layoutControlItem_Obs_Cheques.TextToControlDistance = 5;
            // 
            // layoutControlItem_Compensado
            // 
            this.layoutControlItem_Compensado.Control = this.checkEdit_Compensado;
            this.layoutControlItem_Compensado.Location = new System.Drawing.Point(228, 135);
            this.layoutControlItem_Compensado.Name = "layoutControlItem_Compensado";
            this.layoutControlItem_Compensado.Size = new System.Drawing.Size(328, 24);
            this.layoutControlItem_Compensado.TextVisible = false;
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.Location = new System.Drawing.Point(556, 135);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(328, 24);
            // 
            // caltarixValidacao
            // 
            this.caltarixValidacao.CALTARIX_ParentForm = null;
            // 
            // frmBaixa_Titulos_Lote
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 706);
            this.Controls.Add(this.layoutControl_Main);
            this.Name = "frmBaixa_Titulos_Lote";
            this.Text = "Baixa de Títulos em Lote";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Main)).EndInit();
            this.layoutControl_Main.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Movimento_Financeiro.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Apenas_Quitacao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Data_Movimento.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Data_Movimento.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Lote.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Valor_Baixa.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Observacoes.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Titulos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Titulos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit_Valor_Baixar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Compensado.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Data_Extrato.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Data_Extrato.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Forma_Pagamento.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Historico_Tipo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Obs_Cheques.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Historico_Extrato.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Recibo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Baixa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Movimento_Financeiro)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Apenas_Quitacao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Data_Movimento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Observacoes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Baixa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Lote)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Valor_Baixa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Recibo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Titulos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Banco)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Conta_Bancaria)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Data_Extrato)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Forma_Pagamento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Historico_Bancario)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Historico_Tipo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Historico_Extrato)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Selecao_Cheques)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Obs_Cheques)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Compensado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
