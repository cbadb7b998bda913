/*
 * Shows a reminder panel: a grouped grid of the employee's open reminders, with buttons to snooze,
 * dismiss or open the follow-up behind a reminder. The host calls Configurar once, then
 * Marcar_Desatualizado and Receber_Dados at any time, and Abrir when the panel is shown. Abrir
 * either shows buffered data or starts Carregar, which queries on a worker thread and passes the
 * result to Exibir on the UI thread. Signatures (the int? values) tag each request and each result
 * so that stale data is spotted and reloaded. Snoozing and dismissing run stored procedures in the
 * background through Executar_Acao, then raise CALTARIX_Lembretes_Alterados.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

using BriveVan.Componentes.Extensoes;
using BriveVan.CRM.FollowUp;
using BriveVan.Objetos;

namespace BriveVan.CRM.Lembretes
{
    /// <summary>
    /// Staleness is tracked by comparing three signatures: the one requested (myAssinatura_Pedida),
    /// the one on screen (Assinatura_Carregada) and the one in the buffer
    /// (myAssinatura_Dados_Prontos). The panel never loads itself after an action; it only raises
    /// events, and the owner decides when to mark it stale or reload.
    /// </summary>
    public class uscCRM_Lembretes_Painel : DevExpress.XtraEditors.XtraUserControl
    {
        #region "Propriedades Públicas"
        /// <summary>Disparado quando o usuário pede para fechar o painel</summary>
        public event EventHandler CALTARIX_Fechar_Solicitado;

        /// <summary>Disparado depois que o usuário executa alguma ação nos itens (adiar, descartar ou detalhar)</summary>
        public event EventHandler CALTARIX_Lembretes_Alterados;

        /// <summary>Assinatura dos dados exibidos no grid</summary>
        public int? Assinatura_Carregada { get; private set; } = null;

        /// <summary>Indica se o painel precisa ser recarregado</summary>
        public bool Desatualizado { get { return this.myNunca_Carregado || Assinatura_Carregada != myAssinatura_Pedida; } }
        #endregion "Propriedades Públicas"

        #region "Variáveis Privadas"
        /// <summary>
        /// Employee key and connection string. Each load and each action copies them when it
        /// starts, so a later Configurar call does not change work that is already running.
        /// </summary>
        private string myFuncionario_ID = string.Empty;
        private string myString_Conexao = string.Empty;
        /// <summary>
        /// Set on the first Configurar call. Until then Abrir and Carregar do nothing, and later
        /// Configurar calls skip building the widgets.
        /// </summary>
        private bool myConfigurado;
        /// <summary>
        /// True while a Carregar query is running. A second Carregar call made in the meantime only
        /// sets myRecarregar_Ao_Terminar instead of starting a parallel query.
        /// </summary>
        private bool myCarregando;
        /// <summary>
        /// Asks for one more load when the running query finishes. Several requests made while
        /// loading collapse into a single reload that uses the latest requested signature.
        /// </summary>
        private bool myRecarregar_Ao_Terminar;
        /// <summary>
        /// True while a snooze or dismiss write runs. It disables the action buttons and blocks
        /// Detalhar and a second Executar_Acao.
        /// </summary>
        private bool myExecutando_Acao;

        // Controle de reexibição
        private bool myNunca_Carregado = true;
        /// <summary>
        /// Signature the owner most recently asked for. Together with myNunca_Carregado it drives
        /// Desatualizado. For example: shown 7, requested 7 → up to date; after
        /// Marcar_Desatualizado(8) → stale.
        /// </summary>
        private int? myAssinatura_Pedida = null;

        // Buffer com dados ja carregados (em background) aguardando serem exibidos no grid
        private DataTable myDados_Prontos;
        /// <summary>
        /// Signature that came with myDados_Prontos. Abrir uses the buffer only when this equals
        /// the requested signature, and Exibir clears both fields.
        /// </summary>
        private int? myAssinatura_Dados_Prontos = null;
        #endregion "Variáveis Privadas"

        #region "Construtores"
        /// <summary>Construtor padrão</summary>
        public uscCRM_Lembretes_Painel()
        {
            // Must run before the event wiring below, because the handlers are attached to
            // controls created here.
            this.InitializeComponent();

            // Refresh reloads with the current requested signature. The returned Task is not
            // awaited, because Carregar reports its own errors through Processar_Erro.
            this.simpleButton_Atualizar.Click += (s, e) => this.Carregar(myAssinatura_Pedida);
            this.simpleButton_Fechar.Click += (s, e) => CALTARIX_Fechar_Solicitado?.Invoke(this, EventArgs.Empty);

            // Adiar and Descartar are async. The click lambdas start them without awaiting, and
            // both route failures through Executar_Acao.
            this.simpleButton_Adiar.Click += (s, e) => this.Adiar();
            this.simpleButton_Descartar.Click += (s, e) => this.Descartar();
            this.simpleButton_Detalhar.Click += (s, e) => this.Detalhar();

            // Focus and checkbox selection both change which buttons make sense, so both events
            // re-evaluate them.
            this.gridView_Lembretes.FocusedRowChanged += (s, e) => this.Gerenciar_Botoes();
            this.gridView_Lembretes.SelectionChanged += (s, e) => this.Gerenciar_Botoes();
            // Only data rows open details; group rows are ignored. BeginInvoke posts Detalhar so
            // that its modal dialog opens after the grid's double-click handling returns.
            this.gridView_Lembretes.DoubleClick += (s, e) => { if (this.gridView_Lembretes.IsDataRow(this.gridView_Lembretes.FocusedRowHandle)) this.gridControl_Lembretes.BeginInvoke((Action)this.Detalhar); };
        }
        #endregion "Construtores"

        #region "Funções Públicas"
        /// <summary>Configura o usuário e a conexão. Pode ser chamado mais de uma vez (ex: login com outro usuario)</summary>
        public void Configurar(string sFuncionario_ID, string sString_Conexao)
        {
            // Credentials are replaced on every call, even when the widget setup below is skipped.
            this.myFuncionario_ID = sFuncionario_ID;
            this.myString_Conexao = sString_Conexao;

            // Widgets só são configurados uma vez
            if (myConfigurado) return;
            myConfigurado = true;

            // Tooltips, snooze options and grid look are set up only once. Repeating them would
            // add duplicate items to the combo box.
            this.simpleButton_Atualizar.CALTARIX_Criar_SuperToolTip(Idiomas.Mensagens_Telas.uscCRM_Lembretes_Painel__Dica_Atualizar_Titulo, null, Idiomas.Mensagens_Telas.uscCRM_Lembretes_Painel__Dica_Atualizar);
            this.simpleButton_Fechar.CALTARIX_Criar_SuperToolTip(Idiomas.Mensagens_Telas.uscCRM_Lembretes_Painel__Dica_Fechar_Titulo, null, Idiomas.Mensagens_Telas.uscCRM_Lembretes_Painel__Dica_Fechar);
            this.simpleButton_Adiar.CALTARIX_Criar_SuperToolTip(Idiomas.Mensagens_Telas.uscCRM_Lembretes_Painel__Dica_Adiar_Titulo, null, Idiomas.Mensagens_Telas.uscCRM_Lembretes_Painel__Dica_Adiar);
            this.simpleButton_Descartar.CALTARIX_Criar_SuperToolTip(Idiomas.Mensagens_Telas.uscCRM_Lembretes_Painel__Dica_Descartar_Titulo, null, Idiomas.Mensagens_Telas.uscCRM_Lembretes_Painel__Dica_Descartar);
            this.simpleButton_Detalhar.CALTARIX_Criar_SuperToolTip(Idiomas.Mensagens_Telas.uscCRM_Lembretes_Painel__Dica_Detalhar_Titulo, null, Idiomas.Mensagens_Telas.uscCRM_Lembretes_Painel__Dica_Detalhar);

            // Each item key is a number of minutes. Adiar converts the key with Convert.ToInt32
            // and sends it as @Minutos. For example, "90" → 90 minutes, "1440" → one day, "43200"
            // → 30 days.
            this.comboBoxEdit_Adiar.CALTARIX_Adicionar_Item("5", Idiomas.Mensagens_Telas.uscCRM_Lembretes_Painel__Adiar_5_Minutos);
            this.comboBoxEdit_Adiar.CALTARIX_Adicionar_Item("10", Idiomas.Mensagens_Telas.uscCRM_Lembretes_Painel__Adiar_10_Minutos);
            this.comboBoxEdit_Adiar.CALTARIX_Adicionar_Item("15", Idiomas.Mensagens_Telas.uscCRM_Lembretes_Painel__Adiar_15_Minutos);
            this.comboBoxEdit_Adiar.CALTARIX_Adicionar_Item("30", Idiomas.Mensagens_Telas.uscCRM_Lembretes_Painel__Adiar_30_Minutos);
            this.comboBoxEdit_Adiar.CALTARIX_Adicionar_Item("60", Idiomas.Mensagens_Telas.uscCRM_Lembretes_Painel__Adiar_1_Hora);
            this.comboBoxEdit_Adiar.CALTARIX_Adicionar_Item("90", Idiomas.Mensagens_Telas.uscCRM_Lembretes_Painel__Adiar_1_5_Horas);
            this.comboBoxEdit_Adiar.CALTARIX_Adicionar_Item("120", Idiomas.Mensagens_Telas.uscCRM_Lembretes_Painel__Adiar_2_Horas);
            this.comboBoxEdit_Adiar.CALTARIX_Adicionar_Item("180", Idiomas.Mensagens_Telas.uscCRM_Lembretes_Painel__Adiar_3_Horas);
            this.comboBoxEdit_Adiar.CALTARIX_Adicionar_Item("240", Idiomas.Mensagens_Telas.uscCRM_Lembretes_Painel__Adiar_4_Horas);
            this.comboBoxEdit_Adiar.CALTARIX_Adicionar_Item("300", Idiomas.Mensagens_Telas.uscCRM_Lembretes_Painel__Adiar_5_Horas);
            this.comboBoxEdit_Adiar.CALTARIX_Adicionar_Item("360", Idiomas.Mensagens_Telas.uscCRM_Lembretes_Painel__Adiar_6_Horas);
            this.comboBoxEdit_Adiar.CALTARIX_Adicionar_Item("420", Idiomas.Mensagens_Telas.uscCRM_Lembretes_Painel__Adiar_7_Horas);
            this.comboBoxEdit_Adiar.CALTARIX_Adicionar_Item("480", Idiomas.Mensagens_Telas.uscCRM_Lembretes_Painel__Adiar_8_Horas);
            this.comboBoxEdit_Adiar.CALTARIX_Adicionar_Item("540", Idiomas.Mensagens_Telas.uscCRM_Lembretes_Painel__Adiar_9_Horas);
            this.comboBoxEdit_Adiar.CALTARIX_Adicionar_Item("600", Idiomas.Mensagens_Telas.uscCRM_Lembretes_Painel__Adiar_10_Horas);
            this.comboBoxEdit_Adiar.CALTARIX_Adicionar_Item("660", Idiomas.Mensagens_Telas.uscCRM_Lembretes_Painel__Adiar_11_Horas);
            this.comboBoxEdit_Adiar.CALTARIX_Adicionar_Item("720", Idiomas.Mensagens_Telas.uscCRM_Lembretes_Painel__Adiar_Meio_Dia);
            this.comboBoxEdit_Adiar.CALTARIX_Adicionar_Item("1080", Idiomas.Mensagens_Telas.uscCRM_Lembretes_Painel__Adiar_18_Horas);
            this.comboBoxEdit_Adiar.CALTARIX_Adicionar_Item("1440", Idiomas.Mensagens_Telas.uscCRM_Lembretes_Painel__Adiar_1_Dia);
            this.comboBoxEdit_Adiar.CALTARIX_Adicionar_Item("2880", Idiomas.Mensagens_Telas.uscCRM_Lembretes_Painel__Adiar_2_Dias);
            this.comboBoxEdit_Adiar.CALTARIX_Adicionar_Item("4320", Idiomas.Mensagens_Telas.uscCRM_Lembretes_Painel__Adiar_3_Dias);
            this.comboBoxEdit_Adiar.CALTARIX_Adicionar_Item("5760", Idiomas.Mensagens_Telas.uscCRM_Lembretes_Painel__Adiar_4_Dias);
            this.comboBoxEdit_Adiar.CALTARIX_Adicionar_Item("10080", Idiomas.Mensagens_Telas.uscCRM_Lembretes_Painel__Adiar_1_Semana);
            this.comboBoxEdit_Adiar.CALTARIX_Adicionar_Item("20160", Idiomas.Mensagens_Telas.uscCRM_Lembretes_Painel__Adiar_2_Semanas);
            this.comboBoxEdit_Adiar.CALTARIX_Adicionar_Item("43200", Idiomas.Mensagens_Telas.uscCRM_Lembretes_Painel__Adiar_1_Mes);
            // Preselects the first option (5 minutes), so Adiar's SelectedIndex check passes
            // unless the user clears the choice.
            this.comboBoxEdit_Adiar.SelectedIndex = 0;

            BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos objAttr = new BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos();
            objAttr.Editavel = DefaultBoolean.False;
            objAttr.Quebrar_Linha_Header = DefaultBoolean.False;
            objAttr.Quebrar_Linha_Row = false;
            objAttr.Exibir_Auto_Filtro = DefaultBoolean.False;
            objAttr.Exibir_Indicador_Registro = DefaultBoolean.False;
            objAttr.Exibir_Linhas_Horizontais = DefaultBoolean.True;
            objAttr.Exibir_Linhas_Verticais = DefaultBoolean.False;
            objAttr.Exibir_Linhas_Zebradas = DefaultBoolean.False;
            objAttr.Exibir_Rodape = DefaultBoolean.False;
            objAttr.Exibir_Painel_Agrupamento = DefaultBoolean.False;
            objAttr.Exibir_Checkbox_Selecao = true;
            objAttr.Exibir_Foco_Na_Selecao = true;
            objAttr.Exibir_Painel_Busca = false;
            objAttr.Permitir_Filtrar_Coluna = true;
            // Applies the look attributes set above. The checkbox column set here is what
            // Pegar_Alvos reads when several reminders are targeted.
            BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Ajustar_UI(gridView_Lembretes, objAttr);

            // Starts with the empty-count text and disabled buttons until the first Exibir.
            this.Atualizar_Resumo(0);
            this.Gerenciar_Botoes();
        }

        /// <summary>Marca como desatualizado (pode ser chamado pelo ativador em qualquer thread)</summary>
        public void Marcar_Desatualizado(int? iAssinatura)
        {
            // Only records the signature and touches no control. Desatualizado turns true when it
            // differs from the signature on screen, and the next Abrir reloads.
            this.myAssinatura_Pedida = iAssinatura;
        }

        /// <summary>Recebe os dados ja busacados em background (ex: durante o login). Thread-safe: nao mexe em nenhum controle, nao usa this.BeginInvoke. Os dados so sao exibidos quando o painel abrir, na UI thread.</summary>
        public void Receber_Dados(DataTable dtLembretes, int? iAssinatura)
        {
            // Em vez de exibir diretamente, joga num buffer, pois no momento que esse thread receber os itens do grid, a janela do grid pode estar fechada, lançando um exceção ao tentar atualizar o grid
            myDados_Prontos = dtLembretes;
            // The table and its signature are kept as a pair. Abrir shows the table only if the
            // signature still matches the request at that moment; otherwise it queries again.
            myAssinatura_Dados_Prontos = iAssinatura;
        }

        /// <summary>Abre o painel, exibindo os dados prontos ou recarregando se estiver desatualizado</summary>
        public void Abrir()
        {
            // If the panel is not configured, or the shown data already matches the request,
            // opening again keeps the grid as it is.
            if (!myConfigurado || !this.Desatualizado) return;

            // Começa mostrando os dados ja buscados, se forem da assinatura pedida
            if (myDados_Prontos != null && myAssinatura_Dados_Prontos == myAssinatura_Pedida)
            {
                // Shows the buffered table without a query. Exibir then clears the buffer, so a
                // second Abrir with the same signature finds nothing to show and returns early.
                this.Exibir(myDados_Prontos, myAssinatura_Dados_Prontos);
            }
            else
            {
                // Sem dados prontos para a assinatura pedida, busca no banco
                Carregar(myAssinatura_Pedida);
            }
        }
        #endregion "Funções Públicas"

        #region "Carregamento / Exibição"
        /// <summary>Exbie os lembretes no grid (executado na UI thread). Preserva o item focado (pelo ID do lembrete) a cada refresh</summary>
        public void Exibir(DataTable dtLembretes, int? iAssinatura)
        {
            // Carregar can finish after the control is gone, so binding to a disposed grid is
            // avoided.
            if (this.IsDisposed) return;

            // Guarda o item focado antes do Bind
            string sCrma_Pkey_Selecionado = this.Pegar_Focado();

            // Groups the data swap into one update. The finally block makes sure EndDataUpdate
            // runs even if setting DataSource throws.
            gridView_Lembretes.BeginDataUpdate();
            try
            {
                gridControl_Lembretes.DataSource = dtLembretes;
            }
            finally
            {
                gridView_Lembretes.EndDataUpdate();
            }

            // Groups are reopened after each rebind, so every reminder under every category is
            // visible.
            gridView_Lembretes.ExpandAllGroups();

            // Volta o cursor pro item que estava focado, se ele ainda estiver no grid
            this.Focar(sCrma_Pkey_Selecionado);

            // The count is taken from the table rows, not from the grid, so it ignores any column
            // filter the user has applied.
            this.Atualizar_Resumo(dtLembretes.Rows.Count);

            // Records which request this data answers; Desatualizado compares against it from now
            // on.
            this.Assinatura_Carregada = iAssinatura;
            this.myNunca_Carregado = false;

            // Consome o buffer (ja foi exibido)
            this.myDados_Prontos = null;
            // The buffer is dropped even when this data came from Carregar, because the fresh
            // query replaces anything still buffered.
            this.myAssinatura_Dados_Prontos = null;

            // The focused row may have changed or disappeared with the new data, so the buttons
            // are re-evaluated.
            this.Gerenciar_Botoes();
        }

        /// <summary>Carrega os itens que estão em aberto em background</summary>
        public async Task Carregar(int? iAssinatura)
        {
            // Before Configurar there is no employee or connection to query with.
            if (!myConfigurado) return;

            // Stored before the in-progress check, so a request that is only queued still updates
            // the signature the later reload will use.
            myAssinatura_Pedida = iAssinatura;

            // Se o carregamento estiver em progresso, pede pra recarregar depois que a query terminar
            if (myCarregando)
            {
                // Coalesces: for example, a call with signature 5 while 4 is loading only sets
                // this flag; the finally block then reloads with 5.
                myRecarregar_Ao_Terminar = true;
                return;
            }

            this.myCarregando = true;
            this.myRecarregar_Ao_Terminar = false;

            // Copies taken on the UI thread for the worker lambda, so the query uses the values
            // from the start of the load.
            string sFuncionario_ID = this.myFuncionario_ID;
            string sString_Conexao = this.myString_Conexao;
            // Captures the signature this query answers; myAssinatura_Pedida may change before the
            // await resumes.
            int? iAssinatura_Carregando = myAssinatura_Pedida;

            // The loading overlay stays up until the finally block, including when the query
            // throws.
            gridView_Lembretes.ShowLoadingPanel();

            try
            {
                // Fazendo a busca dos dados em background pra não travar a UI
                DataTable dtLembretes = await Task.Run(() => Consultar(sFuncionario_ID, sString_Conexao, null));

                // A result read for an older signature is not shown over data already current.
                if (!this.IsDisposed && (this.Desatualizado || iAssinatura_Carregando == myAssinatura_Pedida))
                    this.Exibir(dtLembretes, iAssinatura_Carregando);
            }
            catch (Exception ex)
            {
                // Query failures go to the shared error handler; the grid keeps its previous data.
                this.Processar_Erro(ex);
            }
            finally
            {
                // The overlay is hidden only on a live control, but the flag below is always reset
                // so that later loads can still start.
                if (!this.IsDisposed)
                    gridView_Lembretes.HideLoadingPanel();

                // Reset before the reload check, so the recursive Carregar below is not itself
                // queued.
                this.myCarregando = false;

                // Recarrega caso pedido durante o carregamento
                if (myRecarregar_Ao_Terminar && !this.IsDisposed)
                    this.Carregar(this.myAssinatura_Pedida);
            }
        }

        /// <summary>Exibe o contador de itens, já pensando no plural</summary>
        private void Atualizar_Resumo(int iQtde)
        {
            // Picks a text by count: 0 → the "none" message, 1 → the singular message, and any
            // other value (for example 5) → the plural format filled with 5.
            if (iQtde == 0)
                labelControl_Resumo.Text = Idiomas.Mensagens_Telas.uscCRM_Lembretes_Painel__Resumo_Nenhum;
            else if (iQtde == 1)
                labelControl_Resumo.Text = Idiomas.Mensagens_Telas.uscCRM_Lembretes_Painel__Resumo_1;
            else
                labelControl_Resumo.Text = string.Format(Idiomas.Mensagens_Telas.uscCRM_Lembretes_Painel__Resumo_N, iQtde);
        }
        #endregion "Carregamento / Exibição"

        #region "Seleção do Grid"
        /// <summary>Retorna a chave do item que está focado (cursor)</summary>
        private string Pegar_Focado()
        {
            // Any failure reading the cell is swallowed and treated as "nothing focused".
            try
            {
                // Group rows are not data rows. Focusing a category header therefore yields an
                // empty key, and Detalhar stays disabled.
                if (gridView_Lembretes.IsDataRow(gridView_Lembretes.FocusedRowHandle))
                    return Convert.ToString(gridView_Lembretes.GetFocusedRowCellValue("GridCol_crma_pkey"));
            }
            catch { }

            // An empty string means no data row is focused. Pegar_Alvos and Focar both rely on
            // this.
            return string.Empty;
        }

        /// <summary>Move o cursor até o item com a chave indicada</summary>
        private void Focar(string sCrma_Pkey)
        { if (!Guid.TryParse(sCrma_Pkey, out Guid guCrma_Pkey)) return;

            // The lookup uses the parsed Guid, so a key that is not a Guid (for example the empty
            // result of Pegar_Focado) leaves focus wherever the rebind put it. A key no longer in
            // the data gives a negative handle, and focus is left alone.
            int iHandle = gridView_Lembretes.LocateByValue("GridCol_crma_pkey", guCrma_Pkey);
            if (iHandle < 0) return;

            gridView_Lembretes.FocusedRowHandle = iHandle;
        }

        /// <summary>Lista com os itens que serão afetados pelas ações desenroladas abaixo. Se nenhum item estiver marcado com o checkbox, usa o item focado</summary>
        private List<string> Pegar_Alvos()
        {
            // Keys from the rows marked with checkboxes take priority over the focused row.
            List<string> lstAlvos = gridView_Lembretes.CALTARIX_Pegar_Chaves("GridCol_crma_pkey", true);

            if (lstAlvos.Count == 0)
            {
                string sFocado = this.Pegar_Focado();
                // A blank focused key is skipped, so an empty list means "no target". Adiar and
                // Descartar then do nothing.
                if (!string.IsNullOrWhiteSpace(sFocado)) lstAlvos.Add(sFocado);
            }

            return lstAlvos;
        }

        /// <summary>Habilita / desabilita os botões conforme o item focado</summary>
        private void Gerenciar_Botoes()
        {
            // Snooze and dismiss accept either a focused row or checkbox-marked rows, but Detalhar
            // works on a single focused reminder. That is why its button needs a focused data row.
            bool bFocado = gridView_Lembretes.IsDataRow(gridView_Lembretes.FocusedRowHandle);
            bool bHa_Alvo = bFocado || gridView_Lembretes.SelectedRowsCount > 0;

            // All action controls are also disabled while Executar_Acao runs, which stops a second
            // write from starting.
            comboBoxEdit_Adiar.Enabled = bHa_Alvo && !myExecutando_Acao;
            simpleButton_Adiar.Enabled = bHa_Alvo && !myExecutando_Acao;
            simpleButton_Descartar.Enabled = bHa_Alvo && !myExecutando_Acao;
            simpleButton_Detalhar.Enabled = bFocado && !myExecutando_Acao;
        }
        #endregion "Seleção do Grid"

        #region "Ações (Adiar / Descartar / Detalhar)"

        /// <summary>Adia os lembretes selecionados</summary>
        private async Task Adiar()
        {
            List<string> lstAlvos = this.Pegar_Alvos();
            // A negative SelectedIndex means no snooze option is chosen, so there is no minute
            // value to send.
            if (lstAlvos.Count == 0 || comboBoxEdit_Adiar.SelectedIndex < 0) return;

            // For example, the option keyed "90" with two targets "a" and "b" sends "a,b" with 90
            // minutes to sp_uscCRM_Lembretes_Painel_Adiar.
            int iMinutos = Convert.ToInt32(comboBoxEdit_Adiar.CALTARIX_Pegar_Item().Chave);
            // All targets go in a single comma-separated parameter, so one call covers the whole
            // selection.
            string sCrma_Pkeys = string.Join(",", lstAlvos);

            // myFuncionario_ID and myString_Conexao are read inside the lambda, which runs on the
            // worker thread.
            await this.Executar_Acao(() => Executar_Adiar(myFuncionario_ID, myString_Conexao, sCrma_Pkeys, iMinutos));
        }

        /// <summary>Descarta os lembretes selecionados</summary>
        private async Task Descartar()
        {
            List<string> lstAlvos = this.Pegar_Alvos();
            if (lstAlvos.Count == 0) return;

            // The prompt wording depends on the number of targets: one gets the singular message,
            // more get the plural format with the count.
            string sMensagem = lstAlvos.Count == 1
                ? Idiomas.Mensagens_Telas.uscCRM_Lembretes_Painel__Descartar_Confirmacao_1
                : string.Format(Idiomas.Mensagens_Telas.uscCRM_Lembretes_Painel__Descartar_Confirmacao_N, lstAlvos.Count);

            // Only an explicit Yes continues; closing the box or answering No leaves every
            // reminder untouched.
            if (XtraMessageBox.Show(this.FindForm(), sMensagem, BriveVan.Global.GlobalUtil.Titulo_Sistema, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;

            string sCrma_Pkeys = string.Join(",", lstAlvos);

            await this.Executar_Acao(() => Executar_Descartar(myFuncionario_ID, myString_Conexao, sCrma_Pkeys));
        }

        /// <summary>Wrapper pra rodar as ações de gravação de banco, em background</summary>
        private async Task Executar_Acao(Action objGravacao)
        {
            // Returns at once if a write is already running. The buttons are disabled at that
            // point too, but this check also covers calls that do not come from the buttons.
            if (myExecutando_Acao) return;
            myExecutando_Acao = true;
            // Disables the buttons before the await, so no click can arrive while the write is in
            // flight.
            this.Gerenciar_Botoes();

            gridView_Lembretes.ShowLoadingPanel();

            try
            {
                // The write runs on the thread pool. Its exceptions come back here through the
                // await and reach the catch on the UI thread.
                await Task.Run(objGravacao);

                // The change is announced only after a successful write. The grid is not reloaded
                // here; listeners decide whether to mark the panel stale or reload it.
                if (!this.IsDisposed)
                    CALTARIX_Lembretes_Alterados?.Invoke(this, EventArgs.Empty);
            }
            catch (Exception ex)
            {
                this.Processar_Erro(ex);
            }
            finally
            {
                // Cleared even on failure, so the actions become available again.
                myExecutando_Acao = false;

                if (!this.IsDisposed)
                {
                    gridView_Lembretes.HideLoadingPanel();
                    this.Gerenciar_Botoes();
                }
            }
        }

        /// <summary>Abre o follow-up original do lembrete focado</summary>
        private void Detalhar()
        {
            // Opening a follow-up while a snooze or dismiss is running is blocked, because that
            // write may change the same reminders.
            if (myExecutando_Acao) return;

            // The double-click path already checks for a data row, but the button path needs this
            // guard too.
            if (!gridView_Lembretes.IsDataRow(gridView_Lembretes.FocusedRowHandle)) return;

            try
            {
                // The follow-up key comes from GridCol_crmf_pkey and the number from GridCol_ID,
                // both read from the focused row.
                clsEvento_FollowUp objEvento = new clsEvento_FollowUp(Util.Sessao.Sessao_Atual)
                {
                    Pkey = Convert.ToString(gridView_Lembretes.GetFocusedRowCellValue("GridCol_crmf_pkey")),
                    ID = Convert.ToInt32(gridView_Lembretes.GetFocusedRowCellValue("GridCol_ID"))
                };

                // Iniciar is paired with Descansar: both the normal path before the dialog and the
                // catch call Descansar.
                Util.Trabalho.Iniciar(true);

                frmEvento_FollowUp frm = new frmEvento_FollowUp();
                frm.Carregar(objEvento);

                // Called before ShowDialog, so the modal follow-up is not shown while Iniciar is
                // still in effect.
                Util.Trabalho.Descansar();

                // Abre como Dialog, para saber quando o follow-up foi fechado
                if (frm.ShowDialog(this.FindForm()) == DialogResult.OK)
                // E disparado CALTARIX_Lembretes_Alterados, pois o follow-up pode ter sido alterado
                    CALTARIX_Lembretes_Alterados?.Invoke(this, EventArgs.Empty);
            }
            catch (Exception ex)
            {
                // Balances the Iniciar call when building or loading the form throws.
                Util.Trabalho.Descansar();

                this.Processar_Erro(ex);
            }
        }
        #endregion "Ações (Adiar / Descartar / Detalhar)"

        #region "Processar Erro"
        /// <summary>
        /// Every failure in this panel, from loads, writes or opening a follow-up, goes through
        /// this one handler with the panel as context.
        /// </summary>
        private void Processar_Erro(Exception ex)
        {
            BriveVan.Componentes.CALTARIXErro.caltarixErro objErro = new BriveVan.Componentes.CALTARIXErro.caltarixErro();
            objErro.CALTARIX_Processar_Erro(ex, this);
        }
        #endregion "Processar Erro"

        #region "Queries de Acesso"
        /// <summary>Retorna todos os lembretes em aberto ate a data indicada</summary>
        internal static DataTable Consultar(string sFuncionario_ID, string sString_Conexao, DateTime? dAte)
        {
            // Runs on a worker thread when called from Carregar. Exceptions propagate to the
            // caller, and the finally block only closes the connection.
            CALTARIX.ConexaoSqlClient objConexao = null;

            try
            {
                objConexao = new CALTARIX.ConexaoSqlClient(sString_Conexao);
                objConexao.CommandTimeout = 30;

                CALTARIX.Stored_Procedure objSp = new CALTARIX.Stored_Procedure("sp_uscCRM_Lembretes_Painel_Listar");
                // The employee key is always sent; @Ate is added only when a date is given.
                // Carregar passes null, so it gets every open reminder.
                objSp.Adicionar_Parametro("@crma_empl_fkey", SqlDbType.Char, sFuncionario_ID);

                // Opcional: limita a busca a lembretes ate a data indicada
                if (dAte != null)
                    objSp.Adicionar_Parametro("@Ate", SqlDbType.DateTime, dAte.Value);

                objConexao.Carregar_Stored_Procedure(objSp);

                // Only the first result table is returned. The grid binds to its columns by the
                // GridCol_ names set in InitializeComponent.
                return objSp.Retorno_DataSet.Tables[0];
            }
            finally
            {
                // Closes only when the connection was created and is still open, so a failure in
                // the constructor does not lead to a second exception here.
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();
            }
        }

        /// <summary>Adia os lembretes</summary>
        private static void Executar_Adiar(string sFuncionario_ID, string sString_Conexao, string sCrma_Pkeys, int iMinutos)
        {
            // Same connection pattern as Consultar, but it runs the procedure without reading a
            // result set.
            CALTARIX.ConexaoSqlClient objConexao = null;

            try
            {
                objConexao = new CALTARIX.ConexaoSqlClient(sString_Conexao);
                objConexao.CommandTimeout = 30;

                CALTARIX.Stored_Procedure objSp = new CALTARIX.Stored_Procedure("sp_uscCRM_Lembretes_Painel_Adiar");
                objSp.Adicionar_Parametro("@crma_empl_fkey", SqlDbType.Char, sFuncionario_ID);
                // Keys arrive already joined with commas by Adiar, for example "a,b".
                objSp.Adicionar_Parametro("@crma_pkeys", SqlDbType.VarChar, sCrma_Pkeys);
                objSp.Adicionar_Parametro("@Minutos", SqlDbType.Int, iMinutos);

                objConexao.Executar_Stored_Procedure(objSp);
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();
            }
        }

        /// <summary>Descarta os lembretes desta tela</summary>
        private static void Executar_Descartar(string sFuncionario_ID, string sString_Conexao, string sCrma_Pkeys)
        {
            // Mirrors Executar_Adiar without a minutes parameter. The employee key and
            // comma-joined reminder keys are all the procedure receives.
            CALTARIX.ConexaoSqlClient objConexao = null;

            try
            {
                objConexao = new CALTARIX.ConexaoSqlClient(sString_Conexao);
                objConexao.CommandTimeout = 30;

                CALTARIX.Stored_Procedure objSp = new CALTARIX.Stored_Procedure("sp_uscCRM_Lembretes_Painel_Descartar");
                objSp.Adicionar_Parametro("@crma_empl_fkey", SqlDbType.Char, sFuncionario_ID);
                objSp.Adicionar_Parametro("@crma_pkeys", SqlDbType.VarChar, sCrma_Pkeys);

                objConexao.Executar_Stored_Procedure(objSp);
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();
            }
        }
        #endregion "Queries de Acesso"

        #region "Generated Code"
        /// <summary>
        /// Builds the layout from resources. The grid groups by category (GroupCount 1 applies to
        /// the first sort column) and sorts by due date, newest first, within each group. The
        /// preview row shows GridCol_Detalhe. The crma/crmf key columns hold the values that the
        /// actions and Detalhar read.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscCRM_Lembretes_Painel));

            this.panelControl_Topo = new DevExpress.XtraEditors.PanelControl();
            this.labelControl_Resumo = new DevExpress.XtraEditors.LabelControl();
            this.simpleButton_Atualizar = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Fechar = new DevExpress.XtraEditors.SimpleButton();
            this.panelControl_Acoes = new DevExpress.XtraEditors.PanelControl();
            this.comboBoxEdit_Adiar = new DevExpress.XtraEditors.ComboBoxEdit();
            this.simpleButton_Adiar = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Descartar = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Detalhar = new DevExpress.XtraEditors.SimpleButton();
            this.gridControl_Lembretes = new DevExpress.XtraGrid.GridControl();
            this.gridView_Lembretes = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Categoria = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Assunto = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Vencimento = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Inicio = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Relacao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Documento = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_ID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_crma_pkey = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_crmf_pkey = new DevExpress.XtraGrid.Columns.GridColumn();

            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Topo)).BeginInit();
            this.panelControl_Topo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Acoes)).BeginInit();
            this.panelControl_Acoes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Adiar.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Lembretes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Lembretes)).BeginInit();
            this.SuspendLayout();

            // panelControl_Topo
            this.panelControl_Topo.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_Topo.Controls.Add(this.labelControl_Resumo);
            this.panelControl_Topo.Controls.Add(this.simpleButton_Atualizar);
            this.panelControl_Topo.Controls.Add(this.simpleButton_Fechar);
            resources.ApplyResources(this.panelControl_Topo, "panelControl_Topo");
            this.panelControl_Topo.Name = "panelControl_Topo";

            // labelControl_Resumo
            this.labelControl_Resumo.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl_Resumo.Appearance.Font")));
            this.labelControl_Resumo.Appearance.Options.UseFont = true;
            this.labelControl_Resumo.Appearance.Options.UseTextOptions = true;
            this.labelControl_Resumo.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            resources.ApplyResources(this.labelControl_Resumo, "labelControl_Resumo");
            this.labelControl_Resumo.Name = "labelControl_Resumo";

            // simpleButton_Atualizar
            resources.ApplyResources(this.simpleButton_Atualizar, "simpleButton_Atualizar");
            this.simpleButton_Atualizar.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopLeft;
            this.simpleButton_Atualizar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Atualizar.ImageOptions.SvgImage")));
            this.simpleButton_Atualizar.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.simpleButton_Atualizar.Name = "simpleButton_Atualizar";
            this.simpleButton_Atualizar.PaintStyle = DevExpress.XtraEditors.Controls.PaintStyles.Light;
            this.simpleButton_Atualizar.TabStop = false;

            // simpleButton_Fechar
            resources.ApplyResources(this.simpleButton_Fechar, "simpleButton_Fechar");
            this.simpleButton_Fechar.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Fechar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Fechar.ImageOptions.SvgImage")));
            this.simpleButton_Fechar.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.simpleButton_Fechar.Name = "simpleButton_Fechar";
            this.simpleButton_Fechar.PaintStyle = DevExpress.XtraEditors.Controls.PaintStyles.Light;
            this.simpleButton_Fechar.TabStop = false;

            // panelControl_Acoes
            this.panelControl_Acoes.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_Acoes.Controls.Add(this.comboBoxEdit_Adiar);
            this.panelControl_Acoes.Controls.Add(this.simpleButton_Adiar);
            this.panelControl_Acoes.Controls.Add(this.simpleButton_Descartar);
            this.panelControl_Acoes.Controls.Add(this.simpleButton_Detalhar);
            resources.ApplyResources(this.panelControl_Acoes, "panelControl_Acoes");
            this.panelControl_Acoes.Name = "panelControl_Acoes";

            // comboBoxEdit_Adiar
            resources.ApplyResources(this.comboBoxEdit_Adiar, "comboBoxEdit_Adiar");
            this.comboBoxEdit_Adiar.Name = "comboBoxEdit_Adiar";
            this.comboBoxEdit_Adiar.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit_Adiar.Properties.Buttons")))) });
            this.comboBoxEdit_Adiar.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;

            // simpleButton_Adiar
            resources.ApplyResources(this.simpleButton_Adiar, "simpleButton_Adiar");
            this.simpleButton_Adiar.Name = "simpleButton_Adiar";

            // simpleButton_Descartar
            resources.ApplyResources(this.simpleButton_Descartar, "simpleButton_Descartar");
            this.simpleButton_Descartar.Name = "simpleButton_Descartar";

            // simpleButton_Detalhar
            resources.ApplyResources(this.simpleButton_Detalhar, "simpleButton_Detalhar");
            this.simpleButton_Detalhar.Name = "simpleButton_Detalhar";

            // gridControl_Lembretes
            resources.ApplyResources(this.gridControl_Lembretes, "gridControl_Lembretes");
            this.gridControl_Lembretes.MainView = this.gridView_Lembretes;
            this.gridControl_Lembretes.Name = "gridControl_Lembretes";
            this.gridControl_Lembretes.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gridView_Lembretes });

            // gridView_Lembretes
            this.gridView_Lembretes.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Categoria,
            this.gridColumn_Assunto,
            this.gridColumn_Vencimento,
            this.gridColumn_Inicio,
            this.gridColumn_Relacao,
            this.gridColumn_Documento,
            this.gridColumn_ID,
            this.gridColumn_crma_pkey,
            this.gridColumn_crmf_pkey});
            this.gridView_Lembretes.GridControl = this.gridControl_Lembretes;
            this.gridView_Lembretes.GroupCount = 1;
            this.gridView_Lembretes.Name = "gridView_Lembretes";
            this.gridView_Lembretes.OptionsBehavior.AutoExpandAllGroups = true;
            this.gridView_Lembretes.OptionsBehavior.Editable = false;
            this.gridView_Lembretes.OptionsView.ShowGroupPanel = false;
            this.gridView_Lembretes.OptionsView.ShowIndicator = false;
            this.gridView_Lembretes.OptionsView.ShowPreview = true;
            this.gridView_Lembretes.PreviewFieldName = "GridCol_Detalhe";
            this.gridView_Lembretes.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gridColumn_Categoria, DevExpress.Data.ColumnSortOrder.Ascending),
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gridColumn_Vencimento, DevExpress.Data.ColumnSortOrder.Descending)});

            // gridColumn_Categoria
            resources.ApplyResources(this.gridColumn_Categoria, "gridColumn_Categoria");
            this.gridColumn_Categoria.FieldName = "GridCol_Categoria";
            this.gridColumn_Categoria.Name = "gridColumn_Categoria";

            // gridColumn_Assunto
            resources.ApplyResources(this.gridColumn_Assunto, "gridColumn_Assunto");
            this.gridColumn_Assunto.FieldName = "GridCol_Assunto";
            this.gridColumn_Assunto.Name = "gridColumn_Assunto";

            // gridColumn_Vencimento
            this.gridColumn_Vencimento.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Vencimento.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Vencimento.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Vencimento.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.gridColumn_Vencimento, "gridColumn_Vencimento");
            this.gridColumn_Vencimento.DisplayFormat.FormatString = "dd/MM HH:mm";
            this.gridColumn_Vencimento.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn_Vencimento.FieldName = "GridCol_Vencimento";
            this.gridColumn_Vencimento.Name = "gridColumn_Vencimento";
            this.gridColumn_Vencimento.OptionsColumn.FixedWidth = true;

            // gridColumn_Inicio
            resources.ApplyResources(this.gridColumn_Inicio, "gridColumn_Inicio");
            this.gridColumn_Inicio.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            this.gridColumn_Inicio.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn_Inicio.FieldName = "GridCol_Inicio";
            this.gridColumn_Inicio.Name = "gridColumn_Inicio";

            // gridColumn_Relacao
            resources.ApplyResources(this.gridColumn_Relacao, "gridColumn_Relacao");
            this.gridColumn_Relacao.FieldName = "GridCol_Relacao";
            this.gridColumn_Relacao.Name = "gridColumn_Relacao";

            // gridColumn_Documento
            resources.ApplyResources(this.gridColumn_Documento, "gridColumn_Documento");
            this.gridColumn_Documento.FieldName = "GridCol_Documento";
            this.gridColumn_Documento.Name = "gridColumn_Documento";

            // gridColumn_ID
            resources.ApplyResources(this.gridColumn_ID, "gridColumn_ID");
            this.gridColumn_ID.FieldName = "GridCol_ID";
            this.gridColumn_ID.Name = "gridColumn_ID";

            // gridColumn_crma_pkey
            resources.ApplyResources(this.gridColumn_crma_pkey, "gridColumn_crma_pkey");
            this.gridColumn_crma_pkey.FieldName = "GridCol_crma_pkey";
            this.gridColumn_crma_pkey.Name = "gridColumn_crma_pkey";
            this.gridColumn_crma_pkey.OptionsColumn.ShowInCustomizationForm = false;

            // gridColumn_crmf_pkey
            resources.ApplyResources(this.gridColumn_crmf_pkey, "gridColumn_crmf_pkey");
            this.gridColumn_crmf_pkey.FieldName = "GridCol_crmf_pkey";
            this.gridColumn_crmf_pkey.Name = "gridColumn_crmf_pkey";
            this.gridColumn_crmf_pkey.OptionsColumn.ShowInCustomizationForm = false;

            // uscCRM_Lembretes_Painel
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl_Lembretes);
            this.Controls.Add(this.panelControl_Acoes);
            this.Controls.Add(this.panelControl_Topo);
            this.Name = "uscCRM_Lembretes_Painel";

            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Topo)).EndInit();
            this.panelControl_Topo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Acoes)).EndInit();
            this.panelControl_Acoes.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Adiar.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Lembretes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Lembretes)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Designer-created control fields. Names such as gridView_Lembretes and comboBoxEdit_Adiar
        /// are used throughout the code above, so renaming one here breaks those references.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.PanelControl panelControl_Topo;
        private DevExpress.XtraEditors.LabelControl labelControl_Resumo;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Atualizar;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Fechar;
        private DevExpress.XtraEditors.PanelControl panelControl_Acoes;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Adiar;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Adiar;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Descartar;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Detalhar;
        private DevExpress.XtraGrid.GridControl gridControl_Lembretes;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Lembretes;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Categoria;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Assunto;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Vencimento;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Inicio;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Relacao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Documento;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_ID;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_crma_pkey;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_crmf_pkey;
        #endregion "Generated Code"

        #region Disposal
        /// <summary>
        /// Disposes the designer container when one exists, then lets the base control dispose the
        /// child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
