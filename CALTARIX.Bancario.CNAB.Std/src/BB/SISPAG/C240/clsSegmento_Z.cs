/*
 * Produces one segment "Z" detail line of a CNAB 240 style layout. ToString joins the lot and
 * record fields inherited from clsControle with this class's own fields, in a fixed order, and
 * then removes accents from the result. Each field is passed to a fixed-width helper with its own
 * width and fill, and the widths add up to 240 (3+4+1+5+1+64+25+127+10). Callers set the
 * properties first and then call ToString to get the line.
 */
using CALTARIX.Funcoes;

namespace CALTARIX.Bancario.CNAB.Std.BB.SISPAG.C240
{
    public class clsSegmento_Z : clsControle
    {
        #region |  Atributos Da Classe  |
        /// <summary>
        /// This is the record's sequence number inside the lot and starts at 1. ToString converts
        /// it to text and fits it to 5 characters with '0' fill on the Esquerda side.
        /// </summary>
        public int myServico_Registro_Lote = 1;

        /// <summary>
        /// The segment letter is a constant, so the Servico_Segmento property below has a getter
        /// and no setter.
        /// </summary>
        public const string myServico_Segmento = "Z";

        public string myAutenticacao = "";
        public string myControle_Bancario = "";
        public string myReservado = "";
        public string myOcorrencias = "";

        #endregion

        #region |  Construtor  |
        public clsSegmento_Z() { }
        #endregion

        #region |  Propriedades  |
        public int Servico_Registro_Lote
        {
            get { return myServico_Registro_Lote; }
            set { myServico_Registro_Lote = value; }
        }

        public string Servico_Segmento
        {
            get { return myServico_Segmento; }
        }

        public string Autenticacao
        {
            get { return myAutenticacao; }
            set { myAutenticacao = value; }
        }

        public string Controle_Bancario
        {
            get { return myControle_Bancario; }
            set { myControle_Bancario = value; }
        }

        public string Reservado
        {
            get { return myReservado; }
            set { myReservado = value; }
        }

        public string Ocorrencias
        {
            get { return myOcorrencias; }
            set { myOcorrencias = value; }
        }
        #endregion

        #region |  Funcoes/Subrotinas Da Classe  |
        /// <summary>
        /// The concatenation order is the column order of the line, so reordering terms or changing
        /// a width shifts every later field.
        /// </summary>
        public override string ToString()
        {
            return Texto.Remover_Acentos(
                Controle_Codigo_BB.Pegar_Texto_Largura_Fixa(3) +
                Texto.Pegar_Numero_Largura_Fixa(Controle_Lote, 0, 4, '0') +
                Controle_Registro.Pegar_Texto_Largura_Fixa(1) +
                myServico_Registro_Lote.ToString().Pegar_Texto_Largura_Fixa(5, '0', Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda) +
                myServico_Segmento.Pegar_Texto_Largura_Fixa(1) +
                myAutenticacao.Pegar_Texto_Largura_Fixa(64, ' ', Texto.ePegar_Texto_Largura_Fixa_Lado.Direita) +
                myControle_Bancario.Pegar_Texto_Largura_Fixa(25, ' ', Texto.ePegar_Texto_Largura_Fixa_Lado.Direita) +
                myReservado.Pegar_Texto_Largura_Fixa(127, ' ', Texto.ePegar_Texto_Largura_Fixa_Lado.Direita) +
                myOcorrencias.Pegar_Texto_Largura_Fixa(10)
            );
        }
        #endregion
    }

}
