/*
 * Holds one document row of the tab, built only by Carregar because every setter is private.
 * Carregar takes the document's own data from a result row and copies the product columns from the
 * item it belongs to. Tipo keeps the raw code, which Resultado compares with "PEDIDO" to split
 * orders from invoices, while GridCol_Tipo holds the display text from Descrever_Tipo.
 */
using System;
using System.Data;

namespace BriveVan.Negocios.Servicos.Contrato
{
    /// <summary>
    /// Linha da aba (rol de fornecimento): um pedido de venda ou nota fiscal, com o produto do item,
    /// o cliente e a filial do documento.
    /// </summary>
    public class Contrato_Apuracao_Fornecimento_Rol_Documento
    {
        /// <summary>
        /// Raw type code. Any value other than "PEDIDO", including an unknown one, is counted among
        /// the invoices by Resultado.Notas.
        /// </summary>
        public String Tipo
        {
            get;
            private set;
        }

        public String GridCol_Tipo
        {
            get;
            private set;
        }

        public String GridCol_Numero
        {
            get;
            private set;
        }

        public String GridCol_Serie
        {
            get;
            private set;
        }

        public DateTime GridCol_Emissao
        {
            get;
            private set;
        }

        public String GridCol_Empresa
        {
            get;
            private set;
        }

        public String GridCol_Grupo
        {
            get;
            private set;
        }

        public String GridCol_Codigo
        {
            get;
            private set;
        }

        public String GridCol_Descricao
        {
            get;
            private set;
        }

        public String GridCol_Unidade
        {
            get;
            private set;
        }

        public String GridCol_Mascara_Codigo
        {
            get;
            private set;
        }

        public String GridCol_Mascara_Descricao
        {
            get;
            private set;
        }

        public String GridCol_Cliente
        {
            get;
            private set;
        }

        public String GridCol_Filial
        {
            get;
            private set;
        }

        public String GridCol_Filial_CNPJ
        {
            get;
            private set;
        }

        public String GridCol_Filial_Cidade
        {
            get;
            private set;
        }

        public String GridCol_Filial_UF
        {
            get;
            private set;
        }

        public Decimal GridCol_Qtde
        {
            get;
            private set;
        }

        public Decimal GridCol_Valor_Unitario
        {
            get;
            private set;
        }

        public Decimal GridCol_Valor_Total
        {
            get;
            private set;
        }

        /// <summary>
        /// item must be the loaded item with the same cvapi_id, which
        /// Contrato_Apuracao_Fornecimento_Rol.Carregar finds through its dictionary before calling
        /// this method.
        /// </summary>
        public void Carregar(Contrato_Apuracao_Fornecimento_Rol_Item item, DataRow dr)
        {
            Tipo = dr["Tipo"].ToString();
            GridCol_Tipo = Descrever_Tipo(Tipo);
            GridCol_Numero = dr["Numero"].ToString();
            GridCol_Serie = dr["Serie"].ToString();
            GridCol_Emissao = Convert.ToDateTime(dr["Emissao"]);
            GridCol_Empresa = dr["Empresa"].ToString();
            // The product columns are copied from the item once, at load time.
            GridCol_Grupo = item.GridCol_Grupo;
            GridCol_Codigo = item.GridCol_Codigo;
            GridCol_Descricao = item.GridCol_Descricao;
            GridCol_Unidade = item.GridCol_Unidade;
            GridCol_Mascara_Codigo = item.GridCol_Mascara_Codigo;
            GridCol_Mascara_Descricao = item.GridCol_Mascara_Descricao;
            // For example, cust_code "001" and cust_desc "ACME" give "001 - ACME". A DBNull part
            // is formatted as empty text.
            GridCol_Cliente = String.Format("{0} - {1}", dr["cust_code"], dr["cust_desc"]);
            GridCol_Filial = dr["Filial_Fantasia"].ToString();
            GridCol_Filial_CNPJ = dr["Filial_CNPJ"].ToString();
            GridCol_Filial_Cidade = dr["Filial_Cidade"].ToString();
            GridCol_Filial_UF = dr["Filial_UF"].ToString();
            // Convert.ToDecimal throws on DBNull. The exception is returned by
            // Contrato_Apuracao_Fornecimento_Rol.Carregar, not thrown.
            GridCol_Qtde = Convert.ToDecimal(dr["Qtde"]);
            GridCol_Valor_Unitario = Convert.ToDecimal(dr["Valor_Unitario"]);
            GridCol_Valor_Total = Convert.ToDecimal(dr["Valor_Total"]);
        }

        /// <summary>
        /// Matching is exact and case-sensitive, and any other code is returned unchanged. For
        /// example, "pedido" stays "pedido", while "VENDA" becomes "Venda".
        /// </summary>
        private static String Descrever_Tipo(String sTipo)
        {
            switch (sTipo)
            {
                case "PEDIDO":
                    return "Pedido";
                case "VENDA":
                    return "Venda";
                case "DEVOLUCAO_PROPRIA":
                    return "Devolução (nota própria)";
                case "DEVOLUCAO_TERCEIRO":
                    return "Devolução (nota do cliente)";
                default:
                    return sTipo;
            }
        }
    }
}
