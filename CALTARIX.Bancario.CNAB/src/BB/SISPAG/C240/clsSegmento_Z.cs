/*
 * Serializes the "Z" record to a fixed-width line. Inherited clsControle members give the bank,
 * lot and record-type columns. A 5-column sequence number, the letter "Z", a 64-column
 * authentication text, a 25-column bank control field, 127 reserved columns and 10 occurrence
 * columns follow. The widths add up to 240. The line goes through Remover_Acentos before it is
 * returned.
 */
using static CALTARIX.Std.Funcoes.Textos;
using Funcoes = CALTARIX.Std.Funcoes;

namespace CALTARIX.Bancario.CNAB.BB.SISPAG.C240
{
    public class clsSegmento_Z : clsControle
    {
        /// <summary>
        /// The backing field is public, so the field and the Servico_Registro_Lote property read
        /// and write the same value. It defaults to 1 and is written padded with '0' to 5 columns.
        /// </summary>
        public int myServico_Registro_Lote = 1;
        public int Servico_Registro_Lote
        {
            get { return myServico_Registro_Lote; }
            set { myServico_Registro_Lote = value; }
        }

        /// <summary>
        /// Public constant "Z", read by ToString through the property.
        /// </summary>
        public const string myServico_Segmento = "Z";
        public string Servico_Segmento
        {
            get
            {
                return myServico_Segmento;
            }
        }

        /// <summary>
        /// Filled to 64 columns with ' ' on the Esquerda side.
        /// </summary>
        public string myAutenticacao = string.Empty;
        public string Autenticacao
        {
            get { return myAutenticacao; }
            set { myAutenticacao = value; }
        }

        /// <summary>
        /// Filled to 25 columns with ' ' on the Esquerda side.
        /// </summary>
        public string myControle_Bancario = string.Empty;
        public string Controle_Bancario
        {
            get { return myControle_Bancario; }
            set { myControle_Bancario = value; }
        }

        /// <summary>
        /// Filled to 127 columns with ' ' on the Esquerda side, the widest slot in this record.
        /// </summary>
        public string myReservado = string.Empty;
        public string Reservado
        {
            get { return myReservado; }
            set { myReservado = value; }
        }

        public string myOcorrencias = string.Empty;
        public string Ocorrencias
        {
            get { return myOcorrencias; }
            set { myOcorrencias = value; }
        }

        /// <summary>
        /// Column widths: 3+4+1+5+1+64+25+127+10 = 240. Reordering the appends shifts every later
        /// column.
        /// </summary>
        public override string ToString()
        {

            string Texto = "";
            //session.1 bank, 9(03)
            Texto += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(Controle_Codigo_BB, 3);
            //BatchRecord.Number, 9(04)
            Texto += CALTARIX.Std.Funcoes.Textos.Pegar_Numero_Largura_Fixa(Controle_Lote, 0, 4, '0');
            //Record.Type, 9(01)
            Texto += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(Controle_Registro, 1);
            //Segment.Number, 9(05)
            Texto += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myServico_Registro_Lote.ToString(), 5, '0', CALTARIX.Std.Funcoes.Textos.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            //Segment, 9(01)
            Texto += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(Servico_Segmento, 1);
            //Validation [.], X(64)
            Texto += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myAutenticacao, 64, ' ', CALTARIX.Std.Funcoes.Textos.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            //BankingCtrl[.], X(25)
            Texto += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myControle_Bancario, 25, ' ', CALTARIX.Std.Funcoes.Textos.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            //Bit Value [Reserved], X(127)
            Texto += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myReservado, 127, ' ', CALTARIX.Std.Funcoes.Textos.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            //Ocorrency, X(10)
            Texto += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myOcorrencias, 10);

            return CALTARIX.Std.Funcoes.Textos.Remover_Acentos(Texto);
        }
    }
}
