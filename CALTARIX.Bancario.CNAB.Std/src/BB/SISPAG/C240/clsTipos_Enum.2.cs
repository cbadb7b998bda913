/*
 * Holds the layout's code tables as enums nested in one class, grouped by header, lote, detail and
 * segment regions. The segment classes cast these enums to int before writing them. The number
 * stored in each member therefore goes into the file, not its name, and changing a value changes
 * the output.
 */
namespace CALTARIX.Bancario.CNAB.Std.BB.SISPAG.C240
{
	public class clsTipos_Enum
	{

		#region Header de Arquivo

		public enum eCodigo_Camara_Centralizadora
		{
			/// <summary>
			/// NENHUM is 0, so an unset field of this enum type already holds NENHUM.
			/// </summary>
			TED = 18,
			DOC = 700,
			NENHUM = 0
		}

		public enum eCodigo_Camara_Centralizadora_Deposito_Judicial
		{
			/// <summary>
			/// TED and TED_2 are separate codes, 18 and 988, both named TED.
			/// </summary>
			TED = 18, DOC = 700, TED_2 = 988
		}

		public enum eCodigo_Identificacao_Tributo
		{
			/// <summary>
			/// These three values equal the GARE members of eHeader_Lote_ON_Forma_Pagamento, 22 to
			/// 24.
			/// </summary>
			GARE_SP_ICMS = 22,
			GARE_SP_DR = 23,
			GARE_SP_ITCMD = 24
		}

		public enum eTipo_Arquivo
		{
			Arquivo_Remessa = 1,
			Arquivo_Retorno = 2
		}

		public enum eTipo_Inscricao_Beneficiario
		{
			CPF = 1,
			CNPJ = 2
		}

		public enum eTipo_Inscricao_Pagador
		{
			CPF = 1,
			CNPJ = 2
		}

		public enum eTipo_Inscricao_Pagador_Avalista
		{
			NAO = 0,
			CPF = 1,
			CNPJ = 2
		}

		#endregion

		#region Header de Lote

		public enum eForma_Pagamento
		{
			Boleto_BB = 30,
			Boleto_Outros_Bancos = 31
		}

		public enum eHeader_Lote_J_Tipo_Inscricao_Empresa
		{
			CPF = 1,
			CNPJ = 2
		}

		public enum eHeader_Lote_ON_Forma_Pagamento
		{
			Sem_Codigo_Barras = 11,
			Tributo_DARF_Normal = 16,
			Tributo_GSP = 17,
			Tributo_DARF_Simples = 18,
			Tributo_DARJ = 21,
			Tributo_GARE_SP_ICMS = 22,
			Tributo_GARE_SP_DR = 23,
			Tributo_GARE_SP_ITCMD = 24
		}

		/// <summary>
		/// The DARJ fragment writes this as two columns. The numbering has no 5, and 0 is not a
		/// member.
		/// </summary>
		public enum eTipo_Identificacao_Contribuinte
		{
			CNPJ = 1,
			CPF = 2,
			NIT_PIS_PASEP = 3,
			CEI = 4,
			NB = 6,
			Numero_Titulo = 7,
			DEBCAD = 8,
			Referencia = 9
		}

		#endregion

		#region Detalhe

		public enum eTipo_Forma_Lancamento
		{
			Conta_Corrente = 1,
			DOC_TED = 3,
			Poupanca = 5,
			TED_Outra_Titularidade = 41,
			TED_Mesma_Titularidade = 43
		}

		public enum eTipo_Inscricao_Favorecido
		{
			CPF = 1,
			CNPJ = 2
		}

		public enum eTipo_Inscricao_Empresa
		{
			NAO = 0,
			CPF = 1,
			CNPJ = 2
		}

		#endregion

		#region Segmentos

		/// <summary>
		/// Segment O writes this as one column, so each value must stay a single digit.
		/// </summary>
		public enum eTipo_Movimento
		{
			Inclusao = 0,
			Exclusao = 9
		}

		/// <summary>
		/// Segment O writes this as two '0'-filled columns, so any new value must fit in two
		/// digits.
		/// </summary>
		public enum eCodigo_Instrucao_Movimento
		{
			Inclusao = 0,
			Exclusao = 99
		}

		public enum eCodigo_Movimento_Remessa
		{
			Inclusao = 0,
			Exclusao = 99
		}

		public enum eTipo_Servico
		{
			Pagamento_Fornecedor = 20,
			Pagamento_Salario = 30,
			Pagamento_Diversos = 98
		}

		/// <summary>
		/// This enum has the same names and numbers as eTipo_Identificacao_Contribuinte. The W1
		/// fragment writes it as 6-column text.
		/// </summary>
		public enum eCodigo_Receita_Tributo
		{
			CNPJ = 1,
			CPF = 2,
			NIT_PIS_PASEP = 3,
			CEI = 4,
			NB = 6,
			Numero_Titulo = 7,
			DEBCAD = 8,
			Referencia = 9
		}

		#endregion

	}

}
