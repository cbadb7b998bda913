namespace CALTARIX.Dominio.Std.Blocos_Entrada
{
    /// <summary>
    /// Group record written as |0160|code|description|, where a null code or description leaves its
    /// slot empty.
    /// </summary>
    public class Registro_0160
    {


        public string Codigo_Reduzido { get; set; }
        public string Descricao_Grupo { get; set; }

        public string Identificacao_Registro { get; private set; } = "0160";

        // Converte o objeto em uma string de acordo com o padrão do layout
        public override string ToString()
        {
            return
                "|" + Identificacao_Registro + "|" +
                Codigo_Reduzido?.ToString() + "|" +
                Descricao_Grupo + "|";

        }
    }
}
