/*
 * Groups the enumerations whose integer values the C240 record classes write into fixed-width text
 * fields, often through Convert.ToInt32(...).ToString(). Only the numbers reach the output, so
 * changing a value changes the files produced. Several enums repeat the same numbers under other
 * names.
 */
namespace CALTARIX.Bancario.CNAB.Std.ITAU.SISPAG.C240
{
    public class clsTipos_Enum
    {
        public enum eTipo_Servico
        {
            Pagamento_Fornecedor = 20, //Pagamento a fornecedor
            Pagamento_Salario = 30, //Pagamento a salário
            Pagamento_Diversos = 98 //Pagamento diversos
        }

        public enum eHeader_Lote_ON_Forma_Pagamento
        {
            Sem_Codigo_Barras = 11, //Sem código de barras
            Tributo_DARF_Normal = 16, //Tributo – DARF Normal
            Tributo_GSP = 17, //Tributo – GPS (Guia da Previdência Social)
            Tributo_DARF_Simples = 18, //Tributo – DARF Simples
            Tributo_DARJ = 21, //Tributo – DARJ
            Tributo_GARE_SP_ICMS = 22, //Tributo – GARE/SP ICMS
            Tributo_GARE_SP_DR = 23, //Tributo - GARE/SP DR
            Tributo_GARE_SP_ITCMD = 24 //Tributo - GARE/SP ITCMD
        }

        /// <summary>
        /// Written as one digit; segment J-52 defaults the guarantor to NAO (0). In
        /// eCodigo_Receita_Tributo and eTipo_Identificacao_Contribuinte CNPJ is 1, not 2, so values
        /// must not be cast between these enums.
        /// </summary>
        public enum eTipo_Inscricao
        {
            NAO = 0,
            CPF = 1,
            CNPJ = 2
        }

        /// <summary>
        /// Same members and numbers as eTipo_Identificacao_Contribuinte; value 5 is not defined.
        /// </summary>
        public enum eCodigo_Receita_Tributo
        {
            CNPJ = 1,
            CPF = 2,
            NIT_PIS_PASEP = 3,
            CEI = 4,
            NB = 6,
            Numero_Titulo = 7,
            DEBCAD = 8,
            Referencia = 9
        }
        /// <summary>
        /// Shares 18 and 700 with eCodigo_Camara_Centralizadora_Deposito_Judicial.
        /// </summary>
        public enum eCodigo_Camara_Centralizadora
        {
            NENHUM = 0,
            DOC = 700,
            TED = 18
        }
        public enum eTipo_Forma_Lancamento
        {
            Conta_Corrente = 1,
            DOC_TED = 3,
            Poupanca = 5,
            TED_Mesma_Titularidade = 43,
            TED_Outra_Titularidade = 41
        }
        public enum eCodigo_Camara_Centralizadora_Deposito_Judicial
        {
            TED = 18,
            DOC = 700,
            TED_2 = 988
        }
        /// <summary>
        /// Segment J-52 writes this into a three-character numeric field, and every value here has
        /// at most three digits.
        /// </summary>
        public enum eTipo_Movimento
        {
            Inclusao_de_pagamento= 0,
            CPF=1,
            CNPJ_completo=2,
            CNPJ_raiz=3,
            Inclusãao_de_Demonstrativo=4,
            Alteracao_do_Demonstrativo_de_Pagamentos_Holerite =512,
            Alteracao_de_Valor_do_Pagamento=517,
            Alteracao_da_Data_de_Pagamento=519,
            Exclusão_do_Demonstrativo=998,
            Exclusão_de_pagamento_incluído=999
        
        }
        public enum eCodigo_Instrucao_Movimento
        {
            Inclusao=0,
            Exclusao=99
        }

        /// <summary>
        /// The lot header writes this into a two-character field; every value has two digits, with
        /// 20 as the header default.
        /// </summary>
        public enum eTipo_Pagamento //Boleto              
        {
            DIVIDENDOS = 10,
            DEBENTURES = 15,
            FORNECEDORES = 20,
            TRIBUTOS = 22,
            SALARIOS = 30,
            FUNDOS_DE_INVESTIMENTOS = 40,
            SINISTROS_DE_SEGUROS = 50,
            DESPESAS_VIAJANTE_EM_TRANSITO = 60,
            REPRESENTANTES_AUTORIZADOS = 80,
            BENEFICIOS = 90,
            DIVERSOS = 98
        }
        public enum eTipo_Arquivo
        {
            Arquivo_Remessa = 1,
            Arquivo_Retorno = 2
        }

        /// <summary>
        /// Also a two-character field in the lot header, which defaults to 30.
        /// </summary>
        public enum eForma_Pagamento  //Codigo Forma de Pagamento
        {
            Boleto_Itau = 30,                                                 
            Boleto_Outros_Bancos = 31
        }

        public enum eCodigo_Movimento_Remessa
        {
            Inclusao=0,
            Exclusao=99
        }

        public enum eTipo_Identificacao_Contribuinte
        {
            CNPJ=1,
            CPF=2,
            NIT_PIS_PASEP=3,
            CEI=4,
            NB=6,
            Numero_Titulo=7,
            DEBCAD=8,
            Referencia=9
        }

        public enum eCodigo_Identificacao_Tributo
        {
            GARE_SP_ICMS = 22,
            GARE_SP_DR = 23,
            GARE_SP_ITCMD = 24
        }
    }
}
