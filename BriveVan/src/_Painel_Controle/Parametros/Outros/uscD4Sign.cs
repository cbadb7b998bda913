namespace BriveVan._Painel_Controle.Parametros.Outros
{
    /// <summary>
    /// Written from its callers (frmParametros.cs, entry "Integrações > D4Sign"): the D4Sign integration (clsParametro cntERP_D4SIGN_*: Util reads the address, token and key; clsD4Sign the default safe and the sales orders' folder).
    /// </summary>
    public class uscD4Sign : uscParametros_Campos
    {
        public uscD4Sign()
        {
            Grupo("D4Sign");
            Texto("ERP_D4SIGN_URL", "Endereço da API:");
            Texto("ERP_D4SIGN_TOKEN_API", "Token da API:");
            Texto("ERP_D4SIGN_CRYPTKEY", "Chave de criptografia:");
            Texto("ERP_D4SIGN_COFRE_PADRAO", "Cofre padrão:");
            Texto("ERP_D4SIGN_PASTA_PV", "Pasta dos pedidos de venda:");
            Carregar();
        }
    }
}
