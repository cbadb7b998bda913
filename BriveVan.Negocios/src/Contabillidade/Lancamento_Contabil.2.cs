/*
 * Rebuilds accounting entries from fiscal notes over a date range, for incoming third-party notes
 * and for the company's own notes. Each range method first runs a stored procedure that clears the
 * period, then lists the notes and passes each one to the single-note overload. Through a shared
 * Processar_EventArgs it raises a start event, one event per note and an end event. The
 * single-note overload opens a transaction, saves one entry header and links it to the note. It
 * then writes one detail line for each row the note's procedure returns, and computes each amount
 * by putting the note's values into a formula text and evaluating it in SQL. A failing note rolls
 * back only its own transaction and stops the range loop, while notes handled before it stay
 * committed.
 */
using CALTARIX;
using BriveVan.Objetos;
using System;
using System.Data;
using static BriveVan.Objetos.clsLancamento_Contabil;
using Exceptions = CALTARIX.Exceptions;
using BriveVan.Global;

namespace BriveVan.Negocios.Contabillidade
{
    public class Lancamento_Contabil : ClasseBaseConexao
    {
        /// <summary>
        /// Progresso_Inicio fires once with the total before the first note, Progresso_Atual once
        /// per note, and Progresso_Fim after the loop. All handlers in one run receive the same
        /// Processar_EventArgs instance, which is changed between calls.
        /// </summary>
        public event EventHandler<Processar_EventArgs> CALTARIX_Progresso_Atual;
        public event EventHandler<Processar_EventArgs> CALTARIX_Progresso_Inicio;
        public event EventHandler<EventArgs> CALTARIX_Progresso_Fim;

        public Lancamento_Contabil(clsSessao objSessao) : base(objSessao) { }
        public Lancamento_Contabil(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public Lancamento_Contabil(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        #region | Public Methods |
        /// <summary>
        /// Processa os lançamentos contábeis conforme as NF de terceiros.
        /// </summary>
        /// <param name="dData_Inicial">Data inicial.</param>
        /// <param name="dData_Final">Data final.</param>
        /// <param name="bCC_Apenas_Conta_Resultado">Apenas Centros de Custo que são conta resultado.</param>
        /// <returns></returns>
        public Exception Processar_Nota_Fiscal_Terceiros(DateTime dData_Inicial, DateTime dData_Final, Boolean bCC_Apenas_Conta_Resultado, Boolean bAnaliticoPorItem)
        {
            try
            {
                // The period's exclusion procedure runs before the listing and outside the
                // per-note transactions that are opened later.
                Stored_Procedure objSP = new Stored_Procedure("sp_Lancamento_Contabil_Processar_Nota_Fiscal_Terceiros_Excluir_Periodo");
                objSP.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, dData_Inicial);
                objSP.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, dData_Final);
                myConexao.Carregar_Stored_Procedure(objSP);

                // Each listed row supplies one note id in fiin_id, and only that id is carried
                // into the per-note call.
                objSP = new Stored_Procedure("sp_Lancamento_Contabil_Processar_Nota_Fiscal_Terceiros_Pegar_Listagem");
                objSP.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, dData_Inicial);
                objSP.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, dData_Final);
                myConexao.Carregar_Stored_Procedure(objSP);
                Processar_EventArgs objProcesso = new Processar_EventArgs();
                Exception Resultado = null;
                // With no rows the start event is skipped, but the end event below still fires and
                // null is returned.
                if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
                {
                    objProcesso.Progresso_Maximo = objSP.Retorno_DataSet.Tables[0].Rows.Count;
                    objProcesso.Progresso_Atual = 0;
                    CALTARIX_Progresso_Inicio?.Invoke(this, objProcesso);
                    foreach (DataRow item in objSP.Retorno_DataSet.Tables[0].Rows)
                    {
                        // Progress is 1-based by the time handlers see it: with 3 notes they get
                        // "Nota Fiscal de Terceiros 1 de 3" through "3 de 3".
                        objProcesso.Progresso_Atual++;
                        objProcesso.Observacoes = String.Format("Nota Fiscal de Terceiros {0} de {1}", objProcesso.Progresso_Atual, objProcesso.Progresso_Maximo);
                        CALTARIX_Progresso_Atual?.Invoke(this, objProcesso);

                        clsNota_Fiscal_Terceiros objNota = new clsNota_Fiscal_Terceiros(null)
                        {
                            ID = Convert.ToInt32(item["fiin_id"])
                        };

                        // The loop stops at the first note that returns an error, and that error
                        // becomes this method's result. The remaining notes are not processed, and
                        // those before it keep their committed entries.
                        Resultado = this.Processar_Nota_Fiscal_Terceiros(objNota, bCC_Apenas_Conta_Resultado, bAnaliticoPorItem);

                        if (Resultado != null)
                        {
                            break;
                        }
                    }
                }
                CALTARIX_Progresso_Fim?.Invoke(this, new EventArgs());
                return Resultado;
            }
            catch (Exception ex)
            {
                // Exceptions from the exclusion or listing procedures, or thrown by an event
                // handler, are returned instead of rethrown, and in that case Progresso_Fim is not
                // raised.
                return ex;
            }
        }



        /// <summary>
        /// Processa os lançamentos contábeis de entrada de uma nota fiscal de terceiros.
        /// </summary>
        /// <param name="objNota">Nota fiscal de terceiros.</param>
        /// <param name="bAnaliticoPorItem">Sendo true será analítico por item (FIIT), caso False será por nota (FIIN).</param>
        /// <returns></returns>
        public Exception Processar_Nota_Fiscal_Terceiros(clsNota_Fiscal_Terceiros objNota, Boolean bCC_Apenas_Conta_Resultado, Boolean bAnaliticoPorItem)
        {
            try
            {
                // Each returned row carries note fields, a template line (mtylc_*) and, in
                // analytic mode, an item id. The header data is taken from the first row.
                Stored_Procedure objSP = new Stored_Procedure("sp_Lancamento_Contabil_Processar_Nota_Fiscal_Terceiro_Pegar_Nota");
                objSP.Adicionar_Parametro("@fiin_id", SqlDbType.Int, objNota.ID);
                objSP.Adicionar_Parametro("@AnaliticoPorItem", SqlDbType.Bit, bAnaliticoPorItem);
                myConexao.Carregar_Stored_Procedure(objSP);
                // The English culture writes "." as the decimal separator when values go into the
                // SQL formula. With a culture that uses ",", a value like 12,5 would not read as
                // one number in SQL.
                System.Globalization.CultureInfo objCulture = new System.Globalization.CultureInfo("en");

                // A note with no rows opens no transaction, posts nothing and yields null.
                if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
                {
                    // From here to the commit, the header, link row, details and cost-center rows
                    // all share one transaction on myConexao.
                    myConexao.Transacao_Begin();
                    clsLancamento_Contabil objLacancamento = new clsLancamento_Contabil(GlobalUtil.Sessao.Sessao_Atual, myConexao);
                    // The entry's date and complement come from the first row: the note's entry
                    // date and its code.
                    objLacancamento.Data = Convert.ToDateTime(objSP.Retorno_DataSet.Tables[0].Rows[0]["fiin_in___date"]);
                    objLacancamento.Complemento = objSP.Retorno_DataSet.Tables[0].Rows[0]["fiin_code"].ToString();
                    objLacancamento.Salvar();

                    // The link row is built after the header's Salvar because it uses
                    // objLacancamento.ID.
                    SQLEdit objEditSQL = new SQLEdit();
                    objEditSQL.AddNew("Lancamentos_Contabeis_Nota_Terceiros", SQLEdit.eType.Insert);
                    objEditSQL.Fd("lcntr_fiin_id", objNota.ID, SQLEdit.eSQLEdit_DataType.Int);
                    objEditSQL.Fd("lcntr_lacon_id", objLacancamento.ID, SQLEdit.eSQLEdit_DataType.Int);
                    objEditSQL.CreateSQL();
                    myConexao.Executar_Sql(objEditSQL.SQL);

                    foreach (DataRow item in objSP.Retorno_DataSet.Tables[0].Rows)
                    {
                        // mtylc_valor is the template line's formula text with placeholders, for
                        // example "@CUSTO + @IPI".
                        String sValor = item["mtylc_valor"].ToString();
                        decimal dCusto = Convert.ToDecimal(item["Custo_Produto"]);
                        decimal dICMS = Convert.ToDecimal(item["Credito_ICMS"]);
                        decimal dICMS_ST = Convert.ToDecimal(item["ICMS_ST"]);
                        decimal dPIS = Convert.ToDecimal(item["Credito_PIS"]);
                        decimal dCOFINS = Convert.ToDecimal(item["Credito_COFINS"]);
                        decimal dIPI = Convert.ToDecimal(item["Credito_IPI"]);

                        decimal dTotal_Produto = Convert.ToDecimal(item["Total_Produto"]);
                        decimal dFrete = Convert.ToDecimal(item["Frete"]);
                        decimal dDespesas_Acessorias = Convert.ToDecimal(item["Despesas_Acessorias"]);
                        decimal dSeguro = Convert.ToDecimal(item["Seguro"]);
                        decimal dDesconto = Convert.ToDecimal(item["Desconto"]);
                        // This is the note total for this row. With product 1000, IPI 50, ICMS ST
                        // 20, freight 30, expenses 0, insurance 0 and discount 10, it is 1000 + 50
                        // + 20 + 30 - 10 = 1090.
                        decimal dTotal_NF = dTotal_Produto + dIPI + dICMS_ST + dFrete + dDespesas_Acessorias + dSeguro - dDesconto;

                        sValor = sValor.Replace("@CUSTO", dCusto.ToString(objCulture));
                        // @ICMS_ST must be replaced before @ICMS because @ICMS is a prefix of it.
                        // In the other order "_ST" would be left stuck to the ICMS value.
                        sValor = sValor.Replace("@ICMS_ST", dICMS_ST.ToString(objCulture));
                        sValor = sValor.Replace("@ICMS", dICMS.ToString(objCulture));
                        sValor = sValor.Replace("@PIS", dPIS.ToString(objCulture));
                        sValor = sValor.Replace("@COFINS", dCOFINS.ToString(objCulture));
                        sValor = sValor.Replace("@IPI", dIPI.ToString(objCulture));

                        sValor = sValor.Replace("@TOTAL_NF", dTotal_NF.ToString(objCulture));
                        sValor = sValor.Replace("@TOTAL_PRODUTO", dTotal_Produto.ToString(objCulture));
                        sValor = sValor.Replace("@FRETE", dFrete.ToString(objCulture));
                        sValor = sValor.Replace("@DESP_ACC", dDespesas_Acessorias.ToString(objCulture));
                        sValor = sValor.Replace("@SEGURO", dSeguro.ToString(objCulture));
                        sValor = sValor.Replace("@DESCONTO", dDesconto.ToString(objCulture));

                        decimal dValor_Lancamento = 0;
                        try
                        {
                            // The database evaluates the substituted text. "100.5 + 12" becomes
                            // SELECT (100.5 + 12) AS TOTAL and yields 112.5. A placeholder left
                            // unreplaced or bad syntax fails here.
                            DataSet objDS_Matematica = myConexao.Carregar_DataSet("SELECT (" + sValor + ") AS TOTAL");
                            dValor_Lancamento = Convert.ToDecimal(objDS_Matematica.Tables[0].Rows[0]["Total"]);
                        }
                        catch (Exception ex)
                        {
                            // An evaluation error rolls back the whole note, so none of this
                            // note's rows are kept.
                            if (myConexao.Em_Transacao) myConexao.Transacao_Rollback();
                            return ex;
                        }

                        String sHistoricoTexto = string.Empty;
                        // History text is built only when the template line has a history id;
                        // otherwise the detail gets an empty history.
                        if (!String.IsNullOrWhiteSpace(item["mtylc_hictb_id"].ToString()))
                        {
                            sHistoricoTexto = item["hictb_descricao"].ToString();
                            sHistoricoTexto = sHistoricoTexto.Replace("@MOVIMENTO_NOME", item["moty_desc"].ToString());
                            sHistoricoTexto = sHistoricoTexto.Replace("@NOTA_NUMERO", item["fiin_code"].ToString());
                            // When the note has no customer key the counterparty name is
                            // dist_desc; otherwise it is cust_desc.
                            if (string.IsNullOrWhiteSpace(item["fiin_cust_fkey"].ToString())) sHistoricoTexto = sHistoricoTexto.Replace("@EMITENTE_DESTINATARIO", item["dist_desc"].ToString());
                            else sHistoricoTexto = sHistoricoTexto.Replace("@EMITENTE_DESTINATARIO", item["cust_desc"].ToString());
                        }

                        // Details are built with the global current session, not with any session
                        // passed to this class's constructor.
                        clsLancamento_Contabil_Detalhe objDetalhe = new clsLancamento_Contabil_Detalhe(GlobalUtil.Sessao.Sessao_Atual, myConexao);
                        objDetalhe.Lancamento_Contabil = objLacancamento;
                        objDetalhe.Conta_Contabil = new clsConta_Contabil(null)
                        {
                            ID = item["mtylc_plcta_id"].ToString()
                        };
                        // mtylc_deb_cred holds the numeric value of eDebito_Credito.
                        objDetalhe.Debito_Credito = (eDebito_Credito)Convert.ToInt32(item["mtylc_deb_cred"]);
                        objDetalhe.Valor = dValor_Lancamento;
                        objDetalhe.CFOP = item["fiit_clas_fkey"].ToString();
                        objDetalhe.Historico_Texto = sHistoricoTexto;
                        objDetalhe.Complemento = string.Empty;
                        // Only analytic runs tie the detail to a note item; in per-note mode the
                        // detail has no item.
                        if (bAnaliticoPorItem) objDetalhe.Nota_Fiscal_Terceiros_Item = new clsNota_Fiscal_Terceiros_Item(null) { ID = Convert.ToInt32(item["fiit_id"]) };

                        // The detail is saved before the cost-center step, which passes
                        // objDetalhe.ID to its procedure.
                        objDetalhe.Salvar();

                        // Cost centers are posted for every line unless bCC_Apenas_Conta_Resultado
                        // is set. In that case only accounts whose plcta_plcnt_id is "4" get them.
                        Boolean bConsiderar_CC = true;
                        if (bCC_Apenas_Conta_Resultado)
                        {
                            if (item["plcta_plcnt_id"].ToString() != "4")
                            {
                                bConsiderar_CC = false;
                            }
                        }

                        if (bConsiderar_CC)
                        {
                            Stored_Procedure objSP2 = new Stored_Procedure("sp_Lancamento_Contabil_Processar_Nota_Fiscal_Terceiro_Lancar_CC");
                            objSP2.Adicionar_Parametro("@lcdcc_lacod_id", SqlDbType.Int, objDetalhe.ID);
                            objSP2.Adicionar_Parametro("@mtacc_mtylc_id", SqlDbType.Int, item["mtylc_id"]);
                            objSP2.Adicionar_Parametro("@topa_fiin_fkey", SqlDbType.Char, item["fiit_fiin_fkey"].ToString());
                            myConexao.Executar_Stored_Procedure(objSP2);
                        }
                    }
                    // The commit is reached only after every row of the note has succeeded.
                    myConexao.Transacao_Commit(false);
                }
                return null;
            }
            catch (Exception ex)
            {
                // Any other failure (loading, saving, the link insert or the cost-center
                // procedure) also rolls back this note's transaction if one is open.
                if (myConexao.Em_Transacao) myConexao.Transacao_Rollback();
                return ex;
            }
        }


        /// <summary>
        /// Processa os lançamentos contábeis conforme as NF PROPRIA.
        /// </summary>
        /// <param name="dData_Inicial">Data inicial.</param>
        /// <param name="dData_Final">Data final.</param>
        /// <param name="bAnaliticoPorItem">Sendo true será analítico por item (FIOT), caso False será por nota (FIOU).</param>
        /// <returns></returns>
        public Exception Processar_Nota_Fiscal_Propria(DateTime dData_Inicial, DateTime dData_Final, Boolean bAnaliticoPorItem)
        {
            try
            {
                // The flow matches the third-party range, but works on own notes keyed by fiou_id
                // and calls the own-note overload.
                Stored_Procedure objSP = new Stored_Procedure("sp_Lancamento_Contabil_Processar_Nota_Fiscal_Propria_Excluir_Periodo");
                objSP.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, dData_Inicial);
                objSP.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, dData_Final);
                myConexao.Carregar_Stored_Procedure(objSP);

                objSP = new Stored_Procedure("sp_Lancamento_Contabil_Processar_Nota_Fiscal_Propria_Pegar_Listagem");
                objSP.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, dData_Inicial);
                objSP.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, dData_Final);
                myConexao.Carregar_Stored_Procedure(objSP);
                Processar_EventArgs objProcesso = new Processar_EventArgs();
                Exception Resultado = null;
                if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
                {
                    objProcesso.Progresso_Maximo = objSP.Retorno_DataSet.Tables[0].Rows.Count;
                    objProcesso.Progresso_Atual = 0;
                    CALTARIX_Progresso_Inicio?.Invoke(this, objProcesso);
                    foreach (DataRow item in objSP.Retorno_DataSet.Tables[0].Rows)
                    {
                        objProcesso.Progresso_Atual++;
                        // Only the note kind in the text differs: "Nota Fiscal Própria 2 de 5" for
                        // the second of five notes.
                        objProcesso.Observacoes = String.Format("Nota Fiscal Própria {0} de {1}", objProcesso.Progresso_Atual, objProcesso.Progresso_Maximo);
                        CALTARIX_Progresso_Atual?.Invoke(this, objProcesso);

                        clsNota_Fiscal_Propria objNota = new clsNota_Fiscal_Propria(null)
                        {
                            ID = Convert.ToInt32(item["fiou_id"])
                        };

                        Resultado = Processar_Nota_Fiscal_Propria(objNota, bAnaliticoPorItem);

                        if (Resultado != null)
                        {
                            break;
                        }
                    }
                }
                CALTARIX_Progresso_Fim?.Invoke(this, new EventArgs());
                return Resultado;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        /// <summary>
        /// Processa os lançamentos contábeis de saída de uma nota fiscal própria.
        /// </summary>
        /// <param name="objNota">Nota fiscal própria.</param>
        /// <param name="bAnaliticoPorItem">Sendo true será analítico por item (FIOT), caso False será por nota (FIOU).</param>
        /// <returns></returns>
        public Exception Processar_Nota_Fiscal_Propria(clsNota_Fiscal_Propria objNota, Boolean bAnaliticoPorItem)
        {
            try
            {
                Stored_Procedure objSP = new Stored_Procedure("sp_Lancamento_Contabil_Processar_Nota_Fiscal_Propria_Pegar_Nota");
                objSP.Adicionar_Parametro("@fiou_id", SqlDbType.Int, objNota.ID);
                objSP.Adicionar_Parametro("@AnaliticoPorItem", SqlDbType.Bit, bAnaliticoPorItem);
                // As with incoming notes, the rows may be item-level or note-level depending on
                // bAnaliticoPorItem.
                myConexao.Carregar_Stored_Procedure(objSP);
                System.Globalization.CultureInfo objCulture = new System.Globalization.CultureInfo("en");

                if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
                {
                    myConexao.Transacao_Begin();
                    clsLancamento_Contabil objLacancamento = new clsLancamento_Contabil(GlobalUtil.Sessao.Sessao_Atual, myConexao);
                    // The note date (fiou_date) and document number (fiou_docu_numb) from the
                    // first row become the entry's date and complement.
                    objLacancamento.Data = Convert.ToDateTime(objSP.Retorno_DataSet.Tables[0].Rows[0]["fiou_date"]);
                    objLacancamento.Complemento = objSP.Retorno_DataSet.Tables[0].Rows[0]["fiou_docu_numb"].ToString();
                    objLacancamento.Salvar();

                    SQLEdit objEditSQL = new SQLEdit();
                    objEditSQL.AddNew("Lancamentos_Contabeis_Nota_Propria", SQLEdit.eType.Insert);
                    objEditSQL.Fd("lcnpp_fiou_id", objNota.ID, SQLEdit.eSQLEdit_DataType.Int);
                    objEditSQL.Fd("lcnpp_lacon_id", objLacancamento.ID, SQLEdit.eSQLEdit_DataType.Int);
                    objEditSQL.CreateSQL();
                    myConexao.Executar_Sql(objEditSQL.SQL);

                    foreach (DataRow item in objSP.Retorno_DataSet.Tables[0].Rows)
                    {
                        String sValor = item["mtylc_valor"].ToString();
                        // Own notes read the debit tax columns and add ISS. There is no @CUSTO
                        // placeholder here, so a template that uses it would fail evaluation.
                        decimal dICMS = Convert.ToDecimal(item["Debito_ICMS"]);
                        decimal dICMS_ST = Convert.ToDecimal(item["ICMS_ST"]);
                        decimal dPIS = Convert.ToDecimal(item["Debito_PIS"]);
                        decimal dCOFINS = Convert.ToDecimal(item["Debito_COFINS"]);
                        decimal dIPI = Convert.ToDecimal(item["Debito_IPI"]);
                        decimal dISS = Convert.ToDecimal(item["Debito_ISS"]);

                        decimal dTotal_Produto = Convert.ToDecimal(item["Total_Produto"]);
                        decimal dFrete = Convert.ToDecimal(item["Frete"]);
                        decimal dDespesas_Acessorias = Convert.ToDecimal(item["Despesas_Acessorias"]);
                        decimal dSeguro = Convert.ToDecimal(item["Seguro"]);
                        decimal dDesconto = Convert.ToDecimal(item["Desconto"]);
                        decimal dTotal_NF;
                        // In per-note mode the total is the stored note value fiou_valu. In
                        // analytic mode it is rebuilt from the row: 200 + IPI 10 + ICMS ST 0 +
                        // freight 5 + 0 + 0 - discount 15 = 200.
                        if (!bAnaliticoPorItem) dTotal_NF = Convert.ToDecimal(item["fiou_valu"]);
                        else dTotal_NF = dTotal_Produto + dIPI + dICMS_ST + dFrete + dDespesas_Acessorias + dSeguro - dDesconto;

                        // @ICMS_ST again comes before @ICMS because of the shared prefix.
                        sValor = sValor.Replace("@ICMS_ST", dICMS_ST.ToString(objCulture));
                        sValor = sValor.Replace("@ICMS", dICMS.ToString(objCulture));
                        sValor = sValor.Replace("@PIS", dPIS.ToString(objCulture));
                        sValor = sValor.Replace("@COFINS", dCOFINS.ToString(objCulture));
                        sValor = sValor.Replace("@IPI", dIPI.ToString(objCulture));
                        sValor = sValor.Replace("@ISS", dISS.ToString(objCulture));

                        sValor = sValor.Replace("@TOTAL_NF", dTotal_NF.ToString(objCulture));
                        sValor = sValor.Replace("@TOTAL_PRODUTO", dTotal_Produto.ToString(objCulture));
                        sValor = sValor.Replace("@FRETE", dFrete.ToString(objCulture));
                        sValor = sValor.Replace("@DESP_ACC", dDespesas_Acessorias.ToString(objCulture));
                        sValor = sValor.Replace("@SEGURO", dSeguro.ToString(objCulture));
                        sValor = sValor.Replace("@DESCONTO", dDesconto.ToString(objCulture));

                        decimal dValor_Lancamento = 0;
                        try
                        {
                            // Evaluated the same way as for incoming notes. A failure rolls back
                            // this note and is returned.
                            DataSet objDS_Matematica = myConexao.Carregar_DataSet("SELECT (" + sValor + ") AS TOTAL");
                            dValor_Lancamento = Convert.ToDecimal(objDS_Matematica.Tables[0].Rows[0]["Total"]);
                        }
                        catch (Exception ex)
                        {
                            if (myConexao.Em_Transacao) myConexao.Transacao_Rollback();
                            return ex;
                        }

                        String sHistoricoTexto = string.Empty;
                        if (!String.IsNullOrWhiteSpace(item["mtylc_hictb_id"].ToString()))
                        {
                            sHistoricoTexto = item["hictb_descricao"].ToString();
                            sHistoricoTexto = sHistoricoTexto.Replace("@MOVIMENTO_NOME", item["moty_desc"].ToString());
                            sHistoricoTexto = sHistoricoTexto.Replace("@NOTA_NUMERO", item["fiou_docu_numb"].ToString());
                            if (String.IsNullOrWhiteSpace(item["fiou_cust_fkey"].ToString())) sHistoricoTexto = sHistoricoTexto.Replace("@EMITENTE_DESTINATARIO", item["dist_desc"].ToString());
                            else sHistoricoTexto = sHistoricoTexto.Replace("@EMITENTE_DESTINATARIO", item["cust_desc"].ToString());
                        }

                        clsLancamento_Contabil_Detalhe objDetalhe = new clsLancamento_Contabil_Detalhe(GlobalUtil.Sessao.Sessao_Atual, myConexao);
                        objDetalhe.Lancamento_Contabil = objLacancamento;
                        objDetalhe.Conta_Contabil = new clsConta_Contabil(null)
                        {
                            ID = item["mtylc_plcta_id"].ToString()
                        };
                        objDetalhe.Debito_Credito = (eDebito_Credito)Convert.ToInt32(item["mtylc_deb_cred"]);
                        objDetalhe.Valor = dValor_Lancamento;
                        // CFOP comes from a column named CFOP here, not from fiit_clas_fkey as for
                        // incoming notes.
                        objDetalhe.CFOP = item["CFOP"].ToString();
                        objDetalhe.Historico_Texto = sHistoricoTexto;
                        objDetalhe.Complemento = string.Empty;
                        if (bAnaliticoPorItem) objDetalhe.Nota_Fiscal_Propria_Item = new clsNota_Fiscal_Propria_Item(null) { ID = Convert.ToInt32(item["fiot_id"]) };
                        // Own notes get no cost-center rows, so saving the detail is the last
                        // write per row.
                        objDetalhe.Salvar();
                    }
                    // The note's header, link row and details become permanent together here.
                    myConexao.Transacao_Commit(false);
                }
                return null;
            }
            catch (Exception ex)
            {
                if (myConexao.Em_Transacao) myConexao.Transacao_Rollback();
                return ex;
            }
        }
        #endregion
    }

    /// <summary>
    /// A progress payload reused for a whole run. Progresso_Maximo is the number of notes listed,
    /// Progresso_Atual is the 1-based note in progress and Observacoes is its text.
    /// </summary>
    public class Processar_EventArgs : EventArgs
    {
        public String Observacoes { get; set; } = String.Empty;

        public int Progresso_Atual { get; set; } = 0;
        public int Progresso_Maximo { get; set; } = 0;
    }
}
