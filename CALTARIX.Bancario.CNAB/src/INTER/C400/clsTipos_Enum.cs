/*
 * Declares coded values for the INTER CNAB 400 layout as enums nested inside clsTipos_Enum, so
 * callers name them as clsTipos_Enum.eEspecie_Titulo and so on. Each member has an explicit
 * number. Casting an int to one of these enums does not check it against the listed members.
 */
namespace  CALTARIX.Bancario.CNAB.INTER.C400
{
    public class clsTipos_Enum
    {

        /// <summary>
        /// Numbering starts at 1 here and in the other code lists, while the juros, multa and
        /// desconto enums give 0 to their "Sem" member.
        /// </summary>
        public enum eTipo_Inscricao_Empresa
        {
            CPF_cedente = 1
            , CNPJ_cedente = 2
            , CPF_Sacador = 3
            , CNPJ_Sacador = 4
        }

        public enum eTipo_Inscricao_Sacado
        {
            CPF = 1
            , CNPJ = 2
        }

        public enum eEspecie_Titulo
        {
            Duplicata = 1
            , Recibo = 2
            , Duplicata_de_Serviço = 3
            , Outros = 4
        }

        /// <summary>
        /// Member values equal the day counts in their names: 0, 30 and 60.
        /// </summary>
        public enum eTempo_Limite_Pagamento
        {
            Zero_Dias = 0
            , Trinta_Dias = 30
            , Sessenta_Dias = 60

        }

        public enum eCodigo_Ocorrencia
        {
            Remessa = 1
            , Pedido_de_Baixa = 2
            , Concessão_de_Abatimento = 3
            , Alteração_de_Vencimento = 4
            , Protestar = 5
            , Pedido_de_nao_protestar = 6
            , Sustar_pPotesto = 7
        }

        public enum eTipo_de_Juros
        {
            Sem_Juros = 0
            , Valor_Fixo_de_Juros = 1
            , Percentual_de_Juros = 2
        }

        public enum eTipo_de_Multa
        {

            Sem_Multa = 0
            , Valor_Fixo_de_Multa = 1
            , Percentual_de_Multa = 2
        }

        public enum eTipo_de_Desconto
        {
            /// <summary>
            /// The only member, with value 0.
            /// </summary>
            Sem_Desconto = 0
        }

         

    }

   

}
