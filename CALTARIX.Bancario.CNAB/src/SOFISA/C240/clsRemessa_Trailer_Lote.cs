using CALTARIX.Std.Funcoes;
using System;

namespace CALTARIX.Bancario.CNAB.SOFISA.C240
{
    /// <summary>
    /// Batch trailer (record type 5) of a remittance file with quantity and value totals for four
    /// billing portfolios.
    /// </summary>
    public class clsRemessa_Trailer_Lote : clsControle
    {

        #region [ Variaveis ]
        private string myCNAB_01 = string.Empty;                                                    //Trailler  [Lote] [CNAB] Caractere x(9)

        private double myQtde_Registros = 0;                                                        //Trailler  [Lote] [Qtd Reg. Lote] Numerico 9(6)

        private double myTotalizacao_Cobranca_Simples_Qtd = 0;                                      //Trailler  [Lote] [Qtd Boletos] Numerico 9(6)
        /// <summary>
        /// Values are doubles; binary rounding may affect the last cent, so totals should be summed
        /// with care before assignment.
        /// </summary>
        private double myTotalizacao_Cobranca_Simples_Valor = 0;                                    //Trailler  [Lote] [Valor Boletos] Numerico 9(13)V99

        private double myTotalizacao_Cobranca_Vinculada_Qtd = 0;                                    //Trailler  [Lote] [Qtd Boletos] Numerico 9(6)
        private double myTotalizacao_Cobranca_Vinculada_Valor = 0;                                  //Trailler  [Lote] [Valor Boletos] Numerico 13.2

        private double myTotalizacao_Cobranca_Caucionada_Qtd = 0;                                   //Trailler  [Lote] [Qtd Boletos] Numerico 9(6)
        private double myTotalizacao_Cobranca_Caucionada_Valor = 0;                                 //Trailler  [Lote] [Valor Boletos] Numerico 13.2

        private double myTotalizacao_Cobranca_Descontada_Qtd = 0;                                   //Trailler  [Lote] [Qtd Boletos] Numerico 9(6)
        private double myTotalizacao_Cobranca_Descontada_Valor = 0;                                 //Trailler  [Lote] [Valor Boletos] Numerico 13.2

        private string myNumero_Aviso = string.Empty;                                               //Trailler  [Lote] [Numero Aviso de Debito] Caractere x(8)
        private string myCNAB_02 = string.Empty;                                                    //Trailler  [Lote] [CNAB] Caractere x(117)

        #endregion





        #region [ Construtores ]
        public clsRemessa_Trailer_Lote()
        {

        }
        #endregion






        #region [ Geter e Seters ]
        public double Qtde_Registros { get => myQtde_Registros; set => myQtde_Registros = value; }
        public double Totalizacao_Cobranca_Simples_Qtd { get => myTotalizacao_Cobranca_Simples_Qtd; set => myTotalizacao_Cobranca_Simples_Qtd = value; }
        public double Totalizacao_Cobranca_Simples_Valor { get => myTotalizacao_Cobranca_Simples_Valor; set => myTotalizacao_Cobranca_Simples_Valor = value; }
        public double Totalizacao_Cobranca_Vinculada_Qtd { get => myTotalizacao_Cobranca_Vinculada_Qtd; set => myTotalizacao_Cobranca_Vinculada_Qtd = value; }
        public double Totalizacao_Cobranca_Vinculada_Valor { get => myTotalizacao_Cobranca_Vinculada_Valor; set => myTotalizacao_Cobranca_Vinculada_Valor = value; }
        public double Totalizacao_Cobranca_Caucionada_Qtd { get => myTotalizacao_Cobranca_Caucionada_Qtd; set => myTotalizacao_Cobranca_Caucionada_Qtd = value; }
        public double Totalizacao_Cobranca_Caucionada_Valor { get => myTotalizacao_Cobranca_Caucionada_Valor; set => myTotalizacao_Cobranca_Caucionada_Valor = value; }
        public double Totalizacao_Cobranca_Descontada_Qtd { get => myTotalizacao_Cobranca_Descontada_Qtd; set => myTotalizacao_Cobranca_Descontada_Qtd = value; }
        public double Totalizacao_Cobranca_Descontada_Valor { get => myTotalizacao_Cobranca_Descontada_Valor; set => myTotalizacao_Cobranca_Descontada_Valor = value; }
        public string Numero_Aviso { get => myNumero_Aviso; set => myNumero_Aviso = value; }
        #endregion






        /// <summary>
        /// Widths add to 240: 3+4+1+9+6 plus four pairs of 6+17, then 8 and 117.
        /// </summary>
        public override string ToString()
        {

            String vSaida = "";
            vSaida += Textos.Pegar_Texto_Largura_Fixa(this.Controle_Codigo, 3);                                                 //Trailler  [Lote] [Codigo Banco] C3
            vSaida += Textos.Pegar_Numero_Largura_Fixa(this.Controle_Lote, 0, 4, '0');                                          //Trailler  [Lote] [Lote] C
            vSaida += Textos.Pegar_Texto_Largura_Fixa(this.Controle_Registro, 1);                                               //Trailler  [Lote] [Tipo Registro - 5] Caractere x(01) '5'

            vSaida += Textos.Pegar_Texto_Largura_Fixa(myCNAB_01, 9);                                                            //Trailler  [Lote] [CNAB] Caractere x(9)
            // Record count of the batch in 6 digits, so at most 999999 records fit.
            vSaida += Textos.Pegar_Numero_Largura_Fixa(myQtde_Registros, 0, 6);                                                 //Trailler  [Lote] [Qtd Reg. Lote] Numerico 9(6)

            vSaida += Textos.Pegar_Numero_Largura_Fixa(myTotalizacao_Cobranca_Simples_Qtd, 0, 6);                               //Trailler  [Lote] [Qtd Boletos] Numerico 9(6)
            // Written with 2 decimals in 17 columns, 15 integer digits and 2 decimals, e.g. 1234.5
            // becomes 00000000000123450 if the helper drops the separator.
            vSaida += Textos.Pegar_Numero_Largura_Fixa(myTotalizacao_Cobranca_Simples_Valor, 2, 17);                            //Trailler  [Lote] [Valor Boletos] Numerico 13.2

            vSaida += Textos.Pegar_Numero_Largura_Fixa(myTotalizacao_Cobranca_Vinculada_Qtd, 0, 6);                             //Trailler  [Lote] [Qtd Boletos] Numerico 9(6)
            vSaida += Textos.Pegar_Numero_Largura_Fixa(myTotalizacao_Cobranca_Vinculada_Valor, 2, 17);                          //Trailler  [Lote] [Valor Boletos] Numerico 13.2

            vSaida += Textos.Pegar_Numero_Largura_Fixa(myTotalizacao_Cobranca_Caucionada_Qtd, 0, 6);                            //Trailler  [Lote] [Qtd Boletos] Numerico 9(6)
            vSaida += Textos.Pegar_Numero_Largura_Fixa(myTotalizacao_Cobranca_Caucionada_Valor, 2, 17);                         //Trailler  [Lote] [Valor Boletos] Numerico 13.2

            vSaida += Textos.Pegar_Numero_Largura_Fixa(myTotalizacao_Cobranca_Descontada_Qtd, 0, 6);                            //Trailler  [Lote] [Qtd Boletos] Numerico 9(6)
            vSaida += Textos.Pegar_Numero_Largura_Fixa(myTotalizacao_Cobranca_Descontada_Valor, 2, 17);                         //Trailler  [Lote] [Valor Boletos] Numerico 13.2

            // Debit notice number padded with spaces to 8 columns.
            vSaida += Textos.Pegar_Texto_Largura_Fixa(myNumero_Aviso, 8, ' ');                                                   //Trailler  [Lote] [Numero Aviso de Debito] Caractere x(8)

            // Blank filler of 117 columns finishing the 240-column line.
            vSaida += Textos.Pegar_Texto_Largura_Fixa(myCNAB_02, 117);                                                          //Trailler  [Lote] [CNAB] Caractere x(117) 

            return Textos.Remover_Acentos(vSaida);

        }

    }
}
