/*
 * Holds and renders a Deposito_Judicial variant of the segment A detail line, with the same column
 * order and widths as clsSegmento_A. Bank, agency and account number are ints, and the
 * clearing-house code comes from its own enum, which is always written as a number. The three
 * check-digit strings are appended as is instead of through a width helper. Several calls leave
 * out the fill character or side, so those columns depend on the Textos defaults. As in
 * clsSegmento_A, the inherited clsControle values lead the line, and ToString is the only place
 * the properties are assembled.
 */
using CALTARIX;
using CALTARIX.Std.Funcoes;
using System;

namespace CALTARIX.Bancario.CNAB.BB.SISPAG.C240
{
    public class clsSegmento_A_Deposito_Judicial : clsControle
    {
        /// <summary>
        /// Segment letter written after the five-column record number; it is const with no setter,
        /// so every instance renders A.
        /// </summary>
        private const string myServico_Segmento = "A";
        private clsTipos_Enum.eTipo_Movimento myServico_Movimento_Tipo;
        private clsTipos_Enum.eCodigo_Instrucao_Movimento myServico_Movimento_Codigo;
        /// <summary>
        /// Typed with eCodigo_Camara_Centralizadora_Deposito_Judicial. ToString always writes its
        /// numeric code zero-filled to three columns; there is no NENHUM branch that writes blanks
        /// as in clsSegmento_A.
        /// </summary>
        private clsTipos_Enum.eCodigo_Camara_Centralizadora_Deposito_Judicial myFavorecido_Camara;
        /// <summary>
        /// Bank, agency and account number are ints, so they default to 0 and can never be null. An
        /// unset agency therefore renders as 00000 instead of failing.
        /// </summary>
        private int myFavorecido_Banco;
        private int myFavorecido_Conta_Corrente_Agencia_Codigo;
        /// <summary>
        /// The three check-digit strings start as null and are appended without a width helper.
        /// Concatenating null adds nothing, so an unset digit drops a column and shifts every later
        /// field left by one. A string longer than one character pushes the later fields right
        /// instead.
        /// </summary>
        private string myFavorecido_Conta_Corrente_Agencia_DV;
        private int myFavorecido_Conta_Corrente_Conta_Numero;
        private string myFavorecido_Conta_Corrente_Conta_DV;
        private string myFavorecido_Conta_Corrente_DV;
        private const string myCredito_Moeda_Tipo = "BRL";
        /// <summary>
        /// Aviso is a const int here rather than text, and ToString renders it as the single
        /// character 0.
        /// </summary>
        private const int myAviso = 0;
        /// <summary>
        /// Sequence number within the lot, exposed as Servico_Numero_Registro. It defaults to 1 and
        /// is written five wide with '0' fill, giving 00001.
        /// </summary>
        private int myServico_Registro_Lote = 1;
        private string myFavorecido_Nome = string.Empty;
        private string myCredito_Seu_Numero = string.Empty;
        /// <summary>
        /// Both dates default to DateTime.MinValue, which ddMMyyyy writes as 01010001 when they are
        /// left unset.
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
        private string myOcorrencias = string.Empty;

        public clsSegmento_A_Deposito_Judicial()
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
        public clsTipos_Enum.eCodigo_Camara_Centralizadora_Deposito_Judicial Favorecido_Camara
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
        public int Favorecido_Banco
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
        public int Favorecido_Conta_Corrente_Agencia_Codigo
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
        public int Favorecido_Conta_Corrente_Conta_Numero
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
        public int Aviso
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
        /// Appends fields in the same order and widths as clsSegmento_A.ToString. Where a call
        /// omits the fill character or side, the helper's defaults apply, so those columns may be
        /// filled differently than in clsSegmento_A, which passes ' ' explicitly.
        /// </summary>
        public override string ToString()
        {
            string myRetorno = "";
            // The first three columns come from clsControle: a 3-wide code, a 4-wide lot number
            // with '0' fill and a 1-wide record type.
            myRetorno += Textos.Pegar_Texto_Largura_Fixa(this.Controle_Codigo_BB, 3);
            myRetorno += Textos.Pegar_Numero_Largura_Fixa(this.Controle_Lote, 0, 4, '0');
            myRetorno += Textos.Pegar_Texto_Largura_Fixa(this.Controle_Registro, 1);
            myRetorno += Textos.Pegar_Texto_Largura_Fixa(this.myServico_Registro_Lote.ToString(), 5, '0', Textos.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            myRetorno += Textos.Pegar_Texto_Largura_Fixa(myServico_Segmento, 1);
            // The movement type is cast to int and given one column, so only a single digit has
            // room. The instruction code below is zero-filled to two, e.g. 9 as 09.
            myRetorno += Textos.Pegar_Texto_Largura_Fixa(((int)myServico_Movimento_Tipo).ToString(), 1);
            myRetorno += Textos.Pegar_Texto_Largura_Fixa(((int)myServico_Movimento_Codigo).ToString(), 2, '0', Textos.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            myRetorno += Textos.Pegar_Texto_Largura_Fixa(((int)myFavorecido_Camara).ToString(), 3, '0', Textos.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            // Bank goes through the number helper with 0 as the second argument and width 3, but
            // without the '0' fill passed for the lot number.
            myRetorno += Textos.Pegar_Numero_Largura_Fixa(myFavorecido_Banco, 0, 3);
            // The int agency and account are turned to text and zero-filled on the Esquerda side
            // to 5 and 12 columns, e.g. account 12345 as 000000012345.
            myRetorno += Textos.Pegar_Texto_Largura_Fixa(myFavorecido_Conta_Corrente_Agencia_Codigo.ToString(), 5, '0', Textos.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            // Appended raw, so this column's width is exactly the length of the string, and null
            // adds nothing.
            myRetorno += myFavorecido_Conta_Corrente_Agencia_DV;
            myRetorno += Textos.Pegar_Texto_Largura_Fixa(myFavorecido_Conta_Corrente_Conta_Numero.ToString(), 12, '0', Textos.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            myRetorno += myFavorecido_Conta_Corrente_Conta_DV;
            myRetorno += myFavorecido_Conta_Corrente_DV;
            // Name, Seu_Numero, Nosso_Numero, Informacoes_2 and CNAB are space-filled on the
            // Direita side to 30, 20, 20, 40 and 3 columns.
            myRetorno += Textos.Pegar_Texto_Largura_Fixa(myFavorecido_Nome, 30, ' ', Textos.ePegar_Texto_Largura_Fixa_Lado.Direita);
            myRetorno += Textos.Pegar_Texto_Largura_Fixa(myCredito_Seu_Numero, 20, ' ', Textos.ePegar_Texto_Largura_Fixa_Lado.Direita);
            // ddMMyyyy always yields eight digits, so the dates need no width helper.
            myRetorno += myCredito_Data_Pagamento.ToString("ddMMyyyy");
            myRetorno += myCredito_Moeda_Tipo;
            // Quantity is passed 5 as the second argument with explicit '0' fill. The payment and
            // real values below are passed 2 and no fill character, so they use the helper's
            // default fill across their 15 columns.
            myRetorno += Textos.Pegar_Numero_Largura_Fixa(myCredito_Moeda_Quantidade, 5, 15, '0');
            myRetorno += Textos.Pegar_Numero_Largura_Fixa(myCredito_Valor_Pagamento, 2, 15);
            myRetorno += Textos.Pegar_Texto_Largura_Fixa(myCredito_Nosso_Numero, 20, ' ', Textos.ePegar_Texto_Largura_Fixa_Lado.Direita);
            myRetorno += myCredito_Data_Real.ToString("ddMMyyyy");
            myRetorno += Textos.Pegar_Numero_Largura_Fixa(myCredito_Valor_Real, 2, 15);
            myRetorno += Textos.Pegar_Texto_Largura_Fixa(myInformacoes_2, 40, ' ', Textos.ePegar_Texto_Largura_Fixa_Lado.Direita);
            // The three purpose codes take 2, 5 and 2 columns, with the fill and side left to the
            // helper's defaults.
            myRetorno += Textos.Pegar_Texto_Largura_Fixa(myCodigo_Finalidade_DOC, 2);
            myRetorno += Textos.Pegar_Texto_Largura_Fixa(myCodigo_Finalidade_TED, 5);
            myRetorno += Textos.Pegar_Texto_Largura_Fixa(myCodigo_Finalidade_Complementar, 2);
            myRetorno += Textos.Pegar_Texto_Largura_Fixa(myCNAB, 3, ' ', Textos.ePegar_Texto_Largura_Fixa_Lado.Direita);
            // myAviso is const 0, so this always appends the character 0.
            myRetorno += myAviso.ToString();
            myRetorno += Textos.Pegar_Texto_Largura_Fixa(myOcorrencias, 10);
            // Accents are removed once from the whole assembled line, so every text property
            // passes through that step.
            return Textos.Remover_Acentos(myRetorno);
        }
    }
}
