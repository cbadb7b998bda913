/*
 * Passes a search request to CALTARIX_Procurar handlers and carries their answer back. The origin
 * tells whether Enter, with a typed code, or F3 started it. Each setter trims, so values of only
 * spaces read back as empty, which the control treats as not found.
 */
using System;


namespace BriveVan.Componentes.CALTARIXPersistencia {
    public class CALTARIXPesistencia_Single_ProcurarEventArgs : EventArgs {
        private string myChave_Primaria = string.Empty;
        private string myCodigo = string.Empty;
        private string myDescricao = string.Empty;

        public string Descricao {
            get => this.myDescricao;
            set => this.myDescricao = value.Trim();
        }
        public string Codigo {
            get => this.myCodigo;
            set => this.myCodigo = value.Trim();
        }
        public string Chave_Primaria {
            get => this.myChave_Primaria;
            set => this.myChave_Primaria = value.Trim();
        }
        /// <summary>
        /// F3 is 1 and ENTER is 2, so an unset origin is 0 and matches neither.
        /// </summary>
        public eOrigem_Solicitacao Origem_Solicitacao { get; set; }

        public CALTARIXPesistencia_Single_ProcurarEventArgs() { }
        public enum eOrigem_Solicitacao {
            Origem_Tecla_F3 = 1, Origem_Tecla_ENTER
        }
    }
}
