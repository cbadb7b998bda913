/*
 * Shows one mailbox's messages in a grid on the left and the focused message in a detail pane on
 * the right, with a period filter row above the grid. A caller sets the mailbox and filter with
 * Definir_Caixa, then calls Carregar, which runs a stored procedure on a worker thread and binds
 * its first result table, taking the mailbox total from a second table. Each change of grid focus
 * restarts a 250 ms timer, and its tick loads the focused message on a worker thread into a reused
 * detail control. The counters myCarga_Lista and myCarga_Email let only the newest load of each
 * kind touch the UI. Criar_Ribbon adds Receive and Resend buttons, which Gerenciar_Ribbon enables
 * by mailbox type and loading state.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using CALTARIX;
using CALTARIX.Extensions;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraWaitForm;
using static BriveVan.Util;

namespace BriveVan.Utilitario.Email
{
    /// <summary>
    /// Public surface is Definir_Caixa, Carregar, Criar_Ribbon, Total_Caixa and the two events;
    /// everything else is wiring between the grid, the filter row and the detail pane.
    /// </summary>
    public class uscEmail_Explorer_Mensagens : DevExpress.XtraEditors.XtraUserControl
    {
        private DevExpress.XtraBars.Ribbon.RibbonControl myRibbonControl;
        /// <summary>
        /// Both buttons stay null until Criar_Ribbon runs, so Gerenciar_Ribbon checks each one for
        /// null before touching it.
        /// </summary>
        private DevExpress.XtraBars.BarButtonItem myBotao_Receber = null;
        private DevExpress.XtraBars.BarButtonItem myBotao_Reenviar = null;
        /// <summary>
        /// These two columns are created in Inicializar_Componentes, not in InitializeComponent,
        /// and Ajustar_Colunas shows them only for the outbox and the error box.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Tentativas;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Ultimo_Erro;
        private DevExpress.XtraEditors.PanelControl panelControl_Filtro;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Periodo;
        private DevExpress.XtraEditors.DateEdit dateEdit_De;
        private DevExpress.XtraEditors.DateEdit dateEdit_Ate;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Atualizar;
        private DevExpress.XtraEditors.LabelControl labelControl_Total;
        /// <summary>
        /// Debounce timer for the detail pane, so moving quickly across rows loads only the row
        /// where focus stops.
        /// </summary>
        private System.Windows.Forms.Timer myTimer_Email;

        /// <summary>
        /// Filtro de período do grid (datas inclusivas). UI-only: não é propriedade de negócio.
        /// </summary>
        public class Filtro_Periodo
        {
            /// <summary>
            /// Numeric values match the order of the combo items added in Criar_Filtro_Periodo,
            /// because the code casts between SelectedIndex and this enum in both directions;
            /// reorder both together.
            /// </summary>
            public enum ePeriodo
            {
                Ultimos_7_Dias = 0,
                Ultimos_30_Dias = 1,
                Ultimos_90_Dias = 2,
                Ultimos_12_Meses = 3,
                Tudo = 4,
                Personalizado = 5
            }

            public ePeriodo Periodo { get; set; } = ePeriodo.Ultimos_30_Dias;

            /// <summary>
            /// The custom bounds are read only when Periodo is Personalizado; their defaults are
            /// fixed when the object is constructed.
            /// </summary>
            public DateTime Personalizado_De { get; set; } = DateTime.Today.AddDays( -30 );

            public DateTime Personalizado_Ate { get; set; } = DateTime.Today;

            /// <summary>Limite inferior inclusivo do período; null = sem limite inferior (Tudo).</summary>
            public DateTime? Data_Inicial
            {
                // Relative periods are computed from DateTime.Today on every read, so the bound
                // moves forward after midnight; on day 10 of a month, Ultimos_7_Dias gives day 3
                // at 00:00. Tudo falls through to null.
                get
                {
                    if( Periodo == ePeriodo.Ultimos_7_Dias     ) return DateTime.Today.AddDays( -7 );
                    if( Periodo == ePeriodo.Ultimos_30_Dias    ) return DateTime.Today.AddDays( -30 );
                    if( Periodo == ePeriodo.Ultimos_90_Dias    ) return DateTime.Today.AddDays( -90 );
                    if( Periodo == ePeriodo.Ultimos_12_Meses   ) return DateTime.Today.AddMonths( -12 );
                    if( Periodo == ePeriodo.Personalizado      ) return Personalizado_De.Date;
                    return null;
                }
            }

            /// <summary>Limite superior inclusivo do período; null = sem limite superior.</summary>
            public DateTime? Data_Final
            {
                // Only the custom period has an upper bound; every other period returns null,
                // which Consultar_Mensagens sends to the query as DBNull.
                get
                {
                    if( Periodo == ePeriodo.Personalizado ) return Personalizado_Ate.Date;
                    return null;
                }
            }
        }

        /// <summary>
        /// Definir_Caixa may replace this with an instance passed in by the caller, so period
        /// changes made here can also change what other holders of that instance see.
        /// </summary>
        private Filtro_Periodo myFiltro = new Filtro_Periodo();
        /// <summary>
        /// Set while Exibir_Filtro writes to the editors, so their change handlers skip reloading
        /// and do not feed the values back into myFiltro.
        /// </summary>
        private bool myAtualizando_Filtro = false;
        private DevExpress.XtraLayout.LayoutControl layoutControl_Principal;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.XtraUserControl xtraUserControl_Email;
        private DevExpress.XtraGrid.GridControl gridControl_Mensagem;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Mensagem;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.SplitterItem splitterItem1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_De;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Para;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repositoryItemImageComboBox_Anexo;
        private DevExpress.Utils.SvgImageCollection svgImageCollection;
        private clsEmail_Caixa myEmail_Caixa = null;
        /// <summary>
        /// Sequence number of the latest list load; each Carregar increments it, and an older load
        /// that finishes late sees a different value and leaves the UI alone.
        /// </summary>
        private int myCarga_Lista = 0;
        /// <summary>
        /// Same scheme as myCarga_Lista, applied to loading the detail of the focused message.
        /// </summary>
        private int myCarga_Email = 0;
        /// <summary>
        /// Holds the token source of the newest list load; the next Carregar cancels it before
        /// replacing it.
        /// </summary>
        private CancellationTokenSource myCts_Lista = null;
        /// <summary>
        /// True while a list load owns the UI; it disables both ribbon buttons and makes their
        /// click handlers return early.
        /// </summary>
        private bool myCarregando_Lista = false;
        /// <summary>
        /// Created on first display and reused afterwards; Exibir_Email recreates it if it has been
        /// disposed.
        /// </summary>
        private uscEmail_Explorer_Email myUscEmail = null;
        private System.ComponentModel.IContainer components = null;

        // Total bruto da caixa, independente do filtro de período.
        public int Total_Caixa { get; private set; } = -1;

        public clsEmail_Caixa Email_Caixa { get => myEmail_Caixa; }

        /// <summary>
        /// Raised right after Total_Caixa is updated. Caixas_Alteradas is raised after a resend
        /// attempt, even one that failed part way.
        /// </summary>
        public event EventHandler Total_Carregado;
        public event EventHandler Caixas_Alteradas;

        /// <summary>
        /// Only assigns state; the caller must still call Carregar. objCaixa is dereferenced, so it
        /// must not be null. The outbox and the error box get a new Tudo filter on every call, so a
        /// period chosen there is reset; other boxes get a new 30-day filter when the shared one is
        /// null.
        /// </summary>
        public void Definir_Caixa( clsEmail_Caixa objCaixa, Filtro_Periodo objFiltro_Compartilhado )
        {
            myEmail_Caixa = objCaixa;

            // Caixas de Saída e de Erro usam filtro próprio (Tudo); as demais compartilham o filtro recebido
            if( !objCaixa.Caixa_Saida && !objCaixa.Caixa_Erro && objFiltro_Compartilhado != null )
                myFiltro = objFiltro_Compartilhado;
            else
                myFiltro = new Filtro_Periodo
                {
                    Periodo = objCaixa.Caixa_Saida || objCaixa.Caixa_Erro
                                ? Filtro_Periodo.ePeriodo.Tudo
                                : Filtro_Periodo.ePeriodo.Ultimos_30_Dias
                };
        }

        public uscEmail_Explorer_Mensagens()
        {
            InitializeComponent();

            // Passing components adds the timer to that container, so Dispose stops and releases
            // it along with the control.
            myTimer_Email = new System.Windows.Forms.Timer(components);
            myTimer_Email.Interval = 250;
            myTimer_Email.Tick += ( s, e ) =>
            {
                // Stopping first makes each scheduled load fire once instead of every 250 ms.
                myTimer_Email.Stop();
                Carregar_Email_Focado();
            };

            // Rebinding the DataSource can also move focus, so this can schedule a load on top of
            // the one Carregar schedules; the timer restart merges them.
            gridView_Mensagem.FocusedRowChanged += ( s, e ) =>
            {
                Agendar_Carga_Email();
            };

            // Must run after InitializeComponent, because it uses the grid, the layout and the
            // repository item created there.
            Inicializar_Componentes();
        }

        /// <summary>
        /// F5 recarrega a lista do grid.
        /// </summary>
        protected override bool ProcessCmdKey( ref System.Windows.Forms.Message msg, Keys keyData )
        {
            // Returning true marks F5 as handled so it is not processed further; any other key
            // goes to the base implementation.
            if( keyData == Keys.F5 )
            {
                Carregar();
                return true;
            }

            return base.ProcessCmdKey( ref msg, keyData );
        }

        private void Inicializar_Componentes()
        {
            // Atributos padrão de grid
            Componentes.Extensoes.ExtGridView.GridView_Atributos objAtributos = new Componentes.Extensoes.ExtGridView.GridView_Atributos();
            objAtributos.Editavel                   = DefaultBoolean.False;
            objAtributos.Quebrar_Linha_Header       = DefaultBoolean.True;
            objAtributos.Quebrar_Linha_Row          = false;
            objAtributos.Exibir_Auto_Filtro         = DefaultBoolean.False;
            objAtributos.Exibir_Indicador_Registro  = DefaultBoolean.False;
            objAtributos.Exibir_Linhas_Horizontais  = DefaultBoolean.False;
            objAtributos.Exibir_Linhas_Verticais    = DefaultBoolean.False;
            objAtributos.Exibir_Linhas_Zebradas     = DefaultBoolean.True;
            objAtributos.Exibir_Rodape              = DefaultBoolean.True;
            objAtributos.Exibir_Painel_Agrupamento  = DefaultBoolean.True;
            objAtributos.Exibir_Checkbox_Selecao    = false;
            objAtributos.Exibir_Foco_Na_Selecao     = true;

            // The attribute object is filled first and then applied in one call to the grid view.
            Componentes.Extensoes.ExtGridView.CALTARIX_Ajustar_UI( gridView_Mensagem, objAtributos );

            // Preview com o assunto da mensagem
            gridView_Mensagem.PreviewFieldName = "email_assunto";
            gridView_Mensagem.OptionsView.ShowPreview = true;
            // Preview rows show the subject under each message, and the find panel also searches
            // that text.
            gridView_Mensagem.MeasurePreviewHeight += ( s, e ) =>
            {
                // Sem assunto, o preview fica com a altura mínima
                if( gridView_Mensagem.GetRowPreviewDisplayText( e.RowHandle ).IsNullOrWhiteSpace() )
                {
                    // Rows whose preview text is empty or only whitespace get a 1-pixel preview;
                    // other rows keep the height the grid measured.
                    e.RowHeight = 1;
                }
            };

            // Anexo: 0 = sem imagem, 1 = clipe
            repositoryItemImageComboBox_Anexo.SmallImages = svgImageCollection;
            // Cell value 0 maps to image index -1, meaning no image; value 1 maps to index 0, the
            // first image in svgImageCollection. The Anexo field must therefore hold 0 or 1 to
            // display as intended.
            repositoryItemImageComboBox_Anexo.Items.Add( new DevExpress.XtraEditors.Controls.ImageComboBoxItem( string.Empty, 0, -1 ) );
            repositoryItemImageComboBox_Anexo.Items.Add( new DevExpress.XtraEditors.Controls.ImageComboBoxItem( string.Empty, 1, 0 ) );

            // Colunas exibidas nas caixas de Saída e de Erros
            gridColumn_Tentativas = new DevExpress.XtraGrid.Columns.GridColumn
            {
                Name   = "gridColumn_Tentativas",
                FieldName = "email_tentativas",
                Caption = "Tentativas",
                Visible = false,
                Width = 70
            };
            gridColumn_Tentativas.OptionsColumn.FixedWidth = true;
            gridColumn_Tentativas.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Tentativas.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;

            gridColumn_Ultimo_Erro = new DevExpress.XtraGrid.Columns.GridColumn
            {
                Name   = "gridColumn_Ultimo_Erro",
                FieldName = "email_erros_resumo",
                Caption = "Último Erro",
                Visible = false,
                Width = 150
            };

            // Added after the designer columns and hidden until Ajustar_Colunas makes them visible
            // for the outbox or the error box.
            gridView_Mensagem.Columns.AddRange( new DevExpress.XtraGrid.Columns.GridColumn[]
            {
                gridColumn_Tentativas, gridColumn_Ultimo_Erro
            } );

            Criar_Filtro_Periodo();
        }

        private void Criar_Filtro_Periodo()
        {
            // The filter row is built in code at fixed pixel positions, left to right: period
            // combo, start date, "a" label, end date, Refresh button, and the total label on the
            // second line.
            panelControl_Filtro = new DevExpress.XtraEditors.PanelControl
            {
                Name        = "panelControl_Filtro",
                BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder,
                Size        = new System.Drawing.Size( 416, 46 )
            };

            comboBoxEdit_Periodo = new DevExpress.XtraEditors.ComboBoxEdit
            {
                Name     = "comboBoxEdit_Periodo",
                Location = new System.Drawing.Point( 0, 2 ),
                Size     = new System.Drawing.Size( 118, 20 )
            };
            // Hiding the text editor leaves only the drop-down list, so SelectedIndex always
            // points at one of the six items.
            comboBoxEdit_Periodo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // Item order must match the values of ePeriodo, since selection is converted by
            // casting the index.
            comboBoxEdit_Periodo.Properties.Items.AddRange( new object[]
            {
                "Últimos 7 dias",
                "Últimos 30 dias",
                "Últimos 90 dias",
                "Últimos 12 meses",
                "Tudo",
                "Personalizado"
            } );

            dateEdit_De = new DevExpress.XtraEditors.DateEdit
            {
                Name     = "dateEdit_De",
                Location = new System.Drawing.Point( 122, 2 ),
                Size     = new System.Drawing.Size( 92, 20 )
            };

            DevExpress.XtraEditors.LabelControl labelControl_Ate = new DevExpress.XtraEditors.LabelControl
            {
                Name     = "labelControl_Ate",
                Text     = "a",
                Location = new System.Drawing.Point( 218, 5 )
            };

            dateEdit_Ate = new DevExpress.XtraEditors.DateEdit
            {
                Name     = "dateEdit_Ate",
                Location = new System.Drawing.Point( 230, 2 ),
                Size     = new System.Drawing.Size( 92, 20 )
            };

            simpleButton_Atualizar = new DevExpress.XtraEditors.SimpleButton
            {
                Name     = "simpleButton_Atualizar",
                Text     = "Atualizar",
                Location = new System.Drawing.Point( 326, 1 ),
                Size     = new System.Drawing.Size( 80, 22 )
            };

            labelControl_Total = new DevExpress.XtraEditors.LabelControl
            {
                Name     = "labelControl_Total",
                Text     = string.Empty,
                Location = new System.Drawing.Point( 2, 27 )
            };

            panelControl_Filtro.Controls.AddRange( new Control[]
            {
                comboBoxEdit_Periodo, dateEdit_De, labelControl_Ate, dateEdit_Ate, simpleButton_Atualizar, labelControl_Total
            } );

            // Creating the item with layoutControl_Principal places the panel in the layout; Move
            // then puts it directly above the grid item.
            DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Filtro =
                new DevExpress.XtraLayout.LayoutControlItem( layoutControl_Principal, panelControl_Filtro );

            layoutControlItem_Filtro.Name        = "layoutControlItem_Filtro";
            layoutControlItem_Filtro.TextVisible = false;
            layoutControlItem_Filtro.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            // Min and max heights are both 46, so the filter row keeps a fixed height while the
            // grid takes the remaining space.
            layoutControlItem_Filtro.MinSize     = new System.Drawing.Size( 5, 46 );
            layoutControlItem_Filtro.MaxSize     = new System.Drawing.Size( 0, 46 );

            layoutControlItem_Filtro.Move( layoutControlItem1, DevExpress.XtraLayout.Utils.InsertType.Top );

            // Exibir_Filtro runs before Carregar so the date editors are enabled or cleared before
            // the load starts; Carregar calls it again, and by then the guard flag blocks any
            // echo.
            comboBoxEdit_Periodo.SelectedIndexChanged += ( s, e ) =>
            {
                if( myAtualizando_Filtro ) return;
                myFiltro.Periodo = (Filtro_Periodo.ePeriodo)comboBoxEdit_Periodo.SelectedIndex;
                Exibir_Filtro();
                Carregar();
            };

            // Either date triggers a reload on its own, so editing both dates starts two loads;
            // the counter and the token keep only the second.
            dateEdit_De.EditValueChanged += ( s, e ) =>
            {
                Alterar_Personalizado();
            };

            dateEdit_Ate.EditValueChanged += ( s, e ) =>
            {
                Alterar_Personalizado();
            };

            simpleButton_Atualizar.Click += ( s, e ) =>
            {
                Carregar();
            };
        }

        /// <summary>
        /// Ignores edits made by Exibir_Filtro and edits while the period is not custom. It also
        /// waits until both editors hold a value, then stores their dates with the time cut off.
        /// </summary>
        private void Alterar_Personalizado()
        {
            if( myAtualizando_Filtro || myFiltro.Periodo != Filtro_Periodo.ePeriodo.Personalizado ) return;
            if( dateEdit_De.EditValue == null || dateEdit_Ate.EditValue == null ) return;

            myFiltro.Personalizado_De  = dateEdit_De.DateTime.Date;
            myFiltro.Personalizado_Ate = dateEdit_Ate.DateTime.Date;

            Carregar();
        }

        /// <summary>
        /// Pushes myFiltro into the editors. For the custom period both dates are editable and show
        /// the stored bounds. For other periods both are disabled, the start date shows the
        /// computed bound or is cleared for Tudo, and the end date is always cleared.
        /// </summary>
        private void Exibir_Filtro()
        {
            myAtualizando_Filtro = true;
            try
            {
                comboBoxEdit_Periodo.SelectedIndex = (int)myFiltro.Periodo;
                bool bPersonalizado = myFiltro.Periodo == Filtro_Periodo.ePeriodo.Personalizado;
                dateEdit_De.Enabled  = bPersonalizado;
                dateEdit_Ate.Enabled = bPersonalizado;

                if( bPersonalizado )
                {
                    dateEdit_De.DateTime  = myFiltro.Personalizado_De;
                    dateEdit_Ate.DateTime = myFiltro.Personalizado_Ate;
                }
                else
                {
                    if( myFiltro.Data_Inicial.HasValue ) dateEdit_De.DateTime = myFiltro.Data_Inicial.Value;
                    else                                 dateEdit_De.EditValue = null;
                    dateEdit_Ate.EditValue = null;
                }
            }
            finally
            {
                myAtualizando_Filtro = false;
            }
        }

        /// <summary>
        /// Runs as async void: it returns to the caller at the first await and handles its own
        /// exceptions. Passing the token to Task.Run only prevents a task that has not started yet;
        /// a query already running finishes, and its result is dropped by the counter check.
        /// </summary>
        public async void Carregar()
        {
            if( myEmail_Caixa == null ) return;

            // Cada carga recebe um número: a anterior é cancelada e só a mais recente atualiza o grid.
            int iCarga = ++myCarga_Lista;
            myCts_Lista?.Cancel();
            myCts_Lista = new CancellationTokenSource();
            CancellationToken tkLista = myCts_Lista.Token;

            // The filter and columns are refreshed before the filter values are read, so the
            // display matches the query about to run.
            Exibir_Filtro();
            Ajustar_Colunas();

            // Values are copied to locals so the worker thread never reads fields that the UI
            // thread may change during the query.
            string sCaixa_ID     = myEmail_Caixa.ID;
            DateTime? dData_Inicial = myFiltro.Data_Inicial;
            DateTime? dData_Final   = myFiltro.Data_Final;

            // Ribbon buttons are disabled before the query starts and re-enabled in finally, but
            // only by the load that is still the newest.
            myCarregando_Lista = true;
            Gerenciar_Ribbon();
            Componentes.Extensoes.ExtControl.CALTARIX_Trabalho_Iniciar_ProgressPanel( gridControl_Mensagem );
            try
            {
                // A consulta roda fora da thread da interface
                DataSet dsLista = await Task.Run( () => Consultar_Mensagens( sCaixa_ID, dData_Inicial, dData_Final ), tkLista );

                // A superseded load returns here, and its finally also skips cleanup, leaving the
                // progress panel and the loading flag to the newer load.
                if( iCarga != myCarga_Lista ) return;
                gridControl_Mensagem.DataSource = dsLista.Tables[0];

                // Without a usable second table, the period row count stands in for the total.
                // Example: 12 rows in table 0 and Total 340 in table 1 give "12 no período, de 340
                // na caixa".
                int iTotal_Caixa = dsLista.Tables[0].Rows.Count;
                if( dsLista.Tables.Count > 1 && dsLista.Tables[1].Rows.Count > 0 )
                {
                    iTotal_Caixa = Convert.ToInt32( dsLista.Tables[1].Rows[0]["Total"] );

                    // Avisa o painel de estatísticas do total bruto da caixa
                    Total_Caixa = iTotal_Caixa;
                    Total_Carregado?.Invoke( this, EventArgs.Empty );
                }

                Exibir_Total( dsLista.Tables[0].Rows.Count, iTotal_Caixa );
                // The new list may have focus on a different row, so the detail pane is scheduled
                // to reload.
                Agendar_Carga_Email();
            }
            catch( OperationCanceledException )
            {
                // cancelada por uma carga mais recente
            }
            catch( Exception ex )
            {
                // Only the newest load reports an error; a stale failure is dropped silently.
                if( iCarga == myCarga_Lista )
                {
                    labelControl_Total.Text = "Não foi possível carregar a lista.";
                    new Componentes.CALTARIXErro.caltarixErro().CALTARIX_Processar_Erro( ex );
                }
            }
            finally
            {
                if( iCarga == myCarga_Lista )
                {
                    myCarregando_Lista = false;
                    Descansar_ProgressPanel( gridControl_Mensagem );

                    Gerenciar_Ribbon();
                }
            }
        }

        /// <summary>Consulta assíncrona: um resultset é a lista - e outro o Total geral</summary>
        private static DataSet Consultar_Mensagens( string sCaixa_ID, DateTime? dData_Inicial, DateTime? dData_Final )
        {
            ConexaoSqlClient objConexao = null;

            try
            {
                objConexao = new ConexaoSqlClient( Logon.String_Conexao );

                Stored_Procedure objSp = new Stored_Procedure( "sp_uscEmail_Explorer_Mensagens_Atualizar_Grid" );
                objSp.Adicionar_Parametro( "@email_emcai_id", SqlDbType.Int, sCaixa_ID, false );
                objSp.Adicionar_Parametro( "@Data_Inicial", SqlDbType.DateTime,
                                           dData_Inicial.HasValue ? (object)dData_Inicial.Value : DBNull.Value, false );
                objSp.Adicionar_Parametro( "@Data_Final", SqlDbType.DateTime,
                                           dData_Final.HasValue ? (object)dData_Final.Value : DBNull.Value, false );
                objConexao.Carregar_Stored_Procedure( objSp );
                return objSp.Retorno_DataSet;
            }
            finally
            {
                // Closes the connection only when it is open, so a failure during construction or
                // execution does not raise a second error here.
                if( objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open )
                    objConexao.Fechar();
            }
        }

        // Caixa de Entrada exibe o remetente; as demais, o destinatário
        private void Ajustar_Colunas()
        {
            if( myEmail_Caixa.Caixa_Entrada )
            {
                gridColumn_De.Visible   = true;
                gridColumn_Para.Visible = false;
            }
            else
            {
                gridColumn_De.Visible   = false;
                gridColumn_Para.Visible = true;
            }

            bool bSaida_Erro = myEmail_Caixa.Caixa_Saida || myEmail_Caixa.Caixa_Erro;
            gridColumn_Tentativas.Visible  = bSaida_Erro;
            gridColumn_Ultimo_Erro.Visible = bSaida_Erro;

            // Seleção em lote só na caixa "Erros de Envio" (reenvio em massa via botão Reenviar).
            bool bErros = myEmail_Caixa.Caixa_Erro;
            if( gridView_Mensagem.OptionsSelection.MultiSelect != bErros )
            {
                gridView_Mensagem.OptionsSelection.MultiSelect = bErros;
                if( bErros )
                {
                    gridView_Mensagem.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CheckBoxRowSelect;
                    gridView_Mensagem.OptionsSelection.ResetSelectionClickOutsideCheckboxSelector = false;
                    gridView_Mensagem.OptionsSelection.CheckBoxSelectorColumnWidth = 30;
                }
            }
        }

        /// <summary>
        /// Tudo shows only the total, for example "340 mensagens na caixa". An empty period with a
        /// nonempty box suggests widening the period. Otherwise both counts are shown. N0 applies
        /// the current culture's thousands separator.
        /// </summary>
        private void Exibir_Total( int iQtde_Periodo, int iTotal_Caixa )
        {
            if( myFiltro.Periodo == Filtro_Periodo.ePeriodo.Tudo )
                labelControl_Total.Text = string.Format( "{0:N0} mensagens na caixa", iTotal_Caixa );
            else if( iQtde_Periodo == 0 && iTotal_Caixa > 0 )
                labelControl_Total.Text = string.Format( "Nenhuma mensagem no período ({0:N0} na caixa). Amplie o período.", iTotal_Caixa );
            else
                labelControl_Total.Text = string.Format( "{0:N0} no período, de {1:N0} na caixa", iQtde_Periodo, iTotal_Caixa );
        }

        /// <summary>
        /// Stop followed by Start restarts the full 250 ms interval, so arrow-key presses closer
        /// together than that produce one load.
        /// </summary>
        private void Agendar_Carga_Email()
        {
            myTimer_Email.Stop();
            myTimer_Email.Start();
        }

        // Carrega a mensagem focada no grid
        private async void Carregar_Email_Focado()
        {
            int iCarga = ++myCarga_Email;
            object oEmail_Id = null;
            if( gridView_Mensagem.FocusedRowHandle >= 0 )
                oEmail_Id = gridView_Mensagem.GetFocusedRowCellValue( "email_id" );

            if( oEmail_Id == null || oEmail_Id == DBNull.Value )
            {
                // The detail pane is cleared and the progress panel removed here directly, because
                // an earlier load that is still running skips its own cleanup once the counter has
                // moved on.
                Descansar_ProgressPanel( xtraUserControl_Email );
                Exibir_Email( null );
                return;
            }

            string sEmail_Id = oEmail_Id.ToString();

            Componentes.Extensoes.ExtControl.CALTARIX_Trabalho_Iniciar_ProgressPanel( xtraUserControl_Email );
            try
            {
                clsEmail objEmail = await Task.Run( () => Carregar_Mensagem( sEmail_Id ) );

                if( iCarga != myCarga_Email ) return;
                Exibir_Email( objEmail );
            }
            catch( Exception ex )
            {
                if( iCarga == myCarga_Email )
                    new Componentes.CALTARIXErro.caltarixErro().CALTARIX_Processar_Erro( ex );
            }
            finally
            {
                if( iCarga == myCarga_Email )
                    Descansar_ProgressPanel( xtraUserControl_Email );
            }
        }

        /// <summary>Consulta assíncrona: carrega a mensagem selecionada</summary>
        private static clsEmail Carregar_Mensagem( string sEmail_Id )
        {
            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient( Logon.String_Conexao );

                clsEmail objEmail = new clsEmail( Sessao.Sessao_Atual, objConexao );
                objEmail.ID = sEmail_Id;
                objEmail.Carregar();
                return objEmail;
            }
            finally
            {
                if( objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open )
                    objConexao.Fechar();
            }
        }

        /// <summary>
        /// Controls.Clear removes anything else in the pane before the detail control is added;
        /// this happens only on first display or after the control was recreated. A null objEmail
        /// is passed through as-is to show an empty message.
        /// </summary>
        private void Exibir_Email( clsEmail objEmail )
        {
            if( myUscEmail == null || myUscEmail.IsDisposed ) myUscEmail = new uscEmail_Explorer_Email();
            if( myUscEmail.Parent != xtraUserControl_Email )
            {
                xtraUserControl_Email.Controls.Clear();
                xtraUserControl_Email.Controls.Add( myUscEmail );
            }

            myUscEmail.Email = objEmail;
            myUscEmail.Carregar();
        }

        /// <summary>
        /// The panel reference is taken before the helper runs and disposed after it; the
        /// null-conditional call covers a control that holds no ProgressPanel.
        /// </summary>
        private static void Descansar_ProgressPanel( Control objControle )
        {
            ProgressPanel objPanel = objControle.Controls.OfType<ProgressPanel>().FirstOrDefault();
            Componentes.Extensoes.ExtControl.CALTARIX_Trabalho_Descansar_ProgressPanel( objControle );
            objPanel?.Dispose();
        }

        /// <summary>
        /// Receive is enabled only for the inbox and Resend only for the error box, and both stay
        /// off while a list load is running. It is called when a load starts, when it ends and
        /// after the ribbon is created.
        /// </summary>
        private void Gerenciar_Ribbon()
        {
            if( myEmail_Caixa == null ) return;

            if( myBotao_Receber != null )
                myBotao_Receber.Enabled = myEmail_Caixa.Caixa_Entrada && !myCarregando_Lista;

            if( myBotao_Reenviar != null )
                myBotao_Reenviar.Enabled = myEmail_Caixa.Caixa_Erro && !myCarregando_Lista;
        }

        /// <summary>
        /// Adds a main group with Receive and Resend and a second group with a close button that
        /// closes the parent form. The button fields are assigned here, so Gerenciar_Ribbon has no
        /// effect on buttons until this has run.
        /// </summary>
        public void Criar_Ribbon( DevExpress.XtraBars.Ribbon.RibbonPage objRibbonPage )
        {
            myRibbonControl = objRibbonPage.Ribbon;

            RibbonPageGroup grp_Mensagem = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Grupo( objRibbonPage, "Principal", "ribbonPageGroup_Principal" );
            grp_Mensagem.Tag = "##";

            myBotao_Receber = grp_Mensagem.CALTARIX_Criar_Botao( "Receber Mensagens", "barButtonItem_Receber_Mensagem", CALTARIX.Resources.Packs.SvgIconResources._1040213_028_download, null, true, false );
            myBotao_Receber.ItemClick += ObjBotao_Receber_Mensagens_ItemClick;

            myBotao_Reenviar = grp_Mensagem.CALTARIX_Criar_Botao( "Reenviar", "barButtonItem_Reenviar_Mensagem", CALTARIX.Resources.Packs.EmailSvgResources._2218515_045_sent, null, true, false );
            myBotao_Reenviar.ItemClick += ObjBotao_Reenviar_Mensagens_ItemClick;

            RibbonPageGroup grp_Fechar = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Grupo( objRibbonPage, "Fechar", "ribbonPageGroup_Fechar" );
            grp_Fechar.Tag = "##";

            BarButtonItem bar_Botao_fechar = grp_Fechar.CALTARIX_Criar_Botao_Fechar( null, true, false );
            bar_Botao_fechar.ItemClick += ( e, s ) => { this.ParentForm.Close(); };

            Gerenciar_Ribbon();
        }

        private void ObjBotao_Receber_Mensagens_ItemClick( object sender, DevExpress.XtraBars.ItemClickEventArgs e )
        {
            // Repeats the enable rules so a click arriving after the mailbox or loading state
            // changed does nothing.
            if( myEmail_Caixa == null || !myEmail_Caixa.Caixa_Entrada || myCarregando_Lista ) return;

            frmEmail_Explorer_Receber frm = new frmEmail_Explorer_Receber();
            frm.Email_Conta = myEmail_Caixa.Conta;
            // The dialog is modal; the list reloads after it closes, whatever result it returned.
            frm.ShowDialog();

            // Recarrega para exibir as novas mensagens
            Carregar();
        }

        private void ObjBotao_Reenviar_Mensagens_ItemClick( object sender, DevExpress.XtraBars.ItemClickEventArgs e )
        {
            // Resend applies only to the error box and only when no list load is running.
            if( myEmail_Caixa == null || !myEmail_Caixa.Caixa_Erro || myCarregando_Lista ) return;

            // E-mails selecionados no grid
            List<string> lsEmail_Ids = gridView_Mensagem.CALTARIX_Pegar_Chaves( "email_id" );
            if( lsEmail_Ids.Count == 0 )
            {
                Util.Mensagem.Exibir_Aviso( "Selecione ao menos um e-mail para reenviar." );
                return;
            }

            if( Util.Mensagem.Exibir_Pergunta_Sim_Nao( string.Format(
                "Devolver {0} e-mail(s) para a Caixa de Saída? Eles serão enviados na próxima execução do serviço de envio, com as tentativas zeradas.",
                lsEmail_Ids.Count ) ) == DialogResult.No ) return;

            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao  = new ConexaoSqlClient( Logon.String_Conexao );
                // All messages share one connection. Each Reenviar that returns false is counted;
                // for example, 5 selected with 2 refusals shows a warning for 2. An exception
                // stops the loop, so the remaining ids are not processed.
                int iFalhas = 0;

                foreach( string sEmail_Id in lsEmail_Ids )
                {
                    clsEmail objEmail = new clsEmail( Sessao.Sessao_Atual, objConexao );
                    objEmail.ID      = sEmail_Id;
                    if( !objEmail.Reenviar() ) iFalhas++;
                }

                if( iFalhas > 0 )
                {
                    Util.Mensagem.Exibir_Aviso( string.Format(
                        "{0} e-mail(s) não foram devolvidos: já não estavam em \"Erros de Envio\" (outro usuário pode tê-los reenviado) ou a conta não tem Caixa de Saída.",
                        iFalhas ) );
                }
            }
            catch( Exception ex )
            {
                new Componentes.CALTARIXErro.caltarixErro().CALTARIX_Processar_Erro( ex );
            }
            finally
            {
                if( objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open )
                    objConexao.Fechar();
            }

            // Runs after the try block even when an exception occurred, so the grid and the other
            // boxes' totals reflect whatever was resent before the failure.
            Carregar();

            // Avisa que os totais das caixas mudaram
            Caixas_Alteradas?.Invoke( this, EventArgs.Empty );
        }

        /// <summary>
        /// components holds the timer and the SVG image collection; the child controls, including
        /// the detail control while it is parented, are released by the base Dispose.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing && components != null )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Builds a two-pane layout: the grid on the left, a draggable splitter, and the detail
        /// pane on the right. The ID column is bound to email_id but not shown;
        /// Carregar_Email_Focado reads that field. The find panel is always visible, and the De and
        /// Para columns show message counts in the footer.
        /// </summary>
        private void InitializeComponent()
        {
            this.components                       = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( uscEmail_Explorer_Mensagens ) );
            this.layoutControl_Principal          = new DevExpress.XtraLayout.LayoutControl();
            this.xtraUserControl_Email            = new DevExpress.XtraEditors.XtraUserControl();
            this.gridControl_Mensagem             = new DevExpress.XtraGrid.GridControl();
            this.gridView_Mensagem                = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn2                      = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemImageComboBox_Anexo = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.gridColumn_De                    = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Para                  = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3                      = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn1                      = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Root                             = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1              = new DevExpress.XtraLayout.LayoutControlItem();
            this.splitterItem1                   = new DevExpress.XtraLayout.SplitterItem();
            this.layoutControlItem2              = new DevExpress.XtraLayout.LayoutControlItem();
            this.svgImageCollection              = new DevExpress.Utils.SvgImageCollection( this.components );
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).BeginInit();
            this.layoutControl_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Mensagem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Mensagem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox_Anexo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageCollection)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl_Principal
            // 
            this.layoutControl_Principal.Controls.Add( this.xtraUserControl_Email );
            this.layoutControl_Principal.Controls.Add( this.gridControl_Mensagem );
            this.layoutControl_Principal.Dock     = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl_Principal.Location = new System.Drawing.Point( 0, 0 );
            this.layoutControl_Principal.Name     = "layoutControl_Principal";
            this.layoutControl_Principal.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle( 606, 618, 650, 400 );
            this.layoutControl_Principal.Root     = this.Root;
            this.layoutControl_Principal.Size     = new System.Drawing.Size( 1052, 713 );
            this.layoutControl_Principal.TabIndex = 0;
            this.layoutControl_Principal.Text     = "layoutControl1";
            // 
            // xtraUserControl_Email
            // 
            this.xtraUserControl_Email.Location = new System.Drawing.Point( 432, 2 );
            this.xtraUserControl_Email.Name     = "xtraUserControl_Email";
            this.xtraUserControl_Email.Size     = new System.Drawing.Size( 618, 709 );
            this.xtraUserControl_Email.TabIndex = 5;
            // 
            // gridControl_Mensagem
            // 
            this.gridControl_Mensagem.Location = new System.Drawing.Point( 2, 2 );
            this.gridControl_Mensagem.MainView = this.gridView_Mensagem;
            this.gridControl_Mensagem.Name     = "gridControl_Mensagem";
            this.gridControl_Mensagem.RepositoryItems.AddRange( new DevExpress.XtraEditors.Repository.RepositoryItem[] { this.repositoryItemImageComboBox_Anexo } );
            this.gridControl_Mensagem.Size     = new System.Drawing.Size( 416, 709 );
            this.gridControl_Mensagem.TabIndex = 4;
            this.gridControl_Mensagem.ViewCollection.AddRange( new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gridView_Mensagem } );
            // 
            // gridView_Mensagem
            // 
            this.gridView_Mensagem.Columns.AddRange( new DevExpress.XtraGrid.Columns.GridColumn[] { this.gridColumn2, this.gridColumn_De, this.gridColumn_Para, this.gridColumn3, this.gridColumn1 } );
            this.gridView_Mensagem.GridControl                     = this.gridControl_Mensagem;
            this.gridView_Mensagem.Name                            = "gridView_Mensagem";
            this.gridView_Mensagem.OptionsFind.AlwaysVisible       = true;
            this.gridView_Mensagem.OptionsFind.SearchInPreview     = true;
            // 
            // gridColumn2
            // 
            this.gridColumn2.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn2.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn2.ColumnEdit                            = this.repositoryItemImageComboBox_Anexo;
            this.gridColumn2.FieldName                             = "Anexo";
            this.gridColumn2.ImageOptions.Alignment                = System.Drawing.StringAlignment.Center;
            this.gridColumn2.ImageOptions.Image                    = ( (System.Drawing.Image)( resources.GetObject( "gridColumn2.ImageOptions.Image" ) ) );
            this.gridColumn2.Name                                  = "gridColumn2";
            this.gridColumn2.OptionsColumn.FixedWidth              = true;
            this.gridColumn2.Visible                               = true;
            this.gridColumn2.VisibleIndex                          = 0;
            this.gridColumn2.Width                                 = 45;
            // 
            // repositoryItemImageComboBox_Anexo
            // 
            this.repositoryItemImageComboBox_Anexo.AutoHeight = false;
            this.repositoryItemImageComboBox_Anexo.Buttons.AddRange( new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton( DevExpress.XtraEditors.Controls.ButtonPredefines.Combo ) } );
            this.repositoryItemImageComboBox_Anexo.GlyphAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.repositoryItemImageComboBox_Anexo.Name           = "repositoryItemImageComboBox_Anexo";
            // 
            // gridColumn_De
            // 
            this.gridColumn_De.Caption = "De";
            this.gridColumn_De.FieldName = "email_origem";
            this.gridColumn_De.Name      = "gridColumn_De";
            this.gridColumn_De.Summary.AddRange( new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem( DevExpress.Data.SummaryItemType.Count, "email_origem", "{0} Mensagens..." ) } );
            this.gridColumn_De.Visible   = true;
            this.gridColumn_De.VisibleIndex = 1;
            this.gridColumn_De.Width     = 80;
            // 
            // gridColumn_Para
            // 
            this.gridColumn_Para.Caption = "Para";
            this.gridColumn_Para.FieldName = "email_destino";
            this.gridColumn_Para.Name      = "gridColumn_Para";
            this.gridColumn_Para.Summary.AddRange( new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem( DevExpress.Data.SummaryItemType.Count, "email_destino", "{0} Mensagens..." ) } );
            this.gridColumn_Para.Visible   = true;
            this.gridColumn_Para.VisibleIndex = 2;
            this.gridColumn_Para.Width     = 155;
            // 
            // gridColumn3
            // 
            this.gridColumn3.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn3.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn3.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn3.Caption          = "Data";
            this.gridColumn3.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            this.gridColumn3.DisplayFormat.FormatType   = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn3.FieldName        = "email_data";
            this.gridColumn3.Name             = "gridColumn3";
            this.gridColumn3.OptionsColumn.FixedWidth = true;
            this.gridColumn3.Visible          = true;
            this.gridColumn3.VisibleIndex     = 3;
            this.gridColumn3.Width            = 120;
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "ID";
            this.gridColumn1.FieldName = "email_id";
            this.gridColumn1.Name = "gridColumn1";
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange( new DevExpress.XtraLayout.BaseLayoutItem[] { this.layoutControlItem1, this.splitterItem1, this.layoutControlItem2 } );
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding( 0, 0, 0, 0 );
            this.Root.Size = new System.Drawing.Size( 1052, 713 );
            this.Root.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.gridControl_Mensagem;
            this.layoutControlItem1.Location = new System.Drawing.Point( 0, 0 );
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size( 420, 713 );
            this.layoutControlItem1.TextSize = new System.Drawing.Size( 0, 0 );
            this.layoutControlItem1.TextVisible = false;
            // 
            // splitterItem1
            // 
            this.splitterItem1.AllowHotTrack = true;
            this.splitterItem1.Location = new System.Drawing.Point( 420, 0 );
            this.splitterItem1.Name = "splitterItem1";
            this.splitterItem1.Size = new System.Drawing.Size( 10, 713 );
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.xtraUserControl_Email;
            this.layoutControlItem2.Location = new System.Drawing.Point( 430, 0 );
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size( 622, 713 );
            this.layoutControlItem2.TextSize = new System.Drawing.Size( 0, 0 );
            this.layoutControlItem2.TextVisible = false;
            // 
            // svgImageCollection
            // 
            this.svgImageCollection.Add( "actions_attach", "image://svgimages/icon builder/actions_attach.svg" );
            // 
            // uscEmail_Explorer_Mensagens
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode      = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add( this.layoutControl_Principal );
            this.Name = "uscEmail_Explorer_Mensagens";
            this.Size = new System.Drawing.Size( 1052, 713 );
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).EndInit();
            this.layoutControl_Principal.ResumeLayout( false );
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Mensagem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Mensagem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox_Anexo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageCollection)).EndInit();
            this.ResumeLayout( false );

        }
    }
}
