/*
 * Runs a tax assessment ("apuração") through a fixed chain of stored procedures on one connection,
 * and deletes a whole assessment or a single document from one. Processar first creates the
 * assessment record and gets its key back. That key is passed as @apimp_id to every later
 * procedure. Processar then builds the own-notes and/or third-party-notes data, depending on
 * Info.Tipo_Documento. Filter and per-tax steps run according to the Info flags. A final procedure
 * runs last in every case. Info is the input object that carries the period, the branch and the
 * options.
 */
using CALTARIX;
using System;
using System.Data;

namespace BriveVan.Negocios.Fiscal.Impostos
{
    public class Apuracao : ClasseBaseNegocios
    {
        public Apuracao(string sID_Sessao, string sString_Conexao) : base(sID_Sessao, sString_Conexao) { }

        /// <summary>
        /// Reports failure by returning the caught exception instead of throwing it, and returns
        /// null on success. Callers must check the return value, because an error in any step ends
        /// the chain at that point and later steps do not run.
        /// </summary>
        public Exception Processar(Info info)
        {
            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(myString_Conexao);
                Stored_Procedure sp = new Stored_Procedure("sp_Negocio_Fiscal_Impostos_Apuracao_Novo");

                // The return parameter carries the key of the new assessment. Every later
                // procedure receives it as @apimp_id, so it ties all the rows built below to this
                // run.
                sp.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
                sp.Adicionar_Parametro("@apimp_filial", SqlDbType.Char, info.Filial);
                sp.Adicionar_Parametro("@apimp_data_inicio", SqlDbType.DateTime, info.Data_Inicial);
                sp.Adicionar_Parametro("@apimp_data_fim", SqlDbType.DateTime, info.Data_Final);

                // All six tax flags are sent to the creating procedure. Only ICMS, PIS and COFINS
                // also decide which per-tax steps run further down. IPI, CBS and IBS reach the
                // database only here.
                sp.Adicionar_Parametro("@apimp_icms", SqlDbType.Bit, info.Apurar_ICMS);
                sp.Adicionar_Parametro("@apimp_pis", SqlDbType.Bit, info.Apurar_PIS);
                sp.Adicionar_Parametro("@apimp_cofins", SqlDbType.Bit, info.Apurar_COFINS);
                sp.Adicionar_Parametro("@apimp_ipi", SqlDbType.Bit, info.Apurar_IPI);
                sp.Adicionar_Parametro("@apimp_cbs", SqlDbType.Bit, info.Apurar_CBS);
                sp.Adicionar_Parametro("@apimp_ibs", SqlDbType.Bit, info.Apurar_IBS);

                sp.Adicionar_Parametro("@apimp_sessa_id", SqlDbType.Int, mySessao.ID);
                sp.Adicionar_Parametro("@apimp_observacoes", SqlDbType.VarChar, info.Observacos);

                objConexao.Executar_Stored_Procedure(sp);

                // If the return value cannot be converted to an int, the exception is caught below
                // and returned. In that case none of the building steps run.
                int iChave = Convert.ToInt32(sp.Retorno_Valor);
                
                // Ambos satisfies this test and the third-party test below, so both branches run,
                // own notes first. Proprias or Terceiros runs only one branch.
                if ((info.Tipo_Documento == Info.Tipo.Proprias) || (info.Tipo_Documento == Info.Tipo.Ambos))
                {
                    sp = new Stored_Procedure("sp_Negocio_Fiscal_Impostos_Apuracao_Proprias_Cabecalho");
                    sp.Adicionar_Parametro("@Filial", SqlDbType.Char, info.Filial);
                    sp.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, info.Data_Inicial);
                    sp.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, info.Data_Final);
                    sp.Adicionar_Parametro("@apimp_id", SqlDbType.Int, iChave);
                    objConexao.Executar_Stored_Procedure(sp);

                    // With the Info defaults, the canceled-notes removal is skipped because
                    // Incluir_Canceladas is true. The no-authorization-protocol removal runs
                    // because Apenas_Com_Protocolo_Autorizacao is true. Both removals are called
                    // after the header step and before the items step.
                    if (info.Notas_Proprias_Incluir_Canceladas == false)
                    {
                        sp = new Stored_Procedure("sp_Negocio_Fiscal_Impostos_Apuracao_Proprias_Eliminar_Canceladas");
                        sp.Adicionar_Parametro("@apimp_id", SqlDbType.Int, iChave);
                        objConexao.Executar_Stored_Procedure(sp);
                    }

                    if (info.Notas_Proprias_Apenas_Com_Protocolo_Autorizacao)
                    {
                        sp = new Stored_Procedure("sp_Negocio_Fiscal_Impostos_Apuracao_Proprias_Eliminar_Sem_Protocolo_Autorizacao");
                        sp.Adicionar_Parametro("@apimp_id", SqlDbType.Int, iChave);
                        objConexao.Executar_Stored_Procedure(sp);
                    }

                    // The items step runs unconditionally inside this branch, after any removals
                    // and before the per-tax steps.
                    sp = new Stored_Procedure("sp_Negocio_Fiscal_Impostos_Apuracao_Proprias_Itens");
                    sp.Adicionar_Parametro("@apimp_id", SqlDbType.Int, iChave);
                    objConexao.Executar_Stored_Procedure(sp);

                    // Each per-tax step is gated only by its own flag. For example, with
                    // Apurar_PIS false and the other two true, the ICMS and COFINS steps run and
                    // the PIS step is skipped.
                    if (info.Apurar_ICMS)
                    {
                        sp = new Stored_Procedure("sp_Negocio_Fiscal_Impostos_Apuracao_Proprias_ICMS");
                        sp.Adicionar_Parametro("@apimp_id", SqlDbType.Int, iChave);
                        objConexao.Executar_Stored_Procedure(sp);
                    }

                    if (info.Apurar_PIS)
                    {
                        sp = new Stored_Procedure("sp_Negocio_Fiscal_Impostos_Apuracao_Proprias_PIS");
                        sp.Adicionar_Parametro("@apimp_id", SqlDbType.Int, iChave);
                        objConexao.Executar_Stored_Procedure(sp);
                    }

                    if (info.Apurar_COFINS)
                    {
                        sp = new Stored_Procedure("sp_Negocio_Fiscal_Impostos_Apuracao_Proprias_COFINS");
                        sp.Adicionar_Parametro("@apimp_id", SqlDbType.Int, iChave);
                        objConexao.Executar_Stored_Procedure(sp);
                    }
                }


                if ((info.Tipo_Documento == Info.Tipo.Terceiros) || (info.Tipo_Documento == Info.Tipo.Ambos))
                {
                    sp = new Stored_Procedure("sp_Negocio_Fiscal_Impostos_Apuracao_Terceiros_Cabecalho");
                    sp.Adicionar_Parametro("@Filial", SqlDbType.Char, info.Filial);
                    sp.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, info.Data_Inicial);
                    sp.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, info.Data_Final);
                    // Only the third-party header receives the emission-date choice. The own-notes
                    // header above takes just branch, period and key.
                    sp.Adicionar_Parametro("@UsarDataEmissao", SqlDbType.Bit, info.Notas_Terceiros_Usar_Data_Emissao);
                    sp.Adicionar_Parametro("@apimp_id", SqlDbType.Int, iChave);
                    objConexao.Executar_Stored_Procedure(sp);

                    sp = new Stored_Procedure("sp_Negocio_Fiscal_Impostos_Apuracao_Terceiros_Itens");
                    sp.Adicionar_Parametro("@apimp_id", SqlDbType.Int, iChave);
                    objConexao.Executar_Stored_Procedure(sp);

                    if (info.Apurar_ICMS)
                    {
                        sp = new Stored_Procedure("sp_Negocio_Fiscal_Impostos_Apuracao_Terceiros_ICMS");
                        sp.Adicionar_Parametro("@apimp_id", SqlDbType.Int, iChave);
                        objConexao.Executar_Stored_Procedure(sp);
                    }

                    if (info.Apurar_PIS)
                    {
                        sp = new Stored_Procedure("sp_Negocio_Fiscal_Impostos_Apuracao_Terceiros_PIS");
                        sp.Adicionar_Parametro("@apimp_id", SqlDbType.Int, iChave);
                        objConexao.Executar_Stored_Procedure(sp);
                    }

                    if (info.Apurar_COFINS)
                    {
                        sp = new Stored_Procedure("sp_Negocio_Fiscal_Impostos_Apuracao_Terceiros_COFINS");
                        sp.Adicionar_Parametro("@apimp_id", SqlDbType.Int, iChave);
                        objConexao.Executar_Stored_Procedure(sp);
                    }
                }
                
                // Runs after both branches for every document type, including the case where a
                // branch did nothing, and always with the same key.
                sp = new Stored_Procedure("SP_INTERCEPTACAO_FLUXO_APURACAO_IMPOSTOS_DEPOIS");
                sp.Adicionar_Parametro("@apimp_id", SqlDbType.Int, iChave);
                objConexao.Executar_Stored_Procedure(sp);

                return null;
            }
            catch (Exception Erro)
            {
                return Erro;
            }
            finally
            {
                // Closes only when the connection reports Open. If the constructor failed,
                // objConexao stays null and nothing is closed.
                if ((objConexao != null) && (objConexao.Estado_Conexao == ConnectionState.Open))
                    objConexao.Fechar();
            }
        }

        /// <summary>
        /// Unlike Processar, errors are rethrown to the caller here. The returned value is
        /// therefore null whenever the method returns normally.
        /// </summary>
        public Exception Excluir_Apuracao(int iApimp_id)
        {
            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(myString_Conexao);
                Stored_Procedure sp = new Stored_Procedure("sp_Negocios_Fiscal_Impostos_Apuracao_Excluir");
                sp.Adicionar_Parametro("@apimp_id", SqlDbType.Int, iApimp_id);
                objConexao.Executar_Stored_Procedure(sp);
                return null;
            }
            catch
            {
                throw;
            }
            finally
            {
                if ((objConexao != null) && (objConexao.Estado_Conexao == ConnectionState.Open))
                    objConexao.Fechar();
            }
        }

        /// <summary>
        /// A caller can pass its own connection so the deletion runs on it. bFechar_Conexao records
        /// whether this method created the connection. Only a connection created here is closed in
        /// finally; a passed-in connection stays open and remains the caller's to close.
        /// </summary>
        public Exception Excluir_Documento(int iApdoc_id, ConexaoSqlClient objConexao = null)
        {
            bool bFechar_Conexao = false;
            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(myString_Conexao);
                    bFechar_Conexao = true;
                }

                Stored_Procedure sp = new Stored_Procedure("sp_Negocios_Fiscal_Impostos_Apuracao_Excluir_Documento");
                sp.Adicionar_Parametro("@apdoc_id", SqlDbType.Int, iApdoc_id);
                objConexao.Executar_Stored_Procedure(sp);
                return null;
            }
            catch
            {
                throw;
            }
            finally
            {
                if (bFechar_Conexao && (objConexao != null) && (objConexao.Estado_Conexao == ConnectionState.Open))
                    objConexao.Fechar();
            }
        }

        public class Info
        {
            /// <summary>
            /// Ambos is 0 and is the default for Tipo_Documento, so an Info left untouched
            /// processes both own and third-party notes.
            /// </summary>
            public enum Tipo
            {
                Ambos = 0, Proprias = 1, Terceiros = 2
            }
            public string Filial { get; set; } = string.Empty;
            public Tipo Tipo_Documento { get; set; } = Tipo.Ambos;
            /// <summary>
            /// Both dates default to DateTime.MinValue and are sent unchanged to every procedure
            /// that takes a period, so callers are expected to set them.
            /// </summary>
            public DateTime Data_Inicial { get; set; } = DateTime.MinValue;
            public DateTime Data_Final { get; set; } = DateTime.MinValue;
            public string Observacos { get; set; } = string.Empty;

            public bool Apurar_ICMS { get; set; } = true;
            public bool Apurar_PIS { get; set; } = true;
            public bool Apurar_COFINS { get; set; } = true;
            public bool Apurar_IPI { get; set; } = true;
            public bool Apurar_CBS { get; set; } = false;
            public bool Apurar_IBS { get; set; } = false;

            /// <summary>
            /// These two flags default to true, so by default the own-notes branch keeps canceled
            /// notes but removes notes without an authorization protocol.
            /// </summary>
            public bool Notas_Proprias_Apenas_Com_Protocolo_Autorizacao { get; set; } = true;
            public bool Notas_Proprias_Incluir_Canceladas { get; set; } = true;
            public bool Notas_Terceiros_Usar_Data_Emissao { get; set;} = false;
        }
    }
}
