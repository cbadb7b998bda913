namespace CALTARIX.Dominio.Std.Blocos_Entrada
{
    /// <summary>
    /// Registro 1010 - Informações Complementares
    /// Função: levar informações de interesse do fisco e/ou contribuintes que serão apresentadas ao responsável pela digitação do livro.
    /// </summary>
    public class Registro_1010
    {
        public string Identificacao_Registro { get; private set; } = "1010";

        /// <summary>
        /// Código da informação complementar (Tabela 2.1) - Campo obrigatório
        /// </summary>
        public CodigoInformacaoComplementar? Codigo_Informacao_Complementar { get; set; }

        /// <summary>
        /// Descrição da informação complementar - Campo obrigatório (máx 300 caracteres)
        /// </summary>
        private string _descricao;
        public string Descricao
        {
            get { return _descricao; }
            // Text longer than 300 characters keeps only its first 300; null stays null and is
            // written as an empty field.
            set { _descricao = value?.Length > 300 ? value.Substring(0, 300) : value; }
        }

        public enum CodigoInformacaoComplementar
        {
            InteresseFisco = 1,
            InteresseContribuinte = 2,
            // The names 030 DOMINIO/clsArquivo_Dominio.cs uses for the same values.
            Interesse_Do_Fisco = InteresseFisco
        }

        public override string ToString()
        {
            var linha = "|" + Identificacao_Registro + "|";
            // A missing code leaves the field empty; otherwise the enum's number is written, e.g.
            // InteresseFisco gives 1.
            linha += (Codigo_Informacao_Complementar.HasValue ? ((int)Codigo_Informacao_Complementar).ToString() : "") + "|";
            linha += Descricao + "|";
            return linha;
        }
    }
}
