using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using EVRANO;
using CALTARIX.Bancario.CNAB.ITAU.SISPAG.C240;
using CALTARIX.Std.Extensions;

namespace BriveVan.Objetos.CNAB.ITAU.SISPAG.C240
{
    /// <summary>
    /// Sistema de Gerenciamento de Pagamentos (CNAB 240) versão 080
    /// Layout de Arquivo de Remessa (Cliente para o Banco)
    /// </summary>
    public class clsSispag_Arquivo
    {
        /// <summary>
        /// Metodo para montar o aqruivo de pagamento
        /// </summary>
        public String Montar_Arquivo_Remessa(ConexaoSqlClient objConexao, String sCaminho_Arquivo, List< clsTitulo_Pagar> objTitulos, clsConta_Bancaria objContaBancario)
        {
            // Every counter except the two lot counters starts at 1, and all but Numero_Registro_Remessa
            // are added into the trailer totals below, so changing a starting value shifts the record
            // counts written to the file.
            int Controle_Registro_Remessa = 1, Controle_Registro_Remessa_Detalhe = 1, Controle_Registro_Remessa_Trailler_Arquivo = 1, Numero_Registro_Remessa = 1,
                Controle_Registro_Segmento = 1, Controle_Geral_Lote = 0, Controle_Detalhe_Lote = 0;
            double Total_Valor = 0;
            Controle_Geral_Lote++;

            // The file is written as it is built; objArquivo_Memoria receives the same lines but
            // is never returned, since the result is read back from disk at the end.
            StreamWriter objArquivo = new StreamWriter(sCaminho_Arquivo);
            StringBuilder objArquivo_Memoria = new StringBuilder();
            clsSispag_Seg objSispagSeg = new clsSispag_Seg(objContaBancario, Controle_Geral_Lote);
            // objTitulos[0] supplies the company data for the whole file, so an empty list throws
            // here after the file has already been created.
            objArquivo.WriteLine(objSispagSeg.Header_Arquivo(objTitulos[0]));
            objArquivo_Memoria.AppendLine(objSispagSeg.Header_Arquivo(objTitulos[0]));

            objArquivo.WriteLine(objSispagSeg.Segmento_J_Header(objTitulos[0], Controle_Registro_Segmento));
            objArquivo_Memoria.AppendLine(objSispagSeg.Segmento_J_Header(objTitulos[0], Controle_Registro_Segmento));
            // Controle_Detalhe_Lote is incremented here but not read again in this method.
            Controle_Detalhe_Lote++;
            foreach (clsTitulo_Pagar objTitulo in objTitulos)
            {
                // Each title adds two records, J and J52, each taking the next sequence number.
                // The counter also counts the lot header, so the records are numbered from 1 as
                // counter - 1. With 3 titles the counter ends at 1 + 3 * 2 = 7.
                Controle_Registro_Segmento++;
                objArquivo.WriteLine(objSispagSeg.Segmento_J(objTitulo, Controle_Registro_Segmento - 1));
                objArquivo_Memoria.AppendLine(objSispagSeg.Segmento_J(objTitulo, Controle_Registro_Segmento - 1));
                Controle_Registro_Segmento++;
                objArquivo.WriteLine(objSispagSeg.Segmento_J52(objTitulo, Controle_Registro_Segmento - 1));
                objArquivo_Memoria.AppendLine(objSispagSeg.Segmento_J52(objTitulo, Controle_Registro_Segmento - 1));
                // The lot trailer total is the sum of Valor_Liquido, the same value written as
                // Valor_Pagamento in each J record.
                Total_Valor += objTitulo.Valor_Liquido;
            }

            clsSegmento_J_Trailer_J objJTrailler = new clsSegmento_J_Trailer_J();
            objJTrailler.Controle_Tipo_Registro = "5";
            objJTrailler.Controle_Codigo_Lote = objSispagSeg.Controle_Lote;
            // With 3 titles this is 7 + 1 = 8 records for the lot.
            objJTrailler.Total_Qtd_Registros = Controle_Registro_Segmento + Controle_Registro_Remessa_Detalhe;
            objJTrailler.Valor_Total_Pago = Total_Valor;
            objArquivo.WriteLine(objJTrailler.ToString());
            objArquivo_Memoria.AppendLine(objJTrailler.ToString());

            clsTrailer_Arquivo objTrailler = new clsTrailer_Arquivo();
            objTrailler.Controle_Codigo_Banco = "001";
            objTrailler.Controle_Codigo_Lote = 9999;
            objTrailler.Controle_Tipo_Registro = "9";
            objTrailler.Total_Qtd_Lote = Controle_Geral_Lote;
            // With 3 titles this is 1 + 7 + 1 + 1 = 10 records for the file.
            objTrailler.Total_Qtd_Registro = Controle_Registro_Remessa_Trailler_Arquivo + Controle_Registro_Segmento + Controle_Registro_Remessa_Detalhe
                + Controle_Registro_Remessa;
            objArquivo.WriteLine(objTrailler.ToString());
            objArquivo_Memoria.AppendLine(objTrailler.ToString());

            objArquivo.Flush();
            objArquivo.Close();

            // The method returns either the file as written or a string starting with "FALHA!";
            // callers must check that prefix to tell the two apart.
            String sArquivoMemoria = "";
            try
            {
                using (StreamReader objLeitor = new StreamReader(sCaminho_Arquivo))
                {
                    sArquivoMemoria = objLeitor.ReadToEnd();
                    objLeitor.Close();
                }
            }
            catch (IOException e)
            {

                return "FALHA!" + e.Message;
            }
            return sArquivoMemoria;
        }
    }
}
