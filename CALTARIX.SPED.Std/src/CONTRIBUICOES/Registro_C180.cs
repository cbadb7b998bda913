/*
 * Represents one C180 consolidation line. The constructor fixes the model at "55", the dates are
 * stored as preformatted text, and ToString joins all fields between pipes.
 */
using System;
using CALTARIX.Funcoes;
using static CALTARIX.SPED.Std.Util;

namespace CALTARIX.SPED.Std.CONTRIBUICOES
{
	/// <summary>
	/// Consolidação de notas fiscais eletrônicas (código 55)
	/// </summary>
	public class Registro_C180
	{
		private string mvarREG;
		private string mvarCOD_MOD;
		private string mvarDT_REF_INI;
		private string mvarDT_REF_FIN;
		private string mvarCOD_ITEM;
		private string mvarCOD_NCM;
		private string mvarEX_IPI;
		private decimal mvarVL_TOT_ITEM;
		public Registro_C180()
		{
			mvarREG="C180";
			mvarCOD_MOD="55";
		}
		/// <summary>
		/// Formatted when set with "ddMMyyyy": two-digit day, two-digit month and four-digit year,
		/// with no separators.
		/// </summary>
		public DateTime DT_REF_INI{set{mvarDT_REF_INI=value.ToString("ddMMyyyy");}}
		public DateTime DT_REF_FIN{set{mvarDT_REF_FIN=value.ToString("ddMMyyyy");}}
		public string COD_ITEM
		{
			set
			{
				value=value.Trim();
				if(value.Length>60)
				{
					throw new System.Exception("Tamanho máximo 60 caracteres");
				}
				mvarCOD_ITEM=value;
			}
		}
		public string COD_NCM
		{
			set
			{
				// The length test applies to what Texto.Pegar_Numeros returns, not to the raw
				// input; anything other than exactly 8 characters throws.
				value=Texto.Pegar_Numeros(value);
				if(value.Length!=8)
				{
					throw new System.Exception("Tamanho deve ser 8 caracteres");
				}
				mvarCOD_NCM=value;
			}
		}
		public string EX_IPI
		{
			set
			{
				value=value.Trim();
				// EX_IPI may be empty; it throws only if more than 3 characters remain after
				// trimming.
				if(value.Length>3)
				{
					throw new System.Exception("Tamanho máximo 3 caracteres");
				}
				mvarEX_IPI=value;
			}
		}
		public decimal VL_TOT_ITEM{set{mvarVL_TOT_ITEM=value;}}
		public override string ToString()
		{
			return Texto.Remover_Acentos("|"+mvarREG+"|"+
				mvarCOD_MOD+"|"+
				mvarDT_REF_INI+"|"+
				mvarDT_REF_FIN+"|"+
				mvarCOD_ITEM+"|"+
				mvarCOD_NCM+"|"+
				mvarEX_IPI+"|"+
				Numeros.Formatar_Numero(mvarVL_TOT_ITEM,2,false,"pt-BR")+"|");
		}//ToString
	}//Registro_C180
}
