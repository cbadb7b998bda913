using CALTARIX.Extensions;
using System;

namespace BriveVan.Negocios.Financeiro.Boleto
{
    /// <summary>
    /// Utilitarios para calculo de juros e multa de boleto.
    /// </summary>
    internal static class Util_Boleto
    {
        /// <summary>
        /// Localiza um parametro pelo nome da chave e devolve o percentual calculado.
        /// </summary>
        /// <param name="objConexao">Conexao ativa.</param>
        /// <param name="sNome_Parametro">Nome da chave.</param>
        /// <param name="sBacc_Pkey">Conta.</param>
        /// <returns>Percentual (ex.: 0.57 para 0,57%).</returns>
        public static decimal Pegar_Percentual(CALTARIX.ConexaoSqlClient objConexao, string sNome_Parametro, string sBacc_Pkey)
        {
            string valor = BriveVan.Objetos.CNAB.clsParametro.Pegar(objConexao, sNome_Parametro, sBacc_Pkey).Valor;
            return Converter_Numero(valor);
        }

        /// <summary>
        /// Converte um valor para decimal normalizando padrão BR (1.234,56) ou US (1234.56).
        /// O ultimo separador (ponto ou virgula) na string e tratado como decimal.
        /// </summary>
        /// <param name="sValor">Valor de entrada.</param>
        /// <returns>Valor convertido ou 0 se vazio/invalido.</returns>
        public static decimal Converter_Numero(string sValor)
        {
            if (sValor.IsNullOrWhiteSpace())
                return 0m;
            sValor = sValor.Trim();
            /// Acha o ultimo separador decimal (ponto ou virgula).
            int posSeparador = System.Math.Max(sValor.LastIndexOf('.'), sValor.LastIndexOf(','));
            string inteira;
            string decimais = string.Empty;
            if (posSeparador < 0)
            {
                /// Sem separador: tudo vira inteiro.
                inteira = sValor;
            }
            else
            {
                inteira = sValor.CALTARIX_Pegar_Esquerda(posSeparador);
                decimais = sValor.Substring(posSeparador + 1);
            }
            /// Captura o sinal antes de remover tudo que nao e digito.
            bool bNegativo = sValor.StartsWith("-");
            /// Remove tudo que nao e digito.
            inteira = inteira.CALTARIX_Pegar_Numeros();
            decimais = decimais.CALTARIX_Pegar_Numeros();
            // Input with no digits at all, such as "-" or ",", yields 0.
            if (inteira.Length == 0 && decimais.Length == 0)
                return 0m;
            // A bare fractional part such as ",5" is read as 0.5.
            if (inteira.Length == 0)
                inteira = "0";
            /// Monta representacao "1234.56" e usa Decimal.TryParse com Invariant (ponto como separador).
            string sParaParse = decimais.Length == 0
                ? inteira
                : inteira + "." + decimais;
            decimal dResultado;
            // The value is rebuilt with a dot and parsed with the invariant culture, so the
            // machine's locale does not affect the result.
            if (!decimal.TryParse(sParaParse, System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out dResultado))
                return 0m;
            /// Reaplica o sinal que o CALTARIX_Pegar_Numeros removeu.
            return bNegativo ? -dResultado : dResultado;
        }

        /// <summary>
        /// Multiplica valor do titulo por percentual e trunca em 2 casas.
        /// Ex.: 234,24 * 1 % = 2,34.
        /// </summary>
        /// <param name="dValor_Titulo">Valor do titulo.</param>
        /// <param name="dPercentual">Percentual aplicado.</param>
        /// <returns>Valor truncado.</returns>
        public static decimal Aplicar_Percentual_Truncado(decimal dValor_Titulo, decimal dPercentual)
        {
            // A zero or negative value or percentage always yields 0, so the result is never
            // negative.
            if (dPercentual <= 0m || dValor_Titulo <= 0m)
                return 0m;
            // Truncates toward zero to cents without rounding. For example, 234.24 × 1 / 100 × 100
            // = 234.24, which truncates to 234 and then becomes 2.34.
            return System.Math.Truncate(dValor_Titulo * dPercentual / 100m * 100m) / 100m;
        }
    }
}
