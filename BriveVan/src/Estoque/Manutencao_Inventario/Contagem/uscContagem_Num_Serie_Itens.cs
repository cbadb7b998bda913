/*
 * Shows the items of a serial-number inventory count and lets the user drop single lots from it.
 * Carregar must be called first: it stores the inventory in myInventario, which every other method
 * reads, fills the restriction and serial-number totals, then refreshes the grid. Each refresh
 * first runs Adicionar_Itens_Movimentados_Apos, which inserts lots that left the warehouse after
 * Data_Base, then loads the grid from a stored procedure grouped by lot or by product.
 * Remover_Item deletes one lot, recomputes its parent count row, deletes that row once its
 * quantity reaches zero, and refreshes. Each method opens its own connection and closes it in
 * finally.
 */
using CALTARIX.Extensions;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos.Inventario;
using DevExpress.Data;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace BriveVan.Estoque.Manutencao_Inventario.Contagem
{
    public partial class uscContagem_Num_Serie_Itens : XtraUserControl
    {
        /// <summary>
        /// Set only by Carregar; the grid refresh, removal and auto-insert all read it.
        /// </summary>
        private clsInventario myInventario;

        /// <summary>
        /// Reference day for movements: queries compare kard_data against this day at 23:59:59, so
        /// only movements from the following day onward count. Set it before Carregar, which
        /// triggers the first refresh.
        /// </summary>
        public DateTime Data_Base 
        { 
            get; 
            set; 
        }

        public uscContagem_Num_Serie_Itens()
        {
            InitializeComponent();
            // Must follow InitializeComponent, because it configures gridView_Itens and the
            // options control that the designer code creates.
            Inicializar_Componentes();

            // Removal works on one lot of one count row, using the focused row's ivt1_pkey and
            // Lote, so it is enabled only in the LOTE view.
            radioGroup_Filtro.EditValueChanged += (s, e) =>
            {
                if (radioGroup_Filtro.EditValue.ToString() == "PRODUTO")
                    simpleButton_Remover_Item.Enabled = false;
                else
                    simpleButton_Remover_Item.Enabled = true;

                // Every switch reloads from the database, which also reruns the insertion of items
                // moved after the base date.
                Atualizar_Grid();
            };

            simpleButton_Atualizar_Grid.Click += (s, e) => Atualizar_Grid();
            simpleButton_Remover_Item.Click += (s, e) => Remover_Item();
        }

        private void Inicializar_Componentes()
        {
            // Sets a read-only grid with auto-filter, search panel, zebra rows and a footer; the
            // footer shows the designer's record count and Qtde sum summaries.
            ExtGridView.GridView_Atributos atributos = new()
            {
                Editavel = DefaultBoolean.False,
                Quebrar_Linha_Header = DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DefaultBoolean.True,
                Exibir_Indicador_Registro = DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DefaultBoolean.True,
                Exibir_Linhas_Verticais = DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DefaultBoolean.True,
                Exibir_Rodape = DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DefaultBoolean.False,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = true,
                Permitir_Filtrar_Coluna = true
            };

            ExtGridView.CALTARIX_Ajustar_UI(gridView_Itens, atributos);

            // The designer leaves the controlled grid null, so the options control is bound to the
            // grid here; only columns, export and print are shown.
            caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = gridView_Itens;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Colunas = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Editar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Expandir = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Exportar = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Imprimir = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Processar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Recolher = false;
        }

        /// <summary>
        /// Entry point. It stores the inventory, fills the header fields, counts the warehouse's
        /// serial numbers and then refreshes the grid.
        /// </summary>
        public void Carregar(clsInventario inventario)
        {
            myInventario = inventario;

            // Any final count date other than MinValue hides the removal button for the rest of
            // the control's use.
            if (myInventario.Data_Final_Contagem != DateTime.MinValue)
                simpleButton_Remover_Item.Visible = false;

            // Restricao_WHERE is a raw SQL predicate. It is shown here and also appended with AND
            // to the count and auto-insert queries.
            if (myInventario.Restricao_WHERE.IsNullOrWhiteSpace())
                textEdit_Restricao.Text = "NÃO EXISTE";
            else
                textEdit_Restricao.Text = myInventario.Restricao_WHERE;

            CALTARIX.ConexaoSqlClient objConexao = null;

            try
            {
                objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                StringBuilder sql = new StringBuilder();

                // Counts the warehouse's lot rows. The joins through the three family levels make
                // their columns available to the restriction predicate, and they drop lots whose
                // product lacks a full family chain.
                sql.AppendLine("SELECT COUNT(0) AS Total");
                sql.AppendLine("FROM Lote_Almoxarifado");
                sql.AppendLine("INNER JOIN Product ON loax_prod_fkey = prod_pkey");
                sql.AppendLine("INNER JOIN Familyl3 ON prod_fal3_fkey = fal3_pkey");
                sql.AppendLine("INNER JOIN Familyl2 ON fal3_fal2_fkey = fal2_pkey");
                sql.AppendLine("INNER JOIN Familyl1 ON fal2_fal1_fkey = fal1_pkey");
                sql.AppendLine("WHERE loax_almx_fkey = '" + this.myInventario.Almoxarifado.Pkey + "'");

                if (myInventario.Restricao_WHERE.IsNullOrWhiteSpace().Equals(false))
                    sql.AppendLine("AND " + this.myInventario.Restricao_WHERE);

                DataSet objDataSet = objConexao.Carregar_DataSet(sql.ToString());

                // COUNT always yields one row, so this guard only covers a missing result set; a
                // count of 42 shows "42 N° de Série".
                if (objDataSet.Tables.Count > 0)
                    textEdit_Qtde_Itens.Text = string.Format("{0} N° de Série", objDataSet.Tables[0].Rows[0]["Total"]);
                else
                    textEdit_Qtde_Itens.Text = "0 N° de Série";
            }
            catch (Exception ex)
            {
                // Errors are reported with this control as owner and are not rethrown, so the grid
                // refresh below still runs.
                BriveVan.Componentes.CALTARIXErro.caltarixErro myCaltarixErro = new BriveVan.Componentes.CALTARIXErro.caltarixErro();

                myCaltarixErro.CALTARIX_Processar_Erro(ex, this);
            }
            finally
            {
                // Closes only a connection that was created and is still open.
                if (objConexao is not null)
                    if (objConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                        objConexao.Fechar();
            }

            // Runs even when the count above failed.
            Atualizar_Grid();
        }

        /// <summary>
        /// Reloads the grid for the current grouping, after first adding items moved out after
        /// Data_Base.
        /// </summary>
        private void Atualizar_Grid()
        {
            // The busy state is ended in both catch and finally, so on error the end call runs
            // twice.
            gridControl_Itens.CALTARIX_Trabalho_Iniciar();

            CALTARIX.ConexaoSqlClient objConexao = null;

            try
            {
                // The same connection is passed to the auto-insert, which opens and commits its
                // own transaction on it before the procedure runs.
                objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                // Adiciona itens movimentados no almoxarifado em questão após a data base
                Adicionar_Itens_Movimentados_Apos(objConexao);

                CALTARIX.Stored_Procedure sp = new CALTARIX.Stored_Procedure("sp_uscContagem_Num_Serie_Itens_Atualizar_Grid");

                // The radio value drives @Por_Lote: LOTE sends 1, PRODUTO sends 0.
                if (radioGroup_Filtro.EditValue.ToString() == "LOTE")
                    sp.Adicionar_Parametro("@Por_Lote", SqlDbType.Bit, true, false);
                else
                    sp.Adicionar_Parametro("@Por_Lote", SqlDbType.Bit, false, false);

                sp.Adicionar_Parametro("@inve_pkey", System.Data.SqlDbType.Char, myInventario.Pkey, false);

                objConexao.Carregar_Stored_Procedure(sp);

                // Binds the procedure's first result table, replacing the previous data source on
                // every refresh.
                gridControl_Itens.DataSource = sp.Retorno_DataSet.Tables[0];
            }
            catch (Exception ex)
            {
                gridControl_Itens.CALTARIX_Trabalho_Descansar();
                BriveVan.Componentes.CALTARIXErro.caltarixErro myCaltarixErro = new BriveVan.Componentes.CALTARIXErro.caltarixErro();

                myCaltarixErro.CALTARIX_Processar_Erro(ex, this);
            }
            finally
            {
                if (objConexao is not null)
                    if (objConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                        objConexao.Fechar();

                gridControl_Itens.CALTARIX_Trabalho_Descansar();
            }
        }

        /// <summary>
        /// Deletes the focused lot and keeps the parent count row's quantity consistent, all in one
        /// transaction.
        /// </summary>
        private void Remover_Item()
        {
            // Negative handles are not data rows, for example group rows, so there is nothing to
            // delete.
            if (gridView_Itens.FocusedRowHandle < 0) return;

            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao_Exclusao().Equals(DialogResult.No)) return;

            Util.Trabalho.Iniciar(true);

            // Both values are read before any database work. Lote is compared as text and has
            // quotes doubled in the delete below.
            string ivt1_pkey = gridView_Itens.GetFocusedRowCellValue("ivt1_pkey").ToString();
            string lote = gridView_Itens.GetFocusedRowCellValue("Lote").ToString();
            CALTARIX.ConexaoSqlClient objConexao = null;

            try
            {
                objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                // The lot delete, quantity recompute and optional parent delete commit together or
                // roll back together.
                objConexao.Transacao_Begin();

                StringBuilder sql = new StringBuilder();

                sql.Append("DELETE FROM Inventory_Count_1_lotes WHERE ivt1l_ivt1_pkey = " + ivt1_pkey + " AND ivt1l_lote_numero = '" + lote.Replace("'", "''") + "'");

                objConexao.Executar_Sql(sql.ToString());

                sql = new StringBuilder();

                // Recomputes the parent's counted quantity as the sum of its remaining lot
                // balances, or 0 with none. Three lots of balance 1 become 2 after one is deleted.
                sql.AppendLine("UPDATE Inventory_Count_1");
                sql.AppendLine("SET ivt1_coun_qty = ISNULL((SELECT SUM(ivt1l_lote_saldo) FROM Inventory_Count_1_Lotes WHERE ivt1l_ivt1_pkey = ivt1_pkey), 0)");
                sql.AppendLine("WHERE ivt1_pkey = " + ivt1_pkey);

                objConexao.Executar_Sql(sql.ToString());

                decimal qtde_total_restante;

                qtde_total_restante = 0;

                // Rereads the recomputed quantity in the same transaction to decide whether the
                // parent row is now empty.
                qtde_total_restante = Convert.ToDecimal(objConexao.Pegar_Campo("SELECT ivt1_coun_qty FROM Inventory_Count_1 WHERE ivt1_pkey = " + ivt1_pkey, null));

                // A count row with nothing left is deleted, so the product disappears from the
                // inventory.
                if (qtde_total_restante.Equals(Decimal.Zero))
                {
                    sql = new StringBuilder();

                    sql.Append("DELETE FROM Inventory_Count_1 WHERE ivt1_pkey = " + ivt1_pkey);
                    objConexao.Executar_Sql(sql.ToString());
                }

                objConexao.Transacao_Commit(false);

                // The busy state ends before the refresh, which manages its own indicator.
                Util.Trabalho.Descansar();
                Atualizar_Grid();
            }
            catch (Exception ex)
            {
                Util.Trabalho.Descansar();
                // The connection may be null if creating it failed, hence the null-conditional
                // rollback.
                objConexao?.Transacao_Rollback();
                Util.Erros.Processar_Erro(ex, null);
            }
            finally
            {
                if (objConexao is not null)
                    if (objConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                        objConexao.Fechar();
            }
        }

        /// <summary>
        /// Adds to the inventory the lots whose first movement after Data_Base in this warehouse is
        /// an exit ('S'), each counted as one unit. It returns at once once
        /// Data_Atualizacao_Estoque is set. It uses the caller's connection and does not close it.
        /// </summary>
        private void Adicionar_Itens_Movimentados_Apos(CALTARIX.ConexaoSqlClient objConexao)
        {
            // NÃO DEIXA FAZER A AÇÃO SE O ESTOQUE FOI ATUALIZADO
            if (myInventario.Data_Atualizacao_Estoque.Equals(DateTime.MinValue) is false)
                return;

            StringBuilder sql = new StringBuilder();

            // First insert: creates one count row per qualifying product with quantity 0, an empty
            // memo and the product's purchase price as cost. DISTINCT collapses the many lot
            // movements of one product into a single row.
            sql.AppendLine("INSERT INTO Inventory_Count_1 (");

            sql.AppendLine("    ivt1_inve_fkey,");
            sql.AppendLine("    ivt1_prod_fkey,");
            sql.AppendLine("    ivt1_data_regi,");
            sql.AppendLine("    ivt1_coun_date,");
            sql.AppendLine("    ivt1_coun_qty,");
            sql.AppendLine("    ivt1_cuse_fkey,");
            sql.AppendLine("    ivt1_upda_date,");
            sql.AppendLine("    ivt1_upda_qty,");
            sql.AppendLine("    ivt1_upda_moty_fkey,");
            sql.AppendLine("    ivt1_memo,");
            sql.AppendLine("    ivt1_upda_kard_fkey,");
            sql.AppendLine("    ivt1_custo,");
            sql.AppendLine("    ivt1_reset_kard_fkey,");
            sql.AppendLine("    ivt1_set_kard_fkey,");
            sql.AppendLine("    ivt1_saldo_empenhado");

            sql.AppendLine(") ");
            sql.AppendLine("SELECT DISTINCT");
            sql.AppendLine("     '" + myInventario.Pkey + "',"); // ivt1_inve_fkey
            sql.AppendLine("    kard_prod_fkey,"); // ivt1_prod_fkey
            sql.AppendLine("    GETDATE(),"); // ivt1_data_regi
            sql.AppendLine("    GETDATE(),"); // ivt1_coun_date
            sql.AppendLine("    0,"); // ivt1_coun_qty
            sql.AppendLine("    '0000000000',"); // ivt1_cuse_fkey
            sql.AppendLine("    NULL,"); // ivt1_upda_date
            sql.AppendLine("    NULL,"); // ivt1_upda_qty
            sql.AppendLine("    NULL,"); // ivt1_upda_moty_fkey
            sql.AppendLine("    '',"); // ivt1_memo
            sql.AppendLine("    NULL," ); // ivt1_upda_kard_fkey
            sql.AppendLine("    prod_buy__pric,"); // ivt1_custo
            sql.AppendLine("    NULL,"); // ivt1_reset_kard_fkey
            sql.AppendLine("    NULL,"); // ivt1_set_kard_fkey
            sql.AppendLine("    0 "); // ivt1_saldo_empenhado

            sql.AppendLine("FROM Kardex_Lote AS Klot_Pai ");
            sql.AppendLine("INNER JOIN Kardex on Klot_Pai.klot_kard_fkey = kard_pkey ");
            sql.AppendLine("INNER JOIN Product ON kard_prod_fkey = prod_pkey ");
            sql.AppendLine("INNER JOIN FamilyL3 ON prod_fal3_fkey = fal3_pkey ");
            sql.AppendLine("INNER JOIN FamilyL2 ON fal3_fal2_fkey = fal2_pkey ");
            sql.AppendLine("INNER JOIN Moviment_Type ON kard_moty_fkey = moty_pkey ");
            sql.AppendLine("INNER JOIN CALTARIX_User ON kard_cuse_fkey = cuse_pkey ");
            sql.AppendLine("WHERE");
            // Formatting the base day with 23:59:59 makes the comparison strictly after that whole
            // day.
            sql.AppendLine($"    kard_data > '{Data_Base:yyyy-MM-dd 23:59:59}'");
            sql.AppendLine($"    AND kard_almx_fkey = '{myInventario.Almoxarifado.Pkey}'");
            sql.AppendLine("    AND Klot_Pai.klot_tipo = 'S'");

            // Filtra para que NÃO pegue os lotes que já estão no inventário
            sql.AppendLine("    AND Klot_Pai.klot_lote_numero_fkey NOT IN (");
            sql.AppendLine("        SELECT ivt1l_lote_numero");
            sql.AppendLine("        FROM Inventory_Count_1_lotes");
            sql.AppendLine("        INNER JOIN Inventory_Count_1 ON ivt1l_ivt1_pkey = ivt1_pkey");
            sql.AppendLine($"        WHERE ivt1_inve_fkey = '{ myInventario.Pkey}'");
            sql.AppendLine("    )");

            // Filtra para que NÃO pegue produtos que já estão no inventario, mas que possam estar com outro lote
            sql.AppendLine("    AND kard_prod_fkey NOT IN (");
            sql.AppendLine("        SELECT ivt1_prod_fkey");
            sql.AppendLine("        FROM Inventory_Count_1");
            sql.AppendLine($"        WHERE ivt1_inve_fkey = '{myInventario.Pkey}'");
            sql.AppendLine("    )");

            // Filtra para que SÓ traga lotes cujo o PRIMEIRO movimento (posterior a data base) seja uma SAÍDA
            sql.AppendLine("    AND Klot_Pai.klot_lote_numero_fkey IN (");
            sql.AppendLine("        SELECT klot_lote_numero_fkey");
            sql.AppendLine("        FROM (");
            sql.AppendLine("            SELECT TOP 1 klot_lote_numero_fkey, klot_tipo");
            sql.AppendLine("            FROM Kardex_Lote");
            sql.AppendLine("            INNER JOIN Kardex on klot_kard_fkey = kard_pkey");
            sql.AppendLine($"            WHERE");
            sql.AppendLine($"                kard_data > '{Data_Base:yyyy-MM-dd 23:59:59}'");
            sql.AppendLine($"                AND kard_almx_fkey = '{myInventario.Almoxarifado.Pkey}'");
            sql.AppendLine("                AND klot_lote_numero_fkey = Klot_Pai.klot_lote_numero_fkey");
            sql.AppendLine("            ORDER BY kard_data ASC, kard_orde ASC");
            sql.AppendLine("        ) AS Primeiro_Movimento");
            sql.AppendLine("        WHERE Primeiro_Movimento.klot_tipo = 'S'");
            sql.AppendLine("    )");

            // Filtra adicionalmente com a restrição do inventário
            if (myInventario.Restricao_WHERE.IsNullOrWhiteSpace().Equals(false))
                sql.AppendLine(" AND " + myInventario.Restricao_WHERE);

            try
            {
                // The SQL is built before the transaction starts. Product rows are inserted first
                // because the lot insert looks up their ivt1_pkey.
                objConexao.Transacao_Begin();
                objConexao.Executar_Sql(sql.ToString());

                // QUERY PARA OS LOTES
                sql = new StringBuilder();

                // Second insert: one lot row per qualifying lot, with balance 1, kardex balance 0,
                // no expiry, and the exit movement recorded as its source. Unlike the first insert
                // it has no product filter, so lots of products already counted attach to the
                // existing count row.
                sql.AppendLine("INSERT INTO Inventory_Count_1_lotes (");
                sql.AppendLine("     ivt1l_ivt1_pkey,");
                sql.AppendLine("     ivt1l_lote_numero,");
                sql.AppendLine("     ivt1l_lote_saldo,");
                sql.AppendLine("     ivt1l_lote_validade,");
                sql.AppendLine("     ivt1l_lote_saldo_kardex,");
                sql.AppendLine("     ivt1l_automatico_kard_fkey");
                sql.AppendLine(")");
                sql.AppendLine("SELECT DISTINCT");
                // Resolves the parent count row for the movement's product within this inventory;
                // the product must have exactly one such row.
                sql.AppendLine("    (SELECT ivt1_pkey FROM Inventory_Count_1 WHERE ivt1_inve_fkey = '" + myInventario.Pkey + "' AND ivt1_prod_fkey = kard_prod_fkey),");
                sql.AppendLine("    Klot_Pai.klot_lote_numero_fkey,"); // ivt1l_lote_numero
                sql.AppendLine("    1,"); // ivt1l_lote_saldo
                sql.AppendLine("    null,"); // ivt1l_lote_validade
                sql.AppendLine("    0,"); // ivt1l_lote_saldo_kardex
                sql.AppendLine("    klot_kard_fkey"); // ivt1l_automatico_kard_fkey

                sql.AppendLine("FROM Kardex_Lote AS Klot_Pai");
                sql.AppendLine("INNER JOIN Kardex on Klot_Pai.klot_kard_fkey = kard_pkey");
                sql.AppendLine("INNER JOIN Product ON kard_prod_fkey = prod_pkey");
                sql.AppendLine("INNER JOIN FamilyL3 ON prod_fal3_fkey = fal3_pkey");
                sql.AppendLine("INNER JOIN FamilyL2 ON fal3_fal2_fkey = fal2_pkey");
                sql.AppendLine("INNER JOIN Moviment_Type ON kard_moty_fkey = moty_pkey");
                sql.AppendLine("INNER JOIN CALTARIX_User ON kard_cuse_fkey = cuse_pkey");

                sql.AppendLine("WHERE");
                sql.AppendLine($"    kard_data > '{Data_Base:yyyy-MM-dd 23:59:59}'");
                sql.AppendLine($"    AND kard_almx_fkey = '{myInventario.Almoxarifado.Pkey}'");
                sql.AppendLine("    AND Klot_Pai.klot_tipo = 'S'");

                // Filtra para que NÃO pegue os lotes que já estão no inventário
                sql.AppendLine("    AND Klot_Pai.klot_lote_numero_fkey NOT IN (");
                sql.AppendLine("        SELECT ivt1l_lote_numero");
                sql.AppendLine("        FROM Inventory_Count_1_lotes");
                sql.AppendLine("        INNER JOIN Inventory_Count_1 ON ivt1l_ivt1_pkey = ivt1_pkey");
                sql.AppendLine($"        WHERE ivt1_inve_fkey = '{ myInventario.Pkey}'");
                sql.AppendLine("    )");

                // Filtra para que SÓ traga lotes cujo o PRIMEIRO movimento (posterior a data base) seja uma SAÍDA
                sql.AppendLine("    AND Klot_Pai.klot_lote_numero_fkey IN (");
                sql.AppendLine("        SELECT klot_lote_numero_fkey");
                sql.AppendLine("        FROM (");
                sql.AppendLine("            SELECT TOP 1 klot_lote_numero_fkey, klot_tipo");
                sql.AppendLine("            FROM Kardex_Lote");
                sql.AppendLine("            INNER JOIN Kardex on klot_kard_fkey = kard_pkey");
                sql.AppendLine($"            WHERE");
                sql.AppendLine($"                kard_data > '{Data_Base:yyyy-MM-dd 23:59:59}'");
                sql.AppendLine($"                AND kard_almx_fkey = '{myInventario.Almoxarifado.Pkey}'");
                sql.AppendLine("                AND klot_lote_numero_fkey = Klot_Pai.klot_lote_numero_fkey");
                sql.AppendLine("            ORDER BY kard_data ASC, kard_orde ASC");
                sql.AppendLine("        ) AS Primeiro_Movimento");
                sql.AppendLine("        WHERE Primeiro_Movimento.klot_tipo = 'S'");
                sql.AppendLine("    )");

                // Filtra adicionalmente com a restrição do inventário
                if (myInventario.Restricao_WHERE.IsNullOrWhiteSpace().Equals(false))
                    sql.AppendLine(" AND " + myInventario.Restricao_WHERE);


                objConexao.Executar_Sql(sql.ToString());

                // ATUALIZA A QTDE TOTAL DOS ITENS
                sql = new StringBuilder();

                // Recomputes the quantity of every count row in the inventory from its lots. A new
                // product with two inserted lots ends with 2, and existing rows are resynced too.
                sql.AppendLine("UPDATE Inventory_Count_1");
                sql.AppendLine("SET ivt1_coun_qty = ISNULL((SELECT SUM(ivt1l_lote_saldo) FROM Inventory_Count_1_Lotes WHERE ivt1l_ivt1_pkey = ivt1_pkey), 0)");
                sql.AppendLine("WHERE ivt1_inve_fkey = '" + myInventario.Pkey + "'");

                objConexao.Executar_Sql(sql.ToString());

                objConexao.Transacao_Commit(false);
            }
            catch (Exception ex)
            {
                // Rolls back all three statements and reports the error without rethrowing, so the
                // caller still loads the grid.
                objConexao.Transacao_Rollback();
                Util.Erros.Processar_Erro(ex, null);
            }
        }
    }
}
