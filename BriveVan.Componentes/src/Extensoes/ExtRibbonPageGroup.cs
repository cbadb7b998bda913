using CALTARIX.Extensions;
using DevExpress.Utils.Svg;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using System.Drawing;

namespace BriveVan.Componentes.Extensoes
{
    /// <summary>
    ///     Classe de Extensão para objetos do tipo <see cref="DevExpress.XtraBars.Ribbon.RibbonPageGroup"/>
    /// </summary>
    public static class ExtRibbonPageGroup
    {
        /// <summary>
        ///     Método que inclui um <see cref="DevExpress.XtraBars.BarButtonItem"/> de "Novo"
        /// </summary>
        public static BarButtonItem CALTARIX_Criar_Botao_Novo(this RibbonPageGroup objPageGroup_Pai, object Tag = null, bool bAdicionar_Ao_Grupo = true, bool bBegin_Group = false)
        {
            // The button is created through the ribbon that owns this group, so the group must
            // already sit on a page of a ribbon. The name is fixed, so calling this twice on one
            // ribbon gives two items with the same Name.
            return CALTARIX_Criar_Botao
            (
                objPageGroup_Pai,
                CALTARIX.Resources.Idiomas.Compartilhado.RES_LBL_00055,
                "barButtonItem_Novo",
                CALTARIX.Resources.Icones_16.Novo,
                CALTARIX.Resources.Icones_32.Novo,
                Tag,
                bAdicionar_Ao_Grupo,
                bBegin_Group
            );
        }
        /// <summary>
        ///     Método que inclui um <see cref="DevExpress.XtraBars.BarButtonItem"/> de "Alterar"
        /// </summary>
        public static BarButtonItem CALTARIX_Criar_Botao_Alterar(this RibbonPageGroup objPageGroup_Pai, object Tag = null, bool bAdicionar_Ao_Grupo = true, bool bBegin_Group = false)
        {
            // Only the label, the name and the edit icons set this apart from the other standard
            // buttons. Placement, Tag and separator rules all come from _CALTARIX_Criar_Botao.
            return CALTARIX_Criar_Botao
            (
                objPageGroup_Pai,
                CALTARIX.Resources.Idiomas.Compartilhado.RES_LBL_00074,
                "barButtonItem_Alterar",
                CALTARIX.Resources.Icones_16.Editar,
                CALTARIX.Resources.Icones_32.Editar,
                Tag,
                bAdicionar_Ao_Grupo,
                bBegin_Group
            );
        }
        /// <summary>
        ///     Método que inclui um <see cref="DevExpress.XtraBars.BarButtonItem"/> de "Duplicar"
        /// </summary>
        public static BarButtonItem CALTARIX_Criar_Botao_Duplicar(this RibbonPageGroup objPageGroup_Pai, object Tag = null, bool bAdicionar_Ao_Grupo = true, bool bBegin_Group = false)
        {
            // Shares its label resource and copy icons with CALTARIX_Criar_Botao_Copiar, so only
            // the Name tells the two buttons apart. Code that reacts to either must check Name or
            // Tag, not the caption.
            return CALTARIX_Criar_Botao
            (
                objPageGroup_Pai,
                CALTARIX.Resources.Idiomas.Compartilhado.RES_LBL_00062,
                "barButtonItem_Duplicar",
                CALTARIX.Resources.Icones_16.Copiar,
                CALTARIX.Resources.Icones_32.Copiar,
                Tag,
                bAdicionar_Ao_Grupo,
                bBegin_Group
            );
        }
        /// <summary>
        ///     Método que inclui um <see cref="DevExpress.XtraBars.BarButtonItem"/> de "Detalhes"
        /// </summary>
        public static BarButtonItem CALTARIX_Criar_Botao_Detalhes(this RibbonPageGroup objPageGroup_Pai, object Tag = null, bool bAdicionar_Ao_Grupo = true, bool bBegin_Group = false)
        {
            // Tag is passed through as given, so several standard buttons can carry a caller value
            // that their click handlers read back.
            return CALTARIX_Criar_Botao
            (
                objPageGroup_Pai,
                CALTARIX.Resources.Idiomas.Compartilhado.RES_LBL_00056,
                "barButtonItem_Detalhes",
                CALTARIX.Resources.Icones_16.Detalhar,
                CALTARIX.Resources.Icones_32.Detalhar,
                Tag,
                bAdicionar_Ao_Grupo,
                bBegin_Group
            );
        }
        /// <summary>
        ///     Método que inclui um <see cref="DevExpress.XtraBars.BarButtonItem"/> de "Anexos"
        /// </summary>
        public static BarButtonItem CALTARIX_Criar_Botao_Anexos(this RibbonPageGroup objPageGroup_Pai, object Tag = null, bool bAdicionar_Ao_Grupo = true, bool bBegin_Group = false)
        {
            // Goes through the SVG overload, so no 16 or 32 pixel bitmaps are set. The one vector
            // image stands in for both sizes.
            return objPageGroup_Pai.CALTARIX_Criar_Botao
            (
                CALTARIX.Resources.Idiomas.Compartilhado.RES_LBL_00057,
                "barButtonItem_Anexos",
                CALTARIX.Resources.Packs._148705_Essential_Collection_SVG._148705_attachment,
                Tag,
                bAdicionar_Ao_Grupo,
                bBegin_Group
            );
        }
        /// <summary>
        ///     Método que inclui um <see cref="DevExpress.XtraBars.BarButtonItem"/> de "Cancelar"
        /// </summary>
        public static BarButtonItem CALTARIX_Criar_Botao_Cancelar(this RibbonPageGroup objPageGroup_Pai, object Tag = null, bool bAdicionar_Ao_Grupo = true, bool bBegin_Group = false)
        {
            // With bAdicionar_Ao_Grupo false the button is still created in the ribbon's item
            // collection, but it gets no link in this group.
            return CALTARIX_Criar_Botao
            (
                objPageGroup_Pai,
                CALTARIX.Resources.Idiomas.Compartilhado.RES_LBL_00058,
                "barButtonItem_Cancelar",
                CALTARIX.Resources.Icones_16.Cancelar,
                CALTARIX.Resources.Icones_32.Cancelar,
                Tag,
                bAdicionar_Ao_Grupo,
                bBegin_Group
            );
        }
        /// <summary>
        ///     Método que inclui um <see cref="DevExpress.XtraBars.BarButtonItem"/> de "Excluir"
        /// </summary>
        public static BarButtonItem CALTARIX_Criar_Botao_Excluir(this RibbonPageGroup objPageGroup_Pai, object Tag = null, bool bAdicionar_Ao_Grupo = true, bool bBegin_Group = false)
        {
            return CALTARIX_Criar_Botao
            (
                objPageGroup_Pai,
                CALTARIX.Resources.Idiomas.Compartilhado.RES_LBL_00059,
                "barButtonItem_Excluir",
                CALTARIX.Resources.Icones_16.Excluir,
                CALTARIX.Resources.Icones_32.Excluir,
                Tag,
                bAdicionar_Ao_Grupo,
                bBegin_Group
            );
        }
        /// <summary>
        ///     Método que inclui um <see cref="DevExpress.XtraBars.BarButtonItem"/> de "Fechar"
        /// </summary>
        public static BarButtonItem CALTARIX_Criar_Botao_Fechar(this RibbonPageGroup objPageGroup_Pai, object Tag = null, bool bAdicionar_Ao_Grupo = true, bool bBegin_Group = false)
        {
            return CALTARIX_Criar_Botao
            (
                objPageGroup_Pai,
                CALTARIX.Resources.Idiomas.Compartilhado.RES_LBL_00060,
                "barButtonItem_Fechar",
                CALTARIX.Resources.Icones_16.Fechar,
                CALTARIX.Resources.Icones_32.Fechar,
                Tag,
                bAdicionar_Ao_Grupo,
                bBegin_Group
            );
        }
        /// <summary>
        ///     Método que inclui um <see cref="DevExpress.XtraBars.BarButtonItem"/> de "Atualizar"
        /// </summary>
        public static BarButtonItem CALTARIX_Criar_Botao_Atualizar(this RibbonPageGroup objPageGroup_Pai, object Tag = null, bool bAdicionar_Ao_Grupo = true, bool bBegin_Group = false)
        {
            // Shares its icons with CALTARIX_Criar_Botao_Atualizar_Grid; the two differ only in
            // label and Name.
            return CALTARIX_Criar_Botao
            (
                objPageGroup_Pai,
                CALTARIX.Resources.Idiomas.Compartilhado.RES_LBL_00061,
                "barButtonItem_Atualizar",
                CALTARIX.Resources.Icones_16.Atualizar,
                CALTARIX.Resources.Icones_32.Atualizar,
                Tag,
                bAdicionar_Ao_Grupo,
                bBegin_Group
            );
        }
        /// <summary>
        ///     Método que inclui um <see cref="DevExpress.XtraBars.BarButtonItem"/> de "Atualizar Grid"
        /// </summary>
        public static BarButtonItem CALTARIX_Criar_Botao_Atualizar_Grid(this RibbonPageGroup objPageGroup_Pai, object Tag = null, bool bAdicionar_Ao_Grupo = true, bool bBegin_Group = false)
        {
            // Same icons as Atualizar, with its own label and the Name
            // "barButtonItem_Atualizar_Grid".
            return CALTARIX_Criar_Botao
            (
                objPageGroup_Pai,
                CALTARIX.Resources.Idiomas.Compartilhado.RES_LBL_00006,
                "barButtonItem_Atualizar_Grid",
                CALTARIX.Resources.Icones_16.Atualizar,
                CALTARIX.Resources.Icones_32.Atualizar,
                Tag,
                bAdicionar_Ao_Grupo,
                bBegin_Group
            );
        }
        /// <summary>
        ///     Método que inclui um <see cref="DevExpress.XtraBars.BarButtonItem"/> de "Processar"
        /// </summary>
        public static BarButtonItem CALTARIX_Criar_Botao_Processar(this RibbonPageGroup objPageGroup_Pai, object Tag = null, bool bAdicionar_Ao_Grupo = true, bool bBegin_Group = false)
        {
            return CALTARIX_Criar_Botao
            (
                objPageGroup_Pai,
                CALTARIX.Resources.Idiomas.Compartilhado.RES_LBL_00008,
                "barButtonItem_Processar",
                CALTARIX.Resources.Icones_16.Processar,
                CALTARIX.Resources.Icones_32.Processar,
                Tag,
                bAdicionar_Ao_Grupo,
                bBegin_Group
            );
        }
        /// <summary>
        ///     Método que inclui um <see cref="DevExpress.XtraBars.BarButtonItem"/> de "Imprimir Documento"
        /// </summary>
        public static BarButtonItem CALTARIX_Criar_Botao_Imprimir_Documento(this RibbonPageGroup objPageGroup_Pai, object Tag = null, bool bAdicionar_Ao_Grupo = true, bool bBegin_Group = false)
        {
            return CALTARIX_Criar_Botao
            (
                objPageGroup_Pai,
                CALTARIX.Resources.Idiomas.Compartilhado.RES_LBL_00064,
                "barButtonItem_Imprimir_Documento",
                CALTARIX.Resources.Icones_16.Imprimir,
                CALTARIX.Resources.Icones_32.Imprimir,
                Tag,
                bAdicionar_Ao_Grupo,
                bBegin_Group
            );
        }
        /// <summary>
        ///     Método que inclui um <see cref="DevExpress.XtraBars.BarButtonItem"/> de "Evento Follow Up"
        /// </summary>
        public static BarButtonItem CALTARIX_Criar_Botao_Evento_FollowUp(this RibbonPageGroup objPageGroup_Pai, object Tag = null, bool bAdicionar_Ao_Grupo = true, bool bBegin_Group = false)
        {
            // The Name spells "Follow_Up" with an underscore that the method name lacks. Lookups
            // by name must use the Name's spelling.
            return CALTARIX_Criar_Botao
            (
                objPageGroup_Pai,
                CALTARIX.Resources.Idiomas.Compartilhado.RES_LBL_00069,
                "barButtonItem_Evento_Follow_Up",
                CALTARIX.Resources.Packs._148705_Essential_Collection_SVG._148705_calendar_1,
                Tag,
                bAdicionar_Ao_Grupo,
                bBegin_Group
            );
        }
        /// <summary>
        ///     Método que inclui um <see cref="DevExpress.XtraBars.BarButtonItem"/> de "Evento Livre"
        /// </summary>
        public static BarButtonItem CALTARIX_Criar_Botao_Evento_Livre(this RibbonPageGroup objPageGroup_Pai, object Tag = null, bool bAdicionar_Ao_Grupo = true, bool bBegin_Group = false)
        {
            // Uses an SVG image as well, so no bitmaps are set.
            return CALTARIX_Criar_Botao
            (
                objPageGroup_Pai,
                CALTARIX.Resources.Idiomas.Compartilhado.RES_LBL_00070,
                "barButtonItem_Evento_Livre",
                CALTARIX.Resources.Packs._209966_Chat_And_Text_SVG._209966_chat_22,
                Tag,
                bAdicionar_Ao_Grupo,
                bBegin_Group
            );
        }
        /// <summary>
        ///     Método que inclui um <see cref="DevExpress.XtraBars.BarButtonItem"/> de "Copiar"
        /// </summary>
        public static BarButtonItem CALTARIX_Criar_Botao_Copiar(this RibbonPageGroup objPageGroup_Pai, object Tag = null, bool bAdicionar_Ao_Grupo = true, bool bBegin_Group = false)
        {
            // Uses the same label resource as Duplicar, so both buttons show the same caption.
            // Changing that resource changes both.
            return CALTARIX_Criar_Botao
            (
                objPageGroup_Pai,
                CALTARIX.Resources.Idiomas.Compartilhado.RES_LBL_00062,
                "barButtonItem_Copiar",
                CALTARIX.Resources.Icones_16.Copiar,
                CALTARIX.Resources.Icones_32.Copiar,
                Tag,
                bAdicionar_Ao_Grupo,
                bBegin_Group
            );
        }
        /// <summary>
        /// Cria um botão de comando na página do ribbon
        /// </summary>
        /// <param name="objPageGroup_Pai"> O grupo pai </param>
        /// <param name="sTitulo"> O título </param>
        /// <param name="sNome"> O nome </param>
        /// <param name="Imagem16"> A imagem em 16x16 pixel </param>
        /// <param name="Imagem32"> A imagem em 32x32 pixel </param>
        /// <param name="Tag"> The tag (null) </param>
        /// <param name="bAdicionar_Ao_Grupo"> Adicionar a grupo (true) </param>
        /// <param name="bBegin_Group"> Inicia um novo grupo (false) </param>
        /// <returns>
        /// O parâmetro.
        /// </returns>
        public static BarButtonItem CALTARIX_Criar_Botao(this RibbonPageGroup objPageGroup_Pai,
                                                    string sTitulo,
                                                    string sNome,
                                                    Image Imagem16,
                                                    Image Imagem32,
                                                    object Tag = null,
                                                    bool bAdicionar_Ao_Grupo = true,
                                                    bool bBegin_Group = false)
        {
            // Bitmap overload: it passes a null SVG, so only the bitmaps are applied. Either
            // bitmap may be null, and that slot is then left empty.
            return _CALTARIX_Criar_Botao(objPageGroup_Pai,
                                    sTitulo,
                                    sNome,
                                    Imagem16,
                                    Imagem32,
                                    null,
                                    Tag,
                                    bAdicionar_Ao_Grupo,
                                    bBegin_Group);
        }

        /// <summary>
        /// Cria um botão de comando na página do ribbon
        /// </summary>
        /// <param name="objPageGroup_Pai"> O grupo pai </param>
        /// <param name="sTitulo"> O título </param>
        /// <param name="sNome"> O nome </param>
        /// <param name="svgImage"> imagem </param>
        /// <param name="Tag"> The tag (null) </param>
        /// <param name="bAdicionar_Ao_Grupo"> Adicionar a grupo (true) </param>
        /// <param name="bBegin_Group"> Inicia um novo grupo (false) </param>
        /// <returns>
        /// O parâmetro.
        /// </returns>
        public static BarButtonItem CALTARIX_Criar_Botao(this RibbonPageGroup objPageGroup_Pai,
                                                    string sTitulo,
                                                    string sNome,
                                                    SvgImage svgImage,
                                                    object Tag = null,
                                                    bool bAdicionar_Ao_Grupo = true,
                                                    bool bBegin_Group = false)
        {
            // SVG overload: both bitmaps are passed as null, so only the vector image is set.
            return _CALTARIX_Criar_Botao(objPageGroup_Pai,
                                    sTitulo,
                                    sNome,
                                    null,
                                    null,
                                    svgImage,
                                    Tag,
                                    bAdicionar_Ao_Grupo,
                                    bBegin_Group);
        }

        /// <summary>
        /// Cria um botão de comando na página do ribbon.
        /// </summary>
        /// <param name="objPageGroup_Pai"> O object page group pai.</param>
        /// <param name="sTitulo"> O título.</param>
        /// <param name="sNome"> O nome.</param>
        /// <param name="Imagem16"> A imagem 16.</param>
        /// <param name="Imagem32"> A imagem 32.</param>
        /// <param name="svgImage"> imagem svg</param>
        /// <param name="Tag"> A tag (opcional).</param>
        /// <param name="bAdicionar_Ao_Grupo"> O bool adicionar ao grupo (opcional).</param>
        /// <param name="bBegin_Group"> O bool begin group (opcional).</param>
        /// <returns> Um BarButtonItem.</returns>
        private static BarButtonItem _CALTARIX_Criar_Botao(this RibbonPageGroup objPageGroup_Pai,
                                                      string sTitulo,
                                                      string sNome,
                                                      Image Imagem16,
                                                      Image Imagem32,
                                                      SvgImage svgImage,
                                                      object Tag = null,
                                                      bool bAdicionar_Ao_Grupo = true,
                                                      bool bBegin_Group = false)
        {
            // The item is created through the ribbon's Items collection, so the ribbon owns it
            // whether or not it is linked into this group. CALTARIX_Limpar_Ribbon removes items
            // from that same collection. If the group's Ribbon is null, this line throws.
            BarButtonItem objBarButtonItem = objPageGroup_Pai.Ribbon.Items.CreateButton(sTitulo);

            objBarButtonItem.Name = sNome;
            // A null argument is skipped rather than assigned, so callers may pass any mix of
            // images.
            if (Imagem16 != null)
                objBarButtonItem.ImageOptions.Image = Imagem16;
            if (Imagem32 != null)
                objBarButtonItem.ImageOptions.LargeImage = Imagem32;
            if (svgImage != null)
                objBarButtonItem.ImageOptions.SvgImage = svgImage;

            // Tag is stored even when null, replacing nothing since the item is new.
            objBarButtonItem.Tag = Tag;

            // BeginGroup is set on the link, not the item, so the separator shows only in this
            // group. An unlinked button gets no separator, and the caller must place it itself,
            // for example as an entry of CALTARIX_Criar_BarSubItem.
            if (bAdicionar_Ao_Grupo)
                objPageGroup_Pai.ItemLinks.Add(objBarButtonItem).BeginGroup = bBegin_Group;

            return objBarButtonItem;
        }
        /// <summary>
        /// Cria um botão de comando na página do ribbon
        /// </summary>
        /// <param name="objPageGroup_Pai"> O grupo pai </param>
        /// <param name="sTitulo"> O título </param>
        /// <param name="sNome"> O nome </param>
        /// <param name="bChecked"> verdadeiro para indicar que o item está selecionado ou falso caso contrário </param>
        /// <param name="svgImage"> imagem Svg </param>
        /// <param name="Tag"> The tag (null) </param>
        /// <returns>
        /// O parâmetro.
        /// </returns>
        public static BarCheckItem CALTARIX_Criar_BarCheckItem(this RibbonPageGroup objPageGroup_Pai,
                                                          string sTitulo,
                                                          string sNome,
                                                          bool bChecked,
                                                          SvgImage svgImage,
                                                          object Tag = null)
        {
            // SVG variant of the check item: both bitmaps are passed as null.
            return _CALTARIX_Criar_BarCheckItem(objPageGroup_Pai,
                                           sTitulo,
                                           sNome,
                                           bChecked,
                                           null,
                                           null,
                                           svgImage,
                                           Tag);
        }

        /// <summary>
        /// Cria um botão de comando na página do ribbon
        /// </summary>
        /// <param name="objPageGroup_Pai"> O grupo pai </param>
        /// <param name="sTitulo"> O título </param>
        /// <param name="sNome"> O nome </param>
        /// <param name="bChecked"> verdadeiro para indicar que o item está selecionado ou falso caso contrário </param>
        /// <param name="Imagem16"> A imagem em 16x16 pixel </param>
        /// <param name="Imagem32"> A imagem em 32x32 pixel </param>
        /// <param name="Tag"> The tag (null) </param>
        /// <returns>
        /// O parâmetro.
        /// </returns>
        public static BarCheckItem CALTARIX_Criar_BarCheckItem(this RibbonPageGroup objPageGroup_Pai,
                                                          string sTitulo,
                                                          string sNome,
                                                          bool bChecked,
                                                          Image Imagem16,
                                                          Image Imagem32,
                                                          object Tag = null)
        {
            // Bitmap variant of the check item: the SVG is passed as null.
            return _CALTARIX_Criar_BarCheckItem(objPageGroup_Pai,
                                           sTitulo,
                                           sNome,
                                           bChecked,
                                           Imagem16,
                                           Imagem32,
                                           null,
                                           Tag);
        }

        /// <summary>
        /// criar bar verificação item.
        /// </summary>
        /// <param name="objPageGroup_Pai"> O(a) object page group pai.</param>
        /// <param name="sTitulo"> O(a) título.</param>
        /// <param name="sNome"> O(a) nome.</param>
        /// <param name="bChecked"> O bool checked.</param>
        /// <param name="Imagem16"> O(a) imagem 16.</param>
        /// <param name="Imagem32"> O(a) imagem 32.</param>
        /// <param name="svgImage"> O(a) imagem svg.</param>
        /// <param name="Tag"> Uma tag (null).</param>
        /// <returns> Um BarCheckItem.</returns>
        private static BarCheckItem _CALTARIX_Criar_BarCheckItem(this RibbonPageGroup objPageGroup_Pai,
                                                            string sTitulo,
                                                            string sNome,
                                                            bool bChecked,
                                                            Image Imagem16,
                                                            Image Imagem32,
                                                            SvgImage svgImage,
                                                            object Tag = null)
        {
            // The starting checked state comes from bChecked when the item is created. Like
            // buttons, the item is owned by the ribbon's Items collection.
            BarCheckItem objBarCheckItem = objPageGroup_Pai.Ribbon.Items.CreateCheckItem(sTitulo, bChecked);

            objBarCheckItem.Name = sNome;
            if (Imagem16 != null)
                objBarCheckItem.ImageOptions.Image = Imagem16;
            if (Imagem32 != null)
                objBarCheckItem.ImageOptions.LargeImage = Imagem32;
            if (svgImage != null)
                objBarCheckItem.ImageOptions.SvgImage = svgImage;

            objBarCheckItem.Tag = Tag;

            // Check items are always linked into the group. Unlike buttons, there is no option to
            // leave them out or to begin a new group.
            objPageGroup_Pai.ItemLinks.Add(objBarCheckItem);

            return objBarCheckItem;
        }

        /// <summary>
        /// Cria um submenu na página do ribbon
        /// </summary>
        /// <param name="objPageGroup_Pai"> O grupo pai </param>
        /// <param name="sTitulo"> O título </param>
        /// <param name="sNome"> O nome </param>
        /// <param name="svgImage"> imagem </param>
        /// <param name="Itens"> O(a) itens. </param>
        /// <returns>
        /// O parâmetro.
        /// </returns>
        public static BarSubItem CALTARIX_Criar_BarSubItem(this RibbonPageGroup objPageGroup_Pai,
                                                      string sTitulo,
                                                      string sNome,
                                                      SvgImage svgImage,
                                                      params BarItem[] Itens)
        {
            // SVG variant of the submenu: both bitmaps are passed as null.
            return _CALTARIX_Criar_BarSubItem(
                objPageGroup_Pai,
                sTitulo,
                sNome,
                null,
                null,
                svgImage,
                Itens);
        }

        /// <summary>
        /// Cria um submenu na página do ribbon
        /// </summary>
        /// <param name="objPageGroup_Pai"> O grupo pai </param>
        /// <param name="sTitulo"> O título </param>
        /// <param name="sNome"> O nome </param>
        /// <param name="Imagem16"> A imagem em 16x16 pixel </param>
        /// <param name="Imagem32"> A imagem em 32x32 pixel </param>
        /// <param name="Itens"> Os itens do submenu </param>
        /// <returns>
        /// O parâmetro.
        /// </returns>
        public static BarSubItem CALTARIX_Criar_BarSubItem(this RibbonPageGroup objPageGroup_Pai,
                                                      string sTitulo,
                                                      string sNome,
                                                      Image Imagem16,
                                                      Image Imagem32,
                                                      params BarItem[] Itens)
        {
            // Bitmap variant of the submenu: the SVG is passed as null.
            return _CALTARIX_Criar_BarSubItem(
                objPageGroup_Pai,
                sTitulo,
                sNome,
                Imagem16,
                Imagem32,
                null,
                Itens);
        }

        /// <summary>
        /// Cria um submenu na página do ribbon
        /// </summary>
        /// <param name="objPageGroup_Pai"> O grupo pai </param>
        /// <param name="sTitulo"> O título </param>
        /// <param name="sNome"> O nome </param>
        /// <param name="Imagem16"> A imagem em 16x16 pixel </param>
        /// <param name="Imagem32"> A imagem em 32x32 pixel </param>
        /// <param name="svgImage"> imagem </param>
        /// <param name="Itens"> Os itens do submenu </param>
        /// <returns>
        /// O parâmetro.
        /// </returns>
        private static BarSubItem _CALTARIX_Criar_BarSubItem(this RibbonPageGroup objPageGroup_Pai,
                                                        string sTitulo,
                                                        string sNome,
                                                        Image Imagem16,
                                                        Image Imagem32,
                                                        SvgImage svgImage,
                                                        params BarItem[] Itens)
        {
            // The items passed in become the menu's entries, in the order given. An empty array
            // gives a menu with no entries. Buttons created with bAdicionar_Ao_Grupo false suit
            // this, since they are not also shown directly in the group.
            BarSubItem objBarSubItem = objPageGroup_Pai.Ribbon.Items.CreateMenu(sTitulo, Itens);

            objBarSubItem.Name = sNome;
            if (Imagem16 != null)
                objBarSubItem.ImageOptions.Image = Imagem16;
            if (Imagem32 != null)
                objBarSubItem.ImageOptions.LargeImage = Imagem32;
            if (svgImage != null)
                objBarSubItem.ImageOptions.SvgImage = svgImage;

            // Submenus are always linked into the group, with no separator option.
            objPageGroup_Pai.ItemLinks.Add(objBarSubItem);

            return objBarSubItem;
        }
    }
}
