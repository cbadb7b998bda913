namespace CALTARIX.Bancario.CNAB.BB.SISPAG.C240
{
    /// <summary>
    /// Holds the enum codes that are written into the file as their integer values.
    /// </summary>
    public class clsTipos_Enum
    {
        public enum eTipo_Arquivo
        {
            Arquivo_Remessa = 1,
            Arquivo_Retorno = 2
        }

        public enum eCodigo_Camara_Centralizadora
        {
            /// <summary>
            /// A leading zero in C# is still a decimal literal, so 018 is 18, not octal. Widths are
            /// set only by the padding applied where the code is written.
            /// </summary>
            NENHUM = 0,
            TED = 018,//Crédito em conta-corrente mesma titularidade
            DOC = 700,//Crédito em conta-corrente ou poupança
        }
        public enum eCodigo_Camara_Centralizadora_Deposito_Judicial
        {
            TED = 018,//Crédito em conta-corrente mesma titularidade - DEPOSITO JUDICIAL
            DOC = 700,//Crédito em conta-corrente ou poupança - DEPOSITO JUDICIAL
            TED_2 = 988,//TED entre instituições diferentes do BB - DEPOSITO JUDICIAL
        }
        public enum eCodigo_Identificacao_Tributo
        {
            GARE_SP_ICMS = 22,//GARE com recolhimento centralizado ICMS
            GARE_SP_DR = 23,//GARE com recolhimento centralizado DR - IPVA
            GARE_SP_ITCMD = 24,//GARE com recolhimento centralizado ITCMD
        }
        /// <summary>
        /// Written as two digits where it is used: 0 pads to "00".
        /// </summary>
        public enum eCodigo_Instrucao_Movimento
        {
            Inclusao = 00,
            Exclusao = 99
        }
        public enum eCodigo_Movimento_Remessa
        {
            Inclusao = 00,
            Exclusao = 99
        }
        /// <summary>
        /// These members have the same names and numbers as eTipo_Identificacao_Contribuinte, but
        /// the enum is used as the tax revenue code.
        /// </summary>
        public enum eCodigo_Receita_Tributo
        {
            CNPJ = 1,//Contribuinte identificado por CNPJ
            CPF = 2,//Contribuinte identificado por CPF
            NIT_PIS_PASEP = 3,//Contribuinte identificado por NIT(PIS/PASEP)
            CEI = 4,//Contribuinte identificado por CEI
            NB = 6,//Contribuinte identificado por NB (Previdência Social)
            Numero_Titulo = 7,//Contribuinte identificado por número de título da dívida ativa
            DEBCAD = 8,//Contribuinte identificado por código/número com 17 posições stenformado
            Referencia = 9,//Contribuinte identificado por número de referência com 17 posições formatado
        }
        public enum eForma_Pagamento
        {
            Boleto_BB = 30,
            Boleto_Outros_Bancos = 31
        }
        public enum eHeader_Lote_J_Tipo_Inscricao_Empresa
        {
            CPF = 1,
            CNPJ = 2
        }
        public enum eHeader_Lote_ON_Forma_Pagamento
        {
            Sem_Codigo_Barras = 11,
            Tributo_DARF_Normal = 16,
            Tributo_GSP = 17,
            Tributo_DARF_Simples = 18,
            Tributo_DARJ = 21,
            Tributo_GARE_SP_ICMS = 22,
            Tributo_GARE_SP_DR = 23,
            Tributo_GARE_SP_ITCMD = 24
        }
        public enum eTipo_Forma_Lancamento
        {
            Conta_Corrente = 1,//C - Crédito em conta-corrente
            DOC_TED = 3,//D - DOC
            Poupanca = 5,// Crédito em poupança
            TED_Outra_Titularidade = 41,//TED outra Titularidade
            TED_Mesma_Titularidade = 43,//TED mesma titularidade
        }
        public enum eTipo_Identificacao_Contribuinte
        {
            CNPJ = 1,//Contribuinte identificado por CNPJ.
            CPF = 2,//Contribuinte identificado por CPF
            NIT_PIS_PASEP = 3,//Contribuinte identificado por NIT (PIS/PASEP)
            CEI = 4,//Contribuinte identificado por CEI
            NB = 6,//Contribuinte identificado por NB (Previdência Social)
            Numero_Titulo = 7,//Contribuinte identificado por Número de título da dívida ativa
            DEBCAD = 8,//Contribuinte identificado por código/número com 17 posições formatado
            Referencia = 9,//Contribuinte identificado por número de referência com 17 posições formatado
        }
        public enum eTipo_Inscricao_Beneficiario
        {
            CPF = 1,
            CNPJ = 2
        }
        public enum eTipo_Inscricao_Empresa
        {
            NAO = 0,
            CPF = 1,
            CNPJ = 2
        }
        public enum eTipo_Inscricao_Favorecido
        {
            CPF = 1,
            CNPJ = 2
        }
        public enum eTipo_Inscricao_Pagador
        {
            CPF = 1,
            CNPJ = 2
        }
        public enum eTipo_Inscricao_Pagador_Avalista
        {
            NAO = 0,
            CPF = 1,
            CNPJ = 2
        }
        /// <summary>
        /// Written into a single column, so every member must be one digit.
        /// </summary>
        public enum eTipo_Movimento
        {
            Inclusao = 0,
            Exclusao = 9
        }
        public enum eTipo_Servico
        {
            Pagamento_Fornecedor = 20,
            Pagamento_Salario = 30,
            Pagamento_Diversos = 98
        }
    }
}
