using System;

namespace BriveVan.Componentes.CALTARIXCadastroCRUD
{
	/// <summary>
	/// Event Arguments para do evento "CALTARIX_Carregar_Busca", que possui informações para carregamento em tela do registro desejado
	/// </summary>
	public class CALTARIXCad_Busca_EventArgs : EventArgs
	{
		/// <summary>
		/// Indica por qual modo foi solicitado o carregamento dos dados
		/// </summary>
		public enum eModo_Busca
		{
            /// <summary>
            /// Desconhecido is declared first, so it is the value Origem_Solicitacao holds when the
            /// origin is never set.
            /// </summary>
            Desconhecido,
			/// <summary>
			/// Member order fixes the numeric values, so inserting a member shifts every value
			/// after it.
			/// </summary>
			Tecla_F3,
			Tecla_ENTER,
			Primeiro,
			Ultimo,
			Anterior,
			Proximo
		}
		/// <summary>
		/// Indica o modo que o registro foi solicitado
		/// </summary>
		public eModo_Busca Origem_Solicitacao { get; set; }
		/// <summary>
		/// Código utilizado da busca. Pode ser utilizado para algum filtro especial em seu funcionamento
		/// </summary>
		public string Codigo_1 { get; set; } = string.Empty;
        /// <summary>
        /// Código utilizado da busca. Pode ser utilizado para algum filtro especial em seu funcionamento
        /// </summary>
        public string Codigo_2 { get; set; } = string.Empty;
        /// <summary>
        /// Código utilizado da busca. Pode ser utilizado para algum filtro especial em seu funcionamento
        /// </summary>
        public string Codigo_3 { get; set; } = string.Empty;

        /// <summary>
        /// Flag para indicar se o registro está carregando com sucesso. Caso contrário, a tela será limpa para nova inserção
        /// </summary>
        public bool Carregado_Com_Sucesso { get; set; }
	}
}
