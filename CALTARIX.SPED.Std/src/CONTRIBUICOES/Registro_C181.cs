/*
 * Represents one C181 COFINS detail line. The CST and CFOP setters trim and check length, four
 * amounts are stored as given, and ToString writes the fields between pipes in fixed order.
 */
using System;
using CALTARIX.Funcoes;
using static CALTARIX.SPED.Std.Util;

namespace CALTARIX.SPED.Std.CONTRIBUICOES
{
	/// <summary>
	/// Detalhamento das operações COFINS referente aos itens do documento
	/// </summary>
	public class Registro_C181
	{
		private string mvarREG;
		private string mvarCST_COFINS;
		private string mvarCFOP;
		private decimal mvarVL_ITEM;
		private decimal mvarVL_DESC;
		private decimal mvarVL_BC_COFINS;
		private decimal mvarALIQ_COFINS;
		private decimal mvarQUANT_BC_COFINS;
		private decimal mvarALIQ_COFINS_QUA_NT;
		private decimal mvarVL_COFINS;
		private string mvarCOD_CTA;
		public Registro_C181(){mvarREG="C181";}
		public string CST_COFINS
		{
			set
			{
				// Only an upper bound is checked, so an empty or one-character CST is stored;
				// three or more characters after trimming throw.
				value=value.Trim();
				if(value.Length>2)
				{
					throw new System.Exception("Tamanho máximo 2 caracteres");
				}
				mvarCST_COFINS=value;
			}
		}
		public string CFOP
		{
			set
			{
				value=value.Trim();
				// CFOP is trimmed but, unlike in C170, not passed through Pegar_Numeros; only
				// lengths above 4 throw.
				if(value.Length>4)
				{
					throw new System.Exception("Tamanho máximo 4 caracteres");
				}
				mvarCFOP=value;
			}
		}
		public decimal VL_ITEM{set{mvarVL_ITEM=value;}}
		public decimal VL_DESC{set{mvarVL_DESC=value;}}
		public decimal VL_BC_COFINS{set{mvarVL_BC_COFINS=value;}}
		public decimal ALIQ_COFINS{set{mvarALIQ_COFINS=value;}}
		public override string ToString()
		{
			// Rates pass 4 as Formatar_Numero's second argument, the quantity passes 3 and money
			// values pass 2, so each column type gets its own argument.
			return Texto.Remover_Acentos("|"+mvarREG+"|"+
				mvarCST_COFINS+"|"+
				mvarCFOP+"|"+
				Numeros.Formatar_Numero(mvarVL_ITEM,2,false,"pt-BR")+"|"+
				Numeros.Formatar_Numero(mvarVL_DESC,2,false,"pt-BR")+"|"+
				Numeros.Formatar_Numero(mvarVL_BC_COFINS,2,false,"pt-BR")+"|"+
				Numeros.Formatar_Numero(mvarALIQ_COFINS,4,false,"pt-BR")+"|"+
				Numeros.Formatar_Numero(mvarQUANT_BC_COFINS,3,false,"pt-BR")+"|"+
				Numeros.Formatar_Numero(mvarALIQ_COFINS_QUA_NT,4,false,"pt-BR")+"|"+
				Numeros.Formatar_Numero(mvarVL_COFINS,2,false,"pt-BR")+"|"+
				mvarCOD_CTA+"|");
		}//ToString
	}//Registro_C181
}
