/*
 * A dialog for creating or editing a clsMenus_Diretiva. The constructor fills the menu and
 * contract lookups, copies the given object into the editors and wires up the handlers. On save,
 * Ler builds a fresh object from the editors, and Salvar runs these steps in order: it skips the
 * save if nothing changed, validates, builds a summary, asks for confirmation, then includes or
 * alters the record. Only after a successful write does it expose the result through Gravada and
 * close with OK.
 */
using System;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace ValroZa.Menus
{
    public partial class frmMenus_Diretiva : XtraForm
    {
        /// <summary>
        /// Null means a new record. Salvar uses this to choose Incluir or Alterar, to word the
        /// summary, and to decide whether an unchanged edit can be skipped.
        /// </summary>
        private readonly clsMenus_Diretiva myOriginal;
        private readonly clsMenus_Diretivas myDiretivas = new clsMenus_Diretivas();

        /// <summary>
        /// Set only after the write succeeds, just before closing with OK, so callers should read
        /// it only when the dialog returns OK.
        /// </summary>
        internal clsMenus_Diretiva Gravada { get; private set; }

        internal frmMenus_Diretiva(clsMenus_Diretiva objDiretiva, bool bNova)
        {
            InitializeComponent();

            // For a new record, objDiretiva only seeds the editors and is not kept as the
            // original.
            myOriginal = bNova ? null : objDiretiva;
            Text = bNova ? "Nova Diretiva" : "Diretiva " + objDiretiva.ID;

            // If loading fails, the error is shown but the form still opens, and the lookups have
            // no list to pick from.
            try
            {
                lookUpEdit_Menu.Properties.DataSource = myDiretivas.Listar_Menus();
                lookUpEdit_Contrato.Properties.DataSource = myDiretivas.Listar_Contratos();
            }
            catch (Exception ex)
            {
                Util.Mensagem.Exibir_Erro("Não foi possível ler os menus e contratos. " + ex.Message, this);
            }

            textEdit_ID.EditValue = objDiretiva.ID;
            textEdit_Nome.EditValue = objDiretiva.Nome;
            // The value is boxed as object so that a missing ID leaves the lookup empty.
            lookUpEdit_Menu.EditValue = objDiretiva.Menu_ID.HasValue ? (object)objDiretiva.Menu_ID.Value : null;
            lookUpEdit_Contrato.EditValue = objDiretiva.Contrato_ID.HasValue ? (object)objDiretiva.Contrato_ID.Value : null;
            memoEdit_Descricao.EditValue = objDiretiva.Descricao;

            // The ID can be edited only on a new record, because Ler reads the ID back from this
            // editor.
            textEdit_ID.Properties.ReadOnly = !bNova;
            textEdit_ID.TabStop = bNova;

            lookUpEdit_Menu.ButtonClick += Limpar_Campo;
            lookUpEdit_Contrato.ButtonClick += Limpar_Campo;
            simpleButton_Salvar.Click += (s, e) => Salvar();
            Shown += (s, e) =>
            {
                if (bNova)
                    textEdit_ID.Focus();
                else
                    textEdit_Nome.Focus();
            };
        }

        private clsMenus_Diretiva Ler()
        {
            // The ID is trimmed and uppercased, so " ab1 " becomes "AB1". Missing editor values
            // become empty strings rather than null.
            var objDiretiva = new clsMenus_Diretiva
            {
                ID = textEdit_ID.EditValue == null ? string.Empty : textEdit_ID.EditValue.ToString().Trim().ToUpper(),
                Nome = textEdit_Nome.EditValue == null ? string.Empty : textEdit_Nome.EditValue.ToString().Trim()
            };

            // Only a Guid counts as a selection. Null or any other value leaves Menu_ID null.
            objDiretiva.Menu_ID = lookUpEdit_Menu.EditValue is Guid gMenu ? gMenu : (Guid?)null;

            object oContrato = lookUpEdit_Contrato.EditValue;
            // DBNull is treated like null. Any other value goes through Convert.ToInt32.
            objDiretiva.Contrato_ID = oContrato != null && oContrato != DBNull.Value
                ? Convert.ToInt32(oContrato)
                : (int?)null;

            objDiretiva.Descricao = memoEdit_Descricao.EditValue == null ? string.Empty : memoEdit_Descricao.EditValue.ToString().Trim();
            return objDiretiva;
        }

        private void Salvar()
        {
            clsMenus_Diretiva objNova = Ler();

            // For an edit, the Descrever text of the new and original objects is compared. If it
            // is identical, the dialog closes with Cancel and nothing is validated or written.
            if (myOriginal != null && objNova.Descrever() == myOriginal.Descrever())
            {
                DialogResult = DialogResult.Cancel;
                Close();
                return;
            }

            clsMenus_Validacao objValidacao;
            try
            {
                objValidacao = myDiretivas.Validar(objNova, myOriginal);
            }
            catch (Exception ex)
            {
                Util.Mensagem.Exibir_Erro("Não foi possível validar a diretiva. " + ex.Message, this);
                return;
            }

            // Errors block the save. Avisos only travel into the confirmation dialog as extra
            // text.
            if (objValidacao.Erros.Count > 0)
            {
                Util.Mensagem.Exibir_Aviso("A diretiva não pode ser gravada:\n\n" + string.Join("\n", objValidacao.Erros), this);
                return;
            }

            var sbResumo = new StringBuilder();
            if (myOriginal == null)
            {
                sbResumo.AppendLine("Diretiva nova:");
                sbResumo.AppendLine();
                sbResumo.AppendLine(objNova.Descrever());
            }
            else
            {
                sbResumo.AppendLine("Alterações na diretiva " + myOriginal.ID + ":");
                sbResumo.AppendLine();
                sbResumo.AppendLine(clsMenus_Diretiva.Diferencas(myOriginal, objNova));
            }

            sbResumo.AppendLine();
            // The summary uses the lookup's display text, not the contract number.
            sbResumo.AppendLine(objNova.Contrato_ID.HasValue
                ? "Gravada, chega só à base do contrato " + lookUpEdit_Contrato.Text + " na próxima atualização dela."
                : "Gravada, chega a todas as bases na próxima atualização de cada uma.");

            if (myOriginal == null)
                sbResumo.AppendLine("Ninguém ganha a diretiva sozinho: ela precisa ser concedida usuário a usuário na tela de diretivas do ATMOS.");

            string sAvisos = objValidacao.Avisos.Count == 0 ? null : string.Join("\n", objValidacao.Avisos);

            // Declining leaves the dialog open with all edits intact.
            if (!ValroZa.Updater.frmUpdater_Confirmacao.Perguntar(
                    this,
                    "Diretiva",
                    myOriginal == null ? "Incluir a diretiva no catálogo?" : "Gravar a alteração no catálogo?",
                    sbResumo.ToString().TrimEnd(),
                    sAvisos))
                return;

            try
            {
                if (myOriginal == null)
                    myDiretivas.Incluir(objNova);
                else
                    myDiretivas.Alterar(objNova, myOriginal);
            }
            catch (clsMenus_Recusa ex)
            {
                Util.Mensagem.Exibir_Aviso(ex.Message, this);
                return;
            }
            catch (Exception ex)
            {
                Util.Mensagem.Exibir_Erro("Não foi possível gravar a diretiva. " + ex.Message, this);
                return;
            }

            Gravada = objNova;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void Limpar_Campo(object sender, ButtonPressedEventArgs e)
        {
            // Only the predefined Delete button clears the lookup. Other buttons, such as the
            // dropdown, leave the value unchanged.
            if (e.Button.Kind == ButtonPredefines.Delete)
                ((LookUpEdit)sender).EditValue = null;
        }
    }
}
