/*
 * Maps each production record in a date range to the shift it belongs to, once for its operator
 * and once for its equipment, and stores the result in OEE_Mapa. Processar loads the records with
 * both weekly shift tables joined in. For each row it raises a progress event, deletes the
 * record's old OEE_Mapa rows, calls Desdobrar_Apontamento twice and inserts one new row.
 * Desdobrar_Apontamento asks Pegar_Parametro_Turnos for the current, previous and next scheduled
 * shift around the record, and that method uses Pegar_Inicio_Fim to turn a weekday's shift times
 * into concrete date-times. After the loop, one event logging the period and operator is
 * registered inside a transaction.
 */
using System;
using System.Data;
using System.Text;
using CALTARIX;
using BriveVan.Objetos.Eventos;

namespace BriveVan.Objetos.Processamentos
{
    public class clsOEE
    {
        /// <summary>
        /// Session whose ID stamps every inserted OEE_Mapa row and which is passed to the closing
        /// event registration.
        /// </summary>
        private clsSessao mySessao;
        /// <summary>
        /// Single connection used for the record query, every per-record delete and insert, loading
        /// the operator and the closing event transaction.
        /// </summary>
        private ConexaoSqlClient myConexao;

        /// <summary>
        /// Source label recorded with the event that Processar logs after the loop.
        /// </summary>
        public const string cntFonte_Evento_Processar = "clsOEE.Processar()";

        /// <summary>
        /// Chooses which set of shift columns a record is resolved against: the operator's tcpr_
        /// columns or the equipment's ouqu_ columns.
        /// </summary>
        private enum eTipo_Desdobramento { Operador = 1, Equipamento = 2 };

        /// <summary>
        /// Raised once per record before it is processed, carrying the operator alias, the 1-based
        /// position and the total count.
        /// </summary>
        public event EventHandler<clsOEE_EventArgs> CALTARIX_ProcessamentoAtual;

        public clsOEE(clsSessao objSessao, ConexaoSqlClient objConexao)
        {
            mySessao = objSessao;
            myConexao = objConexao;
        }

        /// <summary>
        /// Covers whole days from dData_Inicial to dData_Final and, when objOperador_Especifico is
        /// given, only that operator's records. Rows are handled one after another, so an exception
        /// in one row stops the loop after earlier rows have already had their delete and insert
        /// executed. In that case the closing event is not logged.
        /// </summary>
        public void Processar(DateTime dData_Inicial, DateTime dData_Final, clsOperadores objOperador_Especifico = null)
        {
            StringBuilder pSQL = new StringBuilder();
            // Returns one row per production record: its key, time, operator key and equipment
            // key. For each weekday from Sunday to Saturday it adds the start, end,
            // turn_disponibilidade and turn_dia_final of the operator's shift, the same for the
            // equipment's shift, the fourteen per-day shift keys and the operator alias. Every
            // join is a LEFT JOIN, so a record with no operator, no equipment or no shift on some
            // day still appears. Those columns are then DBNull, which ToString turns into the
            // empty string the later checks look for.
            pSQL.Append("SELECT");
            pSQL.Append("\tprmd_pkey,");
            pSQL.Append("\tprmd_apon_date,");
            pSQL.Append("\tprmd_tcpr_fkey,");
            pSQL.Append("\tprmd_ouqu_fkey,");
            pSQL.Append("\tTurno_Dom.turn_inicio AS Dom_Inicio,");
            pSQL.Append("\tTurno_Dom.turn_fim AS Dom_Fim,");
            pSQL.Append("\tTurno_Dom.turn_disponibilidade AS Dom_Disp,");
            pSQL.Append("\tTurno_Dom.turn_dia_final AS Dom_Soma_Turno,");
            pSQL.Append("\tTurno_Seg.turn_inicio AS Seg_Inicio,");
            pSQL.Append("\tTurno_Seg.turn_fim AS Seg_Fim,");
            pSQL.Append("\tTurno_Seg.turn_disponibilidade AS Seg_Disp,");
            pSQL.Append("\tTurno_Seg.turn_dia_final AS Seg_Soma_Turno,");
            pSQL.Append("\tTurno_Ter.turn_inicio AS Ter_Inicio,");
            pSQL.Append("\tTurno_Ter.turn_fim AS Ter_Fim,");
            pSQL.Append("\tTurno_Ter.turn_disponibilidade AS Ter_Disp,");
            pSQL.Append("\tTurno_Ter.turn_dia_final AS Ter_Soma_Turno,");
            pSQL.Append("\tTurno_Qua.turn_inicio AS Qua_Inicio,");
            pSQL.Append("\tTurno_Qua.turn_fim AS Qua_Fim,");
            pSQL.Append("\tTurno_Qua.turn_disponibilidade AS Qua_Disp,");
            pSQL.Append("\tTurno_Qua.turn_dia_final AS Qua_Soma_Turno,");
            pSQL.Append("\tTurno_Qui.turn_inicio AS Qui_Inicio,");
            pSQL.Append("\tTurno_Qui.turn_fim AS Qui_Fim,");
            pSQL.Append("\tTurno_Qui.turn_disponibilidade AS Qui_Disp,");
            pSQL.Append("\tTurno_Qui.turn_dia_final AS Qui_Soma_Turno,");
            pSQL.Append("\tTurno_Sex.turn_inicio AS Sex_Inicio,");
            pSQL.Append("\tTurno_Sex.turn_fim AS Sex_Fim,");
            pSQL.Append("\tTurno_Sex.turn_disponibilidade AS Sex_Disp,");
            pSQL.Append("\tTurno_Sex.turn_dia_final AS Sex_Soma_Turno,");
            pSQL.Append("\tTurno_Sab.turn_inicio AS Sab_Inicio,");
            pSQL.Append("\tTurno_Sab.turn_fim AS Sab_Fim,");
            pSQL.Append("\tTurno_Sab.turn_disponibilidade AS Sab_Disp,");
            pSQL.Append("\tTurno_Sab.turn_dia_final AS Sab_Soma_Turno,");
            pSQL.Append("\tOuqu_Turno_Dom.turn_inicio AS Ouqu_Dom_Inicio,");
            pSQL.Append("\tOuqu_Turno_Dom.turn_fim AS Ouqu_Dom_Fim,");
            pSQL.Append("\tOuqu_Turno_Dom.turn_disponibilidade AS Ouqu_Dom_Disp,");
            pSQL.Append("\tOuqu_Turno_Dom.turn_dia_final AS Ouqu_Dom_Soma_Turno,");
            pSQL.Append("\tOuqu_Turno_Seg.turn_inicio AS Ouqu_Seg_Inicio,");
            pSQL.Append("\tOuqu_Turno_Seg.turn_fim AS Ouqu_Seg_Fim,");
            pSQL.Append("\tOuqu_Turno_Seg.turn_disponibilidade AS Ouqu_Seg_Disp,");
            pSQL.Append("\tOuqu_Turno_Seg.turn_dia_final AS Ouqu_Seg_Soma_Turno,");
            pSQL.Append("\tOuqu_Turno_Ter.turn_inicio AS Ouqu_Ter_Inicio,");
            pSQL.Append("\tOuqu_Turno_Ter.turn_fim AS Ouqu_Ter_Fim,");
            pSQL.Append("\tOuqu_Turno_Ter.turn_disponibilidade AS Ouqu_Ter_Disp,");
            pSQL.Append("\tOuqu_Turno_Ter.turn_dia_final AS Ouqu_Ter_Soma_Turno,");
            pSQL.Append("\tOuqu_Turno_Qua.turn_inicio AS Ouqu_Qua_Inicio,");
            pSQL.Append("\tOuqu_Turno_Qua.turn_fim AS Ouqu_Qua_Fim,");
            pSQL.Append("\tOuqu_Turno_Qua.turn_disponibilidade AS Ouqu_Qua_Disp,");
            pSQL.Append("\tOuqu_Turno_Qua.turn_dia_final AS Ouqu_Qua_Soma_Turno,");
            pSQL.Append("\tOuqu_Turno_Qui.turn_inicio AS Ouqu_Qui_Inicio,");
            pSQL.Append("\tOuqu_Turno_Qui.turn_fim AS Ouqu_Qui_Fim,");
            pSQL.Append("\tOuqu_Turno_Qui.turn_disponibilidade AS Ouqu_Qui_Disp,");
            pSQL.Append("\tOuqu_Turno_Qui.turn_dia_final AS Ouqu_Qui_Soma_Turno,");
            pSQL.Append("\tOuqu_Turno_Sex.turn_inicio AS Ouqu_Sex_Inicio,");
            pSQL.Append("\tOuqu_Turno_Sex.turn_fim AS Ouqu_Sex_Fim,");
            pSQL.Append("\tOuqu_Turno_Sex.turn_disponibilidade AS Ouqu_Sex_Disp,");
            pSQL.Append("\tOuqu_Turno_Sex.turn_dia_final AS Ouqu_Sex_Soma_Turno,");
            pSQL.Append("\tOuqu_Turno_Sab.turn_inicio AS Ouqu_Sab_Inicio,");
            pSQL.Append("\tOuqu_Turno_Sab.turn_fim AS Ouqu_Sab_Fim,");
            pSQL.Append("\tOuqu_Turno_Sab.turn_disponibilidade AS Ouqu_Sab_Disp,");
            pSQL.Append("\tOuqu_Turno_Sab.turn_dia_final AS Ouqu_Sab_Soma_Turno,");
            pSQL.Append("\ttcpr_dom_turn_fkey,");
            pSQL.Append("\ttcpr_seg_turn_fkey,");
            pSQL.Append("\ttcpr_ter_turn_fkey,");
            pSQL.Append("\ttcpr_qua_turn_fkey,");
            pSQL.Append("\ttcpr_qui_turn_fkey,");
            pSQL.Append("\ttcpr_sex_turn_fkey,");
            pSQL.Append("\ttcpr_sab_turn_fkey,");
            pSQL.Append("\touqu_dom_turn_fkey,");
            pSQL.Append("\touqu_seg_turn_fkey,");
            pSQL.Append("\touqu_ter_turn_fkey,");
            pSQL.Append("\touqu_qua_turn_fkey,");
            pSQL.Append("\touqu_qui_turn_fkey,");
            pSQL.Append("\touqu_sex_turn_fkey,");
            pSQL.Append("\touqu_sab_turn_fkey,");
            pSQL.Append("\tRTRIM(LTRIM(tcpr_alia)) AS tcpr_alia ");
            pSQL.Append("FROM Production_Order_Moviment_Detail ");
            pSQL.Append("LEFT JOIN Techinical_Production ON prmd_tcpr_fkey = tcpr_pkey ");
            pSQL.Append("LEFT JOIN Turnos AS Turno_Dom ON tcpr_dom_turn_fkey = Turno_Dom.turn_pkey ");
            pSQL.Append("LEFT JOIN Turnos AS Turno_Seg ON tcpr_seg_turn_fkey = Turno_Seg.turn_pkey ");
            pSQL.Append("LEFT JOIN Turnos AS Turno_Ter ON tcpr_ter_turn_fkey = Turno_Ter.turn_pkey ");
            pSQL.Append("LEFT JOIN Turnos AS Turno_Qua ON tcpr_qua_turn_fkey = Turno_Qua.turn_pkey ");
            pSQL.Append("LEFT JOIN Turnos AS Turno_Qui ON tcpr_qui_turn_fkey = Turno_Qui.turn_pkey ");
            pSQL.Append("LEFT JOIN Turnos AS Turno_Sex ON tcpr_sex_turn_fkey = Turno_Sex.turn_pkey ");
            pSQL.Append("LEFT JOIN Turnos AS Turno_Sab ON tcpr_sab_turn_fkey = Turno_Sab.turn_pkey ");
            pSQL.Append("LEFT JOIN Our_Equipments ON prmd_ouqu_fkey = ouqu_pkey ");
            pSQL.Append("LEFT JOIN Turnos AS Ouqu_Turno_Dom ON ouqu_dom_turn_fkey = Ouqu_Turno_Dom.turn_pkey ");
            pSQL.Append("LEFT JOIN Turnos AS Ouqu_Turno_Seg ON ouqu_seg_turn_fkey = Ouqu_Turno_Seg.turn_pkey ");
            pSQL.Append("LEFT JOIN Turnos AS Ouqu_Turno_Ter ON ouqu_ter_turn_fkey = Ouqu_Turno_Ter.turn_pkey ");
            pSQL.Append("LEFT JOIN Turnos AS Ouqu_Turno_Qua ON ouqu_qua_turn_fkey = Ouqu_Turno_Qua.turn_pkey ");
            pSQL.Append("LEFT JOIN Turnos AS Ouqu_Turno_Qui ON ouqu_qui_turn_fkey = Ouqu_Turno_Qui.turn_pkey ");
            pSQL.Append("LEFT JOIN Turnos AS Ouqu_Turno_Sex ON ouqu_sex_turn_fkey = Ouqu_Turno_Sex.turn_pkey ");
            pSQL.Append("LEFT JOIN Turnos AS Ouqu_Turno_Sab ON ouqu_sab_turn_fkey = Ouqu_Turno_Sab.turn_pkey ");
            pSQL.Append("WHERE");
            // The bounds are built as text so the range runs from the start of the first day to
            // 23:59:59 of the last. For example, a range from a Monday to the following Wednesday
            // covers all three days fully.
            pSQL.Append("    prmd_apon_date BETWEEN '" + dData_Inicial.ToString("yyyy-MM-dd 00:00:00") + "' AND '" + dData_Final.ToString("yyyy-MM-dd 23:59:59") + "' ");
            // With an operator given, only records whose prmd_tcpr_fkey equals that operator's ID
            // are loaded; the ID goes in as a quoted literal with any single quote doubled.
            if (objOperador_Especifico != null) pSQL.Append("    AND prmd_tcpr_fkey = '" + Convert.ToString(objOperador_Especifico.ID).Replace("'", "''") + "' ");
            // Sorting by operator and then time makes the progress events walk through one
            // operator's records in time order before moving to the next operator.
            pSQL.Append("ORDER BY prmd_tcpr_fkey, prmd_apon_date");
            DataSet dsApontamentos = myConexao.Carregar_DataSet(pSQL.ToString());

            // 1-based position reported in the progress event; it runs from 1 up to the row count.
            int i = 1;

            foreach (DataRow drApontamento in dsApontamentos.Tables[0].Rows)
            {
                clsOEE_EventArgs pArgs = new clsOEE_EventArgs();
                pArgs.Operador = drApontamento["tcpr_alia"].ToString().ToUpper();
                pArgs.Progresso_Atual = i;
                pArgs.Total = dsApontamentos.Tables[0].Rows.Count;
                // The trimmed alias is upper-cased, and a record without an operator reports an
                // empty alias. With no subscriber, nothing is called.
                CALTARIX_ProcessamentoAtual?.Invoke(this, pArgs);

                // Clearing any earlier OEE_Mapa rows for this record first means rerunning the
                // same period replaces the mapping instead of adding another row per record.
                myConexao.Executar_Sql("DELETE FROM OEE_Mapa WHERE oeemp_prmd_fkey = '" + drApontamento["prmd_pkey"].ToString().Replace("'", "''") + "'");

                // Filled in by Desdobrar_Apontamento; an empty Turno_Pkey afterwards means no
                // shift was found and leads to NULL shift columns below.
                clsOEE_Detalhe_Apontamento_Turno objDetalhe_Techinical_Production = new clsOEE_Detalhe_Apontamento_Turno();
                clsOEE_Detalhe_Apontamento_Turno objDetalhe_Our_Equipment = new clsOEE_Detalhe_Apontamento_Turno();

                // The two calls read separate column sets of the same row, so the operator and the
                // equipment can land in different shifts for one record.
                Desdobrar_Apontamento(drApontamento, eTipo_Desdobramento.Operador, ref objDetalhe_Techinical_Production);
                Desdobrar_Apontamento(drApontamento, eTipo_Desdobramento.Equipamento, ref objDetalhe_Our_Equipment);

                SQLEdit pSQLEdit = new SQLEdit();
                pSQLEdit.AddNew("OEE_Mapa", SQLEdit.eType.Insert);

                // Each inserted row carries the current session ID and the record key.
                pSQLEdit.Fd("oeemp_sessa_id", mySessao.ID, SQLEdit.eSQLEdit_DataType.SQLString, 0, false);
                pSQLEdit.Fd("oeemp_prmd_fkey", drApontamento["prmd_pkey"].ToString(), SQLEdit.eSQLEdit_DataType.SQLFKEY, 0, false);

                // A record without an operator stores NULL here. Its operator shift columns were
                // then DBNull as well, so the operator branch below also writes NULLs.
                if (!String.IsNullOrWhiteSpace(drApontamento["prmd_tcpr_fkey"].ToString()))
                    pSQLEdit.Fd("oeemp_tcpr_fkey", drApontamento["prmd_tcpr_fkey"].ToString(), SQLEdit.eSQLEdit_DataType.SQLFKEY, 0, false);
                else
                    pSQLEdit.Fd("oeemp_tcpr_fkey", "NULL", SQLEdit.eSQLEdit_DataType.SQLNULL_FKEY, 0, false);

                // Operador
                if (!String.IsNullOrWhiteSpace(objDetalhe_Techinical_Production.Turno_Pkey))
                {
                    // Stores the shift key and the date-time the chosen shift started, which can
                    // fall on an earlier or later day than the record itself.
                    pSQLEdit.Fd("oeemp_tcpr_turn_fkey", objDetalhe_Techinical_Production.Turno_Pkey, SQLEdit.eSQLEdit_DataType.SQLFKEY, 0, false);
                    pSQLEdit.Fd("oeemp_tcpr_turno_data_inicio", objDetalhe_Techinical_Production.Data_Inicio, SQLEdit.eSQLEdit_DataType.SQLDate, 0, false);
                }
                else
                {
                    pSQLEdit.Fd("oeemp_tcpr_turn_fkey", "NULL", SQLEdit.eSQLEdit_DataType.SQLNULL_FKEY, 0, false);
                    pSQLEdit.Fd("oeemp_tcpr_turno_data_inicio", "NULL", SQLEdit.eSQLEdit_DataType.SQLNULL_FKEY, 0, false);
                }

                // Equipamento
                if (!String.IsNullOrWhiteSpace(drApontamento["prmd_ouqu_fkey"].ToString()))
                {
                    // The equipment shift is written only when the record has equipment; otherwise
                    // all three equipment columns are NULL.
                    pSQLEdit.Fd("oeemp_ouqu_fkey", drApontamento["prmd_ouqu_fkey"].ToString(), SQLEdit.eSQLEdit_DataType.SQLFKEY, 0, false);

                    if (!String.IsNullOrWhiteSpace(objDetalhe_Our_Equipment.Turno_Pkey))
                    {
                        pSQLEdit.Fd("oeemp_ouqu_turn_fkey", objDetalhe_Our_Equipment.Turno_Pkey, SQLEdit.eSQLEdit_DataType.SQLFKEY, 0, false);
                        pSQLEdit.Fd("oeemp_ouqu_turno_data_inicio", objDetalhe_Our_Equipment.Data_Inicio, SQLEdit.eSQLEdit_DataType.SQLDate, 0, false);
                    }
                    else
                    {
                        pSQLEdit.Fd("oeemp_ouqu_turn_fkey", "NULL", SQLEdit.eSQLEdit_DataType.SQLNULL_FKEY, 0, false);
                        pSQLEdit.Fd("oeemp_ouqu_turno_data_inicio", "NULL", SQLEdit.eSQLEdit_DataType.SQLNULL_FKEY, 0, false);
                    }
                }
                else
                {
                    pSQLEdit.Fd("oeemp_ouqu_fkey", "NULL", SQLEdit.eSQLEdit_DataType.SQLNULL_FKEY, 0, false);
                    pSQLEdit.Fd("oeemp_ouqu_turn_fkey", "NULL", SQLEdit.eSQLEdit_DataType.SQLNULL_FKEY, 0, false);
                    pSQLEdit.Fd("oeemp_ouqu_turno_data_inicio", "NULL", SQLEdit.eSQLEdit_DataType.SQLNULL_FKEY, 0, false);
                }

                // CreateSQL is called before SQL is read. The resulting insert runs immediately,
                // outside the transaction opened after the loop.
                pSQLEdit.CreateSQL();
                myConexao.Executar_Sql(pSQLEdit.SQL);

                i++;
            }

            String sInfo = "Período: " + dData_Inicial.ToString("dd/MM/yyyy") + " a " + dData_Final.ToString("dd/MM/yyyy");
            
            if(objOperador_Especifico == null)
                sInfo += " | Operador: TODOS";
            else
            {
                // The operator object is given this connection and Carregar is called before
                // Funcionario.Codigo and Apelido are read, since only its ID was needed for the
                // query.
                objOperador_Especifico.Conexao = myConexao;
                objOperador_Especifico.Carregar();
                sInfo += " | Operador: " + objOperador_Especifico.Funcionario.Codigo + "-" + objOperador_Especifico.Apelido;
            }

            // Only the source and the observation text carry content; the document and key are set
            // empty.
            clsCALTARIX_Evento_Params_Full pEventoParams = new clsCALTARIX_Evento_Params_Full();
            pEventoParams.Fonte = cntFonte_Evento_Processar;
            pEventoParams.Info_Observacoes = sInfo;
            pEventoParams.Documento = string.Empty;
            pEventoParams.Info_Chave = String.Empty;

            // Only the event registration runs inside this transaction; the per-record deletes and
            // inserts above were already executed.
            myConexao.Transacao_Begin();
            clsCALTARIX_Evento.Registrar_Evento(mySessao, myConexao, eEventos.OEE_Preparar_Repositorio, pEventoParams);
            myConexao.Transacao_Commit(false);
        }

        /// <summary>
        /// Picks the shift a record belongs to and writes its key and start into
        /// objDetalhe_Apontamento_Turno. A record inside today's shift takes that shift. Otherwise
        /// it goes to whichever neighbouring shift is nearer in minutes, and the previous shift
        /// also takes anything up to its own end, which matters for shifts that run past midnight.
        /// </summary>
        private void Desdobrar_Apontamento(DataRow drApontamento, eTipo_Desdobramento Tipo_Desdobramento, 
            ref clsOEE_Detalhe_Apontamento_Turno objDetalhe_Apontamento_Turno)
        {
            DateTime dApontamento = Convert.ToDateTime(drApontamento["prmd_apon_date"]);

            DateTime dTurno_Atual_Inicio = DateTime.MinValue;
            DateTime dTurno_Atual_Fim = DateTime.MinValue;

            DateTime dTurno_Anterior_Inicio = DateTime.MinValue;
            DateTime dTurno_Anterior_Fim = DateTime.MinValue;

            DateTime dTurno_Proximo_Inicio = DateTime.MinValue;
            DateTime dTurno_Proximo_Fim = DateTime.MinValue;

            String sTurno_Atual_Pkey = String.Empty;
            String sTurno_Anterior_Pkey = String.Empty;
            String sTurno_Proximo_Pkey = String.Empty;

            // Reset first so every path, including the one where no shift exists at all, leaves a
            // defined result.
            objDetalhe_Apontamento_Turno.Turno_Pkey = String.Empty;
            objDetalhe_Apontamento_Turno.Data_Inicio = DateTime.MinValue;

            /* IDENTIFICAÇÃO DO OPERADOR QUE TRABALHA NO TURNO DO HORÁRIO DE APONTAMENTO */
            Pegar_Parametro_Turnos(Tipo_Desdobramento, drApontamento, ref sTurno_Atual_Pkey, ref sTurno_Anterior_Pkey, ref sTurno_Proximo_Pkey, 
                ref dTurno_Atual_Inicio, ref dTurno_Atual_Fim, ref dTurno_Anterior_Inicio, ref dTurno_Anterior_Fim, ref dTurno_Proximo_Inicio, ref dTurno_Proximo_Fim);

            // Both ends are inclusive: with a 06:00–14:00 shift, records at exactly 06:00 and
            // 14:00 both stay in it. With no shift today, both bounds are DateTime.MinValue and
            // this test fails for any real record time.
            if (dApontamento >= dTurno_Atual_Inicio && dApontamento <= dTurno_Atual_Fim)
            {
                objDetalhe_Apontamento_Turno.Data_Inicio = dTurno_Atual_Inicio;
                objDetalhe_Apontamento_Turno.Turno_Pkey = sTurno_Atual_Pkey;
                return;
            }
            else
            {
                // Covers a previous shift that runs into today. A Sunday shift from 22:00 with one
                // end day ends Monday 06:00, so a Monday 04:00 record goes to the Sunday shift
                // even when Monday has its own shift from 06:00.
                if (dApontamento <= dTurno_Anterior_Fim)
                {
                    objDetalhe_Apontamento_Turno.Data_Inicio = dTurno_Anterior_Inicio;
                    objDetalhe_Apontamento_Turno.Turno_Pkey = sTurno_Anterior_Pkey;
                }
                else
                {
                    // The record lies in the gap between the previous shift's end and today's
                    // start. Example: the previous shift ends 22:00 and today starts 06:00; a
                    // record at 02:00 gives 240 minutes each way, and the tie is not less, so
                    // today's shift wins. At 01:00 it is 180 against 300, and the previous shift
                    // wins. This branch only runs when today has a shift, and then a previous one
                    // is always found, at worst the same weekday a week back.
                    if (dApontamento < dTurno_Atual_Inicio)
                    {
                        // The cast drops fractions, so a gap of 59 minutes 50 seconds counts as 59
                        // minutes on either side.
                        int iMus_Inicio = (int)dApontamento.Subtract(dTurno_Anterior_Fim).TotalMinutes;
                        int iMus_Fim = (int)dTurno_Atual_Inicio.Subtract(dApontamento).TotalMinutes;

                        if (iMus_Inicio < iMus_Fim)
                        {
                            objDetalhe_Apontamento_Turno.Data_Inicio = dTurno_Anterior_Inicio;
                            objDetalhe_Apontamento_Turno.Turno_Pkey = sTurno_Anterior_Pkey;
                        }
                        else
                        {
                            objDetalhe_Apontamento_Turno.Data_Inicio = dTurno_Atual_Inicio;
                            objDetalhe_Apontamento_Turno.Turno_Pkey = sTurno_Atual_Pkey;
                        }
                    }
                    else
                    {
                        // The record falls after today's shift has ended. It goes to today's shift
                        // (or the earlier shift when today has none) or the next scheduled one,
                        // whichever is nearer in minutes, and a tie again favours the later shift.
                        bool bSem_Turno_Atual = sTurno_Atual_Pkey == String.Empty;
                        // Example with a 06:00–14:00 shift every day: a Monday 15:00 record is 60
                        // minutes after Monday's end and 900 minutes before Tuesday's 06:00 start,
                        // so it stays in Monday's shift. At Monday 22:00 it is 480 against 480, a
                        // tie, so it goes to Tuesday.
                        int iMus_Inicio = (int)dApontamento.Subtract(bSem_Turno_Atual ? dTurno_Anterior_Fim : dTurno_Atual_Fim).TotalMinutes;
                        // When today has a shift, a next one always exists, at worst the same
                        // weekday a week ahead.
                        int iMus_Fim = (int)dTurno_Proximo_Inicio.Subtract(dApontamento).TotalMinutes;

                        if (iMus_Inicio < iMus_Fim)
                        {
                            objDetalhe_Apontamento_Turno.Data_Inicio = bSem_Turno_Atual ? dTurno_Anterior_Inicio : dTurno_Atual_Inicio;
                            objDetalhe_Apontamento_Turno.Turno_Pkey = bSem_Turno_Atual ? sTurno_Anterior_Pkey : sTurno_Atual_Pkey;
                        }
                        else
                        {
                            // When no weekday has a shift at all, every bound is DateTime.MinValue
                            // and iMus_Fim is hugely negative. This branch is then taken with an
                            // empty key, which Processar stores as NULL.
                            objDetalhe_Apontamento_Turno.Data_Inicio = dTurno_Proximo_Inicio;
                            objDetalhe_Apontamento_Turno.Turno_Pkey = sTurno_Proximo_Pkey;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Fills the key, start and end of today's shift if there is one, of the nearest earlier
        /// shift within the previous seven days and of the nearest later one within the next seven,
        /// for either the operator or the equipment. Any shift not found keeps an empty key and
        /// DateTime.MinValue bounds.
        /// </summary>
        private void Pegar_Parametro_Turnos(eTipo_Desdobramento Tipo_Desdobramento, DataRow drApontamento, 
            ref String sTurno_Atual_Pkey, ref String sTurno_Anterior_Pkey, ref String sTurno_Proximo_Pkey,
            ref DateTime dTurno_Atual_Inicio, ref DateTime dTurno_Atual_Fim, ref DateTime dTurno_Anterior_Inicio, ref DateTime dTurno_Anterior_Fim,
            ref DateTime dTurno_Proximo_Inicio, ref DateTime dTurno_Proximo_Fim)
        {
            DateTime dApontamento = Convert.ToDateTime(drApontamento["prmd_apon_date"]);

            dTurno_Atual_Inicio = DateTime.MinValue;
            dTurno_Atual_Fim = DateTime.MinValue;
            dTurno_Anterior_Inicio = DateTime.MinValue;
            dTurno_Anterior_Fim = DateTime.MinValue;
            dTurno_Proximo_Inicio = DateTime.MinValue;
            dTurno_Proximo_Fim = DateTime.MinValue;

            sTurno_Atual_Pkey = String.Empty;
            sTurno_Anterior_Pkey = String.Empty;
            sTurno_Proximo_Pkey = String.Empty;

            String[] sColuna_Fkey;
            String[] sColuna_Inicio;
            String[] sColuna_Fim;
            String[] sColuna_Soma_Turno;

            // Each array lists the week Sunday to Saturday three times, 21 entries, so today can
            // sit in the middle copy and offsets from -7 to +7 never leave the array.
            if (Tipo_Desdobramento == eTipo_Desdobramento.Operador)
            {
                sColuna_Fkey = new string[] {
                    "tcpr_dom_turn_fkey", "tcpr_seg_turn_fkey", "tcpr_ter_turn_fkey", "tcpr_qua_turn_fkey", "tcpr_qui_turn_fkey", "tcpr_sex_turn_fkey", "tcpr_sab_turn_fkey",
                    "tcpr_dom_turn_fkey", "tcpr_seg_turn_fkey", "tcpr_ter_turn_fkey", "tcpr_qua_turn_fkey", "tcpr_qui_turn_fkey", "tcpr_sex_turn_fkey", "tcpr_sab_turn_fkey",
                    "tcpr_dom_turn_fkey", "tcpr_seg_turn_fkey", "tcpr_ter_turn_fkey", "tcpr_qua_turn_fkey", "tcpr_qui_turn_fkey", "tcpr_sex_turn_fkey", "tcpr_sab_turn_fkey"};
                sColuna_Inicio = new string[] {
                    "Dom_Inicio", "Seg_Inicio", "Ter_Inicio", "Qua_Inicio", "Qui_Inicio", "Sex_Inicio", "Sab_Inicio",
                    "Dom_Inicio", "Seg_Inicio", "Ter_Inicio", "Qua_Inicio", "Qui_Inicio", "Sex_Inicio", "Sab_Inicio",
                    "Dom_Inicio", "Seg_Inicio", "Ter_Inicio", "Qua_Inicio", "Qui_Inicio", "Sex_Inicio", "Sab_Inicio"};
                sColuna_Fim = new string[] {
                    "Dom_Fim", "Seg_Fim", "Ter_Fim", "Qua_Fim", "Qui_Fim", "Sex_Fim", "Sab_Fim",
                    "Dom_Fim", "Seg_Fim", "Ter_Fim", "Qua_Fim", "Qui_Fim", "Sex_Fim", "Sab_Fim",
                    "Dom_Fim", "Seg_Fim", "Ter_Fim", "Qua_Fim", "Qui_Fim", "Sex_Fim", "Sab_Fim"};
                sColuna_Soma_Turno = new string[] {
                    "Dom_Soma_Turno", "Seg_Soma_Turno", "Ter_Soma_Turno", "Qua_Soma_Turno", "Qui_Soma_Turno", "Sex_Soma_Turno", "Sab_Soma_Turno",
                    "Dom_Soma_Turno", "Seg_Soma_Turno", "Ter_Soma_Turno", "Qua_Soma_Turno", "Qui_Soma_Turno", "Sex_Soma_Turno", "Sab_Soma_Turno",
                    "Dom_Soma_Turno", "Seg_Soma_Turno", "Ter_Soma_Turno", "Qua_Soma_Turno", "Qui_Soma_Turno", "Sex_Soma_Turno", "Sab_Soma_Turno"};
            }
            else
            {
                sColuna_Fkey = new string[] {
                    "ouqu_dom_turn_fkey", "ouqu_seg_turn_fkey", "ouqu_ter_turn_fkey", "ouqu_qua_turn_fkey", "ouqu_qui_turn_fkey", "ouqu_sex_turn_fkey", "ouqu_sab_turn_fkey",
                    "ouqu_dom_turn_fkey", "ouqu_seg_turn_fkey", "ouqu_ter_turn_fkey", "ouqu_qua_turn_fkey", "ouqu_qui_turn_fkey", "ouqu_sex_turn_fkey", "ouqu_sab_turn_fkey",
                    "ouqu_dom_turn_fkey", "ouqu_seg_turn_fkey", "ouqu_ter_turn_fkey", "ouqu_qua_turn_fkey", "ouqu_qui_turn_fkey", "ouqu_sex_turn_fkey", "ouqu_sab_turn_fkey"};
                sColuna_Inicio = new string[] {
                    "Ouqu_Dom_Inicio", "Ouqu_Seg_Inicio", "Ouqu_Ter_Inicio", "Ouqu_Qua_Inicio", "Ouqu_Qui_Inicio", "Ouqu_Sex_Inicio", "Ouqu_Sab_Inicio",
                    "Ouqu_Dom_Inicio", "Ouqu_Seg_Inicio", "Ouqu_Ter_Inicio", "Ouqu_Qua_Inicio", "Ouqu_Qui_Inicio", "Ouqu_Sex_Inicio", "Ouqu_Sab_Inicio",
                    "Ouqu_Dom_Inicio", "Ouqu_Seg_Inicio", "Ouqu_Ter_Inicio", "Ouqu_Qua_Inicio", "Ouqu_Qui_Inicio", "Ouqu_Sex_Inicio", "Ouqu_Sab_Inicio"};
                sColuna_Fim = new string[] {
                    "Ouqu_Dom_Fim", "Ouqu_Seg_Fim", "Ouqu_Ter_Fim", "Ouqu_Qua_Fim", "Ouqu_Qui_Fim", "Ouqu_Sex_Fim", "Ouqu_Sab_Fim",
                    "Ouqu_Dom_Fim", "Ouqu_Seg_Fim", "Ouqu_Ter_Fim", "Ouqu_Qua_Fim", "Ouqu_Qui_Fim", "Ouqu_Sex_Fim", "Ouqu_Sab_Fim",
                    "Ouqu_Dom_Fim", "Ouqu_Seg_Fim", "Ouqu_Ter_Fim", "Ouqu_Qua_Fim", "Ouqu_Qui_Fim", "Ouqu_Sex_Fim", "Ouqu_Sab_Fim"};
                sColuna_Soma_Turno = new string[] {
                    "Ouqu_Dom_Soma_Turno", "Ouqu_Seg_Soma_Turno", "Ouqu_Ter_Soma_Turno", "Ouqu_Qua_Soma_Turno", "Ouqu_Qui_Soma_Turno", "Ouqu_Sex_Soma_Turno", "Ouqu_Sab_Soma_Turno",
                    "Ouqu_Dom_Soma_Turno", "Ouqu_Seg_Soma_Turno", "Ouqu_Ter_Soma_Turno", "Ouqu_Qua_Soma_Turno", "Ouqu_Qui_Soma_Turno", "Ouqu_Sex_Soma_Turno", "Ouqu_Sab_Soma_Turno",
                    "Ouqu_Dom_Soma_Turno", "Ouqu_Seg_Soma_Turno", "Ouqu_Ter_Soma_Turno", "Ouqu_Qua_Soma_Turno", "Ouqu_Qui_Soma_Turno", "Ouqu_Sex_Soma_Turno", "Ouqu_Sab_Soma_Turno"};
            }

            // Maps today into the middle copy, with Sunday at 7 and Saturday at 13. Every weekday
            // is covered, so the -1 starting value never survives. Example: Sunday at 7 looks back
            // to index 6, the Saturday before, and Saturday at 13 looks ahead to index 14, the
            // Sunday after.
            int iPosicao_Dia = -1;
            if (dApontamento.DayOfWeek == DayOfWeek.Sunday) iPosicao_Dia = 07;
            if (dApontamento.DayOfWeek == DayOfWeek.Monday) iPosicao_Dia = 08;
            if (dApontamento.DayOfWeek == DayOfWeek.Tuesday) iPosicao_Dia = 09;
            if (dApontamento.DayOfWeek == DayOfWeek.Wednesday) iPosicao_Dia = 10;
            if (dApontamento.DayOfWeek == DayOfWeek.Thursday) iPosicao_Dia = 11;
            if (dApontamento.DayOfWeek == DayOfWeek.Friday) iPosicao_Dia = 12;
            if (dApontamento.DayOfWeek == DayOfWeek.Saturday) iPosicao_Dia = 13;

            // Today's shift exists only when its key column is non-empty; DBNull from the LEFT
            // JOIN reads as empty.
            if (drApontamento[sColuna_Fkey[iPosicao_Dia]].ToString() != String.Empty)
            {
                sTurno_Atual_Pkey = drApontamento[sColuna_Fkey[iPosicao_Dia]].ToString();
                Pegar_Inicio_Fim(ref dTurno_Atual_Inicio, ref dTurno_Atual_Fim, sColuna_Inicio[iPosicao_Dia], sColuna_Fim[iPosicao_Dia], sColuna_Soma_Turno[iPosicao_Dia],
                    drApontamento, 0);
            }

            // Searches back one day at a time and stops at the first weekday with a shift; the
            // offset passed along moves the date to that day. At -7 it reaches today's weekday a
            // week earlier, so whenever today has a shift a previous one is found.
            if (drApontamento[sColuna_Fkey[iPosicao_Dia - 1]].ToString() != String.Empty)
            {
                sTurno_Anterior_Pkey = drApontamento[sColuna_Fkey[iPosicao_Dia - 1]].ToString();
                Pegar_Inicio_Fim(ref dTurno_Anterior_Inicio, ref dTurno_Anterior_Fim, sColuna_Inicio[iPosicao_Dia - 1], sColuna_Fim[iPosicao_Dia - 1],
                    sColuna_Soma_Turno[iPosicao_Dia - 1], drApontamento, -1);
            }
            else if (drApontamento[sColuna_Fkey[iPosicao_Dia - 2]].ToString() != String.Empty)
            {
                sTurno_Anterior_Pkey = drApontamento[sColuna_Fkey[iPosicao_Dia - 2]].ToString();
                Pegar_Inicio_Fim(ref dTurno_Anterior_Inicio, ref dTurno_Anterior_Fim, sColuna_Inicio[iPosicao_Dia - 2], sColuna_Fim[iPosicao_Dia - 2],
                    sColuna_Soma_Turno[iPosicao_Dia - 2], drApontamento, -2);
            }
            else if (drApontamento[sColuna_Fkey[iPosicao_Dia - 3]].ToString() != String.Empty)
            {
                sTurno_Anterior_Pkey = drApontamento[sColuna_Fkey[iPosicao_Dia - 3]].ToString();
                Pegar_Inicio_Fim(ref dTurno_Anterior_Inicio, ref dTurno_Anterior_Fim, sColuna_Inicio[iPosicao_Dia - 3], sColuna_Fim[iPosicao_Dia - 3],
                    sColuna_Soma_Turno[iPosicao_Dia - 3], drApontamento, -3);
            }
            else if (drApontamento[sColuna_Fkey[iPosicao_Dia - 4]].ToString() != String.Empty)
            {
                sTurno_Anterior_Pkey = drApontamento[sColuna_Fkey[iPosicao_Dia - 4]].ToString();
                Pegar_Inicio_Fim(ref dTurno_Anterior_Inicio, ref dTurno_Anterior_Fim, sColuna_Inicio[iPosicao_Dia - 4], sColuna_Fim[iPosicao_Dia - 4],
                    sColuna_Soma_Turno[iPosicao_Dia - 4], drApontamento, -4);
            }
            else if (drApontamento[sColuna_Fkey[iPosicao_Dia - 5]].ToString() != String.Empty)
            {
                sTurno_Anterior_Pkey = drApontamento[sColuna_Fkey[iPosicao_Dia - 5]].ToString();
                Pegar_Inicio_Fim(ref dTurno_Anterior_Inicio, ref dTurno_Anterior_Fim, sColuna_Inicio[iPosicao_Dia - 5], sColuna_Fim[iPosicao_Dia - 5],
                    sColuna_Soma_Turno[iPosicao_Dia - 5], drApontamento, -5);
            }
            else if (drApontamento[sColuna_Fkey[iPosicao_Dia - 6]].ToString() != String.Empty)
            {
                sTurno_Anterior_Pkey = drApontamento[sColuna_Fkey[iPosicao_Dia - 6]].ToString();
                Pegar_Inicio_Fim(ref dTurno_Anterior_Inicio, ref dTurno_Anterior_Fim, sColuna_Inicio[iPosicao_Dia - 6], sColuna_Fim[iPosicao_Dia - 6],
                    sColuna_Soma_Turno[iPosicao_Dia - 6], drApontamento, -6);
            }
            else if (drApontamento[sColuna_Fkey[iPosicao_Dia - 7]].ToString() != String.Empty)
            {
                sTurno_Anterior_Pkey = drApontamento[sColuna_Fkey[iPosicao_Dia - 7]].ToString();
                Pegar_Inicio_Fim(ref dTurno_Anterior_Inicio, ref dTurno_Anterior_Fim, sColuna_Inicio[iPosicao_Dia - 7], sColuna_Fim[iPosicao_Dia - 7],
                    sColuna_Soma_Turno[iPosicao_Dia - 7], drApontamento, -7);
            }

            // Same search forward, with +7 being today's weekday a week later. Example: for a
            // Friday record with shifts only Monday to Friday, the search skips Saturday and
            // Sunday and takes Monday at offset +3.
            if (drApontamento[sColuna_Fkey[iPosicao_Dia + 1]].ToString() != String.Empty)
            {
                sTurno_Proximo_Pkey = drApontamento[sColuna_Fkey[iPosicao_Dia + 1]].ToString();
                Pegar_Inicio_Fim(ref dTurno_Proximo_Inicio, ref dTurno_Proximo_Fim, sColuna_Inicio[iPosicao_Dia + 1], sColuna_Fim[iPosicao_Dia + 1],
                    sColuna_Soma_Turno[iPosicao_Dia + 1], drApontamento, 1);
            }
            else if (drApontamento[sColuna_Fkey[iPosicao_Dia + 2]].ToString() != String.Empty)
            {
                sTurno_Proximo_Pkey = drApontamento[sColuna_Fkey[iPosicao_Dia + 2]].ToString();
                Pegar_Inicio_Fim(ref dTurno_Proximo_Inicio, ref dTurno_Proximo_Fim, sColuna_Inicio[iPosicao_Dia + 2], sColuna_Fim[iPosicao_Dia + 2],
                    sColuna_Soma_Turno[iPosicao_Dia + 2], drApontamento, 2);
            }
            else if (drApontamento[sColuna_Fkey[iPosicao_Dia + 3]].ToString() != String.Empty)
            {
                sTurno_Proximo_Pkey = drApontamento[sColuna_Fkey[iPosicao_Dia + 3]].ToString();
                Pegar_Inicio_Fim(ref dTurno_Proximo_Inicio, ref dTurno_Proximo_Fim, sColuna_Inicio[iPosicao_Dia + 3], sColuna_Fim[iPosicao_Dia + 3],
                    sColuna_Soma_Turno[iPosicao_Dia + 3], drApontamento, 3);
            }
            else if (drApontamento[sColuna_Fkey[iPosicao_Dia + 4]].ToString() != String.Empty)
            {
                sTurno_Proximo_Pkey = drApontamento[sColuna_Fkey[iPosicao_Dia + 4]].ToString();
                Pegar_Inicio_Fim(ref dTurno_Proximo_Inicio, ref dTurno_Proximo_Fim, sColuna_Inicio[iPosicao_Dia + 4], sColuna_Fim[iPosicao_Dia + 4],
                    sColuna_Soma_Turno[iPosicao_Dia + 4], drApontamento, 4);
            }
            else if (drApontamento[sColuna_Fkey[iPosicao_Dia + 5]].ToString() != String.Empty)
            {
                sTurno_Proximo_Pkey = drApontamento[sColuna_Fkey[iPosicao_Dia + 5]].ToString();
                Pegar_Inicio_Fim(ref dTurno_Proximo_Inicio, ref dTurno_Proximo_Fim, sColuna_Inicio[iPosicao_Dia + 5], sColuna_Fim[iPosicao_Dia + 5],
                    sColuna_Soma_Turno[iPosicao_Dia + 5], drApontamento, 5);
            }
            else if (drApontamento[sColuna_Fkey[iPosicao_Dia + 6]].ToString() != String.Empty)
            {
                sTurno_Proximo_Pkey = drApontamento[sColuna_Fkey[iPosicao_Dia + 6]].ToString();
                Pegar_Inicio_Fim(ref dTurno_Proximo_Inicio, ref dTurno_Proximo_Fim, sColuna_Inicio[iPosicao_Dia + 6], sColuna_Fim[iPosicao_Dia + 6],
                    sColuna_Soma_Turno[iPosicao_Dia + 6], drApontamento, 6);
            }
            else if (drApontamento[sColuna_Fkey[iPosicao_Dia + 7]].ToString() != String.Empty)
            {
                sTurno_Proximo_Pkey = drApontamento[sColuna_Fkey[iPosicao_Dia + 7]].ToString();
                Pegar_Inicio_Fim(ref dTurno_Proximo_Inicio, ref dTurno_Proximo_Fim, sColuna_Inicio[iPosicao_Dia + 7], sColuna_Fim[iPosicao_Dia + 7],
                    sColuna_Soma_Turno[iPosicao_Dia + 7], drApontamento, 7);
            }
        }

        /// <summary>
        /// Turns one weekday's shift into real date-times. The start is the record's date moved by
        /// iDesvio days with the shift's start time; the end is that date plus turn_dia_final days
        /// with the shift's end time.
        /// </summary>
        private void Pegar_Inicio_Fim(ref DateTime dInicio, ref DateTime dFim,
            String sCampo_Inicio, String sCampo_Fim, String sCampo_Soma_Turno, DataRow drApontamento,
            int iDesvio)
        {
            DateTime dApontamento = Convert.ToDateTime(drApontamento["prmd_apon_date"]);

            dApontamento = dApontamento.AddDays(iDesvio);
            
            // Only the time of day is taken from the shift's start column; the date part comes
            // from the shifted record date.
            dInicio = Convert.ToDateTime(dApontamento.ToString("yyyy-MM-dd") + " " +
                Convert.ToDateTime(drApontamento[sCampo_Inicio]).ToString("HH:mm:ss"));
            // Example: for a Monday 23:30 record with iDesvio 0 and a shift from 22:00 to 06:00
            // with a turn_dia_final of 1, the shift runs from Monday 22:00 to Tuesday 06:00.
            dFim = Convert.ToDateTime(dApontamento.AddDays(Convert.ToInt16(drApontamento[sCampo_Soma_Turno])).ToString("yyyy-MM-dd") + " " +
                Convert.ToDateTime(drApontamento[sCampo_Fim]).ToString("HH:mm:ss"));
        }
    }
}
