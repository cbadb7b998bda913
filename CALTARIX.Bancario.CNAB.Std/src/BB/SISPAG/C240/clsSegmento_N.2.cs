/*
 * Holds one fixed-width line built on clsControle and serializes it in ToString. It appends the
 * inherited control fields, the sequence, the "N" letter, the movement type and code, two
 * 20-position identifiers and a 30-position name. Then come a date, an amount, a 120-position
 * complementary block and 10 occurrence positions. Finally it strips accents from the whole line.
 * The requested widths add up to 240. The 120 positions for Info_Complementares equal the total
 * requested by the N1, N2_Darf, N3_Darf_Simples and N4_GARE_SP strings.
 */
using CALTARIX.Funcoes;
using System;

namespace CALTARIX.Bancario.CNAB.Std.BB.SISPAG.C240 {
    public class clsSegmento_N : clsControle {

        private int myServico_Registro_Lote = 1;
        private const string myServico_Segmento = "N";
        private clsTipos_Enum.eTipo_Movimento myServico_Tipo_Movimento;
        private clsTipos_Enum.eCodigo_Instrucao_Movimento myServico_Codigo_Movimento;
        private string myPagto_Seu_Numero = string.Empty;
        private string myPagto_Nosso_Numero = string.Empty;
        private string myPagto_Contribuinte = string.Empty;
        /// <summary>
        /// Starts at DateTime.MinValue, so if it is never set ToString writes "01010001" through
        /// the ddMMyyyy format.
        /// </summary>
        private DateTime myPagto_Data_Pagamento = DateTime.MinValue;
        private decimal myPagto_Valor_Pagamento;

        /// <summary>
        /// Written as given into 120 positions, space-filled on the eDireita side, so any inner
        /// layout must be built by the caller before assignment.
        /// </summary>
        private string myInfo_Complementares = string.Empty;

        private string myOcorrencias = string.Empty;

        public clsSegmento_N()  {

        }

        
        public int Servico_Registro_Lote
        {
            get { return myServico_Registro_Lote; }
            set { myServico_Registro_Lote = value; }
        }
        public string Servico_Segmento
        {
            get { return myServico_Segmento; }            
        }
        public clsTipos_Enum.eTipo_Movimento Servico_Tipo_Movimento
        {
            get { return myServico_Tipo_Movimento; }
            set { myServico_Tipo_Movimento = value; }
        }
        public clsTipos_Enum.eCodigo_Instrucao_Movimento Servico_Codigo_Movimento
        {
            get { return myServico_Codigo_Movimento; }
            set { myServico_Codigo_Movimento = value; }
        }
        public string Pagto_Seu_Numero
        {
            get { return myPagto_Seu_Numero; }
            set { myPagto_Seu_Numero = value; }
        }
        public string Pagto_Nosso_Numero
        {
            get { return myPagto_Nosso_Numero; }
            set { myPagto_Nosso_Numero = value; }
        }
        public string Pagto_Contribuinte
        {
            get { return myPagto_Contribuinte; }
            set { myPagto_Contribuinte = value; }
        }
        public DateTime Pagto_Data_Pagamento
        {
            get { return myPagto_Data_Pagamento; }
            set { myPagto_Data_Pagamento = value; }
        }
        public decimal Pagto_Valor_Pagamento
        {
            get { return myPagto_Valor_Pagamento; }
            set { myPagto_Valor_Pagamento = value; }
        }

        public string Info_Complementares
        {
            get { return myInfo_Complementares; }
            set { myInfo_Complementares = value; }
        }

        public string Ocorrencias
        {
            get { return myOcorrencias; }
            set { myOcorrencias = value; }
        }

        public override string ToString() {
            string mySaida = "";

            mySaida += Texto.Pegar_Texto_Largura_Fixa(Controle_Codigo_BB, 3);
            mySaida += Texto.Pegar_Numero_Largura_Fixa(Controle_Lote, 0, 4, '0');

            mySaida += Texto.Pegar_Texto_Largura_Fixa(Controle_Registro, 1);
            mySaida += Texto.Pegar_Texto_Largura_Fixa(myServico_Registro_Lote.ToString(), 5, '0', Texto.ePegar_Texto_Largura_Fixa_Lado.eEsquerda);
            mySaida += Texto.Pegar_Texto_Largura_Fixa(myServico_Segmento, 1);
            // The movement type goes through the numeric helper with second argument 0 and width
            // 1. The movement code below goes through the text helper with '0' fill. Both start
            // from the enum's int value.
            mySaida += Texto.Pegar_Numero_Largura_Fixa((int)myServico_Tipo_Movimento, 0, 1);

            mySaida += Texto.Pegar_Texto_Largura_Fixa(((int)myServico_Codigo_Movimento).ToString(), 2, '0', Texto.ePegar_Texto_Largura_Fixa_Lado.eEsquerda);            
            // Seu_Numero and Nosso_Numero get 20 positions each with the helper's default fill and
            // side, since no fill or side argument is passed.
            mySaida += Texto.Pegar_Texto_Largura_Fixa(myPagto_Seu_Numero, 20);
            mySaida += Texto.Pegar_Texto_Largura_Fixa(myPagto_Nosso_Numero, 20);
            mySaida += Texto.Pegar_Texto_Largura_Fixa(myPagto_Contribuinte, 30, ' ', Texto.ePegar_Texto_Largura_Fixa_Lado.eDireita);

            // Formatted directly with the .NET ddMMyyyy custom format, which gives 8 characters
            // for any year from 1 to 9999, so no width helper is needed.
            mySaida += myPagto_Data_Pagamento.ToString("ddMMyyyy");
            // Uses the same numeric helper as the amounts in the other segments, with second
            // argument 2, width 15 and '0' fill.
            mySaida += Texto.Pegar_Numero_Largura_Fixa(myPagto_Valor_Pagamento, 2, 15, '0');

            mySaida += Texto.Pegar_Texto_Largura_Fixa(myInfo_Complementares, 120, ' ', Texto.ePegar_Texto_Largura_Fixa_Lado.eDireita);

            mySaida += Texto.Pegar_Texto_Largura_Fixa(myOcorrencias, 10);

            mySaida= Texto.Remover_Acentos(mySaida);
            return mySaida;
        }
        
    }
}
