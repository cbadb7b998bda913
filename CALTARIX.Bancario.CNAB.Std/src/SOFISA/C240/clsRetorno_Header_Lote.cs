/*
 * Models the batch header record of the C240 retorno layout and renders it as one fixed-width
 * line, calling the Texto helpers directly through the static import. The company and account
 * fields are set by the caller. The service fields have no setters, so they always print as their
 * defaults. ToString appends the fields in column order after the clsControle control fields and
 * strips accents from the result.
 */
using System;
using System.Linq;
using System.Text;
using static CALTARIX.Funcoes.Texto;
using static CALTARIX.Bancario.CNAB.Std.clsTipos_Enum;

namespace CALTARIX.Bancario.CNAB.Std.SOFISA.C240
{
    public class clsRetorno_Header_Lote : clsControle
    {
        /// <summary>
        /// Since the service fields have no setters, every batch header prints operation "R", type
        /// "01", an empty 2-character service field and version "045".
        /// </summary>
        private string myServico_Tipo_Operacao = "R";
        private string myServico_Tipo = "01";
        private string myServico_CNAB = string.Empty;
        private string myServico_Layout_Lote_Versao = "045";
        private string myCNAB_01 = string.Empty;
        private eTipo_Inscricao_Empresa myEmpresa_Inscricao_Tipo = eTipo_Inscricao_Empresa.CNPJ;
        private string myEmpresa_Inscricao_Numero = string.Empty;
        private string myEmpresa_Convenio = string.Empty;
        private string myEmpresa_CC_Agencia_Codigo = string.Empty;
        private string myEmpresa_CC_Agencia_DV = string.Empty;
        private string myEmpresa_CC_Conta_Numero = string.Empty;
        private string myEmpresa_CC_Conta_DV = string.Empty;
        private string myEmpresa_CC_DV = string.Empty;
        private string myEmpresa_Nome = string.Empty;
        private string myInformacao_1 = string.Empty;
        private string myInformacao_2 = string.Empty;
        /// <summary>
        /// Written as an 8-digit number with zero decimal places.
        /// </summary>
        private int myControle_Cobrança_Num_Rem_Ret = 0;
        /// <summary>
        /// The two dates have different defaults: an unset recording date prints as "31129999"
        /// (MaxValue), while an unset credit date prints as "01010001" (MinValue).
        /// </summary>
        private DateTime myControle_Cobranca_Data_Gravacao = DateTime.MaxValue;
        private DateTime myData_do_Credito = DateTime.MinValue;
        private string myCNAB_02 = string.Empty;

        public clsRetorno_Header_Lote()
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
        public string Informacao_1 { get => myInformacao_1; set => myInformacao_1 = value; }
        public string Informacao_2 { get => myInformacao_2; set => myInformacao_2 = value; }
        public int Controle_Cobrança_Num_Rem_Ret { get => myControle_Cobrança_Num_Rem_Ret; set => myControle_Cobrança_Num_Rem_Ret = value; }
        public DateTime Controle_Cobranca_Data_Gravacao { get => myControle_Cobranca_Data_Gravacao; set => myControle_Cobranca_Data_Gravacao = value; }
        public DateTime Data_do_Credito { get => myData_do_Credito; set => myData_do_Credito = value; }

        /// <summary>
        /// Widths 3+4+1+1+2+2+3+1+1+15+20+5+1+12+1+1+30+40+40+8+8+8+33 total 240. The two dates
        /// each supply 8 characters through the ddMMyyyy format.
        /// </summary>
        public override string ToString()
        {
            StringBuilder _StrBuilder = new StringBuilder();

            _StrBuilder.Append(Pegar_Texto_Largura_Fixa(Controle_Codigo, 3));
            _StrBuilder.Append(Pegar_Numero_Largura_Fixa(Controle_Lote, 0, 4));
            _StrBuilder.Append(Pegar_Texto_Largura_Fixa(Controle_Registro, 1));
            _StrBuilder.Append(Pegar_Texto_Largura_Fixa(myServico_Tipo_Operacao, 1));
            _StrBuilder.Append(Pegar_Texto_Largura_Fixa(myServico_Tipo, 2));
            _StrBuilder.Append(Pegar_Texto_Largura_Fixa(myServico_CNAB, 2));
            _StrBuilder.Append(Pegar_Texto_Largura_Fixa(myServico_Layout_Lote_Versao, 3));
            _StrBuilder.Append(Pegar_Texto_Largura_Fixa(myCNAB_01, 1));
            _StrBuilder.Append(Pegar_Texto_Largura_Fixa(((int)myEmpresa_Inscricao_Tipo).ToString(), 1));
            // The inscription number is 15 wide with '0' fill on the Esquerda side, one more than
            // the 14 used in the file header.
            _StrBuilder.Append(Pegar_Texto_Largura_Fixa(myEmpresa_Inscricao_Numero, 15, '0', ePegar_Texto_Largura_Fixa_Lado.Esquerda));
            _StrBuilder.Append(Pegar_Texto_Largura_Fixa(myEmpresa_Convenio, 20, ' ', ePegar_Texto_Largura_Fixa_Lado.Esquerda));
            // Unlike in the file header, the agency code is padded as given without Pegar_Numeros,
            // while the account number still goes through it.
            _StrBuilder.Append(Pegar_Texto_Largura_Fixa(myEmpresa_CC_Agencia_Codigo, 5, '0', ePegar_Texto_Largura_Fixa_Lado.Esquerda));
            _StrBuilder.Append(Pegar_Texto_Largura_Fixa(myEmpresa_CC_Agencia_DV, 1));
            _StrBuilder.Append(Pegar_Texto_Largura_Fixa(Pegar_Numeros(myEmpresa_CC_Conta_Numero), 12, '0', ePegar_Texto_Largura_Fixa_Lado.Esquerda));
            _StrBuilder.Append(Pegar_Texto_Largura_Fixa(myEmpresa_CC_Conta_DV, 1));
            // This check digit uses the helper's default fill, whereas the file header passes '0'
            // here.
            _StrBuilder.Append(Pegar_Texto_Largura_Fixa(myEmpresa_CC_DV, 1));
            _StrBuilder.Append(Pegar_Texto_Largura_Fixa(myEmpresa_Nome, 30, ' '));
            // Both information fields are 40 characters with the helper's default fill.
            _StrBuilder.Append(Pegar_Texto_Largura_Fixa(myInformacao_1, 40));
            _StrBuilder.Append(Pegar_Texto_Largura_Fixa(myInformacao_2, 40));
            _StrBuilder.Append(Pegar_Numero_Largura_Fixa(myControle_Cobrança_Num_Rem_Ret, 0, 8));
            _StrBuilder.Append(myControle_Cobranca_Data_Gravacao.ToString("ddMMyyyy"));
            _StrBuilder.Append(myData_do_Credito.ToString("ddMMyyyy"));
            _StrBuilder.Append(Pegar_Texto_Largura_Fixa(myCNAB_02, 33));

            // Accents are stripped from the complete line, after all fields are joined.
            return Remover_Acentos(_StrBuilder.ToString());
        }
    }
}
