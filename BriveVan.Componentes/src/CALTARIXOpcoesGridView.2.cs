/*
 * Holds the event data for a grid options button click and a serializable saved grid layout. The
 * click data carries which button was pressed and a settable Cancelar flag for handlers. The
 * layout's display text depends on whether the current session user owns it.
 */
using System;

using BriveVan.Global;

using BriveVan.Componentes.Idiomas;


namespace BriveVan.Componentes
{

    public class CALTARIXOpcoesGridView_Clique_BotaoEventArgs : EventArgs {
        public eBotao Botao_Clicado { get; private set; }
        public bool Cancelar { get; set; } = false;

        public CALTARIXOpcoesGridView_Clique_BotaoEventArgs(eBotao Botao) {
            this.Botao_Clicado = Botao;
        }

        public enum eBotao {
            Imprimir,
            Colunas,
            Recolher,
            Expandir,
            Marcar,
            Desmarcar,
            Exportar_CSV,
            Exportar_PDF,
            Exportar_HTML,
            Exportar_MHT,
            Exportar_PNG,
            Exportar_RTF,
            Exportar_TXT,
            Exportar_XLSX,
            Editar
        }
    }

    [Serializable]
    public class CALTARIXOpcoesGridView_Layout {
        public String Conteudo { get; set; } = String.Empty;
        public bool Layout_Publico { get; set; } = false;
        public String ID { get; set; } = String.Empty;
        public String Nome { get; set; } = String.Empty;
        public bool Layout_Padrao { get; set; } = false;
        public String Dono_Cuse_Fkey { get; set; } = String.Empty;
        public String Dono_Cuse_Desc { get; set; } = String.Empty;

        public CALTARIXOpcoesGridView_Layout() {
            // Every new layout gets a fresh GUID as its ID; deserialization or the setter can
            // still replace it.
            this.ID = Guid.NewGuid().ToString();
        }

        public override string ToString() {
            string Texto;

            // The layout is the user's own when the session user's ID equals Dono_Cuse_Fkey.
            // Otherwise the name gets the owner's description, trimmed and uppercased in
            // parentheses, with no public or default markers.
            if (GlobalUtil.Sessao.Sessao_Atual.Usuario.ID == this.Dono_Cuse_Fkey) {
                Texto = this.Nome;

                if (this.Layout_Publico) Texto = Idioma.CALTARIXOpcoesGridView_Layout_Msg_Publico + " | " + Texto;
                // This runs after the public prefix, so a default public layout shows the default
                // message first, then the public message, then the name.
                if (this.Layout_Padrao) Texto = Idioma.CALTARIXOpcoesGridView_Layout_Msg_Padrao + " | " + Texto;
            }
            else Texto = "(" + this.Dono_Cuse_Desc.Trim().ToUpper() + ") " + this.Nome;

            return Texto;
        }

    }

}
