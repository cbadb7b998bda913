/*
 * Holds a record with a fixed identifier, a nullable integer code and a description, and renders
 * them as "|0220|code|description|", leaving null values empty.
 */
namespace CALTARIX.Dominio.Std.Blocos_Entrada
{
    public class Registro_0220
    {
        public string Identificacao_Registro { get; private set; } = "0220";
        public int? Codigo { get; set; }
        public string Descricao { get; set; }

        public Registro_0220()
        {

        }

        public override string ToString()
        {
            var linha = "|";
            linha += this.Identificacao_Registro + "|";
            // Codigo 7 with no description gives "|0220|7||".
            linha += this.Codigo?.ToString() + "|";
            linha += this.Descricao + "|";
            return linha;
        }
    }
}
