/*
 * Records inventory count entries. The caller hands in a clsInventario through the write-only
 * Inventario property, and the user fills in date, product, cost and quantity. On Load the buttons
 * and the validator's field event are wired, and the validator is bound to this form. Saving
 * validates, optionally asks for confirmation, loads the inventory if needed and adds the entry to
 * Contagem_1. The form then either clears the entry fields for another entry or closes.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

using static BriveVan.Util;

using CALTARIX.Winforms.Componentes;

using BriveVan.Objetos.Inventario;

namespace BriveVan.Estoque
{
    /// <summary>
    /// Formulário para lançamento de contagens de inventário.
    /// </summary>
    public partial class frmInventario_Contagem : XtraForm
    {
        #region [ Campos privados ]

        /// <summary>
        /// Assigned only through Inventario; the save handler dereferences it, so it must be set
        /// before the user saves.
        /// </summary>
        private clsInventario myInventario = null;

        #endregion [ Campos privados ]

        #region [ Construtores ]

        public frmInventario_Contagem()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Write-only; the given instance is loaded on the first save if it is not yet Carregado.
        /// </summary>
        public clsInventario Inventario
        {
            set
            {
                myInventario = value;
            }
        }

        #endregion [ Construtores ]

        #region [ Eventos dos controles ]

        private void frmInventario_Contagem_Load(object sender, EventArgs e)
        {
            simpleButton_Salvar.Click += new EventHandler(simpleButton_Salvar_Click);
            simpleButton_Fechar.Click += new EventHandler(simpleButton_Fechar_Click);

            evranoCadastro_Validar.ValidandoCampo += evranoCadastro_Validar_ValidandoCampo;

            Inicializar_Componentes();
        }

        private void evranoCadastro_Validar_ValidandoCampo(object sender, EVRANOCadastro_ValidandoCampoEventArgs e)
        {
            e.Posicao_Icone_Erro = ErrorIconAlignment.MiddleRight;

            // Matched by Name, so only the quantity editor takes this branch. Any nonzero value,
            // positive or negative, sets Cancelar_Validacao, while zero keeps the default
            // validation type.
            if (e.Controle_Validado.Name == evranoTextEditNumero_Quantidade.Name)
            {
                if (evranoTextEditNumero_Quantidade.Valor != 0)
                    e.Tipo_Validacao = EVRANOCadastro_ValidandoCampoEventArgs.eTipo_Validacao.Cancelar_Validacao;
            }
        }

        private void simpleButton_Fechar_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void simpleButton_Salvar_Click(object sender, EventArgs e)
        {
            if (!evranoCadastro_Validar.Executar_Validar_Cadastro())
                return;

            if (checkEdit_Mensagem.Checked)
                if (Mensagem.Exibir_Pergunta_Sim_Nao("Confirma lançamento?") == DialogResult.No)
                    return;

            if (!myInventario.Carregado)
                myInventario.Carregar();

            // The quantity is passed with its sign as entered; the form's note asks for negative
            // values to subtract from the count.
            myInventario.Registrar_Contagem_Soma(
                Logon.Usuario_Logado,
                clsInventario.eInventario_Contagem.Contagem_1,
                uscFiltro_Produto_Persistencia_Simples_Produto_Item.Produto,
                dateEdit_Data.DateTime,
                evranoTextEditNumero_Quantidade.Valor,
                evranoTextEditNumero_Custo.Valor,
                String.Empty,
                String.Empty);

            if (checkEdit_Mensagem.Checked)
                Mensagem.Exibir_Informacao("Lançamento registrado.");

            if (checkEdit_Manter_Tela.Checked)
            {
                Limpar();
            }
            else
            {
                // Both close paths set Cancel, including this one after a successful save.
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
        }

        #endregion [ Eventos dos controles ]

        #region [ Métodos e Rotinas ]

        private void Inicializar_Componentes()
        {
            simpleButton_Salvar.Image = CALTARIX.Resources.Icones_16.Salvar;
            simpleButton_Fechar.Image = CALTARIX.Resources.Icones_16.Fechar;
            pictureBox_Aviso.Image = CALTARIX.Resources.Icones_16.Erro;

            // Gives the product control's inner editor the same "#V#" tag that the designer puts
            // on the date, product, cost and quantity fields.
            uscFiltro_Produto_Persistencia_Simples_Produto_Item.Controle_Persistencia_Simples.Tag = "#V#";

            evranoCadastro_Validar.Setar_Form_Controlado(this);
            // Runs once with false after the form is bound; the save handler calls the
            // parameterless overload and stops when it returns false.
            evranoCadastro_Validar.Executar_Validar_Cadastro(false);
        }

        /// <summary>
        /// The date is not reset, so consecutive entries keep the same count date, and focus
        /// returns to the product field for the next one.
        /// </summary>
        private void Limpar()
        {
            uscFiltro_Produto_Persistencia_Simples_Produto_Item.CALTARIX_Limpar();
            evranoTextEditNumero_Custo.Valor = 0;
            evranoTextEditNumero_Quantidade.Valor = 0;

            uscFiltro_Produto_Persistencia_Simples_Produto_Item.Focus();
        }

        #endregion [ Métodos e Rotinas ]
    }
}
