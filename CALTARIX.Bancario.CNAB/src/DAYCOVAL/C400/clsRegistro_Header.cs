using CALTARIX.Std.Funcoes;
using System;
using System.Runtime;







namespace CALTARIX.Bancario.CNAB.DAYCOVAL.C400
{
    /// <summary>
    /// File header record of the 400-column remittance layout; ToString lays the fields out in
    /// column order from 001 to 400.
    /// </summary>
    public class clsRegistro_Header
    {
        private string myCodigo_Registro = "0";
        /// <summary>
        /// 001 a 001 Tamanho 1 
        /// </summary>
        public string Codigo_Registro
        {
            get { return myCodigo_Registro; }
            set { myCodigo_Registro = value; }
        }

        private string myCodigo_Remessa = "1";
        /// <summary>
        /// 002 a 002 Tamanho 1
        /// </summary>
        public string Codigo_Remessa
        {
            get { return myCodigo_Remessa; }
            set { myCodigo_Remessa = value; }
        }

        private string myLiteral_Remessa = "REMESSA";
        /// <summary>
        /// 003 a 009 Tamanho 7
        /// </summary>
        public string Literal_Remessa
        {
            get { return myLiteral_Remessa; }
            set { myLiteral_Remessa = value; }
        }

        private string myCodigo_Servico = "01";
        /// <summary>
        /// 010 a 011 Tamanho 2 
        /// </summary>
        public string Codigo_Servico
        {
            get { return myCodigo_Servico; }
            set { myCodigo_Servico = value; }
        }

        private string myLiteral_Servico = "COBRANCA";
        /// <summary>
        /// 012 a 026 Tamanho 15
        /// </summary>
        public string Literal_Servico
        {
            get { return myLiteral_Servico; }
            set { myLiteral_Servico = value; }
        }

        /// <summary>
        /// Left-aligned and blank-padded to 20 columns, not zero-filled, even though the field is
        /// numeric.
        /// </summary>
        private string myCodigo_Empresa_Convenio = string.Empty;
        /// <summary>
        /// 027 a 046 Tamanho 20
        /// </summary>

        public string Codigo_Empresa
        {
            get { return myCodigo_Empresa_Convenio; }
            set { myCodigo_Empresa_Convenio = value; }
        }

        private string myNome_Empresa = string.Empty;
        /// <summary>
        /// 047 a 076
        /// </summary>
        public string Nome_Empresa
        {
            get { return myNome_Empresa; }
            set { myNome_Empresa = value; }
        }

        /// <summary>
        /// Appended as is, with no padding, so a value other than 3 characters shifts all later
        /// columns.
        /// </summary>
        private string myCodigo_Banco = "707";
        /// <summary>
        /// 077 a 079 Tamanho 3
        /// </summary>
        public string Codigo_Banco
        {
            get { return myCodigo_Banco; }
            set { myCodigo_Banco = value; }
        }

        private string myNome_Banco = "BANCO DAYCOVAL";
        /// <summary>
        /// 080 a 094 Tamanho 15
        /// </summary>
        public string Nome_Banco
        {
            get { return myNome_Banco; }
            set { myNome_Banco = value; }
        }

        /// <summary>
        /// Left at MinValue the header is written with date 010101, so callers must set the
        /// recording date.
        /// </summary>
        private DateTime myData_Gravacao = DateTime.MinValue;
        /// <summary>
        /// 095 a 100 Tamanho 6
        /// </summary>
        public DateTime Data_Gravacao
        {
            get { return myData_Gravacao; }
            set { myData_Gravacao = value; }
        }

        /// <summary>
        /// Padded to 294 blanks whatever it holds; normally left empty.
        /// </summary>
        private string myBrancos = string.Empty;
        /// <summary>
        /// 101 a 394 Tamanho 294
        /// </summary>
        public string Brancos
        {
            get { return myBrancos; }
            set { myBrancos = value; }
        }

        /// <summary>
        /// Written as a 6-digit zero-padded number; the header is normally record 1, giving
        /// "000001".
        /// </summary>
        private int Sequencial = 0;
        /// <summary>
        /// 395 a 400 Tamanho 6
        /// </summary>
        public int Sequencial1
        {
            get { return Sequencial; }
            set { Sequencial = value; }
        }

        public clsRegistro_Header()
        {

        }

        /// <summary>
        /// Order of the appends is the column order; inserting or reordering a line shifts every
        /// later column.
        /// </summary>
        public override string ToString()
        {
            string myret = "";

            //01 a 01 Tamanho 1 Numerico Brancos	Zeros 	"0"
            myret += Textos.Pegar_Texto_Largura_Fixa(this.myCodigo_Registro, 1, ' ');
            //02 a 02 Tamanho 1 Numerico Brancos	Zeros 	"1"
            myret += Textos.Pegar_Texto_Largura_Fixa(this.myCodigo_Remessa, 1, ' ');
            //03 a 09 Tamanho 7 Alfanumérico	Brancos	Zeros	"REMESSA"
            myret += Textos.Pegar_Texto_Largura_Fixa(this.myLiteral_Remessa, 7, ' ');
            //10 a 11 Tamanho 2 Numerico Brancos	Zeros 	"01"
            myret += Textos.Pegar_Texto_Largura_Fixa(this.myCodigo_Servico, 2, '0');
            //12 a 26 Tamanho 15 Alfanumérico	Brancos	Zeros	"COBRANCA"
            myret += Textos.Pegar_Texto_Largura_Fixa(this.myLiteral_Servico, 15, ' ');
            //27 a 46 Tamanho 20 Numerico Sim Brancos	Zeros 0Código da Empresa - Definido pela DAYCOVAL.
            myret += Textos.Pegar_Texto_Largura_Fixa(this.myCodigo_Empresa_Convenio, 20, ' ', Textos.ePegar_Texto_Largura_Fixa_Lado.Direita);
            //47 a 76 Tamanho 30 Alfanumérico Sim Brancos Nome da Empresa
            myret += Textos.Pegar_Texto_Largura_Fixa(this.myNome_Empresa, 30, ' ', Textos.ePegar_Texto_Largura_Fixa_Lado.Direita);
            //77 a 79 Tamanho 3 Numerico Brancos	Zeros 707- Daycoval.
            myret += this.myCodigo_Banco;
            //80 a 94 Tamanho 15 Alfanumérico	Brancos	Zeros BANCO DAYCOVAL
            myret += Textos.Pegar_Texto_Largura_Fixa(this.myNome_Banco, 15, ' ');
            //95 a 100 Tamanho 6 Numerico Brancos	Zeros Data de Gravação DDMMYY
            myret += this.myData_Gravacao.ToString("ddMMyy");
            //101 a 394 Tamanho 294 Alfanumérico	BrancosBrancos
            myret += Textos.Pegar_Texto_Largura_Fixa(this.myBrancos, 294, ' ');
            //395 a 400 Tamanho 6 Numerico Brancos	Zeros Sequencial 000001
            myret += Textos.Pegar_Numero_Largura_Fixa(Sequencial1, 0, 6);

            // The literals total 400 columns only if Codigo_Banco is exactly 3 characters, since
            // it is appended unpadded, and Data_Gravacao always gives 6 ("ddMMyy"); accents are
            // stripped last so every field is plain ASCII.
            return Textos.Remover_Acentos(myret);
        }
    }
}
