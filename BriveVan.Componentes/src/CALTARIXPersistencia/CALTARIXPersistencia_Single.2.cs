/*
 * Provides a WinForms lookup control in which a code box, an optional search button and a
 * read-only description box stand for one record, whose primary key is kept apart from the texts.
 * Enter in the code box, F3 or the button build search arguments and pass them to OnProcurarEvent,
 * which raises CALTARIX_Procurar and loads key, code and description only when a handler returns
 * all three. Any change to the code text unloads the record, raising CALTARIX_Descarregar before
 * the key and description are cleared and CALTARIX_Descarregou after. CALTARIX_Limpar and the
 * three-argument CALTARIX_Carregar let the host clear or load without a search.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace BriveVan.Componentes.CALTARIXPersistencia {
    public partial class CALTARIXPersistencia_Single : UserControl {
		#region Variáveis Internas
		/// <summary>
		/// Key of the loaded record; empty or blank means nothing is loaded. It is set by a
		/// successful search or by CALTARIX_Carregar, and cleared whenever the code text changes or
		/// CALTARIX_Limpar runs.
		/// </summary>
		private string myChave_Primaria = string.Empty;
        private string myDescricao = string.Empty;
        private string myCodigo = string.Empty;
        /// <summary>
        /// Number of 'M' characters whose rendered width, in the code box's font, sets the width of
        /// the code panel.
        /// </summary>
        private int myCodigo_Size = 8;
        private bool myCompletar_Zeros = true;
        private bool myAuto_Tab = true;
		#endregion

		#region Propriedades Públicas
		[Browsable(true), Description("Controle DevExpress.XtraEditors.TextEdit que abriga o campo de Código"), Category("CALTARIX")]
		public DevExpress.XtraEditors.TextEdit CALTARIX_Controle_TextEdit_Codigo { get { return this.textEdit_Persistencia_Codigo; } }

		[Browsable(true), Description("Controle DevExpress.XtraEditors.TextEdit que abriga o campo de Descrição"), Category("CALTARIX")]
		public DevExpress.XtraEditors.TextEdit CALTARIX_Controle_TextEdit_Descricao { get { return this.textEdit_Persistencia_Descricao; } }

		[Browsable(true), Description("Indica se o componente está ou não bloqueado para alterações"), Category("CALTARIX")]
		public bool CALTARIX_ReadOnly { get { return this.textEdit_Persistencia_Codigo.Properties.ReadOnly; }
			// Locking the code box also disables the search button, and the KeyDown and Click
			// handlers check the code box's ReadOnly flag, so Enter, F3 and clicks all stop while
			// it is set.
			set {
				this.textEdit_Persistencia_Codigo.Properties.ReadOnly = value;
				this.simpleButton_Persistencia_Buscar.Enabled = !value;
			}
        }

        [Browsable(true), Description("Indica se o próximo componente deve receber foco automaticamente quando o controle for carregado via ENTER ou F3"), Category("CALTARIX")]
        public bool CALTARIX_Auto_Tab {
            get { return this.myAuto_Tab; }
            set { this.myAuto_Tab = value; }
        }

        [Browsable(true), Description("Indica se deve haver auto completar com zeros à esquerda no campo de código"), Category("CALTARIX")]
        public bool CALTARIX_Completar_Zeros {
            get { return this.myCompletar_Zeros; }
            set { this.myCompletar_Zeros = value; }
        }

        /// <summary>
        /// Derived from the key alone, so a key made only of spaces counts as not loaded.
        /// </summary>
        [Browsable(false)]
        public bool CALTARIX_Carregado { get { return this.myChave_Primaria.Trim() != string.Empty; } }

        [Browsable(true), Description("Define o MaxLength do textEdit de código"), Category("CALTARIX")]
        public int CALTARIX_Codigo_MaxLength {
            get { return this.textEdit_Persistencia_Codigo.Properties.MaxLength; }
            set {
                // Negative values are ignored. The value also sets how far
                // CALTARIX_Carregar(string) pads the code when CALTARIX_Completar_Zeros is on.
                if (value < 0) return;                
                this.textEdit_Persistencia_Codigo.Properties.MaxLength = value;
            }
        }

        [Browsable(true), Description("Define o Width do textEdit com base numa quantidade de caracteres"), Category("CALTARIX")]
        public int CALTARIX_Codigo_Size {
            get => this.myCodigo_Size;
            // The width is re-measured at once, so a change at design time or at run time resizes
            // the code panel.
            set {
                this.myCodigo_Size = value; 
                this.Ajustar_Tamanho_Codigo();
            }
        }

        [Browsable(false), Description("Código atualmente carregado no componente"), Category("CALTARIX")]
        public string CALTARIX_Codigo { 
            get { return this.textEdit_Persistencia_Codigo.Text.Trim(); }
            // A write that changes the text triggers the TextChanged handler, which unloads the
            // current record and clears the description.
            set { this.textEdit_Persistencia_Codigo.Text = value.Trim(); }
        }

        [Browsable(false), Description("Descrição atualmente carregada no componente"), Category("CALTARIX")]
        public string CALTARIX_Descricao { 
            get { return this.textEdit_Persistencia_Descricao.Text.Trim(); }
            set { this.textEdit_Persistencia_Descricao.Text = value.Trim(); }
        }

        [Browsable(false), Description("Chave Primária atualmente carregada no componente"), Category("CALTARIX")]
        public string CALTARIX_Chave_Primaria { 
            get { return this.myChave_Primaria; }
            // Setting the key directly raises no event and touches neither text box.
            set { this.myChave_Primaria = value; }
        }

        /// <summary>
        /// F3 support is the visibility of the search button's panel; the KeyDown handler reads the
        /// same flag.
        /// </summary>
        [Browsable(true), Description("Indica se o botão de F3 e a busca por esta tecla estarão disponíveis para uso ou se apenas a digitação será aceita"), Category("CALTARIX")]
        public bool CALTARIX_Permitir_F3 { get => this.panelControl_Busca.Visible; set => this.panelControl_Busca.Visible = value; }
		#endregion

		#region Eventos Públicos
        /// <summary>
        /// Raised by OnProcurarEvent; a handler looks the record up and fills key, code and
        /// description in the arguments.
        /// </summary>
        public event EventHandler<CALTARIXPesistencia_Single_ProcurarEventArgs> CALTARIX_Procurar;
        /// <summary>
        /// Descarregar fires before the key is cleared and Descarregou after; both carry the old
        /// key.
        /// </summary>
        public event EventHandler<CALTARIXPesistencia_Single_DescarregarEventArgs> CALTARIX_Descarregar;
        public event EventHandler<CALTARIXPesistencia_Single_DescarregarEventArgs> CALTARIX_Descarregou;
        public event EventHandler<EventArgs> CALTARIX_Carregou;
		#endregion

		#region Eventos Privados
		/// <summary>
		/// All three values must come back non-empty after trimming for a load, and with no
		/// subscriber nothing loads. A failed Enter search clears description and key and reselects
		/// the typed code for retyping; a successful Enter search moves focus on when Auto_Tab is
		/// on. An F3 search never moves focus, and on failure the control itself changes nothing.
		/// </summary>
		protected void OnProcurarEvent(CALTARIXPesistencia_Single_ProcurarEventArgs e) {
            bool loResult = false;
            // eventhandler is null if no event listeners exist
            if (CALTARIX_Procurar != null) {
                CALTARIX_Procurar(this, e);
                if (e.Chave_Primaria != string.Empty && e.Codigo != string.Empty && e.Descricao != string.Empty) {
                    // The code goes first because writing it can unload through TextChanged, which
                    // would wipe a key or description set before it.
                    this.CALTARIX_Codigo = e.Codigo;
                    this.CALTARIX_Descricao = e.Descricao;
                    this.CALTARIX_Chave_Primaria = e.Chave_Primaria;
                    this.CALTARIX_Carregou?.Invoke(this, new EventArgs());
                    loResult = true;
                }
            }
            if (!loResult && e.Origem_Solicitacao == CALTARIXPesistencia_Single_ProcurarEventArgs.eOrigem_Solicitacao.Origem_Tecla_ENTER) {
                this.CALTARIX_Descricao = string.Empty;
                this.CALTARIX_Chave_Primaria = string.Empty;
                this.textEdit_Persistencia_Codigo.SelectAll();
                this.textEdit_Persistencia_Codigo.Focus();
            } else {
                if (this.myAuto_Tab && e.Origem_Solicitacao == CALTARIXPesistencia_Single_ProcurarEventArgs.eOrigem_Solicitacao.Origem_Tecla_ENTER) {
                    try {
                        // Any exception here, such as when the control has no parent, is swallowed
                        // so the load still completes.
                        this.Parent.SelectNextControl(this, true, true, true, true);
                    } catch { }
                }
            }
		}
		#endregion

		#region Construtores
		public CALTARIXPersistencia_Single() {
            // InitializeComponent must run first, since Inicializar_Componentes and the handlers
            // below use the controls it creates.
            InitializeComponent();
            this.Inicializar_Componentes();
            // Any change to the code text unloads the current record. This includes changes made
            // through CALTARIX_Codigo during a load.
            this.textEdit_Persistencia_Codigo.TextChanged += (s, _e) => {
                // Two separate argument objects are built, one per event, each holding the key as
                // it was before clearing.
                CALTARIXPesistencia_Single_DescarregarEventArgs _args = null;
                if (!string.IsNullOrWhiteSpace(this.myChave_Primaria)) {
                    var args = new CALTARIXPesistencia_Single_DescarregarEventArgs {
                        Chave_Primaria_Anterior = this.myChave_Primaria,
                    };
                    this.CALTARIX_Descarregar?.Invoke(this, args);

					_args = new CALTARIXPesistencia_Single_DescarregarEventArgs {
                        Chave_Primaria_Anterior = this.myChave_Primaria,
                    };
                }
                // The key is cleared only after Descarregar, so its handlers can still read
                // CALTARIX_Chave_Primaria.
                this.myChave_Primaria = string.Empty;
                this.textEdit_Persistencia_Descricao.Text = string.Empty;
                if (_args != null) this.CALTARIX_Descarregou?.Invoke(this, _args);
            };
            this.textEdit_Persistencia_Codigo.KeyDown += (s, _e) => {
                if (!this.textEdit_Persistencia_Codigo.Properties.ReadOnly) {
                    // Enter searches with the trimmed text as typed, while F3 searches only when
                    // the search panel is shown.
                    if (_e.KeyCode == Keys.Enter) {
                        this.CALTARIX_Carregar(this.CALTARIX_Codigo);
                    } else if (_e.KeyCode == Keys.F3) {
                        if (this.panelControl_Busca.Visible) this.CALTARIX_Carregar();
                    }
                }
            };
            // The button needs no visibility check of its own because it sits inside
            // panelControl_Busca, which hides it.
            this.simpleButton_Persistencia_Buscar.Click += (s, _e) => {
                if (!this.textEdit_Persistencia_Codigo.Properties.ReadOnly) {
                    this.CALTARIX_Carregar();
                }
            };
        }
        #endregion

		#region Procedimentos Internos
		private void Inicializar_Componentes() {
            // The tooltip text comes from the language resources, and the height of 20 matches the
            // designer layout.
            this.simpleButton_Persistencia_Buscar.ToolTip = Idiomas.Idioma._CALTARIXPesistencia_Simples_Botao_Buscar_Tooltip;
            this.Height = 20;
            Ajustar_Tamanho_Codigo();
        }

        private void Ajustar_Tamanho_Codigo() {
            // For example, the default size of 8 measures "MMMMMMMM". The code panel is docked
            // left, so the description panel fills whatever width remains.
            System.Drawing.Size size = TextRenderer.MeasureText(new string('M', this.myCodigo_Size), this.textEdit_Persistencia_Codigo.Font);
            this.panelControl_Codigo.Width = size.Width;
        }
        #endregion

        #region Funcionalidades Públicas
        /// <summary>
        /// Unload events fire only when a key was held; otherwise the texts are just cleared.
        /// </summary>
        public void CALTARIX_Limpar() {
            CALTARIXPesistencia_Single_DescarregarEventArgs _args = null;
            if (!string.IsNullOrWhiteSpace(this.myChave_Primaria)) {
                var args = new CALTARIXPesistencia_Single_DescarregarEventArgs {
                    Chave_Primaria_Anterior = this.myChave_Primaria,
                };
                this.CALTARIX_Descarregar?.Invoke(this, args);
                _args = new CALTARIXPesistencia_Single_DescarregarEventArgs {
                    Chave_Primaria_Anterior = this.myChave_Primaria,
                };
            }
            // The key is cleared before the code text, so the TextChanged handler does not raise
            // its own Descarregar and Descarregou as well.
            this.myChave_Primaria = string.Empty;
            this.textEdit_Persistencia_Codigo.Text = string.Empty;
            this.textEdit_Persistencia_Descricao.Text = string.Empty;
            if (_args != null) this.CALTARIX_Descarregou?.Invoke(this, _args);
        }

        /// <summary>
        /// Loads known values without raising CALTARIX_Procurar. The order of code, then
        /// description, then key matters for the same reason as in OnProcurarEvent, and Carregou
        /// fires even if the values are empty.
        /// </summary>
        public void CALTARIX_Carregar(string sCodigo, string sDescricao, string sChave_Primaria) {
            this.CALTARIX_Codigo = sCodigo;
            this.CALTARIX_Descricao = sDescricao;
            this.CALTARIX_Chave_Primaria = sChave_Primaria;
            this.CALTARIX_Carregou?.Invoke(this, new EventArgs());
        }

        /// <summary>
        /// This search is started by F3 or the button, and its arguments carry no code, so the
        /// handler must find the record another way.
        /// </summary>
        public void CALTARIX_Carregar() {
            var loArgs = new CALTARIXPesistencia_Single_ProcurarEventArgs {
                Origem_Solicitacao = CALTARIXPesistencia_Single_ProcurarEventArgs.eOrigem_Solicitacao.Origem_Tecla_F3
            };
            this.OnProcurarEvent(loArgs);
        }

        /// <summary>
        /// This search is started by Enter. The code is written first, padded through
        /// Preencher_Zeros with MaxLength when Completar_Zeros is on, which unloads any previous
        /// record, and handlers receive the box's trimmed text.
        /// </summary>
        public void CALTARIX_Carregar(string sCodigo) {
            var loArgs = new CALTARIXPesistencia_Single_ProcurarEventArgs();
            if (this.myCompletar_Zeros) this.CALTARIX_Codigo = CALTARIX.Funcoes.Texto.Preencher_Zeros(sCodigo, this.textEdit_Persistencia_Codigo.Properties.MaxLength);
            else this.CALTARIX_Codigo = sCodigo;
            loArgs.Origem_Solicitacao = CALTARIXPesistencia_Single_ProcurarEventArgs.eOrigem_Solicitacao.Origem_Tecla_ENTER;
            loArgs.Codigo = this.CALTARIX_Codigo;
            this.OnProcurarEvent(loArgs);
        }
        #endregion
    }
}
