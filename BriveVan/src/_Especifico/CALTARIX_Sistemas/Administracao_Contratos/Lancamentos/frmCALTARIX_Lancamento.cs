/*
 * Runs an entry form for a single contract entry (lançamento), editing either a new record or one
 * loaded by ID, on top of a Cadastro_Lancamento business object. A caller sets ID and optionally
 * Contrato_Inicial, then calls Carregar, which opens a connection, loads contracts and
 * technicians, writes the record to the screen and finally loads the contract's locations and
 * events for the chosen date. Changing contract or date reloads events and locations; changing
 * event, hours or location asks the business object to compute hours and refreshes the price hint
 * label. Two flags, myCarregando and myCarregando_Eventos, silence the combo change handlers while
 * lists are being refilled, so each reload ends with one explicit recalculation. Salvar reads the
 * screen back, validates, confirms and saves, and entries already in an invoice are shown
 * read-only and never saved.
 */
using static BriveVan.Util;
using System;
using System.Data;
using System.Windows.Forms;
using CALTARIX;
using CALTARIX.Exceptions;
using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios._Especifico.CALTARIX_Sistemas;
using BriveVan.Objetos.CALTARIXAdmin;
using Erros = BriveVan.Util.Erros;

namespace BriveVan._Especifico.CALTARIX_Sistemas.Administracao_Contratos.Lancamentos
{
    public partial class frmCALTARIX_Lancamento : DevExpress.XtraEditors.XtraForm
    {
        public frmCALTARIX_Lancamento()
        {
            // Designer controls must exist before Inicializar_Componentes changes their properties
            // and attaches handlers.
            InitializeComponent();
            Inicializar_Componentes();
        }

        /// <summary>
        /// Empty means a new entry; after a successful save Salvar stores the saved entry's ID here
        /// for the caller to read.
        /// </summary>
        public string ID { get; set; } = string.Empty;
        /// <summary>
        /// Contract key preselected for a new entry; ignored when editing an existing one.
        /// </summary>
        public string Contrato_Inicial { get; set; } = string.Empty;

        #region Declaração das Variáveis

        /// <summary>
        /// Holds the entry being edited plus flags such as Inclusao and Em_Fatura; its Conexao is
        /// set only around each database call and reset to null afterwards.
        /// </summary>
        readonly Cadastro_Lancamento myCadastro = new Cadastro_Lancamento(Sessao.Sessao_Atual);
        /// <summary>
        /// Events offered for the current contract and date, looked up by the "Chave" column to
        /// read the Exige_Horario, Exige_Tecnico and Valor_Tabela columns; null until events are
        /// loaded.
        /// </summary>
        private DataTable myEventos;
        /// <summary>
        /// True while Carregar fills combos and writes the record, so Carregar_Eventos and
        /// Calcular_Quantidade return early instead of firing for each intermediate selection.
        /// </summary>
        private bool myCarregando;
        /// <summary>
        /// True while the event and location lists are rebuilt; blocks the event, hour and location
        /// handlers until the list is complete.
        /// </summary>
        private bool myCarregando_Eventos;
        /// <summary>
        /// Hour breakdown shown before the price hint; empty when the event needs no hours or no
        /// on-site breakdown applies.
        /// </summary>
        private string myTexto_Horas = string.Empty;

        #endregion

        #region Métodos

        private void Inicializar_Componentes()
        {
            // Salvar is the action passed with the Ok configuration.
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(
                ExtXtraForm.eTP_Conf.Ok, Salvar, false);

            // Combos: não editáveis, escolha por popup
            comboBoxEdit_Contrato.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            comboBoxEdit_Evento.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            comboBoxEdit_Tecnico.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            comboBoxEdit_Local.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // Both hour combos receive the same list of quarter-hour slots.
            Carregar_Horarios(comboBoxEdit_Hora_Inicio);
            Carregar_Horarios(comboBoxEdit_Hora_Fim);
            textEdit_Quantidade.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,##0.000");
            textEdit_Unitario.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00");

            // A new contract has a different event list, so nothing is kept; the date handler
            // below instead passes the current event key so the same event stays selected when it
            // still exists.
            comboBoxEdit_Contrato.SelectedIndexChanged += (s, e) => Carregar_Eventos(string.Empty);
            // During a reload this handler is skipped and Carregar_Eventos applies the rule once
            // at the end.
            comboBoxEdit_Evento.SelectedIndexChanged += (s, e) => { if (!myCarregando_Eventos) Aplicar_Regra_Horario(null); };
            comboBoxEdit_Hora_Inicio.SelectedIndexChanged += (s, e) => Calcular_Quantidade(null);
            comboBoxEdit_Hora_Fim.SelectedIndexChanged += (s, e) => Calcular_Quantidade(null);
            comboBoxEdit_Local.SelectedIndexChanged += (s, e) => Calcular_Quantidade(null);
            dateEdit_Data.DateTimeChanged += (s, e) => Carregar_Eventos(Evento_Escolhido());

            Shown += (s, e) => comboBoxEdit_Contrato.Focus();
        }

        /// <summary>
        /// The first item has an empty key, meaning no time chosen; the slot keys equal their
        /// "hh:mm" text.
        /// </summary>
        private void Carregar_Horarios(
            DevExpress.XtraEditors.ComboBoxEdit objCombo)
        {
            objCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            objCombo.CALTARIX_Adicionar_Item(string.Empty, "<NÃO DEFINIDO>");
            // Produces 96 slots (1440 / 15) starting at 07:00 and wrapping past midnight: iMinuto
            // 0 gives 420 -> 07:00, 1020 gives 1440 % 1440 = 0 -> 00:00, and the last, 1425, gives
            // 1845 % 1440 = 405 -> 06:45.
            for (int iMinuto = 0; iMinuto < 1440; iMinuto += 15)
            {
                string sHorario = TimeSpan.FromMinutes((420 + iMinuto) % 1440).ToString(@"hh\:mm");
                objCombo.CALTARIX_Adicionar_Item(sHorario, sHorario);
            }
            objCombo.SelectedIndex = 0;
        }

        /// <summary>
        /// Returns false only when loading an existing ID yields a MensagemInformativa_Exception;
        /// any other error is thrown to the caller.
        /// </summary>
        public bool Carregar()
        {
            ConexaoSqlClient objConexao = null;

            try
            {
                objConexao = new ConexaoSqlClient(Logon.String_Conexao);
                myCadastro.Conexao = objConexao;

                Exception objErr;
                if (string.IsNullOrWhiteSpace(ID))
                {
                    objErr = myCadastro.Novo();
                }
                else
                {
                    objErr = myCadastro.Carregar(ID);
                    if (objErr is MensagemInformativa_Exception)
                        return false;
                }
                if (objErr != null) throw objErr;

                // Set only after the record is loaded, so the combos filled below do not trigger
                // event loading on a half-filled screen.
                myCarregando = true;

                using (DataTable objDt = myCadastro.Pegar_Contratos())
                {
                    foreach (DataRow objRow in objDt.Rows)
                    {
                        comboBoxEdit_Contrato.CALTARIX_Adicionar_Item(
                            objRow["conts_id"].ToString(), objRow["Contrato"].ToString().Trim());
                    }
                }

                comboBoxEdit_Tecnico.CALTARIX_Adicionar_Item(string.Empty, "<NÃO DEFINIDO>");
                // The current entry's technician ID is passed into the technician query.
                using (DataTable objDt = myCadastro.Pegar_Tecnicos(myCadastro.Lancamento.Tecnico_ID))
                {
                    foreach (DataRow objRow in objDt.Rows)
                    {
                        comboBoxEdit_Tecnico.CALTARIX_Adicionar_Item(
                            objRow["empl_pkey"].ToString().Trim(), objRow["Tecnico"].ToString().Trim());
                    }
                }

                Escrever_Tela();
                myCarregando = false;

                // Reuses this method's open connection and reselects the saved event through its
                // prefixed key.
                Carregar_Eventos(_Chave_Gravada(), objConexao);

                return true;
            }
            finally
            {
                // Repeated here so an exception during loading cannot leave the handlers silenced.
                myCarregando = false;
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();
                myCadastro.Conexao = null;
            }
        }

        /// <summary>
        /// Builds the event combo key for the stored entry: "C" plus the contract event ID when
        /// there is one, otherwise "E" plus the event ID; a new entry yields empty, so the first
        /// event is chosen.
        /// </summary>
        private string _Chave_Gravada()
        {
            clsCALTARIX_Admin_Lancamento _a = myCadastro.Lancamento;
            if (myCadastro.Inclusao)
                return string.Empty;
            return (!string.IsNullOrWhiteSpace(_a.Contrato_Evento_ID)) ? ("C" + _a.Contrato_Evento_ID) : ("E" + _a.Evento_ID);
        }

        private void Escrever_Tela()
        {
            clsCALTARIX_Admin_Lancamento _a = myCadastro.Lancamento;

            // Contract priority: the stored contract when editing, then Contrato_Inicial for a new
            // entry, then the first contract in the list.
            if (!myCadastro.Inclusao)
                comboBoxEdit_Contrato.CALTARIX_Posicionar_Item(_a.Contrato_ID);
            else if (!string.IsNullOrWhiteSpace(Contrato_Inicial))
                comboBoxEdit_Contrato.CALTARIX_Posicionar_Item(Contrato_Inicial);
            else if (comboBoxEdit_Contrato.Properties.Items.Count > 0)
                comboBoxEdit_Contrato.SelectedIndex = 0;

            dateEdit_Data.DateTime = _a.Data;

            // Starts at the "<NÃO DEFINIDO>" item so an entry without a technician shows that
            // item.
            comboBoxEdit_Tecnico.SelectedIndex = 0;
            if (!string.IsNullOrWhiteSpace(_a.Tecnico_ID))
                comboBoxEdit_Tecnico.CALTARIX_Posicionar_Item(_a.Tecnico_ID);

            comboBoxEdit_Hora_Inicio.CALTARIX_Posicionar_Item(_a.Hora_Inicio, 0);
            comboBoxEdit_Hora_Fim.CALTARIX_Posicionar_Item(_a.Hora_Fim, 0);

            // The location combo is not set here; it is filled and positioned later by
            // Carregar_Locais.
            textEdit_Quantidade.EditValue = _a.Quantidade;
            textEdit_Unitario.EditValue = _a.Unitario;
            textEdit_Observacoes.Text = _a.Observacoes;
            textEdit_Observacoes_Internas.Text = _a.Observacoes_Internas;

            // Lançamento em fatura é travado: só leitura
            bool lEditavel = !myCadastro.Em_Fatura;
            comboBoxEdit_Contrato.Enabled = lEditavel;
            comboBoxEdit_Evento.Enabled = lEditavel;
            comboBoxEdit_Tecnico.Enabled = lEditavel;
            comboBoxEdit_Hora_Inicio.Enabled = lEditavel;
            comboBoxEdit_Hora_Fim.Enabled = lEditavel;
            comboBoxEdit_Local.Enabled = lEditavel;
            dateEdit_Data.Enabled = lEditavel;
            textEdit_Quantidade.Enabled = lEditavel;
            textEdit_Unitario.Enabled = lEditavel;
            textEdit_Observacoes.Enabled = lEditavel;
            textEdit_Observacoes_Internas.Enabled = lEditavel;
        }

        /// <summary>
        /// Copies the screen into myCadastro.Lancamento before validation; the event key prefix
        /// decides which ID is filled, e.g. "C42" sets Contrato_Evento_ID to "42" and clears
        /// Evento_ID.
        /// </summary>
        private void Ler_Tela()
        {
            clsCALTARIX_Admin_Lancamento _a = myCadastro.Lancamento;
            string sEvento = Evento_Escolhido();

            _a.Contrato_ID = (comboBoxEdit_Contrato.SelectedIndex < 0) ? string.Empty : comboBoxEdit_Contrato.CALTARIX_Pegar_Item().Chave;
            _a.Contrato_Evento_ID = (sEvento.StartsWith("C")) ? sEvento.Substring(1) : string.Empty;
            _a.Evento_ID = (sEvento.StartsWith("E")) ? sEvento.Substring(1) : string.Empty;
            // An empty date is stored as DateTime.MinValue.
            _a.Data = (dateEdit_Data.EditValue == null) ? DateTime.MinValue : dateEdit_Data.DateTime.Date;
            _a.Tecnico_ID = comboBoxEdit_Tecnico.CALTARIX_Pegar_Item().Chave;
            _a.Exige_Horario = Evento_Exige_Horario();
            _a.Exige_Tecnico = Evento_Exige_Tecnico();
            _a.Hora_Inicio = comboBoxEdit_Hora_Inicio.CALTARIX_Pegar_Item().Chave;
            _a.Hora_Fim = comboBoxEdit_Hora_Fim.CALTARIX_Pegar_Item().Chave;
            // When the location field is hidden the entry keeps its previous Local_ID instead of
            // taking the combo value.
            if (layoutControlItem_Local.Visibility == DevExpress.XtraLayout.Utils.LayoutVisibility.Always)
                _a.Local_ID = Local_Escolhido();
            _a.Quantidade = textEdit_Quantidade.CALTARIX_ToDecimal(0, "");
            _a.Unitario = textEdit_Unitario.CALTARIX_ToDecimal(0, "");
            _a.Observacoes = textEdit_Observacoes.Text.Trim();
            _a.Observacoes_Internas = textEdit_Observacoes_Internas.Text.Trim();
        }

        private string Evento_Escolhido()
        {
            return (comboBoxEdit_Evento.SelectedIndex >= 0) ? comboBoxEdit_Evento.CALTARIX_Pegar_Item().Chave : string.Empty;
        }

        private bool Evento_Exige_Horario()
        {
            return _Evento_Exige("Exige_Horario");
        }

        private bool Evento_Exige_Tecnico()
        {
            return _Evento_Exige("Exige_Tecnico");
        }

        /// <summary>
        /// Returns false when no events are loaded, no event is chosen or the key has no row;
        /// otherwise converts the named column of the first matching row to bool.
        /// </summary>
        private bool _Evento_Exige(string sColuna)
        {
            string sEvento = Evento_Escolhido();
            if (myEventos == null || string.IsNullOrWhiteSpace(sEvento))
                return false;

            DataRow[] arrLinha = myEventos.Select("Chave = '" + sEvento + "'");
            return arrLinha.Length > 0 && Convert.ToBoolean(arrLinha[0][sColuna]);
        }

        private string Local_Escolhido()
        {
            return (comboBoxEdit_Local.SelectedIndex >= 0) ? comboBoxEdit_Local.CALTARIX_Pegar_Item().Chave : string.Empty;
        }

        /// <summary>
        /// The connection is only forwarded to Calcular_Quantidade; when null that method opens its
        /// own.
        /// </summary>
        private void Aplicar_Regra_Horario(ConexaoSqlClient objConexao)
        {
            bool lHorario = Evento_Exige_Horario();
            DevExpress.XtraLayout.Utils.LayoutVisibility objVisib = (lHorario) ? DevExpress.XtraLayout.Utils.LayoutVisibility.Always : DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            layoutControlItem_Hora_Inicio.Visibility = objVisib;
            layoutControlItem_Hora_Fim.Visibility = objVisib;

            // With hours required the quantity comes from the hour calculation, so it is made
            // read-only and skipped by Tab.
            textEdit_Quantidade.Properties.ReadOnly = lHorario;
            textEdit_Quantidade.TabStop = !lHorario;

            if (lHorario)
            {
                Calcular_Quantidade(objConexao);
            }
            else
            {
                layoutControlItem_Local.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                myTexto_Horas = string.Empty;
                Mostrar_Valor_Tabela();
                // Resetting to "<NÃO DEFINIDO>" fires the hour handlers, but Calcular_Quantidade
                // returns at once because the event no longer requires hours.
                comboBoxEdit_Hora_Inicio.SelectedIndex = 0;
                comboBoxEdit_Hora_Fim.SelectedIndex = 0;
            }
        }

        private void Calcular_Quantidade(ConexaoSqlClient objConexao)
        {
            // Skips work while loading or rebuilding lists, when the event needs no hours, when no
            // entry is loaded or when no contract is chosen.
            if (myCarregando || myCarregando_Eventos || !Evento_Exige_Horario() || myCadastro.Lancamento == null || comboBoxEdit_Contrato.SelectedIndex < 0)
                return;

            if (myCadastro.Em_Fatura)
            {
                // Em fatura nada recalcula: só o local segue visível para consulta
                layoutControlItem_Local.Visibility = (string.IsNullOrWhiteSpace(myCadastro.Lancamento.Local_ID)) ?
                    DevExpress.XtraLayout.Utils.LayoutVisibility.Never : DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                return;
            }

            string sEvento = Evento_Escolhido();
            System.Data.DataRow objHoras = null;
            bool lFecharConexao = false;
            try
            {
                // A caller-supplied connection is used as is and left open; only a connection
                // opened here is closed in the finally block.
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(Logon.String_Conexao);
                    myCadastro.Conexao = objConexao;
                    lFecharConexao = true;
                }

                objHoras = myCadastro.Calcular_Horas(
                    comboBoxEdit_Contrato.CALTARIX_Pegar_Item().Chave,
                    (sEvento.StartsWith("E")) ? sEvento.Substring(1) : string.Empty,
                    (sEvento.StartsWith("C")) ? sEvento.Substring(1) : string.Empty,
                    Local_Escolhido(),
                    comboBoxEdit_Hora_Inicio.CALTARIX_Pegar_Item().Chave,
                    comboBoxEdit_Hora_Fim.CALTARIX_Pegar_Item().Chave);
            }
            catch (Exception objErrLoc)
            {
                // On a failed calculation the error is reported and the quantity, location
                // visibility and label keep their previous values.
                Erros.Processar_Erro(objErrLoc);
                return;
            }
            finally
            {
                if (lFecharConexao)
                {
                    if (objConexao.Estado_Conexao == ConnectionState.Open)
                        objConexao.Fechar();
                    myCadastro.Conexao = null;
                }
            }

            bool lUsaLocal = Convert.ToBoolean(objHoras["Usa_Local"]);
            layoutControlItem_Local.Visibility = (lUsaLocal) ?
                DevExpress.XtraLayout.Utils.LayoutVisibility.Always : DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

            textEdit_Quantidade.EditValue = Convert.ToDecimal(objHoras["Quantidade"]);
            decimal dIntervalo = Convert.ToDecimal(objHoras["Intervalo"]);
            myTexto_Horas = string.Empty;
            // Example: Intervalo 1.5, Complemento_Minimo 0.5, Deslocamento 0.25 and Quantidade
            // 2.25 give "Atendimento 1:30 + 0:30 para o tempo mínimo + 0:15 de deslocamento =
            // 2:15."; the two middle parts are added only when positive.
            if (Convert.ToBoolean(objHoras["Atendimento_Local"]) && dIntervalo > 0)
            {
                myTexto_Horas = "Atendimento " + _Horas_Texto(dIntervalo);
                if (Convert.ToDecimal(objHoras["Complemento_Minimo"]) > 0)
                    myTexto_Horas += " + " + _Horas_Texto(Convert.ToDecimal(objHoras["Complemento_Minimo"])) + " para o tempo mínimo";
                if (Convert.ToDecimal(objHoras["Deslocamento"]) > 0)
                    myTexto_Horas += " + " + _Horas_Texto(Convert.ToDecimal(objHoras["Deslocamento"])) + " de deslocamento";
                myTexto_Horas += " = " + _Horas_Texto(Convert.ToDecimal(objHoras["Quantidade"])) + ".";
            }
            Mostrar_Valor_Tabela();
        }

        /// <summary>
        /// Turns decimal hours into "h:mm" by rounding to whole minutes away from zero: 1.5 -&gt;
        /// 90 -&gt; "1:30", 0.0125 -&gt; 0.75 -&gt; 1 -&gt; "0:01".
        /// </summary>
        private static string _Horas_Texto(decimal dHoras)
        {
            int iMin = (int)Math.Round(dHoras * 60, MidpointRounding.AwayFromZero);
            return string.Format("{0}:{1:00}", iMin / 60, iMin % 60);
        }

        private void Carregar_Locais(ConexaoSqlClient objConexao)
        {
            string sLocal = Local_Escolhido();
            // "No location" chosen while real locations were offered is kept as a choice.
            bool lSem_Local = comboBoxEdit_Local.SelectedIndex == 0 && comboBoxEdit_Local.Properties.Items.Count > 1;
            // When nothing is selected yet and the entry already exists, the saved location is
            // used as the choice to restore.
            if (string.IsNullOrWhiteSpace(sLocal) && !myCadastro.Inclusao && !lSem_Local)
                sLocal = myCadastro.Lancamento.Local_ID;

            // Only called while myCarregando_Eventos is set, so clearing and reselecting here does
            // not trigger Calcular_Quantidade.
            comboBoxEdit_Local.Properties.Items.Clear();
            comboBoxEdit_Local.EditValue = null;
            if (comboBoxEdit_Contrato.SelectedIndex < 0)
                return;

            comboBoxEdit_Local.CALTARIX_Adicionar_Item(string.Empty, "Sem local (tempo do contrato)");
            using (DataTable objDt = myCadastro.Pegar_Locais(comboBoxEdit_Contrato.CALTARIX_Pegar_Item().Chave))
            {
                foreach (DataRow objRow in objDt.Rows)
                {
                    comboBoxEdit_Local.CALTARIX_Adicionar_Item(objRow["cclcl_id"].ToString(), objRow["Local"].ToString().Trim());
                }
            }

            // Defaults to the first real location when the contract has any and "no location" was
            // not chosen, otherwise to "no location". A remembered choice then overrides this.
            comboBoxEdit_Local.SelectedIndex = (comboBoxEdit_Local.Properties.Items.Count > 1 && !lSem_Local) ? 1 : 0;
            if (!string.IsNullOrWhiteSpace(sLocal))
                comboBoxEdit_Local.CALTARIX_Posicionar_Item(sLocal);
        }

        /// <summary>
        /// Opens its own connection for a reload triggered by a handler and reports any error
        /// instead of throwing it.
        /// </summary>
        private void Carregar_Eventos(string sEvento_Posicionar)
        {
            if (myCarregando || myCadastro.Lancamento == null)
                return;

            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(Logon.String_Conexao);
                myCadastro.Conexao = objConexao;
                Carregar_Eventos(sEvento_Posicionar, objConexao);
            }
            catch (Exception objErr)
            {
                Erros.Processar_Erro(objErr);
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();
                myCadastro.Conexao = null;
            }
        }

        /// <summary>
        /// Rebuilds locations and events for the current contract and date; with no contract or no
        /// date both lists stay empty except the location list, which also needs a contract.
        /// </summary>
        private void Carregar_Eventos(
            string sEvento_Posicionar, ConexaoSqlClient objConexao)
        {
            myCarregando_Eventos = true;

            try
            {
                comboBoxEdit_Evento.Properties.Items.Clear();
                comboBoxEdit_Evento.EditValue = null;
                // Cleared first so lookups made while the list is rebuilt find no event data.
                myEventos = null;
                Carregar_Locais(objConexao);

                if (comboBoxEdit_Contrato.SelectedIndex >= 0 && dateEdit_Data.EditValue != null)
                {
                    myEventos = myCadastro.Pegar_Eventos(
                        comboBoxEdit_Contrato.CALTARIX_Pegar_Item().Chave, dateEdit_Data.DateTime.Date);

                    foreach (DataRow objRow in myEventos.Rows)
                    {
                        comboBoxEdit_Evento.CALTARIX_Adicionar_Item(objRow["Chave"].ToString(), objRow["Evento"].ToString().Trim());
                    }

                    // A requested key keeps the previous event; without one the first event is
                    // selected.
                    if (!string.IsNullOrWhiteSpace(sEvento_Posicionar))
                        comboBoxEdit_Evento.CALTARIX_Posicionar_Item(sEvento_Posicionar);
                    else if (comboBoxEdit_Evento.Properties.Items.Count > 0)
                        comboBoxEdit_Evento.SelectedIndex = 0;
                }
            }
            finally
            {
                myCarregando_Eventos = false;
            }

            // Runs after the flag is cleared so the hour rule and quantity are applied once for
            // the final event selection.
            Aplicar_Regra_Horario(objConexao);
            Mostrar_Valor_Tabela();
        }

        /// <summary>
        /// Builds the hint label: a general rule for the unit price, a prompt to type a price when
        /// the event's Valor_Tabela is null, or today's table price, with the invoice-time note
        /// added only when no hour breakdown is shown.
        /// </summary>
        private void Mostrar_Valor_Tabela()
        {
            string sTexto = "Unitário maior que zero: valor combinado. " +
                "Menor que zero: desconto. Zero: preço de tabela na geração da fatura.";

            string sEvento = Evento_Escolhido();
            DataRow[] arrLinha = (myEventos != null && !string.IsNullOrWhiteSpace(sEvento)) ?
                myEventos.Select("Chave = '" + sEvento + "'") : new DataRow[0];
            if (arrLinha.Length > 0)
            {
                if (arrLinha[0]["Valor_Tabela"] == DBNull.Value)
                    sTexto = "Evento sem preço neste contrato: informe o valor unitário.";
                else if (!string.IsNullOrWhiteSpace(myTexto_Horas))
                    sTexto = "Preço de tabela hoje: " + Convert.ToDecimal(arrLinha[0]["Valor_Tabela"]).ToString("N2") + ".";
                else
                    sTexto = "Preço de tabela hoje: " + Convert.ToDecimal(arrLinha[0]["Valor_Tabela"]).ToString("N2") + ". " +
                        "Com unitário zerado, vale o preço na geração da fatura.";
            }
            // The hour breakdown, when present, is placed before the price hint.
            labelControl_Valor_Tabela.Text = (string.IsNullOrWhiteSpace(myTexto_Horas)) ? sTexto : (myTexto_Horas + " " + sTexto);
        }

        private void Salvar()
        {
            // An entry already in an invoice is never saved; Ok simply closes the form with
            // Cancel.
            if (myCadastro.Em_Fatura)
            {
                DialogResult = DialogResult.Cancel;
                Close();
                return;
            }

            Ler_Tela();

            // Validation runs on the values copied by Ler_Tela, before any question or connection.
            Exception objErr = myCadastro.Validar();
            if (objErr != null)
            {
                Erros.Processar_Erro(objErr);
                return;
            }

            // For a new entry an empty ID is passed to the confirmation question; answering No
            // leaves the form open.
            if (Mensagem.Exibir_Pergunta_Sim_Nao_Salvar(
                (myCadastro.Inclusao) ? string.Empty : myCadastro.Lancamento.ID) == DialogResult.No)
                return;

            ConexaoSqlClient objConexao = null;
            Exception objErr1 = null;
            try
            {
                Trabalho.Iniciar(true);
                objConexao = new ConexaoSqlClient(Logon.String_Conexao);
                myCadastro.Conexao = objConexao;
                // Gravar may return an error or throw; both paths end in objErr1 and are reported
                // the same way after the connection is closed.
                objErr1 = myCadastro.Gravar();
            }
            catch (Exception objErrLoc)
            {
                objErr1 = objErrLoc;
            }
            finally
            {
                Trabalho.Descansar();
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();
                myCadastro.Conexao = null;
            }

            if (objErr1 != null)
            {
                Erros.Processar_Erro(objErr1);
                return;
            }

            // Exposes the ID assigned by the save, which a new entry did not have before.
            ID = myCadastro.Lancamento.ID;
            DialogResult = DialogResult.OK;
            Close();
        }

        #endregion
    }
}
