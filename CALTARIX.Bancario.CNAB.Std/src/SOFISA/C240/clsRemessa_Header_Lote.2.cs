/*
 * Builds the 240-character batch header for a SOFISA CNAB 240 remittance. The caller sets company
 * identity, two free-text information fields, the remittance number and two dates through
 * properties. The service fields keep their initial values because they have no setters. ToString
 * appends every field at its fixed width in layout order, strips special characters from the
 * company name before cutting it to width, and removes accents from the whole line at the end.
 * Dates that are never set fall back to the DateTime extremes described on their fields, so a
 * header built without them carries those fixed values.
 */
using System;

using CALTARIX.Funcoes;

namespace CALTARIX.Bancario.CNAB.Std.SOFISA.C240 {
    /// <summary>
    /// Batch header line. The widths sum to 240: 8 control, 1+2+2+3 service, 1 filler,
    /// 1+15+20+20+30 company, 40+40 information, 8+8+8 control and dates, and 33 filler.
    /// </summary>
    public class clsRemessa_Header_Lote : clsControle {

        /// <summary>
        /// The service defaults "R", "01" and "030" each exactly fill their 1-, 2- and 3-character
        /// fields.
        /// </summary>
        private string myServico_Tipo_Operacao = "R";
        private string myServico_Tipo = "01";
        /// <summary>
        /// This field has no setter, so the 2-column service field at columns 14 to 15 always comes
        /// from its initial value.
        /// </summary>
        private string myServico_CNAB = string.Empty;
        private string myServico_Layout_Lote_Versao = "030";

        /// <summary>
        /// The 1-column filler at column 17 sits between the service and company sections.
        /// </summary>
        private string myCNAB_01 = string.Empty;
        /// <summary>
        /// The registration type defaults to CNPJ and is written as the enum's integer in a single
        /// column, column 18.
        /// </summary>
        private clsTipos_Enum.eTipo_Inscricao_Empresa myEmpresa_Inscricao_Tipo = clsTipos_Enum.eTipo_Inscricao_Empresa.CNPJ;
        private string myEmpresa_Inscricao_Numero = string.Empty;
        /// <summary>
        /// The company code and the agreement code are padded on opposite sides; see the two calls
        /// in ToString.
        /// </summary>
        private string myEmpresa_Codigo_Empresa = string.Empty;
        private string myEmpresa_Codigo_Convenio = string.Empty;
        private string myEmpresa_Nome = string.Empty;

        private string myInformacao_1 = string.Empty;
        private string myInformacao_2 = string.Empty;

        /// <summary>
        /// The remittance number is written as a number with no decimals in 8 columns, at columns
        /// 184 to 191.
        /// </summary>
        private int myControle_Cobrança_Num_Rem_Ret = 0;
        /// <summary>
        /// The recording date defaults to DateTime.MaxValue, which writes "31129999" if it is never
        /// set.
        /// </summary>
        private DateTime myControle_Cobranca_Data_Gravacao = DateTime.MaxValue;
        /// <summary>
        /// The credit date defaults to MinValue, which writes "01010001" if it is never set.
        /// </summary>
        private DateTime myData_do_Credito = DateTime.MinValue;

        /// <summary>
        /// The 33-column filler at columns 208 to 240 ends the line; it has no setter.
        /// </summary>
        private string myCNAB_02 = string.Empty;

        /// <summary>
        /// All defaults come from the field initialisers, so a new header already carries "R",
        /// "01", "030", CNPJ and the fallback dates.
        /// </summary>
        public clsRemessa_Header_Lote() {

        }

        public clsTipos_Enum.eTipo_Inscricao_Empresa Empresa_Inscricao_Tipo {
            get { return myEmpresa_Inscricao_Tipo; }
            set { myEmpresa_Inscricao_Tipo = value; }
        }
        public string Empresa_Inscricao_Numero {
            get { return myEmpresa_Inscricao_Numero; }
            set { myEmpresa_Inscricao_Numero = value; }
        }
        public string Empresa_Codigo_Empresa {
            get { return myEmpresa_Codigo_Empresa; }
            set { myEmpresa_Codigo_Empresa = value; }
        }
        public string Empresa_Codigo_Convenio {
            get { return myEmpresa_Codigo_Convenio; }
            set { myEmpresa_Codigo_Convenio = value; }
        }
        public string Empresa_Nome {
            get { return myEmpresa_Nome; }
            set { myEmpresa_Nome = value; }
        }
        public string Informacao_1 {
            get { return myInformacao_1; }
            set { myInformacao_1 = value; }
        }
        public string Informacao_2 {
            get { return myInformacao_2; }
            set { myInformacao_2 = value; }
        }
        public int Controle_Cobrança_Num_Rem_Ret {
            get { return myControle_Cobrança_Num_Rem_Ret; }
            set { myControle_Cobrança_Num_Rem_Ret = value; }
        }
        public DateTime Controle_Cobranca_Data_Gravacao {
            get { return myControle_Cobranca_Data_Gravacao; }
            set { myControle_Cobranca_Data_Gravacao = value; }
        }
        public DateTime Data_do_Credito {
            get { return myData_do_Credito; }
            set { myData_do_Credito = value; }
        }

        public override string ToString() {
            string sLinha = ""; ;

            // Columns 1 to 8 hold the inherited control fields, with the lot zero-padded to 4
            // digits.
            sLinha += Texto.Pegar_Texto_Largura_Fixa(this.Controle_Codigo, 3);
            sLinha += Texto.Pegar_Numero_Largura_Fixa(this.Controle_Lote, 0, 4, '0');
            sLinha += Texto.Pegar_Texto_Largura_Fixa(this.Controle_Registro, 1);

            // Columns 9 to 16 hold the four service fields in the order operation type, service
            // type, CNAB and layout version.
            sLinha += Texto.Pegar_Texto_Largura_Fixa(myServico_Tipo_Operacao, 1);
            sLinha += Texto.Pegar_Texto_Largura_Fixa(myServico_Tipo, 2);
            sLinha += Texto.Pegar_Texto_Largura_Fixa(myServico_CNAB, 2);
            sLinha += Texto.Pegar_Texto_Largura_Fixa(myServico_Layout_Lote_Versao, 3);
            sLinha += Texto.Pegar_Texto_Largura_Fixa(myCNAB_01, 1);
            // The enum is converted with ToString and no format, so a value of 2 writes "2" and
            // the result is then fixed to one column.
            sLinha += Texto.Pegar_Texto_Largura_Fixa(((int)myEmpresa_Inscricao_Tipo).ToString(), 1);
            // The registration number here is 15 characters padded with '0' on the left, while the
            // file header uses 14.
            sLinha += Texto.Pegar_Texto_Largura_Fixa(myEmpresa_Inscricao_Numero, 15, '0', Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            // The company code is padded with spaces on the left, which right-aligns it in columns
            // 34 to 53. The agreement code that follows is padded on the right, at columns 54 to
            // 73.
            sLinha += Texto.Pegar_Texto_Largura_Fixa(myEmpresa_Codigo_Empresa, 20, ' ', Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            sLinha += Texto.Pegar_Texto_Largura_Fixa(myEmpresa_Codigo_Convenio, 20, ' ', Texto.ePegar_Texto_Largura_Fixa_Lado.Direita);
            // Special characters are removed before the 30-column cut, so the width applies to the
            // cleaned name at columns 74 to 103.
            sLinha += Texto.Pegar_Texto_Largura_Fixa(Funcoes.Texto.Remover_Caracter_Especial(myEmpresa_Nome), 30, ' ');
            // The two 40-column information fields fill columns 104 to 183.
            sLinha += Texto.Pegar_Texto_Largura_Fixa(myInformacao_1, 40);
            sLinha += Texto.Pegar_Texto_Largura_Fixa(myInformacao_2, 40);
            sLinha += Texto.Pegar_Numero_Largura_Fixa(myControle_Cobrança_Num_Rem_Ret, 0, 8);
            // The date format gives exactly 8 characters, so the layout width holds without
            // padding.
            sLinha += myControle_Cobranca_Data_Gravacao.ToString("ddMMyyyy");
            // The credit date follows the recording date, at columns 192 to 199, and takes columns
            // 200 to 207.
            sLinha += myData_do_Credito.ToString("ddMMyyyy");
            sLinha += Texto.Pegar_Texto_Largura_Fixa(myCNAB_02, 33);


            // Accent removal is the last step and runs over the whole assembled line.
            return Funcoes.Texto.Remover_Acentos(sLinha);
        }

    }
}
