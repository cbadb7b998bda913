/*
 * Runs the payment or receipt of one title. The business object passed in supplies the title's
 * figures, and the form collects the movement, dates, payment type, amount, bank account, bank
 * history, cheques or advance, then hands them back for validation and recording. Carregar fills
 * the lists once. It then calls Escolher_Movimento, which updates the value fields, the validator,
 * the advance option and the cheque state, in that order. The change handlers check the shared
 * myCarregando flag, so values set by code do not re-enter them. Every business call runs through
 * _Executar, which lends myBaixa a fresh connection for that single call.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using CALTARIX;
using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.Filtros;
using BriveVan.Financeiro.Cheques;
using BriveVan.Negocios.Financeiro;
using BriveVan.Negocios.Financeiro.Baixa;
using BriveVan.Negocios.Financeiro.Cheques;
using BriveVan.Objetos;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout;

namespace BriveVan.Financeiro.Baixa
{
    /// <summary>
    /// Tela de movimentação (pagamento ou recebimento) de um único título do C.-P. Beneficiário e
    /// valores do título, movimento financeiro (com as máscaras prontas e alvo do título), data,
    /// tipo de pagamento e observações, % sobre o líquido, movimento bancário (conta, histórico,
    /// data de compensação e cheques) e o controle de informar o valor a qualquer hora.
    /// </summary>
    public class frmBaixa_Titulo_Individual : XtraForm
    {
        // Valores da forma de pagamento no grupo de opções
        private const string cntForma_Especie = "ESPECIE";
        /// <summary>
        /// Atualizar_Cheques compares these two strings with the radio group's EditValue.
        /// InitializeComponent also uses them as the radio item values, so both places must stay
        /// identical.
        /// </summary>
        private const string cntForma_Cheque = "CHEQUE";

        // Movimento escolhido já na abertura (vazio, se não houver)
        private string myMovimento_Inicial_ID = string.Empty;

        // Lógica da baixa na Negócios (Baixa_Titulo_Individual.cs)
        private Baixa_Titulo_Individual myBaixa = null;

        // Controle de carregamento, para os apoios não se alimentarem em cascata
        private bool myCarregando = false;

        // Características da conta escolhida (para os cheques)
        private bool myConta_Apenas_Cheque = false;
        /// <summary>
        /// Trocar_Conta sets this flag and the one above from the account's Restricao_Cheque. The
        /// two tests compare the same field, so at most one of them is true.
        /// </summary>
        private bool myConta_Aceita_Cheque = false;
        /// <summary>
        /// True whenever an account is selected, even if reading its rules failed. With no account
        /// selected, Atualizar_Cheques lets the user choose between cash and cheques freely.
        /// </summary>
        private bool myConta_Escolhida = false;

        // Modo de cheques atual, e o valor digitado antes de escolher cheques
        private bool myModo_Cheques = false;
        /// <summary>
        /// Saved on entering cheque mode and restored on leaving it. Example: type 150.00, pick
        /// cheques totalling 200.00, then switch back to cash, and the amount returns to 150.00
        /// rather than keeping the cheque total.
        /// </summary>
        private decimal myValor_Antes_Cheques = 0;

        /// <summary>
        /// Handed to CALTARIXValidacao in InitializeComponent and disposed in Dispose.
        /// </summary>
        private IContainer components = null;

        private LayoutControl layoutControl_Main;
        private LayoutControlGroup Root;
        private TextEdit textEdit_Beneficiario;
        private TextEdit textEdit_Documento;
        private TextEdit textEdit_Vencimento;
        private TextEdit textEdit_Valor_Emissao;
        private TextEdit textEdit_Acrescimos;
        private TextEdit textEdit_Descontos;
        private TextEdit textEdit_Valor_Liquido;
        /// <summary>
        /// Changing the selection re-runs Escolher_Movimento, unless the change was made with
        /// myCarregando set.
        /// </summary>
        private ComboBoxEdit comboBoxEdit_Movimento_Financeiro;
        private DateEdit dateEdit_Data_Movimento;
        private ComboBoxEdit comboBoxEdit_Tipo_Pagamento;
        private MemoEdit memoEdit_Observacoes;
        private CheckEdit checkEdit_Recibo;
        /// <summary>
        /// This field and the two below form one group that Atualizar_Apoios_Valor keeps
        /// consistent. Typing into any one of them recalculates the other two.
        /// </summary>
        private TextEdit textEdit_Percentual_Liquido;
        private TextEdit textEdit_Valor_Movimentado;
        private TextEdit textEdit_Liquido_Final;
        private CALTARIXFiltro_Conta_Corrente_searchLookUpEdit caltarixFiltro_Conta_Bancaria;
        private CALTARIXFiltro_Historico_Bancario_searchLookUpEdit caltarixFiltro_Historico_Bancario;
        private MemoEdit memoEdit_Historico_Extrato;
        private DateEdit dateEdit_Data_Extrato;
        private CheckEdit checkEdit_Compensado;
        /// <summary>
        /// Its value is rewritten by Atualizar_Cheques. Atualizar_Cheques also enables it only when
        /// the account rules let the user choose the form of payment.
        /// </summary>
        private RadioGroup radioGroup_Forma_Pagamento;
        private SimpleButton simpleButton_Cheques;
        private TextEdit textEdit_Obs_Cheques;
        /// <summary>
        /// Atualizar_Adiantamento manages its visibility, enabled state and colour.
        /// Transferir_Campos reads it only when it is checked, enabled and visible.
        /// </summary>
        private CheckEdit checkEdit_Usar_Adiantamento;
        private LayoutControlGroup layoutControlGroup_Titulo;
        private LayoutControlItem layoutControlItem_Beneficiario;
        private LayoutControlItem layoutControlItem_Documento;
        private LayoutControlItem layoutControlItem_Vencimento;
        private LayoutControlItem layoutControlItem_Valor_Emissao;
        private LayoutControlItem layoutControlItem_Acrescimos;
        private LayoutControlItem layoutControlItem_Descontos;
        private LayoutControlItem layoutControlItem_Valor_Liquido;
        private LayoutControlGroup layoutControlGroup_Movimento;
        private LayoutControlItem layoutControlItem_Movimento_Financeiro;
        private LayoutControlItem layoutControlItem_Data_Movimento;
        private LayoutControlItem layoutControlItem_Tipo_Pagamento;
        private LayoutControlItem layoutControlItem_Observacoes;
        private EmptySpaceItem emptySpaceItem_Recibo;
        private LayoutControlItem layoutControlItem_Recibo;
        private LayoutControlGroup layoutControlGroup_Valor;
        private LayoutControlItem layoutControlItem_Percentual_Liquido;
        private LayoutControlItem layoutControlItem_Valor_Movimentado;
        private LayoutControlItem layoutControlItem_Liquido_Final;
        /// <summary>
        /// Its Visibility records whether the current movement generates a bank entry.
        /// Atualizar_Adiantamento reads it back to decide whether the account is required.
        /// </summary>
        private LayoutControlGroup layoutControlGroup_Banco;
        private LayoutControlItem layoutControlItem_Conta_Bancaria;
        private LayoutControlItem layoutControlItem_Historico_Bancario;
        private LayoutControlItem layoutControlItem_Historico_Extrato;
        private LayoutControlItem layoutControlItem_Data_Extrato;
        private LayoutControlItem layoutControlItem_Compensado;
        private EmptySpaceItem emptySpaceItem_Compensado;
        private LayoutControlItem layoutControlItem_Forma_Pagamento;
        private LayoutControlItem layoutControlItem_Selecao_Cheques;
        private LayoutControlItem layoutControlItem_Obs_Cheques;
        /// <summary>
        /// Hidden when the advance balance is zero. Transferir_Campos ignores a checked box while
        /// this item is hidden.
        /// </summary>
        private LayoutControlItem layoutControlItem_Usar_Adiantamento;
        /// <summary>
        /// Holds the set of required controls. Atualizar_Validacao and Atualizar_Adiantamento add
        /// and remove entries as the movement and advance choices change, and Lancar runs it before
        /// anything else.
        /// </summary>
        private CALTARIXValidacao caltarixValidacao;

        /// <summary>
        /// Cria a tela.
        /// </summary>
        /// <param name="objBaixa">Lógica da baixa na Negócios</param>
        /// <param name="sMovimento_Inicial_ID">ID do movimento já escolhido na abertura (opcional)</param>
        public frmBaixa_Titulo_Individual(Baixa_Titulo_Individual objBaixa, string sMovimento_Inicial_ID = "")
        {
            // objBaixa must not be null: Carregar and the handlers use it without checking.
            myBaixa = objBaixa;
            // Stored as empty when null. Carregar skips positioning the combo when the ID is empty
            // or blank.
            myMovimento_Inicial_ID = sMovimento_Inicial_ID ?? string.Empty;

            // InitializeComponent must come first, because Inicializar_Componentes configures the
            // controls it creates and subscribes to their events.
            InitializeComponent();
            Inicializar_Componentes();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Loading queries the database, so it is skipped when the form is open in the
            // designer.
            if (Program.IsInDesignMode(this)) return;

            Carregar();
        }

        private void Inicializar_Componentes()
        {
            // Passes Lancar as the action for the form adjustment helper. Lancar is the method
            // that validates and records the movement.
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Nao_Redimensiona, Lancar, true);
            // Set before Atualizar_Validacao starts adding controls to the validator.
            caltarixValidacao.CALTARIX_ParentForm = this;

            memoEdit_Observacoes.Properties.CharacterCasing = CharacterCasing.Upper;
            memoEdit_Historico_Extrato.Properties.CharacterCasing = CharacterCasing.Upper;
            textEdit_Obs_Cheques.Properties.CharacterCasing = CharacterCasing.Upper;
            textEdit_Obs_Cheques.Properties.MaxLength = 120;

            // With no "all" option, each lookup holds a single record. The code treats a null
            // record as meaning nothing is selected.
            caltarixFiltro_Conta_Bancaria.CALTARIX_Permitir_Opcao_Todos = false;
            caltarixFiltro_Historico_Bancario.CALTARIX_Permitir_Opcao_Todos = false;

            // The three value fields use two decimal places.
            textEdit_Percentual_Liquido.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00");
            textEdit_Valor_Movimentado.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00");
            textEdit_Liquido_Final.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00");

            // Escolher o movimento aplica as máscaras, o alvo e o líquido final
            comboBoxEdit_Movimento_Financeiro.SelectedIndexChanged += (s, e) =>
            {
                if (!myCarregando) Escolher_Movimento();
            };

            // Valor movimentado digitado manualmente
            textEdit_Valor_Movimentado.EditValueChanged += (s, e) =>
            {
                // The typed field is passed as the origin, so Atualizar_Apoios_Valor leaves it as
                // typed and recalculates only the other two.
                if (!myCarregando) Atualizar_Apoios_Valor(textEdit_Valor_Movimentado.CALTARIX_ToDecimal(0), textEdit_Valor_Movimentado);
            };

            // Percentual sobre o líquido, digitado manualmente
            textEdit_Percentual_Liquido.EditValueChanged += (s, e) =>
            {
                // myBaixa converts the typed percentage into an amount. The amount and final net
                // are then filled from that amount, and the percentage stays as typed.
                if (!myCarregando) Atualizar_Apoios_Valor(myBaixa.Calcular_Valor_Pelo_Percentual(textEdit_Percentual_Liquido.CALTARIX_ToDecimal(0)), textEdit_Percentual_Liquido);
            };

            // Líquido final digitado manualmente
            textEdit_Liquido_Final.EditValueChanged += (s, e) =>
            {
                // Same pattern as above: the typed final net is converted into an amount by
                // myBaixa, and the amount and percentage are filled from it.
                if (!myCarregando) Atualizar_Apoios_Valor(myBaixa.Calcular_Valor_Pelo_Liquido_Final(textEdit_Liquido_Final.CALTARIX_ToDecimal(0)), textEdit_Liquido_Final);
            };

            // Data do extrato segue a data do movimento (o usuário ainda pode trocar)
            dateEdit_Data_Movimento.EditValueChanged += (s, e) =>
            {
                // Skips the copy when the movement date is cleared. Otherwise, each change to the
                // movement date overwrites an extract date chosen earlier.
                if (myCarregando || dateEdit_Data_Movimento.EditValue == null) return;

                // The time part is dropped, so only the date is copied.
                dateEdit_Data_Extrato.DateTime = dateEdit_Data_Movimento.DateTime.Date;
            };

            // Trocou o histórico bancário: sugere o texto no memo do extrato
            caltarixFiltro_Historico_Bancario.CALTARIX_Controle_SearchLookUpEdit.EditValueChanged += (s, e) =>
            {
                // Runs only on changes made by the user, not during loading.
                if (!myCarregando) Sugerir_Historico_Extrato();
            };

            // Marcou como compensado: repõe a data do extrato se estava no futuro
            checkEdit_Compensado.CheckedChanged += (s, e) =>
            {
                // Ticking the box with a future extract date pulls that date back to today. For
                // example, an extract date of tomorrow becomes today. Unticking leaves the date as
                // it is.
                if (!myCarregando && checkEdit_Compensado.Checked && dateEdit_Data_Extrato.EditValue != null)
                {
                    // Uses the local clock, whereas Carregar takes the initial dates from the
                    // server.
                    if (dateEdit_Data_Extrato.DateTime.Date > DateTime.Today) dateEdit_Data_Extrato.DateTime = DateTime.Today;
                }
            };

            // Marcou/desmarcou o uso do adiantamento: refaz os apoios
            checkEdit_Usar_Adiantamento.CheckedChanged += (s, e) =>
            {
                // Passing true caps the amount at the advance maximum, but only when the box has
                // just been ticked.
                if (!myCarregando) Atualizar_Adiantamento(true);
            };

            // Trocou a conta bancária: atualiza as regras de cheques
            caltarixFiltro_Conta_Bancaria.CALTARIX_Controle_SearchLookUpEdit.EditValueChanged += (s, e) =>
            {
                // Reads the new account's cheque rules and clears any cheques already chosen.
                if (!myCarregando) Trocar_Conta();
            };

            // Botão de escolher os cheques
            simpleButton_Cheques.Click += (s, e) => Escolher_Cheques();

            // Trocou a forma de pagamento: espécie (zera cheques) ou cheques
            radioGroup_Forma_Pagamento.EditValueChanged += (s, e) =>
            {
                // Runs only on changes made by the user. Atualizar_Cheques writes this value
                // itself with myCarregando set.
                if (!myCarregando) Atualizar_Cheques();
            };
        }

        /// <summary>
        /// Loads everything with myCarregando set, so no change handler fires mid-load.
        /// Escolher_Movimento then runs once, after the finally block, to apply the movement state
        /// in a single pass. It runs even when no movement was preselected or the load raised an
        /// error.
        /// </summary>
        private void Carregar()
        {
            ConexaoSqlClient objConexao = null;

            try
            {
                // Paired with Descansar in the finally block, so the wait indicator ends even on
                // failure.
                Util.Trabalho.Iniciar();

                myCarregando = true;

                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                comboBoxEdit_Movimento_Financeiro.Properties.Items.Clear();
                // Lists only movement types with both the Mov_de_Emissao and Mov_de_Credito
                // filters set to Sim, plus an undefined entry.
                comboBoxEdit_Movimento_Financeiro.CALTARIX_Carregar_Movimento_Financeiro(
                    objConexao,
                    new clsTipo_Movimento_Financeiro.FT
                    {
                        Mov_de_Emissao = clsTipo_Movimento_Financeiro.FT.eTp.Sim,
                        Mov_de_Credito = clsTipo_Movimento_Financeiro.FT.eTp.Sim
                    },
                    false,
                    "<NÃO DEFINIDO>");

                comboBoxEdit_Tipo_Pagamento.CALTARIX_Carregar_Tipo_Pagamento(objConexao, true, "<NÃO DEFINIDO>");
                // Preselects the payment type already stored on the title.
                comboBoxEdit_Tipo_Pagamento.CALTARIX_Posicionar_Item(myBaixa.Tipo_Pagamento_ID);

                caltarixFiltro_Conta_Bancaria.CALTARIX_Carregar(objConexao);
                caltarixFiltro_Historico_Bancario.CALTARIX_Carregar(objConexao);

                // Both dates start at the server's date, not the local date.
                DateTime dtHoje = objConexao.Pegar_Data_Servidor().Date;
                dateEdit_Data_Movimento.DateTime = dtHoje;
                dateEdit_Data_Extrato.DateTime = dtHoje;
                // Starts checked. The compensated handler does not run yet, because myCarregando
                // is still true.
                checkEdit_Compensado.Checked = true;

                this.Text = "Movimentação de Título - " + myBaixa.Documento;
                // The caption depends on the title's nature: payer for receivables, beneficiary
                // otherwise.
                layoutControlItem_Beneficiario.Text = myBaixa.Natureza == eNatureza_Titulo.Receber ? "Pagador:" : "Beneficiário:";
                textEdit_Beneficiario.Text = myBaixa.Nome_Parte;
                textEdit_Documento.Text = myBaixa.Documento;
                textEdit_Vencimento.Text = myBaixa.Vencimento.ToString("dd/MM/yyyy");
                textEdit_Valor_Emissao.Text = myBaixa.Valor_Emissao.ToString("N2");
                textEdit_Acrescimos.Text = myBaixa.Valor_Acrescimos.ToString("N2");
                textEdit_Descontos.Text = myBaixa.Valor_Descontos.ToString("N2");
                textEdit_Valor_Liquido.Text = myBaixa.Valor_Liquido.ToString("N2");

                // Starting values are zero amount and zero percent, with the final net equal to
                // the title's net. They are set directly, without going through
                // Atualizar_Apoios_Valor.
                textEdit_Valor_Movimentado.EditValue = 0M;
                textEdit_Percentual_Liquido.EditValue = 0M;
                textEdit_Liquido_Final.EditValue = myBaixa.Valor_Liquido;

                if (!string.IsNullOrWhiteSpace(myMovimento_Inicial_ID))
                    comboBoxEdit_Movimento_Financeiro.CALTARIX_Posicionar_Item(myMovimento_Inicial_ID, -1);
            }
            catch (Exception ex)
            {
                // The error is reported and loading stops. The finally block and
                // Escolher_Movimento still run.
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                // Reset in the finally block, so the change handlers work again after a failed
                // load.
                myCarregando = false;

                Util.Trabalho.Descansar();

                // The connection is closed only if it is open, so this is also correct when the
                // constructor failed.
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();
            }

            // Applies the preselected movement, or the empty one, using the state loaded above.
            Escolher_Movimento();
        }

        private string _Pegar_Movimento_ID()
        {
            return _Pegar_Chave(comboBoxEdit_Movimento_Financeiro);
        }

        private static string _Pegar_Chave(ComboBoxEdit objCombo)
        {
            Dicionario objItem = objCombo.CALTARIX_Pegar_Item();

            // A null item and the "-1" key both become an empty string. myBaixa receives that
            // empty string as "no movement" or "no payment type".
            if (objItem == null || objItem.Chave == "-1") return string.Empty;

            return objItem.Chave;
        }

        // Aplica o movimento escolhido na Negócios e ajusta o banco, o valor e a validação
        private void Escolher_Movimento()
        {
            string sID = _Pegar_Movimento_ID();

            // _Executar returns false when Escolher_Movimento returns an exception or throws one.
            // The error has already been shown by then.
            bool bOk = _Executar(() => myBaixa.Escolher_Movimento(sID));

            // Clears the combo with myCarregando set, so the change does not call
            // Escolher_Movimento again recursively.
            if (!bOk)
            {
                // Zerou (desativado ou inválido), volta pro item vazio
                myCarregando = true;
                comboBoxEdit_Movimento_Financeiro.EditValue = null;
                myCarregando = false;
            }

            // False when there is no movement at all, so the bank group hides and its controls
            // leave the validator.
            bool bGera_Banco = myBaixa.Tipo_Movimento != null && myBaixa.Tipo_Movimento.Movimento_Gera_Banco;

            layoutControlGroup_Banco.Visibility = bGera_Banco ? DevExpress.XtraLayout.Utils.LayoutVisibility.Always
                                                              : DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

            // Quitação (sem estorno) usa o valor definido pelo movimento, sem cálculo
            decimal dValor = myBaixa.Tipo_Movimento != null && myBaixa.Tipo_Movimento.Movimento_Quitacao
                && !myBaixa.Tipo_Movimento.Movimento_Estorno
                ? myBaixa.Valor_Movimentado : textEdit_Valor_Movimentado.CALTARIX_ToDecimal(0);

            // Example: a settlement movement that is not a reversal takes
            // myBaixa.Valor_Movimentado as Escolher_Movimento set it. Any other movement keeps the
            // typed amount and only refreshes the percentage and final net.
            Atualizar_Apoios_Valor(dValor);
            // Order matters here. The validator first adds or removes the bank fields, and only
            // then does Atualizar_Adiantamento read the group visibility and possibly drop the
            // account requirement again.
            Atualizar_Validacao(bGera_Banco);
            Atualizar_Adiantamento(false);
        }

        // Habilita o uso do adiantamento e atualiza o texto da opção com o saldo
        private void Atualizar_Adiantamento(bool bMarcou_Agora)
        {
            // The advance option appears only when the balance is above zero.
            bool bPermite = myBaixa.Saldo_Adiantamento > 0;

            layoutControlItem_Usar_Adiantamento.Visibility =
                (bPermite ? DevExpress.XtraLayout.Utils.LayoutVisibility.Always : DevExpress.XtraLayout.Utils.LayoutVisibility.Never);

            // The caption shows the current balance in currency format and depends on whether the
            // title is a receivable or a payable.
            checkEdit_Usar_Adiantamento.Properties.Caption = myBaixa.Natureza == eNatureza_Titulo.Receber
                ? string.Format("Receber com crédito do cliente (saldo {0:C2})", myBaixa.Saldo_Adiantamento)
                : string.Format("Pagar com adiantamento do fornecedor (saldo {0:C2})", myBaixa.Saldo_Adiantamento);
            layoutControlItem_Usar_Adiantamento.Text = myBaixa.Natureza == eNatureza_Titulo.Receber ? "Crédito:" : "Adiantamento:";

            // Separate from visibility, so the option can be shown but disabled.
            bool bHabilitado = myBaixa.Permite_Adiantamento;

            checkEdit_Usar_Adiantamento.Enabled = bHabilitado;

            // Red marks the option as available. Color.Empty returns it to the default colour.
            Color clrUso = bHabilitado ? Color.Red : Color.Empty;

            checkEdit_Usar_Adiantamento.Properties.Appearance.ForeColor = clrUso;
            layoutControlItem_Usar_Adiantamento.AppearanceItemCaption.ForeColor = clrUso;

            // The changes below are programmatic, so myCarregando stops the checkbox and
            // compensated handlers from firing. Unticking the box would otherwise call this method
            // recursively.
            myCarregando = true;

            try
            {
                // A disabled option cannot stay ticked.
                if (!bHabilitado && checkEdit_Usar_Adiantamento.Checked) checkEdit_Usar_Adiantamento.Checked = false;

                bool bAdiantamento = checkEdit_Usar_Adiantamento.Checked;

                // Using the advance does not move the bank, so the account and extract fields are
                // locked.
                caltarixFiltro_Conta_Bancaria.Enabled = !bAdiantamento;
                dateEdit_Data_Extrato.Enabled = !bAdiantamento;
                checkEdit_Compensado.Enabled = !bAdiantamento;

                if (bAdiantamento)
                {
                    // When the advance is used, the entry is marked compensated and the extract
                    // date is set to the movement date.
                    checkEdit_Compensado.Checked = true;
                    if (dateEdit_Data_Movimento.EditValue != null) dateEdit_Data_Extrato.DateTime = dateEdit_Data_Movimento.DateTime.Date;
                }
            }
            finally
            {
                myCarregando = false;
            }

            // Marcou agora: limita o valor ao máximo que o adiantamento cobre
            if (bMarcou_Agora && checkEdit_Usar_Adiantamento.Checked
                && textEdit_Valor_Movimentado.CALTARIX_ToDecimal(0) > myBaixa.Valor_Maximo_Adiantamento)
                Atualizar_Apoios_Valor(myBaixa.Valor_Maximo_Adiantamento);

            // Sem banco no movimento o controle de conta nunca valida
            if (layoutControlGroup_Banco.Visibility == DevExpress.XtraLayout.Utils.LayoutVisibility.Always)
            {
                // Example: with a bank movement and the advance ticked, the account leaves the
                // validator because its lookup is disabled. Unticking adds it back under its
                // caption.
                if (checkEdit_Usar_Adiantamento.Checked) caltarixValidacao.CALTARIX_Remover_Controle(caltarixFiltro_Conta_Bancaria.CALTARIX_Controle_SearchLookUpEdit);
                else caltarixValidacao.CALTARIX_Adicionar_Controle(caltarixFiltro_Conta_Bancaria.CALTARIX_Controle_SearchLookUpEdit, layoutControlItem_Conta_Bancaria.Text);
            }

            // Re-evaluates cheque mode, since using the advance turns it off.
            Atualizar_Cheques();
        }

        // Trocou a conta bancária: lê as regras da conta e refaz cheques
        private void Trocar_Conta()
        {
            // Resets the flags and clears any chosen cheques first, because the previous selection
            // belonged to the old account.
            myConta_Apenas_Cheque = false;
            myConta_Aceita_Cheque = false;
            myBaixa.Cheques = null;

            clsConta_Bancaria objConta = caltarixFiltro_Conta_Bancaria.Conta_Bancaria;

            myConta_Escolhida = objConta != null;

            if (objConta != null)
            {
                ConexaoSqlClient objConexao = null;

                try
                {
                    objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                    // Reloads the account by ID to read Restricao_Cheque. If loading fails or
                    // Carregar returns false, both flags stay false. Atualizar_Cheques then fixes
                    // the form at cash for this account.
                    clsConta_Bancaria objContaBD = new clsConta_Bancaria(Util.Sessao.Sessao_Atual, objConexao);

                    objContaBD.ID = objConta.ID;

                    if (objContaBD.Carregar())
                    {
                        myConta_Apenas_Cheque = objContaBD.Restricao_Cheque == clsConta_Bancaria.eRestrCheque.Apenas_Cheque;
                        myConta_Aceita_Cheque = objContaBD.Restricao_Cheque == clsConta_Bancaria.eRestrCheque.Aceita_Cheque;
                    }
                }
                catch (Exception ex)
                {
                    Util.Erros.Processar_Erro(ex);
                }
                finally
                {
                    if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();
                }
            }

            // Runs whether or not the account was read, so the form state always reflects the new
            // flags.
            Atualizar_Cheques();
        }

        // Ativa espécie e cheques conforme a regra da conta e a forma escolhida
        private void Atualizar_Cheques()
        {
            // Same test as Transferir_Campos, without the visibility check.
            bool bAdiantamento = checkEdit_Usar_Adiantamento.Checked && checkEdit_Usar_Adiantamento.Enabled;
            bool bEstorno = myBaixa.Tipo_Movimento != null && myBaixa.Tipo_Movimento.Movimento_Estorno;
            // Cheques apply only to a normal movement: neither an advance nor a reversal.
            bool bMovimenta = !bAdiantamento && !bEstorno;

            // Apenas cheque deixa fixo em cheque; sem conta ou aceita cheque deixa escolher a forma
            bool bApenas_Cheque = bMovimenta && myConta_Apenas_Cheque;
            // Examples: with no account, the user may choose. An account that accepts cheques also
            // lets the user choose. An account for cheques only forces cheque mode. Any other
            // account forces cash.
            bool bEscolhe_Forma = bMovimenta && (!myConta_Escolhida || myConta_Aceita_Cheque);
            bool bModo_Cheques = bApenas_Cheque
                || (bEscolhe_Forma && (radioGroup_Forma_Pagamento.EditValue ?? string.Empty).ToString() == cntForma_Cheque);

            // Leaving cheque mode drops the selection, so myBaixa.Com_Cheques no longer reports
            // cheques.
            if (!bModo_Cheques) myBaixa.Cheques = null;

            // These two compare the new mode with the one saved in myModo_Cheques, to detect the
            // moment of entering or leaving cheque mode.
            bool bEntrou = bModo_Cheques && !myModo_Cheques;
            bool bSaiu = !bModo_Cheques && myModo_Cheques;

            // Saved before the cheque total replaces the amount further down.
            if (bEntrou) myValor_Antes_Cheques = textEdit_Valor_Movimentado.CALTARIX_ToDecimal(0);

            myModo_Cheques = bModo_Cheques;

            // Written with myCarregando set, so the radio group's own handler does not re-enter
            // this method.
            myCarregando = true;

            try
            {
                radioGroup_Forma_Pagamento.EditValue = bModo_Cheques ? cntForma_Cheque : cntForma_Especie;
            }
            finally
            {
                myCarregando = false;
            }

            radioGroup_Forma_Pagamento.Enabled = bEscolhe_Forma;

            simpleButton_Cheques.Enabled = bModo_Cheques;
            // Shows zero unless myBaixa holds a cheque selection.
            simpleButton_Cheques.Text = string.Format("{0} cheque(s) selecionado(s)...", myBaixa.Com_Cheques ? myBaixa.Cheques.Selecionados.Count : 0);

            // Cheque notes are editable whenever the advance is not in use.
            textEdit_Obs_Cheques.Enabled = !bAdiantamento;

            // Nos cheques o valor vem dos cheques escolhidos, os apoios não editam
            foreach (TextEdit objApoio in new[] { textEdit_Valor_Movimentado, textEdit_Percentual_Liquido, textEdit_Liquido_Final })
            {
                // In cheque mode the amount comes from the cheques, so all three value fields
                // become read-only and leave the tab order.
                objApoio.Properties.ReadOnly = bModo_Cheques;
                objApoio.TabStop = !bModo_Cheques;
            }

            // On entering or staying in cheque mode, the fields show the selected total, or zero
            // if none is chosen. On leaving, the saved typed value comes back.
            if (bModo_Cheques) Atualizar_Apoios_Valor(myBaixa.Com_Cheques ? myBaixa.Cheques.Total_Selecionado : 0);
            else if (bSaiu) Atualizar_Apoios_Valor(myValor_Antes_Cheques);
        }

        // Janela de escolha de cheques, com a soma conferida pela Negócios (Selecao_Cheques.cs)
        private void Escolher_Cheques()
        {
            clsConta_Bancaria objConta = caltarixFiltro_Conta_Bancaria.Conta_Bancaria;

            // A disabled button means the form is not in cheque mode, so the method does nothing.
            if (!simpleButton_Cheques.Enabled) return;

            if (objConta == null)
            {
                Util.Mensagem.Exibir_Informacao("Escolha a conta bancária antes de escolher os cheques.");
                return;
            }

            bool bAReceber = myBaixa.Natureza == eNatureza_Titulo.Receber;

            // Reuses the current selection so earlier choices carry into the dialog. A new one is
            // built only when none exists.
            Selecao_Cheques objSelecao = myBaixa.Cheques ?? new Selecao_Cheques(Util.Sessao.Sessao_Atual);

            ConexaoSqlClient objConexao = null;

            Exception ex = null;

            try
            {
                Util.Trabalho.Iniciar();

                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                objSelecao.Conexao = objConexao;

                // Receivables pass the client ID. Payables pass the supplier ID and name instead,
                // with empty strings in the other slots.
                ex = objSelecao.Carregar(myBaixa.Natureza, objConta.ID, caltarixFiltro_Conta_Bancaria.CALTARIX_Controle_SearchLookUpEdit.Text,
                                         new List<string> { myBaixa.Titulo_Pkey }, bAReceber ? myBaixa.Cliente_ID : string.Empty,
                                         bAReceber ? string.Empty : myBaixa.Fornecedor_ID,
                                         bAReceber ? string.Empty : myBaixa.Nome_Parte);
            }
            catch (Exception erro)
            {
                // A thrown exception and a returned exception are reported the same way.
                ex = erro;
            }
            finally
            {
                Util.Trabalho.Descansar();

                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();

                // The selection is detached from the connection just closed.
                objSelecao.Conexao = null;
            }

            if (ex != null)
            {
                Util.Erros.Processar_Erro(ex);
                return;
            }

            // The dialog receives the title's net value along with the loaded selection.
            frmSelecao_Cheques objForm = new frmSelecao_Cheques(objSelecao, myBaixa.Valor_Liquido);

            // On cancel, myBaixa.Cheques is not reassigned. If objSelecao is that same object,
            // however, its data was already reloaded above.
            if (objForm.ShowDialog(this) != DialogResult.OK) return;

            myBaixa.Cheques = objSelecao;

            // Updates the button text and puts the cheque total into the value fields.
            Atualizar_Cheques();
        }

        // Complemento dos apoios: o que foi digitado fica como veio, o resto da família é calculado na Negócios
        private void Atualizar_Apoios_Valor(decimal dValor, TextEdit objOrigem = null)
        {
            // With no origin all three fields are set. Example: for 300 with no origin, the amount
            // becomes 300, and the percentage and final net come from Calcular_Percentual(300) and
            // Calcular_Liquido_Final(300). myCarregando stops those writes from firing the change
            // handlers.
            myCarregando = true;

            try
            {
                if (objOrigem != textEdit_Valor_Movimentado) textEdit_Valor_Movimentado.EditValue = dValor;
                if (objOrigem != textEdit_Percentual_Liquido) textEdit_Percentual_Liquido.EditValue = myBaixa.Calcular_Percentual(dValor);
                if (objOrigem != textEdit_Liquido_Final) textEdit_Liquido_Final.EditValue = myBaixa.Calcular_Liquido_Final(dValor);
            }
            finally
            {
                myCarregando = false;
            }
        }

        // Trocou o histórico bancário: sugere o texto do cadastro no memo do extrato
        private void Sugerir_Historico_Extrato()
        {
            clsHistorico_Bancario objHistorico = caltarixFiltro_Historico_Bancario.Historico_Bancario;

            if (objHistorico == null) return;

            ConexaoSqlClient objConexao = null;

            try
            {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                clsHistorico_Bancario objHistoricoBD = new clsHistorico_Bancario(Util.Sessao.Sessao_Atual, objConexao);

                objHistoricoBD.ID = objHistorico.ID;

                // Replaces the extract text only when the history record loads. Otherwise, the
                // user's text stays.
                if (objHistoricoBD.Carregar()) memoEdit_Historico_Extrato.Text = objHistoricoBD.Descricao.Trim();
            }
            catch (Exception ex)
            {
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();
            }
        }

        // Amarra os controles obrigatórios no validador; conta e histórico só quando o movimento gera banco
        private void Atualizar_Validacao(bool bGera_Banco)
        {
            // The movement and its date are required whatever movement is chosen.
            caltarixValidacao.CALTARIX_Adicionar_Controle(comboBoxEdit_Movimento_Financeiro, layoutControlItem_Movimento_Financeiro.Text);
            caltarixValidacao.CALTARIX_Adicionar_Controle(dateEdit_Data_Movimento, layoutControlItem_Data_Movimento.Text);

            // This array and the captions below are matched by index, so both must keep the same
            // length and order.
            Control[] arrControles = new Control[] { caltarixFiltro_Conta_Bancaria.CALTARIX_Controle_SearchLookUpEdit, caltarixFiltro_Historico_Bancario.CALTARIX_Controle_SearchLookUpEdit,
                                                     memoEdit_Historico_Extrato, dateEdit_Data_Extrato };
            string[] arrTextos = new string[] { layoutControlItem_Conta_Bancaria.Text, layoutControlItem_Historico_Bancario.Text,
                                                layoutControlItem_Historico_Extrato.Text, layoutControlItem_Data_Extrato.Text };

            for (int i = 0; i < arrControles.Length; i++)
            {
                // The four bank fields are required only when the movement generates a bank entry.
                if (bGera_Banco) caltarixValidacao.CALTARIX_Adicionar_Controle(arrControles[i], arrTextos[i]);
                else caltarixValidacao.CALTARIX_Remover_Controle(arrControles[i]);
            }
        }

        // Campos livres do formulário para a instância da Negócios; o movimento e o valor já estão lá
        private void Transferir_Campos()
        {
            // DateTime.MinValue stands for an empty date, here and for the extract date.
            myBaixa.Data_Movimento = dateEdit_Data_Movimento.EditValue == null ? DateTime.MinValue : dateEdit_Data_Movimento.DateTime.Date;

            myBaixa.Tipo_Pagamento_ID = _Pegar_Chave(comboBoxEdit_Tipo_Pagamento);

            myBaixa.Observacoes = memoEdit_Observacoes.Text.Trim();

            // In cheque mode this field holds the cheque total, so myBaixa receives that total.
            myBaixa.Valor_Movimentado = textEdit_Valor_Movimentado.CALTARIX_ToDecimal(0);

            clsConta_Bancaria objConta = caltarixFiltro_Conta_Bancaria.Conta_Bancaria;
            // int.MinValue is passed when no account is selected.
            myBaixa.Conta_Bancaria_ID = objConta == null ? int.MinValue : objConta.ID;

            myBaixa.Data_Extrato = dateEdit_Data_Extrato.EditValue == null ? DateTime.MinValue : dateEdit_Data_Extrato.DateTime.Date;
            myBaixa.Compensado = checkEdit_Compensado.Checked;

            clsHistorico_Bancario objHistorico = caltarixFiltro_Historico_Bancario.Historico_Bancario;
            myBaixa.Historico_Bancario_ID = objHistorico == null ? string.Empty : objHistorico.ID;

            myBaixa.Historico_Texto = memoEdit_Historico_Extrato.Text.Trim();

            myBaixa.Observacoes_Cheque = textEdit_Obs_Cheques.Text.Trim();

            // The advance counts only when the box is ticked, enabled and visible.
            myBaixa.Usar_Adiantamento = checkEdit_Usar_Adiantamento.Checked
                && checkEdit_Usar_Adiantamento.Enabled
                && layoutControlItem_Usar_Adiantamento.Visibility == DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
        }

        // Confirmação em pergunta amigável antes de gravar o movimento
        private bool Confirmar_Movimento()
        {
            StringBuilder objMensagem = new StringBuilder();

            objMensagem.AppendLine("Título: " + myBaixa.Documento + " - " + myBaixa.Nome_Parte);
            objMensagem.AppendLine("Movimento: " + comboBoxEdit_Movimento_Financeiro.Text);
            // Built from values Transferir_Campos just copied into myBaixa.
            objMensagem.AppendLine(string.Format("Valor de {0:C2}, com data do movimento {1:dd/MM/yyyy}.", myBaixa.Valor_Movimentado, myBaixa.Data_Movimento));
            objMensagem.AppendLine(string.Format("Líquido do título: de {0:C2} para {1:C2}.", myBaixa.Valor_Liquido, myBaixa.Liquido_Final));

            if (myBaixa.Usar_Adiantamento)
            {
                // Example: a balance of 500.00 and an amount of 120.00 shows the balance going
                // from 500.00 to 380.00.
                objMensagem.AppendLine(myBaixa.Natureza == eNatureza_Titulo.Receber
                    ? string.Format("Recebido com o crédito do cliente, sem movimentar o banco: o saldo de crédito vai de {0:C2} para {1:C2}.",
                                    myBaixa.Saldo_Adiantamento, myBaixa.Saldo_Adiantamento - myBaixa.Valor_Movimentado)
                    : string.Format("Pago com o adiantamento do fornecedor, sem movimentar o banco: o saldo de adiantamento vai de {0:C2} para {1:C2}.",
                                    myBaixa.Saldo_Adiantamento, myBaixa.Saldo_Adiantamento - myBaixa.Valor_Movimentado));
            }
            else if (myBaixa.Tipo_Movimento.Movimento_Gera_Banco)
            {
                // Exclusive-or between reversal and receivable. Receivable without reversal gives
                // credit, payable without reversal gives debit, and a receivable reversal gives
                // debit.
                string sNatureza_Banco = myBaixa.Tipo_Movimento.Movimento_Estorno != (myBaixa.Natureza == eNatureza_Titulo.Receber) ? "crédito" : "débito";

                objMensagem.AppendLine(string.Format("Gera um {0} na conta escolhida, com data do extrato {1:dd/MM/yyyy}.", sNatureza_Banco, myBaixa.Data_Extrato));

                // The wording depends on who wrote the cheques: the client, the company itself, or
                // cheques in custody passed on to the supplier.
                if (myBaixa.Com_Cheques)
                    objMensagem.AppendLine(myBaixa.Natureza == eNatureza_Titulo.Receber
                        ? string.Format("Com {0} cheque(s) do cliente: {1}.", myBaixa.Cheques.Selecionados.Count, myBaixa.Cheques.Texto_Numeros(120))
                        : myBaixa.Cheques.Cheque_Proprio
                            ? string.Format("Com {0} cheque(s) emitido(s) pela empresa: {1}.", myBaixa.Cheques.Selecionados.Count, myBaixa.Cheques.Texto_Numeros(120))
                            : string.Format("Com {0} cheque(s) da custódia repassado(s) ao fornecedor: {1}.", myBaixa.Cheques.Selecionados.Count, myBaixa.Cheques.Texto_Numeros(120)));
            }

            objMensagem.AppendLine();
            objMensagem.Append("Confirma o movimento?");

            return Util.Mensagem.Exibir_Pergunta_Sim_Nao(objMensagem.ToString()) == DialogResult.Yes;
        }

        // Validação, confirmação e gravação (título e movimento na mesma transação da Negócios)
        private void Lancar()
        {
            // The steps run in a fixed order: required fields, copying the form into myBaixa,
            // business validation, user confirmation, then recording. Each step returns early on
            // failure and leaves the form open.
            if (!caltarixValidacao.CALTARIX_Executar_Validacao()) return;

            Transferir_Campos();

            // Transferir_Campos runs first so that Validar sees the current form values.
            if (!_Executar(() => myBaixa.Validar(), true)) return;

            if (!Confirmar_Movimento()) return;

            if (!_Executar(() => myBaixa.Movimentar(), true)) return;

            Util.Mensagem.Exibir_Informacao("Movimento do título " + myBaixa.Documento + " gravado.");

            // The form closes with OK only after a successful recording.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        // Abre a connection pro método da Negócios e fecha no finally (padrão dos forms migrados ao ConexaoSqlClient)
        private bool _Executar(Func<Exception> fOperacao, bool bTrabalho = false)
        {
            // Each call gets its own connection. myBaixa holds it only while fOperacao runs.
            ConexaoSqlClient objConexao = null;

            try
            {
                if (bTrabalho) Util.Trabalho.Iniciar();

                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                myBaixa.Conexao = objConexao;

                // The returned exception decides the result: null means success, anything else is
                // reported and gives false.
                Exception ex = fOperacao();

                if (ex != null)
                {
                    Util.Erros.Processar_Erro(ex);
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
                // Cleanup runs in every case: the wait indicator stops, the connection closes if
                // open, and myBaixa is detached from it.
                if (bTrabalho) Util.Trabalho.Descansar();

                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();

                myBaixa.Conexao = null;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Disposing components also disposes the validator created on it.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer layout: the title, movement, value and bank groups stacked vertically. The
        /// radio group starts on cash and disabled, and the cheque button and cheque notes start
        /// disabled until Atualizar_Cheques enables them.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.layoutControl_Main = new LayoutControl();
            this.textEdit_Beneficiario = new TextEdit();
            this.textEdit_Documento = new TextEdit();
            this.textEdit_Vencimento = new TextEdit();
            this.textEdit_Valor_Emissao = new TextEdit();
            this.textEdit_Acrescimos = new TextEdit();
            this.textEdit_Descontos = new TextEdit();
            this.textEdit_Valor_Liquido = new TextEdit();
            this.comboBoxEdit_Movimento_Financeiro = new ComboBoxEdit();
            this.dateEdit_Data_Movimento = new DateEdit();
            this.comboBoxEdit_Tipo_Pagamento = new ComboBoxEdit();
            this.memoEdit_Observacoes = new MemoEdit();
            this.checkEdit_Recibo = new CheckEdit();
            this.textEdit_Percentual_Liquido = new TextEdit();
            this.textEdit_Valor_Movimentado = new TextEdit();
            this.textEdit_Liquido_Final = new TextEdit();
            this.caltarixFiltro_Conta_Bancaria = new CALTARIXFiltro_Conta_Corrente_searchLookUpEdit();
            this.caltarixFiltro_Historico_Bancario = new CALTARIXFiltro_Historico_Bancario_searchLookUpEdit();
            this.memoEdit_Historico_Extrato = new MemoEdit();
            this.dateEdit_Data_Extrato = new DateEdit();
            this.checkEdit_Compensado = new CheckEdit();
            this.radioGroup_Forma_Pagamento = new RadioGroup();
            this.simpleButton_Cheques = new SimpleButton();
            this.textEdit_Obs_Cheques = new TextEdit();
            this.checkEdit_Usar_Adiantamento = new CheckEdit();
            this.Root = new LayoutControlGroup();
            this.layoutControlGroup_Titulo = new LayoutControlGroup();
            this.layoutControlItem_Beneficiario = new LayoutControlItem();
            this.layoutControlItem_Documento = new LayoutControlItem();
            this.layoutControlItem_Vencimento = new LayoutControlItem();
            this.layoutControlItem_Valor_Emissao = new LayoutControlItem();
            this.layoutControlItem_Acrescimos = new LayoutControlItem();
            this.layoutControlItem_Descontos = new LayoutControlItem();
            this.layoutControlItem_Valor_Liquido = new LayoutControlItem();
            this.layoutControlGroup_Movimento = new LayoutControlGroup();
            this.layoutControlItem_Movimento_Financeiro = new LayoutControlItem();
            this.layoutControlItem_Data_Movimento = new LayoutControlItem();
            this.layoutControlItem_Tipo_Pagamento = new LayoutControlItem();
            this.layoutControlItem_Observacoes = new LayoutControlItem();
            this.emptySpaceItem_Recibo = new EmptySpaceItem();
            this.layoutControlItem_Recibo = new LayoutControlItem();
            this.layoutControlGroup_Valor = new LayoutControlGroup();
            this.layoutControlItem_Percentual_Liquido = new LayoutControlItem();
            this.layoutControlItem_Valor_Movimentado = new LayoutControlItem();
            this.layoutControlItem_Liquido_Final = new LayoutControlItem();
            this.layoutControlGroup_Banco = new LayoutControlGroup();
            this.layoutControlItem_Conta_Bancaria = new LayoutControlItem();
            this.layoutControlItem_Historico_Bancario = new LayoutControlItem();
            this.layoutControlItem_Historico_Extrato = new LayoutControlItem();
            this.layoutControlItem_Data_Extrato = new LayoutControlItem();
            this.layoutControlItem_Compensado = new LayoutControlItem();
            this.emptySpaceItem_Compensado = new EmptySpaceItem();
            this.layoutControlItem_Forma_Pagamento = new LayoutControlItem();
            this.layoutControlItem_Selecao_Cheques = new LayoutControlItem();
            this.layoutControlItem_Obs_Cheques = new LayoutControlItem();
            this.layoutControlItem_Usar_Adiantamento = new LayoutControlItem();
            this.caltarixValidacao = new CALTARIXValidacao(this.components);
            ((ISupportInitialize)(this.layoutControl_Main)).BeginInit();
            this.layoutControl_Main.SuspendLayout();
            ((ISupportInitialize)(this.textEdit_Beneficiario.Properties)).BeginInit();
            ((ISupportInitialize)(this.textEdit_Documento.Properties)).BeginInit();
            ((ISupportInitialize)(this.textEdit_Vencimento.Properties)).BeginInit();
            ((ISupportInitialize)(this.textEdit_Valor_Emissao.Properties)).BeginInit();
            ((ISupportInitialize)(this.textEdit_Acrescimos.Properties)).BeginInit();
            ((ISupportInitialize)(this.textEdit_Descontos.Properties)).BeginInit();
            ((ISupportInitialize)(this.textEdit_Valor_Liquido.Properties)).BeginInit();
            ((ISupportInitialize)(this.comboBoxEdit_Movimento_Financeiro.Properties)).BeginInit();
            ((ISupportInitialize)(this.dateEdit_Data_Movimento.Properties)).BeginInit();
            ((ISupportInitialize)(this.dateEdit_Data_Movimento.Properties.CalendarTimeProperties)).BeginInit();
            ((ISupportInitialize)(this.comboBoxEdit_Tipo_Pagamento.Properties)).BeginInit();
            ((ISupportInitialize)(this.memoEdit_Observacoes.Properties)).BeginInit();
            ((ISupportInitialize)(this.checkEdit_Recibo.Properties)).BeginInit();
            ((ISupportInitialize)(this.textEdit_Percentual_Liquido.Properties)).BeginInit();
            ((ISupportInitialize)(this.textEdit_Valor_Movimentado.Properties)).BeginInit();
            ((ISupportInitialize)(this.textEdit_Liquido_Final.Properties)).BeginInit();
            ((ISupportInitialize)(this.memoEdit_Historico_Extrato.Properties)).BeginInit();
            ((ISupportInitialize)(this.dateEdit_Data_Extrato.Properties)).BeginInit();
            ((ISupportInitialize)(this.dateEdit_Data_Extrato.Properties.CalendarTimeProperties)).BeginInit();
            ((ISupportInitialize)(this.checkEdit_Compensado.Properties)).BeginInit();
            ((ISupportInitialize)(this.radioGroup_Forma_Pagamento.Properties)).BeginInit();
            ((ISupportInitialize)(this.textEdit_Obs_Cheques.Properties)).BeginInit();
            ((ISupportInitialize)(this.checkEdit_Usar_Adiantamento.Properties)).BeginInit();
            ((ISupportInitialize)(this.Root)).BeginInit();
            ((ISupportInitialize)(this.layoutControlGroup_Titulo)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem_Beneficiario)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem_Documento)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem_Vencimento)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem_Valor_Emissao)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem_Acrescimos)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem_Descontos)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem_Valor_Liquido)).BeginInit();
            ((ISupportInitialize)(this.layoutControlGroup_Movimento)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem_Movimento_Financeiro)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem_Data_Movimento)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem_Tipo_Pagamento)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem_Observacoes)).BeginInit();
            ((ISupportInitialize)(this.emptySpaceItem_Recibo)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem_Recibo)).BeginInit();
            ((ISupportInitialize)(this.layoutControlGroup_Valor)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem_Percentual_Liquido)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem_Valor_Movimentado)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem_Liquido_Final)).BeginInit();
            ((ISupportInitialize)(this.layoutControlGroup_Banco)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem_Conta_Bancaria)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem_Historico_Bancario)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem_Historico_Extrato)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem_Data_Extrato)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem_Compensado)).BeginInit();
            ((ISupportInitialize)(this.emptySpaceItem_Compensado)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem_Forma_Pagamento)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem_Selecao_Cheques)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem_Obs_Cheques)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem_Usar_Adiantamento)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl_Main
            // 
            this.layoutControl_Main.Controls.Add(this.textEdit_Beneficiario);
            this.layoutControl_Main.Controls.Add(this.textEdit_Documento);
            this.layoutControl_Main.Controls.Add(this.textEdit_Vencimento);
            this.layoutControl_Main.Controls.Add(this.textEdit_Valor_Emissao);
            this.layoutControl_Main.Controls.Add(this.textEdit_Acrescimos);
            this.layoutControl_Main.Controls.Add(this.textEdit_Descontos);
            this.layoutControl_Main.Controls.Add(this.textEdit_Valor_Liquido);
            this.layoutControl_Main.Controls.Add(this.comboBoxEdit_Movimento_Financeiro);
            this.layoutControl_Main.Controls.Add(this.dateEdit_Data_Movimento);
            this.layoutControl_Main.Controls.Add(this.comboBoxEdit_Tipo_Pagamento);
            this.layoutControl_Main.Controls.Add(this.memoEdit_Observacoes);
            this.layoutControl_Main.Controls.Add(this.checkEdit_Recibo);
            this.layoutControl_Main.Controls.Add(this.textEdit_Percentual_Liquido);
            this.layoutControl_Main.Controls.Add(this.textEdit_Valor_Movimentado);
            this.layoutControl_Main.Controls.Add(this.textEdit_Liquido_Final);
            this.layoutControl_Main.Controls.Add(this.caltarixFiltro_Conta_Bancaria);
            this.layoutControl_Main.Controls.Add(this.caltarixFiltro_Historico_Bancario);
            this.layoutControl_Main.Controls.Add(this.memoEdit_Historico_Extrato);
            this.layoutControl_Main.Controls.Add(this.dateEdit_Data_Extrato);
            this.layoutControl_Main.Controls.Add(this.checkEdit_Compensado);
            this.layoutControl_Main.Controls.Add(this.radioGroup_Forma_Pagamento);
            this.layoutControl_Main.Controls.Add(this.simpleButton_Cheques);
            this.layoutControl_Main.Controls.Add(this.textEdit_Obs_Cheques);
            this.layoutControl_Main.Controls.Add(this.checkEdit_Usar_Adiantamento);
            this.layoutControl_Main.Dock = DockStyle.Fill;
            this.layoutControl_Main.Location = new Point(0, 0);
            this.layoutControl_Main.Name = "layoutControl_Main";
            this.layoutControl_Main.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new Rectangle(429, 73, 650, 441);
            this.layoutControl_Main.Root = this.Root;
            this.layoutControl_Main.Size = new Size(760, 559);
            this.layoutControl_Main.TabIndex = 0;
            this.layoutControl_Main.Text = "layoutControl_Main";
            // 
            // textEdit_Beneficiario
            // 
            this.textEdit_Beneficiario.Location = new Point(128, 31);
            this.textEdit_Beneficiario.Name = "textEdit_Beneficiario";
            this.textEdit_Beneficiario.Properties.ReadOnly = true;
            this.textEdit_Beneficiario.Size = new Size(622, 20);
            this.textEdit_Beneficiario.StyleController = this.layoutControl_Main;
            this.textEdit_Beneficiario.TabIndex = 20;
            this.textEdit_Beneficiario.TabStop = false;
            // 
            // textEdit_Documento
            // 
            this.textEdit_Documento.Location = new Point(128, 55);
            this.textEdit_Documento.Name = "textEdit_Documento";
            this.textEdit_Documento.Properties.ReadOnly = true;
            this.textEdit_Documento.Size = new Size(250, 20);
            this.textEdit_Documento.StyleController = this.layoutControl_Main;
            this.textEdit_Documento.TabIndex = 21;
            this.textEdit_Documento.TabStop = false;
            // 
            // textEdit_Vencimento
            // 
            this.textEdit_Vencimento.Location = new Point(500, 55);
            this.textEdit_Vencimento.Name = "textEdit_Vencimento";
            this.textEdit_Vencimento.Properties.ReadOnly = true;
            this.textEdit_Vencimento.Size = new Size(250, 20);
            this.textEdit_Vencimento.StyleController = this.layoutControl_Main;
            this.textEdit_Vencimento.TabIndex = 22;
            this.textEdit_Vencimento.TabStop = false;
            // 
            // textEdit_Valor_Emissao
            // 
            this.textEdit_Valor_Emissao.Location = new Point(128, 79);
            this.textEdit_Valor_Emissao.Name = "textEdit_Valor_Emissao";
            this.textEdit_Valor_Emissao.Properties.ReadOnly = true;
            this.textEdit_Valor_Emissao.Size = new Size(250, 20);
            this.textEdit_Valor_Emissao.StyleController = this.layoutControl_Main;
            this.textEdit_Valor_Emissao.TabIndex = 23;
            this.textEdit_Valor_Emissao.TabStop = false;
            // 
            // textEdit_Acrescimos
            // 
            this.textEdit_Acrescimos.Location = new Point(500, 79);
            this.textEdit_Acrescimos.Name = "textEdit_Acrescimos";
            this.textEdit_Acrescimos.Properties.ReadOnly = true;
            this.textEdit_Acrescimos.Size = new Size(250, 20);
            this.textEdit_Acrescimos.StyleController = this.layoutControl_Main;
            this.textEdit_Acrescimos.TabIndex = 24;
            this.textEdit_Acrescimos.TabStop = false;
            // 
            // textEdit_Descontos
            // 
            this.textEdit_Descontos.Location = new Point(128, 103);
            this.textEdit_Descontos.Name = "textEdit_Descontos";
            this.textEdit_Descontos.Properties.ReadOnly = true;
            this.textEdit_Descontos.Size = new Size(250, 20);
            this.textEdit_Descontos.StyleController = this.layoutControl_Main;
            this.textEdit_Descontos.TabIndex = 25;
            this.textEdit_Descontos.TabStop = false;
            // 
            // textEdit_Valor_Liquido
            // 
            this.textEdit_Valor_Liquido.Location = new Point(500, 103);
            this.textEdit_Valor_Liquido.Name = "textEdit_Valor_Liquido";
            this.textEdit_Valor_Liquido.Properties.ReadOnly = true;
            this.textEdit_Valor_Liquido.Size = new Size(250, 20);
            this.textEdit_Valor_Liquido.StyleController = this.layoutControl_Main;
            this.textEdit_Valor_Liquido.TabIndex = 26;
            this.textEdit_Valor_Liquido.TabStop = false;
            // 
            // comboBoxEdit_Movimento_Financeiro
            // 
            this.comboBoxEdit_Movimento_Financeiro.Location = new Point(128, 154);
            this.comboBoxEdit_Movimento_Financeiro.Name = "comboBoxEdit_Movimento_Financeiro";
            this.comboBoxEdit_Movimento_Financeiro.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.comboBoxEdit_Movimento_Financeiro.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_Movimento_Financeiro.Size = new Size(622, 20);
            this.comboBoxEdit_Movimento_Financeiro.StyleController = this.layoutControl_Main;
            this.comboBoxEdit_Movimento_Financeiro.TabIndex = 0;
            // 
            // dateEdit_Data_Movimento
            // 
            this.dateEdit_Data_Movimento.EditValue = null;
            this.dateEdit_Data_Movimento.Location = new Point(128, 178);
            this.dateEdit_Data_Movimento.Name = "dateEdit_Data_Movimento";
            this.dateEdit_Data_Movimento.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.dateEdit_Data_Movimento.Properties.CalendarTimeProperties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.dateEdit_Data_Movimento.Size = new Size(99, 20);
            this.dateEdit_Data_Movimento.StyleController = this.layoutControl_Main;
            this.dateEdit_Data_Movimento.TabIndex = 1;
            // 
            // comboBoxEdit_Tipo_Pagamento
            // 
            this.comboBoxEdit_Tipo_Pagamento.Location = new Point(332, 178);
            this.comboBoxEdit_Tipo_Pagamento.Name = "comboBoxEdit_Tipo_Pagamento";
            this.comboBoxEdit_Tipo_Pagamento.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.comboBoxEdit_Tipo_Pagamento.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_Tipo_Pagamento.Size = new Size(418, 20);
            this.comboBoxEdit_Tipo_Pagamento.StyleController = this.layoutControl_Main;
            this.comboBoxEdit_Tipo_Pagamento.TabIndex = 2;
            // 
            // memoEdit_Observacoes
            // 
            this.memoEdit_Observacoes.Location = new Point(128, 202);
            this.memoEdit_Observacoes.Name = "memoEdit_Observacoes";
            this.memoEdit_Observacoes.Size = new Size(622, 62);
            this.memoEdit_Observacoes.StyleController = this.layoutControl_Main;
            this.memoEdit_Observacoes.TabIndex = 3;
            // 
            // checkEdit_Recibo
            // 
            this.checkEdit_Recibo.Enabled = false;
            this.checkEdit_Recibo.Location = new Point(130, 268);
            this.checkEdit_Recibo.Name = "checkEdit_Recibo";
            this.checkEdit_Recibo.Properties.Caption = "Emitir recibo do valor movimentado";
            this.checkEdit_Recibo.Size = new Size(620, 20);
            this.checkEdit_Recibo.StyleController = this.layoutControl_Main;
            this.checkEdit_Recibo.TabIndex = 4;
            // 
            // textEdit_Percentual_Liquido
            // 
            this.textEdit_Percentual_Liquido.Location = new Point(354, 319);
            this.textEdit_Percentual_Liquido.Name = "textEdit_Percentual_Liquido";
            this.textEdit_Percentual_Liquido.Size = new Size(138, 20);
            this.textEdit_Percentual_Liquido.StyleController = this.layoutControl_Main;
            this.textEdit_Percentual_Liquido.TabIndex = 6;
            // 
            // textEdit_Valor_Movimentado
            // 
            this.textEdit_Valor_Movimentado.Location = new Point(615, 319);
            this.textEdit_Valor_Movimentado.Name = "textEdit_Valor_Movimentado";
            this.textEdit_Valor_Movimentado.Properties.Appearance.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
            this.textEdit_Valor_Movimentado.Properties.Appearance.Options.UseFont = true;
            this.textEdit_Valor_Movimentado.Size = new Size(135, 20);
            this.textEdit_Valor_Movimentado.StyleController = this.layoutControl_Main;
            this.textEdit_Valor_Movimentado.TabIndex = 5;
            // 
            // textEdit_Liquido_Final
            // 
            this.textEdit_Liquido_Final.Location = new Point(128, 319);
            this.textEdit_Liquido_Final.Name = "textEdit_Liquido_Final";
            this.textEdit_Liquido_Final.Size = new Size(130, 20);
            this.textEdit_Liquido_Final.StyleController = this.layoutControl_Main;
            this.textEdit_Liquido_Final.TabIndex = 7;
            // 
            // caltarixFiltro_Conta_Bancaria
            // 
            this.caltarixFiltro_Conta_Bancaria.Conta_Bancaria = null;
            this.caltarixFiltro_Conta_Bancaria.Location = new Point(128, 394);
            this.caltarixFiltro_Conta_Bancaria.Margin = new Padding(2);
            this.caltarixFiltro_Conta_Bancaria.Name = "caltarixFiltro_Conta_Bancaria";
            this.caltarixFiltro_Conta_Bancaria.Size = new Size(622, 20);
            this.caltarixFiltro_Conta_Bancaria.TabIndex = 9;
            // 
            // caltarixFiltro_Historico_Bancario
            // 
            this.caltarixFiltro_Historico_Bancario.Historico_Bancario = null;
            this.caltarixFiltro_Historico_Bancario.Location = new Point(128, 418);
            this.caltarixFiltro_Historico_Bancario.Margin = new Padding(2);
            this.caltarixFiltro_Historico_Bancario.Name = "caltarixFiltro_Historico_Bancario";
            this.caltarixFiltro_Historico_Bancario.Size = new Size(622, 20);
            this.caltarixFiltro_Historico_Bancario.TabIndex = 10;
            // 
            // memoEdit_Historico_Extrato
            // 
            this.memoEdit_Historico_Extrato.Location = new Point(128, 442);
            this.memoEdit_Historico_Extrato.Name = "memoEdit_Historico_Extrato";
            this.memoEdit_Historico_Extrato.Properties.MaxLength = 255;
            this.memoEdit_Historico_Extrato.Size = new Size(622, 57);
            this.memoEdit_Historico_Extrato.StyleController = this.layoutControl_Main;
            this.memoEdit_Historico_Extrato.TabIndex = 11;
            // 
            // dateEdit_Data_Extrato
            // 
            this.dateEdit_Data_Extrato.EditValue = null;
            this.dateEdit_Data_Extrato.Location = new Point(128, 503);
            this.dateEdit_Data_Extrato.Name = "dateEdit_Data_Extrato";
            this.dateEdit_Data_Extrato.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.dateEdit_Data_Extrato.Properties.CalendarTimeProperties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.dateEdit_Data_Extrato.Size = new Size(106, 20);
            this.dateEdit_Data_Extrato.StyleController = this.layoutControl_Main;
            this.dateEdit_Data_Extrato.TabIndex = 12;
            // 
            // checkEdit_Compensado
            // 
            this.checkEdit_Compensado.Location = new Point(238, 503);
            this.checkEdit_Compensado.Name = "checkEdit_Compensado";
            this.checkEdit_Compensado.Properties.Caption = "Movimento já compensado (conciliação OK)";
            this.checkEdit_Compensado.Size = new Size(324, 20);
            this.checkEdit_Compensado.StyleController = this.layoutControl_Main;
            this.checkEdit_Compensado.TabIndex = 13;
            // 
            // radioGroup_Forma_Pagamento
            // 
            this.radioGroup_Forma_Pagamento.EditValue = cntForma_Especie;
            this.radioGroup_Forma_Pagamento.Enabled = false;
            this.radioGroup_Forma_Pagamento.Location = new Point(128, 527);
            this.radioGroup_Forma_Pagamento.Name = "radioGroup_Forma_Pagamento";
            this.radioGroup_Forma_Pagamento.Properties.BorderStyle = BorderStyles.NoBorder;
            this.radioGroup_Forma_Pagamento.Properties.Columns = 2;
            this.radioGroup_Forma_Pagamento.Properties.ItemHorzAlignment = RadioItemHorzAlignment.Near;
            this.radioGroup_Forma_Pagamento.Properties.Items.AddRange(new RadioGroupItem[] {
            new RadioGroupItem(cntForma_Especie, "Em espécie"),
            new RadioGroupItem(cntForma_Cheque, "Cheque(s)")});
            this.radioGroup_Forma_Pagamento.Size = new Size(169, 22);
            this.radioGroup_Forma_Pagamento.StyleController = this.layoutControl_Main;
            this.radioGroup_Forma_Pagamento.TabIndex = 14;
            // 
            // simpleButton_Cheques
            // 
            this.simpleButton_Cheques.Enabled = false;
            this.simpleButton_Cheques.Location = new Point(301, 527);
            this.simpleButton_Cheques.Name = "simpleButton_Cheques";
            this.simpleButton_Cheques.Size = new Size(196, 22);
            this.simpleButton_Cheques.StyleController = this.layoutControl_Main;
            this.simpleButton_Cheques.TabIndex = 15;
            this.simpleButton_Cheques.Text = "0 cheque(s) selecionado(s)...";
            // 
            // textEdit_Obs_Cheques
            // 
            this.textEdit_Obs_Cheques.Enabled = false;
            this.textEdit_Obs_Cheques.Location = new Point(591, 527);
            this.textEdit_Obs_Cheques.Name = "textEdit_Obs_Cheques";
            this.textEdit_Obs_Cheques.Properties.MaxLength = 120;
            this.textEdit_Obs_Cheques.Size = new Size(159, 20);
            this.textEdit_Obs_Cheques.StyleController = this.layoutControl_Main;
            this.textEdit_Obs_Cheques.TabIndex = 16;
            // 
            // checkEdit_Usar_Adiantamento
            // 
            this.checkEdit_Usar_Adiantamento.Location = new Point(128, 370);
            this.checkEdit_Usar_Adiantamento.Name = "checkEdit_Usar_Adiantamento";
            this.checkEdit_Usar_Adiantamento.Properties.Appearance.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
            this.checkEdit_Usar_Adiantamento.Properties.Appearance.Options.UseFont = true;
            this.checkEdit_Usar_Adiantamento.Properties.Caption = "Pagar com adiantamento do fornecedor";
            this.checkEdit_Usar_Adiantamento.Size = new Size(622, 20);
            this.checkEdit_Usar_Adiantamento.StyleController = this.layoutControl_Main;
            this.checkEdit_Usar_Adiantamento.TabIndex = 8;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new BaseLayoutItem[] {
            this.layoutControlGroup_Titulo,
            this.layoutControlGroup_Movimento,
            this.layoutControlGroup_Valor,
            this.layoutControlGroup_Banco});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.Root.Size = new Size(760, 559);
            this.Root.TextVisible = false;
            // 
            // layoutControlGroup_Titulo
            // 
            this.layoutControlGroup_Titulo.AppearanceGroup.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
            this.layoutControlGroup_Titulo.AppearanceGroup.Options.UseFont = true;
            this.layoutControlGroup_Titulo.Items.AddRange(new BaseLayoutItem[] {
            this.layoutControlItem_Beneficiario,
            this.layoutControlItem_Documento,
            this.layoutControlItem_Vencimento,
            this.layoutControlItem_Valor_Emissao,
            this.layoutControlItem_Acrescimos,
            this.layoutControlItem_Descontos,
            this.layoutControlItem_Valor_Liquido});
            this.layoutControlGroup_Titulo.Location = new Point(0, 0);
            this.layoutControlGroup_Titulo.Name = "layoutControlGroup_Titulo";
            this.layoutControlGroup_Titulo.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup_Titulo.Size = new Size(750, 123);
            this.layoutControlGroup_Titulo.Text = "Título Movimentado";
            // 
            // layoutControlItem_Beneficiario
            // 
            this.layoutControlItem_Beneficiario.Control = this.textEdit_Beneficiario;
            this.layoutControlItem_Beneficiario.Location = new Point(0, 0);
            this.layoutControlItem_Beneficiario.Name = "layoutControlItem_Beneficiario";
            this.layoutControlItem_Beneficiario.Size = new Size(744, 24);
            this.layoutControlItem_Beneficiario.Text = "Beneficiário:";
            this.layoutControlItem_Beneficiario.TextSize = new Size(106, 13);
            // 
            // layoutControlItem_Documento
            // 
            this.layoutControlItem_Documento.Control = this.textEdit_Documento;
            this.layoutControlItem_Documento.Location = new Point(0, 24);
            this.layoutControlItem_Documento.Name = "layoutControlItem_Documento";
            this.layoutControlItem_Documento.Size = new Size(372, 24);
            this.layoutControlItem_Documento.Text = "Documento:";
            this.layoutControlItem_Documento.TextSize = new Size(106, 13);
            // 
            // layoutControlItem_Vencimento
            // 
            this.layoutControlItem_Vencimento.Control = this.textEdit_Vencimento;
            this.layoutControlItem_Vencimento.Location = new Point(372, 24);
            this.layoutControlItem_Vencimento.Name = "layoutControlItem_Vencimento";
            this.layoutControlItem_Vencimento.Size = new Size(372, 24);
            this.layoutControlItem_Vencimento.Text = "Vencimento:";
            this.layoutControlItem_Vencimento.TextSize = new Size(106, 13);
            // 
            // layoutControlItem_Valor_Emissao
            // 
            this.layoutControlItem_Valor_Emissao.Control = this.textEdit_Valor_Emissao;
            this.layoutControlItem_Valor_Emissao.Location = new Point(0, 48);
            this.layoutControlItem_Valor_Emissao.Name = "layoutControlItem_Valor_Emissao";
            this.layoutControlItem_Valor_Emissao.Size = new Size(372, 24);
            this.layoutControlItem_Valor_Emissao.Text = "Valor de emissão:";
            this.layoutControlItem_Valor_Emissao.TextSize = new Size(106, 13);
            // 
            // layoutControlItem_Acrescimos
            // 
            this.layoutControlItem_Acrescimos.Control = this.textEdit_Acrescimos;
            this.layoutControlItem_Acrescimos.Location = new Point(372, 48);
            this.layoutControlItem_Acrescimos.Name = "layoutControlItem_Acrescimos";
            this.layoutControlItem_Acrescimos.Size = new Size(372, 24);
            this.layoutControlItem_Acrescimos.Text = "Acréscimos:";
            this.layoutControlItem_Acrescimos.TextSize = new Size(106, 13);
            // 
            // layoutControlItem_Descontos
            // 
            this.layoutControlItem_Descontos.Control = this.textEdit_Descontos;
            this.layoutControlItem_Descontos.Location = new Point(0, 72);
            this.layoutControlItem_Descontos.Name = "layoutControlItem_Descontos";
            this.layoutControlItem_Descontos.Size = new Size(372, 24);
            this.layoutControlItem_Descontos.Text = "Descontos:";
            this.layoutControlItem_Descontos.TextSize = new Size(106, 13);
            // 
            // layoutControlItem_Valor_Liquido
            // 
            this.layoutControlItem_Valor_Liquido.Control = this.textEdit_Valor_Liquido;
            this.layoutControlItem_Valor_Liquido.Location = new Point(372, 72);
            this.layoutControlItem_Valor_Liquido.Name = "layoutControlItem_Valor_Liquido";
            this.layoutControlItem_Valor_Liquido.Size = new Size(372, 24);
            this.layoutControlItem_Valor_Liquido.Text = "Valor líquido:";
            this.layoutControlItem_Valor_Liquido.TextSize = new Size(106, 13);
            // 
            // layoutControlGroup_Movimento
            // 
            this.layoutControlGroup_Movimento.AppearanceGroup.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
            this.layoutControlGroup_Movimento.AppearanceGroup.Options.UseFont = true;
            this.layoutControlGroup_Movimento.Items.AddRange(new BaseLayoutItem[] {
            this.layoutControlItem_Movimento_Financeiro,
            this.layoutControlItem_Data_Movimento,
            this.layoutControlItem_Tipo_Pagamento,
            this.layoutControlItem_Observacoes,
            this.emptySpaceItem_Recibo,
            this.layoutControlItem_Recibo});
            this.layoutControlGroup_Movimento.Location = new Point(0, 123);
            this.layoutControlGroup_Movimento.Name = "layoutControlGroup_Movimento";
            this.layoutControlGroup_Movimento.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup_Movimento.Size = new Size(750, 165);
            this.layoutControlGroup_Movimento.Text = "Dados do Movimento";
            // 
            // layoutControlItem_Movimento_Financeiro
            // 
            this.layoutControlItem_Movimento_Financeiro.Control = this.comboBoxEdit_Movimento_Financeiro;
            this.layoutControlItem_Movimento_Financeiro.Location = new Point(0, 0);
            this.layoutControlItem_Movimento_Financeiro.Name = "layoutControlItem_Movimento_Financeiro";
            this.layoutControlItem_Movimento_Financeiro.Size = new Size(744, 24);
            this.layoutControlItem_Movimento_Financeiro.Text = "Movimento financeiro:";
            this.layoutControlItem_Movimento_Financeiro.TextSize = new Size(106, 13);
            // 
            // layoutControlItem_Data_Movimento
            // 
            this.layoutControlItem_Data_Movimento.Control = this.dateEdit_Data_Movimento;
            this.layoutControlItem_Data_Movimento.Location = new Point(0, 24);
            this.layoutControlItem_Data_Movimento.MaxSize = new Size(221, 24);
            this.layoutControlItem_Data_Movimento.MinSize = new Size(221, 24);
            this.layoutControlItem_Data_Movimento.Name = "layoutControlItem_Data_Movimento";
            this.layoutControlItem_Data_Movimento.Size = new Size(221, 24);
            this.layoutControlItem_Data_Movimento.SizeConstraintsType = SizeConstraintsType.Custom;
            this.layoutControlItem_Data_Movimento.Text = "Data do movimento:";
            this.layoutControlItem_Data_Movimento.TextSize = new Size(106, 13);
            // 
            // layoutControlItem_Tipo_Pagamento
            // 
            this.layoutControlItem_Tipo_Pagamento.Control = this.comboBoxEdit_Tipo_Pagamento;
            this.layoutControlItem_Tipo_Pagamento.Location = new Point(221, 24);
            this.layoutControlItem_Tipo_Pagamento.Name = "layoutControlItem_Tipo_Pagamento";
            this.layoutControlItem_Tipo_Pagamento.Size = new Size(523, 24);
            this.layoutControlItem_Tipo_Pagamento.Text = "Tipo de pagamento:";
            this.layoutControlItem_Tipo_Pagamento.TextAlignMode = TextAlignModeItem.AutoSize;
            this.layoutControlItem_Tipo_Pagamento.TextSize = new Size(96, 13);
            this.layoutControlItem_Tipo_Pagamento.TextToControlDistance = 5;
            // 
            // layoutControlItem_Observacoes
            // 
            this.layoutControlItem_Observacoes.Control = this.memoEdit_Observacoes;
            this.layoutControlItem_Observacoes.Location = new Point(0, 48);
            this.layoutControlItem_Observacoes.Name = "layoutControlItem_Observacoes";
            this.layoutControlItem_Observacoes.Size = new Size(744, 66);
            this.layoutControlItem_Observacoes.Text = "Observações:";
            this.layoutControlItem_Observacoes.TextSize = new Size(106, 13);
            // 
            // emptySpaceItem_Recibo
            // 
            this.emptySpaceItem_Recibo.Location = new Point(0, 114);
            this.emptySpaceItem_Recibo.MaxSize = new Size(120, 0);
            this.emptySpaceItem_Recibo.MinSize = new Size(120, 10);
            this.emptySpaceItem_Recibo.Name = "emptySpaceItem_Recibo";
            this.emptySpaceItem_Recibo.Size = new Size(120, 24);
            this.emptySpaceItem_Recibo.SizeConstraintsType = SizeConstraintsType.Custom;
            // 
            // layoutControlItem_Recibo
            // 
            this.layoutControlItem_Recibo.Control = this.checkEdit_Recibo;
            this.layoutControlItem_Recibo.Location = new Point(120, 114);
            this.layoutControlItem_Recibo.Name = "layoutControlItem_Recibo";
            this.layoutControlItem_Recibo.Size = new Size(624, 24);
            this.layoutControlItem_Recibo.TextVisible = false;
            // 
            // layoutControlGroup_Valor
            // 
            this.layoutControlGroup_Valor.AppearanceGroup.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
            this.layoutControlGroup_Valor.AppearanceGroup.Options.UseFont = true;
            this.layoutControlGroup_Valor.Items.AddRange(new BaseLayoutItem[] {
            this.layoutControlItem_Percentual_Liquido,
            this.layoutControlItem_Valor_Movimentado,
            this.layoutControlItem_Liquido_Final});
            this.layoutControlGroup_Valor.Location = new Point(0, 288);
            this.layoutControlGroup_Valor.Name = "layoutControlGroup_Valor";
            this.layoutControlGroup_Valor.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup_Valor.Size = new Size(750, 51);
            this.layoutControlGroup_Valor.Text = "Valor Movimentado";
            // 
            // layoutControlItem_Percentual_Liquido
            // 
            this.layoutControlItem_Percentual_Liquido.Control = this.textEdit_Percentual_Liquido;
            this.layoutControlItem_Percentual_Liquido.Location = new Point(252, 0);
            this.layoutControlItem_Percentual_Liquido.Name = "layoutControlItem_Percentual_Liquido";
            this.layoutControlItem_Percentual_Liquido.Size = new Size(234, 24);
            this.layoutControlItem_Percentual_Liquido.Text = "% sobre o líquido:";
            this.layoutControlItem_Percentual_Liquido.TextAlignMode = TextAlignModeItem.AutoSize;
            this.layoutControlItem_Percentual_Liquido.TextSize = new Size(87, 13);
            this.layoutControlItem_Percentual_Liquido.TextToControlDistance = 5;
            // 
            // layoutControlItem_Valor_Movimentado
            // 
            this.layoutControlItem_Valor_Movimentado.AppearanceItemCaption.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
            this.layoutControlItem_Valor_Movimentado.AppearanceItemCaption.Options.UseFont = true;
            this.layoutControlItem_Valor_Movimentado.Control = this.textEdit_Valor_Movimentado;
            this.layoutControlItem_Valor_Movimentado.Location = new Point(486, 0);
            this.layoutControlItem_Valor_Movimentado.Name = "layoutControlItem_Valor_Movimentado";
            this.layoutControlItem_Valor_Movimentado.Size = new Size(258, 24);
            this.layoutControlItem_Valor_Movimentado.Text = "Valor movimentado:";
            this.layoutControlItem_Valor_Movimentado.TextAlignMode = TextAlignModeItem.AutoSize;
            this.layoutControlItem_Valor_Movimentado.TextSize = new Size(114, 13);
            this.layoutControlItem_Valor_Movimentado.TextToControlDistance = 5;
            // 
            // layoutControlItem_Liquido_Final
            // 
            this.layoutControlItem_Liquido_Final.Control = this.textEdit_Liquido_Final;
            this.layoutControlItem_Liquido_Final.Location = new Point(0, 0);
            this.layoutControlItem_Liquido_Final.Name = "layoutControlItem_Liquido_Final";
            this.layoutControlItem_Liquido_Final.Size = new Size(252, 24);
            this.layoutControlItem_Liquido_Final.Text = "Líquido final:";
            this.layoutControlItem_Liquido_Final.TextSize = new Size(106, 13);
            // 
            // layoutControlGroup_Banco
            // 
            this.layoutControlGroup_Banco.AppearanceGroup.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
            this.layoutControlGroup_Banco.AppearanceGroup.Options.UseFont = true;
            this.layoutControlGroup_Banco.Items.AddRange(new BaseLayoutItem[] {
            this.layoutControlItem_Usar_Adiantamento,
            this.layoutControlItem_Conta_Bancaria,
            this.layoutControlItem_Historico_Bancario,
            this.layoutControlItem_Historico_Extrato,
            this.layoutControlItem_Data_Extrato,
            this.layoutControlItem_Compensado,
            this.emptySpaceItem_Compensado,
            this.layoutControlItem_Forma_Pagamento,
            this.layoutControlItem_Selecao_Cheques,
            this.layoutControlItem_Obs_Cheques});
            this.layoutControlGroup_Banco.Location = new Point(0, 339);
            this.layoutControlGroup_Banco.Name = "layoutControlGroup_Banco";
            this.layoutControlGroup_Banco.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup_Banco.Size = new Size(750, 210);
            this.layoutControlGroup_Banco.Text = "Movimento Bancário";
            // 
            // layoutControlItem_Conta_Bancaria
            // 
            this.layoutControlItem_Conta_Bancaria.Control = this.caltarixFiltro_Conta_Bancaria;
            this.layoutControlItem_Conta_Bancaria.Location = new Point(0, 24);
            this.layoutControlItem_Conta_Bancaria.MaxSize = new Size(0, 24);
            this.layoutControlItem_Conta_Bancaria.MinSize = new Size(222, 24);
            this.layoutControlItem_Conta_Bancaria.Name = "layoutControlItem_Conta_Bancaria";
            this.layoutControlItem_Conta_Bancaria.Size = new Size(744, 24);
            this.layoutControlItem_Conta_Bancaria.SizeConstraintsType = SizeConstraintsType.Custom;
            this.layoutControlItem_Conta_Bancaria.Text = "Conta bancária:";
            this.layoutControlItem_Conta_Bancaria.TextSize = new Size(106, 13);
            // 
            // layoutControlItem_Historico_Bancario
            // 
            this.layoutControlItem_Historico_Bancario.Control = this.caltarixFiltro_Historico_Bancario;
            this.layoutControlItem_Historico_Bancario.Location = new Point(0, 48);
            this.layoutControlItem_Historico_Bancario.MaxSize = new Size(0, 24);
            this.layoutControlItem_Historico_Bancario.MinSize = new Size(222, 24);
            this.layoutControlItem_Historico_Bancario.Name = "layoutControlItem_Historico_Bancario";
            this.layoutControlItem_Historico_Bancario.Size = new Size(744, 24);
            this.layoutControlItem_Historico_Bancario.SizeConstraintsType = SizeConstraintsType.Custom;
            this.layoutControlItem_Historico_Bancario.Text = "Histórico bancário:";
            this.layoutControlItem_Historico_Bancario.TextSize = new Size(106, 13);
            // 
            // layoutControlItem_Historico_Extrato
            // 
            this.layoutControlItem_Historico_Extrato.Control = this.memoEdit_Historico_Extrato;
            this.layoutControlItem_Historico_Extrato.Location = new Point(0, 72);
            this.layoutControlItem_Historico_Extrato.MaxSize = new Size(0, 61);
            this.layoutControlItem_Historico_Extrato.MinSize = new Size(132, 61);
            this.layoutControlItem_Historico_Extrato.Name = "layoutControlItem_Historico_Extrato";
            this.layoutControlItem_Historico_Extrato.Size = new Size(744, 61);
            this.layoutControlItem_Historico_Extrato.SizeConstraintsType = SizeConstraintsType.Custom;
            this.layoutControlItem_Historico_Extrato.Text = "Histórico no extrato:";
            this.layoutControlItem_Historico_Extrato.TextSize = new Size(106, 13);
            // 
            // layoutControlItem_Data_Extrato
            // 
            this.layoutControlItem_Data_Extrato.Control = this.dateEdit_Data_Extrato;
            this.layoutControlItem_Data_Extrato.Location = new Point(0, 133);
            this.layoutControlItem_Data_Extrato.MaxSize = new Size(228, 0);
            this.layoutControlItem_Data_Extrato.MinSize = new Size(228, 24);
            this.layoutControlItem_Data_Extrato.Name = "layoutControlItem_Data_Extrato";
            this.layoutControlItem_Data_Extrato.Size = new Size(228, 24);
            this.layoutControlItem_Data_Extrato.SizeConstraintsType = SizeConstraintsType.Custom;
            this.layoutControlItem_Data_Extrato.Text = "Data no extrato:";
            this.layoutControlItem_Data_Extrato.TextSize = new Size(106, 13);
            // 
            // layoutControlItem_Compensado
            // 
            this.layoutControlItem_Compensado.Control = this.checkEdit_Compensado;
            this.layoutControlItem_Compensado.Location = new Point(228, 133);
            this.layoutControlItem_Compensado.Name = "layoutControlItem_Compensado";
            this.layoutControlItem_Compensado.Size = new Size(328, 24);
            this.layoutControlItem_Compensado.TextVisible = false;
            // 
            // emptySpaceItem_Compensado
            // 
            this.emptySpaceItem_Compensado.Location = new Point(556, 133);
            this.emptySpaceItem_Compensado.Name = "emptySpaceItem_Compensado";
            this.emptySpaceItem_Compensado.Size = new Size(188, 24);
            // 
            // layoutControlItem_Forma_Pagamento
            // 
            this.layoutControlItem_Forma_Pagamento.Control = this.radioGroup_Forma_Pagamento;
            this.layoutControlItem_Forma_Pagamento.Location = new Point(0, 157);
            this.layoutControlItem_Forma_Pagamento.MaxSize = new Size(291, 26);
            this.layoutControlItem_Forma_Pagamento.MinSize = new Size(291, 26);
            this.layoutControlItem_Forma_Pagamento.Name = "layoutControlItem_Forma_Pagamento";
            this.layoutControlItem_Forma_Pagamento.Size = new Size(291, 26);
            this.layoutControlItem_Forma_Pagamento.SizeConstraintsType = SizeConstraintsType.Custom;
            this.layoutControlItem_Forma_Pagamento.Text = "Forma:";
            this.layoutControlItem_Forma_Pagamento.TextSize = new Size(106, 13);
            // 
            // layoutControlItem_Selecao_Cheques
            // 
            this.layoutControlItem_Selecao_Cheques.Control = this.simpleButton_Cheques;
            this.layoutControlItem_Selecao_Cheques.Location = new Point(291, 157);
            this.layoutControlItem_Selecao_Cheques.MaxSize = new Size(200, 26);
            this.layoutControlItem_Selecao_Cheques.MinSize = new Size(200, 26);
            this.layoutControlItem_Selecao_Cheques.Name = "layoutControlItem_Selecao_Cheques";
            this.layoutControlItem_Selecao_Cheques.Size = new Size(200, 26);
            this.layoutControlItem_Selecao_Cheques.SizeConstraintsType = SizeConstraintsType.Custom;
            this.layoutControlItem_Selecao_Cheques.TextVisible = false;
            // 
            // layoutControlItem_Obs_Cheques
            // 
            this.layoutControlItem_Obs_Cheques.Control = this.textEdit_Obs_Cheques;
            this.layoutControlItem_Obs_Cheques.Location = new Point(491, 157);
            this.layoutControlItem_Obs_Cheques.Name = "layoutControlItem_Obs_Cheques";
            this.layoutControlItem_Obs_Cheques.Size = new Size(253, 26);
            this.layoutControlItem_Obs_Cheques.Text = "Obs. de cheques:";
            this.layoutControlItem_Obs_Cheques.TextAlignMode = TextAlignModeItem.AutoSize;
            this.layoutControlItem_Obs_Cheques.TextSize = new Size(85, 13);
            this.layoutControlItem_Obs_Cheques.TextToControlDistance = 5;
            // 
            // layoutControlItem_Usar_Adiantamento
            // 
            this.layoutControlItem_Usar_Adiantamento.Control = this.checkEdit_Usar_Adiantamento;
            this.layoutControlItem_Usar_Adiantamento.Location = new Point(0, 0);
            this.layoutControlItem_Usar_Adiantamento.Name = "layoutControlItem_Usar_Adiantamento";
            this.layoutControlItem_Usar_Adiantamento.Size = new Size(744, 24);
            this.layoutControlItem_Usar_Adiantamento.Text = "Adiantamento:";
            this.layoutControlItem_Usar_Adiantamento.TextSize = new Size(106, 13);
            // 
            // caltarixValidacao
            // 
            this.caltarixValidacao.CALTARIX_ParentForm = null;
            // 
            // frmBaixa_Titulo_Individual
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(760, 559);
            this.Controls.Add(this.layoutControl_Main);
            this.Name = "frmBaixa_Titulo_Individual";
            this.Text = "Movimentação de Título";
            ((ISupportInitialize)(this.layoutControl_Main)).EndInit();
            this.layoutControl_Main.ResumeLayout(false);
            ((ISupportInitialize)(this.textEdit_Beneficiario.Properties)).EndInit();
            ((ISupportInitialize)(this.textEdit_Documento.Properties)).EndInit();
            ((ISupportInitialize)(this.textEdit_Vencimento.Properties)).EndInit();
            ((ISupportInitialize)(this.textEdit_Valor_Emissao.Properties)).EndInit();
            ((ISupportInitialize)(this.textEdit_Acrescimos.Properties)).EndInit();
            ((ISupportInitialize)(this.textEdit_Descontos.Properties)).EndInit();
            ((ISupportInitialize)(this.textEdit_Valor_Liquido.Properties)).EndInit();
            ((ISupportInitialize)(this.comboBoxEdit_Movimento_Financeiro.Properties)).EndInit();
            ((ISupportInitialize)(this.dateEdit_Data_Movimento.Properties.CalendarTimeProperties)).EndInit();
            ((ISupportInitialize)(this.dateEdit_Data_Movimento.Properties)).EndInit();
            ((ISupportInitialize)(this.comboBoxEdit_Tipo_Pagamento.Properties)).EndInit();
            ((ISupportInitialize)(this.memoEdit_Observacoes.Properties)).EndInit();
            ((ISupportInitialize)(this.checkEdit_Recibo.Properties)).EndInit();
            ((ISupportInitialize)(this.textEdit_Percentual_Liquido.Properties)).EndInit();
            ((ISupportInitialize)(this.textEdit_Valor_Movimentado.Properties)).EndInit();
            ((ISupportInitialize)(this.textEdit_Liquido_Final.Properties)).EndInit();
            ((ISupportInitialize)(this.memoEdit_Historico_Extrato.Properties)).EndInit();
            ((ISupportInitialize)(this.dateEdit_Data_Extrato.Properties.CalendarTimeProperties)).EndInit();
            ((ISupportInitialize)(this.dateEdit_Data_Extrato.Properties)).EndInit();
            ((ISupportInitialize)(this.checkEdit_Compensado.Properties)).EndInit();
            ((ISupportInitialize)(this.radioGroup_Forma_Pagamento.Properties)).EndInit();
            ((ISupportInitialize)(this.textEdit_Obs_Cheques.Properties)).EndInit();
            ((ISupportInitialize)(this.checkEdit_Usar_Adiantamento.Properties)).EndInit();
            ((ISupportInitialize)(this.Root)).EndInit();
            ((ISupportInitialize)(this.layoutControlGroup_Titulo)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem_Beneficiario)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem_Documento)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem_Vencimento)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem_Valor_Emissao)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem_Acrescimos)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem_Descontos)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem_Valor_Liquido)).EndInit();
            ((ISupportInitialize)(this.layoutControlGroup_Movimento)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem_Movimento_Financeiro)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem_Data_Movimento)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem_Tipo_Pagamento)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem_Observacoes)).EndInit();
            ((ISupportInitialize)(this.emptySpaceItem_Recibo)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem_Recibo)).EndInit();
            ((ISupportInitialize)(this.layoutControlGroup_Valor)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem_Percentual_Liquido)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem_Valor_Movimentado)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem_Liquido_Final)).EndInit();
            ((ISupportInitialize)(this.layoutControlGroup_Banco)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem_Conta_Bancaria)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem_Historico_Bancario)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem_Historico_Extrato)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem_Data_Extrato)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem_Compensado)).EndInit();
            ((ISupportInitialize)(this.emptySpaceItem_Compensado)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem_Forma_Pagamento)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem_Selecao_Cheques)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem_Obs_Cheques)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem_Usar_Adiantamento)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
