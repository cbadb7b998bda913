/*
 * Applies manual corrections to an incoming fiscal note that has already been imported, and
 * compares stored pre-notes for a date range against what the engine recomputes. Alterar validates
 * the input and runs one stored procedure inside a transaction. It reads the returned row and,
 * when CT-e data is given, rewrites the CT-e on the same connection. It then compares the returned
 * values field by field with the requested ones and records an event only if something differs.
 * Comparar_Pre_Notas lists the pre-notes in the range and calls Comparar_Pre_Nota for each one on
 * a single shared connection, collecting divergence records built by Divergencia. Both public
 * methods return an Exception instead of throwing for the errors they handle; null means success.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using BriveVan.Global;
using BriveVan.Objetos;
using BriveVan.Objetos.Eventos;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace BriveVan.Negocios.Fiscal.Nota_Fiscal_Terceiros.Motor
{
    /// <summary>
    /// Motor de entrada de documentos fiscais.
    /// </summary>
    public static partial class Motor_Entrada_Documentos
    {
        #region Constantes de parâmetros
        private const int cntERRO_ALTERACAO = 52280;

        public const string cntDRTV_FIIN_LIBERAR_ITEM_SEM_PEDIDO = "DRTV_FIIN_LIBERAR_ITEM_SEM_PEDIDO";
        public const string cntDRTV_FIIN_LIBERAR_ID_ARQUIVO_REPETIDO = "DRTV_FIIN_LIBERAR_ID_ARQUIVO_REPETIDO";
        private const string cntERP_FIIN_DROP_TOPA = "ERP_FIIN_DROP_TOPA";
        private const string cntSTOCK_LOCK_RETR = "STOCK_LOCK_RETR";

        private const string cntFIIN_LOTE_AUTO = "FIIN_LOTE_AUTO";
        private const string cntFIIN_LOTE_AUTO_SIGLA = "FIIN_LOTE_AUTO_SIGLA";
        private const int cntLote_Welvarel_Inicio = 10000000;
        private const string cntQuarentena_Autorizador_Automatico = "0000000000";

        private const string cntFIIN_NO_MANUAL = "FIIN_NO_MANUAL";
        private const string cntFIIN_BUYO_VALIDATE = "FIIN_BUYO_VALIDATE";
        private const string cntFIIN_LOCK_RETR_RECEIVE = "FIIN_LOCK_RETR_RECEIVE";
        private const string cntFIIN_ID_ARQUIVO_NO_DUP = "FIIN_ID_ARQUIVO_NO_DUP";
        private const string cntERP_FIIN_OBRIGAR_INSPECAO = "ERP_FIIN_OBRIGAR_INSPECAO";
        private const string cntSELLER_CODFIN_EMISSAO_TOPA = "SELLER_CODFIN_EMISSAO_TOPA";
        private const string cntERP_SP_INTERCEPTACAO_FLUXO_FIIN_APOS = "ERP_SP_INTERCEPTACAO_FLUXO_FIIN_APOS";

        /// <summary>Tipo de movimento financeiro padrão.</summary>
        private const string cntTipo_Movimento_Financeiro_Padrao = "010001";
        /// <summary>
        /// Holds the fully qualified name of this class as a plain string.
        /// </summary>
        private const string cntLOG_Fonte = "BriveVan.Negocios.Fiscal.Nota_Fiscal_Terceiros.Motor.Motor_Entrada_Documentos";
        private const int cntERRO_RETORNO_REMESSA = 52270;
        private const string cntModelo_NFe = "55";
        public const string cntModelo_Servico = "SV";
        #endregion

        #region Correção manual de notas de entrada já importadas
        /// <summary>
        /// Correção manual dos campos da nota de entrada (modelo, observações, chave de
        /// acesso, certificado de qualidade, inspeção, energia/gás/água) e, opcionalmente,
        /// dos dados de CT-e / serviço. Processada na stored procedure
        /// sp_Negocios_Motor_Entrada_Documentos_Alterar (transação única). Gera o evento
        /// Nota_Fiscal_Terceiros_Alterada quando algo mudou.
        /// </summary>
        public static Exception Alterar(Entrada_Documento_Alteracao objAlteracao, string sFonte, ConexaoSqlClient objConexao = null)
        {
            // Validation failures are returned as informative exceptions before any connection is
            // opened, so nothing needs to be rolled back.
            if (objAlteracao == null)
                return new MensagemInformativa_Exception("Nenhuma alteração foi informada.");
            if (string.IsNullOrWhiteSpace(objAlteracao.Modelo))
                return new MensagemInformativa_Exception("Informe o modelo da nota.");

            // Keeps only the digits, so separators and spaces in a typed key are ignored. An empty
            // result is allowed and is sent as an empty key. Any other length must be exactly 44:
            // a key that leaves 43 digits is rejected.
            string sChave = new string(((objAlteracao.Chave_Acesso ?? string.Empty)).Where(char.IsDigit).ToArray());
            if (sChave.Length > 0 && sChave.Length != 44)
                return new MensagemInformativa_Exception("A chave de acesso precisa ter 44 dígitos.");

            // Valida os dados de CT-e informados.
            List<Entrada_Documento_Critica> listCriticasCTe = new List<Entrada_Documento_Critica>();
            // The CT-e is wrapped in a bare Entrada_Documento only so that Validar_CTe can be
            // reused. Any critique it appends aborts the change, and all of the messages are
            // joined one per line.
            Validar_CTe(new Entrada_Documento { CTe = objAlteracao.CTe }, listCriticasCTe);
            if (listCriticasCTe.Count > 0)
                return new MensagemInformativa_Exception(string.Join(Environment.NewLine, listCriticasCTe.Select(c => c.Mensagem)));

            // bConexaoInterna marks a connection created here, which is the only kind closed in
            // finally. bTransacaoAberta lets the catch roll back only the transaction this method
            // began.
            bool bConexaoInterna = false;
            bool bTransacaoAberta = false;
            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bConexaoInterna = true;
                }

                // The transaction is started even on a caller-supplied connection, so the
                // procedure call, the CT-e rewrite and the event are committed or rolled back
                // together.
                objConexao.Transacao_Begin();
                bTransacaoAberta = true;

                // A missing energy block becomes an empty object so the property reads below
                // cannot hit null. Its values are only sent when the model calls for them.
                Entrada_Documento_Energia objEnergia = objAlteracao.Energia ?? new Entrada_Documento_Energia();
                Entrada_Documento_Servico objServico = objAlteracao.Servico;

                Stored_Procedure procScript = new Stored_Procedure("sp_Negocios_Motor_Entrada_Documentos_Alterar");

                procScript.Adicionar_Parametro("@fiin_id", SqlDbType.Int, objAlteracao.Fiin_ID);
                procScript.Adicionar_Parametro("@fiin_fimo_fkey", SqlDbType.VarChar, objAlteracao.Modelo.Trim());
                procScript.Adicionar_Parametro("@fiin_memo", SqlDbType.VarChar, (objAlteracao.Observacoes ?? string.Empty).Trim());
                procScript.Adicionar_Parametro("@fiin_nfe_chave_acesso", SqlDbType.VarChar, sChave);
                procScript.Adicionar_Parametro("@fiin_cert_qual", SqlDbType.Bit, objAlteracao.Certificado_Qualidade);
                procScript.Adicionar_Parametro("@fiin_inspecao", SqlDbType.Bit, objAlteracao.Inspecao);

                // Each utility field is sent only when the model accepts it and is otherwise sent
                // as an empty string. For example, a gas model sends the gas class but blanks the
                // three electricity fields.
                bool bEnergiaAplicavel = Modelo_Energia_Eletrica(objAlteracao.Modelo);
                procScript.Adicionar_Parametro("@fiin_sccee_id", SqlDbType.VarChar, bEnergiaAplicavel ? Texto(objEnergia.Classe_Energia_ID) : string.Empty);
                procScript.Adicionar_Parametro("@fiin_sctpl_id", SqlDbType.VarChar, bEnergiaAplicavel ? Texto(objEnergia.Tipo_Ligacao_ID) : string.Empty);
                procScript.Adicionar_Parametro("@fiin_scgrt_id", SqlDbType.VarChar, bEnergiaAplicavel ? Texto(objEnergia.Grupo_Tensao_ID) : string.Empty);
                procScript.Adicionar_Parametro("@fiin_sccgs_id", SqlDbType.VarChar, Modelo_Gas(objAlteracao.Modelo) ? Texto(objEnergia.Classe_Gas_ID) : string.Empty);
                procScript.Adicionar_Parametro("@fiin_sccag_id", SqlDbType.VarChar, Modelo_Agua(objAlteracao.Modelo) ? Texto(objEnergia.Classe_Agua_ID) : string.Empty);

                // CT-e: só persiste municípios/notas referenciadas quando há CT-e informado.
                bool bCTeAplicavel = Modelo_Com_CTe(objAlteracao.Modelo) && objAlteracao.CTe != null;
                // Municipalities require both a model that accepts CT-e and a non-null CT-e
                // object; otherwise both are sent empty.
                procScript.Adicionar_Parametro("@fiin_sped_d100_cod_mun_orig", SqlDbType.VarChar, bCTeAplicavel ? Texto(objAlteracao.CTe.Municipio_Origem_IBGE) : string.Empty);
                procScript.Adicionar_Parametro("@fiin_sped_d100_cod_mun_dest", SqlDbType.VarChar, bCTeAplicavel ? Texto(objAlteracao.CTe.Municipio_Destino_IBGE) : string.Empty);

                // Serviço
                procScript.Adicionar_Parametro("@Alterar_Servico", SqlDbType.Bit, objServico != null);
                // The service parameters are only added when a service block is present, and
                // @Alterar_Servico tells the procedure whether to expect them.
                if (objServico != null)
                {
                    procScript.Adicionar_Parametro("@finsv_lisv_fkey", SqlDbType.VarChar, Texto(objServico.Lista_Servico));
                    // A nullable ID without a value is passed as DBNull rather than 0.
                    procScript.Adicionar_Parametro("@finsv_issft_id", SqlDbType.Int, objServico.ISS_Forma_Tributacao_ID.HasValue ? (object)objServico.ISS_Forma_Tributacao_ID.Value : DBNull.Value);
                    procScript.Adicionar_Parametro("@finsv_isslc_id", SqlDbType.Int, objServico.ISS_Local_ID.HasValue ? (object)objServico.ISS_Local_ID.Value : DBNull.Value);
                    procScript.Adicionar_Parametro("@finsv_retencao_ISSQN_codigo", SqlDbType.VarChar, Texto(objServico.ISSQN?.Codigo));
                    procScript.Adicionar_Parametro("@finsv_retencao_INSS_codigo", SqlDbType.VarChar, Texto(objServico.INSS?.Codigo));
                    procScript.Adicionar_Parametro("@finsv_retencao_PIS_codigo", SqlDbType.VarChar, Texto(objServico.PIS?.Codigo));
                    procScript.Adicionar_Parametro("@finsv_retencao_COFINS_codigo", SqlDbType.VarChar, Texto(objServico.COFINS?.Codigo));
                    procScript.Adicionar_Parametro("@finsv_retencao_IR_codigo", SqlDbType.VarChar, Texto(objServico.IR?.Codigo));
                    procScript.Adicionar_Parametro("@finsv_retencao_CSLL_codigo", SqlDbType.VarChar, Texto(objServico.CSLL?.Codigo));
                }

                // Referenciadas: limpa as existentes quando há CT-e informado ou o modelo não tem CT-e.
                procScript.Adicionar_Parametro("@Limpar_Referenciadas", SqlDbType.Bit, objAlteracao.CTe != null || !Modelo_Com_CTe(objAlteracao.Modelo));

                // The logged-in user's ID is passed with the change.
                procScript.Adicionar_Parametro("@cuse_pkey", SqlDbType.Char, GlobalUtil.Logon.Usuario_Logado.ID);
                objConexao.Carregar_Stored_Procedure(procScript, ConexaoSqlClient.eTipo_Retorno_SP.Retorno_DataSet);

                // Only the first row of the first result table is read. An empty result throws
                // here, so the transaction is rolled back and the error is rethrown.
                DataRow dr = procScript.Retorno_DataSet.Tables[0].Rows[0];

                // Com CT-e informado, regrava o CT-e e as referenciadas pela fiin do cabeçalho.
                int iReferenciadasDepois = 0;
                // The count compared as "after" depends on the case. With CT-e data it is the size
                // of the supplied list, with null counting as 0. With a CT-e model but no data it
                // is the stored count, so no change is reported. Any other model gives 0.
                if (bCTeAplicavel)
                {
                    // Gravar_CTe receives the current connection, so the CT-e rewrite runs inside
                    // the same transaction as the procedure. The note is identified by the
                    // Fiin_Pkey the procedure returned.
                    clsNota_Fiscal_Terceiros objDepois = new clsNota_Fiscal_Terceiros(GlobalUtil.Sessao.Sessao_Atual, objConexao) { Pkey = Convert.ToString(dr["Fiin_Pkey"]).Trim() };
                    Gravar_CTe(new Entrada_Documento { CTe = objAlteracao.CTe }, objDepois, objConexao);
                    iReferenciadasDepois = (objAlteracao.CTe.Referenciadas ?? new List<Entrada_Documento_CTe_Referenciada>()).Count;
                }
                else if (Modelo_Com_CTe(objAlteracao.Modelo))
                    iReferenciadasDepois = Convert.ToInt32(dr["Referenciadas"]);

                // Each entry pairs a field name with an "old → new" text. The procedure's row is
                // used as the "before" side of every comparison.
                List<KeyValuePair<string, string>> listMudou = new List<KeyValuePair<string, string>>();
                Comparar(listMudou, "Modelo", dr["Modelo"], objAlteracao.Modelo);
                Comparar(listMudou, "Observacao", dr["Observacao"], objAlteracao.Observacoes);
                Comparar(listMudou, "Chave_Acesso", dr["Chave_Acesso"], sChave);
                // Both booleans are turned into Sim/Não before comparing, so the event shows words
                // instead of True/False.
                Comparar(listMudou, "Certificado_Qualidade", Convert.ToBoolean(dr["Certificado"]) ? "Sim" : "Não", objAlteracao.Certificado_Qualidade ? "Sim" : "Não");
                Comparar(listMudou, "Inspecao", Convert.ToBoolean(dr["Inspecao"]) ? "Sim" : "Não", objAlteracao.Inspecao ? "Sim" : "Não");
                // The "after" side applies the same model rules as the parameters above, so a
                // field blanked because of the model shows as changed only if it held a value.
                Comparar(listMudou, "Classe_Energia", dr["Classe_Energia"], bEnergiaAplicavel ? objEnergia.Classe_Energia_ID : string.Empty);
                Comparar(listMudou, "Tipo_Ligacao", dr["Tipo_Ligacao"], bEnergiaAplicavel ? objEnergia.Tipo_Ligacao_ID : string.Empty);
                Comparar(listMudou, "Grupo_Tensao", dr["Grupo_Tensao"], bEnergiaAplicavel ? objEnergia.Grupo_Tensao_ID : string.Empty);
                Comparar(listMudou, "Classe_Gas", dr["Classe_Gas"], Modelo_Gas(objAlteracao.Modelo) ? objEnergia.Classe_Gas_ID : string.Empty);
                Comparar(listMudou, "Classe_Agua", dr["Classe_Agua"], Modelo_Agua(objAlteracao.Modelo) ? objEnergia.Classe_Agua_ID : string.Empty);
                Comparar(listMudou, "Municipio_Origem", dr["Municipio_Origem"], bCTeAplicavel ? objAlteracao.CTe.Municipio_Origem_IBGE : string.Empty);
                Comparar(listMudou, "Municipio_Destino", dr["Municipio_Destino"], bCTeAplicavel ? objAlteracao.CTe.Municipio_Destino_IBGE : string.Empty);
                Comparar(listMudou, "Notas_Referenciadas", dr["Referenciadas"], iReferenciadasDepois.ToString());

                if (objServico != null)
                {
                    Comparar(listMudou, "Lista_Servico", dr["Lista_Servico"], objServico.Lista_Servico);
                    // A missing ID is compared as null, which Comparar treats as an empty string.
                    Comparar(listMudou, "ISS_Forma_Tributacao", dr["ISS_Forma_Tributacao"], objServico.ISS_Forma_Tributacao_ID.HasValue ? objServico.ISS_Forma_Tributacao_ID.Value.ToString() : null);
                    Comparar(listMudou, "ISS_Local", dr["ISS_Local"], objServico.ISS_Local_ID.HasValue ? objServico.ISS_Local_ID.Value.ToString() : null);
                    Comparar(listMudou, "Codigo_ISSQN", dr["Codigo_ISSQN"], objServico.ISSQN?.Codigo);
                    Comparar(listMudou, "Codigo_INSS", dr["Codigo_INSS"], objServico.INSS?.Codigo);
                    Comparar(listMudou, "Codigo_PIS", dr["Codigo_PIS"], objServico.PIS?.Codigo);
                    Comparar(listMudou, "Codigo_COFINS", dr["Codigo_COFINS"], objServico.COFINS?.Codigo);
                    Comparar(listMudou, "Codigo_IR", dr["Codigo_IR"], objServico.IR?.Codigo);
                    Comparar(listMudou, "Codigo_CSLL", dr["Codigo_CSLL"], objServico.CSLL?.Codigo);
                }

                string sNumero = Convert.ToString(dr["Numero"]);
                // The event is only written when at least one field differs. Its text lists the
                // field names with underscores replaced by spaces and lower-cased; for example,
                // Chave_Acesso becomes "chave acesso". The old and new pairs are passed as
                // details.
                if (listMudou.Count > 0)
                {
                    GlobalUtil.Seguranca.Registrar_Evento(objConexao, eEventos.Nota_Fiscal_Terceiros_Alterada, sFonte, sNumero, objAlteracao.Fiin_ID.ToString(), "Nota de entrada " + sNumero + " alterada: " + string.Join(", ", listMudou.Select(m => m.Key.Replace("_", " ").ToLower())) + ".", (List<clsRestricoes_Item>)null, listMudou.ToArray());
                }

                // Clearing the flag right after the commit keeps the catch block from trying to
                // roll back a committed transaction.
                objConexao.Transacao_Commit(false);
                bTransacaoAberta = false;
                return null;
            }
            catch (Exception ex)
            {
                // Rollback is attempted only on an open connection with a transaction this method
                // started. Any failure during rollback is swallowed so the original exception is
                // the one handled.
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open && bTransacaoAberta && objConexao.Em_Transacao)
                {
                    try { objConexao.Transacao_Rollback(); } catch { }
                }
                // SQL errors with number cntERRO_ALTERACAO or 50000 are returned as informative
                // messages carrying the server text. Every other exception is rethrown with its
                // stack intact.
                if (ex is Microsoft.Data.SqlClient.SqlException objSql && (objSql.Number == cntERRO_ALTERACAO || objSql.Number == 50000))
                    return new MensagemInformativa_Exception(objSql.Message);
                throw;
            }
            finally
            {
                // A connection passed in by the caller is left open; only one created above is
                // closed.
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open && bConexaoInterna)
                    objConexao.Fechar();
            }
        }

        /// <summary>
        /// Turns null into an empty string and trims it, so parameters are never null.
        /// </summary>
        private static string Texto(string s) => (s ?? string.Empty).Trim();

        /// <summary>
        /// Both sides are trimmed, and null or DBNull on the stored side becomes an empty string
        /// before the comparison. The comparison is ordinal, so a change in case alone counts as a
        /// change. For example, "" against "3" records "(vazio) → 3".
        /// </summary>
        private static void Comparar(List<KeyValuePair<string, string>> listMudou, string sCampo, object objAntes, string sDepois)
        {
            string sAntes = Convert.ToString(objAntes ?? string.Empty).Trim();
            sDepois = (sDepois ?? string.Empty).Trim();
            if (sAntes != sDepois)
                listMudou.Add(new KeyValuePair<string, string>(sCampo, (sAntes == string.Empty ? "(vazio)" : sAntes) + " → " + (sDepois == string.Empty ? "(vazio)" : sDepois)));
        }
        #endregion

        #region Laboratório de comparação
        /// <summary>
        /// Compara as pré-notas do período contra o que o motor recomputa, on demand.
        /// NÃO altera nada.
        /// </summary>
        public static Exception Comparar_Pre_Notas(DateTime dInicio, DateTime dFim, out List<Entrada_Documento_Divergencia> listDivergencias, out int iNotas, Action<int, int> acaoProgresso = null)
        {
            // Both out values are set first, so they are defined even when an exception is
            // returned.
            listDivergencias = new List<Entrada_Documento_Divergencia>();
            iNotas = 0;

            ConexaoSqlClient objConexao = null;

            try
            {
                objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);

                Stored_Procedure procScript = new Stored_Procedure("sp_Negocios_Motor_Entrada_Documentos_Comparar_Lista");
                // Only the date part of each bound is passed; the time of day is dropped.
                procScript.Adicionar_Parametro("@inicio", SqlDbType.DateTime, dInicio.Date);
                procScript.Adicionar_Parametro("@fim", SqlDbType.DateTime, dFim.Date);
                objConexao.Carregar_Stored_Procedure(procScript);

                // The rows are copied into a list so the total is known for progress reporting and
                // iNotas.
                List<DataRow> listNotas = procScript.Retorno_DataSet.Tables[0].Rows.Cast<DataRow>().ToList();
                iNotas = listNotas.Count;

                for (int i = 0; i < listNotas.Count; i++)
                {
                    // The callback gets a 1-based position and the total, and it runs before each
                    // note is processed. With 5 notes it receives (1,5) through (5,5).
                    if (acaoProgresso != null)
                        acaoProgresso(i + 1, listNotas.Count);

                    DataRow dr = listNotas[i];
                    List<Entrada_Documento_Divergencia> listDiv;

                    // Every note reuses the one connection opened above. The flag for the last
                    // argument comes from the row's "completo" column.
                    Exception excNota = Comparar_Pre_Nota(
                        Convert.ToInt32(dr["pdnfe_id"]),
                        Convert.ToInt32(dr["fiin_id"]),
                        dr["numero"].ToString(),
                        Convert.ToDateTime(dr["entrada"]),
                        dr["almx_pkey"].ToString(),
                        out listDiv,
                        objConexao,
                        Convert.ToBoolean(dr["completo"]));

                    // If a note fails to build, its result becomes a single item-0 divergence
                    // carrying the error message, and the loop goes on with the next note.
                    if (excNota != null)
                        listDiv = new List<Entrada_Documento_Divergencia> { Divergencia(dr, 0, "Erro ao montar pelo motor", string.Empty, excNota.Message, false, string.Empty) };

                    // Marca cada divergência com o Build do registro.
                    string sBuild = dr.Table.Columns.Contains("build") ? dr["build"].ToString() : string.Empty;
                    listDiv.ForEach(d => d.Build = sBuild);

                    listDivergencias.AddRange(listDiv);
                }

                // A failure outside the per-note call ends the loop. Divergences gathered so far
                // stay in listDivergencias, iNotas keeps the full count, and the exception is
                // returned.
                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
            finally
            {
                // The connection is always created here, so it is closed whenever it is still
                // open.
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();
            }
        }

        /// <summary>
        /// Identifies the divergence by the row's pre-note ID, fiin ID and number, and stamps it
        /// with the current company's ID_Customizacao as Base. Item 0 marks a problem with the note
        /// as a whole.
        /// </summary>
        private static Entrada_Documento_Divergencia Divergencia(DataRow dr, int iItem, string sCampo, string sGravado, string sMotor, bool bEsperada, string sMotivo)
        {
            return new Entrada_Documento_Divergencia
            {
                Base = GlobalUtil.Logon.Empresa.ID_Customizacao,
                Pre_Nota_ID = Convert.ToInt32(dr["pdnfe_id"]),
                Fiin_ID = Convert.ToInt32(dr["fiin_id"]),
                Numero = dr["numero"].ToString(),
                Item = iItem,
                Campo = sCampo,
                Gravado = sGravado,
                Motor = sMotor,
                Esperada = bEsperada,
                Motivo = sMotivo
            };
        }
        #endregion
    }
}
