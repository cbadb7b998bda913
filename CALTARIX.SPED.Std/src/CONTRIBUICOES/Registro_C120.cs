/*
 * Builds one C120 pipe-delimited line. The text setters trim and throw on over-long input, the
 * enum and decimal setters store what they get, and ToString writes the fields in fixed order
 * after the register code.
 */
using System;
using CALTARIX.Funcoes;
using static CALTARIX.SPED.Std.Util;

namespace CALTARIX.SPED.Std.CONTRIBUICOES
{
	/// <summary>
	/// Documento de Importação
	/// </summary>
	public class Registro_C120
	{
		private string mvarREG;
		private eCOD_DOC_IMP mvarCOD_DOC_IMP;
		private string mvarNUM_DOC_IMP;
		private decimal mvarVL_PIS_IMP;
		private decimal mvarVL_COFINS_IMP;
		private string mvarNUM_ACD_RAW;
		public Registro_C120()
		{
			mvarREG="C120";
		}
		public eCOD_DOC_IMP COD_DOC_IMP
		{
			set
			{
				mvarCOD_DOC_IMP=value;
			}
		}
		public string NUM_DOC_IMP
		{
			set
			{
				value=value.Trim();
				if(value.Length>15)
				{
					throw new System.Exception("Tamanho máximo 15 caracteres");
				}
				mvarNUM_DOC_IMP=value;
			}
		}
		public decimal VL_PIS_IMP
		{
			set
			{
				mvarVL_PIS_IMP=value;
			}
		}
		public decimal VL_COFINS_IMP
		{
			set
			{
				mvarVL_COFINS_IMP=value;
			}
		}
		public string NUM_ACD_RAW
		{
			set
			{
				value=value.Trim();
				if(value.Length>20)
				{
					throw new System.Exception("Tamanho máximo 20 caracteres");
				}
				mvarNUM_ACD_RAW=value;
			}
		}
		public override string ToString()
		{
			// The enum becomes its decimal digits through ToString("D"), is parsed by
			// Convert.ToInt16 and printed again, so a member with value 1 yields "1"; both tax
			// amounts go to Formatar_Numero with 2 and "pt-BR".
			return Texto.Remover_Acentos("|"+mvarREG+"|"+Convert.ToInt16(mvarCOD_DOC_IMP.ToString("D")).ToString()+"|"+
				mvarNUM_DOC_IMP+"|"+
				Numeros.Formatar_Numero(mvarVL_PIS_IMP,2,false,"pt-BR")+"|"+
				Numeros.Formatar_Numero(mvarVL_COFINS_IMP,2,false,"pt-BR")+"|"+
				mvarNUM_ACD_RAW+"|");
		}//ToString
	}//Registro_C120
}
