/*
 * Builds the 240-column batch trailer for a SICREDI CNAB 240 remittance from totals the caller
 * sets. The caller fills the record count, a quantity and value each for simple, linked, pledged
 * and discounted collection, and the notice number. ToString then writes these in fixed order
 * after the inherited control fields. Counts and quantities are written with no decimal places and
 * values with two, so one decimal type carries both kinds of figure. Nothing here computes or
 * checks the totals; the line shows whatever was last set, and every numeric field starts at 0.
 */
using System.Linq;
using CALTARIX.Funcoes;
using CALTARIX.ControlesUsuario;
using System.Text;

namespace CALTARIX.Bancario.CNAB.Std.SICREDI.C240
{
    /// <summary>
    /// Batch trailer line. Its widths are 3+4+1+9+6, then four groups of quantity (6) and value
    /// (17), then 8 and 117, which totals 240.
    /// </summary>
    public class clsRemessa_Trailler_Lote : clsControle
    {
        #region Atributos
        /// <summary>
        /// This field has no property, so the 9-column filler after the control fields and the
        /// 117-column filler at the end are both built from its initial value.
        /// </summary>
        string myCNAB_01 = string.Empty;
        /// <summary>
        /// All counters and totals start at 0, so a trailer built without setting them writes the
        /// value 0 in every numeric field.
        /// </summary>
        decimal myQtde_Registros = 0;
        decimal myTotalizacao_Cobranca_Simples_Qtd = 0;
        decimal myTotalizacao_Cobranca_Simples_Valor = 0;
        decimal myTotalizacao_Cobranca_Vinculada_Qtd = 0;
        decimal myTotalizacao_Cobranca_Vinculada_Valor = 0;
        decimal myTotalizacao_Cobranca_Caucionada_Qtd = 0;
        decimal myTotalizacao_Cobranca_Caucionada_Valor = 0;
        decimal myTotalizacao_Cobranca_Descontada_Qtd = 0;
        decimal myTotalizacao_Cobranca_Descontada_Valor = 0;
        /// <summary>
        /// The notice number is a decimal here and is formatted as a number, with no decimals.
        /// </summary>
        decimal myNumero_Aviso = 0;
        string myCNAB_02 = string.Empty;
        #endregion
        #region Propriedades

        /// <summary>
        /// This is the record count written at columns 18 to 23.
        /// </summary>
        public decimal Qtde_Registros
        {
            get { return myQtde_Registros; }
            set { myQtde_Registros = value; }
        }
        public decimal Totalizacao_Cobranca_Simples_Qtd
        {
            get { return myTotalizacao_Cobranca_Simples_Qtd; }
            set { myTotalizacao_Cobranca_Simples_Qtd = value; }
        }
        public decimal Totalizacao_Cobranca_Simples_Valor
        {
            get { return myTotalizacao_Cobranca_Simples_Valor; }
            set { myTotalizacao_Cobranca_Simples_Valor = value; }
        }
        public decimal Totalizacao_Cobranca_Vinculada_Qtd
        {
            get { return myTotalizacao_Cobranca_Vinculada_Qtd; }
            set { myTotalizacao_Cobranca_Vinculada_Qtd = value; }
        }
        public decimal Totalizacao_Cobranca_Vinculada_Valor
        {
            get { return myTotalizacao_Cobranca_Vinculada_Valor; }
            set { myTotalizacao_Cobranca_Vinculada_Valor = value; }
        }
        public decimal Totalizacao_Cobranca_Caucionada_Qtd
        {
            get { return myTotalizacao_Cobranca_Caucionada_Qtd; }
            set { myTotalizacao_Cobranca_Caucionada_Qtd = value; }
        }
        public decimal Totalizacao_Cobranca_Caucionada_Valor
        {
            get { return myTotalizacao_Cobranca_Caucionada_Valor; }
            set { myTotalizacao_Cobranca_Caucionada_Valor = value; }
        }
        public decimal Totalizacao_Cobranca_Descontada_Qtd
        {
            get { return myTotalizacao_Cobranca_Descontada_Qtd; }
            set { myTotalizacao_Cobranca_Descontada_Qtd = value; }
        }
        public decimal Totalizacao_Cobranca_Descontada_Valor
        {
            get { return myTotalizacao_Cobranca_Descontada_Valor; }
            set { myTotalizacao_Cobranca_Descontada_Valor = value; }
        }
        public decimal Numero_Aviso
        {
            get { return myNumero_Aviso; }
            set { myNumero_Aviso = value; }
        }
        #endregion
        #region metodos

        /// <summary>
        /// There is nothing to initialise; the control fields come from the base class and every
        /// other field from its initialiser.
        /// </summary>
        public clsRemessa_Trailler_Lote()
        {
        }
        public override string ToString()
        {
            StringBuilder myLinha = new StringBuilder();
            // Columns 1 to 8 hold the inherited control fields: 3 for the code, 4 for the lot
            // zero-padded, so lot 2 writes "0002", and 1 for the record type.
            myLinha.Append (Funcoes.Texto.Pegar_Texto_Largura_Fixa (Controle_Codigo_Sicred, 3));
            myLinha.Append (Funcoes.Texto.Pegar_Numero_Largura_Fixa (Controle_Lote, 0, 4, '0'));
            myLinha.Append (Funcoes.Texto.Pegar_Texto_Largura_Fixa (Controle_Registro, 1));
            // The filler takes columns 9 to 17, so the record count starts at column 18.
            myLinha.Append (Funcoes.Texto.Pegar_Texto_Largura_Fixa (myCNAB_01, 9));
            // Record count for the batch, written with no decimal places in 6 columns.
            myLinha.Append (Funcoes.Texto.Pegar_Numero_Largura_Fixa (Qtde_Registros, 0, 6));
            // The simple collection quantity takes columns 24 to 29, and its 17-column value
            // follows at 30 to 46.
            myLinha.Append (Funcoes.Texto.Pegar_Numero_Largura_Fixa (Totalizacao_Cobranca_Simples_Qtd , 0, 6));
            // The value totals are written with 2 decimal places in 17 columns. Each value follows
            // its quantity, for simple, linked, pledged and discounted collection.
            myLinha.Append (Funcoes.Texto.Pegar_Numero_Largura_Fixa (Totalizacao_Cobranca_Simples_Valor , 2, 17));
            // Each quantity and value pair takes 6 + 17 = 23 columns: linked collection at 47 to
            // 69, pledged at 70 to 92 and discounted at 93 to 115.
            myLinha.Append (Funcoes.Texto.Pegar_Numero_Largura_Fixa (Totalizacao_Cobranca_Vinculada_Qtd , 0, 6));
            myLinha.Append (Funcoes.Texto.Pegar_Numero_Largura_Fixa (Totalizacao_Cobranca_Vinculada_Valor , 2, 17));
            myLinha.Append(Funcoes.Texto.Pegar_Numero_Largura_Fixa(Totalizacao_Cobranca_Caucionada_Qtd, 0, 6));
            myLinha.Append(Funcoes.Texto.Pegar_Numero_Largura_Fixa(Totalizacao_Cobranca_Caucionada_Valor, 2, 17));
            myLinha.Append(Funcoes.Texto.Pegar_Numero_Largura_Fixa(Totalizacao_Cobranca_Descontada_Qtd, 0, 6));
            myLinha.Append(Funcoes.Texto.Pegar_Numero_Largura_Fixa(Totalizacao_Cobranca_Descontada_Valor, 2, 17));
            // The notice number takes 8 columns, with no decimals.
            myLinha.Append(Funcoes.Texto.Pegar_Numero_Largura_Fixa(Numero_Aviso, 0, 8));
            // The remaining 117 columns complete the 240-column line.
            myLinha.Append(Funcoes.Texto.Pegar_Texto_Largura_Fixa(myCNAB_01, 117));

            // Accents are removed from the whole line after all fields have been fixed to their
            // widths.
            return Funcoes.Texto.Remover_Acentos (myLinha.ToString ());
        }
        #endregion
    }//End Public Class clsRemessa_Trailler_Lote
}//End Namespace
