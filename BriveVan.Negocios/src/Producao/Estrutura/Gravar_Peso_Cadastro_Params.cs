/*
 * Options for recording weights: both weights are written by default, overwriting is off, and the
 * log texts start empty.
 */
namespace BriveVan.Negocios.Producao.Estrutura
{
    public class Gravar_Peso_Cadastro_Params
    {
        public bool Gravar_Peso_Liquido { get; set; } = true;
        public bool Gravar_Peso_Bruto { get; set; } = true;

        public bool Sobrescrever { get; set; } = false;
        public string LOG_Fonte { get; set; } = string.Empty;
        public string LOG_Observacoes { get; set; } = string.Empty;

    }
}
