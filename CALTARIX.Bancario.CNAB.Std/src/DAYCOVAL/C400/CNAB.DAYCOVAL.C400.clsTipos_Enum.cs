/*
 * Groups the code enums of this layout in one class; each member without an explicit value takes
 * the previous value plus one.
 */
namespace CALTARIX.Bancario.CNAB.Std.DAYCOVAL.C400
{
    public class clsTipos_Enum
    {
        public clsTipos_Enum()
        {

        }
        /// <summary>
        /// So Remessa is 1, Pedido_de_Baixa 2 and Sustar_pPotesto 7.
        /// </summary>
        public enum eCodigo_Ocorrencia
        {
            Remessa = 1,
            Pedido_de_Baixa,
            Concessão_de_Abatimento,
            Alteração_de_Vencimento,
            Protestar,
            Pedido_de_nao_protestar,
            Sustar_pPotesto,
        }
        public enum eEspecie_Titulo
        {
            /// <summary>
            /// The first four run from 1 to 4, and the last three are set to 5, 12 and 99.
            /// </summary>
            Duplicata = 1,
            Recibo,
            Duplicata_de_Serviço,
            Outros,
            Itau_Recibo = 5,
            Itau_Duplicata_de_Serviço = 12,
            Itau_Outros = 99,
        }
        public enum eTipo_Inscricao_Empresa
        {
            CPF_cedente = 01,
            CNPJ_cedente,
            CPF_Sacador,
            CNPJ_Sacador,
        }
        public enum eTipo_Inscricao_Sacado
        {
            CPF = 1,
            CNPJ,
        }
    }
}
