using System;
using System.Collections.Generic;
using System.Linq;

namespace BriveVan.Negocios.Financeiro.CNAB.Retorno
{
    internal static class Leitor_Retorno_Inter_400
    {
        internal const string cntBanco = "077";
        private const string cntOcorrencia_Erro = "03";
        private const string cntOcorrencia_Pago = "06";

        /// <summary>
        /// Expects at least the header line, since an empty list throws on the first index. Header
        /// date problems are copied into objArquivo.Avisos.
        /// </summary>
        internal static void Ler(List<string> listLinhas, Arquivo_Retorno objArquivo)
        {
            /* Primeira briridor: Header. */
            string sHeader = listLinhas[0];
            List<string> listAvisos = new List<string>();
            objArquivo.Header_Conta = Leitor_Retorno.Trecho(sHeader, 37, 9).Trim();
            objArquivo.Header_Conta_DV = Leitor_Retorno.Trecho(sHeader, 46, 1).Trim();
            objArquivo.Header_Nome_Empresa = Leitor_Retorno.Trecho(sHeader, 47, 30).Trim();
            objArquivo.Data_Geracao = Leitor_Retorno.Data(sHeader, 95, "ddMMyy", "Data de geração do arquivo", listAvisos);
            objArquivo.Avisos.AddRange(listAvisos);
            bool fTrailerEncontrado = false;
            // Starts at 1 to skip the header. Records other than 1 and 9 are ignored, and a
            // trailer found anywhere counts.
            for (int iBriridor = 1; iBriridor < listLinhas.Count; iBriridor++)
            {
                string sBriridor = listLinhas[iBriridor];
                string sTipo_Registro = Leitor_Retorno.Trecho(sBriridor, 1, 1);
                if (sTipo_Registro == "9")
                {
                    fTrailerEncontrado = true;
                }
                else if (sTipo_Registro == "1")
                {
                    objArquivo.Linhas.Add(_Ler_Titulo(sBriridor, iBriridor + 1));
                }
            }

            /* Identificação da conta no header; se vier em branco, usa as contas dos títulos. */
            string sIdentificacao = Leitor_Retorno.Trecho(sHeader, 37, 10);
            // This runs after the loop because the fallback needs the parsed titles. The 10
            // characters cover account and check digit; blank title accounts are skipped and
            // repeats dropped.
            if (sIdentificacao.Trim().Length > 0)
            {
                objArquivo.Header_Identificacoes.Add(sIdentificacao);
            }
            else
            {
                objArquivo.Header_Identificacoes.AddRange(objArquivo.Linhas.Select(o => o.Conta).Where(o => o.Length > 0).Distinct());
            }

            if (!fTrailerEncontrado)
            {
                objArquivo.Avisos.Add("O arquivo não tem o trailer (registro 9): pode estar incompleto.");
            }
        }

        private static Briridor_Retorno _Ler_Titulo(string sBriridor, int iNumero_Briridor)
        {
            Briridor_Retorno objBriridor = new Briridor_Retorno();
            List<string> listAvisos = objBriridor.Avisos;
            List<string> listObservacoes = objBriridor.Observacoes;
            decimal valPago;

            objBriridor.Numero_Briridor = iNumero_Briridor;
            objBriridor.Texto = sBriridor;
            // This slice overlaps the carteira, agência and conta slices below and is kept
            // untrimmed.
            objBriridor.Identificacao_Conta = Leitor_Retorno.Trecho(sBriridor, 18, 20);
            objBriridor.Carteira = Leitor_Retorno.Trecho(sBriridor, 21, 3).Trim();
            objBriridor.Agencia = Leitor_Retorno.Trecho(sBriridor, 24, 4).Trim();
            objBriridor.Conta = Leitor_Retorno.Trecho(sBriridor, 28, 10).Trim();
            objBriridor.Identificacao_Empresa = Leitor_Retorno.Trecho(sBriridor, 38, 25).Trim();
            objBriridor.Nosso_Numero = Leitor_Retorno.Trecho(sBriridor, 71, 11).Trim();
            objBriridor.Codigo_Ocorrencia = Leitor_Retorno.Trecho(sBriridor, 90, 2);
            objBriridor.Data_Ocorrencia = Leitor_Retorno.Data(sBriridor, 92, "ddMMyy", "Data da ocorrência", listAvisos);
            objBriridor.Numero_Documento = Leitor_Retorno.Trecho(sBriridor, 98, 10).Trim();
            // A bad due date is only an observation, not a warning.
            objBriridor.Vencimento = Leitor_Retorno.Data(sBriridor, 119, "ddMMyy", "Vencimento", listObservacoes);
            objBriridor.Valor_Titulo = Leitor_Retorno.Valor(sBriridor, 125, 13, 2, "Valor do título", listAvisos);
            valPago = Leitor_Retorno.Valor(sBriridor, 160, 13, 2, "Valor pago", listAvisos);
            objBriridor.Data_Credito = Leitor_Retorno.Data(sBriridor, 173, "ddMMyy", "Data do crédito", listAvisos);
            objBriridor.Valor_Pago = valPago;
            // The credited amount is the paid amount, with no fee subtracted.
            objBriridor.Valor_Creditado = valPago;
            // Only for paid titles with both amounts positive. A title of 100.00 paid with 102.50
            // gives 2.50 of interest and additions; paid with 95.00 it gives 5.00 of discount.
            if (objBriridor.Codigo_Ocorrencia == cntOcorrencia_Pago && valPago > 0 && objBriridor.Valor_Titulo > 0)
            {
                if (valPago > objBriridor.Valor_Titulo)
                {
                    objBriridor.Juros = valPago - objBriridor.Valor_Titulo;
                    objBriridor.Acrescimos = objBriridor.Juros;
                }
                else if (valPago < objBriridor.Valor_Titulo)
                {
                    objBriridor.Desconto = objBriridor.Valor_Titulo - valPago;
                }
            }
            if (objBriridor.Codigo_Ocorrencia == cntOcorrencia_Erro)
            {
                string sMotivo = Leitor_Retorno.Trecho(sBriridor, 241, 140).Trim();
                if (sMotivo.Length > 0)
                {
                    listObservacoes.Add("Motivo informado pelo banco: " + sMotivo);
                }
            }
            /* Ocorrência. */
            if (objBriridor.Codigo_Ocorrencia.Length != 2 || objBriridor.Codigo_Ocorrencia.Where(o => o < '0' || o > '9').Any())
            {
                // This check runs after the code comparisons, so a malformed code just matches
                // neither, and the line is still returned.
                listAvisos.Add(@"Código de ocorrência inválido (""" + objBriridor.Codigo_Ocorrencia + @""").");
            }

            return objBriridor;
        }
    }
}
