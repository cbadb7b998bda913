namespace CALTARIX.Dominio.Std.Blocos_Entrada
{
    /// <summary>
    /// Codigo and Descricao are written verbatim, so a pipe inside either would split the line into
    /// extra fields.
    /// </summary>
    public class Registro_0230
    {

        public string Codigo { get; set; }
        public string Descricao { get; set; }

        public string Identificacao_Registro { get; private set; } = "0230";

        // Converte o objeto em uma string de acordo com o padrão do layout
        public override string ToString()
        {
            return
                "|" + Identificacao_Registro + "|" +
                Codigo + "|" +
                Descricao + "|";

        }
    }
}
