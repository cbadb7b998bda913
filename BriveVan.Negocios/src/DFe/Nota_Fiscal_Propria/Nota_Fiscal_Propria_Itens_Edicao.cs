/*
 * Saves edits from the item grid of a draft own-issued invoice to the database through stored
 * procedures, and answers with an Exception instead of throwing. Ordinary columns go through
 * Gravar_Campo, which makes one procedure call with no transaction. Quantity and unit price go
 * through Alterar_Quantidade_Preco, and the currency rate goes through Aplicar_Cotacao. Both of
 * those open a transaction, change the items, and then run
 * Nota_Fiscal_Propria_Recalculo.Recalcular on the same connection, so the change and the
 * recalculation commit or roll back together. All three check Permite_Editar on the loaded note
 * first, and the first two share _Gravar_Campo.
 */
using System;
using CALTARIX;
using CALTARIX.Exceptions;
using BriveVan.Global;
using BriveVan.Negocios.Faturamento;

namespace BriveVan.Negocios.DFe.Nota_Fiscal_Propria
{
    /// <summary>
    /// Edição do grid de itens de uma nota fiscal própria em rascunho.
    ///
    /// <para>Duas colunas recalculam a nota inteira (quantidade e preço
    /// unitário) e são tratadas à parte. As demais gravam um campo por
    /// vez.</para>
    /// </summary>
    public static class Nota_Fiscal_Propria_Itens_Edicao
    {
        #region ' Constantes '
        /// <summary>
        /// Shared by all three entry points, returned whenever the note object is null or
        /// Permite_Editar is false.
        /// </summary>
        private const string cntNota_Travada = "Esta nota fiscal não pode ser alterada: ela já foi autorizada, foi cancelada ou não está numa situação que permita alteração.";
        #endregion

        #region ' Edição campo a campo '
        /// <summary>
        /// Grava um campo do item.
        /// Quantidade e preço unitário não passam aqui: cada um recalcula a nota
        /// inteira e por isso são gravados com
        /// <see cref="Alterar_Quantidade_Preco"/>.
        /// </summary>
        public static Exception Gravar_Campo(Nota_Fiscal_Propria objNota, string sFiot_Pkey, string sCampo, string sTexto, decimal? dNumero, out string sValor_Gravado)
        {
            // Assigned first so every early return leaves it empty. It gets a value only when the
            // procedure reports no problem.
            sValor_Gravado = string.Empty;

            // This checks the note object already in memory before any connection is opened.
            if (objNota == null || !objNota.Permite_Editar)
            {
                return new MensagemInformativa_Exception(cntNota_Travada);
            }

            // These two columns are refused here because this path never calls Recalcular. Saving
            // them here would leave the rest of the note computed from the old value.
            if (Eh_Quantidade_Preco(sCampo))
            {
                return new MensagemInformativa_Exception("Quantidade e preço unitário recalculam a nota e são gravados com o recálculo.");
            }

            ConexaoSqlClient objConexao = null;

            // A single procedure call, so no transaction is opened on this path.
            try
            {
                objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);

                string sProblema;
                sValor_Gravado = _Gravar_Campo(objConexao, objNota, sFiot_Pkey, sCampo, sTexto, dNumero, out sProblema);

                // A non-empty Problema from the procedure becomes an informational message. In
                // that case _Gravar_Campo has returned an empty string, so sValor_Gravado stays
                // empty.
                if (sProblema != string.Empty)
                {
                    return new MensagemInformativa_Exception(sProblema);
                }

                return null;
            }
            catch (Exception excErro)
            {
                // Failures are returned, not thrown, so callers must check the return value.
                return excErro;
            }
            finally
            {
                // The connection is null if its constructor failed, so it is closed only when it
                // exists and is open.
                if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                {
                    objConexao.Fechar();
                }
            }
        }
        #endregion

        #region ' Quantidade e preço unitário '
        /// <summary>
        /// Indica se a coluna é uma das que recalculam a nota inteira.
        /// </summary>
        public static bool Eh_Quantidade_Preco(string sCampo)
        {
            // Exact, case-sensitive comparison with the grid column names. Null or any other name
            // gives false, so the column is saved field by field.
            return sCampo == "GridCol_Quantidade" || sCampo == "GridCol_Preco_Unitario";
        }

        /// <summary>
        /// Grava quantidade ou preço unitário de um item e recalcula a nota
        /// inteira.
        ///
        /// <para>Tudo envolto em transação explícita: se o recálculo falhar, o
        /// valor digitado é desfeito junto.</para>
        /// </summary>
        public static Exception Alterar_Quantidade_Preco(Nota_Fiscal_Propria objNota, string sFiot_Pkey, string sCampo, decimal dValor, Nota_Fiscal_Propria_Recalculo.Parametros objParametros, string sFonte, out Nota_Fiscal_Propria_Recalculo.Resultado objResultado)
        {
            // Stays null on every failure path. It is set only after the commit.
            objResultado = null;

            if (objNota == null || !objNota.Permite_Editar)
            {
                return new MensagemInformativa_Exception(cntNota_Travada);
            }

            // The reverse of the guard in Gravar_Campo: only the two recalculating columns are
            // accepted.
            if (!Eh_Quantidade_Preco(sCampo))
            {
                return new MensagemInformativa_Exception("Esta coluna não recalcula a nota.");
            }

            ConexaoSqlClient objConexao = null;
            // Records whether a rollback is still owed. It is cleared after each explicit rollback
            // or commit so the catch block never rolls back a second time.
            bool bTransacao_Aberta = false;

            try
            {
                objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                objConexao.Transacao_Begin();
                bTransacao_Aberta = true;

                string sProblema;
                // The saved value returned here is discarded. The number goes in as @Numero and
                // the text is left empty.
                _Gravar_Campo(objConexao, objNota, sFiot_Pkey, sCampo, string.Empty, dValor, out sProblema);

                // The procedure refused the value, so the transaction is undone before
                // recalculating anything.
                if (sProblema != string.Empty)
                {
                    objConexao.Transacao_Rollback();
                    bTransacao_Aberta = false;
                    return new MensagemInformativa_Exception(sProblema);
                }

                // The recalculation is built on this same connection, so its writes join the open
                // transaction.
                var objRecalculo = new Nota_Fiscal_Propria_Recalculo(GlobalUtil.Sessao.Sessao_Atual, objConexao);

                Nota_Fiscal_Propria_Recalculo.Resultado objRecalculado;
                Exception excRecalcular = objRecalculo.Recalcular(objNota.Cabecalho.Nota_Fiscal.ID, objParametros, sFonte, out objRecalculado);

                // A recalculation failure also undoes the field write, so the typed value never
                // stays without recalculated totals.
                if (excRecalcular != null)
                {
                    objConexao.Transacao_Rollback();
                    bTransacao_Aberta = false;
                    return excRecalcular;
                }

                // Only reached when both the write and the recalculation succeeded.
                objConexao.Transacao_Commit(false);
                bTransacao_Aberta = false;
                objResultado = objRecalculado;
                return null;
            }
            catch (Exception excErro)
            {
                // A rollback is attempted only if the transaction is still pending and the
                // connection is still open.
                if (bTransacao_Aberta && objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                {
                    objConexao.Transacao_Rollback();
                }
                return excErro;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                {
                    objConexao.Fechar();
                }
            }
        }
        #endregion

        #region ' Preencher pela cotação da moeda '
        /// <summary>
        /// Converte os itens em moeda estrangeira pela cotação da moeda
        /// e recalcula a nota inteira com os preços novos.
        /// </summary>
        public static Exception Aplicar_Cotacao(Nota_Fiscal_Propria objNota, decimal dCotacao, Nota_Fiscal_Propria_Recalculo.Parametros objParametros, string sFonte, out int iItens, out Nota_Fiscal_Propria_Recalculo.Resultado objResultado)
        {
            // Both out values start as zero and null, so any failure leaves them that way.
            iItens = 0;
            objResultado = null;

            if (objNota == null || !objNota.Permite_Editar)
            {
                return new MensagemInformativa_Exception(cntNota_Travada);
            }

            // Zero or negative rates are refused before any connection is opened. For example, 0
            // or -1.5 returns this message.
            if (dCotacao <= 0)
            {
                return new MensagemInformativa_Exception("Informe a cotação da moeda, maior que zero.");
            }

            ConexaoSqlClient objConexao = null;
            bool bTransacao_Aberta = false;

            try
            {
                objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                // The rate conversion and the recalculation share this transaction.
                objConexao.Transacao_Begin();
                bTransacao_Aberta = true;

                var objSP = new Stored_Procedure("sp_Negocios_Nota_Fiscal_Propria_Aplicar_Cotacao");
                objSP.Adicionar_Parametro("@fiou_id", System.Data.SqlDbType.Int, objNota.Cabecalho.Nota_Fiscal.ID, false);
                objSP.Adicionar_Parametro("@Cotacao", System.Data.SqlDbType.Decimal, dCotacao, false);
                objConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.Datatable);

                // The procedure reports in its first row how many items it converted, read from
                // the Itens column.
                int iItens_Convertidos = System.Convert.ToInt32(objSP.Retorno_DataSet.Tables[0].Rows[0]["Itens"]);

                // With zero items converted there is nothing to recalculate, so the transaction is
                // rolled back and the caller gets a message instead of a result.
                if (iItens_Convertidos == 0)
                {
                    objConexao.Transacao_Rollback();
                    bTransacao_Aberta = false;
                    return new MensagemInformativa_Exception("Nenhum item recebeu a cotação: a nota não tem item com preço em moeda estrangeira, ou não pode mais ser alterada.");
                }

                var objRecalculo = new Nota_Fiscal_Propria_Recalculo(GlobalUtil.Sessao.Sessao_Atual, objConexao);

                Nota_Fiscal_Propria_Recalculo.Resultado objRecalculado;
                Exception excRecalcular = objRecalculo.Recalcular(objNota.Cabecalho.Nota_Fiscal.ID, objParametros, sFonte, out objRecalculado);

                if (excRecalcular != null)
                {
                    objConexao.Transacao_Rollback();
                    bTransacao_Aberta = false;
                    return excRecalcular;
                }

                objConexao.Transacao_Commit(false);
                bTransacao_Aberta = false;

                // The item count and result are published only after the commit.
                iItens = iItens_Convertidos;
                objResultado = objRecalculado;
                return null;
            }
            catch (Exception excErro)
            {
                if (bTransacao_Aberta && objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                {
                    objConexao.Transacao_Rollback();
                }
                return excErro;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                {
                    objConexao.Fechar();
                }
            }
        }
        #endregion

        #region ' Uso interno '
        /// <summary>
        /// Shared helper. The caller owns the connection and any transaction, so the write takes
        /// part in whatever transaction is open.
        /// </summary>
        private static string _Gravar_Campo(ConexaoSqlClient objConexao, Nota_Fiscal_Propria objNota, string sFiot_Pkey, string sCampo, string sTexto, decimal? dNumero, out string sProblema)
        {
            var objSP = new Stored_Procedure("sp_Negocios_Nota_Fiscal_Propria_Item_Gravar_Campo");
            objSP.Adicionar_Parametro("@fiou_id", System.Data.SqlDbType.Int, objNota.Cabecalho.Nota_Fiscal.ID, false);
            // A null key or field name is sent as an empty string, leaving rejection to the
            // procedure.
            objSP.Adicionar_Parametro("@fiot_pkey", System.Data.SqlDbType.Char, sFiot_Pkey ?? string.Empty, false);
            objSP.Adicionar_Parametro("@Campo", System.Data.SqlDbType.VarChar, sCampo ?? string.Empty, false);
            objSP.Adicionar_Parametro("@Texto", System.Data.SqlDbType.VarChar, (sTexto ?? string.Empty).Trim(), false);
            // A null number is sent as DBNull.Value, so text-only columns send no number.
            objSP.Adicionar_Parametro("@Numero", System.Data.SqlDbType.Decimal, dNumero.HasValue ? (object)dNumero.Value : System.DBNull.Value, false);
            objConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.Datatable);

            System.Data.DataRow drResultado = objSP.Retorno_DataSet.Tables[0].Rows[0];

            // An empty Problema means the procedure accepted the value.
            sProblema = drResultado["Problema"].ToString().Trim();

            // Returns the Valor column only on success, and an empty string whenever there is a
            // problem.
            return sProblema == string.Empty ? drResultado["Valor"].ToString() : string.Empty;
        }
        #endregion
    }
}
