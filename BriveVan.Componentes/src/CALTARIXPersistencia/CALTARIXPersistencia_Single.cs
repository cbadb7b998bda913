/*
 * A WinForms lookup field made of a code editor, a search button and a read-only description
 * editor, which asks the host for records through the CALTARIX_Procurar event. ENTER in the code
 * field, F3 or the button builds a ProcurarEventArgs and passes it to OnProcurarEvent. That method
 * accepts the record only when the handler fills in the key, the code and the description, then
 * saves a snapshot of it and raises CALTARIX_Carregou. Typing in the code field drops the key and
 * description, with the unload events raised around that change. With CALTARIX_Manter_Carregado
 * set, the snapshot of the last accepted record is put back instead after a failed search, a blank
 * ENTER or leaving the control.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BriveVan.Componentes.CALTARIXPersistencia
{
    public class CALTARIXPersistencia_Single : UserControl
    {
        /// <summary>
        /// Keep mode flag. Together with a non-empty myChave_Carregada, it makes TextChanged ignore
        /// typing, and it makes a failed search, a blank ENTER or Leave restore the snapshot.
        /// </summary>
        private bool myManter_Carregado;
        /// <summary>
        /// True only inside _Restaurar_Carregado, so the TextChanged handler skips the text writes
        /// made there.
        /// </summary>
        private bool myRestaurando;

        [Browsable(true), Description("Depois de carregado, a digitação não descarrega: só outro registro válido (ENTER ou F3) troca o atual"), Category("CALTARIX"), DefaultValue(false)]
        public bool CALTARIX_Manter_Carregado
        {
            get { return myManter_Carregado; }
            set { myManter_Carregado = value; }
        }
        [Browsable(false)]
        public string CALTARIX_Codigo_Carregado
        {
            get
            {
                // In keep mode the field may hold half-typed text, so the snapshot code is
                // returned. For example, with 00000012 loaded and the user typing 5, this returns
                // 00000012 while CALTARIX_Codigo returns 5.
                if (myManter_Carregado && myChave_Carregada != string.Empty)
                {
                    return myCodigo_Carregado;
                }
                return CALTARIX_Codigo;
            }
        }
        [Browsable(true), Description("Controle DevExpress.XtraEditors.TextEdit que abriga o campo de Código"), Category("CALTARIX")]
        public DevExpress.XtraEditors.TextEdit CALTARIX_Controle_TextEdit_Codigo
        {
            get { return textEdit_Persistencia_Codigo; }
        }
        [Browsable(true), Description("Controle DevExpress.XtraEditors.TextEdit que abriga o campo de Descrição"), Category("CALTARIX")]
        public DevExpress.XtraEditors.TextEdit CALTARIX_Controle_TextEdit_Descricao
        {
            get { return textEdit_Persistencia_Descricao; }
        }
        [Browsable(true), Description("Indica se o componente está ou não bloqueado para alterações"), Category("CALTARIX")]
        public bool CALTARIX_ReadOnly
        {
            get
            {
                return textEdit_Persistencia_Codigo.Properties.ReadOnly;
            }
            set
            {
                // Only the code editor is locked. The button is disabled too, and the KeyDown and
                // Click handlers test this same flag, so ENTER, F3 and the button all stop.
                textEdit_Persistencia_Codigo.Properties.ReadOnly = value;
                simpleButton_Persistencia_Buscar.Enabled = !value;
            }
        }
        /// <summary>
        /// Key of the record shown now. It is emptied by typing outside keep mode and by
        /// CALTARIX_Limpar, and CALTARIX_Carregado tests it.
        /// </summary>
        private string myChave_Primaria = String.Empty;
        private string myDescricao = String.Empty;
        private string myCodigo = String.Empty;
        /// <summary>
        /// Number of wide characters the code panel is sized for by Ajustar_Tamanho_Codigo.
        /// </summary>
        private int myCodigo_Size = 8;
        private bool myCompletar_Zeros = true;
        private bool myAuto_Tab = true;
        /// <summary>
        /// Snapshot of the last accepted record, written by _Registrar_Carregado and written back
        /// by _Restaurar_Carregado. An empty myChave_Carregada means keep mode has nothing to
        /// restore, and CALTARIX_Limpar reaches that state by saving an empty snapshot.
        /// </summary>
        private string myCodigo_Carregado = String.Empty;
        private string myDescricao_Carregada = String.Empty;
        private string myChave_Carregada = String.Empty;

        [Browsable(true), Description("Indica se o próximo componente deve receber foco automaticamente quando o controle for carregado via ENTER ou F3"), Category("CALTARIX")]
        public bool CALTARIX_Auto_Tab
        {
            get { return myAuto_Tab; }
            set { myAuto_Tab = value;  }
        }
        [Browsable(true), Description("Indica se deve haver auto completar com zeros à esquerda no campo de código"), Category("CALTARIX")]
        public bool CALTARIX_Completar_Zeros
        {
            get { return myCompletar_Zeros; }
            set { myCompletar_Zeros = value;  }
        }
        [Browsable(false)]
        public bool CALTARIX_Carregado
        {
            get
            {
                // A key made only of whitespace counts as not loaded.
                return (myChave_Primaria.Trim() != String.Empty);
            }
        }
        [Browsable(true), Description("Define o MaxLength do textEdit de código"), Category("CALTARIX")]
        public int CALTARIX_Codigo_MaxLength
        {
            get { return textEdit_Persistencia_Codigo.Properties.MaxLength; }
            // Negative values are ignored. On ENTER, this value is also passed to Preencher_Zeros.
            set { if (value >= 0) { textEdit_Persistencia_Codigo.Properties.MaxLength = value; } }
        }
        [Browsable(true), Description("Define o Width do textEdit com base numa quantidade de caracteres"), Category("CALTARIX")]
        public int CALTARIX_Codigo_Size
        {
            get { return myCodigo_Size; }
            // Resizes the code panel at once, including when the designer sets the value.
            set { myCodigo_Size = value; Ajustar_Tamanho_Codigo();  }
        }
        [Browsable(false), Description("Código atualmente carregado no componente"), Category("CALTARIX")]
        public string CALTARIX_Codigo 
        {
            get { return textEdit_Persistencia_Codigo.Text.Trim(); }
            // Writing here runs the editor's TextChanged handler, which outside keep mode clears
            // the key and description, so callers set the code before the description and key. A
            // null value makes Trim throw.
            set { textEdit_Persistencia_Codigo.Text = value.Trim(); }
        }
        [Browsable(false), Description("Descrição atualmente carregada no componente"), Category("CALTARIX")]
        public string CALTARIX_Descricao
        {
            get { return textEdit_Persistencia_Descricao.Text.Trim(); }
            set { textEdit_Persistencia_Descricao.Text = value.Trim();  }
        }
        [Browsable(false), Description("Chave Primária atualmente carregada no componente"), Category("CALTARIX")]
        public string CALTARIX_Chave_Primaria
        {
            get { return myChave_Primaria; }
            set { myChave_Primaria = value; }
        }
        [Browsable(true), Description("Indica se o botão de F3 e a busca por esta tecla estarão disponíveis para uso ou se apenas a digitação será aceita"), Category("CALTARIX")]
        public bool CALTARIX_Permitir_F3
        {
            get
            {
                // F3 availability is the search panel's visibility. Hiding the panel hides the
                // button, and the F3 check in KeyDown reads the same flag.
                return panelControl_Busca.Visible;
            }
            set
            {
                panelControl_Busca.Visible = value;
            }
        }
        /// <summary>
        /// Evento disparado quando uma busca é solicitada (ENTER ou F3)
        /// </summary>
        public event EventHandler<CALTARIXPesistencia_Single_ProcurarEventArgs> CALTARIX_Procurar;
        /// <summary>
        /// Evento disparado antes de o controle ser descarregado
        /// </summary>
        public event EventHandler<CALTARIXPesistencia_Single_DescarregarEventArgs> CALTARIX_Descarregar;
        /// <summary>
        /// Evento disparado depois que o controle é descarregado
        /// </summary>
        public event EventHandler<CALTARIXPesistencia_Single_DescarregarEventArgs> CALTARIX_Descarregou;
        /// <summary>
        /// Evento disparado quando a Procura é confirmada e os dados são carregados
        /// </summary>
        public event EventHandler<EventArgs> CALTARIX_Carregou;
        /// <summary>
        /// Evento apenas para disparar o evento da classe pai e permitir personalizações
        /// </summary>
        /// <param name="e"></param>
        protected void OnProcurarEvent(CALTARIXPesistencia_Single_ProcurarEventArgs e)
        {
            // Records whether the handler returned a usable record, and picks among the fallback
            // paths below. With no subscriber it stays false.
            bool carregado_encontrado = false;
            if (CALTARIX_Procurar != null)
            {
                CALTARIX_Procurar(this, e);
                // All three values must be non-empty. The args setters trim, so whitespace-only
                // values count as empty. The code is written first because its TextChanged clears
                // the description and key, which are then set again.
                if (e.Chave_Primaria != string.Empty && e.Codigo != string.Empty && e.Descricao != string.Empty)
                {
                    CALTARIX_Codigo = e.Codigo;
                    CALTARIX_Descricao = e.Descricao;
                    CALTARIX_Chave_Primaria = e.Chave_Primaria;
                    _Registrar_Carregado();
                    if (CALTARIX_Carregou != null) CALTARIX_Carregou(this, new EventArgs());
                    carregado_encontrado = true;
                }
                else if (e.Chave_Primaria != string.Empty && e.Codigo != string.Empty && e.Descricao == string.Empty)
                {
                    // A record with a key and a code but no description triggers a warning and is
                    // treated as not found, so the fallbacks below still run.
                    BriveVan.Global.GlobalUtil.Mensagem.Exibir_Aviso("O código " + e.Codigo + " foi encontrado, mas está sem descrição no cadastro e não pode ser usado. Preencha a descrição no cadastro e tente de novo.");
                }
            }
            // In keep mode with a snapshot, any failed search, whether from ENTER or F3, puts back
            // the last accepted record and returns before the ENTER path clears anything.
            if (!carregado_encontrado && myManter_Carregado && myChave_Carregada != string.Empty)
            {
                _Restaurar_Carregado();
                textEdit_Persistencia_Codigo.SelectAll();
                textEdit_Persistencia_Codigo.Focus();
                return;
            }
            // Outside keep mode, a failed ENTER keeps the typed code, clears the description and
            // key, and leaves focus in the field. A failed F3 falls through and changes nothing.
            if (!carregado_encontrado && e.Origem_Solicitacao == CALTARIXPesistencia_Single_ProcurarEventArgs.eOrigem_Solicitacao.Origem_Tecla_ENTER)
            {
                CALTARIX_Descricao = string.Empty;
                CALTARIX_Chave_Primaria = string.Empty;

                textEdit_Persistencia_Codigo.SelectAll();
                textEdit_Persistencia_Codigo.Focus();
                return;
            }
            // With ENTER as the origin, this is reached only after an accepted record, since a
            // failed ENTER returned above. F3 never moves focus. Any exception from
            // SelectNextControl, for example with no Parent, is swallowed.
            if (myAuto_Tab && e.Origem_Solicitacao == CALTARIXPesistencia_Single_ProcurarEventArgs.eOrigem_Solicitacao.Origem_Tecla_ENTER)
            {
                try
                {
                    this.Parent.SelectNextControl(this, true, true, true, true);
                }
                catch
                {
                }
            }
        }
        /// <summary>
        /// Builds and sizes the child controls, then wires the code editor's TextChanged and
        /// KeyDown, the button's Click and the control's Leave.
        /// </summary>
        public CALTARIXPersistencia_Single()
        {
            InitializeComponent();
            Inicializar_Componentes();
            // so reseta descricao e chave quando o usuario digitar; restaurar (Leave/Enter) seta o texto e nao dispara isto de novo
            textEdit_Persistencia_Codigo.TextChanged += (s, _e) =>
            {
                // In keep mode with a record loaded, typing never unloads it. Only a new accepted
                // record, a restore or CALTARIX_Limpar changes the loaded state.
                if (myRestaurando || (myManter_Carregado && myChave_Carregada != string.Empty)) return;

                // Stays null when no key was loaded, so typing into an empty control raises
                // neither unload event.
                CALTARIXPesistencia_Single_DescarregarEventArgs _args = null;
                if (!string.IsNullOrWhiteSpace(myChave_Primaria))
                {
                    var args = new CALTARIXPesistencia_Single_DescarregarEventArgs();
                    args.Chave_Primaria_Anterior = myChave_Primaria;

                    // Raised while the key and description still hold the old record. Descarregou
                    // gets a separate args object, so changes a handler makes to this one do not
                    // reach it.
                    CALTARIX_Descarregar?.Invoke(this, args);

                    _args = new CALTARIXPesistencia_Single_DescarregarEventArgs();
                    _args.Chave_Primaria_Anterior = myChave_Primaria;
                }

                
                // The code text stays as typed. Only the key and description are dropped, so
                // CALTARIX_Carregado turns false on the first keystroke.
                myChave_Primaria = string.Empty;
                textEdit_Persistencia_Descricao.Text = string.Empty;

                if (_args != null)
                {
                    CALTARIX_Descarregou?.Invoke(this, _args);
                }
            };
            textEdit_Persistencia_Codigo.KeyDown += (s, _e) =>
            {
                // ENTER passes the trimmed text, so a blank field goes to the restore-or-ignore
                // path and never raises CALTARIX_Procurar.
                if (!textEdit_Persistencia_Codigo.Properties.ReadOnly && _e.KeyCode == Keys.Return)
                {
                    CALTARIX_Carregar(CALTARIX_Codigo);
                }
                // F3 needs both an editable field and a visible search panel, so turning off
                // CALTARIX_Permitir_F3 also turns off the key.
                if (!textEdit_Persistencia_Codigo.Properties.ReadOnly && _e.KeyCode == Keys.F3 && panelControl_Busca.Visible)
                {
                    CALTARIX_Carregar();
                }

            };
            simpleButton_Persistencia_Buscar.Click += (s, _e) =>
            {
                if (!textEdit_Persistencia_Codigo.Properties.ReadOnly)
                {
                    // Same request as F3, without the visibility check, since a hidden button
                    // cannot be clicked.
                    CALTARIX_Carregar();
                }
            };

            // ENTER em outro controle do form nao passa na KeyDown do codigo; com Manter_Carregado, sai restaura o ultimo registro
            this.Leave += (s, _e) =>
            {
                // The comparison with the snapshot code means leaving with the record unchanged
                // does not rewrite the fields.
                if (myManter_Carregado && myChave_Carregada != string.Empty && CALTARIX_Codigo != myCodigo_Carregado)
                {
                    _Restaurar_Carregado();
                }
            };

        }
        /// <summary>
        /// Saves the trimmed field texts and the key. It runs after every accepted load and in
        /// CALTARIX_Limpar.
        /// </summary>
        private void _Registrar_Carregado()
        {
            myCodigo_Carregado = CALTARIX_Codigo;
            myDescricao_Carregada = CALTARIX_Descricao;
            myChave_Carregada = myChave_Primaria;
        }

        /// <summary>
        /// Writes the snapshot back to the fields. The flag is reset in finally, so an exception
        /// during a text write cannot leave TextChanged muted.
        /// </summary>
        private void _Restaurar_Carregado()
        {
            myRestaurando = true;
            try
            {
                textEdit_Persistencia_Codigo.Text = myCodigo_Carregado;
                textEdit_Persistencia_Descricao.Text = myDescricao_Carregada;
                myChave_Primaria = myChave_Carregada;
            }
            finally
            {
                myRestaurando = false;
            }
        }
        /// <summary>
        /// Runs after InitializeComponent because it uses the child controls that method creates.
        /// </summary>
        private void Inicializar_Componentes()
        {
            simpleButton_Persistencia_Buscar.ToolTip = BriveVan.Componentes.Idiomas.Idioma._CALTARIXPesistencia_Simples_Botao_Buscar_Tooltip;

            // Matches the 20-pixel height of the child panels.
            this.Height = 20;
            Ajustar_Tamanho_Codigo();
        }
        private void Ajustar_Tamanho_Codigo()
        {
            // Sizes the field for myCodigo_Size wide characters. With the default 8, it measures
            // "MMMMMMMM" in the field's font. It is recomputed only when CALTARIX_Codigo_Size is
            // set, not when the font changes.
            Size size = TextRenderer.MeasureText(new string('M', myCodigo_Size), textEdit_Persistencia_Codigo.Font);
            panelControl_Codigo.Width = size.Width;
        }
        /// <summary>
        /// Método utilizado para limpar os dados deste componente
        /// </summary>
        public void CALTARIX_Limpar()
        {
            // Stays null when nothing was loaded, so clearing an empty control raises neither
            // unload event.
            CALTARIXPesistencia_Single_DescarregarEventArgs _args = null;
            if (!string.IsNullOrWhiteSpace(myChave_Primaria))
            {
                var args = new CALTARIXPesistencia_Single_DescarregarEventArgs();
                args.Chave_Primaria_Anterior = myChave_Primaria;

                CALTARIX_Descarregar?.Invoke(this, args);

                _args = new CALTARIXPesistencia_Single_DescarregarEventArgs();
                _args.Chave_Primaria_Anterior = myChave_Primaria;
            }

            // The key is cleared before the code text, so TextChanged does not raise the unload
            // events a second time.
            myChave_Primaria = string.Empty;
            textEdit_Persistencia_Codigo.Text = string.Empty;
            textEdit_Persistencia_Descricao.Text = string.Empty;
            // Saving the empty fields also empties myChave_Carregada, so keep mode has nothing to
            // restore and typing unloads again.
            _Registrar_Carregado();

            if (_args != null)
            {
                CALTARIX_Descarregou?.Invoke(this, _args);
            }
        }
        /// <summary>
        /// Carregar rápido e seguro o controle com os dados do registro atual
        /// </summary>
        /// <param name="sCodigo"></param>
        /// <param name="sDescricao"></param>
        /// <param name="sChave_Primaria"></param>
        public void CALTARIX_Carregar(string sCodigo, string sDescricao, string sChave_Primaria)
        {
            // Bypasses CALTARIX_Procurar and its checks, and takes the values as given, trimmed by
            // the property setters. An empty key is still saved and still raises Carregou, but
            // CALTARIX_Carregado stays false.
            CALTARIX_Codigo = sCodigo;
            CALTARIX_Descricao = sDescricao;
            CALTARIX_Chave_Primaria = sChave_Primaria;
            _Registrar_Carregado();
            if (CALTARIX_Carregou != null) CALTARIX_Carregou(this, new EventArgs());
        }
        /// <summary>
        /// Método utilizado quando apertar o botão F3 e abrir a tela de pesquisa
        /// </summary>
        public void CALTARIX_Carregar()
        {

            // Only the origin is set. The code, description and key stay empty, so the handler
            // gets no code to search for.
            var args = new CALTARIXPesistencia_Single_ProcurarEventArgs();

            args.Origem_Solicitacao = CALTARIXPesistencia_Single_ProcurarEventArgs.eOrigem_Solicitacao.Origem_Tecla_F3;
            OnProcurarEvent(args);
        }
        /// <summary>
        /// Método de auto preenchimento de descrição através do código, dispara uma consulta e altera as propriedades CALTARIX_Codigo e CALTARIX_Descricao
        /// </summary>
        /// <param name="sCodigo"></param>
        public void CALTARIX_Carregar(string sCodigo)
        {

            // A blank or whitespace code never raises CALTARIX_Procurar. Outside keep mode, it
            // returns with nothing changed.
            if (string.IsNullOrWhiteSpace(sCodigo))
            {
                // campo limpo enquanto Manter_Carregado: volta ao ultimo registro full, nunca vazia
                if (myManter_Carregado && myChave_Carregada != string.Empty)
                {
                    _Restaurar_Carregado();
                    textEdit_Persistencia_Codigo.SelectAll();
                }
                return;
            }
            var args = new CALTARIXPesistencia_Single_ProcurarEventArgs();
            if (myCompletar_Zeros)
            {
                // The typed code and the field's MaxLength go to Preencher_Zeros, and the result
                // replaces the field text before the search, so the handler sees the code that is
                // shown. Writing the text runs TextChanged here as well.
                CALTARIX_Codigo = CALTARIX.Funcoes.Texto.Preencher_Zeros(sCodigo, textEdit_Persistencia_Codigo.Properties.MaxLength);
            }
            else
            {
                CALTARIX_Codigo = sCodigo;
            }

            args.Origem_Solicitacao = CALTARIXPesistencia_Single_ProcurarEventArgs.eOrigem_Solicitacao.Origem_Tecla_ENTER;
            // Read back through the property, so the handler gets the trimmed field text.
            args.Codigo = CALTARIX_Codigo;
            OnProcurarEvent(args);
        }

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.PanelControl panelControl_Codigo;
        private DevExpress.XtraEditors.TextEdit textEdit_Persistencia_Codigo;
        private DevExpress.XtraEditors.PanelControl panelControl_Busca;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Persistencia_Buscar;
        private DevExpress.XtraEditors.PanelControl panelControl_Descricao;
        private DevExpress.XtraEditors.TextEdit textEdit_Persistencia_Descricao;

        /// <summary>
        /// Disposes only the designer container. base.Dispose disposes the child controls through
        /// the Controls collection.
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
        /// Docking starts from the last added control, so the code panel takes the left edge, the
        /// search panel sits to its right, and the description panel fills the rest. The
        /// description editor is read-only and out of the tab order.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CALTARIXPersistencia_Single));
            this.panelControl_Codigo = new DevExpress.XtraEditors.PanelControl();
            this.textEdit_Persistencia_Codigo = new DevExpress.XtraEditors.TextEdit();
            this.panelControl_Busca = new DevExpress.XtraEditors.PanelControl();
            this.simpleButton_Persistencia_Buscar = new DevExpress.XtraEditors.SimpleButton();
            this.panelControl_Descricao = new DevExpress.XtraEditors.PanelControl();
            this.textEdit_Persistencia_Descricao = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Codigo)).BeginInit();
            this.panelControl_Codigo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Persistencia_Codigo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Busca)).BeginInit();
            this.panelControl_Busca.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Descricao)).BeginInit();
            this.panelControl_Descricao.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Persistencia_Descricao.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl_Codigo
            // 
            this.panelControl_Codigo.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_Codigo.Controls.Add(this.textEdit_Persistencia_Codigo);
            this.panelControl_Codigo.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelControl_Codigo.Location = new System.Drawing.Point(0, 0);
            this.panelControl_Codigo.Name = "panelControl_Codigo";
            this.panelControl_Codigo.Size = new System.Drawing.Size(200, 20);
            this.panelControl_Codigo.TabIndex = 0;
            // 
            // textEdit_Persistencia_Codigo
            // 
            this.textEdit_Persistencia_Codigo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textEdit_Persistencia_Codigo.Location = new System.Drawing.Point(0, 0);
            this.textEdit_Persistencia_Codigo.Name = "textEdit_Persistencia_Codigo";
            this.textEdit_Persistencia_Codigo.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Persistencia_Codigo.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.textEdit_Persistencia_Codigo.Properties.AutoHeight = false;
            this.textEdit_Persistencia_Codigo.Size = new System.Drawing.Size(200, 20);
            this.textEdit_Persistencia_Codigo.TabIndex = 0;
            // 
            // panelControl_Busca
            // 
            this.panelControl_Busca.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_Busca.Controls.Add(this.simpleButton_Persistencia_Buscar);
            this.panelControl_Busca.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelControl_Busca.Location = new System.Drawing.Point(200, 0);
            this.panelControl_Busca.Name = "panelControl_Busca";
            this.panelControl_Busca.Size = new System.Drawing.Size(26, 20);
            this.panelControl_Busca.TabIndex = 1;
            // 
            // simpleButton_Persistencia_Buscar
            // 
            this.simpleButton_Persistencia_Buscar.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.simpleButton_Persistencia_Buscar.Appearance.Options.UseFont = true;
            this.simpleButton_Persistencia_Buscar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.simpleButton_Persistencia_Buscar.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.TopCenter;
            this.simpleButton_Persistencia_Buscar.ImageOptions.ImageToTextIndent = 0;
            this.simpleButton_Persistencia_Buscar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Persistencia_Buscar.ImageOptions.SvgImage")));
            this.simpleButton_Persistencia_Buscar.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.simpleButton_Persistencia_Buscar.Location = new System.Drawing.Point(0, 0);
            this.simpleButton_Persistencia_Buscar.Name = "simpleButton_Persistencia_Buscar";
            this.simpleButton_Persistencia_Buscar.Size = new System.Drawing.Size(26, 20);
            this.simpleButton_Persistencia_Buscar.TabIndex = 0;
            this.simpleButton_Persistencia_Buscar.TabStop = false;
            // 
            // panelControl_Descricao
            // 
            this.panelControl_Descricao.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_Descricao.Controls.Add(this.textEdit_Persistencia_Descricao);
            this.panelControl_Descricao.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl_Descricao.Location = new System.Drawing.Point(226, 0);
            this.panelControl_Descricao.Name = "panelControl_Descricao";
            this.panelControl_Descricao.Size = new System.Drawing.Size(332, 20);
            this.panelControl_Descricao.TabIndex = 2;
            // 
            // textEdit_Persistencia_Descricao
            // 
            this.textEdit_Persistencia_Descricao.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textEdit_Persistencia_Descricao.EditValue = "";
            this.textEdit_Persistencia_Descricao.Location = new System.Drawing.Point(0, 0);
            this.textEdit_Persistencia_Descricao.Name = "textEdit_Persistencia_Descricao";
            this.textEdit_Persistencia_Descricao.Properties.AutoHeight = false;
            this.textEdit_Persistencia_Descricao.Properties.ReadOnly = true;
            this.textEdit_Persistencia_Descricao.Size = new System.Drawing.Size(332, 20);
            this.textEdit_Persistencia_Descricao.TabIndex = 1;
            this.textEdit_Persistencia_Descricao.TabStop = false;
            // 
            // CALTARIXPersistencia_Single
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelControl_Descricao);
            this.Controls.Add(this.panelControl_Busca);
            this.Controls.Add(this.panelControl_Codigo);
            this.Name = "CALTARIXPersistencia_Single";
            this.Size = new System.Drawing.Size(558, 20);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Codigo)).EndInit();
            this.panelControl_Codigo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Persistencia_Codigo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Busca)).EndInit();
            this.panelControl_Busca.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Descricao)).EndInit();
            this.panelControl_Descricao.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Persistencia_Descricao.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
    /// <summary>
    /// Classe de argumentos personalizada com a chave primária do objeto em questão, o código e a descrição carregadas, alguns podem estar vazios quando for necessário buscar o objeto através do evento
    /// </summary>
    public class CALTARIXPesistencia_Single_ProcurarEventArgs : EventArgs
    {
        /// <summary>
        /// Origin of a search request. OnProcurarEvent handles ENTER (value 2) differently from
        /// every other value.
        /// </summary>
        public enum eOrigem_Solicitacao
        {
            Origem_Tecla_F3 = 1,
            Origem_Tecla_ENTER = 2,
            // The stock screens' names: a code typed and confirmed (ENTER), a silent scanner read, a serial number read.
            POR_CODIGO = Origem_Tecla_ENTER,
            SilentScanner = 3,
            NUMERO_DE_SERIE = 4
        }
        /// <summary>
        /// The empty defaults let OnProcurarEvent compare against string.Empty when the handler
        /// leaves a value unset.
        /// </summary>
        private string myChave_Primaria = string.Empty;
        private string myCodigo = string.Empty;
        private string myDescricao = string.Empty;

        public CALTARIXPesistencia_Single_ProcurarEventArgs() : base()
        {
            
        }
        public string Descricao
        {
            get { return myDescricao; }
            // Each setter trims, so a null value throws and a whitespace-only value becomes empty.
            set { myDescricao = value.Trim(); }
        }
        public string Codigo
        {
            get { return myCodigo; }
            set { myCodigo = value.Trim(); }
        }
        public string Chave_Primaria
        {
            get { return myChave_Primaria; }
            set { myChave_Primaria = value.Trim(); }
        }
        /// <summary>
        /// The default is 0, which matches no named member. Both Carregar overloads that raise a
        /// search set it first.
        /// </summary>
        public eOrigem_Solicitacao Origem_Solicitacao { get; set; }
    }
    /// <summary>
    /// Classe de argumentos personalizada com a chave primária anterior do objeto em questão, apenas para saber se realmente houve alteração ou não do valor
    /// </summary>
    public class CALTARIXPesistencia_Single_DescarregarEventArgs : EventArgs
    {
        /// <summary>
        /// Both places that raise the unload events set this to the key being unloaded, which is
        /// never blank there.
        /// </summary>
        public string Chave_Primaria_Anterior { get; set; } = string.Empty;
    }
}
