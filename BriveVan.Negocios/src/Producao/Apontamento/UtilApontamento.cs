/*
 * Finds, for one equipment and one day, the minutes that were available but not productive, and
 * records each such gap as an automatic unproductive apontamento. It works in a scratch table,
 * Mapa_Minutagem_Diaria, keyed by the current session id and a 1-based minute of the day from 1 to
 * 1440. First it opens the session's map, marks the available minutes from the equipment's shift
 * schedule, marks the productive minutes from existing records, and lets a stored procedure derive
 * the unproductive ranges. It then reads those ranges back, inserts one apontamento and one detail
 * per range, and finally deletes the session's map rows. Every step uses the global current
 * session id, so all of them must run under that same session and in this order.
 */
namespace BriveVan.Negocios.Producao.Apontamento
{
    public static class UtilApontamento
    {
        #region Métodos Privados
        /// <summary>
        /// Called first by Preparar_Mapa_Minutagem; the later UPDATE statements only touch rows
        /// whose mmdi_sessa_id is the current session id.
        /// </summary>
        public static void Abrir_Mapa_Minutagem_Diaria(CALTARIX.ConexaoSqlClient objConexao)
        {
            var StoredProcedure = new CALTARIX.Stored_Procedure("sp_Negocios_UtilApontamento_Abrir_Mapa_Minutagem_Diaria");

            StoredProcedure.Adicionar_Parametro("@sessa_id", System.Data.SqlDbType.Int, BriveVan.Global.GlobalUtil.Sessao.Sessao_Atual.ID);
            objConexao.Executar_Stored_Procedure(StoredProcedure);
        }

        /// <summary>
        /// Picks the columns for the weekday of Dia and for the weekday before it, so Sunday reads
        /// Sunday's start and end plus Saturday's end and rollover flag. An out value stays at
        /// DateTime.MinValue, or false, when the matching shift key column is DBNull, and callers
        /// read MinValue as meaning there is no shift.
        /// </summary>
        private static void Pegar_Horarios(System.Data.DataRow dr, System.DateTime Dia, out System.DateTime dDia_Atual_Inicio, out System.DateTime dDia_Atual_Fim, out System.DateTime dDia_Anterior_Fim, out bool bDia_Anterior_Vira_Dia)
        {
            dDia_Atual_Inicio = System.DateTime.MinValue;
            dDia_Atual_Fim = System.DateTime.MinValue;
            dDia_Anterior_Fim = System.DateTime.MinValue;
            bDia_Anterior_Vira_Dia = false;

            // In every branch, the current day's start and end are read only when that day's shift
            // key is set, and the previous day's end and flag only when the previous day's key is
            // set.
            if (Dia.DayOfWeek == System.DayOfWeek.Sunday)
            {
                if (!dr["ouqu_dom_turn_fkey"].Equals(System.DBNull.Value))
                {
                    dDia_Atual_Inicio = System.Convert.ToDateTime(dr["turn_inicio_Dom"]);
                    dDia_Atual_Fim = System.Convert.ToDateTime(dr["turn_fim_Dom"]);
                }

                if (!dr["ouqu_sab_turn_fkey"].Equals(System.DBNull.Value))
                {
                    dDia_Anterior_Fim = System.Convert.ToDateTime(dr["turn_fim_Sab"]);
                    bDia_Anterior_Vira_Dia = System.Convert.ToBoolean(dr["turn_dia_final_Sab"]);
                }
            }
            else if (Dia.DayOfWeek == System.DayOfWeek.Monday)
            {
                if (!dr["ouqu_seg_turn_fkey"].Equals(System.DBNull.Value))
                {
                    dDia_Atual_Inicio = System.Convert.ToDateTime(dr["turn_inicio_Seg"]);
                    dDia_Atual_Fim = System.Convert.ToDateTime(dr["turn_fim_Seg"]);
                }

                if (!dr["ouqu_dom_turn_fkey"].Equals(System.DBNull.Value))
                {
                    dDia_Anterior_Fim = System.Convert.ToDateTime(dr["turn_fim_Dom"]);
                    bDia_Anterior_Vira_Dia = System.Convert.ToBoolean(dr["turn_dia_final_Dom"]);
                }
            }
            else if (Dia.DayOfWeek == System.DayOfWeek.Tuesday)
            {
                if (!dr["ouqu_ter_turn_fkey"].Equals(System.DBNull.Value))
                {
                    dDia_Atual_Inicio = System.Convert.ToDateTime(dr["turn_inicio_Ter"]);
                    dDia_Atual_Fim = System.Convert.ToDateTime(dr["turn_fim_Ter"]);
                }

                if (!dr["ouqu_seg_turn_fkey"].Equals(System.DBNull.Value))
                {
                    dDia_Anterior_Fim = System.Convert.ToDateTime(dr["turn_fim_Seg"]);
                    bDia_Anterior_Vira_Dia = System.Convert.ToBoolean(dr["turn_dia_final_Seg"]);
                }
            }
            else if (Dia.DayOfWeek == System.DayOfWeek.Wednesday)
            {
                if (!dr["ouqu_qua_turn_fkey"].Equals(System.DBNull.Value))
                {
                    dDia_Atual_Inicio = System.Convert.ToDateTime(dr["turn_inicio_Qua"]);
                    dDia_Atual_Fim = System.Convert.ToDateTime(dr["turn_fim_Qua"]);
                }

                if (!dr["ouqu_ter_turn_fkey"].Equals(System.DBNull.Value))
                {
                    dDia_Anterior_Fim = System.Convert.ToDateTime(dr["turn_fim_Ter"]);
                    bDia_Anterior_Vira_Dia = System.Convert.ToBoolean(dr["turn_dia_final_Ter"]);
                }
            }
            else if (Dia.DayOfWeek == System.DayOfWeek.Thursday)
            {
                if (!dr["ouqu_qui_turn_fkey"].Equals(System.DBNull.Value))
                {
                    dDia_Atual_Inicio = System.Convert.ToDateTime(dr["turn_inicio_Qui"]);
                    dDia_Atual_Fim = System.Convert.ToDateTime(dr["turn_fim_Qui"]);
                }

                if (!dr["ouqu_qua_turn_fkey"].Equals(System.DBNull.Value))
                {
                    dDia_Anterior_Fim = System.Convert.ToDateTime(dr["turn_fim_Qua"]);
                    bDia_Anterior_Vira_Dia = System.Convert.ToBoolean(dr["turn_dia_final_Qua"]);
                }
            }
            else if (Dia.DayOfWeek == System.DayOfWeek.Friday)
            {
                if (!dr["ouqu_sex_turn_fkey"].Equals(System.DBNull.Value))
                {
                    dDia_Atual_Inicio = System.Convert.ToDateTime(dr["turn_inicio_Sex"]);
                    dDia_Atual_Fim = System.Convert.ToDateTime(dr["turn_fim_Sex"]);
                }

                if (!dr["ouqu_qui_turn_fkey"].Equals(System.DBNull.Value))
                {
                    dDia_Anterior_Fim = System.Convert.ToDateTime(dr["turn_fim_Qui"]);
                    bDia_Anterior_Vira_Dia = System.Convert.ToBoolean(dr["turn_dia_final_Qui"]);
                }
            }
            else if (Dia.DayOfWeek == System.DayOfWeek.Saturday)
            {
                if (!dr["ouqu_sab_turn_fkey"].Equals(System.DBNull.Value))
                {
                    dDia_Atual_Inicio = System.Convert.ToDateTime(dr["turn_inicio_Sab"]);
                    dDia_Atual_Fim = System.Convert.ToDateTime(dr["turn_fim_Sab"]);
                }

                if (!dr["ouqu_sex_turn_fkey"].Equals(System.DBNull.Value))
                {
                    dDia_Anterior_Fim = System.Convert.ToDateTime(dr["turn_fim_Sex"]);
                    bDia_Anterior_Vira_Dia = System.Convert.ToBoolean(dr["turn_dia_final_Sex"]);
                }
            }
        }

        /// <summary>
        /// Inclusive range of 1-based minutes of the day, used directly as the two bounds of a SQL
        /// BETWEEN.
        /// </summary>
        private class Intervalo
        {
            #region Propriedades

            public int Minuto_Inicial { get; set; }
            public int Minuto_Final { get; set; }

            #endregion Propriedades
        }

        /// <summary>
        /// Returns zero, one or two intervals: the current day's shift, plus the early-morning part
        /// of the previous day's shift when that shift carries past midnight.
        /// </summary>
        private static System.Collections.Generic.List<Intervalo> Pegar_Disponibilidades(CALTARIX.ConexaoSqlClient objConexao, string sOuqu_Pkey, System.DateTime Dia)
        {
            var lstRetorno = new System.Collections.Generic.List<Intervalo>();

            var StoredProcedure = new CALTARIX.Stored_Procedure("sp_Negocios_UtilApontamento_Pegar_Disponibilidades");

            StoredProcedure.Adicionar_Parametro("@ouqu_pkey", System.Data.SqlDbType.Char, sOuqu_Pkey);
            objConexao.Carregar_Stored_Procedure(StoredProcedure);

            if (StoredProcedure.Retorno_DataSet.Tables.Count > 0)
            {
                // Only the first row of the first result table is used.
                System.Data.DataRow dr = StoredProcedure.Retorno_DataSet.Tables[0].Rows[0];
                System.DateTime dDia_Atual_Inicio = System.DateTime.MinValue;
                System.DateTime dDia_Atual_Fim = System.DateTime.MinValue;
                System.DateTime dDia_Anterior_Fim = System.DateTime.MinValue;
                bool bDia_Anterior_Vira_Dia = false;

                Pegar_Horarios(dr, Dia, out dDia_Atual_Inicio, out dDia_Atual_Fim, out dDia_Anterior_Fim, out bDia_Anterior_Vira_Dia);

                // When the current day has no shift, no intervals are returned and the previous
                // day's rollover is not looked at either.
                if (dDia_Atual_Inicio != System.DateTime.MinValue)
                {
                    var objIntervalo = new Intervalo();

                    // An equal start and end is treated as a default window from 07:00 to 17:00,
                    // which gives minutes 421 to 1021; the date built from Now has no effect,
                    // because Pegar_Minuto_do_Dia ignores the date.
                    if (dDia_Atual_Inicio == dDia_Atual_Fim)
                    {
                        objIntervalo.Minuto_Inicial = Pegar_Minuto_do_Dia(System.Convert.ToDateTime(System.DateTime.Now.ToString("yyyy-MM-dd 07:00")));
                        objIntervalo.Minuto_Final = Pegar_Minuto_do_Dia(System.Convert.ToDateTime(System.DateTime.Now.ToString("yyyy-MM-dd 17:00")));
                    }
                    else
                    {
                        objIntervalo.Minuto_Inicial = Pegar_Minuto_do_Dia(dDia_Atual_Inicio);

                        // An end time earlier than the start means the shift runs past midnight,
                        // so the current day's part is clipped at 1440; for example, 22:00 to
                        // 06:00 gives 1321 to 1440.
                        if (dDia_Atual_Fim.TimeOfDay < dDia_Atual_Inicio.TimeOfDay)
                            objIntervalo.Minuto_Final = 24 * 60; // 1440 ou o próximo dia zero horas
                        else if (dDia_Atual_Fim.TimeOfDay > dDia_Atual_Inicio.TimeOfDay)
                            objIntervalo.Minuto_Final = Pegar_Minuto_do_Dia(dDia_Atual_Fim);
                    }

                    // Adiciona o tempo disponível do turno atual
                    lstRetorno.Add(objIntervalo);

                    // Verifica se o turno anterior influencia o dia atual
                    if (dDia_Anterior_Fim != System.DateTime.MinValue)
                    {
                        // Se virou dia, o inicio é 0 horas e o fim é a hora informada,
                        // senão não influencia no dia atual
                        if (bDia_Anterior_Vira_Dia)
                        {
                            // The part of the previous day's shift after midnight counts from
                            // minute 1 to its end; an end of 02:00 gives 1 to 121.
                            var objIntervaloAnterior = new Intervalo();

                            objIntervaloAnterior.Minuto_Inicial = 1;
                            objIntervaloAnterior.Minuto_Final = Pegar_Minuto_do_Dia(dDia_Anterior_Fim);

                            // Adiciona ao tempo disponível o turno anterior que virou o dia
                            lstRetorno.Add(objIntervaloAnterior);
                        }
                    }
                }
            }

            return lstRetorno;
        }

        /// <summary>
        /// Minutes are 1-based: 00:00 maps to 1, 07:00 to 421 and 23:59 to 1440, so 1440 is the
        /// last minute of the day; the date part is ignored.
        /// </summary>
        private static int Pegar_Minuto_do_Dia(System.DateTime dHorario)
        {
            return dHorario.Hour * 60 + dHorario.Minute + 1;
        }

        /// <summary>
        /// Fills the session's map for Dia in an order that matters: available minutes first, then
        /// productive minutes, and only then the stored procedure for unproductive minutes, once
        /// both flags are in place.
        /// </summary>
        private static void Preparar_Mapa_Minutagem(CALTARIX.ConexaoSqlClient objConexao, System.DateTime Dia, BriveVan.Objetos.clsEquipamento equipamento, int iMinutos_Intervalo_Improdutividade)
        {
            Abrir_Mapa_Minutagem_Diaria(objConexao);

            // Seta os Disponíveis
            foreach (var objIntervalo in Pegar_Disponibilidades(objConexao, equipamento.ID, Dia))
            {
                // BETWEEN is inclusive at both ends, so the interval 421 to 1021 marks 601 minute
                // rows.
                var sSql = new System.Text.StringBuilder();
                sSql.AppendLine("UPDATE Mapa_Minutagem_Diaria");
                sSql.AppendLine("SET");
                sSql.AppendLine("    mmdi_disponivel = 1");
                sSql.AppendLine("WHERE");
                sSql.AppendLine("    mmdi_sessa_id = " + BriveVan.Global.GlobalUtil.Sessao.Sessao_Atual.ID);
                sSql.AppendLine(string.Format("    AND mmdi_minuto BETWEEN {0} AND {1}", objIntervalo.Minuto_Inicial, objIntervalo.Minuto_Final));
                objConexao.Executar_Sql(sSql.ToString());
            }

            // Carrega os Produtivos
            var StoredProcedure = new CALTARIX.Stored_Procedure("sp_Negocios_UtilApontamento_Pegar_Apontamentos_Produtivos");

            // The result has two tables: rows in table 0 carry a start and an end, and rows in
            // table 1 carry only an end, which is marked from minute 1.
            StoredProcedure.Adicionar_Parametro("@Dia", System.Data.SqlDbType.DateTime, Dia);
            StoredProcedure.Adicionar_Parametro("@ouqu_pkey", System.Data.SqlDbType.Char, equipamento.ID);
            objConexao.Carregar_Stored_Procedure(StoredProcedure);

            #region Produtivos
            // Uses the same 1-based minute numbering as the availability pass, so the productive
            // and available flags line up minute by minute.
            if (StoredProcedure.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                foreach (System.Data.DataRow dr in StoredProcedure.Retorno_DataSet.Tables[0].Rows)
                {
                    var dInicio = System.Convert.ToDateTime(dr["pmdt_inicio"]);
                    var dFim = System.Convert.ToDateTime(dr["pmdt_fim"]);

                    int iMinutoInicio = Pegar_Minuto_do_Dia(dInicio);

                    // An end on a later date than Dia is clipped to 1440; for example, a record
                    // from 22:30 to 01:15 the next day marks 1351 to 1440 here.
                    int iMinutoFinal = 0;

                    // Se a data do fim é diferente, o fim é 0 horas do dia seguinte, senão o valor informado
                    if (dFim.Date > Dia.Date)
                        iMinutoFinal = 24 * 60; // 1440 ou o próximo dia zero horas
                    else
                        iMinutoFinal = Pegar_Minuto_do_Dia(dFim);

                    var sSql = new System.Text.StringBuilder();
                    sSql.AppendLine("UPDATE Mapa_Minutagem_Diaria");
                    sSql.AppendLine("SET");
                    sSql.AppendLine("    mmdi_produtivo = 1");
                    sSql.AppendLine("WHERE");
                    sSql.AppendLine("    mmdi_sessa_id = " + BriveVan.Global.GlobalUtil.Sessao.Sessao_Atual.ID);
                    sSql.AppendLine(string.Format("    AND mmdi_minuto BETWEEN {0} AND {1}", iMinutoInicio, iMinutoFinal));
                    objConexao.Executar_Sql(sSql.ToString());
                }
            }
            #endregion Produtivos

            #region Se virou o dia na virada de turnos, Produtivos
            // These rows are marked from the first minute of the day to their end; an end of 01:15
            // marks minutes 1 to 76.
            if (StoredProcedure.Retorno_DataSet.Tables[1].Rows.Count > 0)
            {
                foreach (System.Data.DataRow dr in StoredProcedure.Retorno_DataSet.Tables[1].Rows)
                {
                    var dFim = System.Convert.ToDateTime(dr["pmdt_fim"]);

                    int iMinutoInicio = 1;
                    int iMinutoFinal = 0;

                    iMinutoFinal = Pegar_Minuto_do_Dia(dFim);

                    var sSql = new System.Text.StringBuilder();
                    sSql.AppendLine("UPDATE Mapa_Minutagem_Diaria");
                    sSql.AppendLine("SET");
                    sSql.AppendLine("    mmdi_produtivo = 1");
                    sSql.AppendLine("WHERE");
                    sSql.AppendLine("    mmdi_sessa_id = " + BriveVan.Global.GlobalUtil.Sessao.Sessao_Atual.ID);
                    sSql.AppendLine(string.Format("    AND mmdi_minuto BETWEEN {0} AND {1}", iMinutoInicio, iMinutoFinal));
                    objConexao.Executar_Sql(sSql.ToString());
                }
            }
            #endregion

            // Preenche Improdutivos
            StoredProcedure = new CALTARIX.Stored_Procedure("sp_Negocios_UtilApontamento_Preparar_Mapa_Improdutivo");

            // The threshold sent is one more than the configured interval, so a configured value
            // of 10 is passed as 11.
            StoredProcedure.Adicionar_Parametro("@MinimoMinutosParaImprodutividade", System.Data.SqlDbType.Int, iMinutos_Intervalo_Improdutividade + 1);
            StoredProcedure.Adicionar_Parametro("@sessa_id", System.Data.SqlDbType.Int, BriveVan.Global.GlobalUtil.Sessao.Sessao_Atual.ID);
            objConexao.Executar_Stored_Procedure(StoredProcedure);
        }
        #endregion Métodos Privados

        #region Métodos Públicos
        /// <summary>
        /// Rebuilds the automatic unproductive records for one day, equipment and activity. It
        /// prepares the map, optionally deletes the earlier automatic records, and inserts one
        /// record for each map range of type Improdutivo. The session's map rows are deleted last,
        /// and only when every earlier step succeeded.
        /// </summary>
        public static void Processar_Dia(CALTARIX.ConexaoSqlClient objConexao, System.DateTime Dia, BriveVan.Objetos.clsEquipamento equipamento, int iMinutos_Intervalo_Improdutividade, BriveVan.Objetos.clsOperacao_Fabril atividade, BriveVan.Objetos.clsOperadores operador, bool excluir_anterior)
        {
            Preparar_Mapa_Minutagem(objConexao, Dia, equipamento, iMinutos_Intervalo_Improdutividade);

            CALTARIX.Stored_Procedure StoredProcedure;

            // Runs after the map is prepared but before any insert, so the old automatic records
            // for Dia, the equipment and the activity are gone before the new ones are written.
            if (excluir_anterior)
            {
                // Exclui a autogeração anterior
                StoredProcedure = new CALTARIX.Stored_Procedure("sp_Negocios_UtilApontamento_Limpar_Apontamentos_Auto_Diario");
                StoredProcedure.Adicionar_Parametro("@Dia", System.Data.SqlDbType.DateTime, Dia);
                StoredProcedure.Adicionar_Parametro("@prmd_ouqu_fkey", System.Data.SqlDbType.Char, equipamento.ID);
                // Guid.Parse throws FormatException when atividade.Pkey is not a GUID string,
                // which ends the method before the map rows are deleted.
                StoredProcedure.Adicionar_Parametro("@prmd_oper_fkey", System.Data.SqlDbType.UniqueIdentifier, System.Guid.Parse(atividade.Pkey));
                objConexao.Executar_Stored_Procedure(StoredProcedure);
            }

            StoredProcedure = new CALTARIX.Stored_Procedure("sp_Negocios_UtilApontamento_Pegar_Mapa_Minutagem");
            StoredProcedure.Adicionar_Parametro("@sessa_id", System.Data.SqlDbType.Int, BriveVan.Global.GlobalUtil.Sessao.Sessao_Atual.ID);
            objConexao.Carregar_Stored_Procedure(StoredProcedure);

            // Cria a lista
            foreach (System.Data.DataRow dr in StoredProcedure.Retorno_DataSet.Tables[0].Rows)
            {
                // The type comparison ignores case because both sides are upper-cased; rows of any
                // other type are skipped.
                if (dr["Tipo"].ToString().ToUpper() == "Improdutivo".ToUpper())
                {
                    int iMinuto_Inicial = System.Convert.ToInt32(dr["Minuto_Inicial"]);
                    int iMinuto_Final = System.Convert.ToInt32(dr["Minuto_Final"]);

                    // Drops any time of day from Dia, so the minute arithmetic below starts at
                    // midnight.
                    var Data = new System.DateTime(Dia.Year, Dia.Month, Dia.Day);
                    // Undoes the 1-based minute numbering: a range from 421 to 481 becomes 07:00
                    // to 08:00, with Total_Minutos equal to 60.
                    System.DateTime Inicio = Data.AddMinutes((iMinuto_Inicial - 1));
                    System.DateTime Fim = Data.AddMinutes((iMinuto_Final - 1));
                    int Total_Minutos = iMinuto_Final - iMinuto_Inicial;

                    // One header per range, with all production times, the quantity and the
                    // sequence at zero, and the length of the range as Tempo_Nao_Produtivo.
                    var objApontamento = new BriveVan.Objetos.clsApontamento(BriveVan.Global.GlobalUtil.Sessao.Sessao_Atual, objConexao);
                    objApontamento.Data_Apotamento = Data;
                    objApontamento.Produto = null;
                    objApontamento.Ordem_Producao_Programacao = null;
                    objApontamento.Operador = operador;
                    objApontamento.Operacao_Fabril = atividade;
                    objApontamento.Equipamento = equipamento;
                    objApontamento.Codigo_Atividade_Rota = "0";
                    objApontamento.Tempo_Producao_Padrao = 0.0M;
                    objApontamento.Tempo_Producao = 0.0M;
                    objApontamento.Tempo_Setup = 0.0M;
                    objApontamento.Tempo_Retrabalho = 0.0M;
                    objApontamento.Tempo_Nao_Produtivo = Total_Minutos;
                    objApontamento.Concluido = false;
                    objApontamento.Quantidade = 0.0M;
                    objApontamento.Sequencia_Rota = 0;
                    objApontamento.Equipamento_Parado = false;
                    // The header is inserted first, so the detail below can refer to it through
                    // Apontamento.
                    objApontamento.Inserir(true);

                    var objApontamento_Detalhe = new BriveVan.Objetos.clsApontamento_Detalhe(BriveVan.Global.GlobalUtil.Sessao.Sessao_Atual, objConexao);
                    objApontamento_Detalhe.Apontamento = objApontamento;
                    objApontamento_Detalhe.Eh_Retrabalho = false;
                    objApontamento_Detalhe.Eh_Setup = false;
                    objApontamento_Detalhe.Data_Inicio = Inicio;
                    objApontamento_Detalhe.Data_Fim = Fim;
                    objApontamento_Detalhe.Total_Minutos = Total_Minutos;
                    objApontamento_Detalhe.Inserir();
                }
            }

            // Limpa a sessão, deixando o banco de dados na forma como estava antes
            objConexao.Executar_Sql("DELETE FROM Mapa_Minutagem_Diaria WHERE mmdi_sessa_id = " + BriveVan.Global.GlobalUtil.Sessao.Sessao_Atual.ID);
        }
        #endregion Métodos Públicos
    }
}
