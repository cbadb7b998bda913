/*
 * Represents the batch header record of a return file and renders it as one fixed-width line whose
 * width arguments sum to 240. The service fields are fixed by their initialisers ("R", "01",
 * "045") and have no property, so ToString writes them as initialised. Company, account and
 * control values come from the properties. Nothing is written back into a field while the line is
 * being formatted.
 */
using System;
using static CALTARIX.Bancario.CNAB.Std.clsTipos_Enum;
using CALTARIX.Funcoes;
using static CALTARIX.Funcoes.Texto;


namespace CALTARIX.Bancario.CNAB.Std.CAIXA.C240
{
    public class clsRetorno_Header_Lote : clsControle
    {

        private string myServico_Tipo_Operacao = "R";                   // Sempre R, operação FIXA
        private string myServico_Tipo = "01";                           // Tipo de Serviço, 01 e Fixo
        private string myServico_CNAB = string.Empty;                   // Brancos
        private string myServico_Layout_Lote_Versao = "045";            //Identifica Versao do leiaute do Lote Remessa 045 -> Fixo

        /// <summary>
        /// A single-character field placed between the layout version and the inscription type.
        /// </summary>
        private string myCNAB_01 = string.Empty;

        private eTipo_Inscricao_Empresa myEmpresa_Inscricao_Tipo = eTipo_Inscricao_Empresa.CNPJ;
        private string myEmpresa_Inscricao_Numero = string.Empty;
        private string myEmpresa_Convenio = string.Empty;
        private string myEmpresa_CC_Agencia_Codigo = string.Empty;
        private string myEmpresa_CC_Agencia_DV = string.Empty;
        private string myEmpresa_CC_Conta_Numero = string.Empty;// Conta corrente sem DV
        private string myEmpresa_CC_Conta_DV = string.Empty;
        private string myEmpresa_CC_DV = string.Empty; // Dv( somatoria da agencia e conta com XOR) agência e conta
        private string myEmpresa_Nome = string.Empty;
        private string myInformacao_1 = string.Empty;
        private string myInformacao_2 = string.Empty;
        /// <summary>
        /// Written by ToString with 0 as the second argument, in 8 characters.
        /// </summary>
        private int myControle_Cobrança_Num_Rem_Ret = 0;
        /// <summary>
        /// Defaults to DateTime.MaxValue, so an unset recording date renders as 31129999. An unset
        /// credit date, which defaults to MinValue, renders as 01010001.
        /// </summary>
        private DateTime myControle_Cobranca_Data_Gravacao = DateTime.MaxValue;
        private DateTime myData_do_Credito = DateTime.MinValue;

        private string myCNAB_02 = string.Empty;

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




        public clsRetorno_Header_Lote()
        { }


        /// <summary>
        /// Layout after the 8 control characters: 1 + 2 + 2 + 3 service, 1 CNAB, 1 + 15 + 20
        /// company, 5 + 1 + 12 + 1 + 1 account, 30 name, 40 + 40 information, 8 counter, 8 + 8
        /// dates and 33 at the end, totalling 240.
        /// </summary>
        public override string ToString()
        {
            String u = "";
            u += Texto.Pegar_Texto_Largura_Fixa(Controle_Codigo_Caixa, 3);  //100% Fixo 
            u += Texto.Pegar_Numero_Largura_Fixa(Controle_Lote, 0, 4, '0'); //100% Livre 
            u += Texto.Pegar_Texto_Largura_Fixa(Controle_Registro, 1);      //100% Fixo

            u += Texto.Pegar_Texto_Largura_Fixa(myServico_Tipo_Operacao, 1);
            u += Texto.Pegar_Texto_Largura_Fixa(myServico_Tipo, 2);
            u += Texto.Pegar_Texto_Largura_Fixa(myServico_CNAB, 2);
            u += Texto.Pegar_Texto_Largura_Fixa(myServico_Layout_Lote_Versao, 3);



            u += Texto.Pegar_Texto_Largura_Fixa(myCNAB_01, 1);

            // The enum is written as its integer value in a single character.
            u += Texto.Pegar_Texto_Largura_Fixa(((int)myEmpresa_Inscricao_Tipo).ToString(), 1);
            // The inscription number is 15 wide here, with '0' as the fill character and the
            // Esquerda option; the file header fits it into 14 with no fill character given.
            u += Texto.Pegar_Texto_Largura_Fixa(myEmpresa_Inscricao_Numero, 15, '0', Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            u += Texto.Pegar_Texto_Largura_Fixa(myEmpresa_Convenio, 20, ' ', Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);

            // The agency code is fitted as given, without Texto.Pegar_Numeros, whereas the account
            // number below goes through that call first.
            u += Texto.Pegar_Texto_Largura_Fixa(myEmpresa_CC_Agencia_Codigo, 5, '0', Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            u += Texto.Pegar_Texto_Largura_Fixa(myEmpresa_CC_Agencia_DV, 1);
            u += Texto.Pegar_Texto_Largura_Fixa(Texto.Pegar_Numeros(myEmpresa_CC_Conta_Numero), 12, '0', Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            u += Texto.Pegar_Texto_Largura_Fixa(myEmpresa_CC_Conta_DV, 1);
            u += Texto.Pegar_Texto_Largura_Fixa(myEmpresa_CC_DV, 1);

            u += Texto.Pegar_Texto_Largura_Fixa(myEmpresa_Nome, 30, ' ');
            u += Texto.Pegar_Texto_Largura_Fixa(myInformacao_1, 40);
            u += Texto.Pegar_Texto_Largura_Fixa(myInformacao_2, 40);
            u += Texto.Pegar_Numero_Largura_Fixa(myControle_Cobrança_Num_Rem_Ret, 0, 8);
            // Both dates use the 8-digit ddMMyyyy custom format.
            u += myControle_Cobranca_Data_Gravacao.ToString("ddMMyyyy");
            u += myData_do_Credito.ToString("ddMMyyyy");
            u += Texto.Pegar_Texto_Largura_Fixa(myCNAB_02, 33);

            // The whole line passes through Texto.Remover_Acentos before it is returned.
            return Texto.Remover_Acentos(u);
        }
    }
}
