/*
 * Serializes one "O" detail record to a fixed-width line. The first three columns come from
 * members inherited from clsControle. These are followed by this record's sequence number, the
 * fixed segment letter, the movement type and code, and the payment data. Properties store values
 * with no validation. ToString appends the fields in layout order and then passes the result
 * through Remover_Acentos. The column widths in its comments add up to 240.
 */
using static CALTARIX.Std.Funcoes.Textos;
using Funcoes = CALTARIX.Std.Funcoes;

namespace CALTARIX.Bancario.CNAB.BB.SISPAG.C240
{
    /// <summary>
    /// Controle_Codigo_BB, Controle_Lote and Controle_Registro are not declared here. They come
    /// from clsControle and fill the bank, lot and record-type columns.
    /// </summary>
    public class clsSegmento_O : clsControle
    {
        /// <summary>
        /// Defaults to 1. It is written as text padded with '0' to 5 columns, so a value longer
        /// than 5 digits no longer fits the slot.
        /// </summary>
        private int myServico_Registro_Lote = 1;
        public int Servico_Numero_Registro
        {
            get
            {
                return myServico_Registro_Lote;
            }

            set
            {
                myServico_Registro_Lote = value;
            }
        }

        /// <summary>
        /// Constant, so the property has no setter and every record of this class carries "O" in
        /// its segment column.
        /// </summary>
        private const string myServico_Segmento = "O";
        public string Servico_Segmento
        {
            get
            {
                return myServico_Segmento;
            }
        }

        /// <summary>
        /// Cast to int and written in a single column. Inclusao gives "0" and Exclusao gives "9".
        /// </summary>
        private clsTipos_Enum.eTipo_Movimento myServico_Movimento_Tipo = clsTipos_Enum.eTipo_Movimento.Inclusao;
        public clsTipos_Enum.eTipo_Movimento Servico_Movimento_Tipo
        {
            get { return myServico_Movimento_Tipo; }
            set { myServico_Movimento_Tipo = value; }
        }

        /// <summary>
        /// Cast to int and padded with '0' to 2 columns. Inclusao (0) becomes "00", matching the
        /// column comment, and Exclusao becomes "99".
        /// </summary>
        private clsTipos_Enum.eCodigo_Instrucao_Movimento myServico_Movimento_Codigo = clsTipos_Enum.eCodigo_Instrucao_Movimento.Inclusao;
        public clsTipos_Enum.eCodigo_Instrucao_Movimento Servico_Movimento_Codigo
        {
            get { return myServico_Movimento_Codigo; }
            set { myServico_Movimento_Codigo = value; }
        }

        /// <summary>
        /// Written in 44 columns. Unlike the name field, this call passes no fill character or
        /// side, so it relies on the helper's defaults.
        /// </summary>
        private string myPagamento_Codigo_Barras = string.Empty;
        public string Pagamento_Codigo_Barras
        {
            get { return myPagamento_Codigo_Barras; }
            set { myPagamento_Codigo_Barras = value; }
        }

        private string myPagamento_Nome_Concessionaria = string.Empty;
        public string Pagamento_Nome_Concessionaria
        {
            get { return myPagamento_Nome_Concessionaria; }
            set { myPagamento_Nome_Concessionaria = value; }
        }

        /// <summary>
        /// This date and the payment date are written as ddMMyyyy, 8 characters each. An unset
        /// MinValue still prints digits.
        /// </summary>
        private System.DateTime myPagamento_Data_Vencimento = System.DateTime.MinValue;
        public System.DateTime Pagamento_Data_Vencimento
        {
            get { return myPagamento_Data_Vencimento; }
            set { myPagamento_Data_Vencimento = value; }
        }

        private System.DateTime myPagamento_Data_Pagamento = System.DateTime.MinValue;
        public System.DateTime Pagamento_Data_Pagamento
        {
            get { return myPagamento_Data_Pagamento; }
            set { myPagamento_Data_Pagamento = value; }
        }

        /// <summary>
        /// Uses 2 and 15 for the 9(13)V9(02) picture: 13 integer digits and 2 implied decimals.
        /// </summary>
        private double myPagamento_Valor_Pagamento = 0;
        public double Pagamento_Valor_Pagamento
        {
            get { return myPagamento_Valor_Pagamento; }
            set { myPagamento_Valor_Pagamento = value; }
        }

        private string mySeu_Numero = string.Empty;
        public string Seu_Numero
        {
            get { return mySeu_Numero; }
            set { mySeu_Numero = value; }
        }

        private string myNosso_Numero = string.Empty;
        public string Nosso_Numero
        {
            get { return myNosso_Numero; }
            set { myNosso_Numero = value; }
        }

        /// <summary>
        /// Filled to 68 columns with ' ' on the Esquerda side, so the empty default still takes up
        /// its full width.
        /// </summary>
        private string myCNAB = string.Empty;
        public string CNAB
        {
            get { return myCNAB; }
            set { myCNAB = value; }
        }

        private string myOcorrencias = string.Empty;
        public string Ocorrencias
        {
            get { return myOcorrencias; }
            set { myOcorrencias = value; }
        }

        /// <summary>
        /// Column widths: 3+4+1+5+1+1+2+44+30+8+8+15+20+20+68+10 = 240. Changing the order or a
        /// width of any append moves every later column.
        /// </summary>
        public override string ToString()
        {

            string Texto = "";

            //session.1 banco, 9(03)
            Texto += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(Controle_Codigo_BB, 3);
            //BatchRecord.Number, 9(04)
            Texto += CALTARIX.Std.Funcoes.Textos.Pegar_Numero_Largura_Fixa(Controle_Lote, 0, 4, '0');
            //Record.Type, 9(01)
            Texto += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(Controle_Registro, 1);
            //Number, 9(05)
            Texto += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myServico_Registro_Lote.ToString(), 5, '0', CALTARIX.Std.Funcoes.Textos.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            //Segment, 9(01)
            Texto += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(Servico_Segmento, 1);
            //Type, 9(01), Inclusao = 0
            Texto += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(((int)myServico_Movimento_Tipo).ToString(), 1);
            //Instruction, 9(02), Inclusao = 00
            Texto += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(((int)myServico_Movimento_Codigo).ToString(), 2, '0', CALTARIX.Std.Funcoes.Textos.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            //Payment[BarCode], 9(44)
            Texto += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myPagamento_Codigo_Barras, 44);
            //Payment[Description], X(30)
            Texto += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myPagamento_Nome_Concessionaria, 30, ' ', CALTARIX.Std.Funcoes.Textos.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            //Payment[Due], DDMMAAAA
            Texto += myPagamento_Data_Vencimento.ToString("ddMMyyyy");
            //Payment[ADate], DDMMAAAA
            Texto += myPagamento_Data_Pagamento.ToString("ddMMyyyy");
            //Payment[Amount], 9(13)V9(02)
            Texto += CALTARIX.Std.Funcoes.Textos.Pegar_Numero_Largura_Fixa(myPagamento_Valor_Pagamento, 2, 15, '0');
            //SeuNum(Covenant.YourNumber), X(20)
            Texto += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(mySeu_Numero, 20);
            //OurNum(Covenant.ourNumber), X(20)
            Texto += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myNosso_Numero, 20);
            //CNABReserv, X(68)
            Texto += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myCNAB, 68, ' ', CALTARIX.Std.Funcoes.Textos.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            //Occurrence, X(10)
            Texto += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myOcorrencias, 10);

            // Applied once to the whole line, so the concessionaire name and all other text fields
            // are covered.
            return CALTARIX.Std.Funcoes.Textos.Remover_Acentos(Texto);
        }
    }
}
