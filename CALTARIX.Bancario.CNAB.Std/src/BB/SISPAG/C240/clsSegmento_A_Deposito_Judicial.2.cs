/*
 * Builds one 240-column text line for a segment A payment record whose chamber field uses the
 * judicial-deposit chamber enum. Callers set the public properties, which only read and write
 * private fields, then call ToString. ToString writes the control fields inherited from
 * clsControle first, then every field of this class in a fixed order and width. The currency type
 * and the notice flag are constants. The finished line goes through Texto.Remover_Acentos before
 * it is returned.
 */
using System;
using CALTARIX.Funcoes;
using static CALTARIX.Funcoes.Texto;

namespace CALTARIX.Bancario.CNAB.Std.BB.SISPAG.C240 {
    public class clsSegmento_A_Deposito_Judicial : clsControle {
        /// <summary>
        /// Exposed through Servico_Segmento, but ToString writes its own literal "A" instead of
        /// reading this constant, so changing one does not change the other.
        /// </summary>
        private const string myServico_Segmento = "A";
        /// <summary>
        /// Record number inside the lot, starting at 1. ToString turns it into text and fills it
        /// with zeros on the left to five columns, so 12 becomes 00012.
        /// </summary>
        private int myServico_Registro_Lote = 1;
        /// <summary>
        /// Written as its integer value in a single column, at column 15.
        /// </summary>
        private clsTipos_Enum.eTipo_Movimento myServico_Movimento_Tipo;
        /// <summary>
        /// Written as its integer value, zero-filled on the left to two columns at 16 to 17, so an
        /// underlying value of 5 goes out as 05.
        /// </summary>
        private clsTipos_Enum.eCodigo_Instrucao_Movimento myServico_Movimento_Codigo;
        /// <summary>
        /// Written as its integer value, zero-filled on the left to three columns at 18 to 20.
        /// </summary>
        private clsTipos_Enum.eCodigo_Camara_Centralizadora_Deposito_Judicial myFavorecido_Camara;
        private int myFavorecido_Banco;
        private int myFavorecido_Conta_Corrente_Agencia_Codigo;
        /// <summary>
        /// Has no initializer, so it stays null until set. ToString substitutes an empty string for
        /// it, as it does for the two check digits that follow.
        /// </summary>
        private string myFavorecido_Conta_Corrente_Agencia_DV;
        private int myFavorecido_Conta_Corrente_Conta_Numero;
        private string myFavorecido_Conta_Corrente_Conta_DV;
        private string myFavorecido_Conta_Corrente_DV;
        /// <summary>
        /// Sent in 30 space-filled columns, 44 to 73.
        /// </summary>
        private string myFavorecido_Nome = string.Empty;
        private string myCredito_Seu_Numero = string.Empty;
        /// <summary>
        /// Default DateTime.MinValue means an unset date is written as 01010001, not as blanks or
        /// zeros.
        /// </summary>
        private DateTime myCredito_Data_Pagamento = DateTime.MinValue;
        /// <summary>
        /// ToString appends this constant with no width call, so the line length depends on it
        /// being exactly three characters (columns 102 to 104).
        /// </summary>
        private const string myCredito_Moeda_Tipo = "BRL";
        /// <summary>
        /// Formatted to 15 zero-filled columns with 5 passed as the decimals argument.
        /// </summary>
        private decimal myCredito_Moeda_Quantidade = 0;
        private decimal myCredito_Valor_Pagamento = 0;
        private string myCredito_Nosso_Numero = string.Empty;
        private DateTime myCredito_Data_Real = DateTime.MinValue;
        private decimal myCredito_Valor_Real = 0;
        private string myInformacoes_2 = string.Empty;
        private string myCodigo_Finalidade_DOC = string.Empty;
        private string myCodigo_Finalidade_TED = string.Empty;
        private string myCodigo_Finalidade_Complementar = string.Empty;
        private string myCNAB = string.Empty;
        /// <summary>
        /// Appended as an int, which string concatenation turns into the single character "0" at
        /// column 230. The Aviso property exposes it read-only.
        /// </summary>
        private const int myAviso = 0;
        private string myOcorrencias = string.Empty;


        /// <summary>
        /// Reads and writes myServico_Registro_Lote. No range check is made, so numbers longer than
        /// five digits reach the five-column slot unchanged.
        /// </summary>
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

        public clsTipos_Enum.eCodigo_Camara_Centralizadora_Deposito_Judicial Favorecido_Camara {
            get { return myFavorecido_Camara; }
            set { myFavorecido_Camara = value; }
        }

        public int Favorecido_Banco {
            get { return myFavorecido_Banco; }
            set { myFavorecido_Banco = value; }
        }

        public int Favorecido_Conta_Corrente_Agencia_Codigo {
            get { return myFavorecido_Conta_Corrente_Agencia_Codigo; }
            set { myFavorecido_Conta_Corrente_Agencia_Codigo = value; }
        }

        public string Favorecido_Conta_Corrente_Agencia_DV {
            get { return myFavorecido_Conta_Corrente_Agencia_DV; }
            set { myFavorecido_Conta_Corrente_Agencia_DV = value; }
        }

        public int Favorecido_Conta_Corrente_Conta_Numero {
            get { return myFavorecido_Conta_Corrente_Conta_Numero; }
            set { myFavorecido_Conta_Corrente_Conta_Numero = value; }
        }

        public string Favorecido_Conta_Corrente_Conta_DV {
            get { return myFavorecido_Conta_Corrente_Conta_DV; }
            set { myFavorecido_Conta_Corrente_Conta_DV = value; }
        }
        public string Favorecido_Conta_Corrente_DV {
            get { return myFavorecido_Conta_Corrente_DV; }
            set { myFavorecido_Conta_Corrente_DV = value; }
        }
        public string Favorecido_Nome {
            get { return myFavorecido_Nome; }
            set { myFavorecido_Nome = value; }
        }

        public string Credito_Seu_Numero {
            get { return myCredito_Seu_Numero; }
            set { myCredito_Seu_Numero = value; }
        }

        public DateTime Credito_Data_Pagamento {
            get { return myCredito_Data_Pagamento; }
            set { myCredito_Data_Pagamento = value; }
        }

        /// <summary>
        /// Read-only because the value is the constant "BRL".
        /// </summary>
        public string Credito_Moeda_Tipo { get { return myCredito_Moeda_Tipo; } }

        public decimal Credito_Moeda_Quantidade {
            get { return myCredito_Moeda_Quantidade; }
            set { myCredito_Moeda_Quantidade = value; }
        }

        public decimal Credito_Valor_Pagamento {
            get { return myCredito_Valor_Pagamento; }
            set { myCredito_Valor_Pagamento = value; }
        }
        public string Credito_Nosso_Numero {
            get { return myCredito_Nosso_Numero; }
            set { myCredito_Nosso_Numero = value; }
        }

        public DateTime Credito_Data_Real {
            get { return myCredito_Data_Real; }
            set { myCredito_Data_Real = value; }
        }

        public decimal Credito_Valor_Real {
            get { return myCredito_Valor_Real; }
            set { myCredito_Valor_Real = value; }
        }

        public string Informacoes_2 {
            get { return myInformacoes_2; }
            set { myInformacoes_2 = value; }
        }

        public string Codigo_Finalidade_DOC {
            get { return myCodigo_Finalidade_DOC; }
            set { myCodigo_Finalidade_DOC = value; }
        }

        public string Codigo_Finalidade_TED {
            get { return myCodigo_Finalidade_TED; }
            set { myCodigo_Finalidade_TED = value; }
        }

        public string Codigo_Finalidade_Complementar {
            get { return myCodigo_Finalidade_Complementar; }
            set { myCodigo_Finalidade_Complementar = value; }
        }

        public string CNAB {
            get { return myCNAB; }
            set { myCNAB = value; }
        }

        /// <summary>
        /// Read-only because the value is the constant 0.
        /// </summary>
        public int Aviso { get { return myAviso; } }

        public string Ocorrencias {
            get { return myOcorrencias; }
            set { myOcorrencias = value; }
        }



        /// <summary>
        /// Concatenates 30 fields in column order, each given the width of its slot. The widths sum
        /// to 240, starting with 3+4+1+5+1 for the control fields, the record number and the
        /// segment letter. Changing any width, or adding a field, moves every later column.
        /// </summary>
        public override string ToString() {
            var myResultado = "";
            myResultado += Pegar_Texto_Largura_Fixa(Controle_Codigo_BB, 3);
            myResultado += Pegar_Numero_Largura_Fixa(Controle_Lote, 0, 4, '0');
            myResultado += Pegar_Texto_Largura_Fixa(Controle_Registro, 1);
            // The number becomes text before padding, so the leading zeros come from the fill
            // character and not from a numeric format.
            myResultado += Pegar_Texto_Largura_Fixa(myServico_Registro_Lote.ToString(), 5, '0', Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            myResultado += Pegar_Texto_Largura_Fixa("A", 1);
            myResultado += Pegar_Texto_Largura_Fixa(((int)myServico_Movimento_Tipo).ToString(), 1);
            myResultado += Pegar_Texto_Largura_Fixa(((int)myServico_Movimento_Codigo).ToString(), 2, '0', Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            myResultado += Pegar_Texto_Largura_Fixa(((int)myFavorecido_Camara).ToString(), 3, '0', Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            // Goes through the numeric helper with 0 as the decimals argument and 3 columns, 21 to
            // 23, and no explicit fill character.
            myResultado += Pegar_Numero_Largura_Fixa(myFavorecido_Banco, 0, 3);
            myResultado += Pegar_Texto_Largura_Fixa(myFavorecido_Conta_Corrente_Agencia_Codigo.ToString(), 5, '0', Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            // The agency check digit and the two below are each cut or padded to exactly one
            // character, so an unset or longer value still keeps the line at 240.
            myResultado += Pegar_Texto_Largura_Fixa(myFavorecido_Conta_Corrente_Agencia_DV ?? string.Empty, 1);
            myResultado += Pegar_Texto_Largura_Fixa(myFavorecido_Conta_Corrente_Conta_Numero.ToString(), 12, '0', Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            myResultado += Pegar_Texto_Largura_Fixa(myFavorecido_Conta_Corrente_Conta_DV ?? string.Empty, 1);
            myResultado += Pegar_Texto_Largura_Fixa(myFavorecido_Conta_Corrente_DV ?? string.Empty, 1);
            myResultado += Pegar_Texto_Largura_Fixa(myFavorecido_Nome, 30, ' ', Texto.ePegar_Texto_Largura_Fixa_Lado.Direita);
            myResultado += Pegar_Texto_Largura_Fixa(myCredito_Seu_Numero, 20, ' ', Texto.ePegar_Texto_Largura_Fixa_Lado.Direita);
            // Needs no width call, since ddMMyyyy always yields eight characters, 94 to 101.
            myResultado += myCredito_Data_Pagamento.ToString("ddMMyyyy");
            myResultado += myCredito_Moeda_Tipo;
            // Fifteen zero-filled columns, 105 to 119, with 5 passed as the decimals argument.
            myResultado += Pegar_Numero_Largura_Fixa(myCredito_Moeda_Quantidade, 5, 15, '0');
            // Fifteen columns, 120 to 134, with 2 passed as the decimals argument and the helper's
            // default fill.
            myResultado += Pegar_Numero_Largura_Fixa(myCredito_Valor_Pagamento, 2, 15);
            myResultado += Pegar_Texto_Largura_Fixa(myCredito_Nosso_Numero, 20, ' ', Texto.ePegar_Texto_Largura_Fixa_Lado.Direita);
            // Written without a width call like the payment date, in columns 155 to 162. An unset
            // value gives 01010001.
            myResultado += myCredito_Data_Real.ToString("ddMMyyyy");
            myResultado += Pegar_Numero_Largura_Fixa(myCredito_Valor_Real, 2, 15);
            // The 40 space-filled columns, 178 to 217.
            myResultado += Pegar_Texto_Largura_Fixa(myInformacoes_2, 40, ' ', Texto.ePegar_Texto_Largura_Fixa_Lado.Direita);
            // The DOC, TED and complementary codes take 2, 5 and 2 columns (218 to 226) and use
            // the helper's default fill and side.
            myResultado += Pegar_Texto_Largura_Fixa(myCodigo_Finalidade_DOC, 2);
            myResultado += Pegar_Texto_Largura_Fixa(myCodigo_Finalidade_TED, 5);
            myResultado += Pegar_Texto_Largura_Fixa(myCodigo_Finalidade_Complementar, 2);
            // Three space-filled columns, 227 to 229, just before the notice flag.
            myResultado += Pegar_Texto_Largura_Fixa(myCNAB, 3, ' ', Texto.ePegar_Texto_Largura_Fixa_Lado.Direita);
            myResultado += myAviso;
            // The last ten columns, 231 to 240, use the helper's default fill.
            myResultado += Pegar_Texto_Largura_Fixa(myOcorrencias, 10);
            // The whole assembled line goes through Texto.Remover_Acentos, not each field
            // separately.
            return Texto.Remover_Acentos(myResultado);
        }
    }
}
