/*
 * Builds the DARJ tax block of an N8 layout as one fixed-width string. The properties only store
 * values and check nothing, so all the logic is in ToString. ToString appends each field in a set
 * order, sizes it to the width given in its column comment, and then passes the whole text through
 * Remover_Acentos. Unlike the segment classes derived from clsControle, it writes no bank, lot,
 * sequence or segment columns, only the tax fields.
 */
using CALTARIX.Std.Funcoes;
using static CALTARIX.Std.Funcoes.Textos;
using Funcoes = CALTARIX.Std.Funcoes;

namespace CALTARIX.Bancario.CNAB.BB.SISPAG.C240
{
    public class clsSegmento_N8_DARJ
    {
        /// <summary>
        /// Fills the first 6 columns, padded with ' ' on the Esquerda side.
        /// </summary>
        private string myReceita = string.Empty;
        public string Receita
        {
            get { return myReceita; }
            set { myReceita = value; }
        }

        /// <summary>
        /// Cast to its int value and written in 2 columns with '0' fill, so CPF (2) takes one digit
        /// plus one fill character.
        /// </summary>
        private clsTipos_Enum.eTipo_Identificacao_Contribuinte myTipo_Identificacao_Contribuinte;
        public clsTipos_Enum.eTipo_Identificacao_Contribuinte Tipo_Identificacao_Contribuinte
        {
            get { return myTipo_Identificacao_Contribuinte; }
            set { myTipo_Identificacao_Contribuinte = value; }
        }

        /// <summary>
        /// Written into the 14-column slot by Pegar_Numero_Largura_Fixa with no fill character
        /// argument, unlike the 2-column field before it.
        /// </summary>
        private int myIdentificacao_Contribuinte;
        public int Identificacao_Contribuinte
        {
            get { return myIdentificacao_Contribuinte; }
            set { myIdentificacao_Contribuinte = value; }
        }

        private string myIE_Municipio_Declaracao = string.Empty;
        public string IE_Municipio_Declaracao
        {
            get { return myIE_Municipio_Declaracao; }
            set { myIE_Municipio_Declaracao = value; }
        }

        /// <summary>
        /// Converted with ToString and then treated as text, padded with '0' to 16 columns on the
        /// Esquerda side.
        /// </summary>
        private int myOrigem;
        public int Origem
        {
            get { return myOrigem; }
            set { myOrigem = value; }
        }

        /// <summary>
        /// This field and the three money fields after it use the same call with 2 and 15. That
        /// matches the 9(13)V9(02) picture: 13 integer digits plus 2 implied decimals make 15
        /// columns.
        /// </summary>
        private double myValor_Principal = 0;
        public double Valor_Principal
        {
            get { return myValor_Principal; }
            set { myValor_Principal = value; }
        }

        private double myAtualizacao_Monetaria = 0;
        public double Atualizacao_Monetaria
        {
            get { return myAtualizacao_Monetaria; }
            set { myAtualizacao_Monetaria = value; }
        }

        private double myValor_Mora = 0;
        public double Valor_Mora
        {
            get { return myValor_Mora; }
            set { myValor_Mora = value; }
        }

        private double myValor_Multa = 0;
        public double Valor_Multa
        {
            get { return myValor_Multa; }
            set { myValor_Multa = value; }
        }

        /// <summary>
        /// Written as ddMMyyyy, which is always 8 characters. The MinValue default prints as real
        /// digits, not blanks, so an unset date still fills the slot with a date-shaped value.
        /// </summary>
        private System.DateTime myData_Vencimento = System.DateTime.MinValue;
        public System.DateTime Data_Vencimento
        {
            get { return myData_Vencimento; }
            set { myData_Vencimento = value; }
        }

        /// <summary>
        /// Only month and year are written (MMyyyy, 6 characters), so any day or time stored here
        /// is dropped.
        /// </summary>
        private System.DateTime myPeriodo_Parcela = System.DateTime.MinValue;
        public System.DateTime Periodo_Parcela
        {
            get { return myPeriodo_Parcela; }
            set { myPeriodo_Parcela = value; }
        }

        /// <summary>
        /// Because ToString is the serializer, concatenating an instance into a line produces this
        /// text. The order of the appends is the column layout, so moving or resizing one field
        /// shifts every field after it. The widths add up to 6+2+14+8+16+4×15+8+6 = 120.
        /// </summary>
        public override string ToString()
        {
            string Texto = "";

            //....., N8, RECEITA, 9(06)
            Texto += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myReceita, 6, ' ', CALTARIX.Std.Funcoes.Textos.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            //....., N8, TIPO INSCRICAO, 9(02), TIPO INSCRICAO DECLARANTE(contribuinte)
            Texto += CALTARIX.Std.Funcoes.Textos.Pegar_Numero_Largura_Fixa((int)myTipo_Identificacao_Contribuinte, 0, 2, '0');
            //....., N8, NUMERO OR CNPJ BASE, 9(14), NUMERO INSCTICAO DECLARANTE
            Texto += CALTARIX.Std.Funcoes.Textos.Pegar_Numero_Largura_Fixa(myIdentificacao_Contribuinte, 0, 14);
            //....., N8, INSCRICAO ESTADUAL MUNICIPIO DECLARACAO, 9(08)
            Texto += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myIE_Municipio_Declaracao, 8, ' ', CALTARIX.Std.Funcoes.Textos.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            //....., N8, ORIGEM PAGAMENTO, 9(16)
            Texto += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myOrigem.ToString(), 16, '0', CALTARIX.Std.Funcoes.Textos.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            //....., N8, VALOR PRINCIPAL, 9(13)V9(02)
            Texto += CALTARIX.Std.Funcoes.Textos.Pegar_Numero_Largura_Fixa(myValor_Principal, 2, 15, '0');
            //....., N8, VALOR ATUALIZACAO MONETARIA, 9(13)V9(02)
            Texto += CALTARIX.Std.Funcoes.Textos.Pegar_Numero_Largura_Fixa(myAtualizacao_Monetaria, 2, 15, '0');
            //....., N8, VALOR MORA, 9(13)V9(02)
            Texto += CALTARIX.Std.Funcoes.Textos.Pegar_Numero_Largura_Fixa(myValor_Mora, 2, 15, '0');
            //....., N8, VALOR MULTA, 9(13)V9(02)
            Texto += CALTARIX.Std.Funcoes.Textos.Pegar_Numero_Largura_Fixa(myValor_Multa, 2, 15, '0');
            //....., N8, DATA VENCIMENTO, 99999999 
            Texto += myData_Vencimento.ToString("ddMMyyyy");
            //....., N8, PERIODO PARCELA , 999999
            Texto += myPeriodo_Parcela.ToString("MMyyyy");

            // Runs once over the finished line, so every field, including free text, passes
            // through Remover_Acentos.
            return CALTARIX.Std.Funcoes.Textos.Remover_Acentos(Texto);
        }
    }
}
