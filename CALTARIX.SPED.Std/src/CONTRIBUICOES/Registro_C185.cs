/*
 * Produces one C185 PIS detail line. Its CST and CFOP setters trim and cap length, while VL_ITEM,
 * VL_DESC, VL_BC_PIS and ALIQ_PIS are stored unchanged, and ToString formats everything in fixed
 * order between pipes.
 */
using System;
using CALTARIX.Funcoes;

namespace CALTARIX.SPED.Std.CONTRIBUICOES
{
	/// <summary>
	/// Detalhamento das operações PIS referente aos itens do documento
	/// </summary>
	public class Registro_C185
	{
		private string mvarREG;
		private string mvarCST_PIS;
		private string mvarCFOP;
		private decimal mvarVL_ITEM;
		private decimal mvarVL_DESC;
		private decimal mvarVL_BC_PIS;
		private decimal mvarALIQ_PIS;
		private decimal mvarQUANT_BC_PIS;
		private decimal mvarALIQ_PIS_QUANT;
		private decimal mvarVL_PIS;
		private string mvarCOD_CTA;
		public Registro_C185(){mvarREG="C185";}
		public string CST_PIS
		{
			set
			{
				// Trimmed first, so " 01 " is stored as "01"; a trimmed CST longer than 2
				// characters throws.
				value=value.Trim();
				if(value.Length>2)
				{
					throw new System.Exception("Tamanho máximo 2 caracteres");
				}
				mvarCST_PIS=value;
			}
		}
		public string CFOP
		{
			set
			{
				value=value.Trim();
				// At most four characters after trimming; non-digit characters are not removed
				// here.
				if(value.Length>4)
				{
					throw new System.Exception("Tamanho máximo 4 caracteres");
				}
				mvarCFOP=value;
			}
		}
		public decimal VL_ITEM{set{mvarVL_ITEM=value;}}
		public decimal VL_DESC{set{mvarVL_DESC=value;}}
		public decimal VL_BC_PIS{set{mvarVL_BC_PIS=value;}}
		public decimal ALIQ_PIS{set{mvarALIQ_PIS=value;}}
		public override string ToString()
		{
			// Formatar_Numero gets 4 for both rate fields, 3 for QUANT_BC_PIS and 2 for the money
			// fields; the whole joined line then goes through Remover_Acentos.
			return Texto.Remover_Acentos("|"+mvarREG+"|"+
				mvarCST_PIS+"|"+
				mvarCFOP+"|"+
				Numeros.Formatar_Numero(mvarVL_ITEM,2,false,"pt-BR")+"|"+
				Numeros.Formatar_Numero(mvarVL_DESC,2,false,"pt-BR")+"|"+
				Numeros.Formatar_Numero(mvarVL_BC_PIS,2,false,"pt-BR")+"|"+
				Numeros.Formatar_Numero(mvarALIQ_PIS,4,false,"pt-BR")+"|"+
				Numeros.Formatar_Numero(mvarQUANT_BC_PIS,3,false,"pt-BR")+"|"+
				Numeros.Formatar_Numero(mvarALIQ_PIS_QUANT,4,false,"pt-BR")+"|"+
				Numeros.Formatar_Numero(mvarVL_PIS,2,false,"pt-BR")+"|"+
				mvarCOD_CTA+"|");
		}//ToString
	}//Registro_C185
}
