namespace BriveVan._Painel_Controle.Parametros.CRM
{
    /// <summary>
    /// Written from its callers (frmParametros.cs, entry "CRM > Visitas"): the visits' parameter (clsParametro cntERP_VISIT_FREE_SELLER).
    /// </summary>
    public class uscCRM_Visitas : uscParametros_Campos
    {
        public uscCRM_Visitas()
        {
            Grupo("Visitas");
            Marcar("ERP_VISIT_FREE_SELLER", "Vendedor livre na visita (não restringir ao vendedor do cliente)");
            Carregar();
        }
    }
}
