/*
 * Formats four groups of tax payment fields as fixed-width text. Each class keeps its values in
 * plain properties, and its ToString appends them in a fixed order, sizes each through the Texto
 * helpers, and strips accents from the joined result. clsSegmento_N5_IPVA and clsSegmento_N6_DPVAT
 * have identical fields and layouts. clsSegmento_N7_Licenciamento adds a one-position
 * Opcao_Retirada and narrows CNAB by one, which keeps the same total width. clsSegmento_N8_DARJ
 * has its own layout, with four decimal amounts and two dates. None of the classes derives from
 * clsControle, so each text holds only the group's own fields.
 */
using System;
using CALTARIX.Funcoes;

namespace CALTARIX.Bancario.CNAB.Std.BB.SISPAG.C240
{
    /// <summary>
    /// Grupo de IPVA do Segmento N
    /// </summary>
    public class clsSegmento_N5_IPVA
    {
        /// <summary>
        /// Written as text into six positions with a ' ' fill, not through the numeric helper, so
        /// it can hold any characters.
        /// </summary>
        private string myReceita = String.Empty;
        /// <summary>
        /// Stored here as a plain int, while clsSegmento_N8_DARJ uses an enum for the same property
        /// name. Both are written as two positions with a '0' fill.
        /// </summary>
        private int myTipo_Identificacao_Contribuinte;
        /// <summary>
        /// Written through the numeric helper with 0 as the second argument into 14 positions with
        /// a '0' fill.
        /// </summary>
        private int myIdentificacao_Contribuinte;
        private string myCodigo_Identificacao_Tributo = String.Empty;
        /// <summary>
        /// Takes four positions with a '0' fill, written right after the two-position tax code.
        /// </summary>
        private int myExercicio;
        /// <summary>
        /// Takes nine positions. Novo_Renavan, further down, gets twelve.
        /// </summary>
        private int myRenavan;
        /// <summary>
        /// Written through the two-argument overload into two positions, with no explicit fill or
        /// side.
        /// </summary>
        private string myUF = String.Empty;
        private int myCodigo_Municipio;
        /// <summary>
        /// Written through the two-argument overload into seven positions, followed by the
        /// one-position Opcao_Pagamento.
        /// </summary>
        private string myPlaca_Veiculo = String.Empty;
        private string myOpcao_Pagamento = String.Empty;
        private int myNovo_Renavan;
        /// <summary>
        /// Last field of the group, given 55 positions with a ' ' fill and Esquerda as the side.
        /// </summary>
        private string myCNAB = String.Empty;

        public clsSegmento_N5_IPVA()
        {

        }

        public string Receita
        {
            get
            {
                return myReceita;
            }
            set
            {
                myReceita = value;
            }
        }

        public int Tipo_Identificacao_Contribuinte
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

        public int Identificacao_Contribuinte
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

        public string Codigo_Identificacao_Tributo
        {
            get
            {
                return myCodigo_Identificacao_Tributo;
            }
            set
            {
                myCodigo_Identificacao_Tributo = value;
            }
        }

        public int Exercicio
        {
            get
            {
                return myExercicio;
            }
            set
            {
                myExercicio = value;
            }
        }

        public int Renavan
        {
            get
            {
                return myRenavan;
            }
            set
            {
                myRenavan = value;
            }
        }

        public string UF
        {
            get
            {
                return myUF;
            }
            set
            {
                myUF = value;
            }
        }

        public int Codigo_Municipio
        {
            get
            {
                return myCodigo_Municipio;
            }
            set
            {
                myCodigo_Municipio = value;
            }
        }

        public string Placa_Veiculo
        {
            get
            {
                return myPlaca_Veiculo;
            }
            set
            {
                myPlaca_Veiculo = value;
            }
        }

        public string Opcao_Pagamento
        {
            get
            {
                return myOpcao_Pagamento;
            }
            set
            {
                myOpcao_Pagamento = value;
            }
        }

        public int Novo_Renavan 
        {
            get
            {
                return myNovo_Renavan;
            }
            set
            {
                myNovo_Renavan = value;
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

        /// <summary>
        /// The widths sum to 119: 6+2+14+2+4+9+2+5+7+1+12+55.
        /// </summary>
        public override string ToString()
        {
            string lRetorno;

            lRetorno = "";
            lRetorno = lRetorno + Texto.Pegar_Texto_Largura_Fixa(myReceita, 6, ' ', Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            lRetorno = lRetorno + Texto.Pegar_Numero_Largura_Fixa(myTipo_Identificacao_Contribuinte, 0, 2, '0');
            // The int is sized through the numeric helper, not turned into text first as
            // clsSegmento_N8_DARJ does with Origem.
            lRetorno = lRetorno + Texto.Pegar_Numero_Largura_Fixa(myIdentificacao_Contribuinte, 0, 14, '0');
            lRetorno = lRetorno + Texto.Pegar_Texto_Largura_Fixa(myCodigo_Identificacao_Tributo, 2, ' ', Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            lRetorno = lRetorno + Texto.Pegar_Numero_Largura_Fixa(myExercicio, 0, 4, '0');
            lRetorno = lRetorno + Texto.Pegar_Numero_Largura_Fixa(myRenavan, 0, 9, '0');
            lRetorno = lRetorno + Texto.Pegar_Texto_Largura_Fixa(myUF, 2);
            lRetorno = lRetorno + Texto.Pegar_Numero_Largura_Fixa(myCodigo_Municipio, 0, 5, '0');
            lRetorno = lRetorno + Texto.Pegar_Texto_Largura_Fixa(myPlaca_Veiculo, 7);
            lRetorno = lRetorno + Texto.Pegar_Texto_Largura_Fixa(myOpcao_Pagamento, 1);
            // Novo_Renavan is placed after Opcao_Pagamento and before CNAB. In
            // clsSegmento_N7_Licenciamento, Opcao_Retirada sits between those two.
            lRetorno = lRetorno + Texto.Pegar_Numero_Largura_Fixa(myNovo_Renavan, 0, 12, '0');        
            lRetorno = lRetorno + Texto.Pegar_Texto_Largura_Fixa(myCNAB, 55, ' ', Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);

            // Accent removal runs once, on the joined text, after every field has been sized.
            return Texto.Remover_Acentos(lRetorno);
        }
    }

    /// <summary>
    /// Grupo DPVAT do Segmento N
    /// </summary>
    public class clsSegmento_N6_DPVAT
    {
        /// <summary>
        /// Fields and layout match clsSegmento_N5_IPVA one for one. The two classes share no code,
        /// so a change to one layout must be repeated in the other by hand.
        /// </summary>
        private string myReceita = String.Empty;
        private int myTipo_Identificacao_Contribuinte;
        private int myIdentificacao_Contribuinte;
        private string myCodigo_Identificacao_Tributo = String.Empty;
        private int myExercicio;
        private int myRenavan;
        private string myUF = String.Empty;
        private int myCodigo_Municipio;
        private string myPlaca_Veiculo = String.Empty;
        private string myOpcao_Pagamento = String.Empty;
        private int myNovo_Renavan;
        /// <summary>
        /// Given 55 positions, the same as in clsSegmento_N5_IPVA.
        /// </summary>
        private string myCNAB = String.Empty;

        public clsSegmento_N6_DPVAT()
        {

        }

        public string Receita
        {
            get
            {
                return myReceita;
            }
            set
            {
                myReceita = value;
            }
        }

        public int Tipo_Identificacao_Contribuinte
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

        public int Identificacao_Contribuinte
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

        public string Codigo_Identificacao_Tributo
        {
            get
            {
                return myCodigo_Identificacao_Tributo;
            }
            set
            {
                myCodigo_Identificacao_Tributo = value;
            }
        }

        public int Exercicio
        {
            get
            {
                return myExercicio;
            }
            set
            {
                myExercicio = value;
            }
        }

        public int Renavan
        {
            get
            {
                return myRenavan;
            }
            set
            {
                myRenavan = value;
            }
        }

        public string UF
        {
            get
            {
                return myUF;
            }
            set
            {
                myUF = value;
            }
        }

        public int Codigo_Municipio
        {
            get
            {
                return myCodigo_Municipio;
            }
            set
            {
                myCodigo_Municipio = value;
            }
        }

        public string Placa_Veiculo
        {
            get
            {
                return myPlaca_Veiculo;
            }
            set
            {
                myPlaca_Veiculo = value;
            }
        }

        public string Opcao_Pagamento
        {
            get
            {
                return myOpcao_Pagamento;
            }
            set
            {
                myOpcao_Pagamento = value;
            }
        }

        public int Novo_Renavan 
        {
            get
            {
                return myNovo_Renavan;
            }
            set
            {
                myNovo_Renavan = value;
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

        /// <summary>
        /// The widths sum to 119, the same order and sizes as clsSegmento_N5_IPVA:
        /// 6+2+14+2+4+9+2+5+7+1+12+55.
        /// </summary>
        public override string ToString()
        {
            string lRetorno;

            lRetorno = "";
            lRetorno = lRetorno + Texto.Pegar_Texto_Largura_Fixa(myReceita, 6, ' ', Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            lRetorno = lRetorno + Texto.Pegar_Numero_Largura_Fixa(myTipo_Identificacao_Contribuinte, 0, 2, '0');
            lRetorno = lRetorno + Texto.Pegar_Numero_Largura_Fixa(myIdentificacao_Contribuinte, 0, 14, '0');
            lRetorno = lRetorno + Texto.Pegar_Texto_Largura_Fixa(myCodigo_Identificacao_Tributo, 2, ' ', Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            lRetorno = lRetorno + Texto.Pegar_Numero_Largura_Fixa(myExercicio, 0, 4, '0');
            lRetorno = lRetorno + Texto.Pegar_Numero_Largura_Fixa(myRenavan, 0, 9, '0');
            lRetorno = lRetorno + Texto.Pegar_Texto_Largura_Fixa(myUF, 2);
            lRetorno = lRetorno + Texto.Pegar_Numero_Largura_Fixa(myCodigo_Municipio, 0, 5, '0');
            lRetorno = lRetorno + Texto.Pegar_Texto_Largura_Fixa(myPlaca_Veiculo, 7);
            lRetorno = lRetorno + Texto.Pegar_Texto_Largura_Fixa(myOpcao_Pagamento, 1);
            lRetorno = lRetorno + Texto.Pegar_Numero_Largura_Fixa(myNovo_Renavan, 0, 12, '0');        
            lRetorno = lRetorno + Texto.Pegar_Texto_Largura_Fixa(myCNAB, 55, ' ', Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);

            // As in the other groups, accent removal runs on the finished text.
            return Texto.Remover_Acentos(lRetorno);
        }
    }

    /// <summary>
    /// Grupo de Licenciamento do Segmento N
    /// </summary>
    public class clsSegmento_N7_Licenciamento
    {
        private string myReceita = String.Empty;
        private int myTipo_Identificacao_Contribuinte;
        private int myIdentificacao_Contribuinte;
        private string myCodigo_Identificacao_Tributo = String.Empty;
        private int myExercicio;
        private int myRenavan;
        private string myUF = String.Empty;
        private int myCodigo_Municipio;
        private string myPlaca_Veiculo = String.Empty;
        private string myOpcao_Pagamento = String.Empty;
        /// <summary>
        /// The one field that clsSegmento_N5_IPVA and clsSegmento_N6_DPVAT lack. It is written as a
        /// single position right after Opcao_Pagamento.
        /// </summary>
        private string myOpcao_Retirada = String.Empty;
        private int myNovo_Renavan;
        /// <summary>
        /// Given 54 positions instead of 55, which offsets the extra position taken by
        /// Opcao_Retirada.
        /// </summary>
        private string myCNAB = String.Empty;

        public clsSegmento_N7_Licenciamento()
        {

        }

        public string Receita
        {
            get
            {
                return myReceita;
            }
            set
            {
                myReceita = value;
            }
        }

        public int Tipo_Identificacao_Contribuinte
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

        public int Identificacao_Contribuinte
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

        public string Codigo_Identificacao_Tributo
        {
            get
            {
                return myCodigo_Identificacao_Tributo;
            }
            set
            {
                myCodigo_Identificacao_Tributo = value;
            }
        }

        public int Exercicio
        {
            get
            {
                return myExercicio;
            }
            set
            {
                myExercicio = value;
            }
        }

        public int Renavan
        {
            get
            {
                return myRenavan;
            }
            set
            {
                myRenavan = value;
            }
        }

        public string UF
        {
            get
            {
                return myUF;
            }
            set
            {
                myUF = value;
            }
        }

        public int Codigo_Municipio
        {
            get
            {
                return myCodigo_Municipio;
            }
            set
            {
                myCodigo_Municipio = value;
            }
        }

        public string Placa_Veiculo
        {
            get
            {
                return myPlaca_Veiculo;
            }
            set
            {
                myPlaca_Veiculo = value;
            }
        }

        public string Opcao_Pagamento
        {
            get
            {
                return myOpcao_Pagamento;
            }
            set
            {
                myOpcao_Pagamento = value;
            }
        }

        public string Opcao_Retirada
        {
            get
            {
                return myOpcao_Retirada;
            }
            set
            {
                myOpcao_Retirada = value;
            }
        }

        public int Novo_Renavan 
        {
            get
            {
                return myNovo_Renavan;
            }
            set
            {
                myNovo_Renavan = value;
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

        /// <summary>
        /// The widths sum to 119: 6+2+14+2+4+9+2+5+7+1+1+12+54. That matches the other two vehicle
        /// groups even with the added field.
        /// </summary>
        public override string ToString()
        {
            string lRetorno;

            lRetorno = "";
            lRetorno = lRetorno + Texto.Pegar_Texto_Largura_Fixa(myReceita, 6, ' ', Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            lRetorno = lRetorno + Texto.Pegar_Numero_Largura_Fixa(myTipo_Identificacao_Contribuinte, 0, 2, '0');
            lRetorno = lRetorno + Texto.Pegar_Numero_Largura_Fixa(myIdentificacao_Contribuinte, 0, 14, '0');
            lRetorno = lRetorno + Texto.Pegar_Texto_Largura_Fixa(myCodigo_Identificacao_Tributo, 2, ' ', Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            lRetorno = lRetorno + Texto.Pegar_Numero_Largura_Fixa(myExercicio, 0, 4, '0');
            lRetorno = lRetorno + Texto.Pegar_Numero_Largura_Fixa(myRenavan, 0, 9, '0');
            lRetorno = lRetorno + Texto.Pegar_Texto_Largura_Fixa(myUF, 2);
            lRetorno = lRetorno + Texto.Pegar_Numero_Largura_Fixa(myCodigo_Municipio, 0, 5, '0');
            lRetorno = lRetorno + Texto.Pegar_Texto_Largura_Fixa(myPlaca_Veiculo, 7);
            lRetorno = lRetorno + Texto.Pegar_Texto_Largura_Fixa(myOpcao_Pagamento, 1);
            // Inserting this field shifts Novo_Renavan and CNAB one position to the right compared
            // with clsSegmento_N5_IPVA.
            lRetorno = lRetorno + Texto.Pegar_Texto_Largura_Fixa(myOpcao_Retirada, 1);
            lRetorno = lRetorno + Texto.Pegar_Numero_Largura_Fixa(myNovo_Renavan, 0, 12, '0');        
            // CNAB shrinks to 54 here, so any other width change in this class must be balanced
            // the same way to keep the total.
            lRetorno = lRetorno + Texto.Pegar_Texto_Largura_Fixa(myCNAB, 54, ' ', Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);

            return Texto.Remover_Acentos(lRetorno);
        }
    }

    /// <summary>
    /// Grupo DARJ do Segmento N
    /// </summary>
    public class clsSegmento_N8_DARJ
    {
        private string myReceita = String.Empty;
        /// <summary>
        /// An enum, written as its integer value in two positions with a '0' fill.
        /// </summary>
        private clsTipos_Enum.eTipo_Identificacao_Contribuinte myTipo_Identificacao_Contribuinte;
        private int myIdentificacao_Contribuinte;
        /// <summary>
        /// Free text in eight positions with a ' ' fill, placed between the contributor
        /// identification and Origem.
        /// </summary>
        private string myIE_Municipio_Declaracao = String.Empty;
        /// <summary>
        /// Stored as an int but written as text in 16 positions with a '0' fill.
        /// </summary>
        private int myOrigem;
        /// <summary>
        /// The four amounts are decimals, each written in 15 positions with 2 as the second
        /// argument, so together they take 60 positions.
        /// </summary>
        private decimal myValor_Principal;
        private decimal myAtualizacao_Monetaria;
        private decimal myValor_Mora;
        private decimal myValor_Multa;
        /// <summary>
        /// Written with ddMMyyyy, so it takes eight positions and an unset value still fills them
        /// with DateTime.MinValue.
        /// </summary>
        private DateTime myData_Vencimento = DateTime.MinValue;
        /// <summary>
        /// Written with MMyyyy, so only the month and the four-digit year reach the output and the
        /// day part of the value is ignored.
        /// </summary>
        private DateTime myPeriodo_Parcela = DateTime.MinValue;

        public clsSegmento_N8_DARJ()
        {

        }

        public string Receita
        {
            get
            {
                return myReceita;
            }
            set
            {
                myReceita = value;
            }
        }

        public clsTipos_Enum.eTipo_Identificacao_Contribuinte Tipo_Identificacao_Contribuinte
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

        public int Identificacao_Contribuinte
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

        public string IE_Municipio_Declaracao
        {
            get
            {
                return myIE_Municipio_Declaracao;
            }
            set
            {
                myIE_Municipio_Declaracao = value;
            }
        }

        public int Origem
        {
            get
            {
                return myOrigem;
            }
            set
            {
                myOrigem = value;
            }
        }

        public decimal Valor_Principal
        {
            get
            {
                return myValor_Principal;
            }
            set
            {
                myValor_Principal = value;
            }
        }

        public decimal Atualizacao_Monetaria
        {
            get
            {
                return myAtualizacao_Monetaria;
            }
            set
            {
                myAtualizacao_Monetaria = value;
            }
        }

        public decimal Valor_Mora
        {
            get
            {
                return myValor_Mora;
            }
            set
            {
                myValor_Mora = value;
            }
        }
        
        public decimal Valor_Multa
        {
            get
            {
                return myValor_Multa;
            }
            set
            {
                myValor_Multa = value;
            }
        }

        public DateTime Data_Vencimento
        {
            get
            {
                return myData_Vencimento;
            }
            set
            {
                myData_Vencimento = value;
            }
        }

        public DateTime Periodo_Parcela
        {
            get
            {
                return myPeriodo_Parcela;
            }
            set
            {
                myPeriodo_Parcela = value;
            }
        }
      
        /// <summary>
        /// The widths sum to 120: 6+2+14+8+16, then 15 for each of the four amounts, then 8 for the
        /// due date and 6 for the period.
        /// </summary>
        public override string ToString()
        {
            string lRetorno;

            lRetorno = "";
            lRetorno = lRetorno + Texto.Pegar_Texto_Largura_Fixa(myReceita, 6, ' ', Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            // The enum's integer value goes through the numeric formatter with a zero fill, the
            // same as N5 to N7 use for their int type field.
            lRetorno = lRetorno + Texto.Pegar_Numero_Largura_Fixa((int) myTipo_Identificacao_Contribuinte, 0, 2, '0');
            // Called without a fill-character argument, unlike the zero-filled type field just
            // above.
            lRetorno = lRetorno + Texto.Pegar_Numero_Largura_Fixa(myIdentificacao_Contribuinte, 0, 14);
            lRetorno = lRetorno + Texto.Pegar_Texto_Largura_Fixa(myIE_Municipio_Declaracao, 8, ' ', Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            // Origem is turned into text and filled with '0' on the left to 16 positions,
            // instead of going through the numeric helper.
            lRetorno = lRetorno + Texto.Pegar_Texto_Largura_Fixa(myOrigem.ToString(), 16, '0', Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            // The four amounts are written in the order principal, monetary update, mora, multa,
            // matching the field declarations.
            lRetorno = lRetorno + Texto.Pegar_Numero_Largura_Fixa(myValor_Principal, 2, 15, '0');
            lRetorno = lRetorno + Texto.Pegar_Numero_Largura_Fixa(myAtualizacao_Monetaria, 2, 15, '0');
            lRetorno = lRetorno + Texto.Pegar_Numero_Largura_Fixa(myValor_Mora, 2, 15, '0');
            lRetorno = lRetorno + Texto.Pegar_Numero_Largura_Fixa(myValor_Multa, 2, 15, '0');
            lRetorno = lRetorno + myData_Vencimento.ToString("ddMMyyyy");
            // MMyyyy gives six characters whatever day the DateTime holds.
            lRetorno = lRetorno + myPeriodo_Parcela.ToString("MMyyyy");        

            // Accent removal runs once, on the whole 120-position text.
            return Texto.Remover_Acentos(lRetorno);
        }
    }    
}
