/*
 * Holds one batch header record of a CAIXA C240 return file and renders it as one fixed-width line
 * in ToString. Control fields inherited from clsControle come first, then service fields that have
 * no property and keep their initial values. After these come the company identification and
 * account data, two 40-position information areas, the remittance/return number, two dates and a
 * trailing filler. The requested widths total 240. All text passes through Remover_Acentos as one
 * string after concatenation.
 */
using System;

namespace CALTARIX.Bancario.CNAB.Std.CAIXA.C240
{
    public class clsRetorno_Header_Lote : clsControle
    {
        /// <summary>
        /// Service fields: operation "R", service type "01", an empty two-position CNAB slot and
        /// layout version "045". They have no properties, so every rendered line carries these
        /// initial values.
        /// </summary>
        string myServico_Tipo_Operacao = "R";
        string myServico_Tipo = "01";
        string myServico_CNAB = string.Empty;
        string myServico_Layout_Lote_Versao = "045";
        string myCNAB_01 = string.Empty;
        /// <summary>
        /// Defaults to CNPJ and is written as the enum's integer value in one position.
        /// </summary>
        clsTipos_Enum.eTipo_Inscricao_Empresa myEmpresa_Inscricao_Tipo = clsTipos_Enum.eTipo_Inscricao_Empresa.CNPJ;
        /// <summary>
        /// Unlike the file header, the inscription number gets 15 positions here, with '0' fill on
        /// the Esquerda side.
        /// </summary>
        string myEmpresa_Inscricao_Numero = string.Empty;
        string myEmpresa_Convenio = string.Empty;
        /// <summary>
        /// The agency code is fitted to 5 positions with '0' fill but, unlike the account number,
        /// is not passed through Pegar_Numeros first.
        /// </summary>
        string myEmpresa_CC_Agencia_Codigo = string.Empty;
        string myEmpresa_CC_Agencia_DV = string.Empty;
        string myEmpresa_CC_Conta_Numero = string.Empty;
        string myEmpresa_CC_Conta_DV = string.Empty;
        string myEmpresa_CC_DV = string.Empty;
        string myEmpresa_Nome = string.Empty;
        string myInformacao_1 = string.Empty;
        string myInformacao_2 = string.Empty;
        /// <summary>
        /// The remittance/return number is written as eight numeric positions with no decimal
        /// places.
        /// </summary>
        int myControle_Cobrança_Num_Rem_Ret = 0;
        /// <summary>
        /// Defaults to DateTime.MaxValue, so an unset recording date is written as 31129999. The
        /// credit date below defaults to MinValue and prints 01010001. Both use ddMMyyyy and always
        /// take eight positions.
        /// </summary>
        DateTime myControle_Cobranca_Data_Gravacao = DateTime.MaxValue;
        DateTime myData_do_Credito = DateTime.MinValue;
        /// <summary>
        /// Trailing 33-position filler; no property sets it, so it is written from its empty
        /// default.
        /// </summary>
        string myCNAB_02 = string.Empty;

        public clsTipos_Enum.eTipo_Inscricao_Empresa Empresa_Inscricao_Tipo { get { return myEmpresa_Inscricao_Tipo; } set { myEmpresa_Inscricao_Tipo = value; } }
        public string Empresa_Inscricao_Numero { get { return myEmpresa_Inscricao_Numero; } set { myEmpresa_Inscricao_Numero = value; } }
        public string Empresa_Convenio { get { return myEmpresa_Convenio; } set { myEmpresa_Convenio = value; } }
        public string Empresa_CC_Agencia_Codigo { get { return myEmpresa_CC_Agencia_Codigo; } set { myEmpresa_CC_Agencia_Codigo = value; } }
        public string Empresa_CC_Agencia_DV { get { return myEmpresa_CC_Agencia_DV; } set { myEmpresa_CC_Agencia_DV = value; } }
        public string Empresa_CC_Conta_Numero { get { return myEmpresa_CC_Conta_Numero; } set { myEmpresa_CC_Conta_Numero = value; } }
        public string Empresa_CC_Conta_DV { get { return myEmpresa_CC_Conta_DV; } set { myEmpresa_CC_Conta_DV = value; } }
        public string Empresa_CC_DV { get { return myEmpresa_CC_DV; } set { myEmpresa_CC_DV = value; } }
        public string Empresa_Nome { get { return myEmpresa_Nome; } set { myEmpresa_Nome = value; } }
        public string Informacao_1 { get { return myInformacao_1; } set { myInformacao_1 = value; } }
        public string Informacao_2 { get { return myInformacao_2; } set { myInformacao_2 = value; } }
        public int Controle_Cobrança_Num_Rem_Ret { get { return myControle_Cobrança_Num_Rem_Ret; } set { myControle_Cobrança_Num_Rem_Ret = value; } }
        public DateTime Controle_Cobranca_Data_Gravacao { get { return myControle_Cobranca_Data_Gravacao; } set { myControle_Cobranca_Data_Gravacao = value; } }
        public DateTime Data_do_Credito { get { return myData_do_Credito; } set { myData_do_Credito = value; } }

        public clsRetorno_Header_Lote()
        {

        }
        /// <summary>
        /// Width trace: control 3+4+1, service 1+2+2+3, filler 1, inscription 1+15, agreement 20,
        /// agency 5+1, account 12+1, check digit 1, name 30, information 40+40, number 8, dates
        /// 8+8, filler 33, giving 240.
        /// </summary>
        public override string ToString()
        {
            return CALTARIX.Funcoes.Texto.Remover_Acentos("" +                                                     
                                                     CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(Controle_Codigo_Caixa, 3) +
                                                     CALTARIX.Funcoes.Texto.Pegar_Numero_Largura_Fixa(Controle_Lote, 0, 4, '0') +
                                                     CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(Controle_Registro, 1) +
                                                     CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myServico_Tipo_Operacao, 1) +
                                                     CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myServico_Tipo, 2) +
                                                     CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myServico_CNAB, 2) +
                                                     CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myServico_Layout_Lote_Versao, 3) +
                                                     CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myCNAB_01, 1) +
                                                     CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(((int)(myEmpresa_Inscricao_Tipo)).ToString(), 1) +
                                                     CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myEmpresa_Inscricao_Numero, 15, '0', CALTARIX.Funcoes.Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda) +
                                                     CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myEmpresa_Convenio, 20, ' ', CALTARIX.Funcoes.Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda) +
                                                     CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myEmpresa_CC_Agencia_Codigo, 5, '0', CALTARIX.Funcoes.Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda) +
                                                     CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myEmpresa_CC_Agencia_DV, 1) +
                                                     CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(CALTARIX.Funcoes.Texto.Pegar_Numeros(myEmpresa_CC_Conta_Numero), 12, '0', CALTARIX.Funcoes.Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda) +
                                                     CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myEmpresa_CC_Conta_DV, 1) +
                                                     CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myEmpresa_CC_DV, 1) +
                                                     CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myEmpresa_Nome, 30, ' ') +
                                                     CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myInformacao_1, 40) +
                                                     CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myInformacao_2, 40) +
                                                     CALTARIX.Funcoes.Texto.Pegar_Numero_Largura_Fixa(myControle_Cobrança_Num_Rem_Ret, 0, 8) +
                                                     myControle_Cobranca_Data_Gravacao.ToString("ddMMyyyy") +
                                                     myData_do_Credito.ToString("ddMMyyyy") +
                                                     CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myCNAB_02, 33));
            
        }
    }
}
