/*
 * Runs the general header step for a new own-issued invoice. It lets the user pick branch, series,
 * movement type, status and number, sets the NF-e indicators, and shows the selected client or
 * supplier with addresses and documents. The constructor builds the editors, loads lookup data
 * once from the database and wires every handler. Selection changes go out to subscribers through
 * the CALTARIX_*Mudou events. Data comes back in through the Serie_Fiscal and Destinatario
 * setters, which redraw the series indicators and the recipient panel. The myCarregando flag
 * blocks outgoing events and incoming redraws while the control is refilling its own editors.
 */
using CALTARIX.Extensions;
using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;
using DevExpress.XtraEditors;
using System;
using System.Data;
using System.Windows.Forms;

namespace BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria.Inclusao
{
    /// <summary>
    /// Tela inicial para uma nova NF própria.
    /// </summary>
    public partial class uscNF_Propria_Inclusao_Geral : DevExpress.XtraEditors.XtraUserControl
    {
        #region Eventos

        /// <summary>
        /// Delegate dos eventos quando a série muda.
        /// </summary>
        public event EventHandler<SerieMudouEventArgs> CALTARIX_SerieMudou = delegate { };

        /// <summary>
        /// Classe para os argumentos do evento de alguém externo pede para mudar de série.
        /// </summary>
        public class SerieMudouEventArgs : EventArgs
        {
            public SerieMudouEventArgs(clsSerie_Fiscal serie)
            {
                Serie = serie;
            }

            /// <summary>
            /// Null when no series item is selected; otherwise a series object that carries only
            /// the selected item's key as ID.
            /// </summary>
            public clsSerie_Fiscal Serie { get; set; }
        }

        /// <summary>
        /// Delegate dos eventos quando a filial muda.
        /// </summary>
        public event EventHandler<FilialMudouEventArgs> CALTARIX_FilialMudou = delegate { };

        /// <summary>
        /// Classe para os argumentos do evento de alguém externo pede para mudar de filial.
        /// </summary>
        public class FilialMudouEventArgs : EventArgs
        {
            public FilialMudouEventArgs(clsFilial filial)
            {
                Filial = filial;
            }

            /// <summary>
            /// Taken straight from the branch lookup's Filial, so it is null when no branch is
            /// selected.
            /// </summary>
            public clsFilial Filial { get; set; }
        }

        /// <summary>
        /// Delegate dos eventos quando o tipo de movimento muda.
        /// </summary>
        public event EventHandler<TipoMovimentoMudouEventArgs> CALTARIX_TipoMovimentoMudou = delegate { };

        /// <summary>
        /// Classe para os argumentos do evento de alguém externo pede para mudar de tipo de movimento.
        /// </summary>
        public class TipoMovimentoMudouEventArgs : EventArgs
        {
            public TipoMovimentoMudouEventArgs(clsTipo_Movimento movimento)
            {
                Tipo_Movimento = movimento;
            }

            /// <summary>
            /// Whatever the movement-type lookup holds in CALTARIX_Tipo_Movimento when its value
            /// changes; it may be null.
            /// </summary>
            public clsTipo_Movimento Tipo_Movimento { get; set; }
        }

        /// <summary>
        /// Delegate dos eventos quando a destinatário muda.
        /// </summary>
        public event EventHandler<DestinatarioEventArgs> CALTARIX_DestinatarioMudou = delegate { };

        /// <summary>
        /// Classe para os argumentos do evento de alguém externo pede para mudar de destinatário.
        /// </summary>
        public class DestinatarioEventArgs :EventArgs
        {
            /// <summary>
            /// Cria uma instância "nula" de destinatário.
            /// </summary>
            public DestinatarioEventArgs()
            {
                // Both members null means the client or supplier selection was cleared; each other
                // constructor fills exactly one of the two.
                Cliente = null;
                Fornecedor = null;
            }

            /// <summary>
            /// Cria uma instância de destinatário com base em um cliente.
            /// </summary>
            /// <param name="cliente"></param>
            public DestinatarioEventArgs(clsCliente cliente)
            {
                Cliente = cliente;
                Fornecedor = null;
            }

            /// <summary>
            /// Cria uma instância de destinatário com base em um fornecedor.
            /// </summary>
            /// <param name="fornecedor"></param>
            public DestinatarioEventArgs(clsFornecedor fornecedor)
            {
                Cliente = null;
                Fornecedor = fornecedor;
            }

            /// <summary>
            /// É o cliente.
            /// </summary>
            public clsCliente Cliente { get; private set; }

            /// <summary>
            /// É o fornecedor.
            /// </summary>
            public clsFornecedor Fornecedor { get; private set; }
        }

        #endregion Eventos

        #region Acesso externo

        /// <summary>
        /// Acessa o <see cref="clsFilial"/> que está selecionada na tela.
        /// </summary>
        public clsFilial Filial { private get; set; }

        /// <summary>
        /// Acessa a série fiscal selecionada.
        /// </summary>
        public clsSerie_Fiscal Serie_Fiscal
        {
            set
            {
                // The value is stored even while loading, so a later redraw uses the latest
                // series.
                mySerie_Fiscal = value;

                // While myCarregando is set, the setter only stores the series and leaves the NF-e
                // group and model text unchanged.
                if (myCarregando)
                    return;

                Ajustar_Indicadores_NFe(mySerie_Fiscal);
            }
        }

        /// <summary>
        /// Acessa o <see cref="clsTipo_Movimento"/> selecionado na tela.
        /// </summary>
        public clsTipo_Movimento Tipo_Movimento { private get; set; }

        /// <summary>
        /// Seta o destinatário atual.
        /// </summary>
        public frmNF_Propria_Inclusao.clsDestinatario Destinatario
        {
            set
            {
                // Stored before the check, because Carregar_Dados_Cliente_Fornecedor,
                // Carregar_Dados_Cliente and the label adjustment all read myDestinatario.
                myDestinatario = value;

                // Skips the redraw while the control is loading. Ajustar_Indicadores_Emitente
                // calls the redraw itself before it clears the flag.
                if (myCarregando)
                    return;

                Carregar_Dados_Cliente_Fornecedor();
            }
        }

        #endregion Acesso externo

        #region Variáveis

        /// <summary>
        /// Written only by the Serie_Fiscal setter and read right after it, when the setter calls
        /// Ajustar_Indicadores_NFe.
        /// </summary>
        private clsSerie_Fiscal mySerie_Fiscal;
        /// <summary>
        /// Holds the recipient last pushed in through Destinatario. When it is null, the recipient
        /// panel stays cleared and the labels keep their current text.
        /// </summary>
        private frmNF_Propria_Inclusao.clsDestinatario myDestinatario;
        /// <summary>
        /// Guard set by Carregar_Series and Ajustar_Indicadores_Emitente. It suppresses
        /// OnSerieMudou, the recipient load/unload handlers and the setter redraws, so refilling
        /// editors does not send changes outward.
        /// </summary>
        bool myCarregando = false;
        /// <summary>
        /// Address editors created once per control and hosted in the two panels. They are cleared
        /// and refilled on each recipient change, never recreated.
        /// </summary>
        readonly CALTARIXEndereco_Completo myEndereco_Comercial = new CALTARIXEndereco_Completo();
        readonly CALTARIXEndereco_Completo myEndereco_Cobranca = new CALTARIXEndereco_Completo();

        #endregion Variáveis

        #region Construção dos componentes visuais

        /// <summary>
        /// InitializeComponent must run first, because Inicializar_Componentes fills the
        /// designer-created editors. The handlers are attached after the initial load, so loading
        /// the lists does not fire them.
        /// </summary>
        public uscNF_Propria_Inclusao_Geral()
        {
            InitializeComponent();

            Inicializar_Componentes();

            // Order matters: the branch is announced, then the series list is reloaded for it with
            // events suppressed, then OnSerieMudou reports the series once for the refreshed list.
            this.caltarixFiltro_Filial_searchLookUpEdit.CALTARIX_Controle_SearchLookUpEdit.EditValueChanged += (s, e) =>
            {
                OnFilialMudou();
                Carregar_Series();
                OnSerieMudou();
            };

            // Series changes made by the user go out through OnSerieMudou. Changes made during
            // Carregar_Series are dropped by its myCarregando check.
            comboBoxEdit_Serie.SelectedIndexChanged += (s, e) => OnSerieMudou();

            this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Controle_SearchLookUpEdit.EditValueChanged += (s, e) => OnTipoMovimentoMudou();

            comboBoxEdit_Status.SelectedIndexChanged += (s, e) =>
                {
                    // Key "2" (shown as "2 - Aguardando") locks the number as AUTOMÁTICO. Key "4"
                    // ("4 - Autorizada") empties it and moves focus there for manual entry.
                    if (comboBoxEdit_Status.CALTARIX_Pegar_Item().Chave == "2")
                    {
                        this.textEdit_Numero.Text = "AUTOMÁTICO";
                        this.textEdit_Numero.ReadOnly = true;
                    }
                    else if (comboBoxEdit_Status.CALTARIX_Pegar_Item().Chave == "4")
                    {
                        this.textEdit_Numero.Text = string.Empty;
                        this.textEdit_Numero.ReadOnly = false;
                        this.textEdit_Numero.Focus();
                    }
                };

            // Normalizes only a number typed by the user: the text is passed through
            // CALTARIX_Pegar_Numeros and CALTARIX_Preencher_Zeros(10), matching the MaxLength of
            // 10. The read-only AUTOMÁTICO text is left alone.
            this.textEdit_Numero.LostFocus += (s, e) =>
            {
                if (!this.textEdit_Numero.ReadOnly)
                    this.textEdit_Numero.Text = this.textEdit_Numero.Text.CALTARIX_Pegar_Numeros().CALTARIX_Preencher_Zeros(10);
            };

            // Switching between CLIENTE and FORNECEDOR clears both pickers and shows only the
            // matching one.
            this.radioGroup_Tipo_Emitente.EditValueChanged += (s, e) => Ajustar_Indicadores_Emitente();

            // A loaded client is sent to subscribers as a client-only DestinatarioEventArgs,
            // unless the control is in a loading phase.
            this.caltarixFiltro_Cliente_Persistencia_Single.CALTARIX_Controle_CALTARIXPersistencia_Single.CALTARIX_Carregou += (s, e) =>
                {
                    if (myCarregando)
                        return;

                    var args = new DestinatarioEventArgs(caltarixFiltro_Cliente_Persistencia_Single.CALTARIX_Cliente);

                    CALTARIX_DestinatarioMudou.Invoke(this, args);
                };

            // An unloaded client is sent as the empty args, so subscribers see neither a client
            // nor a supplier.
            this.caltarixFiltro_Cliente_Persistencia_Single.CALTARIX_Controle_CALTARIXPersistencia_Single.CALTARIX_Descarregou += (s, e) =>
                {
                    if (myCarregando)
                        return;

                    var args = new DestinatarioEventArgs();

                    CALTARIX_DestinatarioMudou.Invoke(this, args);
                };

            this.caltarixFiltro_Fornecedor_Persistencia_Single.CALTARIX_Controle_CALTARIXPersistencia_Single.CALTARIX_Carregou += (s, e) =>
            {
                if (myCarregando)
                    return;

                var args = new DestinatarioEventArgs(caltarixFiltro_Fornecedor_Persistencia_Single.CALTARIX_Fornecedor);

                CALTARIX_DestinatarioMudou.Invoke(this, args);
            };

            this.caltarixFiltro_Fornecedor_Persistencia_Single.CALTARIX_Controle_CALTARIXPersistencia_Single.CALTARIX_Descarregou += (s, e) =>
            {
                if (myCarregando)
                    return;

                var args = new DestinatarioEventArgs();

                CALTARIX_DestinatarioMudou.Invoke(this, args);
            };

            // The labels and mask of the document field depend on the commercial UF, so they are
            // recomputed whenever that UF changes.
            myEndereco_Comercial.ComboBoxEdit_UF.SelectedIndexChanged += (s, e) =>
            {
                Ajustar_Labels_Pessoa_Juridica_Fisica();
            };

            // Finalidade decides which of the two note-type combos can be edited and must be
            // validated. Key "5" unlocks the credit type and key "6" unlocks the debit type. Any
            // other key locks both.
            comboBoxEdit_Finalidade.SelectedIndexChanged += (s, e) =>
                {
                    string s_Chave = comboBoxEdit_Finalidade.CALTARIX_Pegar_Item().Chave;

                    // Example: key "5" gives credit editable and validated, while debit becomes
                    // read-only, is dropped from validation and is reset to index 0.
                    bool v_Pode_Credito = s_Chave == "5";

                    bool v_Pode_Debito = s_Chave == "6";

                    comboBoxEdit_tpNFDebito.ReadOnly = !v_Pode_Debito;

                    comboBoxEdit_tpNFCredito.ReadOnly = !v_Pode_Credito;

                    if (v_Pode_Debito)
                    {
                        caltarixValidacao.CALTARIX_Adicionar_Controle(comboBoxEdit_tpNFDebito);
                    }
                    else
                    {
                        caltarixValidacao.CALTARIX_Remover_Controle(comboBoxEdit_tpNFDebito);

                        // Resetting to index 0 keeps a locked combo from carrying an earlier
                        // choice.
                        comboBoxEdit_tpNFDebito.SelectedIndex = 0;
                    }

                    if (v_Pode_Credito)
                    {
                        caltarixValidacao.CALTARIX_Adicionar_Controle(comboBoxEdit_tpNFCredito);
                    }
                    else
                    {
                        caltarixValidacao.CALTARIX_Remover_Controle(comboBoxEdit_tpNFCredito);

                        comboBoxEdit_tpNFCredito.SelectedIndex = 0;
                    }

                    // Runs the validation again at once, so the validation state follows the new
                    // set of registered controls.
                    caltarixValidacao.CALTARIX_Executar_Validacao(false);
                };

            // A note-type combo is flagged with Apenas_Exibir_Mensagem only while it is editable
            // and still at index 0 or has no selection. A locked combo is never flagged here.
            caltarixValidacao.CALTARIX_ValidandoCampo += (s, e) =>
            {
                if (e.Controle_Validado == comboBoxEdit_tpNFDebito)
                {
                    if (comboBoxEdit_tpNFDebito.ReadOnly == false
                        && comboBoxEdit_tpNFDebito.SelectedIndex <= 0)
                    {
                        e.Tipo_Validacao = CALTARIXValidacao.CALTARIXValidacao_ValidandoCampoEventArgs.eTipo_Validacao.Apenas_Exibir_Mensagem;
                    }
                }
                else if (e.Controle_Validado == comboBoxEdit_tpNFCredito)
                {
                    if (comboBoxEdit_tpNFCredito.ReadOnly == false
                        && comboBoxEdit_tpNFCredito.SelectedIndex <= 0)
                    {
                        e.Tipo_Validacao = CALTARIXValidacao.CALTARIXValidacao_ValidandoCampoEventArgs.eTipo_Validacao.Apenas_Exibir_Mensagem;
                    }
                }
            };

            // Opens the register of the entity that matches the radio value. If the picker holds
            // nothing, nothing happens; the button is also disabled in that case by
            // Carregar_Dados_Cliente_Fornecedor.
            simpleButton_Detalhes.Click += (s, e) =>
            {
                if (radioGroup_Tipo_Emitente.EditValue.ToString() == "CLIENTE")
                {
                    if (caltarixFiltro_Cliente_Persistencia_Single.CALTARIX_Cliente != null)
                    {
                        Util.Navegacao_Rapida.Abrir_Cadastro_Cliente(caltarixFiltro_Cliente_Persistencia_Single.CALTARIX_Cliente.ID);
                    }
                }
                else if (radioGroup_Tipo_Emitente.EditValue.ToString() == "FORNECEDOR")
                {
                    if(caltarixFiltro_Fornecedor_Persistencia_Single.CALTARIX_Fornecedor != null)
                    {
                        Util.Navegacao_Rapida.Abrir_Cadastro_Fornecedor(caltarixFiltro_Fornecedor_Persistencia_Single.CALTARIX_Fornecedor.ID);
                    }
                }
            };
        }

        /// <summary>
        /// Runs once from the constructor. It sets up the fixed editors and hosts the address
        /// editors, then loads server date and lookups over one connection. Last, it registers the
        /// required controls for validation.
        /// </summary>
        private void Inicializar_Componentes()
        {
            // Series and status can only be picked from their lists, not typed.
            this.comboBoxEdit_Serie.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;

            this.comboBoxEdit_Status.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_Status.Properties.BeginUpdate();
            this.comboBoxEdit_Status.CALTARIX_Adicionar_Item("2", "2 - Aguardando");
            this.comboBoxEdit_Status.CALTARIX_Adicionar_Item("4", "4 - Autorizada");
            this.comboBoxEdit_Status.Properties.EndUpdate();
            // Index 0 is status "2", so a new note starts with the locked AUTOMÁTICO number that
            // the code below sets.
            this.comboBoxEdit_Status.SelectedIndex = 0;
            this.textEdit_Numero.Text = "AUTOMÁTICO";
            this.textEdit_Numero.ReadOnly = true;
            this.textEdit_Numero.Properties.MaxLength = 10;
       

            // Stays disabled until Carregar_Dados_Cliente_Fornecedor finds a loaded client or
            // supplier.
            this.simpleButton_Detalhes.Enabled = false;

            // Sets the initial picker visibility from the designer default "CLIENTE", before any
            // handler is attached.
            Ajustar_Indicadores_Emitente();

            myEndereco_Comercial.CALTARIX_Esconder_Ponto_Referencia();
            myEndereco_Comercial.CALTARIX_Esconder_Latitude_Longitude();
            myEndereco_Comercial.Dock = DockStyle.Fill;
            this.panelControl_Endereco_Comercial.Controls.Add(myEndereco_Comercial);

            myEndereco_Cobranca.CALTARIX_Esconder_Ponto_Referencia();
            myEndereco_Cobranca.CALTARIX_Esconder_Latitude_Longitude();
            myEndereco_Cobranca.Dock = DockStyle.Fill;
            this.panelControl_Endereco_Cobranca.Controls.Add(myEndereco_Cobranca);

            // One connection serves every lookup below. It is closed in finally only if it reached
            // the Open state.
            CALTARIX.ConexaoSqlClient conexao = null;

            try
            {
                conexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                // Emission date and time come from the database server's clock, not the local
                // machine's.
                DateTime data_servidor = conexao.Pegar_Data_Servidor();
                this.dateEdit_Emissao.EditValue = data_servidor;
                this.timeEdit_Emissao.EditValue = data_servidor;

                // The branch lookup gets no "all" option, because the note needs one concrete
                // branch.
                caltarixFiltro_Filial_searchLookUpEdit.CALTARIX_Permitir_Opcao_Todos = false;

                caltarixFiltro_Filial_searchLookUpEdit.CALTARIX_Carregar(conexao);

                // Runs before the branch change handler is attached, so no series or branch events
                // are raised here.
                Carregar_Series();

                caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Permitir_Opcao_Todos = false;

                // Only movement types with both filters set to Sim are offered.
                caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Filtros.Gera_Nota = Negocios.Fiscal.Tipo_Movimento.Manutencao_Tipos_Movimento_Filtro.eMV_Boolean.Sim;

                caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Filtros.Movimento_Inclusao_Manual_Nota = Negocios.Fiscal.Tipo_Movimento.Manutencao_Tipos_Movimento_Filtro.eMV_Boolean.Sim;

                caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Carregar(conexao, false);

                // Both indicator and type combos are loaded with a placeholder text and start at
                // index 0.
                comboBoxEdit_Finalidade.CALTARIX_Carregar_SPED_NFe_finNFe(conexao, false, "<NÃO DEFINIDO>");

                comboBoxEdit_Finalidade.SelectedIndex = 0;

                comboBoxEdit_tpNFDebito.CALTARIX_Carregar_SPED_NFe_tpNFDebito(conexao, true, "<NÃO SE APLICA>");

                comboBoxEdit_tpNFDebito.SelectedIndex = 0;

                // Both note-type combos start read-only until the Finalidade handler unlocks one
                // of them.
                comboBoxEdit_tpNFDebito.ReadOnly = true;

                comboBoxEdit_tpNFCredito.CALTARIX_Carregar_SPED_NFe_tpNFCredito(conexao, true, "<NÃO SE APLICA>");

                comboBoxEdit_tpNFCredito.SelectedIndex = 0;

                comboBoxEdit_tpNFCredito.ReadOnly = true;

                comboBoxEdit_indPres.CALTARIX_Carregar_SPED_NFe_indPres(conexao, false, "<NÃO DEFINIDO>");

                comboBoxEdit_indPres.SelectedIndex = 0;

                comboBoxEdit_indIntermed.CALTARIX_Carregar_SPED_NFe_indIntermed(conexao, true, "<NÃO SE APLICA>");

                comboBoxEdit_indIntermed.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                // Any load failure goes to the error handler with this control as context.
                // Execution then goes on, so the control still appears with whatever was loaded
                // before the failure.
                var v_Tratamento = new BriveVan.Componentes.CALTARIXErro.caltarixErro();

                v_Tratamento.CALTARIX_Processar_Erro(ex, this);
            }
            finally
            {
                // Estado_Conexao is checked because the constructor or a later step may have
                // failed before the connection was open.
                if(conexao != null && conexao.Estado_Conexao == ConnectionState.Open)
                    conexao.Fechar();
            }

            // These registrations run even after a load failure, so the required fields are still
            // checked.
            caltarixValidacao.CALTARIX_Adicionar_Controle(caltarixFiltro_Filial_searchLookUpEdit.CALTARIX_Controle_SearchLookUpEdit);

            caltarixValidacao.CALTARIX_Adicionar_Controle(caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Controle_SearchLookUpEdit);

            caltarixValidacao.CALTARIX_Adicionar_Controle(comboBoxEdit_Finalidade);

            caltarixValidacao.CALTARIX_Adicionar_Controle(comboBoxEdit_Serie);

            caltarixValidacao.CALTARIX_Adicionar_Controle(comboBoxEdit_Status);

            // First validation pass over the five registered controls. The note-type combos are
            // added later only by the Finalidade handler.
            caltarixValidacao.CALTARIX_Executar_Validacao(false);
        }

        #endregion Construção dos componentes visuais

        #region Métodos utilitários

        /// <summary>
        /// Fills the series combo with the series of the selected branch. myCarregando is held for
        /// the whole refill so the series-change handler stays quiet. The caller raises
        /// OnSerieMudou afterwards.
        /// </summary>
        private void Carregar_Series()
        {
            myCarregando = true;

            // The old list is cleared even when no branch is selected, so series from a previous
            // branch never stay.
            this.comboBoxEdit_Serie.Properties.Items.Clear();

            if (caltarixFiltro_Filial_searchLookUpEdit.Filial == null)
            {
                // The flag is reset here because this return comes before the try, so the finally
                // block would not reset it.
                myCarregando = false;

                return;
            }

            CALTARIX.ConexaoSqlClient conexao = null;

            try
            {
                conexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                comboBoxEdit_Serie.CALTARIX_Carregar_Serie_Fiscal(conexao, caltarixFiltro_Filial_searchLookUpEdit.Filial, false, "<NÃO DEFINIDO>");
            }
            catch (Exception ex)
            {
                // Errors are reported and swallowed, which leaves the combo empty or partly
                // filled.
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                if (conexao != null && conexao.Estado_Conexao == ConnectionState.Open)
                    conexao.Fechar();

                // Resetting in finally releases the guard even when loading throws; otherwise
                // every later series event would be ignored.
                myCarregando = false;
            }
        }

        /// <summary>
        /// Shows the NF-e group only for a series whose Modelo_ID is "55" or "65"; a null series
        /// hides it. The read-only model field shows the series model as ID and name.
        /// </summary>
        private void Ajustar_Indicadores_NFe(clsSerie_Fiscal serie)
        {
            bool v_Visivel = serie == null ? false : serie.Modelo_ID == "55" || serie.Modelo_ID == "65";

            if (v_Visivel)
            {
                this.layoutControlGroup_NFe.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            }
            else
            {
                this.layoutControlGroup_NFe.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            }


            if (serie != null && serie.Modelo != null)
                this.textEdit_Modelo.Text = serie.Modelo.ID + " - " + serie.Modelo.Nome;
            else
                this.textEdit_Modelo.Text = string.Empty;

        }

        /// <summary>
        /// Public, so a caller can raise the current series on demand. The event carries a series
        /// with only the ID set, or null when nothing is selected.
        /// </summary>
        public void OnSerieMudou()
        {
            // Keeps the combo's own SelectedIndexChanged from firing outward during
            // Carregar_Series.
            if (myCarregando)
                return;

            SerieMudouEventArgs args;

            if (comboBoxEdit_Serie.SelectedIndex < 0)
            {
                args = new SerieMudouEventArgs(null);
            }
            else
            {
                // Only the selected item's key is sent; the series object is built with a null
                // argument and no other fields.
                args = new SerieMudouEventArgs(new clsSerie_Fiscal(null) { ID = comboBoxEdit_Serie.CALTARIX_Pegar_Item().Chave });
            }

            CALTARIX_SerieMudou.Invoke(this, args);
        }

        /// <summary>
        /// Unlike OnSerieMudou, this one ignores myCarregando and always raises the event with the
        /// lookup's current branch, which may be null.
        /// </summary>
        public void OnFilialMudou()
        {
            FilialMudouEventArgs args = new FilialMudouEventArgs(caltarixFiltro_Filial_searchLookUpEdit.Filial);

            CALTARIX_FilialMudou.Invoke(this, args);
        }

        /// <summary>
        /// Always raises the event with the lookup's current movement type, which may be null.
        /// </summary>
        public void OnTipoMovimentoMudou()
        {
            TipoMovimentoMudouEventArgs args = new TipoMovimentoMudouEventArgs(caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Tipo_Movimento);

            CALTARIX_TipoMovimentoMudou.Invoke(this, args);
        }

        /// <summary>
        /// Clears both pickers, shows only the one that matches the radio value and redraws the
        /// recipient panel, all with the guard on. This way the clearing does not reach subscribers
        /// through the load and unload handlers.
        /// </summary>
        private void Ajustar_Indicadores_Emitente()
        {
            myCarregando = true;

            caltarixFiltro_Cliente_Persistencia_Single.CALTARIX_Limpar();

            caltarixFiltro_Fornecedor_Persistencia_Single.CALTARIX_Limpar();

            // A radio value other than the two designer items leaves both visibilities as they
            // were.
            if (radioGroup_Tipo_Emitente.EditValue.ToString() == "CLIENTE")
            {
                layoutControlItem_Cliente.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;

                this.layoutControlItem_Fornecedor.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            }
            else if (radioGroup_Tipo_Emitente.EditValue.ToString() == "FORNECEDOR")
            {
                this.layoutControlItem_Fornecedor.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;

                layoutControlItem_Cliente.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            }

            // Called directly, because the Destinatario setter would skip the redraw while the
            // guard is on.
            Carregar_Dados_Cliente_Fornecedor(); 

            myCarregando = false;
        }

        /// <summary>
        /// Clears the addresses, documents, mask and details button, then fills them again only
        /// when a recipient is set and the matching picker holds an entity. Otherwise the panel
        /// stays empty.
        /// </summary>
        private void Carregar_Dados_Cliente_Fornecedor()
        {
            myEndereco_Comercial.Limpar();

            myEndereco_Cobranca.Limpar();

            this.textEdit_CNPJ_CPF.Text = string.Empty;

            this.textEdit_CNPJ_CPF.CALTARIX_Limpar_Mascara();

            this.textEdit_IE_RG.Text = string.Empty;

            this.textEdit_IP.Text = string.Empty;

            this.textEdit_SUFRAMA.Text = string.Empty;

            this.simpleButton_Detalhes.Enabled = false;

            // No recipient, or one that is neither client nor supplier, ends with an empty panel
            // and a disabled button.
            if (myDestinatario == null || (!myDestinatario.Eh_Cliente && !myDestinatario.Eh_Fornecedor))
                return;

            if (myDestinatario.Eh_Cliente)
            {
                // The fields are filled from myDestinatario, but only when the visible picker also
                // has an entity loaded. This keeps the panel in step with the picker.
                if (caltarixFiltro_Cliente_Persistencia_Single.CALTARIX_Cliente != null)
                {
                    Carregar_Dados_Cliente();

                    this.simpleButton_Detalhes.Enabled = true;
                }
            }
            else if (myDestinatario.Eh_Fornecedor)
            {
                if (caltarixFiltro_Fornecedor_Persistencia_Single.CALTARIX_Fornecedor != null)
                {
                    Carregar_Dados_Fornecedor(caltarixFiltro_Fornecedor_Persistencia_Single.CALTARIX_Fornecedor.ID);

                    this.simpleButton_Detalhes.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Copies the client's data from myDestinatario into both address editors and the document
        /// fields. It expects myDestinatario.Cliente to be set, as checked by the caller.
        /// </summary>
        private void Carregar_Dados_Cliente()
        {
            myEndereco_Comercial.Logradouro = myDestinatario.Cliente.Endereco_Comercial.Logradouro;
            myEndereco_Comercial.Numero = myDestinatario.Cliente.Endereco_Comercial.Numero;
            myEndereco_Comercial.Complemento = myDestinatario.Cliente.Endereco_Comercial.Complemento;
            myEndereco_Comercial.Bairro = myDestinatario.Cliente.Endereco_Comercial.Bairro;
            myEndereco_Comercial.Cidade = myDestinatario.Cliente.Endereco_Comercial.Cidade_Nome;
            myEndereco_Comercial.UF = myDestinatario.Cliente.Endereco_Comercial.UF;
            myEndereco_Comercial.Pais = myDestinatario.Cliente.Endereco_Comercial.Pais_Nome;
            myEndereco_Comercial.CEP = myDestinatario.Cliente.Endereco_Comercial.CEP;

            myEndereco_Cobranca.Logradouro = myDestinatario.Cliente.Endereco_Comercial.Logradouro;
            myEndereco_Cobranca.Numero = myDestinatario.Cliente.Endereco_Comercial.Numero;
            myEndereco_Cobranca.Complemento = myDestinatario.Cliente.Endereco_Comercial.Complemento;
            myEndereco_Cobranca.Bairro = myDestinatario.Cliente.Endereco_Comercial.Bairro;
            myEndereco_Cobranca.Cidade = myDestinatario.Cliente.Endereco_Comercial.Cidade_Nome;
            myEndereco_Cobranca.UF = myDestinatario.Cliente.Endereco_Comercial.UF;
            myEndereco_Cobranca.Pais = myDestinatario.Cliente.Endereco_Comercial.Pais_Nome;
            myEndereco_Cobranca.CEP = myDestinatario.Cliente.Endereco_Comercial.CEP;

            // Pessoa_Juridica decides whether CNPJ or CPF goes into the shared document field.
            if (myDestinatario.Pessoa_Juridica)
                this.textEdit_CNPJ_CPF.Text = myDestinatario.Cliente.CNPJ;
            else
                this.textEdit_CNPJ_CPF.Text = myDestinatario.Cliente.CPF;

            this.textEdit_IE_RG.Text = myDestinatario.Cliente.IE_RG;

            this.textEdit_IP.Text = myDestinatario.Cliente.IP;

            this.textEdit_SUFRAMA.Text = myDestinatario.Cliente.SUFRAMA;

            // Called last, because the labels depend on the UF just written into the commercial
            // address.
            Ajustar_Labels_Pessoa_Juridica_Fisica();
        }

        /// <summary>
        /// Same as the client load, but from myDestinatario.Fornecedor.
        /// </summary>
        private void Carregar_Dados_Fornecedor(string sDist_Pkey)
        {
            myEndereco_Comercial.Logradouro = myDestinatario.Fornecedor.Endereco_Comercial.Logradouro;
            myEndereco_Comercial.Numero = myDestinatario.Fornecedor.Endereco_Comercial.Numero;
            myEndereco_Comercial.Complemento = myDestinatario.Fornecedor.Endereco_Comercial.Complemento;
            myEndereco_Comercial.Bairro = myDestinatario.Fornecedor.Endereco_Comercial.Bairro;
            myEndereco_Comercial.Cidade = myDestinatario.Fornecedor.Endereco_Comercial.Cidade_Nome;
            myEndereco_Comercial.UF = myDestinatario.Fornecedor.Endereco_Comercial.UF;
            myEndereco_Comercial.Pais = myDestinatario.Fornecedor.Endereco_Comercial.Pais_Nome;
            myEndereco_Comercial.CEP = myDestinatario.Fornecedor.Endereco_Comercial.CEP;

            myEndereco_Cobranca.Logradouro = myDestinatario.Fornecedor.Endereco_Comercial.Logradouro;
            myEndereco_Cobranca.Numero = myDestinatario.Fornecedor.Endereco_Comercial.Numero;
            myEndereco_Cobranca.Complemento = myDestinatario.Fornecedor.Endereco_Comercial.Complemento;
            myEndereco_Cobranca.Bairro = myDestinatario.Fornecedor.Endereco_Comercial.Bairro;
            myEndereco_Cobranca.Cidade = myDestinatario.Fornecedor.Endereco_Comercial.Cidade_Nome;
            myEndereco_Cobranca.UF = myDestinatario.Fornecedor.Endereco_Comercial.UF;
            myEndereco_Cobranca.Pais = myDestinatario.Fornecedor.Endereco_Comercial.Pais_Nome;
            myEndereco_Cobranca.CEP = myDestinatario.Fornecedor.Endereco_Comercial.CEP;

            if (myDestinatario.Pessoa_Juridica)
                this.textEdit_CNPJ_CPF.Text = myDestinatario.Fornecedor.CNPJ;
            else
                this.textEdit_CNPJ_CPF.Text = myDestinatario.Fornecedor.CPF;

            this.textEdit_IE_RG.Text = myDestinatario.Fornecedor.IE_RG;

            // The IP field is always emptied for a supplier.
            this.textEdit_IP.Text = string.Empty;

            this.textEdit_SUFRAMA.Text = myDestinatario.Fornecedor.SUFRAMA;

            Ajustar_Labels_Pessoa_Juridica_Fisica();
        }

        /// <summary>
        /// Sets the caption and mask of the document field, and the caption of the IE/RG field,
        /// from Pessoa_Juridica and the commercial UF.
        /// </summary>
        private void Ajustar_Labels_Pessoa_Juridica_Fisica()
        {
            if (myDestinatario == null)
                return;

            // Four cases. Individual with a non-"EX" UF gives "CPF:" with the CPF mask. Company
            // with a non-"EX" UF gives "CNPJ:" with the CNPJ mask. Either kind with UF "EX" gives
            // "Doc:" with no mask.
            if (!myDestinatario.Pessoa_Juridica)
            {
                if (myEndereco_Comercial.UF == "EX")
                {
                    this.layoutControlItem_CNPJ_CPF.Text = "Doc:";

                    this.textEdit_CNPJ_CPF.CALTARIX_Limpar_Mascara();
                }
                else
                {
                    this.layoutControlItem_CNPJ_CPF.Text = "CPF:";

                    this.textEdit_CNPJ_CPF.CALTARIX_Mascarar_CPF();
                }

                // The second document label follows only Pessoa_Juridica: "RG:" for individuals
                // and "IE:" for companies, whatever the UF.
                this.layoutControlItem_IE_RG.Text = "RG:";
            }
            else
            {
                if (myEndereco_Comercial.UF == "EX")
                {
                    this.layoutControlItem_CNPJ_CPF.Text = "Doc:";

                    this.textEdit_CNPJ_CPF.CALTARIX_Limpar_Mascara();
                }
                else
                {
                    this.layoutControlItem_CNPJ_CPF.Text = "CNPJ:";

                    this.textEdit_CNPJ_CPF.CALTARIX_Mascarar_CNPJ();
                }

                this.layoutControlItem_IE_RG.Text = "IE:";
            }
        }

        #endregion Métodos utilitários
    }
}
