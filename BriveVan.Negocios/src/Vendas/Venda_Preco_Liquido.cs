using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using BriveVan.Objetos;
using System;
using System.Collections.Generic;

namespace BriveVan.Negocios.Vendas
{
    /// <summary>
    /// Item de preço líquido: monta um preço de venda contando os tributos por dentro.
    /// O preço que o operador mexe é o LÍQUIDO; quem grava na NF é o BRUTO, então o arredondamento é o do cálculo da nota.
    /// </summary>
    public class Venda_Preco_Liquido : ClasseBaseConexao
    {
        /// <summary>
        /// Parâmetro ERP_VENDAS_PRECO_LIQUIDO (1 = ligado): liga o item de preço líquido.
        /// </summary>
        public static bool Entrada_Ligada( ConexaoSqlClient objConexao )
        {
            // Any value other than "1" after trimming counts as off, including the default "0"
            // used when the parameter is missing.
            return clsParametro.Pegar( objConexao, "ERP_VENDAS_PRECO_LIQUIDO", "0" ).Valor.ToString().Trim() == "1";
        }

        /// <summary>
        /// Parâmetro ERP_VENDAS_PRECO_LIQUIDO_TRIBUTOS: quais tributos entram no cálculo do preço bruto. Separe por ponto e vírgula, espaço ou vírgula. Nada preenchido = só ICMS.
        /// Tributos aceitos: ICMS, PIS, COFINS, IBS e CBS.
        /// </summary>
        public const string cntERP_VENDAS_PRECO_LIQUIDO_TRIBUTOS = "ERP_VENDAS_PRECO_LIQUIDO_TRIBUTOS";

        /// <summary>
        /// Tributos que entram no algoritmo, na ordem em que aparecem no parâmetro.
        /// </summary>
        public List<eTributo> Composicao { get; private set; } = new List<eTributo> { eTributo.ICMS };

        /// <summary>
        /// Regra de arredondamento a aplicar no preço bruto.
        /// </summary>
        public Venda_Arredondamento Arredondamento { get; private set; } = new Venda_Arredondamento();

        /// <summary>
        /// Carrega os parâmetros do preço líquido.
        /// </summary>
        public Exception Carregar_Configuracao()
        {
            try
            {
                string sConfiguracao = clsParametro.Pegar( myConexao, cntERP_VENDAS_PRECO_LIQUIDO_TRIBUTOS, eTributo.ICMS.ToString() ).Valor.ToString().Trim();

                List<eTributo> oComposicao = new List<eTributo>();

                // Separators can be mixed and repeated: "ICMS;; PIS,COFINS" yields three entries,
                // because empty pieces are dropped.
                foreach( string sTributo in sConfiguracao.Split( new[] { ';', ',', ' ' }, StringSplitOptions.RemoveEmptyEntries ) )
                {
                    // The first unknown name stops the load. Composicao and Arredondamento then
                    // keep whatever they held before.
                    if( !Enum.TryParse( sTributo.Trim().ToUpper(), out eTributo oTributo ) )
                    {
                        return new MensagemInformativa_Exception( "O parâmetro " + cntERP_VENDAS_PRECO_LIQUIDO_TRIBUTOS + " tem o tributo \"" + sTributo.Trim() + "\", que não é aceito. "
                                                                  + "Use ICMS, PIS, COFINS, IBS ou CBS separados por ponto e vírgula." );
                    }

                    // A tax listed twice is kept once, so its value is not added twice to the
                    // factor.
                    if( !oComposicao.Contains( oTributo ) )
                    {
                        oComposicao.Add( oTributo );
                    }
                }

                // A parameter holding only separators falls back to ICMS alone, the same as the
                // default.
                if( oComposicao.Count == 0 )
                {
                    oComposicao.Add( eTributo.ICMS );
                }

                // Assigned only after every entry parsed, so a failed load never leaves a partial
                // composition.
                Composicao = oComposicao;

                Arredondamento = Venda_Arredondamento.Carregar( myConexao );
            }
            catch( Exception ex )
            {
                return ex;
            }

            return null;
        }

        public Venda_Preco_Liquido( clsSessao objSessao, ConexaoSqlClient objConexao ) : base( objSessao, objConexao )
        {
        }

        /// <summary>
        /// Calcula o fator do preço bruto para um produto.
        ///
        /// Simula uma venda de R$ 100,00 desse produto no tipo de movimento e na filial informados, com o próprio cálculo da venda.
        ///
        /// O fator é o que os tributos por dentro acrescentam: bruto = líquido / (1 - tributos da composição).
        /// </summary>
        public Exception Calcular_Fator( string sFilial_ID, string sTipo_Movimento_ID, string sCliente_ID, string sProduto_ID, out decimal dFator )
        {
            // On any error the factor stays 1, so Bruto only applies the unit rounding.
            dFator = 1;

            try
            {
                if( sProduto_ID.IsNullOrWhiteSpace() )
                {
                    return new MensagemInformativa_Exception( "Informe o produto para calcular o preço líquido" );
                }

                // O produto entra com quantidade 1 e valor 100,00: os tributos saem do mesmo cálculo da venda.
                Venda_Calculo oSimulacao = new Venda_Calculo( mySessao, myConexao ) { Filial_ID = sFilial_ID, Tipo_Movimento_ID = sTipo_Movimento_ID, Cliente_ID = sCliente_ID, Arredondamento = Arredondamento };

                // With a value of 100, each tax amount on the item equals its percentage of the
                // price.
                Venda_Calculo_Item oItem = oSimulacao.Adicionar_Item( sProduto_ID, 1, 100, null );

                Exception exErro = oSimulacao.Calcular();

                if( exErro != null )
                {
                    return exErro;
                }

                decimal dTributos = 0;

                foreach( eTributo oTributo in Composicao )
                {
                    switch( oTributo )
                    {
                        case eTributo.ICMS:
                            dTributos += oItem.ICMS_Valor;
                            break;

                        case eTributo.PIS:
                            dTributos += oItem.PIS_Valor;
                            break;

                        case eTributo.COFINS:
                            dTributos += oItem.COFINS_Valor;
                            break;

                        case eTributo.IBS:
                            dTributos += oItem.IBS_Valor;
                            break;

                        case eTributo.CBS:
                            dTributos += oItem.CBS_Valor;
                            break;
                    }
                }

                // Taxes of 100% or more would make the divisor zero or negative.
                if( dTributos >= 100 )
                {
                    return new MensagemInformativa_Exception( string.Format( "Os tributos do preço líquido somam {0:N2}% do preço e não permitem calcular o preço bruto.", dTributos ) );
                }

                // Example: ICMS 18 + PIS 1.65 = 19.65 gives 100 / 80.35 = 1.244555072 after
                // rounding to 9 decimals.
                dFator = Math.Round( 100 / ( 100 - dTributos ), 9, MidpointRounding.AwayFromZero );
            }
            catch( Exception ex )
            {
                return ex;
            }

            return null;
        }

        /// <summary>
        /// Preço bruto (o da nota): o líquido multiplicado pelo fator e arredondado pela regra de arredondamento do unitário.
        /// </summary>
        public decimal Bruto( decimal dLiquido, decimal dFator )
        {
            // Example: a net price of 10.00 with factor 1.244555072 gives 12.44555072 before the
            // unit rounding rule.
            return Arredondamento.Unitario( dLiquido * dFator );
        }

        /// <summary>
        /// Preço líquido que corresponde ao preço bruto da nota, a partir do fator: o inverso de Bruto.
        /// </summary>
        public static decimal Liquido( decimal dBruto, decimal dFator )
        {
            // Calcular_Fator always produces a positive factor. This guard keeps a zero or default
            // factor from dividing.
            if( dFator <= 0 )
            {
                return dBruto;
            }

            // Because Bruto is rounded, the recovered net price can differ slightly from the net
            // price that produced it.
            return Math.Round( dBruto / dFator, 4, MidpointRounding.AwayFromZero );
        }

        public enum eTributo
        {
            ICMS,
            PIS,
            COFINS,
            IBS,
            CBS
        }
    }
}
