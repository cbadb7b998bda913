/*
 * Builds an outgoing Sofisa CNAB 444 remittance text from a list of receivable titles, and parses
 * a returned file back into header, transaction and trailer objects. On the outgoing side,
 * Montar_Arquivo_Remessa reads per-account settings through clsParametro.Pegar, keyed by the bank
 * account's Pkey. It then writes one header line, one transaction line per title and a trailer,
 * numbering them with a single counter. On the incoming side, Montar_Classe_Retorno reads the file
 * line by line and dispatches on the first character to three private builders that cut fixed
 * zero-based column ranges. Those builders share the _Data_CNAB, _Valor_CNAB, _ToInt and _ToInt64
 * helpers, which turn blank or unparsable fields into zero or DateTime.MinValue instead of
 * throwing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using BriveVan.Objetos.Emissor_Titulo;
using BriveVan.Objetos.CNAB.BRADESCO.C240;
using BriveVan.Objetos.CNAB.BRADESCO.C240.Header_Lote;
using BriveVan.Objetos.CNAB.BRADESCO.C240.Trailer_Lote;
using BriveVan.Objetos.CNAB.BRADESCO.C240.Segmento_P;
using BriveVan.Objetos.CNAB.BRADESCO.C240.Segmento_Q;
using BriveVan.Objetos.CNAB.BRADESCO.C240.Segmento_R;
using CALTARIX;
using CALTARIXLib.Texto;
using System.IO;
using CALTARIX.Bancario.CNAB.Std.SOFISA.C444;

namespace BriveVan.Objetos.CNAB.SOFISA.C444
{
    public class clsCnab_Sofisa_444
    {

        #region Remessa

        /// <summary>
        /// Methodo responsável por montar o arquivo.
        /// </summary>
        /// <returns>Retorna string montada.</returns>
        public string Montar_Arquivo_Remessa(CALTARIX.ConexaoSqlClient objConexao, string sCaminho_Arquivo, List<clsTitulo_Receber> objTitulos, clsConta_Bancaria objContaBancario)
        {
            // The text is built in memory and returned. The header is filled from the first
            // title's branch, so objTitulos needs at least one element, otherwise objTitulos[0]
            // throws ArgumentOutOfRangeException. Header, titles and trailer take consecutive
            // sequence numbers from this one counter: with three titles the header gets 1, the
            // titles 2, 3 and 4, and the trailer 5.
            StringBuilder sbRemessa = new StringBuilder();
            int iNumero_Sequencial = 1;

            // Cria Header
            CALTARIX.Bancario.CNAB.Std.SOFISA.C444.clsRemessa_Header_Arquivo objHeader = new CALTARIX.Bancario.CNAB.Std.SOFISA.C444.clsRemessa_Header_Arquivo();
            // Every parameter lookup in this method passes the bank account Pkey as text, so each
            // account carries its own Sofisa settings. The company code read here is also copied
            // into every transaction record below.
            objHeader.Empresa_Codigo = clsParametro.Pegar(objConexao, "sofisa_444_CodigoEmpresa", objContaBancario.Pkey.ToString()).Valor;
            // Only the first title's branch name goes into the header, while each transaction
            // later takes the CNPJ of its own title's branch.
            objHeader.Empresa_Nome = objTitulos[0].Filial.Razao_Social;
            objHeader.Banco_Codigo = "637";
            objHeader.Banco_Nome = "BANCO SOFISA SA";
            objHeader.Arquivo_Data_Gravacao = objConexao.Pegar_Data_Servidor();
            objHeader.Numero_Sequencial = iNumero_Sequencial;

            sbRemessa.AppendLine(objHeader.ToString());

            // Registros dos títulos
            CALTARIX.Bancario.CNAB.Std.SOFISA.C444.clsTipos_Enum.eCodigo_Carteira eCarteira = (CALTARIX.Bancario.CNAB.Std.SOFISA.C444.clsTipos_Enum.eCodigo_Carteira)Convert.ToInt32(clsParametro.Pegar(objConexao, "sofisa_444_Carteira", objContaBancario.Pkey.ToString()).Valor);
            // The multa, protest and correspondent-bank codes are read once before the loop and
            // reused for every title. The carteira text above is converted with Convert.ToInt32
            // and cast to the enum, so any integer is accepted as an enum value.
            string sMulta_Codigo = clsParametro.Pegar(objConexao, "sofisa_444_MultaCodigo", objContaBancario.Pkey.ToString()).Valor;
            string sCodigo_Protesto = clsParametro.Pegar(objConexao, "sofisa_444_CodigoProtesto", objContaBancario.Pkey.ToString()).Valor;
            string sBanco_Correspondente = clsParametro.Pegar(objConexao, "sofisa_444_BancoCorrespondente", objContaBancario.Pkey.ToString()).Valor;
            // A blank setting falls back to "637", the same code the header uses, which selects
            // the direct-emission branch further down.
            if (string.IsNullOrWhiteSpace(sBanco_Correspondente))
                sBanco_Correspondente = "637";

            foreach (clsTitulo_Receber oTitulo in objTitulos)
            {
                CALTARIX.Bancario.CNAB.Std.SOFISA.C444.clsRemessa_Registro_Transacao objRegistroTransacao = new CALTARIX.Bancario.CNAB.Std.SOFISA.C444.clsRemessa_Registro_Transacao();
                objRegistroTransacao.Inscricao_Tipo = CALTARIX.Bancario.CNAB.Std.SOFISA.C444.clsTipos_Enum.eTipo_Inscricao_Transacao.CNPJ;
                objRegistroTransacao.Inscricao_Numero = oTitulo.Filial.CNPJ;
                objRegistroTransacao.Empresa_Codigo = objHeader.Empresa_Codigo;
                objRegistroTransacao.Uso_Empresa = oTitulo.Pkey;
                objRegistroTransacao.Nosso_Numero = oTitulo.Nosso_Numero;
                objRegistroTransacao.Carteira = eCarteira;
                objRegistroTransacao.Codigo_Ocorrencia = CALTARIX.Bancario.CNAB.Std.SOFISA.C444.clsTipos_Enum.eCodigo_Ocorrencia_Remessa.ENTRADA_DE_TITULO;
                // The document part of Seu_Numero prefers the own invoice number and falls back to
                // Documento. A parcel number above zero is padded to three digits, and anything
                // else becomes "001". Example: invoice "4512" and parcel 2 give "4512002".
                string sNumero_Documento = oTitulo.Nota_Fiscal_Propria != null && oTitulo.Nota_Fiscal_Propria.Numero != string.Empty ? oTitulo.Nota_Fiscal_Propria.Numero : oTitulo.Documento;
                string sNumero_Parcela = oTitulo.Numero_Parcela > 0 ? oTitulo.Numero_Parcela.ToString("000") : "001";
                objRegistroTransacao.Seu_Numero = sNumero_Documento + sNumero_Parcela;
                objRegistroTransacao.Vencimento = oTitulo.Vencimento_Original;
                objRegistroTransacao.Valor_Titulo = oTitulo.Valor_Emissao;

                // Preenche campos do Banco Correspondente
                if (sBanco_Correspondente == "637")
                {
                    // Banco Sofisa (Titulos emitidos diretamente pelo Sofisa)
                    objRegistroTransacao.Banco_Codigo = "637";
                    // For direct emission the correspondent Nosso Número field stays empty;
                    // otherwise the title's own Nosso_Numero is repeated there, so in that case it
                    // is sent in both fields.
                    objRegistroTransacao.Nosso_Numero_Banco_Correspondente = string.Empty; // (campo 95-107)
                }
                else
                {
                    // Banco Correspondente
                    objRegistroTransacao.Banco_Codigo = sBanco_Correspondente;
                    objRegistroTransacao.Nosso_Numero_Banco_Correspondente = oTitulo.Nosso_Numero; // (campo 95-107) Nosso Número do banco correspondente
                }

                // Aceite: A = Sim / N = Não
                objRegistroTransacao.Aceite = CALTARIX.Bancario.CNAB.Std.SOFISA.C444.clsTipos_Enum.eIdentificacao_Titulo.NAO_ACEITO;

                // Data Da Emissao da Duplicata
                objRegistroTransacao.Data_Emissao = oTitulo.Data_Emissao;
                // Valor do Juros Mora
                // Informe o percentual de juros de 1 dia de atraso.
                
                string sJuros = clsParametro.Pegar(objConexao, "sofisa_444_JurosMoraPercentual", objContaBancario.Pkey.ToString()).Valor;
                // The daily interest is sent as an amount, not a rate: the percentage setting is
                // applied to the issue value. Example: value 1000.00 and setting "0.5" give 5.00.
                // The setting is parsed with Convert.ToDecimal under the current culture and is
                // read again for each title.
                objRegistroTransacao.Juros_1_Dia = oTitulo.Valor_Emissao * Convert.ToDecimal(sJuros) / 100;
                // Multa
                // 0 ou Brancos - isento Multa
                // 1 - Valor
                // 2 - Percentual
                if (Convert.ToInt32(sMulta_Codigo) == 2) 
                { 
                    // Code 2 sends the configured percentage itself as Multa_Valor_Taxa, together
                    // with the configured day count.
                    objRegistroTransacao.Multa_Codigo = CALTARIX.Bancario.CNAB.Std.SOFISA.C444.clsTipos_Enum.eCodigo_Multa.PERCENTUAL;
                    objRegistroTransacao.Multa_Valor_Taxa = Convert.ToDecimal(clsParametro.Pegar(objConexao, "sofisa_444_MultaPercentual", objContaBancario.Pkey.ToString()).Valor);
                    objRegistroTransacao.Multa_Numero_Dias = Convert.ToInt32(clsParametro.Pegar(objConexao, "sofisa_444_MultaDias", objContaBancario.Pkey.ToString()).Valor);
                }
                else if (Convert.ToInt32(sMulta_Codigo) == 1)
                {
                    // Code 1 reuses the same percentage setting but converts it into an amount
                    // over the issue value, so a setting of 2 on 1000.00 sends 20.00. The days
                    // setting is read the same way as for code 2.
                    objRegistroTransacao.Multa_Codigo = CALTARIX.Bancario.CNAB.Std.SOFISA.C444.clsTipos_Enum.eCodigo_Multa.VALOR;
                    objRegistroTransacao.Multa_Valor_Taxa = oTitulo.Valor_Emissao * Convert.ToDecimal(clsParametro.Pegar(objConexao, "sofisa_444_MultaPercentual", objContaBancario.Pkey.ToString()).Valor) / 100;
                    objRegistroTransacao.Multa_Numero_Dias = Convert.ToInt32(clsParametro.Pegar(objConexao, "sofisa_444_MultaDias", objContaBancario.Pkey.ToString()).Valor);
                }
                else
                {
                    // Any code other than 1 or 2 marks the title exempt and zeroes both the amount
                    // and the day count.
                    objRegistroTransacao.Multa_Codigo = CALTARIX.Bancario.CNAB.Std.SOFISA.C444.clsTipos_Enum.eCodigo_Multa.ISENTO;
                    objRegistroTransacao.Multa_Valor_Taxa = decimal.Zero;
                    objRegistroTransacao.Multa_Numero_Dias = 0;
                }

                // Codigo_Protesto
                // 0 – Nao protestar
                // 1 – Protestar dias úteis
                // 2 – Protestar Dias Corridos

                // Prazo protestar
                // --> Obrigatório se Código_Protesto for 1 (Um) ou 2 (Dois)
                switch (Convert.ToInt32(sCodigo_Protesto))
                {
                    // Codes 1 and 2 are handled alike here; both only read the day count from the
                    // protest-days setting.
                    case 1:
                    case 2:
                        objRegistroTransacao.Prazo_Protesto = Convert.ToInt32(clsParametro.Pegar(objConexao, "sofisa_444_DiasProtesto", objContaBancario.Pkey.ToString()).Valor);
                        break;
                    default:
                        // Any other code writes "10" into Instrucao_1 and sends a zero protest
                        // term.
                        objRegistroTransacao.Instrucao_1 = "10";
                        objRegistroTransacao.Prazo_Protesto = 0;
                        break;
                }

                // Tipo de Sacado (Pessoa Sacado)
                objRegistroTransacao.Sacado_Inscricao_Tipo = (oTitulo.Cliente.Tipo_Pessoa == clsCliente.eTipo_Pessoa.Pessoa_Juridica ? CALTARIX.Bancario.CNAB.Std.SOFISA.C444.clsTipos_Enum.eTipo_Inscricao_Pessoa.CNPJ : CALTARIX.Bancario.CNAB.Std.SOFISA.C444.clsTipos_Enum.eTipo_Inscricao_Pessoa.CPF);
                // Only Pessoa_Juridica selects CNPJ; every other person type is sent as CPF with
                // the client's CPF number, which keeps the inscription type and number in step.
                objRegistroTransacao.Sacado_Inscricao_Numero = (oTitulo.Cliente.Tipo_Pessoa == clsCliente.eTipo_Pessoa.Pessoa_Juridica ? oTitulo.Cliente.CNPJ : oTitulo.Cliente.CPF);
                objRegistroTransacao.Sacado_Nome = oTitulo.Cliente.Razao_Social;
                // The payer address always comes from the client's billing address, including the
                // city name and state abbreviation.
                objRegistroTransacao.Sacado_Logradouro = oTitulo.Cliente.Endereco_Cobranca.Endereco_Completo;
                objRegistroTransacao.Sacado_Bairro = oTitulo.Cliente.Endereco_Cobranca.Bairro;
                objRegistroTransacao.Sacado_CEP = oTitulo.Cliente.Endereco_Cobranca.CEP;
                objRegistroTransacao.Sacado_Cidade = oTitulo.Cliente.Endereco_Cobranca.Cidade.Nome;
                objRegistroTransacao.Sacado_Estado = oTitulo.Cliente.Endereco_Cobranca.Cidade.UF.Sigla;
                objRegistroTransacao.Moeda = CALTARIX.Bancario.CNAB.Std.SOFISA.C444.clsTipos_Enum.eCodigo_Moeda.REAL;
                // Prefix increment, so the first title gets 2, right after the header's 1, and
                // each later title one more.
                objRegistroTransacao.Numero_Sequencial = ++iNumero_Sequencial;

                // Especie do Titulo (Modelo do documento)
                if (oTitulo.Nota_Fiscal_Propria != null && oTitulo.Nota_Fiscal_Propria.Numero != string.Empty)
                {
                    // The species and the 44-character key field depend on the model abbreviation
                    // of the invoice's fiscal series. The same invoice-present test as for
                    // Seu_Numero guards this block, so both fields follow the same choice of
                    // invoice.
                    string modeloSigla = oTitulo.Nota_Fiscal_Propria.Serie_Fiscal.Modelo.Sigla;
                    bool isModelo55 = modeloSigla == "NFE" || modeloSigla == "CFE";

                    // Mapeamento modelo fiscal -> espécie:
                    //   01 (Duplicata Mercantil) = NF-e / CF-e  → usa chave de acesso
                    //   12 (Nota de Cobrança)    = NFS-e / NF   → usa número da nota
                    //   99 (Outros)              = demais       → chave zerada
                    if (isModelo55)
                    {
                        objRegistroTransacao.Especie_Titulo = CALTARIX.Bancario.CNAB.Std.SOFISA.C444.clsTipos_Enum.eEspecie_Titulo.DUPLICATA_MERCANTIL;
                        // Chave de acesso (44 dígitos)
                        string chaveNFe = oTitulo.Nota_Fiscal_Propria.Nota_Fiscal_Eletronica?.Chave_Acesso?.Chave_Acesso;
                        // A missing electronic invoice or access key yields null through the
                        // null-conditional chain, and the field then falls back to 44 zeros
                        // instead of being left blank.
                        if (!string.IsNullOrWhiteSpace(chaveNFe))
                            objRegistroTransacao.Chave_NFe = chaveNFe;
                        else
                            objRegistroTransacao.Chave_NFe = string.Empty.PadLeft(44, '0');
                    }
                    else if (modeloSigla == "NFSE" || modeloSigla == "NF")
                    {
                        objRegistroTransacao.Especie_Titulo = CALTARIX.Bancario.CNAB.Std.SOFISA.C444.clsTipos_Enum.eEspecie_Titulo.NOTA_DE_COBRANCA;
                        // Usa o número da nota no lugar da chave
                        objRegistroTransacao.Chave_NFe = oTitulo.Nota_Fiscal_Propria.Numero.PadLeft(44, '0');
                    }
                    else
                    {
                        objRegistroTransacao.Especie_Titulo = CALTARIX.Bancario.CNAB.Std.SOFISA.C444.clsTipos_Enum.eEspecie_Titulo.OUTROS;
                        objRegistroTransacao.Chave_NFe = string.Empty.PadLeft(44, '0');
                    }
                }
                else
                {
                    // Titles without an own invoice number are sent as Duplicata Mercantil with a
                    // key field of 44 zeros.
                    objRegistroTransacao.Especie_Titulo = CALTARIX.Bancario.CNAB.Std.SOFISA.C444.clsTipos_Enum.eEspecie_Titulo.DUPLICATA_MERCANTIL;
                    objRegistroTransacao.Chave_NFe = string.Empty.PadLeft(44, '0');
                }

                sbRemessa.AppendLine(objRegistroTransacao.ToString());
            }

            // Trailer
            CALTARIX.Bancario.CNAB.Std.SOFISA.C444.clsRemessa_Trailer_Arquivo objTrailer = new CALTARIX.Bancario.CNAB.Std.SOFISA.C444.clsRemessa_Trailer_Arquivo();
            objTrailer.Numero_Sequencial = ++iNumero_Sequencial;
            // Append rather than AppendLine, so the returned text ends right after the trailer
            // with no final line break.
            sbRemessa.Append(objTrailer.ToString());

            return sbRemessa.ToString();
        }

        #endregion

        #region Retorno

        /// <summary>
        /// Metodo responsavel em montar classe de retorno do CNAB 444.
        /// </summary>
        public void Montar_Classe_Retorno(string sPath, CALTARIX.Bancario.CNAB.Std.SOFISA.C444.clsRetorno_Cnab objRetorno_Cnab)
        {
            // Lines are dispatched by their first character: "0" fills the header, "1" appends a
            // transaction to objRetorno_Cnab.Transacoes, and "9" fills the trailer. Any other type
            // is ignored, and a second header or trailer line overwrites the earlier one. Empty
            // lines are skipped. Every other line must be long enough for the columns its builder
            // cuts, because Substring throws ArgumentOutOfRangeException past the end of the line.
            using (StreamReader sr = new StreamReader(sPath))
            {
                while (sr.Peek() >= 0)
                {
                    string sLinha = sr.ReadLine();
                    if (sLinha.Length == 0) continue;

                    string sTipoRegistro = sLinha.Substring(0, 1);
                    if (sTipoRegistro == "0")
                    {
                        objRetorno_Cnab.Header_Arquivo = _Montar_Header_Arquivo(sLinha);
                    }
                    else if (sTipoRegistro == "1")
                    {
                        objRetorno_Cnab.Transacoes.Add(_Montar_Registro_Transacao(sLinha));
                    }
                    else if (sTipoRegistro == "9")
                    {
                        objRetorno_Cnab.Trailer_Arquivo = _Montar_Trailer_Arquivo(sLinha);
                    }
                }
            }
        }

        private CALTARIX.Bancario.CNAB.Std.SOFISA.C444.clsRetorno_Header_Arquivo _Montar_Header_Arquivo(string sLinha)
        {
            CALTARIX.Bancario.CNAB.Std.SOFISA.C444.clsRetorno_Header_Arquivo objHeader = new CALTARIX.Bancario.CNAB.Std.SOFISA.C444.clsRetorno_Header_Arquivo();

            // Offsets are zero-based: Substring(26, 20) covers positions 27 to 46 when counted
            // from 1.
            objHeader.Empresa_Codigo = sLinha.Substring(26, 20).Trim();
            objHeader.Empresa_Nome = sLinha.Substring(46, 30).Trim();
            objHeader.Banco_Codigo = sLinha.Substring(76, 3).Trim();
            objHeader.Banco_Nome = sLinha.Substring(79, 15).Trim();
            // A date field of only zeros is skipped, leaving Arquivo_Data_Gravacao as the object
            // was constructed.
            if (sLinha.Substring(94, 6).Trim(new char[] { '0' }) != string.Empty)
                objHeader.Arquivo_Data_Gravacao = _Data_CNAB(sLinha.Substring(94, 6));
            objHeader.Arquivo_Densidade = _ToInt(sLinha.Substring(100, 5));
            objHeader.Arquivo_Unidade_Densidade = sLinha.Substring(105, 3).Trim();
            objHeader.Arquivo_Numero_Sequencial = _ToInt(sLinha.Substring(108, 5));
            // Reads positions 395 to 400, so a header line needs at least 400 characters;
            // transaction and trailer lines read the same range.
            objHeader.Numero_Sequencial = _ToInt(sLinha.Substring(394, 6));

            return objHeader;
        }

        private CALTARIX.Bancario.CNAB.Std.SOFISA.C444.clsRetorno_Registro_Transacao _Montar_Registro_Transacao(string sLinha)
        {
            CALTARIX.Bancario.CNAB.Std.SOFISA.C444.clsRetorno_Registro_Transacao objTransacao = new CALTARIX.Bancario.CNAB.Std.SOFISA.C444.clsRetorno_Registro_Transacao();

            // Numeric codes are parsed with _ToInt and cast straight to the library enums. Unknown
            // codes therefore become undefined enum values, and a blank or non-numeric field
            // becomes 0, without any exception.
            objTransacao.Inscricao_Tipo = (CALTARIX.Bancario.CNAB.Std.SOFISA.C444.clsTipos_Enum.eTipo_Inscricao_Pessoa)_ToInt(sLinha.Substring(1, 2));
            objTransacao.Inscricao_Numero = sLinha.Substring(3, 14).Trim();
            objTransacao.Empresa_Codigo = sLinha.Substring(17, 20).Trim();
            objTransacao.Uso_Empresa = sLinha.Substring(37, 25).Trim();
            objTransacao.Nosso_Numero = sLinha.Substring(62, 11).Trim();
            objTransacao.Carteira = (CALTARIX.Bancario.CNAB.Std.SOFISA.C444.clsTipos_Enum.eCodigo_Carteira_Retorno)_ToInt(sLinha.Substring(82, 3));
            objTransacao.Nosso_Numero_Correspondente = sLinha.Substring(94, 13).Trim();
            objTransacao.Carteira_Codigo = sLinha.Substring(107, 1);
            objTransacao.Codigo_Ocorrencia = (CALTARIX.Bancario.CNAB.Std.SOFISA.C444.clsTipos_Enum.eCodigo_Ocorrencia_Retorno)_ToInt(sLinha.Substring(108, 2));
            // Occurrence and due dates go through _Data_CNAB without a zero check, so all-zero
            // fields become DateTime.MinValue. Data_Gravacao_Credito is different: for all zeros
            // it is left unset.
            objTransacao.Data_Ocorrencia = _Data_CNAB(sLinha.Substring(110, 6));
            objTransacao.Seu_Numero = sLinha.Substring(116, 10).Trim();
            objTransacao.Vencimento = _Data_CNAB(sLinha.Substring(146, 6));
            // Money fields are 13 digits with two implied decimals, converted by _Valor_CNAB.
            objTransacao.Valor_Titulo = _Valor_CNAB(sLinha.Substring(152, 13));
            objTransacao.Banco_Codigo = sLinha.Substring(165, 3).Trim();
            objTransacao.Agencia_Cobradora = sLinha.Substring(168, 4).Trim();
            objTransacao.Agencia_Cobradora_DAC = sLinha.Substring(172, 1);
            objTransacao.Especie_Titulo = (CALTARIX.Bancario.CNAB.Std.SOFISA.C444.clsTipos_Enum.eEspecie_Titulo)_ToInt(sLinha.Substring(173, 2));
            objTransacao.Tarifa_Cobranca = _Valor_CNAB(sLinha.Substring(175, 13));
            objTransacao.Valor_IOF = _Valor_CNAB(sLinha.Substring(214, 13));
            objTransacao.Valor_Abatimento = _Valor_CNAB(sLinha.Substring(227, 13));
            objTransacao.Valor_Desconto = _Valor_CNAB(sLinha.Substring(240, 13));
            objTransacao.Valor_Pago = _Valor_CNAB(sLinha.Substring(253, 13));
            objTransacao.Juros_Mora_Multa = _Valor_CNAB(sLinha.Substring(266, 13));
            objTransacao.Moeda = (CALTARIX.Bancario.CNAB.Std.SOFISA.C444.clsTipos_Enum.eCodigo_Moeda)_ToInt(sLinha.Substring(376, 1));
            // The four error codes are consecutive two-character fields starting at position 378,
            // kept as trimmed text.
            objTransacao.Codigo_Erro_1 = sLinha.Substring(377, 2).Trim();
            objTransacao.Codigo_Erro_2 = sLinha.Substring(379, 2).Trim();
            objTransacao.Codigo_Erro_3 = sLinha.Substring(381, 2).Trim();
            objTransacao.Codigo_Erro_4 = sLinha.Substring(383, 2).Trim();
            if (sLinha.Substring(385, 6).Trim(new char[] { '0' }) != string.Empty)
                objTransacao.Data_Gravacao_Credito = _Data_CNAB(sLinha.Substring(385, 6));
            objTransacao.Numero_Sequencial = _ToInt(sLinha.Substring(394, 6));

            return objTransacao;
        }

        private CALTARIX.Bancario.CNAB.Std.SOFISA.C444.clsRetorno_Trailer_Arquivo _Montar_Trailer_Arquivo(string sLinha)
        {
            CALTARIX.Bancario.CNAB.Std.SOFISA.C444.clsRetorno_Trailer_Arquivo objTrailer = new CALTARIX.Bancario.CNAB.Std.SOFISA.C444.clsRetorno_Trailer_Arquivo();

            // The trailer keeps only the bank code at positions 5 to 7 and its sequence number.
            objTrailer.Banco_Codigo = sLinha.Substring(4, 3).Trim();
            objTrailer.Numero_Sequencial = _ToInt(sLinha.Substring(394, 6));

            return objTrailer;
        }

        private DateTime _Data_CNAB(string sData_ddMMyy)
        {
            // Blank input or a field of only zeros means no date and returns DateTime.MinValue.
            if (string.IsNullOrWhiteSpace(sData_ddMMyy) || sData_ddMMyy.Trim(new char[] { '0' }) == string.Empty)
                return DateTime.MinValue;

            try
            {
                // Day comes from characters 0-1, month from 2-3, and the year is 2000 plus
                // characters 4-5, so a two-digit year of 99 becomes 2099 and years before 2000
                // cannot come out. Values that form no real date, such as month 13, make the
                // DateTime constructor throw, and the catch returns DateTime.MinValue. Non-digit
                // characters and inputs shorter than six characters end the same way.
                int iDia = Convert.ToInt32(sData_ddMMyy.Substring(0, 2));
                int iMes = Convert.ToInt32(sData_ddMMyy.Substring(2, 2));
                int iAno = 2000 + Convert.ToInt32(sData_ddMMyy.Substring(4, 2));
                return new DateTime(iAno, iMes, iDia);
            }
            catch
            {
                return DateTime.MinValue;
            }
        }

        private decimal _Valor_CNAB(string sValor)
        {
            // The last two digits are cents: "0000000012345" gives 12345 / 100 = 123.45. The
            // digits go through _ToInt64 because 13 digits can exceed the range of int, and a
            // non-numeric field ends up as zero.
            if (string.IsNullOrWhiteSpace(sValor))
                return decimal.Zero;

            return Convert.ToDecimal(_ToInt64(sValor)) / 100;
        }

        private int _ToInt(string sValor)
        {
            // Blank or unparsable text returns 0 instead of throwing, and surrounding spaces are
            // trimmed before int.TryParse.
            if (string.IsNullOrWhiteSpace(sValor))
                return 0;

            int iResultado;
            return int.TryParse(sValor.Trim(), out iResultado) ? iResultado : 0;
        }

        private long _ToInt64(string sValor)
        {
            // Same rules as _ToInt but with long, for fields too wide for int.
            if (string.IsNullOrWhiteSpace(sValor))
                return 0;

            long lResultado;
            return long.TryParse(sValor.Trim(), out lResultado) ? lResultado : 0;
        }

        #endregion
    }
}
