/*
 * Builds the file header line of the SICREDI 240-position remittance. It holds the control prefix,
 * the company registration, the agreement code, the agency and account, the company and bank
 * names, then the file code, generation date and time, sequence, layout version and density. All
 * values are set through properties and emitted by a single concatenation in ToString, whose
 * widths add up to 240. Unlike the detail segments, it has no parent service; its prefix comes
 * only from the clsControle base class.
 */
using System;
using System.ComponentModel.DataAnnotations;
using CALTARIX.Funcoes;

namespace CALTARIX.Bancario.CNAB.Std.SICREDI.C240
{
    public class clsRemessa_Header_Arquivo: clsControle
    {
        /// <summary>
        /// No property sets this filler. ToString itself overwrites it with the helper's
        /// nine-position output each time it runs.
        /// </summary>
        private string myCNAB_01 = string.Empty;
        /// <summary>
        /// Defaults to CNPJ. ToString writes the enum's integer value as a single character.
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
        private string myBanco_Nome = string.Empty;

        private string myCNAB_02 = string.Empty;

        /// <summary>
        /// The file code starts at 1 and is written in one numeric position.
        /// </summary>
        private int myArquivo_Codigo = 1;
        /// <summary>
        /// Date and hour are kept as separate DateTime values. ToString takes only day, month and
        /// year from the first, and only hour, minute and second from the second, so the same
        /// DateTime can be assigned to both. Neither is checked for MinValue, unlike the dates in
        /// segment R.
        /// </summary>
        private DateTime myArquivo_Data_Geracao = DateTime.MinValue;
        private DateTime myArquivo_Hora_Geracao = DateTime.MinValue;
        private int myArquivo_Numero_Sequencial;
        /// <summary>
        /// The layout version defaults to the three-character text 081, which fills exactly its
        /// three positions.
        /// </summary>
        private string myArquivo_Layout = "081";
        private int myArquivo_Desnsidade;
        private string myReservado_Banco = string.Empty;
        private string myReservado_Empresa = string.Empty;
        /// <summary>
        /// myCNAB_02 and myCNAB_03 have no properties and fill 10 and 29 positions with their
        /// initial values.
        /// </summary>
        private string myCNAB_03 = string.Empty;

        /// <summary>
        /// Empresa: Tipo de inscrição (CPF/CNPJ)
        /// </summary>
        public clsTipos_Enum.eTipo_Inscricao_Empresa Empresa_Inscricao_Tipo { get => myEmpresa_Inscricao_Tipo; set => myEmpresa_Inscricao_Tipo = value; }
        
        /// <summary>
        /// Empresa: Inscrição
        /// </summary>
        public string Empresa_Inscricao_Numero { get => myEmpresa_Inscricao_Numero; set => myEmpresa_Inscricao_Numero = value; }
        
        /// <summary>
        /// Empresa: Código do convênio
        /// </summary>
        public string Empresa_Convenio { get => myEmpresa_Convenio; set => myEmpresa_Convenio = value; }
        
        /// <summary>
        /// Empresa: Conta corrente | Código da agência bancária
        /// </summary>
        public string Empresa_CC_Agencia_Codigo { get => myEmpresa_CC_Agencia_Codigo; set => myEmpresa_CC_Agencia_Codigo = value; }
        
        /// <summary>
        /// Empresa: Conta corrente | Dígito da agência
        /// </summary>
        public string Empresa_CC_Agencia_DV { get => myEmpresa_CC_Agencia_DV; set => myEmpresa_CC_Agencia_DV = value; }
        
        /// <summary>
        /// Empresa: Conta corrente | Número da conta
        /// </summary>
        public string Empresa_CC_Conta_Numero { get => myEmpresa_CC_Conta_Numero; set => myEmpresa_CC_Conta_Numero = value; }
        
        /// <summary>
        /// Empresa: Conta corrente | DV da conta
        /// </summary>
        public string Empresa_CC_Conta_DV { get => myEmpresa_CC_Conta_DV; set => myEmpresa_CC_Conta_DV = value; }
        
        /// <summary>
        /// Empresa: Conta corrente | DV
        /// </summary>
        public string Empresa_CC_DV { get => myEmpresa_CC_DV; set => myEmpresa_CC_DV = value; }
        
        /// <summary>
        /// Empresa: Nome da empresa
        /// </summary>
        public string Empresa_Nome { get => myEmpresa_Nome; set => myEmpresa_Nome = value; }
       
        /// <summary>
        /// Banco: Nome
        /// </summary>
        public string Banco_Nome { get => myBanco_Nome; set => myBanco_Nome = value; }
       
        /// <summary>
        /// Arquivo: Código
        /// </summary>
        public int Arquivo_Codigo { get => myArquivo_Codigo; set => myArquivo_Codigo = value; }
       
        /// <summary>
        /// Arquivo: Data de geração
        /// </summary>
        public DateTime Arquivo_Data_Geracao { get => myArquivo_Data_Geracao; set => myArquivo_Data_Geracao = value; }
       
        /// <summary>
        /// Arquivo: Hora de geração
        /// </summary>
        public DateTime Arquivo_Hora_Geracao { get => myArquivo_Hora_Geracao; set => myArquivo_Hora_Geracao = value; }
       
        /// <summary>
        /// Arquivo: Sequência numérica
        /// </summary>
        public int Arquivo_Sequencia { get => myArquivo_Numero_Sequencial; set => myArquivo_Numero_Sequencial = value; }

        /// <summary>
        /// Arquivo: Versão do layout
        /// </summary>
        public string Arquivo_Layout { get => myArquivo_Layout; set => myArquivo_Layout = value; }
        
        /// <summary>
        /// Arquivo: Densidade
        /// </summary>
        public int Arquivo_Desnsidade { get => myArquivo_Desnsidade; set => myArquivo_Desnsidade = value; }
        
        /// <summary>
        /// Reservado para o banco
        /// </summary>
        public string Reservado_Banco { get => myReservado_Banco; set => myReservado_Banco = value; }
        
        /// <summary>
        /// Reservado para a empresa
        /// </summary>
        public string Reservado_Empresa { get => myReservado_Empresa; set => myReservado_Empresa = value; }


        /// <summary>
        /// Emits one concatenation in layout order. The widths are
        /// 3+4+1+9+1+14+20+5+1+12+1+1+30+30+10 = 142 through the bank-name filler and
        /// 1+8+6+6+3+5+20+20+29 = 98 after it, 240 in total.
        /// </summary>
        public override string ToString()
        {
           
            // The agreement code is aligned with ePegar_Texto_Largura_Fixa_Lado.Direita and blank
            // fill. Agency and account first go through Texto.Pegar_Numeros and then PadLeft with
            // zeros, so a result of 123 becomes 00123 and 4567 becomes 000000004567. The helper
            // then fits them to 5 and 12 positions with '0' fill. PadLeft never shortens, so
            // longer values depend on the helper alone. The company name passes through
            // Remover_Caracter_Especial before its 30 positions; the bank name does not.
            return Texto.Remover_Acentos( "" 
                + Texto.Pegar_Texto_Largura_Fixa(Controle_Codigo_Sicred, 3)
                + Texto.Pegar_Numero_Largura_Fixa(Controle_Lote, 0, 4)
                + Texto.Pegar_Texto_Largura_Fixa(Controle_Registro, 1)
                + (myCNAB_01 = Texto.Pegar_Texto_Largura_Fixa(string.Empty, 9))
                + Texto.Pegar_Texto_Largura_Fixa(((int)myEmpresa_Inscricao_Tipo).ToString(), 1)
                + Texto.Pegar_Texto_Largura_Fixa(myEmpresa_Inscricao_Numero, 14)
                + Texto.Pegar_Texto_Largura_Fixa(myEmpresa_Convenio, 20,' ', Texto.ePegar_Texto_Largura_Fixa_Lado.Direita)
                + Texto.Pegar_Texto_Largura_Fixa(Texto.Pegar_Numeros(myEmpresa_CC_Agencia_Codigo).PadLeft(5, '0'), 5, '0', Texto.ePegar_Texto_Largura_Fixa_Lado.Direita)
                + Texto.Pegar_Texto_Largura_Fixa(myEmpresa_CC_Agencia_DV, 1)
                + Texto.Pegar_Texto_Largura_Fixa(Texto.Pegar_Numeros(myEmpresa_CC_Conta_Numero).PadLeft(12, '0'), 12, '0', Texto.ePegar_Texto_Largura_Fixa_Lado.Direita)
                + Texto.Pegar_Texto_Largura_Fixa(myEmpresa_CC_Conta_DV, 1)
                + Texto.Pegar_Texto_Largura_Fixa(myEmpresa_CC_DV, 1, '0')
                + Texto.Pegar_Texto_Largura_Fixa(Texto.Remover_Caracter_Especial(myEmpresa_Nome), 30, ' ')
                + Texto.Pegar_Texto_Largura_Fixa(myBanco_Nome, 30,' ')
                + Texto.Pegar_Texto_Largura_Fixa(myCNAB_02, 10)

                + Texto.Pegar_Numero_Largura_Fixa(myArquivo_Codigo,0,1)
                + myArquivo_Data_Geracao.ToString("ddMMyyyy")
                + myArquivo_Hora_Geracao.ToString("HHmmss")
                + Texto.Pegar_Numero_Largura_Fixa(myArquivo_Numero_Sequencial, 0,6)
                + Texto.Pegar_Texto_Largura_Fixa(myArquivo_Layout, 3)
                + Texto.Pegar_Numero_Largura_Fixa(myArquivo_Desnsidade, 0, 5)
                + Texto.Pegar_Texto_Largura_Fixa(myReservado_Banco, 20)
                + Texto.Pegar_Texto_Largura_Fixa(myReservado_Empresa, 20)
                + Texto.Pegar_Texto_Largura_Fixa(myCNAB_03, 29)
            );
        }
    }
}
