/*
 * Holds a form and a name, and on construction sets up that form's ribbon through
 * Util.Montar_RibbonControl. A private recursive routine disables the form's controls and all of
 * their nested children.
 */
using System;
using System.Windows.Forms;

using CALTARIX.Resources;

namespace CALTARIX.Winforms
{
    public class Cadastro
    {
        // Variaveis --------------------------------
        private Form myForm;
        private string myNomeCadastro;


        // Construtores -----------------------------
        public Cadastro(Form objForm_Gerenciado, String sNomeCadastro)
        {
            myForm = objForm_Gerenciado;
            myNomeCadastro = sNomeCadastro;

            // The form must contain a control named "RibbonControl_Cadastro" that is a
            // RibbonControl; a control of another type makes this cast throw InvalidCastException.
            Util.Montar_RibbonControl((DevExpress.XtraBars.Ribbon.RibbonControl)objForm_Gerenciado.Controls["RibbonControl_Cadastro"]);
        }


        // Metodos ----------------------------------
        private void Bloquear_Controles()
        {
            foreach (Control c in myForm.Controls)
            {
                Bloquear_Controles_Recursivo(c);
            }
        }

        private void Bloquear_Controles_Recursivo(Control objComponentePai)
        {
            try
            {
                // Any exception from a single control is swallowed, so that failure does not stop
                // the walk into its children.
                objComponentePai.Enabled = false;
            }
            catch { }

            // Depth-first recursion reaches controls nested at any depth inside containers.
            foreach (Control objFilho in objComponentePai.Controls)
            {
                Bloquear_Controles_Recursivo(objFilho);
            }
        }
        
    }
}
