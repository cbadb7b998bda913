/*
 * A property bag with no behaviour. Its four string properties start as empty strings rather than
 * null, and its Boolean and Int32 properties start at false and 0.
 */
using System;

namespace BriveVan.Objetos
{
    public class clsExtensao_Dicionario
    {
        #region [との Propriedades Publicas                  とのーー]

        public String Campo { get; set; } = String.Empty;

        public String Nome { get; set; } = String.Empty;

        public String Descricao { get; set; } = String.Empty;

        public Boolean Obrigatorio { get; set; }

        public Int32 Texto_Tamanho { get; set; }

        public String Numerico_Mascara { get; set; } = String.Empty;

        public Boolean Ativo { get; set; }

        #endregion
    }
}
