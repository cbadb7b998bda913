/*
 * Builds a DevExpress SuperToolTip and attaches it to a control or bar item. The tooltip holds a
 * title with text and icon, a content line, a separator and a bold footer with the system title.
 * Every public overload delegates to CALTARIX_Montar_SuperToolTip, so all tooltips share the same
 * layout.
 */
using System;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;

namespace BriveVan.Componentes.Extensoes
{
    public static class ExtSuperToolTip
    {
        public static void CALTARIX_Criar_SuperToolTip(this BaseControl objControle, String sTitulo, Image objIcone_Titulo, String sConteudo)
        {
            // A null control is ignored silently, and no tooltip is built.
            if (objControle == null)
            {
                return;
            }

            objControle.SuperTip = CALTARIX_Montar_SuperToolTip(sTitulo, objIcone_Titulo, sConteudo);
        }

        public static void CALTARIX_Criar_SuperToolTip(this BarItem objBarItem, String sTitulo, Image objIcone_Titulo, String sConteudo)
        {
            if (objBarItem == null)
            {
                return;
            }            

            objBarItem.SuperTip = CALTARIX_Montar_SuperToolTip(sTitulo, objIcone_Titulo, sConteudo);
        }

        /// <summary>
        /// The receiver is ignored: a new tooltip is returned rather than the one it was called on
        /// being changed.
        /// </summary>
        public static SuperToolTip CALTARIX_Criar_SuperToolTip(this SuperToolTip objSuperToolTip, String sTitulo, Image objIcone_Titulo, String sConteudo)
        {
            return CALTARIX_Montar_SuperToolTip(sTitulo, objIcone_Titulo, sConteudo);
        }

        public static SuperToolTip CALTARIX_Montar_SuperToolTip(String sTitulo, Image objIcone_Titulo, String sConteudo)
        {
            SuperToolTip objNewSuperToolTip = new SuperToolTip();

            ToolTipTitleItem objNewTitle = new ToolTipTitleItem();
            objNewTitle.Text = sTitulo;
            objNewTitle.Image = objIcone_Titulo;

            ToolTipItem objNewConteudo = new ToolTipItem();
            objNewConteudo.Text = sConteudo;

            ToolTipItem objNewRodape = new ToolTipItem();
            // The footer shows the system title, so every tooltip ends with the same line.
            objNewRodape.Text = Global.GlobalUtil.Titulo_Sistema;
            // Builds a bold variant of the item's current font.
            objNewRodape.Font = new Font(objNewRodape.Font, FontStyle.Bold);

            objNewSuperToolTip.Items.Add(objNewTitle);
            objNewSuperToolTip.Items.Add(objNewConteudo);
            // The separator splits the content from the footer.
            objNewSuperToolTip.Items.AddSeparator();
            objNewSuperToolTip.Items.Add(objNewRodape);

            return objNewSuperToolTip;
        }
    }
}
