using System;
using System.Globalization;

namespace CALTARIX.Dominio.Std.Blocos_Entrada
{
    /// <summary>
    /// Record type 1084, a tax payment slip whose amounts are written at two decimals.
    /// </summary>
    public class Registro_1084
    {
        /// <summary>
        /// 	Tipo de Documento de Arrecadacao
        /// </summary>
        public TipoDocumentoArrecadacao? Tipo { get; set; }

        /// <summary>
        /// 	UF Favorecida
        /// </summary>
        public string UF_Favorecida { get; set; }

        /// <summary>
        /// 	N° de SEFAZ
        /// </summary>
        public int? Numero { get; set; }

        /// <summary>
        /// 	Codigo de Autenticacao
        /// </summary>
        public string Autenticacao { get; set; }

        /// <summary>
        /// 	Data Vencimento
        /// </summary>
        public DateTime? Vencimento { get; set; }

        /// <summary>
        /// 	Data da Efetivacao do Pagamento
        /// </summary>
        public DateTime? Pagamento { get; set; }

        /// <summary>
        /// 	Valor do ICMS
        /// </summary>
        public decimal? Valor { get; set; }

        /// <summary>
        /// 	N° de autorização ou de compensação
        /// </summary>
        public int? Numero_Autorizacao_Compensacao { get; set; }

        /// <summary>
        /// 	Valor total do crédito utilizado na compensação.
        /// </summary>
        public decimal? Valor_Credito_Utilizado { get; set; }

        /// <summary>
        /// A null gives an empty string. Otherwise the value is padded to exactly casasDecimais
        /// places with the invariant culture, and then the dot is removed. At 2 places,
        /// 12.5 becomes "12.50" and then "1250".
        /// </summary>
        private string FormatarDecimal(decimal? valor, int casasDecimais)
        {
            if (!valor.HasValue)
                return "";
            
            string formato = "0." + new string('0', casasDecimais);
            return valor.Value.ToString(formato, CultureInfo.InvariantCulture).Replace(".", "");
        }

        #region Atributo Campo 01 - REG

        /// <summary>
        /// Método para retornar a Identificação do registro.
        /// </summary>
        public string Identificacao_Registro { get; private set; } = "1084";



        #endregion

        /// <summary>
        /// Construtor da classe.
        /// </summary>
        public Registro_1084()
        {
        }



        /// <summary>
        /// The columns in order are type, state, number, authentication, due date, payment date,
        /// value, authorization number and credit used. Dates keep the "/" whatever the
        /// current culture.
        /// </summary>
        public override string ToString()
        {
            string lvarString = "";

            // Identificador do Registro
            lvarString += "|" + Identificacao_Registro + "|";


            // Tipo do documento de arrecadação
            lvarString += (int?)Tipo + "|";
               
            // UF favorecida
            lvarString += UF_Favorecida + "|";



            // Número
            lvarString += Numero + "|";

            // Autenticação
            lvarString += Autenticacao + "|";


            // Vencimento - Formato "dd/MM/yyyy"
            lvarString += Vencimento?.ToString("dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture) + "|";



            // Pagamento - Formato "dd/MM/yyyy"
            lvarString += Pagamento?.ToString("dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture) + "|";

            // Valor
            lvarString += FormatarDecimal(Valor, 2) + "|";

            // Número de autorização / compensação
            lvarString += Numero_Autorizacao_Compensacao + "|";

            // Valor do crédito utilizado
            lvarString += FormatarDecimal(Valor_Credito_Utilizado, 2) + "|";

            return lvarString;
        }


        /// <summary>
        /// The codes written are 0, 1 or 4. An int cast from any other value is written unchanged.
        /// </summary>
        public enum TipoDocumentoArrecadacao
        {
            DocumentoEstadualArrecadacao = 0,
            GNRE = 1,
            DebitoCompensadoSaldoCretor = 4,

        }
    }
}
