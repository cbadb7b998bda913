/*
 * Runs one background job chosen on the command line and records its start and end in the event
 * log. The constructor parses the arguments into per-service fields and validates them, so the
 * caller reads the outcome from Sucesso and Erro. Efetuar_Login has to run before
 * Executar_Servico, because it opens the token file with its PIN, checks it against the database
 * and fills the global logon fields and session that every service reads through GlobalUtil.
 * Executar_Servico then dispatches to one service method. Each service opens its own SQL
 * connection, returns true or false, fills a summary builder, and reports through the shared
 * myErro, myTipo_Log_Conclusao and myConclusao_Aviso_Sem_Itens_Com_Erro fields. From these,
 * Executar_Servico picks an information, warning or error entry.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using BriveVan.Componentes.CALTARIXEmail_IMAP;
using BriveVan.Componentes.Util;
using BriveVan.Global;
using BriveVan.Negocios.CaltaTo;
using BriveVan.Negocios.DFe.Manifesto;
using BriveVan.Objetos;
using BriveVan.Objetos.CALTARIXAdmin;
using BriveVan.Objetos.Fiscal;
using BriveVan.Objetos.NFe.Manifesto;
using BriveVan.Objetos.Repositorio;
using CALTARIX;
using CALTARIX.Extensions;
using CaltaTo.Idiomas;
using Util;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using BriveVan.Componentes.CALTARIXEmail_Maildocker;
using BriveVan.Negocios.DFe.Pre_DFe;
using BriveVan.Negocios.Disparador.RUN_TRIGGER;
using CALTARIX.Exceptions;
using BriveVan.Negocios.Backup.RUN_BACKUP;

namespace CaltaTo
{
    /// <summary>
    /// All state for one run lives in instance fields that are set during parsing and read by the
    /// service methods. myTipo_Log_Conclusao and myConclusao_Aviso_Sem_Itens_Com_Erro are never
    /// reset, so a second Executar_Servico call on the same instance would start with whatever
    /// warning state the first call left behind.
    /// </summary>
    internal class clsServico
    {
        #region Definições Gerais

        #region Constantes

        /// <summary>
        /// 8760 hours is one year, the highest value /LIMITE_HORAS accepts.
        /// </summary>
        private const int cntSENDMAIL_Max_Limite_Horas = 8760;

        /// <summary>
        /// Only the services listed here can be chosen with /SERVICE. RUN_BI is in the enum but is
        /// rejected while it is missing from this list.
        /// </summary>
        private static readonly eParametros_SERVICE[] cntServicos_Suportados =
        {
            eParametros_SERVICE.CPDADMIN,
            eParametros_SERVICE.SENDMAIL,
            eParametros_SERVICE.GETMAIL,
            eParametros_SERVICE.DFE_GETATTACH,
            eParametros_SERVICE.RUN_TRIGGER,
            eParametros_SERVICE.DFE_SENDMAIL,
            eParametros_SERVICE.RUN_BACKUP,
            eParametros_SERVICE.DFE_MANIFESTACAO,
            eParametros_SERVICE.DRUMMER_SYNC,
            eParametros_SERVICE.DFE_IMPORT_XML,
            eParametros_SERVICE.REPOSITORIO_ANEXO,
            eParametros_SERVICE.ATUALIZA_CUSTO,
            eParametros_SERVICE.GR_VENDAS
        };

        #endregion

        #region Variáveis Locais

        /// <summary>
        /// Holds false until parsing finishes and Validar_Parametros_Preenchidos returns true. It
        /// reflects parsing and validation only, never the result of a service run, which is
        /// reported through the event log.
        /// </summary>
        private bool mySucesso = false;
        /// <summary>
        /// One error text shared by parsing, validation, login and every service. Whichever code
        /// writes last wins. Executar_Servico logs this text as the error entry when a service
        /// returns false.
        /// </summary>
        private string myErro = string.Empty;
        /// <summary>
        /// Services raise this to Warning for partial failures. Executar_Servico only acts on it
        /// when the service also returned true, so a failed run is still logged as an error.
        /// </summary>
        private EventLogEntryType myTipo_Log_Conclusao = EventLogEntryType.Information;
        /// <summary>
        /// Set together with the Warning level when the warning is not about failed items, such as
        /// a quota rejection, a timeout, a missing error box or backup notices. It makes the
        /// closing entry use the "with warnings" text.
        /// </summary>
        private bool myConclusao_Aviso_Sem_Itens_Com_Erro = false;
        /// <summary>
        /// Built once in Analisar_Parametros with the PIN value masked. It is attached to every
        /// event log entry, so it must never contain the raw PIN.
        /// </summary>
        private string myLinha_Comando = string.Empty;
        /// <summary>
        /// Holds DESCONHECIDO until a supported /SERVICE value is read. Its numeric value doubles
        /// as the event log category.
        /// </summary>
        private clsServico.eParametros_SERVICE myServico = eParametros_SERVICE.DESCONHECIDO;
        /// <summary>
        /// Path of the token file. Validation requires it to exist, and Efetuar_Login opens it
        /// together with myPIN.
        /// </summary>
        private string myTOKEN = string.Empty;
        /// <summary>
        /// Needed by Efetuar_Login to open the token file. It is masked in myLinha_Comando and can
        /// also be replaced through the public PIN property.
        /// </summary>
        private string myPIN = string.Empty;

        /// <summary>
        /// Shared by DFE_MANIFESTACAO, REPOSITORIO_ANEXO and DFE_IMPORT_XML. Only its ID is filled
        /// during parsing. Validation for those services treats null as "no /FILIAL given".
        /// </summary>
        private clsFilial myFILIAL = null;
        /// <summary>
        /// Raw /REPOSITORIO_ID, /TIPO_DOC and /CAMINHO values for REPOSITORIO_ANEXO. They are
        /// passed on as given: the repository key and document type go to Insert_Repositor, and
        /// myCAMINHO is the folder whose files are processed.
        /// </summary>
        private string myID_REPOSITORIO = string.Empty;
        private string myTIPO_DOCUMENTO = string.Empty;
        private string myCAMINHO = string.Empty;

        /// <summary>
        /// ATUALIZA_CUSTO defaults: recursion check, depth calculation and the three ignore flags
        /// start on, while level zero and sale price start off. Each value also serves as the
        /// fallback when its option text is not recognised, because the parser passes the current
        /// value to Pegar_Parametro_Booleano as the default.
        /// </summary>
        private bool myATUALIZA_CUSTO_VERIFICAR_RECURSIVIDADE = true;
        private bool myATUALIZA_CUSTO_CALCULAR_PROFUNDIDADE = true;
        private bool myATUALIZA_CUSTO_NIVEL_ZERO = false;
        private bool myATUALIZA_CUSTO_PRECO_VENDA = false;
        private bool myATUALIZA_CUSTO_IGNORAR_SERVICO = true;
        private bool myATUALIZA_CUSTO_IGNORAR_F6 = true;
        private bool myATUALIZA_CUSTO_IGNORAR_CUSTO_ZERO = true;

        #endregion

        #endregion

        #region Construtor

        /// <summary>
        /// Parsing runs inside the constructor, so a new instance already carries Sucesso and Erro.
        /// Bad arguments are reported through those two properties rather than through exceptions.
        /// </summary>
        public clsServico(string[] args)
        {
            Analisar_Parametros(args);
        }

        #endregion

        #region Ações Genéricas

        #region Executar_Servico()

        /// <summary>
        /// Logs a start entry, runs exactly one service method and then logs one closing entry. The
        /// level of that entry comes from the method's return value and from myTipo_Log_Conclusao.
        /// An exception thrown by a service is not caught here, so no closing entry is written for
        /// it.
        /// </summary>
        public void Executar_Servico()
        {
            bool bSucesso = false;
            // Every service method assigns a builder of its own to this out argument, so the one
            // created here is replaced before it is ever read.
            StringBuilder sInfoAdicional = new StringBuilder();
            // The service enum value is used as the event log category, so each service logs under
            // its own category number.
            short iCategoria = Convert.ToInt16(myServico);

            Util.LogEventos.Registrar_Log(
                string.Format(Mensagens.Msg_Info_Servico_Iniciado, myServico.ToString(), DateTime.Now.ToString()),
                myLinha_Comando, EventLogEntryType.Information, iCategoria);

            // DESCONHECIDO and RUN_BI have no case. bSucesso stays false, and the error branch
            // logs myErro if parsing already set it, or else the generic no-reason message.
            switch (myServico)
            {
                case eParametros_SERVICE.CPDADMIN:
                    bSucesso = Executar_Servico_CPDADMIN(out sInfoAdicional);
                    break;
                case eParametros_SERVICE.SENDMAIL:
                    bSucesso = Executar_Servico_SENDMAIL(out sInfoAdicional);
                    break;
                case eParametros_SERVICE.GETMAIL:
                    bSucesso = Executar_Servico_GETMAIL(out sInfoAdicional);
                    break;
                case eParametros_SERVICE.DFE_GETATTACH:
                    bSucesso = Executar_Servico_DFE_GETATTACH(out sInfoAdicional);
                    break;
                case eParametros_SERVICE.RUN_TRIGGER:
                    // null is passed as the parameter dictionary. The trigger is identified by
                    // myID_TRIGGER, and myEMAIL_TO is passed along with it.
                    bSucesso = Executar_Servico_RUN_TRIGGER(null, out sInfoAdicional);
                    break;
                case eParametros_SERVICE.RUN_BACKUP:
                    bSucesso = Executar_Servico_RUN_BACKUP(out sInfoAdicional);
                    break;
                case eParametros_SERVICE.DFE_SENDMAIL:
                    bSucesso = Executar_Servico_DFE_SENDMAIL(out sInfoAdicional);
                    break;
                case eParametros_SERVICE.DFE_MANIFESTACAO:
                    bSucesso = Executar_Servico_DFE_MANIFESTACAO(out sInfoAdicional);
                    break;
                case eParametros_SERVICE.DRUMMER_SYNC:
                    bSucesso = Executar_Servico_DRUMMER_SYNC(out sInfoAdicional);
                    break;
                case eParametros_SERVICE.DFE_IMPORT_XML:
                    bSucesso = Executar_Servico_DFE_IMPORT_XML(out sInfoAdicional);
                    break;
                case eParametros_SERVICE.REPOSITORIO_ANEXO:
                    bSucesso = Executar_Servico_REPOSITORIO_ANEXO(out sInfoAdicional);
                    break;
                case eParametros_SERVICE.ATUALIZA_CUSTO:
                    bSucesso = Executar_Servico_ATUALIZA_CUSTO(out sInfoAdicional);
                    break;
                case eParametros_SERVICE.GR_VENDAS:
                    bSucesso = Executar_Servico_GR_VENDAS(out sInfoAdicional);
                    break;
            }

            // A run that succeeds but flagged a warning is logged as a warning.
            // myConclusao_Aviso_Sem_Itens_Com_Erro chooses the "with warnings" text instead of
            // "with errors" when no item actually failed.
            if (bSucesso && myTipo_Log_Conclusao == EventLogEntryType.Warning)
            {
                string sMensagem = myConclusao_Aviso_Sem_Itens_Com_Erro
                    ? Mensagens.Msg_Aviso_Servico_Finalizado_Com_Avisos
                    : Mensagens.Msg_Aviso_Servico_Finalizado_Com_Erros;
                Util.LogEventos.Registrar_Log(
                    string.Format(sMensagem, myServico.ToString(), DateTime.Now.ToString(), sInfoAdicional.ToString()),
                    myLinha_Comando, EventLogEntryType.Warning, iCategoria);
            }
            else if (bSucesso)
            {
                // A service that leaves its summary empty, such as DRUMMER_SYNC, gets the short
                // "finished" message. Any summary text switches to the _Ex format, which appends
                // that text.
                string sMensagem = string.IsNullOrWhiteSpace(sInfoAdicional.ToString())
                    ? string.Format(Mensagens.Msg_Info_Servico_Finalizado, myServico.ToString(), DateTime.Now.ToString())
                    : string.Format(Mensagens.Msg_Info_Servico_Finalizado_Ex, myServico.ToString(), DateTime.Now.ToString(), sInfoAdicional.ToString());
                Util.LogEventos.Registrar_Log(sMensagem, myLinha_Comando, EventLogEntryType.Information, iCategoria);
            }
            else
            {
                // If a service failed without setting a reason, a generic message is used so the
                // error log is never empty.
                if (string.IsNullOrWhiteSpace(myErro))
                    myErro = string.Format(Mensagens.Msg_Erro_Servico_Sem_Motivo, myServico.ToString(), DateTime.Now.ToString());
                Util.LogEventos.Registrar_Log(myErro, myLinha_Comando, EventLogEntryType.Error, iCategoria);
            }
        }

        #endregion

        #region Executar_Servico_ATUALIZA_CUSTO()

        /// <summary>
        /// Copies the seven option flags into the parameter object and runs the cost update on a
        /// fresh connection. Processar reports a failure by returning an exception rather than
        /// throwing one. On success, the counters and the duration are read back from that same
        /// parameter object.
        /// </summary>
        private bool Executar_Servico_ATUALIZA_CUSTO(out StringBuilder sInfoAdicional)
        {
            sInfoAdicional = new StringBuilder();
            bool bSucesso;

            ConexaoSqlClient objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);

            BriveVan.Negocios.Producao.Custo.Atualizacao_Custo_Parametros objParametros =
                new BriveVan.Negocios.Producao.Custo.Atualizacao_Custo_Parametros();
            objParametros.Verificar_Recursividade = myATUALIZA_CUSTO_VERIFICAR_RECURSIVIDADE;
            objParametros.Calcular_Profundidade = myATUALIZA_CUSTO_CALCULAR_PROFUNDIDADE;
            objParametros.Incluir_Nivel_Zero = myATUALIZA_CUSTO_NIVEL_ZERO;
            objParametros.Atualizar_Preco_Venda = myATUALIZA_CUSTO_PRECO_VENDA;
            objParametros.Ignorar_Servico = myATUALIZA_CUSTO_IGNORAR_SERVICO;
            objParametros.Ignorar_Descartavel_F6 = myATUALIZA_CUSTO_IGNORAR_F6;
            objParametros.Ignorar_Custo_Zero = myATUALIZA_CUSTO_IGNORAR_CUSTO_ZERO;
            // These three fixed strings label the entries the cost update writes in its own log,
            // so runs started from this program can be told apart from other callers.
            objParametros.LOG_Fonte = "Reprocesso de Custo (CaltaTo)";
            objParametros.LOG_Observacoes = "CaltaTo.clsServico.Executar_Servico_ATUALIZA_CUSTO()";
            objParametros.LOG_Origem = "CaltaTo";

            BriveVan.Negocios.Producao.Custo.Atualizacao_Custo objAtualizacao =
                new BriveVan.Negocios.Producao.Custo.Atualizacao_Custo(GlobalUtil.Sessao.Sessao_Atual, objConexao);
            Exception exErro = objAtualizacao.Processar(objParametros);

            if (exErro == null)
            {
                bSucesso = true;
                // "N0" formats with group separators and no decimals in the current culture, so
                // 1234 products appear as 1,234 or 1.234 depending on the machine's culture.
                sInfoAdicional.AppendLine("Produtos com o custo de reposição atualizado: " + objParametros.Produtos_Atualizados.ToString("N0"));
                sInfoAdicional.AppendLine("Profundidade máxima das estruturas: " + objParametros.Nivel_Maximo.ToString("N0"));
                sInfoAdicional.AppendLine("Duração: " + objParametros.Duracao.ToString(@"hh\:mm\:ss"));
            }
            else
            {
                bSucesso = false;
                myErro = exErro.Message;
            }

            // Closes the connection on both outcomes. This line is reached only after Processar
            // has returned.
            objConexao.Fechar();

            return bSucesso;
        }

        #endregion

        #endregion

        #region Parâmetros de Linha de Comando

        #region Enum eParametros

        /// <summary>
        /// An option name on the command line is "/" plus the member name, so renaming a member
        /// changes which option is accepted. The numeric values play no part in parsing. The same
        /// holds for every eParametros_* enum below.
        /// </summary>
        private enum eParametros
        {
            TOKEN,
            PIN,
            SERVICE
        }

        #endregion

        #region Enum eParametros_SERVICE

        /// <summary>
        /// The numeric value of each member becomes the event log category in Executar_Servico:
        /// CPDADMIN is 1, SENDMAIL 2, RUN_BACKUP 3, and so on up to GR_VENDAS at 14. Inserting or
        /// reordering members therefore changes the category numbers that existing log filters rely
        /// on.
        /// </summary>
        private enum eParametros_SERVICE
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
            RUN_BI,
            DFE_IMPORT_XML,
            REPOSITORIO_ANEXO,
            ATUALIZA_CUSTO,
            GR_VENDAS
        }

        #endregion

        #region Enum eParametros_SENDMAIL

        /// <summary>
        /// Accepted options are /IDCONTA, /LIMITE_TENTATIVAS and /LIMITE_HORAS. Only /IDCONTA is
        /// required, and both limits fall back to the field defaults of 10 attempts and 24 hours.
        /// </summary>
        private enum eParametros_SENDMAIL
        {
            IDCONTA = 1,
            LIMITE_TENTATIVAS = 2,
            LIMITE_HORAS = 3
        }

        /// <summary>PARAMETRO OBSOLETO: manter aqui para que SENDMAIL continue aceitando tanto a chave da conta como o parâmetro renomeado.</summary>
        private enum eParametros_OBSOLETO
        {
            /// <summary>
            /// The member name gives the alias /SENDMAIL_IDCONTA. Both it and /IDCONTA fill
            /// myID_CONTA, so if both are given, the one that comes later on the line wins.
            /// </summary>
            SENDMAIL_IDCONTA = 1
        }

        #endregion

        #region Enum eParametros_GETMAIL

        /// <summary>
        /// All three GETMAIL options are required by validation: the account, a positive message
        /// count and the remote folder name.
        /// </summary>
        private enum eParametros_GETMAIL
        {
            IDCONTA = 1,
            QTDE_MSG = 2,
            CAIXA_REMOTA = 3
        }

        #endregion

        #region Enum eParametros_DFE_GETATTACH

        /// <summary>
        /// All three are required. /CAMINHO_LOCAL must name an existing folder, and the count must
        /// be positive.
        /// </summary>
        private enum eParametros_DFE_GETATTACH
        {
            IDCONTA = 1,
            QTDE_ANEXOS = 2,
            CAMINHO_LOCAL = 3
        }

        #endregion

        #region Enum eParametros_DFE_SENDMAIL

        /// <summary>
        /// /DFE_TIPO_EMAIL takes the number 0 or 1, and /QTDE_DIAS takes a positive number of days.
        /// </summary>
        private enum eParametros_DFE_SENDMAIL
        {
            DFE_TIPO_EMAIL = 1,
            QTDE_DIAS = 2,
        }

        #endregion

        #region Enum eParametros_RUN_TRIGGER

        /// <summary>
        /// /IDTRIGGER is required and must be a GUID. /EMAIL_TO is optional and is handed to the
        /// trigger as given.
        /// </summary>
        private enum eParametros_RUN_TRIGGER
        {
            IDTRIGGER = 1,
            EMAIL_TO = 2
        }

        #endregion

        #region Enum eParametros_RUN_BACKUP

        /// <summary>
        /// /IDBACKUP is required and must be a GUID. /TEST may be given with no value, and
        /// /EMAIL_TO is optional.
        /// </summary>
        private enum eParametros_RUN_BACKUP
        {
            IDBACKUP = 1,
            TEST = 2,
            EMAIL_TO = 3
        }

        #endregion

        #region Enum eParametros_DFE_MANIFESTACAO

        /// <summary>
        /// /TIPO_EVENTO takes the integer value of an eDFE_MANIFESTACAO_TIPO member. /FILIAL takes
        /// the branch ID.
        /// </summary>
        private enum eParametros_DFE_MANIFESTACAO
        {
            TIPO_EVENTO = 1,
            FILIAL = 2
        }

        #endregion

        #region Enum eParametros_REPOSITORIO_ANEXO

        /// <summary>
        /// The options are /REPOSITORIO_ID, /TIPO_DOC, /CAMINHO and /FILIAL. Only /FILIAL is
        /// checked during validation.
        /// </summary>
        private enum eParametros_REPOSITORIO_ANEXO
        {
            REPOSITORIO_ID = 1,
            TIPO_DOC = 3,
            CAMINHO = 4,
            FILIAL = 5
        }

        #endregion

        #region Enum eParametros_DFE_IMPORT_XML

        /// <summary>
        /// /FILIAL and /CAMINHO_LOCAL share their names with options of other services and fill the
        /// same fields. Only the block of the chosen service reads them.
        /// </summary>
        private enum eParametros_DFE_IMPORT_XML
        {
            FILIAL = 1,
            CAMINHO_LOCAL = 2
        }

        #endregion

        #region Enum eParametros_ATUALIZA_CUSTO

        /// <summary>
        /// Every option is optional. Each one takes a yes/no text in the forms that
        /// Pegar_Parametro_Booleano accepts.
        /// </summary>
        private enum eParametros_ATUALIZA_CUSTO
        {
            VERIFICAR_RECURSIVIDADE = 1,
            CALCULAR_PROFUNDIDADE = 2,
            NIVEL_ZERO = 3,
            PRECO_VENDA = 4,
            IGNORAR_SERVICO = 5,
            IGNORAR_F6 = 6,
            IGNORAR_CUSTO_ZERO = 7
        }

        #endregion

        #region Enum eParametros_GR_VENDAS

        /// <summary>
        /// /META takes a list of goal scheme IDs, /ANO a year and /MES_FINAL a month number.
        /// /INCLUIR_MES_CORRENTE takes a yes/no text.
        /// </summary>
        private enum eParametros_GR_VENDAS
        {
            META = 1,
            ANO = 2,
            MES_FINAL = 3,
            INCLUIR_MES_CORRENTE = 4
        }

        #endregion

        #region Analisar_Parametros()

        /// <summary>
        /// Runs two passes over the arguments. The first builds the masked command line for
        /// logging. The second fills the fields, option by option. Parsing stops at the first
        /// unknown option, unknown service or option with a missing value, setting myErro. When
        /// parsing succeeds, validation decides Sucesso.
        /// </summary>
        private void Analisar_Parametros(string[] args)
        {
            // With no arguments at all, the method leaves myLinha_Comando empty and all fields at
            // their defaults.
            if (args.Length == 0)
            {
                mySucesso = false;
                myErro = Mensagens.Msg_Erro_Nenhum_Parametro;
                return;
            }

            // Monta a linha de comando para o log, ocultando o valor do PIN
            string sAnterior = string.Empty;
            // For example, "/TOKEN a.tok /PIN x /SERVICE SENDMAIL" is logged as "/TOKEN a.tok /PIN
            // ****** /SERVICE SENDMAIL". The mask is always six asterisks, whatever the length of
            // the PIN.
            foreach (string sArg in args)
            {
                // The argument after /PIN is logged as asterisks so the PIN never reaches the
                // event log. The check looks at the previous argument, so it holds wherever /PIN
                // appears on the line.
                if (sAnterior.ToUpper() == "/" + eParametros.PIN.ToString())
                    myLinha_Comando += " ******";
                else
                    myLinha_Comando = myLinha_Comando + " " + sArg;
                sAnterior = sArg;
            }
            // The loop puts a space before every argument, the first one included, so Trim removes
            // the leading space.
            myLinha_Comando = myLinha_Comando.Trim();

            bool bValido = true;
            string sOpcao = string.Empty;
            // Second pass, which does the real parsing. An argument starting with "/" opens an
            // option, and the next argument is its value. An option followed directly by another
            // option is checked by Tratar_Opcao_Sem_Valor. Values are matched first against the
            // general options and then against the options of the service chosen so far.
            foreach (string sArg in args)
            {
                // Any argument that begins with "/" is taken as an option name, so a value
                // starting with "/" cannot be passed.
                if (sArg.StartsWith("/"))
                {
                    // sOpcao still holds the previous option only when that option got no value,
                    // because using up a value clears it further down. So this checks the option
                    // before the new one.
                    if (!Tratar_Opcao_Sem_Valor(sOpcao))
                    {
                        bValido = false;
                        break;
                    }
                    // Option names are upper-cased, so /token and /TOKEN are the same. Values keep
                    // their original case.
                    sOpcao = sArg.ToUpper();
                    continue;
                }

                string sChave = sOpcao.ToUpper();
                bool bReconhecido = false;

                // The general options are tested first, so /TOKEN, /PIN and /SERVICE always take
                // priority over any service option with the same name.
                if (sChave == "/" + eParametros.TOKEN.ToString())
                {
                    myTOKEN = sArg;
                    bReconhecido = true;
                }
                else if (sChave == "/" + eParametros.PIN.ToString())
                {
                    myPIN = sArg;
                    bReconhecido = true;
                }
                else if (sChave == "/" + eParametros.SERVICE.ToString())
                {
                    bReconhecido = true;
                    bool bServico_Valido = false;
                    // The value is upper-cased before the comparison, so "/SERVICE sendmail"
                    // selects SENDMAIL. "/SERVICE RUN_BI" fails here, because RUN_BI is not in the
                    // list.
                    foreach (eParametros_SERVICE eServico in cntServicos_Suportados)
                    {
                        if (sArg.ToUpper() == eServico.ToString())
                        {
                            // A second /SERVICE replaces the first one. Values already stored for
                            // the earlier service stay in their fields.
                            myServico = eServico;
                            bServico_Valido = true;
                            break;
                        }
                    }
                    if (!bServico_Valido)
                    {
                        mySucesso = false;
                        myErro = string.Format(Mensagens.Msg_Erro_Servico_Desconhecido, sArg);
                        bValido = false;
                        break;
                    }
                }

                // Service options are only recognised once /SERVICE has been read. An option given
                // before /SERVICE is reported as unknown.
                if (myServico == eParametros_SERVICE.SENDMAIL && !bReconhecido)
                {
                    // Either name fills myID_CONTA.
                    if (sChave == "/" + eParametros_OBSOLETO.SENDMAIL_IDCONTA.ToString() ||
                        sChave == "/" + eParametros_SENDMAIL.IDCONTA.ToString())
                    {
                        myID_CONTA = sArg;
                        bReconhecido = true;
                    }
                    else if (sChave == "/" + eParametros_SENDMAIL.LIMITE_TENTATIVAS.ToString())
                    {
                        // A value that does not parse becomes -1, so
                        // Validar_Parametros_Preenchidos rejects it instead of silently using 0.
                        if (!int.TryParse(sArg, out mySENDMAIL_LIMITE_TENTATIVAS))
                            mySENDMAIL_LIMITE_TENTATIVAS = -1;
                        bReconhecido = true;
                    }
                    else if (sChave == "/" + eParametros_SENDMAIL.LIMITE_HORAS.ToString())
                    {
                        if (!int.TryParse(sArg, out mySENDMAIL_LIMITE_HORAS))
                            mySENDMAIL_LIMITE_HORAS = -1;
                        bReconhecido = true;
                    }
                }

                // GETMAIL options. The quantity turns into 0 when it cannot be parsed, and
                // validation rejects that.
                if (myServico == eParametros_SERVICE.GETMAIL && !bReconhecido)
                {
                    if (sChave == "/" + eParametros_GETMAIL.IDCONTA.ToString())
                    {
                        myID_CONTA = sArg;
                        bReconhecido = true;
                    }
                    else if (sChave == "/" + eParametros_GETMAIL.QTDE_MSG.ToString())
                    {
                        // A value that does not parse becomes 0, which validation rejects as an
                        // invalid quantity.
                        if (!int.TryParse(sArg, out myQTDE_MSG))
                            myQTDE_MSG = 0;
                        bReconhecido = true;
                    }
                    else if (sChave == "/" + eParametros_GETMAIL.CAIXA_REMOTA.ToString())
                    {
                        myCAIXA_REMOTA = sArg;
                        bReconhecido = true;
                    }
                }

                if (myServico == eParametros_SERVICE.DFE_GETATTACH && !bReconhecido)
                {
                    if (sChave == "/" + eParametros_DFE_GETATTACH.IDCONTA.ToString())
                    {
                        myID_CONTA = sArg;
                        bReconhecido = true;
                    }
                    else if (sChave == "/" + eParametros_DFE_GETATTACH.QTDE_ANEXOS.ToString())
                    {
                        // A non-numeric count becomes 0, which validation rejects as an invalid
                        // number of attachments.
                        if (!int.TryParse(sArg, out myQTDE_ANEXOS))
                            myQTDE_ANEXOS = 0;
                        bReconhecido = true;
                    }
                    else if (sChave == "/" + eParametros_DFE_GETATTACH.CAMINHO_LOCAL.ToString())
                    {
                        myCAMINHO_LOCAL = sArg;
                        bReconhecido = true;
                    }
                }

                if (myServico == eParametros_SERVICE.RUN_TRIGGER && !bReconhecido)
                {
                    // Kept as raw text here. Validation checks it as a GUID, and RUN_TRIGGER
                    // passes the same text on to the trigger lookup.
                    if (sChave == "/" + eParametros_RUN_TRIGGER.IDTRIGGER.ToString())
                    {
                        myID_TRIGGER = sArg;
                        bReconhecido = true;
                    }
                    else if (sChave == "/" + eParametros_RUN_TRIGGER.EMAIL_TO.ToString())
                    {
                        myEMAIL_TO = sArg;
                        bReconhecido = true;
                    }
                }

                if (myServico == eParametros_SERVICE.RUN_BACKUP && !bReconhecido)
                {
                    if (sChave == "/" + eParametros_RUN_BACKUP.IDBACKUP.ToString())
                    {
                        myID_BACKUP = sArg;
                        bReconhecido = true;
                    }
                    else if (sChave == "/" + eParametros_RUN_BACKUP.TEST.ToString())
                    {
                        // The raw /TEST text is kept so that validation can reject a value it
                        // cannot read. It becomes myBACKUP_TESTE only after that check.
                        myBACKUP_TESTE_TEXTO = sArg;
                        bReconhecido = true;
                    }
                    else if (sChave == "/" + eParametros_RUN_BACKUP.EMAIL_TO.ToString())
                    {
                        myBACKUP_EMAIL_TO = sArg;
                        bReconhecido = true;
                    }
                }

                if (myServico == eParametros_SERVICE.DFE_SENDMAIL && !bReconhecido)
                {
                    if (sChave == "/" + eParametros_DFE_SENDMAIL.DFE_TIPO_EMAIL.ToString())
                    {
                        // For example, "abc" becomes -1 and "5" is cast to 5. Both are rejected
                        // later, because validation accepts only 0 and 1.
                        int iTipo;
                        if (int.TryParse(sArg, out iTipo))
                            myDFe_Tipo_Email = (BriveVan.Objetos.clsNota_Fiscal_Propria_Email.eTipo_Email)iTipo;
                        else
                            myDFe_Tipo_Email = (BriveVan.Objetos.clsNota_Fiscal_Propria_Email.eTipo_Email)(-1);
                        bReconhecido = true;
                    }
                    else if (sChave == "/" + eParametros_DFE_SENDMAIL.QTDE_DIAS.ToString())
                    {
                        if (!int.TryParse(sArg, out myQTDE_DIAS))
                            myQTDE_DIAS = 0;
                        bReconhecido = true;
                    }
                }

                if (myServico == eParametros_SERVICE.DFE_MANIFESTACAO && !bReconhecido)
                {
                    // "/TIPO_EVENTO 9" parses and is cast to 9, which matches no member. It gets
                    // through this step and is then rejected by validation as unsupported. "-1"
                    // maps to Desconhecido and is rejected as invalid.
                    if (sChave == "/" + eParametros_DFE_MANIFESTACAO.TIPO_EVENTO.ToString())
                    {
                        try
                        {
                            // Convert.ToInt32 throws on a value that is not a number, so such a
                            // value falls back to Desconhecido, which validation rejects.
                            myDFEe_Tipo_Evento_Manifestacao = (eDFE_MANIFESTACAO_TIPO)Convert.ToInt32(sArg);
                        }
                        catch
                        {
                            myDFEe_Tipo_Evento_Manifestacao = eDFE_MANIFESTACAO_TIPO.Desconhecido;
                        }
                        bReconhecido = true;
                    }
                    else if (sChave == "/" + eParametros_DFE_MANIFESTACAO.FILIAL.ToString())
                    {
                        // This object only carries the ID. The branch office is loaded again with
                        // a real connection when the service runs.
                        myFILIAL = new clsFilial(GlobalUtil.Sessao.Sessao_Atual) { ID = sArg };
                        bReconhecido = true;
                    }
                }

                if (myServico == eParametros_SERVICE.REPOSITORIO_ANEXO && !bReconhecido)
                {
                    if (sChave == "/" + eParametros_REPOSITORIO_ANEXO.REPOSITORIO_ID.ToString())
                    {
                        myID_REPOSITORIO = sArg;
                        bReconhecido = true;
                    }
                    else if (sChave == "/" + eParametros_REPOSITORIO_ANEXO.FILIAL.ToString())
                    {
                        // Same handling as for DFE_MANIFESTACAO: only the ID is stored here, and
                        // the service loads the branch again when it runs.
                        myFILIAL = new clsFilial(GlobalUtil.Sessao.Sessao_Atual) { ID = sArg };
                        bReconhecido = true;
                    }
                    else if (sChave == "/" + eParametros_REPOSITORIO_ANEXO.TIPO_DOC.ToString())
                    {
                        myTIPO_DOCUMENTO = sArg;
                        bReconhecido = true;
                    }
                    else if (sChave == "/" + eParametros_REPOSITORIO_ANEXO.CAMINHO.ToString())
                    {
                        myCAMINHO = sArg;
                        bReconhecido = true;
                    }
                }

                if (myServico == eParametros_SERVICE.DFE_IMPORT_XML && !bReconhecido)
                {
                    if (sChave == "/" + eParametros_DFE_IMPORT_XML.FILIAL.ToString())
                    {
                        // Only the ID is kept. DFE_IMPORT_XML loads the branch again on its own
                        // connection before importing.
                        myFILIAL = new clsFilial(GlobalUtil.Sessao.Sessao_Atual) { ID = sArg };
                        bReconhecido = true;
                    }
                    else if (sChave == "/" + eParametros_DFE_IMPORT_XML.CAMINHO_LOCAL.ToString())
                    {
                        myCAMINHO_LOCAL = sArg;
                        bReconhecido = true;
                    }
                }

                if (myServico == eParametros_SERVICE.ATUALIZA_CUSTO && !bReconhecido)
                {
                    // The current value is passed as the default, so text that is not recognised
                    // leaves the default unchanged without any error. "/NIVEL_ZERO talvez" keeps
                    // false, while "/NIVEL_ZERO sim" sets true. The same applies to the other six
                    // flags.
                    if (sChave == "/" + eParametros_ATUALIZA_CUSTO.VERIFICAR_RECURSIVIDADE.ToString())
                    {
                        myATUALIZA_CUSTO_VERIFICAR_RECURSIVIDADE = Pegar_Parametro_Booleano(sArg, myATUALIZA_CUSTO_VERIFICAR_RECURSIVIDADE);
                        bReconhecido = true;
                    }
                    else if (sChave == "/" + eParametros_ATUALIZA_CUSTO.CALCULAR_PROFUNDIDADE.ToString())
                    {
                        myATUALIZA_CUSTO_CALCULAR_PROFUNDIDADE = Pegar_Parametro_Booleano(sArg, myATUALIZA_CUSTO_CALCULAR_PROFUNDIDADE);
                        bReconhecido = true;
                    }
                    else if (sChave == "/" + eParametros_ATUALIZA_CUSTO.NIVEL_ZERO.ToString())
                    {
                        myATUALIZA_CUSTO_NIVEL_ZERO = Pegar_Parametro_Booleano(sArg, myATUALIZA_CUSTO_NIVEL_ZERO);
                        bReconhecido = true;
                    }
                    else if (sChave == "/" + eParametros_ATUALIZA_CUSTO.PRECO_VENDA.ToString())
                    {
                        myATUALIZA_CUSTO_PRECO_VENDA = Pegar_Parametro_Booleano(sArg, myATUALIZA_CUSTO_PRECO_VENDA);
                        bReconhecido = true;
                    }
                    else if (sChave == "/" + eParametros_ATUALIZA_CUSTO.IGNORAR_SERVICO.ToString())
                    {
                        myATUALIZA_CUSTO_IGNORAR_SERVICO = Pegar_Parametro_Booleano(sArg, myATUALIZA_CUSTO_IGNORAR_SERVICO);
                        bReconhecido = true;
                    }
                    else if (sChave == "/" + eParametros_ATUALIZA_CUSTO.IGNORAR_F6.ToString())
                    {
                        myATUALIZA_CUSTO_IGNORAR_F6 = Pegar_Parametro_Booleano(sArg, myATUALIZA_CUSTO_IGNORAR_F6);
                        bReconhecido = true;
                    }
                    else if (sChave == "/" + eParametros_ATUALIZA_CUSTO.IGNORAR_CUSTO_ZERO.ToString())
                    {
                        myATUALIZA_CUSTO_IGNORAR_CUSTO_ZERO = Pegar_Parametro_Booleano(sArg, myATUALIZA_CUSTO_IGNORAR_CUSTO_ZERO);
                        bReconhecido = true;
                    }
                }

                if (myServico == eParametros_SERVICE.GR_VENDAS && !bReconhecido)
                {
                    if (sChave == "/" + eParametros_GR_VENDAS.META.ToString())
                    {
                        // Stored as raw text. Validation splits it into myGR_VENDAS_METAS.
                        myGR_VENDAS_META = sArg;
                        bReconhecido = true;
                    }
                    else if (sChave == "/" + eParametros_GR_VENDAS.ANO.ToString())
                    {
                        // An ANO value that does not parse becomes -1. That is outside 2000..2100,
                        // and because it is not 0, validation rejects it. The same rule applies to
                        // MES_FINAL.
                        if (!int.TryParse(sArg, out myGR_VENDAS_ANO))
                            myGR_VENDAS_ANO = -1;
                        bReconhecido = true;
                    }
                    else if (sChave == "/" + eParametros_GR_VENDAS.MES_FINAL.ToString())
                    {
                        if (!int.TryParse(sArg, out myGR_VENDAS_MES_FINAL))
                            myGR_VENDAS_MES_FINAL = -1;
                        bReconhecido = true;
                    }
                    else if (sChave == "/" + eParametros_GR_VENDAS.INCLUIR_MES_CORRENTE.ToString())
                    {
                        // Text that is not recognised keeps the current value, which starts as
                        // false.
                        myGR_VENDAS_INCLUIR_MES_CORRENTE = Pegar_Parametro_Booleano(sArg, myGR_VENDAS_INCLUIR_MES_CORRENTE);
                        bReconhecido = true;
                    }
                }

                // An argument nobody recognised stops parsing. A value that came with no option
                // ahead of it gets its own message.
                if (!bReconhecido)
                {
                    // Parsing ends here, so any later arguments are neither stored nor checked.
                    mySucesso = false;
                    if (string.IsNullOrEmpty(sOpcao))
                        myErro = string.Format(Mensagens.Msg_Erro_Valor_Sem_Parametro, sArg);
                    else
                        myErro = string.Format(Mensagens.Msg_Erro_Parametro_Desconhecido, sOpcao);
                    bValido = false;
                    break;
                }

                // The value has been used up. Clearing the option means the next bare value is
                // reported as having no option.
                sOpcao = string.Empty;
            }

            // Checks the last option on the line, which may have been given without a value.
            if (bValido && !Tratar_Opcao_Sem_Valor(sOpcao))
                bValido = false;

            // Sucesso is set only here or at the error returns. While parsing is still under way,
            // it stays false.
            if (bValido)
                mySucesso = Validar_Parametros_Preenchidos();
        }

        #endregion

        #region Tratar_Opcao_Sem_Valor()

        /// <summary>
        /// Returns false only for RUN_BACKUP, where every option except /TEST must have a value.
        /// Other services accept an option with no value and ignore it.
        /// </summary>
        private bool Tratar_Opcao_Sem_Valor(string sOpcao)
        {
            // An empty value means no option is pending: either nothing has been read yet, or the
            // last option already received its value.
            if (string.IsNullOrEmpty(sOpcao))
                return true;

            // Only RUN_BACKUP is strict about options with no value. For example, /IDBACKUP with
            // nothing after it must not run a backup.
            if (myServico != eParametros_SERVICE.RUN_BACKUP)
                return true;

            // /TEST pode ser informado sozinho, equivalendo a /TEST 1
            if (sOpcao == "/" + eParametros_RUN_BACKUP.TEST.ToString())
            {
                // Both "/IDBACKUP k /TEST" and "/TEST /IDBACKUP k" end with the text "1", which
                // validation turns into true. This only works when /SERVICE RUN_BACKUP appeared
                // earlier on the line, because the check above needs myServico to be RUN_BACKUP
                // already.
                myBACKUP_TESTE_TEXTO = "1";
                return true;
            }

            // Sets the failure state itself. Both callers then stop parsing and skip validation.
            mySucesso = false;
            myErro = "RUN_BACKUP: a opção " + sOpcao + " ficou sem valor. Nada foi executado. Confira a linha de comando na tela do perfil.";
            return false;
        }

        #endregion

        #region Validar_Parametros_Preenchidos()

        /// <summary>
        /// Checks run in a fixed order and stop at the first failure, so only one reason is ever
        /// reported. The general checks come first, then the checks for the chosen service. Some
        /// values are also normalised here: folders get a trailing backslash, the /TEST text
        /// becomes myBACKUP_TESTE and the /META text becomes myGR_VENDAS_METAS.
        /// </summary>
        private bool Validar_Parametros_Preenchidos()
        {
            if (myServico == eParametros_SERVICE.DESCONHECIDO)
            {
                myErro = Mensagens.Msg_Erro_Nenhum_Servico;
                return false;
            }

            if (string.IsNullOrWhiteSpace(myTOKEN))
            {
                myErro = Mensagens.Msg_Erro_Nenhum_Token;
                return false;
            }

            // File.Exists resolves a relative path against the current directory. It returns false
            // for a folder, and also when the file cannot be reached.
            if (!File.Exists(myTOKEN))
            {
                myErro = string.Format(Mensagens.Msg_Erro_Token_Nao_Encontrado, myTOKEN);
                return false;
            }

            if (string.IsNullOrWhiteSpace(myPIN))
            {
                myErro = Mensagens.Msg_Erro_Nenhum_PIN;
                return false;
            }

            if (myServico == eParametros_SERVICE.SENDMAIL)
            {
                // The limit checks that follow accept 0. "/LIMITE_TENTATIVAS 0" turns off moving
                // to the error box, and "/LIMITE_HORAS 0" lets the attempt count decide alone.
                // "/LIMITE_HORAS 9000" is rejected.
                if (string.IsNullOrWhiteSpace(myID_CONTA))
                {
                    myErro = Mensagens.Msg_Erro_SENDMAIL_Conta_Nao_Informada;
                    return false;
                }
                // LIMITE_HORAS is limited to 0..8760, one year. Negative values are the markers
                // set for values that did not parse.
                if (mySENDMAIL_LIMITE_TENTATIVAS < 0 || mySENDMAIL_LIMITE_HORAS < 0 ||
                    mySENDMAIL_LIMITE_HORAS > cntSENDMAIL_Max_Limite_Horas)
                {
                    myErro = Mensagens.Msg_Erro_SENDMAIL_Limite_Invalido;
                    return false;
                }
            }

            if (myServico == eParametros_SERVICE.GETMAIL)
            {
                if (string.IsNullOrWhiteSpace(myID_CONTA))
                {
                    myErro = Mensagens.Msg_Erro_GETMAIL_Conta_Nao_Informada;
                    return false;
                }
                // Zero or a negative number is rejected, which also covers a value that did not
                // parse.
                if (myQTDE_MSG <= 0)
                {
                    myErro = Mensagens.Msg_Erro_GETMAIL_Qtde_Msg_Invalida;
                    return false;
                }
                if (string.IsNullOrWhiteSpace(myCAIXA_REMOTA))
                {
                    myErro = Mensagens.Msg_Erro_GETMAIL_Caixa_Remota_Nao_Informada;
                    return false;
                }
            }

            if (myServico == eParametros_SERVICE.DFE_GETATTACH)
            {
                if (string.IsNullOrWhiteSpace(myID_CONTA))
                {
                    myErro = Mensagens.Msg_Erro_DFE_GETATTACH_Conta_Nao_Informada;
                    return false;
                }
                if (myQTDE_ANEXOS <= 0)
                {
                    myErro = Mensagens.Msg_Erro_DFE_GETATTACH_Qtde_Anexos_Invalida;
                    return false;
                }
                // The folder must already exist when validation runs. It is not created here.
                if (string.IsNullOrWhiteSpace(myCAMINHO_LOCAL) || !Directory.Exists(myCAMINHO_LOCAL))
                {
                    myErro = string.Format(Mensagens.Msg_Info_DFE_GETATTACH_Caminho_Invalido, myCAMINHO_LOCAL);
                    return false;
                }
                // A trailing backslash is added because other code builds file paths from this
                // folder by concatenation. The same happens for DFE_IMPORT_XML.
                if (myCAMINHO_LOCAL.CALTARIX_Pegar_Direita(1) != "\\")
                    myCAMINHO_LOCAL += "\\";
            }

            if (myServico == eParametros_SERVICE.RUN_TRIGGER)
            {
                if (string.IsNullOrWhiteSpace(myID_TRIGGER))
                {
                    myErro = Mensagens.Msg_Erro_RUN_TRIGGER_ID_Nao_Informado;
                    return false;
                }
                Guid gTrigger;
                // Guid.TryParse accepts the usual formats, with or without hyphens or braces. The
                // original text in myID_TRIGGER is what gets passed on, not the parsed value.
                if (!Guid.TryParse(myID_TRIGGER, out gTrigger))
                {
                    myErro = string.Format(Mensagens.Msg_Erro_RUN_TRIGGER_ID_Invalido, myID_TRIGGER);
                    return false;
                }
            }

            if (myServico == eParametros_SERVICE.RUN_BACKUP)
            {
                // Both checks come before any database access, so an empty or malformed key never
                // reaches the profile lookup.
                if (string.IsNullOrWhiteSpace(myID_BACKUP))
                {
                    myErro = "RUN_BACKUP: informe a chave do perfil de backup em /IDBACKUP. A tela do perfil mostra a linha de comando pronta.";
                    return false;
                }
                Guid gBackup;
                if (!Guid.TryParse(myID_BACKUP, out gBackup))
                {
                    myErro = "RUN_BACKUP: \"" + myID_BACKUP + "\" não é uma chave de perfil válida em /IDBACKUP. Copie a linha de comando da tela do perfil.";
                    return false;
                }
                // Text the reader understands gives the same answer with either default: "sim"
                // gives true twice and is accepted. Text it does not understand, such as "x",
                // gives true and then false, and is rejected.
                if (!string.IsNullOrWhiteSpace(myBACKUP_TESTE_TEXTO))
                {
                    // Valor não reconhecido resulta no padrão informado, que difere entre as duas chamadas
                    if (Pegar_Parametro_Booleano(myBACKUP_TESTE_TEXTO, true) != Pegar_Parametro_Booleano(myBACKUP_TESTE_TEXTO, false))
                    {
                        myErro = "RUN_BACKUP: valor inválido em /TEST: \"" + myBACKUP_TESTE_TEXTO + "\". Use /TEST (sozinho) para só conferir, sem fazer backup.";
                        return false;
                    }
                    // If no /TEST was given, myBACKUP_TESTE keeps its false default and the run
                    // performs a real backup.
                    myBACKUP_TESTE = Pegar_Parametro_Booleano(myBACKUP_TESTE_TEXTO, false);
                }
            }

            if (myServico == eParametros_SERVICE.DFE_SENDMAIL)
            {
                // Only e-mail types 0 and 1 are handled by Executar_Servico_DFE_SENDMAIL. Any
                // other value would do nothing and return false.
                if ((int)myDFe_Tipo_Email != 0 && (int)myDFe_Tipo_Email != 1)
                {
                    myErro = Mensagens.Msg_Erro_DFE_SENDMAIL_Tipo_Invalido;
                    return false;
                }
                // Zero or a negative number of days is rejected, which also covers text that did
                // not parse.
                if (myQTDE_DIAS <= 0)
                {
                    myErro = Mensagens.Msg_Erro_DFE_SENDMAIL_Qtde_Dias_Invalida;
                    return false;
                }
            }

            if (myServico == eParametros_SERVICE.DFE_MANIFESTACAO)
            {
                // The branch must be given. The event type is checked after it.
                if (myFILIAL == null)
                {
                    myErro = Mensagens.Msg_Erro_DFE_MANIFESTACAO_Filial_Nao_Informada;
                    return false;
                }
                if (myDFEe_Tipo_Evento_Manifestacao == eDFE_MANIFESTACAO_TIPO.Desconhecido)
                {
                    myErro = Mensagens.Msg_Erro_DFE_MANIFESTACAO_Evento_Invalido;
                    return false;
                }
                // Only the two manifest events and the four check types are supported, even if the
                // enum gets more values.
                if (myDFEe_Tipo_Evento_Manifestacao != eDFE_MANIFESTACAO_TIPO.Manifestar_Ciencia_Operacao &&
                    myDFEe_Tipo_Evento_Manifestacao != eDFE_MANIFESTACAO_TIPO.Manifestar_Confirmacao_Operacao &&
                    myDFEe_Tipo_Evento_Manifestacao != eDFE_MANIFESTACAO_TIPO.Verificar &&
                    myDFEe_Tipo_Evento_Manifestacao != eDFE_MANIFESTACAO_TIPO.Verificar_NFe &&
                    myDFEe_Tipo_Evento_Manifestacao != eDFE_MANIFESTACAO_TIPO.Verificar_CTe &&
                    myDFEe_Tipo_Evento_Manifestacao != eDFE_MANIFESTACAO_TIPO.Verificar_NFSe)
                {
                    myErro = Mensagens.Msg_Erro_DFE_MANIFESTACAO_Evento_Sem_Suporte;
                    return false;
                }
            }

            if (myServico == eParametros_SERVICE.DFE_IMPORT_XML)
            {
                // Same two checks as for DFE_GETATTACH, plus the required branch. The trailing
                // backslash is added below as well.
                if (myFILIAL == null)
                {
                    myErro = Mensagens.Msg_Erro_DFE_IMPORT_XML_Filial_Nao_Informada;
                    return false;
                }
                if (string.IsNullOrWhiteSpace(myCAMINHO_LOCAL) || !Directory.Exists(myCAMINHO_LOCAL))
                {
                    myErro = string.Format(Mensagens.Msg_Info_DFE_IMPORT_XML_Caminho_Invalido, myCAMINHO_LOCAL);
                    return false;
                }
                if (myCAMINHO_LOCAL.CALTARIX_Pegar_Direita(1) != "\\")
                    myCAMINHO_LOCAL += "\\";
            }

            // Only the branch is required for REPOSITORIO_ANEXO. The repository key, document type
            // and folder are used as given.
            if (myServico == eParametros_SERVICE.REPOSITORIO_ANEXO && myFILIAL == null)
            {
                myErro = "REPOSITORIO_ANEXO: informe a filial em /FILIAL.";
                return false;
            }

            if (myServico == eParametros_SERVICE.GR_VENDAS)
            {
                // The list is cleared and filled again from the raw text. Both ',' and ';'
                // separate entries, and empty entries are skipped, so "20,,21;" gives 20 and 21.
                myGR_VENDAS_METAS.Clear();
                // For example, "/META 20;21" gives [20, 21], while "/META 20,x" fails and quotes
                // "x" in the message.
                if (!string.IsNullOrWhiteSpace(myGR_VENDAS_META))
                {
                    foreach (string sMeta in myGR_VENDAS_META.Split(new char[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries))
                    {
                        int iMeta;
                        // Each entry is trimmed before parsing, so "20, 21" is accepted. Zero and
                        // negative IDs are rejected.
                        if (!int.TryParse(sMeta.Trim(), out iMeta) || iMeta <= 0)
                        {
                            myErro = "GR_VENDAS: esquema de meta inválido em /META: \"" + sMeta.Trim() + "\". Informe um ou mais IDs separados por vírgula. Ex.: /META 20,21";
                            return false;
                        }
                        myGR_VENDAS_METAS.Add(iMeta);
                    }
                }
                // 0 means the year was not given. Any other value must be between 2000 and 2100.
                if (myGR_VENDAS_ANO != 0 && (myGR_VENDAS_ANO < 2000 || myGR_VENDAS_ANO > 2100))
                {
                    // For example, "/ANO 1999" and a non-numeric year, which was stored as -1, are
                    // rejected, while "/ANO 2025" passes.
                    myErro = "GR_VENDAS: ano inválido em /ANO. Ex.: /ANO 2025";
                    return false;
                }
                // /META already carries its own year, so /ANO together with it is rejected as
                // conflicting.
                if (myGR_VENDAS_METAS.Count > 0 && myGR_VENDAS_ANO != 0)
                {
                    myErro = "GR_VENDAS: informe /META ou /ANO, não os dois. Com /META o ano vem do próprio esquema de meta.";
                    return false;
                }
                // 0 means the month was not given. MES_FINAL and INCLUIR_MES_CORRENTE both set the
                // end of the period, so only one of them may be used.
                if (myGR_VENDAS_MES_FINAL != 0 && (myGR_VENDAS_MES_FINAL < 1 || myGR_VENDAS_MES_FINAL > 12))
                {
                    myErro = "GR_VENDAS: mês inválido em /MES_FINAL. Informe um mês de 1 a 12.";
                    return false;
                }
                // "/MES_FINAL 6 /INCLUIR_MES_CORRENTE sim" is rejected. The same month together
                // with "/INCLUIR_MES_CORRENTE nao" passes, because the flag stays false.
                if (myGR_VENDAS_MES_FINAL != 0 && myGR_VENDAS_INCLUIR_MES_CORRENTE)
                {
                    myErro = "GR_VENDAS: informe /MES_FINAL ou /INCLUIR_MES_CORRENTE, não os dois.";
                    return false;
                }
            }

            // Every check for the chosen service passed. Sucesso becomes true through the caller.
            return true;
        }

        #endregion

        #region Pegar_Parametro_Booleano()

        /// <summary>
        /// Empty or unknown text returns bPadrao. Recognised values, in any case: 1/S/SIM/TRUE for
        /// true and 0/N/NAO/NÃO/FALSE for false.
        /// </summary>
        private bool Pegar_Parametro_Booleano(string sValor, bool bPadrao)
        {
            // Empty text, whitespace and null all return the default, so an option with no value
            // never changes a flag.
            if (string.IsNullOrWhiteSpace(sValor))
                return bPadrao;

            // Trimming and upper-casing mean " sim " is read as "SIM". ToUpper follows the current
            // culture, so "não" becomes "NÃO" and matches the accented form.
            string sNormalizado = sValor.Trim().ToUpper();
            if (sNormalizado == "1" || sNormalizado == "S" || sNormalizado == "SIM" || sNormalizado == "TRUE")
                return true;
            if (sNormalizado == "0" || sNormalizado == "N" || sNormalizado == "NAO" || sNormalizado == "NÃO" || sNormalizado == "FALSE")
                return false;
            // Any other text returns the default. Callers rely on this to detect values that are
            // not recognised.
            return bPadrao;
        }

        #endregion

        #endregion

        /// <summary>
        /// Passes the goal schemes, year, final month and current-month flag to the sales
        /// processing on a fresh connection. On success, it reads back from the parameter object
        /// what was actually processed. Processar signals failure by returning an exception.
        /// </summary>
        private bool Executar_Servico_GR_VENDAS(out StringBuilder sInfoAdicional) {
            sInfoAdicional = new StringBuilder();
            bool bSucesso;
            ConexaoSqlClient objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
            // The finally block closes the connection even when Processar throws. The exception
            // still travels on to Executar_Servico, which does not catch it.
            try {
                BriveVan.Negocios.GR.GR_Vendas_Processamento_Parametros objParametros =
                    new BriveVan.Negocios.GR.GR_Vendas_Processamento_Parametros();
                // Metas is empty when /META was not given. Ano and Mes_Final reach Processar as 0
                // when they were not given.
                objParametros.Metas.AddRange(myGR_VENDAS_METAS);
                objParametros.Ano = myGR_VENDAS_ANO;
                objParametros.Mes_Final = myGR_VENDAS_MES_FINAL;
                objParametros.Incluir_Mes_Corrente = myGR_VENDAS_INCLUIR_MES_CORRENTE;

                BriveVan.Negocios.GR.GR_Vendas_Processamento objProcessamento =
                    new BriveVan.Negocios.GR.GR_Vendas_Processamento(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                Exception exErro = objProcessamento.Processar(objParametros);
                if (exErro == null) {
                    bSucesso = true;
                    sInfoAdicional.AppendLine("Esquemas de meta: " + string.Join("; ", objParametros.Metas_Processadas));
                    // With Ano_Processado 2025 and Mes_Final_Processado 6, this line reads
                    // "Período: 01/2025 a 06/2025". The period always starts in month 1.
                    sInfoAdicional.AppendLine("Período: 01/" + objParametros.Ano_Processado + " a " +
                        objParametros.Mes_Final_Processado.ToString("00") + "/" + objParametros.Ano_Processado);
                    sInfoAdicional.AppendLine("Vendedores processados: " + objParametros.Vendedores_Processados.ToString("N0"));
                    sInfoAdicional.AppendLine("Registros removidos fora do período: " + objParametros.Residuos_Removidos.ToString("N0"));
                    sInfoAdicional.AppendLine("Duração: " + objParametros.Duracao.ToString(@"hh\:mm\:ss"));
                } else {
                    bSucesso = false;
                    myErro = exErro.Message;
                }
            } finally {
                objConexao.Fechar();
            }
            return bSucesso;
        }

        /// <summary>
        /// Raw /META text. Only validation parses it, into the list below.
        /// </summary>
        private string myGR_VENDAS_META = string.Empty;
        /// <summary>
        /// Filled only by Validar_Parametros_Preenchidos, which clears it first. It stays empty
        /// when /META was not given.
        /// </summary>
        private List<int> myGR_VENDAS_METAS = new List<int>();
        /// <summary>
        /// 0 means "not given" for both the year and the final month. Unparsable values are stored
        /// as -1 so that validation can reject them.
        /// </summary>
        private int myGR_VENDAS_ANO = 0;
        private int myGR_VENDAS_MES_FINAL = 0;
        private bool myGR_VENDAS_INCLUIR_MES_CORRENTE = false;

        /// <summary>
        /// Reloads the branch, imports every XML file in myCAMINHO_LOCAL through
        /// Pre_DFe_NFe_Importador and counts each file's result through an event. The counts then
        /// decide between success, warning and error.
        /// </summary>
        private bool Executar_Servico_DFE_IMPORT_XML(out StringBuilder sInfoAdicional)
        {
            sInfoAdicional = new StringBuilder();

            ConexaoSqlClient objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
            // The branch is loaded again from its ID on this connection. An unknown ID ends the
            // run with the ID in the message.
            clsFilial objFilial = new clsFilial(GlobalUtil.Sessao.Sessao_Atual, objConexao);
            objFilial.ID = myFILIAL.ID;
            if (!objFilial.Carregar())
            {
                objConexao.Fechar();
                myErro = string.Format(Mensagens.Msg_Erro_Filial_Nao_Localizada, myFILIAL.ID);
                return false;
            }

            List<string> erros = new List<string>();
            // These locals are captured by the event handler below and read only after
            // Importar_Diretorio returns.
            int iProcessados = 0, iImportados = 0, iIgnorados = 0, iErro = 0;

            Pre_DFe_NFe_Importador objImportador = new Pre_DFe_NFe_Importador(GlobalUtil.Sessao.Sessao_Atual, objConexao);
            objImportador.Importar_Diretorio_Resultado += (_, e) =>
            {
                // Every file raises this event once. A file that succeeded but was not imported
                // counts as ignored. Files with errors collect one line of text each.
                iProcessados++;
                if (e.Importado)
                    iImportados++;
                if (e.Sucesso)
                {
                    if (!e.Importado)
                        iIgnorados++;
                }
                else
                {
                    iErro++;
                    erros.Add(e.Exception is null ? e.Erro : e.Erro + ": " + e.Exception.Message);
                }
            };

            List<Exception> listErros = objImportador.Importar_Diretorio(myCAMINHO_LOCAL, objFilial);

            // The connection is closed before the summary is built, because nothing after this
            // line needs the database.
            objConexao.Fechar();

            sInfoAdicional.AppendLine(string.Format("Arquivos Processados: {0}", iProcessados));
            sInfoAdicional.AppendLine(string.Format("Importados: {0}", iImportados));
            sInfoAdicional.AppendLine(string.Format("Ignorados (já importados ou de outra empresa): {0}", iIgnorados));
            sInfoAdicional.AppendLine(string.Format("Com Erro: {0}", iErro));
            // The individual error lines follow the counts after a blank line and go through
            // Util.LogEventos.Anexar_Lista_Limitada.
            if (erros.Count > 0) {
                sInfoAdicional.AppendLine();
                Util.LogEventos.Anexar_Lista_Limitada(sInfoAdicional, erros);
            }

            // Importar_Diretorio returns every failure, one per file plus any general failure. A
            // list longer than the per-file error count means something beyond individual files
            // went wrong, such as an unreadable folder. For example, with 3 per-file errors and 4
            // exceptions, the last exception is reported as a general failure.
            if (listErros != null && listErros.Count > iErro)
            {
                StringBuilder sb = new StringBuilder();
                sb.AppendLine(string.Format(Mensagens.Msg_Erro_DFE_IMPORT_XML_Falha_Geral, myCAMINHO_LOCAL));
                sb.AppendLine(listErros[listErros.Count - 1].Message);
                sb.AppendLine();
                sb.AppendLine("Informações Adicionais:");
                // The counts are attached to the error text so they still reach the event log,
                // since a failed run logs only myErro.
                sb.Append(sInfoAdicional);
                myErro = sb.ToString();
                return false;
            }

            // When every processed file failed, the run is an error. When only some failed, it
            // ends with a warning.
            if (iErro > 0 && iErro == iProcessados)
            {
                myErro = string.Format(
                    "{0}{1}{2}Informações Adicionais:{3}{4}",
                    Mensagens.Msg_Erro_DFE_IMPORT_XML_Todos_Com_Erro,
                    Environment.NewLine,
                    Environment.NewLine,
                    Environment.NewLine,
                    sInfoAdicional);
                return false;
            }

            // For example, 10 files with 2 errors end with a warning, 2 files with 2 errors end
            // with an error, and 0 files end with success and zero counts.
            if (iErro > 0)
                myTipo_Log_Conclusao = EventLogEntryType.Warning;
            return true;
        }

        /// <summary>
        /// For each file in myCAMINHO, finds a purchase order from the digits in the file name. It
        /// uploads the file to the repository, records it as an attachment of that order and moves
        /// it into the "enviado" subfolder. A failure on one file is collected and the loop goes
        /// on. Only a failure on every file, or a failure outside the loop, ends the run with an
        /// error.
        /// </summary>
        private bool Executar_Servico_REPOSITORIO_ANEXO(out StringBuilder sInfoAdicional)
        {
            sInfoAdicional = new StringBuilder();

            ConexaoSqlClient objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
            clsFilial objFilial = new clsFilial(GlobalUtil.Sessao.Sessao_Atual, objConexao);
            objFilial.ID = myFILIAL.ID;
            // The branch must exist in the database before any file is touched.
            if (!objFilial.Carregar())
            {
                objConexao.Fechar();
                myErro = string.Format(Mensagens.Msg_Erro_Filial_Nao_Localizada, myFILIAL.ID);
                return false;
            }


            try
            {
                // Garante que a pasta "enviado" existe
                string pastaEnviado = Path.Combine(myCAMINHO, "enviado");
                // The subfolder is created once, before the loop, because every processed file is
                // moved into it.
                if (!Directory.Exists(pastaEnviado))
                {
                    Directory.CreateDirectory(pastaEnviado);
                }

                // Percorre os arquivos na pasta de origem
                string[] arquivos = Directory.GetFiles(myCAMINHO);
                // Collects one "name: message" line per failed file for the summary and for the
                // all-failed check.
                List<string> errosArq = new List<string>();
                // Directory.GetFiles lists only files that sit directly in the folder, so the
                // "enviado" subfolder and its contents are never picked up again.
                foreach (string arquivo in arquivos)
                {
                    try
                    {
                        string nomeArquivo = Path.GetFileName(arquivo);
                        string destino = Path.Combine(pastaEnviado, nomeArquivo);
                        // The purchase order is looked up from the digits in the file name. Files
                        // with no matching order are left in the source folder untouched.
                        int id = Pegar_Pedido_Compra_Por_ID(objConexao, nomeArquivo.CALTARIX_Pegar_Numeros().ToString());
                        // 0 means no purchase order was found. Such a file is neither counted as
                        // an error nor moved, so it is tried again on the next run.
                        if (id > 0)
                        {
                            // Throws when the upload or the attachment insert fails. The catch
                            // below records that file and goes on to the next one.
                            Insert_Repositor(
                               GlobalUtil.Sessao.Sessao_Atual,
                               objConexao,
                               myID_REPOSITORIO,
                               myTIPO_DOCUMENTO,
                               arquivo,
                               myFILIAL.ID,
                               id
                               );

                            try
                            {
                                // If a file with the same name is already in "enviado", the source
                                // is deleted instead.
                                File.Move(arquivo, destino);
                            }
                            catch (IOException) when (File.Exists(destino))
                            {
                                File.Delete(arquivo);
                            }

                            // Pauses 5 seconds after each file that matched an order. For example,
                            // 12 matched files add at least one minute to the run. Files without
                            // an order add no delay.
                            System.Threading.Thread.Sleep(5000);
                        }
                    }
                    catch (Exception exArq)
                    {
                        // The error text goes into Gravar's first argument, so the line written to
                        // the text file shows it after the ID_REPOSITORIO label.
                        clsServico.Gravar("Erro ao processar arquivo " + Path.GetFileName(arquivo) + ": " + exArq.Message, "", "", "");
                        errosArq.Add(Path.GetFileName(arquivo) + ": " + exArq.Message);
                    }
                }

                if (errosArq.Count > 0)
                {
                    sInfoAdicional.AppendLine(string.Format("Com Erro: {0}", errosArq.Count));
                    Util.LogEventos.Anexar_Lista_Limitada(sInfoAdicional, errosArq);
                    // The count is compared against every file listed, including files that had no
                    // order. For example, 2 errors among 5 files end with a warning, and the run
                    // fails only when all 5 errored.
                    if (errosArq.Count == arquivos.Length)
                    {
                        myErro = string.Format(
                            "Nenhum arquivo foi processado: todos falharam.{0}{1}Informações Adicionais:{2}{3}",
                            Environment.NewLine,
                            Environment.NewLine,
                            Environment.NewLine,
                            sInfoAdicional);
                        objConexao.Fechar();
                        return false;
                    }
                    myTipo_Log_Conclusao = EventLogEntryType.Warning;
                }
            }
            catch (Exception ex)
            {
                // Catches failures outside the per-file loop, such as an error while creating
                // "enviado" or listing the folder.
                clsServico.Gravar(ex.Message.ToString(), "", "", "");
                myErro = ex.Message.ToString();
                objConexao.Fechar();
                return false;
            }
            objConexao.Fechar();
            return true;
        }

        /// <summary>
        /// Appends one time-stamped line with four labelled values to the fixed text file, creating
        /// the folder if needed. Every exception is caught and only written to the console, so
        /// calling this can never break the caller's loop.
        /// </summary>
        public static void Gravar(string myID_REPOSITORIO, string myTIPO_DOCUMENTO, string myCAMINHO, string myFILIAL)
        {
            // Fixed path on the local machine. Every call appends to this same file.
            string caminhoArquivo = @"C:\TEMP\ARQUIVO.TXT";

            try
            {
                // Garante que o diretório exista
                string diretorio = Path.GetDirectoryName(caminhoArquivo);
                // GetDirectoryName returns the folder part of the path, which is created only if
                // it is missing.
                if (!string.IsNullOrWhiteSpace(diretorio) && !Directory.Exists(diretorio))
                {
                    Directory.CreateDirectory(diretorio);
                }

                // Conteúdo a ser gravado com data/hora
                string conteudo = $"{DateTime.Now:yyyy-MM-dd HH:mm:ss} | " +
                                  $"ID_REPOSITORIO: {myID_REPOSITORIO} | " +
                                  $"TIPO_DOCUMENTO: {myTIPO_DOCUMENTO} | " +
                                  $"CAMINHO: {myCAMINHO} | " +
                                  $"FILIAL: {myFILIAL}";

                // Grava no arquivo (append = true para não sobrescrever)
                File.AppendAllText(caminhoArquivo, conteudo + Environment.NewLine);
            }
            catch (Exception ex)
            {
                Console.WriteLine("Erro ao gravar no arquivo: " + ex.Message);
            }
        }


        /// <summary>
        /// Uploads one file to the repository and inserts the matching purchase order attachment
        /// record, inside two transactions that commit or roll back together. It rethrows every
        /// failure so that the caller can count it against that file.
        /// </summary>
        private static void Insert_Repositor(
            clsSessao mySessao,
            ConexaoSqlClient myConexao,
            string myID_REPOSITORIO,
            string myTIPO_DOCUMENTO,
            string myCAMINHO,
            string myFILIAL,
            int myID_Pedido_Compra)
        {
            // The repository's own connection. It stays null until Pegar_Conexao_Por_ID returns,
            // which tells the catch whether there is anything to roll back.
            ConexaoSqlClient objConexao = null;
            // Marks that a transaction was opened on the caller's connection, so the catch rolls
            // it back only in that case.
            bool bTransacao_Local = false;
            try
            {

                string sRepositorio_ID = myID_REPOSITORIO;


                // The repository record is read on the caller's connection, and its ID then picks
                // the connection used for the upload.
                clsRepositorio_Local objRepositorio = new clsRepositorio_Local(mySessao, myConexao);

                objRepositorio.ID = sRepositorio_ID;
                objRepositorio.Carregar();

                // The repository may use its own connection. Both transactions are opened so the
                // upload and the attachment record are committed or rolled back together.
                objConexao = CALTARIX.IO.Repositorio.Pegar_Conexao_Por_ID(myConexao, objRepositorio.ID);
                objConexao.Transacao_Begin();
                myConexao.Transacao_Begin();
                bTransacao_Local = true;

                // Plain concatenation, so Unidade_Completa must end with a separator. Each order
                // gets its own folder named after its ID, for example "...ANEXOS\PEDIDO DE
                // COMPRA\57\".
                string sCaminho_Anexo = objRepositorio.Unidade_Completa + @"ANEXOS\PEDIDO DE COMPRA\" + myID_Pedido_Compra + @"\";

                Exception exErroUpload = CALTARIX.IO.Repositorio.Upload_Arquivo(objConexao, myCAMINHO, sCaminho_Anexo);

                if (exErroUpload == null)
                {
                    clsPedido_Compra_Anexo objPedido_Compra_Anexo = new clsPedido_Compra_Anexo(mySessao, myConexao);
                    clsPedido_Compra objPedido_Compra = new clsPedido_Compra(mySessao, myConexao);
                    objPedido_Compra.ID = myID_Pedido_Compra;
                    objPedido_Compra.Carregar();
                    // FileInfo splits the name: "123.pdf" gives Arquivo "123" and Extensao ".pdf",
                    // with the dot included.
                    FileInfo objArquivo = new FileInfo(myCAMINHO);

                    objPedido_Compra_Anexo.Pedido_Compra = objPedido_Compra;
                    objPedido_Compra_Anexo.Arquivo = System.IO.Path.GetFileNameWithoutExtension(objArquivo.Name);
                    objPedido_Compra_Anexo.Extensao = objArquivo.Extension;
                    objPedido_Compra_Anexo.Caminho = sCaminho_Anexo;

                    objPedido_Compra_Anexo.Inserir();

                    // The repository connection commits first and the caller's connection second.
                    objConexao.Transacao_Commit(false);
                    myConexao.Transacao_Commit(false);
                }
                else
                {
                    objConexao.Transacao_Rollback();
                    myConexao.Transacao_Rollback();
                    // Cleared because the caller's connection was already rolled back, so the
                    // catch below does not roll it back a second time.
                    bTransacao_Local = false;
                    throw exErroUpload;
                }
            }
            catch (Exception)
            {
                if (objConexao != null)
                    objConexao.Transacao_Rollback();
                if (bTransacao_Local)
                    myConexao.Transacao_Rollback();
                // A bare throw keeps the original stack trace, including for exErroUpload thrown
                // above.
                throw;
            }
            finally
            {
                // Only the repository connection is closed. The caller's connection stays open for
                // the next file.
                if (objConexao != null)
                    objConexao.Fechar();
            }
        }


        /// <summary>
        /// Returns the buyo_id of a purchase order linked through item links to an incoming fiscal
        /// document whose fiin_doc_arquivo equals myID. It returns 0 when there is none. The final
        /// filter on buyo_id keeps only rows where the left-joined chain reached an order.
        /// </summary>
        private int Pegar_Pedido_Compra_Por_ID(ConexaoSqlClient myConexao, string myID)
        {
            StringBuilder sbSQL = new StringBuilder();
            DataSet dsRetorno = new DataSet();


            // DISTINCT collapses items that point to the same order into a single row.
            sbSQL.Append("select distinct buyo_id ");
            sbSQL.Append("FROM Fiscal_Document_In_Item ");
            sbSQL.Append("INNER JOIN Fiscal_Document_In ON fiit_fiin_fkey = fiin_pkey ");
            sbSQL.Append("LEFT JOIN Fiscal_Document_In_Item_Buy_Order_Item ON fiit_pkey = fioi_fiit_fkey ");
            sbSQL.Append("LEFT JOIN Buy_Order_Iten ON fioi_buoi_fkey = buoi_pkey ");
            sbSQL.Append("LEFT JOIN Buy_Order on buoi_buyo_fkey = buyo_pkey ");
            // Single quotes are doubled because the value is put straight into the SQL text.
            sbSQL.Append("where fiin_doc_arquivo = '" + (myID ?? string.Empty).Replace("'", "''") + "' and buyo_id is not null");

            dsRetorno = myConexao.Carregar_DataSet(sbSQL.ToString());

            // No row, or a null or blank buyo_id, returns 0, which callers treat as "no purchase
            // order".
            if (dsRetorno.Tables.Count > 0 && dsRetorno.Tables[0].Rows.Count > 0)
            {
                // Only the first row returned is read.
                object valor = dsRetorno.Tables[0].Rows[0]["buyo_id"];

                // Verifica se o valor não é nulo, vazio ou DBNull
                if (valor != null && valor != DBNull.Value && !string.IsNullOrWhiteSpace(valor.ToString()))
                {
                    // Convert.ToInt32 turns the database value into the order ID that callers pass
                    // to Insert_Repositor.
                    return Convert.ToInt32(valor);
                }
            }
            return 0;
        }


        #region Executar_Servico_DFE_MANIFESTACAO()

        /// <summary>
        /// Reloads the branch, then takes one of two paths depending on the validated event type.
        /// The check types query one kind of document and return straight away. The manifest types
        /// send events for the branch. Exceptions on either path go to
        /// Tratar_Retorno_SEFAZ_DFE_MANIFESTACAO, which decides whether they count as success.
        /// </summary>
        private bool Executar_Servico_DFE_MANIFESTACAO(out StringBuilder sInfoAdicional)
        {
            sInfoAdicional = new StringBuilder();

            ConexaoSqlClient objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
            clsFilial objFilial = new clsFilial(GlobalUtil.Sessao.Sessao_Atual, objConexao);
            objFilial.ID = myFILIAL.ID;
            if (!objFilial.Carregar())
            {
                objConexao.Fechar();
                myErro = string.Format(Mensagens.Msg_Erro_Filial_Nao_Localizada, myFILIAL.ID);
                return false;
            }

            // Verificar (obsolete) is handled like Verificar_NFe.
            if (myDFEe_Tipo_Evento_Manifestacao == eDFE_MANIFESTACAO_TIPO.Verificar ||
                myDFEe_Tipo_Evento_Manifestacao == eDFE_MANIFESTACAO_TIPO.Verificar_NFe)
            {
                // The NFe, CTe and NFSe checks differ only in the document type they pass. Each
                // one closes the connection before returning.
                bool bTeveSucesso = Verificar_Tipo_Documento_DFE_MANIFESTACAO(objConexao, objFilial, Manifesto_Documentos.eTipo_Documento.NFe, sInfoAdicional);
                objConexao.Fechar();
                return bTeveSucesso;
            }
            else if (myDFEe_Tipo_Evento_Manifestacao == eDFE_MANIFESTACAO_TIPO.Verificar_CTe)
            {
                bool bTeveSucesso = Verificar_Tipo_Documento_DFE_MANIFESTACAO(objConexao, objFilial, Manifesto_Documentos.eTipo_Documento.CTe, sInfoAdicional);
                objConexao.Fechar();
                return bTeveSucesso;
            }
            else if (myDFEe_Tipo_Evento_Manifestacao == eDFE_MANIFESTACAO_TIPO.Verificar_NFSe)
            {
                bool bTeveSucesso = Verificar_Tipo_Documento_DFE_MANIFESTACAO(objConexao, objFilial, Manifesto_Documentos.eTipo_Documento.NFSe, sInfoAdicional);
                objConexao.Fechar();
                return bTeveSucesso;
            }

            if (myDFEe_Tipo_Evento_Manifestacao == eDFE_MANIFESTACAO_TIPO.Manifestar_Ciencia_Operacao)
            {
                try
                {
                    // A manifest send that throws nothing counts as success, with no summary text.
                    clsManifesto_Destinatario objManifesto = new clsManifesto_Destinatario(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                    objManifesto.Enviar_Eventos_Ciencia_Operacao(objFilial);
                }
                catch (Exception ex)
                {
                    objConexao.Fechar();
                    return Tratar_Retorno_SEFAZ_DFE_MANIFESTACAO(ex, objFilial, sInfoAdicional);
                }
            }
            else if (myDFEe_Tipo_Evento_Manifestacao == eDFE_MANIFESTACAO_TIPO.Manifestar_Confirmacao_Operacao)
            {
                try
                {
                    clsManifesto_Destinatario objManifesto = new clsManifesto_Destinatario(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                    objManifesto.Enviar_Eventos_Confirmacao_Operacao(objFilial);
                }
                catch (Exception ex)
                {
                    objConexao.Fechar();
                    return Tratar_Retorno_SEFAZ_DFE_MANIFESTACAO(ex, objFilial, sInfoAdicional);
                }
            }
            else
            {
                // Validation keeps every other value from reaching this point. If one did, false
                // would be returned without myErro, and Executar_Servico would log its generic
                // no-reason message.
                return false;
            }

            // Reached only after a manifest send that did not throw.
            objConexao.Fechar();
            return true;
        }

        #region Verificar_Tipo_Documento_DFE_MANIFESTACAO()

        /// <summary>
        /// Runs the document check for one branch and type. A blocked query adds a line with the
        /// unblock time to the summary, and any exception is passed on to
        /// Tratar_Retorno_SEFAZ_DFE_MANIFESTACAO.
        /// </summary>
        private bool Verificar_Tipo_Documento_DFE_MANIFESTACAO(ConexaoSqlClient objConexao, clsFilial objFilial, Manifesto_Documentos.eTipo_Documento eTipo, StringBuilder sInfoAdicional)
        {
            try
            {
                Manifesto_Documentos_Verificacao objVerificacao = new Manifesto_Documentos_Verificacao(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                DateTime dtBloqueadoAte;
                // false means the query is blocked, and dtBloqueadoAte then holds the time until
                // which it stays blocked.
                if (!objVerificacao.Verificar(objFilial, eTipo, out dtBloqueadoAte))
                {
                    sInfoAdicional.Append(string.Format(Mensagens.Msg_Info_DFE_MANIFESTACAO_Bloqueado, Manifesto_Documentos.clsManifesto_Documentos_Tipo.Para_Exibicao(eTipo),
                        objFilial.ID, dtBloqueadoAte.ToString("dd/MM/yyyy HH:mm")));
                }
            }
            catch (Exception ex)
            {
                // Exceptions are handled the same way as in the manifest sends, so "no document
                // found" also counts as success here.
                return Tratar_Retorno_SEFAZ_DFE_MANIFESTACAO(ex, objFilial, sInfoAdicional);
            }
            // A check that reports a blocked query only adds text to the summary and still counts
            // as success.
            return true; //<= É intencional sucesso para não prejudicar a rotina de manifestação posterior. Verificação é aditiva à manifestação.
        }

        #endregion

        #region Tratar_Retorno_SEFAZ_DFE_MANIFESTACAO()

        /// <summary>
        /// Shared by the manifest and check paths. It turns a known exception into a summary text
        /// that includes the branch ID and the exception message, plus a return value. Only the
        /// last branch writes myErro.
        /// </summary>
        private bool Tratar_Retorno_SEFAZ_DFE_MANIFESTACAO(Exception ex, clsFilial objFilial, StringBuilder sInfoAdicional)
        {
            // "No document found" from SEFAZ is a normal result and counts as success.
            // Misuse-of-quota and timeout end as warnings. Any other exception is a failure.
            if (ex is CALTARIX.Exceptions.DFe.RejeicaoNenhumDocumentoLocalizado_Exception)
            {
                sInfoAdicional.Append(string.Format(Mensagens.Msg_Info_DFE_MANIFESTACAO_Nenhum_Documento,
                    objFilial.ID, ex.Message));
                return true;
            }
            else if (ex is CALTARIX.Exceptions.DFe.RejeicaoConsumoIndevido_Exception)
            {
                //NÃO ENCERRAR SERVIÇO E SER CONSIDERADA EXECUÇÃO COM FALHA (VERMELHO), JÁ QUE REINICIAR O SERVIÇO NÃO É A INTENÇÃO
                //Por ser um erro previsível, exibir como um erro amarelo e permitir concluir o serviço sem disparar erros:
                sInfoAdicional.Append(string.Format(Mensagens.Msg_Aviso_DFE_MANIFESTACAO_Consumo_Indevido,
                    objFilial.ID, ex.Message));
                myTipo_Log_Conclusao = EventLogEntryType.Warning;
                myConclusao_Aviso_Sem_Itens_Com_Erro = true;
                return true;
            }
            else if (ex is TimeoutException)
            {
                sInfoAdicional.Append(string.Format(Mensagens.Msg_Aviso_DFE_MANIFESTACAO_Tempo_Esgotado,
                    objFilial.ID, ex.Message));
                myTipo_Log_Conclusao = EventLogEntryType.Warning;
                myConclusao_Aviso_Sem_Itens_Com_Erro = true;
                return true;
            }
            else
            {
                myErro = ex.Message.ToString();
                return false;
            }
        }

        #endregion

        #endregion

        #region Executar_Servico_DFE_SENDMAIL()

        /// <summary>
        /// Dispatches on the e-mail type that validation allowed, 0 or 1. Both paths leave the
        /// number of e-mails created in the summary. Type 0 also decides whether the run fails or
        /// warns from its failure count.
        /// </summary>
        private bool Executar_Servico_DFE_SENDMAIL(out StringBuilder sInfoAdicional)
        {
            bool bSucesso = false;
            sInfoAdicional = new StringBuilder();
            int iQtde_Emails_Criados = 0;

            // Type 1 goes through DFE_SENDMAIL and reports its count through an event. Type 0 is
            // the XML distribution mail, which also returns failures and per-message errors.
            if ((int)myDFe_Tipo_Email == 1)
            {
                ConexaoSqlClient objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                DFE_SENDMAIL objDFE_SENDMAIL = new DFE_SENDMAIL(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                // The handler copies the count from the completion event, and the count is read
                // only after Processar returns.
                objDFE_SENDMAIL.CALTARIX_Processar_Concluido +=
                    (object s, DFE_SENDMAIL_EventArgs e) =>
                    {
                        iQtde_Emails_Criados = e.Qtde_Emails_Criados;
                    };
                
                Exception exErro = objDFE_SENDMAIL.Processar(myDFe_Tipo_Email, myQTDE_DIAS);
                if (exErro == null)
                {
                    sInfoAdicional.Append(string.Format("Quantidade de Emails Gerados: {0}", iQtde_Emails_Criados));
                    bSucesso = true;
                }
                else
                {
                    bSucesso = false;
                    // ToString includes the exception type and stack trace, not just the message.
                    myErro = exErro.ToString();
                }

                objConexao.Fechar();
            }
            else if ((int)myDFe_Tipo_Email == 0)
            {
                int iQtde_Emails_Falhas = 0;
                List<string> erros = null;

                // The counters and the error list arrive through ref arguments. erros may stay
                // null, which the check below allows.
                Exception exErro = Faturamento.Processar_DFE_SENDMAIL_Email_Distribuicao_XML(myQTDE_DIAS, ref iQtde_Emails_Criados, ref iQtde_Emails_Falhas, ref erros);

                sInfoAdicional.AppendLine(string.Format("Quantidade de Emails Gerados: {0}", iQtde_Emails_Criados));
                sInfoAdicional.AppendLine(string.Format("Quantidade de Emails com Falha na Geração: {0}", iQtde_Emails_Falhas));
                if (erros != null && erros.Count > 0) {
                    sInfoAdicional.AppendLine();
                    Util.LogEventos.Anexar_Lista_Limitada(sInfoAdicional, erros);
                }
                // An exception wins, then the all-failed case, and otherwise the run succeeds,
                // with a warning if anything failed. For example, 3 created and 1 failed gives a
                // warning, 0 created and 2 failed gives an error, and 0 and 0 gives a plain
                // success.
                if (exErro != null)
                {
                    bSucesso = false;
                    myErro = exErro.ToString();
                }
                else if (iQtde_Emails_Falhas > 0 && iQtde_Emails_Criados == 0)
                {
                    bSucesso = false;
                    myErro = string.Format("Nenhum e-mail de distribuição de XML foi gerado: todas as notas elegíveis falharam.{0}{1}Informações Adicionais:{2}{3}",
                        Environment.NewLine,
                        Environment.NewLine,
                        Environment.NewLine,
                        sInfoAdicional);
                }
                else
                {
                    bSucesso = true;
                    if (iQtde_Emails_Falhas > 0)
                        myTipo_Log_Conclusao = EventLogEntryType.Warning;
                }
            }

            return bSucesso;
        }

        #endregion

        #region Executar_Servico_SENDMAIL()

        /// <summary>
        /// Wraps the real work so that the connection is closed whichever path
        /// _Executar_Servico_SENDMAIL returns by, or if it throws.
        /// </summary>
        private bool Executar_Servico_SENDMAIL(out StringBuilder sInfoAdicional)
        {
            ConexaoSqlClient objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
            try
            {
                return _Executar_Servico_SENDMAIL(objConexao, out sInfoAdicional);
            }
            finally
            {
                // Fechar is called only when the connection is open.
                if (objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();
            }
        }

        /// <summary>
        /// Sends every message in the account's outbox, either through a Chilkat MailMan SMTP
        /// session or through Enviar_Emaildocker, depending on the account type. Sent messages move
        /// to the sent box, failures are recorded on the message, and repeated failures may move a
        /// message to the error box. The counters then decide between error, warning and success.
        /// </summary>
        private bool _Executar_Servico_SENDMAIL(ConexaoSqlClient objConexao, out StringBuilder sInfoAdicional)
        {
            bool bTeveSucesso;
            int iQtde_Enviados = 0;
            int iQtde_Erros = 0;
            int iQtde_Ignorados = 0;

            sInfoAdicional = new StringBuilder();

            clsEmail_Conta objConta = new clsEmail_Conta(GlobalUtil.Sessao.Sessao_Atual, objConexao);
            objConta.ID = myID_CONTA;
            // The account ID comes from /IDCONTA or /SENDMAIL_IDCONTA. An unknown ID ends in the
            // last else branch.
            if (objConta.Carregar())
            {

                // Only these two account types are accepted. MailKit accounts are sent through
                // Chilkat below, and Maildocker accounts through Enviar_Emaildocker.
                if (objConta.Tipo != clsEmail_Conta.eEmail_Conta_Tipo.MailKit &&
                    objConta.Tipo != clsEmail_Conta.eEmail_Conta_Tipo.Maildocker)
                {
                    myErro = string.Format(Mensagens.Msg_Erro_SENDMAIL_Tipo_Conta_Nao_Suportado,
                        myID_CONTA, objConta.Nome_Amigavel, objConta.From, objConta.Tipo.ToString());
                    return false;
                }
                
                // Both the outbox and the sent box must exist before anything is sent. Each
                // missing box has its own error message below.
                clsEmail_Caixa objCaixa_Enviar = objConta.Pegar_Caixa_Saida();
                if (objCaixa_Enviar != null)
                {
                    clsEmail_Caixa objCaixa_Enviados = objConta.Pegar_Caixa_Itens_Enviados();
                    if (objCaixa_Enviados != null)
                    {
                        // The list read here is the batch for this run. Each message is loaded in
                        // full only inside the send methods, and only once it is due.
                        List<clsEmail> itens_enviar = objCaixa_Enviar.Pegar_Emails();
                        Exception exErro = null;
                        clsEmail objEmail_Atual = null;
                        // The batch summary is reset for this run. The helpers called during
                        // sending append notes to it through the field.
                        mySENDMAIL_Info_Lote = new StringBuilder();
                        bool bCaixa_Erro_Indisponivel = false;
                        // Each run gets its own GUID subfolder under the temp path, so two runs at
                        // the same time never download attachments into each other's files. The
                        // trailing backslash is required because attachment paths are built by
                        // plain string concatenation.
                        string sTemp_Path = Path.Combine(Path.GetTempPath(), "CaltaTo", Guid.NewGuid().ToString("N")) + "\\";

                        // An empty outbox skips the error box lookup and the temp folder. The
                        // summary then shows zeros and the run succeeds.
                        if (itens_enviar.Count > 0)
                        {
                            // Per-batch state read by Registrar_Falha_Envio. It is reset here,
                            // before the first message is sent.
                            mySENDMAIL_Caixa_Erro = null;
                            mySENDMAIL_Movidos_Erro = new StringBuilder();
                            mySENDMAIL_Qtde_Movidos_Erro = 0;
                            // The error box is looked up only when a limit is on. If it cannot be
                            // found, messages are still sent and simply never moved. The run then
                            // ends with a warning instead of an error.
                            if (mySENDMAIL_LIMITE_TENTATIVAS > 0)
                            {
                                string sDetalheCaixaErro = string.Empty;
                                try
                                {
                                    mySENDMAIL_Caixa_Erro = objConta.Pegar_Caixa_Erro();
                                }
                                catch (Exception exErroCaixa)
                                {
                                    sDetalheCaixaErro = " (" + exErroCaixa.Message + ")";
                                }
                                if (mySENDMAIL_Caixa_Erro == null)
                                {
                                    bCaixa_Erro_Indisponivel = true;
                                    mySENDMAIL_Info_Lote.AppendLine(Mensagens.Msg_Aviso_SENDMAIL_Sem_Caixa_Erro + sDetalheCaixaErro);
                                }
                            }
                            // Created only now, after the error box lookup, so that the finally
                            // block below always has a folder to remove.
                            Directory.CreateDirectory(sTemp_Path);
                            try
                            {
                                if (objConta.Tipo == clsEmail_Conta.eEmail_Conta_Tipo.MailKit)
                                {
                                    // One MailMan carries the SMTP settings for the whole batch,
                                    // and every message is sent through it.
                                    Chilkat.MailMan objChilkat_Mailman = new Chilkat.MailMan()
                                    {
                                        SmtpHost = objConta.Host_SMTP,
                                        SmtpUsername = objConta.User,
                                        SmtpPassword = objConta.Password,
                                        SmtpPort = objConta.Porta_SMTP,
                                        SmtpSsl = objConta.UseSSL,
                                        StartTLS = objConta.StartTLS
                                    };

                                    // The first exception stops the whole batch, because it means
                                    // more than a rejected message. Ordinary send failures are
                                    // recorded inside Enviar_Email_Chilkat and the loop goes on.
                                    foreach (var objEmail_Atual_Loop in itens_enviar)
                                    {
                                        try
                                        {
                                            Enviar_Email_Chilkat(
                                            objChilkat_Mailman,
                                            objConta,
                                            objCaixa_Enviados,
                                            objEmail_Atual_Loop,
                                            sTemp_Path,
                                            ref iQtde_Enviados,
                                            ref iQtde_Erros,
                                            ref iQtde_Ignorados);
                                        }
                                        catch (Exception ex)
                                        {
                                            exErro = ex;
                                            objEmail_Atual = objEmail_Atual_Loop;
                                            Registrar_Erro_Email_Lote(objEmail_Atual_Loop, ex, ref iQtde_Erros);
                                            break;
                                        }
                                    }

                                    // Closes the SMTP session after the loop, because one MailMan
                                    // connection is shared by every message in the batch.
                                    objChilkat_Mailman.CloseSmtpConnection();
                                }
                                else if (objConta.Tipo == clsEmail_Conta.eEmail_Conta_Tipo.Maildocker)
                                {
                                    // Same stop-at-first-exception rule as the SMTP loop. There is
                                    // no shared connection here to close afterwards.
                                    foreach (var objEmail_Atual_Loop in itens_enviar)
                                    {
                                        try
                                        {
                                            Enviar_Emaildocker(
                                            objConta,
                                            objCaixa_Enviados,
                                            objEmail_Atual_Loop,
                                            sTemp_Path,
                                            ref iQtde_Enviados,
                                            ref iQtde_Erros,
                                            ref iQtde_Ignorados);
                                        }
                                        catch (Exception ex)
                                        {
                                            exErro = ex;
                                            objEmail_Atual = objEmail_Atual_Loop;
                                            Registrar_Erro_Email_Lote(objEmail_Atual_Loop, ex, ref iQtde_Erros);
                                            break;
                                        }
                                    }
                                }
                            }
                            finally
                            {
                                // The finally block deletes the attachment folder even when the
                                // loop throws. A failure to delete is written to the batch summary
                                // and is not thrown.
                                Apagar_Pasta_Temporaria(sTemp_Path, mySENDMAIL_Info_Lote);
                            }

                        }

                        // Replaced with a new builder, so only the lines below reach the closing
                        // log entry.
                        sInfoAdicional = new StringBuilder();
                        sInfoAdicional.AppendLine("Emails Enviados com sucesso: " + iQtde_Enviados);
                        sInfoAdicional.AppendLine("Emails Ignorados: " + iQtde_Ignorados);
                        sInfoAdicional.AppendLine("Emails Não Enviados por Erro: " + iQtde_Erros);
                        // With the defaults, this reads "limite de 10 tentativas e 24 horas". It
                        // shows the configured limit even when the error box was not found and
                        // nothing could be moved.
                        string sLimite_Talvez_Nao_Aplicado =
                            mySENDMAIL_LIMITE_TENTATIVAS > 0 ?
                            string.Format("limite de {0} tentativas e {1} horas", mySENDMAIL_LIMITE_TENTATIVAS, mySENDMAIL_LIMITE_HORAS) :
                            "sem limite";
                        sInfoAdicional.Append("Emails Movidos para \"Erros de Envio\" (" + sLimite_Talvez_Nao_Aplicado + "): " + mySENDMAIL_Qtde_Movidos_Erro);
                        if (mySENDMAIL_Qtde_Movidos_Erro > 0)
                        {
                            sInfoAdicional.AppendLine();
                            sInfoAdicional.Append(mySENDMAIL_Movidos_Erro);
                            // Only 20 detail lines were stored, so 25 moved messages show 20 lines
                            // followed by "... e mais 5".
                            if (mySENDMAIL_Qtde_Movidos_Erro > 20)
                                sInfoAdicional.Append(string.Format("... e mais {0}", mySENDMAIL_Qtde_Movidos_Erro - 20));
                        }
                        if (mySENDMAIL_Info_Lote.Length > 0)
                        {
                            sInfoAdicional.AppendLine();
                            sInfoAdicional.Append(mySENDMAIL_Info_Lote);
                        }

                        // null means the loop ran to the end, with every failure recorded on its
                        // message.
                        if (exErro == null)
                        {
                            // Errors with no message sent at all (for example, invalid SMTP
                            // credentials) turn the whole run into an error. Partial failures only
                            // raise a warning.
                            if (iQtde_Erros > 0 && iQtde_Enviados == 0)
                            {
                                // For example, 1 error with 0 sent and 40 ignored is a failure,
                                // while 1 error with 1 sent is a warning.
                                bTeveSucesso = false; // Todos os emails falharam (ex.: credenciais SMTP inválidas), log vermelho
                                myErro = string.Format("{0}{1}{2}Informações Adicionais:{3}{4}",
                                    Mensagens.Msg_Erro_SENDMAIL_Todos_Com_Erro,
                                    Environment.NewLine,
                                    Environment.NewLine,
                                    Environment.NewLine,
                                    sInfoAdicional);
                            }
                            else
                            {
                                bTeveSucesso = true;
                                if (iQtde_Erros > 0)
                                    myTipo_Log_Conclusao = EventLogEntryType.Warning;
                                else if (bCaixa_Erro_Indisponivel)
                                {
                                    myTipo_Log_Conclusao = EventLogEntryType.Warning;
                                    myConclusao_Aviso_Sem_Itens_Com_Erro = true;
                                }
                            }
                        }
                        else
                        {
                            // The loop stopped at an exception. The failing message's ID and the
                            // exception message come first, and the full summary follows.
                            bTeveSucesso = false;
                            StringBuilder sb = new StringBuilder();
                            // objEmail_Atual is set in the same catch that sets exErro, so it is
                            // never null here.
                            sb.AppendLine(string.Format(Mensagens.Msg_Erro_SENDMAIL_Lote_Interrompido, objEmail_Atual.ID));
                            sb.AppendLine(exErro.Message);
                            sb.AppendLine();
                            sb.AppendLine("Informações Adicionais:");
                            sb.Append(sInfoAdicional);
                            myErro = sb.ToString();
                        }
                    }
                    else
                    {
                        bTeveSucesso = false;
                        myErro = string.Format(Mensagens.Msg_Erro_SENDMAIL_Caixa_Enviados_Nao_Localizada, myID_CONTA, objConta.Nome_Amigavel, objConta.From);
                    }
                }
                else
                {
                    bTeveSucesso = false;
                    myErro = string.Format(Mensagens.Msg_Erro_SENDMAIL_Caixa_Saida_Nao_Localizada, myID_CONTA, objConta.Nome_Amigavel, objConta.From);
                }
            }
            else
            {
                bTeveSucesso = false;
                myErro = string.Format(Mensagens.Msg_Erro_SENDMAIL_Conta_Nao_Localizada, myID_CONTA);
            }

            return bTeveSucesso;
        }

        #region Registrar_Erro_Email_Lote()

        /// <summary>
        /// Records the failure of a message whose send threw an exception. If storing the failure
        /// throws as well, the message is still counted and a note goes into the batch summary, so
        /// the summary is never lost.
        /// </summary>
        private void Registrar_Erro_Email_Lote(clsEmail objEmail, Exception ex, ref int iQtde_Erros)
        {
            try
            {
                // Registrar_Falha_Envio counts the error itself once Atualizar_Mensagem_Erro
                // succeeds. The catch below counts only when it threw before getting that far.
                Registrar_Falha_Envio(objEmail, ex.Message, ref iQtde_Erros);
            }
            catch (Exception exRegistro)
            {
                // Se a gravação da falha também falhar, conta o erro e registra o motivo no resumo do lote.
                iQtde_Erros += 1;
                // This message is still counted as an error, so the batch totals stay right even
                // when the failure itself could not be stored.
                mySENDMAIL_Info_Lote.AppendLine("Não foi possível gravar o erro no e-mail ID " + objEmail.ID + ": " + exRegistro.Message);
            }
        }

        #endregion

        #region Registrar_Falha_Envio()

        /// <summary>
        /// Stores the failure text on the message, counts it, and moves the message to the error
        /// box once it has reached both limits. A message that is not moved stays in the outbox and
        /// is tried again on the next run.
        /// </summary>
        private void Registrar_Falha_Envio(clsEmail objEmail, string sErro, ref int iQtde_Erros)
        {
            // The error is written to the message before anything else, so its Tentativas and
            // Minutos_Desde_Primeira_Falha already include this failure when the limit is checked
            // below.
            objEmail.Atualizar_Mensagem_Erro(sErro);
            // Counted before the limit check, so a message moved to the error box still appears
            // among the errors of this run.
            iQtde_Erros += 1;
            // A message moves to the error box only when all four conditions hold: the box is
            // available, a limit is on (LIMITE_TENTATIVAS > 0), the attempt count has reached the
            // limit, and the first failure is old enough. The hours are multiplied as a long, so
            // 8760 h becomes 525600 minutes without int overflow.
            if (mySENDMAIL_Caixa_Erro != null && mySENDMAIL_LIMITE_TENTATIVAS > 0 &&
                objEmail.Tentativas >= mySENDMAIL_LIMITE_TENTATIVAS &&
                objEmail.Minutos_Desde_Primeira_Falha >= mySENDMAIL_LIMITE_HORAS * 60L)
            {
                // For example, with limits of 10 attempts and 24 hours: a message on its 10th
                // failure whose first failure was 30 hours ago moves. One at 10 attempts but only
                // 20 hours (1200 minutes, below 1440) stays.
                try
                {
                    objEmail.Mover_Para_Caixa(mySENDMAIL_Caixa_Erro);
                }
                catch (Exception exMover)
                {
                    // O e-mail continua na caixa de saída e será retentado nas próximas execuções.
                    mySENDMAIL_Info_Lote.AppendLine("O e-mail ID " + objEmail.ID + " atingiu o limite de tentativas, mas não foi possível movê-lo para \"Erros de Envio\": " + exMover.Message);
                    // The move failed, so the message stays in the outbox, the moved counter is
                    // left unchanged and the reason is added to the batch summary.
                    return;
                }
                // Counts only the moves that succeeded, and the summary reports this total.
                mySENDMAIL_Qtde_Movidos_Erro += 1;
                // Only the first 20 moved messages are listed in full. The summary adds "... e
                // mais N" for the rest, and recipient lists longer than 150 characters are
                // shortened.
                if (mySENDMAIL_Qtde_Movidos_Erro <= 20)
                {
                    // A recipient list of 200 characters is cut to its first 150, followed by
                    // "...".
                    string sDestino = objEmail.Destino.Length > 150 ? objEmail.Destino.Substring(0, 150) + "..." : objEmail.Destino;
                    mySENDMAIL_Movidos_Erro.AppendLine(string.Format("ID {0} ({1} tentativas) - Para: {2} - Assunto: {3}",
                        objEmail.ID, objEmail.Tentativas, sDestino, objEmail.Assunto));
                }
            }
        }

        #endregion

        #region Montar_Erro_Envio()

        /// <summary>
        /// Builds a stored error text from a short summary followed by the full detail, separated
        /// by a blank line. Example: summary "X" with detail " X " returns just "X", because the
        /// detail is trimmed before it is compared.
        /// </summary>
        private static string Montar_Erro_Envio(string sResumo, string sDetalhe)
        {
            // The detail is added only when it contains something beyond the summary, so the same
            // text is not written twice.
            if (string.IsNullOrWhiteSpace(sDetalhe) || sDetalhe.Trim() == sResumo)
                return sResumo;
            return sResumo + Environment.NewLine + Environment.NewLine + sDetalhe;
        }

        #endregion

        #region Montar_Erro_Chilkat()

        /// <summary>
        /// Strips the UnlockPrefix line once, so that both the summary and the full log after it
        /// come from the cleaned text.
        /// </summary>
        private static string Montar_Erro_Chilkat(string sLastErrorText, string sEtapa)
        {
            string sLog = Remover_Linha_Unlock_Chilkat(sLastErrorText);
            return Montar_Erro_Envio(Resumir_Log_Chilkat(sLog, sEtapa), sLog);
        }

        #endregion

        #region Remover_Linha_Unlock_Chilkat()

        /// <summary>
        /// null or empty input returns an empty string, which Resumir_Log_Chilkat reports as "o
        /// Chilkat não informou o motivo".
        /// </summary>
        private static string Remover_Linha_Unlock_Chilkat(string sLog)
        {
            if (string.IsNullOrEmpty(sLog))
                return string.Empty;
            // Strips the UnlockPrefix line, plus its trailing newline, from the Chilkat log so it
            // never reaches the stored error text or the event log. The match ignores case and
            // tolerates surrounding spaces or tabs.
            return System.Text.RegularExpressions.Regex.Replace(sLog, @"[ \t]*UnlockPrefix:[ \t]*\S*[ \t]*(\r?\n)?", string.Empty, System.Text.RegularExpressions.RegexOptions.IgnoreCase);
        }

        #endregion

        #region Linhas_Log_Chilkat()

        /// <summary>
        /// For example, "SendEmail:\r\n    Failed to connect." gives the two lines "SendEmail:" and
        /// "Failed to connect.". The empty piece between the line break and the indentation is
        /// dropped.
        /// </summary>
        private static List<string> Linhas_Log_Chilkat(string sLog)
        {
            // Splits on line breaks and on runs of two or more whitespace characters, because
            // Chilkat indents nested entries with spaces instead of line breaks. Empty pieces are
            // dropped.
            return System.Text.RegularExpressions.Regex.Split(sLog, @"[\r\n]+|\s{2,}")
                .Select(l => l.Trim()).Where(l => l.Length > 0).ToList();
        }

        #endregion

        #region Resumir_Log_Chilkat()

        /// <summary>
        /// Picks at most two telling lines from a Chilkat log and prefixes them with the step name.
        /// SMTP reply codes are tried first, then keyword lines, and the whole log is used if
        /// neither matches. The result is the short summary for Montar_Erro_Envio.
        /// </summary>
        private static string Resumir_Log_Chilkat(string sLog, string sEtapa)
        {
            if (string.IsNullOrWhiteSpace(sLog))
                return sEtapa + " (o Chilkat não informou o motivo).";

            // The keywords are matched against the lower-cased line, so "Failed", "FAIL" and
            // "failure" all count as "fail".
            string[] pistas = {
                "fail", "error", "reject", "denied", "refused", "timed out",
                "invalid", "unable", "unsuccessful", "incorrect", "not allowed",
                "not accepted" };
            var linhas = Linhas_Log_Chilkat(sLog);
            var ocorrencias = new List<string>();

            // First pass: collects SMTP reply lines with a 4xx or 5xx code, optionally prefixed by
            // "key:", and drops any trailing [..] tag. It keeps at most two distinct replies,
            // because server codes say more than keyword lines do.
            foreach (var l in linhas) {
                // For example, "SmtpCmdResp: 535 5.7.8 Authentication failed [ref]" yields "535
                // 5.7.8 Authentication failed". "250 OK" does not match, and neither does a code
                // that is not followed by a space or a hyphen.
                var m = System.Text.RegularExpressions.Regex.Match(l,
                    @"^(?:[\w\.\-]+:\s*)?([45]\d\d[ \-].+)$");
                if (m.Success) {
                    var sLimpa = System.Text.RegularExpressions.Regex.Replace(
                        m.Groups[1].Value, @"\s*\[[^\]]*\]\s*$", string.Empty);
                    if (!ocorrencias.Contains(sLimpa))
                        ocorrencias.Add(sLimpa);
                }
                if (ocorrencias.Count == 2)
                    break;
            }

            // Second pass: only runs while fewer than two items have been found. Lines prefixed
            // with "key:" are kept only when the key mentions fail, error or reason. Unprefixed
            // lines must contain one of the pistas words. Headings, lines ending in ":" and a bare
            // "Failed." are skipped. A line that contains an item already found, or is contained
            // in one, is not added again.
            foreach (var sLinha in linhas) {
                if (ocorrencias.Count == 2)
                    break;
                // Skipped lines: "--" separators, headings such as "smtpConnect:" that end in a
                // colon, and the bare "Failed." that Chilkat adds at the end.
                if (sLinha.StartsWith("--") || sLinha.EndsWith(":") ||
                    sLinha.Equals("Failed.", StringComparison.OrdinalIgnoreCase))
                    continue;
                // A key prefix needs a colon followed by whitespace. "connectFailReason: Timeout"
                // is kept because the key contains "fail", while "host: smtp.x" is skipped.
                var mPrefixo = System.Text.RegularExpressions.Regex.Match(sLinha, @"^([\w\.\-]+):\s");
                if (mPrefixo.Success) {
                    var sChave = mPrefixo.Groups[1].Value.ToLowerInvariant();
                    if (!sChave.Contains("fail") && !sChave.Contains("error") &&
                        !sChave.Contains("reason"))
                        continue;
                } else {
                    var sMinuscula = sLinha.ToLowerInvariant();
                    if (!pistas.Any(p => sMinuscula.Contains(p)))
                        continue;
                }
                // "Authentication failed" is not added again when "535 Authentication failed" was
                // already found, and the same check applies the other way round.
                if (!ocorrencias.Any(o => sLinha.Contains(o) || o.Contains(sLinha)))
                    ocorrencias.Add(sLinha);
            }

            // When nothing matched, every log line is joined so the step still carries some
            // detail. The result is cut at 400 characters plus "...", because it is shown as the
            // summary above the full log.
            var sResumo = ocorrencias.Count > 0
                ? sEtapa + ": " + string.Join(" | ", ocorrencias)
                : sEtapa + ": " + string.Join(" ", linhas);

            // The cap also applies to the all-lines fallback, so a long log still yields a summary
            // of at most 403 characters.
            return sResumo.Length > 400 ? sResumo.Substring(0, 400) + "..." : sResumo;
        }

        #endregion

        #region Montar_Erro_Maildocker()

        /// <summary>
        /// Builds the stored error for a Maildocker reply that was not successful. The summary line
        /// holds the status code, reason phrase and shortened body, and resultado.ToString() is
        /// added as the detail.
        /// </summary>
        private static string Montar_Erro_Maildocker(EmailEnvioResultado resultado)
        {
            // Whitespace runs in the HTTP body are collapsed to single spaces and the body is
            // capped at 300 characters, so a large HTML error page cannot flood the summary. The
            // full result still follows as detail.
            string sResposta = System.Text.RegularExpressions.Regex
                .Replace(resultado.ResponseBody ?? string.Empty, @"\s+", " ").Trim();
            if (sResposta.Length > 300)
                sResposta = sResposta.Substring(0, 300) + "...";

            // For example, status 401 with reason "Unauthorized" and an empty body gives "Falha no
            // envio pelo Maildocker: HTTP 401 Unauthorized".
            string sResumo = string.Format("Falha no envio pelo Maildocker: HTTP {0} {1}", resultado.StatusCode, resultado.ReasonPhrase);
            if (sResposta.Length > 0)
                sResumo += " - " + sResposta;

            return Montar_Erro_Envio(sResumo, resultado.ToString());
        }

        #endregion

        #region Apagar_Pasta_Temporaria()

        /// <summary>
        /// Deletes the folder recursively and never throws. A failure becomes one line in sInfo,
        /// which the SENDMAIL caller passes as the batch summary.
        /// </summary>
        private void Apagar_Pasta_Temporaria(string sPasta, StringBuilder sInfo)
        {
            try
            {
                if (Directory.Exists(sPasta))
                    Directory.Delete(sPasta, true);
            }
            catch (Exception ex)
            {
                sInfo.AppendLine("Não foi possível apagar a pasta temporária " + sPasta + ": " + ex.Message);
            }
        }

        #endregion

        #region Tipos de Envio de Emails

        /// <summary>
        /// Sends one outbox message through the shared MailMan. Messages that are not yet due are
        /// only counted as ignored. Send and attachment failures go through Registrar_Falha_Envio,
        /// and an exception from any other call is left to the batch loop, which stops the batch.
        /// </summary>
        private void Enviar_Email_Chilkat(
            Chilkat.MailMan chilkatMailman,
            clsEmail_Conta objConta,
            clsEmail_Caixa objCaixa_Enviados,
            clsEmail objEmail_Atual,
            string sTemp_Path,
            ref int iQtde_Enviados,
            ref int iQtde_Erros,
            ref int iQtde_Ignorados)
        {
            // Messages scheduled for later are counted as ignored and left in the outbox for a
            // later run.
            if (objEmail_Atual.Data <= DateTime.Now)
            {
                // Loaded in full only once the message is due, so future-dated messages cost no
                // extra reads.
                objEmail_Atual.Carregar();

                // -----------------------------------
                // Cabeçalho
                // -----------------------------------
                var objEmail = new Chilkat.Email()
                {
                    Subject = objEmail_Atual.Assunto,
                    Body = objEmail_Atual.Corpo,
                    FromName = objConta.Nome_Amigavel,
                    FromAddress = objConta.From
                };

                // Destinatario
                if (objEmail_Atual.Destino.IndexOf(';') == -1)
                    objEmail.AddTo(objEmail_Atual.Destino, objEmail_Atual.Destino);
                else
                    objEmail.AddMultipleTo(objEmail_Atual.Destino);

                // Destinatario (CC)
                if (!objEmail_Atual.Destino_CC.IsNullOrWhiteSpace())
                {
                    // Same rule as for To: one address without ";" goes to AddCC with the address
                    // as the display name, and a list goes to AddMultipleCC.
                    if (objEmail_Atual.Destino_CC.IndexOf(';') == -1)
                        objEmail.AddCC(objEmail_Atual.Destino_CC, objEmail_Atual.Destino_CC);
                    else
                        objEmail.AddMultipleCC(objEmail_Atual.Destino_CC);
                }

                // Destinatario (CCO)
                if (!objEmail_Atual.Destino_CCO.IsNullOrWhiteSpace())
                {
                    if (objEmail_Atual.Destino_CCO.IndexOf(';') == -1)
                        objEmail.AddBcc(objEmail_Atual.Destino_CCO, objEmail_Atual.Destino_CCO);
                    else
                        objEmail.AddMultipleBcc(objEmail_Atual.Destino_CCO);
                }


                // -----------------------------------
                // Anexos
                // -----------------------------------
                bool bPodeEnviarEmails = false;
                // bPodeEnviarEmails only stays true if every attachment downloads and attaches.
                // The first failure records the error on the message and stops the message from
                // being sent.
                if (objEmail_Atual.Anexos.Count > 0)
                {
                    // Percorre os arquivos anexados no email, efetua o Download para enviar
                    foreach (var doc in objEmail_Atual.Anexos)
                    {
                        // Every attachment is downloaded into the run's temp folder under its
                        // stored name and extension, and AddFileAttachment reads it from that same
                        // path.
                        Exception exErroDownload = CALTARIX.IO.Repositorio.Download_Arquivo(doc.Arquivo_Caminho, doc.Arquivo_Nome + doc.Arquivo_Extensao, sTemp_Path);
                        if (exErroDownload == null)
                        {
                            // Chilkat's AddFileAttachment returns the content type, or null on
                            // failure. That is why null is treated as an error here.
                            if (objEmail.AddFileAttachment(sTemp_Path + doc.Arquivo_Nome + doc.Arquivo_Extensao) != null)
                            {
                                bPodeEnviarEmails = true;
                            }
                            else
                            {
                                bPodeEnviarEmails = false;
                                Registrar_Falha_Envio(objEmail_Atual, Montar_Erro_Chilkat(objEmail.LastErrorText, "Falha ao anexar arquivo ao e-mail"), ref iQtde_Erros);
                                break;
                            }
                        }
                        else
                        {
                            bPodeEnviarEmails = false;
                            Registrar_Falha_Envio(objEmail_Atual, exErroDownload.Message, ref iQtde_Erros);
                            break;
                        }
                    }
                }
                else
                {
                    bPodeEnviarEmails = true;
                }


                // -----------------------------------
                // Envio do Email
                // -----------------------------------
                if (bPodeEnviarEmails)
                {
                    // SendEmail uses the SMTP session the MailMan keeps open across the batch. On
                    // false, LastErrorText holds the log that is summarised below.
                    var sentSuccess = chilkatMailman.SendEmail(objEmail);
                    if (sentSuccess)
                    {
                        // Move para a conta de Itens Enviados
                        objEmail_Atual.Mover_Para_Caixa(objCaixa_Enviados);

                        // Registra o envio
                        objEmail_Atual.Registrar_Envio(objConta);

                        // Gera Log para controle
                        iQtde_Enviados += 1;
                    }
                    else
                    {
                        // Registra a falha se não for possível enviar
                        Registrar_Falha_Envio(objEmail_Atual, Montar_Erro_Chilkat(chilkatMailman.LastErrorText, "Falha no envio SMTP"), ref iQtde_Erros);
                    }
                }
            }
            else
            {
                // Ignored messages are neither loaded nor changed, so they stay in the outbox for
                // a later run.
                iQtde_Ignorados += 1;
            }
        }

        /// <summary>
        /// Sends one outbox message through the Maildocker service as an HTTP request. It follows
        /// the same due-date, attachment and failure rules as Enviar_Email_Chilkat, and failures
        /// are stored through Montar_Erro_Maildocker.
        /// </summary>
        private void Enviar_Emaildocker(
            clsEmail_Conta objConta,
            clsEmail_Caixa objCaixa_Enviados,
            clsEmail objEmail_Atual,
            string sTemp_Path,
            ref int iQtde_Enviados,
            ref int iQtde_Erros,
            ref int iQtde_Ignorados)
        {
            if (objEmail_Atual.Data <= DateTime.Now)
            {
                objEmail_Atual.Carregar();
                // -----------------------------------
                // Cabeçalho
                // -----------------------------------
                var objEmail_Destino_Email = new List<EmailContato>();
                // Blank entries, such as a trailing ';', are dropped so that no empty recipient is
                // sent.
                var recipients = objEmail_Atual.Destino.Split(';');
                // For example, "a@x;b@x;" gives two recipients, each with an empty display name.
                foreach (var itemEmails in recipients)
                {
                    if (!itemEmails.Trim().IsNullOrWhiteSpace())
                    {
                        objEmail_Destino_Email.Add(new EmailContato
                        {
                            Name = string.Empty,
                            Email = itemEmails.Trim()
                        });
                    }
                }

                // The message body is sent as Html, and From takes the account's display name and
                // address.
                var request = new EmailEnvioRequest();
                request.Subject = objEmail_Atual.Assunto;
                request.From = new EmailContato()
                {
                    Name = objConta.Nome_Amigavel,
                    Email = objConta.From
                };
                request.Html = objEmail_Atual.Corpo;
                request.To = objEmail_Destino_Email;

                // -----------------------------------
                // Anexos
                // -----------------------------------
                var attachments = new List<EmailAnexo>();
                bool bPodeEnviarEmails = false;
                if (objEmail_Atual.Anexos.Count > 0)
                {
                    // Percorre os arquivos anexados no email, efetua o Download para enviar
                    foreach (var doc in objEmail_Atual.Anexos)
                    {
                        Exception exErroDownload = CALTARIX.IO.Repositorio.Download_Arquivo(doc.Arquivo_Caminho, doc.Arquivo_Nome + doc.Arquivo_Extensao, sTemp_Path);
                        if (exErroDownload == null)
                        {
                            var EmailAnexo = new EmailAnexo();
                            // The attachment is read from the same temp file that Download_Arquivo
                            // just wrote, and is base64-encoded for the HTTP request body.
                            EmailAnexo.Content = Convert.ToBase64String(File.ReadAllBytes(sTemp_Path + doc.Arquivo_Nome + doc.Arquivo_Extensao));
                            EmailAnexo.Name = Path.GetFileName(sTemp_Path + doc.Arquivo_Nome + doc.Arquivo_Extensao);
                            EmailAnexo.Type = CALTARIX.MimeTypes.GetMimeType(sTemp_Path + doc.Arquivo_Nome + doc.Arquivo_Extensao);
                            attachments.Add(EmailAnexo);
                            bPodeEnviarEmails = true;
                        }
                        else
                        {
                            bPodeEnviarEmails = false;
                            Registrar_Falha_Envio(objEmail_Atual, exErroDownload.Message, ref iQtde_Erros);
                            break;
                        }
                    }
                }
                else
                {
                    bPodeEnviarEmails = true;
                }


                // -----------------------------------
                // Envio do Email
                // -----------------------------------
                if (bPodeEnviarEmails)
                {
                    // Attachments is set only when there are attachments, so a message without any
                    // sends a request without that list.
                    if (attachments.Count > 0)
                        request.Attachments = attachments;

                    // The async call is blocked on synchronously because the whole service runs on
                    // one thread in sequence. Host_SMTP, User and Password are passed as the
                    // Maildocker endpoint and credentials.
                    EmailEnvioResultado resultado = EmailService.EnviarAsync(objConta.Host_SMTP, objConta.User, objConta.Password, request).GetAwaiter().GetResult();

                    // On success the message is moved to the sent box and Registrar_Envio records
                    // the send. An exception from either call reaches the batch loop, which stops
                    // the batch.
                    if (resultado.Sucesso)
                    {
                        // Move para a conta de Itens Enviados
                        objEmail_Atual.Mover_Para_Caixa(objCaixa_Enviados);

                        // Registra o envio
                        objEmail_Atual.Registrar_Envio(objConta);

                        // Gera Log para controle
                        iQtde_Enviados += 1;
                    }
                    else
                    {
                        // Registra a falha se não for possível enviar
                        Registrar_Falha_Envio(objEmail_Atual, Montar_Erro_Maildocker(resultado), ref iQtde_Erros);
                    }
                }
            }
            else
            {
                // Ignored messages keep their place in the outbox and are counted only in the
                // summary.
                iQtde_Ignorados += 1;
            }
        }

        #endregion

        #endregion

        #region Executar_Servico_GETMAIL()

        /// <summary>
        /// Same connection wrapper as SENDMAIL. _Executar_Servico_GETMAIL does the work, and the
        /// connection is closed here if it was left open.
        /// </summary>
        private bool Executar_Servico_GETMAIL(out StringBuilder sInfoAdicional)
        {
            ConexaoSqlClient objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
            try
            {
                return _Executar_Servico_GETMAIL(objConexao, out sInfoAdicional);
            }
            finally
            {
                if (objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();
            }
        }


        /// <summary>
        /// Downloads new messages from the remote folder into the account's inbox over IMAP. Two
        /// event handlers collect a progress log and per-message counts. Any failed IMAP step makes
        /// the run an error, and download errors alone make it a warning, or an error when no
        /// message succeeded.
        /// </summary>
        private bool _Executar_Servico_GETMAIL(ConexaoSqlClient objConexao, out StringBuilder sInfoAdicional)
        {
            bool bTeveSucesso;
            sInfoAdicional = new StringBuilder();

            clsEmail_Conta objConta = new clsEmail_Conta(GlobalUtil.Sessao.Sessao_Atual, objConexao);
            objConta.ID = myID_CONTA;
            if (objConta.Carregar())
            {
                clsEmail_Caixa objCaixa_Entrada = objConta.Pegar_Caixa_Entrada();
                if (objCaixa_Entrada != null)
                {
                    StringBuilder sInfo = new StringBuilder();
                    StringBuilder sFalhas_IMAP = new StringBuilder();
                    int iMensagens_Baixadas_Sucesso = 0;
                    int iMensagens_Baixadas_Erro = 0;
                    int iMensagens_Baixadas_Novas = 0;

                    // The handlers are attached before connecting, so that a connection failure is
                    // already reported through them.
                    CALTARIXEmail_IMAP objEmail_IMAP = new CALTARIXEmail_IMAP();
                    objEmail_IMAP.CALTARIX_Progresso +=
                    (object s, CALTARIXEmail_IMAP.CALTARIXEmail_IMAP_Status_EventArgs e) =>
                    {
                        // Every progress line goes into the summary, and failed ones are copied to
                        // sFalhas_IMAP, which decides the outcome below.
                        sInfo.AppendLine(e.Atividade + " ==> " + e.Resultado);
                        if (!e.Sucesso)
                            sFalhas_IMAP.AppendLine(e.Atividade + " ==> " + e.Resultado);
                    };
                    objEmail_IMAP.CALTARIX_Progresso_Download_Depois +=
                    (object s, CALTARIXEmail_IMAP.CALTARIXEmail_IMAP_Download_Depois_EventArgs e) =>
                    {
                        // A download is counted either as a success or as an error. A success can
                        // additionally count as new.
                        if (e.Sucesso)
                            iMensagens_Baixadas_Sucesso++;
                        else
                            iMensagens_Baixadas_Erro++;
                        if (e.EmailNovo)
                            iMensagens_Baixadas_Novas++;
                    };
                    // If the connection fails, nothing is downloaded. The failure reaches
                    // sFalhas_IMAP through the Progresso event and makes the run an error.
                    if (objEmail_IMAP.CALTARIX_Conectar(objConta))
                        objEmail_IMAP.CALTARIX_Baixar_Mensagens_Novas(myCAIXA_REMOTA, myQTDE_MSG, true);

                    // The progress log comes first, then the counts. For example, 10 successes of
                    // which 4 are new show 10 analysed, 6 repeated and 4 new.
                    sInfoAdicional = new StringBuilder();
                    sInfoAdicional.Append(sInfo);
                    sInfoAdicional.AppendLine("Emails Analisados: " + iMensagens_Baixadas_Sucesso);
                    // Repeated messages are the ones downloaded successfully but not new: analysed
                    // minus new.
                    sInfoAdicional.AppendLine("Emails Ignorados (repetidos): " + (iMensagens_Baixadas_Sucesso - iMensagens_Baixadas_Novas));
                    sInfoAdicional.AppendLine("Emails Novos: " + iMensagens_Baixadas_Novas);
                    sInfoAdicional.Append("Emails Com Erro: " + iMensagens_Baixadas_Erro);

                    // Any IMAP step that failed (connection, login, folder) is an error, even if
                    // some messages were downloaded.
                    if (sFalhas_IMAP.Length > 0)
                    {
                        bTeveSucesso = false; // Falha de conexão/login IMAP, log vermelho
                        StringBuilder sb = new StringBuilder();
                        sb.AppendLine(string.Format(Mensagens.Msg_Erro_GETMAIL_Falha_IMAP,
                            myCAIXA_REMOTA, myID_CONTA, objConta.Nome_Amigavel, objConta.From));
                        sb.AppendLine(sFalhas_IMAP.ToString());
                        sb.AppendLine("Informações Adicionais:");
                        sb.Append(sInfoAdicional);
                        myErro = sb.ToString();
                    }
                    else if (iMensagens_Baixadas_Erro > 0 && iMensagens_Baixadas_Sucesso == 0)
                    {
                        bTeveSucesso = false; // Nenhum email foi baixado, log vermelho
                        myErro = string.Format("Nenhuma mensagem foi alreraizada.{0}{1}Informações Adicionais:{2}{3}",
                            Environment.NewLine,
                            Environment.NewLine,
                            Environment.NewLine,
                            sInfoAdicional);
                    }
                    else
                    {
                        // Download errors alongside at least one success turn the run into a
                        // warning.
                        bTeveSucesso = true;
                        if (iMensagens_Baixadas_Erro > 0)
                            myTipo_Log_Conclusao = EventLogEntryType.Warning;
                    }
                }
                else
                {
                    bTeveSucesso = false;
                    myErro = string.Format(Mensagens.Msg_Erro_GETMAIL_Caixa_Entrada_Nao_Localizada, myID_CONTA, objConta.Nome_Amigavel, objConta.From);
                }
            }
            else
            {
                bTeveSucesso = false;
                myErro = string.Format(Mensagens.Msg_Erro_GETMAIL_Conta_Nao_Localizada, myID_CONTA);
            }

            return bTeveSucesso;
        }

        #endregion

        #region Executar_Servico_CPDADMIN()

        /// <summary>
        /// Runs two steps in sequence: refreshing the licence expiry from the admin database, then
        /// sending size details for each database. The second step runs only if the first
        /// succeeded. Both connections are closed at the end.
        /// </summary>
        private bool Executar_Servico_CPDADMIN(out StringBuilder sInfoAdicional)
        {
            sInfoAdicional = new StringBuilder();

            bool bTeveSucesso;
            ConexaoSqlClient objConexao_Local = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
            // Connection to the admin database supplied by GlobalUtil.CALTARIXAdmin, used by both
            // steps.
            ConexaoSqlClient objConexao_CALTARIXAdmin = GlobalUtil.CALTARIXAdmin.Pegar_Conexao();
            clsCALTARIX_Admin_Contrato_Servico objContrato;

            #region APLICA VENCIMENTO DE LICENÇA

            // Database information is only sent when the licence import succeeded, because it
            // needs the contract loaded there.
            bTeveSucesso = Executar_Servico_CPDADMIN_Importar_Licenca(sInfoAdicional, objConexao_Local, objConexao_CALTARIXAdmin, out objContrato);

            #endregion

            #region ATUALIZAÇÃO DE INFORMAÇÕES REFERENTE A BANCO DE DADOS

            if (bTeveSucesso)
            {
                bTeveSucesso = Executar_Servico_CPDADMIN_Info_Banco_Dados(sInfoAdicional, objConexao_Local, objConexao_CALTARIXAdmin, objContrato);
            }

            #endregion

            // Both connections are closed only when neither step threw.
            objConexao_Local.Fechar();
            objConexao_CALTARIXAdmin.Fechar();

            return bTeveSucesso;
        }

        /// <summary>
        /// Loads the local company, finds its contract in the admin database by licence ID, reads
        /// the licence validity and writes it through a connection built from
        /// String_Conexao_Master. objContrato is null unless the contract was found.
        /// </summary>
        private bool Executar_Servico_CPDADMIN_Importar_Licenca(StringBuilder sInfoAdicional, ConexaoSqlClient objConexao_Local, ConexaoSqlClient objConexao_CALTARIXAdmin, out clsCALTARIX_Admin_Contrato_Servico objContrato)
        {
            bool bTeveSucesso;

            // A null session is passed, so these objects work only with the connections they are
            // given.
            clsEmpresa objEmpresa = new clsEmpresa(null, objConexao_Local);

            objContrato = null;

            if (objEmpresa.Carregar())
            {
                objContrato = new clsCALTARIX_Admin_Contrato_Servico(null, objConexao_CALTARIXAdmin);
                objContrato.Licenca_ID = objEmpresa.ID_Licenca;

                if (objContrato.Carregar_Por_Licenca())
                {
                    DateTime dtData_Contrato = GlobalUtil.CALTARIXAdmin.Pegar_Validade_Licenca(objConexao_CALTARIXAdmin, objContrato.Licenca);

                    ConexaoSqlClient objConexao_Master = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao_Master);

                    // The date is passed as "yyyy-MM-dd" text. For example, a validity of 31 March
                    // 2026 is sent as "2026-03-31".
                    GlobalUtil.CALTARIXAdmin.Atualizar_Licenca(objConexao_Master, dtData_Contrato.ToString("yyyy-MM-dd"));

                    objConexao_Master.Fechar();
                    objConexao_Master = null;

                    sInfoAdicional.AppendLine(string.Format(Mensagens.Msg_Info_CPDADMIN_LICENCA_Atualizada, dtData_Contrato.ToString("dd/MM/yyyy")));
                    bTeveSucesso = true;
                }
                else
                {
                    bTeveSucesso = false;
                    myErro = Mensagens.Msg_Erro_CPDADMIN_LICENCA_Nao_Localizada_Remoto;
                }
            }
            else
            {
                bTeveSucesso = false;
                myErro = Mensagens.Msg_Erro_CPDADMIN_LICENCA_Nao_Localizada_Local;
            }

            return bTeveSucesso;
        }

        /// <summary>
        /// For each row returned by the stored procedure, runs sp_spaceused in that database and
        /// inserts one size record into the admin database, linked to the contract. An exception
        /// inside the loop escapes, and rows already inserted stay in place.
        /// </summary>
        private bool Executar_Servico_CPDADMIN_Info_Banco_Dados(StringBuilder sInfoAdicional, ConexaoSqlClient objConexao_Local, ConexaoSqlClient objConexao_CALTARIXAdmin, clsCALTARIX_Admin_Contrato_Servico objContrato)
        {
            Stored_Procedure objSP = new Stored_Procedure("sp_clsServico_Executar_Servico_CPDADMIN_Info_Banco_Dados");

            objConexao_Local.Carregar_Stored_Procedure(objSP);

            // Each row is expected to carry the servername, Banco_Dados, version and Ultimo_Bkp
            // columns. DataRow lookup by name ignores case, so "Banco_Dados" and "banco_dados"
            // refer to the same column.
            foreach (DataRow objRow in objSP.Retorno_DataSet.Tables[0].Rows)
            {
                // The database name comes from the stored procedure's result and is put straight
                // into a USE statement.
                DataSet dsInfoBD = objConexao_Local.Carregar_DataSet("USE " + objRow["Banco_Dados"] + "; EXEC sp_spaceused");

                clsCALTARIX_Admin_Contrato_Servico_Info_BD objContrato_InfoBD = new clsCALTARIX_Admin_Contrato_Servico_Info_BD(GlobalUtil.Sessao.Sessao_Atual, objConexao_CALTARIXAdmin);
                objContrato_InfoBD.CALTARIX_Admin_Contrato_Servico = objContrato;
                // Server name, database name and version are copied from the stored procedure row,
                // not from the sp_spaceused result.
                objContrato_InfoBD.Nome_Servidor = objRow["servername"].ToString();
                objContrato_InfoBD.Nome_Banco_Dados = objRow["banco_dados"].ToString();
                objContrato_InfoBD.Versao_SQL = objRow["version"].ToString();
#pragma warning disable CS0618
                //Sem impacto na execução (este caso específico)
                objContrato_InfoBD.Data_Ultimo_Backup = Convert.ToDateTime(objRow["Ultimo_Bkp"]);
#pragma warning restore CS0618

                //Tamanho:
                string sInfoCampoDinamico = dsInfoBD.Tables[0].Rows[0]["database_size"].ToString();
                // sp_spaceused returns sizes as text such as "123.45 MB". The unit is removed and
                // the number is read with the "en" culture so the '.' is taken as the decimal
                // point.
                sInfoCampoDinamico = sInfoCampoDinamico.Replace("MB", string.Empty).Trim();
                // The "en" culture makes "1234.56" parse as 1234.56. Under a culture that uses a
                // comma for decimals, the '.' would be read differently.
                System.Globalization.CultureInfo objCulture = new System.Globalization.CultureInfo("en");
                objContrato_InfoBD.Tamanho_Em_MB = Convert.ToDecimal(sInfoCampoDinamico, objCulture);

                //Espaço Não Alocado:
                sInfoCampoDinamico = dsInfoBD.Tables[0].Rows[0]["unallocated space"].ToString();
                sInfoCampoDinamico = sInfoCampoDinamico.Replace("MB", string.Empty).Trim();
                // The unallocated space gets the same unit removal and "en" parsing as the size
                // above.
                objContrato_InfoBD.Tamanho_Nao_Alocado_Em_MB = Convert.ToDecimal(sInfoCampoDinamico, objCulture);

                // One record is inserted per database per run. Earlier records are left in place.
                objContrato_InfoBD.Inserir();
            }

            sInfoAdicional.AppendLine(Mensagens.Msg_Info_CPDADMIN_INFODB_Atualizada);

            // Always returns true. Failures reach the caller only as exceptions.
            return true;
        }

        #endregion

        #region Executar_Servico_RUN_TRIGGER()

        /// <summary>
        /// Loads the trigger by its key, rejects a key that is unknown or inactive, and runs it
        /// with the /EMAIL_TO override. On success the trigger's own summary replaces
        /// sInfoAdicional.
        /// </summary>
        private bool Executar_Servico_RUN_TRIGGER(Dictionary<string, string> parametros, out StringBuilder sInfoAdicional)
        {
            sInfoAdicional = new StringBuilder();
            bool bTeveSucesso;
            ConexaoSqlClient objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
            try
            {
                BriveVan.Objetos.Disparador.clsDisparador objDisparador = new BriveVan.Objetos.Disparador.clsDisparador(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                // The raw /IDTRIGGER text, already checked as a GUID, is used as the lookup key.
                if (!objDisparador.Carregar_Por_Chave_Disparadora(myID_TRIGGER))
                {
                    bTeveSucesso = false;
                    myErro = string.Format(Mensagens.Msg_Erro_RUN_TRIGGER_ID_Nao_Localizado, myID_TRIGGER);
                }
                else if (objDisparador.Data_Inativacao != DateTime.MinValue)
                {
                    // A trigger counts as inactive when Data_Inativacao holds anything other than
                    // DateTime.MinValue. The message includes its name and the date it was
                    // deactivated.
                    bTeveSucesso = false;
                    myErro = string.Format(Mensagens.Msg_Erro_RUN_TRIGGER_Inativo, myID_TRIGGER, objDisparador.Nome, objDisparador.Data_Inativacao.ToString("dd/MM/yyyy HH:mm"));
                }
                else
                {
                    // Set on the trigger object before Processar. An empty text is passed on
                    // unchanged when /EMAIL_TO was not given.
                    objDisparador.Parametro_Email_TO = myEMAIL_TO;
                    BriveVan.Negocios.Disparador.RUN_TRIGGER.clsRUN_TRIGGER objRUN_TRIGGER = new BriveVan.Negocios.Disparador.RUN_TRIGGER.clsRUN_TRIGGER(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                    Exception exErro = objRUN_TRIGGER.Processar(objDisparador, out sInfoAdicional);
                    if (exErro == null)
                    {
                        bTeveSucesso = true;
                        // A run that ended with warnings still returns true, but the closing entry
                        // becomes a warning.
                        if (objRUN_TRIGGER.Concluido_Com_Avisos)
                            myTipo_Log_Conclusao = EventLogEntryType.Warning;
                    }
                    else
                    {
                        bTeveSucesso = false;
                        // A MensagemInformativa_Exception is an expected message, so only its text
                        // is logged. Any other exception is logged with its stack trace.
                        if (exErro is MensagemInformativa_Exception)
                        {
                            myErro = exErro.Message;
                        }
                        else
                        {
                            myErro = exErro.ToString();
                        }
                    }
                }
            }
            finally
            {
                if (objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();
            }
            return bTeveSucesso;
        }
        #endregion

        #region Executar_Servico_DFE_GETATTACH()

        #region Executar_Servico_DFE_GETATTACH()

        /// <summary>
        /// Reads XML attachments from the account's mailbox into myCAMINHO_LOCAL, up to
        /// myQTDE_ANEXOS of them, and reports the counts that GETATTACH keeps. Processar signals
        /// failure by returning an exception. The run fails when all the attachments read had
        /// errors and warns when only some had.
        /// </summary>
        private bool Executar_Servico_DFE_GETATTACH(out StringBuilder sInfoAdicional)
        {
            sInfoAdicional = new StringBuilder();

            bool bTeveSucesso;

            ConexaoSqlClient objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
            clsEmail_Conta objConta = new clsEmail_Conta(GlobalUtil.Sessao.Sessao_Atual, objConexao);
            objConta.ID = myID_CONTA;

            if (objConta.Carregar())
            {
                GETATTACH objAnexo = new GETATTACH(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                // The folder passed here already ends with a backslash, which validation added.
                Exception exErro = objAnexo.Processar(objConta, myCAMINHO_LOCAL, myQTDE_ANEXOS);

                if (exErro == null)
                {
                    sInfoAdicional.AppendLine(string.Format("Anexos XML Lidos: {0}", objAnexo.Qtde_Anexos_Lidos));
                    sInfoAdicional.AppendLine(string.Format("Copiados para a Pasta: {0}", objAnexo.Qtde_Copiados));
                    sInfoAdicional.AppendLine(string.Format("Já Existentes na Pasta: {0}", objAnexo.Qtde_Ja_Existentes));
                    sInfoAdicional.AppendLine(string.Format("Ignorados (não são NF-e autorizada): {0}", objAnexo.Qtde_Ignorados));
                    sInfoAdicional.Append(string.Format("Com Erro: {0}", objAnexo.Qtde_Erros));
                    if (objAnexo.Erros.Count > 0)
                    {
                        sInfoAdicional.AppendLine();
                        sInfoAdicional.AppendLine();
                        Util.LogEventos.Anexar_Lista_Limitada(sInfoAdicional, objAnexo.Erros);
                    }

                    // When every XML attachment that was read failed, the run is an error. Partial
                    // failures end with a warning.
                    if (objAnexo.Qtde_Erros > 0 && objAnexo.Qtde_Erros == objAnexo.Qtde_Anexos_Lidos)
                    {
                        // Se todos os anexos suportados falharam, o log é de erro, pois a falha foi total.
                        bTeveSucesso = false;
                        myErro = string.Format(
                            "{0}{1}{2}Informações Adicionais:{3}{4}",
                            Mensagens.Msg_Erro_DFE_GETATTACH_Todos_Com_Erro,
                            Environment.NewLine,
                            Environment.NewLine,
                            Environment.NewLine,
                            sInfoAdicional);
                    }
                    else
                    {
                        // Falhas parciais concluem com aviso.
                        bTeveSucesso = true;
                        // For example, 5 read with 5 errors fails, 5 read with 2 errors warns, and
                        // 0 read gives a plain success.
                        if (objAnexo.Qtde_Erros > 0)
                            myTipo_Log_Conclusao = EventLogEntryType.Warning;
                    }
                }
                else
                {
                    bTeveSucesso = false;
                    myErro = exErro.ToString();
                }
            }
            else
            {
                bTeveSucesso = false;
                myErro = string.Format(Mensagens.Msg_Erro_DFE_GETATTACH_Conta_Nao_Localizada, myID_CONTA);
            }

            objConexao.Fechar();

            return bTeveSucesso;
        }

        #endregion

        #endregion

        #region Efetuar_Login()

        /// <summary>
        /// Opens the token file with the PIN, requires it to allow background use, points the
        /// global logon at the token's SQL server, rejects an expired token, matches the checksum
        /// against the database and loads the user. On success, _Registrar_Logon fills the
        /// salesperson and session, and the connection stays open because the logged-in user was
        /// built on it.
        /// </summary>
        public bool Efetuar_Login()
        {
            clsCALTARIX_Token_Arquivo objToken_Arquivo = null;

            #region PEGA INFORMAÇÃO DO TOKEN

            // The file is read in the constructor. A failure shows up as Carregado being false,
            // with the exception in Erro.
            objToken_Arquivo = new clsCALTARIX_Token_Arquivo(myTOKEN, myPIN);

            if (!objToken_Arquivo.Carregado)
            {
                myErro = "Local: CaltaTo.clsServico.Efetuar_Login()" + Environment.NewLine + objToken_Arquivo.Erro.Message;
                return false;
            }

            #endregion

            #region VALIDA TOKEN E SERVIÇO

            // Tokens that do not allow background use are refused before any database access.
            if (!objToken_Arquivo.Uso_Background)
            {
                myErro = Mensagens.Msg_Erro_Token_Servico_Acesso_Negado;
                return false;
            }

            #endregion

            #region VALIDA CONEXÃO COM DB E VALIDADE DO TOKEN

            // These four fields must be set before the connection below, which is built from
            // GlobalUtil.Logon.String_Conexao.
            GlobalUtil.Logon.SQL_Banco_Dados = objToken_Arquivo.SQL_Banco_Dados;
            GlobalUtil.Logon.SQL_Servidor = objToken_Arquivo.SQL_Servidor;
            GlobalUtil.Logon.SQL_Usuario = objToken_Arquivo.SQL_Usuario;
            GlobalUtil.Logon.SQL_Senha = objToken_Arquivo.SQL_Senha;

            ConexaoSqlClient objConexao;
            try
            {
                // Both the connection and the server date query sit inside the try, so a wrong
                // server or wrong credentials end in the catch with Msg_Erro_Conexao.
                objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);

                // The expiry date is compared with the database server's clock, not the local one,
                // so a wrong local time cannot extend the token.
                if (objToken_Arquivo.Data_Validade <= objConexao.Pegar_Data_Servidor())
                {
                    objConexao.Fechar();
                    objConexao = null;
                    myErro = string.Format(Mensagens.Msg_Erro_Token_Expirado, objToken_Arquivo.Data_Validade.ToString("dd/MM/yyyy HH:mm"));
                    return false;
                }
            }
            catch (Exception ex)
            {
                StringBuilder sbErro = new StringBuilder();
                sbErro.AppendLine("Local: CaltaTo.clsServico.Efetuar_Login()");
                sbErro.AppendLine(Mensagens.Msg_Erro_Conexao);
                sbErro.AppendLine(ex.Message);
                myErro = sbErro.ToString();
                return false;
            }

            // A null session is passed, because no session exists yet at this point.
            clsCALTARIX_Token objToken = new clsCALTARIX_Token(null, objConexao);
            objToken.ID = objToken_Arquivo.ID;

            if (objToken.Carregar())
            {
                // The checksum in the file must match the one stored for the token in the
                // database. A mismatch means the file is corrupt.
                if (objToken_Arquivo.Checksum == objToken.Checksum)
                {
                    // The logged-in user is created on this connection, which is why the
                    // connection is not closed on the success path.
                    GlobalUtil.Logon.Usuario_Logado = new clsUsuario(objConexao);
                    GlobalUtil.Logon.Usuario_Logado.ID = objToken_Arquivo.ID_Usuario;
                    if (GlobalUtil.Logon.Usuario_Logado.Carregar())
                    {
                        // The internal system user is accepted even when marked inactive.
                        if (!GlobalUtil.Logon.Usuario_Logado.Inativo || GlobalUtil.Logon.Usuario_Logado.ID == GlobalUtil.Logon.Usuario_Interno_Sistema.ID)   //CALTARIX IGNORA STATUS
                        {
                            // Registra logon
                            this._Registrar_Logon(objConexao, objToken);
                            return true;
                        }
                        else
                        {
                            objConexao.Fechar();
                            objConexao = null;
                            myErro = Mensagens.Msg_Erro_Token_Usuario_Invalido;
                            return false;
                        }
                    }
                    else
                    {
                        objConexao.Fechar();
                        objConexao = null;
                        myErro = Mensagens.Msg_Erro_Token_Usuario_Invalido;
                        return false;
                    }
                }
                else
                {
                    objConexao.Fechar();
                    objConexao = null;
                    myErro = Mensagens.Msg_Erro_Token_Corrompido;
                    return false;
                }
            }
            else
            {
                objConexao.Fechar();
                objConexao = null;
                myErro = string.Format(Mensagens.Msg_Erro_Token_Nao_Encontrado_DB, GlobalUtil.Logon.SQL_Banco_Dados);
                return false;
            }

            #endregion
        }

        /// <summary>
        /// Loads the salesperson linked to the logged-in user's employee record, unless the user is
        /// the internal system user, and then creates a session. RUN_BACKUP and CPDADMIN skip the
        /// session step, so for them Sessao_Atual is whatever GlobalUtil already holds.
        /// </summary>
        private void _Registrar_Logon(ConexaoSqlClient objConexao, clsCALTARIX_Token objToken)
        {
            string sID_Vendedor = string.Empty;

            // Se o Login não é o interno, pegar o vendedor
            if (GlobalUtil.Logon.Usuario_Logado.ID != GlobalUtil.Logon.Usuario_Interno_Sistema.ID)
            {
                sID_Vendedor = GlobalUtil.Logon.Usuario_Logado.Funcionario.ID;
            }

            string sID_Filial = GlobalUtil.Logon.Usuario_Logado.Filial_Padrao.ID;


            // Se o usuario não for o interno, pegar o vendedor
            if (GlobalUtil.Logon.Usuario_Logado.ID != GlobalUtil.Logon.Usuario_Interno_Sistema.ID)
            {
                // A salesperson that cannot be loaded leaves Vendedor_Logado null instead of a
                // half-filled object.
                GlobalUtil.Logon.Vendedor_Logado = new clsVendedor(null, objConexao);
                GlobalUtil.Logon.Vendedor_Logado.ID = GlobalUtil.Logon.Usuario_Logado.Funcionario.ID;
                if (!GlobalUtil.Logon.Vendedor_Logado.Carregar())
                {
                    GlobalUtil.Logon.Vendedor_Logado = null;
                }
            }
            else
            {
                GlobalUtil.Logon.Vendedor_Logado = null;
            }


            // Abre uma nova sessão, se não for backup nem tarefa do CALTARIX Admin
            if (myServico != eParametros_SERVICE.RUN_BACKUP && myServico != eParametros_SERVICE.CPDADMIN)
                GlobalUtil.Sessao.Criar_Sessao(objToken, true, "");
        }

        #endregion

        #region Propriedades Globais

        /// <summary>
        /// True only when parsing and validation both passed. It says nothing about whether the
        /// service later succeeded.
        /// </summary>
        public bool Sucesso
        {
            get { return mySucesso; }
        }

        /// <summary>
        /// The last error written by parsing, validation, login or a service. The same text is
        /// written to the event log when a service fails.
        /// </summary>
        public string Erro
        {
            get { return myErro; }
        }

        private eParametros_SERVICE Servico
        {
            get { return myServico; }
        }

        /// <summary>
        /// The token path as given on the command line.
        /// </summary>
        public string Token
        {
            get { return myTOKEN; }
        }

        /// <summary>
        /// The only public setter. A caller can supply or replace the PIN after parsing and before
        /// Efetuar_Login reads it.
        /// </summary>
        public string PIN
        {
            get { return myPIN; }
            set { myPIN = value; }
        }

        /// <summary>
        /// The masked command line that is attached to every event log entry.
        /// </summary>
        public string Linha_Comando
        {
            get { return myLinha_Comando; }
        }
        #endregion

        #region Executar_Servico_RUN_BACKUP()

        /// <summary>
        /// Loads the backup profile by its GUID key, rejects a profile that is missing or inactive,
        /// and runs the backup, or only the check when myBACKUP_TESTE is true. The backup's own
        /// summary replaces sInfoAdicional, and its warnings end the run as a warning.
        /// </summary>
        private bool Executar_Servico_RUN_BACKUP(out StringBuilder sInfoAdicional)
        {
            sInfoAdicional = new StringBuilder();

            bool bTeveSucesso;

            ConexaoSqlClient objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);

            try
            {
                BriveVan.Objetos.Backup.clsBackup_Perfil objBackup_Perfil = new BriveVan.Objetos.Backup.clsBackup_Perfil(BriveVan.Global.GlobalUtil.Sessao.Sessao_Atual, objConexao);
                // Guid.Parse cannot throw here, because validation has already checked myID_BACKUP
                // with TryParse.
                if (!objBackup_Perfil.Carregar_Por_Chave(Guid.Parse(myID_BACKUP)))
                {
                    bTeveSucesso = false;
                    myErro = "RUN_BACKUP: nenhum perfil de backup com a chave " + myID_BACKUP + " nesta base. Confira a linha de comando na tela do perfil (Painel de Controle, Configuração de Backup).";
                }
                else if (!objBackup_Perfil.Ativo)
                {
                    // The message includes the profile name, its key and the date it was
                    // deactivated, formatted as dd/MM/yyyy HH:mm.
                    bTeveSucesso = false;
                    myErro = string.Format("RUN_BACKUP: o perfil de backup \"{0}\" ({1}) está inativo desde {2:dd/MM/yyyy HH:mm}. Nenhum backup foi feito.",
                        objBackup_Perfil.Nome, myID_BACKUP, objBackup_Perfil.Data_Inativacao);
                }
                else
                {
                    BriveVan.Negocios.Backup.RUN_BACKUP.clsRUN_BACKUP objRUN_BACKUP = new BriveVan.Negocios.Backup.RUN_BACKUP.clsRUN_BACKUP(BriveVan.Global.GlobalUtil.Sessao.Sessao_Atual, objConexao);
                    // The /EMAIL_TO text is passed through unchanged, and an empty text when the
                    // option was not given.
                    objRUN_BACKUP.Parametro_Email_TO = myBACKUP_EMAIL_TO;
                    // myBACKUP_TESTE is true only when /TEST was given with a value that
                    // validation accepted.
                    Exception exErro = objRUN_BACKUP.Processar(objBackup_Perfil, myBACKUP_TESTE, out sInfoAdicional);
                    if (exErro == null)
                    {
                        bTeveSucesso = true;
                        // Backup warnings are treated as notices rather than failed items, so the
                        // closing entry uses the "with warnings" text.
                        if (objRUN_BACKUP.Concluido_Com_Avisos)
                        {
                            myTipo_Log_Conclusao = EventLogEntryType.Warning;
                            myConclusao_Aviso_Sem_Itens_Com_Erro = true;
                        }
                    }
                    else
                    {
                        bTeveSucesso = false;
                        // A MensagemInformativa_Exception is shown as its message only. Any other
                        // exception is logged in full, together with what the backup had reported
                        // so far.
                        myErro = exErro is MensagemInformativa_Exception ? exErro.Message : exErro + Environment.NewLine + sInfoAdicional.ToString();
                    }
                }
            }
            finally
            {
                if (objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();
            }

            return bTeveSucesso;
        }

        #endregion

        /// <summary>
        /// Error box for the current SENDMAIL batch. null when limits are off or the lookup failed,
        /// which keeps Registrar_Falha_Envio from moving any message.
        /// </summary>
        private clsEmail_Caixa mySENDMAIL_Caixa_Erro = null;
        /// <summary>
        /// Detail lines for at most the first 20 moved messages.
        /// </summary>
        private StringBuilder mySENDMAIL_Movidos_Erro = new StringBuilder();
        /// <summary>
        /// Number of messages actually moved to the error box in this batch.
        /// </summary>
        private int mySENDMAIL_Qtde_Movidos_Erro = 0;
        /// <summary>
        /// Notes from the batch helpers, such as a missing error box, failed moves or a temp folder
        /// that could not be deleted. They are appended to the end of the SENDMAIL summary.
        /// </summary>
        private StringBuilder mySENDMAIL_Info_Lote = new StringBuilder();
        /// <summary>
        /// Default limits for SENDMAIL: 10 attempts and 24 hours since the first failure before a
        /// message goes to "Erros de Envio".
        /// </summary>
        private int mySENDMAIL_LIMITE_TENTATIVAS = 10;
        /// <summary>
        /// Hours since the first failure. Validation keeps it within 0 to 8760, and
        /// Registrar_Falha_Envio multiplies it by 60 to compare it with minutes.
        /// </summary>
        private int mySENDMAIL_LIMITE_HORAS = 24;
        /// <summary>
        /// Must be positive for GETMAIL, which passes it on as the maximum number of messages to
        /// download.
        /// </summary>
        private int myQTDE_MSG = 0;
        private string myCAIXA_REMOTA = string.Empty;
        /// <summary>
        /// Shared by DFE_GETATTACH and DFE_IMPORT_XML. Validation adds a trailing backslash to it
        /// for both.
        /// </summary>
        private string myCAMINHO_LOCAL = string.Empty;
        private int myQTDE_ANEXOS = 0;
        private string myID_TRIGGER = string.Empty;
        private string myEMAIL_TO = string.Empty;
        /// <summary>
        /// Shared by SENDMAIL, GETMAIL and DFE_GETATTACH. Only the option block of the chosen
        /// service writes it.
        /// </summary>
        private string myID_CONTA = string.Empty;
        private string myID_BACKUP = string.Empty;
        /// <summary>
        /// Raw /TEST text, or "1" when /TEST came with no value. Validation turns it into
        /// myBACKUP_TESTE.
        /// </summary>
        private string myBACKUP_TESTE_TEXTO = string.Empty;
        private string myBACKUP_EMAIL_TO = string.Empty;
        /// <summary>
        /// false means a real backup. Only validation sets it, from myBACKUP_TESTE_TEXTO.
        /// </summary>
        private bool myBACKUP_TESTE = false;

        #region Encerramento

        /// <summary>
        /// The finalizer closes the global session. It runs whenever the garbage collector collects
        /// this object, so its timing is not fixed.
        /// </summary>
        ~clsServico()
        {
            // Closes whatever session GlobalUtil currently holds, whether or not this instance
            // created one.
            BriveVan.Global.GlobalUtil.Sessao.Encerrar_Sessao();

        }

        # endregion

        #region Parâmetros DFE_SENDMAIL / DFE_MANIFESTACAO

        /// <summary>
        /// -1 means the e-mail type was not given. Validation only accepts 0 or 1.
        /// </summary>
        private BriveVan.Objetos.clsNota_Fiscal_Propria_Email.eTipo_Email myDFe_Tipo_Email = (BriveVan.Objetos.clsNota_Fiscal_Propria_Email.eTipo_Email)(-1);
        /// <summary>
        /// Must be positive for DFE_SENDMAIL. It reaches both e-mail types unchanged.
        /// </summary>
        private int myQTDE_DIAS = 0;

        /// <summary>
        /// /TIPO_EVENTO takes these integer values directly, so "/TIPO_EVENTO 4" selects
        /// Verificar_CTe. Renumbering members would change what existing command lines do.
        /// </summary>
        private enum eDFE_MANIFESTACAO_TIPO
        {
            /// <summary>
            /// -1 means not given or a value that did not parse. Validation rejects it.
            /// </summary>
            Desconhecido = -1,
            Verificar = 0,                       //<= Obsoleto, manter para clientes que vierem a informar.
            Manifestar_Ciencia_Operacao = 1,
            Manifestar_Confirmacao_Operacao = 2,
            Verificar_NFe = 3,
            Verificar_CTe = 4,
            Verificar_NFSe = 5,
        }

        /// <summary>
        /// Stays Desconhecido unless /TIPO_EVENTO parses. Validation rejects Desconhecido as well
        /// as values outside the supported list.
        /// </summary>
        private eDFE_MANIFESTACAO_TIPO myDFEe_Tipo_Evento_Manifestacao = eDFE_MANIFESTACAO_TIPO.Desconhecido;

        #endregion

        #region Executar_Servico_DRUMMER_SYNC()

        /// <summary>
        /// Runs the export on a fresh connection and reports only success or the full exception.
        /// The summary stays empty, so the closing entry uses the short "finished" message.
        /// </summary>
        private bool Executar_Servico_DRUMMER_SYNC(out StringBuilder sInfoAdicional)
        {
            sInfoAdicional = new StringBuilder();

            bool bTeveSucesso;
            ConexaoSqlClient objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);

            BriveVan.Negocios.Integracao.Linter.Drummer objDrummer =
                new BriveVan.Negocios.Integracao.Linter.Drummer(GlobalUtil.Sessao.Sessao_Atual, objConexao);

            // Failure is signalled by the returned exception, and its ToString, with stack trace,
            // becomes myErro.
            Exception exErro = objDrummer.Exportar();

            if (exErro == null)
            {
                bTeveSucesso = true;
            }
            else
            {
                bTeveSucesso = false;
                myErro = exErro.ToString();
            }

            // Closed after both outcomes, once Exportar has returned.
            objConexao.Fechar();

            return bTeveSucesso;
        }

        #endregion
    }
}
