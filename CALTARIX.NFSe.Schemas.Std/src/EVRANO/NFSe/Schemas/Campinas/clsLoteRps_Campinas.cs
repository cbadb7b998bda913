/*
 * Data holders for one Campinas RPS. The main class carries provider and taker identification,
 * address, activity, tax values and rates, substitution references and bookkeeping numbers, plus
 * lists of service lines and deductions. Most string setters pass the incoming value through
 * Funcoes.Texto.Pegar_Esquerda with a per-field limit before storing it, while numbers, dates,
 * enums and a few strings are stored unchanged. Nothing here writes files or computes totals;
 * other code reads these properties. Strings and lists start non-null, numbers at zero, dates at
 * DateTime.MinValue, and enums at their initializer or zero value.
 */
using System;
using System.Collections.Generic;

namespace EVRANO.NFSe.Schemas.Campinas
{
    /// <summary>
    /// One RPS, together with its own lot number, output path and NFS-e number. There is no
    /// constructor, so every default comes from the field initializers at the bottom of the class.
    /// </summary>
    public class clsLoteRps
    {
        /// <summary>
        /// The setter replaces the list reference. The initializer supplies an empty list, so
        /// readers can iterate without a null check unless null is assigned.
        /// </summary>
        public List<clsServico> Servico
        {
            get { return myServico; }
            set { myServico = value; }
        }

        public List<clsDeducao> Deducao
        {
            get { return myDeducao; }
            set { myDeducao = value; }
        }

        /// <summary>
        /// Limit 11, the same limit the taker's registration uses.
        /// </summary>
        public string Inscricao_Municipal_Prestador
        {
            get { return myInscricao_Municipal_Prestador; }
            set { myInscricao_Municipal_Prestador = Funcoes.Texto.Pegar_Esquerda(value, 11); }
        }

        /// <summary>
        /// Limit 120, the same limit the taker's name uses.
        /// </summary>
        public string Razao_Social_Prestador
        {
            get { return myRazao_Social_Prestador; }
            set { myRazao_Social_Prestador = Funcoes.Texto.Pegar_Esquerda(value, 120); }
        }

        public String Tipo_RPS
        {
            get { return myTipo_RPS; }
            set { myTipo_RPS = Funcoes.Texto.Pegar_Esquerda(value, 20); }
        }

        /// <summary>
        /// Limit 2 here, compared with 10 for Serie_RPS_Substituido.
        /// </summary>
        public string Serie_RPS
        {
            get { return mySerie_RPS; }
            set { mySerie_RPS = Funcoes.Texto.Pegar_Esquerda(value, 2); }
        }

        /// <summary>
        /// Stored as an int with no limit, while the substituted RPS number is text with limit 10.
        /// </summary>
        public int Numero_RPS
        {
            get { return myNumero_RPS; }
            set { myNumero_RPS = value; }
        }

        /// <summary>
        /// Stays DateTime.MinValue until it is assigned.
        /// </summary>
        public DateTime Data_Emissao_RPS
        {
            get { return myData_Emissao_RPS; }
            set { myData_Emissao_RPS = value; }
        }

        /// <summary>
        /// Limit 1, the smallest of any field in this class.
        /// </summary>
        public string Situacao_RPS
        {
            get { return mySituacao_RPS; }
            set { mySituacao_RPS = Funcoes.Texto.Pegar_Esquerda(value, 1); }
        }

        public string Serie_RPS_Substituido
        {
            get { return mySerie_RPS_Substituido; }
            set { mySerie_RPS_Substituido = Funcoes.Texto.Pegar_Esquerda(value, 10); }
        }

        public string Numero_RPS_Substituido
        {
            get { return myNumero_RPS_Substituido; }
            set { myNumero_RPS_Substituido = Funcoes.Texto.Pegar_Esquerda(value, 10); }
        }

        public string Numero_NFSe_Substituida
        {
            get { return myNumero_NFSe_Substituida; }
            set { myNumero_NFSe_Substituida = Funcoes.Texto.Pegar_Esquerda(value, 10); }
        }
        
        /// <summary>
        /// Stays DateTime.MinValue while nothing has been assigned, like Data_Emissao_RPS.
        /// </summary>
        public DateTime Data_Emissao_NFSe_Substituida
        {
            get { return myData_Emissao_NFSe_Substituida; }
            set { myData_Emissao_NFSe_Substituida = value; }
        }

        public string Serie_Prestacao
        {
            get { return mySerie_Prestacao; }
            set { mySerie_Prestacao = Funcoes.Texto.Pegar_Esquerda(value, 2); }
        }

        public string Inscricao_Municipal_Tomador
        {
            get { return myInscricao_Municipal_Tomador; }
            set { myInscricao_Municipal_Tomador = Funcoes.Texto.Pegar_Esquerda(value, 11); }
        }

        /// <summary>
        /// One field holds either document type with limit 14; the class keeps no separate flag
        /// saying which type it is.
        /// </summary>
        public string CPF_CNPJ_Tomador
        {
            get { return myCPF_CNPJ_Tomador; }
            set { myCPF_CNPJ_Tomador = Funcoes.Texto.Pegar_Esquerda(value, 14); }
        }

        public string Razao_Social_Tomador
        {
            get { return myRazao_Social_Tomador; }
            set { myRazao_Social_Tomador = Funcoes.Texto.Pegar_Esquerda(value, 120); }
        }

        /// <summary>
        /// The street type (limit 10) is kept apart from the street name (limit 50), and the
        /// neighbourhood type and name use the same split.
        /// </summary>
        public string Tipo_Logradouro_Tomador
        {
            get { return myTipo_Logradouro_Tomador; }
            set { myTipo_Logradouro_Tomador = Funcoes.Texto.Pegar_Esquerda(value, 10); }
        }

        public string Logradouro_Tomador
        {
            get { return myLogradouro_Tomador; }
            set { myLogradouro_Tomador = Funcoes.Texto.Pegar_Esquerda(value, 50); }
        }

        public string Numero_Endereco_Tomador
        {
            get { return myNumero_Endereco_Tomador; }
            set { myNumero_Endereco_Tomador = Funcoes.Texto.Pegar_Esquerda(value, 9); }
        }

        public string Tipo_Bairro_Tomador
        {
            get { return myTipo_Bairro_Tomador; }
            set { myTipo_Bairro_Tomador = Funcoes.Texto.Pegar_Esquerda(value, 10); }
        }

        public string Bairro_Tomador
        {
            get { return myBairro_Tomador; }
            set { myBairro_Tomador = Funcoes.Texto.Pegar_Esquerda(value, 50); }
        }

        /// <summary>
        /// The city code (limit 10) and the city description (limit 50) are stored separately and
        /// are not linked by any setter.
        /// </summary>
        public string Cod_Cidade_Tomador
        {
            get { return myCod_Cidade_Tomador; }
            set { myCod_Cidade_Tomador = Funcoes.Texto.Pegar_Esquerda(value, 10); }
        }

        public string Cidade_Tomador_Descricao
        {
            get { return myCidade_Tomador_Descricao; }
            set { myCidade_Tomador_Descricao = Funcoes.Texto.Pegar_Esquerda(value, 50); }
        }

        /// <summary>
        /// Limit 8.
        /// </summary>
        public string CEP_Tomador
        {
            get { return myCEP_Tomador; }
            set { myCEP_Tomador = Funcoes.Texto.Pegar_Esquerda(value, 8); }
        }

        public string Email_Tomador
        {
            get { return myEmail_Tomador; }
            set { myEmail_Tomador = Funcoes.Texto.Pegar_Esquerda(value, 60); }
        }

        public string Codigo_Atividade
        {
            get { return myCodigo_Atividade; }
            set { myCodigo_Atividade = Funcoes.Texto.Pegar_Esquerda(value, 9); }
        }

        /// <summary>
        /// Stored as a double with no limit or scale, and not tied to any value field.
        /// </summary>
        public double Aliquota_Atividade
        {
            get { return myAliquota_Atividade; }
            set { myAliquota_Atividade = value; }
        }

        /// <summary>
        /// The backing field has no initializer, so it starts at the enum's zero value.
        /// </summary>
        public eTipDeRecolhimento Tipo_Recolhimento
        {
            get { return myTipo_Recolhimento; }
            set { myTipo_Recolhimento = value; }
        }

        public string Municipio_Prestacao
        {
            get { return myMunicipio_Prestacao; }
            set { myMunicipio_Prestacao = Funcoes.Texto.Pegar_Esquerda(value, 10); }
        }

        public string Municipio_Prestacao_Descricao
        {
            get { return myMunicipio_Prestacao_Descricao; }
            set { myMunicipio_Prestacao_Descricao = Funcoes.Texto.Pegar_Esquerda(value, 30); }
        }

        /// <summary>
        /// Reports Sem_Deducao until set, through the field initializer.
        /// </summary>
        public eOperacao Operacao
        {
            get { return myOperacao; }
            set { myOperacao = value; }
        }

        /// <summary>
        /// Reports Tributavel_S_N until set, through the field initializer.
        /// </summary>
        public eTributacao Tributacao
        {
            get { return myTributacao; }
            set { myTributacao = value; }
        }

        /// <summary>
        /// The tax values and the rates that follow are independent doubles; no setter derives a
        /// value from a rate or a rate from a value.
        /// </summary>
        public double Valor_PIS
        {
            get { return myValor_PIS; }
            set { myValor_PIS = value; }
        }

        public double Valor_COFINS
        {
            get { return myValor_COFINS; }
            set { myValor_COFINS = value; }
        }

        public double Valor_INSS
        {
            get { return myValor_INSS; }
            set { myValor_INSS = value; }
        }

        public double Valor_IR
        {
            get { return myValor_IR; }
            set { myValor_IR = value; }
        }

        

        public double Valor_CSLL
        {
            get { return myValor_CSLL; }
            set { myValor_CSLL = value; }
        }

        public double Aliquota_PIS
        {
            get { return myAliquota_PIS; }
            set { myAliquota_PIS = value; }
        }

        public double Aliquota_COFINS
        {
            get { return myAliquota_COFINS; }
            set { myAliquota_COFINS = value; }
        }

        public double Aliquota_INSS
        {
            get { return myAliquota_INSS; }
            set { myAliquota_INSS = value; }
        }

        public double Aliquota_IR
        {
            get { return myAliquota_IR; }
            set { myAliquota_IR = value; }
        }

        public double Aliquota_CSLL
        {
            get { return myAliquota_CSLL; }
            set { myAliquota_CSLL = value; }
        }

        /// <summary>
        /// Limit 1500, the largest of any field in this class.
        /// </summary>
        public string Descricao_RPS
        {
            get { return myDescricao_RPS; }
            set { myDescricao_RPS = Funcoes.Texto.Pegar_Esquerda(value, 1500); }
        }

        /// <summary>
        /// The phone is split into area code (limit 3) and number (limit 8), with the same split
        /// for the taker.
        /// </summary>
        public string DDD_Prestador
        {
            get { return myDDD_Prestador; }
            set { myDDD_Prestador = Funcoes.Texto.Pegar_Esquerda(value, 3); }
        }

        public string Telefone_Prestador
        {
            get { return myTelefone_Prestador; }
            set { myTelefone_Prestador = Funcoes.Texto.Pegar_Esquerda(value, 8); }
        }

        public string DDD_Tomador
        {
            get { return myDDD_Tomador; }
            set { myDDD_Tomador = Funcoes.Texto.Pegar_Esquerda(value, 3); }
        }

        public string Telefone_Tomador
        {
            get { return myTelefone_Tomador; }
            set { myTelefone_Tomador = Funcoes.Texto.Pegar_Esquerda(value, 8); }
        }

        /// <summary>
        /// Limit 80.
        /// </summary>
        public string Motivo_Cancelamento
        {
            get { return myMotivo_Cancelamento; }
            set { myMotivo_Cancelamento = Funcoes.Texto.Pegar_Esquerda(value, 80); }
        }

        /// <summary>
        /// Path, Codigo_Verificacao and Filial are the only string properties stored without
        /// passing through Pegar_Esquerda.
        /// </summary>
        public string Path
        {
            get { return myPath; }
            set { myPath = value; }
        }

        public int Numero_NFSe
        {
            get { return myNumero_NFSe; }
            set { myNumero_NFSe = value; }
        }

        public string Codigo_Verificacao
        {
            get { return myCodigo_Verificacao; }
            set { myCodigo_Verificacao = value; }
        }

        public int Numero_Lote
        {
            get { return myNumero_Lote; }
            set { myNumero_Lote = value; }
        }

        public string Filial { get => myFilial; set => myFilial = value; }
        /// <summary>
        /// The backing field has no initializer, so it starts at the enum's zero value.
        /// </summary>
        public eTipDeRecolhimento_INSS Tipo_Recolhimento_INSS { get => myTipDeRecolhimento_INSS; set => myTipDeRecolhimento_INSS = value; }


        private string myFilial = string.Empty;
        private string myAssinatura = string.Empty;
        private string myInscricao_Municipal_Prestador = string.Empty;
        private string myRazao_Social_Prestador = string.Empty;
        private String myTipo_RPS = string.Empty;
        private string mySerie_RPS = string.Empty;
        private int myNumero_RPS = 0;
        private int myNumero_NFSe = 0;
        private string myCodigo_Verificacao = string.Empty;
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
        private double myAliquota_Atividade = 0;
        private eTipDeRecolhimento myTipo_Recolhimento;
        private string myMunicipio_Prestacao = string.Empty;
        private string myMunicipio_Prestacao_Descricao = string.Empty;
        /// <summary>
        /// These initializers are what Operacao and Tributacao report until they are assigned.
        /// </summary>
        private eOperacao myOperacao = eOperacao.Sem_Deducao;
        private eTributacao myTributacao = eTributacao.Tributavel_S_N;
        private double myValor_PIS = 0;
        private double myValor_COFINS = 0;
        
        private double myValor_INSS = 0;
        private double myValor_IR = 0;
        private double myValor_CSLL = 0;
        private double myAliquota_PIS = 0;
        private double myAliquota_COFINS = 0;
        private double myAliquota_INSS = 0;
        private double myAliquota_IR = 0;
        private double myAliquota_CSLL = 0;
        private string myDescricao_RPS = string.Empty;
        private string myDDD_Prestador = string.Empty;
        private string myTelefone_Prestador = string.Empty;
        private string myDDD_Tomador = string.Empty;
        private string myTelefone_Tomador = string.Empty;
        private string myMotivo_Cancelamento = string.Empty;
        private string myPath = string.Empty;
        private int myNumero_Lote = 0;
      
        /// <summary>
        /// Both lists start empty and belong to this object until a setter swaps them.
        /// </summary>
        private List<clsServico> myServico = new List<clsServico>();
        private List<clsDeducao> myDeducao = new List<clsDeducao>();

        private eTipDeRecolhimento_INSS myTipDeRecolhimento_INSS;
    }

    /// <summary>
    /// One deduction entry. Deducao_Por defaults to Valor, and every setter stores its value
    /// unchanged with no limit. Percentual_Deduzir and Valor_Deduzir are stored independently, and
    /// neither is computed from Valor_Total_Referencia.
    /// </summary>
    public class clsDeducao
    {
        private eDeducao_Por myDeducao_Por = eDeducao_Por.Valor;
        private string myTipo_Deducao = string.Empty;
        private string myCPF_CNPJ_Referencia = string.Empty;
        private string myNumero_NF_Referencia = string.Empty;
        private double myValor_Total_Referencia = 0;
        private double myPercentual_Deduzir = 0;
        private double myValor_Deduzir = 0;

        public eDeducao_Por Deducao_Por
        {
            get { return myDeducao_Por; }
            set { myDeducao_Por = value; }
        }

        public string Tipo_Deducao
        {
            get { return myTipo_Deducao; }
            set { myTipo_Deducao = value; }
        }

        public string CPF_CNPJ_Referencia
        {
            get { return myCPF_CNPJ_Referencia; }
            set { myCPF_CNPJ_Referencia = value; }
        }

        public string Numero_NF_Referencia
        {
            get { return myNumero_NF_Referencia; }
            set { myNumero_NF_Referencia = value; }
        }

        public double Valor_Total_Referencia
        {
            get { return myValor_Total_Referencia; }
            set { myValor_Total_Referencia = value; }
        }

        public double Percentual_Deduzir
        {
            get { return myPercentual_Deduzir; }
            set { myPercentual_Deduzir = value; }
        }

        public double Valor_Deduzir
        {
            get { return myValor_Deduzir; }
            set { myValor_Deduzir = value; }
        }
    }

    /// <summary>
    /// One service line. Only Discriminacao_Servico has a limit (80). Valor_Total is stored as
    /// given and is not derived from Quantidade and Valor_Unitario, so the caller must keep the
    /// three consistent.
    /// </summary>
    public class clsServico
    {
        private string myDiscriminacao_Servico = string.Empty;
        private double myQuantidade = 0;
        private double myValor_Unitario = 0;
        private double myValor_Total = 0;

        public string Discriminacao_Servico
        {
            get { return myDiscriminacao_Servico; }
            set { myDiscriminacao_Servico = Funcoes.Texto.Pegar_Esquerda(value, 80); }
        }

        public double Quantidade
        {
            get { return myQuantidade; }
            set { myQuantidade = value; }
        }

        public double Valor_Unitario
        {
            get { return myValor_Unitario; }
            set { myValor_Unitario = value; }
        }

        public double Valor_Total
        {
            get { return myValor_Total; }
            set { myValor_Total = value; }
        }
    }
}
