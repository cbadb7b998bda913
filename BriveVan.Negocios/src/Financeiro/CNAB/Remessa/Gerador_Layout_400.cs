/*
 * Shared base for CNAB 400 remittance generators. Montar loads the company and account data
 * through a stored procedure and wraps each title of the context into a preformatted Titulo. It
 * then passes both to the bank's Montar_Linhas and joins the returned lines with CRLF, leaving no
 * break after the last line. Validar returns, rather than throws, an exception that lists the
 * parameters a subclass declares numeric but that do not parse; it returns null when every one
 * passes. Subclasses read parameters through Parametro, which trims them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using CALTARIX.Exceptions;

namespace BriveVan.Negocios.Financeiro.CNAB.Remessa
{
	/// <summary>
	/// Base dos geradores de remessa CNAB 400. Guarda o que é igual em todos
	/// os bancos: o carregamento dos dados da empresa e a montagem do texto.
	/// </summary>
	public abstract class Gerador_Layout_400 : IGerador_Remessa
	{
		public abstract string Banco_Codigo { get; }

		protected abstract string Nome_Banco { get; }

		/// <summary>
		/// Parâmetros CNAB da conta com valor numérico, para a validação
		/// genérica.
		/// </summary>
		protected abstract string[] Parametros_Numero { get; }

		protected abstract List<string> Montar_Linhas(Contexto_Remessa objContexto, Empresa objEmpresa, List<Titulo> listTitulos);

		public string Tipo_CNAB { get { return "400"; } }

		/// <summary>
		/// Checa os parâmetros numéricos da conta e devolve a mensagem pro
		/// usuário.
		/// </summary>
		public virtual Exception Validar(Contexto_Remessa objContexto)
		{
			// Blank parameters are skipped. "1,5", "1.000,5" and "1.5" all parse, while a value
			// like "abc" lands in the list, in declaration order.
			List<string> myInvalidos = Parametros_Numero
				.Where(x => !string.IsNullOrWhiteSpace(objContexto.Parametro(x)) && !Campo.Numero_Valido(objContexto.Parametro(x)))
				.ToList();

			if (myInvalidos.Count > 0)
			{
				return new MensagemInformativa_Exception("Os parâmetros de CNAB da conta têm valor que não é número para a remessa do " + Nome_Banco + ": " + string.Join(", ", myInvalidos) + ". Corrija-os em Parâmetros CNAB, na Manutenção de Contas Bancárias.");
			}

			return null;
		}

		public string Montar(Contexto_Remessa objContexto)
		{
			// Loaded once per file. When the procedure returns no row, the Empresa comes back with
			// every field empty instead of failing.
			Empresa objEmpresa = Empresa.Carregar(objContexto);

			List<Titulo> listTitulos = objContexto.Titulos.Select(x => new Titulo(x)).ToList();

			// No CRLF follows the last line.
			return string.Join("\r\n", Montar_Linhas(objContexto, objEmpresa, listTitulos));
		}

		/// <summary>
		/// Campo.Aparar turns null into empty and trims spaces, so callers can call ToUpper or
		/// compare with string.Empty directly.
		/// </summary>
		protected static string Parametro(Contexto_Remessa objContexto, string sNome)
		{
			return Campo.Aparar(objContexto.Parametro(sNome));
		}

		/// <summary>Dados da empresa e da conta para a remessa.</summary>
		protected class Empresa
		{
			/// <summary>
			/// Every property starts empty, so an account with no procedure row still yields empty
			/// strings rather than nulls.
			/// </summary>
			public string Nome { get; private set; } = string.Empty;
			public string CNPJ { get; private set; } = string.Empty;
			public string Cessao_Nome { get; private set; } = string.Empty;
			public string Cessao_CNPJ { get; private set; } = string.Empty;
			public string Agencia { get; private set; } = string.Empty;
			public string Agencia_DV { get; private set; } = string.Empty;
			public string Conta { get; private set; } = string.Empty;
			public string Conta_DV { get; private set; } = string.Empty;

			public static Empresa Carregar(Contexto_Remessa objContexto)
			{
				CALTARIX.Stored_Procedure myProcedure = new CALTARIX.Stored_Procedure("sp_Negocios_Remessa_Cobranca_Conta_Empresa");
				myProcedure.Adicionar_Parametro("@bacc_pkey", SqlDbType.Char, objContexto.Conta.Pkey, false);

				objContexto.Conexao.Carregar_Stored_Procedure(myProcedure);

				Empresa myEmpresa = new Empresa();

				if (myProcedure.Retorno_DataSet.Tables[0].Rows.Count == 0) return myEmpresa;

				// Only the first row is read.
				DataRow myRow = myProcedure.Retorno_DataSet.Tables[0].Rows[0];

				myEmpresa.Nome = myRow["Empresa_Nome"].ToString();
				myEmpresa.CNPJ = myRow["Empresa_CNPJ"].ToString();
				// The cessão fields are trimmed so that whitespace-only values count as empty in
				// the subclasses' != string.Empty tests.
				myEmpresa.Cessao_Nome = Campo.Aparar(myRow["Cessao_Nome"].ToString());
				myEmpresa.Cessao_CNPJ = Campo.Aparar(myRow["Cessao_CNPJ"].ToString());

				string sValor, sDV;

				// Conta "12345678-9" splits into 12345678 and 9; with no hyphen, the DV is empty.
				Campo.Separar_DV(Campo.Aparar(myRow["Conta"].ToString()), out sValor, out sDV);
				myEmpresa.Conta = sValor;
				myEmpresa.Conta_DV = sDV;

				// Agência is split without a prior trim. Without a hyphen its raw text is kept,
				// and Campo.Num trims it later.
				Campo.Separar_DV(myRow["Agencia"].ToString(), out sValor, out sDV);
				myEmpresa.Agencia = sValor;
				myEmpresa.Agencia_DV = sDV;

				return myEmpresa;
			}
		}

		/// <summary>
		/// Dados do título já formatados para a remessa.
		/// </summary>
		protected class Titulo
		{
			public string Pkey { get; private set; }
			public string Documento { get; private set; }
			public decimal Valor { get; private set; }
			public string Vencimento { get; private set; }
			public DateTime Vencimento_Data { get; private set; }
			public string Emissao { get; private set; }
			public string Tipo_Inscricao { get; private set; }
			public string Inscricao { get; private set; }
			public string Nome { get; private set; }
			public string Endereco { get; private set; }
			public string Complemento { get; private set; }
			public string Bairro { get; private set; }
			public string CEP { get; private set; }
			public string Cidade { get; private set; }
			public string UF { get; private set; }
			public string Nosso_Numero { get; private set; }
			public string Email { get; private set; }

			public Titulo(Titulo_Remessa item)
			{
				this.Pkey = item.Pkey;
				this.Documento = item.GridCol_Documento;
				this.Valor = item.GridCol_Valor;
				// Vencimento is kept both as a DateTime, for date arithmetic, and as ddMMyy text.
				// DateTime.MinValue gives an empty string.
				this.Vencimento_Data = item.GridCol_Vencimento;
				this.Vencimento = Campo.Data(item.GridCol_Vencimento);
				this.Emissao = Campo.Data(item.Emissao);

				this.Tipo_Inscricao = item.Cliente_Pessoa_Juridica ? "2" : "1";
				// Dots, slashes and backslashes are removed here. A hyphen stays, and Campo.Num
				// drops it when the field is written.
				this.Inscricao = (item.Cliente_CPF_CNPJ ?? string.Empty).Replace(".", string.Empty).Replace("/", string.Empty).Replace("\\", string.Empty);
				this.Nome = item.GridCol_Cliente;
				// Street and number are joined by a comma, so Rua A and 10 give "Rua A,10". An
				// empty number leaves "Rua A,".
				this.Endereco = Campo.Aparar(item.Cobranca_Endereco) + "," + Campo.Aparar(item.Cobranca_Numero);
				this.Complemento = Campo.Aparar(item.Cobranca_Complemento);
				this.Bairro = Campo.Aparar(item.Cobranca_Bairro);
				// 01234-567 becomes 01234567.
				this.CEP = Campo.Aparar(item.Cobranca_CEP).Replace("-", string.Empty);
				this.Cidade = Campo.Aparar(item.Cobranca_Cidade);
				this.UF = Campo.Aparar(item.Cobranca_UF);
				this.Nosso_Numero = Campo.Aparar(item.GridCol_Nosso_Numero);
				// The value is trimmed and never null, so Email can be compared with string.Empty
				// or passed to Regex.IsMatch.
				this.Email = Campo.Aparar(item.Cobranca_Email);
			}
		}
	}
}
