/*
 * Stores boletos delivered by the bank through DDA, classifies them against accounts-payable
 * titles, and records what the user decides about each one. Gravar writes a bank batch inside one
 * transaction. Both Classificar overloads and Classificar_Para_Titulo go through _Classificar,
 * which only reads classes, suggestions and candidate titles. Conferir_Vinculo and Vincular share
 * _Conferir_Regras, so the warnings shown and the link written rest on the same checks. Vincular,
 * Ignorar and Desfazer end in _Gravar_Situacao. Most methods take an optional connection, open
 * their own when none is given, and close only the one they opened.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Microsoft.Data.SqlClient;
using System.Linq;
using CALTARIX;
using CALTARIX.Exceptions;
using BriveVan.Objetos;
using BriveVan.Negocios.Financeiro.Boleto;
using BriveVan.Negocios.Financeiro.Titulo_Pagar;

namespace BriveVan.Negocios.Integracao.Bancos
{
    /// <summary>
    /// Classificação dos boletos do DDA contra os títulos a pagar, e o vínculo de um a um.
    /// A classificação roda na hora de ler a lista, nunca grava: o vínculo é sempre uma ação do
    /// usuário. O vínculo ('V') reaproveita Titulo_Pagar_Pagamento.Gravar_Boleto, e por isso o
    /// título só recebe código de barras se ainda não tinha código nenhum.
    /// </summary>
    public static class DDA_Boletos
    {
        /// <summary>
        /// Values compared with the Classe column read back from
        /// sp_Negocios_DDA_Boleto_Classificar. Descrever_Classe turns each into a screen label.
        /// Only SUGERIDO and NO_TITULO make Vincula_Em_Lote true.
        /// </summary>
        public const string cntClasse_Vinculado = "VINCULADO";
        public const string cntClasse_Ignorado = "IGNORADO";
        public const string cntClasse_Liquidado = "LIQUIDADO";
        public const string cntClasse_No_Titulo = "NO_TITULO";
        public const string cntClasse_Sugerido = "SUGERIDO";
        public const string cntClasse_Sugerido_Raiz = "SUGERIDO_RAIZ";
        public const string cntClasse_Empate = "EMPATE";
        public const string cntClasse_Divergente = "DIVERGENTE";
        public const string cntClasse_Sem_Titulo = "SEM_TITULO";

        /// <summary>
        /// SQL error number that _Gravar_Situacao turns into an informative message carrying the
        /// server's text. Any other SqlException propagates to the caller unchanged.
        /// </summary>
        private const int cntErro_Situacao = 50111;
        /// <summary>
        /// _Gravar_Situacao passes the reason through Cortar, so it is trimmed and then cut to 255
        /// characters before it reaches the procedure.
        /// </summary>
        private const int cntTamanho_Motivo = 255;

        /// <summary>
        /// Janela de aproximação entre a data dos dois documentos. Valor, fornecedor e documento
        /// iguais e os dois dentro desta janela caracterizam o mesmo documento, mas se o vencimento
        /// do boleto do DDA ou o do Contas a Pagar foi editado à mão (postergação, negociação), a
        /// igualdade deixa de valer só para datas iguais e o boleto aparecia como sem título.
        /// </summary>
        public const string cntParametro_Tolerancia = "BANCO_DDA_TOLERANCIA_VENCIMENTO";
        /// <summary>
        /// Used twice: as the default value handed to clsParametro.Pegar, and as the fallback when
        /// the stored value does not parse or falls outside 0 to 60.
        /// </summary>
        public const int cntTolerancia_Padrao = 3;
        /// <summary>
        /// Values above this bound are not clamped. A stored 61 falls back to 3, not to 60.
        /// </summary>
        private const int cntTolerancia_Maxima = 60;

        /// <summary>
        /// Values carried in bdda_estado. Only Liquidado (3) is tested in this class, in
        /// _Conferir_Regras, where it blocks a link.
        /// </summary>
        public const int cntEstado_A_Pagar = 1;
        public const int cntEstado_Agendado = 2;
        public const int cntEstado_Liquidado = 3;

        public const string cntSituacao_Pendente = "P";
        public const string cntSituacao_Vinculado = "V";
        public const string cntSituacao_Ignorado = "I";

        /// <summary>
        /// Length required after Limpar. With any other length, Gravar rejects the whole batch and
        /// Codigo_No_DDA returns no boleto.
        /// </summary>
        private const int cntTamanho_Codigo_Barras = 44;
        /// <summary>
        /// Length of a CNPJ as a digit string. Gravar cuts documents to it. Conferir_Vinculo uses
        /// it to recognise a CNPJ before comparing the first 8 digits.
        /// </summary>
        private const int cntTamanho_Documento = 14;
        /// <summary>
        /// Width limits applied with Cortar in Gravar. Longer bank text is trimmed and then
        /// truncated to these lengths.
        /// </summary>
        private const int cntTamanho_Nome = 200;
        private const int cntTamanho_Seu_Numero = 15;

        /// <summary>
        /// Classifica os boletos pelo período de vencimento.
        /// </summary>
        public static Exception Classificar(string sFilial_ID, DateTime dVencimento_Inicio, DateTime dVencimento_Fim
                                          , out List<Boleto_Classificado> listBoletos
                                          , out List<Candidato> listCandidatos
                                          , ConexaoSqlClient objConexao = null)
        {
            // Only the date parts are compared, so a start and end on the same day pass whatever
            // their times.
            if (dVencimento_Fim.Date < dVencimento_Inicio.Date)
            {
                // The out lists are assigned before the early return, so callers get empty lists,
                // not null, alongside the message. The database is not touched.
                listBoletos = new List<Boleto_Classificado>();
                listCandidatos = new List<Candidato>();
                return new MensagemInformativa_Exception("O fim do período de vencimento não pode ser anterior ao início.");
            }

            // Times are dropped here. The ID list and the title are null, so @bdda_id_in and
            // @topa_id reach the procedure as DBNull.
            return _Classificar(sFilial_ID, dVencimento_Inicio.Date, dVencimento_Fim.Date, null, null, out listBoletos, out listCandidatos, objConexao);
        }

        /// <summary>
        /// Classifica uma lista por ID de boleto, sem período. Serve para varrer um lote inteiro de
        /// uma vez, em vez de chamar uma vez por boleto.
        /// </summary>
        public static Exception Classificar(List<int> listBoletos_ID
                                          , out List<Boleto_Classificado> listBoletos
                                          , out List<Candidato> listCandidatos
                                          , ConexaoSqlClient objConexao = null)
        {
            // A null list counts as empty and duplicates are removed. For example, {5, 5, 7}
            // becomes {5, 7} and later travels as "5,7".
            List<int> lst = (listBoletos_ID ?? new List<int>()).Distinct().ToList();
            // An empty request returns null (success) with empty lists and opens no connection.
            if (lst.Count == 0)
            {
                listBoletos = new List<Boleto_Classificado>();
                listCandidatos = new List<Candidato>();
                return null;
            }

            // No filial and no period are sent. The ID list is the only filter passed.
            return _Classificar(null, null, null, lst, null, out listBoletos, out listCandidatos, objConexao);
        }

        /// <summary>
        /// Quais boletos do DDA podem ser o código de barras de um título. O DDA cobre toda a
        /// filial, e um título de cada vez levava a uma viagem separada e à mesma lista inteira a
        /// cada linha da grade.
        ///
        /// A janela de vencimento sai do próprio título. Uma janela fixa na tela deixava o título
        /// de 30/07 sem candidatos quando o período ia só até 15/05.
        /// </summary>
        public static Exception Classificar_Para_Titulo(string sFilial_ID, int iTitulo_ID, DateTime dVencimento_Titulo
                                                       , out List<Boleto_Classificado> listBoletos
                                                       , out List<Candidato> listCandidatos
                                                       , ConexaoSqlClient objConexao = null)
        {
            // No period is passed here. _Classificar builds it from the title's due date once it
            // has a connection to read the tolerance.
            return _Classificar(sFilial_ID, null, null, null, iTitulo_ID, out listBoletos, out listCandidatos, objConexao, dVencimento_Titulo.Date);
        }

        /// <summary>
        /// Shared engine for the three public classification calls: opens a connection if needed,
        /// fixes the window, calls the procedure and maps its two result tables into the out lists.
        /// Nothing is written.
        /// </summary>
        private static Exception _Classificar(string sFilial_ID, DateTime? dInicio, DateTime? dFim, List<int> listIDs, int? iTitulo_ID
                                            , out List<Boleto_Classificado> listBoletos
                                            , out List<Candidato> listCandidatos
                                            , ConexaoSqlClient objConexao, DateTime? dVencimento_Titulo = null)
        {
            // Created up front so every path that returns hands back lists rather than null,
            // including when the procedure returns no rows.
            listBoletos = new List<Boleto_Classificado>();
            listCandidatos = new List<Candidato>();

            // Ownership flag. The finally block closes only a connection created here, so a
            // connection passed in by the caller stays open for its next call.
            bool bLocal = false;
            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(BriveVan.Global.GlobalUtil.Logon.String_Conexao);
                    bLocal = true;
                }

                // Read before the window is built, through the same connection. It also travels as
                // @tolerancia when the window came from the screen.
                int iTolerancia = Tolerancia_Vencimento(objConexao);

                if (dVencimento_Titulo.HasValue)
                {
                    // Window centred on the title. For example, due 30/07 with tolerance 3 gives
                    // 27/07 to 02/08, and tolerance 0 gives that single day.
                    dInicio = dVencimento_Titulo.Value.AddDays(-iTolerancia);
                    dFim = dVencimento_Titulo.Value.AddDays(iTolerancia);
                }

                Stored_Procedure sp = new Stored_Procedure("sp_Negocios_DDA_Boleto_Classificar");
                sp.Adicionar_Parametro("@site_site", SqlDbType.Char, (object)sFilial_ID ?? DBNull.Value, false);
                sp.Adicionar_Parametro("@vencimento_inicio", SqlDbType.Date, dInicio.HasValue ? (object)dInicio.Value : DBNull.Value, false);
                sp.Adicionar_Parametro("@vencimento_fim", SqlDbType.Date, dFim.HasValue ? (object)dFim.Value : DBNull.Value, false);
                sp.Adicionar_Parametro("@tolerancia", SqlDbType.Int, iTolerancia, false);
                // IDs travel as comma-separated text, such as "5,7". A null list sends DBNull, not
                // an empty string.
                sp.Adicionar_Parametro("@bdda_id_in", SqlDbType.VarChar, listIDs == null ? (object)DBNull.Value : string.Join(",", listIDs), false);
                sp.Adicionar_Parametro("@topa_id", SqlDbType.Int, iTitulo_ID.HasValue ? (object)iTitulo_ID.Value : DBNull.Value, false);
                sp.Adicionar_Parametro("@resultado", SqlDbType.TinyInt, 0, false);

                // The code below reads two tables from Retorno_DataSet: table 0 with one row per
                // boleto, and table 1 with candidate titles carrying the bdda_id they belong to.
                objConexao.Carregar_Stored_Procedure(sp);

                // Texto, Inteiro and Data turn DBNull into an empty string or null. Columns read
                // with Convert directly, such as bdda_id, Candidatos, bdda_valor and the dates,
                // must not be null, because Convert throws InvalidCastException on DBNull.
                foreach (DataRow dr in sp.Retorno_DataSet.Tables[0].Rows)
                {
                    listBoletos.Add(new Boleto_Classificado
                    {
                        Boleto_ID = Convert.ToInt32(dr["bdda_id"]),
                        Classe = Texto(dr, "Classe"),
                        Nivel = Inteiro(dr, "Nivel"),
                        Motivo = Texto(dr, "Motivo"),
                        Sugestao_Titulo_ID = Inteiro(dr, "Sugestao_topa_id"),
                        Sugestao_Titulo_Pkey = Texto(dr, "Sugestao_topa_pkey"),
                        Sugestao_Documento = Texto(dr, "Sugestao_Documento"),
                        Sugestao_Vencimento = Data(dr, "Sugestao_Vencimento"),
                        Candidatos = Convert.ToInt32(dr["Candidatos"]),
                        Banco = Texto(dr, "bdda_banco"),
                        Codigo_Barras = Texto(dr, "bdda_codigo_barras"),
                        Filial_ID = Texto(dr, "bdda_site"),
                        Beneficiario_Documento = Texto(dr, "bdda_beneficiario_documento"),
                        Beneficiario_Nome = Texto(dr, "bdda_beneficiario_nome"),
                        Beneficiario_Final_Documento = Texto(dr, "bdda_beneficiario_final_documento"),
                        Beneficiario_Final_Nome = Texto(dr, "bdda_beneficiario_final_nome"),
                        Seu_Numero = Texto(dr, "bdda_seu_numero"),
                        Valor = Convert.ToDecimal(dr["bdda_valor"]),
                        Vencimento = Convert.ToDateTime(dr["bdda_vencimento"]),
                        Estado = Convert.ToInt32(dr["bdda_estado"]),
                        Situacao = Texto(dr, "bdda_situacao"),
                        Situacao_Motivo = Texto(dr, "bdda_situacao_motivo"),
                        Titulo_ID_Vinculado = Inteiro(dr, "bdda_topa_fkey"),
                        Primeira_Vez = Convert.ToDateTime(dr["bdda_primeira_vez"]),
                        Ultima_Vez = Convert.ToDateTime(dr["bdda_ultima_vez"])
                    });
                }

                // Candidates arrive as one flat list for all boletos. To get one boleto's
                // candidates, filter by Boleto_ID. Every flag here is read with Convert and must
                // not be null.
                foreach (DataRow dr in sp.Retorno_DataSet.Tables[1].Rows)
                {
                    listCandidatos.Add(new Candidato
                    {
                        Boleto_ID = Convert.ToInt32(dr["bdda_id"]),
                        Titulo_ID = Convert.ToInt32(dr["topa_id"]),
                        Titulo_Pkey = Texto(dr, "topa_pkey"),
                        Documento = Texto(dr, "Documento"),
                        Filial_ID = Texto(dr, "Filial"),
                        Fornecedor_ID = Texto(dr, "Fornecedor_ID"),
                        Fornecedor = Texto(dr, "Fornecedor"),
                        Saldo = Convert.ToDecimal(dr["Saldo"]),
                        Vencimento = Convert.ToDateTime(dr["Vencimento"]),
                        Nivel = Convert.ToInt32(dr["Nivel"]),
                        Dias = Convert.ToInt32(dr["Dias"]),
                        Mesmo_Codigo = Convert.ToBoolean(dr["Mesmo_Codigo"]),
                        Outro_Codigo = Convert.ToBoolean(dr["Outro_Codigo"]),
                        No_Banco = Convert.ToBoolean(dr["No_Banco"]),
                        Vinculado_Outro = Convert.ToBoolean(dr["Vinculado_Outro"]),
                        Viavel = Convert.ToBoolean(dr["Viavel"])
                    });
                }

                // Success is signalled by returning null, as in every other method here.
                return null;
            }
            finally
            {
                // Closes only when the connection is open and was created in this method.
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open && bLocal)
                    objConexao.Fechar();
            }
        }

        /// <summary>
        /// Confere o vínculo de um boleto do DDA com um título antes de gravar e devolve os avisos:
        /// os do código de barras, quando o título ainda não tem código, e os de quem cobra não ser
        /// o fornecedor do título, que é o que faz o risco de boleto falso aparecer antes do pagamento.
        /// </summary>
        public static Exception Conferir_Vinculo(int iBoleto_ID, string sTitulo_Pkey, out List<string> listAvisos, ConexaoSqlClient objConexao = null)
        {
            // A returned exception means the link cannot be made. Warnings are collected only
            // after every rule in _Conferir_Regras passes, so on any returned error the list stays
            // empty.
            listAvisos = new List<string>();

            bool bLocal = false;
            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(BriveVan.Global.GlobalUtil.Logon.String_Conexao);
                    bLocal = true;
                }

                DataRow dr;
                // The same checks Vincular runs. A pair that passes here passes there too, unless
                // the data changes between the two calls.
                Exception objErro = _Conferir_Regras(iBoleto_ID, sTitulo_Pkey, out dr, objConexao);
                if (objErro != null)
                    return objErro;

                string sCodigo_Barras = Texto(dr, "bdda_codigo_barras");

                // A title that already has a code reaches this point only when that code equals
                // the boleto's, since _Conferir_Regras rejects a different one. Nothing will be
                // written, so the barcode checks are skipped.
                if (Texto(dr, "Codigo_Titulo").Length == 0)
                {
                    // Se esse boleto vai virar o pagamento do título sem o usuário ver a tela de
                    // código de barras, o aviso tem que sair aqui, antes do vínculo.
                    Codigo_Barras_Boleto.Dados_Boleto objDados;
                    List<string> listErros;
                    // The errors from Conferir_Boleto become warnings that do not block. Only a
                    // returned Exception stops this method.
                    Exception objErroCodigo = Titulo_Pagar_Pagamento.Conferir_Boleto(sTitulo_Pkey, sCodigo_Barras, out objDados, out listErros, objConexao);
                    if (objErroCodigo != null)
                        return objErroCodigo;

                    listAvisos.AddRange(listErros);
                }

                string sFornecedor_Documento = Texto(dr, "Fornecedor_Documento");
                string sCobrador = Texto(dr, "bdda_beneficiario_documento");
                string sBeneficiario_Final = Texto(dr, "bdda_beneficiario_final_documento");
                // Label used in every message below, in the form NOME (documento). The final
                // beneficiary is appended only when it is present and differs from the collector.
                string sCobrador_Nome = Texto(dr, "bdda_beneficiario_nome") + " (" + sCobrador + ")";
                if (sBeneficiario_Final.Length > 0 && sBeneficiario_Final != sCobrador)
                    sCobrador_Nome = sCobrador_Nome + ", beneficiário final " + Texto(dr, "bdda_beneficiario_final_nome") + " (" + sBeneficiario_Final + ")";

                // Without the supplier's document nothing can be compared, so a warning is added
                // whoever the collector is. When the supplier's document equals the collector or
                // the final beneficiary, no warning is added at all.
                if (sFornecedor_Documento.Length == 0)
                {
                    listAvisos.Add("O fornecedor do título (" + Texto(dr, "Fornecedor") + ") está sem CNPJ ou CPF no cadastro, e não dá para conferir quem cobra: " + sCobrador_Nome + ".");
                }
                else if (sFornecedor_Documento != sCobrador && sFornecedor_Documento != sBeneficiario_Final)
                {
                    // CNPJ de outra filial do mesmo fornecedor é cobrança legítima de empresa
                    // multifilial, e por isso não entra no alerta de boleto falso.
                    bool bFilial_Irma = sFornecedor_Documento.Length == cntTamanho_Documento
                                        && ((sCobrador.Length == cntTamanho_Documento && sCobrador.Substring(0, 8) == sFornecedor_Documento.Substring(0, 8))
                                            || (sBeneficiario_Final.Length == cntTamanho_Documento && sBeneficiario_Final.Substring(0, 8) == sFornecedor_Documento.Substring(0, 8)));

                    // Sibling-branch test: the supplier's document must have 14 characters, and
                    // the collector or the final beneficiary must also have 14 and share its first
                    // 8. For example, 11111111000100 and 11111111000200 share 11111111. A CPF
                    // supplier never qualifies and always gets the fake-boleto warning.
                    if (bFilial_Irma)
                        listAvisos.Add("Quem cobra é outra filial do fornecedor: " + sCobrador_Nome
                                        + ". O título é de " + Texto(dr, "Fornecedor") + " (" + sFornecedor_Documento + ").");
                    else
                        listAvisos.Add("Quem cobra não é o fornecedor do título: " + sCobrador_Nome
                                        + ". O título é de " + Texto(dr, "Fornecedor") + " (" + sFornecedor_Documento
                                        + "). Confira com o fornecedor antes: pode ser boleto falso.");
                }

                return null;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open && bLocal)
                    objConexao.Fechar();
            }
        }

        /// <summary>
        /// Checks the rules, writes the barcode to the title when needed, then marks the boleto V.
        /// The two writes are separate calls on the same connection, and this method opens no
        /// transaction of its own.
        /// </summary>
        public static Exception Vincular(int iBoleto_ID, string sTitulo_Pkey, string sFonte, ConexaoSqlClient objConexao = null)
        {
            bool bLocal = false;
            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(BriveVan.Global.GlobalUtil.Logon.String_Conexao);
                    bLocal = true;
                }

                DataRow dr;
                Exception objErro = _Conferir_Regras(iBoleto_ID, sTitulo_Pkey, out dr, objConexao);
                if (objErro != null)
                    return objErro;

                // Not null at this point, because _Conferir_Regras returns an error when topa_id
                // is DBNull.
                int iTitulo_ID = Convert.ToInt32(dr["topa_id"]);

                // O código de barras só entra num título que ainda não tem nenhum, e só por esse
                // caminho, que mantém o reflexo em titulos_2, o log e a data do boleto.
                if (Texto(dr, "Codigo_Titulo").Length == 0)
                {
                    // sFonte is passed through untouched. A failure here returns before the
                    // boleto's situation is changed.
                    Exception objErroBoleto = Titulo_Pagar_Pagamento.Gravar_Boleto(sTitulo_Pkey, Texto(dr, "bdda_codigo_barras"), sFonte, objConexao);
                    if (objErroBoleto != null)
                        return objErroBoleto;
                }

                // A link carries no reason, so an empty string is sent and stored after Cortar.
                return _Gravar_Situacao(iBoleto_ID, cntSituacao_Vinculado, iTitulo_ID, string.Empty, objConexao);
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open && bLocal)
                    objConexao.Fechar();
            }
        }

        /// <summary>
        /// Resultado de um vínculo em lote, para conferir o que cada um fez.
        /// </summary>
        public class Resultado_Lote
        {
            /// <summary>
            /// Vinculados counts successful links. Falhas holds one readable line for each boleto
            /// that was no longer a suggestion, failed to link, or was not returned at all.
            /// </summary>
            public int Vinculados { get; set; }
            public List<string> Falhas { get; set; } = new List<string>();
        }

        /// <summary>
        /// Vincula em lote os boletos do DDA que têm uma sugestão segura: código do boleto já no
        /// título, ou sugestão única. Reclassifica na hora de gravar, porque entre o Classificar e
        /// o clique outro vínculo pode ter mexido no título.
        /// Cada boleto é independente: um que não passa na regra é listado e os demais seguem.
        /// </summary>
        public static Exception Vincular_Sugeridos(List<int> listBoletos_ID, string sFonte, out Resultado_Lote objResultado, ConexaoSqlClient objConexao = null)
        {
            // Replaced only by this assignment, so the caller gets a result object even when an
            // error is returned.
            objResultado = new Resultado_Lote();

            bool bLocal = false;
            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(BriveVan.Global.GlobalUtil.Logon.String_Conexao);
                    bLocal = true;
                }

                List<Boleto_Classificado> listBoletos;
                List<Candidato> listCandidatos;
                // Reclassifies by ID, so decisions rest on current data rather than on the list
                // the screen showed. A null or empty list returns success with nothing linked.
                Exception objErro = Classificar(listBoletos_ID, out listBoletos, out listCandidatos, objConexao);
                if (objErro != null)
                    return objErro;

                foreach (var objBoleto in listBoletos)
                {
                    // Label for failure lines: beneficiary name, value with two decimals in the
                    // current culture, and due date as dd/MM/yyyy.
                    string sNome = string.Format("{0} {1:N2} venc. {2:dd/MM/yyyy}", objBoleto.Beneficiario_Nome, objBoleto.Valor, objBoleto.Vencimento);

                    // Both conditions are needed. A boleto in an eligible class without a
                    // suggested title ID is reported as a failure instead of being linked.
                    if (!objBoleto.Vincula_Em_Lote || !objBoleto.Sugestao_Titulo_ID.HasValue)
                    {
                        objResultado.Falhas.Add(sNome + ": não é mais uma sugestão (" + Descrever_Classe(objBoleto.Classe) + ").");
                        continue;
                    }

                    // Runs the full single-link path, including _Conferir_Regras. Links made
                    // earlier in this loop are already written when the next boleto is checked. A
                    // failure is recorded and the loop continues.
                    Exception objErroLote = Vincular(objBoleto.Boleto_ID, objBoleto.Sugestao_Titulo_Pkey, sFonte, objConexao);
                    if (objErroLote != null)
                        objResultado.Falhas.Add(sNome + ": " + objErroLote.Message);
                    else
                        objResultado.Vinculados++;
                }

                // Requested IDs that the classification did not return are reported as not found.
                // For example, requesting {5, 9} when only 5 comes back adds "Boleto 9: não foi
                // encontrado."
                foreach (int iSolicitado in (listBoletos_ID ?? new List<int>()).Distinct().Where(x => !listBoletos.Any(b => b.Boleto_ID == x)))
                    objResultado.Falhas.Add(string.Format("Boleto {0}: não foi encontrado.", iSolicitado));

                return null;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open && bLocal)
                    objConexao.Fechar();
            }
        }

        /// <summary>
        /// The reason is required. A null, empty or whitespace-only value is rejected before any
        /// database call.
        /// </summary>
        public static Exception Ignorar(int iBoleto_ID, string sMotivo, ConexaoSqlClient objConexao = null)
        {
            if (string.IsNullOrWhiteSpace(sMotivo))
                return new MensagemInformativa_Exception("Informe o motivo para ignorar o boleto.");

            return _Gravar_Situacao(iBoleto_ID, cntSituacao_Ignorado, null, sMotivo, objConexao);
        }

        /// <summary>
        /// Escolha errada desfaz: o vínculo volta pendente e nada do título é mexido. O código de
        /// barras gravado no título pode ser tirado na própria tela de pagamento.
        /// </summary>
        public static Exception Desfazer(int iBoleto_ID, string sMotivo, ConexaoSqlClient objConexao = null)
        {
            // Unlike Ignorar, the reason is optional, and null becomes an empty string. The title
            // ID is sent as DBNull and the title itself is not touched here.
            return _Gravar_Situacao(iBoleto_ID, cntSituacao_Pendente, null, sMotivo ?? string.Empty, objConexao);
        }

        /// <summary>
        /// Procura um boleto do DDA pelo mesmo código de barras. Alimenta um alerta, nunca um
        /// vínculo: código de barras se copia e se edita, e título reutilizado com código antigo
        /// existe aos montes.
        /// </summary>
        public static Exception Codigo_No_DDA(string sCodigo_Barras, out Boleto_Classificado objBoleto, ConexaoSqlClient objConexao = null)
        {
            objBoleto = null;

            // Cleans the input before checking its length. Input that is not 44 characters after
            // cleaning, such as a 47-digit typed line, returns success with no boleto and no
            // query.
            string sCodigo = Limpar(sCodigo_Barras);
            if (sCodigo.Length != cntTamanho_Codigo_Barras)
                return null;

            bool bLocal = false;
            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(BriveVan.Global.GlobalUtil.Logon.String_Conexao);
                    bLocal = true;
                }

                Stored_Procedure sp = new Stored_Procedure("sp_Negocios_DDA_Boleto_Por_Codigo");
                sp.Adicionar_Parametro("@bdda_codigo_barras", SqlDbType.Char, sCodigo, false);
                objConexao.Carregar_Stored_Procedure(sp);

                // No match means a null boleto with a null error, so callers must test objBoleto
                // and not only the returned error.
                if (sp.Retorno_DataSet.Tables[0].Rows.Count == 0)
                    return null;

                // Only the first row is used if the procedure returns more than one.
                DataRow dr = sp.Retorno_DataSet.Tables[0].Rows[0];
                // Only the boleto's own fields are filled. Classe stays empty and the suggestion
                // fields stay null, so Vincula_Em_Lote is false for this object. Codigo_Barras is
                // the cleaned input rather than a column value.
                objBoleto = new Boleto_Classificado
                {
                    Boleto_ID = Convert.ToInt32(dr["bdda_id"]),
                    Banco = Texto(dr, "bdda_banco"),
                    Codigo_Barras = sCodigo,
                    Filial_ID = Texto(dr, "bdda_site"),
                    Beneficiario_Documento = Texto(dr, "bdda_beneficiario_documento"),
                    Beneficiario_Nome = Texto(dr, "bdda_beneficiario_nome"),
                    Beneficiario_Final_Documento = Texto(dr, "bdda_beneficiario_final_documento"),
                    Beneficiario_Final_Nome = Texto(dr, "bdda_beneficiario_final_nome"),
                    Valor = Convert.ToDecimal(dr["bdda_valor"]),
                    Vencimento = Convert.ToDateTime(dr["bdda_vencimento"]),
                    Estado = Convert.ToInt32(dr["bdda_estado"]),
                    Situacao = Texto(dr, "bdda_situacao"),
                    Titulo_ID_Vinculado = Inteiro(dr, "bdda_topa_fkey"),
                    Ultima_Vez = Convert.ToDateTime(dr["bdda_ultima_vez"])
                };

                return null;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open && bLocal)
                    objConexao.Fechar();
            }
        }

        /// <summary>
        /// Saldo, vencimento, filial e uso do DDA de um título do Contas a Pagar.
        /// </summary>
        public static Exception Situacao_Titulo(string sTitulo_Pkey, out Titulo_DDA objTitulo, ConexaoSqlClient objConexao = null)
        {
            // A null key is sent as an empty string. No row gives a null objTitulo together with a
            // null error.
            objTitulo = null;

            bool bLocal = false;
            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(BriveVan.Global.GlobalUtil.Logon.String_Conexao);
                    bLocal = true;
                }

                Stored_Procedure sp = new Stored_Procedure("sp_Negocios_DDA_Titulo_Situacao");
                sp.Adicionar_Parametro("@topa_pkey", SqlDbType.Char, sTitulo_Pkey ?? string.Empty, false);
                objConexao.Carregar_Stored_Procedure(sp);

                if (sp.Retorno_DataSet.Tables[0].Rows.Count == 0)
                    return null;

                DataRow dr = sp.Retorno_DataSet.Tables[0].Rows[0];
                objTitulo = new Titulo_DDA
                {
                    Titulo_ID = Convert.ToInt32(dr["Titulo_ID"]),
                    Titulo_Pkey = sTitulo_Pkey,
                    Filial_ID = Texto(dr, "Filial_ID"),
                    Documento = Texto(dr, "Documento"),
                    Saldo = Convert.ToDecimal(dr["Saldo"]),
                    Vencimento = Convert.ToDateTime(dr["Vencimento"]),
                    Usa_DDA = Convert.ToBoolean(dr["Usa_DDA"])
                };

                return null;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open && bLocal)
                    objConexao.Fechar();
            }
        }

        /// <summary>
        /// Traz os títulos em aberto de um boleto para o frmSeleciona, no layout do
        /// SelecionarTituloPagar. Diferente da Situacao_Titulo: lista mais de um.
        /// </summary>
        public static Exception Titulos_Para_Vincular(int iBoleto_ID, bool bTodos_Fornecedores, out DataTable dtTitulos, ConexaoSqlClient objConexao = null)
        {
            // Returns the procedure's first table as it comes, with its column layout set by the
            // procedure. bTodos_Fornecedores is forwarded as a bit.
            dtTitulos = null;

            bool bLocal = false;
            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(BriveVan.Global.GlobalUtil.Logon.String_Conexao);
                    bLocal = true;
                }

                Stored_Procedure sp = new Stored_Procedure("sp_Negocios_DDA_Boleto_Titulos_Escolha");
                sp.Adicionar_Parametro("@bdda_id", SqlDbType.Int, iBoleto_ID, false);
                sp.Adicionar_Parametro("@todos_fornecedores", SqlDbType.Bit, bTodos_Fornecedores, false);
                objConexao.Carregar_Stored_Procedure(sp);

                dtTitulos = sp.Retorno_DataSet.Tables[0];
                return null;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open && bLocal)
                    objConexao.Fechar();
            }
        }

        /// <summary>
        /// Unknown codes come back unchanged, and null becomes an empty string. The comparison is
        /// exact and case-sensitive.
        /// </summary>
        public static string Descrever_Classe(string sClasse)
        {
            switch (sClasse)
            {
                case cntClasse_Vinculado:
                    return "Vinculado";
                case cntClasse_Ignorado:
                    return "Ignorado";
                case cntClasse_Liquidado:
                    return "Liquidado no banco";
                case cntClasse_No_Titulo:
                    return "Código já no título";
                case cntClasse_Sugerido:
                    return "Sugerido";
                case cntClasse_Sugerido_Raiz:
                    return "Sugerido (outra filial do emissor)";
                case cntClasse_Empate:
                    return "Mais de um título";
                case cntClasse_Divergente:
                    return "Divergente";
                case cntClasse_Sem_Titulo:
                    return "Sem título";
                default:
                    return sClasse ?? string.Empty;
            }
        }

        /// <summary>
        /// Checks run in a fixed order and the first failure's message is returned. dr is set only
        /// once the procedure returns a row, so callers may read it only when the result is null.
        /// </summary>
        private static Exception _Conferir_Regras(int iBoleto_ID, string sTitulo_Pkey, out DataRow dr, ConexaoSqlClient objConexao)
        {
            dr = null;

            // Rejected before any query. The key is trimmed only when it is sent.
            if (string.IsNullOrWhiteSpace(sTitulo_Pkey))
                return new MensagemInformativa_Exception("Escolha o título a vincular.");

            Stored_Procedure sp = new Stored_Procedure("sp_Negocios_DDA_Boleto_Titulo_Conferir");
            sp.Adicionar_Parametro("@bdda_id", SqlDbType.Int, iBoleto_ID, false);
            sp.Adicionar_Parametro("@topa_pkey", SqlDbType.Char, sTitulo_Pkey.Trim(), false);
            objConexao.Carregar_Stored_Procedure(sp);

            // No row at all means the boleto is missing. A missing title still returns a row, with
            // topa_id DBNull, as the next check expects.
            if (sp.Retorno_DataSet.Tables[0].Rows.Count == 0)
                return new MensagemInformativa_Exception("O boleto do DDA não foi encontrado. Atualize a lista.");

            dr = sp.Retorno_DataSet.Tables[0].Rows[0];

            if (dr["topa_id"] == DBNull.Value)
                return new MensagemInformativa_Exception("O título não foi encontrado.");

            // Tested before the situation, so a liquidated boleto reports liquidation even if it
            // is also linked.
            if (Convert.ToInt32(dr["bdda_estado"]) == cntEstado_Liquidado)
                return new MensagemInformativa_Exception("O boleto já foi liquidado no banco e não é vinculado. A baixa segue pela consulta do envio ao banco.");

            if (Texto(dr, "bdda_situacao") == cntSituacao_Vinculado)
                return new MensagemInformativa_Exception("O boleto já está vinculado a um título. Desfaça o vínculo antes de vincular a outro.");

            // Zero or negative balance counts as not open.
            if (Convert.ToDecimal(dr["Saldo"]) <= 0)
                return new MensagemInformativa_Exception("O título " + Texto(dr, "Documento") + " não está em aberto.");

            // Exact text comparison after trimming. The title's filial CNPJ must be the same
            // string as the payer document the boleto was stored with.
            if (Texto(dr, "Filial_CNPJ") != Texto(dr, "bdda_pagador_documento"))
                return new MensagemInformativa_Exception("O título " + Texto(dr, "Documento") + " é da filial " + Texto(dr, "topa_site") + ", de outro CNPJ. O boleto foi emitido contra o CNPJ " + Texto(dr, "bdda_pagador_documento") + ".");

            if (dr["Outro_Boleto"] != DBNull.Value)
                return new MensagemInformativa_Exception("O título " + Texto(dr, "Documento") + " já está vinculado a outro boleto do DDA. Desfaça aquele vínculo antes.");

            string sCodigo_Titulo = Texto(dr, "Codigo_Titulo");
            // An equal barcode is allowed and means nothing will be written. A different one
            // blocks, because the link never replaces a code. The comparison is exact after
            // trimming.
            if (sCodigo_Titulo.Length > 0 && sCodigo_Titulo != Texto(dr, "bdda_codigo_barras"))
                return new MensagemInformativa_Exception("O título " + Texto(dr, "Documento") + " já tem outro código de barras, e o vínculo não troca código. Se o boleto do DDA é o certo, tire o código na aba Pagamento do título e vincule de novo.");

            // Tested only when a code would be written. A title whose code already matches may be
            // linked even if No_Banco is set.
            if (sCodigo_Titulo.Length == 0 && Convert.ToBoolean(dr["No_Banco"]))
                return new MensagemInformativa_Exception("O título " + Texto(dr, "Documento") + " está numa requisição já enviada ao banco, e o código de barras não pode ser gravado agora. Para mudar, cancele antes pela tela Enviar ao Banco.");

            return null;
        }

        /// <summary>
        /// Uses the caller's connection when Vincular passes one. Ignorar and Desfazer may pass
        /// none, and then this method opens and closes its own.
        /// </summary>
        private static Exception _Gravar_Situacao(int iBoleto_ID, string sSituacao, int? iTitulo_ID, string sMotivo, ConexaoSqlClient objConexao)
        {
            bool bLocal = false;
            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(BriveVan.Global.GlobalUtil.Logon.String_Conexao);
                    bLocal = true;
                }

                Stored_Procedure sp = new Stored_Procedure("sp_Negocios_DDA_Boleto_Situacao_Gravar");
                sp.Adicionar_Parametro("@bdda_id", SqlDbType.Int, iBoleto_ID, false);
                sp.Adicionar_Parametro("@bdda_situacao", SqlDbType.Char, sSituacao, false);
                sp.Adicionar_Parametro("@topa_id", SqlDbType.Int, iTitulo_ID.HasValue ? (object)iTitulo_ID.Value : DBNull.Value, false);
                // The reason is trimmed and cut to 255 characters.
                sp.Adicionar_Parametro("@motivo", SqlDbType.VarChar, Cortar(sMotivo, cntTamanho_Motivo), false);
                // Records the logged-in user's ID with every situation change.
                sp.Adicionar_Parametro("@cuse_fkey", SqlDbType.Char, BriveVan.Global.GlobalUtil.Logon.Usuario_Logado.ID, false);
                objConexao.Executar_Stored_Procedure(sp);

                return null;
            }
            catch (SqlException err) when (err.Number == cntErro_Situacao)
            {
                // Only error 50111 is converted into an informative message. Other SQL errors
                // propagate to the caller.
                return new MensagemInformativa_Exception(err.Message);
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open && bLocal)
                    objConexao.Fechar();
            }
        }

        /// <summary>
        /// DBNull becomes an empty string, and values are trimmed. Comparisons in this class, such
        /// as the document checks, therefore ignore surrounding spaces.
        /// </summary>
        private static string Texto(DataRow dr, string sColuna)
        {
            if (dr[sColuna] == DBNull.Value)
                return string.Empty;

            return dr[sColuna].ToString().Trim();
        }

        /// <summary>
        /// DBNull becomes null, which lets Sugestao_Titulo_ID.HasValue mark a missing suggestion.
        /// </summary>
        private static int? Inteiro(DataRow dr, string sColuna)
        {
            if (dr[sColuna] == DBNull.Value)
                return null;

            return Convert.ToInt32(dr[sColuna]);
        }

        /// <summary>
        /// DBNull becomes null. Otherwise the value is converted as stored.
        /// </summary>
        private static DateTime? Data(DataRow dr, string sColuna)
        {
            if (dr[sColuna] == DBNull.Value)
                return null;

            return Convert.ToDateTime(dr[sColuna]);
        }

        /// <summary>
        /// Tolerância do casamento por proximidade de vencimento. Vem do parâmetro do sistema e
        /// nunca passa de dois meses; valor inválido ou fora da faixa volta ao padrão.
        /// </summary>
        public static int Tolerancia_Vencimento(ConexaoSqlClient objConexao)
        {
            // Passes "3", formatted in the invariant culture, as the default value for the
            // parameter.
            var objParametro = clsParametro.Pegar(objConexao, cntParametro_Tolerancia, cntTolerancia_Padrao.ToString(System.Globalization.CultureInfo.InvariantCulture));

            int iTolerancia;
            // Examples: " 7 " gives 7, and 0 is accepted, meaning the exact date only. "-1", "61",
            // "abc", an empty string or a null value all give 3.
            if (!int.TryParse((objParametro.Valor ?? string.Empty).Trim(), System.Globalization.NumberStyles.Integer, System.Globalization.CultureInfo.InvariantCulture, out iTolerancia)
                || iTolerancia < 0
                || iTolerancia > cntTolerancia_Maxima)
                return cntTolerancia_Padrao;

            return iTolerancia;
        }

        /// <summary>
        /// Título a pagar candidato a um boleto do DDA.
        /// </summary>
        public class Candidato
        {
            /// <summary>
            /// Boleto_ID links each candidate back to a Boleto_Classificado. The flags, Nivel and
            /// Dias are copied as the procedure returns them, and nothing in this class evaluates
            /// them.
            /// </summary>
            public int Boleto_ID { get; set; }
            public int Titulo_ID { get; set; }
            public string Titulo_Pkey { get; set; } = string.Empty;
            public string Documento { get; set; } = string.Empty;
            public string Filial_ID { get; set; } = string.Empty;
            public string Fornecedor_ID { get; set; } = string.Empty;
            public string Fornecedor { get; set; } = string.Empty;
            public decimal Saldo { get; set; }
            public DateTime Vencimento { get; set; }
            public int Nivel { get; set; }
            public int Dias { get; set; }
            public bool Mesmo_Codigo { get; set; }
            public bool Outro_Codigo { get; set; }
            public bool No_Banco { get; set; }
            public bool Vinculado_Outro { get; set; }
            public bool Viavel { get; set; }
        }

        /// <summary>
        /// Filled completely by _Classificar. Codigo_No_DDA fills only the boleto's own data.
        /// </summary>
        public class Boleto_Classificado
        {
            public int Boleto_ID { get; set; }
            public string Classe { get; set; } = string.Empty;
            public int? Nivel { get; set; }
            public string Motivo { get; set; } = string.Empty;
            public int? Sugestao_Titulo_ID { get; set; }
            public string Sugestao_Titulo_Pkey { get; set; } = string.Empty;
            public string Sugestao_Documento { get; set; } = string.Empty;
            public DateTime? Sugestao_Vencimento { get; set; }
            /// <summary>
            /// Count read from the procedure's Candidatos column, not computed from the candidate
            /// list.
            /// </summary>
            public int Candidatos { get; set; }

            public string Banco { get; set; } = string.Empty;
            public string Codigo_Barras { get; set; } = string.Empty;
            public string Filial_ID { get; set; } = string.Empty;
            public string Beneficiario_Documento { get; set; } = string.Empty;
            public string Beneficiario_Nome { get; set; } = string.Empty;
            public string Beneficiario_Final_Documento { get; set; } = string.Empty;
            public string Beneficiario_Final_Nome { get; set; } = string.Empty;
            public string Seu_Numero { get; set; } = string.Empty;
            public decimal Valor { get; set; }
            public DateTime Vencimento { get; set; }
            public int Estado { get; set; }
            public string Situacao { get; set; } = string.Empty;
            public string Situacao_Motivo { get; set; } = string.Empty;
            public int? Titulo_ID_Vinculado { get; set; }
            public DateTime Primeira_Vez { get; set; }
            public DateTime Ultima_Vez { get; set; }

            /// <summary>O que entra no vínculo em lote: as duas classes que não pedem decisão do usuário.</summary>
            public bool Vincula_Em_Lote
            {
                // Exact, case-sensitive comparison with the class codes. An empty Classe, as left
                // by Codigo_No_DDA, gives false.
                get { return Classe == cntClasse_Sugerido || Classe == cntClasse_No_Titulo; }
            }
        }

        /// <summary>
        /// Situação de um título a pagar para o DDA.
        /// </summary>
        public class Titulo_DDA
        {
            /// <summary>
            /// Filled by Situacao_Titulo. Titulo_Pkey is the key the caller passed, not a column
            /// read back.
            /// </summary>
            public int Titulo_ID { get; set; }
            public string Titulo_Pkey { get; set; } = string.Empty;
            public string Filial_ID { get; set; } = string.Empty;
            public string Documento { get; set; } = string.Empty;
            public decimal Saldo { get; set; }
            public DateTime Vencimento { get; set; }
            public bool Usa_DDA { get; set; }
        }

        /// <summary>
        /// Boleto do DDA como o banco entrega.
        /// </summary>
        public class Boleto
        {
            /// <summary>
            /// Input to Gravar. Document fields are cleaned with Limpar and every text field is cut
            /// with Cortar before it is stored, so raw bank text is accepted here.
            /// </summary>
            public string Codigo_Barras { get; set; } = string.Empty;
            public string Beneficiario_Documento { get; set; } = string.Empty;
            public string Beneficiario_Tipo { get; set; } = string.Empty;
            public string Beneficiario_Nome { get; set; } = string.Empty;
            public string Beneficiario_Final_Documento { get; set; } = string.Empty;
            public string Beneficiario_Final_Tipo { get; set; } = string.Empty;
            public string Beneficiario_Final_Nome { get; set; } = string.Empty;
            public string Seu_Numero { get; set; } = string.Empty;
            public decimal Valor { get; set; }
            public DateTime Vencimento { get; set; }
            /// <summary>
            /// Optional. A null value is sent as DBNull, and otherwise only the date part is sent.
            /// </summary>
            public DateTime? Registro { get; set; }
            public int Estado { get; set; }
        }

        /// <summary>
        /// Quantos boletos foram gravados como novos e quantos foram atualizados.
        /// </summary>
        public class Resultado_Gravacao
        {
            /// <summary>
            /// Counted from the acao column of each save. Both are reset to zero when Gravar fails,
            /// so partial counts never reach the caller.
            /// </summary>
            public int Novos { get; set; }
            public int Atualizados { get; set; }
        }

        /// <summary>
        /// Grava os boletos do DDA recebidos do banco, todos numa transação.
        /// </summary>
        public static Exception Gravar(string sBanco, string sFilial_ID, string sPagador_Documento, List<Boleto> listBoletos, out Resultado_Gravacao objResultado, ConexaoSqlClient objConexao = null)
        {
            // Replaced only inside the catch, where it is reset to zero counts.
            objResultado = new Resultado_Gravacao();

            // A null or empty list returns success with zero counts and opens no connection.
            if (listBoletos == null || listBoletos.Count == 0)
                return null;

            // Um boleto sem o código de barras completo recusa a lista inteira: nada é gravado.
            List<string> listSem_Codigo = listBoletos.Where(x => Limpar(x.Codigo_Barras).Length != cntTamanho_Codigo_Barras)
                                                     .Select(x => string.Format("{0} {1:N2} venc. {2:dd/MM/yyyy}", x.Beneficiario_Nome, x.Valor, x.Vencimento))
                                                     .ToList();
            // Example: 2 bad boletos out of 50 give a message counting 2 and listing their labels.
            // At most 5 labels are shown, and nothing is written.
            if (listSem_Codigo.Count > 0)
                return new MensagemInformativa_Exception(string.Format("O banco mandou {0} boleto(s) sem código de barras de {1} posições, e nada foi gravado: {2}.", listSem_Codigo.Count, cntTamanho_Codigo_Barras, string.Join("; ", listSem_Codigo.Take(5))));

            bool bLocal = false;
            bool bTransacao = false;
            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(BriveVan.Global.GlobalUtil.Logon.String_Conexao);
                    bLocal = true;
                }

                // Read once, before the transaction, and sent with every row.
                string sUsuario = BriveVan.Global.GlobalUtil.Logon.Usuario_Logado.ID;

                // The transaction runs on whichever connection is in use, the caller's included,
                // and is committed or rolled back inside this method.
                objConexao.Transacao_Begin();
                bTransacao = true;

                // Boleto repetido na lista: o último ganha.
                foreach (Boleto boleto in listBoletos.GroupBy(x => Limpar(x.Codigo_Barras)).Select(g => g.Last()))
                {
                    // Rows are grouped by cleaned barcode and the last one of each group is saved.
                    // Two entries with the same code save only the later one, so Novos plus
                    // Atualizados counts distinct codes, not input rows.
                    Stored_Procedure sp = new Stored_Procedure("sp_Negocios_DDA_Boleto_Gravar");
                    sp.Adicionar_Parametro("@bdda_banco", SqlDbType.Char, sBanco, false);
                    sp.Adicionar_Parametro("@bdda_codigo_barras", SqlDbType.Char, Limpar(boleto.Codigo_Barras), false);
                    sp.Adicionar_Parametro("@bdda_site", SqlDbType.Char, sFilial_ID, false);
                    // The same payer document goes on every row, cleaned and cut to 14 characters.
                    sp.Adicionar_Parametro("@bdda_pagador_documento", SqlDbType.VarChar, Cortar(Limpar(sPagador_Documento), cntTamanho_Documento), false);
                    sp.Adicionar_Parametro("@bdda_beneficiario_documento", SqlDbType.VarChar, Cortar(Limpar(boleto.Beneficiario_Documento), cntTamanho_Documento), false);
                    // Type codes are trimmed and cut to one character but not cleaned with Limpar.
                    sp.Adicionar_Parametro("@bdda_beneficiario_tipo", SqlDbType.Char, Cortar(boleto.Beneficiario_Tipo, 1), false);
                    sp.Adicionar_Parametro("@bdda_beneficiario_nome", SqlDbType.VarChar, Cortar(boleto.Beneficiario_Nome, cntTamanho_Nome), false);
                    sp.Adicionar_Parametro("@bdda_beneficiario_final_documento", SqlDbType.VarChar, Cortar(Limpar(boleto.Beneficiario_Final_Documento), cntTamanho_Documento), false);
                    sp.Adicionar_Parametro("@bdda_beneficiario_final_tipo", SqlDbType.Char, Cortar(boleto.Beneficiario_Final_Tipo, 1), false);
                    sp.Adicionar_Parametro("@bdda_beneficiario_final_nome", SqlDbType.VarChar, Cortar(boleto.Beneficiario_Final_Nome, cntTamanho_Nome), false);
                    sp.Adicionar_Parametro("@bdda_seu_numero", SqlDbType.VarChar, Cortar(boleto.Seu_Numero, cntTamanho_Seu_Numero), false);
                    sp.Adicionar_Parametro("@bdda_valor", SqlDbType.Decimal, boleto.Valor, false);
                    // Only the date part is stored, so a time sent by the bank is dropped.
                    sp.Adicionar_Parametro("@bdda_vencimento", SqlDbType.Date, boleto.Vencimento.Date, false);
                    sp.Adicionar_Parametro("@bdda_registro", SqlDbType.Date, boleto.Registro.HasValue ? (object)boleto.Registro.Value.Date : DBNull.Value, false);
                    sp.Adicionar_Parametro("@bdda_estado", SqlDbType.TinyInt, boleto.Estado, false);
                    sp.Adicionar_Parametro("@cuse_fkey", SqlDbType.Char, sUsuario, false);
                    objConexao.Carregar_Stored_Procedure(sp);

                    // Reads acao from the first row of the first table. "N" counts as new, and any
                    // other value counts as updated.
                    if (sp.Retorno_DataSet.Tables[0].Rows[0]["acao"].ToString() == "N")
                        objResultado.Novos++;
                    else
                        objResultado.Atualizados++;
                }

                // The flag is cleared right after the commit so the catch block never rolls back a
                // transaction that has already been committed.
                objConexao.Transacao_Commit(false);
                bTransacao = false;

                return null;
            }
            catch
            {
                // Rolls back only when a transaction was begun here and the connection is still
                // open. Unlike the other methods, Gravar rethrows instead of returning the error.
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open && bTransacao)
                    objConexao.Transacao_Rollback();

                objResultado = new Resultado_Gravacao();
                throw;
            }
            finally
            {
                // Closes only a connection created here. A caller's connection stays open after
                // the commit or rollback.
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open && bLocal)
                    objConexao.Fechar();
            }
        }

        /// <summary>
        /// Só letras e dígitos, em maiúsculas.
        /// </summary>
        public static string Limpar(string sTexto)
        {
            // Keeps only characters that pass char.IsLetterOrDigit, which is Unicode-aware, and
            // uppercases them in the invariant culture. For example, "12.345.678/0001-90" becomes
            // "12345678000190", and null becomes an empty string.
            return new string((sTexto ?? string.Empty).Where(char.IsLetterOrDigit).ToArray()).ToUpperInvariant();
        }

        private static string Cortar(string sTexto, int iTamanho)
        {
            // Null becomes an empty string. The text is trimmed first and then cut, so with a size
            // of 1, " F " gives "F" and not a space.
            string sTratado = (sTexto ?? string.Empty).Trim();
            return sTratado.Length > iTamanho ? sTratado.Substring(0, iTamanho) : sTratado;
        }
    }
}
