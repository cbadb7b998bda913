/*
 * Formats an invoice record as one fixed-width line. The caller sets the properties and calls
 * ToString, which appends each value at its width and strips accents from the result. The widths
 * passed come to 400 characters, 1 + 15 + 13 + 6 + 13 + 44 + 302 + 6, matching the detail and
 * trailer records.
 */
using CALTARIX.Std;
using System;

namespace CALTARIX.Bancario.CNAB.INTER.C400
{
    /// <summary>
    /// Invoice record, type "4", which holds the invoice number, amounts, issue date and a
    /// 44-character access key.
    /// </summary>
    public class clsRegistro_Nfe
    {
        #region DECLARAÇÃO DE VARIÁVEIS PRIVADAS

        /// <summary>
        /// Appended without padding, so it has to stay one character for the later columns to line
        /// up.
        /// </summary>
        private string myCodigo_Registro = "4";
        private string myNumero_Nfe = string.Empty;
        /// <summary>
        /// Both amounts go through Pegar_Numero_Largura_Fixa with 2 decimals in 13 characters.
        /// </summary>
        private double myValor_Nota = 0.00;
        /// <summary>
        /// Written as ddMMyy with no MinValue check here, so an unset date yields the formatted
        /// minimum date rather than zeros.
        /// </summary>
        private DateTime myData_Emissao = DateTime.MinValue;
        private double myValor_Titulo = 0.00;
        private string myChave_Acesso_Nfe = string.Empty;
        private string myBrancos_1 = string.Empty;
        /// <summary>
        /// Written as six digits at columns 395 to 400; the caller sets it.
        /// </summary>
        private int myNumero_Sequencial = 0;

        #endregion

        #region PROPRIEDADES

        public clsRegistro_Nfe()
        {
        }

        public string Codigo_Registro { get => myCodigo_Registro; set => myCodigo_Registro = value; }
        public string Numero_Nfe { get => myNumero_Nfe; set => myNumero_Nfe = value; }
        public double Valor_Nota { get => myValor_Nota; set => myValor_Nota = value; }
        public DateTime Data_Emissao { get => myData_Emissao; set => myData_Emissao = value; }
        public double Valor_Titulo { get => myValor_Titulo; set => myValor_Titulo = value; }
        public string Chave_Acesso_Nfe { get => myChave_Acesso_Nfe; set => myChave_Acesso_Nfe = value; }
        public string Brancos_1 { get => myBrancos_1; set => myBrancos_1 = value; }
        public int Numero_Sequencial { get => myNumero_Sequencial; set => myNumero_Sequencial = value; }

        #endregion

        #region MÉTODOS

        public override string ToString()
        {
            string sRetorno = "";
            sRetorno += myCodigo_Registro;
            // The invoice number is zero-padded to 15 characters.
            sRetorno += Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myNumero_Nfe, 15, '0', Std.Funcoes.Textos.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            sRetorno += Std.Funcoes.Textos.Pegar_Numero_Largura_Fixa(myValor_Nota, 2, 13);
            sRetorno += myData_Emissao.ToString("ddMMyy");
            sRetorno += Std.Funcoes.Textos.Pegar_Numero_Largura_Fixa(myValor_Titulo, 2, 13);
            // The access key gets 44 space-filled columns, 49 to 92.
            sRetorno += Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myChave_Acesso_Nfe, 44, ' ');
            // Filler of 302 blanks before the 6-digit sequence that closes the line.
            sRetorno += Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myBrancos_1, 302, ' ');
            sRetorno += CALTARIX.Std.Funcoes.Textos.Pegar_Numero_Largura_Fixa(myNumero_Sequencial, 0, 6);
            return CALTARIX.Std.Funcoes.Textos.Remover_Acentos(sRetorno);
        }

        #endregion
    }
}
