/*
 * Reads a bank return file laid out in 400-column lines into an Arquivo_Retorno. The first line is
 * treated as the header and supplies the account, company name and generation date. Each later
 * line whose record type is "1" becomes a Linha_Retorno through _Ler_Titulo, a "9" line marks the
 * trailer, and other types are skipped. Parse problems are recorded as warnings or observations,
 * not exceptions. The header identification is set only after the titles are read, because its
 * fallback uses their accounts.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BriveVan.Negocios.Financeiro.CNAB.Retorno
{
    internal static class Leitor_Retorno_Inter_400
    {
        internal const string cntBanco = "077";
        /// <summary>
        /// Lines with this code get the bank's reason text. Lines with the paid code below get
        /// their difference split into interest or discount.
        /// </summary>
        private const string cntOcorrencia_Erro = "03";
        private const string cntOcorrencia_Pago = "06";

        /// <summary>
        /// Needs at least one line, since listLinhas[0] is read unconditionally and an empty list
        /// throws.
        /// </summary>
        internal static void Ler(List<string> listLinhas, Arquivo_Retorno objArquivo)
        {
            /* Primeira linha: Header. */
            string sHeader = listLinhas[0];
            // Header date warnings are collected here and then appended to the file's Avisos.
            List<string> listAvisos = new List<string>();
            objArquivo.Header_Conta = Leitor_Retorno.Trecho(sHeader, 37, 9).Trim();
            objArquivo.Header_Conta_DV = Leitor_Retorno.Trecho(sHeader, 46, 1).Trim();
            objArquivo.Header_Nome_Empresa = Leitor_Retorno.Trecho(sHeader, 47, 30).Trim();
            objArquivo.Data_Geracao = Leitor_Retorno.Data(sHeader, 95, "ddMMyy", "Data de geração do arquivo", listAvisos);
            objArquivo.Avisos.AddRange(listAvisos);
            bool fTrailerEncontrado = false;
            // Starts at 1 to skip the header. The loop never breaks, so lines after a "9" are
            // still read.
            for (int iLinha = 1; iLinha < listLinhas.Count; iLinha++)
            {
                string sLinha = listLinhas[iLinha];
                string sTipo_Registro = Leitor_Retorno.Trecho(sLinha, 1, 1);
                if (sTipo_Registro == "9")
                {
                    fTrailerEncontrado = true;
                }
                else if (sTipo_Registro == "1")
                {
                    objArquivo.Linhas.Add(_Ler_Titulo(sLinha, iLinha + 1));
                }
            }

            /* Identificação da conta no header; se vier em branco, usa as contas dos títulos. */
            string sIdentificacao = Leitor_Retorno.Trecho(sHeader, 37, 10);
            // These are the same ten untrimmed characters as the account plus its check digit read
            // above.
            if (sIdentificacao.Trim().Length > 0)
            {
                objArquivo.Header_Identificacoes.Add(sIdentificacao);
            }
            else
            {
                // Falls back to the distinct non-empty accounts of the titles.
                objArquivo.Header_Identificacoes.AddRange(objArquivo.Linhas.Select(o => o.Conta).Where(o => o.Length > 0).Distinct());
            }

            // A missing trailer only adds a warning; the titles already read are kept.
            if (!fTrailerEncontrado)
            {
                objArquivo.Avisos.Add("O arquivo não tem o trailer (registro 9): pode estar incompleto.");
            }
        }

        private static Linha_Retorno _Ler_Titulo(string sLinha, int iNumero_Linha)
        {
            Linha_Retorno objLinha = new Linha_Retorno();
            // Aliases the line's own lists, so the helpers below write straight into them. A bad
            // due date becomes an observation rather than a warning.
            List<string> listAvisos = objLinha.Avisos;
            List<string> listObservacoes = objLinha.Observacoes;
            decimal valPago;

            objLinha.Numero_Linha = iNumero_Linha;
            objLinha.Texto = sLinha;
            // Left untrimmed, and it spans the same columns as Carteira, Agencia and Conta.
            objLinha.Identificacao_Conta = Leitor_Retorno.Trecho(sLinha, 18, 20);
            objLinha.Carteira = Leitor_Retorno.Trecho(sLinha, 21, 3).Trim();
            objLinha.Agencia = Leitor_Retorno.Trecho(sLinha, 24, 4).Trim();
            objLinha.Conta = Leitor_Retorno.Trecho(sLinha, 28, 10).Trim();
            objLinha.Identificacao_Empresa = Leitor_Retorno.Trecho(sLinha, 38, 25).Trim();
            objLinha.Nosso_Numero = Leitor_Retorno.Trecho(sLinha, 71, 11).Trim();
            objLinha.Codigo_Ocorrencia = Leitor_Retorno.Trecho(sLinha, 90, 2);
            objLinha.Data_Ocorrencia = Leitor_Retorno.Data(sLinha, 92, "ddMMyy", "Data da ocorrência", listAvisos);
            objLinha.Numero_Documento = Leitor_Retorno.Trecho(sLinha, 98, 10).Trim();
            objLinha.Vencimento = Leitor_Retorno.Data(sLinha, 119, "ddMMyy", "Vencimento", listObservacoes);
            objLinha.Valor_Titulo = Leitor_Retorno.Valor(sLinha, 125, 13, 2, "Valor do título", listAvisos);
            valPago = Leitor_Retorno.Valor(sLinha, 160, 13, 2, "Valor pago", listAvisos);
            objLinha.Data_Credito = Leitor_Retorno.Data(sLinha, 173, "ddMMyy", "Data do crédito", listAvisos);
            objLinha.Valor_Pago = valPago;
            // The credited value equals the paid value, since nothing is deducted here.
            objLinha.Valor_Creditado = valPago;
            // Example: title 100.00 and paid 102.50 gives Juros and Acrescimos of 2.50. Paid 95.00
            // gives Desconto of 5.00. Equal values set neither.
            if (objLinha.Codigo_Ocorrencia == cntOcorrencia_Pago && valPago > 0 && objLinha.Valor_Titulo > 0)
            {
                if (valPago > objLinha.Valor_Titulo)
                {
                    objLinha.Juros = valPago - objLinha.Valor_Titulo;
                    objLinha.Acrescimos = objLinha.Juros;
                }
                else if (valPago < objLinha.Valor_Titulo)
                {
                    objLinha.Desconto = objLinha.Valor_Titulo - valPago;
                }
            }
            if (objLinha.Codigo_Ocorrencia == cntOcorrencia_Erro)
            {
                string sMotivo = Leitor_Retorno.Trecho(sLinha, 241, 140).Trim();
                if (sMotivo.Length > 0)
                {
                    listObservacoes.Add("Motivo informado pelo banco: " + sMotivo);
                }
            }
            /* Ocorrência. */
            if (objLinha.Codigo_Ocorrencia.Length != 2 || objLinha.Codigo_Ocorrencia.Where(o => o < '0' || o > '9').Any())
            {
                // An invalid code matches neither comparison above, so it only adds this warning
                // and the line is still returned.
                listAvisos.Add(@"Código de ocorrência inválido (""" + objLinha.Codigo_Ocorrencia + @""").");
            }

            return objLinha;
        }
    }
}
