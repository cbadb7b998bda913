/*
 * Holds three strings set by the constructor, which stay readable and writable afterwards with no
 * checks.
 */
namespace BriveVan.Fiscal
{
    public class clsAtividade
    {
        public clsAtividade(string sArquivo, string sAviso, string sObservacoes)
        {
            // Each argument is stored as given, nulls included.
            Arquivo = sArquivo;
            Aviso = sAviso;
            Observacoes = sObservacoes;
        }

        public string Arquivo { get; set; }
        public string Aviso { get; set; }
        public string Observacoes { get; set; }
    }
}
