/*
 * Builds the trailer line of a batch in a return layout. The inherited control properties supply
 * the first three fields, and the counts and amounts for the Simples, Vinculada, Caucionada and
 * Descontada totals are set through properties. ToString formats everything into fixed-width text.
 * Field order and widths live only in ToString, so a layout change is made there; the properties
 * just store values.
 */
using System;
namespace CALTARIX.Bancario.CNAB.SOFISA.C240
{
    /// <summary>
    /// Extends the control base, so the code, Controle_Lote and Controle_Registro set on an
    /// instance fill the first eight positions of the line: 3 for the code, 4 for the batch and 1
    /// for the record type.
    /// </summary>
    public class clsRetorno_Trailler_Lote : clsControle
    {
        #region PROPERTY DECLARATIONS
        private string myCNAB_01 = String.Empty;
        /// <summary>
        /// Counts and amounts are both doubles; ToString writes the counts with no decimal places
        /// and the amounts with two.
        /// </summary>
        private double myQtde_Registros = 0;
        private double myTotalizacao_Cobranca_Simples_Qtd = 0;
        private double myTotalizacao_Cobranca_Simples_Valor = 0;
        private double myTotalizacao_Cobranca_Vinculada_Qtd = 0;
        private double myTotalizacao_Cobranca_Vinculada_Valor = 0;
        private double myTotalizacao_Cobranca_Caucionada_Qtd = 0;
        private double myTotalizacao_Cobranca_Caucionada_Valor = 0;
        private double myTotalizacao_Cobranca_Descontada_Qtd = 0;
        private double myTotalizacao_Cobranca_Descontada_Valor = 0;
        private double myNumero_Aviso = 0;
        private string myCNAB_02 = String.Empty;
        #endregion PROPERTY DECLARATIONS
        #region CONSTRUCTOR
        public clsRetorno_Trailler_Lote()
        {
        }
        #endregion CONSTRUCTOR
        #region PROPERTIES
        public double Qtde_Registros
        {
            get { return myQtde_Registros; }
            set { myQtde_Registros = value; }
        }
        public double Totalizacao_Cobranca_Simples_Qtd
        {
            get { return myTotalizacao_Cobranca_Simples_Qtd; }
            set { myTotalizacao_Cobranca_Simples_Qtd = value; }
        }
        public double Totalizacao_Cobranca_Simples_Valor
        {
            get { return myTotalizacao_Cobranca_Simples_Valor; }
            set { myTotalizacao_Cobranca_Simples_Valor = value; }
        }
        public double Totalizacao_Cobranca_Vinculada_Qtd
        {
            get { return myTotalizacao_Cobranca_Vinculada_Qtd; }
            set { myTotalizacao_Cobranca_Vinculada_Qtd = value; }
        }
        public double Totalizacao_Cobranca_Vinculada_Valor
        {
            get { return myTotalizacao_Cobranca_Vinculada_Valor; }
            set { myTotalizacao_Cobranca_Vinculada_Valor = value; }
        }
        public double Totalizacao_Cobranca_Caucionada_Qtd
        {
            get { return myTotalizacao_Cobranca_Caucionada_Qtd; }
            set { myTotalizacao_Cobranca_Caucionada_Qtd = value; }
        }
        public double Totalizacao_Cobranca_Caucionada_Valor
        {
            get { return myTotalizacao_Cobranca_Caucionada_Valor; }
            set { myTotalizacao_Cobranca_Caucionada_Valor = value; }
        }
        public double Totalizacao_Cobranca_Descontada_Qtd
        {
            get { return myTotalizacao_Cobranca_Descontada_Qtd; }
            set { myTotalizacao_Cobranca_Descontada_Qtd = value; }
        }
        public double Totalizacao_Cobranca_Descontada_Valor
        {
            get { return myTotalizacao_Cobranca_Descontada_Valor; }
            set { myTotalizacao_Cobranca_Descontada_Valor = value; }
        }
        public double Numero_Aviso
        {
            get { return myNumero_Aviso; }
            set { myNumero_Aviso = value; }
        }
        #endregion PROPERTIES
        #region METHODS
        /// <summary>
        /// Concatenates the fields in layout order with widths 3, 4, 1 and 9, then 6, then four
        /// pairs of 6 and 17, then 8 and 117. If each helper returns exactly the width it is given,
        /// the line is 240 characters long.
        /// </summary>
        public override string ToString()
        {
            string txt = "";
            txt += Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(Controle_Codigo, 3);
            // The batch number is the only field here given an explicit '0' fill character; the
            // other numeric fields pass none.
            txt += Std.Funcoes.Textos.Pegar_Numero_Largura_Fixa(Controle_Lote, 0, 4, '0');
            txt += Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(Controle_Registro, 1);
            txt += Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myCNAB_01, 9);
            txt += Std.Funcoes.Textos.Pegar_Numero_Largura_Fixa(myQtde_Registros, 0, 6);
            txt += Std.Funcoes.Textos.Pegar_Numero_Largura_Fixa(myTotalizacao_Cobranca_Simples_Qtd, 0, 6);
            // Each amount takes 17 positions with 2 decimal places and follows its 6-position
            // count.
            txt += Std.Funcoes.Textos.Pegar_Numero_Largura_Fixa(myTotalizacao_Cobranca_Simples_Valor, 2, 17);
            txt += Std.Funcoes.Textos.Pegar_Numero_Largura_Fixa(myTotalizacao_Cobranca_Vinculada_Qtd, 0, 6);
            txt += Std.Funcoes.Textos.Pegar_Numero_Largura_Fixa(myTotalizacao_Cobranca_Vinculada_Valor, 2, 17);
            txt += Std.Funcoes.Textos.Pegar_Numero_Largura_Fixa(myTotalizacao_Cobranca_Caucionada_Qtd, 0, 6);
            txt += Std.Funcoes.Textos.Pegar_Numero_Largura_Fixa(myTotalizacao_Cobranca_Caucionada_Valor, 2, 17);
            txt += Std.Funcoes.Textos.Pegar_Numero_Largura_Fixa(myTotalizacao_Cobranca_Descontada_Qtd, 0, 6);
            txt += Std.Funcoes.Textos.Pegar_Numero_Largura_Fixa(myTotalizacao_Cobranca_Descontada_Valor, 2, 17);
            txt += Std.Funcoes.Textos.Pegar_Numero_Largura_Fixa(myNumero_Aviso, 0, 8);
            txt += Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myCNAB_01, 117);
            // Accents are stripped from the whole assembled line as the last step, so every field
            // passes through this, including the numeric ones and the inherited control code.
            return Std.Funcoes.Textos.Remover_Acentos(txt);
        }
        #endregion METHODS
    }
}
