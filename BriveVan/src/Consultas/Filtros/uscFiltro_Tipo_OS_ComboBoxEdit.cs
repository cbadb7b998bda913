using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace BriveVan.Consultas.Filtros
{
    public partial class uscFiltro_Tipo_OS_ComboBoxEdit : System.Windows.Forms.UserControl
    {
        const string myOS_Tipo_Todos = "<TODOS>";

        public enum eOpcao_Selecionada
        {
            Nao_Selecionado,
            Tipo_OS_Todos,
            Tipo_OS__Específico
        }

        [Browsable(false), Description("Retorna o tipo de opção selecionada (pré-definidas ou um tipo específico).")]
        public eOpcao_Selecionada Opcao_Selecionada
        {
            get
            {
                if (comboBoxEdit_Tipo_OS.SelectedIndex == -1) return eOpcao_Selecionada.Nao_Selecionado;
                else if (comboBoxEdit_Tipo_OS.Text == myOS_Tipo_Todos) return eOpcao_Selecionada.Tipo_OS_Todos;
                else return eOpcao_Selecionada.Tipo_OS__Específico;
            }
            set
            {
                if (myPermitir_Opcao_Todos && value == eOpcao_Selecionada.Tipo_OS_Todos) comboBoxEdit_Tipo_OS.Text = myOS_Tipo_Todos;
                else if (value == eOpcao_Selecionada.Nao_Selecionado) comboBoxEdit_Tipo_OS.SelectedIndex = -1;
            }
        }

        [Browsable(false), Description("Controle ComboBoxEdit encapsulado neste componente.")]
        public DevExpress.XtraEditors.ComboBoxEdit Controle_ComboBoxEdit
        {
            get
            {
                return comboBoxEdit_Tipo_OS;
            }
        }

        private Boolean myPermitir_Opcao_Todos = true;
        [Browsable(true), Description("Indica se o controle permitirá a opção [Todos] na seleção ou não."), System.ComponentModel.Category("EVRANO")]
        public Boolean Permitir_Opcao_Todos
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

        [Browsable(false)]
        public BriveVan.Objetos.clsOrdem_Servico_Tipo Ordem_Servico_Tipo
        {
            get
            {
                if (this.Opcao_Selecionada != eOpcao_Selecionada.Tipo_OS__Específico)
                {
                    return null;
                }
                else
                {
                    if (!this.DesignMode)
                    {
                        BriveVan.Objetos.clsOrdem_Servico_Tipo objRetorno = new Objetos.clsOrdem_Servico_Tipo(Util.Sessao.Sessao_Atual);
                        // The ID is the first four characters of the displayed text. For example,
                        // "0003 - Revisão" gives "0003". Substring(0, 4) needs the text to be at
                        // least four characters long.
                        objRetorno.ID = comboBoxEdit_Tipo_OS.Text.Substring(0, 4);
                        return objRetorno;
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
                    Opcao_Selecionada = eOpcao_Selecionada.Nao_Selecionado;
                else
                {
                    // The selection is cleared first, so when no item matches value.ID the combo
                    // is left unselected.
                    comboBoxEdit_Tipo_OS.SelectedIndex = -1;
                    for (int i = 0; i < comboBoxEdit_Tipo_OS.Properties.Items.Count; i++)
                    {
                        if (comboBoxEdit_Tipo_OS.Properties.Items[i].ToString().Substring(0, 4) == value.ID)
                        {
                            comboBoxEdit_Tipo_OS.SelectedIndex = i;
                            break;
                        }
                    }
                }
            }
        }

        public uscFiltro_Tipo_OS_ComboBoxEdit()
        {
            InitializeComponent();
        }

        private void uscFiltro_Tipo_OS_ComboBoxEdit_Load(object sender, EventArgs e)
        {
            // Only the combo's single-line height is kept. The 75-pixel designer height collapses
            // to the editor's height, here and again on every Resize.
            this.Size = new Size(this.Size.Width, comboBoxEdit_Tipo_OS.Size.Height);
            this.Resize += uscFiltro_Tipo_OS_ComboBoxEdit_Resize;
            simpleButton_Procurar.Click += simpleButton_Procurar_Click;

            Inicializar_Componentes();
        }

        private void simpleButton_Procurar_Click(object sender, EventArgs e)
        {
            Util.Mensagem.Exibir_Aviso("Recurso não disponível.");

        }

        private void uscFiltro_Tipo_OS_ComboBoxEdit_Resize(object sender, EventArgs e)
        {
            this.Size = new Size(this.Size.Width, comboBoxEdit_Tipo_OS.Size.Height);
        }

        public void Carregar(CALTARIX.ConexaoSqlClient objConexao)
        {
            DataSet objDataSet = new DataSet();
            // All types are loaded, sorted by description. osti_pkey is selected but not used when
            // building the items.
            string strSQL = "SELECT osti_pkey, osti_code, osti_desc FROM OS_Tipo ORDER BY osti_desc";
            objDataSet = objConexao.Carregar_DataSet(strSQL);
            // BeginUpdate and EndUpdate group the additions into a single refresh of the list.
            comboBoxEdit_Tipo_OS.Properties.BeginUpdate();
            // Items are appended to the existing list without clearing it, so a second call adds
            // every entry again.
            if (myPermitir_Opcao_Todos)
            {
                comboBoxEdit_Tipo_OS.Properties.Items.Add(myOS_Tipo_Todos);
                comboBoxEdit_Tipo_OS.SelectedIndex = 0;
            }
            foreach (DataRow objRow in objDataSet.Tables[0].Rows)
            {
                comboBoxEdit_Tipo_OS.Properties.Items.Add(string.Format("{0} - {1}", objRow["osti_code"].ToString(), objRow["osti_desc"].ToString()));
            }
            comboBoxEdit_Tipo_OS.Properties.EndUpdate();
        }

        public void Limpar()
        {
            if (myPermitir_Opcao_Todos)
                comboBoxEdit_Tipo_OS.SelectedIndex = 0;
            else
                comboBoxEdit_Tipo_OS.SelectedIndex = -1;
        }

        private void Inicializar_Componentes()
        {
            simpleButton_Procurar.Image = CALTARIX.Resources.Icones_16.Buscar;
        }
    }
}
