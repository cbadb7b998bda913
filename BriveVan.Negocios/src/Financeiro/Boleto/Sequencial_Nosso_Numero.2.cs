using CALTARIX;
using BriveVan.Objetos.CNAB;
using System;
using CALTARIX.Extensions;
using CALTARIX.Exceptions;

namespace BriveVan.Negocios.Financeiro.Boleto
{
    /// <summary>
    /// Reserves "our number" values from a shared per-account parameter, using optimistic retries
    /// instead of locks.
    /// </summary>
    internal static class Sequencial_Nosso_Numero
    {
        /// <summary>
        /// Up to 30 attempts, each followed by a random wait of 10–80 ms, so at most about 2.4 s is
        /// spent sleeping.
        /// </summary>
        private const int cntTentativas = 30;
        private const int cntEspera_Minima_ms = 10;
        private const int cntEspera_Maxima_ms = 80;

        /// <summary>
        /// Random is not thread-safe, so this shared instance is used only under the lock below.
        /// </summary>
        private static readonly Random myAleatorio = new Random();
        private static readonly object myTrava_Aleatorio = new object();

        /// <summary>
        /// Lê o sequencial de nosso número da conta bancária, transforma via fProximo e grava de volta sem perder a concorrência
        /// </summary>
        /// <param name="objConexao">Conexão com o banco de dados</param>
        /// <param name="sBacc_Pkey">Conta bancária</param>
        /// <param name="sParametro">Pkey (última parte) do parâmetro cnpa_pkey de CNABParameters</param>
        /// <param name="bVazio_Permitido">true: vazio é tolerado e retorna vazio; false: lança exceção, informando que o parâmetro não está configurado</param>
        /// <param name="tore_id">Título a receber, apenas para mensagens de erro</param>
        /// <param name="fProximo">Calcula o próximo nosso número a partir do valor recém lido, com o preenchimento que o banco exige</param>
        /// <returns>Nosso número já reservado (e gravado em Bank_Account_CNABParameters); vazio apenas em bVazio_Permitido</returns>
        public static string Reservar(ConexaoSqlClient objConexao, string sBacc_Pkey, string sParametro, bool bVazio_Permitido, int tore_id, Func<string, string> fProximo)
        {
            for (int iTentativa = 1; iTentativa <= cntTentativas; iTentativa++)
            {
                clsParametro objParametro = clsParametro.Pegar(objConexao, sParametro, sBacc_Pkey);

                bool bParametro_Gravado = !objParametro.ID.IsNullOrWhiteSpace();
                string sLido = objParametro.Valor;

                // A parameter with no digits counts as unset, just like a missing one. A parameter
                // that was never saved is treated the same way.
                if (!bParametro_Gravado || sLido.CALTARIX_Pegar_Numeros().IsNullOrWhiteSpace())
                {
                    if (bVazio_Permitido)
                        return string.Empty;

                    throw new MensagemInformativa_Exception("O boleto não foi gerado: o Sequencial do Nosso Número (" + sParametro + ") da conta bancária " + sBacc_Pkey.Trim() + " não está preenchido. Preencha em Manutenção de Contas Bancárias, botão Parâmetros CNAB, com o último nosso número já usado nesta conta, e gere o boleto de novo. " +
                        $"Na dúvida sobre o número, confira com o banco antes. (tore_id = {tore_id})");
                }

                // fProximo may throw, for example when the range is exhausted. In that case
                // nothing is written and the exception reaches the caller.
                string sProximo = fProximo(sLido);

                // The write succeeds only if the stored value still equals sLido. If another
                // issuer changed it first, this attempt is dropped and retried with a fresh read.
                if (clsParametro.Gravar_Se_Inalterado(objConexao, sBacc_Pkey, sParametro, true, sLido, sProximo, out _))
                    return sProximo;

                int iEsperar_ms;
                lock (myTrava_Aleatorio)
                {
                    // A random wait keeps competing issuers from retrying at the same moment
                    // again.
                    iEsperar_ms = myAleatorio.Next(cntEspera_Minima_ms, cntEspera_Maxima_ms + 1);
                }
                System.Threading.Thread.Sleep(iEsperar_ms);
            }

            throw new MensagemInformativa_Exception($"O boleto não foi gerado: outras emissões na mesma conta bancária ({sBacc_Pkey.Trim()}) alteraram o Sequencial do Nosso Número {cntTentativas} vezes seguidas. " +
                $"Gere o boleto de novo em instantes. (tore_id = {tore_id})");
        }
    }
}
