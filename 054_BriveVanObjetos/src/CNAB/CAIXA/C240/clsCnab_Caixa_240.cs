/*
 * Builds a CNAB 240 remittance text for one bank account and reads a CNAB 240 return file back
 * into objects. Montar_Arquivo_Remessa queries the beneficiary code and the next file sequence
 * from the database, then appends a file header, one batch header, four detail segments (P, Q, R,
 * S) per title, a batch trailer and a file trailer to one string. Montar_Classe_Retorno reads a
 * return file line by line, chooses a private _Montar_ builder from the record-type character, and
 * stores the results on the clsRetorno_Cnab passed in. Segment U is always read from the line
 * right after a segment T.
 */
using EVRANO;
using EVRANO.Funcoes;
using CALTARIX.Bancario.CNAB.CAIXA.C240;
using CALTARIX.Exceptions;
using CALTARIX.Std.Extensions;
using CALTARIXLib.Std.Extensions;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;

namespace BriveVan.Objetos.CNAB.CAIXA.C240
{
    /// <summary>
    /// Holds no fields, so its methods share no state between calls.
    /// </summary>
    public class clsCnab_Caixa_240
    {
        /// <summary>
        /// Returns the remittance content as a string and writes nothing to sCaminho_Arquivo. The
        /// first title supplies the bank account key, branch CNPJ and company name for the whole
        /// file, so all titles are expected to share them. An empty list throws at objTitulos[0]
        /// before any query runs. Running totals for the trailers are kept in doubles.
        /// </summary>
        public string Montar_Arquivo_Remessa(ConexaoSqlClient objConexao, string sCaminho_Arquivo, List<clsTitulo_Receber> objTitulos, clsConta_Bancaria objContaBancario)
        {
            // Counts every record appended before the batch trailer, including both headers.
            double iContadorSequenciaRegistro = 0;
            double iContadorSequenciaQuantidadeTD = 0;
            // Sum of Valor_Emissao over all titles, written as the batch trailer's total value.
            double iContadorSequenciaValorTD = 0;

            DataSet objDataSet = new DataSet();
            StringBuilder objQuery = new StringBuilder();

            string sNumeroConvenio;
            string sDigitoVerificadorConvenio;
            //pega o convenio da tabela Bank_Account_CNABParameters
            objDataSet = new DataSet();
            objQuery = new StringBuilder();
            // The account key is embedded with any single quote doubled, and the parameter name is
            // a fixed literal.
            objQuery.Append(string.Format("select bacp_valu  as Codigo_Beneficiario from Bank_Account_CNABParameters where bacp_bacc_Fkey='{0}' and bacp_cnpa_Fkey='{1}'", Convert.ToString(objTitulos[0].Tore_Boleto_Bacc_Fkey).Replace("'", "''"), "caixa_240_CodigoBeneficiario"));
            objDataSet = objConexao.Carregar_DataSet(objQuery.ToString());
            // Splits the stored beneficiary code at its last character: "1234567" gives number
            // "123456" and, on the next line, digit "7". With no matching row, Rows[0] throws; an
            // empty value throws on Substring with length -1.
            sNumeroConvenio = objDataSet.Tables[0].Rows[0]["Codigo_Beneficiario"].ToString().Substring(0, objDataSet.Tables[0].Rows[0]["Codigo_Beneficiario"].ToString().Length - 1);
            sDigitoVerificadorConvenio = objDataSet.Tables[0].Rows[0]["Codigo_Beneficiario"].ToString().Substring(objDataSet.Tables[0].Rows[0]["Codigo_Beneficiario"].ToString().Length - 1, 1);

            //descobre a sequencia do cnab
            objDataSet = new DataSet();
            objQuery = new StringBuilder();
            // ISNULL makes an account with no earlier cnab_file rows start at 1; otherwise the
            // result is the highest stored sequence plus one.
            objQuery.Append(string.Format("select (isnull(Max(cnfi_sequ),0) + 1) as cnfi_sequ  from cnab_file where cnfi_Bacc_Fkey = '{0}'", Convert.ToString(objTitulos[0].Tore_Boleto_Bacc_Fkey).Replace("'", "''")));
            objDataSet = objConexao.Carregar_DataSet(objQuery.ToString());
            // This query only reads the number and inserts no row here.
            int iSequenciaArquivo = Convert.ToInt32(objDataSet.Tables[0].Rows[0]["cnfi_sequ"]);

            //Adicionando o header do arquivo
            StringBuilder objStringArquivoRemessa = new StringBuilder();


            // Replaced with a fresh instance for every segment in the loop; this first instance is
            // not used by the records below.
            clsServico objClsServico = new clsServico();


            //monta header do arquivo
            clsRemessa_Header_Arquivo objRemessa_Header_Arquivo = new clsRemessa_Header_Arquivo();

            objRemessa_Header_Arquivo.Controle_Lote = 0;
            objRemessa_Header_Arquivo.Controle_Registro = "0";
            objRemessa_Header_Arquivo.Empresa_Inscricao_Tipo = clsTipos_Enum.eTipo_Inscricao_Empresa.CNPJ_Empresa;
            // The CNPJ, like the company name, comes from the first title's Filial.
            objRemessa_Header_Arquivo.Empresa_Inscricao_Numero = objTitulos[0].Filial.CNPJ;//13
            objRemessa_Header_Arquivo.Empresa_Convenio = "00000000000000000000"; //20
            // Agency code is every character but the last, keeping digits only: "1234-5" becomes
            // "1234-" and then "1234".
            objRemessa_Header_Arquivo.Empresa_CC_Agencia_Codigo = objContaBancario.Agencia.Substring(0, objContaBancario.Agencia.Length - 1).CALTARIX_Pegar_Numeros(); ;
            // The last character of the agency string becomes its check digit, "5" for "1234-5".
            objRemessa_Header_Arquivo.Empresa_CC_Agencia_DV = objContaBancario.Agencia.Substring(objContaBancario.Agencia.Length - 1, 1);
            objRemessa_Header_Arquivo.Empresa_Codigo_Beneficiario = sNumeroConvenio;
            objRemessa_Header_Arquivo.Empresa_Codigo_Beneficiario_Digito = sDigitoVerificadorConvenio;
            objRemessa_Header_Arquivo.Empresa_Uso_Exclusivo = "0";
            objRemessa_Header_Arquivo.Empresa_Nome = objTitulos[0].Filial.Razao_Social;//30
            objRemessa_Header_Arquivo.Banco_Nome = "CAIXA ECONOMICA FEDERAL";//30
            objRemessa_Header_Arquivo.Arquivo_Codigo = 1;
            // Date and time are read separately from DateTime.Now, so a run crossing midnight
            // could see them disagree.
            objRemessa_Header_Arquivo.Arquivo_Data_Geracao = DateTime.Now;
            objRemessa_Header_Arquivo.Arquivo_Hora_Geracao = DateTime.Now;
            // Written to the file header and copied into the batch header's remittance number
            // below.
            objRemessa_Header_Arquivo.Arquivo_Sequencia = iSequenciaArquivo;
            objRemessa_Header_Arquivo.Arquivo_Layout = "107";
            objRemessa_Header_Arquivo.Arquivo_Desnsidade = 0;
            objRemessa_Header_Arquivo.Reservado_Banco = "";
            objRemessa_Header_Arquivo.Reservado_Empresa = "REMESSA-PRODUCAO";

            // The file header is counted, so after both headers the record counter holds 2.
            iContadorSequenciaRegistro = iContadorSequenciaRegistro + 1;
            objStringArquivoRemessa.AppendLine(objRemessa_Header_Arquivo.ToString());


            //monta header de lote
            clsRemessa_Header_Lote objRemessa_Header_Lote = new clsRemessa_Header_Lote();

            objRemessa_Header_Lote.Controle_Registro = "1";
            // The file holds exactly one batch, numbered 1; each detail segment and the batch
            // trailer repeat this number.
            objRemessa_Header_Lote.Controle_Lote = 1;
            objRemessa_Header_Lote.Empresa_Inscricao_Tipo = clsTipos_Enum.eTipo_Inscricao_Empresa.CNPJ_Empresa;
            objRemessa_Header_Lote.Empresa_Inscricao_Numero = objTitulos[0].Filial.CNPJ;
            objRemessa_Header_Lote.Empresa_Codigo_Beneficiario = sNumeroConvenio;
            objRemessa_Header_Lote.Empresa_Codigo_Beneficiario_Digito = sDigitoVerificadorConvenio;
            objRemessa_Header_Lote.Empresa_Uso_Exclusivo_01 = "0";
            objRemessa_Header_Lote.Empresa_CC_Agencia_Codigo = objRemessa_Header_Arquivo.Empresa_CC_Agencia_Codigo;
            objRemessa_Header_Lote.Empresa_CC_Agencia_DV = objRemessa_Header_Arquivo.Empresa_CC_Agencia_DV;
            objRemessa_Header_Lote.Empresa_Boleto_Pers = "0";
            objRemessa_Header_Lote.Empresa_Uso_Exclusivo_02 = "0";
            objRemessa_Header_Lote.Empresa_CC_DV = "0";
            objRemessa_Header_Lote.Empresa_Nome = objTitulos[0].Filial.Razao_Social;
            objRemessa_Header_Lote.Informacao_1 = "";
            objRemessa_Header_Lote.Informacao_2 = "";
            // Takes the same sequence number as the file header.
            objRemessa_Header_Lote.Controle_Cobrança_Num_Rem_Ret = objRemessa_Header_Arquivo.Arquivo_Sequencia;
            objRemessa_Header_Lote.Controle_Cobranca_Data_Gravacao = DateTime.Now;
            objRemessa_Header_Lote.Data_do_Credito = DateTime.Now;

            iContadorSequenciaRegistro = iContadorSequenciaRegistro + 1;
            objStringArquivoRemessa.AppendLine(objRemessa_Header_Lote.ToString());




            //monta detalhe
            int iCountDetalhe = 1;

            // Each title produces four consecutive detail lines in the fixed order P, Q, R, S.
            // iCountDetalhe keeps counting across titles, so the first title's segments get 1 to 4
            // and the second title's get 5 to 8.
            foreach (clsTitulo_Receber objTitulo in objTitulos)
            {

                objClsServico = new clsServico();
                // Post-increment: the segment takes the current value and the next segment gets
                // one more.
                objClsServico.Sequencia_Registro = iCountDetalhe++;
                objClsServico.Segmento = "P";
                objClsServico.Cod_Mov_Remessa = clsTipos_Enum.eCodigo_Movimento_Remessa.Entrada_de_Titulos;


                clsRegistro_Detalhe_Seg_P objRegistroDetalheSegP = new clsRegistro_Detalhe_Seg_P(objClsServico);

                objRegistroDetalheSegP.Controle_Lote = 1;
                objRegistroDetalheSegP.Controle_Registro = "3";
                objRegistroDetalheSegP.CC_Agencia_Codigo = objRemessa_Header_Arquivo.Empresa_CC_Agencia_Codigo;
                objRegistroDetalheSegP.CC_Agencia_DV = objRemessa_Header_Arquivo.Empresa_CC_Agencia_DV;
                // The account-number fields of segment P carry the beneficiary code and its digit,
                // not an account number.
                objRegistroDetalheSegP.CC_Conta_Numero = objRemessa_Header_Arquivo.Empresa_Codigo_Beneficiario;
                objRegistroDetalheSegP.CC_Conta_Numero_Digito = objRemessa_Header_Arquivo.Empresa_Codigo_Beneficiario_Digito;
                string sNossoNumero = "014";
                // Prefixes "014" to the digits of the title's Nosso_Numero after Preencher_Zeros
                // with width 15; any non-digit characters are removed first.
                objRegistroDetalheSegP.Nosso_Numero = sNossoNumero + Texto.Preencher_Zeros(Texto.Pegar_Numeros(objTitulo.Nosso_Numero), 15);//19
                objRegistroDetalheSegP.Caracteristica_Cobranca_Carteira = "1";
                objRegistroDetalheSegP.Caracteristica_Cobranca_Cadastramento = "1";
                objRegistroDetalheSegP.Caracteristica_Cobranca_Documento = "2";
                objRegistroDetalheSegP.Caracteristica_Cobranca_Emissao_Boleto = clsTipos_Enum.eIdentificacao_Emissao_Boleto.Cliente_Emite;
                objRegistroDetalheSegP.Caracteristica_Cobranca_Distrib_Boleto = 0;
                objRegistroDetalheSegP.Num_Documento = objTitulo.Documento; //13
                objRegistroDetalheSegP.Data_Vencimento = objTitulo.Vencimento_Atual;
                // The segment keeps this value, and it is later added into the batch trailer
                // total.
                objRegistroDetalheSegP.Valor_Titulo = objTitulo.Valor_Emissao;
                objRegistroDetalheSegP.Agencia_Cobradora = "00000";
                objRegistroDetalheSegP.Agencia_DV = "0";
                objRegistroDetalheSegP.Especie_Titulo = clsTipos_Enum.eEspecie_Titulo.Duplicata_Mercantil;
                objRegistroDetalheSegP.Aceite = clsTipos_Enum.eIdentificacao_Titulo.Símbolo_A;
                objRegistroDetalheSegP.Data_Emissao_Titulo = objTitulo.Data_Emissao;

                // Both branches charge the same daily interest of 0.16% of the slip value. For a
                // value of 1000.00 that is 1000 * 0.16 / 100 = 1.60 per day. Only the start date
                // differs: with the "FENBEVO" database it is the day after the original due date,
                // otherwise the current due date.
                if (objConexao.Pegar_Nome_Banco_Dados_Servidor().ToUpper() == "FENBEVO")
                {
                    objRegistroDetalheSegP.Juros_Mora_Codigo = clsTipos_Enum.eCodigo_Juros_Mora.Porcentagem;
                    objRegistroDetalheSegP.Juros_Data_Mora = objTitulo.Vencimento_Original.AddDays(1);
                    objRegistroDetalheSegP.Juros_Mora = (0.16 * objRegistroDetalheSegP.Valor_Titulo) / 100;
                }
                else
                {
                    objRegistroDetalheSegP.Juros_Mora_Codigo = clsTipos_Enum.eCodigo_Juros_Mora.Porcentagem;
                    objRegistroDetalheSegP.Juros_Data_Mora = objTitulo.Vencimento_Atual;
                    objRegistroDetalheSegP.Juros_Mora = (0.16 * objRegistroDetalheSegP.Valor_Titulo) / 100;
                }
                objRegistroDetalheSegP.Desconto_Codigo = clsTipos_Enum.eCodigo_Desconto.Isento;
                objRegistroDetalheSegP.Desconto_Data = DateTime.MinValue;
                objRegistroDetalheSegP.Desconto_Desconto = 0;
                objRegistroDetalheSegP.Varlor_IOF = 0;
                objRegistroDetalheSegP.Valor_Abatimento = 0;
                // The title's ID goes into the beneficiary's free-use field of the record.
                objRegistroDetalheSegP.Uso_Empresa_Beneficiario = objTitulo.ID;

                // Protest depends on the database: "FENBEVO" protests 10 calendar days after the
                // due date, and every other database does not protest. The printed text in segment
                // S is chosen by the same test.
                if (objConexao.Pegar_Nome_Banco_Dados_Servidor().ToUpper() == "FENBEVO")
                {
                    objRegistroDetalheSegP.Codigo_Protesto = clsTipos_Enum.eCodigo_Protesto.Sim;
                    objRegistroDetalheSegP.Prazo_Protesto = clsTipos_Enum.ePrazo_Protesto.Dias_Corridos_Apos_Vencimento_10d;
                }
                else
                {
                    objRegistroDetalheSegP.Codigo_Protesto = clsTipos_Enum.eCodigo_Protesto.Não_Protestar;
                    objRegistroDetalheSegP.Prazo_Protesto = clsTipos_Enum.ePrazo_Protesto.Sem_Protesto;
                }

                // The return code and 30-day term are fixed for every title, whatever the
                // database.
                objRegistroDetalheSegP.Codigo_Baixa_Devolucao = "01";
                objRegistroDetalheSegP.Prazo_Baixa_Devolucao = "030";
                objRegistroDetalheSegP.Codigo_Moeda = clsTipos_Enum.eCodigo_Moeda.Real;
                objRegistroDetalheSegP.Numero_Contrato = "0000000000";



                // Counted once per segment, so each title adds 4 to the record counter.
                iContadorSequenciaRegistro = iContadorSequenciaRegistro + 1;
                objStringArquivoRemessa.AppendLine(objRegistroDetalheSegP.ToString());



                //SERVIÇO)
                objClsServico = new clsServico();
                // Continues the same sequence after segment P, so segment Q of the first title is
                // number 2.
                objClsServico.Sequencia_Registro = iCountDetalhe++;
                objClsServico.Segmento = "Q";
                objClsServico.Cod_Mov_Remessa = clsTipos_Enum.eCodigo_Movimento_Remessa.Entrada_de_Titulos;

                //SEGUIMENTP Q (
                clsRegistro_Detalhe_Seg_Q objRegistroDetalheSegQ = new clsRegistro_Detalhe_Seg_Q(objClsServico);

                objRegistroDetalheSegQ.Controle_Registro = "3";
                objRegistroDetalheSegQ.Controle_Lote = 1;

                // Legal persons are identified by CNPJ; any other Tipo_Pessoa value falls back to
                // CPF.
                if (objTitulo.Cliente.Tipo_Pessoa == clsCliente.eTipo_Pessoa.Pessoa_Juridica)
                {
                    objRegistroDetalheSegQ.Pagador_Tipo_Inscricao = clsTipos_Enum.eTipo_Inscricao_Empresa.CNPJ_Empresa;
                    objRegistroDetalheSegQ.Pagador_Numero_Inscricao = objTitulo.Cliente.CNPJ;//15
                }
                else
                {
                    objRegistroDetalheSegQ.Pagador_Tipo_Inscricao = clsTipos_Enum.eTipo_Inscricao_Empresa.CPF_Empresa;
                    objRegistroDetalheSegQ.Pagador_Numero_Inscricao = objTitulo.Cliente.CPF;//15

                }

                objRegistroDetalheSegQ.Pagador_Nome = objTitulo.Cliente.Razao_Social;//41
                objRegistroDetalheSegQ.Pagador_Endereco = objTitulo.Cliente.Endereco_Cobranca.Endereco_Completo;//
                objRegistroDetalheSegQ.Pagador_Bairro = objTitulo.Cliente.Endereco_Cobranca.Bairro;

                // A CEP of "12345678" gives prefix "12345" and suffix "678". A shorter or null CEP
                // throws inside the try, and the catch writes zeros to both fields.
                try
                {
                    objRegistroDetalheSegQ.Pagador_CEP = objTitulo.Cliente.Endereco_Cobranca.CEP.Substring(0, 5);//20
                    objRegistroDetalheSegQ.Pagador_Sufixo_CEP = objTitulo.Cliente.Endereco_Cobranca.CEP.Substring(5, 3);//5

                }
                catch (Exception)
                {
                    objRegistroDetalheSegQ.Pagador_CEP = "00000";//20
                    objRegistroDetalheSegQ.Pagador_Sufixo_CEP = "000";//5
                }


                objRegistroDetalheSegQ.Pagador_Cidade = objTitulo.Cliente.Endereco_Cobranca.Cidade.Nome;
                objRegistroDetalheSegQ.Pagador_UF = objTitulo.Cliente.Endereco_Cobranca.Cidade.UF.Sigla;
                // No guarantor is reported, so its number and name are left empty.
                objRegistroDetalheSegQ.Sacador_Avalista_Tipo_Inscricao = clsTipos_Enum.eTipo_Inscricao_Empresa.Sem_Inscrição;
                objRegistroDetalheSegQ.Sacador_Avalista_Numero_Inscricao = "";//15
                objRegistroDetalheSegQ.Sacador_Avalista_Nome = "";//41
                objRegistroDetalheSegQ.Codigo_Banco_Correspondente_Compensacao = "000";
                objRegistroDetalheSegQ.Nosso_Numero_Banco_Correspondente = "";//20


                iContadorSequenciaRegistro = iContadorSequenciaRegistro + 1;
                objStringArquivoRemessa.AppendLine(objRegistroDetalheSegQ.ToString());


                //SERVIÇO R
                objClsServico = new clsServico();
                // Segment R takes the third number of this title's group.
                objClsServico.Sequencia_Registro = iCountDetalhe++;
                objClsServico.Segmento = "R";
                objClsServico.Cod_Mov_Remessa = clsTipos_Enum.eCodigo_Movimento_Remessa.Entrada_de_Titulos;

                //SEGUIMENTO DETALHE R
                clsRegistro_Detalhe_Seg_R objRegistroDetalheSegR = new clsRegistro_Detalhe_Seg_R(objClsServico);
                objRegistroDetalheSegR.Controle_Registro = "3";
                objRegistroDetalheSegR.Controle_Lote = 1;
                // The second and third discounts are turned off with empty dates, matching the
                // exempt first discount in segment P.
                objRegistroDetalheSegR.Desconto2_Codigo =  clsTipos_Enum.eCodigo_Desconto.Isento;
                objRegistroDetalheSegR.Desconto2_Data = DateTime.MinValue;
                objRegistroDetalheSegR.Desconto2_Valor = 0;
                objRegistroDetalheSegR.Desconto3_Codigo = clsTipos_Enum.eCodigo_Desconto.Isento;
                objRegistroDetalheSegR.Desconto3_Data = DateTime.MinValue;
                objRegistroDetalheSegR.Desconto3_Valor = 0;

                //Interindo multa de 2% apos vencimento
                if (objConexao.Pegar_Nome_Banco_Dados_Servidor().ToUpper() == "FENBEVO")
                {
                    // Both branches set the same fine: a percentage of 2 with no explicit start
                    // date.
                    objRegistroDetalheSegR.Multa_Codigo = clsTipos_Enum.eCodigo_Multa.Percentual;
                    objRegistroDetalheSegR.Multa_Data = DateTime.MinValue;
                    objRegistroDetalheSegR.Multa_Valor = 2;
                }
                else
                {
                    objRegistroDetalheSegR.Multa_Codigo = clsTipos_Enum.eCodigo_Multa.Percentual;
                    objRegistroDetalheSegR.Multa_Data = DateTime.MinValue;
                    objRegistroDetalheSegR.Multa_Valor = 2;
                }



                objRegistroDetalheSegR.Informação_Pagador = "";
                objRegistroDetalheSegR.Informacao_3 = "";
                objRegistroDetalheSegR.Informacao_4 = "";
                objRegistroDetalheSegR.Codigo_Correncia_Pagador = "00000000";
                objRegistroDetalheSegR.Dados_Debito_Banco = "";
                objRegistroDetalheSegR.Dados_Debito_Agencia = "000";
                objRegistroDetalheSegR.Dados_Debito_Agencia_DV = "";
                objRegistroDetalheSegR.Dados_Debito_Conta_Corrente = "000000000000";
                objRegistroDetalheSegR.Dados_Debito_Conta_Corrente_DV = "";
                objRegistroDetalheSegR.Dados_Debito_DV = "";
                objRegistroDetalheSegR.Aviso_Debito_Automatico = "0";

                iContadorSequenciaRegistro = iContadorSequenciaRegistro + 1;
                objStringArquivoRemessa.AppendLine(objRegistroDetalheSegR.ToString());



                //SERVIÇO S
                objClsServico = new clsServico();
                // Segment S takes the fourth and last number of this title's group.
                objClsServico.Sequencia_Registro = iCountDetalhe++;
                objClsServico.Segmento = "S";
                objClsServico.Cod_Mov_Remessa = clsTipos_Enum.eCodigo_Movimento_Remessa.Entrada_de_Titulos;

                clsRegistro_Detalhe_Seg_S objRegistroDetalheSegS = new clsRegistro_Detalhe_Seg_S(objClsServico);


                //SEGUIMENTO DETALHE S
                objRegistroDetalheSegS.Controle_Registro = "3";
                objRegistroDetalheSegS.Controle_Lote = 1;
                objRegistroDetalheSegS.Tipo_Impressao = clsTipos_Enum.eIdentificacao_Impressao.Tipo_1;
                objRegistroDetalheSegS.Numero_Linha_Impressa = "";
                objRegistroDetalheSegS.Mensagem = "";
                objRegistroDetalheSegS.Tipo_Fonte = "";
                objRegistroDetalheSegS.Tipo_Impressao_Corpo = "";

                if (objConexao.Pegar_Nome_Banco_Dados_Servidor().ToUpper() == "FENBEVO")
                {
                    objRegistroDetalheSegS.Informacao_5 = "Não conceder desconto.";
                    objRegistroDetalheSegS.Informacao_6 = "Após Venc. mora de 0,16 % ao dia.";
                    objRegistroDetalheSegS.Informacao_7 = "Protesto no 10º dia Corridos após vencimento.";
                }
                else
                {
                    objRegistroDetalheSegS.Informacao_5 = "Não conceder desconto.";
                    objRegistroDetalheSegS.Informacao_6 = "Após Venc. mora de 0,16 % ao dia.";
                    objRegistroDetalheSegS.Informacao_7 = "Protesto no 3 dia após vencimento.";
                }

                objRegistroDetalheSegS.Informacao_8 = "";
                objRegistroDetalheSegS.Informacao_9 = "";


                iContadorSequenciaRegistro = iContadorSequenciaRegistro + 1;
                objStringArquivoRemessa.AppendLine(objRegistroDetalheSegS.ToString());

                // Titles are counted only once here, after all four segments, not once per
                // segment.
                iContadorSequenciaQuantidadeTD = iContadorSequenciaQuantidadeTD + 1;
                // Adds segment P's title value, e.g. titles of 100.00 and 250.50 give 350.50.
                iContadorSequenciaValorTD = iContadorSequenciaValorTD + objRegistroDetalheSegP.Valor_Titulo;

            }//FIM DO LAÇO DE DETALHE



            //AQUI FINALIZA O TRAILLER DE LOTE

            clsRemessa_Trailler_Lote objTrailler_lote = new clsRemessa_Trailler_Lote();

            objTrailler_lote.Controle_Registro = "5";
            objTrailler_lote.Controle_Lote = 1;

            // With two titles the counter is 2 for the headers plus 4 times 2 segments, so 10; the
            // batch trailer itself is not counted.
            objTrailler_lote.Qtde_Registros = iContadorSequenciaRegistro;


            // These totals describe simple collection only: the title count and the summed value.
            objTrailler_lote.Totalizacao_Cobranca_Simples_Qtd = iContadorSequenciaQuantidadeTD;
            objTrailler_lote.Totalizacao_Cobranca_Simples_Valor = iContadorSequenciaValorTD;


            objStringArquivoRemessa.AppendLine(objTrailler_lote.ToString());



            //termina de fichar o TRAILLER DE ARQUIVO
            clsRemessa_Trailler_Arquivo objTrailler_Arquivo = new clsRemessa_Trailler_Arquivo();


            // 9999 is the batch number the layout uses for the file trailer.
            objTrailler_Arquivo.Controle_Lote = 9999;
            objTrailler_Arquivo.Controle_Registro = "9";
            objTrailler_Arquivo.Totais_Qtde_Lotes = 1;
            objTrailler_Arquivo.Totais_Qtde_Registros = objTrailler_lote.Qtde_Registros + 2; //+2 tão aqui o header arquivo e header lote
            // Append rather than AppendLine, so the text ends without a line break after the file
            // trailer, unlike the lines before it.
            objStringArquivoRemessa.Append(objTrailler_Arquivo.ToString());

            return objStringArquivoRemessa.ToString();
        }
        /// <summary>
        /// Fills objRetorno_Cnab in place and returns nothing. The two headers and two trailers are
        /// overwritten if the file repeats them, while T/U pairs are added to Seguimentos in file
        /// order. The counter i numbers the parsed segments, so each pair takes two values.
        /// </summary>
        public void Montar_Classe_Retorno(string sPath, clsRetorno_Cnab objRetorno_Cnab)
        {
            // The using block closes the reader even when a parse throws.
            using (StreamReader str = new StreamReader(sPath))
            {
                clsSeguimentos objSeguimentos = new clsSeguimentos();
                int i = 1;
                // Peek returns -1 at end of stream, which ends the loop.
                while (str.Peek() >= 0)
                {
                    string sLinha = str.ReadLine();

                    // The eighth character (index 7) is the record type. A line shorter than 8
                    // characters makes Substring throw and aborts the read.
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
                        // Index 13 is the segment letter. Type-3 lines that are not T, including a
                        // U reached on its own, are skipped.
                        if (sLinha.Substring(13, 1) == "T")
                        {
                            objSeguimentos = new clsSeguimentos();
                            objSeguimentos.Registro_Detalhe_Seg_T = _Montar_Seguimento_T(sLinha, ref i);                            
                            // The next line is consumed as segment U without checking its letter,
                            // so T and U must come in adjacent pairs.
                            sLinha = str.ReadLine();
                            objSeguimentos.Registro_Detalhe_Seg_U = _Montar_Seguimento_U(sLinha, ref i);
                            objRetorno_Cnab.Seguimentos.Add(objSeguimentos);
                        }
                    }

                    // The checks are separate ifs, not else-if. After a T/U pair sLinha holds the
                    // U line, whose type is 3, so the checks below do not match it.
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
        /// Reads only the inscription number and generation date from the line; every other field
        /// is a constant, and the hour is the current time.
        /// </summary>
        private clsRetorno_Header_Arquivo _Montar_Header_Arquivo(string sLinha_Retorno)
        {
            clsServico objClsServico = new clsServico();

            clsRetorno_Header_Arquivo ObjRetorno_Header_Arquivo = new clsRetorno_Header_Arquivo();

            ObjRetorno_Header_Arquivo.Controle_Lote = 0;
            ObjRetorno_Header_Arquivo.Controle_Registro = "0";
            ObjRetorno_Header_Arquivo.Empresa_Inscricao_Tipo = clsTipos_Enum.eTipo_Inscricao_Empresa.CNPJ_Empresa;
            // Takes 14 characters from index 18 as the company's inscription number.
            ObjRetorno_Header_Arquivo.Empresa_Inscricao_Numero = sLinha_Retorno.Substring(18, 14);
            ObjRetorno_Header_Arquivo.Empresa_Convenio = "";
            ObjRetorno_Header_Arquivo.Empresa_CC_Agencia_Codigo = "";
            ObjRetorno_Header_Arquivo.Empresa_CC_Agencia_DV = "";
            ObjRetorno_Header_Arquivo.Empresa_CC_Conta_Numero = "";
            ObjRetorno_Header_Arquivo.Empresa_CC_Conta_DV = "";
            ObjRetorno_Header_Arquivo.Empresa_CC_DV = "0";
            ObjRetorno_Header_Arquivo.Empresa_Nome = "";
            ObjRetorno_Header_Arquivo.Banco_Nome = "";
            ObjRetorno_Header_Arquivo.Arquivo_Codigo = 1;
            // The date is eight characters ddMMyyyy from index 143. It is parsed only when the
            // day-and-month part is not "0000", and otherwise keeps the object's default.
            // Convert.ToDateTime applies the current culture, so "15/03/2024"-style text needs a
            // day-first culture.
            if (sLinha_Retorno.Substring(143, 4) != "0000")
                ObjRetorno_Header_Arquivo.Arquivo_Data_Geracao = Convert.ToDateTime(sLinha_Retorno.Substring(143, 2) + "/" + sLinha_Retorno.Substring(145, 2) + "/" + sLinha_Retorno.Substring(147, 4));
            // Not read from the line; the current time is stored.
            ObjRetorno_Header_Arquivo.Arquivo_Hora_Geracao = DateTime.Now;
            ObjRetorno_Header_Arquivo.Arquivo_Sequencia = 1;
            ObjRetorno_Header_Arquivo.Arquivo_Layout = "087";
            ObjRetorno_Header_Arquivo.Arquivo_Desnsidade = 0;
            ObjRetorno_Header_Arquivo.Reservado_Banco = "";
            ObjRetorno_Header_Arquivo.Reservado_Empresa = "";

            return ObjRetorno_Header_Arquivo;
        }

        /// <summary>
        /// Ignores the line's content and returns fixed values, with the current time in both date
        /// fields.
        /// </summary>
        private clsRetorno_Header_Lote _Montar_Header_Lote(string sLinha_Retorno)
        {
            clsRetorno_Header_Lote ObjRetorno_Header_Lote = new clsRetorno_Header_Lote();

            ObjRetorno_Header_Lote.Controle_Registro = "1";
            ObjRetorno_Header_Lote.Empresa_Inscricao_Tipo = clsTipos_Enum.eTipo_Inscricao_Empresa.CNPJ_Empresa;
            ObjRetorno_Header_Lote.Empresa_Inscricao_Numero = "";
            ObjRetorno_Header_Lote.Empresa_Convenio = "";
            ObjRetorno_Header_Lote.Empresa_CC_Agencia_Codigo = "";
            ObjRetorno_Header_Lote.Empresa_CC_Agencia_DV = "";
            ObjRetorno_Header_Lote.Empresa_CC_Conta_Numero = "";
            ObjRetorno_Header_Lote.Empresa_CC_Conta_DV = "";
            ObjRetorno_Header_Lote.Empresa_CC_DV = "";
            ObjRetorno_Header_Lote.Empresa_Nome = "";
            ObjRetorno_Header_Lote.Informacao_1 = "";
            ObjRetorno_Header_Lote.Informacao_2 = "";
            ObjRetorno_Header_Lote.Controle_Cobrança_Num_Rem_Ret = 1;
            ObjRetorno_Header_Lote.Controle_Cobranca_Data_Gravacao = DateTime.Now;
            ObjRetorno_Header_Lote.Data_do_Credito = DateTime.Now;

            return ObjRetorno_Header_Lote;
        }

        /// <summary>
        /// Sequencial is passed by ref, so the caller's counter moves on by one for segment U to
        /// use.
        /// </summary>
        private clsRegistro_Detalhe_Seg_T _Montar_Seguimento_T(string sLinha_Retorno, ref int Sequencial)
        {
            clsServico objClsServico = new clsServico();
            objClsServico.Sequencia_Registro = Sequencial++;
            objClsServico.Segmento = "T";
            // Two digits at index 15 are cast to the movement-return enum; a non-numeric value
            // throws FormatException.
            objClsServico.Cod_Mov_Retorno = (clsTipos_Enum.eCodigo_Movimento_Retorno)Convert.ToInt32(sLinha_Retorno.Substring(15, 2));

            clsRegistro_Detalhe_Seg_T ObjRegistro_Detalhe_Seg_T = new clsRegistro_Detalhe_Seg_T(objClsServico);

            ObjRegistro_Detalhe_Seg_T.Controle_Registro = "3";
            ObjRegistro_Detalhe_Seg_T.CC_Agencia_Codigo = "";
            ObjRegistro_Detalhe_Seg_T.CC_Agencia_DV = "";
            ObjRegistro_Detalhe_Seg_T.CC_Conta_Numero = "";
            ObjRegistro_Detalhe_Seg_T.CC_Conta_DV = "";
            ObjRegistro_Detalhe_Seg_T.CC_DV = "";
            // Nosso_Numero is 20 characters from index 37, and the document number 15 characters
            // from index 58, both kept with any padding.
            ObjRegistro_Detalhe_Seg_T.Nosso_Numero = sLinha_Retorno.Substring(37, 20);
            ObjRegistro_Detalhe_Seg_T.Numero_Documento = sLinha_Retorno.Substring(58, 15);
            ObjRegistro_Detalhe_Seg_T.Vencimento = DateTime.MinValue;
            // Thirteen integer digits and two decimals are joined with a comma: "0000000012345"
            // and "67" become "0000000012345,67", read as 12345.67 only where the current culture
            // uses a comma decimal separator.
            ObjRegistro_Detalhe_Seg_T.Valor_Titulo = Convert.ToDouble(sLinha_Retorno.Substring(81, 13) + "," + sLinha_Retorno.Substring(94, 2));
            ObjRegistro_Detalhe_Seg_T.Banco_Cobrador_Recebedor = 0;
            ObjRegistro_Detalhe_Seg_T.Agencia_Cobradora = 0;
            ObjRegistro_Detalhe_Seg_T.DV = 0;
            // Twenty-five characters from index 105 hold the company's own identifier for the
            // title.
            ObjRegistro_Detalhe_Seg_T.Identificacao_Titulo_Empresa = sLinha_Retorno.Substring(105, 25);
            ObjRegistro_Detalhe_Seg_T.Codigo_Moeda = 0;
            ObjRegistro_Detalhe_Seg_T.Dados_Pagador_Inscricao_Tipo = 0;
            ObjRegistro_Detalhe_Seg_T.Dados_Pagador_Inscricao_Numero = 0;
            ObjRegistro_Detalhe_Seg_T.Dados_Pagador_Nome = "";
            ObjRegistro_Detalhe_Seg_T.Numero_Contrato = 0;
            ObjRegistro_Detalhe_Seg_T.Valor_Tarifa_Custas = 0;
            ObjRegistro_Detalhe_Seg_T.Motivo_Ocorrencia = 0;
            ObjRegistro_Detalhe_Seg_T.CNAB = "";

            return ObjRegistro_Detalhe_Seg_T;
        }

        /// <summary>
        /// Builds the U segment that goes with the preceding T; each amount is read as 13 digits
        /// plus 2 decimals, joined with a comma.
        /// </summary>
        private clsRegistro_Detalhe_Seg_U _Montar_Seguimento_U(string sLinha_Retorno, ref int Sequencial)
        {
            clsServico objClsServico = new clsServico();
            objClsServico.Sequencia_Registro = Sequencial++;
            objClsServico.Segmento = "U";
            objClsServico.Cod_Mov_Retorno = (clsTipos_Enum.eCodigo_Movimento_Retorno)Convert.ToInt32(sLinha_Retorno.Substring(15, 2));

            clsRegistro_Detalhe_Seg_U ObjRegistro_Detalhe_Seg_U = new clsRegistro_Detalhe_Seg_U(objClsServico);

            ObjRegistro_Detalhe_Seg_U.Controle_Registro = "3";
            // Amounts come in consecutive 15-character blocks from index 17 up to index 136:
            // surcharge, discount, rebate, IOF, paid, net, other expenses and other credits.
            ObjRegistro_Detalhe_Seg_U.Dados_Titulo_Acrescimo = Convert.ToDouble(sLinha_Retorno.Substring(17, 13) + "," + sLinha_Retorno.Substring(30, 2));
            ObjRegistro_Detalhe_Seg_U.Dados_Titulo_Desconto = Convert.ToDouble(sLinha_Retorno.Substring(32, 13) + "," + sLinha_Retorno.Substring(45, 2));
            ObjRegistro_Detalhe_Seg_U.Dados_Titulo_Abatimento = Convert.ToDouble(sLinha_Retorno.Substring(47, 13) + "," + sLinha_Retorno.Substring(60, 2));
            ObjRegistro_Detalhe_Seg_U.Dados_Titulo_IOF = Convert.ToDouble(sLinha_Retorno.Substring(62, 13) + "," + sLinha_Retorno.Substring(75, 2));
            ObjRegistro_Detalhe_Seg_U.Dados_Titulo_Valor_Pago = Convert.ToDouble(sLinha_Retorno.Substring(77, 13) + "," + sLinha_Retorno.Substring(90, 2));
            ObjRegistro_Detalhe_Seg_U.Dados_Titulo_Valor_Liquido = Convert.ToDouble(sLinha_Retorno.Substring(92, 13) + "," + sLinha_Retorno.Substring(105, 2));
            ObjRegistro_Detalhe_Seg_U.Outras_Despesas = Convert.ToDouble(sLinha_Retorno.Substring(107, 13) + "," + sLinha_Retorno.Substring(120, 2));
            ObjRegistro_Detalhe_Seg_U.Outros_Creditos = Convert.ToDouble(sLinha_Retorno.Substring(122, 13) + "," + sLinha_Retorno.Substring(135, 2));
            // The occurrence date is ddMMyyyy at index 137, and it is parsed only when its year
            // part at index 141 is not "0000".
            if (sLinha_Retorno.Substring(141, 4) != "0000")
                ObjRegistro_Detalhe_Seg_U.Data_Ocorrencia = Convert.ToDateTime(sLinha_Retorno.Substring(137, 2) + "/" + sLinha_Retorno.Substring(139, 2) + "/" + sLinha_Retorno.Substring(141, 4));
            // The credit date is ddMMyyyy at index 145, with the same zero-year check on index
            // 149.
            if (sLinha_Retorno.Substring(149, 4) != "0000")
                ObjRegistro_Detalhe_Seg_U.Data_Credito = Convert.ToDateTime(sLinha_Retorno.Substring(145, 2) + "/" + sLinha_Retorno.Substring(147, 2) + "/" + sLinha_Retorno.Substring(149, 4));
            ObjRegistro_Detalhe_Seg_U.Ocorrencia_Pagador_Codigo = "";
            ObjRegistro_Detalhe_Seg_U.Ocorrencia_Pagador_Data_Ocorrencia = "";
            ObjRegistro_Detalhe_Seg_U.Ocorrencia_Pagador_Valor_Ocorrencia = 0;
            ObjRegistro_Detalhe_Seg_U.Ocorrencia_Pagador_Complemento_Ocorrencia = "";
            ObjRegistro_Detalhe_Seg_U.Codigo_Banco_Correspondente = 0;
            ObjRegistro_Detalhe_Seg_U.Numero_Banco_Correspondente = 0;
            ObjRegistro_Detalhe_Seg_U.CNAB = "";

            return ObjRegistro_Detalhe_Seg_U;
        }

        /// <summary>
        /// Does not read the line; it returns a batch trailer with zero counts and a zero value.
        /// </summary>
        private clsRetorno_Trailler_Lote _Montar_Trailler_Lote(string sLinha_Retorno)
        {
            clsRetorno_Trailler_Lote ObjRetorno_Trailler_Lote = new clsRetorno_Trailler_Lote();

            ObjRetorno_Trailler_Lote.Controle_Registro = "5";
            ObjRetorno_Trailler_Lote.Qtde_Registros = 0;
            ObjRetorno_Trailler_Lote.Totalizacao_Cobranca_Simples_Qtd = 0;
            ObjRetorno_Trailler_Lote.Totalizacao_Cobranca_Simples_Valor = 0;

            return ObjRetorno_Trailler_Lote;
        }

        /// <summary>
        /// Does not read the line; it returns batch 9999 with one batch and a zero record count.
        /// </summary>
        private clsRetorno_Trailler_Arquivo _Montar_Trailler_Arquivo(string sLinha_Retorno)
        {
            clsRetorno_Trailler_Arquivo ObjRetorno_Trailler_Arquivo = new clsRetorno_Trailler_Arquivo();

            ObjRetorno_Trailler_Arquivo.Controle_Lote = 9999;
            ObjRetorno_Trailler_Arquivo.Controle_Registro = "9";
            ObjRetorno_Trailler_Arquivo.Totais_Qtde_Lotes = 1;
            ObjRetorno_Trailler_Arquivo.Totais_Qtde_Registros = 0;

            return ObjRetorno_Trailler_Arquivo;
        }
    }
}
