/*
 * Dialog that edits one OP status. The caller sets ID and calls Carregar, which reads the record
 * through Status_OP and fills the name and color fields. Salvar runs validation, builds a Status
 * from the fields, writes it through Status_OP, and closes the dialog with OK. The Sem cor box
 * enables or disables the color picker and also decides which color value is stored.
 */
using System.Drawing;
using System.Windows.Forms;

using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout;
using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios.Producao.Tipo_Status_OP;

namespace BriveVan.Cadastros.Producao.Manutencao_Tipo_Status_OP {

    /// <summary>
    /// Tela de Cadastro de Status de OP
    /// </summary>
    public partial class frmStatus_OP : DevExpress.XtraEditors.XtraForm {

        #region == Atributos ==
        /// <summary>
        /// This holds the key passed to Status_OP.Carregar, and it is refreshed from the saved
        /// object after a successful save.
        /// </summary>
        public string ID { get; set; } = string.Empty;
        #endregion


        #region == Construtores ==
        /// <summary>
        /// Construtor
        /// </summary>
        public frmStatus_OP() {
            InitializeComponent();
            Inicializar_Componentes();
        }


        /// <summary>
        /// Inicializar os componentes
        /// </summary>
        private void Inicializar_Componentes() {
            // Salvar is passed here as the action for the Ok button.
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Ok, Salvar, false);
            //
            this.textEdit_Codigo.Properties.ReadOnly = true;
            // The code is only displayed and is skipped when tabbing between fields.
            this.textEdit_Codigo.TabStop = false;
            this.textEdit_Nome.Properties.MaxLength = 60;
            //
            this.checkEdit_Sem_Cor.Checked = true;
            // Setting Checked above happens before this handler is attached, so the direct call
            // below sets the picker's starting state: disabled.
            this.checkEdit_Sem_Cor.CheckedChanged += (s, e) => Atualizar_Estado();
            Atualizar_Estado();
            //
            caltarixValidacao.CALTARIX_Adicionar_Controle(textEdit_Nome, "");
            // Name is the only field registered, so it alone decides whether Salvar may proceed.
            caltarixValidacao.CALTARIX_Executar_Validacao(false);
        }
        #endregion


        #region == Funções ==
        public bool Carregar() {
            System.Exception myEx = null;
            Status_OP.Status myStatus = null;
            //
            try {
                // An error returned by Carregar and an exception thrown by it both end up in myEx
                // and take the same path.
                myEx = Status_OP.Carregar(this.ID, out myStatus);
            }
            catch (System.Exception ex) {
                myEx = ex;
            }
            if (myEx != null) {
                // When loading fails, the fields are left unchanged and false tells the caller the
                // load did not succeed.
                Util.Erros.Processar_Erro(myEx, null);
                return false;
            }
            //
            this.textEdit_Codigo.Text = myStatus.ID;
            this.textEdit_Nome.Text = myStatus.Nome;
            bool mySem_Cor = Status_OP.Eh_Sem_Cor(myStatus.Cor_Win32);
            this.checkEdit_Sem_Cor.Checked = mySem_Cor;
            // If the stored value counts as "no color", the picker is cleared; otherwise the Win32
            // value is converted back to a Color.
            this.colorPickEdit_Cor.Color = mySem_Cor ? System.Drawing.Color.Empty : System.Drawing.ColorTranslator.FromWin32(myStatus.Cor_Win32);
            //
            Atualizar_Estado();
            //
            caltarixValidacao.CALTARIX_Executar_Validacao(false);
            //
            return true;
        }


        private void Atualizar_Estado() {
            this.colorPickEdit_Cor.Enabled = !this.checkEdit_Sem_Cor.Checked;
        }


        private void Salvar() {
            //
            if (!caltarixValidacao.CALTARIX_Executar_Validacao()) {
                // If validation fails, the method returns without saving and the dialog stays
                // open.
                return;
            }
            //
            int myCor_Win32 = 16777215;
            // The fixed default above is stored when Sem cor is checked or no color was picked.
            // For example, a color picked while Sem cor is still checked is ignored.
            if (!this.checkEdit_Sem_Cor.Checked
                    && !this.colorPickEdit_Cor.Color.IsEmpty) {
                myCor_Win32 = System.Drawing.ColorTranslator.ToWin32(this.colorPickEdit_Cor.Color);
            }
            //
            Status_OP.Status myStatus = new Status_OP.Status() {
                ID = this.ID,
                Nome = this.textEdit_Nome.Text,
                Cor_Win32 = myCor_Win32
            };
            //
            System.Exception myEx = null;
            // The finally block ends the busy state even if Salvar throws.
            this.CALTARIX_Trabalho_Iniciar();
            try {
                myEx = Status_OP.Salvar(myStatus);
            }
            catch (System.Exception ex) {
                myEx = ex;
            }
            finally {
                this.CALTARIX_Trabalho_Descansar();
            }
            if (myEx != null) {
                Util.Erros.Processar_Erro(myEx, null);
                return;
            }
            //
            this.ID = myStatus.ID;
            // The dialog closes with OK only after a successful save, once ID has been updated.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        #endregion
    }
}
