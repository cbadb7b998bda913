using System;
using System.Globalization;
using System.IO;

namespace BriveVan._Especifico.CALTARIX_Sistemas.Administracao_Contratos.Faturas
{
    /// <summary>
    /// Onde e como sai cada arquivo da fatura, a partir da raiz da exportação:
    /// &lt;raiz&gt;\&lt;ano do vencimento&gt;\&lt;ano.mês do vencimento&gt;\Cobranca\
    /// 
    /// O nome dos arquivos é Apelido_Tipo_mês.ano; quando há mais de uma nota no mês entra também o número da nota.
    /// </summary>
    internal class Arquivos_Fatura
    {
        #region Propriedades
        public string Pasta { get; private set; } = string.Empty;

        /// <summary>
        /// Boleto do primeiro título da fatura
        /// </summary>
        public string Boleto { get { return this.Boleto_Numero(1); } }

        public string Apelido { get; private set; } = string.Empty;

        public string Fatura { get; private set; } = string.Empty;

        public string NFSe { get; private set; } = string.Empty;

        /// <summary>
        /// Vazio quando não há arquivo XML informado
        /// </summary>
        public string XML { get; private set; } = string.Empty;

        private string myMes = string.Empty;
        private string myNota = string.Empty;
        #endregion

        #region Montar
        /// <summary>
        /// Monta os caminhos da fatura com os dados dela
        /// </summary>
        public static Arquivos_Fatura Montar(string sRaiz, DateTime dVencimento, string sApelido, string sFatura_Numero, string sNota_Numero, int iNotas_No_Mes, string sXml_Arquivo)
        {
            var obj = new Arquivos_Fatura();

            obj.Apelido = (sApelido ?? string.Empty).Trim();
            // File names use month.year while folders use year.month. A due month of 03/2025 gives
            // "03.2025" in names and the folder 2025\2025.03\Cobranca.
            obj.myMes = dVencimento.ToString("MM.yyyy", CultureInfo.InvariantCulture);
            // The note number is added only when there is more than one note in the month. Leading
            // zeros are dropped, so "000123" becomes "_123".
            obj.myNota = (iNotas_No_Mes > 1) ? "_" + (sNota_Numero ?? string.Empty).Trim().TrimStart('0') : string.Empty;
            obj.Pasta = Path.Combine(sRaiz.Trim(), dVencimento.ToString("yyyy", CultureInfo.InvariantCulture), dVencimento.ToString("yyyy.MM", CultureInfo.InvariantCulture), "Cobranca");

            // For Apelido CLI and invoice 45 due 03/2025, this gives CLI_Fatura_45_03.2025.pdf.
            obj.Fatura = Path.Combine(obj.Pasta, obj.Apelido + "_Fatura_" + (sFatura_Numero ?? string.Empty).Trim() + "_" + obj.myMes + ".pdf");
            obj.NFSe = Path.Combine(obj.Pasta, obj.Apelido + "_NFSe" + obj.myNota + "_" + obj.myMes + ".pdf");

            if (string.IsNullOrWhiteSpace(sXml_Arquivo) == false)
            {
                // The given XML name is kept and prefixed with the Apelido.
                obj.XML = Path.Combine(obj.Pasta, obj.Apelido + "_" + sXml_Arquivo.Trim());
            }

            return obj;
        }

        /// <summary>
        /// Caminho do boleto de número informado; só entra o _N quando a sequência é maior que 1
        /// </summary>
        public string Boleto_Numero(int iSequencia)
        {
            // Sequence 1 has no suffix, so Boleto and Boleto_Numero(1) are the same path. Sequence
            // 2 with note 123 gives CLI_Boleto_123_2_03.2025.pdf.
            var sNumero = (iSequencia > 1) ? "_" + iSequencia.ToString() : string.Empty;

            return Path.Combine(this.Pasta, this.Apelido + "_Boleto" + this.myNota + sNumero + "_" + this.myMes + ".pdf");
        }
        #endregion
    }
}
