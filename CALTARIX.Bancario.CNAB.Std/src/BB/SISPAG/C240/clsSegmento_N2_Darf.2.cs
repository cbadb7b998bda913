/*
 * Builds a 120-position text block from its properties in ToString. It uses the same leading
 * layout as N1: a 6-position Receita, a 2-position type, a 14-position number and a fixed
 * two-character code. These are followed by a period date, a 17-position reference number, three
 * 15-position amounts, a due date and 18 filler positions. The requested widths add up to 120.
 * Nothing is computed; every field is written as set, and accents are stripped from the result.
 */
using CALTARIX.Funcoes;
using System;

namespace CALTARIX.Bancario.CNAB.Std.BB.SISPAG.C240
{
    public class clsSegmento_N2_Darf
    {
        private string myReceita = string.Empty;
        private clsTipos_Enum.eTipo_Identificacao_Contribuinte myTipo_Identificacao_Contribuinte;             
        private int myIdentificacao_Contribuinte;
        /// <summary>
        /// This fixed code is appended without a width helper and is exposed read-only through
        /// Identificacao_Tributo.
        /// </summary>
        private const string myIdentificacao_Tributo = "16";
        /// <summary>
        /// Converted with int.ToString and given 17 positions with the helper's default fill and
        /// side, unlike the zero-filled amounts.
        /// </summary>
        private int myNumero_Referencia;
        private DateTime myPeriodo_Apuracao = DateTime.MinValue;
        private decimal myValor_Principal = 0;
        private decimal myValor_Multa = 0;
        private decimal myValor_Juros_Encargos = 0;
        /// <summary>
        /// Has no initializer, so it holds default(DateTime), which equals DateTime.MinValue. When
        /// never set it is written as "01010001", the same as Periodo_Apuracao's explicit default.
        /// </summary>
        private DateTime myData_Vencimento;
        private string myCNAB = string.Empty;

        public clsSegmento_N2_Darf() {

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

        public int Numero_Referencia
        {
            get { return myNumero_Referencia; }
            set { myNumero_Referencia = value; }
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

        public DateTime Data_Vencimento
        {
            get { return myData_Vencimento; }
            set { myData_Vencimento = value; }
        }
                
        public string CNAB
        {
            get { return myCNAB; }
            set { myCNAB = value; }
        }

        public override string ToString() {
            string mySaida = "";
            mySaida += Texto.Pegar_Texto_Largura_Fixa(myReceita, 6, ' ', Texto.ePegar_Texto_Largura_Fixa_Lado.eDireita);
            mySaida += Texto.Pegar_Texto_Largura_Fixa(((int)myTipo_Identificacao_Contribuinte).ToString(), 2, ' ', Texto.ePegar_Texto_Largura_Fixa_Lado.eDireita);          
            mySaida += Texto.Pegar_Numero_Largura_Fixa(myIdentificacao_Contribuinte, 0, 14);
            mySaida += myIdentificacao_Tributo;

            // The ddMMyyyy custom format always yields 8 characters here, which keeps the
            // following columns aligned without a width helper.
            mySaida += myPeriodo_Apuracao.ToString("ddMMyyyy");
            mySaida += Texto.Pegar_Texto_Largura_Fixa(myNumero_Referencia.ToString(), 17);
            // Amounts are written in the order principal, fine, interest, each with second
            // argument 2, width 15 and '0' fill.
            mySaida += Texto.Pegar_Numero_Largura_Fixa(myValor_Principal, 2, 15, '0');
            mySaida += Texto.Pegar_Numero_Largura_Fixa(myValor_Multa, 2, 15, '0');
            mySaida += Texto.Pegar_Numero_Largura_Fixa(myValor_Juros_Encargos, 2, 15, '0');            
            mySaida += myData_Vencimento.ToString("ddMMyyyy");

            // 18 filler positions, space-filled on the eDireita side, close the 120-position
            // block.
            mySaida += Texto.Pegar_Texto_Largura_Fixa(myCNAB, 18, ' ', Texto.ePegar_Texto_Largura_Fixa_Lado.eDireita);

            mySaida = Texto.Remover_Acentos(mySaida);

            return mySaida;
            
        }

    }
}
