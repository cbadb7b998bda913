/*
 * Holds the data for one RPS and its batch as plain mutable objects: clsLoteRps carries the
 * issuer, recipient, tax and cancellation fields plus lists of clsServico lines and clsDeducao
 * entries, and the two item classes carry the per-line values. No member computes or validates
 * anything across fields. The only processing is that most string setters pass the incoming value
 * through Texto.Pegar_Esquerda with a fixed numeric argument before storing it. Numbers, dates,
 * enums and lists are stored as assigned, and every field starts from an explicit or language
 * default value, so a new object can be read before anything is set.
 */
using CALTARIX.Funcoes;
using System;
using System.Collections.Generic;

namespace CALTARIX.NFSe.Schemas.Std.Campinas
{
    #region Lote
    /// <summary>
    /// Flat record for one RPS. The constructor does nothing, so every field keeps the initial
    /// value given in the Variaveis region until a setter runs. Services and deductions are
    /// attached through the Servico and Deducao lists, not through separate add methods.
    /// </summary>
    public class clsLoteRps
    {
        #region Propriedades
        public clsLoteRps()
        {

        }

        /// <summary>
        /// Getter and setter share one list reference. Assigning a list stores that instance, so
        /// later changes the caller makes to it are visible here. Assigning null replaces the empty
        /// list created by the field initializer.
        /// </summary>
        public List<clsServico> Servico { get => myServico; set => myServico = value; }

        public List<clsDeducao> Deducao { get => myDeducao; set => myDeducao = value; }

        /// <summary>
        /// The setter stores the result of Texto.Pegar_Esquerda(value, 11) rather than value
        /// itself. The same pattern, with a different second argument, repeats in the string
        /// setters below, so reading a property may not return exactly what was assigned. Changing
        /// a limit means editing only the number in that setter.
        /// </summary>
        public string Inscricao_Municipal_Prestador { get => myInscricao_Municipal_Prestador; set => myInscricao_Municipal_Prestador = Texto.Pegar_Esquerda(value, 11); }

        public string Razao_Social_Prestador { get => myRazao_Social_Prestador; set => myRazao_Social_Prestador = Texto.Pegar_Esquerda(value, 120); }

        public string Tipo_RPS { get => myTipo_RPS; set => myTipo_RPS = Texto.Pegar_Esquerda(value, 20); }

        public string Serie_RPS { get => mySerie_RPS; set => mySerie_RPS = Texto.Pegar_Esquerda(value, 2); }

        /// <summary>
        /// Integer properties are stored unchanged with no range check, so zero or negative numbers
        /// are kept as given.
        /// </summary>
        public int Numero_RPS { get => myNumero_RPS; set => myNumero_RPS = value; }

        /// <summary>
        /// Stays DateTime.MinValue until assigned, so callers can compare against that value to
        /// tell an unset date from a real one.
        /// </summary>
        public DateTime Data_Emissao_RPS { get => myData_Emissao_RPS; set => myData_Emissao_RPS = value; }

        public string Situacao_RPS { get => mySituacao_RPS; set => mySituacao_RPS = Texto.Pegar_Esquerda(value, 1); }

        public string Serie_RPS_Substituido { get => mySerie_RPS_Substituido; set => mySerie_RPS_Substituido = Texto.Pegar_Esquerda(value, 10); }

        public string Numero_RPS_Substituido { get => myNumero_RPS_Substituido; set => myNumero_RPS_Substituido = Texto.Pegar_Esquerda(value, 10); }

        public string Numero_NFSe_Substituida { get => myNumero_NFSe_Substituida; set => myNumero_NFSe_Substituida = Texto.Pegar_Esquerda(value, 10); }

        public DateTime Data_Emissao_NFSe_Substituida { get => myData_Emissao_NFSe_Substituida; set => myData_Emissao_NFSe_Substituida = value; }

        public string Serie_Prestacao { get => mySerie_Prestacao; set => mySerie_Prestacao = Texto.Pegar_Esquerda(value, 2); }

        public string Inscricao_Municipal_Tomador { get => myInscricao_Municipal_Tomador; set => myInscricao_Municipal_Tomador = Texto.Pegar_Esquerda(value, 11); }

        /// <summary>
        /// One field holds either document kind. The argument 14 is applied whichever kind is
        /// stored, and no format check happens here.
        /// </summary>
        public string CPF_CNPJ_Tomador { get => myCPF_CNPJ_Tomador; set => myCPF_CNPJ_Tomador = Texto.Pegar_Esquerda(value, 14); }

        public string Razao_Social_Tomador { get => myRazao_Social_Tomador; set => myRazao_Social_Tomador = Texto.Pegar_Esquerda(value, 120); }

        public string Tipo_Logradouro_Tomador { get => myTipo_Logradouro_Tomador; set => myTipo_Logradouro_Tomador = Texto.Pegar_Esquerda(value, 10); }

        public string Logradouro_Tomador { get => myLogradouro_Tomador; set => myLogradouro_Tomador = Texto.Pegar_Esquerda(value, 50); }

        public string Numero_Endereco_Tomador { get => myNumero_Endereco_Tomador; set => myNumero_Endereco_Tomador = Texto.Pegar_Esquerda(value, 9); }

        public string Tipo_Bairro_Tomador { get => myTipo_Bairro_Tomador; set => myTipo_Bairro_Tomador = Texto.Pegar_Esquerda(value, 10); }

        public string Bairro_Tomador { get => myBairro_Tomador; set => myBairro_Tomador = Texto.Pegar_Esquerda(value, 50); }

        public string Cod_Cidade_Tomador { get => myCod_Cidade_Tomador; set => myCod_Cidade_Tomador = Texto.Pegar_Esquerda(value, 10); }

        public string Cidade_Tomador_Descricao { get => myCidade_Tomador_Descricao; set => myCidade_Tomador_Descricao = Texto.Pegar_Esquerda(value, 50); }

        public string CEP_Tomador { get => myCEP_Tomador; set => myCEP_Tomador = Texto.Pegar_Esquerda(value, 8); }

        public string Email_Tomador { get => myEmail_Tomador; set => myEmail_Tomador = Texto.Pegar_Esquerda(value, 60); }

        public string Codigo_Atividade { get => myCodigo_Atividade; set => myCodigo_Atividade = Texto.Pegar_Esquerda(value, 9); }

        /// <summary>
        /// This rate and the tax amounts and rates below are kept as decimals exactly as assigned;
        /// this class does no rounding or scaling.
        /// </summary>
        public decimal Aliquota_Atividade { get => myAliquota_Atividade; set => myAliquota_Atividade = value; }

        /// <summary>
        /// Its backing field has no initializer, so until set it holds the enum's zero value, which
        /// need not be a named member.
        /// </summary>
        public eTipDeRecolhimento Tipo_Recolhimento { get => myTipo_Recolhimento; set => myTipo_Recolhimento = value; }

        public string Municipio_Prestacao { get => myMunicipio_Prestacao; set => myMunicipio_Prestacao = Texto.Pegar_Esquerda(value, 10); }

        public string Municipio_Prestacao_Descricao { get => myMunicipio_Prestacao_Descricao; set => myMunicipio_Prestacao_Descricao = Texto.Pegar_Esquerda(value, 30); }

        /// <summary>
        /// Defaults to eOperacao.Sem_Deducao, and Tributacao to eTributacao.Tributavel_S_N, through
        /// their field initializers. Tipo_Recolhimento instead starts at its enum's zero value.
        /// </summary>
        public eOperacao Operacao { get => myOperacao; set => myOperacao = value; }

        public eTributacao Tributacao { get => myTributacao; set => myTributacao = value; }

        public decimal Valor_PIS { get => myValor_PIS; set => myValor_PIS = value; }

        public decimal Valor_COFINS { get => myValor_COFINS; set => myValor_COFINS = value; }

        public decimal Valor_INSS { get => myValor_INSS; set => myValor_INSS = value; }

        public decimal Valor_IR { get => myValor_IR; set => myValor_IR = value; }

        public decimal Valor_CSLL { get => myValor_CSLL; set => myValor_CSLL = value; }

        public decimal Aliquota_PIS { get => myAliquota_PIS; set => myAliquota_PIS = value; }

        public decimal Aliquota_COFINS { get => myAliquota_COFINS; set => myAliquota_COFINS = value; }

        public decimal Aliquota_INSS { get => myAliquota_INSS; set => myAliquota_INSS = value; }

        public decimal Aliquota_IR { get => myAliquota_IR; set => myAliquota_IR = value; }

        public decimal Aliquota_CSLL { get => myAliquota_CSLL; set => myAliquota_CSLL = value; }

        /// <summary>
        /// The largest argument in the class, 1500, is applied here. Like the others, it is a fixed
        /// number in the setter, not read from configuration.
        /// </summary>
        public string Descricao_RPS { get => myDescricao_RPS; set => myDescricao_RPS = Texto.Pegar_Esquerda(value, 1500); }

        public string DDD_Prestador { get => myDDD_Prestador; set => myDDD_Prestador = Texto.Pegar_Esquerda(value, 3); }

        public string Telefone_Prestador { get => myTelefone_Prestador; set => myTelefone_Prestador = Texto.Pegar_Esquerda(value, 8); }

        public string DDD_Tomador { get => myDDD_Tomador; set => myDDD_Tomador = Texto.Pegar_Esquerda(value, 3); }

        public string Telefone_Tomador { get => myTelefone_Tomador; set => myTelefone_Tomador = Texto.Pegar_Esquerda(value, 8); }

        public string Motivo_Cancelamento { get => myMotivo_Cancelamento; set => myMotivo_Cancelamento = Texto.Pegar_Esquerda(value, 80); }

        /// <summary>
        /// Path, Codigo_Verificacao and Filial are the only string properties of this class stored
        /// without going through Texto.Pegar_Esquerda.
        /// </summary>
        public string Path { get => myPath; set => myPath = value; }

        public int Numero_NFSe { get => myNumero_NFSe; set => myNumero_NFSe = value; }

        public string Codigo_Verificacao { get => myCodigo_Verificacao; set => myCodigo_Verificacao = value; }

        public int Numero_Lote { get => myNumero_Lote; set => myNumero_Lote = value; }

        public string Filial { get => myFilial; set => myFilial = value; }
        /// <summary>
        /// Backed by a field with no initializer, so it also starts at its enum's zero value.
        /// </summary>
        public eTipDeRecolhimento_INSS Tipo_Recolhimento_INSS { get => myTipDeRecolhimento_INSS; set => myTipDeRecolhimento_INSS = value; }
        #endregion
        #region Variaveis
        private string myFilial = string.Empty;
        private string myAssinatura = string.Empty;

        private string myInscricao_Municipal_Prestador = string.Empty;
        private string myRazao_Social_Prestador = string.Empty;
        private string myTipo_RPS = string.Empty;
        private string mySerie_RPS = string.Empty;
        private string myCodigo_Verificacao = string.Empty;
        private int myNumero_RPS = 0;
        private DateTime myData_Emissao_RPS = DateTime.MinValue;
        private string mySituacao_RPS = string.Empty;
        private string mySerie_RPS_Substituido = string.Empty;
        private string myNumero_RPS_Substituido = string.Empty;
        private string myNumero_NFSe_Substituida = string.Empty;
        private DateTime myData_Emissao_NFSe_Substituida = DateTime.MinValue;
        private string mySerie_Prestacao = string.Empty;
        private string myInscricao_Municipal_Tomador = string.Empty;
        private string myCPF_CNPJ_Tomador = string.Empty;
        private string myRazao_Social_Tomador = string.Empty;
        private string myTipo_Logradouro_Tomador = string.Empty;
        private string myLogradouro_Tomador = string.Empty;
        private string myNumero_Endereco_Tomador = string.Empty;
        private string myTipo_Bairro_Tomador = string.Empty;
        private string myBairro_Tomador = string.Empty;
        private string myCod_Cidade_Tomador = string.Empty;
        private string myCidade_Tomador_Descricao = string.Empty;
        private string myCEP_Tomador = string.Empty;
        private string myEmail_Tomador = string.Empty;
        private string myCodigo_Atividade = string.Empty;
        private decimal myAliquota_Atividade = 0M;
        private eTipDeRecolhimento myTipo_Recolhimento;
        private string myMunicipio_Prestacao = string.Empty;
        private string myMunicipio_Prestacao_Descricao = string.Empty;
        private eOperacao myOperacao = eOperacao.Sem_Deducao;
        private eTributacao myTributacao = eTributacao.Tributavel_S_N;
        private decimal myValor_PIS = 0M;
        private decimal myValor_COFINS = 0M;
        private decimal myValor_INSS = 0M;
        private decimal myValor_IR = 0M;
        private decimal myValor_CSLL = 0M;
        private decimal myAliquota_PIS = 0M;
        private decimal myAliquota_COFINS = 0M;
        private decimal myAliquota_INSS = 0M;
        private decimal myAliquota_IR = 0M;
        private decimal myAliquota_CSLL = 0M;
        private string myDescricao_RPS = string.Empty;
        private string myDDD_Prestador = string.Empty;
        private string myTelefone_Prestador = string.Empty;
        private string myDDD_Tomador = string.Empty;
        private string myTelefone_Tomador = string.Empty;
        private string myMotivo_Cancelamento = string.Empty;
        private string myPath = string.Empty;
        /// <summary>
        /// Created here so that Servico and Deducao return empty lists rather than null on a new
        /// object. Code iterating them can rely on that only while no caller assigns null.
        /// </summary>
        private List<clsServico> myServico = new List<clsServico>();
        private List<clsDeducao> myDeducao = new List<clsDeducao>();
        private int myNumero_NFSe = 0;
        private int myNumero_Lote = 0;
        private eTipDeRecolhimento_INSS myTipDeRecolhimento_INSS;

        #endregion
    }

    #endregion

    #region Deduções
    /// <summary>
    /// One deduction entry with no behavior. All properties store and return values unchanged, with
    /// no length limits, and nothing here relates Percentual_Deduzir, Valor_Deduzir and
    /// Valor_Total_Referencia to each other.
    /// </summary>
    public class clsDeducao
    {
        /// <summary>
        /// Defaults to eDeducao_Por.Valor; the other fields start empty or at zero.
        /// </summary>
        private eDeducao_Por myDeducao_Por = eDeducao_Por.Valor;
        private string myTipo_Deducao = string.Empty;
        private string myCPF_CNPJ_Referencia = string.Empty;
        private string myNumero_NF_Referencia = string.Empty;
        private decimal myValor_Total_Referencia = 0M;
        private decimal myPercentual_Deduzir = 0M;
        private decimal myValor_Deduzir = 0M;

        public clsDeducao()
        {

        }

        public eDeducao_Por Deducao_Por { get => myDeducao_Por; set => myDeducao_Por = value; }

        public string Tipo_Deducao { get => myTipo_Deducao; set => myTipo_Deducao = value; }

        public string CPF_CNPJ_Referencia { get => myCPF_CNPJ_Referencia; set => myCPF_CNPJ_Referencia = value; }

        public string Numero_NF_Referencia { get => myNumero_NF_Referencia; set => myNumero_NF_Referencia = value; }

        public decimal Valor_Total_Referencia { get => myValor_Total_Referencia; set => myValor_Total_Referencia = value; }
        
        public decimal Percentual_Deduzir { get => myPercentual_Deduzir; set => myPercentual_Deduzir = value; }
        
        public decimal Valor_Deduzir { get => myValor_Deduzir; set => myValor_Deduzir = value; }
    }

    #endregion

    #region Serviços 
    /// <summary>
    /// One service line. Only Discriminacao_Servico goes through Texto.Pegar_Esquerda(value, 80).
    /// The numeric properties are independent, so Valor_Total is whatever was assigned and is not
    /// derived here from Quantidade times Valor_Unitario.
    /// </summary>
    public class clsServico
    {
        public clsServico()
        {

        }

        private string myDiscriminacao_Servico = string.Empty;
        private decimal myQuantidade = 0M;
        private decimal myValor_Unitario = 0M;
        private decimal myValor_Total = 0M;

        public string Discriminacao_Servico { get => myDiscriminacao_Servico; set => myDiscriminacao_Servico = Texto.Pegar_Esquerda(value, 80); }

        public decimal Quantidade { get => myQuantidade; set => myQuantidade = value; }

        public decimal Valor_Unitario { get => myValor_Unitario; set => myValor_Unitario = value; }

        public decimal Valor_Total { get => myValor_Total; set => myValor_Total = value; }
    }
    #endregion
}
