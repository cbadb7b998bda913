/*
 * Flags bank statement debits as paid through the API by matching them against settled items that
 * a stored procedure returns for the account and date range. A first pass pairs each debit with
 * one unused item of the same date and opposite amount. A second pass gives each leftover debit a
 * group of same-request items on that date whose sum covers it. Each item is marked used once
 * consumed, so it pays at most one debit.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CALTARIX.Bancario.Std;
using CALTARIX;
using System.Data;
using BriveVan.Global;

namespace BriveVan.Negocios.Integracao.Bancos
{
    public static class Conciliacao_Extrato
    {
        /// <summary>
        /// Returns null on every shown path; iMarcados counts only debits actually changed by
        /// Marcar.
        /// </summary>
        public static Exception Marcar_Pagos_API(string sConta_ID, List<clsExtrato_Lancamento> listLancamentos, out int iMarcados, ConexaoSqlClient objConexao = null)
        {
            iMarcados = 0;
            List<clsExtrato_Lancamento> listDebitos = listLancamentos.Where(x => x.Valor < 0).ToList();
            // With no negative entries, the query is skipped and iMarcados stays 0.
            if (listDebitos.Count == 0) { return null; }
            Boolean bAbriuConexaoLocal = false;
            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bAbriuConexaoLocal = true;
                }

                Stored_Procedure objSP = new Stored_Procedure("sp_Negocios_Banco_API_Itens_Baixados");
                objSP.Adicionar_Parametro("@baen_bacc_fkey", SqlDbType.Char, sConta_ID);
                // Dates are truncated so the range runs from the earliest to the latest debit day,
                // whatever the times.
                objSP.Adicionar_Parametro("@inicio", SqlDbType.DateTime, listDebitos.Min(x => x.Data_Lancamento).Date);
                objSP.Adicionar_Parametro("@fim", SqlDbType.DateTime, listDebitos.Max(x => x.Data_Lancamento).Date);
                objConexao.Carregar_Stored_Procedure(objSP);

                List<Item_Baixado> listItensAPI = objSP.Retorno_DataSet.Tables[0].Rows.Cast<DataRow>().Select(dr => new Item_Baixado
                {
                    Requisicao = dr["Requisicao"].ToString(),
                    Valor = Convert.ToDecimal(dr["Valor"]),
                    Data = Convert.ToDateTime(dr["Data"]).Date,
                }).ToList();

                if (listItensAPI.Count == 0) { return null; }

                List<clsExtrato_Lancamento> listNaoPago = new List<clsExtrato_Lancamento>();
                foreach (clsExtrato_Lancamento objDebito in listDebitos)
                {
                    // Debits are negative and items positive, so -150.00 matches 150.00; when
                    // duplicates exist, the first unused item wins and the next equal debit takes
                    // another.
                    Item_Baixado objItemPar = listItensAPI.FirstOrDefault(x => 
                        !x.Usado && 
                        x.Data == objDebito.Data_Lancamento.Date && 
                        x.Valor == -objDebito.Valor);
                    if (objItemPar == null)
                    {
                        listNaoPago.Add(objDebito);
                        continue;
                    }
                    objItemPar.Usado = true;
                    iMarcados += Marcar(objDebito, objItemPar.Requisicao);
                }

                foreach (clsExtrato_Lancamento objDebito in listNaoPago)
                {
                    // For example, a -300 debit and unused items 100 and 200 of one request that
                    // day sum to 300, so both are consumed; groups must hold more than one item.
                    List<Item_Baixado> objItemParCombo = listItensAPI.Where(x => !x.Usado && x.Data == objDebito.Data_Lancamento.Date)
                        .GroupBy(x => x.Requisicao).Select(g => g.ToList())
                        .FirstOrDefault(l => l.Count > 1 && l.Sum(x => x.Valor) == -objDebito.Valor);
                    if (objItemParCombo != null)
                    {
                        objItemParCombo.ForEach(x => x.Usado = true);
                        // Items stay used even when Marcar returns 0 for an imported entry.
                        iMarcados += Marcar(objDebito, objItemParCombo[0].Requisicao);
                        continue;
                    }
                }
            }
            finally
            {
                // Only a connection opened here is closed; a caller's connection is left open.
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open && bAbriuConexaoLocal) { objConexao.Fechar(); }
            }
            return null;
        }

        private static int Marcar(clsExtrato_Lancamento objDebito, String sRequisicao)
        {
            if (objDebito.Importado)
            {
                return 0;
            }
            objDebito.Pago_API = true;
            objDebito.Pago_API_Requisicao = sRequisicao;
            objDebito.Possivelmente_Importado = false; //Nunca será 'possivelmente', pois já tem requisicao.
            return 1;
        }

        private class Item_Baixado
        {
            public String Requisicao;
            public decimal Valor;
            public DateTime Data;
            public Boolean Usado = false;
        }
    }
}
