namespace BriveVan._Painel_Controle.Parametros.CRM
{
    /// <summary>
    /// Written from its callers (frmParametros.cs, entry "CRM > Contatos"): the contacts' parameters (clsParametro cntERP_CRM_CONT_*: phone masks, departments and required fields).
    /// </summary>
    public class uscCRM_Contatos : uscParametros_Campos
    {
        public uscCRM_Contatos()
        {
            Grupo("Máscaras");
            Texto("ERP_CRM_CONT_MASK_FONE", "Máscara do telefone:");
            Texto("ERP_CRM_CONT_MASK_CEL", "Máscara do celular:");
            Texto("ERP_CRM_CONT_DEPTOS", "Departamentos (separados por ;):");
            Grupo("Campos obrigatórios");
            Marcar("ERP_CRM_CONT_OBRG_DEPTO", "Departamento");
            Marcar("ERP_CRM_CONT_OBRG_CARGO", "Cargo");
            Marcar("ERP_CRM_CONT_OBRG_FONE", "Telefone");
            Marcar("ERP_CRM_CONT_OBRG_CELULAR", "Celular");
            Marcar("ERP_CRM_CONT_OBRG_EMAIL", "E-mail");
            Carregar();
        }
    }
}
