/*
 * Imports spreadsheet prices into the database. The caller passes a DataSet whose first table
 * holds one row per product, with the product code in column 0. For each row, the code is turned
 * into a six-digit string, matched against Product.prod_bar__code, and the matched product key
 * receives the prices. Importar_Lista_Produto_Lista_Preco_11_A_20 first inserts one price-list
 * header and then one item per matched product. Importar_Lista_Product_01_A_10 instead overwrites
 * ten sell-price columns on Product itself. Matched rows get "Atualizado" set to "SIM", so the
 * caller's table needs that column. A row whose code or price fails to convert throws out of the
 * loop after earlier statements have already been sent.
 */
using CALTARIX;
using System;
using System.Linq;
using System.Text;
using System.Data;
using CALTARIX.Winforms;
using BriveVan.Consultas.Filtros;

namespace BriveVan._Especifico.Bebedouro
{
    public static class clsLista_Preco
    { 
        /// <summary>
        /// Numero_Lista is written both as the header's prolp_id and as every item's
        /// plpit_prolp_id, which is what ties the items to the list. The header insert must
        /// therefore run before the loop. celExcel_Preco chooses the price column of each row.
        /// </summary>
        public static void Importar_Lista_Produto_Lista_Preco_11_A_20(ConexaoSqlClient objConexao, DataSet dataSet_Cabecalho, string Nome_Lista_Sufixo, int Numero_Lista, int celExcel_Preco, string Filial, string Nome_Estado)
        {
            SQLEdit _SQL = new SQLEdit();

            // For example, Filial "01", Nome_Estado "SP" and sufixo "11" give the name "01 SP |
            // #11".
            string Nome_Lista = Filial + " " + Nome_Estado + " | #" + Nome_Lista_Sufixo;
            string Criado_Por_Usuario_ID = "0100100001";
            string Observacoes = "Importado via script";

            /**
             * Criando a LISTA de PREÇO PRODUTO
            */
            _SQL = new SQLEdit();
            _SQL.AddNew("Produto_Lista_Preco", SQLEdit.eType.frmType_Insert);
            _SQL.Fd("prolp_id", Numero_Lista, SQLEdit.eSQLEdit_DataType.frmInt);
            _SQL.Fd("prolp_nome", Nome_Lista, SQLEdit.eSQLEdit_DataType.frmVarChar);
            // The list takes effect from the moment of import and gets no end date.
            _SQL.Fd("prolp_data_vigencia_inicio", DateTime.Now, SQLEdit.eSQLEdit_DataType.frmDateTime);
            _SQL.Fd("prolp_data_vigencia_fim", null, SQLEdit.eSQLEdit_DataType.frmDateTime);

            _SQL.Fd("prolp_data_criacao", DateTime.Now, SQLEdit.eSQLEdit_DataType.frmDateTime);
            _SQL.Fd("prolp_criacao_cuse_fkey", Criado_Por_Usuario_ID, SQLEdit.eSQLEdit_DataType.frmVarChar);
            _SQL.Fd("prolp_filial", Filial, SQLEdit.eSQLEdit_DataType.frmVarChar);
            _SQL.Fd("prolp_observacoes", Observacoes, SQLEdit.eSQLEdit_DataType.frmVarChar);
            _SQL.Fd("prolp_joke_01", null, SQLEdit.eSQLEdit_DataType.frmInt);
            _SQL.Fd("prolp_joke_02", null, SQLEdit.eSQLEdit_DataType.frmVarChar);
            _SQL.CreateSQL();
            objConexao.Executar_Sql(_SQL.SQL);
            /**
             * Criando cada item da LISTA de PREÇO PRODUTO
            */
            foreach (DataRow dataRow_Item in dataSet_Cabecalho.Tables[0].Rows)
            {
                //Codigo do Produto
                string str_Codigo_Formatado = (Convert.ToInt32(dataRow_Item[0].ToString().Trim())).ToString("000000");

                //Preco
                decimal dec_Preco = Convert.ToDecimal(dataRow_Item[celExcel_Preco].ToString().Trim());

                //Buscando Produto na coluna Excel
                DataSet dataSet_Produto = new DataSet();
                System.Text.StringBuilder _SB_Produto = new StringBuilder();
                // A code cell " 42 " is trimmed, parsed to 42 and padded to "000042". Stored codes
                // with a different width or with letters will not match, and a non-numeric cell
                // throws. Prices are parsed with Convert.ToDecimal, so the current culture's
                // decimal separator applies.
                _SB_Produto.Append(string.Format(@"select prod_pkey from Product where prod_bar__code='{0}'", str_Codigo_Formatado));
                dataSet_Produto = objConexao.Carregar_DataSet(_SB_Produto.ToString());
                // When no product matches, the row is skipped without setting Atualizado. It keeps
                // its original value, which lets the caller tell which rows were not imported.
                if (dataSet_Produto.Tables[0].Rows.Count <= 0)
                {
                    continue;
                }

                // When several products share the code, only the first returned row is used.
                string Produto_ID = dataSet_Produto.Tables[0].Rows[0][0].ToString();

                _SQL = new SQLEdit();
                _SQL.AddNew("Produto_Lista_Preco_Item", SQLEdit.eType.frmType_Insert);
                _SQL.Fd("plpit_prolp_id", Numero_Lista, SQLEdit.eSQLEdit_DataType.frmInt);
                _SQL.Fd("plpit_prod_fkey", Produto_ID, SQLEdit.eSQLEdit_DataType.frmVarChar);
                // Markup is fixed at zero, and the spreadsheet value is written directly as the
                // item price.
                _SQL.Fd("plpit_markup", 0, SQLEdit.eSQLEdit_DataType.frmInt);
                _SQL.Fd("plpit_preco", dec_Preco, SQLEdit.eSQLEdit_DataType.frmInt);
                _SQL.Fd("plpit_upda_date", DateTime.Now, SQLEdit.eSQLEdit_DataType.frmDateTime);
                _SQL.Fd("plpit_observacoes", "", SQLEdit.eSQLEdit_DataType.frmVarChar);
                _SQL.CreateSQL();
                objConexao.Executar_Sql(_SQL.SQL);

                //Deverá marcar como ATUALIZADO ao final do LOOP
                dataRow_Item["Atualizado"] = "SIM";
            }

        }
        /// <summary>
        /// The column layout is fixed: column 0 holds the code, columns 2 to 11 hold price 1 to
        /// price 10, and column 1 is never read. No price list is created here; the matched Product
        /// row itself is updated.
        /// </summary>
        public static void Importar_Lista_Product_01_A_10(ConexaoSqlClient objConexao, DataSet dataSet_Cabecalho)
        { 
            // One SQLEdit is reused for every row. Each iteration calls Edit to start a new
            // statement before setting fields.
            SQLEdit _SQL = new SQLEdit();
            /**
         * Atualizando a LISTA de PREÇO de cada item
        */
            foreach (DataRow dataRow_Item in dataSet_Cabecalho.Tables[0].Rows)
            {
                //Codigo do Produto
                string str_Codigo_Formatado = (Convert.ToInt32(dataRow_Item[0].ToString().Trim())).ToString("000000");

                //Preco
                decimal dec_Preco_01 = Convert.ToDecimal(dataRow_Item[2].ToString().Trim());
                decimal dec_Preco_02 = Convert.ToDecimal(dataRow_Item[3].ToString().Trim());
                decimal dec_Preco_03 = Convert.ToDecimal(dataRow_Item[4].ToString().Trim());
                decimal dec_Preco_04 = Convert.ToDecimal(dataRow_Item[5].ToString().Trim());
                decimal dec_Preco_05 = Convert.ToDecimal(dataRow_Item[6].ToString().Trim());
                decimal dec_Preco_06 = Convert.ToDecimal(dataRow_Item[7].ToString().Trim());
                decimal dec_Preco_07 = Convert.ToDecimal(dataRow_Item[8].ToString().Trim());
                decimal dec_Preco_08 = Convert.ToDecimal(dataRow_Item[9].ToString().Trim());
                decimal dec_Preco_09 = Convert.ToDecimal(dataRow_Item[10].ToString().Trim());
                decimal dec_Preco_10 = Convert.ToDecimal(dataRow_Item[11].ToString().Trim());


                //Buscando Produto na coluna Excel
                DataSet dataSet_Produto = new DataSet();
                System.Text.StringBuilder _SB_Produto = new StringBuilder();
                _SB_Produto.Append(string.Format(@"select prod_pkey from Product where prod_bar__code='{0}'", str_Codigo_Formatado));
                dataSet_Produto = objConexao.Carregar_DataSet(_SB_Produto.ToString());
                if (dataSet_Produto.Tables[0].Rows.Count <= 0)
                {
                    continue;
                }

                string Produto_ID = dataSet_Produto.Tables[0].Rows[0][0].ToString();

                // The WHERE clause targets only the product key found by the barcode lookup above.
                _SQL.Edit("Product", string.Format("WHERE prod_pkey = '{0}'", Produto_ID), SQLEdit.eType.frmType_Insert);
                // Cell 2 goes to prod_sell_price and cells 3 to 11 go to prod_sell_pric2 through
                // prod_sell_pric10, in order.
                _SQL.Fd("prod_sell_price", dec_Preco_01, SQLEdit.eSQLEdit_DataType.frmInt);
                _SQL.Fd("prod_sell_pric2", dec_Preco_02, SQLEdit.eSQLEdit_DataType.frmInt);
                _SQL.Fd("prod_sell_pric3", dec_Preco_03, SQLEdit.eSQLEdit_DataType.frmInt);
                _SQL.Fd("prod_sell_pric4", dec_Preco_04, SQLEdit.eSQLEdit_DataType.frmInt);
                _SQL.Fd("prod_sell_pric5", dec_Preco_05, SQLEdit.eSQLEdit_DataType.frmInt);
                _SQL.Fd("prod_sell_pric6", dec_Preco_06, SQLEdit.eSQLEdit_DataType.frmInt);
                _SQL.Fd("prod_sell_pric7", dec_Preco_07, SQLEdit.eSQLEdit_DataType.frmInt);
                _SQL.Fd("prod_sell_pric8", dec_Preco_08, SQLEdit.eSQLEdit_DataType.frmInt);
                _SQL.Fd("prod_sell_pric9", dec_Preco_09, SQLEdit.eSQLEdit_DataType.frmInt);
                _SQL.Fd("prod_sell_pric10", dec_Preco_10, SQLEdit.eSQLEdit_DataType.frmInt);
                _SQL.CreateSQL();
                objConexao.Executar_Sql(_SQL.SQL);

                //Deverá marcar como ATUALIZADO ao final do LOOP
                dataRow_Item["Atualizado"] = "SIM";
            }

        }

    }
}
