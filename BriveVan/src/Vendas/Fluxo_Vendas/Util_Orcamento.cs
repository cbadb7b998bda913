/*
 * Prepares budget printing and opens the budget's attachment drive. For printing,
 * _Pegar_Dados_Orcamento uses a short-lived connection to choose the report layout, sets the
 * selection formula and applies the AZ-family adjustment, and Imprimir_Orcamento clears the cancel
 * flag once that returns true. Exibir_Drive either hands AZ-family companies to the connector or
 * opens the drive form with the attachment folder from the business layer. The form's upload and
 * delete events feed Registrar_Anexos_Incluidos and Registrar_Anexo_Excluido, which record the
 * changes in the budget's log.
 */
using System;
using System.IO;
using System.Linq;
using CALTARIX;
using CALTARIX.Extensions;
using BriveVan.Objetos;
using CrystalDecisions.Shared;
using BriveVan.Utilitario;

namespace BriveVan.Vendas.Fluxo_Vendas
{
    public static class Util_Orcamento
    {
        #region Métodos Públicos
        /// <summary>
        /// evt.Cancelar is changed only when data gathering returns true; that helper returns true
        /// or rethrows, so a failure reaches the caller as an exception with the cancel flag
        /// untouched.
        /// </summary>
        public static void Imprimir_Orcamento(clsOrcamento objOrcamento, ref Componentes.CALTARIXCustomRPT.CALTARIXCustomRPT.CALTARIXImprimirEventArgs evt, string sSebu_Pkey)
        {

            // Custumizado
            if (_Pegar_Dados_Orcamento(objOrcamento, ref evt))
            {
                evt.Cancelar = false;
            }
        }

        public static bool Exportar_Pedido(clsOrcamento objPedido, string sCaminho, ExportFormatType Formato)
        {
            return Exportar_Pedido(objPedido, sCaminho, string.Empty, Formato);
        }

        public static bool Exportar_Pedido(clsOrcamento objPedido, string sCaminho, string sArquivo_Nome_Sem_Extensao, ExportFormatType Formato)
        {
            return false;
        }
        #endregion

        #region Métodos Privados
        private static bool _Pegar_Dados_Orcamento(clsOrcamento objOrcamento, ref Componentes.CALTARIXCustomRPT.CALTARIXCustomRPT.CALTARIXImprimirEventArgs evt)
        {
            try
            {
                ConexaoSqlClient objConexao = null;
                try
                {
                    objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                    // Apostrophes are doubled so the key stays inside the SQL string literal, and
                    // a null Pkey becomes an empty string.
                    string sPkey_Sql = objOrcamento.Pkey == null ? string.Empty : objOrcamento.Pkey.ToString().Replace("'", "''");

                    // When the budget row's sebu_mone_fkey is not blank, the _En layout replaces
                    // the report; otherwise evt.RPT keeps whatever the caller set.
                    if (!((objConexao.Pegar_Campo("SELECT sebu_mone_fkey FROM Sell_Order_Budget WHERE sebu_pkey = '" + sPkey_Sql + "'")).ToString()).IsNullOrWhiteSpace())
                    {
                        evt.RPT = "Seller_Sell_Order_Budget_En.rpt";
                    }

                    evt.SelectionFormula = "{Sell_Order_Budget.sebu_pkey} = '" + objOrcamento.Pkey + "'";

                    // The AZ adjustment gets the still-open connection, so it has to run here,
                    // before the finally block closes it.
                    if (Util.Logon.Empresa.ID_Customizacao == "AZ" || Util.Logon.Empresa.ID_Customizacao == "AZ_PERU" || Util.Logon.Empresa.ID_Customizacao == "AZ_CHILE" || Util.Logon.Empresa.ID_Customizacao == "AZ_MEXICO" || Util.Logon.Empresa.ID_Customizacao == "AZ_COLOMBIA")
                    {
                        _Especifico.AZ.Manutencao_OP.UtilAZ.Ajustar_Impressao_Orcamento_AZ(ref evt, objOrcamento.Pkey, objConexao);
                    }

                    return true;
                }
                finally
                {
                    // Closes only a connection that is still open, whether the method returned or
                    // threw.
                    if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                        objConexao.Fechar();
                }
            }
            catch
            {
                throw;
            }
        }

        #region Drive
        public static Exception Exibir_Drive(clsOrcamento objOrcamento)
        {
            if (Util.Logon.Empresa.ID_Customizacao == "AZ" || Util.Logon.Empresa.ID_Customizacao == "AZ_PERU" || Util.Logon.Empresa.ID_Customizacao == "AZ_CHILE" || Util.Logon.Empresa.ID_Customizacao == "AZ_MEXICO" || Util.Logon.Empresa.ID_Customizacao == "AZ_COLOMBIA")
            {	// AZ não utiliza repositorio, usa a pasta do AES
                // AZ-family companies skip the attachment repository and reach the connector with
                // only the budget key filled in.
                return UtilConector.Conector_AZ_Drive_Pedidos(String.Empty, String.Empty, String.Empty, String.Empty, String.Empty, objOrcamento.Pkey, String.Empty);
            }
            else
            {
                ConexaoSqlClient objConexao = null;
                try
                {
                    objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                    // A lookup error is returned without showing anything; the finally block still
                    // closes the connection.
                    Exception erro = Negocios.Vendas.Orcamento.Orcamento.Pasta_Anexos(objOrcamento.ID, out String sCaminho_Base_Anexos, objConexao);
                    if (erro != null)
                        return erro;

                    if (!sCaminho_Base_Anexos.IsNullOrWhiteSpace())
                    {
                        frmDrive_Documentos frm = new frmDrive_Documentos();

                        // ID and number are copied into locals that the handlers capture, so every
                        // event during this dialog logs against this budget.
                        int iSebu_ID = objOrcamento.ID;
                        string sNumero = objOrcamento.Numero;

                        // Handlers are attached before Carregar and ShowDialog so that every
                        // upload and delete made in the modal session is logged.
                        frm.CALTARIX_Drive.CALTARIX_Upload += (object s, Componentes.CALTARIXRepositorioAnexos.CALTARIXRepositorioAnexos.CALTARIX_Upload_EventArgs e) =>
                            Registrar_Anexos_Incluidos(frm.CALTARIX_Drive, e, iSebu_ID, sNumero, sCaminho_Base_Anexos);

                        frm.CALTARIX_Drive.CALTARIX_Excluir += (object s, Componentes.CALTARIXRepositorioAnexos.CALTARIXRepositorioAnexos.CALTARIX_Excluir_EventArgs e) =>
                            Registrar_Anexo_Excluido(e, iSebu_ID, sNumero, sCaminho_Base_Anexos);

                        frm.Carregar(sCaminho_Base_Anexos);
                        frm.ShowDialog();
                    }
                    else
                        Util.Mensagem.Exibir_Aviso("O serviço de anexos não está configurado no seu banco de dados.");

                    // Null means success, including the case where the repository is not
                    // configured and only a warning was shown.
                    return null;
                }
                catch (Exception ex)
                {
                    // Errors are returned rather than thrown, so callers must check the result.
                    return ex;
                }
                finally
                {
                    if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                        objConexao.Fechar();
                }
            }
        }
        #endregion
        #endregion

        #region Outros
        public static void Registrar_Anexos_Incluidos(Componentes.CALTARIXRepositorioDrive.CALTARIXRepositorioDrive objDrive, Componentes.CALTARIXRepositorioAnexos.CALTARIXRepositorioAnexos.CALTARIX_Upload_EventArgs e, int iSebu_ID, string sNumero, string sPasta_Base)
        {
            // Nothing is logged when there is no file list or the budget ID is not positive.
            if (e.Arquivos == null || iSebu_ID <= 0)
                return;

            // Only successful uploads are logged, and only by file name, so "C:\tmp\a.pdf" is
            // recorded as "a.pdf".
            var listNomes = e.Arquivos.Where(a => a.Sucesso).Select(a => Path.GetFileName(a.Arquivo)).ToList();
            if (listNomes.Count == 0)
                return;

            // The drive's current folder is passed along with the base folder and the file names.
            Exception erro = Negocios.Vendas.Orcamento.Orcamento.Registrar_Anexos_Incluidos(iSebu_ID, sNumero, sPasta_Base, objDrive.CALTARIX_Pasta_Atual, listNomes);
            if (erro != null)
            {
                // The busy state is ended before the dialog; the files are already stored, so the
                // warning reports only that logging failed.
                Util.Trabalho.Descansar();
                Util.Mensagem.Exibir_Aviso(
                    "Os arquivos abaixo foram anexados, mas não entraram no log do orçamento:" + Environment.NewLine +
                    Environment.NewLine +
                    String.Join(Environment.NewLine, listNomes) + Environment.NewLine +
                    Environment.NewLine +
                    erro.Message
                );
            }
        }

        /// <summary>
        /// Trata o evento de exclusão do repositório de anexos, impedindo que o item
        /// seja excluído do repositório caso haja motivos para isso.
        /// </summary>
        /// <param name="e">Evento gerado pelo repositório de anexos.</param>
        /// <param name="iSebu_ID">ID do orçamento que recebeu o anexo</param>
        /// <param name="sNumero">Número do orçamento que recebeu o anexo</param>
        /// <param name="sPasta_Base">Path base da pasta de todos os orçamentos</param>
        public static void Registrar_Anexo_Excluido(Componentes.CALTARIXRepositorioAnexos.CALTARIXRepositorioAnexos.CALTARIX_Excluir_EventArgs e, int iSebu_ID, string sNumero, string sPasta_Base)
        {
            // Same guard as for uploads: no file or no positive budget ID means the delete is not
            // logged.
            if (e.Arquivo == null || iSebu_ID <= 0)
                return;

            // The name is Nome plus the lowercased extension; for example, Nome "Contrato" with
            // Extensao ".PDF" gives "Contrato.pdf".
            Exception erro = Negocios.Vendas.Orcamento.Orcamento.Registrar_Anexo_Excluido(iSebu_ID, sNumero, sPasta_Base, e.Arquivo.Local, e.Arquivo.Nome + e.Arquivo.Extensao.ToLower());
            if (erro != null)
            {
                // A logging failure blocks the delete, so a file is never removed without an entry
                // in the log.
                e.Cancelar = true;
                e.Cancelar_Exception = erro;
            }
        }
        #endregion
    }
}
