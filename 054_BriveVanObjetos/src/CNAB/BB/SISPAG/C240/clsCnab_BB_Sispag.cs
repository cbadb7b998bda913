/*
 * Writes a single-batch CNAB 240 remittance file for a list of payable titles to the given path,
 * then returns the file's text as read back from disk. There are two layouts: one writes an A and
 * a B detail record for each title, and the other writes a J and a J52 record. Both write the file
 * header and the batch header from the first title, then the detail pairs. Next comes a batch
 * trailer with the record count and the summed net value, and last a file trailer with totals. The
 * record text comes from a clsCnab_BB_Sispag_Seg_Detalhe created for each call with the account
 * and batch number 1.
 */
using EVRANO;
using CALTARIX.Bancario.CNAB.BB.SISPAG.C240;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace BriveVan.Objetos.CNAB.BB.SISPAG.C240
{
    public class clsCnab_BB_Sispag
    {
        /// <summary>
        /// Retorna Arquivo de Remessa
        /// </summary>
        /// <param name="objConexao"></param>
        /// <param name="sCaminho_Arquivo"></param>
        /// <param name="objTitulos"></param>
        /// <param name="objContaBancario"></param>
        /// <returns></returns>
        public string Montar_Arquivo_Remessa_Seg_AB(ConexaoSqlClient objConexao, string sCaminho_Arquivo, List<clsTitulo_Pagar> objTitulos, clsConta_Bancaria objContaBancario)
        {
            // Only the title counter changes in the loop. The four counters that start at 1 stay
            // at 1 and add the header and trailer lines to the totals below.
            int iContador_Registro = 1;
            int iContador_Segmento = 1;
            int iContador_Registro_Lote = 1;
            int iContador_Segmento_Lote = 1;
            int iContador_Registro_Lote_Titulo = 0;
            int iContador_Registro_Lote_Pagamento = 0;
            int iNumero_Lote = 0;

            double dbl_Total_Valor_Liquido_Lote = 0;

            // Only one batch is written, so the batch number is always 1. It goes to the detail
            // builder and to the file trailer's batch count.
            iNumero_Lote += 1;

            // The writer is created outside the try below. An IOException while opening or writing
            // the path therefore reaches the caller and does not become the FALHA! return. An
            // existing file at the path is overwritten.
            StreamWriter objArquivo_Remessa = new StreamWriter(sCaminho_Arquivo);

            StringBuilder strDados_Arquivo = new StringBuilder();

            clsCnab_BB_Sispag_Seg_Detalhe objNegocio_CNAB = new clsCnab_BB_Sispag_Seg_Detalhe(objContaBancario, iNumero_Lote);

            // objTitulos must hold at least one title, because an empty list throws here. The
            // first title's branch supplies the company data for both headers.
            objArquivo_Remessa.WriteLine(objNegocio_CNAB.Header_Arquivo(objTitulos[0]));
            strDados_Arquivo.AppendLine(objNegocio_CNAB.Header_Arquivo(objTitulos[0]));

            objArquivo_Remessa.WriteLine(objNegocio_CNAB.Header_Lote_AB(objTitulos[0]));
            strDados_Arquivo.AppendLine(objNegocio_CNAB.Header_Lote_AB(objTitulos[0]));
            iContador_Registro_Lote_Pagamento++;

            #region [ Segmento A e B ]

            // The counter is incremented before each record, so with three titles A gets 1, 3, 5,
            // B gets 2, 4, 6, and the counter ends at 6.
            foreach (clsTitulo_Pagar objTitulo in objTitulos)
            {
                iContador_Registro_Lote_Titulo++;
                objArquivo_Remessa.WriteLine(objNegocio_CNAB.Segmento_A(objTitulo, iContador_Registro_Lote_Titulo));
                strDados_Arquivo.AppendLine(objNegocio_CNAB.Segmento_A(objTitulo, iContador_Registro_Lote_Titulo));

                iContador_Registro_Lote_Titulo++;
                objArquivo_Remessa.WriteLine(objNegocio_CNAB.Segmento_B(objTitulo, iContador_Registro_Lote_Titulo));
                strDados_Arquivo.AppendLine(objNegocio_CNAB.Segmento_B(objTitulo, iContador_Registro_Lote_Titulo));

                // Sums the net value that each Segment A carries as its payment amount; this
                // becomes the batch trailer's total.
                dbl_Total_Valor_Liquido_Lote += objTitulo.Valor_Liquido;
            }

            #endregion [ Segmento A e B ]

            #region [ Trailler Lote ]
            clsTrailer_Lote objTrailer_Lote = new clsTrailer_Lote();
            objTrailer_Lote.Controle_Registro = "5";
            // Reads the batch number that Header_Lote_AB stored on the builder when the batch
            // header was built, which is 1 in this method.
            objTrailer_Lote.Controle_Lote = objNegocio_CNAB.Controle_Lote;
            // With three titles this is 1 + 6 + 1 = 8: the batch header, six detail lines and this
            // trailer.
            objTrailer_Lote.Total_Qtd_Registro = iContador_Registro_Lote + iContador_Registro_Lote_Titulo + iContador_Segmento_Lote;
            objTrailer_Lote.Total_Valor = dbl_Total_Valor_Liquido_Lote;
            objArquivo_Remessa.WriteLine(objTrailer_Lote.ToString());
            strDados_Arquivo.AppendLine(objTrailer_Lote.ToString());
            #endregion [ Trailler Lote ]

            #region [ Trailler Arquivo ]
            clsTrailer_Arquivo objHeader_Trailler = new clsTrailer_Arquivo();
            objHeader_Trailler.Controle_Codigo_BB = "001";
            objHeader_Trailler.Controle_Lote = 9999;
            objHeader_Trailler.Controle_Registro = "9";
            objHeader_Trailler.Total_Qtd_Lote = iNumero_Lote;
            // With three titles this is 1 + 1 + 6 + 1 + 1 = 10, which covers every line written to
            // the file.
            objHeader_Trailler.Total_Qtd_Registro = iContador_Segmento + iContador_Registro_Lote + iContador_Registro_Lote_Titulo  + iContador_Segmento_Lote + iContador_Registro;
            objHeader_Trailler.CNAB_02 = "";
            objArquivo_Remessa.WriteLine(objHeader_Trailler.ToString());
            strDados_Arquivo.AppendLine(objHeader_Trailler.ToString());
            #endregion [ Trailler Arquivo ]

            // The writer has to be flushed and closed before the same path is opened for reading
            // below.
            objArquivo_Remessa.Flush();
            objArquivo_Remessa.Close();

            string strRetorno_Arquivo = "";
            try
            {
                // The method's result is the whole file as read back from disk.
                using (StreamReader objReaderArquivoRemessa = new StreamReader(sCaminho_Arquivo))
                {
                    strRetorno_Arquivo = objReaderArquivoRemessa.ReadToEnd();
                    objReaderArquivoRemessa.Close();
                }
            }
            
            catch (IOException e)
            {
                // Only failures while reading back reach this branch. The message is returned with
                // the FALHA! prefix in place of file content, so the prefix is the only way
                // callers can tell it apart.
                return "FALHA!" + e.Message;
            }


            return strRetorno_Arquivo;
        }

        /// <summary>
        /// Retorna Arquivo de Remessa
        /// </summary>
        /// <param name="objConexao"></param>
        /// <param name="sCaminho_Arquivo"></param>
        /// <param name="objTitulos"></param>
        /// <param name="objContaBancario"></param>
        /// <returns></returns>
        public string Montar_Arquivo_Remessa_Seg_J(ConexaoSqlClient objConexao, string sCaminho_Arquivo, List<clsTitulo_Pagar> objTitulos, clsConta_Bancaria objContaBancario)
        {
            int iContador_Registro = 1;
            int iContador_Segmento = 1;
            int iContador_Registro_Lote = 1;
            int iContador_Segmento_Lote = 1;
            // J records take odd sequence numbers and J52 records even ones. Both counters end
            // equal to the number of titles.
            int iContador_Registro_Segmento_J = 0;
            int iContador_Segmento_J52_Lote = 0;
            int iContador_Registro_Lote_Pagamento = 0;
            int iNumero_Lote = 0;

            double dbl_Total_Valor_Liquido_Lote = 0;

            iNumero_Lote += 1;

            StreamWriter objArquivo_Remessa = new StreamWriter(sCaminho_Arquivo);

            StringBuilder strDados_Arquivo = new StringBuilder();

            clsCnab_BB_Sispag_Seg_Detalhe objNegocio_CNAB = new clsCnab_BB_Sispag_Seg_Detalhe(objContaBancario, iNumero_Lote);

            objArquivo_Remessa.WriteLine(objNegocio_CNAB.Header_Arquivo(objTitulos[0]));
            strDados_Arquivo.AppendLine(objNegocio_CNAB.Header_Arquivo(objTitulos[0]));

            // Only the first title is passed, so that title's bearer bank decides the payment form
            // for the whole batch.
            objArquivo_Remessa.WriteLine(objNegocio_CNAB.Header_Lote_J(objTitulos[0]));
            strDados_Arquivo.AppendLine(objNegocio_CNAB.Header_Lote_J(objTitulos[0]));
            iContador_Registro_Lote_Pagamento++;

            #region [ Segmento J e 52 ]

            foreach (clsTitulo_Pagar objTitulo in objTitulos)
            {
                // Each record takes the sum of both counters as its sequence number, so with 3
                // titles J gets 1, 3, 5 and J52 gets 2, 4, 6.
                iContador_Registro_Segmento_J++;
                objArquivo_Remessa.WriteLine(objNegocio_CNAB.Segmento_J(objTitulo, iContador_Registro_Segmento_J + iContador_Segmento_J52_Lote));
                strDados_Arquivo.AppendLine(objNegocio_CNAB.Segmento_J(objTitulo, iContador_Registro_Segmento_J + iContador_Segmento_J52_Lote));

                iContador_Segmento_J52_Lote++;
                objArquivo_Remessa.WriteLine(objNegocio_CNAB.Segmento_J52(objTitulo, iContador_Registro_Segmento_J + iContador_Segmento_J52_Lote));
                strDados_Arquivo.AppendLine(objNegocio_CNAB.Segmento_J52(objTitulo, iContador_Registro_Segmento_J + iContador_Segmento_J52_Lote));

                // Sums the net value, which Segmento_J also writes as the payment value.
                dbl_Total_Valor_Liquido_Lote += objTitulo.Valor_Liquido;
            }

            #endregion [ Segmento J e 52 ]

            #region [ Trailler Lote ]
            clsTrailer_Lote objTrailer_Lote = new clsTrailer_Lote();
            objTrailer_Lote.Controle_Registro = "5";
            // Header_Lote_J does not fill the builder's Controle_Lote, so this trailer uses the
            // method's own batch number.
            objTrailer_Lote.Controle_Lote = iNumero_Lote;
            // With 3 titles this is 1 + 3 + 3 + 1 = 8 records.
            objTrailer_Lote.Total_Qtd_Registro = iContador_Registro_Lote + iContador_Segmento_J52_Lote + iContador_Registro_Segmento_J + iContador_Segmento_Lote;
            objTrailer_Lote.Total_Valor = dbl_Total_Valor_Liquido_Lote;
            objArquivo_Remessa.WriteLine(objTrailer_Lote.ToString());
            strDados_Arquivo.AppendLine(objTrailer_Lote.ToString());
            #endregion [ Trailler Lote ]

            #region [ Trailler Arquivo ]
            clsTrailer_Arquivo objHeader_Trailler = new clsTrailer_Arquivo();
            objHeader_Trailler.Controle_Codigo_BB = "001";
            objHeader_Trailler.Controle_Lote = 9999;
            objHeader_Trailler.Controle_Registro = "9";
            objHeader_Trailler.Total_Qtd_Lote = iNumero_Lote;
            // With three titles this is 1 + 1 + 3 + 3 + 1 + 1 = 10 lines.
            objHeader_Trailler.Total_Qtd_Registro = iContador_Segmento + iContador_Registro_Lote + iContador_Segmento_J52_Lote + iContador_Registro_Segmento_J + iContador_Segmento_Lote + iContador_Registro;
            objHeader_Trailler.CNAB_02 = "";
            objArquivo_Remessa.WriteLine(objHeader_Trailler.ToString());
            strDados_Arquivo.AppendLine(objHeader_Trailler.ToString());
            #endregion [ Trailler Arquivo ]

            objArquivo_Remessa.Flush();
            objArquivo_Remessa.Close();

            string strRetorno_Arquivo = "";
            try
            {
                using (StreamReader objReaderArquivoRemessa = new StreamReader(sCaminho_Arquivo))
                {
                    strRetorno_Arquivo = objReaderArquivoRemessa.ReadToEnd();
                    objReaderArquivoRemessa.Close();
                }
            }

            catch (IOException e)
            {
                // As in the A/B method, only read-back failures are turned into the FALHA! text;
                // write failures are thrown.
                return "FALHA!" + e.Message;
            }


            return strRetorno_Arquivo;
        }
    }
}
