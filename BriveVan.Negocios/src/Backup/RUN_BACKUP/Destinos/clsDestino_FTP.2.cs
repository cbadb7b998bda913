using System;
using System.IO;

using BriveVan.Objetos.Backup;

namespace BriveVan.Negocios.Backup.RUN_BACKUP.Destinos
{
    /// <summary>
    /// Destino FTP/FTPS, através do Chilkat.Ftp2. A conexão fica aberta durante o backup todo: em cada operação
    /// checa a conexão e reconecta se o servidor a tiver derrubado no meio das cópias.
    /// </summary>
    internal class clsDestino_FTP : IDestino_Backup, IDisposable
    {
        private readonly clsBackup_Destino_Parametros myParametros;

        public clsBackup_Destino Destino { get; private set; }

        /// <summary>
        /// FTP nao tem resumo de resposta.
        /// </summary>
        public string Detalhe_Envio { get { return string.Empty; } }

        /// <summary>
        /// Conectar estabelece host, login, modo e TLS; nada disso muda depois.
        /// </summary>
        public string Aviso_Conexao { get { return string.Empty; } }

        private Chilkat.Ftp2 myFtp = null;

        /// <summary>
        /// Senha aberta, guardada só pro _Erro trocar por *** caso o Chilkat cite a senha num LastErrorText; vive enquanto a conexão viver.
        /// </summary>
        private string mySenha = string.Empty;

        /// <summary>
        /// Pasta dos backups no caminho remoto, sempre absoluto ("/..."), calculada uma vez no Conectar;
        /// "/" quando o backup vai pra raiz do usuário.
        /// </summary>
        private string myPasta = "/";

        /// <summary>
        /// Lê os parâmetros do destino; nada abre aqui.
        /// </summary>
        /// <param name="objDestino">Destino já lido pelo RUN_BACKUP.</param>
        public clsDestino_FTP(clsBackup_Destino objDestino)
        {

            Destino = objDestino;

            myParametros = clsBackup_Destino_Parametros.Ler(objDestino.Parametros);
        }

        /// <summary>
        /// Servidor, porta e pasta para relatório; sem senha.
        /// </summary>
        public string Descricao
        {
            get
            {
                string sCaminho = (Destino.Caminho ?? string.Empty).Trim();

                return string.Format("{0} {1}:{2}{3}{4}",
                                     myParametros.Tls == clsBackup_Destino_Parametros.eTls.Nenhum ? "FTP" : "FTPS",
                                     myParametros.Host, myParametros.Porta_Efetiva(clsBackup_Destino.eTipo.FTP),
                                     sCaminho.StartsWith("/") ? string.Empty : "/", sCaminho);
            }
        }

        /// <summary>
        /// Abre host, login, modo e TLS e deixa binário e pasta remota prontos; chamado uma vez, antes da primeira cópia.
        /// </summary>
        /// <exception cref="IOException">Sem host, ou falha de conexão/login.</exception>
        public void Conectar()
        {

            // Host is checked before anything is created, so a destination with no server fails
            // without opening a Chilkat object or keeping the password.
            if (myParametros.Host.Trim().Length == 0)
            {
                throw new IOException("o destino FTP não tem servidor (host) informado");
            }

            // The password is kept in a field as well as on the Ftp2 object because _Erro needs it
            // to mask it in error texts. With no password defined it stays empty and nothing is
            // masked.
            mySenha = Destino.Senha_Definida ? Destino.Senha : string.Empty;

            // Connect, _Reconectar and Enviar's retry all reuse this one object, so host, port,
            // login, mode and TLS are set here once and are not set again.
            myFtp = new Chilkat.Ftp2();

            myFtp.Hostname = myParametros.Host.Trim();
            myFtp.Port = myParametros.Porta_Efetiva(clsBackup_Destino.eTipo.FTP);
            myFtp.Username = myParametros.Usuario;
            myFtp.Password = mySenha;

            // em FTP ativo, servidor atrás de NAT tenta abrir conexão de volta pra essa estação e morre; em passivo é o cliente que inicia os dados, pelo mesmo jeito da conexão de controle
            myFtp.Passive = myParametros.Passivo;

            // com TLS requer o FTPS: AUTH TLS roda na conexão comum (explicito), IMPLICITO conecta já no canal criptografado (porta 990, legado que hoje quase ninguém serve)
            myFtp.AuthTls = myParametros.Tls == clsBackup_Destino_Parametros.eTls.Explicito;
            // AuthTls and Ssl are never both true: each one matches a single eTls value, and
            // Nenhum leaves both false.
            myFtp.Ssl = myParametros.Tls == clsBackup_Destino_Parametros.eTls.Implicito;

            // só o "sem criptografia" dispensa o certificado; nos outros a validação do servidor é o padrão, e "Aceitar certificado autoassinado" abre mão dela
            myFtp.RequireSslCertVerify = myParametros.Tls != clsBackup_Destino_Parametros.eTls.Nenhum && !myParametros.Aceitar_Certificado;

            if (!myFtp.Connect())
            {
                throw new IOException("não foi possível conectar e entrar no servidor (" + _Erro() + ")");
            }

            // SetTypeAscii é o padrão do Chilkat: ZIP/XML transferidos em ascii seriam corrompidos sem aviso
            myFtp.SetTypeBinary();

            // Backslashes are turned into slashes so a Windows-style path typed into the
            // destination still works as an FTP path. A lone "." means the login directory itself.
            string sPasta = (Destino.Caminho ?? string.Empty).Trim().Replace('\\', '/');

            if (sPasta == ".")
            {
                sPasta = string.Empty;
            }

            // caminho relativo entra a partir do diretório atual do login
            if (!sPasta.StartsWith("/"))
            {

                // The login directory is read only when the path is relative. If the server
                // reports nothing, the root "/" is used instead.
                string sHome = myFtp.GetCurrentRemoteDir()?.Trim();

                if (string.IsNullOrEmpty(sHome))
                {
                    sHome = "/";
                }

                // Example: home "/home/u/" and relative "bk" give "/home/u/bk". Home "/" and an
                // empty path give "", which the next check turns back into "/".
                sPasta = sHome.TrimEnd('/') + (sPasta.Length > 0 ? "/" + sPasta : string.Empty);

                if (sPasta.Length == 0)
                {
                    sPasta = "/";
                }
            }

            // assim a pasta vira "/" ou "/a/b" — raiz guardada sem barra final, e cada caminho completo sai via TrimEnd('/') = "<pasta>/<arquivo>", sem barra dupla
            myPasta = sPasta.Length > 1 ? sPasta.TrimEnd('/') : "/";
        }

        /// <summary>
        /// Called at the start of each public operation, so a connection dropped between copies is
        /// reopened before the next command.
        /// </summary>
        private void _Garantir_Conexao()
        {
            if (myFtp.CheckConnection()) return;

            _Reconectar();
        }

        private void _Reconectar()
        {
            // Disconnect comes first so Connect starts from a clean state on the same object, with
            // the same host, login and TLS settings.
            myFtp.Disconnect();

            if (!myFtp.Connect())
            {
                throw new IOException("a conexão com o servidor tinha caído e não foi possível reconectar (" + _Erro() + ")");
            }

            // a conexão nova volta sem tipo de transferência: volta pro binário combinado, senão o próximo arquivo segue ascii
            myFtp.SetTypeBinary();
        }

        /// <summary>
        /// Returns true only after it has reconnected, so the caller can repeat the failed command
        /// once. When the connection is still up and there was no 421, the failure was a real
        /// refusal and no retry is made.
        /// </summary>
        private bool _Caiu_Na_Operacao()
        {
            // 421 é o aviso do servidor de que vai fechar a conexão de controle (por inatividade, p.ex.)
            if (!(myFtp.LastReply ?? string.Empty).Trim().StartsWith("421") && myFtp.CheckConnection())
            {
                return false;
            }

            _Reconectar();

            return true;
        }

        /// <summary>
        /// Cria a pasta remota nível a nível e entra nela — e comprova que deu certo, a falha do CreateRemoteDir é ignorada quando ela já existe.
        /// </summary>
        /// <exception cref="IOException">Usuário sem permissão de criar, ou ChangeRemoteDir na pasta ainda negado.</exception>
        public void Garantir_Pasta()
        {

            // The directory walk below needs a live connection. A drop in the middle of the loop
            // is not retried here.
            _Garantir_Conexao();

            string sPasta = _Pasta();

            // raiz: nada a criar
            if (sPasta == "/")
            {
                return;
            }

            // CreateRemoteDir cria um nível só, e o caminho pode vir aninhado
            string sSubindo = string.Empty;

            foreach (string sNivel in sPasta.Split(new char[] { '/' }, StringSplitOptions.RemoveEmptyEntries))
            {

                // Example: "/a/b" creates "/a", then "/a/b". The return value is ignored because
                // an existing level also makes CreateRemoteDir fail. The ChangeRemoteDir below
                // decides whether it worked.
                sSubindo += "/" + sNivel;

                myFtp.CreateRemoteDir(sSubindo);
            }

            // criada ou já existente, o usuário da conexão tem que conseguir entrar nela
            if (!myFtp.ChangeRemoteDir(sPasta))
            {
                throw new IOException("não foi possível criar ou abrir a pasta remota " + sPasta + " (" + _Erro() + ")");
            }
        }

        /// <summary>
        /// Pasta + nome; a Retenção compara por esse caminho, inteiro, e a pasta é o mesmo prefixo em todos
        /// </summary>
        public string Caminho_Completo(string sArquivo)
        {
            // TrimEnd keeps the root from producing "//file": "/" + "x.zip" gives "/x.zip".
            return _Pasta().TrimEnd('/') + "/" + sArquivo;
        }

        /// <summary>
        /// Tamanho remoto pelo comando SIZE do FTP.
        /// </summary>
        /// <returns>tamanho em bytes, ou -1 se o servidor não tem o arquivo.</returns>
        /// <exception cref="IOException">Servidor que não informa o tamanho, ou conexão caída.</exception>
        public long Tamanho(string sCaminho_Completo)
        {

            _Garantir_Conexao();

            // A negative result means either a missing file or a failed command. LastReply tells
            // the two apart below.
            long lTamanho = myFtp.GetSizeByName64(sCaminho_Completo);

            // 550 é "não achei"; outra resposta pode ser a conexão derrubada pelo servidor, e aí reconecta e pergunta de novo
            if (lTamanho < 0 && !(myFtp.LastReply ?? string.Empty).Trim().StartsWith("550") && _Caiu_Na_Operacao())
            {
                lTamanho = myFtp.GetSizeByName64(sCaminho_Completo);
            }

            // Zero is a valid size for an empty file, so only negative values go on to the error
            // checks.
            if (lTamanho >= 0) return lTamanho;

            string sResposta = (myFtp.LastReply ?? string.Empty).Trim();

            // 550 citando ASCII é recusa do SIZE pelo modo de transferência, não arquivo ausente
            if (sResposta.StartsWith("550") && sResposta.IndexOf("ASCII", StringComparison.OrdinalIgnoreCase) < 0)
            {
                return -1;
            }

            // Reached after at most one retry, so a connection that is still down here is reported
            // rather than retried again.
            if (!myFtp.CheckConnection())
            {
                throw new IOException("a conexão com o servidor caiu ao consultar " + sCaminho_Completo + " (" + _Erro() + ")");
            }

            throw new IOException("o servidor não informou o tamanho de " + sCaminho_Completo +
                                  " (resposta: " + (sResposta.Length > 0 ? sResposta : "nenhuma") + ")");
        }

        /// <summary>
        /// Confere que o alvo não existe, envia em binário e compara o tamanho remoto com o original.
        /// </summary>
        /// <exception cref="IOException">Alvo já existe, falha no envio, ou tamanho divergente na medição pós-envio.</exception>
        public void Enviar(string sOrigem, string sArquivo)
        {

            string sRemoto = Caminho_Completo(sArquivo);

            // The original size is read before sending so it can be compared with the SIZE reply
            // taken afterwards.
            long lTamanhoOrigem = new FileInfo(sOrigem).Length;

            // Any existing file, even one of size 0, blocks the upload. Tamanho already checks the
            // connection, so the PUT below starts on a live connection.
            if (Tamanho(sRemoto) >= 0)
            {
                throw new IOException("já existe " + sRemoto + " no servidor; o serviço não sobrescreve backup");
            }

            if (!myFtp.PutFile(sOrigem, sRemoto))
            {
                // estouro de cota, caminho recusado e queda da rede chegam por aqui; se o que caiu foi a conexão, reconecta e tenta de novo
                string sErro = _Erro();

                // The connection is still up, so this was a refusal such as quota or path.
                // Repeating it would not help.
                if (myFtp.CheckConnection())
                {
                    throw new IOException("o envio falhou (" + sErro + ")");
                }

                myFtp.Disconnect();

                // The conditions run left to right, so a failed Connect stops before the PUT.
                // Binary mode is set again because the new session has lost it.
                if (!myFtp.Connect() || !myFtp.SetTypeBinary() || !myFtp.PutFile(sOrigem, sRemoto))
                {
                    throw new IOException("o envio falhou, também depois de reconectar (" + _Erro() + ")");
                }
            }

            // medição pelo próprio destino, SIZE do FTP em cima do que o arquivo ficou no servidor
            long lTamanhoRemoto = Tamanho(sRemoto);

            if (lTamanhoRemoto != lTamanhoOrigem)
            {
                throw new IOException("no servidor, o arquivo ficou com " + (lTamanhoRemoto < 0 ? "tamanho desconhecido" : clsRUN_BACKUP.Tamanho_Legivel(lTamanhoRemoto)) +
                                      " e o original tem " + clsRUN_BACKUP.Tamanho_Legivel(lTamanhoOrigem));
            }
        }

        /// <summary>
        /// DeleteRemoteFile é o DELE do FTP.
        /// </summary>
        /// <exception cref="IOException">Permissão de escrita negada ou arquivo ausente, com a resposta do servidor no texto.</exception>
        public void Apagar(string sCaminho_Completo)
        {

            _Garantir_Conexao();

            if (myFtp.DeleteRemoteFile(sCaminho_Completo)) return;

            // conexão derrubada pelo servidor: reconecta e tenta de novo
            if (!_Caiu_Na_Operacao() || !myFtp.DeleteRemoteFile(sCaminho_Completo))
            {
                throw new IOException(_Erro());
            }
        }

        /// <summary>
        /// Entra na pasta remota, grava, mede (SIZE) e apaga um arquivo de prova.
        /// </summary>
        /// <returns>descrição pronta pro caso; vazio se tudo ok.</returns>
        public string Testar_Gravacao()
        {

            _Garantir_Conexao();

            string sPasta = _Pasta();

            // ChangeRemoteDir proves the user can enter the folder. The test does not create it,
            // unlike Garantir_Pasta.
            if (!myFtp.ChangeRemoteDir(sPasta))
            {
                return "a pasta remota " + sPasta + " não existe ou o usuário " + myParametros.Usuario +
                       " não tem acesso a ela. No backup, o serviço tenta criá-la.";
            }

            // A GUID in the name keeps test files from colliding with each other or with backups,
            // locally and on the server.
            string sLocal = Path.Combine(Path.GetTempPath(), string.Format("caltarix_teste_backup_{0:N}.tmp", Guid.NewGuid()));

            string sRemoto = Caminho_Completo(Path.GetFileName(sLocal));

            try
            {

                File.WriteAllText(sLocal, "Arquivo de prova do teste do serviço de backup do ERP. Pode ser apagado.");

                // o comando PUT usado abaixo sobe em binário, e o teste tem que testar o mesmo que o backup depois faz
                if (!myFtp.PutFile(sLocal, sRemoto))
                {
                    return "o usuário " + myParametros.Usuario + " não consegue gravar na pasta (" + _Erro() + ").";
                }

                // SIZE has to work because each real copy is checked with it after the upload.
                if (myFtp.GetSizeByName64(sRemoto) < 0)
                {
                    return "o servidor não informa o tamanho dos arquivos (comando SIZE), que o serviço usa para conferir cada cópia (" + _Erro() + ").";
                }

                // DELE negado impede a retenção de apagar backup antigo
                if (!myFtp.DeleteRemoteFile(sRemoto))
                {
                    return "o usuário " + myParametros.Usuario + " grava, mas não consegue apagar (" + _Erro() +
                           "); sem apagar, a retenção não funciona. Apague " + sRemoto + " à mão.";
                }

                return string.Empty;
            }
            finally
            {
                // The local temp file is removed even on early returns. A failed delete is ignored
                // so it cannot replace the test result.
                try
                {
                    File.Delete(sLocal);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Desconecta do servidor e esquece a senha.
        /// </summary>
        public void Dispose()
        {

            if (myFtp == null)
            {
                return;
            }

            try
            {
                myFtp.Disconnect();
            }
            finally
            {
                // The fields are cleared in finally, so the password is dropped even when
                // Disconnect throws. After this, Dispose is a no-op.
                myFtp = null;

                mySenha = string.Empty;
            }
        }

        private string _Pasta()
        {
            return myPasta;
        }

        private string _Erro()
        {
            // myFtp may be null here when no connection was ever created, so the null-conditional
            // is needed.
            string sErro = clsRUN_BACKUP.Resumo_Chilkat(myFtp?.LastErrorText);

            // a senha de login pode aparecer no texto que o Chilkat monta no LastErrorText
            return (mySenha.Length > 0) ? sErro.Replace(mySenha, "***") : sErro;
        }
    }
}
