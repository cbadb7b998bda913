/*
 * Builds one 240-position record line for segment N from fields named for a payment: references,
 * contributor, date, amount, complementary text and occurrences. Like segment J52, it takes the
 * bank, lote and record header from clsControle. It formats each property into a fixed slot in
 * Append order and passes the result through Texto.Remover_Acentos, and its setters store values
 * unchecked.
 */
using System;
using System.Linq;
using System.Text;
using CALTARIX.Funcoes;

namespace CALTARIX.Bancario.CNAB.Std.BB.SISPAG.C240
{
    public class clsSegmento_N : clsControle
    {
        private const string myServico_Segmento = "N";
        private int myServico_Registro_Lote = 1;                                                      //5(013)
        /// <summary>
        /// Written through Pegar_Numero_Largura_Fixa with width 1 at position 015; an unset value
        /// is the enum's 0.
        /// </summary>
        private clsTipos_Enum.eTipo_Movimento myServico_Tipo_Movimento;
        /// <summary>
        /// Its integer fills positions 016 to 017 with '0' on the Esquerda side; the layout
        /// comments skip these two positions.
        /// </summary>
        private clsTipos_Enum.eCodigo_Instrucao_Movimento myServico_Codigo_Movimento;

        /// <summary>
        /// Seu_Numero, Nosso_Numero and Ocorrencias are passed with only a width, so they take the
        /// default fill and side of Texto.Pegar_Texto_Largura_Fixa. The contributor and
        /// complementary fields instead use ' ' on the Direita side.
        /// </summary>
        private string myPagto_Seu_Numero = string.Empty;
        private string myPagto_Nosso_Numero = string.Empty;
        private string myPagto_Contribuinte = string.Empty;
        /// <summary>
        /// Defaults to DateTime.MinValue, which the ddMMyyyy format writes as 01010001 in positions
        /// 088 to 095, so an unset date still gives eight characters, not a blank.
        /// </summary>
        private DateTime myPagto_Data_Pagamento = DateTime.MinValue;
        /// <summary>
        /// Written in 15 positions, 096 to 110, with '0' as the fill. It passes 2 where the integer
        /// lote passes 0, and it defaults to 0.
        /// </summary>
        private decimal myPagto_Valor_Pagamento;
        /// <summary>
        /// Fills 120 positions, 111 to 230, the widest slot in the line; the widths laid out in
        /// clsSegmento_N1 also sum to 120.
        /// </summary>
        private string myInfo_Complementares = string.Empty;
        /// <summary>
        /// Fills the last ten positions, 231 to 240.
        /// </summary>
        private string myOcorrencias = string.Empty;

        public clsSegmento_N()
        {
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

        /// <summary>
        /// Each call rebuilds the line from the current values; the inherited control fields are
        /// read first and must already be set.
        /// </summary>
        public override string ToString()
        {
            // Append order is the layout, so reordering or inserting a call moves every later
            // slot. The date is the only field appended without a fixed-width helper, so its
            // length rests only on the ddMMyyyy format.
            return (Texto.Remover_Acentos((new StringBuilder())
                 .Append(Texto.Pegar_Texto_Largura_Fixa(Controle_Codigo_BB, 3))             //3 posições 001 a 003   3(003)
                 .Append(Texto.Pegar_Numero_Largura_Fixa(Controle_Lote, 0, 4, '0'))                           //4 posições 004 a 007   4(007)
                 .Append(Texto.Pegar_Texto_Largura_Fixa(Controle_Registro, 1))           //1 posições 008 a 008   1(008)
                 .Append(Texto.Pegar_Texto_Largura_Fixa(myServico_Registro_Lote.ToString(), 5, '0', Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda))                                            //5 posições 009 a 013   5(013)
                 .Append(Texto.Pegar_Texto_Largura_Fixa(myServico_Segmento, 1))         //1 posições 014 a 014   1(014)
                 .Append(Texto.Pegar_Numero_Largura_Fixa((int)myServico_Tipo_Movimento, 0, 1))                            //1 posições 015 a 015   1(015)
                 .Append(Texto.Pegar_Texto_Largura_Fixa(((int)myServico_Codigo_Movimento).ToString(), 2, '0', Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda))

                 .Append(Texto.Pegar_Texto_Largura_Fixa(myPagto_Seu_Numero, 20))           //20 posições 018 a 037 20(037)
                 .Append(Texto.Pegar_Texto_Largura_Fixa(myPagto_Nosso_Numero, 20))         //20 posições 038 a 057 20(057)
                 .Append(Texto.Pegar_Texto_Largura_Fixa(myPagto_Contribuinte, 30, ' ', Texto.ePegar_Texto_Largura_Fixa_Lado.Direita))        //30 posições 058 a 087 30(087)
                 .Append(myPagto_Data_Pagamento.ToString("ddMMyyyy"))       //8 posições  088 a 095 8(095)
                 .Append(Texto.Pegar_Numero_Largura_Fixa(myPagto_Valor_Pagamento, 2, 15, '0'))           //15posições  096 a 110 15(110)
                 .Append(Texto.Pegar_Texto_Largura_Fixa(myInfo_Complementares, 120, ' ', Texto.ePegar_Texto_Largura_Fixa_Lado.Direita)) //120posições 111 a 230 120(230)
                 .Append(Texto.Pegar_Texto_Largura_Fixa(myOcorrencias, 10))        //10 posições 231 a 240 10(240)
               .ToString()));
        }
    }
}
