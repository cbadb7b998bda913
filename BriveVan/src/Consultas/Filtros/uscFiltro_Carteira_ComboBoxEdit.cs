using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using static BriveVan.Util;

namespace BriveVan.Consultas.Filtros
{
    public partial class uscFiltro_Carteira_ComboBoxEdit : UserControl
    {
        #region Enumeradores

        /// <summary>
        /// Representa o tipo de opção selecionada pelo usuário neste controle.
        /// </summary>
        public enum eOpcao_Selecionada
        {
            /// <summary>
            /// Nenhuma opção foi selecionada ainda.
            /// </summary>
            Nao_Selecionado,
            /// <summary>
            /// Opção [Todos] foi selecionada.
            /// </summary>
            Carteira_Todos,
            /// <summary>
            /// Uma opção única foi selecionada.
            /// </summary>
            Carteira_Específica
        }

        #endregion

        #region Constantes

        /// <summary>
        /// Opcao_Selecionada recognises the all entry by comparing the displayed text with this
        /// value, not by checking its index.
        /// </summary>
        private const string myDepartamento_Todos = "<TODOS>";

        #endregion

        #region Componentes

        private bool myPermitir_Opcao_Todos = true;

        #endregion

        #region Propriedades

        /// <summary>
        /// Indica o tipo de opção selecionada pelo usuário neste controle.
        /// </summary>
        [Browsable(false),
         Description("Retorna o tipo de opção selecionada (pré-definidas ou um tipo específico).")]
        public eOpcao_Selecionada Opcao_Selecionada
        {
            get
            {
                if (this.comboBoxEdit_Carteira.SelectedIndex == -1)
                    return eOpcao_Selecionada.Nao_Selecionado;
                else if (this.comboBoxEdit_Carteira.Text == myDepartamento_Todos)
                    return eOpcao_Selecionada.Carteira_Todos;
                else
                    return eOpcao_Selecionada.Carteira_Específica;
            }
            set
            {
                // Only two values act: Carteira_Todos, and only while the all option is allowed,
                // and Nao_Selecionado. Carteira_Específica changes nothing, because no item is
                // named; Carteira_Titulo selects a specific wallet.
                if (myPermitir_Opcao_Todos && value == eOpcao_Selecionada.Carteira_Todos)
                    this.comboBoxEdit_Carteira.Text = myDepartamento_Todos;
                else if (value == eOpcao_Selecionada.Nao_Selecionado)
                    this.comboBoxEdit_Carteira.SelectedIndex = -1;
            }
        }

        /// <summary>
        /// Acesso direto ao controle ComboBoxEdit encapsulado neste componente.
        /// </summary>
        [Browsable(false),
         Description("Controle ComboBoxEdit encapsulado neste componente.")]
        public DevExpress.XtraEditors.ComboBoxEdit Controle_ComboBoxEdit
        {
            get { return this.comboBoxEdit_Carteira; }
        }

        /// <summary>
        /// Indica se o controle permitirá a seleção "Todos" ou não.
        /// </summary>
        [Browsable(true),
         Description("Indica se o controle permitirá a opção [Todos] na seleção ou não."),
         Category("EVRANO"),
         DefaultValue(true)]
        public bool Permitir_Opcao_Todos
        {
            get { return myPermitir_Opcao_Todos; }
            set { myPermitir_Opcao_Todos = value; }
        }

        /// <summary>
        /// Carteira de título especificada na seleção.
        /// </summary>
        [Browsable(false)]
        public BriveVan.Objetos.clsCarteira_Titulo Carteira_Titulo
        {
            get
            {
                // Both an empty selection and the all entry return null, so callers must read
                // Opcao_Selecionada to tell them apart.
                if (this.Opcao_Selecionada != eOpcao_Selecionada.Carteira_Específica) {
                    return null;
                } else {
                    // At design time it returns null instead of building an object from
                    // Sessao.Sessao_Atual.
                    if (!this.DesignMode) {
                        BriveVan.Objetos.clsCarteira_Titulo objCarteira_Titulo = new BriveVan.Objetos.clsCarteira_Titulo(Sessao.Sessao_Atual);
                        // ID is taken by CALTARIX.Dicionario.Pegar_Chave from the selected item,
                        // which Carregar built from acpo_pkey and acpo_desc.
                        objCarteira_Titulo.ID = CALTARIX.Dicionario.Pegar_Chave(this.comboBoxEdit_Carteira.SelectedItem);
                        return objCarteira_Titulo;
                    } else {
                        return null;
                    }
                }
            }
            set
            {
                // A null value clears the selection to index -1, even when the all option is
                // allowed.
                if(value == null) {
                    this.Opcao_Selecionada = eOpcao_Selecionada.Nao_Selecionado;
                } else {
                    // Clearing first means that an ID matching no item leaves nothing selected
                    // instead of keeping the previous choice. The scan stops at the first matching
                    // item.
                    this.comboBoxEdit_Carteira.SelectedIndex = -1;
                    for (int iLoop = 0; iLoop < this.comboBoxEdit_Carteira.Properties.Items.Count; iLoop++) {
                        if (CALTARIX.Dicionario.Pegar_Chave(this.comboBoxEdit_Carteira.Properties.Items[iLoop]) == value.ID) {
                            this.comboBoxEdit_Carteira.SelectedIndex = iLoop;
                            break;
                        }
                    }
                }
            }
        }

        #endregion

        #region Construtor

        public uscFiltro_Carteira_ComboBoxEdit()
        {
            InitializeComponent();
        }

        #endregion

        #region Eventos

        private void uscFiltro_Tipo_OS_ComboBoxEdit_Load(object sender, EventArgs e)
        {
            // The combo is docked at the top with a height of 20, so this cuts the designer's
            // height of 75 down to one editor row. The Resize handler is attached only after this
            // first resize.
            this.Size = new System.Drawing.Size(this.Size.Width, this.comboBoxEdit_Carteira.Size.Height);
            this.Resize += UscFiltro_Carteira_ComboBoxEdit_Resize;
            // The button is hidden in the designer. Its click only shows a notice.
            this.simpleButton_Procurar.Click += simpleButton_Procurar_Click;
            Inicializar_Componentes();
        }

        private void UscFiltro_Carteira_ComboBoxEdit_Resize(object sender, EventArgs e)
        {
            // Setting Size here raises Resize again, but that second call sets the same size, so
            // the calls stop.
            this.Size = new System.Drawing.Size(this.Size.Width, this.comboBoxEdit_Carteira.Size.Height);
        }

        private void simpleButton_Procurar_Click(object sender, EventArgs e)
        {
            Util.Mensagem.Exibir_Aviso("Recurso não disponível.");
        }

        #endregion

        #region Métodos

        /// <summary>
        /// Método responsável por carregar os elementos do componente.
        /// </summary>
        public void Carregar(CALTARIX.ConexaoSqlClient objConexao)
        {
            DataSet dstCarteira = new DataSet();
            // All Account_Position rows are loaded, sorted by description. Only acpo_pkey and
            // acpo_desc are used below.
            string strSQL = "SELECT * FROM Account_Position ORDER BY acpo_desc";
            dstCarteira = objConexao.Carregar_DataSet(strSQL);

            // BeginUpdate and EndUpdate group the item additions into one update of the editor.
            this.comboBoxEdit_Carteira.Properties.BeginUpdate();

            // The all entry goes in first and is selected, so index 0 is the one Limpar returns
            // to. Without it, the selection is left as it was.
            if (myPermitir_Opcao_Todos) {
                this.comboBoxEdit_Carteira.Properties.Items.Add(myDepartamento_Todos);
                this.comboBoxEdit_Carteira.SelectedIndex = 0;
            }

            // With the all entry present, the rows come after it: two rows A and B land at indexes
            // 1 and 2.
            foreach (DataRow r in dstCarteira.Tables[0].Rows) {
                this.comboBoxEdit_Carteira.Properties.Items.Add(new CALTARIX.Dicionario(r["acpo_pkey"].ToString()
                    , r["acpo_desc"].ToString()));
            }

            this.comboBoxEdit_Carteira.Properties.EndUpdate();
        }

        /// <summary>
        /// Limpa todos os dados preenchidos na seleção.
        /// </summary>
        public void Limpar()
        {
            if (myPermitir_Opcao_Todos) {
                this.comboBoxEdit_Carteira.SelectedIndex = 0;
            } else {
                this.comboBoxEdit_Carteira.SelectedIndex = -1;
            }
        }

        /// <summary>
        /// Inicializa os componentes de uso deste controle.
        /// </summary>
        private void Inicializar_Componentes()
        {
        }

        #endregion
    }
}
