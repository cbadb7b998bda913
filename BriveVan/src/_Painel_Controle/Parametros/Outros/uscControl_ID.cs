namespace BriveVan._Painel_Controle.Parametros.Outros
{
    /// <summary>
    /// Written from its callers (frmParametros.cs, entry "Integrações > Control ID"): the Control iD device's connection (clsParametro cntERP_CONTROLID_*: host, port, user, password, read by the consumption requisitions' delivery and the IDFace screen).
    /// </summary>
    public class uscControl_ID : uscParametros_Campos
    {
        public uscControl_ID()
        {
            Grupo("Control ID");
            Texto("ERP_CONTROLID_HOST", "Endereço (host):");
            Numero("ERP_CONTROLID_PORT", "Porta:", 0);
            Texto("ERP_CONTROLID_USER", "Usuário:");
            Texto("ERP_CONTROLID_PASS", "Senha:");
            Carregar();
        }
    }
}
