/*
 * Imports items from another note into a draft own-issued invoice in two stages, and answers with
 * an Exception instead of throwing. Conferir runs the in-memory rules in _Conferir_Regra and then
 * the database check in _Validar, without a transaction, so a screen can preview problems and
 * whether stock moves. Importar runs both checks again, since the note may have changed in the
 * meantime. It then opens a transaction, inserts each item, runs the tax calculation for each one,
 * totals the note, and commits. Every failure rolls back the whole import. Item carries one grid
 * line in, and Resultado carries the counts and totals back.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using CALTARIX;
using CALTARIX.Exceptions;
using BriveVan.Global;
using BriveVan.Negocios.Faturamento;
using BriveVan.Negocios.Fiscal.Impostos;

namespace BriveVan.Negocios.DFe.Nota_Fiscal_Propria
{
    /// <summary>
    /// Importação de itens de outra nota para uma nota fiscal própria em
    /// rascunho.
    ///
    /// <para>Cada item traz o produto, a quantidade a importar, o preço unitário
    /// e as alíquotas de IPI e ICMS dele.</para>
    /// </summary>
    public static class Nota_Fiscal_Propria_Itens_Importacao
    {
        /// <summary>
        /// Regras por item da origem: a quantidade a importar, o preço e as
        /// alíquotas dentro do aceito.
        /// </summary>
        public static Exception Conferir(Nota_Fiscal_Propria objNota, string sTipo_Movimento, List<Item> lstItens, out bool bMovimenta_Estoque)
        {
            // Set to false before the rule check, so a rule failure reports that stock does not
            // move.
            bMovimenta_Estoque = false;

            // The in-memory rules run before opening a connection, so obvious errors cost no
            // database call.
            Exception excRegra = _Conferir_Regra(objNota, lstItens);

            if (excRegra != null)
            {
                return excRegra;
            }

            ConexaoSqlClient objConexao = null;

            try
            {
                objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                // No transaction: the validation procedure is only read from.
                return _Validar(objConexao, objNota, sTipo_Movimento, lstItens, out bMovimenta_Estoque);
            }
            catch (Exception excErro)
            {
                return excErro;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    objConexao.Fechar();
                }
            }
        }

        /// <summary>
        /// Grava os itens na nota em rascunho e totaliza a nota.
        /// </summary>
        public static Exception Importar(Nota_Fiscal_Propria objNota, string sTipo_Movimento, List<Item> lstItens, out Resultado objResultado)
        {
            // Created up front so the caller always gets an object, even on failure, with zero
            // items and empty totals.
            objResultado = new Resultado();

            // Also guarantees every Produto_Pkey is non-blank, so the Trim calls below cannot meet
            // a null.
            Exception excRegra = _Conferir_Regra(objNota, lstItens);

            if (excRegra != null)
            {
                return excRegra;
            }

            ConexaoSqlClient objConexao = null;
            bool bTransacao_Aberta = false;

            try
            {
                objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);

                bool bMovimenta_Estoque;
                // Validated again inside Importar because the note or movement type may have
                // changed since Conferir.
                Exception excValidar = _Validar(objConexao, objNota, sTipo_Movimento, lstItens, out bMovimenta_Estoque);

                if (excValidar != null)
                {
                    return excValidar;
                }

                objResultado.Movimenta_Estoque = bMovimenta_Estoque;

                string sFiou_Pkey = objNota.Cabecalho.Nota_Fiscal.Pkey;
                int iFiou_ID = objNota.Cabecalho.Nota_Fiscal.ID;
                // Caches the CEST code per product, so a product repeated across lines is looked
                // up only once. For example, lines for products A, B and A make two lookups.
                var dicCest = new Dictionary<string, string>();

                foreach (Item objItem in lstItens)
                {
                    string sProduto_Pkey = objItem.Produto_Pkey.Trim();

                    if (!dicCest.ContainsKey(sProduto_Pkey))
                    {
                        dicCest[sProduto_Pkey] = Nota_Fiscal_Propria_Item_Inclusao._Pegar_CEST(objConexao, sProduto_Pkey);
                    }
                }

                // The transaction opens only after the CEST lookups, so those lookups run outside
                // it.
                objConexao.Transacao_Begin();
                bTransacao_Aberta = true;

                // A single recalculation object is used for every item, on the transaction's
                // connection.
                var objRecalculo = new Nota_Fiscal_Propria_Recalculo(GlobalUtil.Sessao.Sessao_Atual, objConexao);

                foreach (Item objItem in lstItens)
                {
                    string sProduto_Pkey = objItem.Produto_Pkey.Trim();

                    // Inserts the line with quantity, unit price, CEST and movement type, and
                    // returns the new row.
                    DataRow drNovo = Nota_Fiscal_Propria_Item_Inclusao.Incluir_Linha(objConexao, sFiou_Pkey, sProduto_Pkey, objItem.Quantidade, objItem.Unitario, dicCest[sProduto_Pkey], sTipo_Movimento);

                    // A null row means the insert did not happen. Everything inserted so far is
                    // rolled back, so the import is all or nothing.
                    if (drNovo == null)
                    {
                        objConexao.Transacao_Rollback();
                        bTransacao_Aberta = false;
                        return new MensagemInformativa_Exception("A nota fiscal mudou de situação depois que esta tela foi aberta e não pode mais ser alterada. Nada foi gravado. Feche a tela e abra a nota de novo.");
                    }

                    string sFiot_Pkey = drNovo["fiot_pkey"].ToString().Trim();

                    // Keeps the key of the first inserted line for the caller.
                    if (objResultado.Primeiro_Item_Pkey == string.Empty)
                    {
                        objResultado.Primeiro_Item_Pkey = sFiot_Pkey;
                    }

                    Calculo_Tributario_Item objCalculo;
                    // Runs the tax calculation for the new line, using the ICMS and IPI rates
                    // given for this line of the import.
                    Exception excCalcular = objRecalculo.Gravar_Item_Novo(iFiou_ID, sFiot_Pkey, System.Convert.ToInt32(drNovo["fiot_id"]), sProduto_Pkey, objItem.Quantidade, objItem.Unitario, out objCalculo, new Nota_Fiscal_Propria_Recalculo.Entradas_Item_Novo { Tipo_Movimento = sTipo_Movimento, ICMS_Aliquota = objItem.ICMS_Aliquota, IPI_Aliquota = objItem.IPI_Aliquota });

                    // A tax calculation failure on any line undoes every line inserted before it.
                    if (excCalcular != null)
                    {
                        objConexao.Transacao_Rollback();
                        bTransacao_Aberta = false;
                        return excCalcular;
                    }

                    objResultado.Itens++;
                }

                // Totaliza os itens e lê os totais antes e depois e as duplicatas.
                var objSP_Totais = new Stored_Procedure("sp_Negocios_Nota_Fiscal_Propria_Totalizar_Itens");
                objSP_Totais.Adicionar_Parametro("@fiou_pkey", System.Data.SqlDbType.Char, sFiou_Pkey, false);
                // Sent as false.
                objSP_Totais.Adicionar_Parametro("@Total_Pela_Base_ICMS", System.Data.SqlDbType.Bit, false, false);
                objConexao.Carregar_Stored_Procedure(objSP_Totais, ConexaoSqlClient.eTipo_Retorno_SP.Datatable);

                // One row holds the note total before and after the import, plus the count and sum
                // of the installments (duplicatas).
                DataRow drTotais = objSP_Totais.Retorno_DataSet.Tables[0].Rows[0];

                objResultado.Total_Antes = System.Convert.ToDecimal(drTotais["Total_Antes"]);
                objResultado.Total_Depois = System.Convert.ToDecimal(drTotais["Total_Depois"]);
                objResultado.Duplicatas = System.Convert.ToInt32(drTotais["Duplicatas"]);
                objResultado.Total_Duplicatas = System.Convert.ToDecimal(drTotais["Total_Duplicatas"]);

                // The totals are read before the commit, so the Resultado values come from this
                // same transaction.
                objConexao.Transacao_Commit(false);
                bTransacao_Aberta = false;
                return null;
            }
            catch (Exception excErro)
            {
                if (bTransacao_Aberta && objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    objConexao.Transacao_Rollback();
                }
                return excErro;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    objConexao.Fechar();
                }
            }
        }

        #region ' Regras '
        /// <summary>
        /// Checks that need no database: the note must be editable, the list must be non-empty, and
        /// each line's values must be in range.
        /// </summary>
        private static Exception _Conferir_Regra(Nota_Fiscal_Propria objNota, List<Item> lstItens)
        {
            if (objNota == null || !objNota.Permite_Editar)
            {
                return new MensagemInformativa_Exception("Esta nota fiscal não pode ser alterada: ela já foi autorizada, foi cancelada ou não está numa situação que permita alteração.");
            }

            if (lstItens == null || lstItens.Count == 0)
            {
                return new MensagemInformativa_Exception("Nenhum item teve quantidade a importar informada.");
            }

            var lstProblemas = new List<string>();

            // Every line is checked and all faults are collected, instead of stopping at the first
            // one.
            foreach (Item objItem in lstItens)
            {
                if (string.IsNullOrWhiteSpace(objItem.Produto_Pkey))
                {
                    lstProblemas.Add(objItem.Descricao + ": o item não tem produto.");
                }

                // Quantity must be strictly positive, while a unit price of exactly zero is
                // allowed.
                if (objItem.Quantidade <= 0)
                {
                    lstProblemas.Add(objItem.Descricao + ": a quantidade a importar tem de ser maior que zero.");
                }

                if (objItem.Unitario < 0)
                {
                    lstProblemas.Add(objItem.Descricao + ": o preço unitário não pode ser negativo.");
                }

                // Both rates must lie between 0 and 100 inclusive. For example, 100 passes and
                // 100.01 fails.
                if (objItem.ICMS_Aliquota < 0 || objItem.ICMS_Aliquota > 100 || objItem.IPI_Aliquota < 0 || objItem.IPI_Aliquota > 100)
                {
                    lstProblemas.Add(objItem.Descricao + ": as alíquotas de ICMS e IPI vão de 0 a 100.");
                }
            }

            if (lstProblemas.Count > 0)
            {
                // Distinct removes repeated lines, for example two items with the same description
                // and the same fault. Each line is prefixed with "- ".
                return new MensagemInformativa_Exception("Os itens não foram importados:" + Environment.NewLine + Environment.NewLine + "- " + string.Join(Environment.NewLine + "- ", lstProblemas.Distinct()));
            }

            return null;
        }

        /// <summary>
        /// Database checks for the note and movement type, sending the number of new items. Its
        /// first result table lists problems, and its second holds the stock flag.
        /// </summary>
        private static Exception _Validar(ConexaoSqlClient objConexao, Nota_Fiscal_Propria objNota, string sTipo_Movimento, List<Item> lstItens, out bool bMovimenta_Estoque)
        {
            var objSP = new Stored_Procedure("sp_Negocios_Nota_Fiscal_Propria_Itens_Importar_Validar");
            objSP.Adicionar_Parametro("@fiou_id", System.Data.SqlDbType.Int, objNota.Cabecalho.Nota_Fiscal.ID, false);
            objSP.Adicionar_Parametro("@moty_pkey", System.Data.SqlDbType.Char, (sTipo_Movimento ?? string.Empty).Trim(), false);
            objSP.Adicionar_Parametro("@Itens_Novos", System.Data.SqlDbType.Int, lstItens.Count, false);
            objConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.Datatable);

            var lstProblemas = new List<string>();

            foreach (DataRow drProblema in objSP.Retorno_DataSet.Tables[0].Rows)
            {
                lstProblemas.Add(drProblema["Problema"].ToString().Trim());
            }

            // Read before the problem check, so the out value is set even when validation fails.
            bMovimenta_Estoque = System.Convert.ToBoolean(objSP.Retorno_DataSet.Tables[1].Rows[0]["Movimenta_Estoque"]);

            if (lstProblemas.Count > 0)
            {
                // Unlike _Conferir_Regra, repeated problem lines are not merged here.
                return new MensagemInformativa_Exception("Os itens não foram importados:" + Environment.NewLine + Environment.NewLine + "- " + string.Join(Environment.NewLine + "- ", lstProblemas));
            }

            return null;
        }
        #endregion

        #region ' Item '
        /// <summary>
        /// Linha do grid confirmada para importação.
        /// </summary>
        public class Item
        {
            public string Produto_Pkey { get; set; } = string.Empty;
            public string Descricao { get; set; } = string.Empty;
            public decimal Quantidade { get; set; }
            public decimal Unitario { get; set; }
            public decimal ICMS_Aliquota { get; set; }
            public decimal IPI_Aliquota { get; set; }
        }
        #endregion

        #region ' Resultado '
        /// <summary>
        /// Counts and totals that Importar fills in only up to the point where it returns.
        /// </summary>
        public class Resultado
        {
            public int Itens { get; internal set; }
            public decimal Total_Antes { get; internal set; }
            public decimal Total_Depois { get; internal set; }
            /// <summary>
            /// True when the import changed the note total. For example, 500 before and 620 after
            /// gives true.
            /// </summary>
            public bool Total_Mudou { get { return this.Total_Antes != this.Total_Depois; } }

            public int Duplicatas { get; internal set; }
            public decimal Total_Duplicatas { get; internal set; }
            /// <summary>
            /// True only when there are installments and their sum differs from the new total. For
            /// example, 2 installments summing 500 against a total of 620 gives true, and 0
            /// installments always gives false.
            /// </summary>
            public bool Duplicatas_Divergentes { get { return this.Duplicatas > 0 && this.Total_Duplicatas != this.Total_Depois; } }

            public string Primeiro_Item_Pkey { get; internal set; } = string.Empty;

            /// <summary>
            /// Os itens novos fazem a nota movimentar estoque?
            /// </summary>
            public bool Movimenta_Estoque { get; internal set; }
        }
        #endregion
    }
}
