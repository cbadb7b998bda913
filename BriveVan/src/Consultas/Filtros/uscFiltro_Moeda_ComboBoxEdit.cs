/*
 * Lets a filter screen pick one currency, or an optional "all" entry, from a DevExpress combo box
 * filled by a SQL query. Carregar adds the "all" text item when it is allowed, then one Dicionario
 * item for each row of the Monetary table. Opcao_Selecionada and Moeda read and write the choice
 * by comparing the combo text with the "all" constant, or each item's key with a currency key. The
 * Load handler pins the control's height to the combo box and wires the resize and button
 * handlers. Moeda can only select a currency after Carregar has filled the list, because its
 * setter searches only the items already there.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using CALTARIX;
using static BriveVan.Util;
using BriveVan.Objetos;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace BriveVan.Consultas.Filtros
{
    /// <summary>
    /// Controle de filtro de moeda baseado em ComboBoxEdit.
    /// </summary>
    public class uscFiltro_Moeda_ComboBoxEdit : UserControl
    {
        #region [ Constantes ]

        /// <summary>
        /// Opcao_Selecionada recognizes the "all" entry only by comparing the combo text with this
        /// string, not by its index.
        /// </summary>
        private const string myMoeda_Todos = "<TODOS>";

        #endregion

        #region [ Atributos ]

        /// <summary>
        /// Read by Carregar, Limpar and the Opcao_Selecionada setter; changing it after Carregar
        /// neither adds nor removes the entry already in the list.
        /// </summary>
        private bool myPermitir_Opcao_Todos = true;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Procurar;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Moeda;
        private IContainer components = null;

        #endregion

        #region [ Propriedades ]

        /// <summary>
        /// Retorna o tipo de opção selecionada (pré-definidas ou uma moeda específica).
        /// </summary>
        [Browsable(false), Description("Retorna o tipo de opção selecionada (pré-definidas ou um tipo específico).")]
        public eOpcao_Selecionada Opcao_Selecionada
        {
            get
            {
                // Checked first, so an empty selection is never reported as a specific currency.
                if (comboBoxEdit_Moeda.SelectedIndex == -1)
                    return eOpcao_Selecionada.Nao_Selecionado;

                if (comboBoxEdit_Moeda.Text == myMoeda_Todos)
                    return eOpcao_Selecionada.Moeda_Todos;

                return eOpcao_Selecionada.Moeda_Específica;
            }
            set
            {
                // Moeda_Específica is ignored here, and so is Moeda_Todos when that option is
                // disabled; a specific currency is chosen through the Moeda setter.
                if (myPermitir_Opcao_Todos && value == eOpcao_Selecionada.Moeda_Todos)
                    comboBoxEdit_Moeda.Text = myMoeda_Todos;
                else if (value == eOpcao_Selecionada.Nao_Selecionado)
                    comboBoxEdit_Moeda.SelectedIndex = -1;
            }
        }

        /// <summary>
        /// Controle ComboBoxEdit deste componente.
        /// </summary>
        [Browsable(false), Description("Controle ComboBoxEdit encapsulado neste componente.")]
        public DevExpress.XtraEditors.ComboBoxEdit Controle_ComboBoxEdit
        {
            get { return comboBoxEdit_Moeda; }
        }

        /// <summary>
        /// Indica se o controle permitirá a opção [Todos] ou não na seleção.
        /// </summary>
        [Browsable(true), Category("EVRANO"), DefaultValue(true), Description("Indica se o controle permitirá a opção [Todos] na seleção ou não.")]
        public bool Permitir_Opcao_Todos
        {
            get { return myPermitir_Opcao_Todos; }
            set { myPermitir_Opcao_Todos = value; }
        }

        /// <summary>
        /// Moeda selecionada. Pode ser null caso não tenha selecionado nada ou seja a opção [Todos].
        /// </summary>
        [Browsable(false)]
        public clsMoeda Moeda
        {
            get
            {
                if (Opcao_Selecionada != eOpcao_Selecionada.Moeda_Específica)
                    return null;
                else
                {
                    // At design time no object is built and null is returned, so the designer
                    // never reaches Sessao or Dicionario.
                    if (!this.DesignMode)
                    {
                        clsMoeda objMoeda = new clsMoeda(Sessao.Sessao_Atual);
                        // The key of the selected Dicionario item, which Carregar built from the
                        // mone_id column.
                        objMoeda.Pkey = Dicionario.Pegar_Chave(comboBoxEdit_Moeda.SelectedItem);
                        return objMoeda;
                    }

                    else
                        return null;
                }
            }
            set
            {
                if (value == null)
                    this.Opcao_Selecionada = eOpcao_Selecionada.Nao_Selecionado;
                else
                {
                    // Cleared first, so a value whose key matches no item leaves nothing selected
                    // instead of keeping the previous choice.
                    comboBoxEdit_Moeda.SelectedIndex = -1;

                    // The first item whose key equals value.Pkey is selected and the search stops
                    // there.
                    for (int I = 0; I < comboBoxEdit_Moeda.Properties.Items.Count; I++)
                    {
                        if (Dicionario.Pegar_Chave(comboBoxEdit_Moeda.Properties.Items[I]) == value.Pkey)
                        {
                            comboBoxEdit_Moeda.SelectedIndex = I;
                            break;
                        }
                    }
                }
            }
        }

        #endregion

        #region [ Construtor ]

        public uscFiltro_Moeda_ComboBoxEdit()
        {
            InitializeComponent();
        }

        #endregion

        #region [ Eventos ]

        private void uscFiltro_Tipo_OS_ComboBoxEdit_Load(object sender, EventArgs e)
        {
            // The designer height of 75 collapses to the combo's height, 20 in the designer, so
            // the button docked on the right shrinks with it. The resize handler attached next
            // repeats this after every later resize.
            this.Size = new System.Drawing.Size(this.Size.Width, comboBoxEdit_Moeda.Size.Height);
            this.Resize += UscFiltro_Moeda_ComboBoxEdit_Resize;
            simpleButton_Procurar.Click += simpleButton_Procurar_Click;

            Inicializar_Componentes();
        }

        private void UscFiltro_Moeda_ComboBoxEdit_Resize(object sender, EventArgs e)
        {
            this.Size = new System.Drawing.Size(this.Size.Width, comboBoxEdit_Moeda.Size.Height);
        }

        private void simpleButton_Procurar_Click(object sender, EventArgs e)
        {
            Mensagem.Exibir_Aviso("Recurso não disponível.");
        }

        #endregion

        #region [ Métodos Públicos ]

        /// <summary>
        /// Preenche o controle com as moedas do sistema.
        /// </summary>
        /// <param name="objConexao">Conexão que será utilizada.</param>
        public void Carregar(ConexaoSqlClient objConexao)
        {
            DataSet objDataSet = new DataSet();

            // Monta a string SQL genérica
            string strSQL = "SELECT * FROM Monetary ORDER BY mone_desc";

            // Preenche o DataSet com a consulta
            objDataSet = objConexao.Carregar_DataSet(strSQL);

            // Popula o controle comboBoxEdit com as moedas retornadas
            comboBoxEdit_Moeda.Properties.BeginUpdate();

            // Added before the rows so it sits at index 0, which Limpar relies on.
            if (myPermitir_Opcao_Todos)
            {
                comboBoxEdit_Moeda.Properties.Items.Add(myMoeda_Todos);
                comboBoxEdit_Moeda.SelectedIndex = 0;
            }

            foreach (DataRow objDataRow in objDataSet.Tables[0].Rows)
            {
                // Each item pairs mone_id as its key with mone_desc as its text, in the
                // description order the query returns.
                comboBoxEdit_Moeda.Properties.Items.Add(new Dicionario(objDataRow["mone_id"].ToString(), objDataRow["mone_desc"].ToString()));
            }

            comboBoxEdit_Moeda.Properties.EndUpdate();
        }

        /// <summary>
        /// Executa a limpeza do controle.
        /// </summary>
        public void Limpar()
        {
            // Index 0 is the "all" entry only when Carregar ran with the same flag value.
            if (myPermitir_Opcao_Todos)
                comboBoxEdit_Moeda.SelectedIndex = 0;
            else
                comboBoxEdit_Moeda.SelectedIndex = -1;
        }
        #endregion

        #region [ Métodos Particulares ]

        /// <summary>
        /// Inicializa os componentes visuais.
        /// </summary>
        private void Inicializar_Componentes()
        {
            simpleButton_Procurar.Image = CALTARIX.Resources.Icones_16.Buscar;
        }

        /// <summary>
        /// Releases the components container when disposing, then lets the base class release the
        /// child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: the combo box is docked at the top, the search button is docked on
        /// the right and hidden, and Load is wired to the handler that sets the height.
        /// </summary>
        private void InitializeComponent()
        {
            this.simpleButton_Procurar = new DevExpress.XtraEditors.SimpleButton();
            this.comboBoxEdit_Moeda = new DevExpress.XtraEditors.ComboBoxEdit();
            ((ISupportInitialize)(this.comboBoxEdit_Moeda.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // simpleButton_Procurar
            // 
            this.simpleButton_Procurar.Dock = DockStyle.Right;
            this.simpleButton_Procurar.Location = new System.Drawing.Point(279, 0);
            this.simpleButton_Procurar.Margin = new Padding(2);
            this.simpleButton_Procurar.Name = "simpleButton_Procurar";
            this.simpleButton_Procurar.Size = new System.Drawing.Size(72, 75);
            this.simpleButton_Procurar.TabIndex = 1;
            this.simpleButton_Procurar.Text = "Procurar";
            this.simpleButton_Procurar.ToolTip = "Procurar Moeda";
            this.simpleButton_Procurar.Visible = false;
            // 
            // comboBoxEdit_Moeda
            // 
            this.comboBoxEdit_Moeda.Dock = DockStyle.Top;
            this.comboBoxEdit_Moeda.Location = new System.Drawing.Point(0, 0);
            this.comboBoxEdit_Moeda.Name = "comboBoxEdit_Moeda";
            this.comboBoxEdit_Moeda.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.comboBoxEdit_Moeda.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_Moeda.Size = new System.Drawing.Size(279, 20);
            this.comboBoxEdit_Moeda.TabIndex = 3;
            // 
            // uscFiltro_Moeda_ComboBoxEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.comboBoxEdit_Moeda);
            this.Controls.Add(this.simpleButton_Procurar);
            this.Margin = new Padding(2);
            this.Name = "uscFiltro_Moeda_ComboBoxEdit";
            this.Size = new System.Drawing.Size(351, 75);
            this.Load += new EventHandler(this.uscFiltro_Tipo_OS_ComboBoxEdit_Load);
            ((ISupportInitialize)(this.comboBoxEdit_Moeda.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
        
        #region [ Enum eOpcao_Selecionada ]

        /// <summary>
        /// Define um tipo de opção selecionada para mostrar no controle.
        /// </summary>
        public enum eOpcao_Selecionada
        {
            /// <summary>
            /// Corresponds to SelectedIndex -1 in both the getter and the setter of
            /// Opcao_Selecionada.
            /// </summary>
            Nao_Selecionado = 0,
            Moeda_Todos = 1,
            Moeda_Específica = 2
        }

        #endregion
    }
}
