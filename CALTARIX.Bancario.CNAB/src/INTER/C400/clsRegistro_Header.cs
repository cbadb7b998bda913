/*
 * Holds the fields of one file header record for a collection remittance and serializes them into
 * a single fixed-width text line. Each field has a default value that a caller can replace through
 * its matching property before calling ToString. ToString appends the fields in a fixed order,
 * bringing most of them to their width through the CALTARIX.Std text helpers. It returns the line
 * after passing it through Remover_Acentos.
 */
using CALTARIX.Std;
using System;

namespace CALTARIX.Bancario.CNAB.INTER.C400
{
    /// <summary>
    /// File header record, type "0", for a remittance of the collection service.
    /// </summary>
    public class clsRegistro_Header
    {
        #region DECLARAÇÃO DE VARIÁVEIS PRIVADAS

        /// <summary>
        /// The defaults below fill the fixed literals of the record, so a caller usually sets only
        /// the company, date and sequence fields.
        /// </summary>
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
        /// If left at MinValue, the date is written as "010101", since the ddMMyy format gives day
        /// 01, month 01 and year 01.
        /// </summary>
        private DateTime myData_Gravacao = DateTime.MinValue;
        private string myBrancos_01 = string.Empty;
        private int mySequencial_Remessa = 0;
        private string myBrancos_02 = string.Empty;
        private int mySequencial = 0;

        #endregion

        #region PROPRIEDADES

        /// <summary>
        /// The constructor sets nothing, so every field keeps the initializer value declared above.
        /// </summary>
        public clsRegistro_Header()
        {
        }

        public string Codigo_Registro { get => myCodigo_Registro; set => myCodigo_Registro = value; }
        public string Codigo_Remessa { get => myCodigo_Remessa; set => myCodigo_Remessa = value; }
        public string Literal_Remessa { get => myLiteral_Remessa; set => myLiteral_Remessa = value; }
        public string Codigo_Servico { get => myCodigo_Servico; set => myCodigo_Servico = value; }
        public string Literal_Servico { get => myLiteral_Servico; set => myLiteral_Servico = value; }
        /// <summary>
        /// The property is named Codigo_Empresa but reads and writes myCodigo_Empresa_Convenio.
        /// </summary>
        public string Codigo_Empresa   { get => myCodigo_Empresa_Convenio; set => myCodigo_Empresa_Convenio = value; }
        public string Nome_Empresa { get => myNome_Empresa; set => myNome_Empresa = value; }
        public string Codigo_Banco { get => myCodigo_Banco; set => myCodigo_Banco = value; }
        public string Nome_Banco { get => myNome_Banco; set => myNome_Banco = value; }
        public DateTime Data_Gravacao { get => myData_Gravacao; set => myData_Gravacao = value; }
        public string Brancos_01 { get => myBrancos_01; set => myBrancos_01 = value; }
        public int Sequencial_Remessa { get => mySequencial_Remessa; set => mySequencial_Remessa = value; }
        public string Brancos_02 { get => myBrancos_02; set => myBrancos_02 = value; }
        public int Sequencial { get => mySequencial ; set => mySequencial = value; }

        #endregion

        #region MÉTODOS

        public override string ToString()
        {
            // If each helper returns exactly its requested width and the bank code has 3
            // characters, the line is 400 characters: 1+1+7+2+15+20+30+3+15+6+10+7+277+6.
            string sRetorno = "";
            sRetorno += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myCodigo_Registro, 1, ' ');
            sRetorno += Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myCodigo_Remessa, 1, ' ');
            sRetorno += Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myLiteral_Remessa, 7, ' ');
            // The service code is the only text field here filled with '0' rather than a space.
            sRetorno += Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myCodigo_Servico, 2, '0');
            sRetorno += Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myLiteral_Servico, 15, ' ');
            // Company code and name use the helper's default padding character.
            sRetorno += Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myCodigo_Empresa_Convenio, 20);
            sRetorno += Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myNome_Empresa, 30);
            // The bank code is appended without padding, so it must already be exactly 3
            // characters.
            sRetorno += myCodigo_Banco;
            sRetorno += Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myNome_Banco, 15, ' ');
            // The ddMMyy format yields six digits with no separators.
            sRetorno += myData_Gravacao.ToString("ddMMyy");
            sRetorno += Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myBrancos_01, 10, ' ');
            // Remittance sequence, 7 digits with no decimals.
            sRetorno += CALTARIX.Std.Funcoes.Textos.Pegar_Numero_Largura_Fixa(Sequencial_Remessa, 0, 7);
            // Filler of 277 blanks ahead of the 6-digit record sequence.
            sRetorno += Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myBrancos_02, 277, ' ');
            sRetorno += CALTARIX.Std.Funcoes.Textos.Pegar_Numero_Largura_Fixa(Sequencial, 0, 6);
            // Remover_Acentos runs once over the finished line, so it applies to every field,
            // including the caller-supplied names.
            return CALTARIX.Std.Funcoes.Textos.Remover_Acentos(sRetorno);
        }

        #endregion
    }
}
