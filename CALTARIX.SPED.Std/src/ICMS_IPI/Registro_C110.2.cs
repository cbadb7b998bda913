/*
 * Holds one C110 record, an information code plus free text, and writes it as a pipe-delimited
 * line with accents removed.
 */
namespace CALTARIX.SPED.Std.ICMS_IPI
{
	public class Registro_C110
	{
		#region "Variáveis do Registro"
		private string mvarREG;
		private string mvarCOD_INF;
		private string mvarTXT_COMPL;
		#endregion


		public Registro_C110()
		{
			#region Atribuição de valores padrões
			mvarREG = "C110";
			#endregion
		}


		#region "Propriedades"
		public string COD_INF
		{
			set
			{
				// The length check applies after trimming; a value over 60 characters throws
				// before the field is stored.
				value = value.Trim();
				if(value.Length > 60)
				{
					throw new System.Exception("Registro_C110.COD_INF: Tamanho máximo 6 caracteres");
				}
				mvarCOD_INF = value;
			}
		}


		public string TXT_COMPL
		{
			set
			{
				// Special characters are removed after an initial trim, and the result is trimmed
				// again before storing.
				value = Funcoes.Texto.Remover_Caracter_Especial(value.Trim());
				mvarTXT_COMPL = value.Trim();
			}
		}
		#endregion


		#region "Funções"
		public override string ToString()
		{
			string sTexto = "|";
			sTexto += mvarREG + "|";
			sTexto += mvarCOD_INF + "|";
			sTexto += mvarTXT_COMPL + "|";

			// Accent removal runs on the whole assembled line, including the fixed parts.
			return Funcoes.Texto.Remover_Acentos(sTexto);
		}
		#endregion
	}
}
