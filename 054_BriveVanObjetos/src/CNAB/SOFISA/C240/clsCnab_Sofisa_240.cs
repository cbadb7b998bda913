/*
 * Builds a CNAB 240 remittance text for Banco Sofisa from a list of receivable titles, and parses
 * the bank's return file into a clsRetorno_Cnab. Montar_Arquivo_Remessa writes a file header, one
 * lot header, four detail segments (P, Q, R, S) per title, a lot trailer and a file trailer. It
 * reads per-account settings through clsParametro.Pegar, keyed by the bank account's Pkey, and
 * takes a remittance sequence from the CNAB_File table. Montar_Classe_Retorno reads the return
 * file line by line, dispatches each line by the record type at index 7, and pairs each T segment
 * with the line after it as its U segment. Only the file header, T and U builders read values from
 * the line; the lot header and both trailers get fixed defaults.
 */
using EVRANO;
using EVRANO.Funcoes;
using CALTARIX.Bancario.CNAB.SOFISA.C240;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;

namespace BriveVan.Objetos.CNAB.SOFISA.C240
{
    public class clsCnab_Sofisa_240
    {
        /// <summary>
        /// Returns the whole remittance as one string; nothing in this method writes to disk. The
        /// company fields come from objTitulos[0], so the list needs at least one title, or
        /// indexing it throws ArgumentOutOfRangeException.
        /// </summary>
        public string Montar_Arquivo_Remessa(ConexaoSqlClient objConexao, string sCaminho_Arquivo, List<clsTitulo_Receber> objTitulos, clsConta_Bancaria objContaBancario)
        {
            // Counts every record appended before the lot trailer: file header, lot header and
            // four segments per title. With 2 titles it ends at 2 + 8 = 10.
            double iQtde_Registros = 0;

            // Accumulate the number of titles and the sum of their face values for the lot trailer
            // totals.
            double iQtde_Cobranca = 0;
            double iValor_Cobranca = 0;

            StringBuilder objRemessa = new StringBuilder();

            clsServico objServico;
            clsRemessa_Header_Arquivo objremessa_header_arquivo;
            clsRemessa_Header_Lote objremessa_header_lote;
            clsRemessa_Trailer_Lote objremessa_trailler_lote;
            clsRemessa_Trailer_Arquivo objremessa_trailler_arquivo;

            #region Montar_Header_Arquivo

            objServico = new clsServico();
            objremessa_header_arquivo = new clsRemessa_Header_Arquivo();
            objremessa_header_arquivo.Controle_Lote = 0;
            objremessa_header_arquivo.Controle_Registro = "0";
            objremessa_header_arquivo.Empresa_Inscricao_Tipo = clsTipos_Enum.eTipo_Inscricao_Empresa._2_CNPJ;
            objremessa_header_arquivo.Empresa_Inscricao_Numero = objTitulos[0].Filial.CNPJ;
            // Each clsParametro.Pegar call looks up a named setting for this specific bank
            // account, passing its Pkey as text; the same pattern repeats for every sofisa_240_*
            // key below.
            objremessa_header_arquivo.Empresa_Codigo_Empresa = clsParametro.Pegar(objConexao, "sofisa_240_CodigoEmpresa", objContaBancario.Pkey.ToString()).Valor;
            objremessa_header_arquivo.Empresa_Codigo_Convenio = clsParametro.Pegar(objConexao, "sofisa_240_CodigoConvenio", objContaBancario.Pkey.ToString()).Valor;

            // Splits the beneficiary code parameter into its body and its final character, treated
            // as a check digit. For example, "123456" gives "12345" and "6". An empty value makes
            // Substring(0, -1) throw.
            string sCodigoBeneficiario = clsParametro.Pegar(objConexao, "sofisa_240_CodigoBeneficiario", objContaBancario.Pkey.ToString()).Valor;
            sCodigoBeneficiario = sCodigoBeneficiario.Substring(0, sCodigoBeneficiario.Length - 1);

            string sDigitoVerificadorCodigoBeneficiario = clsParametro.Pegar(objConexao, "sofisa_240_CodigoBeneficiario", objContaBancario.Pkey.ToString()).Valor;
            sDigitoVerificadorCodigoBeneficiario = sDigitoVerificadorCodigoBeneficiario.Substring(sDigitoVerificadorCodigoBeneficiario.Length - 1, 1);

            objremessa_header_arquivo.Empresa_Nome = objTitulos[0].Filial.Razao_Social;
            objremessa_header_arquivo.Banco_Nome = "BANCO SOFISA SA";
            objremessa_header_arquivo.Arquivo_Codigo = 1;
            objremessa_header_arquivo.Arquivo_Data_Geracao = DateTime.Now;
            objremessa_header_arquivo.Arquivo_Hora_Geracao = DateTime.Now;

            StringBuilder sSql_Sequencial_Remessa = new StringBuilder();
            DataSet objDataSet_Sequencial = new DataSet();
            // The file sequence is the count of CNAB_File rows already flagged cnfi_envi = 1 for
            // this account, plus one. With 4 earlier sent files this yields 5. The Pkey is
            // embedded in the SQL text with single quotes doubled.
            sSql_Sequencial_Remessa.Append(string.Format("select count(0)+1  as Sequencial from CNAB_File where cnfi_Bacc_Fkey = '{0}' and cnfi_envi = 1", objContaBancario.Pkey.ToString().Replace("'", "''")));
            DataSet objDataSet_seq_remessa = objConexao.Carregar_DataSet(sSql_Sequencial_Remessa.ToString());
            // Falls back to sequence 1 when the query returns no table or no row.
            if (objDataSet_seq_remessa.Tables.Count > 0 && objDataSet_seq_remessa.Tables[0].Rows.Count > 0)
                objremessa_header_arquivo.Arquivo_Sequencia = Convert.ToInt32(objDataSet_seq_remessa.Tables[0].Rows[0]["Sequencial"].ToString());
            else
                objremessa_header_arquivo.Arquivo_Sequencia = 1;

            objremessa_header_arquivo.Arquivo_Layout = clsParametro.Pegar(objConexao, "sofisa_240_LayoutArquivo", objContaBancario.Pkey.ToString()).Valor;
            objremessa_header_arquivo.Arquivo_Desnsidade = 1600;
            objremessa_header_arquivo.Reservado_Banco = "";
            objremessa_header_arquivo.Reservado_Empresa = "";

            // Each record is counted right before it is appended, so iQtde_Registros always
            // matches the lines written so far.
            iQtde_Registros++;
            objRemessa.AppendLine(objremessa_header_arquivo.ToString());

            #endregion
            #region Montar_Header_Lote

            objremessa_header_lote = new clsRemessa_Header_Lote();
            objremessa_header_lote.Controle_Registro = "1";

            objremessa_header_lote.Empresa_Inscricao_Tipo = clsTipos_Enum.eTipo_Inscricao_Empresa._2_CNPJ;
            objremessa_header_lote.Empresa_Inscricao_Numero = objTitulos[0].Filial.CNPJ;
            // The lot header reuses the company and agreement codes already loaded for the file
            // header instead of querying the parameters again.
            objremessa_header_lote.Empresa_Codigo_Empresa = objremessa_header_arquivo.Empresa_Codigo_Empresa;
            objremessa_header_lote.Empresa_Codigo_Convenio = objremessa_header_arquivo.Empresa_Codigo_Convenio;
            objremessa_header_lote.Empresa_Nome = objTitulos[0].Filial.Razao_Social;

            objremessa_header_lote.Informacao_1 = "";
            objremessa_header_lote.Informacao_2 = "";
            // The lot's remittance number is fixed at 1, independent of the file sequence computed
            // from CNAB_File.
            objremessa_header_lote.Controle_Cobrança_Num_Rem_Ret = 1;
            objremessa_header_lote.Controle_Cobranca_Data_Gravacao = DateTime.Now;
            objremessa_header_lote.Data_do_Credito = DateTime.Now;

            iQtde_Registros++;
            objRemessa.AppendLine(objremessa_header_lote.ToString());

            #endregion
            #region Montar_Titulos_a_Receber

            // Runs across all segments of the lot rather than per title, so title k gets P = 4k-3,
            // Q = 4k-2, R = 4k-1 and S = 4k; the first title uses 1 to 4 and the second uses 5 to
            // 8.
            int iSeguimento = 1;

            foreach (clsTitulo_Receber objTitulo in objTitulos)
            {
                #region Seguimento P

                // A fresh clsServico is created for every segment, because each segment wrapper is
                // built around its own sequence number and segment letter.
                objServico = new clsServico();
                objServico.Sequencia_Registro = iSeguimento++;
                objServico.Segmento = "P";
                objServico.Cod_Mov_Remessa = clsTipos_Enum.eCodigo_Movimento_Remessa._01_Entrada_Titulo;

                clsRegistro_Detalhe_Seg_P objServico_P = new clsRegistro_Detalhe_Seg_P(objServico);
                objServico_P.Controle_Registro = "3";

                objServico_P.Empresa_Codigo_Convenio = objremessa_header_arquivo.Empresa_Codigo_Convenio;
                objServico_P.Direcionamento_Cobranca = "4";
                objServico_P.Modalidade_Cobranca_Correspontente = "115";

                string CampoLivre1 = "01";
                string CampoLivre2 = "01";
                string CampoLivre3 = "4";
                string CampoLivre4 = "     ";
                // Concatenates to "01014" followed by five spaces, ten characters in total.
                string CampoLivre = CampoLivre1 + CampoLivre2 + CampoLivre3 + CampoLivre4;

                objServico_P.Caracteristica_Cobranca_Carteira = "1";
                objServico_P.Caracteristica_Cobranca_Cadastramento = "0"; //Nao
                objServico_P.Caracteristica_Cobranca_Documento = "";// Nao
                objServico_P.Caracteristica_Cobranca_Emissao_Boleto = clsTipos_Enum.eIdentificacao_Emissao_Boleto._02_EmitidoSistemaCliente_Pagador;//colocado o padrao
                objServico_P.Caracteristica_Cobranca_Distrib_Boleto = clsTipos_Enum.eIdentificacao_Distribuicao_Boleto._02_AosCuidadosBeneficiario;

                // The due date and face value set here are read again later by the R segment, so P
                // has to be built before R for each title.
                objServico_P.Num_Documento = objTitulo.Documento;
                objServico_P.Data_Vencimento = objTitulo.Vencimento_Original;
                objServico_P.Valor_Titulo = objTitulo.Valor_Emissao;
                objServico_P.Agencia_Cobradora = "00000";
                objServico_P.Agencia_DV = "";
                objServico_P.Especie_Titulo = clsTipos_Enum.eEspecie_Titulo._02_DuplicataMercantil;
                objServico_P.Aceite = clsTipos_Enum.eIdentificacao_Titulo._N;
                objServico_P.Data_Emissao_Titulo = objTitulo.Data_Emissao;
                objServico_P.Nosso_Numero = string.Empty;

                // Maps the interest setting: 2 means a monthly rate, copied as given. 1 means a
                // daily amount computed as value times percentage over 100; for example, 1000.00
                // at 0.033 gives 0.33. 0 and any other number mean exempt. A non-numeric setting
                // makes Convert.ToInt32 throw FormatException.
                string sJurosCodigo = clsParametro.Pegar(objConexao, "sofisa_240_JurosMoraCodigo", objContaBancario.Pkey.ToString()).Valor;
                if (Convert.ToInt32(sJurosCodigo) == 2)
                {   //mensal
                    objServico_P.Juros_Mora_Codigo = clsTipos_Enum.eCodigo_Juros_Mora._02_TaxaMensal;
                    // In both charging cases, interest starts the day after the original due date.
                    objServico_P.Juros_Data_Mora = objTitulo.Vencimento_Original.AddDays(1);
                    objServico_P.Juros_Mora = Convert.ToDouble(clsParametro.Pegar(objConexao, "sofisa_240_JurosMoraPerc", objContaBancario.Pkey.ToString()).Valor);
                }
                else if (Convert.ToInt32(sJurosCodigo) == 1)
                {   //diario
                    objServico_P.Juros_Mora_Codigo = clsTipos_Enum.eCodigo_Juros_Mora._01_ValorDia;
                    objServico_P.Juros_Data_Mora = objTitulo.Vencimento_Original.AddDays(1);
                    objServico_P.Juros_Mora = (objServico_P.Valor_Titulo * Convert.ToDouble(clsParametro.Pegar(objConexao, "sofisa_240_JurosMoraPerc", objContaBancario.Pkey.ToString()).Valor)) / 100;
                }
                else if (Convert.ToInt32(sJurosCodigo) == 0)
                {   //Isentorios
                    objServico_P.Juros_Mora_Codigo = clsTipos_Enum.eCodigo_Juros_Mora._00_Isento;
                    // DateTime.MinValue marks "no date" for exempt interest, mirroring the
                    // no-discount fields below.
                    objServico_P.Juros_Data_Mora = DateTime.MinValue;
                    objServico_P.Juros_Mora = 0;
                }
                else
                {
                    objServico_P.Juros_Mora_Codigo = clsTipos_Enum.eCodigo_Juros_Mora._00_Isento;
                    objServico_P.Juros_Data_Mora = DateTime.MinValue;
                    objServico_P.Juros_Mora = 0;
                }

                objServico_P.Desconto_Codigo = clsTipos_Enum.eCodigo_Desconto._00_SemDesconto;
                objServico_P.Desconto_Data = DateTime.MinValue;
                objServico_P.Desconto_Desconto = 0;

                objServico_P.Varlor_IOF = 0;
                objServico_P.Valor_Abatimento = 0;

                // The title ID is sent as the company's own reference; _Montar_Seguimento_T later
                // reads it back as Identificacao_Titulo_Empresa.
                objServico_P.Uso_Empresa_Beneficiario = objTitulo.ID;

                // Maps the protest setting: 1 protests after the number of days in
                // sofisa_240_DiasProtesto. 2 means do not protest and leaves Prazo_Protesto as it
                // is. 3 and any other number fall back to protest-as-needed with zero days.
                string sProtestoCodigo = clsParametro.Pegar(objConexao, "sofisa_240_CodigoProtesto", objContaBancario.Pkey.ToString()).Valor;
                if (Convert.ToInt32(sProtestoCodigo) == 1)
                {   //Protestar
                    objServico_P.Codigo_Protesto = clsTipos_Enum.eCodigo_Protesto._01_CodigoProtestar;
                    objServico_P.Prazo_Protesto = Convert.ToInt32(clsParametro.Pegar(objConexao, "sofisa_240_DiasProtesto", objContaBancario.Pkey.ToString()).Valor);
                }
                else if (Convert.ToInt32(sProtestoCodigo) == 2)
                {//nao Protestar
                    objServico_P.Codigo_Protesto = clsTipos_Enum.eCodigo_Protesto._02_CodigoNaoProtestar;
                }
                else if (Convert.ToInt32(sProtestoCodigo) == 3)
                {  //Emitir Quando for necessario
                    objServico_P.Codigo_Protesto = clsTipos_Enum.eCodigo_Protesto._03_CodigoProtestarConformeNecessidade;
                    objServico_P.Prazo_Protesto = 0;
                }
                else
                {  //Default padrao Emitir Quando for necessario 
                    objServico_P.Codigo_Protesto = clsTipos_Enum.eCodigo_Protesto._03_CodigoProtestarConformeNecessidade;
                    objServico_P.Prazo_Protesto = 0;
                }

                objServico_P.Codigo_Moeda = clsTipos_Enum.eCodigo_Moeda.Real;
                objServico_P.Numero_Contrato = "0000000000";

                // These overwrite the Documento and Cadastramento values assigned earlier in this
                // segment. ToString runs afterwards, so "1" is what gets serialized for both.
                objServico_P.Caracteristica_Cobranca_Documento = "1";// Sim
                objServico_P.Caracteristica_Cobranca_Cadastramento = "1";//Sim
                objServico_P.Codigo_Baixa_Devolucao = "2";// 1 Baixar independente de situacao e 2 Baixar quando situacao baixado
                objServico_P.Prazo_Baixa_Devolucao = "000";// Nao
                iQtde_Registros++;
                objRemessa.AppendLine(objServico_P.ToString());

                #endregion

                #region Seguimento Q

                objServico = new clsServico();
                objServico.Sequencia_Registro = iSeguimento++;
                objServico.Segmento = "Q";
                objServico.Cod_Mov_Remessa = clsTipos_Enum.eCodigo_Movimento_Remessa._01_Entrada_Titulo;

                clsRegistro_Detalhe_Seg_Q objServico_Q = new clsRegistro_Detalhe_Seg_Q(objServico);
                objServico_Q.Controle_Registro = "3";

                // Any person type other than Pessoa_Juridica is sent as a CPF with the client's
                // CPF number.
                if (objTitulo.Cliente.Tipo_Pessoa == clsCliente.eTipo_Pessoa.Pessoa_Juridica)
                {
                    objServico_Q.Pagador_Tipo_Inscricao = clsTipos_Enum.eTipo_Inscricao_Empresa._2_CNPJ;
                    objServico_Q.Pagador_Numero_Inscricao = objTitulo.Cliente.CNPJ;
                }
                else
                {
                    objServico_Q.Pagador_Tipo_Inscricao = clsTipos_Enum.eTipo_Inscricao_Empresa._1_CPF;
                    objServico_Q.Pagador_Numero_Inscricao = objTitulo.Cliente.CPF;
                }

                // Punctuation is first replaced by spaces in Remover_Caracter_Sofisa, then passed
                // through Texto.Remover_Caracter_Especial. The address concatenates street and
                // number with a single space.
                objServico_Q.Pagador_Nome = Texto.Remover_Caracter_Especial(Remover_Caracter_Sofisa(objTitulo.Cliente.Razao_Social));
                objServico_Q.Pagador_Endereco = Texto.Remover_Caracter_Especial(Remover_Caracter_Sofisa(objTitulo.Cliente.Endereco_Cobranca.Logradouro + " " + objTitulo.Cliente.Endereco_Cobranca.Numero));
                objServico_Q.Pagador_Bairro = Texto.Remover_Caracter_Especial(Remover_Caracter_Sofisa(objTitulo.Cliente.Endereco_Cobranca.Bairro));
                // The CEP must have at least eight characters, with the digits first: "01310100"
                // splits into "01310" and suffix "100". A shorter value makes Substring throw.
                objServico_Q.Pagador_CEP = objTitulo.Cliente.Endereco_Cobranca.CEP.Substring(0, 5);
                objServico_Q.Pagador_Sufixo_CEP = objTitulo.Cliente.Endereco_Cobranca.CEP.Substring(5, 3);
                objServico_Q.Pagador_Cidade = objTitulo.Cliente.Endereco_Cobranca.Cidade.Nome;
                objServico_Q.Pagador_UF = objTitulo.Cliente.Endereco_Cobranca.Cidade.UF.Sigla;

                objServico_Q.Sacador_Avalista_Tipo_Inscricao = clsTipos_Enum.eTipo_Inscricao_Empresa._0_Outros;
                objServico_Q.Sacador_Avalista_Numero_Inscricao = "";
                objServico_Q.Sacador_Avalista_Nome = "";

                objServico_Q.Codigo_Banco_Correspondente_Compensacao = "033";//Codigo Fixo Sofisa
                // Strips non-digits from the title's Nosso_Numero and fills it to 13 positions
                // with Texto.Preencher_Zeros.
                objServico_Q.Nosso_Numero_Banco_Correspondente = Texto.Preencher_Zeros(Texto.Pegar_Numeros(objTitulo.Nosso_Numero), 13);//Num Titulo

                iQtde_Registros++;
                objRemessa.AppendLine(objServico_Q.ToString());

                #endregion
                #region Seguimento R
                objServico = new clsServico();
                objServico.Sequencia_Registro = iSeguimento++;
                objServico.Segmento = "R";
                objServico.Cod_Mov_Remessa = clsTipos_Enum.eCodigo_Movimento_Remessa._01_Entrada_Titulo;

                clsRegistro_Detalhe_Seg_R objServico_R = new clsRegistro_Detalhe_Seg_R(objServico);
                objServico_R.Controle_Registro = "3";

                objServico_R.Desconto2_Codigo = clsTipos_Enum.eCodigo_Desconto._00_SemDesconto;
                objServico_R.Desconto2_Data = DateTime.MinValue;
                objServico_R.Desconto2_Valor = 0;

                objServico_R.Desconto3_Codigo = clsTipos_Enum.eCodigo_Desconto._00_SemDesconto;
                objServico_R.Desconto3_Data = DateTime.MinValue;
                objServico_R.Desconto3_Valor = 0;

                // Maps the fine setting: 2 copies the configured percentage. 1 converts it into an
                // amount, value times percentage over 100; 500.00 at 2 gives 10.00. Both charging
                // cases date the fine five days after the P segment's due date. 0 and other
                // numbers mean no fine, dated five days from now.
                string sMultaCodigo = clsParametro.Pegar(objConexao, "sofisa_240_MultaCodigo", objContaBancario.Pkey.ToString()).Valor;
                if (Convert.ToInt32(sMultaCodigo) == 2)
                {   //Percentual
                    objServico_R.Multa_Codigo = clsTipos_Enum.eCodigo_Multa._02_ValorPercentual;
                    objServico_R.Multa_Data = objServico_P.Data_Vencimento.AddDays(5);
                    objServico_R.Multa_Valor = Convert.ToDouble(clsParametro.Pegar(objConexao, "sofisa_240_MultaPercentual", objContaBancario.Pkey.ToString()).Valor);
                }
                else if (Convert.ToInt32(sMultaCodigo) == 1)
                { //Fixo
                    objServico_R.Multa_Codigo = clsTipos_Enum.eCodigo_Multa._01_ValDefinida;
                    objServico_R.Multa_Data = objServico_P.Data_Vencimento.AddDays(5);
                    objServico_R.Multa_Valor = (objServico_P.Valor_Titulo * Convert.ToDouble(clsParametro.Pegar(objConexao, "sofisa_240_MultaPercentual", objContaBancario.Pkey.ToString()).Valor)) / 100;
                }
                else if (Convert.ToInt32(sMultaCodigo) == 0)
                {//Isento
                    objServico_R.Multa_Codigo = clsTipos_Enum.eCodigo_Multa._00_SemMulta;
                    objServico_R.Multa_Data = DateTime.Now.AddDays(5);
                    objServico_R.Multa_Valor = 0;
                }
                else
                {  // Default Sem Multa
                    objServico_R.Multa_Codigo = clsTipos_Enum.eCodigo_Multa._00_SemMulta;
                    objServico_R.Multa_Data = DateTime.Now.AddDays(5);
                    objServico_R.Multa_Valor = 0;
                }

                objServico_R.Informação_Pagador = "";
                objServico_R.Informacao_3 = "";
                objServico_R.Informacao_4 = "";
                objServico_R.Codigo_Correncia_Pagador = "00000000";
                objServico_R.Dados_Debito_Banco = "";
                objServico_R.Dados_Debito_Agencia = "000";
                objServico_R.Dados_Debito_Agencia_DV = "";
                objServico_R.Dados_Debito_Conta_Corrente = "000000000000";
                objServico_R.Dados_Debito_Conta_Corrente_DV = "";
                objServico_R.Dados_Debito_DV = "";
                objServico_R.Aviso_Debito_Automatico = "0";

                iQtde_Registros++;
                objRemessa.AppendLine(objServico_R.ToString());
                #endregion
                #region Seguimento S

                objServico = new clsServico();
                objServico.Sequencia_Registro = iSeguimento++;
                objServico.Segmento = "S";
                objServico.Cod_Mov_Remessa = clsTipos_Enum.eCodigo_Movimento_Remessa._01_Entrada_Titulo;

                clsRegistro_Detalhe_Seg_S objServico_S = new clsRegistro_Detalhe_Seg_S(objServico);
                objServico_S.Controle_Registro = "3";

                objServico_S.Tipo_Impressao = clsTipos_Enum.eIdentificacao_Impressao._01_CorpoCarne;
                objServico_S.Numero_Linha_Impressa = "03";
                objServico_S.Mensagem = "";
                objServico_S.Tipo_Fonte = "01";
                objServico_S.Tipo_Impressao_Corpo = "";

                // Informacao_7 reads its own key, sofisa_240_ObsInformacao6Mora, which is distinct
                // from the Informacao_6 key above.
                objServico_S.Informacao_5 = clsParametro.Pegar(objConexao, "sofisa_240_ObsInfo5Corpo", objContaBancario.Pkey.ToString()).Valor;
                objServico_S.Informacao_6 = clsParametro.Pegar(objConexao, "sofisa_240_ObsInfo6Mora", objContaBancario.Pkey.ToString()).Valor;
                objServico_S.Informacao_7 = clsParametro.Pegar(objConexao, "sofisa_240_ObsInformacao6Mora", objContaBancario.Pkey.ToString()).Valor;
                objServico_S.Informacao_8 = "";
                objServico_S.Informacao_9 = "";

                iQtde_Registros++;
                objRemessa.AppendLine(objServico_S.ToString());

                #endregion
                // Totals use the P segment's Valor_Titulo, which equals the title's Valor_Emissao.
                iQtde_Cobranca++;
                iValor_Cobranca = iValor_Cobranca + objServico_P.Valor_Titulo;
            }

            #endregion  
            #region Montar_Trailler_Lote
            objremessa_trailler_lote = new clsRemessa_Trailer_Lote();
            objremessa_trailler_lote.Controle_Registro = "5";
            // The lot count includes the file header and lot header but not either trailer, since
            // the lot trailer itself is not counted.
            objremessa_trailler_lote.Qtde_Registros = iQtde_Registros;
            objremessa_trailler_lote.Totalizacao_Cobranca_Simples_Qtd = iQtde_Cobranca;
            objremessa_trailler_lote.Totalizacao_Cobranca_Simples_Valor = iValor_Cobranca;

            objRemessa.AppendLine(objremessa_trailler_lote.ToString());

            #endregion
            #region Montar_Trailler_Arquivo
            objremessa_trailler_arquivo = new clsRemessa_Trailer_Arquivo();
            // 9999 is the lot number carried by the file trailer, and "9" its record type; only
            // one lot is ever written.
            objremessa_trailler_arquivo.Controle_Lote = 9999;
            objremessa_trailler_arquivo.Controle_Registro = "9";
            objremessa_trailler_arquivo.Totais_Qtde_Lotes = 1;
            // Adds the two trailers to the lot count. With 2 titles: 10 + 2 = 12.
            objremessa_trailler_arquivo.Totais_Qtde_Registros = objremessa_trailler_lote.Qtde_Registros + 2;

            // Append instead of AppendLine, so the returned text has no line break after the file
            // trailer.
            objRemessa.Append(objremessa_trailler_arquivo.ToString());

            #endregion
            return objRemessa.ToString();

        }

        /// <summary>
        /// Fills objRetorno_Cnab in place from the file at sPath. Headers and trailers overwrite
        /// the same properties each time their record type appears, while every T/U pair adds a new
        /// entry to Seguimentos. A line shorter than eight characters makes Substring(7, 1) throw.
        /// </summary>
        public void Montar_Classe_Retorno(string sPath, clsRetorno_Cnab objRetorno_Cnab)
        {
            using (StreamReader objRetorno = new StreamReader(sPath))
            {
                clsSeguimentos objSegimento = new clsSeguimentos();
                // Passed by ref to both segment builders so numbering continues across pairs: the
                // first T gets 1, its U gets 2, the next T gets 3.
                int Sequencial = 1;

                while (objRetorno.Peek() >= 0)
                {
                    string Retorno = objRetorno.ReadLine();

                    // Index 7 holds the record type: 0 is the file header, 1 the lot header, 3 a
                    // detail, 5 the lot trailer and 9 the file trailer. Lines with other values
                    // are skipped.
                    if (Retorno.Substring(7, 1) == "0")
                    {
                        objRetorno_Cnab.Header_Arquivo = _Montar_Header_Arquivo(Retorno);
                    }
                    if (Retorno.Substring(7, 1) == "1")
                    {
                        objRetorno_Cnab.Header_Lote = _Montar_Header_Lote(Retorno);
                    }

                    if (Retorno.Substring(7, 1) == "3")
                    {
                        // Index 13 holds the segment letter. Only T starts a pair; a detail line
                        // with any other letter reached here is ignored.
                        if (Retorno.Substring(13, 1) == "T")
                        {
                            objSegimento = new clsSeguimentos();
                            objSegimento.Registro_Detalhe_Seg_T = _Montar_Seguimento_T(Retorno, ref Sequencial);
                            // The next line is consumed as the U segment without checking its
                            // letter, so the file is expected to place each U directly after its
                            // T. After this, Retorno holds the U line, whose type "3" matches none
                            // of the checks below.
                            Retorno = objRetorno.ReadLine();
                            objSegimento.Registro_Detalhe_Seg_U = _Montar_Seguimento_U(Retorno, ref Sequencial);
                            objRetorno_Cnab.Seguimentos.Add(objSegimento);
                        }
                    }

                    if (Retorno.Substring(7, 1) == "5")
                    {
                        objRetorno_Cnab.Trailler_Lote = _Montar_Trailler_Lote(Retorno);
                    }
                    if (Retorno.Substring(7, 1) == "9")
                    {
                        objRetorno_Cnab.Trailler_Arquivo = _Montar_Trailler_Arquivo(Retorno);
                    }

                }
            }
        }

        /// <summary>
        /// Reads only the company registration at columns 18 to 31 and the generation date from the
        /// line; every other field gets a constant.
        /// </summary>
        private clsRetorno_Header_Arquivo _Montar_Header_Arquivo(string sLinha_Retorno)
        {
            clsServico objServico = new clsServico();
            clsRetorno_Header_Arquivo objremessa_header_arquivo = new clsRetorno_Header_Arquivo();

            objremessa_header_arquivo.Controle_Lote = 0;
            objremessa_header_arquivo.Controle_Registro = "0";
            objremessa_header_arquivo.Empresa_Inscricao_Tipo = clsTipos_Enum.eTipo_Inscricao_Empresa._2_CNPJ;
            objremessa_header_arquivo.Empresa_Inscricao_Numero = sLinha_Retorno.Substring(18, 14);

            objremessa_header_arquivo.Empresa_Convenio = string.Empty;

            objremessa_header_arquivo.Empresa_CC_Agencia_Codigo = string.Empty;
            objremessa_header_arquivo.Empresa_CC_Agencia_DV = string.Empty;
            objremessa_header_arquivo.Empresa_CC_Conta_Numero = string.Empty;
            objremessa_header_arquivo.Empresa_CC_Conta_DV = string.Empty;
            objremessa_header_arquivo.Empresa_CC_DV = "0";

            objremessa_header_arquivo.Empresa_Nome = string.Empty;
            objremessa_header_arquivo.Banco_Nome = string.Empty;

            objremessa_header_arquivo.Arquivo_Codigo = 1;
            // The guard tests the first four date characters (day and month) for "0000". The date
            // is rebuilt from DDMMAAAA as DD/MM/AAAA, and Convert.ToDateTime parses it with the
            // current culture, so a day-first culture is assumed. When the guard fails,
            // Arquivo_Data_Geracao is not assigned.
            if (sLinha_Retorno.Substring(143, 4) != "0000")
                objremessa_header_arquivo.Arquivo_Data_Geracao = Convert.ToDateTime((sLinha_Retorno.Substring(143, 2) + "/" + sLinha_Retorno.Substring(145, 2) + "/" + sLinha_Retorno.Substring(147, 4)));
            objremessa_header_arquivo.Arquivo_Hora_Geracao = DateTime.Now;

            objremessa_header_arquivo.Arquivo_Sequencia = 1;
            objremessa_header_arquivo.Arquivo_Layout = "087";
            objremessa_header_arquivo.Arquivo_Desnsidade = 0;
            objremessa_header_arquivo.Reservado_Banco = "";
            objremessa_header_arquivo.Reservado_Empresa = "";

            return objremessa_header_arquivo;
        }

        /// <summary>
        /// Ignores the content of sLinha_Retorno and returns a lot header filled with empty
        /// strings, a fixed number 1 and the current time.
        /// </summary>
        private clsRetorno_Header_Lote _Montar_Header_Lote(string sLinha_Retorno)
        {
            clsRetorno_Header_Lote objremessa_header_arquivo = new clsRetorno_Header_Lote();

            objremessa_header_arquivo.Controle_Registro = "1";
            objremessa_header_arquivo.Empresa_Inscricao_Tipo = clsTipos_Enum.eTipo_Inscricao_Empresa._2_CNPJ;
            objremessa_header_arquivo.Empresa_Inscricao_Numero = string.Empty;

            objremessa_header_arquivo.Empresa_Convenio = string.Empty;

            objremessa_header_arquivo.Empresa_CC_Agencia_Codigo = string.Empty;
            objremessa_header_arquivo.Empresa_CC_Agencia_DV = string.Empty;
            objremessa_header_arquivo.Empresa_CC_Conta_Numero = string.Empty;
            objremessa_header_arquivo.Empresa_CC_Conta_DV = string.Empty;
            objremessa_header_arquivo.Empresa_CC_DV = string.Empty;

            objremessa_header_arquivo.Empresa_Nome = string.Empty;

            objremessa_header_arquivo.Informacao_1 = string.Empty;
            objremessa_header_arquivo.Informacao_2 = string.Empty;
            objremessa_header_arquivo.Controle_Cobrança_Num_Rem_Ret = 1;
            objremessa_header_arquivo.Controle_Cobranca_Data_Gravacao = DateTime.Now;
            objremessa_header_arquivo.Data_do_Credito = DateTime.Now;
            return objremessa_header_arquivo;
        }

        private clsRegistro_Detalhe_Seg_T _Montar_Seguimento_T(string sLinha_Retorno, ref int Sequencial)
        {
            clsServico objServico = new clsServico();
            objServico.Sequencia_Registro = Sequencial++;
            objServico.Segmento = "T";
            // Columns 15 and 16 hold the movement code, cast straight to the enum. C# accepts any
            // integer in such a cast, even one with no named member.
            objServico.Cod_Mov_Retorno = (clsTipos_Enum.eCodigo_Movimento_Retorno)(Convert.ToInt32(sLinha_Retorno.Substring(15, 2)));
            clsRegistro_Detalhe_Seg_T objServico_T = new clsRegistro_Detalhe_Seg_T(objServico);
            objServico_T.Controle_Registro = "3";

            objServico_T.CC_Agencia_Codigo = string.Empty;
            objServico_T.CC_Agencia_DV = string.Empty;
            objServico_T.CC_Conta_Numero = string.Empty;
            objServico_T.CC_Conta_DV = string.Empty;
            objServico_T.CC_DV = string.Empty;
            string sNossoNumero = string.Empty;
            // Nosso_Numero is kept as the raw 20 characters from columns 37 to 56, padding
            // included.
            sNossoNumero = sLinha_Retorno.Substring(37, 20);
            objServico_T.Nosso_Numero = sNossoNumero;
            // Carteira reads index 57, the single column just before the document number, which
            // starts at index 58.
            objServico_T.Carteira = Convert.ToInt32(sLinha_Retorno.Substring(57, 1));
            objServico_T.Numero_Documento = sLinha_Retorno.Substring(58, 15);
            objServico_T.Vencimento = DateTime.MinValue;
            // Builds "integer part,decimals" from 13 plus 2 digits: "0000000012345" and "67"
            // become "0000000012345,67", which is 12345.67 under a culture whose decimal separator
            // is a comma. The same pattern is used for every amount in the U segment.
            objServico_T.Valor_Titulo = Convert.ToDouble(sLinha_Retorno.Substring(81, 13) + (",") + sLinha_Retorno.Substring(94, 2));
            objServico_T.Banco_Cobrador_Recebedor = 0;
            objServico_T.Agencia_Cobradora = 0;
            objServico_T.DV = 0;
            objServico_T.Identificacao_Titulo_Empresa = sLinha_Retorno.Substring(105, 25); //controle que foi enviado no arquivo de remessa
            objServico_T.Codigo_Moeda = clsTipos_Enum.eCodigo_Moeda._00_Real;
            objServico_T.Dados_Pagador_Inscricao_Tipo = 0;
            objServico_T.Dados_Pagador_Inscricao_Numero = 0;
            objServico_T.Dados_Pagador_Nome = string.Empty;
            objServico_T.Numero_Contrato = 0;
            objServico_T.Valor_Tarifa_Custas = 0;
            objServico_T.Motivo_Ocorrencia = clsTipos_Enum.eMovimento_Ocorrencia._00_NaoExiste;
            objServico_T.CNAB = string.Empty;

            return objServico_T;
        }

        /// <summary>
        /// Reads eight consecutive 15-character amounts from columns 17 to 136, each split into 13
        /// integer and 2 decimal digits, followed by the occurrence date at 137 and the credit date
        /// at 145.
        /// </summary>
        private clsRegistro_Detalhe_Seg_U _Montar_Seguimento_U(string sLinha_Retorno, ref int Sequencial)
        {
            clsServico objServico = new clsServico();
            objServico.Sequencia_Registro = Sequencial++;
            objServico.Segmento = "U";
            objServico.Cod_Mov_Retorno = (clsTipos_Enum.eCodigo_Movimento_Retorno)(Convert.ToInt32(sLinha_Retorno.Substring(15, 2)));

            clsRegistro_Detalhe_Seg_U objServico_U = new clsRegistro_Detalhe_Seg_U(objServico);
            objServico_U.Controle_Registro = "3";
            objServico_U.Dados_Titulo_Acrescimo = Convert.ToDouble(sLinha_Retorno.Substring(17, 13) + (",") + sLinha_Retorno.Substring(30, 2));
            objServico_U.Dados_Titulo_Desconto = Convert.ToDouble(sLinha_Retorno.Substring(32, 13) + (",") + sLinha_Retorno.Substring(45, 2));
            objServico_U.Dados_Titulo_Abatimento = Convert.ToDouble(sLinha_Retorno.Substring(47, 13) + (",") + sLinha_Retorno.Substring(60, 2));
            objServico_U.Dados_Titulo_IOF = Convert.ToDouble(sLinha_Retorno.Substring(62, 13) + (",") + sLinha_Retorno.Substring(75, 2));
            objServico_U.Dados_Titulo_Valor_Pago = Convert.ToDouble(sLinha_Retorno.Substring(77, 13) + (",") + sLinha_Retorno.Substring(90, 2));
            objServico_U.Dados_Titulo_Valor_Liquido = Convert.ToDouble(sLinha_Retorno.Substring(92, 13) + (",") + sLinha_Retorno.Substring(105, 2));
            objServico_U.Outras_Despesas = Convert.ToDouble(sLinha_Retorno.Substring(107, 13) + (",") + sLinha_Retorno.Substring(120, 2));
            objServico_U.Outros_Creditos = Convert.ToDouble(sLinha_Retorno.Substring(122, 13) + (",") + sLinha_Retorno.Substring(135, 2));
            // Checks only the year part (columns 141 to 144) before parsing the occurrence date.
            // Unlike the credit date, this parse has no catch, so an invalid non-zero date throws
            // and stops reading the file.
            if (sLinha_Retorno.Substring(141, 4) != "0000")
                objServico_U.Data_Ocorrencia = Convert.ToDateTime((sLinha_Retorno.Substring(137, 2) + "/" + sLinha_Retorno.Substring(139, 2) + "/" + sLinha_Retorno.Substring(141, 4)));

            if (sLinha_Retorno.Substring(149, 4) != "0000")
            {
                // A credit date that fails to parse is stored as DateTime.MinValue rather than
                // aborting the whole return file.
                try
                {
                    objServico_U.Data_Credito = Convert.ToDateTime((sLinha_Retorno.Substring(145, 2) + "/" + sLinha_Retorno.Substring(147, 2) + "/" + sLinha_Retorno.Substring(149, 4)));
                }
                catch
                {
                    objServico_U.Data_Credito = DateTime.MinValue;
                }
            }
            objServico_U.Ocorrencia_Pagador_Codigo = string.Empty;
            objServico_U.Ocorrencia_Pagador_Data_Ocorrencia = string.Empty;
            objServico_U.Ocorrencia_Pagador_Valor_Ocorrencia = 0;
            objServico_U.Ocorrencia_Pagador_Complemento_Ocorrencia = string.Empty;
            objServico_U.Codigo_Banco_Correspondente = 0;
            objServico_U.Numero_Banco_Correspondente = 0;
            objServico_U.CNAB = string.Empty;

            return objServico_U;
        }

        /// <summary>
        /// Returns fixed zero totals; the lot trailer line's content is not read.
        /// </summary>
        private clsRetorno_Trailler_Lote _Montar_Trailler_Lote(string sLinha_Retorno)
        {
            clsRetorno_Trailler_Lote objremessa_trailler_lote = new clsRetorno_Trailler_Lote();

            objremessa_trailler_lote.Controle_Registro = "5";
            objremessa_trailler_lote.Qtde_Registros = 0;
            objremessa_trailler_lote.Totalizacao_Cobranca_Simples_Qtd = 0;
            objremessa_trailler_lote.Totalizacao_Cobranca_Simples_Valor = 0;

            return objremessa_trailler_lote;
        }

        /// <summary>
        /// Like the lot trailer, the file trailer is rebuilt from constants and the incoming line
        /// is not inspected.
        /// </summary>
        private clsRetorno_Trailler_Arquivo _Montar_Trailler_Arquivo(string sLinha_Retorno)
        {
            clsRetorno_Trailler_Arquivo objremessa_trailler_arquivo = new clsRetorno_Trailler_Arquivo();
            objremessa_trailler_arquivo.Controle_Lote = 9999;
            objremessa_trailler_arquivo.Controle_Registro = "9";
            objremessa_trailler_arquivo.Totais_Qtde_Lotes = 1;
            objremessa_trailler_arquivo.Totais_Qtde_Registros = 0;

            return objremessa_trailler_arquivo;
        }
        /// <summary>
        /// Turns hyphens, slashes, colons, periods and commas into spaces, then trims only the
        /// ends. For example, "Rua A, 10 - Apto 5" becomes "Rua A  10   Apto 5", with inner double
        /// spaces kept. A null argument throws on the first Replace.
        /// </summary>
        public static string Remover_Caracter_Sofisa(string sTexto)
        {
            sTexto = sTexto.Replace("-", " ");
            sTexto = sTexto.Replace("/", " ");
            sTexto = sTexto.Replace(":", " ");
            sTexto = sTexto.Replace(".", " ");
            sTexto = sTexto.Replace(":", " ");
            sTexto = sTexto.Replace(",", " ");


            return sTexto.Trim();
        }
    }
}
