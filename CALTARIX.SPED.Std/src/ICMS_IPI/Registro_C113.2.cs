/*
 * Holds one C113 record that points to another document, and writes it as a pipe-delimited line
 * with accents removed. Setters check or normalize input as it arrives. COD_PART, SER and SUB are
 * trimmed and limited to 60, 4 and 3 characters, and throw when over the limit. COD_MOD goes
 * through Texto.Preencher_Zeros with 2, and DT_DOC is stored as ddMMyyyy text.
 */
using CALTARIX.Funcoes;
namespace CALTARIX.SPED.Std.ICMS_IPI
{
	public class Registro_C113
	{
		#region "Variáveis do Registro"
		private string myREG;
		private Util.eIND_OPER myIND_OPER;
		private Util.eIND_EMIT myIND_EMIT;
		private string myCOD_PART;
		private string myCOD_MOD;
		private string mySER;
		private string mySUB;
		/// <summary>
		/// Declared int here, while C100 keeps its document number as long.
		/// </summary>
		private int myNUM_DOC;
		private string myDT_DOC;
		private string myCHV_DOCe;
		#endregion

		public Registro_C113()
		{
			myREG = "C113";
		}

		#region "Funções"
		public override string ToString()
		{
			string myTexto = "|";
			myTexto += myREG + "|";
			// Both indicators are cast to byte and written as one digit without padding.
			myTexto += ((byte)myIND_OPER).ToString("0") + "|";
			myTexto += ((byte)myIND_EMIT).ToString("0") + "|";
			myTexto += myCOD_PART + "|";
			myTexto += myCOD_MOD + "|";
			myTexto += mySER + "|";
			myTexto += mySUB + "|";
			myTexto += myNUM_DOC.ToString() + "|";
			myTexto += myDT_DOC + "|";
			myTexto += myCHV_DOCe + "|";

			return Texto.Remover_Acentos(myTexto);
		}
		#endregion

		#region "Propriedades"
		public string CHV_DOCe
		{
			set => myCHV_DOCe = value;
		}


		public Util.eIND_OPER IND_OPER
		{
			set => myIND_OPER = value;
		}


		public Util.eIND_EMIT IND_EMIT
		{
			set => myIND_EMIT = value;
		}


		public string COD_PART
		{
			get => myCOD_PART;
			set
			{
				value = value.Trim();
				if (value.Length > 60)
				{
					throw new System.Exception("Tamanho máximo 60 caracteres");
				}
				myCOD_PART = value;
			}
		}


		public string COD_MOD
		{
			// The raw value goes to Texto.Preencher_Zeros with 2; it is not trimmed first.
			set => myCOD_MOD = Texto.Preencher_Zeros(value, 2);
		}


		public string SER
		{
			set
			{
				value = value.Trim();
				// The limit applies after trimming: a four-character series passes and a
				// five-character one throws.
				if (value.Length > 4)
				{
					throw new System.Exception("Tamanho deve ser 4 caracteres");
				}

				mySER = value;
			}
		}


		public string SUB
		{
			set
			{
				value = value.Trim();
				// Same pattern as SER but with a limit of 3, so a value like 12 passes and 1234
				// throws.
				if (value.Length > 3)
				{
					throw new System.Exception("Tamanho deve ser 3 caracteres");
				}

				mySUB = value;
			}
		}


		public int NUM_DOC
		{
			set => myNUM_DOC = value;
		}


		public System.DateTime DT_DOC
		{
			set => myDT_DOC = value.ToString("ddMMyyyy");
		}
		#endregion
	}
}
