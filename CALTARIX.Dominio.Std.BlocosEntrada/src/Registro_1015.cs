namespace CALTARIX.Dominio.Std.Blocos_Entrada
{
    /// <summary>
    /// Registro 1015 - Observações Lançamento Fiscal
    /// Função: levar observações relativas a itens de notas fiscais
    /// </summary>
    public class Registro_1015
    {
        public string Identificacao_Registro { get; private set; } = "1015";

        /// <summary>
        /// Código da observação lançamento fiscal (Tabela 2.2) - Campo obrigatório
        /// </summary>
        public CodigoObservacao? Codigo_Observacao { get; set; }

        /// <summary>
        /// Descrição da observação lançamento fiscal - Campo obrigatório (máx 300 caracteres)
        /// </summary>
        private string _descricao;
        public string Descricao
        {
            get { return _descricao; }
            // Text over 300 characters is cut to its first 300; null is kept and later written as
            // an empty field.
            set { _descricao = value?.Length > 300 ? value.Substring(0, 300) : value; }
        }

        public enum CodigoObservacao
        {
            InteresseFisco = 1,
            InteresseContribuinte = 2
        }

        public override string ToString()
        {
            var linha = "|" + Identificacao_Registro + "|";
            // An unset code writes an empty field, otherwise its number, e.g.
            // InteresseContribuinte gives 2.
            linha += (Codigo_Observacao.HasValue ? ((int)Codigo_Observacao).ToString() : "") + "|";
            linha += Descricao + "|";
            return linha;
        }
    }
}
