/*
 * Validates and normalizes raw boleto inputs, routes them through one Boleto_Parametro to the 341
 * or 707 generator, and returns the barcode, a grouped typeable line and the computed nosso numero
 * in a clsBoleto_Preenchido. Each failed check returns early with Sucesso left false and a message
 * in Erro.
 */
using System;
using CALTARIX.Extensions;

namespace CALTARIX.Bancario.CNAB.Std.DAYCOVAL
{
	public class clsBoleto
	{
		public const string BANCO_CORRESPONDENTE_ITAU = "341";
		public const string BANCO_CORRESPONDENTE_DAYCOVAL = "707";
		private const string MOEDA = "9";
		/// <summary>
		/// These are the widths each input is zero-filled to; the generators' slicing and the 44
		/// and 47 totals depend on them.
		/// </summary>
		private const int TAM_AGENCIA = 4;
		private const int TAM_CARTEIRA = 3;
		private const int TAM_CONTA = 6;
		private const int TAM_OPERACAO = 7;
		private const int TAM_NOSSO_NUMERO = 10;
		private const int TAM_VALOR = 10;
		private const int TAM_CODIGO_BARRAS = 44;
		private const int TAM_IPTE = 47;
		/// <summary>
		/// The output fields stay empty unless Sucesso is true.
		/// </summary>
		public class clsBoleto_Preenchido
		{
			public bool Sucesso { get; set; }
			public string Erro { get; set; } = string.Empty;
			public string IPTE_Formatado { get; set; } = string.Empty;
			public string Codigo_Barras { get; set; } = string.Empty;
			public string DAC_Nosso_Numero { get; set; } = string.Empty;
			public string Nosso_Numero_Calculado { get; set; } = string.Empty;
		}

		public static clsBoleto.clsBoleto_Preenchido Gerar_Dados_Boleto(string banco_correspondente, string codigo_banco, string agencia, string conta_corrente, string carteira, string operacao, string nosso_numero, DateTime vencimento, DateTime emissao, decimal valor)
		//-----------------------------------------------------------------------------------------------------------------------------------------------------------------------
		{
			clsBoleto.clsBoleto_Preenchido myRetorno = new clsBoleto.clsBoleto_Preenchido();

			string sBancoCorrespondente;
			string sCompensacao;
			string sAgencia;
			string sContaCorrente;
			string sCarteira;
			string sNossoNumero;
			string sOperacao;
			string sValorBoleto;
			string sCodigoBarra;
			string sIpte;

			// The comparison and the error message use the result of CALTARIX_Pegar_Numeros, not
			// the raw input.
			sBancoCorrespondente = banco_correspondente.CALTARIX_Pegar_Numeros();

			if (sBancoCorrespondente != BANCO_CORRESPONDENTE_ITAU && sBancoCorrespondente != BANCO_CORRESPONDENTE_DAYCOVAL)
			{
				myRetorno.Erro = $"Banco correspondente invalido ({sBancoCorrespondente}). Esperado 341 (cobranca pelo Itau) ou 707 (Daycoval).";
				return myRetorno;
			}

			// Normalizar returns null both when nothing is left after CALTARIX_Pegar_Numeros and
			// when the input is longer than the width.
			sCompensacao = Normalizar(codigo_banco, 3);
			if (sCompensacao == null)
			{
				myRetorno.Erro = "Codigo do banco invalido. Esperado ate 3 digitos numericos.";
				return myRetorno;
			}

			sAgencia = Normalizar(agencia, TAM_AGENCIA);
			if (sAgencia == null)
			{
				myRetorno.Erro = $"Agencia invalida. Esperado ate {TAM_AGENCIA} digitos numericos, sem o digito verificador.";
				return myRetorno;
			}

			sContaCorrente = Normalizar(conta_corrente, TAM_CONTA);
			if (sContaCorrente == null)
			{
				myRetorno.Erro = $"Conta corrente invalida. Esperado ate {TAM_CONTA} digitos numericos.";
				return myRetorno;
			}

			sCarteira = Normalizar(carteira, TAM_CARTEIRA);
			if (sCarteira == null)
			{
				myRetorno.Erro = $"Carteira invalida. Esperado ate {TAM_CARTEIRA} digitos numericos.";
				return myRetorno;
			}

			sNossoNumero = Normalizar(nosso_numero, TAM_NOSSO_NUMERO);
			if (sNossoNumero == null)
			{
				myRetorno.Erro = $"Nosso numero invalido. Esperado ate {TAM_NOSSO_NUMERO} digitos numericos, sem o digito verificador.";
				return myRetorno;
			}

			sOperacao = Normalizar(operacao, TAM_OPERACAO);
			// For 707, a missing or over-long operacao is an error; for 341, it is replaced by
			// zeros.
			if (sOperacao == null)
			{
				if (sBancoCorrespondente == BANCO_CORRESPONDENTE_DAYCOVAL)
				{
					myRetorno.Erro = $"Operacao invalida. Esperado ate {TAM_OPERACAO} digitos numericos.";
					return myRetorno;
				}
				// Itau 341: operacao opcional, preenchida com zeros.
				sOperacao = string.Empty.CALTARIX_Preencher_Zeros(TAM_OPERACAO);
			}

			// Rejects dates whose factor falls outside 1000 to 9999, since the barcode holds only
			// four factor digits.
			if (!Conferir_Fator_Vencimento(vencimento))
			{
				myRetorno.Erro = "Data de vencimento fora da faixa suportada pelo fator de vencimento (4 posicoes).";
				return myRetorno;
			}

			if (valor <= 0)
			{
				myRetorno.Erro = "Valor do titulo deve ser maior que zero.";
				return myRetorno;
			}
			// This is the largest two-decimal amount that fits in 10 digits; 99999999.995 rounds
			// away from zero to 100000000.00 and is refused.
			if (Math.Round(valor, 2, MidpointRounding.AwayFromZero) > 99999999.99m)
			{
				myRetorno.Erro = $"Valor do titulo excede o limite de {TAM_VALOR} posicoes do codigo de barras (R$ 99.999.999,99).";
				return myRetorno;
			}
			sValorBoleto = valor.CALTARIX_Pegar_Numero_Largura_Fixa(2, TAM_VALOR);

			Boleto_Parametro myParametro = new Boleto_Parametro();

			myParametro.Compensacao = sCompensacao;
			myParametro.BancoCorrespondente = sBancoCorrespondente;
			myParametro.Moeda = MOEDA;
			myParametro.Carteira = sCarteira;
			myParametro.Vencimento = vencimento;
			myParametro.Emissao = emissao;
			myParametro.CodigoAgenciaCooperativa = sAgencia;
			myParametro.ContaCorrente = sContaCorrente;
			myParametro.ValorBoleto = sValorBoleto;
			myParametro.NossoNumero = sNossoNumero;
			myParametro.Operacao = sOperacao;

			// Both generators need Codigo_Barras before Linha_Digitavel, because the line reads
			// fields that the barcode call stores.
			if (sBancoCorrespondente == BANCO_CORRESPONDENTE_ITAU)
			{
				Boleto_Itau myBoleto_Itau = new Boleto_Itau(myParametro);
				sCodigoBarra = myBoleto_Itau.Codigo_Barras();
				sIpte = myBoleto_Itau.Linha_Digitavel();
			}
			else
			{
				Boleto_Daycoval myBoleto_Daycoval = new Boleto_Daycoval(myParametro);
				sCodigoBarra = myBoleto_Daycoval.Codigo_Barras();
				sIpte = myBoleto_Daycoval.Linha_Digitavel();
			}

			// A final guard: any input combination that yields the wrong length is reported
			// instead of returned.
			if (sCodigoBarra == null || sCodigoBarra.Length != TAM_CODIGO_BARRAS)
			{
				myRetorno.Erro = $"O codigo de barras gerado tem {(sCodigoBarra == null ? 0 : sCodigoBarra.Length)} posicoes em vez de {TAM_CODIGO_BARRAS}.";
				return myRetorno;
			}
			if (sIpte == null || sIpte.Length != TAM_IPTE)
			{
				myRetorno.Erro = $"A linha digitavel gerada tem {(sIpte == null ? 0 : sIpte.Length)} digitos em vez de {TAM_IPTE}.";
				return myRetorno;
			}

			string sLinhaFormatada;
			// Groups the 47 digits as 5.5 5.6 5.6 1 14, matching the generator's fields, so the
			// check digits of fields 1 to 3 close the 2nd, 4th and 6th groups.
			sLinhaFormatada = sIpte.Substring(0, 5) + "." + sIpte.Substring(5, 5) + " ";
			sLinhaFormatada += sIpte.Substring(10, 5) + "." + sIpte.Substring(15, 6) + " ";
			sLinhaFormatada += sIpte.Substring(21, 5) + "." + sIpte.Substring(26, 6) + " ";
			sLinhaFormatada += sIpte.Substring(32, 1) + " " + sIpte.Substring(33, 14);

			myRetorno.Codigo_Barras = sCodigoBarra;
			myRetorno.IPTE_Formatado = sLinhaFormatada;
			myRetorno.Nosso_Numero_Calculado = myParametro.NossoNumeroCalculado;
			// Both generators append the check digit as the last character of
			// NossoNumeroCalculado.
			myRetorno.DAC_Nosso_Numero = myParametro.NossoNumeroCalculado.CALTARIX_Pegar_Direita(1);
			myRetorno.Sucesso = true;

			return myRetorno;
		}

		/// <summary>
		/// Keeps the result of CALTARIX_Pegar_Numeros and refuses it when empty or longer than
		/// iTamanho. Otherwise it hands the result to CALTARIX_Preencher_Zeros with that width, so
		/// over-long input is refused rather than cut.
		/// </summary>
		private static string Normalizar(string sValor, int iTamanho)
		//-----------------------------------------------------------
		{
			string sApenasNumeros = sValor.CALTARIX_Pegar_Numeros();
			if (sApenasNumeros.Length == 0 || sApenasNumeros.Length > iTamanho)
			{
				return null;
			}

			return sApenasNumeros.CALTARIX_Preencher_Zeros(iTamanho);
		}

		/// <summary>
		/// Repeats the factor rule of fator_Data, using only the date part.
		/// </summary>
		private static bool Conferir_Fator_Vencimento(DateTime dVencimento)
		//------------------------------------------------------------------
		{
			DateTime dBase_1997 = new DateTime(1997, 10, 7);
			DateTime dBase_2025 = new DateTime(2025, 2, 22);
			int iFator = (int)(dVencimento.Date - dBase_1997).TotalDays;
			if (dVencimento.Date >= dBase_2025)
			{
				iFator = (int)(dVencimento.Date - dBase_2025).TotalDays + 1000;
			}
			// Dates before the first base date, within 1000 days after it, or 9000 or more days
			// after the second base date all fall outside the range.
			return (iFator >= 1000 && iFator <= 9999);
		}
	}


}
