using System;
using System.IO;
using BriveVan.Objetos.Backup;

namespace BriveVan.Negocios.Backup.RUN_BACKUP.Destinos
{
    /// <summary>
    /// Destino em servidor FTP (simples ou com TLS explícito/implícito), via Chilkat Ftp2. O serviço
    /// configura a conexão e a mantém viva durante o envio, reconectando quando ela cai.
    /// </summary>
    internal class clsDestino_FTP : IDestino_Backup, IDisposable
    {
        private readonly clsBackup_Destino_Parametros myParametros;
        // Conexão do run; null enquanto não se conectou.
        private Chilkat.Ftp2 myFtp;
        // Copiados no Conectar.
        private string mySenha = string.Empty;
        /// <summary>
        /// Absolute remote folder with no trailing slash, or "/" for the root. Only Conectar sets
        /// it.
        /// </summary>
        private string myPasta = "/";

        public clsBackup_Destino Destino { get; private set; }

        // FTP copia sem passo separado: a transferência é o próprio Enviar.
        public string Detalhe_Envio => string.Empty;
        public string Aviso_Conexao => string.Empty;

        public clsDestino_FTP(clsBackup_Destino objDestino)
        {
            Destino = objDestino;
            myParametros = clsBackup_Destino_Parametros.Ler(objDestino.Parametros);
        }

        public string Descricao
        {
            get
            {
                string _sPasta = (Destino.Caminho ?? string.Empty).Trim();
                // For example, Caminho "bk" on port 21 gives "FTP host:21/bk", and Caminho "/bk"
                // gives the same. The "/" is added only when the path lacks one.
                return string.Format("{0} {1}:{2}{3}{4}",
                                     myParametros.Tls == clsBackup_Destino_Parametros.eTls.Nenhum ? "FTP" : "FTPS",
                                     myParametros.Host,
                                     myParametros.Porta_Efetiva(clsBackup_Destino.eTipo.FTP),
                                     _sPasta.StartsWith("/") ? string.Empty : "/",
                                     _sPasta);
            }
        }

        public void Conectar()
        {
            if (myParametros.Host.Trim().Length == 0)
                throw new IOException("o destino FTP não tem servidor (host) informado");

            // Kept so _Erro can mask it in messages. Dispose clears it.
            mySenha = Destino.Senha_Definida ? Destino.Senha : string.Empty;
            myFtp = new Chilkat.Ftp2();
            myFtp.Hostname = myParametros.Host.Trim();
            myFtp.Port = myParametros.Porta_Efetiva(clsBackup_Destino.eTipo.FTP);
            myFtp.Username = myParametros.Usuario;
            myFtp.Password = mySenha;
            myFtp.Passive = myParametros.Passivo;
            // Explícito (AUTH TLS na porta do FTP) vs implícito (TLS no socket), conforme os parâmetros do destino.
            myFtp.AuthTls = myParametros.Tls == clsBackup_Destino_Parametros.eTls.Explicito;
            myFtp.Ssl = myParametros.Tls == clsBackup_Destino_Parametros.eTls.Implicito;
            // O certificado é conferido com TLS, salvo quando o destino marca Aceitar_Certificado.
            myFtp.RequireSslCertVerify = myParametros.Tls != clsBackup_Destino_Parametros.eTls.Nenhum &&
                                         !myParametros.Aceitar_Certificado;

            if (!myFtp.Connect())
                throw new IOException("não foi possível conectar e entrar no servidor (" + _Erro() + ")");

            // Binary mode makes SIZE report the same byte count as the local file length, which
            // the size check after each upload depends on.
            myFtp.SetTypeBinary();

            // Caminho absoluto é usado como está; relativo (ou “.”) é resolvido na pasta de login.
            string _sRemota = (Destino.Caminho ?? string.Empty).Trim().Replace('\\', '/');
            if (_sRemota == ".") _sRemota = string.Empty;

            if (!_sRemota.StartsWith("/"))
            {
                string _sBase = (myFtp.GetCurrentRemoteDir() ?? string.Empty).Trim();
                if (_sBase.Length == 0) _sBase = "/";

                // Login folder "/home/u/" with Caminho "bk" gives "/home/u/bk". With an empty
                // Caminho it gives "/home/u". Login folder "/" with an empty Caminho gives "",
                // which the next line turns back into "/".
                _sRemota = _sBase.TrimEnd('/') + (_sRemota.Length > 0 ? "/" + _sRemota : string.Empty);
                if (_sRemota.Length == 0) _sRemota = "/";
            }

            // "/a/b/" becomes "/a/b". The root stays "/" so it never turns into "".
            myPasta = _sRemota.Length > 1 ? _sRemota.TrimEnd('/') : "/";
        }

        // CheckConnection diz se o soquete de comando está aberto; se não estiver, reconecta.
        private void _Garantir_Conexao()
        {
            // Requires Conectar to have run first, because myFtp is null until then.
            if (myFtp.CheckConnection()) return;

            _Reconectar();
        }

        private void _Reconectar()
        {
            // Drops the old session first. Connect then reuses the host, credentials and TLS
            // settings set in Conectar, and binary mode has to be set again for the new session.
            myFtp.Disconnect();
            if (!myFtp.Connect())
                throw new IOException("a conexão com o servidor tinha caído e não foi possível reconectar (" + _Erro() + ")");

            myFtp.SetTypeBinary();
        }

        // Se a operação falhou por queda da conexão (421 ou soquete fechado), reconecta e informa
        // para o chamador repetir a operação.
        private bool _Caiu_Na_Operacao()
        {
            string _sResposta = (myFtp.LastReply ?? string.Empty).Trim();
            // 421 is the FTP reply for a control connection being closed. Reconnecting can itself
            // throw an IOException.
            if (_sResposta.StartsWith("421") || !myFtp.CheckConnection())
            {
                _Reconectar();
                return true;
            }
            return false;
        }

        public void Garantir_Pasta()
        {
            _Garantir_Conexao();

            string _sPasta = _Pasta();
            if (_sPasta == "/") return;

            // Cria nível a nível; falha de MKD em pasta existente é ignorada e o CWD abaixo decide.
            string _sAcumulando = string.Empty;
            // "/a/b" issues MKD "/a", then MKD "/a/b".
            string[] _aPartes = _sPasta.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
            for (int i = 0; i < _aPartes.Length; i++)
            {
                _sAcumulando += "/" + _aPartes[i];
                myFtp.CreateRemoteDir(_sAcumulando);
            }

            // This is the only check: success leaves the session inside the target folder.
            if (!myFtp.ChangeRemoteDir(_sPasta))
                throw new IOException("não foi possível criar ou abrir a pasta remota " + _sPasta + " (" + _Erro() + ")");
        }

        public string Caminho_Completo(string sArquivo)
        {
            // Caminhos remotos com "/".
            return _Pasta().TrimEnd('/') + "/" + sArquivo;
        }

        public long Tamanho(string sCaminho_Completo)
        {
            _Garantir_Conexao();
            long _lTam = myFtp.GetSizeByName64(sCaminho_Completo);

            // Falha que não é 550 pode ser queda da sessão: reconecta e tenta de novo.
            if (_lTam < 0 && !(myFtp.LastReply ?? string.Empty).Trim().StartsWith("550") && _Caiu_Na_Operacao())
                _lTam = myFtp.GetSizeByName64(sCaminho_Completo);

            if (_lTam >= 0) return _lTam;

            // 550 (sem menção a modo ASCII) é prova de que o arquivo não existe.
            string _sResposta = (myFtp.LastReply ?? string.Empty).Trim();
            // -1 means "does not exist", which Enviar relies on to allow the upload. A 550 that
            // mentions ASCII is a refusal of SIZE, not absence, so it throws instead.
            if (_sResposta.StartsWith("550") && _sResposta.IndexOf("ASCII", StringComparison.OrdinalIgnoreCase) < 0)
                return -1;

            if (!myFtp.CheckConnection())
                throw new IOException("a conexão com o servidor caiu ao consultar " + sCaminho_Completo + " (" + _Erro() + ")");

            throw new IOException("o servidor não informou o tamanho de " + sCaminho_Completo + " (resposta: " + (_sResposta.Length > 0 ? _sResposta : "nenhuma") + ")");
        }

        public void Enviar(string sOrigem, string sArquivo)
        {
            string _sDestino = Caminho_Completo(sArquivo);

            // Não sobrescreve: se o arquivo já existe no servidor, o envio é recusado.
            long _lOriginal = new FileInfo(sOrigem).Length;
            // Must run before PutFile. It also makes sure the connection is up, and any error here
            // aborts before anything is sent.
            if (Tamanho(_sDestino) >= 0)
                throw new IOException("já existe " + _sDestino + " no servidor; o serviço não sobrescreve backup");

            if (!myFtp.PutFile(sOrigem, _sDestino))
            {
                string _sErro = _Erro();

                // Com a sessão de comando viva, a falha é do envio em si; com ela caída, reconecta e
                // repete uma vez.
                if (myFtp.CheckConnection())
                    throw new IOException("o envio falhou (" + _sErro + ")");

                // Only one retry. SetTypeBinary runs only if Connect succeeded, and PutFile only
                // if both did.
                myFtp.Disconnect();
                if (!myFtp.Connect() || !myFtp.SetTypeBinary() || !myFtp.PutFile(sOrigem, _sDestino))
                    throw new IOException("o envio falhou, também depois de reconectar (" + _Erro() + ")");
            }

            // A -1 here means the file was not found after the upload and is reported as an
            // unknown size.
            long _lNoServidor = Tamanho(_sDestino);
            if (_lNoServidor != _lOriginal)
                throw new IOException("no servidor, o arquivo ficou com " + (_lNoServidor < 0 ? "tamanho desconhecido" : clsRUN_BACKUP.Tamanho_Legivel(_lNoServidor)) +
                                      " e o original tem " + clsRUN_BACKUP.Tamanho_Legivel(_lOriginal));
        }

        public void Apagar(string sCaminho_Completo)
        {
            // Queda da sessão leva à reconexão e à repetição do comando.
            _Garantir_Conexao();
            if (myFtp.DeleteRemoteFile(sCaminho_Completo)) return;
            // The delete is repeated only when the failure was a dropped session. Otherwise the
            // first error is thrown.
            if (!_Caiu_Na_Operacao() || !myFtp.DeleteRemoteFile(sCaminho_Completo))
                throw new IOException(_Erro());
        }

        public string Testar_Gravacao()
        {
            _Garantir_Conexao();
            string _sPasta = _Pasta();

            // The test does not create the folder. An empty return means success; anything else is
            // the message for the user.
            if (!myFtp.ChangeRemoteDir(_sPasta))
                return "a pasta remota " + _sPasta + " não existe ou o usuário " + myParametros.Usuario + " não tem acesso a ela. No backup, o serviço tenta criá-la.";

            // The Guid ("N" gives 32 hex digits) makes the name unique, so the probe cannot
            // collide with an existing backup.
            string _sTemp = Path.Combine(Path.GetTempPath(), string.Format("caltarix_teste_backup_{0:N}.tmp", Guid.NewGuid()));
            string _sRemoto = Caminho_Completo(Path.GetFileName(_sTemp));
            try
            {
                File.WriteAllText(_sTemp, "Arquivo de prova do teste do serviço de backup do ERP. Pode ser apagado.");

                if (!myFtp.PutFile(_sTemp, _sRemoto))
                    return "o usuário " + myParametros.Usuario + " não consegue gravar na pasta (" + _Erro() + ").";

                // O run confere o tamanho de cada cópia depois do envio: sem SIZE, o backup falharia.
                if (myFtp.GetSizeByName64(_sRemoto) < 0)
                    return "o servidor não informa o tamanho dos arquivos (comando SIZE), que o serviço usa para conferir cada cópia (" + _Erro() + ").";

                if (!myFtp.DeleteRemoteFile(_sRemoto))
                    return "o usuário " + myParametros.Usuario + " grava, mas não consegue apagar (" + _Erro() + "); sem apagar, a retenção não funciona. Apague " + _sRemoto + " à mão.";

                return string.Empty;
            }
            finally
            {
                // Cleanup errors are ignored so the test result is still returned.
                try { File.Delete(_sTemp); }
                catch { }
            }
        }

        public void Dispose()
        {
            // Calling this before Conectar, or a second time, does nothing.
            if (myFtp == null) return;

            try { myFtp.Disconnect(); }
            finally
            {
                // Runs even if Disconnect throws, so the session and password are always dropped.
                myFtp = null;
                mySenha = string.Empty;
            }
        }

        private string _Pasta()
        {
            // Definida no Conectar.
            return myPasta;
        }

        private string _Erro()
        {
            string _sErro = clsRUN_BACKUP.Resumo_Chilkat(myFtp?.LastErrorText);
            // An empty password is skipped because string.Replace throws on an empty search value.
            if (mySenha.Length > 0) _sErro = _sErro.Replace(mySenha, "***");
            return _sErro;
        }
    }
}
