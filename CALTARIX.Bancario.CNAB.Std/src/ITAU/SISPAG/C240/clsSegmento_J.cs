/*
 * Builds the "J" detail segment line used to pay a bill by its barcode. Callers fill the barcode
 * parts, the beneficiary name, the due date, the nominal, discount, addition and paid amounts, the
 * identifiers and the movement type, then call ToString. ToString joins 24 fields in layout order
 * through the Texto fixed-width helpers, writes both dates as ddMMyyyy and strips accents from the
 * whole line. The widths add up to 240 characters, so each field must keep its width for the
 * columns after it to stay in place.
 */
using CALTARIX.Funcoes;
using System;

namespace CALTARIX.Bancario.CNAB.Std.ITAU.SISPAG.C240
{
    /// <summary>
    /// The inherited control fields fill the first eight characters, before the five-digit record
    /// number and the segment code.
    /// </summary>
    public class clsSegmento_J : clsControle
    {
        //_________________________________Propriedades
        #region PROPRIEDADES
        private string myCodigo_Segmento = "J";
        /// <summary>
        /// Read and written by both Tipo_Movimento and MyTipo_Movimento. It has no initializer, so
        /// it holds the enum's zero value until set.
        /// </summary>
        private clsTipos_Enum.eTipo_Movimento myTipo_Movimento;
        /// <summary>
        /// Despite its name, it is written into a three-character slot, which the layout comment
        /// describes as a bank code.
        /// </summary>
        private string myBarras_Codigo_Barras_Favorecido = string.Empty;
        private string myBarras_Moeda = string.Empty;
        /// <summary>
        /// The barcode currency and check digit take one character each, between the
        /// three-character field above and the four-character due-date factor.
        /// </summary>
        private string myBarras_DV = string.Empty;
        private string myBarras_Fator_Vencimento = string.Empty;
        /// <summary>
        /// Written with 2 as the decimal-places argument and a width of 10, which matches the
        /// 9(08)V9(02) layout comment.
        /// </summary>
        private decimal myBarras_Valor_Codigo_Barras = 0;
        private string myBarras_Campo_Livre = string.Empty;
        private string myNome_Favorecido = string.Empty;
        /// <summary>
        /// The misspelling stands in the field and its property. It defaults to DateTime.MinValue,
        /// written as 01010001.
        /// </summary>
        private DateTime myData_Vencimengto = DateTime.MinValue;
        private decimal myValor_Titulo = 0;
        /// <summary>
        /// Backs Valor_Desconto; it uses the prefix "m" rather than "my".
        /// </summary>
        private decimal mValor_Desconto = 0;
        /// <summary>
        /// Backs the property Valor_Ascrecimo, whose name differs from this field's.
        /// </summary>
        private decimal myValor_Acrescimo = 0;
        /// <summary>
        /// ToString reads it through the Data_Pagamento property, which returns this same field.
        /// </summary>
        private DateTime myData_Pagamento = DateTime.MinValue;
        private decimal myValor_Pagamento = 0;
        /// <summary>
        /// The only text field passed '0' as its fill character, so left empty it becomes a run of
        /// fill zeros rather than spaces.
        /// </summary>
        private string myZeros_1 = string.Empty;
        private string mySeu_Numero = string.Empty;
        private string myBrancos_1 = string.Empty;
        private string myNosso_Numero = string.Empty;
        private string myCodigo_Ocorrencia = string.Empty;
        /// <summary>
        /// Written as five digits with '0' fill, after the one-character record type.
        /// </summary>
        private int myNumero_Registro = 0;
        #endregion

        //_____________________________Gets/Sets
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
        public string Barras_Codigo_Barras_Favorecido
        {
            get { return myBarras_Codigo_Barras_Favorecido; }
            set { myBarras_Codigo_Barras_Favorecido = value; }
        }
        public string Barras_Moeda
        {
            get { return myBarras_Moeda; }
            set { myBarras_Moeda = value; }
        }
        public string Barras_DV
        {
            get { return myBarras_DV; }
            set { myBarras_DV = value; }
        }
        public string Barras_Fator_Vencimento
        {
            get { return myBarras_Fator_Vencimento; }
            set { myBarras_Fator_Vencimento = value; }
        }
        public decimal Barras_Valor_Codigo_Barras
        {
            get { return myBarras_Valor_Codigo_Barras; }
            set { myBarras_Valor_Codigo_Barras = value; }
        }
        public string Barras_Campo_Livre
        {
            get { return myBarras_Campo_Livre; }
            set { myBarras_Campo_Livre = value; }
        }
        public string Nome_Favorecido
        {
            get { return myNome_Favorecido; }
            set { myNome_Favorecido = value; }
        }
        public DateTime Data_Vencimengto
        {
            get { return myData_Vencimengto; }
            set { myData_Vencimengto = value; }
        }
        public decimal Valor_Titulo
        {
            get { return myValor_Titulo; }
            set { myValor_Titulo = value; }
        }
        public decimal Valor_Desconto
        {
            get { return mValor_Desconto; }
            set { mValor_Desconto = value; }
        }
        public decimal Valor_Ascrecimo
        {
            get { return myValor_Acrescimo; }
            set { myValor_Acrescimo = value; }
        }
        public DateTime Data_Pagamento
        {
            get { return myData_Pagamento; }
            set { myData_Pagamento = value; }
        }
        public decimal Valor_Pagamento
        {
            get { return myValor_Pagamento; }
            set { myValor_Pagamento = value; }
        }
        public string Zeros_1
        {
            get { return myZeros_1; }
            set { myZeros_1 = value; }
        }
        public string Seu_Numero
        {
            get { return mySeu_Numero; }
            set { mySeu_Numero = value; }
        }
        public string Brancos_1
        {
            get { return myBrancos_1; }
            set { myBrancos_1 = value; }
        }
        public string Nosso_Numero
        {
            get { return myNosso_Numero; }
            set { myNosso_Numero = value; }
        }
        public string Codigo_Ocorrencia
        {
            get { return myCodigo_Ocorrencia; }
            set { myCodigo_Ocorrencia = value; }
        }
        /// <summary>
        /// Reads and writes the same field as Tipo_Movimento, so a value set through either
        /// property is the one ToString writes.
        /// </summary>
        public clsTipos_Enum.eTipo_Movimento MyTipo_Movimento
        {
            get { return myTipo_Movimento; }
            set { myTipo_Movimento = value; }
        }
        #endregion

        //_______________________________________Metodos Publicos
        #region METODOS Publicos
        public override string ToString()
        {
            // Widths: 3+4+1+5+1+3+3+1+1+4+10+25+30+8+15+15+15+8+15+15+20+13+15+10 = 240. The
            // movement type is cast to int and given width 3 with no fill-character argument,
            // unlike the lot and record number, which pass '0'. The four 15-wide amounts each pass
            // 2 as the decimal argument, for the 9(13)V9(02) layout. The dates skip the Texto
            // helpers because the ddMMyyyy format always gives eight characters.
            return Texto.Remover_Acentos(string.Empty
                    + Texto.Pegar_Texto_Largura_Fixa(Controle_Codigo_Banco, 3)                                      //9(03)-Numero do Banco Recebedor
                    + Texto.Pegar_Numero_Largura_Fixa(Controle_Codigo_Lote, 0, 4, '0')                              //9(04)-Lote ao qual pertence o reg
                    + Texto.Pegar_Texto_Largura_Fixa(Controle_Tipo_Registro, 1)                                     //9(01)-Tipo de  registro, fixo validade 3
                    + Texto.Pegar_Numero_Largura_Fixa(myNumero_Registro, 0, 5, '0')                                 //9(05)-Sequencia do registro no lote
                    + Texto.Pegar_Texto_Largura_Fixa(myCodigo_Segmento, 1, ' ')                                     //X(01)-Codigo do segmento 
                    + Texto.Pegar_Numero_Largura_Fixa((int)myTipo_Movimento, 0, 3)                                  //9(03)-Tipo de movimento
                    + Texto.Pegar_Texto_Largura_Fixa(myBarras_Codigo_Barras_Favorecido, 3,' ')                      //9(03)-COdigo banco, dependendo do caso
                    + Texto.Pegar_Texto_Largura_Fixa(myBarras_Moeda, 1, ' ')                                        //9(01)-9, tratamento de segmento B, veja nas notas
                    + Texto.Pegar_Texto_Largura_Fixa(myBarras_DV, 1, ' ')                                           //9(01)-cALCULO dv do cod de barrasm tratamento idem anterior.
                    + Texto.Pegar_Texto_Largura_Fixa(myBarras_Fator_Vencimento, 4, ' ')                             //9(04)-Fator de vencimento
                    + Texto.Pegar_Numero_Largura_Fixa(myBarras_Valor_Codigo_Barras, 2, 10)                          //9(08)V9(02)-Valor constante no cod. de barras
                    + Texto.Pegar_Texto_Largura_Fixa(myBarras_Campo_Livre, 25, ' ')                                 //X(25)-Campo livre, tratamento depende do segmento j00
                    + Texto.Pegar_Texto_Largura_Fixa(myNome_Favorecido, 30, ' ')                                    //X(30)-Nome do favorecido
                    + myData_Vencimengto.ToString("ddMMyyyy")                                                       //9(08)-Data de vencimento
                    + Texto.Pegar_Numero_Largura_Fixa(myValor_Titulo, 2, 15)                                        //9(13)V9(02)Valor nominal do documento
                    + Texto.Pegar_Numero_Largura_Fixa(mValor_Desconto, 2, 15)                                       //9(13)V9(02)Desconto a ser aplicado
                    + Texto.Pegar_Numero_Largura_Fixa(myValor_Acrescimo, 2, 15)                                    //9(13)V9(02)Acrescimo a ser aplicados
                    + Data_Pagamento.ToString("ddMMyyyy")                                                           //9(08)-Data de pagamento
                    + Texto.Pegar_Numero_Largura_Fixa(myValor_Pagamento, 2, 15)                                      //9(13)V9(02)Valor do pagamento
                    + Texto.Pegar_Texto_Largura_Fixa(myZeros_1, 15, '0')                                            //9(15)REservado FEBRBAN/CNAB
                    + Texto.Pegar_Texto_Largura_Fixa(mySeu_Numero, 20, ' ')                                         //X(20)-CNome atribuido pela empresa para identificar nr documento
                    + Texto.Pegar_Texto_Largura_Fixa(myBrancos_1, 13, ' ')                                          //X(13)-Nome atribuido pela empresa para identif nr doc regis pagto, nao usado pelo ITAU
                    + Texto.Pegar_Texto_Largura_Fixa(myNosso_Numero, 15, ' ')                                       //X(15)-Nome atribuido pelo banco para identificar pagto
                    + Texto.Pegar_Texto_Largura_Fixa(myCodigo_Ocorrencia, 10, ' '));                                //X(10)-Codigos de ocorrencia
        }
        #endregion
    }
}
