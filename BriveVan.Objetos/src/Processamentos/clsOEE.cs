/*
 * Rebuilds OEE_Mapa rows for the production records in a date range, tagging each with a shift for
 * its operator and a shift for its equipment. Processar runs one query that joins every record to
 * the weekly shift settings of both the operator and the equipment. For each row it raises a
 * progress event, deletes any OEE_Mapa row for that record and inserts a new one.
 * Desdobrar_Apontamento picks each side's shift from the current, previous and next shift windows
 * that Pegar_Parametro_Turnos finds, and Pegar_Inicio_Fim turns those windows into concrete start
 * and end times. After the loop, a summary event is logged inside a transaction.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using CALTARIX;
using BriveVan.Objetos.Eventos;

namespace BriveVan.Objetos.Processamentos
{
    /// <summary>
    /// Each instance keeps the session and connection passed to its constructor. It uses them for
    /// the record query, every OEE_Mapa delete and insert, loading a specific operator and logging
    /// the final event.
    /// </summary>
    public class clsOEE
    {
        /// <summary>
        /// Raised once per record, before that record's OEE_Mapa row is rewritten, with the
        /// operator alias, the 1-based position and the row total.
        /// </summary>
        public event EventHandler<clsOEE_EventArgs> CALTARIX_ProcessamentoAtual;

        /// <summary>
        /// Supplies the ID written to oeemp_sessa_id on every inserted row, and is passed to the
        /// event registration at the end of Processar.
        /// </summary>
        private clsSessao mySessao;
        /// <summary>
        /// The single connection used for every statement, for the transaction calls, and assigned
        /// to the specific operator before that operator is loaded.
        /// </summary>
        private ConexaoSqlClient myConexao;
        /// <summary>
        /// Recorded as the Fonte of the event logged when Processar finishes.
        /// </summary>
        public const string cntFonte_Evento_Processar = "clsOEE.Processar()";

        /// <summary>
        /// Stores both arguments as given; they are first used when Processar runs.
        /// </summary>
        public clsOEE(clsSessao objSessao, ConexaoSqlClient objConexao)
        {
            this.mySessao = objSessao;
            this.myConexao = objConexao;
        }

        /// <summary>
        /// Rewrites OEE_Mapa for every record whose prmd_apon_date falls on any day from
        /// dData_Inicial to dData_Final, both whole days included, optionally for one operator
        /// only. With no matching rows the loop does nothing, but the summary event is still
        /// logged.
        /// </summary>
        public void Processar(DateTime dData_Inicial, DateTime dData_Final, clsOperadores objOperador_Especifico = null)
        {
            //--------BUSCA TODOS OS APONTAMENTOS DE OPERADORES DO PERÍODO E JÁ BUSCA TODOS OS TURNOS DE CADA OPERADOR
            StringBuilder sbComando = new StringBuilder();
            // Four columns per weekday are selected twice: once with plain aliases for the
            // operator's shifts and once with the Ouqu_ prefix for the equipment's.
            // Pegar_Parametro_Turnos looks them up by these exact alias names, so renaming one
            // here breaks that lookup.
            sbComando.Append("SELECT");
            sbComando.Append("	prmd_pkey,");
            sbComando.Append("	prmd_apon_date,");
            sbComando.Append("	prmd_tcpr_fkey,");
            sbComando.Append("	prmd_ouqu_fkey,");
            sbComando.Append("	Turno_Dom.turn_inicio AS Dom_Inicio,");
            sbComando.Append("	Turno_Dom.turn_fim AS Dom_Fim,");
            sbComando.Append("	Turno_Dom.turn_disponibilidade AS Dom_Disp,");
            sbComando.Append("	Turno_Dom.turn_dia_final AS Dom_Soma_Turno,");
            sbComando.Append("	Turno_Seg.turn_inicio AS Seg_Inicio,");
            sbComando.Append("	Turno_Seg.turn_fim AS Seg_Fim,");
            sbComando.Append("	Turno_Seg.turn_disponibilidade AS Seg_Disp,");
            sbComando.Append("	Turno_Seg.turn_dia_final AS Seg_Soma_Turno,");
            sbComando.Append("	Turno_Ter.turn_inicio AS Ter_Inicio,");
            sbComando.Append("	Turno_Ter.turn_fim AS Ter_Fim,");
            sbComando.Append("	Turno_Ter.turn_disponibilidade AS Ter_Disp,");
            sbComando.Append("	Turno_Ter.turn_dia_final AS Ter_Soma_Turno,");
            sbComando.Append("	Turno_Qua.turn_inicio AS Qua_Inicio,");
            sbComando.Append("	Turno_Qua.turn_fim AS Qua_Fim,");
            sbComando.Append("	Turno_Qua.turn_disponibilidade AS Qua_Disp,");
            sbComando.Append("	Turno_Qua.turn_dia_final AS Qua_Soma_Turno,");
            sbComando.Append("	Turno_Qui.turn_inicio AS Qui_Inicio,");
            sbComando.Append("	Turno_Qui.turn_fim AS Qui_Fim,");
            sbComando.Append("	Turno_Qui.turn_disponibilidade AS Qui_Disp,");
            sbComando.Append("	Turno_Qui.turn_dia_final AS Qui_Soma_Turno,");
            sbComando.Append("	Turno_Sex.turn_inicio AS Sex_Inicio,");
            sbComando.Append("	Turno_Sex.turn_fim AS Sex_Fim,");
            sbComando.Append("	Turno_Sex.turn_disponibilidade AS Sex_Disp,");
            sbComando.Append("	Turno_Sex.turn_dia_final AS Sex_Soma_Turno,");
            sbComando.Append("	Turno_Sab.turn_inicio AS Sab_Inicio,");
            sbComando.Append("	Turno_Sab.turn_fim AS Sab_Fim,");
            sbComando.Append("	Turno_Sab.turn_disponibilidade AS Sab_Disp,");
            sbComando.Append("	Turno_Sab.turn_dia_final AS Sab_Soma_Turno,");
            sbComando.Append("	Ouqu_Turno_Dom.turn_inicio AS Ouqu_Dom_Inicio,");
            sbComando.Append("	Ouqu_Turno_Dom.turn_fim AS Ouqu_Dom_Fim,");
            sbComando.Append("	Ouqu_Turno_Dom.turn_disponibilidade AS Ouqu_Dom_Disp,");
            sbComando.Append("	Ouqu_Turno_Dom.turn_dia_final AS Ouqu_Dom_Soma_Turno,");
            sbComando.Append("	Ouqu_Turno_Seg.turn_inicio AS Ouqu_Seg_Inicio,");
            sbComando.Append("	Ouqu_Turno_Seg.turn_fim AS Ouqu_Seg_Fim,");
            sbComando.Append("	Ouqu_Turno_Seg.turn_disponibilidade AS Ouqu_Seg_Disp,");
            sbComando.Append("	Ouqu_Turno_Seg.turn_dia_final AS Ouqu_Seg_Soma_Turno,");
            sbComando.Append("	Ouqu_Turno_Ter.turn_inicio AS Ouqu_Ter_Inicio,");
            sbComando.Append("	Ouqu_Turno_Ter.turn_fim AS Ouqu_Ter_Fim,");
            sbComando.Append("	Ouqu_Turno_Ter.turn_disponibilidade AS Ouqu_Ter_Disp,");
            sbComando.Append("	Ouqu_Turno_Ter.turn_dia_final AS Ouqu_Ter_Soma_Turno,");
            sbComando.Append("	Ouqu_Turno_Qua.turn_inicio AS Ouqu_Qua_Inicio,");
            sbComando.Append("	Ouqu_Turno_Qua.turn_fim AS Ouqu_Qua_Fim,");
            sbComando.Append("	Ouqu_Turno_Qua.turn_disponibilidade AS Ouqu_Qua_Disp,");
            sbComando.Append("	Ouqu_Turno_Qua.turn_dia_final AS Ouqu_Qua_Soma_Turno,");
            sbComando.Append("	Ouqu_Turno_Qui.turn_inicio AS Ouqu_Qui_Inicio,");
            sbComando.Append("	Ouqu_Turno_Qui.turn_fim AS Ouqu_Qui_Fim,");
            sbComando.Append("	Ouqu_Turno_Qui.turn_disponibilidade AS Ouqu_Qui_Disp,");
            sbComando.Append("	Ouqu_Turno_Qui.turn_dia_final AS Ouqu_Qui_Soma_Turno,");
            sbComando.Append("	Ouqu_Turno_Sex.turn_inicio AS Ouqu_Sex_Inicio,");
            sbComando.Append("	Ouqu_Turno_Sex.turn_fim AS Ouqu_Sex_Fim,");
            sbComando.Append("	Ouqu_Turno_Sex.turn_disponibilidade AS Ouqu_Sex_Disp,");
            sbComando.Append("	Ouqu_Turno_Sex.turn_dia_final AS Ouqu_Sex_Soma_Turno,");
            sbComando.Append("	Ouqu_Turno_Sab.turn_inicio AS Ouqu_Sab_Inicio,");
            sbComando.Append("	Ouqu_Turno_Sab.turn_fim AS Ouqu_Sab_Fim,");
            sbComando.Append("	Ouqu_Turno_Sab.turn_disponibilidade AS Ouqu_Sab_Disp,");
            sbComando.Append("	Ouqu_Turno_Sab.turn_dia_final AS Ouqu_Sab_Soma_Turno,");
            // The raw weekday shift keys are read so the code can tell which weekdays have a
            // shift. A null key comes back as DBNull, whose ToString is empty, and that empty
            // string is the "no shift" test used throughout.
            sbComando.Append("	tcpr_dom_turn_fkey,");
            sbComando.Append("	tcpr_seg_turn_fkey,");
            sbComando.Append("	tcpr_ter_turn_fkey,");
            sbComando.Append("	tcpr_qua_turn_fkey,");
            sbComando.Append("	tcpr_qui_turn_fkey,");
            sbComando.Append("	tcpr_sex_turn_fkey,");
            sbComando.Append("	tcpr_sab_turn_fkey,");
            sbComando.Append("	ouqu_dom_turn_fkey,");
            sbComando.Append("	ouqu_seg_turn_fkey,");
            sbComando.Append("	ouqu_ter_turn_fkey,");
            sbComando.Append("	ouqu_qua_turn_fkey,");
            sbComando.Append("	ouqu_qui_turn_fkey,");
            sbComando.Append("	ouqu_sex_turn_fkey,");
            sbComando.Append("	ouqu_sab_turn_fkey,");
            // The trimmed alias feeds only the progress event's Operador field.
            sbComando.Append("	RTRIM(LTRIM(tcpr_alia)) AS tcpr_alia ");
            sbComando.Append("FROM Production_Order_Moviment_Detail ");
            // Every join is LEFT, so a record with no operator, no equipment or no shift on some
            // weekday still comes back, with nulls in the matching columns.
            sbComando.Append("LEFT JOIN Techinical_Production ON prmd_tcpr_fkey = tcpr_pkey ");
            sbComando.Append("LEFT JOIN Turnos AS Turno_Dom ON tcpr_dom_turn_fkey = Turno_Dom.turn_pkey ");
            sbComando.Append("LEFT JOIN Turnos AS Turno_Seg ON tcpr_seg_turn_fkey = Turno_Seg.turn_pkey ");
            sbComando.Append("LEFT JOIN Turnos AS Turno_Ter ON tcpr_ter_turn_fkey = Turno_Ter.turn_pkey ");
            sbComando.Append("LEFT JOIN Turnos AS Turno_Qua ON tcpr_qua_turn_fkey = Turno_Qua.turn_pkey ");
            sbComando.Append("LEFT JOIN Turnos AS Turno_Qui ON tcpr_qui_turn_fkey = Turno_Qui.turn_pkey ");
            sbComando.Append("LEFT JOIN Turnos AS Turno_Sex ON tcpr_sex_turn_fkey = Turno_Sex.turn_pkey ");
            sbComando.Append("LEFT JOIN Turnos AS Turno_Sab ON tcpr_sab_turn_fkey = Turno_Sab.turn_pkey ");
            // Equipment shifts use their own seven Turnos aliases, so both sides can be resolved
            // independently from the same row.
            sbComando.Append("LEFT JOIN Our_Equipments ON prmd_ouqu_fkey = ouqu_pkey ");
            sbComando.Append("LEFT JOIN Turnos AS Ouqu_Turno_Dom ON ouqu_dom_turn_fkey = Ouqu_Turno_Dom.turn_pkey ");
            sbComando.Append("LEFT JOIN Turnos AS Ouqu_Turno_Seg ON ouqu_seg_turn_fkey = Ouqu_Turno_Seg.turn_pkey ");
            sbComando.Append("LEFT JOIN Turnos AS Ouqu_Turno_Ter ON ouqu_ter_turn_fkey = Ouqu_Turno_Ter.turn_pkey ");
            sbComando.Append("LEFT JOIN Turnos AS Ouqu_Turno_Qua ON ouqu_qua_turn_fkey = Ouqu_Turno_Qua.turn_pkey ");
            sbComando.Append("LEFT JOIN Turnos AS Ouqu_Turno_Qui ON ouqu_qui_turn_fkey = Ouqu_Turno_Qui.turn_pkey ");
            sbComando.Append("LEFT JOIN Turnos AS Ouqu_Turno_Sex ON ouqu_sex_turn_fkey = Ouqu_Turno_Sex.turn_pkey ");
            sbComando.Append("LEFT JOIN Turnos AS Ouqu_Turno_Sab ON ouqu_sab_turn_fkey = Ouqu_Turno_Sab.turn_pkey ");
            sbComando.Append("WHERE");
            // The start is pinned to 00:00:00 and the end to 23:59:59, so any time part in the
            // arguments is ignored. Passing the same day twice selects that whole day.
            sbComando.Append("    prmd_apon_date BETWEEN '" + dData_Inicial.ToString("yyyy-MM-dd 00:00:00") + "' AND '" + dData_Final.ToString("yyyy-MM-dd 23:59:59") + "' ");
            if (objOperador_Especifico != null)
            {
                // The ID is converted to text with single quotes doubled and compared as a string
                // literal.
                sbComando.Append("    AND prmd_tcpr_fkey = '" + Convert.ToString(objOperador_Especifico.ID).Replace("'", "''") + "' ");
            }
            // Ordering by operator and then time makes progress events advance operator by
            // operator, in time order within each.
            sbComando.Append("ORDER BY prmd_tcpr_fkey, prmd_apon_date");

            //--------BUSCA OS APONTAMENTOS DESEJADOS
            DataSet dsApontamentos = myConexao.Carregar_DataSet(sbComando.ToString());

            //--------PERCORRE CADA TRANSAÇÃO
            int iContador = 1;
            // For each record, the old OEE_Mapa row keyed by prmd_pkey is deleted before a new one
            // is inserted, so running the same period again replaces rows instead of duplicating
            // them. These statements are issued as the loop goes, before the transaction at the
            // end is begun.
            foreach (DataRow myApontamento in dsApontamentos.Tables[0].Rows)
            {
                //---EVENTOS PARA ACOMPANHAMENTO
                clsOEE_EventArgs myOEE_EventArgs = new clsOEE_EventArgs();
                // A record without an operator yields an empty alias here.
                myOEE_EventArgs.Operador = myApontamento["tcpr_alia"].ToString().ToUpper();
                myOEE_EventArgs.Progresso_Atual = iContador;
                // Total is the same row count on every event; with 40 rows the subscribers see
                // 1/40 through 40/40.
                myOEE_EventArgs.Total = dsApontamentos.Tables[0].Rows.Count;
                if (this.CALTARIX_ProcessamentoAtual != null) { CALTARIX_ProcessamentoAtual(this, myOEE_EventArgs); }

                //---APAGA A TRANSAÇÃO, CASO JÁ EXISTA NA TABELA
                myConexao.Executar_Sql("DELETE FROM OEE_Mapa WHERE oeemp_prmd_fkey = '" + myApontamento["prmd_pkey"].ToString().Replace("'", "''") + "'");

                //---LÓGICAS ESPECÍFICAS PARA TURNOS E DATAS DE INÍCIO DE TURNO
                clsOEE_Detalhe_Apontamento_Turno myOEE_Detalhe_Apontamento_Turno_Operador = new clsOEE_Detalhe_Apontamento_Turno();
                // There are two separate results, one for the operator's shifts and one for the
                // equipment's. Desdobrar_Apontamento always assigns both fields, so an empty
                // Turno_Pkey afterwards means no shift was found.
                clsOEE_Detalhe_Apontamento_Turno myOEE_Detalhe_Apontamento_Turno = new clsOEE_Detalhe_Apontamento_Turno();

                //---PEGA OS DADOS DE TURNO DO OPERADOR
                Desdobrar_Apontamento(myApontamento, eTipo_Desdobramento.Operador, ref myOEE_Detalhe_Apontamento_Turno_Operador);

                //---PEGA OS DADOS DE TURNO DO EQUIPAMENTO
                Desdobrar_Apontamento(myApontamento, eTipo_Desdobramento.Equipamento, ref myOEE_Detalhe_Apontamento_Turno);

                //---GRAVA OS DADOS NA TABELA OEE_MAPA
                SQLEdit myOEE_Mapa = new SQLEdit();
                // Columns are added one by one and built into SQL by CreateSQL below. Every column
                // gets a value on every path, either a real one or the text NULL.
                myOEE_Mapa.AddNew("OEE_Mapa", SQLEdit.eType.Inserir);
                // The session ID is passed with the String data type, while the other keys use the
                // two-argument form of Fd.
                myOEE_Mapa.Fd("oeemp_sessa_id", mySessao.ID, SQLEdit.eSQLEdit_DataType.String);
                myOEE_Mapa.Fd("oeemp_prmd_fkey", myApontamento["prmd_pkey"].ToString());
                // An empty operator key, including a DBNull from the record, is written as the
                // text NULL with the SemAspas type instead of as a key value.
                if (!string.IsNullOrWhiteSpace(myApontamento["prmd_tcpr_fkey"].ToString()))
                {
                    myOEE_Mapa.Fd("oeemp_tcpr_fkey", myApontamento["prmd_tcpr_fkey"].ToString());
                }
                else
                {
                    myOEE_Mapa.Fd("oeemp_tcpr_fkey", "NULL", SQLEdit.eSQLEdit_DataType.SemAspas);
                }

                // The operator's shift key and its start go together: both are set or both are
                // NULL. The shift is resolved even when the record has no operator key, but then
                // the joined shift columns are null and the result is empty.
                if (!string.IsNullOrWhiteSpace(myOEE_Detalhe_Apontamento_Turno_Operador.Turno_Pkey))
                {
                    myOEE_Mapa.Fd("oeemp_tcpr_turn_fkey", myOEE_Detalhe_Apontamento_Turno_Operador.Turno_Pkey);
                    // The stored value is the computed shift start, not the record's time; a
                    // Tuesday 05:00 record assigned to an overnight Monday shift stores Monday
                    // 22:00.
                    myOEE_Mapa.Fd("oeemp_tcpr_turno_data_inicio", myOEE_Detalhe_Apontamento_Turno_Operador.Data_Inicio, SQLEdit.eSQLEdit_DataType.Data);
                }
                else
                {
                    myOEE_Mapa.Fd("oeemp_tcpr_turn_fkey", "NULL", SQLEdit.eSQLEdit_DataType.SemAspas);
                    myOEE_Mapa.Fd("oeemp_tcpr_turno_data_inicio", "NULL", SQLEdit.eSQLEdit_DataType.SemAspas);
                }

                // Equipment shift columns are filled only when the record names an equipment;
                // otherwise all three equipment columns are NULL.
                if (!string.IsNullOrWhiteSpace(myApontamento["prmd_ouqu_fkey"].ToString()))
                {
                    myOEE_Mapa.Fd("oeemp_ouqu_fkey", myApontamento["prmd_ouqu_fkey"].ToString());
                    // When an equipment is present but no shift is resolved for it, the equipment
                    // key is kept and only its shift key and start are NULL.
                    if (!string.IsNullOrWhiteSpace(myOEE_Detalhe_Apontamento_Turno.Turno_Pkey))
                    {
                        myOEE_Mapa.Fd("oeemp_ouqu_turn_fkey", myOEE_Detalhe_Apontamento_Turno.Turno_Pkey);
                        myOEE_Mapa.Fd("oeemp_ouqu_turno_data_inicio", myOEE_Detalhe_Apontamento_Turno.Data_Inicio, SQLEdit.eSQLEdit_DataType.Data);
                    }
                    else
                    {
                        myOEE_Mapa.Fd("oeemp_ouqu_turn_fkey", "NULL", SQLEdit.eSQLEdit_DataType.SemAspas);
                        myOEE_Mapa.Fd("oeemp_ouqu_turno_data_inicio", "NULL", SQLEdit.eSQLEdit_DataType.SemAspas);
                    }
                }
                else
                {
                    myOEE_Mapa.Fd("oeemp_ouqu_fkey", "NULL", SQLEdit.eSQLEdit_DataType.SemAspas);
                    myOEE_Mapa.Fd("oeemp_ouqu_turn_fkey", "NULL", SQLEdit.eSQLEdit_DataType.SemAspas);
                    myOEE_Mapa.Fd("oeemp_ouqu_turno_data_inicio", "NULL", SQLEdit.eSQLEdit_DataType.SemAspas);
                }

                // The statement is built only after all fields are added, and is then executed
                // immediately on the shared connection.
                myOEE_Mapa.CreateSQL();
                myConexao.Executar_Sql(myOEE_Mapa.SQL);

                //---INCREMENTA O CONTADOR
                iContador++;
            }

            //---REGISTRA O EVENTO
            string sObservacoes = "Período: " + dData_Inicial.ToString("dd/MM/yyyy") + " a " + dData_Final.ToString("dd/MM/yyyy");
            if (objOperador_Especifico == null)
            {
                sObservacoes = sObservacoes + " | Operador: TODOS";
            }
            else
            {
                // The operator is loaded here, after the loop, only to read Funcionario.Codigo and
                // Apelido for the log text. Its Conexao must be set before Carregar is called.
                objOperador_Especifico.Conexao = this.myConexao;
                objOperador_Especifico.Carregar();
                sObservacoes = sObservacoes + " | Operador: " + objOperador_Especifico.Funcionario.Codigo + "-" + objOperador_Especifico.Apelido;
            }

            // Documento and Info_Chave are left empty; the period and operator are carried in
            // Info_Observacoes.
            clsCALTARIX_Evento_Params_Full myEventoFull = new clsCALTARIX_Evento_Params_Full();
            myEventoFull.Fonte = clsOEE.cntFonte_Evento_Processar;
            myEventoFull.Info_Observacoes = sObservacoes;
            myEventoFull.Documento = string.Empty;
            myEventoFull.Info_Chave = string.Empty;

            // Only the event registration sits inside this transaction; all OEE_Mapa deletes and
            // inserts were issued before it began.
            this.myConexao.Transacao_Begin();
            // Logs one OEE_Preparar_Repositorio event per call of Processar, however many records
            // were handled.
            clsCALTARIX_Evento.Registrar_Evento(this.mySessao, this.myConexao, eEventos.OEE_Preparar_Repositorio, myEventoFull);
            this.myConexao.Transacao_Commit(false);
        }

        /// <summary>
        /// Selects which column set Pegar_Parametro_Turnos reads: Operador picks the tcpr_ and
        /// plainly aliased shift columns, and any other value picks the ouqu_ and Ouqu_ ones.
        /// </summary>
        private enum eTipo_Desdobramento
        {
            Operador = 1,
            Equipamento = 2
        }

        /// <summary>
        /// Chooses one shift for a record and writes its key and concrete start into
        /// objDetalhe_Apontamento_Turno. The tests run in order: inside the current window; at or
        /// before the previous window's end; before the current start, taking the nearer of the
        /// previous end and the current start; otherwise, taking the nearer of the current end and
        /// the next start. A missing window sits at DateTime.MinValue, so its range tests fail.
        /// </summary>
        private void Desdobrar_Apontamento(DataRow drApontamento, eTipo_Desdobramento Tipo_Desdobramento, ref clsOEE_Detalhe_Apontamento_Turno objDetalhe_Apontamento_Turno)
        {
            //---PEGA A DATA DO APONTAMENTO
            DateTime dData_Apontamento = Convert.ToDateTime(drApontamento["prmd_apon_date"]);

            //---PEGA OS PARÂMETROS DE TURNOS DA PESSOA
            DateTime dTurno_Atual_Inicio = DateTime.MinValue; DateTime dTurno_Atual_Fim = DateTime.MinValue;
            DateTime dTurno_Anterior_Inicio = DateTime.MinValue; DateTime dTurno_Anterior_Fim = DateTime.MinValue;
            DateTime dTurno_Proximo_Inicio = DateTime.MinValue; DateTime dTurno_Proximo_Fim = DateTime.MinValue;
            string sTurno_Atual_Pkey = string.Empty; string sTurno_Anterior_Pkey = string.Empty; string sTurno_Proximo_Pkey = string.Empty;
            // Cleared before the lookup; every branch below then overwrites both fields, possibly
            // with an empty key and MinValue.
            objDetalhe_Apontamento_Turno.Turno_Pkey = string.Empty;
            objDetalhe_Apontamento_Turno.Data_Inicio = DateTime.MinValue;
            // Fills all nine ref values. A window with no shift keeps an empty key and a start and
            // end of DateTime.MinValue.
            Pegar_Parametro_Turnos(Tipo_Desdobramento, drApontamento, ref sTurno_Atual_Pkey, ref sTurno_Anterior_Pkey, ref sTurno_Proximo_Pkey,
                                   ref dTurno_Atual_Inicio, ref dTurno_Atual_Fim, ref dTurno_Anterior_Inicio, ref dTurno_Anterior_Fim, ref dTurno_Proximo_Inicio, ref dTurno_Proximo_Fim);

            //---COMPARA OS TURNOS COM A DATA DE APONTAMENTO
            if (dData_Apontamento >= dTurno_Atual_Inicio && dData_Apontamento <= dTurno_Atual_Fim)
            {
                //---APONTAMENTO DENTRO DO TURNO ATUAL
                objDetalhe_Apontamento_Turno.Data_Inicio = dTurno_Atual_Inicio;
                // Both bounds are inclusive. With a Tuesday shift from 06:00 to 14:00, a record on
                // Tuesday at 09:10 or at exactly 14:00 lands here, and the stored start is Tuesday
                // 06:00.
                objDetalhe_Apontamento_Turno.Turno_Pkey = sTurno_Atual_Pkey;
            }
            else if (dData_Apontamento <= dTurno_Anterior_Fim)
            {
                //---É APONTAMENTO ANTERIOR, PRIORIDADE MÁXIMA. O REFRESH OBRIGATÓRIO DE DIARIO, QUE ANTES ERA DIÁRIO, MUDOU PARA CONTÍNUO, ESTE IF REFAZ A PRIORIDADE INDEPENDENTE DO HORÁRIO DO APONTAMENTO
                objDetalhe_Apontamento_Turno.Data_Inicio = dTurno_Anterior_Inicio;
                // Example: the previous shift runs from Monday 22:00 to Tuesday 06:00, the current
                // shift is Tuesday 08:00 to 16:00, and the record is Tuesday 05:00. The record is
                // not after the previous end, so it goes to Monday's shift, starting Monday 22:00.
                objDetalhe_Apontamento_Turno.Turno_Pkey = sTurno_Anterior_Pkey;
            }
            else if (dData_Apontamento < dTurno_Atual_Inicio)
            {
                //---APONTAMENTO ENTRE O INÍCIO DO TURNO E O FIM DO TURNO ANTERIOR
                //   ZERO É INÍCIO DO TURNO
                //   NEGATIVO SIGNIFICA QUE FIM DO TUROM ANTERIOR É MENOR QUE O APONTAMENTO, EXEMPLO: FIM DO TURNO FOI ÀS 23:35 E O APONTAMENTO FOI ÀS 21:15, DIFERENÇA = -140
                //   POSITIVO SIGNIFICA QUE INÍCIO DO TURNO É MENOR QUE APONTAMENTO, EXEMPLO: INÍCIO DO TURNO FOI ÀS 23:35 E APONTAMENTO FOI ÀS 21:15, DIFERENÇA = 140
                int iAnterior = (int)dData_Apontamento.Subtract(dTurno_Anterior_Fim).TotalMinutes; //---Resultado irá variar, ou dará "positivo" para passado e futuro.
                // Both values are positive gaps in minutes, because the record lies after the
                // previous end and before the current start. Casting to int drops fractions, so
                // 90.7 minutes counts as 90.
                int iAtual = (int)dTurno_Atual_Inicio.Subtract(dData_Apontamento).TotalMinutes;    //---Resultado irá variar, ou dará "positivo" para passado e futuro.

                // The nearer shift wins, and a tie goes to the current one. With a Monday shift
                // from 14:00 to 22:00 and a Tuesday shift from 06:00 to 14:00, a record on Tuesday
                // at 01:00 gives 180 against 300, so it takes Monday's shift; at 02:00 both are
                // 240 and it takes Tuesday's.
                if (iAnterior < iAtual)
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
                //---APONTAMENTO ENTRE O FIM DO TURNO ATUAL E INÍCIO DO DIA SEGUINTE
                //   ZERO É INÍCIO DO TURNO
                //   NEGATIVO SIGNIFICA QUE FIM DO TUROM ANTERIOR É MENOR QUE O APONTAMENTO, EXEMPLO: FIM DO TURNO FOI ÀS 23:35 E O APONTAMENTO FOI ÀS 21:15, DIFERENÇA = -140
                //   POSITIVO SIGNIFICA QUE INÍCIO DO TURNO É MENOR QUE APONTAMENTO, EXEMPLO: INÍCIO DO TURNO FOI ÀS 23:35 E APONTAMENTO FOI ÀS 21:15, DIFERENÇA = 140
                // With no current shift on the record's weekday, the previous shift stands in for it.
                bool bSem_Turno_Atual = sTurno_Atual_Pkey == string.Empty;
                // Here the record is after the current end, or there is no current shift. Example
                // without one: there is no Sunday shift, Saturday and Monday shifts run 06:00 to
                // 14:00, and the record is Sunday 08:00. iAtual is 1080 minutes since Saturday
                // 14:00, and iProximo is 1320 minutes until Monday 06:00.
                int iAtual = (int)dData_Apontamento.Subtract(bSem_Turno_Atual ? dTurno_Anterior_Fim : dTurno_Atual_Fim).TotalMinutes;       //---Resultado irá variar, ou dará "positivo" para passado e futuro.
                int iProximo = (int)dTurno_Proximo_Inicio.Subtract(dData_Apontamento).TotalMinutes;//---Resultado irá variar, ou dará "positivo" para passado e futuro.

                // The nearer shift wins, and here a tie goes to the next shift. With a Tuesday
                // shift from 06:00 to 14:00 and a Wednesday shift at the same hours, a Tuesday
                // 20:00 record gives 360 against 600 and stays on Tuesday. A Tuesday 23:00 record
                // gives 540 against 420 and moves to Wednesday, and at 22:00 both are 480, so
                // Wednesday wins.
                if (iAtual < iProximo)
                {
                    // In the Sunday example, 1080 is smaller, so Saturday's shift and its Saturday
                    // 06:00 start are stored.
                    objDetalhe_Apontamento_Turno.Data_Inicio = bSem_Turno_Atual ? dTurno_Anterior_Inicio : dTurno_Atual_Inicio;
                    objDetalhe_Apontamento_Turno.Turno_Pkey = bSem_Turno_Atual ? sTurno_Anterior_Pkey : sTurno_Atual_Pkey;
                }
                else
                {
                    // When no weekday has any shift, every window is MinValue and iProximo comes
                    // out hugely negative. This branch then stores an empty key with MinValue,
                    // which Processar writes as NULL.
                    objDetalhe_Apontamento_Turno.Data_Inicio = dTurno_Proximo_Inicio;
                    objDetalhe_Apontamento_Turno.Turno_Pkey = sTurno_Proximo_Pkey;
                }
            }
        }

        /// <summary>
        /// Resolves the current, previous and next shift windows for one side of a record. The
        /// record's weekday gives the current shift. The previous shift is on the nearest earlier
        /// day, up to seven days back, whose key is set, and the next shift is on the nearest later
        /// such day, up to seven days ahead. Each found shift is turned into real times by
        /// Pegar_Inicio_Fim, using the day offset at which it was found.
        /// </summary>
        private void Pegar_Parametro_Turnos(eTipo_Desdobramento Tipo_Desdobramento, DataRow drApontamento, ref string sTurno_Atual_Pkey, ref string sTurno_Anterior_Pkey, ref string sTurno_Proximo_Pkey,
                                            ref DateTime dTurno_Atual_Inicio, ref DateTime dTurno_Atual_Fim, ref DateTime dTurno_Anterior_Inicio, ref DateTime dTurno_Anterior_Fim, ref DateTime dTurno_Proximo_Inicio, ref DateTime dTurno_Proximo_Fim)
        {
            //---PEGA A DATA DO APONTAMENTO
            DateTime dData_Apontamento = Convert.ToDateTime(drApontamento["prmd_apon_date"]);

            //---INICIA OS PARÂMETROS DE TURNOS....
            dTurno_Atual_Inicio = DateTime.MinValue; dTurno_Atual_Fim = DateTime.MinValue;
            // MinValue and the empty string are the "no shift" markers that Desdobrar_Apontamento
            // tests against.
            dTurno_Anterior_Inicio = DateTime.MinValue; dTurno_Anterior_Fim = DateTime.MinValue;
            dTurno_Proximo_Inicio = DateTime.MinValue; dTurno_Proximo_Fim = DateTime.MinValue;
            sTurno_Atual_Pkey = string.Empty; sTurno_Anterior_Pkey = string.Empty; sTurno_Proximo_Pkey = string.Empty;

            //---VARIAVEIS PARA METODOLOGIA DE DESDOBRAMENTO
            string[] sCampos_TurnoId;
            string[] sCampos_TurnoInicio;
            string[] sCampos_TurnoFim;
            string[] sCampos_TurnoDiaFinal;
            // Each array holds the seven Sunday-to-Saturday columns three times over, 21 entries
            // in all. Any index from 0 to 20 therefore names a weekday column, and moving k
            // positions steps k days across week boundaries without wrapping arithmetic.
            if (Tipo_Desdobramento == eTipo_Desdobramento.Operador)
            {
                sCampos_TurnoId = new string[] { "tcpr_dom_turn_fkey", "tcpr_seg_turn_fkey", "tcpr_ter_turn_fkey", "tcpr_qua_turn_fkey", "tcpr_qui_turn_fkey", "tcpr_sex_turn_fkey", "tcpr_sab_turn_fkey",
                                                 "tcpr_dom_turn_fkey", "tcpr_seg_turn_fkey", "tcpr_ter_turn_fkey", "tcpr_qua_turn_fkey", "tcpr_qui_turn_fkey", "tcpr_sex_turn_fkey", "tcpr_sab_turn_fkey",
                                                 "tcpr_dom_turn_fkey", "tcpr_seg_turn_fkey", "tcpr_ter_turn_fkey", "tcpr_qua_turn_fkey", "tcpr_qui_turn_fkey", "tcpr_sex_turn_fkey", "tcpr_sab_turn_fkey" };
                sCampos_TurnoInicio = new string[] { "Dom_Inicio", "Seg_Inicio", "Ter_Inicio", "Qua_Inicio", "Qui_Inicio", "Sex_Inicio", "Sab_Inicio",
                                                     "Dom_Inicio", "Seg_Inicio", "Ter_Inicio", "Qua_Inicio", "Qui_Inicio", "Sex_Inicio", "Sab_Inicio",
                                                     "Dom_Inicio", "Seg_Inicio", "Ter_Inicio", "Qua_Inicio", "Qui_Inicio", "Sex_Inicio", "Sab_Inicio" };

                sCampos_TurnoFim = new string[] { "Dom_Fim", "Seg_Fim", "Ter_Fim", "Qua_Fim", "Qui_Fim", "Sex_Fim", "Sab_Fim",
                                                  "Dom_Fim", "Seg_Fim", "Ter_Fim", "Qua_Fim", "Qui_Fim", "Sex_Fim", "Sab_Fim",
                                                  "Dom_Fim", "Seg_Fim", "Ter_Fim", "Qua_Fim", "Qui_Fim", "Sex_Fim", "Sab_Fim" };

                sCampos_TurnoDiaFinal = new string[] { "Dom_Soma_Turno", "Seg_Soma_Turno", "Ter_Soma_Turno", "Qua_Soma_Turno", "Qui_Soma_Turno", "Sex_Soma_Turno", "Sab_Soma_Turno",
                                                       "Dom_Soma_Turno", "Seg_Soma_Turno", "Ter_Soma_Turno", "Qua_Soma_Turno", "Qui_Soma_Turno", "Sex_Soma_Turno", "Sab_Soma_Turno",
                                                       "Dom_Soma_Turno", "Seg_Soma_Turno", "Ter_Soma_Turno", "Qua_Soma_Turno", "Qui_Soma_Turno", "Sex_Soma_Turno", "Sab_Soma_Turno" };
            }
            else
            {
                // The equipment arrays use the same layout over the equipment's columns. All four
                // arrays must keep the same weekday order so that one index addresses matching
                // fields.
                sCampos_TurnoId = new string[] { "ouqu_dom_turn_fkey", "ouqu_seg_turn_fkey", "ouqu_ter_turn_fkey", "ouqu_qua_turn_fkey", "ouqu_qui_turn_fkey", "ouqu_sex_turn_fkey", "ouqu_sab_turn_fkey",
                                                 "ouqu_dom_turn_fkey", "ouqu_seg_turn_fkey", "ouqu_ter_turn_fkey", "ouqu_qua_turn_fkey", "ouqu_qui_turn_fkey", "ouqu_sex_turn_fkey", "ouqu_sab_turn_fkey",
                                                 "ouqu_dom_turn_fkey", "ouqu_seg_turn_fkey", "ouqu_ter_turn_fkey", "ouqu_qua_turn_fkey", "ouqu_qui_turn_fkey", "ouqu_sex_turn_fkey", "ouqu_sab_turn_fkey" };
                sCampos_TurnoInicio = new string[] { "Ouqu_Dom_Inicio", "Ouqu_Seg_Inicio", "Ouqu_Ter_Inicio", "Ouqu_Qua_Inicio", "Ouqu_Qui_Inicio", "Ouqu_Sex_Inicio", "Ouqu_Sab_Inicio",
                                                     "Ouqu_Dom_Inicio", "Ouqu_Seg_Inicio", "Ouqu_Ter_Inicio", "Ouqu_Qua_Inicio", "Ouqu_Qui_Inicio", "Ouqu_Sex_Inicio", "Ouqu_Sab_Inicio",
                                                     "Ouqu_Dom_Inicio", "Ouqu_Seg_Inicio", "Ouqu_Ter_Inicio", "Ouqu_Qua_Inicio", "Ouqu_Qui_Inicio", "Ouqu_Sex_Inicio", "Ouqu_Sab_Inicio" };

                sCampos_TurnoFim = new string[] { "Ouqu_Dom_Fim", "Ouqu_Seg_Fim", "Ouqu_Ter_Fim", "Ouqu_Qua_Fim", "Ouqu_Qui_Fim", "Ouqu_Sex_Fim", "Ouqu_Sab_Fim",
                                                  "Ouqu_Dom_Fim", "Ouqu_Seg_Fim", "Ouqu_Ter_Fim", "Ouqu_Qua_Fim", "Ouqu_Qui_Fim", "Ouqu_Sex_Fim", "Ouqu_Sab_Fim",
                                                  "Ouqu_Dom_Fim", "Ouqu_Seg_Fim", "Ouqu_Ter_Fim", "Ouqu_Qua_Fim", "Ouqu_Qui_Fim", "Ouqu_Sex_Fim", "Ouqu_Sab_Fim" };

                sCampos_TurnoDiaFinal = new string[] { "Ouqu_Dom_Soma_Turno", "Ouqu_Seg_Soma_Turno", "Ouqu_Ter_Soma_Turno", "Ouqu_Qua_Soma_Turno", "Ouqu_Qui_Soma_Turno", "Ouqu_Sex_Soma_Turno", "Ouqu_Sab_Soma_Turno",
                                                       "Ouqu_Dom_Soma_Turno", "Ouqu_Seg_Soma_Turno", "Ouqu_Ter_Soma_Turno", "Ouqu_Qua_Soma_Turno", "Ouqu_Qui_Soma_Turno", "Ouqu_Sex_Soma_Turno", "Ouqu_Sab_Soma_Turno",
                                                       "Ouqu_Dom_Soma_Turno", "Ouqu_Seg_Soma_Turno", "Ouqu_Ter_Soma_Turno", "Ouqu_Qua_Soma_Turno", "Ouqu_Qui_Soma_Turno", "Ouqu_Sex_Soma_Turno", "Ouqu_Sab_Soma_Turno" };
            }

            //---VARIAVEL DE CONTROLE, PARA DIFERENCIAR O DIA DA SEMANA PARA TRAZER OS DADOS DE TURNO ((( 0 A 6 = 0 A 6, 7 A 13, 14 A 20 )))
            int iDesvioPosicao = -1;
            // The index is 7 plus the weekday number, from Sunday at 7 to Saturday at 13, always
            // in the middle copy, so offsets from -7 to +7 stay inside 0 to 20. Every DayOfWeek
            // value is covered, so the starting value of -1 is never used as an index.
            if (dData_Apontamento.DayOfWeek == DayOfWeek.Sunday) { iDesvioPosicao = 7; }
            else if (dData_Apontamento.DayOfWeek == DayOfWeek.Monday) { iDesvioPosicao = 8; }
            else if (dData_Apontamento.DayOfWeek == DayOfWeek.Tuesday) { iDesvioPosicao = 9; }
            else if (dData_Apontamento.DayOfWeek == DayOfWeek.Wednesday) { iDesvioPosicao = 10; }
            else if (dData_Apontamento.DayOfWeek == DayOfWeek.Thursday) { iDesvioPosicao = 11; }
            else if (dData_Apontamento.DayOfWeek == DayOfWeek.Friday) { iDesvioPosicao = 12; }
            else if (dData_Apontamento.DayOfWeek == DayOfWeek.Saturday) { iDesvioPosicao = 13; }
            //---TURNO ATUAL
            if (drApontamento[sCampos_TurnoId[iDesvioPosicao]].ToString() != string.Empty)
            {
                // The current shift comes only from the record's own weekday. If that key is
                // empty, the current window stays unset and no other day stands in for it here.
                sTurno_Atual_Pkey = drApontamento[sCampos_TurnoId[iDesvioPosicao]].ToString();
                Pegar_Inicio_Fim(ref dTurno_Atual_Inicio, ref dTurno_Atual_Fim,
                                 sCampos_TurnoInicio[iDesvioPosicao], sCampos_TurnoFim[iDesvioPosicao], sCampos_TurnoDiaFinal[iDesvioPosicao],
                                 drApontamento, 0);
            }
            //---TURNO ANTERIOR
            if (drApontamento[sCampos_TurnoId[iDesvioPosicao - 1]].ToString() != string.Empty)
            {
                // The first non-empty key wins, scanning back one day at a time. The same offset
                // is passed to Pegar_Inicio_Fim, so the window is anchored on that earlier date.
                sTurno_Anterior_Pkey = drApontamento[sCampos_TurnoId[iDesvioPosicao - 1]].ToString();
                Pegar_Inicio_Fim(ref dTurno_Anterior_Inicio, ref dTurno_Anterior_Fim,
                                 sCampos_TurnoInicio[iDesvioPosicao - 1], sCampos_TurnoFim[iDesvioPosicao - 1], sCampos_TurnoDiaFinal[iDesvioPosicao - 1],
                                 drApontamento, -1);
            }
            else if (drApontamento[sCampos_TurnoId[iDesvioPosicao - 2]].ToString() != string.Empty) //----ITERA COM 1 AQUI DE DIA, POIS O TURNO PODE SER ANTES DE UM DOMINGO E O APONTAMENTO SER TERÇA, POR EXEMPLO, E SE IR BUSCAR O DOMINGO DA SEMANA, ESTARÁ NA SEMANA PREVIOUSLY... ((( 0 A 6 = 0 A 6, 7 A 13, 14 A 20 )))
            {
                // Example: a record on Tuesday (index 9) with no Monday shift but a Sunday shift
                // matches index 7, and the window is built on the date two days before the record.
                sTurno_Anterior_Pkey = drApontamento[sCampos_TurnoId[iDesvioPosicao - 2]].ToString();
                Pegar_Inicio_Fim(ref dTurno_Anterior_Inicio, ref dTurno_Anterior_Fim,
                                 sCampos_TurnoInicio[iDesvioPosicao - 2], sCampos_TurnoFim[iDesvioPosicao - 2], sCampos_TurnoDiaFinal[iDesvioPosicao - 2],
                                 drApontamento, -2);
            }
            else if (drApontamento[sCampos_TurnoId[iDesvioPosicao - 3]].ToString() != string.Empty)
            {
                sTurno_Anterior_Pkey = drApontamento[sCampos_TurnoId[iDesvioPosicao - 3]].ToString();
                Pegar_Inicio_Fim(ref dTurno_Anterior_Inicio, ref dTurno_Anterior_Fim,
                                 sCampos_TurnoInicio[iDesvioPosicao - 3], sCampos_TurnoFim[iDesvioPosicao - 3], sCampos_TurnoDiaFinal[iDesvioPosicao - 3],
                                 drApontamento, -3);
            }
            else if (drApontamento[sCampos_TurnoId[iDesvioPosicao - 4]].ToString() != string.Empty)
            {
                sTurno_Anterior_Pkey = drApontamento[sCampos_TurnoId[iDesvioPosicao - 4]].ToString();
                Pegar_Inicio_Fim(ref dTurno_Anterior_Inicio, ref dTurno_Anterior_Fim,
                                 sCampos_TurnoInicio[iDesvioPosicao - 4], sCampos_TurnoFim[iDesvioPosicao - 4], sCampos_TurnoDiaFinal[iDesvioPosicao - 4],
                                 drApontamento, -4);
            }
            else if (drApontamento[sCampos_TurnoId[iDesvioPosicao - 5]].ToString() != string.Empty)
            {
                sTurno_Anterior_Pkey = drApontamento[sCampos_TurnoId[iDesvioPosicao - 5]].ToString();
                Pegar_Inicio_Fim(ref dTurno_Anterior_Inicio, ref dTurno_Anterior_Fim,
                                 sCampos_TurnoInicio[iDesvioPosicao - 5], sCampos_TurnoFim[iDesvioPosicao - 5], sCampos_TurnoDiaFinal[iDesvioPosicao - 5],
                                 drApontamento, -5);
            }
            else if (drApontamento[sCampos_TurnoId[iDesvioPosicao - 6]].ToString() != string.Empty)
            {
                sTurno_Anterior_Pkey = drApontamento[sCampos_TurnoId[iDesvioPosicao - 6]].ToString();
                Pegar_Inicio_Fim(ref dTurno_Anterior_Inicio, ref dTurno_Anterior_Fim,
                                 sCampos_TurnoInicio[iDesvioPosicao - 6], sCampos_TurnoFim[iDesvioPosicao - 6], sCampos_TurnoDiaFinal[iDesvioPosicao - 6],
                                 drApontamento, -6);
            }
            else if (drApontamento[sCampos_TurnoId[iDesvioPosicao - 7]].ToString() != string.Empty)
            {
                // Offset -7 reaches the record's own weekday one week earlier, so whenever that
                // weekday has a shift, a previous window is always found.
                sTurno_Anterior_Pkey = drApontamento[sCampos_TurnoId[iDesvioPosicao - 7]].ToString();
                Pegar_Inicio_Fim(ref dTurno_Anterior_Inicio, ref dTurno_Anterior_Fim,
                                 sCampos_TurnoInicio[iDesvioPosicao - 7], sCampos_TurnoFim[iDesvioPosicao - 7], sCampos_TurnoDiaFinal[iDesvioPosicao - 7],
                                 drApontamento, -7);
            }
            //---TURNO POSTERIOR
            if (drApontamento[sCampos_TurnoId[iDesvioPosicao + 1]].ToString() != string.Empty)
            {
                // The same search runs forward, nearest later day first, with positive offsets.
                sTurno_Proximo_Pkey = drApontamento[sCampos_TurnoId[iDesvioPosicao + 1]].ToString();
                Pegar_Inicio_Fim(ref dTurno_Proximo_Inicio, ref dTurno_Proximo_Fim,
                                 sCampos_TurnoInicio[iDesvioPosicao + 1], sCampos_TurnoFim[iDesvioPosicao + 1], sCampos_TurnoDiaFinal[iDesvioPosicao + 1],
                                 drApontamento, 1);
            }
            else if (drApontamento[sCampos_TurnoId[iDesvioPosicao + 2]].ToString() != string.Empty)
            {
                sTurno_Proximo_Pkey = drApontamento[sCampos_TurnoId[iDesvioPosicao + 2]].ToString();
                Pegar_Inicio_Fim(ref dTurno_Proximo_Inicio, ref dTurno_Proximo_Fim,
                                 sCampos_TurnoInicio[iDesvioPosicao + 2], sCampos_TurnoFim[iDesvioPosicao + 2], sCampos_TurnoDiaFinal[iDesvioPosicao + 2],
                                 drApontamento, 2);
            }
            else if (drApontamento[sCampos_TurnoId[iDesvioPosicao + 3]].ToString() != string.Empty)
            {
                sTurno_Proximo_Pkey = drApontamento[sCampos_TurnoId[iDesvioPosicao + 3]].ToString();
                Pegar_Inicio_Fim(ref dTurno_Proximo_Inicio, ref dTurno_Proximo_Fim,
                                 sCampos_TurnoInicio[iDesvioPosicao + 3], sCampos_TurnoFim[iDesvioPosicao + 3], sCampos_TurnoDiaFinal[iDesvioPosicao + 3],
                                 drApontamento, 3);
            }
            else if (drApontamento[sCampos_TurnoId[iDesvioPosicao + 4]].ToString() != string.Empty)
            {
                sTurno_Proximo_Pkey = drApontamento[sCampos_TurnoId[iDesvioPosicao + 4]].ToString();
                Pegar_Inicio_Fim(ref dTurno_Proximo_Inicio, ref dTurno_Proximo_Fim,
                                 sCampos_TurnoInicio[iDesvioPosicao + 4], sCampos_TurnoFim[iDesvioPosicao + 4], sCampos_TurnoDiaFinal[iDesvioPosicao + 4],
                                 drApontamento, 4);
            }
            else if (drApontamento[sCampos_TurnoId[iDesvioPosicao + 5]].ToString() != string.Empty)
            {
                sTurno_Proximo_Pkey = drApontamento[sCampos_TurnoId[iDesvioPosicao + 5]].ToString();
                Pegar_Inicio_Fim(ref dTurno_Proximo_Inicio, ref dTurno_Proximo_Fim,
                                 sCampos_TurnoInicio[iDesvioPosicao + 5], sCampos_TurnoFim[iDesvioPosicao + 5], sCampos_TurnoDiaFinal[iDesvioPosicao + 5],
                                 drApontamento, 5);
            }
            else if (drApontamento[sCampos_TurnoId[iDesvioPosicao + 6]].ToString() != string.Empty)
            {
                sTurno_Proximo_Pkey = drApontamento[sCampos_TurnoId[iDesvioPosicao + 6]].ToString();
                Pegar_Inicio_Fim(ref dTurno_Proximo_Inicio, ref dTurno_Proximo_Fim,
                                 sCampos_TurnoInicio[iDesvioPosicao + 6], sCampos_TurnoFim[iDesvioPosicao + 6], sCampos_TurnoDiaFinal[iDesvioPosicao + 6],
                                 drApontamento, 6);
            }
            else if (drApontamento[sCampos_TurnoId[iDesvioPosicao + 7]].ToString() != string.Empty)
            {
                // Offset +7 reaches the record's weekday one week later. Since both searches span
                // all seven weekdays, the previous and next windows stay empty only when no
                // weekday has a shift.
                sTurno_Proximo_Pkey = drApontamento[sCampos_TurnoId[iDesvioPosicao + 7]].ToString();
                Pegar_Inicio_Fim(ref dTurno_Proximo_Inicio, ref dTurno_Proximo_Fim,
                                 sCampos_TurnoInicio[iDesvioPosicao + 7], sCampos_TurnoFim[iDesvioPosicao + 7], sCampos_TurnoDiaFinal[iDesvioPosicao + 7],
                                 drApontamento, 7);
            }
        }

        /// <summary>
        /// Turns a weekday shift into concrete times around the record. The record's date moved by
        /// iDesvio days gives the start date, and the end date is that date plus the shift's day
        /// count. Only the time of day is taken from the start and end columns; a DBNull in any of
        /// the three columns makes its conversion throw.
        /// </summary>
        private void Pegar_Inicio_Fim(ref DateTime dInicio, ref DateTime dFim,
                                      string sCampo_Inicio, string sCampo_Fim, string sCampo_Soma_Turno,
                                      DataRow drApontamento, int iDesvio)
        {
            DateTime dData_Apontamento = Convert.ToDateTime(drApontamento["prmd_apon_date"]);
            // The record's time of day plays no part after this; only the shifted date is used
            // below.
            dData_Apontamento = dData_Apontamento.AddDays(iDesvio);

            // Example: a record on Wednesday at 03:00 with iDesvio -1 and a start column of 22:00
            // gives a start of Tuesday 22:00.
            dInicio = Convert.ToDateTime(dData_Apontamento.ToString("yyyy-MM-dd") + " " + Convert.ToDateTime(drApontamento[sCampo_Inicio]).ToString("HH:mm:ss"));
            // Continuing the example, an end column of 06:00 with a day count of 1 gives an end of
            // Wednesday 06:00. A count of 0 would put the end on Tuesday, the same day as the
            // start.
            dFim = Convert.ToDateTime(dData_Apontamento.AddDays(Convert.ToInt16(drApontamento[sCampo_Soma_Turno])).ToString("yyyy-MM-dd") + " " + Convert.ToDateTime(drApontamento[sCampo_Fim]).ToString("HH:mm:ss"));
        }
    }
}
