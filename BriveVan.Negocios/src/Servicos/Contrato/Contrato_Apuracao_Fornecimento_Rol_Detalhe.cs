/*
 * Holds one detail row of a supply tally: product identity fields copied from a
 * Contrato_Apuracao_Fornecimento_Rol_Item, plus one client branch's ordered, billed and returned
 * quantities read from a DataRow. Carregar fills all properties, then calls Aplicar_Leitura, which
 * derives GridCol_Faturada_Liquida from the billed and returned figures. A later call to
 * Aplicar_Leitura switches that net value without reloading the row.
 */
using System;

using System.Data;

using CALTARIX;
using BriveVan.Objetos;
using BriveVan.Global;

namespace BriveVan.Negocios.Servicos.Contrato
{
    public class Contrato_Apuracao_Fornecimento_Rol_Detalhe
    {
        #region Propriedades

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

        public Decimal GridCol_Pedida { get; private set; }

        public Decimal GridCol_Faturada { get; private set; }

        public Decimal GridCol_Devolvida_Propria { get; private set; }

        public Decimal GridCol_Devolvida_Terceiro { get; private set; }

        public Decimal GridCol_Faturada_Liquida { get; private set; }

        #endregion

        #region Métodos

        /// <summary>
        /// Setters are private, so this method and Aplicar_Leitura are the only ways to change
        /// these values.
        /// </summary>
        public void Carregar(Contrato_Apuracao_Fornecimento_Rol_Item item, DataRow dr)
        {
            this.GridCol_Grupo = item.GridCol_Grupo;
            this.GridCol_Codigo = item.GridCol_Codigo;
            this.GridCol_Descricao = item.GridCol_Descricao;
            this.GridCol_Unidade = item.GridCol_Unidade;
            this.GridCol_Mascara_Codigo = item.GridCol_Mascara_Codigo;
            this.GridCol_Mascara_Descricao = item.GridCol_Mascara_Descricao;
            //
            this.GridCol_Cliente = String.Format("{0} - {1}", dr["cust_code"], dr["cust_desc"]);
            this.GridCol_Filial = dr["Filial_Fantasia"].ToString();
            this.GridCol_Filial_CNPJ = dr["Filial_CNPJ"].ToString();
            this.GridCol_Filial_Cidade = dr["Filial_Cidade"].ToString();
            this.GridCol_Filial_UF = dr["Filial_UF"].ToString();
            // Convert.ToDecimal throws if any of these four columns holds DBNull, so the query
            // must return a number in each.
            this.GridCol_Pedida = Convert.ToDecimal(dr["Pedida"]);
            this.GridCol_Faturada = Convert.ToDecimal(dr["Faturada"]);
            this.GridCol_Devolvida_Propria = Convert.ToDecimal(dr["Devolvida_Propria"]);
            this.GridCol_Devolvida_Terceiro = Convert.ToDecimal(dr["Devolvida_Terceiro"]);
            //
            this.Aplicar_Leitura(false);
        }

        public void Aplicar_Leitura(Boolean bAbater_Devolucoes)
        {
            // With true, returns are subtracted: billed 100, own returns 10 and third-party
            // returns 5 give 85; with false the result stays 100.
            this.GridCol_Faturada_Liquida = this.GridCol_Faturada - (bAbater_Devolucoes ? this.GridCol_Devolvida_Propria + this.GridCol_Devolvida_Terceiro : 0.0M);
        }

        #endregion
    }
}
