namespace BriveVan.Cadastros.Vendas.Manutencao_Clientes.Cliente
{
    /// <summary>
    /// "Observações de produção" section of the customer register: the customer's production notes
    /// (clsCliente.Observacoes_Producao, saved by clsCliente as cust_memo_producao).
    /// </summary>
    public class uscCad_Cliente_Observacoes_Producao : uscCad_Cliente_Observacoes
    {
        protected override string Observacao
        {
            get => myCliente.Observacoes_Producao;
            set => myCliente.Observacoes_Producao = value;
        }
    }
}
