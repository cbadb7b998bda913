/*
 * Event data for a click on one of the grid option buttons: it records which button was clicked
 * and carries a settable Cancelar flag.
 */
using System;

namespace BriveVan.Componentes {
    public class CALTARIXOpcoesGridView_Clique_BotaoEventArgs : EventArgs {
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
            Editar,
        }

        /// <summary>
        /// The private setter fixes the clicked button at construction, so handlers can read it but
        /// not change it.
        /// </summary>
        public eBotao Botao_Clicado { get; private set; }
        public bool Cancelar { get; set; }

        public CALTARIXOpcoesGridView_Clique_BotaoEventArgs(eBotao Botao) {
            this.Botao_Clicado = Botao;
        }
    }
}
