using CALTARIX.Extensions;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using System.Collections.Generic;

namespace BriveVan.Componentes.Extensoes
{
    /// <summary>
    /// Ext ribbon page.
    /// </summary>
    public static class ExtRibbonPage
    {
        /// <summary>
        /// Cria um grupo na página do ribbon
        /// </summary>
        /// <param name="objRibbonPage_Pai"> A página pai </param>
        /// <param name="sTitulo"> O título do grupo </param>
        /// <param name="sNome"> O nome do grupo </param>
        /// <returns> O grupo criado </returns>
        public static RibbonPageGroup CALTARIX_Criar_Grupo(this RibbonPage objRibbonPage_Pai, string sTitulo, string sNome)
        {
            // The new group is added at the end of the page's groups and returned, so callers can
            // add buttons to it.
            RibbonPageGroup RibbonPageGroup_Criar = new RibbonPageGroup(sTitulo);
            RibbonPageGroup_Criar.Name = sNome;
            // Turned off so the group caption is shown in full instead of being cut to the group's
            // width.
            RibbonPageGroup_Criar.AllowTextClipping = false;
            objRibbonPage_Pai.Groups.Add(RibbonPageGroup_Criar);
            return RibbonPageGroup_Criar;
        }

        /// <summary>
        /// Limpa os grupos caso tenha alguma tag referente a tarefa
        /// </summary>
        /// <param name="ribbonPage">A página do ribbon</param>
        /// <param name="sApenas_Com_TAG_Especifica">Buscar apenas com essa TAG (se informado)</param>
        public static void CALTARIX_Limpar_Ribbon(this RibbonPage ribbonPage, string sApenas_Com_TAG_Especifica = "")
        {
            RibbonPageGroupCollection objRibbonPageGroupCollection = ribbonPage.Groups;
            List<RibbonPageGroup> lstGrupos_Remover = new List<RibbonPageGroup>();
            // Groups to delete are gathered first and removed after this loop, because removing
            // from Groups while enumerating it would break the enumeration.
            foreach (RibbonPageGroup objRibbonPageGroup in objRibbonPageGroupCollection)
            {
                bool bApaga = false;
                // An empty or blank filter clears every group on the page. Otherwise only groups
                // whose Tag text equals the filter, ignoring case, are cleared. Groups with a null
                // Tag are kept whenever a filter is given.
                if (sApenas_Com_TAG_Especifica.IsNullOrWhiteSpace())
                {
                    bApaga = true;
                }
                else
                {
                    if (objRibbonPageGroup.Tag != null && objRibbonPageGroup.Tag.ToString().ToUpper() == sApenas_Com_TAG_Especifica.ToUpper())
                        bApaga = true;
                }

                if (bApaga)
                {
                    RibbonPageGroupItemLinkCollection objRibbonPageGroupItemLinkCollection = objRibbonPageGroup.ItemLinks;
                    if (objRibbonPageGroupItemLinkCollection.Count > 0)
                    {
                        // Each pass removes the last link's item from the ribbon's item
                        // collection. The loop ends only because that removal also drops the
                        // item's link from this group. The items are removed from the whole
                        // ribbon, not just unlinked.
                        do
                        {
                            BarItem itemRibbon = objRibbonPageGroupItemLinkCollection[objRibbonPageGroupItemLinkCollection.Count - 1].Item;
                            ribbonPage.Ribbon.Items.Remove(itemRibbon);
                        } while (objRibbonPageGroupItemLinkCollection.Count > 0);
                        lstGrupos_Remover.Add(objRibbonPageGroup);
                    }
                    else
                    {
                        lstGrupos_Remover.Add(objRibbonPageGroup);
                    }
                }
            }

            foreach (RibbonPageGroup objRibbonPageGroup in lstGrupos_Remover)
            {
                ribbonPage.Groups.Remove(objRibbonPageGroup);
            }
        }
    }
}
