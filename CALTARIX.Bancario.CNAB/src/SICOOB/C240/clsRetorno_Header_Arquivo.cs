/*
 * Holds the file header of a return file and can write it back as a 240-column line, using the
 * same field order, widths and defaults as clsRemessa_Header_Arquivo. ToString writes the
 * clsControle control fields first. It then writes the company and account block, the two names,
 * and the file code, date, time, sequence, layout, density and reserved areas, and strips accents
 * from the result. The filler fields have no setters and yield only padded empty columns.
 */
using System;
using CALTARIX.Std.Funcoes;

namespace CALTARIX.Bancario.CNAB.SICOOB.C240
{
    public class clsRetorno_Header_Arquivo : clsControle
    {
        /// <summary>
        /// Empty. Defaults come entirely from the field initializers.
        /// </summary>
        public clsRetorno_Header_Arquivo()
        {
        }

        #region "Propriedades"

        /// <summary>
        /// Defaults to CNPJ and is written as the enum's integer value in one column.
        /// </summary>
        public clsTipos_Enum.eTipo_Inscricao_Empresa Empresa_Inscricao_Tipo
        {
            get => myEmpresa_Inscricao_Tipo;
            set => myEmpresa_Inscricao_Tipo = value;
        }

        public string Empresa_Inscricao_Numero
        {
            get => myEmpresa_Inscricao_Numero;
            set => myEmpresa_Inscricao_Numero = value;
        }

        /// <summary>
        /// Fitted to 20 columns with ' ' fill on the Esquerda side.
        /// </summary>
        public string Empresa_Convenio
        {
            get => myEmpresa_Convenio;
            set => myEmpresa_Convenio = value;
        }

        /// <summary>
        /// The agency code and the account number are reduced by Pegar_Numeros before being fitted
        /// to 5 and 12 columns.
        /// </summary>
        public string Empresa_CC_Agencia_Codigo
        {
            get => myEmpresa_CC_Agencia_Codigo;
            set => myEmpresa_CC_Agencia_Codigo = value;
        }

        public string Empresa_CC_Agencia_DV
        {
            get => myEmpresa_CC_Agencia_DV;
            set => myEmpresa_CC_Agencia_DV = value;
        }

        public string Empresa_CC_Conta_Numero
        {
            get => myEmpresa_CC_Conta_Numero;
            set => myEmpresa_CC_Conta_Numero = value;
        }

        public string Empresa_CC_Conta_DV
        {
            get => myEmpresa_CC_Conta_DV;
            set => myEmpresa_CC_Conta_DV = value;
        }

        public string Empresa_CC_DV
        {
            get => myEmpresa_CC_DV;
            set => myEmpresa_CC_DV = value;
        }

        public string Empresa_Nome
        {
            get => myEmpresa_Nome;
            set => myEmpresa_Nome = value;
        }

        public string Banco_Nome
        {
            get => myBanco_Nome;
            set => myBanco_Nome = value;
        }

        /// <summary>
        /// Defaults to 1 and occupies a single column.
        /// </summary>
        public int Arquivo_Codigo
        {
            get => myArquivo_Codigo;
            set => myArquivo_Codigo = value;
        }

        /// <summary>
        /// When left unset, DateTime.MinValue is formatted as "01010001".
        /// </summary>
        public DateTime Arquivo_Data_Geracao
        {
            get => myArquivo_Data_Geracao;
            set => myArquivo_Data_Geracao = value;
        }

        /// <summary>
        /// Only the time portion is used, so the date part of this value never reaches the line.
        /// </summary>
        public DateTime Arquivo_Hora_Geracao
        {
            get => myArquivo_Hora_Geracao;
            set => myArquivo_Hora_Geracao = value;
        }

        public int Arquivo_Sequencia
        {
            get => myArquivo_Numero_Sequencial;
            set => myArquivo_Numero_Sequencial = value;
        }

        /// <summary>
        /// The three-character default fills its 3 columns exactly.
        /// </summary>
        public string Arquivo_Layout
        {
            get => myArquivo_Layout;
            set => myArquivo_Layout = value;
        }

        /// <summary>
        /// Defaults to 0 and is written into 5 columns.
        /// </summary>
        public int Arquivo_Desnsidade
        {
            get => myArquivo_Desnsidade;
            set => myArquivo_Desnsidade = value;
        }

        /// <summary>
        /// Reservado_Banco and Reservado_Empresa each take 20 columns.
        /// </summary>
        public string Reservado_Banco
        {
            get => myReservado_Banco;
            set => myReservado_Banco = value;
        }

        public string Reservado_Empresa
        {
            get => myReservado_Empresa;
            set => myReservado_Empresa = value;
        }

        #endregion

        #region "Variaveis"

        /// <summary>
        /// Replaced in ToString by the padded 9-column filler on every call.
        /// </summary>
        private string myCNAB_01 = string.Empty;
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
        private int myArquivo_Codigo = 1;
        private DateTime myArquivo_Data_Geracao = DateTime.MinValue;
        private DateTime myArquivo_Hora_Geracao = DateTime.MinValue;
        private int myArquivo_Numero_Sequencial = 0;
        private string myArquivo_Layout = "081";
        private int myArquivo_Desnsidade = 0;
        private string myReservado_Banco = string.Empty;
        private string myReservado_Empresa = string.Empty;
        private string myCNAB_03 = string.Empty;

        #endregion

        #region "Funcoes"

        /// <summary>
        /// Running column ends: control fields at 8, filler at 17, inscription at 32, convention at
        /// 52, account block at 72, names at 132, filler at 142, code at 143, date at 151, time at
        /// 157, sequence at 163, layout at 166, density at 171, reserved areas at 211 and the last
        /// filler at 240.
        /// </summary>
        public override string ToString()
        {
            var t = "";
            t += Textos.Pegar_Texto_Largura_Fixa(Controle_Codigo_Sicoob, 3);
            t += Textos.Pegar_Numero_Largura_Fixa(Controle_Lote, 0, 4, '0');
            t += Textos.Pegar_Texto_Largura_Fixa(Controle_Registro, 1);

            // Stores the padded filler in myCNAB_01 and appends the same string to the line.
            t += myCNAB_01 = Textos.Pegar_Texto_Largura_Fixa(string.Empty, 9);
            
            t += Textos.Pegar_Texto_Largura_Fixa(((int)myEmpresa_Inscricao_Tipo).ToString(), 1);
            t += Textos.Pegar_Texto_Largura_Fixa(myEmpresa_Inscricao_Numero, 14);
            
            t += Textos.Pegar_Texto_Largura_Fixa(myEmpresa_Convenio, 20, ' ', Textos.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            t += Textos.Pegar_Texto_Largura_Fixa(Textos.Pegar_Numeros(myEmpresa_CC_Agencia_Codigo), 5, '0', Textos.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            t += Textos.Pegar_Texto_Largura_Fixa(myEmpresa_CC_Agencia_DV, 1);
            t += Textos.Pegar_Texto_Largura_Fixa(Textos.Pegar_Numeros(myEmpresa_CC_Conta_Numero), 12, '0', Textos.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            t += Textos.Pegar_Texto_Largura_Fixa(myEmpresa_CC_Conta_DV, 1);
            // Passes '0' as the fill character, unlike the two DV columns before it.
            t += Textos.Pegar_Texto_Largura_Fixa(myEmpresa_CC_DV, 1, '0');

            t += Textos.Pegar_Texto_Largura_Fixa(myEmpresa_Nome, 30, ' ');
            
            t += Textos.Pegar_Texto_Largura_Fixa(myBanco_Nome, 30, ' ');
            
            t += Textos.Pegar_Texto_Largura_Fixa(myCNAB_02, 10);
            t += Textos.Pegar_Numero_Largura_Fixa(myArquivo_Codigo, 0, 1);
            // Custom formats with no separators always give 8 and 6 digits.
            t += myArquivo_Data_Geracao.ToString("ddMMyyyy");
            t += myArquivo_Hora_Geracao.ToString("HHmmss");
            // The sequence uses the helper's default fill for its 6 columns, whereas the control
            // lot above passes '0'.
            t += Textos.Pegar_Numero_Largura_Fixa(myArquivo_Numero_Sequencial, 0, 6);
            t += Textos.Pegar_Texto_Largura_Fixa(myArquivo_Layout, 3);
            t += Textos.Pegar_Numero_Largura_Fixa(myArquivo_Desnsidade, 0, 5);
            t += Textos.Pegar_Texto_Largura_Fixa(myReservado_Banco, 20);
            t += Textos.Pegar_Texto_Largura_Fixa(myReservado_Empresa, 20);
            t += Textos.Pegar_Texto_Largura_Fixa(myCNAB_03, 29);

            // Accents are removed only after every field has been sized and concatenated.
            return Textos.Remover_Acentos(t);
        }

        #endregion
    }
}
