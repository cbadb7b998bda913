/*
 * Holds a record with a fixed identifier, a text code and a description, and renders them as
 * "|0230|code|description|"; a null code or description leaves its field empty.
 */
namespace CALTARIX.Dominio.Std.Blocos_Entrada
{
    public class Registro_0230
    {
        public string Identificacao_Registro { get; private set; } = "0230";
        public string Codigo { get; set; }
        public string Descricao { get; set; }

        public Registro_0230()
        {

        }

        public override string ToString()
        {
            var linha = "|";
            linha += this.Identificacao_Registro + "|";
            linha += this.Codigo?.ToString() + "|";
            linha += this.Descricao + "|";
            return linha;
        }
    }
}
