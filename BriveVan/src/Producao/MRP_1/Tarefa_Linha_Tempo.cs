/*
 * Row model for one timeline item with its product, quantity, date range and lateness flags.
 */
using System;

namespace BriveVan.Producao.MRP_1
{
    public class Tarefa_Linha_Tempo
    {
        public string Tipo { get; set; }
        public string ID { get; set; }
        public string Pai_ID { get; set; }
        public string Demanda_ID { get; set; }
        public string Origem { get; set; }
        public string Documento { get; set; }
        public string Produto_Codigo { get; set; }
        public string Produto_Descricao { get; set; }
        public string Texto { get; set; }
        public decimal Quantidade { get; set; }
        public DateTime Inicio { get; set; }
        public DateTime Fim { get; set; }
        /// <summary>
        /// When Fim is after Inicio, one day is added; for example, Inicio on day 1 and Fim on day
        /// 3 give day 4. When Fim is equal to or earlier than Inicio, it is returned unchanged.
        /// </summary>
        public DateTime Fim_Barra => Fim > Inicio ? Fim.AddDays(1) : Fim;
        public int? Atraso_Dias { get; set; }
        public bool Atrasado { get; set; }
        public bool Necessidade { get; set; }
        public bool Selecionada { get; set; }
    }
}
