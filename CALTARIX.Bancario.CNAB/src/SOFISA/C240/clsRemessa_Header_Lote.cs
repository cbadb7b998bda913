using CALTARIX.Std.Funcoes;
using System;


namespace CALTARIX.Bancario.CNAB.SOFISA.C240
{
    /// <summary>
    /// Batch header (record type 1) of a remittance file; ToString lays the fields out in column
    /// order, so adding, removing or reordering an append shifts every later column.
    /// </summary>
    public class clsRemessa_Header_Lote : clsControle
    {

        #region [ Variaveis ]
        /// <summary>
        /// Fixed at R with service type 01 and layout version 030; no setter exposes these, so the
        /// batch header always carries these values.
        /// </summary>
        private string myServico_Tipo_Operacao = "R";                                               //Header [Lote] [Tipo de Operação]  Caractere x(1)
        private string myServico_Tipo = "01";                                                       //Header [Lote] [Tipo de Serviço]   Caractere x(2)
        private string myServico_CNAB = string.Empty;                                               //Header [Lote] [Uso exclusivo CNAB] Caractere x(2)
        private string myServico_Layout_Lote_Versao = "030";                                        //Header [Lote] [Nr da Versão do Layout do Lote] Caractere x(3)

        private string myCNAB_01 = string.Empty;                                                    //Header [Lote] [CNAB] Caractere x(1)


        private clsTipos_Enum.eTipo_Inscricao_Empresa myEmpresa_Inscricao_Tipo = clsTipos_Enum.eTipo_Inscricao_Empresa.CNPJ;//Header [Lote] [Tipo Inscricao empresa]
        private string myEmpresa_Inscricao_Numero = string.Empty;                                   //Header [Lote] [Cpf Cgc Empresa] Caractere x(15)
        private string myEmpresa_Codigo_Empresa = string.Empty;                                     //Header [Lote] [Codigo Empresa] Caractere x(20)
        private string myEmpresa_Codigo_Convenio = string.Empty;                                    //Header [Lote] [Codigo Convenio] Caractere x(20)
        private string myEmpresa_Nome = string.Empty;                                               //Header [Lote] [Nome Empresa] Caractere x(30)


        private string myInformacao_1 = string.Empty;                                               //Header [Lote] [Mensagem] Caractere x(40)
        private string myInformacao_2 = string.Empty;                                               //Header [Lote] [Mensagem] Caractere x(40)


        private int myControle_Cobrança_Num_Rem_Ret = 0;                                            //Header [Lote] [Numero Remessa Cobrança] Caractere x(8)

        /// <summary>
        /// Defaults to DateTime.MaxValue, so an unset recording date prints as 31129999 rather than
        /// failing; callers are expected to set it.
        /// </summary>
        private DateTime myControle_Cobranca_Data_Gravacao = DateTime.MaxValue;                     //Header [Lote] [Data Geração Arquivo] Numerico 9(8)
        /// <summary>
        /// Unset, this prints as 01010001, the DateTime.MinValue date in ddMMyyyy.
        /// </summary>
        private DateTime myData_do_Credito = DateTime.MinValue;                          //Header [Lote] [Data do Credito] Numerico 9(8)


        private string myCNAB_02 = string.Empty;                                                    //Header [Lote] [CNAB] Caractere x(33)

        public clsTipos_Enum.eTipo_Inscricao_Empresa Empresa_Inscricao_Tipo { get => myEmpresa_Inscricao_Tipo; set => myEmpresa_Inscricao_Tipo = value; }
        public string Empresa_Inscricao_Numero { get => myEmpresa_Inscricao_Numero; set => myEmpresa_Inscricao_Numero = value; }
        public string Empresa_Codigo_Empresa { get => myEmpresa_Codigo_Empresa; set => myEmpresa_Codigo_Empresa = value; }
        public string Empresa_Codigo_Convenio { get => myEmpresa_Codigo_Convenio; set => myEmpresa_Codigo_Convenio = value; }
        public string Empresa_Nome { get => myEmpresa_Nome; set => myEmpresa_Nome = value; }
        public string Informacao_1 { get => myInformacao_1; set => myInformacao_1 = value; }
        public string Informacao_2 { get => myInformacao_2; set => myInformacao_2 = value; }
        public int Controle_Cobrança_Num_Rem_Ret { get => myControle_Cobrança_Num_Rem_Ret; set => myControle_Cobrança_Num_Rem_Ret = value; }
        public DateTime Controle_Cobranca_Data_Gravacao { get => myControle_Cobranca_Data_Gravacao; set => myControle_Cobranca_Data_Gravacao = value; }
        public DateTime Data_do_Credito { get => myData_do_Credito; set => myData_do_Credito = value; }
        #endregion




        #region [ Construtores ]
        public clsRemessa_Header_Lote()
        {

        }
        #endregion





        /// <summary>
        /// Field widths sum to 240: 3+4+1+1+2+2+3+1+1+15+20+20+30+40+40+8+8+8+33.
        /// </summary>
        public override string ToString()
        {

            String vSaida = "";
            vSaida += Textos.Pegar_Texto_Largura_Fixa(this.Controle_Codigo, 3);                                                 //Header [Lote] [Codigo Banco] C3
            // Batch number is zero-padded to four digits, e.g. 1 becomes 0001.
            vSaida += Textos.Pegar_Numero_Largura_Fixa(this.Controle_Lote, 0, 4, '0');                                          //Header [Lote] [Lote] C 
            vSaida += Textos.Pegar_Texto_Largura_Fixa(this.Controle_Registro, 1);                                               //Header [Lote] [Tipo Registro - 1] Caractere x(01) '1'

            vSaida += Textos.Pegar_Texto_Largura_Fixa(myServico_Tipo_Operacao, 1);                                              //Header [Lote] [Tipo de Operação - R] Caractere x(1)
            vSaida += Textos.Pegar_Texto_Largura_Fixa(myServico_Tipo, 2);                                                       //Header [Lote] [Tipo de Serviço - 01] Caractere x(2) 
            vSaida += Textos.Pegar_Texto_Largura_Fixa(myServico_CNAB, 2);                                                       //Header [Lote] [Uso exclusivo CNAB] Caractere x(2)
            vSaida += Textos.Pegar_Texto_Largura_Fixa(myServico_Layout_Lote_Versao, 3);                                         //Header [Lote] [Nr da Versão do Layout do Lote] Caractere x(3)

            vSaida += Textos.Pegar_Texto_Largura_Fixa(myCNAB_01, 1);                                                            //Header [Lote] [Filler] Caractere x(1)


            // Writes the enum's numeric value as one character; an enum value of 10 or more would
            // not fit the single column.
            vSaida += Textos.Pegar_Texto_Largura_Fixa(((int)this.myEmpresa_Inscricao_Tipo).ToString(), 1);                       //Header [Lote] [Tipo Inscricao] N(01)
            // Zero-filled from the left so a shorter document number keeps its digits
            // right-aligned within 15 columns.
            vSaida += Textos.Pegar_Texto_Largura_Fixa(myEmpresa_Inscricao_Numero, 15, '0', Textos.ePegar_Texto_Largura_Fixa_Lado.Esquerda);  //Header [Lote] [Cpf Cgc Empresa] Caractere x(15)
            vSaida += Textos.Pegar_Texto_Largura_Fixa(myEmpresa_Codigo_Empresa, 20, ' ', Textos.ePegar_Texto_Largura_Fixa_Lado.Esquerda);                            //Header [Lote] [Codigo Empresa] Caractere x(20)
            vSaida += Textos.Pegar_Texto_Largura_Fixa(myEmpresa_Codigo_Convenio, 20, ' ', Textos.ePegar_Texto_Largura_Fixa_Lado.Esquerda);                          //Header [Lote] [Codigo Convenio] Caractere x(20)
            // Special characters are removed before padding so the name is measured after removal
            // and still fills exactly 30 columns.
            vSaida += Textos.Pegar_Texto_Largura_Fixa(Textos.Remover_Caracter_Especial(myEmpresa_Nome), 30, ' ');                                  //Header [Lote] [Nome Empresa] Caractere x(30)

            vSaida += Textos.Pegar_Texto_Largura_Fixa(myInformacao_1, 40);                                                      //Header [Lote] [Mensagem] Caractere x(40)
            vSaida += Textos.Pegar_Texto_Largura_Fixa(myInformacao_2, 40);                                                       //Header [Lote] [Mensagem] Caractere x(40)


            // Integer written with no decimals in 8 columns, e.g. 42 becomes 00000042 if the
            // helper zero-fills by default.
            vSaida += Textos.Pegar_Numero_Largura_Fixa(myControle_Cobrança_Num_Rem_Ret, 0, 8);                                  //Header [Lote] [Numero Remessa Cobrança] Caractere x(8)

            // Dates are appended directly without the width helper; ddMMyyyy always yields 8
            // characters for these DateTime values.
            vSaida += myControle_Cobranca_Data_Gravacao.ToString("ddMMyyyy");                                                   //Header [Lote] [Data Geração Arquivo] Numerico 9(8)
            vSaida += myData_do_Credito.ToString("ddMMyyyy");                                                                   //Header [Lote] [Data do Credito] Numerico 9(8)

            vSaida += Textos.Pegar_Texto_Largura_Fixa(myCNAB_02, 33);                                                           //Header [Lote] [CNAB] Caractere x(33)

            // Accents are stripped from the whole line at the end, after padding, so replacement
            // characters must keep the length at 240.
            return Textos.Remover_Acentos(vSaida);

        }

    }
}
