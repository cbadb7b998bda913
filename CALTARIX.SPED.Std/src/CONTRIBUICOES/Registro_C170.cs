/*
 * Collects one C170 item line through write-only setters; ToString then joins the fields in fixed
 * order with pipes and passes the result through Texto.Remover_Acentos. Setters trim text, enforce
 * some length limits and check CST codes; most throw on bad input, but CST_ICMS drops it silently.
 * For PIS and for COFINS separately, ToString writes either the value base and rate or the
 * quantity pair, emitting four fields in both cases.
 */
using System;
using CALTARIX.Funcoes;
using static CALTARIX.SPED.Std.Util;

namespace CALTARIX.SPED.Std.CONTRIBUICOES
{
	/// <summary>
	/// Itens do Documento (Código 01, 1B, 04 e 55)
	/// </summary>
	public class Registro_C170
	{
		/// <summary>
		/// ToString writes the integer, so SIM gives "0" and NAO gives "1"; the mixed-case members
		/// share those values, so either spelling gives identical output.
		/// </summary>
		public enum eIND_MOV
		{
			SIM=0,
			NAO=1,
			// The names 030 SPED/EFD_CONTRIBUICOES/CONTRIBUICOES.cs uses for the same values.
			Sim = SIM,
			Nao = NAO
		}
		private string mvarREG;
		private int mvarNUM_ITEM;
		private string mvarCOD_ITEM;
		private string mvarDESCR_COMPL;
		private decimal mvarQTD;
		private string mvarUNID;
		private decimal mvarVL_ITEM;
		private decimal mvarVL_DESC;
		private eIND_MOV mvarIND_MOV;
		private string mvarCST_ICMS;
		private string mvarCFOP;
		private string mvarCOD_NAT;
		private decimal mvarVL_BC_ICMS;
		private decimal mvarALIQ_ICMS;
		private decimal mvarVL_ICMS;
		private decimal mvarVL_BC_ICMS_ST;
		private decimal mvarALIQ_ST;
		private decimal mvarVL_ICMS_ST;
		private eIND_APUR mvarIND_APUR;
		private string mvarCST_IPI;
		private string mvarCOD_ENQ;
		private decimal mvarVL_BC_IPI;
		private decimal mvarALIQ_IPI;
		private decimal mvarVL_IPI;
		private string mvarCST_PIS;
		private decimal mvarVL_BC_PIS;
		private decimal mvarALIQ_PIS;
		private decimal mvarQUANT_BC_PIS;
		private decimal mvarALIQ_PIS_QUANT;
		private decimal mvarVL_PIS;
		private string mvarCST_COFINS;
		private decimal mvarVL_BC_COFINS;
		private decimal mvarALIQ_COFINS;
		private decimal mvarQUANT_BC_COFINS;
		private decimal mvarALIQ_COFINS_QUANT;
		private decimal mvarVL_COFINS;
		private string mvarCOD_CTA;
		public Registro_C170()
		{
			mvarREG="C170";
		}
		public int NUM_ITEM
		{
			set
			{
				mvarNUM_ITEM=value;
			}
		}
		public string COD_ITEM
		{
			set
			{
				// Length is measured after trimming; more than 60 characters throws before the
				// field changes.
				value=value.Trim();
				if(value.Length>60)
				{
					throw new System.Exception("Tamanho máximo 60 caracteres");
				}
				mvarCOD_ITEM=value;
			}
		}
		public string DESCR_COMPL
		{
			set
			{
				value=Texto.Remover_Caracter_Especial(value.Trim());
				mvarDESCR_COMPL=value.Trim();
			}
		}
		public decimal QTD
		{
			set
			{
				mvarQTD=value;
			}
		}
		public string UNID
		{
			set
			{
				mvarUNID=value.Trim();
			}
		}
		public decimal VL_ITEM
		{
			// The only property here with a getter, so callers can read the item value back after
			// setting it.
			get => mvarVL_ITEM;
			set
			{
				mvarVL_ITEM=value;
			}
		}
		public decimal VL_DESC
		{
			set
			{
				mvarVL_DESC=value;
			}
		}
		public eIND_MOV IND_MOV
		{
			set
			{
				mvarIND_MOV=value;
			}
		}
		public string CST_ICMS
		{
			set
			{
				// An invalid CST is ignored, not rejected: the earlier value stays, or the field
				// is empty in ToString if none was ever set.
				if(Is_CST_ICMS_Valida(value))
				{
					mvarCST_ICMS=value.Trim();
				}
			}
		}
		public string CFOP
		{
			set
			{
				mvarCFOP=Texto.Pegar_Numeros(value);
			}
		}
		public string COD_NAT
		{
			set
			{
				mvarCOD_NAT=value;
			}
		}
		public decimal VL_BC_ICMS
		{
			set
			{
				mvarVL_BC_ICMS=value;
			}
		}
		public decimal ALIQ_ICMS
		{
			set
			{
				mvarALIQ_ICMS=value;
			}
		}
		public decimal VL_ICMS
		{
			set
			{
				mvarVL_ICMS=value;
			}
		}
		public decimal VL_BC_ICMS_ST
		{
			set
			{
				mvarVL_BC_ICMS_ST=value;
			}
		}
		public decimal ALIQ_ST
		{
			set
			{
				mvarALIQ_ST=value;
			}
		}
		public decimal VL_ICMS_ST
		{
			set
			{
				mvarVL_ICMS_ST=value;
			}
		}
		public eIND_APUR IND_APUR
		{
			set
			{
				mvarIND_APUR=value;
			}
		}
		public string CST_IPI
		{
			set
			{
				// Only the exact empty string skips validation and is stored; any other value,
				// including one of only spaces, must pass Is_CST_IPI_Valida or the setter throws.
				if(value!=string.Empty)
				{
					if(!Is_CST_IPI_Valida(value))
					{
						throw new System.Exception("CST IPI Inválida");
					}
					mvarCST_IPI=value.Trim();
				}
				else
				{
					mvarCST_IPI=value.Trim();
				}
			}
		}
		public string COD_ENQ
		{
			set
			{
				value=value.Trim();
				// Accepts only a trimmed length of 0 or 3: "12" throws, while "" and "123" are
				// stored.
				if((value.Length!=0)&(value.Length!=3))
				{
					throw new System.Exception("Tamanho deve ser 3 caracteres");
				}
				mvarCOD_ENQ=value;
			}
		}
		public decimal VL_BC_IPI
		{
			set
			{
				mvarVL_BC_IPI=value;
			}
		}
		public decimal ALIQ_IPI
		{
			set
			{
				mvarALIQ_IPI=value;
			}
		}
		public decimal VL_IPI
		{
			set
			{
				mvarVL_IPI=value;
			}
		}
		public string CST_PIS
		{
			set
			{
				// Unlike CST_ICMS, an invalid PIS CST throws instead of being skipped; CST_COFINS
				// follows the same rule.
				if(!Is_CST_PIS_COFINS_Valida(value))
				{
					throw new System.Exception("CST PIS Inválida");
				}
				mvarCST_PIS=value.Trim();
			}
		}
		public decimal VL_BC_PIS
		{
			set
			{
				mvarVL_BC_PIS=value;
			}
		}
		public decimal ALIQ_PIS
		{
			set
			{
				mvarALIQ_PIS=value;
			}
		}
		public decimal QUANT_BC_PIS
		{
			set
			{
				mvarQUANT_BC_PIS=value;
			}
		}
		public decimal ALIQ_PIS_QUANT
		{
			set
			{
				mvarALIQ_PIS_QUANT=value;
			}
		}
		public decimal VL_PIS
		{
			set
			{
				mvarVL_PIS=value;
			}
		}
		public string CST_COFINS
		{
			set
			{
				if(!Is_CST_PIS_COFINS_Valida(value))
				{
					throw new System.Exception("CST COFINS Inválida");
				}
				mvarCST_COFINS=value.Trim();
			}
		}
		public decimal VL_BC_COFINS
		{
			set
			{
				mvarVL_BC_COFINS=value;
			}
		}
		public decimal ALIQ_COFINS
		{
			set
			{
				mvarALIQ_COFINS=value;
			}
		}
		public decimal QUANT_BC_COFINS
		{
			set
			{
				mvarQUANT_BC_COFINS=value;
			}
		}
		public decimal ALIQ_COFINS_QUANT
		{
			set
			{
				mvarALIQ_COFINS_QUANT=value;
			}
		}
		public decimal VL_COFINS
		{
			set
			{
				mvarVL_COFINS=value;
			}
		}
		public string COD_CTA
		{
			set
			{
				value=value.Trim();
				if(value.Length>60)
				{
					throw new System.Exception("Tamanho máximo 60 caracteres");
				}
				mvarCOD_CTA=value;
			}
		}
		public override string ToString()
		{
			string ret="|";
			ret+=mvarREG+"|";
			// Convert.ToInt16 throws OverflowException above 32767, and "000" pads to three
			// digits, so item 7 is written as "007" while 1234 keeps four digits.
			ret+=Convert.ToInt16(mvarNUM_ITEM).ToString("000")+"|";
			ret+=mvarCOD_ITEM+"|";
			ret+=mvarDESCR_COMPL+"|";
			// QTD passes 5 as Formatar_Numero's second argument; the money and rate fields pass 2.
			ret+=Numeros.Formatar_Numero(mvarQTD,5,false,"pt-BR")+"|";
			ret+=mvarUNID+"|";
			ret+=Numeros.Formatar_Numero(mvarVL_ITEM,2,false,"pt-BR")+"|";
			ret+=Numeros.Formatar_Numero(mvarVL_DESC,2,false,"pt-BR")+"|";
			// Enum fields are written as numbers, not member names, so IND_MOV set to NAO prints
			// "1"; IND_APUR is handled the same way.
			ret+=Convert.ToInt16(mvarIND_MOV).ToString("0")+"|";
			ret+=mvarCST_ICMS+"|";
			ret+=mvarCFOP+"|";
			ret+=mvarCOD_NAT+"|";
			ret+=Numeros.Formatar_Numero(mvarVL_BC_ICMS,2,false,"pt-BR")+"|";
			ret+=Numeros.Formatar_Numero(mvarALIQ_ICMS,2,false,"pt-BR")+"|";
			ret+=Numeros.Formatar_Numero(mvarVL_ICMS,2,false,"pt-BR")+"|";
			ret+=Numeros.Formatar_Numero(mvarVL_BC_ICMS_ST,2,false,"pt-BR")+"|";
			ret+=Numeros.Formatar_Numero(mvarALIQ_ST,2,false,"pt-BR")+"|";
			ret+=Numeros.Formatar_Numero(mvarVL_ICMS_ST,2,false,"pt-BR")+"|";
			ret+=Convert.ToInt16(mvarIND_APUR).ToString("0")+"|";
			ret+=mvarCST_IPI+"|";
			ret+=mvarCOD_ENQ+"|";
			ret+=Numeros.Formatar_Numero(mvarVL_BC_IPI,2,false,"pt-BR")+"|";
			ret+=Numeros.Formatar_Numero(mvarALIQ_IPI,2,false,"pt-BR")+"|";
			ret+=Numeros.Formatar_Numero(mvarVL_IPI,2,false,"pt-BR")+"|";
			ret+=mvarCST_PIS+"|";

			#region PIS
			// The quantity layout is used only when QUANT_BC_PIS and ALIQ_PIS_QUANT are both above
			// zero. With 100 and 0.5, the base and rate fields are empty and the quantity fields
			// are filled. With 100 and 0, it falls back to VL_BC_PIS and ALIQ_PIS, and the
			// quantity fields are empty.
			if((mvarQUANT_BC_PIS>0)&(mvarALIQ_PIS_QUANT>0))
			{
				//PIS com quantidades
				ret+="|";
				ret+="|";
				ret+=Numeros.Formatar_Numero(mvarQUANT_BC_PIS,2,false,"pt-BR")+"|";
				ret+=Numeros.Formatar_Numero(mvarALIQ_PIS_QUANT,2,false,"pt-BR")+"|";
			}
			else
			{
				//PIS normal
				ret+=Numeros.Formatar_Numero(mvarVL_BC_PIS,2,false,"pt-BR")+"|";
				ret+=Numeros.Formatar_Numero(mvarALIQ_PIS,2,false,"pt-BR")+"|";
				ret+="|";
				ret+="|";
			}
			#endregion
			ret+=Numeros.Formatar_Numero(mvarVL_PIS,2,false,"pt-BR")+"|";

			ret+=mvarCST_COFINS+"|";

			#region COFINS
			// Same test as PIS, applied to the COFINS pair, so PIS and COFINS can take different
			// layouts in one line.
			if((mvarQUANT_BC_COFINS>0)&(mvarALIQ_COFINS_QUANT>0))
			{
				//COFINS com quantidades
				ret+="|";
				ret+="|";
				ret+=Numeros.Formatar_Numero(mvarQUANT_BC_COFINS,2,false,"pt-BR")+"|";
				ret+=Numeros.Formatar_Numero(mvarALIQ_COFINS_QUANT,2,false,"pt-BR")+"|";
			}
			else
			{
				//COFINS normal
				ret+=Numeros.Formatar_Numero(mvarVL_BC_COFINS,2,false,"pt-BR")+"|";
				ret+=Numeros.Formatar_Numero(mvarALIQ_COFINS,2,false,"pt-BR")+"|";
				ret+="|";
				ret+="|";
			}
			#endregion

			ret+=Numeros.Formatar_Numero(mvarVL_COFINS,2,false,"pt-BR")+"|";
			ret+=mvarCOD_CTA+"|";
			// Remover_Acentos runs once on the finished line, so DESCR_COMPL and every other text
			// field go through it.
			return Texto.Remover_Acentos(ret);
		}//ToString
	}//Registro_C170
}
