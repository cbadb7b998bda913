/*
 * Holds the code tables used by the remittance records. The record classes cast each value to int
 * and write it into a fixed-width column, so the number assigned to each member is what appears in
 * the file. For example, Trinta_Dias becomes "30" and Duplicata becomes "01". Changing a member's
 * number changes the output.
 */
namespace CALTARIX.Bancario.CNAB.Std.INTER.C400
{
    public class clsTipos_Enum
    {
        public enum eTipo_Inscricao_Empresa
        {
            CPF_cedente = 1, CNPJ_cedente = 2, CPF_Sacador = 3, CNPJ_Sacador = 4
        }

        public enum eCodigo_Ocorrencia
        {
            Remessa = 1,
            Pedido_de_Baixa = 2,
            Concessão_de_Abatimento = 3,
            Alteração_de_Vencimento = 4,
            Protestar = 5,
            Pedido_de_nao_protestar = 6,
            Sustar_pPotesto = 7
        }

        /// <summary>
        /// Written with the "00" format, so each value must fit in two digits.
        /// </summary>
        public enum eTempo_Limite_Pagamento
        {
            Zero_Dias = 00,
            Trinta_Dias = 30,
            Sessenta_Dias = 60,
        }

        public enum eEspecie_Titulo
        {
            Duplicata = 01,
            Recibo = 02,
            Duplicata_de_Serviço = 03,
            Outros = 04,
        }

        /// <summary>
        /// Written as two digits, although the values fit in one.
        /// </summary>
        public enum eTipo_de_Juros
        {
            Sem_Juros = 00,
            Valor_Fixo_de_Juros = 01,
            Percentual_de_Juros = 02
            
        }

        /// <summary>
        /// Written with the "0" format in a one-column field, so values above 9 would not fit.
        /// </summary>
        public enum eTipo_de_Multa
        {
            Sem_Multa = 0,
            Valor_Fixo_de_Multa = 1,
            Percentual_de_Multa = 2
        }

        /// <summary>
        /// Written as one digit. Sem_Desconto is 0, which is also the default of an unset field.
        /// </summary>
        public enum eTipo_de_Desconto
        {
            Sem_Desconto = 0
            
        }

        /// <summary>
        /// Written as two digits: "01" or "02".
        /// </summary>
        public enum eTipo_Inscricao_Sacado
        {
            CPF = 1, CNPJ = 2
        }
    }
}
