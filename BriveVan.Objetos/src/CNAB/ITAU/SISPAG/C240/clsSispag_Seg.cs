using System;
using System.Globalization;


using CALTARIX.Bancario.CNAB.Std.ITAU.SISPAG.C240;

using CALTARIX.Extensions;
using BriveVan.Objetos.CNAB.ITAU.SISPAG.C240;

namespace BriveVan.Objetos.CNAB.ITAU.SISPAG.C240
{
    /// <summary>
    /// Classe para montar o arquivo Sispag do ITAU
    /// </summary>
    internal class clsSispag_Seg
    {
        #region VARIAVEIS PRIVADAS

        /// <summary>
        /// Builds the records of a single SISPAG payment lot for one debit account.
        /// </summary>
        private clsConta_Bancaria myConta_Bancaria;
        private int myNumero_Lote;
        /// <summary>
        /// Public so the file builder can put the same lot number on the lot trailer.
        /// </summary>
        public int Controle_Lote;

        #endregion VARIAVEIS PRIVADAS

        #region METODOS

        /// <summary>
        /// Função principal
        /// </summary>
        /// <param name="objConta_Bancaria">Conta bancaria para efetuar o pagamento</param>
        /// <param name="Numero_Lote">Numero do lote</param>
        public clsSispag_Seg(clsConta_Bancaria objConta_Bancaria, int Numero_Lote)
        {
            myConta_Bancaria = objConta_Bancaria;
            myNumero_Lote = Numero_Lote;
            Controle_Lote = Numero_Lote;
        }

        /// <summary>
        /// Metodo retonar o Header do arquivo
        /// Header arquivo , unico do arquivo SISPAG
        /// </summary>
        /// <param name="objTitulo">Titulo a ser pago</param>
        /// <returns>Retornar o Header do arquivo</returns>
        public string Header_Arquivo(clsTitulo_Pagar objTitulo)
        {
            var objHeaderArquivo = new CALTARIX.Bancario.CNAB.Std.ITAU.SISPAG.C240.clsHeader_Arquivo();

            objHeaderArquivo.Controle_Codigo_Lote = 0;
            objHeaderArquivo.Versao_Layout = "080";//Versão 080
            objHeaderArquivo.Tipo_Inscricao = CALTARIX.Bancario.CNAB.Std.ITAU.SISPAG.C240.clsTipos_Enum.eTipo_Inscricao.CNPJ;
            objHeaderArquivo.Cnpj = objTitulo.Filial.CNPJ;

            // Drops the last character before keeping digits, so "0123-4" becomes "0123". An empty
            // agency throws.
            objHeaderArquivo.Numero_Agencia_Debitada = myConta_Bancaria.Agencia.Substring(0, myConta_Bancaria.Agencia.Length - 1).CALTARIX_Pegar_Numeros();
            // Keeps digits first and then drops the last one, so "12345-6" becomes "12345". The
            // account needs at least one digit.
            objHeaderArquivo.Numero_CC_Debitada = myConta_Bancaria.Numero.CALTARIX_Pegar_Numeros().Substring(0, myConta_Bancaria.Numero.CALTARIX_Pegar_Numeros().Length - 1);
            // The account check digit is always sent as "0", not taken from the account number.
            objHeaderArquivo.DAC_CC_Debitada = "0";

            objHeaderArquivo.Nome_Empresa = objTitulo.Filial.Razao_Social.ToUpper();
            objHeaderArquivo.Nome_Banco = myConta_Bancaria.Banco.Nome.ToUpper();

            objHeaderArquivo.Arquivo_Codigo = CALTARIX.Bancario.CNAB.Std.ITAU.SISPAG.C240.clsTipos_Enum.eTipo_Arquivo.Remesa;

            // Date and time come from one DateTime.Now reading, so the two fields cannot straddle
            // a second or a midnight.
            objHeaderArquivo.Data_Geracao = System.DateTime.Now;
            objHeaderArquivo.Hora_Geracao = objHeaderArquivo.Data_Geracao.ToString("HHmmss");
            objHeaderArquivo.Unidade_Densidade_Arquivo = "0";
            return objHeaderArquivo.ToString();
        }

        /// <summary>
        /// Metodo para gerar segmento J, segmento especifico para SISPAG ITAU, antigamento usado SEG. N
        /// Header do lote "1"
        /// </summary>
        /// <param name="objTitulo">Titulo para gerar no arquivo</param>
        public string Segmento_J_Header(clsTitulo_Pagar objTitulo)
        {
            var objSegmento_J_Header = new CALTARIX.Bancario.CNAB.Std.ITAU.SISPAG.C240.clsSegmento_J_Header();
            objSegmento_J_Header.Controle_Codigo_Lote = Controle_Lote;
            objSegmento_J_Header.Controle_Tipo_Registro = "1";

            objSegmento_J_Header.Tipo_Pagamento = CALTARIX.Bancario.CNAB.Std.ITAU.SISPAG.C240.clsTipos_Enum.eTipo_Pagamento.Pag_Titulo;

            // A title with no bearer bank, or one from another bank, is sent as TED. Only a bearer
            // with the same code as the debit bank uses the Itau form.
            if (objTitulo.Banco_Portador != null && objTitulo.Banco_Portador.Codigo == myConta_Bancaria.Banco.Codigo)
                objSegmento_J_Header.Forma_Pagamento = CALTARIX.Bancario.CNAB.Std.ITAU.SISPAG.C240.clsTipos_Enum.eForma_Pagamento.Itau_Mesma_titularidade;
            else
                objSegmento_J_Header.Forma_Pagamento = CALTARIX.Bancario.CNAB.Std.ITAU.SISPAG.C240.clsTipos_Enum.eForma_Pagamento.Outros_Bancos_TED;

            objSegmento_J_Header.Versao_Lote = "030"; //Versão 030
            objSegmento_J_Header.Tipo_Inscricao = CALTARIX.Bancario.CNAB.Std.ITAU.SISPAG.C240.clsTipos_Enum.eTipo_Inscricao.CNPJ;
            objSegmento_J_Header.IE = objTitulo.Filial.CNPJ;
            // Same trimming as the file header, so both records carry identical agency and account
            // numbers.
            objSegmento_J_Header.Numero_Agencia = myConta_Bancaria.Agencia.Substring(0, myConta_Bancaria.Agencia.Length - 1).CALTARIX_Pegar_Numeros();
            objSegmento_J_Header.Numero_CC = myConta_Bancaria.Numero.CALTARIX_Pegar_Numeros().Substring(0, myConta_Bancaria.Numero.CALTARIX_Pegar_Numeros().Length - 1);
            objSegmento_J_Header.DAC_Agencia = "";
            objSegmento_J_Header.Nome_Empresa = objTitulo.Filial.Razao_Social.ToUpper();
            objSegmento_J_Header.Finalidade_Lote_Pagamento = "";
            objSegmento_J_Header.Historico_Complemento = "";
            objSegmento_J_Header.Endereco_Logradouro = objTitulo.Filial.Endereco.Logradouro.ToUpper();
            objSegmento_J_Header.Endereco_Numero = objTitulo.Filial.Endereco.Numero;
            objSegmento_J_Header.Endereco_Complemento = objTitulo.Filial.Endereco.Complemento;
            objSegmento_J_Header.Endereco_Cidade = objTitulo.Filial.Endereco.Cidade.Nome.ToUpper();
            objSegmento_J_Header.Endereco_CEP = objTitulo.Filial.Endereco.CEP;
            objSegmento_J_Header.Endereco_UF = objTitulo.Filial.Endereco.Cidade.UF.Sigla;
            objSegmento_J_Header.Codigo_Ocorrencia = "";

            return objSegmento_J_Header.ToString();
        }

        /// <summary>
        /// Segmento de detalhe do segmento "J" SISPAG
        /// </summary>
        /// <param name="objTitulo">Titulo a ser pago</param>
        /// <param name="Numero_Registro">Numero sequencial do registro por lote</param>
        /// <returns>Retorna uma linha para inserir no arquivo</returns>
        public string Segmento_J(clsTitulo_Pagar objTitulo, int Numero_Registro)
        {
            var objSegmento_J = new CALTARIX.Bancario.CNAB.Std.ITAU.SISPAG.C240.clsSegmento_J();
            objSegmento_J.Controle_Codigo_Lote = Controle_Lote;
            objSegmento_J.Codigo_Segmento = "J";
            objSegmento_J.Controle_Tipo_Registro = "3"; //E2 registro de detalhe
            objSegmento_J.Numero_Registro = Numero_Registro;
            objSegmento_J.Tipo_Movimento = CALTARIX.Bancario.CNAB.Std.ITAU.SISPAG.C240.clsTipos_Enum.eTipo_Movimento.Inclusao;

            // Slices below assume the 44-digit barcode layout. A shorter code throws at the
            // free-field slice.
            objSegmento_J.Barras_Codigo_Barras_Favorecido = objTitulo.SISPAG.Codigo_Barra;

            objSegmento_J.Barras_Moeda = objTitulo.SISPAG.Codigo_Barra.Substring(3, 1);
            objSegmento_J.Barras_DV = objTitulo.SISPAG.Codigo_Barra.Substring(4, 1);
            objSegmento_J.Barras_Fator_Vencimento = objTitulo.SISPAG.Codigo_Barra.Substring(5, 4);
            // Ten value digits split as 8 integer and 2 decimal. "0000012345" becomes
            // "00000123.45", which is 123.45. It is parsed with the invariant culture, whose decimal
            // separator is a point.
            objSegmento_J.Barras_Valor_Codigo_Barras = Convert.ToDecimal(objTitulo.SISPAG.Codigo_Barra.Substring(9, 8) + "." + objTitulo.SISPAG.Codigo_Barra.Substring(17, 2), CultureInfo.InvariantCulture);
            // Free field is the last 25 digits, positions 19 to 43.
            objSegmento_J.Barras_Campo_Livre = objTitulo.SISPAG.Codigo_Barra.Substring(19, 25);

            objSegmento_J.Nome_Favorecido = objTitulo.Fornecedor.Razao_Social.ToUpper();

            objSegmento_J.Data_Vencimengto = objTitulo.Vencimento_Atual;
            objSegmento_J.Valor_Titulo = objTitulo.Valor_Emissao;
            objSegmento_J.Valor_Desconto = objTitulo.SISPAG.Valor_Desconto;
            objSegmento_J.Valor_Ascrecimo = objTitulo.SISPAG.Valor_Acrescimo;
            objSegmento_J.Data_Pagamento = objTitulo.SISPAG.Pagamento_Agendado;
            // This net value is what the file builder totals into the lot trailer.
            objSegmento_J.Valor_Pagamento = objTitulo.Valor_Liquido;
            objSegmento_J.Seu_Numero = objTitulo.Documento;
            return objSegmento_J.ToString();
        }

        /// <summary>
        /// Metodo para gerar segmento J52, segmento especifico para SISPAG ITAU
        /// Este segmento detalhe é responsavel por detaihar quem é o sacado, que esta a realizar o pagamento
        /// </summary>
        /// <param name="objTitulo">Titulo a ser pago</param>
        /// <param name="Numero_Registro">Numero sequencial do registro por lote</param>
        /// <returns>Retorna uma linha para inserir no arquivo</returns>
        public string Segmento_J52(clsTitulo_Pagar objTitulo, int Numero_Registro)
        {
            var objSegmento_J52 = new CALTARIX.Bancario.CNAB.Std.ITAU.SISPAG.C240.clsSegmento_J52();
            objSegmento_J52.Controle_Codigo_Lote = Controle_Lote;
            objSegmento_J52.Controle_Tipo_Registro = "3";//E2 registro de detalhe
            // Gets the same number as the J record of the same title, which it directly follows.
            objSegmento_J52.Numero_Registro = Numero_Registro;
            objSegmento_J52.Tipo_Movimento = CALTARIX.Bancario.CNAB.Std.ITAU.SISPAG.C240.clsTipos_Enum.eTipo_Movimento.Inclusao;
            objSegmento_J52.Codigo_Identificacao_Registro = "52";

            objSegmento_J52.Sacado_Tipo_Inscricao = CALTARIX.Bancario.CNAB.Std.ITAU.SISPAG.C240.clsTipos_Enum.eTipo_Inscricao.CNPJ;
            // The payer identified here is the branch. The supplier is the beneficiary identified
            // below.
            objSegmento_J52.Sacado_IE = objTitulo.Filial.CNPJ;
            objSegmento_J52.Sacado_Nome = objTitulo.Filial.Razao_Social.ToUpper();

            objSegmento_J52.Cedente_Tipo_Inscricao = CALTARIX.Bancario.CNAB.Std.ITAU.SISPAG.C240.clsTipos_Enum.eTipo_Inscricao.CNPJ;
            objSegmento_J52.Cedente_IE = objTitulo.Fornecedor.CNPJ;
            objSegmento_J52.Cedente_Nome = objTitulo.Fornecedor.Razao_Social.ToUpper();

            objSegmento_J52.Avalista_Tipo_Inscricao = CALTARIX.Bancario.CNAB.Std.ITAU.SISPAG.C240.clsTipos_Enum.eTipo_Inscricao.Nao_informado;
            // No guarantor is sent, so the type is "not informed" and the inscription is
            // zero-filled.
            objSegmento_J52.Avalista_IE = "000000000000000";
            objSegmento_J52.Avalista_Nome = "";

            return objSegmento_J52.ToString();
        }

        #endregion METODOS
    }
}
