/*
 * Button handlers that each run one batch job against the database, each on its own connection
 * built from Util.Logon.String_Conexao. The jobs are: issuing a boleto for one receivable and
 * saving its bar code, typed line and sequence number; writing CNAB 240 remittance files with
 * receivables grouped by branch; reading a return file into a pipe-delimited string; importing
 * supplier quotations from a semicolon CSV; importing receivables from a spreadsheet sheet;
 * generating and staging an NF-e XML; and adding a route item where one is missing. The handlers
 * share no state. Texto_Sql is the only helper, used to embed text values in hand-built SQL.
 */
using System;
using System.IO;
using System.Text;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using System.Collections.Generic;
using System.Linq;
using CALTARIX.Extensions;
namespace BriveVan
{
    public partial class Form2 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Doubles every single quote so the value can sit inside a '...' SQL literal, e.g. O'Brien
        /// becomes O''Brien. Convert.ToString turns a null object into an empty string, so null
        /// yields ''.
        /// </summary>
        private static string Texto_Sql(object valor)
        {
            return Convert.ToString(valor).Replace("'", "''");
        }

        private void simpleButton40_Click(object sender, EventArgs e)
        {
            // Issues a boleto for one fixed receivable. It reads the beneficiary code and the next
            // sequence number from the bank account's CNAB parameters, builds the bar code and
            // typed line, then writes the new sequence back and stores the boleto data on the
            // receivable.
            CALTARIX.ConexaoSqlClient Conexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

            BriveVan.Objetos.clsTitulo_Receber Titulo = new BriveVan.Objetos.clsTitulo_Receber(null, Conexao);
            Titulo.Pkey = "CSRAP2025000714";
            // Carregar must run before the parameters below are filled, because the due date,
            // value and bank account key are read from the loaded receivable.
            Titulo.Carregar();

            CALTARIX.Bancario.CNAB.Std.CAIXA.Boleto_Parametro Parametro_Boleto = new CALTARIX.Bancario.CNAB.Std.CAIXA.Boleto_Parametro();
            Parametro_Boleto.Compensacao = "104";
            Parametro_Boleto.Moeda = "9";
            Parametro_Boleto.Carteira = "14";
            Parametro_Boleto.Vencimento = Titulo.Vencimento_Atual;
            Parametro_Boleto.ValorBoleto = Titulo.Valor_Liquido.CALTARIX_Pegar_Numero_Largura_Fixa(2, 10);
            Parametro_Boleto.NumeroParcela = "001";

            DataSet Dados = new DataSet();
            StringBuilder Sql = new StringBuilder();

            Sql.Append(string.Format("select bacp_valu  as Codigo_Beneficiario from Bank_Account_CNABParameters where bacp_bacc_Fkey='{0}' and bacp_cnpa_Fkey='{1}'", Texto_Sql(Titulo.Tore_Boleto_Bacc_Fkey), "caixa_240_CodigoBeneficiario"));
            Dados = Conexao.Carregar_DataSet(Sql.ToString());
            // Rows[0] throws if the account has no beneficiary-code parameter. That happens before
            // any update runs, so nothing is written in that case.
            Parametro_Boleto.CodigoBeneficiarioCliente = Dados.Tables[0].Rows[0]["Codigo_Beneficiario"].ToString();
            Parametro_Boleto.CodigoBeneficiarioClienteDigito = "0";

            Dados = new DataSet();
            Sql = new StringBuilder();
            // SUBSTRING with start 0 and length 16 yields the first 15 characters, which are
            // incremented and zero-padded to 15 digits: a stored 000000000000041 becomes
            // 000000000000042. With no matching row, MAX gives NULL, the aggregate row still
            // exists, and NossoNumero becomes an empty string.
            Sql.Append(string.Format(@"select format(Max(substring(isnull(bacp_valu, 0),0,16)) + 1,'000000000000000') as Proximo_Nosso_Numero from Bank_Account_CNABParameters where bacp_bacc_Fkey='{0}' and bacp_cnpa_Fkey='{1}'", Texto_Sql(Titulo.Tore_Boleto_Bacc_Fkey), "caixa_240_SequencialNossoNum"));
            Dados = Conexao.Carregar_DataSet(Sql.ToString());
            Parametro_Boleto.NossoNumero = Dados.Tables[0].Rows[0]["Proximo_Nosso_Numero"].ToString();

            string nNumero = string.Empty;
            // nNumero is passed by reference to both generators, and the value it holds afterwards
            // is what gets saved as tore_boleto_nosso_numero. The saved value can therefore differ
            // from Parametro_Boleto.NossoNumero.
            string Codigo_de_Barras = BriveVan.Objetos.CNAB.CAIXA.clsBoleto.Codigo_Barra(Parametro_Boleto, ref nNumero);

            // The bar code is stored on the parameters before Linha_Digitavel is called.
            Parametro_Boleto.CodigoBarra = Codigo_de_Barras;

            string Linha_Digitavel = BriveVan.Objetos.CNAB.CAIXA.clsBoleto.Linha_Digitavel(Parametro_Boleto, ref nNumero);
            // Regroups the 47-character typed line as 5.5 5.5.6 5.6 1 14, since 5+5+5+6+5+6+1+14 =
            // 47. A shorter string makes Substring throw before anything is saved.
            Linha_Digitavel = Linha_Digitavel.Substring(0, 5) + "." + Linha_Digitavel.Substring(5, 5) + " " + Linha_Digitavel.Substring(10, 5) + "." + Linha_Digitavel.Substring(15, 6) + " " + Linha_Digitavel.Substring(21, 5) + "." + Linha_Digitavel.Substring(26, 6) + " " + Linha_Digitavel.Substring(32, 1) + " " + Linha_Digitavel.Substring(33, 14);

            string vMensagemBody = "";
            string vMensagemMora = "";
            string vMensagemMulta = "";

            vMensagemBody = "PROTESTO AUTOMÁTICO EM 03 DIAS APÓS VENCIMENTO.";
            vMensagemMora = "APOS VENCIMENTO COBRAR R$ 1,11 POR DIA DE ATRASO";
            vMensagemMulta = "APOS VENCIMENTO COBRAR 2,00 % DE MULTA";

            string Carteira = Parametro_Boleto.Carteira;

            //Salva o Nosso Numero na Conta Bancaria

            Sql = new StringBuilder();

            Dados = new DataSet();
            Sql = new StringBuilder();
            // The advanced sequence is written back first, so the next run gets the following
            // number. If the receivable update below fails, the sequence stays advanced.
            Sql.Append(string.Format(@"update Bank_Account_CNABParameters set bacp_valu = '{0}'  where bacp_bacc_Fkey='{1}' and bacp_cnpa_Fkey='{2}'", Texto_Sql(Parametro_Boleto.NossoNumero), Texto_Sql(Titulo.Tore_Boleto_Bacc_Fkey), "caixa_240_SequencialNossoNum"));
            Conexao.Executar_Sql(Sql.ToString());

            Sql = new StringBuilder();
            // The generator's nNumero, the formatted typed line, the fixed message texts and the
            // portfolio are all stored on the receivable row itself.
            Sql.Append(string.Format("update Account_ToReceive set tore_boleto_ipte = '{0}', tore_boleto_barras = '{1}',  tore_boleto_nosso_numero='{2}',  tore_boleto_msg_corpo='{3}', tore_msg_mora ='{4}', tore_msg_multa ='{5}', tore_boleto_carteira='{6}'  where  tore_pkey = '{7}' ", Texto_Sql(Linha_Digitavel), Texto_Sql(Codigo_de_Barras), Texto_Sql(nNumero), vMensagemBody, vMensagemMora, vMensagemMulta, Parametro_Boleto.Carteira, Titulo.Pkey));
            Conexao.Executar_Sql(Sql.ToString());
        }

        private void simpleButton39_Click(object sender, EventArgs e)
        {
            // Builds CNAB 240 remittance files for the listed receivables, writing one file for
            // each run of receivables that share a branch.
            CALTARIX.ConexaoSqlClient Conexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

            List<BriveVan.Objetos.clsTitulo_Receber> Titulos = new List<BriveVan.Objetos.clsTitulo_Receber>();

            List<BriveVan.Objetos.clsTitulo_Receber> Titulos_Ordem = new List<BriveVan.Objetos.clsTitulo_Receber>();

            BriveVan.Objetos.clsTitulo_Receber Titulo = new BriveVan.Objetos.clsTitulo_Receber(null, Conexao);
            Titulo = new BriveVan.Objetos.clsTitulo_Receber(null, Conexao);

            string[] Pkeys = new string[] { "CSRAP2025002558" };

            string PkeyArquivo = string.Empty;
            BriveVan.Objetos.clsConta_Bancaria ContaBancaria;

            // Each key gets its own fresh object, because the list stores references and reusing
            // one instance would make every entry the same receivable.
            for (int i = 0; i < Pkeys.Length; i++)
            {
                Titulo = new BriveVan.Objetos.clsTitulo_Receber(null, Conexao);
                Titulo.Pkey = Pkeys[i].ToString();
                Titulo.Carregar();
                Titulos.Add(Titulo);
            }
            ContaBancaria = new BriveVan.Objetos.clsConta_Bancaria(null, Conexao);

            // OrderBy is stable, so receivables of the same branch keep the order of the key
            // array. The loop below relies on equal branch IDs being adjacent.
            var vTitulos_Ordenados = (from s in Titulos orderby s.Filial.ID select s).ToArray();
            string vFilialAlteracao = "";
            bool vPrimeiraFilial = true;

            foreach (BriveVan.Objetos.clsTitulo_Receber tit in vTitulos_Ordenados)
            {

                // The first receivable seeds the tracked branch, so it always lands in the current
                // group.
                if (vPrimeiraFilial)
                {
                    vFilialAlteracao = tit.Filial.ID;
                    vPrimeiraFilial = false;
                }

                if (tit.Filial.ID == vFilialAlteracao)
                {
                    Titulos_Ordem.Add(tit);
                }
                else
                {
                    // A branch change flushes the group built so far, using the account mapped to
                    // the previous branch. For a branch other than 001 or 004, ContaBancaria.Pkey
                    // keeps whatever value it already had.
                    if (vFilialAlteracao == "001")
                    {
                        ContaBancaria.Pkey = "011041987-0";
                    }

                    if (vFilialAlteracao == "004")
                    {
                        ContaBancaria.Pkey = "011042164-6";
                    }

                    ContaBancaria.Carregar();
                    // Caminho_CNAB is concatenated directly, so it must end with a path separator.
                    // The name uses the current month, day and four-digit year, and
                    // File.WriteAllText replaces any file that already has that name.
                    PkeyArquivo = ContaBancaria.Caminho_CNAB + ContaBancaria.Prefixo_CNAB + DateTime.Now.ToString("MMddyyyy") + ".CED";
                    BriveVan.Objetos.CNAB.CAIXA.C240.clsCnab_Caixa_240 CNAB_Caixa = new BriveVan.Objetos.CNAB.CAIXA.C240.clsCnab_Caixa_240();
                    string Texto_Arquivo = CNAB_Caixa.Montar_Arquivo_Remessa(Conexao, PkeyArquivo, Titulos_Ordem, ContaBancaria);
                    File.WriteAllText(PkeyArquivo, Texto_Arquivo);

                    // The group restarts with the receivable that triggered the change. The flag
                    // is set and then consumed at once, which moves the tracked branch to this
                    // receivable's branch.
                    Titulos_Ordem = new List<BriveVan.Objetos.clsTitulo_Receber>();
                    Titulos_Ordem.Add(tit);
                    vPrimeiraFilial = true;

                    if (vPrimeiraFilial)
                    {
                        vFilialAlteracao = tit.Filial.ID;
                        vPrimeiraFilial = false;
                    }
                }
            }

            //Montar CNAB

            if (Titulos_Ordem.Count > 0)
            {
                // Whatever group remains after the loop is written here. This also covers the case
                // where every receivable shares a single branch.
                if (vFilialAlteracao == "001")
                {
                    ContaBancaria.Pkey = "011041987-0";
                }

                if (vFilialAlteracao == "004")
                {
                    ContaBancaria.Pkey = "011042164-6";
                }
                ContaBancaria.Pkey = "011045779004273";
                // Only this last assignment takes effect: the file uses the boleto bank account of
                // the group's first receivable.
                ContaBancaria.Pkey = Titulos_Ordem[0].Tore_Boleto_Bacc_Fkey;

                ContaBancaria.Carregar();

                PkeyArquivo = ContaBancaria.Caminho_CNAB + ContaBancaria.Prefixo_CNAB + DateTime.Now.ToString("MMddyyyy") + ".CED";

                BriveVan.Objetos.CNAB.CAIXA.C240.clsCnab_Caixa_240 CNAB_Caixa = new BriveVan.Objetos.CNAB.CAIXA.C240.clsCnab_Caixa_240();
                string Texto_Arquivo = CNAB_Caixa.Montar_Arquivo_Remessa(Conexao, PkeyArquivo, Titulos_Ordem, ContaBancaria);
                File.WriteAllText(PkeyArquivo, Texto_Arquivo);
            }
        }

        private void simpleButton41_Click(object sender, EventArgs e)
        {
            //Carrega o arquivo de retorno
            string PathRetorno = @"C:\caltarix\arquivos_banco\caixa\Retorno\GCB_MZ_BEC2_RTC240_B6U4L3_D250411_H021127_NT0537321399.ret"; ;
            // Montar_Classe_Retorno fills Retorno from the return file. Each element of
            // Seguimentos pairs a T detail record with a U detail record.
            CALTARIX.Bancario.CNAB.Std.CAIXA.C240.clsRetorno_Cnab Retorno = new CALTARIX.Bancario.CNAB.Std.CAIXA.C240.clsRetorno_Cnab();
            BriveVan.Objetos.CNAB.CAIXA.C240.clsCnab_Caixa_240 CNAB_Caixa = new BriveVan.Objetos.CNAB.CAIXA.C240.clsCnab_Caixa_240();
            CNAB_Caixa.Montar_Classe_Retorno(PathRetorno, Retorno);


            DateTime Data_Liquidacao;
            DateTime Data_Situacao;
            decimal Valor_Titulo;
            string Num_Docto = string.Empty;
            string Identi_Titulo_Empresa = string.Empty;
            string Cod_Ocorrencia;
            string Desc_Ocorrencia = string.Empty;
            decimal Valor_Pago;
            decimal Desconto;
            decimal Abatimento;
            decimal Acrescimo;
            decimal Outros_Valores;
            string nNumero = string.Empty;
            string Motivo_Ocorrencia = string.Empty;
            string Mensagem_Saida = string.Empty;
            string vRetorno = "";
            Data_Liquidacao = Retorno.Header_Arquivo.Arquivo_Data_Geracao;
            // vRetorno is a string of records, each opening with # and closing with |#, with
            // fields separated by |. An example is
            // #10/04/2025|DOC1|ID1|150.00|06|150.00|0|0|0|0|#.
            vRetorno = "#";

            foreach (CALTARIX.Bancario.CNAB.Std.CAIXA.C240.clsSeguimentos Segmentos in Retorno.Seguimentos)
            {
                Num_Docto = Segmentos.Registro_Detalhe_Seg_T.Numero_Documento;
                nNumero = Segmentos.Registro_Detalhe_Seg_T.Nosso_Numero;
                Identi_Titulo_Empresa = Segmentos.Registro_Detalhe_Seg_T.Identificacao_Titulo_Empresa;
                Valor_Titulo = Segmentos.Registro_Detalhe_Seg_T.Valor_Titulo;
                // Casting the enum to int and formatting with "00" gives a two-digit code, e.g. 6
                // becomes 06. Desc_Ocorrencia holds the enum member name instead.
                Cod_Ocorrencia = ((int)Segmentos.Registro_Detalhe_Seg_T.Servico.Cod_Mov_Retorno).ToString("00");
                Desc_Ocorrencia = Segmentos.Registro_Detalhe_Seg_T.Servico.Cod_Mov_Retorno.ToString();
                Valor_Pago = Segmentos.Registro_Detalhe_Seg_U.Dados_Titulo_Valor_Pago;
                Acrescimo = Segmentos.Registro_Detalhe_Seg_U.Dados_Titulo_Acrescimo;
                Abatimento = Segmentos.Registro_Detalhe_Seg_U.Dados_Titulo_Abatimento;
                Desconto = Segmentos.Registro_Detalhe_Seg_U.Dados_Titulo_Desconto;
                Outros_Valores = Segmentos.Registro_Detalhe_Seg_U.Outras_Despesas;
                Data_Liquidacao = Segmentos.Registro_Detalhe_Seg_U.Data_Credito;
                Data_Situacao = Segmentos.Registro_Detalhe_Seg_U.Data_Ocorrencia;

                // An unset credit date is DateTime's default value, which formats as 01/01/0001.
                // In that case the occurrence date is used in its place.
                if (Data_Liquidacao.ToString("dd/MM/yyyy") == "01/01/0001")
                {
                    vRetorno = vRetorno + Data_Situacao.ToString("dd/MM/yyyy") + "|";
                }
                else
                {
                    vRetorno = vRetorno + Data_Liquidacao.ToString("dd/MM/yyyy") + "|";
                }

                vRetorno = vRetorno + Num_Docto.ToString().Trim() + "|";
                vRetorno = vRetorno + Identi_Titulo_Empresa.ToString().Trim() + "|";
                // Decimal ToString follows the current culture, so the decimal separator in the
                // output depends on the machine's settings.
                vRetorno = vRetorno + Valor_Titulo.ToString().Trim() + "|";
                vRetorno = vRetorno + Cod_Ocorrencia.ToString().Trim() + "|";
                vRetorno = vRetorno + Valor_Pago.ToString().Trim() + "|";
                vRetorno = vRetorno + Acrescimo.ToString().Trim() + "|";
                vRetorno = vRetorno + Abatimento.ToString().Trim() + "|";
                vRetorno = vRetorno + Desconto.ToString().Trim() + "|";
                vRetorno = vRetorno + Outros_Valores.ToString().Trim() + "|";


                vRetorno = vRetorno + "#";
            }

        }

        private void simpleButton42_Click(object sender, EventArgs e)
        {
            CALTARIX.ConexaoSqlClient Conexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

            // Imports quotations from a semicolon-separated file read in the system default code
            // page. Each line gives a product code, a price and IPI, two supplier codes and the
            // preferred supplier's code.
            StreamReader arquivo = new StreamReader(@"D:\Clientes\BRIRETO\PLANILHA BRIRETO.csv", Encoding.Default);
            string linha = null;
            string[] item = null;

            //Linpa tabela primeiro para rodar novamente
            string Produto = "";
            StringBuilder Sql = new StringBuilder();
            // The table is emptied first, so a rerun starts from nothing. Rows inserted before a
            // failure stay in the table.
            Sql.Append("delete from Product_Quotation");
            Conexao.Executar_Sql(Sql.ToString());

            int Ch = 0;

            while ((linha = arquivo.ReadLine()) != null)
            {
                try
                {
                    BriveVan.Objetos.clsProduto Prod = new Objetos.clsProduto(Util.Sessao.Sessao_Atual, Conexao);
                    BriveVan.Objetos.clsFornecedor Forn = new Objetos.clsFornecedor(Util.Sessao.Sessao_Atual, Conexao);
                    Application.DoEvents();
                    // The columns used are 2 for the product code, 3 for the price, 4 for IPI, 5
                    // and 6 for the suppliers, and 7 for the preferred supplier. A line with fewer
                    // than eight fields throws, is reported by the catch below, and is skipped.
                    item = linha.Split(';');

                    Produto = item[2].Trim();

                    // Lines with a blank product code are skipped without a warning and are not
                    // counted.
                    if (Produto.Trim() == string.Empty)
                    {
                        continue;
                    }

                    int Fornecedor = 0;
                    // A failed TryParse leaves 0, and 0 means "no supplier" for this column.
                    int.TryParse(item[5].Trim(), out Fornecedor);
                    int Fornecedor1 = 0;
                    int.TryParse(item[6].Trim(), out Fornecedor1);
                    int Preferencial = 0;
                    int.TryParse(item[7].Trim(), out Preferencial);

                    Prod = new Objetos.clsProduto(Util.Sessao.Sessao_Atual, Conexao);
                    Prod.Codigo = Produto;

                    decimal Preco = 0;
                    // decimal.TryParse uses the current culture, so a price written with the other
                    // decimal separator parses differently or falls back to 0.
                    decimal.TryParse(item[3].Trim(), out Preco);
                    decimal Ipi = 0;
                    decimal.TryParse(item[4].Trim(), out Ipi);
                    int Preferenc = 0;

                    //Inseri Fornecedor
                    if (Fornecedor != 0)
                    {

                        // proq_preferencial is 1 only for the supplier whose code equals column 7.
                        if (Fornecedor == Preferencial)
                        {
                            Preferenc = 1;
                        }
                        else
                        {
                            Preferenc = 0;
                        }

                        Forn = new Objetos.clsFornecedor(Util.Sessao.Sessao_Atual, Conexao);
                        // Supplier codes are zero-padded to six digits to match Codigo, e.g. 42
                        // becomes 000042.
                        Forn.Codigo = Fornecedor.ToString("000000");

                        // A row is inserted only when both the supplier and the product exist. If
                        // either lookup fails, nothing is inserted for this supplier, and no
                        // warning is shown.
                        if (Forn.Carregar_Por_Codigo() && Prod.Carregar_Por_Codigo())
                        {
                            CALTARIX.SQLEdit Cotacao = new CALTARIX.SQLEdit();
                            Cotacao.AddNew("Product_Quotation", CALTARIX.SQLEdit.eType.eInserting);
                            Cotacao.Fd("proq_pkey", Guid.NewGuid().ToString(), CALTARIX.SQLEdit.eSQLEdit_DataType.edt_String);
                            Cotacao.Fd("proq_regi_date", DateTime.Now, CALTARIX.SQLEdit.eSQLEdit_DataType.edt_Date);
                            Cotacao.Fd("proq_data_cotacao", DateTime.Now, CALTARIX.SQLEdit.eSQLEdit_DataType.edt_Date);
                            Cotacao.Fd("proq_prod_fkey", Prod.Pkey, CALTARIX.SQLEdit.eSQLEdit_DataType.edt_String);
                            Cotacao.Fd("proq_dist_fkey", Forn.ID, CALTARIX.SQLEdit.eSQLEdit_DataType.edt_String);

                            //Busca Sequ
                            StringBuilder SqlBu = new StringBuilder();
                            DataSet _Ds = new DataSet();
                            // The next sequence is counted per supplier. With no rows, MAX is NULL
                            // and SequMax stays 1; if the highest proq_sequ is 3, the new row gets
                            // 4.
                            SqlBu.Append("select Max(isnull(proq_sequ,1))+1 as Sequencia from Product_Quotation" +
                                                   " where proq_dist_fkey='" + Texto_Sql(Forn.ID) + "'");

                            _Ds = Conexao.Carregar_DataSet(SqlBu.ToString());

                            decimal SequMax = 1;

                            if (_Ds.Tables[0].Rows[0][0] != DBNull.Value)
                            {
                                SequMax = Convert.ToDecimal(_Ds.Tables[0].Rows[0][0]);
                            }
                            Cotacao.Fd("proq_sequ", SequMax, CALTARIX.SQLEdit.eSQLEdit_DataType.edt_Decimal);
                            Cotacao.Fd("proq_unit_pric", Preco, CALTARIX.SQLEdit.eSQLEdit_DataType.edt_Decimal);
                            Cotacao.Fd("proq_ipi", Ipi, CALTARIX.SQLEdit.eSQLEdit_DataType.edt_Decimal);
                            Cotacao.Fd("proq_entrega", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.edt_String);
                            Cotacao.Fd("proq_cuse_fkey", "0100100001", CALTARIX.SQLEdit.eSQLEdit_DataType.edt_String);
                            Cotacao.Fd("proq_cust_sem_imposto", Preco, CALTARIX.SQLEdit.eSQLEdit_DataType.edt_Decimal);
                            Cotacao.Fd("proq_icms", 0, CALTARIX.SQLEdit.eSQLEdit_DataType.edt_Decimal);
                            Cotacao.Fd("proq_preferencial", Preferenc, CALTARIX.SQLEdit.eSQLEdit_DataType.edt_Decimal);
                            Cotacao.Fd("proq_qty", 1, CALTARIX.SQLEdit.eSQLEdit_DataType.edt_Decimal);
                            // Ch starts at 0, gives each inserted row its proq_id, and is the
                            // count shown in the final message.
                            Cotacao.Fd("proq_id", Ch++, CALTARIX.SQLEdit.eSQLEdit_DataType.edt_Decimal);
                            Cotacao.CreateSQL();
                            Conexao.Executar_Sql(Cotacao.SQL);
                        }
                    }

                    //inserir Fornecedor

                    Forn = new Objetos.clsFornecedor(Util.Sessao.Sessao_Atual, Conexao);
                    Forn.Codigo = Fornecedor1.ToString("000000");
                    // The second supplier column gets the same treatment with its own sequence
                    // lookup. If both columns hold the same code, two rows are inserted for that
                    // supplier, with consecutive sequences.
                    if (Fornecedor1 != 0)
                    {

                        if (Fornecedor1 == Preferencial)
                        {
                            Preferenc = 1;
                        }
                        else
                        {
                            Preferenc = 0;
                        }

                        if (Forn.Carregar_Por_Codigo() && Prod.Carregar_Por_Codigo())
                        {
                            CALTARIX.SQLEdit Cotacao1 = new CALTARIX.SQLEdit();
                            Cotacao1.AddNew("Product_Quotation", CALTARIX.SQLEdit.eType.eInserting);
                            Cotacao1.Fd("proq_pkey", Guid.NewGuid().ToString(), CALTARIX.SQLEdit.eSQLEdit_DataType.edt_String);
                            Cotacao1.Fd("proq_regi_date", DateTime.Now, CALTARIX.SQLEdit.eSQLEdit_DataType.edt_Date);
                            Cotacao1.Fd("proq_data_cotacao", DateTime.Now, CALTARIX.SQLEdit.eSQLEdit_DataType.edt_Date);
                            Cotacao1.Fd("proq_prod_fkey", Prod.Pkey, CALTARIX.SQLEdit.eSQLEdit_DataType.edt_String);
                            Cotacao1.Fd("proq_dist_fkey", Forn.ID, CALTARIX.SQLEdit.eSQLEdit_DataType.edt_String);

                            //Busca Sequ / Max
                            StringBuilder SqlBu = new StringBuilder();
                            DataSet _Ds = new DataSet();
                            SqlBu.Append("select Max(isnull(proq_sequ,1))+1 as Sequencia from Product_Quotation" +
                                         " where proq_dist_fkey='" + Texto_Sql(Forn.ID) + "'");

                            _Ds = Conexao.Carregar_DataSet(SqlBu.ToString());

                            decimal SequMax = 1;

                            if (_Ds.Tables[0].Rows[0][0] != DBNull.Value)
                            {
                                SequMax = Convert.ToDecimal(_Ds.Tables[0].Rows[0][0]);
                            }

                            Cotacao1.Fd("proq_sequ", SequMax, CALTARIX.SQLEdit.eSQLEdit_DataType.edt_Decimal);
                            Cotacao1.Fd("proq_unit_pric", Preco, CALTARIX.SQLEdit.eSQLEdit_DataType.edt_Decimal);
                            Cotacao1.Fd("proq_ipi", Ipi, CALTARIX.SQLEdit.eSQLEdit_DataType.edt_Decimal);
                            Cotacao1.Fd("proq_entrega", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.edt_String);
                            Cotacao1.Fd("proq_cuse_fkey", "0100100001", CALTARIX.SQLEdit.eSQLEdit_DataType.edt_String);
                            Cotacao1.Fd("proq_cust_sem_imposto", Preco, CALTARIX.SQLEdit.eSQLEdit_DataType.edt_Decimal);
                            Cotacao1.Fd("proq_icms", 0, CALTARIX.SQLEdit.eSQLEdit_DataType.edt_Decimal);
                            Cotacao1.Fd("proq_preferencial", Preferenc, CALTARIX.SQLEdit.eSQLEdit_DataType.edt_Decimal);
                            Cotacao1.Fd("proq_qty", 1, CALTARIX.SQLEdit.eSQLEdit_DataType.edt_Decimal);
                            Cotacao1.Fd("proq_id", Ch++, CALTARIX.SQLEdit.eSQLEdit_DataType.edt_Decimal);
                            Cotacao1.CreateSQL();
                            Conexao.Executar_Sql(Cotacao1.SQL);
                        }
                    }

                    // DoEvents lets the form repaint during the long loop, since the import runs
                    // on the UI thread.
                    Application.DoEvents();

                }
                catch (Exception)
                {
                    // A failing line only shows a warning; the loop goes on with the next line.
                    Util.Mensagem.Exibir_Aviso(" Produto: [ " + Produto.ToString() + " ] NÃO FOI INSERIDO LOTE");
                }
            }
            Util.Mensagem.Exibir_Aviso("Fim do processamento! " + "Lotes Importados com Sucesso: " + Ch.ToString());

            // The reader and the connection are closed only after the loop finishes.
            arquivo.Close();
            Conexao.Fechar();
        }

        /// <summary>
        /// Reloads RALNETRA_Receber from the REL107 sheet of a workbook, one row per receivable,
        /// with the branch fixed at "001".
        /// </summary>
        private void simpleButton44_Click(object sender, EventArgs e)
        {
            CALTARIX.ConexaoSqlClient Conexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

            //Linpa tabela primeiro para rodar novamente
            StringBuilder Sql = new StringBuilder();
            Sql.Append("delete from RALNETRA_Receber");
            // Emptying the table first makes a rerun replace the previous import instead of adding
            // to it.
            Conexao.Executar_Sql(Sql.ToString());


            //Abre o arquivo
            string PlanilhaXLS = @"D:\Clientes\Ralnetra\Importacao\A RECEBER_Ultimo_31122021.xls";

            // HDR=YES makes the sheet's first row the column names, so the data rows start at the
            // second row. The fields below are then read by column position.
            string _ArquivConex = String.Format("Provider=Microsoft.ACE.OLEDB.12.0;Data Source={0};Extended Properties=\"Excel 8.0;HDR=YES;\"", PlanilhaXLS);
            OleDbDataAdapter oleda = new OleDbDataAdapter(String.Format("select * from [{0}$]", "REL107"), _ArquivConex);
            DataSet ds = new DataSet();

            try
            {
                oleda.Fill(ds);
            }
            catch (Exception)
            {
                // The exception is rethrown unchanged, so a missing file or sheet ends the handler
                // after RALNETRA_Receber has already been emptied.
                throw;
            }

            BriveVan.Objetos.clsUsuario Usuario = new BriveVan.Objetos.clsUsuario();
            Usuario.ID = "0100100001";

            BriveVan.Objetos.clsSessao Sessao = new BriveVan.Objetos.clsSessao(Usuario);


            DateTime vencimento = DateTime.MinValue;
            DateTime emissao = DateTime.MinValue;
            string DocDesc = string.Empty;
            string ClieDesc = string.Empty;
            decimal Valor = 0;
            string TorePkey = string.Empty;
            string ClieCodi = string.Empty;
            string Cnpj_Cpf = string.Empty;
            string Rota = string.Empty;
            string Prop = string.Empty;
            string Observ = string.Empty;

            int PosVencimento;
            int PosEmissao;
            int PosDocDesc;
            int PosCieDesc;
            int PosValor;
            int PosClieCodi;
            int PosRota;

            int ProximoCodigoPropriedade;


            // The spreadsheet columns used are 0 for emission, 1 for due date, 2 for the document,
            // 4 for the route text (saved as observacao), 6 for the client code, 7 for the client
            // name and 11 for the value.
            PosVencimento = 1;
            PosEmissao = 0;
            PosDocDesc = 2;
            PosCieDesc = 7;
            PosValor = 11;
            PosClieCodi = 6;
            PosRota = 4;

            ProximoCodigoPropriedade = 0;

            foreach (DataRow item in ds.Tables[0].Rows)
            {
                string Filial = "001";

                ClieCodi = item[PosClieCodi].ToString().Trim();

                try
                {
                    // A row whose due date or emission date does not parse under the current
                    // culture is skipped entirely. Blank or title rows fall out this way.
                    vencimento = Convert.ToDateTime(item[PosVencimento].ToString().Trim());
                    emissao = Convert.ToDateTime(item[PosEmissao].ToString().Trim());
                }
                catch (Exception)
                {
                    continue;
                }

                DocDesc = item[PosDocDesc].ToString().Trim();
                ClieDesc = item[PosCieDesc].ToString().Trim();
                try
                {
                    // An unparsable value is stored as 0 rather than skipping the row.
                    Valor = Convert.ToDecimal(item[PosValor].ToString().Trim());
                }
                catch
                {
                    Valor = 0;
                }
                Observ = item[PosRota].ToString().Trim();

                StringBuilder SqlCnpj = new StringBuilder();

                SqlCnpj = new StringBuilder();

                DataSet dsFornecedor = new DataSet();
                DataSet dsTitulo = new DataSet();

                SqlCnpj.Append("select cnpj_cpf from RALNETRA_Cliente_Fornecedor where tipo='C' and Codigo='" + Texto_Sql(ClieCodi) + "'");
                // The client must have a tipo 'C' row in RALNETRA_Cliente_Fornecedor. With none,
                // Rows[0] throws outside any try and ends the import after the table was already
                // emptied.
                Cnpj_Cpf = CALTARIX.Funcoes.Texto.Pegar_Numeros(Conexao.Carregar_DataSet(SqlCnpj.ToString()).Tables[0].Rows[0]["cnpj_cpf"].ToString());

                if (vencimento != DateTime.MinValue)
                {
                    ProximoCodigoPropriedade = ProximoCodigoPropriedade = ProximoCodigoPropriedade + 1;

                    CALTARIX.SQLEdit SqlEdit = new CALTARIX.SQLEdit();
                    SqlEdit = new CALTARIX.SQLEdit();
                    SqlEdit.AddNew("RALNETRA_Receber", CALTARIX.SQLEdit.eType.eInserting);
                    SqlEdit.Fd("vencimento", vencimento, CALTARIX.SQLEdit.eSQLEdit_DataType.edt_Date);
                    SqlEdit.Fd("emissao", emissao, CALTARIX.SQLEdit.eSQLEdit_DataType.edt_Date);
                    SqlEdit.Fd("documento", DocDesc, CALTARIX.SQLEdit.eSQLEdit_DataType.edt_String);
                    SqlEdit.Fd("cliente_desc", ClieDesc, CALTARIX.SQLEdit.eSQLEdit_DataType.edt_String);
                    SqlEdit.Fd("valor", Valor, CALTARIX.SQLEdit.eSQLEdit_DataType.edt_Decimal);
                    SqlEdit.Fd("usuario_codigo", ClieCodi, CALTARIX.SQLEdit.eSQLEdit_DataType.edt_String);
                    SqlEdit.Fd("tore_Pkey", TorePkey, CALTARIX.SQLEdit.eSQLEdit_DataType.edt_String);
                    SqlEdit.Fd("observacao", Observ, CALTARIX.SQLEdit.eSQLEdit_DataType.edt_String);
                    SqlEdit.Fd("cnpj", Cnpj_Cpf, CALTARIX.SQLEdit.eSQLEdit_DataType.edt_String);
                    SqlEdit.Fd("filial", Filial, CALTARIX.SQLEdit.eSQLEdit_DataType.edt_String);

                    SqlEdit.CreateSQL();

                    Conexao.Executar_Sql(SqlEdit.SQL);
                }

            }
            Conexao.Fechar();
            CALTARIX.Winforms.Util.Mensagem.Exibir_Informacao("Títulos Importado Recebidos", "Fim do Processamento");
        }

        private void simpleButton45_Click(object sender, EventArgs e)
        {
            string _XmlFolder_Planets = string.Empty;
            string XMLFolderProg = string.Empty;
            string XMLFolderViru = string.Empty;
            string LOG = string.Empty;

            CALTARIX.ConexaoSqlClient Conexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            // Generates the NF-e XML for one fixed invoice, imports it into the invoice record,
            // moves it into the Envio subfolder of the configured path, and records the
            // generation.
            BriveVan.Objetos.clsNota_Fiscal_Propria NFeO = new BriveVan.Objetos.clsNota_Fiscal_Propria(Util.Sessao.Sessao_Atual, Conexao);

            NFeO.Pkey = "010012023100000048";

            if (NFeO.Carregar())
            {
                _XmlFolder_Planets = BriveVan.Objetos.clsParametro.Pegar(Conexao, "NFE_UNINFE_PATH", NFeO.Filial, "").Valor;

                // Adds a trailing backslash when it is missing, e.g. C:\nfe becomes C:\nfe\, so
                // the subfolder names can be appended directly.
                if (CALTARIX.Funcoes.Texto.Pegar_Direita(_XmlFolder_Planets, 1) != "\\")
                {
                    _XmlFolder_Planets = string.Format("{0}\\", _XmlFolder_Planets);
                }

                XMLFolderViru = "Envio\\";

                XMLFolderProg = _XmlFolder_Planets + @"ValnoTra\";

                if (!Directory.Exists(XMLFolderProg))
                {
                    // A failure to create the work folder is ignored. Generating the XML into that
                    // folder would then fail, and nothing further runs.
                    try
                    {
                        Directory.CreateDirectory(XMLFolderProg);
                    }
                    catch
                    {

                    }
                }

                BriveVan.Objetos.NFe.clsNFe Gerador = new BriveVan.Objetos.NFe.clsNFe(Util.Sessao.Sessao_Atual, Conexao);

                CALTARIX.NFe.Schemas.Std.PL_009c_V4_00_NT_2020_006_v1_20.NewDataSet Dataset_XML_NFe;
                BriveVan.Objetos.NFe.clsChave_Acesso Chave_Acesso_Gerada;

                if (Gerador.Gerar_Dataset_NFe_v400_pl_009c_V4_00_NT_2020_006_v1_20(NFeO, out Dataset_XML_NFe, out Chave_Acesso_Gerada))
                {
                    if (Gerador.Gerar_XML_v400_pl_009c_V4_00_NT_2020_006_v1_20(ref Dataset_XML_NFe, XMLFolderProg + Chave_Acesso_Gerada.Chave_Acesso + "-nfe.xml"))
                    {
                        // The XML is imported into the invoice from the work folder before it is
                        // moved away.
                        NFeO.Importar_XML_NFe_Enviado(XMLFolderProg, Chave_Acesso_Gerada.Chave_Acesso + "-nfe.xml");

                        try
                        {
                            // Any earlier copy in Envio is removed first, because File.Move throws
                            // when the destination file already exists.
                            File.Delete(_XmlFolder_Planets + XMLFolderViru + Chave_Acesso_Gerada.Chave_Acesso + "-nfe.xml");
                        }
                        catch
                        {
                        }

                        try
                        {
                            // Confirmar_Geracao_NFe runs only after the move succeeds. Errors from
                            // either the move or the confirmation are swallowed.
                            File.Move(XMLFolderProg + Chave_Acesso_Gerada.Chave_Acesso + "-nfe.xml", _XmlFolder_Planets + XMLFolderViru + Chave_Acesso_Gerada.Chave_Acesso + "-nfe.xml");

                            LOG = "XML da NF-e gerado e assinado com sucesso. Processo de transmissão em andamento, aguarde...";

                            NFeO.Confirmar_Geracao_NFe(Chave_Acesso_Gerada, LOG);
                        }
                        catch (Exception)
                        {
                        }

                        try
                        {
                            // The work copy is still there only if the move failed, so this
                            // deletion cleans it up in that case.
                            File.Delete(XMLFolderProg + Chave_Acesso_Gerada.Chave_Acesso + "-nfe.xml");
                        }
                        catch
                        {
                        }
                    }
                }

            }
        }

        private void simpleButton46_Click(object sender, EventArgs e)
        {
            // For each route listed in Rotas_Importacao, adds one fixed item at five below the
            // route's highest sequence, unless an item already sits at that sequence.
            CALTARIX.ConexaoSqlClient Conexao = new CALTARIX.ConexaoSqlClient(BriveVan.Util.Logon.String_Conexao);

            StringBuilder Sql = new StringBuilder();
            DataSet ds = new DataSet();
            DataSet dsRota = new DataSet();
            DataSet dsMaxInsert = new DataSet();
            DataSet dsItemRota = new DataSet();

            Sql.Append("SELECT * FROM Rotas_Importacao");
            DataSet dsRotasAlex = Conexao.Carregar_DataSet(Sql.ToString());
            int qtdInserida = 0;
            bool Existe = false;

            foreach (DataRow pedRow in dsRotasAlex.Tables[0].Rows)
            {
                Sql = new StringBuilder();
                // The target sequence is the highest one minus 5, e.g. 40 gives 35. A route with
                // no items yields NULL, which reads as an empty string and is skipped.
                Sql.Append(string.Format($"SELECT (max(rotfi_sequencia)-5) as sequencia FROM Rota_Fabricacao_Item where rotfi_rotaf_id={pedRow["rotaf_id"]}"));
                dsRota = new DataSet();
                dsRota = Conexao.Carregar_DataSet(Sql.ToString());

                if (dsRota.Tables[0].Rows[0]["sequencia"].ToString() == "")
                {
                    continue;
                }

                int SequenciaMax = Convert.ToInt32(dsRota.Tables[0].Rows[0]["sequencia"]);

                Sql = new StringBuilder();
                Sql.Append(string.Format($"SELECT rotfi_sequencia as sequ FROM Rota_Fabricacao_Item where rotfi_rotaf_id={pedRow["rotaf_id"]}"));
                DataSet _Ds = new DataSet();
                _Ds = Conexao.Carregar_DataSet(Sql.ToString());

                foreach (DataRow item in _Ds.Tables[0].Rows)
                {
                    // The (int) unboxing requires rotfi_sequencia to come back as an int column.
                    // Any other type throws here.
                    if ((int)item["sequ"] == SequenciaMax)
                    {
                        Existe = true;
                        continue;
                    }
                }

                if (Existe == true)
                {
                    // The flag is cleared before moving on, so the next route starts unmarked.
                    Existe = false;
                    continue;
                }

                //Buscando Max e Somando para Novo ID
                Sql = new StringBuilder();
                Sql.Append(string.Format($"SELECT (max(rotfi_id)+1) as id FROM Rota_Fabricacao_Item"));
                dsMaxInsert = new DataSet();
                // The new ID is the highest rotfi_id in the whole table plus 1, and it is read
                // again for each route.
                int MaxInsert = Convert.ToInt32(Conexao.Carregar_DataSet(Sql.ToString()).Tables[0].Rows[0]["id"]);
                Adicionar_Item(Conexao, SequenciaMax, 1, "892", "010433", 5, 0, "", false, 0, 0, MaxInsert, Convert.ToInt32(pedRow["rotaf_id"]));
                qtdInserida++;
            }

            CALTARIX.Winforms.Util.Mensagem.Exibir_Informacao("Item da Rota", "Fim do Processamento QTD: " + qtdInserida);
        }
    }
}
