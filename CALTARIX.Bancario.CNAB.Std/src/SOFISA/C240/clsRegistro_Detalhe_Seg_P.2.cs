using CALTARIX.Bancario.CNAB;
using CALTARIX.Funcoes;
using System;

namespace CALTARIX.Bancario.CNAB.Std.SOFISA.C240
{
    /// <summary>
    /// Builds the bill line of a detail pair: control fields, then the bill's identification, due
    /// date, amount, interest, discount, IOF, rebate, protest, write-off, currency and contract.
    /// The widths passed in ToString add up to 240 columns, so each field must keep its width or
    /// every later field shifts.
    /// </summary>
    public class clsRegistro_Detalhe_Seg_P : clsControle
    {
        #region Atributos Privados

        private string myEmpresa_Codigo_Convenio = string.Empty;
        private string myDirecionamento_Cobranca = string.Empty;
        private string myModalidade_Cobranca_Correspontente = string.Empty;
        /// <summary>
        /// Written with '0' as the fill character, so an empty value still yields a numeric field
        /// of width 2.
        /// </summary>
        private string myUso_Exclusivo_AutBank = "00";
        private string myModalidade_Cobranca_Cedente = string.Empty;
        private string myNosso_Numero = string.Empty;
        private string myCaracteristica_Cobranca_Carteira = "2";
        private string myCaracteristica_Cobranca_Cadastramento = "1";
        private string myCaracteristica_Cobranca_Documento = string.Empty;
        /// <summary>
        /// Written as the enum's integer value in a one-column field. An enum value above 9 would
        /// need two digits, which the field has no room for.
        /// </summary>
        private clsTipos_Enum.eIdentificacao_Emissao_Boleto myCaracteristica_Cobranca_Emissao_Boleto = clsTipos_Enum.eIdentificacao_Emissao_Boleto.Beneficiario_Emite;
        private clsTipos_Enum.eIdentificacao_Distribuicao_Boleto myCaracteristica_Cobranca_Distrib_Boleto = clsTipos_Enum.eIdentificacao_Distribuicao_Boleto.Beneficiario_Distribui;
        private string myNum_Documento = string.Empty;
        /// <summary>
        /// DateTime.MinValue is written as "01010001" by the "ddMMyyyy" format. Unlike the discount
        /// date, it is not replaced by zeros, so a real due date must be set before ToString.
        /// </summary>
        private DateTime myData_Vencimento = DateTime.MinValue;
        private decimal myValor_Titulo = 0;
        private string myAgencia_Cobradora = string.Empty;
        private string myAgencia_DV = string.Empty;
        private clsTipos_Enum.eEspecie_Titulo myEspecie_Titulo = clsTipos_Enum.eEspecie_Titulo.DM_Duplicata_Mercantil;
        private clsTipos_Enum.eIdentificacao_Titulo myAceite = clsTipos_Enum.eIdentificacao_Titulo.Nao_Aceite;
        /// <summary>
        /// Same rule as the due date: left at MinValue it is written as "01010001", not as zeros.
        /// </summary>
        private DateTime myData_Emissao_Titulo = DateTime.MinValue;
        private clsTipos_Enum.eCodigo_Juros_Mora myJuros_Mora_Codigo = clsTipos_Enum.eCodigo_Juros_Mora.Taxa_Mensal;
        /// <summary>
        /// Left at MinValue it is written as "01010001". The discount date is the only date on this
        /// line that gets zeros instead.
        /// </summary>
        private DateTime myJuros_Data_Mora = DateTime.MinValue;
        private decimal myJuros_Mora_Percentual = 0;
        private clsTipos_Enum.eCodigo_Desconto myDesconto_Codigo = clsTipos_Enum.eCodigo_Desconto.Nao_Conceder_desconto;
        private DateTime myDesconto_Data = DateTime.MinValue;
        private decimal myDesconto_Desconto = 0;
        private decimal myVarlor_IOF = 0;
        private decimal myValor_Abatimento = 0;
        private string myUso_Empresa_Beneficiario = string.Empty;
        private clsTipos_Enum.eCodigo_Protesto myCodigo_Protesto = clsTipos_Enum.eCodigo_Protesto.Nao_Protestar;
        /// <summary>
        /// Written with the "00" format into a two-column field. Values from 0 to 99 give two
        /// digits, for example 5 becomes "05". 100 or more gives three digits before the width is
        /// applied.
        /// </summary>
        private int myPrazo_Protesto = 0;
        private string myCodigo_Baixa_Devolucao = "0";
        /// <summary>
        /// Empty by default and written into three columns with the default fill, not zeros.
        /// </summary>
        private string myPrazo_Baixa_Devolucao = string.Empty;
        private clsTipos_Enum.eCodigo_Moeda myCodigo_Moeda = clsTipos_Enum.eCodigo_Moeda.Real;
        /// <summary>
        /// Ten zeros by default, to match the ten-column field written in ToString.
        /// </summary>
        private string myNumero_Contrato = "0000000000";
        private string myCNAB = " ";
        /// <summary>
        /// Supplies the batch sequence, segment, CNAB filler and movement code for the control part
        /// of the line. It is not checked for null: a null value only fails when ToString runs.
        /// </summary>
        private clsServico myServico;

        #endregion Atributos Privados

        #region Construtores

        /// <summary>
        /// Construtor da <see cref="clsRegistro_Detalhe_Seg_P"/>
        /// </summary>
        /// <param name="myServico"></param>
        public clsRegistro_Detalhe_Seg_P(clsServico myServico)
        {
            this.myServico = myServico;
        }

        #endregion Construtores

        #region Propriedades

        /// <summary>
        /// Propriedade de leitura/escrita do Código do Convênio
        /// </summary>
        public string Empresa_Codigo_Convenio { get => myEmpresa_Codigo_Convenio; set => myEmpresa_Codigo_Convenio = value; }

        /// <summary>
        /// Propriedade de leitura/escrita identifica se a cobrança será feita pelo BB ou pelo Cliente.
        /// </summary>
        public string Direcionamento_Cobranca { get => myDirecionamento_Cobranca; set => myDirecionamento_Cobranca = value; }

        /// <summary>
        /// Propriedade de leitura/escrita do código que indica a modalidade da carteira na base de correspondência.
        /// - Cobrança Convencional: 	11, 17 ou 31;
        /// - Cobrança Rápida com Registro (Escritural): 	51;
        /// - Obs: Quando utilizado cálculo paramétrico para se obter o nosso número, o código da carteira informado 	deverá ser 17.
        /// </summary>
        public string Modalidade_Cobranca_Correspontente { get => myModalidade_Cobranca_Correspontente; set => myModalidade_Cobranca_Correspontente = value; }

        /// <summary>
        /// Propriedade de leitura/escrita de uso exclusivo do sistema interno do Banco
        /// </summary>
        public string Uso_Exclusivo_AutBank { get => myUso_Exclusivo_AutBank; set => myUso_Exclusivo_AutBank = value; }

        /// <summary>
        /// Propriedade de leitura/escrita do código que indica a modalidade do cedente na base do Banco do Brasil.
        /// </summary>
        public string Modalidade_Cobranca_Cedente { get => myModalidade_Cobranca_Cedente; set => myModalidade_Cobranca_Cedente = value; }

        /// <summary>
        /// Propriedade de leitura/escrita do Nosso Numero (Precisa ser justify para direita e preenchido com zeros a esquerda)
        /// </summary>
        public string Nosso_Numero { get => myNosso_Numero; set => myNosso_Numero = value; }

        /// <summary>
        /// Propriedade de leitura/escrita do código da carteira. 
        /// Para carteiras escriturais (com registro), o código da carteira deverá ser 2.
        /// </summary>
        public string Caracteristica_Cobranca_Carteira { get => myCaracteristica_Cobranca_Carteira; set => myCaracteristica_Cobranca_Carteira = value; }

        /// <summary>
        /// Propriedade de leitura/escrita representa o cadastramento na carteira, deve-se utilizar:
        /// - “1” Cobrança com Cadastro (Cobrança Convencional);
        /// -  “2” Cobrança sem cadastro (Cobrança Rápida);
        /// - “3” Cobrança com Cadastro – Emissão Total ECT.
        /// </summary>
        public string Caracteristica_Cobranca_Cadastramento { get => myCaracteristica_Cobranca_Cadastramento; set => myCaracteristica_Cobranca_Cadastramento = value; }

        /// <summary>
        /// Propriedade de leitura/escrita uso Beneficiário, é um campo livre para inclusão de informação desejada, apenas será replicado no retorno do arquivo.
        /// </summary>
        public string Caracteristica_Cobranca_Documento { get => myCaracteristica_Cobranca_Documento; set => myCaracteristica_Cobranca_Documento = value; }

        /// <summary>
        /// Propriedade de leitura/escrita utilizada no campo Emissão de Boleto Da Classe eIdentificacao_Emissao_Boleto
        /// </summary>
        public clsTipos_Enum.eIdentificacao_Emissao_Boleto Caracteristica_Cobranca_Emissao_Boleto { get => myCaracteristica_Cobranca_Emissao_Boleto; set => myCaracteristica_Cobranca_Emissao_Boleto = value; }

        /// <summary>
        /// Propriedade de leitura/escrita quem emitirá boleto, se “1” o Banco será responsável pela emissão e distribuição do boleto, 
		///     que será enviado em um formulário sem malote padronizado (utilizando a máscara da instituição financeira).
		///     “2” o emissor do boleto será o beneficiário, que deverá utilizar boletos/formato Federação Brasileira de Bancos (FEBRABAN).
        /// </summary>
        public clsTipos_Enum.eIdentificacao_Distribuicao_Boleto Caracteristica_Cobranca_Distrib_Boleto { get => myCaracteristica_Cobranca_Distrib_Boleto; set => myCaracteristica_Cobranca_Distrib_Boleto = value; }

        /// <summary>
        /// Propriedade de leitura/escrita de uso Beneficiario com o número do documento
        /// </summary>
        public string Num_Documento
        {
            get => myNum_Documento;
            set => myNum_Documento = value;
        }

        /// <summary>
        /// Propriedade de leitura/escrita com a data do vecimento do boleto
        /// </summary>
        public DateTime Data_Vencimento
        {
            get => myData_Vencimento;
            set => myData_Vencimento = value;
        }

        /// <summary>
        /// Propriedade de leitura/escrita do valor total que o sacado deve pagar .
        /// </summary>
        public decimal Valor_Titulo
        {
            get => myValor_Titulo;
            set => myValor_Titulo = value;
        }

        /// <summary>
        /// Propriedade de leitura/escrita da agencia que recebe o boleto, é usado NULL para o campo débito
        /// </summary>
        public string Agencia_Cobradora
        {
            get => myAgencia_Cobradora;
            set => myAgencia_Cobradora = value;
        }

        /// <summary>
        /// Propriedade de leitura/escrita com o dígito verificador da Agência Cobradora, é usado NULL para o campo débito
        /// </summary>
        public string Agencia_DV
        {
            get => myAgencia_DV;
            set => myAgencia_DV = value;
        }

        /// <summary>
        /// Propriedade de leitura/escrita da espécie do título, utilizado o tipo Enum eEspecie_Titulo que contém as especie usuais
        /// </summary>
        public clsTipos_Enum.eEspecie_Titulo Especie_Titulo
        {
            get => myEspecie_Titulo;
            set => myEspecie_Titulo = value;
        }

        /// <summary>
        /// Propriedade de leitura/escrita para identificação do aceite do título:
        /// “N” Sem aceite (mais usual), “A” Com aceite.
        /// Utilização do tipo Enum eIdentificacao_Titulo
        /// </summary>
        public clsTipos_Enum.eIdentificacao_Titulo Aceite
        {
            get => myAceite;
            set => myAceite = value;
        }

        /// <summary>
        /// Propriedade de leitura/escrita com a data de emissão do boleto
        /// </summary>
        public DateTime Data_Emissao_Titulo
        {
            get => myData_Emissao_Titulo;
            set => myData_Emissao_Titulo = value;
        }

        /// <summary>
        /// Propriedade de leitura/escrita para o código do juros de mora
        /// Utilização do tipo Enum eCodigo_Juros_Mora
        /// </summary>
        public clsTipos_Enum.eCodigo_Juros_Mora Juros_Mora_Codigo
        {
            get => myJuros_Mora_Codigo;
            set => myJuros_Mora_Codigo = value;
        }

        /// <summary>
        /// Propriedade de leitura/escrita da data para se cobrar os juros de mora
        /// </summary>
        public DateTime Juros_Data_Mora
        {
            get => myJuros_Data_Mora;
            set => myJuros_Data_Mora = value;
        }

        /// <summary>
        /// Propriedade de leitura/escrita para o percentual de Juros de mora
        /// </summary>
        public decimal Juros_Mora
        {
            get => myJuros_Mora_Percentual;
            set => myJuros_Mora_Percentual = value;
        }

        /// <summary>
        /// Propriedade de leitura/escrita para o código do desonto
        /// Utilização da classe Enum eCodigo_Desconto 
        /// </summary>
        public clsTipos_Enum.eCodigo_Desconto Desconto_Codigo
        {
            get => myDesconto_Codigo;
            set => myDesconto_Codigo = value;
        }

        /// <summary>
        /// Propriedade de leitura/escrita da data para se conceder o desconto
        /// </summary>
        public DateTime Desconto_Data
        {
            get => myDesconto_Data;
            set => myDesconto_Data = value;
        }

        /// <summary>
        /// Propriedade de leitura/escrita do valor do desconto a ser concedido se o sacado realizar o pagamento no
        /// desconto dentro da data para mesma.
        /// </summary>
        public decimal Desconto_Desconto
        {
            get => myDesconto_Desconto;
            set => myDesconto_Desconto = value;
        }

        /// <summary>
        /// Propriedade de leitura/escrita do valor do IOF
        /// </summary>
        public decimal Varlor_IOF
        {
            get => myVarlor_IOF;
            set => myVarlor_IOF = value;
        }

        /// <summary>
        /// Propriedade de leitura/escrita para inclusão do valor que não será cobrado do sacado, exemplo: Valor pago pelo beneficiário sob-responsabilidade
        /// </summary>
        public decimal Valor_Abatimento
        {
            get => myValor_Abatimento;
            set => myValor_Abatimento = value;
        }

        /// <summary>
        /// Propriedade de leitura/escrita que poderá ser utilizado pelo beneficiário livremente, usado NULL para débito.
        /// Informação do pagador no caso sacado
        /// </summary>
        public string Uso_Empresa_Beneficiario
        {
            get => myUso_Empresa_Beneficiario;
            set => myUso_Empresa_Beneficiario = value;
        }

        /// <summary>
        /// Propriedade de leitura/escrita que indica se serão ou não realizados protestos do título após sua data de vencimento, observando-se os seguintes códigos: 
        /// - porém os bancos podem considerar o código 2 = sem protesto e o código 3 = sem recusa 
        /// - Utilização do enum eCodigo_Protesto
        /// </summary>
        public clsTipos_Enum.eCodigo_Protesto Codigo_Protesto
        {
            get => myCodigo_Protesto;
            set => myCodigo_Protesto = value;
        }
        
        /// <summary>
        /// Propriedade de leitura/escrita que indica o número de dias corridos para o envio automático do título para protesto, contados a partir da data de vencimento do mesmo(campo 5.84 posição 026 do layout do arquivo de remessa), para títulos que aceitam protesto automático. Se menor/igual     que 2, será considerado o Prazo 3 dias úteis. No caso de títulos writeoff (sem cadastro), o número de dias de prazo poderá ser maior que 2.
        /// </summary>
        public int Prazo_Protesto
        {
            get => myPrazo_Protesto;
            set => myPrazo_Protesto = value;
        }

        /// <summary>
        /// Propriedade de leitura/escrita que indica o código de baixa/devolução a ser adotado. Valores possíveis: 
        /// - 0 Baixar/Devolver
        /// - 1 Não Baixar/Não devolver.
        /// </summary>
        public string Codigo_Baixa_Devolucao
        {
            get => myCodigo_Baixa_Devolucao;
            set => myCodigo_Baixa_Devolucao = value;
        }

        /// <summary>
        /// Propriedade de leitura/escrita em Dias (Chamado Prazo de Decurso pelo a Febraban - utilizado no Protesto ou falência
        /// </summary>
        public string Prazo_Baixa_Devolucao
        {
            get => myPrazo_Baixa_Devolucao;
            set => myPrazo_Baixa_Devolucao = value;
        }

        /// <summary>
        /// Propriedade de leitura/escrita que indica o código da moeda utilizada nas operações. Serão permitidos os códigos: 09 (Real), 07 (Indexada do Real)
        /// </summary>	
        public clsTipos_Enum.eCodigo_Moeda Codigo_Moeda
        {
            get => myCodigo_Moeda;
            set => myCodigo_Moeda = value;
        }

        /// <summary>
        /// Propriedade de leitura/escrita que indica o número do contrato de garantia.
        /// - Uso exclusivo de itens financiados por programas que requeiram fornecimento de informação de habilitação.
        /// - Para títulos não financiados por programas, deverá ser informado ZEROS.
        /// </summary>
        public string Numero_Contrato
        {
            get => myNumero_Contrato;
            set => myNumero_Contrato = value;
        }
        public string CNAB { get => myCNAB; set => myCNAB = value; }

        public clsServico Servico { get => myServico; set => myServico = value; }
        #endregion Propriedades

        /// <summary>
        /// Concatenates the fields in layout order and strips accents from the whole line at the
        /// end. Moving, adding or removing a field changes the position of every field after it.
        /// </summary>
        public override string ToString()
        {
            string u = "";

            #region Controle


            // The first seven fields repeat the same control prefix in all three segment classes:
            // code (3), batch (4), record type (1), sequence (5), segment (1), filler (1) and
            // movement code (2), 17 columns in all.
            u += Funcoes.Texto.Pegar_Texto_Largura_Fixa(this.Controle_Codigo, 3);
            u += Funcoes.Texto.Pegar_Numero_Largura_Fixa(this.Controle_Lote, 0, 4, '0');
            u += Funcoes.Texto.Pegar_Texto_Largura_Fixa(this.Controle_Registro, 1);
            // The sequence comes from the shared service, not from this object, so the caller must
            // advance it between lines.
            u += Funcoes.Texto.Pegar_Numero_Largura_Fixa(myServico.Sequencia_Registro, 0, 5, '0');
            u += Funcoes.Texto.Pegar_Texto_Largura_Fixa(myServico.Segmento, 1);
            u += Funcoes.Texto.Pegar_Texto_Largura_Fixa(myServico.CNAB, 1);
            // The movement code is cast to int and formatted as "00", so, for example, code 1 is
            // written as "01".
            u += Funcoes.Texto.Pegar_Texto_Largura_Fixa(((int)myServico.Cod_Mov_Remessa).ToString("00"), 2);
            // Padded with spaces on the left-hand side setting, up to 20 columns.
            u += Funcoes.Texto.Pegar_Texto_Largura_Fixa(this.myEmpresa_Codigo_Convenio, 20, ' ', Funcoes.Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerdo);  // max 20
            u += Funcoes.Texto.Pegar_Texto_Largura_Fixa(this.myDirecionamento_Cobranca, 1);
            u += Funcoes.Texto.Pegar_Texto_Largura_Fixa(this.myModalidade_Cobranca_Correspontente, 3);
            u += Funcoes.Texto.Pegar_Texto_Largura_Fixa(this.myUso_Exclusivo_AutBank, 2, '0');
            u += Funcoes.Texto.Pegar_Texto_Largura_Fixa(this.myModalidade_Cobranca_Cedente, 3, '0');
            // Only the digits of Nosso_Numero are kept, then zero-filled to 11 columns on the
            // right-hand side setting. For example, "123-4" becomes the digits "1234" before
            // filling. An input with no digits becomes all fill.
            u += Funcoes.Texto.Pegar_Texto_Largura_Fixa(Funcoes.Texto.Pegar_Numeros(this.myNosso_Numero), 11, '0', Funcoes.Texto.ePegar_Texto_Largura_Fixa_Lado.Direito);
            u += Funcoes.Texto.Pegar_Texto_Largura_Fixa(this.myCaracteristica_Cobranca_Carteira, 1);
            u += Funcoes.Texto.Pegar_Texto_Largura_Fixa(this.myCaracteristica_Cobranca_Cadastramento, 1);
            u += Funcoes.Texto.Pegar_Texto_Largura_Fixa(this.myCaracteristica_Cobranca_Documento, 1);
            // The emission and distribution codes are each written as the enum's integer in one
            // column.
            u += Funcoes.Texto.Pegar_Texto_Largura_Fixa(((int)myCaracteristica_Cobranca_Emissao_Boleto).ToString(), 1);
            u += Funcoes.Texto.Pegar_Texto_Largura_Fixa(((int)myCaracteristica_Cobranca_Distrib_Boleto).ToString(), 1);
            // Keeps only the last 10 characters and writes them back to the field. For example, a
            // 15-character value "ABC123456789012" becomes "3456789012". Because the field itself
            // is changed, the Num_Documento property returns the shortened value after ToString. A
            // null value throws here.
            myNum_Documento = myNum_Documento.Substring(Math.Max(0, myNum_Documento.Length - 10));
            // The value, at most 10 characters after the step above, is written into 15 columns
            // filled with '0'.
            u += Funcoes.Texto.Pegar_Texto_Largura_Fixa(this.myNum_Documento, 15, '0', Funcoes.Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerdo);
            u += this.myData_Vencimento.ToString("ddMMyyyy");
            // Amounts use two decimal places in 15 columns. Assuming the helper drops the decimal
            // point, 1234.56 becomes 123456 left-padded to 15 digits.
            u += Funcoes.Texto.Pegar_Numero_Largura_Fixa(this.myValor_Titulo, 2, 15);
            u += Funcoes.Texto.Pegar_Texto_Largura_Fixa(this.myAgencia_Cobradora, 5);
            u += Funcoes.Texto.Pegar_Texto_Largura_Fixa(this.myAgencia_DV, 1);
            // The bill kind is the enum's integer with the "00" format, for example 2 becomes
            // "02".
            u += Funcoes.Texto.Pegar_Texto_Largura_Fixa(((int)this.myEspecie_Titulo).ToString("00"), 2);

            // Only Nao_Aceite produces "N". Every other enum value produces "A".
            if (this.myAceite == clsTipos_Enum.eIdentificacao_Titulo.Nao_Aceite)
                u += "N";
            else
                u += "A";
            u += this.myData_Emissao_Titulo.ToString("ddMMyyyy");
            u += Funcoes.Texto.Pegar_Texto_Largura_Fixa(((int)this.myJuros_Mora_Codigo).ToString(), 1);
            if (this.myJuros_Data_Mora == DateTime.MinValue) u += "00000000"; else u += this.myJuros_Data_Mora.ToString("ddMMyyyy");
            // The interest percentage uses the same numeric rule as the amounts: two decimals, 15
            // columns.
            u += Funcoes.Texto.Pegar_Numero_Largura_Fixa(this.myJuros_Mora_Percentual, 2, 15);
            u += Funcoes.Texto.Pegar_Texto_Largura_Fixa(((int)this.myDesconto_Codigo).ToString(), 1);

            // An unset discount date is written as eight zeros, not as "01010001".
            if (this.myDesconto_Data == DateTime.MinValue)
                u += "00000000";
            else
                u += this.myDesconto_Data.ToString("ddMMyyyy");

            u += Funcoes.Texto.Pegar_Numero_Largura_Fixa(this.myDesconto_Desconto, 2, 15);
            u += Funcoes.Texto.Pegar_Numero_Largura_Fixa(this.myVarlor_IOF, 2, 15);
            u += Funcoes.Texto.Pegar_Numero_Largura_Fixa(this.myValor_Abatimento, 2, 15);
            u += Funcoes.Texto.Pegar_Texto_Largura_Fixa(this.myUso_Empresa_Beneficiario, 25);
            u += Funcoes.Texto.Pegar_Texto_Largura_Fixa(((int)this.myCodigo_Protesto).ToString(), 1);
            // See the range on the protest period field: more than two digits are handed to the
            // width helper as they are.
            u += Funcoes.Texto.Pegar_Texto_Largura_Fixa(this.myPrazo_Protesto.ToString("00"), 2);
            // Width 1 with '0' fill, so an empty code is written as "0".
            u += Funcoes.Texto.Pegar_Texto_Largura_Fixa(this.myCodigo_Baixa_Devolucao, 1, '0');
            u += Funcoes.Texto.Pegar_Texto_Largura_Fixa(this.myPrazo_Baixa_Devolucao, 3);
            u += Funcoes.Texto.Pegar_Texto_Largura_Fixa(((int)this.myCodigo_Moeda).ToString("00"), 2);
            // Ten columns. The default of ten zeros fills the field exactly.
            u += Funcoes.Texto.Pegar_Texto_Largura_Fixa(this.myNumero_Contrato, 10);
            u += Funcoes.Texto.Pegar_Texto_Largura_Fixa(this.myCNAB, 1);

            #endregion Controle

            // Accents are removed after the line is assembled. Assuming the helper maps each
            // accented letter to one character, the 240-column length is kept.
            return Texto.Remover_Acentos(u);
        }

    }
}
