/*
 * Builds the text of a CNAB 240 remittance file for a list of receivable titles, and reads a CNAB
 * 240 return file into a clsRetorno_Cnab. Montar_Arquivo_Remessa writes a file header, a batch
 * header, four detail records (segments P, Q, R, S) per title, a batch trailer and a file trailer
 * into one StringBuilder. As it goes it counts records and sums title values, and those counts and
 * sums fill the trailers. Optional settings from clsCNAB_Especificos.Sicoob_240 can switch the
 * layout to 081 and can run delegates that overwrite interest, protest, fine and message fields.
 * Montar_Classe_Retorno dispatches each line on its record-type character to a private builder. It
 * pairs each T segment with the line after it as a U segment, and both share one sequence counter
 * passed by ref.
 */
using CALTARIX.Bancario.CNAB.Std.SICOOB.C240;
using CALTARIX.Extensions;
using BriveVan.Objetos.CNAB.Especificos;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace BriveVan.Objetos.CNAB.SICOOB.C240
{
    /// <summary>
    /// Has no fields, so nothing carries over between calls; every counter, record and builder
    /// lives inside a single method call.
    /// </summary>
    public class clsCnab_Sicoob_240
    {
        #region Metodos

        /// <summary>
        /// Returns the whole file as one string. objTitulos must hold at least one title, because
        /// the company CNPJ and name come from objTitulos[0].Filial; an empty list throws before
        /// any record is built. Agencia must be non-empty, and Numero must contain at least one
        /// digit, because each is split by Substring at length - 1.
        /// </summary>
        public string Montar_Arquivo_Remessa(CALTARIX.ConexaoSqlClient objConexao, string sCaminho_Arquivo, List<clsTitulo_Receber> objTitulos, clsConta_Bancaria objContaBancario)
        {
            // Qtde_Registros counts every appended record except the two trailers: the file
            // header, the batch header and four segments per title. The two trailers are derived
            // from it at the end.
            decimal Qtde_Registros = 0;
            decimal Qtde_Cobrança_Simples = 0;
            decimal Valor_Cobrança_Simples = 0;

            // Can be null; every use below either checks for null or uses ?. so that the defaults
            // set in this method stay in force when no specific settings exist.
            var Especifico_Sicoob_240 = clsCNAB_Especificos.Sicoob_240(objConexao);

            StringBuilder sArquivo = new();
            clsServico objServico = new();

            #region Montar dados Remessa Cabeçalho Arquivo

            clsRemessa_Header_Arquivo objHeaderRemessa_Arquivo = new();
            objHeaderRemessa_Arquivo.Controle_Lote = 0;
            objHeaderRemessa_Arquivo.Controle_Registro = "0";
            objHeaderRemessa_Arquivo.Empresa_Inscricao_Tipo = clsTipos_Enum.eTipo_Inscricao_Empresa.Juridica;
            objHeaderRemessa_Arquivo.Empresa_Inscricao_Numero = objTitulos[0].Filial.CNPJ;
            objHeaderRemessa_Arquivo.Empresa_Convenio = "";
            // The last character of Agencia is taken as its check digit, and the rest is reduced
            // to digits. For example, "3069-5" gives code "3069" and DV "5". If the agency has no
            // check digit, its last digit is still split off as the DV.
            objHeaderRemessa_Arquivo.Empresa_CC_Agencia_Codigo = objContaBancario.Agencia.Substring(0, objContaBancario.Agencia.Length - 1).CALTARIX_Pegar_Numeros();
            objHeaderRemessa_Arquivo.Empresa_CC_Agencia_DV = objContaBancario.Agencia.Substring(objContaBancario.Agencia.Length - 1, 1);
            // Unlike the agency, the account number is reduced to digits before the split. For
            // example, "12.345-6" becomes "123456", which gives number "12345" and DV "6".
            objHeaderRemessa_Arquivo.Empresa_CC_Conta_Numero = objContaBancario.Numero.CALTARIX_Pegar_Numeros().Substring(0, objContaBancario.Numero.CALTARIX_Pegar_Numeros().Length - 1);
            objHeaderRemessa_Arquivo.Empresa_CC_Conta_DV = objContaBancario.Numero.CALTARIX_Pegar_Numeros().Substring(objContaBancario.Numero.CALTARIX_Pegar_Numeros().Length - 1, 1);
            objHeaderRemessa_Arquivo.Empresa_CC_DV = "";
            objHeaderRemessa_Arquivo.Empresa_Nome = objTitulos[0].Filial.Razao_Social;
            objHeaderRemessa_Arquivo.Banco_Nome = objContaBancario.Banco.Nome;
            objHeaderRemessa_Arquivo.Arquivo_Codigo = 1;
            objHeaderRemessa_Arquivo.Arquivo_Data_Geracao = DateTime.Now;
            objHeaderRemessa_Arquivo.Arquivo_Hora_Geracao = DateTime.Now;
            objHeaderRemessa_Arquivo.Arquivo_Sequencia = 1;
            // Defaults to "087". The same Leiaute_081 flag also sets the batch layout version
            // (below) and the batch trailer's Numero_Aviso, so all three change together.
            objHeaderRemessa_Arquivo.Arquivo_Layout = "087";
            if (Especifico_Sicoob_240 != null && Especifico_Sicoob_240.Leiaute_081)
            {
                objHeaderRemessa_Arquivo.Arquivo_Layout = "081";
            }
            objHeaderRemessa_Arquivo.Arquivo_Desnsidade = 0;
            objHeaderRemessa_Arquivo.Reservado_Banco = "";
            objHeaderRemessa_Arquivo.Reservado_Empresa = "";

            // Incremented once per appended header or segment, so the batch trailer gets a running
            // total without scanning sArquivo.
            Qtde_Registros++;
            sArquivo.AppendLine(objHeaderRemessa_Arquivo.ToString());

            #endregion

            #region Montar dados Remessa Cabeçalho Lote

            clsRemessa_Header_Lote objHeaderRemessa_Lote = new();
            objHeaderRemessa_Lote.Controle_Registro = "1";
            objHeaderRemessa_Lote.Empresa_Inscricao_Tipo = clsTipos_Enum.eTipo_Inscricao_Empresa.Juridica;
            objHeaderRemessa_Lote.Empresa_Inscricao_Numero = objTitulos[0].Filial.CNPJ;
            objHeaderRemessa_Lote.Empresa_Convenio = "";
            // The batch header reuses the agency and account pieces already split for the file
            // header. This keeps both headers, and every segment P, identical without parsing the
            // bank account again.
            objHeaderRemessa_Lote.Empresa_CC_Agencia_Codigo = objHeaderRemessa_Arquivo.Empresa_CC_Agencia_Codigo;
            objHeaderRemessa_Lote.Empresa_CC_Agencia_DV = objHeaderRemessa_Arquivo.Empresa_CC_Agencia_DV;
            objHeaderRemessa_Lote.Empresa_CC_Conta_Numero = objHeaderRemessa_Arquivo.Empresa_CC_Conta_Numero;
            objHeaderRemessa_Lote.Empresa_CC_Conta_DV = objHeaderRemessa_Arquivo.Empresa_CC_Conta_DV;
            objHeaderRemessa_Lote.Empresa_CC_DV = objHeaderRemessa_Arquivo.Empresa_CC_DV;
            objHeaderRemessa_Lote.Empresa_Nome = objTitulos[0].Filial.Razao_Social;
            objHeaderRemessa_Lote.Informacao_1 = "";
            objHeaderRemessa_Lote.Informacao_2 = "";
            objHeaderRemessa_Lote.Controle_Cobrança_Num_Rem_Ret = 1;
            objHeaderRemessa_Lote.Controle_Cobranca_Data_Gravacao = DateTime.Now;
            if (Especifico_Sicoob_240 != null && Especifico_Sicoob_240.Leiaute_081)
            {
                // Without the 081 flag, Servico_Layout_Lote_Versao is left at whatever the record
                // object holds by default.
                objHeaderRemessa_Lote.Servico_Layout_Lote_Versao = "040";
            }
            objHeaderRemessa_Lote.Data_do_Credito = DateTime.MinValue;

            Qtde_Registros++;
            sArquivo.AppendLine(objHeaderRemessa_Lote.ToString());

            #endregion

            #region Montar dados Remessa Detalhe (Segmento P - Q - R - S)

            // The sequence is never reset between titles, so it numbers all detail records in the
            // batch. With four segments per title, title 1 uses 1 to 4 and title 2 uses 5 to 8.
            int iSequencial = 1;

            foreach (var titulo in objTitulos)
            {
                #region Segmento P

                #region Classe Serviço

                objServico = new clsServico();
                objServico.Sequencia_Registro = iSequencial++;
                objServico.Segmento = "P";
                objServico.Cod_Mov_Remessa = clsTipos_Enum.eCodigo_Movimento_Remessa.Entrada_de_Titulos;

                #endregion

                clsRegistro_Detalhe_Seg_P objRegistro_Detalhe_Seg_P = new(objServico);
                objRegistro_Detalhe_Seg_P.Controle_Registro = "3";
                objRegistro_Detalhe_Seg_P.CC_Agencia_Codigo = objHeaderRemessa_Arquivo.Empresa_CC_Agencia_Codigo;
                objRegistro_Detalhe_Seg_P.CC_Agencia_DV = objHeaderRemessa_Arquivo.Empresa_CC_Agencia_DV;
                objRegistro_Detalhe_Seg_P.CC_Conta_Numero = objHeaderRemessa_Arquivo.Empresa_CC_Conta_Numero;
                objRegistro_Detalhe_Seg_P.CC_Conta_DV = objHeaderRemessa_Arquivo.Empresa_CC_Conta_DV;
                objRegistro_Detalhe_Seg_P.CC_DV = "";
                string sParcela = "01";
                string sTipo_Calculo = "01";
                string sTipo_Disponibilidade = "4";
                string sBranco = "     ";
                // The suffix is parcel "01", calculation type "01", availability "4" and five
                // blanks, which makes 10 characters. It is appended after the title's Nosso_Numero
                // digits, which Preencher_Zeros sizes to 10.
                string sNNR = sParcela + sTipo_Calculo + sTipo_Disponibilidade + sBranco;
                objRegistro_Detalhe_Seg_P.Nosso_Numero = CALTARIX.Funcoes.Texto.Preencher_Zeros(CALTARIX.Funcoes.Texto.Pegar_Numeros(titulo.Nosso_Numero), 10) + sNNR;
                objRegistro_Detalhe_Seg_P.Caracteristica_Cobranca_Carteira = "1";
                objRegistro_Detalhe_Seg_P.Caracteristica_Cobranca_Cadastramento = "0";
                objRegistro_Detalhe_Seg_P.Caracteristica_Cobranca_Documento = "";
                objRegistro_Detalhe_Seg_P.Caracteristica_Cobranca_Emissao_Boleto = clsTipos_Enum.eIdentificacao_Emissao_Boleto.Cobranca_Emite;
                objRegistro_Detalhe_Seg_P.Caracteristica_Cobranca_Distrib_Boleto = clsTipos_Enum.eIdentificacao_Distribuicao_Boleto.Cliente_Distribuição;
                objRegistro_Detalhe_Seg_P.Num_Documento = titulo.Documento;
                objRegistro_Detalhe_Seg_P.Data_Vencimento = titulo.Vencimento_Original;
                objRegistro_Detalhe_Seg_P.Valor_Titulo = titulo.Valor_Emissao;
                objRegistro_Detalhe_Seg_P.Agencia_Cobradora = "00000";
                objRegistro_Detalhe_Seg_P.Agencia_DV = "";
                objRegistro_Detalhe_Seg_P.Especie_Titulo = clsTipos_Enum.eEspecie_Titulo.Duplicata_Mercantil_Indicacao;
                objRegistro_Detalhe_Seg_P.Aceite = clsTipos_Enum.eIdentificacao_Titulo.Nao;
                objRegistro_Detalhe_Seg_P.Data_Emissao_Titulo = titulo.Data_Emissao;
                objRegistro_Detalhe_Seg_P.Juros_Mora_Codigo = clsTipos_Enum.eCodigo_Juros_Mora.Mensal;
                // Interest defaults to the monthly code at a rate of 5, starting the day after the
                // original due date. The Remessa_Juros delegate runs after these defaults, so any
                // value it sets wins.
                objRegistro_Detalhe_Seg_P.Juros_Data_Mora = titulo.Vencimento_Original.AddDays(1);
                objRegistro_Detalhe_Seg_P.Juros_Mora = 5;
                // Fields assigned after this call, such as the discount fields, are set last. A
                // value the delegate writes to them is therefore overwritten.
                Especifico_Sicoob_240?.Remessa_Juros?.Invoke(objRegistro_Detalhe_Seg_P, titulo);
                objRegistro_Detalhe_Seg_P.Desconto_Codigo = clsTipos_Enum.eCodigo_Desconto.Sem_Desconto;
                objRegistro_Detalhe_Seg_P.Desconto_Data = DateTime.MinValue;
                objRegistro_Detalhe_Seg_P.Desconto_Desconto = 0.00m;
                objRegistro_Detalhe_Seg_P.Varlor_IOF = 0.00m;
                objRegistro_Detalhe_Seg_P.Valor_Abatimento = 0.00m;
                // The title's Pkey is written into the company-use field of the record.
                objRegistro_Detalhe_Seg_P.Uso_Empresa_Beneficiario = titulo.Pkey;
                objRegistro_Detalhe_Seg_P.Codigo_Protesto = clsTipos_Enum.eCodigo_Protesto.Nao_Protestar;
                objRegistro_Detalhe_Seg_P.Prazo_Protesto = clsTipos_Enum.ePrazo_Protesto.Nenhum_Dois_Dias_Uteis;
                // Protest defaults to "do not protest"; Remessa_Protesto, if configured, runs
                // after the defaults and can replace both the code and the term.
                Especifico_Sicoob_240?.Remessa_Protesto?.Invoke(objRegistro_Detalhe_Seg_P);
                objRegistro_Detalhe_Seg_P.Codigo_Baixa_Devolucao = "00";
                objRegistro_Detalhe_Seg_P.Prazo_Baixa_Devolucao = "";
                objRegistro_Detalhe_Seg_P.Codigo_Moeda = clsTipos_Enum.eCodigo_Moeda.Real;
                objRegistro_Detalhe_Seg_P.Numero_Contrato = "0000000000";

                Qtde_Registros++;
                sArquivo.AppendLine(objRegistro_Detalhe_Seg_P.ToString());

                #endregion

                #region Segmento Q

                #region Classe Serviço

                objServico = new clsServico();
                objServico.Sequencia_Registro = iSequencial++;
                objServico.Segmento = "Q";
                objServico.Cod_Mov_Remessa = clsTipos_Enum.eCodigo_Movimento_Remessa.Entrada_de_Titulos;

                #endregion

                clsRegistro_Detalhe_Seg_Q objRegistro_Detalhe_Seg_Q = new(objServico);
                objRegistro_Detalhe_Seg_Q.Controle_Registro = "3";
                // Only Pessoa_Juridica sends a CNPJ; every other person type is sent as Fisica
                // with the CPF.
                if (titulo.Cliente.Tipo_Pessoa == clsCliente.eTipo_Pessoa.Pessoa_Juridica)
                {
                    objRegistro_Detalhe_Seg_Q.Pagador_Tipo_Inscricao = clsTipos_Enum.eTipo_Inscricao_Empresa.Juridica;
                    objRegistro_Detalhe_Seg_Q.Pagador_Numero_Inscricao = titulo.Cliente.CNPJ;
                }
                else
                {
                    objRegistro_Detalhe_Seg_Q.Pagador_Tipo_Inscricao = clsTipos_Enum.eTipo_Inscricao_Empresa.Fisica;
                    objRegistro_Detalhe_Seg_Q.Pagador_Numero_Inscricao = titulo.Cliente.CPF;
                }
                objRegistro_Detalhe_Seg_Q.Pagador_Nome = titulo.Cliente.Razao_Social;
                objRegistro_Detalhe_Seg_Q.Pagador_Endereco = titulo.Cliente.Endereco_Cobranca.Endereco_Completo;
                objRegistro_Detalhe_Seg_Q.Pagador_Bairro = titulo.Cliente.Endereco_Cobranca.Bairro;
                // Expects an unformatted 8-character CEP. For example, "12345678" gives "12345"
                // and "678". A null or shorter CEP throws inside the try, and the catch then sets
                // both parts to zeros, even when the first Substring had already succeeded.
                try
                {
                    objRegistro_Detalhe_Seg_Q.Pagador_CEP = titulo.Cliente.Endereco_Cobranca.CEP.Substring(0, 5);
                    objRegistro_Detalhe_Seg_Q.Pagador_Sufixo_CEP = titulo.Cliente.Endereco_Cobranca.CEP.Substring(5, 3);
                }
                catch (Exception)
                {
                    objRegistro_Detalhe_Seg_Q.Pagador_CEP = "00000";
                    objRegistro_Detalhe_Seg_Q.Pagador_Sufixo_CEP = "000";
                }
                objRegistro_Detalhe_Seg_Q.Pagador_Cidade = titulo.Cliente.Endereco_Cobranca.Cidade.Nome;
                objRegistro_Detalhe_Seg_Q.Pagador_UF = titulo.Cliente.Endereco_Cobranca.Cidade.UF.Sigla;
                objRegistro_Detalhe_Seg_Q.Sacador_Avalista_Tipo_Inscricao = clsTipos_Enum.eTipo_Inscricao_Empresa.Nao_Informado;
                objRegistro_Detalhe_Seg_Q.Sacador_Avalista_Numero_Inscricao = "";
                objRegistro_Detalhe_Seg_Q.Sacador_Avalista_Nome = "";
                objRegistro_Detalhe_Seg_Q.Codigo_Banco_Correspondente_Compensacao = "000";
                objRegistro_Detalhe_Seg_Q.Nosso_Numero_Banco_Correspondente = "";

                Qtde_Registros++;
                sArquivo.AppendLine(objRegistro_Detalhe_Seg_Q.ToString());

                #endregion

                #region Segmento R

                #region Classe Serviço

                objServico = new clsServico();
                objServico.Sequencia_Registro = iSequencial++;
                objServico.Segmento = "R";
                objServico.Cod_Mov_Remessa = clsTipos_Enum.eCodigo_Movimento_Remessa.Entrada_de_Titulos;

                #endregion

                clsRegistro_Detalhe_Seg_R objRegistro_Detalhe_Seg_R = new(objServico);
                objRegistro_Detalhe_Seg_R.Controle_Registro = "3";
                objRegistro_Detalhe_Seg_R.Desconto2_Codigo = clsTipos_Enum.eCodigo_Desconto.Sem_Desconto;
                objRegistro_Detalhe_Seg_R.Desconto2_Data = DateTime.MinValue;
                objRegistro_Detalhe_Seg_R.Desconto2_Valor = 0.00m;
                objRegistro_Detalhe_Seg_R.Desconto3_Codigo = clsTipos_Enum.eCodigo_Desconto.Sem_Desconto;
                objRegistro_Detalhe_Seg_R.Desconto3_Data = DateTime.MinValue;
                objRegistro_Detalhe_Seg_R.Desconto3_Valor = 0.00m;
                // The fine defaults to a percentage of 2 with no date. Remessa_Multa, if
                // configured, receives the segment and the title and runs after these values, so
                // it can replace them.
                objRegistro_Detalhe_Seg_R.Multa_Codigo = clsTipos_Enum.eCodigo_Multa.Percentual_Multa;
                objRegistro_Detalhe_Seg_R.Multa_Data = DateTime.MinValue;
                objRegistro_Detalhe_Seg_R.Multa_Valor = 2;
                Especifico_Sicoob_240?.Remessa_Multa?.Invoke(objRegistro_Detalhe_Seg_R, titulo);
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

                Qtde_Registros++;
                sArquivo.AppendLine(objRegistro_Detalhe_Seg_R.ToString());

                #endregion

                #region Segmento S

                #region Classe Serviço

                objServico = new clsServico();
                objServico.Sequencia_Registro = iSequencial++;
                objServico.Segmento = "S";
                objServico.Cod_Mov_Remessa = clsTipos_Enum.eCodigo_Movimento_Remessa.Entrada_de_Titulos;

                #endregion

                clsRegistro_Detalhe_Seg_S objRegistro_Detalhe_Seg_S = new(objServico);
                objRegistro_Detalhe_Seg_S.Controle_Registro = "3";
                objRegistro_Detalhe_Seg_S.Tipo_Impressao = clsTipos_Enum.eIdentificacao_Impressao.Inclui_lancamento;
                objRegistro_Detalhe_Seg_S.Numero_Linha_Impressa = "";
                objRegistro_Detalhe_Seg_S.Mensagem = "";
                objRegistro_Detalhe_Seg_S.Tipo_Fonte = "";
                objRegistro_Detalhe_Seg_S.Tipo_Impressao_Corpo = "";
                objRegistro_Detalhe_Seg_S.Informacao_5 = "";
                objRegistro_Detalhe_Seg_S.Informacao_6 = "";
                objRegistro_Detalhe_Seg_S.Informacao_7 = "";
                // The delegate receives the finished segment P as well, so messages can use that
                // title's values. Informacao_8 and Informacao_9 are cleared after the call, so the
                // delegate cannot set them.
                Especifico_Sicoob_240?.Remessa_Mensagens?.Invoke(objRegistro_Detalhe_Seg_S, objRegistro_Detalhe_Seg_P);
                objRegistro_Detalhe_Seg_S.Informacao_8 = "";
                objRegistro_Detalhe_Seg_S.Informacao_9 = "";

                Qtde_Registros++;
                sArquivo.AppendLine(objRegistro_Detalhe_Seg_S.ToString());

                #endregion

                // Each title counts once, even though it produces four records. The value summed
                // is the one held in segment P, which is Valor_Emissao unless Remessa_Juros
                // changed it.
                Qtde_Cobrança_Simples++;
                Valor_Cobrança_Simples += objRegistro_Detalhe_Seg_P.Valor_Titulo;
            }

            #endregion

            #region Montar dados Remessa Trailler Lote

            clsRemessa_Trailler_Lote objTraillerRemessa_Lote = new();
            objTraillerRemessa_Lote.Controle_Registro = "5";
            // With 3 titles, Qtde_Registros is 1 + 1 + 3 × 4 = 14. The batch trailer gets 14, and
            // the file trailer below gets 14 + 2 = 16, which adds the two trailers themselves.
            objTraillerRemessa_Lote.Qtde_Registros = Qtde_Registros;
            objTraillerRemessa_Lote.Totalizacao_Cobranca_Simples_Qtd = Qtde_Cobrança_Simples;
            objTraillerRemessa_Lote.Totalizacao_Cobranca_Simples_Valor = Valor_Cobrança_Simples;
            if (Especifico_Sicoob_240 != null && Especifico_Sicoob_240.Leiaute_081)
            {
                // Set only for layout 081; otherwise the trailer keeps its default Numero_Aviso.
                objTraillerRemessa_Lote.Numero_Aviso = 1;
            }

            sArquivo.AppendLine(objTraillerRemessa_Lote.ToString());

            #endregion

            #region Montar dados Remessa Trailler Arquivo

            clsRemessa_Trailler_Arquivo objTraillerRemessa_Arquivo = new();
            // The file trailer uses batch control 9999 and declares one batch, which matches the
            // single batch header written above.
            objTraillerRemessa_Arquivo.Controle_Lote = 9999;
            objTraillerRemessa_Arquivo.Controle_Registro = "9";
            objTraillerRemessa_Arquivo.Totais_Qtde_Lotes = 1;
            objTraillerRemessa_Arquivo.Totais_Qtde_Registros = objTraillerRemessa_Lote.Qtde_Registros + 2;

            // Append rather than AppendLine, so the returned text ends without a line break after
            // the last record.
            sArquivo.Append(objTraillerRemessa_Arquivo.ToString());

            #endregion

            return sArquivo.ToString();
        }

        /// <summary>
        /// Fills objRetorno_Cnab in place. Header and trailer properties are overwritten each time
        /// a matching line appears, and pairs are added to the existing Seguimentos list, so that
        /// list must already exist. A line shorter than 8 characters throws at the record-type
        /// check.
        /// </summary>
        public void Montar_Classe_Retorno(string sPath, clsRetorno_Cnab objRetorno_Cnab)
        {
            using (StreamReader objSR = new(sPath))
            {
                // Replaced for every T line; the first instance is never added to the list.
                clsSeguimentos objSeguimentos = new();
                // Passed by ref to both segment builders, so a T and its U get consecutive
                // numbers: the first pair gets 1 and 2, and the next pair gets 3 and 4.
                int Sequencial = 1;

                // Peek returns -1 at end of stream, which ends the loop; every other value means
                // at least one more line can be read.
                while (!(objSR.Peek() < 0))
                {
                    String Linha_Retorno = objSR.ReadLine();

                    // The record type is the character at index 7. The checks are separate ifs,
                    // but a line matches only one type, since each compares the same character.
                    if (Linha_Retorno.Substring(7, 1) == "0")
                    {
                        objRetorno_Cnab.Header_Arquivo = _Montar_Header_Arquivo(Linha_Retorno);
                    }

                    if (Linha_Retorno.Substring(7, 1) == "1")
                    {
                        objRetorno_Cnab.Header_Lote = _Montar_Header_Lote(Linha_Retorno);
                    }

                    if (Linha_Retorno.Substring(7, 1) == "3")
                    {
                        // The segment letter is at index 13. Only T starts a pair, and the line
                        // right after it is read as its U without checking that line's letter. U
                        // or other segments reached without a preceding T are skipped.
                        if (Linha_Retorno.Substring(13, 1) == "T")
                        {
                            objSeguimentos = new clsSeguimentos();
                            objSeguimentos.Registro_Detalhe_Seg_T = _Montar_Seguimento_T(Linha_Retorno, ref Sequencial);
                            // After this read, Linha_Retorno holds the U line, whose type
                            // character is also "3", so none of the checks below match it. If the
                            // file ends here, ReadLine returns null and building the U segment
                            // throws.
                            Linha_Retorno = objSR.ReadLine();
                            objSeguimentos.Registro_Detalhe_Seg_U = _Montar_Seguimento_U(Linha_Retorno, ref Sequencial);

                            objRetorno_Cnab.Seguimentos.Add(objSeguimentos);
                        }
                    }

                    if (Linha_Retorno.Substring(7, 1) == "5")
                    {
                        objRetorno_Cnab.Trailler_Lote = _Montar_Trailler_Lote(Linha_Retorno);
                    }

                    if (Linha_Retorno.Substring(7, 1) == "9")
                    {
                        objRetorno_Cnab.Trailler_Arquivo = _Montar_Trailler_Arquivo(Linha_Retorno);
                    }
                }
            }
        }

        /// <summary>
        /// Only two values come from the line: the company inscription (14 characters at index 18)
        /// and the generation date. Every other field is a fixed constant or the current time.
        /// </summary>
        private clsRetorno_Header_Arquivo _Montar_Header_Arquivo(string sLinha_Retorno)
        {
            clsServico objServico = new clsServico();

            clsRetorno_Header_Arquivo objretorno_Header_Arquivo = new();
            objretorno_Header_Arquivo.Controle_Lote = 0;
            objretorno_Header_Arquivo.Controle_Registro = "0";
            objretorno_Header_Arquivo.Empresa_Inscricao_Tipo = clsTipos_Enum.eTipo_Inscricao_Empresa.Juridica;
            objretorno_Header_Arquivo.Empresa_Inscricao_Numero = sLinha_Retorno.Substring(18, 14);
            objretorno_Header_Arquivo.Empresa_Convenio = "";
            objretorno_Header_Arquivo.Empresa_CC_Agencia_Codigo = "";
            objretorno_Header_Arquivo.Empresa_CC_Agencia_DV = "";
            objretorno_Header_Arquivo.Empresa_CC_Conta_Numero = "";
            objretorno_Header_Arquivo.Empresa_CC_Conta_DV = "";
            objretorno_Header_Arquivo.Empresa_CC_DV = "0";
            objretorno_Header_Arquivo.Empresa_Nome = "";
            objretorno_Header_Arquivo.Banco_Nome = "";
            objretorno_Header_Arquivo.Arquivo_Codigo = 1;
            // The date sits at index 143 as ddMMyyyy and is rebuilt as dd/MM/yyyy for
            // Convert.ToDateTime, which follows the current culture. When the day and month digits
            // are "0000", the date is left unset.
            if (sLinha_Retorno.Substring(143, 4) != "0000")
                objretorno_Header_Arquivo.Arquivo_Data_Geracao = Convert.ToDateTime(sLinha_Retorno.Substring(143, 2) + "/" + sLinha_Retorno.Substring(145, 2) + "/" + sLinha_Retorno.Substring(147, 4));
            objretorno_Header_Arquivo.Arquivo_Hora_Geracao = DateTime.Now;
            objretorno_Header_Arquivo.Arquivo_Sequencia = 1;
            objretorno_Header_Arquivo.Arquivo_Layout = "087";
            objretorno_Header_Arquivo.Arquivo_Desnsidade = 0;
            objretorno_Header_Arquivo.Reservado_Banco = "";
            objretorno_Header_Arquivo.Reservado_Empresa = "";

            return objretorno_Header_Arquivo;
        }

        /// <summary>
        /// Reads nothing from the line; every field is a constant, or DateTime.Now for the
        /// recording and credit dates.
        /// </summary>
        private clsRetorno_Header_Lote _Montar_Header_Lote(string sLinha_Retorno)
        {
            clsRetorno_Header_Lote objRetorno_Header_Lote = new();
            objRetorno_Header_Lote.Controle_Registro = "1";
            objRetorno_Header_Lote.Empresa_Inscricao_Tipo = clsTipos_Enum.eTipo_Inscricao_Empresa.Juridica;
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
        /// Takes the movement code from the two digits at index 15 and casts it to the enum, which
        /// accepts any integer. The next counter value becomes this segment's sequence number.
        /// </summary>
        private clsRegistro_Detalhe_Seg_T _Montar_Seguimento_T(string sLinha_Retorno, ref int Sequencial)
        {
            #region Classe Serviço

            clsServico objServico = new clsServico();
            objServico.Sequencia_Registro = Sequencial++;
            objServico.Segmento = "T";
            objServico.Cod_Mov_Retorno = (clsTipos_Enum.eCodigo_Movimento_Retorno)Convert.ToInt32(sLinha_Retorno.Substring(15, 2));

            #endregion

            clsRegistro_Detalhe_Seg_T objRegistro_Detalhe_Seg_T = new(objServico);
            objRegistro_Detalhe_Seg_T.Controle_Registro = "3";
            objRegistro_Detalhe_Seg_T.CC_Agencia_Codigo = "";
            objRegistro_Detalhe_Seg_T.CC_Agencia_DV = "";
            objRegistro_Detalhe_Seg_T.CC_Conta_Numero = "";
            objRegistro_Detalhe_Seg_T.CC_Conta_DV = "";
            objRegistro_Detalhe_Seg_T.CC_DV = "";
            // Nosso_Numero is the 20 characters at index 37, copied unchanged.
            objRegistro_Detalhe_Seg_T.Nosso_Numero = sLinha_Retorno.Substring(37, 20);
            // An "N" at index 57 leaves Carteira unset; any other non-digit character there makes
            // Convert.ToInt32 throw.
            if (sLinha_Retorno.Substring(57, 1) == "N")
            {
            }
            else
            {
                objRegistro_Detalhe_Seg_T.Carteira = Convert.ToInt32(sLinha_Retorno.Substring(57, 1));
            }
            objRegistro_Detalhe_Seg_T.Numero_Documento = sLinha_Retorno.Substring(58, 15);
            objRegistro_Detalhe_Seg_T.Vencimento = DateTime.MinValue;
            // The amount is 13 integer digits plus 2 decimal digits starting at index 81, joined
            // with a comma. For example, "000000000012345" becomes "0000000000123,45", which is
            // 123.45 under a culture that uses a comma as its decimal separator.
            objRegistro_Detalhe_Seg_T.Valor_Titulo = Convert.ToDecimal(sLinha_Retorno.Substring(81, 13) + "," + sLinha_Retorno.Substring(94, 2));
            objRegistro_Detalhe_Seg_T.Banco_Cobrador_Recebedor = 0;
            objRegistro_Detalhe_Seg_T.Agencia_Cobradora = 0;
            objRegistro_Detalhe_Seg_T.DV = 0;
            // The 25 characters at index 105 are kept as the company's own title identification.
            objRegistro_Detalhe_Seg_T.Identificacao_Titulo_Empresa = sLinha_Retorno.Substring(105, 25);
            objRegistro_Detalhe_Seg_T.Codigo_Moeda = default;
            objRegistro_Detalhe_Seg_T.Dados_Pagador_Inscricao_Tipo = 0;
            objRegistro_Detalhe_Seg_T.Dados_Pagador_Inscricao_Numero = 0;
            objRegistro_Detalhe_Seg_T.Dados_Pagador_Nome = "";
            objRegistro_Detalhe_Seg_T.Numero_Contrato = 0;
            objRegistro_Detalhe_Seg_T.Valor_Tarifa_Custas = 0.00m;
            objRegistro_Detalhe_Seg_T.Motivo_Ocorrencia = clsTipos_Enum.eMovimento_Ocorrencia.VAZIO;
            objRegistro_Detalhe_Seg_T.CNAB = "";

            return objRegistro_Detalhe_Seg_T;
        }

        /// <summary>
        /// Reads the U line that follows a T, using the same movement-code position, and takes the
        /// next counter value as its sequence number.
        /// </summary>
        private clsRegistro_Detalhe_Seg_U _Montar_Seguimento_U(string sLinha_Retorno, ref int Sequencial)
        {
            #region Classe Serviço

            clsServico objServico = new clsServico();
            objServico.Sequencia_Registro = Sequencial++;
            objServico.Segmento = "U";
            objServico.Cod_Mov_Retorno = (clsTipos_Enum.eCodigo_Movimento_Retorno)Convert.ToInt32(sLinha_Retorno.Substring(15, 2));

            #endregion

            clsRegistro_Detalhe_Seg_U objRegistro_Detalhe_Seg_U = new(objServico);
            objRegistro_Detalhe_Seg_U.Controle_Registro = "3";
            // Each of the eight amounts is 15 digits wide, 13 integer and 2 decimal, laid out back
            // to back from index 17 to index 136. Each is parsed with a comma separator, as in
            // segment T.
            objRegistro_Detalhe_Seg_U.Dados_Titulo_Acrescimo = Convert.ToDecimal(sLinha_Retorno.Substring(17, 13) + "," + sLinha_Retorno.Substring(30, 2));
            objRegistro_Detalhe_Seg_U.Dados_Titulo_Desconto = Convert.ToDecimal(sLinha_Retorno.Substring(32, 13) + "," + sLinha_Retorno.Substring(45, 2));
            objRegistro_Detalhe_Seg_U.Dados_Titulo_Abatimento = Convert.ToDecimal(sLinha_Retorno.Substring(47, 13) + "," + sLinha_Retorno.Substring(60, 2));
            objRegistro_Detalhe_Seg_U.Dados_Titulo_IOF = Convert.ToDecimal(sLinha_Retorno.Substring(62, 13) + "," + sLinha_Retorno.Substring(75, 2));
            objRegistro_Detalhe_Seg_U.Dados_Titulo_Valor_Pago = Convert.ToDecimal(sLinha_Retorno.Substring(77, 13) + "," + sLinha_Retorno.Substring(90, 2));
            objRegistro_Detalhe_Seg_U.Dados_Titulo_Valor_Liquido = Convert.ToDecimal(sLinha_Retorno.Substring(92, 13) + "," + sLinha_Retorno.Substring(105, 2));
            objRegistro_Detalhe_Seg_U.Outras_Despesas = Convert.ToDecimal(sLinha_Retorno.Substring(107, 13) + "," + sLinha_Retorno.Substring(120, 2));
            objRegistro_Detalhe_Seg_U.Outros_Creditos = Convert.ToDecimal(sLinha_Retorno.Substring(122, 13) + "," + sLinha_Retorno.Substring(135, 2));
            // The occurrence date is ddMMyyyy at index 137, and the credit date is at index 145.
            // Each is skipped when its four year digits are "0000", so an empty date leaves the
            // property unset.
            if (sLinha_Retorno.Substring(141, 4) != "0000")
                objRegistro_Detalhe_Seg_U.Data_Ocorrencia = Convert.ToDateTime(sLinha_Retorno.Substring(137, 2) + "/" + sLinha_Retorno.Substring(139, 2) + "/" + sLinha_Retorno.Substring(141, 4));
            if (sLinha_Retorno.Substring(149, 4) != "0000")
                objRegistro_Detalhe_Seg_U.Data_Credito = Convert.ToDateTime(sLinha_Retorno.Substring(145, 2) + "/" + sLinha_Retorno.Substring(147, 2) + "/" + sLinha_Retorno.Substring(149, 4));
            objRegistro_Detalhe_Seg_U.Ocorrencia_Pagador_Codigo = "";
            objRegistro_Detalhe_Seg_U.Ocorrencia_Pagador_Data_Ocorrencia = "";
            objRegistro_Detalhe_Seg_U.Ocorrencia_Pagador_Valor_Ocorrencia = 0.00m;
            objRegistro_Detalhe_Seg_U.Ocorrencia_Pagador_Complemento_Ocorrencia = "";
            objRegistro_Detalhe_Seg_U.Codigo_Banco_Correspondente = 0;
            objRegistro_Detalhe_Seg_U.Numero_Banco_Correspondente = 0;
            objRegistro_Detalhe_Seg_U.CNAB = "";

            return objRegistro_Detalhe_Seg_U;


        }

        /// <summary>
        /// Reads nothing from the line; the counts and the total are always zero.
        /// </summary>
        private clsRetorno_Trailler_Lote _Montar_Trailler_Lote(string sLinha_Retorno)
        {
            clsRetorno_Trailler_Lote objRetorno_Trailler_Lote = new();
            objRetorno_Trailler_Lote.Controle_Registro = "5";
            objRetorno_Trailler_Lote.Qtde_Registros = 0;
            objRetorno_Trailler_Lote.Totalizacao_Cobranca_Simples_Qtd = 0;
            objRetorno_Trailler_Lote.Totalizacao_Cobranca_Simples_Valor = 0;

            return objRetorno_Trailler_Lote;
        }

        /// <summary>
        /// Reads nothing from the line; it returns fixed values of batch control 9999, one batch
        /// and zero records.
        /// </summary>
        private clsRetorno_Trailler_Arquivo _Montar_Trailler_Arquivo(string sLinha_Retorno)
        {
            clsRetorno_Trailler_Arquivo objRetorno_Trailler_Arquivo = new();
            objRetorno_Trailler_Arquivo.Controle_Lote = 9999;
            objRetorno_Trailler_Arquivo.Controle_Registro = "9";
            objRetorno_Trailler_Arquivo.Totais_Qtde_Lotes = 1;
            objRetorno_Trailler_Arquivo.Totais_Qtde_Registros = 0;

            return objRetorno_Trailler_Arquivo;
        }

        #endregion

    }
}
