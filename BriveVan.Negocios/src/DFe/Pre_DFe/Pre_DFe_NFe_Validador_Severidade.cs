/*
 * Holds the minimum severity of the validation checks that the import and stock depend on, and
 * changes a check's severity in the database. A fixed map from check ID to a floor and its reason
 * drives Minima and Motivo. Aplicar raises a loaded row up to that floor, and Alterar_Severidade
 * refuses any change below it. Alterar_Severidade runs a stored procedure inside the caller's
 * transaction or its own. It logs an event only when the severity really changed, and returns
 * validation problems as exception objects instead of throwing them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using CALTARIX;
using CALTARIX.Exceptions;
using BriveVan.Global;
using BriveVan.Objetos.Eventos;

namespace BriveVan.Negocios.DFe.Pre_DFe
{
    /// <summary>
    /// O piso de severidade das 7 críticas vitais: o usuário não rebaixa uma crítica abaixo da sua mínima.
    /// </summary>
    public static class Pre_DFe_NFe_Validador_Severidade
    {
        #region [ Mínimas ]

        /// <summary>
        /// Every floor in the map is Critica; this helper pairs that level with the reason shown to
        /// the user.
        /// </summary>
        private static Regra_Minima Critica(string sMotivo)
        {
            return new Regra_Minima
            {
                Minima = Pre_DFe_NFe_Validador_Criticas.eSeveridade.Critica,
                Motivo = sMotivo
            };
        }

        /// <summary>
        /// Keyed by pdnfe_valid_id; IDs not listed here have no floor.
        /// </summary>
        private static readonly Dictionary<int, Regra_Minima> myMinimas = new Dictionary<int, Regra_Minima>
        {
            { 1,  Critica("Sem emitente vinculado a cliente ou fornecedor não existe nota de entrada.") },
            { 6,  Critica("Pedido de compra exige emitente vinculado a fornecedor.") },
            { 7,  Critica("Item sem produto local não gera item, estoque nem custo.") },
            { 8,  Critica("Item sem tipo de movimento fica sem CFOP, custo e regra de estoque.") },
            { 27, Critica("A soma das quantidades dos pedidos tem de bater com a quantidade do item, senão a baixa do pedido fica incoerente.") },
            { 29, Critica("Sem plano de contas, vencimento e valor o título a pagar não é gravado. O Receber confere de novo.") },
            { 30, Critica("Todo título a pagar tem centro de custo com rateio de 100%. O Receber confere de novo.") }
        };

        private class Regra_Minima
        {
            public Pre_DFe_NFe_Validador_Criticas.eSeveridade Minima;
            public string Motivo;
        }

        /// <summary>A severidade mínima de cada uma das 7 (vital para a importação e para o estoque).</summary>
        public static Pre_DFe_NFe_Validador_Criticas.eSeveridade Minima(int iMsgID)
        {
            Regra_Minima objMinima;
            // IDs without an entry fall back to Informativa, so only a value below it could be
            // raised or refused for them.
            return myMinimas.TryGetValue(iMsgID, out objMinima)
                ? objMinima.Minima
                : Pre_DFe_NFe_Validador_Criticas.eSeveridade.Informativa;
        }

        /// <summary>O motivo da mínima. Vazio se a crítica não tem mínima.</summary>
        public static string Motivo(int iMsgID)
        {
            Regra_Minima objMinima;
            return myMinimas.TryGetValue(iMsgID, out objMinima) ? objMinima.Motivo : string.Empty;
        }

        #endregion

        #region [ Desta versão em diante ]

        /// <summary>
        /// As críticas 19 e 20 não estão mais em uso.
        /// </summary>
        public static bool Em_Uso(int iMsgID)
        {
            // Only 19 and 20 return false; every other ID, including unknown ones, counts as in
            // use.
            return iMsgID != 19 && iMsgID != 20;
        }

        #endregion

        #region [ Nome ]

        /// <summary>Informativa, Alerta ou Crítica.</summary>
        public static string Descricao(Pre_DFe_NFe_Validador_Criticas.eSeveridade Severidade)
        {
            switch (Severidade)
            {
                case Pre_DFe_NFe_Validador_Criticas.eSeveridade.Informativa: return "Informativa";
                case Pre_DFe_NFe_Validador_Criticas.eSeveridade.Alerta: return "Alerta";
                case Pre_DFe_NFe_Validador_Criticas.eSeveridade.Critica: return "Crítica";
                // Values outside the three named levels are shown as their number; for example, 5
                // gives "5".
                default: return ((int)Severidade).ToString();
            }
        }

        #endregion

        #region [ Aplicar ]

        /// <summary>
        /// Sobe a severidade do registro para a mínima, quando o cadastro o rebaixou.
        /// A coluna é liberada para gravação antes da alteração.
        /// </summary>
        internal static void Aplicar(DataRow drMsgID)
        {
            int iMsgID;
            // Rows whose ID is not an integer are left unchanged.
            if (!int.TryParse(drMsgID["pdnfe_valid_id"].ToString(), out iMsgID))
            {
                return;
            }

            int iMinima = (int)Minima(iMsgID);
            // Compares the enum's underlying integers and only ever raises: the row changes just
            // when its stored value is below the floor's.
            if (Convert.ToInt32(drMsgID["pdnfe_valid_severidade"]) < iMinima)
            {
                // Writing to a read-only DataColumn throws, so the flag is cleared on the whole
                // column first.
                drMsgID.Table.Columns["pdnfe_valid_severidade"].ReadOnly = false;
                drMsgID["pdnfe_valid_severidade"] = iMinima;
            }
        }

        #endregion

        #region [ Alterar ]

        /// <summary>
        /// Muda a severidade de uma crítica.
        /// </summary>
        /// <param name="iMsgID">pdnfe_valid_id da crítica</param>
        /// <param name="Nova">nova severidade</param>
        /// <param name="sMotivo">fica no log — ninguém vai adivinhar depois por que a crítica cedeu</param>
        /// <param name="objConexao">se vier, participa da transação do chamador (não abre conexão nem fecha)</param>
        /// <returns>exception a devolver à tela, ou null se mudou</returns>
        public static Exception Alterar_Severidade(int iMsgID, Pre_DFe_NFe_Validador_Criticas.eSeveridade Nova,
                                                   string sMotivo, ConexaoSqlClient objConexao = null)
        {
            bool bFechar_Conexao = false;
            bool bBegin = false;
            try
            {

                // A null or whitespace-only reason is refused, because the reason is written to
                // the event log.
                sMotivo = (sMotivo ?? string.Empty).Trim();
                if (sMotivo.Length == 0)
                {
                    return new MensagemInformativa_Exception("Informe o motivo da mudança. Ele fica no log, para quem" +
                        " vier depois entender por que a crítica mudou.");
                }

                //A mínima é o piso das 7 críticas vitais para a importação e para o estoque — este aviso sai
                //antes do banco.
                if (Nova < Minima(iMsgID))
                {
                    return new MensagemInformativa_Exception(string.Format("A crítica {0} não pode ficar abaixo de {1}. {2}",
                        iMsgID, Descricao(Minima(iMsgID)), Motivo(iMsgID)));
                }

                // Without a connection from the caller, one is created here and marked to be
                // closed in finally.
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bFechar_Conexao = true;
                }

                // Begins a transaction only if none is active; a caller's transaction is joined
                // and left for the caller to commit or roll back.
                bBegin = (objConexao.Em_Transacao == false);
                if (bBegin)
                {
                    objConexao.Transacao_Begin();
                }

                Stored_Procedure objStored = new Stored_Procedure("sp_Negocios_Pre_DFe_NFe_Validador_Severidade_Alterar");
                objStored.Adicionar_Parametro("@pdnfe_valid_id", SqlDbType.Int, iMsgID, false);
                objStored.Adicionar_Parametro("@pdnfe_valid_severidade", SqlDbType.Int, (int)Nova, false);

                objConexao.Carregar_Stored_Procedure(objStored);

                // No rows back means the ID does not exist. The transaction begun here is rolled
                // back and bBegin cleared, so the catch block will not roll back again.
                if (objStored.Retorno_DataSet.Tables.Count == 0
                    || objStored.Retorno_DataSet.Tables[0].Rows.Count == 0)
                {
                    if (bBegin)
                    {
                        objConexao.Transacao_Rollback();
                        bBegin = false;
                    }

                    return new MensagemInformativa_Exception(string.Format("A crítica {0} não existe nesta base.", iMsgID));
                }

                // The procedure reports the previous severity, which is used to describe the
                // change.
                Pre_DFe_NFe_Validador_Criticas.eSeveridade eAnterior =
                    (Pre_DFe_NFe_Validador_Criticas.eSeveridade)Convert.ToInt32(objStored.Retorno_DataSet.Tables[0].Rows[0]["Severidade_Anterior"]);

                // Setting the same level again writes no log entry but still commits.
                if (eAnterior != Nova)
                {
                    string sMudanca = string.Format("{0} → {1}", Descricao(eAnterior), Descricao(Nova));

                    GlobalUtil.Seguranca.Registrar_Evento(objConexao, eEventos.Pre_Nota_Critica_Severidade_Alterada,
                        "Pre_DFe_NFe_Validador_Severidade", "Crítica " + iMsgID.ToString(), iMsgID.ToString(),
                        string.Format("{0}. Motivo: {1}", sMudanca, sMotivo), null,
                        new KeyValuePair<string, string>("Severidade", sMudanca),
                        new KeyValuePair<string, string>("Motivo", sMotivo));
                }

                if (bBegin)
                {
                    // Clearing bBegin after commit keeps the catch block from rolling back a
                    // committed transaction.
                    objConexao.Transacao_Commit(false);
                    bBegin = false;
                }

                return null;
            }
            catch
            {
                // Rolls back only a transaction begun here, and only while the connection is open,
                // then rethrows the original error.
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open && bBegin)
                {
                    objConexao.Transacao_Rollback();
                }

                throw;
            }
            finally
            {
                // Closes only a connection opened here; a connection passed in by the caller stays
                // open.
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open && bFechar_Conexao)
                {
                    objConexao.Fechar();
                }
            }
        }

        #endregion
    }
}
