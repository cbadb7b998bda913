/*
 * Lets a user pick a record by its code. Pressing Enter, pressing F3 or clicking the search button
 * raises Procurar, and the host's handler answers by filling the event args with a primary key,
 * code and description. When all three come back non-empty, the control stores them and raises
 * Carregou; with auto-tab on, it then moves focus onward. Otherwise it clears the description and
 * key and puts focus back in the code editor. The loaded key lives in myChave_Primaria, and any
 * change to the code text drops it, raising Descarregar with the key that was loaded. Event
 * handlers are attached in Load, so text changes made before Load raise nothing.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace CALTARIX.Winforms.Componentes
{
    public partial class CALTARIXPersistencia_Simples : UserControl
    {
        /// <summary>
        /// Raised to ask the host to look up a record; the handler answers by setting
        /// Chave_Primaria, Codigo and Descricao on the args it receives.
        /// </summary>
        public event EventHandler<CALTARIXPesistencia_Simples_ProcurarEventArgs> Procurar;
        /// <summary>
        /// Raised with the key that was loaded whenever a loaded record is dropped: by a code edit,
        /// a failed search or CALTARIX_Limpar.
        /// </summary>
        public event EventHandler<CALTARIXPesistencia_Simples_DescarregarEventArgs> Descarregar;
        /// <summary>
        /// Raised after a code, description and key have been stored, either by a successful search
        /// or by Carregar.
        /// </summary>
        public event EventHandler<EventArgs> Carregou;

        protected void OnProcurarEvent(CALTARIXPesistencia_Simples_ProcurarEventArgs e)
        {
            bool myCarregado = false;

            if (Procurar != null)
            {
                Procurar(this, e);

                // A result counts only when all three values are non-empty after the args' setters
                // trim them, so a handler that sets Descricao to "  " leaves it empty and the
                // search fails. With no handler attached, the search always fails.
                if ((e.Chave_Primaria != String.Empty) && (e.Codigo != String.Empty) && (e.Descricao != String.Empty))
                {
                    // Codigo is written first because changing the code text fires TextChanged,
                    // which clears the description and key; writing it last would wipe the values
                    // just stored.
                    CALTARIX_Codigo = e.Codigo;
                    CALTARIX_Descricao = e.Descricao;
                    CALTARIX_Chave_Primaria = e.Chave_Primaria;

                    OnCarregouEvent(new System.EventArgs());

                    myCarregado = true;
                }
            }

            // Failure path, reached when no handler is attached or any of the three answers is
            // empty.
            if (!myCarregado)
            {
                // The key may already be empty here when the code text changed just before the
                // search, because TextChanged clears it.
                if (!String.IsNullOrWhiteSpace(myChave_Primaria))
                {
                    CALTARIXPesistencia_Simples_DescarregarEventArgs myEventArgs = new CALTARIXPesistencia_Simples_DescarregarEventArgs();
                    myEventArgs.Chave_Primaria_Anterior = myChave_Primaria;

                    OnDescarregarEvent(myEventArgs);
                }

                CALTARIX_Descricao = string.Empty;
                CALTARIX_Chave_Primaria = string.Empty;

                // Selecting the code text lets the user type a new code straight over the one that
                // failed.
                textEdit_Persistencia_Codigo.SelectAll();
                textEdit_Persistencia_Codigo.Focus();
            }
            else
            {
                // Focus moves to the next control in tab order only after a successful search.
                if (myAuto_Tab)
                {
                    try
                    {
                        // Any exception here is swallowed, for example when the control has no
                        // Parent, so a failed focus move never undoes the load that just happened.
                        Parent.SelectNextControl(this, true, true, true, true);
                    }
                    catch { };
                }
            }
        }

        protected void OnDescarregarEvent(CALTARIXPesistencia_Simples_DescarregarEventArgs e)
        {
            if (Descarregar != null)
            {
                Descarregar(this, e);
            }
        }

        protected void OnCarregouEvent(System.EventArgs e)
        {
            if (Carregou != null)
            {
                Carregou(this, e);
            }
        }

        #region Construtor

        public CALTARIXPersistencia_Simples()
        {
            InitializeComponent();
        }

        #endregion

        /// <summary>
        /// Handlers are attached here rather than in the constructor, so Text set before Load
        /// neither raises Descarregar nor clears the key.
        /// </summary>
        private void CALTARIXPesistencia_Simples_Load(object sender, EventArgs e)
        {
            textEdit_Persistencia_Codigo.TextChanged += textEdit_Codigo_TextChanged;
            textEdit_Persistencia_Codigo.KeyDown += textEdit_Codigo_KeyDown;
            simpleButton_Buscar.Click += simpleButton_Buscar_Click;

            Inicializar_Componentes();
        }

        /// <summary>
        /// Read-only blocks searching from the button just as it blocks Enter and F3 in the key
        /// handler.
        /// </summary>
        private void simpleButton_Buscar_Click(object sender, EventArgs e)
        {
            if (!textEdit_Persistencia_Codigo.Properties.ReadOnly)
            {
                CALTARIX_Carregar();
            }
        }

        /// <summary>
        /// Enter searches with the typed code, padded when CALTARIX_Completar_Zeros is on. F3
        /// searches with an empty Codigo.
        /// </summary>
        private void textEdit_Codigo_KeyDown(object sender, KeyEventArgs e)
        {
            if (!textEdit_Persistencia_Codigo.Properties.ReadOnly)
            {
                if (e.KeyCode == Keys.Enter)
                {
                    CALTARIX_Carregar(CALTARIX_Codigo);
                }
                else if (e.KeyCode == Keys.F3)
                {
                    CALTARIX_Carregar();
                }
            }
        }

        /// <summary>
        /// Any change to the code, typed or set from code, invalidates the loaded record:
        /// Descarregar receives the old key, then the key and description are cleared while the new
        /// code text stays.
        /// </summary>
        private void textEdit_Codigo_TextChanged(object sender, EventArgs e)
        {
            if (!String.IsNullOrWhiteSpace(myChave_Primaria))
            {
                CALTARIXPesistencia_Simples_DescarregarEventArgs myEventArgs = new CALTARIXPesistencia_Simples_DescarregarEventArgs();
                myEventArgs.Chave_Primaria_Anterior = myChave_Primaria;

                OnDescarregarEvent(myEventArgs);
            }

            myChave_Primaria = string.Empty;
            textEdit_Persistencia_Descricao.Text = string.Empty;
        }

        #region Controles Externos

        [Browsable(true), Description("Controle DevExpress.XtraEditors.TextEdit que abriga o campo de Código"), Category("CALTARIX")]
        public TextEdit CALTARIX_Controle_TextEdit_Codigo
        {
            get { return textEdit_Persistencia_Codigo; }
        }

        [Browsable(true), Description("Controle DevExpress.XtraEditors.TextEdit que abriga o campo de Descrição"), Category("CALTARIX")]
        public TextEdit CALTARIX_Controle_TextEdit_Descricao
        {
            get { return textEdit_Persistencia_Descricao; }
        }
        #endregion

        #region Propriedades

        #region CALTARIX

        /// <summary>
        /// Locks both ways of searching at once: the code editor becomes read-only and the search
        /// button is disabled.
        /// </summary>
        [Browsable(true), Description("Indica se o componente está ou não bloqueado para alterações"), Category("CALTARIX")]
        public bool CALTARIX_ReadOnly
        {
            get { return textEdit_Persistencia_Codigo.Properties.ReadOnly; }
            set
            {
                textEdit_Persistencia_Codigo.Properties.ReadOnly = value;
                simpleButton_Buscar.Enabled = !value;
            }
        }

        [Browsable(true), Description("Indica se o próximo componente deve receber foco automaticamente quando o controle for carregado via ENTER ou F3"), Category("CALTARIX")]
        public bool CALTARIX_Auto_Tab
        {
            get { return myAuto_Tab; }
            set { myAuto_Tab = value; }
        }

        [Browsable(true), Description("Indica se deve haver auto completar com zeros à esquerda no campo de código"), Category("CALTARIX")]
        public bool CALTARIX_Completar_Zeros
        {
            get { return myCompletar_Zeros; }
            set { myCompletar_Zeros = value; }
        }

        [Browsable(false)]
        public bool CALTARIX_Carregado
        {
            // True only when a non-blank primary key is stored; a key of "  " counts as not
            // loaded.
            get { return myChave_Primaria.Trim() != string.Empty; }
        }

        [Browsable(true), Description("Define o MaxLength do textEdit de código"), Category("CALTARIX")]
        public int CALTARIX_Codigo_MaxLength
        {
            get { return textEdit_Persistencia_Codigo.Properties.MaxLength; }
            // Negative values are ignored and leave the current MaxLength. The MaxLength is also
            // the length handed to Preencher_Zeros when completing zeros.
            set { if (value >= 0) textEdit_Persistencia_Codigo.Properties.MaxLength = value; }
        }

        [Browsable(true), Description("Define o Width do textEdit com base numa quantidade de caracteres"), Category("CALTARIX")]
        public int CALTARIX_Codigo_Size
        {
            get { return myCodigo_Size; }
            set
            {
                // The width is derived from a character count, not pixels; the setter resizes at
                // once, and Load resizes again once the editor's font is final.
                myCodigo_Size = value;

                Ajustar_Tamanho_Codigo();
            }
        }

        [Browsable(false), Description("Código atualmente carregado no componente"), Category("CALTARIX")]
        public string CALTARIX_Codigo
        {
            // Both directions trim, so "  42 " reads back as "42"; setting a different text fires
            // TextChanged and drops any loaded record.
            get { return textEdit_Persistencia_Codigo.Text.Trim(); }
            set { textEdit_Persistencia_Codigo.Text = value.Trim(); }
        }

        [Browsable(false), Description("Descrição atualmente carregada no componente"), Category("CALTARIX")]
        public string CALTARIX_Descricao
        {
            get { return textEdit_Persistencia_Descricao.Text.Trim(); }
            set { textEdit_Persistencia_Descricao.Text = value.Trim(); }
        }

        [Browsable(false), Description("Chave Primária atualmente carregada no componente"), Category("CALTARIX")]
        public string CALTARIX_Chave_Primaria
        {
            // Stored untrimmed, unlike the args' setter; a blank value makes CALTARIX_Carregado
            // false.
            get { return myChave_Primaria; }
            set { myChave_Primaria = value; }
        }
        #endregion

        #endregion

        #region Métodos

        /// <summary>
        /// Runs from Load: sets the search button's icon and tooltip, fixes the control at 20
        /// pixels high and sizes the code panel.
        /// </summary>
        private void Inicializar_Componentes()
        {
            // Botões
            this.simpleButton_Buscar.Image = Resources.Icones_16.Buscar;
            this.simpleButton_Buscar.ToolTip = Idiomas.Idioma.CALTARIXPesistencia_Simples_Botao_Buscar_Tooltip;

            // O próprio componente;
            this.Height = 20;

            Ajustar_Tamanho_Codigo();
        }

        private void Ajustar_Tamanho_Codigo()
        {
            // Measures a run of 'M' characters, a wide glyph, in the code editor's font; with the
            // default size of 8 the code panel becomes as wide as "MMMMMMMM".
            System.Drawing.Size myTamanho_Campo = TextRenderer.MeasureText(new String('M', myCodigo_Size), this.textEdit_Persistencia_Codigo.Font);
            this.panelControl_Codigo.Width = myTamanho_Campo.Width;
        }

        /// <summary>
        /// Raises Descarregar when a key is loaded, then empties the code, key and description.
        /// </summary>
        public void CALTARIX_Limpar()
        {
            if (!String.IsNullOrWhiteSpace(myChave_Primaria))
            {
                CALTARIXPesistencia_Simples_DescarregarEventArgs myEventArgs = new CALTARIXPesistencia_Simples_DescarregarEventArgs();
                myEventArgs.Chave_Primaria_Anterior = myChave_Primaria;

                OnDescarregarEvent(myEventArgs);
            }

            textEdit_Persistencia_Codigo.Text = string.Empty;
            myChave_Primaria = string.Empty;

            textEdit_Persistencia_Descricao.Text = string.Empty;
        }

        /// <summary>
        /// Loads values directly, without raising Procurar or moving focus. The code is set first
        /// so the TextChanged it fires cannot clear the description and key set after it. sCodigo
        /// and sDescricao must not be null, because their setters call Trim.
        /// </summary>
        public void Carregar(string sCodigo, string sDescricao, string sChave_Primaria)
        {
            CALTARIX_Codigo = sCodigo;
            CALTARIX_Descricao = sDescricao;
            CALTARIX_Chave_Primaria = sChave_Primaria;

            OnCarregouEvent(new System.EventArgs());
        }

        /// <summary>
        /// F3 path: Codigo is left empty, so the handler receives only the origin.
        /// </summary>
        public void CALTARIX_Carregar()
        {
            CALTARIXPesistencia_Simples_ProcurarEventArgs myEventArgs = new CALTARIXPesistencia_Simples_ProcurarEventArgs();
            myEventArgs.Origem_Solicitacao = CALTARIXPesistencia_Simples_ProcurarEventArgs.eOrigem_Solicitacao.Origem_Tecla_F3;

            OnProcurarEvent(myEventArgs);
        }

        /// <summary>
        /// Enter path: the code is written back into the editor, passed through Preencher_Zeros
        /// with the editor's MaxLength when completing zeros is on, then read back trimmed into the
        /// args. Writing it fires TextChanged, so a previously loaded record is dropped before the
        /// search.
        /// </summary>
        public void CALTARIX_Carregar(string sCodigo)
        {
            CALTARIXPesistencia_Simples_ProcurarEventArgs myEventArgs = new CALTARIXPesistencia_Simples_ProcurarEventArgs();

            if (myCompletar_Zeros)
                CALTARIX_Codigo = EVRANO.Funcoes.Texto.Preencher_Zeros(sCodigo, this.textEdit_Persistencia_Codigo.Properties.MaxLength);
            else
                CALTARIX_Codigo = sCodigo;

            myEventArgs.Origem_Solicitacao = CALTARIXPesistencia_Simples_ProcurarEventArgs.eOrigem_Solicitacao.Origem_Tecla_ENTER;
            myEventArgs.Codigo = CALTARIX_Codigo;

            OnProcurarEvent(myEventArgs);
        }

        #endregion

        #region Variáveis Locais

        // Resultados;
        private string myChave_Primaria = string.Empty;
        private string myDescricao = string.Empty;
        private string myCodigo = string.Empty;

        // Auxiliares;
        private Int32 myCodigo_Size = 8;
        /// <summary>
        /// Both default to on: Enter searches pass the code through Preencher_Zeros, and a
        /// successful search moves focus onward.
        /// </summary>
        private bool myCompletar_Zeros = true;
        private bool myAuto_Tab = true;

        #endregion
    }

    #region Classe de Argumentos do Evento PROCURAR

    /// <summary>
    /// Carries the search request to the host and its answer back. Descricao and Chave_Primaria can
    /// be set by any handler but read only inside this assembly.
    /// </summary>
    public class CALTARIXPesistencia_Simples_ProcurarEventArgs : EventArgs
    {
        // Tipo da Enumeração;
        public enum eOrigem_Solicitacao
        {
            /// <summary>
            /// Tells the handler whether the search came from F3 or the search button, with no
            /// code, or from Enter, with a code.
            /// </summary>
            Origem_Tecla_F3 = 1,
            Origem_Tecla_ENTER = 2
        }

        private eOrigem_Solicitacao myOrigem_Solicitacao;

        #region Propriedades

        public string Descricao
        {
            internal get { return myDescricao; }
            // Every setter trims, so blank answers become empty and fail the check in
            // OnProcurarEvent; assigning null throws.
            set { myDescricao = value.Trim(); }
        }

        public string Codigo
        {
            get { return myCodigo; }
            set { myCodigo = value.Trim(); }
        }

        public string Chave_Primaria
        {
            internal get { return myChave_Primaria; }
            set { myChave_Primaria = value.Trim(); }
        }

        public eOrigem_Solicitacao Origem_Solicitacao
        {
            get { return myOrigem_Solicitacao; }
            set { myOrigem_Solicitacao = value; }
        }
        #endregion

        // Inicial;
        private string myChave_Primaria = string.Empty;
        private string myCodigo = string.Empty;
        private string myDescricao = string.Empty;
    }
    #endregion

    #region Classe de Argumentos do Evento DESCARREGAR
    /// <summary>
    /// Carries the key that was loaded before the record was dropped; unlike the search args, the
    /// value is not trimmed.
    /// </summary>
    public class CALTARIXPesistencia_Simples_DescarregarEventArgs : EventArgs
    {
        #region Propriedades
        public string Chave_Primaria_Anterior
        {
            get { return myChave_Primaria_Anterior; }
            set { myChave_Primaria_Anterior = value; }
        }
        #endregion

        // Inicial;
        private string myChave_Primaria_Anterior = string.Empty;
    }
    #endregion
}
