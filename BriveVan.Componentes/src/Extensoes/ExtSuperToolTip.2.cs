/*
 * Builds DevExpress super tooltips with a fixed layout and attaches them to editors or bar items.
 * Each public entry point delegates to CALTARIX_Montar_SuperToolTip, which stacks a title with
 * icon, the content text, a separator and the bold system title from GlobalUtil.
 */
using BriveVan.Global;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using System.Drawing;

namespace BriveVan.Componentes.Extensoes
{
    public static class ExtSuperToolTip
    {
        public static void CALTARIX_Criar_SuperToolTip
        (
            this BaseControl objControle,
               string sTitulo,
               Image objIcone_Titulo,
               string sConteudo
        )
        {
            // A null control is skipped silently instead of throwing.
            if (objControle == null) return;

            objControle.SuperTip = CALTARIX_Montar_SuperToolTip
            (
                sTitulo,
                objIcone_Titulo,
                sConteudo
            );
        }

        public static void CALTARIX_Criar_SuperToolTip
        (
            this BarItem objBarItem,
               string sTitulo,
               Image objIcone_Titulo,
               string sConteudo
        )
        {
            if (objBarItem == null) return;

            objBarItem.SuperTip = CALTARIX_Montar_SuperToolTip
            (
                sTitulo,
                objIcone_Titulo,
                sConteudo
            );
        }

        /// <summary>
        /// The receiver is left untouched; callers must use the returned tooltip, which is always
        /// newly built.
        /// </summary>
        public static SuperToolTip CALTARIX_Criar_SuperToolTip
        (
            this SuperToolTip objSuperToolTip,
               string sTitulo,
               Image objIcone_Titulo,
               string sConteudo
        )
        {
            return CALTARIX_Montar_SuperToolTip(sTitulo, objIcone_Titulo, sConteudo);
        }

        public static SuperToolTip CALTARIX_Montar_SuperToolTip
        (
            string sTitulo,
               Image objIcone_Titulo,
               string sConteudo
        )
        {
            SuperToolTip objRetorno = new SuperToolTip();

            ToolTipTitleItem TitleItem = new ToolTipTitleItem()
            {
                Text = sTitulo,
                Image = objIcone_Titulo
            };

            ToolTipItem item = new ToolTipItem()
            {
                Text = sConteudo
            };

            ToolTipItem itemSistema = new ToolTipItem()
            {
                Text = GlobalUtil.Titulo_Sistema
            };
            // Builds a new font from the item's current one with only the style changed to bold,
            // so family and size stay the same.
            itemSistema.Font = new System.Drawing.Font(itemSistema.Font, FontStyle.Bold);

            objRetorno.Items.Add(TitleItem);
            objRetorno.Items.Add(item);
            objRetorno.Items.AddSeparator();
            objRetorno.Items.Add(itemSistema);

            return objRetorno;
        }
    }
}
