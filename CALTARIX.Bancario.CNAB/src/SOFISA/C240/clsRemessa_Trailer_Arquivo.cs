using CALTARIX.Std.Funcoes;
using System;

namespace CALTARIX.Bancario.CNAB.SOFISA.C240
{
    /// <summary>
    /// File trailer (record type 9) of a remittance file: batch count, record count and a third
    /// total, followed by blank filler.
    /// </summary>
    public class clsRemessa_Trailer_Arquivo : clsControle
    {

        #region [ Variaveis ]
        private string myCNAB_01 = string.Empty;                                                    //Trailler  [Arquivo] [CNAB] Caractere x(9)
        private double myTotais_Qtde_Lotes = 0;                                                     //Trailler  [Arquivo] [Qtd Lotes] Numerico 9(6)
        private double myTotais_Qtde_Registros = 0;                                                 //Trailler  [Arquivo] [Qtd Reg. Detalhe] Numerico 9(6)
        private double myTotais_Qtde_Contas_Concil = 0;                                             //Trailler  [Arquivo] [Indice Processamento] Numerico 9(6)
        private string myCNAB_02 = string.Empty;                                                    //Trailler  [Arquivo] [CNAB] Caractere x(205)
        #endregion





        #region [ Construtores ]
        public clsRemessa_Trailer_Arquivo()
        {

        }
        #endregion







        #region [ Geter e Seters ]
        public double Totais_Qtde_Lotes { get => myTotais_Qtde_Lotes; set => myTotais_Qtde_Lotes = value; }
        public double Totais_Qtde_Registros { get => myTotais_Qtde_Registros; set => myTotais_Qtde_Registros = value; }
        public double Totais_Qtde_Contas_Concil { get => myTotais_Qtde_Contas_Concil; set => myTotais_Qtde_Contas_Concil = value; }



        #endregion





        /// <summary>
        /// Widths add to 240: 3+4+1+9+6+6+6+205.
        /// </summary>
        public override string ToString()
        {

            String vSaida = "";
            vSaida += Textos.Pegar_Texto_Largura_Fixa(this.Controle_Codigo, 3);                                                 //Trailler  [Arquivo] [Codigo Banco] C3
            vSaida += Textos.Pegar_Numero_Largura_Fixa(this.Controle_Lote, 0, 4, '0');                                          //Trailler  [Arquivo] [Lote] C 
            vSaida += Textos.Pegar_Texto_Largura_Fixa(this.Controle_Registro, 1);                                               //Trailler  [Arquivo] [Tipo Registro - 9] Caractere x(01) '9'


            vSaida += Textos.Pegar_Texto_Largura_Fixa(myCNAB_01, 9);                                                            //Trailler  [Arquivo] [CNAB] Caractere x(9)

            // Counts are doubles written with zero decimals in 6 columns; fractional parts are not
            // expected here.
            vSaida += Textos.Pegar_Numero_Largura_Fixa(myTotais_Qtde_Lotes, 0, 6);                                              //Trailler  [Arquivo] [Qtd Lotes] Numerico 9(6)
            vSaida += Textos.Pegar_Numero_Largura_Fixa(myTotais_Qtde_Registros, 0, 6);                                          //Trailler  [Arquivo] [Qtd Reg. Detalhe] Numerico 9(6)
            vSaida += Textos.Pegar_Numero_Largura_Fixa(myTotais_Qtde_Contas_Concil, 0, 6);                                      //Trailler  [Arquivo] [Indice Processamento] Numerico 9(6)
            // The 205-column filler is padded with spaces to complete the 240-column line.
            vSaida += Textos.Pegar_Texto_Largura_Fixa(myCNAB_02, 205, ' ');                                                      //Trailler  [Arquivo] [CNAB] Caractere x(205)

            // Accent removal runs last over the whole line; the fields here are digits and blanks,
            // so length is unchanged.
            return Textos.Remover_Acentos(vSaida);

        }

    }
}
