/*
 * Groups the enums whose numeric values are the codes used by this layout's records. Most members
 * have explicit values, and a member without one takes the previous value plus one. Several enums
 * repeat the same names with different numbers, so the enum type decides which code is written.
 */
namespace CALTARIX.Bancario.CNAB.Std.BB.SISPAG.C240
{
    public class clsTipos_Enum
    {
        #region | Conteúdo |
        public enum eHeader_Lote_J_Tipo_Inscricao_Empresa
        {
            CPF = 1,
            /// <summary>
            /// With no explicit value, CNPJ follows CPF = 1 and gets 2.
            /// </summary>
            CNPJ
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

        /// <summary>
        /// Exclusao is 99 here and in eCodigo_Movimento_Remessa, but 9 in eTipo_Movimento, so these
        /// types cannot be swapped for each other.
        /// </summary>
        public enum eCodigo_Instrucao_Movimento
        {
            Inclusao = 0,
            Exclusao = 99
        }

        public enum eCodigo_Identificacao_Tributo
        {
            /// <summary>
            /// These three values are the same as the GARE members of
            /// eHeader_Lote_ON_Forma_Pagamento (22, 23, 24).
            /// </summary>
            GARE_SP_ICMS = 22,
            GARE_SP_DR = 23,
            GARE_SP_ITCMD = 24
        }

        public enum eForma_Pagamento
        {
            Boleto_BB = 30,
            Boleto_Outros_Bancos = 31
        }

        public enum eTipo_Movimento
        {
            Inclusao = 0,
            Exclusao = 9
        }

        public enum eCodigo_Movimento_Remessa
        {
            Inclusao = 0,
            Exclusao = 99
        }

        public enum eTipo_Inscricao_Pagador
        {
            CPF = 1,
            CNPJ
        }

        public enum eTipo_Forma_Lancamento
        {
            /// <summary>
            /// The leading zeros in 01, 03 and 05 do not change the values, which are 1, 3 and 5.
            /// </summary>
            Conta_Corrente = 01,
            DOC_TED = 03,
            Poupanca = 05,
            TED_Outra_Titularidade = 41,
            TED_Mesma_Titularidade = 43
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
        /// Tipo de Inscrição do Beneficiário:
        /// 1 - CPF
        /// 2 - CNPJ
        /// </summary>
        public enum eTipo_Inscricao_Beneficiario
        {
            CPF = 1,
            CNPJ
        }

        /// <summary>
        /// The members and values here are the same as those of eTipo_Identificacao_Contribuinte
        /// above.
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

        public enum eTipo_Arquivo
        {
            Arquivo_Remessa = 1,
            Arquivo_Retorno = 2
        }

        public enum eTipo_Inscricao_Empresa
        {
            /// <summary>
            /// NAO = 0 is the default value of a field of this type, so an unset field holds NAO
            /// and not CPF.
            /// </summary>
            NAO = 0,
            CPF = 1,
            CNPJ = 2
        }

        public enum eCodigo_Camara_Centralizadora
        {
            TED = 18,
            DOC = 700,
            /// <summary>
            /// NENHUM is listed last but is 0, so it is the type's default value.
            /// </summary>
            NENHUM = 0
        }
        public enum eCodigo_Camara_Centralizadora_Deposito_Judicial
        {
            TED = 18,
            DOC = 700,
            /// <summary>
            /// TED_2 = 988 is a separate code from TED = 18, and this enum has no zero member.
            /// </summary>
            TED_2 = 988
        }
        public enum eTipo_Inscricao_Favorecido
        {
            /// <summary>
            /// There is no zero member, so the default value of this type (0) matches no name.
            /// </summary>
            CPF = 1,
            CNPJ = 2
        }
        public enum eTipo_Inscricao_Pagador_Avalista
        {
            NAO = 0,
            CPF = 1,
            CNPJ = 2
        }
        public enum eTipo_Servico
        {
            Pagamento_Fornecedor = 20,
            Pagamento_Salario = 30,
            Pagamento_Diversos = 98
        }
        #endregion
    }

}
