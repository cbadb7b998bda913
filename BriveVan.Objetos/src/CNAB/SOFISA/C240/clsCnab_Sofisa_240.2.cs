/*
 * Builds the text of a CNAB 240 remittance file from a list of receivable titles, and parses a
 * CNAB 240 return file back into a clsRetorno_Cnab. Montar_Arquivo_Remessa writes a file header,
 * one lot header, four detail segments (P, Q, R, S) per title, a lot trailer and a file trailer.
 * It reads most per-account settings through clsParametro, keyed by the bank account's Pkey, and
 * takes the file sequence from the CNAB_File table. Montar_Classe_Retorno reads the return file
 * line by line, hands each line to a private _Montar_* builder chosen by its record-type column,
 * and pairs each T segment with the line after it as its U segment. The record counters are locals
 * of each method; the parser passes its segment counter to the T and U builders by reference.
 */
using CALTARIX;
using CALTARIX.Dominio.Std;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.IO;

using BriveVan;
using CALTARIX.Bancario.CNAB.Std.SOFISA.C240;

namespace BriveVan.Objetos.CNAB.SOFISA.C240
{
	/// <summary>
	/// Has no fields, so each call depends only on its arguments, the database reached through the
	/// connection, and the file it reads.
	/// </summary>
	public class clsCnab_Sofisa_240
	{
        #region "Montar arquivo remessa"
        /// <summary>
        /// Returns the whole remittance as one string and writes nothing to sCaminho_Arquivo, which
        /// is never read. Lines are joined with AppendLine, and the last one has no trailing line
        /// break. Qtde_Registros counts every appended record except the two trailers, and it feeds
        /// the trailer totals at the end.
        /// </summary>
        public string Montar_Arquivo_Remessa(CALTARIX.ConexaoSqlClient objConexao, string sCaminho_Arquivo
            , List<clsTitulo_Receber> objTitulos, clsConta_Bancaria objContaBancario)
        {
            decimal Qtde_Registros;
            decimal Qtd_Titulo;
            decimal Valor_Total;

            Qtde_Registros = 0;
            Qtd_Titulo = 0;
            Valor_Total = 0;

            StringBuilder sArquivo = new StringBuilder();

            
            clsServico objServico = new clsServico();

            #region "Header do Arquivo"
            clsRemessa_Header_Arquivo objHeaderArq = new clsRemessa_Header_Arquivo();

            objHeaderArq.Controle_Lote = 0;
            objHeaderArq.Controle_Registro = "0";
            objHeaderArq.Empresa_Inscricao_Tipo = clsTipos_Enum.eTipo_Inscricao_Empresa.CNPJ;
            // The company's CNPJ and name come from the branch of the first title, so objTitulos
            // must hold at least one element; an empty list throws ArgumentOutOfRangeException
            // here.
            objHeaderArq.Empresa_Inscricao_Numero = objTitulos[0].Filial.CNPJ;
            // Each clsParametro.Pegar call looks a setting up by its name plus the account Pkey as
            // a string, so every account can carry its own codes.
            objHeaderArq.Empresa_Codigo_Empresa = clsParametro.Pegar(objConexao,"sofisa_240_CodigoEmpresa", objContaBancario.Pkey.ToString()).Valor;
            objHeaderArq.Empresa_Codigo_Convenio = clsParametro.Pegar(objConexao, "sofisa_240_CodigoConvenio", objContaBancario.Pkey.ToString()).Valor;
            // Splits the beneficiary code into everything but its last character and that last
            // character, e.g. "12345" gives "1234" and "5". A code shorter than one character
            // makes Substring throw.
            string sCC = clsParametro.Pegar(objConexao, "sofisa_240_CodigoBeneficiario", objContaBancario.Pkey.ToString()).Valor;
            sCC = sCC.Substring(0, sCC.Length - 1);
            string sDG = clsParametro.Pegar(objConexao, "sofisa_240_CodigoBeneficiario", objContaBancario.Pkey.ToString()).Valor;
            sDG = sDG.Substring(sDG.Length - 1, 1);
            objHeaderArq.Empresa_Nome = objTitulos[0].Filial.Razao_Social;
            objHeaderArq.Banco_Nome = "BANCO SOFISA SA";
            objHeaderArq.Arquivo_Codigo = 1;
            objHeaderArq.Arquivo_Data_Geracao = DateTime.Now;
            objHeaderArq.Arquivo_Hora_Geracao = DateTime.Now;
            StringBuilder Strsql = new StringBuilder();
            DataSet Sql = new DataSet();
            // The next file sequence is one more than the number of CNAB_File rows for this
            // account with cnfi_envi = 1; with four such rows the header gets 5.
            Strsql.Append(string.Format("select count(0)+1  as Sequencial from CNAB_File where cnfi_Bacc_Fkey = '{0}' and cnfi_envi = 1",objContaBancario.Pkey));
            DataSet ds = objConexao.Carregar_DataSet(Strsql.ToString());
            // A query that returns no table or no row falls back to sequence 1.
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                objHeaderArq.Arquivo_Sequencia = Convert.ToInt32(ds.Tables[0].Rows[0]["Sequencial"].ToString());
            else
                objHeaderArq.Arquivo_Sequencia = 1;

            objHeaderArq.Arquivo_Layout = clsParametro.Pegar(objConexao, "sofisa_240_LayoutArquivo", objContaBancario.Pkey.ToString()).Valor;
            objHeaderArq.Arquivo_Desnsidade = 1600;
            objHeaderArq.Reservado_Banco = "";
            objHeaderArq.Reservado_Empresa = "";

            // The file header is the first of the records counted in Qtde_Registros.
            Qtde_Registros++;
            sArquivo.AppendLine(objHeaderArq.ToString());
            #endregion

            #region "Header do Lote"
            clsRemessa_Header_Lote objHeaderLote = new clsRemessa_Header_Lote();

            objHeaderLote.Controle_Registro = "1";
            objHeaderLote.Empresa_Inscricao_Tipo = clsTipos_Enum.eTipo_Inscricao_Empresa.CNPJ;
            objHeaderLote.Empresa_Inscricao_Numero = objTitulos[0].Filial.CNPJ;
            objHeaderLote.Empresa_Codigo_Empresa = objHeaderArq.Empresa_Codigo_Empresa;
            objHeaderLote.Empresa_Codigo_Convenio = objHeaderArq.Empresa_Codigo_Convenio;
            objHeaderLote.Empresa_Nome = objTitulos[0].Filial.Razao_Social;
            objHeaderLote.Informacao_1 = "";
            objHeaderLote.Informacao_2 = "";
            objHeaderLote.Controle_Cobrança_Num_Rem_Ret = 1;
            objHeaderLote.Controle_Cobranca_Data_Gravacao = DateTime.Now;
            objHeaderLote.Data_do_Credito = DateTime.Now;

            Qtde_Registros++;
            sArquivo.AppendLine(objHeaderLote.ToString());
            #endregion

            #region "Segmento"
            // Numbers the detail records of the lot across all titles, one per segment: the first
            // title takes 1 to 4 for P, Q, R and S, and the second takes 5 to 8.
            int sequencial = 1;
            foreach (clsTitulo_Receber objTit in objTitulos)
            {
                objServico = new clsServico();
                objServico.Sequencia_Registro = sequencial++;
                objServico.Segmento = "P";
                objServico.Cod_Mov_Remessa = clsTipos_Enum.eCodigo_Movimento_Remessa.Entrada_Registro;

                clsRegistro_Detalhe_Seg_P objSeguimP = new clsRegistro_Detalhe_Seg_P(objServico);
                objSeguimP.Controle_Registro = "3";
                objSeguimP.Empresa_Codigo_Convenio = objHeaderArq.Empresa_Codigo_Convenio;

                // The correspondent-bank setting is read again for every title. Only the exact
                // string "637" takes the first branch, and any other value, including an empty
                // one, takes the default. The same value also chooses the branches of the Q and R
                // segments below.
                string sBCorrespondente = clsParametro.Pegar(objConexao, "sofisa_240_BancoCorrespondente", objContaBancario.Pkey.ToString()).Valor;
                switch (sBCorrespondente)
                {
                    case "637":
                        #region "Correspondentes carteira 637"
                        objSeguimP.Direcionamento_Cobranca = "5";
                        objSeguimP.Modalidade_Cobranca_Correspontente = "000";
                        objSeguimP.Modalidade_Cobranca_Cedente = "121";
                        // With correspondent 637 the title's own Nosso_Numero goes in segment P;
                        // in the default branch it is left empty and goes into segment Q instead.
                        objSeguimP.Nosso_Numero = objTit.Nosso_Numero;                       
                        break;
                        #endregion

                    default: //banco correspondente '033'
                        objSeguimP.Direcionamento_Cobranca = "4";
                        objSeguimP.Modalidade_Cobranca_Correspontente = "115";
                        objSeguimP.Modalidade_Cobranca_Cedente = "";
                        objSeguimP.Nosso_Numero = string.Empty;
                        break;
                }

                // Caracteristica_Cobranca_Documento and Caracteristica_Cobranca_Cadastramento are
                // assigned again further down, to "1" and "1", and those later values are what
                // objSeguimP.ToString writes.
                objSeguimP.Caracteristica_Cobranca_Carteira = "1";
                objSeguimP.Caracteristica_Cobranca_Cadastramento = "0";
                objSeguimP.Caracteristica_Cobranca_Documento = "";
                objSeguimP.Caracteristica_Cobranca_Emissao_Boleto = clsTipos_Enum.eIdentificacao_Emissao_Boleto.Cliente;
                objSeguimP.Caracteristica_Cobranca_Distrib_Boleto = clsTipos_Enum.eIdentificacao_Distribuicao_Boleto.Cliente;
                objSeguimP.Num_Documento = objTit.Documento;
                objSeguimP.Data_Vencimento = objTit.Vencimento_Original;
                objSeguimP.Valor_Titulo = objTit.Valor_Emissao;
                objSeguimP.Agencia_Cobradora = "00000";
                objSeguimP.Agencia_DV = "";
                objSeguimP.Especie_Titulo = clsTipos_Enum.eEspecie_Titulo.NP;
                objSeguimP.Aceite = clsTipos_Enum.eIdentificacao_Titulo.Não;
                objSeguimP.Data_Emissao_Titulo = objTit.Data_Emissao;

                // Interest setting: 2 sends the configured percentage as a monthly rate, 1 turns
                // it into a fixed amount per day, and 0 or any other integer means no interest. A
                // non-numeric value makes Convert.ToInt32 throw FormatException and aborts the
                // whole file.
                string sJuros_Mora = clsParametro.Pegar(objConexao, "sofisa_240_JurosMoraCodigo", objContaBancario.Pkey.ToString()).Valor;
                if (Convert.ToInt32(sJuros_Mora) == 2)
                {
                    objSeguimP.Juros_Mora_Codigo = clsTipos_Enum.eCodigo_Juros_Mora.Taxa_Mensal;
                    // Interest starts the day after the original due date, so a title due on the
                    // 10th accrues from the 11th.
                    objSeguimP.Juros_Data_Mora = objTit.Vencimento_Original.AddDays(1);
                    objSeguimP.Juros_Mora = Convert.ToDecimal(clsParametro.Pegar(objConexao, "sofisa_240_JurosMoraPerc", objContaBancario.Pkey.ToString()).Valor);
                }
                else
                {
                    if (Convert.ToInt32(sJuros_Mora) == 1)
                    {
                        objSeguimP.Juros_Mora_Codigo = clsTipos_Enum.eCodigo_Juros_Mora.Valor_por_dia;
                        objSeguimP.Juros_Data_Mora = objTit.Vencimento_Original.AddDays(1);
                        // The per-day amount is title value times percentage over 100, e.g.
                        // 1000.00 with a setting of 0.5 gives 5.00 per day.
                        objSeguimP.Juros_Mora = objSeguimP.Valor_Titulo * Convert.ToDecimal(clsParametro.Pegar(objConexao, "sofisa_240_JurosMoraPerc", objContaBancario.Pkey.ToString()).Valor) / 100;
                    }
                    else
                    {
                        if (Convert.ToInt32(sJuros_Mora) == 0)
                        {
                            objSeguimP.Juros_Mora_Codigo = clsTipos_Enum.eCodigo_Juros_Mora.Sem_Juros;
                            // Without interest the date is DateTime.MinValue and the amount 0; the
                            // zero code and any unknown code end up with identical fields.
                            objSeguimP.Juros_Data_Mora = DateTime.MinValue;
                            objSeguimP.Juros_Mora = 0;
                        }
                        else
                        {
                            objSeguimP.Juros_Mora_Codigo = clsTipos_Enum.eCodigo_Juros_Mora.Sem_Juros;
                            objSeguimP.Juros_Data_Mora = DateTime.MinValue;
                            objSeguimP.Juros_Mora = 0;
                        }
                    }
                }

                objSeguimP.Desconto_Codigo = clsTipos_Enum.eCodigo_Desconto.Sem_Desconto;
                objSeguimP.Desconto_Data = DateTime.MinValue;
                objSeguimP.Desconto_Desconto = 0;
                objSeguimP.Varlor_IOF = 0;
                objSeguimP.Valor_Abatimento = 0;
                // The company-use field of segment P carries the title's Pkey.
                objSeguimP.Uso_Empresa_Beneficiario = objTit.Pkey;

                // Protest setting: 1 protests after the configured number of business days, 2
                // returns without protest, and 3 or any other integer means no protest with term
                // 0. Non-numeric text throws as with the interest code.
                string sProtesto = clsParametro.Pegar(objConexao, "sofisa_240_CodigoProtesto", objContaBancario.Pkey.ToString()).Valor;
                if (Convert.ToInt32(sProtesto) == 1)
                {
                    objSeguimP.Codigo_Protesto = clsTipos_Enum.eCodigo_Protesto.ProtestarDias_Uteis;
                    objSeguimP.Prazo_Protesto = Convert.ToInt32(clsParametro.Pegar(objConexao, "sofisa_240_DiasProtesto", objContaBancario.Pkey.ToString()).Valor);
                }
                else
                {
                    if (Convert.ToInt32(sProtesto) == 2)
                    {
                        // This branch leaves Prazo_Protesto unassigned, so the segment keeps
                        // whatever value the object starts with.
                        objSeguimP.Codigo_Protesto = clsTipos_Enum.eCodigo_Protesto.DevolversemProtestar;
                    }
                    else
                    {
                        if (Convert.ToInt32(sProtesto) == 3)
                        {
                            objSeguimP.Codigo_Protesto = clsTipos_Enum.eCodigo_Protesto.NaoProtestar;
                            objSeguimP.Prazo_Protesto = 0;
                        }
                        else
                        {
                            objSeguimP.Codigo_Protesto = clsTipos_Enum.eCodigo_Protesto.NaoProtestar;
                            objSeguimP.Prazo_Protesto = 0;
                        }
                    }
                }
                               

                objSeguimP.Codigo_Moeda = clsTipos_Enum.eCodigo_Moeda.Real;
                objSeguimP.Numero_Contrato = "0000000000";

                objSeguimP.Caracteristica_Cobranca_Documento = "1";
                objSeguimP.Caracteristica_Cobranca_Cadastramento = "1";

                objSeguimP.Codigo_Baixa_Devolucao = "2";
                objSeguimP.Prazo_Baixa_Devolucao = "000";
                

                // Segment P is written and counted before Q, R and S are built. Segment R later
                // reads objSeguimP.Data_Vencimento and Valor_Titulo, so P must be filled first.
                Qtde_Registros++;
                sArquivo.AppendLine(objSeguimP.ToString());

                // Each segment gets its own clsServico carrying the next sequence number and its
                // segment letter. All four use the entry-registration movement code.
                objServico = new clsServico();
                objServico.Sequencia_Registro = sequencial++;
                objServico.Segmento = "Q";
                objServico.Cod_Mov_Remessa = clsTipos_Enum.eCodigo_Movimento_Remessa.Entrada_Registro;

                clsRegistro_Detalhe_Seg_Q objSeguimQ = new clsRegistro_Detalhe_Seg_Q(objServico);
                objSeguimQ.Controle_Registro = "3";
                // Only Pessoa_Juridica customers are sent with a CNPJ; any other Tipo_Pessoa is
                // sent as CPF with the customer's CPF.
                if (objTit.Cliente.Tipo_Pessoa == clsCliente.eTipo_Pessoa.Pessoa_Juridica)
                {
                    objSeguimQ.Pagador_Tipo_Inscricao = clsTipos_Enum.eTipo_Inscricao_Empresa.CNPJ;
                    objSeguimQ.Pagador_Numero_Inscricao = objTit.Cliente.CNPJ;
                }
                else
                {
                    objSeguimQ.Pagador_Tipo_Inscricao = clsTipos_Enum.eTipo_Inscricao_Empresa.CPF;
                    objSeguimQ.Pagador_Numero_Inscricao = objTit.Cliente.CPF;
                }
                // The name, street plus number, and district first have their punctuation turned
                // into spaces by Remover_Caracter_Sofisa, then pass through
                // Funcoes.Texto.Remover_Caracter_Especial. City and state are copied without this
                // cleanup.
                objSeguimQ.Pagador_Nome = Funcoes.Texto.Remover_Caracter_Especial(Remover_Caracter_Sofisa(objTit.Cliente.Razao_Social));
                objSeguimQ.Pagador_Endereco = Funcoes.Texto.Remover_Caracter_Especial(Remover_Caracter_Sofisa(objTit.Cliente.Endereco_Cobranca.Logradouro + " " + objTit.Cliente.Endereco_Cobranca.Numero));
                objSeguimQ.Pagador_Bairro = Funcoes.Texto.Remover_Caracter_Especial(Remover_Caracter_Sofisa(objTit.Cliente.Endereco_Cobranca.Bairro));

                // A null postal code becomes "" and then "00000000". A short one is padded with
                // leading zeros, e.g. "1310100" becomes "01310100", split into "01310" and "100".
                // Characters past the eighth are dropped by the two Substring calls.
                string sCep = objTit.Cliente.Endereco_Cobranca.CEP?.Trim() ?? "";
                if (sCep.Length < 8)
                    sCep = sCep.PadLeft(8, '0');
                
                objSeguimQ.Pagador_CEP = sCep.Substring(0, 5);
                objSeguimQ.Pagador_Sufixo_CEP = sCep.Substring(5, 3);
                objSeguimQ.Pagador_Cidade = objTit.Cliente.Endereco_Cobranca.Cidade.Nome;
                objSeguimQ.Pagador_UF = objTit.Cliente.Endereco_Cobranca.Cidade.UF.Sigla;
                objSeguimQ.Sacador_Avalista_Tipo_Inscricao = clsTipos_Enum.eTipo_Inscricao_Empresa.Isento;
                objSeguimQ.Sacador_Avalista_Numero_Inscricao = "";
                objSeguimQ.Sacador_Avalista_Nome = "";

                // The 637 branch sends compensation code "000" and no correspondent Nosso_Numero.
                // Any other setting sends the setting itself as the compensation bank code.
                switch (sBCorrespondente)
                {
                    case "637":
                        objSeguimQ.Nosso_Numero_Banco_Correspondente = "";
                        objSeguimQ.Codigo_Banco_Correspondente_Compensacao = "000";
                        break;
                    default: //banco correspondente '033'
                        objSeguimQ.Codigo_Banco_Correspondente_Compensacao = sBCorrespondente;
                        // Only the digits of the title's Nosso_Numero are kept and passed to
                        // Preencher_Zeros with width 13.
                        objSeguimQ.Nosso_Numero_Banco_Correspondente = Funcoes.Texto.Preencher_Zeros( Funcoes.Texto.Pegar_Numeros(objTit.Nosso_Numero),13);
                        break;
                }
               

                Qtde_Registros++;
                sArquivo.AppendLine(objSeguimQ.ToString());

                objServico = new clsServico();
                objServico.Sequencia_Registro = sequencial++;
                objServico.Segmento = "R";
                objServico.Cod_Mov_Remessa = clsTipos_Enum.eCodigo_Movimento_Remessa.Entrada_Registro;

                clsRegistro_Detalhe_Seg_R objSeguimR = new clsRegistro_Detalhe_Seg_R(objServico);
                objSeguimR.Controle_Registro = "3";
                // Segment R sends no second or third discount: code Sem_Desconto,
                // DateTime.MinValue and zero.
                objSeguimR.Desconto2_Codigo = clsTipos_Enum.eCodigo_Desconto.Sem_Desconto;
                objSeguimR.Desconto2_Data = DateTime.MinValue;
                objSeguimR.Desconto2_Valor = 0;
                objSeguimR.Desconto3_Codigo = clsTipos_Enum.eCodigo_Desconto.Sem_Desconto;
                objSeguimR.Desconto3_Data = DateTime.MinValue;
                objSeguimR.Desconto3_Valor = 0;

                // Fine setting: 2 sends the configured value as a percentage, 1 converts it into a
                // fixed amount, and 0 or any other integer means no fine. Non-numeric text throws
                // FormatException.
                string sMulta = clsParametro.Pegar(objConexao, "sofisa_240_MultaCodigo", objContaBancario.Pkey.ToString()).Valor;
                if (Convert.ToInt32(sMulta) == 2)
                {
                    objSeguimR.Multa_Codigo = clsTipos_Enum.eCodigo_Multa.Percentual;
                    // For both fine codes the fine date is five days after the due date written in
                    // segment P, e.g. due on the 10th gives the 15th.
                    objSeguimR.Multa_Data = objSeguimP.Data_Vencimento.AddDays(5);
                    objSeguimR.Multa_Valor = Convert.ToDecimal(clsParametro.Pegar(objConexao, "sofisa_240_MultaPercentual", objContaBancario.Pkey.ToString()).Valor);
                }
                else
                {
                    if (Convert.ToInt32(sMulta) == 1)
                    {
                        objSeguimR.Multa_Codigo = clsTipos_Enum.eCodigo_Multa.Valor_Fixo;
                        objSeguimR.Multa_Data = objSeguimP.Data_Vencimento.AddDays(5);
                        // The fixed fine is title value times percentage over 100, e.g. 1000.00
                        // with a setting of 2 gives 20.00.
                        objSeguimR.Multa_Valor = objSeguimP.Valor_Titulo * Convert.ToDecimal(clsParametro.Pegar(objConexao, "sofisa_240_MultaPercentual", objContaBancario.Pkey.ToString()).Valor) / 100;
                    }
                    else
                    {
                        if (Convert.ToInt32(sMulta) == 0)
                        {
                            objSeguimR.Multa_Codigo = clsTipos_Enum.eCodigo_Multa.Sem_Multa;
                            // Without a fine the date is five days after the moment the file is
                            // generated, not after the due date.
                            objSeguimR.Multa_Data = DateTime.Now.AddDays(5);
                            objSeguimR.Multa_Valor = 0;
                        }
                        else
                        {
                            objSeguimR.Multa_Codigo = clsTipos_Enum.eCodigo_Multa.Sem_Multa;
                            objSeguimR.Multa_Data = DateTime.Now.AddDays(5);
                            objSeguimR.Multa_Valor = 0;
                        }
                    } 
                }

                objSeguimR.Informação_Pagador = "";
                objSeguimR.Informacao_3 = "";
                objSeguimR.Informacao_4 = "";
                objSeguimR.Codigo_Correncia_Pagador = "00000000";
                // The 637 branch leaves all debit-account fields empty; the default branch fills
                // the bank, branch and account with zeros of width 3, 5 and 12 and leaves the
                // check digits empty.
                switch (sBCorrespondente)
                {
                    case "637":
                        objSeguimR.Dados_Debito_Banco = "";
                        objSeguimR.Dados_Debito_Agencia = "";
                        objSeguimR.Dados_Debito_Agencia_DV = "";
                        objSeguimR.Dados_Debito_Conta_Corrente = "";
                        objSeguimR.Dados_Debito_Conta_Corrente_DV = "";
                        objSeguimR.Dados_Debito_DV = "";
                        break;
                    default: //banco correspondente '033'
                        objSeguimR.Dados_Debito_Banco = "000";
                        objSeguimR.Dados_Debito_Agencia = "00000";
                        objSeguimR.Dados_Debito_Agencia_DV = "";
                        objSeguimR.Dados_Debito_Conta_Corrente = "000000000000";
                        objSeguimR.Dados_Debito_Conta_Corrente_DV = "";
                        objSeguimR.Dados_Debito_DV = "";
                        break;
                }
                objSeguimR.Aviso_Debito_Automatico = "0";//** Aviso de Débito em Conta (0=Não;1=Sim)


                Qtde_Registros++;
                sArquivo.AppendLine(objSeguimR.ToString());

                objServico = new clsServico();
                objServico.Sequencia_Registro = sequencial++;
                objServico.Segmento = "S";
                objServico.Cod_Mov_Remessa = clsTipos_Enum.eCodigo_Movimento_Remessa.Entrada_Registro;

                clsRegistro_Detalhe_Seg_S objSeguimS = new clsRegistro_Detalhe_Seg_S(objServico);
                objSeguimS.Controle_Registro = "3";
                objSeguimS.Tipo_Impressao = clsTipos_Enum.eIdentificacao_Impressao.Impressao_Normal;
                objSeguimS.Numero_Linha_Impressa = "03";
                objSeguimS.Mensagem = "";
                objSeguimS.Tipo_Fonte = "01";
                objSeguimS.Tipo_Impressao_Corpo = "";
                // Informacao_5, Informacao_6 and Informacao_7 come from three account parameters,
                // and Informacao_8 and Informacao_9 stay empty.
                objSeguimS.Informacao_5 = clsParametro.Pegar(objConexao, "sofisa_240_ObsInfo5Corpo", objContaBancario.Pkey.ToString()).Valor;
                objSeguimS.Informacao_6 = clsParametro.Pegar(objConexao, "sofisa_240_ObsInfo6Mora", objContaBancario.Pkey.ToString()).Valor;
                objSeguimS.Informacao_7 = clsParametro.Pegar(objConexao, "sofisa_240_ObsInformacao6Mora", objContaBancario.Pkey.ToString()).Valor;
                objSeguimS.Informacao_8 = "";
                objSeguimS.Informacao_9 = "";


                Qtde_Registros++;
                sArquivo.AppendLine(objSeguimS.ToString());

                // Title count and total value are taken only after all four segments are written,
                // so each title adds one to Qtd_Titulo and its Valor_Titulo to Valor_Total.
                Qtd_Titulo++;
                Valor_Total += objSeguimP.Valor_Titulo;

            }

            clsRemessa_Trailer_Lote objTraillerLote = new clsRemessa_Trailer_Lote();

            objTraillerLote.Controle_Registro = "5";
            // At this point Qtde_Registros holds the file header, the lot header and four records
            // per title, e.g. 2 + 4 × 3 = 14 for three titles; the lot trailer itself is not added
            // to the count.
            objTraillerLote.Qtde_Registros = Qtde_Registros;
            objTraillerLote.Totalizacao_Cobranca_Simples_Qtd = Qtd_Titulo;
            objTraillerLote.Totalizacao_Cobranca_Simples_Valor = Valor_Total;

            sArquivo.AppendLine(objTraillerLote.ToString());
            #endregion

            #region "Header Trailer"
            clsRemessa_Trailer_Arquivo objTraillerArq = new clsRemessa_Trailer_Arquivo();

            objTraillerArq.Controle_Lote = 9999;
            objTraillerArq.Controle_Registro = "9";
            objTraillerArq.Totais_Qtde_Lotes = 1;//sempre se refere ao header de lote  
            // The file total adds 2 to the lot trailer's count, so the three-title example gives
            // 16.
            objTraillerArq.Totais_Qtde_Registros = objTraillerLote.Qtde_Registros + 2;//acrescenta o header e trailler de arquivo ao numero total de registros 

            // Uses Append rather than AppendLine, so the returned text ends right after the file
            // trailer.
            sArquivo.Append(objTraillerArq.ToString()); 
            #endregion

            return sArquivo.ToString();
        }
        #endregion

        #region "Montar classe retorno"
        /// <summary>
        /// Fills objRetorno_Cnab in place from the file at sPath and returns nothing. Each pair of
        /// T and U lines becomes a new clsSeguimentos added to objRetorno_Cnab.Seguimentos, while
        /// header and trailer lines overwrite the single properties. A later line of the same type
        /// replaces an earlier one.
        /// </summary>
        public void Montar_Classe_Retorno(String sPath, clsRetorno_Cnab objRetorno_Cnab)
        {
            using (StreamReader objStreamReader = new StreamReader(sPath))
            {
                //REGISTRO - SEG. T
                clsSeguimentos cSeguimentoTU = new clsSeguimentos();
                // Shared with _Montar_Seguimento_T and _Montar_Seguimento_U by reference, so the
                // first pair gets 1 and 2 and the next pair 3 and 4.
                int Sequencial = 1;

                // Peek returns -1 at end of stream, so the loop stops once every line has been
                // read, including lines consumed inside the T branch.
                while (objStreamReader.Peek() >= 0)
                {
                    // Column index 7 holds the record type. Every line must be at least eight
                    // characters long, since a shorter one makes Substring throw
                    // ArgumentOutOfRangeException.
                    String sLinha_Retorno = objStreamReader.ReadLine();

                    //Registro Header do Arquivo
                    if (sLinha_Retorno.Substring(7, 1) == "0")
                    {
                        objRetorno_Cnab.Header_Arquivo = _Montar_Header_Arquivo(sLinha_Retorno);
                    }

                    //Registro Header do Lote
                    if (sLinha_Retorno.Substring(7, 1) == "1")
                    {
                        objRetorno_Cnab.Header_Lote = _Montar_Header_Lote(sLinha_Retorno);
                    }

                    //Registro Detalhe nConcatt  - Segmento T
                    if (sLinha_Retorno.Substring(7, 1) == "3")
                    {
                        // Within detail records, index 13 holds the segment letter, and only T
                        // starts a pair. Detail lines of any other segment are skipped unless they
                        // follow a T.
                        if (sLinha_Retorno.Substring(13, 1) == "T")
                        {
                            cSeguimentoTU = new clsSeguimentos();
                            cSeguimentoTU.Registro_Detalhe_Seg_T = _Montar_Seguimento_T(sLinha_Retorno, ref Sequencial);

                            // Assumes the U line comes directly after its T. After this read,
                            // sLinha_Retorno holds the U line, whose type column is "3", so the
                            // trailer checks below do not match it.
                            sLinha_Retorno = objStreamReader.ReadLine();
                            cSeguimentoTU.Registro_Detalhe_Seg_U = _Montar_Seguimento_U(sLinha_Retorno, ref Sequencial);

                            objRetorno_Cnab.Seguimentos.Add(cSeguimentoTU);
                        }
                    }

                    //Registro Trailler de Lote
                    if (sLinha_Retorno.Substring(7, 1) == "5")
                    {
                        objRetorno_Cnab.Trailler_Lote = _Montar_Trailler_Lote(sLinha_Retorno);
                    }

                    //Registro Trailler de Arquivo
                    if (sLinha_Retorno.Substring(7, 1) == "9")
                    {
                        objRetorno_Cnab.Trailler_Arquivo = _Montar_Trailler_Arquivo(sLinha_Retorno);
                    }

                }// fim while
            }//fim using

        }

        /// <summary>
        /// Takes only the company CNPJ (14 characters from index 18) and the generation date from
        /// the line; every other field is a constant or the current time.
        /// </summary>
        private clsRetorno_Header_Arquivo _Montar_Header_Arquivo(String sLinha_Retorno)
        {
            clsServico objServico = new clsServico();

            CALTARIX.Bancario.CNAB.Std.SOFISA.C240.clsRetorno_Header_Arquivo objHeaderArq = new CALTARIX.Bancario.CNAB.Std.SOFISA.C240.clsRetorno_Header_Arquivo();

            objHeaderArq.Controle_Lote = 0;
            objHeaderArq.Controle_Registro = "0";
            objHeaderArq.Empresa_Inscricao_Tipo = clsTipos_Enum.eTipo_Inscricao_Empresa.CNPJ;
            objHeaderArq.Empresa_Inscricao_Numero = sLinha_Retorno.Substring(18, 14);
            objHeaderArq.Empresa_Convenio = "";
            objHeaderArq.Empresa_CC_Agencia_Codigo = "";
            objHeaderArq.Empresa_CC_Agencia_DV = "";
            objHeaderArq.Empresa_CC_Conta_Numero = "";
            objHeaderArq.Empresa_CC_Conta_DV = "";
            objHeaderArq.Empresa_CC_DV = "0";
            objHeaderArq.Empresa_Nome = "";
            objHeaderArq.Banco_Nome = "";
            objHeaderArq.Arquivo_Codigo = 1;
            // The date is built as day/month/year from index 143 and parsed by Convert.ToDateTime
            // under the current culture. When the day and month digits are "0000" it is skipped
            // and the property keeps its initial value.
            if (sLinha_Retorno.Substring(143, 4) != "0000")
                objHeaderArq.Arquivo_Data_Geracao = Convert.ToDateTime(sLinha_Retorno.Substring(143, 2) + "/" + sLinha_Retorno.Substring(145, 2) + "/" + sLinha_Retorno.Substring(147, 4));
            objHeaderArq.Arquivo_Hora_Geracao = DateTime.Now;
            objHeaderArq.Arquivo_Sequencia = 1;
            objHeaderArq.Arquivo_Layout = "087";
            objHeaderArq.Arquivo_Desnsidade = 0;
            objHeaderArq.Reservado_Banco = "";
            objHeaderArq.Reservado_Empresa = "";

            return objHeaderArq;
        }

        /// <summary>
        /// Reads nothing from the line it is given; all fields are constants or the current time.
        /// </summary>
        private clsRetorno_Header_Lote _Montar_Header_Lote(String sLinha_Retorno)
        {
            clsRetorno_Header_Lote objHeaderLote = new clsRetorno_Header_Lote();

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
        /// Takes the movement code, Nosso_Numero, portfolio, document number, title value and
        /// company identification from the line and sets the remaining fields to zero, empty or
        /// default. It also advances the shared counter.
        /// </summary>
        private clsRegistro_Detalhe_Seg_T _Montar_Seguimento_T(String sLinha_Retorno, ref int Sequencial)
        {
            clsServico objServico = new clsServico();
            objServico.Sequencia_Registro = Sequencial++;
            objServico.Segmento = "T";
            // The two digits at index 15 are converted to int and cast to
            // eCodigo_Movimento_Retorno without a range check. Non-digits throw FormatException.
            objServico.Cod_Mov_Retorno = (clsTipos_Enum.eCodigo_Movimento_Retorno)Convert.ToInt32(sLinha_Retorno.Substring(15, 2));

            clsRegistro_Detalhe_Seg_T objSeguimT = new clsRegistro_Detalhe_Seg_T(objServico);
            objSeguimT.Controle_Registro = "3";
            objSeguimT.CC_Agencia_Codigo = "";
            objSeguimT.CC_Agencia_DV = "";
            objSeguimT.CC_Conta_Numero = "";
            objSeguimT.CC_Conta_DV = "";
            objSeguimT.CC_DV = "";
            // Nosso_Numero keeps all 20 characters, including any padding spaces or zeros.
            objSeguimT.Nosso_Numero = sLinha_Retorno.Substring(37, 20);
            // The portfolio number is the single column just before the document number, which
            // starts at position 58.
            objSeguimT.Carteira = Convert.ToInt32(sLinha_Retorno.Substring(57, 1));
            objSeguimT.Numero_Documento = sLinha_Retorno.Substring(58, 15);
            objSeguimT.Vencimento = DateTime.MinValue;
            // Amounts are 13 integer digits plus 2 decimals joined with a comma, e.g.
            // "0000000012345" and "67" give 12345.67. Convert.ToDecimal reads the comma as the
            // decimal separator only under a culture that uses it, such as pt-BR.
            objSeguimT.Valor_Titulo = Convert.ToDecimal(sLinha_Retorno.Substring(81, 13) + "," + sLinha_Retorno.Substring(94, 2));
            objSeguimT.Banco_Cobrador_Recebedor = 0;
            objSeguimT.Agencia_Cobradora = 0;
            objSeguimT.DV = 0;
            // The 25 characters at index 105 hold the company's own identification of the title.
            objSeguimT.Identificacao_Titulo_Empresa = sLinha_Retorno.Substring(105, 25);
            objSeguimT.Codigo_Moeda = default(clsTipos_Enum.eCodigo_Moeda);
            objSeguimT.Dados_Pagador_Inscricao_Tipo = 0;
            objSeguimT.Dados_Pagador_Inscricao_Numero = 0;
            objSeguimT.Dados_Pagador_Nome = "";
            objSeguimT.Numero_Contrato = 0;
            objSeguimT.Valor_Tarifa_Custas = 0;
            objSeguimT.Motivo_Ocorrencia = default(clsTipos_Enum.eMovimento_Ocorrencia);
            objSeguimT.CNAB = "";

            return objSeguimT;
        }

        /// <summary>
        /// Reads eight consecutive 15-character amounts starting at index 17, each split into 13
        /// integer and 2 decimal digits as in segment T, then the occurrence and credit dates. It
        /// must run after _Montar_Seguimento_T so the sequence numbers stay paired.
        /// </summary>
        private clsRegistro_Detalhe_Seg_U _Montar_Seguimento_U(String sLinha_Retorno, ref int Sequencial)
        {
            clsServico objServico = new clsServico();
            objServico.Sequencia_Registro = Sequencial++;
            objServico.Segmento = "U";
            objServico.Cod_Mov_Retorno = (clsTipos_Enum.eCodigo_Movimento_Retorno)Convert.ToInt32(sLinha_Retorno.Substring(15, 2));

            clsRegistro_Detalhe_Seg_U objSeguimU = new clsRegistro_Detalhe_Seg_U(objServico);
            objSeguimU.Controle_Registro = "3";
            objSeguimU.Dados_Titulo_Acrescimo = Convert.ToDecimal(sLinha_Retorno.Substring(17, 13) + "," + sLinha_Retorno.Substring(30, 2));
            objSeguimU.Dados_Titulo_Desconto = Convert.ToDecimal(sLinha_Retorno.Substring(32, 13) + "," + sLinha_Retorno.Substring(45, 2));
            objSeguimU.Dados_Titulo_Abatimento = Convert.ToDecimal(sLinha_Retorno.Substring(47, 13) + "," + sLinha_Retorno.Substring(60, 2));
            objSeguimU.Dados_Titulo_IOF = Convert.ToDecimal(sLinha_Retorno.Substring(62, 13) + "," + sLinha_Retorno.Substring(75, 2));
            objSeguimU.Dados_Titulo_Valor_Pago = Convert.ToDecimal(sLinha_Retorno.Substring(77, 13) + "," + sLinha_Retorno.Substring(90, 2));
            objSeguimU.Dados_Titulo_Valor_Liquido = Convert.ToDecimal(sLinha_Retorno.Substring(92, 13) + "," + sLinha_Retorno.Substring(105, 2));
            objSeguimU.Outras_Despesas = Convert.ToDecimal(sLinha_Retorno.Substring(107, 13) + "," + sLinha_Retorno.Substring(120, 2));
            objSeguimU.Outros_Creditos = Convert.ToDecimal(sLinha_Retorno.Substring(122, 13) + "," + sLinha_Retorno.Substring(135, 2));
            // The occurrence date is day, month and year from index 137 and is skipped when the
            // year digits are "0000". A malformed date here throws, unlike the credit date below.
            if (sLinha_Retorno.Substring(141, 4) != "0000")
                objSeguimU.Data_Ocorrencia = Convert.ToDateTime(sLinha_Retorno.Substring(137, 2) + "/" + sLinha_Retorno.Substring(139, 2) + "/" + sLinha_Retorno.Substring(141, 4));
            // The credit date is read from index 145 only when its year is not "0000". If parsing
            // fails, the catch stores DateTime.MinValue instead of aborting the file.
            if (sLinha_Retorno.Substring(149, 4) != "0000")
            {
                try
                {
                    objSeguimU.Data_Credito = Convert.ToDateTime(sLinha_Retorno.Substring(145, 2) + "/" + sLinha_Retorno.Substring(147, 2) + "/" + sLinha_Retorno.Substring(149, 4));
                }
                catch
                {
                    objSeguimU.Data_Credito = DateTime.MinValue;
                }
            }

            objSeguimU.Ocorrencia_Pagador_Codigo = "";
            objSeguimU.Ocorrencia_Pagador_Data_Ocorrencia = "";
            objSeguimU.Ocorrencia_Pagador_Valor_Ocorrencia = 0;
            objSeguimU.Ocorrencia_Pagador_Complemento_Ocorrencia = "";
            objSeguimU.Codigo_Banco_Correspondente = 0;
            objSeguimU.Numero_Banco_Correspondente = 0;
            objSeguimU.CNAB = "";

            return objSeguimU;
        }

        /// <summary>
        /// Ignores the line and returns a lot trailer with zero counts and value.
        /// </summary>
        private clsRetorno_Trailler_Lote _Montar_Trailler_Lote(String sLinha_Retorno)
        {
            clsRetorno_Trailler_Lote objTraillerLote = new clsRetorno_Trailler_Lote();

            objTraillerLote.Controle_Registro = "5";
            objTraillerLote.Qtde_Registros = 0;
            objTraillerLote.Totalizacao_Cobranca_Simples_Qtd = 0;
            objTraillerLote.Totalizacao_Cobranca_Simples_Valor = 0;

            return objTraillerLote;
        }

        /// <summary>
        /// Ignores the line and returns a file trailer with one lot and a zero record count.
        /// </summary>
        private clsRetorno_Trailler_Arquivo _Montar_Trailler_Arquivo(String sLinha_Retorno)
        {
            clsRetorno_Trailler_Arquivo objTraillerArq = new clsRetorno_Trailler_Arquivo();

            objTraillerArq.Controle_Lote = 9999;
            objTraillerArq.Controle_Registro = "9";
            objTraillerArq.Totais_Qtde_Lotes = 1;
            objTraillerArq.Totais_Qtde_Registros = 0;
            return objTraillerArq;
        }

        #region "Funções"
        /// <summary>
        /// Replaces hyphens, slashes, colons, periods and commas with spaces and trims only the
        /// ends, so "Rua A, 10" becomes "Rua A  10" with two inner spaces. A null argument throws
        /// NullReferenceException.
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
        #endregion

        #endregion
	}
}
