/*
 * Formats one fixed-width record of type "4" for a CNAB 400 file, carrying an invoice number, its
 * amount, the issue date and the access key. The properties only store values. ToString renders
 * each field through the Textos helpers with the width written in its call, joins them in position
 * order and then removes accents from the whole line.
 */
using System;

using CALTARIX.Std.Funcoes;

namespace CALTARIX.Bancario.CNAB.DAYCOVAL.C400
{
    /// <summary>
    /// Data_Emissao starts at DateTime.MinValue, so if it is never set, ToString prints that
    /// value's day, month and year instead of blanks.
    /// </summary>
    public class clsRegistro_Nfe
    {
        private string myCodigo_Registro = "4"; // posição 1
        private string myNumero_Nfe = string.Empty; //posição 2-16
        private double myValor_Nota = 0; // posição 17-29
        private DateTime myData_Emissao = DateTime.MinValue; // posição 30-37
        private double myValor_Titulo = 0;
        private string myChave_Acesso_Nfe = string.Empty; // posição 38-81
        private string myBrancos_1 = string.Empty; // posição 82-394
        private int myNumero_Sequencial = 0; // posição 395-400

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

        public double Valor_Nota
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

        public double Valor_Titulo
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

        /// <summary>
        /// The widths passed add up to 1+15+13+8+44+313+6 = 400, ending at position 400 as the
        /// position comments state; changing any width shifts every later field. Numero_Nfe is the
        /// only text field that passes a side argument, Esquerda.
        /// </summary>
        public override string ToString()
        {
            string winsLinha = "";

            //pos1
            winsLinha = winsLinha + myCodigo_Registro;

            //pos2-16 - Número Nota Fiscal e/ou número da Fatura
            winsLinha = winsLinha + Textos.Pegar_Texto_Largura_Fixa(myNumero_Nfe, 15, ' ', Textos.ePegar_Texto_Largura_Fixa_Lado.Esquerda);

            //pos17-29 - Valor Nota Fiscal e/ou Valor da Fatura
            winsLinha = winsLinha + Textos.Pegar_Numero_Largura_Fixa(myValor_Nota, 2, 13);

            //pos30-37 - Data Emissão da Nota Fiscal
            winsLinha = winsLinha + myData_Emissao.ToString("ddMMyyyy");

            //pos38-81 - Chave de Acesso Nota Fiscal
            winsLinha = winsLinha + Textos.Pegar_Texto_Largura_Fixa(myChave_Acesso_Nfe, 44, ' ');

            //pos82-394 - Brancos
            winsLinha = winsLinha + Textos.Pegar_Texto_Largura_Fixa(myBrancos_1, 313, ' ');

            //pos395-400 - Número Sequêncial deste registro
            winsLinha = winsLinha + Textos.Pegar_Numero_Largura_Fixa((double)myNumero_Sequencial, 0 ,6);

            // Accents are removed once, over the finished line, after all fields are joined.
            return Textos.Remover_Acentos(winsLinha);


        }




    }
}
