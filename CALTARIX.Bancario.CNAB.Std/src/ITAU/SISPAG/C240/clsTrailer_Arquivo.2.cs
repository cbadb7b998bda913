using System;

using CALTARIX.Funcoes;

namespace CALTARIX.Bancario.CNAB.Std.ITAU.SISPAG.C240
{
    /// <summary>
    /// File trailer. Its widths add up to 3+4+1+9+6+6+211 = 240 columns.
    /// </summary>
    public class clsTrailer_Arquivo : clsControle
    {
        string myBrancos_1 = string.Empty;
        int myTotal_Qtd_Lote = 0;
        int myTotal_Qtd_Registro = 0;
        string myBrancos_2 = string.Empty;

        public clsTrailer_Arquivo() : base() { }

        //Brancos 1
        public string Brancos_1 { get => myBrancos_1; set => myBrancos_1 = value; }

        //Total de Lotes do Arquivo
        public int Total_Qtd_Lote { get => myTotal_Qtd_Lote; set => myTotal_Qtd_Lote = value; }

        //Total de Registros do Arquivo
        public int Total_Qtd_Registro { get => myTotal_Qtd_Registro; set => myTotal_Qtd_Registro = value; }

        //Brancos 2
        public string Brancos_2 { get => myBrancos_2; set => myBrancos_2 = value; }

        public override string ToString()
        {
            string sRetorno = string.Empty;

            sRetorno += Texto.Pegar_Texto_Largura_Fixa(base.Controle_Codigo_Banco, 3); //Código da Instituição
            sRetorno += Texto.Pegar_Numero_Largura_Fixa(base.Controle_Codigo_Lote, 0, 4, '0'); //Lote de serviço
            sRetorno += Texto.Pegar_Texto_Largura_Fixa(base.Controle_Tipo_Registro, 1);//Tipo de registro
            sRetorno += Texto.Pegar_Texto_Largura_Fixa(myBrancos_1, 9, ' ');//Brancos
            // Counts are zero-padded to 6 digits each, so 2 lots become "000002".
            sRetorno += Texto.Pegar_Numero_Largura_Fixa(Convert.ToDecimal(myTotal_Qtd_Lote), 0, 6, '0'); //Total de Lotes do Arquivo
            sRetorno += Texto.Pegar_Numero_Largura_Fixa(Convert.ToDecimal(myTotal_Qtd_Registro), 0, 6, '0'); //Total de Registros do Arquivo
            sRetorno += Texto.Pegar_Texto_Largura_Fixa(myBrancos_2, 211, ' '); //Brancos
            
            return Texto.Remover_Acentos(sRetorno);
        }
    }
}
