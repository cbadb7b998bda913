/*
 * Wraps a DevExpress combo that lists product lines read from the database. Two fixed text
 * entries, one for all lines and one for no defined line, can come before those rows.
 * Opcao_Selecionada classifies the current selection by its index and text. Linha_Produto turns a
 * specific selection into a product-line object that carries only an ID, or selects the item whose
 * key matches a given object's ID. The host must call Carregar with a connection to fill the list,
 * because Load only fixes the height and wires the hidden search button. The two Permitir flags
 * decide which fixed entries Carregar adds and what Limpar selects.
 */
#region [ DECLARAÇÕES ]

using BriveVan.Componentes.Extensoes;
using System;
using System.Windows.Forms;

#endregion [ DECLARAÇÕES ]

#region [ NAMESPACE ]

namespace BriveVan._Componentes
{
    #region [ CLASSE ]

    public class uscFiltro_Linha_Produto_ComboBoxEdit : UserControl
    {
        #region [ CONSTANTES ]

        /// <summary>
        /// These fixed entries are added as plain strings, while database rows are added as
        /// key/description items. Opcao_Selecionada tells the fixed ones apart by comparing the
        /// editor text with these constants.
        /// </summary>
        private const string myLinha_Produto_Todos = "<TODOS>";
        private const string myLinha_Produto_Vazio = "<SEM LINHA DEFINIDA>";

        #endregion [ CONSTANTES ]

        #region [ ENUM ]

        public enum eOpcao_Selecionada
        {
            /// <summary>
            /// Indica que nada está selecionado.
            /// </summary>
            Nao_Selecionado,

            /// <summary>
            /// Indica que a opção [Todos] está selecionada.
            /// </summary>
            Linha_Todos,

            /// <summary>
            /// Indica que a opção [Vazio] está selecionada.
            /// </summary>
            Linha_Vazio,

            /// <summary>
            /// Indica que o valor selecionado é uma linha de produto específica.
            /// </summary>
            Linha_Especifica
        }

        #endregion [ ENUM ]

        #region [ PROPRIEDADES ]

        // Definições de exibição padrão, serão utilizadas quando for criado pelo Visual Studio.
        private bool myPermitir_Opcao_Todos = true;

        /// <summary>
        /// Both flags start as true, which matches the DefaultValue attributes on their properties,
        /// so the designer writes them out only when they are set to false.
        /// </summary>
        private bool myPermitir_Opcao_Vazio = true;

        /// <summary>
        /// Retorna o tipo de opção selecionada (pré-definidas ou um tipo específico).
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Description("Retorna o tipo de opção selecionada (pré-definidas ou um tipo específico).")]
        public eOpcao_Selecionada Opcao_Selecionada
        {
            // Checks run in this order: no selection, then the all-lines text, then the no-line
            // text. Any other selected item counts as a specific line.
            get
            {
                //Caso não esteja nada selecionado.
                if (comboBoxEdit_Linha_Produto.SelectedIndex == -1)
                {
                    return eOpcao_Selecionada.Nao_Selecionado;
                }

                //Retornar caso esteja uma opção [TODOS].
                if (comboBoxEdit_Linha_Produto.Text == myLinha_Produto_Todos)
                {
                    return eOpcao_Selecionada.Linha_Todos;
                }

                //Retornar caso esteja uma opção [VAZIO].
                if (comboBoxEdit_Linha_Produto.Text == myLinha_Produto_Vazio)
                {
                    return eOpcao_Selecionada.Linha_Vazio;
                }

                return eOpcao_Selecionada.Linha_Especifica;
            }

            // Only the two fixed options and Nao_Selecionado are handled. Setting
            // Linha_Especifica, or a fixed option whose flag is false, leaves the current
            // selection unchanged. A fixed option is chosen by assigning the editor's Text rather
            // than an index.
            set
            {
                //Caso seja todos, configurar dessa maneiras.
                if (myPermitir_Opcao_Todos == true && value == eOpcao_Selecionada.Linha_Todos)
                {
                    comboBoxEdit_Linha_Produto.Text = myLinha_Produto_Todos;
                    return;
                }

                //Caso seja vazio, configurar dessa maneiras.
                if (myPermitir_Opcao_Vazio == true && value == eOpcao_Selecionada.Linha_Vazio)
                {
                    comboBoxEdit_Linha_Produto.Text = myLinha_Produto_Vazio;
                    return;
                }

                //Caso seja Nao Selecionado, remover seleção.
                if (value == eOpcao_Selecionada.Nao_Selecionado)
                {
                    comboBoxEdit_Linha_Produto.SelectedIndex = -1;
                }
            }
        }

        /// <summary>
        /// Controle ComboBoxEdit encapsulado neste componente.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Description("Controle ComboBoxEdit encapsulado neste componente.")]
        public DevExpress.XtraEditors.ComboBoxEdit Controle_ComboBoxEdit
        {
            get
            {
                return this.comboBoxEdit_Linha_Produto;
            }
        }

        /// <summary>
        /// Indica se o controle permitirá a opção [Todos] na seleção ou não.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DefaultValue(true)]
        [System.ComponentModel.Category("CALTARIX")]
        [System.ComponentModel.Description("Indica se o controle permitirá a opção [Todos] na seleção ou não.")]
        public bool Permitir_Opcao_Todos
        {
            get
            {
                return myPermitir_Opcao_Todos;
            }

            set
            {
                myPermitir_Opcao_Todos = value;
            }
        }

        /// <summary>
        /// Indica se o controle permitirá a opção VAZIO na seleção ou não.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DefaultValue(true)]
        [System.ComponentModel.Category("CALTARIX")]
        [System.ComponentModel.Description("Indica se o controle permitirá a opção VAZIO na seleção ou não.")]
        public bool Permitir_Opcao_Vazio
        {
            get
            {
                return myPermitir_Opcao_Vazio;
            }

            set
            {
                myPermitir_Opcao_Vazio = value;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public Objetos.clsLinha_Produto Linha_Produto
        {
            // Returns null unless a specific line is selected, and also in design mode, so this
            // getter does not create a session-bound object inside the designer. The returned
            // object gets only the selected item's key as its ID; no other field is loaded here.
            get
            {
                if (this.Opcao_Selecionada != eOpcao_Selecionada.Linha_Especifica) return null;

                if (this.DesignMode == false)
                {
                    Objetos.clsLinha_Produto objLag = new Objetos.clsLinha_Produto(Util.Sessao.Sessao_Atual);

                    objLag.ID = this.comboBoxEdit_Linha_Produto.CALTARIX_Pegar_Item().Chave;

                    return objLag;
                }

                return null;
            }

            // A null value clears the selection through Opcao_Selecionada; any other value is
            // looked up among the loaded items by its ID.
            set

            {
                if (value == null)
                {
                    this.Opcao_Selecionada = eOpcao_Selecionada.Nao_Selecionado;
                    return;
                }

                // The selection is cleared before the scan, so an ID that matches no item ends
                // with nothing selected rather than the previous choice.
                comboBoxEdit_Linha_Produto.SelectedIndex = -1;

                // Only CALTARIX.Dicionario items are compared, so the two fixed string entries are
                // skipped by the type check.
                for (int i = 0; i < this.comboBoxEdit_Linha_Produto.Properties.Items.Count; i++)
                {
                    if (this.comboBoxEdit_Linha_Produto.Properties.Items[i] is CALTARIX.Dicionario)
                    {
                        // The ID is turned into a string and compared exactly with the item key;
                        // an ID of 7 matches the key "7" but not "07".
                        if ((this.comboBoxEdit_Linha_Produto.Properties.Items[i] as CALTARIX.Dicionario).Chave == (value as Objetos.clsLinha_Produto).ID.ToString())
                        {
                            comboBoxEdit_Linha_Produto.SelectedIndex = i;
                            return;
                        }
                    }
                }
            }
        }

        #endregion [ PROPRIEDADES ]

        #region [ CONSTRUTOR ]

        public uscFiltro_Linha_Produto_ComboBoxEdit()
        {
            this.InitializeComponent();
        }

        #endregion [ CONSTRUTOR ]

        #region [ EVENTOS ]

        #region [ FORM OU CONTROLE ]

        /// <summary>
        /// Sets the height to the combo's height and wires the Resize handler to keep it there,
        /// then wires the search button, which the designer leaves hidden. No data is loaded here;
        /// the host must call Carregar separately.
        /// </summary>
        private void uscFiltro_Tipo_OS_ComboBoxEdit_Load(object sender, EventArgs e)
        {
            this.Size = new System.Drawing.Size(this.Size.Width, this.comboBoxEdit_Linha_Produto.Size.Height);
            this.Resize += new EventHandler(uscFiltro_Tipo_OS_ComboBoxEdit_Resize);

            //Evento dos botões.
            this.simpleButton_Procurar.Click += new EventHandler(simpleButton_Procurar_Click);

            this.Inicializar_Componentes();
        }

        #endregion [ FORM OU CONTROLE ]

        #region [ BOTÔES ]

        private void simpleButton_Procurar_Click(object sender, EventArgs e)
        {
            // The button only shows a not-available warning.
            Util.Mensagem.Exibir_Aviso("Recurso não disponível.");
        }

        #endregion [ BOTÔES ]

        #endregion [ EVENTOS ]

        #region [ MÉTODOS ]

        private void uscFiltro_Tipo_OS_ComboBoxEdit_Resize(object sender, EventArgs e)
        {
            // Keeps the width the host gives but always resets the height to the combo's height.
            this.Size = new System.Drawing.Size(this.Size.Width, this.comboBoxEdit_Linha_Produto.Size.Height);
        }

        //Carrega dados para o combo.
        public void Carregar(CALTARIX.ConexaoSqlClient objConexao)
        {
            System.Data.DataSet ds = new System.Data.DataSet();

            // The query has no WHERE clause, so every row of Linha_Produto is listed, sorted by
            // name. Each row's displayed text is its code and name joined by ' - '.
            string sSQL = @"
		            SELECT 
			                lnprd_id,
			                lnprd_codigo + ' - ' + lnprd_nome AS Nome
		            FROM 
			                Linha_Produto

		            ORDER BY 
                        lnprd_nome
                    ";

            ds = objConexao.Carregar_DataSet(sSQL);

            // BeginUpdate and EndUpdate group the additions so the list is not redrawn for each
            // item. New items are appended to whatever the list already holds.
            this.comboBoxEdit_Linha_Produto.Properties.BeginUpdate();

            if (myPermitir_Opcao_Todos == true)
            {
                this.comboBoxEdit_Linha_Produto.Properties.Items.Add(myLinha_Produto_Todos);
                // Each fixed entry is selected as soon as it is added. With both flags true, the
                // no-line entry at index 1 ends up selected after loading; with only the all-lines
                // flag true, index 0 is selected.
                comboBoxEdit_Linha_Produto.SelectedIndex = this.comboBoxEdit_Linha_Produto.Properties.Items.Count - 1;
            }

            if (myPermitir_Opcao_Vazio == true)
            {
                this.comboBoxEdit_Linha_Produto.Properties.Items.Add(myLinha_Produto_Vazio);
                comboBoxEdit_Linha_Produto.SelectedIndex = this.comboBoxEdit_Linha_Produto.Properties.Items.Count - 1;
            }

            //Preencher
            foreach (System.Data.DataRow Dr in ds.Tables[0].Rows)
            {
                // Each row is added as a key/description item with the lnprd_id text as its key,
                // and the Linha_Produto setter matches against that key.
                this.comboBoxEdit_Linha_Produto.CALTARIX_Adicionar_Item(Dr["lnprd_id"].ToString(), Dr["Nome"].ToString());
            }

            this.comboBoxEdit_Linha_Produto.Properties.EndUpdate();
        }

        /// <summary>
        /// Index 0 is the all-lines entry when that flag is on, and otherwise the no-line entry
        /// when its flag is on, because Carregar adds them first and in that order. Index 0 means
        /// this only after Carregar has run.
        /// </summary>
        public void Limpar()
        {
            //Selecionar a opção TODOS, no caso dela estar disponível. Caso esteja indisponível, selecionar a opção Vazio.
            //Se estiver as 2 indisponíveis, desmarcar.
            if (this.myPermitir_Opcao_Todos == true)
            {
                this.comboBoxEdit_Linha_Produto.SelectedIndex = 0; // Selecionar a opção existente caso ela permita a opção Todos.
                return; //Sair do método.
            }

            if (this.myPermitir_Opcao_Vazio == true)
            {
                this.comboBoxEdit_Linha_Produto.SelectedIndex = 0; // Selecionar a opção existente caso ela permita a opção vazio.
                return; //Sair do método.
            }

            this.comboBoxEdit_Linha_Produto.SelectedIndex = -1; // Não tem opção, desmarcar.
        }

        private void Inicializar_Componentes()
        {
            // Aqui deve ser inializado as configurações como, ComboBox, BuscaSimples, BuscaParalela, e outros.
            // Acaso tenha algo individual por controle criar uma rotina específica para isso.
            // Caso seja algo comum a todos os componentes o mais correto é ter métodos compartilhados.
        }

        #endregion [ MÉTODOS ]

        #region [ DESIGNER ]

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Procurar;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Linha_Produto;

        /// <summary>
        /// InitializeComponent never creates a container, so components stays null and only the
        /// base call disposes the child combo and button.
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
        /// The combo's text editor is disabled, so the user can only pick listed items. The 351x75
        /// designer size is cut to the combo's height when the control loads.
        /// </summary>
        private void InitializeComponent()
        {
            this.simpleButton_Procurar = new DevExpress.XtraEditors.SimpleButton();
            this.comboBoxEdit_Linha_Produto = new DevExpress.XtraEditors.ComboBoxEdit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Linha_Produto.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // simpleButton_Procurar
            // 
            this.simpleButton_Procurar.Dock = System.Windows.Forms.DockStyle.Right;
            this.simpleButton_Procurar.Location = new System.Drawing.Point(279, 0);
            this.simpleButton_Procurar.Margin = new System.Windows.Forms.Padding(2);
            this.simpleButton_Procurar.Name = "simpleButton_Procurar";
            this.simpleButton_Procurar.Size = new System.Drawing.Size(72, 75);
            this.simpleButton_Procurar.TabIndex = 1;
            this.simpleButton_Procurar.Text = "Procurar";
            this.simpleButton_Procurar.ToolTip = "Procurar Tipos de Movimento";
            this.simpleButton_Procurar.Visible = false;
            // 
            // comboBoxEdit_Linha_Produto
            // 
            this.comboBoxEdit_Linha_Produto.Dock = System.Windows.Forms.DockStyle.Top;
            this.comboBoxEdit_Linha_Produto.Location = new System.Drawing.Point(0, 0);
            this.comboBoxEdit_Linha_Produto.Name = "comboBoxEdit_Linha_Produto";
            this.comboBoxEdit_Linha_Produto.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Linha_Produto.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_Linha_Produto.Size = new System.Drawing.Size(279, 20);
            this.comboBoxEdit_Linha_Produto.TabIndex = 3;
            // 
            // uscFiltro_Linha_Produto_ComboBoxEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.comboBoxEdit_Linha_Produto);
            this.Controls.Add(this.simpleButton_Procurar);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "uscFiltro_Linha_Produto_ComboBoxEdit";
            this.Size = new System.Drawing.Size(351, 75);
            this.Load += new System.EventHandler(this.uscFiltro_Tipo_OS_ComboBoxEdit_Load);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Linha_Produto.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion [ DESIGNER ]
    }

    #endregion [ CLASSE ]
}

#endregion [ NAMESPACE ]
