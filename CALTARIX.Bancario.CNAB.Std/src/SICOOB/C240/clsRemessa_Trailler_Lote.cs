/*
 * Builds the 240-character batch trailer line of the SICOOB remittance. The line holds a record
 * count, then four Qtd/Valor pairs of totals (simples, vinculada, caucionada and descontada), then
 * an optional notice number. The caller sets these totals and the inherited control fields.
 * ToString then appends each fixed-width piece to a string in order and removes accents once at
 * the end.
 */
using CALTARIX.Funcoes;

namespace CALTARIX.Bancario.CNAB.Std.SICOOB.C240
{
    public class clsRemessa_Trailler_Lote : clsControle
    {
        /// <summary>
        /// Written as a six-digit number right after the 9-position filler.
        /// </summary>
        private decimal myQtde_Registros = decimal.Zero;
        private decimal myTotalizacao_Cobranca_Simples_Qtd = decimal.Zero;
        /// <summary>
        /// Every Valor total is written at width 17 with 2 as the second argument of
        /// Pegar_Numero_Largura_Fixa. Every Qtd total uses width 6 with 0.
        /// </summary>
        private decimal myTotalizacao_Cobranca_Simples_Valor = decimal.Zero;
        private decimal myTotalizacao_Cobranca_Vinculada_Qtd = decimal.Zero;
        private decimal myTotalizacao_Cobranca_Vinculada_Valor = decimal.Zero;
        private decimal myTotalizacao_Cobranca_Caucionada_Qtd = decimal.Zero;
        private decimal myTotalizacao_Cobranca_Caucionada_Valor = decimal.Zero;
        private decimal myTotalizacao_Cobranca_Descontada_Qtd = decimal.Zero;
        private decimal myTotalizacao_Cobranca_Descontada_Valor = decimal.Zero;
        /// <summary>
        /// Zero means no notice number. ToString then writes eight spaces instead of passing the
        /// value to the numeric formatter.
        /// </summary>
        private decimal myNumero_Aviso = decimal.Zero;
        /// <summary>
        /// Written twice: once at width 9 after the record type, and again at width 117 to close
        /// the line.
        /// </summary>
        private string myCNAB_01 = string.Empty;
        private string myCNAB_02 = string.Empty;
        public clsRemessa_Trailler_Lote()
        {

        }

        public decimal Qtde_Registros
        {
            get { return myQtde_Registros; }
            set { myQtde_Registros = value; }
        }
        public decimal Totalizacao_Cobranca_Simples_Qtd
        {
            get { return myTotalizacao_Cobranca_Simples_Qtd; }
            set { myTotalizacao_Cobranca_Simples_Qtd = value; }
        }
        public decimal Totalizacao_Cobranca_Simples_Valor
        {
            get { return myTotalizacao_Cobranca_Simples_Valor; }
            set { myTotalizacao_Cobranca_Simples_Valor = value; }
        }
        public decimal Totalizacao_Cobranca_Vinculada_Qtd
        {
            get { return myTotalizacao_Cobranca_Vinculada_Qtd; }
            set { myTotalizacao_Cobranca_Vinculada_Qtd = value; }
        }
        public decimal Totalizacao_Cobranca_Vinculada_Valor
        {
            get { return myTotalizacao_Cobranca_Vinculada_Valor; }
            set { myTotalizacao_Cobranca_Vinculada_Valor = value; }
        }
        public decimal Totalizacao_Cobranca_Caucionada_Qtd
        {
            get { return myTotalizacao_Cobranca_Caucionada_Qtd; }
            set { myTotalizacao_Cobranca_Caucionada_Qtd = value; }
        }
        public decimal Totalizacao_Cobranca_Caucionada_Valor
        {
            get { return myTotalizacao_Cobranca_Caucionada_Valor; }
            set { myTotalizacao_Cobranca_Caucionada_Valor = value; }
        }
        public decimal Totalizacao_Cobranca_Descontada_Qtd
        {
            get { return myTotalizacao_Cobranca_Descontada_Qtd; }
            set { myTotalizacao_Cobranca_Descontada_Qtd = value; }
        }
        public decimal Totalizacao_Cobranca_Descontada_Valor
        {
            get { return myTotalizacao_Cobranca_Descontada_Valor; }
            set { myTotalizacao_Cobranca_Descontada_Valor = value; }
        }
        public decimal Numero_Aviso
        {
            get { return myNumero_Aviso; }
            set { myNumero_Aviso = value; }
        }

        /// <summary>
        /// Widths run 3+4+1+9, then 6 for the count, then four pairs of 6+17, then 8 and 117, which
        /// totals 240.
        /// </summary>
        public override string ToString()
        {
            string txt = "";

            /* Inicio - Modelo de Remessa SICOOB */
            txt = txt + Texto.Pegar_Texto_Largura_Fixa(Controle_Codigo_Sicoob, 3);
            txt = txt + Texto.Pegar_Numero_Largura_Fixa(this.Controle_Lote, 0, 4, '0');
            txt = txt + Texto.Pegar_Texto_Largura_Fixa(this.Controle_Registro, 1);
            txt = txt + Texto.Pegar_Texto_Largura_Fixa(myCNAB_01, 9);
            txt = txt + Texto.Pegar_Numero_Largura_Fixa(myQtde_Registros, 0, 6);
            txt = txt + Texto.Pegar_Numero_Largura_Fixa(myTotalizacao_Cobranca_Simples_Qtd, 0, 6);
            txt = txt + Texto.Pegar_Numero_Largura_Fixa(myTotalizacao_Cobranca_Simples_Valor, 2, 17);
            txt = txt + Texto.Pegar_Numero_Largura_Fixa(myTotalizacao_Cobranca_Vinculada_Qtd, 0, 6);
            txt = txt + Texto.Pegar_Numero_Largura_Fixa(myTotalizacao_Cobranca_Vinculada_Valor, 2, 17);
            txt = txt + Texto.Pegar_Numero_Largura_Fixa(myTotalizacao_Cobranca_Caucionada_Qtd, 0, 6);
            txt = txt + Texto.Pegar_Numero_Largura_Fixa(myTotalizacao_Cobranca_Caucionada_Valor, 2, 17);
            txt = txt + Texto.Pegar_Numero_Largura_Fixa(myTotalizacao_Cobranca_Descontada_Qtd, 0, 6);
            txt = txt + Texto.Pegar_Numero_Largura_Fixa(myTotalizacao_Cobranca_Descontada_Valor, 2, 17);
            // Example: Numero_Aviso 0 yields eight blanks, while 1234 goes through
            // Pegar_Numero_Largura_Fixa at width 8.
            if (myNumero_Aviso == decimal.Zero)
                txt = txt + Texto.Pegar_Texto_Largura_Fixa("", 8, ' ');
            else
                txt = txt + Texto.Pegar_Numero_Largura_Fixa(myNumero_Aviso, 0, 8);
            // Reuses myCNAB_01, the same field as the 9-position filler, for this final
            // 117-position block.
            txt = txt + Texto.Pegar_Texto_Largura_Fixa(myCNAB_01, 117);

            // Accent removal runs over the whole assembled line, after all widths have been
            // applied.
            return Texto.Remover_Acentos(txt);
            /* fim*/
        }
    }
}
