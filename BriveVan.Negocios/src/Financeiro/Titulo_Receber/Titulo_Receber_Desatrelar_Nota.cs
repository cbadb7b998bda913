/*
 * Detaches a receivable title from the invoice it is tied to, after checking that it can be, and
 * writes an audit event describing the change. Conferir and Desatrelar both go through _Carregar,
 * which reads the title and note state through a stored procedure and turns each blocking case
 * into a MensagemInformativa_Exception. Conferir only reports that state, while Desatrelar repeats
 * the check inside a transaction, calls the write procedure and records the event on the same
 * connection. _Executar owns the connection for each call: it begins the optional transaction,
 * commits when the work returns null and rolls back to the entry level otherwise. The public
 * methods return an exception or null instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using CALTARIX;
using CALTARIX.Exceptions;
using BriveVan.Global;
using BriveVan.Objetos.Eventos;

namespace BriveVan.Negocios.Financeiro.Titulo_Receber
{
    public static class Titulo_Receber_Desatrelar_Nota
    {
        /// <summary>
        /// Snapshot of one title's row from the load procedure. Setters are internal, so only this
        /// assembly fills it, and Conferir hands it to callers to show what Desatrelar would act
        /// on.
        /// </summary>
        public class Desatrelar_Info
        {
            public string Titulo_Pkey { get; internal set; } = string.Empty;
            /// <summary>
            /// _Carregar always sets this from the row, so int.MinValue remains only in an instance
            /// built elsewhere.
            /// </summary>
            public int Titulo_ID { get; internal set; } = int.MinValue;
            public string Documento { get; internal set; } = string.Empty;
            public string Nota_Pkey { get; internal set; } = string.Empty;
            public string Nota_Numero { get; internal set; } = string.Empty;
            public bool Zerar { get; internal set; }
            /// <summary>
            /// Text as returned by the procedure. Empty means no remessa and is shown in the audit
            /// as return-only.
            /// </summary>
            public string Remessas { get; internal set; } = string.Empty;
            public decimal Valor_Emissao { get; internal set; } = 0;
            public decimal Valor_Liquido { get; internal set; } = 0;
            public decimal Valor_Quitado { get; internal set; } = 0;
            public decimal Valor_Descontos { get; internal set; } = 0;
            public decimal Valor_Acrescimos { get; internal set; } = 0;
            public decimal Valor_Juros_Mora { get; internal set; } = 0;
            public decimal Movimento_Emissao { get; internal set; } = 0;
        }

        /// <summary>
        /// Runs the same checks as Desatrelar without a transaction or any write. objInfo is null
        /// whenever an exception is returned.
        /// </summary>
        public static System.Exception Conferir(string sTore_Pkey, out Desatrelar_Info objInfo)
        {
            objInfo = null;
            // A lambda cannot assign an out parameter, so the result goes through this local and
            // is copied out after _Executar returns.
            Desatrelar_Info objCarga = null;

            System.Exception objRetorno = _Executar(false, (objConexao) =>
            {
                return _Carregar(objConexao, sTore_Pkey, out objCarga);
            });

            objInfo = objCarga;
            return objRetorno;
        }

        public static System.Exception Desatrelar(string sTore_Pkey, string sMotivo, string sFonte)
        {
            // Blank or whitespace-only motives are rejected before any connection is opened.
            if (string.IsNullOrWhiteSpace(sMotivo))
            {
                return new MensagemInformativa_Exception("Informe o motivo para desatrelar o título da nota.");
            }

            return _Executar(true, (objConexao) =>
            {
                // Reloads and revalidates inside the transaction, so a title changed by another
                // user since Conferir is caught here. A returned error makes _Executar roll back.
                System.Exception objExcept = _Carregar(objConexao, sTore_Pkey, out Desatrelar_Info objInfo);

                if (objExcept != null)
                {
                    return objExcept;
                }

                Stored_Procedure objSP = new Stored_Procedure("sp_Negocios_Titulo_Receber_Desatrelar_Nota_Gravar");
                // Keys come from the freshly loaded row, already trimmed, not from the caller's
                // sTore_Pkey.
                objSP.Adicionar_Parametro("@tore_pkey", SqlDbType.Char, objInfo.Titulo_Pkey, false);
                objSP.Adicionar_Parametro("@fiou_pkey", SqlDbType.Char, objInfo.Nota_Pkey, false);
                objSP.Adicionar_Parametro("@Zerar", SqlDbType.Bit, objInfo.Zerar, false);
                // The session ID comes from the global session, not from any argument.
                objSP.Adicionar_Parametro("@sessa_id", SqlDbType.Int, GlobalUtil.Sessao.Sessao_Atual.ID, false);

                // Runs before the audit is built. If it throws, the catch in _Executar rolls back
                // and no event is recorded.
                objConexao.Executar_Stored_Procedure(objSP);

                // Audit details as name/value pairs. The arrows show before and after, and the
                // note always goes to none.
                List<KeyValuePair<string, string>> clsItens = new List<KeyValuePair<string, string>>()
                {
                    new KeyValuePair<string, string>("Titulo_ID", objInfo.Titulo_ID.ToString()),
                    new KeyValuePair<string, string>("Documento", objInfo.Documento),
                    new KeyValuePair<string, string>("Nota_Fiscal", objInfo.Nota_Numero + " → nenhuma"),
                    new KeyValuePair<string, string>("Motivo", sMotivo.Trim()),
                    new KeyValuePair<string, string>("Registro_CNAB", objInfo.Zerar ? "Sim" : "Não")
                };

                if (objInfo.Zerar)
                {
                    // Zero is formatted like the before values, with two decimals in the current
                    // culture. For example, a Valor_Emissao of 150.5 is logged as "150.50 → 0.00"
                    // where the culture uses a dot as decimal separator.
                    string sDepois = 0M.ToString("N2");

                    clsItens.Add(new KeyValuePair<string, string>("Remessas", objInfo.Remessas == string.Empty ? "Nenhuma (só retorno)" : objInfo.Remessas));
                    clsItens.Add(new KeyValuePair<string, string>("Movimento_Emissao", string.Format("{0:N2} → {1}", objInfo.Movimento_Emissao, sDepois)));
                    clsItens.Add(new KeyValuePair<string, string>("Valor_Emissao", string.Format("{0:N2} → {1}", objInfo.Valor_Emissao, sDepois)));
                    clsItens.Add(new KeyValuePair<string, string>("Valor_Liquido", string.Format("{0:N2} → {1}", objInfo.Valor_Liquido, sDepois)));
                    clsItens.Add(new KeyValuePair<string, string>("Valor_Quitado", string.Format("{0:N2} → {1}", objInfo.Valor_Quitado, sDepois)));
                    clsItens.Add(new KeyValuePair<string, string>("Valor_Descontos", string.Format("{0:N2} → {1}", objInfo.Valor_Descontos, sDepois)));
                    clsItens.Add(new KeyValuePair<string, string>("Valor_Acrescimos", string.Format("{0:N2} → {1}", objInfo.Valor_Acrescimos, sDepois)));
                    clsItens.Add(new KeyValuePair<string, string>("Valor_Juros_Mora", string.Format("{0:N2} → {1}", objInfo.Valor_Juros_Mora, sDepois)));
                }

                // Recorded on the transaction's connection, so the event is committed or rolled
                // back together with the write.
                GlobalUtil.Seguranca.Registrar_Evento
                (
                    objConexao,
                    eEventos.Financeiro_Titulo_Receber_Desatrelado_Nota,
                    sFonte,
                    objInfo.Documento,
                    objInfo.Titulo_Pkey,
                    objInfo.Zerar ?
                        string.Format("Título {0} desatrelado da nota {1} e zerado (registro de CNAB)", objInfo.Documento, objInfo.Nota_Numero) :
                        string.Format("Título {0} desatrelado da nota {1}", objInfo.Documento, objInfo.Nota_Numero),
                    null,
                    clsItens.ToArray()
                );

                // Null tells _Executar to commit.
                return null;
            });
        }

        private static System.Exception _Carregar(ConexaoSqlClient objConexao, string sTore_Pkey, out Desatrelar_Info objInfo)
        {
            objInfo = null;

            // A null key is treated as empty, and surrounding spaces are removed before both the
            // check and the procedure call.
            string sPkey = (sTore_Pkey ?? string.Empty).Trim();

            if (sPkey == string.Empty)
            {
                return new MensagemInformativa_Exception("O título ainda não foi gravado.");
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_Negocios_Titulo_Receber_Desatrelar_Nota_Carregar");
            objSP.Adicionar_Parametro("@tore_pkey", SqlDbType.Char, sPkey, false);

            objConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.Query);

            // Only the first row of the first result table is used.
            DataTable clsTabela = objSP.Retorno_DataSet.Tables[0];

            if (clsTabela.Rows.Count == 0)
            {
                return new MensagemInformativa_Exception("O título a receber não foi localizado. Pode ter sido excluído por outro usuário.");
            }

            DataRow dr = clsTabela.Rows[0];
            string sDocumento = dr["Documento"].ToString();

            // Titles without a document are named by ID in messages and in the audit, for example
            // "ID 42".
            if (sDocumento == string.Empty)
            {
                sDocumento = string.Format("ID {0}", dr["Titulo_ID"]);
            }

            // A blank note key means the title is no longer tied to a note, for example after
            // another user detached it.
            if (dr["Nota_Pkey"].ToString().Trim() == string.Empty)
            {
                return new MensagemInformativa_Exception("O título " + sDocumento + " não está atrelado a nenhuma nota fiscal. Ele pode ter sido desatrelado por outro usuário.");
            }

            // The situation is compared as text to 6, the value the message reports as an already
            // cancelled note.
            if (dr["Nota_Situacao"].ToString() == "6")
            {
                return new MensagemInformativa_Exception(
                    string.Format("A nota {0} já está cancelada. O título {1} não precisa ser desatrelado para o cancelamento.", dr["Nota_Numero"], sDocumento));
            }

            // Convert.ToInt32 throws on a DBNull column, and _Executar returns that exception.
            bool bCnab = Convert.ToInt32(dr["Registros_CNAB"]) > 0;
            int iOutros_Movimentos = Convert.ToInt32(dr["Outros_Movimentos"]);

            // A title with CNAB records may be detached only when the emission is its only
            // movement. For example, Registros_CNAB 2 with 1 other movement is rejected, while
            // Registros_CNAB 0 with 3 other movements passes with Zerar false.
            if (bCnab && iOutros_Movimentos > 0)
            {
                return new MensagemInformativa_Exception(
                    string.Format("O título {0} foi enviado ao banco por CNAB e tem {1} movimento(s) além da emissão (pagamento, desconto, juros ou lançamento bancário). ", sDocumento, iOutros_Movimentos) +
                    "Ele só pode ser desatrelado e zerado com a emissão sozinha. Exclua antes esses movimentos pela aba Movimentações Financeiras do título.");
            }

            objInfo = new Desatrelar_Info()
            {
                Titulo_Pkey = dr["Titulo_Pkey"].ToString().Trim(),
                Titulo_ID = Convert.ToInt32(dr["Titulo_ID"]),
                Documento = sDocumento,
                Nota_Pkey = dr["Nota_Pkey"].ToString().Trim(),
                Nota_Numero = dr["Nota_Numero"].ToString(),
                Zerar = bCnab,
                Remessas = dr["Remessas"].ToString(),
                Valor_Emissao = Convert.ToDecimal(dr["Valor_Emissao"]),
                Valor_Liquido = Convert.ToDecimal(dr["Valor_Liquido"]),
                Valor_Quitado = Convert.ToDecimal(dr["Valor_Quitado"]),
                Valor_Descontos = Convert.ToDecimal(dr["Valor_Descontos"]),
                Valor_Acrescimos = Convert.ToDecimal(dr["Valor_Acrescimos"]),
                Valor_Juros_Mora = Convert.ToDecimal(dr["Valor_Juros_Mora"]),
                Movimento_Emissao = Convert.ToDecimal(dr["Movimento_Emissao"])
            };

            return null;
        }

        /// <summary>
        /// Opens a connection from the logon string, runs fnExecutar on it and closes it in
        /// finally. With bTransacao, the work is committed only when it returns null, and a
        /// returned or thrown exception undoes it.
        /// </summary>
        private static System.Exception _Executar(bool bTransacao, System.Func<ConexaoSqlClient, System.Exception> fnExecutar)
        {
            ConexaoSqlClient objConexao = null;
            int iNivel_Entrada = 0;

            try
            {
                objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                // Read before the begin, so the rollback returns exactly to the caller's level.
                // For example, an entry level of 0 and a counter of 1 after the begin means one
                // rollback.
                iNivel_Entrada = objConexao.Contador_Transacoes;

                if (bTransacao)
                {
                    objConexao.Transacao_Begin();
                }

                System.Exception objRetorno = fnExecutar(objConexao);

                if (bTransacao)
                {
                    if (objRetorno == null)
                    {
                        objConexao.Transacao_Commit(false);
                    }
                    else
                    {
                        _Desfazer(objConexao, iNivel_Entrada);
                    }
                }

                return objRetorno;
            }
            catch (System.Exception ex)
            {
                // The rollback is tried only on an open connection, since a failed constructor
                // leaves objConexao null.
                if (bTransacao && objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                {
                    _Desfazer(objConexao, iNivel_Entrada);
                }

                return ex;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                {
                    objConexao.Fechar();
                }
            }
        }

        /// <summary>
        /// Rolls back until the counter drops to the entry level. Any error during the rollback is
        /// swallowed, so the original exception is the one returned.
        /// </summary>
        private static void _Desfazer(ConexaoSqlClient objConexao, int iNivel_Entrada)
        {
            try
            {
                while (objConexao.Contador_Transacoes > iNivel_Entrada)
                {
                    objConexao.Transacao_Rollback();
                }
            }
            catch
            {
            }
        }
    }
}
