/*
 * Builds each fixed-layout line of the remittance files as a string by filling a record object and
 * returning its ToString. One instance serves one file. The constructor keeps the bank account and
 * the batch number, which every header and detail record repeats. Header_Lote_AB also stores that
 * batch number in the public Controle_Lote field, where the caller's A/B trailer reads it. Company
 * identification and address come from the title's Filial, and the J payee comes from its
 * Fornecedor. Detail methods take their sequence number from the caller, which keeps the numbering
 * consecutive.
 */
using EVRANO;
using CALTARIX.Bancario.CNAB.BB.SISPAG.C240;
using CALTARIX.Std.Extensions;
using System;

namespace BriveVan.Objetos.CNAB.BB.SISPAG.C240
{
    internal class clsCnab_BB_Sispag_Seg_Detalhe
    {
        /// <summary>
        /// Supplies the agency, account number and bank for every header. It is not checked for
        /// null, so a null account fails at the first header built.
        /// </summary>
        private clsConta_Bancaria myConta_Bancaria = null;
        /// <summary>
        /// Copied into the batch field of every header and detail record this instance builds.
        /// </summary>
        private int myNumero_Lote = 0;
        /// <summary>
        /// Stays 0 until Header_Lote_AB runs; Header_Lote_J leaves it unchanged.
        /// </summary>
        public int Controle_Lote = 0;
        public clsCnab_BB_Sispag_Seg_Detalhe(clsConta_Bancaria objConta_Bancaria, int Numero_Lote)
        {
            myConta_Bancaria = objConta_Bancaria;
            myNumero_Lote = Numero_Lote;
        }

        public string Header_Arquivo(clsTitulo_Pagar objTitulo)
        {
            clsHeader_Arquivo objHeader_Arquivo = new clsHeader_Arquivo();
            objHeader_Arquivo.Controle_Lote = 0;
            objHeader_Arquivo.Controle_Registro = "0";
            objHeader_Arquivo.CNAB_01 = "";
            objHeader_Arquivo.Empresa_Inscricao_Tipo = clsTipos_Enum.eTipo_Inscricao_Empresa.CNPJ;
            objHeader_Arquivo.Empresa_Inscricao_Numero = objTitulo.Filial.CNPJ;

            objHeader_Arquivo.Empresa_Convenio = "748541";

            objHeader_Arquivo.Empresa_Convenio_Codigo = "0126";

            objHeader_Arquivo.Empresa_Convenio_Reservado = "";
            objHeader_Arquivo.Empresa_Convenio_Arquivo_Teste = "TS";

            #region [ Conta Bancária ]
            // All but the last character of the agency, reduced to digits, becomes the agency
            // code, and the last character becomes its check digit. For example, "1234-5" gives
            // code "1234" and digit "5". An empty agency string makes Substring throw
            // ArgumentOutOfRangeException.
            objHeader_Arquivo.Empresa_CC_Agencia_Codigo = myConta_Bancaria.Agencia.Substring(0, myConta_Bancaria.Agencia.Length-1).CALTARIX_Pegar_Numeros();
            objHeader_Arquivo.Empresa_CC_Agencia_DV = myConta_Bancaria.Agencia.Substring(myConta_Bancaria.Agencia.Length - 1, 1);
            // The account number is reduced to digits without its last one, and the last character
            // of the raw text is taken as the check digit.
            objHeader_Arquivo.Empresa_CC_Conta_Numero = myConta_Bancaria.Numero.CALTARIX_Pegar_Numeros().Substring(0, myConta_Bancaria.Numero.CALTARIX_Pegar_Numeros().Length-1);
            // For "12345-6" the digits are "123456", which gives number "12345" and check digit
            // "6".
            objHeader_Arquivo.Empresa_CC_Conta_DV = myConta_Bancaria.Numero.Substring(myConta_Bancaria.Numero.Length - 1, 1);
            objHeader_Arquivo.Empresa_CC_DV = "0";    
            #endregion [ Conta Bancária ]

            objHeader_Arquivo.Empresa_Nome = objTitulo.Filial.Razao_Social;
            objHeader_Arquivo.Banco_Nome = myConta_Bancaria.Banco.Nome;
            objHeader_Arquivo.CNAB_02 = "";
            objHeader_Arquivo.Arquivo_Codigo = clsTipos_Enum.eTipo_Arquivo.Remessa;
            // Date and time each read the clock when this header is built.
            objHeader_Arquivo.Arquivo_Data_Geracao = DateTime.Now;
            objHeader_Arquivo.Arquivo_Hora_Geracao = DateTime.Now;
            // The file sequence number is 1 for every file built here.
            objHeader_Arquivo.Arquivo_Numero_Sequencial = 1;
            objHeader_Arquivo.Arquivo_Layout = "087";
            objHeader_Arquivo.Arquivo_Desnsidade = 0;
            objHeader_Arquivo.Reservado_Banco = "";
            objHeader_Arquivo.Reservado_Empresa = "";
            objHeader_Arquivo.Brancos = "";
            objHeader_Arquivo.Identificacao = "";
            objHeader_Arquivo.Controle_Vans = "000";
            objHeader_Arquivo.Servico = "00";
            objHeader_Arquivo.Ocorrencia = "0000000000";

            return objHeader_Arquivo.ToString();
        }
        public string Header_Lote_AB(clsTitulo_Pagar objTitulo)
        {
            #region [ Header de Lote AB (Tributos Darf Normal) ]

            clsHeader_Lote_AB Header_Lote_AB = new clsHeader_Lote_AB();

            Header_Lote_AB.Controle_Codigo_BB = "1";
            Header_Lote_AB.Controle_Lote = myNumero_Lote;
            // The batch number set here is copied to the public field that the A/B trailer
            // reads, so this header must be built before that trailer.
            Controle_Lote = Header_Lote_AB.Controle_Lote;
            Header_Lote_AB.Controle_Registro = "1";
            Header_Lote_AB.Servico_Tipo_Operacao = "C";
            Header_Lote_AB.Servico_Tipo = clsTipos_Enum.eTipo_Servico.PAGAMENTO_FORNECEDORES;
            Header_Lote_AB.Servico_Forma_Lacamento = clsTipos_Enum.eTipo_Forma_Lancamento.CREDITO_CONTA_CORRENTE_MESMA_TITULARIDADE;
            Header_Lote_AB.Servico_Layout_Versao = 0;
            Header_Lote_AB.Empresa_Inscricao_Tipo = clsTipos_Enum.eTipo_Inscricao_Empresa.CNPJ;
            // This batch header gets only the digits of the branch CNPJ, while the file header
            // receives the CNPJ unchanged.
            Header_Lote_AB.Empresa_Inscricao_Numero = EVRANO.Funcoes.Texto.Pegar_Numeros(objTitulo.Filial.CNPJ);

            Header_Lote_AB.Empresa_Convenio_Numero = "748541";

            Header_Lote_AB.Empresa_Convenio_Codigo = "126";

            Header_Lote_AB.Empresa_Convenio_Reservado = "";
            Header_Lote_AB.Empresa_Convenio_Arquivo_Teste = "TS";

            #region [ Conta Bancária ]
            Header_Lote_AB.Empresa_CC_Agencia_Codigo = myConta_Bancaria.Agencia.Substring(0, myConta_Bancaria.Agencia.Length-1).CALTARIX_Pegar_Numeros();
            Header_Lote_AB.Empresa_CC_Agencia_DV = myConta_Bancaria.Agencia.Substring(myConta_Bancaria.Agencia.Length - 1, 1);
            Header_Lote_AB.Empresa_CC_Conta_Numero = myConta_Bancaria.Numero.CALTARIX_Pegar_Numeros().Substring(0, myConta_Bancaria.Numero.CALTARIX_Pegar_Numeros().Length-1);
            Header_Lote_AB.Empresa_CC_Conta_DV = myConta_Bancaria.Numero.Substring(myConta_Bancaria.Numero.Length - 1, 1);
            Header_Lote_AB.Empresa_CC_DV = "0";
            #endregion [ Conta Bancária ]

            Header_Lote_AB.Empresa_Nome = objTitulo.Filial.Razao_Social;
            Header_Lote_AB.Informacao_01 = "";
            Header_Lote_AB.Endereco_Empresa_Logradouro = objTitulo.Filial.Endereco.Logradouro;
            // The address number keeps only its digits here, while Header_Lote_J passes it
            // unchanged.
            Header_Lote_AB.Endereco_Empresa_Numero = EVRANO.Funcoes.Texto.Pegar_Numeros(objTitulo.Filial.Endereco.Numero);
            Header_Lote_AB.Endereco_Empresa_Complemento = objTitulo.Filial.Endereco.Complemento;
            Header_Lote_AB.Endereco_Empresa_Cidade = objTitulo.Filial.Endereco.Cidade.Nome;
            Header_Lote_AB.Endereco_Empresa_Cep = objTitulo.Filial.Endereco.CEP;
            // Both CEP fields receive the branch's full CEP.
            Header_Lote_AB.Endereco_Empresa_Complemento_Cep = objTitulo.Filial.Endereco.CEP;
            Header_Lote_AB.Endereco_Empresa_Estado = objTitulo.Filial.Endereco.Cidade.UF.Sigla;
            Header_Lote_AB.CNAB_02 = "";
            Header_Lote_AB.Ocorrencia_Codigo_Retorno = "0000000000";
            return Header_Lote_AB.ToString();
            #endregion [ Header de Lote AB (Tributos Darf Normal) ]
        }
        public string Segmento_A(clsTitulo_Pagar objTitulo, int Numero_Registro)
        {
            #region [ Segmento A ]
            clsSegmento_A Segmento_A = new clsSegmento_A();

            Segmento_A.Controle_Codigo_BB = "001";
            Segmento_A.Controle_Lote = myNumero_Lote;
            Segmento_A.Controle_Registro = "3";
            // The caller supplies the sequence number within the batch. In the A/B file it is odd
            // (1, 3, 5), and the matching B record follows it.
            Segmento_A.Servico_Numero_Registro = Numero_Registro;
            Segmento_A.Servico_Movimento_Tipo = clsTipos_Enum.eTipo_Movimento.Inclusao;
            Segmento_A.Servico_Movimento_Codigo = clsTipos_Enum.eCodigo_Instrucao_Movimento.Inclusao;
            Segmento_A.Favorecido_Camara = clsTipos_Enum.eCodigo_Camara_Centralizadora.Nenhum;

            //Codigo COMPE Banco Destinatario (Não obrigatorio)
            Segmento_A.Favorecido_Banco = "341";

            //Codigo Agencia Sem DV
            Segmento_A.Favorecido_Conta_Corrente_Agencia_Codigo = "0546";

            Segmento_A.Favorecido_Conta_Corrente_Agencia_DV = "0";

            //Codigo Conta Corrente Sem DV
            Segmento_A.Favorecido_Conta_Corrente_Conta_Numero = "12345";

            Segmento_A.Favorecido_Conta_Corrente_Conta_DV = "0";

            Segmento_A.Favorecido_Conta_Corrente_DV = "";
            //Nome do Favorecido
            Segmento_A.Favorecido_Nome = "Fulano de Exemplo";//Dados do Fornecedor

            //Referencia ou Codigo interno do Titulo
            Segmento_A.Credito_Seu_Numero = objTitulo.Documento;

            // The payment date is the title's original due date. The amount is its net value, the
            // same value the caller sums for the batch trailer.
            Segmento_A.Credito_Data_Pagamento = objTitulo.Vencimento_Original;

            Segmento_A.Credito_Moeda_Quantidade = 0;

            Segmento_A.Credito_Valor_Pagamento = objTitulo.Valor_Liquido;

            Segmento_A.Credito_Nosso_Numero = "";

            Segmento_A.Informacoes_2 = "";

            Segmento_A.Codigo_Finalidade_DOC = "06";

            Segmento_A.Codigo_Finalidade_TED = "06";

            Segmento_A.Codigo_Finalidade_Complementar = "";

            Segmento_A.CNAB = "";

            Segmento_A.Ocorrencias = "";
            return Segmento_A.ToString();
            #endregion [ Segmento A ]
        }
        public string Segmento_B(clsTitulo_Pagar objTitulo, int Numero_Registro)
        {
            #region [ Segmento B ]
            clsSegmento_B Segmento_B = new clsSegmento_B();
            Segmento_B.Controle_Codigo_BB = "001";
            Segmento_B.Controle_Lote = myNumero_Lote;
            Segmento_B.Controle_Registro = "3";
            // The sequence number is the one right after the A record for the same title, giving
            // 2, 4, 6 in the caller's loop.
            Segmento_B.Servico_Numero_Registro = Numero_Registro;
            Segmento_B.Dados_Complementares_Favorecido_Inscricao_Tipo = clsTipos_Enum.eTipo_Inscricao_Favorecido.CPF_FISICA;
            Segmento_B.Dados_Complementares_Favorecido_Inscricao_Numero = "12345678909";
            Segmento_B.Dados_Complementares_Favorecido_Logradouro = "Rua Exemplo";
            Segmento_B.Dados_Complementares_Favorecido_Complemento = "";
            Segmento_B.Dados_Complementares_Favorecido_Numero = "100";
            Segmento_B.Dados_Complementares_Favorecido_Bairro = "Bairro Exemplo";
            Segmento_B.Dados_Complementares_Favorecido_Cidade = "Campinas";
            Segmento_B.Dados_Complementares_Favorecido_CEP = "13000-000";
            Segmento_B.Dados_Complementares_Favorecido_Complemento_CEP = "13000-000";
            Segmento_B.Dados_Complementares_Favorecido_UF = "SP";
            Segmento_B.Dados_Complementares_Pagto_Data_Vencimento = DateTime.MinValue;
            Segmento_B.Dados_Complementares_Pagto_Valor_Documento = 1000.00;
            Segmento_B.Dados_Complementares_Pagto_Valor_Abatimento = 0.00;
            Segmento_B.Dados_Complementares_Pagto_Valor_Desconto = 0.00;
            Segmento_B.Dados_Complementares_Pagto_Valor_Mora = 0.00;
            Segmento_B.Dados_Complementares_Pagto_Valor_Multa = 0.00;
            Segmento_B.Dados_Complementares_Codigo_Documento_Favorecido = "";
            Segmento_B.Codigo_UG_Centralizadora = "";

            return Segmento_B.ToString();
            #endregion [ Segmento B ]
        }
       


        #region [ Segmento J ] 

        public string Header_Lote_J(clsTitulo_Pagar objTitulo)
        {
            #region [ Header de Lote J ]
            clsHeader_Lote_J Header_Lote_J = new clsHeader_Lote_J();
            // Unlike Header_Lote_AB, this method does not copy the batch number to Controle_Lote.
            Header_Lote_J.Controle_Lote = myNumero_Lote;
            Header_Lote_J.Controle_Registro = "1";
            // When the bearer bank's code equals the account bank's code, the batch gets
            // PAGAMENTO_COM_CODIGO_BARRAS. A different bank, or no bearer at all, gives
            // OUTROS_PAGAMENTOS.
            if (objTitulo.Banco_Portador != null)
            {
               if(objTitulo.Banco_Portador.Codigo == myConta_Bancaria.Banco.Codigo)
                    Header_Lote_J.Servico_Forma_Pagamento = clsTipos_Enum.eForma_Pagamento.PAGAMENTO_COM_CODIGO_BARRAS;
               else Header_Lote_J.Servico_Forma_Pagamento = clsTipos_Enum.eForma_Pagamento.OUTROS_PAGAMENTOS;
               
            }
            else
            {
                Header_Lote_J.Servico_Forma_Pagamento = clsTipos_Enum.eForma_Pagamento.OUTROS_PAGAMENTOS;
            }
            Header_Lote_J.Servico_Layout_Lote = "0";
            Header_Lote_J.CNAB = "";
            Header_Lote_J.Empresa_Inscricao_Tipo = clsTipos_Enum.eHeader_Lote_J_Tipo_Inscricao_Empresa.CNPJ;
            Header_Lote_J.Empresa_Inscricao_Numero = objTitulo.Filial.CNPJ;

            Header_Lote_J.Empresa_Convenio_Numero_Convenio = "";

            Header_Lote_J.Empresa_Convenio_Reservado_Banco = "";

            Header_Lote_J.Empresa_Convenio_Arquivo_Teste = "TS";

            #region [ Conta Bancária ]
            // The account is split into agency, number and check digits in the same way as in the
            // other headers, but no overall account check digit is set here.
            Header_Lote_J.Empresa_Conta_Corrente_Agencia_Codigo = myConta_Bancaria.Agencia.Substring(0, myConta_Bancaria.Agencia.Length - 1).CALTARIX_Pegar_Numeros();
            Header_Lote_J.Empresa_Conta_Corrente_Agencia_DV = myConta_Bancaria.Agencia.Substring(myConta_Bancaria.Agencia.Length - 1, 1);
            Header_Lote_J.Empresa_Conta_Corrente_Conta_Numero = myConta_Bancaria.Numero.CALTARIX_Pegar_Numeros().Substring(0, myConta_Bancaria.Numero.CALTARIX_Pegar_Numeros().Length - 1);
            Header_Lote_J.Empresa_Conta_Corrente_Conta_DV = myConta_Bancaria.Numero.Substring(myConta_Bancaria.Numero.Length - 1, 1);

            #endregion [ Conta Bancária ]
            Header_Lote_J.Empresa_Nome = objTitulo.Filial.Razao_Social;
            Header_Lote_J.Informacao_1 = "";
            Header_Lote_J.Endereco_Empresa_Logradouro = objTitulo.Filial.Endereco.Logradouro;
            Header_Lote_J.Endereco_Empresa_Numero = objTitulo.Filial.Endereco.Numero;
            Header_Lote_J.Endereco_Empresa_Complemento = objTitulo.Filial.Endereco.Complemento;
            Header_Lote_J.Endereco_Empresa_Cidade = objTitulo.Filial.Endereco.Cidade.Nome;
            Header_Lote_J.Endereco_Empresa_CEP = objTitulo.Filial.Endereco.CEP;
            Header_Lote_J.Endereco_Empresa_Complemento_CEP = objTitulo.Filial.Endereco.CEP;
            Header_Lote_J.Endereco_Empresa_UF = objTitulo.Filial.Endereco.Cidade.UF.Sigla;
            Header_Lote_J.CNAB_2 = "";
            Header_Lote_J.Ocorrencias = "";

            return Header_Lote_J.ToString();
            #endregion [ Header de Lote J ]
        }
        public string Segmento_J(clsTitulo_Pagar objTitulo, int Numero_Registro)
        {
            #region [ Segmento J ]
            clsSegmento_J Segmento_J = new clsSegmento_J();
            Segmento_J.Controle_Codigo_BB = "001";
            Segmento_J.Controle_Lote = myNumero_Lote;
            Segmento_J.Controle_Registro = "3";
            Segmento_J.Servico_Numero_Registro = Numero_Registro;
            Segmento_J.Servico_Movimento_Tipo = clsTipos_Enum.eTipo_Movimento.Inclusao;
            Segmento_J.Servico_Movimento_Codigo = clsTipos_Enum.eCodigo_Instrucao_Movimento.Inclusao;
            // The barcode, discount and surcharge come from the title's SISPAG data, so a title
            // with a null SISPAG throws NullReferenceException here.
            Segmento_J.Pagamento_Codigo_Barras = objTitulo.SISPAG.Codigo_Barra;
            Segmento_J.Pagamento_Nome_Beneficiario = objTitulo.Fornecedor.Razao_Social;
            // The title value is the issue value and the payment value is the net value. Only the
            // net value counts toward the caller's batch total.
            Segmento_J.Pagamento_Valor_Titulo = objTitulo.Valor_Emissao;
            Segmento_J.Pagamento_Valor_Desconto = objTitulo.SISPAG.Valor_Desconto;
            Segmento_J.Pagamento_Valor_Acrescimo = objTitulo.SISPAG.Valor_Acrescimo;
            Segmento_J.Pagamento_Valor_Pagamento = objTitulo.Valor_Liquido;
            Segmento_J.Pagamento_Quantidade_Moeda = 0.00;
            // The payer's reference is the title's ID.
            Segmento_J.Pagamento_Referencia_Pagador = objTitulo.ID;
            Segmento_J.Nosso_Numero = "";
            Segmento_J.CNAB = "";
            Segmento_J.Ocorrencias = "";
            return Segmento_J.ToString();
            #endregion [ Segmento J ]
        }


        #region [ Segmento J52 ]
        public string Segmento_J52(clsTitulo_Pagar objTitulo, int Numero_Registro)
        {
            #region [ Segmento J ]
            clsSegmento_J52 Segmento_J52 = new clsSegmento_J52();
            Segmento_J52.Controle_Codigo_BB = "001";
            Segmento_J52.Controle_Lote = myNumero_Lote;
            Segmento_J52.Controle_Registro = "3";

            // The caller passes the even position in the batch, right after this title's J record.
            Segmento_J52.Servico_Registro_Lote = Numero_Registro;
            Segmento_J52.Servico_CNAB = "";
            Segmento_J52.Servico_Codigo_Movimento = clsTipos_Enum.eCodigo_Movimento_Remessa.Inclusao;
            // The payer is the company branch and the beneficiary is the supplier, both identified
            // by CNPJ.
            Segmento_J52.Dados_Pagador_Inscricao_Tipo = clsTipos_Enum.eTipo_Inscricao_Pagador.CNPJ;
            Segmento_J52.Dados_Pagador_Inscricao_Numero = objTitulo.Filial.CNPJ;
            Segmento_J52.Dados_Pagador_Nome = objTitulo.Filial.Razao_Social;
            Segmento_J52.Dados_Beneficiario_Inscricao_Tipo = clsTipos_Enum.eTipo_Inscricao_Beneficiario.CNPJ;
            Segmento_J52.Dados_Beneficiario_Inscricao_Numero = objTitulo.Fornecedor.CNPJ;
            Segmento_J52.Dados_Beneficiario_Nome = objTitulo.Fornecedor.Razao_Social;
            // Marks the record as having no guarantor, with a zero-filled number and an empty
            // name.
            Segmento_J52.Dados_Pagador_Avalista_Inscricao_Tipo = clsTipos_Enum.eTipo_Inscricao_Pagador_Avalista.Nenhum;
            Segmento_J52.Dados_Pagador_Avalista_Inscricao_Numero = "000000000000000";
            Segmento_J52.Dados_Pagador_Avalista_Nome = "";
            Segmento_J52.CNAB = "";

            return Segmento_J52.ToString();
            #endregion [ Segmento J ]
        }
        #endregion [ Segmento J52 ]
        #endregion [ Segmento J ]

    }
}
