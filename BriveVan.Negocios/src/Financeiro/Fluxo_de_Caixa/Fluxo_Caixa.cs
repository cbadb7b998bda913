/*
 * Builds a cash-flow run in the database within one transaction. Processar copies the filter
 * values onto a new clsFluxo_Caixa header and inserts it. It then calls a fixed sequence of stored
 * procedures, each keyed by the header's ID: movement-type and bank-account filters, actual and/or
 * forecast movements depending on Modo, optional forecast adjustments, transfers, differences, and
 * finally daily and prior balances per bank account. Fluxo_Caixa_Filtros carries the input, and
 * its helpers build stub objects that hold only an identifier. Exceptions raised after the
 * transaction starts are caught, rolled back and returned rather than thrown.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

using CALTARIX;
using CALTARIX.Extensions;
using CALTARIX.Exceptions;

using BriveVan.Global;
using BriveVan.Objetos;


namespace BriveVan.Negocios.Financeiro.Fluxo_de_Caixa
{
    /// <summary>
    /// Works through mySessao and myConexao, which come from ClasseBaseConexao; each constructor
    /// only forwards its arguments to the base.
    /// </summary>
    public class Fluxo_Caixa : BriveVan.Objetos.ClasseBaseConexao
    {


        /// <summary>
        /// Replaced by every Processar call. After a success, its ID identifies all rows the stored
        /// procedures wrote for this run. After a failure it is null, and before the first call it
        /// holds its default null.
        /// </summary>
        public BriveVan.Objetos.clsFluxo_Caixa
            Processo_Fluxo_Caixa
        { get; private set; }



        public Fluxo_Caixa(BriveVan.Objetos.clsSessao objSessao) :
            base(objSessao)
        {

        }

        public Fluxo_Caixa(BriveVan.Objetos.clsSessao objSessao, string sString_Conexao) :
            base(objSessao, sString_Conexao)
        {

        }


        public Fluxo_Caixa(BriveVan.Objetos.clsSessao objSessao, ConexaoSqlClient objConexao) :
            base(objSessao, objConexao)
        {


        }


        /// <summary>
        /// Returns null on success or the caught exception on failure, so callers must check the
        /// return value instead of relying on a throw. Filtros is read before the try block, so a
        /// null Filtros throws a NullReferenceException out of the method. An exception from
        /// Transacao_Begin also escapes instead of being returned.
        /// </summary>
        public Exception Processar(
                Fluxo_Caixa_Filtros Filtros
            )
        {

            System.Exception
                rErro = null;

            Processo_Fluxo_Caixa
                = new clsFluxo_Caixa(mySessao, myConexao);


            Processo_Fluxo_Caixa.Modo =
                Filtros.Modo;
            // Both ends pass through the CALTARIX extensions here. Every later procedure reads
            // these header values, never the raw filter dates.
            Processo_Fluxo_Caixa.Periodo_Inicio =
                Filtros.Data_Inicial.CALTARIX_Hora_Inicial();
            Processo_Fluxo_Caixa.Periodo_Fim =
                Filtros.Data_Final.CALTARIX_Hora_Final();
            Processo_Fluxo_Caixa.Observacoes =
                Filtros.Observacoes;
            Processo_Fluxo_Caixa.Filial =
                Filtros.Filial;
            Processo_Fluxo_Caixa.Vencidos_Dias =
                Filtros.Vencidos_Dias;
            Processo_Fluxo_Caixa.Vencidos_Projetar_Pagar =
                Filtros.Vencidos_Projetar_Pagar;
            Processo_Fluxo_Caixa.Vencidos_Projetar_Receber =
                Filtros.Vencidos_Projetar_Receber;


            // sSite feeds the holiday lookup and every @site parameter below. An empty string is
            // what represents no branch.
            string sSite
                = (Filtros.Filial is null) ?
                    string.Empty /* Geral, considerar todas as filiais */ :
                    Filtros.Filial.ID;



            // Started before the header insert, so the header and every row written by the
            // procedures commit or roll back together.
            myConexao.Transacao_Begin();


            try
            {


                // Criação do registro principal do Fluxo de caixa.
                Processo_Fluxo_Caixa.Inserir();


                Stored_Procedure
                    objSTP;

                // Stays null unless Forcar_Dia_Util is set. Only the working-day calls read it,
                // and they run under the same flag.
                string sFeriados = null;


                // Filtros.

                if (Filtros.Forcar_Dia_Util)
                {

                    // The holiday window starts five years before the period start and ends 60
                    // days after the period end. For example, a one-year period queries about six
                    // years and two months of holidays. The dates are then sorted and formatted as
                    // yyyyMMdd.
                    var lstFeriados
                        = clsCalendario
                            .Listar_Datas_Feriados(
                                     myConexao,
                                     sSite,
                                     Processo_Fluxo_Caixa.Periodo_Inicio.AddYears(-5),
                                     Processo_Fluxo_Caixa.Periodo_Fim.AddDays(60)
                                 )
                            .OrderBy(d => d)
                            .Select(d => d.ToString("yyyyMMdd"));

                    // Produces "yyyyMMdd,yyyyMMdd,..." in ascending order. An empty holiday list
                    // yields an empty string, not null.
                    sFeriados
                        = string.Join(",", lstFeriados);

                }


                // Montar filtro de outros movimentos financeiros.

                foreach (var mf in Filtros.Movimentos_Financeiros)
                {

                    // One call per selected movement type, each registering that ID against the
                    // header. An empty list makes no call, and duplicates are registered once per
                    // occurrence.
                    objSTP = new Stored_Procedure("sp_Fluxo_Caixa_Processar_Registrar_Filtro_Movimentos");

                    objSTP.Adicionar_Parametro("@flcfm_flxcx_id", SqlDbType.Int, Processo_Fluxo_Caixa.ID);

                    objSTP.Adicionar_Parametro("@flcfm_mofi_fkey", SqlDbType.Char, mf.ID);

                    myConexao.Executar_Stored_Procedure(objSTP);

                }



                // Montar filtro de contas bancárias.

                foreach (var cb in Filtros.Contas_Bancarias)
                {

                    // Same pattern for bank accounts. Pkey is a string but is sent as an Int
                    // parameter.
                    objSTP = new Stored_Procedure("sp_Fluxo_Caixa_Processar_Registrar_Filtro_Contas_Bancarias");

                    objSTP.Adicionar_Parametro("@flcfc_flxcx_id", SqlDbType.Int, Processo_Fluxo_Caixa.ID);

                    objSTP.Adicionar_Parametro("@flcfc_bacc_id", SqlDbType.Int, cb.Pkey);

                    myConexao.Executar_Stored_Procedure(objSTP);

                }



                // Registrar movimentação realizada.
                if (
                        Filtros.Modo == clsFluxo_Caixa.eModo.Realizado
                        || Filtros.Modo == clsFluxo_Caixa.eModo.Ambos
                    )
                {

                    // Actual movements run only in Realizado and Ambos mode. Ambos runs
                    // both this block and the forecast block.
                    objSTP = new Stored_Procedure("sp_Fluxo_Caixa_Processar_Realizado");

                    objSTP.Adicionar_Parametro("@flxcx_id", SqlDbType.Int, Processo_Fluxo_Caixa.ID);
                    objSTP.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, Processo_Fluxo_Caixa.Periodo_Inicio);
                    objSTP.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, Processo_Fluxo_Caixa.Periodo_Fim);
                    // sSite is empty when no branch is chosen.
                    objSTP.Adicionar_Parametro("@site", SqlDbType.Char, sSite, true);

                    myConexao.Executar_Stored_Procedure(objSTP);

                }


                // Registrar movimentação prevista.
                if (
                        Filtros.Modo == clsFluxo_Caixa.eModo.Previsto
                        || Filtros.Modo == clsFluxo_Caixa.eModo.Ambos
                    )
                {

                    // Forecast block, run in Previsto and Ambos mode. Vencidos_Dias (90 unless
                    // changed) goes in as @Dias_Vencidos. The Vencidos_Projetar flags are not
                    // passed here; they reach the database only through the header set above.
                    objSTP = new Stored_Procedure("sp_Fluxo_Caixa_Processar_Previsto");

                    objSTP.Adicionar_Parametro("@flxcx_id", SqlDbType.Int, Processo_Fluxo_Caixa.ID);
                    objSTP.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, Processo_Fluxo_Caixa.Periodo_Inicio);
                    objSTP.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, Processo_Fluxo_Caixa.Periodo_Fim);
                    objSTP.Adicionar_Parametro("@site", SqlDbType.Char, sSite, true);
                    objSTP.Adicionar_Parametro("@Dias_Vencidos", SqlDbType.Int, Filtros.Vencidos_Dias);

                    myConexao.Executar_Stored_Procedure(objSTP);



                    // Sales orders and purchase orders are added independently, each with its own
                    // day count sent as @Dias_Ajuste_Atraso.
                    if (Filtros.Considerar_Pedido_Venda)
                    {

                        objSTP = new Stored_Procedure("sp_Fluxo_Caixa_Processar_Previsto_PV");

                        objSTP.Adicionar_Parametro("@flxcx_id", SqlDbType.Int, Processo_Fluxo_Caixa.ID);
                        objSTP.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, Processo_Fluxo_Caixa.Periodo_Inicio);
                        objSTP.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, Processo_Fluxo_Caixa.Periodo_Fim);
                        objSTP.Adicionar_Parametro("@Dias_Ajuste_Atraso", SqlDbType.Int, Filtros.PV_Entrega_Atrasada_Dias_Somados);
                        objSTP.Adicionar_Parametro("@site", SqlDbType.Char, sSite, true);

                        myConexao.Executar_Stored_Procedure(objSTP);

                    }


                    if (Filtros.Considerar_Pedido_Compra)
                    {

                        objSTP = new Stored_Procedure("sp_Fluxo_Caixa_Processar_Previsto_PC");

                        objSTP.Adicionar_Parametro("@flxcx_id", SqlDbType.Int, Processo_Fluxo_Caixa.ID);
                        objSTP.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, Processo_Fluxo_Caixa.Periodo_Inicio);
                        objSTP.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, Processo_Fluxo_Caixa.Periodo_Fim);
                        objSTP.Adicionar_Parametro("@Dias_Ajuste_Atraso", SqlDbType.Int, Filtros.PC_Entrega_Atrasada_Dias_Somados);
                        objSTP.Adicionar_Parametro("@site", SqlDbType.Char, sSite, true);

                        myConexao.Executar_Stored_Procedure(objSTP);

                    }



                    // Optional discounted-duplicates section, limited by the same period and site
                    // as the other forecast sources.
                    if (Filtros.Criar_Secao_Duplicatas_Descontada)
                    {

                        objSTP = new Stored_Procedure("sp_Fluxo_Caixa_Processar_Duplicatas_Descontadas");

                        objSTP.Adicionar_Parametro("@flxcx_id", SqlDbType.Int, Processo_Fluxo_Caixa.ID);
                        objSTP.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, Processo_Fluxo_Caixa.Periodo_Inicio);
                        objSTP.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, Processo_Fluxo_Caixa.Periodo_Fim);
                        objSTP.Adicionar_Parametro("@site", SqlDbType.Char, sSite, true);

                        myConexao.Executar_Stored_Procedure(objSTP);

                    }



                    // First working-day pass. It runs after the forecast, order and duplicate
                    // procedures, so it covers rows from all of them. It is repeated after either
                    // compensation step below.
                    if (Filtros.Forcar_Dia_Util)
                    {

                        objSTP = new Stored_Procedure("sp_Fluxo_Caixa_Processar_Previsto_WorkingDay");

                        objSTP.Adicionar_Parametro("@flxcx_id", SqlDbType.Int, Processo_Fluxo_Caixa.ID);
                        objSTP.Adicionar_Parametro("@Feriados", SqlDbType.VarChar, sFeriados, true);

                        myConexao.Executar_Stored_Procedure(objSTP);

                    }


                    // Correcao da data de ajuste de tipo
                    // de pagamento e compensacao de pagamento.
                    if (Filtros.Embutir_Compensacao_Tipo_Pagamento)
                    {

                        // Payment-type compensation takes priority: when it is on,
                        // Embutir_Compensacao_Dias is ignored even if it is positive.
                        objSTP = new Stored_Procedure("sp_Fluxo_Caixa_Processar_Previsto_Compensacao_Tipo_Pagto");

                        objSTP.Adicionar_Parametro("@flxcx_id", SqlDbType.Int, Processo_Fluxo_Caixa.ID);

                        myConexao.Executar_Stored_Procedure(objSTP);



                        // Repeats the working-day pass, because this compensation can move dates
                        // after the first pass.
                        if (Filtros.Forcar_Dia_Util)
                        {
                            objSTP = new Stored_Procedure("sp_Fluxo_Caixa_Processar_Previsto_WorkingDay");

                            objSTP.Adicionar_Parametro("@flxcx_id", SqlDbType.Int, Processo_Fluxo_Caixa.ID);
                            objSTP.Adicionar_Parametro("@Feriados", SqlDbType.VarChar, sFeriados, true);


                            myConexao.Executar_Stored_Procedure(objSTP);
                        }

                    }
                    else if (Filtros.Embutir_Compensacao_Dias > 0)
                    {

                        // Reached only when payment-type compensation is off and the day count is
                        // above zero. A count of zero or less skips compensation, so no second
                        // working-day pass runs.
                        objSTP = new Stored_Procedure("sp_Fluxo_Caixa_Processar_Previsto_Compensacao_Dias");

                        objSTP.Adicionar_Parametro("@flxcx_id", SqlDbType.Int, Processo_Fluxo_Caixa.ID);
                        objSTP.Adicionar_Parametro("@Dias_Compensacao", System.Data.SqlDbType.Int, Filtros.Embutir_Compensacao_Dias);

                        myConexao.Executar_Stored_Procedure(objSTP);



                        // Forçar novamente dia útil caso a
                        // compensação gere data no fds.
                        if (Filtros.Forcar_Dia_Util)
                        {

                            objSTP = new Stored_Procedure("sp_Fluxo_Caixa_Processar_Previsto_WorkingDay");

                            objSTP.Adicionar_Parametro("@flxcx_id", SqlDbType.Int, Processo_Fluxo_Caixa.ID);
                            objSTP.Adicionar_Parametro("@Feriados", SqlDbType.VarChar, sFeriados, true);


                            myConexao.Executar_Stored_Procedure(objSTP);

                        }

                    }

                }




                // Registrar todas as transferências (realizado e previsto).
                objSTP = new Stored_Procedure("sp_Fluxo_Caixa_Processar_Transferencias");

                // Runs in every mode. Unlike the movement procedures, it receives no @site
                // parameter.
                objSTP.Adicionar_Parametro("@flxcx_id", SqlDbType.Int, Processo_Fluxo_Caixa.ID);
                objSTP.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, Processo_Fluxo_Caixa.Periodo_Inicio);
                objSTP.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, Processo_Fluxo_Caixa.Periodo_Fim);

                myConexao.Executar_Stored_Procedure(objSTP);




                // Registrar previsto e realizado.
                if (
                        Filtros.Modo == clsFluxo_Caixa.eModo.Realizado
                        || Filtros.Modo == clsFluxo_Caixa.eModo.Ambos
                    )
                {

                    // Runs after transfers, and only in Realizado or Ambos mode.
                    objSTP = new Stored_Procedure("sp_Fluxo_Caixa_Processar_Diferencas");

                    // Uses only the header ID and the period.
                    objSTP.Adicionar_Parametro("@flxcx_id", SqlDbType.Int, Processo_Fluxo_Caixa.ID);
                    objSTP.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, Processo_Fluxo_Caixa.Periodo_Inicio);
                    objSTP.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, Processo_Fluxo_Caixa.Periodo_Fim);

                    myConexao.Executar_Stored_Procedure(objSTP);

                }




                // Pegar as contas que possuem movimento no fluxo de caixa

                objSTP = new Stored_Procedure("sp_Fluxo_Caixa_Processar_Pegar_Contas");

                // Carregar, not Executar, is used here because the returned account list is read
                // from Retorno_DataSet.
                objSTP.Adicionar_Parametro("@flcfc_flxcx_id", SqlDbType.Int, Processo_Fluxo_Caixa.ID);

                myConexao.Carregar_Stored_Procedure(objSTP);


                // The row collection is captured when the loop starts, so reassigning objSTP
                // inside the loop does not change what is iterated. With zero accounts, no
                // balances are computed.
                foreach (System.Data.DataRow objLinha in objSTP.Retorno_DataSet.Tables[0].Rows)
                {


                    // The daily balance for each account covers the whole period.
                    objSTP = new Stored_Procedure("sp_Fluxo_Caixa_Processar_Pegar_Saldo_Diario");

                    objSTP.Adicionar_Parametro("@flxcx_id", SqlDbType.Int, Processo_Fluxo_Caixa.ID);
                    objSTP.Adicionar_Parametro("@bacc_id", SqlDbType.Int, objLinha["bacc_id"].ToString());
                    objSTP.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, Processo_Fluxo_Caixa.Periodo_Inicio);
                    objSTP.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, Processo_Fluxo_Caixa.Periodo_Fim);

                    myConexao.Executar_Stored_Procedure(objSTP);



                    // The prior balance receives only the start date.
                    objSTP = new Stored_Procedure("sp_Fluxo_Caixa_Processar_Pegar_Saldo_Anterior");

                    objSTP.Adicionar_Parametro("@flxcx_id", SqlDbType.Int, Processo_Fluxo_Caixa.ID);
                    objSTP.Adicionar_Parametro("@bacc_id", SqlDbType.Int, objLinha["bacc_id"].ToString());
                    objSTP.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, Processo_Fluxo_Caixa.Periodo_Inicio);

                    myConexao.Executar_Stored_Procedure(objSTP);

                }




                // Reached only when every step above succeeded.
                myConexao.Transacao_Commit(false);


            }
            catch (Exception err)
            {
                // The exception is kept and returned, the rollback discards the header and every
                // row written, and clearing Processo_Fluxo_Caixa keeps callers from using that
                // discarded ID. If Transacao_Rollback itself throws, that exception escapes
                // instead of being returned.
                rErro = err;

                myConexao.Transacao_Rollback();

                Processo_Fluxo_Caixa = null;
            }


            return
                rErro;
        }

    }




    /// <summary>
    /// Input for Processar. By default: Vencidos_Dias is 90, Vencidos_Projetar_Pagar is true and
    /// Vencidos_Projetar_Receber is false, the dates are DateTime.MinValue, and both lists are
    /// empty.
    /// </summary>
    public class Fluxo_Caixa_Filtros
    {

        public clsFluxo_Caixa.eModo Modo { get; set; }
        public bool Considerar_Pedido_Venda { get; set; }
        public int PV_Entrega_Atrasada_Dias_Somados { get; set; }
        public int PC_Entrega_Atrasada_Dias_Somados { get; set; }
        public bool Considerar_Pedido_Compra { get; set; }
        public BriveVan.Objetos.clsFilial Filial { get; set; }


        public DateTime Data_Inicial { get; set; } = DateTime.MinValue;

        public DateTime Data_Final { get; set; } = DateTime.MinValue;

        public string Observacoes { get; set; } = string.Empty;

        public int Vencidos_Dias { get; set; } = 90;

        public bool Vencidos_Projetar_Receber { get; set; }

        public bool Vencidos_Projetar_Pagar { get; set; } = true;

        /// <summary>
        /// Used only when Embutir_Compensacao_Tipo_Pagamento is false and this value is above zero.
        /// </summary>
        public int Embutir_Compensacao_Dias { get; set; }

        public bool Embutir_Compensacao_Tipo_Pagamento { get; set; }

        /// <summary>
        /// Controls both the holiday lookup and every working-day pass.
        /// </summary>
        public bool Forcar_Dia_Util { get; set; }

        public bool Criar_Secao_Duplicatas_Descontada { get; set; }

        /// <summary>
        /// Get-only: callers fill these lists directly or through the Adicionar_ID helpers. Each
        /// entry becomes one registration call in Processar.
        /// </summary>
        public List<clsTipo_Movimento_Financeiro> Movimentos_Financeiros { get; } = new List<clsTipo_Movimento_Financeiro>();

        public List<clsConta_Bancaria> Contas_Bancarias { get; } = new List<clsConta_Bancaria>();


        /// <summary>
        /// Creates a stub per ID, built with a null argument and only ID set. Duplicate IDs are
        /// added twice, and a null list throws on enumeration.
        /// </summary>
        public void Adicionar_ID_Movimentos_Financeiros(List<string> movimentos)
        {
            foreach (var mf in movimentos)
            {
                BriveVan.Objetos.clsTipo_Movimento_Financeiro obj
                    = new BriveVan.Objetos.clsTipo_Movimento_Financeiro(null);


                obj.ID = mf;

                Movimentos_Financeiros.Add(obj);
            }
        }


        /// <summary>
        /// Same as above for bank accounts, storing each string in Pkey, which Processar sends as
        /// an Int parameter.
        /// </summary>
        public void Adicionar_ID_Contas_Bancarias(List<string> contas)
        {
            foreach (var mf in contas)
            {
                BriveVan.Objetos.clsConta_Bancaria obj
                    = new BriveVan.Objetos.clsConta_Bancaria(null);


                obj.Pkey = mf;

                Contas_Bancarias.Add(obj);
            }
        }

    }


}
