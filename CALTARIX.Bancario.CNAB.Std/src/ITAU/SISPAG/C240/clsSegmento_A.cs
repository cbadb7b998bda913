/*
 * Holds the values of an "A" detail segment of a payment batch: the beneficiary's bank, account
 * and name, planned and actual payment dates and amounts, identifiers, purpose codes and the
 * movement type. Callers set the properties and call ToString. ToString writes the inherited
 * control fields (three-character bank code, four-character lot with '0' fill, one-character
 * record type) and then strips accents. Fields start as empty strings, zero amounts,
 * DateTime.MinValue dates and the enum's zero value for the movement type.
 */
using CALTARIX.Funcoes;
using System;

namespace CALTARIX.Bancario.CNAB.Std.ITAU.SISPAG.C240
{
    /// <summary>
    /// Inherits bank code "341", lot 0 and record type "0" from clsControle, and keeps them unless
    /// the caller assigns new values.
    /// </summary>
    public class clsSegmento_A : clsControle
    {
        //_________________Propriedades
        #region PROPRIEDADES
        string myCodigo_Segmento = "A";
        /// <summary>
        /// Kept as an int. The J and J52 classes write their matching record counter as five digits
        /// with '0' fill.
        /// </summary>
        int myNumero_Registro = 0;
        /// <summary>
        /// Like the other string fields below, it starts empty rather than null, so concatenating
        /// or measuring it never meets a null value.
        /// </summary>
        string myCodigo_Camara = string.Empty;
        string myBanco_Favorecido = string.Empty;
        /// <summary>
        /// A single string holds both agency and account, so the caller builds any internal layout
        /// of this value.
        /// </summary>
        string myAgencia_Conta_Favorecido = string.Empty;
        string myNome_Favorecido = string.Empty;
        /// <summary>
        /// An identifier set by the caller, kept apart from Nosso_Numero, which sits further down.
        /// </summary>
        string mySeu_Numero = string.Empty;
        /// <summary>
        /// Defaults to DateTime.MinValue, whose ddMMyyyy form is 01010001, so an unset date is easy
        /// to tell from a real one.
        /// </summary>
        DateTime myData_Pagamento_Prevista = DateTime.MinValue;
        string myTipo_Moeda = string.Empty;
        /// <summary>
        /// Stored as a string, so any leading zeros the caller supplies are kept.
        /// </summary>
        string myCodigo_ISPB = string.Empty;
        string myIdentificacao_Transferencia = string.Empty;
        /// <summary>
        /// Backs the Zeros property. Unlike the Brancos fillers it is an int, starting at 0.
        /// </summary>
        int zeros = 0;
        /// <summary>
        /// Amounts are decimal, starting at 0. In the J segment, amounts pass through
        /// Texto.Pegar_Numero_Largura_Fixa with 2 as the decimal-places argument.
        /// </summary>
        decimal myValor_Pagamento_Previsto = 0;
        string myNosso_Numero = string.Empty;
        string myBrancos = string.Empty;
        /// <summary>
        /// The actual payment date and the amount on the next line default like the planned ones:
        /// MinValue and 0.
        /// </summary>
        DateTime myData_Efetiva_Pagamento = DateTime.MinValue;
        decimal myValor_Efetivo_Pagamento = 0;
        string myFinalidade_Detalhe = string.Empty;
        string myNumero_Documento = string.Empty;
        string myNumero_Inscricao_Favorecido = string.Empty;
        /// <summary>
        /// One string carries the purpose code for the payment kind; Finalidade_TED follows as a
        /// separate field.
        /// </summary>
        string myFinalidade_Doc_Status_Funcionario = string.Empty;
        string myFinalidade_TED = string.Empty;
        string myBrancos_Final = string.Empty;
        string myAviso_Favorecido = string.Empty;
        string myOcorrencias = string.Empty;
        /// <summary>
        /// Has no initializer, so until it is set it holds the enum member whose value is 0.
        /// </summary>
        clsTipos_Enum.eTipo_Movimento myTipo_Movimento;

        #endregion

        //_______________________Gets/Sets
        #region GETSET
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

        //_______________________Metodos Publicos
        #region METODOS Publicos

        public override string ToString()
        {
            // Builds eight characters: the bank code fitted to 3, the lot fitted to 4 with '0' as
            // fill character and the record type fitted to 1. Texto.Remover_Acentos then runs over
            // that result.
            return Texto.Remover_Acentos(string.Empty
                    + Texto.Pegar_Texto_Largura_Fixa(Controle_Codigo_Banco, 3)                                      //9(03)-Codgo do Banco
                    + Texto.Pegar_Numero_Largura_Fixa(Controle_Codigo_Lote, 0, 4, '0')                              //9(04)-Lote de Servico
                    + Texto.Pegar_Texto_Largura_Fixa(Controle_Tipo_Registro, 1));                                   //9(01)-Tipo de Registro

        }
        #endregion
    }
}
