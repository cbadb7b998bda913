    /*
     * Computes sales-order commissions into Calvorio_Comissao and lets the user review, adjust and
     * delete them. Apurar_Comissao first empties the table. It then takes receivable titles with
     * movements of given types in the chosen period, follows renegotiated titles back to their
     * orders, and keeps only orders whose balance up to the end date is under 0.10. Gerar_Comissao
     * inserts one row per order. Atualizar_Grid lists the rows joined to seller, order and
     * customer, filtered by the seller control. Only the base column can be edited; a change
     * recomputes the commission value and writes it to the database at once. Load wires the
     * handlers and then runs Inicializar_Componentes, which sets the default period and loads the
     * seller filter.
     */
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Linq;
    using System.Text;
    using System.Windows.Forms;
    using DevExpress.XtraBars;
    using DevExpress.XtraBars.Ribbon;
    using CALTARIX;
    using CALTARIX.Funcoes;
    using static BriveVan.Util;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraGrid.Columns;

    namespace BriveVan._Especifico.Calvorio
    {
        /// <summary>
        /// Ribbon form whose controls are all built in InitializeComponent. Every database step
        /// opens its own connection from Logon.String_Conexao and runs on the UI thread.
        /// </summary>
        public class frmComissao_Calvorio : DevExpress.XtraBars.Ribbon.RibbonForm
        {
            public frmComissao_Calvorio()
            {
                this.InitializeComponent();
            }

            #region Eventos
            /// <summary>
            /// The handlers are attached here rather than in the designer, and
            /// Inicializar_Componentes runs last. The grid stays empty until Apurar is clicked or
            /// the seller filter changes.
            /// </summary>
            private void frmComissao_Calvorio_Load(object sender, EventArgs e)
            {
                this.barButtonItem_Apurar.ItemClick += new ItemClickEventHandler(barButtonItem_Apurar_ItemClick);
                this.barButtonItem_Excluir.ItemClick += new ItemClickEventHandler(barButtonItem_Excluir_ItemClick);
                this.gridView_Consulta.ShowingEditor += new CancelEventHandler(gridView_Consulta_ShowingEditor);
                this.gridView_Consulta.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(gridView_Consulta_CellValueChanged);
                this.gridView_Consulta.ValidatingEditor += new BaseContainerValidateEditorEventHandler(gridView_Consulta_ValidatingEditor);
                //
                this.Inicializar_Componentes();
            }

            /// <summary>
            /// Applies only to the base calculation column. A value that Numeros.Eh_Numero rejects
            /// keeps the editor open with the message and never reaches CellValueChanged.
            /// </summary>
            void gridView_Consulta_ValidatingEditor(object sender, BaseContainerValidateEditorEventArgs e)
            {
                if (this.gridView_Consulta.FocusedColumn.FieldName == "tbrc_base_calculo")
                {
                    if (!Numeros.Eh_Numero(e.Value.ToString()))
                    {
                        e.ErrorText = "Valor inválido";
                        e.Valid = false;
                    }
                }
            }

            /// <summary>
            /// Recomputes and saves a row's commission as soon as its base changes. The result is
            /// base times the row's tbrc_aliquota over 100, so a base of 1000 at 5 gives 50.
            /// </summary>
            void gridView_Consulta_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
            {
                DevExpress.XtraGrid.Views.Grid.GridView visao = (DevExpress.XtraGrid.Views.Grid.GridView)sender;
                //
                String[] campos_Permitidos = { "tbrc_base_calculo" };
                // The field check is case-insensitive against the focused column; the e.Column
                // test below then limits the work to the base column.
                Boolean bPermitido = false;
                foreach (String stemp in campos_Permitidos)
                {
                    if (stemp.ToUpper() == visao.FocusedColumn.FieldName.ToUpper())
                    {
                        bPermitido = true;
                    }
                }
                //
                if (bPermitido)
                {
                    if (e.Column.FieldName == "tbrc_base_calculo")
                    {
                        decimal valorBaseComissao = default(decimal);
                        decimal valorTotalComissao = default(decimal);

                        // The rate is the one stored on the row when the commission was
                        // calculated, not the seller's current rate.
                        decimal aliquota = Convert.ToDecimal(visao.GetRowCellValue(e.RowHandle, "tbrc_aliquota"));
                        valorBaseComissao = Convert.ToDecimal(e.Value);

                        ConexaoSqlClient objConexao = new ConexaoSqlClient(Logon.String_Conexao);

                        CALTARIX.SQLEdit objSQlEdit = new CALTARIX.SQLEdit();
                        // The UPDATE targets the edited row by its tbrc_id and sets the new base
                        // and the recomputed value.
                        objSQlEdit.Edit("Calvorio_Comissao", String.Format("WHERE tbrc_id = {0}", visao.GetRowCellValue(e.RowHandle, "tbrc_id").ToString()), CALTARIX.SQLEdit.eType.eEdit);
                        objSQlEdit.Fd("tbrc_base_calculo", valorBaseComissao, CALTARIX.SQLEdit.eSQLEdit_DataType.eSQLEdit_Float);

                        valorTotalComissao = valorBaseComissao * aliquota / 100;
                        objSQlEdit.Fd("tbrc_valor", valorTotalComissao, CALTARIX.SQLEdit.eSQLEdit_DataType.eSQLEdit_Float);

                        objSQlEdit.CreateSQL();
                        // The write is immediate; there is no separate save step for grid edits.
                        objConexao.Executar_Sql(objSQlEdit.SQL);
                        // Setting tbrc_valor raises CellValueChanged again, but e.Column is then
                        // tbrc_valor, so the calculation does not repeat.
                        visao.SetRowCellValue(e.RowHandle, "tbrc_valor", valorTotalComissao);

                    }
                }
            }

            /// <summary>
            /// With the view editable, this cancel keeps every column except the base calculation
            /// from opening an editor.
            /// </summary>
            void gridView_Consulta_ShowingEditor(object sender, CancelEventArgs e)
            {
                DevExpress.XtraGrid.Views.Grid.GridView visao = (DevExpress.XtraGrid.Views.Grid.GridView)sender;
                //

                // verificar se o campo selecionado pode ser editado
                string[] campos_Permitidos = { "tbrc_base_calculo" };
                bool bPermitido = false;
                foreach (String sTemp in campos_Permitidos)
                {
                    if (sTemp.ToUpper() == visao.FocusedColumn.FieldName.ToUpper())
                    {
                        bPermitido = true;
                    }
                }
                //
                if (!bPermitido) e.Cancel = true;
            }

            void barButtonItem_Excluir_ItemClick(object sender, ItemClickEventArgs e)
            {
                // A negative handle covers both no focused row and a focused group row, which has
                // no tbrc_id to delete.
                if (this.gridView_Consulta.FocusedRowHandle < 0)
                {
                    Mensagem.Exibir_Aviso("Selecione um registro primeiro.");
                    return;
                }
                if (Mensagem.Exibir_Pergunta_Sim_Nao("Confirma exclusão do registro?") == DialogResult.No) return;
                //
                //
                string sPkey = this.gridView_Consulta.GetRowCellValue(gridView_Consulta.FocusedRowHandle, "tbrc_id").ToString();
                //
                ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                // The key comes from the tbrc_id column, which is hidden in the grid but still
                // present in the bound table.
                String sql = String.Format("DELETE FROM Calvorio_Comissao where tbrc_id = {0}", sPkey);
                objConexao.Executar_Sql(sql);
                //
                //
                Atualizar_Grid();
            }

            void barButtonItem_Apurar_ItemClick(object sender, ItemClickEventArgs e)
            {
                // The period is taken from the control as it stands at click time, and the grid is
                // rebuilt afterwards to show the new rows.
                this.Apurar_Comissao(evranoPeriodo_Comissao.CALTARIX_Data_Inicial, evranoPeriodo_Comissao.CALTARIX_Data_Final);
                this.Atualizar_Grid();
            }
            #endregion


            #region Métodos
            private void Inicializar_Componentes()
            {
                this.evranoPeriodo_Comissao.CALTARIX_Exibir_CheckEdit = false;
                this.ribbon_Comissao.Images = CALTARIX.Winforms.Util.Criar_ImageCollection_16();
                this.ribbon_Comissao.LargeImages = CALTARIX.Winforms.Util.Criar_ImageCollection_32();
                //
                barButtonItem_Apurar.ImageIndex = Convert.ToInt16(CALTARIX.Winforms.Util.eIcones_ImageIndex_16_32.SEM_IMAGEM);
                barButtonItem_Apurar.LargeImageIndex = Convert.ToInt16(CALTARIX.Winforms.Util.eIcones_ImageIndex_16_32.SEM_IMAGEM);
                barButtonItem_Excluir.ImageIndex = Convert.ToInt16(CALTARIX.Winforms.Util.eIcones_ImageIndex_16_32.Cancelar);
                barButtonItem_Excluir.LargeImageIndex = Convert.ToInt16(CALTARIX.Winforms.Util.eIcones_ImageIndex_16_32.Cancelar);
                ((BarItem)CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Botao_Fechar(this.ribbon_Comissao.Pages[0])).ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(Fechar_ItemClick);
                //
                this.uscFiltro_Vendedor_Consulta.Mudou_Vendedor += new EventHandler<EventArgs>(uscFiltro_Vendedor_Consulta_Mudou_Vendedor);
                //
                this.evranoPeriodo_Comissao.CALTARIX_Data_Inicial = DateTime.Now.AddMonths(-1);
                this.evranoPeriodo_Comissao.CALTARIX_Data_Final = DateTime.Now;
                //
                this.gridView_Consulta.OptionsBehavior.Editable = true;
                //
                //
                this.evranoOpcoesGridView_Comissao.CALTARIX_GridView_Controlado = this.gridView_Consulta;
                evranoOpcoesGridView_Comissao.CALTARIX_Exibir_Botao_Colunas = true;
                evranoOpcoesGridView_Comissao.CALTARIX_Exibir_Botao_Desmarcar = false;
                evranoOpcoesGridView_Comissao.CALTARIX_Exibir_Botao_Editar = false;
                evranoOpcoesGridView_Comissao.CALTARIX_Exibir_Botao_Expandir = true;
                evranoOpcoesGridView_Comissao.CALTARIX_Exibir_Botao_Exportar = true;
                evranoOpcoesGridView_Comissao.CALTARIX_Exibir_Botao_Imprimir = true;
                evranoOpcoesGridView_Comissao.CALTARIX_Exibir_Botao_Marcar = false;
                evranoOpcoesGridView_Comissao.CALTARIX_Exibir_Botao_Processar = false;
                evranoOpcoesGridView_Comissao.CALTARIX_Exibir_Botao_Recolher = true;
                //
                // Carregando filtros...
                ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                this.uscFiltro_Vendedor_Consulta.Carregar(objConexao);
                objConexao.Fechar();
            }

            void uscFiltro_Vendedor_Consulta_Mudou_Vendedor(object sender, EventArgs e)
            {
                // A seller change only relists; a null Vendedor lists every seller.
                this.Atualizar_Grid();
            }

            private void Fechar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
            {
                this.Close();
            }

            /// <summary>
            /// Rebuilds the whole commission table from the financial data of the given period.
            /// </summary>
            private void Apurar_Comissao(DateTime dData_Inicial, DateTime dData_Final)
            {
                ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                DataSet dsComissao = null;
                DataSet ds;
                StringBuilder sbSql = new StringBuilder();
                decimal dValor_OC = decimal.Zero;
                decimal dValor_Palete = decimal.Zero;
                decimal dValor_ICMS_ST = decimal.Zero;
                decimal dValor_Base_Comissao = decimal.Zero;

                //
                // Zerar base de comissões
                Util.Trabalho.Iniciar("Calculando comissões...", true);
                // Every commission row is deleted, not only those in the period, so each run
                // starts empty. Base values edited by hand are replaced.
                objConexao.Executar_Sql("DELETE FROM Calvorio_Comissao");
                //
                // Comissões tipo título à Receber
                sbSql.Append("SELECT DISTINCT");
                sbSql.Append("    selo_pkey,");
                sbSql.Append("    tore_pkey,");
                sbSql.Append("    tore_docu_numb,");
                sbSql.Append("    remo_movi_date,");
                sbSql.Append("    tore_valu,");
                sbSql.Append("    tore_valu_liqu,");
                sbSql.Append("    tore_selo_fkey,");
                sbSql.Append("    selo_sell_fkey,");
                sbSql.Append("    sell_rate ");
                sbSql.Append("FROM Account_ToReceive_Moviment ");
                sbSql.Append("INNER JOIN Account_ToReceive ON remo_tore_fkey = tore_pkey ");
                sbSql.Append("INNER JOIN Moviment_Finance_Type ON remo_mofi_fkey = mofi_pkey ");
                sbSql.Append("LEFT JOIN Sell_Order ON tore_selo_fkey = selo_pkey ");
                sbSql.Append("LEFT JOIN Seller ON selo_sell_fkey = sell_pkey ");
                sbSql.Append("WHERE");
                // The range is widened to whole days: the start date at 00:00 and the end date at
                // 23:59.
                sbSql.AppendFormat("    remo_movi_date BETWEEN '{0}' AND '{1}'", dData_Inicial.ToString("yyyy-MM-dd 00:00"), dData_Final.ToString("yyyy-MM-dd 23:59"));
                sbSql.Append("    AND remo_mofi_fkey IN ('010005','010004','010017')");
                sbSql.Append("    AND tore_valu_liqu = 0 ");
                // The second part takes movements of another single type, only on titles that
                // appear both as an old and as a new title in Account_ToReceive_Renegotiation.
                // UNION drops rows repeated between the two parts.
                sbSql.Append(" UNION ");
                sbSql.Append("SELECT DISTINCT");
                sbSql.Append("    selo_pkey,");
                sbSql.Append("    tore_pkey,");
                sbSql.Append("    tore_docu_numb,");
                sbSql.Append("    remo_movi_date,");
                sbSql.Append("    tore_valu,");
                sbSql.Append("    tore_valu_liqu,");
                sbSql.Append("    tore_selo_fkey,");
                sbSql.Append("    selo_sell_fkey,");
                sbSql.Append("    sell_rate ");
                sbSql.Append("FROM Account_ToReceive_Moviment ");
                sbSql.Append("INNER JOIN Account_ToReceive ON remo_tore_fkey = tore_pkey ");
                sbSql.Append("INNER JOIN Moviment_Finance_Type ON remo_mofi_fkey = mofi_pkey ");
                sbSql.Append("LEFT JOIN Sell_Order ON tore_selo_fkey = selo_pkey ");
                sbSql.Append("LEFT JOIN Seller ON selo_sell_fkey = sell_pkey ");
                sbSql.Append("WHERE ");
                sbSql.AppendFormat("remo_movi_date BETWEEN '{0}' AND '{1}'", dData_Inicial.ToString("yyyy-MM-dd 00:00"), dData_Final.ToString("yyyy-MM-dd 23:59"));
                sbSql.Append("    AND remo_mofi_fkey = '010008'");
                sbSql.Append("    AND tore_valu_liqu = 0");
                sbSql.Append("    AND EXISTS (");
                sbSql.Append("        SELECT rere_old__tore_fkey");
                sbSql.Append("        FROM Account_ToReceive_Renegotiation");
                sbSql.Append("        WHERE rere_old__tore_fkey = tore_pkey");
                sbSql.Append("    )");
                sbSql.Append("    AND EXISTS (");
                sbSql.Append("        SELECT rere_new__tore_fkey");
                sbSql.Append("        FROM Account_ToReceive_Renegotiation");
                sbSql.Append("        WHERE rere_new__tore_fkey = tore_pkey");
                sbSql.Append("    ) ");
                sbSql.Append("ORDER BY tore_docu_numb");
                dsComissao = objConexao.Carregar_DataSet(sbSql.ToString());
                foreach (DataRow dr in dsComissao.Tables[0].Rows)
                {
                    // Reset for each row, so a base from an earlier row never carries over.
                    dValor_Base_Comissao = 0;

                    // A title tied to an order is handled directly. A title without one is treated
                    // as the result of a renegotiation and traced back to the old titles it
                    // replaced.
                    if (dr["tore_selo_fkey"].ToString() != String.Empty)
                    {
                        // Verifica se a OC está quitada até a data final solicitada em tela.
                        ds = objConexao.Carregar_DataSet(String.Format("select  sum( Valor_01) AS Total from (" +
                            "SELECT remo_pkey,cast(remo_valu as decimal(10,2)) as Valor_01 " +
                            "FROM Account_ToReceive_Moviment " +
                            "INNER JOIN Account_ToReceive ON remo_tore_fkey = tore_pkey " +
                            "WHERE tore_selo_fkey = '{01}' AND remo_mofi_fkey IN ('010001','010002','010012','010006') " +
                            "union " +
                            "SELECT remo_pkey,cast(remo_valu as decimal(10,2))*-1 as Valor_01 " +
                            "FROM Account_ToReceive_Moviment " +
                            "INNER JOIN Account_ToReceive ON remo_tore_fkey = tore_pkey  " +
                            "WHERE tore_selo_fkey = '{1}' AND remo_mofi_fkey IN ('010005','010004','010008','010017') and remo_movi_date <= '{0}'" +
                            ") as Query ", dData_Final.ToString("yyyy-MM-dd 23:59"), dr["tore_selo_fkey"].ToString().Replace("'", "''")));
                        // Total is the order's movements of the first type list minus those of the
                        // second list dated up to the end date; {01} and {1} both take the order
                        // key and {0} the end date. The order counts as paid when the remainder is
                        // under 0.10, so 1000.00 against 999.95 leaves 0.05 and qualifies.
                        if (Convert.ToDecimal(ds.Tables[0].Rows[0]["Total"]) < (decimal)0.10)
                        {
                            // Buscar dados da OC...
                            dValor_ICMS_ST = Convert.ToDecimal(objConexao.Pegar_Campo("selo_desp_acce", "sell_order", "selo_pkey", dr["tore_selo_fkey"].ToString()));
                            // The per-unit pallet value comes from the CALVORIO_VALOR_PALETE
                            // setting. It is written with the invariant culture so the SQL gets a
                            // decimal point in any locale: 12.5 stays "12.5", not "12,5".
                            Decimal valorPalete = Convert.ToDecimal(objConexao.Pegar_Campo("sett_valu", "CALTARIX_Setting", "sett_pkey", "CALVORIO_VALOR_PALETE"));
                            String sTemp1 = "ISNULL(SUM(seli_qty * " + valorPalete.ToString(System.Globalization.CultureInfo.InvariantCulture) + "), 0)";
                            // Pallet value is the quantity on the order's lines of the named
                            // product times that setting. ISNULL makes it 0 when the order has no
                            // such lines.
                            dValor_Palete = Convert.ToDecimal(objConexao.Pegar_Campo(sTemp1,
                                                                                    "Sell_Order_Iten",
                                                                                    "seli_selo_fkey",
                                                                                    dr["tore_selo_fkey"].ToString(),
                                                                                    "AND seli_prod_fkey = '##00000000000018'"));
                            // The order's value is the sum of all receivable titles of that order,
                            // not only the title in the current row.
                            dValor_OC = Convert.ToDecimal(objConexao.Pegar_Campo("SUM(tore_valu)",
                                                                                        "Account_ToReceive",
                                                                                        "tore_selo_fkey",
                                                                                        dr["tore_selo_fkey"].ToString()));
                            // The base is quantity times unit price over every line except the
                            // pallet product. If this lookup throws, the exception is dropped and
                            // the base stays 0 from the reset above.
                            try
                            {
                                dValor_Base_Comissao = Convert.ToDecimal(objConexao.Pegar_Campo("SUM(seli_qty * seli_unit_pric)",
                                                                                        "Sell_Order_Iten",
                                                                                        "seli_selo_fkey",
                                                                                        dr["tore_selo_fkey"].ToString(),
                                                                                        "AND seli_prod_fkey <> '##00000000000018'"));
                            }
                            catch (Exception vErro)
                            {
                            }
                            // Inserts only when the order has no commission row yet, so an order
                            // reached through several titles is counted once.
                            Gerar_Comissao(objConexao, dr, dValor_ICMS_ST, dValor_Palete, dValor_OC, dValor_Base_Comissao);

                        }
                    }
                    else
                    {
                        // Buscar todos os RTRs
                        sbSql = new StringBuilder();
                        // Lists the old titles that the current title replaced, limited to those
                        // with tore_valu_liqu = 0 and with both an order and a seller (INNER
                        // JOINs). Each one carries the current row's movement date as
                        // remo_movi_date.
                        sbSql.Append("SELECT");
                        sbSql.Append("    tore_docu_numb,");
                        // The date is written as yyyy-MM-dd HH:mm:ss so that the server's CAST
                        // reads it the same way in any culture.
                        sbSql.AppendFormat("    CAST('{0}' AS DATETIME) AS remo_movi_date,", Convert.ToDateTime(dr["remo_movi_date"]).ToString("yyyy-MM-dd HH:mm:ss"));
                        sbSql.Append("    tore_valu,");
                        sbSql.Append("    tore_valu_liqu,");
                        sbSql.Append("    tore_selo_fkey,");
                        sbSql.Append("    selo_sell_fkey,");
                        sbSql.Append("    sell_rate ");
                        sbSql.Append("FROM Account_ToReceive_Renegotiation ");
                        sbSql.Append("INNER JOIN Account_ToReceive ON rere_old__tore_fkey = tore_pkey ");
                        sbSql.Append("INNER JOIN Sell_Order ON tore_selo_fkey = selo_pkey ");
                        sbSql.Append("INNER JOIN Seller ON selo_sell_fkey = sell_pkey ");
                        sbSql.Append("WHERE");
                        sbSql.AppendFormat("    rere_new__tore_fkey = '{0}'", dr["tore_pkey"].ToString().Replace("'", "''"));
                        sbSql.Append("    AND tore_valu_liqu = 0");
                        // Reusing dsComissao does not disturb the outer loop, whose enumerator
                        // already holds the first result's rows.
                        dsComissao = objConexao.Carregar_DataSet(sbSql.ToString());
                        foreach (DataRow drRenego in dsComissao.Tables[0].Rows)
                        {
                            // Verifica se a OC está quitada até a data final solicitada em tela.
                            ds = objConexao.Carregar_DataSet(String.Format("select  sum( Valor_01) AS Total from (" +
                                "SELECT remo_pkey,remo_valu as Valor_01 " +
                                "FROM Account_ToReceive_Moviment " +
                                "INNER JOIN Account_ToReceive ON remo_tore_fkey = tore_pkey " +
                                "WHERE tore_selo_fkey = '{01}' AND remo_mofi_fkey IN ('010001','010002','010012') " +
                                "union " +
                                "SELECT remo_pkey,remo_valu*-1 as Valor_01 " +
                                "FROM Account_ToReceive_Moviment " +
                                "INNER JOIN Account_ToReceive ON remo_tore_fkey = tore_pkey  " +
                                "WHERE tore_selo_fkey = '{1}' AND remo_mofi_fkey IN ('010005','010004','010008','010017') and remo_movi_date <= '{0}'" +
                                ") as Query ", dData_Final.ToString("yyyy-MM-dd 23:59"), drRenego["tore_selo_fkey"].ToString().Replace("'", "''")));
                            // This balance check differs from the one above: it has no
                            // decimal(10,2) cast, and its first type list has one code fewer. The
                            // 0.10 threshold is the same.
                            if (Convert.ToDecimal(ds.Tables[0].Rows[0]["Total"]) < (decimal)0.10)
                            {
                                // Buscar dados da OC...
                                dValor_ICMS_ST = Convert.ToDecimal(objConexao.Pegar_Campo("selo_desp_acce",
                                                                                        "sell_order",
                                                                                        "selo_pkey",
                                                                                        drRenego["tore_selo_fkey"].ToString()));
                                Decimal valorPalete = Convert.ToDecimal(objConexao.Pegar_Campo("sett_valu", "CALTARIX_Setting", "sett_pkey", "CALVORIO_VALOR_PALETE"));
                                String sTemp1 = "ISNULL(SUM(seli_qty * " + valorPalete.ToString(System.Globalization.CultureInfo.InvariantCulture) + "), 0)";
                                dValor_Palete = Convert.ToDecimal(objConexao.Pegar_Campo(sTemp1,
                                                                                        "Sell_Order_Iten",
                                                                                        "seli_selo_fkey",
                                                                                        drRenego["tore_selo_fkey"].ToString(),
                                                                                        "AND seli_prod_fkey = '##00000000000018'"));
                                dValor_OC = Convert.ToDecimal(objConexao.Pegar_Campo("SUM(tore_valu)",
                                                                                        "Account_ToReceive",
                                                                                        "tore_selo_fkey",
                                                                                        drRenego["tore_selo_fkey"].ToString()));
                                // Reset before the try, so a failed lookup leaves 0 rather than
                                // the previous old title's base.
                                dValor_Base_Comissao = 0;
                                try
                                {
                                    dValor_Base_Comissao = Convert.ToDecimal(objConexao.Pegar_Campo("SUM(seli_qty * seli_unit_pric)",
                                                                                            "Sell_Order_Iten",
                                                                                            "seli_selo_fkey",
                                                                                            drRenego["tore_selo_fkey"].ToString(),
                                                                                            "AND seli_prod_fkey <> '##00000000000018'"));
                                }
                                catch (Exception vErro)
                                {
                                }

                                // drRenego has no tore_pkey or selo_pkey, but it has every column
                                // Gerar_Comissao reads: tore_selo_fkey, tore_docu_numb,
                                // remo_movi_date, selo_sell_fkey and sell_rate.
                                Gerar_Comissao(objConexao, drRenego, dValor_ICMS_ST, dValor_Palete, dValor_OC, dValor_Base_Comissao);
                            }
                        }
                    }

                }
                //
                Util.Trabalho.Descansar();
            }

            /// <summary>
            /// Inserts one commission row for the order in drRow unless one already exists. Since
            /// the table was emptied first, the first qualifying row reached for an order decides
            /// its data.
            /// </summary>
            private void Gerar_Comissao(ConexaoSqlClient objConexao, DataRow drRow, decimal dValor_ICMS_ST, decimal dValor_Palete, decimal dValor_OC, decimal dValor_Base_Comissao)
            {
                decimal valorBaseComissao = default(decimal);
                decimal valorTotalComissao = default(decimal);
                //
                if (Convert.ToDecimal(objConexao.Pegar_Campo("COUNT(0)",
                                                                "Calvorio_Comissao",
                                                                "tbrc_selo_fkey",
                                                                drRow["tore_selo_fkey"].ToString())) ==
                                                                decimal.Zero)
                {
                    CALTARIX.SQLEdit objSQlEdit = new CALTARIX.SQLEdit();
                    objSQlEdit.AddNew("Calvorio_Comissao", CALTARIX.SQLEdit.eType.eEdit);
                    // The payment date is the latest movement in the period of a type with
                    // mofi_quit = 1 for the title's document number. When there is none, the row's
                    // own movement date is used.
                    DateTime dataMovimento = Ultima_Data_Movimento(drRow["tore_docu_numb"].ToString(), evranoPeriodo_Comissao.CALTARIX_Data_Inicial, evranoPeriodo_Comissao.CALTARIX_Data_Final);
                    if (dataMovimento == DateTime.MinValue) dataMovimento = Convert.ToDateTime(drRow["remo_movi_date"]);
                    objSQlEdit.Fd("tbrc_data", dataMovimento.ToString("yyyy-MM-dd HH:mm:ss"), CALTARIX.SQLEdit.eSQLEdit_DataType.eSQLEdit_DataTime);
                    objSQlEdit.Fd("tbrc_selo_fkey", drRow["tore_selo_fkey"].ToString());
                    objSQlEdit.Fd("tbrc_sell_fkey", drRow["selo_sell_fkey"].ToString());
                    objSQlEdit.Fd("tbrc_topa_fkey", "NULL", CALTARIX.SQLEdit.eSQLEdit_DataType.eSQLEdit_Null);
                    objSQlEdit.Fd("tbrc_valor_emissao", dValor_OC, CALTARIX.SQLEdit.eSQLEdit_DataType.eSQLEdit_Float);
                    objSQlEdit.Fd("tbrc_valor_icms_st", dValor_ICMS_ST, CALTARIX.SQLEdit.eSQLEdit_DataType.eSQLEdit_Float);
                    objSQlEdit.Fd("tbrc_valor_palete", dValor_Palete, CALTARIX.SQLEdit.eSQLEdit_DataType.eSQLEdit_Float);
                    valorBaseComissao = dValor_Base_Comissao;
                    objSQlEdit.Fd("tbrc_base_calculo", valorBaseComissao, CALTARIX.SQLEdit.eSQLEdit_DataType.eSQLEdit_Float);
                    // The rate is stored as given by sell_rate, and the value is base times rate
                    // over 100: a base of 2000 at 3 gives 60.
                    objSQlEdit.Fd("tbrc_aliquota", drRow["sell_rate"].ToString(), CALTARIX.SQLEdit.eSQLEdit_DataType.eSQLEdit_Float);
                    valorTotalComissao = valorBaseComissao * Convert.ToDecimal(drRow["sell_rate"]) / 100;
                    objSQlEdit.Fd("tbrc_valor", valorTotalComissao, CALTARIX.SQLEdit.eSQLEdit_DataType.eSQLEdit_Float);
                    objSQlEdit.CreateSQL();
                    objConexao.Executar_Sql(objSQlEdit.SQL);
                }
            }

            /// <summary>
            /// Returns DateTime.MinValue when nothing matches. MAX always yields one row, which
            /// holds NULL when no movement qualifies, so the NULL check is what catches that case.
            /// </summary>
            private DateTime Ultima_Data_Movimento(string store_docu_numb, DateTime dData_Inicial, DateTime dData_Final)
            {
                ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                // This query, like the listing, gets a 120-second command timeout on its own
                // connection.
                objConexao.CommandTimeout = 120;
                DataSet ds;
                StringBuilder sbSql = new StringBuilder();

                sbSql.Append("select max(remo_movi_date) as remo_movi_date  ");
                sbSql.Append("from Account_ToReceive_Moviment ");
                sbSql.Append("INNER JOIN Account_ToReceive ON remo_tore_fkey = tore_pkey ");
                sbSql.Append("inner join Moviment_Finance_Type on remo_mofi_fkey = mofi_pkey ");
                sbSql.AppendFormat("WHERE remo_movi_date BETWEEN '{0}' AND '{1}' ", dData_Inicial.ToString("yyyy-MM-dd 00:00"), dData_Final.ToString("yyyy-MM-dd 23:59"));
                sbSql.AppendFormat(" and tore_docu_numb = '{0}' and mofi_quit = 1 ", store_docu_numb.Replace("'", "''"));

                ds = objConexao.Carregar_DataSet(sbSql.ToString());

                objConexao.Fechar();

                if (ds.Tables[0].Rows.Count > 0)
                {
                    if (ds.Tables[0].Rows[0]["remo_movi_date"] == DBNull.Value)
                        return DateTime.MinValue;

                    return Convert.ToDateTime(ds.Tables[0].Rows[0]["remo_movi_date"].ToString());
                }
                else
                    return DateTime.MinValue;
            }

            /// <summary>
            /// Lists the commission rows. INNER JOINs drop any row whose seller, order or customer
            /// is not found. A selected seller adds a WHERE on tbrc_sell_fkey.
            /// </summary>
            private void Atualizar_Grid()
            {
                ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                objConexao.CommandTimeout = 120;
                Util.Trabalho.Iniciar("Gerando listagem, pode demorar...", true);
                DataSet ds;
                StringBuilder sbSql = new StringBuilder();

                sbSql.Append("SELECT");
                sbSql.Append("    RTRIM(LTRIM(sell_alia)) AS Vendedor,");
                sbSql.Append("    selo_docu_numb AS OC,");
                sbSql.Append("    selo_regi_date,");
                sbSql.Append("    RTRIM(LTRIM(cust_alia)) AS Cliente,");
                sbSql.Append("    tbrc_valor_emissao,");
                sbSql.Append("    tbrc_valor_palete,");
                sbSql.Append("    tbrc_valor_ICMS_ST,");
                sbSql.Append("    tbrc_base_calculo,");
                sbSql.Append("    tbrc_aliquota,");
                sbSql.Append("    tbrc_valor,");
                sbSql.Append("    tbrc_data,");
                sbSql.Append("    tbrc_id ");
                sbSql.Append("FROM Calvorio_Comissao ");
                sbSql.Append("INNER JOIN Seller ON tbrc_sell_fkey = sell_pkey ");
                sbSql.Append("INNER JOIN Sell_Order ON tbrc_selo_fkey = selo_pkey ");
                sbSql.Append("INNER JOIN Customer ON selo_cust_fkey = cust_pkey ");
                if (this.uscFiltro_Vendedor_Consulta.Vendedor != null)
                {
                    sbSql.AppendFormat("WHERE tbrc_sell_fkey = {0}", this.uscFiltro_Vendedor_Consulta.Vendedor.ID);
                }

                ds = objConexao.Carregar_DataSet(sbSql.ToString());
                // Designer columns bind to the aliases Vendedor, OC and Cliente and to the tbrc_
                // fields by name; tbrc_id stays hidden but remains readable.
                this.gridControl_Consulta.DataSource = ds.Tables[0];

                objConexao.Fechar();
                Util.Trabalho.Descansar();
            }
            #endregion


            #region Componentes
            /// <summary>
            /// Ribbon holding the Apurar and Excluir buttons and, from Inicializar_Componentes, the
            /// close button on its first page.
            /// </summary>
            private DevExpress.XtraBars.Ribbon.RibbonControl ribbon_Comissao;
            private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
            private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
            private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
            private DevExpress.XtraBars.Docking.DockManager dockManager1;
            private DevExpress.XtraBars.Docking.DockPanel dockPanel1;
            private DevExpress.XtraBars.Docking.ControlContainer dockPanel1_Container;
            /// <summary>
            /// Supplies the start and end dates that Apurar_Comissao and Gerar_Comissao read.
            /// </summary>
            private BriveVan.Componentes.CALTARIXPeriodo.CALTARIXPeriodo evranoPeriodo_Comissao;
            /// <summary>
            /// Its Vendedor is null for all sellers; a change raises Mudou_Vendedor, which relists
            /// the grid.
            /// </summary>
            private BriveVan.Consultas.Filtros.uscFiltro_Vendedor uscFiltro_Vendedor_Consulta;
            private DevExpress.XtraEditors.LabelControl labelControl1;
            private DevExpress.XtraEditors.LabelControl labelControl2;
            private DevExpress.XtraBars.BarButtonItem barButtonItem_Apurar;
            private DevExpress.XtraGrid.GridControl gridControl_Consulta;
            private DevExpress.XtraGrid.Views.Grid.GridView gridView_Consulta;
            private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
            private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit_Sel;
            private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
            private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
            private DevExpress.XtraGrid.Columns.GridColumn gridColumn16;
            /// <summary>
            /// Shows tbrc_valor_emissao, the order value from Gerar_Comissao, with a footer sum.
            /// </summary>
            private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Valor_OC;
            private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
            private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
            private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
            private DevExpress.XtraGrid.Columns.GridColumn gridColumn11;
            /// <summary>
            /// Also the column under which the group summary of tbrc_valor is shown for each seller
            /// group.
            /// </summary>
            private DevExpress.XtraGrid.Columns.GridColumn gridColumn_ValorComissao;
            /// <summary>
            /// Hidden tbrc_id column; the delete button and the base edit both read the row key
            /// from it.
            /// </summary>
            private DevExpress.XtraGrid.Columns.GridColumn gridColumn12;
            private BriveVan.Componentes.CALTARIXOpcoesGridView evranoOpcoesGridView_Comissao;
            private DevExpress.XtraEditors.PanelControl panelControl1;
            private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
            private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
            private DevExpress.XtraBars.BarButtonItem barButtonItem_Excluir;
            /// <summary>
            /// Holds dockManager1, which is created with this container and disposed with it in
            /// Dispose.
            /// </summary>
            private System.ComponentModel.IContainer components = null;

            protected override void Dispose(bool disposing)
            {
                if (disposing && (components != null))
                {
                    components.Dispose();
                }
                base.Dispose(disposing);
            }

            /// <summary>
            /// Builds the ribbon, a top dock panel with the period and seller filters, and the
            /// grid. The grid is grouped by Vendedor (GroupCount 1 with the ascending sort on
            /// gridColumn1), sums the money columns in the footer and the commission value per
            /// group. The Load handler hooked here is what starts frmComissao_Calvorio_Load.
            /// </summary>
            private void InitializeComponent()
            {
                this.components = new System.ComponentModel.Container();
                this.ribbon_Comissao = new DevExpress.XtraBars.Ribbon.RibbonControl();
                this.barButtonItem_Apurar = new DevExpress.XtraBars.BarButtonItem();
                this.barButtonItem_Excluir = new DevExpress.XtraBars.BarButtonItem();
                this.ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
                this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
                this.ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
                this.dockManager1 = new DevExpress.XtraBars.Docking.DockManager(this.components);
                this.dockPanel1 = new DevExpress.XtraBars.Docking.DockPanel();
                this.dockPanel1_Container = new DevExpress.XtraBars.Docking.ControlContainer();
                this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
                this.uscFiltro_Vendedor_Consulta = new BriveVan.Consultas.Filtros.uscFiltro_Vendedor();
                this.evranoPeriodo_Comissao = new BriveVan.Componentes.CALTARIXPeriodo.CALTARIXPeriodo();
                this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
                this.gridControl_Consulta = new DevExpress.XtraGrid.GridControl();
                this.gridView_Consulta = new DevExpress.XtraGrid.Views.Grid.GridView();
                this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
                this.repositoryItemCheckEdit_Sel = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
                this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
                this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
                this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
                this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
                this.gridColumn16 = new DevExpress.XtraGrid.Columns.GridColumn();
                this.gridColumn_Valor_OC = new DevExpress.XtraGrid.Columns.GridColumn();
                this.gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
                this.gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
                this.gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
                this.gridColumn11 = new DevExpress.XtraGrid.Columns.GridColumn();
                this.gridColumn_ValorComissao = new DevExpress.XtraGrid.Columns.GridColumn();
                this.gridColumn12 = new DevExpress.XtraGrid.Columns.GridColumn();
                this.evranoOpcoesGridView_Comissao = new BriveVan.Componentes.CALTARIXOpcoesGridView();
                this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
                ((System.ComponentModel.ISupportInitialize)(this.ribbon_Comissao)).BeginInit();
                ((System.ComponentModel.ISupportInitialize)(this.dockManager1)).BeginInit();
                this.dockPanel1.SuspendLayout();
                this.dockPanel1_Container.SuspendLayout();
                ((System.ComponentModel.ISupportInitialize)(this.gridControl_Consulta)).BeginInit();
                ((System.ComponentModel.ISupportInitialize)(this.gridView_Consulta)).BeginInit();
                ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit_Sel)).BeginInit();
                ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
                this.panelControl1.SuspendLayout();
                this.SuspendLayout();
                //
                // ribbon_Comissao
                //
                this.ribbon_Comissao.ApplicationButtonImageOptions.Image = BriveVan.Properties.Resources.Icone_EVRANO_Completo;
                this.ribbon_Comissao.ExpandCollapseItem.Id = 0;
                this.ribbon_Comissao.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
                this.ribbon_Comissao.ExpandCollapseItem,
                this.barButtonItem_Apurar,
                this.barButtonItem_Excluir,
                this.ribbon_Comissao.SearchEditItem});
                this.ribbon_Comissao.Location = new System.Drawing.Point(0, 0);
                this.ribbon_Comissao.MaxItemId = 3;
                this.ribbon_Comissao.Name = "ribbon_Comissao";
                this.ribbon_Comissao.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
                this.ribbonPage1});
                this.ribbon_Comissao.Size = new System.Drawing.Size(1190, 158);
                this.ribbon_Comissao.StatusBar = this.ribbonStatusBar;
                //
                // barButtonItem_Apurar
                //
                this.barButtonItem_Apurar.Caption = "Apurar Comissão";
                this.barButtonItem_Apurar.Id = 1;
                this.barButtonItem_Apurar.Name = "barButtonItem_Apurar";
                //
                // barButtonItem_Excluir
                //
                this.barButtonItem_Excluir.Caption = "Excluir Registro";
                this.barButtonItem_Excluir.Id = 2;
                this.barButtonItem_Excluir.Name = "barButtonItem_Excluir";
                //
                // ribbonPage1
                //
                this.ribbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
                this.ribbonPageGroup1});
                this.ribbonPage1.Name = "ribbonPage1";
                this.ribbonPage1.Text = "Comissão";
                //
                // ribbonPageGroup1
                //
                this.ribbonPageGroup1.AllowTextClipping = false;
                this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem_Apurar);
                this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem_Excluir);
                this.ribbonPageGroup1.Name = "ribbonPageGroup1";
                this.ribbonPageGroup1.Text = "Comissão";
                //
                // ribbonStatusBar
                //
                this.ribbonStatusBar.Location = new System.Drawing.Point(0, 655);
                this.ribbonStatusBar.Name = "ribbonStatusBar";
                this.ribbonStatusBar.Ribbon = this.ribbon_Comissao;
                this.ribbonStatusBar.Size = new System.Drawing.Size(1190, 24);
                //
                // dockManager1
                //
                this.dockManager1.Form = this;
                this.dockManager1.RootPanels.AddRange(new DevExpress.XtraBars.Docking.DockPanel[] {
                this.dockPanel1});
                this.dockManager1.TopZIndexControls.AddRange(new string[] {
                "DevExpress.XtraBars.BarDockControl",
                "DevExpress.XtraBars.StandaloneBarDockControl",
                "System.Windows.Forms.StatusBar",
                "System.Windows.Forms.MenuStrip",
                "System.Windows.Forms.StatusStrip",
                "DevExpress.XtraBars.Ribbon.RibbonStatusBar",
                "DevExpress.XtraBars.Ribbon.RibbonControl"});
                //
                // dockPanel1
                //
                this.dockPanel1.Controls.Add(this.dockPanel1_Container);
                this.dockPanel1.Dock = DevExpress.XtraBars.Docking.DockingStyle.Top;
                this.dockPanel1.ID = new System.Guid("9b616a0b-27e3-4ad8-9bb9-763153ba3cd3");
                this.dockPanel1.Location = new System.Drawing.Point(0, 158);
                this.dockPanel1.Name = "dockPanel1";
                this.dockPanel1.OriginalSize = new System.Drawing.Size(200, 72);
                this.dockPanel1.Size = new System.Drawing.Size(1190, 72);
                this.dockPanel1.Text = "Filtros de Servidor";
                //
                // dockPanel1_Container
                //
                this.dockPanel1_Container.Controls.Add(this.labelControl1);
                this.dockPanel1_Container.Controls.Add(this.uscFiltro_Vendedor_Consulta);
                this.dockPanel1_Container.Controls.Add(this.evranoPeriodo_Comissao);
                this.dockPanel1_Container.Controls.Add(this.labelControl2);
                this.dockPanel1_Container.Location = new System.Drawing.Point(3, 26);
                this.dockPanel1_Container.Name = "dockPanel1_Container";
                this.dockPanel1_Container.Size = new System.Drawing.Size(1184, 42);
                this.dockPanel1_Container.TabIndex = 0;
                //
                // labelControl1
                //
                this.labelControl1.Location = new System.Drawing.Point(198, 2);
                this.labelControl1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
                this.labelControl1.Name = "labelControl1";
                this.labelControl1.Size = new System.Drawing.Size(50, 13);
                this.labelControl1.TabIndex = 18;
                this.labelControl1.Text = "Vendedor:";
                //
                // uscFiltro_Vendedor_Consulta
                //
                this.uscFiltro_Vendedor_Consulta.Location = new System.Drawing.Point(198, 19);
                this.uscFiltro_Vendedor_Consulta.Margin = new System.Windows.Forms.Padding(2);
                this.uscFiltro_Vendedor_Consulta.Name = "uscFiltro_Vendedor_Consulta";
                this.uscFiltro_Vendedor_Consulta.Size = new System.Drawing.Size(413, 20);
                this.uscFiltro_Vendedor_Consulta.TabIndex = 20;
                this.uscFiltro_Vendedor_Consulta.Vendedor = null;
                //
                // evranoPeriodo_Comissao
                //
                this.evranoPeriodo_Comissao.CALTARIX_Data_Final = new System.DateTime(2013, 12, 16, 23, 59, 59, 0);
                this.evranoPeriodo_Comissao.CALTARIX_Data_Inicial = new System.DateTime(2013, 12, 16, 0, 0, 0, 0);
                this.evranoPeriodo_Comissao.Location = new System.Drawing.Point(7, 19);
                this.evranoPeriodo_Comissao.Margin = new System.Windows.Forms.Padding(2);
                this.evranoPeriodo_Comissao.Name = "evranoPeriodo_Comissao";
                this.evranoPeriodo_Comissao.Size = new System.Drawing.Size(183, 20);
                this.evranoPeriodo_Comissao.TabIndex = 17;
                //
                // labelControl2
                //
                this.labelControl2.Location = new System.Drawing.Point(8, 2);
                this.labelControl2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
                this.labelControl2.Name = "labelControl2";
                this.labelControl2.Size = new System.Drawing.Size(40, 13);
                this.labelControl2.TabIndex = 19;
                this.labelControl2.Text = "Período:";
                //
                // gridControl_Consulta
                //
                this.gridControl_Consulta.Dock = System.Windows.Forms.DockStyle.Fill;
                this.gridControl_Consulta.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
                this.gridControl_Consulta.Location = new System.Drawing.Point(2, 2);
                this.gridControl_Consulta.MainView = this.gridView_Consulta;
                this.gridControl_Consulta.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
                this.gridControl_Consulta.Name = "gridControl_Consulta";
                this.gridControl_Consulta.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
                this.repositoryItemCheckEdit_Sel});
                this.gridControl_Consulta.Size = new System.Drawing.Size(1186, 421);
                this.gridControl_Consulta.TabIndex = 11;
                this.gridControl_Consulta.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
                this.gridView_Consulta});
                //
                // gridView_Consulta
                //
                this.gridView_Consulta.Appearance.HeaderPanel.Options.UseTextOptions = true;
                this.gridView_Consulta.Appearance.HeaderPanel.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
                this.gridView_Consulta.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
                this.gridColumn7,
                this.gridColumn1,
                this.gridColumn2,
                this.gridColumn3,
                this.gridColumn4,
                this.gridColumn16,
                this.gridColumn_Valor_OC,
                this.gridColumn8,
                this.gridColumn9,
                this.gridColumn10,
                this.gridColumn11,
                this.gridColumn_ValorComissao,
                this.gridColumn12});
                this.gridView_Consulta.GridControl = this.gridControl_Consulta;
                this.gridView_Consulta.GroupCount = 1;
                this.gridView_Consulta.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
                new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "tbrc_valor", this.gridColumn_ValorComissao, "{0:C}")});
                this.gridView_Consulta.Name = "gridView_Consulta";
                this.gridView_Consulta.OptionsBehavior.AutoExpandAllGroups = true;
                this.gridView_Consulta.OptionsView.ShowAutoFilterRow = true;
                this.gridView_Consulta.OptionsView.ShowFooter = true;
                this.gridView_Consulta.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
                new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gridColumn1, DevExpress.Data.ColumnSortOrder.Ascending)});
                //
                // gridColumn7
                //
                this.gridColumn7.AppearanceHeader.Options.UseTextOptions = true;
                this.gridColumn7.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
                this.gridColumn7.Caption = "Sel";
                this.gridColumn7.ColumnEdit = this.repositoryItemCheckEdit_Sel;
                this.gridColumn7.FieldName = "Sel";
                this.gridColumn7.Name = "gridColumn7";
                this.gridColumn7.Visible = true;
                this.gridColumn7.VisibleIndex = 0;
                this.gridColumn7.Width = 41;
                //
                // repositoryItemCheckEdit_Sel
                //
                this.repositoryItemCheckEdit_Sel.AutoHeight = false;
                this.repositoryItemCheckEdit_Sel.Caption = "Check";
                this.repositoryItemCheckEdit_Sel.Name = "repositoryItemCheckEdit_Sel";
                //
                // gridColumn1
                //
                this.gridColumn1.Caption = "Vendedor";
                this.gridColumn1.FieldName = "Vendedor";
                this.gridColumn1.Name = "gridColumn1";
                this.gridColumn1.Visible = true;
                this.gridColumn1.VisibleIndex = 1;
                //
                // gridColumn2
                //
                this.gridColumn2.Caption = "OC";
                this.gridColumn2.FieldName = "OC";
                this.gridColumn2.Name = "gridColumn2";
                this.gridColumn2.Visible = true;
                this.gridColumn2.VisibleIndex = 1;
                //
                // gridColumn3
                //
                this.gridColumn3.Caption = "Emissão OC";
                this.gridColumn3.DisplayFormat.FormatString = "dd/MM/yyyy";
                this.gridColumn3.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
                this.gridColumn3.FieldName = "selo_regi_date";
                this.gridColumn3.Name = "gridColumn3";
                this.gridColumn3.Visible = true;
                this.gridColumn3.VisibleIndex = 2;
                //
                // gridColumn4
                //
                this.gridColumn4.Caption = "Pagamento";
                this.gridColumn4.DisplayFormat.FormatString = "dd/MM/yyyy";
                this.gridColumn4.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
                this.gridColumn4.FieldName = "tbrc_data";
                this.gridColumn4.Name = "gridColumn4";
                this.gridColumn4.Visible = true;
                this.gridColumn4.VisibleIndex = 3;
                //
                // gridColumn16
                //
                this.gridColumn16.Caption = "Cliente";
                this.gridColumn16.FieldName = "Cliente";
                this.gridColumn16.Name = "gridColumn16";
                this.gridColumn16.Visible = true;
                this.gridColumn16.VisibleIndex = 4;
                //
                // gridColumn_Valor_OC
                //
                this.gridColumn_Valor_OC.Caption = "Valor OC";
                this.gridColumn_Valor_OC.DisplayFormat.FormatString = "c";
                this.gridColumn_Valor_OC.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                this.gridColumn_Valor_OC.FieldName = "tbrc_valor_emissao";
                this.gridColumn_Valor_OC.Name = "gridColumn_Valor_OC";
                this.gridColumn_Valor_OC.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
                new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "tbrc_valor_emissao", "{0:C}")});
                this.gridColumn_Valor_OC.Visible = true;
                this.gridColumn_Valor_OC.VisibleIndex = 5;
                //
                // gridColumn8
                //
                this.gridColumn8.Caption = "Valor Palete";
                this.gridColumn8.DisplayFormat.FormatString = "c";
                this.gridColumn8.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                this.gridColumn8.FieldName = "tbrc_valor_palete";
                this.gridColumn8.Name = "gridColumn8";
                this.gridColumn8.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
                new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "tbrc_valor_palete", "{0:C}")});
                this.gridColumn8.Visible = true;
                this.gridColumn8.VisibleIndex = 6;
                //
                // gridColumn9
                //
                this.gridColumn9.Caption = "ICMS-ST";
                this.gridColumn9.DisplayFormat.FormatString = "c";
                this.gridColumn9.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                this.gridColumn9.FieldName = "tbrc_valor_ICMS_ST";
                this.gridColumn9.Name = "gridColumn9";
                this.gridColumn9.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
                new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "tbrc_valor_ICMS_ST", "{0:C}")});
                this.gridColumn9.Visible = true;
                this.gridColumn9.VisibleIndex = 7;
                //
                // gridColumn10
                //
                this.gridColumn10.Caption = "Base Comissão";
                this.gridColumn10.DisplayFormat.FormatString = "c";
                this.gridColumn10.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                this.gridColumn10.FieldName = "tbrc_base_calculo";
                this.gridColumn10.Name = "gridColumn10";
                this.gridColumn10.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
                new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "tbrc_base_calculo", "{0:C}")});
                this.gridColumn10.Visible = true;
                this.gridColumn10.VisibleIndex = 8;
                //
                // gridColumn11
                //
                this.gridColumn11.Caption = "%Comiss";
                this.gridColumn11.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                this.gridColumn11.FieldName = "tbrc_aliquota";
                this.gridColumn11.Name = "gridColumn11";
                this.gridColumn11.Visible = true;
                this.gridColumn11.VisibleIndex = 9;
                //
                // gridColumn_ValorComissao
                //
                this.gridColumn_ValorComissao.Caption = "Valor da Comissão";
                this.gridColumn_ValorComissao.DisplayFormat.FormatString = "c";
                this.gridColumn_ValorComissao.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                this.gridColumn_ValorComissao.FieldName = "tbrc_valor";
                this.gridColumn_ValorComissao.Name = "gridColumn_ValorComissao";
                this.gridColumn_ValorComissao.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
                new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "tbrc_valor", "{0:C}")});
                this.gridColumn_ValorComissao.Visible = true;
                this.gridColumn_ValorComissao.VisibleIndex = 10;
                //
                // gridColumn12
                //
                this.gridColumn12.Caption = "tbrc_id";
                this.gridColumn12.FieldName = "tbrc_id";
                this.gridColumn12.Name = "gridColumn12";
                //
                // evranoOpcoesGridView_Comissao
                //
                this.evranoOpcoesGridView_Comissao.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
                this.evranoOpcoesGridView_Comissao.CALTARIX_Exibir_Botao_Desmarcar = false;
                this.evranoOpcoesGridView_Comissao.CALTARIX_Exibir_Botao_Editar = false;
                this.evranoOpcoesGridView_Comissao.CALTARIX_Exibir_Botao_Marcar = false;
                this.evranoOpcoesGridView_Comissao.CALTARIX_Exibir_Botao_Processar = false;
                this.evranoOpcoesGridView_Comissao.CALTARIX_GridView_Controlado = null;
                this.evranoOpcoesGridView_Comissao.CALTARIX_PivotGridControl_Controlado = null;
                this.evranoOpcoesGridView_Comissao.CALTARIX_TreeList_Controlado = null;
                this.evranoOpcoesGridView_Comissao.Location = new System.Drawing.Point(937, 6);
                this.evranoOpcoesGridView_Comissao.Name = "evranoOpcoesGridView_Comissao";
                this.evranoOpcoesGridView_Comissao.Size = new System.Drawing.Size(198, 32);
                this.evranoOpcoesGridView_Comissao.TabIndex = 15;
                //
                // panelControl1
                //
                this.panelControl1.Controls.Add(this.evranoOpcoesGridView_Comissao);
                this.panelControl1.Controls.Add(this.gridControl_Consulta);
                this.panelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
                this.panelControl1.Location = new System.Drawing.Point(0, 230);
                this.panelControl1.Name = "panelControl1";
                this.panelControl1.Size = new System.Drawing.Size(1190, 425);
                this.panelControl1.TabIndex = 19;
                //
                // frmComissao_Calvorio
                //
                this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
                this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
                this.ClientSize = new System.Drawing.Size(1190, 679);
                this.Controls.Add(this.panelControl1);
                this.Controls.Add(this.dockPanel1);
                this.Controls.Add(this.ribbonStatusBar);
                this.Controls.Add(this.ribbon_Comissao);
                this.Name = "frmComissao_Calvorio";
                this.Ribbon = this.ribbon_Comissao;
                this.StatusBar = this.ribbonStatusBar;
                this.Text = "7";
                this.Load += new System.EventHandler(this.frmComissao_Calvorio_Load);
                ((System.ComponentModel.ISupportInitialize)(this.ribbon_Comissao)).EndInit();
                ((System.ComponentModel.ISupportInitialize)(this.dockManager1)).EndInit();
                this.dockPanel1.ResumeLayout(false);
                this.dockPanel1_Container.ResumeLayout(false);
                this.dockPanel1_Container.PerformLayout();
                ((System.ComponentModel.ISupportInitialize)(this.gridControl_Consulta)).EndInit();
                ((System.ComponentModel.ISupportInitialize)(this.gridView_Consulta)).EndInit();
                ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit_Sel)).EndInit();
                ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
                this.panelControl1.ResumeLayout(false);
                this.ResumeLayout(false);
                this.PerformLayout();
            }
            #endregion
        }
    }
