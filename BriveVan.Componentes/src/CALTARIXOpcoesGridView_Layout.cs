/*
 * Serializable record of a saved grid layout, holding its content, identity, owner and
 * public/default flags. Its display text depends on whether the current session user owns the
 * layout.
 */
using BriveVan.Componentes.Idiomas;
using static BriveVan.Global.GlobalUtil;
using System;

namespace BriveVan.Componentes {
    [Serializable]
    public class CALTARIXOpcoesGridView_Layout {
        public bool Layout_Publico { get; set; }
        public bool Layout_Padrao { get; set; }
        public string Conteudo { get; set; } = string.Empty;
        public string ID { get; set; } = string.Empty;
        public string Nome { get; set; } = string.Empty;
        public string Dono_Cuse_Fkey { get; set; } = string.Empty;
        public string Dono_Cuse_Desc { get; set; } = string.Empty;
        public DateTime Data_Criacao { get; set; } = DateTime.MinValue;
        public CALTARIXOpcoesGridView_Layout() {
            // Each new instance gets a fresh GUID string as ID, so two new layouts never share an
            // identifier.
            ID = Guid.NewGuid().ToString();
        }
        public override string ToString() {
            string Str = string.Empty;
            if (Sessao.Sessao_Atual.Usuario.ID == this.Dono_Cuse_Fkey) {
                Str = this.Nome;
                if (this.Layout_Publico) {
                    Str = Idioma.CALTARIXOpcoesGridView_Layout_Msg_Publico + " | " + Str;
                }
                // The default label is prepended after the public one, so a layout with both flags
                // reads default, then public, then name.
                if (this.Layout_Padrao) {
                    Str = Idioma.CALTARIXOpcoesGridView_Layout_Msg_Padrao + " | " + Str;
                }
            }
            else {
                // Layouts owned by others skip the flags: owner " sales " with Nome "Vendas"
                // displays "(SALES) Vendas".
                Str = "(" + this.Dono_Cuse_Desc.Trim().ToUpper() + ") " + this.Nome;
            }
            return Str;
        }
    }
}
