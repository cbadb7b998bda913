/*
 * Formats the file header record of a CNAB 240 remittance as a single text line. Company fields
 * are set through properties. The bank name, file code and layout start with defaults that the
 * properties can overwrite, and the CNAB filler fields have no setters. ToString concatenates the
 * inherited control fields and each field at a fixed requested width (3 + 4 + 1 + 9 + 1 + 14 + 20
 * + 20 + 30 + 30 + 10 + 1 + 8 + 6 + 6 + 3 + 5 + 20 + 20 + 14 + 3 + 12 = 240), then applies
 * Texto.Remover_Acentos to the result.
 */
using System;
using CALTARIX.Funcoes;

namespace CALTARIX.Bancario.CNAB.Std.SOFISA.C240
{
    public class clsRemessa_Header_Arquivo : clsControle
    {
        #region Variaveis

        #region Empresa

        //---Empresa
        private string myCNAB_01 = string.Empty;
        /// <summary>
        /// Defaults to CNPJ, and ToString writes its integer value as the one-character inscription
        /// type.
        /// </summary>
        private clsTipos_Enum.eTipo_Inscricao_Empresa myEmpresa_Inscricao_Tipo = clsTipos_Enum.eTipo_Inscricao_Empresa.CNPJ;
        private string myEmpresa_Inscricao_Numero = string.Empty;
        private string myEmpresa_Codigo_Empresa = string.Empty;
        private string myEmpresa_Codigo_Convenio = string.Empty;
        private string myEmpresa_Nome = string.Empty;

        #endregion


        #region Banco
        //--Banco
        private string myBanco_Nome = "BANCO SOFISA SA";
        private string myCNAB_02 = string.Empty;
        #endregion


        #region Arquivo
        /// <summary>
        /// File code defaults to 1 and is written with a requested width of one digit.
        /// </summary>
        private int myArquivo_Codigo = 1;
        /// <summary>
        /// Date and time of generation default to DateTime.MinValue, and ToString prints whatever
        /// value is held without checking it.
        /// </summary>
        private DateTime myArquivo_Data_Geracao = DateTime.MinValue;
        private DateTime myArquivo_Hora_Geracao = DateTime.MinValue;
        private int myArquivo_Numero_Sequencial;
        /// <summary>
        /// The layout version defaults to "081" and is written in three characters.
        /// </summary>
        private string myArquivo_Layout = "081";
        private int myArquivo_Desnsidade;
        private string myReservado_Banco = string.Empty;
        private string myReservado_Empresa = string.Empty;
        private string myCNAB_03 = string.Empty;
        private string myCNAB_04 = "";
        private string myCNAB_05 = string.Empty;
        #endregion


        #endregion


        #region Propriedades

        #region Empresa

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

        public string Empresa_Codigo_Empresa
        {
            get { return myEmpresa_Codigo_Empresa; }
            set { myEmpresa_Codigo_Empresa = value; }
        }

        public string Empresa_Codigo_Convenio
        {
            get { return myEmpresa_Codigo_Convenio; }
            set { myEmpresa_Codigo_Convenio = value; }
        }

        public string Empresa_Nome
        {
            get { return myEmpresa_Nome; }
            set { myEmpresa_Nome = value; }
        }

        #endregion

        #region Banco
        public string Banco_Nome
        {
            get { return myBanco_Nome; } 
            set { myBanco_Nome = value; }
        }
        #endregion

        #region Arquivo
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
        /// The property name Arquivo_Sequencia differs from its field myArquivo_Numero_Sequencial,
        /// which ToString writes in six positions.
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

        #endregion


        #region Construtor
        public clsRemessa_Header_Arquivo()
        {

        }
        #endregion


        /// <summary>
        /// Field order in this concatenation is the record layout, so moving or resizing any term
        /// shifts every later column.
        /// </summary>
        public override string ToString()
        {
            return Funcoes.Texto.Remover_Acentos(
                                    "" +

                                    Texto.Pegar_Texto_Largura_Fixa(Controle_Codigo, 3) +
                                    Texto.Pegar_Numero_Largura_Fixa(Controle_Lote, fZerarSeNegativo: true, iTamanho_Campo: 4) +
                                    Texto.Pegar_Texto_Largura_Fixa(Controle_Registro, 1) +

                                    (myCNAB_01 = Texto.Pegar_Texto_Largura_Fixa(string.Empty, 9)) +
                                    Texto.Pegar_Texto_Largura_Fixa(((int)myEmpresa_Inscricao_Tipo).ToString(), 1) +
                                    Texto.Pegar_Texto_Largura_Fixa(myEmpresa_Inscricao_Numero, iTamanho_Campo: 14) +
                                    Texto.Pegar_Texto_Largura_Fixa(myEmpresa_Codigo_Empresa, iTamanho_Campo: 20, fLado: Funcoes.Texto.ePegar_Texto_Largura_Fixa_Lado.Direito) +
                                    Texto.Pegar_Texto_Largura_Fixa(myEmpresa_Codigo_Convenio, iTamanho_Campo: 20) +
                                    Texto.Pegar_Texto_Largura_Fixa(Texto.Remover_Caracter_Especial(myEmpresa_Nome), iTamanho_Campo: 30) +

                                    Texto.Pegar_Texto_Largura_Fixa(myBanco_Nome, iTamanho_Campo: 30) +
                                    Texto.Pegar_Texto_Largura_Fixa(myCNAB_02, 10) +
                                    Texto.Pegar_Numero_Largura_Fixa(myArquivo_Codigo, fZerarSeNegativo: true, iTamanho_Campo: 1) +
                                    myArquivo_Data_Geracao.ToString("ddMMyyyy") +

                                    myArquivo_Hora_Geracao.ToString("HHmmss") +
                                    Texto.Pegar_Numero_Largura_Fixa(myArquivo_Numero_Sequencial, fZerarSeNegativo: true, iTamanho_Campo: 6) +
                                    Texto.Pegar_Texto_Largura_Fixa(myArquivo_Layout, 3) +
                                    Texto.Pegar_Numero_Largura_Fixa(myArquivo_Desnsidade, fZerarSeNegativo: true, iTamanho_Campo: 5) +

                                    Texto.Pegar_Texto_Largura_Fixa(myReservado_Banco, 20) +
                                    Texto.Pegar_Texto_Largura_Fixa(myReservado_Empresa, iTamanho_Campo: 20) +

                                    Texto.Pegar_Texto_Largura_Fixa(myCNAB_03, 14, fAcrescentar: ' ') +
                                    Texto.Pegar_Texto_Largura_Fixa(myCNAB_04, 3, fAcrescentar: ' ') +
                                    Texto.Pegar_Texto_Largura_Fixa(myCNAB_05, 12, fAcrescentar: ' ')
                                );

        }
    }
}
