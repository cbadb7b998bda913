/*
 * Carries the inputs and outputs of one boleto between clsBoleto and the Boleto_Itau and
 * Boleto_Daycoval generators. clsBoleto sets the inputs. Codigo_Barras then writes
 * NossoNumeroCalculado, FatorVencimento, DigitoVerificadoCodigoBarras,
 * ComposicaoCampoLivreCodigoBarra and CodigoBarra, and Linha_Digitavel reads them back. Every
 * property is a plain get/set with no checks, and any field the caller leaves unset keeps its
 * default.
 */
using System;
namespace CALTARIX.Bancario.CNAB.Std.DAYCOVAL
{
	public class Boleto_Parametro
	{
		private string myCompensacao = "748";
		public string Compensacao
		//-----------------------
		{
			get { return myCompensacao; }
			set { myCompensacao = value; }
		}

		/// <summary>
		/// Joined as a single character after the bank code in both the barcode and the line.
		/// </summary>
		private string myMoeda = "9";
		public string Moeda
		//----------------
		{
			get { return myMoeda; }
			set { myMoeda = value; }
		}

		private string myCarteira = "1";
		public string Carteira
		//------------------
		{
			get { return myCarteira; }
			set { myCarteira = value; }
		}

		/// <summary>
		/// Read only through the due-date factor in Codigo_Barras.
		/// </summary>
		private DateTime myVencimento = DateTime.MinValue;
		public DateTime Vencimento
		//------------------------
		{
			get { return myVencimento; }
			set { myVencimento = value; }
		}

		private DateTime myEmissao = DateTime.MinValue;
		public DateTime Emissao
		//----------------------
		{
			get { return myEmissao; }
			set { myEmissao = value; }
		}

		private string myCodigoAgenciaCooperativa = "0738";
		public string CodigoAgenciaCooperativa
		//------------------------------------
		{
			get { return myCodigoAgenciaCooperativa; }
			set { myCodigoAgenciaCooperativa = value; }
		}

		/// <summary>
		/// Placed unchanged at barcode positions 9 to 18, so it must be exactly 10 digits for the
		/// 44-digit length to hold.
		/// </summary>
		private string myValorBoleto = "0000100050";
		public string ValorBoleto
		//---------------------
		{
			get { return myValorBoleto; }
			set { myValorBoleto = value; }
		}

		private string myCodigoModalidade = "01";
		public string CodigoModalidade
		//--------------------------
		{
			get { return myCodigoModalidade; }
			set { myCodigoModalidade = value; }
		}

		private string myCodigoBeneficiarioCliente = "0269964";
		public string CodigoBeneficiarioCliente
		//------------------------------------
		{
			get { return myCodigoBeneficiarioCliente; }
			set { myCodigoBeneficiarioCliente = value; }
		}

		private string myDigitoBeneficiarioCliente = "4";
		public string DigitoBeneficiarioCliente
		//------------------------------------
		{
			get { return myDigitoBeneficiarioCliente; }
			set { myDigitoBeneficiarioCliente = value; }
		}

		/// <summary>
		/// The 707 path uses all of it, while the 341 path drops its first two characters.
		/// </summary>
		private string myNossoNumero = "0000000";
		public string NossoNumero
		//---------------------
		{
			get { return myNossoNumero; }
			set { myNossoNumero = value; }
		}

		private string myNumeroParcela = "000";
		public string NumeroParcela
		//----------------------
		{
			get { return myNumeroParcela; }
			set { myNumeroParcela = value; }
		}

		private string myOperacao = "1728589";
		public string Operacao
		//------------------
		{
			get { return myOperacao; }
			set { myOperacao = value; }
		}

		/// <summary>
		/// Written by Codigo_Barras as 25 digits; Linha_Digitavel slices it, so it must be set
		/// before that call.
		/// </summary>
		private string myComposicaoCampoLivreCodigoBarra = string.Empty;
		public string ComposicaoCampoLivreCodigoBarra
		//------------------------------------------
		{
			get { return myComposicaoCampoLivreCodigoBarra; }
			set { myComposicaoCampoLivreCodigoBarra = value; }
		}

		/// <summary>
		/// Holds the nosso numero plus its check digit, with the digit as the last character.
		/// </summary>
		private string myNossoNumeroCalculado = string.Empty;
		public string NossoNumeroCalculado
		//-------------------------------
		{
			get { return myNossoNumeroCalculado; }
			set { myNossoNumeroCalculado = value; }
		}

		private string myDigitoVerificadoCodigoBarras = string.Empty;
		public string DigitoVerificadoCodigoBarras
		//------------------------------------
		{
			get { return myDigitoVerificadoCodigoBarras; }
			set { myDigitoVerificadoCodigoBarras = value; }
		}

		/// <summary>
		/// Holds the factor as an unpadded decimal string.
		/// </summary>
		private string myFatorVencimento = string.Empty;
		public string FatorVencimento
		//-------------------------
		{
			get { return myFatorVencimento; }
			set { myFatorVencimento = value; }
		}

		/// <summary>
		/// Holds the full 44-digit barcode, which the 707 line builder indexes into.
		/// </summary>
		private string myCodigoBarra = string.Empty;
		public string CodigoBarra
		//-------------------
		{
			get { return myCodigoBarra; }
			set { myCodigoBarra = value; }
		}

		/// <summary>
		/// Every barcode and line starts with this value, so it must be set to the 3-digit bank
		/// code before generation.
		/// </summary>
		private string myBancoCorrespondente = string.Empty;
		public string BancoCorrespondente
		//----------------------------
		{
			get { return myBancoCorrespondente; }
			set { myBancoCorrespondente = value; }
		}

		/// <summary>
		/// Boleto_Itau takes its first five characters, so it needs at least five before use.
		/// </summary>
		private string myContaCorrente = string.Empty;
		public string ContaCorrente
		//--------------------
		{
			get { return myContaCorrente; }
			set { myContaCorrente = value; }
		}

	}
}
