/*
 * Opens modal screens for sales orders, budgets, customers, products, invoices and purchase
 * receipts, each through a static method that takes database credentials, a user key and a record
 * key. Every method first tries to register the connector logon with those credentials, and if
 * that fails it returns an Exception carrying a message and shows no form. Outcomes are returned
 * as an Exception rather than thrown: null means success. A method that hands data back to its
 * caller also fills an out parameter. The drive method is the exception to this pattern, since it
 * reads a document number from the database and creates a folder tree before showing its form.
 */
using CALTARIX.Extensions;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace BriveVan
{
    /// <summary>
    /// Holds no state of its own, so each method depends only on its arguments and on what the
    /// logon step sets up.
    /// </summary>
    public static class UtilConector
    {
        #region Métodos Públicos

        /// <summary>
        /// Only the key is placed on a new sales order object, and the form's Carregar loads the
        /// rest. Null is returned once the dialog closes, whatever button closed it.
        /// </summary>
        public static Exception Conector_Exibir_PV_Central_Info(String sSQL_Banco_Dados, String sSQL_Servidor, String sSQL_Usuario, String sSQL_Senha, String sCuse_Pkey, String sSelo_Pkey)
        {
            // On logon failure this returns before any form is built, so the caller only gets the
            // message.
            if (!Util.Logon.Registrar_Logon_Conector(sSQL_Banco_Dados, sSQL_Servidor, sSQL_Usuario, sSQL_Senha, sCuse_Pkey, true)) return new System.Exception("Não foi possível registrar logon no conector.");

            Objetos.clsPedido_Venda loPV = new Objetos.clsPedido_Venda();
            loPV.Pkey = sSelo_Pkey;

            BriveVan.Consultas.Central_Informacoes.Pedido_Venda.frmInfo_PV loTela_Info = new Consultas.Central_Informacoes.Pedido_Venda.frmInfo_PV();
            loTela_Info.Carregar(loPV);
            loTela_Info.ShowDialog();

            return null;
        }

        /// <summary>
        /// Follows the same steps as the sales order method, but with a budget object and its own
        /// information form.
        /// </summary>
        public static Exception Conector_Exibir_ORC_Central_Info(String sSQL_Banco_Dados, String sSQL_Servidor, String sSQL_Usuario, String sSQL_Senha, String sCuse_Pkey, String sSelo_Pkey)
        {
            if (!Util.Logon.Registrar_Logon_Conector(sSQL_Banco_Dados, sSQL_Servidor, sSQL_Usuario, sSQL_Senha, sCuse_Pkey, true)) return new System.Exception("Não foi possível registrar logon no conector.");
            
            Objetos.clsOrcamento loORC = new Objetos.clsOrcamento();
            loORC.Pkey = sSelo_Pkey;

            BriveVan.Consultas.Central_Informacoes.Orcamento.frmInfo_ORC loTela_Info = new Consultas.Central_Informacoes.Orcamento.frmInfo_ORC();
            loTela_Info.Carregar(loORC);
            loTela_Info.ShowDialog();

            return null;
        }

        /// <summary>
        /// Hands the customer key straight to the quick navigation helper, and the exchange does
        /// not report how the screen closed.
        /// </summary>
        public static Exception Conector_Exibir_CLI_Central_Info(String sSQL_Banco_Dados, String sSQL_Servidor, String sSQL_Usuario, String sSQL_Senha, String sCuse_Pkey, String sCust_Pkey)
        {
            if (!Util.Logon.Registrar_Logon_Conector(sSQL_Banco_Dados, sSQL_Servidor, sSQL_Usuario, sSQL_Senha, sCuse_Pkey, true)) return new System.Exception("Não foi possível registrar logon no conector.");

            Util.Navegacao_Rapida.Abrir_Central_Informacoes_Cliente(sCust_Pkey, true);

            return null;
        }

        /// <summary>
        /// Passes the product key to the quick navigation helper, as the customer method does.
        /// </summary>
        public static Exception Conector_Exibir_PROD_Central_Info(String sSQL_Banco_Dados, String sSQL_Servidor, String sSQL_Usuario, String sSQL_Senha, String sCuse_Pkey, String sProd_Pkey)
        {
            if (!Util.Logon.Registrar_Logon_Conector(sSQL_Banco_Dados, sSQL_Servidor, sSQL_Usuario, sSQL_Senha, sCuse_Pkey, true)) return new System.Exception("Não foi possível registrar logon no conector.");

            Util.Navegacao_Rapida.Abrir_Central_Informacoes_Produto(sProd_Pkey, true);

            return null;
        }

        /// <summary>
        /// The invoice object must be assigned to the form's property before Carregar runs, because
        /// Carregar takes no argument.
        /// </summary>
        public static Exception Conector_Exibir_NFP_Volume(String sSQL_Banco_Dados, String sSQL_Servidor, String sSQL_Usuario, String sSQL_Senha, String sCuse_Pkey, String sFiou_Pkey)
        {
            if (!Util.Logon.Registrar_Logon_Conector(sSQL_Banco_Dados, sSQL_Servidor, sSQL_Usuario, sSQL_Senha, sCuse_Pkey, true)) return new System.Exception("Não foi possível registrar logon no conector.");

            BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria.frmNota_Fiscal_Propria_Despacho loTela_Despacho = new Faturamento.Manutencao_Notas.Nota_Fiscal_Propria.frmNota_Fiscal_Propria_Despacho();
            loTela_Despacho.Nota_Fiscal_Propria = new Objetos.clsNota_Fiscal_Propria() { Pkey = sFiou_Pkey };

            loTela_Despacho.Carregar();
            loTela_Despacho.ShowDialog();
            return null;
        }

        /// <summary>
        /// Here the dialog result matters. OK gives null, and any other close gives an Exception
        /// with an empty message, so callers must check for null rather than read the message.
        /// </summary>
        public static Exception Conector_Exibir_PV_Liberar_Pedido(String sSQL_Banco_Dados, String sSQL_Servidor, String sSQL_Usuario, String sSQL_Senha, String sCuse_Pkey, Int32 iSelo_ID)
        {
            if (!Util.Logon.Registrar_Logon_Conector(sSQL_Banco_Dados, sSQL_Servidor, sSQL_Usuario, sSQL_Senha, sCuse_Pkey, true)) return new System.Exception("Não foi possível registrar logon no conector.");

            try
            {
                BriveVan.Faturamento.frmLiberacao_Manual loTela_Liberacao = new Faturamento.frmLiberacao_Manual();
                // The single order ID is wrapped in a one-item list because the release form loads
                // a list.
                loTela_Liberacao.Carregar(new List<Int32>() { iSelo_ID });

                if (loTela_Liberacao.ShowDialog() == DialogResult.OK)  
                {
                    return null;
                }

                return new System.Exception(String.Empty);
            }
            catch
            {
                throw;
            }
        }

        public static Exception Conector_Exibir_Fiin_Importar_Pedido(String sSQL_Banco_Dados, String sSQL_Servidor, String sSQL_Usuario, String sSQL_Senha, String sCuse_Pkey, String sDist_Pkey, out String sRetorno)
        {
            // Set first so the out parameter has a value on every return path, including a failed
            // logon.
            sRetorno = String.Empty;
            if (!Util.Logon.Registrar_Logon_Conector(sSQL_Banco_Dados, sSQL_Servidor, sSQL_Usuario, sSQL_Senha, sCuse_Pkey, true)) return new System.Exception("Não foi possível registrar logon no conector.");

            try
            {
                BriveVan.Compras.Receber_Pedido.frmReceber_PC loTela_Receber_PC = new Compras.Receber_Pedido.frmReceber_PC();
                loTela_Receber_PC.Carregar(new Objetos.clsFornecedor() { ID = sDist_Pkey });
                Util.Trabalho.Descansar();

                if (loTela_Receber_PC.ShowDialog() == DialogResult.OK)
                {
                    DataTable loRegistros_Fiin = loTela_Receber_PC.CALTARIX_Registros_Selecionados;

                    foreach (DataRow loRegistro in loRegistros_Fiin.Rows)
                    {
                        // Appends each selected row as key, then received quantity, each followed
                        // by a pipe. For example, rows (A, 5) and (B, 2) give "A|5|B|2|", with a
                        // trailing pipe, and no selected rows leave it empty.
                        sRetorno = $"{sRetorno}{loRegistro["buoi_pkey"]}|{loRegistro["Quantidade_Recebida"]}|";
                    }

                    return null;
                }

                // Any close other than OK returns an Exception with an empty message and leaves
                // sRetorno empty.
                return new System.Exception(String.Empty);
            }
            catch
            {
                throw;
            }
        }

        public static Exception Conector_AZ_Drive_Pedidos(String sSQL_Banco_Dados, String sSQL_Servidor, String sSQL_Usuario, String sSQL_Senha, String sCuse_Pkey, String sSebu_Pkey, String sSelo_Pkey)
        {
            // The logon is registered only when a database name is given. Otherwise the connection
            // string already held by Util.Logon is used as it is.
            if (!sSQL_Banco_Dados.IsNullOrWhiteSpace())
            {
                if (!Util.Logon.Registrar_Logon_Conector(sSQL_Banco_Dados, sSQL_Servidor, sSQL_Usuario, sSQL_Senha, sCuse_Pkey, true)) return new System.Exception("Não foi possível registrar logon no conector.");
            }

            // At least one key is required. If both are given, the order key wins, because it is
            // checked first below.
            if (sSelo_Pkey.IsNullOrWhiteSpace() && sSebu_Pkey.IsNullOrWhiteSpace()) return new System.Exception("Nenhum SEBU ou SELO foi especificado.");

            CALTARIX.ConexaoSqlClient loConexao = null;

            try
            {
                loConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                String sMeuPedido = String.Empty;
                // Single quotes are doubled before the key goes into the SQL text. The field
                // result is turned into a string for the split below.
                if (!sSelo_Pkey.IsNullOrWhiteSpace()) sMeuPedido = loConexao.Pegar_Campo($"SELECT selo_docu_numb FROM Sell_Order WHERE selo_pkey = '{sSelo_Pkey.Replace("'", "''")}'").ToString();
                else if (!sSebu_Pkey.IsNullOrWhiteSpace()) sMeuPedido = loConexao.Pegar_Campo($"SELECT sebu_docu_numb FROM Sell_Order_Budget WHERE sebu_pkey = '{sSebu_Pkey.Replace("'", "''")}'").ToString();

                // Only the text before the first '-' is kept. A document number with no '-'
                // is kept whole.
                sMeuPedido = sMeuPedido.Contains("-") ? sMeuPedido.Split('-')[0] : sMeuPedido;

                // The order folder path is a fixed prefix plus the trimmed number plus a
                // backslash, so a number of 1234 gives the prefix followed by "1234\".
                String sDiretorio_Pedido = @"#10:\" + sMeuPedido + @"\";

                String[] arrDiretorios = { "01-Vendas AZ", "02-Compras AZ", "03-Pedido de compras do cliente", "04-Memorial de cálculo", "05-Desenho", "06-Folha de dados", "07-PIT", "08-Prorrogação", "09-Cronograma", "10-Lista de sobressalentes", "11-Outros", "12-Relatórios", "13-KOM" };
                // Each of the thirteen fixed subfolders is created under the order folder before
                // the form opens. The form is then pointed at the order folder itself.
                foreach (String sDiretorio in arrDiretorios) CALTARIX.IO.Diretorio.Criar($"{sDiretorio_Pedido}{sDiretorio}\\");

                BriveVan._Especifico.AZ.Vendas.Drive_Pedidos.frmDrive_Pedidos loTela = new _Especifico.AZ.Vendas.Drive_Pedidos.frmDrive_Pedidos();
                loTela.Carregar(sDiretorio_Pedido);
                loTela.ShowDialog();

                return null;
            }
            catch
            {
                throw;
            }
            finally
            {
                // The finally block runs only after the dialog closes, so the connection stays
                // open while the form is shown. It is closed only if it is still open.
                if (loConexao != null && loConexao.Estado_Conexao == ConnectionState.Open) loConexao.Fechar();
            }
        }

        public static Exception Conector_Exibir_Gerador_Produtos(String sSQL_Banco_Dados, String sSQL_Servidor, String sSQL_Usuario, String sSQL_Senha, String sCuse_Pkey, out String sProd_Pkey)
        {
            // sProd_Pkey is assigned on every path. A failed logon leaves it empty next to the
            // error.
            if (!Util.Logon.Registrar_Logon_Conector(sSQL_Banco_Dados, sSQL_Servidor, sSQL_Usuario, sSQL_Senha, sCuse_Pkey, true))
            {
                sProd_Pkey = String.Empty;
                return new System.Exception("Não foi possível registrar logon no conector.");
            }

            Utilitario.Gerador_Produto.frmGerador_Produto loTela_Gerador_Produto = new Utilitario.Gerador_Produto.frmGerador_Produto(Int32.MinValue, false);
            // A cancelled dialog still returns null, unlike the release and receipt methods. The
            // caller tells the two apart only by an empty sProd_Pkey.
            if (loTela_Gerador_Produto.ShowDialog() == DialogResult.OK)
            {
                sProd_Pkey = loTela_Gerador_Produto.Produto.Pkey;
            }
            else
            {
                sProd_Pkey = String.Empty;
            }
            return null;
        }

        public static Exception Conector_Exibir_Anexos_Produto(String sSQL_Banco_Dados, String sSQL_Servidor, String sSQL_Usuario, String sSQL_Senha, String sCuse_Pkey, String sProd_Pkey)
        {
            if (!Util.Logon.Registrar_Logon_Conector(sSQL_Banco_Dados, sSQL_Servidor, sSQL_Usuario, sSQL_Senha, sCuse_Pkey, true)) return new System.Exception("Não foi possível registrar logon no conector.");

            BriveVan.Cadastros.Produto.frmCad_Produto_Anexos loTela = new Cadastros.Produto.frmCad_Produto_Anexos();
            // The attachments grid is switched to the extra-large explorer view, with its matching
            // toolbar item, before the product is loaded.
            loTela.CALTARIX_Controle_RepositorioAnexos.CALTARIX_Setar_Estilo_Explorer(DevExpress.XtraGrid.Views.WinExplorer.WinExplorerViewStyle.ExtraLarge, loTela.CALTARIX_Controle_RepositorioAnexos.CALTARIX_BarCheckItem_View_Icone_Extra_Grande);
            loTela.Carregar(new Objetos.clsProduto() { Pkey = sProd_Pkey });
            loTela.ShowDialog();

            return null;
        }

        #endregion Métodos Públicos
    }
}
