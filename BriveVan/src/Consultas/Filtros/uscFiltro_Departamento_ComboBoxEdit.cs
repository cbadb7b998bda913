using System;
using System.Windows.Forms;
using System.Data;

using DevExpress.XtraEditors.Controls;

using CALTARIX;
using CALTARIX.Winforms;

using BriveVan.Objetos;

namespace BriveVan.Consultas.Filtros
{
    public partial class uscFiltro_Departamento_ComboBoxEdit : UserControl
    {
        #region Variaveis
            /// <summary>
            /// Text of the catch-all entry; Opcao_Selecionada tells it apart from departments by
            /// comparing the combo text with this value.
            /// </summary>
            private const string myDepartamento_Todos = "<TODOS>";
            private bool myPermitir_Opcao_Todos = true;
        #endregion

        #region Construtor
            public uscFiltro_Departamento_ComboBoxEdit()
            {
                InitializeComponent();
            }
        #endregion

        #region Propriedades

            #region Propriedades Auxiliares
            [System.ComponentModel.Browsable(false)]
            [System.ComponentModel.Description("Retorna o tipo de opção selecionada (pré-definidas ou um tipo específico).")]
            public eOpcao_Selecionada Opcao_Selecionada
            {
                get
                {
                    // SelectedIndex -1 means nothing is picked, which is also the state the
                    // Departamento setter leaves when no item matches.
                    if (comboBoxEdit_Departamento.SelectedIndex == -1)
                    { return eOpcao_Selecionada.Nao_Selecionado; }
                    else
                    {
                        if (comboBoxEdit_Departamento.Text == myDepartamento_Todos)
                        { return eOpcao_Selecionada.Departamento_Todos; }
                        else
                        { return eOpcao_Selecionada.Departamento_Específico; }
                    }
                }
                set
                {
                    if ((myPermitir_Opcao_Todos == true) && (value == eOpcao_Selecionada.Departamento_Todos))
                    { comboBoxEdit_Departamento.Text = myDepartamento_Todos; }
                    else if (value == eOpcao_Selecionada.Nao_Selecionado)
                    { comboBoxEdit_Departamento.SelectedIndex = -1; }
                }
            }
            #endregion

            [System.ComponentModel.Browsable(false)]
            [System.ComponentModel.Description("Controle ComboBoxEdit encapsulado neste componente.")]
            public DevExpress.XtraEditors.ComboBoxEdit Controle_ComboBoxEdit
            {
                get { return comboBoxEdit_Departamento; }
            }

            [System.ComponentModel.Browsable(true)]
            [System.ComponentModel.Description("Indica se o controle permitirá a opção [Todos] na seleção ou não.")]
            [System.ComponentModel.Category("EVRANO")]
            [System.ComponentModel.DefaultValue(true)]
            public bool Permitir_Opcao_Todos
            {
                get { return myPermitir_Opcao_Todos; }
                set { myPermitir_Opcao_Todos = value; }
            }

            [System.ComponentModel.Browsable(false)]
            /// <summary>
            /// Propriedade usada para retornar o Departamento atual do controle.
            /// </summary>
            public clsDepartamento Departamento
            {
                // Returns null unless a specific department is selected; otherwise a new
                // clsDepartamento with only ID filled in.
                get
                {
                    // se a opção selecionada for diferente da específica
                    if (this.Opcao_Selecionada != eOpcao_Selecionada.Departamento_Específico)
                    { return null; }
                    else
                    {
                        // Also returns null in design mode, so the designer never builds an object
                        // from Util.Sessao.
                        if (! this.DesignMode)
                        {
                            // instanciar classe
                            clsDepartamento objDepartamento = new clsDepartamento(Util.Sessao.Sessao_Atual);

                            // obter chave primaria
                            objDepartamento.ID = Dicionario.Pegar_Chave(comboBoxEdit_Departamento.SelectedItem);

                            // retornar objeto populado
                            return objDepartamento;
                        }
                        else
                        { return null; }
                    }
                }
                // null clears the selection; otherwise the list is scanned for the item whose key
                // equals value.ID.
                set
                {
                    if (value == null)
                    { this.Opcao_Selecionada = eOpcao_Selecionada.Nao_Selecionado; }
                    else
                    {
                        // reinicializar ComboBoxEdit
                        comboBoxEdit_Departamento.SelectedIndex = -1;

                        // selecionar departamento
                        for (int i = 0; i < comboBoxEdit_Departamento.Properties.Items.Count; i++)
                        {
                            // verificar se é a mesma chave
                            if (Dicionario.Pegar_Chave(comboBoxEdit_Departamento.Properties.Items[i]) == value.ID)
                            {
                                comboBoxEdit_Departamento.SelectedIndex = i;
                                // forçar quebra do laco
                                break;
                            }
                        }
                    }
                }
            }

        #endregion


        #region Eventos
            private void uscFiltro_Tipo_OS_ComboBoxEdit_Load(object sender, EventArgs e)
            {
                // The designer height of 75 collapses to the combo's height of 20, hiding the area
                // under the combo.
                this.Size = new System.Drawing.Size(this.Size.Width, comboBoxEdit_Departamento.Size.Height);
                // Subscribed only after the first resize above, and from then on keeps the height
                // locked while the width may still change.
                this.Resize += new EventHandler(uscFiltro_Tipo_OS_ComboBoxEdit_Resize);
                simpleButton_Procurar.Click += new EventHandler(simpleButton_Procurar_Click);

                Inicializar_Componentes();
            }

            private void simpleButton_Procurar_Click(object sender, EventArgs e)
            { Util.Mensagem.Exibir_Aviso("Recurso não disponível."); }

            private void uscFiltro_Tipo_OS_ComboBoxEdit_Resize(object sender, EventArgs e)
            { this.Size = new System.Drawing.Size(this.Size.Width, comboBoxEdit_Departamento.Size.Height); }
        #endregion


        #region Métodos
            /// <summary>
            /// The list is ordered by dept_desc from the SQL, and each department item is built
            /// from dept_pkey and dept_desc, which is the key Departamento later reads back.
            /// </summary>
            public void Carregar(ConexaoSqlClient objConexao)
            {
                DataSet objDataSet = new DataSet();
                
                // consulta
                string strSQL = "SELECT dept_pkey, dept_desc FROM Department ORDER BY dept_desc";

                // executar consulta
                objDataSet = objConexao.Carregar_DataSet(strSQL);

                // iniciar atualização
                comboBoxEdit_Departamento.Properties.BeginUpdate();

                // verificar se devem ser carregadas as opções [Todos]
                if (myPermitir_Opcao_Todos == true)
                {
                    // adicionar opção [Todos]
                    comboBoxEdit_Departamento.Properties.Items.Add(myDepartamento_Todos);

                    // selecionar opção [Todos]
                    comboBoxEdit_Departamento.SelectedIndex = 0;
                }

                // adicionar outros elementos a comboboxedit
                foreach (DataRow r in objDataSet.Tables[0].Rows)
                {
                    // BeginUpdate and EndUpdate around this loop batch the item additions into one
                    // refresh.
                    comboBoxEdit_Departamento.Properties.Items.Add(new CALTARIX.Dicionario(r["dept_pkey"].ToString(), r["dept_desc"].ToString()));
                }

                // finalizar atualizações
                comboBoxEdit_Departamento.Properties.EndUpdate();
            }

            public void Limpar()
            {
                // verificar se o controle permite a opção [Todos]
                if (myPermitir_Opcao_Todos == true)
                {
                    comboBoxEdit_Departamento.SelectedIndex = 0;
                }
                else
                {
                    comboBoxEdit_Departamento.SelectedIndex = -1;
                }
            }

            private void Inicializar_Componentes()
            {
                // imagens
                simpleButton_Procurar.Image = CALTARIX.Resources.Icones_16.Buscar;
            }
        #endregion

        #region Enums
            public enum eOpcao_Selecionada
            {
                Nao_Selecionado,
                Departamento_Todos,
                Departamento_Específico
            }
        #endregion
    }
}
