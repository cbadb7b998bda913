using EVRANO; 
using CALTARIX.Exceptions;
using CALTARIX.Std.Extensions;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Dicionario de campos de extensão
    /// </summary>
    public class clsExtensao_Dicionario
    {
        /// <summary>
        /// Nome do campo físico da tabela onde armazenar os dados do campo
        /// </summary>
        public string Campo {get;set;} = string.Empty;
        /// <summary>
        /// Nome do campo de extensão a ser exibido
        /// </summary>
        public string Nome {get;set;} = string.Empty;
        /// <summary>
        /// Descrição deste campo de extensão
        /// </summary>
        public string Descricao { get; set; } = string.Empty;
        /// <summary>
        /// Se o campo de extensão é obrigatório
        /// </summary>
        public bool Obrigatorio {get;set;} = false;
        /// <summary>
        /// Mascara caso seja um campo numérico
        /// </summary>
        public string Numerico_Mascara { get; set; } = string.Empty;
        /// <summary>
        /// Tamanho do campo caso seja um campo texto caso 0 campo de mutilinha
        /// </summary>
        public int Texto_Tamanho {get;set;} = 0;
        /// <summary>
        /// Se o item está sendo usado ou está nos ativos
        /// </summary>
        public bool Ativo {get;set;} = false;
        /// <summary>
        /// A plain holder of field definitions with no database access. Texto_Tamanho set to 0
        /// marks a multi-line text field.
        /// </summary>
        public clsExtensao_Dicionario()
        {
        }
    }
}
