/*
 * Extension methods that add named ribbon pages, find bar items by exact or prefix name, create
 * missing 16 and 32 pixel image collections, and add a favourite toggle tied to a menu record. The
 * favourite path opens a connection and loads the menu entry for the hosting form. It then creates
 * a group on the first page whose check item carries the menu ID in Tag. Each later toggle opens
 * its own connection to write the add or remove for the logged-in user.
 */
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using static CALTARIX.Winforms.Util;
using System.Windows.Forms;
using System;
using System.Linq;
using static CALTARIX.Resources.Idiomas.Compartilhado;
using BriveVan.Global;
using BriveVan.Objetos;

namespace BriveVan.Componentes.Extensoes
{
    public static class ExtRibbonControl
    {
        /// <summary>
        /// The page is appended after any existing pages; sTitulo becomes its visible caption and
        /// sNome its Name.
        /// </summary>
        public static RibbonPage CALTARIX_Criar_Pagina(this RibbonControl objRibbonControl_Pai, string sTitulo, string sNome)
        {
            RibbonPage ribbonPage = new RibbonPage(sTitulo);
            ribbonPage.Name = sNome;

            objRibbonControl_Pai.Pages.Add(ribbonPage);

            return ribbonPage;
        }

        /// <summary>
        /// Takes the first entry of Items, in collection order, whose Name equals sNome or, with
        /// Busca_Parcial, starts with it. The cast runs after the match, so if that first match is
        /// not a BarButtonItem the result is null even when a later button would fit.
        /// </summary>
        public static BarButtonItem CALTARIX_FindBarButtonItemByName(
            this RibbonControl objRibbonControl,
            string sNome,
            bool Busca_Parcial = false)
        {
            BarButtonItem Retorn = null;

            try
            {
                if (Busca_Parcial)
                    Retorn = objRibbonControl.Items.FirstOrDefault(x => x.Name.StartsWith(sNome)) as BarButtonItem;
                else
                    Retorn = objRibbonControl.Items.FirstOrDefault(x => x.Name == sNome) as BarButtonItem;
            }
            catch
            {
                // Any exception is reported as not found, such as StartsWith on an item whose Name
                // is null or on a null sNome.
                Retorn = null;
            }
            return Retorn;
        }

        public static BarButtonItem CALTARIX_FindBarButtonItemByName(
            this RibbonControl objRibbonControl,
            string sNome_Pai,
            string sNome_Filho,
            bool Busca_Parcial = false)
        {
            // The parent is matched by exact name only; Busca_Parcial applies only to the child
            // lookup run on that parent item.
            BarButtonItem Itm = objRibbonControl.Items.FirstOrDefault(x => x.Name == sNome_Pai) as BarButtonItem;

            return Itm.CALTARIX_FindBarButtonItemByName(sNome_Filho, Busca_Parcial);
        }
        public static BarSubItem CALTARIX_FindBarSubItemByName(
            this RibbonControl objRibbonControl,
            string sNome,
            bool Busca_Parcial = false)
        {
            BarSubItem Retorn = null;

            try
            {
                if (Busca_Parcial)
                    Retorn = objRibbonControl.Items.FirstOrDefault(x => x.Name.StartsWith(sNome)) as BarSubItem;
                else
                    Retorn = objRibbonControl.Items.FirstOrDefault(x => x.Name == sNome) as BarSubItem;
            }
            catch
            {
                Retorn = null;
            }
            return Retorn;
        }

        /// <summary>
        /// Adds a favourite toggle to the first ribbon page, but only when a menu entry exists for
        /// this form's name and namespace with the "BriveVan." prefix removed. If the connection
        /// cannot be opened, the method returns with no button added.
        /// </summary>
        public static void CALTARIX_Criar_Botao_Favorito(this RibbonControl objRibbonControl)
        {
            // For a form in BriveVan.Cadastros.Clientes this yields Cadastros.Clientes, which is
            // matched together with the form's Name.
            string sNome_NameSpace = objRibbonControl.FindForm().GetType().Namespace.Replace("BriveVan.", string.Empty);

            CALTARIX.ConexaoSqlClient objConexao;

            try
            {
                objConexao = new CALTARIX.ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
            }
            catch
            {
                return;
            }

            clsMenu objMenu = new clsMenu(GlobalUtil.Sessao.Sessao_Atual, objConexao);

            if (objMenu.Carregar_Por_Nome_Pagina(objRibbonControl.FindForm().Name, sNome_NameSpace))
            {
                // The check item below is created with icon indexes, so the image collections must
                // exist first.
                objRibbonControl.CALTARIX_Criar_Repositorio_Imagens();

                RibbonPageGroup grupoFavoritos = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Grupo
                (
                    objRibbonControl.Pages[0],
                    string.Empty,
                    "ribbonPageGroup_Favoritos"
                );

                BarCheckItem objBarCheckItem_Favoritos = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_BarCheckItem
                (
                    grupoFavoritos,
                    RES_LBL_00001,
                    "barCheckItem_Favorito",
                    false,
                    eIcones_ImageIndex_16_32.ICONE_ESTRELA_VAZIA,
                    eIcones_ImageIndex_16_32.ICONE_ESTRELA_VAZIA,
                    null
                );

                objBarCheckItem_Favoritos.Tag = objMenu.ID;
                // Checked is set before the CheckedChanged handler is attached, so loading the
                // stored state does not trigger an add or remove write.
                objBarCheckItem_Favoritos.Checked = objMenu.Eh_Favorito(GlobalUtil.Logon.Usuario_Logado);
                if (objBarCheckItem_Favoritos.Checked)
                    objBarCheckItem_Favoritos.Caption = RES_LBL_00002;
                else
                    objBarCheckItem_Favoritos.Caption = RES_LBL_00001;

                // Opens a fresh connection on each toggle because objConexao is closed when this
                // method ends. If opening fails, the handler returns without writing or changing
                // the caption.
                objBarCheckItem_Favoritos.CheckedChanged += (sender, e) =>
                {
                    CALTARIX.ConexaoSqlClient objConexao_Favorito;

                    try
                    {
                        objConexao_Favorito = new CALTARIX.ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    }
                    catch
                    {
                        return;
                    }

                    clsMenu objMenu_Favorito = new clsMenu(GlobalUtil.Sessao.Sessao_Atual, objConexao_Favorito)
                    {
                        ID = Guid.Parse(objBarCheckItem_Favoritos.Tag.ToString())
                    };

                    if (objBarCheckItem_Favoritos.Checked)
                    {
                        objMenu_Favorito.Adicionar_Favorito(GlobalUtil.Logon.Usuario_Logado);
                        objBarCheckItem_Favoritos.Caption = RES_LBL_00002;
                    }
                    else
                    {
                        objMenu_Favorito.Remover_Favorito(GlobalUtil.Logon.Usuario_Logado);
                        objBarCheckItem_Favoritos.Caption = RES_LBL_00001;
                    }
                };
            }

            // Reached whether or not a menu entry was found, so the lookup connection is closed on
            // both paths.
            objConexao.Fechar();
        }

        public static void CALTARIX_Criar_Repositorio_Imagens(this RibbonControl objRibbonControl)
        {
            // Only missing collections are created, so images already assigned are kept and
            // repeated calls change nothing.
            if (objRibbonControl.Images == null)
                objRibbonControl.Images = CALTARIX.Winforms.Util.Criar_ImageCollection_16();

            if (objRibbonControl.LargeImages == null)
                objRibbonControl.LargeImages = CALTARIX.Winforms.Util.Criar_ImageCollection_32();
        }
        private static void CALTARIX_Limpar_Ribbon
        (
            this RibbonControl objRibbonControl,
               RibbonPage ribbonPage,
               string sApenas_Com_TAG_Especifica = ""
        )
        {
            ribbonPage.CALTARIX_Limpar_Ribbon(sApenas_Com_TAG_Especifica);
        }
    }
}
