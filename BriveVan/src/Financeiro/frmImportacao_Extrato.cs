/*
 * Loads one bank statement from an OFX file, a BB BBT file or a bank API search, matches it to a
 * registered bank account, and then lets the user handle its entries one at a time. Each load path
 * fills myExtrato and sets myConta_Bancaria. It then runs Analisar_Extrato, which flags entries
 * already imported or similar to imported ones and then calls Tratar_Pagos_API. Last,
 * Carregar_Proximmo_Lancamento binds the grid and enables the buttons. An action button places a
 * reusable user control for the head entry in the right-hand panel. When that control raises
 * CALTARIX_Salvou, or when Ignorar is clicked, Carregar_Proximo_Lancamento removes the head entry
 * and refreshes. The two similarly named methods differ: Proximmo only refreshes, while Proximo
 * removes the head entry first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;

using CALTARIX.Bancario.Std;


using DevExpress.XtraGrid.Columns;
using CALTARIX.Extensions;
using BriveVan.Componentes;
using BriveVan.Objetos;
using BriveVan.Negocios;
namespace BriveVan.Financeiro
{
    /// <summary>
    /// Review queue for one statement. The entry being handled is always Lancamentos[0]: every
    /// action reads index 0, and finishing an entry removes it. The action buttons are enabled only
    /// while the list is non-empty, which is the precondition for every handler that indexes [0].
    /// </summary>
    public class frmImportacao_Extrato : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        /// <summary>
        /// {0} is the current position, {1} the total loaded and {2} the rows still in the grid.
        /// With 10 loaded and 7 left, it reads "Processando lançamento 4 de 10. Restam 7."
        /// </summary>
        private const string cntLabel_Status = "Processando lançamento {0} de {1}. Restam {2}.";
        /// <summary>
        /// Pixels kept below the status label when the status panel grows to fit it.
        /// </summary>
        private const int cntMargem_Status = 6;
        /// <summary>
        /// Null until a load succeeds, and set back to null when the account match fails. The
        /// bulk-removal handlers and Carregar_Proximmo_Lancamento check for null, but the action
        /// handlers index it directly and depend on their buttons being disabled.
        /// </summary>
        private CALTARIX.Bancario.Std.clsExtrato myExtrato;
        /// <summary>
        /// Denominator of the status counter. It is set by Exibir_Conta_Corrente and reset by
        /// Tratar_Pagos_API. No other code changes it, so removals lower only the grid row count.
        /// </summary>
        private int myTotal_Lancamentos;
        /// <summary>
        /// Key of the first active, non-reversal credit movement type. It stays empty if none is
        /// found or the query fails, and then Crédito is never enabled.
        /// </summary>
        private string myMofi_Credito = string.Empty;
        /// <summary>
        /// Account the statement belongs to. It is passed to every action control and to each
        /// Existe, Existe_Parecido and Marcar_Pagos_API call, so it must be set before
        /// Analisar_Extrato runs.
        /// </summary>
        private BriveVan.Objetos.clsConta_Bancaria myConta_Bancaria;
        /// <summary>
        /// True only for API results from a homologação credential. File loads reset it to false so
        /// an earlier API search does not carry over.
        /// </summary>
        private bool mySo_Visualizar;

        /// <summary>
        /// Not created at declaration: its constructor takes this form, so Inicializar_Componentes
        /// creates it. The Vincular and Crédito actions share this one instance.
        /// </summary>
        private uscImportacao_Extrato_Acao_Vincular myUscImportacao_Extrato_Acao_Vincular;
        /// <summary>
        /// These four controls are created once and reused for every entry. Each action handler
        /// reassigns Extrato_Lancamento and Conta_Bancaria before adding the control, so a stale
        /// entry is not shown.
        /// </summary>
        private uscImportacao_Extrato_Acao_Criar_Pagar myUscImportacao_Extrato_Criar_Pagar = new uscImportacao_Extrato_Acao_Criar_Pagar();
        private uscImportacao_Extrato_Acao_Criar_Receber myUscImportacao_Extrato_Criar_Receber = new uscImportacao_Extrato_Acao_Criar_Receber();
        private uscImportacao_Extrato_Acao_Transferir myUscImportacao_Extrato_Acao_Transferir = new uscImportacao_Extrato_Acao_Transferir();
        /// <summary>
        /// Placeholder shown by Limpar_Painel whenever no action is open.
        /// Carregar_Proximmo_Lancamento fills it with the head entry's TAG when that TAG is not
        /// blank.
        /// </summary>
        private uscImportacao_Extrato_Acao_Vazio myUscImportacao_Extrato_Acao_Vazio = new uscImportacao_Extrato_Acao_Vazio();

        /// <summary>
        /// Inicializa um objeto do tipo Importação do Extrato Bancário
        /// </summary>
        public frmImportacao_Extrato()
        {
            // Creates the grid, ribbons and panels that Inicializar_Componentes configures next.
            InitializeComponent();

            // Must run before the CALTARIX_Salvou subscriptions below, because it creates
            // myUscImportacao_Extrato_Acao_Vincular. Subscribing before that would hit a null
            // field.
            this.Inicializar_Componentes();

            //Abrir
            barButtonItem_Fechar.ItemClick += delegate { this.Close(); };
            // These three load buttons are disabled while entries are pending and enabled again by
            // Habilitar_Acoes(false) once the list empties. BB_BBT sits under Outros, which stays
            // disabled after the first load.
            barButtonItem_Abrir.ItemClick += BarButtonItem_Abrir_ItemClick;
            barButtonItem_BB_BBT.ItemClick += BarButtonItem_BB_BBT_ItemClick;
            barButtonItem_Buscar_Banco.ItemClick += BarButtonItem_Buscar_Banco_ItemClick;

            //Ações
            barButtonItem_Acao_Ignorar.ItemClick += BarButtonItem_Acao_Ignorar_ItemClick;
            // None of the action handlers checks myExtrato or the list count. They rely on
            // Habilitar_Acoes keeping their buttons disabled when there is no head entry.
            barButtonItem_Acao_Criar.ItemClick += BarButtonItem_Acao_Criar_ItemClick;
            barButtonItem_Acao_Transferir.ItemClick += BarButtonItem_Acao_Transferir_ItemClick;
            barButtonItem_Acao_Vincular.ItemClick += BarButtonItem_Acao_Vincular_ItemClick;
            barButtonItem_Acao_Credito.ItemClick += BarButtonItem_Acao_Credito_ItemClick;

            // Bulk removals keep myTotal_Lancamentos unchanged, so the position counter jumps
            // forward. With 10 loaded, dropping 3 at the start shows "lançamento 4 de 10".
            barButtonItem_Remover_Pagamentos.ItemClick += delegate
            {
                // Clears any open action panel first, since it was bound to the entry that may be
                // removed.
                this.Limpar_Painel();
                if (this.myExtrato == null) { return; }
                // Negative values are payments. A zero-value entry matches neither this filter nor
                // the one for receipts, so only Ignorar can clear it.
                this.myExtrato.Lancamentos.RemoveAll(x => x.Valor < 0);
                // Refresh only: the next entry is whatever is now at index 0.
                this.Carregar_Proximmo_Lancamento();
            };

            barButtonItem_Remover_Recebimentos.ItemClick += delegate
            {
                this.Limpar_Painel();
                if (this.myExtrato == null) { return; }
                // Only strictly positive values are removed. Zero stays, as it does for the
                // payments filter.
                this.myExtrato.Lancamentos.RemoveAll(x => x.Valor > 0);
                this.Carregar_Proximmo_Lancamento();
            };

            barButtonItem_Remover_Ja_Importados.ItemClick += delegate
            {
                this.Limpar_Painel();
                if (this.myExtrato == null) { return; }
                // Importado is set by Analisar_Extrato from an exact match. Entries flagged only
                // as Possivelmente_Importado stay in the list.
                this.myExtrato.Lancamentos.RemoveAll(x => x.Importado);
                this.Carregar_Proximmo_Lancamento();
            };
            // O que foi pago pela API (existente em Pagar/Receber) só admite Ignorar: criar/vincular/
            // transferir aqui poluiriam o histórico do pagamento com uma origem errada.
            barButtonItem_Remover_Pagos_API.ItemClick += delegate
            {
                this.Limpar_Painel();
                if (this.myExtrato == null) { return; }
                // Pago_API is set during Tratar_Pagos_API by Marcar_Pagos_API. If the user chose
                // to keep those entries, this removes them later in one step.
                this.myExtrato.Lancamentos.RemoveAll(x => x.Pago_API);
                this.Carregar_Proximmo_Lancamento();
            };

            // Drawing depends on grid row 0 being the head entry, which holds because
            // Inicializar_Componentes turns off sorting.
            this.gridView_Extrato.CustomDrawCell += GridView_Extrato_CustomDrawCell;

            this.labelControl_Status.SizeChanged += delegate
            {
                // The label auto-sizes vertically and wraps, and the API note can lengthen it. The
                // panel height follows so the text is not clipped.
                this.panelControl_Status.Height = this.labelControl_Status.Bottom + cntMargem_Status;
            };

            // Each save drops the handled head entry and shows the next one.
            this.myUscImportacao_Extrato_Criar_Pagar.CALTARIX_Salvou += delegate (object s, EventArgs ee)
            { this.Carregar_Proximo_Lancamento(); };
            this.myUscImportacao_Extrato_Criar_Receber.CALTARIX_Salvou += delegate (object s, EventArgs ee)
            { this.Carregar_Proximo_Lancamento(); };
            this.myUscImportacao_Extrato_Acao_Transferir.CALTARIX_Salvou += delegate (object s, EventArgs ee)
            { this.Carregar_Proximo_Lancamento(); };
            // Crédito shows this same Vincular instance, so this subscription also advances the
            // queue after a Crédito save.
            this.myUscImportacao_Extrato_Acao_Vincular.CALTARIX_Salvou += delegate (object s, EventArgs ee)
            { this.Carregar_Proximo_Lancamento(); };
        }

        #region "Properties"
        /// <summary>
        /// The setter only stores the value. It does not bind the grid, match an account or run the
        /// duplicate analysis, so a statement assigned here is not shown until a load path runs
        /// those steps.
        /// </summary>
        public CALTARIX.Bancario.Std.clsExtrato Extrato
        {
            get { return myExtrato; }

            set { myExtrato = value; }
        }
        #endregion

        #region "Buttons"

        /// <summary>
        /// Evento disparado ao clicar no botão de Open File
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BarButtonItem_Abrir_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Abrir and BB_BBT share openFileDialog_Abrir. Each handler therefore sets every
            // dialog property again, so title and filter never carry over from the other format.
            openFileDialog_Abrir.Title = "Localizar Arquivo de Extrato OFX";
            openFileDialog_Abrir.Filter = "Arquivos OFX (*.ofx)|*.ofx|Todos os Arquivos (*.*)|*.*";
            openFileDialog_Abrir.FilterIndex = 0;
            openFileDialog_Abrir.CheckFileExists = true;
            openFileDialog_Abrir.CheckPathExists = true;
            openFileDialog_Abrir.Multiselect = false;

            // Cancelling leaves the current statement, account and grid untouched.
            if (openFileDialog_Abrir.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // Both the success path and the catch call Descansar, so the busy indicator
                    // ends on every path through the try.
                    Util.Trabalho.Iniciar(true);

                    // Upper case affects only the displayed path. Loading uses FileName as
                    // returned.
                    this.textEdit_Arquivo.Text = openFileDialog_Abrir.FileName.ToUpper();

                    mySo_Visualizar = false;

                    // Replaces any earlier statement. If Carregar_Arquivo then throws, myExtrato
                    // still points to this new object, but the grid keeps its previous binding
                    // because Carregar_Proximmo_Lancamento is never reached.
                    this.myExtrato = new CALTARIX.Bancario.Std.clsExtrato();
                    // Parsing errors go to the catch below. There the busy state ends and
                    // Processar_Erro reports the error.
                    this.myExtrato.Carregar_Arquivo(openFileDialog_Abrir.FileName, clsExtrato.eTipo_Arquivo.Generico_OFX);

                    // Duplicate analysis needs the matched account. When none is found myExtrato
                    // is set to null and nothing more is shown.
                    if (this.Carregar_Conta_Corrente())
                    {
                        this.Analisar_Extrato();
                        this.Carregar_Proximmo_Lancamento();
                    }

                    Util.Trabalho.Descansar();
                }
                catch (Exception erro)
                {
                    // Ends the busy state before the error is shown, as the success path does
                    // before returning.
                    Util.Trabalho.Descansar();
                    Util.Erros.Processar_Erro(erro);
                }
            }
        }

        /// <summary>
        /// Método para o botão de Abrir extrato BBT (Exclusivo do banco do Brasil)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BarButtonItem_BB_BBT_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Same flow as the OFX handler. Only the dialog texts and eTipo_Arquivo.BB_BBT differ.
            this.openFileDialog_Abrir.Title = "Localizar Arquivo de Extrato BBT";
            this.openFileDialog_Abrir.Filter = "Arquivos BBT (*.bbt)|*.bbt|Todos os Arquivos (*.*)|*.*";
            this.openFileDialog_Abrir.FilterIndex = 0;
            this.openFileDialog_Abrir.CheckFileExists = true;
            this.openFileDialog_Abrir.CheckPathExists = true;
            this.openFileDialog_Abrir.Multiselect = false;

            if (this.openFileDialog_Abrir.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    Util.Trabalho.Iniciar(true);

                    this.textEdit_Arquivo.Text = this.openFileDialog_Abrir.FileName.ToUpper();

                    mySo_Visualizar = false;

                    this.myExtrato = new CALTARIX.Bancario.Std.clsExtrato();
                    // The file is parsed as BB_BBT. Account matching then uses the Agencia_Conta
                    // read from it, as with OFX.
                    this.myExtrato.Carregar_Arquivo(this.openFileDialog_Abrir.FileName, clsExtrato.eTipo_Arquivo.BB_BBT);

                    if (this.Carregar_Conta_Corrente())
                    {
                        this.Analisar_Extrato();
                        this.Carregar_Proximmo_Lancamento();
                    }

                    Util.Trabalho.Descansar();
                }
                catch (Exception erro)
                {
                    Util.Trabalho.Descansar();
                    Util.Erros.Processar_Erro(erro);
                }
            }
        }

        /// <summary>
        /// Busca direto na API de extrato do banco, sem exigir nenhum arquivo.
        /// </summary>
        private void BarButtonItem_Buscar_Banco_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The using block disposes the search form after its results are copied out.
            using (var formEscolha = new frmImportacao_Extrato_Buscar_Banco())
            {
                // Preparar returning false ends the search without showing the dialog.
                if (!formEscolha.Preparar())
                    return;

                // Cancelling the dialog changes nothing on this form.
                if (formEscolha.ShowDialog(this) != DialogResult.OK)
                    return;

                try
                {
                    Util.Trabalho.Iniciar(true);

                    // Shows the search description in the field that file loads fill with the
                    // path.
                    this.textEdit_Arquivo.Text = formEscolha.Descricao_Busca;

                    // Homologação: lançamentos da conta de TESTE do banco, não da conta escolhida,
                    // então só dá para conferir na tela, nunca aceitar. Por isso restringe a Ignorar.
                    mySo_Visualizar = formEscolha.Resultado.Homologacao;

                    this.myExtrato = new CALTARIX.Bancario.Std.clsExtrato();
                    // The API entries are copied into the new statement's list. Later removals
                    // therefore affect this list and not the search form's result.
                    this.myExtrato.Lancamentos.AddRange(formEscolha.Resultado.Lancamentos);

                    // Here the account comes from the chosen Conta_ID, not from matching agency
                    // and account as with files.
                    this.myConta_Bancaria = new BriveVan.Objetos.clsConta_Bancaria(Util.Sessao.Sessao_Atual, Util.Logon.String_Conexao);
                    // Pkey must be set before Carregar, which loads the account for that key.
                    this.myConta_Bancaria.Pkey = formEscolha.Conta_ID;
                    this.myConta_Bancaria.Carregar();
                    // Must follow AddRange, because Exibir_Conta_Corrente takes the total from the
                    // list count.
                    this.Exibir_Conta_Corrente();

                    // Runs the same duplicate and Pago_API analysis as file loads, so API entries
                    // get the same flags and grid colours.
                    this.Analisar_Extrato();
                    this.Carregar_Proximmo_Lancamento();

                    Util.Trabalho.Descansar();
                }
                catch (Exception erro)
                {
                    Util.Trabalho.Descansar();
                    Util.Erros.Processar_Erro(erro);
                    // Returns so the homologação warning never appears after a failed load.
                    return;
                }

                // Shown after Descansar so the busy indicator does not cover the message.
                if (mySo_Visualizar)
                {
                    Util.Mensagem.Exibir_Aviso("Credencial em homologação: estes lançamentos são da conta de teste do banco, não da conta escolhida. Servem só para conferir, por isso apenas Ignorar fica ativo.");
                }
            }
        }

        #endregion

        #region "Ações"

        /// <summary>
        /// If the user declines the duplicate question, the handler returns before Clear, so the
        /// panel that was open stays in place.
        /// </summary>
        private void BarButtonItem_Acao_Vincular_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!this.Confirmar_Possivelmente_Importado()) { return; }

            // Controls.Clear removes the previous action control without disposing it, so the
            // reused field instances stay valid for later entries.
            panelControl_Conteudo.Controls.Clear();

            // Zero is not > 0, so a zero-value entry is treated as Pagar here and as Débito and
            // Pagar in the other actions.
            if (this.myExtrato.Lancamentos[0].Valor > 0)
            {
                myUscImportacao_Extrato_Acao_Vincular.Tipo_Titulo = Util_Importacao_Extrato.eTipo_Titulo.Receber;
            }
            else
            {
                myUscImportacao_Extrato_Acao_Vincular.Tipo_Titulo = Util_Importacao_Extrato.eTipo_Titulo.Pagar;
            }

            // Always the head of the queue, which is also the gold row in the grid.
            myUscImportacao_Extrato_Acao_Vincular.Extrato_Lancamento = this.myExtrato.Lancamentos[0];
            myUscImportacao_Extrato_Acao_Vincular.Conta_Bancaria = this.myConta_Bancaria;

            // Called on every show because Crédito uses the same instance and calls
            // Ajustar_UI_Para_Credito instead.
            myUscImportacao_Extrato_Acao_Vincular.Ajustar_UI_Para_Vinculacao();
            // Called after the title type, the entry and the account have been assigned above.
            myUscImportacao_Extrato_Acao_Vincular.Pre_Carregar();
            panelControl_Conteudo.Controls.Add(myUscImportacao_Extrato_Acao_Vincular);
            // After Clear the added control is the only child, so index 0 is it.
            panelControl_Conteudo.Controls[0].Dock = DockStyle.Fill;
        }

        /// <summary>
        /// Uses the same control instance as Vincular. Only Ajustar_UI_Para_Credito instead of
        /// Ajustar_UI_Para_Vinculacao sets it apart.
        /// </summary>
        private void BarButtonItem_Acao_Credito_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!this.Confirmar_Possivelmente_Importado()) { return; }

            panelControl_Conteudo.Controls.Clear();

            if (this.myExtrato.Lancamentos[0].Valor > 0)
            {
                myUscImportacao_Extrato_Acao_Vincular.Tipo_Titulo = Util_Importacao_Extrato.eTipo_Titulo.Receber;
            }
            else
            {
                myUscImportacao_Extrato_Acao_Vincular.Tipo_Titulo = Util_Importacao_Extrato.eTipo_Titulo.Pagar;
            }

            myUscImportacao_Extrato_Acao_Vincular.Extrato_Lancamento = this.myExtrato.Lancamentos[0];
            myUscImportacao_Extrato_Acao_Vincular.Conta_Bancaria = this.myConta_Bancaria;

            myUscImportacao_Extrato_Acao_Vincular.Ajustar_UI_Para_Credito();
            myUscImportacao_Extrato_Acao_Vincular.Pre_Carregar();
            panelControl_Conteudo.Controls.Add(myUscImportacao_Extrato_Acao_Vincular);
            panelControl_Conteudo.Controls[0].Dock = DockStyle.Fill;
        }

        private void BarButtonItem_Acao_Transferir_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!this.Confirmar_Possivelmente_Importado()) { return; }

            panelControl_Conteudo.Controls.Clear();

            // A positive value makes this a credit transfer. Zero or negative makes it a debit.
            if (this.myExtrato.Lancamentos[0].Valor > 0)
            {
                myUscImportacao_Extrato_Acao_Transferir.Tipo_Operacao = uscImportacao_Extrato_Acao_Transferir.eTipo_Operacao.Credito;
            }
            else
            {
                myUscImportacao_Extrato_Acao_Transferir.Tipo_Operacao = uscImportacao_Extrato_Acao_Transferir.eTipo_Operacao.Debito;
            }

            myUscImportacao_Extrato_Acao_Transferir.Extrato_Lancamento = this.myExtrato.Lancamentos[0];
            myUscImportacao_Extrato_Acao_Transferir.Conta_Bancaria = this.myConta_Bancaria;

            // Unlike Vincular, no adjustment or preload call is made before adding this control.
            panelControl_Conteudo.Controls.Add(myUscImportacao_Extrato_Acao_Transferir);
            panelControl_Conteudo.Controls[0].Dock = DockStyle.Fill;
        }

        /// <summary>
        /// Opção para que se CRIE um título (receber ou pagar, conforme o sinal) já a partir
        /// do lançamento do extrato, gerando o movimento de baixa automaticamente.
        /// </summary>
        private void BarButtonItem_Acao_Criar_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!this.Confirmar_Possivelmente_Importado()) { return; }

            panelControl_Conteudo.Controls.Clear();

            // A positive value opens the Receber control. Zero or negative opens the Pagar one.
            // Each receives the current logon branch, the head entry and the account.
            if (this.myExtrato.Lancamentos[0].Valor > 0)
            {
                myUscImportacao_Extrato_Criar_Receber.Filial = Util.Logon.Filial_Atual;
                myUscImportacao_Extrato_Criar_Receber.Extrato_Lancamento = this.myExtrato.Lancamentos[0];
                myUscImportacao_Extrato_Criar_Receber.Conta_Bancaria = this.myConta_Bancaria;

                panelControl_Conteudo.Controls.Add(myUscImportacao_Extrato_Criar_Receber);
            }
            else
            {
                myUscImportacao_Extrato_Criar_Pagar.Filial = Util.Logon.Filial_Atual;
                myUscImportacao_Extrato_Criar_Pagar.Extrato_Lancamento = this.myExtrato.Lancamentos[0];
                myUscImportacao_Extrato_Criar_Pagar.Conta_Bancaria = this.myConta_Bancaria;

                panelControl_Conteudo.Controls.Add(myUscImportacao_Extrato_Criar_Pagar);
            }

            // Whichever control the branch added is now the only child, so index 0 refers to it.
            panelControl_Conteudo.Controls[0].Dock = DockStyle.Fill;
        }

        /// <summary>
        /// Ignora o lançamento atual sem fazer nada (Ignorar)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BarButtonItem_Acao_Ignorar_ItemClick(object sender, ItemClickEventArgs e)
        {
            // No duplicate confirmation here. Ignorar writes nothing, so it stays available even
            // for Pago_API and homologação entries.
            this.Carregar_Proximo_Lancamento();
        }

        /// <summary>
        /// Último escudo contra duplicata: vincular/criar/transferir um lançamento que parece já ter sido
        /// importado pede confirmação antes.
        /// Nunca bloqueia: só pergunta, porque dois pagamentos idênticos no mesmo dia são plausíveis.
        /// </summary>
        private bool Confirmar_Possivelmente_Importado()
        {
            // Reads the head entry. The callers run only from buttons that are enabled while the
            // list is non-empty.
            clsExtrato_Lancamento myLancamento = this.myExtrato.Lancamentos[0];

            // Importado and Possivelmente_Importado are set in Analisar_Extrato. Only the
            // similarity flag triggers this question.
            if (!myLancamento.Possivelmente_Importado) { return true; }

            // Date and value come from the entry itself, and the detail text comes from
            // Existe_Parecido. C2 formats the value as currency with two decimals in the current
            // culture.
            string myMensagem = string.Format("Esta conta já tem um lançamento importado em {0:dd/MM/yyyy}, no valor de {1:C2} ({2}).", myLancamento.Data_Lancamento, myLancamento.Valor, myLancamento.Possivelmente_Importado_Detalhe) + Environment.NewLine + Environment.NewLine
                + "Pode ser o mesmo lançamento, vindo de outra origem: arquivo e API numeram os documentos de formas diferentes. Se for, use Ignorar para não lançar em dobro." + Environment.NewLine + Environment.NewLine
                + "Deseja continuar mesmo assim?";

            // Only Yes continues. No, or closing the dialog, returns false, and the caller leaves
            // the panel as it was.
            return Util.Mensagem.Exibir_Pergunta_Sim_Nao_Longa(myMensagem) == DialogResult.Yes;
        }

        #endregion

        #region "Grid"

        private void GridView_Extrato_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            // Highlights the current entry. Sorting is disabled in Inicializar_Componentes, so
            // grid row 0 is always Lancamentos[0].
            if (e.RowHandle == 0)
            {
                // A new bold Font is built from the cell's current font every time a cell of the
                // head row is drawn.
                e.Appearance.Font = new Font(e.Appearance.Font.FontFamily, e.Appearance.Font.Size, FontStyle.Bold);
                e.Appearance.BackColor = Color.Gold;
            }

            // Matches on the caption, so renaming the column caption drops the colouring. Zero
            // shows red.
            if (e.Column.Caption == "Valor")
            {
                // Convert.ToDecimal reads the boxed cell value. Only strictly positive amounts are
                // drawn green.
                if (Convert.ToDecimal(e.CellValue) > 0)
                {
                    e.Appearance.ForeColor = Color.Green;
                }
                else
                {
                    e.Appearance.ForeColor = Color.Red;
                }
            }

            // These colours apply only when Importado_String yields exactly "Sim", "Pago API" or
            // "Possível".
            if (e.Column.FieldName == "Importado_String")
            {
                // This branch runs after the head-row highlight. In row 0 these colours therefore
                // replace the gold background for this one cell.
                if (e.CellValue.ToString() == "Sim")
                {
                    e.Appearance.Font = new Font(e.Appearance.Font.FontFamily, e.Appearance.Font.Size, FontStyle.Bold);
                    e.Appearance.BackColor = Color.Red;
                    e.Appearance.ForeColor = Color.White;
                }
                else if (e.CellValue.ToString() == "Pago API")
                {
                    e.Appearance.Font = new Font(e.Appearance.Font.FontFamily, e.Appearance.Font.Size, FontStyle.Bold);
                    e.Appearance.BackColor = Color.RoyalBlue;
                    e.Appearance.ForeColor = Color.White;
                }
                else if (e.CellValue.ToString() == "Possível")
                {
                    e.Appearance.Font = new Font(e.Appearance.Font.FontFamily, e.Appearance.Font.Size, FontStyle.Bold);
                    e.Appearance.BackColor = Color.DarkOrange;
                    e.Appearance.ForeColor = Color.White;
                }
            }
        }

        #endregion

        #region "Outros"

        private void Inicializar_Componentes()
        {
            #region "Grid"
            // A read-only grid with no filter row, search panel, grouping panel, footer, selection
            // boxes or row indicator. Header text wraps, but row text does not.
            BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos myParametros = new Componentes.Extensoes.ExtGridView.GridView_Atributos
            {
                Editavel = DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = false,
                Exibir_Painel_Busca = false,
                Permitir_Filtrar_Coluna = false
            };

            // Applies the attributes above to gridView_Extrato through the project's grid
            // extension.
            BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Ajustar_UI(this.gridView_Extrato, myParametros);

            // Sorting would let grid row 0 differ from Lancamentos[0], and the gold row would then
            // mark the wrong entry.
            foreach (GridColumn myColuna in this.gridView_Extrato.Columns)
            {
                myColuna.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            }

            // The form's ribbon status bar is hidden. Progress is shown in labelControl_Status
            // instead.
            this.ribbonStatusBar.Visible = false;

            #endregion

            // Still null at this point. The Criar handler assigns Conta_Bancaria again before
            // showing the control.
            myUscImportacao_Extrato_Criar_Pagar.Conta_Bancaria = myConta_Bancaria;

            // Declared outside the try so the finally block can check it. It stays null if the
            // constructor throws.
            CALTARIX.ConexaoSqlClient myConexao = null;
            try
            {
                myConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                // The lowest mofi_pkey wins when several credit types qualify. An empty result
                // leaves the field empty.
                this.myMofi_Credito = myConexao.Pegar_Campo(
                        "SELECT TOP 1 mofi_pkey FROM moviment_finance_type WHERE mofi_stat = 0 AND mofi_credito = 1 AND mofi_estorno = 0 ORDER BY mofi_pkey"
                       , string.Empty).ToString();
            }
            catch (Exception erro)
            {
                // The error is reported, but the form still opens with myMofi_Credito empty, so
                // Crédito stays disabled.
                BriveVan.Componentes.CALTARIXErro.caltarixErro myErro = new BriveVan.Componentes.CALTARIXErro.caltarixErro();
                myErro.CALTARIX_Processar_Erro(erro, this);
            }
            finally
            {
                // The connection is closed only if it was opened. A failure before opening leaves
                // nothing to close.
                if (myConexao != null && myConexao.Estado_Conexao == ConnectionState.Open)
                {
                    myConexao.Fechar();
                }
            }

            // Created here, before the constructor subscribes to its CALTARIX_Salvou event.
            myUscImportacao_Extrato_Acao_Vincular = new uscImportacao_Extrato_Acao_Vincular(this);
            // Shows the empty placeholder panel before any statement is loaded.
            this.Limpar_Painel();
            // With false the && short-circuits, so Lancamentos[0] is not read while myExtrato is
            // still null.
            this.Habilitar_Acoes(false);
        }

        private bool Carregar_Conta_Corrente()
        {
            // A fresh account object for every file load, so a failed match does not leave the
            // previous account's data in it.
            this.myConta_Bancaria = new BriveVan.Objetos.clsConta_Bancaria(Util.Sessao.Sessao_Atual, Util.Logon.String_Conexao);

            // Match by the agency/account identification read from the file. On failure the loaded
            // statement is discarded.
            if (this.myConta_Bancaria.Carregar_Por_Sequencia_Agencia_Conta(this.myExtrato.Agencia_Conta))
            {
                this.Exibir_Conta_Corrente();
                return true;
            }
            else
            {
                // The message quotes the identification read from the file, so the user can see
                // which agency and account had no match.
                Util.Mensagem.Exibir_Aviso("A conta corrente representada pela identificação [" + this.myExtrato.Agencia_Conta + "] não foi localizada.");
                // Later calls to Carregar_Proximmo_Lancamento then return at once. Neither the
                // grid nor the buttons are updated here.
                this.myExtrato = null;
                return false;
            }
        }

        private void Exibir_Conta_Corrente()
        {
            // Shows the bank code and name joined by " - ", for example "001 - Banco".
            this.textEdit_Banco.Text = this.myConta_Bancaria.Banco.Codigo + " - " + this.myConta_Bancaria.Banco.Nome;
            this.textEdit_Agencia.Text = this.myConta_Bancaria.Agencia;
            this.textEdit_Conta.Text = this.myConta_Bancaria.Numero;
            // The total is fixed here for the status counter. Only Tratar_Pagos_API resets it
            // later.
            myTotal_Lancamentos = this.myExtrato.Lancamentos.Count;

            // The body is hidden in the designer and is shown only after an account has been
            // displayed.
            this.splitContainerControl_Corpo.Visible = true;
            // Loading is blocked while a statement is open. Habilitar_Acoes(false) enables these
            // again when no entries remain.
            this.barButtonItem_Abrir.Enabled = false;
            this.barButtonItem_Buscar_Banco.Enabled = false;
            // Habilitar_Acoes re-enables Abrir and Buscar_Banco but never Outros, so after the
            // first load the other formats stay disabled.
            this.barSubItem_Outros.Enabled = false;
        }

        /// <summary>
        /// Refresh without removal: rebinds the grid to the current list. The head entry is removed
        /// only by Carregar_Proximo_Lancamento.
        /// </summary>
        private void Carregar_Proximmo_Lancamento()
        {
            // Null after an unmatched account, and then nothing is bound.
            if (myExtrato == null) { return; }

            // Rebinding the same list each time keeps the grid rows in the same order as
            // Lancamentos.
            this.gridControl_Extrato.DataSource = this.myExtrato.Lancamentos;
            // The same list instance is rebound, so the refresh is needed for the grid to see
            // RemoveAll and Remove.
            this.gridControl_Extrato.RefreshDataSource();

            if (this.myExtrato.Lancamentos.Count > 0)
            {
                // The position is derived from the grid rows: with total 10 and 7 rows, 10 - 7 + 1
                // = 4.
                this.labelControl_Status.Text = string.Format(cntLabel_Status
                                            , myTotal_Lancamentos - this.gridView_Extrato.RowCount + 1
                                            , myTotal_Lancamentos
                                            , this.gridView_Extrato.RowCount);

                // Appends the API request id to the status text. The label grows and the
                // SizeChanged handler enlarges the panel to fit.
                if (this.myExtrato.Lancamentos[0].Pago_API)
                {
                    this.labelControl_Status.Text += " Pago pela API na requisição " + this.myExtrato.Lancamentos[0].Pago_API_Requisicao + " e já baixado, só resta Ignorar.";
                }

                // TAG is filled only for entries found as already imported, so the empty panel
                // shows details only for those.
                if (!string.IsNullOrWhiteSpace(this.myExtrato.Lancamentos[0].TAG))
                {
                    this.myUscImportacao_Extrato_Acao_Vazio.Carregar(this.myExtrato.Lancamentos[0].TAG);
                }

                // Safe to call here because Count > 0, so Habilitar_Acoes can read Lancamentos[0].
                this.Habilitar_Acoes(true);
            }
            else
            {
                this.labelControl_Status.Text = "Não há mais lançamentos pendentes.";
                // False disables all actions and enables Abrir and Buscar_Banco again so the next
                // statement can be loaded.
                this.Habilitar_Acoes(false);
            }
        }

        private void Habilitar_Acoes(bool bHabilitar)
        {
            // Ignorar depends only on whether there is a head entry. Homologação results and
            // Pago_API entries therefore can still be skipped.
            this.barButtonItem_Acao_Ignorar.Enabled = bHabilitar;

            // Homologação só para conferir: vincular/transferir escrevem no banco e não cabe aqui.
            // Pago pela API só para ignorar: as outras ações reintroduziriam a duplicata que se está prevenindo.
            bool myHabilitar_Acoes = bHabilitar && !mySo_Visualizar && !this.myExtrato.Lancamentos[0].Pago_API;

            // Criar, Vincular and Transferir share one condition. For example, a head entry with
            // Pago_API true disables all three while Ignorar stays enabled.
            this.barButtonItem_Acao_Criar.Enabled = myHabilitar_Acoes;

            this.barButtonItem_Acao_Vincular.Enabled = myHabilitar_Acoes;
            this.barButtonItem_Acao_Transferir.Enabled = myHabilitar_Acoes;
            // Crédito also needs a credit movement type found at startup.
            this.barButtonItem_Acao_Credito.Enabled = myHabilitar_Acoes && !this.myMofi_Credito.IsNullOrWhiteSpace();

            // Load buttons are the inverse of the action state. They are disabled while an entry
            // is pending and enabled when the queue is empty.
            this.barButtonItem_Abrir.Enabled = !bHabilitar;
            this.barButtonItem_Buscar_Banco.Enabled = !bHabilitar;
        }

        /// <summary>
        /// Ensures the content area always shows the empty panel when no action is open.
        /// </summary>
        private void Limpar_Painel()
        {
            // Clear detaches whatever action control is open. The same controls are reused, so
            // they are not disposed.
            this.panelControl_Conteudo.Controls.Clear();
            // Hides the placeholder's details before the next entry is shown.
            // Carregar_Proximmo_Lancamento fills them again only when the head entry has a TAG.
            this.myUscImportacao_Extrato_Acao_Vazio.Esconder_Painel();
            this.panelControl_Conteudo.Controls.Add(myUscImportacao_Extrato_Acao_Vazio);
            this.panelControl_Conteudo.Controls[0].Dock = DockStyle.Fill;
        }

        /// <summary>
        /// Drops the current head entry, then shows the next one. The list must be non-empty, and
        /// every caller is a button enabled only when it is.
        /// </summary>
        private void Carregar_Proximo_Lancamento()
        {
            // Clears the panel before removal, because the open control was bound to the entry
            // being dropped.
            this.Limpar_Painel();

            // List.Remove scans from the start, so it removes index 0 itself. Any later entries
            // that compare equal stay in the list.
            myExtrato.Lancamentos.Remove(myExtrato.Lancamentos[0]);
            // Rebinds the grid and recomputes the counter. With 10 loaded and 4 rows left, it
            // shows "lançamento 7 de 10. Restam 4."
            this.Carregar_Proximmo_Lancamento();
        }

        private void Analisar_Extrato()
        {
            // One importer object and its connection serve every entry in the loop. The connection
            // is closed once, after the loop.
            BriveVan.Objetos.clsMovimento_Bancario_Importacao myMovimento_Bancario_Importacao = new BriveVan.Objetos.clsMovimento_Bancario_Importacao(Util.Sessao.Sessao_Atual, Util.Logon.String_Conexao);
            string myDetalhe;

            // Checks each entry against the stored imports for this account.
            foreach (clsExtrato_Lancamento myLancamento in this.myExtrato.Lancamentos)
            {
                //Procura no banco de dados se o lançamento já foi importado
                if (myMovimento_Bancario_Importacao.Existe(this.myConta_Bancaria, myLancamento))
                {
                    // An exact match sets Importado, which Remover_Ja_Importados uses. The
                    // similarity check is skipped for that entry.
                    myLancamento.Importado = true;
                    // The import ID, later passed to the empty panel for display.
                    myLancamento.TAG = myMovimento_Bancario_Importacao.ID;
                }
                else
                {
                    // TAG is cleared so the placeholder panel shows no import details for this
                    // entry.
                    myLancamento.Importado = false;
                    myLancamento.TAG = string.Empty;

                    // Mesma conta e mesmo dia, mesmo valor, documento diferente: arquivo e API
                    // numeram os documentos de formas diferentes.
                    myLancamento.Possivelmente_Importado = myMovimento_Bancario_Importacao.Existe_Parecido(this.myConta_Bancaria, myLancamento, out myDetalhe);
                    // The detail text is shown later in Confirmar_Possivelmente_Importado when the
                    // user picks a writing action.
                    myLancamento.Possivelmente_Importado_Detalhe = myDetalhe;
                }
            }

            // Closes the connection used by the Existe calls.
            myMovimento_Bancario_Importacao.Conexao.Fechar();
            // Released right away. Tratar_Pagos_API does not use this object.
            myMovimento_Bancario_Importacao = null;

            // Runs after the import flags are set, so an entry can carry both Importado and
            // Pago_API.
            this.Tratar_Pagos_API();
        }

        /// <summary>
        /// Marca como já baixados os lançamentos do extrato que correspondem a pagamentos feitos pela
        /// API e pergunta se eles devem continuar visíveis na lista.
        /// </summary>
        private void Tratar_Pagos_API()
        {
            // Receives the number of entries that Marcar_Pagos_API flagged as Pago_API.
            int myQtde_Pago;
            // Errors come back as a return value and are rethrown. The caller's catch then ends
            // the busy state, reports the error and skips showing entries.
            Exception myErro = Negocios.Integracao.Bancos.Conciliacao_Extrato.Marcar_Pagos_API(this.myConta_Bancaria.Pkey
                , this.myExtrato.Lancamentos, out myQtde_Pago);

            // Marcar_Pagos_API may already have flagged some entries when an error comes back. The
            // throw then stops the caller before the grid is bound.
            if (myErro != null)
            {
                throw myErro;
            }

            // When no entry was paid through the API, there is no question, and both the list and
            // the total stay as they were.
            if (myQtde_Pago == 0)
            {
                return;
            }

            // Busy state is paused around the question so it does not cover the dialog. The
            // caller's Descansar ends it afterwards.
            Util.Trabalho.Descansar();

            string myMensagem = string.Format("{0} lançamento(s) deste extrato são pagamentos feitos pela API e já baixados, e não precisam de nova ação.", myQtde_Pago) + Environment.NewLine + Environment.NewLine
                + "Deseja visualizá-los na lista? Se sim, eles aparecem com destaque e só aceitam Ignorar. Se não, saem da lista agora.";

            bool myVisualizar = Util.Mensagem.Exibir_Pergunta_Sim_Nao_Longa(myMensagem) == DialogResult.Yes;

            // Restarts the busy state that Descansar paused above, so the caller's own Descansar
            // call is still balanced.
            Util.Trabalho.Iniciar(true);

            if (!myVisualizar)
            {
                // Example: with 10 loaded, 3 of them paid through the API and the answer No, 7
                // remain, the total becomes 7 and the counter starts at "1 de 7".
                this.myExtrato.Lancamentos.RemoveAll(x => x.Pago_API);
                // The total is reset so the counter starts again from 1 over the remaining
                // entries.
                myTotal_Lancamentos = this.myExtrato.Lancamentos.Count;
            }
        }

        #endregion

        #region "Designer"

        /// <summary>
        /// Holds the EVRANOCadastro components, which are passed this container when they are
        /// created.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the container's components along with the form. The reused action controls in
        /// the panel are child controls and are disposed with it.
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
        /// Builds the layout. The body is hidden until an account is shown, and Crédito starts
        /// disabled. The grid previews the Complemento field under each row, and the Valor column's
        /// caption is what CustomDrawCell checks. The status label text is a placeholder that
        /// Carregar_Proximmo_Lancamento replaces.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmImportacao_Extrato));
            this.ribbon_Principal = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.barButtonItem_Abrir = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Buscar_Banco = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem_Outros = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItem_BB_BBT = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Itau_TXT = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Fechar = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup4 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.textEdit_Arquivo = new DevExpress.XtraEditors.TextEdit();
            this.splitContainerControl_Corpo = new DevExpress.XtraEditors.SplitContainerControl();
            this.gridControl_Extrato = new DevExpress.XtraGrid.GridControl();
            this.gridView_Extrato = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ribbonControl_Cliente = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.barButtonItem_Acao_Ignorar = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Acao_Criar = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Acao_Vincular = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Acao_Transferir = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem1 = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItem_Remover_Recebimentos = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Remover_Pagamentos = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Remover_Ja_Importados = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Remover_Pagos_API = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Acao_Credito = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPage_Principal = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup3 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup2 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.panelControl_Status = new DevExpress.XtraEditors.PanelControl();
            this.labelControl_Status = new DevExpress.XtraEditors.LabelControl();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.textEdit_Conta = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Agencia = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Banco = new DevExpress.XtraEditors.TextEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.panelControl_Conteudo = new DevExpress.XtraEditors.PanelControl();
            this.openFileDialog_Abrir = new System.Windows.Forms.OpenFileDialog();
            this.evranoCadastro_Validar_Receber = new CALTARIX.Winforms.Componentes.EVRANOCadastro(this.components);
            this.evranoCadastro_Validar_Pagar = new CALTARIX.Winforms.Componentes.EVRANOCadastro(this.components);
            this.panelControl_Arquivo = new DevExpress.XtraEditors.PanelControl();
            ((System.ComponentModel.ISupportInitialize)(this.ribbon_Principal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Arquivo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Corpo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Corpo.Panel1)).BeginInit();
            this.splitContainerControl_Corpo.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Corpo.Panel2)).BeginInit();
            this.splitContainerControl_Corpo.Panel2.SuspendLayout();
            this.splitContainerControl_Corpo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Extrato)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Extrato)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl_Cliente)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Status)).BeginInit();
            this.panelControl_Status.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Conta.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Agencia.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Banco.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Conteudo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Arquivo)).BeginInit();
            this.panelControl_Arquivo.SuspendLayout();
            this.SuspendLayout();
            // 
            // ribbon_Principal
            // 
            this.ribbon_Principal.ExpandCollapseItem.Id = 0;
            this.ribbon_Principal.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbon_Principal.ExpandCollapseItem,
            this.barButtonItem_Abrir,
            this.barButtonItem_Buscar_Banco,
            this.barSubItem_Outros,
            this.barButtonItem_BB_BBT,
            this.barButtonItem_Itau_TXT,
            this.barButtonItem_Fechar});
            this.ribbon_Principal.Location = new System.Drawing.Point(0, 0);
            this.ribbon_Principal.MaxItemId = 12;
            this.ribbon_Principal.Name = "ribbon_Principal";
            this.ribbon_Principal.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage1});
            this.ribbon_Principal.Size = new System.Drawing.Size(972, 158);
            this.ribbon_Principal.StatusBar = this.ribbonStatusBar;
            // 
            // barButtonItem_Abrir
            // 
            this.barButtonItem_Abrir.Caption = "OFX (Todos os Bancos)";
            this.barButtonItem_Abrir.Id = 1;
            this.barButtonItem_Abrir.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Abrir.ImageOptions.SvgImage")));
            this.barButtonItem_Abrir.Name = "barButtonItem_Abrir";
            // 
            // barButtonItem_Buscar_Banco
            // 
            this.barButtonItem_Buscar_Banco.Caption = "Buscar no Banco (API)";
            this.barButtonItem_Buscar_Banco.Id = 11;
            this.barButtonItem_Buscar_Banco.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Buscar_Banco.ImageOptions.SvgImage")));
            this.barButtonItem_Buscar_Banco.Name = "barButtonItem_Buscar_Banco";
            // 
            // barSubItem_Outros
            // 
            this.barSubItem_Outros.Caption = "Outros Formatos";
            this.barSubItem_Outros.Id = 7;
            this.barSubItem_Outros.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barSubItem_Outros.ImageOptions.SvgImage")));
            this.barSubItem_Outros.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_BB_BBT),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Itau_TXT)});
            this.barSubItem_Outros.Name = "barSubItem_Outros";
            // 
            // barButtonItem_BB_BBT
            // 
            this.barButtonItem_BB_BBT.Caption = "Banco do Brasil - Arquivo BBT";
            this.barButtonItem_BB_BBT.Id = 8;
            this.barButtonItem_BB_BBT.Name = "barButtonItem_BB_BBT";
            // 
            // barButtonItem_Itau_TXT
            // 
            this.barButtonItem_Itau_TXT.Caption = "Banco Itaú - Extrato TXT";
            this.barButtonItem_Itau_TXT.Id = 9;
            this.barButtonItem_Itau_TXT.Name = "barButtonItem_Itau_TXT";
            // 
            // barButtonItem_Fechar
            // 
            this.barButtonItem_Fechar.Caption = "Fechar";
            this.barButtonItem_Fechar.Id = 10;
            this.barButtonItem_Fechar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Fechar.ImageOptions.SvgImage")));
            this.barButtonItem_Fechar.Name = "barButtonItem_Fechar";
            // 
            // ribbonPage1
            // 
            this.ribbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup1,
            this.ribbonPageGroup4});
            this.ribbonPage1.Name = "ribbonPage1";
            this.ribbonPage1.Text = "Importação de Extrato";
            // 
            // ribbonPageGroup1
            // 
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem_Abrir);
            this.ribbonPageGroup1.ItemLinks.Add(this.barSubItem_Outros);
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem_Buscar_Banco);
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            this.ribbonPageGroup1.Text = "Abrir Extrato";
            // 
            // ribbonPageGroup4
            // 
            this.ribbonPageGroup4.AllowTextClipping = false;
            this.ribbonPageGroup4.ItemLinks.Add(this.barButtonItem_Fechar);
            this.ribbonPageGroup4.Name = "ribbonPageGroup4";
            this.ribbonPageGroup4.Text = "Fechar";
            // 
            // ribbonStatusBar
            // 
            this.ribbonStatusBar.Location = new System.Drawing.Point(0, 609);
            this.ribbonStatusBar.Name = "ribbonStatusBar";
            this.ribbonStatusBar.Ribbon = this.ribbon_Principal;
            this.ribbonStatusBar.Size = new System.Drawing.Size(972, 24);
            // 
            // textEdit_Arquivo
            // 
            this.textEdit_Arquivo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textEdit_Arquivo.Location = new System.Drawing.Point(5, 5);
            this.textEdit_Arquivo.Name = "textEdit_Arquivo";
            this.textEdit_Arquivo.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.textEdit_Arquivo.Properties.Appearance.Options.UseFont = true;
            this.textEdit_Arquivo.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Arquivo.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.textEdit_Arquivo.Properties.ReadOnly = true;
            this.textEdit_Arquivo.Size = new System.Drawing.Size(962, 20);
            this.textEdit_Arquivo.TabIndex = 0;
            // 
            // splitContainerControl_Corpo
            // 
            this.splitContainerControl_Corpo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl_Corpo.Location = new System.Drawing.Point(0, 188);
            this.splitContainerControl_Corpo.Name = "splitContainerControl_Corpo";
            // 
            // splitContainerControl_Corpo.Panel1
            // 
            this.splitContainerControl_Corpo.Panel1.Controls.Add(this.gridControl_Extrato);
            this.splitContainerControl_Corpo.Panel1.Controls.Add(this.ribbonControl_Cliente);
            this.splitContainerControl_Corpo.Panel1.Controls.Add(this.panelControl_Status);
            this.splitContainerControl_Corpo.Panel1.Controls.Add(this.panelControl1);
            this.splitContainerControl_Corpo.Panel1.Text = "Panel1";
            // 
            // splitContainerControl_Corpo.Panel2
            // 
            this.splitContainerControl_Corpo.Panel2.Controls.Add(this.panelControl_Conteudo);
            this.splitContainerControl_Corpo.Panel2.Text = "Panel2";
            this.splitContainerControl_Corpo.Size = new System.Drawing.Size(972, 421);
            this.splitContainerControl_Corpo.SplitterPosition = 451;
            this.splitContainerControl_Corpo.TabIndex = 3;
            this.splitContainerControl_Corpo.Text = "splitContainerControl1";
            this.splitContainerControl_Corpo.Visible = false;
            // 
            // gridControl_Extrato
            // 
            this.gridControl_Extrato.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Extrato.Location = new System.Drawing.Point(0, 193);
            this.gridControl_Extrato.MainView = this.gridView_Extrato;
            this.gridControl_Extrato.Name = "gridControl_Extrato";
            this.gridControl_Extrato.Size = new System.Drawing.Size(451, 228);
            this.gridControl_Extrato.TabIndex = 0;
            this.gridControl_Extrato.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Extrato});
            // 
            // gridView_Extrato
            // 
            this.gridView_Extrato.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn5,
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn3,
            this.gridColumn4,
            this.gridColumn6});
            this.gridView_Extrato.GridControl = this.gridControl_Extrato;
            this.gridView_Extrato.Name = "gridView_Extrato";
            this.gridView_Extrato.OptionsView.AutoCalcPreviewLineCount = true;
            this.gridView_Extrato.OptionsView.ShowPreview = true;
            this.gridView_Extrato.PreviewFieldName = "Complemento";
            // 
            // gridColumn5
            // 
            this.gridColumn5.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn5.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn5.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn5.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn5.Caption = "Importado";
            this.gridColumn5.FieldName = "Importado_String";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.OptionsColumn.FixedWidth = true;
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 0;
            this.gridColumn5.Width = 70;
            // 
            // gridColumn1
            // 
            this.gridColumn1.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn1.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn1.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn1.Caption = "Data";
            this.gridColumn1.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.gridColumn1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn1.FieldName = "Data_Lancamento";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.FixedWidth = true;
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 1;
            this.gridColumn1.Width = 85;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "Histórico";
            this.gridColumn2.FieldName = "Historico";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 2;
            this.gridColumn2.Width = 144;
            // 
            // gridColumn3
            // 
            this.gridColumn3.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn3.Caption = "Valor";
            this.gridColumn3.DisplayFormat.FormatString = "{0:C2}";
            this.gridColumn3.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn3.FieldName = "Valor";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.OptionsColumn.FixedWidth = true;
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 3;
            this.gridColumn3.Width = 100;
            // 
            // gridColumn4
            // 
            this.gridColumn4.Caption = "ID";
            this.gridColumn4.FieldNameSortGroup = "ID";
            this.gridColumn4.Name = "gridColumn4";
            // 
            // gridColumn6
            // 
            this.gridColumn6.Caption = "bamoi_id";
            this.gridColumn6.FieldName = "TAG";
            this.gridColumn6.Name = "gridColumn6";
            // 
            // ribbonControl_Cliente
            // 
            this.ribbonControl_Cliente.AllowMinimizeRibbon = false;
            this.ribbonControl_Cliente.DrawGroupCaptions = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Cliente.DrawGroupsBorderMode = DevExpress.Utils.DefaultBoolean.True;
            this.ribbonControl_Cliente.ExpandCollapseItem.Id = 0;
            this.ribbonControl_Cliente.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControl_Cliente.ExpandCollapseItem,
            this.barButtonItem_Acao_Ignorar,
            this.barButtonItem_Acao_Criar,
            this.barButtonItem_Acao_Vincular,
            this.barButtonItem_Acao_Transferir,
            this.barSubItem1,
            this.barButtonItem_Remover_Recebimentos,
            this.barButtonItem_Remover_Pagamentos,
            this.barButtonItem_Remover_Ja_Importados,
            this.barButtonItem_Remover_Pagos_API,
            this.barButtonItem_Acao_Credito});
            this.ribbonControl_Cliente.Location = new System.Drawing.Point(0, 84);
            this.ribbonControl_Cliente.MaxItemId = 12;
            this.ribbonControl_Cliente.Name = "ribbonControl_Cliente";
            this.ribbonControl_Cliente.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage_Principal});
            this.ribbonControl_Cliente.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Cliente.ShowDisplayOptionsMenuButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Cliente.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Cliente.ShowMoreCommandsButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Cliente.ShowPageHeadersInFormCaption = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Cliente.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.Show;
            this.ribbonControl_Cliente.ShowQatLocationSelector = false;
            this.ribbonControl_Cliente.ShowToolbarCustomizeItem = false;
            this.ribbonControl_Cliente.Size = new System.Drawing.Size(451, 109);
            this.ribbonControl_Cliente.Toolbar.ShowCustomizeItem = false;
            this.ribbonControl_Cliente.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
            // 
            // barButtonItem_Acao_Ignorar
            // 
            this.barButtonItem_Acao_Ignorar.Caption = "Ignorar\r\nLançamento";
            this.barButtonItem_Acao_Ignorar.Id = 1;
            this.barButtonItem_Acao_Ignorar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Acao_Ignorar.ImageOptions.SvgImage")));
            this.barButtonItem_Acao_Ignorar.Name = "barButtonItem_Acao_Ignorar";
            // 
            // barButtonItem_Acao_Criar
            // 
            this.barButtonItem_Acao_Criar.Caption = "Criar Título e Baixar";
            this.barButtonItem_Acao_Criar.Id = 2;
            this.barButtonItem_Acao_Criar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Acao_Criar.ImageOptions.SvgImage")));
            this.barButtonItem_Acao_Criar.Name = "barButtonItem_Acao_Criar";
            // 
            // barButtonItem_Acao_Vincular
            // 
            this.barButtonItem_Acao_Vincular.Caption = "Vincular Existente";
            this.barButtonItem_Acao_Vincular.Id = 3;
            this.barButtonItem_Acao_Vincular.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Acao_Vincular.ImageOptions.SvgImage")));
            this.barButtonItem_Acao_Vincular.Name = "barButtonItem_Acao_Vincular";
            // 
            // barButtonItem_Acao_Transferir
            // 
            this.barButtonItem_Acao_Transferir.Caption = "Transferir Entre Contas";
            this.barButtonItem_Acao_Transferir.Id = 4;
            this.barButtonItem_Acao_Transferir.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Acao_Transferir.ImageOptions.SvgImage")));
            this.barButtonItem_Acao_Transferir.Name = "barButtonItem_Acao_Transferir";
            // 
            // barSubItem1
            // 
            this.barSubItem1.Caption = "Mais Opções";
            this.barSubItem1.Id = 6;
            this.barSubItem1.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barSubItem1.ImageOptions.SvgImage")));
            this.barSubItem1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Remover_Recebimentos),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Remover_Pagamentos),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Remover_Ja_Importados),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Remover_Pagos_API)});
            this.barSubItem1.Name = "barSubItem1";
            // 
            // barButtonItem_Remover_Recebimentos
            // 
            this.barButtonItem_Remover_Recebimentos.Caption = "Ignorar todos os registros de Recebimento (Entradas)";
            this.barButtonItem_Remover_Recebimentos.Id = 7;
            this.barButtonItem_Remover_Recebimentos.Name = "barButtonItem_Remover_Recebimentos";
            // 
            // barButtonItem_Remover_Pagamentos
            // 
            this.barButtonItem_Remover_Pagamentos.Caption = "Ignorar todos os registros de Pagamento (Saídas)";
            this.barButtonItem_Remover_Pagamentos.Id = 8;
            this.barButtonItem_Remover_Pagamentos.Name = "barButtonItem_Remover_Pagamentos";
            // 
            // barButtonItem_Remover_Ja_Importados
            // 
            this.barButtonItem_Remover_Ja_Importados.Caption = "Ignorar todos os registros já marcados como importados";
            this.barButtonItem_Remover_Ja_Importados.Id = 9;
            this.barButtonItem_Remover_Ja_Importados.Name = "barButtonItem_Remover_Ja_Importados";
            // 
            // barButtonItem_Remover_Pagos_API
            // 
            this.barButtonItem_Remover_Pagos_API.Caption = "Ignorar todos os registros já conciliados via API";
            this.barButtonItem_Remover_Pagos_API.Id = 11;
            this.barButtonItem_Remover_Pagos_API.Name = "barButtonItem_Remover_Pagos_API";
            // 
            // barButtonItem_Acao_Credito
            // 
            this.barButtonItem_Acao_Credito.Caption = "Concessão de Crédito";
            this.barButtonItem_Acao_Credito.Enabled = false;
            this.barButtonItem_Acao_Credito.Id = 10;
            this.barButtonItem_Acao_Credito.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Acao_Credito.ImageOptions.SvgImage")));
            this.barButtonItem_Acao_Credito.Name = "barButtonItem_Acao_Credito";
            // 
            // ribbonPage_Principal
            // 
            this.ribbonPage_Principal.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup3,
            this.ribbonPageGroup2});
            this.ribbonPage_Principal.Name = "ribbonPage_Principal";
            this.ribbonPage_Principal.Text = "Principal";
            // 
            // ribbonPageGroup3
            // 
            this.ribbonPageGroup3.ItemLinks.Add(this.barButtonItem_Acao_Ignorar);
            this.ribbonPageGroup3.ItemLinks.Add(this.barButtonItem_Acao_Criar);
            this.ribbonPageGroup3.ItemLinks.Add(this.barButtonItem_Acao_Vincular);
            this.ribbonPageGroup3.ItemLinks.Add(this.barButtonItem_Acao_Transferir);
            this.ribbonPageGroup3.ItemLinks.Add(this.barButtonItem_Acao_Credito);
            this.ribbonPageGroup3.Name = "ribbonPageGroup3";
            this.ribbonPageGroup3.Text = "ribbonPageGroup3";
            // 
            // ribbonPageGroup2
            // 
            this.ribbonPageGroup2.ItemLinks.Add(this.barSubItem1);
            this.ribbonPageGroup2.Name = "ribbonPageGroup2";
            this.ribbonPageGroup2.Text = "ribbonPageGroup2";
            // 
            // panelControl_Status
            // 
            this.panelControl_Status.Controls.Add(this.labelControl_Status);
            this.panelControl_Status.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl_Status.Location = new System.Drawing.Point(0, 59);
            this.panelControl_Status.Name = "panelControl_Status";
            this.panelControl_Status.Size = new System.Drawing.Size(451, 25);
            this.panelControl_Status.TabIndex = 2;
            // 
            // labelControl_Status
            // 
            this.labelControl_Status.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControl_Status.Appearance.Options.UseFont = true;
            this.labelControl_Status.Appearance.Options.UseTextOptions = true;
            this.labelControl_Status.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControl_Status.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelControl_Status.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl_Status.Location = new System.Drawing.Point(5, 6);
            this.labelControl_Status.Name = "labelControl_Status";
            this.labelControl_Status.Size = new System.Drawing.Size(441, 13);
            this.labelControl_Status.TabIndex = 0;
            this.labelControl_Status.Text = "Processando lançamento {0} de {1}. Restam {2} registros.";
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.textEdit_Conta);
            this.panelControl1.Controls.Add(this.textEdit_Agencia);
            this.panelControl1.Controls.Add(this.textEdit_Banco);
            this.panelControl1.Controls.Add(this.labelControl3);
            this.panelControl1.Controls.Add(this.labelControl2);
            this.panelControl1.Controls.Add(this.labelControl1);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(451, 59);
            this.panelControl1.TabIndex = 1;
            // 
            // textEdit_Conta
            // 
            this.textEdit_Conta.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.textEdit_Conta.Location = new System.Drawing.Point(318, 32);
            this.textEdit_Conta.Name = "textEdit_Conta";
            this.textEdit_Conta.Properties.ReadOnly = true;
            this.textEdit_Conta.Size = new System.Drawing.Size(126, 20);
            this.textEdit_Conta.TabIndex = 2;
            // 
            // textEdit_Agencia
            // 
            this.textEdit_Agencia.Location = new System.Drawing.Point(66, 32);
            this.textEdit_Agencia.Name = "textEdit_Agencia";
            this.textEdit_Agencia.Properties.ReadOnly = true;
            this.textEdit_Agencia.Size = new System.Drawing.Size(92, 20);
            this.textEdit_Agencia.TabIndex = 2;
            // 
            // textEdit_Banco
            // 
            this.textEdit_Banco.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textEdit_Banco.Location = new System.Drawing.Point(66, 8);
            this.textEdit_Banco.Name = "textEdit_Banco";
            this.textEdit_Banco.Properties.ReadOnly = true;
            this.textEdit_Banco.Size = new System.Drawing.Size(378, 20);
            this.textEdit_Banco.TabIndex = 2;
            // 
            // labelControl3
            // 
            this.labelControl3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelControl3.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControl3.Appearance.Options.UseFont = true;
            this.labelControl3.Location = new System.Drawing.Point(223, 35);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(89, 13);
            this.labelControl3.TabIndex = 1;
            this.labelControl3.Text = "Conta Corrente:";
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControl2.Appearance.Options.UseFont = true;
            this.labelControl2.Location = new System.Drawing.Point(11, 35);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(48, 13);
            this.labelControl2.TabIndex = 1;
            this.labelControl2.Text = "Agência:";
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Location = new System.Drawing.Point(11, 11);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(37, 13);
            this.labelControl1.TabIndex = 1;
            this.labelControl1.Text = "Banco:";
            // 
            // panelControl_Conteudo
            // 
            this.panelControl_Conteudo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl_Conteudo.Location = new System.Drawing.Point(0, 0);
            this.panelControl_Conteudo.Name = "panelControl_Conteudo";
            this.panelControl_Conteudo.Size = new System.Drawing.Size(511, 421);
            this.panelControl_Conteudo.TabIndex = 3;
            // 
            // evranoCadastro_Validar_Receber
            // 
            this.evranoCadastro_Validar_Receber.Chave = "";
            this.evranoCadastro_Validar_Receber.Estado_Cadastro = CALTARIX.Winforms.Componentes.EVRANOCadastro.eStatus_Cadastro.Descarregado;
            // 
            // evranoCadastro_Validar_Pagar
            // 
            this.evranoCadastro_Validar_Pagar.Chave = "";
            this.evranoCadastro_Validar_Pagar.Estado_Cadastro = CALTARIX.Winforms.Componentes.EVRANOCadastro.eStatus_Cadastro.Descarregado;
            // 
            // panelControl_Arquivo
            // 
            this.panelControl_Arquivo.Controls.Add(this.textEdit_Arquivo);
            this.panelControl_Arquivo.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl_Arquivo.Location = new System.Drawing.Point(0, 158);
            this.panelControl_Arquivo.Name = "panelControl_Arquivo";
            this.panelControl_Arquivo.Size = new System.Drawing.Size(972, 30);
            this.panelControl_Arquivo.TabIndex = 3;
            // 
            // frmImportacao_Extrato
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(972, 633);
            this.Controls.Add(this.splitContainerControl_Corpo);
            this.Controls.Add(this.panelControl_Arquivo);
            this.Controls.Add(this.ribbon_Principal);
            this.Controls.Add(this.ribbonStatusBar);
            this.Name = "frmImportacao_Extrato";
            this.Ribbon = this.ribbon_Principal;
            this.StatusBar = this.ribbonStatusBar;
            this.Text = "Importação de Extrato Bancário";
            ((System.ComponentModel.ISupportInitialize)(this.ribbon_Principal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Arquivo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Corpo.Panel1)).EndInit();
            this.splitContainerControl_Corpo.Panel1.ResumeLayout(false);
            this.splitContainerControl_Corpo.Panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Corpo.Panel2)).EndInit();
            this.splitContainerControl_Corpo.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Corpo)).EndInit();
            this.splitContainerControl_Corpo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Extrato)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Extrato)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl_Cliente)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Status)).EndInit();
            this.panelControl_Status.ResumeLayout(false);
            this.panelControl_Status.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Conta.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Agencia.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Banco.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Conteudo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Arquivo)).EndInit();
            this.panelControl_Arquivo.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraBars.Ribbon.RibbonControl ribbon_Principal;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
        private DevExpress.XtraEditors.TextEdit textEdit_Arquivo;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl_Corpo;
        private DevExpress.XtraGrid.GridControl gridControl_Extrato;
        /// <summary>
        /// Columns in display order: Importado_String, Data_Lancamento, Historico and Valor. The ID
        /// and TAG columns are not marked visible.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Extrato;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraEditors.PanelControl panelControl_Status;
        /// <summary>
        /// Wraps its text and sizes itself vertically, so long status texts change its height.
        /// </summary>
        private DevExpress.XtraEditors.LabelControl labelControl_Status;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.TextEdit textEdit_Conta;
        private DevExpress.XtraEditors.TextEdit textEdit_Agencia;
        private DevExpress.XtraEditors.TextEdit textEdit_Banco;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Abrir;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Buscar_Banco;
        private System.Windows.Forms.OpenFileDialog openFileDialog_Abrir;
        private CALTARIX.Winforms.Componentes.EVRANOCadastro evranoCadastro_Validar_Receber;
        private CALTARIX.Winforms.Componentes.EVRANOCadastro evranoCadastro_Validar_Pagar;
        /// <summary>
        /// Holds exactly one docked child at a time: either the placeholder or the action control
        /// that is open.
        /// </summary>
        private DevExpress.XtraEditors.PanelControl panelControl_Conteudo;
        private DevExpress.XtraEditors.PanelControl panelControl_Arquivo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        /// <summary>
        /// Bound to TAG, which Analisar_Extrato sets to the import ID for already imported entries.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        /// <summary>
        /// Submenu for the BB BBT and Itaú formats. Exibir_Conta_Corrente disables it, and no other
        /// code enables it again.
        /// </summary>
        private DevExpress.XtraBars.BarSubItem barSubItem_Outros;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_BB_BBT;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Itau_TXT;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl_Cliente;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Acao_Ignorar;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Acao_Criar;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage_Principal;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup3;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Fechar;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup4;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Acao_Vincular;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Acao_Transferir;
        /// <summary>
        /// Submenu for the four bulk-removal buttons. Habilitar_Acoes never disables them, so each
        /// handler checks myExtrato for null itself.
        /// </summary>
        private DevExpress.XtraBars.BarSubItem barSubItem1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup2;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Remover_Recebimentos;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Remover_Pagamentos;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Remover_Ja_Importados;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Remover_Pagos_API;
        /// <summary>
        /// Disabled in the designer. Habilitar_Acoes enables it only when the other writing actions
        /// are enabled and a credit movement type was found.
        /// </summary>
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Acao_Credito;

        #endregion
    }
}
