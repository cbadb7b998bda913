/*
 * COFINS counterpart of C191: builds one C195 line from a participant CNPJ or CPF, CST, CFOP,
 * amounts and an account code, and ToString writes the twelve fields between pipes in fixed order.
 */
using System;
using CALTARIX.Funcoes;

namespace CALTARIX.SPED.Std.CONTRIBUICOES
{
	/// <summary>
	/// Detalhamento das operações COFINS referente aos itens do documento
	/// </summary>
	public class Registro_C195
	{
		private string mvarREG;
		private string mvarCPNJ_CPF_PART;
		private string mvarCST_COFINS;
		private string mvarCFOP;
		private decimal mvarVL_ITEM;
		private decimal mvarVL_DESC;
		private decimal mvarVL_BC_COFINS;
		private decimal mvarALIQ_COFINS;
		private decimal mvarQUANT_BC_COFINS;
		private decimal mvarALIQ_COFINS_QUANT;
		private decimal mvarVL_COFINS;
		private string mvarCOD_CTA;
		public Registro_C195()
		{
			mvarREG="C195";
		}
		public string CPNJ_CPF_PART
		{
			// The only property in this class with a getter, so the stored identifier or marker
			// can be read back.
			get=>mvarCPNJ_CPF_PART;
			set
			{
				// Order matters: a value that both checks would accept is treated as a CNPJ and
				// cleaned by Limpar_CNPJ_CPF, while a CPF-only match goes through Pegar_Numeros.
				if(Documentos.Eh_CNPJ_Valido(value))
				{
					mvarCPNJ_CPF_PART=Documentos.Limpar_CNPJ_CPF(value);
				}
				else
				{
					if(Documentos.Eh_CPF_Valido(value))
					{
						mvarCPNJ_CPF_PART=Texto.Pegar_Numeros(value);
					}
					else
					{
						// Invalid input is not rejected; this marker replaces any earlier
						// identifier and is emitted by ToString.
						mvarCPNJ_CPF_PART="CNPJ/CPF - INVÁLIDO";
					}
				}
			}
		}
		public string CST_COFINS
		{
			set
			{
				value=value.Trim();
				// A CST longer than 2 characters after trimming throws; shorter values, including
				// empty, are stored.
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
		public decimal QUANT_BC_COFINS{set{mvarQUANT_BC_COFINS=value;}}
		public decimal ALIQ_COFINS_QUANT{set{mvarALIQ_COFINS_QUANT=value;}}
		public decimal VL_COFINS{set{mvarVL_COFINS=value;}}
		public string COD_CTA
		{
			set
			{
				value=value.Trim();
				// Up to 255 characters after trimming; anything longer throws.
				if(value.Length>255)
				{
					throw new System.Exception("Tamanho máximo 255 caracteres");
				}
				mvarCOD_CTA=value;
			}
		}
		public override string ToString()
		{
			// Amounts pass 2, rates 4 and the quantity 3 to Formatar_Numero, and the joined line
			// goes through Remover_Acentos, which also receives the accented marker text when it
			// was stored.
			return Texto.Remover_Acentos("|"+mvarREG+"|"+
				mvarCPNJ_CPF_PART+"|"+
				mvarCST_COFINS+"|"+
				mvarCFOP+"|"+
				Numeros.Formatar_Numero(mvarVL_ITEM,2,false,"pt-BR")+"|"+
				Numeros.Formatar_Numero(mvarVL_DESC,2,false,"pt-BR")+"|"+
				Numeros.Formatar_Numero(mvarVL_BC_COFINS,2,false,"pt-BR")+"|"+
				Numeros.Formatar_Numero(mvarALIQ_COFINS,4,false,"pt-BR")+"|"+
				Numeros.Formatar_Numero(mvarQUANT_BC_COFINS,3,false,"pt-BR")+"|"+
				Numeros.Formatar_Numero(mvarALIQ_COFINS_QUANT,4,false,"pt-BR")+"|"+
				Numeros.Formatar_Numero(mvarVL_COFINS,2,false,"pt-BR")+"|"+
				mvarCOD_CTA+"|");
		}//ToString
	}//Registro_C195
}
