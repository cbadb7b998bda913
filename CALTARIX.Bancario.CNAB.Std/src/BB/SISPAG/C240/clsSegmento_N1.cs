/*
 * Formats a block of tax data: revenue code, contributor type and identification, a fixed tribute
 * code, competence, three amounts, then 45 positions of filler. Unlike the segment classes, it
 * does not derive from clsControle and writes no lote, record or segment header. Its ToString
 * output is therefore a fragment whose widths sum to 120, not a 240-position line, and it also
 * passes through Texto.Remover_Acentos.
 */
using System.Linq;
using System.Text;
using CALTARIX.Funcoes;

namespace CALTARIX.Bancario.CNAB.Std.BB.SISPAG.C240
{
    public class clsSegmento_N1
    {
        private string myReceita = string.Empty;
        /// <summary>
        /// Its integer is written in two positions filled with ' ' on the Direita side, not with
        /// the '0' fill used for the enum codes in the segment classes.
        /// </summary>
        clsTipos_Enum.eTipo_Identificacao_Contribuinte myTipo_Identificacao_Contribuinte;
        /// <summary>
        /// Stored as an int, so it holds at most ten digits of the 14 positions it is given.
        /// </summary>
        private int myIdentificacao_Contribuinte;
        /// <summary>
        /// A constant appended as is, without a width helper, giving two characters right after the
        /// identification number.
        /// </summary>
        private const string myIdentificacao_Tributo = "17";
        /// <summary>
        /// Formatted with 000000, which pads but does not cut: 52023 gives 052023. A value of
        /// 1000000 or more, or a negative one, gives more than six characters and shifts every
        /// later field.
        /// </summary>
        private int myCompetencia;
        private decimal myValor_Tributo;
        private decimal myValor_Outras_Entidades;
        private decimal myAtualizacao_Monetaria;
        private string myCNAB = string.Empty;


        public clsSegmento_N1()
        {
        }


        public string Receita
        {
            set { myReceita = value; }
            get { return myReceita; }
        }

        public clsTipos_Enum.eTipo_Identificacao_Contribuinte Tipo_Identificacao_Contribuinte
        {
            get { return myTipo_Identificacao_Contribuinte; }
            set { myTipo_Identificacao_Contribuinte = value; }
        }

        public int Identificacao_Contribuinte
        {
            set { myIdentificacao_Contribuinte = value; }
            get { return myIdentificacao_Contribuinte; }
        }

        public string Identificacao_Tributo
        {
            get { return myIdentificacao_Tributo; }
        }

        public int Competencia
        {
            set { myCompetencia = value; }
            get { return myCompetencia; }
        }

        public decimal Valor_Tributo
        {
            set { myValor_Tributo = value; }
            get { return myValor_Tributo; }
        }

        public decimal Valor_Outras_Entidades
        {
            set { myValor_Outras_Entidades = value; }
            get { return myValor_Outras_Entidades; }
        }

        public decimal Atualizacao_Monetaria
        {
            set { myAtualizacao_Monetaria = value; }
            get { return myAtualizacao_Monetaria; }
        }

        public string CNAB
        {
            set { myCNAB = value; }
            get { return myCNAB; }
        }

        /// <summary>
        /// The widths 6, 2, 14, 2, 6, 15, 15, 15 and 45 sum to 120; the three amounts pass 2 and a
        /// width of 15 and rely on the helper's default fill.
        /// </summary>
        public override string ToString()
        {
            return
                (Texto.Remover_Acentos((new StringBuilder())
                 .Append(Texto.Pegar_Texto_Largura_Fixa(myReceita, 6, ' ', Texto.ePegar_Texto_Largura_Fixa_Lado.Direita))
                 .Append(Texto.Pegar_Texto_Largura_Fixa( ( (int)myTipo_Identificacao_Contribuinte).ToString(), 2, ' ', Texto.ePegar_Texto_Largura_Fixa_Lado.Direita))
                 .Append(Texto.Pegar_Numero_Largura_Fixa(myIdentificacao_Contribuinte, 0, 14))
                 .Append(myIdentificacao_Tributo)
                 .Append(myCompetencia.ToString("000000"))

                 .Append(Texto.Pegar_Numero_Largura_Fixa(myValor_Tributo, 2, 15))
                 .Append(Texto.Pegar_Numero_Largura_Fixa(myValor_Outras_Entidades, 2, 15))
                 .Append(Texto.Pegar_Numero_Largura_Fixa(myAtualizacao_Monetaria, 2, 15))
                 .Append(Texto.Pegar_Texto_Largura_Fixa(myCNAB, 45, ' ', Texto.ePegar_Texto_Largura_Fixa_Lado.Direita))
               .ToString())
                );
        }
    }
}
