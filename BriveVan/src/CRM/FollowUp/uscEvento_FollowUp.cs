/*
 * Edits a single follow-up event. The constructor builds the designer layout, fills the category,
 * employee and reminder lists, and wires the format, priority and full-day handlers. Carregar
 * copies the held clsEvento_FollowUp into the controls and reads the saved reminder from the
 * database. It then locks the form when the event is archived, when it is particular and owned by
 * another user, or when it is flagged as locked. Salvar copies the controls back into the same
 * object. The HTML editor, the read-only viewer, the custom-fields tab and the attachments tab are
 * created only on first need and kept in fields, and Bloquear records the lock so those late
 * controls can lock themselves.
 */
using CALTARIX;
using CALTARIX.Extensions;
using CALTARIX.Funcoes;
using CALTARIX.Winforms;
using CALTARIX.Winforms.Componentes;
using BriveVan.Componentes;
using BriveVan.Componentes.CALTARIXRichEditControl;
using BriveVan.Componentes.CALTARIXSessaoDetalhe;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.Filtros;
using BriveVan.Global;
using BriveVan.Idiomas;
using BriveVan.Objetos;
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace BriveVan.CRM.FollowUp
{
    public partial class uscEvento_FollowUp : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Setting this changes no control. Carregar must be called afterwards to copy its fields
        /// into the form, and Salvar writes the form back into this same instance.
        /// </summary>
        public BriveVan.Objetos.clsEvento_FollowUp Evento
        {
            get => myEvento;
            set => myEvento = value;
        }

        /// <summary>
        /// Written only by Bloquear, as the inverse of its argument. Carregar reads it right after
        /// its own Bloquear calls to decide whether the locked-event and editable-until rules still
        /// apply.
        /// </summary>
        public bool CALTARIX_Editavel { get; private set; } = false;

        /// <summary>
        /// True only when Carregar found an editable event flagged as locked and left just the
        /// archive checkbox usable. Novo and the start of each lock decision in Carregar reset it
        /// to false.
        /// </summary>
        public bool CALTARIX_Somente_Arquivar { get; private set; } = false;

        /// <summary>
        /// Turns the selected reminder key into minutes relative to the event. "X" (none) and "-1"
        /// (mural) both give int.MinValue, and any other key is parsed, so "-30" yields -30,
        /// meaning thirty minutes before. A key that is not numeric would make Convert.ToInt32
        /// throw.
        /// </summary>
        public int Lembrete_Minutos
        {
            get
            {
                // The "X" key is checked before parsing because it is the only key that is not a
                // number.
                if (ExtComboBoxEdit.CALTARIX_Pegar_Item(comboBoxEdit_Lembrete).Chave == "X") return int.MinValue;
                else
                {
                    // The mural key "-1" is numeric but is not a minute offset, so it also maps to
                    // int.MinValue; Exibir_no_Mural reports that case separately.
                    if (Exibir_no_Mural) return int.MinValue;
                    else return Convert.ToInt32(BriveVan.Componentes.Extensoes.ExtComboBoxEdit.CALTARIX_Pegar_Item(comboBoxEdit_Lembrete).Chave);
                }
            }
        }
        /// <summary>
        /// True only for the "-1" item added in Inicializar_Componentes.
        /// </summary>
        public bool Exibir_no_Mural => ExtComboBoxEdit.CALTARIX_Pegar_Item(comboBoxEdit_Lembrete).Chave == "-1";
        public bool Arquivo_Marcado => checkEdit_Evento_Concluido.Checked;

        /// <summary>
        /// Forwards to the participants child control created in Inicializar_Componentes, so it is
        /// usable from construction onwards and reflects whatever that control currently holds.
        /// </summary>
        public List<clsEvento_FollowUp.EventoParticipantes> Participantes { get => myUscParticipantes.Participantes; set => myUscParticipantes.Participantes = value; }

        /// <summary>
        /// Custom-fields tab content, created by Pegar_Dicionario the first time that tab is shown.
        /// Carregar and Salvar touch it only when it is not null.
        /// </summary>
        private uscEvento_FollowUp_Dicionario myUscLista_Preco_Dicionario;

        private uscEvento_FollowUp_Relacionamento myUscRelacionamento;

        private uscEvento_FollowUp_Participantes myUscParticipantes;

        /// <summary>
        /// Set by Carregar so that the attachments tab rebuilds its content the next time it is
        /// shown. Carregar_Anexos clears it before loading.
        /// </summary>
        private bool myAnexos_Pendentes = false;
        private uscEvento_FollowUp_Anexos myAnexos;

        /// <summary>
        /// Created by Pegar_Editor_HTML only when HTML format is first selected. Ajustar_Formatacao
        /// and the plain-text branch of Carregar test it for null before use.
        /// </summary>
        private CALTARIXRichEditControl caltarixRichEditControl_Anotacoes; // criação tardia
        private DevExpress.XtraRichEdit.RichEditControl richEditControl_Anotacoes; // criação tardia

        /// <summary>
        /// Last value passed to Bloquear. The custom-fields and attachments controls read it when
        /// they are created later, so they match a lock applied before they existed.
        /// </summary>
        private bool myBloqueado = false;

        /// <summary>
        /// Starts as an empty event with a null session, so Salvar can fill it even when Carregar
        /// was never called.
        /// </summary>
        private clsEvento_FollowUp myEvento = new clsEvento_FollowUp((BriveVan.Objetos.clsSessao)null);

        /// <summary>
        /// InitializeComponent must run first because Inicializar_Componentes fills and adds
        /// controls that the designer creates. The handlers are attached last, so the defaults set
        /// during initialization do not trigger them.
        /// </summary>
        public uscEvento_FollowUp()
        {
            InitializeComponent();

            Inicializar_Componentes();

            // Both buttons share GroupIndex 0, so checking one unchecks the other.
            // Ajustar_Formatacao picks its branch from the current checked state rather than from
            // the sender.
            checkButton_Formato_Texto.CheckedChanged += (s, e) => Ajustar_Formatacao();
            checkButton_Formato_HTML.CheckedChanged += (s, e) => Ajustar_Formatacao();
            // Keeps the two priority boxes mutually exclusive, while still allowing both to be
            // unchecked; Salvar maps that case to Prioridade_Normal.
            checkEdit_Prioridade_Alta.CheckedChanged += (s, e) => { if(checkEdit_Prioridade_Alta.Checked) checkEdit_Prioridade_Baixa.Checked = false; };
            checkEdit_Prioridade_Baixa.CheckedChanged += (s, e) => { if(checkEdit_Prioridade_Baixa.Checked) checkEdit_Prioridade_Alta.Checked = false; };
            // Also runs on start-date changes, so while full day is checked, moving the start date
            // moves the end date to the following day.
            checkEdit_Evento_FullTime.CheckedChanged += (s, e) => Ajustar_FullTime();
            dateEdit_Inicio.EditValueChanged += (s, e) => Ajustar_FullTime();
        }

        /// <summary>
        /// Moves the annotation text between the plain memo and the HTML editor whenever the format
        /// changes. Switching to text keeps only the editor's plain text, so any HTML formatting is
        /// lost. Switching to HTML loads the memo's text, creating the editor on first use.
        /// </summary>
        private void Ajustar_Formatacao()
        {
            if(checkButton_Formato_Texto.Checked)
            {
                // When the editor was never created, the memo already holds the only copy of the
                // text.
                if (caltarixRichEditControl_Anotacoes != null) 
                    memoEdit_Anotacoes.Text = caltarixRichEditControl_Anotacoes.CALTARIX_Texto;

                layoutControlItem_Anotacoes_Edit_HTML.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                layoutControlItem_Anotacoes_Edit_TXT.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            }
            else if(checkButton_Formato_HTML.Checked)
            {
                // Goes through Pegar_Editor_HTML so the editor exists and sits in its layout item
                // before it is shown.
                Pegar_Editor_HTML().CALTARIX_Texto = memoEdit_Anotacoes.Text;

                layoutControlItem_Anotacoes_Edit_HTML.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                layoutControlItem_Anotacoes_Edit_TXT.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            }
        }

        /// <summary>
        /// Creates the rich editor once, adds it to the layout control's controls and binds it to
        /// the HTML edit item. Later calls return the same instance.
        /// </summary>
        private CALTARIXRichEditControl Pegar_Editor_HTML()
        {
            if (caltarixRichEditControl_Anotacoes == null)
            {
                caltarixRichEditControl_Anotacoes = new Componentes.CALTARIXRichEditControl.CALTARIXRichEditControl();
                caltarixRichEditControl_Anotacoes.Name = "caltarixRichEditControl_Anotacoes";
                layoutControl_Principal.Controls.Add(caltarixRichEditControl_Anotacoes);

                layoutControlItem_Anotacoes_Edit_HTML.Control = caltarixRichEditControl_Anotacoes;
                layoutControlItem_Anotacoes_Edit_HTML.TextVisible = false;
            }

            return caltarixRichEditControl_Anotacoes;
        }

        /// <summary>
        /// Creates a read-only rich viewer once, in Simple view with pixel layout, and binds it to
        /// the view item that Bloquear shows while the event is locked.
        /// </summary>
        private DevExpress.XtraRichEdit.RichEditControl Pegar_Editor_Leitura()
        {
            if (richEditControl_Anotacoes == null)
            {
                richEditControl_Anotacoes = new DevExpress.XtraRichEdit.RichEditControl();

                richEditControl_Anotacoes.Name = "richEditControl_Anotacoes";
                richEditControl_Anotacoes.ActiveViewType = DevExpress.XtraRichEdit.RichEditViewType.Simple;
                richEditControl_Anotacoes.LayoutUnit = DevExpress.XtraRichEdit.DocumentLayoutUnit.Pixel;
                richEditControl_Anotacoes.Options.Printing.PrintPreviewFormKind = DevExpress.XtraRichEdit.PrintPreviewFormKind.Dialog;
                richEditControl_Anotacoes.ReadOnly = true;

                layoutControl_Principal.Controls.Add(richEditControl_Anotacoes);

                layoutControlItem_Anotacoes_View.Control = richEditControl_Anotacoes;
                layoutControlItem_Anotacoes_View.TextVisible = false;
            }

            return richEditControl_Anotacoes;
        }

        /// <summary>
        /// Fills the viewer from the event, not from the editors, so it shows the last loaded or
        /// saved annotation. HTML annotations go through HtmlText and plain ones through Text.
        /// </summary>
        private void Preencher_Editor_Leitura()
        {
            if (myEvento.Anotacao_HTML) Pegar_Editor_Leitura().HtmlText = myEvento.Anotacoes;
            else
            {
                Pegar_Editor_Leitura().Text = myEvento.Anotacoes;
                // The field is used directly here because the Pegar_Editor_Leitura call on the
                // line above guarantees it is created.
                richEditControl_Anotacoes.Refresh();
            }
        }

        /// <summary>
        /// A full-day event has both times at 00:00, set read-only, and ends one day after its
        /// start. For example, a start on day 10 gives an end of 00:00 on day 11. Unchecking only
        /// unlocks the times and leaves their values and the end date as they were.
        /// </summary>
        private void Ajustar_FullTime()
        {
            if(checkEdit_Evento_FullTime.Checked)
            {
                timeSpanEdit_Inicio.TimeSpan = new TimeSpan(0, 0, 0);
                timeSpanEdit_Inicio.ReadOnly = true;

                timeSpanEdit_Termino.TimeSpan = new TimeSpan(0, 0, 0);
                timeSpanEdit_Termino.ReadOnly = true;

                // Only the date part matters here, because Salvar rebuilds both moments from the
                // date editors plus the time editors.
                dateEdit_Termino.DateTime = dateEdit_Inicio.DateTime.AddDays(1);
            }
            else
            {
                timeSpanEdit_Inicio.ReadOnly = false;
                timeSpanEdit_Termino.ReadOnly = false;
            }
        }

        /// <summary>
        /// Sets default dates, loads the lookup lists, hosts the relationship and participants
        /// controls, fills the reminder list and hides the panels that only Carregar shows.
        /// </summary>
        private void Inicializar_Componentes()
        {
            dateEdit_Inicio.DateTime = DateTime.Now;
            dateEdit_Termino.DateTime = DateTime.Now.AddDays(1);
            
            // A single connection serves both list loads and is closed right after them; later
            // database work opens its own connections.
            CALTARIX.ConexaoSqlClient con = new ConexaoSqlClient(BriveVan.Global.GlobalUtil.Logon.String_Conexao);
            // Salvar and Carregar treat SelectedIndex 0 of this list as "no category".
            comboBoxEdit_Categoria.CALTARIX_Carregar_Evento_FollowUp_Categoria(con, clsEvento_FollowUp_Categoria.eBool.Sim, clsEvento_FollowUp_Categoria.eBool.Sim, true, "<NÃO CATEGORIZADO>");

            caltarixFiltro_Funcionario_searchLookUpEdit.CALTARIX_Permitir_Opcao_Todos = false;
            caltarixFiltro_Funcionario_searchLookUpEdit.CALTARIX_Carregar_Ativos(con);
            con.Fechar();

            // The child controls are docked into placeholder XtraUserControls from the designer,
            // so the layout positions the placeholders and the children fill them.
            myUscRelacionamento = new uscEvento_FollowUp_Relacionamento();
            myUscRelacionamento.Dock = DockStyle.Fill;
            myUscRelacionamento.CALTARIX_Carregar(false);
            xtraUserControl_Relacionamento.Controls.Add(myUscRelacionamento);

            // Created eagerly, unlike the custom-fields and attachments tabs, because the
            // Participantes property forwards to it at any time.
            myUscParticipantes = new uscEvento_FollowUp_Participantes();
            myUscParticipantes.Dock = DockStyle.Fill;
            xtraUserControl_Participantes.Controls.Add(myUscParticipantes);

            textEdit_Proprietario.Text = BriveVan.Global.GlobalUtil.Logon.Usuario_Logado.Nome;

            // Ajustar_FullTime is called directly because the CheckedChanged handler is not
            // attached yet at this point in the constructor.
            checkEdit_Evento_FullTime.Checked = true;
            Ajustar_FullTime();

            // The attachments tab stays hidden for a new event; Carregar makes it visible, and
            // Novo hides it again.
            layoutControlGroup_Anexos.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // Tab contents load lazily, each time the user switches tabs.
            tabbedControlGroup1.SelectedPageChanged += (s, e) =>
            {
                Carregar_Aba_Selecionada();
            };

            // The text editor is disabled so that only listed items can be chosen, which keeps the
            // keys parseable by Lembrete_Minutos.
            comboBoxEdit_Lembrete.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // Each key is a minute offset before the event, negative for "before", for example
            // "-1440" for one day. "X" and "-1" are the two non-offset options.
            ExtComboBoxEdit.CALTARIX_Adicionar_Item(comboBoxEdit_Lembrete, "X", "Nenhum");
            ExtComboBoxEdit.CALTARIX_Adicionar_Item(comboBoxEdit_Lembrete, "-1", "Exibir no Mural");
            ExtComboBoxEdit.CALTARIX_Adicionar_Item(comboBoxEdit_Lembrete, "0", "Na Hora");
            ExtComboBoxEdit.CALTARIX_Adicionar_Item(comboBoxEdit_Lembrete, "-5", "5 Minutos Antes");
            ExtComboBoxEdit.CALTARIX_Adicionar_Item(comboBoxEdit_Lembrete, "-10", "10 Minutos Antes");
            ExtComboBoxEdit.CALTARIX_Adicionar_Item(comboBoxEdit_Lembrete, "-15", "15 Minutos Antes");
            ExtComboBoxEdit.CALTARIX_Adicionar_Item(comboBoxEdit_Lembrete, "-30", "30 Minutos Antes");
            ExtComboBoxEdit.CALTARIX_Adicionar_Item(comboBoxEdit_Lembrete, "-60", "1 Hora Antes");
            ExtComboBoxEdit.CALTARIX_Adicionar_Item(comboBoxEdit_Lembrete, "-90", "1,5 Horas Antes");
            ExtComboBoxEdit.CALTARIX_Adicionar_Item(comboBoxEdit_Lembrete, "-120", "2 Horas Antes");
            ExtComboBoxEdit.CALTARIX_Adicionar_Item(comboBoxEdit_Lembrete, "-180", "3 Horas Antes");
            ExtComboBoxEdit.CALTARIX_Adicionar_Item(comboBoxEdit_Lembrete, "-240", "4 Horas Antes");
            ExtComboBoxEdit.CALTARIX_Adicionar_Item(comboBoxEdit_Lembrete, "-300", "5 Horas Antes");
            ExtComboBoxEdit.CALTARIX_Adicionar_Item(comboBoxEdit_Lembrete, "-360", "6 Horas Antes");
            ExtComboBoxEdit.CALTARIX_Adicionar_Item(comboBoxEdit_Lembrete, "-420", "7 Horas Antes");
            ExtComboBoxEdit.CALTARIX_Adicionar_Item(comboBoxEdit_Lembrete, "-480", "8 Horas Antes");
            ExtComboBoxEdit.CALTARIX_Adicionar_Item(comboBoxEdit_Lembrete, "-540", "9 Horas Antes");
            ExtComboBoxEdit.CALTARIX_Adicionar_Item(comboBoxEdit_Lembrete, "-600", "10 Horas Antes");
            ExtComboBoxEdit.CALTARIX_Adicionar_Item(comboBoxEdit_Lembrete, "-660", "11 Horas Antes");
            ExtComboBoxEdit.CALTARIX_Adicionar_Item(comboBoxEdit_Lembrete, "-720", "0,5 Dia Antes");
            ExtComboBoxEdit.CALTARIX_Adicionar_Item(comboBoxEdit_Lembrete, "-1080", "18 Horas Antes");
            ExtComboBoxEdit.CALTARIX_Adicionar_Item(comboBoxEdit_Lembrete, "-1440", "1 Dia Antes");
            ExtComboBoxEdit.CALTARIX_Adicionar_Item(comboBoxEdit_Lembrete, "-2880", "2 Dias Antes");
            ExtComboBoxEdit.CALTARIX_Adicionar_Item(comboBoxEdit_Lembrete, "-4320", "3 Dias Antes");
            ExtComboBoxEdit.CALTARIX_Adicionar_Item(comboBoxEdit_Lembrete, "-5760", "4 Dias Antes");
            ExtComboBoxEdit.CALTARIX_Adicionar_Item(comboBoxEdit_Lembrete, "-10080", "1 Semana Antes");
            ExtComboBoxEdit.CALTARIX_Adicionar_Item(comboBoxEdit_Lembrete, "-20160", "2 Semanas Antes");
            ExtComboBoxEdit.CALTARIX_Adicionar_Item(comboBoxEdit_Lembrete, "-43200", "1 Mês Antes");
            // Index 0 is "Nenhum", so new events start with no reminder.
            comboBoxEdit_Lembrete.SelectedIndex = 0;

            caltarixPainelMensagem.CALTARIX_Ajustar_Icone(Componentes.CALTARIXPainelMensagem.CALTARIXPainelMensagem.eTipo_Icone.Warning);
            // Both panels stay hidden until Carregar decides whether there is a message or a
            // last-update record to show.
            layoutControlItem_Mensagem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            layoutControlItem_Atualizacao.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
        }

        /// <summary>
        /// Prevents changing the related records. In multiple-entry mode the relationship control
        /// is also reloaded with true instead of the false used elsewhere.
        /// </summary>
        public void CALTARIX_Bloquear_Relacionamento(bool bModo_Lancamento_Multiplo = false)
        {
            myUscRelacionamento.CALTARIX_Bloquear(true);

            if (bModo_Lancamento_Multiplo) myUscRelacionamento.CALTARIX_Carregar(true);
        }

        /// <summary>
        /// Resets the form state for a new event without clearing the text fields. When an
        /// Ordem_Servico is already related, the logged user's employee becomes the responsible
        /// person.
        /// </summary>
        public void Novo()
        {
            CALTARIX_Somente_Arquivar = false;

            layoutControlGroup_Anexos.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

            checkEdit_Evento_FullTime.Checked = true;
            Ajustar_FullTime();

            if (myUscRelacionamento.Ordem_Servico != null)
            {
                Preencher_Responsavel_Logado();
            }
        }

        /// <summary>
        /// Uses the Funcionario of the logged user; it may be null when that user has no linked
        /// employee.
        /// </summary>
        public void Preencher_Responsavel_Logado()
        {
            caltarixFiltro_Funcionario_searchLookUpEdit.Funcionario = Util.Logon.Usuario_Logado.Funcionario;
        }

        /// <summary>
        /// Copies every field of the held event into the controls. It then loads the saved
        /// reminder, re-enables attachments, and finally decides the lock state and message from
        /// the archive, owner, lock and editable-until rules, in that order.
        /// </summary>
        public void Carregar()
        {
            textEdit_Assunto.Text = myEvento.Assunto;
            textEdit_Local.Text = myEvento.Local;

            if(myEvento.Prioridade == clsEvento_FollowUp.ePrioridade.Alta)
            {
                checkEdit_Prioridade_Alta.Checked = true;
                checkEdit_Prioridade_Baixa.Checked = false;
            }
            else if(myEvento.Prioridade == clsEvento_FollowUp.ePrioridade.Prioridade_Baixa)
            {
                checkEdit_Prioridade_Alta.Checked = false;
                checkEdit_Prioridade_Baixa.Checked = true;
            }
            else
            {
                checkEdit_Prioridade_Alta.Checked = false;
                checkEdit_Prioridade_Baixa.Checked = false;
            }

            caltarixTextEditNumero_Valor.Valor = myEvento.Valor;

            dateEdit_Inicio.DateTime = myEvento.Data_Hora_Inicio;
            dateEdit_Termino.DateTime = myEvento.Data_Hora_Termino;
            // Only the time of day goes to the time editors; the date editors hold the full value,
            // and Salvar recombines them.
            timeSpanEdit_Inicio.TimeSpan = new TimeSpan(myEvento.Data_Hora_Inicio.Hour, myEvento.Data_Hora_Inicio.Minute, myEvento.Data_Hora_Inicio.Second);
            timeSpanEdit_Termino.TimeSpan = new TimeSpan(myEvento.Data_Hora_Termino.Hour, myEvento.Data_Hora_Termino.Minute, myEvento.Data_Hora_Termino.Second);

            // An event counts as full-day when both loaded times are exactly 00:00; setting this
            // raises CheckedChanged, which runs Ajustar_FullTime and may move the end date, so the
            // loaded end date is set again afterwards.
            checkEdit_Evento_FullTime.Checked = timeSpanEdit_Inicio.TimeSpan.TotalMinutes == 0 && timeSpanEdit_Termino.TimeSpan.TotalMinutes == 0;
            dateEdit_Termino.DateTime = myEvento.Data_Hora_Termino;

            // A null category selects index 0, the uncategorized placeholder.
            if (myEvento.Categoria != null) ExtComboBoxEdit.CALTARIX_Posicionar_Item(comboBoxEdit_Categoria, myEvento.Categoria.ID);
            else comboBoxEdit_Categoria.SelectedIndex = 0;
            
            checkEdit_Evento_Concluido.Checked = myEvento.Arquivo_Morto;
            checkEdit_Evento_Particular.Checked = myEvento.Evento_Particular;
            checkEdit_Evento_Pessoal.Checked = myEvento.Evento_Pessoal;

            // Relacionamento
            myUscRelacionamento.Cliente = myEvento.Cliente;
            myUscRelacionamento.Fornecedor = myEvento.Fornecedor;
            myUscRelacionamento.Nota_Fiscal_Propria = myEvento.Nota_Fiscal_Propria;
            myUscRelacionamento.Orcamento = myEvento.Orcamento;
            myUscRelacionamento.Ordem_Servico = myEvento.Ordem_Servico;
            myUscRelacionamento.Pedido_Venda = myEvento.Pedido_Venda;
            myUscRelacionamento.Pedido_Compra = myEvento.Pedido_Compra;
            myUscRelacionamento.Ordem_Producao = myEvento.Ordem_Producao;
            myUscRelacionamento.Projeto = myEvento.Projeto;
            myUscRelacionamento.Titulo_Pagar = myEvento.Titulo_Pagar;
            myUscRelacionamento.Titulo_Receber = myEvento.Titulo_Receber;

            // Reloaded with false after all related records are assigned, so it displays the new
            // values.
            myUscRelacionamento.CALTARIX_Carregar(false);

            caltarixFiltro_Funcionario_searchLookUpEdit.Funcionario = myEvento.Responsavel;
            checkEdit_Gerar_Ocupacao.Checked = myEvento.Evento_Gera_Ocupacao;

            // Anotações
            if (myEvento.Anotacao_HTML)
            {
                // Checking the HTML button fires Ajustar_Formatacao, which copies the memo text
                // into the HTML editor; the explicit CALTARIX_HTML assignment below must come
                // after it so the stored HTML replaces that copy.
                checkButton_Formato_HTML.Checked = true;
                Pegar_Editor_HTML().CALTARIX_HTML = myEvento.Anotacoes;
                memoEdit_Anotacoes.Text = caltarixRichEditControl_Anotacoes.CALTARIX_Texto;                
            }
            else
            {
                // Checking the text button runs Ajustar_Formatacao, which may overwrite the memo
                // with the editor's text. The explicit memo assignment below must therefore come
                // after it.
                checkButton_Formato_Texto.Checked = true;
                if (caltarixRichEditControl_Anotacoes != null)
                    caltarixRichEditControl_Anotacoes.CALTARIX_Texto = myEvento.Anotacoes;
                
                memoEdit_Anotacoes.Text = myEvento.Anotacoes;
            }

            // The viewer is refreshed only if it already exists; otherwise Bloquear fills it on
            // creation.
            if (richEditControl_Anotacoes != null) Preencher_Editor_Leitura();

            // Campos Personalizados
            if (myUscLista_Preco_Dicionario != null) { myUscLista_Preco_Dicionario.Evento_FollowUp = myEvento; myUscLista_Preco_Dicionario.Carregar(); }

            // The last-update row appears only for loaded events, showing who changed the event
            // last and when.
            layoutControlItem_Atualizacao.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            caltarixSessaoDetalhe_Alteracao.CALTARIX_Data = myEvento.Data_Ultima_Alteracao;
            caltarixSessaoDetalhe_Alteracao.CALTARIX_Sessao = new clsSessao(myEvento.Ultima_Alteracao_Usuario) { ID = string.Empty };

            if (myEvento.Proprietario != null) textEdit_Proprietario.Text = myEvento.Proprietario.Nome;

            caltarixPainelMensagem.CALTARIX_Mensagem = string.Empty;
            layoutControlItem_Mensagem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

            myUscParticipantes.Evento = myEvento;
            myUscParticipantes.CALTARIX_Carregar();

            // The connection is opened even when the reminder query below is skipped, and it is
            // closed only after the tab reload further down.
            CALTARIX.ConexaoSqlClient con = new ConexaoSqlClient(BriveVan.Global.GlobalUtil.Logon.String_Conexao);

            // The saved reminder is looked up only for stored events whose owner has a linked
            // employee. New events keep the current selection.
            if (!myEvento.Pkey.IsNullOrWhiteSpace() && myEvento.Proprietario != null && myEvento.Proprietario.Funcionario != null)
            {
                CALTARIX.Stored_Procedure sp = new CALTARIX.Stored_Procedure("sp_uscEvento_FollowUp_Carregar_Pegar_Lembrete");
                // Guid.Parse throws when Pkey is not a valid GUID.
                sp.Adicionar_Parametro("@crma_crmf_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(myEvento.Pkey), false);
                sp.Adicionar_Parametro("@cuse_empl_fkey", SqlDbType.Char, myEvento.Proprietario.Funcionario.ID, false);

                if (myEvento.Responsavel != null) sp.Adicionar_Parametro("@crmf_para_empl_fkey", SqlDbType.Char, myEvento.Responsavel.ID, false);
                else sp.Adicionar_Parametro("@crmf_para_empl_fkey", SqlDbType.Char, DBNull.Value, false);

                con.Carregar_Stored_Procedure(sp);

                // The first row's minute value is used to position the reminder combo by key, so
                // it must match one of the keys added in Inicializar_Componentes.
                if (sp.Retorno_DataSet.Tables[0].Rows.Count > 0)
                {                    
                    ExtComboBoxEdit.CALTARIX_Posicionar_Item(comboBoxEdit_Lembrete, sp.Retorno_DataSet.Tables[0].Rows[0]["crma_alert_minutes"].ToString());
                }
                else
                {                    
                    // No stored reminder row means "Nenhum".
                    ExtComboBoxEdit.CALTARIX_Posicionar_Item(comboBoxEdit_Lembrete, "X");
                }
            }

            // Marks the attachments for reloading, so switching back to that tab shows the newly
            // loaded event's files.
            myAnexos_Pendentes = true;

            layoutControlGroup_Anexos.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            // Loads the current tab at once when it is the custom-fields or attachments tab, since
            // no tab change will fire.
            Carregar_Aba_Selecionada();

            con.Fechar();
            // Archived events are locked for everyone, regardless of ownership.
            if (myEvento.Arquivo_Morto)
            {
                Bloquear(true);
                caltarixPainelMensagem.CALTARIX_Mensagem = "ATENÇÃO! Este evento está em Arquivo Morto e não pode ser alterado.";
                layoutControlItem_Mensagem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            }
            else
            {
                // A particular event is locked for anyone who is not its owner. When the owner is
                // null, the event stays editable.
                if(myEvento.Evento_Particular)
                {
                    if(myEvento.Proprietario != null && myEvento.Proprietario.ID != BriveVan.Global.GlobalUtil.Logon.Usuario_Logado.ID)
                    {
                        Bloquear(true);
                        caltarixPainelMensagem.CALTARIX_Mensagem = "ATENÇÃO! Somente o proprietário [" + textEdit_Proprietario.Text + "] pode alterar este evento.";
                        layoutControlItem_Mensagem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                    }
                    else
                    {
                        Bloquear(false);
                    }
                }
                else if(myEvento.Proprietario != null && myEvento.Proprietario.ID != BriveVan.Global.GlobalUtil.Logon.Usuario_Logado.ID && myEvento.Evento_Particular)
                {
                    Bloquear(true);
                    caltarixPainelMensagem.CALTARIX_Mensagem = "ATENÇÃO! Somente o proprietário [" + textEdit_Proprietario.Text + "] pode alterar este evento.";
                    layoutControlItem_Mensagem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                }
                else
                {
                    Bloquear(false);
                }
            }

            // Reset before the lock check so that a previous load cannot leave archive-only mode
            // on.
            CALTARIX_Somente_Arquivar = false;
            // Runs after the archive and owner checks so a locked event overrides them: everything
            // is blocked except the archive checkbox, which is re-enabled after Bloquear so the
            // user can still archive it. CALTARIX_Editavel is read here after Bloquear has set it,
            // so it is true only when those earlier checks left the event editable.
            if(CALTARIX_Editavel && myEvento.Travado)
            {
                Bloquear(true);

                checkEdit_Evento_Concluido.ReadOnly = false;
                CALTARIX_Somente_Arquivar = true;

                caltarixPainelMensagem.CALTARIX_Mensagem = BriveVan.Idiomas.Mensagens_Telas.uscEvento_FollowUp__Evento_Travado;
                layoutControlItem_Mensagem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            }
            else if(CALTARIX_Editavel && myEvento.Editavel_Ate != DateTime.MinValue)
            {
                caltarixPainelMensagem.CALTARIX_Mensagem = string.Format(BriveVan.Idiomas.Mensagens_Telas.uscEvento_FollowUp__Evento_Editavel_Ate, myEvento.Editavel_Ate);
                layoutControlItem_Mensagem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            }
        }

        /// <summary>
        /// Switches the whole form between editing and read-only. Locking hides the format bar and
        /// both editors and shows the read-only viewer filled from the event. Unlocking shows the
        /// editor that matches the checked format. The lock is then applied to the controls, and
        /// the state is stored for late-created tabs.
        /// </summary>
        public void Bloquear(bool bBloquear)
        {
            myBloqueado = bBloquear;

            // Attachments may not exist yet; Carregar_Anexos applies the same flags from
            // myBloqueado when it creates them.
            if (myAnexos != null)
            {
                myAnexos.CALTARIX_Controle_Repositorio_Anexos.CALTARIX_Habilitar_Excluir = !bBloquear;
                myAnexos.CALTARIX_Controle_Repositorio_Anexos.CALTARIX_Habilitar_Upload = !bBloquear;
            }

            if (bBloquear)
            {
                simpleLabelItem_Formato.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                layoutControlItem_Formato_TXT.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                layoutControlItem_Formato_HTML.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                emptySpaceItem_Formato.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                layoutControlItem_Anotacoes_Edit_TXT.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                layoutControlItem_Anotacoes_Edit_HTML.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

                // Filling the viewer creates it on first lock.
                Preencher_Editor_Leitura();
                layoutControlItem_Anotacoes_View.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            }
            else
            {
                simpleLabelItem_Formato.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                layoutControlItem_Formato_TXT.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                layoutControlItem_Formato_HTML.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                emptySpaceItem_Formato.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;

                // The format buttons decide which editor comes back, so the annotation reappears
                // in the format it was loaded or edited in.
                if (checkButton_Formato_HTML.Checked)
                {
                    layoutControlItem_Anotacoes_Edit_TXT.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                    layoutControlItem_Anotacoes_Edit_HTML.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                }
                else
                {
                    layoutControlItem_Anotacoes_Edit_TXT.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                    layoutControlItem_Anotacoes_Edit_HTML.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                }

                layoutControlItem_Anotacoes_View.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            }

            // Set before the lock pass, so callers such as Carregar can read it right after
            // Bloquear returns.
            CALTARIX_Editavel = !bBloquear;
            Aplicar_Bloqueio(this, bBloquear);
            // Forced back to read-only after the lock pass, whatever that pass set, so the owner
            // name stays display-only.
            textEdit_Proprietario.Properties.ReadOnly = true;
        }

        /// <summary>
        /// Runs one lock extension per editor kind, starting from the given control. It is used for
        /// the whole form and for tab controls created after a lock.
        /// </summary>
        private void Aplicar_Bloqueio(Control objControle, bool bBloquear)
        {
            objControle.CALTARIX_Bloquear_Controles_CheckEdit(bBloquear);
            objControle.CALTARIX_Bloquear_Controles_ComboBoxEdit(bBloquear);
            objControle.CALTARIX_Bloquear_Controles_MemoEdit(bBloquear);
            objControle.CALTARIX_Bloquear_Controles_SearchLookUpEdit(bBloquear);
            objControle.CALTARIX_Bloquear_Controles_SimpleButton(bBloquear);
            objControle.CALTARIX_Bloquear_Controles_TextEdit(bBloquear);
            objControle.CALTARIX_Bloquear_Controles_DateEdit(bBloquear);
            objControle.CALTARIX_Bloquear_Controles_TimeSpanEdit(bBloquear);
            objControle.CALTARIX_Bloquear_Controles_ToggleSwitch(bBloquear);
        }

        /// <summary>
        /// Only the custom-fields and attachments tabs have lazy content; the other tabs are
        /// ignored.
        /// </summary>
        private void Carregar_Aba_Selecionada()
        {
            if (tabbedControlGroup1.SelectedTabPage == layoutControlGroup_Dicionario) Pegar_Dicionario();
            else if (tabbedControlGroup1.SelectedTabPage == layoutControlGroup_Anexos) Carregar_Anexos();
        }

        /// <summary>
        /// Creates the custom-fields control on first use and loads it for the current event. Later
        /// Carregar and Salvar calls reach it through the field instead of recreating it.
        /// </summary>
        private uscEvento_FollowUp_Dicionario Pegar_Dicionario()
        {
            if (myUscLista_Preco_Dicionario == null)
            {
                myUscLista_Preco_Dicionario = new uscEvento_FollowUp_Dicionario();
                myUscLista_Preco_Dicionario.Dock = DockStyle.Fill;

                xtraUserControl_Dicionario.Controls.Add(myUscLista_Preco_Dicionario);

                myUscLista_Preco_Dicionario.Evento_FollowUp = myEvento;
                myUscLista_Preco_Dicionario.Carregar();

                // The control is created after Bloquear may already have run, so the lock is
                // applied to it here.
                if (myBloqueado) Aplicar_Bloqueio(myUscLista_Preco_Dicionario, true);
            }

            return myUscLista_Preco_Dicionario;
        }

        /// <summary>
        /// Rebuilds the attachments control at most once per Carregar. The pending flag turns
        /// repeated tab switches into no-ops until the next Carregar sets it again.
        /// </summary>
        private void Carregar_Anexos()
        {
            if (!myAnexos_Pendentes) return;

            // Cleared before the try, so a failed load is not retried until the next Carregar.
            myAnexos_Pendentes = false;
            CALTARIX.ConexaoSqlClient con = null;

            try
            {
                // Paired with Descansar in the finally block, so the busy state ends on both
                // success and error.
                Util.Trabalho.Iniciar(true);
                con = new CALTARIX.ConexaoSqlClient(BriveVan.Global.GlobalUtil.Logon.String_Conexao);

                myAnexos = new uscEvento_FollowUp_Anexos();
                myAnexos.Dock = DockStyle.Fill;
                myAnexos.Carregar(con, myEvento);

                // Any control from an earlier load is removed before the new one is added.
                xtraUserControl_Anexos.Controls.Clear();
                xtraUserControl_Anexos.Controls.Add(myAnexos);

                myAnexos.CALTARIX_Controle_Repositorio_Anexos.CALTARIX_Habilitar_Excluir = !myBloqueado;
                myAnexos.CALTARIX_Controle_Repositorio_Anexos.CALTARIX_Habilitar_Upload = !myBloqueado;
                
                // Beyond the upload and delete flags, the general lock pass also covers the
                // editors inside the attachments control.
                if (myBloqueado) Aplicar_Bloqueio(myAnexos, true);
            }
            catch (Exception ex)
            {
                Componentes.CALTARIXErro.caltarixErro erro = new Componentes.CALTARIXErro.caltarixErro();
                erro.CALTARIX_Processar_Erro(ex, this);
            }
            finally
            {
                // Closed only if the connection was created and is still open.
                if (con != null && con.Estado_Conexao == ConnectionState.Open) con.Fechar();
                Util.Trabalho.Descansar();
            }
        }

        /// <summary>
        /// Copies the controls back into the held event and leaves persistence to the caller. The
        /// reminder is not stored here; callers read Lembrete_Minutos and Exibir_no_Mural
        /// separately.
        /// </summary>
        public void Salvar()
        {
            // The subject is trimmed but the location is stored as typed.
            myEvento.Assunto = textEdit_Assunto.Text.Trim();
            myEvento.Local = textEdit_Local.Text;
            
            if(checkEdit_Prioridade_Alta.Checked)
            {
                myEvento.Prioridade = clsEvento_FollowUp.ePrioridade.Alta;
            }
            else if(checkEdit_Prioridade_Baixa.Checked)
            {
                myEvento.Prioridade = clsEvento_FollowUp.ePrioridade.Prioridade_Baixa;
            }
            else
            {
                myEvento.Prioridade = clsEvento_FollowUp.ePrioridade.Prioridade_Normal;
            }

            myEvento.Valor = caltarixTextEditNumero_Valor.Valor;

            // The date comes from the date editor and the hours and minutes from the time editor,
            // with seconds fixed at 0. For example, a start date with a start time of 14:30 gives
            // 14:30:00. A full-day event therefore saves as 00:00 to 00:00 on the next day, which
            // Carregar recognizes as full day again.
            myEvento.Data_Hora_Inicio = new DateTime(dateEdit_Inicio.DateTime.Year, dateEdit_Inicio.DateTime.Month, dateEdit_Inicio.DateTime.Day, timeSpanEdit_Inicio.TimeSpan.Hours, timeSpanEdit_Inicio.TimeSpan.Minutes, 0);
            myEvento.Data_Hora_Termino = new DateTime(dateEdit_Termino.DateTime.Year, dateEdit_Termino.DateTime.Month, dateEdit_Termino.DateTime.Day, timeSpanEdit_Termino.TimeSpan.Hours, timeSpanEdit_Termino.TimeSpan.Minutes, 0);
            
            // Index 0 is the uncategorized placeholder. Any other selection stores a category
            // object carrying only the ID taken from the item key.
            if(comboBoxEdit_Categoria.SelectedIndex == 0) myEvento.Categoria = null;
            else myEvento.Categoria = new clsEvento_FollowUp_Categoria((BriveVan.Objetos.clsSessao)null) { ID = ExtComboBoxEdit.CALTARIX_Pegar_Item(comboBoxEdit_Categoria).Chave };

            myEvento.Arquivo_Morto = checkEdit_Evento_Concluido.Checked;
            myEvento.Evento_Particular = checkEdit_Evento_Particular.Checked;
            myEvento.Evento_Pessoal = checkEdit_Evento_Pessoal.Checked;
                        
            // Relacionamento
            myEvento.Cliente = myUscRelacionamento.Cliente;
            myEvento.Fornecedor = myUscRelacionamento.Fornecedor;
            myEvento.Nota_Fiscal_Propria = myUscRelacionamento.Nota_Fiscal_Propria;
            myEvento.Orcamento = myUscRelacionamento.Orcamento;
            myEvento.Ordem_Servico = myUscRelacionamento.Ordem_Servico;
            myEvento.Pedido_Venda = myUscRelacionamento.Pedido_Venda;
            myEvento.Pedido_Compra = myUscRelacionamento.Pedido_Compra;
            myEvento.Ordem_Producao = myUscRelacionamento.Ordem_Producao;
            myEvento.Projeto = myUscRelacionamento.Projeto;
            myEvento.Titulo_Pagar = myUscRelacionamento.Titulo_Pagar;
            myEvento.Titulo_Receber = myUscRelacionamento.Titulo_Receber;

            myEvento.Responsavel = caltarixFiltro_Funcionario_searchLookUpEdit.Funcionario;
            myEvento.Evento_Gera_Ocupacao = checkEdit_Gerar_Ocupacao.Checked;
                        
            // The stored format follows the checked button, and Anotacao_HTML tells Carregar and
            // Preencher_Editor_Leitura how to read the text back.
            if(checkButton_Formato_HTML.Checked)
            {
                myEvento.Anotacoes = Pegar_Editor_HTML().CALTARIX_HTML;
                myEvento.Anotacao_HTML = true;
            }
            else
            {
                myEvento.Anotacoes = memoEdit_Anotacoes.Text;
                myEvento.Anotacao_HTML = false;
            }

            // Campos Personalizados
            if (myUscLista_Preco_Dicionario != null) { myUscLista_Preco_Dicionario.Evento_FollowUp = myEvento; myUscLista_Preco_Dicionario.Salvar(); }
        }
    }
}
