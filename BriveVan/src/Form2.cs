/*
 * Runs one-off maintenance jobs from form buttons against the database, bank files and import
 * files. The jobs read a CNAB 240 return file into a delimited string, rebuild boleto data for
 * receivables listed in an auxiliary table, build an NFS-e batch, import products and lot balances
 * from semicolon files, write a payment remittance file, and recalculate Kardex costs. Handlers
 * that touch the database build their own connection from Util.Logon.String_Conexao and hand it to
 * domain objects. Lot import runs Adicionar_Lote, then Buscar_Registro_Kardex, then Vincular_Lote
 * inside one transaction per line. Cost recalculation runs Calcula_Kardex, then
 * Kardex_Registro_Bebedouro, then Kardex_Update_Reg and Recalcular_Custo for each row.
 */
namespace BriveVan
{
    
    public partial class Form2 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Parses a bank return file into FTRetorno and flattens each T/U segment pair into one
        /// record of sStatus. Each record is '#'-framed and '|'-separated, and the fields come in a
        /// fixed order.
        /// </summary>
        private void simpleButton17_Click(object sender, System.EventArgs e)
        {
            string sCaminho_Arquivo = @"T:\Office-365\OneDrive\Clientes\ClienteA\4340_02892626_20210430_C240_02.ret";
            sCaminho_Arquivo = @"T:\Office-365\OneDrive\Clientes\ClienteB\ModuloB\4143_400229790_1324292_251119_C240_1.RET";


            CALTARIX.Bancario.CNAB.Std.SICOOB.C240.clsRetorno_Cnab FTRetorno;
            CALTARIX.Bancario.CNAB.Std.SICOOB.C240.clsSeguimentos FTSeguimentos;

            BriveVan.Objetos.CNAB.SICOOB.C240.clsCnab_Sicoob_240 FBanco_Cnab240 = new BriveVan.Objetos.CNAB.SICOOB.C240.clsCnab_Sicoob_240();


            FTRetorno = new CALTARIX.Bancario.CNAB.Std.SICOOB.C240.clsRetorno_Cnab();

            // Montar_Classe_Retorno fills FTRetorno from the file, so Header_Arquivo and
            // Seguimentos are read only after this call.
            FBanco_Cnab240.Montar_Classe_Retorno(sCaminho_Arquivo, FTRetorno);
            string sConteudo = string.Empty;

            System.DateTime dCredito = new System.DateTime();
            System.DateTime dOcorrencia = new System.DateTime();

            decimal dValorTitulo = 0;
            string sCodigoMovimento = string.Empty;
            string sNossoNumero = string.Empty;
            decimal dValorPago = 0;
            decimal dValorAcrescimo = 0;
            decimal dValorAbatimento = 0;
            decimal dValorDesconto = 0;
            decimal dValorOutrosCred = 0;
            string sNumeroDocumento = string.Empty;
            string sIDTitulo = string.Empty;
            string sValorDespesasCobranca = string.Empty;
            string sStatus = "";

            dCredito = FTRetorno.Header_Arquivo.Arquivo_Data_Geracao;
            // sStatus opens with '#', and each loop pass closes its record with '#'. Two segments
            // therefore give "#rec1|...|#rec2|...|#", with a single '#' between records.
            sStatus = "#";

            foreach (CALTARIX.Bancario.CNAB.Std.SICOOB.C240.clsSeguimentos opSeguimento in FTRetorno.Seguimentos)
            {
                // Document number, company title id, title value and movement code come from
                // segment T. Paid amounts and dates come from segment U of the same pair.
                sNumeroDocumento = opSeguimento.Registro_Detalhe_Seg_T.Numero_Documento;
                sNossoNumero = opSeguimento.Registro_Detalhe_Seg_T.Nosso_Numero;
                sIDTitulo = opSeguimento.Registro_Detalhe_Seg_T.Identificacao_Titulo_Empresa;
                dValorTitulo = opSeguimento.Registro_Detalhe_Seg_T.Valor_Titulo;
                // The return movement code is cast to its integer value and padded to two digits,
                // so a value of 6 becomes "06".
                sCodigoMovimento = ((int)opSeguimento.Registro_Detalhe_Seg_T.Servico.Cod_Mov_Retorno).ToString("00");
                string stste = opSeguimento.Registro_Detalhe_Seg_T.Servico.Cod_Mov_Retorno.ToString();

                dValorPago = opSeguimento.Registro_Detalhe_Seg_U.Dados_Titulo_Valor_Pago;
                dValorAcrescimo = opSeguimento.Registro_Detalhe_Seg_U.Dados_Titulo_Acrescimo;
                dValorAbatimento = opSeguimento.Registro_Detalhe_Seg_U.Dados_Titulo_Abatimento;
                dValorDesconto = opSeguimento.Registro_Detalhe_Seg_U.Dados_Titulo_Desconto;
                dValorOutrosCred = opSeguimento.Registro_Detalhe_Seg_U.Outras_Despesas;
                dCredito = opSeguimento.Registro_Detalhe_Seg_U.Data_Credito;
                dOcorrencia = opSeguimento.Registro_Detalhe_Seg_U.Data_Ocorrencia;
                // An unset DateTime is DateTime.MinValue, which formats as "01/01/0001". When the
                // credit date was never filled, the record carries the occurrence date in its
                // first field instead.
                if (dCredito.ToString("dd/MM/yyyy") == "01/01/0001")
                {
                    sStatus = sStatus + dOcorrencia.ToString("dd/MM/yyyy") + "|";
                }
                else
                {
                    sStatus = sStatus + dCredito.ToString("dd/MM/yyyy") + "|";
                }
                // The field order after the date is: document, title id, title value, movement
                // code, paid, acréscimo, abatimento, desconto, Outras_Despesas. Every field ends
                // with '|', and decimals use the current culture's format.
                sStatus = sStatus + sNumeroDocumento.ToString().Trim() + "|";
                sStatus = sStatus + sIDTitulo.ToString().Trim() + "|";
                sStatus = sStatus + dValorTitulo.ToString().Trim() + "|";
                sStatus = sStatus + sCodigoMovimento.ToString().Trim() + "|";
                sStatus = sStatus + dValorPago.ToString().Trim() + "|";
                sStatus = sStatus + dValorAcrescimo.ToString().Trim() + "|";
                sStatus = sStatus + dValorAbatimento.ToString().Trim() + "|";
                sStatus = sStatus + dValorDesconto.ToString().Trim() + "|";
                sStatus = sStatus + dValorOutrosCred.ToString().Trim() + "|";
                sStatus += "#";
            }

        }
        /// <summary>
        /// Doubles every single quote so the value can be placed inside a quoted SQL literal. For
        /// example, it's becomes it''s. A null input returns null, and string.Format then renders
        /// it as an empty string.
        /// </summary>
        private static string Texto_Sql(string sValor)
        {
            return sValor == null ? null : sValor.Replace("'", "''");
        }
        /// <summary>
        /// For each row of Lanvoro_Sicoob_Aux, loads the receivable by tore_pkey and fills a
        /// Boleto_Parametro. It then computes the barcode and digitable line and writes them, with
        /// the message texts, back to Account_ToReceive. Each row's update runs on its own, so rows
        /// processed before a failure stay updated.
        /// </summary>
        private void simpleButton18_Click(object sender, System.EventArgs e)
        {
            CALTARIX.ConexaoSqlClient FConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            System.Text.StringBuilder sSql = new System.Text.StringBuilder();
            System.Data.DataSet dados = new System.Data.DataSet();

            sSql.Append(string.Format("select * from Lanvoro_Sicoob_Aux"));
            // Each row must have tore_pkey and Nosso_Numero columns. Only the first table of the
            // result set is read.
            System.Data.DataSet dsGerar_Boleto = FConexao.Carregar_DataSet(sSql.ToString());
            string sRecebePkey = "";
            string sNosso_Numero = "";


            foreach (System.Data.DataRow drAtual in dsGerar_Boleto.Tables[0].Rows)
            {
                sRecebePkey = drAtual["tore_pkey"].ToString().Trim();
                sNosso_Numero = drAtual["Nosso_Numero"].ToString().Trim();


                BriveVan.Objetos.clsTitulo_Receber objTitulo = new BriveVan.Objetos.clsTitulo_Receber(null, FConexao);

                objTitulo.Pkey = sRecebePkey;
                // Carregar must follow the Pkey assignment. Vencimento_Atual, Valor_Liquido,
                // Valor_Emissao and Vencimento_Original are all read below from the loaded title.
                objTitulo.Carregar();
                string codigo = string.Empty;
                string linha_dig = string.Empty;
                // These placeholder texts are what gets stored when the database name matches
                // neither branch of the message selection further down.
                string mensagem = "teste corpo do boleto";
                string Carteira = string.Empty;
                string sMensagemMulta = "teste mensagem de multa";
                string sMensagemMora = "teste mensagem de mora";

                CALTARIX.Bancario.CNAB.Std.SICOOB.Boleto_Parametro BoletoTeste = new CALTARIX.Bancario.CNAB.Std.SICOOB.Boleto_Parametro();
                // Compensation, currency and portfolio codes are fixed for every row. Only the due
                // date comes from the title.
                BoletoTeste.Compensacao = "756";
                BoletoTeste.Moeda = "9";
                BoletoTeste.Carteira = "1";
                BoletoTeste.Vencimento = objTitulo.Vencimento_Atual;
              


                // The agency code is chosen by the server database name. The same three-way split
                // is repeated for the beneficiary code and for the messages, and each comparison
                // calls Pegar_Nome_Banco_Dados_Servidor again.
                if (FConexao.Pegar_Nome_Banco_Dados_Servidor() == "LANVORO_CALTARIX")
                {
                    BoletoTeste.CodigoAgenciaCooperativa = "3207";
                }
                else if (FConexao.Pegar_Nome_Banco_Dados_Servidor() == "GARTEBEX")
                {

                    BoletoTeste.CodigoAgenciaCooperativa = "3188";
                    
                }
                else
                {
                    BoletoTeste.CodigoAgenciaCooperativa = "4446";
                }
                
                    // The boleto amount comes from Valor_Liquido, while the mora and multa below
                    // are computed from Valor_Emissao. The call passes 2 and 10 to
                    // CALTARIX_Pegar_Numero_Largura_Fixa.
                    BoletoTeste.ValorBoleto = CALTARIX.Extensions.Extensoes.CALTARIX_Pegar_Numero_Largura_Fixa(objTitulo.Valor_Liquido, 2, 10);
                BoletoTeste.CodigoModalidade = "01";
              


                if (FConexao.Pegar_Nome_Banco_Dados_Servidor() == "LANVORO_CALTARIX")
                {
                    BoletoTeste.CodigoBeneficiarioCliente = "0269964";  
                }
                else if (FConexao.Pegar_Nome_Banco_Dados_Servidor() == "GARTEBEX")
                {

                    BoletoTeste.CodigoBeneficiarioCliente = "4443381";

                }
                else
                {
                    BoletoTeste.CodigoBeneficiarioCliente = "0270059";
                }

                BoletoTeste.NumeroParcela = "001";

                System.Text.StringBuilder sSql1 = new System.Text.StringBuilder();
                System.Data.DataSet dados1 = new System.Data.DataSet();


                // Nosso número is taken from the auxiliary table row, not from the loaded title.
                BoletoTeste.NossoNumero = sNosso_Numero; 

                string numeroCodigoBarraRepresentacaoNumerica = string.Empty;
                // The same ref string goes to both calls in this order. Linha_Digitavel receives
                // whatever Codigo_Barra left in it, and its final value is saved as
                // tore_boleto_nosso_numero in the update below.
                codigo = BriveVan.Objetos.CNAB.SICOOB.clsBoleto.Codigo_Barra(BoletoTeste, ref numeroCodigoBarraRepresentacaoNumerica);
                linha_dig = BriveVan.Objetos.CNAB.SICOOB.clsBoleto.Linha_Digitavel(BoletoTeste, ref numeroCodigoBarraRepresentacaoNumerica);


                    if (FConexao.Pegar_Nome_Banco_Dados_Servidor() == "LANVORO_CALTARIX")
                {

                        mensagem = "Não conceder desconto.";

                        sMensagemMora = "Após Venc. mora de 0,17 % ao dia.";

                        sMensagemMulta = "Protesto no 5º dia após vencimento.";
                    }
                else if (FConexao.Pegar_Nome_Banco_Dados_Servidor() == "GARTEBEX")
                {

                    decimal dValor_Mora = 0;
                    decimal dValor_MultaAtraso = 0;

                    // Daily mora is 0.033% of the issue value and the late fee is 2%. For an issue
                    // value of 1000.00 this gives 0.33 per day and 20.00 of multa.
                    dValor_Mora = (objTitulo.Valor_Emissao * System.Convert.ToDecimal(0.033))/ System.Convert.ToDecimal(100);

                    dValor_MultaAtraso = (objTitulo.Valor_Emissao * System.Convert.ToDecimal(2)) / System.Convert.ToDecimal(100);

                    mensagem = "NÃO CONCEDER DESCONTO.";

                    // "n2" renders two decimals with the current culture's separators. The multa
                    // message prints the original due date, not Vencimento_Atual.
                    sMensagemMora = "APOS O VENCIMENTO COBRAR MORA DE R$ "  + dValor_Mora.ToString("n2") + "  AO DIA";

                    sMensagemMulta = "APOS " + objTitulo.Vencimento_Original.ToString("dd/MM/yyyy") + " MULTA DE R$ " + dValor_MultaAtraso.ToString("n2");
                }

                    Carteira = BoletoTeste.Carteira;




                sSql1 = new System.Text.StringBuilder();
                // Every value goes through Texto_Sql before landing inside a quoted literal. The
                // update is keyed on the loaded title's Pkey, which equals the tore_pkey read from
                // the auxiliary row.
                sSql1.Append(string.Format("update Account_ToReceive set tore_boleto_ipte = '{0}', tore_boleto_barras = '{1}',  tore_boleto_nosso_numero='{2}',  tore_boleto_msg_corpo='{3}', tore_msg_mora ='{4}', tore_msg_multa ='{5}', tore_boleto_carteira='{6}'  where  tore_pkey = '{7}' ", Texto_Sql(linha_dig), Texto_Sql(codigo), Texto_Sql(numeroCodigoBarraRepresentacaoNumerica), Texto_Sql(mensagem), Texto_Sql(sMensagemMora), Texto_Sql(sMensagemMulta), Texto_Sql(Carteira), Texto_Sql(objTitulo.Pkey)));

                FConexao.Executar_Sql(sSql1.ToString());
            }
            Util.Mensagem.Exibir_Aviso("Fim do processamento!");
        }

        /// <summary>
        /// Loads one fixed own invoice and asks the NFS-e object to build its submission batch. The
        /// catch rethrows with throw;, so any error reaches the caller with its original stack
        /// trace.
        /// </summary>
        private void simpleButton20_Click(object sender, System.EventArgs e)
        {
            string sResultado = string.Empty;

            CALTARIX.ConexaoSqlClient FConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

            BriveVan.Objetos.clsNota_Fiscal_Propria objNF = new BriveVan.Objetos.clsNota_Fiscal_Propria(null, FConexao);
            objNF.Pkey = "010012026B00001224";
            objNF.Carregar();

            BriveVan.Objetos.Nfse.clsNfse_Campinas_V203 objNFSe = new BriveVan.Objetos.Nfse.clsNfse_Campinas_V203(null, FConexao);
            try
            {
                objNFSe.Monta_Envio_Lote(objNF);
            }
            catch
            {
                throw;
            }
        }
        /// <summary>
        /// Imports products from the semicolon file whose path is in textEdit1. Column 0 is the
        /// code, column 1 the nickname (also used as description), column 4 the NCM reduced to
        /// digits, and column 6 the unit id. Any line with fewer than seven fields throws inside
        /// the try and is skipped. The loop then moves on to the next line.
        /// </summary>
        private void simpleButton21_Click(object sender, System.EventArgs e)
        {
            CALTARIX.ConexaoSqlClient FConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

            
            System.IO.StreamReader stmReader = new System.IO.StreamReader(this.textEdit1.Text, System.Text.Encoding.Default);
            string linha;
            string sCodigoProduto = "";
            string sApelido = "";
            string sNCM = "";
            string sUnidade = "";
            string sGTIN = "";
            int iQuantidade = 0;

            while ((linha = stmReader.ReadLine()) != null)
            {
                try
                {
                    iQuantidade = iQuantidade + 1;

                    // DoEvents lets the form repaint and handle input during the import. Other UI
                    // events can therefore run between lines.
                    System.Windows.Forms.Application.DoEvents();
                    string[] sArquivo = linha.Split(';');

                    sCodigoProduto = sArquivo[0].Trim();
                    sApelido = sArquivo[1].Trim();
                    sNCM = CALTARIX.Funcoes.Texto.Pegar_Numeros(sArquivo[4].Trim());
                    sUnidade = sArquivo[6].Trim();

                    // The product gets the current session. The reference objects below get a null
                    // session and only an ID, so they are attached by key and never loaded.
                    BriveVan.Objetos.clsProduto objProduto = new BriveVan.Objetos.clsProduto(Util.Sessao.Sessao_Atual, FConexao);
                    objProduto.Codigo = sCodigoProduto;
                    objProduto.Apelido = sApelido;
                    objProduto.Descricao = sApelido;
                    objProduto.Codigo_GTIN = "";

                    BriveVan.Objetos.clsFamilia_Nivel_3 objFamilia = new BriveVan.Objetos.clsFamilia_Nivel_3(null, FConexao);
                    // Every imported product gets the same family and manufacturer ids, whatever
                    // the file says.
                    objFamilia.ID = "01010101"; // familia genérica
                    objProduto.Familia_Nivel_3 = objFamilia;

                    BriveVan.Objetos.clsFabricante objFabricante = new BriveVan.Objetos.clsFabricante(null, FConexao);
                    objFabricante.ID = "010001";
                    objProduto.Fabricante = objFabricante;

                    BriveVan.Objetos.clsUnidade_Medida objUnidadeMedida = new BriveVan.Objetos.clsUnidade_Medida(null, FConexao);
                    objUnidadeMedida.ID = sUnidade;
                    objProduto.Unidade_Medida = objUnidadeMedida;

                    // Tax fields are identical for every line: zero ICMS, IPI, PIS, COFINS and IVA
                    // rates, plus fixed origin, CST, CSOSN and SPED item-type ids.
                    objProduto.NCM = sNCM;
                    objProduto.Eh_Servico = false;
                    objProduto.ICMS_Aliquota = 0;
                    objProduto.ICMS_Base_Calculo = 0;
                    objProduto.IPI_Aliquota = 0;
                    objProduto.PIS_Aliquota = 0;
                    objProduto.COFINS_Aliquota = 0;
                    objProduto.Localizacao = "";

                    BriveVan.Objetos.clsCST_ICMS_Origem objCST_Origem = new BriveVan.Objetos.clsCST_ICMS_Origem(null, FConexao);
                    objCST_Origem.ID = "0";
                    objProduto.CST_Origem = objCST_Origem;

                    BriveVan.Objetos.clsCST_ICMS objCST_ICMS = new BriveVan.Objetos.clsCST_ICMS(null, FConexao);
                    objCST_ICMS.ID = "00";
                    objProduto.CST_ICMS = objCST_ICMS;

                    BriveVan.Objetos.clsCST_PIS objCST_PIS = new BriveVan.Objetos.clsCST_PIS(null, FConexao);
                    objCST_PIS.ID = "99";
                    objProduto.CST_PIS = objCST_PIS;

                    BriveVan.Objetos.clsCST_IPI objCST_IPI = new BriveVan.Objetos.clsCST_IPI(null, FConexao);
                    objCST_IPI.ID = "99";
                    objProduto.CST_IPI = objCST_IPI;

                    BriveVan.Objetos.clsCST_COFINS objCST_COFINS = new BriveVan.Objetos.clsCST_COFINS(null, FConexao);
                    objCST_COFINS.ID = "99";
                    objProduto.CST_COFINS = objCST_COFINS;

                    BriveVan.Objetos.clsCSOSN objCSOSN = new BriveVan.Objetos.clsCSOSN(null, FConexao);
                    objCSOSN.ID = "101";
                    objProduto.CSOSN = objCSOSN;

                    BriveVan.Objetos.SPED.clsSPED_Tipo_Item objSPED_Tipo_Item = new BriveVan.Objetos.SPED.clsSPED_Tipo_Item(null, FConexao);
                    objSPED_Tipo_Item.ID = "00";
                    objProduto.SPED_Tipo_Item = objSPED_Tipo_Item;

                    objProduto.IVA = 0;
                    objProduto.Codigo_Conta_Contabil_Analitica_Creditada_Debitada = "";

                    BriveVan.Objetos.clsCodigo_ANP objCodigoANP = new BriveVan.Objetos.clsCodigo_ANP(null, FConexao);
                    objProduto.Codigo_ANP = objCodigoANP;

                    // Each product is saved on its own, so a failure on one line leaves the
                    // products saved before it in place.
                    objProduto.Salvar();
                    System.Windows.Forms.Application.DoEvents();

                }
                catch (System.Exception ex)
                {

                }
            }
            Util.Mensagem.Exibir_Aviso("Fim do processamento! Importados com Sucesso: " + iQuantidade.ToString());
            stmReader.Close();

            FConexao.Fechar();
        }
        /// <summary>
        /// Imports lot balances from the semicolon file named in textEdit1. Column 0 is the product
        /// code, column 1 the lot number, and column 2 the quantity, parsed with the current
        /// culture. Each line resolves the product by code and hands off to Adicionar_Lote.
        /// </summary>
        private void simpleButton22_Click(object sender, System.EventArgs e)
        {

            CALTARIX.ConexaoSqlClient FConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

            System.IO.StreamReader stmReader = new System.IO.StreamReader(this.textEdit1.Text, System.Text.Encoding.Default);
            string linha;
            string sCodigoProduto = "";
            string sLote = "";
            decimal dQuantidade = 0;


            System.Text.StringBuilder sSql = new System.Text.StringBuilder();
            sSql.Append("delete from  Kardex_Lote"); // LIMPAR
            int iQuantidade = 0;

            while ((linha = stmReader.ReadLine()) != null)
            {
                try
                {
                    iQuantidade = iQuantidade + 1;

                    System.Windows.Forms.Application.DoEvents();
                    string[] sArquivo = linha.Split(';');
                    sCodigoProduto = sArquivo[0].Trim();
                    sLote = sArquivo[1].Trim();
                    dQuantidade = System.Convert.ToDecimal(sArquivo[2].Trim());

                    BriveVan.Objetos.clsProduto objProduto = new BriveVan.Objetos.clsProduto(Util.Sessao.Sessao_Atual, FConexao);
                    objProduto.Codigo = sCodigoProduto;
                    // Carregar_Por_Codigo looks the product up by Codigo. The Pkey it yields is
                    // what Adicionar_Lote reloads on its own connection.
                    objProduto.Carregar_Por_Codigo();

                    // Imported lots always get zero length and width and an empty location.
                    Adicionar_Lote(objProduto.Pkey, sLote, 0, 0, dQuantidade, "");
                    System.Windows.Forms.Application.DoEvents();

                }
                catch (System.Exception ex)
                {
                    // Split returns at least one element, so sCodigoProduto is set for the current
                    // line before anything else can throw. Errors inside Adicionar_Lote's
                    // transaction are caught there and do not reach this message.
                    Util.Mensagem.Exibir_Aviso(" Produto: [ " + sCodigoProduto.ToString() + " ] NÃO FOI INSERIDO LOTE");
                }
            }
            Util.Mensagem.Exibir_Aviso("Fim do processamento! Lotes Importados com Sucesso: " + iQuantidade.ToString());
            stmReader.Close();

            FConexao.Fechar();
        }
        /// <summary>
        /// Asks a stored procedure for a Kardex entry of the product in a fixed warehouse, movement
        /// type and cutoff time. When rows come back, it loads the Kardex from the first row's
        /// kard_pkey and returns true. Otherwise it sets the out value to null and returns false.
        /// </summary>
        private bool Buscar_Registro_Kardex(CALTARIX.ConexaoSqlClient objConexao, string sIDProduto, out BriveVan.Objetos.Complexos.clsKardex objKardex)
        {
            CALTARIX.Stored_Procedure Procecure_Saldo_Almox = new CALTARIX.Stored_Procedure("sp_uscManutencao_Lotes_Entrada_Saida_Buscar_Registro_Kardex_Form2");


            Procecure_Saldo_Almox.Adicionar_Parametro("@kard_prod_fkey", System.Data.SqlDbType.Char, sIDProduto, false);
            Procecure_Saldo_Almox.Adicionar_Parametro("@kard_almx_fkey", System.Data.SqlDbType.UniqueIdentifier, System.Guid.Parse("11111111-1111-1111-1111-111111111111"), false);
            // The literal date string is parsed with the current culture, which must read it
            // day-first for the conversion to succeed.
            Procecure_Saldo_Almox.Adicionar_Parametro("@kard_data", System.Data.SqlDbType.DateTime, System.Convert.ToDateTime("31/10/2019 23:59:58"), false);
            Procecure_Saldo_Almox.Adicionar_Parametro("@kard_moty_fkey", System.Data.SqlDbType.Char, "010016", false);
            objConexao.Carregar_Stored_Procedure(Procecure_Saldo_Almox);

            // Only the first row is used, so the procedure's row order decides which Kardex entry
            // is returned.
            if (Procecure_Saldo_Almox.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                objKardex = new BriveVan.Objetos.Complexos.clsKardex(Util.Sessao.Sessao_Atual, objConexao);
                objKardex.ID = Procecure_Saldo_Almox.Retorno_DataSet.Tables[0].Rows[0]["kard_pkey"].ToString();
                objKardex.Carregar();
                return true;
            }
            objKardex = null;
            return false;
        }
        /// <summary>
        /// Creates one lot for a product and links it to an existing Kardex entry, using its own
        /// connection and transaction. Util.Trabalho.Iniciar and Descansar bracket the work.
        /// </summary>
        private void Adicionar_Lote(string sProd_Pkey, string sLote, decimal dComprimento, decimal dLargura, decimal dSaldo_Lote, string sLocalizacao)
        {
            string sAnexos = string.Empty;
            Util.Trabalho.Iniciar(true);
            CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);


            BriveVan.Objetos.clsAlmoxarifado objAlmoxOrigem = new BriveVan.Objetos.clsAlmoxarifado(Util.Sessao.Sessao_Atual, objConexao);
            // Only the warehouse key is set. The object is not loaded before Pegar_Custo_Medio is
            // called on it.
            objAlmoxOrigem.Pkey = "11111111-1111-1111-1111-111111111111"; //placa e afins , matriz

            

            BriveVan.Objetos.clsProduto objProduto = new BriveVan.Objetos.clsProduto(Util.Sessao.Sessao_Atual, objConexao);
            objProduto.Pkey = sProd_Pkey;
            objProduto.Carregar();


            BriveVan.Objetos.Complexos.clsEstoque objEstoque_Local = new BriveVan.Objetos.Complexos.clsEstoque(Util.Sessao.Sessao_Atual, objConexao);
           
            // The server's current date is the reference date for the average-cost lookup, which
            // runs before the transaction begins.
            System.DateTime dMaxima_Regra_Saida_Lote = objConexao.Pegar_Data_Servidor();
            
            objAlmoxOrigem.Pegar_Custo_Medio(dMaxima_Regra_Saida_Lote, objProduto);

            try
            {
                // The Kardex lookup and the Kardex_Lote insert both run on this connection, so
                // they share this transaction.
                objConexao.Transacao_Begin();

                BriveVan.Objetos.clsLote objLote = new BriveVan.Objetos.clsLote(Util.Sessao.Sessao_Atual, objConexao);

            


                BriveVan.Objetos.Complexos.clsKardex objKardex = new BriveVan.Objetos.Complexos.clsKardex(Util.Sessao.Sessao_Atual, objConexao);


                objLote.Numero = sLote;
                objLote.Produto = objProduto;
                objLote.Comprimento = dComprimento;
                objLote.Largura = dLargura;
                objLote.Saldo = dSaldo_Lote;
                objLote.Localizacao = sLocalizacao;

                // The out parameter replaces the objKardex created above. When no row is found it
                // becomes null, and Vincular_Lote then throws on Data_Movimento, which rolls this
                // lot back.
                Buscar_Registro_Kardex(objConexao, objProduto.Pkey, out objKardex);


                Vincular_Lote(objConexao, objLote, objKardex, objProduto, dSaldo_Lote);

                objConexao.Transacao_Commit();
            }
            catch (System.Exception ex)
            {
                // On failure the transaction is rolled back and the connection closed and nulled,
                // so the close below runs only on success. The exception is not rethrown.
                objConexao.Transacao_Rollback();
                objConexao.Fechar();
                objConexao = null;
            }
            if (objConexao != null)
            {
                objConexao.Fechar();
                objConexao = null;
            }

            Util.Trabalho.Descansar();
        }
        /// <summary>
        /// Inserts the Kardex_Lote row that ties the lot to the Kardex entry, on the caller's
        /// connection and inside its transaction. Quantity is the lot balance and dimensions are
        /// copied from the lot. The movement date comes from the Kardex entry, so objKardex must
        /// not be null.
        /// </summary>
        private void Vincular_Lote(CALTARIX.ConexaoSqlClient objConexao, BriveVan.Objetos.clsLote objLote, BriveVan.Objetos.Complexos.clsKardex objKardex, BriveVan.Objetos.clsProduto objProduto, decimal dSaldo_Lote)
        {
            BriveVan.Objetos.clsKardex_Lote objKardexLote = new BriveVan.Objetos.clsKardex_Lote(Util.Sessao.Sessao_Atual, objConexao);

            objKardexLote.Kardex = objKardex;
            objKardexLote.Quantidade = dSaldo_Lote;
            objKardexLote.Comprimento = objLote.Comprimento;
            objKardexLote.Largura = objLote.Largura;
            objKardexLote.Lote = objLote;
            objKardexLote.Data_Movimento = objKardex.Data_Movimento;
            objKardexLote.Inserir();

        }
        /// <summary>
        /// This handler and the next two only open a child form inside the MDI parent, given a
        /// module and form name.
        /// </summary>
        private void simpleButton23_Click(object sender, System.EventArgs e)
        {
            Util.Abrir_Formulario_Filho(Util.FormularioMDI, "_Especifico.SELREFEN", "frmManutencao_Importacao_Pedido");
        }
        private void simpleButton24_Click(object sender, System.EventArgs e)
        {
            Util.Abrir_Formulario_Filho(Util.FormularioMDI, "_Especifico.AZ", "frmManutencao_Importacao_Lista_Preco");
        }
        private void simpleButton25_Click(object sender, System.EventArgs e)
        {
            Util.Abrir_Formulario_Filho(Util.FormularioMDI, "_Especifico.FENVETOR", "frmIntegracao_Vtex");
        }

        /// <summary>
        /// Loads one bank account and eight payable titles by fixed keys, then writes a remittance
        /// file with A/B segments to a fixed path. The list keeps the order titles were added, from
        /// the highest key down to the lowest.
        /// </summary>
        private void simpleButton26_Click(object sender, System.EventArgs e)
        {
            BriveVan.Objetos.CNAB.BB.SISPAG.C240.clsCnab_BB_Sispag objBB_Cnab = new BriveVan.Objetos.CNAB.BB.SISPAG.C240.clsCnab_BB_Sispag();

            CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

            System.Collections.Generic.List<BriveVan.Objetos.clsTitulo_Pagar> lista = new System.Collections.Generic.List<BriveVan.Objetos.clsTitulo_Pagar>();
            BriveVan.Objetos.clsTitulo_Pagar objTitulo = new BriveVan.Objetos.clsTitulo_Pagar(Util.Sessao.Sessao_Atual, objConexao);

            BriveVan.Objetos.clsConta_Bancaria objConta = new BriveVan.Objetos.clsConta_Bancaria(Util.Sessao.Sessao_Atual, objConexao);
            objConta.Pkey = "01001109889-6";
            objConta.Carregar();




            objTitulo = new BriveVan.Objetos.clsTitulo_Pagar(Util.Sessao.Sessao_Atual, objConexao);
            objTitulo.Pkey = "000AZ2020000107";
            objTitulo.Carregar();
            lista.Add(objTitulo);

            objTitulo = new BriveVan.Objetos.clsTitulo_Pagar(Util.Sessao.Sessao_Atual, objConexao);
            objTitulo.Pkey = "000AZ2020000106";
            objTitulo.Carregar();
            lista.Add(objTitulo);


            objTitulo = new BriveVan.Objetos.clsTitulo_Pagar(Util.Sessao.Sessao_Atual, objConexao);
            objTitulo.Pkey = "000AZ2020000105";
            objTitulo.Carregar();
            lista.Add(objTitulo);

            objTitulo = new BriveVan.Objetos.clsTitulo_Pagar(Util.Sessao.Sessao_Atual, objConexao);
            objTitulo.Pkey = "000AZ2020000104";
            objTitulo.Carregar();
            lista.Add(objTitulo);

            objTitulo = new BriveVan.Objetos.clsTitulo_Pagar(Util.Sessao.Sessao_Atual, objConexao);
            objTitulo.Pkey = "000AZ2020000103";
            objTitulo.Carregar();
            lista.Add(objTitulo);

            objTitulo = new BriveVan.Objetos.clsTitulo_Pagar(Util.Sessao.Sessao_Atual, objConexao);
            objTitulo.Pkey = "000AZ2020000102";
            objTitulo.Carregar();
            lista.Add(objTitulo);

            objTitulo = new BriveVan.Objetos.clsTitulo_Pagar(Util.Sessao.Sessao_Atual, objConexao);
            objTitulo.Pkey = "000AZ2020000101";
            objTitulo.Carregar();
            lista.Add(objTitulo);

            objTitulo = new BriveVan.Objetos.clsTitulo_Pagar(Util.Sessao.Sessao_Atual, objConexao);
            objTitulo.Pkey = "000AZ2020000100";
            objTitulo.Carregar();
            lista.Add(objTitulo);

            objBB_Cnab.Montar_Arquivo_Remessa_Seg_AB(objConexao, @"D:\Clientes\ClienteC\Usuario_RH_BB\Arquivos_Gerados\BB_ClienteC_AB.TXT", lista, objConta);

        }

        private void simpleButton_Recalcula_Custo_Bebedouro_Click(object sender, System.EventArgs e)
        {
            // Only an explicit No cancels; any other answer runs the recalculation for the fixed
            // warehouse key.
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Tem Certeza ?") == System.Windows.Forms.DialogResult.No)
            {
                return;
            }

            Calcula_Kardex("11111111-1111-1111-1111-111111111111");
        }

        private void simpleButton43_Click(object sender, System.EventArgs e)
        {
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Tem Certeza ?") == System.Windows.Forms.DialogResult.No)
            {
                return;
            }

            Calcula_Kardex("33333333-3333-3333-3333-333333333333");
        }
        /// <summary>
        /// When textEdit_Produto is empty, calls Recalcular_Custo for every product from
        /// Kardex_Registro_Produtos_Inventario, starting at one fixed instant, with no per-row
        /// Kardex updates. When a product is typed, nothing is recalculated and only the final
        /// notice appears.
        /// </summary>
        private void Calcula_Kardex_Venco(string Almox)
        {

            CALTARIX.ConexaoSqlClient FConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            BriveVan.Objetos.Complexos.clsKardex objKardex = new BriveVan.Objetos.Complexos.clsKardex(Util.Sessao.Sessao_Atual, FConexao);
            BriveVan.Objetos.clsProduto objProduto = new BriveVan.Objetos.clsProduto(Util.Sessao.Sessao_Atual, FConexao);

            BriveVan.Objetos.clsAlmoxarifado objAlmox = new BriveVan.Objetos.clsAlmoxarifado(Util.Sessao.Sessao_Atual, FConexao);
            objAlmox.Pkey = Almox;
            objAlmox.Carregar();

            System.Data.DataTable dList = new System.Data.DataTable();
            System.Data.DataTable dList_All = new System.Data.DataTable();

            if (textEdit_Produto.Text == string.Empty)
            {


                dList_All = this.Kardex_Registro_Produtos_Inventario(FConexao);
                // The first connection is closed once the product list is loaded. Each product
                // then gets a fresh connection and Kardex object.
                FConexao.Fechar();



                this.progressBarControl1.Properties.Step = 1;
                this.progressBarControl1.Properties.PercentView = true;
                // The progress bar runs from zero to the product count in steps of one, advancing
                // once per product.
                this.progressBarControl1.Properties.Maximum = (dList_All.Rows.Count);
                this.progressBarControl1.Properties.Minimum = 0;



                foreach (System.Data.DataRow drAtual in dList_All.Rows)
                {

                    this.progressBarControl1.PerformStep();
                    this.progressBarControl1.Update();

                    FConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                    objKardex = new BriveVan.Objetos.Complexos.clsKardex(Util.Sessao.Sessao_Atual, FConexao);


                    System.DateTime dInicio_Recalcula = System.Convert.ToDateTime("2024-01-01 23:00:00.000");



                    objProduto = new BriveVan.Objetos.clsProduto(Util.Sessao.Sessao_Atual, FConexao);
                    // The product key comes from the ivt1_prod_fkey column, and the product is
                    // passed to Recalcular_Custo without being loaded.
                    objProduto.Pkey = drAtual["ivt1_prod_fkey"].ToString();


                    System.Windows.Forms.Application.DoEvents();
                    // A product whose recalculation throws is skipped, and the loop goes on to the
                    // next product.
                    try
                    {

                        objKardex.Recalcular_Custo(objAlmox, objProduto, dInicio_Recalcula);
                    }

                    catch (System.Exception ex)
                    {
                    }
                }
                FConexao.Fechar();
            }
           

            Util.Mensagem.Exibir_Aviso("fim");
        }
        /// <summary>
        /// Recalculates Kardex cost for one warehouse. With textEdit_Produto empty, it walks every
        /// inventory product and its Kardex rows. Otherwise it walks only the rows of the typed
        /// product key. Each row is first passed to Kardex_Update_Reg, then Recalcular_Custo runs
        /// from that row's date.
        /// </summary>
        private void Calcula_Kardex(string Almox)
        {

            CALTARIX.ConexaoSqlClient FConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            BriveVan.Objetos.Complexos.clsKardex objKardex = new BriveVan.Objetos.Complexos.clsKardex(Util.Sessao.Sessao_Atual, FConexao);
            BriveVan.Objetos.clsProduto objProduto = new BriveVan.Objetos.clsProduto(Util.Sessao.Sessao_Atual, FConexao);

            BriveVan.Objetos.clsAlmoxarifado objAlmox = new BriveVan.Objetos.clsAlmoxarifado(Util.Sessao.Sessao_Atual, FConexao);
            objAlmox.Pkey = Almox;
            objAlmox.Carregar();

            System.Data.DataTable dList = new System.Data.DataTable();
            System.Data.DataTable dList_All = new System.Data.DataTable();

            if (textEdit_Produto.Text == string.Empty)
            {


                 // The product list must have a prod_pkey column. The connection used to read it
                 // is closed at once, and each product opens its own.
                 dList_All = this.Kardex_Registro_Produtos_Inventario(FConexao);
                FConexao.Fechar();



                this.progressBarControl1.Properties.Step = 1;
                this.progressBarControl1.Properties.PercentView = true;
                this.progressBarControl1.Properties.Maximum = (dList_All.Rows.Count);
                this.progressBarControl1.Properties.Minimum = 0;



                foreach (System.Data.DataRow drAtual in dList_All.Rows)
                {
                    this.progressBarControl1.PerformStep();
                    this.progressBarControl1.Update();

                    FConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                    objKardex = new BriveVan.Objetos.Complexos.clsKardex(Util.Sessao.Sessao_Atual, FConexao);

                     // Rows come back ordered by kard_orde then kard_data, so updates and
                     // recalculations run in that order.
                     dList = Kardex_Registro_Bebedouro(FConexao, drAtual["prod_pkey"].ToString(), Almox);


                    // Rows for this one product key are fetched but neither updated nor
                    // recalculated.
                    if (!( "##00000000000203" == drAtual["prod_pkey"].ToString()  ))
                    {


                        foreach (System.Data.DataRow drAtual_2 in dList.Rows)
                        {

                            System.DateTime dData = System.Convert.ToDateTime(drAtual_2["kard_data"]);


                            objProduto = new BriveVan.Objetos.clsProduto(Util.Sessao.Sessao_Atual, FConexao);
                            objProduto.Pkey = drAtual_2["kard_prod_fkey"].ToString();
                            


                            System.Windows.Forms.Application.DoEvents();
                            try
                            {

                                // The row is updated before the cost is recalculated from its
                                // date. If either call throws, that row is skipped and the loop
                                // continues with the next row.
                                Kardex_Update_Reg(drAtual_2["kard_pkey"].ToString(), objProduto.Pkey, dData, FConexao, drAtual_2["kard_moty_fkey"].ToString(), Almox);

                                objKardex.Recalcular_Custo(objAlmox, objProduto, dData);
                            }

                            catch (System.Exception ex)
                            {
                            }
                        }
                        FConexao.Fechar();
                    }
                }
            }
            else
            {

                FConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                objKardex = new BriveVan.Objetos.Complexos.clsKardex(Util.Sessao.Sessao_Atual, FConexao);

                // In single-product mode, the progress bar counts Kardex rows rather than
                // products.
                dList = Kardex_Registro_Bebedouro(FConexao, textEdit_Produto.Text, Almox);

                this.progressBarControl1.Properties.Step = 1;
                this.progressBarControl1.Properties.PercentView = true;
                this.progressBarControl1.Properties.Maximum = (dList.Rows.Count);
                this.progressBarControl1.Properties.Minimum = 0;

                FConexao.Fechar();

                foreach (System.Data.DataRow drAtual in dList.Rows)
                {

                    this.progressBarControl1.PerformStep();
                    this.progressBarControl1.Update();
                    FConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                    objKardex = new BriveVan.Objetos.Complexos.clsKardex(Util.Sessao.Sessao_Atual, FConexao);
                    System.DateTime dData = System.Convert.ToDateTime(drAtual["kard_data"]);


                    objProduto = new BriveVan.Objetos.clsProduto(Util.Sessao.Sessao_Atual, FConexao);
                    objProduto.Pkey = drAtual["kard_prod_fkey"].ToString();

                    try
                    {
                        // A kard_pkey of "0" is skipped, but its connection is still opened and
                        // then closed.
                        if (drAtual["kard_pkey"].ToString() != "0")
                        { 
                        Kardex_Update_Reg(drAtual["kard_pkey"].ToString(), objProduto.Pkey, dData, FConexao, drAtual["kard_moty_fkey"].ToString(), Almox);
                        objKardex.Recalcular_Custo(objAlmox, objProduto, dData);
                        }
                    }
                   
                    catch (System.Exception ex)
                    {
                        string a = ex.Message.ToString();
                    }
                    FConexao.Fechar();
                }
            }
           
            Util.Mensagem.Exibir_Aviso("fim");
        }
        /// <summary>
        /// Returns Kardex rows for one product in one warehouse from a fixed start date. The rows
        /// are the union of two sets: listed movement types, and every 'C' row except one movement
        /// type. UNION drops duplicates, so a row matching both parts appears once. Rows are sorted
        /// by product, kard_orde and kard_data, and the product and warehouse values pass through
        /// Texto_Sql.
        /// </summary>
        private System.Data.DataTable Kardex_Registro_Bebedouro(CALTARIX.ConexaoSqlClient objConexao, string sProduto, string Almox)
        {
            System.Text.StringBuilder sSql = new System.Text.StringBuilder();
            sSql.Append(" select * from");
            sSql.Append(" (select");
            sSql.Append(" kard_prod_fkey,");
            sSql.Append(" kard_data,");
            sSql.Append(" kard_pkey,");
            sSql.Append(" kard_tipo,");
            sSql.Append(" kard_moty_fkey,");
            sSql.Append(" kard_orde,");
            sSql.Append(" kard_custo from kardex");
            sSql.Append(" where kard_moty_fkey in ('010017','010018', '010019', '010010', '010002','010026','010042', '010016','010015','010012','010052','010009')");
            sSql.Append(" and kard_almx_fkey = '" + Texto_Sql(Almox) + "' and kard_data >= '2022-01-01 00:00' and kard_prod_fkey='" + Texto_Sql(sProduto) + "'");
            sSql.Append(" union ");
            sSql.Append(" select");
            sSql.Append(" kard_prod_fkey,");
            sSql.Append(" kard_data,");
            sSql.Append(" kard_pkey,");
            sSql.Append(" kard_tipo,");
            sSql.Append(" kard_moty_fkey,");
            sSql.Append(" kard_orde,");
            sSql.Append(" kard_custo from kardex");
            sSql.Append(" where kard_tipo = 'C' and kard_moty_fkey<>'010003'");
            sSql.Append(" and kard_almx_fkey = '" + Texto_Sql(Almox) + "' and kard_data >= '2022-01-01 00:00'  and kard_prod_fkey='" + Texto_Sql(sProduto) + "') as Query");
            sSql.Append(" order by kard_prod_fkey, kard_orde, kard_data");
            return objConexao.Carregar_DataSet(sSql.ToString()).Tables[0];
        }
        /// <summary>
        /// Same query shape as Kardex_Registro_Bebedouro, but with the warehouse fixed in the SQL,
        /// an earlier start date and a different movement list. Here the second part takes every
        /// 'C' row with no movement exclusion.
        /// </summary>
        private System.Data.DataTable Kardex_Registro_Alvaro(CALTARIX.ConexaoSqlClient objConexao, string sProduto)
        {
            System.Text.StringBuilder sSql = new System.Text.StringBuilder();
            sSql.Append(" select * from");
            sSql.Append(" (select ");
            sSql.Append(" kard_prod_fkey,");
            sSql.Append(" kard_data,");
            sSql.Append(" kard_pkey,");
            sSql.Append(" kard_tipo,");
            sSql.Append(" kard_moty_fkey,");
            sSql.Append(" kard_orde,");
            sSql.Append(" kard_custo from kardex");
            sSql.Append(" where kard_moty_fkey in ( '010011','010003','010010')");
            sSql.Append(" and kard_almx_fkey = '11111111-1111-1111-1111-111111111111' and kard_data >= '2019-01-01 00:00' and kard_prod_fkey='" + Texto_Sql(sProduto) + "'");
            sSql.Append(" union ");
            sSql.Append(" select ");
            sSql.Append(" kard_prod_fkey,");
            sSql.Append(" kard_data,");
            sSql.Append(" kard_pkey,");
            sSql.Append(" kard_tipo,");
            sSql.Append(" kard_moty_fkey,");
            sSql.Append(" kard_orde,");
            sSql.Append(" kard_custo from kardex");
            sSql.Append(" where kard_tipo = 'C'");
            sSql.Append(" and kard_almx_fkey = '11111111-1111-1111-1111-111111111111' and kard_data >= '2019-01-01 00:00'  and kard_prod_fkey='" + Texto_Sql(sProduto) + "') as Query");
            sSql.Append(" order by kard_prod_fkey, kard_orde, kard_data");
            return objConexao.Carregar_DataSet(sSql.ToString()).Tables[0];
        }


    }
}
