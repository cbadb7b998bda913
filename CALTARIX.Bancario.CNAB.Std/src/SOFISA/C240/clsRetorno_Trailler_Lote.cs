/*
 * Models the batch trailer of the C240 retorno layout and renders it as one fixed-width line. It
 * has the same counts and per-portfolio quantity and value totals as the remessa batch trailer.
 * ToString appends the control fields, the record count, four quantity/value pairs, the notice
 * number and a trailing filler, then strips accents.
 */
using System.Linq;
using System.Text;
using CALTARIX.Funcoes;
using static CALTARIX.Funcoes.Texto;
using static CALTARIX.Bancario.CNAB.Std.clsTipos_Enum;

namespace CALTARIX.Bancario.CNAB.Std.SOFISA.C240
{
    public class clsRetorno_Trailler_Lote : clsControle
    {
        private decimal myQtde_Registros = 0;
        private decimal myTotalizacao_Cobranca_Simples_Qtd = 0;
        private decimal myTotalizacao_Cobranca_Simples_Valor = 0;
        private decimal myTotalizacao_Cobranca_Vinculada_Qtd = 0;
        private decimal myTotalizacao_Cobranca_Vinculada_Valor = 0;
        private decimal myTotalizacao_Cobranca_Caucionada_Qtd = 0;
        private decimal myTotalizacao_Cobranca_Caucionada_Valor = 0;
        private decimal myTotalizacao_Cobranca_Descontada_Qtd = 0;
        private decimal myTotalizacao_Cobranca_Descontada_Valor = 0;
        /// <summary>
        /// Unlike the text field in the remessa trailer, the notice number here is a decimal that
        /// defaults to 0.
        /// </summary>
        private decimal myNumero_Aviso;
        private string myCNAB_01 = string.Empty;
        private string myCNAB_02 = string.Empty;

        public clsRetorno_Trailler_Lote()
        {

        }

        /// <summary>
        /// Stored exactly as the caller sets it, and written with zero decimals in 6 characters.
        /// </summary>
        public decimal Qtde_Registros { get => myQtde_Registros; set => myQtde_Registros = value; }
        public decimal Totalizacao_Cobranca_Simples_Qtd { get => myTotalizacao_Cobranca_Simples_Qtd; set => myTotalizacao_Cobranca_Simples_Qtd = value; }
        /// <summary>
        /// Each value total takes 2 decimal places in 17 characters, and each quantity takes 6
        /// characters with no decimals.
        /// </summary>
        public decimal Totalizacao_Cobranca_Simples_Valor { get => myTotalizacao_Cobranca_Simples_Valor; set => myTotalizacao_Cobranca_Simples_Valor = value; }
        public decimal Totalizacao_Cobranca_Vinculada_Qtd { get => myTotalizacao_Cobranca_Vinculada_Qtd; set => myTotalizacao_Cobranca_Vinculada_Qtd = value; }
        public decimal Totalizacao_Cobranca_Vinculada_Valor { get => myTotalizacao_Cobranca_Vinculada_Valor; set => myTotalizacao_Cobranca_Vinculada_Valor = value; }
        public decimal Totalizacao_Cobranca_Caucionada_Qtd { get => myTotalizacao_Cobranca_Caucionada_Qtd; set => myTotalizacao_Cobranca_Caucionada_Qtd = value; }
        public decimal Totalizacao_Cobranca_Caucionada_Valor { get => myTotalizacao_Cobranca_Caucionada_Valor; set => myTotalizacao_Cobranca_Caucionada_Valor = value; }
        public decimal Totalizacao_Cobranca_Descontada_Qtd { get => myTotalizacao_Cobranca_Descontada_Qtd; set => myTotalizacao_Cobranca_Descontada_Qtd = value; }
        public decimal Totalizacao_Cobranca_Descontada_Valor { get => myTotalizacao_Cobranca_Descontada_Valor; set => myTotalizacao_Cobranca_Descontada_Valor = value; }
        public decimal Numero_Aviso { get => myNumero_Aviso; set => myNumero_Aviso = value; }

        /// <summary>
        /// Column widths sum to 240: 3+4+1+9+6, then 6+17 four times, then 8 and 117.
        /// </summary>
        public override string ToString()
        {
            StringBuilder _StrBuilder = new StringBuilder();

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
            // The notice number goes through Pegar_Numero_Largura_Fixa with 0 decimals and width
            // 8, not through the text helper used in the remessa trailer.
            _StrBuilder.Append(Texto.Pegar_Numero_Largura_Fixa(myNumero_Aviso, 0, 8));
            // This 117-character trailing filler is built from myCNAB_01, the same field written
            // as the 9-character filler near the start of the line.
            _StrBuilder.Append(Texto.Pegar_Texto_Largura_Fixa(myCNAB_01, 117));

            // Accent removal runs once on the whole line.
            return Remover_Acentos(_StrBuilder.ToString());
        }
    }
}
