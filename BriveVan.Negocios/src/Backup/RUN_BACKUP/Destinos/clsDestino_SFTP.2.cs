using System;
using System.IO;
using Chilkat;
using BriveVan.Negocios.Backup.RUN_BACKUP;
using BriveVan.Objetos.Backup;

namespace BriveVan.Negocios.Backup.RUN_BACKUP.Destinos
{
    /// <summary>
    /// One remote SFTP destination: opens an authenticated session that checks the host key, builds
    /// the target folder, uploads without overwriting, confirms sizes and deletes for retention.
    /// </summary>
    internal class clsDestino_SFTP : IDestino_Backup
    {
        private readonly clsBackup_Destino_Parametros myParametros;

        // A sessão SSH/SFTP com o sshd da máquina remota. Abre em Conectar e fica aberta até Dispose,
        // com o cuidado de reabrir caso o sshd derrube a sessão no meio da rodada.
        private Chilkat.SFtp mySftp = null;
        /// <summary>
        /// Kept for the session so a dropped connection can reauthenticate, and so _Erro can mask
        /// it in library messages; Dispose clears it.
        /// </summary>
        private string mySenha = string.Empty;

        // Sem "/" no fim; a raiz é o "/".
        private string myPasta = "/";

        public clsDestino_SFTP(clsBackup_Destino objDestino)
        {
            Destino = objDestino;
            myParametros = clsBackup_Destino_Parametros.Ler(objDestino.Parametros);
        }

        public clsBackup_Destino Destino { get; private set; }

        public string Descricao
        {
            get
            {
                string sCaminho = (Destino.Caminho ?? string.Empty).Trim();
                // Keeps exactly one "/" between port and path, e.g. host "srv", port 22, path
                // "bkp" gives "SFTP srv:22/bkp".
                return "SFTP " + myParametros.Host + ":" + myParametros.Porta_Efetiva(clsBackup_Destino.eTipo.SFTP)
                                  + (sCaminho.StartsWith("/") ? string.Empty : "/") + sCaminho;
            }
        }

        public string Detalhe_Envio
        {
            get { return string.Empty; }
        }

        // Aqui há verificação da identidade da máquina: a chave do servidor tem de bater com a
        // impressão digital informada no destino. Quando a impressão não está definida no
        // destino, a conexão é aceita, só que sem a garantia de que é o servidor de verdade:
        // esse aviso é entregue ao chamador em Aviso_Conexao.
        public string Aviso_Conexao { get; private set; } = string.Empty;

        public void Conectar()
        {
            if (myParametros.Host.Trim().Length == 0)
                throw new IOException("o destino SFTP não tem servidor (host) informado");

            // With no password defined, authentication is tried with an empty one rather than a
            // stale value.
            mySenha = (Destino.Senha_Definida ? Destino.Senha : string.Empty);

            mySftp = new Chilkat.SFtp();
            _Abrir_Sessao();

            // Um caminho relativo é resolvido a partir da raiz da sessão (RealPath de "."),
            // para a pasta informada virar <raiz>/<caminho>.
            string sCaminho = (Destino.Caminho ?? string.Empty).Trim().Replace('\\', '/');
            // A path of "." means the session root itself, so it is emptied and then resolved like
            // any relative path.
            if (sCaminho == ".") sCaminho = string.Empty;

            if (!sCaminho.StartsWith("/"))
            {
                string sRaiz = (mySftp.RealPath(".", string.Empty) ?? string.Empty).Trim();
                if (sRaiz.Length == 0) sRaiz = "/";
                // Example: root "/home/u/" and path "bkp" give "/home/u/bkp"; an empty path gives
                // "/home/u".
                sCaminho = sRaiz.TrimEnd('/') + (sCaminho.Length > 0 ? "/" + sCaminho : string.Empty);
                if (sCaminho.Length == 0) sCaminho = "/";
            }

            // Only the root may end in "/", so Caminho_Completo never produces a double slash.
            myPasta = (sCaminho.Length > 1 ? sCaminho.TrimEnd('/') : "/");
        }

        // Abre a sessão conferindo a impressão digital da chave do servidor.
        private void _Abrir_Sessao()
        {
            if (!mySftp.Connect(myParametros.Host.Trim(), myParametros.Porta_Efetiva(clsBackup_Destino.eTipo.SFTP)))
                throw new IOException("não foi possível conectar ao servidor (" + _Erro() + ")");

            // The fingerprint is read before authenticating, so a mismatched server never receives
            // the password.
            string sRecebida = (mySftp.GetHostKeyFP("SHA256", true, true) ?? string.Empty).Trim();
            string sEsperada = (myParametros.Impressao_Digital ?? string.Empty).Trim();

            if (sEsperada.Length == 0)
            {
                // Aceita, mas avisa: sem a impressão digital definida no destino, esta conexão
                // SFTP não garante que o servidor é o servidor de verdade.
                Aviso_Conexao = "sem impressão digital da chave do servidor configurada no destino; a conexão foi aceita sem conferir quem é o servidor. "
                                + "A impressão atual é \"" + sRecebida + "\": confira com o administrador do servidor e informe-a no destino (Configuração de Backup, destino remoto).";
            }
            else if (!_Mesma_Impressao(sEsperada, sRecebida))
            {
                // The session is closed before throwing so no half-open connection stays behind.
                mySftp.Disconnect();
                throw new IOException("a chave do servidor não confere com a impressão digital do destino (esperada \"" + sEsperada + "\", recebida \"" + sRecebida + "\"). "
                                       + "O servidor pode ter sido trocado ou não ser o verdadeiro; nada foi enviado. Se a troca foi legítima, atualize a impressão no destino");
            }

            if (!mySftp.AuthenticatePw(myParametros.Usuario, mySenha))
                throw new IOException("o servidor recusou o usuário ou a senha (" + _Erro() + ")");

            if (!mySftp.InitializeSftp())
                throw new IOException("o servidor não abriu o SFTP para este usuário (" + _Erro() + ")");
        }

        // Compara só o valor das impressões; uma impressão esperada vazia nunca confere.
        private static bool _Mesma_Impressao(string sEsperada, string sRecebida)
        {
            string sE = _So_Valor(sEsperada);
            string sR = _So_Valor(sRecebida);
            // Ordinal comparison, since base64 is case sensitive; the "SHA256:" prefix alone is
            // matched ignoring case.
            return sE.Length > 0 && string.Equals(sE, sR, StringComparison.Ordinal);
        }

        // Larga o que vier antes do último espaço e o prefixo "SHA256:", e tira o "=" do final
        // do base64, para a mesma impressão aparecer de uma forma só.
        private static string _So_Valor(string sImpressao)
        {
            string sRetorna = sImpressao.Trim();
            // Example: "ssh-ed25519 SHA256:abc=" becomes "abc", the same as a bare "abc" typed
            // into the destination.
            int iPrefixo = sRetorna.LastIndexOf(' ');
            if (iPrefixo >= 0) sRetorna = sRetorna.Substring(iPrefixo + 1);
            if (sRetorna.StartsWith("SHA256:", StringComparison.OrdinalIgnoreCase)) sRetorna = sRetorna.Substring(7);
            return sRetorna.TrimEnd('=');
        }

        // Se o sshd derrubou a sessão, reabre antes de usar.
        private void _Garantir_Sessao()
        {
            if (mySftp.IsConnected) return;

            // Disconnect first clears whatever the broken session left, so _Abrir_Sessao starts
            // fresh.
            mySftp.Disconnect();
            _Abrir_Sessao();
        }

        public void Garantir_Pasta()
        {
            _Garantir_Sessao();

            if (myPasta == "/") return;

            // O CreateDir só faz a última pasta do caminho, e as intermediárias podem não
            // existir: anda passo a passo, criando só as que faltam.
            string sPasta = string.Empty;

            foreach (string sParte in myPasta.Split('/'))
            {
                if (sParte.Length == 0) continue;

                sPasta = sPasta + "/" + sParte;
                // FileExists returns 0 when nothing is there; any other result is left alone, and
                // a failed CreateDir is only caught by the final check.
                if (mySftp.FileExists(sPasta, true) == 0) mySftp.CreateDir(sPasta);
            }

            // 2 means a directory, so a regular file with the folder's name also fails here.
            if (mySftp.FileExists(myPasta, true) != 2)
                throw new IOException("não foi possível criar ou abrir a pasta remota " + myPasta + " (" + _Erro() + ")");
        }

        public string Caminho_Completo(string sArquivo)
        {
            return myPasta.TrimEnd('/') + "/" + sArquivo;
        }

        public long Tamanho(string sCaminho_Completo)
        {
            _Garantir_Sessao();

            int iExiste = mySftp.FileExists(sCaminho_Completo, true);
            // A negative result is an error, not "absent": reporting -1 here would let Enviar
            // upload over a file it could not see.
            if (iExiste == 0) return -1;
            if (iExiste < 0) throw new IOException("não foi possível saber se " + sCaminho_Completo + " existe no servidor (" + _Erro() + ")");

            long lTamanho = mySftp.GetFileSize64(sCaminho_Completo, true, false);
            if (lTamanho < 0) throw new IOException("não foi possível ler o tamanho de " + sCaminho_Completo + " (" + _Erro() + ")");

            return lTamanho;
        }

        public void Enviar(string sOrigem, string sArquivo)
        {
            string sCaminho = Caminho_Completo(sArquivo);
            long lTamanhoOrigem = new FileInfo(sOrigem).Length;

            // Nunca sobrescreve: se já existe é algo de errado no caminho, melhor levantar do
            // que apagar um backup bom.
            if (Tamanho(sCaminho) >= 0)
                throw new IOException("já existe " + sCaminho + " no servidor; o serviço não sobrescreve backup");

            // Se o envio falhou porque a sessão caiu, reabre e tenta mais uma vez.
            if (!mySftp.UploadFileByName(sCaminho, sOrigem))
            {
                string sErro = _Erro();

                // Only a session that has dropped is retried; if it is still connected, the
                // failure is treated as final.
                if (mySftp.IsConnected) throw new IOException("o envio falhou (" + sErro + ")");

                mySftp.Disconnect();
                _Abrir_Sessao();

                if (!mySftp.UploadFileByName(sCaminho, sOrigem))
                    throw new IOException("o envio falhou, também depois de reconectar (" + _Erro() + ")");
            }

            // Re-read after upload because a partial transfer can return success; an unreadable
            // size (-1) also fails the check.
            long lTamanhoRemoto = Tamanho(sCaminho);
            if (lTamanhoRemoto != lTamanhoOrigem)
                throw new IOException("no servidor, o arquivo ficou com " + (lTamanhoRemoto < 0 ? "tamanho desconhecido" : clsRUN_BACKUP.Tamanho_Legivel(lTamanhoRemoto)) + " e o original tem " + clsRUN_BACKUP.Tamanho_Legivel(lTamanhoOrigem));
        }

        public void Apagar(string sCaminho_Completo)
        {
            _Garantir_Sessao();
            if (!mySftp.RemoveFile(sCaminho_Completo)) throw new IOException(_Erro());
        }

        public string Testar_Gravacao()
        {
            _Garantir_Sessao();

            if (mySftp.FileExists(myPasta, true) != 2)
                return "a pasta remota " + myPasta + " não existe ou o usuário " + myParametros.Usuario + " não tem acesso a ela. "
                       + "No backup, o serviço tenta criá-la.";

            // A random name avoids clashing with real backups or with concurrent tests, both
            // locally and on the server.
            string sTemporario = Path.Combine(Path.GetTempPath(), "caltarix_teste_backup_" + Guid.NewGuid().ToString("N") + ".tmp");
            string sRemoto = Caminho_Completo(Path.GetFileName(sTemporario));

            try
            {
                File.WriteAllText(sTemporario, "Arquivo de prova do teste do serviço de backup do ERP. Pode ser apagado.");

                if (!mySftp.UploadFileByName(sRemoto, sTemporario))
                    return "o usuário " + myParametros.Usuario + " não consegue gravar na pasta (" + _Erro() + ").";

                // Checked here because Enviar relies on GetFileSize64 to confirm each copy.
                if (mySftp.GetFileSize64(sRemoto, true, false) < 0)
                    return "o servidor não informa o tamanho dos arquivos, que o serviço usa para conferir cada cópia (" + _Erro() + ").";

                if (!mySftp.RemoveFile(sRemoto))
                    return "o usuário " + myParametros.Usuario + " grava, mas não consegue apagar (" + _Erro() + "); "
                           + "sem apagar, a retenção não funciona. Apague " + sRemoto + " à mão.";

                return string.Empty;
            }
            finally
            {
                // Cleanup of the local file must never hide the test's own result or exception.
                try { File.Delete(sTemporario); } catch { }
            }
        }

        public void Dispose()
        {
            if (mySftp == null) return;

            try
            {
                mySftp.Disconnect();
                mySftp.Dispose();
            }
            finally
            {
                // Reset even if Disconnect or Dispose throws, so a second Dispose does nothing.
                mySftp = null;
                mySenha = string.Empty;
            }
        }

        // O texto da biblioteca passa pelo resumo do motor e, se a senha aparecer nele,
        // ela sai mascarada.
        private string _Erro()
        {
            // mySftp may already be null after Dispose; the null-conditional passes null to the
            // summary instead of throwing.
            string sErro = clsRUN_BACKUP.Resumo_Chilkat(mySftp?.LastErrorText);
            if (mySenha.Length > 0) sErro = sErro.Replace(mySenha, "***");
            return sErro;
        }
    }
}
