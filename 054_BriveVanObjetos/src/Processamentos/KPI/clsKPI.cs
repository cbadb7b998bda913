/*
 * Rebuilds per-day OEE map rows for equipment over a date range, writing availability intervals
 * and then the stop time that falls inside them. Processar loads the equipment list and, for each
 * one, raises a progress event, runs a reset procedure for the range, then calls
 * _Processar_Disponibilidade and _Processar_Paradas in that order. The stop pass reads
 * availability intervals with the same oeede_hora_inicio/oeede_hora_fim columns the first pass
 * inserts into OEE_Mapa_Equipamento, so the two passes must keep this order. EachDay drives both
 * passes day by day, and clsKPI_Periodo carries each interval and its length in minutes.
 */
using EVRANO;
using CALTARIX;
using BriveVan.Enum;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace BriveVan.Objetos.Processamentos.KPI
{
    public class clsKPI
    {
        #region   *************************    PROPRIEDADES PRIVADAS    ***************************
        private clsSessao mySessao;
        private ConexaoSqlClient myConexao;
        #endregion

        #region   *************************    EVENTOS    ***************************
        /// <summary>
        /// Raised once per equipment before its processing starts, so a listener can show which
        /// item is running and how far along the run is.
        /// </summary>
        public event EventHandler<clsKPI_Equipamento_EventArgs> CALTARIX_ProcessamentoAtual;
        #endregion
        #region   *************************    CONSTRUTORES    ***************************
        public clsKPI(clsSessao objSessao, ConexaoSqlClient objConexao)
        {
            this.mySessao = objSessao;
            this.myConexao = objConexao;
        }
        #endregion

        /// <summary>
        /// Both dates are used only by their date part in the per-day loops, and the range includes
        /// both ends; with a start after the end no day is processed. Equipamento_Especifico limits
        /// the run to one equipment, otherwise DBNull is passed in its place.
        /// </summary>
        public void Processar(DateTime dData_Inicial, DateTime dData_Final, clsKPI_Equipamento_Param objParam)
        {

            #region Pegar todos os equipamentos a serem processados
            Stored_Procedure sp_Pegar_Equipamentos = new Stored_Procedure("sp_clsKPI_Processar_Pegar_Equipamentos");
            if (objParam.Equipamento_Especifico != null)
                sp_Pegar_Equipamentos.Adicionar_Parametro("@ouqu_pkey", SqlDbType.Char, objParam.Equipamento_Especifico.ID, false);
            else
                sp_Pegar_Equipamentos.Adicionar_Parametro("@ouqu_pkey", SqlDbType.Char, DBNull.Value, false);
            myConexao.Carregar_Stored_Procedure(sp_Pegar_Equipamentos);


            // One-based counter, so the first event reports 1 of Total and the last reports Total
            // of Total.
            int iProgressoAtual = 1;
            foreach (DataRow drEquipamento in sp_Pegar_Equipamentos.Retorno_DataSet.Tables[0].Rows)
            {
                #region Atualizar VIEW Equipamento atual
                clsKPI_Equipamento_EventArgs objKPI_Equip_Args = new clsKPI_Equipamento_EventArgs();
                // Label shown to the listener, built as the upper-cased description followed by
                // the upper-cased memo in square brackets.
                objKPI_Equip_Args.Equipamento = drEquipamento["ouqu_desc"].ToString().ToUpper() + " [" + drEquipamento["ouqu_memo"].ToString().ToUpper() + "]";
                objKPI_Equip_Args.Progresso_Atual = iProgressoAtual;
                objKPI_Equip_Args.Total = sp_Pegar_Equipamentos.Retorno_DataSet.Tables[0].Rows.Count;
                CALTARIX_ProcessamentoAtual?.Invoke(this, objKPI_Equip_Args);
                #endregion

                #region Resetar (apagar dados de OEE dos dias selecionados
                // Runs for each equipment before either insert pass, with the same start and end
                // dates those passes walk.
                Stored_Procedure sp_Reset = new Stored_Procedure("sp_clsKPI_Processar_Reset");
                sp_Reset.Adicionar_Parametro("@oeede_ouqu_fkey", SqlDbType.Char, drEquipamento["ouqu_pkey"].ToString(), false);
                sp_Reset.Adicionar_Parametro("@Data_Inicial", SqlDbType.Date, dData_Inicial, false);
                sp_Reset.Adicionar_Parametro("@Data_Final", SqlDbType.Date, dData_Final, false);
                myConexao.Executar_Stored_Procedure(sp_Reset);
                #endregion

                // A new clsEquipamento is built for each call with only its ID filled in, which is
                // the only member the two passes read.
                _Processar_Disponibilidade(new clsEquipamento(null) { ID = drEquipamento["ouqu_pkey"].ToString() }, dData_Inicial, dData_Final, objParam);
                _Processar_Paradas(new clsEquipamento(null) { ID = drEquipamento["ouqu_pkey"].ToString() }, dData_Inicial, dData_Final, objParam);

                iProgressoAtual++;
            }

            #endregion

        }
      
        /// <summary>
        /// Yields every calendar day from the date of from through the date of thru at midnight;
        /// for example 3rd at 15:00 through 5th at 08:00 yields the 3rd, 4th and 5th.
        /// </summary>
        public IEnumerable<DateTime> EachDay(DateTime from, DateTime thru)
        {
            for (var day = from.Date; day.Date <= thru.Date; day = day.AddDays(1))
                yield return day;
        }
         

        /// <summary>
        /// For each day, builds the availability intervals and inserts one map row per interval
        /// with only the available minutes filled in and the other time columns at zero.
        /// </summary>
        private void _Processar_Disponibilidade(clsEquipamento objEquipamento, DateTime dData_Inicial, DateTime dData_Final, clsKPI_Equipamento_Param objParam)
        {            

            #region pega os apontamento de disponibilidade de acordo com o dia
            foreach (DateTime dDia_Atual in EachDay(dData_Inicial, dData_Final))
            {
                List<clsKPI_Periodo> listIntervalosDisponibilidadeTempo = new List<clsKPI_Periodo>();

                #region DEFINIR PERIODOS PARA CALCULO DE DISPONIBILIDADE
                // In 24-hour mode the whole day is one interval from midnight to next midnight,
                // 1440 minutes, with no shift key; otherwise the equipment's weekly shift settings
                // decide the intervals.
                if (objParam.Assumir_Turno_24_Horas)
                {
                    clsKPI_Periodo objPeriodo = new clsKPI_Periodo();
                    objPeriodo.Hora_Inicio = Convert.ToDateTime(dDia_Atual.ToString("yyyy-MM-dd 00:00:00"));
                    objPeriodo.Hora_Termino = Convert.ToDateTime(dDia_Atual.AddDays(1).ToString("yyyy-MM-dd 00:00:00"));
                    listIntervalosDisponibilidadeTempo.Add(objPeriodo);
                }
                else
                {

                    
                    #region Pegar parametro de turnos                     
                    Stored_Procedure sp_Pegar = new Stored_Procedure("sp_clsKPI_Processar_Disponibilidade_Pegar_Turno");
                    
                    sp_Pegar.Adicionar_Parametro("@ouqu_pkey", SqlDbType.Char, objEquipamento.ID, false);
                    myConexao.Carregar_Stored_Procedure(sp_Pegar);
                    
                  
                    // Uses the first row of the shift result, so an empty result throws; the list
                    // built by the call replaces the empty one created above.
                    _Pegar_Disponibilidade_Dia(objEquipamento, sp_Pegar.Retorno_DataSet.Tables[0].Rows[0], dDia_Atual, out listIntervalosDisponibilidadeTempo);
                    #endregion
                }
                #endregion

                #region GRAVA O APONTAMENTO DE DISPONIBILIDADE
                foreach (clsKPI_Periodo objApont in listIntervalosDisponibilidadeTempo)
                {
                    // Intervals of zero or negative length, such as a day with no shift (start and
                    // end both at midnight), are skipped unless Processar_Sem_Disponibilidade is
                    // set.
                    if (objApont.Tempo > 0 || objParam.Processar_Sem_Disponibilidade)
                    {
                        SQLEdit sql = new SQLEdit();
                        sql.AddNew("OEE_Mapa_Equipamento", SQLEdit.eType.Inserir);
                        sql.Fd("oeede_ouqu_fkey", objEquipamento.ID, SQLEdit.eSQLEdit_DataType.CharorEnum);
                        sql.Fd("oeede_data", dDia_Atual, SQLEdit.eSQLEdit_DataType.Datetime);
                        sql.Fd("oeede_hora_inicio", objApont.Hora_Inicio, SQLEdit.eSQLEdit_DataType.Datetime);
                        sql.Fd("oeede_hora_fim", objApont.Hora_Termino, SQLEdit.eSQLEdit_DataType.Datetime);
                        sql.Fd("oeede_tempo_disponivel", objApont.Tempo, SQLEdit.eSQLEdit_DataType.Numerico);
                        sql.Fd("oeede_tempo_parada", 0, SQLEdit.eSQLEdit_DataType.Numerico);
                        sql.Fd("oeede_tempo_producao", 0, SQLEdit.eSQLEdit_DataType.Numerico);
                        sql.Fd("oeede_tempo_setup", 0, SQLEdit.eSQLEdit_DataType.Numerico);
                        sql.Fd("oeede_tempo_retrabalho", 0, SQLEdit.eSQLEdit_DataType.Numerico);

                        

                        // The literal NULL with the Others type writes a database null, used here
                        // because 24-hour intervals have no shift key.
                        if (objParam.Assumir_Turno_24_Horas)
                            sql.Fd("oeede_disponibilidade_turn_fkey", "NULL", SQLEdit.eSQLEdit_DataType.Others);
                        else
                            sql.Fd("oeede_disponibilidade_turn_fkey", objApont.Turn_Pkey, SQLEdit.eSQLEdit_DataType.CharorEnum);
                        sql.Fd("oeede_prmd_fkey", "NULL", SQLEdit.eSQLEdit_DataType.Others);
                       
                        sql.CreateSQL();

                        myConexao.Executar_Sql(sql.SQL);
                    }
                }
                #endregion          
            }

            

            #endregion 
        }
        /// <summary>
        /// Turns one day's shift settings into up to two intervals inside that calendar day: the
        /// shift that starts on this day, and the tail of the previous day's shift when that one
        /// runs past midnight.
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
            // All eight values are reset by the callee first, so a weekday with no shift key
            // leaves empty keys, MinValue times and false flags.
            Pegar_Parametro_Turnos(drRow, dDia_Atual, ref sTurno_Atual_Pkey, ref sTurno_Anterior_Pkey, ref dTurno_Atual_Inicio, ref dTurno_Atual_Fim, ref dTurno_Anterior_Inicio, ref dTurno_Anterior_Fim, ref bTurno_Atual_Virada_Turno, ref bTurno_Anterior_Virada_Turno);

            #region Processar Periodo 1 - Pegar a disponibilidade do dia mais tarde

            // When the flag is set the shift is treated as running past midnight, so only the part
            // up to midnight belongs to this day; e.g. a 22:00 start gives 22:00 to next 00:00,
            // 120 minutes.
            if (bTurno_Atual_Virada_Turno)
            {
                clsKPI_Periodo objPeriodo = new clsKPI_Periodo();
                objPeriodo.Hora_Inicio = Convert.ToDateTime(dDia_Atual.ToString("yyyy-MM-dd") + " " + dTurno_Atual_Inicio.ToString("HH:mm"));
                objPeriodo.Hora_Termino = Convert.ToDateTime(dDia_Atual.AddDays(1).ToString("yyyy-MM-dd") + " 00:00:00"); //Pegar até meia noite                
                objPeriodo.Turn_Pkey = sTurno_Atual_Pkey;
                listDisponibilidades.Add(objPeriodo);
            }
            else
            {
                // Only the HH:mm of the stored start and end is used, placed on the current date;
                // a day without a shift gives 00:00 to 00:00, length zero.
                clsKPI_Periodo objPeriodo = new clsKPI_Periodo();                
                objPeriodo.Hora_Inicio = Convert.ToDateTime(dDia_Atual.ToString("yyyy-MM-dd") + " " + dTurno_Atual_Inicio.ToString("HH:mm"));
                objPeriodo.Hora_Termino = Convert.ToDateTime(dDia_Atual.ToString("yyyy-MM-dd") + " " + dTurno_Atual_Fim.ToString("HH:mm"));
                objPeriodo.Turn_Pkey = sTurno_Atual_Pkey;
                listDisponibilidades.Add(objPeriodo);
            }

            #endregion

            #region Processar Periodo 2 - Pegar a disponibilidade do dia mais cedo
            // Mirrors the cut above: the previous day's 22:00 to 06:00 shift gives this day 00:00
            // to 06:00 under that previous shift's key, while the previous start time is not used.
            if (bTurno_Anterior_Virada_Turno)
            {
                clsKPI_Periodo objPeriodo = new clsKPI_Periodo();
                objPeriodo.Hora_Inicio = Convert.ToDateTime(dDia_Atual.ToString("yyyy-MM-dd") + " 00:00:00");// <== sempre começar de madrugada 
                objPeriodo.Hora_Termino = Convert.ToDateTime(dDia_Atual.ToString("yyyy-MM-dd") + " " + dTurno_Anterior_Fim.ToString("HH:mm"));
                objPeriodo.Turn_Pkey = sTurno_Anterior_Pkey;
                listDisponibilidades.Add(objPeriodo);
            }
            #endregion

        }
        /// <summary>
        /// Reads, from one row of shift settings, the shift key, start, end and midnight flag for
        /// the given date's weekday and for the weekday before it.
        /// </summary>
        private void Pegar_Parametro_Turnos(DataRow drRegistro, DateTime dData_Registro, ref string sTurno_Atual_Pkey, ref string sTurno_Anterior_Pkey, ref DateTime dTurno_Atual_Inicio, ref DateTime dTurno_Atual_Fim, ref DateTime dTurno_Anterior_Inicio, ref DateTime dTurno_Anterior_Fim, ref bool bTurno_Atual_Virada_Turno, ref bool bTurno_Anterior_Virada_Turno)
        {
            dTurno_Atual_Inicio = DateTime.MinValue;
            dTurno_Atual_Fim = DateTime.MinValue;
            dTurno_Anterior_Inicio = DateTime.MinValue;
            dTurno_Anterior_Fim = DateTime.MinValue;
            sTurno_Atual_Pkey = string.Empty;
            sTurno_Anterior_Pkey = string.Empty;
            bTurno_Atual_Virada_Turno = false;
            bTurno_Anterior_Virada_Turno = false;            

            // The seven weekday names are repeated three times so that an index and the index
            // before it always land in range.
            string[] sDay_Fkey = new string[] { "ouqu_dom_turn_fkey", "ouqu_seg_turn_fkey", "ouqu_ter_turn_fkey", "ouqu_qua_turn_fkey", "ouqu_qui_turn_fkey", "ouqu_sex_turn_fkey", "ouqu_sab_turn_fkey",
                                                "ouqu_dom_turn_fkey", "ouqu_seg_turn_fkey", "ouqu_ter_turn_fkey", "ouqu_qua_turn_fkey", "ouqu_qui_turn_fkey", "ouqu_sex_turn_fkey", "ouqu_sab_turn_fkey",
                                                "ouqu_dom_turn_fkey", "ouqu_seg_turn_fkey", "ouqu_ter_turn_fkey", "ouqu_qua_turn_fkey", "ouqu_qui_turn_fkey", "ouqu_sex_turn_fkey", "ouqu_sab_turn_fkey"};
            string[] sDayStart = new string[] { "Dom_Inicio", "Seg_Inicio", "Ter_Inicio", "Qua_Inicio", "Qui_Inicio", "Sex_Inicio", "Sab_Inicio",
                                                "Dom_Inicio", "Seg_Inicio", "Ter_Inicio", "Qua_Inicio", "Qui_Inicio", "Sex_Inicio", "Sab_Inicio",
                                                "Dom_Inicio", "Seg_Inicio", "Ter_Inicio", "Qua_Inicio", "Qui_Inicio", "Sex_Inicio", "Sab_Inicio"};
            string[] sDayFim = new string[] { "Dom_Fim", "Seg_Fim", "Ter_Fim", "Qua_Fim", "Qui_Fim", "Sex_Fim", "Sab_Fim",
                                                "Dom_Fim", "Seg_Fim", "Ter_Fim", "Qua_Fim", "Qui_Fim", "Sex_Fim", "Sab_Fim",
                                                "Dom_Fim", "Seg_Fim", "Ter_Fim", "Qua_Fim", "Qui_Fim", "Sex_Fim", "Sab_Fim"};
            string[] sDaySomaTurno = new string[] { "Dom_Soma_Turno", "Seg_Soma_Turno", "Ter_Soma_Turno", "Qua_Soma_Turno", "Qui_Soma_Turno", "Sex_Soma_Turno", "Sab_Soma_Turno",
                                                    "Dom_Soma_Turno", "Seg_Soma_Turno", "Ter_Soma_Turno", "Qua_Soma_Turno", "Qui_Soma_Turno", "Sex_Soma_Turno", "Sab_Soma_Turno",
                                                    "Dom_Soma_Turno", "Seg_Soma_Turno", "Ter_Soma_Turno", "Qua_Soma_Turno", "Qui_Soma_Turno", "Sex_Soma_Turno", "Sab_Soma_Turno"};


            // Maps Sunday to 7 through Saturday to 13, the middle copy, so iDia - 1 gives the
            // previous weekday; e.g. Sunday 7 gives 6, Saturday of the first copy, and Monday 8
            // gives 7, Sunday.
            int iDia = -1;
            if (dData_Registro.DayOfWeek == DayOfWeek.Sunday)
                iDia = 7;
            else if (dData_Registro.DayOfWeek == DayOfWeek.Monday)
                iDia = 8;
            else if (dData_Registro.DayOfWeek == DayOfWeek.Tuesday)
                iDia = 9;
            else if (dData_Registro.DayOfWeek == DayOfWeek.Wednesday)
                iDia = 10;
            else if (dData_Registro.DayOfWeek == DayOfWeek.Thursday)
                iDia = 11;
            else if (dData_Registro.DayOfWeek == DayOfWeek.Friday)
                iDia = 12;
            else if (dData_Registro.DayOfWeek == DayOfWeek.Saturday)
                iDia = 13;

            // An empty shift key means no shift that weekday, and its start, end and flag columns
            // are not read.
            if (drRegistro[sDay_Fkey[iDia]].ToString() != string.Empty)
            {
                sTurno_Atual_Pkey = drRegistro[sDay_Fkey[iDia]].ToString();
                dTurno_Atual_Inicio = Convert.ToDateTime(drRegistro[sDayStart[iDia]]);
                dTurno_Atual_Fim = Convert.ToDateTime(drRegistro[sDayFim[iDia]]);
                bTurno_Atual_Virada_Turno = Convert.ToBoolean(drRegistro[sDaySomaTurno[iDia]]);
            }

            if (drRegistro[sDay_Fkey[iDia - 1]].ToString() != string.Empty)
            {
                sTurno_Anterior_Pkey = drRegistro[sDay_Fkey[iDia - 1]].ToString();
                dTurno_Anterior_Inicio = Convert.ToDateTime(drRegistro[sDayStart[iDia - 1]]);
                dTurno_Anterior_Fim = Convert.ToDateTime(drRegistro[sDayFim[iDia - 1]]);
                bTurno_Anterior_Virada_Turno = Convert.ToBoolean(drRegistro[sDaySomaTurno[iDia - 1]]);
            }


        }

        /// <summary>
        /// For each day, clips each stop record to the day and inserts, for every availability
        /// interval it overlaps, one row holding the overlapping minutes as stop time and the
        /// stop's prmd_pkey.
        /// </summary>
        private void _Processar_Paradas(clsEquipamento objEquipamento, DateTime dData_Inicial, DateTime dData_Final, clsKPI_Equipamento_Param objParam)
        {
            #region Pegar todos os apontamentos de parada baseados no horário de apontamento do mesmo
            
            foreach (DateTime dDia_Atual in EachDay(dData_Inicial, dData_Final))
            {
                // Day window from midnight to next midnight, used both to fetch records and to
                // clip them.
                DateTime dInicio = Convert.ToDateTime(dDia_Atual.ToString("yyyy-MM-dd 00:00:00"));
                DateTime dFim = Convert.ToDateTime(dDia_Atual.AddDays(1).ToString("yyyy-MM-dd 00:00:00"));

                #region Pegar todos os apontametnos do dia
                Stored_Procedure sp_PegarApontamento = new Stored_Procedure("sp_clsKPI_Processar_Paradas_Pegar_Apontamentos");
                sp_PegarApontamento.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, dInicio, false);
                sp_PegarApontamento.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, dFim, false);
                sp_PegarApontamento.Adicionar_Parametro("@ouqu_pkey", SqlDbType.Char, objEquipamento.ID, false);
                myConexao.Carregar_Stored_Procedure(sp_PegarApontamento);

                foreach (DataRow drRow in sp_PegarApontamento.Retorno_DataSet.Tables[0].Rows)
                {
                    DateTime dApontamentoParada_Inicio = Convert.ToDateTime(drRow["prmd_apon_date"]);
                    // The stop's end is its record time plus prmd_tempo_nao_produtivo minutes;
                    // e.g. 13:30 with 60 gives 14:30.
                    DateTime dApontamentoParada_Fim = Convert.ToDateTime(drRow["prmd_apon_date"]).AddMinutes(Convert.ToInt32(drRow["prmd_tempo_nao_produtivo"]));

                    #region Trunca o horário para não ultrapassar o dia selecionado
                    if (dApontamentoParada_Inicio < dInicio) //Caso o dia de inicio do apontamento esteja abaixo do dia atual = truncar para 0 horas
                        dApontamentoParada_Inicio = dInicio;

                    // Clipping at next midnight keeps a stop that runs past the day from counting
                    // time in this day that belongs to the next.
                    if (dApontamentoParada_Fim > dFim)
                        dApontamentoParada_Fim = dFim;
                    #endregion

                    #region Sp para pegar todas as apontamento de disponibilidade
                    // Fetched again for each stop record, always with the same equipment and day
                    // window.
                    Stored_Procedure sp_PegarApontamento_Disponibilidade = new Stored_Procedure("sp_clsKPI_Processar_Paradas_Pegar_Disponibilidades");
                    sp_PegarApontamento_Disponibilidade.Adicionar_Parametro("@ouqu_pkey", SqlDbType.Char, objEquipamento.ID, false);
                    sp_PegarApontamento_Disponibilidade.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, dInicio, false);
                    sp_PegarApontamento_Disponibilidade.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, dFim, false);
                    myConexao.Carregar_Stored_Procedure(sp_PegarApontamento_Disponibilidade);
                    #endregion

                    foreach (DataRow drRowApont in sp_PegarApontamento_Disponibilidade.Retorno_DataSet.Tables[0].Rows)
                    {
                        DateTime dApontamentoDisp_Inicio = Convert.ToDateTime(drRowApont["oeede_hora_inicio"]);
                        DateTime dApontamentoDisp_Fim = Convert.ToDateTime(drRowApont["oeede_hora_fim"]);

                        #region Para não ter o risco de esta gravando horarios fora das disponibilidades - podendo causar dados distorcidos
                        if (dApontamentoDisp_Inicio < dInicio)
                            dApontamentoDisp_Inicio = dInicio;
                        if (dApontamentoDisp_Fim > dFim)
                            dApontamentoDisp_Fim = dFim;
                        #endregion

                        // Four overlap cases between the stop and one availability interval; when
                        // they only touch, as a stop ending exactly at the interval start, or do
                        // not meet, no case matches and nothing is written.
                        clsKPI_Periodo objIntervalo = null;
                        // Stop fully inside the interval: its whole length counts; e.g. stop 10:00
                        // to 10:30 in 06:00 to 14:00 gives 30 minutes.
                        if (dApontamentoParada_Inicio >= dApontamentoDisp_Inicio && dApontamentoParada_Fim <= dApontamentoDisp_Fim)
                        {
                            objIntervalo = new clsKPI_Periodo();
                            objIntervalo.Hora_Inicio = dApontamentoParada_Inicio;
                            objIntervalo.Hora_Termino = dApontamentoParada_Fim;
                        }
                        else if (dApontamentoParada_Inicio < dApontamentoDisp_Inicio && dApontamentoParada_Fim > dApontamentoDisp_Fim)
                        {
                            objIntervalo = new clsKPI_Periodo();
                            objIntervalo.Hora_Inicio = dApontamentoDisp_Inicio;
                            objIntervalo.Hora_Termino = dApontamentoDisp_Fim;
                        }
                        else if (dApontamentoParada_Inicio < dApontamentoDisp_Inicio && dApontamentoParada_Fim <= dApontamentoDisp_Fim && dApontamentoParada_Fim > dApontamentoDisp_Inicio)
                        {
                            objIntervalo = new clsKPI_Periodo();
                            objIntervalo.Hora_Inicio = dApontamentoDisp_Inicio;
                            objIntervalo.Hora_Termino = dApontamentoParada_Fim;
                        }
                        else if (dApontamentoParada_Inicio >= dApontamentoDisp_Inicio && dApontamentoParada_Inicio < dApontamentoDisp_Fim && dApontamentoParada_Fim > dApontamentoDisp_Fim)
                        {
                            objIntervalo = new clsKPI_Periodo();
                            objIntervalo.Hora_Inicio = dApontamentoParada_Inicio;
                            objIntervalo.Hora_Termino = dApontamentoDisp_Fim;
                        }

                        // A stop overlapping two availability intervals produces two rows, each
                        // carrying the same prmd_pkey.
                        if (objIntervalo != null)
                        {
                            #region Gravar TEMPO de

                            SQLEdit sql = new SQLEdit();
                            sql.AddNew("OEE_Mapa_Equipamento", SQLEdit.eType.Inserir);
                            sql.Fd("oeede_ouqu_fkey", objEquipamento.ID, SQLEdit.eSQLEdit_DataType.CharorEnum);
                            sql.Fd("oeede_data", dDia_Atual, SQLEdit.eSQLEdit_DataType.Datetime);
                            sql.Fd("oeede_hora_inicio", objIntervalo.Hora_Inicio, SQLEdit.eSQLEdit_DataType.Datetime);
                            sql.Fd("oeede_hora_fim", objIntervalo.Hora_Termino, SQLEdit.eSQLEdit_DataType.Datetime);
                            sql.Fd("oeede_tempo_disponivel", 0, SQLEdit.eSQLEdit_DataType.Numerico);
                            sql.Fd("oeede_tempo_parada", objIntervalo.Tempo, SQLEdit.eSQLEdit_DataType.Numerico);
                            sql.Fd("oeede_tempo_producao", 0, SQLEdit.eSQLEdit_DataType.Numerico);
                            sql.Fd("oeede_tempo_setup", 0, SQLEdit.eSQLEdit_DataType.Numerico);
                            sql.Fd("oeede_tempo_retrabalho", 0, SQLEdit.eSQLEdit_DataType.Numerico);
                            sql.Fd("oeede_disponibilidade_turn_fkey", "NULL", SQLEdit.eSQLEdit_DataType.Others);
                            sql.Fd("oeede_prmd_fkey", drRow["prmd_pkey"].ToString(), SQLEdit.eSQLEdit_DataType.CharorEnum);
                            

                            sql.CreateSQL();
                            myConexao.Executar_Sql(sql.SQL);
                            #endregion
                        }
                    }


                }

                #endregion

            }

            #endregion

        }
    }

    /// <summary>
    /// Options for Processar, defaulting to shift-based availability, skipping empty intervals and
    /// running every equipment.
    /// </summary>
    public class clsKPI_Equipamento_Param
    {
        /// <summary>
        /// Keeps intervals with zero or negative length when inserting availability rows.
        /// </summary>
        public bool Processar_Sem_Disponibilidade { get; set; } = false;
        /// <summary>
        /// Replaces shift settings with one midnight-to-midnight interval per day and leaves the
        /// shift key null.
        /// </summary>
        public bool Assumir_Turno_24_Horas { get; set; } = false;
        public clsEquipamento Equipamento_Especifico { get; set; } = null;
    }
    /// <summary>
    /// Payload of CALTARIX_ProcessamentoAtual: a display label plus the one-based position and the
    /// total equipment count.
    /// </summary>
    public class clsKPI_Equipamento_EventArgs : EventArgs
    {
        public string Equipamento { get; set; }
        public int Progresso_Atual { get; set; }
        public int Total { get; set; }
    }

    /// <summary>
    /// A time interval with an optional shift key, used both for availability intervals and for the
    /// part of a stop inside one.
    /// </summary>
    public class clsKPI_Periodo
    {
        /// <summary>
        /// Length in minutes, end minus start, with fractions kept; negative when the end is before
        /// the start.
        /// </summary>
        public double Tempo
        {
            get
            {
                TimeSpan ts = Hora_Termino.Subtract(Hora_Inicio);
                return ts.TotalMinutes;                
            }
        }
        public DateTime Hora_Inicio { get; set; } = DateTime.MinValue;
        public DateTime Hora_Termino { get; set; } = DateTime.MinValue;
        public string Turn_Pkey { get; set; } = string.Empty;
    }
}
