/*
 * Represents the file header record of a return (retorno) file and renders it back as one
 * fixed-width line. The properties are plain get/set wrappers over private fields. Their initial
 * values apply when a caller sets nothing: a CNPJ inscription type, code 1, layout "081" and
 * MinValue dates. ToString then appends the fields in layout order, and its width arguments add up
 * to 240 characters. The myCNAB fields have no property; only myCNAB_01 is changed, and only
 * inside ToString.
 */
using System;
using static CALTARIX.Bancario.CNAB.Std.clsTipos_Enum;
using CALTARIX.Funcoes;
using static CALTARIX.Funcoes.Texto;


namespace CALTARIX.Bancario.CNAB.Std.CAIXA.C240
{
    public class clsRetorno_Header_Arquivo : clsControle
    {
        /// <summary>
        /// ToString overwrites this field with the 9-wide value it builds from an empty string,
        /// before appending that value.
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
        private string myBanco_Nome = string.Empty;
        private string myCNAB_02 = string.Empty;
        private int myArquivo_Codigo = 1;
        /// <summary>
        /// Both default to DateTime.MinValue, so an unset date renders as 01010001 and an unset
        /// time as 000000 in ToString.
        /// </summary>
        private DateTime myArquivo_Data_Geracao = DateTime.MinValue;
        private DateTime myArquivo_Hora_Geracao = DateTime.MinValue;
        private int myArquivo_Numero_Sequencial = 0;
        /// <summary>
        /// ToString fits this into 3 characters, so the default "081" fills its field exactly.
        /// </summary>
        private string myArquivo_Layout = "081";
        private int myArquivo_Desnsidade = 0;
        private string myReservado_Banco = string.Empty;
        private string myReservado_Empresa = string.Empty;



        private string myCNAB_03 = string.Empty;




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
        public int Arquivo_Sequencia { get => myArquivo_Numero_Sequencial; set => myArquivo_Numero_Sequencial = value; }
        public string Arquivo_Layout { get => myArquivo_Layout; set => myArquivo_Layout = value; }
        public int Arquivo_Desnsidade { get => myArquivo_Desnsidade; set => myArquivo_Desnsidade = value; }
        public string Reservado_Banco { get => myReservado_Banco; set => myReservado_Banco = value; }
        public string Reservado_Empresa { get => myReservado_Empresa; set => myReservado_Empresa = value; }




        public clsRetorno_Header_Arquivo()
        { }



        /// <summary>
        /// Widths in append order: 8 control, 9 blank, 1 + 14 inscription, 20 convenio, 5 + 1 + 12
        /// + 1 + 1 account data, 30 + 30 names, 10, 1 code, 8 date, 6 time, 6 sequence, 3 layout, 5
        /// density, 20 + 20 reserved, and a final 29, totalling 240.
        /// </summary>
        public override string ToString()
        {
            String u = "";
            u += Texto.Pegar_Texto_Largura_Fixa(Controle_Codigo_Caixa, 3);  //100% Fixo 
            u += Texto.Pegar_Numero_Largura_Fixa(Controle_Lote, 0, 4, '0'); //100% Livre 
            u += Texto.Pegar_Texto_Largura_Fixa(Controle_Registro, 1);      //100% Fixo

            // The assignment and the append happen in one expression: myCNAB_01 takes the 9-wide
            // value and the same value is appended to the line.
            u += myCNAB_01 = Texto.Pegar_Texto_Largura_Fixa(string.Empty, 9);

            // The enum is written as its integer value in a 1-character field, so a member with
            // value 2 writes "2".
            u += Texto.Pegar_Texto_Largura_Fixa(((int)myEmpresa_Inscricao_Tipo).ToString(), 1);
            u += Texto.Pegar_Texto_Largura_Fixa(myEmpresa_Inscricao_Numero, 14);

            u += Texto.Pegar_Texto_Largura_Fixa(myEmpresa_Convenio, 20, ' ', Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);

            // The agency code and account number go through Texto.Pegar_Numeros before being
            // fitted, with '0' as the fill character and the Esquerda side option. The DV fields
            // are fitted as given.
            u += Texto.Pegar_Texto_Largura_Fixa(Texto.Pegar_Numeros(myEmpresa_CC_Agencia_Codigo), 5, '0', Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            u += Texto.Pegar_Texto_Largura_Fixa(myEmpresa_CC_Agencia_DV, 1);
            u += Texto.Pegar_Texto_Largura_Fixa(Texto.Pegar_Numeros(myEmpresa_CC_Conta_Numero), 12, '0', Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            u += Texto.Pegar_Texto_Largura_Fixa(myEmpresa_CC_Conta_DV, 1);
            // The combined DV passes '0' as its fill character, whereas the agency and account DVs
            // pass no fill character.
            u += Texto.Pegar_Texto_Largura_Fixa(myEmpresa_CC_DV, 1, '0');

            u += Texto.Pegar_Texto_Largura_Fixa(myEmpresa_Nome, 30, ' ');
            u += Texto.Pegar_Texto_Largura_Fixa(myBanco_Nome, 30, ' ');
            u += Texto.Pegar_Texto_Largura_Fixa(myCNAB_02, 10);
            u += Texto.Pegar_Numero_Largura_Fixa(myArquivo_Codigo, 0, 1);
            // These use .NET custom formats and give 8 and 6 digits; a time of 14:07:09 becomes
            // 140709.
            u += myArquivo_Data_Geracao.ToString("ddMMyyyy");
            u += myArquivo_Hora_Geracao.ToString("HHmmss");
            // The sequence number and density are formatted with 0 as the second argument into
            // widths 6 and 5.
            u += Texto.Pegar_Numero_Largura_Fixa(myArquivo_Numero_Sequencial, 0, 6);
            u += Texto.Pegar_Texto_Largura_Fixa(myArquivo_Layout, 3);
            u += Texto.Pegar_Numero_Largura_Fixa(myArquivo_Desnsidade, 0, 5);
            u += Texto.Pegar_Texto_Largura_Fixa(myReservado_Banco, 20);
            u += Texto.Pegar_Texto_Largura_Fixa(myReservado_Empresa, 20);

            // These final 29 characters close the record at 240.
            u += Texto.Pegar_Texto_Largura_Fixa(myCNAB_03, 29);


            return Texto.Remover_Acentos(u);
        }
    }
}
