/*
 * Nested type holding one menu entry's text, namespace, form, identifier and image index, with
 * child entries that make the menu a tree.
 */
using DevExpress.XtraBars.Ribbon;

namespace BriveVan {
    public partial class mdiPrincipal : RibbonForm {
        private sealed class Opcao_Menu {
            public string Descricao;
            public string Namespace;
            public string Form;
            public string Menu_ID;
            public int Imagem;
            /// <summary>
            /// Readonly and created with each entry, so it is never null; children are added to it
            /// rather than replacing it.
            /// </summary>
            public readonly System.Collections.Generic.List<Opcao_Menu> Filhos = new System.Collections.Generic.List<Opcao_Menu>();
        }
    }
}
