namespace CALTARIX.Bancario.CNAB.DAYCOVAL.C400
{
    public class clsTipos_Enum
    {
        /// <summary>
        /// Member values are written as the movement code in the record; the comments map them to
        /// the action code numbers, which differ from the member values for 3 and 4.
        /// </summary>
        public enum eCodigo_Ocorrencia
        {
            Remessa = 1,                            //Registro de titulos
            Pedido_de_Baixa = 2,                    //Açao 02 – Atraves do codigo "02" Pedido de baixa - Endereço a ser ajustado pelo banco sob responsabilidade do cedente
            Concessão_de_Abatimento = 3,            //Açao 03 – Atraves do codigo "04" Concessao de Abatimento - Endereço a ser ajustado pelo banco sob responsabilidade doo cedents
            Alteração_de_Vencimento = 4,            //Açao 04 – Atraves do codigo "06" Alterar Vencimento
            Protestar = 5,                          //Açao 05 – Atraves do codigo "09" Protestar
            /// <summary>
            /// Codes 6 and 7 both ask the bank to stop a protest; the bank reports it back as
            /// occurrence 08.
            /// </summary>
            Pedido_de_nao_protestar = 6,//Pedido de nao protestar ou sustar. A ocorrencia 06 e 07, poderao ser utilizados para sustar um
                                            //pedido de protesto anterior, esse pedido sera mostrado atraves da ocorrencia 08 no retorno banco.
                                            //No caso desse pedido de nao protestar entender que enquanto nao houver a baixa do nosso numero
                                            //esse pedido podera ser cancelado, caso ocorra a baixa ou o titulo tenha sido transformado em
                                            //cartorio atraves da ocorrencia 08, nao podera haver devolucao do protesto pelo cartório
            Sustar_pPotesto = 7,
        }


            /// <summary>
            /// 106 - Especie do Titulo
            /// </summary>
        public enum eEspecie_Titulo
        {
            Duplicata = 1,
            Recibo = 2,
            Duplicata_de_Serviço = 3,
            Outros = 4
        }


        /// <summary>
        /// Numbered 1 to 4, telling apart whether the registration is a CPF or a CNPJ, and whether
        /// it belongs to the assignor or the drawer.
        /// </summary>
        public enum eTipo_Inscricao_Empresa
        {
            CPF_cedente = 1,
            CNPJ_cedente = 2,
            CPF_Sacador = 3,
            CNPJ_Sacador = 4
        }


            /// <summary>
            /// 221 - Campo 1 -  Tipo de Inscrição do Sacado
            /// </summary>
        public enum eTipo_Inscricao_Sacado
        {
            CPF = 1,
            CNPJ = 2,
        }
    }
}
