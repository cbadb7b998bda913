/*
 * Builds SICREDI CNAB 240 billing (remessa) files for receivable titles, and reads the bank's
 * return files back into record objects from the CALTARIX.Bancario namespace.
 * Montar_Arquivo_Remessa writes these records in order: a file header, one batch header, four
 * detail segments (P, Q, R and S) for each title, a batch trailer and a file trailer. It takes
 * account details and per-account settings from clsParametro, and the next file number from the
 * CNAB_File table. Montar_Classe_Retorno reads a return file line by line and sends each line to a
 * private _Montar_ method chosen by its record type. It treats each T segment and the line after
 * it as one pair. Both directions rely on fixed character offsets, and the return side parses
 * dates and amounts with the current culture.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using CALTARIX.Bancario.CNAB.Std;
using CALTARIX.Bancario.CNAB.Std.SICREDI.C240;
using CALTARIX.Extensions;
using CALTARIX.Funcoes;

namespace BriveVan.Objetos.CNAB.SICREDI.C240
{
    /// <summary>
    /// The class holds no fields, and each call builds its own objects, so one instance can both
    /// generate and read files.
    /// </summary>
    public class clsCnab_Sicredi_240
    {
        /// <summary>
        /// Returns the whole remessa as one string. Each record's text comes from that record
        /// object's ToString, and every record except the last is followed by a line break.
        /// objTitulos must hold at least one title, because both headers take the company data from
        /// the first title's Filial; an empty list throws before anything is built. Settings are
        /// looked up by the account's Pkey. If a numeric setting is empty or non-numeric, its
        /// conversion throws, and no partial file is returned.
        /// </summary>
        public string Montar_Arquivo_Remessa(CALTARIX.ConexaoSqlClient objConexao, string sCaminho_Arquivo, List<clsTitulo_Receber> objTitulos, clsConta_Bancaria objContaBancario)
        {
            // iTotalItens counts the file header, the batch header and every detail segment, but
            // neither trailer. QuantidadeTitulo and TotalValorTitulo feed the batch trailer
            // totals.
            decimal iTotalItens = 0, QuantidadeTitulo = 0, TotalValorTitulo = 0;

            StringBuilder strArquivo = new StringBuilder();

            CALTARIX.Bancario.CNAB.Std.SICREDI.C240.clsServico objServico = new CALTARIX.Bancario.CNAB.Std.SICREDI.C240.clsServico();

            clsRemessa_Header_Arquivo seg0 = new clsRemessa_Header_Arquivo();
            seg0.Controle_Lote = 0;
            seg0.Controle_Registro = "0";
            seg0.Empresa_Inscricao_Tipo = clsTipos_Enum.eTipo_Inscricao_Empresa.CNPJ;
            // The company CNPJ and name come from the first title only, so every title in one call
            // is sent under that branch.
            seg0.Empresa_Inscricao_Numero = objTitulos[0].Filial.CNPJ;
            seg0.Empresa_Convenio = "";
            seg0.Empresa_CC_Agencia_Codigo = objContaBancario.Agencia.CALTARIX_Pegar_Numeros();
            // The agency check digit is the last character of Agencia. An empty Agencia makes
            // Substring throw.
            seg0.Empresa_CC_Agencia_DV = objContaBancario.Agencia.Substring((objContaBancario.Agencia.Length)-1, 1);
            // The beneficiary code setting holds the account number with its check digit as the
            // final character. For example, a value of 123456 gives account 12345 and check digit
            // 6. An empty value makes these Substring calls throw.
            string Conta = clsParametro.Pegar(objConexao, "sicredi_240_CodigoBeneficiario", objContaBancario.Pkey.ToString()).Valor;
            Conta = Conta.Substring(0, Conta.Length - 1);
            string DV_Conta = clsParametro.Pegar(objConexao, "sicredi_240_CodigoBeneficiario", objContaBancario.Pkey.ToString()).Valor;
            DV_Conta = DV_Conta.Substring(DV_Conta.Length - 1, 1);
            seg0.Empresa_CC_Conta_Numero = Conta;
            seg0.Empresa_CC_Conta_DV = DV_Conta;
            seg0.Empresa_CC_DV = "";
            seg0.Empresa_Nome = objTitulos[0].Filial.Razao_Social;
            seg0.Banco_Nome = objContaBancario.Banco.Nome;
            seg0.Arquivo_Codigo = 1;
            seg0.Arquivo_Data_Geracao = DateTime.Now;
            seg0.Arquivo_Hora_Geracao = DateTime.Now;

            StringBuilder sSql = new StringBuilder();
            DataSet dsCNAB_File = new DataSet();

            // The new file number is one more than the number of files already recorded as sent
            // for this account (cnfi_envi = 1). With five sent files the new file gets 6; with
            // none, count(0)+1 still gives 1.
            sSql.Append("select count(0)+1  as Sequencial from CNAB_File where cnfi_Bacc_Fkey = '" + objContaBancario.Pkey.ToString().Replace("'", "''") + "' and cnfi_envi = 1");
            dsCNAB_File = objConexao.Carregar_DataSet(sSql.ToString());

            // If the query returns no table or no row, the sequence falls back to 1, the same
            // value an empty CNAB_File table would give.
            if ((dsCNAB_File.Tables.Count > 0) && (dsCNAB_File.Tables[0].Rows.Count > 0))
            {
                seg0.Arquivo_Sequencia = Convert.ToInt32(dsCNAB_File.Tables[0].Rows[0]["Sequencial"].ToString());
            }
            else
            {
                seg0.Arquivo_Sequencia = 1;
            }
            // The layout code comes from a per-account setting. The recording density is fixed at
            // 1600.
            seg0.Arquivo_Layout = clsParametro.Pegar(objConexao, "sicredi_240_LayoutArquivo", objContaBancario.Pkey.ToString()).Valor;
            seg0.Arquivo_Desnsidade = 1600;
            seg0.Reservado_Banco = "";
            seg0.Reservado_Empresa = "";
            // Each record appended here raises iTotalItens, which later becomes the record count
            // in the batch trailer.
            iTotalItens++;
            strArquivo.AppendLine(seg0.ToString());


            // The batch header copies the agency and account fields from seg0, so both headers
            // carry identical account data.
            clsRemessa_Header_Lote seg1 = new clsRemessa_Header_Lote();
            seg1.Controle_Registro = "1";
            seg1.Empresa_Inscricao_Tipo = clsTipos_Enum.eTipo_Inscricao_Empresa.CNPJ;
            seg1.Empresa_Inscricao_Numero = objTitulos[0].Filial.CNPJ;
            seg1.Empresa_Convenio = "";
            seg1.Empresa_CC_Agencia_Codigo = seg0.Empresa_CC_Agencia_Codigo;
            seg1.Empresa_CC_Agencia_DV = seg0.Empresa_CC_Agencia_DV;
            seg1.Empresa_CC_Conta_Numero = seg0.Empresa_CC_Conta_Numero;
            seg1.Empresa_CC_Conta_DV = seg0.Empresa_CC_Conta_DV;
            seg1.Empresa_CC_DV = seg0.Empresa_CC_DV;
            seg1.Empresa_Nome = objTitulos[0].Filial.Razao_Social;
            seg1.Informacao_1 = "";
            seg1.Informacao_2 = "";
            // The batch header repeats the file sequence number, so both headers show the same
            // remessa number.
            seg1.Controle_Cobrança_Num_Rem_Ret = seg0.Arquivo_Sequencia;
            seg1.Controle_Cobranca_Data_Gravacao = DateTime.Now;
            seg1.Data_do_Credito = DateTime.Now;
            iTotalItens++;
            strArquivo.AppendLine(seg1.ToString());

            // iSequencial numbers detail segments across the whole batch, one number per segment.
            // The first title's P, Q, R and S get 1 to 4, the second title's get 5 to 8, and so
            // on.
            int iSequencial = 1;
            clsServico objSegmentoServico;
            foreach (var item in objTitulos)
            {
                #region seg3P
                // Each segment gets a new clsServico holding its sequence number, segment letter
                // and movement code. Every segment in this loop uses Entrada_de_Titulos, and the
                // clsServico is passed to the segment's constructor.
                objSegmentoServico = new CALTARIX.Bancario.CNAB.Std.SICREDI.C240.clsServico();
                objSegmentoServico.Sequencia_Registro = iSequencial++;
                objSegmentoServico.Segmento = "P";
                objSegmentoServico.Cod_Mov_Remessa = clsTipos_Enum.eCodigo_Movimento_Remessa.Entrada_de_Titulos;
                clsRegistro_Detalhe_Seg_P seg3P = new clsRegistro_Detalhe_Seg_P(objSegmentoServico);
                seg3P.Controle_Registro = "3";
                seg3P.CC_Agencia_Codigo = seg0.Empresa_CC_Agencia_Codigo;
                seg3P.CC_Agencia_DV = seg0.Empresa_CC_Agencia_DV;
                seg3P.CC_Conta_Numero = seg0.Empresa_CC_Conta_Numero;
                seg3P.CC_Conta_DV = seg0.Empresa_CC_Conta_DV;
                seg3P.CC_DV = "";

                // Nosso_Numero goes through Texto.Pegar_Numeros and then Texto.Preencher_Zeros
                // with a width of 9 before it is stored.
                seg3P.Nosso_Numero = Texto.Preencher_Zeros(Texto.Pegar_Numeros(item.Nosso_Numero), 9);
                seg3P.Caracteristica_Cobranca_Carteira = "1";
                seg3P.Caracteristica_Cobranca_Cadastramento = "0";
                seg3P.Caracteristica_Cobranca_Documento = "";
                seg3P.Caracteristica_Cobranca_Emissao_Boleto = clsTipos_Enum.eIdentificacao_Emissao_Boleto.Beneficiario_Emite;
                seg3P.Caracteristica_Cobranca_Distrib_Boleto = clsTipos_Enum.eIdentificacao_Distribuicao_Boleto.Beneficiario_Distribui;
                seg3P.Num_Documento = item.Documento;
                seg3P.Data_Vencimento = item.Vencimento_Original;
                seg3P.Valor_Titulo = item.Valor_Emissao;
                seg3P.Agencia_Cobradora = "00000";
                seg3P.Agencia_DV = "";
                seg3P.Especie_Titulo = clsTipos_Enum.eEspecie_Titulo.DM_Duplicata_Mercantil;
                seg3P.Aceite = clsTipos_Enum.eIdentificacao_Titulo.Nao_Aceite;
                seg3P.Data_Emissao_Titulo = item.Data_Emissao;
                // This setting, like every other clsParametro value read inside the loop, is
                // fetched again from the database for each title.
                string JurosMoraCodigo = clsParametro.Pegar(objConexao, "sicredi_240_JurosMoraCodigo", objContaBancario.Pkey.ToString()).Valor;
                // Convert.ToInt32 turns a null value into 0 but throws FormatException on an empty
                // or non-numeric value. 2 maps to an amount per day, 1 to monthly percentage, and 0 or any
                // other number to exempt.
                if (Convert.ToInt32(JurosMoraCodigo) == 2)
                {
                    seg3P.Juros_Mora_Codigo = clsTipos_Enum.eCodigo_Juros_Mora.Valor_Por_dia;
                }
                else if (Convert.ToInt32(JurosMoraCodigo) == 1)
                {
                    seg3P.Juros_Mora_Codigo = clsTipos_Enum.eCodigo_Juros_Mora.Taxa_Mensal;
                }
                else if (Convert.ToInt32(JurosMoraCodigo) == 0)
                {
                    seg3P.Juros_Mora_Codigo = clsTipos_Enum.eCodigo_Juros_Mora.Isento;
                }
                else
                {
                    seg3P.Juros_Mora_Codigo = clsTipos_Enum.eCodigo_Juros_Mora.Isento;
                }
                // Interest starts on the day after Vencimento_Original.
                seg3P.Juros_Data_Mora = item.Vencimento_Original.AddDays(1);
                // Convert.ToDecimal on a string parses with the current culture, so the stored
                // rate must use that culture's decimal separator. A null value gives 0, and an
                // empty value throws.
                seg3P.Juros_Mora = Convert.ToDecimal(clsParametro.Pegar(objConexao, "sicredi_240_JurosMoraPerc", objContaBancario.Pkey.ToString()).Valor);
                seg3P.Desconto_Codigo = clsTipos_Enum.eCodigo_Desconto.Nao_Conceder_desconto;
                // No discount is offered, so the discount date and amount stay at MinValue and
                // zero.
                seg3P.Desconto_Data = DateTime.MinValue;
                seg3P.Desconto_Desconto = 0;
                seg3P.Varlor_IOF = 0;
                seg3P.Valor_Abatimento = 0;
                // Segment P carries the title's own Pkey in the company-use field.
                seg3P.Uso_Empresa_Beneficiario = item.Pkey;
                string ProtestoCodigo = clsParametro.Pegar(objConexao, "sicredi_240_CodigoProtesto", objContaBancario.Pkey.ToString()).Valor;
                // 1 protests in calendar days and 2 in business days. 3 and any other number send no protest.
                // The parsing rules match the interest code above.
                if (Convert.ToInt32(ProtestoCodigo) == 1)
                {
                    seg3P.Codigo_Protesto = clsTipos_Enum.eCodigo_Protesto.Protestar_Dias_Corridos;
                }
                else if (Convert.ToInt32(ProtestoCodigo) == 2)
                {
                    seg3P.Codigo_Protesto = clsTipos_Enum.eCodigo_Protesto.Protestar_Dias_Uteis;
                }
                else if (Convert.ToInt32(ProtestoCodigo) == 3)
                {
                    seg3P.Codigo_Protesto = clsTipos_Enum.eCodigo_Protesto.Nao_Protestar;
                }
                else
                {
                    seg3P.Codigo_Protesto = clsTipos_Enum.eCodigo_Protesto.Nao_Protestar;
                }
                // The protest day count is parsed with Convert.ToInt32 even when the chosen code
                // is Nao_Protestar. The setting must therefore hold a number or be null.
                seg3P.Prazo_Protesto = Convert.ToInt32(clsParametro.Pegar(objConexao, "sicredi_240_DiasProtesto", objContaBancario.Pkey.ToString()).Valor);               
                seg3P.Codigo_Moeda = clsTipos_Enum.eCodigo_Moeda.Real;
                seg3P.Numero_Contrato = "0000000000";
                // Caracteristica_Cobranca_Documento, Caracteristica_Cobranca_Cadastramento and
                // Especie_Titulo were assigned earlier in this block. The record is rendered only
                // at AppendLine, so the values set in these lines are the ones sent.
                seg3P.Caracteristica_Cobranca_Documento = "1";
                seg3P.Caracteristica_Cobranca_Cadastramento = "1";
                seg3P.Especie_Titulo = clsTipos_Enum.eEspecie_Titulo.AP_Apolice_de_Seguro;
                seg3P.Codigo_Baixa_Devolucao = "1";
                seg3P.Prazo_Baixa_Devolucao = "060";
                iTotalItens++;
                strArquivo.AppendLine(seg3P.ToString());
                #endregion
                

                #region seg3Q
                objSegmentoServico = new CALTARIX.Bancario.CNAB.Std.SICREDI.C240.clsServico();
                objSegmentoServico.Sequencia_Registro = iSequencial++;
                objSegmentoServico.Segmento = "Q";
                objSegmentoServico.Cod_Mov_Remessa = clsTipos_Enum.eCodigo_Movimento_Remessa.Entrada_de_Titulos;
                clsRegistro_Detalhe_Seg_Q seg3Q = new clsRegistro_Detalhe_Seg_Q(objSegmentoServico);
                seg3Q.Controle_Registro = "3";
                // Legal entities are identified by CNPJ, and every other type of person by CPF.
                if (item.Cliente.Tipo_Pessoa == clsCliente.eTipo_Pessoa.Pessoa_Juridica)
                {
                    seg3Q.Pagador_Tipo_Inscricao = clsTipos_Enum.eTipo_Inscricao_Empresa.CNPJ;
                    seg3Q.Pagador_Numero_Inscricao = item.Cliente.CNPJ.ToString();
                }
                else
                {
                    seg3Q.Pagador_Tipo_Inscricao = clsTipos_Enum.eTipo_Inscricao_Empresa.CPF;
                    seg3Q.Pagador_Numero_Inscricao = item.Cliente.CPF.ToString();
                }
                seg3Q.Pagador_Nome = item.Cliente.Razao_Social;
                seg3Q.Pagador_Endereco = item.Cliente.Endereco_Cobranca.Endereco_Completo;
                seg3Q.Pagador_Bairro = item.Cliente.Endereco_Cobranca.Bairro;
                // The CEP must have at least 8 characters. Otherwise the whole remessa stops with
                // an ArgumentException naming the client code, and nothing is returned for titles
                // already processed.
                if (string.IsNullOrEmpty(item.Cliente.Endereco_Cobranca.CEP) || item.Cliente.Endereco_Cobranca.CEP.Length < 8)
                {
                    throw new ArgumentException("CEP inválido. O CEP deve conter pelo menos 8 caracteres. Cliente Código: " + item.Cliente.Codigo);
                }
                // The CEP is split into its first five characters and the next three, so 12345678
                // gives 12345 and 678. Any characters after the eighth are ignored.
                seg3Q.Pagador_CEP = item.Cliente.Endereco_Cobranca.CEP.Substring(0,5);
                seg3Q.Pagador_Sufixo_CEP = item.Cliente.Endereco_Cobranca.CEP.Substring(5, 3); 
                seg3Q.Pagador_Cidade = item.Cliente.Endereco_Cobranca.Cidade.Nome;
                seg3Q.Pagador_UF = item.Cliente.Endereco_Cobranca.Cidade.UF.Sigla;
                // No drawer or guarantor is sent: the inscription type is NAO, and the number and
                // name are empty.
                seg3Q.Sacador_Avalista_Tipo_Inscricao = clsTipos_Enum.eTipo_Inscricao_Empresa.NAO;
                seg3Q.Sacador_Avalista_Numero_Inscricao = "";
                seg3Q.Sacador_Avalista_Nome = "";
                seg3Q.Codigo_Banco_Correspondente_Compensacao = "000";
                seg3Q.Nosso_Numero_Banco_Correspondente = "";
                iTotalItens++;
                strArquivo.AppendLine(seg3Q.ToString());
                #endregion

                #region seg3R
                objSegmentoServico = new CALTARIX.Bancario.CNAB.Std.SICREDI.C240.clsServico();
                objSegmentoServico.Sequencia_Registro = iSequencial++;
                objSegmentoServico.Segmento = "R";
                objSegmentoServico.Cod_Mov_Remessa = clsTipos_Enum.eCodigo_Movimento_Remessa.Entrada_de_Titulos;
                clsRegistro_Detalhe_Seg_R seg3R = new clsRegistro_Detalhe_Seg_R(objSegmentoServico);
                seg3R.Controle_Registro = "3";
                
                // The second and third discounts are disabled in the same way as the first one in
                // segment P.
                seg3R.Desconto2_Codigo = clsTipos_Enum.eCodigo_Desconto.Nao_Conceder_desconto;
                seg3R.Desconto2_Data = DateTime.MinValue;
                seg3R.Desconto2_Valor = 0;
                seg3R.Desconto3_Codigo = clsTipos_Enum.eCodigo_Desconto.Nao_Conceder_desconto;
                seg3R.Desconto3_Data = DateTime.MinValue;
                seg3R.Desconto3_Valor = 0;
                // The parsing rules for the fine code match those for the interest code: a null
                // value counts as 0, and an empty or non-numeric value throws.
                string MultaCodigo = clsParametro.Pegar(objConexao, "sicredi_240_MultaCodigo", objContaBancario.Pkey.ToString()).Valor;
                // 2 maps to a fixed amount, 1 to percentage, and 0 or any other number to exempt. A null
                // value counts as 0, and an empty value throws.
                if (Convert.ToInt32(MultaCodigo) == 2)
                {
                    seg3R.Multa_Codigo = clsTipos_Enum.eCodigo_Multa.Valor_Fixo;
                }
                else if (Convert.ToInt32(MultaCodigo) == 1)
                {
                    seg3R.Multa_Codigo = clsTipos_Enum.eCodigo_Multa.Percentual;
                }
                else if (Convert.ToInt32(MultaCodigo) == 0)
                {
                    seg3R.Multa_Codigo = clsTipos_Enum.eCodigo_Multa.Isento;
                }
                else
                {
                    seg3R.Multa_Codigo = clsTipos_Enum.eCodigo_Multa.Isento;
                }
                seg3R.Multa_Data = DateTime.MinValue;
                // The fine amount or percentage comes from a setting and follows the same culture
                // and null rules as the interest rate. The fine date is left at MinValue.
                seg3R.Multa_Valor = Convert.ToDecimal(clsParametro.Pegar(objConexao, "sicredi_240_MultaPercentual", objContaBancario.Pkey.ToString()).Valor);
                seg3R.Informação_Pagador = "";
                seg3R.Informacao_3 = "";
                seg3R.Informacao_4 = "";
                seg3R.Codigo_Correncia_Pagador = "00000000";
                seg3R.Dados_Debito_Banco = "";
                seg3R.Dados_Debito_Agencia = "000";
                seg3R.Dados_Debito_Agencia_DV = "";
                seg3R.Dados_Debito_Conta_Corrente = "000000000000";
                seg3R.Dados_Debito_Conta_Corrente_DV = "";
                seg3R.Dados_Debito_DV = "";
                seg3R.Aviso_Debito_Automatico = "0";
                iTotalItens++;
                strArquivo.AppendLine(seg3R.ToString());
                #endregion

                #region seg3S
                objSegmentoServico = new CALTARIX.Bancario.CNAB.Std.SICREDI.C240.clsServico();
                objSegmentoServico.Sequencia_Registro = iSequencial++;
                objSegmentoServico.Segmento = "S";
                objSegmentoServico.Cod_Mov_Remessa = clsTipos_Enum.eCodigo_Movimento_Remessa.Entrada_de_Titulos;
                clsRegistro_Detalhe_Seg_S seg3S = new clsRegistro_Detalhe_Seg_S(objSegmentoServico);
                seg3S.Controle_Registro = "3";
                // Segment S prints on the front with line number "03". Its three information lines
                // are copied as-is from per-account settings.
                seg3S.Tipo_Impressao = clsTipos_Enum.eIdentificacao_Impressao.Frente;
                seg3S.Numero_Linha_Impressa = "03";
                seg3S.Mensagem = "";
                seg3S.Tipo_Fonte = "";
                seg3S.Tipo_Impressao_Corpo = "";
                seg3S.Informacao_5 = clsParametro.Pegar(objConexao, "sicredi_240_ObsInfo5Corpo", objContaBancario.Pkey.ToString()).Valor;
                seg3S.Informacao_6 = clsParametro.Pegar(objConexao, "sicredi_240_ObsInfo6Mora", objContaBancario.Pkey.ToString()).Valor;
                seg3S.Informacao_7 = clsParametro.Pegar(objConexao, "sicredi_240_ObsInformacao6Mora", objContaBancario.Pkey.ToString()).Valor;
                seg3S.Informacao_8 = "";
                seg3S.Informacao_9 = "";
                iTotalItens++;
                strArquivo.AppendLine(seg3S.ToString());
                #endregion
                // Totals build up per title. For example, titles of 100.00 and 250.50 give
                // QuantidadeTitulo 2 and TotalValorTitulo 350.50.
                QuantidadeTitulo++;
                TotalValorTitulo += seg3P.Valor_Titulo;
            }


            clsRemessa_Trailler_Lote seg5 = new clsRemessa_Trailler_Lote();
            seg5.Controle_Registro = "5";
            // The batch record count is iTotalItens, which equals 2 plus 4 per title; two titles
            // give 10.
            seg5.Qtde_Registros = iTotalItens;
            seg5.Totalizacao_Cobranca_Simples_Qtd = QuantidadeTitulo;
            seg5.Totalizacao_Cobranca_Simples_Valor = TotalValorTitulo;
            strArquivo.AppendLine(seg5.ToString());

            clsRemessa_Trailler_Arquivo seg9 = new clsRemessa_Trailler_Arquivo();
            // A single batch is written, so the file trailer reports one batch and uses the batch
            // number 9999.
            seg9.Controle_Lote = 9999;
            seg9.Controle_Registro = "9";
            seg9.Totais_Qtde_Lotes = 1;
            // The file total adds 2 to the batch count. Two titles give 10 + 2 = 12, the number of
            // lines written: two headers, eight segments and two trailers.
            seg9.Totais_Qtde_Registros = seg5.Qtde_Registros + 2;
            // This uses Append rather than AppendLine, so the returned text ends without a
            // trailing line break.
            strArquivo.Append(seg9.ToString());

            return strArquivo.ToString();
        }

        /// <summary>
        /// Fills objRetorno_Cnab in place from the file at sPath. The record type is the character
        /// at index 7, and the segment letter is at index 13. Every line must have at least 8
        /// characters, or Substring throws. Headers and trailers overwrite the object's single
        /// slots, so with several batches the last one read is kept. Each T/U pair is added to
        /// Seguimentos.
        /// </summary>
        public void Montar_Classe_Retorno(string sPath, CALTARIX.Bancario.CNAB.Std.SICREDI.C240.clsRetorno_Cnab objRetorno_Cnab)
        {
            using (System.IO.StreamReader file = new System.IO.StreamReader(sPath))
            {
                CALTARIX.Bancario.CNAB.Std.SICREDI.C240.clsSeguimentos objSeguimentos = new CALTARIX.Bancario.CNAB.Std.SICREDI.C240.clsSeguimentos();
                // seguimento is passed by ref to both segment parsers, so sequence numbers run
                // across the whole file. The first T/U pair gets 1 and 2, the next gets 3 and 4.
                int seguimento = 1;
                while (file.Peek() >= 0)
                {
                    string line = file.ReadLine();

                    //Montar Header do Arquivo
                    if (line.Substring(7, 1) == "0")
                    {
                        objRetorno_Cnab.Header_Arquivo = _Montar_Header_Arquivo(line);
                    }

                    //Montar Header do Lote
                    if (line.Substring(7, 1) == "1")
                    {
                        objRetorno_Cnab.Header_Lote = _Montar_Header_Lote(line);
                    }

                    //Montar Seguimento do Lote
                    if (line.Substring(7, 1) == "3" && line.Substring(13, 1) == "T")
                    {
                        // The line after a T line is always parsed as its U segment, so each U
                        // must come directly after its T. After this step, line holds the U line,
                        // whose type 3 matches none of the checks below.
                        objSeguimentos = new CALTARIX.Bancario.CNAB.Std.SICREDI.C240.clsSeguimentos();
                        objSeguimentos.Registro_Detalhe_Seg_T = _Montar_Seguimento_T(line, ref seguimento);
                        line = file.ReadLine();
                        objSeguimentos.Registro_Detalhe_Seg_U = _Montar_Seguimento_U(line, ref seguimento);

                        objRetorno_Cnab.Seguimentos.Add(objSeguimentos);
                    }

                    //Montar Trailler do Lote
                    if (line.Substring(7, 1) == "5")
                    {
                        objRetorno_Cnab.Trailler_Lote = _Montar_Trailler_Lote(line);
                    }

                    //Montar Trailler do Arquivo
                    if (line.Substring(7, 1) == "9")
                    {
                        objRetorno_Cnab.Trailler_Arquivo = _Montar_Trailler_Arquivo(line);
                    }
                }
            }
        }

        /// <summary>
        /// Reads only the company inscription (index 18, 14 characters) and the generation date
        /// from the line. Every other field gets a fixed value, and the generation time is the
        /// moment of parsing.
        /// </summary>
        private CALTARIX.Bancario.CNAB.Std.SICREDI.C240.clsRetorno_Header_Arquivo _Montar_Header_Arquivo(string sLinha_Retorno)
        {
            CALTARIX.Bancario.CNAB.Std.SICREDI.C240.clsServico objServico = new CALTARIX.Bancario.CNAB.Std.SICREDI.C240.clsServico();


            CALTARIX.Bancario.CNAB.Std.SICREDI.C240.clsRetorno_Header_Arquivo objHeaderArquivo = new CALTARIX.Bancario.CNAB.Std.SICREDI.C240.clsRetorno_Header_Arquivo();

            objHeaderArquivo.Controle_Lote = 0;
            objHeaderArquivo.Controle_Registro = "0";
            objHeaderArquivo.Empresa_Inscricao_Tipo = clsTipos_Enum.eTipo_Inscricao_Empresa.CNPJ;
            objHeaderArquivo.Empresa_Inscricao_Numero = sLinha_Retorno.Substring(18, 14);
            objHeaderArquivo.Empresa_Convenio = "";
            objHeaderArquivo.Empresa_CC_Agencia_Codigo = "";
            objHeaderArquivo.Empresa_CC_Agencia_DV = "";
            objHeaderArquivo.Empresa_CC_Conta_Numero = "";
            objHeaderArquivo.Empresa_CC_Conta_DV = "";
            objHeaderArquivo.Empresa_CC_DV = "0";
            objHeaderArquivo.Empresa_Nome = "";
            objHeaderArquivo.Banco_Nome = "";
            objHeaderArquivo.Arquivo_Codigo = 1;
            // The date sits at indices 143 to 150 as two-digit day, two-digit month and four-digit
            // year. If the day and month read "0000", the date is left unset. Otherwise the parts
            // are joined with slashes and parsed by Convert.ToDateTime under the current culture,
            // which must read the day first.
            if (sLinha_Retorno.Substring(143, 4) != "0000")
            {
                objHeaderArquivo.Arquivo_Data_Geracao = Convert.ToDateTime(sLinha_Retorno.Substring(143, 2) + "/" + sLinha_Retorno.Substring(145, 2) + "/" + sLinha_Retorno.Substring(147, 4));
            }
            objHeaderArquivo.Arquivo_Hora_Geracao = DateTime.Now;
            objHeaderArquivo.Arquivo_Sequencia = 1;
            objHeaderArquivo.Arquivo_Layout = "087";
            objHeaderArquivo.Arquivo_Desnsidade = 0;
            objHeaderArquivo.Reservado_Banco = "";
            objHeaderArquivo.Reservado_Empresa = "";
            return objHeaderArquivo;
        }

        /// <summary>
        /// Returns a batch header filled with constants and the current time.
        /// </summary>
        private CALTARIX.Bancario.CNAB.Std.SICREDI.C240.clsRetorno_Header_Lote _Montar_Header_Lote(string sLinha_Retorno)
        {
            CALTARIX.Bancario.CNAB.Std.SICREDI.C240.clsRetorno_Header_Lote objHeaderLote = new CALTARIX.Bancario.CNAB.Std.SICREDI.C240.clsRetorno_Header_Lote();
            objHeaderLote.Controle_Registro = "1";
            objHeaderLote.Empresa_Inscricao_Tipo = clsTipos_Enum.eTipo_Inscricao_Empresa.CNPJ;
            objHeaderLote.Empresa_Inscricao_Numero = "";
            objHeaderLote.Empresa_Convenio = "";
            objHeaderLote.Empresa_CC_Agencia_Codigo = "";
            objHeaderLote.Empresa_CC_Agencia_DV = "";
            objHeaderLote.Empresa_CC_Conta_Numero = "";
            objHeaderLote.Empresa_CC_Conta_DV = "";
            objHeaderLote.Empresa_CC_DV = "";
            objHeaderLote.Empresa_Nome = "";
            objHeaderLote.Informacao_1 = "";
            objHeaderLote.Informacao_2 = "";
            objHeaderLote.Controle_Cobrança_Num_Rem_Ret = 1;
            objHeaderLote.Controle_Cobranca_Data_Gravacao = DateTime.Now;
            objHeaderLote.Data_do_Credito = DateTime.Now;
            return objHeaderLote;
        }

        /// <summary>
        /// Takes the movement code, Nosso_Numero, carteira, document number, company identification
        /// and title value from fixed offsets, and zeroes or empties the other fields. The movement
        /// code is two digits cast straight to the enum, so the cast accepts numbers that have no
        /// named member.
        /// </summary>
        private CALTARIX.Bancario.CNAB.Std.SICREDI.C240.clsRegistro_Detalhe_Seg_T _Montar_Seguimento_T(string sLinha_Retorno, ref int Sequencial)
        {
            CALTARIX.Bancario.CNAB.Std.SICREDI.C240.clsServico objServicoT = new CALTARIX.Bancario.CNAB.Std.SICREDI.C240.clsServico();

            // Post-increment gives this segment the current number and leaves the next one for the
            // U segment parsed right after it.
            objServicoT.Sequencia_Registro = Sequencial++;
            objServicoT.Segmento = "T";
            objServicoT.Cod_Mov_Retorno = (clsTipos_Enum.eCodigo_Movimento_Retorno)Convert.ToInt32(sLinha_Retorno.Substring(15, 2));
            CALTARIX.Bancario.CNAB.Std.SICREDI.C240.clsRegistro_Detalhe_Seg_T objSeg_T = new CALTARIX.Bancario.CNAB.Std.SICREDI.C240.clsRegistro_Detalhe_Seg_T(objServicoT);

            objSeg_T.Controle_Registro = "3";
            objSeg_T.CC_Agencia_Codigo = "";
            objSeg_T.CC_Agencia_DV = "";
            objSeg_T.CC_Conta_Numero = "";
            objSeg_T.CC_Conta_DV = "";
            objSeg_T.CC_DV = "";
            objSeg_T.Nosso_Numero = sLinha_Retorno.Substring(37, 20);
            objSeg_T.Carteira = Convert.ToInt32(sLinha_Retorno.Substring(57, 1));
            objSeg_T.Numero_Documento = sLinha_Retorno.Substring(58, 15);
            objSeg_T.Vencimento = DateTime.MinValue;
            // Amounts are 13 integer digits and 2 decimal digits, joined with a comma. For
            // example, 0000000012345 and 67 become "0000000012345,67", which is 12345.67 only when
            // the current culture uses the comma as its decimal separator.
            objSeg_T.Valor_Titulo = Convert.ToDecimal(sLinha_Retorno.Substring(81, 13) + "," + sLinha_Retorno.Substring(94, 2));
            objSeg_T.Banco_Cobrador_Recebedor = 0;
            objSeg_T.Agencia_Cobradora = 0;
            objSeg_T.DV = 0;
            objSeg_T.Identificacao_Titulo_Empresa = sLinha_Retorno.Substring(105, 25);
            objSeg_T.Codigo_Moeda = clsTipos_Enum.eCodigo_Moeda.Real;
            objSeg_T.Dados_Pagador_Inscricao_Tipo = 0;
            objSeg_T.Dados_Pagador_Inscricao_Numero = 0;
            objSeg_T.Dados_Pagador_Nome = "";
            objSeg_T.Numero_Contrato = 0;
            objSeg_T.Valor_Tarifa_Custas = 0;
            objSeg_T.Motivo_Ocorrencia = (clsTipos_Enum.eMovimento_Ocorrencia)0;
            objSeg_T.CNAB = "";
            return objSeg_T;
        }

        /// <summary>
        /// Parses eight amounts from consecutive 15-character slots that start at index 17. Each
        /// slot is split 13 + 2 like the T value. The method also reads an occurrence date and a
        /// credit date.
        /// </summary>
        private CALTARIX.Bancario.CNAB.Std.SICREDI.C240.clsRegistro_Detalhe_Seg_U _Montar_Seguimento_U(string sLinha_Retorno, ref int Sequencial)
        {
            CALTARIX.Bancario.CNAB.Std.SICREDI.C240.clsServico objServicoU = new CALTARIX.Bancario.CNAB.Std.SICREDI.C240.clsServico();

            objServicoU.Sequencia_Registro = Sequencial++;
            objServicoU.Segmento = "U";
            objServicoU.Cod_Mov_Retorno = (clsTipos_Enum.eCodigo_Movimento_Retorno)Convert.ToInt32(sLinha_Retorno.Substring(15, 2));
            CALTARIX.Bancario.CNAB.Std.SICREDI.C240.clsRegistro_Detalhe_Seg_U objSeg_U = new CALTARIX.Bancario.CNAB.Std.SICREDI.C240.clsRegistro_Detalhe_Seg_U(objServicoU);

            objSeg_U.Controle_Registro = "3";
            objSeg_U.Dados_Titulo_Acrescimo = Convert.ToDecimal(sLinha_Retorno.Substring(17, 13) + "," + sLinha_Retorno.Substring(30, 2));
            objSeg_U.Dados_Titulo_Desconto = Convert.ToDecimal(sLinha_Retorno.Substring(32, 13) + "," + sLinha_Retorno.Substring(45, 2));
            objSeg_U.Dados_Titulo_Abatimento = Convert.ToDecimal(sLinha_Retorno.Substring(47, 13) + "," + sLinha_Retorno.Substring(60, 2));
            objSeg_U.Dados_Titulo_IOF = Convert.ToDecimal(sLinha_Retorno.Substring(62, 13) + "," + sLinha_Retorno.Substring(75, 2));
            objSeg_U.Dados_Titulo_Valor_Pago = Convert.ToDecimal(sLinha_Retorno.Substring(77, 13) + "," + sLinha_Retorno.Substring(90, 2));
            objSeg_U.Dados_Titulo_Valor_Liquido = Convert.ToDecimal(sLinha_Retorno.Substring(92, 13) + "," + sLinha_Retorno.Substring(105, 2));
            objSeg_U.Outras_Despesas = Convert.ToDecimal(sLinha_Retorno.Substring(107, 13) + "," + sLinha_Retorno.Substring(120, 2));
            objSeg_U.Outros_Creditos = Convert.ToDecimal(sLinha_Retorno.Substring(122, 13) + "," + sLinha_Retorno.Substring(135, 2));
            // The occurrence date sits at indices 137 to 144 and is skipped when its year part is
            // "0000". A non-zero date that cannot be parsed throws out of the whole return parse.
            if (sLinha_Retorno.Substring(141, 4) != "0000")
            {
                objSeg_U.Data_Ocorrencia = Convert.ToDateTime(sLinha_Retorno.Substring(137, 2) + "/" + sLinha_Retorno.Substring(139, 2) + "/" + sLinha_Retorno.Substring(141, 4));
            }
            if (sLinha_Retorno.Substring(149, 4) != "0000")
            {
                // The credit date sits at indices 145 to 152 and is skipped when its year is
                // "0000". Unlike the occurrence date, it falls back to DateTime.MinValue when it
                // cannot be parsed.
                try
                {
                    objSeg_U.Data_Credito = Convert.ToDateTime(sLinha_Retorno.Substring(145, 2) + "/" + sLinha_Retorno.Substring(147, 2) + "/" + sLinha_Retorno.Substring(149, 4));
                }
                catch
                {
                    objSeg_U.Data_Credito = DateTime.MinValue;
                }
            }
            objSeg_U.Ocorrencia_Pagador_Codigo = "";
            objSeg_U.Ocorrencia_Pagador_Data_Ocorrencia = "";
            objSeg_U.Ocorrencia_Pagador_Valor_Ocorrencia = 0;
            objSeg_U.Ocorrencia_Pagador_Complemento_Ocorrencia = "";
            objSeg_U.Codigo_Banco_Correspondente = 0;
            objSeg_U.Numero_Banco_Correspondente = 0;
            objSeg_U.CNAB = "";
            return objSeg_U;
        }

        /// <summary>
        /// Returns a batch trailer with zero counts and totals.
        /// </summary>
        private CALTARIX.Bancario.CNAB.Std.SICREDI.C240.clsRetorno_Trailler_Lote _Montar_Trailler_Lote(string sLinha_Retorno)
        {
            CALTARIX.Bancario.CNAB.Std.SICREDI.C240.clsRetorno_Trailler_Lote objTrailler_Lote = new CALTARIX.Bancario.CNAB.Std.SICREDI.C240.clsRetorno_Trailler_Lote();
            objTrailler_Lote.Controle_Registro = "5";
            objTrailler_Lote.Qtde_Registros = 0;
            objTrailler_Lote.Totalizacao_Cobranca_Simples_Qtd = 0;
            objTrailler_Lote.Totalizacao_Cobranca_Simples_Valor = 0;
            return objTrailler_Lote;
        }

        /// <summary>
        /// Returns a file trailer with batch number 9999, one batch and a record count of zero.
        /// </summary>
        private CALTARIX.Bancario.CNAB.Std.SICREDI.C240.clsRetorno_Trailler_Arquivo _Montar_Trailler_Arquivo(string sLinha_Retorno)
        {
            CALTARIX.Bancario.CNAB.Std.SICREDI.C240.clsRetorno_Trailler_Arquivo objTrailler_Arquivo = new CALTARIX.Bancario.CNAB.Std.SICREDI.C240.clsRetorno_Trailler_Arquivo();
            objTrailler_Arquivo.Controle_Lote = 9999;
            objTrailler_Arquivo.Controle_Registro = "9";
            objTrailler_Arquivo.Totais_Qtde_Lotes = 1;
            objTrailler_Arquivo.Totais_Qtde_Registros = 0;
            return objTrailler_Arquivo;
        }

    }
}
