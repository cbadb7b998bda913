/*
 * Turns fiscal notes into accounting entries. There are two flows: third-party notes, which can
 * also get cost-center entries, and own notes. Each period method deletes earlier entries for the
 * date range, lists the notes in that range and calls the per-note overload once per note, raising
 * progress events and stopping at the first failure. The per-note overload loads one row per
 * posting rule, or per item when analytic, and opens a transaction on the shared myConexao. Inside
 * it, it saves a header, links it to the note, evaluates each rule's formula in SQL and saves one
 * detail per row. Errors are returned as Exception values rather than thrown, and null means
 * success.
 */
using BriveVan.Global;
using BriveVan.Objetos;
using System;
using System.Data;
using System.Globalization;


namespace BriveVan.Negocios.Contabillidade
{
    /// <summary>
    /// All database work goes through myConexao from ClasseBaseConexao, so the deletes, reads,
    /// transaction and entity saves in both flows share one connection.
    /// </summary>
    public class Lancamento_Contabil : ClasseBaseConexao
    {
        public Lancamento_Contabil(clsSessao objSessao) : base(objSessao) { }
        public Lancamento_Contabil(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        /// <summary>
        /// This overload takes an existing connection object instead of a connection string.
        /// </summary>
        public Lancamento_Contabil(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
        /// <summary>
        /// Raised once per note, before it is processed, with the same Processar_EventArgs instance
        /// updated in place each time.
        /// </summary>
        public event EventHandler<Processar_EventArgs> CALTARIX_Progresso_Atual;
        /// <summary>
        /// Raised only when the period listing has at least one note, carrying the total count in
        /// Progresso_Maximo.
        /// </summary>
        public event EventHandler<Processar_EventArgs> CALTARIX_Progresso_Inicio;
        /// <summary>
        /// Raised after the loop ends, whether it finished or stopped on an error, but not when an
        /// exception reaches the method's catch.
        /// </summary>
        public event EventHandler<EventArgs> CALTARIX_Progresso_Fim;

        #region Nota Fiscal de Terceiros
        /// <summary>
        /// Rebuilds third-party note entries for a date range. The delete runs first and outside
        /// any transaction, and each note commits its own transaction. If note 3 of 10 fails, the
        /// period's old entries are already gone, notes 1 and 2 stay committed and notes 4 to 10
        /// are not processed.
        /// </summary>
        public Exception Processar_Nota_Fiscal_Terceiros(DateTime dData_Inicial, DateTime dData_Final, bool bCC_Apenas_Conta_Resultado, bool bAnaliticoPorItem)
        {
            try
            {
                //Excluir as notas processadas anteriormente
                CALTARIX.Stored_Procedure objStored_Procedure = new CALTARIX.Stored_Procedure("sp_Lancamento_Contabil_Processar_Nota_Fiscal_Terceiros_Excluir_Periodo");
                objStored_Procedure.Adicionar_Parametro("@Data_Inicial", System.Data.SqlDbType.DateTime, dData_Inicial);
                objStored_Procedure.Adicionar_Parametro("@Data_Final", System.Data.SqlDbType.DateTime, dData_Final);
                myConexao.Carregar_Stored_Procedure(objStored_Procedure);

                objStored_Procedure = new CALTARIX.Stored_Procedure("sp_Lancamento_Contabil_Processar_Nota_Fiscal_Terceiros_Pegar_Listagem");
                objStored_Procedure.Adicionar_Parametro("@Data_Inicial", System.Data.SqlDbType.DateTime, dData_Inicial);
                objStored_Procedure.Adicionar_Parametro("@Data_Final", System.Data.SqlDbType.DateTime, dData_Final);
                myConexao.Carregar_Stored_Procedure(objStored_Procedure);
                Processar_EventArgs objEventoArgs = new Processar_EventArgs();
                Exception objExcecao = null;
                // An empty listing skips the start event but still reaches the end event, and the
                // method returns null.
                if (objStored_Procedure.Retorno_DataSet.Tables[0].Rows.Count > 0)
                {
                    objEventoArgs.Progresso_Maximo = objStored_Procedure.Retorno_DataSet.Tables[0].Rows.Count;
                    objEventoArgs.Progresso_Atual = 0;
                    this.CALTARIX_Progresso_Inicio?.Invoke(this, objEventoArgs);
                    foreach (DataRow Notas_Processar in objStored_Procedure.Retorno_DataSet.Tables[0].Rows)
                    {
                        // The counter is bumped before the event, so the first note reports "1 of
                        // N" rather than "0 of N".
                        objEventoArgs.Progresso_Atual += 1;
                        objEventoArgs.Observacoes = $"Nota Fiscal de Terceiros {objEventoArgs.Progresso_Atual} de {objEventoArgs.Progresso_Maximo}";
                        this.CALTARIX_Progresso_Atual?.Invoke(this, objEventoArgs);
                        clsNota_Fiscal_Terceiros objNota = new clsNota_Fiscal_Terceiros();
                        // Only the ID is filled in; the per-note overload reloads everything it
                        // needs by this ID.
                        objNota.ID = Convert.ToInt32(Notas_Processar["fiin_id"]);
                        objExcecao = this.Processar_Nota_Fiscal_Terceiros(objNota, bCC_Apenas_Conta_Resultado, bAnaliticoPorItem);
                        // The first non-null result ends the loop and becomes the method's return
                        // value.
                        if (objExcecao != null)
                            break;

                    }
                }
                this.CALTARIX_Progresso_Fim?.Invoke(this, new EventArgs());
                return objExcecao;
            }
            catch (Exception objException)
            {
                // Exceptions from the delete or listing calls, or from an event handler, land
                // here; the end event is then not raised.
                return objException;
            }

        }

        /// <summary>
        /// Posts one third-party note. Returns null both on success and when the lookup returns no
        /// rows, in which case nothing is written and no transaction is opened. bAnaliticoPorItem
        /// is passed to the procedure and also decides whether each detail is linked to a note
        /// item.
        /// </summary>
        public Exception Processar_Nota_Fiscal_Terceiros(clsNota_Fiscal_Terceiros objNota, bool bCC_Apenas_Conta_Resultado, bool bAnaliticoPorItem)
        {
            try
            {

                //Pegar a nota
                CALTARIX.Stored_Procedure objStored_Procedure = new CALTARIX.Stored_Procedure("sp_Lancamento_Contabil_Processar_Nota_Fiscal_Terceiro_Pegar_Nota");
                objStored_Procedure.Adicionar_Parametro("@fiin_id", SqlDbType.Int, objNota.ID);
                objStored_Procedure.Adicionar_Parametro("@AnaliticoPorItem", SqlDbType.Bit, bAnaliticoPorItem);
                myConexao.Carregar_Stored_Procedure(objStored_Procedure);
                // Culture "en" formats decimals with a dot, so a value such as 1234.5 becomes
                // "1234.5" and stays a valid numeric literal inside the SQL formula.
                CultureInfo ciProvider = new CultureInfo("en");
                if (objStored_Procedure.Retorno_DataSet.Tables[0].Rows.Count > 0)
                {
                    // The transaction covers the header, the link row, every detail and the
                    // cost-center calls, so a failure on any row undoes the whole note.
                    this.myConexao.Transacao_Begin();
                    //Criar cabeçalho contabil

                    clsLancamento_Contabil objLancamento_Contabil = new clsLancamento_Contabil(GlobalUtil.Sessao.Sessao_Atual, myConexao);
                    // The header date and complement come from the first row only.
                    objLancamento_Contabil.Data = Convert.ToDateTime(objStored_Procedure.Retorno_DataSet.Tables[0].Rows[0]["fiin_in___date"]);
                    objLancamento_Contabil.Complemento = objStored_Procedure.Retorno_DataSet.Tables[0].Rows[0]["fiin_code"] + "";
                    // Salvar must run before the link insert, because the link reads
                    // objLancamento_Contabil.ID.
                    objLancamento_Contabil.Salvar();


                    //Relacionar lancemaneto contabil com a nota de terceiro
                    CALTARIX.SQLEdit objSQL = new CALTARIX.SQLEdit();
                    // Builds an INSERT into the table that ties this note ID to the new header ID.
                    objSQL.AddNew("Lancamentos_Contabeis_Nota_Terceiros", CALTARIX.SQLEdit.eType.Inserir);
                    objSQL.Fd("lcntr_fiin_id", objNota.ID);
                    objSQL.Fd("lcntr_lacon_id", objLancamento_Contabil.ID);
                    objSQL.CreateSQL();
                    this.myConexao.Executar_Sql(objSQL.SQL);

                    //Processar os itens de débito e crédito
                    foreach (DataRow Lancamentos in objStored_Procedure.Retorno_DataSet.Tables[0].Rows)
                    {
                        // mtylc_valor holds the rule's formula text with @ placeholders that are
                        // replaced below by the row's amounts.
                        string sFormula = Lancamentos["mtylc_valor"] + "";
                        decimal dCusto = Convert.ToDecimal(Lancamentos["Custo_Produto"]); ;
                        decimal dCredito_ICMS = Convert.ToDecimal(Lancamentos["Credito_ICMS"]);
                        decimal dCredito_ICMS_ST = Convert.ToDecimal(Lancamentos["ICMS_ST"]);
                        decimal dCredito_PIS = Convert.ToDecimal(Lancamentos["Credito_PIS"]);
                        decimal dCredito_COFINS = Convert.ToDecimal(Lancamentos["Credito_COFINS"]);
                        decimal dCredito_IPI = Convert.ToDecimal(Lancamentos["Credito_IPI"]);
                        decimal dTotal_Produto = Convert.ToDecimal(Lancamentos["Total_Produto"]);
                        decimal dTotal_Frete = Convert.ToDecimal(Lancamentos["Frete"]);
                        decimal dTotal_Desp_Acc = Convert.ToDecimal(Lancamentos["Despesas_Acessorias"]);
                        decimal dTotal_Seguro = Convert.ToDecimal(Lancamentos["Seguro"]);
                        decimal dTotal_Desconto = Convert.ToDecimal(Lancamentos["Desconto"]);
                        // Note total equals products plus IPI, ICMS ST, freight, accessory
                        // expenses and insurance, minus discount. For example, 100 + 10 + 5 + 8 +
                        // 2 + 1 − 6 = 120.
                        decimal dTotal_NF = (dTotal_Produto + dCredito_IPI + dCredito_ICMS_ST + dTotal_Frete + dTotal_Desp_Acc + dTotal_Seguro) - dTotal_Desconto;


                        sFormula = sFormula.Replace("@CUSTO", dCusto.ToString(ciProvider));
                        sFormula = sFormula.Replace("@ICMS_ST", dCredito_ICMS_ST.ToString(ciProvider));
                        // @ICMS_ST must be replaced before @ICMS. Otherwise "@ICMS_ST" would
                        // become the ICMS value followed by "_ST" and break the formula.
                        sFormula = sFormula.Replace("@ICMS", dCredito_ICMS.ToString(ciProvider));
                        sFormula = sFormula.Replace("@PIS", dCredito_PIS.ToString(ciProvider));
                        sFormula = sFormula.Replace("@COFINS", dCredito_COFINS.ToString(ciProvider));
                        sFormula = sFormula.Replace("@IPI", dCredito_IPI.ToString(ciProvider));
                        sFormula = sFormula.Replace("@TOTAL_NF", dTotal_NF.ToString(ciProvider));
                        sFormula = sFormula.Replace("@TOTAL_PRODUTO", dTotal_Produto.ToString(ciProvider));
                        sFormula = sFormula.Replace("@FRETE", dTotal_Frete.ToString(ciProvider));
                        sFormula = sFormula.Replace("@DESP_ACC", dTotal_Desp_Acc.ToString(ciProvider));
                        sFormula = sFormula.Replace("@SEGURO", dTotal_Seguro.ToString(ciProvider));
                        sFormula = sFormula.Replace("@DESCONTO", dTotal_Desconto.ToString(ciProvider));

                        // Each formula runs as its own SELECT on the connection, so the database
                        // does the arithmetic. Any placeholder left unreplaced makes the query
                        // fail.
                        decimal dTotal = 0;
                        try
                        {
                            // The result is read as "Total" while the alias is TOTAL; DataTable
                            // column lookup falls back to a case-insensitive match, so this still
                            // resolves.
                            dTotal = Convert.ToDecimal(myConexao.Carregar_DataSet($"SELECT ({sFormula}) AS TOTAL").Tables[0].Rows[0]["Total"]);
                        }
                        catch (Exception objEx_Fomrula)
                        {
                            // A formula error rolls back this note's transaction and returns
                            // directly, without passing through the outer catch.
                            if (this.myConexao.Em_Transacao)
                                this.myConexao.Transacao_Rollback();
                            return objEx_Fomrula;
                        }

                        string sHistorico = string.Empty;
                        // History text is built only when the rule names a history template;
                        // otherwise the detail gets an empty history.
                        if (!String.IsNullOrWhiteSpace(Lancamentos["mtylc_hictb_id"] + ""))
                        {
                            sHistorico = Lancamentos["hictb_descricao"] + "";
                            sHistorico = sHistorico.Replace("@MOVIMENTO_NOME", Lancamentos["moty_desc"] + "");
                            sHistorico = sHistorico.Replace("@NOTA_NUMERO", Lancamentos["fiin_code"] + "");

                            // When the note has no customer key, the @EMITENTE_DESTINATARIO
                            // placeholder takes dist_desc; otherwise it takes cust_desc.
                            if (String.IsNullOrWhiteSpace(Lancamentos["fiin_cust_fkey"] + ""))
                            {
                                sHistorico = sHistorico.Replace("@EMITENTE_DESTINATARIO", Lancamentos["dist_desc"] + "");
                            }
                            else
                            {
                                sHistorico = sHistorico.Replace("@EMITENTE_DESTINATARIO", Lancamentos["cust_desc"] + "");
                            }
                        }

                        //Salvar o Detalhe contabil
                        clsLancamento_Contabil_Detalhe objLancamento_Contabil_Detalhe = new clsLancamento_Contabil_Detalhe(GlobalUtil.Sessao.Sessao_Atual, myConexao);
                        objLancamento_Contabil_Detalhe.Lancamento_Contabil = objLancamento_Contabil;
                        // The account is referenced by its ID alone, and that ID is a string.
                        objLancamento_Contabil_Detalhe.Conta_Contabil = new clsConta_Contabil() { ID = Lancamentos["mtylc_plcta_id"] + "" };

                        // mtylc_deb_cred is cast straight to the enum, so the stored integer must
                        // match one of its values.
                        objLancamento_Contabil_Detalhe.Debito_Credito = (clsLancamento_Contabil.eDebito_Credito)Convert.ToInt32(Lancamentos["mtylc_deb_cred"]);
                        objLancamento_Contabil_Detalhe.Valor = dTotal;
                        objLancamento_Contabil_Detalhe.CFOP = Lancamentos["fiit_clas_fkey"] + "";
                        objLancamento_Contabil_Detalhe.Historico_Texto = sHistorico;
                        objLancamento_Contabil_Detalhe.Complemento = string.Empty;
                        // In analytic mode each row is one note item, so the detail is tied to
                        // that item's ID. In summary mode no item is set.
                        if (bAnaliticoPorItem)
                        {
                            objLancamento_Contabil_Detalhe.Nota_Fiscal_Terceiros_Item = new clsNota_Fiscal_Terceiros_Item() { ID = Convert.ToInt32(Lancamentos["fiit_id"]) };
                        }

                        // Saving first gives the detail the ID that the cost-center procedure
                        // below needs.
                        objLancamento_Contabil_Detalhe.Salvar();
                        Boolean bLancar_CC = true;
                        // With the flag set, cost centers are posted only for rows whose
                        // plcta_plcnt_id text equals "4". With the flag clear, every row gets
                        // them.
                        if (bCC_Apenas_Conta_Resultado && Lancamentos["plcta_plcnt_id"] + "" != "4")
                            bLancar_CC = false;

                        if (bLancar_CC)
                        {
                            // Runs inside the same transaction, so a failure here also rolls back
                            // the header and every earlier detail.
                            CALTARIX.Stored_Procedure objStored_Procedure_CC = new CALTARIX.Stored_Procedure("sp_Lancamento_Contabil_Processar_Nota_Fiscal_Terceiro_Lancar_CC");
                            objStored_Procedure_CC.Adicionar_Parametro("@lcdcc_lacod_id", SqlDbType.Int, objLancamento_Contabil_Detalhe.ID);
                            objStored_Procedure_CC.Adicionar_Parametro("@mtacc_mtylc_id", SqlDbType.Int, Lancamentos["mtylc_id"]);
                            objStored_Procedure_CC.Adicionar_Parametro("@topa_fiin_fkey", SqlDbType.Char, Lancamentos["fiit_fiin_fkey"] + "");
                            myConexao.Executar_Stored_Procedure(objStored_Procedure_CC);
                        }
                    }
                    // The commit runs only after every row succeeded.
                    this.myConexao.Transacao_Commit(false);
                }
                return null;



            }
            catch (Exception objException)
            {
                // Rolls back only if a transaction was opened, since a failure in the lookup
                // happens before Transacao_Begin.
                if (this.myConexao.Em_Transacao)
                    this.myConexao.Transacao_Rollback();
                return objException;
            }
        }
        #endregion

        #region Nota Fiscal Propria
        /// <summary>
        /// Does the same for own notes as the third-party period method, with the same
        /// delete-first, commit-per-note and stop-at-first-error behavior, but without the
        /// cost-center flag.
        /// </summary>
        public Exception Processar_Nota_Fiscal_Propria(DateTime dData_Inicial, DateTime dData_Final, bool bAnaliticoPorItem)
        {
            try
            {
                //Excluir as notas processadas anteriormente
                CALTARIX.Stored_Procedure objStored_Procedure = new CALTARIX.Stored_Procedure("sp_Lancamento_Contabil_Processar_Nota_Fiscal_Propria_Excluir_Periodo");
                objStored_Procedure.Adicionar_Parametro("@Data_Inicial", System.Data.SqlDbType.DateTime, dData_Inicial);
                objStored_Procedure.Adicionar_Parametro("@Data_Final", System.Data.SqlDbType.DateTime, dData_Final);
                myConexao.Carregar_Stored_Procedure(objStored_Procedure);
              


                objStored_Procedure = new CALTARIX.Stored_Procedure("sp_Lancamento_Contabil_Processar_Nota_Fiscal_Propria_Pegar_Listagem");
                objStored_Procedure.Adicionar_Parametro("@Data_Inicial", System.Data.SqlDbType.DateTime, dData_Inicial);
                objStored_Procedure.Adicionar_Parametro("@Data_Final", System.Data.SqlDbType.DateTime, dData_Final);
                myConexao.Carregar_Stored_Procedure(objStored_Procedure);
                Processar_EventArgs objEventoArgs = new Processar_EventArgs();
                Exception objExcecao = null;
                if (objStored_Procedure.Retorno_DataSet.Tables[0].Rows.Count > 0)
                {
                    objEventoArgs.Progresso_Maximo = objStored_Procedure.Retorno_DataSet.Tables[0].Rows.Count;
                    objEventoArgs.Progresso_Atual = 0;
                    this.CALTARIX_Progresso_Inicio?.Invoke(this, objEventoArgs);
                    foreach (DataRow Notas_Processar in objStored_Procedure.Retorno_DataSet.Tables[0].Rows)
                    {
                        objEventoArgs.Progresso_Atual += 1;
                        // The progress text differs from the third-party flow so the caller can
                        // tell which flow is running.
                        objEventoArgs.Observacoes = $"Nota Fiscal Própria {objEventoArgs.Progresso_Atual} de {objEventoArgs.Progresso_Maximo}";
                        this.CALTARIX_Progresso_Atual?.Invoke(this, objEventoArgs);
                        clsNota_Fiscal_Propria objNota = new clsNota_Fiscal_Propria();
                        // Own notes are keyed by fiou_id rather than fiin_id.
                        objNota.ID = Convert.ToInt32(Notas_Processar["fiou_id"]);
                        objExcecao = this.Processar_Nota_Fiscal_Propria(objNota, bAnaliticoPorItem);
                        if (objExcecao != null)
                            break;

                    }
                }
                this.CALTARIX_Progresso_Fim?.Invoke(this, new EventArgs());
                return objExcecao;
            }
            catch (Exception objException)
            {
                return objException;
            }

        }

        /// <summary>
        /// Posts one own note. It follows the third-party overload step for step, with three
        /// differences: the amounts are debit taxes plus ISS and no cost, the total depends on the
        /// analytic flag, and no cost-center step runs.
        /// </summary>
        public Exception Processar_Nota_Fiscal_Propria(clsNota_Fiscal_Propria objNota, bool bAnaliticoPorItem)
        {
            try
            {
                //Pegar a nota
                CALTARIX.Stored_Procedure objStored_Procedure = new CALTARIX.Stored_Procedure("sp_Lancamento_Contabil_Processar_Nota_Fiscal_Propria_Pegar_Nota");
                objStored_Procedure.Adicionar_Parametro("@fiou_id", System.Data.SqlDbType.Int, objNota.ID);
                objStored_Procedure.Adicionar_Parametro("@AnaliticoPorItem", System.Data.SqlDbType.Bit, bAnaliticoPorItem);
                myConexao.Carregar_Stored_Procedure(objStored_Procedure);
                CultureInfo ciProvider = new CultureInfo("en");
                if (objStored_Procedure.Retorno_DataSet.Tables[0].Rows.Count > 0)
                {
                    this.myConexao.Transacao_Begin();
                    //Criar cabeçalho contabil

                    clsLancamento_Contabil objLancamento_Contabil = new clsLancamento_Contabil(GlobalUtil.Sessao.Sessao_Atual, myConexao);
                    // The header date comes from fiou_date and the complement from fiou_docu_numb,
                    // both read from the first row.
                    objLancamento_Contabil.Data = Convert.ToDateTime(objStored_Procedure.Retorno_DataSet.Tables[0].Rows[0]["fiou_date"]);
                    objLancamento_Contabil.Complemento = objStored_Procedure.Retorno_DataSet.Tables[0].Rows[0]["fiou_docu_numb"] + "";
                    objLancamento_Contabil.Salvar();


                    //Relacionar lancemaneto contabil com a nota propria
                    CALTARIX.SQLEdit objSQL = new CALTARIX.SQLEdit();
                    objSQL.AddNew("Lancamentos_Contabeis_Nota_Propria", CALTARIX.SQLEdit.eType.Inserir);
                    objSQL.Fd("lcnpp_fiou_id", objNota.ID);
                    objSQL.Fd("lcnpp_lacon_id", objLancamento_Contabil.ID);
                    objSQL.CreateSQL();
                    this.myConexao.Executar_Sql(objSQL.SQL);

                    //Processar os itens de débito e crédito
                    foreach (DataRow Lancamentos in objStored_Procedure.Retorno_DataSet.Tables[0].Rows)
                    {
                        string sFormula = Lancamentos["mtylc_valor"] + "";

                        decimal dDebito_ICMS = Convert.ToDecimal(Lancamentos["Debito_ICMS"]);
                        decimal dCredito_ICMS_ST = Convert.ToDecimal(Lancamentos["ICMS_ST"]);
                        decimal dDebito_PIS = Convert.ToDecimal(Lancamentos["Debito_PIS"]);
                        decimal dDebito_COFINS = Convert.ToDecimal(Lancamentos["Debito_COFINS"]);
                        decimal dDebito_IPI = Convert.ToDecimal(Lancamentos["Debito_IPI"]);
                        decimal dDebito_ISS = Convert.ToDecimal(Lancamentos["Debito_ISS"]);
                        decimal dTotal_Produto = Convert.ToDecimal(Lancamentos["Total_Produto"]);
                        decimal dTotal_Frete = Convert.ToDecimal(Lancamentos["Frete"]);
                        decimal dTotal_Desp_Acc = Convert.ToDecimal(Lancamentos["Despesas_Acessorias"]);
                        decimal dTotal_Seguro = Convert.ToDecimal(Lancamentos["Seguro"]);
                        decimal dTotal_Desconto = Convert.ToDecimal(Lancamentos["Desconto"]);
                        // In summary mode the stored note value fiou_valu is used as is. In
                        // analytic mode each item row's total is computed from its own amounts,
                        // because a single note value would be repeated on every item.
                        decimal dTotal_NF = 0;
                        if (!bAnaliticoPorItem)
                        {
                            dTotal_NF = Convert.ToDecimal(Lancamentos["fiou_valu"]);
                        }
                        else
                        {
                            // For example, products 200, IPI 20, ICMS ST 0, freight 10, expenses
                            // 0, insurance 0 and discount 5 give 225.
                            dTotal_NF = (dTotal_Produto + dDebito_IPI + dCredito_ICMS_ST + dTotal_Frete + dTotal_Desp_Acc + dTotal_Seguro) - dTotal_Desconto;
                        }

                        // As in the third-party flow, @ICMS_ST comes before @ICMS. This flow has
                        // no @CUSTO, so a formula that uses it will fail in the SELECT below.
                        sFormula = sFormula.Replace("@ICMS_ST", dCredito_ICMS_ST.ToString(ciProvider));
                        sFormula = sFormula.Replace("@ICMS", dDebito_ICMS.ToString(ciProvider));
                        sFormula = sFormula.Replace("@PIS", dDebito_PIS.ToString(ciProvider));
                        sFormula = sFormula.Replace("@COFINS", dDebito_COFINS.ToString(ciProvider));
                        sFormula = sFormula.Replace("@IPI", dDebito_IPI.ToString(ciProvider));
                        sFormula = sFormula.Replace("@ISS", dDebito_ISS.ToString(ciProvider));
                        sFormula = sFormula.Replace("@TOTAL_NF", dTotal_NF.ToString(ciProvider));
                        sFormula = sFormula.Replace("@TOTAL_PRODUTO", dTotal_Produto.ToString(ciProvider));
                        sFormula = sFormula.Replace("@FRETE", dTotal_Frete.ToString(ciProvider));
                        sFormula = sFormula.Replace("@DESP_ACC", dTotal_Desp_Acc.ToString(ciProvider));
                        sFormula = sFormula.Replace("@SEGURO", dTotal_Seguro.ToString(ciProvider));
                        sFormula = sFormula.Replace("@DESCONTO", dTotal_Desconto.ToString(ciProvider));
                        decimal dTotal = 0;
                        try
                        {
                            // This is evaluated the same way as in the third-party flow: a single
                            // SELECT on the open transaction's connection.
                            dTotal = Convert.ToDecimal(myConexao.Carregar_DataSet($"SELECT ({sFormula}) AS TOTAL").Tables[0].Rows[0]["Total"]);
                        }
                        catch (Exception objEx_Fomrula)
                        {
                            if (this.myConexao.Em_Transacao)
                                this.myConexao.Transacao_Rollback();
                            // Returns the formula error after rolling back, leaving no header or
                            // link for this note.
                            return objEx_Fomrula;
                        }

                        string sHistorico = string.Empty;
                        if (!String.IsNullOrWhiteSpace(Lancamentos["mtylc_hictb_id"] + ""))
                        {
                            sHistorico = Lancamentos["hictb_descricao"] + "";
                            sHistorico = sHistorico.Replace("@MOVIMENTO_NOME", Lancamentos["moty_desc"] + "");
                            // The note number placeholder is filled from fiou_docu_numb here,
                            // instead of fiin_code.
                            sHistorico = sHistorico.Replace("@NOTA_NUMERO", Lancamentos["fiou_docu_numb"] + "");

                            if (String.IsNullOrWhiteSpace(Lancamentos["fiou_cust_fkey"] + ""))
                            {
                                sHistorico = sHistorico.Replace("@EMITENTE_DESTINATARIO", Lancamentos["dist_desc"] + "");
                            }
                            else
                            {
                                sHistorico = sHistorico.Replace("@EMITENTE_DESTINATARIO", Lancamentos["cust_desc"] + "");
                            }
                        }

                        //Salvar o Detalhe contabil
                        clsLancamento_Contabil_Detalhe objLancamento_Contabil_Detalhe = new clsLancamento_Contabil_Detalhe(GlobalUtil.Sessao.Sessao_Atual, myConexao);
                        objLancamento_Contabil_Detalhe.Lancamento_Contabil = objLancamento_Contabil;
                        objLancamento_Contabil_Detalhe.Conta_Contabil = new clsConta_Contabil() { ID = Lancamentos["mtylc_plcta_id"] + "" };

                        objLancamento_Contabil_Detalhe.Debito_Credito = (clsLancamento_Contabil.eDebito_Credito)Convert.ToInt32(Lancamentos["mtylc_deb_cred"]);
                        objLancamento_Contabil_Detalhe.Valor = dTotal;
                        // CFOP is read from the procedure's CFOP column, where the third-party
                        // flow reads fiit_clas_fkey.
                        objLancamento_Contabil_Detalhe.CFOP = Lancamentos["CFOP"] + "";
                        objLancamento_Contabil_Detalhe.Historico_Texto = sHistorico;
                        objLancamento_Contabil_Detalhe.Complemento = string.Empty;
                        if (bAnaliticoPorItem)
                        {
                            // In analytic mode the detail links to the own-note item by fiot_id.
                            objLancamento_Contabil_Detalhe.Nota_Fiscal_Propria_Item = new clsNota_Fiscal_Propria_Item() { ID = Convert.ToInt32(Lancamentos["fiot_id"]) };
                        }
                        // No cost-center posting follows here, unlike the third-party flow.
                        objLancamento_Contabil_Detalhe.Salvar();
                    }
                    // Reached only when every row's formula and save succeeded.
                    this.myConexao.Transacao_Commit(false);
                }
                return null;



            }
            catch (Exception objException)
            {
                if (this.myConexao.Em_Transacao)
                    this.myConexao.Transacao_Rollback();
                return objException;
            }
        }
        #endregion
    }
    /// <summary>
    /// A single instance is created per period run and mutated in place, so a handler that keeps a
    /// reference sees later values. Progresso_Maximo holds the note count, and Progresso_Atual runs
    /// from 1 up to that count.
    /// </summary>
    public class Processar_EventArgs : EventArgs
    {
        public int Progresso_Atual { get; set; }
        public int Progresso_Maximo { get; set; }
        /// <summary>
        /// Initialised to empty so handlers never see null before the first progress event.
        /// </summary>
        public string Observacoes { get; set; } = string.Empty;
    }
}
