/*
 * Groups the numeric code sets used by the record classes as enums nested in clsTipos_Enum, so
 * callers write names like clsTipos_Enum.eTipo_Inscricao.CNPJ. The record classes cast values to
 * int and print the number, so the assigned integers are the file content. Renumbering a member
 * changes every line that uses it.
 */
namespace CALTARIX.Bancario.CNAB.ITAU.SISPAG.C240
{
    public class clsTipos_Enum
    {
        #region Enuns
        #region Codigo Finalidade
        /// <summary>
        /// NENHUM = 0 names the zero value. eCodigo_Camara_Centralizadora_Deposito_Judicial has no
        /// zero member, so its default value matches no member.
        /// </summary>
        public enum eCodigo_Camara_Centralizadora
        {
            TED = 18,
            DOC = 700,
            NENHUM = 0
        }
        public enum eCodigo_Camara_Centralizadora_Deposito_Judicial
        {
            TED = 18,
            DOC = 700,
            TED_2 = 988
        }
        /// <summary>
        /// This enum and eCodigo_Movimento_Remessa carry the same two values, 0 and 99.
        /// </summary>
        public enum eCodigo_Instrucao_Movimento
        {
            Inclusao = 0,
            Exclusao = 99
        }
        public enum eCodigo_Movimento_Remessa
        {
            Inclusao = 0,
            Exclusao = 99
        }
        #endregion
        #region Arquivo
        public enum eTipo_Arquivo
        {
            Arquivo_Remessa = 1,
            Arquivo_Retorno = 2
        }
        #endregion
        #region Inscricao
        /// <summary>
        /// Here CPF is 1 and CNPJ is 2, while eTipo_Identificacao_Contribuinte below uses CNPJ 1
        /// and CPF 2, so values of the two types must not be cast into each other.
        /// </summary>
        public enum eTipo_Inscricao
        {
            NAO = 0,
            CPF = 1,
            CNPJ = 2
        }
        #endregion

        #region Forma Pagamento
        public enum eForma_Pagamento
        {
            Boleto_Itau = 30,
            Boleto_Outros_Bancos = 31
        }
        #endregion
        #region Forma Lancamento
        public enum eTipo_Forma_Lancamento
        {
            Conta_Corrente = 1,
            DOC_TED = 3,
            Poupanca = 5,
            TED_Outra_Titularidade = 41,
            TED_Mesma_Titularidade = 43
        }
        #endregion

        #region Pagamento
        public enum eTipo_Pagamento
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
        /// <summary>
        /// Its three values equal FORNECEDORES, SALARIOS and DIVERSOS in eTipo_Pagamento.
        /// </summary>
        public enum eTipo_Servico
        {
            Pagamento_Fornecedor = 20,
            Pagamento_Salario = 30,
            Pagamento_Diversos = 98
        }
        #endregion
        #region Tributo
        public enum eCodigo_Identificacao_Tributo
        {
            GARE_SP_ICMS = 22,
            GARE_SP_DR = 23,
            GARE_SP_ITCMD = 24
        }
        public enum eTipo_Identificacao_Contribuinte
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
        /// Has the same members and values as eTipo_Identificacao_Contribuinte.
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
	#endregion
	#region Tipo Movimento
        /// <summary>
        /// Segment J writes this value in three characters, and the largest members, 998 and 999,
        /// still fit.
        /// </summary>
        public enum eTipo_Movimento
        {
            Inclusao_de_pagamento = 0,
            CPF = 1,
            CNPJ_completo = 2,
            CNPJ_raiz = 3,
            Inclusãao_de_Demonstrativo = 4,
             
            Alteracao_do_Demonstrativo_de_Pagamentos_Holerite =512,
            Alteracao_de_Valor_do_Pagamento = 517,
            Alteracao_da_Data_de_Pagamento =519,
            Exclusão_do_Demonstrativo =998,
            Exclusão_de_pagamento_incluído =999,
        }
        /// <summary>
        /// Its tax members 22, 23 and 24 match the values in eCodigo_Identificacao_Tributo.
        /// </summary>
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
        #endregion
        #endregion
    }
}
