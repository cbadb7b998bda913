using System;
using System.IO;
using System.Text;
using System.Collections.Generic;
using CALTARIX;
using CALTARIX.Bancario;
using CALTARIX.Bancario.CNAB;
using CALTARIX.Bancario.CNAB.Std;

using CALTARIX.Extensions;

using EBanco = CALTARIX.Bancario.CNAB.Std;

using CALTARIX.Bancario.CNAB.Std.ITAU;

using CALTARIX.Bancario.CNAB.Std.ITAU.SISPAG.C240;

namespace BriveVan.Objetos.CNAB.ITAU.SISPAG.C240
{
    /// <summary>
    /// Classe responsavel por montar o arquivo de pagamento de fornecedores, SISPAG ITAU
    /// </summary>
    public class clsSispag_Arquivo
    {
        #region METODOS PUBLICOS

        /// <summary>
        /// Metodo para montar o arquivo de pagamento SISPAG
        /// </summary>
        /// <param name="objConexao">Banco de dados</param>
        /// <param name="sCaminho_Arquivo">Caminho do arquivo a ser salvo</param>
        /// <param name="objTitulos">Titulos para gerar o pagamento</param>
        /// <param name="objContaBancario">Conta bancaria do pagamento</param>
        /// <param name="iCodigoLote">Numero do lote a ser gerado o arquivo</param>
        /// <returns>Retorno o arquivo gerado para ser enviado a Itau</returns>
        public string Montar_Arquivo_Remessa(ConexaoSqlClient objConexao, string sCaminho_Arquivo, List<clsTitulo_Pagar> objTitulos, clsConta_Bancaria objContaBancario, int iCodigoLote)
        {
            // One lot header, a J and a J52 record per title, and one lot trailer. With 3 titles
            // this gives 8 records.
            int iQtd_Segmento = 1 + (objTitulos.Count * 2) + 1;
            // Adds the file header and file trailer to the lot count. With 3 titles this gives 10.
            int iQtd_Registro = 1 + iQtd_Segmento + 1;
            int iQtd_Lote = 1;

            decimal vTotal_Valor_Lote;
            vTotal_Valor_Lote = 0m;

            StreamWriter sw_SISPAG = new StreamWriter(sCaminho_Arquivo);
            StringBuilder sSB = new StringBuilder();

            BriveVan.Objetos.CNAB.ITAU.SISPAG.C240.clsSispag_Seg objSpsag = new BriveVan.Objetos.CNAB.ITAU.SISPAG.C240.clsSispag_Seg(objContaBancario, iCodigoLote);
            // The file header and lot header take company and address data from the first title
            // only. An empty list throws here.
            sw_SISPAG.WriteLine(objSpsag.Header_Arquivo(objTitulos[0]));
            sSB.AppendLine(objSpsag.Header_Arquivo(objTitulos[0]));

            sw_SISPAG.WriteLine(objSpsag.Segmento_J_Header(objTitulos[0]));
            sSB.AppendLine(objSpsag.Segmento_J_Header(objTitulos[0]));

            int i;
            i = 0;
            foreach (var objTitulo in objTitulos)
            {
                // The sequence starts at 1. The J and J52 records of the same title each take their
                // own number.
                i++;
                sw_SISPAG.WriteLine(objSpsag.Segmento_J(objTitulo, i));
                sSB.AppendLine(objSpsag.Segmento_J(objTitulo, i));

                i++;
                sw_SISPAG.WriteLine(objSpsag.Segmento_J52(objTitulo, i));
                sSB.AppendLine(objSpsag.Segmento_J52(objTitulo, i));

                // Sums the same net value written to each J record, so the lot trailer total
                // matches the detail lines.
                vTotal_Valor_Lote += objTitulo.Valor_Liquido;
            }

            var objSegmento_J_Trailler = new clsSegmento_J_Trailer_J();
            objSegmento_J_Trailler.Controle_Tipo_Registro = "5";
            // Takes the lot number the header and details were built with, so every record of the
            // lot carries the same code.
            objSegmento_J_Trailler.Controle_Codigo_Lote = objSpsag.Controle_Lote;
            objSegmento_J_Trailler.Total_Qtd_Registros = Convert.ToDecimal(iQtd_Segmento);
            objSegmento_J_Trailler.Valor_Total_Pago = vTotal_Valor_Lote;

            sw_SISPAG.WriteLine(objSegmento_J_Trailler.ToString());
            sSB.AppendLine(objSegmento_J_Trailler.ToString());

            var objTraillerArquivo = new clsTrailer_Arquivo();
            objTraillerArquivo.Controle_Codigo_Lote = 9999;//Numero alto para ficar no final do arquivo
            objTraillerArquivo.Controle_Tipo_Registro = "9";
            objTraillerArquivo.Total_Qtd_Lote = iQtd_Lote;
            objTraillerArquivo.Total_Qtd_Registro = iQtd_Registro;

            sw_SISPAG.WriteLine(objTraillerArquivo.ToString());
            sSB.AppendLine(objTraillerArquivo.ToString());

            // The file must be closed before it is re-read below.
            sw_SISPAG.Flush();
            sw_SISPAG.Close();

            string sLinhas_Retorno = "";
            try
            {
                using (StreamReader sr = new StreamReader(sCaminho_Arquivo))
                {
                    sLinhas_Retorno = sr.ReadToEnd();
                    sr.Close();
                }
            }
            catch (IOException e)
            {
                // A read failure is returned as text prefixed with "FALHA!" rather than thrown, so
                // callers must check the prefix.
                return "FALHA!" + e.Message;
            }
            return sLinhas_Retorno;
        }

        #endregion METODOS PUBLICOS
    }
}
