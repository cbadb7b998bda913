/*
 * Builds the text of a SICREDI CNAB 240 remittance from a list of receivable titles and a bank
 * account, and parses a SICREDI CNAB 240 return file into a clsRetorno_Cnab.
 * Montar_Arquivo_Remessa writes, in order, one file header, one lot header, four detail segments
 * (P, Q, R, S) per title, one lot trailer and one file trailer, returning the text without writing
 * it anywhere. Per-account settings (beneficiary code, layout, interest, protest, fine and message
 * texts) come from clsParametro, keyed by the account Pkey. Montar_Classe_Retorno reads the return
 * file line by line, dispatches each line on its record type, and pairs each T segment with the U
 * segment on the line after it.
 */
using System;
using System.IO;
using System.Data;
using System.Linq;
using System.Text;
using CALTARIX;
using CALTARIX.Extensions;
using System.Collections.Generic;
namespace BriveVan.Objetos.CNAB.SICREDI.C240
{
	public class clsCnab_Sicredi_240
	{
		/// <summary>
		/// The result is the full remittance text, with lines separated by AppendLine's newline.
		/// objTitulos must hold at least one title, because the company CNPJ and name in both
		/// headers are taken from objTitulos[0].Filial; an empty list throws on that index. Any
		/// parameter read with Convert.ToInt32 or Convert.ToDecimal throws if its stored value is
		/// not numeric, which aborts the whole build.
		/// </summary>
		public string Montar_Arquivo_Remessa(CALTARIX.ConexaoSqlClient objConexao, string sCaminho_Arquivo, List<clsTitulo_Receber> objTitulos, clsConta_Bancaria objContaBancario)
		{
			// nContadorCobrancas counts every record written before the lot trailer,
			// nTotalCobranca counts titles, and nValorTotalCobranca sums their face values; the
			// trailers are filled from these three.
			decimal nContadorCobrancas = decimal.Zero,
					nTotalCobranca = decimal.Zero,
					nValorTotalCobranca = decimal.Zero;

			StringBuilder sbArquivo = new StringBuilder();

			CALTARIX.Bancario.CNAB.Std.SICREDI.C240.clsServico item = new CALTARIX.Bancario.CNAB.Std.SICREDI.C240.clsServico();

			CALTARIX.Bancario.CNAB.Std.SICREDI.C240.clsRemessa_Header_Arquivo header = new CALTARIX.Bancario.CNAB.Std.SICREDI.C240.clsRemessa_Header_Arquivo();
			header.Controle_Lote = decimal.Zero;
			header.Controle_Registro = "0";
			header.Empresa_Inscricao_Tipo = CALTARIX.Bancario.CNAB.Std.SICREDI.C240.clsTipos_Enum.eTipo_Inscricao_Empresa.CNPJ;
			header.Empresa_Inscricao_Numero = objTitulos[0].Filial.CNPJ;
			header.Empresa_Convenio = "";
			// The agency code keeps only the characters returned by CALTARIX_Pegar_Numeros, while
			// the agency DV is simply the last character of the raw Agencia string.
			header.Empresa_CC_Agencia_Codigo = objContaBancario.Agencia.CALTARIX_Pegar_Numeros();
			header.Empresa_CC_Agencia_DV = objContaBancario.Agencia.Substring(objContaBancario.Agencia.Length - 1, 1);

            // One stored parameter holds account number and check digit together: all but the last
            // character become the account number and the last character becomes the DV, so
            // "123456" gives "12345" and "6". A value shorter than one character makes Substring
            // throw.
            string codigoBeneficiario = clsParametro.Pegar(objConexao, "sicredi_240_CodigoBeneficiario", objContaBancario.Pkey.ToString()).Valor;
            codigoBeneficiario = codigoBeneficiario.Substring(0 ,codigoBeneficiario.Length - 1 );
			string digitoCodigoBeneficiario = clsParametro.Pegar(objConexao, "sicredi_240_CodigoBeneficiario", objContaBancario.Pkey.ToString()).Valor;
			digitoCodigoBeneficiario = digitoCodigoBeneficiario.Substring(digitoCodigoBeneficiario.Length - 1, 1);

            header.Empresa_CC_Conta_Numero = codigoBeneficiario;
			header.Empresa_CC_Conta_DV = digitoCodigoBeneficiario;
			header.Empresa_CC_DV = "";
			header.Empresa_Nome = objTitulos[0].Filial.Razao_Social;
			header.Banco_Nome = objContaBancario.Banco.Nome;

			header.Arquivo_Codigo = 1;
			header.Arquivo_Data_Geracao = DateTime.Now;
			header.Arquivo_Hora_Geracao = DateTime.Now;
			
			StringBuilder sSql = new StringBuilder();
			// The file sequence is one more than the number of CNAB_File rows for this account
			// with cnfi_envi = 1, so three earlier rows give sequence 4; the else branch covers a
			// query that returns no table or no row.
			sSql.Append(string.Format("select count(0)+1  as Sequencial from CNAB_File where cnfi_Bacc_Fkey = '{0}' and cnfi_envi = 1", objContaBancario.Pkey.ToString()));
			DataSet dsSequencia = objConexao.Carregar_DataSet(sSql.ToString());
			if(dsSequencia.Tables.Count > 0 && dsSequencia.Tables[0].Rows.Count > 0)
			header.Arquivo_Sequencia = Convert.ToInt32(dsSequencia.Tables[0].Rows[0]["Sequencial"].ToString());
			else
				header.Arquivo_Sequencia = 1;
			header.Arquivo_Layout = clsParametro.Pegar(objConexao, "sicredi_240_LayoutArquivo", objContaBancario.Pkey.ToString()).Valor;
			header.Arquivo_Desnsidade = 1600;
			header.Reservado_Banco = "";
			header.Reservado_Empresa = "";

			// The file header and the lot header are both counted, so the counter already stands
			// at 2 before the first title.
			nContadorCobrancas++;
			sbArquivo.AppendLine(header.ToString());

            // The lot header copies the agency and account fields from the file header instead of
            // recomputing them, so both headers always carry the same values.
            CALTARIX.Bancario.CNAB.Std.SICREDI.C240.clsRemessa_Header_Lote headerLote = new CALTARIX.Bancario.CNAB.Std.SICREDI.C240.clsRemessa_Header_Lote();
			headerLote.Controle_Registro = "1";
			headerLote.Empresa_Inscricao_Tipo = CALTARIX.Bancario.CNAB.Std.SICREDI.C240.clsTipos_Enum.eTipo_Inscricao_Empresa.CNPJ;
			headerLote.Empresa_Inscricao_Numero = objTitulos[0].Filial.CNPJ;
			headerLote.Empresa_Convenio = "";
			headerLote.Empresa_CC_Agencia_Codigo = header.Empresa_CC_Agencia_Codigo;
			headerLote.Empresa_CC_Agencia_DV = header.Empresa_CC_Agencia_DV;
			headerLote.Empresa_CC_Conta_Numero = header.Empresa_CC_Conta_Numero;
			headerLote.Empresa_CC_Conta_DV = header.Empresa_CC_Conta_DV;
			headerLote.Empresa_CC_DV = header.Empresa_CC_DV;
			headerLote.Empresa_Nome = objTitulos[0].Filial.Razao_Social;
			headerLote.Informacao_1 = "";
			headerLote.Informacao_2 = "";
			// The lot's remittance number reuses the file sequence computed above.
			headerLote.Controle_Cobrança_Num_Rem_Ret = header.Arquivo_Sequencia;
			headerLote.Controle_Cobranca_Data_Gravacao = DateTime.Now;
			headerLote.Data_do_Credito = DateTime.Now;

			nContadorCobrancas++;
			sbArquivo.AppendLine(headerLote.ToString());

            // The record sequence runs across all segments of all titles: the first title takes 1
            // to 4 (P, Q, R, S), the second 5 to 8, and so on.
            int nSequencia = 1;
			foreach (clsTitulo_Receber item_titulo in objTitulos)
			{
				// A new clsServico is created for each segment so every record gets its own
				// sequence number and segment letter.
				item = new CALTARIX.Bancario.CNAB.Std.SICREDI.C240.clsServico();
				item.Sequencia_Registro = nSequencia++;
				item.Segmento = "P";
				item.Cod_Mov_Remessa = CALTARIX.Bancario.CNAB.Std.SICREDI.C240.clsTipos_Enum.eCodigo_Movimento_Remessa.Entrada_de_Titulos;

                CALTARIX.Bancario.CNAB.Std.SICREDI.C240.clsRegistro_Detalhe_Seg_P _seguimentoP = new CALTARIX.Bancario.CNAB.Std.SICREDI.C240.clsRegistro_Detalhe_Seg_P(item);
				_seguimentoP.Controle_Registro = "3";
				_seguimentoP.CC_Agencia_Codigo = header.Empresa_CC_Agencia_Codigo;
				_seguimentoP.CC_Agencia_DV = header.Empresa_CC_Agencia_DV;
				_seguimentoP.CC_Conta_Numero = header.Empresa_CC_Conta_Numero;
				_seguimentoP.CC_Conta_DV = header.Empresa_CC_Conta_DV;
				_seguimentoP.CC_DV = "";

				// Only the digits of the title's Nosso_Numero are kept, then passed to
				// Preencher_Zeros with width 9.
				_seguimentoP.Nosso_Numero = CALTARIX.Funcoes.Texto.Preencher_Zeros(CALTARIX.Funcoes.Texto.Pegar_Numeros(item_titulo.Nosso_Numero), 9);
                _seguimentoP.Caracteristica_Cobranca_Carteira = "1";
                _seguimentoP.Caracteristica_Cobranca_Cadastramento = "0";
				_seguimentoP.Caracteristica_Cobranca_Documento = "";
				_seguimentoP.Caracteristica_Cobranca_Emissao_Boleto = CALTARIX.Bancario.CNAB.Std.SICREDI.C240.clsTipos_Enum.eIdentificacao_Emissao_Boleto.Cobranca_Emite;
				_seguimentoP.Caracteristica_Cobranca_Distrib_Boleto = CALTARIX.Bancario.CNAB.Std.SICREDI.C240.clsTipos_Enum.eIdentificacao_Distribuicao_Boleto.Cooperado_Distribui;
				_seguimentoP.Num_Documento = item_titulo.Documento;
				_seguimentoP.Data_Vencimento = item_titulo.Vencimento_Original;
				_seguimentoP.Valor_Titulo = item_titulo.Valor_Emissao;
				_seguimentoP.Agencia_Cobradora = "00000";
				_seguimentoP.Agencia_DV = "";
                _seguimentoP.Especie_Titulo = CALTARIX.Bancario.CNAB.Std.SICREDI.C240.clsTipos_Enum.eEspecie_Titulo.Duplicata_Mercantil;
				_seguimentoP.Aceite = CALTARIX.Bancario.CNAB.Std.SICREDI.C240.clsTipos_Enum.eIdentificacao_Titulo.Nao_Aceite;
				_seguimentoP.Data_Emissao_Titulo = item_titulo.Data_Emissao;
				//Mora
                string strJurosMora = clsParametro.Pegar(objConexao, "sicredi_240_JurosMoraCodigo", objContaBancario.Pkey.ToString()).Valor;
                // Parameter value 2 selects a monthly rate, 1 a money amount per day, and 0 or any
                // other number selects exemption; the rate itself is read separately below.
                if (Convert.ToInt32(strJurosMora) == 2)
                {
                    _seguimentoP.Juros_Mora_Codigo = CALTARIX.Bancario.CNAB.Std.SICREDI.C240.clsTipos_Enum.eCodigo_Juros_Mora.Taxa_Mensal;
                }
                else if (Convert.ToInt32(strJurosMora) == 1)
                {
                    _seguimentoP.Juros_Mora_Codigo = CALTARIX.Bancario.CNAB.Std.SICREDI.C240.clsTipos_Enum.eCodigo_Juros_Mora.Valor_Monetario_Por_Dia;
                }
                else if (Convert.ToInt32(strJurosMora) == 0)
                {
                    _seguimentoP.Juros_Mora_Codigo = CALTARIX.Bancario.CNAB.Std.SICREDI.C240.clsTipos_Enum.eCodigo_Juros_Mora.Isento;
                }
                else
                {
                    _seguimentoP.Juros_Mora_Codigo = CALTARIX.Bancario.CNAB.Std.SICREDI.C240.clsTipos_Enum.eCodigo_Juros_Mora.Isento;
                }
				// Interest starts the day after the original due date, whatever code was chosen.
				_seguimentoP.Juros_Data_Mora = item_titulo.Vencimento_Original.AddDays(1);
				_seguimentoP.Juros_Mora = Convert.ToDecimal(clsParametro.Pegar(objConexao, "sicredi_240_JurosMoraPerc", objContaBancario.Pkey.ToString()).Valor);

				// Codigo desconto
				_seguimentoP.Desconto_Codigo = CALTARIX.Bancario.CNAB.Std.SICREDI.C240.clsTipos_Enum.eCodigo_Desconto.Sem_Desconto;
				// DateTime.MinValue is used as the "no date" value for the unused discount; the
				// same value is used for discounts 2 and 3 and the fine date in segment R.
				_seguimentoP.Desconto_Data = DateTime.MinValue;
				_seguimentoP.Desconto_Desconto = decimal.Zero;
				_seguimentoP.Varlor_IOF = decimal.Zero;
				_seguimentoP.Valor_Abatimento = decimal.Zero;

				// Identificacao titulo e empresa
				_seguimentoP.Uso_Empresa_Beneficiario = item_titulo.Pkey;

                // Protesto
                string strProtesto = clsParametro.Pegar(objConexao, "sicredi_240_CodigoProtesto", objContaBancario.Pkey.ToString()).Valor;
                // Parameter value 1 selects protest counted in calendar days, 2 in business days,
                // and 3 or any other number selects no protest; the day count is read separately
                // below.
                if (Convert.ToInt32(strProtesto) == 1)
                {
                    _seguimentoP.Codigo_Protesto = CALTARIX.Bancario.CNAB.Std.SICREDI.C240.clsTipos_Enum.eCodigo_Protesto.Protestar_em_Dias_Corridos;
                }
                else if (Convert.ToInt32(strProtesto) == 2)
                {
                    _seguimentoP.Codigo_Protesto = CALTARIX.Bancario.CNAB.Std.SICREDI.C240.clsTipos_Enum.eCodigo_Protesto.Protestar_Dias_Uteis;
                }
                else if (Convert.ToInt32(strProtesto) == 3)
                {
                    _seguimentoP.Codigo_Protesto = CALTARIX.Bancario.CNAB.Std.SICREDI.C240.clsTipos_Enum.eCodigo_Protesto.Nao_Protestar;
                }
                else
                {
                    _seguimentoP.Codigo_Protesto = CALTARIX.Bancario.CNAB.Std.SICREDI.C240.clsTipos_Enum.eCodigo_Protesto.Nao_Protestar;
                }

                _seguimentoP.Prazo_Protesto = Convert.ToInt32(clsParametro.Pegar(objConexao, "sicredi_240_DiasProtesto", objContaBancario.Pkey.ToString()).Valor); 

				// moeda
				_seguimentoP.Codigo_Moeda = CALTARIX.Bancario.CNAB.Std.SICREDI.C240.clsTipos_Enum.eCodigo_Moeda.Real;

                #region Novos Campos Sicredi

                // These assignments run after the earlier ones and before ToString, so they win:
                // Documento becomes "1", Cadastramento "1" and the species Duplicata instead of
                // the values set above.
                _seguimentoP.Numero_Contrato = "0000000000";
				_seguimentoP.Caracteristica_Cobranca_Documento = "1";
				_seguimentoP.Caracteristica_Cobranca_Cadastramento = "1";
				_seguimentoP.Especie_Titulo = CALTARIX.Bancario.CNAB.Std.SICREDI.C240.clsTipos_Enum.eEspecie_Titulo.Duplicata;
				_seguimentoP.Codigo_Baixa_Devolucao = "1";
				_seguimentoP.Prazo_Baixa_Devolucao = "060";
				#endregion	
                
				// Each of the four segments adds one to the counter, so a title adds 4 records.
				nContadorCobrancas++;
				sbArquivo.AppendLine(_seguimentoP.ToString());

                item = new CALTARIX.Bancario.CNAB.Std.SICREDI.C240.clsServico();
				item.Sequencia_Registro = nSequencia++;
				item.Segmento = "Q";
				item.Cod_Mov_Remessa = CALTARIX.Bancario.CNAB.Std.SICREDI.C240.clsTipos_Enum.eCodigo_Movimento_Remessa.Entrada_de_Titulos;

				CALTARIX.Bancario.CNAB.Std.SICREDI.C240.clsRegistro_Detalhe_Seg_Q _seguimentoQ = new CALTARIX.Bancario.CNAB.Std.SICREDI.C240.clsRegistro_Detalhe_Seg_Q(item);
				_seguimentoQ.Controle_Registro = "3";
				// Any client type other than Pessoa_Juridica is sent as CPF with the client's CPF
				// number.
				if (item_titulo.Cliente.Tipo_Pessoa == clsCliente.eTipo_Pessoa.Pessoa_Juridica)
				{
					_seguimentoQ.Pagador_Tipo_Inscricao = CALTARIX.Bancario.CNAB.Std.SICREDI.C240.clsTipos_Enum.eTipo_Inscricao_Empresa.CNPJ;
					_seguimentoQ.Pagador_Numero_Inscricao = item_titulo.Cliente.CNPJ;
				}
				else
				{
					_seguimentoQ.Pagador_Tipo_Inscricao = CALTARIX.Bancario.CNAB.Std.SICREDI.C240.clsTipos_Enum.eTipo_Inscricao_Empresa.CPF;
					_seguimentoQ.Pagador_Numero_Inscricao = item_titulo.Cliente.CPF;
				}
				_seguimentoQ.Pagador_Nome = item_titulo.Cliente.Razao_Social;
				_seguimentoQ.Pagador_Endereco = item_titulo.Cliente.Endereco_Cobranca.Endereco_Completo;
				_seguimentoQ.Pagador_Bairro = item_titulo.Cliente.Endereco_Cobranca.Bairro;

                // Throwing here stops the whole remittance, so one client with a short or missing
                // billing CEP prevents the file from being built.
                if (string.IsNullOrEmpty(item_titulo.Cliente.Endereco_Cobranca.CEP) || item_titulo.Cliente.Endereco_Cobranca.CEP.Length < 8)
                {
                    throw new ArgumentException("CEP inválido. O CEP deve conter pelo menos 8 caracteres. Cliente Código: " + item_titulo.Cliente.Codigo);
                }

				// The first five characters form the CEP and the next three the suffix, so
				// "01234567" gives "01234" and "567"; characters past the eighth are not written.
				_seguimentoQ.Pagador_CEP = item_titulo.Cliente.Endereco_Cobranca.CEP.Substring(0, 5);
                _seguimentoQ.Pagador_Sufixo_CEP = item_titulo.Cliente.Endereco_Cobranca.CEP.Substring(5, 3);
				_seguimentoQ.Pagador_Cidade = item_titulo.Cliente.Endereco_Cobranca.Cidade.Nome;
				_seguimentoQ.Pagador_UF = item_titulo.Cliente.Endereco_Cobranca.Cidade.UF.Sigla;
				_seguimentoQ.Sacador_Avalista_Tipo_Inscricao = CALTARIX.Bancario.CNAB.Std.SICREDI.C240.clsTipos_Enum.eTipo_Inscricao_Empresa.Nao_Tem;
				_seguimentoQ.Sacador_Avalista_Numero_Inscricao = "";
				_seguimentoQ.Sacador_Avalista_Nome = "";
				_seguimentoQ.Codigo_Banco_Correspondente_Compensacao = "000";
				_seguimentoQ.Nosso_Numero_Banco_Correspondente = "";

				nContadorCobrancas++;
				sbArquivo.AppendLine(_seguimentoQ.ToString());

                item = new CALTARIX.Bancario.CNAB.Std.SICREDI.C240.clsServico();
				item.Sequencia_Registro = nSequencia++;
				item.Segmento = "R";
				item.Cod_Mov_Remessa = CALTARIX.Bancario.CNAB.Std.SICREDI.C240.clsTipos_Enum.eCodigo_Movimento_Remessa.Entrada_de_Titulos;

				CALTARIX.Bancario.CNAB.Std.SICREDI.C240.clsRegistro_Detalhe_Seg_R _seguimentoR = new CALTARIX.Bancario.CNAB.Std.SICREDI.C240.clsRegistro_Detalhe_Seg_R(item);
				_seguimentoR.Controle_Registro = "3";

				_seguimentoR.Desconto2_Codigo = CALTARIX.Bancario.CNAB.Std.SICREDI.C240.clsTipos_Enum.eCodigo_Desconto.Sem_Desconto;
				_seguimentoR.Desconto2_Data = DateTime.MinValue;
				_seguimentoR.Desconto2_Valor = decimal.Zero;

				_seguimentoR.Desconto3_Codigo = CALTARIX.Bancario.CNAB.Std.SICREDI.C240.clsTipos_Enum.eCodigo_Desconto.Sem_Desconto;
				_seguimentoR.Desconto3_Data = DateTime.MinValue;
				_seguimentoR.Desconto3_Valor = decimal.Zero;

                // Parameter value 2 selects a percentage fine, 1 a money amount, and 0 or any
                // other number selects exemption.
                string strMulta = clsParametro.Pegar(objConexao, "sicredi_240_MultaCodigo", objContaBancario.Pkey.ToString()).Valor;
                if (Convert.ToInt32(strMulta) == 2)
                {
                    _seguimentoR.Multa_Codigo = CALTARIX.Bancario.CNAB.Std.SICREDI.C240.clsTipos_Enum.eCodigo_Multa.Percentual;
                }
                else if (Convert.ToInt32(strMulta) == 1)
                {
                    _seguimentoR.Multa_Codigo = CALTARIX.Bancario.CNAB.Std.SICREDI.C240.clsTipos_Enum.eCodigo_Multa.Valor_Monetario;
                }
                else if (Convert.ToInt32(strMulta) == 0)
                {
                    _seguimentoR.Multa_Codigo = CALTARIX.Bancario.CNAB.Std.SICREDI.C240.clsTipos_Enum.eCodigo_Multa.Isento;
                }
                else
                {
                    _seguimentoR.Multa_Codigo = CALTARIX.Bancario.CNAB.Std.SICREDI.C240.clsTipos_Enum.eCodigo_Multa.Isento;
                }
                // The fine date is left as DateTime.MinValue, and the fine value comes from its
                // own parameter, parsed with Convert.ToDecimal under the current culture.
                _seguimentoR.Multa_Data = DateTime.MinValue;
                _seguimentoR.Multa_Valor = Convert.ToDecimal(clsParametro.Pegar(objConexao, "sicredi_240_MultaPercentual", objContaBancario.Pkey.ToString()).Valor);

				_seguimentoR.Informação_Pagador = "";
				_seguimentoR.Informacao_3 = "";
				_seguimentoR.Informacao_4 = "";
				_seguimentoR.Codigo_Correncia_Pagador = "00000000";

				_seguimentoR.Dados_Debito_Banco = "";
				_seguimentoR.Dados_Debito_Agencia = "000";
				_seguimentoR.Dados_Debito_Agencia_DV = "";
				_seguimentoR.Dados_Debito_Conta_Corrente = "000000000000";
				_seguimentoR.Dados_Debito_Conta_Corrente_DV = "";
				_seguimentoR.Dados_Debito_DV = "";
				_seguimentoR.Aviso_Debito_Automatico = "0";

				nContadorCobrancas++;
				sbArquivo.AppendLine(_seguimentoR.ToString());
                
                item = new CALTARIX.Bancario.CNAB.Std.SICREDI.C240.clsServico();
				item.Sequencia_Registro = nSequencia++;
				item.Segmento = "S";
				item.Cod_Mov_Remessa = CALTARIX.Bancario.CNAB.Std.SICREDI.C240.clsTipos_Enum.eCodigo_Movimento_Remessa.Entrada_de_Titulos;

				CALTARIX.Bancario.CNAB.Std.SICREDI.C240.clsRegistro_Detalhe_Seg_S _seguimentoS = new CALTARIX.Bancario.CNAB.Std.SICREDI.C240.clsRegistro_Detalhe_Seg_S(item);
				_seguimentoS.Controle_Registro = "3";
				_seguimentoS.Tipo_Impressao = CALTARIX.Bancario.CNAB.Std.SICREDI.C240.clsTipos_Enum.eIdentificacao_Impressao.Corpo_Ficha_Compensacao;
				_seguimentoS.Numero_Linha_Impressa = "03";
				_seguimentoS.Mensagem = "";
				_seguimentoS.Tipo_Fonte = "";
				_seguimentoS.Tipo_Impressao_Corpo = "";
              // The three free-text lines of segment S come from parameters, each read once per
              // title.
              _seguimentoS.Informacao_5 = clsParametro.Pegar(objConexao, "sicredi_240_ObsInfo5Corpo", objContaBancario.Pkey.ToString()).Valor;
              _seguimentoS.Informacao_6 = clsParametro.Pegar(objConexao, "sicredi_240_ObsInfo6Mora", objContaBancario.Pkey.ToString()).Valor;
              _seguimentoS.Informacao_7 = clsParametro.Pegar(objConexao, "sicredi_240_ObsInformacao6Mora", objContaBancario.Pkey.ToString()).Valor;
              _seguimentoS.Informacao_8 = "";
				_seguimentoS.Informacao_9 = "";

				nContadorCobrancas++;
				sbArquivo.AppendLine(_seguimentoS.ToString());

				// The totals use the value already set on segment P, so the lot trailer sums
				// exactly what was written; two titles of 100.00 and 50.50 give a count of 2 and a
				// value of 150.50.
				nTotalCobranca++;
				nValorTotalCobranca += _seguimentoP.Valor_Titulo;
			}

			CALTARIX.Bancario.CNAB.Std.SICREDI.C240.clsRemessa_Trailler_Lote trailerLote = new CALTARIX.Bancario.CNAB.Std.SICREDI.C240.clsRemessa_Trailler_Lote();
			trailerLote.Controle_Registro = "5";
			// With one title the counter is 2 + 4 = 6, which is also the number of lot lines (lot
			// header, four segments, lot trailer).
			trailerLote.Qtde_Registros = nContadorCobrancas;
			trailerLote.Totalizacao_Cobranca_Simples_Qtd = nTotalCobranca;
			trailerLote.Totalizacao_Cobranca_Simples_Valor = nValorTotalCobranca;
			sbArquivo.AppendLine(trailerLote.ToString());

			CALTARIX.Bancario.CNAB.Std.SICREDI.C240.clsRemessa_Trailler_Arquivo trailerArquivo = new CALTARIX.Bancario.CNAB.Std.SICREDI.C240.clsRemessa_Trailler_Arquivo();
			trailerArquivo.Controle_Lote = 9999;
			trailerArquivo.Controle_Registro = "9";
			trailerArquivo.Totais_Qtde_Lotes = 1;
			// Adding 2 for the lot trailer and the file trailer makes the file total match the
			// lines written: one title gives 6 + 2 = 8.
			trailerArquivo.Totais_Qtde_Registros = trailerLote.Qtde_Registros + 2;
			// Append rather than AppendLine, so the returned text has no line break after the file
			// trailer.
			sbArquivo.Append(trailerArquivo.ToString());

			return sbArquivo.ToString();
		}

		/// <summary>
		/// Fills objRetorno_Cnab in place; headers and trailers overwrite the previous value each
		/// time their record type appears, while each T/U pair is added to Seguimentos.
		/// </summary>
		public void Montar_Classe_Retorno(string sPath, CALTARIX.Bancario.CNAB.Std.SICREDI.C240.clsRetorno_Cnab objRetorno_Cnab)
		{
			using (StreamReader objLeitorArquivoRetorno =  new StreamReader(sPath))
			{
                CALTARIX.Bancario.CNAB.Std.SICREDI.C240.clsSeguimentos objSeguimentos = new CALTARIX.Bancario.CNAB.Std.SICREDI.C240.clsSeguimentos();
				string sLinha;
                // Sequencial is passed by ref to the T and U builders, so it numbers segments
                // across the whole file: the first pair gets 1 and 2, the next 3 and 4.
                int Sequencial = 1;

				// Peek returns -1 at the end of the stream, which ends the loop.
				while (objLeitorArquivoRetorno.Peek() >= 0)
				{
					sLinha = objLeitorArquivoRetorno.ReadLine();

					// The character at index 7 is the record type: 0 file header, 1 lot header, 3
					// detail, 5 lot trailer, 9 file trailer. Lines of any other type are skipped.
					if (sLinha.Substring(7, 1) == "0")
					{
						objRetorno_Cnab.Header_Arquivo = _Montar_Header_Arquivo(sLinha);
					}
					if(sLinha.Substring(7, 1) == "1")
					{
						objRetorno_Cnab.Header_Lote = _Montar_Header_Lote(sLinha);
					}
					if (sLinha.Substring(7, 1) == "3")
					{
						// Only T segments start a pair; a detail line with any other segment
						// letter reached here is ignored.
						if (sLinha.Substring(13, 1) == "T")
						{
                            objSeguimentos = new CALTARIX.Bancario.CNAB.Std.SICREDI.C240.clsSeguimentos();

                            objSeguimentos.Registro_Detalhe_Seg_T = _Montar_Seguimento_T(sLinha, ref Sequencial);

							// The line after a T is consumed as its U without checking its segment
							// letter, so the file must always place the U directly after its T.
							sLinha = objLeitorArquivoRetorno.ReadLine();

                            objSeguimentos.Registro_Detalhe_Seg_U = _Montar_Seguimento_U(sLinha, ref Sequencial);

							objRetorno_Cnab.Seguimentos.Add(objSeguimentos);
						}
					}
					// The checks are separate ifs, not else-ifs, so after a T/U pair they run
					// against the U line; its type is 3, so neither trailer branch matches.
					if (sLinha.Substring(7, 1) == "5")
					{
						objRetorno_Cnab.Trailler_Lote = _Montar_Trailler_Lote(sLinha);
					}
					if (sLinha.Substring(7, 1) == "9")
					{
						objRetorno_Cnab.Trailler_Arquivo = _Montar_Trailler_Arquivo(sLinha);
					}
				}
			}
		}

		#region Massa métodos para montar a classe
		/// <summary>
		/// Only the company CNPJ and the generation date are taken from the line; every other field
		/// is set from a constant or the current time.
		/// </summary>
		private CALTARIX.Bancario.CNAB.Std.SICREDI.C240.clsRetorno_Header_Arquivo _Montar_Header_Arquivo(string sLinha_Retorno)
		{
            CALTARIX.Bancario.CNAB.Std.SICREDI.C240.clsRetorno_Header_Arquivo _Header = new CALTARIX.Bancario.CNAB.Std.SICREDI.C240.clsRetorno_Header_Arquivo();
			_Header.Controle_Lote = decimal.Zero;
			_Header.Controle_Registro = "0";
			_Header.Empresa_Inscricao_Tipo = CALTARIX.Bancario.CNAB.Std.SICREDI.C240.clsTipos_Enum.eTipo_Inscricao_Empresa.CNPJ;
			// The CNPJ is the 14 characters starting at index 18.
			_Header.Empresa_Inscricao_Numero = sLinha_Retorno.Substring(18, 14);
			_Header.Empresa_Convenio = "";
			_Header.Empresa_CC_Agencia_Codigo = "";
			_Header.Empresa_CC_Agencia_DV = "";
            _Header.Empresa_CC_Conta_Numero = "";
            _Header.Empresa_CC_Conta_DV = "";
			_Header.Empresa_CC_DV = "0";
			_Header.Empresa_Nome = "";
			_Header.Banco_Nome = "";

			_Header.Arquivo_Codigo = 1;

			// The date is read as day, month and four-digit year from index 143, joined with
			// slashes and parsed by Convert.ToDateTime under the current culture; when day and
			// month are both "00" the date is left at its default.
			if (sLinha_Retorno.Substring(143, 4) != "0000")
				_Header.Arquivo_Data_Geracao = Convert.ToDateTime(sLinha_Retorno.Substring(143, 2) + "/" + sLinha_Retorno.Substring(145, 2) + "/" + sLinha_Retorno.Substring(147, 4));
			_Header.Arquivo_Hora_Geracao = DateTime.Now;
			_Header.Arquivo_Sequencia = 1;
			_Header.Arquivo_Layout = "087";
			_Header.Arquivo_Desnsidade = 0;
			_Header.Reservado_Banco = "";
			_Header.Reservado_Empresa = "";

			return _Header;
		}

		/// <summary>
		/// Every field of the lot header is set from a constant or the current time; nothing is
		/// read from sLinha_Retorno.
		/// </summary>
		private CALTARIX.Bancario.CNAB.Std.SICREDI.C240.clsRetorno_Header_Lote _Montar_Header_Lote(string sLinha_Retorno)
		{
            CALTARIX.Bancario.CNAB.Std.SICREDI.C240.clsRetorno_Header_Lote _HeaderLote = new CALTARIX.Bancario.CNAB.Std.SICREDI.C240.clsRetorno_Header_Lote();

			_HeaderLote.Controle_Registro = "1";
			_HeaderLote.Empresa_Inscricao_Tipo = CALTARIX.Bancario.CNAB.Std.SICREDI.C240.clsTipos_Enum.eTipo_Inscricao_Empresa.CNPJ;
			_HeaderLote.Empresa_Inscricao_Numero = "";
			_HeaderLote.Empresa_Convenio = "";
			_HeaderLote.Empresa_CC_Agencia_Codigo = "";
			_HeaderLote.Empresa_CC_Agencia_DV = "";
			_HeaderLote.Empresa_CC_Conta_Numero = "";
			_HeaderLote.Empresa_CC_Conta_DV = "";
			_HeaderLote.Empresa_CC_DV = "";
			_HeaderLote.Empresa_Nome = "";
			_HeaderLote.Informacao_1 = "";
			_HeaderLote.Informacao_2 = "";
			_HeaderLote.Controle_Cobrança_Num_Rem_Ret = 1;
			_HeaderLote.Controle_Cobranca_Data_Gravacao = DateTime.Now;
			_HeaderLote.Data_do_Credito = DateTime.Now;

			return _HeaderLote;
		}

		/// <summary>
		/// Reads a T segment: the movement code, Nosso_Numero, carteira, document number, title
		/// value and company identification come from the line, and the other fields are fixed
		/// defaults.
		/// </summary>
		private CALTARIX.Bancario.CNAB.Std.SICREDI.C240.clsRegistro_Detalhe_Seg_T _Montar_Seguimento_T(string sLinha_Retorno, ref int Sequencial)
		{
            CALTARIX.Bancario.CNAB.Std.SICREDI.C240.clsServico _item = new CALTARIX.Bancario.CNAB.Std.SICREDI.C240.clsServico();
			_item.Sequencia_Registro = Sequencial++;
			_item.Segmento = "T";
			// The two characters at index 15 are converted to a number and cast to the movement
			// enum; a number with no matching member still casts without error.
			_item.Cod_Mov_Retorno = (CALTARIX.Bancario.CNAB.Std.SICREDI.C240.clsTipos_Enum.eCodigo_Movimento_Retorno)Convert.ToInt32(sLinha_Retorno.Substring(15, 2));

            CALTARIX.Bancario.CNAB.Std.SICREDI.C240.clsRegistro_Detalhe_Seg_T _SeguimentoT = new CALTARIX.Bancario.CNAB.Std.SICREDI.C240.clsRegistro_Detalhe_Seg_T(_item);

			_SeguimentoT.Controle_Registro = "3";
			_SeguimentoT.CC_Agencia_Codigo = "";
			_SeguimentoT.CC_Agencia_DV = "";
            _SeguimentoT.CC_Conta_Numero = "";
            _SeguimentoT.CC_Conta_DV = "";
			_SeguimentoT.CC_DV = "";
			// Nosso_Numero is kept as the raw 20-character field, padding included.
			_SeguimentoT.Nosso_Numero = sLinha_Retorno.Substring(37, 20);
			// The carteira is read from the single position between the bank number and the
			// document number.
			_SeguimentoT.Carteira = Convert.ToInt32(sLinha_Retorno.Substring(57, 1));
			_SeguimentoT.Numero_Documento = sLinha_Retorno.Substring(58, 15);
			_SeguimentoT.Vencimento = DateTime.MinValue;
			// Money is stored as 13 integer digits followed by 2 cents digits; joining them with a
			// comma turns "0000000012345" and "67" into "0000000012345,67", which
			// Convert.ToDecimal parses under the current culture.
			_SeguimentoT.Valor_Titulo = Convert.ToDecimal(sLinha_Retorno.Substring(81, 13) + "," + sLinha_Retorno.Substring(94, 2));
			_SeguimentoT.Banco_Cobrador_Recebedor = 0;
			_SeguimentoT.Agencia_Cobradora = 0;
			_SeguimentoT.DV = 0;
			_SeguimentoT.Identificacao_Titulo_Empresa = sLinha_Retorno.Substring(105, 25);
			_SeguimentoT.Codigo_Moeda = CALTARIX.Bancario.CNAB.Std.SICREDI.C240.clsTipos_Enum.eCodigo_Moeda.Nao_Tem;
			_SeguimentoT.Dados_Pagador_Inscricao_Tipo = 0;
			_SeguimentoT.Dados_Pagador_Inscricao_Numero = 0;
			_SeguimentoT.Dados_Pagador_Nome = "";
			_SeguimentoT.Numero_Contrato = 0;
			_SeguimentoT.Valor_Tarifa_Custas = decimal.Zero;
			_SeguimentoT.Motivo_Ocorrencia = CALTARIX.Bancario.CNAB.Std.SICREDI.C240.clsTipos_Enum.eMovimento_Ocorrencia.Nao_Tem;
			_SeguimentoT.CNAB = "";

			return _SeguimentoT;
		}

		/// <summary>
		/// Reads a U segment: eight money fields and two dates come from the line, and the movement
		/// code is read from the same index 15 as in T.
		/// </summary>
		private CALTARIX.Bancario.CNAB.Std.SICREDI.C240.clsRegistro_Detalhe_Seg_U _Montar_Seguimento_U(string sLinha_Retorno, ref int Sequencial)
		{
            CALTARIX.Bancario.CNAB.Std.SICREDI.C240.clsServico _item = new CALTARIX.Bancario.CNAB.Std.SICREDI.C240.clsServico();
			_item.Sequencia_Registro = Sequencial++;
			_item.Segmento = "U";
            _item.Cod_Mov_Retorno = (CALTARIX.Bancario.CNAB.Std.SICREDI.C240.clsTipos_Enum.eCodigo_Movimento_Retorno)Convert.ToInt32(sLinha_Retorno.Substring(15, 2));

            CALTARIX.Bancario.CNAB.Std.SICREDI.C240.clsRegistro_Detalhe_Seg_U _seguimentoU = new CALTARIX.Bancario.CNAB.Std.SICREDI.C240.clsRegistro_Detalhe_Seg_U(_item);

			_seguimentoU.Controle_Registro = "3";
			// The eight money fields sit back to back from index 17, each 15 characters wide (13
			// integer digits and 2 cents digits), so each starts 15 after the previous one: 17,
			// 32, 47 and so on up to 122.
			_seguimentoU.Dados_Titulo_Acrescimo = Convert.ToDecimal(sLinha_Retorno.Substring(17, 13) + "," + sLinha_Retorno.Substring(30, 2));
			_seguimentoU.Dados_Titulo_Desconto = Convert.ToDecimal(sLinha_Retorno.Substring(32, 13) + "," + sLinha_Retorno.Substring(45, 2));
			_seguimentoU.Dados_Titulo_Abatimento = Convert.ToDecimal(sLinha_Retorno.Substring(47, 13) + "," + sLinha_Retorno.Substring(60, 2));
			_seguimentoU.Dados_Titulo_IOF = Convert.ToDecimal(sLinha_Retorno.Substring(62, 13) + "," + sLinha_Retorno.Substring(75, 2));
			_seguimentoU.Dados_Titulo_Valor_Pago = Convert.ToDecimal(sLinha_Retorno.Substring(77, 13) + "," + sLinha_Retorno.Substring(90, 2));
			_seguimentoU.Dados_Titulo_Valor_Liquido = Convert.ToDecimal(sLinha_Retorno.Substring(92, 13) + "," + sLinha_Retorno.Substring(105, 2));
			_seguimentoU.Outras_Despesas = Convert.ToDecimal(sLinha_Retorno.Substring(107, 13) + "," + sLinha_Retorno.Substring(120, 2));
			_seguimentoU.Outros_Creditos = Convert.ToDecimal(sLinha_Retorno.Substring(122, 13) + "," + sLinha_Retorno.Substring(135, 2));
			
			// The occurrence date is the eight characters from index 137 (day, month, year); it is
			// left unset when the year part is "0000".
			if (sLinha_Retorno.Substring(141, 4) != "0000")
				_seguimentoU.Data_Ocorrencia = Convert.ToDateTime(sLinha_Retorno.Substring(137, 2) + "/" + sLinha_Retorno.Substring(139, 2) + "/" + sLinha_Retorno.Substring(141, 4));
			
			// The credit date is the eight characters from index 145; when the year part is not
			// "0000" but the text does not parse as a date, it falls back to DateTime.MinValue
			// instead of throwing.
			if (sLinha_Retorno.Substring(149, 4) != "0000")
			{
				try
				{
					_seguimentoU.Data_Credito = Convert.ToDateTime(sLinha_Retorno.Substring(145, 2) + "/" + sLinha_Retorno.Substring(147, 2) + "/" + sLinha_Retorno.Substring(149, 4));
				}
				catch
				{
                    _seguimentoU.Data_Credito = DateTime.MinValue;
                }
			}
			_seguimentoU.Ocorrencia_Pagador_Codigo = "";
			_seguimentoU.Ocorrencia_Pagador_Data_Ocorrencia = "";
			_seguimentoU.Ocorrencia_Pagador_Valor_Ocorrencia = decimal.Zero;
			_seguimentoU.Ocorrencia_Pagador_Complemento_Ocorrencia = "";
			_seguimentoU.Codigo_Banco_Correspondente = 0;
			_seguimentoU.Numero_Banco_Correspondente = 0;
			_seguimentoU.CNAB = "";

			return _seguimentoU;
		}

		/// <summary>
		/// The lot trailer's counts and total are set to zero rather than read from the line.
		/// </summary>
		private CALTARIX.Bancario.CNAB.Std.SICREDI.C240.clsRetorno_Trailler_Lote _Montar_Trailler_Lote(string sLinha_Retorno)
		{
            CALTARIX.Bancario.CNAB.Std.SICREDI.C240.clsRetorno_Trailler_Lote _TraillerLote = new CALTARIX.Bancario.CNAB.Std.SICREDI.C240.clsRetorno_Trailler_Lote();

			_TraillerLote.Controle_Registro = "5";
			_TraillerLote.Qtde_Registros = decimal.Zero;
			_TraillerLote.Totalizacao_Cobranca_Simples_Qtd = decimal.Zero;
			_TraillerLote.Totalizacao_Cobranca_Simples_Valor = decimal.Zero;

			return _TraillerLote;
		}

		/// <summary>
		/// The file trailer is filled with fixed values (lot 9999, one lot, zero records) rather
		/// than read from the line.
		/// </summary>
		private CALTARIX.Bancario.CNAB.Std.SICREDI.C240.clsRetorno_Trailler_Arquivo _Montar_Trailler_Arquivo(string sLinha_Retorno)
		{
            CALTARIX.Bancario.CNAB.Std.SICREDI.C240.clsRetorno_Trailler_Arquivo _TraillerArquivo = new CALTARIX.Bancario.CNAB.Std.SICREDI.C240.clsRetorno_Trailler_Arquivo();

			_TraillerArquivo.Controle_Lote = 9999;
			_TraillerArquivo.Controle_Registro = "9";
			_TraillerArquivo.Totais_Qtde_Lotes = 1;
			_TraillerArquivo.Totais_Qtde_Registros = decimal.Zero;
			
			return _TraillerArquivo;
		}
        #endregion
	}
}
