/*
 * Holds three strings, Arquivo, Aviso and Observacoes, which the constructor sets together and
 * each property can change afterwards.
 */
namespace BriveVan.Fiscal.Repositorio_XML
{
    public class clsAtividade
    {
        public clsAtividade(string sArquivo, string sAviso, string sObservacoes)
        {
            this.Arquivo = sArquivo;
            this.Aviso = sAviso;
            this.Observacoes = sObservacoes;
        }

        public string Arquivo { get; set; }

        public string Aviso { get; set; }

        public string Observacoes { get; set; }
    }
}
