using CALTARIX.Std.Funcoes;
using System;
using System.Collections.Generic;

namespace CALTARIX.Bancario.CNAB.SOFISA.C240
{
    /// <summary>
    /// Holds one parsed return file: file header, one batch header, the detail segment pairs, and
    /// the batch and file trailers.
    /// </summary>
    public class clsRetorno_Cnab
    {

        #region [ Variaveis ]
        /// <summary>
        /// Headers and trailers stay null until filled by the reader, so consumers must check them
        /// before use.
        /// </summary>
        private clsRetorno_Header_Arquivo objHeader_Arquivo = null;
        private clsRetorno_Header_Lote objHeader_Lote = null;
        /// <summary>
        /// Starts as an empty list, so a file with no details still yields a usable empty
        /// collection; the setter can replace it, including with null.
        /// </summary>
        private List<clsSeguimentos> mySeguimentos = new List<clsSeguimentos>();
        private clsRetorno_Trailler_Lote objTrailler_Lote = null;
        private clsRetorno_Trailler_Arquivo objTrailler_Arquivo = null;
        #endregion




        #region [ Construtores ]
        public clsRetorno_Cnab()
        {
        }
        #endregion



        #region [ Getters E Setters ]
        public clsRetorno_Header_Arquivo Header_Arquivo { get => objHeader_Arquivo; set => objHeader_Arquivo = value; }
        public clsRetorno_Header_Lote Header_Lote { get => objHeader_Lote; set => objHeader_Lote = value; }
        public clsRetorno_Trailler_Lote Trailler_Lote { get => objTrailler_Lote; set => objTrailler_Lote = value; }
        public clsRetorno_Trailler_Arquivo Trailler_Arquivo { get => objTrailler_Arquivo; set => objTrailler_Arquivo = value; }
        public List<clsSeguimentos> Seguimentos { get => mySeguimentos; set => mySeguimentos = value; }
        #endregion



    }


    /// <summary>
    /// Pairs the T and U detail segments of one title; either may be null if only one of them was
    /// read.
    /// </summary>
    public class clsSeguimentos
    {

        #region [ Variaveis ]
        private clsRegistro_Detalhe_Seg_U myRegistro_Detalhe_Seg_U = null;
        private clsRegistro_Detalhe_Seg_T myRegistro_Detalhe_Seg_T = null;
        #endregion


        #region [ Construtores ]
        public clsSeguimentos()
        {

        }
        #endregion


        #region [ Getters E Setters ]
        public clsRegistro_Detalhe_Seg_U Registro_Detalhe_Seg_U { get => myRegistro_Detalhe_Seg_U; set => myRegistro_Detalhe_Seg_U = value; }
        public clsRegistro_Detalhe_Seg_T Registro_Detalhe_Seg_T { get => myRegistro_Detalhe_Seg_T; set => myRegistro_Detalhe_Seg_T = value; }
        #endregion

    }

    /// <summary>
    /// File header (record type 0) of a return file, laid out in 240 columns.
    /// </summary>
    public class clsRetorno_Header_Arquivo : clsControle
    {

        #region [ Variaveis ]
        private string myCNAB_01 = string.Empty;                                                    //Header [Arquivo] [CNAB] Caractere x(9)

        private clsTipos_Enum.eTipo_Inscricao_Empresa myEmpresa_Inscricao_Tipo = clsTipos_Enum.eTipo_Inscricao_Empresa.CNPJ;//Header [Arquivo] [Tipo Inscricao - 2] Numerico 9(1)
        private string myEmpresa_Inscricao_Numero = "";                                             //Header [Arquivo] [Cpf Cgc - 2] Numerico 9(14)
        private string myEmpresa_Convenio = string.Empty;                                           //Header [Arquivo] [Convenio] Caractere x(20)

        private string myEmpresa_CC_Agencia_Codigo = string.Empty;                                  //Header [Arquivo] [CC Agencia Cod] Caractevo number x(05)
        private string myEmpresa_CC_Agencia_DV = "";                                                //Header [Arquivo] [CC Agencia DV] Caractere x(01)
        private string myEmpresa_CC_Conta_Numero = string.Empty;                                    //Header [Arquivo] [CC Conta Numero] Caractevo number x(12)
        private string myEmpresa_CC_Conta_DV = "";                                                  //Header [Arquivo] [CC Conta Numero DV] Caractere x(01)
        private string myEmpresa_CC_DV = string.Empty;                                              //Header [Arquivo] [CC DV Agencia e Conta] Caractere x(01)
        private string myEmpresa_Nome = "";                                                         //Header [Arquivo] [Nome Empresa] Caractere x(30)
        private string myBanco_Nome = "";                                                           //Header [Arquivo] [Nome Banco] Caractere x(30)

        private string myCNAB_02 = string.Empty;                                                    //Header [Arquivo] [CNAB] C (10)

        /// <summary>
        /// Defaults to 1; on a return file this should be set to 2 according to the field comment.
        /// </summary>
        private int myArquivo_Codigo = 1;                                                           //Header [Arquivo] [Cod Arquivo] Numerico 9(1) 1=Remessa; 2=Retorno

        /// <summary>
        /// Date and time stay at DateTime.MinValue unless set, printing as 01010001 and 000000.
        /// </summary>
        private DateTime myArquivo_Data_Geracao = DateTime.MinValue;                          //Header [Arquivo] [Data Geração Arquivo] Numerico 9(8)
        private DateTime myArquivo_Hora_Geracao = DateTime.MinValue;                          //Header [Arquivo] [Hora Geração Arquivo] Numerico 9(6)
        private int myArquivo_Numero_Sequencial = 0;                                                //Header [Arquivo] [Nr Sequencial Arquivo] Numerico 9(6)
        /// <summary>
        /// Defaults to layout 081, written as three characters.
        /// </summary>
        private string myArquivo_Layout = "081";                                                    //Header [Arquivo] [Versao Layout Arquivo] Caractere x(3)
        private int myArquivo_Desnsidade = 0;                                                       //Header [Arquivo] [Densidade Arquivo] Numerico 9(5)
        private string myReservado_Banco = string.Empty;                                            //Header [Arquivo] [Reservado Banco] Caractere x(20)
        private string myReservado_Empresa = string.Empty;                                          //Header [Arquivo] [Reservado Empresa] Caractere x(20)
        private string myCNAB_03 = string.Empty;                                                    //Header [Arquivo] [CNAB] Caractere x(29)

        public clsTipos_Enum.eTipo_Inscricao_Empresa Empresa_Inscricao_Tipo { get => myEmpresa_Inscricao_Tipo; set => myEmpresa_Inscricao_Tipo = value; }
        public string Empresa_Inscricao_Numero { get => myEmpresa_Inscricao_Numero; set => myEmpresa_Inscricao_Numero = value; }
        public string Empresa_Convenio { get => myEmpresa_Convenio; set => myEmpresa_Convenio = value; }
        public string Empresa_CC_Agencia_Codigo { get => myEmpresa_CC_Agencia_Codigo; set => myEmpresa_CC_Agencia_Codigo = value; }
        public string Empresa_CC_Agencia_DV { get => myEmpresa_CC_Agencia_DV; set => myEmpresa_CC_Agencia_DV = value; }
        public string Empresa_CC_Conta_Numero { get => myEmpresa_CC_Conta_Numero; set => myEmpresa_CC_Conta_Numero = value; }
        public string Empresa_CC_Conta_DV { get => myEmpresa_CC_Conta_DV; set => myEmpresa_CC_Conta_DV = value; }
        public string Empresa_CC_DV { get => myEmpresa_CC_DV; set => myEmpresa_CC_DV = value; }
        public string Empresa_Nome { get => myEmpresa_Nome; set => myEmpresa_Nome = value; }
        public string Banco_Nome { get => myBanco_Nome; set => myBanco_Nome = value; }
        public int Arquivo_Codigo { get => myArquivo_Codigo; set => myArquivo_Codigo = value; }
        public DateTime Arquivo_Data_Geracao { get => myArquivo_Data_Geracao; set => myArquivo_Data_Geracao = value; }
        public DateTime Arquivo_Hora_Geracao { get => myArquivo_Hora_Geracao; set => myArquivo_Hora_Geracao = value; }
        public int Arquivo_Sequencia { get => myArquivo_Numero_Sequencial; set => myArquivo_Numero_Sequencial = value; }
        public string Arquivo_Layout { get => myArquivo_Layout; set => myArquivo_Layout = value; }
        public int Arquivo_Desnsidade { get => myArquivo_Desnsidade; set => myArquivo_Desnsidade = value; }
        public string Reservado_Banco { get => myReservado_Banco; set => myReservado_Banco = value; }
        public string Reservado_Empresa { get => myReservado_Empresa; set => myReservado_Empresa = value; }

        #endregion







        #region [ Construtores ]
        public clsRetorno_Header_Arquivo()
        {

        }
        #endregion




        /// <summary>
        /// Widths add to 240: 3+4+1+9+1+14+20+5+1+12+1+1+30+30+10+1+8+6+6+3+5+20+20+29.
        /// </summary>
        public override string ToString()
        {

            String vSaida = "";
            vSaida += Textos.Pegar_Texto_Largura_Fixa(this.Controle_Codigo, 3);                                                                 //Header [Arquivo] [Codigo Banco] Caractere 3
            vSaida += Textos.Pegar_Numero_Largura_Fixa(this.Controle_Lote, 0, 4, '0');                                                          //Header [Arquivo] [Lote] C
            vSaida += Textos.Pegar_Texto_Largura_Fixa(this.Controle_Registro, 1);                                                               //Header [Arquivo] [Tipo Registro - 0] Caractere x(01) '0'

            // Both writes nine blanks and overwrites myCNAB_01 with them, so any earlier value of
            // that field is lost on every call.
            vSaida += (myCNAB_01 = Textos.Pegar_Texto_Largura_Fixa(string.Empty, 9));                                                           //Header [Arquivo] [CNAB]  Caractere x(9)

            vSaida += Textos.Pegar_Texto_Largura_Fixa(((int)myEmpresa_Inscricao_Tipo).ToString(), 1);                                           //Header [Arquivo] [Tipo Inscricao - 2] Caractere x(01)
            // Like the batch header, a short number is zero-filled on the left.
            vSaida += Textos.Pegar_Texto_Largura_Fixa(myEmpresa_Inscricao_Numero, 14, '0', Textos.ePegar_Texto_Largura_Fixa_Lado.Esquerda);    //Header [Arquivo] [Cpf Cgc - 2] Numerico 9(14)
            vSaida += Textos.Pegar_Texto_Largura_Fixa(myEmpresa_Convenio, 20, ' ', Textos.ePegar_Texto_Largura_Fixa_Lado.Esquerda);             //Header [Arquivo] [Convenio] Caractere x(20)

            // Only digits are kept before padding, e.g. "12-3" becomes 00123 in 5 columns.
            vSaida += Textos.Pegar_Texto_Largura_Fixa(Textos.Pegar_Numeros(myEmpresa_CC_Agencia_Codigo), 5, '0', Textos.ePegar_Texto_Largura_Fixa_Lado.Esquerda);                                      //Header [Arquivo] [CC Agencia Cod] Caractevo number x(05)
            vSaida += Textos.Pegar_Texto_Largura_Fixa(myEmpresa_CC_Agencia_DV, 1);                                                              //Header [Arquivo] [CC Agencia DV] Caractere x(01)
            // Account number also keeps digits only and is zero-filled to 12 columns.
            vSaida += Textos.Pegar_Texto_Largura_Fixa(Textos.Pegar_Numeros(myEmpresa_CC_Conta_Numero), 12, '0', Textos.ePegar_Texto_Largura_Fixa_Lado.Esquerda);                                      //Header [Arquivo] [CC Conta Numero] Caractevo number x(12)
            vSaida += Textos.Pegar_Texto_Largura_Fixa(myEmpresa_CC_Conta_DV, 1);                                                                //Header [Arquivo] [CC Conta Numero DV] Caractere x(01)
            // Padded with 0, so an empty combined check digit prints as 0.
            vSaida += Textos.Pegar_Texto_Largura_Fixa(myEmpresa_CC_DV, 1, '0');                                                                      //Header [Arquivo] [CC DV Agencia e Conta] Caractere x(01)

            vSaida += Textos.Pegar_Texto_Largura_Fixa(myEmpresa_Nome, 30, ' ');                                                                 //Header [Arquivo] [Nome Empresa] Caractere x(30)
            vSaida += Textos.Pegar_Texto_Largura_Fixa(myBanco_Nome, 30, ' ');                                                                   //Header [Arquivo] [Nome Banco] Caractere x(30)

            vSaida += Textos.Pegar_Texto_Largura_Fixa(myCNAB_02, 10);                                                                           //Header [Arquivo] [CNAB] Caractere x(10)

            // One digit: 1 remittance, 2 return.
            vSaida += Textos.Pegar_Numero_Largura_Fixa(myArquivo_Codigo, 0, 1);                                                                 //Header [Arquivo] [Cod Arquivo] Numerico 9(1) 1=Remessa; 2=Retorno

            vSaida += myArquivo_Data_Geracao.ToString("ddMMyyyy");                                                                              //Header [Arquivo] [Data Geração Arquivo] Numerico 9(8)
            // HHmmss is 24-hour and always 6 characters.
            vSaida += myArquivo_Hora_Geracao.ToString("HHmmss");                                                                                //Header [Arquivo] [Hora Geração Arquivo] Numerico 9(6)
            vSaida += Textos.Pegar_Numero_Largura_Fixa(myArquivo_Numero_Sequencial, 0, 6);                                                      //Header [Arquivo] [Nr Sequencial Arquivo] Numerico 9(6)
            vSaida += Textos.Pegar_Texto_Largura_Fixa(myArquivo_Layout, 3);                                                                     //Header [Arquivo] [Versao Layout Arquivo] Caractere x(3)
            vSaida += Textos.Pegar_Numero_Largura_Fixa(myArquivo_Desnsidade, 0, 5);                                                             //Header [Arquivo] [Densidade Arquivo] Numerico 9(5)
            vSaida += Textos.Pegar_Texto_Largura_Fixa(myReservado_Banco, 20);                                                                   //Header [Arquivo] [Reservado Banco] Caractere x(20)
            vSaida += Textos.Pegar_Texto_Largura_Fixa(myReservado_Empresa, 20);                                                                 //Header [Arquivo] [Reservado Empresa] Caractere x(20)
            vSaida += Textos.Pegar_Texto_Largura_Fixa(myCNAB_03, 29);                                                                           //Header [Arquivo] [CNAB] Caractere x(29)
            return Textos.Remover_Acentos(vSaida);
        }

    }


    /// <summary>
    /// Batch header (record type 1) of a return file, with agency and account fields that the
    /// remittance batch header does not carry.
    /// </summary>
    public class clsRetorno_Header_Lote : clsControle
    {

        #region [ Variaveis ]
        private string myServico_Tipo_Operacao = "R";                                               //Header [Lote] [Tipo de Operação]  Caractere x(1)
        private string myServico_Tipo = "01";                                                       //Header [Lote] [Tipo de Serviço]   Caractere x(2)
        private string myServico_CNAB = string.Empty;                                               //Header [Lote] [Uso exclusivo CNAB] Caractere x(2)
        /// <summary>
        /// Layout version defaults to 045, unlike 030 in the remittance batch header.
        /// </summary>
        private string myServico_Layout_Lote_Versao = "045";                                        //Header [Lote] [Nr da Versão do Layout do Lote] Caractere x(3)

        private string myCNAB_01 = string.Empty;                                                    //Header [Lote] [CNAB] Caractere x(1)

        private clsTipos_Enum.eTipo_Inscricao_Empresa myEmpresa_Inscricao_Tipo = clsTipos_Enum.eTipo_Inscricao_Empresa.CNPJ;//Header [Lote] [Tipo Inscricao - 3] Numerico 9(1)
        private string myEmpresa_Inscricao_Numero = string.Empty;                                   //Header [Lote] [Cpf Cgc - 3] Numerico 9(15)
        private string myEmpresa_Convenio = string.Empty;                                           //Header [Lote] [Convenio] Caractere x(20) Convenio Sofisa
        private string myEmpresa_CC_Agencia_Codigo = string.Empty;                                  //Header [Lote] [CC Agencia Cod] Caractevo number x(05)
        private string myEmpresa_CC_Agencia_DV = "";                                                //Header [Lote] [CC Agencia DV] Caractere x(01)
        private string myEmpresa_CC_Conta_Numero = string.Empty;                                    //Header [Lote] [CC Conta Numero] Caractevo number x(12)
        private string myEmpresa_CC_Conta_DV = "";                                                  //Header [Lote] [CC Conta Numero DV] Caractere x(01)
        private string myEmpresa_CC_DV = "";                                                        //Header [Lote] [CC DV Agencia e Conta] Caractere x(01)
        private string myEmpresa_Nome = string.Empty;                                               //Header [Lote] [Nome Empresa] Caractere x(30)
        private string myInformacao_1 = string.Empty;                                               //Header [Lote] [Mensagem] Caractere x(40)
        private string myInformacao_2 = string.Empty;                                               //Header [Lote] [Mensagem] Caractere x(40)
        private int myControle_Cobrança_Num_Rem_Ret = 0;                                            //Header [Lote] [Numero Remessa Cobrança] Caractere x(8)

        /// <summary>
        /// Unset, the recording date prints as 31129999 and the credit date as 01010001.
        /// </summary>
        private DateTime myControle_Cobranca_Data_Gravacao = DateTime.MaxValue;                     //Header [Lote] [Data Geração Arquivo] Numerico 9(8)
        private DateTime myData_do_Credito = DateTime.MinValue;                                     //Header [Lote] [Data do Credito] Numerico 9(8)

        private string myCNAB_02 = string.Empty;                                                    //Header [Lote] [CNAB] Caractere x(33)

        public clsTipos_Enum.eTipo_Inscricao_Empresa Empresa_Inscricao_Tipo { get => myEmpresa_Inscricao_Tipo; set => myEmpresa_Inscricao_Tipo = value; }
        public string Empresa_Inscricao_Numero { get => myEmpresa_Inscricao_Numero; set => myEmpresa_Inscricao_Numero = value; }
        public string Empresa_Convenio { get => myEmpresa_Convenio; set => myEmpresa_Convenio = value; }
        public string Empresa_CC_Agencia_Codigo { get => myEmpresa_CC_Agencia_Codigo; set => myEmpresa_CC_Agencia_Codigo = value; }
        public string Empresa_CC_Agencia_DV { get => myEmpresa_CC_Agencia_DV; set => myEmpresa_CC_Agencia_DV = value; }
        public string Empresa_CC_Conta_Numero { get => myEmpresa_CC_Conta_Numero; set => myEmpresa_CC_Conta_Numero = value; }
        public string Empresa_CC_Conta_DV { get => myEmpresa_CC_Conta_DV; set => myEmpresa_CC_Conta_DV = value; }
        public string Empresa_CC_DV { get => myEmpresa_CC_DV; set => myEmpresa_CC_DV = value; }
        public string Empresa_Nome { get => myEmpresa_Nome; set => myEmpresa_Nome = value; }
        public string Informacao_1 { get => myInformacao_1; set => myInformacao_1 = value; }
        public string Informacao_2 { get => myInformacao_2; set => myInformacao_2 = value; }
        public int Controle_Cobrança_Num_Rem_Ret { get => myControle_Cobrança_Num_Rem_Ret; set => myControle_Cobrança_Num_Rem_Ret = value; }
        public DateTime Controle_Cobranca_Data_Gravacao { get => myControle_Cobranca_Data_Gravacao; set => myControle_Cobranca_Data_Gravacao = value; }
        public DateTime Data_do_Credito { get => myData_do_Credito; set => myData_do_Credito = value; }
        #endregion




        #region [ Construtores ]
        public clsRetorno_Header_Lote()
        {

        }
        #endregion

        /// <summary>
        /// Widths add to 240: 3+4+1+1+2+2+3+1+1+15+20+5+1+12+1+1+30+40+40+8+8+8+33.
        /// </summary>
        public override string ToString()
        {

            String vSaida = "";
            vSaida += Textos.Pegar_Texto_Largura_Fixa(this.Controle_Codigo, 3);                                         //Header [Lote] [Codigo Banco] C3
            vSaida += Textos.Pegar_Numero_Largura_Fixa(this.Controle_Lote, 0, 4, '0');                                  //Header [Lote] [Lote] C
            vSaida += Textos.Pegar_Texto_Largura_Fixa(this.Controle_Registro, 1);                                       //Header [Lote] [Tipo Registro - 1] Caractere x(01) '1'

            vSaida += Textos.Pegar_Texto_Largura_Fixa(myServico_Tipo_Operacao, 1);                                      //Header [Lote] [Tipo de Operação - R] Caractere x(1)
            vSaida += Textos.Pegar_Texto_Largura_Fixa(myServico_Tipo, 2);                                               //Header [Lote] [Tipo de Serviço - 01] Caractere x(2) 
            vSaida += Textos.Pegar_Texto_Largura_Fixa(myServico_CNAB, 2);                                               //Header [Lote] [Uso exclusivo CNAB] Caractere x(2)
            vSaida += Textos.Pegar_Texto_Largura_Fixa(myServico_Layout_Lote_Versao, 3);                                 //Header [Lote] [Nr da Versão do Layout do Lote] Caractere x(3)

            vSaida += Textos.Pegar_Texto_Largura_Fixa(myCNAB_01, 1);                                                    //Header [Lote] [Filler] Caractere x(1)


            vSaida += Textos.Pegar_Texto_Largura_Fixa(((int)this.myEmpresa_Inscricao_Tipo).ToString(), 1);               //Header [Lote] [Tipo Inscricao] N(01)
            vSaida += Textos.Pegar_Texto_Largura_Fixa(myEmpresa_Inscricao_Numero, 15, '0', Textos.ePegar_Texto_Largura_Fixa_Lado.Esquerda);  //Header [Lote] [Cpf Cgc Empresa] Caractere x(15)
            vSaida += Textos.Pegar_Texto_Largura_Fixa(myEmpresa_Convenio, 20, ' ', Textos.ePegar_Texto_Largura_Fixa_Lado.Esquerda);                      //Header [Lote] [Codigo Convenio] Caractere x(20)
            // Agency code is zero-filled to 5 columns without removing non-digits, unlike the
            // account number below.
            vSaida += Textos.Pegar_Texto_Largura_Fixa(myEmpresa_CC_Agencia_Codigo, 5, '0', Textos.ePegar_Texto_Largura_Fixa_Lado.Esquerda);                       //Header [Lote] [CC Agencia Cod] Caractevo number x(05)
            vSaida += Textos.Pegar_Texto_Largura_Fixa(myEmpresa_CC_Agencia_DV, 1);                                      //Header [Lote] [CC Agencia DV] Caractere x(01)
            
            // Digits only, zero-filled to 12 columns, e.g. "4567-8" becomes 000000045678.
            vSaida += Textos.Pegar_Texto_Largura_Fixa(Textos.Pegar_Numeros(myEmpresa_CC_Conta_Numero), 12, '0', Textos.ePegar_Texto_Largura_Fixa_Lado.Esquerda);  //Header [Lote] [CC Conta Numero] Caractevo number x(12)
            vSaida += Textos.Pegar_Texto_Largura_Fixa(myEmpresa_CC_Conta_DV, 1);                                        //Header [Lote] [CC Conta Numero DV] Caractere x(01)
            vSaida += Textos.Pegar_Texto_Largura_Fixa(myEmpresa_CC_DV, 1);                                              //Header [Lote] [CC DV Agencia e Conta] Caractere x(01)
            // The name is not passed through special-character removal here; only accents are
            // stripped at the end.
            vSaida += Textos.Pegar_Texto_Largura_Fixa(myEmpresa_Nome, 30, ' ');                                         //Header [Lote] [Nome Empresa] Caractere x(30)


            vSaida += Textos.Pegar_Texto_Largura_Fixa(myInformacao_1, 40);                                              //Header [Lote] [Mensagem] Caractere x(40)
            vSaida += Textos.Pegar_Texto_Largura_Fixa(myInformacao_2, 40);                                               //Header [Lote] [Mensagem] Caractere x(40)


            vSaida += Textos.Pegar_Numero_Largura_Fixa(myControle_Cobrança_Num_Rem_Ret, 0, 8);                          //Header [Lote] [Numero Remessa Cobrança] Caractere x(8)

            vSaida += myControle_Cobranca_Data_Gravacao.ToString("ddMMyyyy");                                           //Header [Lote] [Data Geração Arquivo] Numerico 9(8)
            vSaida += myData_do_Credito.ToString("ddMMyyyy");                                                           //Header [Lote] [Data do Credito] Numerico 9(8)

            vSaida += Textos.Pegar_Texto_Largura_Fixa(myCNAB_02, 33);                                                   //Header [Lote] [CNAB] Caractere x(33)

            // Accent stripping runs over the finished line, so it must not change its 240-column
            // length.
            return Textos.Remover_Acentos(vSaida);

        }
    }
}
