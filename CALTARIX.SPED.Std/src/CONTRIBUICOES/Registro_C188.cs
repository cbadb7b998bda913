/*
 * Same shape as C111 but emits "C188": ToString joins a trimmed process number of up to 20
 * characters and the indicator's numeric value between pipes.
 */
using System;
using CALTARIX.Funcoes;
using static CALTARIX.SPED.Std.Util;

namespace CALTARIX.SPED.Std.CONTRIBUICOES
{
	/// <summary>
	/// Processo Referenciado
	/// </summary>
	public class Registro_C188
	{
		private string mvarREG;
		private string mvarNUM_PROC;
		private eIND_PROC mvarIND_PROC;
		public Registro_C188()
		{
			mvarREG="C188";
		}
		public string NUM_PROC
		{
			set
			{
				value=value.Trim();
				// Over-long input throws after trimming, and the stored number stays unchanged.
				if(value.Length>20)
				{
					throw new System.Exception("Tamanho máximo 20 caracteres");
				}
				mvarNUM_PROC=value;
			}
		}
		public eIND_PROC IND_PROC{set{mvarIND_PROC=value;}}
		public override string ToString()
		{
			return Texto.Remover_Acentos("|"+mvarREG+"|"+
				mvarNUM_PROC+"|"+
				Convert.ToInt16(mvarIND_PROC).ToString("0")+"|");
		}//ToString
	}//Registro_C188
}
