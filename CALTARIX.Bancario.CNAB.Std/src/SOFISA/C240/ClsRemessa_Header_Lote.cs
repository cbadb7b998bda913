/*
 * Formats the batch header record of a CNAB 240 remittance as a single text line. Operation type,
 * service type and lot layout version are fixed by field initializers with no setters. Company
 * data, two 40-character information fields, the remittance number and two dates come from
 * properties. ToString concatenates the inherited control fields and these values at requested
 * widths (3 + 4 + 1 + 1 + 2 + 2 + 3 + 1 + 1 + 15 + 20 + 20 + 30 + 40 + 40 + 8 + 8 + 8 + 33 = 240),
 * then applies accent removal to the whole line.
 */
using System;
using CALTARIX.Funcoes;

namespace CALTARIX.Bancario.CNAB.Std.SOFISA.C240
{
    public class clsRemessa_Header_Lote : clsControle
    {
        #region Variaveis

        #region Servico
        /// <summary>
        /// Operation "R", service "01" and lot layout "030" cannot be changed from outside, because
        /// no properties expose these fields.
        /// </summary>
        private string myServico_Tipo_Operacao = "R";
        private string myServico_Tipo = "01";//Tipo Serviço 01Cobrança
        private string myServico_CNAB = string.Empty;
        private string myServico_Layout_Lote_Versao = "030";
        #endregion


        #region Empresa
        //--Empresa
        private string myCNAB_01 = string.Empty;
        private clsTipos_Enum.eTipo_Inscricao_Empresa myEmpresa_Inscricao_Tipo = clsTipos_Enum.eTipo_Inscricao_Empresa.CNPJ;
        private string myEmpresa_Inscricao_Numero = string.Empty;
        private string myEmpresa_Codigo_Empresa = string.Empty;
        private string myEmpresa_Codigo_Convenio = string.Empty;
        private string myEmpresa_Nome = string.Empty;
        private string myInformacao_1 = string.Empty;
        private string myInformacao_2 = string.Empty;
        private int myControle_Cobrança_Num_Rem_Ret;
        /// <summary>
        /// The recording date defaults to DateTime.MaxValue while the credit date defaults to
        /// DateTime.MinValue, and ToString prints either default as is.
        /// </summary>
        private DateTime myControle_Cobranca_Data_Gravacao = DateTime.MaxValue;
        private DateTime myData_do_Credito = DateTime.MinValue;
        private string myCNAB_02 = string.Empty;
        #endregion




        #endregion




        #region Propriedades

        #region Empresa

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

        public string Empresa_Codigo_Empresa
        {
            get { return myEmpresa_Codigo_Empresa; }
            set { myEmpresa_Codigo_Empresa = value; }
        }

        public string Empresa_Codigo_Convenio
        {
            get { return myEmpresa_Codigo_Convenio; }
            set { myEmpresa_Codigo_Convenio = value; }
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
        #endregion


        #endregion


        #region Construtor
        public clsRemessa_Header_Lote()
        {

        }
        #endregion


        /// <summary>
        /// The order of the terms is the column order of the record, so inserting or resizing a
        /// term moves every later column.
        /// </summary>
        public override string ToString()
        {
            return Funcoes.Texto.Remover_Acentos(
                                    "" +

                                    Texto.Pegar_Texto_Largura_Fixa(Controle_Codigo, 3) +
                                    Texto.Pegar_Numero_Largura_Fixa(Controle_Lote, fZerarSeNegativo: true, iTamanho_Campo: 4) +
                                    Texto.Pegar_Texto_Largura_Fixa(Controle_Registro, 1) +
                                    Texto.Pegar_Texto_Largura_Fixa(myServico_Tipo_Operacao, 1) +
                                    Texto.Pegar_Texto_Largura_Fixa(myServico_Tipo, 2) +
                                    Texto.Pegar_Texto_Largura_Fixa(myServico_CNAB, 2) +
                                    Texto.Pegar_Texto_Largura_Fixa(myServico_Layout_Lote_Versao, 3) +

                                    Texto.Pegar_Texto_Largura_Fixa(myCNAB_01, 1) +

                                    Texto.Pegar_Texto_Largura_Fixa(((int)myEmpresa_Inscricao_Tipo).ToString(), 1) +
                                    Texto.Pegar_Texto_Largura_Fixa(myEmpresa_Inscricao_Numero, 15, fAcrescentar: '0', fLado: Funcoes.Texto.ePegar_Texto_Largura_Fixa_Lado.Direito) +

                                    Texto.Pegar_Texto_Largura_Fixa(myEmpresa_Codigo_Empresa, iTamanho_Campo: 20, fLado: Funcoes.Texto.ePegar_Texto_Largura_Fixa_Lado.Direito) +
                                    Texto.Pegar_Texto_Largura_Fixa(myEmpresa_Codigo_Convenio, iTamanho_Campo: 20) +
                                    Texto.Pegar_Texto_Largura_Fixa(Texto.Remover_Caracter_Especial(myEmpresa_Nome), iTamanho_Campo: 30) +

                                    Texto.Pegar_Texto_Largura_Fixa(myInformacao_1, 40) + Texto.Pegar_Texto_Largura_Fixa(myInformacao_2, 40) +
                                    Texto.Pegar_Numero_Largura_Fixa(myControle_Cobrança_Num_Rem_Ret, fZerarSeNegativo: true, iTamanho_Campo: 8) +

                                    myControle_Cobranca_Data_Gravacao.ToString("ddMMyyyy") + myData_do_Credito.ToString("ddMMyyyy") +
                                    Texto.Pegar_Texto_Largura_Fixa(myCNAB_02, 33)
                                    );


        }
    }
}
