/*
 * Models payment segments that all derive from clsControle, which supplies the bank code, lot
 * number and record type written at the start of each line. Callers set the control properties and
 * the segment fields, then call ToString to get the line. Only clsSegmento_J52 lays out a full
 * 240-column record, appending its own fields after the 8-character prefix. Each ToString builds
 * its string from the current property values and passes it through Remover_Acentos before
 * returning. The static using lets clsSegmento_A name eTipo_Movimento unqualified, while
 * clsSegmento_J52 spells out clsTipos_Enum.
 */
using CALTARIX.Std.Funcoes;
using static CALTARIX.Bancario.CNAB.ITAU.SISPAG.C240.clsTipos_Enum;
using System;

namespace CALTARIX.Bancario.CNAB.ITAU.SISPAG.C240
{
    /// <summary>
    /// Declares Codigo_Segmento "A" by default even though the class is named _B. Its ToString
    /// emits only the 8-character control prefix inherited from clsControle.
    /// </summary>
    public class clsSegmento_B : clsControle
    {

        /// <summary>
        /// Sets nothing; defaults come from the field initializers and from clsControle.
        /// </summary>
        public clsSegmento_B()
        {

        }

        #region MyVariables

        private int myNumero_Registro = 0;
        private string myCodigo_Segmento = "A";
        private string mybrancos = string.Empty;
        private int tipo_Inscricao_Favorecido = 0;
        private string myNumero_Inscricao_Favorecido = string.Empty;
        private string myEndereco = string.Empty;
        private string myNumero = string.Empty;
        private string myComplemento = string.Empty;
        private string myBairro = string.Empty;
        private string myCidade = string.Empty;
        private string myCep = string.Empty;
        private string myEstado = string.Empty;
        private string myEmail = string.Empty;
        private string myBrancos1 = string.Empty;
        private string myOcorrencias = string.Empty;

        #endregion

        #region MyProperties

        public int Numero_Registro
        {
            get { return myNumero_Registro; }
            set { myNumero_Registro = value; }
        }

        public string Codigo_Segmento
        {
            get { return myCodigo_Segmento; }
            set { myCodigo_Segmento = value; }
        }

        public string brancos
        {
            get { return mybrancos; }
            set { mybrancos = value; }
        }

        public int Tipo_Inscricao_Favorecido
        {
            get { return tipo_Inscricao_Favorecido; }
            set { tipo_Inscricao_Favorecido = value; }
        }

        public string Numero_Inscricao_Favorecido
        {
            get { return myNumero_Inscricao_Favorecido; }
            set { myNumero_Inscricao_Favorecido = value; }
        }

        public string Endereco
        {
            get { return myEndereco; }
            set { myEndereco = value; }
        }

        public string Numero
        {
            get { return myNumero; }
            set { myNumero = value; }
        }

        public string Complemento
        {
            get { return myComplemento; }
            set { myComplemento = value; }
        }

        public string Bairro
        {
            get { return myBairro; }
            set { myBairro = value; }
        }

        public string Cidade
        {
            get { return myCidade; }
            set { myCidade = value; }
        }

        public string Cep
        {
            get { return myCep; }
            set { myCep = value; }
        }

        public string Estado
        {
            get { return myEstado; }
            set { myEstado = value; }
        }

        public string Email
        {
            get { return myEmail; }
            set { myEmail = value; }
        }

        public string Brancos1
        {
            get { return myBrancos1; }
            set { myBrancos1 = value; }
        }

        public string Ocorrencias
        {
            get { return myOcorrencias; }
            set { myOcorrencias = value; }
        }
        #endregion

        /// <summary>
        /// Output is bank code (3 chars), lot number (4 digits, zero-padded) and record type (1
        /// char). For example, the defaults give "341" + "0000" + "0" = "34100000". Accents are
        /// stripped after concatenation.
        /// </summary>
        public override string ToString()
        {
            // The line is one concatenation of three fixed-width parts, and the '0' fill character
            // is passed only for the numeric lot.
            string ret = string.Empty;

            ret += Textos.Pegar_Texto_Largura_Fixa(Controle_Codigo_Banco, 3) + Textos.Pegar_Numero_Largura_Fixa(Controle_Codigo_Lote, 0, 4, '0') + Textos.Pegar_Texto_Largura_Fixa(Controle_Tipo_Registro, 1);

            return Textos.Remover_Acentos(ret);
        }

    }

    /// <summary>
    /// Payment detail segment A. Its ToString writes only the control prefix from clsControle.
    /// </summary>
    public class clsSegmento_A : clsControle
    {

        public clsSegmento_A()
        {

        }

        #region MyVariables

        /// <summary>
        /// These private fields hide nothing and are never read. ToString uses the inherited
        /// Controle_* properties, so changing these defaults has no effect on the output.
        /// </summary>
        string myControle_Codigo_Banco = "341";
        int myControle_Codigo_Lote = 0;
        string myControle_Tipo_Registro = "0";

        private int myNumero_Registro = 0;
        private string myCodigo_Segmento = "A";
        /// <summary>
        /// eTipo_Movimento is a type whose declaration is not among these files. Only its cast to
        /// int is used when it is written into a record.
        /// </summary>
        private eTipo_Movimento myTipo_Movimento = eTipo_Movimento.Inclusao_de_pagamento;
        private string myCodigo_Camara = string.Empty;
        private string myBanco_Favorecido = string.Empty;
        private string myAgencia_Conta_Favorecido = string.Empty;
        private string myNome_Favorecido = string.Empty;
        private string mySeu_Numero = string.Empty;
        /// <summary>
        /// DateTime.MinValue marks a date that has not been set.
        /// </summary>
        private DateTime myData_Pagamento_Prevista = DateTime.MinValue;
        private string myTipo_Moeda = string.Empty;
        private string myCodigo_ISPB = string.Empty;
        private string myIdentificacao_Transferencia = string.Empty;
        private int zeros = 0;
        /// <summary>
        /// Amounts in this class are decimal, whereas the C400 records use double.
        /// </summary>
        private decimal myValor_Pagamento_Previsto = 0;
        private string myNosso_Numero = string.Empty;
        private string myBrancos = string.Empty;
        private DateTime myData_Efetiva_Pagamento = DateTime.MinValue;
        private decimal myValor_Efetivo_Pagamento = 0;
        private string myFinalidade_Detalhe = string.Empty;
        private string myNumero_Documento = string.Empty;
        private string myNumero_Inscricao_Favorecido = string.Empty;
        private string myFinalidade_Doc_Status_Funcionario = string.Empty;
        private string myFinalidade_TED = string.Empty;
        private string myBrancos_Final = string.Empty;
        private string myAviso_Favorecido = string.Empty;
        private string myOcorrencias = string.Empty;

        #endregion

        #region MyProperties

        public int Numero_Registro
        {
            get { return myNumero_Registro; }
            set { myNumero_Registro = value; }
        }

        public string Codigo_Segmento
        {
            get { return myCodigo_Segmento; }
            set { myCodigo_Segmento = value; }
        }

        public eTipo_Movimento Tipo_Movimento
        {
            get { return myTipo_Movimento; }
            set { myTipo_Movimento = value; }
        }

        public string Codigo_Camara
        {
            get { return myCodigo_Camara; }
            set { myCodigo_Camara = value; }
        }

        public string Banco_Favorecido
        {
            get { return myBanco_Favorecido; }
            set { myBanco_Favorecido = value; }
        }

        public string Agencia_Conta_Favorecido
        {
            get { return myAgencia_Conta_Favorecido; }
            set { myAgencia_Conta_Favorecido = value; }
        }

        public string Nome_Favorecido
        {
            get { return myNome_Favorecido; }
            set { myNome_Favorecido = value; }
        }

        public string Seu_Numero
        {
            get { return mySeu_Numero; }
            set { mySeu_Numero = value; }
        }

        public DateTime Data_Pagamento_Prevista
        {
            get { return myData_Pagamento_Prevista; }
            set { myData_Pagamento_Prevista = value; }
        }

        public string Tipo_Moeda
        {
            get { return myTipo_Moeda; }
            set { myTipo_Moeda = value; }
        }

        public string Codigo_ISPB
        {
            get { return myCodigo_ISPB; }
            set { myCodigo_ISPB = value; }
        }

        public string Identificacao_Transferencia
        {
            get { return myIdentificacao_Transferencia; }
            set { myIdentificacao_Transferencia = value; }
        }

        public int Zeros
        {
            get { return zeros; }
            set { zeros = value; }
        }

        public decimal Valor_Pagamento_Previsto
        {
            get { return myValor_Pagamento_Previsto; }
            set { myValor_Pagamento_Previsto = value; }
        }

        public string Nosso_Numero
        {
            get { return myNosso_Numero; }
            set { myNosso_Numero = value; }
        }

        public string Brancos
        {
            get { return myBrancos; }
            set { myBrancos = value; }
        }

        public DateTime Data_Efetiva_Pagamento
        {
            get { return myData_Efetiva_Pagamento; }
            set { myData_Efetiva_Pagamento = value; }
        }

        public decimal Valor_Efetivo_Pagamento
        {
            get { return myValor_Efetivo_Pagamento; }
            set { myValor_Efetivo_Pagamento = value; }
        }

        public string Finalidade_Detalhe
        {
            get { return myFinalidade_Detalhe; }
            set { myFinalidade_Detalhe = value; }
        }

        public string Numero_Documento
        {
            get { return myNumero_Documento; }
            set { myNumero_Documento = value; }
        }

        public string Numero_Inscricao_Favorecido
        {
            get { return myNumero_Inscricao_Favorecido; }
            set { myNumero_Inscricao_Favorecido = value; }
        }

        public string Finalidade_Doc_Status_Funcionario
        {
            get { return myFinalidade_Doc_Status_Funcionario; }
            set { myFinalidade_Doc_Status_Funcionario = value; }
        }

        public string Finalidade_TED
        {
            get { return myFinalidade_TED; }
            set { myFinalidade_TED = value; }
        }

        public string Brancos_Final
        {
            get { return myBrancos_Final; }
            set { myBrancos_Final = value; }
        }

        public string Aviso_Favorecido
        {
            get { return myAviso_Favorecido; }
            set { myAviso_Favorecido = value; }
        }

        public string Ocorrencias
        {
            get { return myOcorrencias; }
            set { myOcorrencias = value; }
        }
        #endregion

        /// <summary>
        /// Same 8-character control prefix as clsSegmento_B.
        /// </summary>
        public override string ToString()
        {
            string ret = string.Empty;

            ret += Textos.Pegar_Texto_Largura_Fixa(Controle_Codigo_Banco, 3) + Textos.Pegar_Numero_Largura_Fixa(Controle_Codigo_Lote, 0, 4, '0') + Textos.Pegar_Texto_Largura_Fixa(Controle_Tipo_Registro, 1);

            return Textos.Remover_Acentos(ret);
        }

    }

    /// <summary>
    /// Segment J with record identifier "52": payer, beneficiary and guarantor data. The fields are
    /// written in declaration order, and field widths add up to the line length.
    /// </summary>
    public class clsSegmento_J52 : clsControle
    {
        #region MyVariables

        /// <summary>
        /// Written at columns 9 to 13 as five zero-filled digits; as with the lot, 3 becomes 00003.
        /// </summary>
        private int myNumero_Registro = 0;
        /// <summary>
        /// Column 14, one character, defaulting to J.
        /// </summary>
        private string myCodigo_Segmento = "J";
        /// <summary>
        /// Cast to int and written without a format string into columns 15 to 17, so a one-digit
        /// value depends on Pegar_Texto_Largura_Fixa's default fill to reach three columns.
        /// </summary>
        private clsTipos_Enum.eTipo_Movimento myTipo_Movimento = clsTipos_Enum.eTipo_Movimento.Inclusao_de_pagamento;
        /// <summary>
        /// Columns 18 and 19, space-filled; the default 52 fills both.
        /// </summary>
        private string myCodigo_Identificacao_Registro = "52";
        /// <summary>
        /// The three party blocks share one shape: a one-column type code, a 15-column registration
        /// field and a 40-column name. The payer block covers columns 20 to 75.
        /// </summary>
        private clsTipos_Enum.eTipo_Inscricao mySacado_Tipo_Inscricao = clsTipos_Enum.eTipo_Inscricao.CNPJ;
        private string mySacado_IE = string.Empty;
        private string mySacado_Nome = string.Empty;
        /// <summary>
        /// Beneficiary block, columns 76 to 131.
        /// </summary>
        private clsTipos_Enum.eTipo_Inscricao myCedente_Tipo_Inscricao = clsTipos_Enum.eTipo_Inscricao.CNPJ;
        private string myCedente_IE = string.Empty;
        private string myCedente_Nome = string.Empty;
        /// <summary>
        /// Guarantor defaults to NAO, so an unused guarantor writes its type as the integer of that
        /// member followed by blank registration and name fields.
        /// </summary>
        private clsTipos_Enum.eTipo_Inscricao myAvalista_Tipo_Inscricao = clsTipos_Enum.eTipo_Inscricao.NAO;
        /// <summary>
        /// With the guarantor type at column 132, the registration takes 133 to 147 and the name
        /// 148 to 187.
        /// </summary>
        private string myAvalista_IE = string.Empty;
        private string myAvalista_Nome = string.Empty;
        /// <summary>
        /// Fills the last 53 columns, 188 to 240.
        /// </summary>
        private string myBrancos_1 = string.Empty;
        #endregion

        #region MyProperties

        /// <summary>
        /// Properties pass values straight through; widths are applied only in ToString, so values
        /// longer than their slot are not rejected when set.
        /// </summary>
        public int Numero_Registro
        {
            get { return myNumero_Registro; }
            set { myNumero_Registro = value; }
        }

        public string Codigo_Segmento
        {
            get { return myCodigo_Segmento; }
            set { myCodigo_Segmento = value; }
        }

        public clsTipos_Enum.eTipo_Movimento Tipo_Movimento
        {
            get { return myTipo_Movimento; }
            set { myTipo_Movimento = value; }
        }

        public string Codigo_Identificacao_Registro
        {
            get { return myCodigo_Identificacao_Registro; }
            set { myCodigo_Identificacao_Registro = value; }
        }

        public clsTipos_Enum.eTipo_Inscricao Sacado_Tipo_Inscricao
        {
            get { return mySacado_Tipo_Inscricao; }
            set { mySacado_Tipo_Inscricao = value; }
        }

        public string Sacado_IE
        {
            get { return mySacado_IE; }
            set { mySacado_IE = value; }
        }

        public string Sacado_Nome
        {
            get { return mySacado_Nome; }
            set { mySacado_Nome = value; }
        }

        public clsTipos_Enum.eTipo_Inscricao Cedente_Tipo_Inscricao
        {
            get { return myCedente_Tipo_Inscricao; }
            set { myCedente_Tipo_Inscricao = value; }
        }

        public string Cedente_IE
        {
            get { return myCedente_IE; }
            set { myCedente_IE = value; }
        }

        public string Cedente_Nome
        {
            get { return myCedente_Nome; }
            set { myCedente_Nome = value; }
        }

        public clsTipos_Enum.eTipo_Inscricao Avalista_Tipo_Inscricao
        {
            get { return myAvalista_Tipo_Inscricao; }
            set { myAvalista_Tipo_Inscricao = value; }
        }

        public string Avalista_IE
        {
            get { return myAvalista_IE; }
            set { myAvalista_IE = value; }
        }

        public string Avalista_Nome
        {
            get { return myAvalista_Nome; }
            set { myAvalista_Nome = value; }
        }

        public string Brancos_1
        {
            get { return myBrancos_1; }
            set { myBrancos_1 = value; }
        }
        #endregion

        /// <summary>
        /// Widths: 3+4+1+5+1+3+2+1+15+40+1+15+40+1+15+40+53 = 240. Changing any width or adding a
        /// field breaks the 240-column layout. Each enum is written as (int).ToString() into a
        /// fixed width, so a value wider than its width, for example a 2-digit type code in the
        /// 1-character slots, would be handled by Pegar_Texto_Largura_Fixa's own truncation rules.
        /// </summary>
        public override string ToString()
        {
            // Starts empty and receives the whole line in one concatenation.
            string ret = string.Empty;

            // The order of the terms is the layout. The inherited control prefix takes columns 1
            // to 8 and this class's fields follow in declaration order, so moving any term shifts
            // every later column.
            ret += Textos.Pegar_Texto_Largura_Fixa(Controle_Codigo_Banco, 3) + Textos.Pegar_Numero_Largura_Fixa(Controle_Codigo_Lote, 0, 4, '0') + Textos.Pegar_Texto_Largura_Fixa(Controle_Tipo_Registro, 1) + Textos.Pegar_Numero_Largura_Fixa(myNumero_Registro, 0, 5, '0') + Textos.Pegar_Texto_Largura_Fixa(myCodigo_Segmento, 1, ' ') + Textos.Pegar_Texto_Largura_Fixa(((int)myTipo_Movimento).ToString(), 3) + Textos.Pegar_Texto_Largura_Fixa(myCodigo_Identificacao_Registro, 2, ' ') + Textos.Pegar_Texto_Largura_Fixa(((int)mySacado_Tipo_Inscricao).ToString(), 1) + Textos.Pegar_Texto_Largura_Fixa(mySacado_IE, 15, ' ') + Textos.Pegar_Texto_Largura_Fixa(mySacado_Nome, 40, ' ') + Textos.Pegar_Texto_Largura_Fixa(((int)myCedente_Tipo_Inscricao).ToString(), 1) + Textos.Pegar_Texto_Largura_Fixa(myCedente_IE, 15, ' ') + Textos.Pegar_Texto_Largura_Fixa(myCedente_Nome, 40, ' ') + Textos.Pegar_Texto_Largura_Fixa(((int)myAvalista_Tipo_Inscricao).ToString(), 1) + Textos.Pegar_Texto_Largura_Fixa(myAvalista_IE, 15, ' ') + Textos.Pegar_Texto_Largura_Fixa(myAvalista_Nome, 40, ' ') + Textos.Pegar_Texto_Largura_Fixa(myBrancos_1, 53, ' ');

            // Accent removal runs after the widths are applied.
            return Textos.Remover_Acentos(ret);
        }

    }

    /// <summary>
    /// Base class for every segment: holds the first three fields of each record line (bank code,
    /// lot, record type) that all ToString overrides write first.
    /// </summary>
    public class clsControle
    {
        #region MyVariables

        /// <summary>
        /// Default bank code "341" fills the first 3 columns unless a caller overrides it.
        /// </summary>
        private string myControle_Codigo_Banco = "341";
        /// <summary>
        /// Written as a 4-digit zero-padded number. For example, lot 7 becomes "0007".
        /// </summary>
        private int myControle_Codigo_Lote = 0;
        /// <summary>
        /// Defaults to "0" and fills column 8 of each line.
        /// </summary>
        private string myControle_Tipo_Registro = "0";
        #endregion

        #region MyProperties

        /// <summary>
        /// Plain pass-throughs with no validation. Each subclass's ToString reads these properties,
        /// so setting them is how the line prefix changes.
        /// </summary>
        public string Controle_Codigo_Banco
        {
            get { return myControle_Codigo_Banco; }
            set { myControle_Codigo_Banco = value; }
        }

        /// <summary>
        /// Columns 4 to 7. A lot above 9999 has more digits than the four columns allow, and the
        /// result then depends on Pegar_Numero_Largura_Fixa.
        /// </summary>
        public int Controle_Codigo_Lote
        {
            get { return myControle_Codigo_Lote; }
            set { myControle_Codigo_Lote = value; }
        }

        public string Controle_Tipo_Registro
        {
            get { return myControle_Tipo_Registro; }
            set { myControle_Tipo_Registro = value; }
        }
        #endregion
    }

}
