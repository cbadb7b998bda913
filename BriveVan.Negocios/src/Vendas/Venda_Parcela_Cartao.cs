/*
 * Holds the card data of a sale installment: administrator, brand, authorization, installment
 * count and rows of days and percentages. Copiar returns a copy that can be changed without
 * affecting the source.
 */
using System.Collections.Generic;
using System.Linq;

namespace BriveVan.Negocios.Vendas
{
    public class Venda_Parcela_Cartao
    {
        /// <summary>
        /// Starts at int.MinValue rather than 0 until a value is assigned.
        /// </summary>
        public int Administradora_ID { get; set; } = int.MinValue;
        public string Bandeira_ID { get; set; } = string.Empty;
        public string Autorizacao { get; set; } = string.Empty;
        public int Parcelas { get; set; } = 1;
        public List<Desdobramento> Desdobramentos { get; set; } = new List<Desdobramento>();

        /// <summary>
        /// Builds new Desdobramento objects in a new list, so editing the copy's rows leaves this
        /// instance unchanged; a null list copies as empty.
        /// </summary>
        public Venda_Parcela_Cartao Copiar()
        {
            return new Venda_Parcela_Cartao
            {
                Administradora_ID = Administradora_ID,
                Bandeira_ID = Bandeira_ID,
                Autorizacao = Autorizacao,
                Parcelas = Parcelas,
                Desdobramentos = (Desdobramentos ?? new List<Desdobramento>())
                                 .Select(d => new Desdobramento
                                 {
                                     Dias = d.Dias,
                                     Percentual = d.Percentual
                                 })
                                 .ToList()
            };
        }

        public class Desdobramento
        {
            public int Dias { get; set; }
            public decimal Percentual { get; set; }
        }
    }
}
