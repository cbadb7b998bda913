/*
 * Builds the text of a remittance file from receivable titles, and parses the detail lines of a
 * return file into clsRegistro_Retorno objects. Montar_Arquivo_Remessa emits one header, then for
 * each title a detail record that may be followed by an invoice record, then a trailer, and
 * numbers them all through one running counter. Montar_Classe_Retorno reads a return file line by
 * line. It hands each line whose first character is "1" to _Montar_Detalhe, which cuts fields from
 * fixed offsets.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using CALTARIX;
using CALTARIX.Bancario.CNAB.Std.INTER.C400;
using CALTARIX.Extensions;

namespace BriveVan.Objetos.CNAB.INTER.C400
{
    public class clsCnab_Inter_400
    {
        /// <summary>
        /// Returns the file content as a string. objTitulos must hold at least one title, because
        /// the header takes the company name from objTitulos[0]; an empty list throws.
        /// </summary>
        public string Montar_Arquivo_Remessa(ConexaoSqlClient objConexao, string sCaminho_Arquivo, List<clsTitulo_Receber> objTitulos, clsConta_Bancaria objContaBancario)
        {
            // Starts at 1, so each _Cont += 1 gives the next record number, beginning at 2 after
            // the header. For example, a title with an NFE invoice followed by a title without one
            // gives detail 2, invoice 3, detail 4 and trailer 5.
            int _Cont = 1;
            StringBuilder _StringBuilder = new StringBuilder();


            clsRegistro_Header objRegistro_Header = new clsRegistro_Header();
            // The transmission code is a parameter looked up by the bank account's Pkey, and each
            // detail record below copies it.
            objRegistro_Header.Codigo_Empresa = clsParametro.Pegar(objConexao, "Day_400_CodTransmissao", objContaBancario.Pkey.ToString()).Valor;
            objRegistro_Header.Nome_Empresa = objTitulos[0].Filial.Razao_Social;
            objRegistro_Header.Data_Gravacao = objConexao.Pegar_Data_Servidor();
            _StringBuilder.AppendLine(objRegistro_Header.ToString());

            foreach (clsTitulo_Receber objTitulo in objTitulos)
            {
                clsRegistro_Detalhe objRegistro_Detalhe = new clsRegistro_Detalhe();
                objRegistro_Detalhe.Codigo_Empresa = objRegistro_Header.Codigo_Empresa;
                objRegistro_Detalhe.Numero_Inscricao = objTitulo.Filial.CNPJ;
                objRegistro_Detalhe.Uso_Empresa_1 = objTitulo.Pkey;
                objRegistro_Detalhe.Nosso_Numero = objTitulo.Nosso_Numero;
                objRegistro_Detalhe.Codigo_Ocorrencia = clsTipos_Enum.eCodigo_Ocorrencia.Solicitacao_Entrada;
                // Takes ten characters starting at index 2 of Documento, so Documento needs at
                // least 12 characters or Substring throws.
                objRegistro_Detalhe.Seu_Numero = objTitulo.Documento.Substring(2, 10);
                objRegistro_Detalhe.Vencimento = objTitulo.Vencimento_Atual;
                objRegistro_Detalhe.Valor_Titulo = objTitulo.Valor_Emissao;
                // Any client type other than legal entity is sent as a CPF holder.
                if (objTitulo.Cliente.Tipo_Pessoa == clsCliente.eTipo_Pessoa.Pessoa_Juridica)
                {
                    objRegistro_Detalhe.Sacado_Tipo_Inscricao = clsTipos_Enum.eTipo_Inscricao_Sacado.Pessoa_Juridica_CNPJ;
                    objRegistro_Detalhe.Sacado_Numero_Inscricao = objTitulo.Cliente.CNPJ;
                }
                else
                {
                    objRegistro_Detalhe.Sacado_Tipo_Inscricao = clsTipos_Enum.eTipo_Inscricao_Sacado.Pessoa_Fisica_CPF;
                    objRegistro_Detalhe.Sacado_Numero_Inscricao = objTitulo.Cliente.CPF;
                }
                objRegistro_Detalhe.Sacado_Nome = objTitulo.Cliente.Razao_Social;
                objRegistro_Detalhe.Numero_Sequencial = _Cont += 1;


                #region Preenchimento da Nota Fiscal

                clsRegistro_Nfe objRegistro_Nfe = new clsRegistro_Nfe();
                // A missing invoice, or one whose number is an empty string, makes the title go
                // out as a Duplicata with no invoice record.
                if (objTitulo.Nota_Fiscal_Propria != null && objTitulo.Nota_Fiscal_Propria.Numero != string.Empty)
                {
                    // Only the NFE and CFE models produce the extra invoice record. It is written
                    // right after its detail record and takes the sequence number after the
                    // detail's.
                    if (objTitulo.Nota_Fiscal_Propria.Serie_Fiscal.Modelo.Sigla == "NFE" || objTitulo.Nota_Fiscal_Propria.Serie_Fiscal.Modelo.Sigla == "CFE")
                    {
                        objRegistro_Nfe.Numero_Nfe = objTitulo.Nota_Fiscal_Propria.Numero;
                        objRegistro_Nfe.Valor_Nota = objTitulo.Nota_Fiscal_Propria.Total_Nota;
                        objRegistro_Nfe.Data_Emissao = objTitulo.Nota_Fiscal_Propria.Data_Emissao;
                        objRegistro_Nfe.Valor_Titulo = objTitulo.Valor_Emissao;
                        // The access key is optional; without it, Chave_Acesso_Nfe is not assigned
                        // here.
                        if (objTitulo.Nota_Fiscal_Propria.Nota_Fiscal_Eletronica != null && objTitulo.Nota_Fiscal_Propria.Nota_Fiscal_Eletronica.Chave_Acesso != null)
                            objRegistro_Nfe.Chave_Acesso_Nfe = objTitulo.Nota_Fiscal_Propria.Nota_Fiscal_Eletronica.Chave_Acesso.Chave_Acesso;
                        objRegistro_Nfe.Numero_Sequencial = _Cont += 1;

                        objRegistro_Detalhe.Especie = clsTipos_Enum.eEspecie_Titulo.NormalNFEF;

                        _StringBuilder.AppendLine(objRegistro_Detalhe.ToString());
                        _StringBuilder.AppendLine(objRegistro_Nfe.ToString());
                    }
                    else
                    {
                        // Other models emit only the detail record: NFSE and NF map to
                        // NormalNFFatura, and any other model maps to Duplicata.
                        if (objTitulo.Nota_Fiscal_Propria.Serie_Fiscal.Modelo.Sigla == "NFSE" || objTitulo.Nota_Fiscal_Propria.Serie_Fiscal.Modelo.Sigla == "NF")
                            objRegistro_Detalhe.Especie = clsTipos_Enum.eEspecie_Titulo.NormalNFFatura;
                        else
                            objRegistro_Detalhe.Especie = clsTipos_Enum.eEspecie_Titulo.Duplicata;

                        _StringBuilder.AppendLine(objRegistro_Detalhe.ToString());
                    }
                }
                else
                {
                    objRegistro_Detalhe.Especie = clsTipos_Enum.eEspecie_Titulo.Duplicata;

                    _StringBuilder.AppendLine(objRegistro_Detalhe.ToString());
                }

                #endregion
            }

            clsRegistro_Trailler objRegistro_Trailler = new clsRegistro_Trailler();
            // The trailer takes the number after the last record. It is appended without a line
            // break, so the text has no trailing newline.
            objRegistro_Trailler.Numero_Sequencial = _Cont += 1;
            _StringBuilder.Append(objRegistro_Trailler.ToString());

            return _StringBuilder.ToString();
        }

        /// <summary>
        /// Adds the parsed records to the caller's objDetalhes list. Only lines starting with "1"
        /// produce entries. Every line needs at least eight characters, because the characters at
        /// indexes 0 and 7 are read.
        /// </summary>
        public void Montar_Classe_Retorno(string sPath, List<clsRegistro_Retorno> objDetalhes)
        {
            using (StreamReader _StreamReader = new StreamReader(sPath))
            {

                // Peek returns -1 at the end of the stream, which ends the loop.
                while (_StreamReader.Peek() >= 0)
                {
                    string sLinha_Retorno = _StreamReader.ReadLine();

                    if (sLinha_Retorno.Substring(0, 1) == "0")
                    {
                    }


                    if (sLinha_Retorno.Substring(0, 1) == "1")
                    {
                        objDetalhes.Add(_Montar_Detalhe(sLinha_Retorno));
                    }

                    if (sLinha_Retorno.Substring(7, 1) == "9")
                    {
                    }

                };
            }

        }

        /// <summary>
        /// Maps one detail line by fixed zero-based offsets. The line needs at least 279
        /// characters, because the last field read ends at index 278.
        /// </summary>
        private clsRegistro_Retorno _Montar_Detalhe(string sLinha_Retorno)
        {
            clsRegistro_Retorno objDetalhe = new clsRegistro_Retorno();
            // Reads offsets 110–115 as ddMMyy, whatever the current culture; a blank or zero date
            // leaves the field unset.
            System.DateTime dtCredito;
            if (System.DateTime.TryParseExact(sLinha_Retorno.Substring(110, 6), "ddMMyy", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out dtCredito))
                objDetalhe.Data_Credito                      = dtCredito;
            objDetalhe.Documento                             = (sLinha_Retorno.Substring(116, 10)).Trim();
            objDetalhe.ID_Titulo                             = (sLinha_Retorno.Substring(37, 25)).Trim();
            // Each money field is 11 integer digits and 2 decimal digits joined with a comma
            // before CALTARIX_ToDecimal; for example, "00000001234" and "56" become
            // "00000001234,56".
            objDetalhe.Valor_Titulo                          = ((sLinha_Retorno.Substring(152, 11) + "," + sLinha_Retorno.Substring(163, 2)).CALTARIX_ToDecimal());
            // Banco_Retorno and Ocorrencia are both filled from the same two characters at offset
            // 108.
            objDetalhe.Banco_Retorno                         = (sLinha_Retorno.Substring(108, 2)).Trim();
            objDetalhe.Ocorrencia                            = (sLinha_Retorno.Substring(108, 2)).Trim();
            objDetalhe.Valor_Pago                            = ((sLinha_Retorno.Substring(253, 11) + "," + sLinha_Retorno.Substring(264, 2)).CALTARIX_ToDecimal());
            objDetalhe.Valor_Acrescimo                       = ((sLinha_Retorno.Substring(266, 11) + "," + sLinha_Retorno.Substring(277, 2)).CALTARIX_ToDecimal());
            // Abatimento and outras despesas are not read from the line and are set to zero.
            objDetalhe.Valor_Abatimento                      = 0;
            objDetalhe.Valor_Desconto                        = ((sLinha_Retorno.Substring(240, 11) + "," + sLinha_Retorno.Substring(251, 2)).CALTARIX_ToDecimal());
            objDetalhe.Valor_Outras_Despesas                 = 0;
            objDetalhe.Nosso_Numero                          = (sLinha_Retorno.Substring(62, 8)).Trim();

            return objDetalhe;
        }
    }
}
