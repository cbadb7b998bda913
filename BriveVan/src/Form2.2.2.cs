/*
 * Button handlers on Form2 that run one-off jobs against the database: generating boleto data for
 * a receivable, writing bank remittance files, parsing a bank return file, importing CSV and Excel
 * spreadsheets, generating an NF-e XML, and adding route items. Each handler opens its own
 * ConexaoSqlClient from Util.Logon.String_Conexao and works on fixed keys, file paths or sheet
 * names set inside the method. The handlers share no fields, so they can run in any order. Most
 * SQL is assembled with string.Format or concatenation, and the inserts go through SQLEdit, which
 * builds the statement from field calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;

using DevExpress.XtraSplashScreen;

using BriveVan.Objetos;
using BriveVan.Objetos.Integracao;
using BriveVan.Objetos.Integracao.Alfamanager;
using BriveVan.Objetos.Integracao.Colheita;
using BriveVan.Objetos.Integracao.Willgor;
using BriveVan.Objetos.Plugins.PaginasWebMsg;
using BriveVan.Objetos.Plugins.PaginasWebMsg.Interface;
using BriveVan.Objetos.Plugins.PaginasWebMsg.Estabelecimento;
using BriveVan.Objetos.Plugins.PaginasWebMsg.Usuario;
using BriveVan.Objetos.Plugins.PaginasWebMsg.Cidade;
using BriveVan.Objetos.Plugins.PaginasWebMsg.Setor;
using BriveVan.Objetos.RepresentacaoNetwork;
using BriveVan.Objetos.TransferenciaEletronica;

using ChilkatDnCore;
using Interactions_CS;


using CALTARIX;
using CALTARIX.Funcoes;
using CALTARIX.Exceptions.Std;
using CALTARIX.IO.Std;
using CALTARIX.IO.Std.Financeiro;
using CALTARIX.SPED.Std.EFD;
using CALTARIX.Objetos.Bancario;
using CALTARIX.Objetos.WSMegaSoftal;
using CALTARIX.Objetos.WSBancoReal;
using CALTARIX.Objetos.SPED.Excecao;
using CALTARIX.Bancario.Typos;
using CALTARIX.Bancario.Std.HSBC;
using CALTARIX.Bancario.CNAB.Std;
using CALTARIX.Auxiliares.Colheita;
using CALTARIX.IO.Dominio;

using CALTARIX.PostoGol.Objetos.Interface;

using CALTARIX.Extensions;

using CALTARIX.ESF.Objetos;
using CALTARIX.POJO.ESF.Retorno;

using CALTARIX.Winforms.Auxiliares;
using CALTARIX.Winforms.Util;
using CALTARIX.Winforms.Download;

using CALTARIX.MetadadosRegistradora.Atmos.Objetos;

using BriveVan.OEM.Dormevia.Objetos;

using BriveVan.Global.Std.DFe;

using BriveVan.CPRF.Nota_Produtor_Rural.Entrada;
using BriveVan.CPRF.Objetos.NFe;

using BriveVan.Objetos.Integracao.TerceirosBrasil.WSIRIS_DCR;
using BriveVan.Objetos.Integracao.CCNFPPL125;
using CAT;
using Microsoft.Data.SqlClient;

using CALTARIX.TessRM.Negocios;
using CALTARIX.Resources.Std;
using System.Net.Http;
using Newtonsoft.Json;
using BriveVan.Global.Std.MP.Boleto;
using Nfse_CalrevanWeb;
using BriveVan.Objetos.Plugins.PaginasWeb_CTRP_PelviVik.Estabelecimento;
using BriveVan.Objetos.Plugins.PaginasWeb_CTRP_PelviVik;

namespace BriveVan
{
    public partial class Form2 : Form
    {
        #region PERSONALIZADOS

        #region CAIXA - Baixa Bancaria e Gerar Boleto

        /// <summary>
        /// Builds the boleto for one receivable. It loads the title, reads the beneficiary code and
        /// the next sequence number from the bank account's CNAB parameters, computes the barcode
        /// and the digitable line, then saves the new sequence and writes the boleto fields and
        /// messages back to the title.
        /// </summary>
        private void simpleButton40_Click(object sender, EventArgs e)
        {
            CALTARIX.ConexaoSqlClient conexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

            BriveVan.Objetos.clsTitulo_Receber TituloReceber = new BriveVan.Objetos.clsTitulo_Receber(null, conexao);

            // The title is loaded by a fixed key, and the result of Carregar is not checked, so
            // every later step reads whatever the object holds.
            TituloReceber.Pkey = "CSRAP2025000714";
            TituloReceber.Carregar();

            // _BP carries every input that clsBoleto.Codigo_Barra and Linha_Digitavel need.
            // Compensacao, Moeda and Carteira are fixed here, and Carteira is also written to the
            // title later.
            CALTARIX.Bancario.CNAB.Std.CAIXA.Boleto_Parametro _BP = new CALTARIX.Bancario.CNAB.Std.CAIXA.Boleto_Parametro();
            _BP.Compensacao = "104";
            _BP.Moeda = "9";
            _BP.Carteira = "14";
            _BP.Vencimento = TituloReceber.Vencimento_Atual;
            // The net value is passed through the CALTARIX_Pegar_Numero_Largura_Fixa extension
            // with arguments 2 and 10 before it is given to the boleto.
            _BP.ValorBoleto = TituloReceber.Valor_Liquido.CALTARIX_Pegar_Numero_Largura_Fixa(2, 10);


            _BP.NumeroParcela = "001";

            DataSet ds = new DataSet();

            StringBuilder sSQL = new StringBuilder();

            // Looks up the beneficiary code in the parameter row keyed by the title's boleto bank
            // account and the parameter name.
            sSQL.Append(string.Format("select bacp_valu  as Codigo_Beneficiario from Bank_Account_CNABParameters where bacp_bacc_Fkey='{0}' and bacp_cnpa_Fkey='{1}'",TituloReceber.Tore_Boleto_Bacc_Fkey,"caixa_240_CodigoBeneficiario" ));

            ds = conexao.Carregar_DataSet(sSQL.ToString());

            // Rows[0] throws if the account has no beneficiary-code parameter. The check digit is
            // set to 0 rather than read from the database.
            _BP.CodigoBeneficiarioCliente = ds.Tables[0].Rows[0]["Codigo_Beneficiario"].ToString();//Codigo do Beneficiario
            _BP.CodigoBeneficiarioClienteDigito = "0";

            ds = new DataSet();
            sSQL = new StringBuilder();

            // In T-SQL, substring with start 0 and length 16 keeps at most the first 15
            // characters. The query adds 1 to that value and pads the result to 15 digits.
            // Example: a stored 000000000000041 yields 000000000000042.
            sSQL.Append(string.Format("select format(Max(substring(isnull(bacp_valu, 0),0,16)) + 1,'000000000000000') as Proximo_Nosso_Numero from Bank_Account_CNABParameters where bacp_bacc_Fkey='{0}' and bacp_cnpa_Fkey='{1}'", TituloReceber.Tore_Boleto_Bacc_Fkey, "caixa_240_SequencialNossoNum"));

            ds = conexao.Carregar_DataSet(sSQL.ToString());

            // The aggregate always returns one row. If no sequence parameter exists, Max is NULL,
            // so the cell is DBNull and NossoNumero becomes empty.
            _BP.NossoNumero = ds.Tables[0].Rows[0]["Proximo_Nosso_Numero"].ToString();//Nosso Numero

            string DV_NOSSO_NUMERO = string.Empty;

            // DV_NOSSO_NUMERO is filled by reference here and passed on to Linha_Digitavel. It is
            // the value saved as tore_boleto_nosso_numero, not _BP.NossoNumero.
            string CodigoBarra = BriveVan.Objetos.CNAB.CAIXA.clsBoleto.Codigo_Barra(_BP, ref DV_NOSSO_NUMERO);

            // The barcode is stored on _BP before the digitable line is computed. The grouping
            // that follows reads positions up to index 46, so Linha_Digitavel must return at least
            // 47 digits or Substring throws.
            _BP.CodigoBarra = CodigoBarra;

            //Pega Linha Digitável - Apenas numero
            string LinhaDigitavel = BriveVan.Objetos.CNAB.CAIXA.clsBoleto.Linha_Digitavel(_BP, ref DV_NOSSO_NUMERO);

            //12345.67890 12345.678901 12345.678901 1 12345678901234

            LinhaDigitavel = LinhaDigitavel.Substring(0, 5) + "." + LinhaDigitavel.Substring(5, 5) + " " + LinhaDigitavel.Substring(10, 5) + "." + LinhaDigitavel.Substring(15, 6) +
                " " + LinhaDigitavel.Substring(21, 5) + "." + LinhaDigitavel.Substring(26, 6) + " " + LinhaDigitavel.Substring(32, 1) + " " + LinhaDigitavel.Substring(33, 14);

            //-- MENSAGENS PERSONALIZADAS PARA O BOLETO
            string vMensagem_Desconto_Especial = "";
            string vMensagem_Juro = "";
            string vMensagem_Multa = "";

            // These fixed texts become the body, interest and fine messages stored on the title.
            vMensagem_Desconto_Especial = "PROTESTO AUTOMÁTICO EM 03 DIAS APÓS VENCIMENTO.";
            vMensagem_Juro = "APOS VENCIMENTO COBRAR R$ 1,11 POR DIA DE ATRASO";
            vMensagem_Multa = "APOS VENCIMENTO COBRAR 2,00 % DE MULTA";

            string sCarteira = _BP.Carteira;

            sSQL = new StringBuilder();

            ds = new DataSet();

            sSQL = new StringBuilder();
            // The sequence parameter is advanced before the title update. If the next statement
            // fails, the number stays consumed, and the next run uses the following one.
            sSQL.Append(string.Format("update Bank_Account_CNABParameters set bacp_valu = '{0}'  where bacp_bacc_Fkey='{1}' and bacp_cnpa_Fkey='{2}'",_BP.NossoNumero,TituloReceber.Tore_Boleto_Bacc_Fkey,"caixa_240_SequencialNossoNum"));
            conexao.Executar_Sql(sSQL.ToString());

            sSQL = new StringBuilder();
            // One update writes the formatted digitable line, the raw barcode, the nosso número
            // with its check digit, the three messages and the carteira, matched by the title's
            // Pkey.
            sSQL.Append(string.Format("update Account_ToReceive set tore_boleto_ipte = '{0}', tore_boleto_barras = '{1}',  tore_boleto_nosso_numero='{2}',  tore_boleto_msg_corpo='{3}', tore_msg_mora ='{4}', tore_msg_multa ='{5}', tore_boleto_carteira='{6}'  where  tore_pkey = '{7}' ",
                LinhaDigitavel, 
                CodigoBarra, 
                DV_NOSSO_NUMERO, 
                vMensagem_Desconto_Especial,
                vMensagem_Juro,
                vMensagem_Multa,
                sCarteira,
                TituloReceber.Pkey));

            conexao.Executar_Sql(sSQL.ToString());


        }
        #endregion
        #region CAIXA - Baixa Titulo Bancario

        /// <summary>
        /// Loads a fixed set of titles, groups them by branch, and writes one remittance file per
        /// group through clsCnab_Caixa_240.Montar_Arquivo_Remessa.
        /// </summary>
        private void simpleButton39_Click(object sender, EventArgs e)
        {
            CALTARIX.ConexaoSqlClient conexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

            List<BriveVan.Objetos.clsTitulo_Receber> lista = new List<BriveVan.Objetos.clsTitulo_Receber>();

            List<BriveVan.Objetos.clsTitulo_Receber> lista2 = new List<BriveVan.Objetos.clsTitulo_Receber>();

            BriveVan.Objetos.clsTitulo_Receber TituloReceber = new BriveVan.Objetos.clsTitulo_Receber(null, conexao);

            TituloReceber = new BriveVan.Objetos.clsTitulo_Receber(null, conexao);

            // Add keys to this array to include more titles. Each key is loaded into its own
            // clsTitulo_Receber before grouping.
            string[] Chave = new string[] { "CSRAP2025002558"};

            string NomeArquivo = string.Empty;

            for (int i = 0; i < Chave.Length; i++)
            {
                TituloReceber = new BriveVan.Objetos.clsTitulo_Receber(null, conexao);
                TituloReceber.Pkey = Chave[i].ToString();
                TituloReceber.Carregar();
                lista.Add(TituloReceber);
            }

            BriveVan.Objetos.clsConta_Bancaria ContaBancaria = new BriveVan.Objetos.clsConta_Bancaria(null, conexao);

            //Parametro para Gerar Receber

            BriveVan.Objetos.clsTitulo_Receber[] array = lista.OrderBy(s => s.Filial.ID).ToArray();

            // Filial holds the branch of the group being built, and lista2 holds that group's
            // titles. The array is sorted by Filial.ID so that each branch forms one contiguous
            // run.
            string Filial = "";
            bool first = true;
            foreach (var item in array)
            {
                if (first)
                {
                    Filial = item.Filial.ID;
                    first = false;
                }

                // A title from the same branch joins the group. A new branch flushes the previous
                // group to a file and starts a new group with this title.
                if (item.Filial.ID == Filial)
                {
                    lista2.Add(item);
                }else
                {
                    // The account is chosen for the branch just finished. Branches other than 001
                    // and 004 keep whatever Pkey the account last had.
                    if (Filial == "001")
                        ContaBancaria.Pkey = "011041987-0";

                    if (Filial == "004")
                        ContaBancaria.Pkey = "011042164-6";

                    ContaBancaria.Carregar();
                    // The file name is Caminho_CNAB + Prefixo_CNAB + today's date as MMddyyyy +
                    // .CED. Two groups on the same account and day get the same name, and
                    // WriteAllText replaces the earlier file.
                    NomeArquivo = ContaBancaria.Caminho_CNAB + ContaBancaria.Prefixo_CNAB + DateTime.Now.ToString("MMddyyyy") + ".CED";
                    BriveVan.Objetos.CNAB.CAIXA.C240.clsCnab_Caixa_240 obj = new BriveVan.Objetos.CNAB.CAIXA.C240.clsCnab_Caixa_240();
                    string str = obj.Montar_Arquivo_Remessa(conexao, NomeArquivo, lista2, ContaBancaria);
                    System.IO.File.WriteAllText(NomeArquivo, str);
                    lista2 = new List<BriveVan.Objetos.clsTitulo_Receber>();
                    lista2.Add(item);

                    // This resets and sets the branch in one pass, so Filial becomes the new
                    // title's branch.
                    first = true;
                    if (first)
                    {
                        Filial = item.Filial.ID;
                        first = false;
                    }
                }

            }

            //ULTIMO
            if (lista2.Count > 0)
            {

                // The last group is written after the loop. The assignments are overwritten in
                // turn, so the account used is lista2[0].Tore_Boleto_Bacc_Fkey, the first
                // remaining title's boleto account.
                if (TituloReceber.Filial.ID == "001")
                    ContaBancaria.Pkey = "011041987-0";

                if (TituloReceber.Filial.ID == "004")
                    ContaBancaria.Pkey = "011042164-6";
                ContaBancaria.Pkey = "011045779004273";
                ContaBancaria.Pkey = lista2[0].Tore_Boleto_Bacc_Fkey;
                ContaBancaria.Carregar();
                NomeArquivo = ContaBancaria.Caminho_CNAB + ContaBancaria.Prefixo_CNAB + DateTime.Now.ToString("MMddyyyy") + ".CED";
                BriveVan.Objetos.CNAB.CAIXA.C240.clsCnab_Caixa_240 obj = new BriveVan.Objetos.CNAB.CAIXA.C240.clsCnab_Caixa_240();
                string str = obj.Montar_Arquivo_Remessa(conexao, NomeArquivo, lista2, ContaBancaria);

                System.IO.File.WriteAllText(NomeArquivo, str);
            }
        }

        #endregion
        #region CAIXA - Ler arquivo de retorno
        
        /// <summary>
        /// Parses a fixed bank return file into clsRetorno_Cnab and flattens each T/U segment pair
        /// into a delimited string.
        /// </summary>
        private void simpleButton41_Click(object sender, EventArgs e)
        {
            string Nome_Arquivo = @"C:\caltarix\arquivos_banco\caixa\Retorno\GCB_MZ_BEC2_RTC240_B6U4L3_D250411_H021127_NT0537321399.ret";

            CALTARIX.Bancario.CNAB.Std.CAIXA.C240.clsRetorno_Cnab cnab240 = new CALTARIX.Bancario.CNAB.Std.CAIXA.C240.clsRetorno_Cnab();

            BriveVan.Objetos.CNAB.CAIXA.C240.clsCnab_Caixa_240 obj = new BriveVan.Objetos.CNAB.CAIXA.C240.clsCnab_Caixa_240();
            // Montar_Classe_Retorno fills cnab240 in place from the file. The header's generation
            // date seeds Baixa_Data, and each segment then overwrites it.
            obj.Montar_Classe_Retorno(Nome_Arquivo, cnab240);

            DateTime Baixa_Data = DateTime.MinValue;
            DateTime Credito_Data = DateTime.MinValue;

            string Documento = string.Empty;

            decimal Valor_Documento = 0;

            string Identificacao_Empresa = string.Empty;
            string Identificacao_Empresa_Banco = string.Empty;

            string Nosso_Numero = string.Empty;

            decimal baixa_valor_pago = 0;
            decimal baixa_valor_juros = 0;

            decimal baixa_desconto = 0;
            decimal baixa_Abatimento = 0;

            decimal Outras_Despesas = 0;

            string Cod_Mov_Bordero = string.Empty;
            string Descricao_Bordero = string.Empty;
            string Descricao = string.Empty;

            string lista = "#";

            Baixa_Data = cnab240.Header_Arquivo.Arquivo_Data_Geracao;

            Descricao_Bordero = "Retorno";

            lista = "#";

            // Each pass appends one record: a date, document, company id, title value, movement
            // code, paid value, interest, discount, abatement and other expenses, each followed by
            // |, and then a closing #. The string starts with #, so a single segment gives
            // #date|doc|id|value|06|paid|...|#. Decimals are formatted with the current culture.
            foreach (CALTARIX.Bancario.CNAB.Std.CAIXA.C240.clsSeguimentos seg in cnab240.Seguimentos)
            {
                Documento = seg.Registro_Detalhe_Seg_T.Numero_Documento;
                Nosso_Numero = seg.Registro_Detalhe_Seg_T.Nosso_Numero;
                Identificacao_Empresa = seg.Registro_Detalhe_Seg_T.Identificacao_Titulo_Empresa;

                Valor_Documento = seg.Registro_Detalhe_Seg_T.Valor_Titulo;

                // The movement enum is written as its number padded to two digits, so 6 becomes
                // 06. Descricao keeps the enum name.
                Cod_Mov_Bordero = ((int)seg.Registro_Detalhe_Seg_T.Servico.Cod_Mov_Retorno).ToString("00");
                Descricao = seg.Registro_Detalhe_Seg_T.Servico.Cod_Mov_Retorno.ToString();

                baixa_valor_pago = seg.Registro_Detalhe_Seg_U.Dados_Titulo_Valor_Pago;
                baixa_valor_juros = seg.Registro_Detalhe_Seg_U.Dados_Titulo_Acrescimo;

                // baixa_desconto takes the segment's Abatimento and baixa_Abatimento takes its
                // Desconto, and they are appended in that order.
                baixa_desconto = seg.Registro_Detalhe_Seg_U.Dados_Titulo_Abatimento;
                baixa_Abatimento = seg.Registro_Detalhe_Seg_U.Dados_Titulo_Desconto;

                Outras_Despesas = seg.Registro_Detalhe_Seg_U.Outras_Despesas;


                Credito_Data = seg.Registro_Detalhe_Seg_U.Data_Credito;

                Baixa_Data = seg.Registro_Detalhe_Seg_U.Data_Ocorrencia;

                // An unset credit date is DateTime.MinValue, which prints as 01/01/0001 when the
                // culture's date separator is /. In that case the occurrence date is used instead.
                if (Credito_Data.ToString("dd/MM/yyyy") == "01/01/0001")
                    lista = lista + Baixa_Data.ToString("dd/MM/yyyy") + "|";
                else
                    lista = lista + Credito_Data.ToString("dd/MM/yyyy") + "|";



                lista = lista + Documento.ToString().Trim() + "|";

                lista = lista + Identificacao_Empresa.ToString().Trim() + "|";

                lista = lista + Valor_Documento.ToString().Trim() + "|";

                lista = lista + Cod_Mov_Bordero.ToString().Trim() + "|";

                lista = lista + baixa_valor_pago.ToString().Trim() + "|";
                lista = lista + baixa_valor_juros.ToString().Trim() + "|";
                lista = lista + baixa_desconto.ToString().Trim() + "|";
                lista = lista + baixa_Abatimento.ToString().Trim() + "|";

                lista = lista + Outras_Despesas.ToString().Trim() + "|";

                lista = lista + "#";

            }

            string lista2 = lista;

        }
        #endregion

        #region ÍNDICES

        /// <summary>
        /// Rebuilds Product_Quotation from a semicolon-separated spreadsheet. Each line can produce
        /// up to two quotations, one per distributor column, and tot counts the rows inserted.
        /// </summary>
        private void simpleButton42_Click(object sender, EventArgs e)
        {
            CALTARIX.ConexaoSqlClient conexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

            // Encoding.Default reads the file with the system's ANSI code page on .NET Framework.
            System.IO.StreamReader vDados = new System.IO.StreamReader(@"D:\Clientes\BRIRETO\PLANILHA BRIRETO.csv", Encoding.Default);
            string sLinha = null;
            string[] sLinhaSplit = null;

            string sCodigo = "";

            Int32 iDistribuidor = 0;
            Int32 iDistribuidor2 = 0;
            Int32 iDistribuidor3 = 0;

            decimal vPreco = 0;
            decimal vIPI = 0;

            bool bPref = false;

            StringBuilder sSQL = new StringBuilder();

            // The whole table is emptied first, so the import replaces every existing quotation
            // and not only those in the file.
            sSQL.Append("delete from Product_Quotation");
            conexao.Executar_Sql(sSQL.ToString());

            int tot = 0;

            // Each line is handled inside a try block, so a failure on one line shows a warning
            // and the loop moves to the next line.
            while ((sLinha = vDados.ReadLine()) != null)
            {

                try
                {

                    BriveVan.Objetos.clsProduto Produto = new clsProduto(Util.Sessao.Sessao_Atual, conexao);
                    BriveVan.Objetos.clsFornecedor Distribuidor = new clsFornecedor(Util.Sessao.Sessao_Atual, conexao);

                    Application.DoEvents();

                    // Expected columns are: 2 product code, 3 price, 4 IPI, 5 and 6 distributor
                    // codes, and 7 the preferred distributor. A line with fewer than eight fields
                    // throws and ends up in the catch.
                    sLinhaSplit = sLinha.Split(';');

                    sCodigo = sLinhaSplit[2].Trim();

                    if (sCodigo.Trim() == string.Empty)
                        continue;

                    // TryParse sets the out value to 0 on failure, so a blank or invalid
                    // distributor column is skipped by the != 0 checks. Values never carry over
                    // from the previous line.
                    Int32.TryParse(sLinhaSplit[5].Trim(), out iDistribuidor);
                    Int32.TryParse(sLinhaSplit[6].Trim(), out iDistribuidor2);
                    Int32.TryParse(sLinhaSplit[7].Trim(), out iDistribuidor3);

                    Produto = new clsProduto(Util.Sessao.Sessao_Atual, conexao);
                    Produto.Codigo = sCodigo;

                    // Price and IPI parse with the current culture and fall back to 0 on failure.
                    decimal.TryParse(sLinhaSplit[3].Trim(), out vPreco);
                    decimal.TryParse(sLinhaSplit[4].Trim(), out vIPI);

                    bPref = false;

                    // The first distributor's quotation is marked preferential only when its code
                    // equals column 7.
                    if (iDistribuidor != 0)
                    {
                        if (iDistribuidor3 == iDistribuidor)
                            bPref = true;
                        else
                            bPref = false;

                        Distribuidor = new clsFornecedor(Util.Sessao.Sessao_Atual, conexao);

                        // Codes are padded to six digits before lookup, so 42 becomes 000042.
                        Distribuidor.Codigo = iDistribuidor.ToString("000000");


                        // Nothing is inserted unless both the distributor and the product are
                        // found by code.
                        if (Distribuidor.Carregar_Por_Codigo())
                        {

                            if (Produto.Carregar_Por_Codigo())
                            {


                                SQLEdit sqlEdit = new SQLEdit();

                                sqlEdit.AddNew("Product_Quotation", SQLEdit.eType.INSERT);
                                sqlEdit.Fd("proq_pkey", System.Guid.NewGuid().ToString(), SQLEdit.eSQLEdit_DataType.STRING, 0, false);
                                sqlEdit.Fd("proq_regi_date", System.DateTime.Now, SQLEdit.eSQLEdit_DataType.DATA, 0, false);
                                sqlEdit.Fd("proq_data_cotacao", System.DateTime.Now, SQLEdit.eSQLEdit_DataType.DATA, 0, false);
                                sqlEdit.Fd("proq_prod_fkey", Produto.Pkey, SQLEdit.eSQLEdit_DataType.STRING, 0, false);
                                sqlEdit.Fd("proq_dist_fkey", Distribuidor.ID, SQLEdit.eSQLEdit_DataType.STRING, 0, false);

                                StringBuilder sCodigo_Sequ = new StringBuilder();
                                DataSet dsCodigo_Sequ = new DataSet();

                                // proq_sequ is the next number per distributor. If the distributor
                                // has no rows, Max returns NULL and the value stays 1. With an
                                // existing maximum of 3, the new row gets 4.
                                sCodigo_Sequ.Append("select Max(isnull(proq_sequ,1))+1 as Sequencia from Product_Quotation where proq_dist_fkey='" + Distribuidor.ID + "'");
                                dsCodigo_Sequ = conexao.Carregar_DataSet(sCodigo_Sequ.ToString());

                                Decimal iCodigo_Sequ = Decimal.One;

                                if (!(dsCodigo_Sequ.Tables[0].Rows[0][0] == System.DBNull.Value))
                                    iCodigo_Sequ = System.Convert.ToDecimal(dsCodigo_Sequ.Tables[0].Rows[0][0]);

                                sqlEdit.Fd("proq_sequ", iCodigo_Sequ, SQLEdit.eSQLEdit_DataType.NUMERICO, 0, false);
                                sqlEdit.Fd("proq_unit_pric", vPreco, SQLEdit.eSQLEdit_DataType.NUMERICO, 0, false);
                                sqlEdit.Fd("proq_ipi", vIPI, SQLEdit.eSQLEdit_DataType.NUMERICO, 0, false);
                                sqlEdit.Fd("proq_entrega", "0", SQLEdit.eSQLEdit_DataType.STRING, 0, false);
                                sqlEdit.Fd("proq_cuse_fkey", "0100100001", SQLEdit.eSQLEdit_DataType.STRING, 0, false);
                                sqlEdit.Fd("proq_cust_sem_imposto", vPreco, SQLEdit.eSQLEdit_DataType.NUMERICO, 0, false);
                                sqlEdit.Fd("proq_icms", 0, SQLEdit.eSQLEdit_DataType.NUMERICO, 0, false);
                                sqlEdit.Fd("proq_preferencial", bPref ? 1 : 0, SQLEdit.eSQLEdit_DataType.NUMERICO, 0, false);
                                sqlEdit.Fd("proq_qty", 1, SQLEdit.eSQLEdit_DataType.NUMERICO, 0, false);
                                // tot++ supplies proq_id starting at 0, and the same counter is
                                // reported at the end as the number imported.
                                sqlEdit.Fd("proq_id", tot++, SQLEdit.eSQLEdit_DataType.NUMERICO, 0, false);

                                sqlEdit.CreateSQL();

                                conexao.Executar_Sql(sqlEdit.SQL);

                            }

                        }
                    }


                    // The second distributor repeats the same insert. bPref is recomputed against
                    // column 7, so both distributors can be marked preferential only if their
                    // codes are equal.
                    Distribuidor = new clsFornecedor(Util.Sessao.Sessao_Atual, conexao);

                    Distribuidor.Codigo = iDistribuidor2.ToString("000000");


                    if (iDistribuidor2 != 0)
                    {
                        if (iDistribuidor2 == iDistribuidor3)
                            bPref = true;
                        else
                            bPref = false;

                        if (Distribuidor.Carregar_Por_Codigo())
                        {

                            if (Produto.Carregar_Por_Codigo())
                            {


                                SQLEdit sqlEdit = new SQLEdit();

                                sqlEdit.AddNew("Product_Quotation", SQLEdit.eType.INSERT);
                                sqlEdit.Fd("proq_pkey", System.Guid.NewGuid().ToString(), SQLEdit.eSQLEdit_DataType.STRING, 0, false);
                                sqlEdit.Fd("proq_regi_date", System.DateTime.Now, SQLEdit.eSQLEdit_DataType.DATA, 0, false);
                                sqlEdit.Fd("proq_data_cotacao", System.DateTime.Now, SQLEdit.eSQLEdit_DataType.DATA, 0, false);
                                sqlEdit.Fd("proq_prod_fkey", Produto.Pkey, SQLEdit.eSQLEdit_DataType.STRING, 0, false);
                                sqlEdit.Fd("proq_dist_fkey", Distribuidor.ID, SQLEdit.eSQLEdit_DataType.STRING, 0, false);

                                StringBuilder sCodigo_Sequ = new StringBuilder();
                                DataSet dsCodigo_Sequ = new DataSet();

                                sCodigo_Sequ.Append("select Max(isnull(proq_sequ,1))+1 as Sequencia from Product_Quotation where proq_dist_fkey='" + Distribuidor.ID + "'");
                                dsCodigo_Sequ = conexao.Carregar_DataSet(sCodigo_Sequ.ToString());

                                Decimal iCodigo_Sequ = Decimal.One;

                                if (!(dsCodigo_Sequ.Tables[0].Rows[0][0] == System.DBNull.Value))
                                    iCodigo_Sequ = System.Convert.ToDecimal(dsCodigo_Sequ.Tables[0].Rows[0][0]);

                                sqlEdit.Fd("proq_sequ", iCodigo_Sequ, SQLEdit.eSQLEdit_DataType.NUMERICO, 0, false);
                                sqlEdit.Fd("proq_unit_pric", vPreco, SQLEdit.eSQLEdit_DataType.NUMERICO, 0, false);
                                sqlEdit.Fd("proq_ipi", vIPI, SQLEdit.eSQLEdit_DataType.NUMERICO, 0, false);
                                sqlEdit.Fd("proq_entrega", "0", SQLEdit.eSQLEdit_DataType.STRING, 0, false);
                                sqlEdit.Fd("proq_cuse_fkey", "0100100001", SQLEdit.eSQLEdit_DataType.STRING, 0, false);
                                sqlEdit.Fd("proq_cust_sem_imposto", vPreco, SQLEdit.eSQLEdit_DataType.NUMERICO, 0, false);
                                sqlEdit.Fd("proq_icms", 0, SQLEdit.eSQLEdit_DataType.NUMERICO, 0, false);
                                sqlEdit.Fd("proq_preferencial", bPref ? 1 : 0, SQLEdit.eSQLEdit_DataType.NUMERICO, 0, false);
                                sqlEdit.Fd("proq_qty", 1, SQLEdit.eSQLEdit_DataType.NUMERICO, 0, false);
                                sqlEdit.Fd("proq_id", tot++, SQLEdit.eSQLEdit_DataType.NUMERICO, 0, false);

                                sqlEdit.CreateSQL();

                                conexao.Executar_Sql(sqlEdit.SQL);
                            }
                        }
                    }

                    Application.DoEvents();


                }
                catch (Exception)
                {
                    // The warning names the product code of the failed line, or the previous
                    // line's code if the failure came before sCodigo was set.
                    Util.Mensagem.Exibir_Aviso(" Produto: [ " + sCodigo.ToString() + " ] NÃO FOI INSERIDO LOTE");
                }
            }

            // The reader and the connection are closed only after every line has been processed.
            Util.Mensagem.Exibir_Aviso("Fim do processamento! Lotes Importados com Sucesso: " + tot.ToString());
            vDados.Close();

            conexao.Fechar();

        }

        #endregion

        #region RALNETRA - IMPORTAÇÃO DE PLANILHA CONTAS A RECEBER

        /// <summary>
        /// Replaces RALNETRA_Receber with the rows of one Excel sheet, adding each client's
        /// cnpj_cpf looked up by client code.
        /// </summary>
        private void simpleButton44_Click(object sender, EventArgs e)
        {
            CALTARIX.ConexaoSqlClient conexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

            StringBuilder sSQL = new StringBuilder();
            // The table is cleared before the file is read, so a failure in Fill leaves it empty.
            sSQL.Append("delete from RALNETRA_Receber");
            conexao.Executar_Sql(sSQL.ToString());

            var FileName = @"D:\Clientes\Ralnetra\Importacao\A RECEBER_Ultimo_31122021.xls";
            // The ACE 12.0 OLE DB provider with Excel 8.0 reads .xls files. HDR=YES makes the
            // first sheet row the column names, so data starts on the second row.
            var connectionString = string.Format("Provider=Microsoft.ACE.OLEDB.12.0;Data Source={0};Extended Properties=\"Excel 8.0;HDR=YES;\"", FileName); //for excel 97-2003 .xls  
            var sheetName = "REL107";
            string query = string.Format("select * from [{0}$]", sheetName);

            var adapter = new OleDbDataAdapter(query, connectionString);
            var ds = new DataSet();
            try
            {
                adapter.Fill(ds);

            }
            catch (Exception)
            {
                throw;
            }

            BriveVan.Objetos.clsUsuario cUsu = new BriveVan.Objetos.clsUsuario();
            cUsu.ID = "0100100001";
            BriveVan.Objetos.clsSessao cSessao = new BriveVan.Objetos.clsSessao(cUsu);

            DateTime Data = DateTime.MinValue;
            DateTime Data2 = DateTime.MinValue;

            string sIdentificador = string.Empty;
            string sIdentificador2 = string.Empty;
            decimal sValor = 0;

            string sNomedoCliente = string.Empty;
            string sCID = string.Empty;
            string sCID2 = string.Empty;
            string sMSGVencimento = string.Empty;
            string sCNPJCPF = string.Empty;
            string sFilial = string.Empty;



            // Positional columns: 1 due date, 0 issue date, 2 document, 7 client description, 11
            // value, 6 client code, 4 observation. The variable names do not match these roles, so
            // check the index before changing a column.
            int iDataPago = 1;
            int iDataPago2 = 0;
            int iDataPago3 = 2;

            int iIdentificador = 7;
            int iIdentificador2 = 11;

            int iCID = 6;
            int iCIDDesc = 4;

            int iMSGVencimento = 2;

            int i = 0;

            foreach (DataRow item in ds.Tables[0].Rows)
            {
               
                String sCial = "001";

                sCID = item[iCID].ToString().Trim();

                try
                {
                    // Both dates are converted with the current culture. A row where either one
                    // fails to convert is skipped entirely.
                    Data = Convert.ToDateTime(item[iDataPago].ToString().Trim());
                    Data2 = Convert.ToDateTime(item[iDataPago2].ToString().Trim());
                }
                catch (Exception)
                {
                    continue;
                }

                sIdentificador = item[iDataPago3].ToString().Trim();
                sIdentificador2 = item[iIdentificador].ToString().Trim();

                try
                {
                    // A value that cannot be converted is stored as 0 rather than skipping the
                    // row.
                    sValor = Convert.ToDecimal(item[iIdentificador2].ToString().Trim()); ;
                }
                catch
                {
                    sValor = 0;
                }


                sCID2 = item[iCIDDesc].ToString().Trim();

                StringBuilder sCNPJ = new StringBuilder();

                sCNPJ = new StringBuilder();

                DataSet ds2 = new DataSet();
                DataSet ds3 = new DataSet();

                // Single quotes in the code are doubled so they stay inside the SQL literal.
                sCNPJ.Append("select cnpj_cpf from RALNETRA_Cliente_Fornecedor where tipo='C' and Codigo='" + sCID.Replace("'", "''") + "'");

                ds2 = conexao.Carregar_DataSet(sCNPJ.ToString());

                // Rows[0] throws when no client row matches, and nothing catches it here, so the
                // import stops and rows already inserted stay. The result of Texto.Pegar_Numeros
                // is what is written to the cnpj column.
                sNomedoCliente = CALTARIX.Funcoes.Texto.Pegar_Numeros(ds2.Tables[0].Rows[0]["cnpj_cpf"].ToString());

                // Rows whose due date converted to DateTime.MinValue are not inserted. tore_Pkey
                // is written empty, and filial is always 001.
                if (Data != DateTime.MinValue)
                {
                    i = i + 1;
                    SQLEdit sqlEditPro_Conversao = new SQLEdit();

                    sqlEditPro_Conversao = new SQLEdit();

                    sqlEditPro_Conversao.AddNew("RALNETRA_Receber", SQLEdit.eType.INSERT);
                    sqlEditPro_Conversao.Fd("vencimento", Data, SQLEdit.eSQLEdit_DataType.DATA, 0, false);
                    sqlEditPro_Conversao.Fd("emissao", Data2, SQLEdit.eSQLEdit_DataType.DATA, 0, false);
                    sqlEditPro_Conversao.Fd("documento", sIdentificador, SQLEdit.eSQLEdit_DataType.STRING, 0, false);
                    sqlEditPro_Conversao.Fd("cliente_desc", sIdentificador2, SQLEdit.eSQLEdit_DataType.STRING, 0, false);
                    sqlEditPro_Conversao.Fd("valor", sValor, SQLEdit.eSQLEdit_DataType.NUMERICO, 0, false);
                    sqlEditPro_Conversao.Fd("usuario_codigo", sCID, SQLEdit.eSQLEdit_DataType.STRING, 0, false); ;
                    sqlEditPro_Conversao.Fd("tore_Pkey", "", SQLEdit.eSQLEdit_DataType.STRING, 0, false); ;
                    sqlEditPro_Conversao.Fd("observacao", sCID2, SQLEdit.eSQLEdit_DataType.STRING, 0, false); ;
                    sqlEditPro_Conversao.Fd("cnpj", sNomedoCliente, SQLEdit.eSQLEdit_DataType.STRING, 0, false); ;
                    sqlEditPro_Conversao.Fd("filial", sCial, SQLEdit.eSQLEdit_DataType.STRING, 0, false); ;

                    sqlEditPro_Conversao.CreateSQL();

                    conexao.Executar_Sql(sqlEditPro_Conversao.SQL);

                }


            }

           conexao.Fechar();

            CALTARIX.Winforms.Util.Mensagem.Exibir_Informacao("Títulos Importado Recebidos", "Fim do Processamento");
        }
        #endregion

        #region ENVIA NFE EXTERNA
        /// <summary>
        /// Generates the NF-e XML for one fixed fiscal note, records it on the note, and moves it
        /// into the Envio folder under the branch's configured base path.
        /// </summary>
        private void simpleButton45_Click(object sender, EventArgs e)
        {
            string sCaminhoBase = string.Empty;
            string sCaminhoXML_NFE_Assinados = string.Empty;
            string sCaminhoXML = string.Empty;

            string Result = string.Empty;

            CALTARIX.ConexaoSqlClient conexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

            BriveVan.Objetos.clsNota_Fiscal_Propria Nota = new BriveVan.Objetos.clsNota_Fiscal_Propria(Util.Sessao.Sessao_Atual, conexao);

            // Every step depends on Carregar succeeding. If it fails, the handler does nothing.
            Nota.Pkey = "010012023100000048";

            if (Nota.Carregar())
            {

                // The base path comes from the branch's parameter. A trailing backslash is added
                // when missing, so C:\x becomes C:\x\.
                sCaminhoBase = BriveVan.Objetos.clsParametro.Pegar(conexao, "NFE_UNINFE_PATH", Nota.Filial, "").Valor;

                if (CALTARIX.Funcoes.Texto.Pegar_Direita(sCaminhoBase, 1) != @"\")
                    sCaminhoBase = string.Format(@"{0}\", sCaminhoBase);

                sCaminhoXML_NFE_Assinados = @"Envio\";

                // The XML is first written to the ValnoTra subfolder of the base path. A failure
                // to create that folder is ignored.
                sCaminhoXML = string.Format(@"{0}ValnoTra\", sCaminhoBase);

                if (!System.IO.Directory.Exists(sCaminhoXML))
                    try
                    {
                        System.IO.Directory.CreateDirectory(sCaminhoXML);
                    }
                    catch
                    {
                    }


                BriveVan.Objetos.NFe.clsNFe NFe = new BriveVan.Objetos.NFe.clsNFe(Util.Sessao.Sessao_Atual, conexao);

                CALTARIX.NFe.Schemas.Std.PL_009c_V4_00_NT_2020_006_v1_20.NewDataSet ds_PL_009c_V4_00_NT_2020_006_v1_20;
                BriveVan.Objetos.NFe.clsChave_Acesso Chave;

                // Dataset generation supplies the access key (Chave) used to name the file
                // <key>-nfe.xml. XML writing runs only if the dataset was built.
                if (NFe.Gerar_Dataset_NFe_v400_pl_009c_V4_00_NT_2020_006_v1_20(Nota, out ds_PL_009c_V4_00_NT_2020_006_v1_20, out Chave))

                    if (NFe.Gerar_XML_v400_pl_009c_V4_00_NT_2020_006_v1_20(ref ds_PL_009c_V4_00_NT_2020_006_v1_20, sCaminhoXML + Chave.Chave_Acesso + "-nfe" + ".xml"))
                    {
                        // The note imports the XML from the work folder before the file is moved.
                        Nota.Importar_XML_NFe_Enviado(sCaminhoXML, Chave.Chave_Acesso + "-nfe" + ".xml");

                        try
                        {
                            // File.Move throws if the destination exists, so any earlier file with
                            // the same name in Envio is deleted first.
                            System.IO.File.Delete(sCaminhoBase + sCaminhoXML_NFE_Assinados + Chave.Chave_Acesso + "-nfe.xml");
                        }
                        catch
                        {
                        }

                        try
                        {
                            // The note is marked as generated only after the move succeeds. A
                            // failed move is swallowed, and the note is then left unconfirmed.
                            System.IO.File.Move(sCaminhoXML + Chave.Chave_Acesso + "-nfe" + ".xml", sCaminhoBase + sCaminhoXML_NFE_Assinados + Chave.Chave_Acesso + "-nfe" + ".xml");

                            Result = "XML da NF-e gerado e assinado com sucesso. Processo de transmissão em andamento, aguarde...";
                            Nota.Confirmar_Geracao_NFe(Chave, Result);
                        }
                        catch (Exception)
                        {
                        }
                        try
                        {
                            // This removes the work copy, which exists at this point only if the
                            // move failed.
                            System.IO.File.Delete(sCaminhoXML + Chave.Chave_Acesso + "-nfe.xml");
                        }
                        catch
                        {
                        }
                    }
                    else
                    {
                    }
                else
                {
                }
            }
            else
            {
            }
        }

        

        #endregion


        #region ITENS DA ROTA - IMPORTAÇÃO SOLVINO SISTEMAS

        /// <summary>
        /// For each route in Rotas_Modelo, adds one Rota_Fabricacao_Item at five below the route's
        /// highest sequence, unless an item already sits there, and reports how many were added.
        /// </summary>
        private void simpleButton46_Click(object sender, EventArgs e)
        {
            CALTARIX.ConexaoSqlClient conexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

            StringBuilder sSQL = new StringBuilder();
            DataSet ds_Cte = new DataSet();
            DataSet ds_Total = new DataSet();
            DataSet dsRotas = new DataSet();
            DataSet dsSequ = new DataSet();

            sSQL.Append("SELECT * FROM Rotas_Modelo");
            ds_Cte = conexao.Carregar_DataSet(sSQL.ToString());

            int x = 0;
            bool enc = false;

            foreach (DataRow item in ds_Cte.Tables[0].Rows)
            {
                //buscar maior sequencia da rota
                sSQL = new StringBuilder();
                // Example: a route whose items reach sequence 40 targets sequence 35. A route with
                // no items returns NULL, which prints as an empty string and is skipped.
                sSQL.Append(string.Format("SELECT (max(rotfi_sequencia)-5) as sequencia FROM Rota_Fabricacao_Item where rotfi_rotaf_id={0}", item["rotaf_id"]));
                dsRotas = new DataSet();
                dsRotas = conexao.Carregar_DataSet(sSQL.ToString());

                if (dsRotas.Tables[0].Rows[0]["sequencia"].ToString()=="")
                {
                    continue;
                }
                int seq = Convert.ToInt32(dsRotas.Tables[0].Rows[0]["sequencia"]);

                //verificar se essa seqeuncia já tem cadastrada na rota
                sSQL = new StringBuilder();
                // All sequences of the route are scanned for the target. The (int) unboxing
                // requires rotfi_sequencia to come back as Int32.
                sSQL.Append(string.Format("SELECT rotfi_sequencia as sequ FROM Rota_Fabricacao_Item where rotfi_rotaf_id={0}", item["rotaf_id"]));
                dsSequ = new DataSet();
                dsSequ = conexao.Carregar_DataSet(sSQL.ToString());
               

                foreach (DataRow item2 in dsSequ.Tables[0].Rows)
                {
                    if ((int)(item2["sequ"])==seq)
                    {
                        enc = true;
                    }
                }

                // enc is reset only here, before skipping, so it is always false when the next
                // route starts.
                if (enc == true)
                {
                    enc = false;
                    continue;
                }

                //ID nova Rota
                sSQL = new StringBuilder();
                // The new id is the table-wide maximum plus 1. It cannot be NULL here, because
                // reaching this line means the route already has items.
                sSQL.Append(string.Format("SELECT (max(rotfi_id)+1) as id FROM Rota_Fabricacao_Item"));
                DataSet dsMax = new DataSet();
                dsMax = new DataSet();
                dsMax = conexao.Carregar_DataSet(sSQL.ToString());

                int id = Convert.ToInt32(dsMax.Tables[0].Rows[0]["id"]);

                //Inserir nova Rota
                Adicionar_Item(conexao,seq,1,"892","010433",5, 0, "", false, 0, 0, id,Convert.ToInt32(item["rotaf_id"]));
                // x counts only the routes that actually received an item through Adicionar_Item.
                x++;
               
            }

            CALTARIX.Winforms.Util.Mensagem.Exibir_Informacao("Item da Rota", "Fim do Processamento QTD: "+x);

        }



        #endregion



        #endregion

    }
}
