/*
 * Holds the fields of a 0030 record and writes them, in fixed order, as one pipe-delimited line
 * through ToString.
 */
namespace CALTARIX.Dominio.Std.Blocos_Entrada
{
    public class Registro_0030
    {
        private string _razao_social;

        public string Identificacao_Registro { get; private set; } = "0030";
        public string Inscricao { get; set; }
        public string Razao_Social
        {
            get => _razao_social;
            // Null passes through; a 200-character name keeps only its first 150 characters.
            set => _razao_social = value?.Length > 150 ? value.Substring(0, 150) : value;
        }
        public string Endereco { get; set; }
        public string Codigo_Municipio { get; set; }
        public string UF { get; set; }
        public string Inscricao_Estadual { get; set; }

        public enum TipoInscricao
        {
            CAEPF = 1
        }
        public TipoInscricao? Tipo_Inscricao { get; set; }
    


    public Registro_0030()
    {
    }

    public override string ToString()
    {
        // A leading pipe plus one after each field gives nine pipes for eight fields; null fields
        // stay empty.
        string saida = "|";

        saida += this.Identificacao_Registro + "|";
        saida += this.Inscricao + "|";
        saida += this.Razao_Social + "|";
        saida += this.Endereco + "|";
        saida += this.Codigo_Municipio + "|";
        saida += this.UF + "|";
        saida += this.Inscricao_Estadual + "|";
        // Casting to int? writes CAEPF as 1, not its name; an unset type leaves the field empty.
        saida += (int?)this.Tipo_Inscricao + "|";

        return saida;
        }
    }

}
