/*
 * Opens screens of this application on behalf of an outside caller, each entry point taking SQL
 * database, server, user and password plus a user key, and registering a logon with them before
 * any form is built. Each method then loads one record by its key into a form and shows it
 * modally. Results go back as a returned Exception rather than a throw: null means success, a
 * message means the logon failed, and an empty message means the user closed the dialog without
 * confirming. Some entry points also pass data back through out parameters.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using CALTARIX.Extensions;

namespace BriveVan
{
    public static class UtilConector
    {
        /// <summary>
        /// The order matters: the logon is registered before the order object and form are created,
        /// so the form loads under that session. The order object is built with only its key set,
        /// and Carregar on the form fetches the rest.
        /// </summary>
        public static Exception Conector_Exibir_PV_Central_Info(string sSQL_Banco_Dados, string sSQL_Servidor,
                                                                string sSQL_Usuario, string sSQL_Senha,
                                                                string sCuse_Pkey, string sSelo_Pkey)
        {
            if (!Util.Logon.Registrar_Logon_Conector(sSQL_Banco_Dados, sSQL_Servidor, sSQL_Usuario, sSQL_Senha, sCuse_Pkey, true))
            {
                return new Exception("Não foi possível registrar logon no conector.");
            }
            BriveVan.Objetos.clsPedido_Venda oPV = new Objetos.clsPedido_Venda(null)
            {
                Pkey = sSelo_Pkey
            };
            BriveVan.Consultas.Central_Informacoes.Pedido_Venda.frmInfo_PV frm = new Consultas.Central_Informacoes.Pedido_Venda.frmInfo_PV();
            frm.Carregar(oPV);
            frm.ShowDialog();
            return null;
        }

        /// <summary>
        /// Same flow as the sales order entry point, but for a budget record and its information
        /// form.
        /// </summary>
        public static Exception Conector_Exibir_ORC_Central_Info(string sSQL_Banco_Dados, string sSQL_Servidor,
                                                                 string sSQL_Usuario, string sSQL_Senha,
                                                                 string sCuse_Pkey, string sSelo_Pkey)
        {
            if (!Util.Logon.Registrar_Logon_Conector(sSQL_Banco_Dados, sSQL_Servidor, sSQL_Usuario, sSQL_Senha, sCuse_Pkey, true))
            {
                return new Exception("Não foi possível registrar logon no conector.");
            }
            BriveVan.Objetos.clsOrcamento oORC = new Objetos.clsOrcamento(null)
            {
                Pkey = sSelo_Pkey
            };
            BriveVan.Consultas.Central_Informacoes.Orcamento.frmInfo_ORC frm = new Consultas.Central_Informacoes.Orcamento.frmInfo_ORC();
            frm.Carregar(oORC);
            frm.ShowDialog();
            return null;
        }

        /// <summary>
        /// Unlike the order entry points, no form is built here; opening the customer information
        /// screen is left to the quick navigation helper with the given key.
        /// </summary>
        public static Exception Conector_Exibir_CLI_Central_Info(string sSQL_Banco_Dados, string sSQL_Servidor,
                                                                 string sSQL_Usuario, string sSQL_Senha,
                                                                 string sCuse_Pkey, string sCust_Pkey)
        {
            if (!Util.Logon.Registrar_Logon_Conector(sSQL_Banco_Dados, sSQL_Servidor, sSQL_Usuario, sSQL_Senha, sCuse_Pkey, true))
            {
                return new Exception("Não foi possível registrar logon no conector.");
            }
            Util.Navegacao_Rapida.Abrir_Central_Informacoes_Cliente(sCust_Pkey, true, false);
            return null;
        }

        /// <summary>
        /// Hands the product key to the quick navigation helper, which opens the product
        /// information screen.
        /// </summary>
        public static Exception Conector_Exibir_PROD_Central_Info(string sSQL_Banco_Dados, string sSQL_Servidor,
                                                                  string sSQL_Usuario, string sSQL_Senha,
                                                                  string sCuse_Pkey, string sProd_Pkey)
        {
            if (!Util.Logon.Registrar_Logon_Conector(sSQL_Banco_Dados, sSQL_Servidor, sSQL_Usuario, sSQL_Senha, sCuse_Pkey, true))
            {
                return new Exception("Não foi possível registrar logon no conector.");
            }
            Util.Navegacao_Rapida.Abrir_Central_Informacoes_Produto(sProd_Pkey, true);
            return null;
        }

        /// <summary>
        /// The invoice object is set on the form before Carregar, because Carregar takes no
        /// argument and reads the invoice from that property.
        /// </summary>
        public static Exception Conector_Exibir_NFP_Volume(string sSQL_Banco_Dados, string sSQL_Servidor,
                                                           string sSQL_Usuario, string sSQL_Senha,
                                                           string sCuse_Pkey, string sFiou_Pkey)
        {
            if (!Util.Logon.Registrar_Logon_Conector(sSQL_Banco_Dados, sSQL_Servidor, sSQL_Usuario, sSQL_Senha, sCuse_Pkey, true))
            {
                return new Exception("Não foi possível registrar logon no conector.");
            }
            BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria.frmNota_Fiscal_Propria_Volumes frm =
                new Faturamento.Manutencao_Notas.Nota_Fiscal_Propria.frmNota_Fiscal_Propria_Volumes()
                {
                    Nota_Fiscal_Propria = new Objetos.clsNota_Fiscal_Propria(null) { Pkey = sFiou_Pkey }
                };
            frm.Carregar();
            frm.ShowDialog();
            return null;
        }

        /// <summary>
        /// Returns null only when the release dialog closes with OK; any other close gives an
        /// Exception with an empty message, so callers can tell a cancel from a logon failure,
        /// which carries a message.
        /// </summary>
        public static Exception Conector_Exibir_PV_Liberar_Pedido(string sSQL_Banco_Dados, string sSQL_Servidor,
                                                                  string sSQL_Usuario, string sSQL_Senha,
                                                                  string sCuse_Pkey, int iSelo_ID)
        {
            if (!Util.Logon.Registrar_Logon_Conector(sSQL_Banco_Dados, sSQL_Servidor, sSQL_Usuario, sSQL_Senha, sCuse_Pkey, true))
            {
                return new Exception("Não foi possível registrar logon no conector.");
            }
            try
            {
                BriveVan.Faturamento.frmLiberacao_Manual oLib = new BriveVan.Faturamento.frmLiberacao_Manual();
                // The release form takes a list of IDs, so the single order ID is wrapped in a
                // one-item list.
                oLib.Carregar(new List<int>() { iSelo_ID });
                if (oLib.ShowDialog() == DialogResult.OK)
                {
                    return null;
                }
                return new Exception(string.Empty);
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// sRetorno is set to empty before anything else so the out parameter has a value on every
        /// path, including a failed logon.
        /// </summary>
        public static Exception Conector_Exibir_Fiin_Importar_Pedido(string sSQL_Banco_Dados,
                                                                     string sSQL_Servidor,
                                                                     string sSQL_Usuario,
                                                                     string sSQL_Senha,
                                                                     string sCuse_Pkey,
                                                                     string sDist_Pkey,
                                                                     out string sRetorno)
        {
            sRetorno = string.Empty;
            if (!Util.Logon.Registrar_Logon_Conector(sSQL_Banco_Dados, sSQL_Servidor, sSQL_Usuario, sSQL_Senha, sCuse_Pkey, true))
            {
                return new Exception("Não foi possível registrar logon no conector.");
            }
            try
            {
                BriveVan.Compras.Receber_Pedido.frmReceber_PC oReceber = new Compras.Receber_Pedido.frmReceber_PC();
                oReceber.Carregar(new Objetos.clsFornecedor(null) { ID = sDist_Pkey });
                // Util.Trabalho.Descansar is called after loading and before the dialog is shown.
                Util.Trabalho.Descansar();
                if (oReceber.ShowDialog() == DialogResult.OK)
                {
                    // Each selected row adds its key and received quantity, both followed by a
                    // pipe: rows (A, 5) and (B, 2) give "A|5|B|2|", with a trailing separator.
                    foreach (DataRow r in oReceber.CALTARIX_Registros_Selecionados.Rows)
                    {
                        sRetorno += $"{r["buoi_pkey"]}|{r["Quantidade_Recebida"]}|";
                    }
                    return null;
                }
                return new Exception(string.Empty);
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Unlike the other entry points, an empty or blank database name skips the logon step, and
        /// the connection string already held by Util.Logon is used. At least one of the budget or
        /// order keys must be given; when both are given, the order key wins.
        /// </summary>
        public static Exception Conector_AZ_Drive_Pedidos(string sSQL_Banco_Dados,
                                                          string sSQL_Servidor,
                                                          string sSQL_Usuario,
                                                          string sSQL_Senha,
                                                          string sCuse_Pkey,
                                                          string sSebu_Pkey,
                                                          string sSelo_Pkey)
        {
            if (!sSQL_Banco_Dados.IsNullOrWhiteSpace() && !Util.Logon.Registrar_Logon_Conector(sSQL_Banco_Dados, sSQL_Servidor, sSQL_Usuario, sSQL_Senha, sCuse_Pkey, true))
            {
                return new Exception("Não foi possível registrar logon no conector.");
            }
            if (sSelo_Pkey.IsNullOrWhiteSpace() && sSebu_Pkey.IsNullOrWhiteSpace())
            {
                return new Exception("Nenhum SEBU ou SELO foi especificado.");
            }
            CALTARIX.ConexaoSqlClient objCon = null;
            try
            {
                objCon = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                string sDocuNumb = string.Empty;
                if (!sSelo_Pkey.IsNullOrWhiteSpace())
                {
                    // Single quotes in the key are doubled so it stays inside the SQL string
                    // literal.
                    sDocuNumb = objCon.Pegar_Campo("SELECT selo_docu_numb FROM Sell_Order WHERE selo_pkey = '" + sSelo_Pkey.Replace("'", "''") + "'", null).ToString();
                }
                else if (!sSebu_Pkey.IsNullOrWhiteSpace())
                {
                    sDocuNumb = objCon.Pegar_Campo("SELECT sebu_docu_numb FROM Sell_Order_Budget WHERE sebu_pkey = '" + sSebu_Pkey.Replace("'", "''") + "'", null).ToString();
                }
                // Only the part before the first hyphen is kept: "1234-02-A" gives "1234". A
                // number without a hyphen is kept whole.
                sDocuNumb = sDocuNumb.Contains("-") ? sDocuNumb.Split('-')[0] : sDocuNumb;
                // The folder path is a fixed prefix followed by the shortened document number and
                // a trailing backslash.
                string sDirBase = "#10:\\" + sDocuNumb + "\\";
                // The thirteen numbered subfolders are requested under the base folder before the
                // form opens, so the document browser always sees the same layout.
                foreach (var sDir in new string[] { "01-Vendas AZ", "02-Compras AZ", "03-Pedido de compras do cliente", "04-Memorial de cálculo", "05-Desenho", "06-Folha de dados", "07-PIT", "08-Prorrogação", "09-Cronograma", "10-Lista de sobressalentes", "11-Outros", "12-Relatórios", "13-KOM" })
                { CALTARIX.IO.Diretorio.Criar(sDirBase + sDir + "\\"); }
                BriveVan.Utilitario.frmDrive_Documentos oFrm = new BriveVan.Utilitario.frmDrive_Documentos();
                oFrm.Carregar(sDirBase);
                oFrm.ShowDialog();
                return null;
            }
            catch
            {
                throw;
            }
            finally
            {
                // The connection is closed in finally, both when the form returns and when an
                // exception is rethrown, but only if it was created and is still open.
                if (objCon != null && objCon.Estado_Conexao == ConnectionState.Open)
                {
                    objCon.Fechar();
                }
            }
        }

        /// <summary>
        /// sProd_Pkey is empty on a failed logon and on a cancelled dialog. A cancel still returns
        /// null, so callers must check for an empty key rather than for an Exception.
        /// </summary>
        public static Exception Conector_Exibir_Gerador_Produtos(string sSQL_Banco_Dados, string sSQL_Servidor,
                                                                 string sSQL_Usuario, string sSQL_Senha,
                                                                 string sCuse_Pkey, out string sProd_Pkey)
        {
            if (!Util.Logon.Registrar_Logon_Conector(sSQL_Banco_Dados, sSQL_Servidor, sSQL_Usuario, sSQL_Senha, sCuse_Pkey, true))
            {
                sProd_Pkey = string.Empty;
                return new Exception("Não foi possível registrar logon no conector.");
            }
            BriveVan.Utilitario.Gerador_Produto.frmGerador_Produto frm = new BriveVan.Utilitario.Gerador_Produto.frmGerador_Produto(int.MinValue, false);
            if (frm.ShowDialog() == DialogResult.OK)
            {
                sProd_Pkey = frm.Produto.Pkey;
            }
            else
            {
                sProd_Pkey = string.Empty;
            }
            return null;
        }

        public static Exception Conector_Exibir_Anexos_Produto(string sSQL_Banco_Dados, string sSQL_Servidor,
                                                               string sSQL_Usuario, string sSQL_Senha,
                                                               string sCuse_Pkey, string sProd_Pkey)
        {
            if (!Util.Logon.Registrar_Logon_Conector(sSQL_Banco_Dados, sSQL_Servidor, sSQL_Usuario, sSQL_Senha, sCuse_Pkey, true))
            {
                return new Exception("Não foi possível registrar logon no conector.");
            }
            BriveVan.Cadastros.Produto.frmCad_Produto_Anexos frm = new Cadastros.Produto.frmCad_Produto_Anexos();
            // The attachments grid is switched to the extra-large explorer icon style before the
            // product is loaded.
            frm.CALTARIX_Controle_RepositorioAnexos.CALTARIX_Setar_Estilo_Explorer(DevExpress.XtraGrid.Views.WinExplorer.WinExplorerViewStyle.ExtraLarge,
                                                                         frm.CALTARIX_Controle_RepositorioAnexos.CALTARIX_BarCheckItem_View_Icone_Extra_Grande);
            frm.Carregar(new Objetos.clsProduto(null) { Pkey = sProd_Pkey });
            frm.ShowDialog();
            return null;
        }
    }
}
