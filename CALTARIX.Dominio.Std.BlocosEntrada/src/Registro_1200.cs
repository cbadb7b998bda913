namespace CALTARIX.Dominio.Std.Blocos_Entrada
{
    /// <summary>
    /// Record type 1200, the simplified-regime ICMS base, rate and value, each written at 2
    /// decimals.
    /// </summary>
    public class Registro_1200
    {
        /// <summary>
        /// 	Base de Cálculo do ICMS
        /// </summary>
        public decimal? Base_Calculo_ICMS_Simples_Nacional { get; set; }

        /// <summary>
        /// 	Alíquota do ICMS 
        /// </summary>
        public decimal? Aliquota_ICMS_Simples_Nacional { get; set; }

        /// <summary>
        /// 	Valor do ICMS
        /// </summary>
        public decimal? Valor_ICMS_Simples_Nacional { get; set; }

        /// <summary>
        /// pt-BR is always used, so 1000 at 2 places gives "1000,00" whatever the machine culture.
        /// A null gives an empty column.
        /// </summary>
        private string FormatarDecimal(decimal? valor, int casasDecimais)
        {
            if (!valor.HasValue)
                return "";

            // Converte o número para string com o número exato de casas decimais
            return valor.Value.ToString($"F{casasDecimais}", new System.Globalization.CultureInfo("pt-BR"));
        }



        #region Atributo Campo 01 - REG

        /// <summary>
        /// Método para retornar a Identificação do registro.
        /// </summary>
        public string Identificacao_Registro { get; private set; } = "1200";



        #endregion

        /// <summary>
        /// Construtor da classe.
        /// </summary>
        public Registro_1200()
        {
        }



        /// <summary>
        /// The rate is also written at 2 places, so 3.456 is rounded and written as "3,46".
        /// </summary>
        public override string ToString()
        {
            string lvarString = "";

            // Identificador do Registro
            lvarString += "|" + Identificacao_Registro + "|";


            // Base de cálculo do ICMS
            lvarString += FormatarDecimal(Base_Calculo_ICMS_Simples_Nacional, 2) + "|";

            // Alíquota do ICMS
            lvarString += FormatarDecimal(Aliquota_ICMS_Simples_Nacional, 2) + "|";



            // Valor do ICMS
            lvarString += FormatarDecimal(Valor_ICMS_Simples_Nacional, 2) + "|";

            return lvarString;
        }
    }
}
