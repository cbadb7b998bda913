/*
 * Builds one fixed-width text line for the batch header of a bank return file: public properties
 * and private fields hold the values, and ToString joins them in a fixed order into a single
 * string. The service, layout and filler fields have no public setters, so they always keep the
 * values from their initializers. The three leading values are not declared here and come from the
 * clsControle base. The whole line goes through Texto.Remover_Acentos after it is built, so
 * accented names or information text are not written exactly as typed.
 */
using System;
using CALTARIX.Funcoes;

/*
Baseado no manual: cnab240_sicredi_funcionalidades_V15.8.0_Jul_2023.pdf
*/

namespace CALTARIX.Bancario.CNAB.Std.SICREDI.C240 {
    /*
     * Registro Header de Lote Retorno
     */
    //------------------------------------------------------------------------------------------
    public class clsRetorno_Header_Lote : clsControle {
        /// <summary>
        /// The order of the entries below defines the record layout, so changing one width moves
        /// where every later value lands. The width arguments plus the two eight-character dates
        /// sum to 240: 3+4+1+1+2+2+3+1+1+15+20+5+1+12+1+1+30+40+40+8+8+8+33.
        /// </summary>
        public override string ToString() {
            // The registration type is written as its enum number, so the CNPJ default gives "2"
            // and NAO gives "0". Only the account number is first reduced by Texto.Pegar_Numeros
            // before its width of 12 is applied. The dates are formatted directly with ddMMyyyy.
            return Texto.Remover_Acentos($"" +
                $"{Texto.Pegar_Texto_Largura_Fixa(Controle_Codigo_Sicred, 3)}" +         // Controle_Codigo_Sicred
                $"{Texto.Pegar_Numero_Largura_Fixa(Controle_Lote, 0, 4, '0')}" +          // Lote_Servico
                $"{Texto.Pegar_Texto_Largura_Fixa(Controle_Registro, 1)}" +              // Registro_Tipo
                $"{Texto.Pegar_Texto_Largura_Fixa(myServico_Tipo_Operacao, 1)}" +
                $"{Texto.Pegar_Texto_Largura_Fixa(myServico_Tipo, 2)}" +
                $"{Texto.Pegar_Texto_Largura_Fixa(myServico_CNAB, 2)}" +
                $"{Texto.Pegar_Texto_Largura_Fixa(myServico_Layout_Lote_Versao, 3)}" +
                $"{Texto.Pegar_Texto_Largura_Fixa(myCNAB_01, 1)}" +
                $"{Texto.Pegar_Texto_Largura_Fixa(((int)myEmpresa_Inscricao_Tipo).ToString(), 1)}" +
                $"{Texto.Pegar_Texto_Largura_Fixa(myEmpresa_Inscricao_Numero, 15, '0', Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda)}" +
                $"{Texto.Pegar_Texto_Largura_Fixa(myEmpresa_Convenio, 20, ' ', Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda)}" +
                $"{Texto.Pegar_Texto_Largura_Fixa(myEmpresa_CC_Agencia_Codigo, 5, '0', Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda)}" +
                $"{Texto.Pegar_Texto_Largura_Fixa(myEmpresa_CC_Agencia_DV, 1)}" +
                $"{Texto.Pegar_Texto_Largura_Fixa(Texto.Pegar_Numeros(myEmpresa_CC_Conta_Numero), 12, '0', Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda)}" +
                $"{Texto.Pegar_Texto_Largura_Fixa(myEmpresa_CC_Conta_DV, 1)}" +
                $"{Texto.Pegar_Texto_Largura_Fixa(myEmpresa_CC_DV, 1)}" +
                $"{Texto.Pegar_Texto_Largura_Fixa(myEmpresa_Nome, 30, ' ')}" +
                $"{Texto.Pegar_Texto_Largura_Fixa(myInformacao_1, 40)}" +
                $"{Texto.Pegar_Texto_Largura_Fixa(myInformacao_2, 40)}" +
                $"{Texto.Pegar_Numero_Largura_Fixa(myControle_Cobrança_Num_Rem_Ret, 0, 8)}" +
                $"{myControle_Cobranca_Data_Gravacao.ToString("ddMMyyyy")}" +
                $"{myData_do_Credito.ToString("ddMMyyyy")}" +
                $"{Texto.Pegar_Texto_Largura_Fixa(myCNAB_02, 33)}"                      // CNAB_02
                );
        }

        /// <summary>
        /// These properties pass values straight through to the backing fields below with no
        /// checks, so null, empty or over-long values reach ToString unchanged.
        /// </summary>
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

        private int myControle_Cobrança_Num_Rem_Ret;
        /// <summary>
        /// The Servico and CNAB filler fields have no property, so every instance writes "R", "01",
        /// an empty service code, "045" and empty fillers in those slots.
        /// </summary>
        private string myServico_Tipo_Operacao = "R";
        private string myServico_Tipo = "01";
        private string myServico_CNAB = string.Empty;
        private string myServico_Layout_Lote_Versao = "045";
        private string myCNAB_01 = string.Empty;
        private clsTipos_Enum.eTipo_Inscricao_Empresa myEmpresa_Inscricao_Tipo = clsTipos_Enum.eTipo_Inscricao_Empresa.CNPJ;
        private string myEmpresa_Inscricao_Numero = string.Empty;
        private string myEmpresa_Convenio = string.Empty;
        private string myEmpresa_CC_Agencia_Codigo = string.Empty;
        private string myEmpresa_CC_Agencia_DV = string.Empty;
        private string myEmpresa_CC_Conta_Numero = string.Empty;
        private string myEmpresa_CC_Conta_DV = string.Empty;
        private string myEmpresa_CC_DV = string.Empty;
        private string myEmpresa_Nome = string.Empty;
        private string myInformacao_1 = string.Empty;
        private string myInformacao_2 = string.Empty;
        /// <summary>
        /// If never set, the recording date stays DateTime.MaxValue, which ddMMyyyy renders as
        /// "31129999", and the credit date stays DateTime.MinValue, rendered "01010001". Both are
        /// still eight characters wide.
        /// </summary>
        private DateTime myControle_Cobranca_Data_Gravacao = DateTime.MaxValue;
        private DateTime myData_do_Credito = DateTime.MinValue;
        private string myCNAB_02 = string.Empty;
    }
    //------------------------------------------------------------------------------------------
}
