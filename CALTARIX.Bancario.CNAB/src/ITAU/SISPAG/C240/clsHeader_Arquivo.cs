/*
 * Holds the values of a file header record and renders them as one fixed-width text line. A caller
 * sets the properties and the inherited Controle_Codigo_Banco, Controle_Codigo_Lote and
 * Controle_Tipo_Registro, then calls ToString. ToString appends every field at its own width in
 * layout order and returns the line after Textos.Remover_Acentos. The requested widths add up to
 * 240 characters. No value is checked here, so content and length rules must be met before the
 * properties are set.
 */
using CALTARIX.Std.Funcoes;
using System;

namespace CALTARIX.Bancario.CNAB.ITAU.SISPAG.C240
{

    public class clsHeader_Arquivo:clsControle
    {

        #region Variaveis
        /// <summary>
        /// Brancos_0 to Brancos_6 are filler slots that default to empty. ToString passes ' ' as
        /// the fill character for each, so they can stay unset when the slot should be blank.
        /// </summary>
        private string myBrancos_0 = string.Empty;
        private string myVersao_Layout = string.Empty;
        /// <summary>
        /// The enum is written as its numeric value, so the CNPJ default puts "2" in a
        /// one-character slot and CPF would put "1".
        /// </summary>
        private clsTipos_Enum.eTipo_Inscricao myTipo_Inscricao = clsTipos_Enum.eTipo_Inscricao.CNPJ;
        private string myCnpj = string.Empty;
        private string myBrancos_1 = string.Empty;
        private string myNumero_Agencia_Debitada = string.Empty;
      
        private string myBrancos_2 = string.Empty;
        private string myNumero_CC_Debitada = string.Empty;
        private string myBrancos_3 = string.Empty;
        private string myDAC_CC_Debitada = string.Empty;
        private string myNome_Empresa = string.Empty;
        private string myNome_Banco = string.Empty;
        private string myBrancos_4 = string.Empty;
        /// <summary>
        /// Written the same way: Arquivo_Remessa gives "1" and Arquivo_Retorno gives "2".
        /// </summary>
        private clsTipos_Enum.eTipo_Arquivo myArquivo_Codigo = clsTipos_Enum.eTipo_Arquivo.Arquivo_Remessa;
        /// <summary>
        /// If this is never set, the line gets "01010001", which is MinValue formatted as ddMMyyyy.
        /// </summary>
        private DateTime myData_Geracao = DateTime.MinValue;
        /// <summary>
        /// Kept apart from Data_Geracao and written as given in a six-character slot, so the caller
        /// must format the time of day.
        /// </summary>
        private string myHora_Geracao = string.Empty;
        private string myBrancos_5 = string.Empty;
        private string myUnidade_Densidade_Arquivo = string.Empty;
        private string myBrancos_6 = string.Empty;
            #endregion

        #region Propriedades

        public string Brancos_0 { get => myBrancos_0; set => myBrancos_0 = value; }
        public string Versao_Layout { get => myVersao_Layout; set => myVersao_Layout = value; }
        public clsTipos_Enum.eTipo_Inscricao Tipo_Inscricao { get => myTipo_Inscricao; set => myTipo_Inscricao = value; }
        public string Cnpj { get => myCnpj; set => myCnpj = value; }
        public string Brancos_1 { get => myBrancos_1; set => myBrancos_1 = value; }
        public string Numero_Agencia_Debitada { get => myNumero_Agencia_Debitada; set => myNumero_Agencia_Debitada = value; }
        public string Brancos_2 { get => myBrancos_2; set => myBrancos_2 = value; }
        public string Numero_CC_Debitada { get=> myNumero_CC_Debitada; set=> myNumero_CC_Debitada = value; }
        public string Brancos_3 { get => myBrancos_3; set => myBrancos_3 = value; }
        public string DAC_CC_Debitada { get => myDAC_CC_Debitada; set => myDAC_CC_Debitada = value; }
        public string Nome_Empresa { get => myNome_Empresa; set => myNome_Empresa = value; }
        public string Nome_Banco { get => myNome_Banco; set => myNome_Banco = value; }
        public string Brancos_4 { get => myBrancos_4; set => myBrancos_4 = value; }
        public clsTipos_Enum.eTipo_Arquivo Arquivo_Codigo { get => myArquivo_Codigo; set => myArquivo_Codigo = value; }
        public DateTime Data_Geracao { get => myData_Geracao; set => myData_Geracao = value; }
        public string Hora_Geracao { get => myHora_Geracao; set => myHora_Geracao = value; }
        public string Brancos_5 { get => myBrancos_5; set => myBrancos_5 = value; }
        public string Unidade_Densidade_Arquivo { get => myUnidade_Densidade_Arquivo; set => myUnidade_Densidade_Arquivo = value; }
        public string Brancos_6 { get => myBrancos_6; set => myBrancos_6 = value; }

      
        #endregion

        /// <summary>
        /// Each append fills the next columns, so moving, adding or resizing one step shifts every
        /// field after it. The widths here are 3+4+1+6+3+1+14+20+5+1+12+1+1+30+30+10+1+8+6+9+5+69,
        /// which total 240.
        /// </summary>
        public override string ToString()
        {
            string t = string.Empty;
            t += Textos.Pegar_Texto_Largura_Fixa(Controle_Codigo_Banco,3);
            t += Textos.Pegar_Numero_Largura_Fixa(Controle_Codigo_Lote, 0,4,'0');
            t += Textos.Pegar_Texto_Largura_Fixa(Controle_Tipo_Registro,1);
            t += Textos.Pegar_Texto_Largura_Fixa(myBrancos_0,6,' ');
            t += Textos.Pegar_Texto_Largura_Fixa(myVersao_Layout, 3, ' ');
            t += Textos.Pegar_Texto_Largura_Fixa(((int)myTipo_Inscricao).ToString(), 1);
            t += Textos.Pegar_Texto_Largura_Fixa(myCnpj, 14, ' ');
            t += Textos.Pegar_Texto_Largura_Fixa(myBrancos_1, 20, ' ');
            t += Textos.Pegar_Texto_Largura_Fixa(myNumero_Agencia_Debitada, 5, ' ');
            t += Textos.Pegar_Texto_Largura_Fixa(myBrancos_2, 1, ' ');
            t += Textos.Pegar_Texto_Largura_Fixa(myNumero_CC_Debitada, 12, ' ');
            t += Textos.Pegar_Texto_Largura_Fixa(myBrancos_3, 1, ' ');
            t += Textos.Pegar_Texto_Largura_Fixa(myDAC_CC_Debitada, 1, ' ');
            t += Textos.Pegar_Texto_Largura_Fixa(myNome_Empresa, 30, ' ');
            t += Textos.Pegar_Texto_Largura_Fixa(myNome_Banco, 30, ' ');
            t += Textos.Pegar_Texto_Largura_Fixa(myBrancos_4, 10, ' ');
            t += Textos.Pegar_Texto_Largura_Fixa(((int)myArquivo_Codigo).ToString(), 1);
            // Formatted directly instead of through the helper. ddMMyyyy always yields eight
            // characters because yyyy pads the year to four digits.
            t += myData_Geracao.ToString("ddMMyyyy");
            t += Textos.Pegar_Texto_Largura_Fixa(myHora_Geracao, 6, ' ');
            t += Textos.Pegar_Texto_Largura_Fixa(myBrancos_5, 9, ' ');
            t += Textos.Pegar_Texto_Largura_Fixa(myUnidade_Densidade_Arquivo, 5, ' ');
            t += Textos.Pegar_Texto_Largura_Fixa(myBrancos_6, 69, ' ');
            // Textos.Remover_Acentos is applied once to the complete line, after all fields are
            // placed at their widths, not to each value as it is set.
            return Textos.Remover_Acentos(t);
        }

    }
   
}
