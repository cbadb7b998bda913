/*
 * Serializes one "W" detail record carrying complementary information to a fixed-width line. The
 * bank, lot and record-type columns come from clsControle, followed by the sequence number and
 * segment letter. Two 80-column free-text fields, a fixed tax identifier with a 50-column
 * complement, a reserved slot and occurrences come next. ToString builds the line in a set column
 * order and passes it through Remover_Acentos. The column widths add up to 240.
 */
using static CALTARIX.Std.Funcoes.Textos;
using Funcoes = CALTARIX.Std.Funcoes;

namespace CALTARIX.Bancario.CNAB.BB.SISPAG.C240
{
    /// <summary>
    /// The first three output columns are read from the Controle_ members of clsControle.
    /// </summary>
    public class clsSegmento_W : clsControle
    {
        /// <summary>
        /// Defaults to 1 and is written as text padded with '0' to the 5-column sequence slot.
        /// </summary>
        private int myServico_Registro_Lote = 1;
        public int Servico_Numero_Registro
        {
            get
            {
                return myServico_Registro_Lote;
            }

            set
            {
                myServico_Registro_Lote = value;
            }
        }

        /// <summary>
        /// Constant "W", exposed through a read-only property.
        /// </summary>
        private const string myServico_Segmento = "W";
        public string Servico_Segmento
        {
            get
            {
                return myServico_Segmento;
            }
        }

        //Bit Value (Operational Information), 9(01)
        private int myComplemento_Registro;
        /// <summary>
        /// Written by Pegar_Numero_Largura_Fixa with 0 and 1 and no fill argument, into a single
        /// column. Any value of 10 or more has more digits than the slot.
        /// </summary>
        public int Complemento_Registro
        {
            get { return myComplemento_Registro; }
            set { myComplemento_Registro = value; }
        }

        //Additional Information [Identifier], X(01)
        private string myIdentifica_Infos_1_2 = string.Empty;
        /// <summary>
        /// Takes one column. The empty default relies on the helper to fill it.
        /// </summary>
        public string Identifica_Infos_1_2
        {
            get { return myIdentifica_Infos_1_2; }
            set { myIdentifica_Infos_1_2 = value; }
        }

        //Additional Information, X(80)
        private string myInfo_Complementar_1 = string.Empty;
        /// <summary>
        /// This field and Info_Complementar_2 are each filled to 80 columns with ' ' on the
        /// Esquerda side.
        /// </summary>
        public string Info_Complementar_1
        {
            get { return myInfo_Complementar_1; }
            set { myInfo_Complementar_1 = value; }
        }

        //Additional Information, X(80)
        private string myInfo_Complementar_2 = string.Empty;
        public string Info_Complementar_2
        {
            get { return myInfo_Complementar_2; }
            set { myInfo_Complementar_2 = value; }
        }

        // '01' é constante para este segmento
        private const string myInfo_Complementar_3_Identificacao_Tributo = "01";
        /// <summary>
        /// Read-only and always "01". It is written into a 2-column slot, so the identifier is the
        /// same for every instance.
        /// </summary>
        public string Info_Complementar_3_Identificacao_Tributo
        {
            get { return myInfo_Complementar_3_Identificacao_Tributo; }
        }

        /// <summary>
        /// Filled to 50 columns with ' ' on the Esquerda side, directly after the constant "01".
        /// </summary>
        private string myInfo_Complementar_3_Complemento_Tributo = string.Empty;
        public string Info_Complementar_3_Complemento_Tributo
        {
            get { return myInfo_Complementar_3_Complemento_Tributo; }
            set { myInfo_Complementar_3_Complemento_Tributo = value; }
        }

        //Bit Value (Reserved), X(02)
        private string myReservado = string.Empty;
        /// <summary>
        /// Two reserved columns, filled with ' ' on the Esquerda side.
        /// </summary>
        public string Reservado
        {
            get { return myReservado; }
            set { myReservado = value; }
        }

        //Occurrence, X(10)
        private string myOcorrencias = string.Empty;
        /// <summary>
        /// The last 10 columns of the line.
        /// </summary>
        public string Ocorrencias
        {
            get { return myOcorrencias; }
            set { myOcorrencias = value; }
        }

        /// <summary>
        /// Column widths: 3+4+1+5+1+1+1+80+80+2+50+2+10 = 240. Each append depends on the ones
        /// before it for its position.
        /// </summary>
        public override string ToString()
        {
            string Texto = "";

            //session.1 banco, 9(03)
            Texto += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(Controle_Codigo_BB, 3);
            //BatchRecord.Number, 9(04)
            Texto += CALTARIX.Std.Funcoes.Textos.Pegar_Numero_Largura_Fixa(Controle_Lote, 0, 4, '0');
            //Record.Type, 9(01)
            Texto += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(Controle_Registro, 1);
            //Number, 9(05)
            Texto += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myServico_Registro_Lote.ToString(), 5, '0', CALTARIX.Std.Funcoes.Textos.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            //Segment, 9(01)
            Texto += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(Servico_Segmento, 1);
            //Bit Value (Operational Information), 9(01)
            Texto += CALTARIX.Std.Funcoes.Textos.Pegar_Numero_Largura_Fixa(myComplemento_Registro, 0, 1);
            //Add[Tyep], X(01)
            Texto += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myIdentifica_Infos_1_2, 1);
            //Add[Piece1], X(80)
            Texto += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myInfo_Complementar_1, 80, ' ', CALTARIX.Std.Funcoes.Textos.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            //Add[Piece2], X(80)
            Texto += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myInfo_Complementar_2, 80, ' ', CALTARIX.Std.Funcoes.Textos.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            //Add[TributaryId], X(02)
            Texto += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myInfo_Complementar_3_Identificacao_Tributo, 2);
            //Add[TributaryInf], X(50)
            Texto += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myInfo_Complementar_3_Complemento_Tributo, 50, ' ', CALTARIX.Std.Funcoes.Textos.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            //BitValue[reserved], X(02)
            Texto += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myReservado, 2, ' ', CALTARIX.Std.Funcoes.Textos.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            //Occurrence, X(10)
            Texto += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myOcorrencias, 10);

            // Strips accents from the free-text fields as part of the whole line, after all
            // columns are joined.
            return CALTARIX.Std.Funcoes.Textos.Remover_Acentos(Texto);
        }

    }
}
