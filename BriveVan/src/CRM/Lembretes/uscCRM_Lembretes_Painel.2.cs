/*
 * Shows an employee's CRM reminders in a grouped grid and lets the user postpone, discard or open
 * them. An outside owner controls freshness through integer signatures. Marcar_Desatualizado
 * records the signature wanted, and Receber_Dados leaves a prefetched table. Abrir then either
 * shows that table when its signature matches, or starts Carregar, which reads the stored
 * procedure on a worker thread and hands the result to Exibir. Configurar must run first, since
 * Abrir and Carregar return early until it has, and writes go through Executar_Acao, which runs a
 * static database method off the UI thread and raises CALTARIX_Lembretes_Alterados when it
 * succeeds.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;
using System.Windows.Forms;
using CALTARIX;
using BriveVan.Componentes.CALTARIXErro;
using BriveVan.Componentes.Extensoes;
using BriveVan.Global;
using BriveVan.Idiomas;
using BriveVan.Objetos;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraBars.NavBar;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using Util;

namespace BriveVan.CRM.Lembretes
{
    public partial class uscCRM_Lembretes_Painel : XtraUserControl
    {
        /// <summary>
        /// Signature of the table currently bound to the grid; only Exibir sets it, so it stays
        /// null until the first display.
        /// </summary>
        public int? Assinatura_Carregada { get; private set; }

        /// <summary>
        /// True before the first Exibir and whenever the shown signature differs from the requested
        /// one; two nulls compare equal, so null shown against null requested counts as current
        /// once something has been loaded.
        /// </summary>
        public bool Desatualizado => myNunca_Carregado || Assinatura_Carregada != myAssinatura_Pedida;

        /// <summary>
        /// Raised by the close button; the panel does not hide itself, so the subscriber decides
        /// what closing means.
        /// </summary>
        public event EventHandler CALTARIX_Fechar_Solicitado;
        /// <summary>
        /// Raised after a postpone or discard succeeds and after the follow-up form closes with OK;
        /// the grid is not reloaded here.
        /// </summary>
        public event EventHandler CALTARIX_Lembretes_Alterados;

        private string myFuncionario_ID = string.Empty;
        private string myString_Conexao = string.Empty;
        /// <summary>
        /// Set by the first Configurar; it guards the one-time UI setup and turns Abrir and
        /// Carregar into no-ops until then.
        /// </summary>
        private bool myConfigurado = false;
        /// <summary>
        /// True while a Carregar read is running; a second Carregar in that window only sets
        /// myRecarregar_Ao_Terminar.
        /// </summary>
        private bool myCarregando = false;
        // Refresh request that arrived while a read was in flight.
        private bool myRecarregar_Ao_Terminar = false;
        /// <summary>
        /// True while Executar_Acao is writing; it disables the action controls and makes
        /// Executar_Acao and Detalhar return at once.
        /// </summary>
        private bool myExecutando_Acao = false;

        /// <summary>
        /// Signature the owner last asked for, written by Marcar_Desatualizado and by each Carregar
        /// call.
        /// </summary>
        private int? myAssinatura_Pedida = null;
        /// <summary>
        /// Keeps Desatualizado true until the first Exibir, even when the requested and shown
        /// signatures are both null.
        /// </summary>
        private bool myNunca_Carregado = true;

        // Cache handed over by the manager. Only consulted when its signature still matches
        // what the panel was last reading.
        private DataTable myDados_Prontos = null;
        /// <summary>
        /// Signature that came with myDados_Prontos; Exibir clears both once anything is shown.
        /// </summary>
        private int? myAssinatura_Dados_Prontos = null;

        /// <summary>
        /// Only wires events here; tooltips, delay choices and grid styling wait for the first
        /// Configurar.
        /// </summary>
        public uscCRM_Lembretes_Painel()
        {
            InitializeComponent();

            simpleButton_Atualizar.Click += (s, e) =>
            {
                // A manual refresh re-reads the currently requested signature, so it never moves
                // the panel to a different one.
                Carregar(myAssinatura_Pedida);
            };

            simpleButton_Fechar.Click += (s, e) => CALTARIX_Fechar_Solicitado?.Invoke(this, EventArgs.Empty);

            simpleButton_Adiar.Click += (s, e) => { Adiar(); };
            simpleButton_Descartar.Click += (s, e) => { Descartar(); };
            simpleButton_Detalhar.Click += (s, e) => { Detalhar(); };

            // Both focus and checkbox selection feed the button state, since Pegar_Alvos accepts
            // either.
            gridView_Lembretes.FocusedRowChanged += (s, e) => Gerenciar_Botoes();
            gridView_Lembretes.SelectionChanged += (s, e) => Gerenciar_Botoes();
            gridView_Lembretes.DoubleClick += (s, e) =>
            {
                if (gridView_Lembretes.IsDataRow(gridView_Lembretes.FocusedRowHandle))
                {
                    // Only data rows react, so double-clicking a group row does nothing;
                    // BeginInvoke lets the grid finish handling the click before the modal form
                    // opens.
                    gridControl_Lembretes.BeginInvoke(new Action(Detalhar));
                }
            };
        }

        /// <summary>
        /// Receives the data the manager already fetched. Nothing is consulted yet: the panel
        /// only shows it when it is opened, and only if it is not asking for something newer.
        /// </summary>
        public void Receber_Dados(DataTable dtLembretes, int? iAssinatura)
        {
            // Replaces any earlier unshown table; if the table passed is null, Abrir falls back to
            // Carregar.
            myDados_Prontos = dtLembretes;
            myAssinatura_Dados_Prontos = iAssinatura;
        }

        public void Configurar(string sFuncionario_ID, string sString_Conexao)
        {
            myFuncionario_ID = sFuncionario_ID;
            myString_Conexao = sString_Conexao;
            // The settings are refreshed on every call, but the setup below runs once, so repeated
            // calls do not add the delay items twice.
            if (myConfigurado) return;

            myConfigurado = true;

            simpleButton_Atualizar.CALTARIX_Criar_SuperToolTip(BriveVan.Idiomas.Mensagens_Telas.uscCRM_Lembretes_Painel__Dica_Atualizar_Titulo, null, BriveVan.Idiomas.Mensagens_Telas.uscCRM_Lembretes_Painel__Dica_Atualizar);
            simpleButton_Fechar.CALTARIX_Criar_SuperToolTip(BriveVan.Idiomas.Mensagens_Telas.uscCRM_Lembretes_Painel__Dica_Fechar_Titulo, null, BriveVan.Idiomas.Mensagens_Telas.uscCRM_Lembretes_Painel__Dica_Fechar);
            simpleButton_Adiar.CALTARIX_Criar_SuperToolTip(BriveVan.Idiomas.Mensagens_Telas.uscCRM_Lembretes_Painel__Dica_Adiar_Titulo, null, BriveVan.Idiomas.Mensagens_Telas.uscCRM_Lembretes_Painel__Dica_Adiar);
            simpleButton_Descartar.CALTARIX_Criar_SuperToolTip(BriveVan.Idiomas.Mensagens_Telas.uscCRM_Lembretes_Painel__Dica_Descartar_Titulo, null, BriveVan.Idiomas.Mensagens_Telas.uscCRM_Lembretes_Painel__Dica_Descartar);
            simpleButton_Detalhar.CALTARIX_Criar_SuperToolTip(BriveVan.Idiomas.Mensagens_Telas.uscCRM_Lembretes_Painel__Dica_Detalhar_Titulo, null, BriveVan.Idiomas.Mensagens_Telas.uscCRM_Lembretes_Painel__Dica_Detalhar);

            // Chave em minutos.
            comboBoxEdit_Adiar.CALTARIX_Adicionar_Item("5", BriveVan.Idiomas.Mensagens_Telas.uscCRM_Lembretes_Painel__Adiar_5_Minutos);
            comboBoxEdit_Adiar.CALTARIX_Adicionar_Item("10", BriveVan.Idiomas.Mensagens_Telas.uscCRM_Lembretes_Painel__Adiar_10_Minutos);
            comboBoxEdit_Adiar.CALTARIX_Adicionar_Item("15", BriveVan.Idiomas.Mensagens_Telas.uscCRM_Lembretes_Painel__Adiar_15_Minutos);
            comboBoxEdit_Adiar.CALTARIX_Adicionar_Item("30", BriveVan.Idiomas.Mensagens_Telas.uscCRM_Lembretes_Painel__Adiar_30_Minutos);
            comboBoxEdit_Adiar.CALTARIX_Adicionar_Item("60", BriveVan.Idiomas.Mensagens_Telas.uscCRM_Lembretes_Painel__Adiar_1_Hora);
            comboBoxEdit_Adiar.CALTARIX_Adicionar_Item("90", BriveVan.Idiomas.Mensagens_Telas.uscCRM_Lembretes_Painel__Adiar_1_5_Horas);
            comboBoxEdit_Adiar.CALTARIX_Adicionar_Item("120", BriveVan.Idiomas.Mensagens_Telas.uscCRM_Lembretes_Painel__Adiar_2_Horas);
            comboBoxEdit_Adiar.CALTARIX_Adicionar_Item("180", BriveVan.Idiomas.Mensagens_Telas.uscCRM_Lembretes_Painel__Adiar_3_Horas);
            comboBoxEdit_Adiar.CALTARIX_Adicionar_Item("240", BriveVan.Idiomas.Mensagens_Telas.uscCRM_Lembretes_Painel__Adiar_4_Horas);
            comboBoxEdit_Adiar.CALTARIX_Adicionar_Item("300", BriveVan.Idiomas.Mensagens_Telas.uscCRM_Lembretes_Painel__Adiar_5_Horas);
            comboBoxEdit_Adiar.CALTARIX_Adicionar_Item("360", BriveVan.Idiomas.Mensagens_Telas.uscCRM_Lembretes_Painel__Adiar_6_Horas);
            comboBoxEdit_Adiar.CALTARIX_Adicionar_Item("420", BriveVan.Idiomas.Mensagens_Telas.uscCRM_Lembretes_Painel__Adiar_7_Horas);
            comboBoxEdit_Adiar.CALTARIX_Adicionar_Item("480", BriveVan.Idiomas.Mensagens_Telas.uscCRM_Lembretes_Painel__Adiar_8_Horas);
            comboBoxEdit_Adiar.CALTARIX_Adicionar_Item("540", BriveVan.Idiomas.Mensagens_Telas.uscCRM_Lembretes_Painel__Adiar_9_Horas);
            comboBoxEdit_Adiar.CALTARIX_Adicionar_Item("600", BriveVan.Idiomas.Mensagens_Telas.uscCRM_Lembretes_Painel__Adiar_10_Horas);
            comboBoxEdit_Adiar.CALTARIX_Adicionar_Item("660", BriveVan.Idiomas.Mensagens_Telas.uscCRM_Lembretes_Painel__Adiar_11_Horas);
            comboBoxEdit_Adiar.CALTARIX_Adicionar_Item("720", BriveVan.Idiomas.Mensagens_Telas.uscCRM_Lembretes_Painel__Adiar_Meio_Dia);
            comboBoxEdit_Adiar.CALTARIX_Adicionar_Item("1080", BriveVan.Idiomas.Mensagens_Telas.uscCRM_Lembretes_Painel__Adiar_18_Horas);
            comboBoxEdit_Adiar.CALTARIX_Adicionar_Item("1440", BriveVan.Idiomas.Mensagens_Telas.uscCRM_Lembretes_Painel__Adiar_1_Dia);
            comboBoxEdit_Adiar.CALTARIX_Adicionar_Item("2880", BriveVan.Idiomas.Mensagens_Telas.uscCRM_Lembretes_Painel__Adiar_2_Dias);
            comboBoxEdit_Adiar.CALTARIX_Adicionar_Item("4320", BriveVan.Idiomas.Mensagens_Telas.uscCRM_Lembretes_Painel__Adiar_3_Dias);
            comboBoxEdit_Adiar.CALTARIX_Adicionar_Item("5760", BriveVan.Idiomas.Mensagens_Telas.uscCRM_Lembretes_Painel__Adiar_4_Dias);
            comboBoxEdit_Adiar.CALTARIX_Adicionar_Item("10080", BriveVan.Idiomas.Mensagens_Telas.uscCRM_Lembretes_Painel__Adiar_1_Semana);
            comboBoxEdit_Adiar.CALTARIX_Adicionar_Item("20160", BriveVan.Idiomas.Mensagens_Telas.uscCRM_Lembretes_Painel__Adiar_2_Semanas);
            comboBoxEdit_Adiar.CALTARIX_Adicionar_Item("43200", BriveVan.Idiomas.Mensagens_Telas.uscCRM_Lembretes_Painel__Adiar_1_Mes);
            // Index 0 is the 5-minute item, so a fresh panel postpones by 5 minutes unless the
            // user picks another.
            comboBoxEdit_Adiar.SelectedIndex = 0;

            // These attributes are applied through CALTARIX_Ajustar_UI; checkbox selection is what
            // lets Pegar_Alvos act on several rows.
            ExtGridView.GridView_Atributos gAtributos = new ExtGridView.GridView_Atributos
            {
                Editavel = DefaultBoolean.True,
                Quebrar_Linha_Header = DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DefaultBoolean.True,
                Exibir_Indicador_Registro = DefaultBoolean.True,
                Exibir_Linhas_Horizontais = DefaultBoolean.False,
                Exibir_Linhas_Verticais = DefaultBoolean.True,
                Exibir_Linhas_Zebradas = DefaultBoolean.True,
                Exibir_Rodape = DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DefaultBoolean.True,
                Exibir_Checkbox_Selecao = true,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = false,
                Permitir_Filtrar_Coluna = true,
            };
            gridView_Lembretes.CALTARIX_Ajustar_UI(gAtributos);

            // Starts with the empty-list summary and disabled actions, since nothing is bound yet.
            Atualizar_Resumo(0);
            Gerenciar_Botoes();
        }

        /// <summary>
        /// Marks the panel as stale when the manager reports that a new signature was
        /// requested.
        /// </summary>
        public void Marcar_Desatualizado(int? iAssinatura)
        {
            // Nothing is read here; Desatualizado turns true as soon as this differs from
            // Assinatura_Carregada.
            myAssinatura_Pedida = iAssinatura;
        }

        /// <summary>
        /// Refreshes the grid only if the panel is flagged as stale, using the manager's data
        /// when its signature matches the requested one and fetching otherwise.
        /// </summary>
        public void Abrir()
        {
            // A panel already showing the requested signature returns at once, so reopening it
            // costs no query.
            if (!myConfigurado || !Desatualizado) return;

            // Example: with 7 requested and a cached table signed 7, the table is shown without a
            // query; if the cached table is signed 6, it is ignored and Carregar reads for 7.
            if (myDados_Prontos != null && myAssinatura_Dados_Prontos == myAssinatura_Pedida)
            {
                Exibir(myDados_Prontos, myAssinatura_Dados_Prontos);
            }
            else
            {
                Carregar(myAssinatura_Pedida);
            }
        }

        /// <summary>
        /// Fills the grid from a DataTable the manager already fetched.
        /// </summary>
        public void Exibir(DataTable dtLembretes, int? iAssinatura)
        {
            // A background read can finish after the control is gone; binding then would touch a
            // disposed grid.
            if (this.IsDisposed) return;

            // The focused key is captured before the rebind, because replacing DataSource moves
            // focus.
            string sFocado = Pegar_Focado();

            gridView_Lembretes.BeginDataUpdate();
            try
            {
                gridControl_Lembretes.DataSource = dtLembretes;
            }
            finally
            {
                // EndDataUpdate sits in finally so a failed bind cannot leave the view stuck in
                // update mode.
                gridView_Lembretes.EndDataUpdate();
            }

            // The designer groups by one column, so expanding keeps every reminder visible after
            // each rebind.
            gridView_Lembretes.ExpandAllGroups();
            Focar(sFocado);
            Atualizar_Resumo(dtLembretes.Rows.Count);

            // Recording the signature is what clears Desatualizado; the cache is dropped so a
            // later Abrir cannot reshow a table already displayed.
            Assinatura_Carregada = iAssinatura;
            myNunca_Carregado = false;
            myDados_Prontos = null;
            myAssinatura_Dados_Prontos = null;
            Gerenciar_Botoes();
        }

        /// <summary>
        /// Reads with the settings captured at call time and shows the result through Exibir;
        /// overlapping calls collapse into at most one follow-up read carrying the latest requested
        /// signature.
        /// </summary>
        public async Task Carregar(int? iAssinatura)
        {
            if (!myConfigurado) return;

            // The request is recorded even while a read is running, so the follow-up read uses the
            // newest signature.
            myAssinatura_Pedida = iAssinatura;

            // A request arriving mid-read is not dropped: it runs again when the current read ends.
            if (myCarregando)
            {
                myRecarregar_Ao_Terminar = true;
                return;
            }

            myCarregando = true;
            myRecarregar_Ao_Terminar = false;

            // These copies are taken on the UI thread so the worker lambda does not read fields
            // that Configurar may change meanwhile.
            string sFuncionario_ID = myFuncionario_ID;
            string sString_Conexao = myString_Conexao;
            // Kept separately because myAssinatura_Pedida may move while the query runs.
            int? iAssinatura_Carregando = myAssinatura_Pedida;

            gridView_Lembretes.ShowLoadingPanel();
            try
            {
                DataTable dtLembretes = await Task.Run(() => Consultar(sFuncionario_ID, sString_Conexao));

                // A result read for an older signature is not shown over data already current.
                if (!this.IsDisposed && (Desatualizado || iAssinatura_Carregando == myAssinatura_Pedida)) Exibir(dtLembretes, iAssinatura_Carregando);
            }
            catch (Exception ex)
            {
                // Read failures go to the shared error handler; the grid keeps its previous data
                // and signature.
                Processar_Erro(ex);
            }
            finally
            {
                if (!this.IsDisposed) gridView_Lembretes.HideLoadingPanel();
                // Cleared before the follow-up check so the Carregar below is not treated as
                // overlapping itself.
                myCarregando = false;

                if (myRecarregar_Ao_Terminar && !this.IsDisposed)
                {
                    // Runs one more read for the latest request; calls arriving during it queue up
                    // the same way.
                    Carregar(myAssinatura_Pedida);
                }
            }
        }

        /// <summary>
        /// Picks a separate text for zero, one and many; for example, 3 rows formats the plural
        /// text with 3.
        /// </summary>
        private void Atualizar_Resumo(int iQtde)
        {
            if (iQtde == 0)
                labelControl_Resumo.Text = BriveVan.Idiomas.Mensagens_Telas.uscCRM_Lembretes_Painel__Resumo_Nenhum;
            else if (iQtde == 1)
                labelControl_Resumo.Text = BriveVan.Idiomas.Mensagens_Telas.uscCRM_Lembretes_Painel__Resumo_1;
            else
                labelControl_Resumo.Text = string.Format(BriveVan.Idiomas.Mensagens_Telas.uscCRM_Lembretes_Painel__Resumo_N, iQtde);
        }

        /// <summary>
        /// Returns an empty string when focus is on a group row or nowhere, or when reading the
        /// cell throws.
        /// </summary>
        private string Pegar_Focado()
        {
            try
            {
                if (gridView_Lembretes.IsDataRow(gridView_Lembretes.FocusedRowHandle))
                    return Convert.ToString(gridView_Lembretes.GetFocusedRowCellValue(gridColumn_crma_pkey.FieldName));
            }
            catch { }
            return string.Empty;
        }

        private void Focar(string sCrma_Pkey)
        {
            // Keys that do not parse as a GUID are skipped, so an empty string leaves focus where
            // the rebind put it.
            if (!Guid.TryParse(sCrma_Pkey, out Guid guidCrma_Pkey)) return;

            // The search is by GUID value; a key no longer in the table gives a negative handle
            // and focus is left alone.
            int iHandle = gridView_Lembretes.LocateByValue(gridColumn_crma_pkey.FieldName, guidCrma_Pkey);
            if (iHandle >= 0) gridView_Lembretes.FocusedRowHandle = iHandle;
        }

        /// <summary>
        /// Selection wins over focus, so several reminders can be acted on at once. The focused
        /// row is the fallback for the case where nothing was ticked with its checkbox.
        /// </summary>
        private List<string> Pegar_Alvos()
        {
            List<string> lstAlvos = gridView_Lembretes.CALTARIX_Pegar_Chaves(gridColumn_crma_pkey.FieldName, true);

            if (lstAlvos.Count == 0)
            {
                string sFocado = Pegar_Focado();
                // A focused group row adds nothing, so the list stays empty and callers return
                // without acting.
                if (!string.IsNullOrWhiteSpace(sFocado)) lstAlvos.Add(sFocado);
            }

            return lstAlvos;
        }

        /// <summary>
        /// Postpone and discard need a focused data row or at least one ticked row; details need a
        /// focused data row, matching Detalhar's own check; everything is off while a write runs.
        /// </summary>
        private void Gerenciar_Botoes()
        {
            bool bRegistro = gridView_Lembretes.IsDataRow(gridView_Lembretes.FocusedRowHandle);
            bool bTemAlvo = bRegistro || gridView_Lembretes.SelectedRowsCount > 0;

            comboBoxEdit_Adiar.Enabled = bTemAlvo && !myExecutando_Acao;
            simpleButton_Adiar.Enabled = bTemAlvo && !myExecutando_Acao;
            simpleButton_Descartar.Enabled = bTemAlvo && !myExecutando_Acao;
            simpleButton_Detalhar.Enabled = bRegistro && !myExecutando_Acao;
        }

        private async Task Adiar()
        {
            List<string> lstAlvos = Pegar_Alvos();
            // A negative SelectedIndex means no delay is chosen, so nothing is written.
            if (lstAlvos.Count == 0 || comboBoxEdit_Adiar.SelectedIndex < 0) return;

            // The item key is the delay in minutes; for example, the item added with "90" sends
            // 90.
            int iMinutos = Convert.ToInt32(comboBoxEdit_Adiar.CALTARIX_Pegar_Item().Chave);

            // The keys go as one comma-separated parameter; for example, two ticked rows give
            // "k1,k2".
            await Executar_Acao(() => Executar_Adiar(myFuncionario_ID, myString_Conexao, string.Join(",", lstAlvos), iMinutos));
        }

        private async Task Descartar()
        {
            List<string> lstAlvos = Pegar_Alvos();
            if (lstAlvos.Count == 0) return;

            // Uses the singular text for one key and otherwise the plural text formatted with the
            // count.
            string sPergunta = lstAlvos.Count == 1
                ? BriveVan.Idiomas.Mensagens_Telas.uscCRM_Lembretes_Painel__Descartar_Confirmacao_1
                : string.Format(BriveVan.Idiomas.Mensagens_Telas.uscCRM_Lembretes_Painel__Descartar_Confirmacao_N, lstAlvos.Count);

            // Any answer other than Yes cancels without writing.
            if (XtraMessageBox.Show(this.FindForm(), sPergunta, GlobalUtil.Titulo_Sistema, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;

            await Executar_Acao(() => Executar_Descartar(myFuncionario_ID, myString_Conexao, string.Join(",", lstAlvos)));
        }

        /// <summary>
        /// objGravacao runs on a worker thread, so it must not touch controls.
        /// </summary>
        private async Task Executar_Acao(Action objGravacao)
        {
            // A second action while one is running is ignored, not queued, unlike Carregar.
            if (myExecutando_Acao) return;

            myExecutando_Acao = true;
            Gerenciar_Botoes();
            gridView_Lembretes.ShowLoadingPanel();
            try
            {
                await Task.Run(objGravacao);
                // The change event fires only after the write finished without an exception.
                if (!this.IsDisposed) CALTARIX_Lembretes_Alterados?.Invoke(this, EventArgs.Empty);
            }
            catch (Exception ex)
            {
                Processar_Erro(ex);
            }
            finally
            {
                myExecutando_Acao = false;
                // The flag is reset even when disposed, but controls are touched only while the
                // panel still exists.
                if (!this.IsDisposed)
                {
                    gridView_Lembretes.HideLoadingPanel();
                    Gerenciar_Botoes();
                }
            }
        }

        private void Detalhar()
        {
            // Opens one reminder at a time, so it acts on the focused row and never on a selection.
            if (myExecutando_Acao || !gridView_Lembretes.IsDataRow(gridView_Lembretes.FocusedRowHandle)) return;

            try
            {
                // The follow-up is identified by the row's crmf_pkey and ID columns, not by the
                // crma_pkey key used for postpone and discard.
                clsEvento_FollowUp objEvento = new clsEvento_FollowUp(Sessao.Sessao_Atual)
                {
                    Pkey = Convert.ToString(gridView_Lembretes.GetFocusedRowCellValue(gridColumn_crmf_pkey.FieldName)),
                    ID = Convert.ToInt32(gridView_Lembretes.GetFocusedRowCellValue(gridColumn_ID.FieldName)),
                };

                // Iniciar is matched by Descansar before the dialog opens and again in the catch,
                // so a failure while loading the form still pairs them.
                Trabalho.Iniciar(true);

                CRM.FollowUp.frmEvento_FollowUp frm = new CRM.FollowUp.frmEvento_FollowUp();
                frm.Carregar(objEvento);

                Trabalho.Descansar();

                // Only an OK result reports a change; cancelling the form leaves the list as it
                // is.
                if (frm.ShowDialog(this.FindForm()) == System.Windows.Forms.DialogResult.OK)
                    CALTARIX_Lembretes_Alterados?.Invoke(this, EventArgs.Empty);
            }
            catch (Exception ex)
            {
                Trabalho.Descansar();
                Processar_Erro(ex);
            }
        }

        /// <summary>
        /// Every failure in the panel goes through caltarixErro, with the panel passed along.
        /// </summary>
        private void Processar_Erro(Exception ex)
        {
            caltarixErro cErro = new caltarixErro();
            cErro.CALTARIX_Processar_Erro(ex, this);
        }

        /// <summary>
        /// Runs inside Task.Run, so it must not touch instance state or controls.
        /// </summary>
        internal static DataTable Consultar(string sFuncionario_ID, string sString_Conexao, DateTime? dAte = null)
        {
            ConexaoSqlClient objConexao = null;

            try
            {
                objConexao = new ConexaoSqlClient(sString_Conexao)
                {
                    CommandTimeout = 30
                };

                Stored_Procedure objSP = new Stored_Procedure("sp_uscCRM_Lembretes_Painel_Listar");
                objSP.Adicionar_Parametro("@crma_empl_fkey", SqlDbType.Char, sFuncionario_ID);
                // @Ate is sent only when a date is given; the panel's own reads pass none.
                if (dAte != null) objSP.Adicionar_Parametro("@Ate", SqlDbType.DateTime, dAte.Value);
                objConexao.Carregar_Stored_Procedure(objSP);

                // Only the first result table is used.
                return objSP.Retorno_DataSet.Tables[0];
            }
            finally
            {
                // Closed only if it reached the open state; if the constructor throws, objConexao
                // stays null and nothing is closed.
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();
            }
        }

        /// <summary>
        /// Runs on a worker through Executar_Acao, with the same open, call and close shape as
        /// Consultar, but executes without reading rows.
        /// </summary>
        private static void Executar_Adiar(string sFuncionario_ID, string sString_Conexao, string sCrma_Pkeys, int iMinutos)
        {
            ConexaoSqlClient objConexao = null;

            try
            {
                objConexao = new ConexaoSqlClient(sString_Conexao)
                {
                    CommandTimeout = 30
                };

                Stored_Procedure objSP = new Stored_Procedure("sp_uscCRM_Lembretes_Painel_Adiar");
                objSP.Adicionar_Parametro("@crma_empl_fkey", SqlDbType.Char, sFuncionario_ID);
                objSP.Adicionar_Parametro("@crma_pkeys", SqlDbType.VarChar, sCrma_Pkeys);
                objSP.Adicionar_Parametro("@Minutos", SqlDbType.Int, iMinutos);
                objConexao.Executar_Stored_Procedure(objSP);
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();
            }
        }

        /// <summary>
        /// Same shape as Executar_Adiar, without a delay parameter; Descartar asks for confirmation
        /// before this runs.
        /// </summary>
        private static void Executar_Descartar(string sFuncionario_ID, string sString_Conexao, string sCrma_Pkeys)
        {
            ConexaoSqlClient objConexao = null;

            try
            {
                objConexao = new ConexaoSqlClient(sString_Conexao)
                {
                    CommandTimeout = 30
                };

                Stored_Procedure objSP = new Stored_Procedure("sp_uscCRM_Lembretes_Painel_Descartar");
                objSP.Adicionar_Parametro("@crma_empl_fkey", SqlDbType.Char, sFuncionario_ID);
                objSP.Adicionar_Parametro("@crma_pkeys", SqlDbType.VarChar, sCrma_Pkeys);
                objConexao.Executar_Stored_Procedure(objSP);
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();
            }
        }
    }
}
