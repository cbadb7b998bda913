/*
 * Represents the batch trailer of a return file and renders its counts and totals as one
 * 240-character line. Callers set the decimal fields through the properties and then call
 * ToString. It appends the control fields, a 9-wide CNAB field, the record quantity, four
 * quantity/value pairs and Numero_Aviso, then a tail that fills the rest of the line.
 */
using System;
using static CALTARIX.Bancario.CNAB.Std.clsTipos_Enum;
using CALTARIX.Funcoes;
using static CALTARIX.Funcoes.Texto;
using ws = CALTARIX.Bancario.CNAB.Std.clsTipos_Enum.eCodigo_Movimento_Retorno;


namespace CALTARIX.Bancario.CNAB.Std.CAIXA.C240
{
    public class clsRetorno_Trailler_Lote : clsControle
    {
        private string myCNAB_01 = string.Empty;

        /// <summary>
        /// Counts are formatted with 0 as the second argument in 6 characters, and values with 2 in
        /// 17. All are decimal, so one number formatter handles both kinds.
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
        /// <summary>
        /// Written by ToString in 8 characters with 0 as the second argument.
        /// </summary>
        private decimal myNumero_Aviso = Decimal.Zero;

        private string myCNAB_02 = string.Empty;



        public clsRetorno_Trailler_Lote()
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
        /// After the 8 control and 9 CNAB characters come the 6-wide quantity, ending at position
        /// 23, and four 6 + 17 pairs, adding 92 and ending at 115. The 8-wide aviso number follows
        /// and ends at 123, and a 117-wide tail reaches 240.
        /// </summary>
        public override string ToString()
        {
            String u = "";
            u += Texto.Pegar_Texto_Largura_Fixa(Controle_Codigo_Caixa, 3);  //100% Fixo 
            u += Texto.Pegar_Numero_Largura_Fixa(Controle_Lote, 0, 4, '0'); //100% Livre 
            u += Texto.Pegar_Texto_Largura_Fixa(Controle_Registro, 1);      //100% Fixo

            u += Texto.Pegar_Texto_Largura_Fixa(myCNAB_01, 9);

            u += Texto.Pegar_Numero_Largura_Fixa(myQtde_Registros, 0, 6);
            u += Texto.Pegar_Numero_Largura_Fixa(myTotalizacao_Cobranca_Simples_Qtd, 0, 6);
            // Value fields pass 2 as the second argument where count fields pass 0; every value
            // field is 17 wide.
            u += Texto.Pegar_Numero_Largura_Fixa(myTotalizacao_Cobranca_Simples_Valor, 2, 17);
            u += Texto.Pegar_Numero_Largura_Fixa(myTotalizacao_Cobranca_Vinculada_Qtd, 0, 6);
            u += Texto.Pegar_Numero_Largura_Fixa(myTotalizacao_Cobranca_Vinculada_Valor, 2, 17);
            u += Texto.Pegar_Numero_Largura_Fixa(myTotalizacao_Cobranca_Caucionada_Qtd, 0, 6);
            u += Texto.Pegar_Numero_Largura_Fixa(myTotalizacao_Cobranca_Caucionada_Valor, 2, 17);
            u += Texto.Pegar_Numero_Largura_Fixa(myTotalizacao_Cobranca_Descontada_Qtd, 0, 6);
            u += Texto.Pegar_Numero_Largura_Fixa(myTotalizacao_Cobranca_Descontada_Valor, 2, 17);
            u += Texto.Pegar_Numero_Largura_Fixa(myNumero_Aviso, 0, 8);
            // The width 117 is 240 − 123, the space left after the aviso number.
            u += Texto.Pegar_Texto_Largura_Fixa(myCNAB_01, 117);


            // The assembled line passes through Texto.Remover_Acentos before it is returned.
            return Texto.Remover_Acentos(u);
        }



    }
}
