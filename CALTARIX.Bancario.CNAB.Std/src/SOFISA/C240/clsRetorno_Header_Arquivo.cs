/*
 * Models the file header record of the C240 retorno layout and turns it back into one fixed-width
 * text line. Callers fill in the company, account and file data through the properties. ToString
 * then appends each field at its set width in column order, starting with the control fields from
 * clsControle, and strips accents from the result. The filler fields myCNAB_02 and myCNAB_03 have
 * no setters, so they always print as empty defaults padded to width.
 */
using System;
using System.Linq;
using System.Text;
using CALTARIX.Funcoes;
using static CALTARIX.Bancario.CNAB.Std.clsTipos_Enum;
using static CALTARIX.Funcoes.Texto;

namespace CALTARIX.Bancario.CNAB.Std.SOFISA.C240
{
    public class clsRetorno_Header_Arquivo : clsControle
    {
        private string myCNAB_01 = string.Empty;
        /// <summary>
        /// Defaults to CNPJ, and ToString writes the enum's integer value as a single character.
        /// </summary>
        private eTipo_Inscricao_Empresa myEmpresa_Inscricao_Tipo = eTipo_Inscricao_Empresa.CNPJ;
        private string myEmpresa_Inscricao_Numero = string.Empty;
        private string myEmpresa_Convenio = string.Empty;
        private string myEmpresa_CC_Agencia_Codigo = string.Empty;
        private string myEmpresa_CC_Agencia_DV = string.Empty;
        private string myEmpresa_CC_Conta_Numero = string.Empty;
        private string myEmpresa_CC_Conta_DV = string.Empty;
        private string myEmpresa_CC_DV = string.Empty;
        private string myEmpresa_Nome = string.Empty;
        private string myBanco_Nome = string.Empty;
        private string myCNAB_02 = string.Empty;
        /// <summary>
        /// Starts at 1 and is written as a 1-digit number, so only single-digit codes fit the
        /// field.
        /// </summary>
        private int myArquivo_Codigo = 1;
        /// <summary>
        /// With the MinValue defaults, an unset date prints as "01010001" and an unset time as
        /// "000000", because ToString formats these directly instead of passing them through the
        /// width helpers.
        /// </summary>
        private DateTime myArquivo_Data_Geracao = DateTime.MinValue;
        private DateTime myArquivo_Hora_Geracao = DateTime.MinValue;
        private int myArquivo_Numero_Sequencial = 0; // <--- SEQUANCIAL ARQUIVO;
        /// <summary>
        /// The default "081" fills the 3-character layout field exactly.
        /// </summary>
        private string myArquivo_Layout = "081";
        private int myArquivo_Desnsidade = 0;
        private string myReservado_Banco = string.Empty;
        private string myReservado_Empresa = string.Empty;
        private string myCNAB_03 = string.Empty;

        public clsRetorno_Header_Arquivo()
        {

        }
        public eTipo_Inscricao_Empresa Empresa_Inscricao_Tipo { get => myEmpresa_Inscricao_Tipo; set => myEmpresa_Inscricao_Tipo = value; }
        public string Empresa_Inscricao_Numero { get => myEmpresa_Inscricao_Numero; set => myEmpresa_Inscricao_Numero = value; }
        public string Empresa_Convenio { get => myEmpresa_Convenio; set => myEmpresa_Convenio = value; }
        public string Empresa_CC_Agencia_Codigo { get => myEmpresa_CC_Agencia_Codigo; set => myEmpresa_CC_Agencia_Codigo = value; }
        public string Empresa_CC_Agencia_DV { get => myEmpresa_CC_Agencia_DV; set => myEmpresa_CC_Agencia_DV = value; }
        public string Empresa_CC_Conta_Numero { get => myEmpresa_CC_Conta_Numero; set => myEmpresa_CC_Conta_Numero = value; }
        public string Empresa_CC_Conta_DV { get => myEmpresa_CC_Conta_DV; set => myEmpresa_CC_Conta_DV = value; }
        public string Empresa_CC_DV { get => myEmpresa_CC_DV; set => myEmpresa_CC_DV = value; }
        public string Empresa_Nome { get => myEmpresa_Nome; set => myEmpresa_Nome = value; }
        public string Banco_Nome { get => myBanco_Nome; set => myBanco_Nome = value; }
        public int Arquivo_Codigo { get => myArquivo_Codigo; set => myArquivo_Codigo = value; }
        public DateTime Arquivo_Data_Geracao { get => myArquivo_Data_Geracao; set => myArquivo_Data_Geracao = value; }
        public DateTime Arquivo_Hora_Geracao { get => myArquivo_Hora_Geracao; set => myArquivo_Hora_Geracao = value; }
        /// <summary>
        /// Exposes myArquivo_Numero_Sequencial under the name Arquivo_Sequencia. The value is cast
        /// to decimal and written as a 6-digit number.
        /// </summary>
        public int Arquivo_Sequencia { get => myArquivo_Numero_Sequencial; set => myArquivo_Numero_Sequencial = value; }
        public string Arquivo_Layout { get => myArquivo_Layout; set => myArquivo_Layout = value; }
        public int Arquivo_Desnsidade { get => myArquivo_Desnsidade; set => myArquivo_Desnsidade = value; }
        public string Reservado_Banco { get => myReservado_Banco; set => myReservado_Banco = value; }
        public string Reservado_Empresa { get => myReservado_Empresa; set => myReservado_Empresa = value; }

        /// <summary>
        /// Widths 3+4+1+9+1+14+20+5+1+12+1+1+30+30+10+1+8+6+6+3+5+20+20+29 total 240. The date and
        /// time add 8 and 6 characters through their format strings, so a change to either format
        /// moves every later column.
        /// </summary>
        public override string ToString()
        {
            StringBuilder _StrBuilder = new StringBuilder();

            _StrBuilder.Append(Texto.Pegar_Texto_Largura_Fixa(Controle_Codigo, 3));
            _StrBuilder.Append(Texto.Pegar_Numero_Largura_Fixa(Controle_Lote, 0, 4));
            _StrBuilder.Append(Texto.Pegar_Texto_Largura_Fixa(Controle_Registro, 1));
            // Assigns the padded result for an empty string to myCNAB_01 and then appends it. The
            // field is rewritten on every call, and whatever it held before never reaches the
            // output.
            _StrBuilder.Append(myCNAB_01 = Texto.Pegar_Texto_Largura_Fixa(string.Empty, 9));
            _StrBuilder.Append(Texto.Pegar_Texto_Largura_Fixa(((int)myEmpresa_Inscricao_Tipo).ToString(), 1));
            // The inscription number is 14 wide here, while the batch header uses 15. Both use '0'
            // as the fill on the Esquerda side.
            _StrBuilder.Append(Texto.Pegar_Texto_Largura_Fixa(myEmpresa_Inscricao_Numero, 14, '0', ePegar_Texto_Largura_Fixa_Lado.Esquerda));
            _StrBuilder.Append(Texto.Pegar_Texto_Largura_Fixa(myEmpresa_Convenio, 20, ' ', ePegar_Texto_Largura_Fixa_Lado.Esquerda));
            // The agency code and the account number go through Pegar_Numeros before being padded
            // with '0' to 5 and 12 characters. Their check digits are written as given, one
            // character each.
            _StrBuilder.Append(Texto.Pegar_Texto_Largura_Fixa(Texto.Pegar_Numeros(myEmpresa_CC_Agencia_Codigo), 5, '0', ePegar_Texto_Largura_Fixa_Lado.Esquerda));
            _StrBuilder.Append(Texto.Pegar_Texto_Largura_Fixa(myEmpresa_CC_Agencia_DV, 1));
            _StrBuilder.Append(Texto.Pegar_Texto_Largura_Fixa(Texto.Pegar_Numeros(myEmpresa_CC_Conta_Numero), 12, '0', ePegar_Texto_Largura_Fixa_Lado.Esquerda));
            _StrBuilder.Append(Texto.Pegar_Texto_Largura_Fixa(myEmpresa_CC_Conta_DV, 1));
            // This is the only check digit here that passes '0' as its fill, so an empty value is
            // filled with '0' instead of the helper's default.
            _StrBuilder.Append(Texto.Pegar_Texto_Largura_Fixa(myEmpresa_CC_DV, 1, '0'));
            // Company and bank names are padded with ' ' to 30 characters each.
            _StrBuilder.Append(Texto.Pegar_Texto_Largura_Fixa(myEmpresa_Nome, 30, ' '));
            _StrBuilder.Append(Texto.Pegar_Texto_Largura_Fixa(myBanco_Nome, 30, ' '));
            _StrBuilder.Append(Texto.Pegar_Texto_Largura_Fixa(myCNAB_02, 10));
            _StrBuilder.Append(Texto.Pegar_Numero_Largura_Fixa(myArquivo_Codigo, 0, 1));
            // The format gives day, month and four-digit year, then the time as hours in 24-hour
            // form, minutes and seconds, for 8 + 6 characters.
            _StrBuilder.Append(myArquivo_Data_Geracao.ToString("ddMMyyyy"));
            _StrBuilder.Append(myArquivo_Hora_Geracao.ToString("HHmmss"));
            _StrBuilder.Append(Texto.Pegar_Numero_Largura_Fixa((decimal)myArquivo_Numero_Sequencial, 0, 6));
            _StrBuilder.Append(Texto.Pegar_Texto_Largura_Fixa(myArquivo_Layout, 3));
            // Density is an int cast to decimal and written as a 5-digit number with no decimals.
            _StrBuilder.Append(Texto.Pegar_Numero_Largura_Fixa((decimal)myArquivo_Desnsidade, 0, 5));
            _StrBuilder.Append(Texto.Pegar_Texto_Largura_Fixa(myReservado_Banco, 20));
            _StrBuilder.Append(Texto.Pegar_Texto_Largura_Fixa(myReservado_Empresa, 20));
            _StrBuilder.Append(Texto.Pegar_Texto_Largura_Fixa(myCNAB_03, 29));

            // Accent removal runs once over the whole assembled line.
            return Remover_Acentos(_StrBuilder.ToString());
        }
    }
}
