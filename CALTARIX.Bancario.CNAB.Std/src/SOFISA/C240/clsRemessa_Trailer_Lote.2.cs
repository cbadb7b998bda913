/*
 * Builds the 240-character batch trailer for a SOFISA CNAB 240 remittance from counts and totals
 * the caller assigns through properties. ToString writes the inherited control fields, a filler
 * and the record count. Then come the quantity and value pairs for simple, linked, pledged and
 * discounted collection, the notice number and a closing filler. The notice number is a string
 * here, so it is padded as text, unlike the numeric fields. No totals are computed or checked;
 * every numeric field starts at 0 and the output reflects whatever was last set.
 */
using CALTARIX.Funcoes;

namespace CALTARIX.Bancario.CNAB.Std.SOFISA.C240 {
    /// <summary>
    /// Batch trailer line: 8 control + 9 filler + 6 record count, then four pairs of count (6) and
    /// value (17), then 8 notice and 117 filler = 240.
    /// </summary>
    public class clsRemessa_Trailer_Lote : clsControle {
        /// <summary>
        /// This field has no property, so the 9-column filler at columns 9 to 17 is always built
        /// from its initial value.
        /// </summary>
        private string myCNAB_01 = string.Empty;
        /// <summary>
        /// This count and the four quantity totals are written in 6 characters with 0 decimals.
        /// </summary>
        private decimal myQtde_Registros = 0;
        private decimal myTotalizacao_Cobranca_Simples_Qtd = 0;
        /// <summary>
        /// The value totals are decimals written with 2 decimal places, while the quantities beside
        /// them use the same type with 0 decimals.
        /// </summary>
        private decimal myTotalizacao_Cobranca_Simples_Valor = 0;
        private decimal myTotalizacao_Cobranca_Vinculada_Qtd = 0;
        private decimal myTotalizacao_Cobranca_Vinculada_Valor = 0;
        private decimal myTotalizacao_Cobranca_Caucionada_Qtd = 0;
        private decimal myTotalizacao_Cobranca_Caucionada_Valor = 0;
        private decimal myTotalizacao_Cobranca_Descontada_Qtd = 0;
        private decimal myTotalizacao_Cobranca_Descontada_Valor = 0;
        /// <summary>
        /// The notice number starts empty and, unlike the numeric fields, is passed to the text
        /// formatter.
        /// </summary>
        private string myNumero_Aviso = string.Empty;
        /// <summary>
        /// The closing filler has no property, so it is always built from its initial value.
        /// </summary>
        private string myCNAB_02 = string.Empty;

        /// <summary>
        /// There is nothing to initialise; the control fields come from the base class and the rest
        /// from the field initialisers.
        /// </summary>
        public clsRemessa_Trailer_Lote() {

        }


        public decimal Qtde_Registros {
            get { return myQtde_Registros; }
            set { myQtde_Registros = value; }
        }
        public decimal Totalizacao_Cobranca_Simples_Qtd {
            get { return myTotalizacao_Cobranca_Simples_Qtd; }
            set { myTotalizacao_Cobranca_Simples_Qtd = value; }
        }
        public decimal Totalizacao_Cobranca_Simples_Valor {
            get { return myTotalizacao_Cobranca_Simples_Valor; }
            set { myTotalizacao_Cobranca_Simples_Valor = value; }
        }
        public decimal Totalizacao_Cobranca_Vinculada_Qtd {
            get { return myTotalizacao_Cobranca_Vinculada_Qtd; }
            set { myTotalizacao_Cobranca_Vinculada_Qtd = value; }
        }
        public decimal Totalizacao_Cobranca_Vinculada_Valor {
            get { return myTotalizacao_Cobranca_Vinculada_Valor; }
            set { myTotalizacao_Cobranca_Vinculada_Valor = value; }
        }
        public decimal Totalizacao_Cobranca_Caucionada_Qtd {
            get { return myTotalizacao_Cobranca_Caucionada_Qtd; }
            set { myTotalizacao_Cobranca_Caucionada_Qtd = value; }
        }
        public decimal Totalizacao_Cobranca_Caucionada_Valor {
            get { return myTotalizacao_Cobranca_Caucionada_Valor; }
            set { myTotalizacao_Cobranca_Caucionada_Valor = value; }
        }
        public decimal Totalizacao_Cobranca_Descontada_Qtd {
            get { return myTotalizacao_Cobranca_Descontada_Qtd; }
            set { myTotalizacao_Cobranca_Descontada_Qtd = value; }
        }
        public decimal Totalizacao_Cobranca_Descontada_Valor {
            get { return myTotalizacao_Cobranca_Descontada_Valor; }
            set { myTotalizacao_Cobranca_Descontada_Valor = value; }
        }


        public string Numero_Aviso {
            get { return myNumero_Aviso; }
            set { myNumero_Aviso = value; }
        }



        public override string ToString() {
            string sLinha = ""; ;

            // Columns 1 to 8 hold the inherited control fields: 3 for the code, 4 for the lot
            // zero-padded, and 1 for the record type.
            sLinha += Texto.Pegar_Texto_Largura_Fixa(this.Controle_Codigo, 3);
            sLinha += Texto.Pegar_Numero_Largura_Fixa(this.Controle_Lote, 0, 4, '0');
            sLinha += Texto.Pegar_Texto_Largura_Fixa(this.Controle_Registro, 1);
            sLinha += Texto.Pegar_Texto_Largura_Fixa(myCNAB_01, 9);
            // The record count takes columns 18 to 23, with no decimals.
            sLinha += Texto.Pegar_Numero_Largura_Fixa(this.myQtde_Registros, 0, 6);
            // The simple collection quantity takes columns 24 to 29, and its value is at 30 to 46.
            sLinha += Texto.Pegar_Numero_Largura_Fixa(this.myTotalizacao_Cobranca_Simples_Qtd, 0, 6);
            // Each value total is written in 17 characters with 2 decimal places. Each count
            // before it uses 6 characters, so every pair takes 23.
            sLinha += Texto.Pegar_Numero_Largura_Fixa(this.myTotalizacao_Cobranca_Simples_Valor, 2, 17);
            // The remaining pairs follow in order: linked at 47 to 69, pledged at 70 to 92 and
            // discounted at 93 to 115, and the notice number starts at 116.
            sLinha += Texto.Pegar_Numero_Largura_Fixa(this.myTotalizacao_Cobranca_Vinculada_Qtd, 0, 6);
            sLinha += Texto.Pegar_Numero_Largura_Fixa(this.myTotalizacao_Cobranca_Vinculada_Valor, 2, 17);
            sLinha += Texto.Pegar_Numero_Largura_Fixa(this.myTotalizacao_Cobranca_Caucionada_Qtd, 0, 6);
            sLinha += Texto.Pegar_Numero_Largura_Fixa(this.myTotalizacao_Cobranca_Caucionada_Valor, 2, 17);
            sLinha += Texto.Pegar_Numero_Largura_Fixa(this.myTotalizacao_Cobranca_Descontada_Qtd, 0, 6);
            sLinha += Texto.Pegar_Numero_Largura_Fixa(this.myTotalizacao_Cobranca_Descontada_Valor, 2, 17);
            // The notice number is padded with spaces to 8 characters.
            sLinha += Texto.Pegar_Texto_Largura_Fixa(myNumero_Aviso, 8, ' ');
            // The 117 blanks complete the line from character 124 to character 240.
            sLinha += Texto.Pegar_Texto_Largura_Fixa(myCNAB_02, 117);



            // Accents are removed from the full line only after every field has been cut to its
            // width.
            return Funcoes.Texto.Remover_Acentos(sLinha);
        }

    }
}
