/*
 * Builds one 240-column text line for a segment J record, which holds a 44-character bar code with
 * its due date, amounts, payment date and references. Callers set the properties, which only read
 * and write private fields, then call ToString. ToString writes the clsControle control fields and
 * the record prefix, then each field of this class in a fixed order and width, and passes the line
 * through Texto.Remover_Acentos. The segment letter and the currency code are constants.
 */
using System;
using CALTARIX.Funcoes;
using static CALTARIX.Funcoes.Texto;

namespace CALTARIX.Bancario.CNAB.Std.BB.SISPAG.C240 {
    public class clsSegmento_J : clsControle {
        /// <summary>
        /// Exposed through Servico_Segmento, but ToString writes its own literal "J", so editing
        /// one does not change the other.
        /// </summary>
        private const string myServico_Segmento = "J";
        /// <summary>
        /// Starts at 1. ToString zero-fills it on the left to five columns, 9 to 13.
        /// </summary>
        private int myServico_Registro_Lote = 1;
        private clsTipos_Enum.eTipo_Movimento myServico_Movimento_Tipo;
        private clsTipos_Enum.eCodigo_Instrucao_Movimento myServico_Movimento_Codigo;
        /// <summary>
        /// Given 44 columns, 18 to 61, with '0' as the fill character and the helper's default
        /// side.
        /// </summary>
        private string myPagamento_Codigo_Barras;
        /// <summary>
        /// Sent in 30 space-filled columns, 62 to 91.
        /// </summary>
        private string myPagamento_Nome_Beneficiario = string.Empty;
        /// <summary>
        /// Written as ddMMyyyy in columns 92 to 99 without a width call. An unset value gives
        /// 01010001.
        /// </summary>
        private DateTime myPagamento_Data_Vencimento = DateTime.MinValue;
        /// <summary>
        /// The title, discount and addition amounts take 15 columns each, 100 to 144, with 2 passed
        /// as the decimals argument.
        /// </summary>
        private decimal myPagamento_Valor_Titulo = 0;
        private decimal myPagamento_Valor_Desconto = 0;
        private decimal myPagamento_Valor_Acrescimo = 0;
        /// <summary>
        /// Written as ddMMyyyy in columns 145 to 152.
        /// </summary>
        private DateTime myPagamento_Data_Pagamento = DateTime.MinValue;
        private decimal myPagamento_Valor_Pagamento = 0;
        /// <summary>
        /// Has no initializer, so it starts at the decimal default of 0. ToString gives it 15
        /// columns, 168 to 182, with 5 passed as the decimals argument.
        /// </summary>
        private decimal myPagamento_Quantidade_Moeda;
        /// <summary>
        /// The payer reference and the Nosso_Numero take 20 space-filled columns each, 183 to 222.
        /// </summary>
        private string myPagamento_Referencia_Pagador = string.Empty;
        private string myNosso_Numero = string.Empty;
        /// <summary>
        /// Zero-filled on the left to two columns, so the constant 9 is written as "09" in columns
        /// 223 to 224.
        /// </summary>
        private const int myCodigo_Moeda = 9;
        /// <summary>
        /// Takes six columns here, 225 to 230, while the A record gives its CNAB field three.
        /// </summary>
        private string myCNAB = string.Empty;
        /// <summary>
        /// Fills the last ten columns, 231 to 240.
        /// </summary>
        private string myOcorrencias = string.Empty;


        public int Servico_Numero_Registro {
            get { return myServico_Registro_Lote; }
            set { myServico_Registro_Lote = value; }
        }

        public string Servico_Segmento { get { return myServico_Segmento; } }

        public clsTipos_Enum.eTipo_Movimento Servico_Movimento_Tipo {
            get { return myServico_Movimento_Tipo; }
            set { myServico_Movimento_Tipo = value; }
        }

        public clsTipos_Enum.eCodigo_Instrucao_Movimento Servico_Movimento_Codigo {
            get { return myServico_Movimento_Codigo; }
            set { myServico_Movimento_Codigo = value; }
        }

        public string Pagamento_Codigo_Barras {
            get { return myPagamento_Codigo_Barras; }
            set { myPagamento_Codigo_Barras = value; }
        }

        public string Pagamento_Nome_Beneficiario {
            get { return myPagamento_Nome_Beneficiario; }
            set { myPagamento_Nome_Beneficiario = value; }
        }

        public DateTime Pagamento_Data_Vencimento {
            get { return myPagamento_Data_Vencimento; }
            set { myPagamento_Data_Vencimento = value; }
        }

        public decimal Pagamento_Valor_Titulo {
            get { return myPagamento_Valor_Titulo; }
            set { myPagamento_Valor_Titulo = value; }
        }

        public decimal Pagamento_Valor_Desconto {
            get { return myPagamento_Valor_Desconto; }
            set { myPagamento_Valor_Desconto = value; }
        }

        public decimal Pagamento_Valor_Acrescimo {
            get { return myPagamento_Valor_Acrescimo; }
            set { myPagamento_Valor_Acrescimo = value; }
        }

        public DateTime Pagamento_Data_Pagamento {
            get { return myPagamento_Data_Pagamento; }
            set { myPagamento_Data_Pagamento = value; }
        }

        public decimal Pagamento_Valor_Pagamento {
            get { return myPagamento_Valor_Pagamento; }
            set { myPagamento_Valor_Pagamento = value; }
        }

        public decimal Pagamento_Quantidade_Moeda {
            get { return myPagamento_Quantidade_Moeda; }
            set { myPagamento_Quantidade_Moeda = value; }
        }

        public string Pagamento_Referencia_Pagador {
            get { return myPagamento_Referencia_Pagador; }
            set { myPagamento_Referencia_Pagador = value; }
        }

        public string Nosso_Numero {
            get { return myNosso_Numero; }
            set { myNosso_Numero = value; }
        }

        public int Codigo_Moeda { get { return myCodigo_Moeda; } }

        public string CNAB {
            get { return myCNAB; }
            set { myCNAB = value; }
        }

        public string Ocorrencias {
            get { return myOcorrencias; }
            set { myOcorrencias = value; }
        }




        /// <summary>
        /// Concatenates 20 fields whose widths sum to 240: a 17-column prefix, the 44-column bar
        /// code and the payment fields. Changing any width moves every later column.
        /// </summary>
        public override string ToString() {
            var myResultado = "";
            myResultado += Pegar_Texto_Largura_Fixa(Controle_Codigo_BB, 3);
            myResultado += Pegar_Numero_Largura_Fixa(Controle_Lote, 0, 4, '0');
            myResultado += Pegar_Texto_Largura_Fixa(Controle_Registro, 1);
            myResultado += Pegar_Texto_Largura_Fixa(myServico_Registro_Lote.ToString(), 5, '0', Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            myResultado += Pegar_Texto_Largura_Fixa("J", 1);
            myResultado += Pegar_Texto_Largura_Fixa(((int)myServico_Movimento_Tipo).ToString(), 1);
            myResultado += Pegar_Texto_Largura_Fixa(((int)myServico_Movimento_Codigo).ToString(), 2, '0', Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            // The bar code is passed as it is, with no null substitution.
            myResultado += Pegar_Texto_Largura_Fixa(myPagamento_Codigo_Barras, 44, '0');
            myResultado += Pegar_Texto_Largura_Fixa(myPagamento_Nome_Beneficiario, 30, ' ', ePegar_Texto_Largura_Fixa_Lado.Direita);
            myResultado += myPagamento_Data_Vencimento.ToString("ddMMyyyy");
            myResultado += Pegar_Numero_Largura_Fixa(myPagamento_Valor_Titulo, 2, 15);
            myResultado += Pegar_Numero_Largura_Fixa(myPagamento_Valor_Desconto, 2, 15);
            myResultado += Pegar_Numero_Largura_Fixa(myPagamento_Valor_Acrescimo, 2, 15);
            myResultado += myPagamento_Data_Pagamento.ToString("ddMMyyyy");
            // The amount paid takes 15 columns, 153 to 167.
            myResultado += Pegar_Numero_Largura_Fixa(myPagamento_Valor_Pagamento, 2, 15);
            myResultado += Pegar_Numero_Largura_Fixa(myPagamento_Quantidade_Moeda, 5, 15);
            myResultado += Pegar_Texto_Largura_Fixa(myPagamento_Referencia_Pagador, 20, ' ', ePegar_Texto_Largura_Fixa_Lado.Direita);
            myResultado += Pegar_Texto_Largura_Fixa(myNosso_Numero, 20, ' ', ePegar_Texto_Largura_Fixa_Lado.Direita);
            myResultado += Pegar_Texto_Largura_Fixa(myCodigo_Moeda.ToString(), 2, '0', ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            myResultado += Pegar_Texto_Largura_Fixa(myCNAB, 6, ' ', ePegar_Texto_Largura_Fixa_Lado.Direita);
            myResultado += Pegar_Texto_Largura_Fixa(myOcorrencias, 10);
            // Accent removal runs once on the finished line.
            return Texto.Remover_Acentos(myResultado);
        }
    }
}
