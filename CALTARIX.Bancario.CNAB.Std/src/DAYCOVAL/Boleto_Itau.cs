/*
 * Builds the 44-digit barcode and the 47-digit typeable line for the 341 path from a shared
 * Boleto_Parametro. Codigo_Barras drops the first two nosso numero digits and gets their check
 * digit from CalcularDACNossoNumero. It then assembles the 25-digit free field and the modulo-11
 * barcode digit, storing every piece on the parameter object. Linha_Digitavel rebuilds its first
 * three fields from the same inputs but reads NossoNumeroCalculado and
 * DigitoVerificadoCodigoBarras, so Codigo_Barras must run first on the same instance.
 */
using System;
namespace CALTARIX.Bancario.CNAB.Std.DAYCOVAL
{
	public class Boleto_Itau
	{
		private Boleto_Parametro myParametro = new Boleto_Parametro();

		public Boleto_Itau(Boleto_Parametro objParametro)
		//----------------------------------------------------
		{
			// Keeps the caller's object itself, so the results written later reach the caller.
			myParametro = objParametro;
		}

		public String Codigo_Barras()
		//---------------------------
		{
			// remove os dois digitos da esquerda do nosso número
			String sNossoNumeroSemAgConta = myParametro.NossoNumero.Substring(2, myParametro.NossoNumero.Length - 2);
			// From clsBoleto's 10-digit nosso numero, 8 digits remain. Only the first five of the
			// 6-digit ContaCorrente enter this check digit, while the free field uses all six.
			String sDAC_Nosso_Numero = CalcularDACNossoNumero(myParametro.CodigoAgenciaCooperativa, myParametro.ContaCorrente.Substring(0, 5), myParametro.Carteira, sNossoNumeroSemAgConta).ToString();

			myParametro.NossoNumeroCalculado = sNossoNumeroSemAgConta + sDAC_Nosso_Numero;

			String sComposicaoCampoLivreCodigoBarra;
			// Carteira 3 + nosso numero with its digit 9 + agency 4 + account 6 + "000" makes 25
			// digits.
			sComposicaoCampoLivreCodigoBarra = myParametro.Carteira + myParametro.NossoNumeroCalculado + myParametro.CodigoAgenciaCooperativa + myParametro.ContaCorrente + "000";

			myParametro.FatorVencimento = fator_Data(myParametro.Vencimento).ToString();

			String sComposicaoDacCampoLivreCodigoBarra;
			sComposicaoDacCampoLivreCodigoBarra = Digito_Codigo_Barra(myParametro.BancoCorrespondente + myParametro.Moeda + myParametro.FatorVencimento + myParametro.ValorBoleto + sComposicaoCampoLivreCodigoBarra);

			String sNossoNumero;
			// The barcode digit is inserted at index 4 of the 43 digits it was computed over.
			sNossoNumero = myParametro.BancoCorrespondente + myParametro.Moeda + sComposicaoDacCampoLivreCodigoBarra + myParametro.FatorVencimento + myParametro.ValorBoleto + sComposicaoCampoLivreCodigoBarra;

			myParametro.DigitoVerificadoCodigoBarras = sComposicaoDacCampoLivreCodigoBarra;
			myParametro.ComposicaoCampoLivreCodigoBarra = sComposicaoCampoLivreCodigoBarra;
			myParametro.CodigoBarra = sNossoNumero;

			String sCodigoBarra;
			sCodigoBarra = sNossoNumero;
			return sCodigoBarra;
		}

		public String Linha_Digitavel()
		//-----------------------------
		{
			// remove os dois digitos da esquerda do nosso número
			String nossoNumeroSemAgConta = myParametro.NossoNumero.Substring(2, myParametro.NossoNumero.Length - 2);

			String sCampo1;
			String sCampo2;
			String sCampo3;
			String sCampo4;
			String sCampo5;

			// The 8 digits are split 2 + 6 to sit where the free field has them: field 1 ends with
			// the first 2, and field 2 starts with the other 6 followed by the check digit.
			String digitoNossoNumero = nossoNumeroSemAgConta.Substring(0, 2),
				sequenciaNosso = nossoNumeroSemAgConta.Substring(2, 6),
				digitoNossoCalculado = myParametro.NossoNumeroCalculado.Substring(myParametro.NossoNumeroCalculado.Length - 1, 1);

			// Field 1 is bank 3 + moeda 1 + carteira 3 + 2 digits = 9, then its digit. Fields 2
			// and 3 carry 10 digits each plus a digit, so together the three hold the 25-digit
			// free field in order.
			sCampo1 = myParametro.BancoCorrespondente + myParametro.Moeda + myParametro.Carteira + digitoNossoNumero + Digito_Verificador(myParametro.BancoCorrespondente + myParametro.Moeda + myParametro.Carteira + digitoNossoNumero);
			sCampo2 = sequenciaNosso + digitoNossoCalculado + myParametro.CodigoAgenciaCooperativa.Substring(0, 3) + Digito_Verificador(sequenciaNosso + digitoNossoCalculado + myParametro.CodigoAgenciaCooperativa.Substring(0, 3));
			sCampo3 = myParametro.CodigoAgenciaCooperativa.Substring(3, 1) + myParametro.ContaCorrente + "000" + Digito_Verificador(myParametro.CodigoAgenciaCooperativa.Substring(3, 1) + myParametro.ContaCorrente + "000");
			// Fields 4 and 5 are the stored barcode digit and the factor plus value, 1 + 14
			// digits, for 47 in all.
			sCampo4 = myParametro.DigitoVerificadoCodigoBarras;
			sCampo5 = myParametro.FatorVencimento + myParametro.ValorBoleto;
			String sLinhaDigitavel;
			sLinhaDigitavel = sCampo1 + sCampo2 + sCampo3 + sCampo4 + sCampo5;

			return sLinhaDigitavel;
		}

		private String Digito_Nosso_Numero(String sNumero)
		//------------------------------------------------
		{
			Int32 iTamanho = sNumero.Length;
			Int32[] iMultiplicacao = { 2, 1, 2, 1, 2, 1, 2, 1, 2, 1, 2, 1, 2, 1, 2, 1, 2 };

			String sValor = sNumero;
			Int32 iTemp = 0;
			Int32 iTotal = 0;

			for (Int32 iP = 0; iP < iTamanho; iP++)
			{

				iTemp = Convert.ToInt32(sValor[iP].ToString()) * iMultiplicacao[iP];

				if (iTemp > 9)
				{
					Int32 iMod10 = 0;

					String sStr2 = iTemp.ToString();
					for (Int32 iLoop = 0; iLoop < sStr2.Length; iLoop++)
					{
						iMod10 += Convert.ToInt32(sStr2[iLoop].ToString());
					}

					iTotal += iMod10;
				}
				else
				{
					iTotal += iTemp;
				}
			}


			Int32 iResto;
			Int32 iDigito;

			iResto = 0;
			iDigito = 0;


			iResto = iTotal % 10;
			iDigito = 10 - iResto;

			if (iDigito > 9)
			{
				iDigito = 0;
			}

			return iDigito.ToString();
		}

		/// <summary>
		/// Pads the inputs to 4, 5, 3 and 8 digits, giving 20, then weights them 2,1,... from the
		/// right, adding the digit sum of any product above 9. For agency 1, account 2, carteira 3
		/// and nosso numero 4 the sum is 8 + 6 + 2 + 2 = 18; 18 % 10 = 8, so the digit is 2.
		/// PadLeft never shortens longer inputs.
		/// </summary>
		public int CalcularDACNossoNumero(string agencia, string conta, string carteira, string nossoNumero)
		//------------------------------------------------------------------------------
		{
			string constante1 = agencia.PadLeft(4, '0') +
				  conta.PadLeft(5, '0') +
				  carteira.PadLeft(3, '0') +
				  nossoNumero.PadLeft(8, '0');

			int soma = 0,
				j = 2;
			for (int i = constante1.Length - 1; i >= 0; i--)
			{
				int sub = int.Parse(constante1[i].ToString()) * j;
				soma += (sub > 9) ? (sub / 10) + (sub % 10) : sub;
				j = (j == 2) ? 1 : 2;
			}

			int resto = soma % 10;

			if (resto != 0)
			{
				return 10 - resto;
			}

			return 0;
		}

		/// <summary>
		/// Works as in the 707 class: the rightmost digit weighs 2, and the result is the distance
		/// from the total up to the next multiple of 10.
		/// </summary>
		private String Digito_Verificador(String sNumero)
		//-----------------------------------------------
		{
			Int32 iTamanho = sNumero.Length;
			Int32[] iMultiplicacao;

			if (iTamanho == 9)
			{
				iMultiplicacao = new Int32[] { 2, 1, 2, 1, 2, 1, 2, 1, 2 };
			}
			else
			{
				iMultiplicacao = new Int32[] { 1, 2, 1, 2, 1, 2, 1, 2, 1, 2 };
			}

			String sValor = sNumero;
			Int32 iTemp = 0;
			Int32 iTotal = 0;

			for (Int32 iP = 0; iP < iTamanho; iP++)
			{
				iTemp = Convert.ToInt32(sValor[iP].ToString()) * iMultiplicacao[iP];

				if (iTemp >= 10)
				{
					iTotal += (Convert.ToInt32(iTemp.ToString().Substring(0, 1)) + Convert.ToInt32(iTemp.ToString().Substring(1, 1)));
				}
				else
				{
					iTotal += iTemp;
				}
			}

			iTotal = (Multiplo10(iTotal) - iTotal);

			return iTotal.ToString();
		}

		/// <summary>
		/// Modulo 11 with weights 2 to 9 from the right. Remainders 0, 1 and 10 yield 1; any other
		/// remainder yields 11 minus it.
		/// </summary>
		private String Digito_Codigo_Barra(String sNumero)
		//------------------------------------------------
		{
			Int32 iTamanho = sNumero.Length;
			Int32[] iMultiplicacao = { 4, 3, 2, 9, 8, 7, 6, 5, 4, 3, 2, 9, 8, 7, 6, 5, 4, 3, 2, 9, 8, 7, 6, 5, 4, 3, 2, 9, 8, 7, 6, 5, 4, 3, 2, 9, 8, 7, 6, 5, 4, 3, 2 };

			String sValor = sNumero;
			Int32 iTemp = 0;
			Int32 iTotal = 0;

			for (Int32 iP = 0; iP < iTamanho; iP++)
			{
				iTemp = Convert.ToInt32(sValor[iP].ToString()) * iMultiplicacao[iP];

				iTotal += iTemp;
			}

			Int32 iResto;
			Int32 iDigito;

			iResto = 0;
			iDigito = 0;

			iResto = iTotal % 11;
			iDigito = 11 - iResto;

			if (iResto <= 1 || iResto > 9)
			{
				iDigito = 1;
			}

			return iDigito.ToString();
		}

		/// <summary>
		/// The due-date factor counts days from the first base date and restarts at 1000 on the
		/// second base date. It is stored unpadded and kept to four digits by clsBoleto's range
		/// check.
		/// </summary>
		private int fator_Data(DateTime Data)
		//----------------------------------
		{
			int ret = 0;

			DateTime niceDate1 = new DateTime(1997, 10, 7);
			DateTime niceDate2 = new DateTime(2025, 2, 22);

			ret = (int)((Data - niceDate1).TotalDays);

			if (Data >= niceDate2)
			{
				ret = (int)((Data - niceDate2).TotalDays) + 1000;
			}

			return (ret);
		}

		private DateTime Data_Fator(int fator)
		//-----------------------------------
		{
			DateTime niceDate1 = new DateTime(2000, 07, 03);

			if (fator == 0)
			{
				return (DateTime.MinValue);
			}
			else
			{
				return (niceDate1.AddDays(fator - 1000));
			}
		}

		/// <summary>
		/// Returns the next multiple of 10 at or above Numero.
		/// </summary>
		private int Multiplo10(int Numero)
		//--------------------------------
		{
			int ret = 0;

			if (Numero % 10 == 0)
			{
				ret = Numero;
			}
			else
			{
				ret = (Numero - (Numero % 10)) + 10;
			}

			return ret;
		}
	}
}
