/*
 * Builds one cash-flow run in the database. Processar fills a clsFluxo_Caixa header from a
 * Fluxo_Caixa_Filtros, inserts it, and then calls a fixed sequence of stored procedures that all
 * receive the header's ID, so every row they write is keyed to that one header. The header insert,
 * filter rows, realized and forecast sections, transfers and per-account balances all run inside a
 * single transaction on the inherited connection. On success the header stays in
 * Processo_Fluxo_Caixa and null is returned. On failure everything is rolled back, that property
 * is cleared, and the exception is handed back instead of thrown.
 */
using System;
using System.Data;
using System.Xml.Serialization;

using CALTARIX.Std.Extensions;
using CALTARIX.IO;

using EVRANO;

using BriveVan.Objetos;

namespace BriveVan.Negocios.Financeiro.Fluxo_de_Caixa
{
    public class Fluxo_Caixa : ClasseBaseConexao
    {
        #region Propriedades
        /// <summary>
        /// Holds the header of the last call to Processar and is null after a failed run, so
        /// callers should check the returned exception before reading it.
        /// </summary>
        public clsFluxo_Caixa Processo_Fluxo_Caixa { get; private set; }
        #endregion

        #region Construtores
        public Fluxo_Caixa(clsSessao objSessao) : base(objSessao) { }
        public Fluxo_Caixa(clsSessao objSessao, String sString_Conexao) : base(objSessao, sString_Conexao) { }
        public Fluxo_Caixa(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
        #endregion

        /// <summary>
        /// Returns null on success or the exception that aborted the run. A null Filtros throws at
        /// the assignments before the try block, so that case propagates instead of being returned.
        /// </summary>
        public Exception Processar(Fluxo_Caixa_Filtros Filtros)
        {
            Exception Retorno = null;

            // A new header object replaces the previous one on every call and is built on this
            // instance's session and connection, the same connection on which the transaction
            // below is opened.
            Processo_Fluxo_Caixa = new clsFluxo_Caixa(mySessao, myConexao);
            Processo_Fluxo_Caixa.Modo = Filtros.Modo;
            // The period bounds go through the CALTARIX_Hora_Inicial and CALTARIX_Hora_Final
            // extensions only once, here; every later procedure reads Periodo_Inicio and
            // Periodo_Fim from the header, not the raw filter dates.
            Processo_Fluxo_Caixa.Periodo_Inicio = Filtros.Data_Inicial.CALTARIX_Hora_Inicial();
            Processo_Fluxo_Caixa.Periodo_Fim = Filtros.Data_Final.CALTARIX_Hora_Final();
            Processo_Fluxo_Caixa.Observacoes = Filtros.Observacoes;

            // Everything from the header insert to the last balance procedure is one unit, so a
            // failure at any step also undoes the header and all rows written before it.
            myConexao.Transacao_Begin();
            try
            {
                #region Criar cabeçalho
                // Inserir runs before any procedure because each of them passes
                // Processo_Fluxo_Caixa.ID as the key of the rows it writes.
                Processo_Fluxo_Caixa.Inserir();

                Stored_Procedure spFiltros;

                //Movimentos financeiros
                foreach (clsTipo_Movimento_Financeiro Movimento_Financeiro in Filtros.Movimentos_Financeiros)
                {
                    // Writes one filter row per selected movement type, keyed by the header ID and
                    // the type's ID; an empty list writes no rows.
                    spFiltros = new Stored_Procedure("sp_Fluxo_Caixa_Processar_Registrar_Filtro_Movimentos");
                    spFiltros.Adicionar_Parametro("@flcfm_flxcx_id", SqlDbType.Int, Processo_Fluxo_Caixa.ID);
                    spFiltros.Adicionar_Parametro("@flcfm_mofi_fkey", SqlDbType.Char, Movimento_Financeiro.ID);
                    myConexao.Executar_Stored_Procedure(spFiltros);
                }
                //Contas bancarias
                foreach (clsConta_Bancaria Conta_Bancaria in Filtros.Contas_Bancarias)
                {
                    // Same pattern for bank accounts using each account's Pkey; repeated entries
                    // in the list are registered as separate rows.
                    spFiltros = new Stored_Procedure("sp_Fluxo_Caixa_Processar_Registrar_Filtro_Contas_Bancarias");
                    spFiltros.Adicionar_Parametro("@flcfc_flxcx_id", SqlDbType.Int, Processo_Fluxo_Caixa.ID);
                    spFiltros.Adicionar_Parametro("@flcfc_bacc_id", SqlDbType.Int, Conta_Bancaria.Pkey);
                    myConexao.Executar_Stored_Procedure(spFiltros);
                }
                #endregion

                #region Criar Secoes e fatos
                // The realized section runs for Realizado and Completo, and the forecast block
                // below also runs for Completo, so Completo executes both in that order.
                if (Filtros.Modo == clsFluxo_Caixa.eModo.Realizado | Filtros.Modo == clsFluxo_Caixa.eModo.Completo)
                {
                    spFiltros = new Stored_Procedure("sp_Fluxo_Caixa_Processar_Realizado");
                    spFiltros.Adicionar_Parametro("@flxcx_id", SqlDbType.Int, Processo_Fluxo_Caixa.ID);
                    spFiltros.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, Processo_Fluxo_Caixa.Periodo_Inicio);
                    spFiltros.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, Processo_Fluxo_Caixa.Periodo_Fim);

                    myConexao.Executar_Stored_Procedure(spFiltros);
                }

                if (Filtros.Modo == clsFluxo_Caixa.eModo.Previsto | Filtros.Modo == clsFluxo_Caixa.eModo.Completo)
                {
                    spFiltros = new Stored_Procedure("sp_Fluxo_Caixa_Processar_Previsto");
                    spFiltros.Adicionar_Parametro("@flxcx_id", SqlDbType.Int, Processo_Fluxo_Caixa.ID);
                    spFiltros.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, Processo_Fluxo_Caixa.Periodo_Inicio);
                    spFiltros.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, Processo_Fluxo_Caixa.Periodo_Fim);
                    myConexao.Executar_Stored_Procedure(spFiltros);

                    // Sales-order and purchase-order forecasts are opt-in, and each gets its own
                    // delay-day count: PV_Entrega_Atrasada_Dias_Somados goes only to the PV
                    // procedure and PC_Entrega_Atrasada_Dias_Somados only to the PC one.
                    if (Filtros.Considerar_Pedido_Venda)
                    {
                        spFiltros = new Stored_Procedure("sp_Fluxo_Caixa_Processar_Previsto_PV");
                        spFiltros.Adicionar_Parametro("@flxcx_id", SqlDbType.Int, Processo_Fluxo_Caixa.ID);
                        spFiltros.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, Processo_Fluxo_Caixa.Periodo_Inicio);
                        spFiltros.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, Processo_Fluxo_Caixa.Periodo_Fim);
                        spFiltros.Adicionar_Parametro("@Dias_Ajuste_Atraso", SqlDbType.Int, Filtros.PV_Entrega_Atrasada_Dias_Somados);
                        myConexao.Executar_Stored_Procedure(spFiltros);
                    }

                    if (Filtros.Considerar_Pedido_Compra)
                    {
                        spFiltros = new Stored_Procedure("sp_Fluxo_Caixa_Processar_Previsto_PC");
                        spFiltros.Adicionar_Parametro("@flxcx_id", SqlDbType.Int, Processo_Fluxo_Caixa.ID);
                        spFiltros.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, Processo_Fluxo_Caixa.Periodo_Inicio);
                        spFiltros.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, Processo_Fluxo_Caixa.Periodo_Fim);
                        spFiltros.Adicionar_Parametro("@Dias_Ajuste_Atraso", SqlDbType.Int, Filtros.PC_Entrega_Atrasada_Dias_Somados);
                        myConexao.Executar_Stored_Procedure(spFiltros);
                    }

                    // This flag and every later forecast option are evaluated only inside the
                    // forecast branch, so in Realizado mode they have no effect.
                    if (Filtros.Criar_Secao_Duplicatas_Descontada)
                    {
                        spFiltros = new Stored_Procedure("sp_Fluxo_Caixa_Processar_Duplicatas_Descontadas");
                        spFiltros.Adicionar_Parametro("@flxcx_id", SqlDbType.Int, Processo_Fluxo_Caixa.ID);
                        spFiltros.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, Processo_Fluxo_Caixa.Periodo_Inicio);
                        spFiltros.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, Processo_Fluxo_Caixa.Periodo_Fim);
                        myConexao.Executar_Stored_Procedure(spFiltros);
                    }

                    // The working-day procedure runs here and again after whichever compensation
                    // step runs. Example: with Forcar_Dia_Util true,
                    // Embutir_Compensacao_Tipo_Pagamento false and Embutir_Compensacao_Dias 2, the
                    // order is WorkingDay, then Compensacao_Dias with 2, then WorkingDay once
                    // more.
                    if (Filtros.Forcar_Dia_Util)
                    {
                        spFiltros = new Stored_Procedure("sp_Fluxo_Caixa_Processar_Previsto_WorkingDay");
                        spFiltros.Adicionar_Parametro("@flxcx_id", SqlDbType.Int, Processo_Fluxo_Caixa.ID);
                        myConexao.Executar_Stored_Procedure(spFiltros);
                    }

                    // Compensation by payment type takes precedence, and when it is on,
                    // Embutir_Compensacao_Dias is ignored. The day-count variant runs only when
                    // this flag is off and the count is above zero, so a zero or negative count
                    // skips compensation entirely.
                    if (Filtros.Embutir_Compensacao_Tipo_Pagamento)
                    {
                        spFiltros = new Stored_Procedure("sp_Fluxo_Caixa_Processar_Previsto_Compensacao_Tipo_Pagto");
                        spFiltros.Adicionar_Parametro("@flxcx_id", SqlDbType.Int, Processo_Fluxo_Caixa.ID);
                        myConexao.Executar_Stored_Procedure(spFiltros);

                        if (Filtros.Forcar_Dia_Util)
                        {
                            spFiltros = new Stored_Procedure("sp_Fluxo_Caixa_Processar_Previsto_WorkingDay");
                            spFiltros.Adicionar_Parametro("@flxcx_id", SqlDbType.Int, Processo_Fluxo_Caixa.ID);
                            myConexao.Executar_Stored_Procedure(spFiltros);
                        }
                    }
                    else if (Filtros.Embutir_Compensacao_Dias > 0)
                    {
                        spFiltros = new Stored_Procedure("sp_Fluxo_Caixa_Processar_Previsto_Compensacao_Dias");
                        spFiltros.Adicionar_Parametro("@flxcx_id", SqlDbType.Int, Processo_Fluxo_Caixa.ID);
                        spFiltros.Adicionar_Parametro("@Dias_Compensacao", SqlDbType.Int, Filtros.Embutir_Compensacao_Dias);
                        myConexao.Executar_Stored_Procedure(spFiltros);

                        if (Filtros.Forcar_Dia_Util)
                        {
                            spFiltros = new Stored_Procedure("sp_Fluxo_Caixa_Processar_Previsto_WorkingDay");
                            spFiltros.Adicionar_Parametro("@flxcx_id", SqlDbType.Int, Processo_Fluxo_Caixa.ID);
                            myConexao.Executar_Stored_Procedure(spFiltros);
                        }
                    }
                }
                #endregion

                #region Transferencias
                // Transfers are processed in every mode, outside the Realizado and Previsto
                // branches.
                spFiltros = new Stored_Procedure("sp_Fluxo_Caixa_Processar_Transferencias");
                spFiltros.Adicionar_Parametro("@flxcx_id", SqlDbType.Int, Processo_Fluxo_Caixa.ID);
                spFiltros.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, Processo_Fluxo_Caixa.Periodo_Inicio);
                spFiltros.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, Processo_Fluxo_Caixa.Periodo_Fim);
                myConexao.Executar_Stored_Procedure(spFiltros);
                #endregion

                #region Saldo diário
                // The accounts for the balance step come back from the database for this header ID
                // rather than from Filtros.Contas_Bancarias, and only the first result table is
                // read.
                Stored_Procedure spContas = new Stored_Procedure("sp_Fluxo_Caixa_Processar_Pegar_Contas");
                spContas.Adicionar_Parametro("@flcfc_flxcx_id", SqlDbType.Int, Processo_Fluxo_Caixa.ID);
                myConexao.Carregar_Stored_Procedure(spContas);

                // For each returned account, the daily balance over the whole period is written
                // first, followed by the balance prior to the period, which receives only the
                // start date.
                foreach(DataRow Conta in spContas.Retorno_DataSet.Tables[0].Rows)
                {
                    spFiltros = new Stored_Procedure("sp_Fluxo_Caixa_Processar_Pegar_Saldo_Diario");
                    spFiltros.Adicionar_Parametro("@flxcx_id", SqlDbType.Int, Processo_Fluxo_Caixa.ID);
                    spFiltros.Adicionar_Parametro("@bacc_id", SqlDbType.Int, Conta["bacc_id"].ToString());
                    spFiltros.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, Processo_Fluxo_Caixa.Periodo_Inicio);
                    spFiltros.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, Processo_Fluxo_Caixa.Periodo_Fim);
                    myConexao.Executar_Stored_Procedure(spFiltros);

                    spFiltros = new Stored_Procedure("sp_Fluxo_Caixa_Processar_Pegar_Saldo_Anterior");
                    spFiltros.Adicionar_Parametro("@flxcx_id", SqlDbType.Int, Processo_Fluxo_Caixa.ID);
                    spFiltros.Adicionar_Parametro("@bacc_id", SqlDbType.Int, Conta["bacc_id"].ToString());
                    spFiltros.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, Processo_Fluxo_Caixa.Periodo_Inicio);
                    myConexao.Executar_Stored_Procedure(spFiltros);
                }
                #endregion

                // The commit is reached only after every account's balances are written; no step
                // before it commits on its own.
                myConexao.Transacao_Commit(false);
            }
            catch (Exception ex)
            {
                // Any exception from the inserts or procedures lands here; the rollback plus
                // clearing the header keeps Processo_Fluxo_Caixa from pointing at a run whose rows
                // were undone.
                Retorno = ex;
                myConexao.Transacao_Rollback();
                Processo_Fluxo_Caixa = null;
            }

            return Retorno;
        }
    }
}
