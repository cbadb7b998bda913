/*
 * Builds and fills the cash-flow tree of one run inside the TreeList passed to it. Gerar_Linha_*
 * methods append rows that store an eTipoRow and a key and are listed in myNodes, and
 * Criar_Colunas_* methods add period columns whose Tag is a ColunaMetaDado. Carregar_Dados_*
 * methods read stored procedures, write each value into the cell where row type, row key and
 * column period match, and then chain projected balances over the forecast columns. Rows and
 * columns must exist before loading because plotting writes only into existing cells. Limpar
 * clears rows, difference state and tagged columns for a new run.
 */
using CALTARIX;
using CALTARIX.Extensions;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace BriveVan.Financeiro.Fluxo_Caixa
{
    /// <summary>
    /// Holds no numbers of its own: every value lives in the TreeList cells. Rows are found by
    /// scanning myNodes and reading each node's Tipo and TAG_Chave cells, and columns by reading
    /// their ColunaMetaDado tags.
    /// </summary>
    public class uscFluxo_Caixa_Detalhe_TreeList_Util
    {
        #region " Variáveis sessão "
        /// <summary>
        /// Estrutura de agrupamento recursivo usada pelos grupos e subgrupos de plano de contas.
        /// </summary>
        private class Grupo_Arvore
        {
            /// <summary>
            /// Trimmed group key. Accounts find their group by comparing their own trimmed
            /// cafl_cfgr_fkey with it.
            /// </summary>
            public string ID;

            /// <summary>
            /// Empty for a root group. A parent that is absent from the catalogue also leaves the
            /// group at the root.
            /// </summary>
            public string Pai_ID;

            public string Descricao;

            /// <summary>
            /// First sort key among sibling groups. It is empty for groups created from an account,
            /// which therefore sort before catalogued groups that have a classification.
            /// </summary>
            public string Classificacao;

            /// <summary>
            /// Filled only when Gerar_Linha_Grupos_e_Contas links the tree, after all groups are
            /// catalogued.
            /// </summary>
            public List<Grupo_Arvore> Subgrupos = new List<Grupo_Arvore>();

            /// <summary>
            /// The raw account rows of this group. They become tree rows only when the group is
            /// rendered.
            /// </summary>
            public List<DataRow> Contas = new List<DataRow>();
        }

        /// <summary>
        /// Supplies the ID passed to every procedure, the period bounds of the balance queries, and
        /// the overdue settings used in the projection and the panel texts.
        /// </summary>
        private BriveVan.Objetos.clsFluxo_Caixa myFluxo_Caixa;
        /// <summary>
        /// The control every method writes to; each node appended to it is also recorded in
        /// myNodes.
        /// </summary>
        private TreeList myTreeList;
        #endregion

        #region " Criar colunas sessão "
        /// <summary>
        /// Adds one realized column per day, from dData_Inicio to dData_Fim pulled back to the end
        /// of dData_Referencia, so days after the reference day never get a realized column.
        /// </summary>
        public void Criar_Colunas_Dias_Realizado(DateTime dData_Inicio, DateTime dData_Fim, DateTime dData_Referencia)
        {
            TreeListColumn objColuna;

            // Realized columns run up to the end of the reference day. Forecast columns start at
            // its first hour.
            DateTime dData_Ponto_Corte = dData_Referencia.CALTARIX_Hora_Final();

            // Only a later end is moved back; an end already before the cutoff is kept.
            if (dData_Fim > dData_Ponto_Corte)
                dData_Fim = dData_Ponto_Corte;

            // BeginUpdate and EndUpdate bracket all the additions, so the control redraws once
            // instead of once per column.
            myTreeList.BeginUpdate();

            foreach (DateTime dData in dData_Inicio.CALTARIX_ByDays(dData_Fim))
            {
                objColuna = myTreeList.Columns.Add();
                // The leading left arrow marks realized columns. Forecast columns carry a right
                // arrow after the date, so a day that has both columns can be told apart by its
                // caption.
                objColuna.Caption = "← " + dData.ToString("dd/MM/yyyy");
                // The column is not bound to a data field; its cells are written one by one
                // through node[column].
                objColuna.FieldName = string.Empty;
                objColuna.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
                objColuna.Format.FormatString = "N2";
                objColuna.Width = 90;
                objColuna.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
                objColuna.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
                // A VisibleIndex past the current visible count appends the column to the right of
                // those already shown.
                objColuna.VisibleIndex = myTreeList.VisibleColumns.Count + 1;
                objColuna.OptionsFilter.AllowFilter = false;

                // This tag is how every later step finds the column. Plotting reads its type,
                // period and date, totalling reads its type, and Limpar removes every column that
                // carries one.
                ColunaMetaDado objDado = new ColunaMetaDado();
                objDado.Tipo = ColunaMetaDado.eTipo.Dados_Realizado;
                objDado.Periodo = ColunaMetaDado.ePeriodo.Dia;
                objDado.Data = dData;

                objColuna.Tag = objDado;
            }

            myTreeList.EndUpdate();
        }

        /// <summary>
        /// Adds one forecast column per day, from the later of dData_Inicio and the start of the
        /// reference day, to dData_Fim.
        /// </summary>
        public void Criar_Colunas_Dias_Previsto(DateTime dData_Inicio, DateTime dData_Fim, DateTime dData_Referencia)
        {
            TreeListColumn objColuna;

            // Forecast columns start on the reference day itself, so that day can also appear
            // among the realized ones.
            DateTime dData_Ponto_Corte = dData_Referencia.CALTARIX_Hora_Inicial();

            // Only an earlier start is raised; a start already after the cutoff is kept.
            if (dData_Inicio < dData_Ponto_Corte)
                dData_Inicio = dData_Ponto_Corte;

            myTreeList.BeginUpdate();

            foreach (DateTime dData in dData_Inicio.CALTARIX_ByDays(dData_Fim))
            {
                objColuna = myTreeList.Columns.Add();
                // Date first and arrow after, the mirror of the realized caption.
                objColuna.Caption = dData.ToString("dd/MM/yyyy") + " →";
                objColuna.FieldName = string.Empty;
                objColuna.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
                objColuna.Format.FormatString = "N2";
                objColuna.Width = 90;
                objColuna.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
                objColuna.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
                objColuna.VisibleIndex = myTreeList.VisibleColumns.Count + 1;
                objColuna.OptionsFilter.AllowFilter = false;

                ColunaMetaDado objDado = new ColunaMetaDado();
                objDado.Tipo = ColunaMetaDado.eTipo.Dados_Previsto;
                objDado.Periodo = ColunaMetaDado.ePeriodo.Dia;
                objDado.Data = dData;

                objColuna.Tag = objDado;
            }

            myTreeList.EndUpdate();
        }

        /// <summary>
        /// Plots the run's daily data in five passes, each from its own procedure: account
        /// movements, sales-order projections, purchase-order projections, discounted duplicates,
        /// then bank balances. The future-balance projection runs last because it reads the
        /// movement cells just written.
        /// </summary>
        public void Carregar_Dados_Diario(ConexaoSqlClient objConexao)
        {
            // Every pass filters by the run's ID.
            Stored_Procedure objSql = new Stored_Procedure("sp_uscFluxo_Caixa_Detalhe_TreeList_Util_Carregar_Dados_Diario_Titulos");
            objSql.Adicionar_Parametro("@flxcx_id", SqlDbType.Int, this.myFluxo_Caixa.ID);
            objConexao.Carregar_Stored_Procedure(objSql);

            string sTAG_Chave;
            int iAno;
            int iMes;
            int iDia;
            decimal dValor;
            bool bRealizado;
            bool bVencido;

            // Limits the next plotting calls to account rows. Keys from different sources are
            // compared as plain strings, so without this limit a customer key equal to an account
            // key would also write into the account row.
            myTipos_Movimento_Alvo = new[] { eTipoRow.MovimentoTitulos_Ingressos_ContaFluxo, eTipoRow.MovimentoTitulos_Desembolsos_ContaFluxo };
            foreach (DataRow dtrLinha in objSql.Retorno_DataSet.Tables[0].Rows)
            {
                // Matched against the TAG_Chave of account rows, which Adicionar_Linha_Grupo fills
                // with flxdt_cafl_fkey.
                sTAG_Chave = dtrLinha["flxdt_cafl_fkey"].ToString();
                iAno = System.Convert.ToInt32(dtrLinha["Ano"]);
                iMes = System.Convert.ToInt32(dtrLinha["Mes"]);
                iDia = System.Convert.ToInt32(dtrLinha["Dia"]);
                dValor = System.Convert.ToDecimal(dtrLinha["Valor"]);
                // Chooses between the realized and the forecast columns for the value; Vencido
                // also adds it to the overdue column.
                bRealizado = System.Convert.ToBoolean(dtrLinha["flxdt_realizado"]);
                bVencido = System.Convert.ToBoolean(dtrLinha["Vencido"]);

                this.Plotar_Dados_Diario_Movimento_Titulos(sTAG_Chave, iAno, iMes, iDia, bRealizado, bVencido, dValor);
            }

            objSql = new Stored_Procedure("sp_uscFluxo_Caixa_Detalhe_TreeList_Util_Carregar_Dados_Diario_Titulos_PV_Previstos");
            objSql.Adicionar_Parametro("@flxcx_id", SqlDbType.Int, this.myFluxo_Caixa.ID);
            objConexao.Carregar_Stored_Procedure(objSql);

            // Sales-order projections reach only the customer rows under the sales-order
            // subsection.
            myTipos_Movimento_Alvo = new[] { eTipoRow.MovimentoTitulos_Ingressos_PV_Previsto_Cliente };
            foreach (DataRow dtrLinha in objSql.Retorno_DataSet.Tables[0].Rows)
            {
                // Must equal the cust_pkey that Gerar_Linha_Movimentos_Titulos used as the
                // customer row's key.
                sTAG_Chave = dtrLinha["selo_cust_fkey"].ToString();
                iAno = System.Convert.ToInt32(dtrLinha["Ano"]);
                iMes = System.Convert.ToInt32(dtrLinha["Mes"]);
                iDia = System.Convert.ToInt32(dtrLinha["Dia"]);
                dValor = System.Convert.ToDecimal(dtrLinha["Valor"]);
                // Order projections are never realized, so they fill only forecast columns and,
                // when overdue, the overdue column.
                bRealizado = false;
                bVencido = System.Convert.ToBoolean(dtrLinha["Vencido"]);

                this.Plotar_Dados_Diario_Movimento_Titulos(sTAG_Chave, iAno, iMes, iDia, bRealizado, bVencido, dValor);
            }

            objSql = new Stored_Procedure("sp_uscFluxo_Caixa_Detalhe_TreeList_Util_Carregar_Dados_Diario_Titulos_PC_Previstos");
            objSql.Adicionar_Parametro("@flxcx_id", SqlDbType.Int, this.myFluxo_Caixa.ID);
            objConexao.Carregar_Stored_Procedure(objSql);

            // Purchase-order projections go only to supplier rows keyed by dist_pkey, matched here
            // through buyo_dist_fkey.
            myTipos_Movimento_Alvo = new[] { eTipoRow.MovimentoTitulos_Desembolsos_PC_Previsto_Fornecedor };
            foreach (DataRow dtrLinha in objSql.Retorno_DataSet.Tables[0].Rows)
            {
                sTAG_Chave = dtrLinha["buyo_dist_fkey"].ToString();
                iAno = System.Convert.ToInt32(dtrLinha["Ano"]);
                iMes = System.Convert.ToInt32(dtrLinha["Mes"]);
                iDia = System.Convert.ToInt32(dtrLinha["Dia"]);
                dValor = System.Convert.ToDecimal(dtrLinha["Valor"]);
                bRealizado = false;
                bVencido = System.Convert.ToBoolean(dtrLinha["Vencido"]);

                this.Plotar_Dados_Diario_Movimento_Titulos(sTAG_Chave, iAno, iMes, iDia, bRealizado, bVencido, dValor);
            }

            objSql = new Stored_Procedure("sp_uscFluxo_Caixa_Detalhe_TreeList_Util_Carregar_Dados_Diario_Duplicatas_Descontadas");
            objSql.Adicionar_Parametro("@flxcx_id", SqlDbType.Int, this.myFluxo_Caixa.ID);
            objConexao.Carregar_Stored_Procedure(objSql);

            // The section header and its customer rows share the type Duplicatas_Descontadas. The
            // header's key is empty, so values keyed by a non-empty cust_pkey reach the customer
            // rows.
            myTipos_Movimento_Alvo = new[] { eTipoRow.Duplicatas_Descontadas };
            foreach (DataRow dtrLinha in objSql.Retorno_DataSet.Tables[0].Rows)
            {
                sTAG_Chave = dtrLinha["cust_pkey"].ToString();
                iAno = System.Convert.ToInt32(dtrLinha["Ano"]);
                iMes = System.Convert.ToInt32(dtrLinha["Mes"]);
                iDia = System.Convert.ToInt32(dtrLinha["Dia"]);
                dValor = System.Convert.ToDecimal(dtrLinha["Valor"]);
                bRealizado = false;
                bVencido = System.Convert.ToBoolean(dtrLinha["Vencido"]);

                this.Plotar_Dados_Diario_Movimento_Titulos(sTAG_Chave, iAno, iMes, iDia, bRealizado, bVencido, dValor);
            }

            // The balances cover the run's whole period, from the start of its first day to the
            // end of its last.
            objSql = new Stored_Procedure("sp_uscFluxo_Caixa_Detalhe_TreeList_Util_Carregar_Dados_Diario_Posicao_Saldos");
            objSql.Adicionar_Parametro("@flxcx_id", SqlDbType.Int, this.myFluxo_Caixa.ID);
            objSql.Adicionar_Parametro("@Data_Inicio", SqlDbType.DateTime, this.myFluxo_Caixa.Periodo_Inicio.CALTARIX_Hora_Inicial());
            objSql.Adicionar_Parametro("@Data_Fim", SqlDbType.DateTime, this.myFluxo_Caixa.Periodo_Fim.CALTARIX_Hora_Final());
            objConexao.Carregar_Stored_Procedure(objSql);

            string sChave;

            foreach (DataRow dtrLinha in objSql.Retorno_DataSet.Tables[0].Rows)
            {
                // One balance row fills both the opening and the closing position rows of that
                // bank account. The future-position rows are never touched here.
                sChave = dtrLinha["flxdt_bacc_id"].ToString();
                // Only the date of utcld_inicio is used to pick the day column.
                iAno = (Convert.ToDateTime(dtrLinha["utcld_inicio"]).Year);
                iMes = (Convert.ToDateTime(dtrLinha["utcld_inicio"]).Month);
                iDia = (Convert.ToDateTime(dtrLinha["utcld_inicio"]).Day);
                decimal dSaldo_Inicial = Convert.ToDecimal(dtrLinha["Saldo_Inicial"]);
                decimal dSaldo_Final = Convert.ToDecimal(dtrLinha["Saldo_Final"]);

                this.Plotar_Dados_Diario_Posicao_Saldos(sChave, iAno, iMes, iDia, dSaldo_Inicial, dSaldo_Final);
            }

            // Must follow every movement pass, since it sums the forecast account and order cells.
            this._Carregar_Dados_Diario_Projetar_Saldos();
        }

        /// <summary>
        /// Chains the projected balance through the forecast columns: each column opens with the
        /// previous close and closes after adding its receipts and payables. Cells of
        /// Duplicatas_Descontadas rows are never read here, so discounted duplicates do not move
        /// the projected balance.
        /// </summary>
        private void _Carregar_Dados_Diario_Projetar_Saldos()
        {
            // The projected balance starts at zero and runs across forecast columns in the order
            // of the column collection. Realized columns do not feed it.
            decimal dPosicao_Anterior = 0;
            // Os vencidos projetados entram apenas uma vez, na primeira coluna prevista.
            bool bPrimeira_Coluna_Prevista = true;

            // Columns are visited in collection order, which is the order they were added.
            // Forecast columns must therefore be added chronologically for the chain to follow
            // time.
            foreach (TreeListColumn objColuna in myTreeList.Columns)
            {
                if (objColuna.Tag != null)
                {
                    ColunaMetaDado objColunaTag = (ColunaMetaDado)objColuna.Tag;

                    if (objColunaTag.Tipo == ColunaMetaDado.eTipo.Dados_Previsto)
                    {
                        // The first forecast column opens at 0; each later one opens with the
                        // close written for the column before it.
                        this.Plotar_Dado(objColuna, eTipoRow.PosicaoCaixaInicial_ContaBancaria_Futura, dPosicao_Anterior);

                        if (bPrimeira_Coluna_Prevista)
                        {
                            // Projected overdue values are added after the initial future position
                            // has been plotted. The first forecast column therefore shows its
                            // opening without them but closes with them.
                            dPosicao_Anterior += Pegar_Vencidos_Projetados();
                            bPrimeira_Coluna_Prevista = false;
                        }

                        // Pegar_Valores sums every row of a type, so this is the total over all
                        // accounts and all sales-order customers in this column.
                        decimal dValor_Receber = this.Pegar_Valores(objColuna, eTipoRow.MovimentoTitulos_Ingressos_ContaFluxo);
                        dValor_Receber += this.Pegar_Valores(objColuna, eTipoRow.MovimentoTitulos_Ingressos_PV_Previsto_Cliente);

                        decimal dValor_Pagar = this.Pegar_Valores(objColuna, eTipoRow.MovimentoTitulos_Desembolsos_ContaFluxo);
                        dValor_Pagar += this.Pegar_Valores(objColuna, eTipoRow.MovimentoTitulos_Desembolsos_PC_Previsto_Fornecedor);

                        // Payables are added, not subtracted, so they must already arrive with a
                        // negative sign. With opening 100, receipts 50 and payables -30, the close
                        // is 120.
                        dPosicao_Anterior = dPosicao_Anterior + dValor_Receber + dValor_Pagar;

                        // Written into the single closing future-position row; dPosicao_Anterior
                        // then carries the value on to the next forecast column.
                        this.Plotar_Dado(objColuna, eTipoRow.PosicaoCaixaFinal_ContaBancaria_Futura, dPosicao_Anterior);
                    }
                }
            }
        }

        /// <summary>
        /// For each position row of the given bank account, writes the opening or closing balance
        /// into every tagged column whose year, month and day match. Each balance row scans all
        /// nodes and all columns.
        /// </summary>
        private void Plotar_Dados_Diario_Posicao_Saldos(string sRowChaveAlvo, int iAnoAlvo, int iMesAlvo, int iDiaAlvo, decimal dValor_Inicial, decimal dValor_Final)
        {
            foreach (TreeListNode node in myNodes)
            {
                eTipoRow Tipo = (eTipoRow)Convert.ToInt32(node["Tipo"]);
                string sTAG_Chave = node["TAG_Chave"].ToString();

                // Only the per-account position rows take balances; section headers and future
                // rows are skipped.
                if (Tipo == eTipoRow.PosicaoCaixaInicial_ContaBancaria || Tipo == eTipoRow.PosicaoCaixaFinal_ContaBancaria)
                {
                    if (sTAG_Chave == sRowChaveAlvo)
                    {
                        foreach (TreeListColumn objColuna in myTreeList.Columns)
                        {
                            if (objColuna.Tag != null)
                            {
                                ColunaMetaDado objColunaTag = (ColunaMetaDado)objColuna.Tag;

                                if (Tipo == eTipoRow.PosicaoCaixaInicial_ContaBancaria)
                                {
                                    // Assigned, not added: a second balance row for the same
                                    // account and day replaces the first.
                                    if (objColunaTag.Ano == iAnoAlvo && objColunaTag.Mes == iMesAlvo && objColunaTag.Dia == iDiaAlvo)
                                        node[objColuna] = dValor_Inicial;
                                }
                                else if (Tipo == eTipoRow.PosicaoCaixaFinal_ContaBancaria)
                                {
                                    if (objColunaTag.Ano == iAnoAlvo && objColunaTag.Mes == iMesAlvo && objColunaTag.Dia == iDiaAlvo)
                                        node[objColuna] = dValor_Final;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Writes one movement into the matching row. The overdue column accumulates it, and the
        /// realized or forecast column of the same day receives it according to bRealizado.
        /// </summary>
        private void Plotar_Dados_Diario_Movimento_Titulos(string sRowChaveAlvo, int iAnoAlvo, int iMesAlvo, int iDiaAlvo, bool bRealizado, bool bVencido, decimal dValor)
        {
            foreach (TreeListNode node in myNodes)
            {
                eTipoRow Tipo = (eTipoRow)Convert.ToInt32(node["Tipo"]);
                string sTAG_Chave = node["TAG_Chave"].ToString();

                // Both conditions must hold: the row has a movement type, and that type is one the
                // current pass put in myTipos_Movimento_Alvo.
                if ((Tipo == eTipoRow.MovimentoTitulos_Desembolsos_ContaFluxo
                    || Tipo == eTipoRow.MovimentoTitulos_Ingressos_ContaFluxo
                    || Tipo == eTipoRow.MovimentoTitulos_Desembolsos_PC_Previsto_Fornecedor
                    || Tipo == eTipoRow.MovimentoTitulos_Ingressos_PV_Previsto_Cliente
                    || Tipo == eTipoRow.Duplicatas_Descontadas)
                    && myTipos_Movimento_Alvo.Contains(Tipo))
                {
                    if (sTAG_Chave == sRowChaveAlvo)
                    {
                        foreach (TreeListColumn objColuna in myTreeList.Columns)
                        {
                            if (objColuna.Tag != null)
                            {
                                ColunaMetaDado objColunaTag = (ColunaMetaDado)objColuna.Tag;

                                // The daily version does not leave overdue rows out of the
                                // realized or forecast columns, unlike the monthly and interval
                                // versions.
                                if (objColunaTag.Tipo == ColunaMetaDado.eTipo.Dados_Vencidos && bVencido)
                                {
                                    // An empty cell starts with the value and a filled one adds to
                                    // it, so several overdue rows of one key add up in that
                                    // column.
                                    if (node[objColuna] == null)
                                        node[objColuna] = dValor;
                                    else
                                        node[objColuna] = Convert.ToDecimal(node[objColuna]) + dValor;
                                }
                                else if (objColunaTag.Tipo == ColunaMetaDado.eTipo.Dados_Realizado && bRealizado)
                                {
                                    if (objColunaTag.Ano == iAnoAlvo && objColunaTag.Mes == iMesAlvo && objColunaTag.Dia == iDiaAlvo)
                                    {
                                        // A later row for the same key and day overwrites this
                                        // cell instead of adding to it.
                                        node[objColuna] = dValor;
                                    }
                                }
                                else if (objColunaTag.Tipo == ColunaMetaDado.eTipo.Dados_Previsto && !bRealizado)
                                {
                                    // Forecast cells are assigned too, so the last row for a key
                                    // and day is the one that shows.
                                    if (objColunaTag.Ano == iAnoAlvo && objColunaTag.Mes == iMesAlvo && objColunaTag.Dia == iDiaAlvo)
                                    {
                                        node[objColuna] = dValor;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Adds one realized column per month, from the month of the start to the month of the
        /// clamped end.
        /// </summary>
        public void Criar_Colunas_Meses_Realizado(DateTime dData_Inicio, DateTime dData_Fim, DateTime dData_Referencia)
        {
            TreeListColumn objColuna;

            DateTime dData_Ponto_Corte = dData_Referencia.CALTARIX_Hora_Final();

            if (dData_Fim > dData_Ponto_Corte)
                dData_Fim = dData_Ponto_Corte;

            myTreeList.BeginUpdate();

            // When the start is after the end there are no columns. Otherwise the months are
            // counted from the first day of the start month.
            foreach (DateTime dData in dData_Inicio <= dData_Fim
                ? new DateTime(dData_Inicio.Year, dData_Inicio.Month, 1).CALTARIX_ByMonths(dData_Fim)
                : Enumerable.Empty<DateTime>())
            {
                objColuna = myTreeList.Columns.Add();
                // Caption of month and year only, with the realized arrow in front.
                objColuna.Caption = "← " + dData.ToString("MM/yyyy");
                objColuna.FieldName = string.Empty;
                objColuna.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
                objColuna.Format.FormatString = "N2";
                objColuna.Width = 90;
                objColuna.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
                objColuna.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
                objColuna.VisibleIndex = myTreeList.VisibleColumns.Count + 1;
                objColuna.OptionsFilter.AllowFilter = false;

                ColunaMetaDado objDado = new ColunaMetaDado();
                objDado.Tipo = ColunaMetaDado.eTipo.Dados_Realizado;
                objDado.Periodo = ColunaMetaDado.ePeriodo.Mes;
                // Data holds the date CALTARIX_ByMonths yields for the month, starting from the
                // first of the start month. Plotting matches on the tag's year and month.
                objDado.Data = dData;

                objColuna.Tag = objDado;
            }

            myTreeList.EndUpdate();
        }

        /// <summary>
        /// Adds forecast month columns, starting from the later of dData_Inicio and the start of
        /// the reference day.
        /// </summary>
        public void Criar_Colunas_Meses_Previsto(DateTime dData_Inicio, DateTime dData_Fim, DateTime dData_Referencia)
        {
            TreeListColumn objColuna;

            DateTime dData_Ponto_Corte = dData_Referencia.CALTARIX_Hora_Inicial();

            // The loop then moves the raised start back to the first of its month, so the first
            // forecast month column is anchored at the first day of the reference month, not at
            // the reference day.
            if (dData_Inicio < dData_Ponto_Corte)
                dData_Inicio = dData_Ponto_Corte;

            myTreeList.BeginUpdate();

            foreach (DateTime dData in dData_Inicio <= dData_Fim
                ? new DateTime(dData_Inicio.Year, dData_Inicio.Month, 1).CALTARIX_ByMonths(dData_Fim)
                : Enumerable.Empty<DateTime>())
            {
                objColuna = myTreeList.Columns.Add();
                // Month and year first, forecast arrow after.
                objColuna.Caption = dData.ToString("MM/yyyy") + " →";
                objColuna.FieldName = string.Empty;
                objColuna.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
                objColuna.Format.FormatString = "N2";
                objColuna.Width = 90;
                objColuna.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
                objColuna.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
                objColuna.VisibleIndex = myTreeList.VisibleColumns.Count + 1;
                objColuna.OptionsFilter.AllowFilter = false;

                ColunaMetaDado objDado = new ColunaMetaDado();
                objDado.Tipo = ColunaMetaDado.eTipo.Dados_Previsto;
                objDado.Periodo = ColunaMetaDado.ePeriodo.Mes;
                objDado.Data = dData;

                objColuna.Tag = objDado;
            }

            myTreeList.EndUpdate();
        }

        /// <summary>
        /// Monthly counterpart of Carregar_Dados_Diario: the same five passes through monthly
        /// procedures, matching on year and month only, then the monthly projection.
        /// </summary>
        public void Carregar_Dados_Mensal(ConexaoSqlClient objConexao)
        {
            Stored_Procedure objSql = new Stored_Procedure("sp_uscFluxo_Caixa_Detalhe_TreeList_Util_Carregar_Dados_Mensal_Titulos");
            objSql.Adicionar_Parametro("@flxcx_id", SqlDbType.Int, this.myFluxo_Caixa.ID);
            objConexao.Carregar_Stored_Procedure(objSql);

            string sTAG_Chave;
            int iAno;
            int iMes;
            decimal dValor;
            bool bRealizado;
            bool bVencido;

            // As in the daily load, each pass first names the row types it may write into.
            myTipos_Movimento_Alvo = new[] { eTipoRow.MovimentoTitulos_Ingressos_ContaFluxo, eTipoRow.MovimentoTitulos_Desembolsos_ContaFluxo };
            foreach (DataRow dtrLinha in objSql.Retorno_DataSet.Tables[0].Rows)
            {
                sTAG_Chave = dtrLinha["flxdt_cafl_fkey"].ToString();
                iAno = System.Convert.ToInt32(dtrLinha["Ano"]);
                iMes = System.Convert.ToInt32(dtrLinha["Mes"]);
                dValor = System.Convert.ToDecimal(dtrLinha["Valor"]);
                // The realized flag picks realized or forecast month columns for the row.
                bRealizado = System.Convert.ToBoolean(dtrLinha["flxdt_realizado"]);
                bVencido = System.Convert.ToBoolean(dtrLinha["Vencido"]);

                this.Plotar_Dados_Mensal_Movimento_Titulos(sTAG_Chave, iAno, iMes, bRealizado, bVencido, dValor);
            }

            objSql = new Stored_Procedure("sp_uscFluxo_Caixa_Detalhe_TreeList_Util_Carregar_Dados_Mensal_Titulos_PV_Previstos");
            objSql.Adicionar_Parametro("@flxcx_id", SqlDbType.Int, this.myFluxo_Caixa.ID);
            objConexao.Carregar_Stored_Procedure(objSql);

            myTipos_Movimento_Alvo = new[] { eTipoRow.MovimentoTitulos_Ingressos_PV_Previsto_Cliente };
            foreach (DataRow dtrLinha in objSql.Retorno_DataSet.Tables[0].Rows)
            {
                sTAG_Chave = dtrLinha["selo_cust_fkey"].ToString();
                iAno = System.Convert.ToInt32(dtrLinha["Ano"]);
                iMes = System.Convert.ToInt32(dtrLinha["Mes"]);
                dValor = System.Convert.ToDecimal(dtrLinha["Valor"]);
                bRealizado = false;
                bVencido = System.Convert.ToBoolean(dtrLinha["Vencido"]);

                this.Plotar_Dados_Mensal_Movimento_Titulos(sTAG_Chave, iAno, iMes, bRealizado, bVencido, dValor);
            }

            objSql = new Stored_Procedure("sp_uscFluxo_Caixa_Detalhe_TreeList_Util_Carregar_Dados_Mensal_Titulos_PC_Previstos");
            objSql.Adicionar_Parametro("@flxcx_id", SqlDbType.Int, this.myFluxo_Caixa.ID);
            objConexao.Carregar_Stored_Procedure(objSql);

            myTipos_Movimento_Alvo = new[] { eTipoRow.MovimentoTitulos_Desembolsos_PC_Previsto_Fornecedor };
            foreach (DataRow dtrLinha in objSql.Retorno_DataSet.Tables[0].Rows)
            {
                sTAG_Chave = dtrLinha["buyo_dist_fkey"].ToString();
                iAno = System.Convert.ToInt32(dtrLinha["Ano"]);
                iMes = System.Convert.ToInt32(dtrLinha["Mes"]);
                dValor = System.Convert.ToDecimal(dtrLinha["Valor"]);
                bRealizado = false;
                bVencido = System.Convert.ToBoolean(dtrLinha["Vencido"]);

                this.Plotar_Dados_Mensal_Movimento_Titulos(sTAG_Chave, iAno, iMes, bRealizado, bVencido, dValor);
            }

            objSql = new Stored_Procedure("sp_uscFluxo_Caixa_Detalhe_TreeList_Util_Carregar_Dados_Mensal_Duplicatas_Descontadas");
            objSql.Adicionar_Parametro("@flxcx_id", SqlDbType.Int, this.myFluxo_Caixa.ID);
            objConexao.Carregar_Stored_Procedure(objSql);

            myTipos_Movimento_Alvo = new[] { eTipoRow.Duplicatas_Descontadas };
            foreach (DataRow dtrLinha in objSql.Retorno_DataSet.Tables[0].Rows)
            {
                sTAG_Chave = dtrLinha["cust_pkey"].ToString();
                iAno = System.Convert.ToInt32(dtrLinha["Ano"]);
                iMes = System.Convert.ToInt32(dtrLinha["Mes"]);
                dValor = System.Convert.ToDecimal(dtrLinha["Valor"]);
                bRealizado = false;
                bVencido = System.Convert.ToBoolean(dtrLinha["Vencido"]);

                this.Plotar_Dados_Mensal_Movimento_Titulos(sTAG_Chave, iAno, iMes, bRealizado, bVencido, dValor);
            }

            objSql = new Stored_Procedure("sp_uscFluxo_Caixa_Detalhe_TreeList_Util_Carregar_Dados_Mensal_Posicao_Saldos");
            objSql.Adicionar_Parametro("@flxcx_id", SqlDbType.Int, this.myFluxo_Caixa.ID);
            objSql.Adicionar_Parametro("@Data_Inicio", SqlDbType.DateTime, this.myFluxo_Caixa.Periodo_Inicio.CALTARIX_Hora_Inicial());
            objSql.Adicionar_Parametro("@Data_Fim", SqlDbType.DateTime, this.myFluxo_Caixa.Periodo_Fim.CALTARIX_Hora_Final());
            objConexao.Carregar_Stored_Procedure(objSql);

            string sChave;

            foreach (DataRow dtrLinha in objSql.Retorno_DataSet.Tables[0].Rows)
            {
                sChave = dtrLinha["flxdt_bacc_id"].ToString();
                // Monthly balances are keyed by utclm_ano and utclm_mes instead of a date.
                iAno = System.Convert.ToInt32(dtrLinha["utclm_ano"]);
                iMes = System.Convert.ToInt32(dtrLinha["utclm_mes"]);
                decimal dSaldo_Inicial = Convert.ToDecimal(dtrLinha["Saldo_Inicial"]);
                decimal dSaldo_Final = Convert.ToDecimal(dtrLinha["Saldo_Final"]);

                this.Plotar_Dados_Mensal_Posicao_Saldos(sChave, iAno, iMes, dSaldo_Inicial, dSaldo_Final);
            }

            // Runs after every monthly pass, because it reads the forecast cells they filled.
            this._Carregar_Dados_Mensal_Projetar_Saldos();
        }

        /// <summary>
        /// Same balance chain as the daily projection, over month columns. The first forecast month
        /// opens at 0 and closes with that month's receipts and payables plus the projected overdue
        /// values.
        /// </summary>
        private void _Carregar_Dados_Mensal_Projetar_Saldos()
        {
            decimal dPosicao_Anterior = 0;
            // Os vencidos projetados entram apenas uma vez, na primeira coluna prevista.
            bool bPrimeira_Coluna_Prevista = true;

            foreach (TreeListColumn objColuna in myTreeList.Columns)
            {
                if (objColuna.Tag != null)
                {
                    ColunaMetaDado objColunaTag = (ColunaMetaDado)objColuna.Tag;

                    if (objColunaTag.Tipo == ColunaMetaDado.eTipo.Dados_Previsto)
                    {
                        // Opening of this month: 0 for the first forecast month, otherwise the
                        // previous month's close.
                        this.Plotar_Dado(objColuna, eTipoRow.PosicaoCaixaInicial_ContaBancaria_Futura, dPosicao_Anterior);

                        if (bPrimeira_Coluna_Prevista)
                        {
                            dPosicao_Anterior += Pegar_Vencidos_Projetados();
                            bPrimeira_Coluna_Prevista = false;
                        }

                        decimal dValor_Receber;
                        dValor_Receber = default(decimal);

                        dValor_Receber = this.Pegar_Valores(objColuna, eTipoRow.MovimentoTitulos_Ingressos_ContaFluxo);
                        dValor_Receber += this.Pegar_Valores(objColuna, eTipoRow.MovimentoTitulos_Ingressos_PV_Previsto_Cliente);

                        decimal dValor_Pagar;
                        dValor_Pagar = default(decimal);

                        dValor_Pagar = this.Pegar_Valores(objColuna, eTipoRow.MovimentoTitulos_Desembolsos_ContaFluxo);
                        dValor_Pagar += this.Pegar_Valores(objColuna, eTipoRow.MovimentoTitulos_Desembolsos_PC_Previsto_Fornecedor);

                        // Example: opening 0, projected overdue -40, receipts 500 and payables
                        // -300 give a first close of 160.
                        dPosicao_Anterior = dPosicao_Anterior + dValor_Receber + dValor_Pagar;

                        this.Plotar_Dado(objColuna, eTipoRow.PosicaoCaixaFinal_ContaBancaria_Futura, dPosicao_Anterior);
                    }
                }
            }
        }

        /// <summary>
        /// Writes monthly balances into the position rows of the account, in every tagged column
        /// with the same year and month.
        /// </summary>
        private void Plotar_Dados_Mensal_Posicao_Saldos(string sRowChaveAlvo, int iAnoAlvo, int iMesAlvo, decimal dValor_Inicial, decimal dValor_Final)
        {
            foreach (TreeListNode node in myNodes)
            {
                eTipoRow Tipo = (eTipoRow)Convert.ToInt32(node["Tipo"]);
                string sTAG_Chave = node["TAG_Chave"].ToString();

                if (Tipo == eTipoRow.PosicaoCaixaInicial_ContaBancaria || Tipo == eTipoRow.PosicaoCaixaFinal_ContaBancaria)
                {
                    if (sTAG_Chave == sRowChaveAlvo)
                    {
                        foreach (TreeListColumn objColuna in myTreeList.Columns)
                        {
                            if (objColuna.Tag != null)
                            {
                                ColunaMetaDado objColunaTag = (ColunaMetaDado)objColuna.Tag;

                                if (Tipo == eTipoRow.PosicaoCaixaInicial_ContaBancaria)
                                {
                                    // Assigned, so a later row for the same account and month
                                    // replaces the earlier one.
                                    if (objColunaTag.Ano == iAnoAlvo && objColunaTag.Mes == iMesAlvo)
                                        node[objColuna] = dValor_Inicial;
                                }
                                else if (Tipo == eTipoRow.PosicaoCaixaFinal_ContaBancaria)
                                {
                                    if (objColunaTag.Ano == iAnoAlvo && objColunaTag.Mes == iMesAlvo)
                                        node[objColuna] = dValor_Final;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Monthly plotting. Overdue rows go only into the overdue column, and realized or forecast
        /// month cells take only rows that are not overdue, so no value shows in both.
        /// </summary>
        private void Plotar_Dados_Mensal_Movimento_Titulos(string sRowChaveAlvo, int iAnoAlvo, int iMesAlvo, bool bRealizado, bool bVencido, decimal dValor)
        {
            foreach (TreeListNode node in myNodes)
            {
                eTipoRow Tipo = (eTipoRow)Convert.ToInt32(node["Tipo"]);
                string sTAG_Chave = node["TAG_Chave"].ToString();

                if ((Tipo == eTipoRow.MovimentoTitulos_Desembolsos_ContaFluxo
                    || Tipo == eTipoRow.MovimentoTitulos_Ingressos_ContaFluxo
                    || Tipo == eTipoRow.MovimentoTitulos_Desembolsos_PC_Previsto_Fornecedor
                    || Tipo == eTipoRow.MovimentoTitulos_Ingressos_PV_Previsto_Cliente
                    || Tipo == eTipoRow.Duplicatas_Descontadas)
                    && myTipos_Movimento_Alvo.Contains(Tipo))
                {
                    if (sTAG_Chave == sRowChaveAlvo)
                    {
                        foreach (TreeListColumn objColuna in myTreeList.Columns)
                        {
                            if (objColuna.Tag != null)
                            {
                                ColunaMetaDado objColunaTag = (ColunaMetaDado)objColuna.Tag;

                                if (objColunaTag.Tipo == ColunaMetaDado.eTipo.Dados_Vencidos && bVencido)
                                {
                                    if (node[objColuna] == null)
                                        node[objColuna] = dValor;
                                    else
                                        node[objColuna] = Convert.ToDecimal(node[objColuna]) + dValor;
                                }
                                else if (objColunaTag.Tipo == ColunaMetaDado.eTipo.Dados_Realizado && bRealizado && !bVencido)
                                {
                                    if (objColunaTag.Ano == iAnoAlvo && objColunaTag.Mes == iMesAlvo)
                                    {
                                        // Month cells are assigned, so the monthly procedure must
                                        // return one row per key and month for the cell to hold
                                        // the whole month.
                                        node[objColuna] = dValor;
                                    }
                                }
                                else if (objColunaTag.Tipo == ColunaMetaDado.eTipo.Dados_Previsto && !bRealizado && !bVencido)
                                {
                                    if (objColunaTag.Ano == iAnoAlvo && objColunaTag.Mes == iMesAlvo)
                                    {
                                        node[objColuna] = dValor;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Clamps the end to the end of the reference day and builds realized week columns through
        /// Criar_Colunas_Intervalo.
        /// </summary>
        public void Criar_Colunas_Semanas_Realizado(DateTime dData_Inicio, DateTime dData_Fim, DateTime dData_Referencia)
        {
            DateTime dData_Ponto_Corte = dData_Referencia.CALTARIX_Hora_Final();

            if (dData_Fim > dData_Ponto_Corte)
                dData_Fim = dData_Ponto_Corte;

            this.Criar_Colunas_Intervalo(dData_Inicio, dData_Fim, ColunaMetaDado.eTipo.Dados_Realizado, ColunaMetaDado.ePeriodo.Semana);
        }

        /// <summary>
        /// Same clamp, for realized quarter columns.
        /// </summary>
        public void Criar_Colunas_Trimestres_Realizado(DateTime dData_Inicio, DateTime dData_Fim, DateTime dData_Referencia)
        {
            DateTime dData_Ponto_Corte = dData_Referencia.CALTARIX_Hora_Final();

            if (dData_Fim > dData_Ponto_Corte)
                dData_Fim = dData_Ponto_Corte;

            this.Criar_Colunas_Intervalo(dData_Inicio, dData_Fim, ColunaMetaDado.eTipo.Dados_Realizado, ColunaMetaDado.ePeriodo.Trimestre);
        }

        /// <summary>
        /// Raises the start to the beginning of the reference day and builds forecast quarter
        /// columns.
        /// </summary>
        public void Criar_Colunas_Trimestres_Previsto(DateTime dData_Inicio, DateTime dData_Fim, DateTime dData_Referencia)
        {

            DateTime dData_Ponto_Corte = dData_Referencia.CALTARIX_Hora_Inicial();

            if (dData_Inicio < dData_Ponto_Corte)
                dData_Inicio = dData_Ponto_Corte;

            this.Criar_Colunas_Intervalo(dData_Inicio, dData_Fim, ColunaMetaDado.eTipo.Dados_Previsto, ColunaMetaDado.ePeriodo.Trimestre);
        }

        /// <summary>
        /// Same raise, for forecast week columns; a reference day in the middle of a week makes the
        /// first forecast week start on that day.
        /// </summary>
        public void Criar_Colunas_Semanas_Previsto(DateTime dData_Inicio, DateTime dData_Fim, DateTime dData_Referencia)
        {
            DateTime dData_Ponto_Corte = dData_Referencia.CALTARIX_Hora_Inicial();

            if (dData_Inicio < dData_Ponto_Corte)
                dData_Inicio = dData_Ponto_Corte;

            this.Criar_Colunas_Intervalo(dData_Inicio, dData_Fim, ColunaMetaDado.eTipo.Dados_Previsto, ColunaMetaDado.ePeriodo.Semana);
        }

        /// <summary>
        /// Walks from the start day to the end day and builds consecutive columns, each covering
        /// the rest of the current Monday-to-Sunday week or calendar quarter, cut at the end day. A
        /// start on a Wednesday and an end on the following Tuesday yield two columns: Wednesday to
        /// Sunday, then Monday to Tuesday.
        /// </summary>
        private void Criar_Colunas_Intervalo(DateTime dData_Inicio, DateTime dData_Fim, ColunaMetaDado.eTipo Tipo, ColunaMetaDado.ePeriodo Periodo)
        {
            myTreeList.BeginUpdate();

            TreeListColumn objColuna;

            // The time of day is dropped here and in the loop test, so the end day itself is
            // always covered.
            DateTime dData = dData_Inicio.Date;

            // Each pass creates one column and moves dData past it, so the loop ends once a column
            // reaches the end day.
            while (dData <= dData_Fim.Date)
            {
                // Trimestre alinhado ao calendário; semana de segunda a domingo.
                // Em ambos os casos a coluna é limitada ao fim do período.
                DateTime dColuna_Inicio;
                DateTime dColuna_Fim;

                // Any other period value is treated as a week.
                if (Periodo == ColunaMetaDado.ePeriodo.Trimestre)
                {
                    // Month to first month of its quarter. For example, month 5 gives ((5 - 1) /
                    // 3) * 3 + 1 = 4.
                    int iMes_Inicio_Trimestre = ((dData.Month - 1) / 3) * 3 + 1;
                    // The first day of the quarter, whatever day of the quarter dData falls on.
                    dColuna_Inicio = new DateTime(dData.Year, iMes_Inicio_Trimestre, 1);
                    // AddMonths(3) and one day back give the quarter's last day; a quarter
                    // starting in month 4 ends on the last day of month 6.
                    dColuna_Fim = dColuna_Inicio.AddMonths(3).AddDays(-1);
                }
                else
                {
                    // Moves Sunday (0) to 6 and Monday (1) to 0. For example, Wednesday gives (3 +
                    // 6) % 7 = 2, which is two days back to Monday.
                    int iDesloc = ((int)dData.DayOfWeek + 6) % 7; // segunda=0 ... domingo=6
                    // Steps back to the Monday of dData's week. That Monday only serves to find
                    // the Sunday; the column's Data stays dData.
                    dColuna_Inicio = dData.AddDays(-iDesloc);
                    dColuna_Fim = dColuna_Inicio.AddDays(6);
                }

                // The last column is cut at the period end, so a partial week or quarter never
                // goes past dData_Fim.
                DateTime dEnd = dColuna_Fim > dData_Fim.Date ? dData_Fim.Date : dColuna_Fim;

                // Em trimestre parcial, indica o trecho coberto, p.ex. "1º tri/2026 (15/02 a 31/03)".
                string sPeriodoTexto;
                // Quarter captions name the quarter; week captions show dates.
                if (Periodo == ColunaMetaDado.ePeriodo.Trimestre)
                {
                    // Quarter number from its first month: month 4 gives (4 - 1) / 3 + 1 = 2.
                    string sBase = string.Format("{0}º tri/{1}", ((dColuna_Inicio.Month - 1) / 3) + 1, dColuna_Inicio.Year);
                    // The short caption is used only when the column covers the whole quarter;
                    // otherwise the covered days are added in parentheses.
                    sPeriodoTexto = (dData == dColuna_Inicio && dEnd == dColuna_Fim)
                        ? sBase
                        : sBase + " (" + dData.ToString("dd/MM") + " a " + dEnd.ToString("dd/MM") + ")";
                }
                else
                {
                    // A week caption always shows the days it actually covers, the start without
                    // the year and the end with it.
                    sPeriodoTexto = dData.ToString("dd/MM") + " a " + dEnd.ToString("dd/MM/yyyy");
                }
                objColuna = myTreeList.Columns.Add();
                // Realized captions get the left arrow in front and forecast captions the right
                // arrow after, as in the day and month columns.
                objColuna.Caption = Tipo == ColunaMetaDado.eTipo.Dados_Realizado ? "← " + sPeriodoTexto : sPeriodoTexto + " →";
                objColuna.FieldName = string.Empty;
                objColuna.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
                objColuna.Format.FormatString = "N2";
                // Wider than day and month columns, to fit range captions.
                objColuna.Width = 130;
                objColuna.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
                objColuna.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
                objColuna.VisibleIndex = myTreeList.VisibleColumns.Count + 1;
                objColuna.OptionsFilter.AllowFilter = false;

                ColunaMetaDado objDado = new ColunaMetaDado();
                objDado.Tipo = Tipo;
                objDado.Periodo = Periodo;
                // Data is the first day actually covered, which can be in the middle of a week or
                // quarter. The balance lookups match on this date.
                objDado.Data = dData;        // início efetivo do intervalo
                // The last covered day. Interval plotting includes both Data and Data_Fim in the
                // range.
                objDado.Data_Fim = dEnd;

                objColuna.Tag = objDado;

                // The next column starts the day after the current one ends. The columns follow
                // each other with no gap or overlap.
                dData = dEnd.AddDays(1);
            }

            myTreeList.EndUpdate();
        }

        /// <summary>
        /// Interval version of the loaders. It reuses the daily procedures, places each dated row
        /// in the week or quarter column whose range holds its day, adds the values instead of
        /// replacing them, and then runs the balance chain.
        /// </summary>
        public void Carregar_Dados_Por_Intervalo(ConexaoSqlClient objConexao)
        {
            Stored_Procedure objSql = new Stored_Procedure("sp_uscFluxo_Caixa_Detalhe_TreeList_Util_Carregar_Dados_Diario_Titulos");
            objSql.Adicionar_Parametro("@flxcx_id", SqlDbType.Int, this.myFluxo_Caixa.ID);
            objConexao.Carregar_Stored_Procedure(objSql);

            // As in the other loaders, each pass limits writing to its own row types.
            myTipos_Movimento_Alvo = new[] { eTipoRow.MovimentoTitulos_Ingressos_ContaFluxo, eTipoRow.MovimentoTitulos_Desembolsos_ContaFluxo };
            foreach (DataRow dtrLinha in objSql.Retorno_DataSet.Tables[0].Rows)
            {
                // The row's date is rebuilt from its Ano, Mes and Dia columns.
                this.Plotar_Dados_Por_Intervalo_Movimento_Titulos(dtrLinha["flxdt_cafl_fkey"].ToString(), this.Pegar_Data_Linha_Diaria(dtrLinha), Convert.ToBoolean(dtrLinha["flxdt_realizado"]), Convert.ToBoolean(dtrLinha["Vencido"]), Convert.ToDecimal(dtrLinha["Valor"]));
            }

            objSql = new Stored_Procedure("sp_uscFluxo_Caixa_Detalhe_TreeList_Util_Carregar_Dados_Diario_Titulos_PV_Previstos");
            objSql.Adicionar_Parametro("@flxcx_id", SqlDbType.Int, this.myFluxo_Caixa.ID);
            objConexao.Carregar_Stored_Procedure(objSql);

            myTipos_Movimento_Alvo = new[] { eTipoRow.MovimentoTitulos_Ingressos_PV_Previsto_Cliente };
            foreach (DataRow dtrLinha in objSql.Retorno_DataSet.Tables[0].Rows)
            {
                // Order projections are always passed as not realized.
                this.Plotar_Dados_Por_Intervalo_Movimento_Titulos(dtrLinha["selo_cust_fkey"].ToString(), this.Pegar_Data_Linha_Diaria(dtrLinha), false, Convert.ToBoolean(dtrLinha["Vencido"]), Convert.ToDecimal(dtrLinha["Valor"]));
            }

            objSql = new Stored_Procedure("sp_uscFluxo_Caixa_Detalhe_TreeList_Util_Carregar_Dados_Diario_Titulos_PC_Previstos");
            objSql.Adicionar_Parametro("@flxcx_id", SqlDbType.Int, this.myFluxo_Caixa.ID);
            objConexao.Carregar_Stored_Procedure(objSql);

            myTipos_Movimento_Alvo = new[] { eTipoRow.MovimentoTitulos_Desembolsos_PC_Previsto_Fornecedor };
            foreach (DataRow dtrLinha in objSql.Retorno_DataSet.Tables[0].Rows)
            {
                this.Plotar_Dados_Por_Intervalo_Movimento_Titulos(dtrLinha["buyo_dist_fkey"].ToString(), this.Pegar_Data_Linha_Diaria(dtrLinha), false, Convert.ToBoolean(dtrLinha["Vencido"]), Convert.ToDecimal(dtrLinha["Valor"]));
            }

            objSql = new Stored_Procedure("sp_uscFluxo_Caixa_Detalhe_TreeList_Util_Carregar_Dados_Diario_Duplicatas_Descontadas");
            objSql.Adicionar_Parametro("@flxcx_id", SqlDbType.Int, this.myFluxo_Caixa.ID);
            objConexao.Carregar_Stored_Procedure(objSql);

            myTipos_Movimento_Alvo = new[] { eTipoRow.Duplicatas_Descontadas };
            foreach (DataRow dtrLinha in objSql.Retorno_DataSet.Tables[0].Rows)
            {
                this.Plotar_Dados_Por_Intervalo_Movimento_Titulos(dtrLinha["cust_pkey"].ToString(), this.Pegar_Data_Linha_Diaria(dtrLinha), false, Convert.ToBoolean(dtrLinha["Vencido"]), Convert.ToDecimal(dtrLinha["Valor"]));
            }

            objSql = new Stored_Procedure("sp_uscFluxo_Caixa_Detalhe_TreeList_Util_Carregar_Dados_Diario_Posicao_Saldos");
            objSql.Adicionar_Parametro("@flxcx_id", SqlDbType.Int, this.myFluxo_Caixa.ID);
            objSql.Adicionar_Parametro("@Data_Inicio", SqlDbType.DateTime, this.myFluxo_Caixa.Periodo_Inicio.CALTARIX_Hora_Inicial());
            objSql.Adicionar_Parametro("@Data_Fim", SqlDbType.DateTime, this.myFluxo_Caixa.Periodo_Fim.CALTARIX_Hora_Final());
            objConexao.Carregar_Stored_Procedure(objSql);

            foreach (DataRow dtrLinha in objSql.Retorno_DataSet.Tables[0].Rows)
            {
                // utcld_inicio is reduced to its date, which must equal a column's first or last
                // covered day to be shown.
                this.Plotar_Dados_Por_Intervalo_Posicao_Saldos(dtrLinha["flxdt_bacc_id"].ToString(), Convert.ToDateTime(dtrLinha["utcld_inicio"]).Date, Convert.ToDecimal(dtrLinha["Saldo_Inicial"]), Convert.ToDecimal(dtrLinha["Saldo_Final"]));
            }

            // Runs after all passes, since it reads the filled forecast cells.
            this._Carregar_Dados_Por_Intervalo_Projetar_Saldos();
        }

        /// <summary>
        /// True only for week and quarter columns, which carry a Data_Fim range. It keeps interval
        /// balance plotting away from day and month columns.
        /// </summary>
        private static bool Coluna_Por_Intervalo(ColunaMetaDado metaDado)
        {
            return metaDado.Periodo == ColunaMetaDado.ePeriodo.Semana || metaDado.Periodo == ColunaMetaDado.ePeriodo.Trimestre;
        }

        /// <summary>
        /// A combination of Ano, Mes and Dia that is not a real date makes the DateTime constructor
        /// throw ArgumentOutOfRangeException, which ends the whole load.
        /// </summary>
        private DateTime Pegar_Data_Linha_Diaria(DataRow item)
        {
            return new DateTime(Convert.ToInt32(item["Ano"]), Convert.ToInt32(item["Mes"]), Convert.ToInt32(item["Dia"]));
        }

        /// <summary>
        /// Same chain as the daily and monthly projections, over week or quarter columns.
        /// </summary>
        private void _Carregar_Dados_Por_Intervalo_Projetar_Saldos()
        {
            decimal dPosicao_Anterior = 0;
            // Os vencidos projetados entram apenas uma vez, na primeira coluna prevista.
            bool bPrimeira_Coluna_Prevista = true;

            foreach (TreeListColumn objColuna in myTreeList.Columns)
            {
                if (objColuna.Tag != null)
                {
                    ColunaMetaDado objColunaTag = (ColunaMetaDado)objColuna.Tag;

                    if (objColunaTag.Tipo == ColunaMetaDado.eTipo.Dados_Previsto)
                    {
                        // Opening of this interval: 0 for the first forecast column, otherwise the
                        // previous close.
                        this.Plotar_Dado(objColuna, eTipoRow.PosicaoCaixaInicial_ContaBancaria_Futura, dPosicao_Anterior);

                        if (bPrimeira_Coluna_Prevista)
                        {
                            dPosicao_Anterior += Pegar_Vencidos_Projetados();
                            bPrimeira_Coluna_Prevista = false;
                        }

                        decimal dValor_Receber;
                        dValor_Receber = default(decimal);

                        dValor_Receber = this.Pegar_Valores(objColuna, eTipoRow.MovimentoTitulos_Ingressos_ContaFluxo);
                        dValor_Receber += this.Pegar_Valores(objColuna, eTipoRow.MovimentoTitulos_Ingressos_PV_Previsto_Cliente);

                        decimal dValor_Pagar;
                        dValor_Pagar = default(decimal);

                        dValor_Pagar = this.Pegar_Valores(objColuna, eTipoRow.MovimentoTitulos_Desembolsos_ContaFluxo);
                        dValor_Pagar += this.Pegar_Valores(objColuna, eTipoRow.MovimentoTitulos_Desembolsos_PC_Previsto_Fornecedor);

                        // With opening 100, receipts 250 and payables -400, the interval closes at
                        // -50, which becomes the next opening.
                        dPosicao_Anterior = dPosicao_Anterior + dValor_Receber + dValor_Pagar;

                        this.Plotar_Dado(objColuna, eTipoRow.PosicaoCaixaFinal_ContaBancaria_Futura, dPosicao_Anterior);
                    }
                }
            }
        }

        /// <summary>
        /// Places daily balance rows into interval columns. An account's opening balance appears
        /// only in the column that starts on that day, and its closing balance only in the column
        /// that ends on it; balances of the days in between are not shown. A Monday-to-Sunday
        /// column takes Monday's opening and Sunday's closing balance.
        /// </summary>
        private void Plotar_Dados_Por_Intervalo_Posicao_Saldos(string sRowChaveAlvo, DateTime dDia, decimal dValor_Inicial, decimal dValor_Final)
        {
            foreach (TreeListNode node in myNodes)
            {
                eTipoRow Tipo = (eTipoRow)Convert.ToInt32(node["Tipo"]);
                string sTAG_Chave = node["TAG_Chave"].ToString();

                // Only per-account position rows take balances.
                if (Tipo == eTipoRow.PosicaoCaixaInicial_ContaBancaria || Tipo == eTipoRow.PosicaoCaixaFinal_ContaBancaria)
                {
                    if (sTAG_Chave == sRowChaveAlvo)
                    {
                        foreach (TreeListColumn objColuna in myTreeList.Columns)
                        {
                            if (objColuna.Tag != null)
                            {
                                ColunaMetaDado objColunaTag = (ColunaMetaDado)objColuna.Tag;

                                if (Tipo == eTipoRow.PosicaoCaixaInicial_ContaBancaria)
                                {
                                    // The initial balance goes only into the column whose first
                                    // covered day equals the balance day. The final balance goes
                                    // only into the column whose last day matches.
                                    if (Coluna_Por_Intervalo(objColunaTag) && objColunaTag.Data == dDia)
                                        node[objColuna] = dValor_Inicial;
                                }
                                else if (Tipo == eTipoRow.PosicaoCaixaFinal_ContaBancaria)
                                {
                                    if (Coluna_Por_Intervalo(objColunaTag) && objColunaTag.Data_Fim == dDia)
                                        node[objColuna] = dValor_Final;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Adds one dated movement to every matching cell: the overdue column when the movement is
        /// overdue, otherwise the realized or forecast column whose range from Data to Data_Fim
        /// holds the day. Two forecast rows of 100 and 50 inside one week give 150 in that week's
        /// cell.
        /// </summary>
        private void Plotar_Dados_Por_Intervalo_Movimento_Titulos(string sRowChaveAlvo, DateTime dDia, bool bRealizado, bool bVencido, decimal dValor)
        {
            foreach (TreeListNode node in myNodes)
            {
                eTipoRow Tipo = (eTipoRow)Convert.ToInt32(node["Tipo"]);
                string sTAG_Chave = node["TAG_Chave"].ToString();

                if ((Tipo == eTipoRow.MovimentoTitulos_Desembolsos_ContaFluxo
                    || Tipo == eTipoRow.MovimentoTitulos_Ingressos_ContaFluxo
                    || Tipo == eTipoRow.MovimentoTitulos_Desembolsos_PC_Previsto_Fornecedor
                    || Tipo == eTipoRow.MovimentoTitulos_Ingressos_PV_Previsto_Cliente
                    || Tipo == eTipoRow.Duplicatas_Descontadas)
                    && myTipos_Movimento_Alvo.Contains(Tipo))
                {
                    if (sTAG_Chave == sRowChaveAlvo)
                    {
                        foreach (TreeListColumn objColuna in myTreeList.Columns)
                        {
                            if (objColuna.Tag != null)
                            {
                                ColunaMetaDado objColunaTag = (ColunaMetaDado)objColuna.Tag;

                                // Stays false for SubTotal, TOTAL and any column whose range does
                                // not hold the day.
                                bool bAdicionar = false;

                                // Every overdue movement adds to the overdue column whatever its
                                // period.
                                if (objColunaTag.Tipo == ColunaMetaDado.eTipo.Dados_Vencidos && bVencido)
                                {
                                    bAdicionar = true;
                                }
                                else if (objColunaTag.Tipo == ColunaMetaDado.eTipo.Dados_Realizado && bRealizado && !bVencido)
                                {
                                    // Interval columns add up every movement in their range,
                                    // unlike the daily and monthly versions, which overwrite.
                                    bAdicionar = (dDia >= objColunaTag.Data && dDia <= objColunaTag.Data_Fim);
                                }
                                else if (objColunaTag.Tipo == ColunaMetaDado.eTipo.Dados_Previsto && !bRealizado && !bVencido)
                                {
                                    bAdicionar = (dDia >= objColunaTag.Data && dDia <= objColunaTag.Data_Fim);
                                }
                                // An empty cell takes the value and a filled one adds to it.
                                if (bAdicionar)
                                {
                                    if (node[objColuna] == null)
                                        node[objColuna] = dValor;
                                    else
                                        node[objColuna] = Convert.ToDecimal(node[objColuna]) + dValor;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Chooses between the two captions of the residual row. It is true unless the difference
        /// procedure's second table says otherwise.
        /// </summary>
        public bool Diferencas_Detalhadas { get; private set; } = true;

        /// <summary>
        /// Set once the difference section is built; Carregar_Dados_Diferencas does nothing while
        /// it is false.
        /// </summary>
        public bool Tem_Secao_Diferencas { get; private set; } = false;

        /// <summary>
        /// First table of the difference procedure; the code reads its Tipo_Row, Chave, Descricao,
        /// Data and Valor columns. Null until that procedure has been loaded.
        /// </summary>
        private DataTable myDiferencas = null;

        /// <summary>
        /// Leaf rows of the difference sections, stored under the text "type|key"; a direct bank
        /// credit for key K is stored under "250|K".
        /// </summary>
        private Dictionary<string, TreeListNode> myNodes_Diferencas = new Dictionary<string, TreeListNode>();

        /// <summary>
        /// Leaf types of the transfer and difference sections. Zerar_Campos_Vazios and
        /// Totalizar_Linhas include them through E_Linha_Diferencas, and the residual sums every
        /// one of them except itself.
        /// </summary>
        private static readonly eTipoRow[] cntTipos_Linha_Diferencas =
        {
            eTipoRow.TransrerenciasEntreContas_Creditos_ContaBancaria,
            eTipoRow.TransrerenciasEntreContas_Debitos_ContaBancaria,
            eTipoRow.Diferencas_MovtoBancarioDireto_Creditos_ContaBancaria,
            eTipoRow.Diferencas_MovtoBancarioDireto_Debitos_ContaBancaria,
            eTipoRow.Diferencas_BaixaSemMovtoBancario_Ingressos_ContaFluxo,
            eTipoRow.Diferencas_BaixaSemMovtoBancario_Desembolso_ContaFluxo,
            eTipoRow.Diferencas_BaixaForaFiltro_ContaBancaria,
            eTipoRow.Diferencas_DataConciliacaoSaldo
        };
        #endregion

        #region " Métodos sessão "
        /// <summary>
        /// A node's Tipo cell stores the number of its type, and the difference data's Tipo_Row
        /// must carry the same number, so changing a value breaks the match with that data.
        /// </summary>
        public enum eTipoRow
        {
            PosicaoCaixaInicial = 10,
            PosicaoCaixaInicial_ContaBancaria = 20,
            /// <summary>
            /// Single row that receives the opening of each forecast column from the projection
            /// chain.
            /// </summary>
            PosicaoCaixaInicial_ContaBancaria_Futura = 25,
            PosicaoAdiantamentos = 30,
            PosicaoAdiantamentos_Credor = 40,
            PosicaoAdiantamentos_Credor_Cliente = 50,
            PosicaoAdiantamentos_Devedor = 60,
            PosicaoAdiantamentos_Devedor_Fornecedor = 70,
            MovimentoTitulos = 80,
            MovimentoTitulos_Ingressos = 90,
            MovimentoTitulos_Ingressos_PV_Previsto = 95,
            MovimentoTitulos_Ingressos_PV_Previsto_Cliente = 96,
            MovimentoTitulos_Ingressos_Grupo = 100,
            MovimentoTitulos_Ingressos_ContaFluxo = 110,
            MovimentoTitulos_Desembolsos = 120,
            MovimentoTitulos_Desembolsos_PC_Previsto = 125,
            MovimentoTitulos_Desembolsos_PC_Previsto_Fornecedor = 126,
            MovimentoTitulos_Desembolsos_Grupo = 130,
            MovimentoTitulos_Desembolsos_ContaFluxo = 140,
            PosicaoCaixaFinal = 150,
            PosicaoCaixaFinal_ContaBancaria = 160,
            /// <summary>
            /// Single row that receives the close of each forecast column from the projection
            /// chain.
            /// </summary>
            PosicaoCaixaFinal_ContaBancaria_Futura = 165,
            TransrerenciasEntreContas = 170,
            TransrerenciasEntreContas_Creditos = 180,
            TransrerenciasEntreContas_Creditos_ContaBancaria = 190,
            TransrerenciasEntreContas_Debitos = 200,
            TransrerenciasEntreContas_Debitos_ContaBancaria = 210,
            Diferencas = 220,
            Diferencas_MovtoBancarioDireto = 230,
            Diferencas_MovtoBancarioDireto_Creditos = 240,
            Diferencas_MovtoBancarioDireto_Creditos_ContaBancaria = 250,
            Diferencas_MovtoBancarioDireto_Debitos = 260,
            Diferencas_MovtoBancarioDireto_Debitos_ContaBancaria = 270,
            Diferencas_BaixaSemMovtoBancario = 280,
            Diferencas_BaixaSemMovtoBancario_Ingressos = 290,
            Diferencas_BaixaSemMovtoBancario_Ingressos_ContaFluxo = 300,
            Diferencas_BaixaSemMovtoBancario_Desembolso = 310,
            Diferencas_BaixaSemMovtoBancario_Desembolso_ContaFluxo = 320,
            Diferencas_BaixaForaFiltro = 330,
            Diferencas_BaixaForaFiltro_ContaBancaria = 340,
            /// <summary>
            /// Residual row, filled by Carregar_Dados_Diferencas from the other rows rather than
            /// from the data.
            /// </summary>
            Diferencas_DataConciliacaoSaldo = 350,
            /// <summary>
            /// Shared by the discounted-duplicates header and its customer rows.
            /// </summary>
            Duplicatas_Descontadas = 400
        }

        /// <summary>
        /// Every node appended by Adicionar_Linha, in append order, parents before their children.
        /// All row lookups scan this list, and Plotar_Dado takes the first row of a type in this
        /// order.
        /// </summary>
        private List<TreeListNode> myNodes = new List<TreeListNode>();
        /// <summary>
        /// Row types that the movement loader being read may write into.
        /// </summary>
        private eTipoRow[] myTipos_Movimento_Alvo = new eTipoRow[0];

        /// <summary>
        /// Only stores the control and the run. No rows or columns exist until the Gerar_Linha_*
        /// and Criar_Colunas_* methods run.
        /// </summary>
        public uscFluxo_Caixa_Detalhe_TreeList_Util(TreeList treeList, BriveVan.Objetos.clsFluxo_Caixa objFluxo_Caixa)
        {
            this.myFluxo_Caixa = objFluxo_Caixa;
            this.myTreeList = treeList;
        }

        /// <summary>
        /// Resets the helper and the control for a new run: rows, difference state and tagged
        /// columns go, and untagged columns stay.
        /// </summary>
        public void Limpar()
        {
            // A new list is created instead of clearing the old one. The nodes are also removed
            // from the TreeList below.
            myNodes = new List<TreeListNode>();

            // Difference state returns to its defaults, so a later run without the difference
            // section cannot reuse this run's nodes or flags.
            myNodes_Diferencas.Clear();
            myDiferencas = null;
            Diferencas_Detalhadas = true;
            Tem_Secao_Diferencas = false;

            myTreeList.BeginUpdate();
            myTreeList.Nodes.Clear();

            // Columns are collected first and removed afterwards, because removing them inside the
            // foreach would change the collection being enumerated.
            List<TreeListColumn> lstColunasRetirar = new List<TreeListColumn>();

            foreach (TreeListColumn Coluna in myTreeList.Columns)
            {
                // Only columns created by this class, tagged with ColunaMetaDado, are removed.
                // Fixed columns of the control stay.
                if (Coluna.Tag is ColunaMetaDado)
                    lstColunasRetirar.Add(Coluna);
            }

            for (int i = 0; i <= lstColunasRetirar.Count - 1; i++)
            {
                myTreeList.Columns.Remove(lstColunasRetirar[i]);
            }

            myTreeList.EndUpdate();
        }

        /// <summary>
        /// Builds the opening-position section: a root row, one child per bank account of the run
        /// keyed by flxdt_bacc_id, and a last child for the projected opening.
        /// </summary>
        public void Gerar_Linha_Posicao_Caixa_Inicial(ConexaoSqlClient objConexao)
        {
            TreeListNode NodePosicaoCaixaInicial = Adicionar_Linha(null, eTipoRow.PosicaoCaixaInicial, string.Empty, string.Empty, string.Empty, "Posição de Caixa Inicial");

            Stored_Procedure objSql = new Stored_Procedure("sp_uscFluxo_Caixa_Detalhe_TreeList_Util_Gerar_Linha_Posicao_Caixa");
            // The ID is converted to int here, while the loaders pass myFluxo_Caixa.ID as it is.
            objSql.Adicionar_Parametro("@flxdt_flxcx_id", System.Data.SqlDbType.Int, Convert.ToInt32(myFluxo_Caixa.ID));
            objConexao.Carregar_Stored_Procedure(objSql);

            foreach (DataRow item in objSql.Retorno_DataSet.Tables[0].Rows)
            {
                // The balance passes reach this row by matching their own flxdt_bacc_id with this
                // key.
                Adicionar_Linha(NodePosicaoCaixaInicial, eTipoRow.PosicaoCaixaInicial_ContaBancaria, item["flxdt_bacc_id"].ToString(), string.Empty, string.Empty, item["Descricao"].ToString());
            }

            // Added after the accounts, with an empty key; Plotar_Dado finds it by type alone.
            Adicionar_Linha(NodePosicaoCaixaInicial, eTipoRow.PosicaoCaixaInicial_ContaBancaria_Futura, string.Empty, string.Empty, string.Empty, "Movimento Previsto");
        }

        /// <summary>
        /// Builds the receivables and payables section: Ingressos and Desembolsos under one root,
        /// the order-projection subsections first, then the account groups of each nature.
        /// </summary>
        public void Gerar_Linha_Movimentos_Titulos(ConexaoSqlClient objConexao)
        {
            TreeListNode NodeMovimentoTitulos = Adicionar_Linha(null, eTipoRow.MovimentoTitulos, string.Empty, string.Empty, string.Empty, "Movimento de Contas a Pagar e Receber");

            TreeListNode nodeIngressos = Adicionar_Linha(NodeMovimentoTitulos, eTipoRow.MovimentoTitulos_Ingressos, string.Empty, string.Empty, string.Empty, "Ingressos");
            TreeListNode nodeDesembolsos = Adicionar_Linha(NodeMovimentoTitulos, eTipoRow.MovimentoTitulos_Desembolsos, string.Empty, string.Empty, string.Empty, "Desembolsos");

            TreeListNode nodeAux = null;
            Stored_Procedure objSql = new Stored_Procedure("sp_uscFluxo_Caixa_Detalhe_TreeList_Util_Gerar_Linha_Movimentos_Titulos_PV_Previstos");
            objSql.Adicionar_Parametro("@flxdt_flxcx_id", System.Data.SqlDbType.Int, Convert.ToInt32(myFluxo_Caixa.ID));
            objConexao.Carregar_Stored_Procedure(objSql);

            // A subsection header is added only when the procedure returns rows, so a run without
            // projected sales orders shows no empty header.
            if (objSql.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                nodeAux = Adicionar_Linha(nodeIngressos, eTipoRow.MovimentoTitulos_Ingressos_PV_Previsto, string.Empty, string.Empty, string.Empty, "Pedidos de Venda Previstos");

                foreach (DataRow item in objSql.Retorno_DataSet.Tables[0].Rows)
                {
                    // Each customer row is keyed by cust_pkey, the value that the sales-order
                    // loaders' selo_cust_fkey must equal.
                    Adicionar_Linha(nodeAux, eTipoRow.MovimentoTitulos_Ingressos_PV_Previsto_Cliente, item["cust_pkey"].ToString(), string.Empty, string.Empty, item["cust_alia"].ToString());
                }
            }

            objSql = new Stored_Procedure("sp_uscFluxo_Caixa_Detalhe_TreeList_Util_Gerar_Linha_Movimentos_Titulos_PC_Previstos");
            objSql.Adicionar_Parametro("@flxdt_flxcx_id", System.Data.SqlDbType.Int, Convert.ToInt32(myFluxo_Caixa.ID));
            objConexao.Carregar_Stored_Procedure(objSql);

            if (objSql.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                nodeAux = Adicionar_Linha(nodeDesembolsos, eTipoRow.MovimentoTitulos_Desembolsos_PC_Previsto, string.Empty, string.Empty, string.Empty, "Pedidos de Compra Previstos");

                foreach (DataRow item in objSql.Retorno_DataSet.Tables[0].Rows)
                {
                    // Supplier rows are keyed by dist_pkey, which the purchase-order loaders match
                    // through buyo_dist_fkey.
                    Adicionar_Linha(nodeAux, eTipoRow.MovimentoTitulos_Desembolsos_PC_Previsto_Fornecedor, item["dist_pkey"].ToString(), string.Empty, string.Empty, item["dist_alia"].ToString());
                }
            }

            objSql = new Stored_Procedure("sp_uscFluxo_Caixa_Detalhe_TreeList_Util_Gerar_Linha_Movimentos_Titulos");
            objSql.Adicionar_Parametro("@flxdt_flxcx_id", System.Data.SqlDbType.Int, Convert.ToInt32(myFluxo_Caixa.ID));
            objConexao.Carregar_Stored_Procedure(objSql);

            // The same result serves both natures. Gerar_Linha_Grupos_e_Contas keeps only the rows
            // of the nature it is given, "I" here and "D" on the next call.
            Gerar_Linha_Grupos_e_Contas(objSql.Retorno_DataSet, "I", nodeIngressos, eTipoRow.MovimentoTitulos_Ingressos_Grupo, eTipoRow.MovimentoTitulos_Ingressos_ContaFluxo);
            Gerar_Linha_Grupos_e_Contas(objSql.Retorno_DataSet, "D", nodeDesembolsos, eTipoRow.MovimentoTitulos_Desembolsos_Grupo, eTipoRow.MovimentoTitulos_Desembolsos_ContaFluxo);
        }

        /// <summary>
        /// Monta as linhas de grupos e contas de uma natureza. <c>Tables[0]</c> traz as contas e
        /// <c>Tables[1]</c> (quando houver) traz os grupos com sua hierarquia
        /// (Grupo_ID / Grupo_Pai_ID / Grupo_Classificacao). A arvore de grupos eh montada em memoria
        /// e depois gerada recursivamente, com subgrupos aninhados e contas ordenadas.
        /// </summary>
        private void Gerar_Linha_Grupos_e_Contas(DataSet dsDados, string sNatureza, TreeListNode nodeRaiz, eTipoRow tipoGrupo, eTipoRow tipoConta)
        {
            // Cataloga os grupos da natureza.
            Dictionary<string, Grupo_Arvore> dicGrupos = new Dictionary<string, Grupo_Arvore>();

            // Tables[1] is optional. Without it, every group comes only from the accounts and sits
            // at the root.
            if (dsDados.Tables.Count > 1)
            {
                // Catalogue rows of the other nature are skipped, so each nature builds its own
                // tree.
                foreach (DataRow item in dsDados.Tables[1].Rows)
                {
                    if (item["Natureza"].ToString() != sNatureza)
                        continue;

                    // Keys are trimmed so that they compare equal to the trimmed keys the accounts
                    // carry.
                    Grupo_Arvore objGrupo = new Grupo_Arvore();
                    objGrupo.ID = item["Grupo_ID"].ToString().Trim();
                    objGrupo.Pai_ID = item["Grupo_Pai_ID"].ToString().Trim();
                    objGrupo.Descricao = item["Grupo"].ToString();
                    objGrupo.Classificacao = item["Grupo_Classificacao"].ToString();

                    // A repeated ID replaces the earlier entry, and the last row wins.
                    dicGrupos[objGrupo.ID] = objGrupo;
                }
            }

            // The account classification column is optional. Without it, accounts are ordered only
            // by description.
            bool bClassificacao_Conta = dsDados.Tables[0].Columns.Contains("Conta_Classificacao");

            // Distribui as contas nos seus grupos; grupo referenciado por conta mas ausente do catalogo eh criado na raiz.
            foreach (DataRow item in dsDados.Tables[0].Rows)
            {
                // Accounts whose cafl_natu differs from the requested nature are skipped.
                if (item["cafl_natu"].ToString() != sNatureza)
                    continue;

                // Trimmed, to match the trimmed Grupo_ID of the catalogue.
                string sConta_Grupo_ID = item["cafl_cfgr_fkey"].ToString().Trim();

                // An account whose group is missing from the catalogue gets a group created at the
                // root from the account's own description.
                if (!dicGrupos.ContainsKey(sConta_Grupo_ID))
                {
                    Grupo_Arvore objGrupo = new Grupo_Arvore();
                    objGrupo.ID = sConta_Grupo_ID;
                    objGrupo.Pai_ID = string.Empty;
                    objGrupo.Descricao = item["Grupo"].ToString();
                    objGrupo.Classificacao = string.Empty;

                    // Created once; later accounts of the same absent group join it.
                    dicGrupos.Add(sConta_Grupo_ID, objGrupo);
                }

                // Accounts are kept here in reading order; they are sorted when the group is
                // rendered.
                dicGrupos[sConta_Grupo_ID].Contas.Add(item);
            }

            // Monta a arvore por referencia; grupos sem pai valido ou em ciclo vao para a raiz.
            List<Grupo_Arvore> lstGrupos_Raiz = new List<Grupo_Arvore>();

            // Linking runs only after every group is catalogued, so a parent that appears after
            // its child is still found.
            foreach (Grupo_Arvore objGrupo in dicGrupos.Values)
            {
                // Groups in a cycle fall back to the root, so none of them is lost from the tree.
                if (objGrupo.Pai_ID != string.Empty && dicGrupos.ContainsKey(objGrupo.Pai_ID) && !Grupo_Esta_Em_Ciclo(objGrupo, dicGrupos))
                {
                    // The parent's Subgrupos list fills in dictionary order; Ordenar_Grupos sorts
                    // it when the tree is rendered.
                    dicGrupos[objGrupo.Pai_ID].Subgrupos.Add(objGrupo);
                }
                else
                {
                    // Root groups: those with no parent, a parent absent from the catalogue, or a
                    // place in a cycle.
                    lstGrupos_Raiz.Add(objGrupo);
                }
            }

            // Each root group renders its own subtree recursively under the nature's node.
            foreach (Grupo_Arvore objGrupo in Ordenar_Grupos(lstGrupos_Raiz))
            {
                Adicionar_Linha_Grupo(nodeRaiz, objGrupo, tipoGrupo, tipoConta, bClassificacao_Conta);
            }
        }

        /// <summary>
        /// Cria a linha de um grupo e, recursivamente, de seus subgrupos e contas.
        /// </summary>
        private void Adicionar_Linha_Grupo(TreeListNode nodePai, Grupo_Arvore objGrupo, eTipoRow tipoGrupo, eTipoRow tipoConta, bool bClassificacao_Conta)
        {
            // Renders a group row keyed by its ID, then its subgroups recursively, then its
            // accounts, so within a group the accounts always follow the subgroups.
            TreeListNode nodeGrupo = Adicionar_Linha(nodePai, tipoGrupo, objGrupo.ID, string.Empty, string.Empty, objGrupo.Descricao);

            foreach (Grupo_Arvore objSubgrupo in Ordenar_Grupos(objGrupo.Subgrupos))
            {
                Adicionar_Linha_Grupo(nodeGrupo, objSubgrupo, tipoGrupo, tipoConta, bClassificacao_Conta);
            }

            // Cada conta tem sua propria linha, em ordem de classificacao (quando disponivel) e depois pela descricao.
            IEnumerable<DataRow> enuContas = objGrupo.Contas
                .OrderBy(x => bClassificacao_Conta ? x["Conta_Classificacao"].ToString() : string.Empty, StringComparer.CurrentCulture)
                .ThenBy(x => x["Conta"].ToString(), StringComparer.CurrentCulture);

            foreach (DataRow item in enuContas)
            {
                // Account rows carry the flxdt_cafl_fkey key the movement loaders match on, with
                // the Recorrencia and Variacao texts in the row's third and fourth cells.
                Adicionar_Linha(nodeGrupo, tipoConta, item["flxdt_cafl_fkey"].ToString(), item["Recorrencia"].ToString(), item["Variacao"].ToString(), item["Conta"].ToString());
            }
        }

        /// <summary>
        /// Ordena grupos pela classificacao do plano e pela descricao.
        /// </summary>
        private IEnumerable<Grupo_Arvore> Ordenar_Grupos(List<Grupo_Arvore> lstGrupos)
        {
            // Culture-aware ordering. An empty classification sorts before any other, so groups
            // created from accounts come first; ties are broken by description.
            return lstGrupos.OrderBy(x => x.Classificacao, StringComparer.CurrentCulture).ThenBy(x => x.Descricao, StringComparer.CurrentCulture);
        }

        /// <summary>
        /// Verifica se um grupo participa de um ciclo na hierarquia de pais,
        /// caso em que sua linha eh gerada na raiz para que o grupo e suas contas nao se percam.
        /// </summary>
        private bool Grupo_Esta_Em_Ciclo(Grupo_Arvore objGrupo, Dictionary<string, Grupo_Arvore> dicGrupos)
        {
            // Walks up the parent chain from objGrupo, remembering each parent seen. If A's parent
            // is B and B's parent is A, A's walk comes back to A and returns true, and so does
            // B's. Group C under A walks A, B, then A again, where Add fails, so C is not in a
            // cycle and nests under A.
            HashSet<string> hsVisitados = new HashSet<string>();
            string sPai_ID = objGrupo.Pai_ID;

            // hsVisitados.Add stops the walk when a cycle does not pass through this group. That
            // prevents an infinite loop when following a chain that ends in another group's cycle.
            while (sPai_ID != string.Empty && dicGrupos.ContainsKey(sPai_ID) && hsVisitados.Add(sPai_ID))
            {
                // Only a walk that comes back to this group itself means the group is in the
                // cycle.
                if (sPai_ID == objGrupo.ID)
                    return true;

                sPai_ID = dicGrupos[sPai_ID].Pai_ID;
            }

            // Reached when the chain ends at an empty or unknown parent, or loops without passing
            // through this group.
            return false;
        }

        /// <summary>
        /// Builds the closing-position section from the same procedure as the opening one, so both
        /// sections list the same bank accounts in the same order, followed by the closing
        /// future-position row.
        /// </summary>
        public void Gerar_Linha_Posicao_Caixa_Final(ConexaoSqlClient objConexao)
        {
            TreeListNode NodePosicaoCaixaFinal = Adicionar_Linha(null, eTipoRow.PosicaoCaixaFinal, string.Empty, string.Empty, string.Empty, "Posição de Caixa Final");

            Stored_Procedure objSql = new Stored_Procedure("sp_uscFluxo_Caixa_Detalhe_TreeList_Util_Gerar_Linha_Posicao_Caixa");
            objSql.Adicionar_Parametro("@flxdt_flxcx_id", System.Data.SqlDbType.Int, Convert.ToInt32(myFluxo_Caixa.ID));
            objConexao.Carregar_Stored_Procedure(objSql);

            foreach (DataRow item in objSql.Retorno_DataSet.Tables[0].Rows)
            {
                Adicionar_Linha(NodePosicaoCaixaFinal, eTipoRow.PosicaoCaixaFinal_ContaBancaria, item["flxdt_bacc_id"].ToString(), string.Empty, string.Empty, item["Descricao"].ToString());
            }

            // Added last with an empty key; the projection chain writes each forecast close into
            // it.
            Adicionar_Linha(NodePosicaoCaixaFinal, eTipoRow.PosicaoCaixaFinal_ContaBancaria_Futura, string.Empty, string.Empty, string.Empty, "Movimento Previsto");
        }

        /// <summary>
        /// Carrega os dados de diferencas do processo e monta as seções de Transferências entre
        /// Contas e Diferenças, criando apenas os grupos que possuem linhas.
        /// </summary>
        public void Gerar_Linha_Transferencias_e_Diferencas(ConexaoSqlClient objConexao)
        {
            Stored_Procedure objSql = new Stored_Procedure("sp_uscFluxo_Caixa_Detalhe_TreeList_Util_Carregar_Dados_Diferencas");
            objSql.Adicionar_Parametro("@flxcx_id", SqlDbType.Int, Convert.ToInt32(myFluxo_Caixa.ID));
            objConexao.Carregar_Stored_Procedure(objSql);

            // Kept for later steps. Tem_Linhas_Diferencas and Adicionar_Grupo_Diferencas read it
            // now, and Carregar_Dados_Diferencas reads it when the values are loaded.
            myDiferencas = objSql.Retorno_DataSet.Tables[0];

            // Without a second table or its row, Diferencas_Detalhadas keeps the value set by
            // Limpar, which is true.
            if (objSql.Retorno_DataSet.Tables.Count > 1 && objSql.Retorno_DataSet.Tables[1].Rows.Count > 0)
                Diferencas_Detalhadas = Convert.ToBoolean(objSql.Retorno_DataSet.Tables[1].Rows[0]["Detalhado"]);

            // Set before any row exists, so Carregar_Dados_Diferencas runs even when no detailed
            // difference rows come back, and the residual row still gets filled.
            Tem_Secao_Diferencas = true;

            // The transfer section appears only when at least one transfer credit or debit row
            // exists.
            if (Tem_Linhas_Diferencas(eTipoRow.TransrerenciasEntreContas_Creditos_ContaBancaria, eTipoRow.TransrerenciasEntreContas_Debitos_ContaBancaria))
            {
                TreeListNode NodeTransfContas = Adicionar_Linha(null, eTipoRow.TransrerenciasEntreContas, string.Empty, string.Empty, string.Empty, "Transferências entre Contas");
                Adicionar_Grupo_Diferencas(NodeTransfContas, eTipoRow.TransrerenciasEntreContas_Creditos, "Créditos", eTipoRow.TransrerenciasEntreContas_Creditos_ContaBancaria);
                Adicionar_Grupo_Diferencas(NodeTransfContas, eTipoRow.TransrerenciasEntreContas_Debitos, "Débitos", eTipoRow.TransrerenciasEntreContas_Debitos_ContaBancaria);
            }

            // The "Diferenças" parent and the residual line are always created, even when no
            // detailed difference rows exist.
            TreeListNode NodeDiferencas = Adicionar_Linha(null, eTipoRow.Diferencas, string.Empty, string.Empty, string.Empty, "Diferenças");

            if (Tem_Linhas_Diferencas(eTipoRow.Diferencas_MovtoBancarioDireto_Creditos_ContaBancaria, eTipoRow.Diferencas_MovtoBancarioDireto_Debitos_ContaBancaria))
            {
                TreeListNode NodeMovtoDireto = Adicionar_Linha(NodeDiferencas, eTipoRow.Diferencas_MovtoBancarioDireto, string.Empty, string.Empty, string.Empty, "Movimento Bancário sem Título");
                Adicionar_Grupo_Diferencas(NodeMovtoDireto, eTipoRow.Diferencas_MovtoBancarioDireto_Creditos, "Créditos", eTipoRow.Diferencas_MovtoBancarioDireto_Creditos_ContaBancaria);
                Adicionar_Grupo_Diferencas(NodeMovtoDireto, eTipoRow.Diferencas_MovtoBancarioDireto_Debitos, "Débitos", eTipoRow.Diferencas_MovtoBancarioDireto_Debitos_ContaBancaria);
            }

            // Adicionar_Grupo_Diferencas already returns when the group has no rows, so this group
            // needs no prior check.
            Adicionar_Grupo_Diferencas(NodeDiferencas, eTipoRow.Diferencas_BaixaForaFiltro, "Baixas fora dos Filtros do Processo", eTipoRow.Diferencas_BaixaForaFiltro_ContaBancaria);

            if (Tem_Linhas_Diferencas(eTipoRow.Diferencas_BaixaSemMovtoBancario_Ingressos_ContaFluxo, eTipoRow.Diferencas_BaixaSemMovtoBancario_Desembolso_ContaFluxo))
            {
                TreeListNode NodeSemMovto = Adicionar_Linha(NodeDiferencas, eTipoRow.Diferencas_BaixaSemMovtoBancario, string.Empty, string.Empty, string.Empty, "Baixas sem Movimento Bancário");
                Adicionar_Grupo_Diferencas(NodeSemMovto, eTipoRow.Diferencas_BaixaSemMovtoBancario_Ingressos, "Ingressos", eTipoRow.Diferencas_BaixaSemMovtoBancario_Ingressos_ContaFluxo);
                Adicionar_Grupo_Diferencas(NodeSemMovto, eTipoRow.Diferencas_BaixaSemMovtoBancario_Desembolso, "Desembolsos", eTipoRow.Diferencas_BaixaSemMovtoBancario_Desembolso_ContaFluxo);
            }

            // The residual row is always added last under Diferenças, with its caption chosen by
            // Diferencas_Detalhadas.
            Adicionar_Linha(NodeDiferencas, eTipoRow.Diferencas_DataConciliacaoSaldo, string.Empty, string.Empty, string.Empty, Diferencas_Detalhadas ? "Diferença de Data, Conciliação e Saldo" : "Demais Diferenças (não detalhadas neste processo)");
        }

        /// <summary>
        /// True when the loaded difference data holds any row of the given types; false when
        /// nothing has been loaded.
        /// </summary>
        private bool Tem_Linhas_Diferencas(params eTipoRow[] lstTipos)
        {
            if (myDiferencas == null) return false;

            foreach (DataRow dtrLinha in myDiferencas.Rows)
            {
                // Tipo_Row is compared as the enum's numeric value.
                if (lstTipos.Contains((eTipoRow)Convert.ToInt32(dtrLinha["Tipo_Row"])))
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Adds a group header and one leaf per distinct pair of key and description, sorted by
        /// description. Several rows of one key on different dates yield a single leaf, and
        /// Carregar_Dados_Diferencas later adds each date's value into it.
        /// </summary>
        private void Adicionar_Grupo_Diferencas(TreeListNode objNode_Pai, eTipoRow tipoGrupo, string sDescricao, eTipoRow tipoConta)
        {
            // Rows of other types are ignored; only the leaf type given as tipoConta builds this
            // group.
            List<(string Chave, string Descricao)> lstContas = myDiferencas.Rows.Cast<DataRow>()
                .Where(x => Convert.ToInt32(x["Tipo_Row"]) == (int)tipoConta)
                .Select(x => (Chave: x["Chave"].ToString(), Descricao: x["Descricao"].ToString()))
                .Distinct()
                .OrderBy(x => x.Descricao, StringComparer.CurrentCulture)
                .ToList();

            // Groups with no rows are not created, so empty headers never show.
            if (lstContas.Count == 0)
                return;

            TreeListNode nodeGrupo = Adicionar_Linha(objNode_Pai, tipoGrupo, string.Empty, string.Empty, string.Empty, sDescricao);

            foreach (var (Chave, Descricao) in lstContas)
            {
                TreeListNode nodeConta = Adicionar_Linha(nodeGrupo, tipoConta, Chave, string.Empty, string.Empty, Descricao);
                // Registers the node under "type|key" so that Carregar_Dados_Diferencas can route
                // values to it. A repeated key keeps the last node.
                myNodes_Diferencas[$"{(int)tipoConta}|{Chave}"] = nodeConta;
            }
        }

        /// <summary>
        /// Builds the discounted-duplicates section only when the procedure returns rows: a header
        /// and one row per customer keyed by cust_pkey.
        /// </summary>
        public void Gerar_Linha_Duplicatas_Descontadas(ConexaoSqlClient objConexao)
        {
            TreeListNode NodeLinha;

            Stored_Procedure objSql = new Stored_Procedure("sp_uscFluxo_Caixa_Detalhe_TreeList_Util_Gerar_Linha_Duplicatas_Descontadas");
            objSql.Adicionar_Parametro("@flxdt_flxcx_id", System.Data.SqlDbType.Int, Convert.ToInt32(myFluxo_Caixa.ID));
            objConexao.Carregar_Stored_Procedure(objSql);

            if (objSql.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                // The header shares the Duplicatas_Descontadas type with its customer rows.
                // Because it has children, Totalizar_Grupos overwrites its cells with the sum of
                // those rows.
                NodeLinha = Adicionar_Linha(null, eTipoRow.Duplicatas_Descontadas, string.Empty, string.Empty, string.Empty, "Duplicatas Descontadas a Receber");

                foreach (DataRow item in objSql.Retorno_DataSet.Tables[0].Rows)
                {
                    Adicionar_Linha(NodeLinha, eTipoRow.Duplicatas_Descontadas, item["cust_pkey"].ToString(), string.Empty, string.Empty, item["cust_alia"].ToString());
                }
            }
        }

        /// <summary>
        /// Adds the SubTotal and Vencidos columns, both fixed to the right edge. Overdue movements
        /// are added into the Vencidos column, and Pegar_Vencidos looks it up by its tag.
        /// </summary>
        public void Criar_Coluna_Subtotal_e_Vencidos()
        {
            myTreeList.BeginUpdate();

            TreeListColumn objColuna;

            objColuna = myTreeList.Columns.Add();
            objColuna.Caption = "SubTotal";
            objColuna.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            objColuna.Format.FormatString = "N2";
            objColuna.Width = 90;
            objColuna.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            objColuna.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            objColuna.VisibleIndex = myTreeList.VisibleColumns.Count + 1;
            objColuna.OptionsFilter.AllowFilter = false;
            // Fixed to the right, so the column stays in view while the period columns scroll.
            objColuna.Fixed = DevExpress.XtraTreeList.Columns.FixedStyle.Right;

            {
                ColunaMetaDado objMetaDado = new ColunaMetaDado();
                // The SubTotal tag tells Totalizar_Linhas where to write the sum of realized and
                // forecast cells.
                objMetaDado.Tipo = ColunaMetaDado.eTipo.SubTotal;

                objColuna.Tag = objMetaDado;
            }

            objColuna = myTreeList.Columns.Add();
            objColuna.Caption = "Vencidos";
            objColuna.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            objColuna.Format.FormatString = "N2";
            objColuna.Width = 90;
            objColuna.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            objColuna.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            objColuna.VisibleIndex = myTreeList.VisibleColumns.Count + 1;
            objColuna.OptionsFilter.AllowFilter = false;
            objColuna.Fixed = DevExpress.XtraTreeList.Columns.FixedStyle.Right;

            {
                ColunaMetaDado objMetaDado = new ColunaMetaDado();
                objMetaDado.Tipo = ColunaMetaDado.eTipo.Dados_Vencidos;

                objColuna.Tag = objMetaDado;
            }

            myTreeList.EndUpdate();
        }

        /// <summary>
        /// Adds the TOTAL column, also fixed to the right; Totalizar_Linhas writes subtotal plus
        /// overdue into it.
        /// </summary>
        public void Criar_Coluna_Total()
        {
            myTreeList.BeginUpdate();

            TreeListColumn objColuna;

            objColuna = myTreeList.Columns.Add();
            objColuna.Caption = "TOTAL";
            objColuna.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            objColuna.Format.FormatString = "N2";
            objColuna.Width = 90;
            objColuna.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            objColuna.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            objColuna.VisibleIndex = myTreeList.VisibleColumns.Count + 1;
            objColuna.OptionsFilter.AllowFilter = false;
            objColuna.Fixed = DevExpress.XtraTreeList.Columns.FixedStyle.Right;


            {
                ColunaMetaDado objMetaDado = new ColunaMetaDado();
                objMetaDado.Tipo = ColunaMetaDado.eTipo.Total;

                objColuna.Tag = objMetaDado;
            }

            myTreeList.EndUpdate();
        }

        /// <summary>
        /// Appends a node under nodePai, or at the root when nodePai is null, and records it in
        /// myNodes. The type is stored as its int value, which is why every reader converts the
        /// Tipo cell back with Convert.ToInt32.
        /// </summary>
        private TreeListNode Adicionar_Linha(TreeListNode nodePai, eTipoRow Tipo, string sChave, string sRecorrente, string sVariavel, string sDescricao)
        {
            // The value order must match the TreeList's first columns: Tipo, TAG_Chave,
            // recurrence, variation and description.
            TreeListNode node = myTreeList.AppendNode(new object[] { Convert.ToInt32(Tipo), sChave, sRecorrente, sVariavel, sDescricao }, nodePai);
            myNodes.Add(node);

            return node;
        }

        /// <summary>
        /// True for the leaf rows of the transfer and difference sections.
        /// </summary>
        public static bool E_Linha_Diferencas(eTipoRow tipoRow)
        {
            return cntTipos_Linha_Diferencas.Contains(tipoRow);
        }

        /// <summary>
        /// Tells whether a column's period holds the date: the same day, the same month and year,
        /// or a date between Data and Data_Fim for weeks and quarters. Any other period never
        /// matches.
        /// </summary>
        private static bool Coluna_Contem_Data(ColunaMetaDado objMeta, DateTime dData)
        {
            switch (objMeta.Periodo)
            {
                case ColunaMetaDado.ePeriodo.Mes:
                    // A month column holds any date in the same month and year.
                    return objMeta.Data.Year == dData.Year && objMeta.Data.Month == dData.Month;
                case ColunaMetaDado.ePeriodo.Dia:
                    return objMeta.Data.Date == dData.Date;
                case ColunaMetaDado.ePeriodo.Semana:
                case ColunaMetaDado.ePeriodo.Trimestre:
                    return dData.Date >= objMeta.Data.Date && dData.Date <= objMeta.Data_Fim.Date;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Reparte os valores de diferencas nas colunas de Realizado e calcula a linha de
        /// Diferença de Data, Conciliação e Saldo como resíduo das linhas já plotadas.
        /// </summary>
        public void Carregar_Dados_Diferencas()
        {
            // Only does anything after Gerar_Linha_Transferencias_e_Diferencas has built the
            // section. Otherwise there are no difference rows to fill.
            if (!Tem_Secao_Diferencas) return;

            // Realized columns in collection order. Difference values go only into these, never
            // into forecast columns.
            List<TreeListColumn> lstColunas_Realizado = new List<TreeListColumn>();

            foreach (TreeListColumn objColuna in myTreeList.Columns)
            {
                // The as cast yields null for untagged columns, which are then skipped.
                ColunaMetaDado objMeta = objColuna.Tag as ColunaMetaDado;
                if (objMeta != null && objMeta.Tipo == ColunaMetaDado.eTipo.Dados_Realizado)
                    lstColunas_Realizado.Add(objColuna);
            }

            if (myDiferencas != null)
            {
                foreach (DataRow dtrLinha in myDiferencas.Rows)
                {
                    TreeListNode node;
                    // The key is "Tipo_Row|Chave", the same format Adicionar_Grupo_Diferencas uses
                    // when it registers nodes. Rows whose group was never built are skipped.
                    if (!myNodes_Diferencas.TryGetValue($"{Convert.ToInt32(dtrLinha["Tipo_Row"])}|{dtrLinha["Chave"]}", out node))
                        continue;

                    // Each difference row carries its own date and value; the date picks the
                    // column.
                    DateTime dData = Convert.ToDateTime(dtrLinha["Data"]);
                    decimal dValor = Convert.ToDecimal(dtrLinha["Valor"]);

                    // Each difference row goes only into the first realized column whose period
                    // contains its date. The break keeps it from being counted twice when column
                    // ranges touch.
                    foreach (TreeListColumn objColuna in lstColunas_Realizado)
                    {
                        if (!Coluna_Contem_Data((ColunaMetaDado)objColuna.Tag, dData))
                            continue;

                        // Valor_Celula turns an empty cell into 0, so several rows with the same
                        // key and period add up.
                        node[objColuna] = Valor_Celula(node, objColuna) + dValor;
                        break;
                    }
                }
            }

            // This runs after the difference rows have been placed, because the residual depends
            // on every value already plotted in each realized column.
            foreach (TreeListColumn objColuna in lstColunas_Realizado)
            {
                // Sum of the other difference leaves in this column, computed column by column.
                decimal dSoma = 0;

                foreach (eTipoRow tipo in cntTipos_Linha_Diferencas)
                {
                    // The residual row is skipped so that it is not counted in the sum it is being
                    // computed from.
                    if (tipo == eTipoRow.Diferencas_DataConciliacaoSaldo) continue;
                    // Pegar_Valores adds every row of the type, so all accounts of that leaf type
                    // count.
                    dSoma += Pegar_Valores(objColuna, tipo);
                }

                // Residual per realized column: final balance minus initial balance minus
                // receivable and payable account-row movement minus every other difference row.
                // Example: final 1,000, initial 800, receipts 300, payments -150 and other
                // differences 20 give 1,000 - 800 - 300 + 150 - 20 = 30.
                decimal dResiduo = Pegar_Valores(objColuna, eTipoRow.PosicaoCaixaFinal_ContaBancaria)
                    - Pegar_Valores(objColuna, eTipoRow.PosicaoCaixaInicial_ContaBancaria)
                    - Pegar_Valores(objColuna, eTipoRow.MovimentoTitulos_Ingressos_ContaFluxo)
                    - Pegar_Valores(objColuna, eTipoRow.MovimentoTitulos_Desembolsos_ContaFluxo)
                    - dSoma;

                // Written into the single residual row, replacing any value it held.
                Plotar_Dado(objColuna, eTipoRow.Diferencas_DataConciliacaoSaldo, dResiduo);
            }
        }

        /// <summary>
        /// Reads a cell as a number, counting null and DBNull as 0.
        /// </summary>
        private static decimal Valor_Celula(TreeListNode objNode, TreeListColumn objColuna)
        {
            object valor = objNode[objColuna];
            return valor == null || valor == DBNull.Value ? 0 : Convert.ToDecimal(valor);
        }

        /// <summary>
        /// For every row that holds data (accounts, order customers and suppliers, discounted
        /// duplicates and difference leaves), SubTotal becomes the sum of the realized and forecast
        /// cells, and TOTAL adds the overdue cell. Realized 100, forecast 50 and overdue -20 give
        /// SubTotal 150 and TOTAL 130.
        /// </summary>
        public void Totalizar_Linhas()
        {
            foreach (TreeListNode node in myNodes)
            {
                eTipoRow Tipo = (eTipoRow)Convert.ToInt32(node["Tipo"]);

                if (Tipo == eTipoRow.MovimentoTitulos_Desembolsos_ContaFluxo
                    || Tipo == eTipoRow.MovimentoTitulos_Ingressos_ContaFluxo
                    || Tipo == eTipoRow.MovimentoTitulos_Desembolsos_PC_Previsto_Fornecedor
                    || Tipo == eTipoRow.MovimentoTitulos_Ingressos_PV_Previsto_Cliente
                    || Tipo == eTipoRow.Duplicatas_Descontadas
                    || E_Linha_Diferencas(Tipo))
                {
                    decimal dSubTotal = 0;
                    decimal dVencidos = 0;

                    foreach (TreeListColumn objColuna in myTreeList.Columns)
                    {
                        if (objColuna.Tag != null)
                        {
                            ColunaMetaDado objColunaTag = (ColunaMetaDado)objColuna.Tag;

                            // Only period columns feed the subtotal; the overdue, SubTotal and
                            // TOTAL columns are left out of it.
                            if (objColunaTag.Tipo == ColunaMetaDado.eTipo.Dados_Previsto || objColunaTag.Tipo == ColunaMetaDado.eTipo.Dados_Realizado)
                            {
                                // Convert.ToDecimal on a null cell gives 0. Any DBNull would
                                // throw, so Zerar_Campos_Vazios should run before this.
                                dSubTotal += Convert.ToDecimal(node[objColuna]);
                            }
                            else if (objColunaTag.Tipo == ColunaMetaDado.eTipo.Dados_Vencidos)
                            {
                                // The overdue column is assigned, not summed. Only one overdue
                                // column is expected.
                                dVencidos = Convert.ToDecimal(node[objColuna]);
                            }
                        }
                    }

                    foreach (TreeListColumn objColuna in myTreeList.Columns)
                    {
                        if (objColuna.Tag != null)
                        {
                            ColunaMetaDado objColunaTag = (ColunaMetaDado)objColuna.Tag;

                            // Written in a second pass over the columns, after both sums are
                            // known.
                            if (objColunaTag.Tipo == ColunaMetaDado.eTipo.SubTotal)
                                node[objColuna] = dSubTotal;
                            else if (objColunaTag.Tipo == ColunaMetaDado.eTipo.Total)
                                node[objColuna] = dSubTotal + dVencidos;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Writes into every parent row, at any depth, the sum of its leaf rows for each tagged
        /// column, SubTotal and TOTAL included, so the leaves must already hold their totals from
        /// Totalizar_Linhas.
        /// </summary>
        public void Totalizar_Grupos()
        {
            foreach (TreeListNode node in myNodes)
            {
                // Every node with children gets the recursive sum of its leaf rows. Values written
                // earlier into a parent row are overwritten.
                if (node.HasChildren)
                {
                    foreach (TreeListColumn objColuna in myTreeList.Columns)
                    {
                        if (objColuna.Tag != null)
                        {
                            // The type decides whether this parent is a cash-position header,
                            // whose summary columns stay untouched.
                            eTipoRow Tipo = (eTipoRow)Convert.ToInt32(node["Tipo"]);
                            ColunaMetaDado objColunaTag = (ColunaMetaDado)objColuna.Tag;

                            bool bProcessar = true;

                            // For the cash-position parents, overdue, subtotal and total are left
                            // untouched because balances cannot be summed across periods.
                            if (Tipo == eTipoRow.PosicaoCaixaInicial || Tipo == eTipoRow.PosicaoCaixaFinal)
                            {
                                if (objColunaTag.Tipo == ColunaMetaDado.eTipo.Dados_Vencidos
                                    || objColunaTag.Tipo == ColunaMetaDado.eTipo.SubTotal
                                    || objColunaTag.Tipo == ColunaMetaDado.eTipo.Total)
                                {
                                    bProcessar = false;
                                }
                            }
                            if (bProcessar)
                            {
                                // Uses leaf cells only, so the result for a parent does not depend
                                // on whether its child groups were totalled first.
                                node[objColuna] = Somar_Linhas_Finais(node, objColuna);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Recurses into children that have children and adds the cells of leaves only. A group
        /// with one account of 10 and a subgroup holding accounts of 5 and 7 sums to 22, whatever
        /// the subgroup row itself shows.
        /// </summary>
        private decimal Somar_Linhas_Finais(TreeListNode nodePai, TreeListColumn colunaAlvo)
        {
            decimal dSoma = 0;

            foreach (TreeListNode node in nodePai.Nodes)
            {
                // Only leaves are summed. Intermediate group values are ignored, so the result
                // does not depend on the order in which groups are totalled.
                if (node.HasChildren)
                {
                    dSoma += Somar_Linhas_Finais(node, colunaAlvo);
                }
                else
                {
                    // Empty and DBNull cells count as zero.
                    if (node[colunaAlvo] != null && node[colunaAlvo] != DBNull.Value)
                    {
                        dSoma += Convert.ToDecimal(node[colunaAlvo]);
                    }
                }
            }
            return dSoma;
        }

        /// <summary>
        /// Puts 0 in the empty period cells of the rows that hold data, and in the overdue cell of
        /// cash-flow account rows. Section headers and group rows are left for Totalizar_Grupos.
        /// </summary>
        public void Zerar_Campos_Vazios()
        {
            foreach (TreeListNode node in myNodes)
            {
                eTipoRow Tipo = (eTipoRow)Convert.ToInt32(node["Tipo"]);

                if (Tipo == eTipoRow.MovimentoTitulos_Desembolsos_ContaFluxo
                    || Tipo == eTipoRow.MovimentoTitulos_Ingressos_ContaFluxo
                    || Tipo == eTipoRow.MovimentoTitulos_Ingressos_PV_Previsto_Cliente
                    || Tipo == eTipoRow.MovimentoTitulos_Desembolsos_PC_Previsto_Fornecedor
                    || Tipo == eTipoRow.PosicaoCaixaInicial_ContaBancaria
                    || Tipo == eTipoRow.PosicaoCaixaInicial_ContaBancaria_Futura
                    || Tipo == eTipoRow.PosicaoCaixaFinal_ContaBancaria
                    || Tipo == eTipoRow.PosicaoCaixaFinal_ContaBancaria_Futura
                    || Tipo == eTipoRow.Duplicatas_Descontadas
                    || E_Linha_Diferencas(Tipo))
                {
                    // Only tagged columns are touched; the five fixed descriptive columns keep
                    // their text.
                    foreach (TreeListColumn objColuna in myTreeList.Columns)
                    {
                        if (objColuna.Tag != null)
                        {
                            ColunaMetaDado objColunaTag = (ColunaMetaDado)objColuna.Tag;

                            if (objColunaTag.Tipo == ColunaMetaDado.eTipo.Dados_Previsto || objColunaTag.Tipo == ColunaMetaDado.eTipo.Dados_Realizado)
                            {
                                // Period cells that are still empty become 0 so that later
                                // Convert.ToDecimal sums and the display treat them uniformly.
                                if (node[objColuna] == null) node[objColuna] = 0;
                            }
                            else if (objColunaTag.Tipo == ColunaMetaDado.eTipo.Dados_Vencidos)
                            {
                                // Only cash-flow account rows get a zero overdue cell. The other
                                // rows keep it blank.
                                if (Tipo == eTipoRow.MovimentoTitulos_Desembolsos_ContaFluxo || Tipo == eTipoRow.MovimentoTitulos_Ingressos_ContaFluxo)
                                {
                                    // Cash-flow account rows are the rows Pegar_Vencidos reads
                                    // from the overdue column.
                                    if (node[objColuna] == null) node[objColuna] = 0;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sums one column over every row of the given type, which gives the total across all
        /// accounts of that type in that column.
        /// </summary>
        public decimal Pegar_Valores(TreeListColumn colunaAlvo, eTipoRow tipoRowAlvo)
        {
            decimal dValor = 0;

            foreach (TreeListNode node in myNodes)
            {
                eTipoRow Tipo = (eTipoRow)Convert.ToInt32(node["Tipo"]);

                if (Tipo == tipoRowAlvo)
                {
                    // Sums every row of the type. A null cell counts as 0, but DBNull would throw.
                    dValor += Convert.ToDecimal(node[colunaAlvo]);
                }
            }

            return dValor;
        }

        /// <summary>
        /// Localiza a coluna de vencidos e retorna os valores vencidos a receber e a pagar
        /// das contas do fluxo. Retorna falso quando nao ha coluna de vencidos.
        /// </summary>
        public bool Pegar_Vencidos(out decimal dReceber, out decimal dPagar)
        {
            // Both outputs stay 0 when there is no overdue column.
            dReceber = 0;
            dPagar = 0;

            TreeListColumn objColunaVencidos = null;

            // The first column tagged Dados_Vencidos is the one used.
            foreach (TreeListColumn objColuna in myTreeList.Columns)
            {
                if (objColuna.Tag is ColunaMetaDado && ((ColunaMetaDado)objColuna.Tag).Tipo == ColunaMetaDado.eTipo.Dados_Vencidos)
                {
                    objColunaVencidos = objColuna;
                    break;
                }
            }

            if (objColunaVencidos == null)
                return false;

            // Receivables come from the incoming account rows and payables from the outgoing ones.
            // Order projections and discounted duplicates in the overdue column are not included.
            dReceber = Pegar_Valores(objColunaVencidos, eTipoRow.MovimentoTitulos_Ingressos_ContaFluxo);
            dPagar = Pegar_Valores(objColunaVencidos, eTipoRow.MovimentoTitulos_Desembolsos_ContaFluxo);

            return true;
        }

        /// <summary>
        /// Monta o texto exibido no painel de totais sobre os valores vencidos do processo,
        /// indicando os incluidos ou nao no saldo projetado e os que ficaram fora do fluxo.
        /// </summary>
        public static string Montar_Texto_Painel_Vencidos(BriveVan.Objetos.clsFluxo_Caixa objFluxo_Caixa, decimal dReceber, decimal dPagar)
        {
            // int.MinValue in Vencidos_Dias means there is no overdue setting. This mode also gets
            // no text.
            if (objFluxo_Caixa.Vencidos_Dias == int.MinValue || objFluxo_Caixa.Modo == BriveVan.Objetos.clsFluxo_Caixa.eModo.Dashboard_WK)
                return string.Empty;

            // These two phrases follow each side of the text, chosen by the run's
            // Vencidos_Projetar_Pagar and Vencidos_Projetar_Receber flags.
            string sProLoader_Sim = "incluídos no saldo projetado";
            string sProLoader_Nao = "fora do saldo projetado";

            // The values are shown in absolute terms, so payables, which are stored negative,
            // appear positive.
            return string.Format("<b>Vencidos até {0} dias</b> — ", objFluxo_Caixa.Vencidos_Dias) +
                string.Format("a pagar: R$ {0:N2} ({1}) · ", Math.Abs(dPagar), objFluxo_Caixa.Vencidos_Projetar_Pagar ? sProLoader_Sim : sProLoader_Nao) +
                string.Format("a receber: R$ {0:N2} ({1}).<br>", Math.Abs(dReceber), objFluxo_Caixa.Vencidos_Projetar_Receber ? sProLoader_Sim : sProLoader_Nao) +
                string.Format("<b>Vencidos há mais de {0} dias (fora do fluxo)</b> — ", objFluxo_Caixa.Vencidos_Dias) +
                string.Format("a receber: R$ {0:N2} · a pagar: R$ {1:N2}.", objFluxo_Caixa.Vencidos_Fora_Receber, objFluxo_Caixa.Vencidos_Fora_Pagar);
        }

        /// <summary>
        /// Monta o texto do aviso do painel de totais, exibido quando titulos, baixas ou pedidos
        /// mudaram depois da geração do processo.
        /// </summary>
        /// <param name="objConexao">Conexao com o banco da empresa do processo.</param>
        /// <param name="objFluxo_Caixa">Processo em edicao ou ja gerado.</param>
        /// <returns>Texto em HTML para o painel, ou string vazia quando nada a avisar.</returns>
        public static string Montar_Texto_Painel_Desatualizado(ConexaoSqlClient objConexao, BriveVan.Objetos.clsFluxo_Caixa objFluxo_Caixa)
        {
            DataRow dtrLinha;

            // Any failure in the query just leaves the warning out.
            try
            {
                // The procedure is asked about this run's ID; the first row of its first table
                // holds the change counts.
                Stored_Procedure objSql = new Stored_Procedure("sp_uscFluxo_Caixa_Detalhe_Verificar_Alteracoes");
                objSql.Adicionar_Parametro("@flxcx_id", SqlDbType.Int, Convert.ToInt32(objFluxo_Caixa.ID));
                objConexao.Carregar_Stored_Procedure(objSql);

                // No row means there is nothing to report.
                if (objSql.Retorno_DataSet.Tables[0].Rows.Count == 0)
                    return string.Empty;

                dtrLinha = objSql.Retorno_DataSet.Tables[0].Rows[0];
            }
            catch
            {
                return string.Empty;
            }

            List<string> lstMudancas = new List<string>();

            // Each call looks for the columns named prefix plus _Novos, _Sairam and _Alterados or
            // _Alteradas, and adds one sentence when any of those counts is non-zero.
            Montar_Trecho_Painel_Desatualizado(dtrLinha, "Titulos", "título", "títulos", "previstos", lstMudancas);
            Montar_Trecho_Painel_Desatualizado(dtrLinha, "Baixas", "baixa", "baixas", "realizadas", lstMudancas);
            Montar_Trecho_Painel_Desatualizado(dtrLinha, "Pedidos", "item de pedido", "itens de pedido", "previstos", lstMudancas);

            if (lstMudancas.Count == 0)
                return string.Empty;

            // Counts whole calendar days, ignoring the time of day.
            int iDias = (int)(DateTime.Now.Date - objFluxo_Caixa.Data_Criacao.Date).TotalDays;
            // 0 days gives "hoje", 1 gives "há 1 dia", and 5 gives "há 5 dias".
            string sQuando = iDias == 0 ? "hoje" : iDias == 1 ? "há 1 dia" : $"há {iDias} dias";

            // "d" is the short date pattern of the current culture.
            return "<b>Processo desatualizado</b> — gerado em " + objFluxo_Caixa.Data_Criacao.ToString("d") + " (" + sQuando + "). " +
                "Desde a geração: " + string.Join("; ", lstMudancas) + ". Gere um novo processo para ver a posição atual.";
        }

        /// <summary>
        /// Adds one sentence for a change category, listing the left, entered and changed counts in
        /// that order. Titulos_Novos 2, Titulos_Sairam 0 and Titulos_Alterados 1 give "títulos
        /// previstos: 2 entraram, 1 mudou de valor ou situação".
        /// </summary>
        private static void Montar_Trecho_Painel_Desatualizado(DataRow objLinha, string sPrefixo_Coluna, string sSingular, string sPlural, string sComplemento, List<string> lstMudancas)
        {
            int iNovos = Pegar_Contagem_Painel_Desatualizado(objLinha, sPrefixo_Coluna + "_Novos");
            int iSairam = Pegar_Contagem_Painel_Desatualizado(objLinha, sPrefixo_Coluna + "_Sairam");
            int iAlterados = Pegar_Contagem_Painel_Desatualizado(objLinha, sPrefixo_Coluna + "_Alterados");

            // Accepts the masculine or the feminine column name, taking the second only when the
            // first is zero or missing.
            if (iAlterados == 0)
                iAlterados = Pegar_Contagem_Painel_Desatualizado(objLinha, sPrefixo_Coluna + "_Alteradas");

            if (iNovos == 0 && iSairam == 0 && iAlterados == 0)
                return;

            // Only non-zero counts become parts, so the sentence never shows a zero.
            List<string> lstPartes = new List<string>();

            if (iSairam > 0)
                lstPartes.Add(string.Format("{0:N0} {1}", iSairam, iSairam == 1 ? "saiu" : "saíram"));
            if (iNovos > 0)
                lstPartes.Add(string.Format("{0:N0} {1}", iNovos, iNovos == 1 ? "entrou" : "entraram"));
            if (iAlterados > 0)
                lstPartes.Add(string.Format("{0:N0} {1} de valor ou situação", iAlterados, iAlterados == 1 ? "mudou" : "mudaram"));

            // Singular only when the three counts add to exactly 1.
            lstMudancas.Add((iNovos + iSairam + iAlterados == 1 ? sSingular : sPlural) + " " + sComplemento + ": " + string.Join(", ", lstPartes));
        }

        /// <summary>
        /// A missing column or a DBNull value counts as 0, so the procedure may leave categories
        /// out.
        /// </summary>
        private static int Pegar_Contagem_Painel_Desatualizado(DataRow objLinha, string sColuna)
        {
            if (!objLinha.Table.Columns.Contains(sColuna) || objLinha[sColuna] == DBNull.Value)
                return 0;

            return Convert.ToInt32(objLinha[sColuna]);
        }

        /// <summary>
        /// Soma dos vencidos a receber e a pagar que, conforme a configuração do processo,
        /// entram no saldo projetado.
        /// </summary>
        private decimal Pegar_Vencidos_Projetados()
        {
            // With no overdue setting, nothing is projected.
            if (myFluxo_Caixa.Vencidos_Dias == int.MinValue)
                return 0;

            decimal dReceber;
            decimal dPagar;

            // Without an overdue column, nothing is projected.
            if (!Pegar_Vencidos(out dReceber, out dPagar))
                return 0;

            // Each side is included only when the run's flag asks for it, and payables arrive
            // negative. Receivables of 200 and payables of -80 give 120 with both flags set and
            // 200 with only the receivable flag.
            return (myFluxo_Caixa.Vencidos_Projetar_Receber ? dReceber : 0) + (myFluxo_Caixa.Vencidos_Projetar_Pagar ? dPagar : 0);
        }

        /// <summary>
        /// Writes one value by row type. Its callers use it for rows created once per section: the
        /// two future-position rows and the residual row.
        /// </summary>
        public void Plotar_Dado(TreeListColumn colunaAlvo, eTipoRow tipoRowAlvo, decimal dValor)
        {
            foreach (TreeListNode node in myNodes)
            {
                eTipoRow Tipo = (eTipoRow)Convert.ToInt32(node["Tipo"]);

                if (Tipo == tipoRowAlvo)
                {
                    node[colunaAlvo] = dValor;
                    // Only the first row of the type receives the value. This suits single rows
                    // such as future positions and the residual, not per-account rows.
                    break;
                }
            }
        }
        #endregion
    }
}
