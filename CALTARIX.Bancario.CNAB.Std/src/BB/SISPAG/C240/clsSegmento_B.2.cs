/*
 * Builds one 240-column text line for a segment B record, which holds the beneficiary's
 * registration, address, due date, five payment amounts, document code and the UG and ISPB codes.
 * Callers fill the properties, which only read and write private fields, then call ToString.
 * ToString writes the clsControle control fields first, then this class's fields in a fixed order
 * and width, and passes the result through Texto.Remover_Acentos. Unlike the A and J classes here,
 * the segment letter is settable and the record number starts at 0.
 */
using System;
using CALTARIX.Funcoes;
using static CALTARIX.Funcoes.Texto;

namespace CALTARIX.Bancario.CNAB.Std.BB.SISPAG.C240 {
    public class clsSegmento_B : clsControle {
        /// <summary>
        /// Starts at 0, while the A and J classes start at 1. ToString zero-fills it on the left to
        /// five columns, 9 to 13, so 3 becomes 00003.
        /// </summary>
        private int myServico_Registro_Lote = 0;
        /// <summary>
        /// Settable. ToString writes this field, not a literal, into the single column 14, so
        /// whatever is assigned here changes that column.
        /// </summary>
        private string myServico_Segmento = "B";
        /// <summary>
        /// Placed right after the segment letter, in columns 15 to 17, before the registration
        /// type. This order differs from the A and J records.
        /// </summary>
        private string myCNAB = string.Empty;
        /// <summary>
        /// Written as its integer value in one column, 18.
        /// </summary>
        private clsTipos_Enum.eTipo_Inscricao_Favorecido myDados_Complementares_Favorecido_Inscricao_Tipo;
        /// <summary>
        /// Zero-filled on the left to 14 columns, 19 to 32, so an 11-digit value 12345678901 goes
        /// out as 00012345678901.
        /// </summary>
        private string myDados_Complementares_Favorecido_Inscricao_Numero = string.Empty;
        /// <summary>
        /// Sent in 30 space-filled columns, 33 to 62.
        /// </summary>
        private string myDados_Complementares_Favorecido_Logradouro = string.Empty;
        /// <summary>
        /// Although it is text, it is zero-filled on the left to five columns, 63 to 67, so "12"
        /// becomes "00012".
        /// </summary>
        private string myDados_Complementares_Favorecido_Numero = string.Empty;
        /// <summary>
        /// The complement, district and city take 15, 15 and 20 space-filled columns, 68 to 117.
        /// </summary>
        private string myDados_Complementares_Favorecido_Complemento = string.Empty;
        private string myDados_Complementares_Favorecido_Bairro = string.Empty;
        private string myDados_Complementares_Favorecido_Cidade = string.Empty;
        /// <summary>
        /// The first part of the postal code is zero-filled on the left to five columns, 118 to
        /// 122, so "1234" becomes "01234".
        /// </summary>
        private string myDados_Complementares_Favorecido_CEP = string.Empty;
        /// <summary>
        /// Zero-filled on the left to three columns, 123 to 125, directly after the first five
        /// postal-code digits.
        /// </summary>
        private string myDados_Complementares_Favorecido_Complemento_CEP = string.Empty;
        /// <summary>
        /// Two space-filled columns, 126 to 127.
        /// </summary>
        private string myDados_Complementares_Favorecido_UF = string.Empty;
        /// <summary>
        /// Formatted as ddMMyyyy and then given an eight-column call with '0' as fill, in columns
        /// 128 to 135. An unset value gives 01010001.
        /// </summary>
        private DateTime myDados_Complementares_Pagto_Data_Vencimento = DateTime.MinValue;
        /// <summary>
        /// This amount and the four below each take 15 zero-filled columns with 2 passed as the
        /// decimals argument. Together they fill columns 136 to 210 in the order document,
        /// abatement, discount, mora and fine.
        /// </summary>
        private decimal myDados_Complementares_Pagto_Valor_Documento = 0;
        private decimal myDados_Complementares_Pagto_Valor_Abatimento = 0;
        private decimal myDados_Complementares_Pagto_Valor_Desconto = 0;
        private decimal myDados_Complementares_Pagto_Valor_Mora = 0;
        private decimal myDados_Complementares_Pagto_Valor_Multa = 0;
        /// <summary>
        /// Fifteen space-filled columns, 211 to 225.
        /// </summary>
        private string myDados_Complementares_Codigo_Documento_Favorecido = string.Empty;
        /// <summary>
        /// Appended as an int, so string concatenation writes the single character "0" at column
        /// 226.
        /// </summary>
        private const int myAviso = 0;
        /// <summary>
        /// Zero-filled on the left to six columns, 227 to 232.
        /// </summary>
        private string myCodigo_UG_Centralizadora = string.Empty;
        /// <summary>
        /// Written in the last eight columns, 233 to 240.
        /// </summary>
        private string myIdentificacao_Banco_ISPB = string.Empty;


        /// <summary>
        /// Reads and writes myServico_Registro_Lote without any range check.
        /// </summary>
        public int Servico_Numero_Registro {
            get { return myServico_Registro_Lote; }
            set { myServico_Registro_Lote = value; }
        }

        /// <summary>
        /// The setter has no length check. ToString passes the value through a one-column width
        /// call.
        /// </summary>
        public string Servico_Segmento {
            get { return myServico_Segmento; }
            set { myServico_Segmento = value; }
        }

        public string CNAB {
            get { return myCNAB; }
            set { myCNAB = value; }
        }

        public clsTipos_Enum.eTipo_Inscricao_Favorecido Dados_Complementares_Favorecido_Inscricao_Tipo {
            get { return myDados_Complementares_Favorecido_Inscricao_Tipo; }
            set { myDados_Complementares_Favorecido_Inscricao_Tipo = value; }
        }

        public string Dados_Complementares_Favorecido_Inscricao_Numero {
            get { return myDados_Complementares_Favorecido_Inscricao_Numero; }
            set { myDados_Complementares_Favorecido_Inscricao_Numero = value; }
        }

        public string Dados_Complementares_Favorecido_Logradouro {
            get { return myDados_Complementares_Favorecido_Logradouro; }
            set { myDados_Complementares_Favorecido_Logradouro = value; }
        }

        public string Dados_Complementares_Favorecido_Numero {
            get { return myDados_Complementares_Favorecido_Numero; }
            set { myDados_Complementares_Favorecido_Numero = value; }
        }

        public string Dados_Complementares_Favorecido_Complemento {
            get { return myDados_Complementares_Favorecido_Complemento; }
            set { myDados_Complementares_Favorecido_Complemento = value; }
        }

        public string Dados_Complementares_Favorecido_Bairro {
            get { return myDados_Complementares_Favorecido_Bairro; }
            set { myDados_Complementares_Favorecido_Bairro = value; }
        }

        public string Dados_Complementares_Favorecido_Cidade {
            get { return myDados_Complementares_Favorecido_Cidade; }
            set { myDados_Complementares_Favorecido_Cidade = value; }
        }

        public string Dados_Complementares_Favorecido_CEP {
            get { return myDados_Complementares_Favorecido_CEP; }
            set { myDados_Complementares_Favorecido_CEP = value; }
        }

        public string Dados_Complementares_Favorecido_Complemento_CEP {
            get { return myDados_Complementares_Favorecido_Complemento_CEP; }
            set { myDados_Complementares_Favorecido_Complemento_CEP = value; }
        }

        public string Dados_Complementares_Favorecido_UF {
            get { return myDados_Complementares_Favorecido_UF; }
            set { myDados_Complementares_Favorecido_UF = value; }
        }

        public DateTime Dados_Complementares_Pagto_Data_Vencimento {
            get { return myDados_Complementares_Pagto_Data_Vencimento; }
            set { myDados_Complementares_Pagto_Data_Vencimento = value; }
        }

        public decimal Dados_Complementares_Pagto_Valor_Documento {
            get { return myDados_Complementares_Pagto_Valor_Documento; }
            set { myDados_Complementares_Pagto_Valor_Documento = value; }
        }

        public decimal Dados_Complementares_Pagto_Valor_Abatimento {
            get { return myDados_Complementares_Pagto_Valor_Abatimento; }
            set { myDados_Complementares_Pagto_Valor_Abatimento = value; }
        }

        public decimal Dados_Complementares_Pagto_Valor_Desconto {
            get { return myDados_Complementares_Pagto_Valor_Desconto; }
            set { myDados_Complementares_Pagto_Valor_Desconto = value; }
        }

        public decimal Dados_Complementares_Pagto_Valor_Mora {
            get { return myDados_Complementares_Pagto_Valor_Mora; }
            set { myDados_Complementares_Pagto_Valor_Mora = value; }
        }

        public decimal Dados_Complementares_Pagto_Valor_Multa {
            get { return myDados_Complementares_Pagto_Valor_Multa; }
            set { myDados_Complementares_Pagto_Valor_Multa = value; }
        }

        public string Dados_Complementares_Codigo_Documento_Favorecido {
            get { return myDados_Complementares_Codigo_Documento_Favorecido; }
            set { myDados_Complementares_Codigo_Documento_Favorecido = value; }
        }

        /// <summary>
        /// Read-only because the value is the constant 0.
        /// </summary>
        public int Aviso { get { return myAviso; } }

        public string Codigo_UG_Centralizadora {
            get { return myCodigo_UG_Centralizadora; }
            set { myCodigo_UG_Centralizadora = value; }
        }

        public string Identificacao_Banco_ISPB {
            get { return myIdentificacao_Banco_ISPB; }
            set { myIdentificacao_Banco_ISPB = value; }
        }




        /// <summary>
        /// Concatenates 26 fields whose widths sum to 240. The five amount fields alone take 75
        /// columns. Changing any width, or the order, shifts every later column.
        /// </summary>
        public override string ToString() {
            var myResultado = "";
            // Unlike the A and J records, the bank code and record type are given an explicit
            // space fill and the Esquerda side instead of the helper defaults.
            myResultado += Pegar_Texto_Largura_Fixa(Controle_Codigo_BB, 3, ' ', ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            // Lot number in columns 4 to 7, through the numeric helper with 0 as the decimals
            // argument and '0' as fill.
            myResultado += Pegar_Numero_Largura_Fixa(Controle_Lote, 0, 4, '0');
            myResultado += Pegar_Texto_Largura_Fixa(Controle_Registro, 1, ' ', ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            myResultado += Pegar_Texto_Largura_Fixa(myServico_Registro_Lote.ToString(), 5, '0', Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            myResultado += Pegar_Texto_Largura_Fixa(myServico_Segmento, 1, ' ', ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            // Only the fill character is passed, so the side is the helper's default.
            myResultado += Pegar_Texto_Largura_Fixa(myCNAB, 3, ' ');
            myResultado += Pegar_Texto_Largura_Fixa(((int)myDados_Complementares_Favorecido_Inscricao_Tipo).ToString(), 1, ' ', ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            // Calling ToString on a string returns that same string, so this is the same as
            // passing the field directly.
            myResultado += Pegar_Texto_Largura_Fixa(myDados_Complementares_Favorecido_Inscricao_Numero.ToString(), 14, '0', ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            myResultado += Pegar_Texto_Largura_Fixa(myDados_Complementares_Favorecido_Logradouro, 30, ' ');
            myResultado += Pegar_Texto_Largura_Fixa(myDados_Complementares_Favorecido_Numero.ToString(), 5, '0', Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            myResultado += Pegar_Texto_Largura_Fixa(myDados_Complementares_Favorecido_Complemento, 15, ' ');
            myResultado += Pegar_Texto_Largura_Fixa(myDados_Complementares_Favorecido_Bairro, 15, ' ');
            myResultado += Pegar_Texto_Largura_Fixa(myDados_Complementares_Favorecido_Cidade, 20, ' ');
            // Only the first five postal-code characters are allowed here. The last three go in
            // the following field.
            myResultado += Pegar_Texto_Largura_Fixa(myDados_Complementares_Favorecido_CEP.ToString(), 5, '0', ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            myResultado += Pegar_Texto_Largura_Fixa(myDados_Complementares_Favorecido_Complemento_CEP, 3, '0', Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            myResultado += Pegar_Texto_Largura_Fixa(myDados_Complementares_Favorecido_UF, 2, ' ');
            // The date text is already eight characters long, so this call leaves the length
            // unchanged.
            myResultado += Pegar_Texto_Largura_Fixa(myDados_Complementares_Pagto_Data_Vencimento.ToString("ddMMyyyy"), 8, '0');
            myResultado += Pegar_Numero_Largura_Fixa(myDados_Complementares_Pagto_Valor_Documento, 2, 15, '0');
            myResultado += Pegar_Numero_Largura_Fixa(myDados_Complementares_Pagto_Valor_Abatimento, 2, 15, '0');
            myResultado += Pegar_Numero_Largura_Fixa(myDados_Complementares_Pagto_Valor_Desconto, 2, 15, '0');
            myResultado += Pegar_Numero_Largura_Fixa(myDados_Complementares_Pagto_Valor_Mora, 2, 15, '0');
            myResultado += Pegar_Numero_Largura_Fixa(myDados_Complementares_Pagto_Valor_Multa, 2, 15, '0');
            myResultado += Pegar_Texto_Largura_Fixa(myDados_Complementares_Codigo_Documento_Favorecido, 15, ' ');
            // The notice flag sits between the document code and the UG code.
            myResultado += myAviso;
            // The UG code takes six columns with zeros on the left.
            myResultado += Pegar_Texto_Largura_Fixa(myCodigo_UG_Centralizadora.ToString(), 6, '0', Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            // The ISPB is right-aligned in eight columns and left-padded with zeros.
            myResultado += Pegar_Texto_Largura_Fixa(myIdentificacao_Banco_ISPB.ToString(), 8, '0', Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            // Accent removal runs once on the finished line, after every width is applied.
            return Texto.Remover_Acentos(myResultado);
        }
    }
}
