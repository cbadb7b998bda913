/*
 * Holds the values of one file header record of a CAIXA C240 return file and turns them into a
 * single fixed-width text line. Callers set the public properties and the Controle_ fields
 * inherited from clsControle, then call ToString. ToString joins every field in record order
 * through the CALTARIX.Funcoes.Texto width helpers and passes the whole line through
 * Remover_Acentos. The requested widths add up to 240 positions, so changing one width shifts
 * every later field unless it is offset elsewhere. The three CNAB filler fields have no property,
 * so they only contribute their empty defaults.
 */
using System;

namespace CALTARIX.Bancario.CNAB.Std.CAIXA.C240
{
    public class clsRetorno_Header_Arquivo : clsControle
    {
        /// <summary>
        /// Defaults to CNPJ; ToString writes the enum's integer value as text in a one-position
        /// slot, so the underlying value must be a single digit to appear whole.
        /// </summary>
        clsTipos_Enum.eTipo_Inscricao_Empresa myEmpresa_Inscricao_Tipo = clsTipos_Enum.eTipo_Inscricao_Empresa.CNPJ;
        /// <summary>
        /// Filler for the nine positions after the record type; ToString reassigns it on every call
        /// to the width-9 result of an empty string, so it never keeps another value.
        /// </summary>
        string myCNAB_01 = string.Empty;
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
        /// Defaults to 1 and is written as a one-position number with no decimal places.
        /// </summary>
        int myArquivo_Codigo = 1;
        /// <summary>
        /// Both default to DateTime.MinValue, so an unset date is written as 01010001 by the
        /// ddMMyyyy format and an unset time as 000000 by HHmmss; these formats always yield 8 and
        /// 6 characters.
        /// </summary>
        DateTime myArquivo_Data_Geracao = DateTime.MinValue;
        DateTime myArquivo_Hora_Geracao = DateTime.MinValue;
        /// <summary>
        /// Starts at 0 and is written as a six-position number; it is exposed through the property
        /// Arquivo_Sequencia, whose name differs from the field's.
        /// </summary>
        int myArquivo_Numero_Sequencial;
        /// <summary>
        /// Written into three text positions, so the default "081" fills the slot exactly.
        /// </summary>
        string myArquivo_Layout = "081";
        int myArquivo_Desnsidade;
        /// <summary>
        /// The two reserved areas take 20 text positions each and are written as stored.
        /// </summary>
        string myReservado_Banco = string.Empty;
        string myReservado_Empresa = string.Empty;
        string myCNAB_03 = string.Empty;

        public clsTipos_Enum.eTipo_Inscricao_Empresa Empresa_Inscricao_Tipo { get { return myEmpresa_Inscricao_Tipo; } set { myEmpresa_Inscricao_Tipo = value; } }
        public string Empresa_Inscricao_Numero { get { return myEmpresa_Inscricao_Numero; } set { myEmpresa_Inscricao_Numero = value; } }
        public string Empresa_Convenio { get { return myEmpresa_Convenio; } set { myEmpresa_Convenio = value; } }
        public string Empresa_CC_Agencia_Codigo { get { return myEmpresa_CC_Agencia_Codigo; } set { myEmpresa_CC_Agencia_Codigo = value; } }
        public string Empresa_CC_Agencia_DV { get { return myEmpresa_CC_Agencia_DV; } set { myEmpresa_CC_Agencia_DV = value; } }
        public string Empresa_CC_Conta_Numero { get { return myEmpresa_CC_Conta_Numero; } set { myEmpresa_CC_Conta_Numero = value; } }
        public string Empresa_CC_Conta_DV { get { return myEmpresa_CC_Conta_DV; } set { myEmpresa_CC_Conta_DV = value; } }
        public string Empresa_CC_DV { get { return myEmpresa_CC_DV; } set { myEmpresa_CC_DV = value; } }
        public string Empresa_Nome { get { return myEmpresa_Nome; } set { myEmpresa_Nome = value; } }
        public string Banco_Nome { get { return myBanco_Nome; } set { myBanco_Nome = value; } }
        public int Arquivo_Codigo { get { return myArquivo_Codigo; } set { myArquivo_Codigo = value; } }
        public DateTime Arquivo_Data_Geracao { get { return myArquivo_Data_Geracao; } set { myArquivo_Data_Geracao = value; } }
        public DateTime Arquivo_Hora_Geracao { get { return myArquivo_Hora_Geracao; } set { myArquivo_Hora_Geracao = value; } }
        public int Arquivo_Sequencia { get { return myArquivo_Numero_Sequencial; } set { myArquivo_Numero_Sequencial = value; } }
        public string Arquivo_Layout { get { return myArquivo_Layout; } set { myArquivo_Layout = value; } }
        public int Arquivo_Desnsidade { get { return myArquivo_Desnsidade; } set { myArquivo_Desnsidade = value; } }
        public string Reservado_Banco { get { return myReservado_Banco; } set { myReservado_Banco = value; } }
        public string Reservado_Empresa { get { return myReservado_Empresa; } set { myReservado_Empresa = value; } }

        /// <summary>
        /// Leaves every field at its initializer default; neither the constructor nor the setters
        /// check lengths or content.
        /// </summary>
        public clsRetorno_Header_Arquivo()
        {

        }

        /// <summary>
        /// Width trace, left to right: control 3+4+1, filler 9, inscription type 1 and number 14,
        /// agreement 20, agency 5+1, account 12+1, check digit 1, company and bank names 30+30,
        /// filler 10, file code 1, date 8, time 6, sequence 6, layout 3, density 5, reserved 20+20,
        /// filler 29, giving 240.
        /// </summary>
        public override string ToString()
        {
            // The agency and account numbers go through Pegar_Numeros before being fitted to 5 and
            // 12 positions with '0' fill on the Esquerda side, while the check digits and names
            // are passed as stored. Only Controle_Lote and Empresa_CC_DV get an explicit '0' fill
            // character here.
            return CALTARIX.Funcoes.Texto.Remover_Acentos("" +
                                                     CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(Controle_Codigo_Caixa, 3) +
                                                     CALTARIX.Funcoes.Texto.Pegar_Numero_Largura_Fixa(Controle_Lote, 0, 4, '0') +
                                                     CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(Controle_Registro, 1) +
                                                     (myCNAB_01 = CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(string.Empty, 9)) +
                                                     CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(((int)(myEmpresa_Inscricao_Tipo)).ToString(), 1) +
                                                     CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myEmpresa_Inscricao_Numero, 14) +
                                                     CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myEmpresa_Convenio, 20, ' ', CALTARIX.Funcoes.Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda) +
                                                     CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(CALTARIX.Funcoes.Texto.Pegar_Numeros(myEmpresa_CC_Agencia_Codigo), 5, '0', CALTARIX.Funcoes.Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda) +
                                                     CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myEmpresa_CC_Agencia_DV, 1) +
                                                     CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(CALTARIX.Funcoes.Texto.Pegar_Numeros(myEmpresa_CC_Conta_Numero), 12, '0', CALTARIX.Funcoes.Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda) +
                                                     CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myEmpresa_CC_Conta_DV, 1) +
                                                     CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myEmpresa_CC_DV, 1, '0') +
                                                     CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myEmpresa_Nome, 30, ' ') +
                                                     CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myBanco_Nome, 30, ' ') +
                                                     CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myCNAB_02, 10) +
                                                     CALTARIX.Funcoes.Texto.Pegar_Numero_Largura_Fixa(myArquivo_Codigo, 0, 1) +
                                                     myArquivo_Data_Geracao.ToString("ddMMyyyy") +
                                                     myArquivo_Hora_Geracao.ToString("HHmmss") +
                                                     CALTARIX.Funcoes.Texto.Pegar_Numero_Largura_Fixa(myArquivo_Numero_Sequencial, 0, 6) +
                                                     CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myArquivo_Layout, 3) +
                                                     CALTARIX.Funcoes.Texto.Pegar_Numero_Largura_Fixa(myArquivo_Desnsidade, 0, 5) +
                                                     CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myReservado_Banco, 20) +
                                                     CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myReservado_Empresa, 20) +
                                                     CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myCNAB_03, 29));
        }
    }
}
