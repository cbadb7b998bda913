using System;
using System.Collections.Generic;

using CALTARIX.Funcoes;

namespace CALTARIX.SPED.Std.CONTRIBUICOES
{
    #region Registro_0000
    /// <summary>
    /// 3.1.1– Registro 0000: Abertura do Arquivo Digital e Identificação da Pessoa Jurídica
    /// <para>Ocorrências por período: 1 – Esta deve ser a primeira linha do arquivo.</para>
    /// </summary>
    public class Registro_0000
    {
        #region Enums
        /// <summary>
        /// Indicador do Tipo de Escrituração
        /// </summary>
        public enum eTIPO_ESCRIT
        {
            /// <summary>
            /// Escrituração Original
            /// </summary>
            Original = 0,

            /// <summary>
            /// Escrituração Retificadora
            /// </summary>
            Retificadora = 1
        }

        /// <summary>
        /// Indicador da situação especial na qual se encontra a pessoa jurídica, por ocasião da apresentação da escrituração;
        /// </summary>
        public enum eIND_SIT_ESP
        {
            /// <summary>
            /// Nenhuma opção marcada
            /// </summary>
            _Nao_Preenchido = -1,

            /// <summary>
            /// Abertura
            /// </summary>
            Abertura = 0,

            /// <summary>
            /// Cisão
            /// </summary>
            Cisao = 1,

            /// <summary>
            /// Fusão
            /// </summary>
            Fusao = 2,

            /// <summary>
            /// Incorporação
            /// </summary>
            Incorporacao = 3,

            /// <summary>
            /// Encerramento
            /// </summary>
            Encerramento = 4
        }

        /// <summary>
        /// Indicador de Natureza da Pessoa Jurídica
        /// </summary>
        public enum eIND_NAT_PJ
        {
            /// <summary>
            /// Sociedade Empresária em Geral (exceto as enquadradas nos códigos “01” e 02)
            /// </summary>
            Sociedade_Empresaria_Em_Geral = 0,

            /// <summary>
            /// Sociedade Cooperativa
            /// </summary>
            Sociedade_Cooperativa = 1,

            /// <summary>
            /// Entidade sujeita ao PIS exclusivamente baseado na Folha de Salários  (Lei n° 9.718, de 1998, art. 13)
            /// </summary>
            Entidade_Sujeita_PIS_Exclusivamente_Baseado_Folha_Salarios = 2
        }

        /// <summary>
        /// Indicador do Tipo de Atividade;
        /// </summary>
        public enum eIND_ATIV
        {
            /// <summary>
            /// Industrial ou Equiparado a Industrial
            /// </summary>
            Industrial_ou_Equiparado_Industrial = 0,

            /// <summary>
            /// Prestador de serviços
            /// </summary>
            Prestador_Servicos = 1,

            /// <summary>
            /// Atividade de comércio de mercadorias
            /// </summary>
            Atividade_Comercio = 2,

            /// <summary>
            /// Atividade financeira
            /// </summary>
            Atividade_Financeira = 3,

            /// <summary>
            /// Atividade imobiliária
            /// </summary>
            Atividade_Imobiliaria = 4,

            /// <summary>
            /// Outros tipos de atividade
            /// </summary>
            Outros = 9
        }
        #endregion Enums

        #region Atributos
        /// <summary>
        /// Most fields start null; ToString concatenates them, and a null string becomes an empty
        /// field.
        /// </summary>
        private string mvarREG;
        private string mvarCOD_VER;
        private eTIPO_ESCRIT mvarTIPO_ESCRIT;
        private eIND_SIT_ESP mvarIND_SIT_ESP;
        private string mvarNUM_REC_ANTERIOR;
        private string mvarDT_INI;
        private string mvarDT_FIN;
        private string mvarNOME;
        private string mvarCNPJ;
        private string mvarUF;
        private string mvarCOD_MUN;
        private string mvarSUFRAMA;
        private eIND_NAT_PJ mvarIND_NAT_PJ;
        private eIND_ATIV mvarIND_ATIV;
        private Registro_0001 mvarRegistro_0001;
        private Registro_A001 mvarRegistro_A001;
        private Registro_A990 mvarRegistro_A990;
        private Registro_C001 mvarRegistro_C001;
        private Registro_C990 mvarRegistro_C990;
        private Registro_D001 mvarRegistro_D001;
        private Registro_D990 mvarRegistro_D990;
        private Registro_F001 mvarRegistro_F001;
        private Registro_F990 mvarRegistro_F990;
        private Registro_M001 mvarRegistro_M001;
        private Registro_M990 mvarRegistro_M990;
        private Registro_1001 mvarRegistro_1001;
        private Registro_1990 mvarRegistro_1990;
        private Registro_9001 mvarRegistro_9001;
        private Registro_9990 mvarRegistro_9990;
        #endregion Atributos

        #region Inicialização
        /// <summary>
        /// Construtor padrão
        /// </summary>
        public Registro_0000()
        {
            mvarREG = "0000";
            // Default layout version code written in field 2; set here because there is no public
            // setter for it.
            mvarCOD_VER = "006"; //Padrão para 2015
            // Starts as "not filled" so ToString can write an empty special-situation field unless
            // a value is chosen.
            mvarIND_SIT_ESP = eIND_SIT_ESP._Nao_Preenchido;
            // Every block opening and closing register is created up front, so the getters never
            // return null.
            mvarRegistro_0001 = new Registro_0001();
            mvarRegistro_A001 = new Registro_A001();
            mvarRegistro_A990 = new Registro_A990();
            mvarRegistro_C001 = new Registro_C001();
            mvarRegistro_C990 = new Registro_C990();
            mvarRegistro_D001 = new Registro_D001();
            mvarRegistro_D990 = new Registro_D990();
            mvarRegistro_F001 = new Registro_F001();
            mvarRegistro_F990 = new Registro_F990();
            mvarRegistro_M001 = new Registro_M001();
            mvarRegistro_M990 = new Registro_M990();
            mvarRegistro_1001 = new Registro_1001();
            mvarRegistro_1990 = new Registro_1990();
            mvarRegistro_9001 = new Registro_9001();
            mvarRegistro_9990 = new Registro_9990();
        }
        #endregion Inicialização

        #region Propriedades
        /// <summary>
        /// 5 – Campo 5: TIPO_ESCRIT (Tipo da Escrituração) – Campo obrigatório:
        /// <para>0 – Escrituração Original</para>
        /// <para>1 – Escrituração Retificadora;</para>
        /// </summary>
        public eTIPO_ESCRIT TIPO_ESCRIT
        {
            set { mvarTIPO_ESCRIT = value; }
        }

        /// <summary>
        /// 6 – Campo 6: IND_SIT_ESP (Situação especial):
        /// <para>0 - "Abertura"</para>
        /// <para>1 - "Cisão"</para>
        /// <para>2 - "Fusão"</para>
        /// <para>3 - "Incorporação"</para>
        /// <para>4 - "Encerramento"</para>
        /// </summary>
        public eIND_SIT_ESP IND_SIT_ESP
        {
            set { mvarIND_SIT_ESP = value; }
        }

        /// <summary>
        /// 7 – Campo 7: NUM_REC_ANTERIOR (N - Número do Recibo da Escrituração anterior a ser Retificada) 
        /// <para>- Quando a escrituração comum ou cisão for do tipo retificadora e o número do recibo for desconhecido, informar zeros no campo.</para>
        /// <para>-Preenchimento: Obrigatório quando TIPO_ESCRIT = 1.</para>
        /// <para>Validação: Deve ser um número de recibo válido de uma Escrituração original ou de uma Escrituração retificadora transmitida anteriormente.</para>
        /// <para>O recibo será considerado válido a partir do momento da entrega da Escrituração com situação normal em relação aos prazos prescritos na legislação </para>
        /// <para>(não confundir com EFD extemporânea) e com leiaute vigente na data de entrega.</para>
        /// <para>Também deve ser integrante da mesma faixa de datas preenchidas no registro 0000.</para>
        /// <para>Peculiaridades de preenchimento: Número do Recibo gerado pelo PVA.</para>
        /// </summary>
        public string NUM_REC_ANTERIOR
        {
            // This getter returns null until the setter has run.
            get { return mvarNUM_REC_ANTERIOR; }
            set
            {
                // Empty input clears the receipt; any other value must pass both checks below.
                if (value != String.Empty)
                {
                    // The length check runs on the trimmed value, so surrounding spaces do not
                    // count toward the 41 characters.
                    if (value.Trim().Length != 41) throw new Exception("Número do Recibo da Escrituração anterior deve possuir 41 caracteres");
                    // Depends on TIPO_ESCRIT already being Retificadora, so TIPO_ESCRIT must be
                    // set before this property.
                    if (mvarTIPO_ESCRIT != eTIPO_ESCRIT.Retificadora) throw new Exception("Número do Recibo da Escrituração anterior a ser retificada é utilizado quando TIPO_ESCRIT for igual a 1");
                    mvarNUM_REC_ANTERIOR = value.Trim();
                }
                else
                    mvarNUM_REC_ANTERIOR = String.Empty;
            }
        }

        /// <summary>
        /// 8 – Campo 8: DT_INI (Data Inicial)
        /// <para>Informação: Indica a data inicial das informações contidas no arquivo</para>
        /// <para>Preenchimento: Obrigatório</para>
        /// <para>Validação: Deve ser uma data válida no formato DDMMAAAA; A data inicial deve coincidir com o primeiro dia do ano corrente (ddmm). O ano (aaaa) deve ser o mesmo de DT_FIN</para>
        /// </summary>
        public DateTime DT_INI
        {
            // Stored as DDMMAAAA text; no check here that the year matches DT_FIN or that DT_FIN
            // is not earlier.
            set { mvarDT_INI = value.ToString("ddMMyyyy"); }
        }

        /// <summary>
        /// 9– Campo 9: DT_FIN (Data Final):
        /// <para>Informação: Indica a data final das informações contidas no arquivo</para>
        /// <para>Preenchimento: Obrigatório</para>
        /// <para>Validação: Deve ser uma data válida no formato DDMMAAAA E maior ou igual a DT_INI</para>
        /// <para>A data final deve coincidir com o último dia do ano corrente (ddmm);</para>
        /// <para>O ano (aaaa) deve ser o mesmo de DT_INI.</para>
        /// </summary>
        public DateTime DT_FIN
        {
            set { mvarDT_FIN = value.ToString("ddMMyyyy"); }
        }

        /// <summary>
        /// 10 – Campo 10: NOME (Nome empresarial)
        /// <para>Informação: Nome empresarial da pessoa jurídica. </para>
        /// <para>Preenchimento: Obrigatório</para>
        /// <para>Tamanho: 100</para>
        /// <para>Formatação: Alfanumérico</para>
        /// </summary>
        public string NOME
        {
            get { return mvarNOME; }
            set
            {
                // The limit applies after trimming, and the trimmed value is what gets stored.
                if (value.Trim().Length > 100) throw new Exception("Tamanho máximo de 100 caracteres");
                mvarNOME = value.Trim();
            }
        }

        /// <summary>
        /// 11 – Campo 11: CNPJ (CNPJ)
        /// <para>Informação: Número de inscrição da pessoa jurídica no CNPJ.</para>
        /// <para>Preenchimento: Obrigatório</para>
        /// <para>Tamanho: 14</para>
        /// <para>Formatação:Numérico</para>
        /// <para>Validação: Campo deve ser identificado perante o Cadastro Nacional da Pessoa Jurídica – CNPJ</para>
        /// </summary>
        public string CNPJ
        {
            get { return mvarCNPJ; }
            set
            {
                // Validation runs on the raw input, which may include punctuation; only digits are
                // stored.
                if (!Documentos.Eh_CNPJ_Valido(value)) throw new Exception("CNPJ Inválido");
                mvarCNPJ = Texto.Pegar_Numeros(value);
            }
        }

        /// <summary>
        /// 12 – Campo 12: UF (Sigla de Unidade da Federação da pessoa jurídica).
        /// <para>Informação: Sigla da Unidade da Federação da pessoa jurídica.</para>
        /// <para>Preenchimento: Obrigatório</para>
        /// <para>Tamanho: 2</para>
        /// <para>Formatação: Alfa</para>
        /// <para>Validação: Um dos estados constantes na tabela de UFs.</para>
        /// </summary>
        public string UF
        {
            get { return mvarUF; }
            set
            {
                // Normalised to trimmed upper case before validation, so "sp " is accepted and
                // stored as "SP".
                value = value.Trim().ToUpper();
                if (!Util.Is_UF_Valida(value)) throw new Exception("UF Inválida");
                mvarUF = value;
            }
        }

        /// <summary>
        /// 13 – Campo 13: COD_MUN (Código do município do domicílio fiscal da entidade).
        /// <para>Informação: Código do município do domicílio fiscal da pessoa jurídica, conforme tabela IBGE.</para>
        /// <para>Preenchimento: Obrigatório</para>
        /// <para>Tamanho: 7</para>
        /// <para>Formatação: Numérico</para>
        /// </summary>
        public string COD_MUN
        {
            get { return mvarCOD_MUN; }
            set
            {
                // Non-digits are stripped first, so formatted codes are accepted if exactly seven
                // digits remain.
                value = Texto.Pegar_Numeros(value.Trim());
                if (value.Length != 7) throw new Exception("Código de município inválido");
                mvarCOD_MUN = value;
            }
        }

        /// <summary>
        /// 14 – Campo 14: SUFRAMA – (Inscrição da pessoa jurídica na SUFRAMA).
        /// <para>Informação: Número de inscrição da pessoa jurídica na SUFRAMA, quando possuidora de projeto aprovado</para>
        /// <para>Preenchimento: Facultativo</para>
        /// <para>Tamanho: 9</para>
        /// <para>Formatação: Numérico</para>
        /// </summary>
        public string SUFRAMA
        {
            get { return mvarSUFRAMA; }
            set 
            {
                // Empty is allowed because the field is optional; otherwise exactly nine
                // characters are required, with no digit check.
                value = value.Trim();
                if((value.Length != 0) && (value.Length != 9)) throw new Exception("Inscrição SUFRAMA inválida");
                mvarSUFRAMA = value; 
            }
        }

        /// <summary>
        /// 15 - Campo 15: IND_NAT_PJ – (Indicador de Natureza da pessoa jurídica).
        /// <para>Informação: Indica a natureza da pessoa jurídica:</para>
        /// <para>00 - Sociedade Empresária em Geral (exceto as enquadradas nos códigos “01” e “02”)</para>
        /// <para>01 - Sociedade Cooperativa</para>
        /// <para>02 - Entidade sujeita ao PIS exclusivamente baseado na Folha de Salários (Lei nº 9.718/1998,    art. 13)</para>
        /// <para>Tamanho: 2</para>
        /// <para>Formatação: Numérico</para>
        /// </summary>
        public eIND_NAT_PJ IND_NAT_PJ
        {
            set { mvarIND_NAT_PJ = value; }
        }
        
        /// <summary>
        /// 16 – Campo 16: IND_ATIV (Indicador do Tipo de Atividade):
        /// <para>0 -"Industrial ou Equiparado a Industrial"</para>
        /// <para>1 - "Prestador de serviços"</para>
        /// <para>2 - "Atividade de comércio de mercadorias"</para>
        /// <para>3 - “Atividade Financeira”</para>
        /// <para>4 - “Atividade Imobiliária”</para>
        /// <para>9 - "Outros tipos de atividade"</para>
        /// </summary>
        public eIND_ATIV IND_ATIV
        {
            set { mvarIND_ATIV = value; }
        }
        
        /// <summary>
        /// 3.1.3– Registro 0001: Abertura do Bloco 0
        /// <para>Ocorrências por período: 1</para>
        /// </summary>
        public Registro_0001 Registro_0001
        {
            get { return mvarRegistro_0001; }
        }

        /// <summary>
        /// 3.1.4–Registro C001: Abertura do Bloco C
        /// <para>Ocorrências por período: 1</para>
        /// </summary>
        public Registro_C001 Registro_C001
        {
            get { return mvarRegistro_C001; }
        }

        /// <summary>
        /// 3.1.5– Registro A001: Abertura do Bloco A
        /// <para>Ocorrências por período: 1</para>
        /// </summary>
        public Registro_A001 Registro_A001
        {
            get { return mvarRegistro_A001; }
        }

        /// <summary>
        /// 3.1.6– Registro D001: Abertura do Bloco D
        /// <para>Ocorrências por período: 1</para>
        /// </summary>
        public Registro_D001 Registro_D001
        {
            get { return mvarRegistro_D001; }
        }

        /// <summary>
        /// 3.1.7– Registro F001: Abertura do Bloco F
        /// <para>Ocorrências por período: 1</para>
        /// </summary>
        public Registro_F001 Registro_F001
        {
            get { return mvarRegistro_F001; }
        }

        /// <summary>
        /// 3.1.8– Registro M001: Abertura do Bloco M
        /// <para>Ocorrências por período: 1</para>
        /// </summary>
        public Registro_M001 Registro_M001
        {
            get { return mvarRegistro_M001; }
        }

        /// <summary>
        /// 3.1.9– Registro 1001: Abertura do Bloco 1
        /// <para>Ocorrências por período: 1</para>
        /// </summary>
        public Registro_1001 Registro_1001
        {
            get { return mvarRegistro_1001; }
        }

        /// <summary>
        /// 3.1.10– Registro 9001: Abertura do Bloco 9
        /// <para>Ocorrências por período: 1</para>
        /// </summary>
        public Registro_9001 Registro_9001
        {
            get { return mvarRegistro_9001; }
        }
        #endregion Propriedades

        #region Métodos
        /// <summary>
        /// Monta a linha do SPED a acordo com o Layout oficial.
        /// </summary>
        /// <returns>Linha com registro do SPED.</returns>
        public override string ToString()
        {
            string myLinha = "|";
            myLinha = myLinha + mvarREG + "|";
            myLinha = myLinha + mvarCOD_VER + "|";
            myLinha = myLinha + Convert.ToInt16(mvarTIPO_ESCRIT).ToString("0") + "|";

            // The "not filled" value (-1) prints as an empty field rather than "-1".
            if (mvarIND_SIT_ESP != eIND_SIT_ESP._Nao_Preenchido)
                myLinha = myLinha + Convert.ToInt16(mvarIND_SIT_ESP).ToString("0") + "|";
            else
                myLinha = myLinha + "|";

            myLinha = myLinha + mvarNUM_REC_ANTERIOR + "|";
            myLinha = myLinha + mvarDT_INI + "|";
            myLinha = myLinha + mvarDT_FIN + "|";
            myLinha = myLinha + mvarNOME + "|";
            // CNPJ is stripped of non-digits again at output; the setter already stores digits
            // only.
            myLinha = myLinha + Texto.Pegar_Numeros(mvarCNPJ) + "|";
            myLinha = myLinha + mvarUF + "|";
            myLinha = myLinha + mvarCOD_MUN + "|";
            myLinha = myLinha + mvarSUFRAMA + "|";
            // IND_NAT_PJ is the only indicator padded to two digits, e.g. 1 becomes "01".
            myLinha = myLinha + Convert.ToInt16(mvarIND_NAT_PJ).ToString("00") + "|";
            myLinha = myLinha + Convert.ToInt16(mvarIND_ATIV).ToString("0") + "|";
            // Accents are removed from the whole line, which affects free-text fields such as
            // NOME.
            return Texto.Remover_Acentos(myLinha);
        }
        #endregion Métodos
    }
    #endregion

    #region Registro_0001
    /// <summary>
    /// 3.1.3– Registro 0001: Abertura do Bloco 0
    /// </summary>
    public class Registro_0001
    {
        #region Atributos
        private string mvarREG;

        /// <summary>
        /// Single child registers are created eagerly; list registers start empty.
        /// </summary>
        private List<Registro_0100> mvarRegistros_0100;
        private Registro_0110 mvarRegistro_0110;
        private Registro_0111 mvarRegistro_0111;
        private Registro_0120 mvarRegistro_0120;
        private List<Registro_0140> mvarRegistros_0140;
        private List<Registro_0145> mvarRegistros_0145;
        private List<Registro_0150> mvarRegistros_0150;
        private List<Registro_0190> mvarRegistros_0190;
        private List<Registro_0200> mvarRegistros_0200;
        private List<Registro_0400> mvarRegistros_0400;
        private List<Registro_0450> mvarRegistros_0450;
        private List<Registro_0500> mvarRegistros_0500;
        #endregion Atributos

        #region Inicialização
        /// <summary>
        /// Construtor padrão.
        /// </summary>
        public Registro_0001()
        {
            mvarREG = "0001";

            mvarRegistros_0100 = new List<Registro_0100>();
            mvarRegistro_0110 = new Registro_0110();
            mvarRegistro_0111 = new Registro_0111();
            mvarRegistro_0120 = new Registro_0120();
            mvarRegistros_0140 = new List<Registro_0140>();
            mvarRegistros_0145 = new List<Registro_0145>();
            mvarRegistros_0150 = new List<Registro_0150>();
            mvarRegistros_0190 = new List<Registro_0190>();
            mvarRegistros_0200 = new List<Registro_0200>();
            mvarRegistros_0400 = new List<Registro_0400>();
            mvarRegistros_0450 = new List<Registro_0450>();
            mvarRegistros_0500 = new List<Registro_0500>();
        }
        #endregion Inicialização

        #region Propriedades
        /// <summary>
        /// 2– Campo 2: IND_MOV (Indicador de movimento).
        /// <para>0 – Bloco com dados informados.</para>
        /// <para>1 – Bloco sem dados informados.</para>
        /// </summary>
        public Util.eIND_MOV IND_MOV
        {
            // Derived from the 0100 list only: one or more accountant records gives "with data",
            // none gives "without data".
            get
            {
                if (mvarRegistros_0100.Count > 0)
                    return Util.eIND_MOV.Bloco_com_dados_informados;
                else
                    return Util.eIND_MOV.Bloco_sem_dados_informados;
            }
        }

        /// <summary>
        /// 3.1.11– Registro 0100: Dados do Contador e das Empresas Dele Cnpj
        /// <para>Ocorrências por período: ILIMITADO</para>
        /// <para>Obrigatoriedade:  Obrigatório</para>
        /// </summary>        
        public List<Registro_0100> Registros_0100
        {
            get { return mvarRegistros_0100; }
        }

        /// <summary>
        /// 3.1.12– Registro 0110: Regimes de Apuração da Contribuição Social e de Apropriação de Créditos
        /// <para>Ocorrências por período: Obrigatório 1</para>
        /// <para>Obrigatoriedade: Obrigatório</para>
        /// </summary>
        public Registro_0110 Registro_0110
        {
            get { return mvarRegistro_0110; }
        }

        /// <summary>
        /// 3.1.14– Registro 0111: Tabela de Receita Bruta Mensal para Fins de Rateio de Créditos Comuns
        /// </summary>
        public Registro_0111 Registro_0111
        {
            get { return mvarRegistro_0111; }
        }

        /// <summary>
        /// 3.1.15– Registro 0120: Medições da Operação em Regime de Concessão ou Permissão de Serviços
        /// Públicos de Energia Elétrica da PIS/Pasep sob a Sistemática Monofásica
        /// </summary>
        public Registro_0120 Registro_0120
        {
            get { return mvarRegistro_0120; }
        }

        /// <summary>
        /// 3.1.16– Registro 0140: Tabela de Cadastro do Estabelecimento
        /// <para>Ocorrências por período: Ilimitadas</para>        
        /// <para>Obrigatoriedade:  Obrigatório</para>
        /// </summary>
        public List<Registro_0140> Registros_0140
        {
            get { return mvarRegistros_0140; }
        }

        /// <summary>
        /// 3.1.18– Registro 0150: Tabela de Cadastro do Participante
        /// <para>Ocorrências por período: Ilimitadas</para>
        /// </summary>
        public List<Registro_0150> Registros_0150
        {
            get { return mvarRegistros_0150; }
        }

        /// <summary>
        /// 3.1.17– Registro 0145: Regime de apuração da contribuição social
        /// <para>Ocorrências por período: Ilimitadas</para>
        /// </summary>
        public List<Registro_0145> Registros_0145
        {
            get { return mvarRegistros_0145; }
        }

        /// <summary>
        /// 3.1.19– Registro 0190: Identificação das Unidades de Medida
        /// <para>Ocorrências por período: Ilimitadas</para>        
        /// <para>Obrigatoriedade:  Obrigatório</para>
        /// </summary>
        public List<Registro_0190> Registros_0190
        {
            get { return mvarRegistros_0190; }
        }

        /// <summary>
        /// 3.1.20– Registro 0200: Tabela de Divisão de Produtos por Unidade Empresarial
        /// <para>Ocorrências por período: Ilimitadas</para>        
        /// <para>Obrigatoriedade:  Obrigatório</para>
        /// </summary>
        public List<Registro_0200> Registros_0200
        {
            get { return mvarRegistros_0200; }
        }

        /// <summary>
        /// 3.1.21– Tabela de Natureza da Base de Cálculo dos Créditos
        /// <para>Ocorrências por período: Ilimitadas</para>        
        /// </summary>
        public List<Registro_0400> Registros_0400
        {
            get { return mvarRegistros_0400; }
        }

        public List<Registro_0450> Registros_0450
        {
            get { return mvarRegistros_0450; }
        }

        public List<Registro_0500> Registros_0500
        {
            get { return mvarRegistros_0500; }
        }

        /// <summary>
        /// Verifica se um registro 0150 existe na coleção.
        /// </summary>
        /// <param name="sCOD_PART">Código do participante no registro 0150.</param>
        /// <returns>True se o registro existir ou false caso não exista.</returns>
        public bool Existe_Registro_0150(string sCOD_PART)
        {
            // Match is exact and case-sensitive; only the argument is trimmed, so stored codes
            // with spaces never match. A null argument throws.
            foreach (Registro_0150 myRegistro in mvarRegistros_0150)
            {
                if (myRegistro.COD_PART == sCOD_PART.Trim())
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Verifica se um registro 0190 existe na coleção.
        /// </summary>
        /// <param name="sUNID">Código da unidade no registro 0190.</param>
        /// <returns>True se o registro existir ou false caso não exista.</returns>
        public bool Existe_Registro_0190(string sUNID)
        {
            // Same exact comparison: the argument is trimmed, the stored UNID is compared as it
            // is.
            foreach (Registro_0190 myRegistro in mvarRegistros_0190)
            {
                if (myRegistro.UNID == sUNID.Trim())
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Verifica se um registro 0200 existe na coleção.
        /// </summary>
        /// <param name="sCOD_ITEM">Código do item no registro 0200.</param>
        /// <returns>True se o registro existir ou false caso não exista.</returns>
        public bool Existe_Registro_0200(string sCOD_ITEM)
        {
            // Linear scan; each call is proportional to the list size.
            foreach (Registro_0200 myRegistro in mvarRegistros_0200)
            {
                if (myRegistro.COD_ITEM == sCOD_ITEM.Trim())
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Verifica se um registro 0400 existe na coleção.
        /// </summary>
        /// <param name="sCOD_NAT">Código da natureza no registro 0400.</param>
        /// <returns>True se o registro existir ou false caso não exista.</returns>
        public bool Existe_Registro_0400(string sCOD_NAT)
        {
            foreach (Registro_0400 myRegistro in mvarRegistros_0400)
            {
                if (myRegistro.COD_NAT == sCOD_NAT.Trim())
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Verifica se um registro 0450 existe na coleção.
        /// </summary>
        /// <param name="sCOD_INF">Código da informação no registro 0450.</param>
        /// <returns>True se o registro existir ou false caso não exista.</returns>
        public bool Existe_Registro_0450(string sCOD_INF)
        {
            foreach (Registro_0450 myRegistro in mvarRegistros_0450)
            {
                if (myRegistro.COD_INF == sCOD_INF.Trim())
                    return true;
            }

            return false;
        }
        #endregion Propriedades

        #region Métodos
        /// <summary>
        /// Monta a linha do SPED a acordo com o Layout oficial.
        /// </summary>
        /// <returns>Linha com registro do SPED.</returns>
        public override string ToString()
        {
            string myLinha = "|";
            myLinha = myLinha + mvarREG + "|";
            // IND_MOV is computed at output time, so adding 0100 records later changes the printed
            // value.
            myLinha = myLinha + Convert.ToInt16(this.IND_MOV).ToString("0") + "|";

            return myLinha;
        }
        #endregion Métodos
    }
    #endregion

    #region Registro_0100
    /// <summary>
    /// 3.1.11– Registro 0100: Dados do Contador e das Empresas Dele Cnpj
    /// </summary>
    public class Registro_0100
    {
        #region Atributos
        /// <summary>
        /// All fields start null and print as empty fields if never set.
        /// </summary>
        private string mvarREG;
        private string mvarNOME;
        private string mvarCPF;
        private string mvarCRC;
        private string mvarCNPJ;
        private string mvarCEP;
        private string mvarEND;
        private string mvarNUM;
        private string mvarCOMPL;
        private string mvarBAIRRO;
        private string mvarFONE;
        private string mvarFAX;
        private string mvarEMAIL;
        private string mvarCOD_MUN;
        #endregion Atributos

        #region Inicialização
        /// <summary>
        /// Construtor padrão.
        /// </summary>
        public Registro_0100()
        {
            mvarREG = "0100";
        }
        #endregion Inicialização

        #region Propriedades
        /// <summary>
        /// 3 – Campo 3: NOME (Nome)
        /// <para>Informação:Nome do contabilista.</para>
        /// <para>Preenchimento: Obrigatório</para>
        /// <para>Tamanho: 100</para>
        /// <para>Formatação: Alfanumérico</para>
        /// </summary>
        public string NOME
        {
            get { return mvarNOME; }
            set
            {
                // Trimmed before the length check, so the 100-character limit applies to the
                // stored text.
                value = value.Trim();
                if (value.Length > 100) throw new Exception("Tamanho máximo de 100 caracteres");
                mvarNOME = value;
            }
        }

        /// <summary>
        /// 4– Campo 4: CPF (Número de Inscrição do Contabilista no CPF)
        /// <para>Informação: Número de Inscrição do Contabilista no CPF.</para>
        /// <para>Preenchimento: Obrigatório</para>
        /// <para>Tamanho: 11</para>
        /// <para>Formatação: Numérico</para>
        /// <para>Validação: Campo deve ser identificado perante o Cadastro de Pessoa Física - CPF</para>
        /// </summary>
        public string CPF
        {
            get { return mvarCPF; }
            set
            {
                // The raw value is validated; only its digits are kept.
                if (!Documentos.Eh_CPF_Valido(value)) throw new Exception("CPF Inválido");
                mvarCPF = Texto.Pegar_Numeros(value);
            }
        }

        /// <summary>
        /// 5– Campo 5: CRC (CRC do Contabilista)
        /// <para>Informação: Número de inscrição do contabilista no Conselho Regional de Contabilidade</para>
        /// <para>Preenchimento: Obrigatório</para>
        /// <para>Tamanho: 15</para>
        /// <para>Formatação: Alfanumérico</para>
        /// </summary>
        public string CRC
        {
            get { return mvarCRC; }
            set
            {
                value = value.Trim();
                if (value.Length > 15) throw new Exception("Tamanho máximo de 15 caracteres");
                mvarCRC = value;
            }
        }

        /// <summary>
        /// 6 – Campo 6: CNPJ (CNPJ do Escritório Contábil ou empresa Contábil)
        /// <para>Informação: Número da inscrição do Escritório de Contabilidade no CNPJ.</para>
        /// <para>Preenchimento: Obrigatório</para>
        /// <para>Tamanho: 14</para>
        /// <para>Formatação: Numérico</para>
        /// <para>Validação: Campo deve ser identificado perante o Cadastro Nacional da Pessoa Jurídica – CNPJ</para>
        /// </summary>        
        public string CNPJ
        {
            get { return mvarCNPJ; }
            set
            {
                if (!Documentos.Eh_CNPJ_Valido(value)) throw new Exception("CNPJ Inválido");
                mvarCNPJ = Texto.Pegar_Numeros(value);
            }
        }

        /// <summary>
        /// 7– Campo 7: CEP (CEP)
        /// <para>Informação: Código de Endereçamento Postal do Escritório de Contabilidade.</para>
        /// <para>Preenchimento: Obrigatório</para>
        /// <para>Tamanho: 8</para>
        /// <para>Formatação: Numérico</para>
        /// </summary>                
        public string CEP
        {
            get { return mvarCEP; }
            set
            {
                // Digits are extracted first, so "12345-678" is accepted as eight digits.
                value = Texto.Pegar_Numeros(value);
                if (value.Length != 8) throw new Exception("Tamanho deve ser 8 caracteres");
                mvarCEP = value;
            }
        }

        /// <summary>
        /// 8– Campo 8: END (Logradouro endereço – Rua).
        /// <para>Informação: Logradouro do Endereço do Escritório de Contabilidade.</para>
        /// <para>Preenchimento: Obrigatório</para>
        /// <para>Tamanho: 60</para>
        /// <para>Formatação: Alfanumérico</para>
        /// </summary>        
        public string END_
        {
            // Named END_ because END is the field name; the value goes to mvarEND.
            get { return mvarEND; }
            set
            {
                value = value.Trim();
                if (value.Length > 60) throw new Exception("Tamanho máximo 60 caracteres");
                mvarEND = value;
            }
        }

        /// <summary>
        /// 9– Campo 9: NUM – (Número do domicílio fiscal do Escritório de contabilidade)
        /// <para>Preenchimento: Se não existir o número o preenchimento deverá ser S/N.</para>
        /// <para>Tamanho: 10</para>
        /// <para>Formatação: Numérico</para>
        /// </summary>                
        public string NUM
        {
            get { return mvarNUM; }
            set
            {
                // Stored after trimming with no length or format check.
                mvarNUM = value.Trim();
            }
        }

        /// <summary>
        /// 10– Campo 10: COMPL (Dados complementares do endereço).
        /// <para>Tamanho: 60</para>
        /// <para>Formatação: Alfanumérico</para>
        /// </summary>                
        public string COMPL
        {
            get { return mvarCOMPL; }
            set
            {
                value = value.Trim();
                if (value.Length > 60) throw new Exception("Tamanho máximo 60 caracteres");
                mvarCOMPL = value;
            }
        }

        /// <summary>
        /// 11– Campo 11: BAIRRO (Bairro em que está localizado o escritório de Contabilidade).
        /// <para>Tamanho: 60</para>
        /// <para>Formatação: Alfanumérico</para>
        /// </summary>                
        public string BAIRRO
        {
            get { return mvarBAIRRO; }
            set
            {
                value = value.Trim();
                if (value.Length > 60) throw new Exception("Tamanho máximo 60 caracteres");
                mvarBAIRRO = value;
            }
        }

        /// <summary>
        /// 12– Campo 12: FONE (Telefone).
        /// <para>Tamanho: 10</para>
        /// <para> (incluindo o DDD).</para>
        /// <para>Formatação: Numérico</para>
        /// </summary>                
        public string FONE
        {
            get { return mvarFONE; }
            set
            {
                // Exactly ten digits are required after stripping, e.g. "(11) 2345-6789" gives
                // 1123456789; empty input throws, so leave the property unset for no phone.
                value = Texto.Pegar_Numeros(value);
                if (value.Length != 10) throw new Exception("Tamanho deve ser 10 caracteres");
                mvarFONE = value;
            }
        }

        /// <summary>
        /// 13– Campo 13: FAX (Fax).
        /// <para>Tamanho: 10</para>
        /// <para> (Incluindo o DDD).</para>
        /// <para>Formatação: Numérico</para>
        /// </summary>        
        public string FAX
        {
            get { return mvarFAX; }
            set
            {
                // Same ten-digit rule as FONE; an unset fax stays null and prints empty.
                value = Texto.Pegar_Numeros(value);
                if (value.Length != 10) throw new Exception("Tamanho deve ser 10 caracteres");
                mvarFAX = value;
            }
        }

        /// <summary>
        /// 14– Campo 14: EMAIL (E-mail)
        /// </summary>        
        public string EMAIL
        {
            get { return mvarEMAIL; }
            set
            {
                // Stored after trimming with no format or length check.
                mvarEMAIL = value.Trim();
            }
        }

        /// <summary>
        /// 15– Campo 15: COD_MUN (Código do município do domicílio fiscal do Contador)
        /// <para>Preenchimento: Obrigatório</para>
        /// <para>Tamanho: 7</para>
        /// <para>Formatação: Numérico</para>
        /// </summary>
        public string COD_MUN
        {
            get { return mvarCOD_MUN; }
            set
            {
                value = Texto.Pegar_Numeros(value.Trim());
                if (value.Length != 7) throw new Exception("Código de município inválido");
                mvarCOD_MUN = value;
            }
        }
        #endregion Propriedades

        #region Métodos
        /// <summary>
        /// Monta a linha do SPED a acordo com o Layout oficial.
        /// </summary>
        /// <returns>Linha com registro do SPED.</returns>
        public override string ToString()
        {
            // Field order follows the register layout; the address fields must stay in this
            // sequence.
            string myLinha = "|";
            myLinha = myLinha + mvarREG + "|";
            myLinha = myLinha + mvarNOME + "|";
            myLinha = myLinha + mvarCPF + "|";
            myLinha = myLinha + mvarCRC + "|";
            myLinha = myLinha + mvarCNPJ + "|";
            myLinha = myLinha + mvarCEP + "|";
            myLinha = myLinha + mvarEND + "|";
            myLinha = myLinha + mvarNUM + "|";
            myLinha = myLinha + mvarCOMPL + "|";
            myLinha = myLinha + mvarBAIRRO + "|";
            myLinha = myLinha + mvarFONE + "|";
            myLinha = myLinha + mvarFAX + "|";
            myLinha = myLinha + mvarEMAIL + "|";
            myLinha = myLinha + mvarCOD_MUN + "|";
            // Accents are removed from every field of the line.
            return Texto.Remover_Acentos(myLinha);
        }
        #endregion Métodos
    }
    #endregion

    #region Registro_0110
    /// <summary>
    /// 3.1.12– Registro 0110: Regimes de Apuração da Contribuição Social e de Apropriação de Créditos
    /// </summary>
    public class Registro_0110
    {
        #region Enums
        /// <summary>
        /// 02- Código indicativo de incidência tributária no período.
        /// </summary>
        public enum eCOD_INC_TRIB
        {
            /// <summary>
            /// 1 - Escrituração de operações com incidência exclusivamente no regime não-cumulativo;
            /// </summary>
            Regime_Nao_Cumulativo = 1,

            /// <summary>
            /// 2 - Escrituração de operações com incidência exclusivamente no regime cumulativo;
            /// </summary>
            Regime_Cumulativo = 2,

            /// <summary>
            /// 3 - Escrituração de operações com incidência nos regimes não-cumulativo e cumulativo.
            /// </summary>
            Regime_Nao_Cumulativo_e_Cumulativo = 3
        }

        /// <summary>
        /// 03- Código indicativo do método de apropriação de créditos comuns:
        /// </summary>
        public enum eIND_APRO_CRED
        {
            /// <summary>
            /// 1 - Método de Apropriação Direta
            /// </summary>
            Apropriacao_Direta = 1,

            /// <summary>
            /// 2 - Método de Rateio Proporcional (Receita Bruta)
            /// </summary>
            Rateio_Proporcional = 2
        }

        /// <summary>
        /// 4 - Código indicativo do tipo de contribuição apurada no período:
        /// </summary>
        public enum eCOD_TIPO_CONT
        {
            /// <summary>
            /// Apuração de Contribuição Exclusivamente a Alíquota Básica
            /// </summary>
            Exclusivamente_a_Aliquota = 1,

            /// <summary>
            /// Apuração de Contribuição a Alíquotas Específicas (Diferenciadas e/ou por Unidade de Medida de Produto)
            /// </summary>
            Aliquotas_Especificas = 2
        }

        /// <summary>
        /// Cumulative-regime indicator; values 1, 2 and 9 are the only defined codes.
        /// </summary>
        public enum eIND_REG_CUM
        {
            /// <summary>
            /// 1 - Regime de Caixa – Escrituração consolidada (Registro F500);
            /// </summary>
            Regime_de_Caixa = 1,

            /// <summary>
            /// 2 - Regime de Competência – Escrituração consolidada (Registro F550);
            /// </summary>
            Regime_de_Competencia_Consolidado = 2,

            /// <summary>
            /// 9 - Regime de Competência – Escrituração detalhada, com base nos registros dos Blocos A, C, D e F
            ///   cujos documentos e operações geram créditos da Contribuição (Regime não-cumulativo) ou são
            ///      decorrentes de receitas sujeitas às alíquotas previstas nos arts. 2° e 8° da Lei n° 9.718, de 1998
            ///         (Regime cumulativo)
            /// </summary>
            Regime_de_Competencia_Detalhado = 9
        }
        #endregion Enums

        #region Atributos
        private string mvarREG;
        /// <summary>
        /// Unset enum fields keep 0, which no defined member of these enums uses, yet ToString
        /// still prints "0".
        /// </summary>
        private eCOD_INC_TRIB mvarCOD_INC_TRIB;
        private eIND_APRO_CRED mvarIND_APRO_CRED;
        private eCOD_TIPO_CONT mvarCOD_TIPO_CONT;
        private eIND_REG_CUM mvarIND_REG_CUM;
        #endregion Atributos

        #region Inicialização
        /// <summary>
        /// Construtor padrão.
        /// </summary>
        public Registro_0110()
        {
            mvarREG = "0110";
        }
        #endregion Inicialização

        #region Propriedades
        /// <summary>
        /// 2- Campo 2: COD_INC_TRIB
        /// </summary>
        public eCOD_INC_TRIB COD_INC_TRIB
        {
            set
            {
                mvarCOD_INC_TRIB = value;                
            }
        }

        /// <summary>
        /// 3- Campo 3: IND_APRO_CRED
        /// </summary>
        public eIND_APRO_CRED IND_APRO_CRED
        {
            set
            {
                mvarIND_APRO_CRED = value;                
            }
        }

        /// <summary>
        /// 4- Campo 4: COD_TIPO_CONT
        /// </summary>
        public eCOD_TIPO_CONT COD_TIPO_CONT
        {
            set
            {
                mvarCOD_TIPO_CONT = value;
            }
        }
                
        /// <summary>
        /// 5- IND_REG_CUM
        /// </summary>
        public eIND_REG_CUM IND_REG_CUM
        {
            set
            {
                mvarIND_REG_CUM = value;
            }
        }
        #endregion Propriedades

        #region Métodos
        /// <summary>
        /// Função com exatamente a mesma funcionalidade do "ToString" porém permitindo a indicação
        /// da necessidade do IND_REG_CUM ou não.
        /// </summary>
        /// <param name="bIgnorar_IND_REG_CUM">True se o campo IND_REG_CUM deve ser ignorado
        /// ou false caso deva ser considerado.</param>
        /// <returns>Linha do SPED conforme layout oficial.</returns>
        private string _ToString(bool bIgnorar_IND_REG_CUM)
        {
            string myLinha = "|";
            myLinha = myLinha + mvarREG + "|";
            myLinha = myLinha + Convert.ToInt16(mvarCOD_INC_TRIB).ToString("0") + "|";
            myLinha = myLinha + Convert.ToInt16(mvarIND_APRO_CRED).ToString("0") + "|";
            myLinha = myLinha + Convert.ToInt16(mvarCOD_TIPO_CONT).ToString("0") + "|";

            // With the flag set the field stays present but empty, keeping the pipe count the
            // same.
            if (!bIgnorar_IND_REG_CUM)
                myLinha = myLinha + Convert.ToInt16(mvarIND_REG_CUM).ToString("0") + "|";
            else
                myLinha = myLinha + "|";

            return myLinha;
        }

        /// <summary>
        /// Monta a linha do SPED a acordo com o Layout oficial.
        /// </summary>
        /// <returns>Linha com registro do SPED.</returns>
        public override string ToString()
        {
            // The parameterless form always prints IND_REG_CUM.
            return _ToString(false);
        }

        /// <summary>
        /// Monta a linha do SPED a acordo com o Layout oficial.
        /// </summary>
        /// <param name="bIgnorar_IND_REG_CUM">True se o campo IND_REG_CUM deve ser ignorado
        /// ou false caso deva ser considerado.</param>
        /// <returns>Linha do SPED conforme layout oficial.</returns>
        public string ToString(bool bIgnorar_IND_REG_CUM)
        {
            return _ToString(bIgnorar_IND_REG_CUM);
        }
        #endregion Métodos
    }
    #endregion

}
