using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;

namespace BriveVan.Negocios.Financeiro.CNAB.Remessa
{
	/// <summary>
	/// Gerador de remessa CNAB 400 do Banco Inter (077).
	///
	/// Carteiras:
	///  - 110 (faixa própria): quem emite o boleto é o sistema; o nosso
	///    número (11 dígitos) vai no registro do título. Impressão local = S.
	///  - 112/121 (carteira do banco): quem emite o boleto é o banco; o
	///    e-mail do sacado vai no registro tipo 3. Impressão local = N.
	///
	/// Parâmetros CNAB da conta:
	///  - inter_400_Carteira: 110, 112 ou 121 (obrigatório)
	///  - inter_400_PercentualMulta: Percentual de Multa; vazio ou zero =
	///    sem multa
	///  - inter_400_PercentualMoraMes: Percentual de Mora ao Mês; vazio ou
	///    zero = sem mora
	///  - inter_400_DiasLimitePagamento: dias para pagamento após o
	///    vencimento (obrigatório, inteiro de 1 a 60)
	///  - inter_400_MsgBoleto: texto livre de 70 caracteres (vazio = sai em
	///    branco)
	///  - inter_400_PrintBoletoLocal: S ou N (obrigatório, tem que bater com
	///    a carteira: 110 = S, 112/121 = N)
	/// </summary>
	public class Gerador_Inter_400 : Gerador_Layout_400
	{
		/// <summary>
		/// The agency sent is always this constant. The agency loaded for the account is not used
		/// here.
		/// </summary>
		private const string cntAgencia = "0001";
		private const string cntCarteira_Faixa_Propria = "110";
		private const string cntCarteira = "inter_400_Carteira";
		private const string cntOperacao = "inter_400_NumeroOperacao";
		private const string cntMulta = "inter_400_PercentualMulta";
		private const string cntMora = "inter_400_PercentualMoraMes";
		private const string cntDias_Limite = "inter_400_DiasLimitePagamento";
		private const string cntMensagem = "inter_400_MsgBoleto";
		private const string cntBoleto_Local = "inter_400_PrintBoletoLocal";
		/// <summary>Valor mínimo de título aceito pelo Inter.</summary>
		private static readonly decimal cntValor_Minimo = 2.50m;

		/// <summary>Confere o formato do e-mail do sacado.</summary>
		private static readonly Regex myEmail = new Regex(@"^[^@\s]+@[^@\s]+\.[^@\s]+$");

		public override string Banco_Codigo => "077";
		protected override string Nome_Banco => "Inter (CNAB 400)";

		protected override string[] Parametros_Numero
		{
			get { return new string[] { cntMulta, cntMora, cntDias_Limite }; }
		}

		/// <summary>Nome do arquivo de remessa.</summary>
		public static string Nome_Arquivo(long lSequencial)
		{
			// Campo.Num keeps only the rightmost 7 digits, so 42 gives CI400_001_0000042.REM and a
			// sequence above 9999999 loses its leading digits. The header uses the same 7-digit
			// sequence.
			return "CI400_001_" + Campo.Num(lSequencial, 7) + ".REM";
		}

		/// <summary>
		/// Valida os parâmetros da conta e os títulos antes de gerar o arquivo.
		/// </summary>
		public override Exception Validar(Contexto_Remessa objContexto)
		{
			Exception objErro;

			objErro = base.Validar(objContexto);

			if (objErro != null) return objErro;
			string sCarteira = Parametro(objContexto, cntCarteira);

			// Comparing after ToUpper means "s" is accepted as well.
			bool bPrint = (Parametro(objContexto, cntBoleto_Local).ToUpper() == "S");

			// The carteira is checked first because the print-flag rules below depend on it.
			if (sCarteira != cntCarteira_Faixa_Propria && sCarteira != "112" && sCarteira != "121")
			{
				return new CALTARIX.Exceptions.MensagemInformativa_Exception("Preencha a Carteira nos Parâmetros CNAB da conta: 110, 112 ou 121.");
			}

			if (sCarteira == cntCarteira_Faixa_Propria && !bPrint)
			{
				return new CALTARIX.Exceptions.MensagemInformativa_Exception("Na carteira 110 o boleto é do sistema: marque a impressão local como S nos Parâmetros CNAB da conta.");
			}

			if (sCarteira != cntCarteira_Faixa_Propria && bPrint)
			{
				return new CALTARIX.Exceptions.MensagemInformativa_Exception("Na carteira " + sCarteira + " quem emite o boleto é o banco: marque a impressão local como N nos Parâmetros CNAB da conta.");
			}

			decimal dDiasLimite = Campo.Numero(Parametro(objContexto, cntDias_Limite));

			// The base validation has already rejected non-numeric text, so this checks range and
			// whole number only. For example, "2,5" parses to 2.5 and fails the Math.Truncate
			// test.
			if (dDiasLimite < 1 || dDiasLimite > 60 || dDiasLimite != Math.Truncate(dDiasLimite))
			{
				return new CALTARIX.Exceptions.MensagemInformativa_Exception("Preencha os Dias para Pagamento após o Vencimento nos Parâmetros CNAB da conta: de 1 a 60.");
			}

			List<string> myProblemas = new List<string>();

			foreach (var myTitulo in objContexto.Titulos)
			{
				// The minimum is shown in pt-BR format, as "2,50".
				if (myTitulo.GridCol_Valor < cntValor_Minimo) myProblemas.Add(myTitulo.GridCol_Documento + ": valor abaixo do mínimo de " + cntValor_Minimo.ToString("N2", System.Globalization.CultureInfo.GetCultureInfo("pt-BR")));
				if (Campo.Aparar(myTitulo.Cobranca_Endereco) == string.Empty || Campo.Aparar(myTitulo.Cobranca_UF) == string.Empty || Campo.Aparar(myTitulo.Cobranca_CEP) == string.Empty) myProblemas.Add(myTitulo.GridCol_Documento + ": endereço de cobrança sem rua, UF ou CEP");
				// Only the length after trimming spaces is checked.
				if (sCarteira == cntCarteira_Faixa_Propria && Campo.Aparar(myTitulo.GridCol_Nosso_Numero).Length != 11) myProblemas.Add(myTitulo.GridCol_Documento + ": nosso número precisa ter 11 dígitos");
			}

			if (myProblemas.Count > 0)
			{
				// Every failing title is listed in one message instead of stopping at the first.
				return new CALTARIX.Exceptions.MensagemInformativa_Exception("O Inter não aceita estes títulos:\r\n" + string.Join("\r\n", myProblemas));
			}

			return null;
		}

		protected override List<string> Montar_Linhas(Contexto_Remessa objContexto, Empresa objEmpresa, List<Titulo> listTitulos)
		{
			// Conta_DV is blank when the stored account has no hyphen, or when the procedure
			// returned no row. This throws, while Validar returns its messages instead.
			if (objEmpresa.Conta_DV == string.Empty) throw new CALTARIX.Exceptions.MensagemInformativa_Exception("O código da conta precisa ter o dígito depois do hífen, como 12345678-9.");

			List<string> myArquivo = new List<string>();

			string sData = Campo.Data(objContexto.Data_Geracao);

			string sCarteira = Parametro(objContexto, cntCarteira);

			bool bPrint = (Parametro(objContexto, cntBoleto_Local).ToUpper() == "S");

			string sMensagem = Alfa_Limpo(Parametro(objContexto, cntMensagem), 70);

			decimal dMulta = Campo.Numero(Parametro(objContexto, cntMulta));
			decimal dMora = Campo.Numero(Parametro(objContexto, cntMora));
			// This takes the raw text instead of dDiasLimite. It relies on Validar having passed,
			// because Campo.Num strips "," and "." and would turn "1,5" into "15".
			string sDias_Limite = Campo.Num(Parametro(objContexto, cntDias_Limite), 2);
			int iSeq = 1;

			myArquivo.Add("01" + Campo.Alfa("REMESSA", 7) + "01" + Campo.Alfa("COBRANCA", 15) + Campo.Alfa(string.Empty, 20) + Alfa_Limpo(objEmpresa.Nome, 30) + Banco_Codigo + Campo.Alfa("INTER", 15) + Campo.Num(sData, 6) + Campo.Alfa(string.Empty, 10) + Campo.Num(objContexto.Sequencial_Arquivo, 7) + Campo.Alfa(string.Empty, 277) + Campo.Num(iSeq, 6));

			foreach (Gerador_Layout_400.Titulo myTitulo in listTitulos)
			{
				// The day after the due date is the start date for both fine and interest. It is
				// written only when that percentage is above zero.
				string sLimitesp = Campo.Data(myTitulo.Vencimento_Data.AddDays(1));

				// só a carteira própria leva o nosso número
				string sNossoNumero = sCarteira == cntCarteira_Faixa_Propria ? myTitulo.Nosso_Numero : "0";

				{
					StringBuilder myLinha = new StringBuilder();

					myLinha.Append("1");
					myLinha.Append(Campo.Alfa(string.Empty, 19));
					myLinha.Append(Campo.Num(sCarteira, 3));
					myLinha.Append(cntAgencia);
					myLinha.Append(Campo.Num(objEmpresa.Conta, 9));
					myLinha.Append(Campo.Alfa(objEmpresa.Conta_DV, 1));
					myLinha.Append(Campo.Alfa(myTitulo.Pkey, 25));
					myLinha.Append(Campo.Alfa(string.Empty, 3));
					// multa: percentual a partir do dia seguinte ao vencimento
					myLinha.Append(dMulta > 0 ? "2" : "0");
					myLinha.Append(Campo.Num("0", 13));
					// Percentages are sent with two implied decimals: 2% gives "200", written as
					// "0200".
					myLinha.Append(Campo.Num(Campo.Centavos(dMulta), 4));
					myLinha.Append(dMulta > 0 ? Campo.Num(sLimitesp, 6) : Campo.Num("0", 6));
					myLinha.Append(Campo.Num(sNossoNumero, 11));
					myLinha.Append(Campo.Alfa(string.Empty, 8));
					myLinha.Append("01");
					// This keeps the last 10 characters, so a long document number keeps its tail.
					myLinha.Append(Campo.Alfa(Gerador_Itau_400.Direita(myTitulo.Documento, 10), 10));
					myLinha.Append(Campo.Num(myTitulo.Vencimento, 6));
					myLinha.Append(Campo.Num(Campo.Centavos(myTitulo.Valor), 13));
					myLinha.Append(sDias_Limite);
					myLinha.Append(Campo.Alfa(string.Empty, 6));
					myLinha.Append("01");
					myLinha.Append("N");
					myLinha.Append(Campo.Alfa(string.Empty, 6));
					myLinha.Append(Campo.Alfa(string.Empty, 3));
					// mora: percentual ao mês a partir do dia seguinte ao vencimento
					myLinha.Append(dMora > 0 ? "2" : "0");
					myLinha.Append(Campo.Num("0", 13));
					myLinha.Append(Campo.Num(Campo.Centavos(dMora), 4));
					myLinha.Append(dMora > 0 ? Campo.Num(sLimitesp, 6) : Campo.Num("0", 6));
					myLinha.Append("0");
					myLinha.Append(Campo.Num("0", 13));
					myLinha.Append(Campo.Num("0", 4));
					myLinha.Append(Campo.Num("0", 6));
					myLinha.Append(Campo.Alfa(string.Empty, 13));
					myLinha.Append(Campo.Num(myTitulo.Tipo_Inscricao, 2));
					myLinha.Append(Campo.Num(myTitulo.Inscricao, 14));
					myLinha.Append(Alfa_Limpo(myTitulo.Nome, 40));
					// endereço: rua + complemento + " " + bairro + " " + cidade, em 38 caracteres
					string sEndereco = Campo.Aparar(myTitulo.Endereco);
					// The complement is added only when present. Bairro and Cidade are always
					// added, and Alfa_Limpo cuts the whole text at 38 characters.
					if (myTitulo.Complemento != string.Empty) sEndereco += " " + myTitulo.Complemento;
					sEndereco += " " + myTitulo.Bairro + " " + myTitulo.Cidade;
					myLinha.Append(Alfa_Limpo(sEndereco, 38));
					myLinha.Append(Campo.Alfa(myTitulo.UF, 2));
					myLinha.Append(Campo.Num(myTitulo.CEP, 8));
					myLinha.Append(sMensagem);
					// The pre-increment follows the header's 1, so sequence numbers stay
					// contiguous with e-mail records placed between titles.
					myLinha.Append(Campo.Num(++iSeq, 6));

					myArquivo.Add(myLinha.ToString());
				}

				// E-mail records go only to the bank-issued carteiras (print N). An address that
				// fails the pattern is left out without any message.
				if (!bPrint && myEmail.IsMatch(myTitulo.Email))
				{
					myArquivo.Add(Registro_Email(myTitulo.Email, ++iSeq));
				}
			}

			// The count field holds titles only, not e-mail records. The sequence field is the
			// number of the trailer line itself, which is the total line count.
			myArquivo.Add("9" + Campo.Num(listTitulos.Count, 6) + Campo.Alfa(string.Empty, 387) + Campo.Num(++iSeq, 6));

			return myArquivo;
		}

		/// <summary>
		/// Registro tipo 3: e-mail do sacado.
		/// </summary>
		private static string Registro_Email(string sEmail, int iSequencial)
		{
			StringBuilder myLinha = new StringBuilder();

			myLinha.Append("3");
			myLinha.Append(Campo.Alfa(sEmail, 50));
			myLinha.Append(Campo.Alfa(string.Empty, 10));
			myLinha.Append(Campo.Num("0", 2));
			myLinha.Append(Campo.Num("0", 14));
			myLinha.Append(Campo.Alfa(string.Empty, 60));
			myLinha.Append(Campo.Alfa(string.Empty, 60));
			myLinha.Append(Campo.Alfa(string.Empty, 45));
			myLinha.Append(Campo.Num("0", 8));
			myLinha.Append(Campo.Alfa(string.Empty, 30));
			myLinha.Append(Campo.Alfa(string.Empty, 2));
			myLinha.Append(Campo.Num("0", 5));
			myLinha.Append(Campo.Num("0", 10));
			myLinha.Append(Campo.Alfa(string.Empty, 97));
			myLinha.Append(Campo.Num(iSequencial, 6));

			return myLinha.ToString();
		}

		/// <summary>Texto sem acentos, no tamanho do campo.</summary>
		private static string Alfa_Limpo(string sTexto, int iTamanho)
		{
			return Campo.Alfa(Campo.Sem_Acentos(sTexto), iTamanho);
		}
	}
}
