/*
 * Handlers on this partial form each run a single database or integration job with fixed keys and
 * paths. The jobs are: inserting manufacturing route items and process flow rows, signing a text
 * file with a PFX certificate, and computing a receivable's bank slip barcode and typed line while
 * advancing the stored sequence. Others build a service invoice batch, open a mail item, export
 * stored NF-e XML, and write a CNAB 400 remittance file. Most handlers open their own
 * ConexaoSqlClient from Logon.String_Conexao, then build SQL with SQLEdit or string formatting.
 * simpleButton52_Click finds missing distribution NSUs and calls Verificar_Manifestacao for each
 * one; the first false result ends the loop.
 */
namespace BriveVan
{
    using CALTARIX;
    using CALTARIX.Bancario.CNAB.Std.SICOOB;
    using CALTARIX.Exceptions.DFe;
    using CALTARIX.Extensions;
    using CALTARIX.Resources.Idiomas;
    using BriveVan;
    using BriveVan.Objetos;
    using BriveVan.Objetos.CNAB.SICOOB;
    using BriveVan.Objetos.Interop;
    using BriveVan.Objetos.NFe.Manifesto;
    using BriveVan.Objetos.Nfse;
    using BriveVan.Parametros;
    using BriveVan.Util;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.DXErrorProvider;
    using DevExpress.XtraSplashScreen;
    using DevExpress.XtraTab;
    using _Especifico.FENVETOR.Vtex.SOAP;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.IO;
    using System.Text;
    using System.Windows.Forms;
    using System.Xml;

    public partial class Form2 : Form
    {

       

        /// <summary>
        /// Inserts one Rota_Fabricacao_Item row, then marks its parent route row as imported. The
        /// operation and equipment are loaded first, and their IDs after Carregar are the values
        /// written. If sID_Operacao is not numeric, Convert.ToInt32 throws FormatException before
        /// any SQL runs.
        /// </summary>
        private void Adicionar_Item(ConexaoSqlClient objConexao, int iSequencia, int iPrioridade, string sID_Operacao, string sID_Equipamento, decimal dTempo_Producao, decimal dTempo_Setup, string sOrientacoes_Fabricacao, bool bIgnorar_Centro_Trabalho, decimal dCusto_Unitario, decimal dCusto_Total, int id, int id_rota)
        {
            clsOperacao_Fabril operacao = new clsOperacao_Fabril(Sessao.Sessao_Atual, objConexao);
            clsEquipamento equipamento = new clsEquipamento(Sessao.Sessao_Atual, objConexao);
            operacao.ID = Convert.ToInt32(sID_Operacao);
            operacao.Carregar();
            equipamento.ID = sID_Equipamento;
            equipamento.Carregar();

            SQLEdit objEdit = new SQLEdit();
            objEdit = new SQLEdit();
            objEdit.AddNew("Rota_Fabricacao_Item", SQLEdit.eType.Novo);
            objEdit.Fd("rotfi_id", id, SQLEdit.eSQLEdit_DataType.Numero_Inteiro);
            objEdit.Fd("rotfi_rotaf_id", id_rota, SQLEdit.eSQLEdit_DataType.Numero_Inteiro);
            objEdit.Fd("rotfi_sequencia", iSequencia, SQLEdit.eSQLEdit_DataType.Numero_Inteiro);
            objEdit.Fd("rotfi_sequencia_prioridade", iPrioridade, SQLEdit.eSQLEdit_DataType.Numero_Inteiro);
            objEdit.Fd("rotfi_tempo_producao", dTempo_Producao, SQLEdit.eSQLEdit_DataType.Numero_Inteiro);
            objEdit.Fd("rotfi_tempo_setup", dTempo_Setup, SQLEdit.eSQLEdit_DataType.Numero_Inteiro);
            objEdit.Fd("rotfi_ouqu_fkey", equipamento.ID);
            objEdit.Fd("rotfi_oper_id", operacao.ID);
            objEdit.Fd("rotfi_orientacao_fabricacao", sOrientacoes_Fabricacao);
            // Both branches write the column, so every inserted row gets an explicit boolean
            // instead of relying on a table default.
            if (bIgnorar_Centro_Trabalho)
            {
                objEdit.Fd("rotfi_ignorar_centro_trabalho", true, SQLEdit.eSQLEdit_DataType.Booleano);
            }
            else
            {
                objEdit.Fd("rotfi_ignorar_centro_trabalho", false, SQLEdit.eSQLEdit_DataType.Booleano);
            }
            // CreateSQL must come after every Fd call, because only the fields already added
            // appear in objEdit.SQL.
            objEdit.CreateSQL();
            objConexao.Executar_Sql(objEdit.SQL);

            StringBuilder sql = new StringBuilder();
            // This runs on the same connection after the item insert. Several items for one route
            // each set importado=1 again, which leaves the flag unchanged. id_rota is compared as
            // a quoted literal.
            sql.Append(string.Format("update Rotas_Fulano set importado=1 where rotaf_id='" + id_rota.ToString() + "'"));
            objConexao.Executar_Sql(sql.ToString());

            operacao = null;
            equipamento = null;
        }

        /// <summary>
        /// Signs the text of one file with the certificate from a PFX file and writes the result to
        /// another file. Each Chilkat step is checked, and a failure shows LastErrorText and
        /// returns, so no output file is created when loading, signing setup or signing fails.
        /// </summary>
        private void simpleButton47_Click(object sender, EventArgs e)
        {
            Chilkat.Cert cert = new Chilkat.Cert();
            // Load an existing .pfx/.p12 file.
            bool success = cert.LoadPfxFile(@"D:\Clientes\Cliente01\Certificado\12345678_out\12345678_out.pfx", "PFX_PASSWORD");
            if (success != true)
            {
                CALTARIX.Winforms.Util.Mensagem.Exibir_Informacao("erro", cert.LastErrorText);
                return;
            }

            Chilkat.Crypt2 crypt = new Chilkat.Crypt2();
            // Provide the cert that we'll use for signing.
            success = crypt.SetSigningCert(cert);
            if (success != true)
            {
                CALTARIX.Winforms.Util.Mensagem.Exibir_Informacao("erro", crypt.LastErrorText);
                return;
            }

            // The digest is SHA-1, the string is converted to bytes as UTF-8 before signing, and
            // the signed result is returned as base64 text.
            crypt.HashAlgorithm = "sha-1";
            crypt.Charset = "utf-8";
            crypt.EncodingMode = "base64";

            string messageToSign = string.Empty;
            messageToSign = File.ReadAllText(@"D:\Clientes\Cliente01\Fulano_RH_BB\Arquivos_Gerados\BB_Cliente01.TXT");

            // An opaque signature embeds the signed content inside the signature structure, so the
            // output file holds both the message and its signature.
            string signedMessage = crypt.OpaqueSignStringENC(messageToSign);

            // Success is read from LastMethodSuccess rather than from the returned string.
            if (!crypt.LastMethodSuccess) 
            {
                CALTARIX.Winforms.Util.Mensagem.Exibir_Informacao("erro", crypt.LastErrorText);
                return;
            }

            // StreamWriter replaces any existing file at this path. WriteLine adds a line break
            // after the base64 text.
            StreamWriter sw = new StreamWriter(@"D:\Clientes\Cliente01\Fulano_RH_BB\Arquivos_Gerados\BB_Cliente01_Cripto.TXT");
            sw.WriteLine(signedMessage);
            sw.Flush();
            sw.Close();
        }

        /// <summary>
        /// Builds a request interop message with subject EMITIR_SAT_NUVEM, a fixed key and a fresh
        /// GUID as ID_Mensagem, then hands it to clsInterop.Executar_Acao on a new connection.
        /// </summary>
        private void simpleButton48_Click(object sender, EventArgs e)
        {
            clsInterop_Mensagem interop = new clsInterop_Mensagem(Sessao.Sessao_Atual, Logon.String_Conexao);

            interop.Usuario_Requisitante = Sessao.Sessao_Atual.Usuario;
            interop.Assunto = "EMITIR_SAT_NUVEM";
            interop.Envio_Valor = "010012024C00000661";
            interop.Tipo_Mensagem = clsInterop_Mensagem.eInterop_Mensagem_Tipo.Requisicao;
            interop.ID_Mensagem = System.Guid.NewGuid().ToString();

            ConexaoSqlClient Conexao = null;
            try
            {
                Conexao = new ConexaoSqlClient(Logon.String_Conexao);
                clsInterop Controle = new clsInterop(Sessao.Sessao_Atual, Conexao);
                Controle.Executar_Acao(interop);
            }
            finally
            {
                // If Executar_Acao leaves the connection open, whether it returned or threw,
                // Fechar_e_Rollback is called on it.
                if ((Conexao != null) &&
                    (Conexao.Estado_Conexao == ConnectionState.Open))
                {
                    Conexao.Fechar_e_Rollback();
                }
            }
        }

        /// <summary>
        /// Copies process flow rows for one operation key to a second operation key, once per child
        /// product. Only child products whose trimmed bar code matches a Produto_Codigo in the
        /// joined product list table are copied. Each new row gets the source operation code plus
        /// one and fixed defaults. The final message reports how many rows were inserted.
        /// </summary>
        private void simpleButton49_Click(object sender, EventArgs e)
        {
            ConexaoSqlClient conn = new ConexaoSqlClient(Logon.String_Conexao);
            StringBuilder sql = new StringBuilder();
            DataSet dt;

            // carregar rota do produto mãe
            sql = new StringBuilder();
            dt = new DataSet();
            sql.Append(@"select Process_Flow.*  from Process_Flow ");
            sql.Append(@"inner join product on prfl_child_prod_fkey=prod_pkey ");
            // Both sides are trimmed, so codes that differ only by surrounding spaces still match.
            sql.Append(@"inner join Process_Flow_Produtos_Fulano on rtrim(ltrim(prod_bar__code)) = rtrim(ltrim(Produto_Codigo)) ");
            sql.Append(@"where prfl_oper_fkey='07DD033E-20D7-404D-88CE-755C1D5FDAF5'");

            dt = conn.Carregar_DataSet(sql.ToString());
            // Captured once, so every row inserted in this run shares the same registration and
            // update timestamp.
            DateTime dataAtual = DateTime.Now;
            string codigos = "";
            int qtdExistente = 0;

            foreach (DataRow row in dt.Tables[0].Rows)
            {
                // verificar se já existe
                sql = new StringBuilder();
                // The existence check runs per row against the database, so it also sees rows
                // inserted earlier in this loop. If the join returns the same child product twice,
                // only the first copy is inserted.
                sql.Append(string.Format(@"select * from Process_Flow where  prfl_child_prod_fkey='{0}' and  prfl_oper_fkey='{1}'", row["prfl_child_prod_fkey"].ToString(), "DC67005C-20CB-4186-9B01-9C917A48EB24"));
                if (conn.Carregar_DataSet(sql.ToString()).Tables[0].Rows.Count > 0)
                {
                    continue;
                }

                //informações fixas
                codigos = codigos + "|" + row["prfl_child_prod_fkey"].ToString();
                qtdExistente = qtdExistente + 1;
                string prfl_child_prod_fkey = row["prfl_child_prod_fkey"].ToString();
                // Example: a source prfl_oper_code of 7 becomes 8, and ToString("00") turns it
                // into "08". A value of 99 becomes "100", because the format only sets a minimum
                // width.
                int operacao = Convert.ToInt32(row["prfl_oper_code"])+1;

                SQLEdit objEdit = new SQLEdit();
                objEdit.AddNew("Process_Flow", SQLEdit.eType.Novo);
                objEdit.Fd("prfl_pkey", System.Guid.NewGuid().ToString().ToUpper());
                objEdit.Fd("prfl_oper_code", operacao.ToString("00"), SQLEdit.eSQLEdit_DataType.Numero_Inteiro);
                objEdit.Fd("prfl_oper_fkey", "DC67005C-20CB-4186-9B01-9C917A48EB24");
                objEdit.Fd("prfl_ouqu_fkey", "010395");
                // Null columns are passed with the Nulo data type so SQLEdit writes SQL NULL for
                // them.
                objEdit.Fd("prfl_master_prod_fkey", null, SQLEdit.eSQLEdit_DataType.Nulo);
                objEdit.Fd("prfl_child_prod_fkey", prfl_child_prod_fkey);
                objEdit.Fd("prfl_regi_date", dataAtual, SQLEdit.eSQLEdit_DataType.Data);
                objEdit.Fd("prfl_prmi_fkey", null, SQLEdit.eSQLEdit_DataType.Nulo);
                objEdit.Fd("prfl_prit_fkey", null, SQLEdit.eSQLEdit_DataType.Nulo);
                objEdit.Fd("prfl_tempo_padrao", 40, SQLEdit.eSQLEdit_DataType.Numero_Inteiro);
                objEdit.Fd("prfl_ouqu_alter_1_fkey", null, SQLEdit.eSQLEdit_DataType.Nulo);
                objEdit.Fd("prfl_ouqu_alter_2_fkey", null, SQLEdit.eSQLEdit_DataType.Nulo);
                objEdit.Fd("prfl_ouqu_alter_3_fkey", null, SQLEdit.eSQLEdit_DataType.Nulo);
                objEdit.Fd("prfl_ouqu_alter_4_fkey", null, SQLEdit.eSQLEdit_DataType.Nulo);
                objEdit.Fd("prfl_ouqu_alter_5_fkey", null, SQLEdit.eSQLEdit_DataType.Nulo);
                objEdit.Fd("prfl_tempo_padrao_alter_1", 0, SQLEdit.eSQLEdit_DataType.Numero_Inteiro);
                objEdit.Fd("prfl_tempo_padrao_alter_2", 0, SQLEdit.eSQLEdit_DataType.Numero_Inteiro);
                objEdit.Fd("prfl_tempo_padrao_alter_3", 0, SQLEdit.eSQLEdit_DataType.Numero_Inteiro);
                objEdit.Fd("prfl_tempo_padrao_alter_4", 0, SQLEdit.eSQLEdit_DataType.Numero_Inteiro);
                objEdit.Fd("prfl_tempo_padrao_alter_5", 0, SQLEdit.eSQLEdit_DataType.Numero_Inteiro);
                objEdit.Fd("prfl_orientacao_fabricacao", ".");
                objEdit.Fd("prfl_grupo", "AZF");
                objEdit.Fd("prfl_tempo_padrao_setup", 0, SQLEdit.eSQLEdit_DataType.Numero_Inteiro);
                objEdit.Fd("prfl_upda_cuse_fkey", "0000000000");
                objEdit.Fd("prfl_upda_date", dataAtual, SQLEdit.eSQLEdit_DataType.Data);
                objEdit.Fd("prfl_tempo_ociosidade", 0, SQLEdit.eSQLEdit_DataType.Numero_Inteiro);
                objEdit.Fd("prfl_ignorar_centro_trabalho", 0, SQLEdit.eSQLEdit_DataType.Booleano);
                objEdit.CreateSQL();
                conn.Executar_Sql(objEdit.SQL);
            }

            CALTARIX.Winforms.Util.Mensagem.Exibir_Informacao("Item da Rota", "Fim do Processamento QTD: " + qtdExistente.ToString());
        }

        /// <summary>
        /// Computes the bank slip for one receivable title and stores the result. The title is
        /// loaded first, then its slip bank account. Fixed and loaded values fill Boleto_Parametro,
        /// and the beneficiary code and next sequence number are read from
        /// Bank_Account_CNABParameters. The barcode and typed line are then computed, messages are
        /// chosen by database name, and the title and the sequence parameter are updated.
        /// </summary>
        private void simpleButton50_Click(object sender, EventArgs e)
        {
            ConexaoSqlClient conn = new ConexaoSqlClient(Logon.String_Conexao);
            clsSessao sessao = Sessao.Sessao_Atual;
            try
            {
                clsTitulo_Receber objtore = new clsTitulo_Receber(sessao, conn);
                objtore.Pkey = "00HAB2024014933";
                objtore.Carregar();

                clsConta_Bancaria objConta = new clsConta_Bancaria(sessao, conn);
                objConta.Pkey = objtore.Tore_Boleto_Bacc_Fkey;
                objConta.Carregar();

                CALTARIX.Bancario.CNAB.Std.SICOOB.Boleto_Parametro boleto = new CALTARIX.Bancario.CNAB.Std.SICOOB.Boleto_Parametro();
                boleto.Compensacao = "756";
                boleto.Moeda = "9";
                boleto.Carteira = "1";
                boleto.Vencimento = objtore.Vencimento_Atual;
                // The net value is turned into fixed-width text by the
                // CALTARIX_Pegar_Numero_Largura_Fixa extension before it reaches the slip
                // parameters.
                boleto.ValorBoleto = objtore.Valor_Liquido.CALTARIX_Pegar_Numero_Largura_Fixa(2, 10);

                // Substring(0, 4) throws ArgumentOutOfRangeException when Agencia has fewer than
                // four characters.
                boleto.CodigoAgenciaCooperativa = objConta.Agencia.Substring(0, 4);
                boleto.CodigoModalidade = "01";
                boleto.NumeroParcela = "001";
                

                DataSet dt = new DataSet();
                StringBuilder sql = new StringBuilder();
                dt = new DataSet();
                sql = new StringBuilder();
                sql.Append(string.Format(@"select bacp_valu  as Codigo_Beneficiario from Bank_Account_CNABParameters where bacp_bacc_Fkey='{0}' and bacp_cnpa_Fkey='{1}'", objtore.Tore_Boleto_Bacc_Fkey, "sicoob_240_CodigoBeneficiario"));
                dt = conn.Carregar_DataSet(sql.ToString());
                // Rows[0] throws when the account has no beneficiary parameter row.
                boleto.CodigoBeneficiarioCliente = dt.Tables[0].Rows[0]["Codigo_Beneficiario"].ToString();

                dt = new DataSet();
                sql = new StringBuilder();
                // Takes the first seven characters of the stored value, using 0 when it is null,
                // adds one, and pads the result to seven digits. Example: '0000123' becomes
                // '0000124'. With no matching row, Max yields NULL, and the DBNull value becomes
                // an empty string at ToString.
                sql.Append(string.Format(@"select format(Max(substring(isnull(bacp_valu, 0),1, 7)) + 1,'0000000') as Proximo_Nosso_Numero from Bank_Account_CNABParameters where bacp_bacc_Fkey='{0}' and bacp_cnpa_Fkey='{1}'", objtore.Tore_Boleto_Bacc_Fkey, "sicoob_240_SequencialNossoNum"));
                dt = conn.Carregar_DataSet(sql.ToString());
                boleto.NossoNumero = dt.Tables[0].Rows[0]["Proximo_Nosso_Numero"].ToString();

                string NossoNumero = String.Empty;

                // Both calls receive NossoNumero by ref. The value it holds afterwards is what
                // goes to tore_boleto_nosso_numero, while boleto.NossoNumero, the bare sequence,
                // is what is saved back as the counter.
                string CodigoBarra = clsBoleto.Codigo_Barra(boleto, ref NossoNumero);
                string LinhaDigitavel = clsBoleto.Linha_Digitavel(boleto, ref NossoNumero);
                string msg_corpo = "teste corpo do boleto";
                string msg_mora = "teste mensagem de mora";
                string msg_multa = "teste mensagem de multa";
                // The message set is picked by the server database name. Only the DORSAVAN branch
                // ignores case. Any unmatched name falls to the last branch.
                if (conn.Pegar_Nome_Banco_Dados_Servidor() == BD_Base.eTipo_Base.LANVORO_CALTARIX.ToString())
                {
                    msg_corpo = "Não conceder desconto.";
                    msg_mora = "Após Venc. mora de 0,16 % ao dia.";
                    msg_multa = "Protesto no 5º dia após vencimento.";
                }
                else if (conn.Pegar_Nome_Banco_Dados_Servidor() == BD_Base.eTipo_Base.GARTEBEX.ToString())
                {
                    // Example: a Valor_Emissao of 1000.00 gives a daily mora of 0.33 and a fine of
                    // 20.00. Both are formatted with "n2" using the current culture.
                    decimal mora_calcula = (objtore.Valor_Emissao * 0.033M) / 100;
                    decimal multa_calcula = (objtore.Valor_Emissao * 2) / 100;
                  
                    msg_corpo = "NÃO CONCEDER DESCONTO.";
                    msg_mora = "APOS O VENCIMENTO COBRAR MORA DE R$ " + mora_calcula.ToString("n2") + "  AO DIA";
                    msg_multa = "APOS " + objtore.Vencimento_Original.ToString("dd/MM/yyyy") + " MULTA DE R$ " + multa_calcula.ToString("n2");
                }
                else if (conn.Pegar_Nome_Banco_Dados_Servidor() == BD_Base.eTipo_Base.ICC.ToString())
                {
                    // Example: 1000.00 gives daily interest of 1.00 and a fine of 30.00. The body
                    // message is left empty in this branch.
                    decimal mora_calcula = (objtore.Valor_Emissao * 0.10M) / 100.0M;
                    decimal multa_calcula = (objtore.Valor_Emissao * 3) / 100.0M;
                    msg_corpo = "";
                    msg_mora = "APOS O VENCIMENTO COBRAR JUROS DE R$ " + mora_calcula.ToString("n2") + "  AO DIA";
                    msg_multa = "APOS O VENCIMENTO COBRAR MULTA DE R$ " + multa_calcula.ToString("n2");
                }
                else if (conn.Pegar_Nome_Banco_Dados_Servidor() == BD_Base.eTipo_Base.IXVEDEX.ToString())
                {
                    msg_corpo = "Não conceder desconto.";
                    msg_mora = "Após Venc. mora de 0,2 % ao dia.";
                    msg_multa = "Sujeito a protesto após 5 dias do vencimento";
                }
                else if(conn.Pegar_Nome_Banco_Dados_Servidor().ToUpper() == "DORSAVAN")
                {
                    // Same formulas as the GARTEBEX branch: 0.033 percent per day for mora and 2
                    // percent for the fine.
                    decimal mora_calcula = (objtore.Valor_Emissao * 0.033M) / 100;
                    decimal multa_calcula = (objtore.Valor_Emissao * 2) / 100;

                    msg_corpo = "NÃO CONCEDER DESCONTO.";
                    msg_mora = "APOS O VENCIMENTO COBRAR MORA DE R$ " + mora_calcula.ToString("n2") + "  AO DIA";
                    msg_multa = "APOS " + objtore.Vencimento_Original.ToString("dd/MM/yyyy") + " MULTA DE R$ " + multa_calcula.ToString("n2");
                }
                else
                {
                    msg_corpo = "Não aceitamos depósito bancário";
                    msg_mora = "Após o vencimento cobrar mora 6,00 % ao mês, Dispensar multa";
                    msg_multa = "Sujeito a protesto";
                }

                sql = new StringBuilder();
                // Writes the typed line, barcode, returned NossoNumero, the three messages and the
                // carteira into the title row matched by its key.
                sql.Append(string.Format("update Account_ToReceive set tore_boleto_ipte = '{0}', tore_boleto_barras = '{1}',  tore_boleto_nosso_numero='{2}',  tore_boleto_msg_corpo='{3}', tore_msg_mora ='{4}', tore_msg_multa ='{5}', tore_boleto_carteira='{6}'  where  tore_pkey = '{7}' ", LinhaDigitavel, CodigoBarra, NossoNumero, msg_corpo, msg_mora, msg_multa, boleto.Carteira, objtore.Pkey));
                conn.Executar_Sql(sql.ToString());

                sql = new StringBuilder();
                // Runs after the title update, so the counter only advances when the title was
                // saved first. The next run then reads this value and adds one to it.
                sql.Append(string.Format("update Bank_Account_CNABParameters set bacp_valu = '{0}'  where bacp_bacc_Fkey='{1}' and bacp_cnpa_Fkey='{2}'", boleto.NossoNumero, objtore.Tore_Boleto_Bacc_Fkey, "sicoob_240_SequencialNossoNum"));
                conn.Executar_Sql(sql.ToString());
            }
            catch (Exception)
            {
                // Rethrows with the original stack trace and does no cleanup.
                throw;
            }
        }

        /// <summary>
        /// Loads one own fiscal note with a null session and builds its service invoice batch
        /// envelope through Monta_Envio_Lote. The result is kept only in retorno, and any exception
        /// is discarded.
        /// </summary>
        private void simpleButton51_Click(object sender, EventArgs e)
        {
            string retorno = string.Empty;
            ConexaoSqlClient conn = new ConexaoSqlClient(Logon.String_Conexao);

            clsNota_Fiscal_Propria objNota = new clsNota_Fiscal_Propria(null, conn);
            objNota.Pkey = "010012026200000001";
            objNota.Carregar();

            List<clsNota_Fiscal_Propria> notas = new List<clsNota_Fiscal_Propria>();
            notas.Add(objNota);

            clsNFSe_Americana objAmericana = new clsNFSe_Americana(null, conn);
            try
            {
                retorno = objAmericana.Monta_Envio_Lote(objNota);
            }
            catch (Exception ex)
            {
                
            }

        }



        /// <summary>
        /// Creates an Outlook mail item through COM interop with a subject, an HTML body taken from
        /// Retorno, and a recipient. It then opens the item in a window instead of sending it.
        /// </summary>
        private void simpleButton53_Click(object sender, EventArgs e)
        {
            string Retorno = string.Empty;
            ConexaoSqlClient conn = new ConexaoSqlClient(Logon.String_Conexao);

            Microsoft.Office.Interop.Outlook.Application objApp = new Microsoft.Office.Interop.Outlook.Application();
            Microsoft.Office.Interop.Outlook.MailItem mailItem = (Microsoft.Office.Interop.Outlook.MailItem)objApp.CreateItem(Microsoft.Office.Interop.Outlook.OlItemType.olMailItem);
            Microsoft.Office.Interop.Outlook.Inspector inspector = mailItem.GetInspector;
            mailItem.Subject = "[CALTARIX WorkFlow #id] assunto teste outloook";
            mailItem.BodyFormat = Microsoft.Office.Interop.Outlook.OlBodyFormat.olFormatHTML;
            mailItem.HTMLBody = Retorno;
            mailItem.To = "usuario@empresa.example";
            string SCCOMail = string.Empty;
            // CC is set only for a non-blank address. SCCOMail is empty here, so the field stays
            // unset.
            if (!string.IsNullOrWhiteSpace(SCCOMail))
            {
                mailItem.CC = SCCOMail;
            }

            // Type.Missing leaves the Modal argument at its default.
            mailItem.Display(Type.Missing);
        }

        /// <summary>
        /// After a yes/no confirmation, lists every NSU in a fixed range that has no Manifestacao
        /// row, highest first. Verificar_Manifestacao is then called for up to 20 of them.
        /// </summary>
        private void simpleButton52_Click(object sender, EventArgs e)
        {
            if (Mensagem.Exibir_Pergunta_Sim_Nao(Compartilhado.RES_LBL_00039) == DialogResult.No) return;

            ConexaoSqlClient conn = new ConexaoSqlClient(Logon.String_Conexao);
            StringBuilder sql = new StringBuilder();
            DataSet dt ;
            int NSU_INICIAL = 282453;
            int NSU_FINAL = 283435;
            sql = new StringBuilder();
            // The leading semicolon ends any statement before it, as SQL Server requires before a
            // WITH clause.
            sql.Append("; ");
            sql.Append("WITH Sequencia_NSU AS ( ");
            // The recursive CTE generates one row per integer, starting at NSU_INICIAL and adding
            // one while the value is below NSU_FINAL.
            sql.Append("    SELECT "+ NSU_INICIAL + " AS NSU_Numero "); // início da sequência
            sql.Append("    UNION ALL ");
            sql.Append("    SELECT NSU_Numero + 1 ");
            sql.Append("    FROM Sequencia_NSU ");
            sql.Append("    WHERE NSU_Numero < " + NSU_FINAL + " "); // limite da sequência
            sql.Append(") ");
            sql.Append("SELECT ");
            // Pads to 15 digits, for example 282453 becomes 000000000282453, so the value matches
            // the stored manif_nsu text.
            sql.Append("    RIGHT('000000000000000' + CAST(s.NSU_Numero AS VARCHAR(15)), 15) AS NSU_Faltante, "); // formatação com zeros à esquerda
            sql.Append("    s.NSU_Numero AS NSU_Numero_Int "); // número inteiro puro
            sql.Append("FROM Sequencia_NSU s ");
            // The left join keeps only NSUs that have no Manifestacao row with that padded value.
            sql.Append("LEFT JOIN Manifestacao m ON m.manif_nsu = RIGHT('000000000000000' + CAST(s.NSU_Numero AS VARCHAR(15)), 15) ");
            sql.Append("WHERE m.manif_nsu IS NULL ");
            sql.Append("ORDER BY s.NSU_Numero DESC ");
            // Reaching 283435 from 282453 takes 982 recursive steps, which equals this limit. The
            // SQL Server default limit of 100 would stop the query with an error.
            sql.Append("OPTION (MAXRECURSION "+(NSU_FINAL - NSU_INICIAL )+"); ");


            dt = conn.Carregar_DataSet(sql.ToString());
            int Quantidade_consultada = 0;
            foreach (DataRow dr in dt.Tables[0].Rows)
            {
                // Stops after 20 queries, even if more missing NSUs remain.
                if (Quantidade_consultada >= 20)
                {
                    return;
                }
                int NSU_ENCONTRADO = Convert.ToInt32(dr["NSU_Numero_Int"]);
                // A false result means the query was refused or failed, so the rest of the list is
                // not tried.
                if(!Verificar_Manifestacao(NSU_ENCONTRADO))
                {
                   return;
                }
                Quantidade_consultada++;
            }
        }

        /// <summary>
        /// Runs one recipient manifest query for a single NSU on its own connection, using branch
        /// "001". Returns true after a query was issued. Returns false when the stored time has not
        /// yet passed or when any exception was caught; the rejection exceptions show specific
        /// messages and every other error goes to Erros.Processar_Erro.
        /// </summary>
        private bool Verificar_Manifestacao(int NSU)
        {
            bool retorno = true;
            ConexaoSqlClient conn = new ConexaoSqlClient(Logon.String_Conexao);

            try
            {
                clsManifesto_Destinatario manifesto = new clsManifesto_Destinatario(Sessao.Sessao_Atual, conn);
                clsFilial filial = new clsFilial(Sessao.Sessao_Atual, conn);
                filial.ID = "001";
                filial.Carregar();

                // Convert.ToDateTime throws FormatException on a value it cannot parse, and that
                // exception reaches the generic branch of the catch.
                DateTime ultima_consulta = Convert.ToDateTime(clsParametro.Pegar(conn, "ERP_FSCL_MANIFESTACAO_ULTIMA_CONSULTA", filial, "").Valor);

                // The query is allowed only once the server clock is later than the stored value,
                // so that value works as the earliest time for the next query.
                if (conn.Pegar_Data_Servidor() > ultima_consulta)
                {
                    manifesto.Verificar(filial, NSU);
                    Mensagem.Exibir_Aviso(Compartilhado.RES_LBL_00045);
                }
                else
                {
                    conn.Fechar();
                    // Example: a stored time of 14:30 produces a message asking to try again after
                    // 14:30h.
                    Mensagem.Exibir_Aviso("Por favor, tente novamente após as " + ultima_consulta.ToString("HH:mm")  + "h");
                    retorno = false;
                }

            
                conn.Fechar();
            
                return retorno;
            
            }
            catch (Exception ex)
            {
                conn.Fechar();

                // Each exception type gets its own user message. Any other exception goes to
                // Erros.Processar_Erro with a null second argument.
                if (ex is RejeicaoNenhumDocumentoLocalizado_Exception)
                {
                    Mensagem.Exibir_Aviso("Nenhum documento localizado. Por favor, tente novamente em 1 hora.");
                }
                else if (ex is RejeicaoConsumoIndevido_Exception)
                {
                    Mensagem.Exibir_Aviso("A SEFAZ bloqueou momentaneamente o acesso a esse serviço devido às muitas tentativas num curto período. Por favor, tente novamente em 1 hora. \r\n " + ex.Message);
                }
                else
                {
                    Erros.Processar_Erro(ex, null);
                }
                retorno = false;
                return retorno;
            }
        }

        /// <summary>
        /// Only creates a vtexEspeficiacoes_Sku instance; no member of it is used.
        /// </summary>
        private void simpleButton54_Click(object sender, EventArgs e)
        {
            vtexEspeficiacoes_Sku vtex = new vtexEspeficiacoes_Sku();
        }

        /// <summary>
        /// Calls the boleto command directly with only Envio_Valor set, without going through
        /// Executar_Acao and without setting a subject or message ID.
        /// </summary>
        private void simpleButton55_Click(object sender, EventArgs e)
        {
            ConexaoSqlClient conn = new ConexaoSqlClient(Logon.String_Conexao);
            clsInterop inter = new clsInterop(Sessao.Sessao_Atual, conn);
            clsInterop_Mensagem msg = new clsInterop_Mensagem(Sessao.Sessao_Atual, conn);

            msg.Envio_Valor = "CREOA2025005870";
                inter.Cmd_GERAR_SICREDI_BOLETO(msg);
        }

        private void textEdit2_EditValueChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Same pattern as the previous handler, but calls the SAT emission command with a fiscal
        /// note key.
        /// </summary>
        private void simpleButton56_Click(object sender, EventArgs e)
        {
            ConexaoSqlClient conn = new ConexaoSqlClient(Logon.String_Conexao);
            clsInterop inter = new clsInterop(Sessao.Sessao_Atual, conn);
            clsInterop_Mensagem msg = new clsInterop_Mensagem(Sessao.Sessao_Atual, conn);

            msg.Envio_Valor = "010012023800000196";
            inter.Cmd_EMITIR_SAT(msg);
        }

        /// <summary>
        /// Writes each stored NF-e XML from the backup table into its own file, named after the
        /// stored send filename. LoadXml throws XmlException on malformed text, which stops the
        /// loop at that row. Save replaces files that already exist.
        /// </summary>
        private void simpleButton57_Click(object sender, EventArgs e)
        {
            ConexaoSqlClient conn = new ConexaoSqlClient(Logon.String_Conexao);
            DataSet dt = new DataSet();
            StringBuilder sql = new StringBuilder();
            sql.Append(string.Format(@"select fiou_nfe_xml,fiou_nfe_xml_send_filename from Fiscal_Document_Out_Bkp_2021_04_29_NF_EXCLUIDAS"));
            dt = conn.Carregar_DataSet(sql.ToString());
            string xml = ""; 
            string arquivo = "";
            foreach (DataRow dr in dt.Tables[0].Rows)
            {
                xml = dr["fiou_nfe_xml"].ToString();
                arquivo = dr["fiou_nfe_xml_send_filename"].ToString();
                XmlDocument caste = new XmlDocument();
                caste.LoadXml(xml);
                caste.Save($@"c:\temp\temp\" + arquivo);
            }
          
       
        }

        /// <summary>
        /// For each title key in the array, loads the title and adds it to a list that keeps
        /// growing, loads a fixed bank account, and builds a CNAB 400 remittance text from all
        /// titles loaded so far. The text is written to one fixed file, which each pass replaces,
        /// so the file ends up holding the last pass, covering every title.
        /// </summary>
        private void simpleButton59_Click(object sender, EventArgs e)
        {
            try
            {
                ConexaoSqlClient conn = new ConexaoSqlClient(Logon.String_Conexao);
                List<clsTitulo_Receber> titulos = new List<clsTitulo_Receber>();
                clsTitulo_Receber objTitulo = new clsTitulo_Receber(null, conn);
                objTitulo = new clsTitulo_Receber(null, conn);
                string[] query2 = {
                    "00WED2025000184"
                };
                
                for (int i=0; i< query2.Length; i++)
                {
                    objTitulo = new clsTitulo_Receber(null, conn);
                    objTitulo.Pkey = query2[i].ToString();
                    objTitulo.Carregar();
                    titulos.Add(objTitulo);
               

                    clsConta_Bancaria objBancoDefinido = new clsConta_Bancaria(null, conn);
                    objBancoDefinido.Pkey = "017072945-4";
                    objBancoDefinido.Carregar();
                    // The path is built from the account's CNAB folder, its prefix and the current
                    // date as MMddyyyy, with a .CED extension.
                    string caminho = objBancoDefinido.Caminho_CNAB + objBancoDefinido.Prefixo_CNAB + System.DateTime.Now.ToString("MMddyyyy") + ".CED";
                    BriveVan.Objetos.CNAB.DAYCOVAL.C400.clsCnab_Daycoval_400 arqCnab = new BriveVan.Objetos.CNAB.DAYCOVAL.C400.clsCnab_Daycoval_400();
                    string arquivo = arqCnab.Montar_Arquivo_Remessa(conn, @"T:\Office-365\OneDrive\Clientes\Alrera\Daycoval\Remessa\teste.txt", titulos, objBancoDefinido);
                    File.WriteAllText(@"T:\Office-365\OneDrive\Clientes\Lanlaro\Sicred\Remessa\teste.txt", arquivo);
                }

            }
            catch (Exception)
            {
                throw;
            }

        }

        private void simpleButton58_Click(object sender, EventArgs e)
        {
       

        }

        /// <summary>
        /// Envio_Valor is set only when i is 0 and keeps that value, so the same message goes to
        /// the boleto generation command three times.
        /// </summary>
        private void simpleButton60_Click(object sender, EventArgs e)
        {
            ConexaoSqlClient conn = new ConexaoSqlClient(Logon.String_Conexao);
            clsInterop inter = new clsInterop(Sessao.Sessao_Atual, conn);
            clsInterop_Mensagem msg = new clsInterop_Mensagem(Sessao.Sessao_Atual, conn);
            for (int i = 0; i < 3; i++)
            {
                if (i == 0)
                    msg.Envio_Valor = "00WED2025000184";

                inter.Cmd_GERAR_DAYCOVAL_BOLETO(msg);
          
            }
        }
    }
}
