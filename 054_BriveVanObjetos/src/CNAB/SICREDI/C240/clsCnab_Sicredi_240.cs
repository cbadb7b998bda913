/*
 * Builds a Sicredi CNAB 240 remittance as one text string from a list of receivable títulos, and
 * parses a Sicredi CNAB 240 return file into a return object. The remittance path writes a file
 * header, a lot header, four detail segments (P, Q, R, S) per título, a lot trailer and a file
 * trailer, in that order. Most per-account settings come from clsParametro lookups keyed by the
 * bank account's Pkey, and the file sequence number comes from counting earlier sent files in
 * CNAB_File. The return path reads the file line by line and dispatches on the record type at
 * column 7, pairing each T segment with the line that follows it as its U segment.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using CALTARIX.Std.Extensions;

namespace BriveVan.Objetos.CNAB.SICREDI.C240
{
    /// <summary>
    /// Holds no fields, so one instance can serve any number of calls. The remittance and return
    /// methods share nothing and can be called in any order.
    /// </summary>
    public class clsCnab_Sicredi_240
    {
        #region Montar_Arquivo_Remessa
        /// <summary>
        /// Returns the whole remittance as a string and does not write it to disk. The company CNPJ
        /// and name come from the first título's Filial, so an empty list throws
        /// ArgumentOutOfRangeException at the first objTitulos[0]. Any exception raised while
        /// building a título aborts the whole file, because nothing here catches it.
        /// </summary>
        public string Montar_Arquivo_Remessa(EVRANO.ConexaoSqlClient objConexao, string sCaminho_Arquivo, List<clsTitulo_Receber> objTitulos, clsConta_Bancaria objContaBancario)
        {
            // Three running totals that feed the trailers: records written so far (headers plus
            // segments), títulos written, and the sum of their face values.
            double dQuantidadeRegistros = 0;
            double dCount_Total = 0;
            double dValor_Total = 0;

            StringBuilder sbArquivoFinalRemessa = new StringBuilder();

            #region Montanto Segmentos

            // Each segment below replaces this with a fresh instance before building on it, so no
            // segment shares service data with another.
            CALTARIX.Bancario.CNAB.SICREDI.C240.clsServico objL1_Servico = new CALTARIX.Bancario.CNAB.SICREDI.C240.clsServico();
            CALTARIX.Bancario.CNAB.SICREDI.C240.clsRemessa_Header_Arquivo objHead = new CALTARIX.Bancario.CNAB.SICREDI.C240.clsRemessa_Header_Arquivo();

            objHead.Controle_Lote = 0;
            objHead.Controle_Registro = "0";
            objHead.Empresa_Inscricao_Tipo = CALTARIX.Bancario.CNAB.SICREDI.C240.clsTipos_Enum.eTipo_Inscricao_Empresa.CNPJ;
            objHead.Empresa_Inscricao_Numero = objTitulos[0].Filial.CNPJ;
            objHead.Empresa_Convenio = "";
            // The agency code keeps only its digits, and the agency DV is the last character of
            // the raw Agencia text. For example, "0123-4" gives code "01234" and DV "4", so the DV
            // digit is also part of the code.
            objHead.Empresa_CC_Agencia_Codigo = objContaBancario.Agencia.CALTARIX_Pegar_Numeros();
            objHead.Empresa_CC_Agencia_DV = objContaBancario.Agencia.Substring(objContaBancario.Agencia.Length - 1, 1);

            // The beneficiary code parameter is split into account number and check digit. For
            // example, "123456" gives number "12345" and DV "6". A value shorter than one
            // character makes Substring throw.
            string sNumeroConta = clsParametro.Pegar(objConexao, "sicredi_240_CodigoBeneficiario", objContaBancario.Pkey.ToString()).Valor;
            sNumeroConta = sNumeroConta.Substring(0, sNumeroConta.Length - 1);

            string sDVConta = clsParametro.Pegar(objConexao, "sicredi_240_CodigoBeneficiario", objContaBancario.Pkey.ToString()).Valor;
            sDVConta = sDVConta.Substring(sDVConta.Length - 1, 1);

            objHead.Empresa_CC_Conta_Numero = sNumeroConta;
            objHead.Empresa_CC_Conta_DV = sDVConta;
            objHead.Empresa_CC_DV = "";
            objHead.Empresa_Nome = objTitulos[0].Filial.Razao_Social;
            objHead.Banco_Nome = objContaBancario.Banco.Nome;

            objHead.Arquivo_Codigo = 1;
            // Date and time are taken from two separate DateTime.Now calls. The header's ToString
            // decides which part of each value it writes.
            objHead.Arquivo_Data_Geracao = DateTime.Now;
            objHead.Arquivo_Hora_Geracao = DateTime.Now;

            StringBuilder sb = new StringBuilder();


            // The query counts earlier rows for this account with cnfi_envi = 1 and adds one. For
            // example, four earlier sent files give sequence 5.
            sb.Append(string.Format("select count(0)+1  as Sequencial from CNAB_File where cnfi_Bacc_Fkey = '{0}' and cnfi_envi = 1", objContaBancario.Pkey));
            DataSet dsSeguencial = objConexao.Carregar_DataSet(sb.ToString());

            // COUNT always returns a row, so the fallback of 1 only applies if the DataSet comes
            // back with no table or no rows.
            if (dsSeguencial.Tables.Count > 0 &&
                dsSeguencial.Tables[0].Rows.Count > 0)
            {
                objHead.Arquivo_Sequencia = Convert.ToInt32(dsSeguencial.Tables[0].Rows[0]["Sequencial"].ToString());
            }
            else
            {
                objHead.Arquivo_Sequencia = 1;
            }

            // The layout version is passed through as stored in the parameter table, unlike the
            // fixed density of 1600 set next.
            objHead.Arquivo_Layout = clsParametro.Pegar(objConexao, "sicredi_240_LayoutArquivo", objContaBancario.Pkey.ToString()).Valor;
            objHead.Arquivo_Desnsidade = 1600;

            objHead.Reservado_Banco = "";
            objHead.Reservado_Empresa = "";

            // Each record appended to the output also increments dQuantidadeRegistros, including
            // these two headers. The lot trailer relies on this count.
            dQuantidadeRegistros++;
            sbArquivoFinalRemessa.AppendLine(objHead.ToString());

            //Header Lote

            CALTARIX.Bancario.CNAB.SICREDI.C240.clsRemessa_Header_Lote objHeadLote = new CALTARIX.Bancario.CNAB.SICREDI.C240.clsRemessa_Header_Lote();

            // Agency, account and DV fields are copied from the file header, so both headers
            // always describe the same account.
            objHeadLote.Controle_Registro = "1";
            objHeadLote.Empresa_Inscricao_Tipo = CALTARIX.Bancario.CNAB.SICREDI.C240.clsTipos_Enum.eTipo_Inscricao_Empresa.CNPJ;
            objHeadLote.Empresa_Inscricao_Numero = objTitulos[0].Filial.CNPJ;
            objHeadLote.Empresa_Convenio = "";
            objHeadLote.Empresa_CC_Agencia_Codigo = objHead.Empresa_CC_Agencia_Codigo;
            objHeadLote.Empresa_CC_Agencia_DV = objHead.Empresa_CC_Agencia_DV;
            objHeadLote.Empresa_CC_Conta_Numero = objHead.Empresa_CC_Conta_Numero;
            objHeadLote.Empresa_CC_Conta_DV = objHead.Empresa_CC_Conta_DV;
            objHeadLote.Empresa_CC_DV = objHead.Empresa_CC_DV;

            objHeadLote.Empresa_Nome = objTitulos[0].Filial.Razao_Social;
            objHeadLote.Informacao_1 = "";
            objHeadLote.Informacao_2 = "";
            objHeadLote.Controle_Cobrança_Num_Rem_Ret = 1;
            objHeadLote.Controle_Cobranca_Data_Gravacao = DateTime.Now;
            objHeadLote.Data_do_Credito = DateTime.Now;

            dQuantidadeRegistros++;
            sbArquivoFinalRemessa.AppendLine(objHeadLote.ToString());

            // The segment sequence runs across all títulos and is never reset. The first título
            // gets P=1, Q=2, R=3, S=4, and the second starts again at 5.
            int iContadorSequencia = 1;
            foreach (var titulo in objTitulos)
            {
                objL1_Servico = new CALTARIX.Bancario.CNAB.SICREDI.C240.clsServico();

                objL1_Servico.Sequencia_Registro = iContadorSequencia++;
                objL1_Servico.Segmento = "P";
                objL1_Servico.Cod_Mov_Remessa = CALTARIX.Bancario.CNAB.SICREDI.C240.clsTipos_Enum.eCodigo_Movimento_Remessa.Entrada_de_Titulos;

                // The segment is built around the service object, which carries its sequence
                // number, segment letter and movement code "entry of títulos".
                CALTARIX.Bancario.CNAB.SICREDI.C240.clsRegistro_Detalhe_Seg_P segmento_P = new CALTARIX.Bancario.CNAB.SICREDI.C240.clsRegistro_Detalhe_Seg_P(objL1_Servico);

                segmento_P.Controle_Registro = "3";

                segmento_P.CC_Agencia_Codigo = objHead.Empresa_CC_Agencia_Codigo;
                segmento_P.CC_Agencia_DV = objHead.Empresa_CC_Agencia_DV;
                segmento_P.CC_Conta_Numero = objHead.Empresa_CC_Conta_Numero;
                segmento_P.CC_Conta_DV = objHead.Empresa_CC_Conta_DV;
                segmento_P.CC_DV = "";

                // Only the digits of the título's Nosso_Numero are kept, and the result is passed
                // on with a width of 9.
                segmento_P.Nosso_Numero = EVRANO.Funcoes.Texto.Preencher_Zeros(EVRANO.Funcoes.Texto.Pegar_Numeros(titulo.Nosso_Numero), 9);
                segmento_P.Caracteristica_Cobranca_Carteira = "1";
                segmento_P.Caracteristica_Cobranca_Cadastramento = "0";
                segmento_P.Caracteristica_Cobranca_Documento = "";
                segmento_P.Caracteristica_Cobranca_Emissao_Boleto = CALTARIX.Bancario.CNAB.SICREDI.C240.clsTipos_Enum.eIdentificacao_Emissao_Boleto.Cobranca_Carteira_Emissao_do_Boleto_pelo_Banco;
                segmento_P.Caracteristica_Cobranca_Distrib_Boleto = CALTARIX.Bancario.CNAB.SICREDI.C240.clsTipos_Enum.eIdentificacao_Distribuicao_Boleto.Cobranca_Carteira_Distribuicao_Boleto_Pelo_Banco;
                segmento_P.Num_Documento = titulo.Documento;
                segmento_P.Data_Vencimento = titulo.Vencimento_Original;
                segmento_P.Valor_Titulo = titulo.Valor_Emissao;
                segmento_P.Agencia_Cobradora = "00000";
                segmento_P.Agencia_DV = "";
                segmento_P.Especie_Titulo = CALTARIX.Bancario.CNAB.SICREDI.C240.clsTipos_Enum.eEspecie_Titulo.Duplicata_Mercantil;
                segmento_P.Aceite = CALTARIX.Bancario.CNAB.SICREDI.C240.clsTipos_Enum.eIdentificacao_Titulo.Nao;
                segmento_P.Data_Emissao_Titulo = titulo.Data_Emissao;

                // Parameter values map to interest codes as 2 to monthly rate, 1 to value per day,
                // and 0 or anything else to exempt. A non-numeric value makes Convert.ToInt32
                // throw FormatException. The parameter is fetched again for every título.
                string sCodigoJuros = clsParametro.Pegar(objConexao, "sicredi_240_JurosMoraCodigo", objContaBancario.Pkey.ToString()).Valor;
                if (Convert.ToInt32(sCodigoJuros) == 2)
                {
                    segmento_P.Juros_Mora_Codigo = CALTARIX.Bancario.CNAB.SICREDI.C240.clsTipos_Enum.eCodigo_Juros_Mora.TaxaMensal;
                }
                else if (Convert.ToInt32(sCodigoJuros) == 1)
                {
                    segmento_P.Juros_Mora_Codigo = CALTARIX.Bancario.CNAB.SICREDI.C240.clsTipos_Enum.eCodigo_Juros_Mora.ValorDia;
                }
                else if (Convert.ToInt32(sCodigoJuros) == 0)
                {
                    segmento_P.Juros_Mora_Codigo = CALTARIX.Bancario.CNAB.SICREDI.C240.clsTipos_Enum.eCodigo_Juros_Mora.Isento;
                }
                else
                {
                    segmento_P.Juros_Mora_Codigo = CALTARIX.Bancario.CNAB.SICREDI.C240.clsTipos_Enum.eCodigo_Juros_Mora.Isento;
                }

                // Interest starts on the day after the original due date. For example, a título
                // due on the 10th accrues from the 11th.
                segmento_P.Juros_Data_Mora = titulo.Vencimento_Original.AddDays(1);
                // The percentage is parsed with the current culture's decimal separator.
                segmento_P.Juros_Mora = Convert.ToDouble(clsParametro.Pegar(objConexao, "sicredi_240_JurosMoraPerc", objContaBancario.Pkey.ToString()).Valor);
                segmento_P.Desconto_Codigo = CALTARIX.Bancario.CNAB.SICREDI.C240.clsTipos_Enum.eCodigo_Desconto.SemDesconto;
                segmento_P.Desconto_Data = DateTime.MinValue;
                segmento_P.Desconto_Desconto = 0;
                segmento_P.Varlor_IOF = 0;
                segmento_P.Valor_Abatimento = 0;
                // The título ID goes into the field reserved for the beneficiary company. The
                // return parser reads that field back as Identificacao_Titulo_Empresa, columns 105
                // to 129 of the T line.
                segmento_P.Uso_Empresa_Beneficiario = titulo.ID;

                // Parameter values map to protest codes as 1 to calendar days, 2 to business days,
                // and 3 or anything else to do not protest.
                string sCodigoProtesto = clsParametro.Pegar(objConexao, "sicredi_240_CodigoProtesto", objContaBancario.Pkey.ToString()).Valor;
                if (Convert.ToInt32(sCodigoProtesto) == 1)
                {
                    segmento_P.Codigo_Protesto = CALTARIX.Bancario.CNAB.SICREDI.C240.clsTipos_Enum.eCodigo_Protesto.Protestar_Corrido;
                }
                else if (Convert.ToInt32(sCodigoProtesto) == 2)
                {
                    segmento_P.Codigo_Protesto = CALTARIX.Bancario.CNAB.SICREDI.C240.clsTipos_Enum.eCodigo_Protesto.Protestar_Corrido_Dias_Uteis;
                }
                else if (Convert.ToInt32(sCodigoProtesto) == 3)
                {
                    segmento_P.Codigo_Protesto = CALTARIX.Bancario.CNAB.SICREDI.C240.clsTipos_Enum.eCodigo_Protesto.NaoProtestar;
                }
                else
                {
                    segmento_P.Codigo_Protesto = CALTARIX.Bancario.CNAB.SICREDI.C240.clsTipos_Enum.eCodigo_Protesto.NaoProtestar;
                }

                // The protest days are written whatever protest code was chosen above, so this
                // parameter must always hold an integer.
                segmento_P.Prazo_Protesto = Convert.ToInt32(clsParametro.Pegar(objConexao, "sicredi_240_DiasProtesto", objContaBancario.Pkey.ToString()).Valor);
                segmento_P.Codigo_Moeda = CALTARIX.Bancario.CNAB.SICREDI.C240.clsTipos_Enum.eCodigo_Moeda.Real;
                segmento_P.Numero_Contrato = "0000000000";

                // These three assignments replace the document, registration and species values
                // set earlier in this segment. The values here are the ones that reach ToString.
                segmento_P.Caracteristica_Cobranca_Documento = "1";
                segmento_P.Caracteristica_Cobranca_Cadastramento = "1";

                segmento_P.Especie_Titulo = CALTARIX.Bancario.CNAB.SICREDI.C240.clsTipos_Enum.eEspecie_Titulo.Nota_Promissoria;
                // Write-off/return code "1" with a fixed 60-day term, passed as the padded text
                // "060".
                segmento_P.Codigo_Baixa_Devolucao = "1";
                segmento_P.Prazo_Baixa_Devolucao = "060";

                // Value and count totals are updated at the end of the loop, after all four
                // segments of this título have been appended.
                dQuantidadeRegistros++;
                sbArquivoFinalRemessa.AppendLine(segmento_P.ToString());

                objL1_Servico = new CALTARIX.Bancario.CNAB.SICREDI.C240.clsServico();

                objL1_Servico.Sequencia_Registro = iContadorSequencia++;
                objL1_Servico.Segmento = "Q";
                objL1_Servico.Cod_Mov_Remessa = CALTARIX.Bancario.CNAB.SICREDI.C240.clsTipos_Enum.eCodigo_Movimento_Remessa.Entrada_de_Titulos;

                CALTARIX.Bancario.CNAB.SICREDI.C240.clsRegistro_Detalhe_Seg_Q objL3_RegistroSegmentoQ = new CALTARIX.Bancario.CNAB.SICREDI.C240.clsRegistro_Detalhe_Seg_Q(objL1_Servico);

                objL3_RegistroSegmentoQ.Controle_Registro = "3";

                // Legal entities send their CNPJ. Every other person type, including unset ones,
                // sends the CPF.
                if (titulo.Cliente.Tipo_Pessoa == clsCliente.eTipo_Pessoa.Pessoa_Juridica)
                {
                    objL3_RegistroSegmentoQ.Pagador_Tipo_Inscricao = CALTARIX.Bancario.CNAB.SICREDI.C240.clsTipos_Enum.eTipo_Inscricao_Empresa.CNPJ;
                    objL3_RegistroSegmentoQ.Pagador_Numero_Inscricao = titulo.Cliente.CNPJ;
                }
                else
                {
                    objL3_RegistroSegmentoQ.Pagador_Tipo_Inscricao = CALTARIX.Bancario.CNAB.SICREDI.C240.clsTipos_Enum.eTipo_Inscricao_Empresa.CPF;
                    objL3_RegistroSegmentoQ.Pagador_Numero_Inscricao = titulo.Cliente.CPF;
                }

                objL3_RegistroSegmentoQ.Pagador_Nome = titulo.Cliente.Razao_Social;
                objL3_RegistroSegmentoQ.Pagador_Endereco = titulo.Cliente.Endereco_Cobranca.Endereco_Completo;
                objL3_RegistroSegmentoQ.Pagador_Bairro = titulo.Cliente.Endereco_Cobranca.Bairro;
                // Verifica se o CEP tem pelo menos 8 caracteres antes de tentar acessar os caracteres específicos
                if (string.IsNullOrEmpty(titulo.Cliente.Endereco_Cobranca.CEP) || titulo.Cliente.Endereco_Cobranca.CEP.Length < 8)
                {
                    // Throwing here stops the whole remittance, so one customer with a bad CEP
                    // blocks every título in the list. The message carries the customer code so
                    // the record can be found.
                    throw new ArgumentException("CEP inválido. O CEP deve conter pelo menos 8 caracteres. Cliente Código: " + titulo.Cliente.Codigo);
                }
                // The first five characters form the CEP and the next three the suffix. For
                // example, "89010025" gives "89010" and "025".
                objL3_RegistroSegmentoQ.Pagador_CEP = titulo.Cliente.Endereco_Cobranca.CEP.Substring(0, 5);
                objL3_RegistroSegmentoQ.Pagador_Sufixo_CEP = titulo.Cliente.Endereco_Cobranca.CEP.Substring(5, 3);
                objL3_RegistroSegmentoQ.Pagador_Cidade = titulo.Cliente.Endereco_Cobranca.Cidade.Nome;
                objL3_RegistroSegmentoQ.Pagador_UF = titulo.Cliente.Endereco_Cobranca.Cidade.UF.Sigla;
                // There is no guarantor: the type is Nenhum and the number and name are empty.
                objL3_RegistroSegmentoQ.Sacador_Avalista_Tipo_Inscricao = CALTARIX.Bancario.CNAB.SICREDI.C240.clsTipos_Enum.eTipo_Inscricao_Empresa.Nenhum;                
                objL3_RegistroSegmentoQ.Sacador_Avalista_Numero_Inscricao = "";
                objL3_RegistroSegmentoQ.Sacador_Avalista_Nome = "";
                objL3_RegistroSegmentoQ.Codigo_Banco_Correspondente_Compensacao = "000";
                objL3_RegistroSegmentoQ.Nosso_Numero_Banco_Correspondente = "";

                dQuantidadeRegistros++;
                sbArquivoFinalRemessa.AppendLine(objL3_RegistroSegmentoQ.ToString());

                objL1_Servico = new CALTARIX.Bancario.CNAB.SICREDI.C240.clsServico();

                objL1_Servico.Sequencia_Registro = iContadorSequencia++;
                objL1_Servico.Segmento = "R";
                objL1_Servico.Cod_Mov_Remessa = CALTARIX.Bancario.CNAB.SICREDI.C240.clsTipos_Enum.eCodigo_Movimento_Remessa.Entrada_de_Titulos;

                CALTARIX.Bancario.CNAB.SICREDI.C240.clsRegistro_Detalhe_Seg_R objL3_RegistroSegmentoR = new CALTARIX.Bancario.CNAB.SICREDI.C240.clsRegistro_Detalhe_Seg_R(objL1_Servico);

                objL3_RegistroSegmentoR.Controle_Registro = "3";
                // Discounts 2 and 3 are disabled with zero value and DateTime.MinValue as the
                // date, matching discount 1 in segment P.
                objL3_RegistroSegmentoR.Desconto2_Codigo = CALTARIX.Bancario.CNAB.SICREDI.C240.clsTipos_Enum.eCodigo_Desconto.SemDesconto;
                objL3_RegistroSegmentoR.Desconto2_Data = DateTime.MinValue;
                objL3_RegistroSegmentoR.Desconto2_Valor = 0;

                objL3_RegistroSegmentoR.Desconto3_Codigo = CALTARIX.Bancario.CNAB.SICREDI.C240.clsTipos_Enum.eCodigo_Desconto.SemDesconto;
                objL3_RegistroSegmentoR.Desconto3_Data = DateTime.MinValue;
                objL3_RegistroSegmentoR.Desconto3_Valor = 0;

                // Parameter values map to fine codes as 2 to percentage, 1 to fixed value, and 0
                // or anything else to no fine.
                string sCodigoMulta = clsParametro.Pegar(objConexao, "sicredi_240_MultaCodigo", objContaBancario.Pkey.ToString()).Valor;
                if (Convert.ToInt32(sCodigoMulta) == 2)
                {
                    objL3_RegistroSegmentoR.Multa_Codigo = CALTARIX.Bancario.CNAB.SICREDI.C240.clsTipos_Enum.eCodigo_Multa.PercPorAtraso;
                }
                else if (Convert.ToInt32(sCodigoMulta) == 1)
                {
                    objL3_RegistroSegmentoR.Multa_Codigo = CALTARIX.Bancario.CNAB.SICREDI.C240.clsTipos_Enum.eCodigo_Multa.ValorFixo;
                }
                else if (Convert.ToInt32(sCodigoMulta) == 0)
                {
                    objL3_RegistroSegmentoR.Multa_Codigo = CALTARIX.Bancario.CNAB.SICREDI.C240.clsTipos_Enum.eCodigo_Multa.SemMulta;
                }
                else
                {
                    objL3_RegistroSegmentoR.Multa_Codigo = CALTARIX.Bancario.CNAB.SICREDI.C240.clsTipos_Enum.eCodigo_Multa.SemMulta;
                }

                // The fine date stays at DateTime.MinValue. Only the code and the parsed amount
                // vary by account.
                objL3_RegistroSegmentoR.Multa_Data = DateTime.MinValue;
                objL3_RegistroSegmentoR.Multa_Valor = Convert.ToDouble(clsParametro.Pegar(objConexao, "sicredi_240_MultaPercentual", objContaBancario.Pkey.ToString()).Valor);
                objL3_RegistroSegmentoR.Informação_Pagador = "";
                objL3_RegistroSegmentoR.Informacao_3 = "";
                objL3_RegistroSegmentoR.Informacao_4 = "";
                // The debit-account fields are filled with fixed zero or empty placeholders, so no
                // automatic debit data is sent.
                objL3_RegistroSegmentoR.Codigo_Correncia_Pagador = "00000000";
                objL3_RegistroSegmentoR.Dados_Debito_Banco = "";
                objL3_RegistroSegmentoR.Dados_Debito_Agencia = "000";
                objL3_RegistroSegmentoR.Dados_Debito_Agencia_DV = "";
                objL3_RegistroSegmentoR.Dados_Debito_Conta_Corrente = "000000000000";
                objL3_RegistroSegmentoR.Dados_Debito_Conta_Corrente_DV = "";
                objL3_RegistroSegmentoR.Dados_Debito_DV = "";
                objL3_RegistroSegmentoR.Aviso_Debito_Automatico = "0";


                dQuantidadeRegistros++;
                sbArquivoFinalRemessa.AppendLine(objL3_RegistroSegmentoR.ToString());

                objL1_Servico = new CALTARIX.Bancario.CNAB.SICREDI.C240.clsServico();

                objL1_Servico.Sequencia_Registro = iContadorSequencia++;
                objL1_Servico.Segmento = "S";
                objL1_Servico.Cod_Mov_Remessa = CALTARIX.Bancario.CNAB.SICREDI.C240.clsTipos_Enum.eCodigo_Movimento_Remessa.Entrada_de_Titulos;

                CALTARIX.Bancario.CNAB.SICREDI.C240.clsRegistro_Detalhe_Seg_S objL3_RegistroSegmentoS = new CALTARIX.Bancario.CNAB.SICREDI.C240.clsRegistro_Detalhe_Seg_S(objL1_Servico);

                objL3_RegistroSegmentoS.Controle_Registro = "3";
                objL3_RegistroSegmentoS.Tipo_Impressao = CALTARIX.Bancario.CNAB.SICREDI.C240.clsTipos_Enum.eIdentificacao_Impressao.Corpo_do_Boleto;
                // Segment S targets line "03" of the boleto body with an empty message. The
                // printed text comes from the Informacao_5 to 7 parameters below.
                objL3_RegistroSegmentoS.Numero_Linha_Impressa = "03";
                objL3_RegistroSegmentoS.Mensagem = "";
                objL3_RegistroSegmentoS.Tipo_Fonte = "";
                objL3_RegistroSegmentoS.Tipo_Impressao_Corpo = "";
                objL3_RegistroSegmentoS.Informacao_5 = clsParametro.Pegar(objConexao, "sicredi_240_ObsInfo5Corpo", objContaBancario.Pkey.ToString()).Valor;
                objL3_RegistroSegmentoS.Informacao_6 = clsParametro.Pegar(objConexao, "sicredi_240_ObsInfo6Mora", objContaBancario.Pkey.ToString()).Valor;
                // Informacao_6 and Informacao_7 are read from two different parameter keys, and
                // each is written as stored.
                objL3_RegistroSegmentoS.Informacao_7 = clsParametro.Pegar(objConexao, "sicredi_240_ObsInformacao6Mora", objContaBancario.Pkey.ToString()).Valor;
                objL3_RegistroSegmentoS.Informacao_8 = "";
                objL3_RegistroSegmentoS.Informacao_9 = "";

                dQuantidadeRegistros++;
                sbArquivoFinalRemessa.AppendLine(objL3_RegistroSegmentoS.ToString());

                dCount_Total++;
                // The total uses the value already assigned to segment P, so the trailer's sum
                // matches the P records exactly.
                dValor_Total += segmento_P.Valor_Titulo;
            }

            CALTARIX.Bancario.CNAB.SICREDI.C240.clsRemessa_Trailler_Lote objTrailerLote = new CALTARIX.Bancario.CNAB.SICREDI.C240.clsRemessa_Trailler_Lote();

            objTrailerLote.Controle_Registro = "5";
            // For example, two títulos give 2 headers plus 8 segments, so the lot trailer reports
            // 10 records.
            objTrailerLote.Qtde_Registros = dQuantidadeRegistros;
            objTrailerLote.Totalizacao_Cobranca_Simples_Qtd = dCount_Total;
            objTrailerLote.Totalizacao_Cobranca_Simples_Valor = dValor_Total;

            sbArquivoFinalRemessa.AppendLine(objTrailerLote.ToString());

            CALTARIX.Bancario.CNAB.SICREDI.C240.clsRemessa_Trailler_Arquivo objTrailerArquivo = new CALTARIX.Bancario.CNAB.SICREDI.C240.clsRemessa_Trailler_Arquivo();
            // 9999 is set as the trailer's lot control value. It is the only lot-related constant
            // here besides Totais_Qtde_Lotes = 1.
            objTrailerArquivo.Controle_Lote = 9999;
            objTrailerArquivo.Controle_Registro = "9";

            objTrailerArquivo.Totais_Qtde_Lotes = 1;
            // The file total adds 2 to the lot trailer's count. In the two-título example that is
            // 10 + 2 = 12.
            objTrailerArquivo.Totais_Qtde_Registros = (objTrailerLote.Qtde_Registros + 2);

            // Append, not AppendLine, so the returned text has no line break after the file
            // trailer.
            sbArquivoFinalRemessa.Append(objTrailerArquivo.ToString());

            #endregion

            return sbArquivoFinalRemessa.ToString();
        }
        #endregion
        #region Montar_Classe_Retorno
        /// <summary>
        /// Fills the caller's return object in place and returns nothing. Every line must be long
        /// enough for each Substring it reaches, so a blank or short line throws
        /// ArgumentOutOfRangeException. Seguimentos must already be a list, because items are added
        /// to it.
        /// </summary>
        public void Montar_Classe_Retorno(string sPath, CALTARIX.Bancario.CNAB.SICREDI.C240.clsRetorno_Cnab objRetorno_Cnab)
        {
            // The using block closes the reader even if a parse step throws, so a bad line never
            // leaves the file open.
            using (StreamReader sr = new StreamReader(sPath))
            {
                CALTARIX.Bancario.CNAB.SICREDI.C240.clsSeguimentos obj = new CALTARIX.Bancario.CNAB.SICREDI.C240.clsSeguimentos();
                // The counter is shared across all T/U pairs through ref. The first pair gets 1
                // and 2, the next 3 and 4.
                int iSequencial = 1;

                while (!sr.EndOfStream)
                {
                    var sLinha = sr.ReadLine();

                    // Column 7 holds the record type: 0 file header, 1 lot header, 3 detail, 5 lot
                    // trailer, 9 file trailer. A later header or trailer of the same type
                    // overwrites the earlier one.
                    if (sLinha.Substring(7, 1) == "0")
                    {
                        objRetorno_Cnab.Header_Arquivo = _Montar_Header_Arquivo(sLinha);
                    }
                    if (sLinha.Substring(7, 1) == "1")
                    {
                        objRetorno_Cnab.Header_Lote = _Montar_Header_Lote(sLinha);
                    }
                    if (sLinha.Substring(7, 1) == "3")
                    {
                        // Detail lines other than T are skipped unless they directly follow a T.
                        // Only T starts a new entry.
                        if (sLinha.Substring(13, 1) == "T")
                        {
                            obj = new CALTARIX.Bancario.CNAB.SICREDI.C240.clsSeguimentos();
                            obj.Registro_Detalhe_Seg_T = _Montar_Seguimento_T(sLinha, ref iSequencial);

                            // The line right after a T is consumed as its U segment, whatever it
                            // contains. If the file ends there, ReadLine returns null and the U
                            // parser throws.
                            sLinha = sr.ReadLine();
                            obj.Registro_Detalhe_Seg_U = _Montar_Seguimento_U(sLinha, ref iSequencial);

                            objRetorno_Cnab.Seguimentos.Add(obj);
                        }
                    }
                    // After a T/U pair, sLinha holds the U line, whose type is 3, so these checks
                    // do not match it.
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

        /// <summary>
        /// Only the CNPJ and the generation date come from the line. The other fields are constants
        /// or DateTime.Now.
        /// </summary>
        private CALTARIX.Bancario.CNAB.SICREDI.C240.clsRetorno_Header_Arquivo _Montar_Header_Arquivo(string sLinha_Retorno)
        {
            CALTARIX.Bancario.CNAB.SICREDI.C240.clsRetorno_Header_Arquivo objRetorno_Header_Arquivo = new CALTARIX.Bancario.CNAB.SICREDI.C240.clsRetorno_Header_Arquivo();

            objRetorno_Header_Arquivo.Controle_Lote = 0;
            objRetorno_Header_Arquivo.Controle_Registro = "0";
            objRetorno_Header_Arquivo.Empresa_Inscricao_Tipo = CALTARIX.Bancario.CNAB.SICREDI.C240.clsTipos_Enum.eTipo_Inscricao_Empresa.CNPJ;
            // Fourteen characters from column 18 are kept as text, with no digit filtering.
            objRetorno_Header_Arquivo.Empresa_Inscricao_Numero = sLinha_Retorno.Substring(18, 14);
            objRetorno_Header_Arquivo.Empresa_Convenio = "";
            objRetorno_Header_Arquivo.Empresa_CC_Agencia_Codigo = "";
            objRetorno_Header_Arquivo.Empresa_CC_Agencia_DV = "";
            objRetorno_Header_Arquivo.Empresa_CC_Conta_Numero = "";
            objRetorno_Header_Arquivo.Empresa_CC_Conta_DV = "";
            objRetorno_Header_Arquivo.Empresa_CC_DV = "0";
            objRetorno_Header_Arquivo.Empresa_Nome = "";
            objRetorno_Header_Arquivo.Banco_Nome = "";
            objRetorno_Header_Arquivo.Arquivo_Codigo = 1;

            // The date is read as day/month/year from columns 143 to 150 and parsed with the
            // current culture. The parse is skipped only when the day and month digits are all
            // zero, which leaves Arquivo_Data_Geracao at its default.
            if (sLinha_Retorno.Substring(143, 4) != "0000")
                objRetorno_Header_Arquivo.Arquivo_Data_Geracao = Convert.ToDateTime(sLinha_Retorno.Substring(143, 2) + "/" + sLinha_Retorno.Substring(145, 2) + "/" + sLinha_Retorno.Substring(147, 4));

            objRetorno_Header_Arquivo.Arquivo_Hora_Geracao = DateTime.Now;
            objRetorno_Header_Arquivo.Arquivo_Sequencia = 1;
            objRetorno_Header_Arquivo.Arquivo_Layout = "087";
            objRetorno_Header_Arquivo.Arquivo_Desnsidade = 0;
            objRetorno_Header_Arquivo.Reservado_Banco = "";
            objRetorno_Header_Arquivo.Reservado_Empresa = "";

            return objRetorno_Header_Arquivo;
        }
        /// <summary>
        /// Reads nothing from the line. Every field is a default, and the dates are set to the time
        /// of parsing.
        /// </summary>
        private CALTARIX.Bancario.CNAB.SICREDI.C240.clsRetorno_Header_Lote _Montar_Header_Lote(string sLinha_Retorno)
        {
            CALTARIX.Bancario.CNAB.SICREDI.C240.clsRetorno_Header_Lote objLoteRemessa = new CALTARIX.Bancario.CNAB.SICREDI.C240.clsRetorno_Header_Lote();

            objLoteRemessa.Controle_Registro = "1";
            objLoteRemessa.Empresa_Inscricao_Tipo = CALTARIX.Bancario.CNAB.SICREDI.C240.clsTipos_Enum.eTipo_Inscricao_Empresa.CNPJ;
            objLoteRemessa.Empresa_Inscricao_Numero = "";
            objLoteRemessa.Empresa_Convenio = "";
            objLoteRemessa.Empresa_CC_Agencia_Codigo = "";
            objLoteRemessa.Empresa_CC_Agencia_DV = "";
            objLoteRemessa.Empresa_CC_Conta_Numero = "";
            objLoteRemessa.Empresa_CC_Conta_DV = "";
            objLoteRemessa.Empresa_CC_DV = "";
            objLoteRemessa.Empresa_Nome = "";
            objLoteRemessa.Informacao_1 = "";
            objLoteRemessa.Informacao_2 = "";
            objLoteRemessa.Controle_Cobrança_Num_Rem_Ret = 1;
            objLoteRemessa.Controle_Cobranca_Data_Gravacao = DateTime.Now;
            objLoteRemessa.Data_do_Credito = DateTime.Now;

            return objLoteRemessa;
        }

        /// <summary>
        /// Builds the T segment of a pair and advances the shared sequence by one.
        /// </summary>
        private CALTARIX.Bancario.CNAB.SICREDI.C240.clsRegistro_Detalhe_Seg_T _Montar_Seguimento_T(string sLinha_Retorno, ref int Sequencial)
        {
            CALTARIX.Bancario.CNAB.SICREDI.C240.clsServico objL1_Servico = new CALTARIX.Bancario.CNAB.SICREDI.C240.clsServico();

            objL1_Servico.Sequencia_Registro = Sequencial++;
            objL1_Servico.Segmento = "T";
            // The two-digit movement code in columns 15 and 16 is cast straight to the enum. A
            // numeric code with no matching member is still accepted as a raw value.
            objL1_Servico.Cod_Mov_Retorno = (CALTARIX.Bancario.CNAB.SICREDI.C240.clsTipos_Enum.eCodigo_Movimento_Retorno)Convert.ToInt32(sLinha_Retorno.Substring(15, 2));

            CALTARIX.Bancario.CNAB.SICREDI.C240.clsRegistro_Detalhe_Seg_T objRetorno_Segmento_T = new CALTARIX.Bancario.CNAB.SICREDI.C240.clsRegistro_Detalhe_Seg_T(objL1_Servico);

            objRetorno_Segmento_T.Controle_Registro = "3";
            objRetorno_Segmento_T.CC_Agencia_Codigo = "";
            objRetorno_Segmento_T.CC_Agencia_DV = "";
            objRetorno_Segmento_T.CC_Conta_Numero = "";
            objRetorno_Segmento_T.CC_Conta_DV = "";
            objRetorno_Segmento_T.CC_DV = "";
            // Nosso número keeps all 20 characters, padding included, so any lookup against the
            // 9-digit value sent in the remittance must trim or convert it first.
            objRetorno_Segmento_T.Nosso_Numero = sLinha_Retorno.Substring(37, 20);
            objRetorno_Segmento_T.Carteira = Convert.ToInt32(sLinha_Retorno.Substring(57, 1));
            objRetorno_Segmento_T.Numero_Documento = sLinha_Retorno.Substring(58, 15);
            objRetorno_Segmento_T.Vencimento = DateTime.MinValue;
            // Thirteen integer digits and two decimals are joined with a comma. For example,
            // "0000000012345" and "67" give "0000000012345,67", which becomes 12345.67 only under
            // a culture that uses a comma as its decimal separator.
            objRetorno_Segmento_T.Valor_Titulo = Convert.ToDouble(sLinha_Retorno.Substring(81, 13) + "," + sLinha_Retorno.Substring(94, 2));
            objRetorno_Segmento_T.Banco_Cobrador_Recebedor = 0;
            objRetorno_Segmento_T.Agencia_Cobradora = 0;
            objRetorno_Segmento_T.DV = 0;
            objRetorno_Segmento_T.Identificacao_Titulo_Empresa = sLinha_Retorno.Substring(105, 25);
            objRetorno_Segmento_T.Codigo_Moeda = CALTARIX.Bancario.CNAB.SICREDI.C240.clsTipos_Enum.eCodigo_Moeda.Indefinido;
            objRetorno_Segmento_T.Dados_Pagador_Inscricao_Tipo = 0;
            objRetorno_Segmento_T.Dados_Pagador_Inscricao_Numero = 0;
            objRetorno_Segmento_T.Dados_Pagador_Nome = "";
            objRetorno_Segmento_T.Numero_Contrato = 0;
            objRetorno_Segmento_T.Valor_Tarifa_Custas = 0;
            objRetorno_Segmento_T.Motivo_Ocorrencia = CALTARIX.Bancario.CNAB.SICREDI.C240.clsTipos_Enum.eMovimento_Ocorrencia.Indefinido;
            objRetorno_Segmento_T.CNAB = "";

            return objRetorno_Segmento_T;
        }
        /// <summary>
        /// Builds the U segment that pairs with the preceding T and advances the shared sequence.
        /// </summary>
        private CALTARIX.Bancario.CNAB.SICREDI.C240.clsRegistro_Detalhe_Seg_U _Montar_Seguimento_U(string sLinha_Retorno, ref int Sequencial)
        {
            CALTARIX.Bancario.CNAB.SICREDI.C240.clsServico objL1_Servico = new CALTARIX.Bancario.CNAB.SICREDI.C240.clsServico();

            objL1_Servico.Sequencia_Registro = Sequencial++;
            objL1_Servico.Segmento = "U";
            objL1_Servico.Cod_Mov_Retorno = (CALTARIX.Bancario.CNAB.SICREDI.C240.clsTipos_Enum.eCodigo_Movimento_Retorno)Convert.ToInt32(sLinha_Retorno.Substring(15, 2));

            CALTARIX.Bancario.CNAB.SICREDI.C240.clsRegistro_Detalhe_Seg_U objRetorno_Segmento_U = new CALTARIX.Bancario.CNAB.SICREDI.C240.clsRegistro_Detalhe_Seg_U(objL1_Servico);

            objRetorno_Segmento_U.Controle_Registro = "3";
            // Each monetary field is 13 integer digits plus 2 decimals, joined with a comma, and
            // depends on the current culture just like the T segment's value.
            objRetorno_Segmento_U.Dados_Titulo_Acrescimo = Convert.ToDouble(sLinha_Retorno.Substring(17, 13) + "," + sLinha_Retorno.Substring(30, 2));
            objRetorno_Segmento_U.Dados_Titulo_Desconto = Convert.ToDouble(sLinha_Retorno.Substring(32, 13) + "," + sLinha_Retorno.Substring(45, 2));
            objRetorno_Segmento_U.Dados_Titulo_Abatimento = Convert.ToDouble(sLinha_Retorno.Substring(47, 13) + "," + sLinha_Retorno.Substring(60, 2));
            objRetorno_Segmento_U.Dados_Titulo_IOF = Convert.ToDouble(sLinha_Retorno.Substring(62, 13) + "," + sLinha_Retorno.Substring(75, 2));
            objRetorno_Segmento_U.Dados_Titulo_Valor_Pago = Convert.ToDouble(sLinha_Retorno.Substring(77, 13) + "," + sLinha_Retorno.Substring(90, 2));
            objRetorno_Segmento_U.Dados_Titulo_Valor_Liquido = Convert.ToDouble(sLinha_Retorno.Substring(92, 13) + "," + sLinha_Retorno.Substring(105, 2));
            objRetorno_Segmento_U.Outras_Despesas = Convert.ToDouble(sLinha_Retorno.Substring(107, 13) + "," + sLinha_Retorno.Substring(120, 2));
            objRetorno_Segmento_U.Outros_Creditos = Convert.ToDouble(sLinha_Retorno.Substring(122, 13) + "," + sLinha_Retorno.Substring(135, 2));

            // The occurrence date runs from column 137 as day/month/year and is skipped when its
            // year digits are "0000". An invalid non-zero date throws, because this parse has no
            // try/catch.
            if (sLinha_Retorno.Substring(141, 4) != "0000")
                objRetorno_Segmento_U.Data_Ocorrencia = Convert.ToDateTime(sLinha_Retorno.Substring(137, 2) + "/" + sLinha_Retorno.Substring(139, 2) + "/" + sLinha_Retorno.Substring(141, 4));

            // The credit date runs from column 145 and is skipped when its year digits are "0000".
            if (sLinha_Retorno.Substring(149, 4) != "0000")
            {
                try
                {
                    objRetorno_Segmento_U.Data_Credito = Convert.ToDateTime(sLinha_Retorno.Substring(145, 2) + "/" + sLinha_Retorno.Substring(147, 2) + "/" + sLinha_Retorno.Substring(149, 4));

                }
                catch
                {
                    // Unlike the occurrence date, a credit date that fails to parse is replaced
                    // with DateTime.MinValue instead of stopping the read.
                    objRetorno_Segmento_U.Data_Credito = DateTime.MinValue;
                }
            }

            objRetorno_Segmento_U.Ocorrencia_Pagador_Codigo = "";
            objRetorno_Segmento_U.Ocorrencia_Pagador_Data_Ocorrencia = "";
            objRetorno_Segmento_U.Ocorrencia_Pagador_Valor_Ocorrencia = 0;
            objRetorno_Segmento_U.Ocorrencia_Pagador_Complemento_Ocorrencia = "";
            objRetorno_Segmento_U.Codigo_Banco_Correspondente = 0;
            objRetorno_Segmento_U.Numero_Banco_Correspondente = 0;
            objRetorno_Segmento_U.CNAB = "";

            return objRetorno_Segmento_U;
        }

        /// <summary>
        /// Reads nothing from the line and returns a lot trailer with zero counts and values.
        /// </summary>
        private CALTARIX.Bancario.CNAB.SICREDI.C240.clsRetorno_Trailler_Lote _Montar_Trailler_Lote(string sLinha_Retorno)
        {
            CALTARIX.Bancario.CNAB.SICREDI.C240.clsRetorno_Trailler_Lote objRetorno_Trailler_Lote = new CALTARIX.Bancario.CNAB.SICREDI.C240.clsRetorno_Trailler_Lote();

            objRetorno_Trailler_Lote.Controle_Registro = "5";
            objRetorno_Trailler_Lote.Qtde_Registros = 0;
            objRetorno_Trailler_Lote.Totalizacao_Cobranca_Simples_Qtd = 0;
            objRetorno_Trailler_Lote.Totalizacao_Cobranca_Simples_Valor = 0;

            return objRetorno_Trailler_Lote;
        }
        /// <summary>
        /// Reads nothing from the line and returns fixed values: lot 9999, one lot and zero
        /// records.
        /// </summary>
        private CALTARIX.Bancario.CNAB.SICREDI.C240.clsRetorno_Trailler_Arquivo _Montar_Trailler_Arquivo(string sLinha_Retorno)
        {
            CALTARIX.Bancario.CNAB.SICREDI.C240.clsRetorno_Trailler_Arquivo objRetorno_Trailler_Arquivo = new CALTARIX.Bancario.CNAB.SICREDI.C240.clsRetorno_Trailler_Arquivo();

            objRetorno_Trailler_Arquivo.Controle_Lote = 9999;
            objRetorno_Trailler_Arquivo.Controle_Registro = "9";
            objRetorno_Trailler_Arquivo.Totais_Qtde_Lotes = 1;
            objRetorno_Trailler_Arquivo.Totais_Qtde_Registros = 0;
            return objRetorno_Trailler_Arquivo;
        }
        #endregion
    }
}
