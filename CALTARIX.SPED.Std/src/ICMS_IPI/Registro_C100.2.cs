/*
 * Holds one C100 document record as private fields filled through mostly write-only properties,
 * and turns them into one pipe-delimited text line in ToString. Setters trim, cut or reformat some
 * inputs as they arrive (participant code, series, dates) and throw on over-long values, so
 * ToString only concatenates stored text and formatted numbers. Six lists created in the
 * constructor hold the child records, and callers add to them through the read-only list
 * properties; ToString writes none of them. String fields never set come out as empty fields,
 * while enums and NUM_DOC come out as 0.
 */
using CALTARIX.Funcoes;

using System;
using System.Collections.Generic;

namespace CALTARIX.SPED.Std.ICMS_IPI
{
	public class Registro_C100
	{
		#region Variáveis do Registro
		/// <summary>
		/// Record type code written as the first field; only the constructor sets it.
		/// </summary>
		private string mvarREG;
		private Util.eIND_OPER mvarIND_OPER;
		private Util.eIND_EMIT mvarIND_EMIT;
		private string mvarCOD_PART;
		private string mvarCOD_MOD;
		private Util.eCOD_SIT mvarCOD_SIT;
		private string mvarSER;
		private long mvarNUM_DOC;
		private string mvarCHV_NFE;
		/// <summary>
		/// Dates are kept as ddMMyyyy text already, so ToString appends them unchanged.
		/// </summary>
		private string mvarDT_DOC;
		private string mvarDT_E_S;
		private double mvarVL_DOC;
		private Util.eIND_PGTO mvarIND_PGTO;
		private double mvarVL_DESC;
		private double mvarVL_ABAT_NT;
		private double mvarVL_MERC;
		private Util.eIND_FRT mvarIND_FRT;
		private double mvarVL_FRT;
		private double mvarVL_SEG;
		private double mvarVL_OUT_DA;
		private double mvarVL_BC_ICMS;
		private double mvarVL_ICMS;
		private double mvarVL_BC_ICMS_ST;
		private double mvarVL_ICMS_ST;
		private double mvarVL_IPI;
		private double mvarVL_PIS;
		private double mvarVL_COFINS;
		private double mvarVL_PIS_ST;
		private double mvarVL_COFINS_ST;
		#endregion


		#region Subregistros 
		/// <summary>
		/// One list per child record type; the list references never change after construction.
		/// </summary>
		private List<Registro_C110> mvarRegistros_C110;
		private List<Registro_C112> mvarRegistros_C112;
		private List<Registro_C113> mvarRegistros_C113;
		private List<Registro_C140> mvarRegistros_C140;
		private List<Registro_C170> mvarRegistros_C170;
		private List<Registro_C190> mvarRegistros_C190;
		#endregion


		/// <summary>
		/// Creating the lists here means the child list properties never return null on a new
		/// instance.
		/// </summary>
		public Registro_C100()
		{
			#region Atribuição de valores padrões
			mvarREG = "C100";
			#endregion


			#region Inicializa Subegistros
			mvarRegistros_C110 = new List<Registro_C110>();
			mvarRegistros_C112 = new List<Registro_C112>();
			mvarRegistros_C113 = new List<Registro_C113>();
			mvarRegistros_C140 = new List<Registro_C140>();
			mvarRegistros_C170 = new List<Registro_C170>();
			mvarRegistros_C190 = new List<Registro_C190>();
			#endregion
		}


		#region "Propriedades"
		/// <summary>
		/// Write-only, like most properties here: the value is read back only by ToString.
		/// </summary>
		public Util.eIND_OPER IND_OPER
		{
			set => mvarIND_OPER = value;
		}


		public Util.eIND_EMIT IND_EMIT
		{
			set => mvarIND_EMIT = value;
		}


		public string COD_PART
		{
			get => mvarCOD_PART;
			// Trims before checking, so surrounding spaces do not count toward the 60-character
			// limit; a null value throws NullReferenceException from Trim, and an over-long one
			// throws before the field changes.
			set
			{
				value = value.Trim();
				if(value.Length > 60)
				{
					throw new Exception("Tamanho máximo 60 caracteres");
				}
				mvarCOD_PART = value;
			}
		}


		public string COD_MOD
		{
			set => mvarCOD_MOD = value;
		}


		public Util.eCOD_SIT COD_SIT
		{
			set => mvarCOD_SIT = value;
		}


		public string SER
		{
			set
			{
				// The trimmed value goes through Funcoes.Texto.Pegar_Direita with 3, and anything
				// still over 3 characters is rejected.
				value = Funcoes.Texto.Pegar_Direita(value.Trim(), 3);
				if (value.Length > 3)
				{
					throw new Exception("Tamanho deve ser 3 caracteres");
				}

				mvarSER = value;
			}
		}


		public long NUM_DOC
		{
			set => mvarNUM_DOC = value;
		}


		public string CHV_NFE
		{
			set
			{
				value = value.Trim();
				mvarCHV_NFE = value;
			}
		}


		public DateTime DT_DOC
		{
			// No DateTime.MinValue check here: passing it stores 01010001, while never setting the
			// property leaves an empty field.
			set => mvarDT_DOC = value.ToString("ddMMyyyy");
		}


		public DateTime DT_E_S
		{
			set
			{
				// DateTime.MinValue means no date and leaves the field empty, so ToString writes
				// nothing between the two pipes; any other date becomes ddMMyyyy text.
				if(value == DateTime.MinValue)
				{
					mvarDT_E_S = string.Empty;
				}
				else
				{
					mvarDT_E_S = value.ToString("ddMMyyyy");
				}
				
			}
		}


		public double VL_DOC
		{
			set => mvarVL_DOC = value;
		}


		public Util.eIND_PGTO IND_PGTO
		{
			set => mvarIND_PGTO = value;
		}


		public double VL_DESC
		{
			set => mvarVL_DESC = value;
		}


		public double VL_ABAT_NT
		{
			set => mvarVL_ABAT_NT = value;
		}


		/// <summary>
		/// One of the few values with a getter, so callers can read it back after setting it.
		/// </summary>
		public double VL_MERC
		{
			get => mvarVL_MERC;
			set => mvarVL_MERC = value;
		}


		public Util.eIND_FRT IND_FRT
		{
			set => mvarIND_FRT = value;
		}


		public double VL_FRT
		{
			set => mvarVL_FRT = value;
		}


		public double VL_SEG
		{
			set => mvarVL_SEG = value;
		}


		public double VL_OUT_DA
		{
			set => mvarVL_OUT_DA = value;
		}


		public double VL_BC_ICMS
		{
			set => mvarVL_BC_ICMS = value;
		}


		public double VL_ICMS
		{
			set => mvarVL_ICMS = value;
		}


		public double VL_BC_ICMS_ST
		{
			set => mvarVL_BC_ICMS_ST = value;
		}


		public double VL_ICMS_ST
		{
			set => mvarVL_ICMS_ST = value;
		}


		public double VL_IPI
		{
			set => mvarVL_IPI = value;
		}


		public double VL_PIS
		{
			set => mvarVL_PIS = value;
		}


		public double VL_COFINS
		{
			set => mvarVL_COFINS = value;
		}


		public double VL_PIS_ST
		{
			set => mvarVL_PIS_ST = value;
		}


		public double VL_COFINS_ST
		{
			set => mvarVL_COFINS_ST = value;
		}


		public List<Registro_C110> Registros_C110 => mvarRegistros_C110;


		public List<Registro_C112>Registros_C112 => mvarRegistros_C112;


		public List<Registro_C113> Registros_C113 => mvarRegistros_C113;


		public List<Registro_C140> Registros_C140 => mvarRegistros_C140;


		public List<Registro_C170> Registros_C170 => mvarRegistros_C170;


		public List<Registro_C190> Registros_C190 => mvarRegistros_C190;

		#endregion


		#region "Funções"
		/// <summary>
		/// Each field is appended followed by a pipe, so the result starts and ends with one and
		/// holds the fields in this fixed order; moving a line shifts every later field in the
		/// layout.
		/// </summary>
		public override string ToString()
		{
			string sTexto = "|";
			sTexto += mvarREG + "|";
			// Enum values are cast to byte and written as a bare number without padding.
			sTexto += ((byte)mvarIND_OPER).ToString("0") + "|";
			sTexto += ((byte)mvarIND_EMIT).ToString("0") + "|";
			sTexto += mvarCOD_PART + "|";
			sTexto += mvarCOD_MOD + "|";
			// COD_SIT alone is padded to two digits: a value of 2 gives 02.
			sTexto += ((byte)mvarCOD_SIT).ToString("00") + "|";
			sTexto += mvarSER + "|";
			sTexto += mvarNUM_DOC.ToString() + "|";
			sTexto += mvarCHV_NFE + "|";
			sTexto += mvarDT_DOC + "|";
			sTexto += mvarDT_E_S + "|";
			// Every monetary field goes through Numeros.Formatar_Numero with 2, false and the
			// pt-BR culture name.
			sTexto += Numeros.Formatar_Numero(mvarVL_DOC, 2, false, "pt-BR") + "|";
			sTexto += ((byte)mvarIND_PGTO).ToString("0") + "|";
			sTexto += Numeros.Formatar_Numero(mvarVL_DESC, 2, false, "pt-BR") + "|";
			sTexto += Numeros.Formatar_Numero(mvarVL_ABAT_NT, 2, false, "pt-BR") + "|";
			sTexto += Numeros.Formatar_Numero(mvarVL_MERC, 2, false, "pt-BR") + "|";
			sTexto += ((byte)mvarIND_FRT).ToString("0") + "|";
			sTexto += Numeros.Formatar_Numero(mvarVL_FRT, 2, false, "pt-BR") + "|";
			sTexto += Numeros.Formatar_Numero(mvarVL_SEG, 2, false, "pt-BR") + "|";
			sTexto += Numeros.Formatar_Numero(mvarVL_OUT_DA, 2, false, "pt-BR") + "|";
			sTexto += Numeros.Formatar_Numero(mvarVL_BC_ICMS, 2, false, "pt-BR") + "|";
			sTexto += Numeros.Formatar_Numero(mvarVL_ICMS, 2, false, "pt-BR") + "|";
			sTexto += Numeros.Formatar_Numero(mvarVL_BC_ICMS_ST, 2, false, "pt-BR") + "|";
			sTexto += Numeros.Formatar_Numero(mvarVL_ICMS_ST, 2, false, "pt-BR") + "|";
			sTexto += Numeros.Formatar_Numero(mvarVL_IPI, 2, false, "pt-BR") + "|";
			sTexto += Numeros.Formatar_Numero(mvarVL_PIS, 2, false, "pt-BR") + "|";
			sTexto += Numeros.Formatar_Numero(mvarVL_COFINS, 2, false, "pt-BR") + "|";
			sTexto += Numeros.Formatar_Numero(mvarVL_PIS_ST, 2, false, "pt-BR") + "|";
			sTexto += Numeros.Formatar_Numero(mvarVL_COFINS_ST, 2, false, "pt-BR") + "|";

			// Returned without Texto.Remover_Acentos, unlike the ToString of the child records.
			return sTexto;
		}
		#endregion
	}
}
