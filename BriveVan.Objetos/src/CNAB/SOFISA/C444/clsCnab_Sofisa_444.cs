/*
 * Builds a fixed-layout CNAB remittance text for bank code 637 from a list of receivable titles,
 * and reads a return file back into header, transaction and trailer objects. For the remittance,
 * the header takes the first title's branch and per-account settings read through
 * clsParametro.Pegar, keyed by the bank account's Pkey. One transaction record follows per title,
 * then a trailer. A single sequence counter runs through header, records and trailer. For the
 * return, lines are dispatched on their first character to three private parsers that cut
 * zero-based fixed offsets and convert blank or unparsable fields to zero or DateTime.MinValue.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using CALTARIX;
using CALTARIX.Bancario.CNAB.Std.SOFISA.C444;

namespace BriveVan.Objetos.CNAB.SOFISA.C444
{
	#region INFORMAÇÕES DO ARQUIVO

	/*
	    - Gera arquivo REMESSA de títulos a receber
	    - Processa arquivo RETORNO de títulos a receber
	*/

	#endregion

	public class clsCnab_Sofisa_444
	{
		#region REMESSA

		/// <summary>
		/// Returns the whole file as a string and does not write it anywhere. An empty objTitulos
		/// throws ArgumentOutOfRangeException at objTitulos[0], because the header needs a branch
		/// name.
		/// </summary>
		public string Montar_Arquivo_Remessa(CALTARIX.ConexaoSqlClient objConexao, string sCaminho_Arquivo, List<clsTitulo_Receber> objTitulos, clsConta_Bancaria objContaBancario)
		{
			StringBuilder sbd_Arquivo = new StringBuilder();

			// Shared by header, transactions and trailer. With 3 titles the header gets 1, the
			// transactions 2, 3 and 4, and the trailer 5.
			Int32 iNumeroSequencial_Arquivo = 1;

			clsRemessa_Header_Arquivo objHeader_Arquivo = new clsRemessa_Header_Arquivo();

			// Every setting is looked up by parameter name plus the account key, so each bank
			// account can carry its own values.
			objHeader_Arquivo.Empresa_Codigo = clsParametro.Pegar(objConexao, "sofisa_444_CodigoEmpresa", objContaBancario.Pkey.ToString()).Valor;
			objHeader_Arquivo.Empresa_Nome = objTitulos[0].Filial.Razao_Social;
			objHeader_Arquivo.Banco_Codigo = "637";
			objHeader_Arquivo.Banco_Nome = "BANCO SOFISA SA";
			objHeader_Arquivo.Arquivo_Data_Gravacao = objConexao.Pegar_Data_Servidor();
			objHeader_Arquivo.Numero_Sequencial = iNumeroSequencial_Arquivo;

			sbd_Arquivo.AppendLine(objHeader_Arquivo.ToString());

			// The stored text is converted to an integer and cast to the carteira enum.
			// Non-numeric text throws FormatException before any record is built.
			clsTipos_Enum.eCodigo_Carteira eCodigo_Carteira = (clsTipos_Enum.eCodigo_Carteira)Convert.ToInt32(clsParametro.Pegar(objConexao, "sofisa_444_Carteira", objContaBancario.Pkey.ToString()).Valor);
			String sMultaCodigo = clsParametro.Pegar(objConexao, "sofisa_444_MultaCodigo", objContaBancario.Pkey.ToString()).Valor;
			String sDiasProtestoCodigo = clsParametro.Pegar(objConexao, "sofisa_444_CodigoProtesto", objContaBancario.Pkey.ToString()).Valor;

			String sBancoCorrespondente = clsParametro.Pegar(objConexao, "sofisa_444_BancoCorrespondente", objContaBancario.Pkey.ToString()).Valor;

			// A blank correspondent setting falls back to 637, so the branch below treats it as a
			// direct Sofisa title.
			if (String.IsNullOrWhiteSpace(sBancoCorrespondente))
				sBancoCorrespondente = "637";

			foreach (clsTitulo_Receber objTitulo in objTitulos)
			{
				clsRemessa_Registro_Transacao objRegistro_Transacao = new clsRemessa_Registro_Transacao();

				objRegistro_Transacao.Inscricao_Tipo = clsTipos_Enum.eTipo_Inscricao_Transacao.CNPJ_Cedente;
				objRegistro_Transacao.Inscricao_Numero = objTitulo.Filial.CNPJ;
				objRegistro_Transacao.Empresa_Codigo = objHeader_Arquivo.Empresa_Codigo;
				// The title key goes into the company-use field. The return parser reads this
				// field back from offset 37, 25 characters.
				objRegistro_Transacao.Uso_Empresa = objTitulo.Pkey;
				objRegistro_Transacao.Nosso_Numero = objTitulo.Nosso_Numero;
				objRegistro_Transacao.Carteira = eCodigo_Carteira;
				objRegistro_Transacao.Codigo_Ocorrencia = clsTipos_Enum.eCodigo_Ocorrencia_Remessa.Remessa;

				// Uses the invoice number when an own invoice with a non-empty number exists,
				// otherwise the title's Documento.
				string Seu_Numero = (objTitulo.Nota_Fiscal_Propria != null && objTitulo.Nota_Fiscal_Propria.Numero != String.Empty) ? objTitulo.Nota_Fiscal_Propria.Numero : objTitulo.Documento;
				// Installment 2 becomes "002", so invoice "1234" yields Seu_Numero "1234002". Zero
				// or negative installments become "001".
				string Parcela = objTitulo.Numero_Parcela > 0 ? objTitulo.Numero_Parcela.ToString("000") : "001";

				objRegistro_Transacao.Seu_Numero = Seu_Numero + Parcela;
				objRegistro_Transacao.Vencimento = objTitulo.Vencimento_Original;
				objRegistro_Transacao.Valor_Titulo = objTitulo.Valor_Emissao;

				// se for o sofisa, fica igual, senão, tem que ser o código do banco correspondente
				if (sBancoCorrespondente == "637")
				{
					objRegistro_Transacao.Banco_Codigo = "637";
					objRegistro_Transacao.Nosso_Numero_Banco_Correspondente = String.Empty;
				}
				else
				{
					// For a correspondent bank, the same Nosso_Numero is also sent in the
					// correspondent field. It stays empty for 637.
					objRegistro_Transacao.Banco_Codigo = sBancoCorrespondente;
					objRegistro_Transacao.Nosso_Numero_Banco_Correspondente = objTitulo.Nosso_Numero;
				}

				objRegistro_Transacao.Aceite = clsTipos_Enum.eIdentificacao_Titulo.Nao_Aceite;
				objRegistro_Transacao.Data_Emissao = objTitulo.Data_Emissao;

				// Read again for every title. The daily interest amount is value times percentage
				// over 100, so 1000.00 at 0.033 gives 0.33.
				var sPercentual_Juros_Mora = clsParametro.Pegar(objConexao, "sofisa_444_JurosMoraPercentual", objContaBancario.Pkey.ToString()).Valor;
				objRegistro_Transacao.Juros_1_Dia = (objTitulo.Valor_Emissao * Convert.ToDecimal(sPercentual_Juros_Mora)) / 100.0m;

				//regra para multa
				if (Convert.ToInt32(sMultaCodigo) == 2)
				{
					// Multa code 2 sends the stored percentage as is, together with the number of
					// days from its own parameter.
					objRegistro_Transacao.Multa_Codigo = clsTipos_Enum.eCodigo_Multa.Percentual;
					objRegistro_Transacao.Multa_Valor_Taxa = Convert.ToDecimal(clsParametro.Pegar(objConexao, "sofisa_444_MultaPercentual", objContaBancario.Pkey.ToString()).Valor);

					// Multa_Numero_Dias
					objRegistro_Transacao.Multa_Numero_Dias = Convert.ToInt32(clsParametro.Pegar(objConexao, "sofisa_444_MultaDias", objContaBancario.Pkey.ToString()).Valor);
				}
				else if (Convert.ToInt32(sMultaCodigo) == 1)
				{
					// Multa code 1 turns the same percentage into a money amount: 500.00 at 2
					// gives 10.00.
					objRegistro_Transacao.Multa_Codigo = clsTipos_Enum.eCodigo_Multa.Valor_Fixo;
					objRegistro_Transacao.Multa_Valor_Taxa = (objTitulo.Valor_Emissao * Convert.ToDecimal(clsParametro.Pegar(objConexao, "sofisa_444_MultaPercentual", objContaBancario.Pkey.ToString()).Valor)) / 100.0m;
					objRegistro_Transacao.Multa_Numero_Dias = Convert.ToInt32(clsParametro.Pegar(objConexao, "sofisa_444_MultaDias", objContaBancario.Pkey.ToString()).Valor);
				}
				else
				{
					// Any other code sends no fine, with zero value and zero days.
					objRegistro_Transacao.Multa_Codigo = clsTipos_Enum.eCodigo_Multa.Sem_Multa;
					objRegistro_Transacao.Multa_Valor_Taxa = 0;
					objRegistro_Transacao.Multa_Numero_Dias = 0;
				}

				// Protest code 1 or 2 sends the day count from sofisa_444_DiasProtesto. Any other
				// number takes the else branch, which sets instruction "10" and zero days.
				Int32 iDiasProtesto = Convert.ToInt32(sDiasProtestoCodigo);

				if (iDiasProtesto == 1 || iDiasProtesto == 2)
				{
					objRegistro_Transacao.Prazo_Protesto = Convert.ToInt32(clsParametro.Pegar(objConexao, "sofisa_444_DiasProtesto", objContaBancario.Pkey.ToString()).Valor);
				}
				else
				{
					// PROTESTO SUSTADO, não manda os DIAS DE PROTESTO
					objRegistro_Transacao.Instrucao_1 = "10";
					objRegistro_Transacao.Prazo_Protesto = 0;
				}

				// The customer's person type picks both the inscription type and whether CNPJ or
				// CPF is sent.
				objRegistro_Transacao.Sacado_Inscricao_Tipo = (objTitulo.Cliente.Tipo_Pessoa == clsCliente.eTipo_Pessoa.Pessoa_Juridica) ? clsTipos_Enum.eTipo_Inscricao_Pessoa.CNPJ : clsTipos_Enum.eTipo_Inscricao_Pessoa.CPF;
				objRegistro_Transacao.Sacado_Inscricao_Numero = (objTitulo.Cliente.Tipo_Pessoa == clsCliente.eTipo_Pessoa.Pessoa_Juridica) ? objTitulo.Cliente.CNPJ : objTitulo.Cliente.CPF;
				objRegistro_Transacao.Sacado_Nome = objTitulo.Cliente.Razao_Social;
				// The billing address, its city and the city's UF are dereferenced without checks,
				// so each must be set.
				objRegistro_Transacao.Sacado_Logradouro = objTitulo.Cliente.Endereco_Cobranca.Endereco_Completo;
				objRegistro_Transacao.Sacado_Bairro = objTitulo.Cliente.Endereco_Cobranca.Bairro;
				objRegistro_Transacao.Sacado_CEP = objTitulo.Cliente.Endereco_Cobranca.CEP;
				objRegistro_Transacao.Sacado_Cidade = objTitulo.Cliente.Endereco_Cobranca.Cidade.Nome;
				objRegistro_Transacao.Sacado_Estado = objTitulo.Cliente.Endereco_Cobranca.Cidade.UF.Sigla;
				objRegistro_Transacao.Moeda = clsTipos_Enum.eCodigo_Moeda.Moeda_Corrente_Nacional; // Tipo de Moeda (BRL)
				// Pre-increment, so the first transaction gets 2 after the header's 1.
				objRegistro_Transacao.Numero_Sequencial = ++iNumeroSequencial_Arquivo;

				// Same test as for Seu_Numero, so a title numbered by its invoice also takes its
				// species and key from that invoice.
				if (objTitulo.Nota_Fiscal_Propria != null && objTitulo.Nota_Fiscal_Propria.Numero != String.Empty)
				{
					String sSigla = objTitulo.Nota_Fiscal_Propria.Serie_Fiscal.Modelo.Sigla;

					// The series model's sigla selects the species and what goes into the
					// 44-character key field.
					if (sSigla == "NFE" || sSigla == "CFE")
					{
						// se é um NF-e
						objRegistro_Transacao.Especie_Titulo = clsTipos_Enum.eEspecie_Titulo.Duplicata;

						// The null-conditional chain yields null when there is no electronic note
						// or key, which falls through to 44 zeros.
						var sChave = objTitulo.Nota_Fiscal_Propria.Nota_Fiscal_Eletronica?.Chave_Acesso?.Chave_Acesso;
						if (!String.IsNullOrWhiteSpace(sChave))
						{
							objRegistro_Transacao.Chave_NFe = sChave;
						}
						else
						{
							objRegistro_Transacao.Chave_NFe = String.Empty.PadLeft(44, '0');
						}
					}
					else if (sSigla == "NFSE" || sSigla == "NF")
					{
						// se é um NFS-e
						objRegistro_Transacao.Especie_Titulo = clsTipos_Enum.eEspecie_Titulo.Duplicata_Servico;
						// For service invoices the invoice number is left-padded with zeros, so
						// "1234" becomes 40 zeros followed by 1234. A number longer than 44
						// characters is kept whole by PadLeft.
						objRegistro_Transacao.Chave_NFe = objTitulo.Nota_Fiscal_Propria.Numero.PadLeft(44, '0');
					}
					else
					{
						// se é um outro tipo de nota fiscal
						objRegistro_Transacao.Especie_Titulo = clsTipos_Enum.eEspecie_Titulo.Outros;
						objRegistro_Transacao.Chave_NFe = String.Empty.PadLeft(44, '0');
					}
				}
				else
				{
					// se não tem nota fiscal, vai nesta linha
					objRegistro_Transacao.Especie_Titulo = clsTipos_Enum.eEspecie_Titulo.Duplicata;
					objRegistro_Transacao.Chave_NFe = String.Empty.PadLeft(44, '0');
				}

				sbd_Arquivo.AppendLine(objRegistro_Transacao.ToString());
			}

			// Trailer
			clsRemessa_Trailer_Arquivo objTrailer_Arquivo = new clsRemessa_Trailer_Arquivo();
			objTrailer_Arquivo.Numero_Sequencial = ++iNumeroSequencial_Arquivo;
			// Append rather than AppendLine, so the text ends right after the trailer with no
			// final line break.
			sbd_Arquivo.Append(objTrailer_Arquivo.ToString());

			return sbd_Arquivo.ToString();
		}

		#endregion

		#region RETORNO

		/// <summary>

		/// Monta em memória o que foi lido no arquivo

		/// </summary>

		public void Montar_Classe_Retorno(String sPath, clsRetorno_Cnab objRetorno_Cnab)
		{
			// Each line must be at least 400 characters, since every parser reads up to offset 394
			// plus 6. Shorter lines throw ArgumentOutOfRangeException. Transactions are added to
			// the list already held by objRetorno_Cnab, which must exist. A repeated header or
			// trailer overwrites the earlier one.
			using (StreamReader sr = new StreamReader(sPath))
			{
				while (sr.Peek() >= 0)
				{
					String sLinha = sr.ReadLine();

					// Empty lines, such as a trailing newline, are skipped. Record types other
					// than 0, 1 and 9 fall through all branches and are ignored.
					if (sLinha.Length == 0) continue;

					String sTipo_Registro = sLinha.Substring(0, 1);

					if (sTipo_Registro == "0")
					{
						objRetorno_Cnab.Header_Arquivo = _Montar_Header_Arquivo(sLinha);
					}
					else if (sTipo_Registro == "1")
					{
						objRetorno_Cnab.Transacoes.Add(this._Montar_Registro_Transacao(sLinha));
					}
					else if (sTipo_Registro == "9")
					{
						objRetorno_Cnab.Trailer_Arquivo = this._Montar_Trailer_Arquivo(sLinha);
					}
				}
			}
		}

		/// <summary>

		/// Monta o Header em memória

		/// </summary>

		private clsRetorno_Header_Arquivo _Montar_Header_Arquivo(String sLinha)
		{
			clsRetorno_Header_Arquivo objHeader_Arquivo = new clsRetorno_Header_Arquivo();
			// Offsets are zero-based: Substring(26, 20) covers columns 27 to 46 of the layout.
			objHeader_Arquivo.Empresa_Codigo = sLinha.Substring(26, 20).Trim();
			objHeader_Arquivo.Empresa_Nome = sLinha.Substring(46, 30).Trim();
			objHeader_Arquivo.Banco_Codigo = sLinha.Substring(76, 3).Trim(); ;
			objHeader_Arquivo.Banco_Nome = sLinha.Substring(79, 15).Trim();

			// Arquivo_Data_Gravacao
			if (sLinha.Substring(94, 6).Trim(new Char[] { '0' }) != String.Empty)
				objHeader_Arquivo.Arquivo_Data_Gravacao = this._Data_CNAB(sLinha.Substring(94, 6));

			// _ToInt turns a blank or non-numeric field into 0 instead of throwing.
			objHeader_Arquivo.Arquivo_Densidade = this._ToInt(sLinha.Substring(100, 5));
			objHeader_Arquivo.Arquivo_Unidade_Densidade = sLinha.Substring(105, 3).Trim();
			objHeader_Arquivo.Arquivo_Numero_Sequencial = this._ToInt(sLinha.Substring(108, 5));
			objHeader_Arquivo.Numero_Sequencial = this._ToInt(sLinha.Substring(394, 6));
			return objHeader_Arquivo;
		}


		/// <summary>

		/// Monta em memória uma transação do tipo 1

		/// </summary>

		private clsRetorno_Registro_Transacao _Montar_Registro_Transacao(String sLinha)
		{
			clsRetorno_Registro_Transacao objRegistro_Transacao = new clsRetorno_Registro_Transacao();
			// The two digits are cast straight to the enum. An unparsable value becomes 0, and an
			// undefined number is kept as an unnamed enum value.
			objRegistro_Transacao.Inscricao_Tipo = (clsTipos_Enum.eTipo_Inscricao_Pessoa)this._ToInt(sLinha.Substring(1, 2));

			objRegistro_Transacao.Inscricao_Numero = sLinha.Substring(3, 14).Trim();
			objRegistro_Transacao.Empresa_Codigo = sLinha.Substring(17, 20).Trim();
			objRegistro_Transacao.Uso_Empresa = sLinha.Substring(37, 25).Trim();
			objRegistro_Transacao.Nosso_Numero = sLinha.Substring(62, 11).Trim();

			objRegistro_Transacao.Carteira = (clsTipos_Enum.eCodigo_Carteira_Retorno)this._ToInt(sLinha.Substring(82, 3));
			// Fields between offsets 73 and 82, and between 85 and 94, are not read.
			objRegistro_Transacao.Nosso_Numero_Correspondente = sLinha.Substring(94, 13).Trim();
			objRegistro_Transacao.Carteira_Codigo = sLinha.Substring(107, 1);
			objRegistro_Transacao.Codigo_Ocorrencia = (clsTipos_Enum.eCodigo_Ocorrencia_Retorno)this._ToInt(sLinha.Substring(108, 2));

			// Data Ocorrência
			objRegistro_Transacao.Data_Ocorrencia = this._Data_CNAB(sLinha.Substring(110, 6));

			objRegistro_Transacao.Seu_Numero = sLinha.Substring(116, 10).Trim();

			// Data Vencimento
			objRegistro_Transacao.Vencimento = this._Data_CNAB(sLinha.Substring(146, 6));

			// Amounts carry two implied decimals, so "0000000012345" becomes 123.45.
			objRegistro_Transacao.Valor_Titulo = this._Valor_CNAB(sLinha.Substring(152, 13));
			objRegistro_Transacao.Banco_Codigo = sLinha.Substring(165, 3).Trim();
			objRegistro_Transacao.Agencia_Cobradora = sLinha.Substring(168, 4).Trim();
			objRegistro_Transacao.Agencia_Cobradora_DAC = sLinha.Substring(172, 1);
			objRegistro_Transacao.Especie_Titulo = (clsTipos_Enum.eEspecie_Titulo)this._ToInt(sLinha.Substring(173, 2));
			objRegistro_Transacao.Tarifa_Cobranca = this._Valor_CNAB(sLinha.Substring(175, 13));
			objRegistro_Transacao.Valor_IOF = this._Valor_CNAB(sLinha.Substring(214, 13));
			objRegistro_Transacao.Valor_Abatimento = this._Valor_CNAB(sLinha.Substring(227, 13));
			objRegistro_Transacao.Valor_Desconto = this._Valor_CNAB(sLinha.Substring(240, 13));
			objRegistro_Transacao.Valor_Pago = this._Valor_CNAB(sLinha.Substring(253, 13));

			objRegistro_Transacao.Juros_Mora_Multa = this._Valor_CNAB(sLinha.Substring(266, 13));
			objRegistro_Transacao.Moeda = (clsTipos_Enum.eCodigo_Moeda)this._ToInt(sLinha.Substring(376, 1));

			// Erros
			objRegistro_Transacao.Codigo_Erro_1 = sLinha.Substring(377, 2).Trim();
			objRegistro_Transacao.Codigo_Erro_2 = sLinha.Substring(379, 2).Trim();
			objRegistro_Transacao.Codigo_Erro_3 = sLinha.Substring(381, 2).Trim();
			objRegistro_Transacao.Codigo_Erro_4 = sLinha.Substring(383, 2).Trim();

			// Data Gravação Credito
			if (sLinha.Substring(385, 6).Trim(new Char[] { '0' }) != String.Empty)
				objRegistro_Transacao.Data_Gravacao_Credito = this._Data_CNAB(sLinha.Substring(385, 6));

			objRegistro_Transacao.Numero_Sequencial = this._ToInt(sLinha.Substring(394, 6));

			return objRegistro_Transacao;
		}

		/// <summary>

		/// Monta em memória trailler do tipo 9

		/// </summary>

		private clsRetorno_Trailer_Arquivo _Montar_Trailer_Arquivo(String sLinha)
		{
			clsRetorno_Trailer_Arquivo objTrailer_Arquivo = new clsRetorno_Trailer_Arquivo();

			// The trailer's bank code starts at offset 4, not at the header's 76.
			objTrailer_Arquivo.Banco_Codigo = sLinha.Substring(4, 3).Trim();
			objTrailer_Arquivo.Numero_Sequencial = this._ToInt(sLinha.Substring(394, 6));

			return objTrailer_Arquivo;
		}

		#endregion

		#region FUNÇÕES EM COMUM PARA O RETORNO

		/// <summary>

		/// String que está no formato ddMMyy é transformada em dateTime

		/// </summary>

		private DateTime _Data_CNAB(String sData_ddMMyy)
		{
			// Blank text or text made only of zeros means no date, returned as DateTime.MinValue.
			if (String.IsNullOrWhiteSpace(sData_ddMMyy) || sData_ddMMyy.Trim(new Char[] { '0' }) == String.Empty)
			{
				// Se for 00/00/0000, significa que o banco não preencheu a data, então é nula mesmo
				return DateTime.MinValue;
			}

			try
			{
				Int32 iDia = Convert.ToInt32(sData_ddMMyy.Substring(0, 2));
				Int32 iMes = Convert.ToInt32(sData_ddMMyy.Substring(2, 2));
				Int32 iAno = Convert.ToInt32(sData_ddMMyy.Substring(4, 2));

				// The two-digit year is always placed in the 2000s, so yy "99" becomes 2099.
				DateTime dt = new DateTime(2000 + iAno, iMes, iDia);

				return dt;
			}
			catch
			{
				// Non-numeric parts, or out-of-range values such as day 32 or month 13, throw and
				// are reported as DateTime.MinValue, the same as an empty date.
				return DateTime.MinValue;
			}
		}

		/// <summary>

		/// O valor convertido

		/// </summary>

		private Decimal _Valor_CNAB(String sValor)
		{
			if (String.IsNullOrWhiteSpace(sValor)) return 0;
			// _ToInt64 yields 0 for text it cannot parse, so a malformed amount reads as 0.00 and
			// is not reported as an error.
			return Convert.ToDecimal(this._ToInt64(sValor)) / 100;
		}

		/// <summary>

		/// Converte em inteiro, se consegue, se não, zero

		/// </summary>

		private Int32 _ToInt(String sValor)
		{
			if (String.IsNullOrWhiteSpace(sValor)) return 0;

			Int32 i;
			// Surrounding spaces are trimmed before parsing. A leading sign is accepted, and
			// values outside the Int32 range return 0.
			if (!Int32.TryParse(sValor.Trim(), out i)) return 0;
			return i;
		}

		/// <summary>

		/// Converte em Long, se consegue, se não, zero

		/// </summary>

		private Int64 _ToInt64(String sValor)
		{
			if (String.IsNullOrWhiteSpace(sValor)) return 0;

			Int64 i;
			// Same rules as _ToInt with the Int64 range, which holds the 13-digit amount fields
			// that can exceed Int32.
			if (!Int64.TryParse(sValor.Trim(), out i)) return 0;
			return i;
		}

		#endregion
	}
}
