/*
 * Validates and saves a backup profile as one unit, deletes profiles, and builds the Task
 * Scheduler command line that runs a profile. Excluir and Salvar both take an optional connection.
 * When none is given, they open their own from the logon connection string, and in finally they
 * close it only if they created it and it is still open. Salvar checks the input first and returns
 * the first problem as a MensagemInformativa_Exception, before anything is written. It then writes
 * the profile, bases, responsibles, removed destinations and ordered destinations in one
 * transaction, which is rolled back on failure. In both methods a null return means success, SQL
 * error 52220 comes back as a returned exception, and any other error is rethrown.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using BriveVan.Global;
using BriveVan.Objetos.Backup;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace BriveVan.Negocios.Backup
{
    //Salvar() e Excluir() tratam o erro 52220 das procedures de backup (cntErro_Regra_SP):
    //o texto do SQL vira a exceção devolvida à tela, que exibe a mensagem como aviso.
    public static class Configuracao_Backup
    {
        private const int cntErro_Regra_SP = 52220;

        //Traduz o erro 52220 da procedure em aviso.
        private static Exception Recusa_Da_SP(Exception ex)
        {
            // Only a SqlException numbered 52220 is translated; any other exception, including
            // other SQL errors, yields null so the caller rethrows it.
            if (ex is Microsoft.Data.SqlClient.SqlException oSql && oSql.Number == cntErro_Regra_SP)
                return new MensagemInformativa_Exception(oSql.Message);

            return null;
        }

        //Exclui o perfil de backup.
        public static Exception Excluir(Int32 iPerfil_ID, ConexaoSqlClient objConexao = null)
        {
            // Records who owns the connection: a caller-supplied one stays open for the caller,
            // while one created here is closed in finally.
            var bConexaoInterno = false;
            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bConexaoInterno = true;
                }

                // Only the ID is filled in before Excluir; the object is bound to the current
                // session and to whichever connection was chosen above.
                var oPerfil = new clsBackup_Perfil(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                oPerfil.ID = iPerfil_ID;
                oPerfil.Excluir();
                return null;
            }
            catch (Exception ex)
            {
                var oAviso = Recusa_Da_SP(ex);
                if (oAviso != null)
                    return oAviso;
                // A bare throw keeps the original stack trace for errors that Recusa_Da_SP does
                // not turn into a returned notice.
                throw;
            }
            finally
            {
                // Both conditions are needed, so a caller's connection is never closed and a
                // connection that failed to open is not closed again.
                if (objConexao?.Estado_Conexao == ConnectionState.Open && bConexaoInterno)
                    objConexao.Fechar();
            }
        }

        //Salva o perfil inteiro numa transação só: dados do perfil, bases (marcadas ou exceções,
        //conforme Selecao_Bases), destinos ordenados e responsáveis. As listas vêm da tela.
        //Antes de salvar, valida os dados e devolve o primeiro problema como aviso; o erro 52220
        //da procedure também vira aviso (Recusa_Da_SP).
        public static Exception Salvar(clsBackup_Perfil objPerfil,
                                       List<String> lstBases_Incluir,
                                       List<String> lstBases_Excluir,
                                       List<clsBackup_Destino> lstDestinos,
                                       List<clsBackup_Destino> lstDestinos_Removidos,
                                       List<clsBackup_Perfil_Responsavel> lstResponsaveis,
                                       ConexaoSqlClient objConexao = null)
        {
            var bConexaoInterno = false;
            // This flag is set only after Transacao_Begin and cleared after commit, so the catch
            // rolls back only a transaction this call opened and has not committed.
            var bEmTransacao = false;
            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bConexaoInterno = true;
                }

                // The checks run in order and return on the first failure; no transaction has been
                // opened yet, so nothing needs undoing.
                if (objPerfil.Nome.IsNullOrWhiteSpace())
                    return new MensagemInformativa_Exception("Informe o nome do perfil de backup.");

                if (objPerfil.Pasta_Trabalho.IsNullOrWhiteSpace())
                    return new MensagemInformativa_Exception("Informe a pasta de trabalho: é a pasta local do servidor do SQL Server onde o arquivo de backup é gerado antes de ir para os destinos (por exemplo D:\\Backup\\Trabalho).");

                // In the other selection mode an empty exclusion list is accepted, because that
                // mode lists exceptions rather than the bases to back up.
                if (objPerfil.Selecao_Bases == clsBackup_Perfil.eSelecao_Bases.Bases_Selecionadas
                    && !lstBases_Incluir.Any())
                    return new MensagemInformativa_Exception("Marque pelo menos uma base para o backup.");

                // At least one destination must be active; inactive rows still go through the
                // checks below and are saved with the rest.
                if (!lstDestinos.Any(d => d.Ativo))
                    return new MensagemInformativa_Exception("Informe pelo menos um destino ativo: sem destino, o backup não teria para onde ir.");

                foreach (var oDestino in lstDestinos)
                {
                    if (oDestino.Caminho.IsNullOrWhiteSpace())
                        return new MensagemInformativa_Exception("Há destino sem pasta informada. Preencha a pasta ou remova a linha.");

                    // Every non-local type needs a host, and Amazon_S3 also needs a bucket;
                    // Parametros is parsed again with Ler for each check.
                    if (oDestino.Tipo != clsBackup_Destino.eTipo.Disco_Local
                        && BriveVan.Objetos.Backup.clsBackup_Destino_Parametros.Ler(oDestino.Parametros).Host.IsNullOrWhiteSpace())
                        return new MensagemInformativa_Exception($"O destino remoto {oDestino.Caminho} não tem servidor informado. Abra a configuração dele (duplo clique) ou remova a linha.");

                    if (oDestino.Tipo == clsBackup_Destino.eTipo.Amazon_S3
                        && BriveVan.Objetos.Backup.clsBackup_Destino_Parametros.Ler(oDestino.Parametros).Bucket.IsNullOrWhiteSpace())
                        return new MensagemInformativa_Exception($"O destino S3 {oDestino.Caminho} não tem bucket informado. Abra a configuração dele (duplo clique) ou remova a linha.");
                }

                // Groups destinations by their normalized key and reports the Caminho of the first
                // entry in the first repeated group; for example, local paths "D:\Bk\" and "d:\bk"
                // share the key "D:\BK".
                var oDuplicado = lstDestinos
                    .GroupBy(d => _Chave_Destino(d))
                    .Where(g => g.Count() > 1)
                    .Select(g => g.First().Caminho)
                    .FirstOrDefault();
                if (oDuplicado != null)
                    return new MensagemInformativa_Exception($"O destino {oDuplicado} está repetido.");

                if (!lstResponsaveis.Any())
                    return new MensagemInformativa_Exception("Informe pelo menos um responsável pelo backup: é quem recebe o lembrete no sistema e o e-mail quando o backup falha.");

                //todo responsável precisa de e-mail comercial no cadastro de colaboradores
                var sSemEmail = String.Join(", ", lstResponsaveis
                    .Where(r => r.Email_Comercial.IsNullOrWhiteSpace())
                    .Select(r => r.Colaborador_Nome));
                // Names are joined with ", ", so an empty string means every responsible has a
                // business e-mail.
                if (sSemEmail.Length > 0)
                    return new MensagemInformativa_Exception($"Sem e-mail comercial no cadastro de colaboradores: {sSemEmail}. Cadastre o e-mail ou tire o colaborador dos responsáveis.");

                objConexao.Transacao_Begin();
                bEmTransacao = true;

                // The profile and the destinations write through the connection that holds the
                // transaction.
                objPerfil.Conexao = objConexao;
                objPerfil.Salvar();

                //bases: na seleção por bases marcadas, o cadastro vira o conjunto das marcadas;
                //na outra seleção, vira o conjunto de exceções. As que saíram do conjunto são excluídas.
                var bSelecionadas = objPerfil.Selecao_Bases == clsBackup_Perfil.eSelecao_Bases.Bases_Selecionadas;
                // Only the list that matches the selection mode is used; the other list is
                // ignored.
                var oBases = bSelecionadas ? lstBases_Incluir : lstBases_Excluir;
                // The comparison ignores case, so "Vendas" and "VENDAS" count as one base, both
                // when stale rows are matched and when rows are saved.
                var oBasesPerfil = new HashSet<String>(oBases, StringComparer.OrdinalIgnoreCase);

                foreach (var oExistente in objPerfil.Listar_Bases())
                {
                    // A stored base whose name is no longer in the set is deleted, including any
                    // stored under the other selection mode.
                    if (!oBasesPerfil.Contains(oExistente.Base))
                        oExistente.Excluir();
                }
                // Salvar is called for every base in the set, whether it was already stored or is
                // new; Excluir_Da_Selecao is true when the set holds exceptions.
                foreach (var sBase in oBasesPerfil)
                {
                    var oBase = new clsBackup_Perfil_Base(null, objConexao);
                    oBase.Perfil_ID = objPerfil.ID;
                    oBase.Base = sBase;
                    oBase.Excluir_Da_Selecao = !bSelecionadas;
                    oBase.Salvar();
                }

                // IDs are trimmed on both sides of the comparison and compared without case, so
                // repeats in the screen list collapse into one.
                var oResponsaveis = new HashSet<String>(lstResponsaveis.Select(r => r.Colaborador_ID.Trim()), StringComparer.OrdinalIgnoreCase);
                foreach (var oExistente in objPerfil.Listar_Responsaveis())
                {
                    if (!oResponsaveis.Contains(oExistente.Colaborador_ID.Trim()))
                        oExistente.Excluir();
                }
                foreach (var sColaborador_ID in oResponsaveis)
                {
                    var oResponsavel = new clsBackup_Perfil_Responsavel(null, objConexao);
                    oResponsavel.Perfil_ID = objPerfil.ID;
                    oResponsavel.Colaborador_ID = sColaborador_ID;
                    oResponsavel.Salvar();
                }

                // Destinations whose ID is Int32.MinValue are skipped, so Excluir runs only for
                // removed rows that carry a real ID.
                foreach (var oRemovido in lstDestinos_Removidos.Where(d => d.ID != Int32.MinValue))
                {
                    oRemovido.Conexao = objConexao;
                    oRemovido.Excluir();
                }

                // Order follows the screen list and starts at 1, so three destinations get 1, 2
                // and 3 whatever their earlier values were.
                var iOrdem = 1;
                foreach (var oDestino in lstDestinos)
                {
                    oDestino.Perfil_ID = objPerfil.ID;
                    // Every destination, including ones already stored, is bound to the profile ID
                    // and the transaction connection before Salvar.
                    oDestino.Ordem = iOrdem++;
                    oDestino.Conexao = objConexao;
                    oDestino.Salvar();
                }

                objConexao.Transacao_Commit(false);
                bEmTransacao = false;
                return null;
            }
            catch (Exception ex)
            {
                // The rollback runs before the error is translated, so a 52220 refusal from a
                // procedure leaves no partial writes.
                if (objConexao?.Estado_Conexao == ConnectionState.Open && bEmTransacao)
                    objConexao.Transacao_Rollback();

                var oAviso = Recusa_Da_SP(ex);
                if (oAviso != null)
                    return oAviso;
                throw;
            }
            finally
            {
                if (objConexao?.Estado_Conexao == ConnectionState.Open && bConexaoInterno)
                    objConexao.Fechar();
            }
        }

        //Chave da duplicidade de destino: disco pela pasta; remoto inclui servidor, porta efetiva,
        //bucket e pasta remota.
        private static String _Chave_Destino(clsBackup_Destino objDestino)
        {
            // Normalizes the folder by trimming, removing trailing slashes and backslashes, and
            // uppercasing; " d:\bk\\ " becomes "D:\BK".
            var sPasta = objDestino.Caminho.Trim().TrimEnd('\\', '/').ToUpperInvariant();
            if (objDestino.Tipo == clsBackup_Destino.eTipo.Disco_Local)
                return sPasta;

            var o = BriveVan.Objetos.Backup.clsBackup_Destino_Parametros.Ler(objDestino.Parametros);
            // The remote key also includes type, host, effective port and bucket, so two entries
            // with the same folder are distinct if any of those differ.
            return $"{objDestino.Tipo}|{o.Host.Trim().ToUpperInvariant()}|{o.Porta_Efetiva(objDestino.Tipo)}|{o.Bucket.Trim().ToUpperInvariant()}|{sPasta}";
        }

        //Linha de comando para o Agendador de Tarefas executar o perfil de backup (serviço RUN_BACKUP),
        //identificado pela chave em minúsculas; /TEST marca a execução de teste.
        public static String Linha_Comando(Guid gChave, Boolean bTeste)
        {
            // Only the argument string is built; the token file and pin go out as the literal
            // placeholder text shown.
            var sComando = $"/TOKEN \"<arquivo do token>.CPDTOKEN\" /PIN <pin> /SERVICE RUN_BACKUP /IDBACKUP {gChave.ToString().ToLowerInvariant()}";
            // /TEST is appended after /IDBACKUP, so test and normal runs share every other
            // argument.
            if (bTeste)
                sComando += " /TEST";
            return sComando;
        }
    }
}
