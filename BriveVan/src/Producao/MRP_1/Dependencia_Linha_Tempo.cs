/*
 * Plain record of one dependency link between two timeline items, identified by ID strings.
 */
using DevExpress.XtraGantt;

namespace BriveVan.Producao.MRP_1
{
    public class Dependencia_Linha_Tempo
    {
        public string Predecessora_ID { get; set; }
        public string Sucessora_ID { get; set; }
        public DependencyType Tipo { get; set; }
    }
}
