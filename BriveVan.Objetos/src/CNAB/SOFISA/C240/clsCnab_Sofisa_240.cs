/*
 * Builds the text of a CNAB 240 remittance file for a list of receivable titles on one bank
 * account, and parses a CNAB 240 return file into a clsRetorno_Cnab. The remittance side emits a
 * file header, one batch header, four detail lines (segments P, Q, R and S) per title, a batch
 * trailer and a file trailer. Its per-account settings come from clsParametro.Pegar keyed by the
 * account Pkey, and the finished text is returned to the caller rather than written out. The
 * return side reads the file line by line, picks a parser by the record type character, and pairs
 * each T segment with the line that follows it as its U segment. Remover_Caracter_Sofisa turns
 * punctuation into spaces in payer name and address text before the library's own
 * special-character cleanup.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;

using CALTARIX;
using BriveVan.Objetos;
using CALTARIX.Funcoes;
using CALTARIX.Bancario;
using CALTARIX.Bancario.CNAB.Std.SOFISA.C240;

namespace BriveVan.Objetos.CNAB.SOFISA.C240
{
    /// <summary>
    /// Holds no fields, so each call builds its own records and nothing carries over between a
    /// remittance build and a return parse.
    /// </summary>
    public class clsCnab_Sofisa_240
    {
        #region [ FUNÇÕES PUBLICAS ]

        /// <summary>
        /// Precondition: objTitulos needs at least one title, because objTitulos[0].Filial supplies
        /// the CNPJ and corporate name for both headers, and an empty list throws there. Every
        /// title is written under that first title's branch. Lines are joined with AppendLine
        /// except the file trailer, so the result has no trailing line break.
        /// </summary>
        public string Montar_Arquivo_Remessa(ConexaoSqlClient objConexao, string sCaminho_Arquivo, List<clsTitulo_Receber> objTitulos, clsConta_Bancaria objContaBancario)
        {
            // Counts the file header, the batch header and every detail segment, but not the two
            // trailers. With 2 titles this ends at 2 + 2×4 = 10.
            decimal Contagem_Registros = 0;
            // One per title, reported in the batch trailer as the number of simple collection
            // titles.
            decimal Contagem_Registros_Corpo = 0;
            // Running sum of Valor_Titulo over all titles, reported in the batch trailer.
            decimal decValorTotal = 0;
            StringBuilder sbConteudo = new StringBuilder();

            clsRemessa_Header_Arquivo objRemessa_Header_Arquivo = new clsRemessa_Header_Arquivo();
            objRemessa_Header_Arquivo.Controle_Lote = 0;
            objRemessa_Header_Arquivo.Controle_Registro = "0";

            objRemessa_Header_Arquivo.Empresa_Inscricao_Tipo = clsTipos_Enum.eTipo_Inscricao_Empresa.CNPJ;
            objRemessa_Header_Arquivo.Empresa_Inscricao_Numero = objTitulos[0].Filial.CNPJ;
            // Company code and covenant code are per-account parameters; the batch header and
            // every segment P reuse the values stored here instead of reading them again.
            objRemessa_Header_Arquivo.Empresa_Codigo_Empresa = clsParametro.Pegar(objConexao, "sofisa_240_CodigoEmpresa", objContaBancario.Pkey.ToString()).Valor;
            objRemessa_Header_Arquivo.Empresa_Codigo_Convenio = clsParametro.Pegar(objConexao, "sofisa_240_CodigoConvenio", objContaBancario.Pkey.ToString()).Valor;

            objRemessa_Header_Arquivo.Empresa_Nome = objTitulos[0].Filial.Razao_Social;
            objRemessa_Header_Arquivo.Banco_Nome = "BANCO SOFISA SA";

            objRemessa_Header_Arquivo.Arquivo_Codigo = 1;
            objRemessa_Header_Arquivo.Arquivo_Data_Geracao = DateTime.Now;
            objRemessa_Header_Arquivo.Arquivo_Hora_Geracao = DateTime.Now;

            //Sequencia do arquivo
            StringBuilder loSql = new StringBuilder();
            DataSet loDados = new DataSet();
            // The file sequence is the number of files already marked as sent (cnfi_envi = 1) for
            // this account plus one: with 4 sent files the new header gets 5. Nothing here records
            // the new file, so two builds made before one is marked sent get the same number. The
            // account key is quoted by doubling single quotes inside the SQL literal.
            loSql.Append("select count(0)+1  as Sequencial from CNAB_File where cnfi_Bacc_Fkey = '" + objContaBancario.Pkey.ToString().Replace("'", "''") + "' and cnfi_envi = 1");

            loDados = objConexao.Carregar_DataSet(loSql.ToString());
            // Falls back to sequence 1 when the query returns no table or no row; a count query
            // normally yields one row.
            if (loDados.Tables.Count > 0)
            {
                if (loDados.Tables[0].Rows.Count > 0)
                {
                    objRemessa_Header_Arquivo.Arquivo_Sequencia = Convert.ToInt32(loDados.Tables[0].Rows[0]["Sequencial"].ToString());
                }
                else
                {
                    objRemessa_Header_Arquivo.Arquivo_Sequencia = 1;
                }
            }
            else
            {
                objRemessa_Header_Arquivo.Arquivo_Sequencia = 1;
            }        

            // Layout version comes from the account parameters, while the recording density is
            // fixed at 1600.
            objRemessa_Header_Arquivo.Arquivo_Layout = clsParametro.Pegar(objConexao, "sofisa_240_LayoutArquivo", objContaBancario.Pkey.ToString()).Valor;
            objRemessa_Header_Arquivo.Arquivo_Desnsidade = 1600;
            objRemessa_Header_Arquivo.Reservado_Banco = "";
            objRemessa_Header_Arquivo.Reservado_Empresa = "";

            // Counts the file header line before it is appended.
            Contagem_Registros++;

            sbConteudo.AppendLine(objRemessa_Header_Arquivo.ToString());

            //HEADER DO LOTE

            clsRemessa_Header_Lote objRemessa_Header_Lote = new clsRemessa_Header_Lote();
            // Record type "1" marks the batch header; it repeats the company identity from the
            // file header.
            objRemessa_Header_Lote.Controle_Registro = "1";

            objRemessa_Header_Lote.Empresa_Inscricao_Tipo = clsTipos_Enum.eTipo_Inscricao_Empresa.CNPJ;
            objRemessa_Header_Lote.Empresa_Inscricao_Numero = objTitulos[0].Filial.CNPJ;
            objRemessa_Header_Lote.Empresa_Codigo_Empresa = objRemessa_Header_Arquivo.Empresa_Codigo_Empresa;
            objRemessa_Header_Lote.Empresa_Codigo_Convenio = objRemessa_Header_Arquivo.Empresa_Codigo_Convenio;
            objRemessa_Header_Lote.Empresa_Nome = objTitulos[0].Filial.Razao_Social;
            objRemessa_Header_Lote.Informacao_1 = "";
            objRemessa_Header_Lote.Informacao_2 = "";
            // Remittance number inside the batch is fixed at 1, and both the recording date and
            // the credit date use the current time.
            objRemessa_Header_Lote.Controle_Cobrança_Num_Rem_Ret = 1;
            objRemessa_Header_Lote.Controle_Cobranca_Data_Gravacao = DateTime.Now;
            objRemessa_Header_Lote.Data_do_Credito = DateTime.Now;

            Contagem_Registros++;

            sbConteudo.AppendLine(objRemessa_Header_Lote.ToString());
            // Sequence number shared by every detail segment across all titles, incremented once
            // per segment. The first title gets 1 to 4 (P, Q, R, S), the second 5 to 8, and so on.
            int Sequencia_Registro = 1;

            clsRemessa_Trailer_Lote objRemessa_Trailler_Lote;
            clsRemessa_Trailer_Arquivo objRemessa_Trailler_Arquivo;
            
            // Each title yields exactly four lines in the order P, Q, R, S, each counted in
            // Contagem_Registros as it is appended.
            foreach (clsTitulo_Receber objTitulo in objTitulos)
            {
                // Segment P carries the title data: covenant, routing to the correspondent bank,
                // our number, due date, amount, interest, discount, protest and write-off
                // settings. Every segment in this file uses movement code Entrada_de_Titulos.
                clsRegistro_Detalhe_Seg_P objRegistro_Segmento_P = new clsRegistro_Detalhe_Seg_P(new clsServico() { Sequencia_Registro = Sequencia_Registro++, Segmento = "P", Cod_Mov_Remessa = clsTipos_Enum.eCodigo_Movimento_Remessa.Entrada_de_Titulos });
                objRegistro_Segmento_P.Controle_Registro = "3";

                objRegistro_Segmento_P.Empresa_Codigo_Convenio = objRemessa_Header_Arquivo.Empresa_Codigo_Convenio;

                // The correspondent bank parameter is read once per title and drives three
                // switches, in segments P, Q and R. "033" and any other value take identical
                // paths; only "637" differs.
                string BancoBaixa = clsParametro.Pegar(objConexao, "sofisa_240_BancoCorrespondente", objContaBancario.Pkey.ToString()).Valor;

                switch (BancoBaixa)
                {
                    // For "637" the title's own Nosso_Numero goes into segment P and segment Q's
                    // correspondent fields stay blank or zero. For the other cases segment P's
                    // number stays empty and segment Q carries a digits-only, 13-wide number with
                    // the bank code.
                    case "637":
                        objRegistro_Segmento_P.Direcionamento_Cobranca = "5";
                        objRegistro_Segmento_P.Modalidade_Cobranca_Correspontente = "000";
                        objRegistro_Segmento_P.Modalidade_Cobranca_Cedente = "121";
                        objRegistro_Segmento_P.Nosso_Numero = objTitulo.Nosso_Numero;
                        break;
                    case "033":
                        objRegistro_Segmento_P.Direcionamento_Cobranca = "4";
                        objRegistro_Segmento_P.Modalidade_Cobranca_Correspontente = "115";
                        objRegistro_Segmento_P.Modalidade_Cobranca_Cedente = "";
                        objRegistro_Segmento_P.Nosso_Numero = String.Empty;
                        break;
                    default:
                        objRegistro_Segmento_P.Direcionamento_Cobranca = "4";
                        objRegistro_Segmento_P.Modalidade_Cobranca_Correspontente = "115";
                        objRegistro_Segmento_P.Modalidade_Cobranca_Cedente = "";
                        objRegistro_Segmento_P.Nosso_Numero = String.Empty;
                        break;
                }

                /*******************************************************
                 1 = SOLICITAÇÃO DE INCLUSÃO DE TITULOS				                 
                 2 = SOLICITAÇÃO DE DESCONTO DE TITULO
                 3 = SOLICITAÇÃO DE COBRANÇA SEM REGISTRO
                 4 = SOLICITAÇÃO DE CAUÇÃO
                 5 = COBRANÇA VINCULADA CAUÇÃO
                 *******************************************************/
                objRegistro_Segmento_P.Caracteristica_Cobranca_Carteira = "1"; 
                // Cadastramento and Documento are assigned again further down with "1", and those
                // later values are the ones the record holds when it is serialized.
                objRegistro_Segmento_P.Caracteristica_Cobranca_Cadastramento = "0";
                objRegistro_Segmento_P.Caracteristica_Cobranca_Documento = "";
                objRegistro_Segmento_P.Caracteristica_Cobranca_Emissao_Boleto = clsTipos_Enum.eIdentificacao_Emissao_Boleto.Beneficiario_Emite;
                objRegistro_Segmento_P.Caracteristica_Cobranca_Distrib_Boleto = clsTipos_Enum.eIdentificacao_Distribuicao_Boleto.Beneficiario_Distribui;

                objRegistro_Segmento_P.Num_Documento = objTitulo.Documento;
                // Uses the title's original due date, which is also the base for the interest
                // start date and the fine date below.
                objRegistro_Segmento_P.Data_Vencimento = objTitulo.Vencimento_Original;
                objRegistro_Segmento_P.Valor_Titulo = objTitulo.Valor_Emissao;
                objRegistro_Segmento_P.Agencia_Cobradora = "00000";
                objRegistro_Segmento_P.Agencia_DV = "";
                objRegistro_Segmento_P.Especie_Titulo = clsTipos_Enum.eEspecie_Titulo.DS_Duplicata_de_Servico;
                objRegistro_Segmento_P.Aceite = clsTipos_Enum.eIdentificacao_Titulo.Nao_Aceite;
                objRegistro_Segmento_P.Data_Emissao_Titulo = objTitulo.Data_Emissao;

                // Interest code parameter: 2 means a monthly rate sent as the raw percentage; 1
                // means a daily amount of Valor_Titulo × percentage / 100 (1500.00 at 0.033 gives
                // 0.495); 0 and any other number mean exempt. A non-numeric parameter makes
                // Convert.ToInt32 throw.
                string JM_CodigoDesconto = clsParametro.Pegar(objConexao, "sofisa_240_JurosMoraCodigo", objContaBancario.Pkey.ToString()).Valor;
                if (Convert.ToInt32(JM_CodigoDesconto) == 2)
                {
                    objRegistro_Segmento_P.Juros_Mora_Codigo = clsTipos_Enum.eCodigo_Juros_Mora.Taxa_Mensal;
                    // Interest starts the day after the original due date in both charging cases.
                    objRegistro_Segmento_P.Juros_Data_Mora = objTitulo.Vencimento_Original.AddDays(1);
                    objRegistro_Segmento_P.Juros_Mora = Convert.ToDecimal(clsParametro.Pegar(objConexao, "sofisa_240_JurosMoraPerc", objContaBancario.Pkey.ToString()).Valor);
                }
                else if (Convert.ToInt32(JM_CodigoDesconto) == 1)
                {
                    objRegistro_Segmento_P.Juros_Mora_Codigo = clsTipos_Enum.eCodigo_Juros_Mora.Valor_Por_dia;
                    objRegistro_Segmento_P.Juros_Data_Mora = objTitulo.Vencimento_Original.AddDays(1);
                    objRegistro_Segmento_P.Juros_Mora = (objRegistro_Segmento_P.Valor_Titulo * Convert.ToDecimal(clsParametro.Pegar(objConexao, "sofisa_240_JurosMoraPerc", objContaBancario.Pkey.ToString()).Valor) / 100.0m);
                }
                else if (Convert.ToInt32(JM_CodigoDesconto) == 0)
                {
                    objRegistro_Segmento_P.Juros_Mora_Codigo = clsTipos_Enum.eCodigo_Juros_Mora.Isento;
                    // DateTime.MinValue stands for "no date" in the exempt cases, as with the
                    // discount date below.
                    objRegistro_Segmento_P.Juros_Data_Mora = DateTime.MinValue;
                    objRegistro_Segmento_P.Juros_Mora = 0m;
                }
                else
                {
                    objRegistro_Segmento_P.Juros_Mora_Codigo = clsTipos_Enum.eCodigo_Juros_Mora.Isento;
                    objRegistro_Segmento_P.Juros_Data_Mora = DateTime.MinValue;
                    objRegistro_Segmento_P.Juros_Mora = 0m;
                }

                //Desconto 1
                objRegistro_Segmento_P.Desconto_Codigo = clsTipos_Enum.eCodigo_Desconto.Nao_Conceder_desconto;
                // Discount 1 is never granted; discounts 2 and 3 in segment R are set the same
                // way.
                objRegistro_Segmento_P.Desconto_Data = DateTime.MinValue;
                objRegistro_Segmento_P.Desconto_Desconto = 0m;


                objRegistro_Segmento_P.Varlor_IOF = 0;
                objRegistro_Segmento_P.Valor_Abatimento = 0;

                // Puts the title's Pkey in the beneficiary's free-use field of segment P.
                objRegistro_Segmento_P.Uso_Empresa_Beneficiario = objTitulo.Pkey;
                // Protest code parameter: 1 protests after the number of calendar days in
                // sofisa_240_DiasProtesto. 2 picks the same protest code but leaves Prazo_Protesto
                // unassigned here. 3 and any other number mean no protest with a zero term.
                // Non-numeric values throw on conversion.
                string PR_ProtestoCodigo = clsParametro.Pegar(objConexao, "sofisa_240_CodigoProtesto", objContaBancario.Pkey.ToString()).Valor;
                if (Convert.ToInt32(PR_ProtestoCodigo) == 1)
                {
                    objRegistro_Segmento_P.Codigo_Protesto = clsTipos_Enum.eCodigo_Protesto.Protestar_Dias_Corridos;
                    objRegistro_Segmento_P.Prazo_Protesto = Convert.ToInt32(clsParametro.Pegar(objConexao, "sofisa_240_DiasProtesto", objContaBancario.Pkey.ToString()).Valor);
                }
                else if (Convert.ToInt32(PR_ProtestoCodigo) == 2)
                {
                    objRegistro_Segmento_P.Codigo_Protesto = clsTipos_Enum.eCodigo_Protesto.Protestar_Dias_Corridos;
                }
                else if (Convert.ToInt32(PR_ProtestoCodigo) == 3)
                {
                    objRegistro_Segmento_P.Codigo_Protesto = clsTipos_Enum.eCodigo_Protesto.Nao_Protestar;
                    objRegistro_Segmento_P.Prazo_Protesto = 0;
                }
                else
                {
                    objRegistro_Segmento_P.Codigo_Protesto = clsTipos_Enum.eCodigo_Protesto.Nao_Protestar;
                    objRegistro_Segmento_P.Prazo_Protesto = 0;
                }

                //Codigo da Moeda
                objRegistro_Segmento_P.Codigo_Moeda = clsTipos_Enum.eCodigo_Moeda.Real;

                // Fixed values that override the earlier Documento and Cadastramento assignments;
                // write-off code "2" is sent with a "000" term.
                objRegistro_Segmento_P.Numero_Contrato = "0000000000";
                objRegistro_Segmento_P.Caracteristica_Cobranca_Documento = "1";
                objRegistro_Segmento_P.Caracteristica_Cobranca_Cadastramento = "1";
                objRegistro_Segmento_P.Codigo_Baixa_Devolucao = "2";
                objRegistro_Segmento_P.Prazo_Baixa_Devolucao = "000";
                // Counted here, then appended; the same count-then-append pair follows each
                // segment.
                Contagem_Registros++;
                sbConteudo.AppendLine(objRegistro_Segmento_P.ToString());

                // Segment Q carries the payer: document type and number, sanitized name and
                // address, CEP split into prefix and suffix, city and state, plus the
                // correspondent bank fields.
                clsRegistro_Detalhe_Seg_Q objRegistro_Segmento_Q = new clsRegistro_Detalhe_Seg_Q(new clsServico() { Sequencia_Registro = Sequencia_Registro++, Segmento = "Q", Cod_Mov_Remessa = clsTipos_Enum.eCodigo_Movimento_Remessa.Entrada_de_Titulos });
                objRegistro_Segmento_Q.Controle_Registro = "3";

                // Any type other than Pessoa_Juridica is sent as an individual with the client's
                // CPF.
                if (objTitulo.Cliente.Tipo_Pessoa == clsCliente.eTipo_Pessoa.Pessoa_Juridica)
                {
                    objRegistro_Segmento_Q.Pagador_Tipo_Inscricao = clsTipos_Enum.eTipo_Inscricao_Empresa.CNPJ;
                    objRegistro_Segmento_Q.Pagador_Numero_Inscricao = objTitulo.Cliente.CNPJ;
                }
                else
                {
                    objRegistro_Segmento_Q.Pagador_Tipo_Inscricao = clsTipos_Enum.eTipo_Inscricao_Empresa.CPF;
                    objRegistro_Segmento_Q.Pagador_Numero_Inscricao = objTitulo.Cliente.CPF;
                }

                // Each text first goes through Remover_Caracter_Sofisa, then the library's
                // Remover_Caracter_Especial; city and state are copied as stored.
                objRegistro_Segmento_Q.Pagador_Nome = CALTARIX.Funcoes.Texto.Remover_Caracter_Especial(Remover_Caracter_Sofisa(objTitulo.Cliente.Razao_Social));
                objRegistro_Segmento_Q.Pagador_Endereco = CALTARIX.Funcoes.Texto.Remover_Caracter_Especial(Remover_Caracter_Sofisa(objTitulo.Cliente.Endereco_Cobranca.Logradouro + " " + objTitulo.Cliente.Endereco_Cobranca.Numero));
                objRegistro_Segmento_Q.Pagador_Bairro = CALTARIX.Funcoes.Texto.Remover_Caracter_Especial(Remover_Caracter_Sofisa(objTitulo.Cliente.Endereco_Cobranca.Bairro));

                //Tratando o CEP
                string strCEP = objTitulo.Cliente.Endereco_Cobranca.CEP?.Trim() ?? "";
                if (strCEP.Length < 8)
                {
                    strCEP = strCEP.PadLeft(8, '0');
                }

                objRegistro_Segmento_Q.Pagador_CEP = strCEP.Substring(0, 5);
                objRegistro_Segmento_Q.Pagador_Sufixo_CEP = strCEP.Substring(5, 3);

                objRegistro_Segmento_Q.Pagador_Cidade = objTitulo.Cliente.Endereco_Cobranca.Cidade.Nome;
                objRegistro_Segmento_Q.Pagador_UF = objTitulo.Cliente.Endereco_Cobranca.Cidade.UF.Sigla;
                // No drawer or guarantor is sent: type NAO with an empty number and name.
                objRegistro_Segmento_Q.Sacador_Avalista_Tipo_Inscricao = clsTipos_Enum.eTipo_Inscricao_Empresa.NAO;
                objRegistro_Segmento_Q.Sacador_Avalista_Numero_Inscricao = "";
                objRegistro_Segmento_Q.Sacador_Avalista_Nome = "";

                switch (BancoBaixa)
                {
                    case "637":
                        objRegistro_Segmento_Q.Nosso_Numero_Banco_Correspondente = "";
                        objRegistro_Segmento_Q.Codigo_Banco_Correspondente_Compensacao = "000";                  
                        break;
                    // Bank code and number go in segment Q here. The number is the title's
                    // Nosso_Numero passed through Pegar_Numeros and then Preencher_Zeros with
                    // width 13.
                    case "033":
                        objRegistro_Segmento_Q.Codigo_Banco_Correspondente_Compensacao = BancoBaixa;
                        objRegistro_Segmento_Q.Nosso_Numero_Banco_Correspondente = CALTARIX.Funcoes.Texto.Preencher_Zeros(CALTARIX.Funcoes.Texto.Pegar_Numeros(objTitulo.Nosso_Numero), 13);
                        break;
                    default:
                        objRegistro_Segmento_Q.Codigo_Banco_Correspondente_Compensacao = BancoBaixa;
                        objRegistro_Segmento_Q.Nosso_Numero_Banco_Correspondente = CALTARIX.Funcoes.Texto.Preencher_Zeros(CALTARIX.Funcoes.Texto.Pegar_Numeros(objTitulo.Nosso_Numero), 13);
                        break;
                }

                Contagem_Registros++;
                sbConteudo.AppendLine(objRegistro_Segmento_Q.ToString());

                // Segment R carries the extra discounts, the fine, payer messages and the
                // automatic debit data.
                clsRegistro_Detalhe_Seg_R objRegistro_Segmento_R = new clsRegistro_Detalhe_Seg_R(new clsServico() { Sequencia_Registro = Sequencia_Registro++, Segmento = "R", Cod_Mov_Remessa = clsTipos_Enum.eCodigo_Movimento_Remessa.Entrada_de_Titulos });
                objRegistro_Segmento_R.Controle_Registro = "3";

                objRegistro_Segmento_R.Desconto2_Codigo = clsTipos_Enum.eCodigo_Desconto.Nao_Conceder_desconto;
                objRegistro_Segmento_R.Desconto2_Data = DateTime.MinValue;
                objRegistro_Segmento_R.Desconto2_Valor = 0;
                objRegistro_Segmento_R.Desconto3_Codigo = clsTipos_Enum.eCodigo_Desconto.Nao_Conceder_desconto;
                objRegistro_Segmento_R.Desconto3_Data = DateTime.MinValue;
                objRegistro_Segmento_R.Desconto3_Valor = 0;

                // Fine code parameter: 2 sends the raw percentage as a percentage fine; 1 sends a
                // fixed amount of Valor_Titulo × percentage / 100 (1500.00 at 2 gives 30.00). Both
                // start five days after the due date taken from segment P.
                string MT_CodigoMulta = clsParametro.Pegar(objConexao, "sofisa_240_MultaCodigo", objContaBancario.Pkey.ToString()).Valor;

                if (Convert.ToInt32(MT_CodigoMulta) == 2)
                {
                    objRegistro_Segmento_R.Multa_Codigo = clsTipos_Enum.eCodigo_Multa.Percentual;
                    objRegistro_Segmento_R.Multa_Data = objRegistro_Segmento_P.Data_Vencimento.AddDays(5);
                    objRegistro_Segmento_R.Multa_Valor = Convert.ToDecimal(clsParametro.Pegar(objConexao, "sofisa_240_MultaPercentual", objContaBancario.Pkey.ToString()).Valor);
                }
                else if (Convert.ToInt32(MT_CodigoMulta) == 1)
                {
                    objRegistro_Segmento_R.Multa_Codigo = clsTipos_Enum.eCodigo_Multa.Valor_Fixo;
                    objRegistro_Segmento_R.Multa_Data = objRegistro_Segmento_P.Data_Vencimento.AddDays(5);
                    objRegistro_Segmento_R.Multa_Valor = (objRegistro_Segmento_P.Valor_Titulo * Convert.ToDecimal(clsParametro.Pegar(objConexao, "sofisa_240_MultaPercentual", objContaBancario.Pkey.ToString()).Valor) / 100.0m);
                }
                else if (Convert.ToInt32(MT_CodigoMulta) == 0)
                {
                    // Exempt fines still carry a date, five days after the current time rather
                    // than after the due date.
                    objRegistro_Segmento_R.Multa_Codigo = clsTipos_Enum.eCodigo_Multa.Isento;
                    objRegistro_Segmento_R.Multa_Data = DateTime.Now.AddDays(5);
                    objRegistro_Segmento_R.Multa_Valor = 0;
                }
                else
                {
                    objRegistro_Segmento_R.Multa_Codigo = clsTipos_Enum.eCodigo_Multa.Isento;
                    objRegistro_Segmento_R.Multa_Data = DateTime.Now.AddDays(5);
                    objRegistro_Segmento_R.Multa_Valor = 0;
                }

                objRegistro_Segmento_R.Informação_Pagador = "";
                objRegistro_Segmento_R.Informacao_3 = "";
                objRegistro_Segmento_R.Informacao_4 = "";
                // Payer occurrence code is always eight zeros in this remittance.
                objRegistro_Segmento_R.Codigo_Correncia_Pagador = "00000000";

                // Debit account data: for "637" every field is blank. For the other banks bank,
                // agency and account are zero-filled to 3, 5 and 12 characters, with blank check
                // digits.
                switch (BancoBaixa)
                {
                    case "637":
                        objRegistro_Segmento_R.Dados_Debito_Banco = "";
                        objRegistro_Segmento_R.Dados_Debito_Agencia = "";
                        objRegistro_Segmento_R.Dados_Debito_Agencia_DV = "";
                        objRegistro_Segmento_R.Dados_Debito_Conta_Corrente = "";
                        objRegistro_Segmento_R.Dados_Debito_Conta_Corrente_DV = "";
                        objRegistro_Segmento_R.Dados_Debito_DV = "";
                        break;
                    case "033":
                        objRegistro_Segmento_R.Dados_Debito_Banco = "000";
                        objRegistro_Segmento_R.Dados_Debito_Agencia = "00000";
                        objRegistro_Segmento_R.Dados_Debito_Agencia_DV = "";
                        objRegistro_Segmento_R.Dados_Debito_Conta_Corrente = "000000000000";
                        objRegistro_Segmento_R.Dados_Debito_Conta_Corrente_DV = "";
                        objRegistro_Segmento_R.Dados_Debito_DV = "";
                        break;
                    default:
                        objRegistro_Segmento_R.Dados_Debito_Banco = "000";
                        objRegistro_Segmento_R.Dados_Debito_Agencia = "00000";
                        objRegistro_Segmento_R.Dados_Debito_Agencia_DV = "";
                        objRegistro_Segmento_R.Dados_Debito_Conta_Corrente = "000000000000";
                        objRegistro_Segmento_R.Dados_Debito_Conta_Corrente_DV = "";
                        objRegistro_Segmento_R.Dados_Debito_DV = "";
                        break;
                }
                                
                // Automatic debit notice is always "0".
                objRegistro_Segmento_R.Aviso_Debito_Automatico = "0";

                Contagem_Registros++;
                sbConteudo.AppendLine(objRegistro_Segmento_R.ToString());

                // Segment S carries printing instructions: body-instruction type, line "03", font
                // "01", empty message, and three account-configured texts.
                clsRegistro_Detalhe_Seg_S objRegistro_Segmento_S = new clsRegistro_Detalhe_Seg_S(new clsServico() { Sequencia_Registro = Sequencia_Registro++, Segmento = "S", Cod_Mov_Remessa = clsTipos_Enum.eCodigo_Movimento_Remessa.Entrada_de_Titulos });
                objRegistro_Segmento_S.Controle_Registro = "3";

                objRegistro_Segmento_S.Tipo_Impressao = clsTipos_Enum.eIdentificacao_Impressao.Corpo_Instrucao;
                objRegistro_Segmento_S.Numero_Linha_Impressa = "03";
                objRegistro_Segmento_S.Mensagem = "";
                objRegistro_Segmento_S.Tipo_Fonte = "01";
                objRegistro_Segmento_S.Tipo_Impressao_Corpo = "";
                // Informacao_5, 6 and 7 come from three separate account parameters read once per
                // title; Informacao_8 and 9 stay empty.
                objRegistro_Segmento_S.Informacao_5 = clsParametro.Pegar(objConexao, "sofisa_240_ObsInfo5Corpo", objContaBancario.Pkey.ToString()).Valor;
                objRegistro_Segmento_S.Informacao_6 = clsParametro.Pegar(objConexao, "sofisa_240_ObsInfo6Mora", objContaBancario.Pkey.ToString()).Valor;
                objRegistro_Segmento_S.Informacao_7 = clsParametro.Pegar(objConexao, "sofisa_240_ObsInformacao6Mora", objContaBancario.Pkey.ToString()).Valor;
                objRegistro_Segmento_S.Informacao_8 = "";
                objRegistro_Segmento_S.Informacao_9 = "";

                Contagem_Registros++;
                sbConteudo.AppendLine(objRegistro_Segmento_S.ToString());

                // Totals are updated only after all four segments of the title are appended.
                Contagem_Registros_Corpo++;
                decValorTotal += objRegistro_Segmento_P.Valor_Titulo;
            }
            //Trailler do Lote
            objRemessa_Trailler_Lote = new clsRemessa_Trailer_Lote();
            // Qtde_Registros takes Contagem_Registros as is, so it includes the file header and
            // both headers. With 2 titles it is 10, alongside 2 titles and their summed value.
            objRemessa_Trailler_Lote.Controle_Registro = "5";
            objRemessa_Trailler_Lote.Qtde_Registros = Contagem_Registros;
            objRemessa_Trailler_Lote.Totalizacao_Cobranca_Simples_Qtd = Contagem_Registros_Corpo;
            objRemessa_Trailler_Lote.Totalizacao_Cobranca_Simples_Valor = decValorTotal;
            sbConteudo.AppendLine(objRemessa_Trailler_Lote.ToString());

            //Trailler do Arquivo
            objRemessa_Trailler_Arquivo = new clsRemessa_Trailer_Arquivo();
            // Lot control 9999 and record type "9" mark the file trailer; the file always has a
            // single batch.
            objRemessa_Trailler_Arquivo.Controle_Lote = 9999;
            objRemessa_Trailler_Arquivo.Controle_Registro = "9";
            objRemessa_Trailler_Arquivo.Totais_Qtde_Lotes = 1;
            // Adds the two trailers to the batch count, giving the total number of lines. With 2
            // titles that is 10 + 2 = 12: two headers, eight segments and two trailers.
            objRemessa_Trailler_Arquivo.Totais_Qtde_Registros = objRemessa_Trailler_Lote.Qtde_Registros + 2;

            sbConteudo.Append(objRemessa_Trailler_Arquivo.ToString());

            return sbConteudo.ToString();
        }
    
        /// <summary>
        /// Parses a return file into objRetorno_Cnab. The character at zero-based position 7 picks
        /// the record type (0, 1, 3, 5, 9), so a line shorter than 8 characters throws. Only detail
        /// lines whose position 13 holds "T" are handled, and each one consumes the following line
        /// as its U segment. Header and trailer results overwrite earlier ones if a type repeats.
        /// </summary>
        public void Montar_Classe_Retorno(string sPath, clsRetorno_Cnab objRetorno_Cnab)
        {
            using (System.IO.StreamReader sr = new System.IO.StreamReader(sPath))
            {
                // This first instance is never added; each T segment replaces it with a fresh
                // object, so list entries never share a segment pair.
                clsSeguimentos objSeguimentos = new clsSeguimentos();

                // Sequence number shared by T and U parsing through ref: the first pair gets 1 and
                // 2, the next 3 and 4.
                int Sequencial = 1;
                // Peek returns -1 at end of stream, ending the loop after the last line.
                while (sr.Peek() >= 0)
                {
                    string linha = sr.ReadLine();

                    //Header do Arquivo
                    if (linha.Substring(7, 1) == "0")
                        objRetorno_Cnab.Header_Arquivo = _Montar_Header_Arquivo(linha);

                    //Header do Lote
                    if (linha.Substring(7, 1) == "1")
                        objRetorno_Cnab.Header_Lote = _Montar_Header_Lote(linha);

                    //Segmento T
                    if (linha.Substring(7, 1) == "3" && linha.Substring(13, 1) == "T")
                    {
                        objSeguimentos = new clsSeguimentos();
                        objSeguimentos.Registro_Detalhe_Seg_T = _Montar_Seguimento_T(linha, ref Sequencial);

                        //Segmento U
                        linha = sr.ReadLine();
                        objSeguimentos.Registro_Detalhe_Seg_U = _Montar_Seguimento_U(linha, ref Sequencial);

                        objRetorno_Cnab.Seguimentos.Add(objSeguimentos);
                    }

                    //Trailler do Lote
                    if (linha.Substring(7, 1) == "5")
                        objRetorno_Cnab.Trailler_Lote = _Montar_Trailler_Lote(linha);

                    //Trailler do Arquivo
                    if (linha.Substring(7, 1) == "9")
                        objRetorno_Cnab.Trailler_Arquivo = _Montar_Trailler_Arquivo(linha);
                }
            }
        }

        #endregion [ FUNÇÕES PUBLICAS ]

        #region [ FUNÇÕES PRIVADAS ]

        /// <summary>
        /// Reads only two things from the line: the company inscription number at position 18 (14
        /// characters) and the generation date at 143. Every other field gets a fixed value or the
        /// current time.
        /// </summary>
        private clsRetorno_Header_Arquivo _Montar_Header_Arquivo(string sLinha_Retorno)
        {
            clsRetorno_Header_Arquivo objRetorno_Header_Arquivo = new clsRetorno_Header_Arquivo();

            objRetorno_Header_Arquivo.Controle_Lote = 0;
            objRetorno_Header_Arquivo.Controle_Registro = "0";

            objRetorno_Header_Arquivo.Empresa_Inscricao_Tipo = clsTipos_Enum.eTipo_Inscricao_Empresa.CNPJ;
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
            // The date is laid out as DDMMAAAA at 143 to 150 and rebuilt as "DD/MM/AAAA" for
            // Convert.ToDateTime. That conversion follows the current culture, so it needs
            // day-first parsing. When the day and month read "0000", Arquivo_Data_Geracao keeps
            // its default.
            if (sLinha_Retorno.Substring(143, 4) != "0000")
            {
                objRetorno_Header_Arquivo.Arquivo_Data_Geracao = Convert.ToDateTime(sLinha_Retorno.Substring(143, 2) + "/" + sLinha_Retorno.Substring(145, 2) + "/" + sLinha_Retorno.Substring(147, 4));
            }
            objRetorno_Header_Arquivo.Arquivo_Hora_Geracao = DateTime.Now;
            objRetorno_Header_Arquivo.Arquivo_Sequencia = 1;
            objRetorno_Header_Arquivo.Arquivo_Layout = "087";
            objRetorno_Header_Arquivo.Arquivo_Desnsidade = 0;
            objRetorno_Header_Arquivo.Reservado_Banco = "";
            objRetorno_Header_Arquivo.Reservado_Empresa = "";

            return objRetorno_Header_Arquivo;
        }

        /// <summary>
        /// Ignores the line content entirely and returns a batch header filled with empty strings,
        /// fixed numbers and the current time.
        /// </summary>
        private clsRetorno_Header_Lote _Montar_Header_Lote(string sLinha_Retorno)
        {
            clsRetorno_Header_Lote objRetorno_Header_Lote = new clsRetorno_Header_Lote
            {
                Controle_Registro = "1",
                Empresa_Inscricao_Tipo = clsTipos_Enum.eTipo_Inscricao_Empresa.CNPJ,
                Empresa_Inscricao_Numero = "",
                Empresa_Convenio = "",
                Empresa_CC_Agencia_Codigo = "",
                Empresa_CC_Agencia_DV = "",
                Empresa_CC_Conta_Numero = "",
                Empresa_CC_Conta_DV = "",
                Empresa_CC_DV = "",
                Empresa_Nome = "",
                Informacao_1 = "",
                Informacao_2 = "",
                Controle_Cobrança_Num_Rem_Ret = 1,
                Controle_Cobranca_Data_Gravacao = DateTime.Now,
                Data_do_Credito = DateTime.Now
            };
            return objRetorno_Header_Lote;
        }

        /// <summary>
        /// Reads the movement code at 15 (2 digits), Nosso_Numero at 37 (20 characters), the wallet
        /// digit at 57, the document number at 58 (15) and the company's title identification at
        /// 105 (25). The due date is not read and stays MinValue.
        /// </summary>
        private clsRegistro_Detalhe_Seg_T _Montar_Seguimento_T(string sLinha_Retorno, ref int Sequencial)
        {
            clsRegistro_Detalhe_Seg_T objRegistro_Segmento_T = new clsRegistro_Detalhe_Seg_T(new clsServico() { Sequencia_Registro = Sequencial++, Segmento = "T", Cod_Mov_Retorno = (clsTipos_Enum.eCodigo_Movimento_Retorno)Convert.ToInt32(sLinha_Retorno.Substring(15, 2)) })
            {
                Controle_Registro = "3",

                CC_Agencia_Codigo = "",
                CC_Agencia_DV = "",
                CC_Conta_Numero = "",
                CC_Conta_DV = "",
                CC_DV = "",
                Nosso_Numero = sLinha_Retorno.Substring(37, 20),
                Carteira = Convert.ToInt32(sLinha_Retorno.Substring(57, 1)),
                Numero_Documento = sLinha_Retorno.Substring(58, 15),
                Vencimento = DateTime.MinValue,
                Valor_Titulo = Convert.ToDecimal(sLinha_Retorno.Substring(81, 13) + "," + sLinha_Retorno.Substring(94, 2)),

                Banco_Cobrador_Recebedor = 0,
                Agencia_Cobradora = 0,
                DV = 0,

                Identificacao_Titulo_Empresa = sLinha_Retorno.Substring(105, 25),
                Codigo_Moeda = default(clsTipos_Enum.eCodigo_Moeda),
                Dados_Pagador_Inscricao_Tipo = 0,
                Dados_Pagador_Inscricao_Numero = 0,
                Dados_Pagador_Nome = "",
                Numero_Contrato = 0,
                Valor_Tarifa_Custas = 0,
                Motivo_Ocorrencia = (clsTipos_Enum.eMovimento_Ocorrencia)0,

                CNAB = ""
            };

            return objRegistro_Segmento_T;
        }

        /// <summary>
        /// Eight amounts are parsed from 15-digit fields starting at 17 and stepping by 15, each
        /// split as 13 integer digits plus 2 decimals joined with a comma, so each depends on a
        /// comma decimal separator. Sequencial keeps counting from the paired T segment.
        /// </summary>
        private clsRegistro_Detalhe_Seg_U _Montar_Seguimento_U(string sLinha_Retorno, ref int Sequencial)
        {
            clsRegistro_Detalhe_Seg_U objRegistro_Segmento_U = new clsRegistro_Detalhe_Seg_U(new clsServico() { Sequencia_Registro = Sequencial++, Segmento = "U", Cod_Mov_Retorno = (clsTipos_Enum.eCodigo_Movimento_Retorno)Convert.ToInt32(sLinha_Retorno.Substring(15, 2)) })
            {
                Controle_Registro = "3",
                Dados_Titulo_Acrescimo = Convert.ToDecimal(sLinha_Retorno.Substring(17, 13) + "," + sLinha_Retorno.Substring(30, 2)),
                Dados_Titulo_Desconto = Convert.ToDecimal(sLinha_Retorno.Substring(32, 13) + "," + sLinha_Retorno.Substring(45, 2)),
                Dados_Titulo_Abatimento = Convert.ToDecimal(sLinha_Retorno.Substring(47, 13) + "," + sLinha_Retorno.Substring(60, 2)),
                Dados_Titulo_IOF = Convert.ToDecimal(sLinha_Retorno.Substring(62, 13) + "," + sLinha_Retorno.Substring(75, 2)),
                Dados_Titulo_Valor_Pago = Convert.ToDecimal(sLinha_Retorno.Substring(77, 13) + "," + sLinha_Retorno.Substring(90, 2)),
                Dados_Titulo_Valor_Liquido = Convert.ToDecimal(sLinha_Retorno.Substring(92, 13) + "," + sLinha_Retorno.Substring(105, 2)),
                Outras_Despesas = Convert.ToDecimal(sLinha_Retorno.Substring(107, 13) + "," + sLinha_Retorno.Substring(120, 2)),
                Outros_Creditos = Convert.ToDecimal(sLinha_Retorno.Substring(122, 13) + "," + sLinha_Retorno.Substring(135, 2))
            };

            // The occurrence date sits at 137 to 144 as DDMMAAAA, and only its year part at 141 is
            // checked for zeros. A parse failure here is not caught and propagates to the caller.
            if (sLinha_Retorno.Substring(141, 4) != "0000")
            {
                objRegistro_Segmento_U.Data_Ocorrencia = Convert.ToDateTime(sLinha_Retorno.Substring(137, 2) + "/" + sLinha_Retorno.Substring(139, 2) + "/" + sLinha_Retorno.Substring(141, 4));
            }

            // The credit date at 145 to 152 is guarded by its year at 149. A value that fails to
            // parse becomes DateTime.MinValue instead of stopping the read.
            if (sLinha_Retorno.Substring(149, 4) != "0000")
            {
                try
                {
                    objRegistro_Segmento_U.Data_Credito = Convert.ToDateTime(sLinha_Retorno.Substring(145, 2) + "/" + sLinha_Retorno.Substring(147, 2) + "/" + sLinha_Retorno.Substring(149, 4));
                }
                catch
                {
                    objRegistro_Segmento_U.Data_Credito = DateTime.MinValue;
                }
            }

            // Payer occurrence and correspondent bank fields are not read from the line and get
            // empty or zero values.
            objRegistro_Segmento_U.Ocorrencia_Pagador_Codigo = "";
            objRegistro_Segmento_U.Ocorrencia_Pagador_Data_Ocorrencia = "";
            objRegistro_Segmento_U.Ocorrencia_Pagador_Valor_Ocorrencia = 0;
            objRegistro_Segmento_U.Ocorrencia_Pagador_Complemento_Ocorrencia = "";
            objRegistro_Segmento_U.Codigo_Banco_Correspondente = 0;
            objRegistro_Segmento_U.Numero_Banco_Correspondente = 0;
            objRegistro_Segmento_U.CNAB = "";

            return objRegistro_Segmento_U;
        }

        /// <summary>
        /// Ignores the line and returns a batch trailer with zero counts and value.
        /// </summary>
        private clsRetorno_Trailler_Lote _Montar_Trailler_Lote(string sLinha_Retorno)
        {
            clsRetorno_Trailler_Lote objRetorno = new clsRetorno_Trailler_Lote
            {
                Controle_Registro = "5",
                Qtde_Registros = 0,
                Totalizacao_Cobranca_Simples_Qtd = 0,
                Totalizacao_Cobranca_Simples_Valor = 0
            };

            return objRetorno;
        }

        /// <summary>
        /// Ignores the line and returns a file trailer with fixed control values and a zero record
        /// count.
        /// </summary>
        private clsRetorno_Trailler_Arquivo _Montar_Trailler_Arquivo(string sLinha_Retorno)
        {
            clsRetorno_Trailler_Arquivo objRetorno = new clsRetorno_Trailler_Arquivo
            {
                Controle_Lote = 9999,
                Controle_Registro = "9",
                Totais_Qtde_Lotes = 1,
                Totais_Qtde_Registros = 0
            };
            return objRetorno;
        }

        #endregion [ FUNÇÕES PRIVADAS ]

        #region [ SOFISA FUNÇÕES ]

        /// <summary>
        /// Replaces hyphens, slashes, colons, dots and commas with spaces and trims the ends, so
        /// "A-B, C." becomes "A B  C" (inner runs of spaces are kept). Remittance calls it on the
        /// payer's name, street plus number, and district. A null argument throws on the first
        /// Replace.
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

        #endregion [ SOFISA FUNÇÕES ]
    }

}
