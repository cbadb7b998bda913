/*
 * Formats one type-4 record of a 400-position remittance line carrying an invoice's number,
 * amount, issue date and access key. The properties are plain stores with no checks, and ToString
 * lays the values out left to right as 1 + 15 + 13 + 8 + 44 + 313 + 6 = 400 positions, then passes
 * the line through Texto.Remover_Acentos. Apart from the record code, widths are set only by the
 * fixed-width helpers when the line is formatted.
 */
using System;
using CALTARIX.Funcoes;

namespace CALTARIX.Bancario.CNAB.Std.DAYCOVAL.C400
{
    public class clsRegistro_Nfe
    {
        private string myCodigo_Registro = "4";
        /// <summary>
        /// Codigo do registro 4
        /// </summary>
        public string Codigo_Registro
        {
            get
            {
                return myCodigo_Registro;
            }
            set
            {
                myCodigo_Registro = value;
            }
        }
        private string myNumero_Nfe = string.Empty;
        /// <summary>
        /// Numero da Nfe
        /// </summary>
        public string Numero_Nfe
        {
            get
            {
                return myNumero_Nfe;
            }
            set
            {
                myNumero_Nfe = value;
            }
        }
        private decimal myValor_Nota = 0;
        /// <summary>
        /// Valor da Nota
        /// </summary>
        public decimal Valor_Nota
        {
            get
            {
                return myValor_Nota;
            }
            set
            {
                myValor_Nota = value;
            }
        }
        private DateTime myData_Emissao = DateTime.MinValue;
        /// <summary>
        /// Data de Emissão da NFe
        /// </summary>
        public DateTime Data_Emissao
        {
            get
            {
                return myData_Emissao;
            }
            set
            {
                myData_Emissao = value;
            }
        }
        private decimal myValor_Titulo = 0;
        /// <summary>
        /// Valor do Titulo
        /// </summary>
        public decimal Valor_Titulo
        {
            get
            {
                return myValor_Titulo;
            }
            set
            {
                myValor_Titulo = value;
            }
        }
        private string myChave_Acesso_Nfe = string.Empty;
        /// <summary>
        /// Chave de Acesso da NFe (se Houver)
        /// </summary>
        public string Chave_Acesso_Nfe
        {
            get
            {
                return myChave_Acesso_Nfe;
            }
            set
            {
                myChave_Acesso_Nfe = value;
            }
        }
        private string myBrancos_1 = string.Empty;
        /// <summary>
        /// Brancos
        /// </summary>
        public string Brancos_1
        {
            get
            {
                return myBrancos_1;
            }
            set
            {
                myBrancos_1 = value;
            }
        }
        private int myNumero_Sequencial = 0;
        /// <summary>
        /// Numero Sequencial do registro
        /// </summary>
        public int Numero_Sequencial
        {
            get
            {
                return myNumero_Sequencial;
            }
            set
            {
                myNumero_Sequencial = value;
            }
        }

        public override string ToString()
        {
            string _Texto = "";

            // Appended without a width helper, so the code must stay one character long or every
            // later field moves.
            _Texto += myCodigo_Registro;
            // Fifteen positions, placed with the Esquerda side option.
            _Texto += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myNumero_Nfe, 15, ' ', Funcoes.Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            // Amount written with two decimals in 13 positions.
            _Texto += CALTARIX.Funcoes.Texto.Pegar_Numero_Largura_Fixa(myValor_Nota, 2, 13);
            // Eight positions in day, month, four-digit year order; the MinValue default prints
            // 01010001.
            _Texto += myData_Emissao.ToString("ddMMyyyy");
            // The 44-position access key may be left empty, in which case the helper fills the
            // field.
            _Texto += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myChave_Acesso_Nfe, 44, ' ');
            // 313 blank positions carry the line up to the sequence number.
            _Texto += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myBrancos_1, 313, ' ');
            // Sequence number in six positions with no decimals; it is not computed here, so the
            // caller must set it.
            _Texto += CALTARIX.Funcoes.Texto.Pegar_Numero_Largura_Fixa(myNumero_Sequencial, 0, 6);

            return Texto.Remover_Acentos(_Texto);
        }
    }
}
