/*
 * Represents one C111 record whose two write-only properties feed ToString, which emits "C111",
 * the process number and the enum's numeric value between pipes.
 */
using System;
using CALTARIX.Funcoes;
using static CALTARIX.SPED.Std.Util;

namespace CALTARIX.SPED.Std.CONTRIBUICOES
{
	/// <summary>
	/// Processo Referenciado
	/// </summary>
	public class Registro_C111
	{
		private string mvarREG;
		private string mvarNUM_PROC;
		private eIND_PROC mvarIND_PROC;
		public Registro_C111()
		{
			mvarREG="C111";
		}
		public string NUM_PROC
		{
			set
			{
				value=value.Trim();
				// Checked after trimming; more than 20 characters throws and keeps the previous
				// value.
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
			return Texto.Remover_Acentos("|"+mvarREG+"|"+mvarNUM_PROC+"|"+Convert.ToInt16(mvarIND_PROC).ToString("0")+"|");
		}//ToString
	}//Registro_C111
}
