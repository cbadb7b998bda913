/*
 * Builds a 120-position text block from its properties in ToString. It shares N1's leading
 * Receita, type and number layout, but here the two-character tributo code is a settable enum
 * instead of a constant. Next come a ddMMyyyy due date and three zero-filled integer fields of 12,
 * 13 and 13 positions, with an MMyyyy period between the last two. Three amounts and a single
 * filler position follow. The requested widths add up to 120, and accents are stripped from the
 * result.
 */
using CALTARIX.Funcoes;
using System;

namespace CALTARIX.Bancario.CNAB.Std.BB.SISPAG.C240
{
    public class clsSegmento_N4_GARE_SP
    {
        private string myReceita = string.Empty;

        private clsTipos_Enum.eTipo_Identificacao_Contribuinte myTipo_Identificacao_Contribuinte;
        private int myIdentificacao_Contribuinte;

        /// <summary>
        /// An enum cast to int and written in 2 positions, space-filled on the eDireita side, so a
        /// member below 10 gives a single digit plus fill.
        /// </summary>
        private clsTipos_Enum.eCodigo_Identificacao_Tributo myIdentificacao_Tributo;

        /// <summary>
        /// Starts at DateTime.MinValue and is written through ddMMyyyy, giving "01010001" when
        /// never set.
        /// </summary>
        private DateTime myData_Vencimento = DateTime.MinValue;
        /// <summary>
        /// IE_MUNIC_DECLAR, Duvida_Ativa_Etiqueta and Numero_Parcela_Notificacao are ints converted
        /// with int.ToString. They get '0' fill on the eEsquerda side at 12, 13 and 13 positions.
        /// </summary>
        private int myIE_MUNIC_DECLAR;
        private int myDuvida_Ativa_Etiqueta;
        /// <summary>
        /// Only month and year are written, through the MMyyyy format, so DateTime.MinValue gives
        /// "010001" and the day part is ignored.
        /// </summary>
        private DateTime myPeriodo_Referencia = DateTime.MinValue;
        private int myNumero_Parcela_Notificacao;
        private decimal myValor_Receita = 0;
        private decimal myValor_Juros_Encargos = 0;
        private decimal myValor_Multa = 0;

        private string myCNAB = string.Empty;

        public clsSegmento_N4_GARE_SP() {

        }

        public string Receita
        {
            get { return myReceita; }
            set { myReceita = value; }
        }

        public clsTipos_Enum.eTipo_Identificacao_Contribuinte Tipo_Identificacao_Contribuinte {
            get { return myTipo_Identificacao_Contribuinte; }
            set { myTipo_Identificacao_Contribuinte = value; }
        }

        public int Identificacao_Contribuinte
        {
            get { return myIdentificacao_Contribuinte; }
            set { myIdentificacao_Contribuinte = value; }
        }

        public clsTipos_Enum.eCodigo_Identificacao_Tributo Identificacao_Tributo
        {
            get { return myIdentificacao_Tributo; }
            set { myIdentificacao_Tributo = value; }
        }

        public DateTime Data_Vencimento
        {
            get { return myData_Vencimento; }
            set { myData_Vencimento = value; }
        }

        public int IE_MUNIC_DECLAR
        {
            get { return myIE_MUNIC_DECLAR; }
            set { myIE_MUNIC_DECLAR = value; }
        }

        public int Duvida_Ativa_Etiqueta
        {
            get { return myDuvida_Ativa_Etiqueta; }
            set { myDuvida_Ativa_Etiqueta = value; }
        }

        public DateTime Periodo_Referencia
        {
            get { return myPeriodo_Referencia; }
            set { myPeriodo_Referencia = value; }
        }

        public int Numero_Parcela_Notificacao
        {
            get { return myNumero_Parcela_Notificacao; }
            set { myNumero_Parcela_Notificacao = value; }
        }

        public decimal Valor_Receita
        {
            get { return myValor_Receita; }
            set { myValor_Receita = value; }
        }
        
        public decimal Valor_Juros_Encargos
        {
            get { return myValor_Juros_Encargos; }
            set { myValor_Juros_Encargos = value; }
        }
        
        public decimal Valor_Multa
        {
            get { return myValor_Multa; }
            set { myValor_Multa = value; }
        }

        public string CNAB
        {
            get { return myCNAB; }
            set { myCNAB = value; }
        }

        /// <summary>
        /// The field order is fixed, and every column depends on the exact widths of the fields
        /// before it.
        /// </summary>
        public override string ToString() {
            string mySaida = "";
            mySaida += Texto.Pegar_Texto_Largura_Fixa(myReceita, 6, ' ', Texto.ePegar_Texto_Largura_Fixa_Lado.eDireita);
            mySaida += Texto.Pegar_Texto_Largura_Fixa(((int)myTipo_Identificacao_Contribuinte).ToString(), 2, ' ', Texto.ePegar_Texto_Largura_Fixa_Lado.eDireita);
            mySaida += Texto.Pegar_Numero_Largura_Fixa(myIdentificacao_Contribuinte, 0, 14);

            mySaida += Texto.Pegar_Texto_Largura_Fixa(((int)myIdentificacao_Tributo).ToString(), 2, ' ', Texto.ePegar_Texto_Largura_Fixa_Lado.eDireita);
            mySaida += myData_Vencimento.ToString("ddMMyyyy");
            mySaida += Texto.Pegar_Texto_Largura_Fixa(myIE_MUNIC_DECLAR.ToString(), 12, '0', Texto.ePegar_Texto_Largura_Fixa_Lado.eEsquerda);

            mySaida += Texto.Pegar_Texto_Largura_Fixa(myDuvida_Ativa_Etiqueta.ToString(), 13, '0', Texto.ePegar_Texto_Largura_Fixa_Lado.eEsquerda);
            // MMyyyy always yields 6 characters for any year from 1 to 9999.
            mySaida += myPeriodo_Referencia.ToString("MMyyyy");

            mySaida += Texto.Pegar_Texto_Largura_Fixa(myNumero_Parcela_Notificacao.ToString(), 13, '0', Texto.ePegar_Texto_Largura_Fixa_Lado.eEsquerda);
            // The revenue amount is 15 digits and the interest and fine amounts are 14 digits, each with 2 implied decimals,
            // written in that order, which differs from the principal, fine, interest order in N2.
            mySaida += Texto.Pegar_Numero_Largura_Fixa(myValor_Receita, 2, 15, '0');
            mySaida += Texto.Pegar_Numero_Largura_Fixa(myValor_Juros_Encargos, 2, 14, '0');

            mySaida += Texto.Pegar_Numero_Largura_Fixa(myValor_Multa, 2, 14, '0');

            // Only a single filler position ends the block, so any width added above pushes the
            // block past 120.
            mySaida += Texto.Pegar_Texto_Largura_Fixa(myCNAB, 1, ' ', Texto.ePegar_Texto_Largura_Fixa_Lado.eDireita);

            // Accents are removed from the finished block as a whole, not from each field
            // separately.
            mySaida = Texto.Remover_Acentos(mySaida);
            return mySaida;
            
        }

    }
}
