/*
 * Holds one C170 item line of a document and writes it as a pipe-delimited line with accents
 * removed. Setters normalize and check input as it arrives: codes are trimmed and length-limited,
 * CFOP is reduced by Texto.Pegar_Numeros, and the IPI, PIS and COFINS situation codes are checked
 * by Util validators. A rejected value throws, so it never reaches the field. ToString then picks,
 * for PIS and for COFINS separately, whether to write the value-based or the quantity-based base
 * and rate, and always emits the same number of fields.
 */
using CALTARIX.Funcoes;

namespace CALTARIX.SPED.Std.ICMS_IPI
{
	public class Registro_C170
	{
		/// <summary>
		/// SIM is 0 and NAO is 1; ToString writes the number.
		/// </summary>
		public enum eIND_MOV
		{
			SIM = 0,
			NAO = 1
		}
		#region "Variáveis do Registro"
		private string mvarREG;
		/// <summary>
		/// Written through Convert.ToInt16, so an item number above 32767 makes ToString throw
		/// OverflowException.
		/// </summary>
		private int mvarNUM_ITEM;
		private string mvarCOD_ITEM;
		private string mvarDESCR_COMPL;
		private double mvarQTD;
		private string mvarUNID;
		private double mvarVL_ITEM;
		private double mvarVL_DESC;
		private eIND_MOV mvarIND_MOV;
		private string mvarCST_ICMS;
		private string mvarCFOP;
		private string mvarCOD_NAT;
		private double mvarVL_BC_ICMS;
		private double mvarALIQ_ICMS;
		private double mvarVL_ICMS;
		private double mvarVL_BC_ICMS_ST;
		private double mvarALIQ_ST;
		private double mvarVL_ICMS_ST;
		private Util.eIND_APUR mvarIND_APUR;
		private string mvarCST_IPI;
		private string mvarCOD_ENQ;
		private double mvarVL_BC_IPI;
		private double mvarALIQ_IPI;
		private double mvarVL_IPI;
		private string mvarCST_PIS;
		private double mvarVL_BC_PIS;
		private double mvarALIQ_PIS;
		private double mvarQUANT_BC_PIS;
		private double mvarALIQ_PIS_QUANT;
		private double mvarVL_PIS;
		private string mvarCST_COFINS;
		private double mvarVL_BC_COFINS;
		private double mvarALIQ_COFINS;
		private double mvarQUANT_BC_COFINS;
		private double mvarALIQ_COFINS_QUANT;
		private double mvarVL_COFINS;
		private string mvarCOD_CTA;
		private double mvarVL_ABAT_NT;
		#endregion


		public Registro_C170()
		{
			#region Atribuição de valores padrões
			mvarREG = "C170";
			#endregion
		}


		#region "Propriedades"
		public int NUM_ITEM
		{
			set => mvarNUM_ITEM = value;
		}


		public string COD_ITEM
		{
			set
			{
				// Trims first, so the 60-character limit counts only the inner text; over 60
				// throws and leaves the field unchanged.
				value = value.Trim();
				if(value.Length > 60)
				{
					throw new System.Exception("Tamanho máximo 60 caracteres");
				}
				mvarCOD_ITEM = value;
			}
		}
		public string DESCR_COMPL
		{
			set
			{
				// Special characters are removed after a trim, and the result is trimmed again
				// before storing.
				value = Funcoes.Texto.Remover_Caracter_Especial(value.Trim());
				mvarDESCR_COMPL = value.Trim();
			}
		}


		public double QTD
		{
			set => mvarQTD = value;
		}


		public string UNID
		{
			set => mvarUNID = value.Trim();
		}


		public double VL_ITEM
		{
			get => mvarVL_ITEM;
			set => mvarVL_ITEM = value;
		}


		public double VL_DESC
		{
			set => mvarVL_DESC = value;
		}


		public eIND_MOV IND_MOV
		{
			set => mvarIND_MOV = value;
		}


		public string CST_ICMS
		{
			set => mvarCST_ICMS = value.Trim();
		}


		public string CFOP
		{
			// Only what Texto.Pegar_Numeros returns from the raw value is kept.
			set => mvarCFOP = Texto.Pegar_Numeros(value);
		}


		public string COD_NAT
		{
			set => mvarCOD_NAT = value;
		}


		public double VL_BC_ICMS
		{
			set => mvarVL_BC_ICMS = value;
		}


		public double ALIQ_ICMS
		{
			set => mvarALIQ_ICMS = value;
		}


		public double VL_ICMS
		{
			set => mvarVL_ICMS = value;
		}


		public double VL_BC_ICMS_ST
		{
			set => mvarVL_BC_ICMS_ST = value;
		}


		public double ALIQ_ST
		{
			set => mvarALIQ_ST = value;
		}


		public double VL_ICMS_ST
		{
			set => mvarVL_ICMS_ST = value;
		}


		public Util.eIND_APUR IND_APUR
		{
			set => mvarIND_APUR = value;
		}


		public string CST_IPI
		{
			set
			{
				// An empty string skips the check and is stored as empty. Any other value must
				// pass Util.Is_CST_IPI_Valida, which receives the untrimmed value, and is trimmed
				// only afterwards.
				if(value != string.Empty)
				{
					if(!Util.Is_CST_IPI_Valida(value))
					{
						throw new System.Exception("CST IPI Inválida");
					}

					mvarCST_IPI = value.Trim();
				}
				else
				{
					mvarCST_IPI = value.Trim();
				}
			}
		}


		public string COD_ENQ
		{
			set
			{
				value = value.Trim();
				// After trimming, only lengths 0 and 3 are accepted: empty clears the field, and a
				// two-character code such as 12 throws.
				if (value.Length != 0 & value.Length != 3)
				{
					throw new System.Exception("Tamanho deve ser 3 caracteres");
				}

				mvarCOD_ENQ = value;
			}
		}


		public double VL_BC_IPI
		{
			set => mvarVL_BC_IPI = value;
		}


		public double ALIQ_IPI
		{
			set => mvarALIQ_IPI = value;
		}


		public double VL_IPI
		{
			set => mvarVL_IPI = value;
		}


		public string CST_PIS
		{
			set
			{
				// Unlike CST_IPI there is no empty-string exemption: every value goes to
				// Util.Is_CST_PIS_COFINS_Valida untrimmed, and is trimmed only after it passes.
				if(!Util.Is_CST_PIS_COFINS_Valida(value))
				{
					throw new System.Exception("CST PIS Inválida");
				}

				mvarCST_PIS = value.Trim();
			}
		}


		public double VL_BC_PIS
		{
			set => mvarVL_BC_PIS = value;
		}


		public double ALIQ_PIS
		{
			set => mvarALIQ_PIS = value;
		}


		public double QUANT_BC_PIS
		{
			set => mvarQUANT_BC_PIS = value;
		}


		public double ALIQ_PIS_QUANT
		{
			set => mvarALIQ_PIS_QUANT = value;
		}


		public double VL_PIS
		{
			set => mvarVL_PIS = value;
		}


		public string CST_COFINS
		{
			set
			{
				// Same validator and order as CST_PIS, with its own error message.
				if(!Util.Is_CST_PIS_COFINS_Valida(value))
				{
					throw new System.Exception("CST COFINS Inválida");
				}

				mvarCST_COFINS = value.Trim();
			}
		}


		public double VL_BC_COFINS
		{
			set => mvarVL_BC_COFINS = value;
		}


		public double ALIQ_COFINS
		{
			set => mvarALIQ_COFINS = value;
		}


		public double QUANT_BC_COFINS
		{
			set => mvarQUANT_BC_COFINS = value;
		}


		public double ALIQ_COFINS_QUANT
		{
			set => mvarALIQ_COFINS_QUANT = value;
		}


		public double VL_COFINS
		{
			set => mvarVL_COFINS = value;
		}


		public string COD_CTA
		{
			set
			{
				// Trimmed before the 60-character check, as with COD_ITEM.
				value = value.Trim();
				if(value.Length > 60)
				{
					throw new System.Exception("Tamanho máximo 60 caracteres");
				}
				mvarCOD_CTA = value;
			}
		}


		public double VL_ABAT_NT
		{
			get => mvarVL_ABAT_NT;
			set => mvarVL_ABAT_NT = value;
		}

		#endregion


		#region "Funções"
		/// <summary>
		/// Field order is fixed by the order of these appends; the PIS and COFINS blocks each
		/// always add four fields, so the positions after them do not depend on which branch runs.
		/// </summary>
		public override string ToString()
		{
			string sTexto = "|";
			sTexto += mvarREG + "|";
			sTexto += System.Convert.ToInt16(mvarNUM_ITEM).ToString("0") + "|";
			sTexto += mvarCOD_ITEM + "|";
			sTexto += mvarDESCR_COMPL + "|";
			// Quantity is formatted with 5, while amounts use 2.
			sTexto += Numeros.Formatar_Numero(mvarQTD, 5, false, "pt-BR") + "|";
			sTexto += mvarUNID + "|";
			sTexto += Numeros.Formatar_Numero(mvarVL_ITEM, 2, false, "pt-BR") + "|";
			sTexto += Numeros.Formatar_Numero(mvarVL_DESC, 2, false, "pt-BR") + "|";
			sTexto += ((byte)mvarIND_MOV).ToString("0") + "|";
			sTexto += mvarCST_ICMS + "|";
			sTexto += mvarCFOP + "|";
			sTexto += mvarCOD_NAT + "|";
			sTexto += Numeros.Formatar_Numero(mvarVL_BC_ICMS, 2, false, "pt-BR") + "|";
			sTexto += Numeros.Formatar_Numero(mvarALIQ_ICMS, 2, false, "pt-BR") + "|";
			sTexto += Numeros.Formatar_Numero(mvarVL_ICMS, 2, false, "pt-BR") + "|";
			sTexto += Numeros.Formatar_Numero(mvarVL_BC_ICMS_ST, 2, false, "pt-BR") + "|";
			sTexto += Numeros.Formatar_Numero(mvarALIQ_ST, 2, false, "pt-BR") + "|";
			sTexto += Numeros.Formatar_Numero(mvarVL_ICMS_ST, 2, false, "pt-BR") + "|";
			// Cast to byte and written as one digit without padding.
			sTexto += ((byte)mvarIND_APUR).ToString("0") + "|";
			sTexto += mvarCST_IPI + "|";
			sTexto += mvarCOD_ENQ + "|";
			sTexto += Numeros.Formatar_Numero(mvarVL_BC_IPI, 2, false, "pt-BR") + "|";
			sTexto += Numeros.Formatar_Numero(mvarALIQ_IPI, 2, false, "pt-BR") + "|";
			sTexto += Numeros.Formatar_Numero(mvarVL_IPI, 2, false, "pt-BR") + "|";
			sTexto += mvarCST_PIS + "|";
			// Quantity mode is chosen only when both the quantity base and the per-quantity rate
			// are above 0; with QUANT_BC_PIS 100 and ALIQ_PIS_QUANT 0, the value-based branch runs
			// instead.
			if(mvarQUANT_BC_PIS > 0 & mvarALIQ_PIS_QUANT > 0)
			{
				// In quantity mode, the value base and percentage rate fields are written empty
				// ahead of the quantity fields.
				sTexto += "|";
				sTexto += "|";
				sTexto += Numeros.Formatar_Numero(mvarQUANT_BC_PIS, 2, false, "pt-BR") + "|";
			   sTexto += Numeros.Formatar_Numero(mvarALIQ_PIS_QUANT, 2, false, "pt-BR") + "|";
			}
			else
			{
				sTexto += Numeros.Formatar_Numero(mvarVL_BC_PIS, 2, false, "pt-BR") + "|";
				// The percentage rate uses 4, unlike the 2 used for the amounts and for the
				// per-quantity rate.
				sTexto += Numeros.Formatar_Numero(mvarALIQ_PIS, 4, false, "pt-BR") + "|";
				// In value mode, the two quantity fields are written empty so VL_PIS stays in the
				// same position.
				sTexto += "|";
				sTexto += "|";
			}
			sTexto += Numeros.Formatar_Numero(mvarVL_PIS, 2, false, "pt-BR") + "|";
			sTexto += mvarCST_COFINS + "|";
			// The same choice for COFINS is made independently of PIS, so one can use quantity
			// mode while the other uses value mode.
			if(mvarQUANT_BC_COFINS > 0 & mvarALIQ_COFINS_QUANT > 0)
			{
				sTexto += "|";
				sTexto += "|";
				sTexto += Numeros.Formatar_Numero(mvarQUANT_BC_COFINS, 2, false, "pt-BR") + "|";
				sTexto += Numeros.Formatar_Numero(mvarALIQ_COFINS_QUANT, 2, false, "pt-BR") + "|";
			}
			else
			{
				sTexto += Numeros.Formatar_Numero(mvarVL_BC_COFINS, 2, false, "pt-BR") + "|";
				sTexto += Numeros.Formatar_Numero(mvarALIQ_COFINS, 4, false, "pt-BR") + "|";
				sTexto += "|";
				sTexto += "|";
			}
			sTexto += Numeros.Formatar_Numero(mvarVL_COFINS, 2, false, "pt-BR") + "|";
			sTexto += mvarCOD_CTA + "|";
			sTexto += Numeros.Formatar_Numero(mvarVL_ABAT_NT, 2, false, "pt-BR") + "|";

			// Accent removal runs on the whole assembled line, after every field has been
			// appended.
			return Texto.Remover_Acentos(sTexto);
		}
		#endregion
	}
}
