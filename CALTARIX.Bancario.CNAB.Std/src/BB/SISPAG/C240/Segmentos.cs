/*
 * Builds fixed-width text lines for payment records. clsSegmento_O and clsSegmento_W each hold one
 * record in plain properties. Their ToString starts with the Controle_Codigo_BB, Controle_Lote and
 * Controle_Registro values inherited from clsControle, then adds the record number, the segment
 * letter and the record's own fields. clsSegmento_W1 holds a smaller field group with none of
 * those inherited header values. Every ToString appends its fields in a fixed order, sizes each
 * one through the Funcoes.Texto helpers, and passes the joined text once through Remover_Acentos.
 * Instances share no state: a caller sets the properties and then calls ToString.
 */
using System;

namespace CALTARIX.Bancario.CNAB.Std.BB.SISPAG.C240
{
    /// <summary>
    /// Segmento "O" do TEDOC - Tributos
    /// </summary>
    public class clsSegmento_O : clsControle
    {
        /// <summary>
        /// Record number written as five characters right after the header. It starts at 1, so a
        /// record whose number is never assigned is still written as number 1 rather than 0.
        /// </summary>
        private int myServico_Registro_Lote = 1;

        /// <summary>
        /// The segment letter is a constant exposed only through a getter, so every clsSegmento_O
        /// line carries the same letter in its one segment position.
        /// </summary>
        private const string myServico_Segmento = "O";
        /// <summary>
        /// Both movement fields are enums, and ToString writes their integer values, not their
        /// names. The type gets one position, so only values 0 to 9 turn into a one-digit text.
        /// </summary>
        private clsTipos_Enum.eTipo_Movimento myServico_Movimento_Tipo;
        private clsTipos_Enum.eCodigo_Instrucao_Movimento myServico_Movimento_Codigo;

        /// <summary>
        /// The string fields start as empty text rather than null, so an instance whose setters are
        /// never called still hands real strings to the width helpers.
        /// </summary>
        private string myPagamento_Codigo_Barras = String.Empty;
        private string myPagamento_Nome_Concessionaria = String.Empty;
        /// <summary>
        /// Unset dates stay at DateTime.MinValue. They are still formatted with ddMMyyyy, so an
        /// unset date still fills its eight positions.
        /// </summary>
        private DateTime myPagamento_Data_Vencimento = DateTime.MinValue;
        private DateTime myPagamento_Data_Pagamento = DateTime.MinValue;
        /// <summary>
        /// The payment amount is a decimal and is written through the numeric helper with 2 as the
        /// second argument. The whole-number fields pass 0 there.
        /// </summary>
        private decimal myPagamento_Valor_Pagamento;

        private string mySeu_Numero = String.Empty;
        private string myNosso_Numero = String.Empty;
        /// <summary>
        /// Written into 68 positions near the end of the line, with ' ' as the fill and Esquerda as
        /// the side, the same call shape as the concessionaire name.
        /// </summary>
        private string myCNAB = String.Empty;
        /// <summary>
        /// Written into the last 10 positions of the line through the two-argument overload.
        /// </summary>
        private string myOcorrencias = String.Empty;

        public clsSegmento_O()
        {

        }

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
        
        public string Servico_Segmento
        {
            get
            {
                return myServico_Segmento;
            }
        }

        public clsTipos_Enum.eTipo_Movimento Servico_Movimento_Tipo
        {
            get
            {
                return myServico_Movimento_Tipo;
            }
            set
            {
                myServico_Movimento_Tipo = value;
            }
        }

        public clsTipos_Enum.eCodigo_Instrucao_Movimento Servico_Movimento_Codigo
        {
            get
            {
                return myServico_Movimento_Codigo;
            }
            set
            {
                myServico_Movimento_Codigo = value;
            }
        }

        public string Pagamento_Codigo_Barras
        {
            get
            {
                return myPagamento_Codigo_Barras;
            }
            set
            {
                myPagamento_Codigo_Barras = value;
            }
        }

        public string Pagamento_Nome_Concessionaria
        {
            get
            {
                return myPagamento_Nome_Concessionaria;
            }
            set
            {
                myPagamento_Nome_Concessionaria = value;
            }
        }

        public DateTime Pagamento_Data_Vencimento
        {
            get
            {
                return myPagamento_Data_Vencimento;
            }
            set
            {
                myPagamento_Data_Vencimento = value;
            }
        }

        public DateTime Pagamento_Data_Pagamento
        {
            get
            {
                return myPagamento_Data_Pagamento;
            }
            set
            {
                myPagamento_Data_Pagamento = value;
            }
        }

        public decimal Pagamento_Valor_Pagamento
        {
            get
            {
                return myPagamento_Valor_Pagamento;
            }
            set
            {
                myPagamento_Valor_Pagamento = value;
            }
        }

        public string Seu_Numero
        {
            get
            {
                return mySeu_Numero;
            }
            set
            {
                mySeu_Numero = value;
            }
        }

        public string Nosso_Numero
        {
            get
            {
                return myNosso_Numero;
            }
            set
            {
                myNosso_Numero = value;
            }
        }

        public string CNAB
        {
            get
            {
                return myCNAB;
            }
            set
            {
                myCNAB = value;
            }
        }

        public string Ocorrencias
        {
            get
            {
                return myOcorrencias;
            }
            set
            {
                myOcorrencias = value;
            }
        }      

        /// <summary>
        /// The widths passed sum to 240. That is 17 for the header part (3+4+1+5+1+1+2), 90 for the
        /// barcode, the name and the two dates (44+30+8+8), 55 for the amount and the two numbers
        /// (15+20+20), and 78 for CNAB and Ocorrencias (68+10).
        /// </summary>
        public override string ToString()
        {
            string lRetorno;

            lRetorno = "";
            // The first three values come from the clsControle base. Controle_Lote goes through
            // the numeric helper with 0 as its second argument and '0' as its fill, across four
            // positions.
            lRetorno = lRetorno + Funcoes.Texto.Pegar_Texto_Largura_Fixa(Controle_Codigo_BB, 3);
            lRetorno = lRetorno + Funcoes.Texto.Pegar_Numero_Largura_Fixa(Controle_Lote, 0, 4, '0');
            lRetorno = lRetorno + Funcoes.Texto.Pegar_Texto_Largura_Fixa(Controle_Registro, 1);
            // The record number is turned into text first and then sized to five positions with a
            // '0' fill, instead of going through the numeric helper.
            lRetorno = lRetorno + Funcoes.Texto.Pegar_Texto_Largura_Fixa(myServico_Registro_Lote.ToString(), 5, '0', Funcoes.Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            lRetorno = lRetorno + Funcoes.Texto.Pegar_Texto_Largura_Fixa(Servico_Segmento, 1);
            // The enum is cast to int and turned into text. A value of 10 or more gives two
            // characters for a one-position field.
            lRetorno = lRetorno + Funcoes.Texto.Pegar_Texto_Largura_Fixa(((int) Servico_Movimento_Tipo).ToString(), 1);
            // The instruction code's integer value is zero filled on the left to 2
            // positions.
            lRetorno = lRetorno + Funcoes.Texto.Pegar_Texto_Largura_Fixa(((int) myServico_Movimento_Codigo).ToString(), 2, '0', Funcoes.Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);

            // The barcode and both number fields use the two-argument overload, with no explicit
            // fill character or side, unlike the name and CNAB fields.
            lRetorno = lRetorno + Funcoes.Texto.Pegar_Texto_Largura_Fixa(myPagamento_Codigo_Barras, 44);
            lRetorno = lRetorno + Funcoes.Texto.Pegar_Texto_Largura_Fixa(myPagamento_Nome_Concessionaria, 30, ' ', Funcoes.Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            // Each ddMMyyyy date gives exactly eight characters, so the two dates together always
            // take 16 positions without any width helper.
            lRetorno = lRetorno + myPagamento_Data_Vencimento.ToString("ddMMyyyy");
            lRetorno = lRetorno + myPagamento_Data_Pagamento.ToString("ddMMyyyy");

            // The amount takes 15 positions with 2 as the second argument, the same call shape
            // clsSegmento_N8_DARJ uses for its four amounts.
            lRetorno = lRetorno + Funcoes.Texto.Pegar_Numero_Largura_Fixa(myPagamento_Valor_Pagamento, 2, 15, '0');
            lRetorno = lRetorno + Funcoes.Texto.Pegar_Texto_Largura_Fixa(mySeu_Numero, 20);
            lRetorno = lRetorno + Funcoes.Texto.Pegar_Texto_Largura_Fixa(myNosso_Numero, 20);

            lRetorno = lRetorno + Funcoes.Texto.Pegar_Texto_Largura_Fixa(myCNAB, 68, ' ', Funcoes.Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            lRetorno = lRetorno + Funcoes.Texto.Pegar_Texto_Largura_Fixa(myOcorrencias, 10);

            // Accent removal runs once, on the finished 240-position text, after every field has
            // already been sized, not on each field separately.
            return Funcoes.Texto.Remover_Acentos(lRetorno);
        }
    }

    /// <summary>
    /// Segmento "W" do TEDOC - Tributos
    /// </summary>
    public class clsSegmento_W : clsControle
    {
        /// <summary>
        /// Same default of 1 as in clsSegmento_O, so an unassigned record is written as number 1.
        /// </summary>
        private int myServico_Registro_Lote = 1;

        private const string myServico_Segmento = "W";
        /// <summary>
        /// Written through the numeric helper into a single position, so only values 0 to 9 have a
        /// single digit.
        /// </summary>
        private int myComplemento_Registro;

        /// <summary>
        /// Written as one position right after Complemento_Registro and ahead of the two
        /// 80-position information texts.
        /// </summary>
        private string myIdentifica_Infos_1_2 = String.Empty;
        private string myInfo_Complementar_1 = String.Empty;
        private string myInfo_Complementar_2 = String.Empty;

        /// <summary>
        /// This holds the same two-character value as the Identificador_Tributo constant of
        /// clsSegmento_W1.
        /// </summary>
        private const string myInfo_Complementar_3_Identificacao_Tributo = "01";
        private string myInfo_Complementar_3_Complemento_Tributo = String.Empty;
        
        /// <summary>
        /// Given two positions with ' ' as the fill and Esquerda as the side, just before the 10
        /// positions of Ocorrencias.
        /// </summary>
        private string myReservado = String.Empty;
        private string myOcorrencias = String.Empty;

        public clsSegmento_W()
        {

        }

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
        
        public string Servico_Segmento
        {
            get
            {
                return myServico_Segmento;
            }
        }

        public int Complemento_Registro
        {
            get
            {
                return myComplemento_Registro;
            }
            set
            {
                myComplemento_Registro = value;
            }
        }

        public string Identifica_Infos_1_2
        {
            get
            {
                return myIdentifica_Infos_1_2;
            }
            set
            {
                myIdentifica_Infos_1_2 = value;
            }
        }

        public string Info_Complementar_1
        {
            get
            {
                return myInfo_Complementar_1;
            }
            set
            {
                myInfo_Complementar_1 = value;
            }
        }

        public string Info_Complementar_2
        {
            get
            {
                return myInfo_Complementar_2;
            }
            set
            {
                myInfo_Complementar_2 = value;
            }
        }

        public string Info_Complementar_3_Identificacao_Tributo
        {
            get
            {
                return myInfo_Complementar_3_Identificacao_Tributo;
            }
        }

        public string Info_Complementar_3_Complemento_Tributo
        {
            get
            {
                return myInfo_Complementar_3_Complemento_Tributo;
            }
            set
            {
                myInfo_Complementar_3_Complemento_Tributo = value;
            }
        }

        public string Reservado
        {
            get
            {
                return myReservado;
            }
            set
            {
                myReservado = value;
            }
        }

        public string Ocorrencias
        {
            get
            {
                return myOcorrencias;
            }
            set
            {
                myOcorrencias = value;
            }
        }        

        /// <summary>
        /// Widths are 3,4,1,5,1 for the header part, then 1,1,80,80,2,50,2,10. The two 80-position
        /// texts and the 50-position complement are space filled on the Esquerda side.
        /// </summary>
        public override string ToString()
        {
            // The header part takes 14 positions (3+4+1+5+1) and the payload takes 226
            // (1+1+80+80+2+50+2+10), for a total of 240, the same as clsSegmento_O.
            string lRetorno;

            lRetorno = "";
            lRetorno = lRetorno + Funcoes.Texto.Pegar_Texto_Largura_Fixa(Controle_Codigo_BB, 3);
            lRetorno = lRetorno + Funcoes.Texto.Pegar_Numero_Largura_Fixa(Controle_Lote, 0, 4, '0');
            lRetorno = lRetorno + Funcoes.Texto.Pegar_Texto_Largura_Fixa(Controle_Registro, 1);
            lRetorno = lRetorno + Funcoes.Texto.Pegar_Texto_Largura_Fixa(myServico_Registro_Lote.ToString(), 5, '0', Funcoes.Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            lRetorno = lRetorno + Funcoes.Texto.Pegar_Texto_Largura_Fixa(myServico_Segmento, 1);
            // The numeric helper is called here with three arguments and no fill character, unlike
            // Controle_Lote two lines above.
            lRetorno = lRetorno + Funcoes.Texto.Pegar_Numero_Largura_Fixa(myComplemento_Registro, 0, 1);
            lRetorno = lRetorno + Funcoes.Texto.Pegar_Texto_Largura_Fixa(myIdentifica_Infos_1_2, 1);
            lRetorno = lRetorno + Funcoes.Texto.Pegar_Texto_Largura_Fixa(myInfo_Complementar_1, 80, ' ', Funcoes.Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            lRetorno = lRetorno + Funcoes.Texto.Pegar_Texto_Largura_Fixa(myInfo_Complementar_2, 80, ' ', Funcoes.Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);

            // The "01" identifier is a constant with no setter, so callers can only vary the
            // 50-position complement that follows it.
            lRetorno = lRetorno + Funcoes.Texto.Pegar_Texto_Largura_Fixa(myInfo_Complementar_3_Identificacao_Tributo, 2);
            lRetorno = lRetorno + Funcoes.Texto.Pegar_Texto_Largura_Fixa(myInfo_Complementar_3_Complemento_Tributo, 50, ' ', Funcoes.Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            
            lRetorno = lRetorno + Funcoes.Texto.Pegar_Texto_Largura_Fixa(myReservado, 2, ' ', Funcoes.Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            lRetorno = lRetorno + Funcoes.Texto.Pegar_Texto_Largura_Fixa(myOcorrencias, 10);

            // As in clsSegmento_O, accent removal runs on the whole joined text after every width
            // has been applied.
            return Funcoes.Texto.Remover_Acentos(lRetorno);
        }
    }

    /// <summary>
    /// Estrutura do Registro W Posição 143 até 240 - DETALHE (DTP)
    /// </summary>
    public class clsSegmento_W1
    {
        /// <summary>
        /// This class does not derive from clsControle, so its text begins with this constant and
        /// carries no Controle_ header values. ToString appends the constant without the width
        /// helper and relies on its two-character length.
        /// </summary>
        private const string myIdentificador_Tributo = "01";
        /// <summary>
        /// Written as the enum's integer value turned into text, sized to six positions with a ' '
        /// fill. The enum's names never reach the output.
        /// </summary>
        private clsTipos_Enum.eCodigo_Receita_Tributo myCodigo_Receita_Tributo;
        private string myTipo_Identificacao_Contribuinte = String.Empty;
        private string myIdentificacao_Contribuinte = String.Empty;
        private string myIdentificador_FGTS = String.Empty;
        private string myLacre_Conectividade_Social = String.Empty;
        private string myDigito_Lacre_Conectividade_Social = String.Empty;
        /// <summary>
        /// Appended exactly as given, with no width helper, so its length decides how long the
        /// whole text is.
        /// </summary>
        private string myReservado = String.Empty;

        public clsSegmento_W1()
        {

        }

        public string Identificador_Tributo
        {
            get
            {
                return myIdentificador_Tributo;
            }
        }

        public clsTipos_Enum.eCodigo_Receita_Tributo Codigo_Receita_Tributo
        {
            get
            {
                return myCodigo_Receita_Tributo;
            }
            set
            {
                myCodigo_Receita_Tributo = value;
            }
        }

        public string Tipo_Identificacao_Contribuinte
        {
            get
            {
                return myTipo_Identificacao_Contribuinte;
            }
            set
            {
                myTipo_Identificacao_Contribuinte = value;
            }
        }

        public string Identificacao_Contribuinte
        {
            get
            {
                return myIdentificacao_Contribuinte;
            }
            set
            {
                myIdentificacao_Contribuinte = value;
            }
        }

        public string Identificador_FGTS
        {
            get
            {
                return myIdentificador_FGTS;
            }
            set
            {
                myIdentificador_FGTS = value;
            }
        }

        public string Lacre_Conectividade_Social
        {
            get
            {
                return myLacre_Conectividade_Social;
            }
            set
            {
                myLacre_Conectividade_Social = value;
            }
        }

        public string Digito_Lacre_Conectividade_Social
        {
            get
            {
                return myDigito_Lacre_Conectividade_Social;
            }
            set
            {
                myDigito_Lacre_Conectividade_Social = value;
            }
        }

        public string Reservado
        {
            get
            {
                return myReservado;
            }
            set
            {
                myReservado = value;
            }
        }

        /// <summary>
        /// The fixed parts add up to 51 positions (2+6+2+14+16+9+2). Reservado follows with no
        /// sizing, so the total is 51 plus the length of Reservado: 51 when it is left empty.
        /// </summary>
        public override string ToString()
        {
            string lRetorno;

            lRetorno = "";
            lRetorno = lRetorno + myIdentificador_Tributo;

            lRetorno = lRetorno + Funcoes.Texto.Pegar_Texto_Largura_Fixa(((int) myCodigo_Receita_Tributo).ToString(), 6, ' ', Funcoes.Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            lRetorno = lRetorno + Funcoes.Texto.Pegar_Texto_Largura_Fixa(myTipo_Identificacao_Contribuinte, 2, ' ', Funcoes.Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            // The contributor identification is free text in 14 positions. Unlike the
            // clsSegmento_N classes, it does not go through the numeric helper.
            lRetorno = lRetorno + Funcoes.Texto.Pegar_Texto_Largura_Fixa(myIdentificacao_Contribuinte, 14, ' ', Funcoes.Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            lRetorno = lRetorno + Funcoes.Texto.Pegar_Texto_Largura_Fixa(myIdentificador_FGTS, 16, ' ', Funcoes.Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            lRetorno = lRetorno + Funcoes.Texto.Pegar_Texto_Largura_Fixa(myLacre_Conectividade_Social, 9, ' ', Funcoes.Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            lRetorno = lRetorno + Funcoes.Texto.Pegar_Texto_Largura_Fixa(myDigito_Lacre_Conectividade_Social, 2, ' ', Funcoes.Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);

            lRetorno = lRetorno + myReservado;

            // Accent removal covers Reservado too, since it runs on the joined text.
            return Funcoes.Texto.Remover_Acentos(lRetorno);
        }
    }
}
