/*
 * Numeric codes for the DAYCOVAL CNAB 400 records; clsRegistro_Detalhe casts each enum value to
 * int and writes it as two digits.
 */
namespace CALTARIX.Bancario.CNAB.Std.DAYCOVAL.C400
{
    public class clsTipos_Enum
    {
        public enum eTipo_Inscricao_Empresa
        {
            CPF_cedente = 1, CNPJ_cedente = 2, CPF_Sacador = 3, CNPJ_Sacador = 4
        }

        public enum eTipo_Inscricao_Sacado
        {
            CPF = 1, CNPJ = 2
        }

        public enum eCodigo_Ocorrencia
        {
            Remessa = 1, Pedido_de_Baixa = 2, Concessão_de_Abatimento = 3,
            Alteração_de_Vencimento = 4, Protestar = 5, Pedido_de_nao_protestar = 6,
            Sustar_pPotesto = 7
        }
        public enum eEspecie_Titulo : int
        {
            Duplicata = 1, Recibo = 2, Duplicata_de_Serviço = 3, Outros = 4,

            /// <summary>
            /// 99 is the largest value that fits the two-digit Especie slot; 12 is written as "12".
            /// </summary>
            Itau_Recibo = 5, Itau_Duplicata_de_Serviço = 12, Itau_Outros = 99
        }
    }
}
