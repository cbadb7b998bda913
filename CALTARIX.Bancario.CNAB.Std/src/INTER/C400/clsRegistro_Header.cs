/*
 * Builds the header line of a CNAB 400 remittance. Constant-looking fields come pre-filled: record
 * "0", remittance "1", "REMESSA", service "01", "COBRANCA", bank "077" and "INTER". The caller
 * mainly sets the company code and name, the write date and the two counters. ToString appends the
 * fields in column order, and the requested widths add up to 400 characters, matching the detail,
 * NFE and trailer lines.
 */
using System;
using CALTARIX.Funcoes;

namespace CALTARIX.Bancario.CNAB.Std.INTER.C400
{
    public class clsRegistro_Header
    {
        #region Atributos

        private string myCodigo_Registro = "0";
        private string myCodigo_Remessa = "1";
        private string myLiteral_Remessa = "REMESSA";
        private string myCodigo_Servico = "01";
        private string myLiteral_Servico = "COBRANCA";
        private string myCodigo_Empresa_Convenio = string.Empty;
        private string myNome_Empresa = string.Empty;
        private string myCodigo_Banco = "077";
        private string myNome_Banco = "INTER";
        /// <summary>
        /// Left at MinValue, the date prints as "010101".
        /// </summary>
        private DateTime myData_Gravacao = DateTime.MinValue;
        private string myBrancos_01 = string.Empty;
        /// <summary>
        /// Both counters start at 0 until the caller assigns them.
        /// </summary>
        private int mySequencial_Remessa;
        private string myBrancos_02 = string.Empty;
        private int mySequencial;

        #endregion

        #region Construtores

        public clsRegistro_Header()
        {
            
        }

        #endregion

        #region Propriedades

        public string Codigo_Registro
        {
            get { return myCodigo_Registro; }
            set { myCodigo_Registro = value; }
        }

        public string Codigo_Remessa
        {
            get { return myCodigo_Remessa; }
            set { myCodigo_Remessa = value; }
        }

        public string Literal_Remessa
        {
            get { return myLiteral_Remessa; }
            set { myLiteral_Remessa = value; }
        }

        public string Codigo_Servico
        {
            get { return myCodigo_Servico; }
            set { myCodigo_Servico = value; }
        }

        public string Literal_Servico
        {
            get { return myLiteral_Servico; }
            set { myLiteral_Servico = value; }
        }

        public string Codigo_Empresa
        {
            get { return myCodigo_Empresa_Convenio; }
            set { myCodigo_Empresa_Convenio = value; }
        }

        public string Nome_Empresa
        {
            get { return myNome_Empresa; }
            set { myNome_Empresa = value; }
        }

        public string Codigo_Banco
        {
            get { return myCodigo_Banco; }
            set { myCodigo_Banco = value; }
        }

        public string Nome_Banco
        {
            get { return myNome_Banco; }
            set { myNome_Banco = value; }
        }

        public DateTime Data_Gravacao
        {
            get { return myData_Gravacao; }
            set { myData_Gravacao = value; }
        }

        public string Brancos_01
        {
            get { return myBrancos_01; }
            set { myBrancos_01 = value; }
        }

        public int Sequencial_Remessa
        {
            get { return mySequencial_Remessa; }
            set { mySequencial_Remessa = value; }
        }

        public string Brancos_02
        {
            get { return myBrancos_02; }
            set { myBrancos_02 = value; }
        }

        public int Sequencial
        {
            get { return mySequencial; }
            set { mySequencial = value; }
        }
        
        #endregion

        #region Métodos

        public override string ToString()
        {
            string vheader = "";

            vheader += Texto.Pegar_Texto_Largura_Fixa(myCodigo_Registro, 1, ' ');
            vheader += Texto.Pegar_Texto_Largura_Fixa(myCodigo_Remessa, 1, ' ');
            vheader += Texto.Pegar_Texto_Largura_Fixa(myLiteral_Remessa, 7, ' ');
            vheader += Texto.Pegar_Texto_Largura_Fixa(myCodigo_Servico, 2, '0');
            vheader += Texto.Pegar_Texto_Largura_Fixa(myLiteral_Servico, 15, ' ');
            // These two calls use the overload without a fill character. Columns 27–46 hold the
            // company code and 47–76 the company name.
            vheader += Texto.Pegar_Texto_Largura_Fixa(myCodigo_Empresa_Convenio, 20);
            vheader += Texto.Pegar_Texto_Largura_Fixa(myNome_Empresa, 30);
            // Appended raw, with no width helper, so the default "077" fills columns 77–79. A
            // value of a different length would move every later column.
            vheader += myCodigo_Banco;
            vheader += Texto.Pegar_Texto_Largura_Fixa(myNome_Banco, 15, ' ');
            vheader += myData_Gravacao.ToString("ddMMyy");
            vheader += Texto.Pegar_Texto_Largura_Fixa(myBrancos_01, 10, ' ');
            // Columns 111–117 hold the remittance counter as 7 digits; 277 blank columns follow
            // it.
            vheader += Texto.Pegar_Numero_Largura_Fixa(Sequencial_Remessa, 0, 7);
            vheader += Texto.Pegar_Texto_Largura_Fixa(myBrancos_02, 277, ' ');
            // Columns 395–400: the line counter, in the same 6-column form that ends the other
            // record types.
            vheader += Texto.Pegar_Numero_Largura_Fixa(Sequencial, 0, 6);


            return Texto.Remover_Acentos(vheader);
        }

        #endregion
    }
}
