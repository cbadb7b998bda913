/*
 * Builds the file header line of a remittance. It covers company inscription and agreement, agency
 * and account, company and bank names, file code, generation date and time, file sequence, layout,
 * density and two reserved areas. The values live in settable properties with defaults. ToString
 * appends each value in a fixed order at a fixed width, starting with the control fields inherited
 * from clsControle. No clsServico is involved, so this header depends on no other record object.
 */
using System;

using CALTARIX.Funcoes;

namespace CALTARIX.Bancario.CNAB.Std.SICREDI.C240
{
    public class clsRemessa_Header_Arquivo : clsControle
    {
        //
        private string myCNAB_01 = string.Empty;
        //
        private clsTipos_Enum.eTipo_Inscricao_Empresa myEmpresa_Inscricao_Tipo = clsTipos_Enum.eTipo_Inscricao_Empresa.CNPJ;
        //
        private string myEmpresa_Inscricao_Numero = string.Empty;
        //
        private string myEmpresa_Convenio = string.Empty;
        //
        private string myEmpresa_CC_Agencia_Codigo = string.Empty;
        //
        private string myEmpresa_CC_Agencia_DV = string.Empty;
        //
        private string myEmpresa_CC_Conta_Numero = string.Empty;
        //
        private string myEmpresa_CC_Conta_DV = string.Empty;
        //
        private string myEmpresa_CC_DV = string.Empty;
        //
        private string myEmpresa_Nome = string.Empty;
        //
        private string myBanco_Nome = string.Empty;
        //
        private string myCNAB_02 = string.Empty;
        //
        private int myArquivo_Codigo = 1;
        //
        private DateTime myArquivo_Data_Geracao = DateTime.MinValue;
        //
        private DateTime myArquivo_Hora_Geracao = DateTime.MinValue;
        //
        private int myArquivo_Numero_Sequencial = 0;
        //
        private string myArquivo_Layout = "081";
        //
        private int myArquivo_Desnsidade = 0;
        //
        private string myReservado_Banco = string.Empty;
        //
        private string myReservado_Empresa = string.Empty;
        //
        private string myCNAB_03 = string.Empty;
        //
        //
        public clsRemessa_Header_Arquivo()
        {

        }
        //
        public clsTipos_Enum.eTipo_Inscricao_Empresa Empresa_Inscricao_Tipo { get => myEmpresa_Inscricao_Tipo; set => myEmpresa_Inscricao_Tipo = value; }
        /// <summary>
        /// Inscription type defaults to CNPJ, and the number is written as given in 14 positions
        /// without digit filtering.
        /// </summary>
        public string Empresa_Inscricao_Numero { get => myEmpresa_Inscricao_Numero; set => myEmpresa_Inscricao_Numero = value; }
        public string Empresa_Convenio { get => myEmpresa_Convenio; set => myEmpresa_Convenio = value; }
        public string Empresa_CC_Agencia_Codigo { get => myEmpresa_CC_Agencia_Codigo; set => myEmpresa_CC_Agencia_Codigo = value; }
        public string Empresa_CC_Agencia_DV { get => myEmpresa_CC_Agencia_DV; set => myEmpresa_CC_Agencia_DV = value; }
        public string Empresa_CC_Conta_Numero { get => myEmpresa_CC_Conta_Numero; set => myEmpresa_CC_Conta_Numero = value; }
        public string Empresa_CC_Conta_DV { get => myEmpresa_CC_Conta_DV; set => myEmpresa_CC_Conta_DV = value; }
        public string Empresa_CC_DV { get => myEmpresa_CC_DV; set => myEmpresa_CC_DV = value; }
        public string Empresa_Nome { get => myEmpresa_Nome; set => myEmpresa_Nome = value; }
        public string Banco_Nome { get => myBanco_Nome; set => myBanco_Nome = value; }
        /// <summary>
        /// Defaults: file code 1, layout "081", sequence and density 0. myCNAB_02 and myCNAB_03
        /// have no property and stay empty.
        /// </summary>
        public int Arquivo_Codigo { get => myArquivo_Codigo; set => myArquivo_Codigo = value; }
        /// <summary>
        /// Date and time are kept in two DateTime fields. ToString formats only the date part of
        /// the first and only the time part of the second.
        /// </summary>
        public DateTime Arquivo_Data_Geracao { get => myArquivo_Data_Geracao; set => myArquivo_Data_Geracao = value; }
        public DateTime Arquivo_Hora_Geracao { get => myArquivo_Hora_Geracao; set => myArquivo_Hora_Geracao = value; }
        public int Arquivo_Sequencia { get => myArquivo_Numero_Sequencial; set => myArquivo_Numero_Sequencial = value; }
        public string Arquivo_Layout { get => myArquivo_Layout; set => myArquivo_Layout = value; }
        public int Arquivo_Desnsidade { get => myArquivo_Desnsidade; set => myArquivo_Desnsidade = value; }
        public string Reservado_Banco { get => myReservado_Banco; set => myReservado_Banco = value; }
        public string Reservado_Empresa { get => myReservado_Empresa; set => myReservado_Empresa = value; }
        //
        public override string ToString()
        {
            // The widths of all appended pieces add up to 240, so moving or resizing one call
            // shifts every field after it.
            string mySaída = "";
            //
            mySaída += Texto.Pegar_Texto_Largura_Fixa(this.Controle_Codigo_Sicred, 3);
            mySaída += Texto.Pegar_Numero_Largura_Fixa(this.Controle_Lote, 0, 4, '0');
            mySaída += Texto.Pegar_Texto_Largura_Fixa(this.Controle_Registro, 1);
            // Assigns the 9-position blank filler to myCNAB_01 and appends it in the same
            // expression. The field therefore holds that filler after the first call.
            mySaída += myCNAB_01 = Texto.Pegar_Texto_Largura_Fixa(string.Empty, 9);
            // The enum's int value is written as text in one position, so a value of 2 gives "2".
            mySaída += Texto.Pegar_Texto_Largura_Fixa(((int)myEmpresa_Inscricao_Tipo).ToString(), 1);
            mySaída += Texto.Pegar_Texto_Largura_Fixa(myEmpresa_Inscricao_Numero, 14);
            // Convenio passes ' ' with the Esquerda side, whereas the agency and account numbers
            // below pass '0'.
            mySaída += Texto.Pegar_Texto_Largura_Fixa(myEmpresa_Convenio, 20, ' ', Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            // Agency and account are first reduced with Texto.Pegar_Numeros. They are then sized
            // to 5 and 12 positions with '0' on the Esquerda side.
            mySaída += Texto.Pegar_Texto_Largura_Fixa(Texto.Pegar_Numeros(myEmpresa_CC_Agencia_Codigo), 5, '0', Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            mySaída += Texto.Pegar_Texto_Largura_Fixa(myEmpresa_CC_Agencia_DV, 1);
            mySaída += Texto.Pegar_Texto_Largura_Fixa(Texto.Pegar_Numeros(myEmpresa_CC_Conta_Numero), 12, '0', Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            mySaída += Texto.Pegar_Texto_Largura_Fixa(myEmpresa_CC_Conta_DV, 1);
            // The combined DV passes '0' as fill, while the two DVs before it use the helper's
            // defaults.
            mySaída += Texto.Pegar_Texto_Largura_Fixa(myEmpresa_CC_DV, 1, '0');
            // Only the company name goes through Texto.Remover_Caracter_Especial; the bank name is
            // used as given.
            mySaída += Texto.Pegar_Texto_Largura_Fixa(Texto.Remover_Caracter_Especial(myEmpresa_Nome), 30, ' ');
            mySaída += Texto.Pegar_Texto_Largura_Fixa(myBanco_Nome, 30, ' ');
            mySaída += Texto.Pegar_Texto_Largura_Fixa(myCNAB_02, 10);
            // The file code gets a single position, so only one-digit codes fit the layout's slot.
            mySaída += Texto.Pegar_Numero_Largura_Fixa(myArquivo_Codigo, 0, 1);
            // Unlike the dates of segment R, there is no MinValue check here. An unset date prints
            // as 01010001 and an unset time as 000000, so both must be set before writing.
            mySaída += myArquivo_Data_Geracao.ToString("ddMMyyyy");
            mySaída += myArquivo_Hora_Geracao.ToString("HHmmss");
            // Sequence in 6 positions and density in 5, both passing 0 as second argument like the
            // other integer fields.
            mySaída += Texto.Pegar_Numero_Largura_Fixa(myArquivo_Numero_Sequencial, 0, 6);
            mySaída += Texto.Pegar_Texto_Largura_Fixa(myArquivo_Layout, 3);
            mySaída += Texto.Pegar_Numero_Largura_Fixa(myArquivo_Desnsidade, 0, 5);
            mySaída += Texto.Pegar_Texto_Largura_Fixa(myReservado_Banco, 20);
            mySaída += Texto.Pegar_Texto_Largura_Fixa(myReservado_Empresa, 20);
            // A 29-position trailing filler closes the line, and the whole line then goes through
            // Texto.Remover_Acentos on return.
            mySaída += Texto.Pegar_Texto_Largura_Fixa(myCNAB_03, 29);
            //
            return Texto.Remover_Acentos(mySaída);
        }
    }
}
