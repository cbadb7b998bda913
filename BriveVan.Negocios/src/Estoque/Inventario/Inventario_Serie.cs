/*
 * Evaluates and records decisions on serial numbers counted in an inventory. Pegar_Situacao reads
 * one serial and Pegar_Situacoes reads the whole inventory, both through the same stored
 * procedure. Montar maps each row into an Inventario_Serie_Situacao and adds display texts from
 * Montar_Mensagem. Remover and Manter change the count inside a transaction on the inherited
 * myConexao. Each checks the returned "linhas" count, records an audit event and then commits.
 * Manter also validates the justification and re-reads the situation before opening its
 * transaction. Validation and "nothing changed" outcomes are returned as exceptions, while
 * database errors are rethrown.
 */
using System;
using System.Data;
using System.Collections.Generic;

using CALTARIX;
using CALTARIX.Extensions;

using BriveVan.Objetos;
using static BriveVan.Global.GlobalUtil;
using BriveVan.Objetos.Eventos;

//CALTARIX.Exceptions.Std
using CALTARIX.Exceptions;

//BriveVan.Negocios.Std
using BriveVan.Negocios;
using BriveVan.Negocios.Estoque;
using BriveVan.Global;

namespace BriveVan.Negocios.Estoque.Inventario
{
    /// <summary>
    /// Trata a situação de cada número de série que aparece na contagem do inventário.
    /// </summary>
    public class Inventario_Serie : ClasseBaseConexao
    {
        /// <summary>
        /// Passed as the event source in both audit events written below.
        /// </summary>
        public const string cntFonte_Evento = "BriveVan.Negocios.Estoque.Inventario.Inventario_Serie";
        public const string cntDiretiva_Manter = "DRTV_INV_SERIE_MANTER";

        /// <summary>
        /// Tamanho mínimo da justificativa.
        /// </summary>
        public const int cntJustificativa_Tamanho_Minimo = 15;

        /// <summary>
        /// Tamanho máximo da justificativa.
        /// </summary>
        public const int cntJustificativa_Tamanho_Maximo = 500;

        public Inventario_Serie(clsSessao objSessao) : base(objSessao)
        {
        }

        public Inventario_Serie(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        /// <summary>
        /// This overload runs every call on a connection supplied by the caller instead of one
        /// built from a connection string.
        /// </summary>
        public Inventario_Serie(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        /// <summary>
        /// Pega a situação de um número de série contado no inventário.
        /// </summary>
        public Inventario_Serie_Situacao Pegar_Situacao(string sInve_Pkey, string sLote_Numero, string sProd_Pkey)
        {
            // Same procedure as Pegar_Situacoes, narrowed by the serial number and the product.
            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_Negocios_Inventario_Serie_Situacao");

            objStored_Procedure.Adicionar_Parametro("@inve_pkey", SqlDbType.Char, sInve_Pkey, false);
            objStored_Procedure.Adicionar_Parametro("@lote_numero", SqlDbType.VarChar, sLote_Numero, false);
            objStored_Procedure.Adicionar_Parametro("@prod_fkey", SqlDbType.Char, sProd_Pkey, false);

            myConexao.Carregar_Stored_Procedure(objStored_Procedure);

            if (objStored_Procedure.Retorno_DataSet.Tables[0].Rows.Count == 0)
            {
                // When no row matches, the result has Bloqueia, Contada and Exige_Decisao all
                // false. Manter therefore refuses it.
                return new Inventario_Serie_Situacao {Lote_Numero = sLote_Numero, Produto_Pkey = sProd_Pkey};
            }

            // Only the first row is used if the procedure returns more than one.
            return Montar(objStored_Procedure.Retorno_DataSet.Tables[0].Rows[0]);
        }

        /// <summary>
        /// Pega a situação de todos os números de série contados no inventário (1 único acesso ao banco).
        /// Se um mesmo número pertencer a mais de um produto na contagem, prevalece o bloqueio.
        /// </summary>
        public Dictionary<string, Inventario_Serie_Situacao> Pegar_Situacoes(string sInve_Pkey)
        {
            // Only the inventory key is sent, so the procedure is called without the serial and
            // product filters.
            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_Negocios_Inventario_Serie_Situacao");
            objStored_Procedure.Adicionar_Parametro("@inve_pkey", SqlDbType.Char, sInve_Pkey, false);

            myConexao.Carregar_Stored_Procedure(objStored_Procedure);

            // Keys are compared ignoring case, so "ab12" and "AB12" fall into the same entry.
            Dictionary<string, Inventario_Serie_Situacao> objRetorno = new Dictionary<string, Inventario_Serie_Situacao>(StringComparer.OrdinalIgnoreCase);

            foreach (DataRow dr in objStored_Procedure.Retorno_DataSet.Tables[0].Rows)
            {
                Inventario_Serie_Situacao objInventario_Serie_Situacao = Montar(dr);
                // The key is trimmed, but the stored Lote_Numero keeps its original spacing.
                string sLote = objInventario_Serie_Situacao.Lote_Numero.Trim();

                //Se o mesmo número aparecer mais de uma vez na contagem
                //(produtos diferentes ou duplicata), prevalece o veto, mesmo vindo por último.
                if (!objRetorno.ContainsKey(sLote) || (objInventario_Serie_Situacao.Bloqueia && !objRetorno[sLote].Bloqueia))
                {
                    // Example: rows for serial X come as product A (not blocking), B (blocking), C
                    // (not blocking). A is stored, B replaces it, and C is skipped. Among several
                    // blocking rows, the first one is kept.
                    objRetorno[sLote] = objInventario_Serie_Situacao;
                }
            }

            return objRetorno;
        }

        /// <summary>
        /// Quantos números de série da contagem exigem decisão antes do fechamento do inventário.
        /// </summary>
        ///
        /// <param name="sInve_Pkey">Pkey do inventário.</param>
        public int Contar_Exigem_Decisao(string sInve_Pkey)
        {
            int iRetorno = 0;

            // Counts distinct serials after the merge in Pegar_Situacoes. A serial that appears
            // under two products counts at most once, and only the kept row's Exige_Decisao is
            // read.
            foreach (Inventario_Serie_Situacao objInventario_Serie_Situacao in Pegar_Situacoes(sInve_Pkey).Values)
            {
                if (objInventario_Serie_Situacao.Exige_Decisao)
                {
                    iRetorno += 1;
                }
            }

            return iRetorno;
        }

        /// <summary>
        /// Remove um número de série da contagem do inventário.
        /// </summary>
        ///
        /// <param name="sInve_Pkey">Pkey do inventário.</param>
        /// <param name="sLote_Numero">Número de série a ser removido.</param>
        /// <param name="sProd_Pkey">Pkey do produto.</param>
        public Exception Remover(string sInve_Pkey, string sLote_Numero, string sProd_Pkey)
        {
            // Tracks whether a transaction is open, so the catch rolls back only what this method
            // began and never after a rollback or commit has already run.
            bool bIn_Transacao = false;

            try
            {
                myConexao.Transacao_Begin();
                bIn_Transacao = true;

                Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_Negocios_Inventario_Serie_Remover");

                objStored_Procedure.Adicionar_Parametro("@inve_pkey", SqlDbType.Char, sInve_Pkey, false);
                objStored_Procedure.Adicionar_Parametro("@lote_numero", SqlDbType.VarChar, sLote_Numero, false);
                objStored_Procedure.Adicionar_Parametro("@prod_fkey", SqlDbType.Char, sProd_Pkey, false);

                myConexao.Carregar_Stored_Procedure(objStored_Procedure);

                // The procedure reports the affected rows in a "linhas" column. Zero rolls back,
                // writes no event and returns an informative exception.
                if (Convert.ToInt32(objStored_Procedure.Retorno_DataSet.Tables[0].Rows[0]["linhas"]) == 0)
                {
                    myConexao.Transacao_Rollback();
                    bIn_Transacao = false;

                    return new MensagemInformativa_Exception("O número de série " + sLote_Numero + " não foi removido: ele não está mais na contagem ou o item já foi processado. Atualize a tela.");
                }

                // The event is written through the same connection while the transaction is still
                // open, before the commit.
                GlobalUtil.Seguranca.Registrar_Evento(myConexao,
                                           eEventos.Inventario_Serie_Removida,
                                           cntFonte_Evento,
                                           sInve_Pkey,
                                           sLote_Numero,
                                           "Número de série " + sLote_Numero + " removido da contagem do inventário.",
                                           null,
                                           new KeyValuePair<string, string>("Inventário", sInve_Pkey),
                                           new KeyValuePair<string, string>("Série", sLote_Numero),
                                           new KeyValuePair<string, string>("Produto", sProd_Pkey));

                myConexao.Transacao_Commit(false);
                bIn_Transacao = false;

                return null;
            }
            catch when ((myConexao != null) && (myConexao.Estado_Conexao == System.Data.ConnectionState.Open))
            {
                if (bIn_Transacao) { myConexao.Transacao_Rollback(); };
                throw;
            }
        }

        /// <summary>
        /// Valida a justificativa de manter um número de série na contagem.
        /// </summary>
        ///
        /// <param name="sJustificativa">Texto digitado pelo usuário.</param>
        public static Exception Validar_Justificativa(string sJustificativa)
        {
            // Null becomes empty, and surrounding spaces are removed before the length and the
            // letters are measured.
            sJustificativa = (sJustificativa ?? string.Empty).Trim();

            //Conta as letras (inclui acentos e "ç").
            int iLetras = 0;

            // char.IsLetter accepts accented letters and "ç", but not digits, spaces or
            // punctuation.
            foreach (char cLetra in sJustificativa)
            {
                if (char.IsLetter(cLetra))
                {
                    iLetras += 1;
                }
            }

            // Example: "Peça devolvida" has 14 characters and fails the length rule.
            // "123456789012345 ab" has 18 characters but only 2 letters, so it fails the fixed
            // limit of 7 letters.
            if ((sJustificativa.Length < cntJustificativa_Tamanho_Minimo) || (iLetras < 7))
            {
                return new MensagemInformativa_Exception("A justificativa para manter o número de série na contagem precisa de pelo menos " + cntJustificativa_Tamanho_Minimo + " caracteres e deve dizer por que a peça está neste almoxarifado.");
            }

            // The maximum is checked only after the minimum passes, and it uses the trimmed
            // length.
            if (sJustificativa.Length > cntJustificativa_Tamanho_Maximo)
            {
                return new MensagemInformativa_Exception("A justificativa tem " + sJustificativa.Length + " caracteres e o limite é de " + cntJustificativa_Tamanho_Maximo + ". Resuma o texto.");
            }

            return null;
        }

        /// <summary>
        /// Mantém um número de série na contagem do inventário apesar de a situação do almoxarifado
        /// na data do inventário bloquear a contagem.
        ///
        /// Registra um evento na auditoria com a justificativa digitada.
        /// </summary>
        ///
        /// <param name="sInve_Pkey">Pkey do inventário.</param>
        /// <param name="sLote_Numero">Número de série a ser mantido na contagem.</param>
        /// <param name="sProd_Pkey">Pkey do produto.</param>
        /// <param name="sJustificativa">Porquê está em estoque apesar do sistema dizer que saiu (mínimo de 15 caracteres).</param>
        /// <param name="bRevisar">Indica se a peça mantida deve ser revisada.</param>
        public Exception Manter(string sInve_Pkey, string sLote_Numero, string sProd_Pkey, string sJustificativa, bool bRevisar = false)
        {
            // Trimmed here as well, so the text sent to the procedure and to the audit event is
            // the trimmed one.
            sJustificativa = (sJustificativa ?? string.Empty).Trim();

            Exception objRetorno_Validacao = Validar_Justificativa(sJustificativa);

            if (objRetorno_Validacao != null)
            {
                return objRetorno_Validacao;
            }

            //Reavalia a situação: se o usuário ainda estava de tela antiga e a decisão já
            //não faz sentido, o sistema se recusa em vez de gravar uma marca desnecessária.
            Inventario_Serie_Situacao objSituacao = Pegar_Situacao(sInve_Pkey, sLote_Numero, sProd_Pkey);

            // Both conditions must hold: the serial must block and must be in the count. A serial
            // with no matching row has both false and is refused before any write.
            if ((objSituacao.Bloqueia == false) || (objSituacao.Contada == false))
            {
                return new MensagemInformativa_Exception("O número de série " + sLote_Numero + " não foi mantido: a decisão vale só para número de série que está na contagem e não estava neste almoxarifado na data do inventário. Atualize a tela.");
            }

            bool bIn_Transacao = false;

            try
            {
                myConexao.Transacao_Begin();
                bIn_Transacao = true;

                Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_Negocios_Inventario_Serie_Manter");

                objStored_Procedure.Adicionar_Parametro("@inve_pkey", SqlDbType.Char, sInve_Pkey, false);
                objStored_Procedure.Adicionar_Parametro("@lote_numero", SqlDbType.VarChar, sLote_Numero, false);
                objStored_Procedure.Adicionar_Parametro("@prod_fkey", SqlDbType.Char, sProd_Pkey, false);
                objStored_Procedure.Adicionar_Parametro("@justificativa", SqlDbType.VarChar, sJustificativa, false);
                objStored_Procedure.Adicionar_Parametro("@revisar", SqlDbType.Bit, bRevisar, false);

                myConexao.Carregar_Stored_Procedure(objStored_Procedure);

                // The first row carries both the affected-row count and the justification stored
                // before this call.
                DataRow dr = objStored_Procedure.Retorno_DataSet.Tables[0].Rows[0];

                // Zero affected rows rolls back without writing an event.
                if (Convert.ToInt32(dr["linhas"]) == 0)
                {
                    myConexao.Transacao_Rollback();
                    bIn_Transacao = false;

                    return new MensagemInformativa_Exception("O número de série " + sLote_Numero + " não foi mantido: ele não está mais na contagem, já estava mantido ou o item já foi processado. Atualize a tela.");
                }

                // DBNull turns into an empty string, so a first-time decision logs an empty
                // previous justification.
                string sJustificativa_Anterior = dr["justificativa_anterior"].ToString().Trim();

                // The audit event records the new justification, the review flag as "Sim" or
                // "Não", and the previous justification.
                GlobalUtil.Seguranca.Registrar_Evento(myConexao,
                                           eEventos.Inventario_Serie_Mantida,
                                           cntFonte_Evento,
                                           sInve_Pkey,
                                           sLote_Numero,
                                           sJustificativa,
                                           null,
                                           new KeyValuePair<string, string>("Inventário", sInve_Pkey),
                                           new KeyValuePair<string, string>("Série", sLote_Numero),
                                           new KeyValuePair<string, string>("Produto", sProd_Pkey),
                                           new KeyValuePair<string, string>("Justificativa", sJustificativa),
                                           new KeyValuePair<string, string>("Revisão", bRevisar ? "Sim" : "Não"),
                                           new KeyValuePair<string, string>("Justificativa_Anterior", sJustificativa_Anterior));

                myConexao.Transacao_Commit(false);
                bIn_Transacao = false;

                return null;
            }
            catch when ((myConexao != null) && (myConexao.Estado_Conexao == System.Data.ConnectionState.Open))
            {
                // Same rollback-and-rethrow rule as in Remover.
                if (bIn_Transacao) { myConexao.Transacao_Rollback(); };
                throw;
            }
        }

        private Inventario_Serie_Situacao Montar(DataRow dr)
        {
            // Only mov_data and mantida_data tolerate DBNull, by mapping it to DateTime.MinValue.
            // A null bloqueia, saldo, contada or exige_decisao makes its Convert call throw.
            Inventario_Serie_Situacao objInventario_Serie_Situacao = new Inventario_Serie_Situacao();

            objInventario_Serie_Situacao.Lote_Numero = dr["lote_numero"].ToString();
            objInventario_Serie_Situacao.Produto_Pkey = dr["prod_fkey"].ToString();
            objInventario_Serie_Situacao.Situacao = Converter_Situacao(dr["situacao"].ToString());
            objInventario_Serie_Situacao.Bloqueia = Convert.ToBoolean(dr["bloqueia"]);
            objInventario_Serie_Situacao.Saldo_Almoxarifado = Convert.ToDecimal(dr["saldo_almoxarifado"]);
            objInventario_Serie_Situacao.Saldo_Global = Convert.ToDecimal(dr["saldo_global"]);
            objInventario_Serie_Situacao.Movimento_Data = (dr["mov_data"] == DBNull.Value) ? DateTime.MinValue : Convert.ToDateTime(dr["mov_data"]);
            objInventario_Serie_Situacao.Movimento_Descricao = dr["mov_descricao"].ToString();
            objInventario_Serie_Situacao.Movimento_Almoxarifado = dr["mov_almoxarifado"].ToString();
            objInventario_Serie_Situacao.Outro_Almoxarifado = dr["outro_almoxarifado"].ToString();
            objInventario_Serie_Situacao.Contada = Convert.ToBoolean(dr["contada"]);
            objInventario_Serie_Situacao.Mantida_Data = (dr["mantida_data"] == DBNull.Value) ? DateTime.MinValue : Convert.ToDateTime(dr["mantida_data"]);
            objInventario_Serie_Situacao.Exige_Decisao = Convert.ToBoolean(dr["exige_decisao"]);
            objInventario_Serie_Situacao.Mantida_Justificativa = dr["mantida_justificativa"].ToString().Trim();

            // This must run before the suffixes below. For most situations it overwrites
            // Situacao_Descricao and Situacao_Detalhe, which the suffixes then extend.
            Montar_Mensagem(objInventario_Serie_Situacao);

            // A set Mantida_Data adds the "kept" suffix only while the serial still blocks.
            // Otherwise Exige_Decisao adds "(EXIGE DECISÃO)", and the two suffixes never appear
            // together.
            if ((objInventario_Serie_Situacao.Mantida_Data != DateTime.MinValue) && objInventario_Serie_Situacao.Bloqueia)
            {
                objInventario_Serie_Situacao.Situacao_Descricao += string.Format(" (mantida com justificativa em {0:dd/MM/yyyy})", objInventario_Serie_Situacao.Mantida_Data);

                if (objInventario_Serie_Situacao.Mantida_Justificativa.Length > 0)
                {
                    // The justification is appended to the detail after " | ", so the detail can
                    // hold both the movement text and the reason.
                    objInventario_Serie_Situacao.Situacao_Detalhe = objInventario_Serie_Situacao.Situacao_Detalhe + " | Justificativa: " + objInventario_Serie_Situacao.Mantida_Justificativa;
                }
            }
            else if (objInventario_Serie_Situacao.Exige_Decisao)
            {
                objInventario_Serie_Situacao.Situacao_Descricao += " (EXIGE DECISÃO)";
            }

            return objInventario_Serie_Situacao;
        }

        /// <summary>
        /// Matching is exact and case-sensitive. Any other text, including the empty string from a
        /// DBNull column, maps to Sem_Historico.
        /// </summary>
        private static eInventario_Serie_Situacao Converter_Situacao(string sSituacao)
        {
            switch (sSituacao)
            {
                case "OK": return eInventario_Serie_Situacao.Ok;
                case "ENTROU_APOS": return eInventario_Serie_Situacao.Entrou_Apos;
                case "SAIU_NO_ALMOXARIFADO": return eInventario_Serie_Situacao.Saiu_No_Almoxarifado;
                case "EM_OUTRO_ALMOXARIFADO": return eInventario_Serie_Situacao.Em_Outro_Almoxarifado;
                case "ESTAVA_EM_OUTRO_ALMOXARIFADO": return eInventario_Serie_Situacao.Estava_Em_Outro_Almoxarifado;
                case "SAIU_POR_OUTRO_ALMOXARIFADO": return eInventario_Serie_Situacao.Saiu_Por_Outro_Almoxarifado;
                case "MOVIMENTADO_APOS_EM_OUTRO": return eInventario_Serie_Situacao.Movimentado_Apos_Em_Outro;
                case "SEM_SALDO": return eInventario_Serie_Situacao.Sem_Saldo;
                default: return eInventario_Serie_Situacao.Sem_Historico;
            }
        }

        /// <summary>
        /// Fills the two message lines and the short description and detail according to Situacao.
        /// It reads only fields that Montar has already set.
        /// </summary>
        private static void Montar_Mensagem(Inventario_Serie_Situacao objSituacao)
        {
            string sMontar_Datas = "";

            // With no movement date, sMontar_Datas stays empty, and every text that uses it ends
            // with its label only. Otherwise it holds day/month/year hour:minute, the description
            // and the warehouse, joined by " - ".
            if (objSituacao.Movimento_Data != DateTime.MinValue)
            {
                sMontar_Datas = string.Format("{0:dd/MM/yyyy HH:mm} - {1} - {2}", objSituacao.Movimento_Data, objSituacao.Movimento_Descricao, objSituacao.Movimento_Almoxarifado);
            }

            // Ok has no case, so all four texts stay empty. Sem_Saldo and Sem_Historico set only
            // the description and detail, leaving both message lines empty.
            switch (objSituacao.Situacao)
            {
                case eInventario_Serie_Situacao.Entrou_Apos:

                    objSituacao.Mensagem_Linha_1 = "Este número de série ENTROU APÓS a data do inventário e não pode ser inserido.";
                    objSituacao.Mensagem_Linha_2 = "Entrada: " + sMontar_Datas;

                    objSituacao.Situacao_Descricao = "Entrou após a data do inventário";
                    objSituacao.Situacao_Detalhe = sMontar_Datas;

                    break;

                case eInventario_Serie_Situacao.Saiu_No_Almoxarifado:

                    objSituacao.Mensagem_Linha_1 = "Este número de série JÁ SAIU ANTES da data do inventário e não pode ser inserido.";
                    objSituacao.Mensagem_Linha_2 = "Saída: " + sMontar_Datas;

                    objSituacao.Situacao_Descricao = "Saiu deste almoxarifado antes da data do inventário";
                    objSituacao.Situacao_Detalhe = sMontar_Datas;

                    break;

                case eInventario_Serie_Situacao.Em_Outro_Almoxarifado:

                    // The message is split over two lines, and the other warehouse appears in
                    // brackets on the second.
                    objSituacao.Mensagem_Linha_1 = "Este número de série está registrado em outro";
                    objSituacao.Mensagem_Linha_2 = "almoxarifado [" + objSituacao.Outro_Almoxarifado + "] e não pode ser inserido.";

                    objSituacao.Situacao_Descricao = "Está em outro almoxarifado";
                    objSituacao.Situacao_Detalhe = objSituacao.Outro_Almoxarifado;

                    break;

                case eInventario_Serie_Situacao.Estava_Em_Outro_Almoxarifado:

                    objSituacao.Mensagem_Linha_1 = "Na data do inventário este número de série estava em outro";
                    objSituacao.Mensagem_Linha_2 = "almoxarifado [" + objSituacao.Outro_Almoxarifado + "] e não pode ser inserido.";

                    objSituacao.Situacao_Descricao = "Estava em outro almoxarifado na data do inventário";
                    objSituacao.Situacao_Detalhe = objSituacao.Outro_Almoxarifado;

                    break;

                case eInventario_Serie_Situacao.Saiu_Por_Outro_Almoxarifado:

                    objSituacao.Mensagem_Linha_1 = "Este número de série JÁ SAIU por OUTRO ALMOXARIFADO e não pode ser inserido.";
                    objSituacao.Mensagem_Linha_2 = "Saída: " + sMontar_Datas;

                    objSituacao.Situacao_Descricao = "Saiu por outro almoxarifado";
                    objSituacao.Situacao_Detalhe = sMontar_Datas;

                    break;

                case eInventario_Serie_Situacao.Movimentado_Apos_Em_Outro:

                    objSituacao.Mensagem_Linha_1 = "Este número de série só tem movimento APÓS a data do inventário, em outro almoxarifado.";
                    objSituacao.Mensagem_Linha_2 = "Movimento: " + sMontar_Datas;

                    objSituacao.Situacao_Descricao = "Só movimentado após a data do inventário, em outro almoxarifado";
                    objSituacao.Situacao_Detalhe = sMontar_Datas;

                    break;

                case eInventario_Serie_Situacao.Sem_Saldo:

                    objSituacao.Situacao_Descricao = "Sem saldo neste almoxarifado na data do inventário";
                    objSituacao.Situacao_Detalhe = sMontar_Datas;

                    break;

                case eInventario_Serie_Situacao.Sem_Historico:

                    objSituacao.Situacao_Descricao = "Sem histórico de movimento";

                    break;
            }
        }
    }

    /// <summary>
    /// Result of one situation query row. Movimento_Data and Mantida_Data use DateTime.MinValue to
    /// mean "none", and Montar and Montar_Mensagem test for that value. The message and description
    /// fields are filled by Montar_Mensagem and Montar.
    /// </summary>
    public class Inventario_Serie_Situacao
    {
        public string Lote_Numero { get; set; } = "";
        public string Produto_Pkey { get; set; } = "";
        public eInventario_Serie_Situacao Situacao { get; set; }
        public bool Bloqueia { get; set; }
        public decimal Saldo_Almoxarifado { get; set; }
        public decimal Saldo_Global { get; set; }
        public DateTime Movimento_Data { get; set; } = DateTime.MinValue;
        public string Movimento_Descricao { get; set; } = "";
        public string Movimento_Almoxarifado { get; set; } = "";
        public string Outro_Almoxarifado { get; set; } = "";
        public bool Contada { get; set; }
        public DateTime Mantida_Data { get; set; } = DateTime.MinValue;
        public bool Exige_Decisao { get; set; }
        public string Mantida_Justificativa { get; set; } = "";

        public string Mensagem_Linha_1 { get; set; } = "";
        public string Mensagem_Linha_2 { get; set; } = "";

        public string Situacao_Descricao { get; set; } = "";
        public string Situacao_Detalhe { get; set; } = "";
    }
}
