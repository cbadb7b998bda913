/*
 * Prepares the print settings for a budget report and opens a budget's attachment folder.
 * Imprimir_Orcamento fills the print event arguments through _Pegar_Dados_Orcamento. That method
 * reads the budget's sebu_mone_fkey column and switches the report file when the column is set. It
 * then sets a Crystal selection formula on the budget key and, for the AZ customizations, lets
 * UtilAZ adjust the result on the same connection. Exibir_Drive sends AZ companies to a connector.
 * Other companies get a repository folder resolved from a parameter and shown in a documents
 * dialog.
 */
using CALTARIX.Extensions;
using BriveVan.Componentes.CALTARIXCustomRPT;
using BriveVan.Componentes.Extensoes;
using BriveVan.Global;
using System;
using System.Data;
using System.Windows.Forms;

namespace BriveVan.Vendas.Fluxo_Vendas
{
    public static class Util_Orcamento
    {
        #region "Metodos"

        #region "Documentos"

        #region "Impressao"

        /// <summary>
        /// Cancelar is cleared only when data gathering returns true. Because
        /// _Pegar_Dados_Orcamento either returns true or rethrows, a failure reaches the caller and
        /// leaves Cancelar at its incoming value.
        /// </summary>
        public static void Imprimir_Orcamento(BriveVan.Objetos.clsOrcamento objOrcamento, ref CALTARIXCustomRPT.CALTARIXImprimirEventArgs evt, String sSebu_Pkey)
        {
            if (_Pegar_Dados_Orcamento(objOrcamento, ref evt))
                evt.Cancelar = false;
        }

        #endregion

        #region "Exportacao"

        /// <summary>
        /// Forwards to the full overload with an empty file name.
        /// </summary>
        public static bool Exportar_Pedido(BriveVan.Objetos.clsOrcamento objPedido, string sCaminho, CrystalDecisions.Shared.ExportFormatType Formato)
        {
            return Exportar_Pedido(objPedido, sCaminho, String.Empty, Formato);
        }

        public static bool Exportar_Pedido(BriveVan.Objetos.clsOrcamento objPedido, string sCaminho, string sArquivo_Nome_Sem_Extensao, CrystalDecisions.Shared.ExportFormatType Formato)
        {
            return false;
        }

        private static bool _Pegar_Dados_Orcamento(BriveVan.Objetos.clsOrcamento objOrcamento, ref CALTARIXCustomRPT.CALTARIXImprimirEventArgs evt)
        {
            try
            {
                CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                // The key is null-coalesced and its single quotes are doubled before it goes into
                // the SQL text, so O'X is sent as O''X. When the returned field is non-blank, the
                // English report file replaces evt.RPT; otherwise evt.RPT keeps the value it
                // arrived with.
                if (!(objConexao.Pegar_Campo("SELECT sebu_mone_fkey FROM Sell_Order_Budget WHERE sebu_pkey = '" + (objOrcamento.Pkey ?? string.Empty).Replace("'", "''") + "'", null)).ToString().IsNullOrWhiteSpace())
                {
                    evt.RPT = "Seller_Sell_Order_Budget_En.rpt";
                }
                // Restricts the report to the rows of this one budget key.
                evt.SelectionFormula = "{Sell_Order_Budget.sebu_pkey} = '" + objOrcamento.Pkey + "'";

                // Only these five customization IDs reach UtilAZ. It runs after RPT and
                // SelectionFormula are set, so it receives them already filled in and can still
                // change them through the ref argument.
                if (Util.Logon.Empresa.ID_Customizacao == "AZ" || Util.Logon.Empresa.ID_Customizacao == "AZ_PERU" || Util.Logon.Empresa.ID_Customizacao == "AZ_CHILE" || Util.Logon.Empresa.ID_Customizacao == "AZ_MEXICO" || Util.Logon.Empresa.ID_Customizacao == "AZ_COLOMBIA")
                {
                    BriveVan._Especifico.AZ.Manutencao_OP.UtilAZ.Ajustar_Impressao_Orcamento_AZ(ref evt, objOrcamento.Pkey, objConexao);
                }

                return true;
            }
            catch
            {

                throw;
            }
        }
        #endregion

        /// <summary>
        /// Errors are returned rather than thrown, and null means success. The AZ branch returns
        /// whatever the connector returns, and no local connection is opened on that branch.
        /// </summary>
        public static System.Exception Exibir_Drive(BriveVan.Objetos.clsOrcamento objOrcamento)
        {
            if (Util.Logon.Empresa.ID_Customizacao == "AZ" || Util.Logon.Empresa.ID_Customizacao == "AZ_PERU" || Util.Logon.Empresa.ID_Customizacao == "AZ_CHILE" || Util.Logon.Empresa.ID_Customizacao == "AZ_MEXICO" || Util.Logon.Empresa.ID_Customizacao == "AZ_COLOMBIA")
            {
                return UtilConector.Conector_AZ_Drive_Pedidos(string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, objOrcamento.Pkey, string.Empty);
            }
            else
            {
                CALTARIX.ConexaoSqlClient objConexao = null;

                try
                {
                    objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                    // The parameter holds a repository ID, not a path. It becomes the repository's
                    // Unidade_Completa when Carregar succeeds, and is emptied otherwise so the
                    // warning branch runs.
                    string sPath = BriveVan.Objetos.clsParametro.Pegar(objConexao, "ERP_REPOS_ANEXO_ORCAMENTO", "").Valor;

                    if (!sPath.IsNullOrWhiteSpace())
                    {
                        var objRepositorio = new BriveVan.Objetos.Repositorio.clsRepositorio_Local(Util.Sessao.Sessao_Atual, objConexao);
                        objRepositorio.ID = sPath;
                        if (objRepositorio.Carregar()) sPath = objRepositorio.Unidade_Completa;
                        else sPath = string.Empty;
                    }

                    if (!sPath.IsNullOrWhiteSpace())
                    {
                        // No separator is inserted after sPath, so the drive value must end with
                        // one. For example, D:\Repo\ with budget ID 15 gives
                        // D:\Repo\ANEXOS\ORCAMENTO\15\. The folder uses the budget's ID, not its
                        // Pkey.
                        string sPathDaOsOficial = $@"{sPath}ANEXOS\ORCAMENTO\{objOrcamento.ID}\";

                        BriveVan.Utilitario.frmDrive_Documentos frmDrive = new BriveVan.Utilitario.frmDrive_Documentos();
                        frmDrive.Carregar(sPathDaOsOficial);
                        frmDrive.ShowDialog();
                    }
                    else
                    {
                        Util.Mensagem.Exibir_Aviso("O serviço de anexos não está configurado no seu banco de dados.");
                    }

                    return null;
                }
                catch (System.Exception ex)
                {
                    return ex;
                }
                finally
                {
                    // Runs on both the success and the exception return, closing the connection
                    // only if it is still open.
                    if ((objConexao != null) && (objConexao.Estado_Conexao == ConnectionState.Open)) objConexao.Fechar();
                }
            }
        }

        #endregion

        #endregion
    }
}
