/*
 * Builds the fixed-width segment S line, which carries messages to be printed. After the control
 * and service prefix shared with segment R, one of two layouts follows, chosen by Tipo_Impressao.
 * Front or back printing writes a single numbered line with its message and font type. Any other
 * print type writes five 40-position information fields. Both layouts take the same 222 positions,
 * so the line is 240 long either way.
 */
using System.ComponentModel.DataAnnotations;
using CALTARIX.Funcoes;

namespace CALTARIX.Bancario.CNAB.Std.SICREDI.C240
{
    /// <summary>
    /// 17 - Registro Detalhe Segmento S
    /// </summary>
    public class clsRegistro_Detalhe_Seg_S : clsControle
    {
        /// <summary>
        /// Parent service; ToString reads the sequence number, segment, filler and movement code
        /// from it when it builds the line.
        /// </summary>
        private clsServico myServico;
        
        
        /// <summary>
        /// Defaults to Frente, so a new record uses the numbered-line layout until Tipo_Impressao
        /// is changed.
        /// </summary>
        private clsTipos_Enum.eIdentificacao_Impressao myTipo_Impressao = clsTipos_Enum.eIdentificacao_Impressao.Frente;
        private string myNumero_Linha_Impressa = string.Empty;
        private string myMensagem = string.Empty;
        /// <summary>
        /// CNAB_00 can be set through its property, while myCNAB_01 and myCNAB_02 have none and
        /// keep their initial values as filler in their layouts.
        /// </summary>
        private string myCNAB_00 = string.Empty;
        private string myTipo_Fonte = string.Empty;
        private string myCNAB_01 = string.Empty;

        private string myTipo_Impressao_Corpo = string.Empty;
        private string myInformacao_5 = string.Empty;
        private string myInformacao_6 = string.Empty;
        private string myInformacao_7 = string.Empty;
        private string myInformacao_8 = string.Empty;
        private string myInformacao_9 = string.Empty;
        private string myCNAB_02 = string.Empty;


        /// <summary>
        /// Inicializa um novo registro com base no registro pai
        /// </summary>
        /// <param name="myServico">Serviço como pai do registro</param>
        public clsRegistro_Detalhe_Seg_S(clsServico myServico)
        {
            this.myServico = myServico;
        }
        /// <summary>
        /// Identificação da impressão
        /// </summary>
        public clsTipos_Enum.eIdentificacao_Impressao Tipo_Impressao { get => myTipo_Impressao; set => myTipo_Impressao = value; }
        
        /// <summary>
        /// Número da linha a ser impressa
        /// </summary>
        public string Numero_Linha_Impressa { get => myNumero_Linha_Impressa; set => myNumero_Linha_Impressa = value; }

        /// <summary>
        /// Mensagem a ser impressa
        /// </summary>
        public string Mensagem { get => myMensagem; set => myMensagem = value; }

        /// <summary>
        /// Tipo de fonte
        /// </summary>
        public string Tipo_Fonte { get => myTipo_Fonte; set => myTipo_Fonte = value; }


        /// <summary>
        /// Tipo de impressão (corpo)
        /// </summary>
        public string Tipo_Impressao_Corpo { get => myTipo_Impressao_Corpo; set => myTipo_Impressao_Corpo = value; }
       
        /// <summary>
        /// Informação 5
        /// </summary>
        public string Informacao_5 { get => myInformacao_5; set => myInformacao_5 = value; }
       
        /// <summary>
        /// Informação 6
        /// </summary>
        public string Informacao_6 { get => myInformacao_6; set => myInformacao_6 = value; }
       
        /// <summary>
        /// Informação 7
        /// </summary>
        public string Informacao_7 { get => myInformacao_7; set => myInformacao_7 = value; }
        
        /// <summary>
        /// Informação 8
        /// </summary>
        public string Informacao_8 { get => myInformacao_8; set => myInformacao_8 = value; }
        

        /// <summary>
        /// Informação 9
        /// </summary>
        public string Informacao_9 { get => myInformacao_9; set => myInformacao_9 = value; }

        /// <summary>
        /// CNAB 00
        /// </summary>
        public string CNAB_00 { get => myCNAB_00; set => myCNAB_00 = value; }


        /// <summary>
        /// The first 18 positions are the same prefix as in segment R, plus one digit for the print
        /// type, written as the enum's numeric value.
        /// </summary>
        public override string ToString()
        {
            

            string Retorno = "";

            Retorno += Texto.Pegar_Texto_Largura_Fixa(Controle_Codigo_Sicred, 3);
            Retorno += Texto.Pegar_Numero_Largura_Fixa(Controle_Lote, 0, 4);
            Retorno += Texto.Pegar_Texto_Largura_Fixa(Controle_Registro, 1);

            Retorno += Texto.Pegar_Numero_Largura_Fixa(myServico.Sequencia_Registro, 0, 5);
            Retorno += Texto.Pegar_Texto_Largura_Fixa(myServico.Segmento, 1);
            Retorno += Texto.Pegar_Texto_Largura_Fixa(myServico.CNAB, 1);
            Retorno += Texto.Pegar_Texto_Largura_Fixa(((int)myServico.Cod_Mov_Remessa).ToString("00"), 2);

            Retorno += Texto.Pegar_Texto_Largura_Fixa(((int)myTipo_Impressao).ToString("0"), 1);

            // Frente and Verso select the line layout: 2 + 80 + 60 + 2 + 78 = 222 positions. Any
            // other print type goes to the else branch: 5 × 40 + 22 = 222, so the record length
            // does not depend on the branch.
            if (myTipo_Impressao == clsTipos_Enum.eIdentificacao_Impressao.Frente || myTipo_Impressao == clsTipos_Enum.eIdentificacao_Impressao.Verso)
            {
                // The line number is filled with '0' in its two positions, while the message gets
                // 80 with the default fill.
                Retorno += Texto.Pegar_Texto_Largura_Fixa(myNumero_Linha_Impressa, 2,'0');
                Retorno += Texto.Pegar_Texto_Largura_Fixa(myMensagem, 80);
                Retorno += Texto.Pegar_Texto_Largura_Fixa(myCNAB_00, 60);
                Retorno += Texto.Pegar_Texto_Largura_Fixa(myTipo_Fonte, 2);
                Retorno += Texto.Pegar_Texto_Largura_Fixa(myCNAB_01, 78);
            }
            else 
            {
                // Only the five information fields and the trailing filler are written here. Any
                // Numero_Linha_Impressa, Mensagem or Tipo_Fonte set on the object is ignored in
                // this layout.
                Retorno += Texto.Pegar_Texto_Largura_Fixa(myInformacao_5, 40);
                Retorno += Texto.Pegar_Texto_Largura_Fixa(myInformacao_6, 40);
                Retorno += Texto.Pegar_Texto_Largura_Fixa(myInformacao_7, 40);
                Retorno += Texto.Pegar_Texto_Largura_Fixa(myInformacao_8, 40);
                Retorno += Texto.Pegar_Texto_Largura_Fixa(myInformacao_9, 40);
                Retorno += Texto.Pegar_Texto_Largura_Fixa(myCNAB_02, 22);
            }

            // Accents are stripped from the full line after either branch.
            return Texto.Remover_Acentos(Retorno);
        }
    }
}
