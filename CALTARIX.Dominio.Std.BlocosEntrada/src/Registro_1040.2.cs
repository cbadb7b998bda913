/*
 * Holds one 1040 record and renders it as a pipe-delimited line. A null property leaves its field
 * empty, so a record with only the code 7 gives "|1040|7|||".
 */
namespace CALTARIX.Dominio.Std.Blocos_Entrada
{
    public class Registro_1040
    {
        public string Identificacao_Registro { get; private set; } = "1040";
        public int? Codigo_Tabela_Municipal { get; set; }
        public string Codigo_Item_Tabela { get; set; }
        public string Descricao_Livre { get; set; }

        public Registro_1040() { }

        public override string ToString()
        {
            string str = "";
            str += ("|" + (Identificacao_Registro) + "|");
            str += ((Codigo_Tabela_Municipal?.ToString()) + "|");
            str += ((Codigo_Item_Tabela) + "|");
            str += ((Descricao_Livre) + "|");
            return str;
        }
    }
}
