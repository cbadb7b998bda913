/*
 * Manages stock held in quarantine lots, which come either from an item of a third-party invoice
 * or from a production order schedule. It reads lots, partial releases, movements and history
 * through stored procedures, and it performs releases and their reversals as a pair of kardex
 * movements: one out of the quarantine warehouse and one into the destination warehouse. Public
 * methods return an Exception instead of throwing it for expected refusals, and null means
 * success. When no connection is passed, a method opens its own and closes only that one in
 * finally. Liberar and Estornar each run in one transaction: they take an applock on the lot,
 * re-read the data under that lock, write or cancel both movements, link each kardex row to the
 * lot and record a history row. The Guid shared by the pair, returned by Liberar, is the key
 * Estornar takes to find that pair again.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using BriveVan.Global;
using BriveVan.Negocios.Idiomas;
using BriveVan.Objetos;
using BriveVan.Objetos.Complexos;
using Microsoft.Data.SqlClient;
using System;
using System.Collections.Generic;
using System.Data;

namespace BriveVan.Negocios.Estoque
{
    public static class Quarentena
    {
        /// <summary>
        /// SQL error number raised by the batch in _Travar_Lote when the applock can't be obtained.
        /// The catch blocks of Liberar and Estornar turn it into the "lot in use" message. THROW
        /// needs a number of at least 50000.
        /// </summary>
        private const int cntErro_Lote_Em_Uso = 53201;

        /// <summary>
        /// Retorna o lote da NF-e com o seu saldo na quarentena, o pendente de liberação e
        /// se ele tem de passar antes pela inspeção de qualidade
        /// </summary>
        public static Exception Pegar_Lotes_Nota(int iNota_ID, out List<Lote_Quarentena> listLotes, ConexaoSqlClient objConexao = null)
        {
            // All three lot lookups share this procedure, and only the filter parameter differs:
            // @fiin_id or @fiin_pkey for an invoice, @pror_pkey for an order, or
            // @fiit_pkey/@prom_pkey plus @lote for a single lot.
            var objSP = new Stored_Procedure("sp_Negocios_Quarentena_Pegar_Lotes");

            objSP.Adicionar_Parametro("@fiin_id", System.Data.SqlDbType.Int, iNota_ID, false);

            return _Pegar_Lotes(objSP, out listLotes, objConexao);
        }

        /// <summary>
        /// Idem, mas a partir da chave (pkey) da NF-e
        /// </summary>
        public static Exception Pegar_Lotes_Nota(string sNota_Pkey, out List<Lote_Quarentena> listLotes, ConexaoSqlClient objConexao = null)
        {
            var objSP = new Stored_Procedure("sp_Negocios_Quarentena_Pegar_Lotes");

            objSP.Adicionar_Parametro("@fiin_pkey", System.Data.SqlDbType.Char, sNota_Pkey, false);

            return _Pegar_Lotes(objSP, out listLotes, objConexao);
        }

        /// <summary>
        /// Retorna o lote de um item da nota, ou null se ele não é encontrado
        /// </summary>
        public static Exception Pegar_Lote_Item_Nota(string sItem_Nota_Pkey, string sLote, out Lote_Quarentena objLote, ConexaoSqlClient objConexao = null)
        {
            bool boAbriuConexao = false;
            objLote = null;

            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    boAbriuConexao = true;
                }

                // Origin is fixed to the invoice, so _Adicionar_Origem sends only @fiit_pkey and
                // the empty schedule key is never parsed. The result stays null when no row
                // matches.
                objLote = _Pegar_Lote(objConexao, eOrigem.Nota_Fiscal_Terceiros, sItem_Nota_Pkey, string.Empty, sLote);

                return null;
            }
            finally
            {
                // The connection is closed only if this method created it, so a caller's
                // connection, possibly inside its transaction, stays open.
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    if (boAbriuConexao)
                        objConexao.Fechar();
            }
        }

        /// <summary>
        /// Retorna os lotes de uma ordem de produção com o seu saldo na quarentena e, se há, o pendente de liberação
        /// </summary>
        public static Exception Pegar_Lotes_OP(string sOP_Pkey, out List<Lote_Quarentena> listLotes, ConexaoSqlClient objConexao = null)
        {
            var objSP = new Stored_Procedure("sp_Negocios_Quarentena_Pegar_Lotes");

            // Guid.Parse throws a FormatException for a key that isn't a valid Guid. That
            // exception propagates, because this method has no catch.
            objSP.Adicionar_Parametro("@pror_pkey", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(sOP_Pkey), false);

            return _Pegar_Lotes(objSP, out listLotes, objConexao);
        }

        /// <summary>
        /// Resolve a chave (pkey) de uma ordem de produção pelo número
        /// </summary>
        public static Exception Pegar_OP_Pkey(string sNumero, out string sOP_Pkey, ConexaoSqlClient objConexao = null)
        {
            sOP_Pkey = string.Empty;

            // A blank number returns success with an empty key, without touching the database.
            if (sNumero.IsNullOrWhiteSpace())
                return null;

            bool boAbriuConexao = false;

            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    boAbriuConexao = true;
                }

                var objSP = new Stored_Procedure("sp_Negocios_Quarentena_Pegar_OP");

                objSP.Adicionar_Parametro("@pror_docu_numb", System.Data.SqlDbType.VarChar, sNumero.Trim(), false);

                objConexao.Carregar_Stored_Procedure(objSP);

                // When several rows come back, only the first is taken. With no rows, the key
                // stays empty and the method still returns null.
                if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
                    sOP_Pkey = objSP.Retorno_DataSet.Tables[0].Rows[0]["pror_pkey"].ToString();

                return null;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    if (boAbriuConexao)
                        objConexao.Fechar();
            }
        }

        /// <summary>
        /// Retorna as liberações parciais já feitas de um lote
        /// </summary>
        public static Exception Pegar_Liberacoes(Lote_Quarentena objLote, out List<Liberacao_Feita> listLiberacoes, ConexaoSqlClient objConexao = null)
        {
            listLiberacoes = new List<Liberacao_Feita>();

            bool boAbriuConexao = false;

            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    boAbriuConexao = true;
                }

                var objSP = new Stored_Procedure("sp_Negocios_Quarentena_Pegar_Liberacoes");

                // The lot is identified by its origin key (invoice item or production schedule)
                // together with product and lot number.
                _Adicionar_Origem(objSP, objLote.Origem, objLote.Item_Nota_Pkey, objLote.Programacao_OP_Pkey);

                objSP.Adicionar_Parametro("@prod_pkey", System.Data.SqlDbType.Char, objLote.Produto_Pkey, false);
                objSP.Adicionar_Parametro("@lote", System.Data.SqlDbType.VarChar, objLote.Lote, false);

                objConexao.Carregar_Stored_Procedure(objSP);

                foreach (DataRow dr in objSP.Retorno_DataSet.Tables[0].Rows)
                {
                    // Each row becomes one partial release. Chave is the transfer Guid that
                    // Liberar returned, so it can be passed to Estornar.
                    listLiberacoes.Add(
                        new Liberacao_Feita
                        {
                            Chave = (Guid) dr["chave"],
                            Data = Convert.ToDateTime(dr["data_liberacao"]),
                            Quantidade = Convert.ToDecimal(dr["qtde"]),
                            Almoxarifado_Destino_Pkey = dr["almx_destino"].ToString(),
                            Almoxarifado_Destino_Descricao = dr["almx_destino_desc"].ToString(),
                            Saldo_Lote_Destino = Convert.ToDecimal(dr["saldo_lote_destino"])
                        }
                    );
                }

                return null;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    if (boAbriuConexao)
                        objConexao.Fechar();
            }
        }

        /// <summary>
        /// Retorna os movimentos do lote na quarentena
        /// </summary>
        public static Exception Pegar_Movimentos(Lote_Quarentena objLote, out DataTable dtMovimentos, ConexaoSqlClient objConexao = null)
        {
            var objSP = new Stored_Procedure("sp_Negocios_Quarentena_Pegar_Movimentos");

            // Same origin/product/lot filter as Pegar_Liberacoes. The raw DataTable is returned as
            // the procedure delivers it.
            _Adicionar_Origem(objSP, objLote.Origem, objLote.Item_Nota_Pkey, objLote.Programacao_OP_Pkey);

            objSP.Adicionar_Parametro("@prod_pkey", System.Data.SqlDbType.Char, objLote.Produto_Pkey, false);
            objSP.Adicionar_Parametro("@lote", System.Data.SqlDbType.VarChar, objLote.Lote, false);

            return _Carregar_Tabela(objSP, out dtMovimentos, objConexao);
        }

        /// <summary>
        /// Retorna a tabela de lançamentos de liberação/estorno
        /// </summary>
        public static Exception Pegar_Historico(Lote_Quarentena objLote, out DataTable dtHistorico, ConexaoSqlClient objConexao = null)
        {
            var objSP = new Stored_Procedure("sp_Negocios_Quarentena_Pegar_Historico");

            // Unlike the movements query, history is filtered only by origin and lot, with no
            // product parameter.
            _Adicionar_Origem(objSP, objLote.Origem, objLote.Item_Nota_Pkey, objLote.Programacao_OP_Pkey);

            objSP.Adicionar_Parametro("@lote", System.Data.SqlDbType.VarChar, objLote.Lote, false);

            return _Carregar_Tabela(objSP, out dtHistorico, objConexao);
        }

        /// <summary>
        /// Dá baixa no requisito de inspeção da nota para que os seus lotes possam ser liberados da quarentena
        /// </summary>
        public static Exception Baixar_Requisito_Inspecao(clsSessao objSessao, string sNota_Pkey, string sAutorizador_Usuario_ID, string sObservacoes, ConexaoSqlClient objConexao = null)
        {
            bool boAbriuConexao = false;

            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    boAbriuConexao = true;
                }

                var objSP = new Stored_Procedure("sp_Negocios_Quarentena_Baixar_Inspecao");

                objSP.Adicionar_Parametro("@fiin_pkey", System.Data.SqlDbType.Char, sNota_Pkey, false);
                // When no authorizer is given, the logged-in session user is recorded as the one
                // who cleared the requirement.
                objSP.Adicionar_Parametro("@cuse_fkey", System.Data.SqlDbType.Char, sAutorizador_Usuario_ID.IsNullOrWhiteSpace() ? objSessao.Usuario.ID : sAutorizador_Usuario_ID, false);

                // Blank observations are sent as DBNull, not as an empty string. Otherwise they
                // are trimmed.
                if (sObservacoes.IsNullOrWhiteSpace())
                    objSP.Adicionar_Parametro("@memo", System.Data.SqlDbType.VarChar, DBNull.Value, false);
                else
                    objSP.Adicionar_Parametro("@memo", System.Data.SqlDbType.VarChar, sObservacoes.Trim(), false);

                objConexao.Carregar_Stored_Procedure(objSP);

                // The procedure reports how many requirements it changed. Zero means the invoice
                // had nothing pending, which is reported as an informative message, not as
                // success.
                if (Convert.ToInt32(objSP.Retorno_DataSet.Tables[0].Rows[0]["alteradas"]) == 0)
                    return new MensagemInformativa_Exception(Mensagens.Quarentena_Requisito_Inspecao_Sem_Pendencia);

                return null;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    if (boAbriuConexao)
                        objConexao.Fechar();
            }
        }

        /// <summary>
        /// Libera uma quantidade do lote para o almoxarifado de destino (quando nenhum é informado usa o do cadastrado para a
        /// origem). A chave da operação atômica (saída + entrada na transferência) devolve para uso no estorno
        /// </summary>
        public static Exception Liberar(clsSessao objSessao, Liberacao objLiberacao, out Guid gChave, ConexaoSqlClient objConexao = null)
        {
            gChave = Guid.Empty;

            // Null and non-positive quantities are refused before any connection is opened.
            if (objLiberacao == null)
                return new ArgumentNullException(nameof(objLiberacao));

            if (objLiberacao.Quantidade <= 0)
                return new MensagemInformativa_Exception(string.Format(Mensagens.Quarentena_Quantidade_Invalida, objLiberacao.Lote));

            bool boAbriuConexao = false;
            bool boTransacao = false;

            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    boAbriuConexao = true;
                }

                // When the ERP_SIQ_LIBERACAO_EXCLUSIVA parameter is "1", only releases flagged as
                // coming from the SIQ integration pass this check.
                if (!objLiberacao.Pela_Integracao_SIQ && _Liberacao_Exclusiva_SIQ(objConexao))
                    return new MensagemInformativa_Exception(string.Format(Mensagens.Quarentena_Exclusiva_SIQ, "ERP_SIQ_LIBERACAO_EXCLUSIVA"));

                string sMoty_Saida, sMoty_Entrada;

                // Both configured movement types are validated before the transaction starts, so a
                // configuration error leaves nothing to undo.
                Exception objErro = _Pegar_Tipos_Movimento(objConexao, out sMoty_Saida, out sMoty_Entrada);

                if (objErro != null)
                    return objErro;

                // From here on, boTransacao tells the catch block and _Recusar/_Desfazer that a
                // transaction is open and must be ended.
                objConexao.Transacao_Begin();
                boTransacao = true;

                // Trava o lote para que duas liberações simultâneas não consumam o mesmo pendente
                _Travar_Lote(objConexao, objLiberacao.Origem, objLiberacao.Item_Nota_Pkey, objLiberacao.Programacao_OP_Pkey, objLiberacao.Lote);

                // O pendente é recalculado com o lote já travado
                Lote_Quarentena objLote = _Pegar_Lote(objConexao, objLiberacao.Origem, objLiberacao.Item_Nota_Pkey, objLiberacao.Programacao_OP_Pkey, objLiberacao.Lote);

                // The refusals below go through _Recusar. No movement has been written yet at
                // these points, so ending the transaction only releases the applock.
                if (objLote == null)
                    return _Recusar(objConexao, ref boTransacao, new MensagemInformativa_Exception(string.Format(Mensagens.Quarentena_Lote_Nao_Encontrado, objLiberacao.Lote)));

                if (objLote.Requisito_Inspecao)
                    return _Recusar(objConexao, ref boTransacao, new MensagemInformativa_Exception(string.Format(Mensagens.Quarentena_Requisito_Inspecao_Pendente, objLote.Documento)));

                // Example: with 10 pending and a request of 12, the release is refused and both
                // numbers are formatted by _Numero in the message.
                if (objLiberacao.Quantidade > objLote.Pendente)
                    return _Recusar(objConexao, ref boTransacao, new MensagemInformativa_Exception(
                        string.Format(Mensagens.Quarentena_Pendente_Insuficiente, objLote.Lote, objLote.Produto_Codigo, _Numero(objLote.Pendente), _Numero(objLiberacao.Quantidade))));

                // An empty destination in the request falls back to the destination warehouse
                // registered for the lot's origin.
                string sAlmoxarifado_Destino_Pkey = objLiberacao.Almoxarifado_Destino_Pkey.IsNullOrWhiteSpace() ? objLote.Almoxarifado_Destino_Pkey : objLiberacao.Almoxarifado_Destino_Pkey;

                clsAlmoxarifado objDestino = _Carregar_Almoxarifado(objSessao, objConexao, sAlmoxarifado_Destino_Pkey);

                // The destination must exist, load successfully and not itself be a quarantine
                // warehouse.
                if (objDestino == null || objDestino.Uso_Quarentena)
                    return _Recusar(objConexao, ref boTransacao, new MensagemInformativa_Exception(string.Format(Mensagens.Quarentena_Destino_Invalido, objLote.Lote)));

                clsAlmoxarifado objQuarentena = _Carregar_Almoxarifado(objSessao, objConexao, objLote.Almoxarifado_Quarentena_Pkey);

                clsTipo_Movimento objMoty_Saida = _Carregar_Tipo_Movimento(objSessao, objConexao, sMoty_Saida);
                clsTipo_Movimento objMoty_Entrada = _Carregar_Tipo_Movimento(objSessao, objConexao, sMoty_Entrada);

                // One Guid tags both the out and the in movement. It is the key that later finds
                // the pair for a reversal.
                Guid gChaveTransferencia = Guid.NewGuid();

                var objMovimentacao = new Movimentacao(objSessao, objConexao);

                // The first movement takes the lot's cost and document out of the quarantine
                // warehouse with the configured out type.
                var objParametros = new Movimentacao.Parametros
                {
                    Almoxarifado = objQuarentena,
                    Tipo_Movimento = objMoty_Saida,
                    Produto_ID = objLote.Produto_Pkey,
                    Quantidade = objLiberacao.Quantidade,
                    Custo = objLote.Custo,
                    Documento = objLote.Documento,
                    Observacoes = objLiberacao.Observacoes,
                    Chave_Transferencia = gChaveTransferencia,
                    Documento_Origem = _Montar_Origem(objSessao, objConexao, objLote)
                };

                clsKardex objKardex_Saida;

                objErro = objMovimentacao.Movimentar(objParametros, out objKardex_Saida);

                // An error returned by Movimentar rolls the transaction back through _Desfazer, so
                // no half-written pair is left behind.
                if (objErro != null)
                    return _Desfazer(objConexao, ref boTransacao, objErro);

                _Associar_Lote(objSessao, objConexao, objKardex_Saida, objLote, objLiberacao.Quantidade);

                ((ClasseBase) objKardex_Saida).Conexao = objConexao;
                // The out kardex is reloaded on this connection so its computed cost and movement
                // date can be copied into the in movement.
                objKardex_Saida.Carregar();

                // The same parameter object is reused, changing only warehouse, type, cost,
                // date/time and origin. Quantity, document, observations and transfer key stay
                // equal for both halves.
                objParametros.Almoxarifado = objDestino;
                objParametros.Tipo_Movimento = objMoty_Entrada;
                objParametros.Custo = objKardex_Saida.Custo_Movimento;
                objParametros.Data_Movimento = objKardex_Saida.Data_Movimento;
                // Hora_Movimento is filled from the same Data_Movimento value, so the time part
                // also comes from the out movement.
                objParametros.Hora_Movimento = objKardex_Saida.Data_Movimento;
                // A fresh origin object is built for the in movement, instead of reusing the one
                // already passed to the first Movimentar call.
                objParametros.Documento_Origem = _Montar_Origem(objSessao, objConexao, objLote);

                clsKardex objKardex_Entrada;

                objErro = objMovimentacao.Movimentar(objParametros, out objKardex_Entrada);

                if (objErro != null)
                    return _Desfazer(objConexao, ref boTransacao, objErro);

                _Associar_Lote(objSessao, objConexao, objKardex_Entrada, objLote, objLiberacao.Quantidade);

                // The history row records the positive released quantity. Estornar writes the
                // matching negative entry.
                _Gravar_Historico(objSessao, objConexao, objLote, objLiberacao.Quantidade, objLiberacao.Autorizador_Usuario_ID);

                // The commit also releases the applock, because it was taken with LockOwner
                // 'Transaction'.
                objConexao.Transacao_Commit(false);
                boTransacao = false;

                gChave = gChaveTransferencia;

                return null;
            }
            catch (Exception ex)
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    if (boTransacao)
                        objConexao.Transacao_Rollback();

                // A failed applock surfaces as a SqlException with the custom number and becomes
                // an informative message. Any other exception is rethrown after the rollback.
                if (ex is SqlException objSqlException && objSqlException.Number == cntErro_Lote_Em_Uso)
                    return new MensagemInformativa_Exception(Mensagens.Quarentena_Lote_Em_Uso);

                throw;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    if (boAbriuConexao)
                        objConexao.Fechar();
            }
        }

        /// <summary>
        /// Estorna uma liberação parcial, desfazendo o par de movimentos a partir da sua chave
        /// </summary>
        public static Exception Estornar(clsSessao objSessao, Guid gChave, string sMotivo, string sAutorizador_Usuario_ID, ConexaoSqlClient objConexao = null)
        {
            // A reversal needs a reason. It is embedded in the observations of both cancelling
            // movements.
            if (sMotivo.IsNullOrWhiteSpace())
                return new MensagemInformativa_Exception(Mensagens.Quarentena_Estorno_Motivo);

            bool boAbriuConexao = false;
            bool boTransacao = false;

            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    boAbriuConexao = true;
                }

                // Reversals are blocked entirely while SIQ-exclusive release is on, with no
                // integration exception as in Liberar.
                if (_Liberacao_Exclusiva_SIQ(objConexao))
                    return new MensagemInformativa_Exception(string.Format(Mensagens.Quarentena_Exclusiva_SIQ, "ERP_SIQ_LIBERACAO_EXCLUSIVA"));

                objConexao.Transacao_Begin();
                boTransacao = true;

                // The procedure returns the kardex rows that carry the transfer key. A valid
                // release has exactly two rows, and the first row's "cancelados" count must be
                // zero.
                var objSP = new Stored_Procedure("sp_Negocios_Quarentena_Pegar_Transferencia");

                objSP.Adicionar_Parametro("@chave", System.Data.SqlDbType.UniqueIdentifier, gChave, false);

                objConexao.Carregar_Stored_Procedure(objSP);

                var dtMovimentos = objSP.Retorno_DataSet.Tables[0];

                if (dtMovimentos.Rows.Count != 2 || Convert.ToInt32(dtMovimentos.Rows[0]["cancelados"]) > 0)
                    return _Recusar(objConexao, ref boTransacao, new MensagemInformativa_Exception(Mensagens.Quarentena_Estorno_Nao_Encontrado));

                DataRow drSaida = null, drEntrada = null;

                // The out row must come from a quarantine warehouse, and the in row is the one
                // typed "E". If either is missing, the key is not a reversible release.
                foreach (DataRow dr in dtMovimentos.Rows)
                {
                    if (dr["kard_tipo"].ToString() == "S" && Convert.ToBoolean(dr["almx_quarentena"]))
                        drSaida = dr;
                    else if (dr["kard_tipo"].ToString() == "E")
                        drEntrada = dr;
                }

                if (drSaida == null || drEntrada == null)
                    return _Recusar(objConexao, ref boTransacao, new MensagemInformativa_Exception(Mensagens.Quarentena_Estorno_Nao_Encontrado));

                // The lot identity and quantity are taken from the out row, because that row
                // carries the quarantine origin keys.
                Lote_Quarentena objLote = _Lote_Da_Transferencia(drSaida);
                decimal dQuantidade = Convert.ToDecimal(drSaida["kard_qtde"]);

                // Trava o lote antes de conferir o saldo no almoxarifado de destino
                _Travar_Lote(objConexao, objLote.Origem, objLote.Item_Nota_Pkey, objLote.Programacao_OP_Pkey, objLote.Lote);

                // The pair is read again with the lot locked, so a reversal committed meanwhile is seen
                var objSPConferencia = new Stored_Procedure("sp_Negocios_Quarentena_Pegar_Transferencia");

                objSPConferencia.Adicionar_Parametro("@chave", System.Data.SqlDbType.UniqueIdentifier, gChave, false);

                objConexao.Carregar_Stored_Procedure(objSPConferencia);

                var dtConferencia = objSPConferencia.Retorno_DataSet.Tables[0];

                // This repeats the first check with the lot locked. A reversal of the same key
                // committed between the two reads now shows up as cancelled or changed and is
                // refused.
                if (dtConferencia.Rows.Count != 2 || Convert.ToInt32(dtConferencia.Rows[0]["cancelados"]) > 0)
                    return _Recusar(objConexao, ref boTransacao, new MensagemInformativa_Exception(Mensagens.Quarentena_Estorno_Nao_Encontrado));

                clsAlmoxarifado objDestino = _Carregar_Almoxarifado(objSessao, objConexao, drEntrada["kard_almx_fkey"].ToString());

                // The lot's current balance in the destination must cover the quantity. Example:
                // with 5 left there and 8 to reverse, the reversal is refused.
                decimal dSaldo_Destino = objDestino.Pegar_Saldo_Lote(new clsProduto(objSessao) { Pkey = objLote.Produto_Pkey }, objLote.Lote);

                if (dSaldo_Destino < dQuantidade)
                    return _Recusar(objConexao, ref boTransacao, new MensagemInformativa_Exception(
                        string.Format(Mensagens.Quarentena_Estorno_Saldo_Destino, objLote.Lote, objDestino.Descricao, _Numero(dSaldo_Destino), _Numero(dQuantidade))));

                // The reason is trimmed and formatted into a standard observation text shared by
                // both cancelling movements.
                string sObservacoesEstorno = string.Format(Mensagens.Quarentena_Estorno_Observacao, sMotivo.Trim());

                var objMovimentacao = new Movimentacao(objSessao, objConexao);

                // The in movement is cancelled first, taking the stock back out of the
                // destination, and then the out movement, returning it to quarantine. Each
                // cancellation reuses its original warehouse, type, cost and document.
                foreach (DataRow dr in new[] { drEntrada, drSaida })
                {
                    var objParametros = new Movimentacao.Parametros
                    {
                        Movimento_de_Cancelamento = true,
                        Almoxarifado = _Carregar_Almoxarifado(objSessao, objConexao, dr["kard_almx_fkey"].ToString()),
                        Tipo_Movimento = _Carregar_Tipo_Movimento(objSessao, objConexao, dr["kard_moty_fkey"].ToString()),
                        Produto_ID = objLote.Produto_Pkey,
                        Quantidade = dQuantidade,
                        Custo = Convert.ToDecimal(dr["kard_custo"]),
                        Documento = dr["kard_docu_numb"].ToString(),
                        Observacoes = sObservacoesEstorno,
                        Chave_Transferencia = gChave,
                        Documento_Origem = _Montar_Origem(objSessao, objConexao, objLote)
                    };

                    clsKardex objKardex;

                    Exception objErro = objMovimentacao.Movimentar(objParametros, out objKardex);

                    // A failure in either cancellation rolls back the whole reversal, including a
                    // first cancellation that already succeeded.
                    if (objErro != null)
                        return _Desfazer(objConexao, ref boTransacao, objErro);

                    _Associar_Lote(objSessao, objConexao, objKardex, objLote, dQuantidade);
                }

                // A negative quantity in history offsets the original release. A blank authorizer
                // falls back to the session user inside _Gravar_Historico.
                _Gravar_Historico(objSessao, objConexao, objLote, -dQuantidade, sAutorizador_Usuario_ID);

                objConexao.Transacao_Commit(false);
                boTransacao = false;

                return null;
            }
            catch (Exception ex)
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    if (boTransacao)
                        objConexao.Transacao_Rollback();

                // Same handling as in Liberar: rollback if a transaction is open, map a lock
                // timeout to a message, rethrow anything else.
                if (ex is SqlException objSqlException && objSqlException.Number == cntErro_Lote_Em_Uso)
                    return new MensagemInformativa_Exception(Mensagens.Quarentena_Lote_Em_Uso);

                throw;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    if (boAbriuConexao)
                        objConexao.Fechar();
            }
        }

        #region Privados

        /// <summary>
        /// Shared runner for the lot list queries. It executes the prepared procedure and maps
        /// every row with _Lote_Da_Linha. On no rows it returns an empty list.
        /// </summary>
        private static Exception _Pegar_Lotes(Stored_Procedure objSP, out List<Lote_Quarentena> listLotes, ConexaoSqlClient objConexao)
        {
            listLotes = new List<Lote_Quarentena>();

            bool boAbriuConexao = false;

            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    boAbriuConexao = true;
                }

                objConexao.Carregar_Stored_Procedure(objSP);

                foreach (DataRow dr in objSP.Retorno_DataSet.Tables[0].Rows)
                    listLotes.Add(_Lote_Da_Linha(dr));

                return null;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    if (boAbriuConexao)
                        objConexao.Fechar();
            }
        }

        /// <summary>
        /// Shared runner that returns the first result table as is. The out table stays null if the
        /// call throws.
        /// </summary>
        private static Exception _Carregar_Tabela(Stored_Procedure objSP, out DataTable dtTabela, ConexaoSqlClient objConexao)
        {
            dtTabela = null;

            bool boAbriuConexao = false;

            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    boAbriuConexao = true;
                }

                objConexao.Carregar_Stored_Procedure(objSP);

                dtTabela = objSP.Retorno_DataSet.Tables[0];

                return null;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    if (boAbriuConexao)
                        objConexao.Fechar();
            }
        }

        /// <summary>
        /// Runs on the caller's connection, so inside Liberar the read happens within the
        /// transaction and after the lot lock. It returns only the first matching row, or null.
        /// </summary>
        private static Lote_Quarentena _Pegar_Lote(ConexaoSqlClient objConexao, eOrigem origem, string sItem_Nota_Pkey, string sProgramacao_OP_Pkey, string sLote)
        {
            var objSP = new Stored_Procedure("sp_Negocios_Quarentena_Pegar_Lotes");

            _Adicionar_Origem(objSP, origem, sItem_Nota_Pkey, sProgramacao_OP_Pkey);

            objSP.Adicionar_Parametro("@lote", System.Data.SqlDbType.VarChar, sLote, false);

            objConexao.Carregar_Stored_Procedure(objSP);

            if (objSP.Retorno_DataSet.Tables[0].Rows.Count == 0)
                return null;

            return _Lote_Da_Linha(objSP.Retorno_DataSet.Tables[0].Rows[0]);
        }

        /// <summary>
        /// The lot key parameter depends on the origin. Invoice lots send the item key as Char, and
        /// production lots send the schedule key parsed as a Guid.
        /// </summary>
        private static void _Adicionar_Origem(Stored_Procedure objSP, eOrigem origem, string sItem_Nota_Pkey, string sProgramacao_OP_Pkey)
        {
            if (origem == eOrigem.Nota_Fiscal_Terceiros)
            {
                objSP.Adicionar_Parametro("@fiit_pkey", System.Data.SqlDbType.Char, sItem_Nota_Pkey, false);
            }
            else
            {
                objSP.Adicionar_Parametro("@prom_pkey", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(sProgramacao_OP_Pkey), false);
            }
        }

        /// <summary>
        /// Maps one row of sp_Negocios_Quarentena_Pegar_Lotes. Origin "OP" means production, and
        /// any other value means invoice.
        /// </summary>
        private static Lote_Quarentena _Lote_Da_Linha(DataRow dr)
        {
            return new Lote_Quarentena
            {
                Origem = dr["origem"].ToString() == "OP" ? eOrigem.Ordem_Producao : eOrigem.Nota_Fiscal_Terceiros,
                Item_Nota_Pkey = dr["fiit_pkey"].ToString(),
                Programacao_OP_Pkey = dr["prom_pkey"].ToString(),
                Programacao_OP_ID = dr["prom_id"] == DBNull.Value ? int.MinValue : Convert.ToInt32(dr["prom_id"]),
                OP_Pkey = dr["pror_pkey"].ToString(),
                OP_ID = dr["pror_id"] == DBNull.Value ? int.MinValue : Convert.ToInt32(dr["pror_id"]),
                Documento = dr["documento"].ToString(),
                Produto_Pkey = dr["prod_pkey"].ToString(),
                Produto_Codigo = dr["prod_codigo"].ToString(),
                Produto_Descricao = dr["prod_desc"].ToString(),
                Unidade = dr["prod_unit"].ToString(),
                Lote = dr["lote"].ToString(),
                Quantidade_Lote = Convert.ToDecimal(dr["qtde_lote"]),
                Almoxarifado_Quarentena_Pkey = dr["almx_quarentena"].ToString(),
                Almoxarifado_Destino_Pkey = dr["almx_destino"].ToString(),
                Almoxarifado_Destino_Descricao = dr["almx_destino_desc"].ToString(),
                Custo = dr["custo"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["custo"]),
                Data_Entrada = Convert.ToDateTime(dr["data_entrada"]),
                Pendente = Convert.ToDecimal(dr["pendente"]),
                Requisito_Inspecao = dr["requisito_inspecao"] != DBNull.Value && Convert.ToBoolean(dr["requisito_inspecao"])
            };
        }

        /// <summary>
        /// Builds a partial lot from the out row of a transfer pair. A non-null schedule key marks
        /// production origin. Only the fields needed to lock, move and log are filled.
        /// </summary>
        private static Lote_Quarentena _Lote_Da_Transferencia(DataRow dr)
        {
            bool boProducao = dr["kard_prom_fkey"] != DBNull.Value;

            return new Lote_Quarentena
            {
                Origem = boProducao ? eOrigem.Ordem_Producao : eOrigem.Nota_Fiscal_Terceiros,
                Item_Nota_Pkey = dr["kard_fiit_fkey"].ToString(),
                Programacao_OP_Pkey = dr["kard_prom_fkey"].ToString(),
                Programacao_OP_ID = dr["prom_id"] == DBNull.Value ? int.MinValue : Convert.ToInt32(dr["prom_id"]),
                OP_Pkey = dr["kard_pror_fkey"].ToString(),
                OP_ID = dr["pror_id"] == DBNull.Value ? int.MinValue : Convert.ToInt32(dr["pror_id"]),
                Documento = boProducao ? dr["pror_docu_numb"].ToString() : dr["kard_docu_numb"].ToString(),
                Produto_Pkey = dr["kard_prod_fkey"].ToString(),
                Lote = dr["lote"].ToString()
            };
        }

        /// <summary>
        /// Reads the configured out and in movement types from a single row. Each type must be set
        /// and must be of kind "S" and "E" respectively.
        /// </summary>
        private static Exception _Pegar_Tipos_Movimento(ConexaoSqlClient objConexao, out string sMoty_Saida, out string sMoty_Entrada)
        {
            var objSP = new Stored_Procedure("sp_Negocios_Quarentena_Pegar_Tipos_Movimento");

            objConexao.Carregar_Stored_Procedure(objSP);

            DataRow dr = objSP.Retorno_DataSet.Tables[0].Rows[0];

            sMoty_Saida = dr["moty_saida"].ToString().Trim();
            sMoty_Entrada = dr["moty_entrada"].ToString().Trim();

            // The messages include the count of types marked for this use and the parameter name
            // to configure.
            if (sMoty_Saida == string.Empty)
                return new MensagemInformativa_Exception(string.Format(Mensagens.Quarentena_Tipo_Movimento_Saida_Indefinido, dr["marcados_saida"], "ERP_QUARENTENA_MOTY_SAIDA"));

            if (sMoty_Entrada == string.Empty)
                return new MensagemInformativa_Exception(string.Format(Mensagens.Quarentena_Tipo_Movimento_Entrada_Indefinido, dr["marcados_entrada"], "ERP_QUARENTENA_MOTY_ENTRADA"));

            if (dr["moty_saida_tipo"].ToString() != "S")
                return new MensagemInformativa_Exception(string.Format(Mensagens.Quarentena_Tipo_Movimento_Saida_Invalido, sMoty_Saida, "ERP_QUARENTENA_MOTY_SAIDA"));

            if (dr["moty_entrada_tipo"].ToString() != "E")
                return new MensagemInformativa_Exception(string.Format(Mensagens.Quarentena_Tipo_Movimento_Entrada_Invalido, sMoty_Entrada, "ERP_QUARENTENA_MOTY_ENTRADA"));

            return null;
        }

        /// <summary>
        /// Trava exclusiva do lote para as transações da liberação e do estorno não se sobreporem
        /// </summary>
        private static void _Travar_Lote(ConexaoSqlClient objConexao, eOrigem origem, string sItem_Nota_Pkey, string sProgramacao_OP_Pkey, string sLote)
        {
            // Example: lot "A1" on invoice item "X" gives the resource "QUARENTENA|X|A1". Liberar
            // and Estornar on the same lot compete for the same name.
            string sRecurso = string.Format("QUARENTENA|{0}|{1}", origem == eOrigem.Nota_Fiscal_Terceiros ? sItem_Nota_Pkey : sProgramacao_OP_Pkey, sLote);

            // The name is cut to the 255 characters that sp_getapplock accepts as a resource.
            if (sRecurso.Length > 255)
                sRecurso = sRecurso.Substring(0, 255);

            // Single quotes are doubled because the name is placed inside an N'...' literal in the
            // batch.
            sRecurso = sRecurso.Replace("'", "''");

            // The lock belongs to the transaction and is held until commit or rollback. It waits
            // up to 10 seconds, and any negative result raises the custom error number.
            objConexao.Executar_Sql(
                "DECLARE @r INT; " +
                "EXEC @r = sp_getapplock @Resource = N'" + sRecurso + "', @LockMode = 'Exclusive', @LockOwner = 'Transaction', @LockTimeout = 10000; " +
                "IF @r < 0 THROW " + cntErro_Lote_Em_Uso + ", 'Lote da quarentena em uso por outra liberação', 1;");
        }

        /// <summary>
        /// Builds the kardex origin reference: the invoice item for invoice lots, or the production
        /// schedule and order (with the order number as Numero) for production lots.
        /// </summary>
        private static clsKardex_Origem _Montar_Origem(clsSessao objSessao, ConexaoSqlClient objConexao, Lote_Quarentena objLote)
        {
            var objOrigem = new clsKardex_Origem(objSessao, objConexao);

            if (objLote.Origem == eOrigem.Nota_Fiscal_Terceiros)
            {
                objOrigem.Nota_Fiscal_Terceiros_Item = new clsNota_Fiscal_Terceiros_Item(null) { Pkey = objLote.Item_Nota_Pkey };
            }
            else
            {
                objOrigem.Ordem_Producao_Programacao = new clsOrdem_Producao_Programacao(null) { ID = objLote.Programacao_OP_ID, Pkey = objLote.Programacao_OP_Pkey };
                objOrigem.Ordem_Producao = new clsOrdem_Producao(null) { ID = objLote.OP_ID, Pkey = objLote.OP_Pkey, Numero = objLote.Documento };
            }

            return objOrigem;
        }

        /// <summary>
        /// Links a kardex movement to the lot's registry entry with the given quantity and the
        /// kardex movement date.
        /// </summary>
        private static void _Associar_Lote(clsSessao objSessao, ConexaoSqlClient objConexao, clsKardex objKardex, Lote_Quarentena objLote, decimal dQuantidade)
        {
            var objLoteCadastro = new clsLote(objSessao, objConexao)
            {
                Produto = new clsProduto(objSessao, objConexao) { Pkey = objLote.Produto_Pkey },
                Numero = objLote.Lote
            };

            objLoteCadastro.Carregar();

            ((ClasseBase) objKardex).Conexao = objConexao;

            if (!((ClasseBase) objKardex).Carregado)
                objKardex.Carregar();

            var objKardexLote = new clsKardex_Lote(objSessao, objConexao)
            {
                Lote = objLoteCadastro,
                Kardex = objKardex,
                Data_Movimento = objKardex.Data_Movimento,
                Quantidade = dQuantidade
            };

            // Invoice lots pass the invoice item to the insert, and production lots are inserted
            // without it.
            if (objLote.Origem == eOrigem.Nota_Fiscal_Terceiros)
                objKardexLote.Inserir(new clsNota_Fiscal_Terceiros_Item(null) { Pkey = objLote.Item_Nota_Pkey });
            else
                objKardexLote.Inserir();
        }

        /// <summary>
        /// Writes one history row for the lot. The login user is always recorded, and the
        /// authorizer falls back to it when blank.
        /// </summary>
        private static void _Gravar_Historico(clsSessao objSessao, ConexaoSqlClient objConexao, Lote_Quarentena objLote, decimal dQuantidade, string sAutorizador_Usuario_ID)
        {
            string sLogin_Usuario_ID = objSessao.Usuario.ID;

            var objSP = new Stored_Procedure("sp_Negocios_Quarentena_Historico_Inserir");

            _Adicionar_Origem(objSP, objLote.Origem, objLote.Item_Nota_Pkey, objLote.Programacao_OP_Pkey);

            objSP.Adicionar_Parametro("@lote", System.Data.SqlDbType.VarChar, objLote.Lote, false);
            objSP.Adicionar_Parametro("@qtde", System.Data.SqlDbType.Decimal, dQuantidade, false);
            objSP.Adicionar_Parametro("@login_cuse_fkey", System.Data.SqlDbType.Char, sLogin_Usuario_ID, false);
            objSP.Adicionar_Parametro("@liberacao_cuse_fkey", System.Data.SqlDbType.Char, sAutorizador_Usuario_ID.IsNullOrWhiteSpace() ? sLogin_Usuario_ID : sAutorizador_Usuario_ID, false);

            objConexao.Executar_Stored_Procedure(objSP);
        }

        /// <summary>
        /// Returns null for a blank key or when the warehouse can't be loaded. Liberar treats null
        /// as an invalid destination.
        /// </summary>
        private static clsAlmoxarifado _Carregar_Almoxarifado(clsSessao objSessao, ConexaoSqlClient objConexao, string sPkey)
        {
            if (sPkey.IsNullOrWhiteSpace())
                return null;

            var objAlmoxarifado = new clsAlmoxarifado(objSessao, objConexao) { Pkey = sPkey };

            if (!objAlmoxarifado.Carregar())
                return null;

            return objAlmoxarifado;
        }

        /// <summary>
        /// The load result isn't checked, so the object is returned even if no type matched the
        /// key.
        /// </summary>
        private static clsTipo_Movimento _Carregar_Tipo_Movimento(clsSessao objSessao, ConexaoSqlClient objConexao, string sPkey)
        {
            var objTipo_Movimento = new clsTipo_Movimento(objSessao, objConexao) { Pkey = sPkey };

            objTipo_Movimento.Carregar();

            return objTipo_Movimento;
        }

        /// <summary>
        /// Formats with thousand separators and up to six decimals, dropping trailing zeros. For
        /// example, 12.500 becomes "12.5" and 0 becomes "0", with separators from the current
        /// culture.
        /// </summary>
        private static string _Numero(decimal d)
        {
            return d.ToString("#,##0.######");
        }

        private static bool _Liberacao_Exclusiva_SIQ(ConexaoSqlClient objConexao)
        {
            // The parameter defaults to "0" when absent, so exclusivity is off unless it is set to
            // "1".
            return clsParametro.Pegar(objConexao, "ERP_SIQ_LIBERACAO_EXCLUSIVA", "0").Valor.Trim() == "1";
        }

        /// <summary>
        /// Ends the transaction with a commit and returns the given refusal. It is used only before
        /// any movement is written, where the commit just releases the applock.
        /// </summary>
        private static Exception _Recusar(ConexaoSqlClient objConexao, ref bool bTransacao, Exception ex)
        {
            if (bTransacao && objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                objConexao.Transacao_Commit(false);

            // The flag is cleared so the catch block won't try to roll back a transaction that has
            // already ended.
            bTransacao = false;

            return ex;
        }

        /// <summary>
        /// Ends the transaction with a rollback, discarding movements already written, and returns
        /// the error passed in.
        /// </summary>
        private static Exception _Desfazer(ConexaoSqlClient objConexao, ref bool bTransacao, Exception ex)
        {
            if (bTransacao && objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                objConexao.Transacao_Rollback();

            bTransacao = false;

            return ex;
        }

        #endregion

        #region Classes

        /// <summary>
        /// A quarantine lot with its origin keys, product data, quarantine and destination
        /// warehouses, and pending balance.
        /// </summary>
        public class Lote_Quarentena
        {
            public eOrigem Origem { get; set; }

            public string Item_Nota_Pkey { get; set; } = string.Empty;
            public string Programacao_OP_Pkey { get; set; } = string.Empty;
            /// <summary>
            /// int.MinValue marks an ID that is absent. It is set for the origin that doesn't
            /// apply.
            /// </summary>
            public int Programacao_OP_ID { get; set; } = int.MinValue;

            public string OP_Pkey { get; set; } = string.Empty;
            public int OP_ID { get; set; } = int.MinValue;

            /// <summary>
            /// Holds the invoice or order number that identifies the lot in messages and movements.
            /// </summary>
            public string Documento { get; set; } = string.Empty;

            public string Produto_Pkey { get; set; } = string.Empty;
            public string Produto_Codigo { get; set; } = string.Empty;
            public string Produto_Descricao { get; set; } = string.Empty;
            public string Unidade { get; set; } = string.Empty;

            public string Lote { get; set; } = string.Empty;
            public decimal Quantidade_Lote { get; set; }

            public string Almoxarifado_Quarentena_Pkey { get; set; } = string.Empty;
            public string Almoxarifado_Destino_Pkey { get; set; } = string.Empty;
            public string Almoxarifado_Destino_Descricao { get; set; } = string.Empty;

            public decimal Custo { get; set; }
            public DateTime Data_Entrada { get; set; } = DateTime.MinValue;

            /// <summary>
            /// Saldo ainda não liberado
            /// </summary>
            public decimal Pendente { get; set; }

            /// <summary>
            /// Há uma tarefa não concluída de inspeção de qualidade na nota
            /// </summary>
            public bool Requisito_Inspecao { get; set; }
        }

        /// <summary>
        /// Input of Liberar. The origin decides whether Item_Nota_Pkey or Programacao_OP_Pkey
        /// identifies the lot.
        /// </summary>
        public class Liberacao
        {
            public eOrigem Origem { get; set; }

            public string Item_Nota_Pkey { get; set; } = string.Empty;
            public string Programacao_OP_Pkey { get; set; } = string.Empty;
            public string Lote { get; set; } = string.Empty;

            /// <summary>
            /// Must be greater than zero and no greater than the lot's pending quantity.
            /// </summary>
            public decimal Quantidade { get; set; }

            /// <summary>
            /// Vazio faz valer o almoxarifado de destino cadastrado para a origem
            /// </summary>
            public string Almoxarifado_Destino_Pkey { get; set; } = string.Empty;

            /// <summary>
            /// When blank, the session user is recorded as authorizer in history.
            /// </summary>
            public string Autorizador_Usuario_ID { get; set; } = string.Empty;

            public string Observacoes { get; set; } = string.Empty;

            /// <summary>
            /// Liberação vinda do SIQ, que é a única fonte de liberação quando o parâmetro
            /// ERP_SIQ_LIBERACAO_EXCLUSIVA está ativo
            /// </summary>
            public bool Pela_Integracao_SIQ { get; set; }
        }

        /// <summary>
        /// Uma liberação já feita de um lote
        /// </summary>
        public class Liberacao_Feita
        {
            /// <summary>
            /// The transfer Guid of the pair of movements, which Estornar takes to reverse it.
            /// </summary>
            public Guid Chave { get; set; } = Guid.Empty;
            public DateTime Data { get; set; } = DateTime.MinValue;
            public decimal Quantidade { get; set; }

            public string Almoxarifado_Destino_Pkey { get; set; } = string.Empty;
            public string Almoxarifado_Destino_Descricao { get; set; } = string.Empty;

            /// <summary>
            /// Current balance of the lot in the destination warehouse, which bounds how much a
            /// reversal can take back.
            /// </summary>
            public decimal Saldo_Lote_Destino { get; set; }
        }

        /// <summary>
        /// The lot origin: selects which key parameter is sent and how kardex origin and lot links
        /// are built.
        /// </summary>
        public enum eOrigem
        {
            Nota_Fiscal_Terceiros,
            Ordem_Producao
        }

        #endregion
    }
}
