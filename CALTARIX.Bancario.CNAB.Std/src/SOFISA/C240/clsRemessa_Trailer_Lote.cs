/*
 * Builds the batch trailer record of the C240 remessa layout as one fixed-width text line. Callers
 * set the record count and the four quantity and value totals through the properties, then
 * ToString appends every field at its set width in column order, starting with the control fields
 * from clsControle. The filler fields myCNAB_01 and myCNAB_02 have no setters, so they always
 * print as their empty defaults padded to width. The joined text goes through Remover_Acentos
 * before it is returned.
 */
using System.Linq;
using System.Text;
using CALTARIX.Funcoes;
using static CALTARIX.Funcoes.Texto;

namespace CALTARIX.Bancario.CNAB.Std.SOFISA.C240
{
    public class clsRemessa_Trailer_Lote : clsControle
    {
        /// <summary>
        /// Counts are held as decimal but written with zero decimal places into 6 characters, so
        /// the field has room for six digits.
        /// </summary>
        private decimal myQtde_Registros = 0;
        private decimal myTotalizacao_Cobranca_Simples_Qtd = 0;
        /// <summary>
        /// Each _Valor total is written with 2 decimal places in a 17-character field, right after
        /// the _Qtd count that pairs with it.
        /// </summary>
        private decimal myTotalizacao_Cobranca_Simples_Valor = 0;
        private decimal myTotalizacao_Cobranca_Vinculada_Qtd = 0;
        private decimal myTotalizacao_Cobranca_Vinculada_Valor = 0;
        private decimal myTotalizacao_Cobranca_Caucionada_Qtd = 0;
        private decimal myTotalizacao_Cobranca_Caucionada_Valor = 0;
        private decimal myTotalizacao_Cobranca_Descontada_Qtd = 0;
        private decimal myTotalizacao_Cobranca_Descontada_Valor = 0;
        private string myCNAB_01 = string.Empty;
        /// <summary>
        /// Numero_Aviso is text in this record and is padded with ' ' to 8 characters.
        /// </summary>
        private string myNumero_Aviso = string.Empty;
        private string myCNAB_02 = string.Empty;

        public clsRemessa_Trailer_Lote()
        {

        }

        public decimal Qtde_Registros { get => myQtde_Registros; set => myQtde_Registros = value; }
        public decimal Totalizacao_Cobranca_Simples_Qtd { get => myTotalizacao_Cobranca_Simples_Qtd; set => myTotalizacao_Cobranca_Simples_Qtd = value; }
        public decimal Totalizacao_Cobranca_Simples_Valor { get => myTotalizacao_Cobranca_Simples_Valor; set => myTotalizacao_Cobranca_Simples_Valor = value; }
        public decimal Totalizacao_Cobranca_Vinculada_Qtd { get => myTotalizacao_Cobranca_Vinculada_Qtd; set => myTotalizacao_Cobranca_Vinculada_Qtd = value; }
        public decimal Totalizacao_Cobranca_Vinculada_Valor { get => myTotalizacao_Cobranca_Vinculada_Valor; set => myTotalizacao_Cobranca_Vinculada_Valor = value; }
        public decimal Totalizacao_Cobranca_Caucionada_Qtd { get => myTotalizacao_Cobranca_Caucionada_Qtd; set => myTotalizacao_Cobranca_Caucionada_Qtd = value; }
        public decimal Totalizacao_Cobranca_Caucionada_Valor { get => myTotalizacao_Cobranca_Caucionada_Valor; set => myTotalizacao_Cobranca_Caucionada_Valor = value; }
        public decimal Totalizacao_Cobranca_Descontada_Qtd { get => myTotalizacao_Cobranca_Descontada_Qtd; set => myTotalizacao_Cobranca_Descontada_Qtd = value; }
        public decimal Totalizacao_Cobranca_Descontada_Valor { get => myTotalizacao_Cobranca_Descontada_Valor; set => myTotalizacao_Cobranca_Descontada_Valor = value; }
        public string Numero_Aviso { get => myNumero_Aviso; set => myNumero_Aviso = value; }

        /// <summary>
        /// The widths 3+4+1+9+6, then four pairs of 6+17, then 8 and 117 sum to 240. The order of
        /// the Append calls is the column order, so changing a width or inserting a field shifts
        /// every column after it.
        /// </summary>
        public override string ToString()
        {
            StringBuilder _StrBuilder = new StringBuilder();

            // Bank code, batch number (numeric, 4 wide, no decimals) and record type come from
            // clsControle and open every record class in this layout.
            _StrBuilder.Append(Texto.Pegar_Texto_Largura_Fixa(Controle_Codigo, 3));
            _StrBuilder.Append(Texto.Pegar_Numero_Largura_Fixa(Controle_Lote, 0, 4));
            _StrBuilder.Append(Texto.Pegar_Texto_Largura_Fixa(Controle_Registro, 1));
            _StrBuilder.Append(Texto.Pegar_Texto_Largura_Fixa(myCNAB_01, 9));
            _StrBuilder.Append(Texto.Pegar_Numero_Largura_Fixa(myQtde_Registros, 0, 6));
            _StrBuilder.Append(Texto.Pegar_Numero_Largura_Fixa(myTotalizacao_Cobranca_Simples_Qtd, 0, 6));
            _StrBuilder.Append(Texto.Pegar_Numero_Largura_Fixa(myTotalizacao_Cobranca_Simples_Valor, 2, 17));
            _StrBuilder.Append(Texto.Pegar_Numero_Largura_Fixa(myTotalizacao_Cobranca_Vinculada_Qtd, 0, 6));
            _StrBuilder.Append(Texto.Pegar_Numero_Largura_Fixa(myTotalizacao_Cobranca_Vinculada_Valor, 2, 17));
            _StrBuilder.Append(Texto.Pegar_Numero_Largura_Fixa(myTotalizacao_Cobranca_Caucionada_Qtd, 0, 6));
            _StrBuilder.Append(Texto.Pegar_Numero_Largura_Fixa(myTotalizacao_Cobranca_Caucionada_Valor, 2, 17));
            _StrBuilder.Append(Texto.Pegar_Numero_Largura_Fixa(myTotalizacao_Cobranca_Descontada_Qtd, 0, 6));
            _StrBuilder.Append(Texto.Pegar_Numero_Largura_Fixa(myTotalizacao_Cobranca_Descontada_Valor, 2, 17));
            // Only the notice number passes ' ' as its fill, while the filler calls use the
            // helper's default fill.
            _StrBuilder.Append(Texto.Pegar_Texto_Largura_Fixa(myNumero_Aviso, 8, ' '));
            _StrBuilder.Append(Texto.Pegar_Texto_Largura_Fixa(myCNAB_02, 117));

            // Accents are stripped from the whole joined line rather than from each field, so
            // every text field is covered by one call.
            return Remover_Acentos(_StrBuilder.ToString());
        }
    }
}
