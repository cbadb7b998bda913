/*
 * Rebuilds per-equipment KPI time rows in OEE_Mapa_Equipamento for a date range. Processar loads
 * the equipment list and raises a progress event for each equipment. It then calls a reset
 * procedure for that equipment and range, followed by two passes over every day. The availability
 * pass inserts rows whose available minutes come from either a full 24-hour day or the equipment's
 * weekday shift settings. The stop pass clips stop records against availability windows read back
 * through a procedure, using the same oeede_hora_inicio and oeede_hora_fim columns the first pass
 * writes, so the two passes run in that order for each equipment, all on the connection handed to
 * the constructor.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace BriveVan.Objetos.Processamentos.KPI
{
    /// <summary>
    /// Besides the two references given to the constructor and the event, nothing is kept between
    /// calls, so one instance can process any number of equipment lists and date ranges.
    /// </summary>
    public class clsKPI
    {
        #region Variáveis
        private clsSessao mySessao;
        /// <summary>
        /// Every stored procedure load, procedure execution and generated INSERT in this class runs
        /// on this connection, and Executar_Sql is called once for each inserted row.
        /// </summary>
        private CALTARIX.ConexaoSqlClient myConexao;
        /// <summary>
        /// Raised once per equipment, before its reset and processing, so subscribers learn which
        /// equipment is being worked on and its position in the list.
        /// </summary>
        public event EventHandler<clsKPI_Equipamento_EventArgs> CALTARIX_ProcessamentoAtual;
        #endregion

        #region Métodos Gerais
        public clsKPI(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao)
        {
            this.mySessao = objSessao;
            this.myConexao = objConexao;
        }
        /// <summary>
        /// Processes every equipment returned by the selection procedure, or only one when
        /// objParam.Equipamento_Especifico is set, over the days from dData_Inicial to dData_Final
        /// inclusive; the day loops use only the date parts, while the reset procedure receives
        /// both values typed as Date.
        /// </summary>
        public void Processar(DateTime dData_Inicial, DateTime dData_Final, clsKPI_Equipamento_Param objParam)
        {
            // Seleciona todos os equipamentos
            CALTARIX.Stored_Procedure spGetEquipamento = new CALTARIX.Stored_Procedure("sp_clsKPI_Processar_Pegar_Equipamentos");
            // With no specific equipment the key is sent as DBNull, leaving the selection to the
            // procedure; otherwise the chosen equipment's ID is passed.
            if (objParam.Equipamento_Especifico != null)
                spGetEquipamento.Adicionar_Parametro("@ouqu_pkey", SqlDbType.Char, objParam.Equipamento_Especifico.ID, false);
            else
                spGetEquipamento.Adicionar_Parametro("@ouqu_pkey", SqlDbType.Char, System.DBNull.Value, false);
            this.myConexao.Carregar_Stored_Procedure(spGetEquipamento);

            // One-based counter, so with three rows the events report 1 of 3, 2 of 3 and 3 of 3.
            int iAtual = 1;
            foreach (System.Data.DataRow dr in spGetEquipamento.Retorno_DataSet.Tables[0].Rows)
            {
                // Avisar na tela qual equipamento que o sistema está processando
                var obj_info = new clsKPI_Equipamento_EventArgs();
                obj_info.Equipamento = dr["ouqu_desc"].ToString().ToUpper() + " [" + dr["ouqu_memo"].ToString().ToUpper() + "]";
                obj_info.Progresso_Atual = iAtual;
                obj_info.Total = spGetEquipamento.Retorno_DataSet.Tables[0].Rows.Count;
                // Null-conditional invoke: with no subscriber the loop simply continues.
                CALTARIX_ProcessamentoAtual?.Invoke(this, obj_info);

                // Deleta os KPIs do equipamento que vai ser processado no mês
                CALTARIX.Stored_Procedure spReset = new CALTARIX.Stored_Procedure("sp_clsKPI_Processar_Reset");
                // The reset uses the same equipment key and range that the two passes below write
                // to, and runs before them; availability must be written before stops because the
                // stop pass reads its windows back from the database. Each clsEquipamento passed
                // below is built with a null session only to carry the ID.
                spReset.Adicionar_Parametro("@oeede_ouqu_fkey", SqlDbType.Char, dr["ouqu_pkey"].ToString(), false);
                spReset.Adicionar_Parametro("@Data_Inicial", SqlDbType.Date, dData_Inicial, false);
                spReset.Adicionar_Parametro("@Data_Final", SqlDbType.Date, dData_Final, false);
                this.myConexao.Executar_Stored_Procedure(spReset);

                // _Processar_Disponibilidade
                _Processar_Disponibilidade(new clsEquipamento((clsSessao)null) { ID = dr["ouqu_pkey"].ToString() }, dData_Inicial, dData_Final, objParam);
                // _Processar_Paradas
                _Processar_Paradas(new clsEquipamento((clsSessao)null) { ID = dr["ouqu_pkey"].ToString() }, dData_Inicial, dData_Final, objParam);

                // Incremented only after both passes, so the next event's Progresso_Atual equals
                // the number of finished equipment plus one.
                iAtual = iAtual + 1;
            }
        }

        #region Disponibilidades
        /// <summary>
        /// Writes one OEE_Mapa_Equipamento row per availability period per day, with the available
        /// minutes filled in and every other time column set to zero.
        /// </summary>
        private void _Processar_Disponibilidade(clsEquipamento objEquipamento, DateTime dData_Inicial, DateTime dData_Final, clsKPI_Equipamento_Param objParam)
        {
            // Quebrar por semana/dia
            foreach (DateTime day in EachDay(dData_Inicial, dData_Final))
            {
                // Rebuilt for each day: 24-hour mode gives one full-day period, while shift mode
                // gives today's shift plus, when yesterday's shift crossed midnight, its remaining
                // part.
                List<clsKPI_Periodo> ListDisponibilidades = new List<clsKPI_Periodo>();
                if (objParam.Assumir_Turno_24_Horas)
                {
                    var obj = new clsKPI_Periodo();
                    // The period runs from this day's midnight to the next, so Tempo is 1440
                    // minutes.
                    obj.Hora_Inicio = Convert.ToDateTime(day.ToString("yyyy-MM-dd 00:00:00"));
                    obj.Hora_Termino = Convert.ToDateTime(day.AddDays(1).ToString("yyyy-MM-dd 00:00:00"));
                    ListDisponibilidades.Add(obj);

                }
                else
                {
                    // Pega o turno do equipamento
                    CALTARIX.Stored_Procedure spGetTurno = new CALTARIX.Stored_Procedure("sp_clsKPI_Processar_Disponibilidade_Pegar_Turno");
                    // The shift procedure is called again for every day with the same key; only
                    // its first row is read, and an empty result makes Rows[0] throw.
                    spGetTurno.Adicionar_Parametro("@ouqu_pkey", SqlDbType.Char, objEquipamento.ID, false);
                    this.myConexao.Carregar_Stored_Procedure(spGetTurno);
                    _Pegar_Disponibilidade_Dia(objEquipamento, spGetTurno.Retorno_DataSet.Tables[0].Rows[0], day, out ListDisponibilidades);
                }

                // Grava as disponibilidades
                foreach (clsKPI_Periodo tDisponibilidade in ListDisponibilidades)
                {
                    // Periods of zero or negative length are skipped unless
                    // Processar_Sem_Disponibilidade is set; a weekday without a shift yields
                    // 00:00–00:00, Tempo 0, so it is written only in that mode.
                    if (tDisponibilidade.Tempo > 0 || objParam.Processar_Sem_Disponibilidade)
                    {
                        CALTARIX.SQLEdit c2 = new CALTARIX.SQLEdit();
                        c2.AddNew("OEE_Mapa_Equipamento", CALTARIX.SQLEdit.eType.SQLEdit_Insert);
                        c2.Fd("oeede_ouqu_fkey", objEquipamento.ID, CALTARIX.SQLEdit.eSQLEdit_DataType.SQLEdit_Key, 0, false);
                        c2.Fd("oeede_data", day, CALTARIX.SQLEdit.eSQLEdit_DataType.SQLEdit_DateTime, 0, false);
                        c2.Fd("oeede_hora_inicio", tDisponibilidade.Hora_Inicio, CALTARIX.SQLEdit.eSQLEdit_DataType.SQLEdit_DateTime, 0, false);
                        c2.Fd("oeede_hora_fim", tDisponibilidade.Hora_Termino, CALTARIX.SQLEdit.eSQLEdit_DataType.SQLEdit_DateTime, 0, false);
                        c2.Fd("oeede_tempo_disponivel", tDisponibilidade.Tempo, CALTARIX.SQLEdit.eSQLEdit_DataType.SQLEdit_Numeric, 0, false);
                        c2.Fd("oeede_tempo_parada", 0, CALTARIX.SQLEdit.eSQLEdit_DataType.SQLEdit_Numeric, 0, false);
                        c2.Fd("oeede_tempo_producao", 0, CALTARIX.SQLEdit.eSQLEdit_DataType.SQLEdit_Numeric, 0, false);
                        c2.Fd("oeede_tempo_setup", 0, CALTARIX.SQLEdit.eSQLEdit_DataType.SQLEdit_Numeric, 0, false);
                        c2.Fd("oeede_tempo_retrabalho", 0, CALTARIX.SQLEdit.eSQLEdit_DataType.SQLEdit_Numeric, 0, false);
                        // In 24-hour mode there is no shift, so the foreign key is written as SQL
                        // NULL; otherwise the period's Turn_Pkey is used, which is empty when the
                        // weekday has no shift.
                        if (objParam.Assumir_Turno_24_Horas)
                            c2.Fd("oeede_disponibilidade_turn_fkey", "NULL", CALTARIX.SQLEdit.eSQLEdit_DataType.SQLEdit_Null, 0, false);
                        else
                            c2.Fd("oeede_disponibilidade_turn_fkey", tDisponibilidade.Turn_Pkey, CALTARIX.SQLEdit.eSQLEdit_DataType.SQLEdit_Key, 0, false);
                        // Availability rows are not linked to a stop record; the stop pass fills
                        // this column on its own rows.
                        c2.Fd("oeede_prmd_fkey", "NULL", CALTARIX.SQLEdit.eSQLEdit_DataType.SQLEdit_Null, 0, false);
                        // CreateSQL turns the fields set above into the INSERT text that
                        // Executar_Sql then runs.
                        c2.CreateSQL();
                        this.myConexao.Executar_Sql(c2.SQL);
                    }
                }
            }

        }
        /// <summary>
        /// Builds the day's periods from one shift row: today's shift always adds one period, and
        /// the previous weekday's shift adds a second only when it crosses midnight. Only the HH:mm
        /// part of each shift time is kept and placed on dDia_Atual.
        /// </summary>
        private void _Pegar_Disponibilidade_Dia(clsEquipamento objEquipamento, System.Data.DataRow drRow, DateTime dDia_Atual, out List<clsKPI_Periodo> listDisponibilidades)
        {
            listDisponibilidades = new List<clsKPI_Periodo>();

            DateTime dHora_Turno_Atual_Inicio;
            DateTime dHora_Turno_Atual_Fim;
            string sTurno_Atual_Pkey;
            bool bTurno_Atual_Virada_Turno;

            DateTime dHora_Turno_Anterior_Inicio;
            DateTime dHora_Turno_Anterior_Fim;
            string sTurno_Anterior_Pkey;
            bool bTurno_Anterior_Virada_Turno;

            dHora_Turno_Atual_Inicio = DateTime.MinValue;
            dHora_Turno_Atual_Fim = DateTime.MinValue;
            dHora_Turno_Anterior_Inicio = DateTime.MinValue;
            dHora_Turno_Anterior_Fim = DateTime.MinValue;
            sTurno_Atual_Pkey = string.Empty;
            sTurno_Anterior_Pkey = string.Empty;
            bTurno_Atual_Virada_Turno = false;
            bTurno_Anterior_Virada_Turno = false;

            // Fills today's and the previous weekday's key, start, end and midnight-crossing flag;
            // for a weekday whose key column is empty they stay MinValue, empty and false, which
            // turns into a 00:00–00:00 period below.
            Pegar_Parametro_Turnos(drRow, dDia_Atual,
                                        ref sTurno_Atual_Pkey, ref sTurno_Anterior_Pkey,
                                        ref dHora_Turno_Atual_Inicio, ref dHora_Turno_Atual_Fim, ref dHora_Turno_Anterior_Inicio, ref dHora_Turno_Anterior_Fim,
                                        ref bTurno_Atual_Virada_Turno, ref bTurno_Anterior_Virada_Turno);

            #region Sem Virada de Turno
            // When today's shift crosses midnight its end time is ignored and the period runs from
            // its start to the next midnight, e.g. a 22:00 start gives 22:00–24:00, 120 minutes;
            // the part after midnight is added on the following day by the block below.
            if (bTurno_Atual_Virada_Turno)
            {
                var tDisponibilidade_Hoje = new clsKPI_Periodo();
                tDisponibilidade_Hoje.Hora_Inicio = Convert.ToDateTime(dDia_Atual.ToString("yyyy-MM-dd") + " " + dHora_Turno_Atual_Inicio.ToString("HH:mm"));
                tDisponibilidade_Hoje.Hora_Termino = Convert.ToDateTime(dDia_Atual.AddDays(1).ToString("yyyy-MM-dd") + " 00:00:00");
                tDisponibilidade_Hoje.Turn_Pkey = sTurno_Atual_Pkey;
                listDisponibilidades.Add(tDisponibilidade_Hoje);
            }
            else
            {
                // Same-day shift: start and end are both placed on dDia_Atual, e.g. 06:00–14:00
                // gives 480 minutes; an end earlier than the start would give a negative Tempo,
                // which the caller skips unless Processar_Sem_Disponibilidade is set.
                var tDisponibilidade_Hoje = new clsKPI_Periodo();
                tDisponibilidade_Hoje.Hora_Inicio = Convert.ToDateTime(dDia_Atual.ToString("yyyy-MM-dd") + " " + dHora_Turno_Atual_Inicio.ToString("HH:mm"));
                tDisponibilidade_Hoje.Hora_Termino = Convert.ToDateTime(dDia_Atual.ToString("yyyy-MM-dd") + " " + dHora_Turno_Atual_Fim.ToString("HH:mm"));
                tDisponibilidade_Hoje.Turn_Pkey = sTurno_Atual_Pkey;
                listDisponibilidades.Add(tDisponibilidade_Hoje);
            }
            #endregion

            #region Com Virada do Turno
            // Verifica se o turno de ontem virou o dia
            if (bTurno_Anterior_Virada_Turno)
            {
                // Yesterday's overnight shift contributes the span from midnight to its end time
                // today, e.g. a 22:00–06:00 shift gives 00:00–06:00, 360 minutes, keyed with the
                // previous shift's key.
                var tDisponibilidade_Ontem = new clsKPI_Periodo();
                tDisponibilidade_Ontem.Hora_Inicio = Convert.ToDateTime(dDia_Atual.ToString("yyyy-MM-dd") + " 00:00:00");
                tDisponibilidade_Ontem.Hora_Termino =  Convert.ToDateTime(dDia_Atual.ToString("yyyy-MM-dd") + " " + dHora_Turno_Anterior_Fim.ToString("HH:mm"));
                tDisponibilidade_Ontem.Turn_Pkey = sTurno_Anterior_Pkey;
                listDisponibilidades.Add(tDisponibilidade_Ontem);
            }
            #endregion
        }
        /// <summary>
        /// Reads the shift columns for the weekday of dData_Registro and the weekday before it from
        /// a single row; all ref parameters are reset first, so values the caller passed in never
        /// survive.
        /// </summary>
        private void Pegar_Parametro_Turnos(System.Data.DataRow drRegistro, DateTime dData_Registro, ref string sTurno_Atual_Pkey, ref string sTurno_Anterior_Pkey, ref DateTime dTurno_Atual_Inicio, ref DateTime dTurno_Atual_Fim, ref DateTime dTurno_Anterior_Inicio, ref DateTime dTurno_Anterior_Fim, ref bool bTurno_Atual_Virada_Turno, ref bool bTurno_Anterior_Virada_Turno)
        {
            dTurno_Atual_Inicio = DateTime.MinValue;
            dTurno_Atual_Fim = DateTime.MinValue;
            dTurno_Anterior_Inicio = DateTime.MinValue;
            dTurno_Anterior_Fim = DateTime.MinValue;
            sTurno_Atual_Pkey = string.Empty;
            sTurno_Anterior_Pkey = string.Empty;
            bTurno_Atual_Virada_Turno = false;
            bTurno_Anterior_Virada_Turno = false;
            // Column names are listed Sunday to Saturday three times so that index x-1 stays
            // inside the array on Sunday without manual wrap-around.
            string[] asTurno_Pkey = {"ouqu_dom_turn_fkey", "ouqu_seg_turn_fkey", "ouqu_ter_turn_fkey", "ouqu_qua_turn_fkey", "ouqu_qui_turn_fkey", "ouqu_sex_turn_fkey", "ouqu_sab_turn_fkey",
                                     "ouqu_dom_turn_fkey" ,"ouqu_seg_turn_fkey", "ouqu_ter_turn_fkey", "ouqu_qua_turn_fkey", "ouqu_qui_turn_fkey", "ouqu_sex_turn_fkey", "ouqu_sab_turn_fkey",
                                     "ouqu_dom_turn_fkey" ,"ouqu_seg_turn_fkey", "ouqu_ter_turn_fkey", "ouqu_qua_turn_fkey", "ouqu_qui_turn_fkey", "ouqu_sex_turn_fkey", "ouqu_sab_turn_fkey"};

            string[] asHora_Inicio = {"Dom_Inicio", "Seg_Inicio", "Ter_Inicio", "Qua_Inicio", "Qui_Inicio", "Sex_Inicio", "Sab_Inicio",
                                      "Dom_Inicio", "Seg_Inicio", "Ter_Inicio", "Qua_Inicio", "Qui_Inicio", "Sex_Inicio", "Sab_Inicio",
                                      "Dom_Inicio", "Seg_Inicio", "Ter_Inicio", "Qua_Inicio", "Qui_Inicio", "Sex_Inicio", "Sab_Inicio"};

            string[] asHora_Fim = {"Dom_Fim", "Seg_Fim", "Ter_Fim", "Qua_Fim", "Qui_Fim", "Sex_Fim", "Sab_Fim",
                                   "Dom_Fim", "Seg_Fim", "Ter_Fim", "Qua_Fim", "Qui_Fim", "Sex_Fim", "Sab_Fim",
                                   "Dom_Fim", "Seg_Fim", "Ter_Fim", "Qua_Fim", "Qui_Fim", "Sex_Fim", "Sab_Fim"};

            string[] asVirada_Turno = {"Dom_Soma_Turno", "Seg_Soma_Turno", "Ter_Soma_Turno", "Qua_Soma_Turno", "Qui_Soma_Turno", "Sex_Soma_Turno", "Sab_Soma_Turno",
                                       "Dom_Soma_Turno", "Seg_Soma_Turno", "Ter_Soma_Turno", "Qua_Soma_Turno", "Qui_Soma_Turno", "Sex_Soma_Turno", "Sab_Soma_Turno",
                                       "Dom_Soma_Turno", "Seg_Soma_Turno", "Ter_Soma_Turno", "Qua_Soma_Turno", "Qui_Soma_Turno", "Sex_Soma_Turno", "Sab_Soma_Turno"};
            // x becomes 7 plus the weekday counted from Sunday as 0, so it lies in 7–13 and x-1 in
            // 6–12; e.g. Sunday reads index 7 (dom) for today and 6 (sab) for the day before, and
            // Monday reads 8 (seg) and 7 (dom).
            int x = -1;
            // Somar + 7 do horário de hoje por causa do asTurno_Pkey
            if ((dData_Registro.DayOfWeek) == DayOfWeek.Sunday)
            {
                x = 7;
            }
            else if ((dData_Registro.DayOfWeek) == DayOfWeek.Monday)
            {
                x = 8;
            }
            else if ((dData_Registro.DayOfWeek) == DayOfWeek.Tuesday)
            {
                x = 9;
            }
            else if ((dData_Registro.DayOfWeek) == DayOfWeek.Wednesday)
            {
                x = 10;
            }
            else if ((dData_Registro.DayOfWeek) == DayOfWeek.Thursday)
            {
                x = 11;
            }
            else if ((dData_Registro.DayOfWeek) == DayOfWeek.Friday)
            {
                x = 12;
            }
            else if ((dData_Registro.DayOfWeek) == DayOfWeek.Saturday)
            {
                x = 13;
            }

            #region Turno Atual
            // An empty key column means no shift that weekday (DBNull also gives an empty string
            // through ToString), and the defaults stay; otherwise the start, end and flag columns
            // must convert, or Convert throws.
            if (drRegistro[asTurno_Pkey[x]].ToString() != string.Empty)
            {
                sTurno_Atual_Pkey = drRegistro[asTurno_Pkey[x]].ToString();
                dTurno_Atual_Inicio = Convert.ToDateTime(drRegistro[asHora_Inicio[x]]);
                dTurno_Atual_Fim = Convert.ToDateTime(drRegistro[asHora_Fim[x]]);
                bTurno_Atual_Virada_Turno = Convert.ToBoolean(drRegistro[asVirada_Turno[x]]);
            }
            #endregion
            #region Turno Anterior
            // The same lookup one weekday back; the caller uses only its key, end time and
            // crossing flag.
            if (drRegistro[asTurno_Pkey[x - 1]].ToString() != string.Empty)
            {
                sTurno_Anterior_Pkey = drRegistro[asTurno_Pkey[x - 1]].ToString();
                dTurno_Anterior_Inicio = Convert.ToDateTime(drRegistro[asHora_Inicio[x - 1]]);
                dTurno_Anterior_Fim = Convert.ToDateTime(drRegistro[asHora_Fim[x - 1]]);
                bTurno_Anterior_Virada_Turno = Convert.ToBoolean(drRegistro[asVirada_Turno[x - 1]]);
            }
            #endregion
        }
        #endregion

        #region Paradas
        /// <summary>
        /// For each day, intersects every stop record with every availability window of that day
        /// and writes each non-empty overlap as stop minutes, one row per record-window pair.
        /// </summary>
        private void _Processar_Paradas(clsEquipamento objEquipamento, DateTime dData_Inicial, DateTime dData_Final, clsKPI_Equipamento_Param objParam)
        {
            foreach (DateTime day in EachDay(dData_Inicial, dData_Final))
            {
                // The day runs from midnight to the next midnight; both stop records and windows
                // are clipped to it so no written row reaches into another day.
                DateTime dPeriodo_Inicio = Convert.ToDateTime(day.ToString("yyyy-MM-dd 00:00:00"));
                DateTime dPeriodo_Final = Convert.ToDateTime(day.AddDays(1).ToString("yyyy-MM-dd 00:00:00"));

                // Pega os apontamentos dentro do período
                CALTARIX.Stored_Procedure spGetApontamentos = new CALTARIX.Stored_Procedure("sp_clsKPI_Processar_Paradas_Pegar_Apontamentos");
                spGetApontamentos.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, dPeriodo_Inicio, false);
                spGetApontamentos.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, dPeriodo_Final, false);
                spGetApontamentos.Adicionar_Parametro("@ouqu_pkey", SqlDbType.Char, objEquipamento.ID, false);
                this.myConexao.Carregar_Stored_Procedure(spGetApontamentos);

                foreach (System.Data.DataRow dr in spGetApontamentos.Retorno_DataSet.Tables[0].Rows)
                {
                    DateTime dt_apontamento_inicio = Convert.ToDateTime(dr["prmd_apon_date"]);
                    // A stop ends its start time plus prmd_tempo_nao_produtivo minutes, e.g. 23:30
                    // with 90 minutes ends at 01:00 next day and is clipped to 24:00 just below.
                    DateTime dt_apontamento_termino = Convert.ToDateTime(dr["prmd_apon_date"]).AddMinutes(Convert.ToInt32(dr["prmd_tempo_nao_produtivo"]));

                    // Ajusta o horário
                    if (dt_apontamento_inicio < dPeriodo_Inicio) dt_apontamento_inicio = dPeriodo_Inicio;
                    if (dt_apontamento_termino > dPeriodo_Final) dt_apontamento_termino = dPeriodo_Final;

                    // Pega as disponibilidades dentro do período
                    CALTARIX.Stored_Procedure spGetDisponibilidades = new CALTARIX.Stored_Procedure("sp_clsKPI_Processar_Paradas_Pegar_Disponibilidades");
                    // Windows are requested again for each stop record with the same parameters;
                    // the rows must carry the oeede_hora_inicio and oeede_hora_fim columns.
                    spGetDisponibilidades.Adicionar_Parametro("@ouqu_pkey", SqlDbType.Char, objEquipamento.ID, false);
                    spGetDisponibilidades.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, dPeriodo_Inicio, false);
                    spGetDisponibilidades.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, dPeriodo_Final, false);
                    this.myConexao.Carregar_Stored_Procedure(spGetDisponibilidades);

                    foreach (System.Data.DataRow dr_disponibilidade in spGetDisponibilidades.Retorno_DataSet.Tables[0].Rows)
                    {
                        DateTime dt_disponibilidade_inicio = Convert.ToDateTime(dr_disponibilidade["oeede_hora_inicio"]);
                        DateTime dt_disponibilidade_termino = Convert.ToDateTime(dr_disponibilidade["oeede_hora_fim"]);

                        // Ajustar horário
                        if (dt_disponibilidade_inicio < dPeriodo_Inicio) dt_disponibilidade_inicio = dPeriodo_Inicio;
                        if (dt_disponibilidade_termino > dPeriodo_Final) dt_disponibilidade_termino = dPeriodo_Final;

                        // The four cases are stop inside window, window strictly inside stop, stop
                        // covering the window's start and stop covering its end; a stop wholly
                        // before the window matches none and leaves objPeriodo null, so no row is
                        // written.
                        clsKPI_Periodo objPeriodo = null;
                        if (dt_apontamento_inicio >= dt_disponibilidade_inicio &&
                            dt_apontamento_termino <= dt_disponibilidade_termino)
                        {
                            objPeriodo = new clsKPI_Periodo();
                            objPeriodo.Hora_Inicio = dt_apontamento_inicio;
                            objPeriodo.Hora_Termino = dt_apontamento_termino;
                        }
                        else if (dt_apontamento_inicio < dt_disponibilidade_inicio &&
                                 dt_apontamento_termino > dt_disponibilidade_termino)
                        {
                            // The stop encloses the window on both sides, so the whole window
                            // counts as stop time.
                            objPeriodo = new clsKPI_Periodo();
                            objPeriodo.Hora_Inicio = dt_disponibilidade_inicio;
                            objPeriodo.Hora_Termino = dt_disponibilidade_termino;
                        }
                        else if (dt_apontamento_inicio < dt_disponibilidade_inicio &&
                                 dt_apontamento_termino <= dt_disponibilidade_termino &&
                                 dt_apontamento_termino > dt_disponibilidade_inicio)
                        {
                            // The stop begins before the window and ends inside it; the strict
                            // check against the window start excludes a stop that ends exactly as
                            // the window opens.
                            objPeriodo = new clsKPI_Periodo();
                            objPeriodo.Hora_Inicio = dt_disponibilidade_inicio;
                            objPeriodo.Hora_Termino = dt_apontamento_termino;
                        }
                        else if (dt_apontamento_inicio >= dt_disponibilidade_inicio &&
                                 dt_apontamento_inicio < dt_disponibilidade_termino &&
                                 dt_apontamento_termino > dt_disponibilidade_termino)
                        {
                            // The stop starts inside the window and runs past its end, e.g. window
                            // 08:00–17:00 and stop 16:30–17:30 gives 16:30–17:00, 30 minutes.
                            objPeriodo = new clsKPI_Periodo();
                            objPeriodo.Hora_Inicio = dt_apontamento_inicio;
                            objPeriodo.Hora_Termino = dt_disponibilidade_termino;
                        }

                        if (objPeriodo != null)
                        {
                            CALTARIX.SQLEdit c2 = new CALTARIX.SQLEdit();
                            c2.AddNew("OEE_Mapa_Equipamento", CALTARIX.SQLEdit.eType.SQLEdit_Insert);
                            c2.Fd("oeede_ouqu_fkey", objEquipamento.ID, CALTARIX.SQLEdit.eSQLEdit_DataType.SQLEdit_Key, 0, false);
                            c2.Fd("oeede_data", day, CALTARIX.SQLEdit.eSQLEdit_DataType.SQLEdit_DateTime, 0, false);
                            c2.Fd("oeede_hora_inicio", objPeriodo.Hora_Inicio, CALTARIX.SQLEdit.eSQLEdit_DataType.SQLEdit_DateTime, 0, false);
                            c2.Fd("oeede_hora_fim", objPeriodo.Hora_Termino, CALTARIX.SQLEdit.eSQLEdit_DataType.SQLEdit_DateTime, 0, false);
                            // Stop rows carry no available time and no shift key; prmd_pkey links
                            // the row to its stop record, so a stop spanning two windows yields
                            // two rows with the same key.
                            c2.Fd("oeede_tempo_disponivel", 0, CALTARIX.SQLEdit.eSQLEdit_DataType.SQLEdit_Numeric, 0, false);
                            c2.Fd("oeede_tempo_parada", objPeriodo.Tempo, CALTARIX.SQLEdit.eSQLEdit_DataType.SQLEdit_Numeric, 0, false);
                            c2.Fd("oeede_tempo_producao", 0, CALTARIX.SQLEdit.eSQLEdit_DataType.SQLEdit_Numeric, 0, false);
                            c2.Fd("oeede_tempo_setup", 0, CALTARIX.SQLEdit.eSQLEdit_DataType.SQLEdit_Numeric, 0, false);
                            c2.Fd("oeede_tempo_retrabalho", 0, CALTARIX.SQLEdit.eSQLEdit_DataType.SQLEdit_Numeric, 0, false);
                            c2.Fd("oeede_disponibilidade_turn_fkey", "NULL", CALTARIX.SQLEdit.eSQLEdit_DataType.SQLEdit_Null, 0, false);
                            c2.Fd("oeede_prmd_fkey", dr["prmd_pkey"].ToString(), CALTARIX.SQLEdit.eSQLEdit_DataType.SQLEdit_Key, 0, false);
                            c2.CreateSQL();
                            this.myConexao.Executar_Sql(c2.SQL);
                        }
                    }
                }

            }
        }
        #endregion
        #endregion

        #region Sub-Rotinas
        /// <summary>
        /// Pega os dias no intervalo de uma data inicial e final
        /// </summary>
        /// <param name="from">Data Inicial</param>
        /// <param name="thru">Data Final</param>
        /// <returns></returns>
        public IEnumerable<DateTime> EachDay(DateTime from, DateTime thru)
        {
            // Includes both end dates and ignores times, e.g. the 1st at 15:00 to the 3rd at 08:00
            // yields three midnights; yields nothing when from is after thru, and runs lazily once
            // per foreach.
            for (var day = from.Date; day.Date <= thru.Date; day = day.AddDays(1))
                yield return day;
        }
        #endregion
    }

    /// <summary>
    /// Options for Processar: by default all equipment, shift-based availability, and periods of
    /// zero or negative length skipped.
    /// </summary>
    public class clsKPI_Equipamento_Param
    {
        public bool Processar_Sem_Disponibilidade { get; set; } = false;
        public bool Assumir_Turno_24_Horas { get; set; } = false;
        public clsEquipamento Equipamento_Especifico { get; set; } = null;
    }
    /// <summary>
    /// Progress payload raised per equipment; Progresso_Atual is 1-based and Total is the equipment
    /// count of the current run.
    /// </summary>
    public class clsKPI_Equipamento_EventArgs : EventArgs
    {
        public string Equipamento { get; set; }
        public int Progresso_Atual { get; set; }
        public int Total { get; set; }
    }
    public class clsKPI_Periodo
    {
        /// <summary>
        /// Length of the period in minutes, fractions included, e.g. 08:00 to 09:30 gives 90;
        /// negative when the end is before the start, and 0 for a fresh instance since both times
        /// default to MinValue.
        /// </summary>
        public decimal Tempo
        {
            get
            {
                var diferenca = Hora_Termino.Subtract(Hora_Inicio);
                return Convert.ToDecimal(diferenca.TotalMinutes);
            }
        }
        public DateTime Hora_Inicio { get; set; } = DateTime.MinValue;
        public DateTime Hora_Termino { get; set; } = DateTime.MinValue;
        /// <summary>
        /// Shift key of the period; stays empty in 24-hour mode and when the weekday has no shift.
        /// </summary>
        public string Turn_Pkey { get; set; } = string.Empty;
    }

}
