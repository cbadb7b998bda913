/*
 * Builds a 400-character line with record code "4" that carries an NF-e's number, value, issue
 * date and access key, each fitted by Texto helpers, with accents removed at the end. Callers set
 * the properties and then call ToString.
 */
using System;
using CALTARIX.Funcoes;


namespace CALTARIX.Bancario.CNAB.Std.DAYCOVAL.C400
{
    public class clsRegistro_Nfe
    {
        /// <summary>
        /// Appended raw at position 1, so it must stay one character long for the later slots to
        /// keep their places.
        /// </summary>
        string myCodigo_Registro = "4";
        string myNumero_Nfe = string.Empty;
        decimal myValor_Nota;
        /// <summary>
        /// Written with a four-digit year (ddMMyyyy, 8 characters), unlike the six-character dates
        /// of the detail record.
        /// </summary>
        DateTime myData_Emissao = DateTime.MinValue;
        decimal myValor_Titulo;
        string myChave_Acesso_Nfe = string.Empty;
        string myBrancos_1 = string.Empty;

        int myNumero_Sequencial;
        public clsRegistro_Nfe()
        {
        }

        public string Codigo_Registro
        {
            set { myCodigo_Registro = value; }
            get { return myCodigo_Registro; }
        }
        public string Numero_Nfe
        {
            get { return myNumero_Nfe; }
            set { myNumero_Nfe = value; }
        }
        public decimal Valor_Nota
        {
            get { return myValor_Nota; }
            set { myValor_Nota = value; }
        }

        public DateTime Data_Emissao
        {
            set { myData_Emissao = value; }
            get { return myData_Emissao; }
        }


        public decimal Valor_Titulo
        {
            get { return myValor_Titulo; }
            set { myValor_Titulo = value; }
        }

        public string Chave_Acesso_Nfe
        {
            set { myChave_Acesso_Nfe = value; }
            get { return myChave_Acesso_Nfe; }
        }

        public string Brancos_1
        {
            set { myBrancos_1 = value; }
            get { return myBrancos_1; }
        }

        public int Numero_Sequencial
        {
            set { myNumero_Sequencial = value; }
            get { return myNumero_Sequencial; }
        }

        public override string ToString()
        {
            // Widths are 1 + 15 + 13 + 8 + 44 + 313 + 6 = 400: the 44-character access key fills
            // positions 38 to 81, Brancos_1 fills 82 to 394 and the sequence takes the last six.
            return Texto.Remover_Acentos("" + myCodigo_Registro
             + Texto.Pegar_Texto_Largura_Fixa(this.myNumero_Nfe, 15, ' ', Texto.ePegar_Texto_Largura_Fixa_Lado.Direita)
            + Texto.Pegar_Numero_Largura_Fixa(this.myValor_Nota, 2, 13)
            + this.myData_Emissao.ToString("ddMMyyyy")
             + Texto.Pegar_Texto_Largura_Fixa(this.myChave_Acesso_Nfe, 44)
            + Texto.Pegar_Texto_Largura_Fixa(this.myBrancos_1, 313)
            + Texto.Pegar_Numero_Largura_Fixa((decimal)myNumero_Sequencial, 0, 6)
            );

        }

    }
}
