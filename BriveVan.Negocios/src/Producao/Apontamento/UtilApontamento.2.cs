/*
 * Turns one day of an equipment's record into automatic unproductive time entries by way of a
 * per-minute map in Mapa_Minutagem_Diaria, whose rows are keyed by the current session's ID.
 * Pegar_Minuto_do_Dia numbers minutes from 1 to 1440. Preparar_Mapa_Minutagem opens the map and
 * marks as available the minutes of the equipment's shift, which Pegar_Disponibilidades finds
 * through Pegar_Horarios. It then marks the minutes covered by productive entries and lets a
 * stored procedure prepare the unproductive ranges. Processar_Dia runs that, optionally clears
 * earlier automatic entries, inserts one entry with one detail for each unproductive range it
 * reads back, and then deletes the session's map rows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
namespace BriveVan.Negocios.Producao.Apontamento
{
    /// <summary>
    /// Classe com diversos métodos para apoio na manipulção do apontamento
    /// </summary>
    public static class UtilApontamento
    {
        /// <summary>
        /// A closed range of map minutes with both ends included by the BETWEEN that uses it, e.g.
        /// 421 to 1021 covers 07:00 through 17:00.
        /// </summary>
        private class Intervalo
        {
            public int Minuto_Inicial { get; set; }
            public int Minuto_Final { get; set; }
        }
        /// <summary>
        /// Abre o mapa de minutagem diária da sessão atual
        /// </summary>
        /// <param name="objConexao">Objeto de conexão do banco de dados</param>
        public static void Abrir_Mapa_Minutagem_Diaria (CALTARIX.ConexaoSqlClient objConexao)
        {
            // Only the session ID is passed, matching the mmdi_sessa_id filter that every later
            // UPDATE, read and DELETE on the map uses.
            CALTARIX.Stored_Procedure objSp_Mapa_Minutagem = new CALTARIX.Stored_Procedure("sp_Negocios_UtilApontamento_Abrir_Mapa_Minutagem_Diaria");
            objSp_Mapa_Minutagem.Adicionar_Parametro("@sessa_id", SqlDbType.Int, BriveVan.Global.GlobalUtil.Sessao.Sessao_Atual.ID);
            objConexao.Executar_Stored_Procedure(objSp_Mapa_Minutagem);
        }

        /// <summary>
        /// Takes from the shift row the start and end of Dia's weekday shift, plus the end and
        /// turn_dia_final flag of the previous day's shift; Sunday looks back to Saturday. A null
        /// shift key leaves its pair at DateTime.MinValue and false, which Pegar_Disponibilidades
        /// reads as no shift.
        /// </summary>
        private static void Pegar_Horarios (DataRow dr, DateTime Dia, out DateTime dDia_Atual_Inicio, out DateTime dDia_Atual_Fim, out DateTime dDia_Anterior_Fim, out bool bDia_Anterior_Vira_Dia)
        {
            dDia_Atual_Inicio = DateTime.MinValue;
            dDia_Atual_Fim = DateTime.MinValue;
            dDia_Anterior_Fim = DateTime.MinValue;
            bDia_Anterior_Vira_Dia = false;
            
            // Every branch follows the same pattern with its own columns, e.g. a Tuesday reads the
            // _Ter start and end and the _Seg end and flag.
            if (Dia.DayOfWeek == DayOfWeek.Sunday)
            {
                if (!dr["ouqu_dom_turn_fkey"].Equals(DBNull.Value))
                {
                    dDia_Atual_Inicio = Convert.ToDateTime(dr["turn_inicio_Dom"]);
                    dDia_Atual_Fim = Convert.ToDateTime(dr["turn_fim_Dom"]);
                }
                if (!dr["ouqu_sab_turn_fkey"].Equals(DBNull.Value))
                {
                    dDia_Anterior_Fim = Convert.ToDateTime(dr["turn_fim_Sab"]);
                    bDia_Anterior_Vira_Dia = Convert.ToBoolean(dr["turn_dia_final_Sab"]);
                }
            }
            else if (Dia.DayOfWeek == DayOfWeek.Monday)
            {
                if (!dr["ouqu_seg_turn_fkey"].Equals(DBNull.Value))
                {
                    dDia_Atual_Inicio = Convert.ToDateTime(dr["turn_inicio_Seg"]);
                    dDia_Atual_Fim = Convert.ToDateTime(dr["turn_fim_Seg"]);
                }
                if (!dr["ouqu_dom_turn_fkey"].Equals(DBNull.Value))
                {
                    dDia_Anterior_Fim = Convert.ToDateTime(dr["turn_fim_Dom"]);
                    bDia_Anterior_Vira_Dia = Convert.ToBoolean(dr["turn_dia_final_Dom"]);
                }
            }
            else if (Dia.DayOfWeek == DayOfWeek.Tuesday)
            {
                if (!dr["ouqu_ter_turn_fkey"].Equals(DBNull.Value))
                {
                    dDia_Atual_Inicio = Convert.ToDateTime(dr["turn_inicio_Ter"]);
                    dDia_Atual_Fim = Convert.ToDateTime(dr["turn_fim_Ter"]);
                }
                if (!dr["ouqu_seg_turn_fkey"].Equals(DBNull.Value))
                {
                    dDia_Anterior_Fim = Convert.ToDateTime(dr["turn_fim_Seg"]);
                    bDia_Anterior_Vira_Dia = Convert.ToBoolean(dr["turn_dia_final_Seg"]);
                }
            }
            else if (Dia.DayOfWeek == DayOfWeek.Wednesday)
            {
                if (!dr["ouqu_qua_turn_fkey"].Equals(DBNull.Value))
                {
                    dDia_Atual_Inicio = Convert.ToDateTime(dr["turn_inicio_Qua"]);
                    dDia_Atual_Fim = Convert.ToDateTime(dr["turn_fim_Qua"]);
                }
                if (!dr["ouqu_ter_turn_fkey"].Equals(DBNull.Value))
                {
                    dDia_Anterior_Fim = Convert.ToDateTime(dr["turn_fim_Ter"]);
                    bDia_Anterior_Vira_Dia = Convert.ToBoolean(dr["turn_dia_final_Ter"]);
                }
            }
            else if (Dia.DayOfWeek == DayOfWeek.Thursday)
            {
                if (!dr["ouqu_qui_turn_fkey"].Equals(DBNull.Value))
                {
                    dDia_Atual_Inicio = Convert.ToDateTime(dr["turn_inicio_Qui"]);
                    dDia_Atual_Fim = Convert.ToDateTime(dr["turn_fim_Qui"]);
                }
                if (!dr["ouqu_qua_turn_fkey"].Equals(DBNull.Value))
                {
                    dDia_Anterior_Fim = Convert.ToDateTime(dr["turn_fim_Qua"]);
                    bDia_Anterior_Vira_Dia = Convert.ToBoolean(dr["turn_dia_final_Qua"]);
                }
            }
            else if (Dia.DayOfWeek == DayOfWeek.Friday)
            {
                if (!dr["ouqu_sex_turn_fkey"].Equals(DBNull.Value))
                {
                    dDia_Atual_Inicio = Convert.ToDateTime(dr["turn_inicio_Sex"]);
                    dDia_Atual_Fim = Convert.ToDateTime(dr["turn_fim_Sex"]);
                }
                if (!dr["ouqu_qui_turn_fkey"].Equals(DBNull.Value))
                {
                    dDia_Anterior_Fim = Convert.ToDateTime(dr["turn_fim_Qui"]);
                    bDia_Anterior_Vira_Dia = Convert.ToBoolean(dr["turn_dia_final_Qui"]);
                }
            }
            else if (Dia.DayOfWeek == DayOfWeek.Saturday)
            {
                if (!dr["ouqu_sab_turn_fkey"].Equals(DBNull.Value))
                {
                    dDia_Atual_Inicio = Convert.ToDateTime(dr["turn_inicio_Sab"]);
                    dDia_Atual_Fim = Convert.ToDateTime(dr["turn_fim_Sab"]);
                }
                if (!dr["ouqu_sex_turn_fkey"].Equals(DBNull.Value))
                {
                    dDia_Anterior_Fim = Convert.ToDateTime(dr["turn_fim_Sex"]);
                    bDia_Anterior_Vira_Dia = Convert.ToBoolean(dr["turn_dia_final_Sex"]);
                }
            }
        }
        /// <summary>
        /// Returns no interval when the procedure gives no table or Dia's weekday has no shift.
        /// Otherwise it returns the current shift and, when the previous day's shift carries into
        /// this day, a second interval for that tail starting at minute 1.
        /// </summary>
        private static List<Intervalo> Pegar_Disponibilidades (CALTARIX.ConexaoSqlClient objConexao, string sOuqu_Pkey, DateTime Dia)
        {
            List<Intervalo> ret = new List<Intervalo>();

            CALTARIX.Stored_Procedure objSp_Disponibilidade = new CALTARIX.Stored_Procedure("sp_Negocios_UtilApontamento_Pegar_Disponibilidades");
            objSp_Disponibilidade.Adicionar_Parametro("@ouqu_pkey", SqlDbType.Char, sOuqu_Pkey);
            objConexao.Carregar_Stored_Procedure(objSp_Disponibilidade);
            if  (objSp_Disponibilidade.Retorno_DataSet.Tables.Count > 0)
            {
                // Pegar_Horarios reads the columns of all seven weekdays from this one row.
                DataRow dr = objSp_Disponibilidade.Retorno_DataSet.Tables[0].Rows[0];
                DateTime Dia_Atual_Inicio = DateTime.MinValue;
                DateTime Dia_Atual_Fim = DateTime.MinValue;
                DateTime Dia_Anterior_Fim = DateTime.MinValue;
                bool Dia_Anterior_Vira_Dia = false;
                Pegar_Horarios(dr, Dia, out Dia_Atual_Inicio, out Dia_Atual_Fim, out Dia_Anterior_Fim, out Dia_Anterior_Vira_Dia);
                // DateTime.MinValue means no shift on Dia's weekday. The carried-over interval is
                // checked only inside this branch, so it is not added then either.
                if (Dia_Atual_Inicio != DateTime.MinValue)
                {
                    Intervalo objIntervalo = new Intervalo();
                    if (Dia_Atual_Inicio == Dia_Atual_Fim)
                    {
                        // Equal start and end fall back to 07:00 through 17:00, i.e. minutes 421
                        // to 1021. Only the time part of these values reaches Pegar_Minuto_do_Dia.
                        objIntervalo.Minuto_Inicial = Pegar_Minuto_do_Dia(Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd 07:00")));
                        objIntervalo.Minuto_Final = Pegar_Minuto_do_Dia(Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd 17:00")));
                    }
                    else
                    {
                        objIntervalo.Minuto_Inicial = Pegar_Minuto_do_Dia (Dia_Atual_Inicio);
                        // An end earlier in the day than the start means the shift runs past
                        // midnight, so it is cut at 1440, the 23:59 minute; 22:00 to 06:00 gives
                        // 1321 to 1440.
                        if (Dia_Atual_Fim.TimeOfDay < Dia_Atual_Inicio.TimeOfDay)
                            objIntervalo.Minuto_Final = 60 * 24;
                        else if (Dia_Atual_Fim.TimeOfDay > Dia_Atual_Inicio.TimeOfDay)
                            objIntervalo.Minuto_Final = Pegar_Minuto_do_Dia (Dia_Atual_Fim);
                    }
                    ret.Add(objIntervalo);

                    // When the previous day's shift ends on this day, minutes 1 to its end are
                    // added; an end at 06:00 gives 1 to 361.
                    if ((Dia_Anterior_Fim != DateTime.MinValue) && (Dia_Anterior_Vira_Dia))
                    {
                        Intervalo objIntervalo_2 = new Intervalo();
                        objIntervalo_2.Minuto_Inicial = 1;
                        objIntervalo_2.Minuto_Final = Pegar_Minuto_do_Dia (Dia_Anterior_Fim);
                        ret.Add(objIntervalo_2);
                    }
                }
            }

            return ret;
        }

        static int Pegar_Minuto_do_Dia (DateTime dHorario)
        {
            // 1-based with the date ignored: 00:00 gives 1, 07:00 gives 421 and 23:59 gives 1440.
            return (dHorario.Hour * 60) + dHorario.Minute + 1;
        }

        private static void Preparar_Mapa_Minutagem (CALTARIX.ConexaoSqlClient objConexao, DateTime Dia, BriveVan.Objetos.clsEquipamento equipamento, int iMinutos_Intervalo_Improdutividade)
        {
            // Runs before every UPDATE below, all of which mark rows of this session's map.
            Abrir_Mapa_Minutagem_Diaria(objConexao);

            List<Intervalo> Intervalos = Pegar_Disponibilidades(objConexao, equipamento.ID, Dia);
            foreach (Intervalo i in Intervalos)
            {
                StringBuilder sbSql = new StringBuilder();
                sbSql.AppendLine("UPDATE Mapa_Minutagem_Diaria");
                sbSql.AppendLine("SET");
                sbSql.AppendLine("    mmdi_disponivel = 1");
                sbSql.AppendLine("WHERE");
                // Sets mmdi_disponivel on every minute of the interval, both ends included; when
                // two intervals overlap, the shared rows are simply marked twice.
                sbSql.AppendLine("    mmdi_sessa_id = " + BriveVan.Global.GlobalUtil.Sessao.Sessao_Atual.ID);
                sbSql.AppendLine(string.Format("    AND mmdi_minuto BETWEEN {0} AND {1}", i.Minuto_Inicial, i.Minuto_Final));
                objConexao.Executar_Sql(sbSql.ToString());
            }

            // Two tables come back: for the first, both pmdt_inicio and pmdt_fim are read, and for
            // the second only pmdt_fim is read.
            CALTARIX.Stored_Procedure objSp_Apontamentos = new CALTARIX.Stored_Procedure("sp_Negocios_UtilApontamento_Pegar_Apontamentos_Produtivos");
            objSp_Apontamentos.Adicionar_Parametro("@Dia", SqlDbType.DateTime, Dia);
            objSp_Apontamentos.Adicionar_Parametro("@ouqu_pkey", SqlDbType.Char, equipamento.ID);
            objConexao.Carregar_Stored_Procedure(objSp_Apontamentos);

            if (objSp_Apontamentos.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr in objSp_Apontamentos.Retorno_DataSet.Tables[0].Rows)
                {
                    DateTime hrInicio = Convert.ToDateTime(dr["pmdt_inicio"]);
                    DateTime hrFim = Convert.ToDateTime(dr["pmdt_fim"]);

                    int iMin_Inicio = Pegar_Minuto_do_Dia(hrInicio);
                    int iMin_Fim = 0;
                    // An entry that ends on a later date fills the map up to minute 1440, e.g.
                    // 22:30 to 02:00 the next day marks 1351 to 1440. The start minute is used as
                    // it is.
                    if (hrFim.Date > Dia.Date)
                    {
                        iMin_Fim = 60 * 24;
                    }
                    else
                    {
                        iMin_Fim = Pegar_Minuto_do_Dia(hrFim);
                    }
                    StringBuilder sbSql = new StringBuilder();
                    sbSql.AppendLine("UPDATE Mapa_Minutagem_Diaria");
                    sbSql.AppendLine("SET");
                    sbSql.AppendLine("    mmdi_produtivo = 1");
                    sbSql.AppendLine("WHERE");
                    sbSql.AppendLine("    mmdi_sessa_id = " + BriveVan.Global.GlobalUtil.Sessao.Sessao_Atual.ID);
                    sbSql.AppendLine(string.Format("    AND mmdi_minuto BETWEEN {0} AND {1}", iMin_Inicio, iMin_Fim));
                    objConexao.Executar_Sql(sbSql.ToString());
                }
            }

            if (objSp_Apontamentos.Retorno_DataSet.Tables[1].Rows.Count > 0)
            {
                foreach (DataRow dr in objSp_Apontamentos.Retorno_DataSet.Tables[1].Rows)
                {
                    DateTime hrFim = Convert.ToDateTime(dr["pmdt_fim"]);

                    // Rows of the second table are marked from the day's first minute up to their
                    // end, so an end at 03:15 marks 1 to 196.
                    int iMin_Inicio = 1;
                    int iMin_Fim = Pegar_Minuto_do_Dia(hrFim);

                    StringBuilder sbSql = new StringBuilder();
                    sbSql.AppendLine("UPDATE Mapa_Minutagem_Diaria");
                    sbSql.AppendLine("SET");
                    sbSql.AppendLine("    mmdi_produtivo = 1");
                    sbSql.AppendLine("WHERE");
                    sbSql.AppendLine("    mmdi_sessa_id = " + BriveVan.Global.GlobalUtil.Sessao.Sessao_Atual.ID);
                    sbSql.AppendLine(string.Format("    AND mmdi_minuto BETWEEN {0} AND {1}", iMin_Inicio, iMin_Fim));
                    objConexao.Executar_Sql(sbSql.ToString());
                }
            }

            CALTARIX.Stored_Procedure objSp_Preparar_Mapa_Improdutivo = new CALTARIX.Stored_Procedure("sp_Negocios_UtilApontamento_Preparar_Mapa_Improdutivo");
            // The value passed is one above the setting, so 30 becomes 31.
            objSp_Preparar_Mapa_Improdutivo.Adicionar_Parametro("@MinimoMinutosParaImprodutividade", SqlDbType.Int, iMinutos_Intervalo_Improdutividade + 1);
            objSp_Preparar_Mapa_Improdutivo.Adicionar_Parametro("@sessa_id", SqlDbType.Int, BriveVan.Global.GlobalUtil.Sessao.Sessao_Atual.ID);
            objConexao.Executar_Stored_Procedure(objSp_Preparar_Mapa_Improdutivo);
        }

        public static void Processar_Dia (CALTARIX.ConexaoSqlClient objConexao, DateTime Dia, BriveVan.Objetos.clsEquipamento equipamento, int iMinutos_Intervalo_Improdutividade, BriveVan.Objetos.clsOperacao_Fabril atividade, BriveVan.Objetos.clsOperadores operador, bool excluir_anterior)
        {
            // Builds this session's map first, since the read-back below depends on it.
            Preparar_Mapa_Minutagem(objConexao, Dia, equipamento, iMinutos_Intervalo_Improdutividade);

            if (excluir_anterior)
            {
                CALTARIX.Stored_Procedure objSp_Excluir_Anterior = new CALTARIX.Stored_Procedure("sp_Negocios_UtilApontamento_Limpar_Apontamentos_Auto_Diario");
                objSp_Excluir_Anterior.Adicionar_Parametro("@Dia", SqlDbType.DateTime, Dia);
                objSp_Excluir_Anterior.Adicionar_Parametro("@prmd_ouqu_fkey", SqlDbType.Char, equipamento.ID);
                // atividade.Pkey must parse as a GUID, otherwise Guid.Parse throws before the
                // delete runs.
                objSp_Excluir_Anterior.Adicionar_Parametro("@prmd_oper_fkey", SqlDbType.UniqueIdentifier, System.Guid.Parse(atividade.Pkey));
                objConexao.Executar_Stored_Procedure(objSp_Excluir_Anterior);
            }

            CALTARIX.Stored_Procedure objSp_Mapa_Minutagem = new CALTARIX.Stored_Procedure("sp_Negocios_UtilApontamento_Pegar_Mapa_Minutagem");
            objSp_Mapa_Minutagem.Adicionar_Parametro("@sessa_id", SqlDbType.Int, BriveVan.Global.GlobalUtil.Sessao.Sessao_Atual.ID);
            objConexao.Carregar_Stored_Procedure(objSp_Mapa_Minutagem);

            foreach (DataRow dr in objSp_Mapa_Minutagem.Retorno_DataSet.Tables[0].Rows)
            {
                // Tipo is compared without regard to case, and only Improdutivo ranges become
                // entries.
                if (dr["Tipo"].ToString().ToUpper() == "Improdutivo".ToUpper())
                {
                    int iMinuto_Inicial = Convert.ToInt32(dr["Minuto_Inicial"]);
                    int iMinuto_Final = Convert.ToInt32(dr["Minuto_Final"]);
                    DateTime dData_Referencia = new DateTime(Dia.Year, Dia.Month, Dia.Day);
                    // Map minute m is midnight of Dia plus m-1 minutes, which reverses
                    // Pegar_Minuto_do_Dia: 421 to 481 gives 07:00 to 08:00.
                    DateTime dData_Inicial = dData_Referencia.AddMinutes(iMinuto_Inicial-1);
                    DateTime dData_Final = dData_Referencia.AddMinutes(iMinuto_Final-1);
                    // The count is the difference of the ends, so 421 to 481 gives 60. The same
                    // figure goes to Tempo_Nao_Produtivo and to the detail's Total_Minutos.
                    int iTotal_Minutos = iMinuto_Final - iMinuto_Inicial;

                    // The entry holds only unproductive time. Product and programming stay null,
                    // every other time and the quantity are zero, and the date is Dia without its
                    // time.
                    BriveVan.Objetos.clsApontamento objNovo_Apontamento = new BriveVan.Objetos.clsApontamento(BriveVan.Global.GlobalUtil.Sessao.Sessao_Atual, objConexao);
                    objNovo_Apontamento.Data_Apotamento = dData_Referencia;
                    objNovo_Apontamento.Produto = null;
                    objNovo_Apontamento.Ordem_Producao_Programacao = null;
                    objNovo_Apontamento.Operador = operador;
                    objNovo_Apontamento.Operacao_Fabril = atividade;
                    objNovo_Apontamento.Equipamento = equipamento;
                    objNovo_Apontamento.Codigo_Atividade_Rota = "0";
                    objNovo_Apontamento.Tempo_Producao_Padrao = decimal.Zero;
                    objNovo_Apontamento.Tempo_Producao = decimal.Zero;
                    objNovo_Apontamento.Tempo_Setup = decimal.Zero;
                    objNovo_Apontamento.Tempo_Retrabalho = decimal.Zero;
                    objNovo_Apontamento.Tempo_Nao_Produtivo = iTotal_Minutos;
                    objNovo_Apontamento.Concluido = false;
                    objNovo_Apontamento.Quantidade = decimal.Zero;
                    objNovo_Apontamento.Sequencia_Rota = 0;
                    objNovo_Apontamento.Equipamento_Parado = false;
                    objNovo_Apontamento.Inserir(true);

                    // Inserted after the entry because it references objNovo_Apontamento; the
                    // detail holds the exact start and end times.
                    BriveVan.Objetos.clsApontamento_Detalhe objNovo_Apontamento_Detalhe = new BriveVan.Objetos.clsApontamento_Detalhe(BriveVan.Global.GlobalUtil.Sessao.Sessao_Atual, objConexao);
                    objNovo_Apontamento_Detalhe.Apontamento = objNovo_Apontamento;
                    objNovo_Apontamento_Detalhe.Eh_Retrabalho = false;
                    objNovo_Apontamento_Detalhe.Eh_Setup = false;
                    objNovo_Apontamento_Detalhe.Data_Inicio = dData_Inicial;
                    objNovo_Apontamento_Detalhe.Data_Fim = dData_Final;
                    objNovo_Apontamento_Detalhe.Total_Minutos = iTotal_Minutos;
                    objNovo_Apontamento_Detalhe.Inserir();
                }
            }

            // Deletes every map row of the current session once the entries are written.
            objConexao.Executar_Sql("DELETE FROM Mapa_Minutagem_Diaria WHERE mmdi_sessa_id = " + BriveVan.Global.GlobalUtil.Sessao.Sessao_Atual.ID);
        }
    }
}
