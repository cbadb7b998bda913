/*
 * Models the batch header record of a SICREDI CNAB 240 return file and renders it as a
 * 240-character line. Its fields, widths and order match the remittance batch header: inherited
 * control members, service fields, company inscription and agreement, account, name, two 40-wide
 * message fields, control number, two dates and a 33-wide filler. It differs in three ways: the
 * layout default is "045", the agency does not go through Pegar_Numeros, and the name does not go
 * through Remover_Caracter_Especial. The line is joined by string concatenation and accents are
 * stripped at the end.
 */
using System;
using CALTARIX.Funcoes;

namespace CALTARIX.Bancario.CNAB.Std.SICREDI.C240
{
    public class clsRetorno_Header_Lote:clsControle
    {
        #region Atributos
        /// <summary>
        /// The service operation, type, CNAB filler and layout version have no public property, so
        /// ToString always writes these initial values.
        /// </summary>
        string myServico_Tipo_Operacao = "R";
        string myServico_Tipo = "01";
        string myServico_CNAB = string.Empty;
        string myServico_Layout_Lote_Versao = "045";
        string myCNAB_01 = string.Empty;

        /// <summary>
        /// Written as its integer value in one character; it stays CNPJ unless set.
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

        int myControle_Cobrança_Num_Rem_Ret = 0;
        /// <summary>
        /// If never set, these dates print as 31129999 and 01010001.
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

        public clsRetorno_Header_Lote()
        {
        }
        /// <summary>
        /// Each += appends the next column. The widths
        /// 3+4+1+1+2+2+3+1+1+15+20+5+1+12+1+1+30+40+40+8, plus two 8-character dates and 33, give
        /// 240.
        /// </summary>
        public override string ToString()
        {
            string myLinha;

            myLinha = Funcoes.Texto.Pegar_Texto_Largura_Fixa (Controle_Codigo_Sicred , 3);
            myLinha += Funcoes.Texto.Pegar_Numero_Largura_Fixa(Controle_Lote, 0, 4, '0');
            myLinha += Funcoes.Texto.Pegar_Texto_Largura_Fixa(Controle_Registro, 1);
            myLinha += Funcoes.Texto.Pegar_Texto_Largura_Fixa(myServico_Tipo_Operacao, 1);
            myLinha += Funcoes.Texto.Pegar_Texto_Largura_Fixa(myServico_Tipo, 2);

            myLinha += Funcoes.Texto.Pegar_Texto_Largura_Fixa(myServico_CNAB, 2);
            myLinha += Funcoes.Texto.Pegar_Texto_Largura_Fixa(myServico_Layout_Lote_Versao, 3);
            myLinha += Funcoes.Texto.Pegar_Texto_Largura_Fixa(myCNAB_01, 1);
            myLinha += Funcoes.Texto.Pegar_Texto_Largura_Fixa(((int)myEmpresa_Inscricao_Tipo).ToString(), 1);
            // Fitted to 15 characters with '0' fill on the Esquerda side, as in the remittance
            // batch header.
            myLinha += Funcoes.Texto.Pegar_Texto_Largura_Fixa(myEmpresa_Inscricao_Numero, 15, '0', Funcoes.Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);

            myLinha += Funcoes.Texto.Pegar_Texto_Largura_Fixa(myEmpresa_Convenio, 20, ' ', Funcoes.Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            // The agency is fitted as stored, without Pegar_Numeros, while the account number two
            // steps later is passed through it first.
            myLinha += Funcoes.Texto.Pegar_Texto_Largura_Fixa(myEmpresa_CC_Agencia_Codigo, 5, '0', Funcoes.Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            myLinha += Funcoes.Texto.Pegar_Texto_Largura_Fixa(myEmpresa_CC_Agencia_DV, 1);
            myLinha += Funcoes.Texto.Pegar_Texto_Largura_Fixa(Funcoes.Texto.Pegar_Numeros (myEmpresa_CC_Conta_Numero), 12, '0', Funcoes.Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            myLinha += Funcoes.Texto.Pegar_Texto_Largura_Fixa(myEmpresa_CC_Conta_DV, 1);

            myLinha += Funcoes.Texto.Pegar_Texto_Largura_Fixa(myEmpresa_CC_DV, 1);
            // The name is fitted to 30 characters with space fill, without the
            // Remover_Caracter_Especial step the remittance header applies.
            myLinha += Funcoes.Texto.Pegar_Texto_Largura_Fixa(myEmpresa_Nome, 30, ' ');
            myLinha += Funcoes.Texto.Pegar_Texto_Largura_Fixa(myInformacao_1, 40);
            myLinha += Funcoes.Texto.Pegar_Texto_Largura_Fixa(myInformacao_2, 40);
            // The control number takes eight characters, followed by the two eight-character
            // dates.
            myLinha += Funcoes.Texto.Pegar_Numero_Largura_Fixa(myControle_Cobrança_Num_Rem_Ret, 0, 8);

            myLinha += myControle_Cobranca_Data_Gravacao.ToString("ddMMyyyy");
            myLinha += myData_do_Credito.ToString("ddMMyyyy");
            // The 33-wide filler ends the line at position 240.
            myLinha += Funcoes.Texto.Pegar_Texto_Largura_Fixa(myCNAB_02, 33);

            // Accents are removed from the whole line as the final step.
            return Funcoes.Texto.Remover_Acentos(myLinha);
        }
    }//End Public Class clsRetorno_Header_Lote
}//End Namespace
