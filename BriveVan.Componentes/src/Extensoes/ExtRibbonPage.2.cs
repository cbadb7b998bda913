using CALTARIX.Extensions;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using System;
using System.Collections.Generic;

namespace BriveVan.Componentes.Extensoes
{
    /// <summary>
    /// Extensão para a classe RibbonPage.
    /// Esta classe estende funcionalidades da classe RibbonPage, fornecendo métodos
    /// para facilitar a criação de grupos de páginas no Ribbon da interface do usuário.
    /// </summary>
    /// <remarks>
    /// A classe ExtRibbonPage utiliza o conceito de métodos de extensão do C#, 
    /// permitindo que novos métodos sejam adicionados à classe RibbonPage sem necessidade
    /// de herança ou modificação direta da classe original.
    /// </remarks>
    public static class ExtRibbonPage
    {
        /// <summary>
        /// Cria um novo grupo de páginas no Ribbon da interface do usuário.
        /// </summary>
        /// <param name="objRibbonPage_Pai">
        /// A página do Ribbon onde o grupo será criado.
        /// Este parâmetro representa a página do Ribbon que conterá o novo grupo.
        /// O tipo <see cref="RibbonPage"/> é a classe base para representar uma página no Ribbon.
        /// </param>
        /// <param name="sTitulo">
        /// O título do grupo de páginas a ser criado.
        /// Este título será exibido na interface do usuário para identificar o grupo.
        /// </param>
        /// <param name="sNome">
        /// O nome interno do grupo de páginas.
        /// Este nome é utilizado internamente para identificar o grupo e pode ser utilizado
        /// para referências futuras a este grupo.
        /// </param>
        /// <returns>
        /// Retorna um objeto <see cref="RibbonPageGroup"/> que representa o grupo de páginas criado.
        /// Este objeto pode ser utilizado para adicionar itens ao grupo, como botões ou outros controles.
        /// </returns>
        /// 
        /// <remarks>
        /// O método cria um novo grupo de páginas no Ribbon e o adiciona à página especificada.
        /// A opção <c>AllowTextClipping</c> é definida como falsa para garantir que o texto do grupo
        /// não seja cortado quando exibido.
        /// Após a criação, o grupo pode ser utilizado para adicionar itens de interface, como botões
        /// e outros componentes, ao grupo criado.
        /// </remarks>
        public static RibbonPageGroup CALTARIX_Criar_Grupo(this RibbonPage objRibbonPage_Pai, string sTitulo, string sNome)
        {
            // Cria um novo grupo do Ribbon com o título especificado
            RibbonPageGroup Grupo = new RibbonPageGroup(sTitulo);

            // Define o nome interno do grupo
            Grupo.Name = sNome;

            // Desabilita o corte de texto no grupo
            // Garante que o texto do grupo será exibido completamente
            Grupo.AllowTextClipping = false;

            // Adiciona o grupo à página do Ribbon fornecida
            objRibbonPage_Pai.Groups.Add(Grupo);

            // Retorna o grupo criado para uso posterior
            return Grupo;
        }

        /// <summary>
        /// Remove todas as linhas de itens do Ribbon (BarItemLinks) e os grupos (RibbonPageGroup)
        /// de uma RibbonPage específica, opcionalmente filtrando por uma TAG de grupo.
        /// </summary>
        /// <param name="ribbonPage">
        /// A RibbonPage que terá os itens e os grupos removidos.
        /// Este parâmetro representa a página do Ribbon que contém os grupos e itens a serem removidos.
        /// </param>
        /// <param name="sApenas_Com_TAG_Especifica">
        /// (Opcional) TAG que identifica os grupos que serão removidos.
        /// Se informada, apenas os grupos com esta TAG serão removidos.
        /// Caso contrário, todos os grupos serão considerados para remoção.
        /// </param>
        /// <remarks>
        /// O método realiza a remoção física dos itens (BarItems) e grupos (RibbonPageGroups)
        /// da RibbonPage fornecida, utilizando a lógica de comparação de TAG se indicado.
        /// Após a execução, a página Ribbon será modificada e não conterá mais os grupos e itens removidos.
        /// </remarks>
        public static void CALTARIX_Limpar_Ribbon(this RibbonPage ribbonPage, string sApenas_Com_TAG_Especifica = "")
        {
            // Obtém a coleção de grupos (RibbonPageGroups) da página do Ribbon
            RibbonPageGroupCollection groups = ribbonPage.Groups;

            // Lista temporária para armazenar os grupos que têm o ItemLink para posterior remoção
            List<RibbonPageGroup> grupos_Para_Exclusao = new List<RibbonPageGroup>();

            // Itera sobre todos os grupos dentro da página Ribbon
            foreach (RibbonPageGroup grupo in groups)
            {
                // An empty or whitespace filter marks every group for removal. A non-empty filter
                // marks only groups whose Tag text matches it.
                bool bEncontrado = false;

                //Caso essa TAG nâo seja informada, logo todos os BarSubItemLink serão removidos do Ribbon
                if (sApenas_Com_TAG_Especifica.IsNullOrWhiteSpace()) bEncontrado = true;
                else
                {
                    //Verifica se a TAG do Grupo Ribbon preenchida é igual a TAG informada
                    if (grupo.Tag != null)
                    {
                        // The comparison ignores case because both sides are upper-cased. The Tag
                        // is compared through ToString(), so a non-string Tag matches on its text
                        // form. A group with a null Tag never matches a non-empty filter.
                        if (grupo.Tag.ToString().ToUpper() == sApenas_Com_TAG_Especifica.ToUpper())
                        {
                            bEncontrado = true;
                        }
                    }
                }

                //Se os itens de exclusão foram relacionados através da TAG o realiza a deleção dos BarSubItemLink pertencentes os seu grupo atual
                if (bEncontrado)
                {
                    // Obtém a coleção de ItemLinks dentro do grupo atual
                    RibbonPageGroupItemLinkCollection itemLinks = grupo.ItemLinks;

                    // Se o grupo atual contém itens (ItemLinks) operamos sua remoção
                    if (itemLinks.Count > 0)
                    {
                        // Each pass takes the current last link and removes its BarItem from the
                        // Ribbon's item collection. The loop counts on that removal also dropping
                        // the link from this group, so that ItemLinks.Count falls on every pass
                        // until it reaches zero.
                        do
                        {
                            // Obtém o BarItem a ser removido e o remove
                            BarItem item = itemLinks[itemLinks.Count - 1].Item;
                            // Removing the item from Ribbon.Items takes the BarItem out of the
                            // whole Ribbon. Links to the same item in groups that do not match the
                            // filter go with it.
                            ribbonPage.Ribbon.Items.Remove(item);
                        }
                        while (itemLinks.Count > 0);
                    }


                    // Adiciona o grupo à lista para remoção
                    grupos_Para_Exclusao.Add(grupo);
                }


            }

            // Remove os grupos vazios, ou seja, grupos que foram adicionados à lista de grupos a serem removidos
            foreach (RibbonPageGroup grupo in grupos_Para_Exclusao)
            {
                // Groups are removed only after the enumeration ends, so ribbonPage.Groups is not
                // changed while the foreach over it is still running. A group is removed even if
                // it had no items.
                ribbonPage.Groups.Remove(grupo);
            }
        }
    }
}
