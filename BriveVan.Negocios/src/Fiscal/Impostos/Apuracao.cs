/*
 * Records a tax calculation run in the database and deletes whole runs or single documents from
 * it, all through stored procedures on a ConexaoSqlClient built from the inherited connection
 * string. Processar first creates the run header and takes its key from that procedure's return
 * value. Every later step receives that key, so the header call must come first. The later steps
 * cover own-issued documents, third-party documents, their items and per-tax figures, chosen by
 * the flags in Info. Excluir_Apuracao and Excluir_Documento each call one deletion procedure, and
 * Excluir_Documento can reuse a connection the caller already has.
 */
using System;
using CALTARIX;
using CALTARIX.Extensions;
using System.Data;
using BriveVan.Objetos;

namespace BriveVan.Negocios.Fiscal.Impostos {
    public class Apuracao : ClasseBaseNegocios {
        /// <summary>
        /// Settings for one run. A new instance has Tipo_Documento = Ambos, because that is the
        /// enum's zero value. ICMS, PIS, COFINS and IPI are on, while CBS and IBS are off. Own
        /// notes are limited to those with an authorization protocol, and canceled ones are
        /// included. Both dates start at DateTime.MinValue, so callers set them before Processar.
        /// </summary>
        public class Info {
            /// <summary>
            /// Processar runs the own-document block for Proprias, the third-party block for
            /// Terceiros, and both blocks in that order for Ambos.
            /// </summary>
            public enum Tipo {
                Ambos = 0,
                Proprias = 1,
                Terceiros = 2
            }
            public Info.Tipo Tipo_Documento { get; set; }
            public string Filial { get; set; } = string.Empty;
            public DateTime Data_Inicial { get; set; } = DateTime.MinValue;
            public DateTime Data_Final { get; set; } = DateTime.MinValue;
            public string Observacos { get; set; } = string.Empty;
            public bool Apurar_ICMS { get; set; } = true;
            public bool Apurar_PIS { get; set; } = true;
            public bool Apurar_COFINS { get; set; } = true;
            public bool Apurar_IPI { get; set; } = true;
            /// <summary>
            /// Defaults to true, so the step that removes own notes without an authorization
            /// protocol runs unless the caller turns it off.
            /// </summary>
            public bool Notas_Proprias_Apenas_Com_Protocolo_Autorizacao { get; set; } = true;
            /// <summary>
            /// Only when this is false does Processar run the step that removes canceled own notes.
            /// </summary>
            public bool Notas_Proprias_Incluir_Canceladas { get; set; } = true;
            public bool Notas_Terceiros_Usar_Data_Emissao { get; set; }
            public bool Apurar_CBS { get; set; }
            public bool Apurar_IBS { get; set; }
        }
        /// <summary>
        /// Session and connection string go to the base class, which supplies mySessao and
        /// myString_Conexao.
        /// </summary>
        public Apuracao(string sID_Sessao, string sString_Conexao) : base(sID_Sessao, sString_Conexao) { }
        /// <summary>
        /// Returns null when every step ran; otherwise the caught exception is returned rather than
        /// thrown, so callers must check the result. Steps run one after another on one connection,
        /// and a failure stops the sequence at that step. The connection is closed in finally only
        /// if it is open.
        /// </summary>
        public Exception Processar(Info info) {
            ConexaoSqlClient objConexao = null;
            try {
                objConexao = new ConexaoSqlClient(myString_Conexao);
                //Cabeçalho
                Stored_Procedure stpGeral = new Stored_Procedure("sp_Negocio_Fiscal_Impostos_Apuracao_Novo");
                // The return-value parameter receives the new run's key, read after execution as
                // iApimp_id; every later procedure is tied to the run only through it.
                stpGeral.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
                stpGeral.Adicionar_Parametro("@apimp_filial", SqlDbType.Char, info.Filial);
                stpGeral.Adicionar_Parametro("@apimp_data_inicio", SqlDbType.DateTime, info.Data_Inicial);
                stpGeral.Adicionar_Parametro("@apimp_data_fim", SqlDbType.DateTime, info.Data_Final);
                // All six tax flags reach the header. IPI, CBS and IBS are used only in this call,
                // since no later step below is gated on them.
                stpGeral.Adicionar_Parametro("@apimp_icms", SqlDbType.Bit, info.Apurar_ICMS);
                stpGeral.Adicionar_Parametro("@apimp_pis", SqlDbType.Bit, info.Apurar_PIS);
                stpGeral.Adicionar_Parametro("@apimp_cofins", SqlDbType.Bit, info.Apurar_COFINS);
                stpGeral.Adicionar_Parametro("@apimp_ipi", SqlDbType.Bit, info.Apurar_IPI);
                stpGeral.Adicionar_Parametro("@apimp_cbs", SqlDbType.Bit, info.Apurar_CBS);
                stpGeral.Adicionar_Parametro("@apimp_ibs", SqlDbType.Bit, info.Apurar_IBS);
                stpGeral.Adicionar_Parametro("@apimp_sessa_id", SqlDbType.Int, mySessao.ID);
                stpGeral.Adicionar_Parametro("@apimp_observacoes", SqlDbType.VarChar, info.Observacos);
                objConexao.Executar_Stored_Procedure(stpGeral);
                int iApimp_id = Convert.ToInt32(stpGeral.Retorno_Valor);
                // Ambos also matches the third-party check below, so the own-document block always
                // runs first for it.
                if (info.Tipo_Documento == Apuracao.Info.Tipo.Proprias || info.Tipo_Documento == Apuracao.Info.Tipo.Ambos) {
                    //Próprias
                    //Cabeçalho
                    stpGeral = new Stored_Procedure("sp_Negocio_Fiscal_Impostos_Apuracao_Proprias_Cabecalho");
                    stpGeral.Adicionar_Parametro("@Filial", SqlDbType.Char, info.Filial);
                    stpGeral.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, info.Data_Inicial);
                    stpGeral.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, info.Data_Final);
                    stpGeral.Adicionar_Parametro("@apimp_id", SqlDbType.Int, iApimp_id);
                    objConexao.Executar_Stored_Procedure(stpGeral);;
                    //Cancelados
                    if (!info.Notas_Proprias_Incluir_Canceladas) {
                        //Remove os cancelados
                        stpGeral = new Stored_Procedure("sp_Negocio_Fiscal_Impostos_Apuracao_Proprias_Eliminar_Canceladas");
                        stpGeral.Adicionar_Parametro("@apimp_id", SqlDbType.Int, iApimp_id);
                        objConexao.Executar_Stored_Procedure(stpGeral);;
                    }
                    //Não autorizados
                    if (info.Notas_Proprias_Apenas_Com_Protocolo_Autorizacao) {
                        //Remove os Não autorizados
                        stpGeral = new Stored_Procedure("sp_Negocio_Fiscal_Impostos_Apuracao_Proprias_Eliminar_Sem_Protocolo_Autorizacao");
                        stpGeral.Adicionar_Parametro("@apimp_id", SqlDbType.Int, iApimp_id);
                        objConexao.Executar_Stored_Procedure(stpGeral);;
                    }
                    //Itens
                    stpGeral = new Stored_Procedure("sp_Negocio_Fiscal_Impostos_Apuracao_Proprias_Itens");
                    stpGeral.Adicionar_Parametro("@apimp_id", SqlDbType.Int, iApimp_id);
                    objConexao.Executar_Stored_Procedure(stpGeral);;
                    //ICMS
                    if (info.Apurar_ICMS) {
                        stpGeral = new Stored_Procedure("sp_Negocio_Fiscal_Impostos_Apuracao_Proprias_ICMS");
                        stpGeral.Adicionar_Parametro("@apimp_id", SqlDbType.Int, iApimp_id);
                        objConexao.Executar_Stored_Procedure(stpGeral);;
                    }
                    //PIS
                    if (info.Apurar_PIS) {
                        stpGeral = new Stored_Procedure("sp_Negocio_Fiscal_Impostos_Apuracao_Proprias_PIS");
                        stpGeral.Adicionar_Parametro("@apimp_id", SqlDbType.Int, iApimp_id);
                        objConexao.Executar_Stored_Procedure(stpGeral);;
                    }
                    //COFINS
                    if (info.Apurar_COFINS) {
                        stpGeral = new Stored_Procedure("sp_Negocio_Fiscal_Impostos_Apuracao_Proprias_COFINS");
                        stpGeral.Adicionar_Parametro("@apimp_id", SqlDbType.Int, iApimp_id);
                        objConexao.Executar_Stored_Procedure(stpGeral);;
                    }
                }
                if (info.Tipo_Documento == Apuracao.Info.Tipo.Terceiros || info.Tipo_Documento == Apuracao.Info.Tipo.Ambos) {
                    //Terceiros
                    //Cabeçalho
                    stpGeral = new Stored_Procedure("sp_Negocio_Fiscal_Impostos_Apuracao_Terceiros_Cabecalho");
                    stpGeral.Adicionar_Parametro("@Filial", SqlDbType.Char, info.Filial);
                    stpGeral.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, info.Data_Inicial);
                    stpGeral.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, info.Data_Final);
                    stpGeral.Adicionar_Parametro("@UsarDataEmissao", SqlDbType.Bit, info.Notas_Terceiros_Usar_Data_Emissao);
                    stpGeral.Adicionar_Parametro("@apimp_id", SqlDbType.Int, iApimp_id);
                    objConexao.Executar_Stored_Procedure(stpGeral);;
                    //Itens
                    stpGeral = new Stored_Procedure("sp_Negocio_Fiscal_Impostos_Apuracao_Terceiros_Itens");
                    stpGeral.Adicionar_Parametro("@apimp_id", SqlDbType.Int, iApimp_id);
                    objConexao.Executar_Stored_Procedure(stpGeral);;
                    //ICMS
                    if (info.Apurar_ICMS) {
                        stpGeral = new Stored_Procedure("sp_Negocio_Fiscal_Impostos_Apuracao_Terceiros_ICMS");
                        stpGeral.Adicionar_Parametro("@apimp_id", SqlDbType.Int, iApimp_id);
                        objConexao.Executar_Stored_Procedure(stpGeral);;
                    }
                    //PIS
                    if (info.Apurar_PIS) {
                        stpGeral = new Stored_Procedure("sp_Negocio_Fiscal_Impostos_Apuracao_Terceiros_PIS");
                        stpGeral.Adicionar_Parametro("@apimp_id", SqlDbType.Int, iApimp_id);
                        objConexao.Executar_Stored_Procedure(stpGeral);;
                    }
                    //COFINS
                    if (info.Apurar_COFINS) {
                        stpGeral = new Stored_Procedure("sp_Negocio_Fiscal_Impostos_Apuracao_Terceiros_COFINS");
                        stpGeral.Adicionar_Parametro("@apimp_id", SqlDbType.Int, iApimp_id);
                        objConexao.Executar_Stored_Procedure(stpGeral);;
                    }
                }
                // Runs after both blocks for every Tipo_Documento, with only the run key.
                stpGeral = new Stored_Procedure("SP_INTERCEPTACAO_FLUXO_APURACAO_IMPOSTOS_DEPOIS");
                stpGeral.Adicionar_Parametro("@apimp_id", SqlDbType.Int, iApimp_id);
                objConexao.Executar_Stored_Procedure(stpGeral);
                return null;
            } catch (Exception ex) {
                return ex;
            } finally {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) {
                    objConexao.Fechar();
                }
            }
        }
        /// <summary>
        /// Deletes a whole run by key with one procedure. Unlike Processar, the catch rethrows, so
        /// errors reach the caller, and a normal return is always null. The finally block still
        /// closes an open connection.
        /// </summary>
        public Exception Excluir_Apuracao(int iApimp_id) {
            ConexaoSqlClient objConexao = null;
            try {
                objConexao = new ConexaoSqlClient(myString_Conexao);
                Stored_Procedure stpGeral = new Stored_Procedure("sp_Negocios_Fiscal_Impostos_Apuracao_Excluir");
                stpGeral.Adicionar_Parametro("@apimp_id", SqlDbType.Int, iApimp_id);
                objConexao.Executar_Stored_Procedure(stpGeral);
                return null;
            } catch {
                throw;
            } finally {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) {
                    objConexao.Fechar();
                }
            }
        }
        /// <summary>
        /// Deletes one document by its apdoc key. With no connection passed, it creates one and
        /// sets bLocal, and only that locally made connection is closed in finally. A caller's
        /// connection stays open for further work. Errors propagate as in Excluir_Apuracao.
        /// </summary>
        public Exception Excluir_Documento(int iApdoc_id, ConexaoSqlClient objConexao = null) {
            bool bLocal = false;
            try {
                if (objConexao == null) {
                    objConexao = new ConexaoSqlClient(myString_Conexao);
                    bLocal = true;
                }
                Stored_Procedure stpGeral = new Stored_Procedure("sp_Negocios_Fiscal_Impostos_Apuracao_Excluir_Documento");
                stpGeral.Adicionar_Parametro("@apdoc_id", SqlDbType.Int, iApdoc_id);
                objConexao.Executar_Stored_Procedure(stpGeral);
                return null;
            } catch {
                throw;
            } finally {
                if (bLocal && (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)) {
                    objConexao.Fechar();
                }
            }
        }
    }
}
