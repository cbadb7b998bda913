/*
 * Opens the attachment browser for a sales order and fills in the print arguments for an order
 * budget report. In Exibir_Drive, the listed customization IDs hand the order key to an external
 * connector. Every other case looks up a repository ID stored in a parameter, loads that
 * repository to get its drive, and opens a modal document dialog on the order's attachment folder.
 * Exibir_Drive returns any exception to the caller instead of throwing it. Imprimir_Orcamento
 * relies on _Pegar_Dados_Pedido to set the report file and selection formula before it clears the
 * cancel flag.
 */
using CALTARIX.Extensions;
using CALTARIX.Winforms;
using BriveVan.Componentes.CALTARIXCustomRPT;
using BriveVan.Objetos;
using System;
using System.Data;

namespace BriveVan.Vendas.Fluxo_Vendas
{
    public static class Util_Pedido
    {
        #region "Métodos"
        public static Exception Exibir_Drive(clsPedido_Venda objPedido)
        {
            if (Util.Logon.Empresa.ID_Customizacao == "AZ"
                || Util.Logon.Empresa.ID_Customizacao == "AZ_PERU"
                || Util.Logon.Empresa.ID_Customizacao == "AZ_CHILE"
                || Util.Logon.Empresa.ID_Customizacao == "AZ_MEXICO"
                || Util.Logon.Empresa.ID_Customizacao == "AZ_COLOMBIA")
            {
                // Only the order key is passed; the six leading arguments are empty, and the
                // connector's result is returned unchanged.
                return UtilConector.Conector_AZ_Drive_Pedidos(string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, objPedido.Pkey);
            }
            else
            {
                // Abrir tela padrão
                CALTARIX.ConexaoSqlClient objConexao = null;
                try
                {
                    objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                    // The parameter holds a repository ID, not a path; when the parameter is
                    // absent its value falls back to the empty default.
                    var param = clsParametro.Pegar(objConexao, "ERP_REPOS_ANEXO_PEDIDO_VENDA", string.Empty);

                    string repositorio = param.Valor;

                    if (!repositorio.IsNullOrWhiteSpace())
                    {
                        var repo = new BriveVan.Objetos.Repositorio.clsRepositorio_Local(Util.Sessao.Sessao_Atual, objConexao)
                        {
                            ID = repositorio
                        };

                        // If the repository cannot be loaded, the value is blanked so the code
                        // falls through to the warning below instead of using the bare ID as a
                        // path.
                        if (repo.Carregar())
                            repositorio = repo.Unidade_Completa;
                        else
                            repositorio = string.Empty;
                    }

                    if (!repositorio.IsNullOrWhiteSpace())
                    {
                        // The parts are joined directly, so Unidade_Completa must end with a
                        // separator: "X:\" plus order ID 1050 gives "X:\ANEXOS\PEDIDO DE
                        // VENDA\1050\".
                        var path = repositorio + @"ANEXOS\PEDIDO DE VENDA\" + objPedido.ID + @"\";
                        var frm = new BriveVan.Utilitario.frmDrive_Documentos();
                        frm.Carregar(path);
                        frm.ShowDialog();
                    }
                    else
                    {
                        Util.Mensagem.Exibir_Aviso("O serviço de anexos não está configurado no seu banco de dados.");

                    }

                    // Null means no error, including the case where only the warning was shown.
                    return null;
                }
                catch (Exception ex)
                {
                    // The exception is handed back for the caller to report.
                    return ex;
                }
                finally
                {
                    if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                        objConexao.Fechar();
                }
            }
        }
        public static void Imprimir_Orcamento(clsPedido_Venda objPedido, ref CALTARIXCustomRPT.CALTARIXImprimirEventArgs evt, string sSelo_Pkey)
        {
            // Cancelar is cleared only on success; a failure inside _Pegar_Dados_Pedido propagates
            // as an exception and leaves the flag untouched.
            if (_Pegar_Dados_Pedido(objPedido, ref evt) == true)
            {
                evt.Cancelar = false;
            }
        }
       

        private static bool _Pegar_Dados_Pedido(clsPedido_Venda objPedido, ref CALTARIXCustomRPT.CALTARIXImprimirEventArgs evt)
        {
            CALTARIX.ConexaoSqlClient conn = null;
            try
            {
                conn = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                // When sebu_mone_fkey is filled for this budget, the report file switches to the
                // _En layout; otherwise evt.RPT keeps whatever the caller set. Single quotes in
                // the key are doubled.
                if (!conn.Pegar_Campo(
                    "SELECT sebu_mone_fkey" +
                    " FROM Sell_Order_Budget" +
                    " WHERE sebu_pkey = '" + objPedido.Pkey?.Replace("'", "''") + "'", null).ToString().IsNullOrWhiteSpace())
                {
                    evt.RPT = "Seller_Sell_Order_Budget_En.rpt";
                }
                // Restricts the report to this single budget.
                evt.SelectionFormula = "{Sell_Order_Budget.sebu_pkey} = '" + objPedido.Pkey + "'";

                if (Util.Logon.Empresa.ID_Customizacao == "AZ"
                    || Util.Logon.Empresa.ID_Customizacao == "AZ_PERU"
                    || Util.Logon.Empresa.ID_Customizacao == "AZ_CHILE"
                    || Util.Logon.Empresa.ID_Customizacao == "AZ_MEXICO"
                    || Util.Logon.Empresa.ID_Customizacao == "AZ_COLOMBIA")
                {
                    // Runs while the connection is still open, because the finally block closes it
                    // afterwards.
                    BriveVan._Especifico.AZ.Manutencao_OP.UtilAZ.Ajustar_Impressao_Orcamento_AZ(ref evt, objPedido.Pkey, conn);
                }

                return true;
            }
            catch
            {
                throw;
            }
            finally
            {
                if (conn != null && conn.Estado_Conexao == ConnectionState.Open)
                    conn.Fechar();
            }
        }

        #endregion

    }
}
