/*
 * Writes a payment remittance file holding one batch of boleto payments for payable titles, and
 * returns its text. Montar_Arquivo_Remessa sets the order: file header, batch header, a J segment
 * and a J52 segment per title, batch trailer, file trailer. clsSispag_Seg holds the debited bank
 * account and the batch number and builds each header and segment line, so the batch records share
 * its Controle_Lote. The driver computes the record counts and the paid total and places them in
 * the trailers. The content is written to disk first, and the returned string is read back from
 * that file.
 */
using CALTARIX.Bancario.CNAB.Std.ITAU.SISPAG.C240;
using System.Collections.Generic;
using System.IO;
using System.Text;
using CALTARIX;
using CALTARIX.Extensions;

namespace BriveVan.Objetos.CNAB.ITAU.SISPAG.C240
{
    public class clsSispag_Arquivo
    {
        /// <summary>
        /// objTitulos must not be empty. Both headers take branch data from objTitulos[0] alone, so
        /// the file carries only the first title's branch CNPJ and name.
        /// </summary>
        public string Montar_Arquivo_Remessa(ConexaoSqlClient objConexao, string sCaminho_Arquivo, List<clsTitulo_Pagar> objTitulos, clsConta_Bancaria objContaBancario, int iCodigoLote)
        {
            // Batch record count: the batch header, two segments per title and the batch trailer.
            // With 3 titles this is 1 + 6 + 1 = 8, and iTotal_Registro adds the file header and
            // trailer for 10.
            int iQuantidadeRegistros = 1 + (objTitulos.Count * 2) + 1;
            int iTotal_Registro = 1 + iQuantidadeRegistros + 1;

            //PREENCHER O TOTAL DE LOTES===========================================
            int iTotalLote = 1;
            //=====================================================================

            //PREENCHER O VALOR TOTAL PAGO
            decimal valorTotalPago = 0;

            StreamWriter StreamWriter_Remessa = new StreamWriter(sCaminho_Arquivo);
            StringBuilder _StringBuilder = new StringBuilder();

            // One segment builder serves the whole batch, so every batch record carries the same
            // lot number, iCodigoLote.
            clsSispag_Seg objSegmento = new clsSispag_Seg(objContaBancario, iCodigoLote);

            StreamWriter_Remessa.WriteLine(objSegmento.Header_Arquivo(objTitulos[0]));
            _StringBuilder.AppendLine(objSegmento.Header_Arquivo(objTitulos[0]));

            StreamWriter_Remessa.WriteLine(objSegmento.Segmento_J_Header(objTitulos[0]));
            _StringBuilder.AppendLine(objSegmento.Segmento_J_Header(objTitulos[0]));

            // Each segment of a title takes the next record number, starting at 1.
            int iRegistro_Cont = 0;
            foreach (clsTitulo_Pagar objTitulo in objTitulos)
            {
                // Example with two titles: J gets 1, its J52 gets 2, the next J gets 3 and its J52
                // gets 4.
                iRegistro_Cont += 1;
                StreamWriter_Remessa.WriteLine(objSegmento.Segmento_J(objTitulo, iRegistro_Cont));
                _StringBuilder.AppendLine(objSegmento.Segmento_J(objTitulo, iRegistro_Cont));

                iRegistro_Cont += 1;
                StreamWriter_Remessa.WriteLine(objSegmento.Segmento_J52(objTitulo, iRegistro_Cont));
                _StringBuilder.AppendLine(objSegmento.Segmento_J52(objTitulo, iRegistro_Cont));

                // The batch total sums Valor_Liquido, the same value each J segment sends as
                // Valor_Pagamento.
                valorTotalPago += objTitulo.Valor_Liquido;
            }

            clsSegmento_J_Trailer_J objSegmentoJTrailer = new clsSegmento_J_Trailer_J();
            // Type 5 marks the batch trailer. Its count includes the batch header and trailer but
            // not the file header and trailer.
            objSegmentoJTrailer.Controle_Tipo_Registro = "5";
            objSegmentoJTrailer.Controle_Codigo_Lote = objSegmento.Controle_Lote;
            objSegmentoJTrailer.Total_Qtd_Registros = iQuantidadeRegistros;
            objSegmentoJTrailer.Valor_Total_Pago = valorTotalPago;

            StreamWriter_Remessa.WriteLine(objSegmentoJTrailer.ToString());
            _StringBuilder.AppendLine(objSegmentoJTrailer.ToString());

            clsTrailer_Arquivo objTrailer = new clsTrailer_Arquivo();
            // The file trailer uses lot 9999 and type 9, and counts every record in the file.
            objTrailer.Controle_Codigo_Lote = 9999;
            objTrailer.Controle_Tipo_Registro = "9";
            objTrailer.Total_Qtd_Lote = iTotalLote;
            objTrailer.Total_Qtd_Registro = iTotal_Registro;
            StreamWriter_Remessa.WriteLine(objTrailer.ToString());
            _StringBuilder.AppendLine(objTrailer.ToString());

            // Flush and Close must come before the read below, so the reader sees every line and
            // the writer no longer holds the file open.
            StreamWriter_Remessa.Flush();
            StreamWriter_Remessa.Close();
            string sRemessa = "";

            try
            {
                using (StreamReader _StreamReader = new StreamReader(sCaminho_Arquivo))
                {
                    sRemessa = _StreamReader.ReadToEnd();
                    _StreamReader.Close();
                };
            }
            catch (IOException ex)
            {
                // Only an IOException during the read-back is caught. It comes back as text
                // starting with "FALHA!", so callers must check the result rather than expect an
                // exception.
                return "FALHA!" + ex.Message;
            }

            return sRemessa;
        }
    }

    /// <summary>
    /// Builds the lines of one batch from a debited bank account and a lot number. Controle_Lote is
    /// public so the caller can copy it into the batch trailer.
    /// </summary>
    internal class clsSispag_Seg
    {
        private clsConta_Bancaria myConta_Bancaria = null;
        private int myNumero_Lote = 0;
        public int Controle_Lote = 0;

        public clsSispag_Seg(clsConta_Bancaria objConta_Bancaria, int Numero_Lote)
        {
            myConta_Bancaria = objConta_Bancaria; myNumero_Lote = Numero_Lote;
            Controle_Lote = Numero_Lote;
        }

        public string Header_Arquivo(clsTitulo_Pagar objTitulo)
        {
            clsHeader_Arquivo objHeader = new clsHeader_Arquivo();

            objHeader.Controle_Codigo_Lote = 0;
            objHeader.Versao_Layout = "080";
            objHeader.Tipo_Inscricao = clsTipos_Enum.eTipo_Inscricao.CNPJ;
            objHeader.Cnpj = objTitulo.Filial.CNPJ;
            // The agency drops its last character before CALTARIX_Pegar_Numeros, while the account
            // number goes through CALTARIX_Pegar_Numeros first and then loses its last character.
            // An empty agency makes Substring throw.
            objHeader.Numero_Agencia_Debitada = myConta_Bancaria.Agencia.Substring(0,myConta_Bancaria.Agencia.Length-1).CALTARIX_Pegar_Numeros();
            objHeader.Numero_CC_Debitada = myConta_Bancaria.Numero.CALTARIX_Pegar_Numeros().Substring(0, myConta_Bancaria.Numero.CALTARIX_Pegar_Numeros().Length-1);
            objHeader.DAC_CC_Debitada = "0";
            objHeader.Nome_Empresa = objTitulo.Filial.Razao_Social.ToUpper();
            objHeader.Nome_Banco = myConta_Bancaria.Banco.Nome.ToUpper();
            objHeader.Arquivo_Codigo = clsTipos_Enum.eTipo_Arquivo.Arquivo_Remessa;
            // Hora_Geracao is formatted from Data_Geracao, so the date and the time come from the
            // same clock reading.
            objHeader.Data_Geracao = System.DateTime.Now;
            objHeader.Hora_Geracao = objHeader.Data_Geracao.ToString("HHmmss");
            objHeader.Unidade_Densidade_Arquivo = "0";

            return objHeader.ToString();
        }

        public string Segmento_J_Header(clsTitulo_Pagar objTitulo)
        {
            clsSegmento_J_Header objSegmento_J_Header = new clsSegmento_J_Header();
            objSegmento_J_Header.Controle_Codigo_Lote = Controle_Lote;
            objSegmento_J_Header.Controle_Tipo_Registro = "1";
            objSegmento_J_Header.Tipo_Pagamento = clsTipos_Enum.eTipo_Pagamento.FORNECEDORES;

            // A carrier bank with the same Codigo as the debited account's bank gives Boleto_Itau.
            // A different or missing carrier bank gives Boleto_Outros_Bancos.
            if (objTitulo.Banco_Portador != null)
            {
                if (objTitulo.Banco_Portador.Codigo == myConta_Bancaria.Banco.Codigo)
                    objSegmento_J_Header.Forma_Pagamento = clsTipos_Enum.eForma_Pagamento.Boleto_Itau;
                else
                    objSegmento_J_Header.Forma_Pagamento = clsTipos_Enum.eForma_Pagamento.Boleto_Outros_Bancos;
            }
            else
            {
                objSegmento_J_Header.Forma_Pagamento = clsTipos_Enum.eForma_Pagamento.Boleto_Outros_Bancos;
            }

            objSegmento_J_Header.Versao_Lote = "030";
            objSegmento_J_Header.Tipo_Inscricao = clsTipos_Enum.eTipo_Inscricao.CNPJ;
            objSegmento_J_Header.IE = objTitulo.Filial.CNPJ;
            // Agency and account are derived the same way as in Header_Arquivo, so both headers
            // carry matching values.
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

        public string Segmento_J(clsTitulo_Pagar objTitulo, int Numero_Registro)
        {
            clsSegmento_J objSegmento_J = new clsSegmento_J();
            objSegmento_J.Controle_Codigo_Lote = Controle_Lote;
            objSegmento_J.Codigo_Segmento = "J";
            objSegmento_J.Controle_Tipo_Registro = "3";
            objSegmento_J.Numero_Registro = Numero_Registro;
            objSegmento_J.Tipo_Movimento = clsTipos_Enum.eTipo_Movimento.Inclusao_de_pagamento;
            objSegmento_J.Barras_Codigo_Barras_Favorecido = objTitulo.SISPAG.Codigo_Barra;
            // Fields are cut from the barcode by position: currency at index 3, check digit at 4,
            // due-date factor at 5 to 8, value at 9 to 18 and free field at 19 to 43. Codigo_Barra
            // therefore needs at least 44 characters.
            objSegmento_J.Barras_Moeda = objTitulo.SISPAG.Codigo_Barra.Substring(3,1);
            objSegmento_J.Barras_DV = objTitulo.SISPAG.Codigo_Barra.Substring(4,1);
            objSegmento_J.Barras_Fator_Vencimento = objTitulo.SISPAG.Codigo_Barra.Substring(5, 4);
            // The ten value digits become 8 integer and 2 decimal digits joined by a dot. For
            // example, "0000012345" gives "00000123.45". Convert.ToDecimal parses this string with
            // the invariant culture.
            objSegmento_J.Barras_Valor_Codigo_Barras = System.Convert.ToDecimal(objTitulo.SISPAG.Codigo_Barra.Substring(9, 8) + "." + objTitulo.SISPAG.Codigo_Barra.Substring(17, 2), System.Globalization.CultureInfo.InvariantCulture);
            objSegmento_J.Barras_Campo_Livre = objTitulo.SISPAG.Codigo_Barra.Substring(19, 25);
            objSegmento_J.Nome_Favorecido = objTitulo.Fornecedor.Razao_Social.ToUpper();
            objSegmento_J.Data_Vencimengto = objTitulo.Vencimento_Atual;
            objSegmento_J.Valor_Titulo = objTitulo.Valor_Emissao;
            objSegmento_J.Valor_Desconto = objTitulo.SISPAG.Valor_Desconto;
            objSegmento_J.Valor_Ascrecimo = objTitulo.SISPAG.Valor_Acrescimo;
            // The payment date is the scheduled date from the SISPAG data, not the due date set
            // above.
            objSegmento_J.Data_Pagamento = objTitulo.SISPAG.Pagamento_Agendado;
            objSegmento_J.Valor_Pagamento = objTitulo.Valor_Liquido;
            objSegmento_J.Seu_Numero = objTitulo.Documento;

            return objSegmento_J.ToString();
        }

        public string Segmento_J52(clsTitulo_Pagar objTitulo, int Numero_Registro)
        {
            clsSegmento_J52 objSegmento_J52 = new clsSegmento_J52();
            objSegmento_J52.Controle_Codigo_Lote = Controle_Lote;
            objSegmento_J52.Controle_Tipo_Registro = "3";
            objSegmento_J52.Numero_Registro = Numero_Registro;
            objSegmento_J52.Tipo_Movimento = clsTipos_Enum.eTipo_Movimento.Inclusao_de_pagamento;
            objSegmento_J52.Codigo_Identificacao_Registro = "52";
            // J52 names the paying branch as Sacado and the supplier as Cedente, both by CNPJ. The
            // guarantor slot gets type NAO, fifteen zeros and an empty name.
            objSegmento_J52.Sacado_Tipo_Inscricao = clsTipos_Enum.eTipo_Inscricao.CNPJ;
            objSegmento_J52.Sacado_IE = objTitulo.Filial.CNPJ;
            objSegmento_J52.Sacado_Nome = objTitulo.Filial.Razao_Social.ToUpper();
            objSegmento_J52.Cedente_Tipo_Inscricao = clsTipos_Enum.eTipo_Inscricao.CNPJ;
            objSegmento_J52.Cedente_IE = objTitulo.Fornecedor.CNPJ;
            objSegmento_J52.Cedente_Nome = objTitulo.Fornecedor.Razao_Social.ToUpper();
            objSegmento_J52.Avalista_Tipo_Inscricao = clsTipos_Enum.eTipo_Inscricao.NAO;
            objSegmento_J52.Avalista_IE = "000000000000000";
            objSegmento_J52.Avalista_Nome = "";

            return objSegmento_J52.ToString();
        }

    }
}
