/*
 * Shows, for one inventory, each counted serial number beside the stock recorded for it, and lets
 * the user remove an out-of-place serial from the count or keep it with a justification.
 * Atualizar_Grid builds one of two SQL queries, depending on whether stock has already been
 * updated from the inventory, and loads the result. Preencher_Situacao then adds situation columns
 * from the business layer before the table is bound to the grid. Both actions pass the focused row
 * through Pegar_Serie_Em_Foco, run through Executar_Decisao on a fresh connection, and reload the
 * grid only when they succeed. Inventario must be set before any button is used, and Data_Base
 * must be set too while the inventory is unprocessed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using CALTARIX.Extensions;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using BriveVan._Util.Seguranca;
using BriveVan.Componentes.CALTARIXErro;
using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios.Estoque.Inventario;

namespace BriveVan.Estoque.Manutencao_Inventario.Contagem
{
    /// <summary>
    /// Lists counted serials against stock for one inventory, and lets the user remove an
    /// out-of-place serial from the count or keep it with a justification.
    /// </summary>
    public class uscContagem_Num_Serie_Diferencas : XtraUserControl
    {
        /// <summary>
        /// Cut-off date for rebuilding stock from kardex. It is used only while the inventory is
        /// unprocessed.
        /// </summary>
        public DateTime Data_Base { get; set; }
        /// <summary>
        /// The inventory being reviewed. Its Pkey, Almoxarifado.Pkey, Restricao_WHERE and
        /// Data_Atualizacao_Estoque drive the queries and decide whether the actions are allowed.
        /// It is read without a null check on every refresh and action.
        /// </summary>
        public Objetos.Inventario.clsInventario Inventario { get; set; }

        // ----------------------------------------------------------------------------

        public uscContagem_Num_Serie_Diferencas()
        {
            // The designer must create the controls first, because Inicializar_Componentes
            // configures gridView_Itens and the options bar.
            InitializeComponent();

            Inicializar_Componentes();

            // Nothing loads in the constructor, so callers can assign Inventario and Data_Base
            // after construction. The grid stays empty until this button is clicked.
            simpleButton_Atualizar_Grid.Click += (s, e) => { Atualizar_Grid(); };
            // Remove and keep share the same focused-row gate and reload path, and they differ
            // only in the decision they pass to Executar_Decisao.
            simpleButton_Remover_Serie.Click += (s, e) => { Remover_Serie(); };
            simpleButton_Manter_Serie.Click += (s, e) => { Manter_Serie(); };
        }

        // ----------------------------------------------------------------------------

        private void Inicializar_Componentes()
        {
            // Search panel, column filtering and the group panel are enabled, and the record
            // indicator is shown so the focused row, which both actions act on, is visible.
            ExtGridView.GridView_Atributos stAtributosGridview = new ExtGridView.GridView_Atributos
            {
                Editavel = DefaultBoolean.True,
                Quebrar_Linha_Header = DefaultBoolean.False,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DefaultBoolean.False,
                Exibir_Indicador_Registro = DefaultBoolean.True,
                Exibir_Linhas_Horizontais = DefaultBoolean.False,
                Exibir_Linhas_Verticais = DefaultBoolean.True,
                Exibir_Linhas_Zebradas = DefaultBoolean.False,
                Exibir_Rodape = DefaultBoolean.False,
                Exibir_Painel_Agrupamento = DefaultBoolean.True,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = true,
                Permitir_Filtrar_Coluna = true,
            };

            ExtGridView.CALTARIX_Ajustar_UI(gridView_Itens, stAtributosGridview);

            // The designer leaves CALTARIX_GridView_Controlado null, so this assignment is what
            // makes the options bar's columns, export and print buttons act on this grid.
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
        /// Used for every key concatenated into the queries in Atualizar_Grid.
        /// </summary>
        private static string Sql_Texto(object valor)
        {
            // Doubles single quotes so the value stays inside a quoted T-SQL literal. For example,
            // O'B becomes O''B.
            return Convert.ToString(valor).Replace("'", "''");
        }

        /// <summary>
        /// Rebuilds the grid from the database on each call. It opens its own connection, runs the
        /// query that matches the inventory's state, appends situation data, and binds the
        /// resulting table. Both actions call it after a successful decision.
        /// </summary>
        private void Atualizar_Grid()
        {
            // Puts the grid in its busy state. It is released in both catch and finally, so every
            // exit path clears it.
            this.gridControl_Itens.CALTARIX_Trabalho_Iniciar();

            CALTARIX.ConexaoSqlClient objConexao = null;

            try
            {
                // A new connection is opened for each refresh, and Preencher_Situacao reuses it
                // before finally closes it.
                objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                StringBuilder sbSQL;

                // The two branches read different sources. An unprocessed inventory
                // (Data_Atualizacao_Estoque still MinValue) rebuilds stock from kardex_lote as of
                // Data_Base. A processed one reads the balance stored on the count line in
                // ivt1l_lote_saldo_kardex.
                if (this.Inventario.Data_Atualizacao_Estoque == DateTime.MinValue)
                {
                    sbSQL = new StringBuilder();

                    sbSQL.AppendLine("SELECT");
                    // On a full outer join row only one side may have a product, so each product
                    // column takes the stock side first and falls back to the counted side.
                    sbSQL.AppendLine("    RTRIM(LTRIM(ISNULL(Produto_Retrativo.prod_bar__code, Produto_Estoque.prod_bar__code))) AS prod_bar__code,");
                    sbSQL.AppendLine("    ISNULL(");
                    // TOP 1 returns a single supplier reference even when a product has several,
                    // and it is empty when the product has none.
                    sbSQL.AppendLine("        (SELECT TOP 1 disp_refe FROM Distributor_Product WHERE disp_prod_fkey = Produto_Retrativo.prod_pkey),");
                    sbSQL.AppendLine("        (SELECT TOP 1 disp_refe FROM Distributor_Product WHERE disp_prod_fkey = Produto_Estoque.prod_pkey)");
                    sbSQL.AppendLine("    ) AS Ref_Forn,");
                    sbSQL.AppendLine("    ISNULL(Produto_Retrativo.prod_desc, Produto_Estoque.prod_desc) AS prod_desc,");
                    // The serial comes from the stock side when present, otherwise from the count
                    // line, so one-sided rows still show a serial.
                    sbSQL.AppendLine("    ISNULL(Estoque_Retroativo.estoque_retr_lote, Inventario.ivt1l_lote_numero) AS Lote,");
                    sbSQL.AppendLine("    ISNULL(Inventario.ivt1l_lote_saldo, 0) AS ivt1l_lote_saldo,");
                    sbSQL.AppendLine("    ISNULL(Estoque_Retroativo.estoque_retr_saldo, 0) AS Em_Estoque,");
                    // Counted minus in stock. For example, counted 1 with stock 0 gives 1, and
                    // counted 0 with stock 1 gives -1. Both sides pass through ISNULL so the
                    // missing side of the outer join counts as zero instead of making the
                    // difference NULL.
                    sbSQL.AppendLine("    ISNULL(Inventario.ivt1l_lote_saldo, 0) - ISNULL(Estoque_Retroativo.estoque_retr_saldo, 0) AS Diferenca ");
                    sbSQL.AppendLine("FROM (");
                    sbSQL.AppendLine("    SELECT");
                    sbSQL.AppendLine("        kard_almx_fkey AS estoque_retr_almx_fkey,");
                    sbSQL.AppendLine("        klot_prod_fkey AS estoque_retr_prod_fkey,");
                    sbSQL.AppendLine("        klot_lote_numero_fkey AS estoque_retr_lote,");
                    sbSQL.AppendLine("        SUM(");
                    sbSQL.AppendLine("            CASE");
                    // Entries add and exits subtract, and any other type adds nothing. For
                    // example, an entry of 1, an exit of 1 and another entry of 1 sum to 1.
                    sbSQL.AppendLine("                WHEN klot_tipo = 'E' THEN klot_qtde");
                    sbSQL.AppendLine("                WHEN klot_tipo = 'S' THEN klot_qtde * -1");
                    sbSQL.AppendLine("                ELSE 0");
                    sbSQL.AppendLine("            End");
                    sbSQL.AppendLine("        ) AS estoque_retr_saldo");
                    sbSQL.AppendLine("    From kardex_lote");
                    sbSQL.AppendLine("    INNER JOIN kardex on klot_kard_fkey = kard_pkey");
                    sbSQL.AppendLine("    WHERE");
                    // Stock is rebuilt only for the inventory's own warehouse, so a serial sitting
                    // in another warehouse appears here as not in stock.
                    sbSQL.AppendLine("        kard_almx_fkey = '" + Sql_Texto(this.Inventario.Almoxarifado.Pkey) + "'");
                    // The time part makes the whole base day count. A movement at 18:00 on
                    // Data_Base is included.
                    sbSQL.AppendLine(string.Format("        AND klot_data <= '{0:yyyy-MM-dd 23:59:59}'", this.Data_Base));
                    // Grouping by warehouse, product and serial yields one balance per serial.
                    sbSQL.AppendLine("    GROUP BY kard_almx_fkey, klot_prod_fkey, klot_lote_numero_fkey");
                    sbSQL.AppendLine("    Having");
                    sbSQL.AppendLine("        SUM(");
                    sbSQL.AppendLine("            CASE");
                    sbSQL.AppendLine("                WHEN klot_tipo = 'E' THEN klot_qtde");
                    sbSQL.AppendLine("                WHEN klot_tipo = 'S' THEN klot_qtde * -1");
                    sbSQL.AppendLine("                ELSE 0");
                    sbSQL.AppendLine("            End");
                    // Lots whose entries minus exits come to zero or less are treated as not in
                    // stock and are dropped before the join.
                    sbSQL.AppendLine("        ) > 0");
                    sbSQL.AppendLine(") AS Estoque_Retroativo " );
                    // FULL OUTER JOIN keeps both one-sided cases. A serial in stock but not
                    // counted comes back with count 0, and one counted but not in stock comes back
                    // with stock 0. A plain join would hide exactly the rows this screen exists to
                    // show.
                    sbSQL.AppendLine("FULL OUTER JOIN (");
                    sbSQL.AppendLine("    SELECT");
                    sbSQL.AppendLine("        Inventory_Count_1.ivt1_prod_fkey,");
                    sbSQL.AppendLine("        Inventory_Count_1_lotes.ivt1l_lote_numero,");
                    sbSQL.AppendLine("        Inventory_Count_1_lotes.ivt1l_lote_saldo");
                    sbSQL.AppendLine("    From Inventory_Count_1_lotes");
                    sbSQL.AppendLine("    INNER JOIN Inventory_Count_1 ON ivt1l_ivt1_pkey = ivt1_pkey");
                    // The inventory filter sits in the join condition, so only count lines of this
                    // inventory feed the count side.
                    sbSQL.AppendLine("        AND ivt1_inve_fkey = '" + Sql_Texto(this.Inventario.Pkey) + "'");
                    // Rows match only when both product and serial agree. The same serial under
                    // two different products therefore becomes two one-sided rows.
                    sbSQL.AppendLine("    ) AS Inventario ON Estoque_Retroativo.estoque_retr_prod_fkey = Inventario.ivt1_prod_fkey AND Estoque_Retroativo.estoque_retr_lote = Inventario.ivt1l_lote_numero ");
                    // Each side gets its own Product and family alias set, so the restriction
                    // rewrite below can coalesce a family column across both.
                    sbSQL.AppendLine("LEFT JOIN Product AS Produto_Retrativo ON Estoque_Retroativo.estoque_retr_prod_fkey = Produto_Retrativo.prod_pkey ");
                    sbSQL.AppendLine("LEFT JOIN FamilyL3 AS Fal3_Retroativo ON Produto_Retrativo.prod_fal3_fkey = Fal3_Retroativo.fal3_pkey");
                    sbSQL.AppendLine("LEFT JOIN FamilyL2 AS Fal2_Retroativo ON fal3_fal2_fkey = Fal2_Retroativo.fal2_pkey");
                    sbSQL.AppendLine("LEFT JOIN Product AS Produto_Estoque ON Inventario.ivt1_prod_fkey = Produto_Estoque.prod_pkey ");
                    sbSQL.AppendLine("LEFT JOIN FamilyL3 AS Fal3_Estoque ON Produto_Estoque.prod_fal3_fkey = Fal3_Estoque.fal3_pkey");
                    sbSQL.AppendLine("LEFT JOIN FamilyL2 AS Fal2_Estoque ON Fal3_Estoque.fal3_fal2_fkey = Fal2_Estoque.fal2_pkey");
                    // WHERE is always followed by either the restriction or 1 = 1, so the AND
                    // filter appended next always has a predicate before it.
                    sbSQL.AppendLine("WHERE");

                    // Apart from the column rewrite, Restricao_WHERE is appended as it stands and
                    // must be a valid predicate in this query's scope.
                    if (!Inventario.Restricao_WHERE.IsNullOrWhiteSpace())
                    {
                        string strRestricao = this.Inventario.Restricao_WHERE;

                        // Unqualified family columns would be ambiguous between the two Product
                        // and Family alias sets, and one side is NULL on every outer-join row.
                        // Only the first matching column name is rewritten.
                        if (strRestricao.Contains("prod_fal3_fkey"))
                        {
                            // Replace rewrites every occurrence of the chosen name. For example,
                            // "prod_fal3_fkey = 'X'" becomes
                            // "ISNULL(Produto_Retrativo.prod_fal3_fkey,
                            // Produto_Estoque.prod_fal3_fkey) = 'X'".
                            strRestricao = strRestricao.Replace("prod_fal3_fkey", "ISNULL(Produto_Retrativo.prod_fal3_fkey, Produto_Estoque.prod_fal3_fkey)");
                        }
                        else if (strRestricao.Contains("fal3_fal2_fkey"))
                        {
                            strRestricao = strRestricao.Replace("fal3_fal2_fkey", "ISNULL(Fal3_Retroativo.fal3_fal2_fkey, Fal3_Estoque.fal3_fal2_fkey)");
                        }
                        else if (strRestricao.Contains("fal2_fal1_fkey"))
                        {
                            strRestricao = strRestricao.Replace("fal2_fal1_fkey", "ISNULL(Fal2_Retroativo.fal2_fal1_fkey, Fal2_Estoque.fal2_fal1_fkey)");
                        }

                        sbSQL.AppendLine(strRestricao);
                    }
                    else
                    {
                        sbSQL.AppendLine("    1 = 1");
                    }

                    // T-SQL cannot refer to the Diferenca alias in WHERE, so the filter repeats
                    // the expression. The radio group starts on DIFERENCA, which makes the
                    // differences-only view the default.
                    if (radioGroup_Filtro.EditValue.ToString() == "DIFERENCA") { sbSQL.AppendLine("    AND ISNULL(Inventario.ivt1l_lote_saldo, 0) <> ISNULL(Estoque_Retroativo.estoque_retr_saldo, 0)"); }
                }
                else
                {
                    // For a processed inventory, inner joins mean that only serials present on the
                    // count appear. Stock comes from the balance stored on each count line rather
                    // than from kardex.
                    sbSQL = new StringBuilder();
                    sbSQL.AppendLine("SELECT");
                    sbSQL.AppendLine("    RTRIM(LTRIM(prod_bar__code)) AS prod_bar__code,");
                    // Unlike the other branch, a missing supplier reference shows as an empty
                    // string here rather than NULL.
                    sbSQL.AppendLine("    ISNULL((SELECT TOP 1 disp_refe FROM Distributor_Product WHERE disp_prod_fkey = ivt1_prod_fkey), '') AS Ref_Forn,");
                    sbSQL.AppendLine("    prod_desc,");
                    sbSQL.AppendLine("    ivt1l_lote_numero AS Lote,");
                    sbSQL.AppendLine("    ivt1l_lote_saldo,");
                    sbSQL.AppendLine("    ivt1l_lote_saldo_kardex AS Em_Estoque,");
                    // Same sign as the other branch: counted minus in stock.
                    sbSQL.AppendLine("    ivt1l_lote_saldo - ivt1l_lote_saldo_kardex AS Diferenca ");
                    sbSQL.AppendLine("FROM Inventory_Count_1_Lotes ");
                    sbSQL.AppendLine("INNER JOIN Inventory_Count_1 ON ivt1l_ivt1_pkey = ivt1_pkey ");
                    sbSQL.AppendLine("INNER JOIN Inventory ON ivt1_inve_fkey = inve_pkey ");
                    sbSQL.AppendLine("INNER JOIN Product ON ivt1_prod_fkey = prod_pkey ");
                    sbSQL.AppendLine("WHERE inve_pkey = '" + Sql_Texto(this.Inventario.Pkey) + "' ");

                    if (radioGroup_Filtro.EditValue.ToString() == "DIFERENCA")
                        sbSQL.AppendLine("    AND (ivt1l_lote_saldo - ivt1l_lote_saldo_kardex) <> 0");

                    // Rows are ordered by trimmed code and then by serial.
                    sbSQL.AppendLine("ORDER BY RTRIM(LTRIM(prod_bar__code)), ivt1l_lote_numero");
                }

                // The query returns one result set, and Tables[0] is the table that gets enriched
                // and bound.
                DataSet dsItens = objConexao.Carregar_DataSet(sbSQL.ToString());

                // The situation columns are added before binding, so the grid sees the full schema
                // when DataSource is assigned.
                Preencher_Situacao(objConexao, dsItens.Tables[0]);

                this.gridControl_Itens.DataSource = dsItens.Tables[0];
            }
            catch (Exception ex)
            {
                // The grid is released here as well as in finally, so the error dialog does not
                // appear over a busy grid.
                this.gridControl_Itens.CALTARIX_Trabalho_Descansar();

                // Errors are handed to caltarixErro with this control as the owner. The grid keeps
                // whatever it showed before.
                caltarixErro objErro = new caltarixErro();
                objErro.CALTARIX_Processar_Erro(ex, this);
            }
            finally
            {
                // Fechar is called only on an open connection, because the constructor or the
                // query may have failed before opening it.
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) { objConexao.Fechar(); }
                this.gridControl_Itens.CALTARIX_Trabalho_Descansar();
            }
        }

        /// <summary>
        /// Adds the situation columns to the loaded table and, for an unprocessed inventory, fills
        /// them from the map returned by Pegar_Situacoes. It needs the connection that is still
        /// open from Atualizar_Grid.
        /// </summary>
        private void Preencher_Situacao(CALTARIX.ConexaoSqlClient objConexao, DataTable dtItens)
        {
            // The columns are added before the early return so the grid binds the same schema in
            // both branches. For a processed inventory they stay DBNull, which Pegar_Serie_Em_Foco
            // reads as "not out of place".
            dtItens.Columns.Add("Situacao", typeof(string));
            dtItens.Columns.Add("Situacao_Detalhe", typeof(string));
            dtItens.Columns.Add("Serie_Prod_Pkey", typeof(string));
            dtItens.Columns.Add("Serie_Fora", typeof(bool));
            dtItens.Columns.Add("Serie_Exige_Decisao", typeof(bool));
            dtItens.Columns.Add("Serie_Mantida_Data", typeof(DateTime));
            dtItens.Columns.Add("Serie_Justificativa", typeof(string));

            // A processed inventory has no live situations, so the added columns stay empty.
            if (Inventario.Data_Atualizacao_Estoque != DateTime.MinValue) return;

            // The business object runs on the refresh's own connection and session.
            var objDecisao = new Negocios.Estoque.Inventario.Inventario_Serie(Util.Sessao.Sessao_Atual, objConexao);

            // The situations for the whole inventory are fetched in one call and then looked up
            // per row by serial.
            var dicSituacao = objDecisao.Pegar_Situacoes(Inventario.Pkey);

            foreach (DataRow drLinha in dtItens.Rows)
            {
                // Only serials counted with a positive quantity get a situation, so uncounted
                // stock rows can never be removed or kept. The ISNULL in the query keeps this
                // conversion away from DBNull.
                if (Convert.ToDecimal(drLinha["ivt1l_lote_saldo"]) <= 0) continue;

                Negocios.Estoque.Inventario.Inventario_Serie_Situacao objSituacao;

                // The situation map is keyed by the trimmed serial, while the Lote column is not
                // trimmed in the query. Rows with no entry keep DBNull in all situation columns.
                if (!dicSituacao.TryGetValue(drLinha["Lote"].ToString().Trim(), out objSituacao)) continue;

                drLinha["Situacao"] = objSituacao.Situacao_Descricao;
                drLinha["Situacao_Detalhe"] = objSituacao.Situacao_Detalhe;
                // The product stored here is the one the situation names, and Remover_Serie and
                // Manter_Serie send it to the business layer.
                drLinha["Serie_Prod_Pkey"] = objSituacao.Produto_Pkey;
                // A row becomes actionable only when its situation both blocks and was counted.
                drLinha["Serie_Fora"] = objSituacao.Bloqueia && objSituacao.Contada;
                // False on an actionable row means the serial was already kept, and Manter_Serie
                // then switches to revising.
                drLinha["Serie_Exige_Decisao"] = objSituacao.Exige_Decisao;

                // MinValue means there is no date, so the cell stays DBNull and the revision
                // prompt leaves the date out.
                if (objSituacao.Mantida_Data != DateTime.MinValue)
                    drLinha["Serie_Mantida_Data"] = objSituacao.Mantida_Data;

                // This may hold an empty text, in which case Manter_Serie reports that the
                // justification is only in the event log.
                drLinha["Serie_Justificativa"] = objSituacao.Mantida_Justificativa;
            }
        }

        /// <summary>
        /// Gate shared by both actions. It returns the focused row only when the inventory is
        /// unprocessed, a row is focused and that row is flagged out of place. Otherwise it shows a
        /// warning and returns null.
        /// </summary>
        private DataRow Pegar_Serie_Em_Foco()
        {
            // Once stock has been updated from this inventory, the count is final, so both actions
            // stop here.
            if (Inventario.Data_Atualizacao_Estoque != DateTime.MinValue)
            {
                Util.Mensagem.Exibir_Aviso("Este inventário já foi processado e a contagem não pode mais ser alterada.");
                return null;
            }

            // This is null when nothing is bound yet or no row has focus, which the warning below
            // covers.
            DataRow drItem = this.gridView_Itens.GetFocusedDataRow();

            if (drItem == null)
            {
                Util.Mensagem.Exibir_Aviso("Clique em Atualizar Grid e selecione o número de série.");
                return null;
            }

            // Rows without a situation hold DBNull, and Convert.ToBoolean cannot take it.
            bool bFora = drItem["Serie_Fora"] != DBNull.Value && Convert.ToBoolean(drItem["Serie_Fora"]);
            if (!bFora)
            {
                Util.Mensagem.Exibir_Aviso("Esta ação vale só para número de série contado que não estava neste almoxarifado " +
                             "na data do inventário. São as linhas com a coluna Situação preenchida com " +
                             "saída, entrada ou outro almoxarifado.");
                return null;
            }

            return drItem;
        }

        /// <summary>
        /// Asks for confirmation and then removes the focused out-of-place serial from this
        /// inventory's count. No permission check is made here, unlike Manter_Serie.
        /// </summary>
        private void Remover_Serie()
        {
            DataRow drItem = Pegar_Serie_Em_Foco();

            if (drItem == null) return;

            // Trimmed to match the key used when the situations were loaded.
            string strLote = drItem["Lote"].ToString().Trim();
            // This is filled on every row that passed the gate, because Serie_Fora is only set
            // alongside it.
            string strProduto = drItem["Serie_Prod_Pkey"].ToString();

            DialogResult drOpcao = Util.Mensagem.Exibir_Pergunta_Sim_Nao(
                "Confirma a remoção do número de série " + strLote + " da contagem?");

            // Any answer other than Yes leaves the count untouched.
            if (drOpcao != DialogResult.Yes) return;

            // Removal uses the product from the situation lookup, not the product on the grid row,
            // because the two sides of the outer join can name different products.
            Executar_Decisao(objSerie => objSerie.Remover(this.Inventario.Pkey, strLote, strProduto));
        }

        /// <summary>
        /// Records or revises the justification for keeping the focused out-of-place serial in the
        /// count. It asks whether to revise when a decision already exists, checks the permission,
        /// and then prompts for the text.
        /// </summary>
        private void Manter_Serie()
        {
            DataRow drItem = Pegar_Serie_Em_Foco();

            if (drItem == null) return;

            string strLote = drItem["Lote"].ToString().Trim();
            string strProduto = drItem["Serie_Prod_Pkey"].ToString();
            // DBNull becomes an empty string, which is treated as "no justification on record".
            string strJustificativaAtual = drItem["Serie_Justificativa"].ToString().Trim();
            // Serie_Exige_Decisao is filled on every row where Serie_Fora is true, so the
            // conversion does not meet DBNull here. False means the serial was already kept, and
            // this run revises that justification.
            bool bRevisar = !Convert.ToBoolean(drItem["Serie_Exige_Decisao"]);

            if (bRevisar)
            {
                // When a date is present, it is added to the prompt as " em " followed by the date
                // in day/month/year form.
                string strData = drItem["Serie_Mantida_Data"] == DBNull.Value ? string.Empty :
                                " em " + Convert.ToDateTime(drItem["Serie_Mantida_Data"]).ToString("dd/MM/yyyy");

                string strMotivo = strJustificativaAtual.Length > 0 ?
                                "Justificativa atual: " + strJustificativaAtual :
                                "A justificativa dessa decisão está só no registro de eventos.";

                DialogResult drOpcao = Util.Mensagem.Exibir_Pergunta_Sim_Nao(
                    "O número de série " + strLote + " já foi mantido na contagem" + strData + ".\r\n\r\n" +
                    strMotivo + "\r\n\r\nDeseja revisar a justificativa?");

                if (drOpcao != DialogResult.Yes) return;
            }

            // The permission is checked only after the user has agreed to revise, and before the
            // justification is requested.
            var objRestricoes = new clsRestricoes();
            // The permission code is checked as a generic access permission, and the method simply
            // returns when Validar fails.
            objRestricoes.Adicionar(clsRestricoes.eTipo_Informativo.Permissao_Acesso_Generico, "DRTV_INV_SERIE_MANTER");

            // The third argument identifies the caller as the type's full name followed by
            // ".Manter_Serie()".
            if (!objRestricoes.Validar(string.Empty, string.Empty, GetType().FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "()"))
                return;

            string strPergunta = string.Format("Por que o número de série {0} está neste almoxarifado? (mínimo de {1} caracteres)", strLote, 15);

            // The current justification is offered as the default text, so a revision starts from
            // it.
            string strJustificativa = (XtraInputBox.Show(strPergunta, "Manter com Justificativa", strJustificativaAtual) ?? string.Empty).Trim();

            if (strJustificativa.Length == 0) return;
            // Revising with the same text writes nothing. An empty answer, or a cancelled box that
            // returns null, also aborts.
            if (bRevisar && strJustificativa == strJustificativaAtual) return;

            // bRevisar tells the business layer whether this is a first decision or a revision of
            // an earlier one.
            Executar_Decisao(objSerie => objSerie.Manter(this.Inventario.Pkey, strLote, strProduto, strJustificativa, bRevisar));
        }

        /// <summary>
        /// The decision methods report failure by returning an Exception instead of throwing, and
        /// null means success. The grid is reloaded only on success, because both error paths
        /// return before the reload.
        /// </summary>
        private void Executar_Decisao(Func<Negocios.Estoque.Inventario.Inventario_Serie, Exception> fDecisao)
        {
            // Shows the busy indicator. It is cleared on success, on a returned error and on a
            // thrown exception.
            Util.Trabalho.Iniciar(true);
            CALTARIX.ConexaoSqlClient objConexao = null;

            try
            {
                objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                // Each decision gets a fresh connection, separate from the one the grid refresh
                // uses.
                var objDecisao = new Negocios.Estoque.Inventario.Inventario_Serie(Util.Sessao.Sessao_Atual, objConexao);

                // The delegate runs Remover or Manter and returns that method's result.
                Exception objErro = fDecisao(objDecisao);

                // The busy indicator is cleared before any error message, so it never covers the
                // dialog.
                Util.Trabalho.Descansar();

                if (objErro != null) { Util.Erros.Processar_Erro(objErro); return; }
            }
            catch (Exception ex)
            {
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(ex);
                return;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) { objConexao.Fechar(); }
            }

            // The reload runs after finally has closed this connection, and Atualizar_Grid opens
            // its own.
            Atualizar_Grid();
        }

        protected override void Dispose(bool disposing)
        {
            // This disposes the designer container. The controls themselves are released by the
            // base Dispose.
            if (disposing && (components != null)) { components.Dispose(); }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Designer layout: a top panel holds the filter, the three buttons and the options bar,
        /// and the grid fills the rest. Each column FieldName must match a query alias or an added
        /// situation column, or that column stays blank.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscContagem_Num_Serie_Diferencas));
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.simpleButton_Manter_Serie = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Remover_Serie = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Atualizar_Grid = new DevExpress.XtraEditors.SimpleButton();
            this.radioGroup_Filtro = new DevExpress.XtraEditors.RadioGroup();
            this.caltarixOpcoesGridView_Principal = new BriveVan.Componentes.CALTARIXOpcoesGridView();
            this.popupControlContainer_Layout = new DevExpress.XtraBars.PopupControlContainer(this.components);
            this.popupControlContainer1 = new DevExpress.XtraBars.PopupControlContainer(this.components);
            this.gridControl_Itens = new DevExpress.XtraGrid.GridControl();
            this.gridView_Itens = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Situacao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Situacao_Detalhe = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Filtro.Properties)).BeginInit();
            this.caltarixOpcoesGridView_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popupControlContainer_Layout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupControlContainer1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Itens)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Itens)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.simpleButton_Manter_Serie);
            this.panelControl1.Controls.Add(this.simpleButton_Remover_Serie);
            this.panelControl1.Controls.Add(this.simpleButton_Atualizar_Grid);
            this.panelControl1.Controls.Add(this.radioGroup_Filtro);
            this.panelControl1.Controls.Add(this.caltarixOpcoesGridView_Principal);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(775, 35);
            this.panelControl1.TabIndex = 1;
            // 
            // simpleButton_Manter_Serie
            // 
            this.simpleButton_Manter_Serie.Dock = System.Windows.Forms.DockStyle.Left;
            this.simpleButton_Manter_Serie.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Manter_Serie.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Manter_Serie.ImageOptions.SvgImage")));
            this.simpleButton_Manter_Serie.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.simpleButton_Manter_Serie.Location = new System.Drawing.Point(603, 2);
            this.simpleButton_Manter_Serie.Name = "simpleButton_Manter_Serie";
            this.simpleButton_Manter_Serie.Size = new System.Drawing.Size(170, 31);
            this.simpleButton_Manter_Serie.TabIndex = 5;
            this.simpleButton_Manter_Serie.Text = "Manter com Justificativa";
            // 
            // simpleButton_Remover_Serie
            // 
            this.simpleButton_Remover_Serie.Dock = System.Windows.Forms.DockStyle.Left;
            this.simpleButton_Remover_Serie.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Remover_Serie.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Remover_Serie.ImageOptions.SvgImage")));
            this.simpleButton_Remover_Serie.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.simpleButton_Remover_Serie.Location = new System.Drawing.Point(453, 2);
            this.simpleButton_Remover_Serie.Name = "simpleButton_Remover_Serie";
            this.simpleButton_Remover_Serie.Size = new System.Drawing.Size(150, 31);
            this.simpleButton_Remover_Serie.TabIndex = 4;
            this.simpleButton_Remover_Serie.Text = "Remover da Contagem";
            // 
            // simpleButton_Atualizar_Grid
            // 
            this.simpleButton_Atualizar_Grid.Dock = System.Windows.Forms.DockStyle.Left;
            this.simpleButton_Atualizar_Grid.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Atualizar_Grid.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Atualizar_Grid.ImageOptions.SvgImage")));
            this.simpleButton_Atualizar_Grid.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.simpleButton_Atualizar_Grid.Location = new System.Drawing.Point(343, 2);
            this.simpleButton_Atualizar_Grid.Name = "simpleButton_Atualizar_Grid";
            this.simpleButton_Atualizar_Grid.Size = new System.Drawing.Size(110, 31);
            this.simpleButton_Atualizar_Grid.TabIndex = 3;
            this.simpleButton_Atualizar_Grid.Text = "Atualizar Grid";
            // 
            // radioGroup_Filtro
            // 
            this.radioGroup_Filtro.Dock = System.Windows.Forms.DockStyle.Left;
            this.radioGroup_Filtro.EditValue = "DIFERENCA";
            this.radioGroup_Filtro.Location = new System.Drawing.Point(2, 2);
            this.radioGroup_Filtro.Name = "radioGroup_Filtro";
            this.radioGroup_Filtro.Properties.ItemHorzAlignment = DevExpress.XtraEditors.RadioItemHorzAlignment.Left;
            this.radioGroup_Filtro.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem("TODOS", "Exibir Todos"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("DIFERENCA", "Exibir apenas os que possuem diferença")});
            this.radioGroup_Filtro.Size = new System.Drawing.Size(341, 31);
            this.radioGroup_Filtro.TabIndex = 2;
            // 
            // caltarixOpcoesGridView_Principal
            // 
            this.caltarixOpcoesGridView_Principal.Controls.Add(this.popupControlContainer_Layout);
            this.caltarixOpcoesGridView_Principal.Controls.Add(this.popupControlContainer1);
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Editar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Expandir = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Processar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Recolher = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = null;
            this.caltarixOpcoesGridView_Principal.CALTARIX_PivotGridControl_Controlado = null;
            this.caltarixOpcoesGridView_Principal.CALTARIX_TreeList_Controlado = null;
            this.caltarixOpcoesGridView_Principal.Dock = System.Windows.Forms.DockStyle.Right;
            this.caltarixOpcoesGridView_Principal.Location = new System.Drawing.Point(635, 2);
            this.caltarixOpcoesGridView_Principal.Name = "caltarixOpcoesGridView_Principal";
            this.caltarixOpcoesGridView_Principal.Size = new System.Drawing.Size(138, 32);
            this.caltarixOpcoesGridView_Principal.TabIndex = 1;
            // 
            // popupControlContainer_Layout
            // 
            this.popupControlContainer_Layout.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.popupControlContainer_Layout.Location = new System.Drawing.Point(281, 112);
            this.popupControlContainer_Layout.Name = "popupControlContainer_Layout";
            this.popupControlContainer_Layout.Size = new System.Drawing.Size(359, 140);
            this.popupControlContainer_Layout.TabIndex = 5;
            this.popupControlContainer_Layout.Visible = false;
            // 
            // popupControlContainer1
            // 
            this.popupControlContainer1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.popupControlContainer1.Location = new System.Drawing.Point(281, 112);
            this.popupControlContainer1.Name = "popupControlContainer1";
            this.popupControlContainer1.Size = new System.Drawing.Size(359, 140);
            this.popupControlContainer1.TabIndex = 5;
            this.popupControlContainer1.Visible = false;
            // 
            // gridControl_Itens
            // 
            this.gridControl_Itens.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Itens.Location = new System.Drawing.Point(0, 35);
            this.gridControl_Itens.MainView = this.gridView_Itens;
            this.gridControl_Itens.Name = "gridControl_Itens";
            this.gridControl_Itens.Size = new System.Drawing.Size(775, 491);
            this.gridControl_Itens.TabIndex = 2;
            this.gridControl_Itens.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Itens});
            // 
            // gridView_Itens
            // 
            this.gridView_Itens.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn3,
            this.gridColumn4,
            this.gridColumn5,
            this.gridColumn6,
            this.gridColumn7,
            this.gridColumn_Situacao,
            this.gridColumn_Situacao_Detalhe});
            this.gridView_Itens.GridControl = this.gridControl_Itens;
            this.gridView_Itens.Name = "gridView_Itens";
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "Código";
            this.gridColumn1.FieldName = "prod_bar__code";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.FixedWidth = true;
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            this.gridColumn1.Width = 100;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "Ref. Forn";
            this.gridColumn2.FieldName = "Ref_Forn";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.OptionsColumn.FixedWidth = true;
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 1;
            this.gridColumn2.Width = 100;
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "Produto";
            this.gridColumn3.FieldName = "prod_desc";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 2;
            this.gridColumn3.Width = 195;
            // 
            // gridColumn4
            // 
            this.gridColumn4.Caption = "Número de Série";
            this.gridColumn4.FieldName = "Lote";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.OptionsColumn.FixedWidth = true;
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 3;
            this.gridColumn4.Width = 110;
            // 
            // gridColumn5
            // 
            this.gridColumn5.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn5.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn5.Caption = "Contado";
            this.gridColumn5.DisplayFormat.FormatString = "{0:N2}";
            this.gridColumn5.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn5.FieldName = "ivt1l_lote_saldo";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.OptionsColumn.FixedWidth = true;
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 4;
            this.gridColumn5.Width = 85;
            // 
            // gridColumn6
            // 
            this.gridColumn6.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn6.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn6.Caption = "Em Estoque";
            this.gridColumn6.DisplayFormat.FormatString = "{0:N2}";
            this.gridColumn6.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn6.FieldName = "Em_Estoque";
            this.gridColumn6.Name = "gridColumn6";
            this.gridColumn6.OptionsColumn.FixedWidth = true;
            this.gridColumn6.Visible = true;
            this.gridColumn6.VisibleIndex = 5;
            this.gridColumn6.Width = 85;
            // 
            // gridColumn7
            // 
            this.gridColumn7.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn7.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn7.Caption = "Diferença";
            this.gridColumn7.DisplayFormat.FormatString = "{0:N2}";
            this.gridColumn7.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn7.FieldName = "Diferenca";
            this.gridColumn7.Name = "gridColumn7";
            this.gridColumn7.OptionsColumn.FixedWidth = true;
            this.gridColumn7.Visible = true;
            this.gridColumn7.VisibleIndex = 6;
            this.gridColumn7.Width = 85;
            // 
            // gridColumn_Situacao
            // 
            this.gridColumn_Situacao.Caption = "Situação";
            this.gridColumn_Situacao.FieldName = "Situacao";
            this.gridColumn_Situacao.Name = "gridColumn_Situacao";
            this.gridColumn_Situacao.Visible = true;
            this.gridColumn_Situacao.VisibleIndex = 7;
            this.gridColumn_Situacao.Width = 220;
            // 
            // gridColumn_Situacao_Detalhe
            // 
            this.gridColumn_Situacao_Detalhe.Caption = "Movimento";
            this.gridColumn_Situacao_Detalhe.FieldName = "Situacao_Detalhe";
            this.gridColumn_Situacao_Detalhe.Name = "gridColumn_Situacao_Detalhe";
            this.gridColumn_Situacao_Detalhe.Visible = true;
            this.gridColumn_Situacao_Detalhe.VisibleIndex = 8;
            this.gridColumn_Situacao_Detalhe.Width = 300;
            // 
            // uscContagem_Num_Serie_Diferencas
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl_Itens);
            this.Controls.Add(this.panelControl1);
            this.Name = "uscContagem_Num_Serie_Diferencas";
            this.Size = new System.Drawing.Size(775, 526);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Filtro.Properties)).EndInit();
            this.caltarixOpcoesGridView_Principal.ResumeLayout(false);
            this.caltarixOpcoesGridView_Principal.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popupControlContainer_Layout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupControlContainer1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Itens)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Itens)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Container for designer components. Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Atualizar_Grid;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Remover_Serie;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Manter_Serie;
        /// <summary>
        /// Its EditValue is compared with "DIFERENCA" on each refresh to decide whether only
        /// differing rows are queried.
        /// </summary>
        private DevExpress.XtraEditors.RadioGroup radioGroup_Filtro;
        private BriveVan.Componentes.CALTARIXOpcoesGridView caltarixOpcoesGridView_Principal;
        private DevExpress.XtraBars.PopupControlContainer popupControlContainer_Layout;
        private DevExpress.XtraBars.PopupControlContainer popupControlContainer1;
        /// <summary>
        /// Its DataSource is replaced with a new table on each successful refresh.
        /// </summary>
        private DevExpress.XtraGrid.GridControl gridControl_Itens;
        /// <summary>
        /// The focused row of this view is what both actions act on.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Itens;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        /// <summary>
        /// This shows the Situacao text filled by Preencher_Situacao. Rows of a processed inventory
        /// leave it blank.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Situacao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Situacao_Detalhe;
    }
}
