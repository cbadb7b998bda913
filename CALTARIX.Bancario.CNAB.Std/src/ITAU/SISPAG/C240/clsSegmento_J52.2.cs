using System;

using CALTARIX.Funcoes;

namespace CALTARIX.Bancario.CNAB.Std.ITAU.SISPAG.C240
{
    /// <summary>
    /// Segment J-52 detail record: payer (sacado), payee (cedente) and guarantor (avalista) data
    /// for a slip payment. ToString builds one 240-column line.
    /// </summary>
    public class clsSegmento_J52 : clsControle
    {
        int myNumero_Registro = 0;
        string myCodigo_Segmento = "J";
        clsTipos_Enum.eTipo_Movimento myTipo_Movimento = clsTipos_Enum.eTipo_Movimento.Inclusao_de_pagamento;
        string myCodigo_Identificacao_Registro = "52";

        /// <summary>
        /// Each registration type is written as its enum number in a single column, so CNPJ becomes
        /// "2" and NAO becomes "0".
        /// </summary>
        clsTipos_Enum.eTipo_Inscricao mySacado_Tipo_Inscricao = clsTipos_Enum.eTipo_Inscricao.CNPJ;
        string mySacado_IE = string.Empty;
        string mySacado_Nome = string.Empty;

        clsTipos_Enum.eTipo_Inscricao myCedente_Tipo_Inscricao = clsTipos_Enum.eTipo_Inscricao.CNPJ;
        string myCedente_IE = string.Empty;
        string myCedente_Nome = string.Empty;

        /// <summary>
        /// Defaults to NAO ("0") so a record with no guarantor still fills its type column.
        /// </summary>
        clsTipos_Enum.eTipo_Inscricao myAvalista_Tipo_Inscricao = clsTipos_Enum.eTipo_Inscricao.NAO;
        string myAvalista_IE = string.Empty;
        string myAvalista_Nome = string.Empty;

        string myBrancos_1 = string.Empty;

        public clsSegmento_J52() : base() { }

        //Número do registro no lote
        public int Numero_Registro { get => myNumero_Registro; set => myNumero_Registro = value; }

        //Código do segmento do registro detalhe
        public string Codigo_Segmento { get => myCodigo_Segmento; set => myCodigo_Segmento = value; }

        //Tipo de movimento
        public clsTipos_Enum.eTipo_Movimento Tipo_Movimento { get => myTipo_Movimento; set => myTipo_Movimento = value; }

        //Código de movimento de retorno 52
        public string Codigo_Identificacao_Registro { get => myCodigo_Identificacao_Registro; set => myCodigo_Identificacao_Registro = value; }

        //Tipo de Inscrição do Sacado
        public clsTipos_Enum.eTipo_Inscricao Sacado_Tipo_Inscricao { get => mySacado_Tipo_Inscricao; set => mySacado_Tipo_Inscricao = value; }

        //Número de inscrição do Sacado
        public string Sacado_IE { get => mySacado_IE; set => mySacado_IE = value; }

        //Nome do Sacado
        public string Sacado_Nome { get => mySacado_Nome; set => mySacado_Nome = value; }

        //Tipo de Inscrição do Cedente
        public clsTipos_Enum.eTipo_Inscricao Cedente_Tipo_Inscricao { get => myCedente_Tipo_Inscricao; set => myCedente_Tipo_Inscricao = value; }

        //Número de inscrição do Cedente
        public string Cedente_IE { get => myCedente_IE; set => myCedente_IE = value; }

        //Nome do Cedente
        public string Cedente_Nome { get => myCedente_Nome; set => myCedente_Nome = value; }

        //Tipo de Inscrição do Avalista
        public clsTipos_Enum.eTipo_Inscricao Avalista_Tipo_Inscricao { get => myAvalista_Tipo_Inscricao; set => myAvalista_Tipo_Inscricao = value; }

        //Número de inscrição do Avalista
        public string Avalista_IE { get => myAvalista_IE; set => myAvalista_IE = value; }

        //Nome do Avalista
        public string Avalista_Nome { get => myAvalista_Nome; set => myAvalista_Nome = value; }

        //Brancos 1
        public string Brancos_1 { get => myBrancos_1; set => myBrancos_1 = value; }

        /// <summary>
        /// Field widths add up to 240: 19 control columns, then three blocks of 1+15+40 = 56
        /// columns each, then 53 blanks.
        /// </summary>
        public override string ToString()
        {
            string sRetorno = string.Empty;

            sRetorno += Texto.Pegar_Texto_Largura_Fixa(base.Controle_Codigo_Banco, 3); //Código da Instituição
            sRetorno += Texto.Pegar_Numero_Largura_Fixa(base.Controle_Codigo_Lote, 0, 4, '0'); //Lote de serviço
            sRetorno += Texto.Pegar_Texto_Largura_Fixa(base.Controle_Tipo_Registro, 1); //Tipo de registro
            // Sequence inside the lot, zero-padded to 5 digits; 3 becomes "00003".
            sRetorno += Texto.Pegar_Numero_Largura_Fixa(myNumero_Registro, 0, 5, '0'); //Número do registro no lote
            sRetorno += Texto.Pegar_Texto_Largura_Fixa(myCodigo_Segmento, 1, ' '); //Código do segmento do registro detalhe
            // The enum value is printed as a 3-digit number, so 999 fits but any larger value
            // would not.
            sRetorno += Texto.Pegar_Numero_Largura_Fixa(Convert.ToDecimal(myTipo_Movimento), 0, 3); //Tipo de movimento
            sRetorno += Texto.Pegar_Texto_Largura_Fixa(myCodigo_Identificacao_Registro, 2, ' ');//Código de movimento de retorno
            
            sRetorno += Texto.Pegar_Texto_Largura_Fixa(Convert.ToInt32(mySacado_Tipo_Inscricao).ToString(), 1);//Tipo de Inscrição do Sacado
            sRetorno += Texto.Pegar_Texto_Largura_Fixa(mySacado_IE, 15, ' ');//Número de inscrição do Sacado
            sRetorno += Texto.Pegar_Texto_Largura_Fixa(mySacado_Nome, 40, ' ');//Nome do Sacado

            sRetorno += Texto.Pegar_Texto_Largura_Fixa(Convert.ToInt32(myCedente_Tipo_Inscricao).ToString(), 1);//Tipo de Inscrição do Cedente
            sRetorno += Texto.Pegar_Texto_Largura_Fixa(myCedente_IE, 15, ' ');//Número de inscrição do Cedente
            sRetorno += Texto.Pegar_Texto_Largura_Fixa(myCedente_Nome, 40, ' ');//Nome do Cedente

            sRetorno += Texto.Pegar_Texto_Largura_Fixa(Convert.ToInt32(myAvalista_Tipo_Inscricao).ToString(), 1);//Tipo de Inscrição do Avalista
            sRetorno += Texto.Pegar_Texto_Largura_Fixa(myAvalista_IE, 15, ' ');//Número de inscrição do Avalista
            sRetorno += Texto.Pegar_Texto_Largura_Fixa(myAvalista_Nome, 40, ' ');//Nome do Avalista

            sRetorno += Texto.Pegar_Texto_Largura_Fixa(myBrancos_1, 53, ' ');//Brancos

            // Accents are removed after padding, so each accented letter is swapped for a plain
            // letter and the line keeps its column count.
            return Texto.Remover_Acentos(sRetorno);
        }
    }

}
