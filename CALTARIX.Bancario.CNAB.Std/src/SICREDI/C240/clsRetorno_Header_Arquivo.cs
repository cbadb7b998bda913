/*
 * Holds the file header record of a SICREDI CNAB 240 return file and can rebuild it as a
 * 240-character line. Callers set the company, account, bank name, file generation and reserved
 * fields. ToString writes them after the inherited control values at fixed widths and passes the
 * whole line once through Remover_Acentos. Unlike the remittance batch header, the company name
 * does not go through Remover_Caracter_Especial, and the registration number gets width 14 without
 * an explicit fill character.
 */
using System;

namespace CALTARIX.Bancario.CNAB.Std.SICREDI.C240
{
    public class clsRetorno_Header_Arquivo : clsControle
    {
        /// <summary>
        /// This field is not exposed. Each ToString call overwrites it with the 9-position result
        /// built from an empty string, so any earlier value is discarded.
        /// </summary>
        private string myCNAB_01 = string.Empty;

        /// <summary>
        /// Defaults to CNPJ and is written as the enum's integer value in one position.
        /// </summary>
        private clsTipos_Enum.eTipo_Inscricao_Empresa myEmpresa_Inscricao_Tipo = clsTipos_Enum.eTipo_Inscricao_Empresa.CNPJ;
        private string myEmpresa_Inscricao_Numero = string.Empty;
        private string myEmpresa_Convenio = string.Empty;
        private string myEmpresa_CC_Agencia_Codigo = string.Empty;
        private string myEmpresa_CC_Agencia_DV = string.Empty;
        private string myEmpresa_CC_Conta_Numero = string.Empty;
        private string myEmpresa_CC_Conta_DV = string.Empty;
        /// <summary>
        /// Unlike the agency and account DVs, this DV is formatted with '0' passed as the fill
        /// character.
        /// </summary>
        private string myEmpresa_CC_DV = string.Empty;
        private string myEmpresa_Nome = string.Empty;
        /// <summary>
        /// The bank name gets its own 30-position, space-filled slot right after the company name.
        /// </summary>
        private string myBanco_Nome = string.Empty;

        /// <summary>
        /// CNAB_02 (10 positions) and CNAB_03 (29 positions) have no properties, so they are always
        /// written from their empty initial value.
        /// </summary>
        private string myCNAB_02 = string.Empty;

        /// <summary>
        /// Defaults to 1 and is written in a one-position numeric slot with 0 decimals.
        /// </summary>
        private int myArquivo_Codigo = 1;
        /// <summary>
        /// Date and time are separate DateTime values. Only the ddMMyyyy part of the date and the
        /// HHmmss part of the time are written, so left at MinValue they print as 01010001 and
        /// 000000.
        /// </summary>
        private DateTime myArquivo_Data_Geracao = DateTime.MinValue;
        private DateTime myArquivo_Hora_Geracao = DateTime.MinValue;
        /// <summary>
        /// Exposed as Arquivo_Sequencia and written as 6 positions with 0 decimals.
        /// </summary>
        private int myArquivo_Numero_Sequencial = 0;
        /// <summary>
        /// The layout version defaults to "081" and is written as 3 characters.
        /// </summary>
        private string myArquivo_Layout = "081";

        /// <summary>
        /// Written as a 5-position number, 0 by default.
        /// </summary>
        private int myArquivo_Desnsidade = 0;

        /// <summary>
        /// Two 20-character reserved areas follow the density field: the bank's first, then the
        /// company's.
        /// </summary>
        private string myReservado_Banco = string.Empty;
        private string myReservado_Empresa = string.Empty;

        private string myCNAB_03 = string.Empty;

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

        public clsRetorno_Header_Arquivo() { }

        /// <summary>
        /// Running total of widths: the control fields and filler end at 17, the company and
        /// account block at 72, and the two names plus the 10-position filler at 142. The
        /// generation, sequence, layout, density and reserved fields plus the 29-position filler
        /// close the line at 240. ToString also writes to myCNAB_01, so calling it changes the
        /// object's state.
        /// </summary>
        public override string ToString()
        {
            // The agency and account numbers go through Pegar_Numeros and are left-padded with '0'
            // to 5 and 12 positions, the same as in the remittance batch header's account block.
            return CALTARIX.Funcoes.Texto.Remover_Acentos(""
                + "" + CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(Controle_Codigo_Sicred, 3)
                + "" + CALTARIX.Funcoes.Texto.Pegar_Numero_Largura_Fixa(Controle_Lote, 0, 4, '0')
                + "" + CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(Controle_Registro, 1)
                + "" + (myCNAB_01 = CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(string.Empty, 9))

                + "" + CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(((int)myEmpresa_Inscricao_Tipo).ToString(), 1)
                + "" + CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myEmpresa_Inscricao_Numero, 14)
                + "" + CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myEmpresa_Convenio, 20, ' ', CALTARIX.Funcoes.Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda)
                + "" + CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(CALTARIX.Funcoes.Texto.Pegar_Numeros(myEmpresa_CC_Agencia_Codigo), 5, '0', CALTARIX.Funcoes.Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda)
                + "" + CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myEmpresa_CC_Agencia_DV, 1)
                + "" + CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(CALTARIX.Funcoes.Texto.Pegar_Numeros(myEmpresa_CC_Conta_Numero), 12, '0', CALTARIX.Funcoes.Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda)
                + "" + CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myEmpresa_CC_Conta_DV, 1)
                + "" + CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myEmpresa_CC_DV, 1, '0')

                + "" + CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myEmpresa_Nome, 30, ' ')
                + "" + CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myBanco_Nome, 30, ' ')
                + "" + CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myCNAB_02, 10)

                + "" + CALTARIX.Funcoes.Texto.Pegar_Numero_Largura_Fixa(myArquivo_Codigo, 0, 1)
                + "" + myArquivo_Data_Geracao.ToString("ddMMyyyy")
                + "" + myArquivo_Hora_Geracao.ToString("HHmmss")
                + "" + CALTARIX.Funcoes.Texto.Pegar_Numero_Largura_Fixa(myArquivo_Numero_Sequencial, 0, 6)
                + "" + CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myArquivo_Layout, 3)
                + "" + CALTARIX.Funcoes.Texto.Pegar_Numero_Largura_Fixa(myArquivo_Desnsidade, 0, 5)
                + "" + CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myReservado_Banco, 20)
                + "" + CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myReservado_Empresa, 20)
                + "" + CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myCNAB_03, 29)
            );
        }
    }
}
