namespace BriveVan._Painel_Controle.Parametros.Geral
{
    /// <summary>
    /// Written from its callers (frmParametros.cs, entry "Geral > Módulo Coletor"): the collector module's flag (clsParametro cntERP_COLETOR_OBRIG_OPONT_COMPLETO).
    /// </summary>
    public class uscGeral_Coletor : uscParametros_Campos
    {
        public uscGeral_Coletor()
        {
            Grupo("Apontamentos");
            Marcar("ERP_COLETOR_OBRIG_OPONT_COMPLETO", "Obrigar o apontamento completo da operação no coletor");
            Carregar();
        }
    }
}
