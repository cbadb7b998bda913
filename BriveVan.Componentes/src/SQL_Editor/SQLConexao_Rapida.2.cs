using System;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using BriveVan.Global;

namespace BriveVan.Componentes.SQL_Editor
{
    /// <summary>
    /// Apoio à conexão rápida: detecta servidores locais e testa se a porta responde,
    /// para não deixar a tela parada no timeout longo quando a VPN não sobe.
    /// </summary>
    public static class SQLConexao_Rapida
    {
        /// <summary>Timeout de conexão de 1ª tentativa, em segundos, para banco local.</summary>
        public const int cntTimeout_Local = 5;

        /// <summary>Tempo máximo, em segundos, para testar se a porta do servidor responde.</summary>
        public const int cntTimeout_Porta = 5;

        /// <summary>Indica se o banco é executado nesta estação (Hostname vazio = local, compatível com o comportamento atual).</summary>
        public static bool Pertence_Estacao(clsDatabase objBase)
        {
            if (string.IsNullOrWhiteSpace(objBase.Hostname))
                return true;

            // Substring match, not equality: a hostname such as "PC01\SQLEXPRESS" counts as local
            // when it contains the machine name, but so does any name that merely embeds it.
            return objBase.Hostname.ToUpper().IndexOf(System.Windows.Forms.SystemInformation.ComputerName.ToUpper()) >= 0;
        }

        /// <summary>
        /// Devolve o valor da senha do XML já descriptografado, quando ele parece criptografado.
        /// </summary>
        public static string Ler_Valor_Xml(string sValor)
        {
            if (!Parece_Criptografado(sValor))
                return sValor;

            // The same value is passed as both arguments of Descriptografar.
            return GlobalUtil.Logon.Descriptografar(sValor, sValor);
        }

        /// <summary>Indica se o valor parece um texto criptografado em Base64, e não uma senha em texto claro.</summary>
        private static bool Parece_Criptografado(string sValor)
        {
            // Base64 text always has a length that is a multiple of 4, so any other length, and an
            // empty value, is treated as plain text and returned as is.
            if (string.IsNullOrEmpty(sValor) || sValor.Length % 4 != 0)
                return false;

            // Only the Base64 alphabet is accepted; one other character (space, '-', '_', accent)
            // marks the value as a clear-text password.
            foreach (char cChar in sValor)
                if (!(cChar >= 'A' && cChar <= 'Z') && !(cChar >= 'a' && cChar <= 'z') && !(cChar >= '0' && cChar <= '9')
                    && cChar != '+' && cChar != '/' && cChar != '=')
                    return false;

            return true;
        }

        /// <summary>Indica se o servidor é a própria estação (ou um endereço local).</summary>
        public static bool Servidor_Local(string sServidor)
        {
            string sHost = (sServidor ?? string.Empty).Trim();
            if (sHost.StartsWith("tcp:", StringComparison.OrdinalIgnoreCase))
                sHost = sHost.Substring(4);

            // Keeps only the host part: "tcp:PC01\SQLEXPRESS,1433" becomes "PC01" before the
            // comparisons below.
            sHost = sHost.Split(new char[] { '\\', ',' })[0].Trim();

            return sHost == "." || sHost.Equals("(local)", StringComparison.OrdinalIgnoreCase)
                || sHost.Equals("localhost", StringComparison.OrdinalIgnoreCase) || sHost == "127.0.0.1"
                || sHost.Equals(Environment.MachineName, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Define o timeout de conexão para banco local como <see cref="cntTimeout_Local"/>.
        /// Em servidores remotos devolve a string intacta.
        /// </summary>
        public static string Ajustar_Timeout(string sString_Conexao, string sServidor)
        {
            if (!Servidor_Local(sServidor))
                return sString_Conexao;

            // Only an existing "Connection Timeout=N" is rewritten; a string without that key, or
            // using another spelling of it, comes back unchanged.
            return Regex.Replace(sString_Conexao, @"Connection Timeout=\d+",
                $"Connection Timeout={cntTimeout_Local}", RegexOptions.IgnoreCase);
        }

        /// <summary>
        /// Testa se o endereço do servidor responde em menos de <see cref="cntTimeout_Porta"/> segundos.
        /// Devolve uma mensagem explicando o problema, ou string.Empty quando a porta responde
        /// (ou quando o servidor é local / a porta não pôde ser determinada — nesse caso o teste
        /// não é conclusivo e o timeout de conexão continua sendo o único guarda-costas).
        /// </summary>
        public static string Testar_Porta(string sServidor)
        {
            // Local servers are never probed, so an empty result here means "not tested", not
            // "reachable".
            if (string.IsNullOrWhiteSpace(sServidor) || Servidor_Local(sServidor))
                return string.Empty;

            string sHost = sServidor.Trim();
            if (sHost.StartsWith("tcp:", StringComparison.OrdinalIgnoreCase))
                sHost = sHost.Substring(4);

            string sHost_Sem_Porta;
            int iPorta;

            if (sHost.Contains(","))
            {
                // Only the text after the first comma is read as the port; "srv,1433" gives 1433,
                // and a non-numeric port skips the test.
                string[] aparts = sHost.Split(new char[] { ',' });
                sHost_Sem_Porta = aparts[0].Split(new char[] { '\\' })[0].Trim();

                if (!int.TryParse(aparts[1].Trim(), out iPorta))
                    return string.Empty;
            }
            else
            {
                if (sHost.Contains("\\"))
                    return string.Empty; // Instância nomeada dinâmica: a porta é descoberta pelo browser service, não dá para sondar.

                sHost_Sem_Porta = sHost;
                // Without an instance or explicit port, the default SQL Server port 1433 is
                // probed.
                iPorta = 1433;
            }

            try
            {
                using (TcpClient objCliente = new TcpClient())
                {
                    IAsyncResult objTentativa = objCliente.BeginConnect(sHost_Sem_Porta, iPorta, null, null);

                    // WaitOne bounds the wait to cntTimeout_Porta seconds; Connected is checked
                    // because the handle is also signalled when the connect fails.
                    if (objTentativa.AsyncWaitHandle.WaitOne(TimeSpan.FromSeconds(cntTimeout_Porta)) && objCliente.Connected)
                    {
                        // EndConnect completes the async call; if the connect never finished,
                        // disposing the client abandons the pending attempt.
                        objCliente.EndConnect(objTentativa);
                        return string.Empty;
                    }
                }
            }
            catch (Exception Erro)
            {
                // Exceptions here are mainly name resolution or socket failures raised by
                // BeginConnect or EndConnect.
                return "O servidor " + sServidor + " não foi encontrado (" + Erro.Message + "). Confira o endereço no databases.xml.";
            }

            // Reached both on timeout and when the connect completed without connecting.
            return string.Format("O servidor {0} não respondeu na porta {1} em {2} segundos. Confira o endereço no databases.xml e se o servidor está ligado e acessível (VPN, firewall).", sServidor, iPorta, cntTimeout_Porta);
        }
    }
}
