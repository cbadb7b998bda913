namespace BriveVan._Painel_Controle.Parametros.Compras
{
    /// <summary>
    /// Written from its callers (frmParametros.cs, entry "Compras > Pedido de compra > Envio por Email"): the purchase order's e-mail parameters that Negocios' Pedido_Compra_Email_Interno, uscManutencao_Pedido_Compra_Email and Util_Pedido read (account, template, query, copies, PDF merge and flow procedures).
    /// </summary>
    public class uscCompras_Pedidos_Email : uscParametros_Campos
    {
        public uscCompras_Pedidos_Email()
        {
            Grupo("Envio interno");
            Email_Conta("ERP_CPRS_EMAIL_PC_CONTA", "Conta de e-mail:");
            Email_Template("ERP_CPRS_EMAIL_PC_TEMPLATE", "Modelo de e-mail:");
            Texto("ERP_CPRS_EMAIL_PC_SQL_QRY", "Consulta (ID):");
            Texto("ERP_CPRS_EMAIL_INTERNO_SP_FLUXO_APOS", "Procedure após o envio interno:");
            Grupo("Envio ao fornecedor");
            Texto("ERP_CPRS_EMAIL_CC", "Com cópia (CC):");
            Texto("ERP_CPRS_EMAIL_CCO", "Com cópia oculta (CCO):");
            Texto("ERP_CPRS_EMAIL_PDF_MERGE", "Arquivos PDF anexados ao pedido (separados por |):");
            Texto("ERP_CPRS_EMAIL_PDF_MERGE_SP_FLUXO", "Procedure de aprovação da junção dos PDFs:");
            Carregar();
        }
    }
}
