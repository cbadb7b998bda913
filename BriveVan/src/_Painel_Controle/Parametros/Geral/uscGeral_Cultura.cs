namespace BriveVan._Painel_Controle.Parametros.Geral
{
    /// <summary>
    /// Written from its callers (frmParametros.cs, entry "Geral > Cultura"): the culture's labels of the two documents of a person (PF) and a company (PJ) (clsParametro cntERP_CULT_DOC01/02_PF/PJ_LABEL).
    /// </summary>
    public class uscGeral_Cultura : uscParametros_Campos
    {
        public uscGeral_Cultura()
        {
            Grupo("Rótulos dos documentos");
            Texto("ERP_CULT_DOC01_PF_LABEL", "Documento 1 - Pessoa Física (ex.: CPF):");
            Texto("ERP_CULT_DOC01_PJ_LABEL", "Documento 1 - Pessoa Jurídica (ex.: CNPJ):");
            Texto("ERP_CULT_DOC02_PF_LABEL", "Documento 2 - Pessoa Física (ex.: RG):");
            Texto("ERP_CULT_DOC02_PJ_LABEL", "Documento 2 - Pessoa Jurídica (ex.: Inscrição Estadual):");
            Carregar();
        }
    }
}
