namespace BriveVan.Cadastros.Vendas.Manutencao_Clientes.Cliente
{
    /// <summary>
    /// Representa o evento quando a consulta CNPJ é executada pelo formulário de cliente
    /// </summary>
    public class CALTARIX_Consultou_CNPJ_EventArg : System.EventArgs
    {
        /// <summary>
        /// The lookup result is stored as passed, without validation; handlers check it themselves.
        /// </summary>
        public CALTARIX_Consultou_CNPJ_EventArg(CALTARIX.WSUTIL.ReceitaWs.RootObject Retorno)
        {
            this.Retorno = Retorno;
        }
        /// <summary>
        /// O objeto de retorno da consulta CNPJ
        /// </summary>
        public CALTARIX.WSUTIL.ReceitaWs.RootObject Retorno { get; private set; }
    }
}
