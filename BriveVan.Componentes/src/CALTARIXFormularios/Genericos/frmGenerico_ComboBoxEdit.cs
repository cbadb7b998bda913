/*
 * A modal pick-one dialog built on a DevExpress combo box. The caller fills the combo with one of
 * the Carregar overloads, can set the instruction text and the mandatory and confirmation flags,
 * shows the form, and then reads Item_Selecionado. The Load handler wires the two buttons. OK
 * enforces the mandatory rule, optionally asks a yes/no question, and closes; only the OK paths
 * set DialogResult to OK, while Cancel sets it to Cancel.
 */
using System;
using System.Windows.Forms;
using BriveVan.Global;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.Idiomas;
using CALTARIX.Winforms.Componentes;

namespace BriveVan.Componentes.CALTARIXFormularios.Genericos
{
    public partial class frmGenerico_ComboBoxEdit : DevExpress.XtraEditors.XtraForm 
    {
        /// <summary>
        /// Defaults to false, so the user may press OK with nothing chosen unless the caller sets
        /// Preenchimento_Obrigatorio.
        /// </summary>
        private bool myPreenchimento_Obrigatorio = false;
        private string myInstrucoes = string.Empty;

        public CALTARIX.Dicionario Item_Selecionado
        {
            get
            {
                // SelectedIndex is -1 when nothing is chosen, so the caller gets null in that case
                // instead of an item.
                if (comboBoxEdit_Generico.SelectedIndex >= 0)
                {
                    return comboBoxEdit_Generico.CALTARIX_Pegar_Item();
                }
                return null;
            }
        }
        public string Instrucoes
        {
            set 
            {
                // The value is trimmed before it reaches the info panel, so it must not be null.
                evranoPainelInfo_Instrucoes.CALTARIX_Mensagem = value.Trim();
            }
        }

        /// <summary>
        /// Define se será exibido uma Mensagem de confirmação ao usuário
        /// </summary>
        public bool CALTARIX_Exibir_Mensagem_Confirmacao { get; set; } = true;

        public bool Preenchimento_Obrigatorio
        {
            get
            {
                return myPreenchimento_Obrigatorio;
            }
            set
            {
                myPreenchimento_Obrigatorio = value;
            }
        }

        #region [ Construtores ]

        public frmGenerico_ComboBoxEdit()
        {
            InitializeComponent();
        }

        #endregion

        #region [ Eventos ]

        private void frmGenerico_ComboBoxEdit_Load(object sender, EventArgs e)
        {
            // Handlers are attached here, not in the designer, so the buttons react only after the
            // form has loaded.
            simpleButton_OK.Click += new EventHandler(this.simpleButton_OK_Click);
            simpleButton_Fechar.Click += new EventHandler(this.simpleButton_Fechar_Click);

            this.Inicializar_Componentes();
        }
        private void simpleButton_Fechar_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
        private void simpleButton_OK_Click(object sender, EventArgs e)
        {
            // Only blocks when the flag is set and nothing is selected; the warning leaves the
            // form open so the user can pick.
            if (myPreenchimento_Obrigatorio && comboBoxEdit_Generico.SelectedIndex < 0)
            {
                GlobalUtil.Mensagem.Exibir_Aviso(Idioma.CALTARIXFiltro_Preenchimento_Obrigatorio);
            }
            else
            {
                if (CALTARIX_Exibir_Mensagem_Confirmacao)
                {
                    // Answering No skips setting OK, but execution still reaches Close below, so
                    // the form closes without an OK result.
                    if (GlobalUtil.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma o item selecionado") == GlobalUtil.Mensagem.WindowsDialogResult.Yes)
                    {
                        this.DialogResult = System.Windows.Forms.DialogResult.OK;
                    }
                }
                else
                {
                    this.DialogResult = System.Windows.Forms.DialogResult.OK;
                }

                this.Close();
            }
        }

        #endregion

        #region [ Metodos ]

        /// <summary>
        /// Inicializar os componentes do formulário
        /// </summary> 
        private void Inicializar_Componentes()
        {
            simpleButton_Fechar.Image = CALTARIX.Resources.Icones_16.Fechar;
            simpleButton_OK.Image = CALTARIX.Resources.Icones_16.Ok;
        }

        /// <summary>
        /// Each string is used as both key and description, so "A" becomes key "A" with text "A".
        /// </summary>
        public void Carregar(string[] Itens)
        {
            // BeginUpdate/EndUpdate batch the additions so the list repaints once rather than once
            // per item.
            this.comboBoxEdit_Generico.Properties.BeginUpdate();
            foreach (var item in Itens)
            {
                this.comboBoxEdit_Generico.CALTARIX_Adicionar_Item(item, item);
            }
            this.comboBoxEdit_Generico.Properties.EndUpdate();
        }
        public void Carregar(System.Collections.Generic.List<CALTARIX.Dicionario> Itens)
        {
            this.comboBoxEdit_Generico.Properties.BeginUpdate();
            foreach (var item in Itens)
            {
                this.comboBoxEdit_Generico.CALTARIX_Adicionar_Item(item.Chave, item.Descricao);
            }
            this.comboBoxEdit_Generico.Properties.EndUpdate();
        }
        public void Carregar(System.Data.DataTable Itens, string sChave_FieldName, string sDescricao_FieldName)
        {
            this.comboBoxEdit_Generico.Properties.BeginUpdate();
            foreach (System.Data.DataRow item in Itens.Rows)
            {
                // Both columns are read by name with ToString, so a DBNull cell becomes an empty
                // string and an unknown column name makes the DataRow indexer throw.
                this.comboBoxEdit_Generico.CALTARIX_Adicionar_Item(item[sChave_FieldName].ToString(), item[sDescricao_FieldName].ToString());
            }
            this.comboBoxEdit_Generico.Properties.EndUpdate();
        }

        #endregion
    }
}
