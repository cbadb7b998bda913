/*
 * Builds the file trailer line of a SICREDI CNAB 240 remittance from three totals set by the
 * caller: batch count, record count and reconciled-account count. ToString writes the inherited
 * control members, a 9-wide filler, the three totals at six characters each and a 205-wide filler,
 * 240 characters in all, and then strips accents.
 */
using System.Linq;
using System.Text;
using CALTARIX.Funcoes;
using CALTARIX.ControlesUsuario;
namespace CALTARIX.Bancario.CNAB.Std.SICREDI.C240
{
    public class clsRemessa_Trailler_Arquivo : clsControle
    {
        #region Atributos
        string myCNAB_01 = string.Empty;
        /// <summary>
        /// The totals are decimal but pass 0 as the second argument to Pegar_Numero_Largura_Fixa,
        /// as the integer fields do elsewhere. Each stays 0 until assigned.
        /// </summary>
        decimal myTotais_Qtde_Lotes = 0;
        decimal myTotais_Qtde_Registros = 0;
        decimal myTotais_Qtde_Contas_Concil = 0;
        string myCNAB_02 = string.Empty;
        #endregion
        #region Propriedades


        public decimal Totais_Qtde_Lotes
        {
            get { return myTotais_Qtde_Lotes; }
            set { myTotais_Qtde_Lotes = value; }
        }
        public decimal Totais_Qtde_Registros
        {
            get { return myTotais_Qtde_Registros; }
            set { myTotais_Qtde_Registros = value; }
        }
        public decimal Totais_Qtde_Contas_Concil
        {
            get { return myTotais_Qtde_Contas_Concil; }
            set { myTotais_Qtde_Contas_Concil = value; }
        }
        #endregion
        #region Metodos
        public clsRemessa_Trailler_Arquivo()
        {
        }
        public override string ToString()
        {
            StringBuilder myLinha = new StringBuilder();
            // The inherited code, batch number and record type come first, with the same widths as
            // in the header lines.
            myLinha.Append (Funcoes.Texto.Pegar_Texto_Largura_Fixa (Controle_Codigo_Sicred, 3));
            myLinha.Append (Funcoes.Texto.Pegar_Numero_Largura_Fixa (Controle_Lote, 0, 4, '0'));
            myLinha.Append (Funcoes.Texto.Pegar_Texto_Largura_Fixa (Controle_Registro, 1));
            myLinha.Append (Funcoes.Texto.Pegar_Texto_Largura_Fixa (myCNAB_01, 9));
            myLinha.Append (Funcoes.Texto.Pegar_Numero_Largura_Fixa (Totais_Qtde_Lotes, 0, 6));
            myLinha.Append (Funcoes.Texto.Pegar_Numero_Largura_Fixa (Totais_Qtde_Registros, 0, 6));
            myLinha.Append (Funcoes.Texto.Pegar_Numero_Largura_Fixa (Totais_Qtde_Contas_Concil, 0, 6));
            // The 205-wide filler is the only field here given an explicit space fill character.
            myLinha.Append (Funcoes.Texto.Pegar_Texto_Largura_Fixa (myCNAB_02, 205, ' '));

            return Funcoes.Texto.Remover_Acentos (myLinha.ToString ());
        }

        #endregion
    }//End Public Class clsRemessa_Trailler_Arquivo
}
