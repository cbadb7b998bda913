/*
 * Builds the file header line of a CNAB 240 payment file. Callers fill the public properties,
 * including the inherited bank code, lot and record type, and then call ToString. ToString joins
 * every field in layout order through the Texto fixed-width helpers and strips accents from the
 * whole line at the end. The width arguments add up to 240 characters, so changing one width
 * without balancing another changes the line length. Nothing is checked here: the class only holds
 * values and lays them out.
 */
using CALTARIX.Funcoes;
using System;

namespace CALTARIX.Bancario.CNAB.Std.ITAU.SISPAG.C240
{
    /// <summary>
    /// The inherited control fields become the first eight characters of the line: three for the
    /// bank, four for the lot and one for the record type.
    /// </summary>
    public class clsHeader_Arquivo : clsControle
    {
        //_________________________________Propriedades
        #region "Propriedades"
        string myBrancos_0 = string.Empty;
        /// <summary>
        /// Fitted into a three-character field with space fill; if it is left empty, that field
        /// holds only fill characters.
        /// </summary>
        string myVersao_Layout = string.Empty;
        /// <summary>
        /// ToString writes the integer value of this enum into a single character, so its members
        /// must keep one-digit values that match the layout codes, 1 for CNPJ and 2 for CPF.
        /// </summary>
        clsTipos_Enum.eTipo_Inscricao myTipo_Inscricao = clsTipos_Enum.eTipo_Inscricao.CNPJ;
        /// <summary>
        /// Passed unchanged to the Texto helper with a width of 14 and space fill, so the caller
        /// decides whether it carries punctuation.
        /// </summary>
        string myCnpj = string.Empty;
        /// <summary>
        /// Like every Brancos_* field, it defaults to empty and only fills its slot with the space
        /// fill character given in ToString, here 20 characters.
        /// </summary>
        string myBrancos_1 = string.Empty;
        /// <summary>
        /// Written in a five-character slot, followed by a one-character filler and then the
        /// twelve-character account number in Numero_CC_Debitada.
        /// </summary>
        string myNumero_Agencia_Debitada = string.Empty;
        string myBrancos_2 = string.Empty;
        string myNumero_CC_Debitada = string.Empty;
        string myBrancos_3 = string.Empty;
        /// <summary>
        /// Takes a single character, so a check digit longer than one character cannot fit its
        /// slot.
        /// </summary>
        string myDAC_CC_Debitada = string.Empty;
        string myNome_Empresa = string.Empty;
        /// <summary>
        /// Gets its own 30-character slot, right after the 30-character company name.
        /// </summary>
        string myNome_Banco = string.Empty;
        string myBrancos_4 = string.Empty;
        /// <summary>
        /// Defaults to the remittance member, and its integer value is written into one character,
        /// like the registration type.
        /// </summary>
        clsTipos_Enum.eTipo_Arquivo myArquivo_Codigo = clsTipos_Enum.eTipo_Arquivo.Arquivo_Remessa;
        /// <summary>
        /// Defaults to DateTime.MinValue, which ToString("ddMMyyyy") renders as 01010001. An unset
        /// date still fills eight characters, but not with a real generation date.
        /// </summary>
        DateTime myData_Geracao = DateTime.MinValue;
        /// <summary>
        /// Kept as a string and fitted to six characters; the caller must format the time before
        /// assigning it.
        /// </summary>
        string myHora_Geracao = string.Empty;
        string myBrancos_5 = string.Empty;
        /// <summary>
        /// Fitted to five characters with space fill and followed by the 69-character final filler
        /// that ends the line.
        /// </summary>
        string myUnidade_Densidade_Arquivo = string.Empty;
        string myBrancos_6 = string.Empty;
        #endregion

        //_____________________________Gets/Sets
        #region GETSET

        public string Brancos_0
        {
            get { return myBrancos_0; }
            set { myBrancos_0 = value; }
        }
        public string Versao_Layout
        {
            get { return myVersao_Layout; }
            set { myVersao_Layout = value; }
        }
        public clsTipos_Enum.eTipo_Inscricao Tipo_Inscricao
        {
            get { return myTipo_Inscricao; }
            set { myTipo_Inscricao = value; }
        }
        public string Cnpj
        {
            get { return myCnpj; }
            set { myCnpj = value; }
        }
        public string Brancos_1
        {
            get { return myBrancos_1; }
            set { myBrancos_1 = value; }
        }
        public string Numero_Agencia_Debitada
        {
            get { return myNumero_Agencia_Debitada; }
            set { myNumero_Agencia_Debitada = value; }
        }
        public string Brancos_2
        {
            get { return myBrancos_2; }
            set { myBrancos_2 = value; }
        }
        public string Numero_CC_Debitada
        {
            get { return myNumero_CC_Debitada; }
            set { myNumero_CC_Debitada = value; }
        }
        public string Brancos_3
        {
            get { return myBrancos_3; }
            set { myBrancos_3 = value; }
        }
        public string DAC_CC_Debitada
        {
            get { return myDAC_CC_Debitada; }
            set { myDAC_CC_Debitada = value; }
        }
        public string Nome_Empresa
        {
            get { return myNome_Empresa; }
            set { myNome_Empresa = value; }
        }
        public string Nome_Banco
        {
            get { return myNome_Banco; }
            set { myNome_Banco = value; }
        }
        public string Brancos_4
        {
            get { return myBrancos_4; }
            set { myBrancos_4 = value; }
        }
        public clsTipos_Enum.eTipo_Arquivo Arquivo_Codigo
        {
            get { return myArquivo_Codigo; }
            set { myArquivo_Codigo = value; }
        }
        public DateTime Data_Geracao
        {
            get { return myData_Geracao; }
            set { myData_Geracao = value; }
        }
        public string Hora_Geracao
        {
            get { return myHora_Geracao; }
            set { myHora_Geracao = value; }
        }
        public string Brancos_5
        {
            get { return myBrancos_5; }
            set { myBrancos_5 = value; }
        }
        public string Unidade_Densidade_Arquivo
        {
            get { return myUnidade_Densidade_Arquivo; }
            set { myUnidade_Densidade_Arquivo = value; }
        }
        public string Brancos_6
        {
            get { return myBrancos_6; }
            set { myBrancos_6 = value; }
        }
        #endregion

        //_______________________________________Metodos Publicos
        #region METODOS Publicos

        public override string ToString()
        {
            // Fields are joined in layout order with widths
            // 3+4+1+6+3+1+14+20+5+1+12+1+1+30+30+10+1+8+6+9+5+69 = 240. Moving a line or changing
            // a width shifts every later column. The date skips the Texto helpers because the
            // ddMMyyyy format always yields eight digits. Accents are removed once over the
            // finished line, not field by field.
            return
                Texto.Remover_Acentos(string.Empty + Texto.Pegar_Texto_Largura_Fixa(Controle_Codigo_Banco, 3)                           //9(03)-Codigo do Banco
                    + Texto.Pegar_Numero_Largura_Fixa(Controle_Codigo_Lote, 0, 4, '0')                                                  //9(04)-Lote de Servico
                    + Texto.Pegar_Texto_Largura_Fixa(Controle_Tipo_Registro, 1)                                                         //9(01)-Tipo de Registro no Arquivo
                    + Texto.Pegar_Texto_Largura_Fixa(myBrancos_0, 6, ' ')                                                               //X(06)-Uso exclusivo do FEBRABAN/CNAB
                    + Texto.Pegar_Texto_Largura_Fixa(myVersao_Layout, 3, ' ')                                                           //9(03)-Numero da versao do lay-out do arquivo
                    + Texto.Pegar_Texto_Largura_Fixa(((int)myTipo_Inscricao).ToString(), 1)                                             //9(01)-Tipo de Inscricao 2-CPF 1-CNPJ
                    + Texto.Pegar_Texto_Largura_Fixa(myCnpj, 14, ' ')                                                                   //9(14)-Numero de Inscricao
                    + Texto.Pegar_Texto_Largura_Fixa(myBrancos_1, 20, ' ')                                                              //X(20)-Brancos
                    + Texto.Pegar_Texto_Largura_Fixa(myNumero_Agencia_Debitada, 5, ' ')                                                 //9(05)-Numero da Agencia Debitada
                    + Texto.Pegar_Texto_Largura_Fixa(myBrancos_2, 1, ' ')                                                               //X(1)-Brancos
                    + Texto.Pegar_Texto_Largura_Fixa(myNumero_CC_Debitada, 12, ' ')                                                     //9(12)-Numero da Conta Corrente Debitada
                    + Texto.Pegar_Texto_Largura_Fixa(myBrancos_3, 1, ' ')                                                               //X(01)-Brancos
                    + Texto.Pegar_Texto_Largura_Fixa(myDAC_CC_Debitada, 1, ' ')                                                         //9(01)-D.A.C.
                    + Texto.Pegar_Texto_Largura_Fixa(myNome_Empresa, 30, ' ')                                                           //X(30)-Nome da Empresa
                    + Texto.Pegar_Texto_Largura_Fixa(myNome_Banco, 30, ' ')                                                             //X(30)-Nome do Banco
                    + Texto.Pegar_Texto_Largura_Fixa(myBrancos_4, 10, ' ')                                                              //X(10)-Brancos
                    + Texto.Pegar_Texto_Largura_Fixa(((int)myArquivo_Codigo).ToString(), 1)                                            //9(01)-Codigo Arquivo 1-Remessa 2-retorno
                    + myData_Geracao.ToString("ddMMyyyy")                                                                               //9(08)-Data de Geracao do Arquivo
                    + Texto.Pegar_Texto_Largura_Fixa(myHora_Geracao, 6, ' ')                                                            //9(06)-Hora de Geracao do Arquivo
                    + Texto.Pegar_Texto_Largura_Fixa(myBrancos_5, 9, ' ')                                                               //X(09)-Brancos
                    + Texto.Pegar_Texto_Largura_Fixa(myUnidade_Densidade_Arquivo, 5, ' ')                                               //9(05)-Unida densidade do Arquivo
                    + Texto.Pegar_Texto_Largura_Fixa(myBrancos_6, 69, ' '));                                                            //x(69)-Brancos

        }

        #endregion
    }
}
