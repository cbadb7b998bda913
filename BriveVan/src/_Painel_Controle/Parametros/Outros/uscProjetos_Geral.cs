namespace BriveVan._Painel_Controle.Parametros.Outros
{
    /// <summary>
    /// Written from its callers (frmParametros.cs, entry "Projetos > Geral"): the projects' parameter that the project filter reads (ERP_PROJ_VINC_CONC_BLOQ: no link to a concluded project).
    /// </summary>
    public class uscProjetos_Geral : uscParametros_Campos
    {
        public uscProjetos_Geral()
        {
            Grupo("Projetos");
            Marcar("ERP_PROJ_VINC_CONC_BLOQ", "Bloquear o vínculo com projeto concluído");
            Carregar();
        }
    }
}
