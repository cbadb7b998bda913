/*
 * Writes backups to a remote server over SFTP with the Chilkat SFtp object and implements the
 * destination contract alongside Dispose. Conectar must run first: it creates the session, checks
 * the server key fingerprint before sending the password, and turns the configured path into the
 * absolute folder held in myPasta. Garantir_Pasta, Tamanho, Enviar, Apagar and Testar_Gravacao
 * then share that one session, and each reopens it through _Abrir_Sessao when it has dropped.
 * mySenha lives from Conectar until Dispose so that reconnections can authenticate and _Erro can
 * mask it in messages.
 */
using System;
using System.IO;
using Chilkat;
using BriveVan.Objetos.Backup;

namespace BriveVan.Negocios.Backup.RUN_BACKUP.Destinos
{
    /// <summary>Destino SFTP (SSH): grava os backups em um servidor remoto pelo protocolo SFTP, usando o Chilkat.
    /// A conferência de "quem é o servidor" é a impressão digital da chave SSH do servidor, informada no destino.
    /// A senha é usada só na autenticação e é retirada dos textos de erro.</summary>
    internal class clsDestino_SFTP : IDestino_Backup, IDisposable
    {
        /// <summary>
        /// Parsed once in the constructor from Destino.Parametros; it supplies host, port, user and
        /// expected fingerprint to every connection.
        /// </summary>
        private readonly clsBackup_Destino_Parametros myParametros;

        /// <summary>Sessão SFTP autenticada. A mesma sessão atende a todas as operações do backup; <see cref="_Garantir_Sessao"/> refaz a conexão se o servidor a corta por inércia.</summary>
        private SFtp mySftp;

        /// <summary>Senha do usuário SSH.</summary>
        private string mySenha = string.Empty;

        /// <summary>Pasta remota absoluta onde estão os backups, sem barra no final ("/" só quando é a raiz).</summary>
        private string myPasta = "/";

        public clsBackup_Destino Destino { get; private set; }

        public string Descricao
        {
            get
            {
                string lsPasta = (Destino.Caminho ?? string.Empty).Trim();

                // For host "srv" and Caminho "bk" this gives "SFTP srv:<porta>/bk"; a leading
                // slash is added only when the path lacks one.
                return string.Format("SFTP {0}:{1}{2}{3}",
                                     myParametros.Host,
                                     myParametros.Porta_Efetiva(clsBackup_Destino.eTipo.SFTP),
                                     lsPasta.StartsWith("/") ? string.Empty : "/",
                                     lsPasta);
            }
        }

        public string Detalhe_Envio
        {
            get { return string.Empty; }
        }

        /// <summary>Quando o destino ainda não traz a impressão digital da chave do servidor, a conferência não aconteceu: a conexão é aceita e o aviso fica aqui.</summary>
        public string Aviso_Conexao { get; private set; } = string.Empty;

        public clsDestino_SFTP(clsBackup_Destino objDestino)
        {
            Destino = objDestino;
            // Parameters are read here, but nothing touches the network until Conectar.
            myParametros = clsBackup_Destino_Parametros.Ler(objDestino.Parametros);
        }

        /// <summary>Abre a sessão SSH — confere a chave do servidor com a impressão digital cadastrada — entra no SFTP e acha a pasta remota.</summary>
        public void Conectar()
        {
            // Checked before any object is created, so a destination with a blank host fails
            // without opening a connection.
            if(myParametros.Host.Trim().Length == 0)
            {
                throw new IOException("o destino SFTP não tem servidor (host) informado");
            }

            // Stored in a field because _Garantir_Sessao and the retry in Enviar need to
            // authenticate again later.
            mySenha = Destino.Senha_Definida ? Destino.Senha : string.Empty;

            mySftp = new SFtp();

            _Abrir_Sessao();

            // Backslashes become forward slashes, so "backups\diario" is treated as the remote
            // path "backups/diario".
            string lsPasta = (Destino.Caminho ?? string.Empty).Trim().Replace('\\', '/');

            if(lsPasta == ".")
            {
                //A raiz do usuário no servidor:
                lsPasta = string.Empty;
            }

            if(lsPasta.StartsWith("/") == false)
            {
                //Caminho relativo: vale a partir da pasta inicial do usuário (a que o servidor abre ao entrar no SFTP):
                string lsInicial = (mySftp.RealPath(".", string.Empty) ?? string.Empty).Trim();

                if(lsInicial.Length == 0)
                {
                    lsInicial = "/";
                }

                // Example: a start folder of "/home/u" with "backups/diario" gives
                // "/home/u/backups/diario", and an empty path gives "/home/u". A start folder of
                // "/" with an empty path trims to "", which the next check turns into "/".
                lsPasta = lsInicial.TrimEnd('/') + (lsPasta.Length > 0 ? "/" + lsPasta : string.Empty);

                if(lsPasta.Length == 0)
                {
                    lsPasta = "/";
                }
            }

            // Drops trailing slashes except on the root, so "/dados/" becomes "/dados";
            // Caminho_Completo and Garantir_Pasta depend on this form.
            myPasta = (lsPasta.Length > 1 ? lsPasta.TrimEnd('/') : "/");
        }

        /// <summary>Conecta no servidor, confere quem ele é pela impressão digital da chave SSH e entra no SFTP com a senha.</summary>
        private void _Abrir_Sessao()
        {
            if(mySftp.Connect(myParametros.Host.Trim(), myParametros.Porta_Efetiva(clsBackup_Destino.eTipo.SFTP)) == false)
            {
                throw new IOException("não foi possível conectar ao servidor (" + _Erro() + ")");
            }

            //A chave do servidor vem ANTES da senha: se o servidor não for quem está cadastrado, a senha não sai da máquina para ele.
            string lsHash = (mySftp.GetHostKeyFP("SHA256", true, true) ?? string.Empty).Trim();
            string lsEsperada = (myParametros.Impressao_Digital ?? string.Empty).Trim();

            // An empty expected fingerprint is the only case that skips the check; it sets
            // Aviso_Conexao and carries on to authentication.
            if(lsEsperada.Length == 0)
            {
                //Destino ainda sem impressão digital: a conexão é aceita e o aviso fica registrado.
                Aviso_Conexao = "sem impressão digital da chave do servidor configurada no destino; a conexão foi aceita sem conferir quem é o servidor. A impressão atual é \"" + lsHash +
                                "\": confira com o administrador do servidor e informe-a no destino (Configuração de Backup, destino remoto).";
            }
            else if(_Mesma_Impressao(lsEsperada, lsHash) == false)
            {
                // The session is closed before throwing, so a server that does not match never
                // receives the user name or the password.
                mySftp.Disconnect();

                throw new IOException("a chave do servidor não confere com a impressão digital do destino (esperada \"" + lsEsperada + "\", recebida \"" + lsHash +
                                      "\"). O servidor pode ter sido trocado ou não ser o verdadeiro; nada foi enviado. Se a troca foi legítima, atualize a impressão no destino");
            }

            // Reached only after the fingerprint matched or there was none to compare; the
            // InitializeSftp call that follows is required before any file operation.
            if(mySftp.AuthenticatePw(myParametros.Usuario, mySenha) == false)
            {
                throw new IOException("o servidor recusou o usuário ou a senha (" + _Erro() + ")");
            }

            if(mySftp.InitializeSftp() == false)
            {
                throw new IOException("o servidor não abriu o SFTP para este usuário (" + _Erro() + ")");
            }
        }

        /// <summary>A impressão que o servidor acabou de apresentar bate com a esperada? Das duas é tirado o texto depois do último espaço, o "SHA256:" da frente e o "=" do fim; a comparação diferencia maiúsculas de minúsculas.</summary>
        private static bool _Mesma_Impressao(string sEsperada, string sRecebida)
        {
            string lsA = _So_Valor(sEsperada);
            string lsB = _So_Valor(sRecebida);

            // An expected value that reduces to nothing, such as "SHA256:=", never counts as a
            // match, even against an equally empty received value.
            return lsA.Length > 0 && string.Equals(lsA, lsB, StringComparison.Ordinal);
        }

        private static string _So_Valor(string sImpressao)
        {
            string lsValor = sImpressao.Trim();

            // Keeps only the text after the last space, so "ssh-ed25519 256 SHA256:Xy9=" and "Xy9"
            // both reduce to "Xy9" and compare as equal.
            int liPos = lsValor.LastIndexOf(' ');

            if(liPos >= 0)
            {
                lsValor = lsValor.Substring(liPos + 1);
            }

            if(lsValor.StartsWith("SHA256:", StringComparison.OrdinalIgnoreCase))
            {
                // Seven is the length of "SHA256:". The prefix match ignores case, but the final
                // comparison of the remaining value does not.
                lsValor = lsValor.Substring(7);
            }

            return lsValor.TrimEnd('=');
        }

        /// <summary>Operações curtas reaproveitam a mesma conexão; se o servidor a cortou por inércia, ela é refeita.</summary>
        private void _Garantir_Sessao()
        {
            if(mySftp.IsConnected == true)
            {
                return;
            }

            // The same SFtp object is reused; it is disconnected first so _Abrir_Sessao starts
            // from a clean state.
            mySftp.Disconnect();

            _Abrir_Sessao();
        }

        /// <summary>Cria, componente por componente, a pasta remota que ainda não existe.</summary>
        public void Garantir_Pasta()
        {
            _Garantir_Sessao();

            if(myPasta == "/")
            {
                return;
            }

            string lsChegando = string.Empty;

            // Builds the path one level at a time. For "/a/b" it checks "/a" and then "/a/b",
            // creating only the levels reported missing (0).
            foreach(string lsBloco in myPasta.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries))
            {
                lsChegando += "/" + lsBloco;

                if(mySftp.FileExists(lsChegando, true) == 0)
                {
                    // The result of CreateDir is not checked here. The final test below decides
                    // whether the folder can be used.
                    mySftp.CreateDir(lsChegando);
                }
            }

            // The code treats 2 as "the folder exists"; any other answer after the creation loop
            // raises an error.
            if(mySftp.FileExists(myPasta, true) != 2)
            {
                throw new IOException("não foi possível criar ou abrir a pasta remota " + myPasta + " (" + _Erro() + ")");
            }
        }

        public string Caminho_Completo(string sArquivo)
        {
            // With myPasta "/" this yields "/x"; with "/dados" it yields "/dados/x".
            return myPasta.TrimEnd('/') + "/" + sArquivo;
        }

        /// <summary>-1 quando o arquivo não existe, senão o tamanho dele no servidor.</summary>
        public long Tamanho(string sCaminho_Completo)
        {
            _Garantir_Sessao();

            int liExiste = mySftp.FileExists(sCaminho_Completo, true);

            if(liExiste == 0)
            {
                return -1L;
            }

            // Negative values are errors, not absence, so an unreadable status is never mistaken
            // for a free file name.
            if(liExiste < 0)
            {
                throw new IOException("não foi possível saber se " + sCaminho_Completo + " existe no servidor (" + _Erro() + ")");
            }

            //Tamanho em 64 bits, para arquivos acima de 2 GB.
            long llTamanho = mySftp.GetFileSize64(sCaminho_Completo, true, false);

            if(llTamanho < 0)
            {
                throw new IOException("não foi possível ler o tamanho de " + sCaminho_Completo + " (" + _Erro() + ")");
            }

            return llTamanho;
        }

        public void Enviar(string sOrigem, string sArquivo)
        {
            string lsCaminho = Caminho_Completo(sArquivo);
            // The local size is read before sending. FileInfo.Length throws if the source file is
            // missing, so nothing is uploaded in that case.
            long llEsperado = new FileInfo(sOrigem).Length;

            // Tamanho also ensures the session, so this call reconnects before the upload if
            // needed.
            if(Tamanho(lsCaminho) >= 0)
            {
                //Nunca sobrescrever em silêncio.
                throw new IOException("já existe " + lsCaminho + " no servidor; o serviço não sobrescreve backup");
            }

            if(mySftp.UploadFileByName(lsCaminho, sOrigem) == false)
            {
                // Captured now, because the reconnect and the retry replace the text that _Erro
                // reads.
                string lsErro = _Erro();

                //Uma conexão aberta há muito tempo pode ter sido cortada pelo servidor por inércia; refazer antes de desistir do envio.
                if(mySftp.IsConnected == false)
                {
                    mySftp.Disconnect();

                    _Abrir_Sessao();

                    if(mySftp.UploadFileByName(lsCaminho, sOrigem) == false)
                    {
                        throw new IOException("o envio falhou, também depois de reconectar (" + _Erro() + ")");
                    }
                }
                else
                {
                    throw new IOException("o envio falhou (" + lsErro + ")");
                }
            }

            //Conferência do envio: o que chegou no servidor tem o tamanho do original.
            long llRecebido = Tamanho(lsCaminho);

            // An unreadable size (-1) also fails this check, because it never equals a real file
            // length.
            if(llRecebido != llEsperado)
            {
                throw new IOException("no servidor, o arquivo ficou com " + (llRecebido < 0 ? "tamanho desconhecido" : clsRUN_BACKUP.Tamanho_Legivel(llRecebido)) +
                                      " e o original tem " + clsRUN_BACKUP.Tamanho_Legivel(llEsperado));
            }
        }

        public void Apagar(string sCaminho_Completo)
        {
            _Garantir_Sessao();

            if(mySftp.RemoveFile(sCaminho_Completo) == false)
            {
                throw new IOException(_Erro());
            }
        }

        public string Testar_Gravacao()
        {
            _Garantir_Sessao();

            // Only reports on the folder and does not create it, so the test leaves no folders
            // behind.
            if(mySftp.FileExists(myPasta, true) != 2)
            {
                //No backup de verdade a pasta é criada quando falta (Garantir_Pasta).
                return "a pasta remota " + myPasta + " não existe ou o usuário " + myParametros.Usuario +
                       " não tem acesso a ela. No backup, o serviço tenta criá-la.";
            }

            // A Guid in "N" format makes the name unique, so the test file cannot collide with a
            // real backup.
            string lsLocal = Path.Combine(Path.GetTempPath(), string.Format("caltarix_teste_backup_{0:N}.tmp", Guid.NewGuid()));
            string lsRemoto = Caminho_Completo(Path.GetFileName(lsLocal));

            try
            {
                File.WriteAllText(lsLocal, "Arquivo de prova do teste do serviço de backup do ERP. Pode ser apagado.");

                // Upload, size check and removal follow the same steps as a real run, so the
                // retention step's need to delete is checked here as well. An empty return means
                // every step worked.
                if(mySftp.UploadFileByName(lsRemoto, lsLocal) == false)
                {
                    return "o usuário " + myParametros.Usuario + " não consegue gravar na pasta (" + _Erro() + ").";
                }

                if(mySftp.GetFileSize64(lsRemoto, true, false) < 0)
                {
                    return "o servidor não informa o tamanho dos arquivos, que o serviço usa para conferir cada cópia (" + _Erro() + ").";
                }

                if(mySftp.RemoveFile(lsRemoto) == false)
                {
                    return "o usuário " + myParametros.Usuario + " grava, mas não consegue apagar (" + _Erro() +
                           "); sem apagar, a retenção não funciona. Apague " + lsRemoto + " à mão.";
                }

                return string.Empty;
            }
            finally
            {
                try
                {
                    // Failure to delete the local temp file is ignored, so it never hides the
                    // result or an exception thrown above.
                    File.Delete(lsLocal);
                }
                catch { }
            }
        }

        public void Dispose()
        {
            // Safe to call before Conectar or more than once, because the field is cleared below.
            if(mySftp == null)
            {
                return;
            }

            try
            {
                mySftp.Disconnect();
                mySftp.Dispose();
            }
            finally
            {
                // Runs even if Disconnect or Dispose throws, so the object and the password never
                // outlive disposal.
                mySftp = null;
                mySenha = string.Empty;
            }
        }

        /// <summary>Texto do motivo da falha da última operação SFTP, resumido e sem a senha.</summary>
        private string _Erro()
        {
            // The null-conditional covers calls made after Dispose has cleared mySftp.
            string lsErro = clsRUN_BACKUP.Resumo_Chilkat(mySftp?.LastErrorText);

            // The length check is needed because string.Replace throws when the value to replace
            // is empty.
            if(mySenha.Length > 0)
            {
                lsErro = lsErro.Replace(mySenha, "***");
            }

            return lsErro;
        }
    }
}
