/*
 * Builds a type "4" line carrying invoice data: number, invoice amount, issue date, title amount
 * and the 44-character access key. ToString appends them in column order, and the requested widths
 * add up to 400 characters. Without the caller setting anything, the numeric fields are 0 and the
 * issue date is MinValue, which prints as "010101".
 */
using System;
using CALTARIX.Funcoes;

namespace CALTARIX.Bancario.CNAB.Std.INTER.C400
{
    public class clsRegistro_Nfe
    {
        #region Atributos

        private decimal myValor_Nota;
        private decimal myValor_Titulo;
        private int myNumero_Sequencial;
        

        private string myCodigo_Registro = "4";
        private string myNumero_Nfe = string.Empty;
        private DateTime myData_Emissao = DateTime.MinValue;
        private string myChave_Acesso_Nfe = string.Empty;
        private string myBrancos_1 = string.Empty;
       
        #endregion

        #region Construtores

        public clsRegistro_Nfe()
        {
            
        }

        #endregion

        #region Propriedades

        public string Codigo_Registro
        {
            get { return myCodigo_Registro; }
            set { myCodigo_Registro = value; }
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
            get { return myData_Emissao; }
            set { myData_Emissao = value; }
        }

        public decimal Valor_Titulo
        {
            get { return myValor_Titulo; }
            set { myValor_Titulo = value; }
        }

        public string Chave_Acesso_Nfe
        {
            get { return myChave_Acesso_Nfe; }
            set { myChave_Acesso_Nfe = value; }
        }

        public string Brancos_1
        {
            get { return myBrancos_1; }
            set { myBrancos_1 = value; }
        }

        public int Numero_Sequencial
        {
            get { return myNumero_Sequencial; }
            set { myNumero_Sequencial = value; }
        }
        #endregion

        #region Métodos

        public override string ToString()
        {
            string vnfe = "";

            // Column 1 is appended raw, so Codigo_Registro must stay one character.
            vnfe += myCodigo_Registro;
            // Columns 2–16, zero-filled.
            vnfe += Texto.Pegar_Texto_Largura_Fixa(myNumero_Nfe, 15, '0');
            // Invoice amount in columns 17–29 and issue date in columns 30–35.
            vnfe += Texto.Pegar_Numero_Largura_Fixa(myValor_Nota, 2, 13);
            vnfe += myData_Emissao.ToString("ddMMyy");
            // Title amount in columns 36–48, with the same 2 and 13 arguments that the detail line
            // uses for amounts.
            vnfe += Texto.Pegar_Numero_Largura_Fixa(myValor_Titulo, 2, 13);
            // Columns 49–92: the access key, space-filled to 44.
            vnfe += Texto.Pegar_Texto_Largura_Fixa(myChave_Acesso_Nfe, 44, ' ');
            // Columns 93–394 are blank, leaving columns 395–400 for the line counter.
            vnfe += Texto.Pegar_Texto_Largura_Fixa(myBrancos_1, 302, ' ');
            vnfe += Texto.Pegar_Numero_Largura_Fixa(myNumero_Sequencial, 0, 6);

            return Texto.Remover_Acentos(vnfe);
        }

        #endregion
    }
}
