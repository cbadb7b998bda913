/*
 * Assembles the batch header line of the remittance file as one fixed-width string. Callers set
 * the properties and then call ToString, which appends the control columns from the clsControle
 * base, the fixed service codes, the company registration and account, the messages and the
 * control dates, all in column order, and finally removes accents from the whole line. The record
 * needs no clsServico, and the class holds no state beyond its own fields and the inherited
 * control values.
 */
using System;
using CALTARIX.Std.Funcoes;

namespace CALTARIX.Bancario.CNAB.SICREDI.C240
{
    /// <summary>
    /// Batch header record. Its widths add up to 240: 8 control columns, 1 + 2 + 2 + 3 + 1 service
    /// fields, 1 + 15 registration, 20 agreement, 5 + 1 + 12 + 1 + 1 account, 30 name, 40 + 40
    /// messages, 8 + 8 + 8, and a 33-column filler.
    /// </summary>
    public class clsRemessa_Header_Lote : clsControle
    {
        /// <summary>
        /// Operation "R", service "01" and layout "040" are fixed defaults and have no public
        /// setters, so every batch header carries them.
        /// </summary>
        private string myServico_Tipo_Operacao = "R";
        private string myServico_Tipo = "01";
        /// <summary>
        /// This field has no property, so it stays empty. ToString writes it at width 2 with the
        /// helper's default fill character.
        /// </summary>
        private string myServico_CNAB = string.Empty;
        private string myServico_Layout_Lote_Versao = "040";
        private clsTipos_Enum.eTipo_Inscricao_Empresa myEmpresa_Inscricao_Tipo = clsTipos_Enum.eTipo_Inscricao_Empresa.CNPJ;
        private string myEmpresa_Inscricao_Numero = String.Empty;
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
        /// The remittance/return counter starts at 0 and is written through the numeric helper with
        /// 0 decimals, so any sequence numbering must be set by the caller.
        /// </summary>
        private int myControle_Cobrança_Num_Rem_Ret = 0;
        /// <summary>
        /// The recording date defaults to DateTime.MaxValue and prints as 31129999 unless it is
        /// set; the credit date defaults to MinValue and prints as 01010001.
        /// </summary>
        private DateTime myControle_Cobranca_Data_Gravacao = DateTime.MaxValue;
        private DateTime myData_do_Credito = DateTime.MinValue;

        /// <summary>
        /// Neither filler has a property, so both stay empty. They are written as 1 column after
        /// the layout version and as the final 33 columns.
        /// </summary>
        private string myCNAB_01 = string.Empty;
        private string myCNAB_02 = string.Empty;

        /// <summary>
        /// The constructor takes no arguments, unlike the detail segments. Its control columns come
        /// only from the inherited clsControle members.
        /// </summary>
        public clsRemessa_Header_Lote()
        {

        }

        public clsTipos_Enum.eTipo_Inscricao_Empresa Empresa_Inscricao_Tipo
        {
            get { return myEmpresa_Inscricao_Tipo; }
            set { myEmpresa_Inscricao_Tipo = value; }
        }
        public string Empresa_Inscricao_Numero
        {
            get { return myEmpresa_Inscricao_Numero; }
            set { myEmpresa_Inscricao_Numero = value; }
        }
        public string Empresa_Convenio
        {
            get { return myEmpresa_Convenio; }
            set { myEmpresa_Convenio = value; }
        }
        public string Empresa_CC_Agencia_Codigo
        {
            get { return myEmpresa_CC_Agencia_Codigo; }
            set { myEmpresa_CC_Agencia_Codigo = value; }
        }
        public string Empresa_CC_Agencia_DV
        {
            get { return myEmpresa_CC_Agencia_DV; }
            set { myEmpresa_CC_Agencia_DV = value; }
        }
        public string Empresa_CC_Conta_Numero
        {
            get { return myEmpresa_CC_Conta_Numero; }
            set { myEmpresa_CC_Conta_Numero = value; }
        }
        public string Empresa_CC_Conta_DV
        {
            get { return myEmpresa_CC_Conta_DV; }
            set { myEmpresa_CC_Conta_DV = value; }
        }
        public string Empresa_CC_DV
        {
            get { return myEmpresa_CC_DV; }
            set { myEmpresa_CC_DV = value; }
        }
        public string Empresa_Nome
        {
            get { return myEmpresa_Nome; }
            set { myEmpresa_Nome = value; }
        }
        public string Informacao_1
        {
            get { return myInformacao_1; }
            set { myInformacao_1 = value; }
        }
        public string Informacao_2
        {
            get { return myInformacao_2; }
            set { myInformacao_2 = value; }
        }
        public int Controle_Cobrança_Num_Rem_Ret
        {
            get { return myControle_Cobrança_Num_Rem_Ret; }
            set { myControle_Cobrança_Num_Rem_Ret = value; }
        }
        public DateTime Controle_Cobranca_Data_Gravacao
        {
            get { return myControle_Cobranca_Data_Gravacao; }
            set { myControle_Cobranca_Data_Gravacao = value; }
        }
        public DateTime Data_do_Credito
        {
            get { return myData_do_Credito; }
            set { myData_do_Credito = value; }
        }

        public override string ToString()
        {
            string myTexto = "";
            // The 8 control columns are the 3-character bank code, the batch number padded with
            // '0' to 4 digits, and the 1-character record type. For example, batch 1 becomes 0001.
            myTexto += Textos.Pegar_Texto_Largura_Fixa(Controle_Codigo_Sicred, 3);
            myTexto += Textos.Pegar_Numero_Largura_Fixa(Controle_Lote, 0, 4, '0');
            myTexto += Textos.Pegar_Texto_Largura_Fixa(Controle_Registro, 1);
            myTexto += Textos.Pegar_Texto_Largura_Fixa(myServico_Tipo_Operacao, 1);
            myTexto += Textos.Pegar_Texto_Largura_Fixa(myServico_Tipo, 2);
            myTexto += Textos.Pegar_Texto_Largura_Fixa(myServico_CNAB, 2);
            myTexto += Textos.Pegar_Texto_Largura_Fixa(myServico_Layout_Lote_Versao, 3);
            myTexto += Textos.Pegar_Texto_Largura_Fixa(myCNAB_01, 1);
            // The registration type is the enum's integer value, converted with no format string
            // and placed in one column.
            myTexto += Textos.Pegar_Texto_Largura_Fixa(((int)myEmpresa_Inscricao_Tipo).ToString(), 1);
            // In this record the registration number is zero-padded on the left to 15 columns,
            // while the file header uses 14 columns with default padding.
            myTexto += Textos.Pegar_Texto_Largura_Fixa(myEmpresa_Inscricao_Numero, 15, '0', Textos.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            // The agreement code is padded with spaces on the left to 20 columns. Unlike the
            // agency and account, it is not reduced to digits first.
            myTexto += Textos.Pegar_Texto_Largura_Fixa(myEmpresa_Convenio, 20, ' ', Textos.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            // As in the file header, the agency is stripped to digits here before it is
            // padded to its 5 columns.
            myTexto += Textos.Pegar_Texto_Largura_Fixa(Textos.Pegar_Numeros(myEmpresa_CC_Agencia_Codigo), 5, '0', Textos.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            myTexto += Textos.Pegar_Texto_Largura_Fixa(myEmpresa_CC_Agencia_DV, 1);
            // Only the account number is stripped to digits before its 12 zero-padded columns. The
            // agency DV, account DV and combined DV that follow are written as given, one column
            // each.
            myTexto += Textos.Pegar_Texto_Largura_Fixa(Textos.Pegar_Numeros(myEmpresa_CC_Conta_Numero), 12, '0', Textos.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            myTexto += Textos.Pegar_Texto_Largura_Fixa(myEmpresa_CC_Conta_DV, 1);
            myTexto += Textos.Pegar_Texto_Largura_Fixa(myEmpresa_CC_DV, 1);
            // Special characters are removed from the company name before the name is fitted to 30
            // columns. Its width is therefore measured after the removal.
            myTexto += Textos.Pegar_Texto_Largura_Fixa(Textos.Remover_Caracter_Especial(myEmpresa_Nome), 30, ' ');
            // Both messages are fitted to 40 columns with the helper's default fill character. No
            // special-character removal is applied to them.
            myTexto += Textos.Pegar_Texto_Largura_Fixa(myInformacao_1, 40);
            myTexto += Textos.Pegar_Texto_Largura_Fixa(myInformacao_2, 40);
            // The remittance/return number takes 8 columns; the helper's default fill character
            // decides how it is padded.
            myTexto += Textos.Pegar_Numero_Largura_Fixa(myControle_Cobrança_Num_Rem_Ret, 0, 8);
            // Neither date is checked for an unset value, unlike segment R, which writes eight
            // zeros for MinValue. Each date is written as day, month and year, so 7 March 2025
            // becomes 07032025.
            myTexto += myControle_Cobranca_Data_Gravacao.ToString("ddMMyyyy");
            myTexto += myData_do_Credito.ToString("ddMMyyyy");
            myTexto += Textos.Pegar_Texto_Largura_Fixa(myCNAB_02, 33);
            // Accent removal runs last, after every field has already been fitted to its width.
            // Any padding or cutting has therefore been applied to the accented text.
            return Textos.Remover_Acentos(myTexto);
        }
    }
}
