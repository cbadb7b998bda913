using CALTARIX.Funcoes;

namespace CALTARIX.Bancario.CNAB.Std.ITAU.SISPAG.C240
{
    /// <summary>
    /// Lot trailer for segment J. Totals go here, and the widths add up to 3+4+1+9+6+18+18+171+10 =
    /// 240 columns.
    /// </summary>
    public class clsSegmento_J_Trailer_J : clsControle
    {
        string myBrancos_1 = string.Empty;
        decimal myTotal_Qtd_Registro = 0;
        decimal myValor_Total_Pago = 0;
        string myZeros_1 = string.Empty;
        string myBrancos_2 = string.Empty;
        string myCodigo_Ocorrecia = string.Empty;

        public clsSegmento_J_Trailer_J() : base() { }
        
        //Brancos 1
        public string Brancos_1 { get => myBrancos_1; set => myBrancos_1 = value; }

        //Total de Qtde de títulos em cobrança válidos
        public decimal Total_Qtd_Registros { get => myTotal_Qtd_Registro; set => myTotal_Qtd_Registro = value; }

        //Valor Total Pago
        public decimal Valor_Total_Pago { get => myValor_Total_Pago; set => myValor_Total_Pago = value; }

        //Zeros 1
        public string Zeros_1 { get => myZeros_1; set => myZeros_1 = value; }

        //Brancos 2
        public string Brancos_2 { get => myBrancos_2; set => myBrancos_2 = value; }

        //codigos de ocorrencias no retorno
        public string Codigo_Ocorrecia { get => myCodigo_Ocorrecia; set => myCodigo_Ocorrecia = value; }

        public override string ToString()
        {
            string sRetorno = string.Empty;

            sRetorno += Texto.Pegar_Texto_Largura_Fixa(base.Controle_Codigo_Banco, 3);//Código da Instituição
            sRetorno += Texto.Pegar_Numero_Largura_Fixa(base.Controle_Codigo_Lote, 0, 4, '0');//Lote de serviço
            sRetorno += Texto.Pegar_Texto_Largura_Fixa(base.Controle_Tipo_Registro, 1);//Tipo de registro
            sRetorno += Texto.Pegar_Texto_Largura_Fixa(myBrancos_1, 9, ' ');//Brancos 1
            // The record count is zero-padded to 6 digits.
            sRetorno += Texto.Pegar_Numero_Largura_Fixa(myTotal_Qtd_Registro, 0, 6, '0');//Total de Qtde de títulos em cobrança válidos
            // The amount is written with 2 implied decimal places in 18 digits, so 1234.56 becomes
            // "000000000000123456".
            sRetorno += Texto.Pegar_Numero_Largura_Fixa(myValor_Total_Pago, 2, 18, '0');//Valor Total Pago
            // Although this field is called zeros, it is padded with spaces like a text field.
            // Whatever the caller puts in it is written as given.
            sRetorno += Texto.Pegar_Texto_Largura_Fixa(myZeros_1, 18, ' ');//Zeros 1
            sRetorno += Texto.Pegar_Texto_Largura_Fixa(myBrancos_2, 171, ' ');//Brancos 2
            sRetorno += Texto.Pegar_Texto_Largura_Fixa(myCodigo_Ocorrecia, 10, ' ');//Codigos de ocorrencias no retorno

            return Texto.Remover_Acentos(sRetorno);
        }
    }
}
