/*
 * Plain holder for one product's stock figures and the detail DataSets they were summed from;
 * Saldo_Estoque_Consolidado fills it in _Consultar_Saldo.
 */
using BriveVan.Objetos;
using System.Data;

namespace BriveVan.Negocios._Especifico.AZ
{
    public class Saldo_Estoque
    {
        public clsProduto Produto { get; set; }
        public decimal Saldo_Fisico { get; set; }
        public decimal Saldo_Comprometido { get; set; }
        public decimal Saldo_Encomendado { get; set; }
        public decimal Saldo_OP_AZF { get; set; }
        public decimal Saldo_Quarentena { get; set; }
        public DataSet Dataset_Saldos { get; set; }
        public DataSet Dataset_Empenhos { get; set; }
        public DataSet Dataset_Encomendas { get; set; }
        public DataSet Dataset_OP_AZF { get; set; }
    }
}
