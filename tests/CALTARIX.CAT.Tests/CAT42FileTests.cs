/*
 * Builds CAT 42 records from strings and checks the pipe-separated line each ToString yields, with
 * the fields in record order. The second test sets only some fields of a 1100 record to show how
 * signs and empty fields come out.
 */
using System;
using System.IO;
using CALTARIX.CAT._42_2018;
using Xunit;

namespace CALTARIX.CAT.Tests
{
    public class CAT42FileTests
    {
        // The CAT 42 screen fills each record and writes its ToString as one line of CAT42.TXT.
        [Fact]
        public void Records_write_the_refund_file_lines_in_column_order()
        {
            // Values are given already formatted, with decimal points and zero-padded codes, and
            // the expected lines carry them unchanged.
            var r0000 = new Registro_0000 { REG = "0000", Periodo = "032019", Nome = "EMPRESA TESTE", CNPJ = "11222333000181", IE = "110042490114", Cod_Mun = "3509502", Cod_Ver = "01", Cod_Fin = "00" };
            var r0150 = new Registro_0150 { REG = "0150", Cod_Part = "F1", Nome = "FORNECEDOR", Cod_Pais = "1058", CNPJ = "11444777000161", IE = "ISENTO", Cod_Mun = "3550308" };
            var r0200 = new Registro_0200 { REG = "0200", Cod_Item = "P1", Descr_Item = "PARAFUSO", Cod_Barra = "7891234567895", Unid_Inv = "UN", Cod_NCM = "73181500", Aliq_ICMS = "18", CEST = "0100100" };
            var r1050 = new Registro_1050 { REG = "1050", Cod_Item = "P1", Qtd_Ini = "10.000", ICMS_Tot_Ini = "18.00", Qtd_Fim = "4.000", ICMS_Tot_Fim = "7.20" };
            var r1100 = new Registro_1100 { REG = "1100", Chv_Doc = "35190311222333000181550010000000011000000019", Data = "15032019", Num_Item = "1", Ind_Oper = "1", Cod_Item = "P1", CFOP = "5102", QTD = "6.000", ICMS_Tot = "10.80", VL_Confr = "0.00", Cod_Legal = "0" };

            var texto = new StringWriter();
            foreach (object registro in new object[] { r0000, r0150, r0200, r1050, r1100 })
                texto.WriteLine(registro.ToString());

            // RemoveEmptyEntries drops the empty piece after the last WriteLine, leaving one entry
            // per record.
            string[] linhas = texto.ToString().Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
            // The 0150 line has an empty column between the CNPJ and the IE for a field left
            // unset. No line here has a trailing pipe, because every record's last field is
            // filled.
            Assert.Equal(new[]
            {
                "0000|032019|EMPRESA TESTE|11222333000181|110042490114|3509502|01|00",
                "0150|F1|FORNECEDOR|1058|11444777000161||ISENTO|3550308",
                "0200|P1|PARAFUSO|7891234567895|UN|73181500|18|0100100",
                "1050|P1|10.000|18.00|4.000|7.20",
                "1100|35190311222333000181550010000000011000000019|15032019|1|1|P1|5102|6.000|10.80|0.00|0",
            }, linhas);
        }

        [Fact]
        public void Document_line_drops_the_sign_of_the_ICMS_amounts_but_keeps_the_quantity_sign()
        {
            var r1100 = new Registro_1100 { REG = "1100", QTD = "-2.000", ICMS_Tot = "-3.60", VL_Confr = "-1.00" };

            // The six fields between REG and QTD are unset and come out empty, and so does the
            // last one, Cod_Legal, which is why the line ends in a pipe.
            Assert.Equal("1100|||||||-2.000|3.60|1.00|", r1100.ToString());
        }
    }
}
