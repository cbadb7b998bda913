/*
 * Holds one establishment entry and renders it as a pipe-delimited line in a fixed field order,
 * with null fields left empty.
 */
namespace CALTARIX.Dominio.Std.Blocos_Entrada
{ 
    /// <summary>
    /// Registro 0030 - Cadastro de Estabelecimentos
    /// </summary>
    public class Registro_0030
    {
        public string Identificacao_Registro { get; private set; } = "0030";
        public string Inscricao { get; set; }
        private string _razao_social;
        public string Razao_Social // 150 posições - Alfanumérica
        {
            get => _razao_social;
            // Names over 150 characters keep their first 150, and null or shorter values are
            // stored as given.
            set => _razao_social = (value?.Length > 150 ? value.Substring(0, 150) : value);
        }
        public string Endereco { get; set; }
        public string Codigo_Municipio { get; set; }
        public string UF { get; set; }
        public string Inscricao_Estadual { get; set; }
        public TipoInscricao? Tipo_Inscricao { get; set; }

        public Registro_0030()
        {
        }

        public override string ToString()
        {
            // Tipo_Inscricao is cast to int?, so CAEPF prints "1" and null prints an empty field.
            return $"|{Identificacao_Registro}|{Inscricao}|{Razao_Social}|{Endereco}|{Codigo_Municipio}|{UF}|{Inscricao_Estadual}|{(int?)Tipo_Inscricao}|";
        }

        public enum TipoInscricao
        {
            CAEPF = 1
        }
    }
}
