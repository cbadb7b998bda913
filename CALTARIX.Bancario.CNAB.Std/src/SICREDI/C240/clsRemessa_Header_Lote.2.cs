/*
 * Builds the batch header line of a SICREDI CNAB 240 remittance. The class holds the batch-level
 * fields, most with defaults, and ToString concatenates them in layout order into one string. The
 * inherited control members from clsControle open the line, followed by the service, company,
 * account, message and control fields. Each field goes through a fixed-width helper with an
 * explicit width, and those widths plus the two eight-character dates add up to 240. Accents are
 * stripped from the whole line as the last step.
 */
using System;
using System.Linq;
using System.Text;
using CALTARIX.Funcoes;
using CALTARIX.ControlesUsuario;
namespace CALTARIX.Bancario.CNAB.Std.SICREDI.C240
{
    public class clsRemessa_Header_Lote : clsControle
    {
        #region Atributos

        /// <summary>
        /// The service fields and the CNAB fillers have no public property, so every instance
        /// writes the values set here: operation "R", type "01", layout version "040" and the empty
        /// fillers.
        /// </summary>
        string myServico_Tipo_Operacao = "R";
        string myServico_Tipo = "01";
        string myServico_CNAB = string.Empty;
        string myServico_Layout_Lote_Versao = "040";
        string myCNAB_01 = string.Empty;

        /// <summary>
        /// Written as the enum's integer value in a one-character slot; it stays CNPJ unless the
        /// caller sets it.
        /// </summary>
        clsTipos_Enum.eTipo_Inscricao_Empresa myEmpresa_Inscricao_Tipo = clsTipos_Enum.eTipo_Inscricao_Empresa.CNPJ;
        string myEmpresa_Inscricao_Numero = string.Empty;
        string myEmpresa_Convenio = string.Empty;

        string myEmpresa_CC_Agencia_Codigo = string.Empty;
        string myEmpresa_CC_Agencia_DV = string.Empty;
         string myEmpresa_CC_Conta_Numero = string.Empty;
        string myEmpresa_CC_Conta_DV = string.Empty;
        string myEmpresa_CC_DV = string.Empty;

        string myEmpresa_Nome = string.Empty;
        string myInformacao_1 = string.Empty;
        string myInformacao_2 = string.Empty;

        /// <summary>
        /// Written by ToString as an eight-character number.
        /// </summary>
        int myControle_Cobrança_Num_Rem_Ret = 0;
        /// <summary>
        /// The defaults differ: if never set, the recording date prints as 31129999
        /// (DateTime.MaxValue) and the credit date as 01010001 (DateTime.MinValue).
        /// </summary>
        DateTime myControle_Cobranca_Data_Gravacao = DateTime.MaxValue;
        DateTime myData_do_Credito = DateTime.MinValue;
        string myCNAB_02 = string.Empty;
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
        public string Informacao_1
        {
            get { return myInformacao_1; }
            set { myInformacao_1 = value; }
        }
        public string Informacao_2
        {
            get { return myInformacao_2; }
            set { myInformacao_2 = value; }
        }
        public int Controle_Cobrança_Num_Rem_Ret
        {
            get { return myControle_Cobrança_Num_Rem_Ret; }
            set { myControle_Cobrança_Num_Rem_Ret = value; }
        }
        public DateTime Controle_Cobranca_Data_Gravacao
        {
            get { return myControle_Cobranca_Data_Gravacao; }
            set { myControle_Cobranca_Data_Gravacao = value; }
        }
        public DateTime Data_do_Credito
        {
            get { return myData_do_Credito; }
            set { myData_do_Credito = value; }
        }
        #endregion
        #region Metodos
        public clsRemessa_Header_Lote()
        {
        }
        /// <summary>
        /// The order of the Append calls is the column order of the record, so moving or resizing
        /// one call shifts every later column.
        /// </summary>
        public override string ToString()
        {
            StringBuilder myLinha = new StringBuilder();
            // The inherited code, the batch number (four wide, with '0' given as fill) and the
            // record type come first, in that order.
            myLinha.Append (Funcoes.Texto.Pegar_Texto_Largura_Fixa(Controle_Codigo_Sicred, 3));
            myLinha.Append(Funcoes.Texto.Pegar_Numero_Largura_Fixa(Controle_Lote, 0, 4, '0'));
            myLinha.Append(Funcoes.Texto.Pegar_Texto_Largura_Fixa(Controle_Registro, 1));
            myLinha.Append(Funcoes.Texto.Pegar_Texto_Largura_Fixa(myServico_Tipo_Operacao, 1));
            myLinha.Append(Funcoes.Texto.Pegar_Texto_Largura_Fixa(myServico_Tipo, 2));
            myLinha.Append(Funcoes.Texto.Pegar_Texto_Largura_Fixa(myServico_CNAB, 2));
            myLinha.Append(Funcoes.Texto.Pegar_Texto_Largura_Fixa(myServico_Layout_Lote_Versao, 3));
            myLinha.Append(Funcoes.Texto.Pegar_Texto_Largura_Fixa(myCNAB_01, 1));
            myLinha.Append(Funcoes.Texto.Pegar_Texto_Largura_Fixa(((int)myEmpresa_Inscricao_Tipo).ToString(), 1));
            // The inscription number is fitted to 15 characters with '0' fill on the Esquerda
            // side.
            myLinha.Append(Funcoes.Texto.Pegar_Texto_Largura_Fixa(myEmpresa_Inscricao_Numero, 15, '0', Funcoes.Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda));
            myLinha.Append(Funcoes.Texto.Pegar_Texto_Largura_Fixa(myEmpresa_Convenio, 20, ' ', Funcoes.Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda));
            // The agency and account number pass through Pegar_Numeros before being fitted to 5
            // and 12 characters with '0' fill; each check digit that follows gets a one-character
            // slot.
            myLinha.Append(Funcoes.Texto.Pegar_Texto_Largura_Fixa(Funcoes.Texto.Pegar_Numeros(myEmpresa_CC_Agencia_Codigo), 5, '0', Funcoes.Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda));
            myLinha.Append(Funcoes.Texto.Pegar_Texto_Largura_Fixa(myEmpresa_CC_Agencia_DV, 1));
            myLinha.Append(Funcoes.Texto.Pegar_Texto_Largura_Fixa(Funcoes.Texto.Pegar_Numeros(myEmpresa_CC_Conta_Numero), 12, '0', Funcoes.Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda));
            myLinha.Append(Funcoes.Texto.Pegar_Texto_Largura_Fixa(myEmpresa_CC_Conta_DV, 1));
            myLinha.Append(Funcoes.Texto.Pegar_Texto_Largura_Fixa(myEmpresa_CC_DV, 1));
            // Only the company name passes through Remover_Caracter_Especial before being fitted
            // to 30 characters. The two 40-wide message fields are written as given, apart from
            // the final accent removal.
            myLinha.Append(Funcoes.Texto.Pegar_Texto_Largura_Fixa(Funcoes.Texto.Remover_Caracter_Especial(myEmpresa_Nome), 30, ' '));
            myLinha.Append(Funcoes.Texto.Pegar_Texto_Largura_Fixa(myInformacao_1, 40));
            myLinha.Append(Funcoes.Texto.Pegar_Texto_Largura_Fixa(myInformacao_2, 40));
            myLinha.Append(Funcoes.Texto.Pegar_Numero_Largura_Fixa(myControle_Cobrança_Num_Rem_Ret, 0, 8));
            // The ddMMyyyy format always gives eight digits: two for the day, two for the month
            // and four for the year.
            myLinha.Append(myControle_Cobranca_Data_Gravacao.ToString("ddMMyyyy"));
            myLinha.Append(myData_do_Credito.ToString("ddMMyyyy"));
            // The 33-wide filler closes the line at position 240
            // (3+4+1+1+2+2+3+1+1+15+20+5+1+12+1+1+30+40+40+8+8+8+33).
            myLinha.Append(Funcoes.Texto.Pegar_Texto_Largura_Fixa(myCNAB_02, 33));

            // Accent removal runs once on the assembled line, not field by field.
            return Funcoes.Texto.Remover_Acentos(myLinha.ToString());
        }
        #endregion
    }//End Public Class clsRemessa_Header_Lote
}
