using System;
using System.Xml.Serialization;
using CALTARIX.Std.Funcoes;

namespace CALTARIX.NFSe.Schemas.Valinhos
{
    /// <summary>
    /// Builds one fixed-width line for an invoice: each property is written in a set order at a set
    /// width, so the order of the steps in ToString is the record layout.
    /// </summary>
    public class clsRegistro_2
    {
        #region Campos Internos da Classe

        private string mySerie_RPS = string.Empty;
        /// <summary>
        /// The ten zeros match the width of 10 used for this field in ToString, so an unset number
        /// is written as a full-width field.
        /// </summary>
        private string myNumero_RPS = "0000000000";
        private string myClassificacao_Servico = string.Empty;
        /// <summary>
        /// If this is never set, the date is written as "01010001", because DateTime.MinValue is
        /// the first day of year 1.
        /// </summary>
        private DateTime myData_Emissao = DateTime.MinValue;
        private string myEstrangeiro = string.Empty;
        private string myTipo_Pessoa = string.Empty;
        private string myCPF_CNPJ_Destinatario = string.Empty;
        private string myRazao_Social_Destinatario = string.Empty;
        private string myIM_Destinatario = string.Empty;
        private string myIE_Destinatario = string.Empty;
        private string myEndereco_Destinatario = string.Empty;
        private int myNumero_Destinatario = 0;
        private string myComplemento_Destinatario = string.Empty;
        private int myCEP_Destinatario = 0;
        private string myBairro_Destinatario = string.Empty;
        private string myCidade_Destinatario = string.Empty;
        private string myUF_Destinatario = string.Empty;
        /// <summary>
        /// ToString upper-cases this field, so the default is written as "BRASIL".
        /// </summary>
        private string myPais_Destinatario = "Brasil";
        private string myTelefone_Destinatario = string.Empty;
        private string myEmail_Destinatario = string.Empty;
        private double myValor_Total_NFSe = 0;
        private double myValor_Deducao = 0;
        private double myValor_Servico = 0;
        private double myAliquota_ISS = 0;
        private double myValor_ISS = 0;
        private double myBase_Calculo_PIS = 0;
        private double myAliquota_PIS = 0;
        private double myValor_PIS = 0;
        private double myBase_Calculo_COFINS = 0;
        private double myAliquota_COFINS = 0;
        private double myValor_COFINS = 0;
        private double myBase_Calculo_CSLL = 0;
        private double myAliquota_CSLL = 0;
        private double myValor_CSLL = 0;
        private double myBase_Calculo_IRRF = 0;
        private double myAliquota_IRRF = 0;
        private double myValor_IRRF = 0;
        private double myBase_Calculo_INSS = 0;
        private double myAliquota_INSS = 0;
        private double myValor_INSS = 0;
        private string myRegime = string.Empty;
        private string myRetencao_ISS = string.Empty;
        private string myNF_Cancelada = string.Empty;
        private string myForma_Pagto = string.Empty;
        /// <summary>
        /// These are constants and have no setters, so every line built by this class carries the
        /// same type and identifier.
        /// </summary>
        private const int myTipo_Registro_2 = 002;
        private const int myIdentificador_2 = 02;
        private string myDescricao_Servico = string.Empty;
        /// <summary>
        /// Each zero is a required digit, so rates always have two integer and two decimal places:
        /// 5 gives "05.00", which is 5 characters wide. A rate of 100 or more gives 6 characters,
        /// which is more than the width of 5 used in ToString.
        /// </summary>
        private const string myPadrao_Decimais_Aliquota = "00.00";
        /// <summary>
        /// Eleven integer digits, the separator and two decimals make 14 characters, matching the
        /// width of 14 used for every amount: 1234.5 gives "00000001234.50". A negative amount adds
        /// a minus sign and gives 15 characters.
        /// </summary>
        private const string myPadrao_Decimais_Valores = "00000000000.00";

        #endregion

        #region Construtores da Classe

        public clsRegistro_2()
        { }

        #endregion

        #region Propriedades da Classe

        /// <summary>
        /// Read-only because it comes from a constant; ToString writes int.ToString() of it with no
        /// width applied.
        /// </summary>
        public int Tipo_Registro_2 { get { return myTipo_Registro_2; } }
        /// <summary>
        /// Preencher com o Codigo de prefixo da nota que é preenchido no campo Nº de Série do Rps
        /// </summary>
        public string Serie_RPS
        {
            get { return mySerie_RPS; }
            set { mySerie_RPS = value; }
        }
        /// <summary>
        /// Numero do Campo Nº no cadastro de Rps vem preenchido com Zeros a esquerda
        /// </summary>
        public string Numero_RPS
        {
            get { return myNumero_RPS; }
            set { myNumero_RPS = value; }
        }
        /// <summary>
        /// Sempre 9900000 codigo eregistro na prefeitura para emissão do servico SEMDEDUTORA. OSERVIÇO EM VALINHOS É SEMPRE _SEMDEDUTORA
        /// </summary>
        public string Classificacao_Servico
        {
            get { return myClassificacao_Servico; }
            set { myClassificacao_Servico = value; }
        }
        /// <summary>
        /// Data de 8 digitos "ddMMyyyy"
        /// </summary>
        public DateTime Data_Emissao
        {
            get { return myData_Emissao; }
            set { myData_Emissao = value; }
        }
        /// <summary>
        /// Destinatario é estrangeiro, se for não tem obrigatoriedade de emissão tem que ser preenchido com N
        /// </summary>
        public string Destinatario_Estrangeiro
        {
            get { return myEstrangeiro; }
            set { myEstrangeiro = value; }
        }
        /// <summary>
        /// 01 = para Pesssaoa Física, 02 = Entidade/Empresa
        /// </summary>
        public string Tipo_Pessoa
        {
            get { return myTipo_Pessoa; }
            set { myTipo_Pessoa = value; }
        }
        /// <summary>
        /// Cnpj ou Cpf esta variavel recebe a definição se é CPF ou CNPJ
        /// </summary>
        public string CPF_CNPJ_Destinatario
        {
            get { return myCPF_CNPJ_Destinatario; }
            set { myCPF_CNPJ_Destinatario = value; }
        }
        /// <summary>
        /// Este campo pode receber Nome da pessoa Physica, mas o mais correto é preencher com nome da Empresa
        /// </summary>
        public string Razao_Social_Destinatario
        {
            get { return myRazao_Social_Destinatario; }
            set { myRazao_Social_Destinatario = value; }
        }
        /// <summary>
        /// IM retirar sinais e espaços fixar em 15 digitos
        /// </summary>
        public string IM_Destinatario
        {
            get { return myIM_Destinatario; }
            set { myIM_Destinatario = value; }
        }
        /// <summary>
        /// IE retirar sinais e espaços fixar em 15 digitos
        /// </summary>
        public string IE_Destinatario
        {
            get { return myIE_Destinatario; }
            set { myIE_Destinatario = value; }
        }
        /// <summary>
        /// Endereço preenchido com " " caso o campo esteja vazio do Rps
        /// </summary>
        public string Endereco_Destinatario
        {
            get { return myEndereco_Destinatario; }
            set { myEndereco_Destinatario = value; }
        }
        /// <summary>
        /// Numero preenchido com zeros a esquerda caso o campo fique vazio ou preenchido com letras
        /// </summary>
        public int Numero_Destinatario
        {
            get { return myNumero_Destinatario; }
            set { myNumero_Destinatario = value; }
        }
        /// <summary>
        /// Complemento pode ser vazio " "
        /// </summary>
        public string Complemento_Destinatario
        {
            get { return myComplemento_Destinatario; }
            set { myComplemento_Destinatario = value; }
        }
        /// <summary>
        /// CEP preecho com zeros a esquerda caso o campo for vazio
        /// </summary>
        public int CEP_Destinatario
        {
            get { return myCEP_Destinatario; }
            set { myCEP_Destinatario = value; }
        }
        /// <summary>
        /// Bairro é obrigatorio preenchimentos, caso seja vazio é mandado "Naoinformado " "
        /// </summary>
        public string Bairro_Destinatario
        {
            get { return myBairro_Destinatario; }
            set { myBairro_Destinatario = value; }
        }
        /// <summary>
        /// Cidade é obrigatoria caso seja vazio é mandado " "
        /// </summary>
        public string Cidade_Destinatario
        {
            get { return myCidade_Destinatario; }
            set { myCidade_Destinatario = value; }
        }
        /// <summary>
        /// UF obrigatoria é preechenchida com " " caso seja vazia
        /// </summary>
        public string UF_Destinatario
        {
            get { return myUF_Destinatario; }
            set { myUF_Destinatario = value; }
        }
        /// <summary>
        /// País caso for estrangeiro se não existe preenchido com "BRASIL" OBRIGATORIO
        /// </summary>
        public string Pais_Destinatario
        {
            get { return myPais_Destinatario; }
            set { myPais_Destinatario = value; }
        }
        /// <summary>
        /// O telefone não é obrigatorio se for vazio não envia é obrigatorio manter o layout na linha com espaços em branco
        /// </summary>
        public string Telefone_Destinatario
        {
            get { return myTelefone_Destinatario; }
            set { myTelefone_Destinatario = value; }
        }
        /// <summary>
        /// Email não é obrigatório se for vazio não envia é obrigatorio manter o layout na linha com espaços em brabco  " "
        /// </summary>
        public string Email_Destinatario
        {
            get { return myEmail_Destinatario; }
            set { myEmail_Destinatario = value; }
        }
        /// <summary>
        /// Valor total da nota no formato "00000000000.00" 10 digitos e mais 2 para os centavos
        /// Valor a Receber
        /// </summary>
        public double Valor_Total_NFSe
        {
            get { return myValor_Total_NFSe; }
            set { myValor_Total_NFSe = value; }
        }
        /// <summary>
        /// Zera caso esteja vazio
        /// </summary>
        public double Valor_Deducao
        {
            get { return myValor_Deducao; }
            set { myValor_Deducao = value; }
        }
        /// <summary>
        /// Valor Servico é expresso na nota
        /// </summary>
        public double Valor_Servico
        {
            get { return myValor_Servico; }
            set { myValor_Servico = value; }
        }
        /// <summary>
        /// Aliquota de er preenchida no campo de aliquota de ISS no cabeçalho
        /// </summary>
        public double Aliquota_ISS
        {
            get { return myAliquota_ISS; }
            set { myAliquota_ISS = value; }
        }
        /// <summary>
        /// Valor do Calculo do Iss Obrigatorio
        /// </summary>
        public double Valor_ISS
        {
            get { return myValor_ISS; }
            set { myValor_ISS = value; }
        }
        /// <summary>
        /// Valor no formato "00000000000.00" 10 digitos e mais 2 para os centavos
        /// </summary>
        public double Base_Calculo_PIS
        {
            get { return myBase_Calculo_PIS; }
            set { myBase_Calculo_PIS = value; }
        }
        /// <summary>
        /// No formato "00.00"
        /// </summary>
        public double Aliquota_PIS
        {
            get { return myAliquota_PIS; }
            set { myAliquota_PIS = value; }
        }
        /// <summary>
        /// Valor no formato "00000000000.00" 10 digitos e mais 2 para os centavos
        /// </summary>
        public double Valor_PIS
        {
            get { return myValor_PIS; }
            set { myValor_PIS = value; }
        }
        /// <summary>
        /// Valor no formato "00000000000.00" 10 digitos e mais 2 para os centavos
        /// </summary>
        public double Base_Calculo_COFINS
        {
            get { return myBase_Calculo_COFINS; }
            set { myBase_Calculo_COFINS = value; }
        }
        /// <summary>
        /// No formato "00.00"
        /// </summary>
        public double Aliquota_COFINS
        {
            get { return myAliquota_COFINS; }
            set { myAliquota_COFINS = value; }
        }
        /// <summary>
        /// Valor no formato "00000000000.00" 10 digitos e mais 2 para os centavos
        /// </summary>
        public double Valor_COFINS
        {
            get { return myValor_COFINS; }
            set { myValor_COFINS = value; }
        }
        /// <summary>
        /// Valor no formato "00000000000.00" 10 digitos e mais 2 para os centavos
        /// </summary>
        public double Base_Calculo_CSLL
        {
            get { return myBase_Calculo_CSLL; }
            set { myBase_Calculo_CSLL = value; }
        }
        /// <summary>
        /// No formato "00.00"
        /// </summary>
        public double Aliquota_CSLL
        {
            get { return myAliquota_CSLL; }
            set { myAliquota_CSLL = value; }
        }
        /// <summary>
        /// Valor no formato "00000000000.00" 10 digitos e mais 2 para os centavos
        /// </summary>
        public double Valor_CSLL
        {
            get { return myValor_CSLL; }
            set { myValor_CSLL = value; }
        }
        /// <summary>
        /// Valor no formato "00000000000.00" 10 digitos e mais 2 para os centavos
        /// </summary>
        public double Base_Calculo_IRRF
        {
            get { return myBase_Calculo_IRRF; }
            set { myBase_Calculo_IRRF = value; }
        }
        /// <summary>
        /// No formato "00.00"
        /// </summary>
        public double Aliquota_IRRF
        {
            get { return myAliquota_IRRF; }
            set { myAliquota_IRRF = value; }
        }
        /// <summary>
        /// Valor no formato "00000000000.00" 10 digitos e mais 2 para os centavos
        /// </summary>
        public double Valor_IRRF
        {
            get { return myValor_IRRF; }
            set { myValor_IRRF = value; }
        }
        /// <summary>
        /// Valor no formato "00000000000.00" 10 digitos e mais 2 para os centavos
        /// </summary>
        public double Base_Calculo_INSS
        {
            get { return myBase_Calculo_INSS; }
            set { myBase_Calculo_INSS = value; }
        }
        /// <summary>
        /// No formato "00.00"
        /// </summary>
        public double Aliquota_INSS
        {
            get { return myAliquota_INSS; }
            set { myAliquota_INSS = value; }
        }
        /// <summary>
        /// Valor no formato "00000000000.00" 10 digitos e mais 2 para os centavos
        /// </summary>
        public double Valor_INSS
        {
            get { return myValor_INSS; }
            set { myValor_INSS = value; }
        }
        /// <summary>
        /// Está no cadastro do Cabeçalho do Prestador
        /// </summary>
        public string Regime
        {
            get { return myRegime; }
            set { myRegime = value; }
        }
        /// <summary>
        /// Preenchido S ou N N vem de Default
        /// </summary>
        public string Retencao_ISS
        {
            get { return myRetencao_ISS; }
            set { myRetencao_ISS = value; }
        }
        /// <summary>
        /// Está em branco se estiver cancelada a prefeitura valida "C"
        /// </summary>
        public string NF_Cancelada
        {
            get { return myNF_Cancelada; }
            set { myNF_Cancelada = value; }
        }
        /// <summary>
        /// Não é Obrigatorio a Forma de Pestação 
        /// </summary>
        public string Forma_Pagamento
        {
            get { return myForma_Pagto; }
            set { myForma_Pagto = value; }
        }
        /// <summary>
        /// Written near the end of the line, between the payment method and the service
        /// description.
        /// </summary>
        public int Identificador_2 { get { return myIdentificador_2; } }

        /// <summary>
        /// Discriminação do Serviço Prestado}
        /// </summary>
        public string Descricao_Servico
        {
            get { return myDescricao_Servico; }
            set { myDescricao_Servico = value; }
        }

        #endregion

        #region Metodos da Classe

        /// <summary>
        /// Concatenates the fields in layout order. Text fields that ToUpper touches are
        /// upper-cased first. Amounts and rates are formatted with the patterns above and the
        /// current culture's decimal separator. Every field except the first is then passed through
        /// Pegar_Texto_Largura_Fixa with its width, so the width given to each call sets that
        /// field's place on the line.
        /// </summary>
        public override string ToString()
        {
            string Mensagem = string.Empty;

            // The first field is written without a width call, so its length depends on
            // int.ToString().
            Mensagem += Tipo_Registro_2.ToString();
            Mensagem += Serie_RPS.Pegar_Texto_Largura_Fixa(3);
            Mensagem += Numero_RPS.Pegar_Texto_Largura_Fixa(10);
            Mensagem += Classificacao_Servico.Pegar_Texto_Largura_Fixa(6);
            // The date is rendered as day, month and year, each zero-padded, which always gives 8
            // characters, the same as the width passed.
            Mensagem += Data_Emissao.ToString("ddMMyyyy").Pegar_Texto_Largura_Fixa(8);
            Mensagem += Destinatario_Estrangeiro.ToString().Pegar_Texto_Largura_Fixa(1);
            Mensagem += Tipo_Pessoa.ToString().Pegar_Texto_Largura_Fixa(2);
            Mensagem += CPF_CNPJ_Destinatario.Pegar_Texto_Largura_Fixa(14);
            // Only the fields that are upper-cased here change case; IM, IE, telephone, email and
            // description are written exactly as given.
            Mensagem += Razao_Social_Destinatario.ToUpper().Pegar_Texto_Largura_Fixa(100);
            Mensagem += IM_Destinatario.Pegar_Texto_Largura_Fixa(15);
            Mensagem += IE_Destinatario.Pegar_Texto_Largura_Fixa(15);
            Mensagem += Endereco_Destinatario.ToUpper().Pegar_Texto_Largura_Fixa(60);
            // The int is turned to text before the width call, so the width call sees only the
            // digits.
            Mensagem += Numero_Destinatario.ToString().Pegar_Texto_Largura_Fixa(10);
            Mensagem += Complemento_Destinatario.ToUpper().Pegar_Texto_Largura_Fixa(40);
            Mensagem += CEP_Destinatario.ToString("00000000").Pegar_Texto_Largura_Fixa(8);
            Mensagem += Bairro_Destinatario.ToUpper().Pegar_Texto_Largura_Fixa(100);
            Mensagem += Cidade_Destinatario.ToUpper().Pegar_Texto_Largura_Fixa(100);
            Mensagem += UF_Destinatario.Pegar_Texto_Largura_Fixa(2);
            Mensagem += Pais_Destinatario.ToUpper().Pegar_Texto_Largura_Fixa(50);
            Mensagem += Telefone_Destinatario.Pegar_Texto_Largura_Fixa(30);
            Mensagem += Email_Destinatario.Pegar_Texto_Largura_Fixa(120);
            // Amount fields follow one pattern: format to 14 characters, then apply width 14.
            // Changing the pattern constant changes every amount at once.
            Mensagem += Valor_Total_NFSe.ToString(myPadrao_Decimais_Valores).Pegar_Texto_Largura_Fixa(14);
            Mensagem += Valor_Deducao.ToString(myPadrao_Decimais_Valores).Pegar_Texto_Largura_Fixa(14);
            Mensagem += Valor_Servico.ToString(myPadrao_Decimais_Valores).Pegar_Texto_Largura_Fixa(14);
            // Each tax is written as the group of base, rate and value, except ISS, which has no
            // base here. The PIS, COFINS, CSLL, IRRF and INSS groups follow in that order.
            Mensagem += Aliquota_ISS.ToString(myPadrao_Decimais_Aliquota).Pegar_Texto_Largura_Fixa(5);
            Mensagem += Valor_ISS.ToString(myPadrao_Decimais_Valores).Pegar_Texto_Largura_Fixa(14);
            Mensagem += Base_Calculo_PIS.ToString(myPadrao_Decimais_Valores).Pegar_Texto_Largura_Fixa(14);
            Mensagem += Aliquota_PIS.ToString(myPadrao_Decimais_Aliquota).Pegar_Texto_Largura_Fixa(5);
            Mensagem += Valor_PIS.ToString(myPadrao_Decimais_Valores).Pegar_Texto_Largura_Fixa(14);
            Mensagem += Base_Calculo_COFINS.ToString(myPadrao_Decimais_Valores).Pegar_Texto_Largura_Fixa(14);
            Mensagem += Aliquota_COFINS.ToString(myPadrao_Decimais_Aliquota).Pegar_Texto_Largura_Fixa(5);
            Mensagem += Valor_COFINS.ToString(myPadrao_Decimais_Valores).Pegar_Texto_Largura_Fixa(14);
            Mensagem += Base_Calculo_CSLL.ToString(myPadrao_Decimais_Valores).Pegar_Texto_Largura_Fixa(14);
            Mensagem += Aliquota_CSLL.ToString(myPadrao_Decimais_Aliquota).Pegar_Texto_Largura_Fixa(5);
            Mensagem += Valor_CSLL.ToString(myPadrao_Decimais_Valores).Pegar_Texto_Largura_Fixa(14);
            Mensagem += Base_Calculo_IRRF.ToString(myPadrao_Decimais_Valores).Pegar_Texto_Largura_Fixa(14);
            Mensagem += Aliquota_IRRF.ToString(myPadrao_Decimais_Aliquota).Pegar_Texto_Largura_Fixa(5);
            Mensagem += Valor_IRRF.ToString(myPadrao_Decimais_Valores).Pegar_Texto_Largura_Fixa(14);
            Mensagem += Base_Calculo_INSS.ToString(myPadrao_Decimais_Valores).Pegar_Texto_Largura_Fixa(14);
            Mensagem += Aliquota_INSS.ToString(myPadrao_Decimais_Aliquota).Pegar_Texto_Largura_Fixa(5);
            Mensagem += Valor_INSS.ToString(myPadrao_Decimais_Valores).Pegar_Texto_Largura_Fixa(14);
            Mensagem += Regime.ToString().Pegar_Texto_Largura_Fixa(1);
            Mensagem += Retencao_ISS.ToString().Pegar_Texto_Largura_Fixa(1);
            Mensagem += NF_Cancelada.ToString().Pegar_Texto_Largura_Fixa(1);
            Mensagem += Forma_Pagamento.ToUpper().Pegar_Texto_Largura_Fixa(40);
            Mensagem += myIdentificador_2.ToString().Pegar_Texto_Largura_Fixa(1);
            // The service description is the last and widest field, at 2000.
            Mensagem += Descricao_Servico.ToString().Pegar_Texto_Largura_Fixa(2000);

            return Mensagem;
        }

        #endregion
    }
}
