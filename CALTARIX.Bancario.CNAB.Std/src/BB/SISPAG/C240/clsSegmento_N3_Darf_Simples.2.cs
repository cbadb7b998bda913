/*
 * Builds a 120-position text block from its properties in ToString. It shares N1's leading layout,
 * then writes the fixed code "18", a ddMMyyyy period, Receita_Bruta, Percentual, three amounts and
 * 21 filler positions. The requested widths add up to 120. Percentual and the amounts are stored
 * as given; nothing here derives Valor_Principal from Receita_Bruta and Percentual, so the caller
 * must supply all of them consistently.
 */
using CALTARIX.Funcoes;
using System;

namespace CALTARIX.Bancario.CNAB.Std.BB.SISPAG.C240
{
    public class clsSegmento_N3_Darf_Simples
    {
        private string myReceita = string.Empty;

        private clsTipos_Enum.eTipo_Identificacao_Contribuinte myTipo_Identificacao_Contribuinte;
        private int myIdentificacao_Contribuinte;
        private const string myIdentificacao_Tributo = "18";

        /// <summary>
        /// Starts at DateTime.MinValue and is written as "01010001" through ddMMyyyy when never
        /// set.
        /// </summary>
        private DateTime myPeriodo_Apuracao = DateTime.MinValue;
        private decimal myReceita_Bruta = 0;
        /// <summary>
        /// Written with the numeric helper using second argument 2, width 7 and '0' fill, narrower
        /// than the 15 positions used for the amounts.
        /// </summary>
        private decimal myPercentual = 0;
        private decimal myValor_Principal = 0;
        private decimal myValor_Multa = 0;
        private decimal myValor_Juros_Encargos = 0;

        private string myCNAB = string.Empty;

        public clsSegmento_N3_Darf_Simples() {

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

        public string Identificacao_Tributo
        {
            get { return myIdentificacao_Tributo; }            
        }
        
        public DateTime Periodo_Apuracao
        {
            get { return myPeriodo_Apuracao; }
            set { myPeriodo_Apuracao = value; }
        }
                
        public decimal Receita_Bruta
        {
            get { return myReceita_Bruta; }
            set { myReceita_Bruta = value; }
        }
        
        public decimal Percentual
        {
            get { return myPercentual; }
            set { myPercentual = value; }
        }

        public decimal Valor_Principal
        {
            get { return myValor_Principal; }
            set { myValor_Principal = value; }
        }

        public decimal Valor_Multa
        {
            get { return myValor_Multa; }
            set { myValor_Multa = value; }
        }
        public decimal Valor_Juros_Encargos
        {
            get { return myValor_Juros_Encargos; }
            set { myValor_Juros_Encargos = value; }
        }
                
        public string CNAB
        {
            get { return myCNAB; }
            set { myCNAB = value; }
        }

        public override string ToString() {
            string mySaida = "";
            mySaida += Texto.Pegar_Texto_Largura_Fixa(myReceita, 6, ' ', Texto.ePegar_Texto_Largura_Fixa_Lado.eDireita);
            // The identification type is cast to int and given 2 positions, space-filled on the
            // eDireita side.
            mySaida += Texto.Pegar_Texto_Largura_Fixa(((int)myTipo_Identificacao_Contribuinte).ToString(), 2, ' ', Texto.ePegar_Texto_Largura_Fixa_Lado.eDireita);
            mySaida += Texto.Pegar_Numero_Largura_Fixa(myIdentificacao_Contribuinte, 0, 14);

            // The constant is appended verbatim; being exactly two characters, it keeps the period
            // date in its column.
            mySaida += myIdentificacao_Tributo;

            mySaida += myPeriodo_Apuracao.ToString("ddMMyyyy");
            mySaida += Texto.Pegar_Numero_Largura_Fixa(myReceita_Bruta, 2, 15, '0');
            mySaida += Texto.Pegar_Numero_Largura_Fixa(myPercentual, 2, 7, '0');

            // Principal, fine and interest follow in that order, each with second argument 2,
            // width 15 and '0' fill, matching N2_Darf.
            mySaida += Texto.Pegar_Numero_Largura_Fixa(myValor_Principal, 2, 15, '0');
            mySaida += Texto.Pegar_Numero_Largura_Fixa(myValor_Multa, 2, 15, '0');            
            mySaida += Texto.Pegar_Numero_Largura_Fixa(myValor_Juros_Encargos, 2, 15, '0');

            // 21 filler positions, space-filled on the eDireita side, complete the 120.
            mySaida += Texto.Pegar_Texto_Largura_Fixa(myCNAB, 21, ' ', Texto.ePegar_Texto_Largura_Fixa_Lado.eDireita);      

            // Accent stripping runs once on the finished block.
            mySaida = Texto.Remover_Acentos(mySaida);

            return mySaida;
            
        }

    }
}
