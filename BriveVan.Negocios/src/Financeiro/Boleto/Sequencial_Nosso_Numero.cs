/*
 * Reserves the next nosso número kept in a bank account parameter. It reads the value, computes
 * the next one with the caller's function, and writes it only if the stored value is still the one
 * read. When another issue wins the race, it pauses briefly at random and retries, up to 30
 * attempts, then throws an informative exception.
 */
using System;
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using BriveVan.Objetos.CNAB;

namespace BriveVan.Negocios.Financeiro.Boleto
{
    static class Sequencial_Nosso_Numero
    {
        private const int cntTentativas = 30; //Retentativas caso a leitura-modificação-gravação seja atropelada
        private const int cntEspera_Minima_ms = 10; //Espera aleatória entre retentativas (jitter)
        private const int cntEspera_Maxima_ms = 80;

        /// <summary>
        /// Shared by all threads. Random is not thread-safe, so every Next call goes through the
        /// lock.
        /// </summary>
        private static readonly Random myAleatorio = new Random();
        private static readonly object myTrava_Aleatorio = new object();


        /// <summary>Reserva o próximo sequencial do nosso número de uma conta bancária, dentro da transação em curso da conexão (que é do chamador).</summary>
        public static string Reservar(ConexaoSqlClient objConexao, string sBacc_Pkey, string sParametro, bool bVazio_Permitido, int tore_id, Func<string, string> fProximo)
        {
            for (var iTentativa = 1; iTentativa <= cntTentativas; iTentativa++)
            {
                var objParametro = clsParametro.Pegar(objConexao, sParametro, sBacc_Pkey);
                var bExiste = !objParametro.ID.IsNullOrWhiteSpace();
                var sUltimo = objParametro.Valor;

                // A missing parameter, or one with no digits, counts as unset. Empty is returned
                // when allowed; otherwise the user is told to fill it in.
                if (!bExiste || sUltimo.CALTARIX_Pegar_Numeros().IsNullOrWhiteSpace())
                {
                    if (bVazio_Permitido)
                        return string.Empty;

                    throw new MensagemInformativa_Exception(
                        "O boleto não foi gerado: o Sequencial do Nosso Número (" + sParametro + ") da conta bancária " + sBacc_Pkey.Trim() + " não está preenchido. " +
                        "Preencha em Manutenção de Contas Bancárias, botão Parâmetros CNAB, com o último nosso número já usado nesta conta, e gere o boleto de novo. " +
                        "Na dúvida sobre o número, confira com o banco antes. (tore_id = " + tore_id + ")");
                }

                // Exceptions thrown by fProximo are not caught here and reach the caller.
                var sProximo = fProximo(sUltimo);
                // The write compares against sUltimo, so a value changed since the read makes it
                // fail and the loop reads again.
                if (clsParametro.Gravar_Se_Inalterado(objConexao, sBacc_Pkey, sParametro, true, sUltimo, sProximo, out _))
                    return sProximo;

                int iEspera;
                lock (myTrava_Aleatorio)
                    iEspera = myAleatorio.Next(cntEspera_Minima_ms, cntEspera_Maxima_ms + 1);

                System.Threading.Thread.Sleep(iEspera);
            }

            throw new MensagemInformativa_Exception(
                "O boleto não foi gerado: outras emissões na mesma conta bancária (" + sBacc_Pkey.Trim() + ") alteraram o Sequencial do Nosso Número " + cntTentativas + " vezes seguidas. " +
                "Gere o boleto de novo em instantes. (tore_id = " + tore_id + ")");
        }
    }
}
