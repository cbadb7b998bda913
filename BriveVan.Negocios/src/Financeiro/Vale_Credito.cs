/*
 * Manages credit vouchers against a SQL Server database: issuing them, using them in receivable
 * settlements and reversing those uses, cancelling, transferring to another customer, loading one
 * voucher with its statement, and listing. Writes go through stored procedures. Emitir, Cancelar
 * and Transferir each wrap their procedure and a security-event record in a transaction opened at
 * the current nesting level, and on failure roll back only to that level. Usar and the
 * Estornar_Uso methods run in whatever transaction the caller holds. Most public operations report
 * failure by returning an Exception rather than throwing, and _Traduzir turns procedure errors in
 * a reserved number range into operator messages. The loading methods share Vale_Carregado and
 * Extrato, clearing both before each lookup.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace BriveVan.Negocios.Financeiro
{
    /// <summary>
    /// Keeps the last loaded voucher and its statement between calls, so one instance holds one
    /// lookup result at a time. The connection and session used throughout come from the base class
    /// as myConexao and mySessao.
    /// </summary>
    public class Vale_Credito : Objetos.ClasseBaseConexao
    {
        /// <summary>
        /// Set only by _Carregar. It is null before any lookup, after a failed lookup, or when a
        /// lookup by note finds no voucher.
        /// </summary>
        public Vale Vale_Carregado { get; private set; }
        /// <summary>
        /// The same list instance lives as long as the object. Each lookup clears it and refills it
        /// from the procedure's second result table, so callers holding a reference see the new
        /// contents.
        /// </summary>
        public List<Movimento> Extrato { get; } = new List<Movimento>();

        /// <summary>
        /// The three constructors mirror the base class: session only, session plus connection
        /// string, or session plus an existing connection object. Database operations later require
        /// that connection to be open.
        /// </summary>
        public Vale_Credito(Objetos.clsSessao objSessao) : base(objSessao) { }
        public Vale_Credito(Objetos.clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public Vale_Credito(Objetos.clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        /// <summary>
        /// Builds the usage text for the operator and returns an empty string for a null voucher.
        /// The balance shown is clamped at zero: Saldo 50 with 80 used prints zero in the current
        /// culture's N2 format, not -30. The voucher itself is not changed.
        /// </summary>
        public static string Texto_Uso(Vale objVale, decimal dValor_Usado)
        {
            if (objVale == null) return string.Empty;

            return string.Format(
                "Vale crédito {0} de {1}: usados {2:N2}, saldo do vale {3:N2}",
                objVale.Identificador,
                objVale.Cliente_Nome,
                dValor_Usado,
                Math.Max(0, objVale.Saldo - dValor_Usado));
        }

        /// <summary>
        /// Confere o número do vale (de 2 a 11 dígitos, hífens e espaços ignorados) pelo dígito
        /// verificador módulo 11.
        /// </summary>
        public static bool Numero_Valido(string sNumero)
        {
            // Hyphens and spaces are removed anywhere in the input, then surrounding whitespace is
            // trimmed. Null becomes an empty string and fails the length test below.
            string sDigitos = (sNumero ?? string.Empty).Replace("-", string.Empty).Replace(" ", string.Empty).Trim();
            // The last digit is the check digit, so the body has 1 to 10 digits. For example,
            // '12-36' becomes '1236' with body '123'.
            if (sDigitos.Length < 2 || sDigitos.Length > 11 || !sDigitos.All(char.IsDigit))
                return false;

            // The body is left-padded with zeros to six digits before computing, so '123' becomes
            // '000123'.
            string sCorpo = sDigitos.Substring(0, sDigitos.Length - 1).PadLeft(6, '0');
            // Compares the typed check digit with the computed one. '1236' passes because body
            // '123' yields '6'.
            return sDigitos[sDigitos.Length - 1] == Digito_Verificador(sCorpo);
        }

        /// <summary>
        /// Computes a modulo 11 check digit over the body, applying weights 2 to 9 from the
        /// rightmost digit and restarting at 2 after 9.
        /// </summary>
        private static char Digito_Verificador(string sCorpo)
        {
            int iSoma = 0;
            int iPeso = 2;

            for (int iPosicao = sCorpo.Length - 1; iPosicao >= 0; iPosicao--)
            {
                // For '000123': 3x2 + 2x3 + 1x4 = 16, and the zeros add nothing. Then 16 % 11 = 5
                // and 11 - 5 = 6, so the digit is '6'.
                iSoma += (sCorpo[iPosicao] - '0') * iPeso;
                // The weight sequence is 2,3,...,9,2,3..., so bodies longer than eight digits
                // reuse weights from the start.
                iPeso = iPeso == 9 ? 2 : iPeso + 1;
            }

            int iDigito = 11 - iSoma % 11;
            // Remainder 1 gives 10 and remainder 0 gives 11. Neither is a single digit, so both
            // map to 0.
            if (iDigito >= 10)
                iDigito = 0;

            // Converts the value 0-9 to its character so it can be compared with the typed char.
            return (char)('0' + iDigito);
        }

        #region Política multi-site
        /// <summary>
        /// Holds the validity and full-use rules read from the financial parameters. The setters
        /// are internal, and Pegar_Politica fills them.
        /// </summary>
        public class Politica
        {
            /// <summary>
            /// False when the days parameter is missing, not numeric or negative. The other
            /// validity fields then keep their defaults.
            /// </summary>
            public bool Validade_Inicializada { get; internal set; }
            /// <summary>
            /// True only when the parameter is exactly 0 days, so vouchers are issued with no
            /// expiry.
            /// </summary>
            public bool Sem_Validade { get; internal set; }
            public int Dias_Validade { get; internal set; }
            public bool Uso_Integral { get; internal set; }

            /// <summary>
            /// Tells the screen whether Emitir will require Emissao.Validade.
            /// </summary>
            public bool Exige_Validade_Digitada { get { return !Validade_Inicializada; } }
        }

        /// <summary>
        /// Reads both policy parameters on the open connection. On any failure the out value stays
        /// null and the exception is returned, not thrown, so callers must check the return before
        /// using the policy.
        /// </summary>
        public Exception Pegar_Politica(out Politica politica)
        {
            politica = null;
            try
            {
                Exception exValidacao = _Conferir_Conexao();
                if (exValidacao != null) return exValidacao;

                Politica objPolitica = new Politica();

                //Validade vem do parâmetro ERP_FINANC_VALE_CREDITO_VALIDADE (número de dias).
                //Sem um número válido, Validade_Inicializada fica false e a validade
                //passa a ser exigida na emissão.
                int iDias;
                string sValidade = Objetos.clsParametro.Pegar(myConexao,
                    "ERP_FINANC_VALE_CREDITO_VALIDADE", string.Empty).Valor.Trim();
                // '30' gives a 30-day validity and '0' gives no validity. '-5', 'abc' or an empty
                // value leaves the policy uninitialized.
                if (int.TryParse(sValidade, out iDias) && iDias >= 0)
                {
                    objPolitica.Validade_Inicializada = true;
                    objPolitica.Sem_Validade = (iDias == 0);
                    objPolitica.Dias_Validade = iDias;
                }

                // Only the exact trimmed value '1' enables full use. The default '0', an empty
                // value or any other text leaves it off.
                objPolitica.Uso_Integral = Objetos.clsParametro.Pegar(myConexao,
                    "ERP_FINANC_VALE_CREDITO_USO_INTEGRAL", "0").Valor.Trim() == "1";

                politica = objPolitica;
                return null;
            }
            catch (Exception exErro)
            {
                return exErro;
            }
        }
        #endregion

        #region Emissão
        public class Emissao
        {
            public string Cliente { get; set; } = string.Empty;
            public decimal Valor { get; set; } = 0;
            public eOrigem Origem { get; set; } = eOrigem.Manual;
            public int? Nota_ID { get; set; } = null; //nota de devolução que emitiu o vale
            public DateTime? Validade { get; set; } = null; //usada quando a política não define a validade
            public string Filial { get; set; } = string.Empty;
            public string Observacao { get; set; } = string.Empty;
            public string Motivo { get; set; } = string.Empty;
        }

        public class Resultado_Emissao
        {
            public int Vale_ID { get; internal set; } = 0;
            public string Identificador { get; internal set; } = string.Empty;
            public decimal Valor { get; internal set; } = 0;
            public DateTime? Validade { get; internal set; } = null;
            public bool Uso_Integral { get; internal set; } = false;
        }

        /// <summary>
        /// Emite um vale crédito numa transação (aninhada na do chamador, se houver) e registra o
        /// evento de segurança da emissão. A validade é calculada pela política do site; sem
        /// política "Validade padrão" inicializada, a data digitada é obrigatória.
        /// </summary>
        public Exception Emitir(Emissao p, string sFonte, out Resultado_Emissao resultado)
        {
            resultado = null;
            try
            {
                Exception exValidacao = _Conferir_Conexao();
                if (exValidacao != null) return exValidacao;

                // These input checks run before any transaction starts, so a rejection leaves
                // nothing to undo.
                if (p == null)
                    return new CALTARIX.Exceptions.MensagemInformativa_Exception("Informe os dados do vale crédito.");

                // The transfer origin is reserved for Transferir, which passes the source voucher
                // ID to _Emitir. This path would always send null for it.
                if (p.Origem == eOrigem.Transferencia)
                    return new CALTARIX.Exceptions.MensagemInformativa_Exception("A transferência de vale crédito é feita pelo Transferir.");

                // The policy is read outside the transaction. Its result decides the validity sent
                // to the procedure and recorded in the event.
                Exception exPolitica = Pegar_Politica(out Politica objPolitica);
                if (exPolitica != null) return exPolitica;

                DateTime? dValidade_Evento;
                // There are three cases. An uninitialized policy uses the typed date with its time
                // dropped and fails without it. A zero-day policy stores no validity. Otherwise
                // the validity is the server date plus the configured days, so 30 days gives a
                // date 30 days ahead with no time part.
                if (objPolitica.Validade_Inicializada == false)
                {
                    if (p.Validade.HasValue == false)
                        return new CALTARIX.Exceptions.MensagemInformativa_Exception("Informe a validade do vale crédito. A validade padrão ainda não foi definida nos parâmetros do financeiro.");
                    dValidade_Evento = p.Validade.Value.Date;
                }
                else if (objPolitica.Sem_Validade)
                    dValidade_Evento = null;
                else
                {
                    // Uses the database server's date, not the local clock, and drops the time
                    // before adding days.
                    DateTime dHoje = myConexao.Pegar_Data_Servidor().Date;
                    dValidade_Evento = dHoje.AddDays(objPolitica.Dias_Validade);
                }

                // Records the nesting level before Begin. On failure _Desfazer rolls back only
                // down to this level, leaving any caller transaction open.
                int iNivel_Entrada = myConexao.Contador_Transacoes;
                try
                {
                    myConexao.Transacao_Begin();

                    // The source voucher ID is null because this is not a transfer.
                    resultado = _Emitir(
                        p.Cliente,
                        p.Valor,
                        p.Origem,
                        p.Nota_ID,
                        dValidade_Evento,
                        objPolitica.Uso_Integral,
                        p.Filial,
                        p.Observacao,
                        p.Motivo,
                        null);

                    // The security event is written on the same connection inside this
                    // transaction. A failure here is caught below and rolls back the voucher just
                    // issued as well.
                    BriveVan.Global.GlobalUtil.Seguranca.Registrar_Evento(
                        myConexao,
                        Objetos.Eventos.eEventos.Financeiro_Vale_Credito_Emitido,
                        sFonte,
                        resultado.Identificador,
                        resultado.Vale_ID.ToString(),
                        "Vale crédito " + resultado.Identificador + " emitido para o cliente " + p.Cliente.Trim() +
                            (string.IsNullOrWhiteSpace(p.Motivo) ? string.Empty : ": " + p.Motivo.Trim()),
                        null,
                        new KeyValuePair<string, string>("Origem", p.Origem.ToString()),
                        new KeyValuePair<string, string>("Valor", p.Valor.ToString("0.00")),
                        new KeyValuePair<string, string>("Nota_ID", p.Nota_ID.HasValue ? p.Nota_ID.Value.ToString() : string.Empty),
                        new KeyValuePair<string, string>("Validade", dValidade_Evento.HasValue ? dValidade_Evento.Value.ToString("dd/MM/yyyy") : "Sem validade"),
                        new KeyValuePair<string, string>("Uso_Integral", objPolitica.Uso_Integral ? "1" : "0"));

                    // Commits only after both the procedure and the event have succeeded.
                    myConexao.Transacao_Commit();
                    return null;
                }
                catch
                {
                    // Clears the out result so a caller is never handed a voucher that was rolled
                    // back.
                    resultado = null;
                    _Desfazer(iNivel_Entrada);
                    // Rethrows to the outer catch, which translates procedure errors into operator
                    // messages.
                    throw;
                }
            }
            catch (Exception exErro)
            {
                return _Traduzir(exErro);
            }
        }

        /// <summary>
        /// Grava o vale pela procedure de emissão, com a validade já calculada.
        /// iVale_Origem_ID é o vale de origem quando a emissão decorre de uma transferência.
        /// </summary>
        private Resultado_Emissao _Emitir(string sCliente, decimal dValor, eOrigem Origem, int? iNota_ID, DateTime? dValidade, bool bUso_Integral, string sFilial, string sObservacao, string sMotivo, int? iVale_Origem_ID)
        {
            // Shared by Emitir and Transferir. It opens no transaction and logs nothing, leaving
            // both to the caller.
            CALTARIX.Stored_Procedure objStored = new CALTARIX.Stored_Procedure("sp_Negocios_Vale_Credito_Emitir");

            objStored.Adicionar_Parametro("@sessa_id", System.Data.SqlDbType.Int, Convert.ToInt32(mySessao.ID));
            // A null customer is sent as an empty string. A blank filial or motive, a missing note
            // and a missing source voucher are sent as DBNull, so the procedure receives SQL NULL.
            objStored.Adicionar_Parametro("@cust_fkey", System.Data.SqlDbType.Char, (sCliente ?? string.Empty).Trim());
            objStored.Adicionar_Parametro("@valor", System.Data.SqlDbType.Money, dValor);
            // The enum is sent as its numeric value in a TinyInt parameter.
            objStored.Adicionar_Parametro("@origem", System.Data.SqlDbType.TinyInt, (byte)Origem);
            objStored.Adicionar_Parametro("@fiou_id", System.Data.SqlDbType.Int, iNota_ID.HasValue ? (object)iNota_ID.Value : DBNull.Value);
            // The validity arrives already computed by the caller; null means no expiry.
            objStored.Adicionar_Parametro("@validade", System.Data.SqlDbType.Date, dValidade.HasValue ? (object)dValidade.Value : DBNull.Value);
            objStored.Adicionar_Parametro("@uso_integral", System.Data.SqlDbType.Bit, bUso_Integral);
            objStored.Adicionar_Parametro("@site_fkey", System.Data.SqlDbType.Char, !string.IsNullOrWhiteSpace(sFilial) ? (object)sFilial.Trim() : DBNull.Value);
            objStored.Adicionar_Parametro("@observacoes", System.Data.SqlDbType.VarChar, (sObservacao ?? string.Empty).Trim());
            objStored.Adicionar_Parametro("@motivo", System.Data.SqlDbType.VarChar, !string.IsNullOrWhiteSpace(sMotivo) ? (object)sMotivo.Trim() : DBNull.Value);
            objStored.Adicionar_Parametro("@origem_vlcrd_id", System.Data.SqlDbType.Int, iVale_Origem_ID.HasValue ? (object)iVale_Origem_ID.Value : DBNull.Value);

            myConexao.Carregar_Stored_Procedure(objStored, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataTable);

            // The procedure must return at least one row. Otherwise indexing throws and the
            // caller's catch rolls back.
            DataRow dr = objStored.Retorno_DataSet.Tables[0].Rows[0];

            // Only Vale_ID and Identificador come from the database. Value, validity and the
            // full-use flag echo the inputs.
            return new Resultado_Emissao()
            {
                Vale_ID = Convert.ToInt32(dr["Vale_ID"]),
                Identificador = dr["Identificador"].ToString().Trim(),
                Valor = dValor,
                Validade = dValidade,
                Uso_Integral = bUso_Integral,
            };
        }
        #endregion

        #region Uso, estorno e troca
        /// <summary>
        /// Registra, na transação do chamador, o uso do vale numa baixa do Contas a Receber e
        /// devolve o saldo restante do vale.
        /// </summary>
        public Exception Usar(int iVale_ID, string sCliente, decimal dValor, int iBaixa_ID, int? iNota_ID, string sObservacao, out decimal dSaldo)
        {
            // Runs the use procedure without opening its own transaction, so atomicity with the
            // settlement depends on the caller. The remaining balance is the Saldo column of the
            // first returned row, and dSaldo stays 0 on failure.
            dSaldo = 0;
            try
            {
                Exception exValidacao = _Conferir_Conexao();
                if (exValidacao != null) return exValidacao;

                CALTARIX.Stored_Procedure objStored = new CALTARIX.Stored_Procedure("sp_Negocios_Vale_Credito_Usar");

                objStored.Adicionar_Parametro("@sessa_id", System.Data.SqlDbType.Int, Convert.ToInt32(mySessao.ID));
                objStored.Adicionar_Parametro("@vlcrd_id", System.Data.SqlDbType.Int, iVale_ID);
                objStored.Adicionar_Parametro("@cust_fkey", System.Data.SqlDbType.Char, (sCliente ?? string.Empty).Trim());
                objStored.Adicionar_Parametro("@valor", System.Data.SqlDbType.Money, dValor);
                // Estornar_Uso and Titulo_Tem_Uso_Vale later find usages by this same settlement
                // ID.
                objStored.Adicionar_Parametro("@remo_id", System.Data.SqlDbType.Int, iBaixa_ID);
                objStored.Adicionar_Parametro("@fiou_id", System.Data.SqlDbType.Int, iNota_ID.HasValue ? (object)iNota_ID.Value : DBNull.Value);
                objStored.Adicionar_Parametro("@observacoes", System.Data.SqlDbType.VarChar, (sObservacao ?? string.Empty).Trim());

                myConexao.Carregar_Stored_Procedure(objStored, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataTable);

                dSaldo = Convert.ToDecimal(objStored.Retorno_DataSet.Tables[0].Rows[0]["Saldo"]);
                return null;
            }
            catch (Exception exErro)
            {
                return _Traduzir(exErro);
            }
        }

        /// <summary>
        /// This overload reverses the usages without unlinking the settlement.
        /// </summary>
        public Exception Estornar_Uso(int iBaixa_ID, string sObservacao, out List<Estorno> estornos)
        {
            return Estornar_Uso(iBaixa_ID, sObservacao, false, out estornos);
        }

        /// <summary>
        /// Estorna os usos de vale de uma baixa, na transação do chamador, e devolve os estornos
        /// feitos (lista vazia quando não houve nenhum).
        /// </summary>
        public Exception Estornar_Uso(int iBaixa_ID, string sObservacao, bool bDesvincular_Baixa, out List<Estorno> estornos)
        {
            // Created before the try so the out list is never null, even when an error is
            // returned.
            estornos = new List<Estorno>();
            try
            {
                Exception exValidacao = _Conferir_Conexao();
                if (exValidacao != null) return exValidacao;

                CALTARIX.Stored_Procedure objStored = new CALTARIX.Stored_Procedure("sp_Negocios_Vale_Credito_Estornar_Uso");

                objStored.Adicionar_Parametro("@sessa_id", System.Data.SqlDbType.Int, Convert.ToInt32(mySessao.ID));
                objStored.Adicionar_Parametro("@remo_id", System.Data.SqlDbType.Int, iBaixa_ID);
                objStored.Adicionar_Parametro("@observacoes", System.Data.SqlDbType.VarChar, (sObservacao ?? string.Empty).Trim());
                // True when the settlement is being deleted (see Estornar_Uso_Da_Baixa_Excluida).
                // How the flag is applied is up to the procedure.
                objStored.Adicionar_Parametro("@desvincular_baixa", System.Data.SqlDbType.Bit, bDesvincular_Baixa);

                myConexao.Carregar_Stored_Procedure(objStored, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataTable);

                // Each returned row is one reversal made. Zero rows means the settlement had no
                // usages to reverse, and the call still succeeds.
                foreach (DataRow dr in objStored.Retorno_DataSet.Tables[0].Rows)
                {
                    estornos.Add(new Estorno()
                    {
                        Movimento_ID = Convert.ToInt32(dr["Movimento_ID"]),
                        Vale_ID = Convert.ToInt32(dr["Vale_ID"]),
                        Identificador = dr["Identificador"].ToString().Trim(),
                        Valor = Convert.ToDecimal(dr["Valor"]),
                    });
                }

                return null;
            }
            catch (Exception exErro)
            {
                return _Traduzir(exErro);
            }
        }

        /// <summary>
        /// Estorna os usos de vale da baixa localizada pela pkey, desvinculando-a da baixa;
        /// baixa não encontrada é sucesso sem estornos.
        /// </summary>
        public Exception Estornar_Uso_Da_Baixa_Excluida(string sBaixa_Pkey, out List<Estorno> estornos)
        {
            // Supplies the default observation for the deletion path.
            return Estornar_Uso_Da_Baixa_Excluida(sBaixa_Pkey, "Exclusão da baixa", out estornos);
        }

        /// <summary>
        /// Idêntico ao anterior, porém usando a observação informada.
        /// </summary>
        public Exception Estornar_Uso_Da_Baixa_Excluida(string sBaixa_Pkey, string sObservacao, out List<Estorno> estornos)
        {
            estornos = new List<Estorno>();
            try
            {
                Exception exValidacao = _Conferir_Conexao();
                if (exValidacao != null) return exValidacao;

                // Quotes are doubled because the pkey is spliced into SQL text. With no ordering
                // requested, TOP 1 takes any matching settlement.
                int iBaixa_ID = _Baixa_ID("remo_pkey = '" + (sBaixa_Pkey ?? string.Empty).Replace("'", "''") + "'", false);

                // An unknown settlement counts as success and returns the empty list, not an
                // error.
                if (iBaixa_ID <= 0)
                    return null;

                // Passes true so the reversed usages are unlinked from the deleted settlement.
                return Estornar_Uso(iBaixa_ID, sObservacao, true, out estornos);
            }
            catch (Exception exErro)
            {
                return _Traduzir(exErro);
            }
        }

        /// <summary>
        /// Id da baixa mais recente do título (0 quando não há baixa).
        /// </summary>
        public int Ultima_Baixa_ID(string sTitulo_Pkey)
        {
            // "Most recent" means the highest remo_id, and 0 means the title has no settlement.
            // Unlike most methods here, this one neither checks the connection nor catches, so
            // errors reach the caller as thrown exceptions.
            return _Baixa_ID("remo_tore_fkey = '" + (sTitulo_Pkey ?? string.Empty).Replace("'", "''") + "'", true);
        }

        /// <summary>Há uso de vale ainda não estornado nas baixas do título indicado?</summary>
        public bool Titulo_Tem_Uso_Vale(string sTitulo_Pkey)
        {
            // Counts usage movements (type 2, Uso in eTipo_Movimento) on any settlement of the
            // title that have no movement pointing back at them through vlcmv_estorno_vlcmv_id. A
            // usage that has been reversed therefore no longer counts. Errors are thrown, not
            // returned.
            DataSet objDados = myConexao.Carregar_DataSet(
                "SELECT COUNT(*) AS Qtde " +
                "FROM Vale_Credito_Movimento u " +
                "INNER JOIN Account_ToReceive_Moviment r ON r.remo_id = u.vlcmv_remo_id " +
                "WHERE r.remo_tore_fkey = '" + (sTitulo_Pkey ?? string.Empty).Replace("'", "''") + "' " +
                "AND u.vlcmv_tipo = 2 " +
                "AND NOT EXISTS (SELECT 1 FROM Vale_Credito_Movimento e " +
                "WHERE e.vlcmv_estorno_vlcmv_id = u.vlcmv_id)");
            return Convert.ToInt32(objDados.Tables[0].Rows[0]["Qtde"]) > 0;
        }

        /// <summary>
        /// Callers pass a WHERE clause with quotes already escaped. Returns 0 when no row matches
        /// or remo_id is NULL.
        /// </summary>
        private int _Baixa_ID(string sFiltro, bool bMais_Recente)
        {
            DataSet ds = myConexao.Carregar_DataSet(
                "SELECT TOP 1 remo_id FROM Account_ToReceive_Moviment WHERE " + sFiltro +
                (bMais_Recente ? " ORDER BY remo_id DESC" : string.Empty));
            DataTable dt = ds.Tables[0];
            return (dt.Rows.Count > 0 && dt.Rows[0]["remo_id"] != DBNull.Value)
                ? Convert.ToInt32(dt.Rows[0]["remo_id"]) : 0;
        }
        #endregion

        #region Cancelamento e transferência
        /// <summary>
        /// Cancela um vale crédito e registra o evento de segurança do cancelamento.
        /// </summary>
        public Exception Cancelar(int iVale_ID, string sMotivo, string sFonte)
        {
            // Follows the same transaction pattern as Emitir: it records the entry level, commits
            // the cancel procedure and the security event together, and on failure rolls back to
            // the entry level and translates the error.
            try
            {
                Exception exValidacao = _Conferir_Conexao();
                if (exValidacao != null) return exValidacao;

                int iNivel_Entrada = myConexao.Contador_Transacoes;
                try
                {
                    myConexao.Transacao_Begin();

                    // The procedure returns the voucher's identifier, which is used only in the
                    // event key and text.
                    string sIdentificador = _Cancelar(iVale_ID, sMotivo);

                    BriveVan.Global.GlobalUtil.Seguranca.Registrar_Evento(
                        myConexao,
                        Objetos.Eventos.eEventos.Financeiro_Vale_Credito_Cancelado,
                        sFonte,
                        sIdentificador,
                        iVale_ID.ToString(),
                        "Vale crédito " + sIdentificador + " cancelado: " + (sMotivo ?? string.Empty).Trim(),
                        null);

                    myConexao.Transacao_Commit();
                    return null;
                }
                catch
                {
                    _Desfazer(iNivel_Entrada);
                    throw;
                }
            }
            catch (Exception exErro)
            {
                return _Traduzir(exErro);
            }
        }

        /// <summary>
        /// Cancela o vale emitido pela nota de devolução informada: sem vale ligado à nota, ou com
        /// o vale já cancelado, retorna null sem nenhuma alteração.
        /// </summary>
        public Exception Cancelar_Pela_Devolucao(int iNota_ID, string sFonte)
        {
            try
            {
                // Loading by note replaces Vale_Carregado and Extrato on this instance as a side
                // effect. A note with no voucher leaves Vale_Carregado null without an error.
                Exception exErro = Carregar_Pela_Nota(iNota_ID);
                if (exErro != null) return exErro;

                // Only a voucher already in Cancelado is skipped here. An open or transferred
                // voucher goes to Cancelar, whose procedure decides whether the cancellation is
                // allowed.
                if (Vale_Carregado == null || Vale_Carregado.Situacao == eSituacao.Cancelado)
                    return null;

                return Cancelar(Vale_Carregado.ID, "Cancelamento da nota de devolução que emitiu o vale", sFonte);
            }
            catch (Exception exTrueq)
            {
                return _Traduzir(exTrueq);
            }
        }

        /// <summary>
        /// Runs inside the transaction opened by Cancelar and returns the trimmed Identificador
        /// from the first row.
        /// </summary>
        private string _Cancelar(int iVale_ID, string sMotivo)
        {
            CALTARIX.Stored_Procedure objStored = new CALTARIX.Stored_Procedure("sp_Negocios_Vale_Credito_Cancelar");

            objStored.Adicionar_Parametro("@sessa_id", System.Data.SqlDbType.Int, Convert.ToInt32(mySessao.ID));
            objStored.Adicionar_Parametro("@vlcrd_id", System.Data.SqlDbType.Int, iVale_ID);
            objStored.Adicionar_Parametro("@motivo", System.Data.SqlDbType.VarChar, (sMotivo ?? string.Empty).Trim());

            myConexao.Carregar_Stored_Procedure(objStored, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataTable);

            return objStored.Retorno_DataSet.Tables[0].Rows[0]["Identificador"].ToString().Trim();
        }

        /// <summary>
        /// Extingue o vale e emite um novo para o cliente de destino com o mesmo saldo, origem
        /// Transferencia, sem vínculo à nota de origem, com a validade, o uso integral e a filial
        /// do vale de origem, e com o motivo citado. Registra o evento de segurança da
        /// transferência no vale de origem.
        /// </summary>
        public Exception Transferir(int iVale_ID, string sCliente_Destino, string sMotivo, string sFonte, out Resultado_Emissao resultado)
        {
            resultado = null;
            try
            {
                Exception exValidacao = _Conferir_Conexao();
                if (exValidacao != null) return exValidacao;

                int iNivel_Entrada = myConexao.Contador_Transacoes;
                try
                {
                    myConexao.Transacao_Begin();

                    // The transfer procedure extinguishes the source voucher and returns its
                    // identifier, remaining balance, validity, full-use flag and filial, which
                    // become the new voucher's data.
                    CALTARIX.Stored_Procedure objStored = new CALTARIX.Stored_Procedure("sp_Negocios_Vale_Credito_Transferir");

                    objStored.Adicionar_Parametro("@sessa_id", System.Data.SqlDbType.Int, Convert.ToInt32(mySessao.ID));
                    objStored.Adicionar_Parametro("@vlcrd_id", System.Data.SqlDbType.Int, iVale_ID);
                    objStored.Adicionar_Parametro("@cust_destino", System.Data.SqlDbType.Char, (sCliente_Destino ?? string.Empty).Trim());
                    objStored.Adicionar_Parametro("@motivo", System.Data.SqlDbType.VarChar, (sMotivo ?? string.Empty).Trim());

                    myConexao.Carregar_Stored_Procedure(objStored, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataTable);

                    DataRow dr = objStored.Retorno_DataSet.Tables[0].Rows[0];
                    string sIdentificador = dr["Identificador"].ToString().Trim();
                    decimal dSaldo = Convert.ToDecimal(dr["Saldo"]);
                    // A NULL validity stays null, so the new voucher also has no expiry.
                    DateTime? dValidade = dr["Validade"] != DBNull.Value ? Convert.ToDateTime(dr["Validade"]) : (DateTime?)null;
                    bool bUsoIntegral = Convert.ToBoolean(dr["Uso_Integral"]);
                    string sFilial = dr["Filial"].ToString().Trim();

                    //Novo vale da transferência pela mesma procedure da emissão (origem
                    //Transferencia, sem nota de origem), com os dados do vale de origem.
                    resultado = _Emitir(sCliente_Destino, dSaldo, eOrigem.Transferencia, null, dValidade, bUsoIntegral, sFilial, string.Empty, sMotivo, iVale_ID);

                    // The event is recorded on the source voucher with the destination voucher ID
                    // and the amount moved. Both vouchers and the event commit or roll back
                    // together.
                    BriveVan.Global.GlobalUtil.Seguranca.Registrar_Evento(
                        myConexao,
                        Objetos.Eventos.eEventos.Financeiro_Vale_Credito_Transferido,
                        sFonte,
                        sIdentificador,
                        iVale_ID.ToString(),
                        "Vale crédito " + sIdentificador + " transferido para o cliente " + (sCliente_Destino ?? string.Empty).Trim() +
                            " no vale " + resultado.Identificador + ": " + (sMotivo ?? string.Empty).Trim(),
                        null,
                        new KeyValuePair<string, string>("Vale_Destino_ID", resultado.Vale_ID.ToString()),
                        new KeyValuePair<string, string>("Valor", dSaldo.ToString("0.00")));

                    myConexao.Transacao_Commit();
                    return null;
                }
                catch
                {
                    // Cleared so a destination voucher that was rolled back is not reported.
                    resultado = null;
                    _Desfazer(iNivel_Entrada);
                    throw;
                }
            }
            catch (Exception exErro)
            {
                return _Traduzir(exErro);
            }
        }
        #endregion

        #region Consultas
        /// <summary>
        /// Looks a voucher up by its internal ID. A missing voucher returns an informative
        /// exception.
        /// </summary>
        public Exception Carregar(int iVale_ID)
        {
            return _Carregar(iVale_ID, null, null);
        }

        /// <summary>Considera o número informado pelo operador ou por leitor de código de barras.</summary>
        public Exception Localizar(string sNumero)
        {
            // State is cleared even when the number is rejected, so a failed search leaves nothing
            // loaded.
            Vale_Carregado = null;
            Extrato.Clear();

            // The check digit is verified locally before the database is touched.
            if (!Numero_Valido(sNumero))
                return new CALTARIX.Exceptions.MensagemInformativa_Exception("O número do vale crédito não confere. Confira os dígitos e o dígito verificador.");

            // The trimmed original text, hyphens and spaces included, is sent as @identificacao;
            // normalizing it is up to the procedure.
            return _Carregar(null, sNumero, null);
        }

        public Exception Carregar_Pela_Nota(int iNota_ID)
        {
            // A note with no voucher is not an error on this path (see _Carregar).
            return _Carregar(null, null, iNota_ID);
        }

        private Exception _Carregar(int? iVale_ID, string sNumero, int? iNota_ID)
        {
            // Cleared first so any failure below leaves Vale_Carregado null and Extrato empty.
            Vale_Carregado = null;
            Extrato.Clear();

            try
            {
                Exception exValidacao = _Conferir_Conexao();
                if (exValidacao != null) return exValidacao;

                CALTARIX.Stored_Procedure objStored = new CALTARIX.Stored_Procedure("sp_Negocios_Vale_Credito_Carregar");

                // Each public caller sets exactly one of the three keys; the others go as NULL.
                objStored.Adicionar_Parametro("@vlcrd_id", System.Data.SqlDbType.Int, iVale_ID.HasValue ? (object)iVale_ID.Value : DBNull.Value);
                objStored.Adicionar_Parametro("@identificacao", System.Data.SqlDbType.VarChar, !string.IsNullOrWhiteSpace(sNumero) ? (object)sNumero.Trim() : DBNull.Value);
                objStored.Adicionar_Parametro("@fiou_id", System.Data.SqlDbType.Int, iNota_ID.HasValue ? (object)iNota_ID.Value : DBNull.Value);

                myConexao.Carregar_Stored_Procedure(objStored, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataTable);

                DataSet objDados = objStored.Retorno_DataSet;

                // A missing row returns null only for the note lookup. ID and number lookups
                // return an operator message instead.
                if (objDados.Tables[0].Rows.Count == 0)
                    return iNota_ID.HasValue ? null : new CALTARIX.Exceptions.MensagemInformativa_Exception("O vale crédito não foi encontrado.");

                DataRow dr = objDados.Tables[0].Rows[0];

                // Nullable columns go through _Data and _Interiro. String columns turn NULL into
                // an empty string through ToString. The remaining Convert calls throw if the
                // procedure returns NULL in those columns.
                Vale_Carregado = new Vale()
                {
                    ID = Convert.ToInt32(dr["Vale_ID"]),
                    Identificador = dr["Identificador"].ToString().Trim(),
                    Cliente = dr["Cliente"].ToString().Trim(),
                    Cliente_Nome = dr["Cliente_Nome"].ToString().Trim(),
                    Emissao = Convert.ToDateTime(dr["Emissao"]),
                    Valor = Convert.ToDecimal(dr["Valor"]),
                    Saldo = Convert.ToDecimal(dr["Saldo"]),
                    Situacao = (eSituacao)Convert.ToInt32(dr["Situacao"]),
                    Situacao_Descricao = dr["Situacao_Descricao"].ToString().Trim(),
                    Disponivel = Convert.ToBoolean(dr["Disponivel"]),
                    Validade = _Data(dr["Validade"]),
                    Uso_Integral = Convert.ToBoolean(dr["Uso_Integral"]),
                    Origem = (eOrigem)Convert.ToInt32(dr["Origem"]),
                    Origem_Descricao = dr["Origem_Descricao"].ToString().Trim(),
                    Nota_Origem_ID = _Inteiro(dr["Nota_Origem_ID"]),
                    Nota_Origem_Numero = dr["Nota_Origem_Numero"].ToString().Trim(),
                    Filial = dr["Filial"].ToString().Trim(),
                    Filial_Descricao = dr["Filial_Descricao"].ToString().Trim(),
                    Vale_Origem_ID = _Inteiro(dr["Vale_Origem_ID"]),
                    Vale_Origem_Identificador = dr["Vale_Origem_Identificador"].ToString().Trim(),
                    Motivo = dr["Motivo"].ToString().Trim(),
                    Observacoes = dr["Observacoes"].ToString().Trim(),
                    Usuario = dr["Usuario"].ToString().Trim(),
                    Cancelamento_Data = _Data(dr["Cancelamento_Data"]),
                    Cancelamento_Motivo = dr["Cancelamento_Motivo"].ToString().Trim(),
                };

                // The second result table is the statement. Rows are added in the order the
                // procedure returns them.
                foreach (DataRow drMovimento in objDados.Tables[1].Rows)
                {
                    Extrato.Add(new Movimento()
                    {
                        ID = Convert.ToInt32(drMovimento["Movimento_ID"]),
                        Data = Convert.ToDateTime(drMovimento["Data"]),
                        Tipo = (eTipo_Movimento)Convert.ToInt32(drMovimento["Tipo"]),
                        Tipo_Descricao = drMovimento["Tipo_Descricao"].ToString().Trim(),
                        Valor = Convert.ToDecimal(drMovimento["Valor"]),
                        Saldo = Convert.ToDecimal(drMovimento["Saldo"]),
                        Nota_ID = _Inteiro(drMovimento["Nota_ID"]),
                        Nota_Numero = drMovimento["Nota_Numero"].ToString().Trim(),
                        Baixa_ID = _Inteiro(drMovimento["Baixa_ID"]),
                        Estorno_Movimento_ID = _Inteiro(drMovimento["Estorno_Movimento_ID"]),
                        Vale_Destino_ID = _Inteiro(drMovimento["Vale_Destino_ID"]),
                        Vale_Destino_Identificador = drMovimento["Vale_Destino_Identificador"].ToString().Trim(),
                        Vale_Destino_Cliente = drMovimento["Vale_Destino_Cliente"].ToString().Trim(),
                        Observacoes = drMovimento["Observacoes"].ToString().Trim(),
                        Usuario = drMovimento["Usuario"].ToString().Trim(),
                        Filial = drMovimento["Filial"].ToString().Trim(),
                    });
                }

                return null;
            }
            catch (Exception exErro)
            {
                return _Traduzir(exErro);
            }
        }

        /// <summary>
        /// Lista geral com os filtros da tela (datas + cliente). sFilial = unidade do usuário
        /// (vazio = sem filtro).
        /// </summary>
        public Exception Listar(DateTime? dInicio, DateTime? dFim, string sCliente, bool bSomente_Disponiveis, string sFilial, out DataTable dtLista)
        {
            // Dates are truncated to the day, and a blank customer or filial is sent as NULL,
            // meaning no filter. The out table is the first result table, or null on failure.
            dtLista = null;

            try
            {
                Exception exValidacao = _Conferir_Conexao();
                if (exValidacao != null) return exValidacao;

                CALTARIX.Stored_Procedure objStored = new CALTARIX.Stored_Procedure("sp_Negocios_Vale_Credito_Listar");

                objStored.Adicionar_Parametro("@Inicio", System.Data.SqlDbType.Date, dInicio.HasValue ? (object)dInicio.Value.Date : DBNull.Value);
                objStored.Adicionar_Parametro("@Fim", System.Data.SqlDbType.Date, dFim.HasValue ? (object)dFim.Value.Date : DBNull.Value);
                objStored.Adicionar_Parametro("@cust_fkey", System.Data.SqlDbType.Char, !string.IsNullOrWhiteSpace(sCliente) ? (object)sCliente.Trim() : DBNull.Value);
                objStored.Adicionar_Parametro("@Somente_Disponiveis", System.Data.SqlDbType.Bit, bSomente_Disponiveis);
                objStored.Adicionar_Parametro("@site", System.Data.SqlDbType.VarChar, !string.IsNullOrWhiteSpace(sFilial) ? (object)sFilial.Trim() : DBNull.Value);

                myConexao.Carregar_Stored_Procedure(objStored, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataTable);

                dtLista = objStored.Retorno_DataSet.Tables[0];
                return null;
            }
            catch (Exception exErro)
            {
                return _Traduzir(exErro);
            }
        }
        #endregion

        #region Utilitários internos
        /// <summary>
        /// Null-safe conversions for nullable columns: null or DBNull gives null, and any other
        /// value is converted, throwing if it cannot be.
        /// </summary>
        private static int? _Inteiro(object o)
        {
            return (o != null && o != DBNull.Value) ? (int?)Convert.ToInt32(o) : null;
        }

        private static DateTime? _Data(object o)
        {
            return (o != null && o != DBNull.Value) ? (DateTime?)Convert.ToDateTime(o) : null;
        }

        /// <summary>
        /// Guards operations that need an open connection. It returns an informative exception
        /// instead of throwing, so callers simply pass it on.
        /// </summary>
        private Exception _Conferir_Conexao()
        {
            if (myConexao == null || myConexao.Estado_Conexao != System.Data.ConnectionState.Open)
                return new CALTARIX.Exceptions.MensagemInformativa_Exception("Não há conexão aberta para o vale crédito.");

            return null;
        }

        /// <summary>
        /// Toda falha com transação aberta desfaz o que ela fez
        /// (até o nível de entrada, para não desfazer transação do chamador).
        /// </summary>
        private void _Desfazer(int iNivel_Entrada)
        {
            try
            {
                // Suppose the caller is at level 1 and Emitir begins level 2. On failure,
                // rollbacks run until the counter is back to 1, leaving the caller's own
                // transaction for the caller to settle.
                while (myConexao.Contador_Transacoes > iNivel_Entrada)
                    myConexao.Transacao_Rollback();
            }
            catch
            {
                //Falha ao desfazer não mascara o erro original.
            }
        }

        /// <summary>
        /// Regras 52400-52439: mensagens feitas para o operador, devolvidas como
        /// MensagemInformativa_Exception.
        /// </summary>
        private static Exception _Traduzir(Exception ex)
        {
            // The SQL error is taken either directly or as the inner exception of another
            // exception; no deeper nesting is examined.
            Microsoft.Data.SqlClient.SqlException reErro = ex as Microsoft.Data.SqlClient.SqlException ?? ex?.InnerException as Microsoft.Data.SqlClient.SqlException;

            // A number such as 52410 becomes a MensagemInformativa_Exception carrying the
            // procedure's message. A number outside the range, or an error that is not a
            // SqlException, is returned unchanged.
            if (reErro != null && reErro.Number >= 52400 && reErro.Number <= 52439)
                return new CALTARIX.Exceptions.MensagemInformativa_Exception(reErro.Message);

            return ex;
        }
        #endregion

        #region Tipos
        /// <summary>
        /// Snapshot of one voucher as returned by the load procedure. Callers can read it, and
        /// _Carregar fills it.
        /// </summary>
        public class Vale
        {
            public int ID { get; internal set; }
            public string Identificador { get; internal set; } = string.Empty;
            public string Cliente { get; internal set; } = string.Empty;
            public string Cliente_Nome { get; internal set; } = string.Empty;
            public DateTime Emissao { get; internal set; }
            public decimal Valor { get; internal set; }
            /// <summary>
            /// The balance as reported by the load procedure; Texto_Uso subtracts the amount used
            /// from it.
            /// </summary>
            public decimal Saldo { get; internal set; }
            public eSituacao Situacao { get; internal set; }
            public string Situacao_Descricao { get; internal set; } = string.Empty;
            /// <summary>
            /// Availability comes from the procedure; it is not derived here from Situacao, Saldo
            /// or Validade.
            /// </summary>
            public bool Disponivel { get; internal set; }
            public DateTime? Validade { get; internal set; }
            public bool Uso_Integral { get; internal set; }
            public eOrigem Origem { get; internal set; }
            public string Origem_Descricao { get; internal set; } = string.Empty;
            public int? Nota_Origem_ID { get; internal set; }
            public string Nota_Origem_Numero { get; internal set; } = string.Empty;
            public string Filial { get; internal set; } = string.Empty;
            public string Filial_Descricao { get; internal set; } = string.Empty;
            public int? Vale_Origem_ID { get; internal set; }
            public string Vale_Origem_Identificador { get; internal set; } = string.Empty;
            public string Motivo { get; internal set; } = string.Empty;
            public string Observacoes { get; internal set; } = string.Empty;
            public string Usuario { get; internal set; } = string.Empty;
            public DateTime? Cancelamento_Data { get; internal set; }
            public string Cancelamento_Motivo { get; internal set; } = string.Empty;
        }

        /// <summary>
        /// One statement line from the load procedure's second table. Its nullable links are read
        /// through _Inteiro.
        /// </summary>
        public class Movimento
        {
            public int ID { get; internal set; }
            public DateTime Data { get; internal set; }
            public eTipo_Movimento Tipo { get; internal set; }
            public string Tipo_Descricao { get; internal set; } = string.Empty;
            public decimal Valor { get; internal set; }
            public decimal Saldo { get; internal set; }
            public int? Nota_ID { get; internal set; }
            public string Nota_Numero { get; internal set; } = string.Empty;
            public int? Baixa_ID { get; internal set; }
            public int? Estorno_Movimento_ID { get; internal set; }
            public int? Vale_Destino_ID { get; internal set; }
            public string Vale_Destino_Identificador { get; internal set; } = string.Empty;
            public string Vale_Destino_Cliente { get; internal set; } = string.Empty;
            public string Observacoes { get; internal set; } = string.Empty;
            public string Usuario { get; internal set; } = string.Empty;
            public string Filial { get; internal set; } = string.Empty;
        }

        /// <summary>
        /// One reversal reported by Estornar_Uso, built from each row the procedure returns.
        /// </summary>
        public class Estorno
        {
            public int Movimento_ID { get; internal set; }
            public int Vale_ID { get; internal set; }
            public string Identificador { get; internal set; } = string.Empty;
            public decimal Valor { get; internal set; }
        }

        /// <summary>
        /// The numeric values go to the database (as TinyInt in _Emitir) and come back by cast in
        /// _Carregar. Renumbering members would make stored codes map to different members.
        /// </summary>
        public enum eOrigem : int
        {
            Devolucao = 1,
            Manual = 2,
            /// <summary>
            /// Rejected by Emitir, so Transferir is the only path here that issues vouchers with
            /// this origin.
            /// </summary>
            Transferencia = 3,
            Troca = 4,
        }

        /// <summary>
        /// Cancelar_Pela_Devolucao skips vouchers that are already Cancelado.
        /// </summary>
        public enum eSituacao : int
        {
            Aberto = 1,
            Cancelado = 2,
            Transferido = 3,
        }

        /// <summary>
        /// Uso must stay 2, because Titulo_Tem_Uso_Vale filters on the literal vlcmv_tipo = 2.
        /// </summary>
        public enum eTipo_Movimento : int
        {
            Sem_Tipo = 0,
            Emissao = 1,
            Uso = 2,
            Estorno_Uso = 3,
            Transferencia = 4,
            Cancelamento = 5,
        }
        #endregion
    }
}
