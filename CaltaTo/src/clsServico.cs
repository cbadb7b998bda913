/*
 * Parses a slash-option command line into one selected background service and its settings,
 * validates them, signs in with a token file and PIN, then runs that service and writes its
 * outcome to the event log. The constructor calls Analisar_Parametros, which fills the my* fields
 * and, when every argument was understood, sets Sucesso from Validar_Parametros_Preenchidos.
 * Efetuar_Login copies the token's database settings into the global logon and may create a
 * session. The Executar_Servico_* methods build their connections from that global connection
 * string, so the caller signs in before calling Executar_Servico. Each service returns true or
 * false and reports through the shared myErro, myTipo_Log_Conclusao and
 * myConclusao_Aviso_Sem_Itens_Com_Erro fields, which Executar_Servico reads to choose an
 * information, warning or error log entry.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using BriveVan.Componentes.CALTARIXEmail_IMAP;
using BriveVan.Componentes.CALTARIXEmail_Maildocker;
using BriveVan.Negocios.CaltaTo;
using BriveVan.Negocios.DFe.Manifesto;
using BriveVan.Negocios.DFe.Pre_DFe;
using BriveVan.Objetos;
using BriveVan.Objetos.CALTARIXAdmin;
using BriveVan.Objetos.Fiscal.Manifesto_Documentos;
using BriveVan.Objetos.NFe.Manifesto;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using static BriveVan.Objetos.clsNota_Fiscal_Propria_Email;
using static CaltaTo.clsServico;

namespace CaltaTo
{
    /// <summary>
    /// Holds the parsed options for every service side by side. Only the fields of the service
    /// named in /SERVICE are filled from the command line; the rest keep the initial values set
    /// below.
    /// </summary>
    class clsServico
    {
        /// <summary>
        /// Holds the failure text from parsing, validation, login or the service run.
        /// Executar_Servico logs it as the error entry and replaces it with a generic message when
        /// it is still blank after a failed run.
        /// </summary>
        private string myErro = string.Empty;
        /// <summary>
        /// Starts as Information. Services set it to Warning when they finish with partial
        /// failures, and Executar_Servico uses it only when the service returned true.
        /// </summary>
        private EventLogEntryType myTipo_Log_Conclusao = EventLogEntryType.Information;
        /// <summary>
        /// Built once in Analisar_Parametros from all arguments, with the value after /PIN replaced
        /// by asterisks. It is attached to every event log entry this class writes.
        /// </summary>
        private string myLinha_Comando = string.Empty;
        /// <summary>
        /// Path of the token file given in /TOKEN. Validation requires the file to exist, and
        /// Efetuar_Login reads it together with myPIN.
        /// </summary>
        private string myTOKEN = string.Empty;
        private string myPIN = string.Empty;
        private string myID_CONTA = string.Empty;
        /// <summary>
        /// 8760 is 365 × 24, the largest /LIMITE_HORAS that Validar_Parametros_Preenchidos accepts.
        /// </summary>
        private const int cntSENDMAIL_Max_Limite_Horas = 8760; // um ano
        /// <summary>
        /// Defaults to 10 attempts. A non-numeric /LIMITE_TENTATIVAS becomes -1 so validation
        /// rejects it. A value of 0 turns off moving emails to the error mailbox, so the error
        /// mailbox is not even fetched.
        /// </summary>
        private int mySENDMAIL_LIMITE_TENTATIVAS = 10;
        /// <summary>
        /// Hours that must also have passed since an email's first failure before it is moved;
        /// Registrar_Falha_Envio converts this to minutes for the comparison.
        /// </summary>
        private int mySENDMAIL_LIMITE_HORAS = 24;
        /// <summary>
        /// Error mailbox looked up once per SENDMAIL batch; while it is null, Registrar_Falha_Envio
        /// moves nothing.
        /// </summary>
        private clsEmail_Caixa mySENDMAIL_Caixa_Erro = null;
        /// <summary>
        /// Number of emails moved to the error mailbox in the current batch. It is reset before
        /// each batch and shown in the summary.
        /// </summary>
        private int mySENDMAIL_Qtde_Movidos_Erro = 0;
        /// <summary>
        /// Description lines of the moved emails, holding at most the first 20.
        /// </summary>
        private StringBuilder mySENDMAIL_Movidos_Erro = new StringBuilder();
        /// <summary>
        /// Notes about infrastructure problems that did not stop the batch, such as a missing error
        /// mailbox or a temporary folder that could not be deleted. They are appended to the batch
        /// summary.
        /// </summary>
        private StringBuilder mySENDMAIL_Info_Lote = new StringBuilder();
        private string myCAIXA_REMOTA = string.Empty;
        /// <summary>
        /// Maximum number of messages GETMAIL downloads. Parsing turns non-numeric text into 0, and
        /// validation requires a value above 0.
        /// </summary>
        private int myQTDE_MSG = 0;
        private string myCAMINHO_LOCAL = string.Empty;
        /// <summary>
        /// Attachment limit passed to GETATTACH, with the same parsing and greater-than-zero rule
        /// as myQTDE_MSG.
        /// </summary>
        private int myQTDE_ANEXOS = 0;
        private string myID_TRIGGER = string.Empty;
        private string myEMAIL_TO = string.Empty;
        private string myID_BACKUP = string.Empty;
        /// <summary>
        /// Raw /TEST text. Tratar_Opcao_Sem_Valor sets it to "1" when /TEST has no value, and
        /// validation converts it into myBACKUP_TESTE.
        /// </summary>
        private string myBACKUP_TESTE_TEXTO = string.Empty;
        private string myBACKUP_EMAIL_TO = string.Empty;
        /// <summary>
        /// True runs the backup profile in test mode. It stays false when /TEST is absent.
        /// </summary>
        private bool myBACKUP_TESTE = false;
        private int myQTDE_DIAS = 0;
        /// <summary>
        /// -1 marks that /DFE_TIPO_EMAIL was not given or was not numeric. Validation accepts only
        /// Distribuicao_XML and Qualidade.
        /// </summary>
        private clsNota_Fiscal_Propria_Email.eTipo_Email myDFe_Tipo_Email = (clsNota_Fiscal_Propria_Email.eTipo_Email)(-1);
        /// <summary>
        /// Set from the numeric /TIPO_EVENTO. Text that cannot be converted to a number also gives
        /// Desconhecido.
        /// </summary>
        private eDFE_MANIFESTACAO_TIPO myDFEe_Tipo_Evento_Manifestacao = eDFE_MANIFESTACAO_TIPO.Desconhecido;
        /// <summary>
        /// Created by /FILIAL with only its ID set; null means the option was missing.
        /// DFE_MANIFESTACAO, DFE_IMPORT_XML and REPOSITORIO_ANEXO each load a separate clsFilial by
        /// this ID to confirm the branch exists.
        /// </summary>
        private clsFilial myFILIAL = null;
        private string myID_REPOSITORIO = string.Empty;
        private string myTIPO_DOCUMENTO = string.Empty;
        /// <summary>
        /// Folder whose top-level files REPOSITORIO_ANEXO attaches; the service creates an
        /// "enviado" subfolder under it for processed files.
        /// </summary>
        private string myCAMINHO = string.Empty;
        /// <summary>
        /// The seven ATUALIZA_CUSTO flags below are copied one to one into
        /// Atualizacao_Custo_Parametros. These initial values apply when an option is absent or
        /// when Pegar_Parametro_Booleano does not recognise its text.
        /// </summary>
        private bool myATUALIZA_CUSTO_VERIFICAR_RECURSIVIDADE = true;
        private bool myATUALIZA_CUSTO_CALCULAR_PROFUNDIDADE = true;
        private bool myATUALIZA_CUSTO_NIVEL_ZERO = false;
        private bool myATUALIZA_CUSTO_PRECO_VENDA = false;
        private bool myATUALIZA_CUSTO_IGNORAR_SERVICO = true;
        private bool myATUALIZA_CUSTO_IGNORAR_F6 = true;
        private bool myATUALIZA_CUSTO_IGNORAR_CUSTO_ZERO = true;
        /// <summary>
        /// Raw /META text; validation splits it on commas and semicolons into myGR_VENDAS_METAS.
        /// </summary>
        private string myGR_VENDAS_META = string.Empty;
        /// <summary>
        /// 0 means /ANO was not given. Non-numeric text becomes -1, which fails the 2000 to 2100
        /// range check.
        /// </summary>
        private int myGR_VENDAS_ANO = 0;
        /// <summary>
        /// 0 means /MES_FINAL was not given. Non-numeric text becomes -1, which fails the 1 to 12
        /// check.
        /// </summary>
        private int myGR_VENDAS_MES_FINAL = 0;
        private bool myGR_VENDAS_INCLUIR_MES_CORRENTE = false;
        /// <summary>
        /// Positive scheme IDs parsed from myGR_VENDAS_META; the list is cleared and refilled
        /// during validation.
        /// </summary>
        private List<int> myGR_VENDAS_METAS = new List<int>();
        /// <summary>
        /// Load mode passed to Base_Analitica.Carregar. Validar_Modo_Analitico sets it from
        /// myANALITICO_MODO_TEXTO, and Completa remains when /MODO is absent.
        /// </summary>
        private BriveVan.Negocios.Analitico.Base_Analitica.Modo_Carga myANALITICO_MODO = BriveVan.Negocios.Analitico.Base_Analitica.Modo_Carga.Completa;
        private string myANALITICO_MODO_TEXTO = string.Empty;
        /// <summary>
        /// Compared with the /MODO text after it has been trimmed, upper-cased and had "Á" replaced
        /// with "A".
        /// </summary>
        private const string cntANALITICO_MODO_COMPLETA = "COMPLETA";
        private const string cntANALITICO_MODO_RAPIDA = "RAPIDA";

        /// <summary>
        /// Runs the replacement-cost update with the options from the command line and returns true
        /// when Processar returns no exception. Results are read back from the same parameter
        /// object; on failure only the exception message goes into myErro.
        /// </summary>
        private bool Executar_Servico_ATUALIZA_CUSTO(out StringBuilder sInfoAdicional)
        {
            // 20/02/2025 - Fabrica Arquivos de Custo (adaptado para CaltaTo)

            bool O10_bProcessoOk;
            sInfoAdicional = new System.Text.StringBuilder();

            // Built from the global connection string that Efetuar_Login filled.
            CALTARIX.ConexaoSqlClient O10_cnnLocal = new CALTARIX.ConexaoSqlClient(BriveVan.Global.GlobalUtil.Logon.String_Conexao);

            // The parameter object carries the input flags and, after Processar, the totals read
            // below.
            BriveVan.Negocios.Producao.Custo.Atualizacao_Custo_Parametros O10_objParametros = new BriveVan.Negocios.Producao.Custo.Atualizacao_Custo_Parametros();
            O10_objParametros.Verificar_Recursividade = myATUALIZA_CUSTO_VERIFICAR_RECURSIVIDADE;
            O10_objParametros.Calcular_Profundidade = myATUALIZA_CUSTO_CALCULAR_PROFUNDIDADE;
            O10_objParametros.Incluir_Nivel_Zero = myATUALIZA_CUSTO_NIVEL_ZERO;
            O10_objParametros.Atualizar_Preco_Venda = myATUALIZA_CUSTO_PRECO_VENDA;
            O10_objParametros.Ignorar_Servico = myATUALIZA_CUSTO_IGNORAR_SERVICO;
            O10_objParametros.Ignorar_Descartavel_F6 = myATUALIZA_CUSTO_IGNORAR_F6;
            O10_objParametros.Ignorar_Custo_Zero = myATUALIZA_CUSTO_IGNORAR_CUSTO_ZERO;
            // Identifica o chamador nos logs
            O10_objParametros.LOG_Fonte = "Reprocesso de Custo (CaltaTo)";
            O10_objParametros.LOG_Observacoes = "CaltaTo.clsServico.Executar_Servico_ATUALIZA_CUSTO()";
            O10_objParametros.LOG_Origem = "CaltaTo";

            BriveVan.Negocios.Producao.Custo.Atualizacao_Custo O10_objProcessamento = new BriveVan.Negocios.Producao.Custo.Atualizacao_Custo(BriveVan.Global.GlobalUtil.Sessao.Sessao_Atual, O10_cnnLocal);
            // A null return is the success signal; the cost process reports its failure through
            // the returned exception.
            System.Exception O10_exRetorno = O10_objProcessamento.Processar(O10_objParametros);
            if (O10_exRetorno == null)
            {
                O10_bProcessoOk = true;
                // Produtos_Atualizados, Nivel_Maximo and Duracao are outputs that Processar fills
                // on the parameter object.
                sInfoAdicional.AppendLine("Produtos com o custo de reposição atualizado: " + O10_objParametros.Produtos_Atualizados.ToString("N0"));
                sInfoAdicional.AppendLine("Profundidade máxima das estruturas: " + O10_objParametros.Nivel_Maximo.ToString("N0"));
                // The custom TimeSpan format prints the hours component, minutes and seconds, so 1
                // h 2 min 3 s appears as 01:02:03.
                sInfoAdicional.AppendLine("Duração: " + O10_objParametros.Duracao.ToString(@"hh\:mm\:ss"));
            }
            else
            {
                O10_bProcessoOk = false;
                myErro = O10_exRetorno.Message;
            }

            // Reached both on success and on a returned exception, so the connection is closed
            // before the result is handed back.
            O10_cnnLocal.Fechar();

            return O10_bProcessoOk;
        }

        /// <summary>
        /// Converts yes/no text from the command line to a bool and falls back to bPadrao for blank
        /// or unrecognised text. Text is trimmed and upper-cased before comparison, so " sim" gives
        /// true, "nao" gives false and "talvez" gives bPadrao. Callers pass the field's current
        /// value as bPadrao, so unrecognised text keeps the default. Validation of /TEST calls this
        /// method twice with opposite defaults to detect such text.
        /// </summary>
        private bool Pegar_Parametro_Booleano(string sValor, bool bPadrao)
        {
            if (string.IsNullOrWhiteSpace(sValor))
                return bPadrao;

            string O10_sValor = sValor.Trim().ToUpper();

            if (O10_sValor == "1" || O10_sValor == "S" || O10_sValor == "SIM" || O10_sValor == "TRUE")
                return true;

            // Both plain "NAO" and accented "NÃO" are listed because ToUpper keeps the tilde.
            if (O10_sValor == "0" || O10_sValor == "N" || O10_sValor == "NAO" || O10_sValor == "NÃO" || O10_sValor == "FALSE")
                return false;

            return bPadrao;
        }

        /// <summary>
        /// Options shared by every service. The parser compares each option with "/" plus the enum
        /// name, giving /TOKEN, /PIN and /SERVICE.
        /// </summary>
        private enum eParametros : int
        {
            TOKEN,
            PIN,
            SERVICE
        }

        /// <summary>
        /// Analisar_Parametros upper-cases the /SERVICE value and compares it with these names one
        /// by one. DESCONHECIDO (0) is the value myServico keeps until a service is recognised.
        /// Executar_Servico passes the numeric value as the last argument of
        /// Util.LogEventos.Registrar_Log, so SENDMAIL is sent as 2 and RUN_ANALITICO as 15.
        /// </summary>
        private enum eParametros_SERVICE : int
        {
            DESCONHECIDO,
            CPDADMIN,
            SENDMAIL,
            RUN_BACKUP,
            GETMAIL,
            DFE_GETATTACH,
            DFE_SENDMAIL,
            RUN_TRIGGER,
            DFE_MANIFESTACAO,
            DRUMMER_SYNC,
            /// <summary>
            /// Analisar_Parametros has no branch for RUN_BI, so /SERVICE RUN_BI is reported as an
            /// unknown service.
            /// </summary>
            RUN_BI, // OBSOLETO
            DFE_IMPORT_XML,
            REPOSITORIO_ANEXO,
            ATUALIZA_CUSTO,
            GR_VENDAS,
            RUN_ANALITICO,
        }

        /// <summary>
        /// /SENDMAIL_IDCONTA is accepted as another spelling of /IDCONTA when the service is
        /// SENDMAIL.
        /// </summary>
        private enum eParametros_OBSOLETO : int
        {
            SENDMAIL_IDCONTA = 1,
        }

        /// <summary>
        /// For this enum and the per-service enums below, the parser compares names only: each
        /// member becomes an option spelled "/" plus its name.
        /// </summary>
        private enum eParametros_SENDMAIL : int
        {
            IDCONTA = 1,
            LIMITE_TENTATIVAS = 2,
            LIMITE_HORAS = 3,
        }

        /// <summary>
        /// Options for REPOSITORIO_ANEXO: /REPOSITORIO_ID, /TIPO_DOC, /CAMINHO and /FILIAL.
        /// Validation requires only /FILIAL.
        /// </summary>
        private enum eParametros_REPOSITORIO_ANEXO : int
        {
            REPOSITORIO_ID = 1,
            TIPO_DOC = 3,
            CAMINHO = 4,
            FILIAL = 5,
        }

        /// <summary>
        /// GETMAIL needs all three. Validation rejects a blank account, a count of 0 or less, and a
        /// blank remote folder.
        /// </summary>
        private enum eParametros_GETMAIL : int
        {
            IDCONTA = 1,
            QTDE_MSG = 2,
            CAIXA_REMOTA = 3
        }

        /// <summary>
        /// DFE_GETATTACH needs all three. CAMINHO_LOCAL must be an existing folder, and validation
        /// adds a trailing backslash to it.
        /// </summary>
        private enum eParametros_DFE_GETATTACH : int
        {
            IDCONTA = 1,
            QTDE_ANEXOS = 2,
            CAMINHO_LOCAL = 3
        }

        /// <summary>
        /// IDTRIGGER must parse as a Guid. EMAIL_TO is optional and is handed to the trigger as
        /// Parametro_Email_TO.
        /// </summary>
        private enum eParametros_RUN_TRIGGER : int
        {
            IDTRIGGER = 1,
            EMAIL_TO = 2,
        }

        /// <summary>
        /// /TEST may appear without a value, which selects test mode. /IDBACKUP must be a Guid.
        /// </summary>
        private enum eParametros_RUN_BACKUP : int
        {
            IDBACKUP = 1,
            TEST = 2,
            EMAIL_TO = 3,
        }

        /// <summary>
        /// DFE_TIPO_EMAIL is numeric and is cast to eTipo_Email. QTDE_DIAS must be greater than 0.
        /// </summary>
        private enum eParametros_DFE_SENDMAIL : int
        {
            DFE_TIPO_EMAIL = 1,
            QTDE_DIAS = 2
        }

        /// <summary>
        /// Both options are required. TIPO_EVENTO is a number from eDFE_MANIFESTACAO_TIPO.
        /// </summary>
        private enum eParametros_DFE_MANIFESTACAO : int
        {
            TIPO_EVENTO = 1,
            FILIAL = 2
        }

        /// <summary>
        /// /TIPO_EVENTO is converted with Convert.ToInt32 and cast to this enum. Verificar (0) and
        /// Verificar_NFe (3) take the same NF-e verification path, while 1 and 2 send manifestation
        /// events. Any other number passes the cast but is rejected in validation as unsupported;
        /// non-numeric text becomes Desconhecido.
        /// </summary>
        private enum eDFE_MANIFESTACAO_TIPO : int
        {
            Desconhecido = -1,
            Verificar = 0, // Obsoleto: manteve-se para nao mudar comando de servicos ja existentes
            Manifestar_Ciencia_Operacao = 1,
            Manifestar_Confirmacao_Operacao = 2,
            Verificar_NFe = 3,
            Verificar_CTe = 4,
            Verificar_NFSe = 5
        }

        /// <summary>
        /// DFE_IMPORT_XML needs a branch and an existing folder; validation adds a trailing
        /// backslash to the folder.
        /// </summary>
        private enum eParametros_DFE_IMPORT_XML : int
        {
            FILIAL = 1,
            CAMINHO_LOCAL = 2,
        }

        /// <summary>
        /// Each option takes a yes/no value read by Pegar_Parametro_Booleano, for example
        /// /NIVEL_ZERO S.
        /// </summary>
        private enum eParametros_ATUALIZA_CUSTO : int
        {
            VERIFICAR_RECURSIVIDADE = 1,
            CALCULAR_PROFUNDIDADE = 2,
            NIVEL_ZERO = 3,
            PRECO_VENDA = 4,
            IGNORAR_SERVICO = 5,
            IGNORAR_F6 = 6,
            IGNORAR_CUSTO_ZERO = 7,
        }

        /// <summary>
        /// META takes a list of scheme IDs such as 20,21. META and ANO exclude each other, and so
        /// do MES_FINAL and INCLUIR_MES_CORRENTE.
        /// </summary>
        private enum eParametros_GR_VENDAS : int
        {
            META = 1,
            ANO = 2,
            MES_FINAL = 3,
            INCLUIR_MES_CORRENTE = 4,
        }

        /// <summary>
        /// MODO accepts COMPLETA or RAPIDA, with or without the accent. A /MODO with no value is
        /// refused before validation.
        /// </summary>
        private enum eParametros_RUN_ANALITICO : int
        {
            MODO = 1,
        }

        /// <summary>
        /// Runs the analytics load with a progress callback and reports one line per loaded
        /// subject. The progress lines and the per-subject lines share sInfoAdicional, so on
        /// success the log shows the timestamped progress followed by the totals.
        /// </summary>
        private bool Executar_Servico_RUN_ANALITICO(out StringBuilder sInfoAdicional)
        {
            sInfoAdicional = new StringBuilder();

            // C# does not allow an out parameter to be captured inside a lambda, so the lambda
            // below captures the same StringBuilder through this local.
            var O10_Progresso = sInfoAdicional;
            System.Exception O10_exRetorno = BriveVan.Negocios.Analitico.Base_Analitica.Carregar(out System.Collections.Generic.List<BriveVan.Negocios.Analitico.Base_Analitica.Resultado_Carga> O10_lstResultados, (string sMensagem) =>
            {
                // Each progress message is prefixed with the local time, for example "14:05:09
                // message text".
                O10_Progresso.AppendLine(string.Format("{0:HH:mm:ss} {1}", DateTime.Now, sMensagem));
            }, "CaltaTo", myANALITICO_MODO);
            // For an informative exception only its message is kept. Any other exception is
            // written with its full text plus the progress collected so far, so the log shows how
            // far the load got.
            if (O10_exRetorno != null)
            {
                // Mensagem informativa: nao anexa o detalhe tecnico no log de eventos
                myErro = (O10_exRetorno is CALTARIX.Exceptions.MensagemInformativa_Exception)
                    ? "RUN_ANALITICO: " + O10_exRetorno.Message
                    : "RUN_ANALITICO: " + O10_exRetorno + Environment.NewLine + sInfoAdicional.ToString();
                return false;
            }

            foreach (BriveVan.Negocios.Analitico.Base_Analitica.Resultado_Carga O10_cResultado in O10_lstResultados)
            {
                // One line per result. For example, a subject with 1500 rows loaded in 12.4 s
                // prints both figures as whole numbers under N0, so the seconds round to 12.
                sInfoAdicional.AppendLine(string.Format("{0}: {1:N0} linhas em {2:N0} s", O10_cResultado.Assunto, O10_cResultado.Linhas, O10_cResultado.Duracao.TotalSeconds));
            }

            return true;
        }

        /// <summary>
        /// Turns the /MODO text into myANALITICO_MODO and returns false with a message for any
        /// other value. Empty text here means /MODO was absent, since Tratar_Opcao_Sem_Valor
        /// already stops a /MODO with no value. " Rápida" becomes "RÁPIDA" after Trim and ToUpper,
        /// then "RAPIDA" after the replace.
        /// </summary>
        private bool Validar_Modo_Analitico()
        {
            // Aceita "RAPIDA", "RÁPIDA", "rapida"
            string O10_sModoNormalizado = (myANALITICO_MODO_TEXTO ?? string.Empty).Trim().ToUpper().Replace("Á", "A");

            if (O10_sModoNormalizado.Length == 0 || O10_sModoNormalizado == cntANALITICO_MODO_COMPLETA)
            {
                myANALITICO_MODO = BriveVan.Negocios.Analitico.Base_Analitica.Modo_Carga.Completa;
                return true;
            }

            if (O10_sModoNormalizado == cntANALITICO_MODO_RAPIDA)
            {
                myANALITICO_MODO = BriveVan.Negocios.Analitico.Base_Analitica.Modo_Carga.Rapida;
                return true;
            }

            // The message quotes the raw text the user typed, not the normalised form.
            myErro = "RUN_ANALITICO: valor inválido em /MODO: \"" + myANALITICO_MODO_TEXTO + "\". Use /MODO COMPLETA ou /MODO RAPIDA, ou tire a opção para a completa.";
            return false;
        }

        /// <summary>
        /// Runs one backup profile identified by myID_BACKUP. A missing or inactive profile ends
        /// with an error and no backup. Otherwise clsRUN_BACKUP processes the profile with the test
        /// flag and the optional recipient override, and its Concluido_Com_Avisos turns success
        /// into a warning that uses the warnings-only message.
        /// </summary>
        private bool Executar_Servico_RUN_BACKUP(out StringBuilder sInfoAdicional)
        {
            sInfoAdicional = new StringBuilder();
            bool O10_bOk;
            CALTARIX.ConexaoSqlClient O10_cnnBackup = new CALTARIX.ConexaoSqlClient(BriveVan.Global.GlobalUtil.Logon.String_Conexao);

            try
            {
                BriveVan.Objetos.Backup.clsBackup_Perfil O10_objBackup_Perfil = new BriveVan.Objetos.Backup.clsBackup_Perfil(BriveVan.Global.GlobalUtil.Sessao.Sessao_Atual, O10_cnnBackup);
                // Guid.Parse is reached only after validation has confirmed that myID_BACKUP
                // parses as a Guid.
                if (!O10_objBackup_Perfil.Carregar_Por_Chave(Guid.Parse(myID_BACKUP)))
                {
                    O10_bOk = false;
                    myErro = "RUN_BACKUP: nenhum perfil de backup com a chave " + myID_BACKUP + " nesta base. Confira a linha de comando na tela do perfil (Painel de Controle, Configuração de Backup).";
                }
                else if (!O10_objBackup_Perfil.Ativo)
                {
                    O10_bOk = false;
                    // The message gives the profile name, its key and the inactivation date and
                    // time.
                    myErro = string.Format("RUN_BACKUP: o perfil de backup \"{0}\" ({1}) está inativo desde {2:dd/MM/yyyy HH:mm}. Nenhum backup foi feito.",
                        O10_objBackup_Perfil.Nome, myID_BACKUP, O10_objBackup_Perfil.Data_Inativacao);
                }
                else
                {
                    BriveVan.Negocios.Backup.RUN_BACKUP.clsRUN_BACKUP O10_objRun_Backup = new BriveVan.Negocios.Backup.RUN_BACKUP.clsRUN_BACKUP(BriveVan.Global.GlobalUtil.Sessao.Sessao_Atual, O10_cnnBackup);
                    O10_objRun_Backup.Parametro_Email_TO = myBACKUP_EMAIL_TO;
                    // Processar replaces sInfoAdicional through its out parameter, so the logged
                    // details come from the backup run itself.
                    System.Exception O10_exRetorno = O10_objRun_Backup.Processar(O10_objBackup_Perfil, myBACKUP_TESTE, out sInfoAdicional);
                    if (O10_exRetorno == null)
                    {
                        O10_bOk = true;
                        // Success with warnings sets both shared fields, so Executar_Servico logs
                        // a warning with Msg_Aviso_Servico_Finalizado_Com_Avisos rather than the
                        // message for item errors.
                        if (O10_objRun_Backup.Concluido_Com_Avisos)
                        {
                            myTipo_Log_Conclusao = EventLogEntryType.Warning;
                            myConclusao_Aviso_Sem_Itens_Com_Erro = true;
                        }
                    }
                    else
                    {
                        O10_bOk = false;
                        // Same rule as RUN_ANALITICO: an informative exception shows only its
                        // message, and any other shows its full text followed by the run details.
                        myErro = O10_exRetorno is CALTARIX.Exceptions.MensagemInformativa_Exception
                            ? O10_exRetorno.Message
                            : O10_exRetorno + Environment.NewLine + sInfoAdicional.ToString();
                    }
                }
            }
            finally
            {
                // Runs in finally, so the connection is closed, if open, even when loading or
                // processing throws.
                if (O10_cnnBackup.Estado_Conexao == ConnectionState.Open)
                    O10_cnnBackup.Fechar();
            }

            // C#'s definite-assignment rule guarantees that every branch above set O10_bOk.
            return O10_bOk;
        }

        /// <summary>
        /// Runs the sales-target load with the schemes, year and final month from the command line.
        /// On success it reports the values Processar wrote back into the parameter object:
        /// processed schemes, year, final month, salespeople, removed records and duration. These
        /// are reported instead of the inputs.
        /// </summary>
        private bool Executar_Servico_GR_VENDAS(out StringBuilder sInfoAdicional)
        {
            // 21/09/2021 - Stored procedures de preenchimento da base de avaliacao de vendas baseado nas metas (adaptado para CaltaTo)

            bool O10_bProcessoOk;
            sInfoAdicional = new System.Text.StringBuilder();

            CALTARIX.ConexaoSqlClient O10_cnnLocal = new CALTARIX.ConexaoSqlClient(BriveVan.Global.GlobalUtil.Logon.String_Conexao);
            try
            {
                BriveVan.Negocios.GR.GR_Vendas_Processamento_Parametros O10_objParametros = new BriveVan.Negocios.GR.GR_Vendas_Processamento_Parametros();
                // An empty list is passed when /META was not given; validation ensures /META and
                // /ANO are not both set.
                O10_objParametros.Metas.AddRange(myGR_VENDAS_METAS);
                O10_objParametros.Ano = myGR_VENDAS_ANO;
                O10_objParametros.Mes_Final = myGR_VENDAS_MES_FINAL;
                O10_objParametros.Incluir_Mes_Corrente = myGR_VENDAS_INCLUIR_MES_CORRENTE;

                BriveVan.Negocios.GR.GR_Vendas_Processamento O10_objProcessamento = new BriveVan.Negocios.GR.GR_Vendas_Processamento(BriveVan.Global.GlobalUtil.Sessao.Sessao_Atual, O10_cnnLocal);
                // A null return means success; otherwise only the exception message goes into
                // myErro.
                System.Exception O10_exRetorno = O10_objProcessamento.Processar(O10_objParametros);
                if (O10_exRetorno == null)
                {
                    O10_bProcessoOk = true;
                    sInfoAdicional.AppendLine("Esquemas de meta: " + string.Join("; ", O10_objParametros.Metas_Processadas));
                    // Prints "Período: 01/<year> a <month>/<year>" with the month padded to two
                    // digits, so a final month of 3 appears as 03.
                    sInfoAdicional.AppendLine("Período: 01/" + O10_objParametros.Ano_Processado.ToString() + " a " + O10_objParametros.Mes_Final_Processado.ToString("00") + "/" + O10_objParametros.Ano_Processado.ToString());
                    sInfoAdicional.AppendLine("Vendedores processados: " + O10_objParametros.Vendedores_Processados.ToString("N0"));
                    sInfoAdicional.AppendLine("Registros removidos fora do período: " + O10_objParametros.Residuos_Removidos.ToString("N0"));
                    sInfoAdicional.AppendLine("Duração: " + O10_objParametros.Duracao.ToString(@"hh\:mm\:ss"));
                }
                else
                {
                    O10_bProcessoOk = false;
                    myErro = O10_exRetorno.Message;
                }
            }
            finally
            {
                // The connection is closed even when Processar throws; the exception then
                // propagates to the caller.
                O10_cnnLocal.Fechar();
            }

            return O10_bProcessoOk;
        }

        /// <summary>
        /// Imports the NF-e XML files in myCAMINHO_LOCAL for the branch in myFILIAL and summarises
        /// the result. The importer raises one event per file, which feeds the counters and the
        /// list of per-file errors. The exceptions it returns then decide between a general
        /// failure, an all-files failure, a warning or plain success.
        /// </summary>
        private bool Executar_Servico_DFE_IMPORT_XML(out StringBuilder sInfoAdicional)
        {
            sInfoAdicional = new StringBuilder();

            CALTARIX.ConexaoSqlClient O10_cnnLocal = new CALTARIX.ConexaoSqlClient(BriveVan.Global.GlobalUtil.Logon.String_Conexao);

            // Verificar se a filial existe
            BriveVan.Objetos.clsFilial O10_objFilial = new BriveVan.Objetos.clsFilial(BriveVan.Global.GlobalUtil.Sessao.Sessao_Atual, O10_cnnLocal);
            // Only the ID of the command-line branch is used; the object loaded here is the one
            // passed to the importer.
            O10_objFilial.ID = myFILIAL.ID;
            // An unknown branch ends the run before any file is read.
            if (!O10_objFilial.Carregar())
            {
                O10_cnnLocal.Fechar();
                myErro = string.Format(Idiomas.Mensagens.Msg_Erro_Filial_Nao_Localizada, myFILIAL.ID);
                return false;
            }

            // Baixar e processar as NF-es
            List<string> lstMsg_Erros = new List<string>();
            // Captured by the event handler below, so they hold the totals once Importar_Diretorio
            // returns.
            int iQtde_Processados = 0, iQtde_Importados = 0, iQtde_Ignorados = 0, iQtde_Erro = 0;
            BriveVan.Negocios.DFe.Pre_DFe.Pre_DFe_NFe_Importador O10_objPre_DFe_NFe_Importador =
                new BriveVan.Negocios.DFe.Pre_DFe.Pre_DFe_NFe_Importador(BriveVan.Global.GlobalUtil.Sessao.Sessao_Atual, O10_cnnLocal);
            // Each file counts once in Processados. Importados counts files stored now, Ignorados
            // counts files that succeeded without being imported, and Erro counts failures and
            // keeps their messages. For example, five files with three imported, one already
            // present and one unreadable give 5, 3, 1 and 1.
            O10_objPre_DFe_NFe_Importador.Importar_Diretorio_Resultado += (s, e) =>
            {
                iQtde_Processados++;
                if (e.Importado) iQtde_Importados++;
                if (e.Sucesso)
                {
                    if (!e.Importado)
                        iQtde_Ignorados++;
                }
                else
                {
                    iQtde_Erro++;
                    // The entry keeps the importer's text and appends the exception message when
                    // there is one.
                    lstMsg_Erros.Add(e.Exception == null ? e.Erro : (e.Erro + ": " + e.Exception.Message));
                }
            };

            List<Exception> lstExceptions = O10_objPre_DFe_NFe_Importador.Importar_Diretorio(myCAMINHO_LOCAL, O10_objFilial);

            // Closed before the report is assembled; everything after this uses only the counters
            // and lists.
            O10_cnnLocal.Fechar();

            sInfoAdicional.AppendLine(string.Format("Arquivos Processados: {0}", iQtde_Processados));
            sInfoAdicional.AppendLine(string.Format("Importados: {0}", iQtde_Importados));
            sInfoAdicional.AppendLine(string.Format("Ignorados (já importados ou de outra empresa): {0}", iQtde_Ignorados));
            sInfoAdicional.AppendLine(string.Format("Com Erro: {0}", iQtde_Erro));

            // Lista detalhada dos arquivos que nao puderam ser importados (motivo de cada um)
            if (lstMsg_Erros.Count > 0)
            {
                // A blank line separates the counters from the per-file list.
                sInfoAdicional.AppendLine();
                Util.LogEventos.Anexar_Lista_Limitada(sInfoAdicional, lstMsg_Erros);
            }

            // More returned exceptions than per-file errors is treated as a failure of the whole
            // run. The last exception's message is shown, followed by the summary.
            if (lstExceptions != null && lstExceptions.Count > iQtde_Erro)
            {
                System.Text.StringBuilder O10_sbMsg = new System.Text.StringBuilder();
                O10_sbMsg.AppendLine(string.Format(Idiomas.Mensagens.Msg_Erro_DFE_IMPORT_XML_Falha_Geral, myCAMINHO_LOCAL));
                O10_sbMsg.AppendLine(lstExceptions[lstExceptions.Count - 1].Message);
                O10_sbMsg.AppendLine();
                O10_sbMsg.AppendLine("Informações Adicionais:");
                O10_sbMsg.Append(sInfoAdicional);

                myErro = O10_sbMsg.ToString();
                return false;
            }
            else if (iQtde_Erro > 0 && iQtde_Erro == iQtde_Processados)
            {
                // Every processed file failed, for example 4 processed and 4 errors. With 0 files
                // processed both counts are 0, so this branch is not taken and the run succeeds.
                myErro = string.Format("{0}{1}{2}Informações Adicionais:{3}{4}", Idiomas.Mensagens.Msg_Erro_DFE_IMPORT_XML_Todos_Com_Erro, Environment.NewLine, Environment.NewLine, Environment.NewLine, sInfoAdicional);
                return false;
            }
            else if (iQtde_Erro > 0)
            {
                // Partial failure: the run succeeds, logged as a warning with the item-error
                // message.
                myTipo_Log_Conclusao = EventLogEntryType.Warning;
            }

            return true;
        }

        /// <summary>
        /// Attaches each file in myCAMINHO to the purchase order linked to the fiscal document
        /// matched by its name, then moves the file to an "enviado" subfolder. Files with no match
        /// are left in place. Per-file errors are listed in sInfoAdicional and end the run with a
        /// warning, or with an error when every file failed.
        /// </summary>
        private bool Executar_Servico_REPOSITORIO_ANEXO(out StringBuilder sInfoAdicional)
        {
            sInfoAdicional = new StringBuilder();

            // One connection serves the branch check, the order lookup and the attachment record
            // for every file.
            var O10_connLocal = new ConexaoSqlClient(BriveVan.Global.GlobalUtil.Logon.String_Conexao);

            var O10_objFilial = new BriveVan.Objetos.clsFilial(BriveVan.Global.GlobalUtil.Sessao.Sessao_Atual, O10_connLocal);
            O10_objFilial.ID = myFILIAL.ID;
            // The branch is loaded only to confirm it exists; its ID is then passed for each
            // attachment.
            if (!O10_objFilial.Carregar())
            {
                O10_connLocal.Fechar();
                myErro = string.Format(Idiomas.Mensagens.Msg_Erro_Filial_Nao_Localizada, myFILIAL.ID);
                return false;
            }

            try
            {
                // Processed files are moved into this subfolder, which is created when missing.
                var O10_caminhoEnviado = Path.Combine(myCAMINHO, "enviado");

                if (!Directory.Exists(O10_caminhoEnviado))
                {
                    // cria o diretorio enviado
                    Directory.CreateDirectory(O10_caminhoEnviado);
                }

                // Directory.GetFiles returns only the top folder, so files already moved into
                // "enviado" are not read again.
                var O10_arquivos = Directory.GetFiles(myCAMINHO);
                var O10_lstErros = new List<string>();
                foreach (var arquivo in O10_arquivos)
                {
                    try
                    {
                        var nomeArquivo = Path.GetFileName(arquivo);
                        var caminhoDestino = Path.Combine(O10_caminhoEnviado, nomeArquivo);

                        // The value CALTARIX_Pegar_Numeros returns for the file name is the key
                        // searched in fiin_doc_arquivo.
                        var ID_Pedido = Pegar_Pedido_Compra_Por_ID(O10_connLocal, nomeArquivo.CALTARIX_Pegar_Numeros().ToString());
                        // A result of 0 means no purchase order is linked to a fiscal document
                        // with this key. The file then stays in myCAMINHO and is not counted as an
                        // error.
                        if (ID_Pedido > 0)
                        {
                            // Throws on any failure, which the per-file catch below records; the
                            // file is then neither moved nor deleted.
                            Insert_Repositor(BriveVan.Global.GlobalUtil.Sessao.Sessao_Atual, O10_connLocal, myID_REPOSITORIO, myTIPO_DOCUMENTO, arquivo, myFILIAL.ID, ID_Pedido);

                            try
                            {
                                // File.Move throws an IOException when the destination exists, and
                                // the filter then deletes the source because "enviado" already
                                // holds a file with that name. An IOException with any other
                                // cause, when no destination file exists, goes to the per-file
                                // catch instead.
                                File.Move(arquivo, caminhoDestino);
                            }
                            catch (IOException) when (File.Exists(caminhoDestino))
                            {
                                // delete o arquivo de origem se o destino ja existe
                                File.Delete(arquivo);
                            }

                            // Pauses 5 s after each attached file, so a folder with ten matching
                            // files takes at least 50 s.
                            Thread.Sleep(5000);
                        }
                    }
                    catch (Exception ex)
                    {
                        // Gravar writes the message into its text file in the ID_REPOSITORIO
                        // field, with the other fields empty.
                        Gravar("Erro ao processar arquivo " + Path.GetFileName(arquivo) + ": " + ex.Message, "", "", "");
                        O10_lstErros.Add(Path.GetFileName(arquivo) + ": " + ex.Message);
                    }
                }

                // Per-file errors are counted and listed in the summary.
                if (O10_lstErros.Count > 0)
                {
                    sInfoAdicional.AppendLine(string.Format("Com Erro: {0}", O10_lstErros.Count));
                    Util.LogEventos.Anexar_Lista_Limitada(sInfoAdicional, O10_lstErros);
                    // When every file in the folder failed, for example 3 files and 3 errors, the
                    // run fails. An empty folder gives no errors and ends as success.
                    if (O10_lstErros.Count == O10_arquivos.Length)
                    {
                        myErro = string.Format(
                            "Nenhum arquivo foi processado: todos falharam.{0}{1}Informações Adicionais:{2}{3}",
                            Environment.NewLine,
                            Environment.NewLine,
                            Environment.NewLine,
                            sInfoAdicional);
                        O10_connLocal.Fechar();
                        return false;
                    }
                    // Only some files failed: the run succeeds, logged as a warning.
                    myTipo_Log_Conclusao = EventLogEntryType.Warning;
                }
            }
            catch (Exception ex)
            {
                // Failures outside the per-file loop, such as creating "enviado" or listing the
                // folder, end the run. The message is also written by Gravar.
                Gravar(ex.Message.ToString(), "", "", "");
                myErro = ex.Message.ToString();

                O10_connLocal.Fechar();

                return false;
            }

            O10_connLocal.Fechar();

            return true;
        }

        #region "DEBUG COM ARQUIVO"

        /// <summary>
        /// Appends one line to C:\TEMP\ARQUIVO.TXT, creating the folder if needed, in the form
        /// "&lt;timestamp&gt; | ID_REPOSITORIO: a | TIPO_DOCUMENTO: b | CAMINHO: c | FILIAL: d".
        /// The parameters share names with instance fields, but the method is static, so only the
        /// arguments are written. Any failure is printed to the console and not thrown, so callers
        /// inside catch blocks are not interrupted.
        /// </summary>
        public static void Gravar(string myID_REPOSITORIO, string myTIPO_DOCUMENTO, string myCAMINHO, string myFILIAL)
        {
            // Caminho do arquivo onde os dados serão gravados
            string filePath = @"C:\TEMP\ARQUIVO.TXT";

            try
            {
                // Certifica-se de que o diretório existe; caso contrário, cria-o
                var directory = Path.GetDirectoryName(filePath);
                if (!Directory.Exists(directory))
                {
                    Directory.CreateDirectory(directory);
                }

                // Monta o texto que será gravado
                string textoGravar = string.Format("{0:yyyy-MM-dd HH:mm:ss} | ", DateTime.Now) +
                                     "ID_REPOSITORIO: " + myID_REPOSITORIO + " | " +
                                     "TIPO_DOCUMENTO: " + myTIPO_DOCUMENTO + " | " +
                                     "CAMINHO: " + myCAMINHO + " | " +
                                     "FILIAL: " + myFILIAL;

                // Grava o texto no arquivo, adicionando uma nova linha
                File.AppendAllText(filePath, textoGravar + Environment.NewLine);
            }
            catch (Exception ex)
            {
                Console.WriteLine("Erro ao gravar no arquivo: " + ex.Message);
            }
        }

        #endregion

        /// <summary>
        /// Uploads one file to a purchase order's repository folder and records it as an attachment
        /// of that order, under transactions on both the repository connection and myConexao. The
        /// caller owns myConexao, which stays open. The repository connection is obtained here and
        /// closed in the finally block. Every failure is rethrown after the rollbacks, so the
        /// caller decides what happens to the file.
        /// </summary>
        private static void Insert_Repositor(BriveVan.Objetos.clsSessao mySessao, CALTARIX.ConexaoSqlClient myConexao, string myID_REPOSITORIO, string myTIPO_DOCUMENTO, string myCAMINHO, string myFILIAL, int myID_Pedido_Compra)
        {
            // Stays null until the repository connection is obtained, which tells the catch and
            // finally blocks whether there is anything to roll back or close.
            CALTARIX.ConexaoSqlClient O10_cnnRepositorio = null;
            bool O10_bTransacao_Local = false;

            try
            {
                string O10_strID_Repositorio = myID_REPOSITORIO;

                BriveVan.Objetos.Repositorio.clsRepositorio_Local O10_objRepositorio_Local = new BriveVan.Objetos.Repositorio.clsRepositorio_Local(mySessao, myConexao);
                O10_objRepositorio_Local.ID = O10_strID_Repositorio;
                O10_objRepositorio_Local.Carregar();

                // A separate connection for the repository, identified by the loaded record's ID.
                O10_cnnRepositorio = CALTARIX.IO.Repositorio.Pegar_Conexao_Por_ID(myConexao, O10_objRepositorio_Local.ID);

                // The repository transaction starts first. O10_bTransacao_Local is set only after
                // both transactions have started, so the catch rolls back myConexao only when its
                // transaction exists.
                O10_cnnRepositorio.Transacao_Begin();
                myConexao.Transacao_Begin();
                O10_bTransacao_Local = true;

                // For order 1234 the folder is Unidade_Completa followed by ANEXOS\PEDIDO DE
                // COMPRA\1234\. This path is both the upload target and the Caminho stored on the
                // attachment.
                string O10_strDirPasta = O10_objRepositorio_Local.Unidade_Completa + @"ANEXOS\PEDIDO DE COMPRA\" + myID_Pedido_Compra.ToString() + @"\";

                // A returned exception, not a thrown one, marks a failed upload.
                System.Exception O10_exRetorno = CALTARIX.IO.Repositorio.Upload_Arquivo(O10_cnnRepositorio, myCAMINHO, O10_strDirPasta);
                if (O10_exRetorno == null)
                {
                    BriveVan.Objetos.clsPedido_Compra_Anexo O10_objPedido_Compra_Anexo = new BriveVan.Objetos.clsPedido_Compra_Anexo(mySessao, myConexao);

                    var O10_objPedido_Compra = new BriveVan.Objetos.clsPedido_Compra(mySessao, myConexao);
                    O10_objPedido_Compra.ID = myID_Pedido_Compra;
                    O10_objPedido_Compra.Carregar();

                    var O10_objFileInfo = new FileInfo(myCAMINHO);

                    O10_objPedido_Compra_Anexo.Pedido_Compra = O10_objPedido_Compra;
                    // The file name and extension are stored separately, so "12345.pdf" becomes
                    // Arquivo "12345" and Extensao ".pdf".
                    O10_objPedido_Compra_Anexo.Arquivo = Path.GetFileNameWithoutExtension(O10_objFileInfo.Name);
                    O10_objPedido_Compra_Anexo.Extensao = O10_objFileInfo.Extension;
                    O10_objPedido_Compra_Anexo.Caminho = O10_strDirPasta;
                    try
                    {
                        O10_objPedido_Compra_Anexo.Inserir();
                    }
                    catch (Exception)
                    {
                        // An insert failure propagates unchanged to the outer catch, which rolls
                        // back both transactions.
                        throw;
                    }

                    // Commits the repository connection first and then myConexao.
                    O10_cnnRepositorio.Transacao_Commit(false);
                    myConexao.Transacao_Commit(false);
                }
                else
                {
                    O10_cnnRepositorio.Transacao_Rollback();
                    myConexao.Transacao_Rollback();
                    // Cleared so the outer catch does not roll back myConexao a second time after
                    // this rollback.
                    O10_bTransacao_Local = false;

                    // Throws the upload error so the outer catch and the caller see it.
                    throw O10_exRetorno;
                }
            }
            catch (Exception)
            {
                // Runs for the thrown upload error, insert failures and any earlier error. The
                // repository connection is rolled back whenever it was obtained.
                if (O10_cnnRepositorio != null)
                {
                    O10_cnnRepositorio.Transacao_Rollback();
                }

                if (O10_bTransacao_Local)
                {
                    myConexao.Transacao_Rollback();
                }

                throw;
            }
            finally
            {
                // Closed on success and on failure; myConexao is left to the caller.
                if (O10_cnnRepositorio != null)
                {
                    O10_cnnRepositorio.Fechar();
                }
            }
        }


        /// <summary>
        /// Looks up the purchase order linked to a fiscal entry document through its items, the
        /// item-to-order-item links, the order items and the order. It matches fiin_doc_arquivo
        /// exactly against myID and returns the first non-null buyo_id as an int, or 0 when nothing
        /// matches.
        /// </summary>
        private int Pegar_Pedido_Compra_Por_ID(CALTARIX.ConexaoSqlClient myConexao, string myID)
        {
            StringBuilder O10_stbSelect = new StringBuilder();
            System.Data.DataSet O10_dtsRetornaSQL = new System.Data.DataSet();

            O10_stbSelect.Append("select distinct buyo_id ");
            O10_stbSelect.Append("FROM Fiscal_Document_In_Item ");
            O10_stbSelect.Append("INNER JOIN Fiscal_Document_In ON fiit_fiin_fkey = fiin_pkey ");
            O10_stbSelect.Append("LEFT JOIN Fiscal_Document_In_Item_Buy_Order_Item ON fiit_pkey = fioi_fiit_fkey ");
            O10_stbSelect.Append("LEFT JOIN Buy_Order_Iten ON fioi_buoi_fkey = buoi_pkey ");
            O10_stbSelect.Append("LEFT JOIN Buy_Order on buoi_buyo_fkey = buyo_pkey ");
            // Single quotes are doubled inside the SQL literal, so a key like O'1 is sent as
            // 'O''1'. A null myID is searched as an empty string.
            O10_stbSelect.Append("where fiin_doc_arquivo = '" + (myID ?? string.Empty).Replace("'", "''") + "' and buyo_id is not null");

            // DISTINCT leaves one row per order. The query has no ORDER BY, so when a document
            // links to several orders the database decides which row comes first.
            O10_dtsRetornaSQL = myConexao.Carregar_DataSet(O10_stbSelect.ToString());

            // Verificar se retornou registros
            if (O10_dtsRetornaSQL.Tables.Count > 0 && O10_dtsRetornaSQL.Tables[0].Rows.Count > 0)
            {
                // Only the first row is read. Rows with NULL buyo_id are excluded by the query,
                // so a document without a linked order returns no row and falls through to 0.
                object O10_objValor = O10_dtsRetornaSQL.Tables[0].Rows[0]["buyo_id"];
                // Convert.ToInt32 turns the column value into the returned order ID.
                if (O10_objValor != null && O10_objValor != DBNull.Value && !string.IsNullOrWhiteSpace(O10_objValor.ToString()))
                {
                    return Convert.ToInt32(O10_objValor);
                }
            }
            else
            {
                return 0;
            }

            return 0;
        }


        /// <summary>
        /// Runs one DF-e manifestation step for the branch in myFILIAL: a verification for NF-e,
        /// CT-e or NFS-e, or sending the "ciência" or "confirmação" events. Errors from
        /// verification and sending go through Tratar_Retorno_SEFAZ_DFE_MANIFESTACAO, which turns
        /// expected rejections and timeouts into success with information or a warning.
        /// </summary>
        private bool Executar_Servico_DFE_MANIFESTACAO(out StringBuilder sInfoAdicional)
        {
            sInfoAdicional = new StringBuilder();

            CALTARIX.ConexaoSqlClient O10_cnnLocal = new CALTARIX.ConexaoSqlClient(BriveVan.Global.GlobalUtil.Logon.String_Conexao);

            // Validar a filial
            BriveVan.Objetos.clsFilial O10_objFilial = new clsFilial(BriveVan.Global.GlobalUtil.Sessao.Sessao_Atual, O10_cnnLocal);
            O10_objFilial.ID = myFILIAL.ID;
            // An unknown branch ends the run before any verification or event is attempted.
            if (!O10_objFilial.Carregar())
            {
                O10_cnnLocal.Fechar();
                myErro = string.Format(Idiomas.Mensagens.Msg_Erro_Filial_Nao_Localizada, myFILIAL.ID);
                return false;
            }

            // Verificar (0) is handled exactly like Verificar_NFe.
            if (myDFEe_Tipo_Evento_Manifestacao == eDFE_MANIFESTACAO_TIPO.Verificar || myDFEe_Tipo_Evento_Manifestacao == eDFE_MANIFESTACAO_TIPO.Verificar_NFe)
            {
                bool retorno = Verificar_Tipo_Documento_DFE_MANIFESTACAO(O10_cnnLocal, O10_objFilial, eTipo_Documento.NFe, sInfoAdicional);
                O10_cnnLocal.Fechar();
                return retorno;
            }
            else if (myDFEe_Tipo_Evento_Manifestacao == eDFE_MANIFESTACAO_TIPO.Verificar_CTe)
            {
                bool retorno = Verificar_Tipo_Documento_DFE_MANIFESTACAO(O10_cnnLocal, O10_objFilial, eTipo_Documento.CTe, sInfoAdicional);
                O10_cnnLocal.Fechar();
                return retorno;
            }
            else if (myDFEe_Tipo_Evento_Manifestacao == eDFE_MANIFESTACAO_TIPO.Verificar_NFSe)
            {
                bool retorno = Verificar_Tipo_Documento_DFE_MANIFESTACAO(O10_cnnLocal, O10_objFilial, eTipo_Documento.NFSe, sInfoAdicional);
                O10_cnnLocal.Fechar();
                return retorno;
            }
            else if (myDFEe_Tipo_Evento_Manifestacao == eDFE_MANIFESTACAO_TIPO.Manifestar_Ciencia_Operacao)
            {
                // Enviar manifestação: Ciencia da Operação
                clsManifesto_Destinatario O10_objManifesto_Destinatario = new clsManifesto_Destinatario(BriveVan.Global.GlobalUtil.Sessao.Sessao_Atual, O10_cnnLocal);
                try
                {
                    // Any exception, not only a rejection, is classified by
                    // Tratar_Retorno_SEFAZ_DFE_MANIFESTACAO.
                    O10_objManifesto_Destinatario.Enviar_Eventos_Ciencia_Operacao(O10_objFilial);
                }
                catch (Exception ex)
                {
                    O10_cnnLocal.Fechar();
                    return Tratar_Retorno_SEFAZ_DFE_MANIFESTACAO(ex, O10_objFilial, sInfoAdicional);
                }
            }
            else if (myDFEe_Tipo_Evento_Manifestacao == eDFE_MANIFESTACAO_TIPO.Manifestar_Confirmacao_Operacao)
            {
                // Enviar manifestação: Confirmação da Operação
                clsManifesto_Destinatario O10_objManifesto_Destinatario = new clsManifesto_Destinatario(BriveVan.Global.GlobalUtil.Sessao.Sessao_Atual, O10_cnnLocal);
                try
                {
                    O10_objManifesto_Destinatario.Enviar_Eventos_Confirmacao_Operacao(O10_objFilial);
                }
                catch (Exception ex)
                {
                    O10_cnnLocal.Fechar();
                    return Tratar_Retorno_SEFAZ_DFE_MANIFESTACAO(ex, O10_objFilial, sInfoAdicional);
                }
            }
            else
            {
                // Validation lets only the six types handled above reach execution.
                return false;
            }
            O10_cnnLocal.Fechar();
            return true;
        }

        /// <summary>
        /// Runs the document verification for one document type and returns true unless an
        /// unexpected exception occurs. When Verificar returns false the check was blocked. A
        /// message with the time from O10_dtVerificacao is then added as information, and the run
        /// does not fail.
        /// </summary>
        private bool Verificar_Tipo_Documento_DFE_MANIFESTACAO(ConexaoSqlClient objConexao, clsFilial objFilial, eTipo_Documento eTipo, StringBuilder sInfoAdicional)
        {
            try
            {
                DateTime O10_dtVerificacao;
                if (!new Manifesto_Documentos_Verificacao(BriveVan.Global.GlobalUtil.Sessao.Sessao_Atual, objConexao).Verificar(objFilial, eTipo, out O10_dtVerificacao))
                {
                    // The message gives the document type as displayed, the branch ID and the
                    // blocked verification's time.
                    sInfoAdicional.Append(string.Format(Idiomas.Mensagens.Msg_Info_DFE_MANIFESTACAO_Bloqueado, clsManifesto_Documentos_Tipo.Para_Exibicao(eTipo), objFilial.ID, O10_dtVerificacao.ToString("dd/MM/yyyy HH:mm")));
                    return true;
                }
            }
            catch (Exception ex)
            {
                return Tratar_Retorno_SEFAZ_DFE_MANIFESTACAO(ex, objFilial, sInfoAdicional);
            }
            return true;
        }



        /// <summary>
        /// Decides whether an exception from manifestation or verification fails the run. "No
        /// document found" becomes information, while "consumo indevido" and timeouts become
        /// warnings that use the warnings-only message. Anything else puts the message into myErro
        /// and returns false. The text goes into sInfoAdicional, which is the builder the caller
        /// logs.
        /// </summary>
        private bool Tratar_Retorno_SEFAZ_DFE_MANIFESTACAO(System.Exception ex, clsFilial objFilial, StringBuilder sInfoAdicional)
        {
            if (ex is CALTARIX.Exceptions.DFe.RejeicaoNenhumDocumentoLocalizado_Exception)
            {
                // A rejection meaning there was nothing to process counts as success, and the log
                // entry stays Information.
                sInfoAdicional.Append(string.Format(Idiomas.Mensagens.Msg_Info_DFE_MANIFESTACAO_Nenhum_Documento, objFilial.ID, ex.Message));
                return true;
            }

            if (ex is CALTARIX.Exceptions.DFe.RejeicaoConsumoIndevido_Exception)
            {
                // Cooldown do 656 da Receita: restricao esperada, registra como aviso.
                sInfoAdicional.Append(string.Format(Idiomas.Mensagens.Msg_Aviso_DFE_MANIFESTACAO_Consumo_Indevido, objFilial.ID, ex.Message));
                myTipo_Log_Conclusao = EventLogEntryType.Warning;
                myConclusao_Aviso_Sem_Itens_Com_Erro = true;
                return true;
            }

            if (ex is System.TimeoutException)
            {
                sInfoAdicional.Append(string.Format(Idiomas.Mensagens.Msg_Aviso_DFE_MANIFESTACAO_Tempo_Esgotado, objFilial.ID, ex.Message));
                myTipo_Log_Conclusao = EventLogEntryType.Warning;
                myConclusao_Aviso_Sem_Itens_Com_Erro = true;
                return true;
            }

            // Only the message is kept, without the exception type or stack trace.
            myErro = ex.Message.ToString();
            return false;
        }



        /// <summary>
        /// Creates outgoing DF-e emails and chooses the path by type. Qualidade uses the
        /// DFE_SENDMAIL business object; Distribuicao_XML uses the Faturamento helper, which also
        /// returns per-note failures. Both receive myQTDE_DIAS. Validation admits only these two
        /// types, so bResultado keeps its false initial value only after a failure here.
        /// </summary>
        private bool Executar_Servico_DFE_SENDMAIL(out StringBuilder sInfoAdicional)
        {
            bool bResultado = false;

            sInfoAdicional = new StringBuilder();

            if (myDFe_Tipo_Email == clsNota_Fiscal_Propria_Email.eTipo_Email.Qualidade)
            {
                int iQtde_Emails_Criados = 0;

                CALTARIX.ConexaoSqlClient O10_cnnDFE_SENDMAIL = new CALTARIX.ConexaoSqlClient(BriveVan.Global.GlobalUtil.Logon.String_Conexao);

                BriveVan.Negocios.CaltaTo.DFE_SENDMAIL O10_objDFE_SENDMAIL = new BriveVan.Negocios.CaltaTo.DFE_SENDMAIL(BriveVan.Global.GlobalUtil.Sessao.Sessao_Atual, O10_cnnDFE_SENDMAIL);
                // The handler keeps the count from the completion event; if the event never fires,
                // the reported count stays 0.
                O10_objDFE_SENDMAIL.CALTARIX_Processar_Concluido += (s, e) => { iQtde_Emails_Criados = e.Qtde_Emails_Criados; };
                Exception O10_exRetorno = O10_objDFE_SENDMAIL.Processar(myDFe_Tipo_Email, myQTDE_DIAS);
                if (O10_exRetorno == null)
                {
                    sInfoAdicional.Append(string.Format("Quantidade de Emails Gerados: {0}", iQtde_Emails_Criados));

                    bResultado = true;
                }
                else
                {
                    bResultado = false;
                    // ToString includes the exception type and stack trace, unlike services that
                    // keep only Message.
                    myErro = O10_exRetorno.ToString();
                }

                O10_cnnDFE_SENDMAIL.Fechar();
            }
            else if (myDFe_Tipo_Email == clsNota_Fiscal_Propria_Email.eTipo_Email.Distribuicao_XML)
            {
                int iQtde_Emails_Criados = 0;
                int iQtde_Emails_Com_Erro = 0;
                List<string> O10_lstErros_Relatorio = null;

                // The counters and the error list come back through out parameters even when an
                // exception is returned, so the summary is written before the result is checked.
                Exception O10_exRetorno = BriveVan.Componentes.Util.Faturamento.Processar_DFE_SENDMAIL_Email_Distribuicao_XML(
                    myQTDE_DIAS,
                    out iQtde_Emails_Criados,
                    out iQtde_Emails_Com_Erro,
                    out O10_lstErros_Relatorio
                    );

                sInfoAdicional.AppendLine(string.Format("Quantidade de Emails Gerados: {0}", iQtde_Emails_Criados));
                sInfoAdicional.AppendLine(string.Format("Quantidade de Emails com Falha na Geração: {0}", iQtde_Emails_Com_Erro));

                // Lista detalhada das notas que falharam (numero/serie + motivo de cada uma)
                if (O10_lstErros_Relatorio != null && O10_lstErros_Relatorio.Count > 0)
                {
                    sInfoAdicional.AppendLine();
                    Util.LogEventos.Anexar_Lista_Limitada(sInfoAdicional, O10_lstErros_Relatorio);
                }

                // For example, 3 emails created and 1 failed gives success with a warning; 0
                // created and 2 failed gives an error; 0 and 0 gives plain success.
                if (O10_exRetorno != null)
                {
                    bResultado = false;
                    myErro = O10_exRetorno.ToString();
                }
                else if (iQtde_Emails_Com_Erro > 0 && iQtde_Emails_Criados == 0)
                {
                    // Todas as notas elegiveis falharam: nada foi gerado para envio
                    bResultado = false;
                    myErro = string.Format("Nenhum e-mail de distribuição de XML foi gerado: todas as notas elegíveis falharam.{0}{1}Informações Adicionais:{2}{3}",
                        Environment.NewLine, Environment.NewLine, Environment.NewLine, sInfoAdicional);
                }
                else
                {
                    bResultado = true;

                    if (iQtde_Emails_Com_Erro > 0)
                    {
                        myTipo_Log_Conclusao = EventLogEntryType.Warning;
                    }
                }
            }


            return bResultado;
        }

        /// <summary>
        /// Runs the DRUMMER_SYNC export through Drummer.Exportar_NOVO. A returned exception fails
        /// the run with its full text, and no details are added to sInfoAdicional.
        /// </summary>
        private bool Executar_Servico_DRUMMER_SYNC(out StringBuilder sInfoAdicional)
        {
            sInfoAdicional = new StringBuilder();

            bool bResultado;

            CALTARIX.ConexaoSqlClient O10_cnnLocal = new CALTARIX.ConexaoSqlClient(BriveVan.Global.GlobalUtil.Logon.String_Conexao);

            BriveVan.Negocios.Integracao.Linter.Drummer objDrummer = new BriveVan.Negocios.Integracao.Linter.Drummer(BriveVan.Global.GlobalUtil.Sessao.Sessao_Atual, O10_cnnLocal);
            Exception O10_exRetorno = objDrummer.Exportar_NOVO();
            if (O10_exRetorno == null)
            {
                bResultado = true;
            }
            else
            {
                bResultado = false;
                myErro = O10_exRetorno.ToString();
            }
            O10_cnnLocal.Fechar();

            return bResultado;
        }

        /// <summary>
        /// Runs the trigger whose key is myID_TRIGGER. A missing key or an inactive trigger fails
        /// with a message. Otherwise clsRUN_TRIGGER processes it with the optional /EMAIL_TO
        /// recipients and replaces sInfoAdicional with its details. Its Concluido_Com_Avisos turns
        /// the result into a warning that uses the item-error message. Executar_Servico passes null
        /// for parametros.
        /// </summary>
        private bool Executar_Servico_RUN_TRIGGER(Dictionary<string, string> parametros, out StringBuilder sInfoAdicional)
        {
            sInfoAdicional = new StringBuilder();

            bool bResultado;

            CALTARIX.ConexaoSqlClient O10_cnnTrigger = new CALTARIX.ConexaoSqlClient(BriveVan.Global.GlobalUtil.Logon.String_Conexao);
            try
            {
                BriveVan.Objetos.Disparador.clsDisparador O10_objDisparador = new BriveVan.Objetos.Disparador.clsDisparador(BriveVan.Global.GlobalUtil.Sessao.Sessao_Atual, O10_cnnTrigger);
                // A false return means no trigger has this key, which gives the not-found message.
                if (O10_objDisparador.Carregar_Por_Chave_Disparadora(myID_TRIGGER))
                {
                    // DateTime.MinValue in Data_Inativacao marks an active trigger; any other date
                    // is shown in the inactive message.
                    if (O10_objDisparador.Data_Inativacao == DateTime.MinValue)
                    {
                        O10_objDisparador.Parametro_Email_TO = myEMAIL_TO;
                        BriveVan.Negocios.Disparador.RUN_TRIGGER.clsRUN_TRIGGER O10_objRun_Trigger = new BriveVan.Negocios.Disparador.RUN_TRIGGER.clsRUN_TRIGGER(BriveVan.Global.GlobalUtil.Sessao.Sessao_Atual, O10_cnnTrigger);
                        // Processar overwrites sInfoAdicional through its out parameter.
                        Exception O10_exRetorno = O10_objRun_Trigger.Processar(O10_objDisparador, out sInfoAdicional);
                        if (O10_exRetorno == null)
                        {
                            bResultado = true;
                            if (O10_objRun_Trigger.Concluido_Com_Avisos)
                            {
                                myTipo_Log_Conclusao = EventLogEntryType.Warning;
                            }
                        }
                        else
                        {
                            bResultado = false;
                            // Same rule as RUN_BACKUP: an informative exception keeps only its
                            // message, and any other keeps its full text.
                            myErro = O10_exRetorno is CALTARIX.Exceptions.MensagemInformativa_Exception
                                ? O10_exRetorno.Message
                                : O10_exRetorno.ToString();
                        }
                    }
                    else
                    {
                        bResultado = false;
                        myErro = string.Format(Idiomas.Mensagens.Msg_Erro_RUN_TRIGGER_Inativo, myID_TRIGGER, O10_objDisparador.Nome, O10_objDisparador.Data_Inativacao.ToString("dd/MM/yyyy HH:mm"));
                    }
                }
                else
                {
                    bResultado = false;
                    myErro = string.Format(Idiomas.Mensagens.Msg_Erro_RUN_TRIGGER_ID_Nao_Localizado, myID_TRIGGER);
                }
            }
            finally
            {
                // Closed in finally, so a throw while loading or processing still releases the
                // connection.
                if (O10_cnnTrigger.Estado_Conexao == ConnectionState.Open)
                    O10_cnnTrigger.Fechar();
            }


            return bResultado;
        }

        /// <summary>
        /// Copies NF-e XML attachments from the mailbox of account myID_CONTA into myCAMINHO_LOCAL
        /// through the GETATTACH object, then reports its counters. The run fails when the account
        /// is missing, when Processar returns an exception, or when every attachment read had an
        /// error. Partial errors give a warning.
        /// </summary>
        private bool Executar_Servico_DFE_GETATTACH(out StringBuilder sInfoAdicional)
        {
            sInfoAdicional = new StringBuilder();

            bool bResultado;

            CALTARIX.ConexaoSqlClient O10_cnnEmail = new CALTARIX.ConexaoSqlClient(BriveVan.Global.GlobalUtil.Logon.String_Conexao);

            // Verificar se a conta existe (CALTARIX_Admin)
            BriveVan.Objetos.clsEmail_Conta O10_objEmail_Conta = new BriveVan.Objetos.clsEmail_Conta(BriveVan.Global.GlobalUtil.Sessao.Sessao_Atual, O10_cnnEmail);
            O10_objEmail_Conta.ID = myID_CONTA;
            // A false return means the account ID was not found.
            if (O10_objEmail_Conta.Carregar())
            {
                var objGetAttach = new BriveVan.Negocios.CaltaTo.GETATTACH(BriveVan.Global.GlobalUtil.Sessao.Sessao_Atual, O10_cnnEmail);
                // myCAMINHO_LOCAL already ends with a backslash, added during validation.
                Exception O10_exRetorno = objGetAttach.Processar(O10_objEmail_Conta, myCAMINHO_LOCAL, myQTDE_ANEXOS);
                if (O10_exRetorno == null)
                {
                    sInfoAdicional.AppendLine(string.Format("Anexos XML Lidos: {0}", objGetAttach.Qtde_Anexos_Lidos));
                    sInfoAdicional.AppendLine(string.Format("Copiados para a Pasta: {0}", objGetAttach.Qtde_Copiados));
                    sInfoAdicional.AppendLine(string.Format("Já Existentes na Pasta: {0}", objGetAttach.Qtde_Ja_Existentes));
                    sInfoAdicional.AppendLine(string.Format("Ignorados (não são NF-e autorizada): {0}", objGetAttach.Qtde_Ignorados));
                    // Appended without a line break. The two AppendLine calls below end this line
                    // and leave one blank line before the error list.
                    sInfoAdicional.Append(string.Format("Com Erro: {0}", objGetAttach.Qtde_Erros));

                    // Lista detalhada dos anexos que nao puderam ser copiados (remetente/assunto/motivo)
                    if (objGetAttach.Erros.Count > 0)
                    {
                        sInfoAdicional.AppendLine();
                        sInfoAdicional.AppendLine();
                        Util.LogEventos.Anexar_Lista_Limitada(sInfoAdicional, objGetAttach.Erros);
                    }

                    // For example, 4 attachments read with 4 errors fails; 4 read with 1 error
                    // succeeds with a warning; 0 read with 0 errors succeeds.
                    if (objGetAttach.Qtde_Erros > 0 && objGetAttach.Qtde_Erros == objGetAttach.Qtde_Anexos_Lidos)
                    {
                        bResultado = false;
                        myErro = string.Format("{0}{1}{2}Informações Adicionais:{3}{4}", Idiomas.Mensagens.Msg_Erro_DFE_GETATTACH_Todos_Com_Erro, Environment.NewLine, Environment.NewLine, Environment.NewLine, sInfoAdicional);
                    }
                    else
                    {
                        bResultado = true;

                        if (objGetAttach.Qtde_Erros > 0)
                        {
                            myTipo_Log_Conclusao = EventLogEntryType.Warning;
                        }
                    }
                }
                else
                {
                    bResultado = false;
                    myErro = O10_exRetorno.ToString();
                }
            }
            else
            {
                bResultado = false;
                myErro = string.Format(Idiomas.Mensagens.Msg_Erro_DFE_GETATTACH_Conta_Nao_Localizada, myID_CONTA);
            }


            O10_cnnEmail.Fechar();

            return bResultado;
        }

        /// <summary>
        /// Signs in with the token file and PIN and prepares the global logon for the services. The
        /// token must load, be marked for background use and be valid at the database server's
        /// current time. It must also exist in the database with the same checksum and belong to a
        /// user who is active or is the internal system user. Each rejection closes the connection,
        /// sets myErro and returns false. On success the connection stays open, because
        /// Usuario_Logado was created over it and _Registrar_Logon uses it.
        /// </summary>
        public bool Efetuar_Login()
        {
            BriveVan.Objetos.clsCALTARIX_Token_Arquivo O10_objToken = null;

            // Reading the token needs both the file path and the PIN. When loading fails,
            // Carregado is false and Erro holds the reason.
            O10_objToken = new BriveVan.Objetos.clsCALTARIX_Token_Arquivo(myTOKEN, myPIN);
            if (O10_objToken.Carregado)
            {
                // Only tokens marked for background use may run services; any other token gets the
                // access-denied message.
                if (O10_objToken.Uso_Background)
                {

                    // These four values change BriveVan.Global.GlobalUtil.Logon.String_Conexao,
                    // which the connection below and every service use.
                    BriveVan.Global.GlobalUtil.Logon.SQL_Banco_Dados = O10_objToken.SQL_Banco_Dados;
                    BriveVan.Global.GlobalUtil.Logon.SQL_Servidor = O10_objToken.SQL_Servidor;
                    BriveVan.Global.GlobalUtil.Logon.SQL_Usuario = O10_objToken.SQL_Usuario;
                    BriveVan.Global.GlobalUtil.Logon.SQL_Senha = O10_objToken.SQL_Senha;

                    CALTARIX.ConexaoSqlClient O10_cnnConexao;
                    // Apenas para abrir a conexao e testar a data do servidor e validar o token
                    try
                    {
                        O10_cnnConexao = new CALTARIX.ConexaoSqlClient(BriveVan.Global.GlobalUtil.Logon.String_Conexao);

                        // Expiry is compared with the server clock, not the local one. A validity
                        // equal to the server time already counts as expired.
                        if (O10_objToken.Data_Validade <= O10_cnnConexao.Pegar_Data_Servidor()) // Valida token com a data agora
                        {
                            O10_cnnConexao.Fechar();
                            O10_cnnConexao = null;

                            myErro = string.Format(Idiomas.Mensagens.Msg_Erro_Token_Expirado, O10_objToken.Data_Validade.ToString("dd/MM/yyyy HH:mm"));
                            return false;
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failure opening the connection or reading the server date is reported
                        // as a connection error, together with the exception message.
                        StringBuilder O10_stbErro = new StringBuilder();
                        O10_stbErro.AppendLine("Local: CaltaTo.clsServico.Efetuar_Login()");
                        O10_stbErro.AppendLine(Idiomas.Mensagens.Msg_Erro_Conexao);
                        O10_stbErro.AppendLine(ex.Message);
                        myErro = O10_stbErro.ToString();

                        return false;
                    }


                    // Verificar o banco de dados e usuario
                    BriveVan.Objetos.clsCALTARIX_Token O10_objToken_DB = new BriveVan.Objetos.clsCALTARIX_Token(null, O10_cnnConexao);
                    // The database copy of the token is looked up by the ID stored in the file.
                    O10_objToken_DB.ID = O10_objToken.ID;
                    if (O10_objToken_DB.Carregar())
                    {
                        // A checksum that differs from the database copy marks the file as
                        // corrupted.
                        if (O10_objToken.Checksum == O10_objToken_DB.Checksum)  // Valida token em relacao ao que esta no banco de dados
                        {
                            BriveVan.Global.GlobalUtil.Logon.Usuario_Logado = new BriveVan.Objetos.clsUsuario(O10_cnnConexao);
                            BriveVan.Global.GlobalUtil.Logon.Usuario_Logado.ID = O10_objToken.ID_Usuario;
                            if (BriveVan.Global.GlobalUtil.Logon.Usuario_Logado.Carregar()) // Valida Usuario
                            {
                                // The internal system user is accepted even when it is flagged as
                                // inactive.
                                if (!BriveVan.Global.GlobalUtil.Logon.Usuario_Logado.Inativo || BriveVan.Global.GlobalUtil.Logon.Usuario_Logado.ID == BriveVan.Global.GlobalUtil.Logon.Usuario_Interno_Sistema.ID)
                                {
                                    // TOKEN, PIN, BANCO DE DADOS e USUARIO VALIDOS
                                    _Registrar_Logon(O10_cnnConexao, O10_objToken_DB);
                                    return true;
                                }
                                else
                                {
                                    O10_cnnConexao.Fechar();
                                    O10_cnnConexao = null;

                                    myErro = Idiomas.Mensagens.Msg_Erro_Token_Usuario_Invalido;
                                    return false;
                                }
                            }
                            else
                            {
                                O10_cnnConexao.Fechar();
                                O10_cnnConexao = null;

                                myErro = Idiomas.Mensagens.Msg_Erro_Token_Usuario_Invalido;
                                return false;
                            }
                        }
                        else
                        {
                            O10_cnnConexao.Fechar();
                            O10_cnnConexao = null;

                            myErro = Idiomas.Mensagens.Msg_Erro_Token_Corrompido;
                            return false;
                        }
                    }
                    else
                    {
                        O10_cnnConexao.Fechar();
                        O10_cnnConexao = null;

                        myErro = string.Format(Idiomas.Mensagens.Msg_Erro_Token_Nao_Encontrado_DB, BriveVan.Global.GlobalUtil.Logon.SQL_Banco_Dados);
                        return false;
                    }

                }
                else
                {
                    myErro = Idiomas.Mensagens.Msg_Erro_Token_Servico_Acesso_Negado;
                    return false;
                }
            }
            else
            {
                // A token that did not load reports its own error, prefixed with the method name.
                myErro = "Local: CaltaTo.clsServico.Efetuar_Login()" + Environment.NewLine + O10_objToken.Erro.Message;
                return false;
            }
        }

        /// <summary>
        /// Completes the sign-in. For users other than the internal system user it looks up a
        /// salesperson with the employee's ID, and it creates a session for every service except
        /// RUN_BACKUP and CPDADMIN. It relies on Efetuar_Login having loaded Usuario_Logado.
        /// </summary>
        private void _Registrar_Logon(CALTARIX.ConexaoSqlClient objConexao, BriveVan.Objetos.clsCALTARIX_Token objToken)
        {
            string O10_strUsuario = string.Empty,
                O10_strFuncionario = string.Empty,
                O10_strFilial = string.Empty;

            if (BriveVan.Global.GlobalUtil.Logon.Usuario_Logado.ID != BriveVan.Global.GlobalUtil.Logon.Usuario_Interno_Sistema.ID) // Registra diretamente o usuario interno do sistema
            {
                O10_strFuncionario = BriveVan.Global.GlobalUtil.Logon.Usuario_Logado.Funcionario.ID;
            }

            O10_strFilial = BriveVan.Global.GlobalUtil.Logon.Usuario_Logado.Filial_Padrao.ID;


            if (BriveVan.Global.GlobalUtil.Logon.Usuario_Logado.ID != BriveVan.Global.GlobalUtil.Logon.Usuario_Interno_Sistema.ID) // Registra diretamente o usuario interno do sistema
            {
                // Verificar Vendedor
                BriveVan.Global.GlobalUtil.Logon.Vendedor_Logado = new BriveVan.Objetos.clsVendedor(null, objConexao);
                // The salesperson lookup uses the employee ID; when no salesperson matches,
                // Vendedor_Logado is reset to null.
                BriveVan.Global.GlobalUtil.Logon.Vendedor_Logado.ID = BriveVan.Global.GlobalUtil.Logon.Usuario_Logado.Funcionario.ID;
                if (!BriveVan.Global.GlobalUtil.Logon.Vendedor_Logado.Carregar())
                {
                    BriveVan.Global.GlobalUtil.Logon.Vendedor_Logado = null;
                }
            }
            else
            {
                BriveVan.Global.GlobalUtil.Logon.Vendedor_Logado = null;
            }

            // myServico is already set, because Analisar_Parametros runs in the constructor.
            if (myServico != eParametros_SERVICE.RUN_BACKUP && myServico != eParametros_SERVICE.CPDADMIN)
            {
                BriveVan.Global.GlobalUtil.Sessao.Criar_Sessao(objToken, true, "");
            }
        }

        /// <summary>
        /// Set only by parsing and validation in the constructor. It is false after any parsing
        /// error or failed check, and Efetuar_Login and Executar_Servico do not change it.
        /// </summary>
        public bool Sucesso
        {
            get { return mySucesso; }
        }

        /// <summary>
        /// Holds the latest failure text from any step; see myErro.
        /// </summary>
        public string Erro
        {
            get { return myErro; }
        }

        private clsServico.eParametros_SERVICE Servico
        {
            get { return myServico; }
        }

        public string Token
        {
            get { return myTOKEN; }
        }

        /// <summary>
        /// Setting the PIN after construction does not run validation again, so Sucesso still
        /// reflects the PIN from the command line.
        /// </summary>
        public string PIN
        {
            get { return myPIN; }
            set { myPIN = value; }
        }

        public string Linha_Comando
        {
            get { return myLinha_Comando; }
        }

        /// <summary>
        /// The finalizer runs on the garbage collector's thread at an unspecified time and ends the
        /// global session.
        /// </summary>
        ~clsServico()
        {
            BriveVan.Global.GlobalUtil.Sessao.Encerrar_Sessao();
        }

        /// <summary>
        /// Defaults to false, so an object whose parsing stops early reports failure.
        /// </summary>
        private bool mySucesso;
        // Conclusao com aviso sem itens com erro: usa a mensagem de avisos no lugar da de erros
        private bool myConclusao_Aviso_Sem_Itens_Com_Erro = false;
        /// <summary>
        /// Stays DESCONHECIDO (0) until /SERVICE names a known service.
        /// </summary>
        private eParametros_SERVICE myServico;

        /// <summary>
        /// All parsing and validation happen here; check Sucesso and Erro before signing in.
        /// </summary>
        public clsServico(string[] args)
        {
            Analisar_Parametros(args);
        }

        /// <summary>
        /// Reads the arguments in two passes. The first builds myLinha_Comando with the PIN masked.
        /// The second walks the arguments as option/value pairs: an argument starting with "/"
        /// becomes the pending option, and the next plain argument is its value. Common options are
        /// matched first, then the table of the service chosen so far, so /SERVICE must come before
        /// that service's own options. For example, "/IDCONTA 5 /SERVICE SENDMAIL" fails with an
        /// unknown-parameter message for /IDCONTA. Parsing stops at the first unknown service,
        /// unknown option, or value without an option.
        /// </summary>
        private void Analisar_Parametros(string[] args)
        {
            if (args.Length == 0)
            {
                mySucesso = false;
                myErro = Idiomas.Mensagens.Msg_Erro_Nenhum_Parametro;
            }
            else
            {
                string O10_strParametro_Anterior = string.Empty;

                foreach (string O10_strBuffer in args)
                {
                    // Masks the argument after /PIN in any letter case, so "/TOKEN t.tok /pin 1234
                    // /SERVICE SENDMAIL" becomes "/TOKEN t.tok /pin ****** /SERVICE SENDMAIL".
                    if (O10_strParametro_Anterior.ToUpper() == ("/" + eParametros.PIN.ToString()))
                    {
                        myLinha_Comando += " ******";
                    }
                    else
                    {
                        myLinha_Comando += " " + O10_strBuffer;
                    }

                    O10_strParametro_Anterior = O10_strBuffer;
                }
                // Removes the leading space left by the first concatenation.
                myLinha_Comando = myLinha_Comando.Trim();

                // Cleared on the first rejected argument; only when it stays true do the final
                // pending-option check and validation run.
                bool O10_bProcessados_Todos = true;
                string O10_strOpcao_Atual = string.Empty;

                foreach (string O10_strBuffer in args)
                {
                    // A value cannot itself start with "/", because it would be taken as the next
                    // option.
                    if (O10_strBuffer.StartsWith("/"))
                    {
                        // Before a new option replaces the pending one, a pending option that
                        // received no value is checked. For RUN_BACKUP and RUN_ANALITICO this
                        // check can end parsing.
                        if (!Tratar_Opcao_Sem_Valor(O10_strOpcao_Atual))
                        {
                            O10_bProcessados_Todos = false;
                            break;
                        }

                        // Stored upper-cased, so option matching below is case-insensitive.
                        O10_strOpcao_Atual = O10_strBuffer.ToUpper();
                    }
                    else
                    {
                        // Set by whichever table recognises the pending option, and checked at the
                        // end of this branch.
                        bool O10_bParametro_Encontrado = false;

                        if (O10_strOpcao_Atual.ToUpper() == ("/" + eParametros.TOKEN.ToString()))
                        {
                            myTOKEN = O10_strBuffer;
                            O10_bParametro_Encontrado = true;
                        }
                        else if (O10_strOpcao_Atual.ToUpper() == ("/" + eParametros.PIN.ToString()))
                        {
                            myPIN = O10_strBuffer;
                            O10_bParametro_Encontrado = true;
                        }
                        else if (O10_strOpcao_Atual.ToUpper() == ("/" + eParametros.SERVICE.ToString()))
                        {
                            O10_bParametro_Encontrado = true;

                            // The service name is upper-cased, so "sendmail" selects SENDMAIL.
                            if (O10_strBuffer.ToUpper() == eParametros_SERVICE.CPDADMIN.ToString())
                            {
                                myServico = eParametros_SERVICE.CPDADMIN;
                            }
                            else if (O10_strBuffer.ToUpper() == eParametros_SERVICE.SENDMAIL.ToString())
                            {
                                myServico = eParametros_SERVICE.SENDMAIL;
                            }
                            else if (O10_strBuffer.ToUpper() == eParametros_SERVICE.GETMAIL.ToString())
                            {
                                myServico = eParametros_SERVICE.GETMAIL;
                            }
                            else if (O10_strBuffer.ToUpper() == eParametros_SERVICE.DFE_GETATTACH.ToString())
                            {
                                myServico = eParametros_SERVICE.DFE_GETATTACH;
                            }
                            else if (O10_strBuffer.ToUpper() == eParametros_SERVICE.RUN_TRIGGER.ToString())
                            {
                                myServico = eParametros_SERVICE.RUN_TRIGGER;
                            }
                            else if (O10_strBuffer.ToUpper() == eParametros_SERVICE.DFE_SENDMAIL.ToString())
                            {
                                myServico = eParametros_SERVICE.DFE_SENDMAIL;
                            }
                            else if (O10_strBuffer.ToUpper() == eParametros_SERVICE.RUN_BACKUP.ToString())
                            {
                                myServico = eParametros_SERVICE.RUN_BACKUP;
                            }
                            else if (O10_strBuffer.ToUpper() == eParametros_SERVICE.DFE_MANIFESTACAO.ToString())
                            {
                                myServico = eParametros_SERVICE.DFE_MANIFESTACAO;
                            }
                            else if (O10_strBuffer.ToUpper() == eParametros_SERVICE.DRUMMER_SYNC.ToString())
                            {
                                myServico = eParametros_SERVICE.DRUMMER_SYNC;
                            }
                            else if (O10_strBuffer.ToUpper() == eParametros_SERVICE.DFE_IMPORT_XML.ToString())
                            {
                                myServico = eParametros_SERVICE.DFE_IMPORT_XML;
                            }
                            else if (O10_strBuffer.ToUpper() == eParametros_SERVICE.REPOSITORIO_ANEXO.ToString())
                            {
                                myServico = eParametros_SERVICE.REPOSITORIO_ANEXO;
                            }
                            else if (O10_strBuffer.ToUpper() == eParametros_SERVICE.ATUALIZA_CUSTO.ToString())
                            {
                                myServico = eParametros_SERVICE.ATUALIZA_CUSTO;
                            }
                            else if (O10_strBuffer.ToUpper() == eParametros_SERVICE.GR_VENDAS.ToString())
                            {
                                myServico = eParametros_SERVICE.GR_VENDAS;
                            }
                            else if (O10_strBuffer.ToUpper() == eParametros_SERVICE.RUN_ANALITICO.ToString())
                            {
                                myServico = eParametros_SERVICE.RUN_ANALITICO;
                            }
                            else
                            {
                                // Parsing stops and Validar_Parametros_Preenchidos does not run,
                                // so Sucesso stays false.
                                mySucesso = false;
                                myErro = string.Format(Idiomas.Mensagens.Msg_Erro_Servico_Desconhecido, O10_strBuffer);
                                O10_bProcessados_Todos = false;
                                break;
                            }
                        }

                        // The service tables are skipped once a common option has matched, because
                        // each one checks !O10_bParametro_Encontrado.
                        if (myServico == eParametros_SERVICE.SENDMAIL && !O10_bParametro_Encontrado)
                        {
                            if (O10_strOpcao_Atual.ToUpper() == ("/" + eParametros_OBSOLETO.SENDMAIL_IDCONTA.ToString()))
                            {
                                myID_CONTA = O10_strBuffer;
                                O10_bParametro_Encontrado = true;
                            }
                            else if (O10_strOpcao_Atual.ToUpper() == ("/" + eParametros_SENDMAIL.IDCONTA.ToString()))
                            {
                                myID_CONTA = O10_strBuffer;
                                O10_bParametro_Encontrado = true;
                            }
                            else if (O10_strOpcao_Atual.ToUpper() == ("/" + eParametros_SENDMAIL.LIMITE_TENTATIVAS.ToString()))
                            {
                                // TryParse leaves 0 on failure, so -1 is assigned instead, which
                                // makes validation reject non-numeric text such as "dez".
                                if (!int.TryParse(O10_strBuffer, out mySENDMAIL_LIMITE_TENTATIVAS))
                                    mySENDMAIL_LIMITE_TENTATIVAS = -1;
                                O10_bParametro_Encontrado = true;
                            }
                            else if (O10_strOpcao_Atual.ToUpper() == ("/" + eParametros_SENDMAIL.LIMITE_HORAS.ToString()))
                            {
                                if (!int.TryParse(O10_strBuffer, out mySENDMAIL_LIMITE_HORAS))
                                    mySENDMAIL_LIMITE_HORAS = -1;
                                O10_bParametro_Encontrado = true;
                            }
                        }


                        if (myServico == eParametros_SERVICE.GETMAIL && !O10_bParametro_Encontrado)
                        {
                            if (O10_strOpcao_Atual.ToUpper() == ("/" + eParametros_GETMAIL.IDCONTA.ToString()))
                            {
                                myID_CONTA = O10_strBuffer;
                                O10_bParametro_Encontrado = true;
                            }
                            else if (O10_strOpcao_Atual.ToUpper() == ("/" + eParametros_GETMAIL.QTDE_MSG.ToString()))
                            {
                                // Non-numeric text becomes 0, which validation rejects as an
                                // invalid count.
                                if (!int.TryParse(O10_strBuffer, out myQTDE_MSG))
                                    myQTDE_MSG = 0;
                                O10_bParametro_Encontrado = true;
                            }
                            else if (O10_strOpcao_Atual.ToUpper() == ("/" + eParametros_GETMAIL.CAIXA_REMOTA.ToString()))
                            {
                                myCAIXA_REMOTA = O10_strBuffer;
                                O10_bParametro_Encontrado = true;
                            }
                        }

                        if (myServico == eParametros_SERVICE.DFE_GETATTACH && !O10_bParametro_Encontrado)
                        {
                            if (O10_strOpcao_Atual.ToUpper() == ("/" + eParametros_DFE_GETATTACH.IDCONTA.ToString()))
                            {
                                myID_CONTA = O10_strBuffer;
                                O10_bParametro_Encontrado = true;
                            }
                            else if (O10_strOpcao_Atual.ToUpper() == ("/" + eParametros_DFE_GETATTACH.QTDE_ANEXOS.ToString()))
                            {
                                if (!int.TryParse(O10_strBuffer, out myQTDE_ANEXOS))
                                    myQTDE_ANEXOS = 0;
                                O10_bParametro_Encontrado = true;
                            }
                            else if (O10_strOpcao_Atual.ToUpper() == ("/" + eParametros_DFE_GETATTACH.CAMINHO_LOCAL.ToString()))
                            {
                                myCAMINHO_LOCAL = O10_strBuffer;
                                O10_bParametro_Encontrado = true;
                            }
                        }

                        if (myServico == eParametros_SERVICE.RUN_TRIGGER && !O10_bParametro_Encontrado)
                        {
                            if (O10_strOpcao_Atual.ToUpper() == ("/" + eParametros_RUN_TRIGGER.IDTRIGGER.ToString()))
                            {
                                myID_TRIGGER = O10_strBuffer;
                                O10_bParametro_Encontrado = true;
                            }
                            else if (O10_strOpcao_Atual.ToUpper() == ("/" + eParametros_RUN_TRIGGER.EMAIL_TO.ToString()))
                            {
                                myEMAIL_TO = O10_strBuffer;
                                O10_bParametro_Encontrado = true;
                            }
                        }

                        if (myServico == eParametros_SERVICE.RUN_BACKUP && !O10_bParametro_Encontrado)
                        {
                            if (O10_strOpcao_Atual.ToUpper() == ("/" + eParametros_RUN_BACKUP.IDBACKUP.ToString()))
                            {
                                myID_BACKUP = O10_strBuffer;
                                O10_bParametro_Encontrado = true;
                            }
                            else if (O10_strOpcao_Atual.ToUpper() == ("/" + eParametros_RUN_BACKUP.TEST.ToString()))
                            {
                                // "/TEST" e "/TEST S" so conferem a configuracao, nao fazem backup.
                                // Outro valor ("/TEST N", "/TEST QUALQUER") nao pode virar silenciosamente um backup real.
                                myBACKUP_TESTE_TEXTO = O10_strBuffer;
                                O10_bParametro_Encontrado = true;
                            }
                            else if (O10_strOpcao_Atual.ToUpper() == ("/" + eParametros_RUN_BACKUP.EMAIL_TO.ToString()))
                            {
                                // Destinatarios informados na linha de comando, sem alterar o perfil
                                myBACKUP_EMAIL_TO = O10_strBuffer;
                                O10_bParametro_Encontrado = true;
                            }
                        }

                        if (myServico == eParametros_SERVICE.RUN_ANALITICO && !O10_bParametro_Encontrado)
                        {
                            if (O10_strOpcao_Atual.ToUpper() == ("/" + eParametros_RUN_ANALITICO.MODO.ToString()))
                            {
                                myANALITICO_MODO_TEXTO = O10_strBuffer; // validado em Validar_Parametros_Preenchidos
                                O10_bParametro_Encontrado = true;
                            }
                        }

                        if (myServico == eParametros_SERVICE.DFE_SENDMAIL && !O10_bParametro_Encontrado)
                        {
                            // Any integer is accepted here and cast to eTipo_Email; validation
                            // keeps only Distribuicao_XML and Qualidade.
                            if (O10_strOpcao_Atual.ToUpper() == ("/" + eParametros_DFE_SENDMAIL.DFE_TIPO_EMAIL.ToString()))
                            {
                                int iTipo;
                                if (int.TryParse(O10_strBuffer, out iTipo))
                                {
                                    myDFe_Tipo_Email = (clsNota_Fiscal_Propria_Email.eTipo_Email)iTipo;
                                }
                                else
                                    myDFe_Tipo_Email = (clsNota_Fiscal_Propria_Email.eTipo_Email)((int)-1);
                                O10_bParametro_Encontrado = true;
                            }
                            else if (O10_strOpcao_Atual.ToUpper() == ("/" + eParametros_DFE_SENDMAIL.QTDE_DIAS.ToString()))
                            {
                                if (!int.TryParse(O10_strBuffer, out myQTDE_DIAS))
                                    myQTDE_DIAS = 0;
                                O10_bParametro_Encontrado = true;
                            }
                        }

                        if (myServico == eParametros_SERVICE.DFE_MANIFESTACAO && !O10_bParametro_Encontrado)
                        {
                            if (O10_strOpcao_Atual.ToUpper() == ("/" + eParametros_DFE_MANIFESTACAO.TIPO_EVENTO.ToString()))
                            {
                                try
                                {
                                    // Convert.ToInt32 throws on non-numeric or out-of-range text,
                                    // and the catch turns that into Desconhecido.
                                    myDFEe_Tipo_Evento_Manifestacao = (eDFE_MANIFESTACAO_TIPO)Convert.ToInt32(O10_strBuffer);
                                }
                                catch
                                {
                                    myDFEe_Tipo_Evento_Manifestacao = eDFE_MANIFESTACAO_TIPO.Desconhecido;
                                }
                                O10_bParametro_Encontrado = true;
                            }
                            else if (O10_strOpcao_Atual.ToUpper() == ("/" + eParametros_DFE_MANIFESTACAO.FILIAL.ToString()))
                            {
                                // Only the ID is stored; whether the branch exists is checked when
                                // the service runs.
                                myFILIAL = new BriveVan.Objetos.clsFilial(BriveVan.Global.GlobalUtil.Sessao.Sessao_Atual);
                                myFILIAL.ID = O10_strBuffer;
                                O10_bParametro_Encontrado = true;
                            }
                        }

                        if (myServico == eParametros_SERVICE.REPOSITORIO_ANEXO && !O10_bParametro_Encontrado)
                        {
                            if (O10_strOpcao_Atual.ToUpper() == ("/" + eParametros_REPOSITORIO_ANEXO.REPOSITORIO_ID.ToString()))
                            {
                                myID_REPOSITORIO = O10_strBuffer;
                                O10_bParametro_Encontrado = true;
                            }
                            else if (O10_strOpcao_Atual.ToUpper() == ("/" + eParametros_REPOSITORIO_ANEXO.FILIAL.ToString()))
                            {
                                myFILIAL = new BriveVan.Objetos.clsFilial(BriveVan.Global.GlobalUtil.Sessao.Sessao_Atual);
                                myFILIAL.ID = O10_strBuffer;
                                O10_bParametro_Encontrado = true;
                            }
                            else if (O10_strOpcao_Atual.ToUpper() == ("/" + eParametros_REPOSITORIO_ANEXO.TIPO_DOC.ToString()))
                            {
                                myTIPO_DOCUMENTO = O10_strBuffer;
                                O10_bParametro_Encontrado = true;
                            }
                            else if (O10_strOpcao_Atual.ToUpper() == ("/" + eParametros_REPOSITORIO_ANEXO.CAMINHO.ToString()))
                            {
                                myCAMINHO = O10_strBuffer;
                                O10_bParametro_Encontrado = true;
                            }
                        }

                        if (myServico == eParametros_SERVICE.DFE_IMPORT_XML && !O10_bParametro_Encontrado)
                        {
                            if (O10_strOpcao_Atual.ToUpper() == ("/" + eParametros_DFE_IMPORT_XML.FILIAL.ToString()))
                            {
                                myFILIAL = new BriveVan.Objetos.clsFilial(BriveVan.Global.GlobalUtil.Sessao.Sessao_Atual);
                                myFILIAL.ID = O10_strBuffer;
                                O10_bParametro_Encontrado = true;
                            }
                            else if (O10_strOpcao_Atual.ToUpper() == ("/" + eParametros_DFE_IMPORT_XML.CAMINHO_LOCAL.ToString()))
                            {
                                myCAMINHO_LOCAL = O10_strBuffer;
                                O10_bParametro_Encontrado = true;
                            }
                        }

                        if (myServico == eParametros_SERVICE.ATUALIZA_CUSTO && !O10_bParametro_Encontrado)
                        {
                            if (O10_strOpcao_Atual.ToUpper() == ("/" + eParametros_ATUALIZA_CUSTO.VERIFICAR_RECURSIVIDADE.ToString()))
                            {
                                // The current value is the fallback, so unrecognised text such as
                                // "talvez" keeps the default.
                                myATUALIZA_CUSTO_VERIFICAR_RECURSIVIDADE = Pegar_Parametro_Booleano(O10_strBuffer, myATUALIZA_CUSTO_VERIFICAR_RECURSIVIDADE);
                                O10_bParametro_Encontrado = true;
                            }
                            else if (O10_strOpcao_Atual.ToUpper() == ("/" + eParametros_ATUALIZA_CUSTO.CALCULAR_PROFUNDIDADE.ToString()))
                            {
                                myATUALIZA_CUSTO_CALCULAR_PROFUNDIDADE = Pegar_Parametro_Booleano(O10_strBuffer, myATUALIZA_CUSTO_CALCULAR_PROFUNDIDADE);
                                O10_bParametro_Encontrado = true;
                            }
                            else if (O10_strOpcao_Atual.ToUpper() == ("/" + eParametros_ATUALIZA_CUSTO.NIVEL_ZERO.ToString()))
                            {
                                myATUALIZA_CUSTO_NIVEL_ZERO = Pegar_Parametro_Booleano(O10_strBuffer, myATUALIZA_CUSTO_NIVEL_ZERO);
                                O10_bParametro_Encontrado = true;
                            }
                            else if (O10_strOpcao_Atual.ToUpper() == ("/" + eParametros_ATUALIZA_CUSTO.PRECO_VENDA.ToString()))
                            {
                                myATUALIZA_CUSTO_PRECO_VENDA = Pegar_Parametro_Booleano(O10_strBuffer, myATUALIZA_CUSTO_PRECO_VENDA);
                                O10_bParametro_Encontrado = true;
                            }
                            else if (O10_strOpcao_Atual.ToUpper() == ("/" + eParametros_ATUALIZA_CUSTO.IGNORAR_SERVICO.ToString()))
                            {
                                myATUALIZA_CUSTO_IGNORAR_SERVICO = Pegar_Parametro_Booleano(O10_strBuffer, myATUALIZA_CUSTO_IGNORAR_SERVICO);
                                O10_bParametro_Encontrado = true;
                            }
                            else if (O10_strOpcao_Atual.ToUpper() == ("/" + eParametros_ATUALIZA_CUSTO.IGNORAR_F6.ToString()))
                            {
                                myATUALIZA_CUSTO_IGNORAR_F6 = Pegar_Parametro_Booleano(O10_strBuffer, myATUALIZA_CUSTO_IGNORAR_F6);
                                O10_bParametro_Encontrado = true;
                            }
                            else if (O10_strOpcao_Atual.ToUpper() == ("/" + eParametros_ATUALIZA_CUSTO.IGNORAR_CUSTO_ZERO.ToString()))
                            {
                                myATUALIZA_CUSTO_IGNORAR_CUSTO_ZERO = Pegar_Parametro_Booleano(O10_strBuffer, myATUALIZA_CUSTO_IGNORAR_CUSTO_ZERO);
                                O10_bParametro_Encontrado = true;
                            }
                        }
                        if (myServico == eParametros_SERVICE.GR_VENDAS && !O10_bParametro_Encontrado)
                        {
                            if (O10_strOpcao_Atual.ToUpper() == ("/" + eParametros_GR_VENDAS.META.ToString()))
                            {
                                myGR_VENDAS_META = O10_strBuffer;
                                O10_bParametro_Encontrado = true;
                            }
                            else if (O10_strOpcao_Atual.ToUpper() == ("/" + eParametros_GR_VENDAS.ANO.ToString()))
                            {
                                // Uses -1 rather than the 0 left by TryParse, because 0 means "not
                                // given" and would be accepted.
                                if (!int.TryParse(O10_strBuffer, out myGR_VENDAS_ANO))
                                    myGR_VENDAS_ANO = -1;
                                O10_bParametro_Encontrado = true;
                            }
                            else if (O10_strOpcao_Atual.ToUpper() == ("/" + eParametros_GR_VENDAS.MES_FINAL.ToString()))
                            {
                                if (!int.TryParse(O10_strBuffer, out myGR_VENDAS_MES_FINAL))
                                    myGR_VENDAS_MES_FINAL = -1;
                                O10_bParametro_Encontrado = true;
                            }
                            else if (O10_strOpcao_Atual.ToUpper() == ("/" + eParametros_GR_VENDAS.INCLUIR_MES_CORRENTE.ToString()))
                            {
                                // Same fallback rule as the ATUALIZA_CUSTO flags.
                                myGR_VENDAS_INCLUIR_MES_CORRENTE = Pegar_Parametro_Booleano(O10_strBuffer, myGR_VENDAS_INCLUIR_MES_CORRENTE);
                                O10_bParametro_Encontrado = true;
                            }
                        }

                        // No table recognised the value. With no pending option the value stands
                        // alone, as with the second value in "/PIN 1234 5678". Otherwise the
                        // pending option is unknown for the chosen service.
                        if (!O10_bParametro_Encontrado)
                        {
                            mySucesso = false;

                            if (string.IsNullOrEmpty(O10_strOpcao_Atual))
                                myErro = string.Format(Idiomas.Mensagens.Msg_Erro_Valor_Sem_Parametro, O10_strBuffer);
                            else
                                myErro = string.Format(Idiomas.Mensagens.Msg_Erro_Parametro_Desconhecido, O10_strOpcao_Atual);

                            O10_bProcessados_Todos = false;
                            break;
                        }
                        else
                        {
                            // Clears the pending option so the next plain argument needs its own
                            // option.
                            O10_strOpcao_Atual = string.Empty;
                        }
                    }
                }

                // Ultimo/único argumento
                if (O10_bProcessados_Todos)
                {
                    // The last option may have no value; this is how a trailing /TEST turns on
                    // test mode.
                    if (!Tratar_Opcao_Sem_Valor(O10_strOpcao_Atual))
                        O10_bProcessados_Todos = false;
                }

                if (O10_bProcessados_Todos)
                {
                    // Runs only when every argument was accepted.
                    mySucesso = Validar_Parametros_Preenchidos();
                }
            }
        }

        /// <summary>
        /// Checks an option that reached the next option, or the end of the arguments, without a
        /// value; an empty sOpcao means nothing is pending. Only RUN_BACKUP and RUN_ANALITICO are
        /// checked, and only once /SERVICE has already set myServico. For other services the option
        /// is dropped and parsing continues, so a bare /NIVEL_ZERO keeps its default. sOpcao
        /// arrives upper-cased from Analisar_Parametros.
        /// </summary>
        private bool Tratar_Opcao_Sem_Valor(string sOpcao)
        {
            // Pega a "opcao" que sempre deveria ter valor, mas ficou sem - ex: "/EMAIL_TO" no fim do comando
            if (string.IsNullOrEmpty(sOpcao)) return true; // nao ha opcao pendente

            if (myServico == eParametros_SERVICE.RUN_BACKUP)
            {
                // /TEST e a unica opcao que faz sentido sozinha: nao faz o backup pra valer
                if (sOpcao == "/" + eParametros_RUN_BACKUP.TEST.ToString())
                {
                    // Pegar_Parametro_Booleano later reads "1" as true during validation.
                    myBACKUP_TESTE_TEXTO = "1";
                    return true;
                }

                // Any other RUN_BACKUP option without a value stops parsing, so nothing runs.
                mySucesso = false;
                myErro = "RUN_BACKUP: a opção " + sOpcao + " ficou sem valor. Nada foi executado. Confira a linha de comando na tela do perfil.";
                return false;
            }

            if (myServico == eParametros_SERVICE.RUN_ANALITICO)
            {
                // /MODO so faz sentido com valor
                if (sOpcao.ToUpper() == "/" + eParametros_RUN_ANALITICO.MODO.ToString())
                {
                    // A /MODO with no value is refused rather than falling back to the full load.
                    mySucesso = false;
                    myErro = "RUN_ANALITICO: a opção /MODO ficou sem valor. Nada foi carregado. Use /MODO COMPLETA ou /MODO RAPIDA.";
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Checks the parsed options in order and stops at the first problem, putting its text in
        /// myErro. Every service needs a known service, a token path that exists and a PIN. The
        /// per-service blocks then check required values and ranges, and some also normalise
        /// values. Folders get a trailing backslash, /TEST becomes myBACKUP_TESTE, /MODO becomes
        /// myANALITICO_MODO and /META becomes myGR_VENDAS_METAS.
        /// </summary>
        private bool Validar_Parametros_Preenchidos()
        {
            if (myServico == eParametros_SERVICE.DESCONHECIDO)
            {
                myErro = Idiomas.Mensagens.Msg_Erro_Nenhum_Servico;
                return false;
            }

            if (string.IsNullOrWhiteSpace(myTOKEN))
            {
                myErro = Idiomas.Mensagens.Msg_Erro_Nenhum_Token;
                return false;
            }

            // Only the token path's existence is checked here; Efetuar_Login reads the file.
            if (!System.IO.File.Exists(myTOKEN))
            {
                myErro = string.Format(Idiomas.Mensagens.Msg_Erro_Token_Nao_Encontrado, myTOKEN);
                return false;
            }


            if (string.IsNullOrWhiteSpace(myPIN))
            {
                myErro = Idiomas.Mensagens.Msg_Erro_Nenhum_PIN;
                return false;
            }

            if (myServico == eParametros_SERVICE.SENDMAIL)
            {
                if (string.IsNullOrWhiteSpace(myID_CONTA))
                {
                    myErro = Idiomas.Mensagens.Msg_Erro_SENDMAIL_Conta_Nao_Informada;
                    return false;
                }

                // 0 attempts is allowed and turns off moving emails to the error mailbox. Hours
                // must be between 0 and 8760, so /LIMITE_HORAS 9000 is rejected.
                if (mySENDMAIL_LIMITE_TENTATIVAS < 0 || mySENDMAIL_LIMITE_HORAS < 0 || mySENDMAIL_LIMITE_HORAS > cntSENDMAIL_Max_Limite_Horas)
                {
                    myErro = Idiomas.Mensagens.Msg_Erro_SENDMAIL_Limite_Invalido;
                    return false;
                }
            }

            if (myServico == eParametros_SERVICE.GETMAIL)
            {
                if (string.IsNullOrWhiteSpace(myID_CONTA))
                {
                    myErro = Idiomas.Mensagens.Msg_Erro_GETMAIL_Conta_Nao_Informada;
                    return false;
                }

                // Zero, or non-numeric text that parsing turned into 0, is rejected.
                if (myQTDE_MSG <= 0)
                {
                    myErro = Idiomas.Mensagens.Msg_Erro_GETMAIL_Qtde_Msg_Invalida;
                    return false;
                }

                if (string.IsNullOrWhiteSpace(myCAIXA_REMOTA))
                {
                    myErro = Idiomas.Mensagens.Msg_Erro_GETMAIL_Caixa_Remota_Nao_Informada;
                    return false;
                }
            }

            if (myServico == eParametros_SERVICE.DFE_GETATTACH)
            {
                if (string.IsNullOrWhiteSpace(myID_CONTA))
                {
                    myErro = Idiomas.Mensagens.Msg_Erro_DFE_GETATTACH_Conta_Nao_Informada;
                    return false;
                }

                if (myQTDE_ANEXOS <= 0)
                {
                    myErro = Idiomas.Mensagens.Msg_Erro_DFE_GETATTACH_Qtde_Anexos_Invalida;
                    return false;
                }

                // The folder must already exist; it is not created.
                if (string.IsNullOrWhiteSpace(myCAMINHO_LOCAL) || !System.IO.Directory.Exists(myCAMINHO_LOCAL))
                {
                    myErro = string.Format(Idiomas.Mensagens.Msg_Info_DFE_GETATTACH_Caminho_Invalido, myCAMINHO_LOCAL);
                    return false;
                }
                else
                {
                    // A backslash is appended unless CALTARIX_Pegar_Direita(1) already returns
                    // one, so the service can concatenate file names directly onto the path.
                    if (myCAMINHO_LOCAL.CALTARIX_Pegar_Direita(1) != "\\")
                        myCAMINHO_LOCAL += "\\";
                }
            }

            if (myServico == eParametros_SERVICE.RUN_TRIGGER)
            {
                if (string.IsNullOrWhiteSpace(myID_TRIGGER))
                {
                    myErro = Idiomas.Mensagens.Msg_Erro_RUN_TRIGGER_ID_Nao_Informado;
                    return false;
                }
                else
                {
                    Guid O10_gidTest;
                    // The trigger key must parse as a Guid, although it is passed on as text.
                    if (!Guid.TryParse(myID_TRIGGER, out O10_gidTest))
                    {
                        myErro = string.Format(Idiomas.Mensagens.Msg_Erro_RUN_TRIGGER_ID_Invalido, myID_TRIGGER);
                        return false;
                    }
                }
            }

            if (myServico == eParametros_SERVICE.RUN_BACKUP)
            {
                if (string.IsNullOrWhiteSpace(myID_BACKUP))
                {
                    myErro = "RUN_BACKUP: informe a chave do perfil de backup em /IDBACKUP. A tela do perfil mostra a linha de comando pronta.";
                    return false;
                }

                Guid O10_gidID_Backup;
                if (!Guid.TryParse(myID_BACKUP, out O10_gidID_Backup))
                {
                    myErro = "RUN_BACKUP: \"" + myID_BACKUP + "\" não é uma chave de perfil válida em /IDBACKUP. Copie a linha de comando da tela do perfil.";
                    return false;
                }

                if (!string.IsNullOrWhiteSpace(myBACKUP_TESTE_TEXTO))
                {
                    // Valor nao reconhecido devolve o padrao informado: resultados diferentes indicam valor invalido
                    bool O10_bReconheceu_Verdadeiro = Pegar_Parametro_Booleano(myBACKUP_TESTE_TEXTO, true);
                    bool O10_bReconheceu_Falso = Pegar_Parametro_Booleano(myBACKUP_TESTE_TEXTO, false);
                    // For example, "S" gives true both times and turns on test mode. "N" gives
                    // false both times, so the backup runs for real. "X" gives true and then false
                    // and is rejected.
                    if (O10_bReconheceu_Verdadeiro != O10_bReconheceu_Falso)
                    {
                        myErro = "RUN_BACKUP: valor inválido em /TEST: \"" + myBACKUP_TESTE_TEXTO + "\". Use /TEST (sozinho) para só conferir, sem fazer backup.";
                        return false;
                    }
                    // Any value that reaches this point is recognised, so the fallback has no
                    // effect.
                    myBACKUP_TESTE = Pegar_Parametro_Booleano(myBACKUP_TESTE_TEXTO, false);
                }
            }

            if (myServico == eParametros_SERVICE.RUN_ANALITICO)
            {
                if (!Validar_Modo_Analitico())
                {
                    return false;
                }
            }

            if (myServico == eParametros_SERVICE.DFE_SENDMAIL)
            {
                if (myDFe_Tipo_Email != clsNota_Fiscal_Propria_Email.eTipo_Email.Distribuicao_XML &&
                    myDFe_Tipo_Email != clsNota_Fiscal_Propria_Email.eTipo_Email.Qualidade)
                {
                    myErro = Idiomas.Mensagens.Msg_Erro_DFE_SENDMAIL_Tipo_Invalido;
                    return false;
                }

                // Zero, or non-numeric /QTDE_DIAS that parsing turned into 0, is rejected.
                if (myQTDE_DIAS <= 0)
                {
                    myErro = Idiomas.Mensagens.Msg_Erro_DFE_SENDMAIL_Qtde_Dias_Invalida;
                    return false;
                }
            }

            if (myServico == eParametros_SERVICE.DFE_MANIFESTACAO)
            {
                // myFILIAL stays null when /FILIAL was not given.
                if (myFILIAL == null)
                {
                    myErro = Idiomas.Mensagens.Msg_Erro_DFE_MANIFESTACAO_Filial_Nao_Informada;
                    return false;
                }

                // Non-numeric /TIPO_EVENTO text gets its own message, separate from unsupported
                // numbers.
                if (myDFEe_Tipo_Evento_Manifestacao == eDFE_MANIFESTACAO_TIPO.Desconhecido)
                {
                    myErro = Idiomas.Mensagens.Msg_Erro_DFE_MANIFESTACAO_Evento_Invalido;
                    return false;
                }

                // Catches numeric /TIPO_EVENTO values outside the enum, such as 7, which the cast
                // during parsing accepted.
                if (myDFEe_Tipo_Evento_Manifestacao != eDFE_MANIFESTACAO_TIPO.Manifestar_Ciencia_Operacao &&
                    myDFEe_Tipo_Evento_Manifestacao != eDFE_MANIFESTACAO_TIPO.Manifestar_Confirmacao_Operacao &&
                    myDFEe_Tipo_Evento_Manifestacao != eDFE_MANIFESTACAO_TIPO.Verificar &&
                    myDFEe_Tipo_Evento_Manifestacao != eDFE_MANIFESTACAO_TIPO.Verificar_NFe &&
                    myDFEe_Tipo_Evento_Manifestacao != eDFE_MANIFESTACAO_TIPO.Verificar_CTe &&
                    myDFEe_Tipo_Evento_Manifestacao != eDFE_MANIFESTACAO_TIPO.Verificar_NFSe
                    )
                {
                    myErro = Idiomas.Mensagens.Msg_Erro_DFE_MANIFESTACAO_Evento_Sem_Suporte;
                    return false;
                }
            }

            if (myServico == eParametros_SERVICE.DFE_IMPORT_XML)
            {
                if (myFILIAL == null)
                {
                    myErro = Idiomas.Mensagens.Msg_Erro_DFE_IMPORT_XML_Filial_Nao_Informada;
                    return false;
                }

                if (string.IsNullOrWhiteSpace(myCAMINHO_LOCAL) || !System.IO.Directory.Exists(myCAMINHO_LOCAL))
                {
                    myErro = string.Format(Idiomas.Mensagens.Msg_Info_DFE_IMPORT_XML_Caminho_Invalido, myCAMINHO_LOCAL);
                    return false;
                }
                else
                {
                    if (myCAMINHO_LOCAL.CALTARIX_Pegar_Direita(1) != "\\")
                        myCAMINHO_LOCAL += "\\";
                }
            }

            // For REPOSITORIO_ANEXO only the branch is checked here.
            if (myServico == eParametros_SERVICE.REPOSITORIO_ANEXO && myFILIAL == null)
            {
                myErro = "REPOSITORIO_ANEXO: informe a filial em /FILIAL.";
                return false;
            }

            if (myServico == eParametros_SERVICE.GR_VENDAS)
            {
                // Cleared so the list reflects only the current /META text.
                myGR_VENDAS_METAS.Clear();
                if (!string.IsNullOrWhiteSpace(myGR_VENDAS_META))
                {
                    // Empty entries are dropped, so "20,,21;" gives [20, 21], and " 20 " is
                    // trimmed before parsing. "20,x" or "0" is rejected, and the message quotes
                    // the offending item.
                    foreach (string O10_sMeta in myGR_VENDAS_META.Split(new char[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries))
                    {
                        int O10_iMeta;
                        if (!int.TryParse(O10_sMeta.Trim(), out O10_iMeta) || O10_iMeta <= 0)
                        {
                            myErro = "GR_VENDAS: esquema de meta inválido em /META: \"" + O10_sMeta.Trim() + "\". Informe um ou mais IDs separados por vírgula. Ex.: /META 20,21";
                            return false;
                        }
                        myGR_VENDAS_METAS.Add(O10_iMeta);
                    }
                }

                // 0 means not given. A value like 1999 fails, and so does the -1 set for
                // non-numeric text.
                if (myGR_VENDAS_ANO != 0)
                {
                    if (myGR_VENDAS_ANO < 2000 || myGR_VENDAS_ANO > 2100)
                    {
                        myErro = "GR_VENDAS: ano inválido em /ANO. Ex.: /ANO 2025";
                        return false;
                    }
                }

                // With /META the year comes from the scheme, so giving both is refused.
                if (myGR_VENDAS_METAS.Count > 0 && myGR_VENDAS_ANO != 0)
                {
                    myErro = "GR_VENDAS: informe /META ou /ANO, não os dois. Com /META o ano vem do próprio esquema de meta.";
                    return false;
                }

                if (myGR_VENDAS_MES_FINAL != 0)
                {
                    if (myGR_VENDAS_MES_FINAL < 1 || myGR_VENDAS_MES_FINAL > 12)
                    {
                        myErro = "GR_VENDAS: mês inválido em /MES_FINAL. Informe um mês de 1 a 12.";
                        return false;
                    }
                }

                // A fixed final month and "include the current month" exclude each other.
                if (myGR_VENDAS_MES_FINAL != 0 && myGR_VENDAS_INCLUIR_MES_CORRENTE)
                {
                    myErro = "GR_VENDAS: informe /MES_FINAL ou /INCLUIR_MES_CORRENTE, não os dois.";
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Logs the start, runs the service selected by myServico and logs the outcome. A true
        /// result with myTipo_Log_Conclusao set to Warning logs a warning, and its template depends
        /// on myConclusao_Aviso_Sem_Itens_Com_Erro. Any other true result logs information, with or
        /// without details. A false result logs myErro as an error. sInfoAdicional is logged only
        /// on success, so services that want details on failure put them into myErro. With
        /// myServico still DESCONHECIDO no service runs and the generic error is logged.
        /// </summary>
        public bool Executar_Servico()
        {
            bool bResultado = false;

            // The start entry carries the service name, the local time and the masked command
            // line. Each service then replaces this builder through its out parameter.
            StringBuilder sInfoAdicional = new StringBuilder();

            // Início
            Util.LogEventos.Registrar_Log(string.Format(Idiomas.Mensagens.Msg_Info_Servico_Iniciado, myServico.ToString(), DateTime.Now.ToString()), myLinha_Comando, EventLogEntryType.Information, Convert.ToInt16(myServico));

            // Executar
            if (myServico == eParametros_SERVICE.CPDADMIN)
            {
                bResultado = Executar_Servico_CPDADMIN(out sInfoAdicional);
            }
            else if (myServico == eParametros_SERVICE.SENDMAIL)
            {
                bResultado = Executar_Servico_SENDMAIL(out sInfoAdicional);
            }
            else if (myServico == eParametros_SERVICE.GETMAIL)
            {
                bResultado = Executar_Servico_GETMAIL(out sInfoAdicional);
            }
            else if (myServico == eParametros_SERVICE.DFE_GETATTACH)
            {
                bResultado = Executar_Servico_DFE_GETATTACH(out sInfoAdicional);
            }
            else if (myServico == eParametros_SERVICE.RUN_TRIGGER)
            {
                // RUN_TRIGGER receives null for its dictionary parameter.
                bResultado = Executar_Servico_RUN_TRIGGER(null, out sInfoAdicional);
            }
            else if (myServico == eParametros_SERVICE.RUN_BACKUP)
            {
                bResultado = Executar_Servico_RUN_BACKUP(out sInfoAdicional);
            }
            else if (myServico == eParametros_SERVICE.DFE_SENDMAIL)
            {
                bResultado = Executar_Servico_DFE_SENDMAIL(out sInfoAdicional);
            }
            else if (myServico == eParametros_SERVICE.DFE_MANIFESTACAO)
            {
                bResultado = Executar_Servico_DFE_MANIFESTACAO(out sInfoAdicional);
            }
            else if (myServico == eParametros_SERVICE.DRUMMER_SYNC)
            {
                bResultado = Executar_Servico_DRUMMER_SYNC(out sInfoAdicional);
            }
            else if (myServico == eParametros_SERVICE.DFE_IMPORT_XML)
            {
                bResultado = Executar_Servico_DFE_IMPORT_XML(out sInfoAdicional);
            }
            else if (myServico == eParametros_SERVICE.REPOSITORIO_ANEXO)
            {
                bResultado = Executar_Servico_REPOSITORIO_ANEXO(out sInfoAdicional);
            }
            else if (myServico == eParametros_SERVICE.ATUALIZA_CUSTO)
            {
                bResultado = Executar_Servico_ATUALIZA_CUSTO(out sInfoAdicional);
            }
            else if (myServico == eParametros_SERVICE.GR_VENDAS)
            {
                bResultado = Executar_Servico_GR_VENDAS(out sInfoAdicional);
            }
            else if (myServico == eParametros_SERVICE.RUN_ANALITICO)
            {
                bResultado = Executar_Servico_RUN_ANALITICO(out sInfoAdicional);
            }

            // Finalização
            if (bResultado && myTipo_Log_Conclusao == EventLogEntryType.Warning)
            {
                // The details are the third format argument in either template.
                Util.LogEventos.Registrar_Log(
                    string.Format(
                        myConclusao_Aviso_Sem_Itens_Com_Erro
                            ? Idiomas.Mensagens.Msg_Aviso_Servico_Finalizado_Com_Avisos
                            : Idiomas.Mensagens.Msg_Aviso_Servico_Finalizado_Com_Erros,
                        myServico.ToString(),
                        DateTime.Now.ToString(),
                        sInfoAdicional.ToString()
                        ),
                    myLinha_Comando, EventLogEntryType.Warning, Convert.ToInt16(myServico));
            }
            else if (bResultado)
            {
                // A blank builder selects the short message without details.
                if (string.IsNullOrWhiteSpace(sInfoAdicional.ToString()))
                {
                    Util.LogEventos.Registrar_Log(
                        string.Format(Idiomas.Mensagens.Msg_Info_Servico_Finalizado, myServico.ToString(), DateTime.Now.ToString()),
                        myLinha_Comando, EventLogEntryType.Information, Convert.ToInt16(myServico));
                }
                else
                {
                    Util.LogEventos.Registrar_Log(
                        string.Format(
                            Idiomas.Mensagens.Msg_Info_Servico_Finalizado_Ex,
                            myServico.ToString(),
                            DateTime.Now.ToString(),
                            sInfoAdicional.ToString()
                            ),
                        myLinha_Comando, EventLogEntryType.Information, Convert.ToInt16(myServico));
                }
            }
            else
            {
                // Fallback text for a service that failed without setting myErro.
                if (string.IsNullOrWhiteSpace(myErro)) // Causa so possivel de ser desconhecida
                {
                    myErro = string.Format(Idiomas.Mensagens.Msg_Erro_Servico_Sem_Motivo, myServico.ToString(), DateTime.Now.ToString());
                }

                // On failure only myErro is logged; sInfoAdicional is not written separately.
                Util.LogEventos.Registrar_Log(myErro, myLinha_Comando, EventLogEntryType.Error, Convert.ToInt16(myServico));
            }


            return bResultado;
        }

        #region "Servicos - CPDADMIN"

        /// <summary>
        /// Runs the two CPDADMIN steps over two connections, one to the local database and one to
        /// the central admin database. First the license validity is copied into the local
        /// installation. Only if that succeeds are the local databases' size and backup data
        /// recorded centrally.
        /// </summary>
        private bool Executar_Servico_CPDADMIN(out StringBuilder sInfoAdicional)
        {
            sInfoAdicional = new StringBuilder();

            bool bResultado;
            ConexaoSqlClient O10_cnnLocal = new ConexaoSqlClient(BriveVan.Global.GlobalUtil.Logon.String_Conexao);
            // The central admin connection comes from GlobalUtil.CALTARIXAdmin, not from the
            // token's connection string.
            ConexaoSqlClient O10_cnnCALTARIXAdmin = BriveVan.Global.GlobalUtil.CALTARIXAdmin.Pegar_Conexao();

            //1. Importar Validade da Licença (Banco Local para Central)
            clsCALTARIX_Admin_Contrato_Servico O10_objCALTARIX_Admin_Contrato_Servico;
            // The contract loaded here is handed to the second step, which links its records to
            // it.
            bResultado = Executar_Servico_CPDADMIN_Importar_Licenca(sInfoAdicional, O10_cnnLocal, O10_cnnCALTARIXAdmin, out O10_objCALTARIX_Admin_Contrato_Servico);

            //2. Atualizar Informações dos Bancos de Dados (Monitoramento)
            if (bResultado)
            {
                bResultado = Executar_Servico_CPDADMIN_Info_Banco_Dados(sInfoAdicional, O10_cnnLocal, O10_cnnCALTARIXAdmin, O10_objCALTARIX_Admin_Contrato_Servico);
            }


            O10_cnnLocal.Fechar();
            O10_cnnCALTARIXAdmin.Fechar();

            return bResultado;
        }

        /// <summary>
        /// Reads the company from the local database and finds the service contract for its license
        /// ID in the central database. It then takes the license validity date from there and
        /// writes it through a connection built from String_Conexao_Master. objContrato stays null
        /// unless the contract is found, and myErro says whether the local company or the remote
        /// contract was missing.
        /// </summary>
        private bool Executar_Servico_CPDADMIN_Importar_Licenca(StringBuilder sInfoAdicional, ConexaoSqlClient objConexao_Local, ConexaoSqlClient objConexao_CALTARIXAdmin, out clsCALTARIX_Admin_Contrato_Servico objContrato)
        {
            bool bResultado;
            // The company record supplies the ID_Licenca used to find the contract centrally.
            clsEmpresa O10_objEmpresa = new clsEmpresa(null, objConexao_Local);
            objContrato = null;

            // Pegar Dados da empresa
            if (O10_objEmpresa.Carregar())
            {
                //Pegar Validade da Licença
                objContrato = new clsCALTARIX_Admin_Contrato_Servico(null, objConexao_CALTARIXAdmin);
                objContrato.Licenca_ID = O10_objEmpresa.ID_Licenca;
                // A false return means the central database has no contract for this license.
                if (objContrato.Carregar_Por_Licenca())
                {
                    DateTime O10_dtDataValidaade = BriveVan.Global.GlobalUtil.CALTARIXAdmin.Pegar_Validade_Licenca(objConexao_CALTARIXAdmin, objContrato.Licenca);
                    //Executar Update do line.ini
                    ConexaoSqlClient O10_cnnLocalMaster = new ConexaoSqlClient(BriveVan.Global.GlobalUtil.Logon.String_Conexao_Master);
                    // The date is sent as yyyy-MM-dd regardless of culture; the information line
                    // shows it as dd/MM/yyyy.
                    BriveVan.Global.GlobalUtil.CALTARIXAdmin.Atualizar_Licenca(O10_cnnLocalMaster, O10_dtDataValidaade.ToString("yyyy-MM-dd"));
                    O10_cnnLocalMaster.Fechar();

                    sInfoAdicional.AppendLine(string.Format(Idiomas.Mensagens.Msg_Info_CPDADMIN_LICENCA_Atualizada, O10_dtDataValidaade.ToString("dd/MM/yyyy")));
                    bResultado = true;
                }
                else
                {
                    bResultado = false;
                    myErro = Idiomas.Mensagens.Msg_Erro_CPDADMIN_LICENCA_Nao_Localizada_Remoto;
                }
            }
            else
            {
                bResultado = false;
                myErro = Idiomas.Mensagens.Msg_Erro_CPDADMIN_LICENCA_Nao_Localizada_Local;
            }
            return bResultado;
        }

        /// <summary>
        /// For each database the stored procedure returns, records the server name, version, last
        /// backup date and the space figures from sp_spaceused. Each record is inserted as a new
        /// row in the central database, linked to objContrato. The method returns true once the
        /// loop ends, so a failure on any row surfaces as an exception.
        /// </summary>
        private bool Executar_Servico_CPDADMIN_Info_Banco_Dados(StringBuilder sInfoAdicional, ConexaoSqlClient objConexao_Local, ConexaoSqlClient objConexao_CALTARIXAdmin, clsCALTARIX_Admin_Contrato_Servico objContrato)
        {
            // The procedure returns one row per database, with the servername, Banco_Dados,
            // version and Ultimo_Bkp columns read below.
            Stored_Procedure O10_objProcedure = new Stored_Procedure("sp_clsServico_Executar_Servico_CPDADMIN_Info_Banco_Dados");
            //Pegar Banco de Dados da Empresa
            objConexao_Local.Carregar_Stored_Procedure(O10_objProcedure);

            // For each row the local connection switches with USE to that database, doubling "]"
            // inside the brackets so a name like a]b becomes [a]]b]. USE changes the connection's
            // current database, so every row issues its own USE before sp_spaceused.
            foreach (DataRow linha in O10_objProcedure.Retorno_DataSet.Tables[0].Rows)
            {
                //Pegar o Tamanho do Banco de Dados
                DataSet O10_dtsBD = objConexao_Local.Carregar_DataSet("USE [" + linha["Banco_Dados"].ToString().Replace("]", "]]") + "]; EXEC sp_spaceused");
                //Registra
                clsCALTARIX_Admin_Contrato_Servico_Info_BD O10_objItem = new clsCALTARIX_Admin_Contrato_Servico_Info_BD(BriveVan.Global.GlobalUtil.Sessao.Sessao_Atual, objConexao_CALTARIXAdmin);
                O10_objItem.CALTARIX_Admin_Contrato_Servico = objContrato;
                // DataRow lookups by column name ignore case when no two columns differ only in
                // case, so "Banco_Dados" above and "banco_dados" here reach the same column.
                O10_objItem.Nome_Servidor = linha["servername"].ToString();
                O10_objItem.Nome_Banco_Dados = linha["banco_dados"].ToString();
                O10_objItem.Versao_SQL = linha["version"].ToString();
                O10_objItem.Data_Ultimo_Backup = Convert.ToDateTime(linha["Ultimo_Bkp"]);
                // The first result set of sp_spaceused holds database_size and "unallocated space"
                // as text such as "1234.56 MB".
                string O10_strTamanho = O10_dtsBD.Tables[0].Rows[0]["database_size"].ToString();
                O10_strTamanho = O10_strTamanho.Replace("MB", string.Empty).Trim();
                // The "en" culture makes "." the decimal separator, so "1234.56 MB" becomes
                // 1234.56 after the unit is removed, whatever the machine's culture.
                System.Globalization.CultureInfo currentCulture = new System.Globalization.CultureInfo("en");
                O10_objItem.Tamanho_Em_MB = Convert.ToDecimal(O10_strTamanho, currentCulture);
                O10_strTamanho = O10_dtsBD.Tables[0].Rows[0]["unallocated space"].ToString();
                O10_strTamanho = O10_strTamanho.Replace("MB", string.Empty).Trim();
                O10_objItem.Tamanho_Nao_Alocado_Em_MB = Convert.ToDecimal(O10_strTamanho, currentCulture);
                O10_objItem.Inserir();
            }

            sInfoAdicional.AppendLine(Idiomas.Mensagens.Msg_Info_CPDADMIN_INFODB_Atualizada);

            return true;
        }


        #endregion

        #region "Servicos - GETMAIL"

        /// <summary>
        /// Wraps the GETMAIL run so its single connection is closed, if open, on every exit,
        /// including exceptions.
        /// </summary>
        private bool Executar_Servico_GETMAIL(out StringBuilder sInfoAdicional)
        {
            // Abre a conexão principal uma única vez, garantindo fechamento em qualquer saída
            var O10_cnnEmail = new ConexaoSqlClient(BriveVan.Global.GlobalUtil.Logon.String_Conexao);
            try
            {
                return _Executar_Servico_GETMAIL(O10_cnnEmail, out sInfoAdicional);
            }
            finally
            {
                if (O10_cnnEmail.Estado_Conexao == ConnectionState.Open)
                    O10_cnnEmail.Fechar();
            }
        }

        /// <summary>
        /// Requires the account and its inbox to exist, then downloads up to myQTDE_MSG new
        /// messages from the remote folder myCAIXA_REMOTA through IMAP. Two event handlers collect
        /// the progress text, the failed activities and the counters. The run fails when any
        /// activity failed or when every downloaded message failed. It ends with a warning when
        /// only some messages failed.
        /// </summary>
        private bool _Executar_Servico_GETMAIL(ConexaoSqlClient O10_cnnEmail, out StringBuilder sInfoAdicional)
        {
            sInfoAdicional = new StringBuilder();
            bool bResultado;

            // Verificar se a conta existe (CALTARIX_Admin)
            clsEmail_Conta O10_objEmail_Conta = new clsEmail_Conta(BriveVan.Global.GlobalUtil.Sessao.Sessao_Atual, O10_cnnEmail);
            O10_objEmail_Conta.ID = myID_CONTA;
            // A false return means the account ID was not found.
            if (O10_objEmail_Conta.Carregar())
            {
                //Buscar Caixa de Entrada
                clsEmail_Caixa O10_objEmail_Caixa = O10_objEmail_Conta.Pegar_Caixa_Entrada();

                // A missing inbox fails the run before any IMAP connection is made.
                if (O10_objEmail_Caixa != null)
                {
                    StringBuilder sInfo = new StringBuilder();
                    // mensagens que falharam na leitura IMAP
                    StringBuilder sFalhas_IMAP = new StringBuilder();
                    int iMensagens_Baixadas_Sucesso = 0;
                    int iMensagens_Baixadas_Erro = 0;
                    int iMensagens_Baixadas_Novas = 0;

                    CALTARIXEmail_IMAP O10_objEmail_IMAP = new CALTARIXEmail_IMAP();
                    // O progresso registra todas as atividades; as que falharam tambem vao para a lista de falhas
                    O10_objEmail_IMAP.CALTARIX_Progresso += (s, e) =>
                    {
                        // Every activity is recorded, and failed ones are also copied into
                        // sFalhas_IMAP.
                        sInfo.AppendLine(e.Atividade + " ==> " + e.Resultado);

                        if (!e.Sucesso)
                            sFalhas_IMAP.AppendLine(e.Atividade + " ==> " + e.Resultado);
                    };
                    // Contadores discriminados: sucesso / erro / novos
                    O10_objEmail_IMAP.CALTARIX_Progresso_Download_Depois += (s, e) =>
                    {
                        // Counted once per message after each download attempt; EmailNovo is
                        // counted independently of Sucesso.
                        if (e.Sucesso)
                            iMensagens_Baixadas_Sucesso++;
                        else
                            iMensagens_Baixadas_Erro++;

                        if (e.EmailNovo)
                            iMensagens_Baixadas_Novas++;
                    };

                    // When CALTARIX_Conectar returns false nothing is downloaded, and the outcome
                    // depends only on what the progress events recorded.
                    if (O10_objEmail_IMAP.CALTARIX_Conectar(O10_objEmail_Conta))
                    {
                        O10_objEmail_IMAP.CALTARIX_Baixar_Mensagens_Novas(myCAIXA_REMOTA, myQTDE_MSG, true);
                    }


                    // Montar Resultado
                    sInfoAdicional = new StringBuilder();
                    sInfoAdicional.Append(sInfo);
                    // For example, 10 messages read successfully, 3 of them new, give 10 analysed,
                    // 7 ignored as repeated and 3 new.
                    sInfoAdicional.AppendLine("Emails Analisados: " + iMensagens_Baixadas_Sucesso.ToString());
                    // Mensagens ja conhecidas: lidas com sucesso, mas nao eram novas
                    sInfoAdicional.AppendLine("Emails Ignorados (repetidos): " + (iMensagens_Baixadas_Sucesso - iMensagens_Baixadas_Novas).ToString());
                    sInfoAdicional.AppendLine("Emails Novos: " + iMensagens_Baixadas_Novas.ToString());
                    sInfoAdicional.Append("Emails Com Erro: " + iMensagens_Baixadas_Erro.ToString());

                    // Any failed activity fails the run, even if messages were downloaded, and the
                    // failures are listed before the summary.
                    if (sFalhas_IMAP.Length > 0)
                    {
                        bResultado = false;
                        StringBuilder O10_sbMsg = new StringBuilder();
                        O10_sbMsg.AppendLine(string.Format(Idiomas.Mensagens.Msg_Erro_GETMAIL_Falha_IMAP, myCAIXA_REMOTA, myID_CONTA, O10_objEmail_Conta.Nome_Amigavel, O10_objEmail_Conta.From));
                        O10_sbMsg.AppendLine(sFalhas_IMAP.ToString());
                        O10_sbMsg.AppendLine("Informações Adicionais:");
                        O10_sbMsg.Append(sInfoAdicional);

                        myErro = O10_sbMsg.ToString();
                    }
                    else if (iMensagens_Baixadas_Erro > 0 && iMensagens_Baixadas_Sucesso == 0)
                    {
                        // Todas as mensagens encontradas falharam na leitura IMAP
                        bResultado = false;
                        myErro = string.Format("{0}{1}{2}Informações Adicionais:{3}{4}",
                            "Nenhuma mensagem foi alreraizada.", Environment.NewLine, Environment.NewLine, Environment.NewLine, sInfoAdicional);
                    }
                    else
                    {
                        bResultado = true;

                        if (iMensagens_Baixadas_Erro > 0)
                        {
                            // Some messages failed while others were read: the run succeeds,
                            // logged as a warning.
                            myTipo_Log_Conclusao = EventLogEntryType.Warning;
                        }
                    }
                }
                else
                {
                    bResultado = false;
                    myErro = string.Format(Idiomas.Mensagens.Msg_Erro_GETMAIL_Caixa_Entrada_Nao_Localizada, myID_CONTA, O10_objEmail_Conta.Nome_Amigavel, O10_objEmail_Conta.From);
                }
            }
            else
            {
                bResultado = false;
                myErro = string.Format(Idiomas.Mensagens.Msg_Erro_GETMAIL_Conta_Nao_Localizada, myID_CONTA);
            }


            return bResultado;
        }





        #endregion

        #region "Servicos - SENDMAIL"

        /// <summary>
        /// Same wrapper as GETMAIL: one connection for the whole SENDMAIL run, closed in finally
        /// when open.
        /// </summary>
        private bool Executar_Servico_SENDMAIL(out StringBuilder sInfoAdicional)
        {
            // Abre a conexão principal uma única vez, garantindo fechamento em qualquer saída
            var O10_cnnEmail = new ConexaoSqlClient(BriveVan.Global.GlobalUtil.Logon.String_Conexao);
            try
            {
                return _Executar_Servico_SENDMAIL(O10_cnnEmail, out sInfoAdicional);
            }
            finally
            {
                if (O10_cnnEmail.Estado_Conexao == ConnectionState.Open)
                    O10_cnnEmail.Fechar();
            }
        }

        /// <summary>
        /// Sends the outbox of account myID_CONTA through SMTP with Chilkat or through the HTTP
        /// mail API, depending on the account type. Emails dated in the future are counted as
        /// ignored, and sent ones are moved to the sent box. Failed ones are recorded by
        /// Registrar_Falha_Envio, which can move them to the error mailbox once both limits are
        /// reached. An exception from a send stops the batch; otherwise the run fails only when
        /// nothing was sent and at least one email failed.
        /// </summary>
        private bool _Executar_Servico_SENDMAIL(ConexaoSqlClient O10_cnnEmail, out StringBuilder sInfoAdicional)
        {
            bool bResultado;
            int iQtde_Enviados = 0;
            int iQtde_Ignorados = 0;
            int iQtde_Erros = 0;

            sInfoAdicional = new StringBuilder();

            // Verificar se a conta existe (CALTARIX_Admin)
            clsEmail_Conta O10_objEmail_Conta = new clsEmail_Conta(BriveVan.Global.GlobalUtil.Sessao.Sessao_Atual, O10_cnnEmail);
            O10_objEmail_Conta.ID = myID_CONTA;
            // The account, its type, the outbox and the sent box are checked in that order, and
            // each missing one ends the run with its own message.
            if (O10_objEmail_Conta.Carregar())
            {
                // Confirma que o tipo e suportado (SMTP = Chilkat, Maildocker = servico com API)
                if (O10_objEmail_Conta.Tipo != clsEmail_Conta.eEmail_Conta_Tipo.Email &&
                    O10_objEmail_Conta.Tipo != clsEmail_Conta.eEmail_Conta_Tipo.Email_API_Maildocker)
                {
                    // The message includes the account's actual type next to its ID, name and
                    // sender.
                    myErro = string.Format(Idiomas.Mensagens.Msg_Erro_SENDMAIL_Tipo_Conta_Nao_Suportado,
                        myID_CONTA, O10_objEmail_Conta.Nome_Amigavel, O10_objEmail_Conta.From, O10_objEmail_Conta.Tipo);
                    return false;
                }

                //Buscar Caixa de Saida
                clsEmail_Caixa O10_objEmail_CaixaSaida = O10_objEmail_Conta.Pegar_Caixa_Saida();

                if (O10_objEmail_CaixaSaida != null)
                {
                    //Buscar Caixa de Enviados
                    clsEmail_Caixa O10_objEmail_CaixaEnviados = O10_objEmail_Conta.Pegar_Caixa_Itens_Enviados();

                    if (O10_objEmail_CaixaEnviados != null)
                    {
                        //Buscar Email para envio
                        List<clsEmail> O10_lstEmails = O10_objEmail_CaixaSaida.Pegar_Emails();
                        // Both are set together when a send throws: the exception and the email it
                        // came from, used in the interrupted-batch message.
                        Exception O10_exRetorno = null;
                        clsEmail O10_objEmail_Atual = null;

                        // Preenchido quando algo de infraestrutura (caixa de erro, pasta temporaria) falha mas
                        // o processo segue sem abortar o lote
                        mySENDMAIL_Info_Lote = new StringBuilder();
                        // True when a missing error mailbox let the batch go on; it later turns an
                        // otherwise clean run into a warning.
                        bool bFalha_Estrutura_Nao_Abortou_Lote = false;

                        // Pasta temporaria propria desta execucao (GUID)
                        string O10_strEnvio_Temp_Path = Path.Combine(Path.GetTempPath(), "CaltaTo", Guid.NewGuid().ToString("N")) + "\\";

                        // The error mailbox and the temporary folder are prepared only when the
                        // outbox has emails, and the move counters are reset for this batch.
                        if (O10_lstEmails.Count > 0)
                        {
                            // Caixa de erro: so e necessaria quando tem email pra processar
                            mySENDMAIL_Caixa_Erro = null;
                            // Reset per batch, so the summary counts only moves made in this run.
                            mySENDMAIL_Movidos_Erro = new StringBuilder();
                            mySENDMAIL_Qtde_Movidos_Erro = 0;

                            // Without an attempt limit no email is moved, so the error mailbox is
                            // not needed.
                            if (mySENDMAIL_LIMITE_TENTATIVAS > 0)
                            {
                                string sMotivo_Sem_Caixa_Erro = string.Empty;
                                try
                                {
                                    // A throw here is caught so the batch can still run without
                                    // the error mailbox.
                                    mySENDMAIL_Caixa_Erro = O10_objEmail_Conta.Pegar_Caixa_Erro();
                                }
                                catch (Exception exCaixa_Erro)
                                {
                                    // A caixa nao pode ser criada/localizada: segue com aviso,
                                    // os e-mails ficam na caixa de saida para a proxima execucao
                                    sMotivo_Sem_Caixa_Erro = " (" + exCaixa_Erro.Message + ")";
                                }

                                // Either Pegar_Caixa_Erro threw or it returned null; emails that
                                // reach the limits then stay in the outbox.
                                if (mySENDMAIL_Caixa_Erro == null)
                                {
                                    bFalha_Estrutura_Nao_Abortou_Lote = true;
                                    mySENDMAIL_Info_Lote.AppendLine(Idiomas.Mensagens.Msg_Aviso_SENDMAIL_Sem_Caixa_Erro + sMotivo_Sem_Caixa_Erro);
                                }
                            }

                            // Pasta temporaria dos anexos
                            Directory.CreateDirectory(O10_strEnvio_Temp_Path);
                        }

                        if (O10_lstEmails.Count > 0)
                        {
                            try
                            {
                                //Instanciar objeto para envio dos emails
                                if (O10_objEmail_Conta.Tipo == clsEmail_Conta.eEmail_Conta_Tipo.Email)
                                {
                                    // One MailMan, configured with the account's SMTP host,
                                    // credentials, port, SSL and StartTLS settings, is shared by
                                    // all emails in the batch.
                                    Chilkat.MailMan O10_objMailman = new Chilkat.MailMan();
                                    O10_objMailman.SmtpHost = O10_objEmail_Conta.Host_SMTP;
                                    O10_objMailman.SmtpUsername = O10_objEmail_Conta.User;
                                    O10_objMailman.SmtpPassword = O10_objEmail_Conta.Password;
                                    O10_objMailman.SmtpPort = O10_objEmail_Conta.Porta_SMTP;
                                    O10_objMailman.SmtpSsl = O10_objEmail_Conta.UseSSL;
                                    O10_objMailman.StartTLS = O10_objEmail_Conta.StartTLS;
                                    foreach (clsEmail O10_objCaixaSaida_clsEmail in O10_lstEmails)
                                    {
                                        try
                                        {
                                            // Failures Chilkat reports are recorded inside and the
                                            // loop continues; only a thrown exception reaches the
                                            // catch.
                                            Enviar_Email_Chilkat(O10_objMailman, O10_objEmail_Conta, O10_objEmail_CaixaEnviados, O10_objCaixaSaida_clsEmail, O10_strEnvio_Temp_Path, ref iQtde_Enviados, ref iQtde_Erros, ref iQtde_Ignorados);
                                        }
                                        catch (Exception ex)
                                        {
                                            O10_exRetorno = ex;
                                            O10_objEmail_Atual = O10_objCaixaSaida_clsEmail;

                                            // Registra o erro no e-mail e interrompe o lote
                                            Registrar_Erro_Email_Lote(O10_objCaixaSaida_clsEmail, ex, ref iQtde_Erros);
                                            // The remaining emails stay in the outbox for the next
                                            // run.
                                            break;
                                        }
                                    }
                                    // Closes the SMTP connection after the loop, including after a
                                    // break.
                                    O10_objMailman.CloseSmtpConnection();
                                }
                                else if (O10_objEmail_Conta.Tipo == clsEmail_Conta.eEmail_Conta_Tipo.Email_API_Maildocker)
                                {
                                    // The API path has no shared client; each email is sent in its
                                    // own call.
                                    foreach (clsEmail O10_objCaixaSaida_clsEmail in O10_lstEmails)
                                    {
                                        try
                                        {
                                            Enviar_Emaildocker(O10_objEmail_Conta, O10_objEmail_CaixaEnviados, O10_objCaixaSaida_clsEmail, O10_strEnvio_Temp_Path, ref iQtde_Enviados, ref iQtde_Erros, ref iQtde_Ignorados);
                                        }
                                        catch (Exception ex)
                                        {
                                            O10_exRetorno = ex;
                                            O10_objEmail_Atual = O10_objCaixaSaida_clsEmail;

                                            // Registra o erro no e-mail e interrompe o lote
                                            Registrar_Erro_Email_Lote(O10_objCaixaSaida_clsEmail, ex, ref iQtde_Erros);
                                            break;
                                        }
                                    }
                                }
                            }
                            finally
                            {
                                // Garante que a pasta temporária sempre é removida (mesmo em exceção)
                                Apagar_Pasta_Temporaria(O10_strEnvio_Temp_Path, mySENDMAIL_Info_Lote);
                            }
                        }


                        // Montar Resultado
                        sInfoAdicional = new StringBuilder();
                        // The summary is rebuilt from the counters once sending has finished.
                        sInfoAdicional.AppendLine("Emails Enviados com sucesso: " + iQtde_Enviados.ToString());
                        sInfoAdicional.AppendLine("Emails Ignorados: " + iQtde_Ignorados.ToString());
                        sInfoAdicional.AppendLine("Emails Não Enviados por Erro: " + iQtde_Erros.ToString());
                        // For example, 10 attempts and 24 hours give "limite de 10 tentativas e 24
                        // horas"; with 0 attempts the text is "sem limite".
                        string sLimite_Movidos = mySENDMAIL_LIMITE_TENTATIVAS > 0
                            ? string.Format("limite de {0} tentativas e {1} horas", mySENDMAIL_LIMITE_TENTATIVAS, mySENDMAIL_LIMITE_HORAS)
                            : "sem limite";
                        sInfoAdicional.Append("Emails Movidos para \"Erros de Envio\" (" + sLimite_Movidos + "): " + mySENDMAIL_Qtde_Movidos_Erro.ToString());

                        // Lista (amostra limitada) dos e-mails movidos para a caixa de erro
                        if (mySENDMAIL_Qtde_Movidos_Erro > 0)
                        {
                            sInfoAdicional.AppendLine();
                            sInfoAdicional.Append(mySENDMAIL_Movidos_Erro);
                            // Only 20 emails are described, so 23 moved emails give 20 lines
                            // followed by "... e mais 3".
                            if (mySENDMAIL_Qtde_Movidos_Erro > 20)
                            {
                                sInfoAdicional.Append(string.Format("... e mais {0}", mySENDMAIL_Qtde_Movidos_Erro - 20));
                            }
                        }

                        // Bloco separado apenas quando algo de infraestrutura falhou e o lote continuou
                        if (mySENDMAIL_Info_Lote.Length > 0)
                        {
                            // Infrastructure notes come last, after the counters and the sample.
                            sInfoAdicional.AppendLine();
                            sInfoAdicional.Append(mySENDMAIL_Info_Lote);
                        }

                        if (O10_exRetorno == null)
                        {
                            // For example, 0 sent and 3 failed fails the run, while 2 sent and 2
                            // failed succeeds with a warning. Ignored emails count toward neither.
                            if (iQtde_Erros > 0 && iQtde_Enviados == 0)
                            {
                                // Todo o lote da caixa de saida falhou: precisa aparecer como erro
                                bResultado = false;
                                myErro = string.Format("{0}{1}{2}Informações Adicionais:{3}{4}",
                                    Idiomas.Mensagens.Msg_Erro_SENDMAIL_Todos_Com_Erro,
                                    Environment.NewLine, Environment.NewLine, Environment.NewLine, sInfoAdicional);
                            }
                            else
                            {
                                bResultado = true;

                                // Falhas individuais ou de infraestrutura aparecem como aviso, nao como sucesso limpo
                                if (iQtde_Erros > 0)
                                {
                                    myTipo_Log_Conclusao = EventLogEntryType.Warning;
                                }
                                else if (bFalha_Estrutura_Nao_Abortou_Lote)
                                {
                                    // No email failed but the batch ran without its error mailbox:
                                    // the run is a warning that uses the warnings-only message.
                                    myTipo_Log_Conclusao = EventLogEntryType.Warning;
                                    myConclusao_Aviso_Sem_Itens_Com_Erro = true;
                                }
                            }
                        }
                        else
                        {
                            // A thrown send error fails the run even when earlier emails were
                            // sent.
                            bResultado = false;

                            StringBuilder O10_sbMsg = new StringBuilder();
                            // O10_objEmail_Atual is set in the same catch as O10_exRetorno, so its
                            // ID is available here.
                            O10_sbMsg.AppendLine(string.Format(Idiomas.Mensagens.Msg_Erro_SENDMAIL_Lote_Interrompido, O10_objEmail_Atual.ID));
                            O10_sbMsg.AppendLine(O10_exRetorno.Message);
                            O10_sbMsg.AppendLine();
                            O10_sbMsg.AppendLine("Informações Adicionais:");
                            O10_sbMsg.Append(sInfoAdicional);

                            myErro = O10_sbMsg.ToString();
                        }
                    }
                    else
                    {
                        bResultado = false;
                        myErro = string.Format(Idiomas.Mensagens.Msg_Erro_SENDMAIL_Caixa_Enviados_Nao_Localizada, myID_CONTA, O10_objEmail_Conta.Nome_Amigavel, O10_objEmail_Conta.From);
                    }
                }
                else
                {
                    bResultado = false;
                    myErro = string.Format(Idiomas.Mensagens.Msg_Erro_SENDMAIL_Caixa_Saida_Nao_Localizada, myID_CONTA, O10_objEmail_Conta.Nome_Amigavel, O10_objEmail_Conta.From);
                }
            }
            else
            {
                bResultado = false;
                myErro = string.Format(Idiomas.Mensagens.Msg_Erro_SENDMAIL_Conta_Nao_Localizada, myID_CONTA);
            }

            return bResultado;
        }

        // Registra a falha do e-mail, atualiza o contador e, se atingido o limite, move para a caixa de erros
        // Toda a operacao fica em try/catch: uma falha ao gravar o erro de um e-mail nao pode derrubar o lote
        private void Registrar_Erro_Email_Lote(clsEmail objEmail, Exception ex, ref int iQtde_Erros)
        {
            try
            {
                Registrar_Falha_Envio(objEmail, ex.Message, ref iQtde_Erros);
            }
            catch (Exception exErro_Email)
            {
                // The counter is raised here so the email is still counted as failed when
                // recording its error throws.
                iQtde_Erros++;
                mySENDMAIL_Info_Lote.AppendLine("Não foi possível gravar o erro no e-mail ID " + objEmail.ID + ": " + exErro_Email.Message);
            }
        }

        // Registra a falha do e-mail, atualiza o contador e, se atingido o limite, move para a caixa de erros
        private void Registrar_Falha_Envio(clsEmail objEmail, string sErro, ref int iQtde_Erros)
        {
            // The message is saved on the email before the counter is raised.
            objEmail.Atualizar_Mensagem_Erro(sErro);

            iQtde_Erros++;

            // All four conditions must hold: an error mailbox exists, the limit is above 0,
            // Tentativas has reached the limit and enough hours have passed since the first
            // failure. With 10 attempts and 24 hours, an email with Tentativas 10 and 30 hours
            // since its first failure is moved; one with Tentativas 12 and 20 hours stays. 60L
            // makes the minute limit a long before the comparison.
            if (mySENDMAIL_Caixa_Erro != null
                && mySENDMAIL_LIMITE_TENTATIVAS > 0
                && objEmail.Tentativas >= mySENDMAIL_LIMITE_TENTATIVAS
                && objEmail.Minutos_Desde_Primeira_Falha >= (mySENDMAIL_LIMITE_HORAS * 60L))
            {
                try
                {
                    objEmail.Mover_Para_Caixa(mySENDMAIL_Caixa_Erro);
                }
                catch (Exception exErro_Movimentacao)
                {
                    // Move falhou: o email fica na caixa de saida para a proxima execucao - avisa, sem abortar o lote
                    mySENDMAIL_Info_Lote.AppendLine("O e-mail ID " + objEmail.ID + " atingiu o limite de tentativas, mas não foi possível movê-lo para \"Erros de Envio\": " + exErro_Movimentacao.Message);
                    return;
                }

                // Counted only after a successful move.
                mySENDMAIL_Qtde_Movidos_Erro++;

                if (mySENDMAIL_Qtde_Movidos_Erro <= 20) // Amostra limitada, pois podem ser muitos
                {
                    // Long recipient lists are cut to 150 characters plus "..." in the sample
                    // line.
                    string sDestino_Amostra = objEmail.Destino.Length > 150 ? objEmail.Destino.Substring(0, 150) + "..." : objEmail.Destino;
                    mySENDMAIL_Movidos_Erro.AppendLine(string.Format("ID {0} ({1} tentativas) - Para: {2} - Assunto: {3}",
                        objEmail.ID, objEmail.Tentativas, sDestino_Amostra, objEmail.Assunto));
                }
            }
        }

        // Junta o resumo do motivo com o detalhe tecnico do provedor
        private string Montar_Erro_Envio(string sResumo, string sDetalhe)
        {
            // The detail is dropped when it is blank or, after trimming, equal to the summary;
            // otherwise it follows the summary after a blank line.
            if (string.IsNullOrWhiteSpace(sDetalhe) || sDetalhe.Trim() == sResumo)
                return sResumo;

            return sResumo + Environment.NewLine + Environment.NewLine + sDetalhe;
        }

        // Erro reportado pelo Chilkat: resumo do motivo seguido do log cru (sem a linha UnlockPrefix)
        private string Montar_Erro_Chilkat(string sLastErrorText, string sEtapa)
        {
            // The summary and the detail both use the log without the UnlockPrefix line.
            string sLog = Remover_Linha_Unlock_Chilkat(sLastErrorText);

            return Montar_Erro_Envio(Resumir_Log_Chilkat(sLog, sEtapa), sLog);
        }

        // Tira a linha UnlockPrefix do log do Chilkat
        private static string Remover_Linha_Unlock_Chilkat(string sLog)
        {
            if (string.IsNullOrEmpty(sLog))
                return string.Empty;

            // Removes "UnlockPrefix:" with its value, the surrounding spaces or tabs and the
            // following line break, in any letter case. For example, "  UnlockPrefix:
            // X\r\nFailed." becomes "Failed.".
            return System.Text.RegularExpressions.Regex.Replace(sLog, @"[ \t]*UnlockPrefix:[ \t]*\S*[ \t]*(\r?\n)?", string.Empty, System.Text.RegularExpressions.RegexOptions.IgnoreCase);
        }

        // Quebra o log cru do Chilkat em linhas limpas: separa em quebras de linha e em espacos duplos
        private static List<string> Linhas_Log_Chilkat(string sLog)
        {
            // Splits on line breaks and on runs of two or more whitespace characters, trims each
            // piece and drops empty ones, so "a  b\r\n\r\nc" gives a, b and c.
            return System.Text.RegularExpressions.Regex.Split(sLog, @"[\r\n]+|\s{2,}")
                .Select(l => l.Trim())
                .Where(l => l.Length > 0)
                .ToList();
        }

        // Resume o log cru do Chilkat: respostas SMTP de falha (4xx/5xx) e, depois, linhas que sinalizam erro
        // (no maximo dois diagnosticos); o resumo fica limitado a 400 caracteres
        private string Resumir_Log_Chilkat(string sLog, string sEtapa)
        {
            // An empty log still gives a message that names the step.
            if (string.IsNullOrWhiteSpace(sLog))
                return sEtapa + " (o Chilkat não informou o motivo).";

            // Palavras que indicam erro real num nivel menos estruturado (ex.: "Failed: reason...")
            string[] strPalavras_Erro = { "fail", "error", "reject", "denied", "refused", "timed out", "invalid", "unable", "unsuccessful", "incorrect", "not allowed", "not accepted" };

            // Both passes below read this same list, so the SMTP replies found in the first pass
            // come before the other diagnostics.
            List<string> lstLinhas = Linhas_Log_Chilkat(sLog);
            List<string> lstDiagnostico = new List<string>();

            // 1. Respostas de falha do servidor SMTP (4xx/5xx), com prefixo tipo "DATA: " ou sem prefixo
            foreach (string sLinha in lstLinhas)
            {
                // Matches an SMTP reply code from 400 to 599 followed by a space or hyphen,
                // optionally after a label. For example, "DATA: 550 5.7.1 Rejected [x]" gives "550
                // 5.7.1 Rejected" once the trailing bracket marker is removed.
                Match oMatch_SMTP = System.Text.RegularExpressions.Regex.Match(sLinha, @"^(?:[\w\.\-]+:\s*)?([45]\d\d[ \-].+)$");
                if (oMatch_SMTP.Success)
                {
                    // Tira os marcadores entre colchetes do final da linha
                    string sMensagem_SMTP = System.Text.RegularExpressions.Regex.Replace(oMatch_SMTP.Groups[1].Value, @"\s*\[[^\]]*\]\s*$", string.Empty);
                    // A repeated reply is kept once, and the loop stops after two diagnostics.
                    if (!lstDiagnostico.Contains(sMensagem_SMTP))
                        lstDiagnostico.Add(sMensagem_SMTP);
                }

                if (lstDiagnostico.Count == 2) break;
            }

            // 2. Completa com as linhas que claramente sinalizam erro
            foreach (string sLinha in lstLinhas)
            {
                // The second pass adds lines only while fewer than two diagnostics have been
                // found.
                if (lstDiagnostico.Count == 2) break;

                // Section markers, labels ending in a colon and a bare "Failed." carry no detail
                // and are skipped.
                if (sLinha.StartsWith("--") || sLinha.EndsWith(":") || sLinha.Equals("Failed.", StringComparison.OrdinalIgnoreCase))
                    continue;

                bool bIncluir;
                // A label is a word, which may contain dots or hyphens, followed by a colon and
                // whitespace. For example, "failReason: bad password" has the label failreason.
                Match oMatch_Prefixo = System.Text.RegularExpressions.Regex.Match(sLinha, @"^([\w\.\-]+):\s");

                if (oMatch_Prefixo.Success)
                {
                    // Linha rotulada: so entra se o rotulo indicar falha
                    string sPrefixo = oMatch_Prefixo.Groups[1].Value.ToLowerInvariant();
                    // A labelled line is included only when its label mentions fail, error or
                    // reason, so "failReason: ..." is included and "host: ..." is not.
                    bIncluir = sPrefixo.Contains("fail") || sPrefixo.Contains("error") || sPrefixo.Contains("reason");
                }
                else
                {
                    // Senao, so eh diagnostico se contiver alguma palavra de erro
                    string sMinuscula = sLinha.ToLowerInvariant();
                    bIncluir = strPalavras_Erro.Any(p => sMinuscula.Contains(p));
                }

                // A line that contains, or is contained in, an existing diagnostic is skipped,
                // which keeps an SMTP reply from appearing twice.
                if (bIncluir && !lstDiagnostico.Any(d => sLinha.Contains(d) || d.Contains(sLinha)))
                    lstDiagnostico.Add(sLinha);
            }

            // Sem diagnostico: mostra o log inteiro do Chilkat (melhor que uma caixa vazia)
            string sResumo;
            // Diagnostics are joined with " | " after the step name.
            if (lstDiagnostico.Count > 0)
            {
                sResumo = sEtapa + ": " + string.Join(" | ", lstDiagnostico);
            }
            else
            {
                // With no diagnostic, the whole cleaned log is joined with spaces.
                sResumo = sEtapa + ": " + string.Join(" ", lstLinhas);
            }

            // The summary is at most 400 characters, with "..." added when it is cut.
            if (sResumo.Length <= 400)
                return sResumo;

            return sResumo.Substring(0, 400) + "...";
        }


        /// <summary>
        /// Turns a failed API response into a message: the HTTP status and reason, then the
        /// response body with whitespace collapsed to single spaces and cut to 300 characters. The
        /// full resultado.ToString() follows as detail unless it equals that summary.
        /// </summary>
        private string Montar_Erro_Maildocker(EmailEnvioResultado resultado)
        {
            string sCorpo = System.Text.RegularExpressions.Regex.Replace(resultado.ResponseBody ?? string.Empty, @"\s+", " ").Trim();
            if (sCorpo.Length > 300)
                sCorpo = sCorpo.Substring(0, 300) + "...";

            // For example, status 401 with reason Unauthorized gives "... HTTP 401 Unauthorized",
            // followed by " - " and the body when the body is not empty.
            string sResumo = string.Format("Falha no envio pelo Maildocker: HTTP {0} {1}", resultado.StatusCode, resultado.ReasonPhrase);
            if (sCorpo.Length > 0)
                sResumo = sResumo + " - " + sCorpo;

            // Detalhe tecnico (status + corpo cru)
            return Montar_Erro_Envio(sResumo, resultado.ToString());
        }

        /// <summary>
        /// Deletes the folder and everything in it. A failure is written to sInfo instead of being
        /// thrown, because this runs in the batch's finally block.
        /// </summary>
        private void Apagar_Pasta_Temporaria(string sPasta, StringBuilder sInfo)
        {
            try
            {
                if (Directory.Exists(sPasta))
                {
                    Directory.Delete(sPasta, true);
                }
            }
            catch (Exception ex)
            {
                sInfo.AppendLine("Não foi possível apagar a pasta temporária " + sPasta + ": " + ex.Message);
            }
        }

        /// <summary>
        /// Sends one outbox email through the shared MailMan. While its Data is in the future the
        /// email is skipped and counted as ignored. Otherwise its full content is loaded and
        /// recipients and attachments are added; the result either moves it to the sent box or
        /// records a failure. Failures Chilkat reports are recorded here, and exceptions go up to
        /// the batch loop.
        /// </summary>
        private void Enviar_Email_Chilkat(Chilkat.MailMan chilkatMailman, clsEmail_Conta objConta, clsEmail_Caixa objCaixa_Enviados, clsEmail objEmail_Atual, string sTemp_Path, ref int iQtde_Enviados, ref int iQtde_Erros, ref int iQtde_Ignorados)
        {
            // Future-dated emails are neither loaded nor sent.
            if (objEmail_Atual.Data <= DateTime.Now)
            {
                // Loads the full email, including the body and the attachment list, before
                // building the message.
                objEmail_Atual.Carregar();

                // Email
                Chilkat.Email chilkatEmail = new Chilkat.Email();
                chilkatEmail.Subject = objEmail_Atual.Assunto;
                chilkatEmail.Body = objEmail_Atual.Corpo;
                chilkatEmail.FromName = objConta.Nome_Amigavel;
                chilkatEmail.FromAddress = objConta.From;

                // Destino
                if (objEmail_Atual.Destino.IndexOf(";") == -1)
                {
                    // A single address is used as both display name and address.
                    chilkatEmail.AddTo(objEmail_Atual.Destino, objEmail_Atual.Destino);
                }
                else
                {
                    // A list containing ";" is passed whole to AddMultipleTo; CC and BCC follow
                    // the same rule below.
                    chilkatEmail.AddMultipleTo(objEmail_Atual.Destino);
                }

                if (!objEmail_Atual.Destino_CC.IsNullOrWhiteSpace())
                {
                    if (objEmail_Atual.Destino_CC.IndexOf(";") == -1)
                    {
                        chilkatEmail.AddCC(objEmail_Atual.Destino_CC, objEmail_Atual.Destino_CC);
                    }
                    else
                    {
                        chilkatEmail.AddMultipleCC(objEmail_Atual.Destino_CC);
                    }
                }
                if (!objEmail_Atual.Destino_CCO.IsNullOrWhiteSpace())
                {
                    if (objEmail_Atual.Destino_CCO.IndexOf(";") == -1)
                    {
                        chilkatEmail.AddBcc(objEmail_Atual.Destino_CCO, objEmail_Atual.Destino_CCO);
                    }
                    else
                    {
                        chilkatEmail.AddMultipleBcc(objEmail_Atual.Destino_CCO);
                    }
                }

                // Stays false if any attachment fails, so the email is not sent and stays in the
                // outbox.
                bool bProcessar_Envio = false;
                // Anexo 
                if (objEmail_Atual.Anexos.Count > 0)
                {
                    //Procurar anexos no disco
                    foreach (clsEmail_Anexo O10_objAnexo in objEmail_Atual.Anexos)
                    {
                        // Each attachment is downloaded into the batch's temporary folder under
                        // its stored name and extension.
                        Exception O10_exRetorno = CALTARIX.IO.Repositorio.Download_Arquivo(O10_objAnexo.Arquivo_Caminho, O10_objAnexo.Arquivo_Nome + O10_objAnexo.Arquivo_Extensao, sTemp_Path);
                        if (O10_exRetorno == null)
                        {
                            //Adiciona anexo ao email
                            bool biSucesso = chilkatEmail.AddFileAttachment(sTemp_Path + O10_objAnexo.Arquivo_Nome + O10_objAnexo.Arquivo_Extensao) != null;
                            // AddFileAttachment returns null on failure. The first failure records
                            // the Chilkat log and stops the attachment loop.
                            if (biSucesso) { bProcessar_Envio = true; } else { bProcessar_Envio = false; Registrar_Falha_Envio(objEmail_Atual, Montar_Erro_Chilkat(chilkatEmail.LastErrorText, "Falha ao anexar arquivo ao e-mail"), ref iQtde_Erros); break; }
                        }
                        else { bProcessar_Envio = false; Registrar_Falha_Envio(objEmail_Atual, O10_exRetorno.Message, ref iQtde_Erros); break; }
                    }
                }
                else
                {
                    // Não tem anexo 
                    bProcessar_Envio = true;
                }

                // Enviar o email
                if (bProcessar_Envio)
                {
                    // SendEmail returns false on failure, with the reason in LastErrorText.
                    bool bEnviar_Ok = chilkatMailman.SendEmail(chilkatEmail);

                    if (bEnviar_Ok)
                    {
                        // The email is moved to the sent box before the send is registered for the
                        // account.
                        objEmail_Atual.Mover_Para_Caixa(objCaixa_Enviados);
                        objEmail_Atual.Registrar_Envio(objConta);

                        iQtde_Enviados++;
                    }
                    else
                    {
                        // The summarised SMTP log becomes the email's error message and may
                        // trigger the move to the error mailbox.
                        Registrar_Falha_Envio(objEmail_Atual, Montar_Erro_Chilkat(chilkatMailman.LastErrorText, "Falha no envio SMTP"), ref iQtde_Erros);
                    }
                }
            }
            else
            {
                // The email is left in the outbox for a later run.
                iQtde_Ignorados++;
            }
        }

        /// <summary>
        /// Sends one outbox email through the HTTP mail API with the same rules as
        /// Enviar_Email_Chilkat. Future-dated emails are ignored, the email is loaded and its
        /// attachments are read from the repository. Success moves it to the sent box, and failure
        /// is recorded. Only the To list is sent, and the account's Host_SMTP, User and Password
        /// are passed to the API call.
        /// </summary>
        private void Enviar_Emaildocker(clsEmail_Conta objConta, clsEmail_Caixa objCaixa_Enviados, clsEmail objEmail_Atual, string sTemp_Path, ref int iQtde_Enviados, ref int iQtde_Erros, ref int iQtde_Ignorados)
        {
            if (objEmail_Atual.Data <= DateTime.Now)
            {
                objEmail_Atual.Carregar();

                // Destinatarios
                List<EmailContato> lstTo = new List<EmailContato>();
                // Splits on ";" and drops blank entries, so a list with an empty entry between two
                // semicolons gives two recipients, each with an empty name.
                foreach (string O10_strDestino in objEmail_Atual.Destino.Split(';'))
                {
                    if (!O10_strDestino.Trim().IsNullOrWhiteSpace())
                    {
                        lstTo.Add(new EmailContato() { Name = string.Empty, Email = O10_strDestino.Trim() });
                    }
                }

                // CC e CCO nao sao enviados por este canal
                EmailEnvioRequest O10_objEnvio = new EmailEnvioRequest();
                O10_objEnvio.Subject = objEmail_Atual.Assunto;
                O10_objEnvio.From = new EmailContato() { Name = objConta.Nome_Amigavel, Email = objConta.From };
                // The body is sent as HTML.
                O10_objEnvio.Html = objEmail_Atual.Corpo;
                O10_objEnvio.To = lstTo;

                // Anexo
                List<EmailAnexo> lstAnexos = new List<EmailAnexo>();
                // Stays false if any download fails, so the email is not sent and stays in the
                // outbox.
                bool bProcessar_Envio = false;
                if (objEmail_Atual.Anexos.Count > 0)
                {
                    //Procurar anexos no disco
                    foreach (clsEmail_Anexo O10_objAnexo in objEmail_Atual.Anexos)
                    {
                        // Each attachment is downloaded into the batch's temporary folder under
                        // its stored name and extension.
                        Exception O10_exRetorno = CALTARIX.IO.Repositorio.Download_Arquivo(O10_objAnexo.Arquivo_Caminho, O10_objAnexo.Arquivo_Nome + O10_objAnexo.Arquivo_Extensao, sTemp_Path);
                        if (O10_exRetorno == null)
                        {
                            //Adiciona anexo ao email
                            EmailAnexo O10_objAnexoEmail = new EmailAnexo();
                            // Each downloaded file is read whole and sent Base64-encoded, with its
                            // file name and a MIME type from MimeTypes.GetMimeType.
                            O10_objAnexoEmail.Content = Convert.ToBase64String(File.ReadAllBytes(sTemp_Path + O10_objAnexo.Arquivo_Nome + O10_objAnexo.Arquivo_Extensao));
                            O10_objAnexoEmail.Name = Path.GetFileName(sTemp_Path + O10_objAnexo.Arquivo_Nome + O10_objAnexo.Arquivo_Extensao);
                            O10_objAnexoEmail.Type = MimeTypes.GetMimeType(sTemp_Path + O10_objAnexo.Arquivo_Nome + O10_objAnexo.Arquivo_Extensao);
                            lstAnexos.Add(O10_objAnexoEmail);
                            bProcessar_Envio = true;
                        }
                        else { bProcessar_Envio = false; Registrar_Falha_Envio(objEmail_Atual, O10_exRetorno.Message, ref iQtde_Erros); break; }
                    }
                }
                else
                {
                    // Não tem anexo
                    bProcessar_Envio = true;
                }

                // Enviar o email
                if (bProcessar_Envio)
                {
                    // Attachments is set only when the list has entries.
                    if (lstAnexos.Count > 0) { O10_objEnvio.Attachments = lstAnexos; }
                    // The asynchronous call is awaited synchronously, so emails are sent one after
                    // another.
                    EmailEnvioResultado O10_objRetorno = EmailService.EnviarAsync(objConta.Host_SMTP, objConta.User, objConta.Password, O10_objEnvio).GetAwaiter().GetResult();

                    // Sucesso decides the outcome; the status and body are used only to build the
                    // failure message.
                    if (O10_objRetorno.Sucesso)
                    {
                        objEmail_Atual.Mover_Para_Caixa(objCaixa_Enviados);
                        objEmail_Atual.Registrar_Envio(objConta);

                        iQtde_Enviados++;
                    }
                    else
                    {
                        // The built message becomes the email's error text and may trigger the
                        // move to the error mailbox.
                        Registrar_Falha_Envio(objEmail_Atual, Montar_Erro_Maildocker(O10_objRetorno), ref iQtde_Erros);
                    }
                }
            }
            else
            {
                // Same as the SMTP path: the email stays in the outbox and is counted as ignored.
                iQtde_Ignorados++;
            }
        }

        #endregion
    }
}
