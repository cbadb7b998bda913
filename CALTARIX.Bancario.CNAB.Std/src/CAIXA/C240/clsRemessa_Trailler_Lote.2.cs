/*
 * Holds the totals of one batch of an outgoing (remessa) file and renders them as one fixed-width
 * line. Callers set the counts and values through the properties and then call ToString, which
 * appends the fields in a fixed order. The width arguments passed there add up to 240 characters.
 * The two myCNAB fields have no property and nothing here assigns them, so they are formatted from
 * their empty initial values.
 */
using System;
using CALTARIX.Funcoes;
using static CALTARIX.Funcoes.Texto;


namespace CALTARIX.Bancario.CNAB.Std.CAIXA.C240
{
    public class clsRemessa_Trailler_Lote : clsControle
    {
        private string myCNAB_01 = string.Empty;

        /// <summary>
        /// Decimal counts and money totals. ToString passes 0 as the second argument for counts,
        /// with width 6, and 2 for money totals, with width 17.
        /// </summary>
        private decimal myQtde_Registros = Decimal.Zero;
        private decimal myTotalizacao_Cobranca_Simples_Qtd = Decimal.Zero;
        private decimal myTotalizacao_Cobranca_Simples_Valor = Decimal.Zero;
        private decimal myTotalizacao_Cobranca_Vinculada_Qtd = Decimal.Zero;
        private decimal myTotalizacao_Cobranca_Vinculada_Valor = Decimal.Zero;
        private decimal myTotalizacao_Cobranca_Caucionada_Qtd = Decimal.Zero;
        private decimal myTotalizacao_Cobranca_Caucionada_Valor = Decimal.Zero;
        private decimal myTotalizacao_Cobranca_Descontada_Qtd = Decimal.Zero;
        private decimal myTotalizacao_Cobranca_Descontada_Valor = Decimal.Zero;
        private decimal myNumero_Aviso = Decimal.Zero;

        private string myCNAB_02 = string.Empty;



        public clsRemessa_Trailler_Lote()
        { }

        public decimal Qtde_Registros { get => myQtde_Registros; set => myQtde_Registros = value; }
        public decimal Totalizacao_Cobranca_Simples_Qtd { get => myTotalizacao_Cobranca_Simples_Qtd; set => myTotalizacao_Cobranca_Simples_Qtd = value; }
        public decimal Totalizacao_Cobranca_Simples_Valor { get => myTotalizacao_Cobranca_Simples_Valor; set => myTotalizacao_Cobranca_Simples_Valor = value; }
        public decimal Totalizacao_Cobranca_Vinculada_Qtd { get => myTotalizacao_Cobranca_Vinculada_Qtd; set => myTotalizacao_Cobranca_Vinculada_Qtd = value; }
        public decimal Totalizacao_Cobranca_Vinculada_Valor { get => myTotalizacao_Cobranca_Vinculada_Valor; set => myTotalizacao_Cobranca_Vinculada_Valor = value; }
        public decimal Totalizacao_Cobranca_Caucionada_Qtd { get => myTotalizacao_Cobranca_Caucionada_Qtd; set => myTotalizacao_Cobranca_Caucionada_Qtd = value; }
        public decimal Totalizacao_Cobranca_Caucionada_Valor { get => myTotalizacao_Cobranca_Caucionada_Valor; set => myTotalizacao_Cobranca_Caucionada_Valor = value; }
        public decimal Totalizacao_Cobranca_Descontada_Qtd { get => myTotalizacao_Cobranca_Descontada_Qtd; set => myTotalizacao_Cobranca_Descontada_Qtd = value; }
        public decimal Totalizacao_Cobranca_Descontada_Valor { get => myTotalizacao_Cobranca_Descontada_Valor; set => myTotalizacao_Cobranca_Descontada_Valor = value; }
        public decimal Numero_Aviso { get => myNumero_Aviso; set => myNumero_Aviso = value; }

        /// <summary>
        /// The order of the appends is the record layout, so moving one shifts every later field.
        /// For example, the control fields take 3 + 4 + 1 = 8 characters, the 9-wide myCNAB_01 ends
        /// at position 17, and the record quantity occupies positions 18 to 23.
        /// </summary>
        public override string ToString()
        {
            String u = "";
            u += Texto.Pegar_Texto_Largura_Fixa(Controle_Codigo_Caixa, 3);  //100% Fixo
            // The lot number is the only control value here with an explicit '0' fill character.
            u += Texto.Pegar_Numero_Largura_Fixa(Controle_Lote, 0, 4, '0'); //100% Livre
            u += Texto.Pegar_Texto_Largura_Fixa(Controle_Registro, 1);      //100% Fixo

            u += Texto.Pegar_Texto_Largura_Fixa(myCNAB_01, 9);

            u += Texto.Pegar_Numero_Largura_Fixa(myQtde_Registros, 0, 6);
            u += Texto.Pegar_Numero_Largura_Fixa(myTotalizacao_Cobranca_Simples_Qtd, 0, 6);
            u += Texto.Pegar_Numero_Largura_Fixa(myTotalizacao_Cobranca_Simples_Valor, 2, 17);
            u += Texto.Pegar_Numero_Largura_Fixa(myTotalizacao_Cobranca_Vinculada_Qtd, 0, 6);
            u += Texto.Pegar_Numero_Largura_Fixa(myTotalizacao_Cobranca_Vinculada_Valor, 2, 17);
            u += Texto.Pegar_Numero_Largura_Fixa(myTotalizacao_Cobranca_Caucionada_Qtd, 0, 6);
            u += Texto.Pegar_Numero_Largura_Fixa(myTotalizacao_Cobranca_Caucionada_Valor, 2, 17);
            // This closing run of 148 brings the line to 240. It is preceded by 92 characters: 8
            // control, 9 CNAB, 6 quantity and three 6 + 17 pairs.
            u += Texto.Pegar_Texto_Largura_Fixa("", 148, ' ');

            // The whole assembled line passes through Texto.Remover_Acentos as the last step
            // before it is returned.
            return Texto.Remover_Acentos(u);
        }


    }
}
