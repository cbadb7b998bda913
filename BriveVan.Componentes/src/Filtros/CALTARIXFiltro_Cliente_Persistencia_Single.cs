/*
 * Makes a generic code-and-description picker select customers. The inner
 * CALTARIXPersistencia_Single raises CALTARIX_Procurar when Enter or F3 is pressed. The handler
 * loads a clsCliente, either by the typed code or through the search dialog, and writes its key,
 * code and trade name back into the event args. The customer's situation goes to a private setter
 * that sets the text and visibility of a badge label docked on the right. CALTARIX_Cliente reads
 * and writes the selection as a clsCliente, and clearing, unloading or assigning null resets the
 * badge.
 */
namespace BriveVan.Componentes.Filtros
{
    /// <summary>
    /// Picks one customer, either by typed code (Enter) or through the F3 search dialog. A badge
    /// docked on the right shows the situation of closed, overdue or protested customers.
    /// </summary>
    public class CALTARIXFiltro_Cliente_Persistencia_Single : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Shows the F3 customer search dialog. It is created into the components container in
        /// InitializeComponent, so Dispose releases it along with that container.
        /// </summary>
        CALTARIXFormularios.CALTARIXFormularios caltarixFormularios;
        /// <summary>
        /// Holds the last situation assigned through Situacao. That setter has no getter, so
        /// CALTARIX_Cliente reads the situation from this field. It starts as Desconhecido, which
        /// matches the badge starting hidden.
        /// </summary>
        BriveVan.Objetos.clsCliente.eSituacao mySituacao = BriveVan.Objetos.clsCliente.eSituacao.Desconhecido;

        private CALTARIXPersistencia.CALTARIXPersistencia_Single CALTARIXPersistencia_Single_Cliente;

        private DevExpress.XtraEditors.LabelControl labelControl_Inativo;

        /// <summary>
        /// Exposes the inner picker so a host can set its options or handle its events directly.
        /// </summary>
        public BriveVan.Componentes.CALTARIXPersistencia.CALTARIXPersistencia_Single CALTARIX_Controle_CALTARIXPersistencia_Single
        {
            get { return CALTARIXPersistencia_Single_Cliente; }
        }

        /// <summary>
        /// This is write-only, and the value is cached for CALTARIX_Cliente. None and Active hide
        /// the badge. Closed, Debt and Protest set its text and show it. Any other value leaves the
        /// badge as it was.
        /// </summary>
        private BriveVan.Objetos.clsCliente.eSituacao Situacao
        {
            set
            {
                mySituacao = value;

                if (mySituacao == BriveVan.Objetos.clsCliente.eSituacao.Desconhecido)
                    labelControl_Inativo.Visible = false;
                else if (mySituacao == BriveVan.Objetos.clsCliente.eSituacao.Ativo)
                    labelControl_Inativo.Visible = false;
                else if (mySituacao == BriveVan.Objetos.clsCliente.eSituacao.Inativo)
                {
                    // Each badge situation takes its text from the Idioma resources. The icon,
                    // colours and font stay fixed as set in InitializeComponent.
                    labelControl_Inativo.Text = BriveVan.Componentes.Idiomas.Idioma.CALTARIXFiltro_Cliente_Persistencia_Single__SIT_Em_Inativo;
                    labelControl_Inativo.Visible = true;
                }
                else if (mySituacao == BriveVan.Objetos.clsCliente.eSituacao.Inativo_Em_Debito)
                {
                    labelControl_Inativo.Text = BriveVan.Componentes.Idiomas.Idioma.CALTARIXFiltro_Cliente_Persistencia_Single__SIT_Em_Debito;
                    labelControl_Inativo.Visible = true;
                }
                else if (mySituacao == BriveVan.Objetos.clsCliente.eSituacao.Inativo_Em_Protesto)
                {
                    labelControl_Inativo.Text = BriveVan.Componentes.Idiomas.Idioma.CALTARIXFiltro_Cliente_Persistencia_Single__SIT_Em_Protesto;
                    labelControl_Inativo.Visible = true;
                }
            }

        }

        /// <summary>
        /// Hidden from the property grid, so the designer neither shows nor edits the selected
        /// customer.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public BriveVan.Objetos.clsCliente CALTARIX_Cliente
        {
            get
            {
                // An empty primary key means no customer is loaded, so the getter returns null.
                if (CALTARIXPersistencia_Single_Cliente.CALTARIX_Chave_Primaria == string.Empty)
                {
                    return null;
                }
                else
                {
                    // In design mode the getter returns null even when a key is loaded.
                    if (!BriveVan.Componentes.Util.DesignTimeHelper.IsInDesignMode(this))
                    {
                        // The object is built from what the inner control holds plus the cached
                        // situation, not reloaded from the database.
                        BriveVan.Objetos.clsCliente _ret = new Objetos.clsCliente(null);
                        _ret.ID = CALTARIXPersistencia_Single_Cliente.CALTARIX_Chave_Primaria;
                        _ret.Codigo = CALTARIXPersistencia_Single_Cliente.CALTARIX_Codigo;
                        _ret.Fantasia = CALTARIXPersistencia_Single_Cliente.CALTARIX_Descricao;
                        _ret.Situacao = mySituacao;

                        return _ret;
                    }
                    else
                    {
                        return null;
                    }
                }
            }
            set
            {
                if (value == null)
                {
                    // Clearing all three fields also hides the badge.
                    CALTARIXPersistencia_Single_Cliente.CALTARIX_Carregar(string.Empty, string.Empty, string.Empty);
                    Situacao = BriveVan.Objetos.clsCliente.eSituacao.Desconhecido;
                }
                else
                {
                    // CALTARIX_Carregar takes the code, then the description, then the key, so
                    // value.ID is passed last. Fantasia becomes the displayed description.
                    CALTARIXPersistencia_Single_Cliente.CALTARIX_Carregar(value.Codigo, value.Fantasia, value.ID);
                    Situacao = value.Situacao;
                }
            }
        }

        /// <summary>
        /// Passes the inner picker's loaded state through unchanged.
        /// </summary>
        public bool CALTARIX_Carregado
        {
            get { return CALTARIXPersistencia_Single_Cliente.CALTARIX_Carregado; }
        }

        /// <summary>Once a customer is loaded, typing does not unload it (the inner picker's keep mode).</summary>
        public bool CALTARIX_Manter_Carregado
        {
            get { return CALTARIXPersistencia_Single_Cliente.CALTARIX_Manter_Carregado; }
            set { CALTARIXPersistencia_Single_Cliente.CALTARIX_Manter_Carregado = value; }
        }

        /// <summary>The WHERE fragment ("AND ...") the F3 customer search gets.</summary>
        [System.ComponentModel.Browsable(false)]
        public string CALTARIX_Complemento_WHERE_Busca { get; set; } = string.Empty;

        /// <summary>
        /// InitializeComponent must run before Inicializar_Componentes, because the second call
        /// overrides a value the first one sets.
        /// </summary>
        public CALTARIXFiltro_Cliente_Persistencia_Single()
            : base()
        {
            InitializeComponent();
            Inicializar_Componentes();

            CALTARIXPersistencia_Single_Cliente.CALTARIX_Procurar += new System.EventHandler<BriveVan.Componentes.CALTARIXPersistencia.CALTARIXPesistencia_Single_ProcurarEventArgs>(CALTARIXPersistencia_Single_Cliente_CALTARIX_Procurar);
            // When the inner control unloads, the badge is hidden so it does not show the previous
            // customer's situation.
            CALTARIXPersistencia_Single_Cliente.CALTARIX_Descarregou += (s, e) => Situacao = BriveVan.Objetos.clsCliente.eSituacao.Desconhecido;
        }

        private void CALTARIXPersistencia_Single_Cliente_CALTARIX_Procurar(object sender, BriveVan.Componentes.CALTARIXPersistencia.CALTARIXPesistencia_Single_ProcurarEventArgs e)
        {
            // On F3 the dialog's out parameter replaces this instance. The null check below covers
            // a dialog that hands back no customer.
            BriveVan.Objetos.clsCliente ObjCliente = new Objetos.clsCliente(null);

            // If the origin is neither F3 nor Enter, both branches are skipped. The event args
            // then receive the fields of the fresh, unloaded object created above, and the badge
            // takes that object's situation.
            if (e.Origem_Solicitacao == BriveVan.Componentes.CALTARIXPersistencia.CALTARIXPesistencia_Single_ProcurarEventArgs.eOrigem_Solicitacao.Origem_Tecla_F3)
            {
                // The dialog receives the extra WHERE fragment. When it returns true, the customer
                // it hands back is loaded again by its ID on a new connection before its fields
                // are copied. For example, with CALTARIX_Complemento_WHERE_Busca = "AND x" the
                // search is narrowed by that fragment.
                if (caltarixFormularios.CALTARIX_Exibir_Buscar_Cliente(out ObjCliente, CALTARIX_Complemento_WHERE_Busca))
                {
                    // Each lookup opens its own connection, loads by ID and closes it.
                    CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(BriveVan.Global.GlobalUtil.Logon.String_Conexao);
                    ObjCliente.Conexao = objConexao;
                    ObjCliente.Carregar_Para_Persistencia(BriveVan.Objetos.ClasseBase.eCarregar_Persistencia_Por.ID);
                    objConexao.Fechar();
                }
            }
            else if (e.Origem_Solicitacao == BriveVan.Componentes.CALTARIXPersistencia.CALTARIXPesistencia_Single_ProcurarEventArgs.eOrigem_Solicitacao.Origem_Tecla_ENTER)
            {
                // The Enter branch does not check the dialog's result. It always opens a
                // connection and tries to load by the typed code.
                CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(BriveVan.Global.GlobalUtil.Logon.String_Conexao);
                ObjCliente.Conexao = objConexao;

                // The typed code is the lookup key for the load by code.
                ObjCliente.Codigo = e.Codigo;

                ObjCliente.Carregar_Para_Persistencia(BriveVan.Objetos.ClasseBase.eCarregar_Persistencia_Por.Codigo);

                objConexao.Fechar();
            }

            // The key, code, description and badge are all set from the same object, so the text
            // and the situation stay in step.
            if (ObjCliente != null)
            {
                e.Chave_Primaria = ObjCliente.ID;
                e.Codigo = ObjCliente.Codigo;
                e.Descricao = ObjCliente.Fantasia;
                Situacao = ObjCliente.Situacao;
            }
            else
                Situacao = BriveVan.Objetos.clsCliente.eSituacao.Desconhecido;
        }

        /// <summary>
        /// Holds settings that differ from what the designer writes.
        /// </summary>
        private void Inicializar_Componentes()
        {
            // This must run after InitializeComponent, which sets auto tab to true. This line
            // turns it off again.
            CALTARIXPersistencia_Single_Cliente.CALTARIX_Auto_Tab = false;
        }

        /// <summary>
        /// Clears the inner picker's fields and hides the badge. After this, CALTARIX_Cliente
        /// returns null once the primary key is empty.
        /// </summary>
        public void CALTARIX_Limpar()
        {
            CALTARIXPersistencia_Single_Cliente.CALTARIX_Limpar();
            // The badge is reset together with the fields.
            Situacao = BriveVan.Objetos.clsCliente.eSituacao.Desconhecido;
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The components container owns caltarixFormularios, so disposing the container disposes
        /// the search dialog helper too. The child controls are released by the base class.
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
        /// The Fill-docked picker is added before the Right-docked badge. WinForms lays out docked
        /// children from the last one back, so the badge takes its right-hand strip first and the
        /// picker fills the rest. While the badge is hidden it takes no space, and the picker spans
        /// the full 558-pixel width.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CALTARIXFiltro_Cliente_Persistencia_Single));
            this.CALTARIXPersistencia_Single_Cliente = new BriveVan.Componentes.CALTARIXPersistencia.CALTARIXPersistencia_Single();
            this.caltarixFormularios = new BriveVan.Componentes.CALTARIXFormularios.CALTARIXFormularios(this.components);
            this.labelControl_Inativo = new DevExpress.XtraEditors.LabelControl();
            this.SuspendLayout();
            // 
            // CALTARIXPersistencia_Single_Cliente
            // 
            this.CALTARIXPersistencia_Single_Cliente.CALTARIX_Auto_Tab = true;
            this.CALTARIXPersistencia_Single_Cliente.CALTARIX_Chave_Primaria = "";
            this.CALTARIXPersistencia_Single_Cliente.CALTARIX_Codigo = "";
            this.CALTARIXPersistencia_Single_Cliente.CALTARIX_Codigo_MaxLength = 6;
            this.CALTARIXPersistencia_Single_Cliente.CALTARIX_Codigo_Size = 7;
            this.CALTARIXPersistencia_Single_Cliente.CALTARIX_Completar_Zeros = true;
            this.CALTARIXPersistencia_Single_Cliente.CALTARIX_Descricao = "";
            this.CALTARIXPersistencia_Single_Cliente.CALTARIX_Permitir_F3 = true;
            this.CALTARIXPersistencia_Single_Cliente.CALTARIX_ReadOnly = false;
            this.CALTARIXPersistencia_Single_Cliente.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CALTARIXPersistencia_Single_Cliente.Location = new System.Drawing.Point(0, 0);
            this.CALTARIXPersistencia_Single_Cliente.Name = "CALTARIXPersistencia_Single_Cliente";
            this.CALTARIXPersistencia_Single_Cliente.Size = new System.Drawing.Size(474, 20);
            this.CALTARIXPersistencia_Single_Cliente.TabIndex = 0;
            // 
            // labelControl_Inativo
            // 
            this.labelControl_Inativo.Appearance.BackColor = System.Drawing.Color.MistyRose;
            this.labelControl_Inativo.Appearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(49)))), ((int)(((byte)(68)))));
            this.labelControl_Inativo.Appearance.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControl_Inativo.Appearance.ForeColor = DevExpress.LookAndFeel.DXSkinColors.ForeColors.Critical;
            this.labelControl_Inativo.Appearance.Options.UseBackColor = true;
            this.labelControl_Inativo.Appearance.Options.UseBorderColor = true;
            this.labelControl_Inativo.Appearance.Options.UseFont = true;
            this.labelControl_Inativo.Appearance.Options.UseForeColor = true;
            this.labelControl_Inativo.Appearance.Options.UseTextOptions = true;
            this.labelControl_Inativo.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl_Inativo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControl_Inativo.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.labelControl_Inativo.Dock = System.Windows.Forms.DockStyle.Right;
            this.labelControl_Inativo.ImageOptions.Alignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelControl_Inativo.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("labelControl_Inativo.ImageOptions.SvgImage")));
            this.labelControl_Inativo.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.labelControl_Inativo.Location = new System.Drawing.Point(474, 0);
            this.labelControl_Inativo.Name = "labelControl_Inativo";
            this.labelControl_Inativo.Size = new System.Drawing.Size(84, 20);
            this.labelControl_Inativo.TabIndex = 3;
            this.labelControl_Inativo.Text = "Inativo";
            this.labelControl_Inativo.Visible = false;
            // 
            // CALTARIXFiltro_Cliente_Persistencia_Single
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.CALTARIXPersistencia_Single_Cliente);
            this.Controls.Add(this.labelControl_Inativo);
            this.Name = "CALTARIXFiltro_Cliente_Persistencia_Single";
            this.Size = new System.Drawing.Size(558, 20);
            this.ResumeLayout(false);

        }
    }
}
