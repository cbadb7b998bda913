/*
 * Holds three strings, Arquivo, Aviso and Observacoes, which the constructor sets in one call and
 * which stay publicly settable afterward.
 */
namespace BriveVan.Fiscal.Repositorio_XML
{
    public class clsAtividade
    {
        public clsAtividade(string sArquivo, string sAviso, string sObservacoes)
        {
            Arquivo = sArquivo;
            Aviso = sAviso;
            Observacoes = sObservacoes;
        }
        public string Arquivo { get; set; }
        public string Aviso { get; set; }
        public string Observacoes { get; set; }

    }
}
