/*
 * Builds SISPAG CNAB 240 remittance files for paying titles, either as account credits/TED
 * (segments A and B) or as barcode bill payments (segments J and J52). clsCnab_BB_Sispag drives
 * each file. It opens the target path and writes a file header and a lot header taken from the
 * first title. It then writes one pair of detail records per title, followed by a lot trailer and
 * a file trailer whose counts and total come from counters kept during the loop.
 * clsCnab_BB_Sispag_Seg_Detalhe formats each record from the bank account and lot number given at
 * construction, and the CALTARIX record classes lay out the text through ToString. Each file holds
 * a single lot numbered 1, and the method returns the text it reads back from disk.
 */
using CALTARIX;
using CALTARIX.Bancario.CNAB.Std.BB.SISPAG.C240;
using CALTARIX.Extensions;
using CALTARIX.Funcoes;

using BriveVan.Objetos;
using BriveVan.Objetos.CNAB.BB.SISPAG.C240;

using System;
using System.Collections.Generic;
using System.IO;
using System.Text;


namespace BriveVan.Objetos.CNAB.BB.SISPAG.C240
{
    /// <summary>
    /// Holds two builders that differ only in the lot header and detail segments they write;
    /// neither keeps state between calls.
    /// </summary>
    public class clsCnab_BB_Sispag
    {
        #region < Métodos >

        //## Sispag para crédito em conta / TED (segmentos A e B)
        public string Montar_Arquivo_Remessa_Seg_AB(ConexaoSqlClient objConexao, string sCaminho_Arquivo, List<clsTitulo_Pagar> objTitulos, clsConta_Bancaria objContaBancario)
        {
            // One each of file header, lot header, lot trailer and file trailer; these fixed
            // counts are added to the detail counts when the trailers are filled.
            int iHeader_Arquivo = 1;
            int iHeader_Lote = 1;
            int iTrailer_Lote = 1;
            int iTrailer_Arquivo = 1;

            // iNumero_Registro_Lote becomes 1 before any record is built, so every record and both
            // trailers carry lot 1.
            int iNumero_Registro_Arquivo = 0;
            int iNumero_Registro_Lote = 0;
            int iNumero_Registro_Acumulado = 0;
            // Sums Valor_Liquido, the same value each A record sends as Credito_Valor_Pagamento,
            // so the lot trailer total equals the sum of the detail payments.
            decimal dValor_Acumulado = 0;

            // *** 

            iNumero_Registro_Lote = iNumero_Registro_Lote + 1;

            //Escrever Arquivo CNAB
            StreamWriter RemFile = new StreamWriter(sCaminho_Arquivo);
            StringBuilder sbArquivo_Conteudo = new StringBuilder();
            //

            clsCnab_BB_Sispag_Seg_Detalhe objCnab_BB_Sispag = new clsCnab_BB_Sispag_Seg_Detalhe(objContaBancario, iNumero_Registro_Lote);

            // Company data for the whole file comes from the first title's Filial only. An empty
            // list throws here, after the StreamWriter has already created or truncated the file.
            RemFile.WriteLine(objCnab_BB_Sispag.Header_Arquivo(objTitulos[0]));
            sbArquivo_Conteudo.AppendLine(objCnab_BB_Sispag.Header_Arquivo(objTitulos[0]));

            // Header_Lote_AB must run before the lot trailer is built, because it sets
            // objCnab_BB_Sispag.Controle_Lote, which the trailer below reads.
            RemFile.WriteLine(objCnab_BB_Sispag.Header_Lote_AB(objTitulos[0]));
            sbArquivo_Conteudo.AppendLine(objCnab_BB_Sispag.Header_Lote_AB(objTitulos[0]));

            foreach (clsTitulo_Pagar objTitulo in objTitulos)
            {
                // Each title yields an A record and then a B record with consecutive sequence
                // numbers. With 3 titles, A gets 1, 3, 5 and B gets 2, 4, 6, leaving the counter
                // at 6.
                iNumero_Registro_Arquivo = iNumero_Registro_Arquivo + 1;
                RemFile.WriteLine(objCnab_BB_Sispag.Segmento_A(objTitulo, iNumero_Registro_Arquivo));
                sbArquivo_Conteudo.AppendLine(objCnab_BB_Sispag.Segmento_A(objTitulo, iNumero_Registro_Arquivo));

                iNumero_Registro_Arquivo = iNumero_Registro_Arquivo + 1;
                RemFile.WriteLine(objCnab_BB_Sispag.Segmento_B(objTitulo, iNumero_Registro_Arquivo));
                sbArquivo_Conteudo.AppendLine(objCnab_BB_Sispag.Segmento_B(objTitulo, iNumero_Registro_Arquivo));

                dValor_Acumulado = dValor_Acumulado + objTitulo.Valor_Liquido;
            }


            clsTrailer_Lote objTrailer_Lote = new clsTrailer_Lote();
            objTrailer_Lote.Controle_Registro = "5";
            objTrailer_Lote.Controle_Lote = objCnab_BB_Sispag.Controle_Lote;
            // iNumero_Registro_Acumulado stays 0 in this method, so with 3 titles this gives 6 + 0
            // + 1 + 1 = 8.
            objTrailer_Lote.Total_Qtd_Registro = iNumero_Registro_Arquivo + iNumero_Registro_Acumulado + iTrailer_Lote + iTrailer_Arquivo;
            objTrailer_Lote.Total_Valor = dValor_Acumulado;

            RemFile.WriteLine(objTrailer_Lote.ToString());
            sbArquivo_Conteudo.AppendLine(objTrailer_Lote.ToString());


            clsTrailer_Arquivo objTrailer_Arquivo = new clsTrailer_Arquivo();
            objTrailer_Arquivo.Controle_Codigo_BB = "001";
            objTrailer_Arquivo.Controle_Lote = 9999; //nos Eventos é 9999, nas outras posições é 0
            objTrailer_Arquivo.Controle_Registro = "9";
            // Only one lot is written, so this is 1.
            objTrailer_Arquivo.Total_Qtd_Lote = iNumero_Registro_Lote;
            // Adds both headers to the lot trailer's terms. With 3 titles, 1 + 1 + 6 + 1 + 1 = 10.
            objTrailer_Arquivo.Total_Qtd_Registro = iHeader_Arquivo + iHeader_Lote + iNumero_Registro_Arquivo + iTrailer_Lote + iTrailer_Arquivo;
            objTrailer_Arquivo.CNAB_02 = string.Empty;

            RemFile.WriteLine(objTrailer_Arquivo.ToString());
            sbArquivo_Conteudo.AppendLine(objTrailer_Arquivo.ToString());


            // The writer must be closed before the file is reopened below, so that the reader sees
            // all flushed content and can open the path.
            RemFile.Flush();
            RemFile.Close();


            string sConteudo_Arquivo = "";

            // Only this read is guarded. Exceptions from creating or writing the file reach the
            // caller, while an IOException here returns a string starting with FALHA! instead of
            // the content, so callers must check that prefix.
            try
            {
                using (StreamReader RemFile_Leitor = new StreamReader(sCaminho_Arquivo))
                {
                    sConteudo_Arquivo = RemFile_Leitor.ReadToEnd();
                    RemFile_Leitor.Close();
                }
            }
            catch (IOException ex)
            {
                return "FALHA!" + ex.Message;
            }

            return sConteudo_Arquivo;
        }


        //## Sispag para títulos com código de barra (segmentos J e J52)
        public string Montar_Arquivo_Remessa_Seg_J(ConexaoSqlClient objConexao, string sCaminho_Arquivo, List<clsTitulo_Pagar> objTitulos, clsConta_Bancaria objContaBancario)
        {
            int iHeader_Arquivo = 1;
            int iHeader_Lote = 1;
            int iTrailer_Lote = 1;
            int iTrailer_Arquivo = 1;

            // Here iNumero_Registro_Arquivo counts J records and iNumero_Registro_Acumulado counts
            // J52 records; after n titles each equals n.
            int iNumero_Registro_Arquivo = 0;
            int iNumero_Registro_Lote = 0;
            int iNumero_Registro_Acumulado = 0;
            decimal dValor_Acumulado = 0;

            // *** 

            iNumero_Registro_Lote = iNumero_Registro_Lote + 1;

            //Escrever Arquivo CNAB
            StreamWriter RemFile = new StreamWriter(sCaminho_Arquivo);
            StringBuilder sbArquivo_Conteudo = new StringBuilder();
            //

            clsCnab_BB_Sispag_Seg_Detalhe objCnab_BB_Sispag = new clsCnab_BB_Sispag_Seg_Detalhe(objContaBancario, iNumero_Registro_Lote);

            RemFile.WriteLine(objCnab_BB_Sispag.Header_Arquivo(objTitulos[0]));
            sbArquivo_Conteudo.AppendLine(objCnab_BB_Sispag.Header_Arquivo(objTitulos[0]));

            // The payment form chosen inside Header_Lote_J depends only on the first title's
            // Banco_Portador, so that choice applies to the whole lot.
            RemFile.WriteLine(objCnab_BB_Sispag.Header_Lote_J(objTitulos[0]));
            sbArquivo_Conteudo.AppendLine(objCnab_BB_Sispag.Header_Lote_J(objTitulos[0]));

            foreach (clsTitulo_Pagar objTitulo in objTitulos)
            {
                // Both counters go up once per title, and each record takes their sum as its sequence
                // number. With 3 titles, J gets 1, 3, 5 and J52 gets 2, 4, 6.
                iNumero_Registro_Arquivo = iNumero_Registro_Arquivo + 1;

                RemFile.WriteLine(objCnab_BB_Sispag.Segmento_J(objTitulo, iNumero_Registro_Arquivo + iNumero_Registro_Acumulado));
                sbArquivo_Conteudo.AppendLine(objCnab_BB_Sispag.Segmento_J(objTitulo, iNumero_Registro_Arquivo + iNumero_Registro_Acumulado));

                iNumero_Registro_Acumulado = iNumero_Registro_Acumulado + 1;
                RemFile.WriteLine(objCnab_BB_Sispag.Segmento_J52(objTitulo, iNumero_Registro_Arquivo + iNumero_Registro_Acumulado));
                sbArquivo_Conteudo.AppendLine(objCnab_BB_Sispag.Segmento_J52(objTitulo, iNumero_Registro_Arquivo + iNumero_Registro_Acumulado));

                // Sums Valor_Liquido, which is also what each J record sends as
                // Pagamento_Valor_Pagamento.
                dValor_Acumulado = dValor_Acumulado + objTitulo.Valor_Liquido;
            }


            clsTrailer_Lote objTrailer_Lote = new clsTrailer_Lote();
            objTrailer_Lote.Controle_Registro = "5";
            // The lot number is taken from the local counter here, because Header_Lote_J does not
            // set Controle_Lote on the builder.
            objTrailer_Lote.Controle_Lote = iNumero_Registro_Lote;
            // With 3 titles this is 3 + 3 + 1 + 1 = 8, the same total the AB builder gives for 3
            // titles.
            objTrailer_Lote.Total_Qtd_Registro = iNumero_Registro_Arquivo + iNumero_Registro_Acumulado + iTrailer_Lote + iTrailer_Arquivo;
            objTrailer_Lote.Total_Valor = dValor_Acumulado;

            RemFile.WriteLine(objTrailer_Lote.ToString());
            sbArquivo_Conteudo.AppendLine(objTrailer_Lote.ToString());


            clsTrailer_Arquivo objTrailer_Arquivo = new clsTrailer_Arquivo();
            objTrailer_Arquivo.Controle_Codigo_BB = "001";
            objTrailer_Arquivo.Controle_Lote = 9999; //nos Eventos é 9999, nas outras posições é 0
            objTrailer_Arquivo.Controle_Registro = "9";
            objTrailer_Arquivo.Total_Qtd_Lote = iNumero_Registro_Lote;
            // With 3 titles this is 1 + 1 + 3 + 3 + 1 + 1 = 10.
            objTrailer_Arquivo.Total_Qtd_Registro = iHeader_Arquivo + iHeader_Lote + iNumero_Registro_Arquivo + iNumero_Registro_Acumulado + iTrailer_Lote + iTrailer_Arquivo;
            objTrailer_Arquivo.CNAB_02 = string.Empty;

            RemFile.WriteLine(objTrailer_Arquivo.ToString());
            sbArquivo_Conteudo.AppendLine(objTrailer_Arquivo.ToString());


            RemFile.Flush();
            RemFile.Close();


            string sConteudo_Arquivo = "";

            try
            {
                // This uses the same read-back as the transfer builder. An IOException yields a
                // FALHA!-prefixed message rather than the file text.
                using (StreamReader RemFile_Leitor = new StreamReader(sCaminho_Arquivo))
                {
                    sConteudo_Arquivo = RemFile_Leitor.ReadToEnd();
                    RemFile_Leitor.Close();
                }
            }
            catch (IOException ex)
            {
                return "FALHA!" + ex.Message;
            }

            return sConteudo_Arquivo;
        }


        #endregion
    }



    /// <summary>
    /// Formats the individual records of one lot. Each method fills a CALTARIX record object and
    /// returns its ToString, reading the account and lot number fixed at construction.
    /// </summary>
    internal class clsCnab_BB_Sispag_Seg_Detalhe
    {
        #region < Propriedades >

        /// <summary>
        /// Supplies the company agency, account and bank for the headers. It must be non-null with
        /// non-empty Agencia and Numero, or the Substring calls throw.
        /// </summary>
        private clsConta_Bancaria myConta_Bancaria = null;
        private int myNumero_Lote = 0;
        /// <summary>
        /// Written only by Header_Lote_AB and read by Montar_Arquivo_Remessa_Seg_AB for the lot
        /// trailer; it stays 0 until that call.
        /// </summary>
        public int Controle_Lote = 0;

        #endregion



        #region < Construtores >

        public clsCnab_BB_Sispag_Seg_Detalhe(clsConta_Bancaria objConta_Bancaria, int Numero_Lote)
        {
            myConta_Bancaria = objConta_Bancaria;
            myNumero_Lote = Numero_Lote;
        }

        #endregion



        #region < Métodos >

        // ********************************
        //  Sispag Seguimento Cabeçalho
        // ********************************
        
        public string Header_Arquivo(clsTitulo_Pagar objTitulo)
        {
            // The last character of each raw string is taken as its check digit. For Agencia that
            // character is cut off first and the rest goes through CALTARIX_Pegar_Numeros; for
            // Numero the filter runs first and then its last character is dropped. Date and time
            // both come from DateTime.Now, and the sequential number is always 1.
            clsHeader_Arquivo objHeader_Arquivo = new clsHeader_Arquivo()
            {
                Controle_Lote = 0,
                Controle_Registro = "0",
                CNAB_01 = "",
                Empresa_Inscricao_Tipo = clsTipos_Enum.eTipo_Inscricao_Empresa.CNPJ,
                Empresa_Inscricao_Numero = objTitulo.Filial.CNPJ,
                Empresa_Convenio = "000000",
                Empresa_Convenio_Codigo = "0126",
                Empresa_Convenio_Reservado = "",
                Empresa_Convenio_Arquivo_Teste = "TS", //P - PRODUÇÃO/TS - TESTE
                Empresa_CC_Agencia_Codigo = myConta_Bancaria.Agencia.Substring(0, (myConta_Bancaria.Agencia.Length - 1)).CALTARIX_Pegar_Numeros(),
                Empresa_CC_Agencia_DV = myConta_Bancaria.Agencia.Substring(myConta_Bancaria.Agencia.Length - 1, 1),
                Empresa_CC_Conta_Numero = myConta_Bancaria.Numero.CALTARIX_Pegar_Numeros().Substring(0, (myConta_Bancaria.Numero.CALTARIX_Pegar_Numeros().Length - 1)),
                Empresa_CC_Conta_DV = myConta_Bancaria.Numero.Substring(myConta_Bancaria.Numero.Length - 1, 1),
                Empresa_CC_DV = "0",
                Empresa_Nome = objTitulo.Filial.Razao_Social,
                Banco_Nome = myConta_Bancaria.Banco.Nome,
                CNAB_02 = "",
                Arquivo_Codigo = clsTipos_Enum.eTipo_Arquivo.Arquivo_Remessa,
                Arquivo_Data_Geracao = DateTime.Now,
                Arquivo_Hora_Geracao = DateTime.Now,
                Arquivo_Numero_Sequencial = 1,
                Arquivo_Layout = "087", // 081=antigo - 087=novo
                Arquivo_Desnsidade = 0,
                Reservado_Banco = "",
                Reservado_Empresa = "",
                Brancos = "",
                Identificacao = "",
                Controle_Vans = "000",
                Servico = "00",
                Ocorrencia = "0000000000"
            };

            return objHeader_Arquivo.ToString();
        }
        
        public string Header_Lote_AB(clsTitulo_Pagar objTitulo)
        {
            // Unlike Header_Arquivo, the CNPJ goes through Documentos.Limpar_CNPJ_CPF and the
            // address number through Texto.Pegar_Numeros. The same CEP value fills both CEP
            // fields.
            clsHeader_Lote_AB objHeader_Lote_AB = new clsHeader_Lote_AB()
            {
                Controle_Codigo_BB = "1", // Pagamentos (Comprovantes OBRIGATÓRIO) - "1"
                Controle_Lote = myNumero_Lote,
                Controle_Registro = "1",
                Servico_Tipo_Operacao = "C",
                Servico_Tipo = clsTipos_Enum.eTipo_Servico.Pagamento_Fornecedor,
                Servico_Forma_Lacamento = clsTipos_Enum.eTipo_Forma_Lancamento.Conta_Corrente,
                Servico_Layout_Versao = 0, //Número da versão

                Empresa_Inscricao_Tipo = clsTipos_Enum.eTipo_Inscricao_Empresa.CNPJ,
                Empresa_Inscricao_Numero = Documentos.Limpar_CNPJ_CPF(objTitulo.Filial.CNPJ),
                Empresa_Convenio_Numero = "000000",
                Empresa_Convenio_Codigo = "126",
                Empresa_Convenio_Reservado = "",
                Empresa_Convenio_Arquivo_Teste = "TS", //P - PRODUÇÃO/TS - TESTE

                Empresa_CC_Agencia_Codigo = myConta_Bancaria.Agencia.Substring(0, (myConta_Bancaria.Agencia.Length - 1)).CALTARIX_Pegar_Numeros(),
                Empresa_CC_Agencia_DV = myConta_Bancaria.Agencia.Substring(myConta_Bancaria.Agencia.Length - 1, 1),
                Empresa_CC_Conta_Numero = myConta_Bancaria.Numero.CALTARIX_Pegar_Numeros().Substring(0, (myConta_Bancaria.Numero.CALTARIX_Pegar_Numeros().Length - 1)),
                Empresa_CC_Conta_DV = myConta_Bancaria.Numero.Substring(myConta_Bancaria.Numero.Length - 1, 1),
                Empresa_CC_DV = "0",
                Empresa_Nome = objTitulo.Filial.Razao_Social,

                Informacao_01 = "",

                Endereco_Empresa_Logradouro = objTitulo.Filial.Endereco.Logradouro,
                Endereco_Empresa_Numero = Texto.Pegar_Numeros(objTitulo.Filial.Endereco.Numero),
                Endereco_Empresa_Complemento = objTitulo.Filial.Endereco.Complemento,
                Endereco_Empresa_Cidade = objTitulo.Filial.Endereco.Cidade.Nome,
                Endereco_Empresa_Cep = objTitulo.Filial.Endereco.CEP,
                Endereco_Empresa_Complemento_Cep = objTitulo.Filial.Endereco.CEP,
                Endereco_Empresa_Estado = objTitulo.Filial.Endereco.Cidade.UF.Sigla,

                CNAB_02 = "",
                Ocorrencia_Codigo_Retorno = "0000000000",
            };

            // Records the lot number for the lot trailer. Calling this method again just rewrites
            // the same value.
            Controle_Lote = objHeader_Lote_AB.Controle_Lote;

            return objHeader_Lote_AB.ToString();
        }

        // ********************************
        //  Sispag Seguimento Detalhe "A" - Códio de Barras | CNAB Conta-Corrente | Crédito Bloqueado | DOC/TED | Situação BI/BG
        // ********************************

        public string Segmento_A(clsTitulo_Pagar objTitulo, int Numero_Registro)
        {
            // Payment data comes from the title: Documento as Seu Numero, Vencimento_Original as
            // the payment date and Valor_Liquido as the amount. The favorecido bank, account and
            // name are literals, so they are the same on every A record.
            clsSegmento_A objSegmento_A = new clsSegmento_A()
            {
                Controle_Codigo_BB = "001",
                Controle_Lote = myNumero_Lote,
                Controle_Registro = "3", // 3 - Detalhe - OBRIGATÓRIO

                Servico_Numero_Registro = Numero_Registro,
                Servico_Movimento_Tipo = clsTipos_Enum.eTipo_Movimento.Inclusao, //0 - Movimento
                Servico_Movimento_Codigo = clsTipos_Enum.eCodigo_Instrucao_Movimento.Inclusao, //0 - Inclusão de Registro Detalhe

                Favorecido_Camara = clsTipos_Enum.eCodigo_Camara_Centralizadora.TED, //0 - TED
                Favorecido_Banco = "341",
                Favorecido_Conta_Corrente_Agencia_Codigo = "0546",
                Favorecido_Conta_Corrente_Agencia_DV = "0",
                Favorecido_Conta_Corrente_Conta_Numero = "12345",
                Favorecido_Conta_Corrente_Conta_DV = "0",
                Favorecido_Conta_Corrente_DV = "",
                Favorecido_Nome = "Fulano de Tal",

                Credito_Seu_Numero = objTitulo.Documento,
                Credito_Data_Pagamento = objTitulo.Vencimento_Original,
                Credito_Moeda_Quantidade = 0,
                Credito_Valor_Pagamento = objTitulo.Valor_Liquido,
                Credito_Nosso_Numero = "",

                Informacoes_2 = "",
                Codigo_Finalidade_DOC = "06", // Não é obrigatório, nem consta na Doc. Técnica do BB
                Codigo_Finalidade_TED = "06", // Não é obrigatório, nem consta na Doc. Técnica do BB
                Codigo_Finalidade_Complementar = "",

                CNAB = "",
                Ocorrencias = "",
            };

            return objSegmento_A.ToString();
        }


        // 3 - Demais Informações do Favorecido

        public string Segmento_B(clsTitulo_Pagar objTitulo, int Numero_Registro)
        {
            // Only Numero_Registro and the lot number vary between B records; every other field is
            // a literal, including the due date set to DateTime.MinValue.
            clsSegmento_B objSegmento_B = new clsSegmento_B()
            {
                Controle_Codigo_BB = "001",
                Controle_Lote = myNumero_Lote,
                Controle_Registro = "3", // 3 - Detalhe - OBRIGATÓRIO

                Servico_Numero_Registro = Numero_Registro,

                Dados_Complementares_Favorecido_Inscricao_Tipo = clsTipos_Enum.eTipo_Inscricao_Favorecido.CPF, //CPF 1 - //por CNPJ 2
                Dados_Complementares_Favorecido_Inscricao_Numero = "12345678909", // Sem pontuação
                Dados_Complementares_Favorecido_Logradouro = "Rua Exemplo",
                Dados_Complementares_Favorecido_Complemento = "",
                Dados_Complementares_Favorecido_Numero = "100",
                Dados_Complementares_Favorecido_Bairro = "Bairro Exemplo",
                Dados_Complementares_Favorecido_Cidade = "Cidade Exemplo",
                Dados_Complementares_Favorecido_CEP = "00000-000",
                Dados_Complementares_Favorecido_Complemento_CEP = "00000-000",
                Dados_Complementares_Favorecido_UF = "SP",

                Dados_Complementares_Pagto_Data_Vencimento = DateTime.MinValue,
                Dados_Complementares_Pagto_Valor_Documento = 1000.0m,
                Dados_Complementares_Pagto_Valor_Abatimento = 0,
                Dados_Complementares_Pagto_Valor_Desconto = 0,
                Dados_Complementares_Pagto_Valor_Mora = 0,
                Dados_Complementares_Pagto_Valor_Multa = 0,
                Dados_Complementares_Codigo_Documento_Favorecido = "",

                Codigo_UG_Centralizadora = "",
            };

            return objSegmento_B.ToString();
        }


        // **********************************
        //  Pagamento de Títulos com Código de Barras
        // **********************************
        
        public string Header_Lote_J(clsTitulo_Pagar objTitulo)
        {
            // Defaults to Boleto_Outros_Bancos and switches to Boleto_BB only when the title has a
            // Banco_Portador whose Codigo equals the paying account's bank Codigo. A null
            // Banco_Portador keeps the default.
            clsTipos_Enum.eForma_Pagamento eForma = clsTipos_Enum.eForma_Pagamento.Boleto_Outros_Bancos;

            if (objTitulo.Banco_Portador != null && objTitulo.Banco_Portador.Codigo == myConta_Bancaria.Banco.Codigo)
                eForma = clsTipos_Enum.eForma_Pagamento.Boleto_BB;

            // The address number is passed as stored, without the digit filter Header_Lote_AB
            // applies. The agency and account split follows the same last-character rule as
            // Header_Arquivo.
            clsHeader_Lote_J objHeader_Lote_J = new clsHeader_Lote_J()
            {
                Controle_Codigo_BB = "001",
                Controle_Lote = myNumero_Lote,
                Controle_Registro = "1",
                Servico_Forma_Pagamento = eForma,
                
                Servico_Layout_Lote = "0",
                CNAB = "",

                Empresa_Inscricao_Tipo = clsTipos_Enum.eHeader_Lote_J_Tipo_Inscricao_Empresa.CNPJ,
                Empresa_Inscricao_Numero = objTitulo.Filial.CNPJ,
                Empresa_Convenio_Numero_Convenio = "",
                Empresa_Convenio_Reservado_Banco = "",
                Empresa_Convenio_Arquivo_Teste = "TS", //P - PRODUÇÃO/TS - TESTE

                Empresa_Conta_Corrente_Agencia_Codigo = myConta_Bancaria.Agencia.Substring(0, (myConta_Bancaria.Agencia.Length - 1)).CALTARIX_Pegar_Numeros(),
                Empresa_Conta_Corrente_Agencia_DV = myConta_Bancaria.Agencia.Substring(myConta_Bancaria.Agencia.Length - 1, 1),
                Empresa_Conta_Corrente_Conta_Numero = myConta_Bancaria.Numero.CALTARIX_Pegar_Numeros().Substring(0, (myConta_Bancaria.Numero.CALTARIX_Pegar_Numeros().Length - 1)),
                Empresa_Conta_Corrente_Conta_DV = myConta_Bancaria.Numero.Substring(myConta_Bancaria.Numero.Length - 1, 1),

                Empresa_Nome = objTitulo.Filial.Razao_Social,
                
                Informacao_1 = "",
                
                Endereco_Empresa_Logradouro = objTitulo.Filial.Endereco.Logradouro,
                Endereco_Empresa_Numero = objTitulo.Filial.Endereco.Numero,
                Endereco_Empresa_Complemento = objTitulo.Filial.Endereco.Complemento,
                Endereco_Empresa_Cidade = objTitulo.Filial.Endereco.Cidade.Nome,
                Endereco_Empresa_CEP = objTitulo.Filial.Endereco.CEP,
                Endereco_Empresa_Complemento_CEP = objTitulo.Filial.Endereco.CEP,
                Endereco_Empresa_UF = objTitulo.Filial.Endereco.Cidade.UF.Sigla,
                
                CNAB_2 = "",
                Ocorrencias = "",
            };

            return objHeader_Lote_J.ToString();
        }

        // 1 - Seguimento "J"
        // Utilizado para Liquidação de Títulos com Código de Barras

        public string Segmento_J(clsTitulo_Pagar objTitulo, int Numero_Registro)
        {
            // Pagamento_Valor_Titulo uses the issue value, while Pagamento_Valor_Pagamento uses
            // Valor_Liquido. Discount and addition come from objTitulo.SISPAG, so SISPAG and
            // Fornecedor must be non-null or building the record throws.
            clsSegmento_J objSegmento_J = new clsSegmento_J()
            {
                Controle_Codigo_BB = "001",
                Controle_Lote = myNumero_Lote,
                Controle_Registro = "3", // 3 - Detalhe - OBRIGATÓRIO

                Servico_Numero_Registro = Numero_Registro, // Número Sequencial Registro
                Servico_Movimento_Tipo = clsTipos_Enum.eTipo_Movimento.Inclusao, //0 - Movimento
                Servico_Movimento_Codigo = clsTipos_Enum.eCodigo_Instrucao_Movimento.Inclusao, //0 - Inclusão de Registro Detalhe de Lote

                Pagamento_Codigo_Barras = objTitulo.SISPAG.Codigo_Barra,
                Pagamento_Nome_Beneficiario = objTitulo.Fornecedor.Razao_Social,
                Pagamento_Valor_Titulo = objTitulo.Valor_Emissao,
                Pagamento_Valor_Desconto = objTitulo.SISPAG.Valor_Desconto,
                Pagamento_Valor_Acrescimo = objTitulo.SISPAG.Valor_Acrescimo,
                Pagamento_Valor_Pagamento = objTitulo.Valor_Liquido,
                Pagamento_Quantidade_Moeda = 0,
                Pagamento_Referencia_Pagador = objTitulo.Pkey,
                Nosso_Numero = "",

                CNAB = "",
                Ocorrencias = "",
            };

            return objSegmento_J.ToString();
        }

        // 2 - Seguimento "J 52"

        public string Segmento_J52(clsTitulo_Pagar objTitulo, int Numero_Registro)
        {
            // Repeats the payer (Filial) and beneficiary (Fornecedor) identification for the J
            // record just before it. The avalista type is set to NAO with a zero-filled number and
            // an empty name.
            clsSegmento_J52 objSegmento_J52 = new clsSegmento_J52()
            {
                Controle_Codigo_BB = "001",
                Controle_Lote = myNumero_Lote,
                Controle_Registro = "3", // 3 - Detalhe - OBRIGATÓRIO

                Servico_Registro_Lote = Numero_Registro,
                Servico_CNAB = "",
                Servico_Codigo_Movimento = clsTipos_Enum.eCodigo_Movimento_Remessa.Inclusao,

                Dados_Pagador_Inscricao_Tipo = clsTipos_Enum.eTipo_Inscricao_Pagador.CNPJ,
                Dados_Pagador_Inscricao_Numero = objTitulo.Filial.CNPJ,
                Dados_Pagador_Nome = objTitulo.Filial.Razao_Social,

                Dados_Beneficiario_Inscricao_Tipo = clsTipos_Enum.eTipo_Inscricao_Beneficiario.CNPJ,
                Dados_Beneficiario_Inscricao_Numero = objTitulo.Fornecedor.CNPJ,
                Dados_Beneficiario_Nome = objTitulo.Fornecedor.Razao_Social,

                Dados_Pagador_Avalista_Inscricao_Tipo = clsTipos_Enum.eTipo_Inscricao_Pagador_Avalista.NAO,
                Dados_Pagador_Avalista_Inscricao_Numero = "".PadLeft(15, '0'), //"000000000000000"
                Dados_Pagador_Avalista_Nome = "",

                CNAB = "",
            };

            return objSegmento_J52.ToString();
        }

        #endregion
    }
}
