/*
 * Builds per-day equipment map rows in OEE_Mapa_Equipamento for a date range. For each equipment
 * returned by a stored procedure it raises a progress event, calls a reset procedure, inserts one
 * availability row per period per day, and then inserts stop rows clipped to availability.
 * Availability comes from the equipment's weekday shift settings, or from a full
 * midnight-to-midnight day. clsKPI sends every read and write through the connection given at
 * construction. The step order inside Processar matters: stop processing fetches rows with the
 * same oeede_ columns that the availability step has just inserted. clsKPI_Periodo carries a time
 * span whose Tempo, in minutes, is the value stored.
 */
using CALTARIX;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace BriveVan.Objetos.Processamentos.KPI
{
    public class clsKPI
    {
        /// <summary>
        /// Both are supplied by the constructor; every stored procedure call and every insert in
        /// this class goes through myConexao.
        /// </summary>
        clsSessao mySessao;
        ConexaoSqlClient myConexao;

        /// <summary>
        /// Raised once per equipment, before that equipment's reset and inserts run, so a
        /// subscriber can show which item is being processed and how far along the run is.
        /// </summary>
        public event EventHandler<clsKPI_Equipamento_EventArgs> CALTARIX_ProcessamentoAtual;

        public clsKPI(clsSessao objSessao, ConexaoSqlClient objConexao)
        {
            this.mySessao = objSessao;
            this.myConexao = objConexao;
        }

        /// <summary>
        /// Runs the whole pipeline for each equipment and for each day from dData_Inicial to
        /// dData_Final, both ends included. objParam chooses between one specific equipment and
        /// DBNull, and it also sets the availability rules used further down.
        /// </summary>
        public void Processar(DateTime dData_Inicial, DateTime dData_Final, clsKPI_Equipamento_Param objParam)
        {
            Stored_Procedure objStored = new Stored_Procedure("sp_clsKPI_Processar_Pegar_Equipamentos");
            // With no specific equipment, DBNull is sent for @ouqu_pkey in place of an ID, and the
            // procedure's result decides which equipment rows come back.
            if(objParam.Equipamento_Especifico != null)
            {
                objStored.Adicionar_Parametro("@ouqu_pkey", SqlDbType.Char, objParam.Equipamento_Especifico.ID, false);
            }
            else
            {
                objStored.Adicionar_Parametro("@ouqu_pkey", SqlDbType.Char, DBNull.Value, false);
            }
            this.myConexao.Carregar_Stored_Procedure(objStored);

            // This is a 1-based counter, so the last event reports Progresso_Atual equal to Total.
            // With three rows, for example, the events report 1/3, 2/3 and 3/3.
            int iControlador = 1;
            foreach(DataRow drLinha in objStored.Retorno_DataSet.Tables[0].Rows)
            {
                clsKPI_Equipamento_EventArgs objEventArgs = new clsKPI_Equipamento_EventArgs();
                // The display text is the upper-cased description followed by the upper-cased memo
                // in brackets.
                objEventArgs.Equipamento = drLinha["ouqu_desc"].ToString().ToUpper() + " [" + drLinha["ouqu_memo"].ToString().ToUpper() + "]";
                objEventArgs.Progresso_Atual = iControlador;
                objEventArgs.Total = objStored.Retorno_DataSet.Tables[0].Rows.Count;
                // The null-conditional call lets the run proceed when nothing is subscribed.
                this.CALTARIX_ProcessamentoAtual?.Invoke(this, objEventArgs);
                
                //Reset
                Stored_Procedure objStored_Reset = new Stored_Procedure("sp_clsKPI_Processar_Reset");
                // The reset runs for this equipment over the same date range, before any insert
                // for it, so it sees the table as it stood before this run's rows were added.
                objStored_Reset.Adicionar_Parametro("@oeede_ouqu_fkey", SqlDbType.Char, drLinha["ouqu_pkey"].ToString(), false);
                objStored_Reset.Adicionar_Parametro("@Data_Inicial", SqlDbType.Date, dData_Inicial, false);
                objStored_Reset.Adicionar_Parametro("@Data_Final", SqlDbType.Date, dData_Final, false);
                // Availability has to be written before stops are processed, because
                // _Processar_Paradas loads the availability rows for each day and clips stops to
                // them.
                this.myConexao.Executar_Stored_Procedure(objStored_Reset);

                //Disponibilidade
                this._Processar_Disponibilidade(new clsEquipamento(null) { ID = drLinha["ouqu_pkey"].ToString() }, dData_Inicial, dData_Final, objParam);

                //Paradas
                this._Processar_Paradas(new clsEquipamento(null) { ID = drLinha["ouqu_pkey"].ToString() }, dData_Inicial, dData_Final, objParam);

                // The counter advances only after all work for the row is done, so the next event
                // reports the next position.
                iControlador++;
            }
        }

        /// <summary>
        /// For each day this builds a list of availability periods and inserts one row per period.
        /// Each row has oeede_tempo_disponivel set to the period's minutes and all other time
        /// columns set to zero. Stop rows are added later by a separate pass.
        /// </summary>
        private void _Processar_Disponibilidade(clsEquipamento objEquipamento, DateTime dData_Inicial, DateTime dData_Final, clsKPI_Equipamento_Param objParam)
        {
            foreach (DateTime dDia in this.EachDay(dData_Inicial, dData_Final))
            {
                List<clsKPI_Periodo> listDisponibilidades = new List<clsKPI_Periodo>();

                // In 24-hour mode the day becomes a single period from midnight to the next
                // midnight, so Tempo is 1440 and no shift is queried.
                if (objParam.Assumir_Turno_24_Horas)
                {
                    clsKPI_Periodo objPeriodo = new clsKPI_Periodo();
                    objPeriodo.Hora_Inicio = Convert.ToDateTime(dDia.ToString("yyyy-MM-dd 00:00:00"));
                    objPeriodo.Hora_Termino = Convert.ToDateTime(dDia.AddDays(1).ToString("yyyy-MM-dd 00:00:00"));
                    listDisponibilidades.Add(objPeriodo);
                }
                else
                {
                    // The shift row is fetched again for every day, although it depends only on
                    // the equipment. Only the first row is read, so the procedure is expected to
                    // return at least one row.
                    Stored_Procedure objStored = new Stored_Procedure("sp_clsKPI_Processar_Disponibilidade_Pegar_Turno");
                    objStored.Adicionar_Parametro("@ouqu_pkey", SqlDbType.Char, objEquipamento.ID, false);
                    this.myConexao.Carregar_Stored_Procedure(objStored);

                    this._Pegar_Disponibilidade_Dia(objEquipamento, objStored.Retorno_DataSet.Tables[0].Rows[0], dDia, out listDisponibilidades);
                }

                foreach (clsKPI_Periodo objDisponibilidade in listDisponibilidades)
                {
                    // A period whose end is not after its start has a Tempo of zero or less. Such
                    // a period is inserted only when Processar_Sem_Disponibilidade is set. An
                    // empty weekday shift gives a 00:00–00:00 period with Tempo 0, which this
                    // check filters out.
                    if (objDisponibilidade.Tempo > 0 || objParam.Processar_Sem_Disponibilidade)
                    {
                        // SQLEdit collects the field values and CreateSQL produces the statement
                        // text that Executar_Sql then runs.
                        SQLEdit objEdit = new SQLEdit();
                        objEdit.AddNew("OEE_Mapa_Equipamento", SQLEdit.eType.Incluir);
                        objEdit.Fd("oeede_ouqu_fkey", objEquipamento.ID, SQLEdit.eSQLEdit_DataType.eChar, 0, false);
                        objEdit.Fd("oeede_data", dDia, SQLEdit.eSQLEdit_DataType.eDate);
                        objEdit.Fd("oeede_hora_inicio", objDisponibilidade.Hora_Inicio, SQLEdit.eSQLEdit_DataType.eDate);
                        objEdit.Fd("oeede_hora_fim", objDisponibilidade.Hora_Termino, SQLEdit.eSQLEdit_DataType.eDate);
                        objEdit.Fd("oeede_tempo_disponivel", objDisponibilidade.Tempo, SQLEdit.eSQLEdit_DataType.eInt);
                        objEdit.Fd("oeede_tempo_parada", 0, SQLEdit.eSQLEdit_DataType.eInt);
                        objEdit.Fd("oeede_tempo_producao", 0, SQLEdit.eSQLEdit_DataType.eInt);
                        objEdit.Fd("oeede_tempo_setup", 0, SQLEdit.eSQLEdit_DataType.eInt);
                        objEdit.Fd("oeede_tempo_retrabalho", 0, SQLEdit.eSQLEdit_DataType.eInt);

                        // A 24-hour period has no shift behind it, so the shift foreign key is
                        // stored as DB null. Otherwise it stores the Turn_Pkey that came with the
                        // period.
                        if (objParam.Assumir_Turno_24_Horas)
                        {
                            objEdit.Fd("oeede_disponibilidade_turn_fkey", "NULL", SQLEdit.eSQLEdit_DataType.eDBNull);
                        }
                        else
                        {
                            objEdit.Fd("oeede_disponibilidade_turn_fkey", objDisponibilidade.Turn_Pkey, SQLEdit.eSQLEdit_DataType.eChar, 0);
                        }
                        // Availability rows never reference a stop, so oeede_prmd_fkey stays null.
                        // Only the rows from _Processar_Paradas fill it.
                        objEdit.Fd("oeede_prmd_fkey", "NULL", SQLEdit.eSQLEdit_DataType.eDBNull);
                        objEdit.CreateSQL();

                        this.myConexao.Executar_Sql(objEdit.SQL);
                    }
                }
            }
        }

        /// <summary>
        /// Turns the shift settings into periods for one calendar day. There is up to one period
        /// for the current weekday's shift and, if the previous weekday's shift crossed midnight,
        /// one more for its tail. For example, with a Monday shift of 22:00–06:00 marked as
        /// crossing midnight, Monday gets 22:00–00:00 (120 min) and Tuesday gets 00:00–06:00 under
        /// Monday's shift key.
        /// </summary>
        private void _Pegar_Disponibilidade_Dia(clsEquipamento objEquipamento, DataRow drRow, DateTime dDia_Atual, out List<clsKPI_Periodo> listDisponibilidades)
        {
            listDisponibilidades = new List<clsKPI_Periodo>();

            DateTime dTurno_Atual_Inicio = DateTime.MinValue;
            DateTime dTurno_Atual_Fim = DateTime.MinValue;
            string sTurno_Atual_Pkey = string.Empty;
            bool bTurno_Atual_Virada_Turno = false;

            DateTime dTurno_Anterior_Inicio = DateTime.MinValue;
            DateTime dTurno_Anterior_Fim = DateTime.MinValue;
            string sTurno_Anterior_Pkey = string.Empty;
            bool bTurno_Anterior_Virada_Turno = false;

            // All eight values come back through out parameters. A weekday without a shift keeps
            // MinValue times, an empty key and false.
            this.Pegar_Parametro_Turnos(
                drRow, 
                dDia_Atual, 
                out sTurno_Atual_Pkey, out sTurno_Anterior_Pkey,
                out dTurno_Atual_Inicio, out dTurno_Atual_Fim, 
                out dTurno_Anterior_Inicio, out dTurno_Anterior_Fim, 
                out bTurno_Atual_Virada_Turno, out bTurno_Anterior_Virada_Turno
            );

            // A shift that crosses midnight is cut at the next midnight, and the part after
            // midnight is added when the following day is processed.
            if (bTurno_Atual_Virada_Turno)
            {
                clsKPI_Periodo objPeriodo1 = new clsKPI_Periodo();
                // Only the time of day from the stored shift start is kept, and it is placed on
                // the day being processed.
                objPeriodo1.Hora_Inicio = Convert.ToDateTime(dDia_Atual.ToString("yyyy-MM-dd") + " " + dTurno_Atual_Inicio.ToString("HH:mm"));
                objPeriodo1.Hora_Termino = Convert.ToDateTime(dDia_Atual.AddDays(1).ToString("yyyy-MM-dd") + " 00:00:00");
                objPeriodo1.Turn_Pkey = sTurno_Atual_Pkey;
                listDisponibilidades.Add(objPeriodo1);
            }
            else
            {
                // The same-day case takes start and end times from the shift. If the weekday has
                // no shift, both are MinValue, which formats as 00:00, and the period has zero
                // length.
                clsKPI_Periodo objPeriodo1 = new clsKPI_Periodo();
                objPeriodo1.Hora_Inicio = Convert.ToDateTime(dDia_Atual.ToString("yyyy-MM-dd") + " " + dTurno_Atual_Inicio.ToString("HH:mm"));
                objPeriodo1.Hora_Termino = Convert.ToDateTime(dDia_Atual.ToString("yyyy-MM-dd") + " " + dTurno_Atual_Fim.ToString("HH:mm"));
                objPeriodo1.Turn_Pkey = sTurno_Atual_Pkey;
                listDisponibilidades.Add(objPeriodo1);
            }

            // Only the after-midnight part of the previous weekday's shift counts here. A previous
            // shift that ended the same day adds nothing to today.
            if (bTurno_Anterior_Virada_Turno)
            {
                clsKPI_Periodo objPeriodo3 = new clsKPI_Periodo();
                objPeriodo3.Hora_Inicio = Convert.ToDateTime(dDia_Atual.ToString("yyyy-MM-dd") + " 00:00:00");
                objPeriodo3.Hora_Termino = Convert.ToDateTime(dDia_Atual.ToString("yyyy-MM-dd") + " " + dTurno_Anterior_Fim.ToString("HH:mm"));
                objPeriodo3.Turn_Pkey = sTurno_Anterior_Pkey;
                listDisponibilidades.Add(objPeriodo3);
            }
        }

        /// <summary>
        /// Reads the shift key, start, end and crossing flag for the given date's weekday and for
        /// the weekday before it, from columns of the equipment shift row. The out values start at
        /// neutral defaults, so a missing shift leaves them unchanged.
        /// </summary>
        private void Pegar_Parametro_Turnos(DataRow drRegistro, DateTime dData_Registro, out string sTurno_Atual_Pkey, out string sTurno_Anterior_Pkey, out DateTime dTurno_Atual_Inicio, out DateTime dTurno_Atual_Fim, out DateTime dTurno_Anterior_Inicio, out DateTime dTurno_Anterior_Fim, out bool bTurno_Atual_Virada_Turno, out bool bTurno_Anterior_Virada_Turno)
        {
            dTurno_Atual_Inicio = DateTime.MinValue;
            dTurno_Atual_Fim = DateTime.MinValue;
            dTurno_Anterior_Inicio = DateTime.MinValue;
            dTurno_Anterior_Fim = DateTime.MinValue;
            sTurno_Atual_Pkey = string.Empty;
            sTurno_Anterior_Pkey = string.Empty;
            bTurno_Atual_Virada_Turno = false;
            bTurno_Anterior_Virada_Turno = false;

            // The seven weekday column names are repeated three times, so index-1 from the middle
            // copy (positions 7–13) still lands on a valid entry. Sunday maps to 7, and 7-1 = 6
            // gives Saturday, the day before.
            string[] aCampo_Turno = new string[]{ 
                "ouqu_dom_turn_fkey", "ouqu_seg_turn_fkey", "ouqu_ter_turn_fkey", "ouqu_qua_turn_fkey", "ouqu_qui_turn_fkey", "ouqu_sex_turn_fkey", "ouqu_sab_turn_fkey", 
                "ouqu_dom_turn_fkey", "ouqu_seg_turn_fkey", "ouqu_ter_turn_fkey", "ouqu_qua_turn_fkey", "ouqu_qui_turn_fkey", "ouqu_sex_turn_fkey", "ouqu_sab_turn_fkey", 
                "ouqu_dom_turn_fkey", "ouqu_seg_turn_fkey", "ouqu_ter_turn_fkey", "ouqu_qua_turn_fkey", "ouqu_qui_turn_fkey", "ouqu_sex_turn_fkey", "ouqu_sab_turn_fkey" 
            };
            // These arrays are aligned with aCampo_Turno, so one index picks the key, start, end
            // and crossing flag of the same weekday.
            string[] sCampo_Inicio = new string[]
            {                
                "Dom_Inicio", "Seg_Inicio", "Ter_Inicio", "Qua_Inicio", "Qui_Inicio", "Sex_Inicio", "Sab_Inicio",
                "Dom_Inicio", "Seg_Inicio", "Ter_Inicio", "Qua_Inicio", "Qui_Inicio", "Sex_Inicio", "Sab_Inicio",
                "Dom_Inicio", "Seg_Inicio", "Ter_Inicio", "Qua_Inicio", "Qui_Inicio", "Sex_Inicio", "Sab_Inicio"
            };
            string[] sCampo_Fim = new string[]
            {                
                "Dom_Fim", "Seg_Fim", "Ter_Fim", "Qua_Fim", "Qui_Fim", "Sex_Fim", "Sab_Fim",
                "Dom_Fim", "Seg_Fim", "Ter_Fim", "Qua_Fim", "Qui_Fim", "Sex_Fim", "Sab_Fim",
                "Dom_Fim", "Seg_Fim", "Ter_Fim", "Qua_Fim", "Qui_Fim", "Sex_Fim", "Sab_Fim"
            };
            string[] sCampo_Virada_Turno = new string[]
            {                
                "Dom_Soma_Turno", "Seg_Soma_Turno", "Ter_Soma_Turno", "Qua_Soma_Turno", "Qui_Soma_Turno", "Sex_Soma_Turno", "Sab_Soma_Turno",
                "Dom_Soma_Turno", "Seg_Soma_Turno", "Ter_Soma_Turno", "Qua_Soma_Turno", "Qui_Soma_Turno", "Sex_Soma_Turno", "Sab_Soma_Turno",
                "Dom_Soma_Turno", "Seg_Soma_Turno", "Ter_Soma_Turno", "Qua_Soma_Turno", "Qui_Soma_Turno", "Sex_Soma_Turno", "Sab_Soma_Turno"
            };

            // All seven DayOfWeek values are handled, so the index always ends up between 7 and
            // 13.
            int iPosCampoDia = -1;
            if(dData_Registro.DayOfWeek == DayOfWeek.Sunday) { iPosCampoDia = 7; }
            else if(dData_Registro.DayOfWeek == DayOfWeek.Monday) { iPosCampoDia = 8; }
            else if(dData_Registro.DayOfWeek == DayOfWeek.Tuesday) { iPosCampoDia = 9; }
            else if(dData_Registro.DayOfWeek == DayOfWeek.Wednesday) { iPosCampoDia = 10; }
            else if(dData_Registro.DayOfWeek == DayOfWeek.Thursday) { iPosCampoDia = 11; }
            else if(dData_Registro.DayOfWeek == DayOfWeek.Friday) { iPosCampoDia = 12; }
            else if(dData_Registro.DayOfWeek == DayOfWeek.Saturday) { iPosCampoDia = 13; }
            
            // The current weekday's values are loaded only when its shift key column reads as
            // non-empty.
            if(drRegistro[aCampo_Turno[iPosCampoDia]].ToString() != string.Empty)
            {
                sTurno_Atual_Pkey = drRegistro[aCampo_Turno[iPosCampoDia]].ToString();
                dTurno_Atual_Inicio = Convert.ToDateTime(drRegistro[sCampo_Inicio[iPosCampoDia]]);
                dTurno_Atual_Fim = Convert.ToDateTime(drRegistro[sCampo_Fim[iPosCampoDia]]);
                bTurno_Atual_Virada_Turno = Convert.ToBoolean(drRegistro[sCampo_Virada_Turno[iPosCampoDia]]);
            }

            // The same rule applies to the previous weekday. Its crossing flag decides whether
            // today gets an early-morning period.
            if (drRegistro[aCampo_Turno[iPosCampoDia-1]].ToString() != string.Empty)
            {
                sTurno_Anterior_Pkey = drRegistro[aCampo_Turno[iPosCampoDia-1]].ToString();
                dTurno_Anterior_Inicio = Convert.ToDateTime(drRegistro[sCampo_Inicio[iPosCampoDia-1]]);
                dTurno_Anterior_Fim = Convert.ToDateTime(drRegistro[sCampo_Fim[iPosCampoDia-1]]);
                bTurno_Anterior_Virada_Turno = Convert.ToBoolean(drRegistro[sCampo_Virada_Turno[iPosCampoDia-1]]);
            }
        }

        /// <summary>
        /// For each day this loads the stop records that fall in that day's window. It clips each
        /// stop to the day, then to every availability period of that equipment and day, and
        /// inserts one stop row for each overlap found.
        /// </summary>
        private void _Processar_Paradas(clsEquipamento objEquipamento, DateTime dData_Inicial, DateTime dData_Final, clsKPI_Equipamento_Param objParam)
        {
            foreach (DateTime dDiaParada in this.EachDay(dData_Inicial, dData_Final))
            {
                // The window runs from midnight of the day to midnight of the next day. Both the
                // stop query and the clipping use this window.
                DateTime dPeriodoParada_Inicio = Convert.ToDateTime(dDiaParada.ToString("yyyy-MM-dd 00:00:00"));
                DateTime dPeriodoParada_Fim = Convert.ToDateTime(dDiaParada.AddDays(1).ToString("yyyy-MM-dd 00:00:00"));

                Stored_Procedure objStored = new Stored_Procedure("sp_clsKPI_Processar_Paradas_Pegar_Apontamentos");
                objStored.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, dPeriodoParada_Inicio, false);
                objStored.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, dPeriodoParada_Fim, false);
                objStored.Adicionar_Parametro("@ouqu_pkey", SqlDbType.Char, objEquipamento.ID, false);
                this.myConexao.Carregar_Stored_Procedure(objStored);

                foreach (DataRow drParada in objStored.Retorno_DataSet.Tables[0].Rows)
                {
                    //Regra de tempo da Parada
                    DateTime dHoraInicio_Parada = Convert.ToDateTime(drParada["prmd_apon_date"]);
                    // The stop's end is its record time plus prmd_tempo_nao_produtivo, read as
                    // whole minutes.
                    DateTime dHoraFim_Parada = Convert.ToDateTime(drParada["prmd_apon_date"]).AddMinutes(Convert.ToInt32(drParada["prmd_tempo_nao_produtivo"]));
                    // Clipping keeps only the part inside this day. A stop recorded at 23:00 the
                    // day before and lasting 120 min becomes 00:00–01:00 here.
                    if (dHoraInicio_Parada < dPeriodoParada_Inicio) { dHoraInicio_Parada = dPeriodoParada_Inicio; }
                    if (dHoraFim_Parada > dPeriodoParada_Fim) { dHoraFim_Parada = dPeriodoParada_Fim; }

                    //Disponibilidade
                    Stored_Procedure objStored_Disponibilidade = new Stored_Procedure("sp_clsKPI_Processar_Paradas_Pegar_Disponibilidades");
                    objStored_Disponibilidade.Adicionar_Parametro("@ouqu_pkey", SqlDbType.Char, objEquipamento.ID, false);
                    objStored_Disponibilidade.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, dPeriodoParada_Inicio, false);
                    objStored_Disponibilidade.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, dPeriodoParada_Fim, false);
                    // The availability periods are loaded again for each stop record. Each period
                    // is clipped to the same day window.
                    this.myConexao.Carregar_Stored_Procedure(objStored_Disponibilidade);
                    foreach(DataRow drDisponibilidade in objStored_Disponibilidade.Retorno_DataSet.Tables[0].Rows)
                    {
                        DateTime dHoraInicio_Disponibilidade = Convert.ToDateTime(drDisponibilidade["oeede_hora_inicio"]);
                        DateTime dHoraFim_Disponibilidade = Convert.ToDateTime(drDisponibilidade["oeede_hora_fim"]);
                        if (dHoraInicio_Disponibilidade < dPeriodoParada_Inicio) { dHoraInicio_Disponibilidade = dPeriodoParada_Inicio; }
                        if (dHoraFim_Disponibilidade > dPeriodoParada_Fim) { dHoraFim_Disponibilidade = dPeriodoParada_Fim; }

                        clsKPI_Periodo objPeriodo = null;
                        // There are four overlap cases: the stop lies fully inside the
                        // availability; the availability lies strictly inside the stop; the stop
                        // starts before and ends inside; the stop starts inside and ends after. A
                        // stop that only touches a boundary, such as one ending exactly when
                        // availability starts, matches none of them and is not inserted.
                        if (dHoraInicio_Parada >= dHoraInicio_Disponibilidade && dHoraFim_Parada <= dHoraFim_Disponibilidade)
                        {
                            objPeriodo = new clsKPI_Periodo();
                            objPeriodo.Hora_Inicio = dHoraInicio_Parada;
                            objPeriodo.Hora_Termino = dHoraFim_Parada;
                        }
                        else if (dHoraInicio_Parada < dHoraInicio_Disponibilidade && dHoraFim_Parada > dHoraFim_Disponibilidade)
                        {
                            objPeriodo = new clsKPI_Periodo();
                            objPeriodo.Hora_Inicio = dHoraInicio_Disponibilidade;
                            objPeriodo.Hora_Termino = dHoraFim_Disponibilidade;
                        }
                        else if (dHoraInicio_Parada < dHoraInicio_Disponibilidade && dHoraFim_Parada <= dHoraFim_Disponibilidade && dHoraFim_Parada > dHoraInicio_Disponibilidade)
                        {
                            objPeriodo = new clsKPI_Periodo();
                            objPeriodo.Hora_Inicio = dHoraInicio_Disponibilidade;
                            objPeriodo.Hora_Termino = dHoraFim_Parada;
                        }
                        else if (dHoraInicio_Parada >= dHoraInicio_Disponibilidade && dHoraInicio_Parada < dHoraFim_Disponibilidade && dHoraFim_Parada > dHoraFim_Disponibilidade)
                        {
                            objPeriodo = new clsKPI_Periodo();
                            objPeriodo.Hora_Inicio = dHoraInicio_Parada;
                            objPeriodo.Hora_Termino = dHoraFim_Disponibilidade;
                        }

                        //Inserir Parada
                        if (objPeriodo != null)
                        {
                            SQLEdit objEdit = new SQLEdit();
                            objEdit.AddNew("OEE_Mapa_Equipamento", SQLEdit.eType.Incluir);

                            objEdit.Fd("oeede_ouqu_fkey", objEquipamento.ID, SQLEdit.eSQLEdit_DataType.eChar, 0, false);
                            objEdit.Fd("oeede_data", dDiaParada, SQLEdit.eSQLEdit_DataType.eDate);
                            objEdit.Fd("oeede_hora_inicio", objPeriodo.Hora_Inicio, SQLEdit.eSQLEdit_DataType.eDate);
                            objEdit.Fd("oeede_hora_fim", objPeriodo.Hora_Termino, SQLEdit.eSQLEdit_DataType.eDate);
                            // A stop row stores the overlap in oeede_tempo_parada with available
                            // time zero, so sums over the table keep availability and stops in
                            // separate columns.
                            objEdit.Fd("oeede_tempo_disponivel", 0, SQLEdit.eSQLEdit_DataType.eInt);
                            objEdit.Fd("oeede_tempo_parada", objPeriodo.Tempo, SQLEdit.eSQLEdit_DataType.eInt);
                            objEdit.Fd("oeede_tempo_producao", 0, SQLEdit.eSQLEdit_DataType.eInt);
                            objEdit.Fd("oeede_tempo_setup", 0, SQLEdit.eSQLEdit_DataType.eInt);
                            objEdit.Fd("oeede_tempo_retrabalho", 0, SQLEdit.eSQLEdit_DataType.eInt);
                            objEdit.Fd("oeede_disponibilidade_turn_fkey", "NULL", SQLEdit.eSQLEdit_DataType.eDBNull);
                            // The stop's own key links the row back to its record, while the shift
                            // key is left null.
                            objEdit.Fd("oeede_prmd_fkey", drParada["prmd_pkey"].ToString(), SQLEdit.eSQLEdit_DataType.eChar, 0);
                            objEdit.CreateSQL();

                            this.myConexao.Executar_Sql(objEdit.SQL);
                        }
                    }
                }                
            }
        }

        /// <summary>
        /// Yields each calendar date from from through thru inclusive, ignoring time of day. A
        /// Monday-to-Wednesday range gives three dates, and a from later than thru gives none.
        /// </summary>
        public IEnumerable<DateTime> EachDay(DateTime from, DateTime thru)
        {
            for (var day = from.Date; day.Date <= thru.Date; day = day.AddDays(1))
            {
                yield return day;
            }
        }
    }

    /// <summary>
    /// Options for Processar. All flags default to false and Equipamento_Especifico defaults to
    /// null, which means no specific equipment.
    /// </summary>
    public class clsKPI_Equipamento_Param
    {
        /// <summary>
        /// When true, availability periods with zero or negative length are still inserted.
        /// </summary>
        public bool Processar_Sem_Disponibilidade { get; set; }
        /// <summary>
        /// When true, every day counts as one midnight-to-midnight period and the shift settings
        /// are not read.
        /// </summary>
        public bool Assumir_Turno_24_Horas { get; set; }
        public clsEquipamento Equipamento_Especifico { get; set; }

        public clsKPI_Equipamento_Param()
        {
        }
    }

    /// <summary>
    /// Progress data for CALTARIX_ProcessamentoAtual: a display label, the 1-based position and the
    /// number of equipment rows.
    /// </summary>
    public class clsKPI_Equipamento_EventArgs : EventArgs
    {
        public string Equipamento { get; set; }
        public int Progresso_Atual { get; set; }
        public int Total { get; set; }
    }

    /// <summary>
    /// A span of time on a day, optionally tied to a shift key. Both times default to MinValue, so
    /// a new instance has a Tempo of zero.
    /// </summary>
    public class clsKPI_Periodo
    {
        public DateTime Hora_Inicio { get; set; } = DateTime.MinValue;
        public DateTime Hora_Termino { get; set; } = DateTime.MinValue;
        public string Turn_Pkey { get; set; } = string.Empty;
        public decimal Tempo
        {
            get
            {
                // Tempo is end minus start in minutes, fractions included. It is negative when the
                // end is before the start, and it crosses midnight correctly because full dates
                // are kept, so 22:00 to 00:00 the next day gives 120.
                TimeSpan oResultado = this.Hora_Termino.Subtract(this.Hora_Inicio);
                return Convert.ToDecimal(oResultado.TotalMinutes);
            }
        }
    }
}
