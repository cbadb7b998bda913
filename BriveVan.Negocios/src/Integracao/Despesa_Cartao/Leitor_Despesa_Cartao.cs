using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using CALTARIX;
namespace BriveVan.Negocios.Integracao.Despesa_Cartao
{
    /// <summary>
    /// Traduz uma linha do relatório em uma Despesa_Cartao_Importacao.Linha.
    /// 
    /// Cada layout tem a sua tradução, e quem instancia o leitor é Pegar().
    /// Um layout novo acrescenta um leitor derivado desta classe e uma entrada em Pegar().
    /// </summary>
    public class Leitor_Despesa_Cartao
    {
        #region Constantes
        // Layout do relatório VExpenses.
        public const int cntLayout_VExpenses = 90;

        // Tamanhos máximos dos campos.
        private const int cntTamanho_Transacao = 64;
        /// <summary>
        /// Used both to pad the card ending and as its exact required length.
        /// </summary>
        private const int cntTamanho_Final = 4;

        /// <summary>
        /// Longer texts fail validation with a message; they are not truncated.
        /// </summary>
        private const int cntTamanho_Usuario = 120;
        private const int cntTamanho_Tipo = 30;
        private const int cntTamanho_Descricao = 200;
        private const int cntTamanho_Status = 30;
        private const int cntTamanho_ID = 20;
        private const int cntTamanho_Texto = 120;
        #endregion

        #region Fábrica
        /// <summary>Quem lê o layout iLayout_ID do relatório.</summary>
        public static Leitor_Despesa_Cartao Pegar(int iLayout_ID)
        {
            // Any layout other than 90 gets this base reader, whose defaults apply.
            if (iLayout_ID == cntLayout_VExpenses)
            {
                return new Leitor_VExpenses();
            }

            return new Leitor_Despesa_Cartao();
        }
        #endregion

        #region Descritores do layout
        /// <summary>Sigla do documento.</summary>
        public virtual string Sigla_Documento => "CARTAO";

        /// <summary>Nome da fonte do relatório.</summary>
        public virtual string Nome_Fonte => "Despesa de Cartão";

        /// <summary>Texto que a fonte mostra no lugar de um valor ausente. String vazia se não há.</summary>
        protected virtual string Texto_Sem_Valor => string.Empty;
        #endregion

        #region Tradução da linha
        /// <summary>
        /// Diz se a linha é ruído e deve ser descartada. Por padrão, nenhum descarte.
        /// </summary>
        protected virtual bool Descartar(string sTransacao)
        {
            // The default keeps every line.
            return false;
        }


        /// <summary>
        /// Traduz o campo Tipo na natureza do lançamento. false, com a mensagem em sErro,
        /// se o texto não é conhecido.
        /// </summary>
        protected virtual bool Traduzir_Natureza(string sTipo, out Despesa_Cartao_Importacao.eNatureza natureza, out string sErro)
        {
            // The default treats every type as Despesa and never fails.
            natureza = Despesa_Cartao_Importacao.eNatureza.Despesa;
            sErro = string.Empty;
            return true;
        }

        /// <summary>
        /// Decide o sinal do valor. O padrão supõe que o relatório manda o valor em
        /// módulo e guarda Despesa e Taxa em negativo.
        /// </summary>
        protected virtual decimal Ajustar_Valor(decimal dValor, Despesa_Cartao_Importacao.eNatureza natureza)
        {
            // Despesa and Taxa always end up negative, e.g. 45.90 or -45.90 gives -45.90. Other
            // natures keep the sign they came with.
            if (natureza == Despesa_Cartao_Importacao.eNatureza.Despesa || natureza == Despesa_Cartao_Importacao.eNatureza.Taxa)
            {
                return -Math.Abs(dValor);
            }

            return dValor;
        }

        /// <summary>
        /// Monta a linha a partir do dicionário nome da coluna -> célula. Chave ausente
        /// ou célula vazia é texto vazio.
        ///
        /// linha fica null quando a linha é descartada; erro de tradução vai em linha.Erro.
        /// </summary>
        public void Montar(int iLinha, IDictionary<string, string> valores, out Despesa_Cartao_Importacao.Linha linha)
        {
            // A null linha means the line was discarded. The caller must check it before using it.
            linha = null;

            string sData = _Valor(valores, "Data");
            string sTransacao = _Valor(valores, "Transacao");

            // Cabeçalho repetido: a linha de títulos é descartada.
            if (sData.Equals("Data", StringComparison.OrdinalIgnoreCase) || Descartar(sTransacao))
            {
                return;
            }

            linha = new Despesa_Cartao_Importacao.Linha
            {
                Linha_Planilha = iLinha,
                Transacao = sTransacao,
                Usuario = _Valor(valores, "Usuario"),
                Tipo = _Valor(valores, "Tipo"),
                Descricao = _Valor(valores, "Descricao"),
                Status = _Valor(valores, "Status"),
                Despesa_ID = _Valor(valores, "Despesa_ID"),
                Relatorio_ID = _Valor(valores, "Relatorio_ID"),
                Tipo_Despesa = _Valor(valores, "Tipo_Despesa"),
                Centro_Custo = _Valor(valores, "Centro_Custo"),
                Projeto = _Valor(valores, "Projeto"),
            };

            Despesa_Cartao_Importacao.eNatureza natureza;
            string sErro;

            // On failure the date and the amount stay at their defaults. Every later step also
            // returns at its first error, so Erro holds a single message.
            if (!Traduzir_Natureza(linha.Tipo, out natureza, out sErro))
            {
                linha.Erro = sErro;
                return;
            }

            linha.Natureza = natureza;

            // --- Data ---
            //
            // A data vem como texto ou como número serial.

            DateTime dtData;

            if (!_Ler_Data(sData, out dtData))
            {
                linha.Erro = "Data inválida: \"" + sData + "\".";
                return;
            }

            TimeSpan tsHora;

            // Quando a hora vem à parte, junta-se à data.
            if (TimeSpan.TryParse(_Valor(valores, "Hora"), CultureInfo.InvariantCulture, out tsHora))
            {
                // .Date drops any time carried in the date, e.g. the fraction of a serial number,
                // before the separate hour is added. If the hour is missing or invalid, the date
                // keeps its own time.
                dtData = dtData.Date.Add(tsHora);
            }

            linha.Data = dtData;

            // --- Valor ---
            //
            // Aceita vírgula decimal; o sinal final depende do layout (Ajustar_Valor).

            string sValor = _Valor(valores, "Valor");
            decimal dValor;

            if (!_Ler_Numero(sValor, out dValor))
            {
                linha.Erro = "Valor inválido: \"" + sValor + "\".";
                return;
            }

            // Arredonda a duas casas antes de ajustar o sinal.
            linha.Valor = Ajustar_Valor(Math.Round(dValor, 2, MidpointRounding.AwayFromZero), natureza);

            // --- Percentual do projeto: só quando veio preenchido ---

            string sPercentual = _Valor(valores, "Percentual_Projeto");

            // An empty percentage leaves Percentual_Projeto unset instead of failing.
            if (sPercentual != string.Empty)
            {
                decimal dPercentual;

                if (!_Ler_Numero(sPercentual, out dPercentual))
                {
                    linha.Erro = "Percentual de projeto inválido: \"" + sPercentual + "\".";
                    return;
                }

                linha.Percentual_Projeto = dPercentual;
            }

            // --- Cartão: final de quatro dígitos ---

            string sCartao = _Valor(valores, "Cartao_Final");

            if (sCartao != string.Empty)
            {
                // Completa com zeros à esquerda; só aceita exatamente quatro dígitos.
                sCartao = sCartao.PadLeft(cntTamanho_Final, '0');

                // PadLeft never shortens, so "12" becomes "0012", while "12345" stays five
                // characters and fails. "12a" becomes "012a" and fails on the digit test.
                if (sCartao.Length != cntTamanho_Final || !sCartao.All(char.IsDigit))
                {
                    linha.Erro = "Final do cartão inválido: \"" + sCartao + "\".";
                    return;
                }
            }

            // Empty when the column is absent or empty.
            linha.Cartao_Final = sCartao;

            // --- Tamanho ---

            linha.Erro = _Validar_Textos(linha);
        }

        private static string _Validar_Textos(Despesa_Cartao_Importacao.Linha linha)
        {
            // Required fields are checked before lengths, and only the first problem is reported.
            if (linha.Transacao == string.Empty)
            {
                return "Código de transação não informado.";
            }

            if (linha.Usuario == string.Empty)
            {
                return "Usuário não informado.";
            }

            if (linha.Transacao.Length > cntTamanho_Transacao)
            {
                return $"Código de transação com mais de {cntTamanho_Transacao} caracteres.";
            }

            if (linha.Usuario.Length > cntTamanho_Usuario)
            {
                return $"Usuário com mais de {cntTamanho_Usuario} caracteres.";
            }

            if (linha.Tipo.Length > cntTamanho_Tipo)
            {
                return $"Tipo com mais de {cntTamanho_Tipo} caracteres.";
            }

            if (linha.Descricao.Length > cntTamanho_Descricao)
            {
                return $"Descrição com mais de {cntTamanho_Descricao} caracteres.";
            }

            if (linha.Status.Length > cntTamanho_Status)
            {
                return $"Status com mais de {cntTamanho_Status} caracteres.";
            }

            if (linha.Despesa_ID.Length > cntTamanho_ID || linha.Relatorio_ID.Length > cntTamanho_ID)
            {
                return $"ID da despesa ou do relatório com mais de {cntTamanho_ID} caracteres.";
            }

            if (linha.Tipo_Despesa.Length > cntTamanho_Texto ||
                linha.Centro_Custo.Length > cntTamanho_Texto ||
                linha.Projeto.Length > cntTamanho_Texto)
            {
                return $"Tipo de despesa, centro de custo ou projeto com mais de {cntTamanho_Texto} caracteres.";
            }

            return string.Empty;
        }
        #endregion

        #region Leitura tipada
        /// <summary>Texto da coluna, sem espaços das pontas; vazio se a coluna não veio ou é Texto_Sem_Valor.</summary>
        private string _Valor(IDictionary<string, string> valores, string sCampo)
        {
            // A missing key and a null cell both read as empty. Whether the key match ignores case
            // depends on the dictionary passed in.
            if (!valores.TryGetValue(sCampo, out string? sValor) || sValor == null)
            {
                return string.Empty;
            }

            sValor = sValor.Trim();

            // The placeholder is compared after trimming, exactly and with case, so " - " also
            // reads as empty for VExpenses.
            return (Texto_Sem_Valor != string.Empty && sValor == Texto_Sem_Valor) ? string.Empty : sValor;
        }

        private static bool _Ler_Numero(string sValor, out decimal dValor)
        {
            // Com vírgula, ela é o separador decimal e o ponto é separador de milhar.
            string sNumero = sValor.Contains(",") ? sValor.Replace(".", string.Empty).Replace(",", ".") : sValor;

            // Without a comma, the dot is the decimal point, so "1.234" reads as 1.234 and
            // "1.234,56" reads as 1234.56. Thousands separators are not allowed in the string
            // handed to TryParse.
            return Decimal.TryParse(sNumero, NumberStyles.AllowDecimalPoint | NumberStyles.AllowExponent | NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out dValor);
        }

        private static bool _Ler_Data(string sValor, out DateTime dValor)
        {
            // Número serial de data só dentro da faixa válida; fora dela, lê como texto.
            if (_Ler_Numero(sValor, out decimal dSerie) && dSerie >= 1 && dSerie < 2958466)
            {
                // Any number in this range is taken as a serial date. The upper bound keeps
                // FromOADate from throwing on values too large for DateTime.
                dValor = DateTime.FromOADate(Convert.ToDouble(dSerie));

                return true;
            }
            // Text dates are parsed with the machine's current culture, so the day/month order
            // depends on it.
            return DateTime.TryParse(sValor, CultureInfo.CurrentCulture, DateTimeStyles.None, out dValor);
        }
        #endregion
    }
}
