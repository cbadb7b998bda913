/*
 * Builds a bank collection remittance as text from a list of receivable titles, and reads a return
 * file back into objects. The remittance is assembled in a fixed order: file header, lot header,
 * then four detail segments (P, Q, R, S) for each title, then the lot trailer and the file
 * trailer. Each record is appended as one line of a StringBuilder. Interest, protest, fine and
 * printed messages are chosen by comparing the connection's server database name with a set of
 * names. Reading goes the other way: each line is dispatched on its record-type character, each T
 * segment is paired with the line after it as a U segment, and one sequence counter is shared
 * across the pairs.
 */
#region Imports
using System;
using System.IO;
using System.Text;
using System.Collections.Generic;
using EVRANO.ExportarDocumentos;
using CALTARIX.Bancario.CNAB.SICOOB.C240;
using EVRANO.Funcoes;
using CALTARIX.Std.Extensions;
#endregion

namespace BriveVan.Objetos.CNAB.SICOOB.C240
{
    /// <summary>
    /// The class has no fields, so each call builds its own records and nothing carries over
    /// between the remittance and return methods.
    /// </summary>
    public class clsCnab_Sicoob_240
    {
        #region Remessa
        /// <summary>
        /// Returns the whole remittance as one string; writing it to disk is left to the caller.
        /// The company data in both headers come from the first title's Filial, so the list must
        /// hold at least one title. An empty list throws ArgumentOutOfRangeException at
        /// objTitulos[0]. The database name read through objConexao is compared against fixed
        /// upper-case names to pick per-name rates and texts.
        /// </summary>
        public string Montar_Arquivo_Remessa(EVRANO.ConexaoSqlClient objConexao, string sCaminho_Arquivo, List<clsTitulo_Receber> objTitulos, clsConta_Bancaria objContaBancario)
        {
            // Every record except the file trailer is written with AppendLine, so lines are
            // separated by Environment.NewLine and the result has no trailing line break.
            StringBuilder contReg = new StringBuilder();

            // qtdReg counts the file header, the lot header and four segments per title, but not
            // the lot trailer. With three titles it ends at 2 + 3 × 4 = 14.
            double qtdReg = 0;
            // The title count and the running sum of P-segment values feed the lot trailer's
            // simple-collection totals.
            double qtdTitulos = 0;
            double vlrTotalTitulos = 0;

            clsServico objServico = new clsServico();

            #region Header Arquivo            

            clsRemessa_Header_Arquivo objHeader_Arquivo = new clsRemessa_Header_Arquivo();
            objHeader_Arquivo.Controle_Lote = 0;
            objHeader_Arquivo.Controle_Registro = "0";
            objHeader_Arquivo.Empresa_Inscricao_Tipo = clsTipos_Enum.eTipo_Inscricao_Empresa.CNPJ;
            objHeader_Arquivo.Empresa_Inscricao_Numero = objTitulos[0].Filial.CNPJ;
            objHeader_Arquivo.Empresa_Convenio = "";
            // The agency's last character becomes the check digit and the rest, reduced to digits,
            // becomes the code. For "30695" this gives "3069" and "5". An empty agency makes the
            // length argument -1, and Substring throws.
            objHeader_Arquivo.Empresa_CC_Agencia_Codigo = Extensoes.CALTARIX_Pegar_Numeros(objContaBancario.Agencia.Substring(0, objContaBancario.Agencia.Length - 1));
            objHeader_Arquivo.Empresa_CC_Agencia_DV = objContaBancario.Agencia.Substring(objContaBancario.Agencia.Length - 1, 1);
            // The account number is reduced to digits first, and then its last digit is split off
            // as the check digit. "12345-6" becomes "123456", giving number "12345" and DV "6".
            // The number needs at least one digit, or Substring throws.
            objHeader_Arquivo.Empresa_CC_Conta_Numero = Extensoes.CALTARIX_Pegar_Numeros(objContaBancario.Numero).Substring(0, Extensoes.CALTARIX_Pegar_Numeros(objContaBancario.Numero).Length - 1);
            objHeader_Arquivo.Empresa_CC_Conta_DV = Extensoes.CALTARIX_Pegar_Numeros(objContaBancario.Numero).Substring(Extensoes.CALTARIX_Pegar_Numeros(objContaBancario.Numero).Length - 1, 1);
            objHeader_Arquivo.Empresa_CC_DV = "";
            objHeader_Arquivo.Empresa_Nome = objTitulos[0].Filial.Razao_Social;
            objHeader_Arquivo.Banco_Nome = objContaBancario.Banco.Nome;
            objHeader_Arquivo.Arquivo_Codigo = 1;
            // The generation date and time both come from the clock at the moment of the call;
            // nothing in the titles sets them.
            objHeader_Arquivo.Arquivo_Data_Geracao = DateTime.Now;
            objHeader_Arquivo.Arquivo_Hora_Geracao = DateTime.Now;
            objHeader_Arquivo.Arquivo_Sequencia = 1;

            // Indentificação do layout do arquivo
            objHeader_Arquivo.Arquivo_Layout = "087";
            // The layout code is replaced for one database name only. The same name also sets the
            // lot header's layout version and the lot trailer's Numero_Aviso further down.
            if (objConexao.Pegar_Nome_Banco_Dados_Servidor().ToUpper() == "RENNERIO")
            {
                objHeader_Arquivo.Arquivo_Layout = "081";
            }
            objHeader_Arquivo.Arquivo_Desnsidade = 0;
            objHeader_Arquivo.Reservado_Banco = "";
            objHeader_Arquivo.Reservado_Empresa = "";

            // The counter is incremented once per record appended, which keeps it in step with the
            // lines written before the trailers.
            qtdReg++;

            contReg.AppendLine(objHeader_Arquivo.ToString());

            #endregion

            #region Header Lote

            clsRemessa_Header_Lote objHeader_Lote = new clsRemessa_Header_Lote();
            objHeader_Lote.Controle_Registro = "1";
            objHeader_Lote.Empresa_Inscricao_Tipo = clsTipos_Enum.eTipo_Inscricao_Empresa.CNPJ;
            objHeader_Lote.Empresa_Inscricao_Numero = objTitulos[0].Filial.CNPJ;
            objHeader_Lote.Empresa_Convenio = "";
            // The lot header copies the split agency and account fields from the file header, so
            // both records carry identical values without repeating the string handling.
            objHeader_Lote.Empresa_CC_Agencia_Codigo = objHeader_Arquivo.Empresa_CC_Agencia_Codigo;
            objHeader_Lote.Empresa_CC_Agencia_DV = objHeader_Arquivo.Empresa_CC_Agencia_DV;
            objHeader_Lote.Empresa_CC_Conta_Numero = objHeader_Arquivo.Empresa_CC_Conta_Numero;
            objHeader_Lote.Empresa_CC_Conta_DV = objHeader_Arquivo.Empresa_CC_Conta_DV;
            objHeader_Lote.Empresa_CC_DV = objHeader_Arquivo.Empresa_CC_DV;
            objHeader_Lote.Empresa_Nome = objTitulos[0].Filial.Razao_Social;
            objHeader_Lote.Informacao_1 = "";
            objHeader_Lote.Informacao_2 = "";
            objHeader_Lote.Controle_Cobrança_Num_Rem_Ret = 1;
            objHeader_Lote.Controle_Cobranca_Data_Gravacao = DateTime.Now;
            // The lot layout version is assigned only under this name; for any other name this
            // property is left unassigned here.
            if (objConexao.Pegar_Nome_Banco_Dados_Servidor().ToUpper() == "RENNERIO")
            {
                objHeader_Lote.Servico_Layout_Lote_Versao = "040";
            }
            objHeader_Lote.Data_do_Credito = DateTime.MinValue;

            qtdReg++;

            contReg.AppendLine(objHeader_Lote.ToString());


            #endregion

            #region Registro Detalhe

            // The sequence runs across the whole lot, not per title. The first title's P, Q, R and
            // S get 1 to 4, and the second title's get 5 to 8.
            int iSequencial = 1;
            foreach (clsTitulo_Receber objTitulo in objTitulos)
            {
                // Each segment gets a fresh clsServico through its constructor, because every
                // segment carries its own sequence number and segment letter.
                objServico = new clsServico();
                objServico.Sequencia_Registro = iSequencial++;
                objServico.Segmento = "P";
                objServico.Cod_Mov_Remessa = clsTipos_Enum.eCodigo_Movimento_Remessa.Entrada_do_Titulo;

                #region Servico Seguimento P

                // Segment P carries the title's bank identification, value, dates, interest,
                // discount and protest choices.
                clsRegistro_Detalhe_Seg_P objRegistro_Detalhe_Seg_P = new clsRegistro_Detalhe_Seg_P(objServico);
                objRegistro_Detalhe_Seg_P.Controle_Registro = "3";
                // The detail record repeats the same agency and account split that was computed
                // for the file header.
                objRegistro_Detalhe_Seg_P.CC_Agencia_Codigo = objHeader_Arquivo.Empresa_CC_Agencia_Codigo;
                objRegistro_Detalhe_Seg_P.CC_Agencia_DV = objHeader_Arquivo.Empresa_CC_Agencia_DV;
                objRegistro_Detalhe_Seg_P.CC_Conta_Numero = objHeader_Arquivo.Empresa_CC_Conta_Numero;
                objRegistro_Detalhe_Seg_P.CC_Conta_DV = objHeader_Arquivo.Empresa_CC_Conta_DV;
                objRegistro_Detalhe_Seg_P.CC_DV = "";

                string sNumeroConvenio = "01";
                string sParcela = "01";
                string sGrupo = "01";
                string sCodigoCobranca = "4";
                string sLivre = "     ";

                // This yields a ten-character suffix: "01" + "01" + "4" + five spaces.
                string sOutrosComplementos = sParcela + sGrupo + sCodigoCobranca + sLivre;
                // The title's own number is reduced to digits and zero-padded to 10, then the
                // suffix is added, for 20 characters. For Nosso_Numero "123" this gives
                // "0000000123" + "0101" + "4" + five spaces.
                objRegistro_Detalhe_Seg_P.Nosso_Numero = Texto.Preencher_Zeros(Texto.Pegar_Numeros(objTitulo.Nosso_Numero), 10) + sOutrosComplementos; // Número que identifica o título do título no banco de dados

                // Caracteristica da cobrança 
                objRegistro_Detalhe_Seg_P.Caracteristica_Cobranca_Carteira = "1";
                objRegistro_Detalhe_Seg_P.Caracteristica_Cobranca_Cadastramento = "0"; // Com Cadastramento
                objRegistro_Detalhe_Seg_P.Caracteristica_Cobranca_Documento = ""; // Tradicional
                objRegistro_Detalhe_Seg_P.Caracteristica_Cobranca_Emissao_Boleto = clsTipos_Enum.eIdentificacao_Emissao_Boleto.Pagador;
                objRegistro_Detalhe_Seg_P.Caracteristica_Cobranca_Distrib_Boleto = clsTipos_Enum.eIdentificacao_Distribuicao_Boleto.Cooperado;

                // Document number, original due date and issue value come straight from the title.
                // Valor_Titulo is read again later, for the S messages and for the lot total.
                objRegistro_Detalhe_Seg_P.Num_Documento = objTitulo.Documento;
                objRegistro_Detalhe_Seg_P.Data_Vencimento = objTitulo.Vencimento_Original;
                objRegistro_Detalhe_Seg_P.Valor_Titulo = objTitulo.Valor_Emissao;
                objRegistro_Detalhe_Seg_P.Agencia_Cobradora = "00000";
                objRegistro_Detalhe_Seg_P.Agencia_DV = "";
                objRegistro_Detalhe_Seg_P.Especie_Titulo = clsTipos_Enum.eEspecie_Titulo.Duplicata;
                objRegistro_Detalhe_Seg_P.Aceite = clsTipos_Enum.eIdentificacao_Titulo.Nao;
                objRegistro_Detalhe_Seg_P.Data_Emissao_Titulo = objTitulo.Data_Emissao;

                // Each comparison calls Pegar_Nome_Banco_Dados_Servidor again and upper-cases the
                // result, so matching ignores case. All six named databases use a daily value: a
                // percentage of the title value charged per day, starting the day after the
                // original due date.
                if (objConexao.Pegar_Nome_Banco_Dados_Servidor().ToUpper() == "DRALARIA")
                {
                    objRegistro_Detalhe_Seg_P.Juros_Mora_Codigo = clsTipos_Enum.eCodigo_Juros_Mora.Valor_Diario;
                    objRegistro_Detalhe_Seg_P.Juros_Data_Mora = objTitulo.Vencimento_Original.AddDays(1);
                    // The daily amount is rate × value / 100. For a title of 1000 at 0.16 this
                    // gives 1.6 per day. The unrounded double is stored.
                    objRegistro_Detalhe_Seg_P.Juros_Mora = (0.16 * objRegistro_Detalhe_Seg_P.Valor_Titulo) / 100;
                }
                else if (objConexao.Pegar_Nome_Banco_Dados_Servidor().ToUpper() == "GARTEBEX")
                {
                    objRegistro_Detalhe_Seg_P.Juros_Mora_Codigo = clsTipos_Enum.eCodigo_Juros_Mora.Valor_Diario;
                    objRegistro_Detalhe_Seg_P.Juros_Data_Mora = objTitulo.Vencimento_Original.AddDays(1);
                    // For a title of 500 at 0.033 this gives 0.165 per day. The same rate is
                    // reused in this name's segment S message.
                    objRegistro_Detalhe_Seg_P.Juros_Mora = (0.033 * objRegistro_Detalhe_Seg_P.Valor_Titulo) / 100;
                }
                else if (objConexao.Pegar_Nome_Banco_Dados_Servidor().ToUpper() == "MELVATIA")
                {
                    objRegistro_Detalhe_Seg_P.Juros_Mora_Codigo = clsTipos_Enum.eCodigo_Juros_Mora.Valor_Diario;
                    objRegistro_Detalhe_Seg_P.Juros_Data_Mora = objTitulo.Vencimento_Original.AddDays(1);
                    objRegistro_Detalhe_Seg_P.Juros_Mora = (0.1 * objRegistro_Detalhe_Seg_P.Valor_Titulo) / 100;
                }
                else if (objConexao.Pegar_Nome_Banco_Dados_Servidor().ToUpper() == "IXVEDEX")
                {
                    objRegistro_Detalhe_Seg_P.Juros_Mora_Codigo = clsTipos_Enum.eCodigo_Juros_Mora.Valor_Diario;
                    objRegistro_Detalhe_Seg_P.Juros_Data_Mora = objTitulo.Vencimento_Original.AddDays(1);
                    objRegistro_Detalhe_Seg_P.Juros_Mora = (0.2 * objRegistro_Detalhe_Seg_P.Valor_Titulo) / 100;
                }
                else if (objConexao.Pegar_Nome_Banco_Dados_Servidor().ToUpper() == "DORSAVAN")
                {
                    objRegistro_Detalhe_Seg_P.Juros_Mora_Codigo = clsTipos_Enum.eCodigo_Juros_Mora.Valor_Diario;
                    objRegistro_Detalhe_Seg_P.Juros_Data_Mora = objTitulo.Vencimento_Original.AddDays(1);
                    objRegistro_Detalhe_Seg_P.Juros_Mora = (0.033 * objRegistro_Detalhe_Seg_P.Valor_Titulo) / 100;
                }
                else if (objConexao.Pegar_Nome_Banco_Dados_Servidor().ToUpper() == "RENNERIO")
                {
                    objRegistro_Detalhe_Seg_P.Juros_Mora_Codigo = clsTipos_Enum.eCodigo_Juros_Mora.Valor_Diario;
                    objRegistro_Detalhe_Seg_P.Juros_Data_Mora = objTitulo.Vencimento_Original.AddDays(1);
                    objRegistro_Detalhe_Seg_P.Juros_Mora = (0.2 * objRegistro_Detalhe_Seg_P.Valor_Titulo) / 100;
                }
                else
                {
                    // Any database name not listed falls here and gets a monthly percentage with
                    // value 5, also starting the day after the due date.
                    objRegistro_Detalhe_Seg_P.Juros_Mora_Codigo = clsTipos_Enum.eCodigo_Juros_Mora.Porc_Mensal;
                    objRegistro_Detalhe_Seg_P.Juros_Data_Mora = objTitulo.Vencimento_Original.AddDays(1);
                    objRegistro_Detalhe_Seg_P.Juros_Mora = 5;
                }

                // No first discount is granted. Segment R likewise sets the second and third
                // discounts to none, so no discount is sent at all.
                objRegistro_Detalhe_Seg_P.Desconto_Codigo = clsTipos_Enum.eCodigo_Desconto.Nao_Conceder_Desconto;
                objRegistro_Detalhe_Seg_P.Desconto_Data = DateTime.MinValue;
                objRegistro_Detalhe_Seg_P.Desconto_Desconto = 0;
                objRegistro_Detalhe_Seg_P.Varlor_IOF = 0;
                objRegistro_Detalhe_Seg_P.Valor_Abatimento = 0;
                // The title's ID goes into the company-use field of segment P.
                objRegistro_Detalhe_Seg_P.Uso_Empresa_Beneficiario = objTitulo.ID;

                // Every branch except the one for GARTEBEX sends no protest, even where the
                // printed message in segment S mentions protest.
                if (objConexao.Pegar_Nome_Banco_Dados_Servidor().ToUpper() == "DRALARIA")
                {
                    objRegistro_Detalhe_Seg_P.Codigo_Protesto = clsTipos_Enum.eCodigo_Protesto.Nao_Protestar;
                    objRegistro_Detalhe_Seg_P.Prazo_Protesto = clsTipos_Enum.ePrazo_Protesto.Sem_Prazo_Definido;
                }
                else if (objConexao.Pegar_Nome_Banco_Dados_Servidor().ToUpper() == "GARTEBEX")
                {
                    objRegistro_Detalhe_Seg_P.Codigo_Protesto = clsTipos_Enum.eCodigo_Protesto.Protestar_Dias_Uteis;
                    // GARTEBEX protests after 10 business days, which matches the 10th-day message
                    // printed in segment S.
                    objRegistro_Detalhe_Seg_P.Prazo_Protesto = clsTipos_Enum.ePrazo_Protesto.Protestar_10_dias;
                }
                else if (objConexao.Pegar_Nome_Banco_Dados_Servidor().ToUpper() == "MELVATIA")
                {
                    objRegistro_Detalhe_Seg_P.Codigo_Protesto = clsTipos_Enum.eCodigo_Protesto.Nao_Protestar;
                    objRegistro_Detalhe_Seg_P.Prazo_Protesto = clsTipos_Enum.ePrazo_Protesto.Sem_Prazo_Definido;
                }
                else if (objConexao.Pegar_Nome_Banco_Dados_Servidor().ToUpper() == "IXVEDEX")
                {
                    objRegistro_Detalhe_Seg_P.Codigo_Protesto = clsTipos_Enum.eCodigo_Protesto.Nao_Protestar;
                    objRegistro_Detalhe_Seg_P.Prazo_Protesto = clsTipos_Enum.ePrazo_Protesto.Sem_Prazo_Definido;
                }
                else if (objConexao.Pegar_Nome_Banco_Dados_Servidor().ToUpper() == "DORSAVAN")
                {
                    objRegistro_Detalhe_Seg_P.Codigo_Protesto = clsTipos_Enum.eCodigo_Protesto.Nao_Protestar;
                    objRegistro_Detalhe_Seg_P.Prazo_Protesto = clsTipos_Enum.ePrazo_Protesto.Sem_Prazo_Definido;
                }
                else if (objConexao.Pegar_Nome_Banco_Dados_Servidor().ToUpper() == "RENNERIO")
                {
                    objRegistro_Detalhe_Seg_P.Codigo_Protesto = clsTipos_Enum.eCodigo_Protesto.Nao_Protestar;
                    objRegistro_Detalhe_Seg_P.Prazo_Protesto = clsTipos_Enum.ePrazo_Protesto.Sem_Prazo_Definido;
                }
                else
                {
                    objRegistro_Detalhe_Seg_P.Codigo_Protesto = clsTipos_Enum.eCodigo_Protesto.Nao_Protestar;
                    objRegistro_Detalhe_Seg_P.Prazo_Protesto = clsTipos_Enum.ePrazo_Protesto.Sem_Prazo_Definido;
                }

                objRegistro_Detalhe_Seg_P.Codigo_Baixa_Devolucao = "00"; // Atrazo
                objRegistro_Detalhe_Seg_P.Prazo_Baixa_Devolucao = "";
                objRegistro_Detalhe_Seg_P.Codigo_Moeda = clsTipos_Enum.eCodigo_Moeda.Moeda_Real;
                objRegistro_Detalhe_Seg_P.Numero_Contrato = "0000000000"; // Caso Cobrança Vinculada
                // Each of the four segments increments qtdReg right before it is appended.
                qtdReg++;

                contReg.AppendLine(objRegistro_Detalhe_Seg_P.ToString());

                #endregion

                #region Servico Seguimento Q

                // Segment Q holds the payer's identification and billing address, taken from the
                // title's customer.
                objServico = new clsServico();
                objServico.Sequencia_Registro = iSequencial++;
                objServico.Segmento = "Q";
                objServico.Cod_Mov_Remessa = clsTipos_Enum.eCodigo_Movimento_Remessa.Entrada_do_Titulo;

                clsRegistro_Detalhe_Seg_Q objRegistro_Detalhe_Seg_Q = new clsRegistro_Detalhe_Seg_Q(objServico);
                objRegistro_Detalhe_Seg_Q.Controle_Registro = "3";

                // Only a legal-entity customer is sent with CNPJ. Every other Tipo_Pessoa value
                // takes the CPF branch.
                if (objTitulo.Cliente.Tipo_Pessoa == clsCliente.eTipo_Pessoa.Pessoa_Juridica)
                {
                    objRegistro_Detalhe_Seg_Q.Pagador_Tipo_Inscricao = clsTipos_Enum.eTipo_Inscricao_Empresa.CNPJ;
                    objRegistro_Detalhe_Seg_Q.Pagador_Numero_Inscricao = objTitulo.Cliente.CNPJ;
                }
                else

                {
                    objRegistro_Detalhe_Seg_Q.Pagador_Tipo_Inscricao = clsTipos_Enum.eTipo_Inscricao_Empresa.CPF;
                    objRegistro_Detalhe_Seg_Q.Pagador_Numero_Inscricao = objTitulo.Cliente.CPF;
                }
                objRegistro_Detalhe_Seg_Q.Pagador_Nome = objTitulo.Cliente.Razao_Social;
                objRegistro_Detalhe_Seg_Q.Pagador_Endereco = objTitulo.Cliente.Endereco_Cobranca.Endereco_Completo;
                objRegistro_Detalhe_Seg_Q.Pagador_Bairro = objTitulo.Cliente.Endereco_Cobranca.Bairro;
                // The CEP is split into a five-character prefix and a three-character suffix, so
                // "12345678" gives "12345" and "678". A null CEP, or one shorter than eight
                // characters, throws inside the try, and both parts then fall back to zeros.
                try
                {
                    objRegistro_Detalhe_Seg_Q.Pagador_CEP = objTitulo.Cliente.Endereco_Cobranca.CEP.Substring(0, 5);
                    objRegistro_Detalhe_Seg_Q.Pagador_Sufixo_CEP = objTitulo.Cliente.Endereco_Cobranca.CEP.Substring(5, 3);
                }
                catch (Exception)
                {
                    objRegistro_Detalhe_Seg_Q.Pagador_CEP = "00000";
                    objRegistro_Detalhe_Seg_Q.Pagador_Sufixo_CEP = "000";
                }
                // City name and state code are read without a fallback, so the billing address
                // must have a city with a UF.
                objRegistro_Detalhe_Seg_Q.Pagador_Cidade = objTitulo.Cliente.Endereco_Cobranca.Cidade.Nome;
                objRegistro_Detalhe_Seg_Q.Pagador_UF = objTitulo.Cliente.Endereco_Cobranca.Cidade.UF.Sigla;
                // No guarantor is sent: the type is Isento, and the number and name are empty.
                objRegistro_Detalhe_Seg_Q.Sacador_Avalista_Tipo_Inscricao = clsTipos_Enum.eTipo_Inscricao_Empresa.Isento;
                objRegistro_Detalhe_Seg_Q.Sacador_Avalista_Numero_Inscricao = "";
                objRegistro_Detalhe_Seg_Q.Sacador_Avalista_Nome = "";
                objRegistro_Detalhe_Seg_Q.Codigo_Banco_Correspondente_Compensacao = "000";
                objRegistro_Detalhe_Seg_Q.Nosso_Numero_Banco_Correspondente = "";
                qtdReg++;

                contReg.AppendLine(objRegistro_Detalhe_Seg_Q.ToString());

                #endregion

                #region Segmento R

                // Segment R carries the second and third discounts, which are always none here,
                // and the late-payment fine.
                objServico = new clsServico();
                objServico.Sequencia_Registro = iSequencial++;
                objServico.Segmento = "R";
                objServico.Cod_Mov_Remessa = clsTipos_Enum.eCodigo_Movimento_Remessa.Entrada_do_Titulo;

                clsRegistro_Detalhe_Seg_R objRegistro_Detalhe_Seg_R = new clsRegistro_Detalhe_Seg_R(objServico);
                objRegistro_Detalhe_Seg_R.Controle_Registro = "3";
                objRegistro_Detalhe_Seg_R.Desconto2_Codigo = clsTipos_Enum.eCodigo_Desconto.Nao_Conceder_Desconto;
                objRegistro_Detalhe_Seg_R.Desconto2_Data = DateTime.MinValue;
                objRegistro_Detalhe_Seg_R.Desconto2_Valor = 0;
                objRegistro_Detalhe_Seg_R.Desconto3_Codigo = clsTipos_Enum.eCodigo_Desconto.Nao_Conceder_Desconto;
                objRegistro_Detalhe_Seg_R.Desconto3_Data = DateTime.MinValue;
                objRegistro_Detalhe_Seg_R.Desconto3_Valor = 0;

                // The fine code, date and value depend on the database name. Three names get
                // Isento and the others, including the default, get Percentual. Multa_Valor is
                // assigned in every branch regardless of the code.
                if (objConexao.Pegar_Nome_Banco_Dados_Servidor().ToUpper() == "DRALARIA")
                {
                    objRegistro_Detalhe_Seg_R.Multa_Codigo = clsTipos_Enum.eCodigo_Multa.Isento;
                    objRegistro_Detalhe_Seg_R.Multa_Data = DateTime.MinValue;
                    objRegistro_Detalhe_Seg_R.Multa_Valor = 0;
                }
                else if (objConexao.Pegar_Nome_Banco_Dados_Servidor().ToUpper() == "GARTEBEX")
                {
                    objRegistro_Detalhe_Seg_R.Multa_Codigo = clsTipos_Enum.eCodigo_Multa.Percentual;
                    objRegistro_Detalhe_Seg_R.Multa_Data = DateTime.MinValue;
                    objRegistro_Detalhe_Seg_R.Multa_Valor = 2;
                }
                else if (objConexao.Pegar_Nome_Banco_Dados_Servidor().ToUpper() == "MELVATIA")
                {
                    objRegistro_Detalhe_Seg_R.Multa_Codigo = clsTipos_Enum.eCodigo_Multa.Isento;
                    objRegistro_Detalhe_Seg_R.Multa_Data = DateTime.MinValue;
                    objRegistro_Detalhe_Seg_R.Multa_Valor = 3;
                }
                else if (objConexao.Pegar_Nome_Banco_Dados_Servidor().ToUpper() == "IXVEDEX")
                {
                    objRegistro_Detalhe_Seg_R.Multa_Codigo = clsTipos_Enum.eCodigo_Multa.Isento;
                    objRegistro_Detalhe_Seg_R.Multa_Data = DateTime.MinValue;
                    objRegistro_Detalhe_Seg_R.Multa_Valor = 0;
                }
                else if (objConexao.Pegar_Nome_Banco_Dados_Servidor().ToUpper() == "DORSAVAN")
                {
                    objRegistro_Detalhe_Seg_R.Multa_Codigo = clsTipos_Enum.eCodigo_Multa.Percentual;
                    objRegistro_Detalhe_Seg_R.Multa_Data = DateTime.MinValue;
                    objRegistro_Detalhe_Seg_R.Multa_Valor = 2;
                }
                else if (objConexao.Pegar_Nome_Banco_Dados_Servidor().ToUpper() == "RENNERIO")
                {
                    objRegistro_Detalhe_Seg_R.Multa_Codigo = clsTipos_Enum.eCodigo_Multa.Percentual;
                    // This is the only branch that sends a fine date: the day after the original
                    // due date. Every other branch passes DateTime.MinValue.
                    objRegistro_Detalhe_Seg_R.Multa_Data = objTitulo.Vencimento_Original.AddDays(1);
                    objRegistro_Detalhe_Seg_R.Multa_Valor = 3;
                }
                else
                {
                    // A name that isn't listed gets a percentage fine with value 2 and no date.
                    objRegistro_Detalhe_Seg_R.Multa_Codigo = clsTipos_Enum.eCodigo_Multa.Percentual;
                    objRegistro_Detalhe_Seg_R.Multa_Data = DateTime.MinValue;
                    objRegistro_Detalhe_Seg_R.Multa_Valor = 2;
                }


                // The remaining R fields are sent blank or zero-filled, with the automatic debit
                // notice set to "0".
                objRegistro_Detalhe_Seg_R.Informação_Pagador = "";
                objRegistro_Detalhe_Seg_R.Informacao_3 = "";
                objRegistro_Detalhe_Seg_R.Informacao_4 = "";
                objRegistro_Detalhe_Seg_R.Codigo_Correncia_Pagador = "00000000";
                objRegistro_Detalhe_Seg_R.Dados_Debito_Banco = "";
                objRegistro_Detalhe_Seg_R.Dados_Debito_Agencia = "000";
                objRegistro_Detalhe_Seg_R.Dados_Debito_Agencia_DV = "";
                objRegistro_Detalhe_Seg_R.Dados_Debito_Conta_Corrente = "000000000000";
                objRegistro_Detalhe_Seg_R.Dados_Debito_Conta_Corrente_DV = "";
                objRegistro_Detalhe_Seg_R.Dados_Debito_DV = "";
                objRegistro_Detalhe_Seg_R.Aviso_Debito_Automatico = "0";

                qtdReg++;

                contReg.AppendLine(objRegistro_Detalhe_Seg_R.ToString());

                #endregion

                #region Segmento S

                // Segment S carries free text printed on the boleto. The text goes into
                // Informacao_5 to Informacao_7, while the line, message and font fields stay
                // empty.
                objServico = new clsServico();
                objServico.Sequencia_Registro = iSequencial++;
                objServico.Segmento = "S";
                objServico.Cod_Mov_Remessa = clsTipos_Enum.eCodigo_Movimento_Remessa.Entrada_do_Titulo;

                clsRegistro_Detalhe_Seg_S objRegistro_Detalhe_Seg_S = new clsRegistro_Detalhe_Seg_S(objServico);
                objRegistro_Detalhe_Seg_S.Controle_Registro = "3";
                objRegistro_Detalhe_Seg_S.Tipo_Impressao = clsTipos_Enum.eIdentificacao_Impressao.Corpo_Ficha_Livro_Frente;
                objRegistro_Detalhe_Seg_S.Numero_Linha_Impressa = "";
                objRegistro_Detalhe_Seg_S.Mensagem = "";
                objRegistro_Detalhe_Seg_S.Tipo_Fonte = "";
                objRegistro_Detalhe_Seg_S.Tipo_Impressao_Corpo = "";

                // Messages are chosen by the same database-name comparisons as segments P and R.
                // Where an amount is printed, it is computed from Valor_Titulo with that name's
                // rate from P and the value from R.
                if (objConexao.Pegar_Nome_Banco_Dados_Servidor().ToUpper() == "DRALARIA")
                {
                    objRegistro_Detalhe_Seg_S.Informacao_5 = "Não conceder desconto.";
                    objRegistro_Detalhe_Seg_S.Informacao_6 = $"Após Venc. mora de 0,16 % ao dia.";
                    objRegistro_Detalhe_Seg_S.Informacao_7 = "Protesto no 5º dia após vencimento.";
                }
                else if (objConexao.Pegar_Nome_Banco_Dados_Servidor().ToUpper() == "GARTEBEX")
                {
                    // For a title of 1500, the daily interest is 1500 × 0.033 / 100 = 0.495 and
                    // the fine is 1500 × 2 / 100 = 30. Formatting with "n2" rounds these to two
                    // decimals using the current culture's separators.
                    double decVlrMora = (objRegistro_Detalhe_Seg_P.Valor_Titulo * 0.033) / 100;
                    double decVlrMulta = (objRegistro_Detalhe_Seg_P.Valor_Titulo * 2) / 100;
                    objRegistro_Detalhe_Seg_S.Informacao_5 = "NÃO CONCEDER DESCONTO.";
                    objRegistro_Detalhe_Seg_S.Informacao_6 = $"APOS O VENC. COBRAR MORA DE R$ {decVlrMora.ToString("n2")}" + " " + " AO DIA";
                    // The due date is printed as day/month/year from the P segment's
                    // Data_Vencimento.
                    objRegistro_Detalhe_Seg_S.Informacao_7 = $"Protesto no 10º dia após venc. {objRegistro_Detalhe_Seg_P.Data_Vencimento.ToString("dd/MM/yyyy")} MULTA DE R$ {decVlrMulta.ToString("n2")}";
                }
                else if (objConexao.Pegar_Nome_Banco_Dados_Servidor().ToUpper() == "MELVATIA")
                {
                    // For a title of 1000, the interest line shows 1.00 and the fine line shows
                    // 30.00. The third message line stays empty for this name.
                    double decVlrMora = (objRegistro_Detalhe_Seg_P.Valor_Titulo * 0.1) / 100;
                    double decVlrMulta = (objRegistro_Detalhe_Seg_P.Valor_Titulo * 3) / 100;
                    objRegistro_Detalhe_Seg_S.Informacao_5 = "APOS O VENCIMENTO COBRAR JUROS DE R$ " + decVlrMora.ToString("n2") + "  AO DIA";
                    objRegistro_Detalhe_Seg_S.Informacao_6 = "APOS O VENCIMENTO COBRAR MULTA DE R$ " + decVlrMulta.ToString("n2");
                    objRegistro_Detalhe_Seg_S.Informacao_7 = "";
                }
                else if (objConexao.Pegar_Nome_Banco_Dados_Servidor().ToUpper() == "IXVEDEX")
                {
                    objRegistro_Detalhe_Seg_S.Informacao_5 = "Não conceder desconto.";
                    objRegistro_Detalhe_Seg_S.Informacao_6 = $"Após Venc. mora de 0,2 % ao dia.";
                    objRegistro_Detalhe_Seg_S.Informacao_7 = "Sujeito a protesto após 5 dias do vencimento";
                }
                else if (objConexao.Pegar_Nome_Banco_Dados_Servidor().ToUpper() == "DORSAVAN")
                {
                    double decVlrMora = (objRegistro_Detalhe_Seg_P.Valor_Titulo * 0.033) / 100;
                    double decVlrMulta = (objRegistro_Detalhe_Seg_P.Valor_Titulo * 2) / 100;
                    objRegistro_Detalhe_Seg_S.Informacao_5 = "NÃO CONCEDER DESCONTO.";
                    objRegistro_Detalhe_Seg_S.Informacao_6 = $"APOS O VENCIMENTO COBRAR MORA DE R$ {decVlrMora.ToString("n2")}" + " " + " AO DIA";
                    // Same rates as the branch above, but the fine text names the due date instead
                    // of a protest day.
                    objRegistro_Detalhe_Seg_S.Informacao_7 = $"APOS {objRegistro_Detalhe_Seg_P.Data_Vencimento.ToString("dd/MM/yyyy")} MULTA DE R$ {decVlrMulta.ToString("n2")}";
                }
                else if (objConexao.Pegar_Nome_Banco_Dados_Servidor().ToUpper() == "RENNERIO")
                {
                    // This branch prints fixed texts with no amounts computed from the title.
                    objRegistro_Detalhe_Seg_S.Informacao_5 = "MULTA DE 3% POR ATRASO NO PAGAMENTO";
                    objRegistro_Detalhe_Seg_S.Informacao_6 = "JUROS DE 3% AO MÊS";
                    objRegistro_Detalhe_Seg_S.Informacao_7 = "SUJEITO A PROTESTO APÓS O 5º DIA DO VENCIMENTO";
                }
                else
                {
                    // A name that isn't listed prints no message lines on the boleto.
                    objRegistro_Detalhe_Seg_S.Informacao_5 = "";
                    objRegistro_Detalhe_Seg_S.Informacao_6 = "";
                    objRegistro_Detalhe_Seg_S.Informacao_7 = "";
                }

                objRegistro_Detalhe_Seg_S.Informacao_8 = "";
                objRegistro_Detalhe_Seg_S.Informacao_9 = "";

                qtdReg++;

                contReg.AppendLine(objRegistro_Detalhe_Seg_S.ToString());

                #endregion

                // The totals grow only after all four segments of a title are written. Titles of
                // 100 and 250.5 give qtdTitulos 2 and vlrTotalTitulos 350.5.
                qtdTitulos++;
                vlrTotalTitulos += objRegistro_Detalhe_Seg_P.Valor_Titulo;
            }

            #endregion

            #region Trailler Lote            

            // The lot trailer takes the record count accumulated so far, which excludes the lot
            // trailer itself, plus the title count and value sum.
            clsRemessa_Trailler_Lote objTrailler_Lote = new clsRemessa_Trailler_Lote();
            objTrailler_Lote.Controle_Registro = "5";
            objTrailler_Lote.Qtde_Registros = qtdReg;
            objTrailler_Lote.Totalizacao_Cobranca_Simples_Qtd = qtdTitulos;
            objTrailler_Lote.Totalizacao_Cobranca_Simples_Valor = vlrTotalTitulos;
            if (objConexao.Pegar_Nome_Banco_Dados_Servidor().ToUpper() == "RENNERIO")
            {
                // Numero_Aviso is assigned only for this database name.
                objTrailler_Lote.Numero_Aviso = 1;
            }
            contReg.AppendLine(objTrailler_Lote.ToString());

            #endregion

            #region Trailler Arquivo

            clsRemessa_Trailler_Arquivo objTrailler_Arquivo = new clsRemessa_Trailler_Arquivo();
            // The file trailer always reports one lot, since every title is written into the
            // single lot opened above.
            objTrailler_Arquivo.Controle_Lote = 9999;
            objTrailler_Arquivo.Controle_Registro = "9";
            objTrailler_Arquivo.Totais_Qtde_Lotes = 1;
            // The file total is the lot trailer's count plus 2. With three titles that is 14 + 2 =
            // 16.
            objTrailler_Arquivo.Totais_Qtde_Registros = objTrailler_Lote.Qtde_Registros + 2;

            // Append, not AppendLine, is used here, so the returned string ends right after the
            // file trailer.
            contReg.Append(objTrailler_Arquivo.ToString());

            #endregion

            return contReg.ToString();
        }
        #endregion

        #region Retorno
        /// <summary>
        /// Fills objRetorno_Cnab from the file at sPath; its Seguimentos list must already exist,
        /// because pairs are added to it. The record type is the character at index 7, so every
        /// line needs at least eight characters, or Substring throws. Repeated header or trailer
        /// lines overwrite the earlier ones, so the last one read is kept.
        /// </summary>
        public void Montar_Classe_Retorno(string sPath, clsRetorno_Cnab objRetorno_Cnab)
        {
            using (StreamReader objStreamReader = new StreamReader(sPath))
            {
                // A new clsSeguimentos is created for each T line, so every entry added to the
                // list is a separate object.
                clsSeguimentos objSeguimentos = new clsSeguimentos();
                // The counter is passed by ref to both segment builders. The first T/U pair gets 1
                // and 2, the second gets 3 and 4, and so on.
                int iSequencial = 1;
                // Peek returns -1 at end of stream, which ends the loop after the last line.
                while (objStreamReader.Peek() >= 0)
                {
                    string sLinha_Retorno = objStreamReader.ReadLine();
                    if (sLinha_Retorno.Substring(7, 1) == "0")
                    {
                        objRetorno_Cnab.Header_Arquivo = _Montar_Header_Arquivo(sLinha_Retorno);
                    }

                    if (sLinha_Retorno.Substring(7, 1) == "1")
                    {
                        objRetorno_Cnab.Header_Lote = _Montar_Header_Lote(sLinha_Retorno);
                    }

                    if (sLinha_Retorno.Substring(7, 1) == "3")
                    {
                        // Only a T at index 13 starts a pair. Detail lines with any other segment
                        // letter are skipped.
                        if (sLinha_Retorno.Substring(13, 1) == "T")
                        {
                            objSeguimentos = new clsSeguimentos();
                            objSeguimentos.Registro_Detalhe_Seg_T = _Montar_Seguimento_T(sLinha_Retorno, ref iSequencial);
                            // The line after T is read and parsed as U without checking its
                            // segment letter. If T is the last line, ReadLine returns null and the
                            // U parsing throws.
                            sLinha_Retorno = objStreamReader.ReadLine();
                            objSeguimentos.Registro_Detalhe_Seg_U = _Montar_Seguimento_U(sLinha_Retorno, ref iSequencial);
                            // After this, sLinha_Retorno holds the U line. The checks below
                            // therefore test the U line's type character, and a detail line's "3"
                            // matches neither trailer.
                            objRetorno_Cnab.Seguimentos.Add(objSeguimentos);
                        }
                    }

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
        /// Only two things come from the line: the 14-character inscription number starting at
        /// index 18, and the generation date. Every other field is a constant, and the generation
        /// time is the current clock.
        /// </summary>
        private clsRetorno_Header_Arquivo _Montar_Header_Arquivo(string sLinha_Retorno)
        {
            clsServico objServico = new clsServico();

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
            // The date is taken as day, month and year from the eight characters starting at index
            // 143. It is parsed only when the day and month characters aren't "0000"; otherwise
            // the property keeps its default. The slash-joined string is parsed with the current
            // culture, which decides the day and month order.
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
        /// The line isn't read here. All fields get constants, and both dates get the current
        /// clock.
        /// </summary>
        private clsRetorno_Header_Lote _Montar_Header_Lote(string sLinha_Retorno)
        {
            clsRetorno_Header_Lote objRetorno_Header_Lote = new clsRetorno_Header_Lote();
            objRetorno_Header_Lote.Controle_Registro = "1";
            objRetorno_Header_Lote.Empresa_Inscricao_Tipo = clsTipos_Enum.eTipo_Inscricao_Empresa.CNPJ;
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
        /// Reads the movement code, which must be two digits or a FormatException follows. It also
        /// reads Nosso_Numero (20 characters at index 37), the carteira, the document number (15
        /// characters at index 58) and the title value. The remaining fields are set to zero, empty
        /// or default.
        /// </summary>
        private clsRegistro_Detalhe_Seg_T _Montar_Seguimento_T(string sLinha_Retorno, ref int Sequencial)
        {
            clsServico objServico = new clsServico();
            objServico.Sequencia_Registro = Sequencial++;
            objServico.Segmento = "T";
            // The two-digit movement code is cast straight to the enum. A number with no named
            // member is still stored as that numeric value.
            objServico.Cod_Mov_Retorno = (clsTipos_Enum.eCodigo_Movimento_Retorno)Convert.ToInt32(sLinha_Retorno.Substring(15, 2));

            clsRegistro_Detalhe_Seg_T objRegistro_Detalhe_Seg_T = new clsRegistro_Detalhe_Seg_T(objServico);
            objRegistro_Detalhe_Seg_T.Controle_Registro = "3";
            objRegistro_Detalhe_Seg_T.CC_Agencia_Codigo = "";
            objRegistro_Detalhe_Seg_T.CC_Agencia_DV = "";
            objRegistro_Detalhe_Seg_T.CC_Conta_Numero = "";
            objRegistro_Detalhe_Seg_T.CC_Conta_DV = "";
            objRegistro_Detalhe_Seg_T.CC_DV = "";
            objRegistro_Detalhe_Seg_T.Nosso_Numero = sLinha_Retorno.Substring(37, 20);
            // An "N" at index 57 leaves Carteira unset. Any other character must be a digit, or
            // Convert.ToInt32 throws.
            if (sLinha_Retorno.Substring(57, 1) == "N")
            { }
            else
            {
                objRegistro_Detalhe_Seg_T.Carteira = Convert.ToInt32(sLinha_Retorno.Substring(57, 1));
            }
            objRegistro_Detalhe_Seg_T.Numero_Documento = sLinha_Retorno.Substring(58, 15);
            objRegistro_Detalhe_Seg_T.Vencimento = DateTime.MinValue;
            // Thirteen integer digits and two decimals are joined with a comma. "0000000012345"
            // and "67" give 12345.67, but only when the current culture uses a comma as its
            // decimal separator.
            objRegistro_Detalhe_Seg_T.Valor_Titulo = Convert.ToDouble(sLinha_Retorno.Substring(81, 13) + "," + sLinha_Retorno.Substring(94, 2));
            objRegistro_Detalhe_Seg_T.Banco_Cobrador_Recebedor = 0;
            objRegistro_Detalhe_Seg_T.Agencia_Cobradora = 0;
            objRegistro_Detalhe_Seg_T.DV = 0;
            // The 25 characters at index 105 hold the company's own identification of the title as
            // returned in the line.
            objRegistro_Detalhe_Seg_T.Identificacao_Titulo_Empresa = sLinha_Retorno.Substring(105, 25);
            objRegistro_Detalhe_Seg_T.Codigo_Moeda = default(clsTipos_Enum.eCodigo_Moeda);
            objRegistro_Detalhe_Seg_T.Dados_Pagador_Inscricao_Tipo = 0;
            objRegistro_Detalhe_Seg_T.Dados_Pagador_Inscricao_Numero = 0;
            objRegistro_Detalhe_Seg_T.Dados_Pagador_Nome = "";
            objRegistro_Detalhe_Seg_T.Numero_Contrato = 0;
            objRegistro_Detalhe_Seg_T.Valor_Tarifa_Custas = 0;
            objRegistro_Detalhe_Seg_T.Motivo_Ocorrencia = default(clsTipos_Enum.eMovimento_Ocorrencia);
            objRegistro_Detalhe_Seg_T.CNAB = "";

            return objRegistro_Detalhe_Seg_T;
        }

        /// <summary>
        /// The amount fields lie in eight consecutive 15-character blocks (13 integer digits and 2
        /// decimals each) starting at index 17. Each block is parsed with the same comma joining as
        /// the T value, so the current culture must use a comma decimal separator.
        /// </summary>
        private clsRegistro_Detalhe_Seg_U _Montar_Seguimento_U(string sLinha_Retorno, ref int Sequencial)
        {
            clsServico objServico = new clsServico();
            objServico.Sequencia_Registro = Sequencial++;
            objServico.Segmento = "U";
            objServico.Cod_Mov_Retorno = (clsTipos_Enum.eCodigo_Movimento_Retorno)Convert.ToInt32(sLinha_Retorno.Substring(15, 2));

            clsRegistro_Detalhe_Seg_U objRegistro_Detalhe_Seg_U = new clsRegistro_Detalhe_Seg_U(objServico);
            objRegistro_Detalhe_Seg_U.Controle_Registro = "3";
            objRegistro_Detalhe_Seg_U.Dados_Titulo_Acrescimo = Convert.ToDouble(sLinha_Retorno.Substring(17, 13) + "," + sLinha_Retorno.Substring(30, 2));
            objRegistro_Detalhe_Seg_U.Dados_Titulo_Desconto = Convert.ToDouble(sLinha_Retorno.Substring(32, 13) + "," + sLinha_Retorno.Substring(45, 2));
            objRegistro_Detalhe_Seg_U.Dados_Titulo_Abatimento = Convert.ToDouble(sLinha_Retorno.Substring(47, 13) + "," + sLinha_Retorno.Substring(60, 2));
            objRegistro_Detalhe_Seg_U.Dados_Titulo_IOF = Convert.ToDouble(sLinha_Retorno.Substring(62, 13) + "," + sLinha_Retorno.Substring(75, 2));
            objRegistro_Detalhe_Seg_U.Dados_Titulo_Valor_Pago = Convert.ToDouble(sLinha_Retorno.Substring(77, 13) + "," + sLinha_Retorno.Substring(90, 2));
            objRegistro_Detalhe_Seg_U.Dados_Titulo_Valor_Liquido = Convert.ToDouble(sLinha_Retorno.Substring(92, 13) + "," + sLinha_Retorno.Substring(105, 2));
            objRegistro_Detalhe_Seg_U.Outras_Despesas = Convert.ToDouble(sLinha_Retorno.Substring(107, 13) + "," + sLinha_Retorno.Substring(120, 2));
            objRegistro_Detalhe_Seg_U.Outros_Creditos = Convert.ToDouble(sLinha_Retorno.Substring(122, 13) + "," + sLinha_Retorno.Substring(135, 2));
            // The occurrence date is read as day at 137, month at 139 and year at 141. It is
            // parsed only when the four year characters aren't "0000"; otherwise Data_Ocorrencia
            // keeps its default.
            if (sLinha_Retorno.Substring(141, 4) != "0000")
                objRegistro_Detalhe_Seg_U.Data_Ocorrencia = Convert.ToDateTime(sLinha_Retorno.Substring(137, 2) + "/" + sLinha_Retorno.Substring(139, 2) + "/" + sLinha_Retorno.Substring(141, 4));
            // The credit date follows the same pattern eight characters later: day at 145, month
            // at 147, year at 149. It is skipped when the year is "0000".
            if (sLinha_Retorno.Substring(149, 4) != "0000")
                objRegistro_Detalhe_Seg_U.Data_Credito = Convert.ToDateTime(sLinha_Retorno.Substring(145, 2) + "/" + sLinha_Retorno.Substring(147, 2) + "/" + sLinha_Retorno.Substring(149, 4));
            objRegistro_Detalhe_Seg_U.Ocorrencia_Pagador_Codigo = "";
            objRegistro_Detalhe_Seg_U.Ocorrencia_Pagador_Data_Ocorrencia = "";
            objRegistro_Detalhe_Seg_U.Ocorrencia_Pagador_Valor_Ocorrencia = 0;
            objRegistro_Detalhe_Seg_U.Ocorrencia_Pagador_Complemento_Ocorrencia = "";
            objRegistro_Detalhe_Seg_U.Codigo_Banco_Correspondente = 0;
            objRegistro_Detalhe_Seg_U.Numero_Banco_Correspondente = 0;
            objRegistro_Detalhe_Seg_U.CNAB = "";

            return objRegistro_Detalhe_Seg_U;
        }

        /// <summary>
        /// The line isn't read here: the record count and totals are set to zero and only the
        /// record type is filled.
        /// </summary>
        private clsRetorno_Trailler_Lote _Montar_Trailler_Lote(string sLinha_Retorno)
        {
            clsRetorno_Trailler_Lote objRetorno_Trailler_Lote = new clsRetorno_Trailler_Lote();
            objRetorno_Trailler_Lote.Controle_Registro = "5";
            objRetorno_Trailler_Lote.Qtde_Registros = 0;
            objRetorno_Trailler_Lote.Totalizacao_Cobranca_Simples_Qtd = 0;
            objRetorno_Trailler_Lote.Totalizacao_Cobranca_Simples_Valor = 0;

            return objRetorno_Trailler_Lote;
        }

        /// <summary>
        /// The line isn't read here either. The trailer gets the same fixed lot control and one lot
        /// as the remittance trailer, with a record count of zero.
        /// </summary>
        private clsRetorno_Trailler_Arquivo _Montar_Trailler_Arquivo(string sLinha_Retorno)
        {
            clsRetorno_Trailler_Arquivo objRetorno_Trailler_Arquivo = new clsRetorno_Trailler_Arquivo();
            objRetorno_Trailler_Arquivo.Controle_Lote = 9999;
            objRetorno_Trailler_Arquivo.Controle_Registro = "9";
            objRetorno_Trailler_Arquivo.Totais_Qtde_Lotes = 1;
            objRetorno_Trailler_Arquivo.Totais_Qtde_Registros = 0;

            return objRetorno_Trailler_Arquivo;
        }
        #endregion
    }
}
