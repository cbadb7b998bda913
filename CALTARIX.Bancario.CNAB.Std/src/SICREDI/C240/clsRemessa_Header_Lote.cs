/*
 * Builds the batch header line of an outgoing SICREDI CNAB 240 file. Callers set the company,
 * account, message, counter and date properties, plus the control values inherited from
 * clsControle, and then call ToString. ToString joins every field at a fixed width in layout order
 * and passes the whole line once through Remover_Acentos. The service fields and the two CNAB
 * filler fields have no properties, so the only values ever written for them are their
 * initializers. The widths passed add up to 240.
 */
using System;

namespace CALTARIX.Bancario.CNAB.Std.SICREDI.C240
{
    public class clsRemessa_Header_Lote : clsControle
    {
        /// <summary>
        /// These service fields are set only here, so every header this class writes has operation
        /// "R", service "01", a blank service CNAB field and layout version "040".
        /// </summary>
        private string myServico_Tipo_Operacao = "R";
        private string myServico_Tipo = "01";
        private string myServico_CNAB = string.Empty;
        private string myServico_Layout_Lote_Versao = "040";
        private string myCNAB_01 = string.Empty;

        /// <summary>
        /// Defaults to CNPJ. ToString writes the enum's integer value, not its name, into a
        /// one-position slot.
        /// </summary>
        private clsTipos_Enum.eTipo_Inscricao_Empresa myEmpresa_Inscricao_Tipo = clsTipos_Enum.eTipo_Inscricao_Empresa.CNPJ;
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
        /// The remittance/return counter is written as an 8-position number with 0 as the decimals
        /// argument. It is 0 until a caller sets it.
        /// </summary>
        private int myControle_Cobrança_Num_Rem_Ret = 0;
        /// <summary>
        /// The recording date defaults to DateTime.MaxValue, so an unset value prints as 31129999
        /// under the ddMMyyyy format.
        /// </summary>
        private DateTime myControle_Cobranca_Data_Gravacao = DateTime.MaxValue;
        /// <summary>
        /// The credit date defaults to DateTime.MinValue, so it prints as 01010001 when left unset.
        /// </summary>
        private DateTime myData_do_Credito = DateTime.MinValue;
        private string myCNAB_02 = string.Empty;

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

        public clsRemessa_Header_Lote() { }

        /// <summary>
        /// Fields are emitted in strict layout order, so moving or resizing one shifts every later
        /// column. The running total of widths is 17 after the control and service block and 103
        /// after the company block. The two 40-character messages, the 8-position counter, the two
        /// 8-character dates and the 33-character filler then bring it to 240.
        /// </summary>
        public override string ToString()
        {
            // The registration number is left-padded with '0' to 15 positions. The agency code and
            // account number go through Pegar_Numeros first and are then left-padded with '0' to 5
            // and 12. The company name goes through Remover_Caracter_Especial before its
            // 30-position space fill, and accent removal runs last, over the finished line.
            return CALTARIX.Funcoes.Texto.Remover_Acentos(""
                + "" + CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(Controle_Codigo_Sicred, 3)
                + "" + CALTARIX.Funcoes.Texto.Pegar_Numero_Largura_Fixa(Controle_Lote, 0, 4, '0')
                + "" + CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(Controle_Registro, 1)
                + "" + CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myServico_Tipo_Operacao, 1)
                + "" + CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myServico_Tipo, 2)
                + "" + CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myServico_CNAB, 2)
                + "" + CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myServico_Layout_Lote_Versao, 3)
                + "" + CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myCNAB_01, 1)

                + "" + CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(((int)myEmpresa_Inscricao_Tipo).ToString(), 1)
                + "" + CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myEmpresa_Inscricao_Numero, 15, '0', CALTARIX.Funcoes.Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda)
                + "" + CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myEmpresa_Convenio, 20, ' ', CALTARIX.Funcoes.Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda)
                + "" + CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(CALTARIX.Funcoes.Texto.Pegar_Numeros(myEmpresa_CC_Agencia_Codigo), 5, '0', CALTARIX.Funcoes.Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda)
                + "" + CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myEmpresa_CC_Agencia_DV, 1)
                + "" + CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(CALTARIX.Funcoes.Texto.Pegar_Numeros(myEmpresa_CC_Conta_Numero), 12, '0', CALTARIX.Funcoes.Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda)
                + "" + CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myEmpresa_CC_Conta_DV, 1)
                + "" + CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myEmpresa_CC_DV, 1)
                + "" + CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(CALTARIX.Funcoes.Texto.Remover_Caracter_Especial(myEmpresa_Nome), 30, ' ')

                + "" + CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myInformacao_1, 40)
                + "" + CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myInformacao_2, 40)
                + "" + CALTARIX.Funcoes.Texto.Pegar_Numero_Largura_Fixa(myControle_Cobrança_Num_Rem_Ret, 0, 8)
                + "" + myControle_Cobranca_Data_Gravacao.ToString("ddMMyyyy")
                + "" + myData_do_Credito.ToString("ddMMyyyy")
                + "" + CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myCNAB_02, 33)
                );
        }
    }
}
