/*
 * Builds one cash-flow process from a set of filter options. It copies the filters onto a new
 * clsFluxo_Caixa and inserts it. Then, inside a single transaction, it registers the chosen
 * movements and bank accounts and runs the realised and/or forecast stored procedures that Modo
 * selects. After that come transfers, differences and per-account daily and prior balances, all
 * keyed by the new process ID. On success it commits and keeps the process in
 * Processo_Fluxo_Caixa. On any failure it rolls back, clears that property and returns the
 * exception. Fluxo_Caixa_Filtros carries the options and can build ID-only movement and account
 * entries from lists of keys.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using CALTARIX;
using CALTARIX.Extensions;
using BriveVan.Objetos;

namespace BriveVan.Negocios.Financeiro.Fluxo_de_Caixa
{
    public class Fluxo_Caixa : ClasseBaseConexao
    {
        /// <summary>
        /// Replaced on every Processar call. It holds a usable process only after a successful run
        /// and is null after a failed one.
        /// </summary>
        public clsFluxo_Caixa Processo_Fluxo_Caixa { get; private set; }

        public Fluxo_Caixa(clsSessao objSessao) : base(objSessao) { }
        //
        public Fluxo_Caixa(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        //
        public Fluxo_Caixa(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        /// <summary>
        /// The filter copies and Transacao_Begin sit outside the try block. An exception there,
        /// such as a null Filtros, reaches the caller as a throw rather than as a returned value.
        /// </summary>
        public Exception Processar(Fluxo_Caixa_Filtros Filtros)
        {
            Exception myEx = null;
            Processo_Fluxo_Caixa = new clsFluxo_Caixa(mySessao, myConexao);
            Processo_Fluxo_Caixa.Modo = Filtros.Modo;
            Processo_Fluxo_Caixa.Periodo_Inicio = Filtros.Data_Inicial.CALTARIX_Hora_Inicial();
            Processo_Fluxo_Caixa.Periodo_Fim = Filtros.Data_Final.CALTARIX_Hora_Final();
            Processo_Fluxo_Caixa.Observacoes = Filtros.Observacoes;
            Processo_Fluxo_Caixa.Filial = Filtros.Filial;
            Processo_Fluxo_Caixa.Vencidos_Dias = Filtros.Vencidos_Dias;
            Processo_Fluxo_Caixa.Vencidos_Projetar_Pagar = Filtros.Vencidos_Projetar_Pagar;
            Processo_Fluxo_Caixa.Vencidos_Projetar_Receber = Filtros.Vencidos_Projetar_Receber;
            //
            string filialId = Filtros.Filial == null ? string.Empty : Filtros.Filial.ID;
            //
            myConexao.Transacao_Begin();
            //
            Stored_Procedure myPro;
            //
            try
            {
                // Inserir runs first inside the transaction. Every later procedure receives
                // Processo_Fluxo_Caixa.ID, and a rollback also undoes this insert.
                Processo_Fluxo_Caixa.Inserir();
                //
                string feriados = null;
                // The holiday list is built once and reused by every working-day call. It stays
                // null when Forcar_Dia_Util is false, and each block that reads it also requires
                // that flag.
                if (Filtros.Forcar_Dia_Util)
                {
                    // Holidays are fetched from five years before the period start to 60 days
                    // after its end. They are sorted ascending, formatted as yyyyMMdd and joined
                    // with commas, so two holidays give one string of two eight-digit dates
                    // separated by a comma.
                    feriados = string.Join(",", clsCalendario
                        .Listar_Datas_Feriados(myConexao, filialId, Processo_Fluxo_Caixa.Periodo_Inicio.AddYears(-5), Processo_Fluxo_Caixa.Periodo_Fim.AddDays(60))
                        .OrderBy(d => d).Select(d => d.ToString("yyyyMMdd")));
                }
                //
                //Grava os movimentos financeiros do filtro
                foreach (clsTipo_Movimento_Financeiro myMov in Filtros.Movimentos_Financeiros)
                {
                    // One registration call is made per selected movement. An empty list makes no
                    // calls, and a duplicate ID is registered twice.
                    myPro = new Stored_Procedure("sp_Fluxo_Caixa_Processar_Registrar_Filtro_Movimentos");
                    myPro.Adicionar_Parametro("@flcfm_flxcx_id", SqlDbType.Int, Processo_Fluxo_Caixa.ID);
                    myPro.Adicionar_Parametro("@flcfm_mofi_fkey", SqlDbType.Char, myMov.ID);

                    myConexao.Executar_Stored_Procedure(myPro);
                }
                //
                //Grava as contas bancarias de filtro
                foreach (clsConta_Bancaria myCon in Filtros.Contas_Bancarias)
                {
                    // One call is made per selected account, in the same way as the movements
                    // above.
                    myPro = new Stored_Procedure("sp_Fluxo_Caixa_Processar_Registrar_Filtro_Contas_Bancarias");
                    myPro.Adicionar_Parametro("@flcfc_flxcx_id", SqlDbType.Int, Processo_Fluxo_Caixa.ID);
                    myPro.Adicionar_Parametro("@flcfc_bacc_id", SqlDbType.Int, myCon.Pkey);

                    myConexao.Executar_Stored_Procedure(myPro);
                }
                //
                if (Filtros.Modo == clsFluxo_Caixa.eModo.Realizado || Filtros.Modo == clsFluxo_Caixa.eModo.Todos)
                {
                    //Processa o realizado
                    myPro = new Stored_Procedure("sp_Fluxo_Caixa_Processar_Realizado");
                    myPro.Adicionar_Parametro("@flxcx_id", SqlDbType.Int, Processo_Fluxo_Caixa.ID);
                    myPro.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, Processo_Fluxo_Caixa.Periodo_Inicio);
                    myPro.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, Processo_Fluxo_Caixa.Periodo_Fim);
                    myPro.Adicionar_Parametro("@site", SqlDbType.Char, filialId, true);

                    myConexao.Executar_Stored_Procedure(myPro);
                }
                //
                if (Filtros.Modo == clsFluxo_Caixa.eModo.Previsto || Filtros.Modo == clsFluxo_Caixa.eModo.Todos)
                {
                    //Processa o previsto
                    myPro = new Stored_Procedure("sp_Fluxo_Caixa_Processar_Previsto");
                    myPro.Adicionar_Parametro("@flxcx_id", SqlDbType.Int, Processo_Fluxo_Caixa.ID);
                    myPro.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, Processo_Fluxo_Caixa.Periodo_Inicio);
                    myPro.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, Processo_Fluxo_Caixa.Periodo_Fim);
                    myPro.Adicionar_Parametro("@site", SqlDbType.Char, filialId, true);
                    // The overdue-days filter goes only to the base forecast procedure. The other
                    // forecast procedures get just the period and branch.
                    myPro.Adicionar_Parametro("@Dias_Vencidos", SqlDbType.Int, Filtros.Vencidos_Dias);
                    myConexao.Executar_Stored_Procedure(myPro);

                    //Processa o previsto/Pedido de Venda
                    if (Filtros.Considerar_Pedido_Venda)
                    {
                        myPro = new Stored_Procedure("sp_Fluxo_Caixa_Processar_Previsto_PV");
                        myPro.Adicionar_Parametro("@flxcx_id", SqlDbType.Int, Processo_Fluxo_Caixa.ID);
                        myPro.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, Processo_Fluxo_Caixa.Periodo_Inicio);
                        myPro.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, Processo_Fluxo_Caixa.Periodo_Fim);
                        myPro.Adicionar_Parametro("@Dias_Ajuste_Atraso", SqlDbType.Int, Filtros.PV_Entrega_Atrasada_Dias_Somados);
                        myPro.Adicionar_Parametro("@site", SqlDbType.Char, filialId, true);
                        myConexao.Executar_Stored_Procedure(myPro);
                    }

                    //Processa o previsto/Pedido de Compra
                    if (Filtros.Considerar_Pedido_Compra)
                    {
                        myPro = new Stored_Procedure("sp_Fluxo_Caixa_Processar_Previsto_PC");
                        myPro.Adicionar_Parametro("@flxcx_id", SqlDbType.Int, Processo_Fluxo_Caixa.ID);
                        myPro.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, Processo_Fluxo_Caixa.Periodo_Inicio);
                        myPro.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, Processo_Fluxo_Caixa.Periodo_Fim);
                        myPro.Adicionar_Parametro("@Dias_Ajuste_Atraso", SqlDbType.Int, Filtros.PC_Entrega_Atrasada_Dias_Somados);
                        myPro.Adicionar_Parametro("@site", SqlDbType.Char, filialId, true);
                        myConexao.Executar_Stored_Procedure(myPro);
                    }

                    //Processa o previsto/Duplicatas Descontadas
                    if (Filtros.Criar_Secao_Duplicatas_Descontada)
                    {
                        myPro = new Stored_Procedure("sp_Fluxo_Caixa_Processar_Duplicatas_Descontadas");
                        myPro.Adicionar_Parametro("@flxcx_id", SqlDbType.Int, Processo_Fluxo_Caixa.ID);
                        myPro.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, Processo_Fluxo_Caixa.Periodo_Inicio);
                        myPro.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, Processo_Fluxo_Caixa.Periodo_Fim);
                        myPro.Adicionar_Parametro("@site", SqlDbType.Char, filialId, true);
                        myConexao.Executar_Stored_Procedure(myPro);
                    }

                    //Working Day
                    if (Filtros.Forcar_Dia_Util)
                    {
                        // This pass runs after all forecast sources have been written, so it sees
                        // every forecast row produced so far.
                        myPro = new Stored_Procedure("sp_Fluxo_Caixa_Processar_Previsto_WorkingDay");
                        myPro.Adicionar_Parametro("@flxcx_id", SqlDbType.Int, Processo_Fluxo_Caixa.ID);
                        myPro.Adicionar_Parametro("@Feriados", SqlDbType.VarChar, feriados, true);
                        myConexao.Executar_Stored_Procedure(myPro);
                    }

                    //Embutir Compensação
                    if (Filtros.Embutir_Compensacao_Tipo_Pagamento)
                    {
                        // When compensation is embedded, the working-day pass is repeated after
                        // it, so rows written by the compensation step go through that pass as
                        // well.
                        myPro = new Stored_Procedure("sp_Fluxo_Caixa_Processar_Previsto_Compensacao_Tipo_Pagto");
                        myPro.Adicionar_Parametro("@flxcx_id", SqlDbType.Int, Processo_Fluxo_Caixa.ID);
                        myConexao.Executar_Stored_Procedure(myPro);
                        if (Filtros.Forcar_Dia_Util)
                        {
                            myPro = new Stored_Procedure("sp_Fluxo_Caixa_Processar_Previsto_WorkingDay");
                            myPro.Adicionar_Parametro("@flxcx_id", SqlDbType.Int, Processo_Fluxo_Caixa.ID);
                            myPro.Adicionar_Parametro("@Feriados", SqlDbType.VarChar, feriados, true);
                            myConexao.Executar_Stored_Procedure(myPro);
                        }
                    }
                    else if (Filtros.Embutir_Compensacao_Dias > 0)
                    {
                        myPro = new Stored_Procedure("sp_Fluxo_Caixa_Processar_Previsto_Compensacao_Dias");
                        myPro.Adicionar_Parametro("@flxcx_id", SqlDbType.Int, Processo_Fluxo_Caixa.ID);
                        myPro.Adicionar_Parametro("@Dias_Compensacao", SqlDbType.Int, Filtros.Embutir_Compensacao_Dias);
                        myConexao.Executar_Stored_Procedure(myPro);
                        if (Filtros.Forcar_Dia_Util)
                        {
                            myPro = new Stored_Procedure("sp_Fluxo_Caixa_Processar_Previsto_WorkingDay");
                            myPro.Adicionar_Parametro("@flxcx_id", SqlDbType.Int, Processo_Fluxo_Caixa.ID);
                            myPro.Adicionar_Parametro("@Feriados", SqlDbType.VarChar, feriados, true);
                            myConexao.Executar_Stored_Procedure(myPro);
                        }
                    }
                }
                //
                //Processa as transferenicas
                myPro = new Stored_Procedure("sp_Fluxo_Caixa_Processar_Transferencias");
                myPro.Adicionar_Parametro("@flxcx_id", SqlDbType.Int, Processo_Fluxo_Caixa.ID);
                myPro.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, Processo_Fluxo_Caixa.Periodo_Inicio);
                myPro.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, Processo_Fluxo_Caixa.Periodo_Fim);
                myConexao.Executar_Stored_Procedure(myPro);
                //
                if (Filtros.Modo == clsFluxo_Caixa.eModo.Realizado || Filtros.Modo == clsFluxo_Caixa.eModo.Todos)
                {
                    //Diferenças do saldo das contas com o realiado do Fluxo
                    myPro = new Stored_Procedure("sp_Fluxo_Caixa_Processar_Diferencas");
                    myPro.Adicionar_Parametro("@flxcx_id", SqlDbType.Int, Processo_Fluxo_Caixa.ID);
                    myPro.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, Processo_Fluxo_Caixa.Periodo_Inicio);
                    myPro.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, Processo_Fluxo_Caixa.Periodo_Fim);
                    myConexao.Executar_Stored_Procedure(myPro);
                }
                //
                //Pegar Contas & Saldo diario
                myPro = new Stored_Procedure("sp_Fluxo_Caixa_Processar_Pegar_Contas");
                myPro.Adicionar_Parametro("@flcfc_flxcx_id", SqlDbType.Int, Processo_Fluxo_Caixa.ID);
                myConexao.Carregar_Stored_Procedure(myPro);
                //
                foreach (DataRow myCon in myPro.Retorno_DataSet.Tables[0].Rows)
                {
                    // Reassigning myPro inside the loop does not affect the iteration, because
                    // foreach took the row collection from the earlier result before the first
                    // pass.
                    myPro = new Stored_Procedure("sp_Fluxo_Caixa_Processar_Pegar_Saldo_Diario");
                    myPro.Adicionar_Parametro("@flxcx_id", SqlDbType.Int, Processo_Fluxo_Caixa.ID);
                    // The account key is passed as the text of the row value, while the parameter
                    // is declared as Int.
                    myPro.Adicionar_Parametro("@bacc_id", SqlDbType.Int, myCon["bacc_id"].ToString());
                    myPro.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, Processo_Fluxo_Caixa.Periodo_Inicio);
                    myPro.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, Processo_Fluxo_Caixa.Periodo_Fim);
                    myConexao.Executar_Stored_Procedure(myPro);

                    // The prior balance needs only the start of the period, unlike the daily
                    // balance, which takes both bounds.
                    myPro = new Stored_Procedure("sp_Fluxo_Caixa_Processar_Pegar_Saldo_Anterior");
                    myPro.Adicionar_Parametro("@flxcx_id", SqlDbType.Int, Processo_Fluxo_Caixa.ID);
                    myPro.Adicionar_Parametro("@bacc_id", SqlDbType.Int, myCon["bacc_id"].ToString());
                    myPro.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, Processo_Fluxo_Caixa.Periodo_Inicio);
                    myConexao.Executar_Stored_Procedure(myPro);
                }
                //
                myConexao.Transacao_Commit(false);
            }
            catch (Exception ex)
            {
                // The transaction is rolled back and the half-built process is discarded, so
                // callers see either a committed process or null. If Transacao_Rollback throws,
                // that exception is thrown, not returned.
                myEx = ex;
                myConexao.Transacao_Rollback();
                Processo_Fluxo_Caixa = null;
            }
            //
            return myEx;
        }
    }

    public class Fluxo_Caixa_Filtros
    {
        /// <summary>
        /// Appends an entry that carries only the ID for each string. The list is never cleared, so
        /// repeated calls or repeated IDs add duplicates, and a null list throws.
        /// </summary>
        public void Adicionar_ID_Movimentos_Financeiros(List<string> movimentos)
        {
            foreach (string id in movimentos)
            {
                clsTipo_Movimento_Financeiro myMovimento = new clsTipo_Movimento_Financeiro(null);
                myMovimento.ID = id;
                //
                Movimentos_Financeiros.Add(myMovimento);
            }
        }
        /// <summary>
        /// Works like the movement helper, setting only Pkey on each new account entry.
        /// </summary>
        public void Adicionar_ID_Contas_Bancarias(List<string> contas)
        {
            foreach (string id in contas)
            {
                clsConta_Bancaria myConta = new clsConta_Bancaria(null);
                myConta.Pkey = id;
                //
                Contas_Bancarias.Add(myConta);
            }
        }
        //
        public clsFluxo_Caixa.eModo Modo { get; set; } = clsFluxo_Caixa.eModo.Todos;
        //
        public bool Considerar_Pedido_Venda { get; set; } = false;
        /// <summary>
        /// The extra days for sales and purchase orders are read only when the matching Considerar
        /// flag is true.
        /// </summary>
        public int PV_Entrega_Atrasada_Dias_Somados { get; set; } = 0;
        public int PC_Entrega_Atrasada_Dias_Somados { get; set; } = 0;
        public bool Considerar_Pedido_Compra { get; set; } = false;
        //
        public DateTime Data_Inicial { get; set; } = DateTime.MinValue;
        public DateTime Data_Final { get; set; } = DateTime.MinValue;
        public string Observacoes { get; set; } = string.Empty;
        public clsFilial Filial { get; set; } = null;
        //
        public int Vencidos_Dias { get; set; } = 90;
        //
        public bool Vencidos_Projetar_Pagar { get; set; } = true;
        public bool Vencidos_Projetar_Receber { get; set; } = false;
        //
        public int Embutir_Compensacao_Dias { get; set; } = 0;
        public bool Embutir_Compensacao_Tipo_Pagamento { get; set; } = false;
        //
        public bool Forcar_Dia_Util { get; set; } = false;
        public bool Criar_Secao_Duplicatas_Descontada { get; set; } = false;
        //
        public List<clsTipo_Movimento_Financeiro> Movimentos_Financeiros { get; } = new List<clsTipo_Movimento_Financeiro>();
        public List<clsConta_Bancaria> Contas_Bancarias { get; } = new List<clsConta_Bancaria>();
    }
}
