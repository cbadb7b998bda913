/*
 * Builds grid rows for a contract supply report from a query row and the item the row belongs to.
 * Document rows describe single orders, sales or returns; detail rows hold ordered, invoiced and
 * returned quantity totals for one item, customer and branch. Both copy the item's group, code,
 * description, unit and mask fields from the item, and read customer, branch and numbers from the
 * row. The detail row's net invoiced quantity is computed, not read: it starts equal to the
 * invoiced quantity, and Aplicar_Leitura can later switch it to deduct returns.
 */
using System;
using System.Data;

namespace BriveVan.Negocios.Servicos.Contrato
{
    public class Contrato_Apuracao_Fornecimento_Rol_Documento
    {
        /// <summary>
        /// Raw type code as read from the row, kept next to the display label in GridCol_Tipo so
        /// callers can still test the code itself.
        /// </summary>
        public String Tipo { get; private set; }

        public String GridCol_Tipo { get; private set; }
        public String GridCol_Numero { get; private set; }
        public String GridCol_Serie { get; private set; }
        public DateTime GridCol_Emissao { get; private set; }
        public String GridCol_Empresa { get; private set; }
        public String GridCol_Grupo { get; private set; }
        public String GridCol_Codigo { get; private set; }
        public String GridCol_Descricao { get; private set; }
        public String GridCol_Unidade { get; private set; }
        public String GridCol_Mascara_Codigo { get; private set; }
        public String GridCol_Mascara_Descricao { get; private set; }
        public String GridCol_Cliente { get; private set; }
        public String GridCol_Filial { get; private set; }
        public String GridCol_Filial_CNPJ { get; private set; }
        public String GridCol_Filial_Cidade { get; private set; }
        public String GridCol_Filial_UF { get; private set; }
        public decimal GridCol_Qtde { get; private set; }
        public decimal GridCol_Valor_Unitario { get; private set; }
        public decimal GridCol_Valor_Total { get; private set; }

        /// <summary>
        /// Columns are read by name, so a missing column throws from the DataRow indexer. A DBNull
        /// in a text column becomes an empty string through ToString, but in Emissao, Qtde or the
        /// value columns it makes Convert throw InvalidCastException.
        /// </summary>
        public void Carregar(Contrato_Apuracao_Fornecimento_Rol_Item item, DataRow dr)
        {
            Tipo = dr["Tipo"].ToString();
            GridCol_Tipo = Descrever_Tipo(Tipo);
            GridCol_Numero = dr["Numero"].ToString();
            GridCol_Serie = dr["Serie"].ToString();
            GridCol_Emissao = Convert.ToDateTime(dr["Emissao"]);
            GridCol_Empresa = dr["Empresa"].ToString();
            GridCol_Grupo = item.GridCol_Grupo;
            GridCol_Codigo = item.GridCol_Codigo;
            GridCol_Descricao = item.GridCol_Descricao;
            GridCol_Unidade = item.GridCol_Unidade;
            GridCol_Mascara_Codigo = item.GridCol_Mascara_Codigo;
            GridCol_Mascara_Descricao = item.GridCol_Mascara_Descricao;
            // Joins code and name with " - ", e.g. 123 and ABC give "123 - ABC"; a null name still
            // leaves the separator, giving "123 - ".
            GridCol_Cliente = String.Format("{0} - {1}", dr["cust_code"], dr["cust_desc"]);
            GridCol_Filial = dr["Filial_Fantasia"].ToString();
            GridCol_Filial_CNPJ = dr["Filial_CNPJ"].ToString();
            GridCol_Filial_Cidade = dr["Filial_Cidade"].ToString();
            GridCol_Filial_UF = dr["Filial_UF"].ToString();
            GridCol_Qtde = Convert.ToDecimal(dr["Qtde"]);
            GridCol_Valor_Unitario = Convert.ToDecimal(dr["Valor_Unitario"]);
            GridCol_Valor_Total = Convert.ToDecimal(dr["Valor_Total"]);
        }

        /// <summary>
        /// Maps the four known codes to labels by exact, case-sensitive match; any other value,
        /// including an empty string or null, goes through the default branch and is returned
        /// unchanged.
        /// </summary>
        private static String Descrever_Tipo(String sTipo)
        {
            switch (sTipo)
            {
                case "PEDIDO": return "Pedido";
                case "VENDA": return "Venda";
                case "DEVOLUCAO_PROPRIA": return "Devolução (nota própria)";
                case "DEVOLUCAO_TERCEIRO": return "Devolução (nota do cliente)";
                default: return sTipo;
            }
        }
    }

    public class Contrato_Apuracao_Fornecimento_Rol_Detalhe
    {
        public String GridCol_Grupo { get; private set; }
        public String GridCol_Codigo { get; private set; }
        public String GridCol_Descricao { get; private set; }
        public String GridCol_Unidade { get; private set; }
        public String GridCol_Mascara_Codigo { get; private set; }
        public String GridCol_Mascara_Descricao { get; private set; }
        public String GridCol_Cliente { get; private set; }
        public String GridCol_Filial { get; private set; }
        public String GridCol_Filial_CNPJ { get; private set; }
        public String GridCol_Filial_Cidade { get; private set; }
        public String GridCol_Filial_UF { get; private set; }
        public decimal GridCol_Pedida { get; private set; }
        public decimal GridCol_Faturada { get; private set; }
        public decimal GridCol_Devolvida_Propria { get; private set; }
        public decimal GridCol_Devolvida_Terceiro { get; private set; }
        /// <summary>
        /// Not a column of the row: set only by Aplicar_Leitura from the three stored quantities.
        /// </summary>
        public decimal GridCol_Faturada_Liquida { get; private set; }

        public void Carregar(Contrato_Apuracao_Fornecimento_Rol_Item item, DataRow dr)
        {
            GridCol_Grupo = item.GridCol_Grupo;
            GridCol_Codigo = item.GridCol_Codigo;
            GridCol_Descricao = item.GridCol_Descricao;
            GridCol_Unidade = item.GridCol_Unidade;
            GridCol_Mascara_Codigo = item.GridCol_Mascara_Codigo;
            GridCol_Mascara_Descricao = item.GridCol_Mascara_Descricao;
            GridCol_Cliente = String.Format("{0} - {1}", dr["cust_code"], dr["cust_desc"]);
            GridCol_Filial = dr["Filial_Fantasia"].ToString();
            GridCol_Filial_CNPJ = dr["Filial_CNPJ"].ToString();
            GridCol_Filial_Cidade = dr["Filial_Cidade"].ToString();
            GridCol_Filial_UF = dr["Filial_UF"].ToString();
            GridCol_Pedida = Convert.ToDecimal(dr["Pedida"]);
            GridCol_Faturada = Convert.ToDecimal(dr["Faturada"]);
            GridCol_Devolvida_Propria = Convert.ToDecimal(dr["Devolvida_Propria"]);
            GridCol_Devolvida_Terceiro = Convert.ToDecimal(dr["Devolvida_Terceiro"]);
            // Makes the net quantity start equal to the gross invoiced quantity, so returns are
            // not deducted until a caller asks for it.
            Aplicar_Leitura(false);
        }

        /// <summary>
        /// Always recomputes from the stored quantities, so it can be toggled either way any number
        /// of times. Example: invoiced 100, own returns 10, customer returns 5 gives 85 with true
        /// and 100 with false; returns larger than the invoiced quantity give a negative result.
        /// The class raises no change events, so a bound grid has to be refreshed by the caller.
        /// </summary>
        public void Aplicar_Leitura(bool bAbater_Devolucoes)
        {
            GridCol_Faturada_Liquida = GridCol_Faturada - (bAbater_Devolucoes ? GridCol_Devolvida_Propria + GridCol_Devolvida_Terceiro : 0);
        }
    }
}
