using System;

using CALTARIX.Funcoes;

namespace CALTARIX.Bancario.CNAB.Std.ITAU.SISPAG.C240
{
    /// <summary>
    /// Batch header for a slip-payment lot. The defaults give operation "C", payment type 20
    /// (suppliers), payment form 30 and layout version "030".
    /// </summary>
    public class clsSegmento_J_Header : clsControle
    {
        // Tipo de operação
        string myTipo_Operacao = "C";

        // Tipo de pagamento
        clsTipos_Enum.eTipo_Pagamento myTipo_Pagamento = clsTipos_Enum.eTipo_Pagamento.FORNECEDORES;

        // Forma de pagamento
        clsTipos_Enum.eForma_Pagamento myForma_Pagamento = clsTipos_Enum.eForma_Pagamento.Boleto_Itau;

        // Versão do lote
        string myVersao_Lote = "030";

        // Brancos 1
        string myBrancos_1 = string.Empty;

        // Tipo de inscrição da Empresa
        clsTipos_Enum.eTipo_Inscricao myTipo_Inscricao = clsTipos_Enum.eTipo_Inscricao.CNPJ;

        // Número de inscrição da Empresa
        string myIE = string.Empty;

        // Brancos 2
        string myBrancos_2 = string.Empty;

        // Número da Agência
        string myNumero_Agencia = string.Empty;

        // Brancos 3
        string myBrancos_3 = string.Empty;

        // Número da conta corrente
        string myNumero_CC = string.Empty;

        // Brancos 4
        string myBrancos_4 = string.Empty;

        // DAC - Agência/Conta Corrente
        string myDAC_Agencia = string.Empty;

        // Nome da Empresa
        string myNome_Empresa = string.Empty;

        // Finalidade do lote de pagamento
        string myFinalidade_Lote_Pagamento = string.Empty;

        // Histórico a complemento
        string myHistorico_Complemento = string.Empty;

        // Endereço - Logradouro
        string myEndereco_Logradouro = string.Empty;

        // Endereço - Número
        string myEndereco_Numero = string.Empty;

        // Endereço - Complemento
        string myEndereco_Complemento = string.Empty;

        // Endereço - Cidade
        string myEndereco_Cidade = string.Empty;

        // Endereço - CEP
        string myEndereco_CEP = string.Empty;

        // Endereço - UF
        string myEndereco_UF = string.Empty;

        // Brancos 5
        string myBrancos_5 = string.Empty;

        // Códigos de ocorrências no retorno
        string myCodigo_Ocorrencia = string.Empty;

        /// <summary>
        /// All string fields start empty, so every column that is not set is written as spaces.
        /// </summary>
        public clsSegmento_J_Header() : base() { }

        // Tipo de operação
        public string Tipo_Operacao { get => myTipo_Operacao; set => myTipo_Operacao = value; }

        // Tipo de pagamento
        public clsTipos_Enum.eTipo_Pagamento Tipo_Pagamento { get => myTipo_Pagamento; set => myTipo_Pagamento = value; }

        // Forma de pagamento
        public clsTipos_Enum.eForma_Pagamento Forma_Pagamento { get => myForma_Pagamento; set => myForma_Pagamento = value; }

        // Versão do lote
        public string Versao_Lote { get => myVersao_Lote; set => myVersao_Lote = value; }

        // Brancos 1
        public string Brancos_1 { get => myBrancos_1; set => myBrancos_1 = value; }

        // Tipo de inscrição da Empresa
        public clsTipos_Enum.eTipo_Inscricao Tipo_Inscricao { get => myTipo_Inscricao; set => myTipo_Inscricao = value; }

        // Número de inscrição da Empresa
        public string IE { get => myIE; set => myIE = value; }

        // Brancos 2
        public string Brancos_2 { get => myBrancos_2; set => myBrancos_2 = value; }

        // Número da Agência
        public string Numero_Agencia { get => myNumero_Agencia; set => myNumero_Agencia = value; }

        // Brancos 3
        public string Brancos_3 { get => myBrancos_3; set => myBrancos_3 = value; }

        // Número da conta corrente
        public string Numero_CC { get => myNumero_CC; set => myNumero_CC = value; }

        // Brancos 4
        public string Brancos_4 { get => myBrancos_4; set => myBrancos_4 = value; }

        // DAC - Agência/Conta Corrente
        public string DAC_Agencia { get => myDAC_Agencia; set => myDAC_Agencia = value; }

        // Nome da Empresa
        public string Nome_Empresa { get => myNome_Empresa; set => myNome_Empresa = value; }

        // Finalidade do lote de pagamento
        public string Finalidade_Lote_Pagamento { get => myFinalidade_Lote_Pagamento; set => myFinalidade_Lote_Pagamento = value; }

        // Histórico a complemento
        public string Historico_Complemento { get => myHistorico_Complemento; set => myHistorico_Complemento = value; }

        // Endereço - Logradouro
        public string Endereco_Logradouro { get => myEndereco_Logradouro; set => myEndereco_Logradouro = value; }

        // Endereço - Número
        public string Endereco_Numero { get => myEndereco_Numero; set => myEndereco_Numero = value; }

        // Endereço - Complemento
        public string Endereco_Complemento { get => myEndereco_Complemento; set => myEndereco_Complemento = value; }

        // Endereço - Cidade
        public string Endereco_Cidade { get => myEndereco_Cidade; set => myEndereco_Cidade = value; }

        // Endereço - CEP
        public string Endereco_CEP { get => myEndereco_CEP; set => myEndereco_CEP = value; }

        // Endereço - UF
        public string Endereco_UF { get => myEndereco_UF; set => myEndereco_UF = value; }

        // Brancos 5
        public string Brancos_5 { get => myBrancos_5; set => myBrancos_5 = value; }

        // Códigos de ocorrências no retorno
        public string Codigo_Ocorrencia { get => myCodigo_Ocorrencia; set => myCodigo_Ocorrencia = value; }

        /// <summary>
        /// Field widths add up to 240 columns:
        /// 3+4+1+1+2+2+3+1+1+14+20+5+1+12+1+1+30+30+10+30+5+15+20+8+2+8+10.
        /// </summary>
        public override string ToString()
        {
            string sRetorno = string.Empty;

            sRetorno += Texto.Pegar_Texto_Largura_Fixa(base.Controle_Codigo_Banco, 3); //Código da Instituição
            sRetorno += Texto.Pegar_Numero_Largura_Fixa(base.Controle_Codigo_Lote, 0, 4, '0'); //Lote de serviço
            sRetorno += Texto.Pegar_Texto_Largura_Fixa(base.Controle_Tipo_Registro, 1); //Tipo de registro
            sRetorno += Texto.Pegar_Texto_Largura_Fixa(myTipo_Operacao, 1,' '); //Tipo de operação
            // Two columns carry the enum number. FORNECEDORES gives "20" and BOLETO_Itau gives
            // "30". Each value must stay at two digits or less.
            sRetorno += Texto.Pegar_Texto_Largura_Fixa(Convert.ToInt32(myTipo_Pagamento).ToString(), 2); //Tipo de pagamento
            sRetorno += Texto.Pegar_Texto_Largura_Fixa(Convert.ToInt32(myForma_Pagamento).ToString(), 2); //Forma de pagamento
            sRetorno += Texto.Pegar_Texto_Largura_Fixa(myVersao_Lote, 3, ' '); //Versão do lote
            sRetorno += Texto.Pegar_Texto_Largura_Fixa(myBrancos_1, 1, ' '); //Brancos 1
            // One column for the registration type, so only the single-digit eTipo_Inscricao
            // values fit here.
            sRetorno += Texto.Pegar_Texto_Largura_Fixa(Convert.ToInt32(myTipo_Inscricao).ToString(), 1); //Tipo de inscrição da Empresa
            // The company registration number gets 14 columns. That is one column fewer than the
            // 15 used in segment J-52.
            sRetorno += Texto.Pegar_Texto_Largura_Fixa(myIE, 14, ' '); //Número de inscrição da Empresa
            sRetorno += Texto.Pegar_Texto_Largura_Fixa(myBrancos_2, 20, ' '); //Brancos 2
            sRetorno += Texto.Pegar_Texto_Largura_Fixa(myNumero_Agencia, 5, ' '); //Número da Agência
            sRetorno += Texto.Pegar_Texto_Largura_Fixa(myBrancos_3, 1,' '); //Brancos 3
            sRetorno += Texto.Pegar_Texto_Largura_Fixa(myNumero_CC, 12,' '); //Número da conta corrente
            sRetorno += Texto.Pegar_Texto_Largura_Fixa(myBrancos_4, 1,' '); //Brancos 4
            sRetorno += Texto.Pegar_Texto_Largura_Fixa(myDAC_Agencia, 1,' '); //DAC - Agência/Conta Corrente
            sRetorno += Texto.Pegar_Texto_Largura_Fixa(myNome_Empresa, 30,' '); //Nome da Empresa
            sRetorno += Texto.Pegar_Texto_Largura_Fixa(myFinalidade_Lote_Pagamento, 30,' '); //Finalidade do lote de pagamento
            sRetorno += Texto.Pegar_Texto_Largura_Fixa(myHistorico_Complemento, 10,' '); //Histórico a complemento
            sRetorno += Texto.Pegar_Texto_Largura_Fixa(myEndereco_Logradouro, 30,' '); //Endereço - Logradouro
            sRetorno += Texto.Pegar_Texto_Largura_Fixa(myEndereco_Numero, 5,' '); //Endereço - Número
            sRetorno += Texto.Pegar_Texto_Largura_Fixa(myEndereco_Complemento, 15,' '); //Endereço - Complemento
            sRetorno += Texto.Pegar_Texto_Largura_Fixa(myEndereco_Cidade, 20,' '); //Endereço - Cidade
            // The postal code is written as text, so any punctuation it holds is kept as typed and
            // counts toward its 8 columns.
            sRetorno += Texto.Pegar_Texto_Largura_Fixa(myEndereco_CEP, 8,' '); //Endereço - CEP
            sRetorno += Texto.Pegar_Texto_Largura_Fixa(myEndereco_UF, 2,' '); //Endereço - UF
            sRetorno += Texto.Pegar_Texto_Largura_Fixa(myBrancos_5, 8,' '); //Brancos 5
            sRetorno += Texto.Pegar_Texto_Largura_Fixa(myCodigo_Ocorrencia, 10,' '); //Códigos de ocorrências no retorno

            // Accents are stripped after the line is assembled.
            return Texto.Remover_Acentos(sRetorno);
        }
    }
}
