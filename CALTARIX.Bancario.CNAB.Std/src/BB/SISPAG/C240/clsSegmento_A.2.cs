/*
 * Holds the data of one payment detail record for a payee and writes it as a single fixed-order
 * line of text. The caller sets the writable properties on an object that also carries the control
 * values of clsControle, then calls ToString. ToString writes the control values, then the record
 * number, segment letter, movement enums, payee bank and account, credit dates and amounts, and
 * the purpose codes, each with its own width and fill. A clearing-house value of NENHUM is written
 * as blanks rather than a number. The line passes through Texto.Remover_Acentos before it is
 * returned.
 */
using System;

using CALTARIX.AcessoBancoDados.Informix;
using CALTARIX.Tipos;
using CALTARIX.Funcoes;

namespace CALTARIX.Bancario.CNAB.Std.BB.SISPAG.C240
{
    /// <summary>
    /// ToString reads the inherited Controle_Codigo_BB, Controle_Lote and Controle_Registro, so
    /// those must be set on the base part before it is called.
    /// </summary>
    public class clsSegmento_A : clsControle
    {
        #region Propriedades Privadas
        /// <summary>
        /// This starts at 1 when never set; it is read and written only through the property with
        /// the different name Servico_Numero_Registro.
        /// </summary>
        private int myServico_Registro_Lote = 1;
        /// <summary>
        /// The segment letter is a constant and is written into every line of this class.
        /// </summary>
        private const string myServico_Segmento = "A";
        /// <summary>
        /// ToString writes both movement enums as their underlying integers: the type with width 1,
        /// the code with width 2 and '0' fill.
        /// </summary>
        private clsTipos_Enum.eTipo_Movimento myServico_Movimento_Tipo;
        private clsTipos_Enum.eCodigo_Instrucao_Movimento myServico_Movimento_Codigo;
        /// <summary>
        /// The NENHUM value of this enum is special in ToString: it produces a blank slot instead
        /// of its number.
        /// </summary>
        private clsTipos_Enum.eCodigo_Camara_Centralizadora myFavorecido_Camara;
        private string myFavorecido_Banco;
        private string myFavorecido_Conta_Corrente_Agencia_Codigo;
        private string myFavorecido_Conta_Corrente_Agencia_DV;
        private string myFavorecido_Conta_Corrente_Conta_Numero;
        private string myFavorecido_Conta_Corrente_Conta_DV;
        private string myFavorecido_Conta_Corrente_DV;
        private string myFavorecido_Nome = string.Empty;
        private string myCredito_Seu_Numero = string.Empty;
        /// <summary>
        /// Both dates start at DateTime.MinValue, which the "ddMMyyyy" format in ToString writes as
        /// 01010001 when they are never set.
        /// </summary>
        private DateTime myCredito_Data_Pagamento = DateTime.MinValue;
        /// <summary>
        /// ToString appends the currency code directly, three characters with no width helper.
        /// </summary>
        private const string myCredito_Moeda_Tipo = "BRL";
        /// <summary>
        /// The decimal quantity and amounts start at 0 and are written through the numeric helper
        /// with width 15.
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
        /// No code in this class assigns this field after its initializer, and its property has
        /// only a getter, so ToString always appends "0".
        /// </summary>
        private string myAviso = "0";
        private string myOcorrencias = string.Empty;
        #endregion
        #region Construtor
        /// <summary>
        /// The constructor does nothing, so every value comes from the field initializers or from
        /// later property sets.
        /// </summary>
        public clsSegmento_A()
        {
        }
        #endregion
        #region Propriedades
        /// <summary>
        /// The property name differs from its field, myServico_Registro_Lote; both refer to the
        /// record's sequence number in ToString.
        /// </summary>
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
        /// This property is read-only and returns the constant segment letter.
        /// </summary>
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
        /// <summary>
        /// The setter stores any enum value; ToString compares it only with NENHUM before writing
        /// it.
        /// </summary>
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
        public DateTime Credito_Data_Pagamento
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
        /// <summary>
        /// This property is read-only and returns the constant currency code.
        /// </summary>
        public string Credito_Moeda_Tipo
        {
            get
            {
                return myCredito_Moeda_Tipo;
            }
        }
        public decimal Credito_Moeda_Quantidade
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
        public decimal Credito_Valor_Pagamento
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
        public DateTime Credito_Data_Real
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
        public decimal Credito_Valor_Real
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
        /// <summary>
        /// This property is read-only, so callers cannot change the "0" that ToString appends.
        /// </summary>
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
        #endregion
        /// <summary>
        /// The append order is the layout of the line, so changing the order or any width shifts
        /// every field after it.
        /// </summary>
        public override string ToString()
        {
            string arquivo = "";
            // These calls pass ' ' as the fill but no side, so the side comes from the helper's
            // default.
            arquivo += Texto.Pegar_Texto_Largura_Fixa(this.Controle_Codigo_BB, 3, ' ');
            arquivo += Texto.Pegar_Numero_Largura_Fixa(this.Controle_Lote, 0, 4);
            arquivo += Texto.Pegar_Texto_Largura_Fixa(this.Controle_Registro, 1, ' ');
            // The record number goes in as text of width 5 with '0' fill on side Direita.
            arquivo += Texto.Pegar_Texto_Largura_Fixa(myServico_Registro_Lote.ToString(), 5, '0', Texto.ePegar_Texto_Largura_Fixa_Lado.Direita);
            arquivo += Texto.Pegar_Texto_Largura_Fixa(myServico_Segmento, 1, ' ');
            arquivo += Texto.Pegar_Texto_Largura_Fixa(((int)myServico_Movimento_Tipo).ToString(), 1, ' ');
            arquivo += Texto.Pegar_Texto_Largura_Fixa(((int)myServico_Movimento_Codigo).ToString(), 2, '0', Texto.ePegar_Texto_Largura_Fixa_Lado.Direita);

            // With NENHUM an empty string is formatted to width 3 with spaces; any other value
            // goes in as its integer with width 3 and '0' fill.
            if (myFavorecido_Camara != clsTipos_Enum.eCodigo_Camara_Centralizadora.NENHUM)
                arquivo += Texto.Pegar_Texto_Largura_Fixa(((int)this.myFavorecido_Camara).ToString(), 3, '0', Texto.ePegar_Texto_Largura_Fixa_Lado.Direita);
            else
                arquivo += Texto.Pegar_Texto_Largura_Fixa("", 3, ' ', Texto.ePegar_Texto_Largura_Fixa_Lado.Direita);
            // The payee bank is text, but it still gets '0' fill on side Direita, like the numeric
            // slots.
            arquivo += Texto.Pegar_Texto_Largura_Fixa(myFavorecido_Banco, 3, '0', Texto.ePegar_Texto_Largura_Fixa_Lado.Direita);
            // The branch and the account number use widths 5 and 12 with '0' fill; their check
            // digits follow as single-character slots.
            arquivo += Texto.Pegar_Texto_Largura_Fixa(myFavorecido_Conta_Corrente_Agencia_Codigo.ToString(), 5, '0', Texto.ePegar_Texto_Largura_Fixa_Lado.Direita);
            arquivo += Texto.Pegar_Texto_Largura_Fixa(myFavorecido_Conta_Corrente_Agencia_DV, 1, ' ');
            arquivo += Texto.Pegar_Texto_Largura_Fixa(myFavorecido_Conta_Corrente_Conta_Numero.ToString(), 12, '0', Texto.ePegar_Texto_Largura_Fixa_Lado.Direita);
            arquivo += Texto.Pegar_Texto_Largura_Fixa(myFavorecido_Conta_Corrente_Conta_DV, 1, ' ');
            // This is a third check-digit slot of width 1, written after the account's own check
            // digit.
            arquivo += Texto.Pegar_Texto_Largura_Fixa(myFavorecido_Conta_Corrente_DV, 1, ' ');
            // The payee name and the company's own reference number use widths 30 and 20 with
            // space fill.
            arquivo += Texto.Pegar_Texto_Largura_Fixa(myFavorecido_Nome, 30, ' ');
            arquivo += Texto.Pegar_Texto_Largura_Fixa(myCredito_Seu_Numero, 20, ' ');
            // The format gives a two-digit day, a two-digit month and a four-digit year, eight
            // characters with no separators.
            arquivo += myCredito_Data_Pagamento.ToString("ddMMyyyy");
            arquivo += myCredito_Moeda_Tipo;
            // The quantity passes 5 as the helper's second argument and the amounts pass 2, all
            // with width 15.
            arquivo += Texto.Pegar_Numero_Largura_Fixa(myCredito_Moeda_Quantidade, 5, 15);
            arquivo += Texto.Pegar_Numero_Largura_Fixa(myCredito_Valor_Pagamento, 2, 15);
            // The bank's reference number and the actual date and amount follow in the same forms
            // as the scheduled ones above.
            arquivo += Texto.Pegar_Texto_Largura_Fixa(myCredito_Nosso_Numero, 20, ' ');
            arquivo += myCredito_Data_Real.ToString("ddMMyyyy");
            arquivo += Texto.Pegar_Numero_Largura_Fixa(myCredito_Valor_Real, 2, 15);
            arquivo += Texto.Pegar_Texto_Largura_Fixa(myInformacoes_2, 40, ' ');
            // The three purpose codes get widths 2, 5 and 2 with space fill, and CNAB gets width
            // 3.
            arquivo += Texto.Pegar_Texto_Largura_Fixa(myCodigo_Finalidade_DOC, 2, ' ');
            arquivo += Texto.Pegar_Texto_Largura_Fixa(myCodigo_Finalidade_TED, 5, ' ');
            arquivo += Texto.Pegar_Texto_Largura_Fixa(myCodigo_Finalidade_Complementar, 2, ' ');
            arquivo += Texto.Pegar_Texto_Largura_Fixa(myCNAB, 3, ' ');
            // The notice flag is appended raw as its single character.
            arquivo += myAviso;
            // Ocorrencias passes only its width of 10, so the fill character and side are the
            // helper defaults.
            arquivo += Texto.Pegar_Texto_Largura_Fixa(myOcorrencias, 10);

            // Accent removal runs once on the whole line, so the payee name and the other text
            // fields all pass through it.
            return Texto.Remover_Acentos(arquivo);
        }
    }
}
