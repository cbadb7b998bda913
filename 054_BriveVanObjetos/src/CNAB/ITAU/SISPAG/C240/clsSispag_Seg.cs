/*
 * Produces the individual text lines of a SISPAG CNAB 240 payment file for one bank account and
 * one lot. Each method fills a record class from the account and a payable title and returns the
 * record's ToString. The lot number passed to the constructor goes into the J and J52 records and
 * is exposed as Controle_Lote for the lot trailer. The file header always uses lot 0, and the lot
 * header takes whatever number its caller passes.
 */
using System;
using CALTARIX.Bancario.CNAB.ITAU.SISPAG.C240;
using CALTARIX.Std.Extensions;

namespace BriveVan.Objetos.CNAB.ITAU.SISPAG.C240
{
    class clsSispag_Seg
    {
        private clsConta_Bancaria myConta_Bancaria = null;
        private int myNumero_Lote = 0;
        /// <summary>
        /// Public copy of the constructor's lot number that the file builder reads for the lot
        /// trailer's lot code; nothing in this class changes it afterwards.
        /// </summary>
        public int Controle_Lote = 0;

        public clsSispag_Seg(clsConta_Bancaria objConta_Bancaria, int Numero_Lote)
        {
            myConta_Bancaria = objConta_Bancaria;
            myNumero_Lote = Numero_Lote;
            Controle_Lote = Numero_Lote;
        }

        /// <summary>
        /// Método para gerar header de arquivo da remessa sispag
        /// </summary>
        /// <param name="objTitulo">
        /// * Cedente dos titulos
        /// * Convergencia
        /// </param>
        /// <returns>String formatada</returns>
        public String Header_Arquivo(clsTitulo_Pagar objTitulo)
        {
            clsHeader_Arquivo objArquivo = new clsHeader_Arquivo();
            objArquivo.Controle_Codigo_Lote = 0;
            objArquivo.Versao_Layout = "080";
            objArquivo.Tipo_Inscricao = clsTipos_Enum.eTipo_Inscricao.CNPJ;
            objArquivo.Cnpj = objTitulo.Filial.CNPJ;
            // For the agency, the last character is dropped before only digits are kept, so
            // "1234-5" becomes "1234-" and then "1234"; an empty agency makes Substring throw.
            objArquivo.Numero_Agencia_Debitada = myConta_Bancaria.Agencia.Substring(0, myConta_Bancaria.Agencia.Length - 1).CALTARIX_Pegar_Numeros();
            // For the account, only digits are kept before the last digit is dropped, so "12345-6"
            // becomes "123456" and then "12345".
            objArquivo.Numero_CC_Debitada = myConta_Bancaria.Numero.CALTARIX_Pegar_Numeros().Substring(0, myConta_Bancaria.Numero.CALTARIX_Pegar_Numeros().Length - 1);
            // The account check digit is written as a fixed "0".
            objArquivo.DAC_CC_Debitada = "0";
            objArquivo.Nome_Empresa = objTitulo.Filial.Razao_Social;
            objArquivo.Nome_Banco = myConta_Bancaria.Banco.Nome;
            // Uses the local clock, and Hora_Geracao is formatted from this same value, so the
            // date and time fields agree.
            objArquivo.Data_Geracao = DateTime.Now;
            objArquivo.Hora_Geracao = objArquivo.Data_Geracao.ToString("HHmmss");
            objArquivo.Unidade_Densidade_Arquivo = "0";
            return objArquivo.ToString();
            
        }

        /// <summary>
        /// Método para gerar segmento J - obrigatório para pagamento de ted, doc, boleto e arrecadação
        /// </summary>
        public String Segmento_J_Header(clsTitulo_Pagar objTitulo, int Numero_Registro)
        {
            clsSegmento_J_Header objSegmentoJHeader = new clsSegmento_J_Header();
            // The lot code is taken from Numero_Registro, not from the constructor's lot number;
            // the file builder passes 1 here.
            objSegmentoJHeader.Controle_Codigo_Lote = Numero_Registro;
            objSegmentoJHeader.Controle_Tipo_Registro = "3";
            objSegmentoJHeader.Tipo_Pagamento = clsTipos_Enum.eTipo_Pagamento.Concessionarias;
            // A bearer bank with the same code as the paying account gives ItauMesmaTitularidade;
            // a different bank, or no bearer bank at all, gives OutroBancoMesmaTitularidade.
            if (objTitulo.Banco_Portador != null)
                if (objTitulo.Banco_Portador.Codigo == myConta_Bancaria.Banco.Codigo)
                    objSegmentoJHeader.Forma_Pagamento = clsTipos_Enum.eForma_Pagamento.ItauMesmaTitularidade;
                else
                objSegmentoJHeader.Forma_Pagamento = clsTipos_Enum.eForma_Pagamento.OutroBancoMesmaTitularidade;
            else
            {
                objSegmentoJHeader.Forma_Pagamento = clsTipos_Enum.eForma_Pagamento.OutroBancoMesmaTitularidade;
            }
            objSegmentoJHeader.Versao_Lote = "030";
            objSegmentoJHeader.Tipo_Inscricao = clsTipos_Enum.eTipo_Inscricao.CNPJ;
            objSegmentoJHeader.IE = objTitulo.Filial.CNPJ;
            // Agency and account are derived the same way as in the file header, by trimming the
            // last character and keeping digits.
            objSegmentoJHeader.Numero_Agencia = myConta_Bancaria.Agencia.Substring(0, myConta_Bancaria.Agencia.Length - 1).CALTARIX_Pegar_Numeros();
            objSegmentoJHeader.Numero_CC = myConta_Bancaria.Numero.CALTARIX_Pegar_Numeros().Substring(0, myConta_Bancaria.Numero.CALTARIX_Pegar_Numeros().Length - 1);
            objSegmentoJHeader.DAC_Agencia = "";
            objSegmentoJHeader.Nome_Empresa = objTitulo.Filial.Razao_Social;
            objSegmentoJHeader.Finalidade_Lote_Pagamento = "";
            objSegmentoJHeader.Historico_Complemento = "";
            objSegmentoJHeader.Endereco_Logradouro = objTitulo.Filial.Endereco.Logradouro;
            objSegmentoJHeader.Endereco_Numero = objTitulo.Filial.Endereco.Numero;
            objSegmentoJHeader.Endereco_Complemento = objTitulo.Filial.Endereco.Complemento;
            objSegmentoJHeader.Endereco_Cidade = objTitulo.Filial.Endereco.Cidade.Nome;
            objSegmentoJHeader.Endereco_CEP = objTitulo.Filial.Endereco.CEP;
            objSegmentoJHeader.Endereco_Complemento = objTitulo.Filial.Endereco.CEP;
            objSegmentoJHeader.Endereco_UF = objTitulo.Filial.Endereco.Cidade.UF.Sigla;
            objSegmentoJHeader.Codigo_Ocorrencia = "";

            return objSegmentoJHeader.ToString();
        }

        /// <summary>
        /// Método para gerar segmento obrigatório para qualquer pagamento
        /// </summary>
        public String Segmento_J(clsTitulo_Pagar objTitulo, int Numero_Registro)
        {
            clsSegmento_J objSegmentoJ = new clsSegmento_J();
            // The lot code comes from the constructor, while Numero_Registro is the record's place
            // inside the lot.
            objSegmentoJ.Controle_Codigo_Lote = myNumero_Lote;
            objSegmentoJ.Codigo_Segmento = "J";
            objSegmentoJ.Controle_Tipo_Registro = "3";
            objSegmentoJ.Numero_Registro = Numero_Registro;
            objSegmentoJ.Tipo_Movimento = clsTipos_Enum.eTipo_Movimento.Inclusao;
            objSegmentoJ.Barras_Codigo_Barras_Favorecido = objTitulo.SISPAG.Codigo_Barra;
            // The bar code needs at least 44 characters, since the last slice ends at index 43.
            // Position 3 is the currency, 4 the check digit, 5 to 8 the due factor and 19 to 43
            // the free field.
            objSegmentoJ.Barras_Moeda = objTitulo.SISPAG.Codigo_Barra.Substring(3, 1);
            objSegmentoJ.Barras_DV = objTitulo.SISPAG.Codigo_Barra.Substring(4, 1);
            objSegmentoJ.Barras_Fator_Vencimento = objTitulo.SISPAG.Codigo_Barra.Substring(5, 4);
            // Positions 9-16 and 17-18 are joined with a dot and parsed invariantly, so "00000123"
            // and "45" give 123.45 whatever the current culture.
            objSegmentoJ.Barras_Valor_Codigo_Barras = Convert.ToDouble(objTitulo.SISPAG.Codigo_Barra.Substring(9, 8) + "." + objTitulo.SISPAG.Codigo_Barra.Substring(17, 2), System.Globalization.CultureInfo.InvariantCulture);
            objSegmentoJ.Barras_Campo_Livre = objTitulo.SISPAG.Codigo_Barra.Substring(19, 25);
            // The payee name written here is the supplier's company name.
            objSegmentoJ.Nome_Favorecido = objTitulo.Fornecedor.Razao_Social;
            objSegmentoJ.Data_Vencimengto = objTitulo.Vencimento_Atual;
            // The title value is the issue amount, while the payment value below is the net
            // amount, and the payment date is the scheduled date from the SISPAG data.
            objSegmentoJ.Valor_Titulo = objTitulo.Valor_Emissao;
            objSegmentoJ.Valor_Desconto = objTitulo.SISPAG.Valor_Desconto;
            objSegmentoJ.Valor_Ascrecimo = objTitulo.SISPAG.Valor_Acrescimo;
            objSegmentoJ.Data_Pagamento = objTitulo.SISPAG.Pagamento_Agendado;
            objSegmentoJ.Valor_Pagamento = objTitulo.Valor_Liquido;
            objSegmentoJ.Seu_Numero = objTitulo.Documento;

            return objSegmentoJ.ToString();
        }

        /// <summary>
        /// Método para gerar Segmento Obrigatório
        /// </summary>
        public String Segmento_J52(clsTitulo_Pagar objTitulo, int Numero_Registro)
        {
            clsSegmento_J52 objJ52 = new clsSegmento_J52();
            objJ52.Controle_Codigo_Lote = myNumero_Lote;
            objJ52.Controle_Tipo_Registro = "3";
            objJ52.Numero_Registro = Numero_Registro;
            objJ52.Tipo_Movimento = clsTipos_Enum.eTipo_Movimento.Inclusao;
            objJ52.Codigo_Identificacao_Registro = "52";
            // The payer is the paying branch and the beneficiary is the supplier, both identified
            // by CNPJ; the guarantor is written as none, with 15 zeros and an empty name.
            objJ52.Sacado_Tipo_Inscricao = clsTipos_Enum.eTipo_Inscricao.CNPJ;
            objJ52.Sacado_IE = objTitulo.Filial.CNPJ;
            objJ52.Sacado_Nome = objTitulo.Filial.Razao_Social;
            objJ52.Cedente_Tipo_Inscricao = clsTipos_Enum.eTipo_Inscricao.CNPJ;
            objJ52.Cedente_IE = objTitulo.Fornecedor.CNPJ;
            objJ52.Cedente_Nome = objTitulo.Fornecedor.Razao_Social;
            objJ52.Avalista_Tipo_Inscricao = clsTipos_Enum.eTipo_Inscricao.Nenhum;
            objJ52.Avalista_IE = "000000000000000";
            objJ52.Avalista_Nome = "";

            return objJ52.ToString();
        }
    }
}
