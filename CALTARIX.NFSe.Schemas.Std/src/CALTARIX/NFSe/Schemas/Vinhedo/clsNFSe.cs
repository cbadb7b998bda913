/*
 * Plain data holders for one service note. clsNFSe carries provider, taker, tax, discount and
 * collection-type values, clsDados_Servico the place where the service was performed, and
 * clsItem_Servico each billed line. They do no validation or calculation.
 * clsLote.Gerar_Xml_Envio_Lote reads them and writes them as XML, formatting decimals to two
 * places and dates as day/month/year. Strings start empty or with a fixed default, and the nested
 * list and address object start created, so a new note can be written without setting them first.
 */
using System;
using System.Collections.Generic;

namespace CALTARIX.NFSe.Schemas.Vinhedo
{
    /// <summary>
    /// The service list and Dados_Servico are created per instance, so two notes share them only
    /// when a caller assigns the same object to both.
    /// </summary>
    public class clsNFSe
    {
        private string myInscricao_Municipal_Prestador = string.Empty;
        private string myRazao_Social_Prestador = string.Empty;
        /// <summary>
        /// Written as numeronota when no number is set.
        /// </summary>
        private string myNumero_NFSe = "000000";
        private string myPais_Tomador = "";
        /// <summary>
        /// Left at MinValue, the emission date is written as 01/01/0001 under a culture that uses a
        /// slash separator.
        /// </summary>
        private DateTime myData_Emissao = DateTime.MinValue;
        private string myTipo_Documento = string.Empty;
        /// <summary>
        /// When UF_Tomador is "EX", clsLote blanks this field and sets CPF_CNPJ_Tomador to fourteen
        /// nines and CEP_Tomador to eight nines on this note, so those values replace whatever the
        /// caller set.
        /// </summary>
        private string myInscricao_Estadual_Tomador = string.Empty;
        private string myInscricao_Municipal_Tomador = string.Empty;
        private string myCPF_CNPJ_Tomador = string.Empty;
        private string myRazao_Social_Tomador = string.Empty;
        private string myComplemento_Tomador  = string.Empty;
        private string myTipo_Logradouro_Tomador = string.Empty;
        private string myLogradouro_Tomador = string.Empty;
        private string myNumero_Endereco_Tomador = string.Empty;
        private string myTipo_Bairro_Tomador = string.Empty;
        private string myBairro_Tomador = string.Empty;
        private string myCod_Cidade_Tomador = string.Empty;
        private string myCidade_Tomador_Descricao = string.Empty;
        private string myCEP_Tomador = string.Empty;
        private string myEmail_Tomador = string.Empty;
        /// <summary>
        /// The writer upper-cases this and compares it to "EX", so it must not be null when the
        /// note is written.
        /// </summary>
        private string myUF_Tomador = string.Empty;
        private string myObservacao = string.Empty;
        /// <summary>
        /// Money values are stored as decimal and are only rounded to two decimals when written out.
        /// </summary>
        private decimal myValor_PIS = 0;
        private decimal myValor_COFINS = 0;
        private decimal myValor_INSS = 0;
        private decimal myValor_IR = 0;
        private decimal myValor_CSLL = 0;
        private decimal myAliquota_PIS = 0;
        private decimal myAliquota_COFINS = 0;
        private decimal myAliquota_INSS = 0;
        private decimal myAliquota_IR = 0;
        private decimal myAliquota_CSLL = 0;
        private decimal myPisPasep = 0;        
        private string myPath = string.Empty;
        private decimal myValor_Deducao_Material = 0;
        private decimal myDesconto_Incondicional = 0;
        private decimal myDesconto_Condicional = 0;
        private List<CALTARIX.NFSe.Schemas.Vinhedo.clsItem_Servico> myServico = new List<CALTARIX.NFSe.Schemas.Vinhedo.clsItem_Servico>();
        private clsDados_Servico myDados_Servico = new clsDados_Servico();
        /// <summary>
        /// Has no initializer, so it starts at the enum's zero value; the writer emits issretido
        /// "0" only for A_Receber and "1" for any other value.
        /// </summary>
        private eTipDeRecolhimento myTipo_Recolhimento;

        public string Inscricao_Municipal_Prestador 
        { 
            get {return myInscricao_Municipal_Prestador;}
            set { myInscricao_Municipal_Prestador = value; }
        }        
        public string Razao_Social_Prestador
        {
            get { return myRazao_Social_Prestador; }
            set { myRazao_Social_Prestador = value; }
        }
        public string Numero_NFSe
        {
            get { return myNumero_NFSe; }
            set { myNumero_NFSe = value; }
        }
        public DateTime Data_Emissao
        {
            get { return myData_Emissao; }
            set { myData_Emissao = value; }
        }
        /// <summary>
        /// Written unchanged as tipodoc; nothing here checks it against the document in
        /// CPF_CNPJ_Tomador.
        /// </summary>
        public string Tipo_Documento
        {
            get { return myTipo_Documento; }
            set { myTipo_Documento = value; }
        }        
        public string Inscricao_Municipal_Tomador
        {
            get { return myInscricao_Municipal_Tomador; }
            set { myInscricao_Municipal_Tomador = value; }
        }
        public string CPF_CNPJ_Tomador
        {
            get { return myCPF_CNPJ_Tomador; }
            set { myCPF_CNPJ_Tomador = value; }
        }
        public string Razao_Social_Tomador
        {
            get { return myRazao_Social_Tomador; }
            set { myRazao_Social_Tomador = value; }
        }
        public string Tipo_Logradouro_Tomador
        {
            get { return myTipo_Logradouro_Tomador; }
            set { myTipo_Logradouro_Tomador = value; }
        }
        public string Logradouro_Tomador
        {
            get { return myLogradouro_Tomador; }
            set { myLogradouro_Tomador = value; }
        }
        public string Numero_Endereco_Tomador
        {
            get { return myNumero_Endereco_Tomador; }
            set { myNumero_Endereco_Tomador = value; }
        }
        public string Tipo_Bairro_Tomador
        {
            get { return myTipo_Bairro_Tomador; }
            set { myTipo_Bairro_Tomador = value; }
        }
        public string Bairro_Tomador
        {
            get { return myBairro_Tomador; }
            set { myBairro_Tomador = value; }
        }
        public string Cod_Cidade_Tomador
        {
            get { return myCod_Cidade_Tomador; }
            set { myCod_Cidade_Tomador = value; }
        }
        public string Cidade_Tomador_Descricao
        {
            get { return myCidade_Tomador_Descricao; }
            set { myCidade_Tomador_Descricao = value; }
        }
        public string CEP_Tomador
        {
            get { return myCEP_Tomador; }
            set { myCEP_Tomador = value; }
        }
        public string Email_Tomador
        {
            get { return myEmail_Tomador; }
            set { myEmail_Tomador = value; }
        }
        public string UF_Tomador
        {
            get { return myUF_Tomador; }
            set { myUF_Tomador = value; }
        }
        public string Observacao
        {
            get { return myObservacao; }
            set { myObservacao = value; }
        }
        /// <summary>
        /// Each tax amount is written whole inside every service item's block, not divided between
        /// items, so a note with two items shows this amount in both detalheservico blocks.
        /// </summary>
        public decimal Valor_PIS
        {
            get { return myValor_PIS; }
            set { myValor_PIS = value; }
        }
        public decimal Valor_COFINS
        {
            get { return myValor_COFINS; }
            set { myValor_COFINS = value; }
        }
        public decimal Valor_INSS
        {
            get { return myValor_INSS; }
            set { myValor_INSS = value; }
        }
        public decimal Valor_IR
        {
            get { return myValor_IR; }
            set { myValor_IR = value; }
        }
        public decimal Valor_CSLL
        {
            get { return myValor_CSLL; }
            set { myValor_CSLL = value; }
        }
        /// <summary>
        /// Rates are kept apart from the Valor_ amounts, and nothing here derives one from the
        /// other: setting a rate of 5 leaves Valor_PIS at whatever was set.
        /// </summary>
        public decimal Aliquota_PIS
        {
            get { return myAliquota_PIS; }
            set { myAliquota_PIS = value; }
        }
        public decimal Aliquota_COFINS
        {
            get { return myAliquota_COFINS; }
            set { myAliquota_COFINS = value; }
        }
        public decimal Aliquota_INSS
        {
            get { return myAliquota_INSS; }
            set { myAliquota_INSS = value; }
        }
        public decimal Aliquota_IR
        {
            get { return myAliquota_IR; }
            set { myAliquota_IR = value; }
        }
        public decimal Aliquota_CSLL
        {
            get { return myAliquota_CSLL; }
            set { myAliquota_CSLL = value; }
        }
        public decimal PisPasep
        {
            get { return myPisPasep; }
            set { myPisPasep = value; }
        }
        public string Path
        {
            get { return myPath; }
            set { myPath = value; }
        }
        /// <summary>
        /// Written as deducaoMaterial with two decimals and repeated in each service item's block,
        /// like the taxes.
        /// </summary>
        public decimal Valor_Deducao_Material
        {
            get { return myValor_Deducao_Material; }
            set { myValor_Deducao_Material = value; }
        }
        /// <summary>
        /// Assigning null makes the writer throw at its foreach; an empty list writes the note with
        /// no detalheservico.
        /// </summary>
        public List<CALTARIX.NFSe.Schemas.Vinhedo.clsItem_Servico> Servico
        {
            get { return myServico; }
            set { myServico = value; }
        }
        /// <summary>
        /// Assigning null makes the writer throw when it reads the service location's fields.
        /// </summary>
        public clsDados_Servico Dados_Servico
        {
            get { return myDados_Servico; }
            set { myDados_Servico = value; }
        }
        public eTipDeRecolhimento Tipo_Recolhimento
        {
            get { return myTipo_Recolhimento; }
            set { myTipo_Recolhimento = value; }
        }
        public string Pais_Tomador
        {
            get { return myPais_Tomador; }
            set { myPais_Tomador = value; }
        }
        public string Complemento_Tomador
        {
            get { return myComplemento_Tomador; }
            set { myComplemento_Tomador = value; }
        }

        /// <summary>
        /// Written as descontoIncondicional and Desconto_Condicional as descontoCondicional, both
        /// with two decimals and the en-US dot separator, so 0 becomes "0.00".
        /// </summary>
        public decimal Desconto_Incondicional
        {
            get
            {
                return myDesconto_Incondicional;
            }
            set
            {
                myDesconto_Incondicional = value;
            }
        }

        public decimal Desconto_Condicional
        {
            get
            {
                return myDesconto_Condicional;
            }
            set
            {
                myDesconto_Condicional = value;
            }
        }

        public string Inscricao_Estadual_Tomador
        {
            get
            {
                return myInscricao_Estadual_Tomador;
            }
            set
            {
                myInscricao_Estadual_Tomador = value;
            }
        }
    }

    /// <summary>
    /// Place where the service was performed. Pais defaults to "Brasil", so the writer emits that
    /// value even when it is never set.
    /// </summary>
    public class clsDados_Servico
    {
        private string myPais = "Brasil";
        private string myEndereco = string.Empty;
        private string myNumero = string.Empty;
        private string myComplemento =  string.Empty;
        private string myBairro = string.Empty;
        /// <summary>
        /// Must not be null when written, because the writer upper-cases it to test for "EX" and
        /// then replaces CEP with eight nines on a match.
        /// </summary>
        private string myUF = string.Empty;
        private string myMunicipio = string.Empty;
        private string myCEP = string.Empty;

        public string Pais
        {
            get { return myPais; }
            set { myPais = value; }
        }
        public string Endereco
        {
            get { return myEndereco; }
            set { myEndereco = value; }
        }
        public string Numero
        {
            get { return myNumero; }
            set { myNumero = value; }
        }
        public string Complemento
        {
            get { return myComplemento; }
            set { myComplemento = value; }
        }
        public string Bairro
        {
            get { return myBairro; }
            set { myBairro = value; }
        }
        public string UF
        {
            get { return myUF; }
            set { myUF = value; }
        }
        public string Municipio
        {
            get { return myMunicipio; }
            set { myMunicipio = value; }
        }
        public string CEP
        {
            get { return myCEP; }
            set { myCEP = value; }
        }
    }

    /// <summary>
    /// One billed service line. The writer reads Codigo, Discriminacao_Servico and Valor_Total.
    /// Valor_Total is stored as given and is not computed from Quantidade times Valor_Unitario, so
    /// an item with quantity 2 at 50.00 and Valor_Total left at 0 is written with valor "0.00".
    /// </summary>
    public class clsItem_Servico
    {
        private string myCodigo = string.Empty;
        private string myDiscriminacao_Servico = string.Empty;
        private decimal myQuantidade = 0;
        private decimal myValor_Unitario =0;
        private decimal myValor_Total = 0;

        public string Codigo
        {
            get { return myCodigo; }
            set {myCodigo = value;}
        }
        public string Discriminacao_Servico
        {
            get { return myDiscriminacao_Servico; }
            set { myDiscriminacao_Servico = value; }
        }
        public decimal Quantidade
        {
            get { return myQuantidade; }
            set { myQuantidade = value; }
        }
        public decimal Valor_Unitario
        {
            get { return myValor_Unitario; }
            set { myValor_Unitario = value; }
        }
        public decimal Valor_Total
        {
            get { return myValor_Total; }
            set { myValor_Total = value; }
        }

        
        
    }
}
