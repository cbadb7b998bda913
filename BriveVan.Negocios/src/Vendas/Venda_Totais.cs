/*
 * Holds a sale's totals for products, services, each tax, freight, discount, accessory expenses,
 * insurance and the grand total, marked by where they came from. De_Calculo copies them from a
 * Venda_Calculo and sums three of them from its items; Decimal turns a null or DBNull value into 0
 * before converting it.
 */
using System;
using System.Linq;

namespace BriveVan.Negocios.Vendas
{
    public class Venda_Totais
    {
        /// <summary>
        /// Tells whether the totals were read from stored values or built from a calculation; new
        /// instances default to Calculo.
        /// </summary>
        public enum eOrigem
        {
            Gravado,
            Calculo
        }

        public eOrigem Origem
        {
            get;
            internal set;
        } = eOrigem.Calculo;

        public decimal Total_Produtos
        {
            get;
            internal set;
        }

        public decimal Total_Servicos
        {
            get;
            internal set;
        }

        public decimal ICMS_Valor_Base
        {
            get;
            internal set;
        }

        public decimal ICMS_Valor
        {
            get;
            internal set;
        }

        public decimal ICMS_ST_Valor_Base
        {
            get;
            internal set;
        }

        public decimal ICMS_ST_Valor
        {
            get;
            internal set;
        }

        public decimal ICMS_FCPST_Valor
        {
            get;
            internal set;
        }

        public decimal IPI_Valor
        {
            get;
            internal set;
        }

        public decimal PIS_Valor
        {
            get;
            internal set;
        }

        public decimal COFINS_Valor
        {
            get;
            internal set;
        }

        public decimal ISS_Valor
        {
            get;
            internal set;
        }

        public decimal ISS_Retido_Valor
        {
            get;
            internal set;
        }

        public decimal DIFAL_Valor
        {
            get;
            internal set;
        }

        public decimal IBS_Valor
        {
            get;
            internal set;
        }

        public decimal CBS_Valor
        {
            get;
            internal set;
        }

        public decimal Transparencia_Valor
        {
            get;
            internal set;
        }

        public decimal Frete
        {
            get;
            internal set;
        }

        public decimal Desconto
        {
            get;
            internal set;
        }

        public decimal Despesas_Acessorias
        {
            get;
            internal set;
        }

        public decimal Seguro
        {
            get;
            internal set;
        }

        public decimal Total
        {
            get;
            internal set;
        }

        /// <summary>
        /// Most values are copied from the calculation's own totals. The ICMS base, ST base and
        /// transparency value are instead summed over all items without any filter, and an empty
        /// item list gives 0 for them.
        /// </summary>
        public static Venda_Totais De_Calculo(Venda_Calculo calculo)
        {
            return new Venda_Totais
            {
                Origem = eOrigem.Calculo,
                Total_Produtos = calculo.Total_Produtos,
                Total_Servicos = calculo.Total_Servicos,
                ICMS_Valor_Base = calculo.Itens.Sum(i => i.Tributos.ICMS_Valor_Base),
                ICMS_Valor = calculo.ICMS_Valor,
                ICMS_ST_Valor_Base = calculo.Itens.Sum(i => i.ICMS_ST_Valor_Base),
                ICMS_ST_Valor = calculo.ICMS_ST_Valor,
                ICMS_FCPST_Valor = calculo.ICMS_FCPST_Valor,
                IPI_Valor = calculo.IPI_Valor,
                PIS_Valor = calculo.PIS_Valor,
                COFINS_Valor = calculo.COFINS_Valor,
                ISS_Valor = calculo.ISS_Valor,
                ISS_Retido_Valor = calculo.ISS_Retido_Valor,
                DIFAL_Valor = calculo.DIFAL_Valor,
                IBS_Valor = calculo.IBS_Valor,
                CBS_Valor = calculo.CBS_Valor,
                Transparencia_Valor = calculo.Itens.Sum(i => i.Tributos.Transparencia_Valor),
                Frete = calculo.Frete,
                Desconto = calculo.Desconto,
                Despesas_Acessorias = calculo.Despesas_Acessorias,
                Seguro = calculo.Seguro,
                Total = calculo.Total
            };
        }

        /// <summary>
        /// Null and DBNull give 0; any other value goes through Convert.ToDecimal, which throws if
        /// it cannot convert it.
        /// </summary>
        internal static decimal Decimal(object valor)
        {
            return valor != null && !valor.Equals(DBNull.Value)
                ? Convert.ToDecimal(valor)
                : 0;
        }
    }
}
