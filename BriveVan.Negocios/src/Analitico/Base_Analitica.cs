/*
 * Maintains an analytical SQL Server database next to the ERP database. It creates that database
 * and its logins, keeps its schema at the version of an embedded script, and fills it by copying
 * each subject's tables from ERP extraction procedures into staging tables, then applying them
 * with one procedure per subject. Carregar drives a load: it takes a session app lock, upgrades
 * the structure, picks a full or quick mode, loads every subject in a fixed order while logging
 * each one in dbo.Controle_Carga, and then syncs rows the application wrote with
 * dbo.Analitico_Guarda in the ERP in both directions. Connection, passwords, data key and history
 * years are kept as ERP parameters, the secret ones encrypted with clsCofre. Most public methods
 * report failure by returning an Exception, and MensagemInformativa_Exception marks conditions
 * meant to be shown to the user.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using CALTARIX.Funcoes;
using BriveVan.Global;
using BriveVan.Negocios.Seguranca;
using BriveVan.Objetos;
using Microsoft.Data.SqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;

namespace BriveVan.Negocios.Analitico
{
    /// <summary>
    /// Static helper with no instance state; every call opens its own connections and closes them
    /// in finally blocks.
    /// </summary>
    public static class Base_Analitica
    {
        /// <summary>
        /// ERP parameter holding the encrypted connection string of the analytical base, using the
        /// load login; its presence is what counts as "configured".
        /// </summary>
        public const string cntParametro_Conexao = "ERP_ANALITICO_CONEXAO";
        public const string cntParametro_Senha_Leitura = "ERP_ANALITICO_SENHA_LEITURA";
        public const string cntParametro_Senha_Aplicativo = "ERP_ANALITICO_SENHA_APLICATIVO";
        /// <summary>
        /// ERP parameter holding the encrypted data key that protects the application's secrets and
        /// password keys; Pegar_Chave_Dados creates it when it is missing.
        /// </summary>
        public const string cntParametro_Chave_Dados = "ERP_ANALITICO_CHAVE_DADOS";
        private const string cntDescricao_Chave_Dados = "CHAVE DE DADOS DOS SEGREDOS DO CALTARIX ANALYTICS (CHAVE DO MAPA), CIFRADA. SORTEADA PELA CARGA DA BASE ANALÍTICA. APAGAR TROCA A CHAVE NA CARGA SEGUINTE";
        /// <summary>
        /// Extension appended to the analytical database name to suggest a file name in
        /// Gerar_Arquivo_Acesso.
        /// </summary>
        public const string cntExtensao_Arquivo_Acesso = ".cpdanalytics";
        /// <summary>
        /// Default origin recorded in Controle_Carga; also used when the caller passes a blank
        /// origin.
        /// </summary>
        public const string cntOrigem_Tela = "Tela";
        public const string cntOrigem_CaltaTo = "CaltaTo";
        /// <summary>
        /// ERP parameter with the years of production history to load; read by
        /// Pegar_Historico_Anos, where 0 means all history.
        /// </summary>
        public const string cntParametro_Historico_Anos = "ERP_ANALITICO_PRODUCAO_ANOS";
        private const string cntDescricao_Historico_Anos = "ANOS DE HISTÓRICO DA PRODUÇÃO NA BASE ANALÍTICA (ROTA E APONTAMENTOS), DESDE 1º DE JANEIRO. 0 CARREGA TUDO";
        /// <summary>
        /// Used when the history parameter is blank or not an integer, and as the out value when
        /// reading it fails.
        /// </summary>
        public const int cntHistorico_Anos_Padrao = 3;
        public enum Modo_Carga
        {
            Completa,
            Rapida
        }
        /// <summary>
        /// Quick loads take production rows changed since this many days before the ERP server's
        /// current date.
        /// </summary>
        public const int cntJanela_Dias = 30;
        /// <summary>
        /// A quick load is replaced by a full one when the last completed full production load
        /// ended more than this many whole days ago, so 8 days or more.
        /// </summary>
        public const int cntDias_Limite_Completa = 7;
        /// <summary>
        /// Written to Controle_Carga.modo and compared against it in Motivo_Completa and
        /// Pegar_Situacao, so changing the text stops earlier full loads from being found.
        /// </summary>
        private const string cntModo_Completa = "Completa";
        private const string cntModo_Rapida = "Rápida";
        private const string cntAssunto_Producao = "Produção";
        /// <summary>
        /// Structure version from which Controle_Carga has the modo and historico_anos columns;
        /// Pegar_Situacao reads NULL in their place below it.
        /// </summary>
        private const int cntVersao_Controle_Com_Modo = 20;
        /// <summary>
        /// Structure version from which Controle_Carga has origem and usuario.
        /// </summary>
        private const int cntVersao_Controle_Com_Origem = 6;
        /// <summary>
        /// Suffixes appended to the ERP database name: an ERP named ABC gets database ABC_ANALITICO
        /// and logins ABC_ANALITICO_CARGA, ABC_ANALITICO_LEITURA and ABC_ANALITICO_APLICATIVO.
        /// </summary>
        private const string cntSufixo_Banco = "_ANALITICO";
        private const string cntSufixo_Login_Carga = "_ANALITICO_CARGA";
        private const string cntSufixo_Login_Leitura = "_ANALITICO_LEITURA";
        private const string cntSufixo_Login_Aplicativo = "_ANALITICO_APLICATIVO";
        /// <summary>
        /// Database role that Liberar_Login_Aplicativo adds the app login to; ALTER ROLE needs it
        /// to exist already, so the structure script has to run first.
        /// </summary>
        private const string cntPapel_Aplicativo = "analitico_aplicativo";
        /// <summary>
        /// Manifest resource name of the structure script; it must match the assembly's default
        /// namespace plus path, or Pegar_Script_Estrutura throws.
        /// </summary>
        private const string cntRecurso_Estrutura = "BriveVan.Negocios.Analitico.Analitico_Estrutura.sql";
        /// <summary>
        /// The script's first line must be this marker followed by an integer, for example
        /// --ANALITICO_VERSAO=21.
        /// </summary>
        private const string cntMarcador_Versao = "--ANALITICO_VERSAO=";
        /// <summary>
        /// Name of the sp_getapplock resource shared by Carregar and Gerar_Nova_Senha_Aplicativo,
        /// so the two exclude each other.
        /// </summary>
        private const string cntTrava = "ANALITICO_CARGA";
        /// <summary>
        /// SQL error numbers raised by the procedures when an extraction is empty; Recusa_Da_SP
        /// turns only these into informative messages. 50003 is not in the list because it belongs
        /// to the read-password script.
        /// </summary>
        private const int cntErro_Extracao_Vazia_Cadastros = 50001;
        private const int cntErro_Extracao_Vazia_Notas = 50002;
        private const int cntErro_Extracao_Vazia_Financeiro = 50004;
        private const int cntErro_Extracao_Vazia_Orcamentos = 50005;
        private const int cntErro_Extracao_Vazia_Pedidos = 50006;
        private const int cntErro_Extracao_Vazia_Geradores = 50007;
        private const int cntErro_Extracao_Vazia_Producao = 50008;
        /// <summary>
        /// Applied to every command and bulk copy: 1800 seconds, which is 30 minutes.
        /// </summary>
        private const int cntTimeout_Segundos = 1800;
        /// <summary>
        /// Subject name under which the guard sync step is logged and reported.
        /// </summary>
        public const string cntAssunto_Guarda = "Guarda do aplicativo";

        /// <summary>
        /// Subjects are loaded in this array order and a failure stops the rest. Each table name
        /// gives both the ERP procedure dbo.sp_Negocios_Analitico_Extrair_&lt;name&gt; and the
        /// staging table preparo.&lt;name&gt;. The production list must keep "Rota", because quick
        /// loads insert Producao_Janela at its index.
        /// </summary>
        private static readonly Assunto[] myAssuntos = new Assunto[]
        {
            new Assunto
            {
                // Nome is what Controle_Carga.assunto stores and what Pegar_Situacao groups by, so
                // renaming a subject starts a separate history.
                Nome = "Cadastros",
                Tabelas = new string[]
                {
                    "Empresa", "Filial", "Vendedor", "Cliente", "Produto", "Fornecedor", "Conta_Gerencial", "Conta_Bancaria", "Usuario"
                },
                Procedure_Aplicar = "preparo.sp_Aplicar_Cadastros"
            },
            new Assunto
            {
                Nome = "Notas",
                Tabelas = new string[] { "Nota", "Nota_Item" },
                Procedure_Aplicar = "preparo.sp_Aplicar_Notas"
            },
            new Assunto
            {
                Nome = "Financeiro",
                Tabelas = new string[] { "Titulo", "Titulo_Pagamento" },
                Procedure_Aplicar = "preparo.sp_Aplicar_Financeiro"
            },
            new Assunto
            {
                Nome = "Orçamentos",
                Tabelas = new string[] { "Orcamento", "Orcamento_Item" },
                Procedure_Aplicar = "preparo.sp_Aplicar_Orcamentos"
            },
            new Assunto
            {
                Nome = "Pedidos",
                Tabelas = new string[] { "Pedido", "Pedido_Item", "Pedido_Prorrogacao" },
                Procedure_Aplicar = "preparo.sp_Aplicar_Pedidos"
            },
            new Assunto
            {
                Nome = "Geradores",
                Tabelas = new string[] { "Gerador", "Gerador_Atributo", "Gerador_Opcao", "Produto_Gerado", "Produto_Gerado_Valor" },
                Procedure_Aplicar = "preparo.sp_Aplicar_Geradores"
            },
            new Assunto
            {
                Nome = cntAssunto_Producao,
                Tabelas = new string[] { "Equipamento", "Equipamento_Turno", "Operador", "Ordem_Producao", "Programacao", "Rota", "Apontamento", "Apontamento_Trecho" },
                Procedure_Aplicar = "preparo.sp_Aplicar_Producao"
            }
        };

        /// <summary>
        /// Static description of one subject: its display name, the tables copied in order, and the
        /// procedure that applies the staging rows.
        /// </summary>
        private class Assunto
        {
            public string Nome;
            public string[] Tabelas;
            public string Procedure_Aplicar;
        }

        /// <summary>
        /// One entry per finished step returned by Carregar.
        /// </summary>
        public class Resultado_Carga
        {
            public string Assunto { get; set; }
            public int Linhas { get; set; }
            public TimeSpan Duracao { get; set; }
        }

        /// <summary>
        /// Latest Controle_Carga row of one subject as shown by Pegar_Situacao; the nullable fields
        /// stay null when the row or the structure version lacks them.
        /// </summary>
        public class Ultima_Carga
        {
            public string Assunto { get; set; }
            public DateTime Inicio { get; set; }
            public DateTime? Fim { get; set; }
            public string Situacao { get; set; }
            public int? Linhas { get; set; }
            public string Erro { get; set; }
            public string Origem { get; set; }
            public string Usuario { get; set; }
            public string Modo { get; set; }
            public int? Historico_Anos { get; set; }
        }

        /// <summary>
        /// Snapshot built by Pegar_Situacao; when the base is not configured, only Versao_Embutida
        /// is filled.
        /// </summary>
        public class Situacao_Base
        {
            public bool Configurada { get; set; }
            public string Servidor { get; set; } = string.Empty;
            public string Nome_Servidor_SQL { get; set; } = string.Empty;
            public string Banco { get; set; } = string.Empty;
            public string Login_Leitura { get; set; } = string.Empty;
            public string Login_Aplicativo { get; set; } = string.Empty;
            public int Versao_Base { get; set; }
            public int Versao_Embutida { get; set; }
            public List<Ultima_Carga> Ultimas_Cargas { get; set; } = new List<Ultima_Carga>();
            /// <summary>
            /// End time of the latest completed full production load, filled only from structure
            /// version 20 on.
            /// </summary>
            public DateTime? Ultima_Completa_Producao { get; set; }
            /// <summary>
            /// Computed as fim minus inicio of that same load.
            /// </summary>
            public TimeSpan? Duracao_Completa_Producao { get; set; }
        }

        /// <summary>
        /// Builds the command-line arguments for running the load as a service; the parts in angle
        /// brackets are left for the user to fill. Rapida appends " /MODO RAPIDA"; Completa adds
        /// nothing.
        /// </summary>
        public static string Linha_Comando(Modo_Carga eModo)
        {
            string iSB = "/TOKEN \"<arquivo do token>.CPDTOKEN\" /PIN <pin> /SERVICE RUN_ANALITICO";

            if (eModo == Modo_Carga.Rapida)
                iSB += " /MODO RAPIDA";

            return iSB;
        }

        /// <summary>
        /// Convenience overload that reads the analytical connection from the ERP parameter and
        /// uses the session's ERP connection string. The out list is assigned before any early
        /// return, so callers always get a non-null list.
        /// </summary>
        public static Exception Carregar(out List<Resultado_Carga> lstResultado, Action<string>? aoProgresso = null, string sOrigem = cntOrigem_Tela, Modo_Carga eModo = Modo_Carga.Completa)
        {
            lstResultado = new List<Resultado_Carga>();

            Exception? oErro = Pegar_Conexao_Analitica(out string sConexao_Analitica);

            if (oErro != null)
                return oErro;

            return Carregar(GlobalUtil.Logon.String_Conexao, sConexao_Analitica, out lstResultado, aoProgresso, sOrigem, eModo);
        }

        /// <summary>
        /// Runs one full load. The out list holds the steps that finished, even when a later step
        /// fails, because the list is filled as the steps complete. Returns null on success, or the
        /// first error, with known empty-extraction errors turned informative.
        /// </summary>
        public static Exception Carregar(string sConexao_ERP, string sConexao_Analitica, out List<Resultado_Carga> lstResultado, Action<string>? aoProgresso = null, string sOrigem = cntOrigem_Tela, Modo_Carga eModo = Modo_Carga.Completa)
        {
            lstResultado = new List<Resultado_Carga>();

            ConexaoSqlClient? objERP = null;
            ConexaoSqlClient? objAnalitica = null;
            bool bTemTrava = false;

            try
            {
                Avisar(aoProgresso, "Conectando à base analítica.");

                objAnalitica = new ConexaoSqlClient(sConexao_Analitica);

                // The lock is taken before any other work, so a second load, or an app password
                // change, returns at once with an informative message instead of waiting.
                bTemTrava = Pegar_Trava(objAnalitica);

                if (!bTemTrava)
                    return new MensagemInformativa_Exception("Já existe uma carga da base analítica em andamento. Aguarde ela terminar e tente de novo.");

                // Read before the upgrade so the comparison below can tell whether this run
                // changed the structure, which forces a full load.
                int iVersao_Antes = Pegar_Versao_Base(objAnalitica);

                // Also guarantees the Controle_Carga columns that Registrar_Inicio writes exist
                // before any subject is logged.
                Exception? oErroEstrutura = Atualizar_Estrutura(objAnalitica, out int iVersaoBase, aoProgresso);
                if (oErroEstrutura != null)
                    return oErroEstrutura;

                Avisar(aoProgresso, "Conectando ao ERP.");

                objERP = new ConexaoSqlClient(sConexao_ERP);

                int iHistoricoAnos = Pegar_Historico_Anos(objERP);

                Modo_Carga eModoUsado = eModo;

                // Only a quick request can change; a full request always runs full. For example,
                // if the last full production load used 3 years and the parameter is now 5,
                // Motivo_Completa returns a reason and the mode becomes Completa.
                if (eModo == Modo_Carga.Rapida)
                {
                    string? sMotivo = Motivo_Completa(objAnalitica, iVersao_Antes != iVersaoBase, iHistoricoAnos);

                    if (sMotivo != null)
                    {
                        eModoUsado = Modo_Carga.Completa;
                        Avisar(aoProgresso, "Carga rápida trocada pela completa: " + sMotivo + ".");
                    }
                }

                DateTime? dDesde = null;

                if (eModoUsado == Modo_Carga.Rapida)
                {
                    // The window start comes from the ERP server's date, not this machine's,
                    // truncated to midnight and moved back 30 days.
                    dDesde = Convert.ToDateTime(Escalar(objERP, "SELECT CAST(GETDATE() AS DATE)")).AddDays(-cntJanela_Dias);

                    Avisar(aoProgresso, "Carga rápida: a produção só das ordens abertas e com movimento desde " + dDesde.Value.ToString("dd/MM/yyyy") + ", o resto inteiro.");
                }
                else
                {
                    Avisar(aoProgresso, "Carga completa" + (iHistoricoAnos > 0 ? ", produção com " + iHistoricoAnos + " anos de histórico" : ", produção com todo o histórico") + ".");
                }

                // Shared context for every step: Registrar_Inicio logs it, and Parametros_Extracao
                // and the production apply read Historico_Anos and Desde. Desde is set only in
                // quick mode, and that alone selects the production window.
                Quem_Carrega objQuem = new Quem_Carrega
                {
                    Origem = sOrigem.IsNullOrWhiteSpace() ? cntOrigem_Tela : sOrigem,
                    Usuario = Pegar_Usuario(),
                    Estacao = Environment.MachineName,
                    Banco_ERP = Convert.ToString(Escalar(objERP, "SELECT DB_NAME()")!),
                    Versao_Estrutura = iVersaoBase,
                    Modo = eModoUsado == Modo_Carga.Rapida ? cntModo_Rapida : cntModo_Completa,
                    Historico_Anos = iHistoricoAnos,
                    Desde = dDesde
                };

                // A failing subject returns right away; subjects already applied stay in the
                // analytical base and keep their Controle_Carga rows, and the guard step does not
                // run.
                foreach (Assunto objAssunto in myAssuntos)
                {
                    oErroEstrutura = Carregar_Assunto(objERP, objAnalitica, objAssunto, objQuem, out Resultado_Carga? oResultado, aoProgresso);

                    if (oErroEstrutura != null)
                        return oErroEstrutura;

                    lstResultado.Add(oResultado!);
                }

                // Runs only after every subject succeeded.
                oErroEstrutura = Guardar_Aplicativo(objERP, objAnalitica, objQuem, out Resultado_Carga? objResultadoGuardar, aoProgresso);

                if (oErroEstrutura != null)
                    return oErroEstrutura;

                // A null result means the step was skipped because the guard table is absent, so
                // nothing is added.
                if (objResultadoGuardar != null)
                    lstResultado.Add(objResultadoGuardar);

                Avisar(aoProgresso, "Carga concluída.");

                return null;
            }
            catch (Exception ex) 
            {
                return ex;
            }
            finally
            {
                // The lock is released only if it was taken and the connection is still open; both
                // connections are closed here on every path.
                if (objAnalitica != null && objAnalitica.Estado_Conexao == ConnectionState.Open)
                {
                    if (bTemTrava)
                        Liberar_Trava(objAnalitica);

                    objAnalitica.Fechar();
                }

                if (objERP != null && objERP.Estado_Conexao == ConnectionState.Open)
                    objERP.Fechar();
            }
        }

        /// <summary>
        /// Loads one subject: logs the start, copies each table into staging, runs the apply
        /// procedure and logs the end. Registrar_Inicio runs outside the try, so if it fails the
        /// exception reaches Carregar and no Controle_Carga row exists for this subject.
        /// </summary>
        private static Exception? Carregar_Assunto(ConexaoSqlClient objERP, ConexaoSqlClient objAnalitica, Assunto objAssunto, Quem_Carrega objQuem, out Resultado_Carga? objResultado, Action<string>? aoProgresso)
        {
            objResultado = null;

            Stopwatch objRelogio = Stopwatch.StartNew();
            bool bProducao = objAssunto.Nome == cntAssunto_Producao;

            int iCarga_ID = Registrar_Inicio(objAnalitica, objAssunto.Nome, objQuem, bProducao);

            try
            {
                // A copy, so inserting the window table never alters the shared static array.
                List<string> lstTabelas = new List<string>(objAssunto.Tabelas);

                // Quick production loads copy Producao_Janela right before Rota; full loads never
                // copy it.
                if (bProducao && objQuem.Desde.HasValue)
                    lstTabelas.Insert(lstTabelas.IndexOf("Rota"), "Producao_Janela");

                byte[]? bChave_Dados = null;

                foreach (string sTabela in lstTabelas)
                {
                    // When Usuario comes up, the data key is fetched or created and pending
                    // password hashes are written to the ERP, so those writes exist before Usuario
                    // is extracted.
                    if (sTabela == "Usuario")
                    {
                        bChave_Dados = Pegar_Chave_Dados(objERP);
                        Atualizar_Senhas(objERP, bChave_Dados, aoProgresso);
                    }

                    Avisar(aoProgresso, objAssunto.Nome + ": copiando " + sTabela + ".");

                    // Parametros_Extracao returns a fresh list for each table, because a
                    // SqlParameter can only belong to one command's collection at a time.
                    Copiar_Tabela(objERP, objAnalitica, sTabela, Parametros_Extracao(sTabela, objQuem));
                }

                Avisar(aoProgresso, objAssunto.Nome + ": aplicando na base analítica.");

                List<SqlParameter>? lstParametrosAplicar = null;

                // Only a quick production load passes @desde to the apply procedure; every other
                // apply gets @linhas alone.
                if (bProducao && objQuem.Desde.HasValue)
                    lstParametrosAplicar = new List<SqlParameter> { new SqlParameter("@desde", SqlDbType.Date) { Value = objQuem.Desde.Value } };

                int iLinhas = Aplicar(objAnalitica, objAssunto.Procedure_Aplicar, lstParametrosAplicar);

                // Secrets are written only when this subject contained Usuario, after its apply
                // succeeded, encrypted with the same key used for the passwords.
                if (bChave_Dados != null)
                    Gravar_Segredos(objAnalitica, bChave_Dados);

                objRelogio.Stop();

                Registrar_Fim(objAnalitica, iCarga_ID, "Concluída", iLinhas, null);

                objResultado = new Resultado_Carga
                {
                    Assunto = objAssunto.Nome,
                    Linhas = iLinhas,
                    Duracao = objRelogio.Elapsed
                };

                return null;
            }
            catch (Exception ex)
            {
                // Known empty-extraction errors become informative; the message of either kind is
                // what gets logged.
                Exception oErro = Recusa_Da_SP(ex) ?? ex;

                // A failure to log the error, for example on a broken connection, is ignored so
                // that the original error is still returned.
                try
                {
                    Registrar_Fim(objAnalitica, iCarga_ID, "Erro", null, oErro.Message);
                }
                catch
                {
                }

                return oErro;
            }
        }

        /// <summary>
        /// Syncs the application's rows between the analytical app tables and dbo.Analitico_Guarda
        /// in the ERP and logs this as its own Controle_Carga entry. The entry has no
        /// historico_anos, because bProducao defaults to false.
        /// </summary>
        private static Exception? Guardar_Aplicativo(ConexaoSqlClient objERP, ConexaoSqlClient objAnalitica, Quem_Carrega objQuem, out Resultado_Carga? objResultado, Action<string>? aoProgresso)
        {
            objResultado = null;

            Stopwatch objRelogio = Stopwatch.StartNew();

            int iCarga_ID = Registrar_Inicio(objAnalitica, cntAssunto_Guarda, objQuem);

            try
            {
                // OBJECT_ID yields SQL NULL, which ExecuteScalar returns as DBNull.Value, when the
                // ERP lacks the table; the step is then logged as Ignorada with 0 rows and counts
                // as success with no result.
                if (Escalar(objERP, "SELECT OBJECT_ID('dbo.Analitico_Guarda', 'U')") == DBNull.Value)
                {
                    Registrar_Fim(objAnalitica, iCarga_ID, "Ignorada", 0, "A tabela dbo.Analitico_Guarda ainda não existe no ERP, então o que o CALTARIX Analytics grava não foi guardado. Rode o updater do ERP e a próxima carga guarda tudo.");

                    return null;
                }

                Avisar(aoProgresso, "Devolvendo à base analítica o que o CALTARIX Analytics gravou e falta nela.");

                // Restore runs first, so it compares the guard against the app tables as they
                // stand before anything is exported.
                int iDevolver = Devolver_Aplicativo(objERP, objAnalitica);

                Avisar(aoProgresso, "Guardando no ERP o que o CALTARIX Analytics gravou.");

                int iGuardar = Copiar_Aplicativo_Para_ERP(objERP, objAnalitica);

                objRelogio.Stop();

                Avisar(aoProgresso, "CALTARIX Analytics: " + iDevolver + " linha(s) devolvida(s) à base analítica e " + iGuardar + " guardada(s) no ERP.");

                Registrar_Fim(objAnalitica, iCarga_ID, "Concluída", iDevolver + iGuardar, null);

                objResultado = new Resultado_Carga
                {
                    Assunto = cntAssunto_Guarda,
                    Linhas = iDevolver + iGuardar,
                    Duracao = objRelogio.Elapsed
                };

                return null;
            }
            catch (Exception ex)
            {
                try
                {
                    Registrar_Fim(objAnalitica, iCarga_ID, "Erro", null, ex.Message);
                }
                catch
                {
                }

                return ex;
            }
        }

        private static int Devolver_Aplicativo(ConexaoSqlClient objERP, ConexaoSqlClient objAnalitica)
        {
            // Case-insensitive, so a guard row matches its table whatever the casing of
            // anag_tabela.
            Dictionary<string, HashSet<Guid>> hshNaAnalitica = new Dictionary<string, HashSet<Guid>>(StringComparer.OrdinalIgnoreCase);
            List<string> lstTabelasGuardadas = new List<string>();

            using (SqlCommand objComando_Tabelas = new SqlCommand("SELECT tabela FROM preparo.App_Tabelas_Guardadas", objAnalitica.Conexao))
            {
                objComando_Tabelas.CommandTimeout = cntTimeout_Segundos;

                using (SqlDataReader objLeitor_Tabelas = objComando_Tabelas.ExecuteReader())
                {
                    while (objLeitor_Tabelas.Read())
                        lstTabelasGuardadas.Add(objLeitor_Tabelas.GetString(0));
                }
            }

            foreach (string sTabela in lstTabelasGuardadas)
            {
                HashSet<Guid> hshChaves = new HashSet<Guid>();

                // The table name comes from the analytical base and is bracketed by Nome_Seguro
                // before being joined into the SQL.
                using (SqlCommand objComando_Chaves = new SqlCommand("SELECT chave FROM app." + Nome_Seguro(sTabela), objAnalitica.Conexao))
                {
                    objComando_Chaves.CommandTimeout = cntTimeout_Segundos;

                    using (SqlDataReader objLeitor_Chaves = objComando_Chaves.ExecuteReader())
                    {
                        while (objLeitor_Chaves.Read())
                            hshChaves.Add(objLeitor_Chaves.GetGuid(0));
                    }
                }

                hshNaAnalitica[sTabela] = hshChaves;
            }

            Dictionary<string, List<string>> dicPendentes = new Dictionary<string, List<string>>(StringComparer.OrdinalIgnoreCase);

            using (SqlCommand objComando_Guarda = new SqlCommand("SELECT anag_tabela, anag_chave, anag_conteudo FROM dbo.Analitico_Guarda ORDER BY anag_tabela", objERP.Conexao))
            {
                objComando_Guarda.CommandTimeout = cntTimeout_Segundos;

                using (SqlDataReader objLeitor_Guarda = objComando_Guarda.ExecuteReader())
                {
                    while (objLeitor_Guarda.Read())
                    {
                        string sTabela = objLeitor_Guarda.GetString(0);

                        // Rows of tables not guarded in the analytical base, and rows whose key
                        // already exists there, are skipped.
                        if (!hshNaAnalitica.TryGetValue(sTabela, out HashSet<Guid>? hshChaves) || hshChaves.Contains(objLeitor_Guarda.GetGuid(1)))
                            continue;

                        if (!dicPendentes.TryGetValue(sTabela, out List<string>? lstLinhas))
                        {
                            lstLinhas = new List<string>();
                            dicPendentes[sTabela] = lstLinhas;
                        }

                        // Pending anag_conteudo texts are grouped by table so each table needs
                        // only one restore call.
                        lstLinhas.Add(objLeitor_Guarda.GetString(2));
                    }
                }
            }

            int iInseridas = 0;

            foreach (var objPar in dicPendentes)
            {
                using (SqlCommand objRestaurar = new SqlCommand("preparo.sp_App_Restaurar", objAnalitica.Conexao))
                {
                    objRestaurar.CommandType = CommandType.StoredProcedure;
                    objRestaurar.CommandTimeout = cntTimeout_Segundos;
                    objRestaurar.Parameters.Add("@tabela", SqlDbType.NVarChar, 128).Value = objPar.Key;
                    // Size -1 means nvarchar(max). The contents are joined into one bracketed
                    // list, for example pending contents A and B become "[A,B]".
                    objRestaurar.Parameters.Add("@linhas", SqlDbType.NVarChar, -1).Value = "[" + string.Join(",", objPar.Value) + "]";

                    SqlParameter objParametro_Inseridas = objRestaurar.Parameters.Add("@inseridas", SqlDbType.Int);
                    objParametro_Inseridas.Direction = ParameterDirection.Output;

                    objRestaurar.ExecuteNonQuery();

                    // A NULL output counts as 0 restored rows.
                    iInseridas += objParametro_Inseridas.Value == DBNull.Value ? 0 : Convert.ToInt32(objParametro_Inseridas.Value);
                }
            }

            return iInseridas;
        }

        private static int Copiar_Aplicativo_Para_ERP(ConexaoSqlClient objERP, ConexaoSqlClient objAnalitica)
        {
            object? oDesde = Escalar(objERP, "SELECT MAX(anag_alterado_em) FROM dbo.Analitico_Guarda");

            // The export is read completely and its reader closed before the ERP transaction
            // starts, so no analytical reader stays open during the writes.
            DataTable dtLinhas = new DataTable();

            using (SqlCommand objExportar = new SqlCommand("preparo.sp_App_Exportar", objAnalitica.Conexao))
            {
                objExportar.CommandType = CommandType.StoredProcedure;
                objExportar.CommandTimeout = cntTimeout_Segundos;
                objExportar.Parameters.Add("@desde", SqlDbType.DateTime2).Value = oDesde ?? DBNull.Value;

                using (SqlDataReader objLeitor = objExportar.ExecuteReader())
                {
                    dtLinhas.Load(objLeitor);
                }
            }

            // Nothing exported means no transaction is opened.
            if (dtLinhas.Rows.Count == 0)
                return 0;

            int iGuardadas = 0;
            bool bTransacao = false;

            try
            {
                // All rows are saved in one ERP transaction, so a failure leaves the guard
                // unchanged.
                objERP.Transacao_Begin();
                bTransacao = true;

                foreach (DataRow objLinha in dtLinhas.Rows)
                {
                    // Upsert by table and key: an existing row is updated only when the incoming
                    // alterado_em is strictly newer, otherwise it is left as is and contributes 0
                    // to the count; a new key is inserted.
                    using (SqlCommand objSalvar = new SqlCommand(
                        "IF EXISTS (SELECT 1 FROM dbo.Analitico_Guarda WHERE anag_tabela = @tabela AND anag_chave = @chave) " +
                        "    UPDATE dbo.Analitico_Guarda SET anag_alterado_em = @alterado_em, anag_excluido = @excluido, anag_conteudo = @conteudo, anag_guardado_em = SYSDATETIME() " +
                        "    WHERE anag_tabela = @tabela AND anag_chave = @chave AND anag_alterado_em < @alterado_em " +
                        "ELSE " +
                        "    INSERT INTO dbo.Analitico_Guarda (anag_tabela, anag_chave, anag_alterado_em, anag_excluido, anag_conteudo) " +
                        "    VALUES (@tabela, @chave, @alterado_em, @excluido, @conteudo)",
                        objERP.Conexao, objERP.Transacao))
                    {
                        objSalvar.CommandTimeout = cntTimeout_Segundos;
                        objSalvar.Parameters.Add("@tabela", SqlDbType.NVarChar, 128).Value = objLinha["tabela"];
                        objSalvar.Parameters.Add("@chave", SqlDbType.UniqueIdentifier).Value = objLinha["chave"];
                        objSalvar.Parameters.Add("@alterado_em", SqlDbType.DateTime2).Value = objLinha["alterado_em"];
                        objSalvar.Parameters.Add("@excluido", SqlDbType.Bit).Value = objLinha["excluido"];
                        objSalvar.Parameters.Add("@conteudo", SqlDbType.NVarChar, -1).Value = objLinha["conteudo"];

                        // Math.Max keeps a -1 from ExecuteNonQuery from lowering the count.
                        iGuardadas += Math.Max(0, objSalvar.ExecuteNonQuery());
                    }
                }

                objERP.Transacao_Commit(false);
                bTransacao = false;

                return iGuardadas;
            }
            catch
            {
                // Rolls back only a transaction this method began and only while the connection is
                // open; throw rethrows the original exception to Guardar_Aplicativo.
                if (bTransacao && objERP.Estado_Conexao == ConnectionState.Open)
                    objERP.Transacao_Rollback();

                throw;
            }
        }

        /// <summary>
        /// Brackets an identifier and doubles any closing bracket, for example a]b becomes [a]]b].
        /// </summary>
        private static string Nome_Seguro(string sTabela)
        {
            return "[" + sTabela.Replace("]", "]]") + "]";
        }

        /// <summary>
        /// Empties preparo.&lt;table&gt;, then streams the result of the ERP extraction procedure
        /// into it with SqlBulkCopy. Columns are mapped by the names the procedure returns, so
        /// every returned column must exist in the staging table under the same name. Because the
        /// truncate happens first, a failed extraction leaves the staging table empty.
        /// </summary>
        private static void Copiar_Tabela(ConexaoSqlClient objERP, ConexaoSqlClient objAnalitica, string sTabela, IList<SqlParameter>? lstParametros = null)
        {
            string sTabelaDestino = "preparo." + sTabela;

            Executar(objAnalitica, "TRUNCATE TABLE " + sTabelaDestino);

            using (SqlCommand objComando = new SqlCommand("dbo.sp_Negocios_Analitico_Extrair_" + sTabela, objERP.Conexao))
            {
                objComando.CommandType = CommandType.StoredProcedure;
                objComando.CommandTimeout = cntTimeout_Segundos;

                if (lstParametros != null)
                {
                    foreach (SqlParameter objParametro in lstParametros)
                        objComando.Parameters.Add(objParametro);
                }

                using (SqlDataReader objLeitor = objComando.ExecuteReader())
                {
                    // TableLock takes a bulk table lock on the staging table; there is no external
                    // transaction, and rows go in batches of 10000 as they are read from the ERP.
                    using (SqlBulkCopy objCopia = new SqlBulkCopy(objAnalitica.Conexao, SqlBulkCopyOptions.TableLock, null))
                    {
                        objCopia.DestinationTableName = sTabelaDestino;
                        objCopia.BulkCopyTimeout = cntTimeout_Segundos;
                        objCopia.EnableStreaming = true;
                        objCopia.BatchSize = 10000;

                        for (int i = 0; i < objLeitor.FieldCount; i++)
                            objCopia.ColumnMappings.Add(objLeitor.GetName(i), objLeitor.GetName(i));

                        objCopia.WriteToServer(objLeitor);
                    }
                }
            }
        }

        private static List<SqlParameter>? Parametros_Extracao(string sTabela, Quem_Carrega objQuem)
        {
            if (sTabela != "Rota" && sTabela != "Apontamento" && sTabela != "Apontamento_Trecho" && sTabela != "Producao_Janela")
                return null;

            List<SqlParameter> lst = new List<SqlParameter>
            {
                new SqlParameter("@anos_historico", SqlDbType.Int) { Value = objQuem.Historico_Anos }
            };

            if (objQuem.Desde.HasValue)
                lst.Add(new SqlParameter("@desde", SqlDbType.Date) { Value = objQuem.Desde.Value });

            return lst;
        }

        /// <summary>
        /// Asks clsUsuario for users whose password hash is pending for the current data key,
        /// identified by Cofre_Analitico.Impressao. Does nothing when none are pending.
        /// </summary>
        private static void Atualizar_Senhas(ConexaoSqlClient objERP, byte[] bChave_Dados, Action<string>? aoProgresso)
        {
            List<clsUsuario.Senha_Pendente_Hash> lstPendentes = clsUsuario.Pegar_Senhas_Pendentes_Hash(objERP, Cofre_Analitico.Impressao(bChave_Dados));

            if (lstPendentes.Count == 0)
                return;

            Avisar(aoProgresso, "Cadastros: preparando a senha de " + lstPendentes.Count + " usuário(s) para o CALTARIX Analytics.");

            string[] sHashes = new string[lstPendentes.Count];
            string[] sChaves = new string[lstPendentes.Count];

            // Hashing and key wrapping run in parallel; each iteration writes only its own array
            // slot, so no locking is needed.
            Parallel.For(0, lstPendentes.Count, i =>
            {
                sHashes[i] = Senha_Hash.Gerar(lstPendentes[i].Senha);
                sChaves[i] = Cofre_Analitico.Trancar_Para_Senha(lstPendentes[i].Senha, bChave_Dados);
            });

            // The ERP writes run one at a time afterwards, because they share a single connection.
            for (int i = 0; i < lstPendentes.Count; i++)
                clsUsuario.Gravar_Senha_Hash(objERP, lstPendentes[i].ID, sHashes[i], sChaves[i], lstPendentes[i].Referencia);
        }

        /// <summary>
        /// Returns the stored data key after decrypting it with clsCofre and decoding its Base64.
        /// When the parameter is blank, generates a new key and stores it encrypted before
        /// returning it, so later loads reuse that same key.
        /// </summary>
        private static byte[] Pegar_Chave_Dados(ConexaoSqlClient objERP)
        {
            string sCifrada = clsParametro.Pegar(objERP, cntParametro_Chave_Dados, "").Valor;

            if (!sCifrada.IsNullOrWhiteSpace())
                return Convert.FromBase64String(clsCofre.Decifrar(sCifrada));

            byte[] bChave = Cofre_Analitico.Gerar_Chave();

            Gravar_Parametro(objERP, cntParametro_Chave_Dados, clsCofre.Cifrar(Convert.ToBase64String(bChave)), cntDescricao_Chave_Dados);

            return bChave;
        }

        /// <summary>
        /// Name-to-value pairs written to acesso.Segredo; the value here is taken from
        /// GlobalUtil.AzureKey at call time.
        /// </summary>
        private static Dictionary<string, string> Segredos_Aplicativo()
        {
            return new Dictionary<string, string>
            {
                { "azure_maps", GlobalUtil.AzureKey }
            };
        }

        /// <summary>
        /// Upserts each non-blank secret, encrypted with the data key; blank values are skipped,
        /// leaving any stored value untouched.
        /// </summary>
        private static void Gravar_Segredos(ConexaoSqlClient objAnalitica, byte[] bChave_Dados)
        {
            foreach (var objSegredo in Segredos_Aplicativo())
            {
                if (string.IsNullOrWhiteSpace(objSegredo.Value))
                    continue;

                using (SqlCommand objComando = new SqlCommand(cntSQL_Gravar_Segredo, objAnalitica.Conexao))
                {
                    objComando.CommandTimeout = cntTimeout_Segundos;
                    objComando.Parameters.Add("@nome", SqlDbType.VarChar, 50).Value = objSegredo.Key;
                    objComando.Parameters.Add("@valor", SqlDbType.VarChar, -1).Value = Cofre_Analitico.Cifrar(bChave_Dados, objSegredo.Value);

                    objComando.ExecuteNonQuery();
                }
            }
        }

        private static int Aplicar(ConexaoSqlClient objAnalitica, string sProcedure, IList<SqlParameter>? lstParametros = null)
        {
            using (SqlCommand objComando = new SqlCommand(sProcedure, objAnalitica.Conexao))
            {
                objComando.CommandType = CommandType.StoredProcedure;
                objComando.CommandTimeout = cntTimeout_Segundos;

                SqlParameter objParametro_Saida = objComando.Parameters.Add("@linhas", SqlDbType.Int);
                objParametro_Saida.Direction = ParameterDirection.Output;

                if (lstParametros != null)
                {
                    foreach (SqlParameter objParametro in lstParametros)
                        objComando.Parameters.Add(objParametro);
                }

                objComando.ExecuteNonQuery();

                return objParametro_Saida.Value == DBNull.Value ? 0 : Convert.ToInt32(objParametro_Saida.Value);
            }
        }

        /// <summary>
        /// Maps the empty-extraction error numbers to an informative exception with the same
        /// message; anything else, including non-SQL exceptions, returns null so the caller keeps
        /// the original.
        /// </summary>
        private static Exception? Recusa_Da_SP(Exception ex)
        {
            if (ex is SqlException objErroSql && (objErroSql.Number == cntErro_Extracao_Vazia_Cadastros || objErroSql.Number == cntErro_Extracao_Vazia_Notas ||
                                                  objErroSql.Number == cntErro_Extracao_Vazia_Financeiro || objErroSql.Number == cntErro_Extracao_Vazia_Orcamentos || objErroSql.Number == cntErro_Extracao_Vazia_Pedidos || objErroSql.Number == cntErro_Extracao_Vazia_Geradores ||
                                                  objErroSql.Number == cntErro_Extracao_Vazia_Producao))
            {
                return new MensagemInformativa_Exception(objErroSql.Message);
            }

            return null;
        }

        /// <summary>
        /// Upgrades the analytical schema when the embedded script's version is higher than the
        /// base's. The whole script runs, split by Lotes_SQL.Separar, each non-blank batch executed
        /// as many times as its Repeticoes, so every batch must cope with a base at any lower
        /// version, including 0. There is no transaction: a failure partway returns the exception
        /// with iVersao 0.
        /// </summary>
        public static Exception? Atualizar_Estrutura(ConexaoSqlClient objAnalitica, out int iVersao, Action<string>? aoProgresso = null)
        {
            iVersao = 0;

            try
            {
                string sScript = Pegar_Script_Estrutura();
                int iVersaoScript = Pegar_Versao_Script(sScript);
                int iVersaoBase = Pegar_Versao_Base(objAnalitica);

                // An equal or newer base is left alone, and its own version is reported.
                if (iVersaoBase >= iVersaoScript)
                {
                    iVersao = iVersaoBase;
                    return null;
                }

                Avisar(aoProgresso, "Atualizando a estrutura da base analítica da versão " + iVersaoBase + " para a " + iVersaoScript + ".");

                foreach (Lotes_SQL.Lote objLote in Lotes_SQL.Separar(sScript))
                {
                    if (!objLote.Texto.IsNullOrWhiteSpace())
                    {
                        for (int i = 0; i < objLote.Repeticoes; i++)
                            Executar(objAnalitica, objLote.Texto);
                    }
                }

                // The version is read back from the base, so it is whatever the script recorded,
                // not the number parsed from the marker.
                iVersao = Pegar_Versao_Base(objAnalitica);

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        /// <summary>
        /// Version declared by the embedded script; throws instead of returning an exception when
        /// the resource or its marker is missing.
        /// </summary>
        public static int Versao_Estrutura_Embutida()
        {
            return Pegar_Versao_Script(Pegar_Script_Estrutura());
        }

        /// <summary>
        /// Reads the embedded structure script as UTF-8 text, throwing InvalidOperationException
        /// when the resource is absent.
        /// </summary>
        private static string Pegar_Script_Estrutura()
        {
            using Stream objFluxo = typeof(Base_Analitica).Assembly.GetManifestResourceStream(cntRecurso_Estrutura)
                                    ?? throw new InvalidOperationException("O recurso " + cntRecurso_Estrutura + " não está embutido na DLL do Negocios.Std. Confira o EmbeddedResource no .csproj.");

            using StreamReader objLeitor = new StreamReader(objFluxo, Encoding.UTF8);

            return objLeitor.ReadToEnd();
        }

        /// <summary>
        /// Parses the version from the first line, trimmed, for example "--ANALITICO_VERSAO=21"
        /// gives 21. A null or empty script, a different first line or a non-integer suffix throws.
        /// </summary>
        private static int Pegar_Versao_Script(string sScript)
        {
            using StringReader objLeitor = new StringReader(sScript ?? string.Empty);

            string sPrimeira = objLeitor.ReadLine() ?? string.Empty;

            string sPrimeira_Trim = sPrimeira.Trim();

            int iVersao;

            if (!sPrimeira_Trim.StartsWith(cntMarcador_Versao) || !int.TryParse(sPrimeira_Trim.Substring(cntMarcador_Versao.Length), out iVersao))
                throw new InvalidOperationException("A primeira linha do Analitico_Estrutura.sql precisa ser " + cntMarcador_Versao + "<número>.");

            return iVersao;
        }

        /// <summary>
        /// Returns the highest recorded version, or 0 when preparo.Versao_Estrutura does not exist
        /// or has no rows.
        /// </summary>
        private static int Pegar_Versao_Base(ConexaoSqlClient objAnalitica)
        {
            object? oValor = Escalar(objAnalitica, "IF OBJECT_ID('preparo.Versao_Estrutura') IS NULL SELECT 0 ELSE SELECT ISNULL(MAX(versao), 0) FROM preparo.Versao_Estrutura");

            if (oValor != null && oValor != DBNull.Value)
                return Convert.ToInt32(oValor);

            return 0;
        }

        /// <summary>
        /// Creates the analytical database on the same SQL Server instance as the ERP, using the
        /// session's ERP login, which must hold server roles. Every run generates three new
        /// passwords, so existing logins are altered and all stored passwords are replaced. The
        /// structure upgrade has to come before the users are mapped, because the roles they join
        /// are not created here.
        /// </summary>
        public static Exception? Inicializar_Mesma_Instancia(Action<string>? aoProgresso = null)
        {
            ConexaoSqlClient? objERP = null;
            ConexaoSqlClient? objAnalitica = null;

            try
            {
                Avisar(aoProgresso, "Conferindo a permissão do login do ERP.");

                objERP = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);

                Exception? oErro = Conferir_Permissao_Servidor(objERP);
                if (oErro != null)
                    return oErro;

                // All names derive from the ERP database name; Gerar_Arquivo_Acesso and
                // Pegar_Situacao later reverse these suffixes.
                string sBancoERP = Convert.ToString(Escalar(objERP, "SELECT DB_NAME()")!);
                string sBancoAnalitica = sBancoERP + cntSufixo_Banco;
                string sLogin_Carga = sBancoERP + cntSufixo_Login_Carga;
                string sLogin_Leitura = sBancoERP + cntSufixo_Login_Leitura;
                string sLogin_Aplicativo = sBancoERP + cntSufixo_Login_Aplicativo;

                string sSenha_Carga = Gerar_Senha();
                string sSenha_Leitura = Gerar_Senha();
                string sSenha_Aplicativo = Gerar_Senha();

                Avisar(aoProgresso, "Criando o banco " + sBancoAnalitica + " e os logins, se ainda não existirem.");

                using (SqlCommand objComando_Inicial = new SqlCommand(cntSQL_Banco_E_Logins, objERP.Conexao))
                {
                    objComando_Inicial.CommandTimeout = cntTimeout_Segundos;
                    objComando_Inicial.Parameters.AddWithValue("@banco_erp", sBancoERP);
                    objComando_Inicial.Parameters.AddWithValue("@banco", sBancoAnalitica);
                    objComando_Inicial.Parameters.AddWithValue("@login_carga", sLogin_Carga);
                    objComando_Inicial.Parameters.AddWithValue("@login_leitura", sLogin_Leitura);
                    objComando_Inicial.Parameters.AddWithValue("@senha_carga", sSenha_Carga);
                    objComando_Inicial.Parameters.AddWithValue("@senha_leitura", sSenha_Leitura);

                    objComando_Inicial.ExecuteNonQuery();
                }

                Criar_Ou_Trocar_Login(objERP, sLogin_Aplicativo, sSenha_Aplicativo, sBancoAnalitica);

                // Connects to the new database with the ERP's own credentials, only switching the
                // catalog, because the load user is not mapped there yet.
                objAnalitica = new ConexaoSqlClient(new SqlConnectionStringBuilder(GlobalUtil.Logon.String_Conexao) { InitialCatalog = sBancoAnalitica }.ConnectionString);

                Exception? oErroCarga = Atualizar_Estrutura(objAnalitica, out _, aoProgresso);
                if (oErroCarga != null)
                    return oErroCarga;

                Avisar(aoProgresso, "Liberando os logins na base analítica.");

                using (SqlCommand objComando_Usuarios = new SqlCommand(cntSQL_Usuarios, objAnalitica.Conexao))
                {
                    objComando_Usuarios.CommandTimeout = cntTimeout_Segundos;
                    objComando_Usuarios.Parameters.AddWithValue("@login_carga", sLogin_Carga);
                    objComando_Usuarios.Parameters.AddWithValue("@login_leitura", sLogin_Leitura);

                    objComando_Usuarios.ExecuteNonQuery();
                }

                Liberar_Login_Aplicativo(objAnalitica, sLogin_Aplicativo);

                // The stored connection string uses SQL authentication with the load login, so
                // Carregar connects with that login rather than the ERP's.
                SqlConnectionStringBuilder objBuilder = new SqlConnectionStringBuilder(GlobalUtil.Logon.String_Conexao);
                objBuilder.InitialCatalog = sBancoAnalitica;
                objBuilder.IntegratedSecurity = false;
                objBuilder.UserID = sLogin_Carga;
                objBuilder.Password = sSenha_Carga;

                Avisar(aoProgresso, "Gravando a configuração.");

                Gravar_Parametro(
                    objERP,
                    cntParametro_Conexao,
                    clsCofre.Cifrar(objBuilder.ConnectionString),
                    "CONEXÃO DA BASE ANALÍTICA (LOGIN DE CARGA), CIFRADA. GRAVADA PELA TELA DA BASE ANALÍTICA");

                Gravar_Parametro(
                    objERP,
                    cntParametro_Senha_Leitura,
                    clsCofre.Cifrar(sSenha_Leitura),
                    "SENHA DO LOGIN DE LEITURA DA BASE ANALÍTICA, CIFRADA. GRAVADA PELA TELA DA BASE ANALÍTICA");

                Gravar_Parametro(
                    objERP,
                    cntParametro_Senha_Aplicativo,
                    clsCofre.Cifrar(sSenha_Aplicativo),
                    cntDescricao_Senha_Aplicativo);

                Avisar(aoProgresso, "Base analítica inicializada.");

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
            finally
            {
                if (objAnalitica != null && objAnalitica.Estado_Conexao == ConnectionState.Open)
                    objAnalitica.Fechar();

                if (objERP != null && objERP.Estado_Conexao == ConnectionState.Open)
                    objERP.Fechar();
            }
        }

        /// <summary>
        /// Replaces the read login's password on the server and stores it encrypted, returning the
        /// plain text through sSenha only on success. Only requires the base to be configured; the
        /// login name is rebuilt from the current ERP database name.
        /// </summary>
        public static Exception? Gerar_Nova_Senha_Leitura(out string sSenha)
        {
            sSenha = string.Empty;

            ConexaoSqlClient? objERP = null;

            try
            {
                Exception? oErro = Pegar_Conexao_Analitica(out string sConexao);

                if (oErro != null)
                    return oErro;

                objERP = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);

                string sBancoERP = Convert.ToString(Escalar(objERP, "SELECT DB_NAME()")!);
                string sLogin_Leitura = sBancoERP + cntSufixo_Login_Leitura;
                string sSenha_Nova = Gerar_Senha();

                using (SqlCommand objComando = new SqlCommand(cntSQL_Senha_Leitura, objERP.Conexao))
                {
                    objComando.CommandTimeout = cntTimeout_Segundos;
                    objComando.Parameters.AddWithValue("@login", sLogin_Leitura);
                    objComando.Parameters.AddWithValue("@senha", sSenha_Nova);

                    objComando.ExecuteNonQuery();
                }

                Gravar_Parametro(
                    objERP,
                    cntParametro_Senha_Leitura,
                    clsCofre.Cifrar(sSenha_Nova),
                    "SENHA DO LOGIN DE LEITURA DA BASE ANALÍTICA, CIFRADA. GRAVADA PELA TELA DA BASE ANALÍTICA");

                sSenha = sSenha_Nova;

                return null;
            }
            catch (SqlException ex) when (ex.Number == 50003)
            {
                return new MensagemInformativa_Exception(ex.Message);
            }
            catch (Exception ex)
            {
                return ex;
            }
            finally
            {
                if (objERP != null && objERP.Estado_Conexao == ConnectionState.Open)
                    objERP.Fechar();
            }
        }

        /// <summary>
        /// Creates the app login, or sets a new password on it, maps it to the analytical database
        /// with its role, and stores the password. Requires the server roles and takes the same app
        /// lock as Carregar, so it cannot run during a load; the structure is upgraded first so
        /// that the role exists.
        /// </summary>
        public static Exception? Gerar_Nova_Senha_Aplicativo()
        {
            ConexaoSqlClient? objERP = null;
            ConexaoSqlClient? objAnalitica = null;
            bool bTemTrava = false;

            try
            {
                Exception? oErro = Pegar_Conexao_Analitica(out string sConexao);

                if (oErro != null)
                    return oErro;

                objERP = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);

                oErro = Conferir_Permissao_Servidor(objERP);
                if (oErro != null)
                    return oErro;

                objAnalitica = new ConexaoSqlClient(sConexao);

                bTemTrava = Pegar_Trava(objAnalitica);

                if (!bTemTrava)
                    return new MensagemInformativa_Exception("Existe uma carga da base analítica em andamento. Aguarde ela terminar e tente de novo.");

                oErro = Atualizar_Estrutura(objAnalitica, out _);

                if (oErro != null)
                    return oErro;

                // The login's default database comes from the stored connection, while the login
                // name comes from the current ERP database name.
                string sBancoAnalitica = new SqlConnectionStringBuilder(sConexao).InitialCatalog;
                string sBancoERP = Convert.ToString(Escalar(objERP, "SELECT DB_NAME()")!);
                string sLogin_Aplicativo = sBancoERP + cntSufixo_Login_Aplicativo;
                string sSenha_Nova = Gerar_Senha();

                Criar_Ou_Trocar_Login(objERP, sLogin_Aplicativo, sSenha_Nova, sBancoAnalitica);

                Liberar_Login_Aplicativo(objAnalitica, sLogin_Aplicativo);

                Gravar_Parametro(
                    objERP,
                    cntParametro_Senha_Aplicativo,
                    clsCofre.Cifrar(sSenha_Nova),
                    cntDescricao_Senha_Aplicativo);

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
            finally
            {
                if (objAnalitica != null && objAnalitica.Estado_Conexao == ConnectionState.Open)
                {
                    if (bTemTrava)
                        Liberar_Trava(objAnalitica);

                    objAnalitica.Fechar();
                }

                if (objERP != null && objERP.Estado_Conexao == ConnectionState.Open)
                    objERP.Fechar();
            }
        }

        /// <summary>
        /// Builds the content of an access file for the app login from the ERP server name, the
        /// analytical database from the stored connection and the decrypted app password, plus a
        /// suggested file name. Fails informatively when no app password has been stored yet.
        /// </summary>
        public static Exception? Gerar_Arquivo_Acesso(out string sConteudo, out string sNome_Sugerido)
        {
            sConteudo = string.Empty;
            sNome_Sugerido = string.Empty;

            ConexaoSqlClient? objERP = null;

            try
            {
                Exception? oErro = Pegar_Conexao_Analitica(out string sConexao);

                if (oErro != null)
                    return oErro;

                objERP = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);

                string sSenha_Cifrada = clsParametro.Pegar(objERP, cntParametro_Senha_Aplicativo, "").Valor;

                if (sSenha_Cifrada.IsNullOrWhiteSpace())
                    return new MensagemInformativa_Exception("O login do CALTARIX Analytics ainda não foi criado. Use Gerar Nova Senha do Aplicativo, que cria o login, e depois gere o arquivo de acesso.");

                string sBanco = new SqlConnectionStringBuilder(sConexao).InitialCatalog;
                // The server is taken from the ERP connection string, not from the stored
                // analytical one.
                string sServidor = new SqlConnectionStringBuilder(GlobalUtil.Logon.String_Conexao).DataSource;
                // For a database named ABC_ANALITICO the login becomes ABC_ANALITICO_APLICATIVO;
                // for one named XYZ without the suffix it becomes XYZ_APLICATIVO.
                string sLogin_Aplicativo = sBanco.EndsWith(cntSufixo_Banco) ? sBanco.Substring(0, sBanco.Length - cntSufixo_Banco.Length) + cntSufixo_Login_Aplicativo : sBanco + "_APLICATIVO";

                sConteudo = Arquivo_Acesso.Montar(sServidor, sBanco, sLogin_Aplicativo, clsCofre.Decifrar(sSenha_Cifrada));
                sNome_Sugerido = sBanco + cntExtensao_Arquivo_Acesso;

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
            finally
            {
                if (objERP != null && objERP.Estado_Conexao == ConnectionState.Open)
                    objERP.Fechar();
            }
        }

        /// <summary>
        /// Passes for sysadmin, or for dbcreator together with securityadmin; otherwise returns an
        /// informative exception.
        /// </summary>
        private static Exception? Conferir_Permissao_Servidor(ConexaoSqlClient objERP)
        {
            object? oRetorno = Escalar(objERP, "SELECT CASE WHEN IS_SRVROLEMEMBER('sysadmin') = 1 OR (IS_SRVROLEMEMBER('dbcreator') = 1 AND IS_SRVROLEMEMBER('securityadmin') = 1) THEN 1 ELSE 0 END");

            if (Convert.ToInt32(oRetorno) != 1)
                return new MensagemInformativa_Exception("O login com que o ERP conecta não tem permissão para criar banco e login nesta instância (sysadmin, ou dbcreator e securityadmin). Peça a liberação ao responsável pelo SQL Server ou use outro login que tenha.");

            return null;
        }

        /// <summary>
        /// Creates the login with the analytical database as default and policy checking on, or
        /// only changes the password when the login already exists.
        /// </summary>
        private static void Criar_Ou_Trocar_Login(ConexaoSqlClient objERP, string sLogin, string sSenha, string sBanco)
        {
            using (SqlCommand objComando = new SqlCommand(cntSQL_Login, objERP.Conexao))
            {
                objComando.CommandTimeout = cntTimeout_Segundos;
                objComando.Parameters.AddWithValue("@login", sLogin);
                objComando.Parameters.AddWithValue("@senha", sSenha);
                objComando.Parameters.AddWithValue("@banco", sBanco);

                objComando.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Creates the database user when missing, and adds it to the role on every call.
        /// </summary>
        private static void Liberar_Login_Aplicativo(ConexaoSqlClient objAnalitica, string sLogin)
        {
            using (SqlCommand objComando = new SqlCommand(cntSQL_Usuario_Aplicativo, objAnalitica.Conexao))
            {
                objComando.CommandTimeout = cntTimeout_Segundos;
                objComando.Parameters.AddWithValue("@login", sLogin);
                objComando.Parameters.AddWithValue("@papel", cntPapel_Aplicativo);

                objComando.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Returns a 28-character password from 28 cryptographic random bytes. The first three
        /// characters are always one uppercase letter, one lowercase letter and one digit, in that
        /// order; the rest come from the combined set of 57 characters. The sets leave out I, O, l,
        /// 0 and 1. Example: a first byte of 30 gives 30 % 24 = 6, which is 'G'.
        /// </summary>
        private static string Gerar_Senha()
        {
            const string cntCaracteres = "ABCDEFGHJKLMNPQRSTUVWXYZabcdefghijkmnopqrstuvwxyz23456789";

            byte[] lstBytes = new byte[28];

            using (RandomNumberGenerator objRandom = RandomNumberGenerator.Create())
            {
                objRandom.GetBytes(lstBytes);
            }

            StringBuilder objSB = new StringBuilder();

            objSB.Append("ABCDEFGHJKLMNPQRSTUVWXYZ"[lstBytes[0] % "ABCDEFGHJKLMNPQRSTUVWXYZ".Length]);
            objSB.Append("abcdefghijkmnopqrstuvwxyz"[lstBytes[1] % "abcdefghijkmnopqrstuvwxyz".Length]);
            objSB.Append("23456789"[lstBytes[2] % "23456789".Length]);

            for (int i = 3; i < lstBytes.Length; i++)
                objSB.Append(cntCaracteres[lstBytes[i] % cntCaracteres.Length]);

            return objSB.ToString();
        }

        /// <summary>
        /// Saves a text-type ("S") ERP parameter through clsParametro, tied to the current session.
        /// </summary>
        private static void Gravar_Parametro(ConexaoSqlClient objConexao, string sNome, string sValor, string sDescricao)
        {
            new clsParametro(GlobalUtil.Sessao.Sessao_Atual, objConexao)
            {
                ID = sNome,
                Tipo = "S",
                Descricao = sDescricao,
                Valor = sValor
            }.Salvar();
        }

        /// <summary>
        /// Public wrapper around the private reader; iAnos stays at the default of 3 when the ERP
        /// cannot be read.
        /// </summary>
        public static Exception? Pegar_Historico_Anos(out int iAnos)
        {
            iAnos = cntHistorico_Anos_Padrao;

            ConexaoSqlClient? objERP = null;

            try
            {
                objERP = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);

                iAnos = Pegar_Historico_Anos(objERP);

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
            finally
            {
                if (objERP != null && objERP.Estado_Conexao == ConnectionState.Open)
                    objERP.Fechar();
            }
        }

        /// <summary>
        /// Rejects negative values before connecting; 0 is stored as "0" and means all history.
        /// </summary>
        public static Exception? Gravar_Historico_Anos(int iAnos)
        {
            if (iAnos < 0)
                return new MensagemInformativa_Exception("Os anos de histórico da produção não podem ser negativos, e foi informado " + iAnos + ". Informe 0 para carregar tudo ou a quantidade de anos.");

            ConexaoSqlClient? objERP = null;

            try
            {
                objERP = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);

                Gravar_Parametro(objERP, cntParametro_Historico_Anos, iAnos.ToString(), cntDescricao_Historico_Anos);

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
            finally
            {
                if (objERP != null && objERP.Estado_Conexao == ConnectionState.Open)
                    objERP.Fechar();
            }
        }

        /// <summary>
        /// Fills a status snapshot for the screen. Versao_Embutida is set first so it is present
        /// even when the base is not configured; an informative error from Pegar_Conexao_Analitica
        /// means "not configured" and returns success with Configurada false.
        /// </summary>
        public static Exception? Pegar_Situacao(out Situacao_Base objSituacao)
        {
            objSituacao = new Situacao_Base();

            ConexaoSqlClient? objAnalitica = null;

            try
            {
                objSituacao.Versao_Embutida = Versao_Estrutura_Embutida();

                Exception? oErro = Pegar_Conexao_Analitica(out string sConexao);

                if (oErro is MensagemInformativa_Exception)
                    return null;

                if (oErro != null)
                    return oErro;

                SqlConnectionStringBuilder objBuilder = new SqlConnectionStringBuilder(sConexao);

                objSituacao.Configurada = true;
                objSituacao.Servidor = objBuilder.DataSource;
                objSituacao.Banco = objBuilder.InitialCatalog;

                string sLogin_Carga = objBuilder.UserID ?? string.Empty;
                // Recovers the ERP database name from the load login, for example
                // ABC_ANALITICO_CARGA gives ABC; any other user ID leaves both derived logins
                // empty.
                string sBancoERP = sLogin_Carga.EndsWith(cntSufixo_Login_Carga) ? sLogin_Carga.Substring(0, sLogin_Carga.Length - cntSufixo_Login_Carga.Length) : string.Empty;

                objSituacao.Login_Leitura = sBancoERP.Length > 0 ? sBancoERP + cntSufixo_Login_Leitura : string.Empty;
                objSituacao.Login_Aplicativo = sBancoERP.Length > 0 ? sBancoERP + cntSufixo_Login_Aplicativo : string.Empty;

                objAnalitica = new ConexaoSqlClient(sConexao);

                objSituacao.Nome_Servidor_SQL = Convert.ToString(Escalar(objAnalitica, "SELECT @@SERVERNAME"))!;

                objSituacao.Versao_Base = Pegar_Versao_Base(objAnalitica);

                if (objSituacao.Versao_Base > 0)
                {
                    // Older structure versions select NULL in place of the missing columns, so the
                    // column positions read below stay the same.
                    string sOrigem = objSituacao.Versao_Base >= cntVersao_Controle_Com_Origem ? "c.origem, c.usuario" : "NULL, NULL";
                    bool bModo = objSituacao.Versao_Base >= cntVersao_Controle_Com_Modo;
                    string sModo = bModo ? "c.modo, c.historico_anos" : "NULL, NULL";

                    // The latest row of each subject is the one with the highest carga_id, and the
                    // rows come back in the order the loads started.
                    using (SqlCommand objComando = new SqlCommand(
                        "SELECT c.assunto, c.inicio, c.fim, c.situacao, c.linhas, c.erro, " + sOrigem + ", " + sModo + " " +
                        "FROM dbo.Controle_Carga AS c " +
                        "WHERE c.carga_id IN (SELECT MAX(carga_id) FROM dbo.Controle_Carga GROUP BY assunto) " +
                        "ORDER BY c.carga_id", objAnalitica.Conexao))
                    {
                        objComando.CommandTimeout = cntTimeout_Segundos;

                        using (SqlDataReader objLeitor = objComando.ExecuteReader())
                        {
                            while (objLeitor.Read())
                            {
                                objSituacao.Ultimas_Cargas.Add(new Ultima_Carga
                                {
                                    Assunto = objLeitor.GetString(0),
                                    Inicio = objLeitor.GetDateTime(1),
                                    Fim = objLeitor.IsDBNull(2) ? null : objLeitor.GetDateTime(2),
                                    Situacao = objLeitor.GetString(3),
                                    Linhas = objLeitor.IsDBNull(4) ? null : objLeitor.GetInt32(4),
                                    Erro = objLeitor.IsDBNull(5) ? null : objLeitor.GetString(5),
                                    Origem = objLeitor.IsDBNull(6) ? null : Convert.ToString(objLeitor.GetValue(6)),
                                    Usuario = objLeitor.IsDBNull(7) ? null : Convert.ToString(objLeitor.GetValue(7)),
                                    Modo = objLeitor.IsDBNull(8) ? null : Convert.ToString(objLeitor.GetValue(8)),
                                    Historico_Anos = objLeitor.IsDBNull(9) ? null : Convert.ToInt32(objLeitor.GetValue(9))
                                });
                            }
                        }
                    }

                    if (bModo)
                    {
                        using (SqlCommand objComando = new SqlCommand(
                            "SELECT TOP 1 c.inicio, c.fim FROM dbo.Controle_Carga AS c " +
                            "WHERE c.assunto = @assunto AND c.situacao = 'Concluída' AND c.modo = @modo ORDER BY c.carga_id DESC", objAnalitica.Conexao))
                        {
                            objComando.CommandTimeout = cntTimeout_Segundos;
                            objComando.Parameters.AddWithValue("@assunto", cntAssunto_Producao);
                            objComando.Parameters.AddWithValue("@modo", cntModo_Completa);

                            using (SqlDataReader objLeitor = objComando.ExecuteReader())
                            {
                                // A completed row without fim sets neither field.
                                if (objLeitor.Read() && !objLeitor.IsDBNull(1))
                                {
                                    objSituacao.Ultima_Completa_Producao = objLeitor.GetDateTime(1);
                                    objSituacao.Duracao_Completa_Producao = objLeitor.GetDateTime(1) - objLeitor.GetDateTime(0);
                                }
                            }
                        }
                    }
                }

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
            finally
            {
                if (objAnalitica != null && objAnalitica.Estado_Conexao == ConnectionState.Open)
                    objAnalitica.Fechar();
            }
        }

        /// <summary>
        /// Returns the decrypted read password, or an informative error when none is stored.
        /// </summary>
        public static Exception? Pegar_Senha_Leitura(out string sSenha)
        {
            sSenha = string.Empty;

            ConexaoSqlClient? objERP = null;

            try
            {
                objERP = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);

                string sSenha_Cifrada = clsParametro.Pegar(objERP, cntParametro_Senha_Leitura, "").Valor;

                if (sSenha_Cifrada.IsNullOrWhiteSpace())
                    return new MensagemInformativa_Exception("A senha de leitura não está gravada. Gere uma senha nova na tela da Base Analítica.");

                sSenha = clsCofre.Decifrar(sSenha_Cifrada);

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
            finally
            {
                if (objERP != null && objERP.Estado_Conexao == ConnectionState.Open)
                    objERP.Fechar();
            }
        }

        /// <summary>
        /// Reads and decrypts the stored analytical connection. Both "not stored" and "cannot be
        /// decrypted" come back as MensagemInformativa_Exception, which Pegar_Situacao relies on;
        /// errors reaching the ERP come back unchanged.
        /// </summary>
        public static Exception? Pegar_Conexao_Analitica(out string sConexao)
        {
            sConexao = string.Empty;

            ConexaoSqlClient? objERP = null;

            try
            {
                objERP = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);

                string sCifrada = clsParametro.Pegar(objERP, cntParametro_Conexao, "").Valor;

                if (sCifrada.IsNullOrWhiteSpace())
                    return new MensagemInformativa_Exception("A base analítica não está configurada. Inicialize ou configure a base na tela da Base Analítica.");

                try
                {
                    sConexao = clsCofre.Decifrar(sCifrada);
                }
                catch
                {
                    return new MensagemInformativa_Exception("A conexão gravada da base analítica não pôde ser lida. Configure a base de novo na tela da Base Analítica.");
                }

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
            finally
            {
                if (objERP != null && objERP.Estado_Conexao == ConnectionState.Open)
                    objERP.Fechar();
            }
        }

        /// <summary>
        /// Requests the exclusive lock owned by the session with a timeout of 0, so it never waits.
        /// sp_getapplock returns 0 or 1 when granted and a negative value otherwise, hence the
        /// &gt;= 0 test.
        /// </summary>
        private static bool Pegar_Trava(ConexaoSqlClient objAnalitica)
        {
            using (SqlCommand objComando = new SqlCommand("sp_getapplock", objAnalitica.Conexao))
            {
                objComando.CommandType = CommandType.StoredProcedure;
                objComando.Parameters.AddWithValue("@Resource", cntTrava);
                objComando.Parameters.AddWithValue("@LockMode", "Exclusive");
                objComando.Parameters.AddWithValue("@LockOwner", "Session");
                objComando.Parameters.AddWithValue("@LockTimeout", 0);

                SqlParameter objParametro_Retorno = objComando.Parameters.Add("@retorno", SqlDbType.Int);
                objParametro_Retorno.Direction = ParameterDirection.ReturnValue;

                objComando.ExecuteNonQuery();

                return Convert.ToInt32(objParametro_Retorno.Value) >= 0;
            }
        }

        /// <summary>
        /// Release errors are swallowed so the finally blocks that call this still close the
        /// connection.
        /// </summary>
        private static void Liberar_Trava(ConexaoSqlClient objAnalitica)
        {
            try
            {
                using (SqlCommand objComando = new SqlCommand("sp_releaseapplock", objAnalitica.Conexao))
                {
                    objComando.CommandType = CommandType.StoredProcedure;
                    objComando.Parameters.AddWithValue("@Resource", cntTrava);
                    objComando.Parameters.AddWithValue("@LockOwner", "Session");

                    objComando.ExecuteNonQuery();
                }
            }
            catch
            {
            }
        }

        private static string Pegar_Usuario()
        {
            try
            {
                clsUsuario? objUsuario = GlobalUtil.Sessao.Sessao_Atual == null ? null : GlobalUtil.Sessao.Sessao_Atual.Usuario;

                if (objUsuario != null && !objUsuario.ID.IsNullOrWhiteSpace())
                    return objUsuario.Nome.IsNullOrWhiteSpace() ? objUsuario.ID.Trim() : objUsuario.ID.Trim() + " - " + objUsuario.Nome.Trim();
            }
            catch
            {
            }

            return Environment.UserDomainName + "\\" + Environment.UserName;
        }

        /// <summary>
        /// Upsert keyed by secret name; alterado_em is set only when an existing row is updated.
        /// </summary>
        private static readonly string cntSQL_Gravar_Segredo =
            "\nMERGE acesso.Segredo AS d\n" +
            "USING (SELECT nome = @nome, valor = @valor) AS o ON d.nome = o.nome\n" +
            "WHEN MATCHED THEN UPDATE SET valor = o.valor, alterado_em = SYSDATETIME()\n" +
            "WHEN NOT MATCHED THEN INSERT (nome, valor) VALUES (o.nome, o.valor);";

        private const string cntDescricao_Senha_Aplicativo = "SENHA DO LOGIN DO CALTARIX ANALYTICS NA BASE ANALÍTICA, CIFRADA. GRAVADA PELA TELA DA BASE ANALÍTICA";

        /// <summary>
        /// Login names cannot be parameters in CREATE or ALTER LOGIN, so the statement is built as
        /// dynamic SQL with QUOTENAME around the names.
        /// </summary>
        private static readonly string cntSQL_Login =
            "\nDECLARE @sql NVARCHAR(MAX)\n" +
            "IF SUSER_ID(@login) IS NULL\n" +
            "\tSET @sql = N'CREATE LOGIN ' + QUOTENAME(@login) + N' WITH PASSWORD = ''' + @senha + N''', DEFAULT_DATABASE = ' + QUOTENAME(@banco) + N', CHECK_POLICY = ON, CHECK_EXPIRATION = OFF'\n" +
            "ELSE\n" +
            "\tSET @sql = N'ALTER LOGIN ' + QUOTENAME(@login) + N' WITH PASSWORD = ''' + @senha + N''''\n" +
            "EXEC (@sql)";

        /// <summary>
        /// Same pattern at database level: the user is created only when missing, and the role
        /// membership is added on each run.
        /// </summary>
        private static readonly string cntSQL_Usuario_Aplicativo =
            "\nDECLARE @sql NVARCHAR(MAX)\n" +
            "IF DATABASE_PRINCIPAL_ID(@login) IS NULL\n" +
            "BEGIN\n" +
            "\tSET @sql = N'CREATE USER ' + QUOTENAME(@login) + N' FOR LOGIN ' + QUOTENAME(@login)\n" +
            "\tEXEC (@sql)\n" +
            "END\n" +
            "SET @sql = N'ALTER ROLE ' + QUOTENAME(@papel) + N' ADD MEMBER ' + QUOTENAME(@login)\n" +
            "EXEC (@sql)";

        /// <summary>
        /// On first creation only, the database takes the collation of the current, ERP, database
        /// and is switched to the SIMPLE recovery model; the two logins are then created or have
        /// their passwords changed.
        /// </summary>
        private static readonly string cntSQL_Banco_E_Logins =
            "\nDECLARE @sql NVARCHAR(MAX)\n" +
            "\n" +
            "IF DB_ID(@banco) IS NULL\n" +
            "BEGIN\n" +
            "\tSET @sql = N'CREATE DATABASE ' + QUOTENAME(@banco) + N' COLLATE ' + CAST(DATABASEPROPERTYEX(DB_NAME(), 'Collation') AS NVARCHAR(128))\n" +
            "\tEXEC (@sql)\n" +
            "\tSET @sql = N'ALTER DATABASE ' + QUOTENAME(@banco) + N' SET RECOVERY SIMPLE'\n" +
            "\tEXEC (@sql)\n" +
            "END\n" +
            "\n" +
            "IF SUSER_ID(@login_carga) IS NULL\n" +
            "\tSET @sql = N'CREATE LOGIN ' + QUOTENAME(@login_carga) + N' WITH PASSWORD = ''' + @senha_carga + N''', DEFAULT_DATABASE = ' + QUOTENAME(@banco) + N', CHECK_POLICY = ON, CHECK_EXPIRATION = OFF'\n" +
            "ELSE\n" +
            "\tSET @sql = N'ALTER LOGIN ' + QUOTENAME(@login_carga) + N' WITH PASSWORD = ''' + @senha_carga + N''''\n" +
            "EXEC (@sql)\n" +
            "\n" +
            "IF SUSER_ID(@login_leitura) IS NULL\n" +
            "\tSET @sql = N'CREATE LOGIN ' + QUOTENAME(@login_leitura) + N' WITH PASSWORD = ''' + @senha_leitura + N''', DEFAULT_DATABASE = ' + QUOTENAME(@banco) + N', CHECK_POLICY = ON, CHECK_EXPIRATION = OFF'\n" +
            "ELSE\n" +
            "\tSET @sql = N'ALTER LOGIN ' + QUOTENAME(@login_leitura) + N' WITH PASSWORD = ''' + @senha_leitura + N''''\n" +
            "EXEC (@sql)";

        /// <summary>
        /// The load login becomes db_owner of the analytical database, and the read login joins
        /// analitico_leitura.
        /// </summary>
        private static readonly string cntSQL_Usuarios =
            "\nDECLARE @sql NVARCHAR(MAX)\n" +
            "\n" +
            "IF DATABASE_PRINCIPAL_ID(@login_carga) IS NULL\n" +
            "BEGIN\n" +
            "\tSET @sql = N'CREATE USER ' + QUOTENAME(@login_carga) + N' FOR LOGIN ' + QUOTENAME(@login_carga)\n" +
            "\tEXEC (@sql)\n" +
            "END\n" +
            "SET @sql = N'ALTER ROLE db_owner ADD MEMBER ' + QUOTENAME(@login_carga)\n" +
            "EXEC (@sql)\n" +
            "\n" +
            "IF DATABASE_PRINCIPAL_ID(@login_leitura) IS NULL\n" +
            "BEGIN\n" +
            "\tSET @sql = N'CREATE USER ' + QUOTENAME(@login_leitura) + N' FOR LOGIN ' + QUOTENAME(@login_leitura)\n" +
            "\tEXEC (@sql)\n" +
            "END\n" +
            "SET @sql = N'ALTER ROLE analitico_leitura ADD MEMBER ' + QUOTENAME(@login_leitura)\n" +
            "EXEC (@sql)";

        /// <summary>
        /// Throws 50003 when the read login is missing, which Gerar_Nova_Senha_Leitura turns into
        /// an informative message; otherwise it only changes the password.
        /// </summary>
        private static readonly string cntSQL_Senha_Leitura =
            "\nIF SUSER_ID(@login) IS NULL\n" +
            "\tTHROW 50003, 'O login de leitura da base analítica não existe. Inicialize a base de novo.', 1;\n" +
            "\n" +
            "DECLARE @sql NVARCHAR(MAX) = N'ALTER LOGIN ' + QUOTENAME(@login) + N' WITH PASSWORD = ''' + @senha + N''''\n" +
            "EXEC (@sql)";

        /// <summary>
        /// Inserts an Executando row and returns its new carga_id through SCOPE_IDENTITY. modo is
        /// NULL when blank, and historico_anos is filled only for the production subject. Needs a
        /// structure version of at least 20 for these columns.
        /// </summary>
        private static int Registrar_Inicio(ConexaoSqlClient objAnalitica, string sAssunto, Quem_Carrega objQuem, bool bProducao = false)
        {
            using (SqlCommand objComando = new SqlCommand(
                "INSERT INTO dbo.Controle_Carga (assunto, inicio, situacao, origem, usuario, estacao, banco_erp, versao_estrutura, modo, historico_anos) " +
                "VALUES (@assunto, SYSDATETIME(), 'Executando', @origem, @usuario, @estacao, @banco_erp, @versao_estrutura, @modo, @historico_anos); " +
                "SELECT CAST(SCOPE_IDENTITY() AS INT)", objAnalitica.Conexao))
            {
                objComando.CommandTimeout = cntTimeout_Segundos;
                objComando.Parameters.AddWithValue("@assunto", sAssunto);
                objComando.Parameters.AddWithValue("@origem", objQuem.Origem);
                objComando.Parameters.AddWithValue("@usuario", objQuem.Usuario);
                objComando.Parameters.AddWithValue("@estacao", objQuem.Estacao);
                objComando.Parameters.AddWithValue("@banco_erp", objQuem.Banco_ERP);
                objComando.Parameters.AddWithValue("@versao_estrutura", objQuem.Versao_Estrutura);
                objComando.Parameters.AddWithValue("@modo", objQuem.Modo.IsNullOrWhiteSpace() ? DBNull.Value : (object)objQuem.Modo);
                objComando.Parameters.AddWithValue("@historico_anos", bProducao ? (object)objQuem.Historico_Anos : DBNull.Value);

                return Convert.ToInt32(objComando.ExecuteScalar());
            }
        }

        /// <summary>
        /// Returns why a quick load must become full, or null when quick is allowed. The checks run
        /// in order: a structure just upgraded, no completed full production load with an end time,
        /// a history setting different from that load's (a stored NULL always differs), and an age
        /// over the limit. Age is counted in whole days: 8.5 days becomes 8 and forces full, 7.9
        /// becomes 7 and allows quick.
        /// </summary>
        private static string? Motivo_Completa(ConexaoSqlClient objAnalitica, bool bEstrutura_Atualizada, int iHistorico_Anos)
        {
            if (bEstrutura_Atualizada)
                return "a estrutura da base analítica acabou de ser atualizada";

            DateTime dFim;
            int? iApos;
            int iDias;
            string? sMotivo = null;

            using (SqlCommand objComando = new SqlCommand(
                "SELECT TOP 1 c.fim, c.historico_anos FROM dbo.Controle_Carga AS c " +
                "WHERE c.assunto = @assunto AND c.situacao = 'Concluída' AND c.modo = @modo ORDER BY c.carga_id DESC", objAnalitica.Conexao))
            {
                objComando.CommandTimeout = cntTimeout_Segundos;
                objComando.Parameters.AddWithValue("@assunto", cntAssunto_Producao);
                objComando.Parameters.AddWithValue("@modo", cntModo_Completa);

                using (SqlDataReader objLeitor = objComando.ExecuteReader())
                {
                    if (!objLeitor.Read() || objLeitor.IsDBNull(0))
                        return "ainda não houve carga completa da produção nesta base";

                    dFim = objLeitor.GetDateTime(0);
                    iApos = objLeitor.IsDBNull(1) ? null : objLeitor.GetInt32(1);
                }
            }

            if (iApos != iHistorico_Anos)
                return "o histórico da produção mudou de " + Texto_Historico(iApos) + " para " + Texto_Historico(iHistorico_Anos);

            iDias = (int)(DateTime.Now - dFim).TotalDays;

            if (iDias > cntDias_Limite_Completa)
            {
                sMotivo = "a última carga completa da produção tem " + iDias + " dias";
            }

            return sMotivo;
        }

        /// <summary>
        /// Human text for a history setting: null gives "não informado", 0 or less gives all
        /// history, 1 gives "1 ano" and n gives "n anos".
        /// </summary>
        private static string Texto_Historico(int? iAnos)
        {
            if (!iAnos.HasValue)
                return "não informado";

            if (iAnos.Value <= 0)
                return "todo o histórico";

            return iAnos.Value == 1 ? "1 ano" : iAnos.Value + " anos";
        }

        /// <summary>
        /// Per-load context filled once in Carregar and read by each step; Desde is null except in
        /// quick mode.
        /// </summary>
        private class Quem_Carrega
        {
            public string Origem;
            public string Usuario;
            public string Estacao;
            public string Banco_ERP;
            public int Versao_Estrutura;
            public string Modo;
            public int Historico_Anos;
            public DateTime? Desde;
        }

        /// <summary>
        /// Reads the history years from the ERP: blank or non-integer text gives the default of 3,
        /// negatives are clamped to 0, which means all history. For example " 5 " gives 5, "abc"
        /// gives 3 and "-2" gives 0.
        /// </summary>
        private static int Pegar_Historico_Anos(ConexaoSqlClient objERP)
        {
            string sValor = clsParametro.Pegar(objERP, cntParametro_Historico_Anos, "").Valor;
            int iAnos;

            if (sValor.IsNullOrWhiteSpace() || !int.TryParse(sValor.Trim(), out iAnos))
                return cntHistorico_Anos_Padrao;

            return iAnos >= 0 ? iAnos : 0;
        }

        /// <summary>
        /// Closes a Controle_Carga row with the end time and outcome; a blank error is stored as
        /// NULL.
        /// </summary>
        private static void Registrar_Fim(ConexaoSqlClient objAnalitica, int iCarga_ID, string sSituacao, int? iLinhas, string? sErro)
        {
            using (SqlCommand objComando = new SqlCommand("UPDATE dbo.Controle_Carga SET fim = SYSDATETIME(), " +
                                                 "situacao = @situacao, linhas = @linhas, erro = @erro WHERE carga_id = @carga_id", objAnalitica.Conexao))
            {
                objComando.CommandTimeout = cntTimeout_Segundos;
                objComando.Parameters.AddWithValue("@situacao", sSituacao);
                objComando.Parameters.AddWithValue("@linhas", iLinhas.HasValue ? (object)iLinhas.Value : DBNull.Value);
                objComando.Parameters.AddWithValue("@erro", sErro.IsNullOrWhiteSpace() ? DBNull.Value : (object)sErro);
                objComando.Parameters.AddWithValue("@carga_id", iCarga_ID);

                objComando.ExecuteNonQuery();
            }
        }

        private static void Executar(ConexaoSqlClient objConexao, string sSql)
        {
            using (SqlCommand objComando = new SqlCommand(sSql, objConexao.Conexao))
            {
                objComando.CommandTimeout = cntTimeout_Segundos;
                objComando.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// ExecuteScalar returns null when there are no rows and DBNull.Value for a SQL NULL;
        /// callers check for whichever case they expect.
        /// </summary>
        private static object? Escalar(ConexaoSqlClient objConexao, string sSql)
        {
            using (SqlCommand objComando = new SqlCommand(sSql, objConexao.Conexao))
            {
                objComando.CommandTimeout = cntTimeout_Segundos;
                return objComando.ExecuteScalar();
            }
        }

        /// <summary>
        /// Exceptions from the progress callback are swallowed so a failing display cannot abort a
        /// load.
        /// </summary>
        private static void Avisar(Action<string>? aoProgresso, string sMensagem)
        {
            if (aoProgresso == null)
                return;

            try
            {
                aoProgresso(sMensagem);
            }
            catch
            {
            }
        }
    }
}
