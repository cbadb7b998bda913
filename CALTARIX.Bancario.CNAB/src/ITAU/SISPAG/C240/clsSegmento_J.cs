/*
 * Holds one segment J record with barcode parts, payee name, due and payment dates and amounts,
 * and renders it as one fixed-width text line. The caller sets the properties and the inherited
 * Controle_Codigo_Banco, Controle_Codigo_Lote and Controle_Tipo_Registro, then calls ToString.
 * ToString appends every field in layout order and passes the result through
 * Textos.Remover_Acentos. The requested widths add up to 240 characters. Amounts are doubles
 * handed to Textos.Pegar_Numero_Largura_Fixa, and nothing here checks them or derives one from
 * another.
 */
using CALTARIX.Std.Funcoes;
using System;
namespace CALTARIX.Bancario.CNAB.ITAU.SISPAG.C240
{
    public class clsSegmento_J:clsControle
    {
        /// <summary>
        /// Sequence number of this record, written as five characters with '0' fill. Nothing here
        /// assigns it automatically.
        /// </summary>
        private int myNumero_Registro = 0;
        /// <summary>
        /// Defaults to "J" and goes into a one-character slot right after the record number.
        /// </summary>
        private string myCodigo_Segmento = "J";
        /// <summary>
        /// Read and written through both Tipo_Movimento and MyTipo_Movimento, which share this
        /// field.
        /// </summary>
        private clsTipos_Enum.eTipo_Movimento myTipo_Movimento = clsTipos_Enum.eTipo_Movimento.Inclusao_de_pagamento;

        private string myBarras_Codigo_Barras_Favorecido = string.Empty;
        private string myBarras_Moeda = string.Empty;
        private string myBarras_DV = string.Empty;
        private string myBarras_Fator_Vencimento = string.Empty;
        /// <summary>
        /// Stored as a double and written in a 10-character slot, independently of the other
        /// amounts.
        /// </summary>
        private double myBarras_Valor_Codigo_Barras = 0;
        private string myBarras_Campo_Livre = string.Empty;
        private string myNome_Favorecido = string.Empty;
        private DateTime myData_Vencimengto = DateTime.MinValue;
        private double myValor_Titulo = 0;
        private double mValor_Desconto = 0;
        private double myValor_Acrescimo = 0;
        private DateTime  myData_Pagamento = DateTime.MinValue;
        private double myValor_Pagamento = 0;
        private string myZeros_1 = string.Empty;
        private string mySeu_Numero = string.Empty;
        private string myBrancos_1 = string.Empty;
        private string myNosso_Numero = string.Empty;
        private string myCodigo_Ocorrencia = string.Empty;
       
        #region Propriedades
        public int Numero_Registro { get => myNumero_Registro; set => myNumero_Registro = value; }
        public string Codigo_Segmento { get => myCodigo_Segmento; set => myCodigo_Segmento = value; }
        /// <summary>
        /// The setter delegates to MyTipo_Movimento, which writes the same myTipo_Movimento field.
        /// </summary>
        public clsTipos_Enum.eTipo_Movimento Tipo_Movimento { get => myTipo_Movimento; set => MyTipo_Movimento = value; }
        public string Barras_Codigo_Barras_Favorecido { get => myBarras_Codigo_Barras_Favorecido; set => myBarras_Codigo_Barras_Favorecido = value; }
        public string Barras_Moeda { get => myBarras_Moeda; set => myBarras_Moeda = value; }
        public string Barras_DV { get => myBarras_DV; set => myBarras_DV = value; }
        public string Barras_Fator_Vencimento { get => myBarras_Fator_Vencimento; set => myBarras_Fator_Vencimento = value; }
        public double Barras_Valor_Codigo_Barras { get => myBarras_Valor_Codigo_Barras; set => myBarras_Valor_Codigo_Barras = value; }
        public string Barras_Campo_Livre { get => myBarras_Campo_Livre; set => myBarras_Campo_Livre = value; }
        public string Nome_Favorecido { get => myNome_Favorecido; set => myNome_Favorecido = value; }
        public DateTime Data_Vencimengto { get => myData_Vencimengto; set => myData_Vencimengto = value; }
        public double Valor_Titulo { get => myValor_Titulo; set => myValor_Titulo = value; }
        public double Valor_Desconto { get => mValor_Desconto; set => mValor_Desconto = value; }
        public double Valor_Ascrecimo { get => myValor_Acrescimo; set => myValor_Acrescimo = value; }
        public DateTime Data_Pagamento { get => myData_Pagamento; set => myData_Pagamento = value; }
        public double Valor_Pagamento { get => myValor_Pagamento; set => myValor_Pagamento = value; }
        public string Zeros_1 { get => myZeros_1; set => myZeros_1 = value; }
        public string Seu_Numero { get => mySeu_Numero; set => mySeu_Numero = value; }
        public string Brancos_1 { get => myBrancos_1; set => myBrancos_1 = value; }
        public string Nosso_Numero { get => myNosso_Numero; set => myNosso_Numero = value; }
        public string Codigo_Ocorrencia { get => myCodigo_Ocorrencia; set => myCodigo_Ocorrencia = value; }
        public clsTipos_Enum.eTipo_Movimento MyTipo_Movimento { get => myTipo_Movimento; set => myTipo_Movimento = value; }
    
        #endregion
        /// <summary>
        /// Field order is the record layout, and each step fills the next columns, so changing one
        /// width shifts every later field. The widths here sum to 240.
        /// </summary>
        public override string ToString()
        {
            string t = string.Empty;
            t += Textos.Pegar_Texto_Largura_Fixa(Controle_Codigo_Banco, 3);
            t += Textos.Pegar_Numero_Largura_Fixa(Controle_Codigo_Lote, 0, 4, '0');
            t += Textos.Pegar_Texto_Largura_Fixa(Controle_Tipo_Registro, 1);
            t += Textos.Pegar_Numero_Largura_Fixa(myNumero_Registro, 0, 5, '0');
            t += Textos.Pegar_Texto_Largura_Fixa(myCodigo_Segmento, 1, ' ');
            // The numeric enum value goes into three characters. Every eTipo_Movimento value lies
            // between 0 and 999, so Alteracao_de_Valor_do_Pagamento gives "517" and the default
            // Inclusao_de_pagamento gives "0" before it is fitted.
            t += Textos.Pegar_Texto_Largura_Fixa(((int)myTipo_Movimento).ToString(), 3);
            // The six Barras_ slots (3+1+1+4+10+25) occupy 44 consecutive columns.
            t += Textos.Pegar_Texto_Largura_Fixa(myBarras_Codigo_Barras_Favorecido, 3, ' ');
            t += Textos.Pegar_Texto_Largura_Fixa(myBarras_Moeda, 1, ' ');
            t += Textos.Pegar_Texto_Largura_Fixa(myBarras_DV, 1, ' ');
            t += Textos.Pegar_Texto_Largura_Fixa(myBarras_Fator_Vencimento, 4, ' ');
            // Amounts pass 2 as the second argument where counters pass 0. This call and the four
            // amount calls below give no fill character, unlike the lot and record numbers.
            t += Textos.Pegar_Numero_Largura_Fixa(myBarras_Valor_Codigo_Barras, 2, 10);
            t += Textos.Pegar_Texto_Largura_Fixa(myBarras_Campo_Livre, 25, ' ');
            t += Textos.Pegar_Texto_Largura_Fixa(myNome_Favorecido, 30, ' ');
            // Both dates are formatted directly as ddMMyyyy, eight characters each, and an unset
            // date comes out as "01010001".
            t += myData_Vencimengto.ToString("ddMMyyyy");
            t += Textos.Pegar_Numero_Largura_Fixa(myValor_Titulo, 2, 15);
            t += Textos.Pegar_Numero_Largura_Fixa(mValor_Desconto, 2, 15);
            t += Textos.Pegar_Numero_Largura_Fixa(myValor_Acrescimo, 2, 15);
            // Reads the Data_Pagamento property, which returns the same myData_Pagamento field.
            t += Data_Pagamento.ToString("ddMMyyyy");
            t += Textos.Pegar_Numero_Largura_Fixa(myValor_Pagamento, 2, 15);
            // Zeros_1 passes '0' as its fill character; it is the only text slot in this record
            // that does not use ' '.
            t += Textos.Pegar_Texto_Largura_Fixa(myZeros_1, 15,'0');
            t += Textos.Pegar_Texto_Largura_Fixa(mySeu_Numero, 20, ' ');
            t += Textos.Pegar_Texto_Largura_Fixa(myBrancos_1, 13, ' ');
            t += Textos.Pegar_Texto_Largura_Fixa(myNosso_Numero, 15, ' ');
            t += Textos.Pegar_Texto_Largura_Fixa(myCodigo_Ocorrencia, 10, ' ');
            return Textos.Remover_Acentos(t);
        }
    }
}
