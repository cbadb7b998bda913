/*
 * Opens the attachment folder of a sales order and prepares the report print of an order budget.
 * Exibir_Drive either passes the order key to the AZ connector or turns the
 * ERP_REPOS_ANEXO_PEDIDO_VENDA parameter into a local repository path and shows the order's folder
 * in a modal dialog. Imprimir_Orcamento has _Pegar_Dados_Pedido set the report and selection
 * formula on the print event arguments. Each path that reaches the database opens its own
 * connection from the logon connection string and closes it in a finally block.
 */
namespace BriveVan.Vendas.Fluxo_Vendas
{
    using System;
    using CALTARIX;
    using System.Data;
    using CALTARIX.Extensions;
    using BriveVan.Componentes.CALTARIXCustomRPT;
    using BriveVan.Objetos;
    using BriveVan.Objetos.Repositorio;
    using BriveVan.Utilitario;

    public static class Util_Pedido
    {
        /// <summary>
        /// Reports failure by returning the caught exception instead of throwing it. Null means the
        /// dialog or the not-configured warning was shown. The AZ branch returns whatever the
        /// connector returns.
        /// </summary>
        public static Exception Exibir_Drive(clsPedido_Venda objPedido)
        {
            // The five AZ customization IDs skip the local repository and never open a database
            // connection here.
            if (Util.Logon.Empresa.ID_Customizacao == "AZ" || Util.Logon.Empresa.ID_Customizacao == "AZ_PERU" || Util.Logon.Empresa.ID_Customizacao == "AZ_CHILE" || Util.Logon.Empresa.ID_Customizacao == "AZ_MEXICO" || Util.Logon.Empresa.ID_Customizacao == "AZ_COLOMBIA")
            {
                return UtilConector.Conector_AZ_Drive_Pedidos(string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, objPedido.Pkey);
            }
            ConexaoSqlClient objCon = null;
            try
            {
                objCon = new ConexaoSqlClient(Util.Logon.String_Conexao);

                string sRepositorio = clsParametro.Pegar(objCon, "ERP_REPOS_ANEXO_PEDIDO_VENDA", "").Valor;

                // The parameter holds a repository ID. If loading that repository fails, the value
                // is blanked, so the check below shows the warning.
                if (!sRepositorio.IsNullOrWhiteSpace())
                {
                    clsRepositorio_Local objRepositorio = new clsRepositorio_Local(Util.Sessao.Sessao_Atual, objCon);
                    objRepositorio.ID = sRepositorio;

                    if (objRepositorio.Carregar())
                    {
                        sRepositorio = objRepositorio.Unidade_Completa;
                    }
                    else
                    {
                        sRepositorio = string.Empty;
                    }
                }

                if (!sRepositorio.IsNullOrWhiteSpace())
                {
                    // The repository unit is joined without adding a separator. For example, unit
                    // D:\Repo\ and order ID 57 give D:\Repo\ANEXOS\PEDIDO DE VENDA\57\.
                    string sPath = $"{sRepositorio}{@"ANEXOS\PEDIDO DE VENDA\"}{objPedido.ID}{"\\"}";
                    frmDrive_Documentos frmDrive = new frmDrive_Documentos();
                    frmDrive.Carregar(sPath);
                    frmDrive.ShowDialog();
                }
                else
                {
                    Util.Mensagem.Exibir_Aviso("O serviço de anexos não está configurado no seu banco de dados.");
                }

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
            finally
            {
                if (objCon != null && objCon.Estado_Conexao == ConnectionState.Open)
                    objCon.Fechar();
            }
        }
        public static void Imprimir_Orcamento(clsPedido_Venda objPedido, ref CALTARIXCustomRPT.CALTARIXImprimirEventArgs evt, string sSelo_Pkey)
        {
            // Cancelar is cleared only when data gathering returns true. An exception from it
            // propagates to the caller and leaves the flag unchanged.
            if (_Pegar_Dados_Pedido(objPedido, ref evt))
            {
                evt.Cancelar = false;
            }
        }

        private static bool _Pegar_Dados_Pedido(clsPedido_Venda objPedido, ref CALTARIXCustomRPT.CALTARIXImprimirEventArgs evt)
        {
            try
            {
                ConexaoSqlClient objCon = null;

                try
                {
                    objCon = new ConexaoSqlClient(Util.Logon.String_Conexao);

                    // Single quotes in the key are doubled before the key is placed inside the SQL
                    // literal.
                    object moneFkeyObj = objCon.Pegar_Campo(
                        "SELECT sebu_mone_fkey FROM Sell_Order_Budget WHERE sebu_pkey = '" + (objPedido.Pkey ?? string.Empty).Replace("'", "''") + "'");

                    // A non-blank sebu_mone_fkey switches the print to
                    // Seller_Sell_Order_Budget_En.rpt. Otherwise evt.RPT keeps whatever value the
                    // caller set.
                    if (!moneFkeyObj.ToString().IsNullOrWhiteSpace())
                    {
                        evt.RPT = "Seller_Sell_Order_Budget_En.rpt";
                    }

                    evt.SelectionFormula = "{Sell_Order_Budget.sebu_pkey} = '" + objPedido.Pkey + "'";

                    // The AZ adjustment uses the connection that is still open, so it must run
                    // before the finally block closes it.
                    if(Util.Logon.Empresa.ID_Customizacao == "AZ" || Util.Logon.Empresa.ID_Customizacao == "AZ_PERU" || Util.Logon.Empresa.ID_Customizacao == "AZ_CHILE" || Util.Logon.Empresa.ID_Customizacao == "AZ_MEXICO" || Util.Logon.Empresa.ID_Customizacao == "AZ_COLOMBIA")
                        _Especifico.AZ.Manutencao_OP.UtilAZ.Ajustar_Impressao_Orcamento_AZ(ref evt, objPedido.Pkey, objCon);

                    return true;
                }
                finally
                {
                    if (objCon != null && objCon.Estado_Conexao == ConnectionState.Open)
                        objCon.Fechar();
                }
            }
            catch
            {
                throw;
            }
        }
    }
}
