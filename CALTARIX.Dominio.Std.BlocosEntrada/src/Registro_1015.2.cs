namespace CALTARIX.Dominio.Std.Blocos_Entrada
{
    /// <summary>
    /// Modelo de registro do Informações Complementares da Declaração e DARF. 
    /// O registro de informações complementares deve ser utilizado para 
    /// informar observações e informações consideradas importantes sobre a declaração.
    /// </summary>
    public class Registro_1015
    {
        /// <summary>
        /// Backing field for Descricao, kept so the setter can cap the text before it is stored.
        /// </summary>
        private string _descricao;

        /// <summary>
        /// Identificação Registro 1015. Valor padrão: "1015".
        /// </summary>
        public string Identificacao_Registro { get; private set; } = "1015";

        /// <summary>
        /// Tipo da Informação Complementar
        /// 1 - Interesse do Fisco
        /// 2 - Interesse do Contribuinte
        /// </summary>
        public CodigoObservacao? Codigo_Observacao { get; set; }

        /// <summary>
        /// Informação Complementar; 
        /// Tamanho: 300
        /// </summary>
        public string Descricao
        {
            get => _descricao;
            // Cuts text longer than 300 characters down to its first 300; null passes through and
            // prints as an empty field.
            set => _descricao = value?.Length > 300 ? value.Substring(0, 300) : value;
        }

        /// <summary>
        /// Same layout as the 1010 record: every field is followed by a pipe, and a null field
        /// prints as nothing between two pipes.
        /// </summary>
        public override string ToString()
        {
            string registro = "|";
            registro += this.Identificacao_Registro + "|";
            // The nullable cast prints the numeric observation code, or nothing when it is null,
            // instead of the enum name.
            registro += (int?)this.Codigo_Observacao + "|";
            registro += this.Descricao + "|";
            return registro;
        }


        /// <summary>
        /// The numbers assigned here are the values written to the line, so they must keep these
        /// exact values.
        /// </summary>
        public enum CodigoObservacao
        {
            InteresseFisco = 1,
            InteresseContribuinte = 2
        }
    }
}
