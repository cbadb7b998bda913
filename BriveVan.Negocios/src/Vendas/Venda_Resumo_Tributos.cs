/*
 * Rebuilds the per-tax summary of a sale for screens and reports. Totalizar sums each tax's base
 * and value over the parts in Itens, so Itens must be filled before it is called. It then adds one
 * Venda_Resumo_Tributo per tax, in a fixed order, with a No_Total label saying how that tax enters
 * the total.
 */
using System.Collections.Generic;
using System.Linq;

namespace BriveVan.Negocios.Vendas
{
    /*
     * Resumo dos tributos da venda somados por tributo (linha tipo "Tributo | Valor") para uso em tela/relatório: base de cálculo,
     * valor e como cada tributo entra no total.
     */
    public class Venda_Resumo_Tributos
    {
        public Venda_Totais.eOrigem Origem { get; internal set; } = Venda_Totais.eOrigem.Calculo;

        public List<Venda_Resumo_Tributo> Tributos { get; } = new List<Venda_Resumo_Tributo>();
        
        /// <summary>
        /// Partes que somaram os tributos.
        /// </summary>
        public List<Venda_Resumo_Tributos_Item> Itens { get; } = new List<Venda_Resumo_Tributos_Item>();

        /// <summary>
        /// These constants are the labels stored in Venda_Resumo_Tributo.No_Total, one for each way
        /// a tax enters the sale total.
        /// </summary>
        internal const string cntSomado = "Somado ao total";

        internal const string cntDentro = "Dentro do preço";

        internal const string cntDentro_ST = "Dentro do ICMS-ST";

        internal const string cntFora = "Fora do total";

        internal const string cntDuplicatas = "Sai das duplicatas";

        internal const string cntInformativo = "Informativo";

        internal void Totalizar()
        {
            // Clearing first means a repeated call rebuilds the list instead of appending a second
            // set of rows.
            Tributos.Clear();

            // oSoma adds one chosen field over every part in Itens; with no parts, every sum is 0
            // and the rows still appear with zeros.
            System.Func<System.Func<Venda_Resumo_Tributos_Item, decimal>, decimal> oSoma = f => Itens.Sum( f );

            _Tributo( "ICMS próprio", oSoma( i => i.ICMS_Valor_Base ), oSoma( i => i.ICMS_Valor ), cntDentro );
            _Tributo( "FCP do ICMS próprio", oSoma( i => i.FCP_Valor_Base ), oSoma( i => i.FCP_Valor ), cntDentro );
            _Tributo( "ICMS-ST (com FCP-ST)", oSoma( i => i.ICMS_ST_Valor_Base ), oSoma( i => i.ICMS_ST_Valor ), cntSomado );
            _Tributo( "FCP-ST", oSoma( i => i.FCPST_Valor_Base ), oSoma( i => i.FCPST_Valor ), cntDentro_ST );
            // Both DIFAL rows take the same DIFAL_Valor_Base, so adding Valor_Base across rows
            // would count that base twice.
            _Tributo( "DIFAL a não contribuinte (ICMS da partilha)", oSoma( i => i.DIFAL_Valor_Base ), oSoma( i => i.DIFAL_ICMS_Valor ), cntFora );
            _Tributo( "DIFAL a não contribuinte (FCP da partilha)", oSoma( i => i.DIFAL_Valor_Base ), oSoma( i => i.DIFAL_FCP_Valor ), cntFora );
            _Tributo( "IPI", oSoma( i => i.IPI_Valor_Base ), oSoma( i => i.IPI_Valor ), cntSomado );
            _Tributo( "PIS", oSoma( i => i.PIS_Valor_Base ), oSoma( i => i.PIS_Valor ), cntDentro );
            _Tributo( "COFINS", oSoma( i => i.COFINS_Valor_Base ), oSoma( i => i.COFINS_Valor ), cntDentro );
            _Tributo( "ISSQN", oSoma( i => i.ISS_Valor_Base ), oSoma( i => i.ISS_Valor ), cntDentro );
            _Tributo( "ISSQN retido pelo cliente", oSoma( i => i.ISS_Valor_Base_Retido ), oSoma( i => i.ISS_Valor_Retido ), cntDuplicatas );
            // The three IBS and CBS rows share IBSCBS_Valor_Base, so their bases must not be added
            // together either.
            _Tributo( "IBS estadual", oSoma( i => i.IBSCBS_Valor_Base ), oSoma( i => i.IBS_UF_Valor ), cntFora );
            _Tributo( "IBS municipal", oSoma( i => i.IBSCBS_Valor_Base ), oSoma( i => i.IBS_Mun_Valor ), cntFora );
            _Tributo( "CBS", oSoma( i => i.IBSCBS_Valor_Base ), oSoma( i => i.CBS_Valor ), cntFora );
            // The base is 0 here because only the approximate transparency value is summed.
            _Tributo( "Lei da transparência (aproximado)", 0, oSoma( i => i.Transparencia_Valor ), cntInformativo );
        }

        private void _Tributo( string sTributo, decimal dBase, decimal dValor, string sNo_Total )
        {
            // Rows are added even when base and value are zero, so the list always has one row per
            // call above.
            Tributos.Add( new Venda_Resumo_Tributo() { Tributo = sTributo, Valor_Base = dBase, Valor = dValor, No_Total = sNo_Total } );
        }
    }

    public class Venda_Resumo_Tributo
    {
        public string Tributo { get; internal set; } = string.Empty;

        public decimal Valor_Base { get; internal set; }

        public decimal Valor { get; internal set; }

        public string No_Total { get; internal set; } = string.Empty;
    }
}
