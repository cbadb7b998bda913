/*
 * Holds one record's values and renders them as a pipe-delimited line, identifier first, with a
 * leading and trailing "|".
 */
namespace CALTARIX.Dominio.Std.Blocos_Entrada
{
    public class Registro_0160
    {
        public string Identificacao_Registro { get; private set; } = "0160";
        public string Codigo_Reduzido { get; set; }
        public string Descricao_Grupo { get; set; }

        public Registro_0160()
        {

        }

        public override string ToString()
        {
            // Unset fields add nothing, so an empty record prints "|0160|||".
            var linha = "|";
            linha += this.Identificacao_Registro + "|";
            linha += this.Codigo_Reduzido?.ToString() + "|";
            linha += this.Descricao_Grupo + "|";
            return linha;
        }
    }
}
