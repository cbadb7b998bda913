/*
 * Builds the 44-digit barcode and the 47-digit typeable line for the 707 path from a shared
 * Boleto_Parametro. Codigo_Barras works out the nosso numero check digit, the 25-digit free field,
 * the due-date factor and the modulo-11 barcode digit, and writes each one onto the parameter
 * object. Linha_Digitavel only reads those written fields, so it must run after Codigo_Barras on
 * the same instance.
 */
using System;
namespace CALTARIX.Bancario.CNAB.Std.DAYCOVAL
{
	public class Boleto_Daycoval
	{
		private Boleto_Parametro myParametro = new Boleto_Parametro();

		public Boleto_Daycoval(Boleto_Parametro objParametro)
		//----------------------------------------------------
		{
			// Keeps the caller's object itself, so the fields that Codigo_Barras writes are
			// visible to the caller afterwards.
			myParametro = objParametro;
		}

		public String Codigo_Barras()
		//---------------------------
		{
			String sDAC_Nosso_Numero;
			String sComposicaoCampoLivreCodigoBarra;
			String sComposicaoDacCampoLivreCodigoBarra;
			String sNossoNumero;
			String sCodigoBarra;

			// With the sizes clsBoleto produces (agency 4, carteira 3, nosso numero 10), this is
			// 17 digits, one for each weight in Digito_Nosso_Numero.
			sDAC_Nosso_Numero = Digito_Nosso_Numero(myParametro.CodigoAgenciaCooperativa + myParametro.Carteira + myParametro.NossoNumero);
			myParametro.NossoNumeroCalculado = myParametro.NossoNumero + sDAC_Nosso_Numero;

			// Agency 4 + carteira 3 + operacao 7 + nosso numero with its digit 11 makes 25 digits,
			// which Linha_Digitavel later slices at 0, 5 and 15.
			sComposicaoCampoLivreCodigoBarra = myParametro.CodigoAgenciaCooperativa + myParametro.Carteira + myParametro.Operacao + myParametro.NossoNumeroCalculado;
			myParametro.FatorVencimento = fator_Data(myParametro.Vencimento).ToString();
			sComposicaoDacCampoLivreCodigoBarra = Digito_Codigo_Barra(myParametro.BancoCorrespondente + myParametro.Moeda + myParametro.FatorVencimento + myParametro.ValorBoleto + sComposicaoCampoLivreCodigoBarra);

			// The modulo-11 digit goes in at index 4, between the 4 leading digits and the other
			// 39 it was computed over, giving 44.
			sNossoNumero = myParametro.BancoCorrespondente + myParametro.Moeda + sComposicaoDacCampoLivreCodigoBarra + myParametro.FatorVencimento + myParametro.ValorBoleto + sComposicaoCampoLivreCodigoBarra;

			myParametro.DigitoVerificadoCodigoBarras = sComposicaoDacCampoLivreCodigoBarra;
			myParametro.ComposicaoCampoLivreCodigoBarra = sComposicaoCampoLivreCodigoBarra;
			myParametro.CodigoBarra = sNossoNumero;

			sCodigoBarra = sNossoNumero;
			return sCodigoBarra;
		}

		public String Linha_Digitavel()
		//-----------------------------
		{
			String sNossoNumero;
			String sCampo1;
			String sCampo2;
			String sCampo3;
			String sCampo4;
			String sCampo5;


			// Fields 1 to 3 are 9, 10 and 10 digits, each followed by its Digito_Verificador
			// digit. Fields 4 and 5 copy the barcode's index 4 and its indexes 5 to 18, so the
			// total is 10+11+11+1+14 = 47.
			sCampo1 = myParametro.BancoCorrespondente + myParametro.Moeda + myParametro.ComposicaoCampoLivreCodigoBarra.Substring(0, 5) + Digito_Verificador(myParametro.BancoCorrespondente + myParametro.Moeda + myParametro.ComposicaoCampoLivreCodigoBarra.Substring(0, 5));
			sCampo2 = myParametro.ComposicaoCampoLivreCodigoBarra.Substring(5, 10) + Digito_Verificador(myParametro.ComposicaoCampoLivreCodigoBarra.Substring(5, 10));
			sCampo3 = myParametro.ComposicaoCampoLivreCodigoBarra.Substring(15, 10) + Digito_Verificador(myParametro.ComposicaoCampoLivreCodigoBarra.Substring(15, 10));
			sCampo4 = myParametro.CodigoBarra.Substring(4, 1);
			sCampo5 = myParametro.CodigoBarra.Substring(5, 4) + myParametro.CodigoBarra.Substring(9, 10);

			sNossoNumero = sCampo1 + sCampo2 + sCampo3 + sCampo4 + sCampo5;

			return sNossoNumero;
		}

		/// <summary>
		/// Modulo 10 with weights 2,1,... from the left, where a product above 9 adds its digit
		/// sum. For "12" the total is 2 + 2 = 4, so the digit is 10 - 4 = 6; a total ending in 0
		/// gives 0.
		/// </summary>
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
		/// A 9-digit field is weighted 2,1,...,2 and a 10-digit field 1,2,...,2, so the rightmost
		/// digit always weighs 2. For "123456789" the reduced products sum to 43, Multiplo10 gives
		/// 50, and the digit is 7.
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
		/// Weights run 2 to 9 repeatedly from the right across the 43 digits. A total of 105 gives
		/// 105 % 11 = 6, so the digit is 5; remainders 0, 1 and 10 all give 1.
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
		/// Counts days from the first base date; from the second base date on, it counts days from
		/// that date plus 1000, so that date gives 1000 again.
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
		/// Rounds up to a multiple of 10: 43 gives 50, and 40 stays 40.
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
