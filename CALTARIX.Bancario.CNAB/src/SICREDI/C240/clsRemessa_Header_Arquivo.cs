/*
 * Builds the file header line of a CNAB 240 file. The class holds company, account, bank and
 * file-generation values as properties, and ToString concatenates them after the base-class
 * control fields into one fixed-width line. Each field goes through a Textos helper with its own
 * width, and the widths sum to 240, with the date and time adding 8 and 6. Defaults apply to
 * anything the caller leaves unset: registration type CNPJ, file code 1, layout 081, and sequence
 * and density 0. The three CNAB filler fields have no properties and contribute only padding.
 */
using System;
using CALTARIX.Std.Funcoes;

namespace CALTARIX.Bancario.CNAB.SICREDI.C240
{
    public class clsRemessa_Header_Arquivo : clsControle
    {
        private clsTipos_Enum.eTipo_Inscricao_Empresa myEmpresa_Inscricao_Tipo = clsTipos_Enum.eTipo_Inscricao_Empresa.CNPJ;
        private string myEmpresa_Inscricao_Numero = string.Empty;
        private string myEmpresa_Convenio = string.Empty;
        private string myEmpresa_CC_Agencia_Codigo = string.Empty;
        private string myEmpresa_CC_Agencia_DV = string.Empty;
        private string myEmpresa_CC_Conta_Numero = string.Empty;
        private string myEmpresa_CC_Conta_DV = string.Empty;
        private string myEmpresa_CC_DV = string.Empty;
        private string myEmpresa_Nome = string.Empty;
        private string myBanco_Nome = string.Empty;
        private int myArquivo_Codigo = 1;
        private DateTime myArquivo_Data_Geracao = DateTime.MinValue;
        private DateTime myArquivo_Hora_Geracao = DateTime.MinValue;
        private int myArquivo_Numero_Sequencial = 0;
        private string myArquivo_Layout = "081";
        private int myArquivo_Desnsidade = 0;
        private string myReservado_Banco = string.Empty;
        private string myReservado_Empresa = string.Empty;

        private string myCNAB_01 = string.Empty;
        private string myCNAB_02 = string.Empty;
        private string myCNAB_03 = string.Empty;


        public clsRemessa_Header_Arquivo()
        {
        }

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

        /// <summary>
        /// Appends fields in the exact order they occupy the line. Inserting, removing or resizing
        /// any call shifts every later column.
        /// </summary>
        public override string ToString()
        {
            string myTexto = "";
            myTexto += Textos.Pegar_Texto_Largura_Fixa(Controle_Codigo_Sicred, 3);
            myTexto += Textos.Pegar_Numero_Largura_Fixa(Controle_Lote, 0, 4, '0');
            myTexto += Textos.Pegar_Texto_Largura_Fixa(Controle_Registro, 1);
            // Assigns the padded empty filler to myCNAB_01 and appends that same string, so after
            // the first call the field holds the 9-character filler.
            myTexto += myCNAB_01 = Textos.Pegar_Texto_Largura_Fixa(String.Empty, 9);
            // The registration type is written as the enum's integer value in one character.
            myTexto += Textos.Pegar_Texto_Largura_Fixa(((int)myEmpresa_Inscricao_Tipo).ToString(), 1);
            myTexto += Textos.Pegar_Texto_Largura_Fixa(myEmpresa_Inscricao_Numero, 14);
            // The convenio is space-filled to 20 with the Esquerda side option, a different fill
            // from the zero-filled agency and account that follow.
            myTexto += Textos.Pegar_Texto_Largura_Fixa(myEmpresa_Convenio, 20, ' ', Textos.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            // The agency code and account number both pass through Pegar_Numeros before being
            // zero-filled, to 5 and 12 characters, with the Esquerda side option.
            myTexto += Textos.Pegar_Texto_Largura_Fixa(Textos.Pegar_Numeros(myEmpresa_CC_Agencia_Codigo), 5, '0', Textos.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            myTexto += Textos.Pegar_Texto_Largura_Fixa(myEmpresa_CC_Agencia_DV, 1);
            myTexto += Textos.Pegar_Texto_Largura_Fixa(Textos.Pegar_Numeros(myEmpresa_CC_Conta_Numero), 12, '0', Textos.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            myTexto += Textos.Pegar_Texto_Largura_Fixa(myEmpresa_CC_Conta_DV, 1);
            // The combined check digit uses '0' as fill for its single character.
            myTexto += Textos.Pegar_Texto_Largura_Fixa(myEmpresa_CC_DV, 1, '0');
            // Only the company name goes through Remover_Caracter_Especial; the bank name is
            // padded as given.
            myTexto += Textos.Pegar_Texto_Largura_Fixa(Textos.Remover_Caracter_Especial(myEmpresa_Nome), 30, ' ');
            myTexto += Textos.Pegar_Texto_Largura_Fixa(myBanco_Nome, 30, ' ');
            myTexto += Textos.Pegar_Texto_Largura_Fixa(myCNAB_02, 10);
            myTexto += Textos.Pegar_Numero_Largura_Fixa(myArquivo_Codigo, 0, 1);
            // Date and time come from two separate DateTime values. Only the day-month-year part
            // of the first is used, and only the 24-hour hour-minute-second part of the second. An
            // unset MinValue is written as is, not rejected.
            myTexto += myArquivo_Data_Geracao.ToString("ddMMyyyy");
            myTexto += myArquivo_Hora_Geracao.ToString("HHmmss");
            // The file sequence number, exposed as Arquivo_Sequencia, defaults to 0 and takes 6
            // characters.
            myTexto += Textos.Pegar_Numero_Largura_Fixa(myArquivo_Numero_Sequencial, 0, 6);
            myTexto += Textos.Pegar_Texto_Largura_Fixa(myArquivo_Layout, 3);
            myTexto += Textos.Pegar_Numero_Largura_Fixa(myArquivo_Desnsidade, 0, 5);
            myTexto += Textos.Pegar_Texto_Largura_Fixa(myReservado_Banco, 20);
            myTexto += Textos.Pegar_Texto_Largura_Fixa(myReservado_Empresa, 20);
            myTexto += Textos.Pegar_Texto_Largura_Fixa(myCNAB_03, 29);
            return Textos.Remover_Acentos(myTexto);
        }
    }
}
