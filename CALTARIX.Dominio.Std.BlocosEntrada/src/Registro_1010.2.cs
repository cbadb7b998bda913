namespace CALTARIX.Dominio.Std.Blocos_Entrada
{
    /// <summary>
    /// Modelo de registro do Informações Complementares da Declaração e DARF. 
    /// O registro de informações complementares deve ser utilizado para 
    /// informar observações e informações consideradas importantes sobre a declaração.
    /// </summary>
    public class Registro_1010
    {
        /// <summary>
        /// Backing field for Descricao, kept so the setter can cap the text before it is stored.
        /// </summary>
        private string _descricao;

        /// <summary>
        /// Identificação Registro 1010. Valor padrão: "1010".
        /// </summary>
        public string Identificacao_Registro { get; private set; } = "1010";

        /// <summary>
        /// Tipo da Informação Complementar
        /// 1 - Interesse do Fisco
        /// 2 - Interesse do Contribuinte
        /// </summary>
        public CodigoInformacaoComplementar? Codigo_Informacao_Complementar { get; set; }

        /// <summary>
        /// Informação Complementar; 
        /// Tamanho: 300
        /// </summary>
        public string Descricao
        {
            get => _descricao;
            // Cuts text longer than 300 characters down to its first 300, so a 350-character note
            // keeps characters 0 to 299; null passes through and later prints as an empty field.
            set => _descricao = value?.Length > 300 ? value.Substring(0, 300) : value;
        }

        /// <summary>
        /// Writes the record as one line that starts and ends with a pipe, for example
        /// "|1010|2|texto|"; a null field still leaves its pipe, so the column count never changes.
        /// </summary>
        public override string ToString()
        {
            string registro = "|";
            registro += this.Identificacao_Registro + "|";
            // The cast to a nullable int prints the numeric code instead of the enum name, and a
            // null code becomes an empty field.
            registro += (int?)this.Codigo_Informacao_Complementar + "|";
            registro += this.Descricao + "|";
            return registro;
        }


        /// <summary>
        /// The member values are what reach the output line, so renumbering them changes the
        /// written codes.
        /// </summary>
        public enum CodigoInformacaoComplementar
        {
            InteresseFisco = 1,
            InteresseContribuinte = 2
        }
    }
}
