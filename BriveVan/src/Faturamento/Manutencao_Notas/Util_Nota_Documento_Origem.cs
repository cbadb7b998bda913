using CALTARIX;
using BriveVan.Componentes.CALTARIXCrystalReports;
using BriveVan.Componentes.CALTARIXFormularios;
using BriveVan.Vendas.Fluxo_Vendas;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace BriveVan.Faturamento.Manutencao_Notas
{
    /// <summary>
    /// Impressão dos documentos de origem (pedidos de venda / OS) que acompanham o documento fiscal na emissão em lote.
    /// Os modelos manuais ficam em <c>CALTARIX_Custom_Report</c> (campo ccrpt_print_mode = 0) e são escolhidos em
    /// <see cref="Preparar"/>; a exportação de cada documento de origem é feita em <see cref="Exportar"/>.
    /// </summary>
    internal class Util_Nota_Documento_Origem
    {
        /// <summary>
        /// The full type name is the value matched against ccrpt_class, so renaming or moving this
        /// control changes which layouts are found.
        /// </summary>
        private static string Classe_Pedido
        {
            // The sales order panel is not in this build: its full name, as typeof(...).FullName gives it.
            get { return "BriveVan.Vendas.Fluxo_Vendas.uscFluxo_Vendas_Pedido_Sintetico"; }
        }

        private static string Classe_OS
        {
            // The OS maintenance panel is not in this build: its full name, as typeof(...).FullName gives it.
            get { return "BriveVan.Servicos.Manutencao_Ordem_Servico.uscManutencao_Ordem_Servico_Sintetico"; }
        }

        /// <summary>
        /// Identifica os modelos documento de origem conforme NFs escolhidas (LIST fiou_ID) e os prepara na instancia.
        /// </summary>
        /// <param name="listFiou_ID">Lista a ser percorrida (fiou_id inteiro)</param>
        /// <param name="origem">Resultado da preparacao do contexto</param>
        /// <returns>true se as informacoes estao devidamente preenchidas, com <paramref name="origem"/> pronta para uso</returns>
        internal static bool Preparar(List<int> listFiou_ID, out Util_Nota_Documento_Origem origem)
        {
            origem = null;
            Util_Nota_Documento_Origem documento_Origem = new Util_Nota_Documento_Origem();
            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                string sIDs = string.Join(",", listFiou_ID);
                bool bExistePedido = Convert.ToInt32(objConexao.Pegar_Campo("SELECT COUNT(*) FROM Fiscal_Document_Out_Sell_Order INNER JOIN Fiscal_Document_Out ON fiou_pkey = fise_fiou_fkey WHERE fiou_id IN (" + sIDs + ")")) > 0;
                bool bExisteOS = Convert.ToInt32(objConexao.Pegar_Campo("SELECT COUNT(*) FROM Fiscal_Document_Out_Item INNER JOIN Fiscal_Document_Out ON fiou_pkey = fiot_fiou_fkey WHERE fiou_id IN (" + sIDs + ") AND fiot_oser_fkey IS NOT NULL")) > 0;

                // A layout is asked for only when some selected invoice has a linked sales order.
                // Finding no layout or cancelling aborts the whole preparation, and origem stays
                // null.
                if (bExistePedido && !_Escolher_Modelo(objConexao, Classe_Pedido, "pedido de venda", out documento_Origem._RPT_Pedido))
                    return false;

                // Same rule for service orders. A missing layout here also discards a sales order
                // layout already chosen.
                if (bExisteOS && !_Escolher_Modelo(objConexao, Classe_OS, "ordem de serviço", out documento_Origem._RPT_OS))
                    return false;

                origem = documento_Origem;
                return true;
            }
            catch (Exception ex)
            {
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(ex, (Control)null);
                return false;
            }
            finally
            {
                // This runs on every path, including the early returns and the catch.
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();
            }
        }

        /// <summary>
        /// Lista os modelos .rpt registrados em CALTARIX_Custom_Report (ccrpt_print_mode = 0) para a classe, escolhe e devolve
        /// em <paramref name="sRPT"/> o caminho do .rpt escolhido pelo usuário.
        /// </summary>
        private static bool _Escolher_Modelo(ConexaoSqlClient objConexao, string sClasse, string sDocumento, out string sRPT)
        {
            sRPT = string.Empty;
            // ccrpt_id is cast to text so it can be compared as a string with the key returned by
            // the combo window.
            DataTable dataTable = objConexao.Carregar_DataSet("SELECT CAST(ccrpt_id AS VARCHAR(10)) AS ccrpt_id, RTRIM(ccrpt_name_pt) AS ccrpt_name_pt, RTRIM(ccrpt_rpt) AS ccrpt_rpt FROM CALTARIX_Custom_Report WHERE ccrpt_class = '" + sClasse.Replace("'", "''") + "' AND ccrpt_print_mode = 0 ORDER BY ccrpt_order, ccrpt_id").Tables[0];
            if (dataTable.Rows.Count == 0)
            {
                Util.Trabalho.Descansar();
                Util.Mensagem.Exibir_Aviso("Não há modelo de impressão de " + sDocumento + " cadastrado. Cadastre um modelo na tela de " + sDocumento + " ou use a impressão com boletos em aberto.");
                return false;
            }

            // With a single registered layout, it is used without asking the user.
            if (dataTable.Rows.Count == 1)
            {
                sRPT = dataTable.Rows[0]["ccrpt_rpt"].ToString();
                return true;
            }

            CALTARIXFormularios objFormularios = new CALTARIXFormularios();
            Util.Trabalho.Descansar();

            if (!objFormularios.CALTARIX_Exibir_Janela_ComboBoxEdit("Modelo de " + sDocumento, "Escolha o modelo de impressão do " + sDocumento + " que vai junto com o documento fiscal:", true, dataTable, "ccrpt_id", "ccrpt_name_pt", out Dicionario fbcModelo, false) || fbcModelo == null)
                return false;

            // The key is trimmed before comparing. A key that matches no row is treated like a
            // cancel.
            DataRow escolhido = dataTable.AsEnumerable().FirstOrDefault(r => r["ccrpt_id"].ToString() == fbcModelo.Chave.Trim());
            if (escolhido == null)
                return false;

            sRPT = escolhido["ccrpt_rpt"].ToString();
            return true;
        }

        internal Exception Exportar(ConexaoSqlClient objConexao, string sFiou_Pkey, CALTARIXCrystalPool.Modo objModo_Unitario, List<string> listArquivos)
        {
            // The key is trimmed and its quotes are doubled because it is embedded in the SQL
            // below.
            string sPKEY = sFiou_Pkey.Trim().Replace("'", "''");

            //Pedidos de venda vinculados
            if (_RPT_Pedido != string.Empty)
            {
                // DISTINCT makes an order linked several times to the same invoice export only
                // once.
                DataTable dataTablePedido = objConexao.Carregar_DataSet("SELECT DISTINCT CONVERT(VARCHAR(36), selo_pkey) AS selo_pkey, selo_docu_numb FROM Fiscal_Document_Out_Sell_Order INNER JOIN Sell_Order ON selo_pkey = fise_selo_fkey WHERE fise_fiou_fkey = '" + sPKEY + "' ORDER BY selo_docu_numb").Tables[0];
                foreach (DataRow dataRow in dataTablePedido.Rows)
                {
                    // The first error stops the export. Files already appended to listArquivos
                    // stay there.
                    Exception exError = Util_Venda_Impressao.Exportar_Pedido(dataRow["selo_pkey"].ToString(), _RPT_Pedido, Classe_Pedido, objModo_Unitario, listArquivos, objConexao);
                    if (exError != null)
                        return exError;
                }
            }

            //Ordens de serviço vinculadas
            if (_RPT_OS != string.Empty)
            {
                DataTable dataTableOS = objConexao.Carregar_DataSet("SELECT DISTINCT CONVERT(VARCHAR(36), oser_pkey) AS oser_pkey, RTRIM(oser_docu_numb) AS oser_docu_numb FROM Fiscal_Document_Out_Item INNER JOIN OS ON oser_pkey = fiot_oser_fkey WHERE fiot_fiou_fkey = '" + sPKEY + "' ORDER BY oser_docu_numb").Tables[0];
                foreach (DataRow dataRow in dataTableOS.Rows)
                {
                    // A new report and pool are created for each order, so each queue holds
                    // exactly one document before it is processed.
                    CALTARIXCrystalReports objCrystalReports = new CALTARIXCrystalReports();
                    objCrystalReports.CALTARIX_SelectionFormula = string.Format("{{OS.oser_pkey}} = '{0}'", dataRow["oser_pkey"]);

                    CALTARIXCrystalPool objPool = new CALTARIXCrystalPool();
                    Exception exError = objPool.CALTARIX_Renderizar_e_Adicionar(objCrystalReports, _RPT_OS, string.Format("OS_{0}", dataRow["oser_docu_numb"]), "");
                    if (exError != null)
                        return exError;

                    exError = objPool.CALTARIX_Processar_Fila(objModo_Unitario, out List<string> listGerados, false);
                    if (exError != null)
                        return exError;

                    // A null list is possible and simply adds nothing.
                    if (listGerados != null)
                        listArquivos.AddRange(listGerados);
                }
            }

            return null;
        }

        /// <summary>
        /// An empty string marks a document type that has no linked orders in the selected
        /// invoices.
        /// </summary>
        private string _RPT_Pedido = string.Empty;
        private string _RPT_OS = string.Empty;
    }
}
