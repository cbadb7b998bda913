/*
 * Builds the text of a CAIXA CNAB 240 remittance file for a list of receivable titles, and fills a
 * return object from a CAIXA return file. Montar_Arquivo_Remessa reads the beneficiary code and
 * the next file sequence from the database. It then emits a file header, one batch header, four
 * detail segments (P, Q, R, S) per title, a batch trailer and a file trailer, and returns the
 * joined text. Its record counters accumulate as it goes and feed the trailers.
 * Montar_Classe_Retorno reads a file line by line, dispatches on the record-type character, and
 * hands each line to a private _Montar_ builder. Optional hooks from Especifico_Caixa_240 may
 * overwrite interest, protest and message fields after the defaults are set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using CALTARIX;
using CALTARIX.Extensions;
using System.IO;
using CALTARIX.Funcoes;

namespace BriveVan.Objetos.CNAB.CAIXA.C240
{
    /// <summary>
    /// Stateless: every value lives in locals of each call, so one instance can serve repeated
    /// remittance and return calls.
    /// </summary>
    public class clsCnab_Caixa_240
    {
        /// <summary>
        /// Requires objTitulos to hold at least one title, because the account key, CNPJ and
        /// company name all come from objTitulos[0]; an empty list throws before any query runs.
        /// Every title is written into the single batch 1 under that first title's account and
        /// branch. Each record's text comes from its ToString, joined with line breaks.
        /// </summary>
        public string Montar_Arquivo_Remessa(ConexaoSqlClient objConexao, string sCaminho_Arquivo, List<clsTitulo_Receber> objTitulos, clsConta_Bancaria objContaBancario)
        {
            // Decimal counters feed the trailers. dTotal_Registros counts the file header, the
            // batch header and every detail segment. With 2 titles it reaches 2 + 2×4 = 10.
            decimal dTotal_Registros = 0,
                    dTotal_Simples = 0,
                    dTotal_Simples_Valor = 0;
            // Filled from one stored parameter: the code is every character but the last, and
            // sDV_CNB is the last character.
            string sCodigo_Beneficiario = "",
                    sDV_CNB = "";

            // May return null or leave individual hooks null; each hook use below checks both
            // before calling.
            Objetos.CNAB.Especificos.clsCNAB_Especificos.Especifico_Caixa_240 objEspecifico = Objetos.CNAB.Especificos.clsCNAB_Especificos.Caixa_240(objConexao);

            System.Data.DataSet dts_Generica;
            StringBuilder sSQL;

            dts_Generica = new System.Data.DataSet();
            sSQL = new StringBuilder();

            // Single quotes are doubled because the value is placed inside quoted SQL literals in
            // the two queries below.
            string sConta_Fkey = Convert.ToString(objTitulos[0].Tore_Boleto_Bacc_Fkey).Replace("'", "''");

            // Looks up the account parameter keyed by the literal "caixa_240_CodigoBeneficiario"
            // for this bank account.
            sSQL.Append(string.Format("select bacp_valu  as Codigo_Beneficiario from Bank_Account_CNABParameters where bacp_bacc_Fkey='{0}' and bacp_cnpa_Fkey='{1}'", sConta_Fkey, "caixa_240_CodigoBeneficiario"));

            dts_Generica = objConexao.Carregar_DataSet(sSQL.ToString());
            // Splits the stored value at its last character: a stored "1234567" gives code
            // "123456" here and DV "7" on the next line. No matching row makes Rows[0] throw, and
            // an empty value makes Substring throw because the length becomes -1.
            sCodigo_Beneficiario = dts_Generica.Tables[0].Rows[0]["Codigo_Beneficiario"].ToString().Substring(0, dts_Generica.Tables[0].Rows[0]["Codigo_Beneficiario"].ToString().Length - 1);
            sDV_CNB = dts_Generica.Tables[0].Rows[0]["Codigo_Beneficiario"].ToString().Substring(dts_Generica.Tables[0].Rows[0]["Codigo_Beneficiario"].ToString().Length - 1, 1);

            dts_Generica = new System.Data.DataSet();
            sSQL = new StringBuilder();
            // Next file sequence for this account: the highest cnfi_sequ plus one, or 1 when the
            // account has no cnab_file rows yet. Nothing in this method inserts into cnab_file, so
            // calling it again before such a row exists yields the same number.
            sSQL.Append(string.Format("select ISNULL(MAX(cnfi_sequ), 0) + 1 AS cnfi_sequ from cnab_file where cnfi_Bacc_Fkey = '{0}'", sConta_Fkey));

            dts_Generica = objConexao.Carregar_DataSet(sSQL.ToString());

            int iSequencia = Convert.ToInt32(dts_Generica.Tables[0].Rows[0]["cnfi_sequ"]);

            StringBuilder sSB_Arquivo = new StringBuilder();

            // Placeholder instance; a fresh clsServico is created for every detail segment in the
            // loop.
            CALTARIX.Bancario.CNAB.Std.CAIXA.C240.clsServico objServico = new CALTARIX.Bancario.CNAB.Std.CAIXA.C240.clsServico();
            // File header record, type "0", batch 0. It is the first line of the output.
            CALTARIX.Bancario.CNAB.Std.CAIXA.C240.clsRemessa_Header_Arquivo objRemessa_Header_Arquivo = new CALTARIX.Bancario.CNAB.Std.CAIXA.C240.clsRemessa_Header_Arquivo();
            objRemessa_Header_Arquivo.Controle_Lote = 0;
            objRemessa_Header_Arquivo.Controle_Registro = "0";
            objRemessa_Header_Arquivo.Empresa_Inscricao_Tipo = CALTARIX.Bancario.CNAB.Std.CAIXA.C240.clsTipos_Enum.eTipo_Inscricao_Empresa.CNPJ;
            objRemessa_Header_Arquivo.Empresa_Inscricao_Numero = objTitulos[0].Filial.CNPJ;
            objRemessa_Header_Arquivo.Empresa_Convenio = "00000000000000000000";
            // The agency string is taken to end in its check digit: everything before the last
            // character goes through CALTARIX_Pegar_Numeros as the code, and the last character
            // becomes the DV on the next line. An empty agency makes Substring throw.
            objRemessa_Header_Arquivo.Empresa_CC_Agencia_Codigo = objContaBancario.Agencia.Substring(0, objContaBancario.Agencia.Length - 1).CALTARIX_Pegar_Numeros();
            objRemessa_Header_Arquivo.Empresa_CC_Agencia_DV = objContaBancario.Agencia.Substring(objContaBancario.Agencia.Length - 1, 1);
            objRemessa_Header_Arquivo.Empresa_Codigo_Beneficiario = sCodigo_Beneficiario; //Deve ser informado com DV
            objRemessa_Header_Arquivo.Empresa_Codigo_Beneficiario_Digito = sDV_CNB;
            objRemessa_Header_Arquivo.Empresa_Uso_Exclusivo = "0"; //CAIXA
            objRemessa_Header_Arquivo.Empresa_Nome = objTitulos[0].Filial.Razao_Social;
            objRemessa_Header_Arquivo.Banco_Nome = "CAIXA ECONOMICA FEDERAL";
            objRemessa_Header_Arquivo.Arquivo_Codigo = 1;
            // Date and hour are read from two separate DateTime.Now calls.
            objRemessa_Header_Arquivo.Arquivo_Data_Geracao = DateTime.Now;
            objRemessa_Header_Arquivo.Arquivo_Hora_Geracao = DateTime.Now;
            // The database sequence is reused in the batch header's Controle_Cobrança_Num_Rem_Ret
            // below, so both records carry the same remittance number.
            objRemessa_Header_Arquivo.Arquivo_Sequencia = iSequencia;
            objRemessa_Header_Arquivo.Arquivo_Layout = "107";
            objRemessa_Header_Arquivo.Arquivo_Desnsidade = 0;
            objRemessa_Header_Arquivo.Reservado_Banco = "";
            objRemessa_Header_Arquivo.Reservado_Empresa = "REMESSA-PRODUCAO";
            // Counts the file header in dTotal_Registros.
            dTotal_Registros++;
            sSB_Arquivo.AppendLine(objRemessa_Header_Arquivo.ToString());

            // The only batch header, type "1", batch 1. Every detail and the batch trailer also
            // use batch 1, and the file trailer reports one batch.
            CALTARIX.Bancario.CNAB.Std.CAIXA.C240.clsRemessa_Header_Lote objRemessa_Header_Lote = new CALTARIX.Bancario.CNAB.Std.CAIXA.C240.clsRemessa_Header_Lote();
            objRemessa_Header_Lote.Controle_Registro = "1";
            objRemessa_Header_Lote.Controle_Lote = 1;
            objRemessa_Header_Lote.Empresa_Inscricao_Tipo = CALTARIX.Bancario.CNAB.Std.CAIXA.C240.clsTipos_Enum.eTipo_Inscricao_Empresa.CNPJ;
            objRemessa_Header_Lote.Empresa_Inscricao_Numero = objTitulos[0].Filial.CNPJ;
            objRemessa_Header_Lote.Empresa_Codigo_Beneficiario = sCodigo_Beneficiario; //Deve ser informado com DV
            objRemessa_Header_Lote.Empresa_Codigo_Beneficiario_Digito = sDV_CNB;
            objRemessa_Header_Lote.Empresa_Uso_Exclusivo_01 = "0"; //CAIXA
            // Agency code and DV are copied from the file header so both headers match.
            objRemessa_Header_Lote.Empresa_CC_Agencia_Codigo = objRemessa_Header_Arquivo.Empresa_CC_Agencia_Codigo;
            objRemessa_Header_Lote.Empresa_CC_Agencia_DV = objRemessa_Header_Arquivo.Empresa_CC_Agencia_DV;
            objRemessa_Header_Lote.Empresa_Boleto_Pers = "0"; //Boleto/Recibo não personalizado
            objRemessa_Header_Lote.Empresa_Uso_Exclusivo_02 = "0"; //CAIXA
            objRemessa_Header_Lote.Empresa_CC_DV = "0"; //Quando for 0, o dv da conta corrente não será consistido.
            objRemessa_Header_Lote.Empresa_Nome = objTitulos[0].Filial.Razao_Social;
            objRemessa_Header_Lote.Informacao_1 = "";
            objRemessa_Header_Lote.Informacao_2 = "";
            objRemessa_Header_Lote.Controle_Cobrança_Num_Rem_Ret = objRemessa_Header_Arquivo.Arquivo_Sequencia;
            objRemessa_Header_Lote.Controle_Cobranca_Data_Gravacao = DateTime.Now;
            objRemessa_Header_Lote.Data_do_Credito = DateTime.Now;
            // Counts the batch header; dTotal_Registros is now 2 before any title.
            dTotal_Registros++;
            sSB_Arquivo.AppendLine(objRemessa_Header_Lote.ToString());


            // Runs across all titles and advances once per segment, so the first title's P, Q, R,
            // S get 1 to 4 and the second title's get 5 to 8.
            int iCont_Registros = 1;

            // Each title yields exactly four detail lines, in the fixed order P, Q, R, S.
            foreach (var item in objTitulos)
            {
                // Each segment gets a new clsServico carrying its sequence number, segment letter
                // and movement code. The record's constructor receives it.
                objServico = new CALTARIX.Bancario.CNAB.Std.CAIXA.C240.clsServico();
                objServico.Sequencia_Registro = iCont_Registros++;
                objServico.Segmento = "P";
                objServico.Cod_Mov_Remessa = CALTARIX.Bancario.CNAB.Std.CAIXA.C240.clsTipos_Enum.eCodigo_Movimento_Remessa.Entrada_de_Titulo;
                CALTARIX.Bancario.CNAB.Std.CAIXA.C240.clsRegistro_Detalhe_Seg_P objRegistro_P = new CALTARIX.Bancario.CNAB.Std.CAIXA.C240.clsRegistro_Detalhe_Seg_P(objServico);
                objRegistro_P.Controle_Lote = 1;
                objRegistro_P.Controle_Registro = "3";
                objRegistro_P.CC_Agencia_Codigo = objRemessa_Header_Arquivo.Empresa_CC_Agencia_Codigo;
                objRegistro_P.CC_Agencia_DV = objRemessa_Header_Arquivo.Empresa_CC_Agencia_DV;
                // The account number fields receive the beneficiary code and its DV, read back
                // from the file header.
                objRegistro_P.CC_Conta_Numero = objRemessa_Header_Arquivo.Empresa_Codigo_Beneficiario;
                objRegistro_P.CC_Conta_Numero_Digito = objRemessa_Header_Arquivo.Empresa_Codigo_Beneficiario_Digito;
                string sModalidadeCobranca = "014";
                // The fixed modality "014" is prefixed to the title's Nosso_Numero after it passes
                // through Pegar_Numeros and Preencher_Zeros with width 15.
                objRegistro_P.Nosso_Numero = sModalidadeCobranca + CALTARIX.Funcoes.Texto.Preencher_Zeros(CALTARIX.Funcoes.Texto.Pegar_Numeros(item.Nosso_Numero), 15);
                objRegistro_P.Caracteristica_Cobranca_Carteira = "1";
                objRegistro_P.Caracteristica_Cobranca_Cadastramento = "1";
                objRegistro_P.Caracteristica_Cobranca_Documento = "2";//2 - Sem emissão de papeleta
                objRegistro_P.Caracteristica_Cobranca_Emissao_Boleto = CALTARIX.Bancario.CNAB.Std.CAIXA.C240.clsTipos_Enum.eIdentificacao_Emissao_Boleto.Beneficiario;
                objRegistro_P.Caracteristica_Cobranca_Distrib_Boleto = CALTARIX.Bancario.CNAB.Std.CAIXA.C240.clsTipos_Enum.eIdentificacao_Distribuicao_Boleto.Banco;
                objRegistro_P.Num_Documento = item.Documento;
                objRegistro_P.Data_Vencimento = item.Vencimento_Atual;
                objRegistro_P.Valor_Titulo = item.Valor_Emissao;
                objRegistro_P.Agencia_Cobradora = "00000"; //Codigo e DV zerados
                objRegistro_P.Agencia_DV = "0";
                objRegistro_P.Especie_Titulo = CALTARIX.Bancario.CNAB.Std.CAIXA.C240.clsTipos_Enum.eEspecie_Titulo.Duplicata_Mercantil;
                objRegistro_P.Aceite = CALTARIX.Bancario.CNAB.Std.CAIXA.C240.clsTipos_Enum.eIdentificacao_Titulo.Nao;
                objRegistro_P.Data_Emissao_Titulo = item.Data_Emissao;
                objRegistro_P.Juros_Mora_Codigo = CALTARIX.Bancario.CNAB.Std.CAIXA.C240.clsTipos_Enum.eCodigo_Juros_Mora.Valor_por_Dia;
                objRegistro_P.Juros_Data_Mora = item.Vencimento_Atual;
                // Default daily interest of 0.16% of face value: a title of 1000.00 gets 1.60 per
                // day, starting at the current due date. This matches the message text written in
                // segment S.
                objRegistro_P.Juros_Mora = 0.16M * objRegistro_P.Valor_Titulo / 100;
                // The interest hook runs after the defaults, so whatever it sets on the P record
                // wins; it also receives the title.
                if (objEspecifico != null && objEspecifico.Remessa_Juros != null)
                    objEspecifico.Remessa_Juros(objRegistro_P, item);
                objRegistro_P.Desconto_Codigo = CALTARIX.Bancario.CNAB.Std.CAIXA.C240.clsTipos_Enum.eCodigo_Desconto.Sem_Desconto;
                // DateTime.MinValue stands for "no date" together with Sem_Desconto; the same
                // pattern is used for the segment R discounts and fine.
                objRegistro_P.Desconto_Data = DateTime.MinValue;
                objRegistro_P.Desconto_Desconto = 0;
                objRegistro_P.Varlor_IOF = 0;
                objRegistro_P.Valor_Abatimento = 0;
                // The title's own key goes into the company-use field of the record.
                objRegistro_P.Uso_Empresa_Beneficiario = item.Pkey;
                objRegistro_P.Codigo_Protesto = CALTARIX.Bancario.CNAB.Std.CAIXA.C240.clsTipos_Enum.eCodigo_Protesto.Sem_Protesto;
                objRegistro_P.Prazo_Protesto = CALTARIX.Bancario.CNAB.Std.CAIXA.C240.clsTipos_Enum.ePrazo_Protesto.Nao_Protestar;
                // Runs after the no-protest defaults, so the hook can replace Codigo_Protesto and
                // Prazo_Protesto.
                if (objEspecifico != null && objEspecifico.Remessa_Protesto != null)
                    objEspecifico.Remessa_Protesto(objRegistro_P);
                // Write-off/return code "01" with a term of "030".
                objRegistro_P.Codigo_Baixa_Devolucao = "01"; //01 Baixar/Devolver
                objRegistro_P.Prazo_Baixa_Devolucao = "030";
                objRegistro_P.Codigo_Moeda = CALTARIX.Bancario.CNAB.Std.CAIXA.C240.clsTipos_Enum.eCodigo_Moeda.Real;
                objRegistro_P.Numero_Contrato = "0000000000";

                // Each of the four segments adds one, so every title adds 4 to dTotal_Registros.
                dTotal_Registros++;
                sSB_Arquivo.AppendLine(objRegistro_P.ToString());

                objServico = new CALTARIX.Bancario.CNAB.Std.CAIXA.C240.clsServico();
                objServico.Sequencia_Registro = iCont_Registros++;
                objServico.Segmento = "Q";
                objServico.Cod_Mov_Remessa = CALTARIX.Bancario.CNAB.Std.CAIXA.C240.clsTipos_Enum.eCodigo_Movimento_Remessa.Entrada_de_Titulo;
                CALTARIX.Bancario.CNAB.Std.CAIXA.C240.clsRegistro_Detalhe_Seg_Q objRegistro_Q = new CALTARIX.Bancario.CNAB.Std.CAIXA.C240.clsRegistro_Detalhe_Seg_Q(objServico);
                objRegistro_Q.Controle_Registro = "3";//Detalhe
                objRegistro_Q.Controle_Lote = 1;
                // Only Pessoa_Juridica clients are sent with CNPJ; any other client type is sent
                // with CPF.
                if (item.Cliente.Tipo_Pessoa == Objetos.clsCliente.eTipo_Pessoa.Pessoa_Juridica)
                {
                    objRegistro_Q.Pagador_Tipo_Inscricao = CALTARIX.Bancario.CNAB.Std.CAIXA.C240.clsTipos_Enum.eTipo_Inscricao_Empresa.CNPJ;
                    objRegistro_Q.Pagador_Numero_Inscricao = item.Cliente.CNPJ;
                }
                else
                {
                    objRegistro_Q.Pagador_Tipo_Inscricao = CALTARIX.Bancario.CNAB.Std.CAIXA.C240.clsTipos_Enum.eTipo_Inscricao_Empresa.CPF;
                    objRegistro_Q.Pagador_Numero_Inscricao = item.Cliente.CPF;
                }
                objRegistro_Q.Pagador_Nome = item.Cliente.Razao_Social;
                objRegistro_Q.Pagador_Endereco = item.Cliente.Endereco_Cobranca.Endereco_Completo;
                objRegistro_Q.Pagador_Bairro = item.Cliente.Endereco_Cobranca.Bairro;
                // Takes the first 5 characters of the CEP as the CEP and the next 3 as the suffix,
                // so "01310100" gives "01310" and "100". A null CEP or one shorter than 8
                // characters throws, and the catch writes "00000" and "000" instead.
                try
                {
                    objRegistro_Q.Pagador_CEP = item.Cliente.Endereco_Cobranca.CEP.Substring(0, 5);
                    objRegistro_Q.Pagador_Sufixo_CEP = item.Cliente.Endereco_Cobranca.CEP.Substring(5, 3);
                }
                catch (Exception)
                {
                    objRegistro_Q.Pagador_CEP = "00000";
                    objRegistro_Q.Pagador_Sufixo_CEP = "000";
                }
                objRegistro_Q.Pagador_Cidade = item.Cliente.Endereco_Cobranca.Cidade.Nome;
                objRegistro_Q.Pagador_UF = item.Cliente.Endereco_Cobranca.Cidade.UF.Sigla;
                // No guarantor is sent: type Sem with empty number and name.
                objRegistro_Q.Sacador_Avalista_Tipo_Inscricao = CALTARIX.Bancario.CNAB.Std.CAIXA.C240.clsTipos_Enum.eTipo_Inscricao_Empresa.Sem;
                objRegistro_Q.Sacador_Avalista_Numero_Inscricao = "";
                objRegistro_Q.Sacador_Avalista_Nome = "";
                objRegistro_Q.Codigo_Banco_Correspondente_Compensacao = "000";
                objRegistro_Q.Nosso_Numero_Banco_Correspondente = "";
                dTotal_Registros++;
                sSB_Arquivo.AppendLine(objRegistro_Q.ToString());

                objServico = new CALTARIX.Bancario.CNAB.Std.CAIXA.C240.clsServico();
                objServico.Sequencia_Registro = iCont_Registros++;
                objServico.Segmento = "R";
                objServico.Cod_Mov_Remessa = CALTARIX.Bancario.CNAB.Std.CAIXA.C240.clsTipos_Enum.eCodigo_Movimento_Remessa.Entrada_de_Titulo;
                CALTARIX.Bancario.CNAB.Std.CAIXA.C240.clsRegistro_Detalhe_Seg_R objRegistro_R = new CALTARIX.Bancario.CNAB.Std.CAIXA.C240.clsRegistro_Detalhe_Seg_R(objServico);
                objRegistro_R.Controle_Registro = "3";
                objRegistro_R.Controle_Lote = 1;
                objRegistro_R.Desconto2_Codigo = CALTARIX.Bancario.CNAB.Std.CAIXA.C240.clsTipos_Enum.eCodigo_Desconto.Sem_Desconto;
                objRegistro_R.Desconto2_Data = DateTime.MinValue;
                objRegistro_R.Desconto2_Valor = 0;
                objRegistro_R.Desconto3_Codigo = CALTARIX.Bancario.CNAB.Std.CAIXA.C240.clsTipos_Enum.eCodigo_Desconto.Sem_Desconto;
                objRegistro_R.Desconto3_Data = DateTime.MinValue;
                objRegistro_R.Desconto3_Valor = 0;
                // Percentage fine with value 2 and no date given.
                objRegistro_R.Multa_Codigo = CALTARIX.Bancario.CNAB.Std.CAIXA.C240.clsTipos_Enum.eCodigo_Multa.Multa_Percentual;
                objRegistro_R.Multa_Data = DateTime.MinValue;
                objRegistro_R.Multa_Valor = 2;
                objRegistro_R.Informação_Pagador = "";
                objRegistro_R.Informacao_3 = "";
                objRegistro_R.Informacao_4 = "";
                objRegistro_R.Codigo_Correncia_Pagador = "00000000";
                objRegistro_R.Dados_Debito_Banco = "";
                objRegistro_R.Dados_Debito_Agencia = "000";
                objRegistro_R.Dados_Debito_Agencia_DV = "";
                objRegistro_R.Dados_Debito_Conta_Corrente = "000000000000";
                objRegistro_R.Dados_Debito_Conta_Corrente_DV = "";
                objRegistro_R.Dados_Debito_DV = "";
                objRegistro_R.Aviso_Debito_Automatico = "0";
                dTotal_Registros++;
                sSB_Arquivo.AppendLine(objRegistro_R.ToString());

                // Segment S closes the title's four records and carries the printed messages.
                objServico = new CALTARIX.Bancario.CNAB.Std.CAIXA.C240.clsServico();
                objServico.Sequencia_Registro = iCont_Registros++;
                objServico.Segmento = "S";
                objServico.Cod_Mov_Remessa = CALTARIX.Bancario.CNAB.Std.CAIXA.C240.clsTipos_Enum.eCodigo_Movimento_Remessa.Entrada_de_Titulo;
                CALTARIX.Bancario.CNAB.Std.CAIXA.C240.clsRegistro_Detalhe_Seg_S objRegistro_S = new CALTARIX.Bancario.CNAB.Std.CAIXA.C240.clsRegistro_Detalhe_Seg_S(objServico);
                objRegistro_S.Controle_Registro = "3";
                objRegistro_S.Controle_Lote = 1;
                objRegistro_S.Tipo_Impressao = CALTARIX.Bancario.CNAB.Std.CAIXA.C240.clsTipos_Enum.eIdentificacao_Impressao.Campo_6;
                objRegistro_S.Numero_Linha_Impressa = "";
                objRegistro_S.Mensagem = "";
                objRegistro_S.Tipo_Fonte = "";
                objRegistro_S.Tipo_Impressao_Corpo = "";
                // Default texts mirror the defaults above: no discount, 0.16% daily interest and
                // protest.
                objRegistro_S.Informacao_5 = "Não conceder desconto.";
                objRegistro_S.Informacao_6 = "Após Venc. mora de 0,16 % ao dia.";
                objRegistro_S.Informacao_7 = "Protesto no 3 dia após vencimento.";
                // The message hook runs after Informacao_5 to 7 are set, so it can replace them.
                // Informacao_8 and 9 are assigned after the hook, so any value the hook puts there
                // is overwritten with "".
                if (objEspecifico != null && objEspecifico.Remessa_Mensagens != null)
                    objEspecifico.Remessa_Mensagens(objRegistro_S);
                objRegistro_S.Informacao_8 = "";
                objRegistro_S.Informacao_9 = "";
                dTotal_Registros++;
                sSB_Arquivo.AppendLine(objRegistro_S.ToString());
                // Every title counts as simple collection with its face value read from the P
                // record after the hooks ran: titles of 100.00 and 250.50 give a count of 2 and a
                // total of 350.50.
                dTotal_Simples++;
                dTotal_Simples_Valor += objRegistro_P.Valor_Titulo;
            }
            // Batch trailer, type "5". Its record count is dTotal_Registros, which includes both
            // headers and all details but not this trailer: 10 for 2 titles.
            CALTARIX.Bancario.CNAB.Std.CAIXA.C240.clsRemessa_Trailler_Lote objRemessa_Trailler_Lote = new CALTARIX.Bancario.CNAB.Std.CAIXA.C240.clsRemessa_Trailler_Lote();
            objRemessa_Trailler_Lote.Controle_Registro = "5";
            objRemessa_Trailler_Lote.Controle_Lote = 1;
            objRemessa_Trailler_Lote.Qtde_Registros = dTotal_Registros;
            objRemessa_Trailler_Lote.Totalizacao_Cobranca_Simples_Qtd = dTotal_Simples;
            objRemessa_Trailler_Lote.Totalizacao_Cobranca_Simples_Valor = dTotal_Simples_Valor;
            sSB_Arquivo.AppendLine(objRemessa_Trailler_Lote.ToString());

            CALTARIX.Bancario.CNAB.Std.CAIXA.C240.clsRemessa_Trailler_Arquivo objRemessa_Trailler_Arquivo = new CALTARIX.Bancario.CNAB.Std.CAIXA.C240.clsRemessa_Trailler_Arquivo();
            // The file trailer uses batch number 9999 and type "9".
            objRemessa_Trailler_Arquivo.Controle_Lote = 9999;
            objRemessa_Trailler_Arquivo.Controle_Registro = "9";
            objRemessa_Trailler_Arquivo.Totais_Qtde_Lotes = 1;
            // Adds 2 to the batch trailer's count: with 2 titles, 10 + 2 = 12, which equals the
            // number of lines written (two headers, eight details, two trailers).
            objRemessa_Trailler_Arquivo.Totais_Qtde_Registros = objRemessa_Trailler_Lote.Qtde_Registros + 2;
            // Append rather than AppendLine, so the returned text has no line break after the last
            // record.
            sSB_Arquivo.Append(objRemessa_Trailler_Arquivo.ToString());

            return sSB_Arquivo.ToString();
        }

        /// <summary>
        /// Fills the caller's objRetorno_Cnab in place from the file at sPath. The record type is
        /// the character at index 7 and the segment letter is the one at index 13. Segmento is
        /// shared by ref with the T and U builders: the first T/U pair gets 1 and 2, the next 3 and
        /// 4.
        /// </summary>
        public void Montar_Classe_Retorno(string sPath, CALTARIX.Bancario.CNAB.Std.CAIXA.C240.clsRetorno_Cnab objRetorno_Cnab)
        {
            using (StreamReader leitor = new StreamReader(sPath))
            {
                // Placeholder; a new clsSeguimentos is created for each T line.
                CALTARIX.Bancario.CNAB.Std.CAIXA.C240.clsSeguimentos objSeguimento = new CALTARIX.Bancario.CNAB.Std.CAIXA.C240.clsSeguimentos();
                int Segmento = 1;
                // Peek returns -1 at end of stream, which ends the loop.
                while (leitor.Peek() >= 0)
                {
                    string sLinha_Retorno = leitor.ReadLine();
                    // The checks are separate ifs, not else-if, so one line is tested against
                    // every type. A line shorter than 8 characters makes Substring throw.
                    if (sLinha_Retorno.Substring(7, 1) == "0")
                    {
                        // A later type-"0" line would replace this header; the same holds for the
                        // batch header and both trailers below.
                        objRetorno_Cnab.Header_Arquivo = _Montar_Header_Arquivo(sLinha_Retorno);
                    }
                    if (sLinha_Retorno.Substring(7, 1) == "1")
                    {
                        objRetorno_Cnab.Header_Lote = _Montar_Header_Lote(sLinha_Retorno);
                    }
                    // A type-"3" line whose segment is anything other than "T" is skipped unless
                    // it follows a T line.
                    if (sLinha_Retorno.Substring(7, 1) == "3" && sLinha_Retorno.Substring(13, 1) == "T")
                    {
                        objSeguimento = new CALTARIX.Bancario.CNAB.Std.CAIXA.C240.clsSeguimentos();
                        objSeguimento.Registro_Detalhe_Seg_T = _Montar_Seguimento_T(sLinha_Retorno, ref Segmento);
                        // The line right after a T line is taken as its U segment without checking
                        // its letter. If the file ends here, ReadLine returns null and the U
                        // builder throws on Substring.
                        sLinha_Retorno = leitor.ReadLine();
                        objSeguimento.Registro_Detalhe_Seg_U = _Montar_Seguimento_U(sLinha_Retorno, ref Segmento);
                        objRetorno_Cnab.Seguimentos.Add(objSeguimento);
                    }

                    // After a T/U pair, sLinha_Retorno holds the U line, so this check and the
                    // next one test the U line and not the T line.
                    if (sLinha_Retorno.Substring(7, 1) == "5")
                    {
                        objRetorno_Cnab.Trailler_Lote = _Montar_Trailler_Lote(sLinha_Retorno);

                    }
                    if (sLinha_Retorno.Substring(7, 1) == "9")
                    {
                        objRetorno_Cnab.Trailler_Arquivo = _Montar_Trailler_Arquivo(sLinha_Retorno);
                    }
                }
            }
        }


        /// <summary>
        /// Reads only the company registration number and the generation date from the line; every
        /// other field is given a fixed value.
        /// </summary>
        private CALTARIX.Bancario.CNAB.Std.CAIXA.C240.clsRetorno_Header_Arquivo _Montar_Header_Arquivo(string sLinha_Retorno)
        {
            CALTARIX.Bancario.CNAB.Std.CAIXA.C240.clsServico objServico = new CALTARIX.Bancario.CNAB.Std.CAIXA.C240.clsServico();
            CALTARIX.Bancario.CNAB.Std.CAIXA.C240.clsRetorno_Header_Arquivo objRetorno_Header_Arquivo = new CALTARIX.Bancario.CNAB.Std.CAIXA.C240.clsRetorno_Header_Arquivo();

            objRetorno_Header_Arquivo.Controle_Lote = 0;
            objRetorno_Header_Arquivo.Controle_Registro = "0";
            objRetorno_Header_Arquivo.Empresa_Inscricao_Tipo = CALTARIX.Bancario.CNAB.Std.CAIXA.C240.clsTipos_Enum.eTipo_Inscricao_Empresa.CNPJ;
            // The registration number is read from positions 18 to 31. Most other header fields
            // are not read from the line and are filled with fixed values.
            objRetorno_Header_Arquivo.Empresa_Inscricao_Numero = sLinha_Retorno.Substring(18, 14); ;
            objRetorno_Header_Arquivo.Empresa_Convenio = ""; ;
            objRetorno_Header_Arquivo.Empresa_CC_Agencia_Codigo = ""; ;
            objRetorno_Header_Arquivo.Empresa_CC_Agencia_DV = "";
            objRetorno_Header_Arquivo.Empresa_CC_Conta_Numero = ""; ;
            objRetorno_Header_Arquivo.Empresa_CC_Conta_DV = ""; ;
            objRetorno_Header_Arquivo.Empresa_CC_DV = "0";
            objRetorno_Header_Arquivo.Empresa_Nome = "";
            objRetorno_Header_Arquivo.Banco_Nome = "";
            objRetorno_Header_Arquivo.Arquivo_Codigo = 1;
            // Skips the date when the day and month digits at index 143 are "0000", leaving
            // Arquivo_Data_Geracao unset. Otherwise the ddMMyyyy digits become "dd/MM/yyyy" for
            // Convert.ToDateTime, which parses with the current culture.
            if (sLinha_Retorno.Substring(143, 4) != "0000")
                objRetorno_Header_Arquivo.Arquivo_Data_Geracao = Convert.ToDateTime(sLinha_Retorno.Substring(143, 2) + "/" + sLinha_Retorno.Substring(145, 2) + "/" + sLinha_Retorno.Substring(147, 4));
            // The generation hour is not read from the file; it is the time of parsing.
            objRetorno_Header_Arquivo.Arquivo_Hora_Geracao = DateTime.Now;
            objRetorno_Header_Arquivo.Arquivo_Sequencia = 1;
            objRetorno_Header_Arquivo.Arquivo_Layout = "087";
            objRetorno_Header_Arquivo.Arquivo_Desnsidade = 0;
            objRetorno_Header_Arquivo.Reservado_Banco = "";
            objRetorno_Header_Arquivo.Reservado_Empresa = "";

            return objRetorno_Header_Arquivo;
        }

        /// <summary>
        /// Reads nothing from the line: every field gets a fixed value, and the dates get the time
        /// of parsing.
        /// </summary>
        private CALTARIX.Bancario.CNAB.Std.CAIXA.C240.clsRetorno_Header_Lote _Montar_Header_Lote(string sLinha_Retorno)
        {
            CALTARIX.Bancario.CNAB.Std.CAIXA.C240.clsRetorno_Header_Lote objRetorno_Header_Lote = new CALTARIX.Bancario.CNAB.Std.CAIXA.C240.clsRetorno_Header_Lote();

            objRetorno_Header_Lote.Controle_Registro = "1";
            objRetorno_Header_Lote.Empresa_Inscricao_Tipo = CALTARIX.Bancario.CNAB.Std.CAIXA.C240.clsTipos_Enum.eTipo_Inscricao_Empresa.CNPJ;
            objRetorno_Header_Lote.Empresa_Inscricao_Numero = "";
            objRetorno_Header_Lote.Empresa_Convenio = "";
            objRetorno_Header_Lote.Empresa_CC_Agencia_Codigo = "";
            objRetorno_Header_Lote.Empresa_CC_Agencia_DV = "";
            objRetorno_Header_Lote.Empresa_CC_Conta_Numero = "";
            objRetorno_Header_Lote.Empresa_CC_Conta_DV = "";
            objRetorno_Header_Lote.Empresa_CC_DV = "";
            objRetorno_Header_Lote.Empresa_Nome = "";
            objRetorno_Header_Lote.Informacao_1 = "";
            objRetorno_Header_Lote.Informacao_2 = "";
            objRetorno_Header_Lote.Controle_Cobrança_Num_Rem_Ret = 1;
            objRetorno_Header_Lote.Controle_Cobranca_Data_Gravacao = DateTime.Now;
            objRetorno_Header_Lote.Data_do_Credito = DateTime.Now;

            return objRetorno_Header_Lote;
        }

        /// <summary>
        /// Advances the caller's sequence through ref. The movement code is the two digits at index
        /// 15, cast to eCodigo_Movimento_Retorno; the cast accepts values the enum does not name.
        /// Nosso_Numero, document number, face value and the company's title identification are
        /// read from the line.
        /// </summary>
        private CALTARIX.Bancario.CNAB.Std.CAIXA.C240.clsRegistro_Detalhe_Seg_T _Montar_Seguimento_T(string sLinha_Retorno, ref int Sequencial)
        {
            CALTARIX.Bancario.CNAB.Std.CAIXA.C240.clsServico objServico = new CALTARIX.Bancario.CNAB.Std.CAIXA.C240.clsServico();
            objServico.Sequencia_Registro = Sequencial++;
            objServico.Segmento = "T";
            objServico.Cod_Mov_Retorno = (CALTARIX.Bancario.CNAB.Std.CAIXA.C240.clsTipos_Enum.eCodigo_Movimento_Retorno)Convert.ToInt32(sLinha_Retorno.Substring(15, 2));
            CALTARIX.Bancario.CNAB.Std.CAIXA.C240.clsRegistro_Detalhe_Seg_T objRetorno_Seg_T = new CALTARIX.Bancario.CNAB.Std.CAIXA.C240.clsRegistro_Detalhe_Seg_T(objServico);

            objRetorno_Seg_T.Controle_Registro = "3";
            objRetorno_Seg_T.CC_Agencia_Codigo = "";
            objRetorno_Seg_T.CC_Agencia_DV = "";
            objRetorno_Seg_T.CC_Conta_Numero = "";
            objRetorno_Seg_T.CC_Conta_DV = "";
            objRetorno_Seg_T.CC_DV = "";
            // Nosso_Numero is read as 20 characters from index 37 with its padding kept, and the
            // document number as 15 characters from index 58.
            objRetorno_Seg_T.Nosso_Numero = sLinha_Retorno.Substring(37, 20);
            objRetorno_Seg_T.Numero_Documento = sLinha_Retorno.Substring(58, 15);
            // The due date is not read; DateTime.MinValue is stored.
            objRetorno_Seg_T.Vencimento = DateTime.MinValue;
            // The 15-digit amount is split into 13 integer and 2 decimal digits joined with a
            // comma: "000000000012345" becomes "0000000000123,45", which is 123.45 only when the
            // current culture uses a comma as decimal separator.
            objRetorno_Seg_T.Valor_Titulo = Convert.ToDecimal(sLinha_Retorno.Substring(81, 13) + "," + sLinha_Retorno.Substring(94, 2));
            objRetorno_Seg_T.Banco_Cobrador_Recebedor = 0;
            objRetorno_Seg_T.Agencia_Cobradora = 0;
            objRetorno_Seg_T.DV = 0;
            objRetorno_Seg_T.Identificacao_Titulo_Empresa = sLinha_Retorno.Substring(105, 25);
            objRetorno_Seg_T.Codigo_Moeda = default(CALTARIX.Bancario.CNAB.Std.CAIXA.C240.clsTipos_Enum.eCodigo_Moeda);
            objRetorno_Seg_T.Dados_Pagador_Inscricao_Tipo = 0;
            objRetorno_Seg_T.Dados_Pagador_Inscricao_Numero = 0;
            objRetorno_Seg_T.Dados_Pagador_Nome = "";
            objRetorno_Seg_T.Numero_Contrato = 0;
            objRetorno_Seg_T.Valor_Tarifa_Custas = 0;
            objRetorno_Seg_T.Motivo_Ocorrencia = default(CALTARIX.Bancario.CNAB.Std.CAIXA.C240.clsTipos_Enum.eMovimento_Ocorrencia);
            objRetorno_Seg_T.CNAB = "";

            return objRetorno_Seg_T;
        }

        /// <summary>
        /// Advances the shared sequence like the T builder and reads the same movement code
        /// position. Eight amounts follow back to back from index 17, each 13 integer plus 2
        /// decimal digits joined with a comma and parsed under the current culture; then come the
        /// occurrence and credit dates. Fields after those are fixed values.
        /// </summary>
        private CALTARIX.Bancario.CNAB.Std.CAIXA.C240.clsRegistro_Detalhe_Seg_U _Montar_Seguimento_U(string sLinha_Retorno, ref int Sequencial)
        {
            CALTARIX.Bancario.CNAB.Std.CAIXA.C240.clsServico objServico = new CALTARIX.Bancario.CNAB.Std.CAIXA.C240.clsServico();
            objServico.Sequencia_Registro = Sequencial++;
            objServico.Segmento = "U";
            objServico.Cod_Mov_Retorno = (CALTARIX.Bancario.CNAB.Std.CAIXA.C240.clsTipos_Enum.eCodigo_Movimento_Retorno)Convert.ToInt32(sLinha_Retorno.Substring(15, 2));
            CALTARIX.Bancario.CNAB.Std.CAIXA.C240.clsRegistro_Detalhe_Seg_U objRetorno_Seg_U = new CALTARIX.Bancario.CNAB.Std.CAIXA.C240.clsRegistro_Detalhe_Seg_U(objServico);

            objRetorno_Seg_U.Controle_Registro = "3";
            objRetorno_Seg_U.Dados_Titulo_Acrescimo = Convert.ToDecimal(sLinha_Retorno.Substring(17, 13) + "," + sLinha_Retorno.Substring(30, 2));
            objRetorno_Seg_U.Dados_Titulo_Desconto = Convert.ToDecimal(sLinha_Retorno.Substring(32, 13) + "," + sLinha_Retorno.Substring(45, 2));
            objRetorno_Seg_U.Dados_Titulo_Abatimento = Convert.ToDecimal(sLinha_Retorno.Substring(47, 13) + "," + sLinha_Retorno.Substring(60, 2));
            objRetorno_Seg_U.Dados_Titulo_IOF = Convert.ToDecimal(sLinha_Retorno.Substring(62, 13) + "," + sLinha_Retorno.Substring(75, 2));
            objRetorno_Seg_U.Dados_Titulo_Valor_Pago = Convert.ToDecimal(sLinha_Retorno.Substring(77, 13) + "," + sLinha_Retorno.Substring(90, 2));
            objRetorno_Seg_U.Dados_Titulo_Valor_Liquido = Convert.ToDecimal(sLinha_Retorno.Substring(92, 13) + "," + sLinha_Retorno.Substring(105, 2));
            objRetorno_Seg_U.Outras_Despesas = Convert.ToDecimal(sLinha_Retorno.Substring(107, 13) + "," + sLinha_Retorno.Substring(120, 2));
            objRetorno_Seg_U.Outros_Creditos = Convert.ToDecimal(sLinha_Retorno.Substring(122, 13) + "," + sLinha_Retorno.Substring(135, 2));
            // The date at index 137 is skipped when its year digits at index 141 are "0000".
            // Otherwise it is parsed from ddMMyyyy as "dd/MM/yyyy" under the current culture.
            if (sLinha_Retorno.Substring(141, 4) != "0000")
                objRetorno_Seg_U.Data_Ocorrencia = Convert.ToDateTime(sLinha_Retorno.Substring(137, 2) + "/" + sLinha_Retorno.Substring(139, 2) + "/" + sLinha_Retorno.Substring(141, 4));
            // The credit date at index 145 is checked the same way, on its year digits at index
            // 149.
            if (sLinha_Retorno.Substring(149, 4) != "0000")
                objRetorno_Seg_U.Data_Credito = Convert.ToDateTime(sLinha_Retorno.Substring(145, 2) + "/" + sLinha_Retorno.Substring(147, 2) + "/" + sLinha_Retorno.Substring(149, 4));
            objRetorno_Seg_U.Ocorrencia_Pagador_Codigo = "";
            objRetorno_Seg_U.Ocorrencia_Pagador_Data_Ocorrencia = "";
            objRetorno_Seg_U.Ocorrencia_Pagador_Valor_Ocorrencia = 0;
            objRetorno_Seg_U.Ocorrencia_Pagador_Complemento_Ocorrencia = "";
            objRetorno_Seg_U.Codigo_Banco_Correspondente = 0;
            objRetorno_Seg_U.Numero_Banco_Correspondente = 0;
            objRetorno_Seg_U.CNAB = "";

            return objRetorno_Seg_U;
        }

        /// <summary>
        /// Reads nothing from the line: the type is "5" and all counts and totals are zero.
        /// </summary>
        private CALTARIX.Bancario.CNAB.Std.CAIXA.C240.clsRetorno_Trailler_Lote _Montar_Trailler_Lote(string sLinha_Retorno)
        {
            CALTARIX.Bancario.CNAB.Std.CAIXA.C240.clsRetorno_Trailler_Lote objRetorno_Trailler_Lote = new CALTARIX.Bancario.CNAB.Std.CAIXA.C240.clsRetorno_Trailler_Lote();

            objRetorno_Trailler_Lote.Controle_Registro = "5";
            objRetorno_Trailler_Lote.Qtde_Registros = 0;
            objRetorno_Trailler_Lote.Totalizacao_Cobranca_Simples_Qtd = 0;
            objRetorno_Trailler_Lote.Totalizacao_Cobranca_Simples_Valor = 0;

            return objRetorno_Trailler_Lote;
        }

        /// <summary>
        /// Reads nothing from the line: batch 9999, type "9", one batch and a record count of zero.
        /// </summary>
        private CALTARIX.Bancario.CNAB.Std.CAIXA.C240.clsRetorno_Trailler_Arquivo _Montar_Trailler_Arquivo(string sLinha_Retorno)
        {
            CALTARIX.Bancario.CNAB.Std.CAIXA.C240.clsRetorno_Trailler_Arquivo objRetorno_Trailler_Arquivo = new CALTARIX.Bancario.CNAB.Std.CAIXA.C240.clsRetorno_Trailler_Arquivo();

            objRetorno_Trailler_Arquivo.Controle_Lote = 9999;
            objRetorno_Trailler_Arquivo.Controle_Registro = "9";
            objRetorno_Trailler_Arquivo.Totais_Qtde_Lotes = 1;
            objRetorno_Trailler_Arquivo.Totais_Qtde_Registros = 0;

            return objRetorno_Trailler_Arquivo;
        }
    }
}
