/*
 * Models the file header record of a SICREDI CNAB 240 return file and can render it back into a
 * line. The fields are plain get/set properties. ToString concatenates the inherited control
 * members, then the company, account, bank, file-generation and reserved fields in layout order,
 * each fitted to a fixed width. The widths (3, 4, 1, 9, 1, 14, 20, 5, 1, 12, 1, 1, 30, 30, 10, 1,
 * then 8 and 6 for date and time, 6, 3, 5, 20, 20, 29) add up to 240. Accents are removed from the
 * finished string.
 */
using System;
using CALTARIX.Funcoes;
using CALTARIX.ControlesUsuario;

namespace CALTARIX.Bancario.CNAB.Std.SICREDI.C240
{
    public class clsRetorno_Header_Arquivo : clsControle
    {
        #region Atributos
        string myCNAB_01 = string.Empty;

        clsTipos_Enum.eTipo_Inscricao_Empresa myEmpresa_Inscricao_Tipo = clsTipos_Enum.eTipo_Inscricao_Empresa.CNPJ;
        string myEmpresa_Inscricao_Numero = string.Empty;
        string myEmpresa_Convenio = string.Empty;

        string myEmpresa_CC_Agencia_Codigo = string.Empty;
        string myEmpresa_CC_Agencia_DV = string.Empty;
        string myEmpresa_CC_Conta_Numero = string.Empty;
        string myEmpresa_CC_Conta_DV = string.Empty;
        string myEmpresa_CC_DV = string.Empty;

        string myEmpresa_Nome = string.Empty;
        string myBanco_Nome = string.Empty;
        string myCNAB_02 = string.Empty;

        /// <summary>
        /// Defaults are file code 1 and layout "081". The generation date and time start at
        /// DateTime.MinValue, and the sequence and density start at 0.
        /// </summary>
        int myArquivo_Codigo = 1;
        DateTime myArquivo_Data_Geracao = DateTime.MinValue;
        /// <summary>
        /// Kept as a separate DateTime. ToString uses only its time part, just as it uses only the
        /// date part of Arquivo_Data_Geracao.
        /// </summary>
        DateTime myArquivo_Hora_Geracao = DateTime.MinValue;
        int myArquivo_Numero_Sequencial = 0;
        string myArquivo_Layout = "081";
        int myArquivo_Desnsidade = 0;
        string myReservado_Banco = string.Empty;
        string myReservado_Empresa = string.Empty;
        string myCNAB_03 = string.Empty;
        #endregion
        #region Propriedades
        public clsTipos_Enum.eTipo_Inscricao_Empresa Empresa_Inscricao_Tipo
        {
            get { return myEmpresa_Inscricao_Tipo; }
            set { myEmpresa_Inscricao_Tipo = value; }
        }
        public string Empresa_Inscricao_Numero
        {
            get { return myEmpresa_Inscricao_Numero; }
            set { myEmpresa_Inscricao_Numero = value; }
        }
        public string Empresa_Convenio
        {
            get { return myEmpresa_Convenio; }
            set { myEmpresa_Convenio = value; }
        }
        public string Empresa_CC_Agencia_Codigo
        {
            get { return myEmpresa_CC_Agencia_Codigo; }
            set { myEmpresa_CC_Agencia_Codigo = value; }
        }
        public string Empresa_CC_Agencia_DV
        {
            get { return myEmpresa_CC_Agencia_DV; }
            set { myEmpresa_CC_Agencia_DV = value; }
        }
        public string Empresa_CC_Conta_Numero
        {
            get { return myEmpresa_CC_Conta_Numero; }
            set { myEmpresa_CC_Conta_Numero = value; }
        }
        public string Empresa_CC_Conta_DV
        {
            get { return myEmpresa_CC_Conta_DV; }
            set { myEmpresa_CC_Conta_DV = value; }
        }
        public string Empresa_CC_DV
        {
            get { return myEmpresa_CC_DV; }
            set { myEmpresa_CC_DV = value; }
        }
        public string Empresa_Nome
        {
            get { return myEmpresa_Nome; }
            set { myEmpresa_Nome = value; }
        }
        public string Banco_Nome
        {
            get { return myBanco_Nome; }
            set { myBanco_Nome = value; }
        }
        public int Arquivo_Codigo
        {
            get { return myArquivo_Codigo; }
            set { myArquivo_Codigo = value; }
        }
        public DateTime Arquivo_Data_Geracao
        {
            get { return myArquivo_Data_Geracao; }
            set { myArquivo_Data_Geracao = value; }
        }
        public DateTime Arquivo_Hora_Geracao
        {
            get { return myArquivo_Hora_Geracao; }
            set { myArquivo_Hora_Geracao = value; }
        }
        /// <summary>
        /// The property name differs from its field: Arquivo_Sequencia reads and writes
        /// myArquivo_Numero_Sequencial, which ToString writes six wide.
        /// </summary>
        public int Arquivo_Sequencia
        {
            get { return myArquivo_Numero_Sequencial; }
            set { myArquivo_Numero_Sequencial = value; }
        }
        public string Arquivo_Layout
        {
            get { return myArquivo_Layout; }
            set { myArquivo_Layout = value; }
        }
        public int Arquivo_Desnsidade
        {
            get { return myArquivo_Desnsidade; }
            set { myArquivo_Desnsidade = value; }
        }
        public string Reservado_Banco
        {
            get { return myReservado_Banco; }
            set { myReservado_Banco = value; }
        }
        public string Reservado_Empresa
        {
            get { return myReservado_Empresa; }
            set { myReservado_Empresa = value; }
        }
        #endregion
        #region Metodos
        public clsRetorno_Header_Arquivo()
        {
        }

        /// <summary>
        /// Builds the line by string concatenation. The order of the += steps is the column order,
        /// so inserting or resizing a field moves every field after it.
        /// </summary>
        public override string ToString()
        {
            string myLinha;

            myLinha = Funcoes.Texto.Pegar_Texto_Largura_Fixa(Controle_Codigo_Sicred, 3);
            myLinha += Funcoes.Texto.Pegar_Numero_Largura_Fixa(Controle_Lote, 0, 4, '0'); // lote
            myLinha += Funcoes.Texto.Pegar_Texto_Largura_Fixa(Controle_Registro, 1); // Tipo Registro
            // The assignment sits inside the expression: the formatted 9-wide filler is appended
            // and also stored into myCNAB_01, so the field holds the formatted value after any
            // call.
            myLinha += myCNAB_01 = Funcoes.Texto.Pegar_Texto_Largura_Fixa(string.Empty, 9);
            myLinha += Funcoes.Texto.Pegar_Texto_Largura_Fixa(((int)myEmpresa_Inscricao_Tipo).ToString (), 1);
            // The inscription number here is 14 wide with no fill character or side given, unlike
            // the 15-wide, '0'-filled slot in the batch headers.
            myLinha += Funcoes.Texto.Pegar_Texto_Largura_Fixa(myEmpresa_Inscricao_Numero, 14);
            myLinha += Funcoes.Texto.Pegar_Texto_Largura_Fixa(myEmpresa_Convenio, 20, ' ', Funcoes.Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);

            // The agency and account number pass through Pegar_Numeros and are fitted to 5 and 12
            // characters with '0' fill; each check digit that follows gets a one-character slot.
            myLinha += Funcoes.Texto.Pegar_Texto_Largura_Fixa(Funcoes.Texto.Pegar_Numeros (myEmpresa_CC_Agencia_Codigo), 5 ,'0', Funcoes.Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            myLinha += Funcoes.Texto.Pegar_Texto_Largura_Fixa(myEmpresa_CC_Agencia_DV, 1);
            myLinha += Funcoes.Texto.Pegar_Texto_Largura_Fixa(Funcoes.Texto.Pegar_Numeros(myEmpresa_CC_Conta_Numero), 12, '0', Funcoes.Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            myLinha += Funcoes.Texto.Pegar_Texto_Largura_Fixa(myEmpresa_CC_Conta_DV, 1);
            // Only this one-character check digit is given '0' as its fill character.
            myLinha += Funcoes.Texto.Pegar_Texto_Largura_Fixa(myEmpresa_CC_DV, 1, '0');

            // The company and bank names are each fitted to 30 characters with space fill; neither
            // passes through Remover_Caracter_Especial here.
            myLinha += Funcoes.Texto.Pegar_Texto_Largura_Fixa(myEmpresa_Nome, 30, ' ');
            myLinha += Funcoes.Texto.Pegar_Texto_Largura_Fixa(myBanco_Nome, 30, ' ');
            myLinha += Funcoes.Texto.Pegar_Texto_Largura_Fixa(myCNAB_02, 10);
            // The file code takes one digit; the default 1 writes "1".
            myLinha += Funcoes.Texto.Pegar_Numero_Largura_Fixa(myArquivo_Codigo, 0, 1);
            // With the MinValue defaults, the date prints as 01010001 and the time on the next
            // step as 000000.
            myLinha += myArquivo_Data_Geracao.ToString("ddMMyyyy");

            myLinha += myArquivo_Hora_Geracao.ToString("HHmmss");
            // The sequence, layout and density take 6, 3 and 5 characters.
            myLinha += Funcoes.Texto.Pegar_Numero_Largura_Fixa(myArquivo_Numero_Sequencial, 0, 6);
            myLinha += Funcoes.Texto.Pegar_Texto_Largura_Fixa(myArquivo_Layout, 3);
            myLinha += Funcoes.Texto.Pegar_Numero_Largura_Fixa(myArquivo_Desnsidade, 0, 5);
            myLinha += Funcoes.Texto.Pegar_Texto_Largura_Fixa(myReservado_Banco, 20);

            myLinha += Funcoes.Texto.Pegar_Texto_Largura_Fixa(myReservado_Empresa, 20);
            // The 29-wide filler ends the line at position 240.
            myLinha += Funcoes.Texto.Pegar_Texto_Largura_Fixa(myCNAB_03, 29);

            return Funcoes.Texto.Remover_Acentos(myLinha);
        }

        #endregion
    }
}
