/*
 * Builds one C191 PIS detail line that also carries a participant identifier. Each setter
 * normalizes or checks its input, and ToString joins all twelve fields between pipes, formatting
 * the decimals through Formatar_Numero.
 */
using System;
using CALTARIX.Funcoes;

namespace CALTARIX.SPED.Std.CONTRIBUICOES
{
	/// <summary>
	/// Detalhamento das operações PIS referente aos itens do documento
	/// </summary>
	public class Registro_C191
	{
		private string mvarREG;
		private string mvarCPNJ_CPF_PART;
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
		public Registro_C191()
		{
			mvarREG="C191";
		}
		public string CPNJ_CPF_PART
		{
			// Readable, unlike the other properties, so callers can see either the normalized
			// identifier or the marker text.
			get=>mvarCPNJ_CPF_PART;
			set
			{
				// CNPJ is tried first, and a value accepted there is stored via Limpar_CNPJ_CPF.
				// CPF is checked only if that fails, and an accepted CPF is stored via
				// Pegar_Numeros instead.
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
						// An identifier that neither check accepts raises no exception: this
						// marker text is stored, and ToString writes it into the line.
						mvarCPNJ_CPF_PART="CNPJ/CPF - INVÁLIDO";
					}
				}
			}
		}
		public string CST_PIS
		{
			set
			{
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
		public decimal QUANT_BC_PIS{set{mvarQUANT_BC_PIS=value;}}
		public decimal ALIQ_PIS_QUANT{set{mvarALIQ_PIS_QUANT=value;}}
		public decimal VL_PIS{set{mvarVL_PIS=value;}}
		public string COD_CTA
		{
			set
			{
				value=value.Trim();
				// The account code allows up to 255 characters after trimming, against 60 in C170;
				// anything longer throws.
				if(value.Length>255)
				{
					throw new System.Exception("Tamanho máximo 255 caracteres");
				}
				mvarCOD_CTA=value;
			}
		}
		public override string ToString()
		{
			// Rates pass 4 and the quantity passes 3 as Formatar_Numero's second argument, while
			// money fields pass 2.
			return Texto.Remover_Acentos("|"+mvarREG+"|"+
				mvarCPNJ_CPF_PART+"|"+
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
	}//Registro_C191
}
