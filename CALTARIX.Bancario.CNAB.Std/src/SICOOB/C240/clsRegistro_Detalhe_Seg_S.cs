/*
 * Builds one fixed-width text line for a segment S detail record in the SICOOB 240-column layout,
 * carrying print data. Its header is built the same way as in segment Q: from the inherited
 * clsControle fields and from the shared clsServico, which is read only when ToString runs. The
 * value of Tipo_Impressao then chooses between two bodies. One is a single printed line with a
 * line number, message and font, and the other is five 40-character information fields. Either
 * branch brings the total width passed to 240.
 */
using CALTARIX.Funcoes;
using System;

namespace CALTARIX.Bancario.CNAB.Std.SICOOB.C240
{
    public class clsRegistro_Detalhe_Seg_S : clsControle
    {
        /// <summary>
        /// Shared service context stored by the constructor. Its sequence, segment, filler and
        /// movement code are read when ToString runs, not when this object is built.
        /// </summary>
        private clsServico myServico;
        /// <summary>
        /// Defaults to Frente, so a new record is written with the printed-line body unless the
        /// caller picks another value.
        /// </summary>
        private clsTipos_Enum.eIdentificacao_Impressao myTipo_Impressao = clsTipos_Enum.eIdentificacao_Impressao.Frente;
        private string myNumero_Linha_Impressa = String.Empty;
        private string myMensagem = String.Empty;
        private string myTipo_Fonte = String.Empty;
        /// <summary>
        /// No property sets this field or myCNAB_02, so both stay empty. ToString therefore always
        /// passes an empty string for the 78- or 22-position filler.
        /// </summary>
        private string myCNAB_01 = String.Empty;
        private string myTipo_Impressao_Corpo = String.Empty;
        private string myInformacao_5 = String.Empty;
        private string myInformacao_6 = String.Empty;
        private string myInformacao_7 = String.Empty;
        private string myInformacao_8 = String.Empty;
        private string myInformacao_9 = String.Empty;
        private string myCNAB_02 = String.Empty;

        public clsRegistro_Detalhe_Seg_S(CALTARIX.Bancario.CNAB.Std.SICOOB.C240.clsServico myServico)
        {
            this.myServico = myServico;
        }

        public clsTipos_Enum.eIdentificacao_Impressao Tipo_Impressao
        {
            get
            {
                return myTipo_Impressao;
            }
            set
            {
                this.myTipo_Impressao = value;
            }
        }
        public string Numero_Linha_Impressa
        {
            get
            {
                return myNumero_Linha_Impressa;
            }
            set
            {
                this.myNumero_Linha_Impressa = value;
            }
        }
        public string Mensagem
        {
            get
            {
                return myMensagem;
            }
            set
            {
                this.myMensagem = value;
            }
        }
        public string Tipo_Fonte
        {
            get
            {
                return myTipo_Fonte;
            }
            set
            {
                this.myTipo_Fonte = value;
            }
        }
        public string Tipo_Impressao_Corpo
        {
            get
            {
                return myTipo_Impressao_Corpo;
            }
            set
            {
                this.myTipo_Impressao_Corpo = value;
            }
        }
        public string Informacao_5
        {
            get
            {
                return myInformacao_5;
            }
            set
            {
                this.myInformacao_5 = value;
            }
        }
        public string Informacao_6
        {
            get
            {
                return myInformacao_6;
            }
            set
            {
                this.myInformacao_6 = value;
            }
        }
        public string Informacao_7
        {
            get
            {
                return myInformacao_7;
            }
            set
            {
                this.myInformacao_7 = value;
            }
        }
        public string Informacao_8
        {
            get
            {
                return myInformacao_8;
            }
            set
            {
                this.myInformacao_8 = value;
            }
        }
        public string Informacao_9
        {
            get
            {
                return myInformacao_9;
            }
            set
            {
                this.myInformacao_9 = value;
            }
        }


        /// <summary>
        /// The header widths 3+4+1+5+1+1+2+1 give 18. The Frente/Verso branch adds 2+140+2+78, and
        /// the other branch adds 5×40+22, so both reach 240.
        /// </summary>
        public override string ToString()
        {
            String vTexto = "";

            vTexto += Texto.Pegar_Texto_Largura_Fixa(Controle_Codigo_Sicoob, 3);
            vTexto += Texto.Pegar_Numero_Largura_Fixa(Controle_Lote, 0, 4, '0');
            vTexto += Texto.Pegar_Texto_Largura_Fixa(Controle_Registro, 1);
            vTexto += Texto.Pegar_Numero_Largura_Fixa(myServico.Sequencia_Registro, 0, 5, '0');
            vTexto += Texto.Pegar_Texto_Largura_Fixa(myServico.Segmento, 1);
            vTexto += Texto.Pegar_Texto_Largura_Fixa(myServico.CNAB, 1);
            vTexto += Texto.Pegar_Texto_Largura_Fixa(((int)myServico.Cod_Mov_Remessa).ToString("00"), 2);
            // The print type is formatted with "0", so its bare integer value fills the single
            // position.
            vTexto += Texto.Pegar_Texto_Largura_Fixa(((int)myTipo_Impressao).ToString("0"), 1);
            // Only Frente and Verso write the line number, message and font. Any other value
            // writes Informacao_5 through Informacao_9 instead, and the fields of the branch not
            // taken are left out of the line entirely.
            if ((myTipo_Impressao == clsTipos_Enum.eIdentificacao_Impressao.Frente) || (myTipo_Impressao == clsTipos_Enum.eIdentificacao_Impressao.Verso))
            {
                vTexto += Texto.Pegar_Texto_Largura_Fixa(myNumero_Linha_Impressa, 2);
                vTexto += Texto.Pegar_Texto_Largura_Fixa(myMensagem, 140);
                vTexto += Texto.Pegar_Texto_Largura_Fixa(myTipo_Fonte, 2);
                vTexto += Texto.Pegar_Texto_Largura_Fixa(myCNAB_01, 78);
            }
            else
            {
                vTexto += Texto.Pegar_Texto_Largura_Fixa(myInformacao_5, 40);
                vTexto += Texto.Pegar_Texto_Largura_Fixa(myInformacao_6, 40);
                vTexto += Texto.Pegar_Texto_Largura_Fixa(myInformacao_7, 40);
                vTexto += Texto.Pegar_Texto_Largura_Fixa(myInformacao_8, 40);
                vTexto += Texto.Pegar_Texto_Largura_Fixa(myInformacao_9, 40);
                vTexto += Texto.Pegar_Texto_Largura_Fixa(myCNAB_02, 22);
            }

            // Accents are removed from the finished line as a whole, after both branches have been
            // joined.
            return Texto.Remover_Acentos(vTexto);
        }
    }
}
