/*
 * Adjusts the receivable duplicatas that an own-issued invoice created in the financial module,
 * through three operations. One loads and changes the due date of a single duplicata. One replaces
 * every duplicata of the note with a new installment plan. One deletes a single duplicata. Every
 * public entry point first runs _Conferir_Nota, then works on its own new connection, mostly
 * through _Executar, which commits only when the delegate returns null. Redefinition has two
 * calls: Preparar_Redefinicao builds an editable Titulo_Parcelado without a transaction, and
 * Redefinir rechecks everything inside a transaction before deleting and rewriting. Failures come
 * back as returned Exception values instead of being thrown; business refusals use
 * MensagemInformativa_Exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CALTARIX;
using CALTARIX.Exceptions;
using BriveVan.Global;
using BriveVan.Negocios.Financeiro.Titulo_Parcelado;
using BriveVan.Objetos;

namespace BriveVan.Negocios.DFe.Nota_Fiscal_Propria
{
    // Ajustes ao que a nota gerou no financeiro: redefinir as duplicatas de uma
    // nota ainda não autorizada, trocar o vencimento de uma duplicata ou excluir
    // duplicata a duplicata.
    public static class Nota_Fiscal_Propria_Duplicatas
    {
        /// <summary>
        /// Snapshot of one duplicata for the due-date screen, filled only by _Montar_Situacao from
        /// the first row the load procedure returns; setters are internal, so callers outside the
        /// assembly can only read it.
        /// </summary>
        public class Vencimento_Situacao
        {
            public decimal Valor { get; internal set; }
            /// <summary>
            /// Count read from the "Remessas" column; any value above zero turns on the CNAB
            /// warnings in Aviso_Banco.
            /// </summary>
            public int Remessas { get; internal set; }
            public bool Nota_Autorizada { get; internal set; }
            /// <summary>
            /// Copied straight from the procedure's "Original_Editavel" column; nothing in this
            /// class reads it, so the caller decides what to do with it.
            /// </summary>
            public bool Original_Editavel { get; internal set; }

            /// <summary>
            /// Picks one of four texts, checking the combined case first: with nosso número "123"
            /// and 2 remittances the first message is returned; with "123" and 0 remittances the
            /// reprint message; with no nosso número and 0 remittances an empty string, meaning no
            /// warning.
            /// </summary>
            public string Aviso_Banco
            {
                get
                {
                    if (this.Nosso_Numero != string.Empty && this.Remessas > 0)
                        return "A duplicata tem boleto (nosso número " + this.Nosso_Numero + ") e já foi enviada em remessa CNAB. O banco continua com o vencimento antigo até uma nova instrução.";
                    if (this.Remessas > 0)
                        return "A duplicata já foi enviada em remessa CNAB. O banco continua com o vencimento antigo até uma nova instrução.";
                    if (this.Nosso_Numero != string.Empty)
                        return "A duplicata tem boleto (nosso número " + this.Nosso_Numero + "). Reimprima o boleto com o vencimento novo.";
                    return string.Empty;
                }
            }

            /// <summary>
            /// DateTime.MinValue is the "no date" marker here, the same value _Data returns for a
            /// DBNull column, so these defaults and a null database date look alike.
            /// </summary>
            public string Documento { get; internal set; } = string.Empty;
            public DateTime Emissao { get; internal set; } = DateTime.MinValue;
            public DateTime Original { get; internal set; } = DateTime.MinValue;
            public DateTime Atual { get; internal set; } = DateTime.MinValue;
            /// <summary>
            /// Filled with ToString on the column, so a DBNull becomes an empty string and
            /// Aviso_Banco treats it as "no boleto".
            /// </summary>
            public string Nosso_Numero { get; internal set; } = string.Empty;
        }

        /// <summary>
        /// Only checks that the note is loaded and not cancelled, so authorized notes can still be
        /// read. It runs without a transaction. objSituacao stays null on every error path, because
        /// objCarga is assigned only after a row was found.
        /// </summary>
        public static Exception Carregar_Vencimento(Nota_Fiscal_Propria objNota, string sTore_Pkey, out Vencimento_Situacao objSituacao)
        {
            // Set before any early return, as the language requires for out parameters.
            objSituacao = null;

            Exception objExcecao = _Conferir_Nota(objNota, false);
            if (objExcecao != null) return objExcecao;

            // Captured by the delegate, because _Executar can hand back only an Exception; the
            // loaded result leaves the lambda through this local.
            Vencimento_Situacao objCarga = null;

            objExcecao = _Executar(false, delegate (ConexaoSqlClient objConexao)
            {
                Stored_Procedure objSP = new Stored_Procedure("sp_uscNota_Fiscal_Propria_Cobranca_Vencimento_Carregar");
                objSP.Adicionar_Parametro("@fiou_id", System.Data.SqlDbType.Int, objNota.Cabecalho.Nota_Fiscal.ID, false);
                // A null key is sent as an empty string instead of failing here, and surrounding
                // spaces are trimmed before the Char parameter is built.
                objSP.Adicionar_Parametro("@tore_pkey", System.Data.SqlDbType.Char, (sTore_Pkey ?? string.Empty).Trim(), false);
                objConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

                System.Data.DataTable dtDuplicata = objSP.Retorno_DataSet.Tables[0];

                // No row means the key does not belong to this note or was deleted, so a message
                // is returned instead of reading Rows[0].
                if (dtDuplicata.Rows.Count == 0)
                    return new MensagemInformativa_Exception("A duplicata não foi localizada nesta nota. Ela pode ter sido excluída por outro usuário.");

                objCarga = _Montar_Situacao(dtDuplicata);

                return null;
            });

            objSituacao = objCarga;

            return objExcecao;
        }

        /// <summary>
        /// Reads only the first row, by column name. A DBNull in Valor, Remessas or the boolean
        /// columns makes Convert throw, and that exception reaches the caller through the catch in
        /// _Executar.
        /// </summary>
        private static Vencimento_Situacao _Montar_Situacao(System.Data.DataTable dtDuplicata)
        {
            System.Data.DataRow dr = dtDuplicata.Rows[0];
            
            return new Vencimento_Situacao()
            {
                Documento = dr["Documento"].ToString(),
                Valor = Convert.ToDecimal(dr["Valor"]),
                Emissao = _Data(dr["Emissao"]),
                Original = _Data(dr["Original"]),
                Atual = _Data(dr["Atual"]),
                Nosso_Numero = dr["Nosso_Numero"].ToString(),
                Remessas = Convert.ToInt32(dr["Remessas"]),
                Nota_Autorizada = Convert.ToBoolean(dr["Nota_Autorizada"]),
                Original_Editavel = Convert.ToBoolean(dr["Original_Editavel"])
            };
        }

        // Troca o vencimento de uma duplicata; o vencimento original só é
        // enviado quando informado.
        public static Exception Alterar_Vencimento(Nota_Fiscal_Propria objNota, string sTore_Pkey, DateTime? dOriginal, DateTime dAtual, string sFonte)
        {
            // False skips the editability check: a due date can be changed on an authorized note,
            // and only an unloaded or cancelled note is refused.
            Exception objExcecao = _Conferir_Nota(objNota, false);
            if (objExcecao != null) return objExcecao;

            // MinValue is the "not informed" value, so it is refused before any connection is
            // opened.
            if (dAtual == DateTime.MinValue)
                return new MensagemInformativa_Exception("Informe o vencimento atual.");

            // Runs in a transaction so the save and the event log commit together; a returned
            // message rolls both back.
            return _Executar(true, delegate (ConexaoSqlClient objConexao)
            {
                Stored_Procedure objSP = new Stored_Procedure("sp_Negocios_Nota_Fiscal_Propria_Duplicata_Vencimento_Salvar");
                objSP.Adicionar_Parametro("@fiou_id", System.Data.SqlDbType.Int, objNota.Cabecalho.Nota_Fiscal.ID, false);
                objSP.Adicionar_Parametro("@tore_pkey", System.Data.SqlDbType.Char, (sTore_Pkey ?? string.Empty).Trim(), false);
                // The original date is sent, without its time part, only when it has a value other
                // than MinValue; otherwise DBNull goes, so the procedure receives no original
                // date.
                objSP.Adicionar_Parametro("@Original", System.Data.SqlDbType.DateTime, dOriginal.HasValue && dOriginal.Value != DateTime.MinValue ? (object)dOriginal.Value.Date : System.DBNull.Value, false);
                objSP.Adicionar_Parametro("@Atual", System.Data.SqlDbType.DateTime, dAtual.Date, false);
                objSP.Adicionar_Parametro("@sessa_id", System.Data.SqlDbType.Int, GlobalUtil.Sessao.Sessao_Atual.ID, false);
                objConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

                // The procedure is expected to always return one row holding Problema plus the
                // dates as they were before the change; a non-empty Problema is a business refusal
                // that becomes a message and a rollback.
                System.Data.DataRow dr = objSP.Retorno_DataSet.Tables[0].Rows[0];

                string sProblema = dr["Problema"].ToString().Trim();

                if (sProblema != string.Empty)
                    return new MensagemInformativa_Exception(sProblema);

                DateTime dOriginal_Antes = _Data(dr["Original_Antes"]);
                DateTime dAtual_Antes = _Data(dr["Atual_Antes"]);
                // Text of the new original date for the log: the given date, or the unchanged
                // previous one. For example, with no original given and a previous original of day
                // D, the entry reads "D -> D".
                string sOriginal_Depois = dOriginal.HasValue ? dOriginal.Value.ToString("dd/MM/yyyy") : dOriginal_Antes.ToString("dd/MM/yyyy");

                // Logged on the same connection inside the open transaction, so the event commits
                // or rolls back together with the change when _Executar finishes.
                GlobalUtil.Seguranca.Registrar_Evento(
                    objConexao,
                    Objetos.Eventos.eEventos.Nota_Fiscal_Propria_Duplicata_Vencimento,
                    sFonte,
                    objNota.Cabecalho.Nota_Fiscal.Numero,
                    sTore_Pkey.Trim(),
                    string.Format("Vencimento da duplicata alterado para {0:dd/MM/yyyy}", dAtual),
                    null,
                    new KeyValuePair<string, string>("Nota", objNota.Cabecalho.Nota_Fiscal.Numero),
                    new KeyValuePair<string, string>("Vencimento_Original", string.Format("{0:dd/MM/yyyy} -> {1}", dOriginal_Antes, sOriginal_Depois)),
                    new KeyValuePair<string, string>("Vencimento_Atual", string.Format("{0:dd/MM/yyyy} -> {1:dd/MM/yyyy}", dAtual_Antes, dAtual)));

                return null;
            });
        }

        /// <summary>
        /// Redefinição do que a nota gerou no financeiro.
        /// </summary>
        public class Redefinicao
        {
            /// <summary>
            /// Carries the note's data from Preparar_Redefinicao to Redefinir; Parcelado is the
            /// plan the user edits between the two calls.
            /// </summary>
            public string Nota_Pkey { get; internal set; } = string.Empty;
            public string Numero { get; internal set; } = string.Empty;
            public DateTime Emissao { get; internal set; } = DateTime.MinValue;
            /// <summary>
            /// The note's Total_Liquido rounded to two places; Redefinir compares the edited plan's
            /// total against a freshly reloaded value of this.
            /// </summary>
            public decimal Total { get; internal set; }
            /// <summary>
            /// Unrounded sum of the current duplicata values, kept for display; no check in this
            /// class uses it.
            /// </summary>
            public decimal Total_Atuais { get; internal set; }
            /// <summary>
            /// One "Documento date value" text per current duplicata, written to the log as the
            /// previous duplicatas.
            /// </summary>
            public List<string> Atuais { get; internal set; } = new List<string>();
            public Titulo_Parcelado Parcelado { get; internal set; }
        }

        /// <summary>
        /// Requires an editable note and only reads, on a plain connection. It copies the first
        /// current duplicata as the model title and overrides its emission, document, value and
        /// note link. It then adds one parcel per current duplicata, so the starting plan mirrors
        /// what exists today. objRedefinicao is set only when every step succeeds.
        /// </summary>
        public static Exception Preparar_Redefinicao(Nota_Fiscal_Propria objNota, out Redefinicao objRedefinicao)
        {
            objRedefinicao = null;

            Exception objExcecao = _Conferir_Nota(objNota, true);
            if (objExcecao != null) return objExcecao;

            ConexaoSqlClient objConexao = null;

            try
            {
                objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);

                Redefinicao objCarga;
                List<string> lstPkeys;

                // When this returns null, the note had at least one duplicata, which makes
                // lstPkeys[0] below safe to read.
                objExcecao = _Carregar_Redefinicao(objConexao, objNota, out objCarga, out lstPkeys);
                if (objExcecao != null) return objExcecao;

                // parcelado copiado da primeira duplicata, com a emissão, o
                // número e o total da nota
                clsTitulo_Receber objModelo = new clsTitulo_Receber(GlobalUtil.Sessao.Sessao_Atual, objConexao) { Pkey = lstPkeys[0] };
                objModelo.Carregar();

                clsTitulo_Receber objTitulo = Financeiro.Titulo_Receber.Titulo_Receber_Cabecalho.Copiar_Para_Novo(objModelo, GlobalUtil.Sessao.Sessao_Atual);
                objTitulo.Data_Emissao = objCarga.Emissao.Date;
                // The document is the note number followed by the literal suffix "/@P".
                objTitulo.Documento = objCarga.Numero + "/@P";
                objTitulo.Valor_Emissao = objCarga.Total;
                objTitulo.Nota_Fiscal_Propria = new clsNota_Fiscal_Propria(GlobalUtil.Sessao.Sessao_Atual) { Pkey = objCarga.Nota_Pkey };

                Titulo_Parcelado objParcelado = new Titulo_Parcelado(GlobalUtil.Sessao.Sessao_Atual, objConexao);

                objExcecao = objParcelado.Novo_Com_Modelo(objTitulo);
                if (objExcecao != null) return objExcecao;

                // Set here and again in Redefinir, so a plan edited between the two calls still
                // has it off when validated.
                objParcelado.Emissao_Acompanha = false;

                // Reads the same procedure a second time. Each duplicata row adds its tore_id to
                // the substituted titles and becomes a parcel with the same due date and value.
                foreach (System.Data.DataRow dr in _Ler_Atuais(objConexao, objNota).Tables[1].Rows)
                {
                    objParcelado.Titulos_Substituidos.Add(Convert.ToInt32(dr["tore_id"]));
                    objParcelado.Parcelas.Add(new Titulo_Parcelado_Parcela
                    {
                        Vencimento = _Data(dr["Vencimento"]).Date,
                        Valor = Convert.ToDecimal(dr["Valor"])
                    });
                }

                // Any error here aborts the preparation, and objRedefinicao stays null.
                objExcecao = objParcelado.Aplicar_Emissoes();
                if (objExcecao != null) return objExcecao;

                objCarga.Parcelado = objParcelado;
                objRedefinicao = objCarga;

                return null;
            }
            catch(Exception ex)
            {
                return ex;
            }
            finally
            {
                // Closes the connection on success and on error alike; no transaction was opened,
                // so there is nothing to roll back.
                if (!(objConexao is null) && objConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    objConexao.Fechar();
            }
        }

        /// <summary>
        /// Checks run cheapest first: the note, the prepared plan, Validar, then the emission date
        /// of each parcel. After that it reloads and rechecks inside a transaction, deletes the old
        /// duplicatas, writes the new parcels, logs and commits. iParcelas counts the created
        /// titles and stays 0 on any failure.
        /// </summary>
        public static Exception Redefinir(Nota_Fiscal_Propria objNota, Redefinicao objRedefinicao, string sFonte, out int iParcelas)
        {
            iParcelas = 0;

            Exception objExcecao = _Conferir_Nota(objNota, true);
            if (objExcecao != null) return objExcecao;

            if (objRedefinicao is null || objRedefinicao.Parcelado is null)
                return new MensagemInformativa_Exception("A redefinição não foi preparada.");

            Titulo_Parcelado objParcelado = objRedefinicao.Parcelado;
            objParcelado.Emissao_Acompanha = false;

            objExcecao = objParcelado.Validar();
            if (objExcecao != null) return objExcecao;

            // Only the first parcel whose emission date differs from the note's is reported; the
            // times of day are ignored in the comparison.
            Titulo_Parcelado_Parcela objFora = objParcelado.Parcelas.FirstOrDefault(x => x.Emissao.Date != objRedefinicao.Emissao.Date);

            if (objFora != null)
                return new MensagemInformativa_Exception(string.Format("Parcela {0}: a emissão da duplicata é a da nota ({1:dd/MM/yyyy}). Ajuste a emissão da parcela.", objFora.Parcela, objRedefinicao.Emissao));

            ConexaoSqlClient objConexao = null;

            bool bTransacao = false;

            try
            {
                objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                objConexao.Transacao_Begin();
                bTransacao = true;

                Redefinicao objAtual;
                List<string> lstPkeys;

                // Repeats the checks of the preparation, now inside the transaction, so the note's
                // state used below cannot change before the commit.
                objExcecao = _Carregar_Redefinicao(objConexao, objNota, out objAtual, out lstPkeys);

                // o total vale dentro da transação: olhado antes, uma nota
                // alterada nesse meio tempo é apagada e recriada no lugar dela
                if (objExcecao == null && objAtual.Total != objParcelado.Valor_Total)
                {
                    // For example, a plan summing 1000.00 against a reloaded total of 1200.00
                    // produces this message and nothing is deleted.
                    objExcecao = new MensagemInformativa_Exception(string.Format(
                        "O total da nota mudou depois que a redefinição foi aberta ({0:N2} para {1:N2}). Nada foi gravado. Abra a redefinição de novo.",
                        objParcelado.Valor_Total,
                        objAtual.Total));
                }

                // Both the load error and the total mismatch come here; clearing bTransacao keeps
                // the catch block from rolling back a second time.
                if (objExcecao != null)
                {
                    objConexao.Transacao_Rollback();
                    bTransacao = false;
                    return objExcecao;
                }

                // The keys come from the reload inside the transaction, not from preparation time,
                // so the duplicatas deleted are the ones that exist now.
                foreach (string sPkey in lstPkeys)
                {
                    Stored_Procedure objSP = new Stored_Procedure("sp_Negocios_Exclusao_Titulo_Receber_Excluir");
                    objSP.Adicionar_Parametro("@tore_pkey", System.Data.SqlDbType.Char, sPkey, false);
                    objConexao.Executar_Stored_Procedure(objSP);
                }

                // The plan was built on the preparation's connection, which is already closed; it
                // must write on this transactional one.
                objParcelado.Conexao = objConexao;

                // The lot number is taken on the same connection, inside the transaction.
                int iLote = clsMovimento_Financeiro_Lote.Pegar_Proximo(objConexao);

                // Returns the IDs of the titles created, which go into the log and into iParcelas.
                List<int> iTitulos = objParcelado.Gravar_Parcelas(iLote, null, null, out string sContranota);

                GlobalUtil.Seguranca.Registrar_Evento(
                    objConexao,
                    Objetos.Eventos.eEventos.Nota_Fiscal_Propria_Duplicatas_Redefinidas,
                    sFonte,
                    objAtual.Numero,
                    objAtual.Nota_Pkey,
                    string.Format("{0} duplicata(s) trocada(s) por {1}, total {2:N2}", lstPkeys.Count, iTitulos.Count, objParcelado.Valor_Total),
                    null,
                    new KeyValuePair<string, string>("Nota", objAtual.Numero),
                    new KeyValuePair<string, string>("Total", objParcelado.Valor_Total.ToString("N2")),
                    new KeyValuePair<string, string>("Duplicatas_Anteriores", string.Join(" | ", objAtual.Atuais)),
                    new KeyValuePair<string, string>("Duplicatas_Novas", string.Join(" | ", objParcelado.Parcelas.Select(p => string.Format("{0} {1:dd/MM/yyyy} {2:N2}", p.Documento, p.Vencimento, p.Valor)))),
                    new KeyValuePair<string, string>("Lote", iLote.ToString()),
                    new KeyValuePair<string, string>("Titulos_Gerados", string.Join(",", iTitulos)));

                // The commit comes after the event log, so the financial changes and their log
                // become permanent together.
                objConexao.Transacao_Commit(false);
                bTransacao = false;

                iParcelas = iTitulos.Count;

                return null;
            }
            catch(Exception ex)
            {
                // Rolls back only while the transaction is still marked open and the connection is
                // usable.
                if (bTransacao && !(objConexao is null) && objConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    objConexao.Transacao_Rollback();

                return ex;
            }
            finally
            {
                if (!(objConexao is null) && objConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    objConexao.Fechar();
            }
        }

        /// <summary>
        /// Shared by preparation, redefinition and deletion. Tables[0] holds the note row
        /// (fiou_pkey, Numero, Emissao, Total_Liquido, Editavel), and Tables[1] holds one row per
        /// duplicata (tore_pkey, tore_id, Documento, Vencimento, Valor).
        /// </summary>
        private static System.Data.DataSet _Ler_Atuais(ConexaoSqlClient objConexao, Nota_Fiscal_Propria objNota)
        {
            Stored_Procedure objSP = new Stored_Procedure("sp_Negocios_Nota_Fiscal_Propria_Duplicatas_Redefinir_Carregar");
            objSP.Adicionar_Parametro("@fiou_id", System.Data.SqlDbType.Int, objNota.Cabecalho.Nota_Fiscal.ID, false);
            objConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

            return objSP.Retorno_DataSet;
        }

        /// <summary>
        /// Both out values are never null. Missing note, non-editable note, no duplicatas and zero
        /// total stop at once; blocking problems are collected across all duplicatas and returned
        /// as one message.
        /// </summary>
        private static Exception _Carregar_Redefinicao(ConexaoSqlClient objConexao, Nota_Fiscal_Propria objNota, out Redefinicao objCarga, out List<string> lstPkeys)
        {
            objCarga = new Redefinicao();
            lstPkeys = new List<string>();

            System.Data.DataSet objRetorno = _Ler_Atuais(objConexao, objNota);

            if (objRetorno.Tables[0].Rows.Count == 0)
                return new MensagemInformativa_Exception("A nota não foi localizada. Ela pode ter sido excluída por outro usuário.");

            System.Data.DataRow drNota = objRetorno.Tables[0].Rows[0];

            if (!Convert.ToBoolean(drNota["Editavel"]))
                return new MensagemInformativa_Exception("As duplicatas não podem ser redefinidas: a nota foi autorizada, foi cancelada ou mudou de situação.");

            objCarga.Nota_Pkey = drNota["fiou_pkey"].ToString().Trim();
            objCarga.Numero = drNota["Numero"].ToString().Trim();
            objCarga.Emissao = _Data(drNota["Emissao"]);
            // Rounded half away from zero: 100.005 becomes 100.01, and 100.004 becomes 100.00.
            objCarga.Total = Math.Round(Convert.ToDecimal(drNota["Total_Liquido"]), 2, MidpointRounding.AwayFromZero);

            if (objRetorno.Tables[1].Rows.Count == 0)
                return new MensagemInformativa_Exception("A nota não tem duplicatas para redefinir.");

            if (objCarga.Total <= 0)
                return new MensagemInformativa_Exception("O total da nota está zerado: não há o que dividir em duplicatas.");

            // The "FINANCEIRO" period is loaded once and reused for the note and for every
            // duplicata.
            clsPeriodo_Permitido objPeriodo = new clsPeriodo_Permitido(GlobalUtil.Sessao.Sessao_Atual, objConexao) { ID = "FINANCEIRO" };
            objPeriodo.Carregar();

            List<string> lstProblemas = new List<string>();

            // as duplicatas novas levam a emissão da nota, que não pode cair
            // num período fechado
            if (!objPeriodo.Eh_Data_Permitida(objCarga.Emissao))
                lstProblemas.Add(string.Format("A emissão da nota ({0:dd/MM/yyyy}) está fora do período financeiro permitido, e as duplicatas novas teriam essa emissão.", objCarga.Emissao));

            foreach (System.Data.DataRow dr in objRetorno.Tables[1].Rows)
            {
                string sPkey = dr["tore_pkey"].ToString().Trim();

                lstPkeys.Add(sPkey);
                objCarga.Atuais.Add(string.Format("{0} {1:dd/MM/yyyy} {2:N2}", dr["Documento"], _Data(dr["Vencimento"]), Convert.ToDecimal(dr["Valor"])));
                objCarga.Total_Atuais += Convert.ToDecimal(dr["Valor"]);

                Stored_Procedure objSP = new Stored_Procedure("sp_Negocios_Exclusao_Titulo_Receber_Carregar");
                objSP.Adicionar_Parametro("@tore_pkey", System.Data.SqlDbType.Char, sPkey, false);
                objConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

                // A duplicata with no row in the exclusion check is added to the keys without any
                // blocking check.
                if (objSP.Retorno_DataSet.Tables[0].Rows.Count == 0) continue;

                string sMotivo = _Motivo_Bloqueio(objSP.Retorno_DataSet.Tables[0].Rows[0], objPeriodo);

                if (sMotivo != string.Empty)
                    lstProblemas.Add(sMotivo);
            }

            // With two problems the message is the header, a blank line, then "- first" and "-
            // second" on separate lines.
            if (lstProblemas.Count > 0)
                return new MensagemInformativa_Exception("As duplicatas não podem ser redefinidas:" + Environment.NewLine + Environment.NewLine + "- " + string.Join(Environment.NewLine + "- ", lstProblemas));

            return null;
        }

        /// <summary>
        /// Returns only the first reason found, in this fixed order, or an empty string when
        /// nothing blocks. Com_Boleto blocks only at exactly 1; every other counter blocks at any
        /// value above zero.
        /// </summary>
        private static string _Motivo_Bloqueio(System.Data.DataRow dr, clsPeriodo_Permitido objPeriodo)
        {
            string sDuplicata = "A duplicata " + dr["Documento"].ToString().Trim();

            if (Convert.ToInt32(dr["Outros_Movimentos"]) > 0)
                return string.Format("{0} tem {1} movimento(s) além da emissão (pagamento, desconto, juros ou lançamento bancário).", sDuplicata, dr["Outros_Movimentos"]);

            if (Convert.ToInt32(dr["Renegociado_Agrupado"]) > 0 || Convert.ToInt32(dr["Renegociado_Original"]) > 0)
                return sDuplicata + " está numa renegociação.";

            if (Convert.ToInt32(dr["Em_CNAB"]) > 0)
                return sDuplicata + " está em remessa CNAB.";

            if (Convert.ToInt32(dr["Com_Boleto"]) == 1)
                return sDuplicata + " tem boleto emitido (nosso número).";

            if (Convert.ToInt32(dr["Com_Taxa"]) > 0)
                return sDuplicata + " tem taxa administrativa lançada no contas a pagar.";

            if (Convert.ToInt32(dr["Em_Serasa"]) > 0)
                return sDuplicata + " foi enviada ao Serasa.";

            if (Convert.ToInt32(dr["Outros_Vinculos"]) > 0)
                return sDuplicata + " tem registros ligados a ela (cobrança, cartão, cheque, junção, protesto ou comissão específica).";

            // a emissão da duplicata também tem de cair num período financeiro
            // permitido
            DateTime dEmissao = _Data(dr["Data_Emissao"]);

            // A duplicata without an emission date skips the period check.
            if (dEmissao != DateTime.MinValue && !objPeriodo.Eh_Data_Permitida(dEmissao))
                return string.Format("{0} tem emissão ({1:dd/MM/yyyy}) fora do período financeiro permitido.", sDuplicata, dEmissao);

            return string.Empty;
        }

        // Remove uma duplicata da nota, se nada a prende.
        public static Exception Excluir(Nota_Fiscal_Propria objNota, string sTore_Pkey, string sFonte)
        {
            Exception objExcecao = _Conferir_Nota(objNota, true);
            if (objExcecao != null) return objExcecao;

            // Trimmed so it matches the trimmed tore_pkey values compared below.
            string sPkey = (sTore_Pkey ?? string.Empty).Trim();

            if (sPkey == string.Empty)
                return new MensagemInformativa_Exception("Escolha a duplicata.");

            return _Executar(true, delegate (ConexaoSqlClient objConexao)
            {
                System.Data.DataSet objRetorno = _Ler_Atuais(objConexao, objNota);

                if (objRetorno.Tables[0].Rows.Count == 0)
                    return new MensagemInformativa_Exception("A nota não foi localizada. Ela pode ter sido excluída por outro usuário.");

                System.Data.DataRow drNota = objRetorno.Tables[0].Rows[0];

                if (!Convert.ToBoolean(drNota["Editavel"]))
                    return new MensagemInformativa_Exception("A duplicata não pode ser excluída: a nota foi autorizada, foi cancelada ou mudou de situação.");

                System.Data.DataRow drDuplicata = null;

                // The loop does not stop at a match, so if a key repeats, the last matching row is
                // used.
                foreach (System.Data.DataRow dr in objRetorno.Tables[1].Rows)
                    if (dr["tore_pkey"].ToString().Trim() == sPkey)
                        drDuplicata = dr;

                if (drDuplicata is null)
                    return new MensagemInformativa_Exception("A duplicata não foi localizada nesta nota. Ela pode ter sido excluída por outro usuário.");

                Stored_Procedure objSP = new Stored_Procedure("sp_Negocios_Exclusao_Titulo_Receber_Carregar");
                objSP.Adicionar_Parametro("@tore_pkey", System.Data.SqlDbType.Char, sPkey, false);
                objConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

                // When the check returns no row, the deletion goes ahead without blocking checks,
                // and the period is loaded only when it is needed.
                if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
                {
                    clsPeriodo_Permitido objPeriodo = new clsPeriodo_Permitido(GlobalUtil.Sessao.Sessao_Atual, objConexao) { ID = "FINANCEIRO" };
                    objPeriodo.Carregar();

                    string sMotivo = _Motivo_Bloqueio(objSP.Retorno_DataSet.Tables[0].Rows[0], objPeriodo);

                    if (sMotivo != string.Empty)
                        return new MensagemInformativa_Exception(sMotivo + " Ela não pode ser excluída.");
                }

                Stored_Procedure objSP_Exclui = new Stored_Procedure("sp_Negocios_Exclusao_Titulo_Receber_Excluir");
                objSP_Exclui.Adicionar_Parametro("@tore_pkey", System.Data.SqlDbType.Char, sPkey, false);
                objConexao.Executar_Stored_Procedure(objSP_Exclui);

                string sDuplicata = string.Format("{0} {1:dd/MM/yyyy} {2:N2}", drDuplicata["Documento"], _Data(drDuplicata["Vencimento"]), Convert.ToDecimal(drDuplicata["Valor"]));

                // Duplicatas_Restantes is the count read before the deletion minus one: with 3
                // duplicatas it logs 2.
                GlobalUtil.Seguranca.Registrar_Evento(
                    objConexao,
                    Objetos.Eventos.eEventos.Nota_Fiscal_Propria_Duplicata_Excluida,
                    sFonte,
                    drNota["Numero"].ToString().Trim(),
                    sPkey,
                    "Duplicata " + drDuplicata["Documento"].ToString().Trim() + " excluída",
                    null,
                    new KeyValuePair<string, string>("Nota", drNota["Numero"].ToString().Trim()),
                    new KeyValuePair<string, string>("Duplicata", sDuplicata),
                    new KeyValuePair<string, string>("Duplicatas_Restantes", (objRetorno.Tables[1].Rows.Count - 1).ToString()));

                return null;
            });
        }

        /// <summary>
        /// Checks in order: loaded, editable only when bEditavel is true (redefinition and
        /// deletion), and not cancelled, which is refused in every case.
        /// </summary>
        private static Exception _Conferir_Nota(Nota_Fiscal_Propria objNota, bool bEditavel)
        {
            if (objNota is null || !objNota.Carregado)
                return new MensagemInformativa_Exception("A nota fiscal não está carregada.");

            if (bEditavel && !objNota.Permite_Editar)
                return new MensagemInformativa_Exception("As duplicatas não podem ser redefinidas nem excluídas: a nota já foi autorizada, foi cancelada ou não está numa situação que permita alteração.");

            if (objNota.Cabecalho.Nota_Fiscal.Situacao == clsNota_Fiscal_Propria.eNota_Propria_Situacao.Cancelada)
                return new MensagemInformativa_Exception("A nota está cancelada.");

            return null;
        }

        // Uma conexão por operação, com transação quando pede. Se a function
        // devolve ou estoura um erro, a transação volta, para nada ficar pela metade.
        private static Exception _Executar(bool bTransacao, Func<ConexaoSqlClient, Exception> fnExecutar)
        {
            ConexaoSqlClient objConexao = null;

            // Tracks whether a transaction is open, so each exit path rolls back or commits at
            // most once.
            bool bEmTransacao = false;

            try
            {
                objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);

                if (bTransacao)
                {
                    objConexao.Transacao_Begin();
                    bEmTransacao = true;
                }

                // A null result commits; a non-null result rolls back and is returned unchanged.
                Exception objExcecao = fnExecutar(objConexao);

                if (objExcecao != null)
                {
                    if (bEmTransacao)
                    {
                        objConexao.Transacao_Rollback();
                        bEmTransacao = false;
                    }

                    return objExcecao;
                }

                if (bEmTransacao)
                {
                    objConexao.Transacao_Commit(false);
                    bEmTransacao = false;
                }

                return null;
            }
            catch (Exception ex)
            {
                if (bEmTransacao && !(objConexao is null) && objConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    objConexao.Transacao_Rollback();

                return ex;
            }
            finally
            {
                if (!(objConexao is null) && objConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    objConexao.Fechar();
            }
        }

        /// <summary>
        /// Maps null and DBNull to MinValue and converts anything else; a value that is not a date
        /// makes Convert throw.
        /// </summary>
        private static DateTime _Data(object objValor)
        {
            if (objValor is null || objValor == DBNull.Value)
                return DateTime.MinValue;

            return Convert.ToDateTime(objValor);
        }
    }
}
