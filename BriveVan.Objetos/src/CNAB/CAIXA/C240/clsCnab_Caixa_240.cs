/*
 * Turns a list of receivable titles into the text of a 240-position CNAB remittance file, and
 * reads such a return file back into a clsRetorno_Cnab. Montar_Arquivo_Remessa reads the
 * beneficiary code and the next file sequence from the database. It then appends a file header, a
 * batch header, four detail segments (P, Q, R, S) per title, a batch trailer and a file trailer,
 * and returns the joined lines. Optional hooks from clsCNAB_Especificos can change interest,
 * protest and message fields before each segment is written. Montar_Classe_Retorno picks a parser
 * for each line by its record-type character and pairs every T segment with the line that follows
 * it as its U segment.
 */
using CALTARIX;
using CALTARIX.Bancario.CNAB.Std;
using CALTARIX.Bancario.CNAB.Std.CAIXA;
using CALTARIX.Bancario.CNAB.Std.CAIXA.C240;
using CALTARIX.Extensions;
using CALTARIX.Funcoes;
using BriveVan.Objetos.CNAB.Especificos;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;

namespace BriveVan.Objetos.CNAB.CAIXA.C240
{
    /// <summary>
    /// Has no fields, so each call works only from its arguments, the database connection and the
    /// file it is given.
    /// </summary>
    public class clsCnab_Caixa_240
    {
        /// <summary>
        /// The list must hold at least one title, because objTitulos[0] supplies the bank account
        /// key, the company CNPJ and the company name for the headers. All titles are written into
        /// one batch, number 1. sCaminho_Arquivo is not read; the file text is returned and the
        /// caller decides where to store it.
        /// </summary>
        public string Montar_Arquivo_Remessa(ConexaoSqlClient objConexao, string sCaminho_Arquivo, List<clsTitulo_Receber> objTitulos, clsConta_Bancaria objContaBancario)
        {
            // totalizadores para o trailler
            decimal iSequencia = 0;
            // Count and sum of the titles, written into the batch trailer's simple-collection
            // totals.
            decimal iTotal_Qtde_Registros_Cobranca_C_Registro = 0;
            decimal iTotal_Valor_Registros_Cobranca_C_Registro = 0;

            // Filled from the account's stored beneficiary code: every character but the last goes
            // into cd_Beneficiario, and the last character is the check digit.
            string cd_Beneficiario = "";
            string cd_Beneficiario_dg = "";
            // Per-installation hooks, which may be null as a whole or one by one; each use below
            // checks both before calling.
            BriveVan.Objetos.CNAB.Especificos.clsCNAB_Especificos.Especifico_Caixa_240 objEspecifico = BriveVan.Objetos.CNAB.Especificos.clsCNAB_Especificos.Caixa_240(objConexao);
            DataSet dsRetorna = new DataSet();
            StringBuilder sbRetorno = new StringBuilder();

            dsRetorna = new DataSet();
            sbRetorno = new StringBuilder();
            // Sql_Texto doubles quotes in the account key so it stays inside the quoted literal;
            // the parameter name is a fixed text.
            sbRetorno.Append(string.Format(@"select bacp_valu  as Codigo_Beneficiario from Bank_Account_CNABParameters where bacp_bacc_Fkey='{0}' and bacp_cnpa_Fkey='{1}'"
                                           , Sql_Texto(objTitulos[0].Tore_Boleto_Bacc_Fkey)
                                           , "caixa_240_CodigoBeneficiario"
                                           ));

            dsRetorna = objConexao.Carregar_DataSet(sbRetorno.ToString());
            // Needs at least one row with a non-empty value, or the indexing or Substring throws.
            // Example: a stored "1234567" gives code "123456" and digit "7".
            cd_Beneficiario = dsRetorna.Tables[0].Rows[0]["Codigo_Beneficiario"].ToString().Substring(0, dsRetorna.Tables[0].Rows[0]["Codigo_Beneficiario"].ToString().Length - 1);
            cd_Beneficiario_dg = dsRetorna.Tables[0].Rows[0]["Codigo_Beneficiario"].ToString().Substring(dsRetorna.Tables[0].Rows[0]["Codigo_Beneficiario"].ToString().Length - 1, 1);

            // pegar a sequencial
            dsRetorna = new DataSet();
            sbRetorno = new StringBuilder();
            // MAX plus one gives the next file number for this account; ISNULL makes the first
            // file of an account number 1 when no rows exist yet. Example: if the highest stored
            // sequence is 41, this file gets 42.
            sbRetorno.Append(string.Format(@"select ISNULL(MAX(cnfi_sequ), 0) + 1 AS cnfi_sequ from cnab_file where cnfi_Bacc_Fkey = '{0}'", Sql_Texto(objTitulos[0].Tore_Boleto_Bacc_Fkey)));
            dsRetorna = objConexao.Carregar_DataSet(sbRetorno.ToString());
            Int32 iArquivoSequencia = Convert.ToInt32(dsRetorna.Tables[0].Rows[0]["cnfi_sequ"]);

            StringBuilder sbRemessa = new StringBuilder();
            clsServico objServico = new clsServico();

            #region HEADER ARQUIVO
            /// header arquivo
            clsRemessa_Header_Arquivo objHeader_Arquivo = new clsRemessa_Header_Arquivo();
            // Record type "0" with batch 0 marks the file header; the values assigned here are
            // turned into one fixed-width line by the class's ToString.
            objHeader_Arquivo.Controle_Lote = 0;
            objHeader_Arquivo.Controle_Registro = "0";
            objHeader_Arquivo.Empresa_Inscricao_Tipo = clsTipos_Enum.eTipo_Inscricao_Empresa.CNPJ;
            objHeader_Arquivo.Empresa_Inscricao_Numero = objTitulos[0].Filial.CNPJ;
            objHeader_Arquivo.Empresa_Convenio = "00000000000000000000";
            // The last character of the account's agency is split off as its check digit, and the
            // rest goes through CALTARIX_Pegar_Numeros. Example: agency "12345" gives the part
            // "1234" before that call and DV "5".
            objHeader_Arquivo.Empresa_CC_Agencia_Codigo = objContaBancario.Agencia.Substring(0, objContaBancario.Agencia.Length - 1).CALTARIX_Pegar_Numeros();
            objHeader_Arquivo.Empresa_CC_Agencia_DV = objContaBancario.Agencia.Substring(objContaBancario.Agencia.Length - 1, 1);
            objHeader_Arquivo.Empresa_Codigo_Beneficiario = cd_Beneficiario;
            objHeader_Arquivo.Empresa_Codigo_Beneficiario_Digito = cd_Beneficiario_dg;
            objHeader_Arquivo.Empresa_Uso_Exclusivo = "0";
            objHeader_Arquivo.Empresa_Nome = objTitulos[0].Filial.Razao_Social;
            objHeader_Arquivo.Banco_Nome = "CAIXA ECONOMICA FEDERAL";
            objHeader_Arquivo.Arquivo_Codigo = 1;
            // Date and time come from two separate reads of the clock, so across midnight they
            // could fall on different days.
            objHeader_Arquivo.Arquivo_Data_Geracao = DateTime.Now;
            objHeader_Arquivo.Arquivo_Hora_Geracao = DateTime.Now;
            objHeader_Arquivo.Arquivo_Sequencia = iArquivoSequencia;
            objHeader_Arquivo.Arquivo_Layout = "107";
            objHeader_Arquivo.Arquivo_Desnsidade = 0;
            objHeader_Arquivo.Reservado_Banco = "";
            objHeader_Arquivo.Reservado_Empresa = "REMESSA-PRODUCAO";
            // iSequencia counts every record written before the batch trailer: one per header and
            // four per title. For N titles it ends at 2 + 4N.
            iSequencia++;
            sbRemessa.AppendLine(objHeader_Arquivo.ToString());
            #endregion

            #region HEADER LOTE
            /// header lote
            clsRemessa_Header_Lote objHeader_Lote = new clsRemessa_Header_Lote();
            objHeader_Lote.Controle_Registro = "1";
            objHeader_Lote.Controle_Lote = 1;
            objHeader_Lote.Empresa_Inscricao_Tipo = clsTipos_Enum.eTipo_Inscricao_Empresa.CNPJ;
            objHeader_Lote.Empresa_Inscricao_Numero = objTitulos[0].Filial.CNPJ;
            objHeader_Lote.Empresa_Codigo_Beneficiario = cd_Beneficiario;
            objHeader_Lote.Empresa_Codigo_Beneficiario_Digito = cd_Beneficiario_dg;
            objHeader_Lote.Empresa_Uso_Exclusivo_01 = "0";
            objHeader_Lote.Empresa_CC_Agencia_Codigo = objHeader_Arquivo.Empresa_CC_Agencia_Codigo;
            objHeader_Lote.Empresa_CC_Agencia_DV = objHeader_Arquivo.Empresa_CC_Agencia_DV;
            objHeader_Lote.Empresa_Boleto_Pers = "0";
            objHeader_Lote.Empresa_Uso_Exclusivo_02 = "0";
            objHeader_Lote.Empresa_CC_DV = "0";
            objHeader_Lote.Empresa_Nome = objTitulos[0].Filial.Razao_Social;
            objHeader_Lote.Informacao_1 = "";
            objHeader_Lote.Informacao_2 = "";
            // The batch header repeats the file sequence read from the database, so both headers
            // carry the same remittance number.
            objHeader_Lote.Controle_Cobrança_Num_Rem_Ret = objHeader_Arquivo.Arquivo_Sequencia;
            objHeader_Lote.Controle_Cobranca_Data_Gravacao = DateTime.Now;
            objHeader_Lote.Data_do_Credito = DateTime.Now;
            iSequencia++;
            sbRemessa.AppendLine(objHeader_Lote.ToString());
            #endregion

            #region SEGUIMENTOS
            // Numbering of detail records inside the batch, advanced once per segment. For the
            // first title P, Q, R and S get 1 to 4, and for the second they get 5 to 8.
            int iSequencial_Registro = 1;
            foreach (clsTitulo_Receber objTitulo in objTitulos)
            {
                #region SEGMENTO P
                /// Segmento P
                clsRegistro_Detalhe_Seg_P objSegmento_P = new clsRegistro_Detalhe_Seg_P(new clsServico()
                {
                    Sequencia_Registro = iSequencial_Registro++,
                    Segmento = "P",
                    Cod_Mov_Remessa = clsTipos_Enum.eCodigo_Movimento_Remessa.Entrada_de_Titulos
                });
                // Detail records use record type "3" in batch 1, the same batch number as the
                // batch header and trailer.
                objSegmento_P.Controle_Lote = 1;
                objSegmento_P.Controle_Registro = "3";
                objSegmento_P.CC_Agencia_Codigo = objHeader_Arquivo.Empresa_CC_Agencia_Codigo;
                objSegmento_P.CC_Agencia_DV = objHeader_Arquivo.Empresa_CC_Agencia_DV;
                // The beneficiary code and digit, not a bank account number, go into the segment's
                // account fields.
                objSegmento_P.CC_Conta_Numero = objHeader_Arquivo.Empresa_Codigo_Beneficiario;
                objSegmento_P.CC_Conta_Numero_Digito = objHeader_Arquivo.Empresa_Codigo_Beneficiario_Digito;

                string sTipo_Cobranca = "014";
                // The title's own number is reduced to its digits and passed to Preencher_Zeros
                // with width 15, then the fixed prefix "014" is put in front.
                objSegmento_P.Nosso_Numero = sTipo_Cobranca + Texto.Preencher_Zeros(Texto.Pegar_Numeros(objTitulo.Nosso_Numero), 15);
                objSegmento_P.Caracteristica_Cobranca_Carteira = "1";
                objSegmento_P.Caracteristica_Cobranca_Cadastramento = "1";
                objSegmento_P.Caracteristica_Cobranca_Documento = "2";
                objSegmento_P.Caracteristica_Cobranca_Emissao_Boleto = clsTipos_Enum.eIdentificacao_Emissao_Boleto.Beneficiario_Emite;
                objSegmento_P.Caracteristica_Cobranca_Distrib_Boleto = clsTipos_Enum.eIdentificacao_Distribuicao_Boleto.Postagem_pelo_Beneficiário;
                objSegmento_P.Num_Documento = objTitulo.Documento;
                objSegmento_P.Data_Vencimento = objTitulo.Vencimento_Atual;
                objSegmento_P.Valor_Titulo = objTitulo.Valor_Emissao;
                objSegmento_P.Agencia_Cobradora = "00000";
                objSegmento_P.Agencia_DV = "0";
                objSegmento_P.Especie_Titulo = clsTipos_Enum.eEspecie_Titulo.DM_Duplicata_Mercantil;
                objSegmento_P.Aceite = clsTipos_Enum.eIdentificacao_Titulo.Nao_Aceite;
                objSegmento_P.Data_Emissao_Titulo = objTitulo.Data_Emissao;

                objSegmento_P.Juros_Mora_Codigo = clsTipos_Enum.eCodigo_Juros_Mora.Valor_Por_dia;
                objSegmento_P.Juros_Data_Mora = objTitulo.Vencimento_Atual;
                // Daily interest is 0.16 percent of the face value. Example: a title of 1000.00
                // gives 1000.00 × 0.0016 = 1.60 per day, starting from the current due date.
                objSegmento_P.Juros_Mora = (Convert.ToDecimal(0.16) / 100) * objSegmento_P.Valor_Titulo;

                // The hook runs after the default interest fields are set, so it can overwrite
                // code, date or amount using the title's data.
                if (objEspecifico != null)
                    if (objEspecifico.Remessa_Juros != null)
                        objEspecifico.Remessa_Juros(objSegmento_P, objTitulo);

                // All three discounts (here and the two in segment R) are switched off, with a
                // zero amount and DateTime.MinValue as the date.
                objSegmento_P.Desconto_Codigo = clsTipos_Enum.eCodigo_Desconto.Nao_Conceder_desconto;
                objSegmento_P.Desconto_Data = DateTime.MinValue;
                objSegmento_P.Desconto_Desconto = 0;
                objSegmento_P.Varlor_IOF = 0;
                objSegmento_P.Valor_Abatimento = 0;
                // The title's key goes into the field the file keeps for the company's own use.
                objSegmento_P.Uso_Empresa_Beneficiario = objTitulo.Pkey;

                #region PROTESTO
                // The default is no protest; the Remessa_Protesto hook can replace both code and
                // term.
                objSegmento_P.Codigo_Protesto = clsTipos_Enum.eCodigo_Protesto.Nao_Protestar;
                objSegmento_P.Prazo_Protesto = clsTipos_Enum.ePrazo_Protesto.Nao_Protestar;

                if (objEspecifico != null)
                    if (objEspecifico.Remessa_Protesto != null)
                        objEspecifico.Remessa_Protesto(objSegmento_P);
                #endregion

                // Fixed write-off instruction with a term of "030", and the currency is set to
                // real.
                objSegmento_P.Codigo_Baixa_Devolucao = "01";
                objSegmento_P.Prazo_Baixa_Devolucao = "030";
                objSegmento_P.Codigo_Moeda = clsTipos_Enum.eCodigo_Moeda.Real;
                objSegmento_P.Numero_Contrato = "0000000000";

                iSequencia++;

                sbRemessa.AppendLine(objSegmento_P.ToString());
                #endregion

                #region SEGMENTO Q
                /// Segmento Q
                clsRegistro_Detalhe_Seg_Q objSegmento_Q = new clsRegistro_Detalhe_Seg_Q(new clsServico()
                {
                    Sequencia_Registro = iSequencial_Registro++,
                    Segmento = "Q",
                    Cod_Mov_Remessa = clsTipos_Enum.eCodigo_Movimento_Remessa.Entrada_de_Titulos
                });

                objSegmento_Q.Controle_Registro = "3";
                objSegmento_Q.Controle_Lote = 1;

                // Legal entities are sent with their CNPJ; every other person type falls back to
                // CPF.
                if (objTitulo.Cliente.Tipo_Pessoa == clsCliente.eTipo_Pessoa.Pessoa_Juridica)
                {
                    objSegmento_Q.Pagador_Tipo_Inscricao = clsTipos_Enum.eTipo_Inscricao_Empresa.CNPJ;
                    objSegmento_Q.Pagador_Numero_Inscricao = objTitulo.Cliente.CNPJ;
                }
                else
                {
                    objSegmento_Q.Pagador_Tipo_Inscricao = clsTipos_Enum.eTipo_Inscricao_Empresa.CPF;
                    objSegmento_Q.Pagador_Numero_Inscricao = objTitulo.Cliente.CPF;
                }
                objSegmento_Q.Pagador_Nome = objTitulo.Cliente.Razao_Social;
                objSegmento_Q.Pagador_Endereco = objTitulo.Cliente.Endereco_Cobranca.Endereco_Completo;
                objSegmento_Q.Pagador_Bairro = objTitulo.Cliente.Endereco_Cobranca.Bairro;
                try
                {
                    // The postal code is split into five digits and a three-digit suffix. Example:
                    // "12345678" gives "12345" and "678". A code shorter than 8 characters, or a
                    // null one, makes Substring throw, and the catch writes zeros in both parts.
                    objSegmento_Q.Pagador_CEP = objTitulo.Cliente.Endereco_Cobranca.CEP.Substring(0, 5);
                    objSegmento_Q.Pagador_Sufixo_CEP = objTitulo.Cliente.Endereco_Cobranca.CEP.Substring(5, 3);
                }
                catch (Exception)
                {
                    objSegmento_Q.Pagador_CEP = "00000";
                    objSegmento_Q.Pagador_Sufixo_CEP = "000";
                }
                objSegmento_Q.Pagador_Cidade = objTitulo.Cliente.Endereco_Cobranca.Cidade.Nome;
                objSegmento_Q.Pagador_UF = objTitulo.Cliente.Endereco_Cobranca.Cidade.UF.Sigla;

                // No guarantor is sent: type NAO, with an empty number and name.
                objSegmento_Q.Sacador_Avalista_Tipo_Inscricao = clsTipos_Enum.eTipo_Inscricao_Empresa.NAO;
                objSegmento_Q.Sacador_Avalista_Numero_Inscricao = "";
                objSegmento_Q.Sacador_Avalista_Nome = "";
                objSegmento_Q.Codigo_Banco_Correspondente_Compensacao = "000";
                objSegmento_Q.Nosso_Numero_Banco_Correspondente = "";
                iSequencia++;

                sbRemessa.AppendLine(objSegmento_Q.ToString());
                #endregion

                #region SEGMENTO R
                /// Segmento R
                clsRegistro_Detalhe_Seg_R objSegmento_R = new clsRegistro_Detalhe_Seg_R(new clsServico()
                {
                    Sequencia_Registro = iSequencial_Registro++,
                    Segmento = "R",
                    Cod_Mov_Remessa = clsTipos_Enum.eCodigo_Movimento_Remessa.Entrada_de_Titulos
                });
                objSegmento_R.Controle_Registro = "3";
                objSegmento_R.Controle_Lote = 1;

                //Desconto 2
                objSegmento_R.Desconto2_Codigo = clsTipos_Enum.eCodigo_Desconto.Nao_Conceder_desconto;
                objSegmento_R.Desconto2_Data = DateTime.MinValue;
                objSegmento_R.Desconto2_Valor = 0;

                //Desconto 3
                objSegmento_R.Desconto3_Codigo = clsTipos_Enum.eCodigo_Desconto.Nao_Conceder_desconto;
                objSegmento_R.Desconto3_Data = DateTime.MinValue;
                objSegmento_R.Desconto3_Valor = 0;

                //Multa
                objSegmento_R.Multa_Codigo = clsTipos_Enum.eCodigo_Multa.Percentual;
                // The fine is a percentage of 2, and its date is left as DateTime.MinValue.
                objSegmento_R.Multa_Data = DateTime.MinValue;
                objSegmento_R.Multa_Valor = 2;

                objSegmento_R.Informação_Pagador = "";
                objSegmento_R.Informacao_3 = "";
                objSegmento_R.Informacao_4 = "";
                objSegmento_R.Codigo_Correncia_Pagador = "00000000";
                objSegmento_R.Dados_Debito_Banco = "";
                objSegmento_R.Dados_Debito_Agencia = "000";
                objSegmento_R.Dados_Debito_Agencia_DV = "";
                objSegmento_R.Dados_Debito_Conta_Corrente = "000000000000";
                objSegmento_R.Dados_Debito_Conta_Corrente_DV = "";
                objSegmento_R.Dados_Debito_DV = "";
                objSegmento_R.Aviso_Debito_Automatico = "0";

                iSequencia++;

                sbRemessa.AppendLine(objSegmento_R.ToString());
                #endregion

                #region SEGMENTO S
                /// Segmento S
                clsRegistro_Detalhe_Seg_S objSegmento_S = new clsRegistro_Detalhe_Seg_S(new clsServico()
                {
                    Sequencia_Registro = iSequencial_Registro++,
                    Segmento = "S",
                    Cod_Mov_Remessa = clsTipos_Enum.eCodigo_Movimento_Remessa.Entrada_de_Titulos
                });
                objSegmento_S.Controle_Registro = "3";
                objSegmento_S.Controle_Lote = 1;

                // Segment S is sent as body instructions; the line, message and font fields stay
                // empty and only the free-text fields below carry content.
                objSegmento_S.Tipo_Impressao = clsTipos_Enum.eIdentificacao_Impressao.Corpo_Instrucao;


                objSegmento_S.Numero_Linha_Impressa = "";
                objSegmento_S.Mensagem = "";
                objSegmento_S.Tipo_Fonte = "";
                objSegmento_S.Tipo_Impressao_Corpo = "";
                // Default instruction texts printed on the slip; the Remessa_Mensagens hook can
                // replace them.
                objSegmento_S.Informacao_5 = "Não conceder desconto.";
                objSegmento_S.Informacao_6 = "Após Venc. mora de 0,16 % ao dia.";
                objSegmento_S.Informacao_7 = "Protesto no 3 dia após vencimento.";

                if (objEspecifico != null)
                    if (objEspecifico.Remessa_Mensagens != null)
                        objEspecifico.Remessa_Mensagens(objSegmento_S);

                // These two fields are set after the hook, so any value the hook gave them is
                // replaced with empty text.
                objSegmento_S.Informacao_8 = "";
                objSegmento_S.Informacao_9 = "";


                iSequencia++;
                sbRemessa.AppendLine(objSegmento_S.ToString());
                #endregion

                // pegar total de registros
                iTotal_Qtde_Registros_Cobranca_C_Registro++;
                // The total uses the value written in segment P, so a hook that changed
                // Valor_Titulo would be reflected here.
                iTotal_Valor_Registros_Cobranca_C_Registro += objSegmento_P.Valor_Titulo;
            }
            #endregion

            #region TRAILLER LOTE
            clsRemessa_Trailler_Lote objTrailler_Lote = new clsRemessa_Trailler_Lote();
            objTrailler_Lote.Controle_Registro = "5";
            objTrailler_Lote.Controle_Lote = 1;
            // Holds 2 + 4N. Example: with 3 titles, iSequencia is 14, which also equals batch
            // header, 12 detail lines and batch trailer.
            objTrailler_Lote.Qtde_Registros = iSequencia;
            objTrailler_Lote.Totalizacao_Cobranca_Simples_Qtd = iTotal_Qtde_Registros_Cobranca_C_Registro;
            objTrailler_Lote.Totalizacao_Cobranca_Simples_Valor = iTotal_Valor_Registros_Cobranca_C_Registro;
            sbRemessa.AppendLine(objTrailler_Lote.ToString());
            #endregion

            #region TRAILLER ARQUIVO
            clsRemessa_Trailler_Arquivo objTrailler_Arquivo = new clsRemessa_Trailler_Arquivo();
            objTrailler_Arquivo.Controle_Lote = 9999;
            objTrailler_Arquivo.Controle_Registro = "9";
            objTrailler_Arquivo.Totais_Qtde_Lotes = 1;
            // Adds 2 to the batch count for the file total. Example: with 3 titles, 14 + 2 = 16,
            // matching the 16 lines written. Append, not AppendLine, leaves no line break after
            // the last record.
            objTrailler_Arquivo.Totais_Qtde_Registros = objTrailler_Lote.Qtde_Registros + 2;
            sbRemessa.Append(objTrailler_Arquivo.ToString());
            #endregion

            return sbRemessa.ToString();
        }

        /// <summary>
        /// Convert.ToString turns a null object into an empty string. Doubling single quotes keeps
        /// the value inside the SQL literal it is formatted into.
        /// </summary>
        private static string Sql_Texto(object oValor)
        {
            return Convert.ToString(oValor).Replace("'", "''");
        }

        /// <summary>
        /// Fills objRetorno_Cnab in place. A later header or trailer line replaces an earlier one,
        /// while segment pairs are added to Seguimentos.
        /// </summary>
        public void Montar_Classe_Retorno(string sPath, clsRetorno_Cnab objRetorno_Cnab)
        {
            using (StreamReader objSr = new StreamReader(sPath))
            {
                clsSeguimentos objSeguimento = new clsSeguimentos();
                int Sequencial = 1;

                // Reads until Peek reports end of stream; every line must be at least 8 characters
                // long, as index 7 is read for every line.
                while (objSr.Peek() >= 0)
                {
                    string sLinha_Retorno = objSr.ReadLine();

                    #region HEADER DO ARQUIVO
                    // The character at index 7 is the record type used by the remittance too: 0
                    // file header, 1 batch header, 3 detail, 5 batch trailer, 9 file trailer.
                    if (sLinha_Retorno.Substring(7, 1) == "0")
                    {
                        objRetorno_Cnab.Header_Arquivo = _Montar_Header_Arquivo(sLinha_Retorno);
                    }
                    #endregion HEADER DO ARQUIVO

                    #region HEADER DO LOTE
                    if (sLinha_Retorno.Substring(7, 1) == "1")
                    {
                        objRetorno_Cnab.Header_Lote = _Montar_Header_Lote(sLinha_Retorno);
                    }
                    #endregion HEADER DO LOTE

                    #region SEGUIMENTOS (SEGUIMENTO T + SEGUIMENTO U)
                    // For type 3 the character at index 13 names the segment; the && means index
                    // 13 is only read on detail lines. Detail lines that are not T start no pair
                    // and are skipped.
                    if (sLinha_Retorno.Substring(7, 1) == "3" && sLinha_Retorno.Substring(13, 1) == "T")
                    {
                        objSeguimento = new clsSeguimentos();
                        objSeguimento.Registro_Detalhe_Seg_T = _Montar_Seguimento_T(sLinha_Retorno, ref Sequencial);

                        // The line right after a T is taken as its U without checking its segment
                        // letter. Sequencial is shared by ref, so the T gets n and the U gets n+1.
                        sLinha_Retorno = objSr.ReadLine();
                        objSeguimento.Registro_Detalhe_Seg_U = _Montar_Seguimento_U(sLinha_Retorno, ref Sequencial);

                        objRetorno_Cnab.Seguimentos.Add(objSeguimento);
                    }
                    #endregion SEGUIMENTOS (SEGUIMENTO T + SEGUIMENTO U)

                    #region TRAILLER DO LOTE
                    // This test and the next run on the U line when a pair was just read; a U
                    // line's type is 3, so neither matches.
                    if (sLinha_Retorno.Substring(7, 1) == "5")
                    {
                        objRetorno_Cnab.Trailler_Lote = _Montar_Trailler_Lote(sLinha_Retorno);
                    }
                    #endregion TRAILLER DO LOTE

                    #region TRAILLER DE ARQUIVO
                    if (sLinha_Retorno.Substring(7, 1) == "9")
                    {
                        objRetorno_Cnab.Trailler_Arquivo = _Montar_Trailler_Arquivo(sLinha_Retorno);
                    }
                    #endregion TRAILLER DE ARQUIVO
                }
            }
        }

        /// <summary>
        /// Only the company registration number at index 18 (14 characters) and the generation date
        /// come from the line; the other fields get fixed values.
        /// </summary>
        private clsRetorno_Header_Arquivo _Montar_Header_Arquivo(string sLinha_Retorno)
        {
            clsServico objServico = new clsServico();

            /// header arquivo
            clsRetorno_Header_Arquivo objHeader_Arquivo = new clsRetorno_Header_Arquivo();
            objHeader_Arquivo.Controle_Lote = 0;
            objHeader_Arquivo.Controle_Registro = "0";
            objHeader_Arquivo.Empresa_Inscricao_Tipo = clsTipos_Enum.eTipo_Inscricao_Empresa.CNPJ;
            // Taken as text exactly as it stands in the line, with any zero padding kept.
            objHeader_Arquivo.Empresa_Inscricao_Numero = sLinha_Retorno.Substring(18, 14);
            objHeader_Arquivo.Empresa_Convenio = "";
            objHeader_Arquivo.Empresa_CC_Agencia_Codigo = "";
            objHeader_Arquivo.Empresa_CC_Agencia_DV = "";
            objHeader_Arquivo.Empresa_CC_Conta_Numero = "";
            objHeader_Arquivo.Empresa_CC_Conta_DV = "";
            objHeader_Arquivo.Empresa_CC_DV = "0";
            objHeader_Arquivo.Empresa_Nome = "";
            objHeader_Arquivo.Banco_Nome = "";
            objHeader_Arquivo.Arquivo_Codigo = 1;
            // The eight characters from index 143 are rebuilt as two, two and four characters
            // joined by slashes, then parsed by Convert.ToDateTime under the current culture. A
            // field whose first four characters are "0000" leaves the date unset.
            if (sLinha_Retorno.Substring(143, 4) != "0000")
                objHeader_Arquivo.Arquivo_Data_Geracao =
                    Convert.ToDateTime(sLinha_Retorno.Substring(143, 2) + "/" +
                                       sLinha_Retorno.Substring(145, 2) + "/" +
                                       sLinha_Retorno.Substring(147, 4));

            // The time is the moment of parsing, not a value read from the line.
            objHeader_Arquivo.Arquivo_Hora_Geracao = DateTime.Now;
            objHeader_Arquivo.Arquivo_Sequencia = 1;
            objHeader_Arquivo.Arquivo_Layout = "087";
            objHeader_Arquivo.Arquivo_Desnsidade = 0;
            objHeader_Arquivo.Reservado_Banco = "";
            objHeader_Arquivo.Reservado_Empresa = "";

            return objHeader_Arquivo;
        }
        /// <summary>
        /// Reads nothing from the line; every field gets a fixed value or the current time.
        /// </summary>
        private clsRetorno_Header_Lote _Montar_Header_Lote(string sLinha_Retorno)
        {
            /// header lote
            clsRetorno_Header_Lote objHeader_Lote = new clsRetorno_Header_Lote();
            objHeader_Lote.Controle_Registro = "1";
            objHeader_Lote.Empresa_Inscricao_Tipo = clsTipos_Enum.eTipo_Inscricao_Empresa.CNPJ;
            objHeader_Lote.Empresa_Inscricao_Numero = "";
            objHeader_Lote.Empresa_Convenio = "";
            objHeader_Lote.Empresa_CC_Agencia_Codigo = "";
            objHeader_Lote.Empresa_CC_Agencia_DV = "";
            objHeader_Lote.Empresa_CC_Conta_Numero = "";
            objHeader_Lote.Empresa_CC_Conta_DV = "";
            objHeader_Lote.Empresa_CC_DV = "";
            objHeader_Lote.Empresa_Nome = "";
            objHeader_Lote.Informacao_1 = "";
            objHeader_Lote.Informacao_2 = "";
            objHeader_Lote.Controle_Cobrança_Num_Rem_Ret = 1;
            objHeader_Lote.Controle_Cobranca_Data_Gravacao = DateTime.Now;
            objHeader_Lote.Data_do_Credito = DateTime.Now;

            return objHeader_Lote;
        }
        /// <summary>
        /// Reads the movement code (index 15, two digits, cast to the enum), the bank's number
        /// (index 37, 20 characters), the document number (index 58, 15 characters), the value and
        /// the company's identification. Everything else gets a fixed value.
        /// </summary>
        private clsRegistro_Detalhe_Seg_T _Montar_Seguimento_T(string sLinha_Retorno, ref int Sequencial)
        {
            /// Segmento T
            clsRegistro_Detalhe_Seg_T objSegmento_T = new clsRegistro_Detalhe_Seg_T(new clsServico()
            {
                Sequencia_Registro = Sequencial++,
                Segmento = "T",
                Cod_Mov_Retorno = (clsTipos_Enum.eCodigo_Movimento_Retorno)Convert.ToInt32(sLinha_Retorno.Substring(15, 2))
            });

            objSegmento_T.Controle_Registro = "3";
            objSegmento_T.CC_Agencia_Codigo = "";
            objSegmento_T.CC_Agencia_DV = "";
            objSegmento_T.CC_Conta_Numero = "";
            objSegmento_T.CC_Conta_DV = "";
            objSegmento_T.CC_DV = "";
            // Kept as raw text, so zero padding and spaces from the line stay in place.
            objSegmento_T.Nosso_Numero = sLinha_Retorno.Substring(37, 20);
            objSegmento_T.Numero_Documento = sLinha_Retorno.Substring(58, 15);
            objSegmento_T.Vencimento = DateTime.MinValue;
            // Thirteen integer digits and two decimal digits are joined with a comma and parsed
            // under the current culture. Example: "0000000012345" and "67" give
            // "0000000012345,67", which reads as 12345.67 where the comma is the decimal
            // separator.
            objSegmento_T.Valor_Titulo =
                Convert.ToDecimal(sLinha_Retorno.Substring(81, 13) + "," + sLinha_Retorno.Substring(94, 2));
            objSegmento_T.Banco_Cobrador_Recebedor = 0;
            objSegmento_T.Agencia_Cobradora = 0;
            objSegmento_T.DV = 0;
            // Twenty-five characters from index 105, the area the remittance fills from
            // Uso_Empresa_Beneficiario.
            objSegmento_T.Identificacao_Titulo_Empresa = sLinha_Retorno.Substring(105, 25);
            objSegmento_T.Codigo_Moeda = clsTipos_Enum.eCodigo_Moeda.Real;
            objSegmento_T.Dados_Pagador_Inscricao_Tipo = 0;
            objSegmento_T.Dados_Pagador_Inscricao_Numero = 0;
            objSegmento_T.Dados_Pagador_Nome = "";
            objSegmento_T.Numero_Contrato = 0;
            objSegmento_T.Valor_Tarifa_Custas = 0;
            objSegmento_T.Motivo_Ocorrencia = (clsTipos_Enum.eMovimento_Ocorrencia)0;
            objSegmento_T.CNAB = "";

            return objSegmento_T;
        }
        /// <summary>
        /// Eight amounts follow one another in 15-character fields from index 17, each 13 integer
        /// digits plus 2 decimals, then two 8-character dates.
        /// </summary>
        private clsRegistro_Detalhe_Seg_U _Montar_Seguimento_U(string sLinha_Retorno, ref int Sequencial)
        {
            /// Segmento U
            clsRegistro_Detalhe_Seg_U objSegmento_U = new clsRegistro_Detalhe_Seg_U(new clsServico()
            {
                Sequencia_Registro = Sequencial++,
                Segmento = "U",
                Cod_Mov_Retorno = (clsTipos_Enum.eCodigo_Movimento_Retorno)Convert.ToInt32(sLinha_Retorno.Substring(15, 2))
            });

            objSegmento_U.Controle_Registro = "3";
            // Same scheme as in segment T: the field at 17 to 31 becomes "13 digits,2 digits", so
            // it depends on a culture whose decimal separator is the comma.
            objSegmento_U.Dados_Titulo_Acrescimo = Convert.ToDecimal(sLinha_Retorno.Substring(17, 13) + "," + sLinha_Retorno.Substring(30, 2));
            objSegmento_U.Dados_Titulo_Desconto = Convert.ToDecimal(sLinha_Retorno.Substring(32, 13) + "," + sLinha_Retorno.Substring(45, 2));
            objSegmento_U.Dados_Titulo_Abatimento = Convert.ToDecimal(sLinha_Retorno.Substring(47, 13) + "," + sLinha_Retorno.Substring(60, 2));
            objSegmento_U.Dados_Titulo_IOF = Convert.ToDecimal(sLinha_Retorno.Substring(62, 13) + "," + sLinha_Retorno.Substring(75, 2));
            objSegmento_U.Dados_Titulo_Valor_Pago = Convert.ToDecimal(sLinha_Retorno.Substring(77, 13) + "," + sLinha_Retorno.Substring(90, 2));
            objSegmento_U.Dados_Titulo_Valor_Liquido = Convert.ToDecimal(sLinha_Retorno.Substring(92, 13) + "," + sLinha_Retorno.Substring(105, 2));
            objSegmento_U.Outras_Despesas = Convert.ToDecimal(sLinha_Retorno.Substring(107, 13) + "," + sLinha_Retorno.Substring(120, 2));
            objSegmento_U.Outros_Creditos = Convert.ToDecimal(sLinha_Retorno.Substring(122, 13) + "," + sLinha_Retorno.Substring(135, 2));
            // The occurrence date is built from the eight characters at index 137; the check looks
            // only at the four year characters at index 141, and "0000" leaves the date unset.
            if (sLinha_Retorno.Substring(141, 4) != "0000")
                objSegmento_U.Data_Ocorrencia =
                    Convert.ToDateTime(sLinha_Retorno.Substring(137, 2) + "/" +
                                       sLinha_Retorno.Substring(139, 2) + "/" +
                                       sLinha_Retorno.Substring(141, 4));
            // The credit date is built the same way from index 145, skipped when the year at index
            // 149 is "0000".
            if (sLinha_Retorno.Substring(149, 4) != "0000")
                objSegmento_U.Data_Credito =
                    Convert.ToDateTime(sLinha_Retorno.Substring(145, 2) + "/" +
                                       sLinha_Retorno.Substring(147, 2) + "/" +
                                       sLinha_Retorno.Substring(149, 4));
            objSegmento_U.Ocorrencia_Pagador_Codigo = "";
            objSegmento_U.Ocorrencia_Pagador_Data_Ocorrencia = "";
            objSegmento_U.Ocorrencia_Pagador_Valor_Ocorrencia = 00;
            objSegmento_U.Ocorrencia_Pagador_Complemento_Ocorrencia = "";
            objSegmento_U.Codigo_Banco_Correspondente = 0;
            objSegmento_U.Numero_Banco_Correspondente = 0;
            objSegmento_U.CNAB = "";

            return objSegmento_U;
        }

        /// <summary>
        /// Ignores its line; quantities and value are set to zero.
        /// </summary>
        private clsRetorno_Trailler_Lote _Montar_Trailler_Lote(string sLinha_Retorno)
        {
            /// Trailler de Lote do segmento
            clsRetorno_Trailler_Lote objTrailler_Lote = new clsRetorno_Trailler_Lote();
            objTrailler_Lote.Controle_Registro = "5";
            objTrailler_Lote.Qtde_Registros = 0;
            objTrailler_Lote.Totalizacao_Cobranca_Simples_Qtd = 0;
            objTrailler_Lote.Totalizacao_Cobranca_Simples_Valor = 0;

            return objTrailler_Lote;
        }
        /// <summary>
        /// Ignores its line; the batch count is fixed at 1 and the record count at 0.
        /// </summary>
        private clsRetorno_Trailler_Arquivo _Montar_Trailler_Arquivo(string sLinha_Retorno)
        {
            /// Trailler do arquivo do segmento
            clsRetorno_Trailler_Arquivo objTrailler_Arquivo = new clsRetorno_Trailler_Arquivo();
            objTrailler_Arquivo.Controle_Lote = 9999;
            objTrailler_Arquivo.Controle_Registro = "9";
            objTrailler_Arquivo.Totais_Qtde_Lotes = 1;
            objTrailler_Arquivo.Totais_Qtde_Registros = 0;

            return objTrailler_Arquivo;
        }
    }
}
