using System;
using System.Data;
using System.Linq;
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using BriveVan.Global;
using BriveVan.Objetos.Backup;
using Microsoft.Data.SqlClient;

namespace BriveVan.Negocios.Backup
{
    /// <summary>
    /// Gravacao da configuracao do backup: perfil, bases, destinos, responsaveis e o comando da tarefa agendada.
    /// As mensagens sao para o usuario leigo.
    /// </summary>
    public static class Configuracao_Backup
    {
        /// <summary>
        /// Only this error number from the database rules is shown to the user; any other
        /// SqlException is rethrown.
        /// </summary>
        private const int cntErro_Regra_SP = 52220;

        /// <summary>Regra do banco (erro 52220) vira mensagem informativa para o usuario.</summary>
        private static Exception Recusa_Da_SP(Exception ex)
        {
            SqlException objSql = ex as SqlException;
            if (objSql is not null && objSql.Number == cntErro_Regra_SP)
            {
                return new MensagemInformativa_Exception(objSql.Message);
            }

            // Null means the error is not a rule refusal, and the caller rethrows the original
            // exception.
            return null;
        }

        /// <summary>Exclui o perfil.</summary>
        public static Exception Excluir(int iPerfil_ID, ConexaoSqlClient objConexao = null)
        {
            // A connection received from the caller belongs to the caller and is never closed
            // here; only one opened in this method is.
            bool bLocal = false;

            try
            {
                if (objConexao is null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bLocal = true;
                }

                new clsBackup_Perfil(GlobalUtil.Sessao.Sessao_Atual, objConexao) { ID = iPerfil_ID }.Excluir();

                return null;
            }

            catch (Exception e)
            {
                Exception objRecusa = Recusa_Da_SP(e);
                if (objRecusa is not null) { return objRecusa; }
                // Bare throw keeps the original stack trace.
                throw;
            }

            finally
            {
                if (objConexao is not null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    if (bLocal) { objConexao.Fechar(); }
                }
            }
        }

        /// <summary>
        /// Grava o perfil inteiro, as bases escolhidas e os destinos numa transacao so: ou tudo grava, ou nada.
        /// lstDestinos vem na ordem da grade (a ordem na fila continua sendo a do backup); os que o usuario
        /// tirou da lista vem em lstDestinos_Removidos e saem do banco, para a configuracao ficar igual a tela.
        /// </summary>
        public static Exception Salvar(clsBackup_Perfil objPerfil, System.Collections.Generic.List<string> lstBases_Incluir, System.Collections.Generic.List<string> lstBases_Excluir, System.Collections.Generic.List<clsBackup_Destino> lstDestinos, System.Collections.Generic.List<clsBackup_Destino> lstDestinos_Removidos, System.Collections.Generic.List<clsBackup_Perfil_Responsavel> lstResponsaveis, ConexaoSqlClient objConexao = null)
        {
            bool bLocal = false;
            bool bTransacao = false;

            try
            {
                if (objConexao is null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bLocal = true;
                }

                // Validacao antes da transacao: so pergunta o que o usuario pode corrigir sozinho.
                if (objPerfil.Nome.IsNullOrWhiteSpace())
                {
                    return new MensagemInformativa_Exception("Informe o nome do perfil de backup.");
                }

                if (objPerfil.Pasta_Trabalho.IsNullOrWhiteSpace())
                {
                    return new MensagemInformativa_Exception("Informe a pasta de trabalho: é a pasta local do servidor do SQL Server onde o arquivo de backup é gerado antes de ir para os destinos (por exemplo D:\\Backup\\Trabalho).");
                }

                // Only the include mode needs a base; in exclude mode an empty list is accepted.
                if (objPerfil.Selecao_Bases == clsBackup_Perfil.eSelecao_Bases.Lista && lstBases_Incluir.Count == 0)
                {
                    return new MensagemInformativa_Exception("Marque pelo menos uma base para o backup.");
                }

                // Inactive destinations are still checked for path, server and duplicates below,
                // and are saved with an Ordem.
                if (!lstDestinos.Any(d => d.Ativo))
                {
                    return new MensagemInformativa_Exception("Informe pelo menos um destino ativo: sem destino, o backup não teria para onde ir.");
                }

                foreach (clsBackup_Destino objDestino in lstDestinos)
                {
                    if (objDestino.Caminho.IsNullOrWhiteSpace())
                    {
                        return new MensagemInformativa_Exception("Há destino sem pasta informada. Preencha a pasta ou remova a linha.");
                    }

                    if (objDestino.Tipo != clsBackup_Destino.eTipo.Pasta && clsBackup_Destino_Parametros.Ler(objDestino.Parametros).Host.IsNullOrWhiteSpace())
                    {
                        return new MensagemInformativa_Exception($"O destino remoto {objDestino.Caminho} não tem servidor informado. Abra a configuração dele (duplo clique) ou remova a linha.");
                    }

                    if (objDestino.Tipo == clsBackup_Destino.eTipo.S3 && clsBackup_Destino_Parametros.Ler(objDestino.Parametros).Bucket.IsNullOrWhiteSpace())
                    {
                        return new MensagemInformativa_Exception($"O destino S3 {objDestino.Caminho} não tem bucket informado. Abra a configuração dele (duplo clique) ou remova a linha.");
                    }
                }

                // O mesmo destino nao pode existir duas vezes no perfil; a comparacao ignora barra final e maiusculas
                // e, para destino remoto, considera tambem servidor, porta e bucket.
                string strJaInformado = lstDestinos
                    .GroupBy(d => _Chave_Destino(d))
                    .Where(g => g.Count() > 1)
                    .Select(g => g.First().Caminho)
                    .FirstOrDefault();

                // The message shows the path of the first repeated destination in screen order, as
                // it was typed.
                if (strJaInformado is not null)
                {
                    return new MensagemInformativa_Exception($"O destino {strJaInformado} está repetido.");
                }

                // Responsavel sem e-mail comercial nao seria avisado na falha do backup. A listagem do erro sai com o nome
                // do colaborador porque e assim que o usuario o reconhece.
                if (lstResponsaveis.Count == 0)
                {
                    return new MensagemInformativa_Exception("Informe pelo menos um responsável pelo backup: é quem recebe o lembrete no sistema e o e-mail quando o backup falha.");
                }

                // The string is empty when every responsible person has a work e-mail.
                string strSemEmail = string.Join(", ", lstResponsaveis
                    .Where(r => r.Email_Comercial.IsNullOrWhiteSpace())
                    .Select(r => r.Colaborador_Nome));

                if (strSemEmail.Length > 0)
                {
                    return new MensagemInformativa_Exception($"Sem e-mail comercial no cadastro de colaboradores: {strSemEmail}. Cadastre o e-mail ou tire o colaborador dos responsáveis.");
                }

                // The transaction starts only after every check has passed, so a validation
                // message returns without opening a transaction or writing anything.
                objConexao.Transacao_Begin();
                bTransacao = true;

                // The profile is saved before its bases, responsible staff and destinations, so
                // that objPerfil.ID is set when those rows take Perfil_ID from it. The profile and
                // the destinations write through the connection that holds the transaction.
                objPerfil.Conexao = objConexao;
                objPerfil.Salvar();

                // Excluir_Da_Selecao acompanha o modo do perfil, para a mesma base nao valer nos dois modos ao mesmo tempo.
                bool bIncluir = objPerfil.Selecao_Bases == clsBackup_Perfil.eSelecao_Bases.Lista;
                // The case-insensitive set saves a base typed twice with different case, such as
                // "Vendas" and "VENDAS", only once. The list of the other mode is ignored.
                System.Collections.Generic.HashSet<string> setBases = new System.Collections.Generic.HashSet<string>(bIncluir ? lstBases_Incluir : lstBases_Excluir, StringComparer.OrdinalIgnoreCase);

                // Regrava o conjunto da tela: o que saiu da lista some, o que esta nela e gravado no modo atual.
                foreach (clsBackup_Perfil_Base objBase in objPerfil.Listar_Bases())
                {
                    if (!setBases.Contains(objBase.Base)) { objBase.Excluir(); }
                }

                foreach (string strBase in setBases)
                {
                    new clsBackup_Perfil_Base(null, objConexao) { Perfil_ID = objPerfil.ID, Base = strBase, Excluir_Da_Selecao = !bIncluir }.Salvar();
                }

                // Mesma regravacao dos responsaveis, pelo codigo do colaborador: o que nao esta na lista da tela e removido.
                System.Collections.Generic.HashSet<string> setResponsaveis = new System.Collections.Generic.HashSet<string>(lstResponsaveis.Select(r => r.Colaborador_ID.Trim()), StringComparer.OrdinalIgnoreCase);
                foreach (clsBackup_Perfil_Responsavel objResponsavel in objPerfil.Listar_Responsaveis())
                {
                    // Both sides are trimmed, so a code with spaces around it still matches the
                    // one on screen.
                    if (!setResponsaveis.Contains(objResponsavel.Colaborador_ID.Trim())) { objResponsavel.Excluir(); }
                }

                foreach (string strColaborador_ID in setResponsaveis)
                {
                    new clsBackup_Perfil_Responsavel(null, objConexao) { Perfil_ID = objPerfil.ID, Colaborador_ID = strColaborador_ID }.Salvar();
                }

                // Removidos primeiro (apenas os que ja existiam no banco), antes de gravar os destinos da tela.
                foreach (clsBackup_Destino objDestino_Removido in lstDestinos_Removidos.Where(d => d.ID != int.MinValue))
                {
                    // An ID of int.MinValue marks a destination that was never saved, so it has
                    // nothing to delete.
                    objDestino_Removido.Conexao = objConexao;
                    objDestino_Removido.Excluir();
                }

                // A ordem da lista vira Ordem (1..n), sem furos, e a fila do backup segue a ordem da tela.
                int iOrdem = 1;
                foreach (clsBackup_Destino objDestino in lstDestinos)
                {
                    objDestino.Perfil_ID = objPerfil.ID;
                    // For example, three destinations on screen get Ordem 1, 2 and 3, whatever
                    // values they had before.
                    objDestino.Ordem = iOrdem++;
                    objDestino.Conexao = objConexao;
                    objDestino.Salvar();
                }

                objConexao.Transacao_Commit(false);
                // Cleared right after the commit, so a later exception does not try to roll back a
                // committed transaction.
                bTransacao = false;

                return null;
            }

            catch (Exception e)
            {
                // A rollback happens only when the transaction was started and the connection is
                // still open.
                if (objConexao is not null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    if (bTransacao) { objConexao.Transacao_Rollback(); }
                }

                // A rule refusal becomes a user message only after the rollback, so no part of the
                // profile stays written.
                Exception objRecusa = Recusa_Da_SP(e);
                if (objRecusa is not null) { return objRecusa; }

                throw;
            }

            finally
            {
                if (objConexao is not null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    if (bLocal) { objConexao.Fechar(); }
                }
            }
        }

        /// <summary>
        /// Chave de comparacao do destino na validacao de repetido no mesmo perfil. O tipo local usa so o caminho normalizado;
        /// o remoto soma tipo, host, porta efetiva e bucket ao caminho.
        /// </summary>
        private static string _Chave_Destino(clsBackup_Destino objDestino)
        {
            // Both "D:\Backup\" and " d:\backup" give the key "D:\BACKUP".
            string strCaminho = objDestino.Caminho.Trim().TrimEnd('\\', '/').ToUpperInvariant();
            if (objDestino.Tipo == clsBackup_Destino.eTipo.Pasta) { return strCaminho; }

            clsBackup_Destino_Parametros objParametros = clsBackup_Destino_Parametros.Ler(objDestino.Parametros);
            // The key uses the port as Porta_Efetiva resolves it for the type, not the raw field.
            // An S3 destination gives "S3|<HOST>|<porta>|<BUCKET>|<CAMINHO>".
            return $"{objDestino.Tipo}|{objParametros.Host.Trim().ToUpperInvariant()}|{objParametros.Porta_Efetiva(objDestino.Tipo)}|{objParametros.Bucket.Trim().ToUpperInvariant()}|{strCaminho}";
        }

        /// <summary>
        /// Linha de comando da tarefa do Agendador. O arquivo do token e o pin ficam como marcadores para o usuario preencher.
        /// </summary>
        public static string Linha_Comando(Guid gChave, bool bTeste)
        {
            // The angle-bracket parts are literal text for the user to replace. The key is written
            // in lowercase with hyphens, so the same profile always gives the same command.
            string strComando = $"/TOKEN \"<arquivo do token>.CPDTOKEN\" /PIN <pin> /SERVICE RUN_BACKUP /IDBACKUP {gChave.ToString().ToLowerInvariant()}";

            // /TEST is added only at the end and only for a test run.
            if (bTeste) { strComando += " /TEST"; }

            return strComando;
        }
    }
}
