/*
 * A data holder describing one extension field: its column, display name, description, required
 * flag, numeric mask, text length and active flag, all defaulting to empty, zero or false.
 */
namespace BriveVan.Objetos
{
	public class clsExtensao_Dicionario
	{
		// Propriedades
		#region "Campos"
		public string Campo { get; set; } = string.Empty;
		public string Nome { get; set; } = string.Empty;
		public string Descricao { get; set; } = string.Empty;
		public bool Obrigatorio { get; set; } = false;
		public string Numerico_Mascara { get; set; } = string.Empty;
		public int Texto_Tamanho { get; set; } = 0;
		public bool Ativo { get; set; } = false;
		#endregion
	}
}
