/*
 * Holds the values for one segment A detail line of a fixed-width payment file and renders them in
 * ToString. The setters only store values and check nothing, so ToString is the only place the
 * fields come together. It writes each field in a fixed column order through the Textos width
 * helpers and then strips accents from the whole line. The first three columns come from members
 * inherited from clsControle, so those must be set along with this class's properties before
 * rendering. The segment letter, the currency and Aviso have no setters and so keep the same value
 * for every instance.
 */
using CALTARIX.Std.Funcoes;

namespace CALTARIX.Bancario.CNAB.BB.SISPAG.C240
{
    public class clsSegmento_A : clsControle
    {
        /// <summary>
        /// Segment letter written right after the five-column record number; it is const with a
        /// getter only, so every instance renders A.
        /// </summary>
        private const string myServico_Segmento = "A";
        private clsTipos_Enum.eTipo_Movimento myServico_Movimento_Tipo;
        private clsTipos_Enum.eCodigo_Instrucao_Movimento myServico_Movimento_Codigo;
        private clsTipos_Enum.eCodigo_Camara_Centralizadora myFavorecido_Camara;
        /// <summary>
        /// Favorecido_Banco and the account fields below have no initializer and start as null.
        /// ToString calls ToString() on Agencia_Codigo and Conta_Numero, so leaving either of those
        /// unset throws NullReferenceException when the line is built.
        /// </summary>
        private string myFavorecido_Banco;
        private string myFavorecido_Conta_Corrente_Agencia_Codigo;
        private string myFavorecido_Conta_Corrente_Agencia_DV;
        private string myFavorecido_Conta_Corrente_Conta_Numero;
        private string myFavorecido_Conta_Corrente_Conta_DV;
        private string myFavorecido_Conta_Corrente_DV;
        /// <summary>
        /// Currency code is appended to the line as is, with no width helper; its three letters
        /// fill the currency column exactly.
        /// </summary>
        private const string myCredito_Moeda_Tipo = "BRL";
        /// <summary>
        /// Sequence number of this record within its lot, exposed as Servico_Numero_Registro. It
        /// defaults to 1 and is written five wide with '0' fill on the Esquerda side, so the
        /// default becomes 00001.
        /// </summary>
        private int myServico_Registro_Lote = 1;
        private string myFavorecido_Nome = string.Empty;
        private string myCredito_Seu_Numero = string.Empty;
        /// <summary>
        /// Both dates default to DateTime.MinValue. If the caller never sets them, the ddMMyyyy
        /// format writes that as 01010001.
        /// </summary>
        private System.DateTime myCredito_Data_Pagamento = System.DateTime.MinValue;
        private double myCredito_Moeda_Quantidade = 0;
        private double myCredito_Valor_Pagamento = 0;
        private string myCredito_Nosso_Numero = string.Empty;
        private System.DateTime myCredito_Data_Real = System.DateTime.MinValue;
        private double myCredito_Valor_Real = 0;
        private string myInformacoes_2 = string.Empty;
        private string myCodigo_Finalidade_DOC = string.Empty;
        private string myCodigo_Finalidade_TED = string.Empty;
        private string myCodigo_Finalidade_Complementar = string.Empty;
        private string myCNAB = string.Empty;
        /// <summary>
        /// Held as the text "0" with a getter only and no other assignment, so the Aviso column is
        /// always the single character 0.
        /// </summary>
        private string myAviso = "0";
        private string myOcorrencias = string.Empty;

        public clsSegmento_A()
        {
            
        }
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
        public string Servico_Segmento
        {
            get
            {
                return myServico_Segmento;
            }
        }
        public clsTipos_Enum.eTipo_Movimento Servico_Movimento_Tipo
        {
            get
            {
                return myServico_Movimento_Tipo;
            }
            set
            {
                myServico_Movimento_Tipo = value;
            }
        }
        public clsTipos_Enum.eCodigo_Instrucao_Movimento Servico_Movimento_Codigo
        {
            get
            {
                return myServico_Movimento_Codigo;
            }
            set
            {
                myServico_Movimento_Codigo = value;
            }
        }
        public clsTipos_Enum.eCodigo_Camara_Centralizadora Favorecido_Camara
        {
            get
            {
                return myFavorecido_Camara;
            }
            set
            {
                myFavorecido_Camara = value;
            }
        }
        public string Favorecido_Banco
        {
            get
            {
                return myFavorecido_Banco;
            }
            set
            {
                myFavorecido_Banco = value;
            }
        }
        public string Favorecido_Conta_Corrente_Agencia_Codigo
        {
            get
            {
                return myFavorecido_Conta_Corrente_Agencia_Codigo;
            }
            set
            {
                myFavorecido_Conta_Corrente_Agencia_Codigo = value;
            }
        }
        public string Favorecido_Conta_Corrente_Agencia_DV
        {
            get
            {
                return myFavorecido_Conta_Corrente_Agencia_DV;
            }
            set
            {
                myFavorecido_Conta_Corrente_Agencia_DV = value;
            }
        }
        public string Favorecido_Conta_Corrente_Conta_Numero
        {
            get
            {
                return myFavorecido_Conta_Corrente_Conta_Numero;
            }
            set
            {
                myFavorecido_Conta_Corrente_Conta_Numero = value;
            }
        }
        public string Favorecido_Conta_Corrente_Conta_DV
        {
            get
            {
                return myFavorecido_Conta_Corrente_Conta_DV;
            }
            set
            {
                myFavorecido_Conta_Corrente_Conta_DV = value;
            }
        }
        public string Favorecido_Conta_Corrente_DV
        {
            get
            {
                return myFavorecido_Conta_Corrente_DV;
            }
            set
            {
                myFavorecido_Conta_Corrente_DV = value;
            }
        }
        public string Favorecido_Nome
        {
            get
            {
                return myFavorecido_Nome;
            }
            set
            {
                myFavorecido_Nome = value;
            }
        }
        public string Credito_Seu_Numero
        {
            get
            {
                return myCredito_Seu_Numero;
            }
            set
            {
                myCredito_Seu_Numero = value;
            }
        }
        public System.DateTime Credito_Data_Pagamento
        {
            get
            {
                return myCredito_Data_Pagamento;
            }
            set
            {
                myCredito_Data_Pagamento = value;
            }
        }
        public string Credito_Moeda_Tipo
        {
            get
            {
                return myCredito_Moeda_Tipo;
            }
        }
        public double Credito_Moeda_Quantidade
        {
            get
            {
                return myCredito_Moeda_Quantidade;
            }
            set
            {
                myCredito_Moeda_Quantidade = value;
            }
        }
        public double Credito_Valor_Pagamento
        {
            get
            {
                return myCredito_Valor_Pagamento;
            }
            set
            {
                myCredito_Valor_Pagamento = value;
            }
        }
        public string Credito_Nosso_Numero
        {
            get
            {
                return myCredito_Nosso_Numero;
            }
            set
            {
                myCredito_Nosso_Numero = value;
            }
        }
        public System.DateTime Credito_Data_Real
        {
            get
            {
                return myCredito_Data_Real;
            }
            set
            {
                myCredito_Data_Real = value;
            }
        }
        public double Credito_Valor_Real
        {
            get
            {
                return myCredito_Valor_Real;
            }
            set
            {
                myCredito_Valor_Real = value;
            }
        }
        public string Informacoes_2
        {
            get
            {
                return myInformacoes_2;
            }
            set
            {
                myInformacoes_2 = value;
            }
        }
        public string Codigo_Finalidade_DOC
        {
            get
            {
                return myCodigo_Finalidade_DOC;
            }
            set
            {
                myCodigo_Finalidade_DOC = value;
            }
        }
        public string Codigo_Finalidade_TED
        {
            get
            {
                return myCodigo_Finalidade_TED;
            }
            set
            {
                myCodigo_Finalidade_TED = value;
            }
        }
        public string Codigo_Finalidade_Complementar
        {
            get
            {
                return myCodigo_Finalidade_Complementar;
            }
            set
            {
                myCodigo_Finalidade_Complementar = value;
            }
        }
        public string CNAB
        {
            get
            {
                return myCNAB;
            }
            set
            {
                myCNAB = value;
            }
        }
        public string Aviso
        {
            get
            {
                return myAviso;
            }
        }
        public string Ocorrencias
        {
            get
            {
                return myOcorrencias;
            }
            set
            {
                myOcorrencias = value;
            }
        }
        /// <summary>
        /// Builds the line by appending fields in a fixed order. The widths passed here, together
        /// with the eight-digit dates, the three-letter currency and the one-character Aviso, add
        /// up to 240 columns. Changing any width shifts every later column, so the order and sizes
        /// must stay in step with the layout the file's reader expects.
        /// </summary>
        public override string ToString()
        {
            string myRetorno = "";
            // The first three columns come from clsControle members: a 3-wide code, a 4-wide lot
            // number passed 0 as the helper's second argument with '0' fill, and a 1-wide record
            // type.
            myRetorno += Textos.Pegar_Texto_Largura_Fixa(this.Controle_Codigo_BB, 3, ' ');
            myRetorno += Textos.Pegar_Numero_Largura_Fixa(this.Controle_Lote, 0, 4, '0');
            myRetorno += Textos.Pegar_Texto_Largura_Fixa(this.Controle_Registro, 1, ' ');
            myRetorno += Textos.Pegar_Texto_Largura_Fixa(this.myServico_Registro_Lote.ToString(), 5, '0', Textos.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            myRetorno += Textos.Pegar_Texto_Largura_Fixa(myServico_Segmento, 1, ' ');
            // Enum values are cast to int and written as their numeric codes. The movement type
            // gets a single column, so only one digit has room.
            myRetorno += Textos.Pegar_Texto_Largura_Fixa(((int)myServico_Movimento_Tipo).ToString(), 1, ' ');
            // Instruction code is zero-filled on the Esquerda side to two columns, e.g. a code of
            // 9 is written as 09.
            myRetorno += Textos.Pegar_Texto_Largura_Fixa(((int)myServico_Movimento_Codigo).ToString(), 2, '0', Textos.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            // Any value other than NENHUM writes its numeric code; NENHUM leaves three blanks.
            // Keep this branch in sync with how the enum is used by callers, since the code
            // written depends on it.
            if (myFavorecido_Camara != clsTipos_Enum.eCodigo_Camara_Centralizadora.NENHUM)
                myRetorno += Textos.Pegar_Texto_Largura_Fixa(((int)myFavorecido_Camara).ToString(), 3, '0', Textos.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            else
                myRetorno += Textos.Pegar_Texto_Largura_Fixa(string.Empty, 3, ' ', Textos.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            // Bank is text in this class and is zero-filled to three columns. That differs from
            // the int bank in clsSegmento_A_Deposito_Judicial.
            myRetorno += Textos.Pegar_Texto_Largura_Fixa(myFavorecido_Banco, 3, '0', Textos.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            // Agency takes 5 columns and account number 12, each zero-filled on the Esquerda side.
            // Each is followed by its one-column check digit, and after the account's digit comes
            // one more single-column digit from Favorecido_Conta_Corrente_DV.
            myRetorno += Textos.Pegar_Texto_Largura_Fixa(myFavorecido_Conta_Corrente_Agencia_Codigo.ToString(), 5, '0', Textos.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            myRetorno += Textos.Pegar_Texto_Largura_Fixa(myFavorecido_Conta_Corrente_Agencia_DV, 1, ' ');
            myRetorno += Textos.Pegar_Texto_Largura_Fixa(myFavorecido_Conta_Corrente_Conta_Numero.ToString(), 12, '0', Textos.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            myRetorno += Textos.Pegar_Texto_Largura_Fixa(myFavorecido_Conta_Corrente_Conta_DV, 1, ' ');
            myRetorno += Textos.Pegar_Texto_Largura_Fixa(myFavorecido_Conta_Corrente_DV, 1, ' ');
            // Name, Seu_Numero, Nosso_Numero and Informacoes_2 are space-filled text of 30, 20, 20
            // and 40 columns respectively.
            myRetorno += Textos.Pegar_Texto_Largura_Fixa(myFavorecido_Nome, 30, ' ');
            myRetorno += Textos.Pegar_Texto_Largura_Fixa(myCredito_Seu_Numero, 20, ' ');
            // Dates skip the width helper; ddMMyyyy always gives eight digits, so no padding is
            // needed to keep later columns aligned.
            myRetorno += myCredito_Data_Pagamento.ToString("ddMMyyyy");
            myRetorno += myCredito_Moeda_Tipo;
            // Quantity is passed 5 as the helper's second argument, while payment and real value
            // are passed 2. The lot number above gets 0 in the same position, so changing these
            // figures changes how the amounts are rendered. Each amount fills 15 columns with '0'.
            myRetorno += Textos.Pegar_Numero_Largura_Fixa(myCredito_Moeda_Quantidade, 5, 15, '0');
            myRetorno += Textos.Pegar_Numero_Largura_Fixa(myCredito_Valor_Pagamento, 2, 15, '0');
            myRetorno += Textos.Pegar_Texto_Largura_Fixa(myCredito_Nosso_Numero, 20, ' ');
            myRetorno += myCredito_Data_Real.ToString("ddMMyyyy");
            myRetorno += Textos.Pegar_Numero_Largura_Fixa(myCredito_Valor_Real, 2, 15, '0');
            myRetorno += Textos.Pegar_Texto_Largura_Fixa(myInformacoes_2, 40, ' ');
            // The three purpose codes take 2, 5 and 2 space-filled columns. Left empty, they
            // render as blanks rather than zeros.
            myRetorno += Textos.Pegar_Texto_Largura_Fixa(myCodigo_Finalidade_DOC, 2, ' ');
            myRetorno += Textos.Pegar_Texto_Largura_Fixa(myCodigo_Finalidade_TED, 5, ' ');
            myRetorno += Textos.Pegar_Texto_Largura_Fixa(myCodigo_Finalidade_Complementar, 2, ' ');
            myRetorno += Textos.Pegar_Texto_Largura_Fixa(myCNAB, 3, ' ');
            myRetorno += myAviso;
            // Ocorrencias is passed no fill character or side, so the helper's defaults decide how
            // its 10 columns are filled.
            myRetorno += Textos.Pegar_Texto_Largura_Fixa(myOcorrencias, 10);
            // Accent removal runs once on the finished line rather than on each field, so it
            // covers every text property at once.
            return Textos.Remover_Acentos(myRetorno);
        }
    }
}
