/*
 * Ties a registry form to its name and, on construction, hands the form's ribbon to
 * Util.Montar_RibbonControl to build the toolbar; a private recursive helper can disable every
 * control in the form's tree.
 */
using System.Windows.Forms;

using DevExpress.XtraBars.Ribbon;

namespace CALTARIX.Winforms
{
    public class Cadastro
    {
        #region Atributos e Propriedades
        private Form myForm = null;
        private string myNomeCadastro = string.Empty;
        #endregion

        #region Construtores
        public Cadastro(Form objForm_Gerenciado,
                        string sNomeCadastro)
        {
            // Atribuições
            myForm = objForm_Gerenciado;
            myNomeCadastro = sNomeCadastro;

            // Montar Barra de Ferramentas
            RibbonControl Ribbon_Control = (RibbonControl)objForm_Gerenciado.Controls["RibbonControl_Cadastro"];
            // The ribbon is looked up by name among the form's direct children only, so it must
            // sit at the form's top level.
            Util.Montar_RibbonControl(Ribbon_Control);
        }
        #endregion

        #region Métodos e Funções

        private void Bloquear_Controles()
        {
            foreach (Control objComponente in myForm.Controls)
            {
                Bloquear_Controles_Recursivo(objComponente);
            }
        }

        private void Bloquear_Controles_Recursivo(Control objComponentePai)
        {
            try
            {
                // A control that throws while being disabled is skipped silently, and its children
                // are still visited below.
                objComponentePai.Enabled = false;
            }
            catch
            {
            }

            foreach (Control objComponente in objComponentePai.Controls)
            {
                Bloquear_Controles_Recursivo(objComponente);
            }
        }
        #endregion
    }
}
