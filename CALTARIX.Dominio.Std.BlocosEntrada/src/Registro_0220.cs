namespace CALTARIX.Dominio.Std.Blocos_Entrada
{
    /// <summary>
    /// History code record; a null Codigo leaves its slot empty, as in |0220||text|.
    /// </summary>
    public class Registro_0220
    {

        public int? Codigo { get; set; }
        public string Descricao { get; set; }

        public string Identificacao_Registro { get; private set; } = "0220";

        // Converte o objeto em uma string de acordo com o padrão do layout
        public override string ToString()
        {
            return
                "|" + Identificacao_Registro + "|" +
                Codigo?.ToString() + "|" +
                Descricao + "|";

        }
    }
}
