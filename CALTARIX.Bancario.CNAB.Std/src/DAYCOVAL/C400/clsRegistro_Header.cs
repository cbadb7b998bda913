/*
 * Builds the 400-character header line of a DAYCOVAL CNAB 400 remittance from preset literals and
 * a few caller-set fields. ToString fits each value to its slot through Texto helpers, appends
 * them in fixed order and removes accents; unlike the detail record, it does not check the final
 * length.
 */
using System;
using CALTARIX.Funcoes;

namespace CALTARIX.Bancario.CNAB.Std.DAYCOVAL.C400
{
    public class clsRegistro_Header
    {
        private string myCodigo_Registro = "0";
        private string myCodigo_Remessa = "1";
        private string myLiteral_Remessa = "REMESSA";
        private string myCodigo_Servico = "01";
        private string myLiteral_Servico = "COBRANCA";
        private string myCodigo_Empresa_Convenio = string.Empty;
        private string myNome_Empresa = string.Empty;
        private string myCodigo_Banco = "707";
        private string myNome_Banco = "BANCO DAYCOVAL";
        /// <summary>
        /// If Data_Gravacao is never set, this MinValue default is written as "010101" under
        /// ddMMyy.
        /// </summary>
        private DateTime myData_Gravacao = DateTime.MinValue;
        private string myBrancos = string.Empty;
        /// <summary>
        /// Exposed through Sequencial1 and written as the last six characters of the line.
        /// </summary>
        private int Sequencial;

        public clsRegistro_Header()
        {

        }

        public string Codigo_Registro
        {
            set { myCodigo_Registro = value; }
            get { return myCodigo_Registro; }
        }

        public string Codigo_Remessa
        {
            set { myCodigo_Remessa = value; }
            get { return myCodigo_Remessa; }
        }

        public string Literal_Remessa
        {
            set { myLiteral_Remessa = value; }
            get { return myLiteral_Remessa; }
        }

        public string Codigo_Servico
        {
            set { myCodigo_Servico = value; }
            get { return myCodigo_Servico; }
        }

        public string Literal_Servico
        {
            set { myLiteral_Servico = value; }
            get { return myLiteral_Servico; }
        }

        public string Codigo_Empresa
        {
            set { myCodigo_Empresa_Convenio = value; }
            get { return myCodigo_Empresa_Convenio; }
        }

        public string Nome_Empresa
        {
            set { myNome_Empresa = value; }
            get { return myNome_Empresa; }
        }

        public string Codigo_Banco
        {
            set { myCodigo_Banco = value; }
            get { return myCodigo_Banco; }
        }

        public string Nome_Banco
        {
            set { myNome_Banco = value; }
            get { return myNome_Banco; }
        }

        public DateTime Data_Gravacao
        {
            set { myData_Gravacao = value; }
            get { return myData_Gravacao; }
        }

        public string Brancos
        {
            set { myBrancos = value; }
            get { return myBrancos; }
        }

        public int Sequencial1
        {
            set { Sequencial = value; }
            get { return Sequencial; }
        }
        /// <summary>
        /// The slots after the company name depend on every earlier width: the date ends at 100,
        /// the 294-character Brancos slot fills 101 to 394 and the sequence takes 395 to 400.
        /// </summary>
        public override string ToString()
        {
            // Slot widths are 1 + 1 + 7 + 2 + 15 + 20 + 30 + 3 + 15 + 6 + 294 + 6 = 400.
            // Codigo_Banco is appended without padding, so it must stay three characters long,
            // like the default "707", to keep the sequence number in the last six positions.
            return Texto.Remover_Acentos(""
            + Texto.Pegar_Texto_Largura_Fixa(this.myCodigo_Registro, 1)
            + Texto.Pegar_Texto_Largura_Fixa(this.myCodigo_Remessa, 1)
            + Texto.Pegar_Texto_Largura_Fixa(this.myLiteral_Remessa, 7) + Texto.Pegar_Texto_Largura_Fixa(this.myCodigo_Servico, 2, '0') + Texto.Pegar_Texto_Largura_Fixa(this.myLiteral_Servico, 15)
            + Texto.Pegar_Texto_Largura_Fixa(this.myCodigo_Empresa_Convenio, 20, ' ', Texto.ePegar_Texto_Largura_Fixa_Lado.Direita)
            + Texto.Pegar_Texto_Largura_Fixa(this.myNome_Empresa, 30, ' ', Texto.ePegar_Texto_Largura_Fixa_Lado.Direita)
            + this.myCodigo_Banco
            + Texto.Pegar_Texto_Largura_Fixa(this.myNome_Banco, 15) + this.myData_Gravacao.ToString("ddMMyy")
            + Texto.Pegar_Texto_Largura_Fixa(this.myBrancos, 294)
            + Texto.Pegar_Numero_Largura_Fixa(Sequencial1, 0, 6)
            );
        }
    }
}
