/*
 * Holds what _Identificar reads from a DF-e XML: its type, key, optional event data, issue date
 * and emitter. It also holds the repository folder and file name derived from them, which only
 * code inside the assembly can read or set.
 */
using CALTARIX.Extensions;
using System;

namespace BriveVan.Negocios.DFe
{
    public static partial class Repositorio_DFe_Terceiros
    {
        #region Classes...

        public class Identificacao
        {
            #region Propriedades

            public string Tipo { get; internal set; } = string.Empty;

            public string Chave { get; internal set; } = string.Empty;

            public string Evento_Tipo { get; internal set; } = string.Empty;

            public int Evento_Sequencia { get; internal set; } = 0;

            // Emissão que nomeia o diretório.
            public DateTime Emissao { get; internal set; } = DateTime.MinValue;

            public string Emitente_Documento { get; internal set; } = string.Empty;

            /// <summary>
            /// An item counts as an event exactly when Evento_Tipo is not blank. _Identificar sets
            /// Evento_Tipo only in its event branch.
            /// </summary>
            public bool Eh_Evento
            {
                get
                {
                    return !Evento_Tipo.IsNullOrWhiteSpace();
                }
            }

            /// <summary>
            /// This is a relative folder ending in a backslash, such as "2024\03\", meant to be
            /// appended to the base path.
            /// </summary>
            internal string Pasta { get; set; } = string.Empty;

            internal string Nome_Arquivo { get; set; } = string.Empty;

            #endregion

            #region Construtores

            public Identificacao()
            {
            }
            #endregion
        }

        #endregion
    }
}
