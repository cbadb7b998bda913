/*
 * Extension methods that build and query ribbon content for forms. They create pages, find bar
 * items by name, and add a favourites toggle backed by the menu table. They also add a "Funções
 * Grid" dropdown wired to a grid options object, and make sure the image collections exist. The
 * favourites button and the grid group are placed on Pages[0], so the ribbon needs at least one
 * page before they are called. The favourites code opens one connection for the initial lookup and
 * a fresh one for each toggle, closing each when done.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.Utils.Svg;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace BriveVan.Componentes.Extensoes
{
    public static class ExtRibbonControl
    {
        /// <summary>
        /// The page is appended at the end of Pages and returned so the caller can add groups to
        /// it.
        /// </summary>
        public static RibbonPage CALTARIX_Criar_Pagina(this RibbonControl objRibbonControl_Pai, string sTitulo, string sNome)
        {
            RibbonPage objNewRibbonControl = new RibbonPage(sTitulo);
            objNewRibbonControl.Name = sNome;

            objRibbonControl_Pai.Pages.Add(objNewRibbonControl);

            return objNewRibbonControl;
        }        

        public static BarButtonItem CALTARIX_FindBarButtonItemByName(this RibbonControl objRibbonControl, string sNome, bool Busca_Parcial = false)
        {            
            try
            {
                // The exact search compares Name with ==, and the partial search is a
                // case-sensitive prefix test. The first matching item in Items order wins. If that
                // item is not a BarButtonItem, the as cast yields null even if a later item would
                // fit. Any exception, such as a null Name in the prefix test, also yields null.
                if (Busca_Parcial == false)
                {
                    return objRibbonControl.Items.FirstOrDefault(x => x.Name == sNome) as BarButtonItem;
                }
                else
                {
                    return objRibbonControl.Items.FirstOrDefault(x => x.Name.StartsWith(sNome)) as BarButtonItem;
                }
            }
            catch
            {
                return null;
            }
        }

        public static BarButtonItem CALTARIX_FindBarButtonItemByName(this RibbonControl objRibbonControl, string sNome_Pai, string sNome_Filho, bool Busca_Parcial = false)
        {            
            // The parent is always matched by exact name, whatever Busca_Parcial is. The child
            // name and Busca_Parcial go to the CALTARIX_FindBarButtonItemByName extension on that
            // item, and this overload has no try/catch of its own.
            return (objRibbonControl.Items.FirstOrDefault(x => x.Name == sNome_Pai) as BarButtonItem).CALTARIX_FindBarButtonItemByName(sNome_Filho, Busca_Parcial);
        }

        /// <summary>
        /// Same matching rules as the BarButtonItem search, but a first match that is not a
        /// BarSubItem gives null.
        /// </summary>
        public static BarSubItem CALTARIX_FindBarSubItemByName(this RibbonControl objRibbonControl, string sNome, bool Busca_Parcial = false)
        {            
            try
            {
                if (Busca_Parcial == false)
                {
                    return objRibbonControl.Items.FirstOrDefault(x => x.Name == sNome) as BarSubItem;
                }
                else
                {
                    return objRibbonControl.Items.FirstOrDefault(x => x.Name.StartsWith(sNome)) as BarSubItem;
                }
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Adds the favourites toggle only when the form is registered in the menu, matched by form
        /// name and by namespace without "BriveVan.". If the connection cannot be opened, nothing
        /// is added.
        /// </summary>
        public static void CALTARIX_Criar_Botao_Favorito(this RibbonControl objRibbonControl)
        {
            //Ajusta para pegar o NAMEPAGE corretamente
            String sNamePage = objRibbonControl.FindForm().GetType().Namespace;
            // Example: "BriveVan.Cadastros" becomes "Cadastros". Replace removes every occurrence,
            // not only the leading one.
            sNamePage = sNamePage.Replace("BriveVan.", String.Empty);

            //Verifica se a página está no Menu do sistema
            CALTARIX.ConexaoSqlClient objConexao;
            try
            {
                objConexao = new CALTARIX.ConexaoSqlClient(Global.GlobalUtil.Logon.String_Conexao);
            }
            catch
            {
                return;
            }

            // The lookup uses the form's Name and the trimmed namespace. When it returns false, no
            // group or button is created, and the connection is still closed at the end.
            Objetos.clsMenu objMenu = new Objetos.clsMenu(Global.GlobalUtil.Sessao.Sessao_Atual, objConexao);
            if (objMenu.Carregar_Por_Nome_Pagina(objRibbonControl.FindForm().Name, sNamePage) == true)
            {
                // The image collections must exist before the check item below refers to icons by
                // index.
                objRibbonControl.CALTARIX_Criar_Repositorio_Imagens();
                
                //Cria Grupo
                RibbonPageGroup objRibbonPageGroup_Favoritos = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Grupo(objRibbonControl.Pages[0], String.Empty, "ribbonPageGroup_Favoritos");

                //Botão
                BarCheckItem objBarCheckItem_Favoritos = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_BarCheckItem(objRibbonPageGroup_Favoritos, CALTARIX.Resources.Idiomas.Compartilhado.RES_LBL_00001, "barCheckItem_Favorito", false, CALTARIX.Winforms.Util.eIcones_ImageIndex_16_32.Favorito_1, CALTARIX.Winforms.Util.eIcones_ImageIndex_16_32.Favorito_1, null);
                // The handler reads this back through ToString and Guid.Parse, so the ID's text
                // must parse as a Guid.
                objBarCheckItem_Favoritos.Tag = objMenu.ID;
                // Checked is set before the CheckedChanged handler is attached, so showing the
                // stored state does not write a favourite back.
                objBarCheckItem_Favoritos.Checked = objMenu.Eh_Favorito(Global.GlobalUtil.Logon.Usuario_Logado);
                // RES_LBL_00002 is shown when checked and RES_LBL_00001 otherwise. The toggle
                // handler keeps the same rule.
                if (objBarCheckItem_Favoritos.Checked == true)
                {
                    objBarCheckItem_Favoritos.Caption = CALTARIX.Resources.Idiomas.Compartilhado.RES_LBL_00002;
                }
                else
                {
                    objBarCheckItem_Favoritos.Caption = CALTARIX.Resources.Idiomas.Compartilhado.RES_LBL_00001;
                }

                // Each toggle opens its own connection, because the outer one is closed when this
                // method ends. If it cannot be created, the check state stays changed, but nothing
                // is saved and the caption is not updated.
                objBarCheckItem_Favoritos.CheckedChanged += (sender, e) =>
                {
                    CALTARIX.ConexaoSqlClient objConexao_Favorito;
                    try
                    {
                        objConexao_Favorito = new CALTARIX.ConexaoSqlClient(Global.GlobalUtil.Logon.String_Conexao);
                    }
                    catch
                    {
                        return;
                    }

                    Objetos.clsMenu objMenu_Favorito = new Objetos.clsMenu(Global.GlobalUtil.Sessao.Sessao_Atual, objConexao_Favorito);
                    objMenu_Favorito.ID = Guid.Parse(objBarCheckItem_Favoritos.Tag.ToString());
                    if (objBarCheckItem_Favoritos.Checked == true)
                    {
                        objMenu_Favorito.Adicionar_Favorito(Global.GlobalUtil.Logon.Usuario_Logado);

                        objBarCheckItem_Favoritos.Caption = CALTARIX.Resources.Idiomas.Compartilhado.RES_LBL_00002;
                    }
                    else
                    {
                        objMenu_Favorito.Remover_Favorito(Global.GlobalUtil.Logon.Usuario_Logado);

                        objBarCheckItem_Favoritos.Caption = CALTARIX.Resources.Idiomas.Compartilhado.RES_LBL_00001;
                    }

                    // Reached only if adding or removing the favourite did not throw.
                    objConexao_Favorito.Fechar();
                };
            }

            // Closed whether or not the form was found in the menu. It is not reached if building
            // or loading the menu object throws.
            objConexao.Fechar();
        }

        public static CALTARIXOpcoesGridView CALTARIX_Adicionar_Funcoes_Grid(this RibbonControl objRibbonControl, GridView objGridView, Guid objLayout_ID, Boolean bExpandir_Recolher = false)
        {
            // The options object is bound to the view, and layouts are loaded for the given layout
            // ID and the logged-in user. It is returned so the caller can keep using it.
            CALTARIXOpcoesGridView objOpcoesGrid = new CALTARIXOpcoesGridView();
            objOpcoesGrid.CALTARIX_GridView_Controlado = objGridView;
            objOpcoesGrid.CALTARIX_Carregar_Layouts(objLayout_ID, Global.GlobalUtil.Logon.Usuario_Logado);
            // Ties the options object's lifetime to the ribbon.
            objRibbonControl.Disposed += (s, e) => objOpcoesGrid.Dispose();
            
            //Popup Menu
            PopupMenu objPopupMenu_Funcoes_Grid = new PopupMenu();
            objPopupMenu_Funcoes_Grid.Ribbon = objRibbonControl;

            // Helper that creates a button on the ribbon's bar manager and runs the given action
            // when clicked.
            Func<String, Action, BarButtonItem> CriarBtn = (sTexto, acao) =>
            {
                var btn = new BarButtonItem(objRibbonControl.Manager, sTexto);
                btn.ItemClick += (s, e) => acao();
                return btn;
            };

            objPopupMenu_Funcoes_Grid.ItemLinks.Add(CriarBtn("Colunas", () => objOpcoesGrid.CALTARIX_Exibir_Colunas()));
            objPopupMenu_Funcoes_Grid.ItemLinks.Add(CriarBtn("Layouts", () => objOpcoesGrid.CALTARIX_Gerenciar_Layouts()));

            BarSubItem objBarSubItem_Exportar = new BarSubItem(objRibbonControl.Manager, "Exportar");
            // Adds one export entry per enum value, captioned with the member's name.
            foreach (CALTARIXOpcoesGridView.eFormato_Exportacao eFormato_Exportacao in Enum.GetValues(typeof(CALTARIXOpcoesGridView.eFormato_Exportacao)))
            {
                // Each closure captures its own copy, so each button exports its own format.
                var eEste = eFormato_Exportacao;

                objBarSubItem_Exportar.ItemLinks.Add(CriarBtn(eEste.ToString(), () => objOpcoesGrid.CALTARIX_Exportar(eEste)));
            }
            // The true argument starts a new group, drawing a separator before the export submenu.
            objPopupMenu_Funcoes_Grid.ItemLinks.Add(objBarSubItem_Exportar, true);

            objPopupMenu_Funcoes_Grid.ItemLinks.Add(CriarBtn("Imprimir", () => objOpcoesGrid.CALTARIX_Imprimir()));
            if (bExpandir_Recolher == true)
            {
                // Also starts a group, so Expandir and Recolher sit below a separator.
                objPopupMenu_Funcoes_Grid.ItemLinks.Add(CriarBtn("Expandir", () => objOpcoesGrid.CALTARIX_Expandir()), true);
                objPopupMenu_Funcoes_Grid.ItemLinks.Add(CriarBtn("Recolher", () => objOpcoesGrid.CALTARIX_Recolher()));
            }

            //Barra Funções Grid
            BarButtonItem objBarButtonItem_Funcoes_Grid = new BarButtonItem(objRibbonControl.Manager, "Funções Grid");
            objBarButtonItem_Funcoes_Grid.Name = "barButtonItem_Funcoes_Grid";
            objBarButtonItem_Funcoes_Grid.ButtonStyle = BarButtonStyle.DropDown;
            // Makes a click anywhere on the button open the popup, not only the arrow.
            objBarButtonItem_Funcoes_Grid.ActAsDropDown = true;
            objBarButtonItem_Funcoes_Grid.DropDownControl = objPopupMenu_Funcoes_Grid;

            // The group has no caption. Each call adds another group and button with the same
            // names to Pages[0].
            RibbonPageGroup objRibbonPageGroup_Funcoes_Grid = new RibbonPageGroup();
            objRibbonPageGroup_Funcoes_Grid.Name = "ribbonPageGroup_Funcoes_Grid";
            objRibbonPageGroup_Funcoes_Grid.ItemLinks.Add(objBarButtonItem_Funcoes_Grid);

            //Adiciona a barra a página
            objRibbonControl.Pages[0].Groups.Add(objRibbonPageGroup_Funcoes_Grid);

            return objOpcoesGrid;
        }

        public static void CALTARIX_Criar_Repositorio_Imagens(this RibbonControl objRibbonControl)
        {
            // Only missing collections are created; existing ones are kept, and the small and
            // large sets are checked independently.
            if (objRibbonControl.Images == null)
            {
                objRibbonControl.Images = CALTARIX.Winforms.Util.Criar_ImageCollection_16();
            }

            if (objRibbonControl.LargeImages == null)
            {
                objRibbonControl.LargeImages = CALTARIX.Winforms.Util.Criar_ImageCollection_32();
            }
        }

        /// <summary>
        /// Forwards to the RibbonPage extension; the ribbon argument itself is not used.
        /// </summary>
        private static void CALTARIX_Limpar_Ribbon(this RibbonControl objRibbonControl, RibbonPage ribbonPage, String sApenas_Com_TAG_Especifica = "")
        {
            ribbonPage.CALTARIX_Limpar_Ribbon(sApenas_Com_TAG_Especifica);
        }
    }
}
