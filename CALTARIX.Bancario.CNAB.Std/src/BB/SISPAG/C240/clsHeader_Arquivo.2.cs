/*
 * Produces one 240-character file header record as fixed-width text. The properties only store raw
 * values. ToString reads them together with the control fields inherited from clsControle, fits
 * each to its width with the Texto helpers and appends them in layout order, so the order of the
 * appends is the order of the positions. Enum fields are written as their numeric values, date and
 * time come from separate properties, and accents are removed from the finished string.
 */
using CALTARIX.Funcoes;
using System;

namespace CALTARIX.Bancario.CNAB.Std.BB.SISPAG.C240
{
    public class clsHeader_Arquivo : clsControle
    {

        #region Declaração de campos/atributos
        private string myCNAB_01 = string.Empty;
        /// <summary>
        /// Defaults to CNPJ; ToString writes the enum's number, not its name, at position 18.
        /// </summary>
        private clsTipos_Enum.eTipo_Inscricao_Empresa myEmpresa_Inscricao_Tipo = clsTipos_Enum.eTipo_Inscricao_Empresa.CNPJ;
        private string myEmpresa_Inscricao_Numero = string.Empty;
        private string myEmpresa_Convenio = string.Empty;
        private string myEmpresa_Convenio_Codigo = string.Empty;
        private string myEmpresa_Convenio_Reservado = string.Empty;
        private string myEmpresa_Convenio_Arquivo_Teste = string.Empty;
        private string myEmpresa_CC_Agencia_Codigo = string.Empty;
        private string myEmpresa_CC_Agencia_DV = string.Empty;
        private string myEmpresa_CC_Conta_Numero = string.Empty;
        private string myEmpresa_CC_Conta_DV = string.Empty;
        private string myEmpresa_CC_DV = string.Empty;
        private string myEmpresa_Nome = string.Empty;
        private string myBanco_Nome = string.Empty;
        private string myCNAB_02 = string.Empty;
        /// <summary>
        /// Defaults to Arquivo_Remessa; written as its number at position 143.
        /// </summary>
        private clsTipos_Enum.eTipo_Arquivo myArquivo_Codigo = clsTipos_Enum.eTipo_Arquivo.Arquivo_Remessa;
        /// <summary>
        /// Only the date part of this field and only the time part of myArquivo_Hora_Geracao reach
        /// the record, so the same DateTime can be assigned to both.
        /// </summary>
        private DateTime myArquivo_Data_Geracao = DateTime.MinValue;
        private DateTime myArquivo_Hora_Geracao = DateTime.MinValue;
        /// <summary>
        /// Written in the 6 positions from 158 to 163, with no decimals.
        /// </summary>
        private int myArquivo_Numero_Sequencial = 0;
        /// <summary>
        /// Starts as "000", which already fills the 3-character field at positions 164 to 166.
        /// </summary>
        private string myArquivo_Layout = "000";
        private int myArquivo_Desnsidade = 0;
        private string myReservado_Banco = string.Empty;
        private string myReservado_Empresa = string.Empty;
        private string myBrancos = string.Empty;
        private string myIdentificacao = string.Empty;
        private string myControle_Vans = string.Empty;
        private string myServico = string.Empty;
        private string myOcorrencia = string.Empty;
        #endregion

        #region Propriedades

        /// <summary>
        /// Plain accessors with no checks or trimming; widths and characters are applied only when
        /// ToString fits each value.
        /// </summary>
        public string CNAB_01 { get => myCNAB_01; set => myCNAB_01 = value; }
        public clsTipos_Enum.eTipo_Inscricao_Empresa Empresa_Inscricao_Tipo { get => myEmpresa_Inscricao_Tipo; set => myEmpresa_Inscricao_Tipo = value; }
        public string Empresa_Inscricao_Numero { get => myEmpresa_Inscricao_Numero; set => myEmpresa_Inscricao_Numero = value; }
        public string Empresa_Convenio { get => myEmpresa_Convenio; set => myEmpresa_Convenio = value; }
        public string Empresa_Convenio_Codigo { get => myEmpresa_Convenio_Codigo; set => myEmpresa_Convenio_Codigo = value; }
        public string Empresa_Convenio_Reservado { get => myEmpresa_Convenio_Reservado; set => myEmpresa_Convenio_Reservado = value; }
        public string Empresa_Convenio_Arquivo_Teste { get => myEmpresa_Convenio_Arquivo_Teste; set => myEmpresa_Convenio_Arquivo_Teste = value; }
        public string Empresa_CC_Agencia_Codigo { get => myEmpresa_CC_Agencia_Codigo; set => myEmpresa_CC_Agencia_Codigo = value; }
        public string Empresa_CC_Agencia_DV { get => myEmpresa_CC_Agencia_DV; set => myEmpresa_CC_Agencia_DV = value; }
        public string Empresa_CC_Conta_Numero { get => myEmpresa_CC_Conta_Numero; set => myEmpresa_CC_Conta_Numero = value; }
        public string Empresa_CC_Conta_DV { get => myEmpresa_CC_Conta_DV; set => myEmpresa_CC_Conta_DV = value; }
        public string Empresa_CC_DV { get => myEmpresa_CC_DV; set => myEmpresa_CC_DV = value; }
        public string Empresa_Nome { get => myEmpresa_Nome; set => myEmpresa_Nome = value; }
        public string Banco_Nome { get => myBanco_Nome; set => myBanco_Nome = value; }
        public string CNAB_02 { get => myCNAB_02; set => myCNAB_02 = value; }
        public clsTipos_Enum.eTipo_Arquivo Arquivo_Codigo { get => myArquivo_Codigo; set => myArquivo_Codigo = value; }
        public DateTime Arquivo_Data_Geracao { get => myArquivo_Data_Geracao; set => myArquivo_Data_Geracao = value; }
        public DateTime Arquivo_Hora_Geracao { get => myArquivo_Hora_Geracao; set => myArquivo_Hora_Geracao = value; }
        public int Arquivo_Numero_Sequencial { get => myArquivo_Numero_Sequencial; set => myArquivo_Numero_Sequencial = value; }
        public string Arquivo_Layout { get => myArquivo_Layout; set => myArquivo_Layout = value; }
        public int Arquivo_Desnsidade { get => myArquivo_Desnsidade; set => myArquivo_Desnsidade = value; }
        public string Reservado_Banco { get => myReservado_Banco; set => myReservado_Banco = value; }
        public string Reservado_Empresa { get => myReservado_Empresa; set => myReservado_Empresa = value; }
        public string Brancos { get => myBrancos; set => myBrancos = value; }
        public string Identificacao { get => myIdentificacao; set => myIdentificacao = value; }
        public string Controle_Vans { get => myControle_Vans; set => myControle_Vans = value; }
        public string Servico { get => myServico; set => myServico = value; }
        public string Ocorrencia { get => myOcorrencia; set => myOcorrencia = value; }
        #endregion

        #region Metodos publicos
        /// <summary>
        /// Reads state only, so it can be called any number of times. No value is checked, and the
        /// result is only as valid as the properties set before the call.
        /// </summary>
        public override string ToString()
        {
            string myRetorno = "";
            // The fields below add up to a 240-character record. Changing any width shifts every
            // later position.
            myRetorno += Texto.Pegar_Texto_Largura_Fixa(Controle_Codigo_BB, 3);
            // The batch number is zero-padded to 4 digits, so the default of 0 is written as
            // "0000".
            myRetorno += Texto.Pegar_Numero_Largura_Fixa(Controle_Lote, 0, 4, '0');
            // The record type takes position 8, with no pad character given.
            myRetorno += Texto.Pegar_Texto_Largura_Fixa(Controle_Registro, 1);
            // Positions 9 to 17, passed a space as the pad character.
            myRetorno += Texto.Pegar_Texto_Largura_Fixa(myCNAB_01, 9, ' ');
            // The registration type is written as the enum's numeric value, in a single character.
            myRetorno += Texto.Pegar_Texto_Largura_Fixa(((int)myEmpresa_Inscricao_Tipo).ToString(), 1);
            // Positions 19 to 32. Unlike the branch and account further on, this number is not
            // reduced to digits, so separators in the input count as characters.
            myRetorno += Texto.Pegar_Texto_Largura_Fixa(myEmpresa_Inscricao_Numero, 14, '0', Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            // The agreement code is right-aligned and padded with zeros on the left. Padding,
            // truncation and alignment for the other widths are decided by
            // Pegar_Texto_Largura_Fixa.
            myRetorno += Texto.Pegar_Texto_Largura_Fixa(myEmpresa_Convenio, 9, '0', Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            // Positions 42 to 45, zero-filled on the left like the agreement number before it.
            myRetorno += Texto.Pegar_Texto_Largura_Fixa(myEmpresa_Convenio_Codigo, 4, '0', Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            myRetorno += Texto.Pegar_Texto_Largura_Fixa(myEmpresa_Convenio_Reservado, 5, ' ');
            // Positions 51 to 52; the branch block then starts at 53.
            myRetorno += Texto.Pegar_Texto_Largura_Fixa(myEmpresa_Convenio_Arquivo_Teste, 2, ' ');
            // Punctuation is removed from the branch and account numbers before padding, so
            // formatted input such as "1234-5" keeps only its digits.
            myRetorno += Texto.Pegar_Texto_Largura_Fixa(Texto.Pegar_Numeros(myEmpresa_CC_Agencia_Codigo), 5, '0', Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            // This check digit and the two after the account each take one position and are given
            // '0' as the pad character.
            myRetorno += Texto.Pegar_Texto_Largura_Fixa(myEmpresa_CC_Agencia_DV, 1, '0');
            // Account number at positions 59 to 70, after the 58 preceding characters.
            myRetorno += Texto.Pegar_Texto_Largura_Fixa(Texto.Pegar_Numeros(myEmpresa_CC_Conta_Numero), 12, '0', Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            myRetorno += Texto.Pegar_Texto_Largura_Fixa(myEmpresa_CC_Conta_DV, 1, '0');
            myRetorno += Texto.Pegar_Texto_Largura_Fixa(myEmpresa_CC_DV, 1, '0');
            // Company name at 73 to 102 and bank name at 103 to 132, both space-padded.
            myRetorno += Texto.Pegar_Texto_Largura_Fixa(myEmpresa_Nome, 30, ' ');
            myRetorno += Texto.Pegar_Texto_Largura_Fixa(myBanco_Nome, 30, ' ');
            // Positions 133 to 142, just before the one-character file code.
            myRetorno += Texto.Pegar_Texto_Largura_Fixa(myCNAB_02, 10, ' ');
            // The file code is written as the enum's numeric value in one character.
            myRetorno += Texto.Pegar_Texto_Largura_Fixa(((int)myArquivo_Codigo).ToString(), 1, '0');
            // Date and time come from two separate properties, giving ddMMyyyy and HHmmss. With
            // the defaults left unset, this writes 01010001 and 000000.
            myRetorno += myArquivo_Data_Geracao.ToString("ddMMyyyy");
            myRetorno += myArquivo_Hora_Geracao.ToString("HHmmss");
            // Sequence number (6) and density (5) are numeric fields with no fractional digits.
            myRetorno += Texto.Pegar_Numero_Largura_Fixa(myArquivo_Numero_Sequencial, 0, 6);
            // Positions 164 to 166, between the sequence number and the density at 167 to 171.
            myRetorno += Texto.Pegar_Texto_Largura_Fixa(myArquivo_Layout, 3, '0', Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            myRetorno += Texto.Pegar_Numero_Largura_Fixa(myArquivo_Desnsidade, 0, 5);
            // Positions 172 to 211 hold the two 20-character reserved blocks, then Brancos fills
            // 212 to 222.
            myRetorno += Texto.Pegar_Texto_Largura_Fixa(myReservado_Banco, 20, ' ');
            myRetorno += Texto.Pegar_Texto_Largura_Fixa(myReservado_Empresa, 20, ' ');
            myRetorno += Texto.Pegar_Texto_Largura_Fixa(myBrancos, 11, ' ');
            myRetorno += Texto.Pegar_Texto_Largura_Fixa(myIdentificacao, 3, ' ');
            // Controle_Vans at 226 to 228 and Servico at 229 to 230 are zero-filled on the left.
            myRetorno += Texto.Pegar_Texto_Largura_Fixa(myControle_Vans, 3, '0', Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            myRetorno += Texto.Pegar_Texto_Largura_Fixa(myServico, 2, '0', Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            // The last 10 positions, 231 to 240. Here the pad character is '0' and no side is
            // passed, while the batch header space-pads its occurrence field.
            myRetorno += Texto.Pegar_Texto_Largura_Fixa(myOcorrencia, 10, '0');
            // Accents are removed from the whole record at the end, so names with diacritics still
            // leave one character per position.
            return Texto.Remover_Acentos(myRetorno);
        }
        #endregion

    }
}
