/*
 * Finishes a purchase order after it is created or edited. It first shows a price dialog, then
 * reads the order header and items through one stored procedure and runs a chain of updates over a
 * single connection. Depending on buyo_moty_fkey it flags the order's products, rewrites product
 * bar codes from a placeholder template using a supplier abbreviation typed by the user, and, on
 * inclusion, numbers the order under a seal prefix and moves linked sales order items to a new
 * status with a log row. Finally it rebuilds the order's installment rows from its payment
 * condition.
 */
using CALTARIX;
using CALTARIX.Extensions;
using BriveVan.Componentes;
using BriveVan.Objetos;
using DevExpress.XtraRichEdit;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace BriveVan._Especifico.FENVETOR.Compras
{
    public class UtilCompras
    {
        /// <summary>
        /// Returns null on success and the caught exception on failure instead of throwing, so
        /// callers must check the result. bInclusao turns on the seal numbering and the sales item
        /// status update; sSelo_Docu_Numb is used only when bInclusao is true and it is not blank.
        /// </summary>
        public static Exception Ajustar_Pedido_Compra(Int32 buyo_id, Boolean bInclusao, String sSelo_Docu_Numb)
        {
            ConexaoSqlClient myConexao = null;

            try
            {
                frmPedido_Compra_Preco frm = new frmPedido_Compra_Preco
                {
                    ID = buyo_id
                };
                // The dialog is modal and its result is not read, so every step below runs however
                // it is closed, and before any connection is opened.
                frm.ShowDialog();

                // This one connection carries every statement below. It is closed on each exit
                // path, including the not-found return and the catch block.
                myConexao = new ConexaoSqlClient(BriveVan.Global.GlobalUtil.Logon.String_Conexao);

                Stored_Procedure mySP;
                StringBuilder mySQL;

                // Obter os dados do Pedido de Compra
                mySP = new Stored_Procedure("sp_FENVETOR_Negocios_Ajustar_Pedido_Compra");
                mySP.Adicionar_Parametro("@buyo_id", SqlDbType.Int, buyo_id, false);

                myConexao.Carregar_Stored_Procedure(mySP);

                // Table 0 holds the order header and table 1 its items. An empty table 0 ends the
                // method with an error after closing the connection, and no update runs.
                if (mySP.Retorno_DataSet.Tables[0].Rows.Count == 0)
                {
                    myConexao.Fechar();

                    return new Exception($"Pedido de Compra ID {buyo_id} não encontrado.");
                }

                DataRow drBuy_Order = mySP.Retorno_DataSet.Tables[0].Rows[0];
                DataTable dtBuy_Order_Iten = mySP.Retorno_DataSet.Tables[1];

                // Only for this one buyo_moty_fkey value do the order's products get
                // prod_fal3_fkey set. The next block covers this value and one more.
                if (drBuy_Order["buyo_moty_fkey"].ToString() == "010076")
                {
                    mySQL = new StringBuilder();
                    mySQL.AppendLine("UPDATE Product");
                    mySQL.AppendLine("SET prod_fal3_fkey = '01460101'");
                    mySQL.AppendLine("FROM Buy_Order_Iten");
                    mySQL.AppendLine("INNER JOIN Product ON buoi_prod_fkey = prod_pkey");
                    mySQL.AppendLine($"WHERE buoi_buyo_fkey = '{drBuy_Order["buyo_pkey"].ToString().Replace("'", "''")}'");
                    myConexao.Executar_Sql(mySQL.ToString());
                }

                // For either listed value, every product on the order gets
                // prod_loja_virtual_enviar = 1. Both updates join Buy_Order_Iten to Product on the
                // order's buyo_pkey, with quotes in the key doubled.
                if (drBuy_Order["buyo_moty_fkey"].ToString() == "010076" || drBuy_Order["buyo_moty_fkey"].ToString() == "010071")
                {
                    mySQL = new StringBuilder();
                    mySQL.AppendLine("UPDATE Product");
                    mySQL.AppendLine("SET prod_loja_virtual_enviar = 1");
                    mySQL.AppendLine("FROM Buy_Order_Iten");
                    mySQL.AppendLine("INNER JOIN Product ON buoi_prod_fkey = prod_pkey");
                    mySQL.AppendLine($"WHERE buoi_buyo_fkey = '{drBuy_Order["buyo_pkey"].ToString().Replace("'", "''")}'");
                    myConexao.Executar_Sql(mySQL.ToString());
                }
                // Ajustar o Código do produto para o padrão PL

                String sPattern = @"@N.*?/";
                // The nested interpolation yields the trimmed document number followed by a slash:
                // "1234 " gives "1234/".
                String replacement = $"{$"{drBuy_Order["buyo_docu_numb"].ToString().Trim()}"}/";

                if (dtBuy_Order_Iten.Rows.Count > 0)
                {
                    // Pegar a Sigla
                    String sSigla = String.Empty;

                    BriveVan.Componentes.CALTARIXFormularios.CALTARIXFormularios myCALTARIXForms = new BriveVan.Componentes.CALTARIXFormularios.CALTARIXFormularios();

                    // The abbreviation prompt appears only when the order has items. The returned
                    // Boolean carries the user's confirmation, and sSigla comes back through ref.
                    Boolean bChecked = myCALTARIXForms.CALTARIX_Exibir_Janela_TextEdit("Informe a sigla de fornecedor para o código:", "Esta sigla será utilizada para formação do código no padrão PL-0000.0/0/0SIGLA",
                        false, ref sSigla);

                    // Cancelling, or leaving the abbreviation blank, skips every bar code change,
                    // but the steps after this block still run.
                    if (bChecked && !String.IsNullOrWhiteSpace(sSigla))
                    {
                        foreach (DataRow drBuy_Order_Iten in dtBuy_Order_Iten.Rows)
                        {
                            // Ajustando o código
                            String sBar_Code_Old = drBuy_Order_Iten["prod_bar__code"].ToString().Trim();
                            String sPadrao_Code_New;
                            // Placeholders are replaced in the order @N, @T, @X. The lazy pattern
                            // matches "@N" up to the first slash. With document "1234", Qtde_Itens
                            // 5 and abbreviation "AB", "PL-@N/@T/@X" becomes "PL-1234/@T/@X", then
                            // "PL-1234/5/@X", then "PL-1234/5/AB".
                            sPadrao_Code_New = System.Text.RegularExpressions.Regex.Replace(sBar_Code_Old, sPattern, replacement);
                            // Qtde_Itens comes from the header, so every item gets the same count.
                            // "N0" uses the current culture's group separator, so 1500 may appear
                            // as "1,500" or "1.500".
                            sPadrao_Code_New = sPadrao_Code_New.Replace("@T", Convert.ToInt32(drBuy_Order["Qtde_Itens"]).ToString("N0"));
                            sPadrao_Code_New = sPadrao_Code_New.Replace("@X", sSigla);

                            // Only codes that actually changed are written. A code without
                            // placeholders therefore sends no update.
                            if (sBar_Code_Old != sPadrao_Code_New)
                            {
                                mySQL = new StringBuilder();
                                mySQL.AppendLine("UPDATE Product");
                                mySQL.AppendLine($"SET prod_bar__code = '{sPadrao_Code_New.Replace("'", "''")}'");
                                mySQL.AppendLine($"WHERE prod_pkey = '{drBuy_Order_Iten["buoi_prod_fkey"].ToString().Replace("'", "''")}'");
                                myConexao.Executar_Sql(mySQL.ToString());
                            }
                        }
                    }
                }

                // Ajustar o Selo
                if (bInclusao && !String.IsNullOrWhiteSpace(sSelo_Docu_Numb))
                {
                    // Counts orders whose document number starts with the seal plus a slash. LEFT
                    // with Length + 1 covers exactly that prefix, so "S12" matches "S12/1" but not
                    // "S123/1".
                    Int32 iNDoc = Convert.ToInt32(myConexao.Pegar_Campo($"SELECT COUNT(0) FROM Buy_Order WHERE LEFT(buyo_docu_numb, {sSelo_Docu_Numb.Length + 1}) = '{sSelo_Docu_Numb.Replace("'", "''")}/'", null));

                    SQLEdit mySQLEdit = new SQLEdit();
                    mySQLEdit.Edit("Buy_Order", $"WHERE buyo_id = {buyo_id}", SQLEdit.eType.Update);
                    // The order takes the next suffix: with "S12/1" and "S12/2" present, iNDoc is
                    // 2 and the number becomes "S12/3".
                    mySQLEdit.Fd("buyo_docu_numb", $"{sSelo_Docu_Numb}/{iNDoc + 1}", SQLEdit.eSQLEdit_DataType.Texto_Comum);
                    mySQLEdit.CreateSQL();
                    myConexao.Executar_Sql(mySQLEdit.SQL);
                }

                // Only sales order items referenced by this order's items (buoi_seli_fkey not
                // null) are touched.
                if (bInclusao)
                {
                    // Caso seja gerado um pedido de compra de reposição, atualiza o status do item do pedido de venda, de DISPONÍVEL para PEDIDO DE COMPRA
                    mySQL = new StringBuilder();
                    mySQL.AppendLine("SELECT buoi_seli_fkey");
                    mySQL.AppendLine("FROM Buy_Order_Iten");
                    mySQL.AppendLine("INNER JOIN Buy_Order ON buoi_buyo_fkey = buyo_pkey");
                    mySQL.AppendLine($"WHERE buyo_id = {buyo_id}");
                    mySQL.AppendLine("    AND NOT buoi_seli_fkey IS NULL");

                    DataSet dsSell_Order_Iten = myConexao.Carregar_DataSet(mySQL.ToString());

                    if (dsSell_Order_Iten.Tables[0].Rows.Count > 0)
                    {
                        // The status updates and their log inserts share one transaction. It is
                        // opened only when at least one linked item exists and is committed after
                        // the last one.
                        myConexao.Transacao_Begin();

                        foreach (DataRow dr in dsSell_Order_Iten.Tables[0].Rows)
                        {
                            SQLEdit mySQLEdit = new SQLEdit();
                            mySQLEdit.Edit("Sell_Order_Iten", $"WHERE seli_pkey = '{dr["buoi_seli_fkey"].ToString().Replace("'", "''")}'", SQLEdit.eType.Update);
                            // Each linked Sell_Order_Iten gets seli_selip_id 10. The log row below
                            // records the same id, the current session and a fixed remark.
                            mySQLEdit.Fd("seli_selip_id", "10", SQLEdit.eSQLEdit_DataType.Inteiro);
                            mySQLEdit.CreateSQL();
                            myConexao.Executar_Sql(mySQLEdit.SQL);

                            // Log de Mudança de Status de Item do Pedido de Venda
                            mySQLEdit = new SQLEdit();
                            mySQLEdit.AddNew("Sell_Order_Iten_Position_Log", SQLEdit.eType.Update);
                            mySQLEdit.Fd("soipl_seli_fkey", dr["buoi_seli_fkey"].ToString(), SQLEdit.eSQLEdit_DataType.Texto_Comum);
                            mySQLEdit.Fd("soipl_selip_id", "10", SQLEdit.eSQLEdit_DataType.Inteiro);
                            mySQLEdit.Fd("soipl_data", "GETDATE()", SQLEdit.eSQLEdit_DataType.Data_e_Hora);
                            mySQLEdit.Fd("soipl_sessa_id", Util.Sessao.Sessao_Atual.ID, SQLEdit.eSQLEdit_DataType.Inteiro);
                            mySQLEdit.Fd("soipl_observacoes", "GERADO VIA ATMOS - GERAÇÃO DE PC VIA TELA DE DISPONÍVEL", SQLEdit.eSQLEdit_DataType.Texto_Comum);
                            mySQLEdit.CreateSQL();
                            myConexao.Executar_Sql(mySQLEdit.SQL);
                        }

                        myConexao.Transacao_Commit();
                    }
                }

                // Duplicatas
                mySQL = new StringBuilder();
                // Existing installment rows are deleted first, so the inserts below replace them
                // instead of adding to them. If the condition has no balance installments, the
                // order ends with none.
                mySQL.AppendLine($"DELETE Buy_Order_ToPay WHERE buytp_buyo_id = {buyo_id}");
                myConexao.Executar_Sql(mySQL.ToString());

                clsPedido_Compra myPedido = new clsPedido_Compra(BriveVan.Global.GlobalUtil.Sessao.Sessao_Atual, myConexao)
                {
                    ID = buyo_id,
                };
                // The order is reloaded on the same connection to read its payment condition id,
                // which then loads the condition and its installments.
                myPedido.Carregar();

                clsCondicao_Pagamento myCondicao = new clsCondicao_Pagamento(BriveVan.Global.GlobalUtil.Sessao.Sessao_Atual, myConexao)
                {
                    ID = myPedido.Condicao_Pagamento.ID,
                };
                myCondicao.Carregar();

                // Parcelas_Saldo is sorted by Sequencia, then Dias, so rows are inserted in the
                // condition's sequence.
                List<clsCondicao_Pagamento_Parcela> listParcelas = myCondicao.Parcelas_Saldo
                    .OrderBy(x => x.Sequencia)
                    .ThenBy(x => x.Dias)
                    .ToList();

                if (listParcelas.Count > 0)
                {
                    foreach (clsCondicao_Pagamento_Parcela objParcela in listParcelas)
                    {
                        mySP = new Stored_Procedure("sp_clsPedido_Compra_Duplicata_Salvar_Inserir");

                        mySP.Adicionar_Parametro("@buytp_buyo_id", SqlDbType.Int, buyo_id, false);
                        // Every row is sent with @buytp_sequ 0, and the value returned in @chave
                        // is not read.
                        mySP.Adicionar_Parametro("@buytp_sequ", SqlDbType.Int, 0, false);
                        mySP.Adicionar_Parametro("@buytp_dias", SqlDbType.Int, objParcela.Dias, false);
                        mySP.Adicionar_Parametro("@buytp_perc", SqlDbType.Decimal, objParcela.Percentual, false);

                        // An installment without a payment type is saved with NULL in
                        // @buytp_acpa_fkey.
                        if (objParcela.Tipo_Pagamento != null)
                            mySP.Adicionar_Parametro("@buytp_acpa_fkey", SqlDbType.Char, objParcela.Tipo_Pagamento.ID, false);
                        else
                            mySP.Adicionar_Parametro("@buytp_acpa_fkey", SqlDbType.Char, DBNull.Value, false);

                        mySP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);

                        myConexao.Carregar_Stored_Procedure(mySP);
                    }
                }

                myConexao.Fechar();

                return null;
            }
            catch (Exception err)
            {
                // The connection is closed only if it was created and is still open. The exception
                // is handed back, not rethrown.
                if (myConexao != null && myConexao.Estado_Conexao == ConnectionState.Open)
                    myConexao.Fechar();

                return err;
            }
        }
    }

    /// <summary>
    /// Installment values. Each property starts at its type's MinValue rather than zero, so an
    /// unassigned field can be told apart from a real zero.
    /// </summary>
    public class Duplicata
    {
        public DateTime Data_Entrega { get; set; } = DateTime.MinValue;
        public Int32 Dias { get; set; } = Int32.MinValue;
        public Decimal Percentual { get; set; } = Decimal.MinValue;
        public DateTime Vencimento { get; set; } = DateTime.MinValue;
        public Decimal Valor { get; set; } = Decimal.MinValue;
    }

    /// <summary>
    /// One grid row of generated payables: an order item (bar code, description, id, total) paired
    /// with an installment's days, percentage (held as text), base date and due date.
    /// </summary>
    public class GerarFinanceiro
    {
        public String GridCol_prod_bar__code { get; set; } = String.Empty;
        public String GridCol_prod_desc { get; set; } = String.Empty;
        public Int32 GridCol_buoi_id { get; set; }
        public Decimal GridCol_Total_Item { get; set; }
        public Int32 GridCol_buytp_dias { get; set; }
        public String GridCol_buytp_perc { get; set; } = String.Empty;
        public DateTime GridCol_Data_Base { get; set; } = DateTime.MinValue;
        public DateTime GridCol_Vencimento { get; set; } = DateTime.MinValue;
        public Decimal GridCol_Total_Titulo_Original { get; set; }
        public Decimal GridCol_Adiantamento_Perc { get; set; }
        public Decimal GridCol_Adiantamento_Valor { get; set; }
        /// <summary>
        /// Net installment amount after the advance. An original of 1000 with an advance of 250
        /// gives 750. GridCol_Adiantamento_Perc takes no part here.
        /// </summary>
        public Decimal GridCol_Total_Titulo_Final
        {
            get
            {
                return this.GridCol_Total_Titulo_Original - this.GridCol_Adiantamento_Valor;
            }
        }
    }
}
