/*
 * Checks whether the order lines grouped against one NF-e item explain that item's quantity by
 * weight. Each line's quantity times its unit net weight is summed and compared with the quantity
 * from the XML. Avaliar_Grupo collects those pairs from a group and passes them to Avaliar, which
 * fills a result object that Descrever_Pesos turns into a text summary. Preco_Kg_Pedido separately
 * converts an order unit price into a price per kilogram.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BriveVan.Negocios.DFe.Pre_DFe
{
    public class Pre_DFe_NFe_Desdobramento_Peso_Resultado
    {
        public Boolean Tem_Origem { get; internal set; }
        public Boolean Todos_Com_Peso { get; internal set; }
        public Decimal Peso_Pedido { get; internal set; }
        public Decimal Quantidade_XML { get; internal set; }
        public String Unidade_XML { get; internal set; } = String.Empty;
        public Decimal Preco_XML { get; internal set; }
        public Decimal Percentual { get; internal set; }
        /// <summary>
        /// Positive when the order weighs more than the XML quantity; without an origin
        /// Quantidade_XML stays 0, so this equals Peso_Pedido.
        /// </summary>
        public Decimal Diferenca => Peso_Pedido - Quantidade_XML;
        public Boolean Por_Peso { get; internal set; }
        /// <summary>
        /// True only when an origin exists and every line has a weight, yet the total falls outside
        /// Folga.
        /// </summary>
        public Boolean Pesos_Nao_Explicam => Tem_Origem && Todos_Com_Peso && !Por_Peso;
    }

    public static class Pre_DFe_NFe_Desdobramento_Peso
    {
        /// <summary>
        /// Compared with the absolute value of Percentual, so it allows ten percent either way.
        /// </summary>
        public const Decimal Folga = 0.10M;

        public static Pre_DFe_NFe_Desdobramento_Peso_Resultado Avaliar(Decimal dQuantidade_XML, String sUnidade_XML, Decimal dPreco_XML, List<KeyValuePair<Decimal, Decimal>> listPesos)
        {
            Pre_DFe_NFe_Desdobramento_Peso_Resultado objResultado = new Pre_DFe_NFe_Desdobramento_Peso_Resultado();

            objResultado.Tem_Origem = dQuantidade_XML > 0 && dPreco_XML != -1;
            objResultado.Todos_Com_Peso = listPesos.Count > 0 && listPesos.All(x => x.Value > 0);
            // Example: lines (2, 5.0) and (1, 3.0) give 13.000 kg; against an XML quantity of 12,
            // Percentual is 1/12, about 0.0833, within Folga, so Por_Peso is true.
            objResultado.Peso_Pedido = Math.Round(listPesos.Sum(x => x.Key * x.Value), 3, MidpointRounding.AwayFromZero);

            // Without an origin the result carries only the weight fields, and Percentual stays 0
            // and Por_Peso false, which also avoids dividing by a zero quantity.
            if (!objResultado.Tem_Origem)
            {
                return objResultado;
            }

            objResultado.Quantidade_XML = dQuantidade_XML;
            objResultado.Unidade_XML = sUnidade_XML ?? String.Empty;
            objResultado.Preco_XML = dPreco_XML;
            objResultado.Percentual = (objResultado.Peso_Pedido - dQuantidade_XML) / dQuantidade_XML;
            objResultado.Por_Peso = objResultado.Todos_Com_Peso && Math.Abs(objResultado.Percentual) <= Folga;

            return objResultado;
        }

        public static Pre_DFe_NFe_Desdobramento_Peso_Resultado Avaliar_Grupo(List<Pre_DFe_NFe_Validador_Itens> listGrupo)
        {
            Pre_DFe_NFe_Validador_Itens objOrigem = listGrupo.FirstOrDefault(x => x.Pre_DFe_NFe_Det.Tem_Origem_XML);

            List<KeyValuePair<Decimal, Decimal>> listPesos = listGrupo.Select(x => new KeyValuePair<Decimal, Decimal>(
                x.GridCol_qCom,
                x.Pre_DFe_NFe_Det.Pedido_Compra_Item != null ? x.Pre_DFe_NFe_Det.Pedido_Compra_Item.Peso_Liquido_Unitario : 0M)).ToList();

            if (objOrigem == null)
            {
                // Quantity -1 and price -1 make Tem_Origem false, so the result reports weights
                // only.
                return Avaliar(-1, String.Empty, -1, listPesos);
            }

            return Avaliar(objOrigem.Pre_DFe_NFe_Det.qCom_XML, objOrigem.Pre_DFe_NFe_Det.uCom_XML, objOrigem.Pre_DFe_NFe_Det.vUnCom_XML, listPesos);
        }

        public static Decimal Preco_Kg_Pedido(Decimal dUnitario_Pedido, Decimal dPeso_Liquido_Unitario)
        {
            // Zero or negative weight returns 0 instead of dividing; for example 30 over 2.5 gives
            // 12.
            if (dPeso_Liquido_Unitario <= 0)
            {
                return 0M;
            }

            return Math.Round(dUnitario_Pedido / dPeso_Liquido_Unitario, 6, MidpointRounding.AwayFromZero);
        }

        public static String Descrever_Pesos(Pre_DFe_NFe_Desdobramento_Peso_Resultado objResultado)
        {
            return String.Format(
                "pedido {0:N3} kg, XML {1:N4} {2} ({3:+0.00%;-0.00%;0.00%})",
                objResultado.Peso_Pedido,
                objResultado.Quantidade_XML,
                objResultado.Unidade_XML,
                objResultado.Percentual);
        }
    }
}
