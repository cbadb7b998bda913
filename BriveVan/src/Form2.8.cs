/*
 * Runs one-off maintenance jobs from Form2 buttons: parsing a CNAB 240 return file into a
 * pipe-delimited summary, generating boleto bar codes and digitable lines for receivables and
 * writing them back with an UPDATE, importing products and lots from semicolon-separated text
 * files, building a payables remittance file, and recalculating kardex costs for a warehouse.
 * Handlers that touch the database open their own ConexaoSqlClient from Util.Logon.String_Conexao
 * and load domain objects by setting Pkey or ID and calling Carregar. The lot import chains
 * Adicionar_Lote, Buscar_Registro_Kardex and Vincular_Lote inside one transaction on a connection
 * of its own. The cost jobs list kardex rows with Kardex_Registro_Bebedouro and then call
 * Kardex_Update_Reg and Recalcular_Custo row by row. Values placed inside hand-built SQL go
 * through Escapar_Sql.
 */
using System;
using System.Windows.Forms;
using CALTARIX;
using BriveVan;
using CALTARIX.Funcoes;
using System.Data;
using System.IO;
using CALTARIX.Extensions;
using BriveVan.Objetos.CNAB.SICOOB.C240;
using CALTARIX.Bancario.CNAB.Std.SICOOB.C240;
using BriveVan.Objetos.Nfse;
using DevExpress.XtraEditors;

namespace BriveVan
{
    public partial class Form2 : Form
    {
        #region Botoes
        /// <summary>
        /// Like the other one-line buttons, this only passes the MDI parent, a dotted location and
        /// a form class name to Util.Abrir_Formulario_Filho.
        /// </summary>
        private void SimpleButton_Jalrelix_Click(object sender, EventArgs e)
        {
           

            Util.Abrir_Formulario_Filho(Util.FormularioMDI, "_Especifico.Temp", "frmImportador");
        }

        private void simpleButton16_Click(object sender, EventArgs e)
        {

            Util.Abrir_Formulario_Filho(Util.FormularioMDI, "Cadastros.Materiais.Manutencao_Unidades_Medida", "frmManutencao_Unidade_Medida");
        }

        /// <summary>
        /// Reads a CNAB 240 return file into objRetorno and flattens each returned segment into a
        /// pipe-separated record, using no database connection.
        /// </summary>
        private void simpleButton17_Click(object sender, EventArgs e)
        {
            //Processamento que le os arquivos de retorno conforme leiaute da caixa e visa processar os codigos de ocorrecia
            //Identificando o indereço referente ao endereço de arquivo informado
            var sArquivo = @"T:\Office-365\OneDrive\Clientes\ClienteA\4340_02892626_20210430_C240_02.ret";
            // The second assignment replaces the first, so only this path is read.
            sArquivo = @"T:\Office-365\OneDrive\Clientes\ClienteB\Filial\4143_400229790_1324292_251119_C240_1.RET";
            //Definição do arquivo  de header e seguimentos de retorno( leiaute da classe objRetorno)
            CALTARIX.Bancario.CNAB.Std.SICOOB.C240.clsRetorno_Cnab objRetorno = new CALTARIX.Bancario.CNAB.Std.SICOOB.C240.clsRetorno_Cnab();
            //Criando um objeto de processamento das informaçãoes recebidas na classe 240
            BriveVan.Objetos.CNAB.SICOOB.C240.clsCnab_Sicoob_240 Retorno240_sicoob = new BriveVan.Objetos.CNAB.SICOOB.C240.clsCnab_Sicoob_240();
            //Metodo que faz a Montagem da Classe a partir do método que carrega o arquivo retorno (atribuindo o layout das 240posições de acordo com o baco informado)
            Retorno240_sicoob.Montar_Classe_Retorno(sArquivo, objRetorno);

            DateTime Data;
            DateTime Data_Efetiva;
            string Tipo_Instrução = string.Empty;
            string Ocorrencia_descricao = string.Empty;
            decimal Valor_Titulo = 0;
            string cod_ocorrencia = string.Empty;
            string codido_ocorrecia_descricao = string.Empty;

            decimal Dados_Titulo_Valor_Pago = 0;
            decimal Dados_Titulo_Acrescimo = 0;
            decimal Dados_Titulo_Abatimento = 0;
            decimal Dados_Titulo_Desconto = 0;
            decimal Dados_Titulo_Tarifa_Cobranca = 0;
            decimal Outras_Despesas = 0;

            string sDocumentoNR = string.Empty;
            string sIdentificacao_Titulo_Empresa = string.Empty;
            string sNoso_Numero = string.Empty;

            string retorno = "";

            // Data is overwritten by every segment's credit date, so the header generation date
            // survives only when Seguimentos is empty.
            Data = objRetorno.Header_Arquivo.Arquivo_Data_Geracao;//Data_geração do arquivo
            Tipo_Instrução = "Retorno";//Tipo_Instrao
            // The summary starts with "#" and each segment appends ten "|"-terminated fields and
            // then "#", so two segments give "#f1|...|f10|#f1|...|f10|#" and an empty file leaves
            // just "#".
            retorno = "#";

            foreach (var retorno_existente in objRetorno.Seguimentos)
            {

                // Each element pairs a T detail, which carries the title identity, value and
                // movement code, with a U detail, which carries the paid amounts and dates; both
                // are read from the same element.
                sDocumentoNR = retorno_existente.Registro_Detalhe_Seg_T.Numero_Documento; //Numero_Documento
                sNoso_Numero = retorno_existente.Registro_Detalhe_Seg_T.Nosso_Numero;
                sIdentificacao_Titulo_Empresa = retorno_existente.Registro_Detalhe_Seg_T.Identificacao_Titulo_Empresa; //Identificacao_Titulo_Empresa
                Valor_Titulo = retorno_existente.Registro_Detalhe_Seg_T.Valor_Titulo;//Valor_Titulo
                // The movement code enum is cast to its integer and padded to two digits, so 6
                // becomes "06" and 17 stays "17".
                cod_ocorrencia = ((int)retorno_existente.Registro_Detalhe_Seg_T.Servico.Cod_Mov_Retorno).ToString("00"); ;//OCorrecia
                codido_ocorrecia_descricao = retorno_existente.Registro_Detalhe_Seg_T.Servico.Cod_Mov_Retorno.ToString();

                Dados_Titulo_Valor_Pago = retorno_existente.Registro_Detalhe_Seg_U.Dados_Titulo_Valor_Pago;
                Dados_Titulo_Acrescimo = retorno_existente.Registro_Detalhe_Seg_U.Dados_Titulo_Acrescimo;
                Dados_Titulo_Abatimento = retorno_existente.Registro_Detalhe_Seg_U.Dados_Titulo_Abatimento;
                Dados_Titulo_Desconto = retorno_existente.Registro_Detalhe_Seg_U.Dados_Titulo_Desconto;
                Outras_Despesas = retorno_existente.Registro_Detalhe_Seg_U.Outras_Despesas;
                Data = retorno_existente.Registro_Detalhe_Seg_U.Data_Credito;
                Data_Efetiva = retorno_existente.Registro_Detalhe_Seg_U.Data_Ocorrencia;

                // When Data_Credito holds the default DateTime, which prints as 01/01/0001, the
                // record falls back to Data_Ocorrencia so the first field is never that default
                // date.
                if (Data.ToString("dd/MM/yyyy") == "01/01/0001")
                    retorno = retorno + Data_Efetiva.ToString("dd/MM/yyyy") + "|";
                else
                    retorno = retorno + Data.ToString("dd/MM/yyyy") + "|";

                retorno = retorno + sDocumentoNR.ToString().Trim() + "|";
                retorno = retorno + sIdentificacao_Titulo_Empresa.ToString().Trim() + "|";
                // Decimal amounts use plain ToString(), so their decimal separator follows the
                // current culture.
                retorno = retorno + Valor_Titulo.ToString().Trim() + "|";
                retorno = retorno + cod_ocorrencia.ToString().Trim() + "|";
                retorno = retorno + Dados_Titulo_Valor_Pago.ToString().Trim() + "|";
                retorno = retorno + Dados_Titulo_Acrescimo.ToString().Trim() + "|";
                retorno = retorno + Dados_Titulo_Abatimento.ToString().Trim() + "|";
                retorno = retorno + Dados_Titulo_Desconto.ToString().Trim() + "|";
                retorno = retorno + Outras_Despesas.ToString().Trim() + "|";
                // The "#" closes the current record; the next segment's date follows it directly.
                retorno += "#";
            }
        }

        /// <summary>
        /// Issues boleto data for every receivable listed in Lanvoro_Sicoob_Aux: it loads the
        /// title, fills a Boleto_Parametro, builds the bar code and digitable line, and writes them
        /// with the boleto messages back to Account_ToReceive.
        /// </summary>
        private void simpleButton18_Click(object sender, EventArgs e)
        {
            var objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            var sentenca = new System.Text.StringBuilder();
            var ds = new DataSet();


            // The auxiliary table supplies only the receivable key and the nosso numero to print.
            sentenca.Append(string.Format(@"select * from Lanvoro_Sicoob_Aux"));
            ds = objConexao.Carregar_DataSet(sentenca.ToString());

            var tore_pkey = "";
            var Nosso_Numero = "";


            // One update is sent per row of Lanvoro_Sicoob_Aux; an empty table sends none and only
            // shows the final message.
            foreach (DataRow linha in ds.Tables[0].Rows)
            {
                tore_pkey = linha["tore_pkey"].ToString().Trim();
                Nosso_Numero = linha["Nosso_Numero"].ToString().Trim();

                //carregar o titulo
                var objTitulo = new Objetos.clsTitulo_Receber((Objetos.clsSessao)null, objConexao);
                objTitulo.Pkey = tore_pkey;
                // Carregar fills the title from tore_pkey, and Vencimento_Atual, Valor_Liquido,
                // Valor_Emissao and Vencimento_Original below all come from that load.
                objTitulo.Carregar();

                //Emissão dos boletos
                CALTARIX.Bancario.CNAB.Std.SICOOB.Boleto_Parametro boletoParametro = new CALTARIX.Bancario.CNAB.Std.SICOOB.Boleto_Parametro();
                boletoParametro.Compensacao = "756";
                boletoParametro.Moeda = "9";
                boletoParametro.Carteira = "1";
                boletoParametro.Vencimento = objTitulo.Vencimento_Atual;

                // The agency code depends on the database name that the connection reports. Two
                // named databases get their own values, and any other name falls through to the
                // last branch.
                if (objConexao.Pegar_Nome_Banco_Dados_Servidor() == "LANVORO_CALTARIX")
                    boletoParametro.CodigoAgenciaCooperativa = "3207";//83 3207
                else if (objConexao.Pegar_Nome_Banco_Dados_Servidor() == "GARTEBEX")
                    boletoParametro.CodigoAgenciaCooperativa = "3188";
                else
                    boletoParametro.CodigoAgenciaCooperativa = "4446";//83-4446|84-3188

                // The net value is passed through CALTARIX_Pegar_Numero_Largura_Fixa with
                // arguments 2 and 10 rather than as a decimal.
                boletoParametro.ValorBoleto = objTitulo.Valor_Liquido.CALTARIX_Pegar_Numero_Largura_Fixa(2, 10);

                boletoParametro.CodigoModalidade = "01";//01 Simples com registro|03 Vinculada

                // The beneficiary code uses the same three-way choice as the agency, so both
                // chains must change together when a database is added.
                if (objConexao.Pegar_Nome_Banco_Dados_Servidor() == "LANVORO_CALTARIX")
                    boletoParametro.CodigoBeneficiarioCliente = "0269964";//83-0269964 |84 4443381
                else if (objConexao.Pegar_Nome_Banco_Dados_Servidor() == "GARTEBEX")
                    boletoParametro.CodigoBeneficiarioCliente = "4443381";
                else
                    boletoParametro.CodigoBeneficiarioCliente = "0270059";//83-0270059|84 0270060

                boletoParametro.NumeroParcela = "001";//Numero da parcela

                //buscando Dados do titulo para atualizar o nosso numero
                var sentenca2 = new System.Text.StringBuilder();
                var ds2 = new DataSet();

                // NossoNumero comes straight from the auxiliary table row, not from the loaded
                // title.
                boletoParametro.NossoNumero = Nosso_Numero.ToString();

                //Geração do codigo de barras
                var CampoLivre = string.Empty;
                // CampoLivre is passed by ref to Codigo_Barra and then to Linha_Digitavel.
                // Whatever it holds after the second call is what the UPDATE writes to
                // tore_boleto_nosso_numero.
                var codigoBarra = BriveVan.Objetos.CNAB.SICOOB.clsBoleto.Codigo_Barra(boletoParametro, ref CampoLivre);
                var linha_digitavel = BriveVan.Objetos.CNAB.SICOOB.clsBoleto.Linha_Digitavel(boletoParametro, ref CampoLivre);


                //Definindo as mensagens dos boletos
                string corpo_do_boleto = "teste corpo do boleto";
                string msg_mora = "teste mensagem de mora";
                string msg_multa = "teste mensagem de multa";

                if (objConexao.Pegar_Nome_Banco_Dados_Servidor() == "LANVORO_CALTARIX")
                {
                    corpo_do_boleto = "Não conceder desconto.";
                    msg_mora = "Após Venc. mora de 0,17 % ao dia.";
                    msg_multa = "Protesto no 5º dia após vencimento.";
                }
                else if (objConexao.Pegar_Nome_Banco_Dados_Servidor() == "GARTEBEX")
                {
                    // Daily interest is 0.033% of the issue value and the fine is 2%. For an issue
                    // value of 1000.00, valor_mora = 1000 × 0.033 / 100 = 0.33 and valor_multa =
                    // 1000 × 2 / 100 = 20.00, both printed with n2.
                    var valor_mora = (((objTitulo.Valor_Emissao * 0.033M) / 100));

                    var valor_multa = (((objTitulo.Valor_Emissao * 2) / 100));

                    corpo_do_boleto = "NÃO CONCEDER DESCONTO.";
                    msg_mora = "APOS O VENCIMENTO COBRAR MORA DE R$ " + valor_mora.ToString("n2") + "  AO DIA";
                    // The fine text uses Vencimento_Original, while the bar code was built with
                    // Vencimento_Atual.
                    msg_multa = "APOS " + objTitulo.Vencimento_Original.ToString("dd/MM/yyyy") + " MULTA DE R$ " + valor_multa.ToString("n2");
                }

                var carteira = boletoParametro.Carteira;
                //Atualiza a query com a linha digitavel e codigo de barras
                sentenca2 = new System.Text.StringBuilder();
                ds2 = new DataSet();
                // All seven values and the key pass through Escapar_Sql. A null result is written
                // as an empty string inside the quotes, because string.Format renders null
                // arguments as empty.
                sentenca2.Append(string.Format("update Account_ToReceive set tore_boleto_ipte = '{0}', tore_boleto_barras = '{1}',  tore_boleto_nosso_numero='{2}',  tore_boleto_msg_corpo='{3}', tore_msg_mora ='{4}', tore_msg_multa ='{5}', tore_boleto_carteira='{6}'  where  tore_pkey = '{7}' ", Escapar_Sql(linha_digitavel), Escapar_Sql(codigoBarra), Escapar_Sql(CampoLivre), Escapar_Sql(corpo_do_boleto), Escapar_Sql(msg_mora), Escapar_Sql(msg_multa), Escapar_Sql(carteira), Escapar_Sql(objTitulo.Pkey)));
                // An exception on any row ends the handler, and the closing message is then not
                // shown.
                objConexao.Executar_Sql(sentenca2.ToString());
            }
            Util.Mensagem.Exibir_Aviso("Fim do processamento!");
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal, turning
        /// d'agua into d''agua. A null input returns null, and no other character is changed.
        /// </summary>
        private static string Escapar_Sql(string sValor)
        {
            return sValor == null ? null : sValor.Replace("'", "''");
        }

        private void simpleButton20_Click(object sender, EventArgs e)
        {
            var sRetorno = string.Empty;

            var objconexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

            var Nota = new Objetos.clsNota_Fiscal_Propria((Objetos.clsSessao)null, objconexao);

            // The note to send is fixed by this key and loaded before the batch is built.
            Nota.Pkey = "010012026B00001224";
            Nota.Carregar();

            var Registro = new clsNfse_Campinas_V203((Objetos.clsSessao)null, objconexao);

            try
            {
                Registro.Monta_Envio_Lote(Nota);

            }
            catch
            {
                // throw; rethrows the same exception with its original stack trace, so the catch
                // changes nothing about how the error surfaces.
                throw;
            }
        }

        /// <summary>
        /// Imports products from the semicolon-separated file whose path is in textEdit1, saving
        /// one clsProduto per line with fixed family, manufacturer, CST, CSOSN and SPED item
        /// values.
        /// </summary>
        private void simpleButton21_Click(object sender, EventArgs e)
        {
            var objconexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

            // A missing or unreadable path throws here, before any product is saved.
            System.IO.StreamReader RetornoArquivo = new System.IO.StreamReader(textEdit1.Text, System.Text.Encoding.Default);
            String textolido;
            String[] palavras;

            string Codigo = "";
            string Descricao = "";
            string NCM = "";
            string UNMD = "";
            int Cont=0;

            while ((textolido = RetornoArquivo.ReadLine()) != null)
            {
                try
                {
                    // Cont is incremented before the line is parsed, so the final count also
                    // includes lines whose import threw and was swallowed below.
                    Cont++;
                    System.Windows.Forms.Application.DoEvents();
                    // A line "A1;Parafuso;x;y;8471.30.12;z;UN" gives Codigo "A1", Descricao
                    // "Parafuso", the NCM built from "8471.30.12" and unit "UN"; a line with fewer
                    // than seven fields throws on the index.
                    palavras = textolido.Split(';');

                    Codigo = palavras[0].Trim();
                    Descricao = palavras[1].Trim();
                    // The NCM column is trimmed and then passed through Pegar_Numeros before it is
                    // stored.
                    NCM = palavras[4].Trim().Pegar_Numeros();
                    UNMD = palavras[6].Trim();

                    
                    // The product uses the current session, while every lookup object below is
                    // built with a null session.
                    var Produto = new Objetos.clsProduto(Util.Sessao.Sessao_Atual, objconexao);
                    Produto.Codigo = Codigo;
                    Produto.Apelido = Descricao;
                    Produto.Descricao = Descricao;
                    Produto.Codigo_GTIN = "";
                    // Lookup objects get only an ID and are never loaded here.
                    var Centro_Custo = new Objetos.clsFamilia_Nivel_3((Objetos.clsSessao)null, objconexao);
                    Centro_Custo.ID = "01010101";
                    Produto.Familia_Nivel_3 = Centro_Custo;
                    var Fabrica = new Objetos.clsFabricante((Objetos.clsSessao)null, objconexao);
                    Fabrica.ID = "010001";
                    Produto.Fabricante = Fabrica;
                    var Unidade_Medida = new Objetos.clsUnidade_Medida((Objetos.clsSessao)null, objconexao);
                    Unidade_Medida.ID = UNMD;
                    Produto.Unidade_Medida = Unidade_Medida;
                    Produto.NCM = NCM;
                    Produto.Eh_Servico = false;
                    Produto.ICMS_Aliquota = 0;
                    Produto.ICMS_Base_Calculo = 0;
                    Produto.IPI_Aliquota = 0;
                    Produto.PIS_Aliquota = 0;
                    Produto.COFINS_Aliquota = 0;
                    Produto.Localizacao = "";
                    var CST_Origem = new Objetos.clsCST_ICMS_Origem((Objetos.clsSessao)null, objconexao);
                    CST_Origem.ID = "0";
                    Produto.CST_Origem = CST_Origem;
                    var CST_ICMS = new Objetos.clsCST_ICMS((Objetos.clsSessao)null, objconexao);
                    CST_ICMS.ID = "00";
                    Produto.CST_ICMS = CST_ICMS;
                    var CST_PIS = new Objetos.clsCST_PIS((Objetos.clsSessao)null, objconexao);
                    CST_PIS.ID = "99";
                    Produto.CST_PIS = CST_PIS;
                    var CST_IPI = new Objetos.clsCST_IPI((Objetos.clsSessao)null, objconexao);
                    CST_IPI.ID = "99";
                    Produto.CST_IPI = CST_IPI;
                    var CST_COFINS = new Objetos.clsCST_COFINS((Objetos.clsSessao)null, objconexao);
                    CST_COFINS.ID = "99";
                    Produto.CST_COFINS = CST_COFINS;
                    var CSOSN = new Objetos.clsCSOSN((Objetos.clsSessao)null, objconexao);
                    CSOSN.ID = "101";
                    Produto.CSOSN = CSOSN;
                    var SPEDTIpoItem = new Objetos.SPED.clsSPED_Tipo_Item((Objetos.clsSessao)null, objconexao);
                    SPEDTIpoItem.ID = "00";
                    Produto.SPED_Tipo_Item = SPEDTIpoItem;
                    Produto.IVA = 0;
                    Produto.Codigo_Conta_Contabil_Analitica_Creditada_Debitada = "";
                    var CodANP = new Objetos.clsCodigo_ANP((Objetos.clsSessao)null, objconexao);
                    Produto.Codigo_ANP = CodANP;


                    // Any exception from parsing or Salvar is caught and dropped, and the loop
                    // moves on to the next line.
                    Produto.Salvar();

                    System.Windows.Forms.Application.DoEvents();
                
            
                }
                catch (Exception)
                {
                    
              
                   
                }
                    
            }
            // The reader and the connection are closed only after this notice is dismissed.
            Util.Mensagem.Exibir_Aviso("Fim do processamento! Importados com Sucesso: " + Cont);
          
            RetornoArquivo.Close();
            objconexao.Fechar();
        }


        /// <summary>
        /// Imports lot balances from the semicolon-separated file in textEdit1: column 0 is the
        /// product code, column 1 the lot number and column 2 the quantity, and each line becomes
        /// one Adicionar_Lote call.
        /// </summary>
        private void simpleButton22_Click(object sender, EventArgs e)
        {
            var objconexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

            System.IO.StreamReader RetornoArquivo = new System.IO.StreamReader(textEdit1.Text, System.Text.Encoding.Default);
            String textolido;
            String[] palavras;

            string Codigo = "";
            string Descricao = "";
            decimal Qntd = 0;
            
          
            int Cont = 0;

            var Sentenca = new System.Text.StringBuilder();
            Sentenca.Append("delete from  Kardex_Lote");

            while ((textolido = RetornoArquivo.ReadLine()) != null)
            {
                try
                {
                    Cont++;
                    System.Windows.Forms.Application.DoEvents();
                    palavras = textolido.Split(';');

                    Codigo = palavras[0].Trim();
                    Descricao = palavras[1].Trim();
                    // Convert.ToDecimal parses with the current culture, so "12,5" and "12.5" are
                    // read according to its decimal separator.
                    Qntd = Convert.ToDecimal(palavras[2].Trim());


                    var Produto = new Objetos.clsProduto(Util.Sessao.Sessao_Atual, objconexao);
                    Produto.Codigo = Codigo;
                    // This connection serves only to find the product by its code, because
                    // Adicionar_Lote opens a connection of its own.
                    Produto.Carregar_Por_Codigo();

                    // The second column is passed as the lot number, with zero length and width
                    // and an empty location.
                    Adicionar_Lote(Produto.Pkey, Descricao, 0, 0, Qntd, "");

                    System.Windows.Forms.Application.DoEvents();
                }
                catch (Exception)
                {
                    // Each failing line shows its own modal notice before the loop continues, and
                    // Cont has already counted that line.
                    Util.Mensagem.Exibir_Aviso(" Produto: [ "+ Codigo.ToString() +" ] NÃO FOI INSERIDO LOTE");
                }

            }
            Util.Mensagem.Exibir_Aviso("Fim do processamento! Lotes Importados com Sucesso: " + Cont);

            RetornoArquivo.Close();
            objconexao.Fechar();
        }

        /// <summary>
        /// Looks up, through a stored procedure, the kardex entry for the product in a fixed
        /// warehouse, at a fixed cutoff date and with a fixed movement type. On a hit it loads that
        /// clsKardex through the out parameter and returns true.
        /// </summary>
        private bool Buscar_Registro_Kardex(CALTARIX.ConexaoSqlClient objConexao, string sIDProduto, out BriveVan.Objetos.Complexos.clsKardex objKardex)
        {
            CALTARIX.Stored_Procedure spBuscar_Registro_Kardex = new CALTARIX.Stored_Procedure("sp_uscManutencao_Lotes_Entrada_Saida_Buscar_Registro_Kardex_Form2");

            spBuscar_Registro_Kardex.Adicionar_Parametro("@kard_prod_fkey", System.Data.SqlDbType.Char, sIDProduto, false);
            spBuscar_Registro_Kardex.Adicionar_Parametro("@kard_almx_fkey", System.Data.SqlDbType.UniqueIdentifier, new Guid("11111111-1111-1111-1111-111111111111"), false);
            spBuscar_Registro_Kardex.Adicionar_Parametro("@kard_data", System.Data.SqlDbType.DateTime, Convert.ToDateTime("31/10/2019 23:59:58"), false);
            spBuscar_Registro_Kardex.Adicionar_Parametro("@kard_moty_fkey", System.Data.SqlDbType.Char, "010016", false);


            objConexao.Carregar_Stored_Procedure(spBuscar_Registro_Kardex);

            // Only the first returned row is used, even when several match.
            if (spBuscar_Registro_Kardex.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                //carregar o objeto com kardex já criado
                objKardex = new BriveVan.Objetos.Complexos.clsKardex(Util.Sessao.Sessao_Atual, objConexao);
                //busca o valor excluido para verificar o kardex
                objKardex.ID = spBuscar_Registro_Kardex.Retorno_DataSet.Tables[0].Rows[0]["kard_pkey"].ToString();
                objKardex.Carregar();

                return true;
            }
            else
            {
                // On no match the out value is null and the result is false.
                objKardex = null;
                return false;
            }
        }

        /// <summary>
        /// Creates a lot for the product and links it to the product's existing kardex entry inside
        /// one transaction on a new connection. All failures are rolled back and swallowed, so the
        /// caller never sees an exception from this method.
        /// </summary>
        private void Adicionar_Lote(string sProd_Pkey, string sLote, decimal dComprimento, decimal dLargura, decimal dSaldo_Lote , string sLocalizacao) // adicionar lote
        {
            string SQL = string.Empty;

            SQL = "SISTEMA: GERADO AUTOMATICAMENTE PELO INVENTARIO";

            Util.Trabalho.Iniciar(true);
            // This connection is separate from the caller's, so the caller's connection takes no
            // part in the transaction.
            CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            BriveVan.Objetos.clsAlmoxarifado objAlmox = new BriveVan.Objetos.clsAlmoxarifado(Util.Sessao.Sessao_Atual, objConexao);
         
            objAlmox.Pkey = "11111111-1111-1111-1111-111111111111";

            BriveVan.Objetos.clsProduto objProduto = new BriveVan.Objetos.clsProduto(Util.Sessao.Sessao_Atual, objConexao);
            objProduto.Pkey = sProd_Pkey;
            objProduto.Carregar();

            var objEstoque = new BriveVan.Objetos.Complexos.clsEstoque(Util.Sessao.Sessao_Atual, objConexao);

           

            DateTime dData = objConexao.Pegar_Data_Servidor();
            decimal d = objAlmox.Pegar_Custo_Medio(dData, objProduto);
            try
            {
                // The lot link runs between Transacao_Begin and the commit, so a failure in
                // Buscar_Registro_Kardex or Vincular_Lote undoes everything done here.
                objConexao.Transacao_Begin();

                //criando o objeto de lote e setando os valores snecssarios
                BriveVan.Objetos.clsLote objLote = new BriveVan.Objetos.clsLote(Util.Sessao.Sessao_Atual, objConexao);
                objLote.Numero = sLote;
                objLote.Produto = objProduto;
                objLote.Comprimento = dComprimento;
                objLote.Largura = dLargura;
                objLote.Saldo = dSaldo_Lote;
                objLote.Localizacao = sLocalizacao;
                BriveVan.Objetos.Complexos.clsKardex objKardex = new BriveVan.Objetos.Complexos.clsKardex(Util.Sessao.Sessao_Atual, objConexao);

                //Buscando uma nova instancia de kardex para vincular o lote
                Buscar_Registro_Kardex(objConexao, objProduto.Pkey, out objKardex);
                // Vincular_Lote receives this same connection, so its Inserir runs inside the open
                // transaction.
                Vincular_Lote(objConexao, objLote, objKardex, objProduto, dSaldo_Lote);


                
               

                objConexao.Transacao_Commit(false);
            }
            catch (Exception)
            {
                // After the rollback the connection is closed and set to null, so the close below
                // runs only on the success path and the connection is closed exactly once.
                objConexao.Transacao_Rollback();

                objConexao.Fechar();
                objConexao = null;
            }
            if (objConexao != null)
            {
                objConexao.Fechar();
                objConexao = null;
            }

            // Descansar closes the Util.Trabalho.Iniciar call at the top and is reached on both
            // paths.
            Util.Trabalho.Descansar();
        }
        /// <summary>
        /// Writes one clsKardex_Lote row that ties the lot to the kardex entry, with the given
        /// quantity, the lot's dimensions and the kardex movement date.
        /// </summary>
        private void Vincular_Lote(CALTARIX.ConexaoSqlClient objConexao, BriveVan.Objetos.clsLote objLote, BriveVan.Objetos.Complexos.clsKardex objKardex, BriveVan.Objetos.clsProduto objProduto, decimal dSaldo_Lote)   //vincular lote
        {

            //criando o objeto de lote associação
            BriveVan.Objetos.clsKardex_Lote objKardexLote = new BriveVan.Objetos.clsKardex_Lote(Util.Sessao.Sessao_Atual, objConexao);
            //vinculando ao Kardex ja salvo
            objKardexLote.Kardex = objKardex;
            //setando a quantidade que veio no objLote
            objKardexLote.Quantidade = dSaldo_Lote;
            objKardexLote.Comprimento = objLote.Comprimento;
            objKardexLote.Largura = objLote.Largura;
            //setando para a classe objLote_Associado
            objKardexLote.Lote = objLote;
            // The movement date is copied from the kardex entry, so the link row carries that
            // entry's date and not the current time.
            objKardexLote.Data_Movimento = objKardex.Data_Movimento;
            // Inserir uses the caller's connection, so it commits or rolls back with the caller's
            // transaction.
            objKardexLote.Inserir();

        }
        #endregion
        private void simpleButton23_Click(object sender, EventArgs e)
        {
            Util.Abrir_Formulario_Filho(Util.FormularioMDI, "_Especifico.SELREFEN", "frmManutencao_Importacao_Pedido");
        }

        private void simpleButton24_Click(object sender, EventArgs e)
        {
            Util.Abrir_Formulario_Filho(Util.FormularioMDI, "_Especifico.AZ", "frmManutencao_Importacao_Lista_Preco");
        }

        private void simpleButton25_Click(object sender, EventArgs e)
        {
            Util.Abrir_Formulario_Filho(Util.FormularioMDI, "_Especifico.FENVETOR", "frmIntegracao_Vtex");
        }

        /// <summary>
        /// Builds a segment A/B remittance file for eight fixed payable titles drawn on one fixed
        /// bank account and writes it to a fixed path.
        /// </summary>
        private void simpleButton26_Click(object sender, EventArgs e)
        {
            var arquivoSalvar = new BriveVan.Objetos.CNAB.BB.SISPAG.C240.clsCnab_BB_Sispag();
            var objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            var listTitulosPagar = new System.Collections.Generic.List<BriveVan.Objetos.clsTitulo_Pagar>();

            var objTitulos = new Objetos.clsTitulo_Pagar(Util.Sessao.Sessao_Atual, objConexao);
            var objContaBancaria = new BriveVan.Objetos.clsConta_Bancaria(Util.Sessao.Sessao_Atual, objConexao);
            objContaBancaria.Pkey = "01001109889-6";
            objContaBancaria.Carregar();

            // A new instance is created for each title, so the list holds eight distinct loaded
            // objects even though one variable is reused.
            objTitulos = new Objetos.clsTitulo_Pagar(Util.Sessao.Sessao_Atual, objConexao);
            objTitulos.Pkey = "000AZ2020000107";
            objTitulos.Carregar();
            listTitulosPagar.Add(objTitulos);

            objTitulos = new Objetos.clsTitulo_Pagar(Util.Sessao.Sessao_Atual, objConexao);
            objTitulos.Pkey = "000AZ2020000106";
            objTitulos.Carregar();
            listTitulosPagar.Add(objTitulos);

            objTitulos = new Objetos.clsTitulo_Pagar(Util.Sessao.Sessao_Atual, objConexao);
            objTitulos.Pkey = "000AZ2020000105";
            objTitulos.Carregar();
            listTitulosPagar.Add(objTitulos);

            objTitulos = new Objetos.clsTitulo_Pagar(Util.Sessao.Sessao_Atual, objConexao);
            objTitulos.Pkey = "000AZ2020000104";
            objTitulos.Carregar();
            listTitulosPagar.Add(objTitulos);

            objTitulos = new Objetos.clsTitulo_Pagar(Util.Sessao.Sessao_Atual, objConexao);
            objTitulos.Pkey = "000AZ2020000103";
            objTitulos.Carregar();
            listTitulosPagar.Add(objTitulos);

            objTitulos = new Objetos.clsTitulo_Pagar(Util.Sessao.Sessao_Atual, objConexao);
            objTitulos.Pkey = "000AZ2020000102";
            objTitulos.Carregar();
            listTitulosPagar.Add(objTitulos);

            objTitulos = new Objetos.clsTitulo_Pagar(Util.Sessao.Sessao_Atual, objConexao);
            objTitulos.Pkey = "000AZ2020000101";
            objTitulos.Carregar();
            listTitulosPagar.Add(objTitulos);

            objTitulos = new Objetos.clsTitulo_Pagar(Util.Sessao.Sessao_Atual, objConexao);
            objTitulos.Pkey = "000AZ2020000100";
            objTitulos.Carregar();
            listTitulosPagar.Add(objTitulos);

            // The titles reach Montar_Arquivo_Remessa_Seg_AB in the order they were added, from
            // the highest key to the lowest.
            arquivoSalvar.Montar_Arquivo_Remessa_Seg_AB(objConexao, @"D:\Clientes\ClienteC\Usuario_RH_BB\Arquivos_Gerados\BB_ClienteC_AB.TXT", listTitulosPagar, objContaBancaria);


        }

        private void simpleButton_Recalcula_Custo_Bebedouro_Click(object sender, EventArgs e)
        {
            // Only a No answer cancels; any other result runs the recalculation for this fixed
            // warehouse key.
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Tem Certeza ?") == DialogResult.No)
                return;
       
           Calcula_Kardex("11111111-1111-1111-1111-111111111111");
        }

        private void simpleButton43_Click(object sender, EventArgs e)
        {
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Tem Certeza ?") == DialogResult.No)
                return;

            // Same flow as the previous button, run against a different warehouse key.
            Calcula_Kardex("33333333-3333-3333-3333-333333333333");
        }

        /// <summary>
        /// Recalculates kardex cost for every product returned by
        /// Kardex_Registro_Produtos_Inventario, always starting from one fixed date, with a fresh
        /// connection and kardex object for each product.
        /// </summary>
        private void Calcula_Kardex_Pridanix(string Almox)
        {
            var objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            var objKardex = new BriveVan.Objetos.Complexos.clsKardex(Util.Sessao.Sessao_Atual, objConexao);
            var objProduto = new Objetos.clsProduto(Util.Sessao.Sessao_Atual, objConexao);
            var objAlmox = new Objetos.clsAlmoxarifado(Util.Sessao.Sessao_Atual, objConexao);
            objAlmox.Pkey = Almox;
            objAlmox.Carregar();

            var dt = new DataTable();
            var dti = new DataTable();

            // Only the empty-product branch does any work. With a product typed in, the method
            // just shows the closing message.
            if (textEdit_Produto.Text == string.Empty)
            {
                dti = Kardex_Registro_Produtos_Inventario(objConexao);
                // The connection used for the listing is closed before the loop, and each product
                // then gets a new connection.
                objConexao.Fechar();
                progressBarControl1.Properties.Step = 1;
                progressBarControl1.Properties.PercentView = true;
                // The progress bar takes one step per listed product, so its maximum is the row
                // count.
                progressBarControl1.Properties.Maximum = dti.Rows.Count;
                progressBarControl1.Properties.Minimum = 0;

                foreach (DataRow item in dti.Rows)
                {
                    progressBarControl1.PerformStep();
                    progressBarControl1.Update();

                    objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                    objKardex = new BriveVan.Objetos.Complexos.clsKardex(Util.Sessao.Sessao_Atual, objConexao);

                    DateTime dkardData = Convert.ToDateTime("2024-01-01 23:00:00.000");

                    

                    objProduto = new Objetos.clsProduto(Util.Sessao.Sessao_Atual, objConexao);
                    // The product key comes from the ivt1_prod_fkey column, and the product is not
                    // loaded beyond its key.
                    objProduto.Pkey = item["ivt1_prod_fkey"].ToString();

                    System.Windows.Forms.Application.DoEvents();

                    try
                    {

                        // Exceptions are caught and dropped so that one failing product does not
                        // stop the rest.
                        objKardex.Recalcular_Custo(objAlmox, objProduto, dkardData);

                        
                    }
                    catch (Exception)
                    {
                        string a = "";
                    }
                }
                // This closes the connection opened in the last iteration.
                objConexao.Fechar();
            }



            Util.Mensagem.Exibir_Aviso("fim");
        }

        /// <summary>
        /// Recalculates kardex cost for a warehouse. With no product typed, it walks every product
        /// from Kardex_Registro_Produtos_Inventario, and with a product typed, it walks only that
        /// product's rows. Each kardex row gets Kardex_Update_Reg and then Recalcular_Custo from
        /// that row's date.
        /// </summary>
        private void Calcula_Kardex(string Almox)
        {
            var objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            var objKardex = new BriveVan.Objetos.Complexos.clsKardex(Util.Sessao.Sessao_Atual, objConexao);
            var objProduto = new Objetos.clsProduto(Util.Sessao.Sessao_Atual, objConexao);
            var objAlmox = new Objetos.clsAlmoxarifado(Util.Sessao.Sessao_Atual, objConexao);
            objAlmox.Pkey = Almox;
            objAlmox.Carregar();

            var dt = new DataTable();
            var dti = new DataTable();

            if (textEdit_Produto.Text == string.Empty)
            {
                // The listing connection is closed here, and each product below opens its own
                // connection.
                dti = Kardex_Registro_Produtos_Inventario(objConexao);
                objConexao.Fechar();
                progressBarControl1.Properties.Step = 1;
                progressBarControl1.Properties.PercentView = true;
                progressBarControl1.Properties.Maximum = dti.Rows.Count;
                progressBarControl1.Properties.Minimum = 0;

                foreach (DataRow item in dti.Rows)
                {
                    progressBarControl1.PerformStep();
                    progressBarControl1.Update();

                    objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                    objKardex = new BriveVan.Objetos.Complexos.clsKardex(Util.Sessao.Sessao_Atual, objConexao);
                    // The kardex rows for this product and warehouse come back ordered by product,
                    // kard_orde and date, which sets the order of the updates below.
                    dt = Kardex_Registro_Bebedouro(objConexao, item["prod_pkey"].ToString(),Almox);


                    // One product key is excluded, and for it the loop does nothing.
                    if (item["prod_pkey"].ToString() == "##00000000000203")

                    {
                        
                    }
                  
                    else
                    {
                        foreach (DataRow item2 in dt.Rows)
                        {
                            DateTime dkardData = Convert.ToDateTime(item2["kard_data"]);

                            objProduto = new Objetos.clsProduto(Util.Sessao.Sessao_Atual, objConexao);
                            objProduto.Pkey = item2["kard_prod_fkey"].ToString();


                            System.Windows.Forms.Application.DoEvents();

                            try
                            {
                                 // Kardex_Update_Reg runs before Recalcular_Custo for the same
                                 // row, so the cost pass starts from the row as updated. Errors on
                                 // a row are ignored and the next row follows.
                                 Kardex_Update_Reg(item2["kard_pkey"].ToString(), objProduto.Pkey, dkardData, objConexao, item2["kard_moty_fkey"].ToString(),Almox);  // atualiza materialicao

                                objKardex.Recalcular_Custo(objAlmox, objProduto, dkardData);
                            }
                            catch (Exception) { }

                        }
                        // The product's connection is closed once all its rows are done.
                        objConexao.Fechar();
                    }

                    
                 

                   
                }
            }
            else
            {
                objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                objKardex = new BriveVan.Objetos.Complexos.clsKardex(Util.Sessao.Sessao_Atual, objConexao);
                // In this branch the progress bar takes one step per kardex row of the typed
                // product instead of one per product.
                dt = Kardex_Registro_Bebedouro(objConexao, textEdit_Produto.Text,Almox);
                progressBarControl1.Properties.Step = 1;
                progressBarControl1.Properties.PercentView = true;
                progressBarControl1.Properties.Maximum = dt.Rows.Count;
                progressBarControl1.Properties.Minimum = 0;
                objConexao.Fechar();


                foreach (DataRow item2 in dt.Rows)
                {
                    progressBarControl1.PerformStep();
                    progressBarControl1.Update();

                    // Every row gets a new connection and kardex object, and that connection is
                    // closed at the end of the same iteration.
                    objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                    objKardex = new BriveVan.Objetos.Complexos.clsKardex(Util.Sessao.Sessao_Atual, objConexao);
                    DateTime dkardData = Convert.ToDateTime(item2["kard_data"]);

                    objProduto = new Objetos.clsProduto(Util.Sessao.Sessao_Atual, objConexao);
                    objProduto.Pkey = item2["kard_prod_fkey"].ToString();

                    try
                    {
                        // Rows whose kard_pkey is "0" are skipped entirely.
                        if (item2["kard_pkey"].ToString() != "0")
                        {
                         Kardex_Update_Reg(item2["kard_pkey"].ToString(), objProduto.Pkey, dkardData, objConexao, item2["kard_moty_fkey"].ToString(),Almox);
                         objKardex.Recalcular_Custo(objAlmox, objProduto, dkardData);

                        }

                    }
                    catch (Exception ex)
                    {
                        // The message is captured and dropped, and the loop goes on to close the
                        // connection and move to the next row.
                        string d = ex.Message.ToString();

                    }

                    objConexao.Fechar();


                }
            }



            Util.Mensagem.Exibir_Aviso("fim");
        }

        /// <summary>
        /// Lists a product's kardex rows in one warehouse from a fixed start date. It takes rows
        /// whose movement type is in a fixed list, together with every type 'C' row except one
        /// movement type, and orders the combined rows for recalculation.
        /// </summary>
        private DataTable Kardex_Registro_Bebedouro(CALTARIX.ConexaoSqlClient objConexao, string sProduto, string Almox)

        {


          

            var sentenca = new System.Text.StringBuilder();

            sentenca.Append(" select * from");
            sentenca.Append(" (select");
            sentenca.Append(" kard_prod_fkey,");
            sentenca.Append(" kard_data,");
            sentenca.Append(" kard_pkey,");
            sentenca.Append(" kard_tipo,");
            sentenca.Append(" kard_moty_fkey,");
            sentenca.Append(" kard_orde,");
            sentenca.Append(" kard_custo from kardex");
            // The first half selects by movement type, whatever the row's kard_tipo.
            sentenca.Append(" where kard_moty_fkey in ('010017','010018', '010019', '010010', '010002','010026','010042', '010016','010015','010012','010052','010009')");
            sentenca.Append(" and kard_almx_fkey = '" + Escapar_Sql(Almox) + "' and kard_data >= '2022-01-01 00:00' and kard_prod_fkey='" + Escapar_Sql(sProduto) + "'");  //liga recalculo
            // UNION drops exact duplicates, so a row matching both halves is returned once.
            sentenca.Append(" union ");
            sentenca.Append(" select");
            sentenca.Append(" kard_prod_fkey,");
            sentenca.Append(" kard_data,");
            sentenca.Append(" kard_pkey,");
            sentenca.Append(" kard_tipo,");
            sentenca.Append(" kard_moty_fkey,");
            sentenca.Append(" kard_orde,");
            sentenca.Append(" kard_custo from kardex");
            sentenca.Append(" where kard_tipo = 'C' and kard_moty_fkey<>'010003'");
            sentenca.Append(" and kard_almx_fkey = '" + Escapar_Sql(Almox) + "' and kard_data >= '2022-01-01 00:00'  and kard_prod_fkey='" + Escapar_Sql(sProduto) + "') as Query");  //liga recalculo
            // The ordering by kard_orde and then kard_data decides the sequence in which
            // Calcula_Kardex recalculates.
            sentenca.Append(" order by kard_prod_fkey, kard_orde, kard_data");


            // Only the first table of the returned DataSet is used.
            return objConexao.Carregar_DataSet(sentenca.ToString()).Tables[0];

        }


    }
}
