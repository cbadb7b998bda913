namespace BriveVan._Painel_Controle.Parametros.Outros
{
    /// <summary>
    /// Written from its callers (frmParametros.cs, entry "Qualidade > Download Anexos de NF-e"): the NF-e attachments' download (clsParametro cntERP_QUALI_NFE_DOWN_*; Negocios' clsDFE_SENDMAIL reads the account, notice template and address).
    /// </summary>
    public class uscQualidade_Download_Anexos_NFe : uscParametros_Campos
    {
        public uscQualidade_Download_Anexos_NFe()
        {
            Grupo("Download de anexos");
            Marcar("ERP_QUALI_NFE_DOWN_ATIVO", "Ativo");
            Texto("ERP_QUALI_NFE_DOWN_URL", "Endereço (URL):");
            Email_Conta("ERP_QUALI_NFE_DOWN_EMAIL_CONTA", "Conta de e-mail:");
            Email_Template("ERP_QUALI_NFE_DOWN_EMAIL_AVISO", "Modelo de e-mail do aviso:");
            Texto("ERP_QUALI_NFE_DOWN_MEMO_NFE", "Texto na NF-e:");
            Imagem("ERP_QUALI_NFE_DOWN_LOGO", "Logotipo:");
            Carregar();
        }
    }
}
