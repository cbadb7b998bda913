/*
 * Turns incoming (third-party) and outgoing (own) fiscal notes into accounting entries on the
 * connection held by the base class, returning any failure as an Exception instead of throwing it.
 * Each period method first runs the period deletion procedure with its dates, lists the notes for
 * those dates, raises the start, progress and end events, and hands each note ID to its per-note
 * overload, stopping at the first error. The per-note overload opens a transaction, saves a header
 * entry, links it to the note, then for each returned row evaluates a formula on the server and
 * saves a detail line. Each note commits on its own.
 */
using System;
using System.Globalization;
using EVRANO;
using Stored_Procedure = CALTARIX.Stored_Procedure;
using BriveVan.Global;
using CALTARIX.Std.Extensions;
using BriveVan.Objetos;

namespace BriveVan.Negocios.Contabillidade
{
    /// <summary>
    /// Declares no fields beyond the three progress events. All database work goes through
    /// myConexao from ClasseBaseConexao, so every call here shares that connection and its
    /// transaction state.
    /// </summary>
    public class Lancamento_Contabil : ClasseBaseConexao
    {
        /// <summary>
        /// Evento que é disparado a cada instancia processada
        /// </summary>
        public event EventHandler<Processar_EventArgs> CALTARIX_Progresso_Atual;
        /// <summary>
        /// Evento que é disparado antes de iniciar o processamento
        /// </summary>
        public event EventHandler<Processar_EventArgs> CALTARIX_Progresso_Inicio;
        /// <summary>
        /// Evento que é disparado ao finalizar o processamento
        /// </summary>
        public event EventHandler<EventArgs> CALTARIX_Progresso_Fim;

        #region "Construtores"
        /// <summary>
        /// The three constructors only forward their arguments to the base class, which provides
        /// the myConexao used by every method here.
        /// </summary>
        public Lancamento_Contabil(clsSessao objSessao) : base(objSessao) { }
        public Lancamento_Contabil(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public Lancamento_Contabil(clsSessao objSessao, EVRANO.ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
        #endregion

        /// <summary>
        /// Processar Nota de Terceiros
        /// </summary>
        /// <param name="dData_Inicial">Inicial</param>
        /// <param name="dData_Final">Final</param>
        /// <param name="bCC_Apenas_Conta_Resultado">Gerar lançamento de centro de custo apenas para CPCs de despesas e receitas?</param>
        /// <param name="bAnaliticoPorItem">Gerar razonete analítico por item de nota</param>
        /// <returns>NULL caso tenha executado normalmente, Erro caso tenha ocorrido algum problema</returns>
        public Exception Processar_Nota_Fiscal_Terceiros(DateTime dData_Inicial, DateTime dData_Final, bool bCC_Apenas_Conta_Resultado, bool bAnaliticoPorItem)
        {
            try
            {
                // The deletion procedure runs with the same dates before listing and before any
                // transaction this class opens, so its effect stays even if a note fails later.
                Stored_Procedure objSP_Nota_Deletar_Periodo = new Stored_Procedure("sp_Lancamento_Contabil_Processar_Nota_Fiscal_Terceiros_Excluir_Periodo");
                objSP_Nota_Deletar_Periodo.Adicionar_Parametro("@Data_Inicial", System.Data.SqlDbType.DateTime, dData_Inicial);
                objSP_Nota_Deletar_Periodo.Adicionar_Parametro("@Data_Final", System.Data.SqlDbType.DateTime, dData_Final);
                myConexao.Carregar_Stored_Procedure(objSP_Nota_Deletar_Periodo);

                // Only the first table's fiin_id column is read from the listing, one row per note
                // to process.
                Stored_Procedure objSP_Nota_Listar = new Stored_Procedure("sp_Lancamento_Contabil_Processar_Nota_Fiscal_Terceiros_Pegar_Listagem");
                objSP_Nota_Listar.Adicionar_Parametro("@Data_Inicial", System.Data.SqlDbType.DateTime, dData_Inicial);
                objSP_Nota_Listar.Adicionar_Parametro("@Data_Final", System.Data.SqlDbType.DateTime, dData_Final);
                myConexao.Carregar_Stored_Procedure(objSP_Nota_Listar);

                Processar_EventArgs objEventArgs = new Processar_EventArgs();
                System.Exception objException = null;

                // With no notes, the start and progress events never fire, but the end event below
                // still does and the method returns null.
                if (objSP_Nota_Listar.Retorno_DataSet.Tables[0].Rows.Count > 0)
                {
                    objEventArgs.Progresso_Maximo = objSP_Nota_Listar.Retorno_DataSet.Tables[0].Rows.Count;
                    objEventArgs.Progresso_Atual = 0;
                    CALTARIX_Progresso_Inicio?.Invoke(this, objEventArgs);

                    foreach (System.Data.DataRow Linha in objSP_Nota_Listar.Retorno_DataSet.Tables[0].Rows)
                    {
                        // Progresso_Atual is raised before the event, so with 3 notes the handlers
                        // see 1 of 3, 2 of 3 and 3 of 3. The same args object is reused for every
                        // event.
                        objEventArgs.Progresso_Atual++;
                        objEventArgs.Observacoes = $"Nota Fiscal de Terceiros {objEventArgs.Progresso_Atual} de {objEventArgs.Progresso_Maximo}";
                        CALTARIX_Progresso_Atual?.Invoke(this, objEventArgs);

                        // Processar nota
                        clsNota_Fiscal_Terceiros objNota = new clsNota_Fiscal_Terceiros(null) { ID = Convert.ToInt32(Linha["fiin_id"]) };
                        // Only the ID is set on the note object. The per-note overload reads all
                        // other data through its own procedure.
                        objException = Processar_Nota_Fiscal_Terceiros(objNota, bCC_Apenas_Conta_Resultado, bAnaliticoPorItem);
                        if (objException != null)
                        {
                            // Notes already processed stay committed, since each commits in its
                            // own transaction. The remaining notes are skipped and the error is
                            // returned after the end event.
                            break;
                        }
                    }
                }

                // Raised both after a normal finish and after a break on error, but not when an
                // exception reaches the catch below.
                CALTARIX_Progresso_Fim?.Invoke(this, new EventArgs());

                return objException;
            }
            catch (Exception erro)
            {
                return erro;
            }
        }
        /// <summary>
        /// Processar Nota de Terceiros
        /// </summary>
        /// <param name="objNota">Nota de Terceiros</param>
        /// <param name="bCC_Apenas_Conta_Resultado">Gerar lançamento de centro de custo apenas para CPCs de despesas e receitas?</param>
        /// <param name="bAnaliticoPorItem">Gerar razonete analítico por item de nota</param>
        /// <returns>NULL caso tenha executado normalmente, Erro caso tenha ocorrido algum problema</returns>
        public Exception Processar_Nota_Fiscal_Terceiros(clsNota_Fiscal_Terceiros objNota, bool bCC_Apenas_Conta_Resultado, bool bAnaliticoPorItem)
        {
            try
            {
                // Each returned row carries a formula (mtylc_valor), an account, a debit/credit
                // flag and the note's values. With @AnaliticoPorItem set, each row must also carry
                // fiit_id, which is read below.
                Stored_Procedure objSP = new Stored_Procedure("sp_Lancamento_Contabil_Processar_Nota_Fiscal_Terceiro_Pegar_Nota");
                objSP.Adicionar_Parametro("@fiin_id", System.Data.SqlDbType.Int, objNota.ID);
                objSP.Adicionar_Parametro("@AnaliticoPorItem", System.Data.SqlDbType.Bit, bAnaliticoPorItem);                
                myConexao.Carregar_Stored_Procedure(objSP);

                // A fixed English culture renders every number with a dot as the decimal
                // separator, e.g. 1234.5, so the text pasted into the SQL formula parses. A
                // comma-decimal culture would yield 1234,5 and break the SELECT.
                CultureInfo Culter = new CultureInfo("en");

                // With no rows, no transaction is opened, nothing is written and the method
                // returns null.
                if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
                {
                    // Header, link, details and cost-centre calls below all share this
                    // transaction, so a failure in any of them rolls back the whole note.
                    myConexao.Transacao_Begin();

                    // Criar Cabeçalho
                    clsLancamento_Contabil objLancamento = new clsLancamento_Contabil(GlobalUtil.Sessao.Sessao_Atual, myConexao);
                    // The header takes its date and note code from the first row only.
                    objLancamento.Data = Convert.ToDateTime(objSP.Retorno_DataSet.Tables[0].Rows[0]["fiin_in___date"]);
                    objLancamento.Complemento = objSP.Retorno_DataSet.Tables[0].Rows[0]["fiin_code"].ToString();
                    // Saving first gives objLancamento the ID used by the link row and by every
                    // detail.
                    objLancamento.Salvar();

                    // Relacionar Nota Fiscal com o Lançamento
                    EVRANO.SQLEdit objSQL = new SQLEdit();
                    // The link row ties this note's ID to the new header ID.
                    objSQL.AddNew("Lancamentos_Contabeis_Nota_Terceiros", SQLEdit.eType.Sql_Server);
                    objSQL.Fd("lcntr_fiin_id", objNota.ID, SQLEdit.eSQLEdit_DataType.sqlEdit_Number);
                    objSQL.Fd("lcntr_lacon_id", objLancamento.ID, SQLEdit.eSQLEdit_DataType.sqlEdit_Number);
                    objSQL.CreateSQL();
                    myConexao.Executar_Sql(objSQL.SQL);

                    foreach (System.Data.DataRow obj in objSP.Retorno_DataSet.Tables[0].Rows)
                    {
                        // Pegar fórmula
                        string sFormula = obj["mtylc_valor"].ToString();

                        // objIPI holds the Custo_Produto column and fills @CUSTO. The IPI credit
                        // is held in objIPI_Cred and fills @IPI.
                        object objIPI = obj["Custo_Produto"];
                        object objICMS = obj["Credito_ICMS"];
                        object objICMS_ST = obj["ICMS_ST"];
                        object objPIS = obj["Credito_PIS"];
                        object objCOFINS = obj["Credito_COFINS"];
                        object objIPI_Cred = obj["Credito_IPI"];
                        object objTotal_Prod = obj["Total_Produto"];
                        object objFrete = obj["Frete"];
                        object objDespAcc = obj["Despesas_Acessorias"];
                        object objSeguro = obj["Seguro"];
                        object objDesconto = obj["Desconto"];

                        double dTotalNota = 0 + Convert.ToDouble(objTotal_Prod) + Convert.ToDouble(objIPI_Cred) + Convert.ToDouble(objICMS_ST) + Convert.ToDouble(objFrete) + Convert.ToDouble(objDespAcc) + Convert.ToDouble(objSeguro) - Convert.ToDouble(objDesconto);

                        sFormula = sFormula.Replace("@CUSTO", Convert.ToDouble(objIPI).ToString(Culter));
                        // Placeholders are plain text replacements, so order matters. @ICMS_ST
                        // must be replaced before @ICMS, or "@ICMS_ST" would become the ICMS value
                        // followed by "_ST". With ICMS_ST 12.5 and ICMS 180, "@ICMS_ST + @ICMS"
                        // becomes "12.5 + 180".
                        sFormula = sFormula.Replace("@ICMS_ST", Convert.ToDouble(objICMS_ST).ToString(Culter));
                        sFormula = sFormula.Replace("@ICMS", Convert.ToDouble(objICMS).ToString(Culter));
                        sFormula = sFormula.Replace("@PIS", Convert.ToDouble(objPIS).ToString(Culter));
                        sFormula = sFormula.Replace("@COFINS", Convert.ToDouble(objCOFINS).ToString(Culter));
                        sFormula = sFormula.Replace("@IPI", Convert.ToDouble(objIPI_Cred).ToString(Culter));
                        sFormula = sFormula.Replace("@TOTAL_NF", dTotalNota.ToString(Culter));
                        sFormula = sFormula.Replace("@TOTAL_PRODUTO", Convert.ToDouble(objTotal_Prod).ToString(Culter));
                        sFormula = sFormula.Replace("@FRETE", Convert.ToDouble(objFrete).ToString(Culter));
                        sFormula = sFormula.Replace("@DESP_ACC", Convert.ToDouble(objDespAcc).ToString(Culter));
                        sFormula = sFormula.Replace("@SEGURO", Convert.ToDouble(objSeguro).ToString(Culter));
                        sFormula = sFormula.Replace("@DESCONTO", Convert.ToDouble(objDesconto).ToString(Culter));

                        // Montar e Pegar Historico
                        double dValor = 0;

                        // Fazer SELECT SQL
                        try
                        {
                            // The database evaluates the formula as a one-column SELECT, so "12.5
                            // + 180" returns 192.5. Any placeholder left unreplaced, or other text
                            // that is not valid SQL, makes this call fail.
                            System.Data.DataSet DS_Formula = myConexao.Carregar_DataSet("SELECT (" + sFormula + ") AS TOTAL");
                            dValor = Convert.ToDouble(DS_Formula.Tables[0].Rows[0]["Total"]);
                        }
                        catch (Exception erro)
                        {
                            // A formula error rolls back the whole note here and returns at once,
                            // before the outer catch is reached.
                            if (myConexao.Em_Transacao) myConexao.Transacao_Rollback();
                            return erro;
                        }

                        string sHistorico = string.Empty;
                        // When the rule has no history template, the detail's history text stays
                        // empty.
                        if (!string.IsNullOrWhiteSpace(obj["mtylc_hictb_id"].ToString()))
                        {
                            sHistorico = obj["hictb_descricao"].ToString();
                            sHistorico = sHistorico.Replace("@MOVIMENTO_NOME", obj["moty_desc"].ToString());
                            sHistorico = sHistorico.Replace("@NOTA_NUMERO", obj["fiin_code"].ToString());
                            // The counterpart name is dist_desc when the note has no customer key,
                            // and cust_desc otherwise.
                            if (string.IsNullOrWhiteSpace(obj["fiin_cust_fkey"].ToString()))
                                sHistorico = sHistorico.Replace("@EMITENTE_DESTINATARIO", obj["dist_desc"].ToString());
                            else
                                sHistorico = sHistorico.Replace("@EMITENTE_DESTINATARIO", obj["cust_desc"].ToString());
                        }

                        clsLancamento_Contabil_Detalhe objDetalhe = new clsLancamento_Contabil_Detalhe(GlobalUtil.Sessao.Sessao_Atual, myConexao);
                        objDetalhe.Lancamento_Contabil = objLancamento;
                        // The account object carries only its ID, taken from mtylc_plcta_id.
                        objDetalhe.Conta_Contabil = new clsConta_Contabil(null) { ID = obj["mtylc_plcta_id"].ToString() };
                        // mtylc_deb_cred is cast straight to eDebito_Credito, so the stored number
                        // must match one of the enum's values.
                        objDetalhe.Debito_Credito = (clsLancamento_Contabil.eDebito_Credito)Convert.ToInt32(obj["mtylc_deb_cred"]);
                        objDetalhe.Valor = dValor;
                        // Third-party rows take the CFOP from fiit_clas_fkey, while own-note rows
                        // read a column named CFOP.
                        objDetalhe.CFOP = obj["fiit_clas_fkey"].ToString();
                        objDetalhe.Historico_Texto = sHistorico;
                        objDetalhe.Complemento = string.Empty;
                        // A detail is linked to a note item only in analytic mode, the only mode
                        // in which fiit_id is read.
                        if (bAnaliticoPorItem)
                            objDetalhe.Nota_Fiscal_Terceiros_Item = new clsNota_Fiscal_Terceiros_Item(null) { ID = Convert.ToInt32(obj["fiit_id"]) };
                        // Saving the detail before the cost-centre call gives it the ID passed as
                        // @lcdcc_lacod_id.
                        objDetalhe.Salvar();

                        // Gerar Lançamento de centro de custo
                        bool bGerarLancamentoCC = true;
                        // When bCC_Apenas_Conta_Resultado is false, every detail gets a
                        // cost-centre call. When it is true, only rows whose plcta_plcnt_id is "4"
                        // get one, so a row with "1" is skipped.
                        if (bCC_Apenas_Conta_Resultado &&
                            obj["plcta_plcnt_id"].ToString() != "4" // contas de despesa e receita
                            )
                        {
                            bGerarLancamentoCC = false;
                        }

                        if (bGerarLancamentoCC)
                        {
                            // The procedure receives the new detail ID, the rule ID mtylc_id and
                            // the note key from fiit_fiin_fkey as Char, and it runs inside the
                            // note's transaction.
                            Stored_Procedure objSP_CC = new Stored_Procedure("sp_Lancamento_Contabil_Processar_Nota_Fiscal_Terceiro_Lancar_CC");
                            objSP_CC.Adicionar_Parametro("@lcdcc_lacod_id", System.Data.SqlDbType.Int, objDetalhe.ID);
                            objSP_CC.Adicionar_Parametro("@mtacc_mtylc_id", System.Data.SqlDbType.Int, obj["mtylc_id"]);
                            objSP_CC.Adicionar_Parametro("@topa_fiin_fkey", System.Data.SqlDbType.Char, obj["fiit_fiin_fkey"].ToString());
                            myConexao.Executar_Stored_Procedure(objSP_CC);
                        }
                    }

                    // The commit happens only after every row and its cost-centre call have
                    // succeeded.
                    myConexao.Transacao_Commit(false);
                }

                return null;
            }
            catch (Exception erro)
            {
                // Em_Transacao guards the rollback because an error can arise before
                // Transacao_Begin, such as in the loading procedure.
                if (myConexao.Em_Transacao) myConexao.Transacao_Rollback();
                return erro;
            }
        }

        /// <summary>
        /// Processar Nota Própria
        /// </summary>
        /// <param name="dData_Inicial">Inicial</param>
        /// <param name="dData_Final">Final</param>
        /// <param name="bAnaliticoPorItem">Gerar razonete analítico por item de nota</param>
        /// <returns>NULL caso tenha executado normalmente, Erro caso tenha ocorrido algum problema</returns>
        public Exception Processar_Nota_Fiscal_Propria(DateTime dData_Inicial, DateTime dData_Final, bool bAnaliticoPorItem)
        {
            try
            {
                // Own notes follow the same flow as third-party notes: the deletion procedure runs
                // first and outside the per-note transactions, then the listing and events, with a
                // stop at the first failing note.
                Stored_Procedure objSP_Nota_Deletar_Periodo = new Stored_Procedure("sp_Lancamento_Contabil_Processar_Nota_Fiscal_Propria_Excluir_Periodo");
                objSP_Nota_Deletar_Periodo.Adicionar_Parametro("@Data_Inicial", System.Data.SqlDbType.DateTime, dData_Inicial);
                objSP_Nota_Deletar_Periodo.Adicionar_Parametro("@Data_Final", System.Data.SqlDbType.DateTime, dData_Final);
                myConexao.Carregar_Stored_Procedure(objSP_Nota_Deletar_Periodo);

                Stored_Procedure objSP_Nota_Listar = new Stored_Procedure("sp_Lancamento_Contabil_Processar_Nota_Fiscal_Propria_Pegar_Listagem");
                objSP_Nota_Listar.Adicionar_Parametro("@Data_Inicial", System.Data.SqlDbType.DateTime, dData_Inicial);
                objSP_Nota_Listar.Adicionar_Parametro("@Data_Final", System.Data.SqlDbType.DateTime, dData_Final);
                myConexao.Carregar_Stored_Procedure(objSP_Nota_Listar);

                Processar_EventArgs objEventArgs = new Processar_EventArgs();
                System.Exception objException = null;

                if (objSP_Nota_Listar.Retorno_DataSet.Tables[0].Rows.Count > 0)
                {
                    objEventArgs.Progresso_Maximo = objSP_Nota_Listar.Retorno_DataSet.Tables[0].Rows.Count;
                    objEventArgs.Progresso_Atual = 0;
                    CALTARIX_Progresso_Inicio?.Invoke(this, objEventArgs);

                    foreach (System.Data.DataRow Linha in objSP_Nota_Listar.Retorno_DataSet.Tables[0].Rows)
                    {
                        objEventArgs.Progresso_Atual++;
                        objEventArgs.Observacoes = $"Nota Fiscal Própria {objEventArgs.Progresso_Atual} de {objEventArgs.Progresso_Maximo}";
                        CALTARIX_Progresso_Atual?.Invoke(this, objEventArgs);

                        // Processar nota
                        clsNota_Fiscal_Propria objNota = new clsNota_Fiscal_Propria(null) { ID = Convert.ToInt32(Linha["fiou_id"]) };
                        // There is no cost-centre flag here, because the per-note overload for own
                        // notes writes no cost-centre entries.
                        objException = Processar_Nota_Fiscal_Propria(objNota, bAnaliticoPorItem);
                        if (objException != null)
                        {
                            break;
                        }
                    }
                }

                // As with third-party notes, this fires after a normal finish or an early break,
                // but not when an exception reaches the catch.
                CALTARIX_Progresso_Fim?.Invoke(this, new EventArgs());

                return objException;
            }
            catch (Exception erro)
            {
                return erro;
            }
        }
        /// <summary>
        /// Processar Nota Própria
        /// </summary>
        /// <param name="objNota">Nota Própria</param>
        /// <param name="bAnaliticoPorItem">Gerar razonete analítico por item de nota</param>
        /// <returns>NULL caso tenha executado normalmente, Erro caso tenha ocorrido algum problema</returns>
        public Exception Processar_Nota_Fiscal_Propria(clsNota_Fiscal_Propria objNota, bool bAnaliticoPorItem)
        {
            try
            {
                Stored_Procedure objSP = new Stored_Procedure("sp_Lancamento_Contabil_Processar_Nota_Fiscal_Propria_Pegar_Nota");
                objSP.Adicionar_Parametro("@fiou_id", System.Data.SqlDbType.Int, objNota.ID);
                objSP.Adicionar_Parametro("@AnaliticoPorItem", System.Data.SqlDbType.Bit, bAnaliticoPorItem);
                myConexao.Carregar_Stored_Procedure(objSP);

                CultureInfo Culter = new CultureInfo("en");

                // With an empty result, no transaction is opened, nothing is written and null is
                // returned.
                if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
                {
                    myConexao.Transacao_Begin();

                    // Criar Cabeçalho
                    clsLancamento_Contabil objLancamento = new clsLancamento_Contabil(GlobalUtil.Sessao.Sessao_Atual, myConexao);
                    // The header date is fiou_date and the complement is fiou_docu_numb, both
                    // taken from the first row.
                    objLancamento.Data = Convert.ToDateTime(objSP.Retorno_DataSet.Tables[0].Rows[0]["fiou_date"]);
                    objLancamento.Complemento = objSP.Retorno_DataSet.Tables[0].Rows[0]["fiou_docu_numb"].ToString();
                    objLancamento.Salvar();

                    // Relacionar Nota Fiscal Própria com o Lançamento
                    EVRANO.SQLEdit objSQL = new SQLEdit();
                    objSQL.AddNew("Lancamentos_Contabeis_Nota_Propria", SQLEdit.eType.Sql_Server);
                    objSQL.Fd("lcnpp_fiou_id", objNota.ID, SQLEdit.eSQLEdit_DataType.sqlEdit_Number);
                    objSQL.Fd("lcnpp_lacon_id", objLancamento.ID, SQLEdit.eSQLEdit_DataType.sqlEdit_Number);
                    objSQL.CreateSQL();
                    myConexao.Executar_Sql(objSQL.SQL);

                    foreach (System.Data.DataRow obj in objSP.Retorno_DataSet.Tables[0].Rows)
                    {
                        // Pegar fórmula
                        string sFormula = obj["mtylc_valor"].ToString();

                        object objICMS = obj["Debito_ICMS"];
                        object objICMS_ST = obj["ICMS_ST"];
                        object objPIS = obj["Debito_PIS"];
                        object objCOFINS = obj["Debito_COFINS"];
                        // Here objIPI holds the IPI debit and fills @IPI. Own notes have no @CUSTO
                        // placeholder, but they add @ISS.
                        object objIPI = obj["Debito_IPI"];
                        object objISS = obj["Debito_ISS"];
                        object objTotal_Prod = obj["Total_Produto"];
                        object objFrete = obj["Frete"];
                        object objDespAcc = obj["Despesas_Acessorias"];
                        object objSeguro = obj["Seguro"];
                        object objDesconto = obj["Desconto"];

                        double dTotalNota = 0;

                        // Without bAnaliticoPorItem, @TOTAL_NF is the stored note value fiou_valu.
                        // In analytic mode it is rebuilt from the row's parts as products + IPI +
                        // ICMS ST + freight + accessory expenses + insurance − discount, e.g. 500
                        // + 25 + 0 + 15 + 0 + 0 − 5 = 535.
                        if (!bAnaliticoPorItem)
                            dTotalNota = Convert.ToDouble(obj["fiou_valu"]);
                        else
                            dTotalNota = 0 + Convert.ToDouble(objTotal_Prod) + Convert.ToDouble(objIPI) + Convert.ToDouble(objICMS_ST) + Convert.ToDouble(objFrete) + Convert.ToDouble(objDespAcc) + Convert.ToDouble(objSeguro) - Convert.ToDouble(objDesconto);

                        // @ICMS_ST is replaced before @ICMS for the same prefix reason as in the
                        // third-party overload.
                        sFormula = sFormula.Replace("@ICMS_ST", Convert.ToDouble(objICMS_ST).ToString(Culter));
                        sFormula = sFormula.Replace("@ICMS", Convert.ToDouble(objICMS).ToString(Culter));
                        sFormula = sFormula.Replace("@PIS", Convert.ToDouble(objPIS).ToString(Culter));
                        sFormula = sFormula.Replace("@COFINS", Convert.ToDouble(objCOFINS).ToString(Culter));
                        sFormula = sFormula.Replace("@IPI", Convert.ToDouble(objIPI).ToString(Culter));
                        sFormula = sFormula.Replace("@ISS", Convert.ToDouble(objISS).ToString(Culter));
                        sFormula = sFormula.Replace("@TOTAL_NF", dTotalNota.ToString(Culter));
                        sFormula = sFormula.Replace("@TOTAL_PRODUTO", Convert.ToDouble(objTotal_Prod).ToString(Culter));
                        sFormula = sFormula.Replace("@FRETE", Convert.ToDouble(objFrete).ToString(Culter));
                        sFormula = sFormula.Replace("@DESP_ACC", Convert.ToDouble(objDespAcc).ToString(Culter));
                        sFormula = sFormula.Replace("@SEGURO", Convert.ToDouble(objSeguro).ToString(Culter));
                        sFormula = sFormula.Replace("@DESCONTO", Convert.ToDouble(objDesconto).ToString(Culter));

                        // Montar e Pegar Historico
                        double dValor = 0;

                        // Fazer SELECT SQL
                        try
                        {
                            // The server evaluates this formula as in the third-party overload. A
                            // failure rolls back this note and returns at once.
                            System.Data.DataSet DS_Formula = myConexao.Carregar_DataSet("SELECT (" + sFormula + ") AS TOTAL");
                            dValor = Convert.ToDouble(DS_Formula.Tables[0].Rows[0]["Total"]);
                        }
                        catch (Exception erro)
                        {
                            if (myConexao.Em_Transacao) myConexao.Transacao_Rollback();
                            return erro;
                        }

                        string sHistorico = string.Empty;
                        if (!string.IsNullOrWhiteSpace(obj["mtylc_hictb_id"].ToString()))
                        {
                            sHistorico = obj["hictb_descricao"].ToString();
                            sHistorico = sHistorico.Replace("@MOVIMENTO_NOME", obj["moty_desc"].ToString());
                            sHistorico = sHistorico.Replace("@NOTA_NUMERO", obj["fiou_docu_numb"].ToString());

                            if (string.IsNullOrWhiteSpace(obj["fiou_cust_fkey"].ToString()))
                                sHistorico = sHistorico.Replace("@EMITENTE_DESTINATARIO", obj["dist_desc"].ToString());
                            else
                                sHistorico = sHistorico.Replace("@EMITENTE_DESTINATARIO", obj["cust_desc"].ToString());
                        }

                        clsLancamento_Contabil_Detalhe objDetalhe = new clsLancamento_Contabil_Detalhe(GlobalUtil.Sessao.Sessao_Atual, myConexao);
                        objDetalhe.Lancamento_Contabil = objLancamento;
                        objDetalhe.Conta_Contabil = new clsConta_Contabil(null) { ID = obj["mtylc_plcta_id"].ToString() };
                        objDetalhe.Debito_Credito = (clsLancamento_Contabil.eDebito_Credito)Convert.ToInt32(obj["mtylc_deb_cred"]);
                        objDetalhe.Valor = dValor;
                        objDetalhe.CFOP = obj["CFOP"].ToString();
                        objDetalhe.Historico_Texto = sHistorico;
                        objDetalhe.Complemento = string.Empty;
                        // In analytic mode each detail is linked to the note item given by
                        // fiot_id.
                        if (bAnaliticoPorItem)
                            objDetalhe.Nota_Fiscal_Propria_Item = new clsNota_Fiscal_Propria_Item(null) { ID = Convert.ToInt32(obj["fiot_id"]) };
                        // Unlike third-party notes, no cost-centre procedure runs after the detail
                        // is saved.
                        objDetalhe.Salvar();

                    }

                    // The note commits only after every detail row has been saved.
                    myConexao.Transacao_Commit(false);
                }

                return null;
            }
            catch (Exception erro)
            {
                // A rollback is attempted only if a transaction is open, since loading can fail
                // before Transacao_Begin.
                if (myConexao.Em_Transacao) myConexao.Transacao_Rollback();
                return erro;
            }
        }
    }

    /// <summary>
    /// Argumentos do evento ao criar o pacote:
    /// CALTARIX_Progresso_Atual,
    /// CALTARIX_Progresso_Inicio
    /// </summary>
    public class Processar_EventArgs : EventArgs
    {
        /// <summary>
        /// O que está sendo processado no momento, para mostrar pro usuário
        /// </summary>
        public string Observacoes { get; set; } = string.Empty;
        /// <summary>
        /// Progresso atual
        /// </summary>
        public int Progresso_Atual { get; set; } = 0;
        /// <summary>
        /// Progresso máximo
        /// </summary>
        public int Progresso_Maximo { get; set; } = 0;
    }
}
