/*
 * Drives the screen where one title, held by a Baixa_Titulo_Individual, receives a financial
 * movement. It shows the title's figures and lets the user choose the movement, date and amount,
 * and how the money moves: through a bank account in cash or checks, an advance or customer
 * credit, another party's credit account, or a credit voucher. It then validates, asks for
 * confirmation and calls Movimentar. Carregar fills the lists once and ends in Escolher_Movimento,
 * which cascades into Atualizar_Validacao, Atualizar_Adiantamento (which ends in
 * Atualizar_Cheques) and Atualizar_Vale; later user changes re-enter that chain at the matching
 * step. The shared flag myCarregando is raised around programmatic writes so the guarded handlers
 * ignore them and the refreshes do not call each other in a loop. Each database step opens its own
 * connection and closes it in a finally block.
 */
using CALTARIX;
using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.Filtros;
using BriveVan.Financeiro.Cheques;
using BriveVan.Financeiro.Manutencao_Titulos;
using BriveVan.Negocios.Financeiro;
using BriveVan.Negocios.Financeiro.Baixa;
using BriveVan.Negocios.Financeiro.Cheques;
using BriveVan.Objetos;
using DevExpress.XtraEditors.Repository;
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using static BriveVan.Objetos.clsConta_Bancaria;

namespace BriveVan.Financeiro.Baixa
{
    public partial class frmBaixa_Titulo_Individual : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Stored values of the two radio items: the designer uses them as the items and the
        /// initial EditValue, and Atualizar_Cheques compares the EditValue with cntForma_Cheque to
        /// tell whether checks were chosen.
        /// </summary>
        private const string cntForma_Especie = "ESPECIE";
        private const string cntForma_Cheque = "CHEQUE";

        /// <summary>
        /// Holds the title and every rule and calculation of the movement; the form mirrors its
        /// values, pushes the fields back through Transferir_Campos and asks it to validate and
        /// write.
        /// </summary>
        private Baixa_Titulo_Individual myBaixa;
        /// <summary>
        /// While true, the guarded event handlers return at once; code that writes to controls
        /// raises it first so its own writes do not start another refresh. The check button,
        /// voucher search and CALTARIX_Vale_Carregado handlers run regardless of it.
        /// </summary>
        private bool myCarregando;
        /// <summary>
        /// Cheque restriction of the chosen account, refreshed by Trocar_Conta; both flags are
        /// false when no account is chosen or its record fails to load.
        /// </summary>
        private bool myConta_Apenas_Cheque;
        private bool myConta_Aceita_Cheque;
        /// <summary>
        /// False when no account is chosen, in which case Atualizar_Cheques leaves the payment-form
        /// choice open.
        /// </summary>
        private bool myConta_Escolhida;
        /// <summary>
        /// Whether the form was in check mode after the last Atualizar_Cheques, so the next call
        /// can tell entering check mode from leaving it.
        /// </summary>
        private bool myModo_Cheques;
        //O valor movimentado antes de se entrar na forma cheque, para devolvê-lo quando se sai dela.
        private decimal myValor_Antes_Cheques;
        /// <summary>
        /// Movement key to preselect after loading; empty means no preselection.
        /// </summary>
        private string myMovimento_Inicial_ID = string.Empty;

        /// <summary>
        /// A null movement ID becomes empty. InitializeComponent has to run before
        /// Inicializar_Componentes, which configures and hooks events on the controls it creates.
        /// </summary>
        public frmBaixa_Titulo_Individual(Baixa_Titulo_Individual objBaixa, string sMovimento_Inicial_ID = "")
        {
            myBaixa = objBaixa;
            myMovimento_Inicial_ID = sMovimento_Inicial_ID ?? string.Empty;

            InitializeComponent();
            Inicializar_Componentes();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // In the designer the form must not reach the database, so loading stops here.
            if (Program.IsInDesignMode(this)) return;
            Carregar();
        }

        private void Inicializar_Componentes()
        {
            // Hands Lancar to the shared form setup as the processing action; Lancar is the only
            // method here that writes the movement.
            BriveVan.Componentes.Extensoes.ExtXtraForm.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(this, BriveVan.Componentes.Extensoes.ExtXtraForm.eTP_Conf.Processar, Lancar, true);
            // The validator reports against its parent form, which the designer leaves null.
            caltarixValidacao.CALTARIX_ParentForm = this;
            memoEdit_Observacoes.Properties.CharacterCasing = CharacterCasing.Upper;
            memoEdit_Historico_Extrato.Properties.CharacterCasing = CharacterCasing.Upper;
            textEdit_Obs_Cheques.Properties.CharacterCasing = CharacterCasing.Upper;
            textEdit_Obs_Cheques.Properties.MaxLength = 120;
            caltarixFiltro_Conta_Bancaria.CALTARIX_Permitir_Opcao_Todos = false;
            caltarixFiltro_Historico_Bancario.CALTARIX_Permitir_Opcao_Todos = false;
            // The three value editors become numeric fields and are read back with
            // CALTARIX_ToDecimal in the handlers below.
            textEdit_Percentual_Liquido.CALTARIX_Ajustar_Campo_Numerico(true);
            textEdit_Valor_Movimentado.CALTARIX_Ajustar_Campo_Numerico(true);
            textEdit_Liquido_Final.CALTARIX_Ajustar_Campo_Numerico(true);
            comboBoxEdit_Movimento_Financeiro.SelectedIndexChanged += (s, e) => { if (!myCarregando) { Escolher_Movimento(); } };
            // Each value editor turns its own entry into a moved value and passes itself as
            // origin, so Atualizar_Apoios_Valor rewrites the other two and leaves the one being
            // typed in untouched. For the percentage and final-net fields, myBaixa first converts
            // the entry back to a moved value.
            textEdit_Valor_Movimentado.EditValueChanged += (s, e) => { if (!myCarregando) { Atualizar_Apoios_Valor(textEdit_Valor_Movimentado.CALTARIX_ToDecimal(), textEdit_Valor_Movimentado); } };
            textEdit_Percentual_Liquido.EditValueChanged += (s, e) => { if (!myCarregando) { Atualizar_Apoios_Valor(myBaixa.Calcular_Valor_Pelo_Percentual(textEdit_Percentual_Liquido.CALTARIX_ToDecimal()), textEdit_Percentual_Liquido); } };
            textEdit_Liquido_Final.EditValueChanged += (s, e) => { if (!myCarregando) { Atualizar_Apoios_Valor(myBaixa.Calcular_Valor_Pelo_Liquido_Final(textEdit_Liquido_Final.CALTARIX_ToDecimal()), textEdit_Liquido_Final); } };
            dateEdit_Data_Movimento.EditValueChanged += (s, e) =>
            {
                if (myCarregando || dateEdit_Data_Movimento.EditValue == null) return;
                // The statement date follows the movement date; clearing the movement date leaves
                // the statement date as it was.
                dateEdit_Data_Extrato.DateTime = dateEdit_Data_Movimento.DateTime.Date;
            };
            //Escolhido o histórico bancário, a sua descrição é sugerida como histórico do extrato.
            caltarixFiltro_Historico_Bancario.CALTARIX_Controle_SearchLookUpEdit.EditValueChanged += (s, e) => { if (!myCarregando) { Sugerir_Historico_Extrato(); } };
            // A movement marked as cleared cannot carry a future statement date: with today the
            // 10th and the statement dated the 15th, ticking the box moves it to the 10th. This
            // limit uses the local clock, not the server date read in Carregar.
            checkEdit_Compensado.CheckedChanged += (s, e) => { if (!myCarregando && checkEdit_Compensado.Checked && dateEdit_Data_Extrato.EditValue != null && dateEdit_Data_Extrato.DateTime.Date > DateTime.Today) { dateEdit_Data_Extrato.DateTime = DateTime.Today; } };
            // True tells Atualizar_Adiantamento that the box was just ticked, which is the only
            // case where the moved value is capped to the advance limit.
            checkEdit_Usar_Adiantamento.CheckedChanged += (s, e) => { if (!myCarregando) { Atualizar_Adiantamento(true); } };
            // The account list depends on this box, so it is reloaded first; Recarregar_Contas
            // also resets the account-derived check state through Trocar_Conta before the credit
            // options are refreshed.
            checkEdit_Exibir_Contas_Credito.CheckedChanged += (s, e) => { if (!myCarregando) { Recarregar_Contas(); Atualizar_Adiantamento(false); } };
            // Changing the account drops any check selection and re-reads the new account's check
            // restriction.
            caltarixFiltro_Conta_Bancaria.CALTARIX_Controle_SearchLookUpEdit.EditValueChanged += (s, e) => { if (!myCarregando) { Trocar_Conta(); } };
            simpleButton_Cheques.Click += (s, e) => { Escolher_Cheques(); };
            caltarixFiltro_Vale_Credito.CALTARIX_Procurar_Vale += (s, e) => { Escolher_Vale(e); };
            // A loaded voucher sets the moved value to the most it may cover, rewriting all three
            // value fields because the origin is null.
            caltarixFiltro_Vale_Credito.CALTARIX_Vale_Carregado += (s, e) => { Atualizar_Apoios_Valor(myBaixa.Valor_Maximo_Vale, null); Atualizar_Vale(); };
            caltarixFiltro_Vale_Credito.CALTARIX_Vale_Descarregado += (s, e) => { if (!myCarregando) { if (myBaixa.Com_Vale) myBaixa.Limpar_Vale(); Atualizar_Vale(); } };
            radioGroup_Forma_Pagamento.EditValueChanged += (s, e) => { if (!myCarregando) { Atualizar_Cheques(); } };
        }

        /// <summary>
        /// Fills the lists and defaults under the guard, so none of the handlers wired above fire
        /// while the screen is built. An error is reported and loading stops where it failed, but
        /// the suggestion and Escolher_Movimento after the finally block still run.
        /// </summary>
        private void Carregar()
        {
            ConexaoSqlClient objConexao = null;

            try
            {
                // Iniciar is paired with Descansar in the finally block, so the busy state is
                // released even on error.
                Util.Trabalho.Iniciar();

                myCarregando = true;
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                comboBoxEdit_Movimento_Financeiro.Properties.Items.Clear();
                // Base filter: emission and credit movements are offered for every title.
                clsTipo_Movimento_Financeiro.FT F = new clsTipo_Movimento_Financeiro.FT() { Mov_de_Emissao = clsTipo_Movimento_Financeiro.FT.eTp.Sim, Mov_de_Credito = clsTipo_Movimento_Financeiro.FT.eTp.Sim };
                // For a new title the list offers settlement movements but no reversals, on top
                // of the emission and credit ones.
                if (myBaixa.Titulo_Novo) { F.Mov_de_Quitacao = clsTipo_Movimento_Financeiro.FT.eTp.Sim; F.Mov_de_Estorno = clsTipo_Movimento_Financeiro.FT.eTp.Nao; }
                comboBoxEdit_Movimento_Financeiro.CALTARIX_Carregar_Movimento_Financeiro(objConexao, F, false, "<NÃO DEFINIDO>");
                // Payment types are filtered by the title's nature, receivable or payable, and
                // then positioned on the type already stored in myBaixa.
                comboBoxEdit_Tipo_Pagamento.CALTARIX_Carregar_Tipo_Pagamento(objConexao, myBaixa.Natureza == eNatureza_Titulo.Receber ? clsTipo_Pagamento.eCarregar_Uso.Receber : clsTipo_Pagamento.eCarregar_Uso.Pagar);
                comboBoxEdit_Tipo_Pagamento.CALTARIX_Posicionar_Item(myBaixa.Tipo_Pagamento_ID, 0);
                Carregar_Lista_Contas(objConexao);
                caltarixFiltro_Historico_Bancario.CALTARIX_Carregar(objConexao);

                // Today comes from the database server, not the local clock; a new title defaults
                // to its due date instead.
                DateTime dtHoje = objConexao.Pegar_Data_Servidor().Date;
                DateTime dtData_Padrao = myBaixa.Titulo_Novo ? myBaixa.Vencimento.Date : dtHoje;
                dateEdit_Data_Movimento.DateTime = dtData_Padrao;
                dateEdit_Data_Extrato.DateTime = dtData_Padrao;
                // Starts as cleared; Atualizar_Adiantamento forces it back on whenever a credit
                // path is chosen.
                checkEdit_Compensado.Checked = true;

                this.Text = (myBaixa.Titulo_Novo ? "Lançar Título e Baixar - " : "Movimentação de Título - ") + myBaixa.Documento;
                layoutControlItem_Beneficiario.Text = myBaixa.Natureza == eNatureza_Titulo.Receber ? "Pagador:" : "Beneficiário:";
                textEdit_Beneficiario.Text = myBaixa.Nome_Parte;
                textEdit_Documento.Text = myBaixa.Documento;
                textEdit_Vencimento.Text = myBaixa.Vencimento.ToString("dd/MM/yyyy");
                textEdit_Valor_Emissao.Text = myBaixa.Valor_Emissao.ToString("N2");
                textEdit_Acrescimos.Text = myBaixa.Valor_Acrescimos.ToString("N2");
                textEdit_Descontos.Text = myBaixa.Valor_Descontos.ToString("N2");
                textEdit_Valor_Liquido.Text = myBaixa.Valor_Liquido.ToString("N2");
                // Nothing is moved at first. On a title of 1,000.00 net, the fields read 0 moved,
                // 0 percent and a final net of 1,000.00.
                textEdit_Valor_Movimentado.EditValue = 0M;
                textEdit_Percentual_Liquido.EditValue = 0M;
                textEdit_Liquido_Final.EditValue = myBaixa.Valor_Liquido;

                if (!string.IsNullOrWhiteSpace(myMovimento_Inicial_ID))
                {
                    // The preselection happens under the guard, so its handler does not run; the
                    // explicit Escolher_Movimento at the end of Carregar applies it.
                    comboBoxEdit_Movimento_Financeiro.CALTARIX_Posicionar_Item(myMovimento_Inicial_ID, -1);
                }
            }
            catch (Exception ex)
            {
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                // Released before the account and history suggestion below, so any change that
                // suggestion makes to the lookups goes through their handlers, Trocar_Conta and
                // Sugerir_Historico_Extrato.
                myCarregando = false;
                Util.Trabalho.Descansar();
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();
            }

            // Runs after the connection is closed and outside the try block, even if loading
            // failed; the first argument says whether the title is receivable.
            BriveVan.Financeiro.Manutencao_Titulos.Util_Financeiro.Sugerir_Conta_Historico_Baixa(myBaixa.Natureza == eNatureza_Titulo.Receber, caltarixFiltro_Conta_Bancaria, caltarixFiltro_Historico_Bancario);
            // Builds every movement-dependent part of the screen once, now that all lists are
            // filled.
            Escolher_Movimento();
        }

        /// <summary>
        /// Without the credit box only checking accounts are listed; with it, the credit accounts
        /// of customers for a receivable title or of suppliers for a payable one.
        /// </summary>
        private void Carregar_Lista_Contas(ConexaoSqlClient objConexao)
        {
            if (!checkEdit_Exibir_Contas_Credito.Checked)
            {
                caltarixFiltro_Conta_Bancaria.CALTARIX_Carregar(objConexao, CALTARIXFiltro_Conta_Corrente_searchLookUpEdit.eTipo_Conta.Corrente);
                return;
            }
            bool bReceber = myBaixa.Natureza == eNatureza_Titulo.Receber;
            caltarixFiltro_Conta_Bancaria.CALTARIX_Carregar(objConexao, bReceber ? CALTARIXFiltro_Conta_Corrente_searchLookUpEdit.eTipo_Conta.Credito_Cliente : CALTARIXFiltro_Conta_Corrente_searchLookUpEdit.eTipo_Conta.Credito_Fornecedor);
        }

        /// <summary>
        /// Reloads the account list for the current state of the credit box. The guard is saved and
        /// restored rather than reset to false, so a call made inside a guarded section stays
        /// guarded.
        /// </summary>
        private void Recarregar_Contas()
        {
            ConexaoSqlClient objConexao = null;
            bool bCarregando = myCarregando;

            try
            {
                myCarregando = true;
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                caltarixFiltro_Conta_Bancaria.CALTARIX_Limpar();
                Carregar_Lista_Contas(objConexao);
            }
            catch (Exception ex)
            {
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                myCarregando = bCarregando;
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();
            }

            // The lookup was cleared under the guard, so the account handler never ran;
            // Trocar_Conta is called here to bring the check state in line with the rebuilt list.
            Trocar_Conta();
        }

        private string _Pegar_Movimento_ID()
        {
            return _Pegar_Chave(comboBoxEdit_Movimento_Financeiro);
        }

        /// <summary>
        /// Returns the selected item's key. No selection and an item whose key is "-1" both read as
        /// an empty string.
        /// </summary>
        private static string _Pegar_Chave(DevExpress.XtraEditors.ComboBoxEdit objCombo)
        {
            Dicionario objItem = objCombo.CALTARIX_Pegar_Item();
            return objItem == null || objItem.Chave == "-1" ? string.Empty : objItem.Chave;
        }

        /// <summary>
        /// Applies the selected movement to myBaixa and rebuilds every part of the screen that
        /// depends on it. Order matters: Atualizar_Validacao adds the bank account as required, and
        /// Atualizar_Adiantamento runs after it so it can remove that requirement again when an
        /// advance is in use.
        /// </summary>
        private void Escolher_Movimento()
        {
            string sMovimento_ID = _Pegar_Movimento_ID();
            // False means no busy indicator. When myBaixa rejects the movement, the combo is
            // emptied under the guard so the rejection does not re-enter this method; the rest
            // still runs with whatever movement myBaixa kept.
            if (!_Executar(() => myBaixa.Escolher_Movimento(sMovimento_ID), false))
            {
                myCarregando = true;
                comboBoxEdit_Movimento_Financeiro.EditValue = null;
                myCarregando = false;
            }

            // The bank group, with account, history, statement and payment form, shows only for
            // movements that touch the bank.
            bool bGera_Banco = myBaixa.Tipo_Movimento != null && myBaixa.Tipo_Movimento.Movimento_Gera_Banco;
            layoutControlGroup_Banco.Visibility = bGera_Banco ? DevExpress.XtraLayout.Utils.LayoutVisibility.Always : DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // A settlement that is not a reversal takes its value from myBaixa after
            // Escolher_Movimento; any other movement keeps what is already in the moved-value
            // field.
            decimal dValor = myBaixa.Tipo_Movimento != null && myBaixa.Tipo_Movimento.Movimento_Quitacao && !myBaixa.Tipo_Movimento.Movimento_Estorno
                             ? myBaixa.Valor_Movimentado : textEdit_Valor_Movimentado.CALTARIX_ToDecimal();
            Atualizar_Apoios_Valor(dValor, null);
            Atualizar_Validacao(bGera_Banco);
            Atualizar_Adiantamento(false);
            Atualizar_Vale();
        }

        /// <summary>
        /// Answers the voucher filter's search. The typed number is looked up through myBaixa and,
        /// if accepted, the event arguments carry its ID, identifier and description back to the
        /// filter; an empty number does nothing.
        /// </summary>
        private void Escolher_Vale(BriveVan.Componentes.Filtros.CALTARIXFiltro_Vale_Credito_Persistencia_Single.Procurar_Vale_EventArgs e)
        {
            string sNumero = e.Numero_Digitado;
            if (sNumero == string.Empty) return;

            //O vale só entra onde não mexe na conta bancária, porque é dinheiro que não entrou nela: mostra aqui em vez de não exibir nada.
            if (!myBaixa.Permite_Vale)
            {
                Util.Mensagem.Exibir_Aviso("Para receber com vale crédito, escolha um movimento de quitação que não gera banco: o vale não é dinheiro na conta.");
                return;
            }

            // On rejection the error has already been shown and the arguments are left unfilled.
            if (!_Executar(() => myBaixa.Escolher_Vale(sNumero), true)) return;

            e.Vale_ID = myBaixa.Vale.ID;
            e.Numero = myBaixa.Vale.Identificador;
            e.Descricao = Descricao_Vale();
        }

        /// <summary>
        /// Builds the filter's description line. A voucher with saldo 50.00, not for integral use,
        /// with a maximum of 30.00 here reads as the customer name, saldo 50.00 and até 30.00 nesta
        /// baixa. An integral voucher states which integral case applies depending on whether
        /// Valor_Maximo_Vale is above zero, and a validity date is appended when present.
        /// </summary>
        private string Descricao_Vale()
        {
            BriveVan.Negocios.Financeiro.Vale_Credito.Vale objVale = myBaixa.Vale;
            string sDescricao = objVale.Cliente_Nome + ": saldo " + objVale.Saldo.ToString("C2");
            sDescricao += objVale.Uso_Integral
                          ? (myBaixa.Valor_Maximo_Vale > 0 ? ", uso integral (usa o saldo inteiro)" : ", uso integral (o saldo passa do aberto do título)")
                          : ", até " + myBaixa.Valor_Maximo_Vale.ToString("C2") + " nesta baixa";
            return sDescricao + (objVale.Validade.HasValue ? ", válido até " + objVale.Validade.Value.ToString("dd/MM/yyyy") : string.Empty);
        }

        /// <summary>
        /// Shows the voucher line only for receivable titles. When the current movement does not
        /// allow vouchers, a voucher already chosen is dropped from myBaixa.
        /// </summary>
        private void Atualizar_Vale()
        {
            bool bReceber = myBaixa.Natureza == eNatureza_Titulo.Receber;
            DevExpress.XtraLayout.Utils.LayoutVisibility eVisivel = bReceber ? DevExpress.XtraLayout.Utils.LayoutVisibility.Always : DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            layoutControlItem_Vale_Credito.Visibility = eVisivel;
            if (!bReceber) return;

            bool bAceita = myBaixa.Permite_Vale;
            if (!bAceita && myBaixa.Com_Vale) myBaixa.Limpar_Vale();
            //Só abre a linha de digitar no que aceita o vale, para não induzir pagamento onde ele não serve.
            caltarixFiltro_Vale_Credito.CALTARIX_Permitir_Digitar = bAceita;
            caltarixFiltro_Vale_Credito.CALTARIX_Orientacao = bAceita ? "Informe o número do vale e tecle Enter" : "Disponível no movimento de quitação que não gera banco";

            // With a voucher still in myBaixa, only its description is refreshed and the filter
            // keeps it.
            if (myBaixa.Com_Vale) { caltarixFiltro_Vale_Credito.CALTARIX_Atualizar_Descricao(Descricao_Vale()); return; }

            // This clear runs under the guard, so CALTARIX_Vale_Descarregado does not run
            // Atualizar_Vale again.
            if (caltarixFiltro_Vale_Credito.CALTARIX_Carregado || !bAceita)
            {
                myCarregando = true;
                caltarixFiltro_Vale_Credito.CALTARIX_Limpar();
                myCarregando = false;
            }
        }

        /// <summary>
        /// Refreshes the advance or customer-credit option and the third-party credit-account
        /// option from the rules in myBaixa. It keeps the two options mutually exclusive and locks
        /// the bank fields that either one makes pointless. The advance line shows only with a
        /// positive balance, so a balance of 0 hides it.
        /// </summary>
        private void Atualizar_Adiantamento(bool bMarcou_Agora)
        {
            bool bExiste = myBaixa.Saldo_Adiantamento > 0M;
            layoutControlItem_Usar_Adiantamento.Visibility = bExiste ? DevExpress.XtraLayout.Utils.LayoutVisibility.Always : DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            bool bReceber = myBaixa.Natureza == eNatureza_Titulo.Receber;
            checkEdit_Usar_Adiantamento.Properties.Caption = bReceber
                ? "Receber com crédito do cliente (saldo " + myBaixa.Saldo_Adiantamento.ToString("C2") + ")"
                : "Pagar com adiantamento do fornecedor (saldo " + myBaixa.Saldo_Adiantamento.ToString("C2") + ")";
            layoutControlItem_Usar_Adiantamento.Text = bReceber ? "Crédito:" : "Adiantamento:";

            bool bPermite = myBaixa.Permite_Adiantamento;
            bool bPermite_Credito_Terceiro = myBaixa.Permite_Credito_Terceiro;
            // The third-party box is hidden when Credito_Terceiro_Restrito is set; otherwise it is
            // shown, and it is enabled only when Permite_Credito_Terceiro allows it.
            layoutControlItem_Exibir_Contas_Credito.Visibility = myBaixa.Credito_Terceiro_Restrito ? DevExpress.XtraLayout.Utils.LayoutVisibility.Never : DevExpress.XtraLayout.Utils.LayoutVisibility.Always;

            // Red marks the advance option when it may be used; Color.Empty restores the default
            // color.
            System.Drawing.Color clrCredito = bPermite ? System.Drawing.Color.Red : System.Drawing.Color.Empty;
            checkEdit_Usar_Adiantamento.Properties.Appearance.ForeColor = clrCredito;
            layoutControlItem_Usar_Adiantamento.AppearanceItemCaption.ForeColor = clrCredito;

            bool bRecarregar_Contas = false;
            // All box changes below are made under the guard, so unticking a box here does not
            // call this method again through its handler.
            myCarregando = true;
            try
            {
                //A marcação também pode estar viva de uma vez anterior em que a regra era outra.
                if (!bPermite && checkEdit_Usar_Adiantamento.Checked) checkEdit_Usar_Adiantamento.Checked = false;
                // With the handler silenced, the credit-account list would stay loaded, so the
                // flag asks for a reload once the guard is lifted.
                if (!bPermite_Credito_Terceiro && checkEdit_Exibir_Contas_Credito.Checked) { checkEdit_Exibir_Contas_Credito.Checked = false; bRecarregar_Contas = true; }
                bool bCredito = checkEdit_Usar_Adiantamento.Checked;
                bool bOutros = checkEdit_Exibir_Contas_Credito.Checked;
                //As duas ligam o mesmo recalculo e misturá-las movimentaria o título de uma vez pelos dois caminhos.
                checkEdit_Usar_Adiantamento.Enabled = bPermite && !bOutros;
                checkEdit_Exibir_Contas_Credito.Enabled = bPermite_Credito_Terceiro && !bCredito;
                //Com o crédito do cliente não há banco nenhum: a conta fica parada e o extrato que fecharia nessa data não existe.
                caltarixFiltro_Conta_Bancaria.Enabled = !bCredito;
                // Both credit paths lock the statement fields, mark the movement as cleared and
                // align the statement date with the movement date.
                dateEdit_Data_Extrato.Enabled = !bCredito && !bOutros;
                checkEdit_Compensado.Enabled = !bCredito && !bOutros;
                if (bCredito || bOutros)
                {
                    checkEdit_Compensado.Checked = true;
                    if (dateEdit_Data_Movimento.EditValue != null) dateEdit_Data_Extrato.DateTime = dateEdit_Data_Movimento.DateTime.Date;
                }
            }
            finally { myCarregando = false; }
            // Reloaded after the guard is released, so Recarregar_Contas restores false and its
            // Trocar_Conta call runs normally.
            if (bRecarregar_Contas) Recarregar_Contas();

            //A marcação chama o cálculo de frente: o valor que a digitação aceitou passar do limite não pode ir para o banco.
            if (bMarcou_Agora && checkEdit_Usar_Adiantamento.Checked && textEdit_Valor_Movimentado.CALTARIX_ToDecimal() > myBaixa.Valor_Maximo_Adiantamento) Atualizar_Apoios_Valor(myBaixa.Valor_Maximo_Adiantamento, null);

            // The account requirement is adjusted only when the bank group is shown: ticking the
            // advance removes it, otherwise it is added back. When the group is hidden,
            // Atualizar_Validacao has already removed it.
            if (layoutControlGroup_Banco.Visibility == DevExpress.XtraLayout.Utils.LayoutVisibility.Always)
            {
                if (checkEdit_Usar_Adiantamento.Checked)
                    caltarixValidacao.CALTARIX_Remover_Controle(caltarixFiltro_Conta_Bancaria.CALTARIX_Controle_SearchLookUpEdit);
                else
                    caltarixValidacao.CALTARIX_Adicionar_Controle(caltarixFiltro_Conta_Bancaria.CALTARIX_Controle_SearchLookUpEdit, layoutControlItem_Conta_Bancaria.Text);
            }

            // The payment form depends on the credit boxes just settled, so checks are recomputed
            // last.
            Atualizar_Cheques();
        }

        /// <summary>
        /// Recomputes the account's check restriction, first dropping any check selection made for
        /// the previous account. The account is read again from the database to get
        /// Restricao_Cheque; if it cannot be loaded both flags stay false, so a chosen account then
        /// offers cash only.
        /// </summary>
        private void Trocar_Conta()
        {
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
                    clsConta_Bancaria objObjeto = new clsConta_Bancaria(Util.Sessao.Sessao_Atual, objConexao);
                    objObjeto.ID = objConta.ID;
                    if (objObjeto.Carregar())
                    {
                        myConta_Apenas_Cheque = objObjeto.Restricao_Cheque == eRestrCheque.Apenas_Cheque;
                        myConta_Aceita_Cheque = objObjeto.Restricao_Cheque == eRestrCheque.Livre;
                    }
                }
                catch (Exception ex) { Util.Erros.Processar_Erro(ex); }
                finally { if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar(); }
            }

            Atualizar_Cheques();
        }

        /// <summary>
        /// Decides whether the movement is paid in checks and sets the radio, button, value fields
        /// and moved value to match. Checks are impossible with a credit path or a reversal.
        /// Otherwise an account restricted to checks forces them, an unrestricted account or no
        /// account leaves the choice to the radio group, and any other restriction allows cash
        /// only. A Livre account with the radio on CHEQUE gives bAberta and bEscolhido true, so
        /// check mode is on.
        /// </summary>
        private void Atualizar_Cheques()
        {
            // The advance counts only when its box is both ticked and enabled.
            bool bContas_Credito = checkEdit_Usar_Adiantamento.Checked && checkEdit_Usar_Adiantamento.Enabled;
            bool bEstorno = myBaixa.Tipo_Movimento != null && myBaixa.Tipo_Movimento.Movimento_Estorno;
            //O crédito de cliente e o de outro parceiro entram no mesmo NÃO: nenhum dos dois mexe na conta, então cheque recebido não teria para onde ir.
            bool bSem_Banco = bContas_Credito || checkEdit_Exibir_Contas_Credito.Checked;
            bool bPossivel = !bSem_Banco && !bEstorno;
            bool bForcado = bPossivel && myConta_Apenas_Cheque;
            bool bAberta = bPossivel && (!myConta_Escolhida || myConta_Aceita_Cheque);
            bool bEscolhido = bAberta && (((radioGroup_Forma_Pagamento.EditValue) ?? string.Empty).ToString() == cntForma_Cheque);
            // For an Apenas_Cheque account bAberta is false, so the radio is disabled but still
            // set to CHEQUE below.
            bool bHabilitado = bForcado ? true : bEscolhido;

            // Outside check mode, the selection held in myBaixa is discarded.
            if (!bHabilitado) myBaixa.Cheques = null;

            bool bEntrar = bHabilitado && !myModo_Cheques;
            bool bSair = !bHabilitado && myModo_Cheques;
            // The value kept on entering is restored on leaving: with 400.00 typed, entering shows
            // the checks' total or 0, and leaving brings back 400.00.
            if (bEntrar) myValor_Antes_Cheques = textEdit_Valor_Movimentado.CALTARIX_ToDecimal();
            myModo_Cheques = bHabilitado;

            // Set under the guard so the radio's own handler does not call this method again.
            myCarregando = true;
            try { radioGroup_Forma_Pagamento.EditValue = bHabilitado ? cntForma_Cheque : cntForma_Especie; }
            finally { myCarregando = false; }

            radioGroup_Forma_Pagamento.Enabled = bAberta;
            simpleButton_Cheques.Enabled = bHabilitado;
            simpleButton_Cheques.Text = (myBaixa.Com_Cheques ? myBaixa.Cheques.Selecionados.Count : 0) + " cheque(s) selecionado(s)...";
            // The check note stays editable whenever the bank is used, in cash as well as in
            // checks.
            textEdit_Obs_Cheques.Enabled = !bSem_Banco;

            //Com cheque o repasse é o que estiver marcado deles e não pode ser alterado: a empresa recebe o que recebeu.
            bool bTravado = bHabilitado || myBaixa.Titulo_Novo;
            // The value fields become read-only and leave the tab order in check mode and for a
            // new title.
            foreach (DevExpress.XtraEditors.TextEdit objCampo in new DevExpress.XtraEditors.TextEdit[] { textEdit_Valor_Movimentado, textEdit_Percentual_Liquido, textEdit_Liquido_Final })
            {
                objCampo.Properties.ReadOnly = bTravado;
                objCampo.TabStop = !bTravado;
            }
            // In check mode the moved value is the total of the selected checks, or 0 before any
            // are chosen.
            if (bHabilitado) Atualizar_Apoios_Valor(myBaixa.Com_Cheques ? myBaixa.Cheques.Total_Selecionado : 0M, null);
            else if (bSair) Atualizar_Apoios_Valor(myValor_Antes_Cheques, null);
        }

        /// <summary>
        /// Opens the check selection for the chosen account and keeps the result only when the
        /// dialog returns OK. An existing selection in myBaixa is reused so its marks carry over.
        /// Carregar receives the title key plus the customer ID for a receivable title, or the
        /// supplier ID and name for a payable one.
        /// </summary>
        private void Escolher_Cheques()
        {
            clsConta_Bancaria objConta = caltarixFiltro_Conta_Bancaria.Conta_Bancaria;
            if (!simpleButton_Cheques.Enabled) return;
            if (objConta == null)
            {
                Util.Mensagem.Exibir_Informacao("Escolha a conta bancária antes de escolher os cheques.");
                return;
            }

            bool bReceber = myBaixa.Natureza == eNatureza_Titulo.Receber;
            Selecao_Cheques objSelecao = myBaixa.Cheques ?? new Selecao_Cheques(Util.Sessao.Sessao_Atual);
            ConexaoSqlClient objConexao = null;
            // Carregar reports failure by returning an exception; a thrown one is stored in the
            // same variable so either is shown once, after cleanup.
            Exception ex_Erro = null;
            try
            {
                Util.Trabalho.Iniciar();
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                objSelecao.Conexao = objConexao;
                ex_Erro = objSelecao.Carregar(myBaixa.Natureza, objConta.ID, caltarixFiltro_Conta_Bancaria.CALTARIX_Controle_SearchLookUpEdit.Text,
                                              new System.Collections.Generic.List<string>() { myBaixa.Titulo_Pkey },
                                              bReceber ? myBaixa.Cliente_ID : string.Empty, bReceber ? string.Empty : myBaixa.Fornecedor_ID, bReceber ? string.Empty : myBaixa.Nome_Parte);
            }
            catch (Exception ex) { ex_Erro = ex; }
            finally
            {
                Util.Trabalho.Descansar();
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();
                // Detached so the selection keeps no reference to the closed connection.
                objSelecao.Conexao = null;
            }
            if (ex_Erro != null) { Util.Erros.Processar_Erro(ex_Erro); return; }

            frmSelecao_Cheques objTela = new frmSelecao_Cheques(objSelecao, myBaixa.Valor_Liquido);
            if (objTela.ShowDialog(this) != DialogResult.OK) return;
            // Only an OK stores the selection; Atualizar_Cheques then sets the moved value to its
            // total.
            myBaixa.Cheques = objSelecao;
            Atualizar_Cheques();
        }

        //Único ponto de escrita dos três campos de valor, o que impede que um altere o outro em ciclo.
        private void Atualizar_Apoios_Valor(decimal dValor, DevExpress.XtraEditors.TextEdit objOrigem)
        {
            myCarregando = true;
            try
            {
                if (objOrigem != textEdit_Valor_Movimentado) textEdit_Valor_Movimentado.EditValue = dValor;
                if (objOrigem != textEdit_Percentual_Liquido) textEdit_Percentual_Liquido.EditValue = myBaixa.Calcular_Percentual(dValor);
                if (objOrigem != textEdit_Liquido_Final) textEdit_Liquido_Final.EditValue = myBaixa.Calcular_Liquido_Final(dValor);
            }
            finally { myCarregando = false; }
        }

        /// <summary>
        /// Reloads the chosen history record and copies its trimmed description into the statement
        /// text, replacing what was typed. Nothing happens when no history is chosen or the record
        /// does not load.
        /// </summary>
        private void Sugerir_Historico_Extrato()
        {
            clsHistorico_Bancario objEscolha = caltarixFiltro_Historico_Bancario.Historico_Bancario;
            if (objEscolha == null) return;

            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                clsHistorico_Bancario objBusca = new clsHistorico_Bancario(Util.Sessao.Sessao_Atual, objConexao);
                objBusca.ID = objEscolha.ID;
                if (objBusca.Carregar()) memoEdit_Historico_Extrato.Text = objBusca.Descricao.Trim();
            }
            catch (Exception ex) { Util.Erros.Processar_Erro(ex); }
            finally { if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar(); }
        }

        /// <summary>
        /// Movement and date are always required. The account, history, statement text and
        /// statement date are required only for movements that touch the bank, and are removed from
        /// validation otherwise.
        /// </summary>
        private void Atualizar_Validacao(bool bGera_Banco)
        {
            caltarixValidacao.CALTARIX_Adicionar_Controle(comboBoxEdit_Movimento_Financeiro, layoutControlItem_Movimento_Financeiro.Text);
            caltarixValidacao.CALTARIX_Adicionar_Controle(dateEdit_Data_Movimento, layoutControlItem_Data_Movimento.Text);
            Control[] objControles = { caltarixFiltro_Conta_Bancaria.CALTARIX_Controle_SearchLookUpEdit, caltarixFiltro_Historico_Bancario.CALTARIX_Controle_SearchLookUpEdit, memoEdit_Historico_Extrato, dateEdit_Data_Extrato };
            string[] sTitulos = { layoutControlItem_Conta_Bancaria.Text, layoutControlItem_Historico_Bancario.Text, layoutControlItem_Historico_Extrato.Text, layoutControlItem_Data_Extrato.Text };
            for (int i = 0; i < objControles.Length; i++)
            {
                if (bGera_Banco) caltarixValidacao.CALTARIX_Adicionar_Controle(objControles[i], sTitulos[i]);
                else caltarixValidacao.CALTARIX_Remover_Controle(objControles[i]);
            }
        }

        /// <summary>
        /// Copies the screen into myBaixa just before validation. Empty choices become sentinels:
        /// DateTime.MinValue for a missing date, int.MinValue for no account, and an empty string
        /// for no payment type or history.
        /// </summary>
        private void Transferir_Campos()
        {
            myBaixa.Data_Movimento = dateEdit_Data_Movimento.EditValue == null ? DateTime.MinValue : dateEdit_Data_Movimento.DateTime.Date;
            myBaixa.Tipo_Pagamento_ID = _Pegar_Chave(comboBoxEdit_Tipo_Pagamento);
            myBaixa.Observacoes = memoEdit_Observacoes.Text.Trim();
            myBaixa.Valor_Movimentado = textEdit_Valor_Movimentado.CALTARIX_ToDecimal();
            clsConta_Bancaria objConta = caltarixFiltro_Conta_Bancaria.Conta_Bancaria;
            myBaixa.Conta_Bancaria_ID = objConta == null ? int.MinValue : objConta.ID;
            myBaixa.Data_Extrato = dateEdit_Data_Extrato.EditValue == null ? DateTime.MinValue : dateEdit_Data_Extrato.DateTime.Date;
            myBaixa.Compensado = checkEdit_Compensado.Checked;
            clsHistorico_Bancario objHistorico = caltarixFiltro_Historico_Bancario.Historico_Bancario;
            myBaixa.Historico_Bancario_ID = objHistorico == null ? string.Empty : objHistorico.ID;
            myBaixa.Historico_Texto = memoEdit_Historico_Extrato.Text.Trim();
            myBaixa.Observacoes_Cheque = textEdit_Obs_Cheques.Text.Trim();
            // A ticked advance counts only if its box is also enabled and its line visible, so a
            // tick left over from a movement that allowed it is ignored.
            myBaixa.Usar_Adiantamento = checkEdit_Usar_Adiantamento.Checked && checkEdit_Usar_Adiantamento.Enabled && layoutControlItem_Usar_Adiantamento.Visibility == DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            myBaixa.Usar_Credito_Terceiro = checkEdit_Exibir_Contas_Credito.Checked;
        }

        //O formulário só é fechado depois que a baixa foi confirmada, então aqui a pergunta vem antes de gravar.
        private bool Confirmar_Movimento()
        {
            StringBuilder objResumo = new StringBuilder();
            if (myBaixa.Titulo_Novo)
            {
                objResumo.AppendLine("O título " + myBaixa.Documento + " - " + myBaixa.Nome_Parte + ", de " + myBaixa.Valor_Emissao.ToString("C2") + " com vencimento em " + myBaixa.Vencimento.ToString("dd/MM/yyyy") + ", é lançado agora e quitado em seguida.");
            }
            else
            {
                objResumo.AppendLine("Título: " + myBaixa.Documento + " - " + myBaixa.Nome_Parte);
            }
            objResumo.AppendLine("Movimento: " + comboBoxEdit_Movimento_Financeiro.Text);
            objResumo.AppendLine("Valor de " + myBaixa.Valor_Movimentado.ToString("C2") + ", com data do movimento " + myBaixa.Data_Movimento.ToString("dd/MM/yyyy") + ".");
            objResumo.AppendLine("Líquido do título: de " + myBaixa.Valor_Liquido.ToString("C2") + " para " + myBaixa.Liquido_Final.ToString("C2") + ".");
            // Balances are shown before and after: a voucher with saldo 80.00 and 30.00 moved
            // reads as going from 80.00 to 50.00.
            if (myBaixa.Com_Vale)
                objResumo.AppendLine("Recebido com o vale crédito " + myBaixa.Vale.Identificador + ", sem movimentar o banco: o saldo do vale vai de " + myBaixa.Vale.Saldo.ToString("C2") + " para " + (myBaixa.Vale.Saldo - myBaixa.Valor_Movimentado).ToString("C2") + ".");
            else if (myBaixa.Usar_Adiantamento)
                objResumo.AppendLine(myBaixa.Natureza == eNatureza_Titulo.Receber
                    ? "Recebido com o crédito do cliente, sem movimentar o banco: o saldo de crédito vai de " + myBaixa.Saldo_Adiantamento.ToString("C2") + " para " + (myBaixa.Saldo_Adiantamento - myBaixa.Valor_Movimentado).ToString("C2") + "."
                    : "Pago com o adiantamento do fornecedor, sem movimentar o banco: o saldo de adiantamento vai de " + myBaixa.Saldo_Adiantamento.ToString("C2") + " para " + (myBaixa.Saldo_Adiantamento - myBaixa.Valor_Movimentado).ToString("C2") + ".");
            else if (myBaixa.Usar_Credito_Terceiro)
            {
                objResumo.AppendLine(myBaixa.Natureza == eNatureza_Titulo.Receber
                    ? "Recebido com o crédito de " + myBaixa.Nome_Dono_Credito + ", sem movimentar o banco: o saldo vai de " + myBaixa.Saldo_Credito_Terceiro.ToString("C2") + " para " + myBaixa.Saldo_Credito_Terceiro_Final.ToString("C2") + "."
                    : "Pago com o crédito de " + myBaixa.Nome_Dono_Credito + ", sem movimentar o banco: o saldo vai de " + myBaixa.Saldo_Credito_Terceiro.ToString("C2") + " para " + myBaixa.Saldo_Credito_Terceiro_Final.ToString("C2") + ".");
                // A third-party account may end negative; the shortfall prints as a positive
                // amount, so a final balance of -20.00 shows 20.00.
                if (myBaixa.Saldo_Credito_Terceiro_Final < 0M) objResumo.AppendLine("ATENÇÃO: a conta de crédito de " + myBaixa.Nome_Dono_Credito + " fica negativa em " + (-myBaixa.Saldo_Credito_Terceiro_Final).ToString("C2") + ". Essa diferença precisa ser coberta depois por um novo crédito nessa conta.");
            }
            else if (myBaixa.Tipo_Movimento.Movimento_Gera_Banco)
            {
                // A receivable that is not a reversal, or a payable that is a reversal, gives a
                // credit; the other two cases give a debit.
                bool bEntra = (myBaixa.Tipo_Movimento.Movimento_Estorno != (myBaixa.Natureza == eNatureza_Titulo.Receber));
                objResumo.AppendLine("Gera um " + (bEntra ? "crédito" : "débito") + " na conta escolhida, com data do extrato " + myBaixa.Data_Extrato.ToString("dd/MM/yyyy") + ".");
                if (myBaixa.Com_Cheques)
                    objResumo.AppendLine(myBaixa.Natureza == eNatureza_Titulo.Receber
                        ? "Com " + myBaixa.Cheques.Selecionados.Count + " cheque(s) do cliente: " + myBaixa.Cheques.Texto_Numeros(120) + "."
                        : myBaixa.Cheques.Cheque_Proprio
                        ? "Com " + myBaixa.Cheques.Selecionados.Count + " cheque(s) emitido(s) pela empresa: " + myBaixa.Cheques.Texto_Numeros(120) + "."
                        : "Com " + myBaixa.Cheques.Selecionados.Count + " cheque(s) da custódia repassado(s) ao fornecedor: " + myBaixa.Cheques.Texto_Numeros(120) + ".");
            }
            objResumo.AppendLine();
            objResumo.Append("Confirma o movimento?");
            return Util.Mensagem.Exibir_Pergunta_Sim_Nao(objResumo.ToString()) == DialogResult.Yes;
        }

        /// <summary>
        /// Saves in a fixed order: required fields on screen, copy into myBaixa, business
        /// validation, user confirmation, then the write. Any step that fails or is declined
        /// returns with the form still open; only a successful write sets OK and closes it.
        /// </summary>
        private void Lancar()
        {
            if (!caltarixValidacao.CALTARIX_Executar_Validacao()) return;

            Transferir_Campos();
            // Validar runs before the question, so the summary is never shown for a rejected
            // entry.
            if (!_Executar(() => myBaixa.Validar(), true)) return;
            if (!Confirmar_Movimento()) return;
            if (!_Executar(() => myBaixa.Movimentar(), true)) return;

            // A new title gets a message with its new ID; an existing one gets a short toast.
            if (myBaixa.Titulo_Novo) Util.Mensagem.Exibir_Informacao("Título ID " + myBaixa.Titulo_ID + " (" + myBaixa.Documento + ") lançado e " + (myBaixa.Natureza == eNatureza_Titulo.Receber ? "recebido" : "quitado") + ".");
            else BriveVan.Componentes.Extensoes.System_Windows_Forms__Control_Toast.CALTARIX_Exibir_Toast(this, "Movimento do título " + myBaixa.Documento + " gravado.", 2);

            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Runs one myBaixa operation on its own connection, lent to myBaixa only during the call
        /// and cleared in finally. Operations report failure by returning an exception; a returned
        /// or thrown error is shown and gives false. bTrabalho turns on the busy indicator, which
        /// Escolher_Movimento does not use.
        /// </summary>
        private bool _Executar(Func<Exception> fOperacao, bool bTrabalho)
        {
            ConexaoSqlClient objConexao = null;
            try
            {
                if (bTrabalho) Util.Trabalho.Iniciar();
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                myBaixa.Conexao = objConexao;
                Exception ex = fOperacao();
                if (ex != null) { Util.Erros.Processar_Erro(ex); return false; }
                return true;
            }
            catch (Exception ex) { Util.Erros.Processar_Erro(ex); return false; }
            finally
            {
                if (bTrabalho) Util.Trabalho.Descansar();
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();
                myBaixa.Conexao = null;
            }
        }
    }
}
