/*
 * Extension helpers for DevExpress image collections, popup menus and ribbon page groups. Each
 * preset ribbon button supplies a label resource, a fixed control Name and either 16/32 raster
 * icons or one SVG icon. The presets go through the public CALTARIX_Criar_Botao overloads into one
 * private builder. That builder creates the item from the parent ribbon's item collection, names
 * it, applies only the images that are non-null, stores the Tag and can link the item into the
 * group. Check items and sub-menus are built the same way but are linked to the group
 * unconditionally. The remaining helpers find an SVG key's position, render one SVG to a sized
 * bitmap, and search a button's drop-down menu for an item by name.
 */
using DevExpress.Utils;
using DevExpress.Utils.Svg;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using System.Drawing;
using System.Linq;

namespace BriveVan.Componentes.Extensoes
{
    public static class ExtSvgImageCollection
    {
        /// <summary>
        /// Returns the zero-based position of key among the collection's keys, e.g. keys {"a","b"}
        /// with "b" gives 1. A missing key gives -1 from IndexOf, and any exception gives -1 from
        /// the catch, including calling this on a null collection. Callers therefore cannot tell
        /// "absent" from "failed".
        /// </summary>
        public static int CALTARIX_GetImageIndex(this SvgImageCollection svgImageCollection, string key)
        {
            try
            {
                // Copying the keys to a list makes IndexOf available; positions follow the order
                // in which Keys enumerates.
                var lista = svgImageCollection.Keys.ToList();
                var indice = lista.IndexOf(key);
                return indice;
            }
            catch
            {
                // Swallows every exception type, not only lookup failures.
                return -1;
            }
        }
    }

    public static class ExtSvgImage
    {
        /// <summary>
        /// Turns a single SvgImage into a raster Image. It wraps the SVG in a new collection, where
        /// it is always at index 0, then asks that collection to render index 0 at the requested
        /// size, e.g. (16, 16) for a small icon.
        /// </summary>
        public static Image CALTARIX_GetImage(this SvgImage svgImage, int iLargura, int iAltura)
        {
            // A fresh collection is built on every call, so repeated calls render again rather
            // than reuse an earlier result.
            var svgImageCollection = new SvgImageCollection();
            svgImageCollection.Add(svgImage);

            return svgImageCollection.GetImage(0, new Size(iLargura, iAltura));
        }
    }

    public static class ExtBarButtonItem
    {
        /// <summary>
        /// Looks only at the direct links of the button's drop-down, and only when that drop-down
        /// is a PopupMenu; otherwise it returns null. Links are mapped to their items,
        /// non-BarButtonItem items are skipped, and the first match wins. With Busca_Parcial true a
        /// name prefix is enough, e.g. "barButtonItem_Ev" matches "barButtonItem_Evento_Livre";
        /// with false the Name must be equal. Sub-menus inside the popup are not searched.
        /// </summary>
        public static BarButtonItem CALTARIX_FindBarButtonItemByName(this BarButtonItem barButtonItem, string sNome, bool Busca_Parcial = false)
        {
            // The 'as' cast yields null for a missing or non-PopupMenu drop-down instead of
            // throwing, which the next check turns into a null result.
            var popupMenu = barButtonItem.DropDownControl as PopupMenu;
            if (popupMenu == null)
                return null;

            if (Busca_Parcial)
                return popupMenu.ItemLinks
                            .OfType<BarItemLink>()
                            .Select(link => link.Item)
                            .OfType<BarButtonItem>()
                            .FirstOrDefault(item => item.Name.StartsWith(sNome));
            else
                return popupMenu.ItemLinks
                                .OfType<BarItemLink>()
                                .Select(link => link.Item)
                                .OfType<BarButtonItem>()
                                .FirstOrDefault(item => item.Name == sNome);
        }

    }

    public static class ExtRibbonPageGroup
    {
        /// <summary>
        /// Each CALTARIX_Criar_Botao_* preset fixes a label resource, a control Name and the icons,
        /// and passes Tag, bAdicionar_Ao_Grupo and bBegin_Group through unchanged. The fixed Name
        /// is what name-based lookups such as CALTARIX_FindBarButtonItemByName compare against.
        /// </summary>
        public static BarButtonItem CALTARIX_Criar_Botao_Novo(this RibbonPageGroup objPageGroup_Pai, object Tag = null, bool bAdicionar_Ao_Grupo = true, bool bBegin_Group = false)
        {
            return CALTARIX_Criar_Botao(objPageGroup_Pai, CALTARIX.Resources.Idiomas.Compartilhado.RES_LBL_00055, "barButtonItem_Novo", CALTARIX.Resources.Icones_16.Novo, CALTARIX.Resources.Icones_32.Novo, Tag, bAdicionar_Ao_Grupo, bBegin_Group);
        }

        public static BarButtonItem CALTARIX_Criar_Botao_Alterar(this RibbonPageGroup objPageGroup_Pai, object Tag = null, bool bAdicionar_Ao_Grupo = true, bool bBegin_Group = false)
        {
            return CALTARIX_Criar_Botao(objPageGroup_Pai, CALTARIX.Resources.Idiomas.Compartilhado.RES_LBL_00074, "barButtonItem_Alterar", CALTARIX.Resources.Icones_16.Editar, CALTARIX.Resources.Icones_32.Editar, Tag, bAdicionar_Ao_Grupo, bBegin_Group);
        }

        public static BarButtonItem CALTARIX_Criar_Botao_Duplicar(this RibbonPageGroup objPageGroup_Pai, object Tag = null, bool bAdicionar_Ao_Grupo = true, bool bBegin_Group = false)
        {
            // Duplicar uses the same label resource and Copiar icons as
            // CALTARIX_Criar_Botao_Copiar. Only the Name tells the two buttons apart.
            return CALTARIX_Criar_Botao(objPageGroup_Pai, CALTARIX.Resources.Idiomas.Compartilhado.RES_LBL_00062, "barButtonItem_Duplicar", CALTARIX.Resources.Icones_16.Copiar, CALTARIX.Resources.Icones_32.Copiar, Tag, bAdicionar_Ao_Grupo, bBegin_Group);
        }

        public static BarButtonItem CALTARIX_Criar_Botao_Detalhes(this RibbonPageGroup objPageGroup_Pai, object Tag = null, bool bAdicionar_Ao_Grupo = true, bool bBegin_Group = false)
        {
            return CALTARIX_Criar_Botao(objPageGroup_Pai, CALTARIX.Resources.Idiomas.Compartilhado.RES_LBL_00056, "barButtonItem_Detalhes", CALTARIX.Resources.Icones_16.Detalhar, CALTARIX.Resources.Icones_32.Detalhar, Tag, bAdicionar_Ao_Grupo, bBegin_Group);
        }

        public static BarButtonItem CALTARIX_Criar_Botao_Anexos(this RibbonPageGroup objPageGroup_Pai, object Tag = null, bool bAdicionar_Ao_Grupo = true, bool bBegin_Group = false)
        {
            // Uses the SVG overload, so this button gets no 16 or 32 pixel raster images.
            return CALTARIX_Criar_Botao(objPageGroup_Pai, CALTARIX.Resources.Idiomas.Compartilhado.RES_LBL_00057, "barButtonItem_Anexos", CALTARIX.Resources.Packs._148705_Essential_Collection_SVG._148705_attachment, Tag, bAdicionar_Ao_Grupo, bBegin_Group);
        }

        public static BarButtonItem CALTARIX_Criar_Botao_Cancelar(this RibbonPageGroup objPageGroup_Pai, object Tag = null, bool bAdicionar_Ao_Grupo = true, bool bBegin_Group = false)
        {
            return CALTARIX_Criar_Botao(objPageGroup_Pai, CALTARIX.Resources.Idiomas.Compartilhado.RES_LBL_00058, "barButtonItem_Cancelar", CALTARIX.Resources.Icones_16.Cancelar, CALTARIX.Resources.Icones_32.Cancelar, Tag, bAdicionar_Ao_Grupo, bBegin_Group);
        }

        public static BarButtonItem CALTARIX_Criar_Botao_Excluir(this RibbonPageGroup objPageGroup_Pai, object Tag = null, bool bAdicionar_Ao_Grupo = true, bool bBegin_Group = false)
        {
            return CALTARIX_Criar_Botao(objPageGroup_Pai, CALTARIX.Resources.Idiomas.Compartilhado.RES_LBL_00059, "barButtonItem_Excluir", CALTARIX.Resources.Icones_16.Excluir, CALTARIX.Resources.Icones_32.Excluir, Tag, bAdicionar_Ao_Grupo, bBegin_Group);
        }

        public static BarButtonItem CALTARIX_Criar_Botao_Fechar(this RibbonPageGroup objPageGroup_Pai, object Tag = null, bool bAdicionar_Ao_Grupo = true, bool bBegin_Group = false)
        {
            return CALTARIX_Criar_Botao(objPageGroup_Pai, CALTARIX.Resources.Idiomas.Compartilhado.RES_LBL_00060, "barButtonItem_Fechar", CALTARIX.Resources.Icones_16.Fechar, CALTARIX.Resources.Icones_32.Fechar, Tag, bAdicionar_Ao_Grupo, bBegin_Group);
        }

        public static BarButtonItem CALTARIX_Criar_Botao_Atualizar(this RibbonPageGroup objPageGroup_Pai, object Tag = null, bool bAdicionar_Ao_Grupo = true, bool bBegin_Group = false)
        {
            return CALTARIX_Criar_Botao(objPageGroup_Pai, CALTARIX.Resources.Idiomas.Compartilhado.RES_LBL_00061, "barButtonItem_Atualizar", CALTARIX.Resources.Icones_16.Atualizar, CALTARIX.Resources.Icones_32.Atualizar, Tag, bAdicionar_Ao_Grupo, bBegin_Group);
        }

        public static BarButtonItem CALTARIX_Criar_Botao_Atualizar_Grid(this RibbonPageGroup objPageGroup_Pai, object Tag = null, bool bAdicionar_Ao_Grupo = true, bool bBegin_Group = false)
        {
            // Shares the Atualizar icons with CALTARIX_Criar_Botao_Atualizar but has its own label
            // and Name.
            return CALTARIX_Criar_Botao(objPageGroup_Pai, CALTARIX.Resources.Idiomas.Compartilhado.RES_LBL_00006, "barButtonItem_Atualizar_Grid", CALTARIX.Resources.Icones_16.Atualizar, CALTARIX.Resources.Icones_32.Atualizar, Tag, bAdicionar_Ao_Grupo, bBegin_Group);
        }

        public static BarButtonItem CALTARIX_Criar_Botao_Processar(this RibbonPageGroup objPageGroup_Pai, object Tag = null, bool bAdicionar_Ao_Grupo = true, bool bBegin_Group = false)
        {
            return CALTARIX_Criar_Botao(objPageGroup_Pai, CALTARIX.Resources.Idiomas.Compartilhado.RES_LBL_00008, "barButtonItem_Processar", CALTARIX.Resources.Icones_16.Processar, CALTARIX.Resources.Icones_32.Processar, Tag, bAdicionar_Ao_Grupo, bBegin_Group);
        }

        public static BarButtonItem CALTARIX_Criar_Botao_Imprimir_Documento(this RibbonPageGroup objPageGroup_Pai, object Tag = null, bool bAdicionar_Ao_Grupo = true, bool bBegin_Group = false)
        {
            return CALTARIX_Criar_Botao(objPageGroup_Pai, CALTARIX.Resources.Idiomas.Compartilhado.RES_LBL_00064, "barButtonItem_Imprimir_Documento", CALTARIX.Resources.Icones_16.Imprimir, CALTARIX.Resources.Icones_32.Imprimir, Tag, bAdicionar_Ao_Grupo, bBegin_Group);
        }

        public static BarButtonItem CALTARIX_Criar_Botao_Evento_FollowUp(this RibbonPageGroup objPageGroup_Pai, object Tag = null, bool bAdicionar_Ao_Grupo = true, bool bBegin_Group = false)
        {
            // Like Anexos, both event buttons take the SVG overload.
            return CALTARIX_Criar_Botao(objPageGroup_Pai, CALTARIX.Resources.Idiomas.Compartilhado.RES_LBL_00069, "barButtonItem_Evento_Follow_Up", CALTARIX.Resources.Packs._148705_Essential_Collection_SVG._148705_calendar_1, Tag, bAdicionar_Ao_Grupo, bBegin_Group);
        }

        public static BarButtonItem CALTARIX_Criar_Botao_Evento_Livre(this RibbonPageGroup objPageGroup_Pai, object Tag = null, bool bAdicionar_Ao_Grupo = true, bool bBegin_Group = false)
        {
            return CALTARIX_Criar_Botao(objPageGroup_Pai, CALTARIX.Resources.Idiomas.Compartilhado.RES_LBL_00070, "barButtonItem_Evento_Livre", CALTARIX.Resources.Packs._209966_Chat_And_Text_SVG._209966_chat_22, Tag, bAdicionar_Ao_Grupo, bBegin_Group);
        }

        public static BarButtonItem CALTARIX_Criar_Botao_Copiar(this RibbonPageGroup objPageGroup_Pai, object Tag = null, bool bAdicionar_Ao_Grupo = true, bool bBegin_Group = false)
        {
            return CALTARIX_Criar_Botao(objPageGroup_Pai, CALTARIX.Resources.Idiomas.Compartilhado.RES_LBL_00062, "barButtonItem_Copiar", CALTARIX.Resources.Icones_16.Copiar, CALTARIX.Resources.Icones_32.Copiar, Tag, bAdicionar_Ao_Grupo, bBegin_Group);
        }

        public static BarButtonItem CALTARIX_Criar_Botao(this RibbonPageGroup objPageGroup_Pai, string sTitulo, string sNome, System.Drawing.Image Imagem16, System.Drawing.Image Imagem32, object Tag = null, bool bAdicionar_Ao_Grupo = true, bool bBegin_Group = false)
        {
            // Raster overload: passes a null SVG so the builder applies only the bitmap images.
            return _CALTARIX_Criar_Botao(objPageGroup_Pai, sTitulo, sNome, Imagem16, Imagem32, null, Tag, bAdicionar_Ao_Grupo, bBegin_Group);
        }

        public static BarButtonItem CALTARIX_Criar_Botao(this RibbonPageGroup objPageGroup_Pai, string sTitulo, string sNome, SvgImage svgImage, object Tag = null, bool bAdicionar_Ao_Grupo = true, bool bBegin_Group = false)
        {
            // SVG overload: passes null bitmaps so the builder applies only the vector image.
            return _CALTARIX_Criar_Botao(objPageGroup_Pai, sTitulo, sNome, null, null, svgImage, Tag, bAdicionar_Ao_Grupo, bBegin_Group);
        }

        /// <summary>
        /// Creating the button through the parent ribbon's Items makes it belong to that ribbon
        /// even when bAdicionar_Ao_Grupo is false; in that case the caller has to place a link to
        /// it elsewhere. The group's Ribbon must be set, or the first member access throws. A null
        /// image argument leaves that image option at its default.
        /// </summary>
        private static BarButtonItem _CALTARIX_Criar_Botao(this RibbonPageGroup objPageGroup_Pai, string sTitulo, string sNome, System.Drawing.Image Imagem16, System.Drawing.Image Imagem32, SvgImage svgImage, object Tag = null, bool bAdicionar_Ao_Grupo = true, bool bBegin_Group = false)
        {
            var barButtonItem = objPageGroup_Pai.Ribbon.Items.CreateButton(sTitulo);
            barButtonItem.Name = sNome;

            if (Imagem16 != null)
                barButtonItem.ImageOptions.Image = Imagem16;

            if (Imagem32 != null)
                barButtonItem.ImageOptions.LargeImage = Imagem32;

            if (svgImage != null)
                barButtonItem.ImageOptions.SvgImage = svgImage;

            barButtonItem.Tag = Tag;

            if (bAdicionar_Ao_Grupo)
                objPageGroup_Pai.ItemLinks.Add(barButtonItem).BeginGroup = bBegin_Group;

            return barButtonItem;
        }

        /// <summary>
        /// Unlike the button builders, the check-item overloads offer no option to skip adding to
        /// the group and no BeginGroup flag.
        /// </summary>
        public static BarCheckItem CALTARIX_Criar_BarCheckItem(this RibbonPageGroup objPageGroup_Pai, string sTitulo, string sNome, bool bChecked, SvgImage svgImage, object Tag = null)
        {
            return _CALTARIX_Criar_BarCheckItem(objPageGroup_Pai, sTitulo, sNome, bChecked, null, null, svgImage, Tag);
        }

        public static BarCheckItem CALTARIX_Criar_BarCheckItem(this RibbonPageGroup objPageGroup_Pai, string sTitulo, string sNome, bool bChecked, System.Drawing.Image Imagem16, System.Drawing.Image Imagem32, object Tag = null)
        {
            return _CALTARIX_Criar_BarCheckItem(objPageGroup_Pai, sTitulo, sNome, bChecked, Imagem16, Imagem32, null, Tag);
        }

        private static BarCheckItem _CALTARIX_Criar_BarCheckItem(this RibbonPageGroup objPageGroup_Pai, string sTitulo, string sNome, bool bChecked, System.Drawing.Image Imagem16, System.Drawing.Image Imagem32, SvgImage svgImage, object Tag = null)
        {
            // The initial checked state is passed to CreateCheckItem together with the caption.
            var barCheckItem = objPageGroup_Pai.Ribbon.Items.CreateCheckItem(sTitulo, bChecked);
            barCheckItem.Name = sNome;

            if (Imagem16 != null)
                barCheckItem.ImageOptions.Image = Imagem16;

            if (Imagem32 != null)
                barCheckItem.ImageOptions.LargeImage = Imagem32;

            if (svgImage != null)
                barCheckItem.ImageOptions.SvgImage = svgImage;

            barCheckItem.Tag = Tag;

            // Always linked into the group; the link is not returned, so the caller cannot set
            // link options through this method.
            objPageGroup_Pai.ItemLinks.Add(barCheckItem);

            return barCheckItem;
        }

        /// <summary>
        /// The params Itens are handed to CreateMenu as the sub-menu's contents. They should
        /// already exist in the same ribbon. Unlike the other builders, there is no Tag parameter.
        /// </summary>
        public static BarSubItem CALTARIX_Criar_BarSubItem(this RibbonPageGroup objPageGroup_Pai, string sTitulo, string sNome, SvgImage svgImage, params BarItem[] Itens)
        {
            return _CALTARIX_Criar_BarSubItem(objPageGroup_Pai, sTitulo, sNome, null, null, svgImage, Itens);
        }

        public static BarSubItem CALTARIX_Criar_BarSubItem(this RibbonPageGroup objPageGroup_Pai, string sTitulo, string sNome, System.Drawing.Image Imagem16, System.Drawing.Image Imagem32, params BarItem[] Itens)
        {
            return _CALTARIX_Criar_BarSubItem(objPageGroup_Pai, sTitulo, sNome, Imagem16, Imagem32, null, Itens);
        }

        private static BarSubItem _CALTARIX_Criar_BarSubItem(this RibbonPageGroup objPageGroup_Pai, string sTitulo, string sNome, System.Drawing.Image Imagem16, System.Drawing.Image Imagem32, SvgImage svgImage, params BarItem[] Itens)
        {
            var barSubItem = objPageGroup_Pai.Ribbon.Items.CreateMenu(sTitulo, Itens);
            barSubItem.Name = sNome;

            if (Imagem16 != null)
                barSubItem.ImageOptions.Image = Imagem16;

            if (Imagem32 != null)
                barSubItem.ImageOptions.LargeImage = Imagem32;

            if (svgImage != null)
                barSubItem.ImageOptions.SvgImage = svgImage;

            // Only the sub-item itself is linked into the group; its children are reached through
            // the menu.
            objPageGroup_Pai.ItemLinks.Add(barSubItem);

            return barSubItem;
        }
    }
}
