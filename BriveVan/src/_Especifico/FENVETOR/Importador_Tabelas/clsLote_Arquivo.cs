// Written from its callers (uscManutencao_Importador_Excel): one spreadsheet of a folder read in batch, as
// the batch grid shows it. A file waits ("Aguardando") until its background read sets the pattern found,
// the rows it produced and its state.
using System.Collections.Generic;
using BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas;

namespace BriveVan._Especifico.FENVETOR.Importador_Tabelas
{
    public class clsLote_Arquivo
    {
        public string Caminho { get; set; }
        public string Arquivo { get; set; }
        public string Pasta { get; set; }
        public string Hash { get; set; }
        public int? Padrao_ID { get; set; }
        public int? Padrao_Previsto { get; set; }
        public List<clsLinha_Destino> Linhas_Previstas { get; set; }
        public int? Linhas { get; set; }
        public string Situacao { get; set; } = "Aguardando";
        public string Mensagem { get; set; }
    }
}
