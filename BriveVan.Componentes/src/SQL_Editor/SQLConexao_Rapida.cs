using System;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using BriveVan.Global;

namespace BriveVan.Componentes.SQL_Editor
{
    /// <summary>
    /// Apoio ao fail-fast da conexão do Editor SQL: tempo de espera mais curto
    /// em servidor local e teste de porta antes de conectar. O servidor vem do
    /// databases.xml, sem host default fixo no fonte.
    /// </summary>
    public static class SQLConexao_Rapida
    {
        /// <summary>
        /// Timeout (em segundos) usado quando o servidor é o próprio computador.
        /// </summary>
        public const int cntTimeout_Local = 5;

        /// <summary>
        /// Tempo máximo para o teste de porta TCP.
        /// </summary>
        public const int cntTimeout_Porta = 5;

        /// <summary>
        /// Diz se o nome do computador atual consta no hostname cadastrado para o banco.
        /// Sem hostname no cadastro, vale para qualquer estação.
        /// </summary>
        public static bool Pertence_Estacao(clsDatabase objBase)
        {
            // An empty hostname means the database belongs to every workstation.
            if (string.IsNullOrWhiteSpace(objBase.Hostname))
            {
                return true;
            }

            // This is a case-insensitive substring test, so a registered value such as "PC01;PC02"
            // matches a computer named PC01 and one named PC02.
            return objBase.Hostname.ToUpper().IndexOf(SystemInformation.ComputerName.ToUpper()) >= 0;
        }

        /// <summary>
        /// Lê uma string de conexão vinda do XML. Valor que parece criptografado
        /// é descriptografado; valor limpo passa direto.
        /// </summary>
        public static string Ler_Valor_Xml(string sValor)
        {
            if (!Parece_Criptografado(sValor))
            {
                return sValor;
            }

            return GlobalUtil.Logon.Descriptografar(sValor, sValor);
        }

        /// <summary>
        /// A value counts as encrypted only when it has Base64 shape: it is not empty, its length
        /// is a multiple of 4, and it uses only letters, digits, '+', '/' and '='.
        /// </summary>
        private static bool Parece_Criptografado(string sValor)
        {
            int iIndice;

            // "abc" fails here on length alone, so it is returned unchanged.
            if (string.IsNullOrEmpty(sValor) || sValor.Length % 4 != 0)
            {
                return false;
            }

            for (iIndice = 0; iIndice < sValor.Length; iIndice++)
            {
                char cCaracter = sValor[iIndice];

                if ((cCaracter >= 'A' && cCaracter <= 'Z') ||
                    (cCaracter >= 'a' && cCaracter <= 'z') ||
                    (cCaracter >= '0' && cCaracter <= '9') ||
                    cCaracter == '+' || cCaracter == '/' || cCaracter == '=')
                {
                    continue;
                }

                return false;
            }

            return true;
        }

        /// <summary>
        /// Diz se o servidor é a própria máquina: ".", "(local)", "localhost",
        /// 127.0.0.1 ou o nome do computador.
        /// </summary>
        public static bool Servidor_Local(string sServidor)
        {
            string sSemPrefixo;
            string sHost;

            // Null becomes empty, which matches no local name, so the result is false.
            if (sServidor == null)
            {
                sServidor = string.Empty;
            }

            // Only the host part is compared, so "tcp:localhost\SQL,1433" counts as local.
            sSemPrefixo = sServidor.Trim();

            if (sSemPrefixo.StartsWith("tcp:", StringComparison.OrdinalIgnoreCase))
            {
                sSemPrefixo = sSemPrefixo.Substring(4);
            }

            sHost = sSemPrefixo.Split(new string[]{ "\\", "," }, StringSplitOptions.None)[0].Trim();

            if (sHost == ".")
            {
                return true;
            }

            if (sHost.Equals("(local)", StringComparison.OrdinalIgnoreCase))
            {
                return true;
            }

            if (sHost.Equals("localhost", StringComparison.OrdinalIgnoreCase))
            {
                return true;
            }

            if (sHost == "127.0.0.1")
            {
                return true;
            }

            return sHost.Equals(Environment.MachineName, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Se o servidor for local, troca o timeout da conexão pelo curto.
        /// </summary>
        public static string Ajustar_Timeout(string sString_Conexao, string sServidor)
        {
            if (!Servidor_Local(sServidor))
            {
                return sString_Conexao;
            }

            // Only a key written exactly as "Connection Timeout=<digits>" is replaced. A string
            // without that key comes back unchanged.
            return Regex.Replace(sString_Conexao, "Connection Timeout=\\d+",
                "Connection Timeout=" + cntTimeout_Local, RegexOptions.IgnoreCase);
        }

        /// <summary>
        /// Testa se o host e a porta do databases.xml respondem. A espera é limitada
        /// a cntTimeout_Porta. Devolve vazio quando o teste passa ou fica inconclusivo.
        /// </summary>
        public static string Testar_Porta(string sServidor)
        {
            string sSemPrefixo;
            string sHost;
            int iPorta;
            TcpClient objCliente;
            IAsyncResult objResultado;

            // Local and empty servers skip the test and count as passed.
            if (string.IsNullOrWhiteSpace(sServidor) || Servidor_Local(sServidor))
            {
                return string.Empty;
            }

            sSemPrefixo = sServidor.Trim();

            if (sSemPrefixo.StartsWith("tcp:", StringComparison.OrdinalIgnoreCase))
            {
                sSemPrefixo = sSemPrefixo.Substring(4);
            }

            // "host\instance,1500" gives host "host" and port 1500. A port that is not a number
            // makes the test inconclusive.
            if (sSemPrefixo.Contains(","))
            {
                string[] sPartes = sSemPrefixo.Split(new char[]{ ',' });
                sHost = sPartes[0].Split(new char[]{ '\\' })[0].Trim();

                if (!int.TryParse(sPartes[1].Trim(), out iPorta))
                {
                    return string.Empty;
                }
            }
            else
            {
                // A named instance without an explicit port leaves the port unknown, so the test
                // is skipped.
                if (sSemPrefixo.Contains("\\"))
                {
                    return string.Empty;
                }

                sHost = sSemPrefixo;
                iPorta = 1433;
            }

            try
            {
                using (objCliente = new TcpClient())
                {
                    objResultado = objCliente.BeginConnect(sHost, iPorta, null, null);

                    // If the wait times out or the socket did not connect, the method falls
                    // through to the no-response message. EndConnect is called only after a
                    // completed, connected attempt.
                    if (objResultado.AsyncWaitHandle.WaitOne(TimeSpan.FromSeconds(cntTimeout_Porta)) && objCliente.Connected)
                    {
                        objCliente.EndConnect(objResultado);
                        return string.Empty;
                    }
                }
            }
            catch (Exception objExecao)
            {
                // An exception, such as a host name that cannot be resolved, becomes a message
                // instead of propagating.
                return "O servidor " + sServidor + " não foi encontrado (" + objExecao.Message + "). Confira o endereço no databases.xml.";
            }

            return "O servidor " + sServidor + " não respondeu na porta " + iPorta +
                " em " + cntTimeout_Porta + " segundos. Confira o endereço no databases.xml e se o servidor está ligado e acessível (VPN, firewall).";
        }
    }
}
