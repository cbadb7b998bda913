/*
 * Each button handler runs its own job against the database reached through
 * Util.Logon.String_Conexao. The jobs are: adding routing items and process-flow rows, building
 * Sicoob boleto data for one receivable, signing a text file with a PFX certificate, sending
 * interop commands for SAT and boletos, checking NSU gaps in the recipient manifest, exporting
 * stored NF-e XML, and writing a Daycoval CNAB 400 remittance. The handlers keep no form fields;
 * each one builds its own objects, and those that reach the database open their own connection or
 * pass the connection string. Escapar_Sql doubles single quotes in values spliced into SQL text,
 * and the NSU handler relies on Verificar_Manifestacao to decide whether to keep going.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.Net.Http;
using Newtonsoft.Json.Linq;
using BriveVan.Objetos.NFe.Manifesto;
using BriveVan._Especifico.FENVETOR;
using BriveVan.Objetos.Interop;
using System.Reflection;

namespace BriveVan
{
    public partial class Form2 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Inserts one row into Rota_Fabricacao_Item for route id_rota and then flags that route as
        /// imported in Rotas_Importacao. The caller supplies the row key in id, and the connection
        /// is shared with the caller, so this runs inside whatever connection state the caller
        /// holds.
        /// </summary>
        private void Adicionar_Item(CALTARIX.ConexaoSqlClient objConexao, int iSequencia, int iPrioridade, string sID_Operacao, string sID_Equipamento, decimal dTempo_Producao, decimal dTempo_Setup,
            string sOrientacoes_Fabricacao, bool bIgnorar_Centro_Trabalho, decimal dCusto_Unitario, decimal dCusto_Total, int id, int id_rota)
        {
            // Both objects are loaded before the insert, and the operation and equipment keys
            // written below are read back from the loaded objects rather than taken straight from
            // the parameters.
            BriveVan.Objetos.clsOperacao_Fabril objOperacao_Fabril = new BriveVan.Objetos.clsOperacao_Fabril(Util.Sessao.Sessao_Atual, objConexao);
            BriveVan.Objetos.clsEquipamento objEquipamento = new BriveVan.Objetos.clsEquipamento(Util.Sessao.Sessao_Atual, objConexao);

            // Convert.ToInt32 throws a FormatException when sID_Operacao is not numeric, and it
            // throws before anything is written.
            objOperacao_Fabril.ID = Convert.ToInt32(sID_Operacao);
            objOperacao_Fabril.Carregar();

            objEquipamento.ID = sID_Equipamento;
            objEquipamento.Carregar();

            CALTARIX.SQLEdit objSQLEdit = new CALTARIX.SQLEdit();
            objSQLEdit = new CALTARIX.SQLEdit();
            // SQLEdit collects field/value pairs through Fd and turns them into an INSERT only
            // when CreateSQL is called, so every Fd call must come before CreateSQL.
            objSQLEdit.AddNew("Rota_Fabricacao_Item", CALTARIX.SQLEdit.eType.Insert);
            objSQLEdit.Fd("rotfi_id", id, CALTARIX.SQLEdit.eSQLEdit_DataType.INT);
            objSQLEdit.Fd("rotfi_rotaf_id", id_rota, CALTARIX.SQLEdit.eSQLEdit_DataType.INT);
            objSQLEdit.Fd("rotfi_sequencia", iSequencia, CALTARIX.SQLEdit.eSQLEdit_DataType.INT);
            objSQLEdit.Fd("rotfi_sequencia_prioridade", iPrioridade, CALTARIX.SQLEdit.eSQLEdit_DataType.INT);
            objSQLEdit.Fd("rotfi_tempo_producao", dTempo_Producao, CALTARIX.SQLEdit.eSQLEdit_DataType.INT);
            objSQLEdit.Fd("rotfi_tempo_setup", dTempo_Setup, CALTARIX.SQLEdit.eSQLEdit_DataType.INT);
            objSQLEdit.Fd("rotfi_ouqu_fkey", objEquipamento.ID);
            objSQLEdit.Fd("rotfi_oper_id", objOperacao_Fabril.ID);
            objSQLEdit.Fd("rotfi_orientacao_fabricacao", sOrientacoes_Fabricacao);

            // The flag is always written with an explicit BIT type, either true or false, so the
            // column never gets a missing value from this method.
            if (bIgnorar_Centro_Trabalho) { objSQLEdit.Fd("rotfi_ignorar_centro_trabalho", true, CALTARIX.SQLEdit.eSQLEdit_DataType.BIT); }
            else { objSQLEdit.Fd("rotfi_ignorar_centro_trabalho", false, CALTARIX.SQLEdit.eSQLEdit_DataType.BIT); }

            objSQLEdit.CreateSQL();
            objConexao.Executar_Sql(objSQLEdit.SQL);

            System.Text.StringBuilder objStringBuilder = new System.Text.StringBuilder();
            // The update runs after the item insert, so a route is flagged as imported only once
            // its item row has gone in. If the insert throws, the flag stays unchanged.
            objStringBuilder.Append(String.Format("update Rotas_Importacao set importado=1 where rotaf_id='" + id_rota.ToString() + "'"));
            objConexao.Executar_Sql(objStringBuilder.ToString());

            objOperacao_Fabril = null;
            objEquipamento = null;
        }

        /// <summary>
        /// Builds an opaque signature of a generated payroll text file with Chilkat, then writes it
        /// next to the source file. Each failing step shows Chilkat's LastErrorText and returns
        /// early, so the output file is written only when all three steps succeed.
        /// </summary>
        private void simpleButton47_Click(object sender, EventArgs e)
        {
            Chilkat.Cert cert = new Chilkat.Cert();

            bool success = cert.LoadPfxFile("D:\\Clientes\\Cliente_Gama\\Certificado\\19267610_out\\19267610_out.pfx", "SENHA_DO_CERTIFICADO");
            if (success != true)
            {
                CALTARIX.Winforms.Util.Mensagem.Exibir_Informacao("erro", cert.LastErrorText);
                return;
            }

            // The certificate has to be attached before signing, because OpaqueSignStringENC signs
            // with the certificate set here.
            Chilkat.Crypt2 crypt = new Chilkat.Crypt2();

            success = crypt.SetSigningCert(cert);
            if (success != true)
            {
                CALTARIX.Winforms.Util.Mensagem.Exibir_Informacao("erro", crypt.LastErrorText);
                return;
            }

            // With SHA-1 hashing, UTF-8 conversion of the input text and base64 output, the
            // returned string is base64 text even though the variable is named hexSignature.
            crypt.HashAlgorithm = "sha-1";
            crypt.Charset = "utf-8";
            crypt.EncodingMode = "base64";

            String sArquivo = string.Empty;
            sArquivo =  System.IO.File.ReadAllText("D:\\Clientes\\Cliente_Gama\\Folha_RH_BB\\Arquivos_Gerados\\BB_Cliente_Gama.TXT");

            // An opaque signature wraps the signed content inside the signature itself, so the
            // output file carries both the data and the signature. Success is read from
            // LastMethodSuccess because the call returns a string rather than a bool.
            string hexSignature = crypt.OpaqueSignStringENC(sArquivo);
            if (crypt.LastMethodSuccess != true)
            {
                CALTARIX.Winforms.Util.Mensagem.Exibir_Informacao("erro", crypt.LastErrorText);
                return;
            }

            System.IO.StreamWriter m_streamWriter;
            m_streamWriter = new System.IO.StreamWriter("D:\\Clientes\\Cliente_Gama\\Folha_RH_BB\\Arquivos_Gerados\\BB_Cliente_Gama_Cripto.TXT");
            // WriteLine adds a line terminator after the signature, and Close releases the file. A
            // new StreamWriter on this path overwrites any earlier output.
            m_streamWriter.WriteLine(hexSignature);
            m_streamWriter.Flush();
            m_streamWriter.Close();
        }

        /// <summary>
        /// Queues an EMITIR_SAT_NUVEM command through the interop layer for one fixed key, tagged
        /// with the current user and a fresh GUID as its message id.
        /// </summary>
        private void simpleButton48_Click(object sender, EventArgs e)
        {
            BriveVan.Objetos.Interop.clsInterop_Mensagem objInterop_Mensagem = new BriveVan.Objetos.Interop.clsInterop_Mensagem(
                Util.Sessao.Sessao_Atual, Util.Logon.String_Conexao);

            objInterop_Mensagem.Usuario_Requisitante = Util.Sessao.Sessao_Atual.Usuario;
            objInterop_Mensagem.Assunto = "EMITIR_SAT_NUVEM";
            objInterop_Mensagem.Envio_Valor = "010012024C00000661";
            objInterop_Mensagem.Tipo_Mensagem = BriveVan.Objetos.Interop.clsInterop_Mensagem.eInterop_Mensagem_Tipo.comando;
            objInterop_Mensagem.ID_Mensagem = Guid.NewGuid().ToString();

            BriveVan.Objetos.Interop.clsInterop objInterop = new BriveVan.Objetos.Interop.clsInterop(Util.Sessao.Sessao_Atual,Util.Logon.String_Conexao);
            objInterop.Executar_Acao(objInterop_Mensagem);

        }

        /// <summary>
        /// Copies a process-flow step onto a second operation for imported products. It selects the
        /// steps of one operation whose child product barcode matches Produto_Codigo in
        /// Process_Flow_Produtos_Importacao, with spaces trimmed on both sides. For each child that
        /// has no step yet under the target operation, it inserts one. When it finishes, it reports
        /// how many rows were inserted.
        /// </summary>
        private void simpleButton49_Click(object sender, EventArgs e)
        {
            CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

            StringBuilder objStringBuilder = new StringBuilder();
            DataSet objDataSet = new DataSet();
            objStringBuilder.Append("select Process_Flow.*  from Process_Flow ");
            objStringBuilder.Append("inner join product on prfl_child_prod_fkey=prod_pkey ");
            objStringBuilder.Append("inner join Process_Flow_Produtos_Importacao on rtrim(ltrim(prod_bar__code)) = rtrim(ltrim(Produto_Codigo)) ");
            objStringBuilder.Append("where prfl_oper_fkey='07DD033E-20D7-404D-88CE-755C1D5FDAF5'");

            objDataSet = objConexao.Carregar_DataSet(objStringBuilder.ToString());

            // A single timestamp taken before the loop is used as both the registration date and
            // the update date of every row inserted in this run.
            DateTime dData_Registro = DateTime.Now;
            string sProdutosFaltantes = "";
            int iTotal = 0;
            // foreach reads the Rows of the first query's table only once, so reassigning
            // objDataSet inside the loop does not change what is being iterated.
            foreach (DataRow currentRow in objDataSet.Tables[0].Rows)
            {
                objStringBuilder = new StringBuilder();
                objStringBuilder.Append(String.Format("select * from Process_Flow where  prfl_child_prod_fkey='{0}' and  prfl_oper_fkey='{1}'", Escapar_Sql(currentRow["prfl_child_prod_fkey"].ToString()), "DC67005C-20CB-4186-9B01-9C917A48EB24"));
                // This existence check is what makes a rerun insert nothing new: a child that
                // already has a step under the target operation is skipped.
                objDataSet = objConexao.Carregar_DataSet(objStringBuilder.ToString());

                if (objDataSet.Tables[0].Rows.Count > 0)
                {
                    // ja existe e não faz nada
                }
                else
                {
                    sProdutosFaltantes = sProdutosFaltantes + "|" + currentRow["prfl_child_prod_fkey"].ToString();
                    iTotal = iTotal + 1;

                    string p_Filho_ID_Out = currentRow["prfl_child_prod_fkey"].ToString();
                    // The new step goes one place after the source step. For example, a source
                    // prfl_oper_code of 5 gives 6, written as "06" by the format below. A
                    // non-numeric code throws here.
                    int p_Sequencia_Out = Convert.ToInt32(currentRow["prfl_oper_code"]) + 1;

                    CALTARIX.SQLEdit objSQLEdit_Processo_Fluxo = new CALTARIX.SQLEdit();
                    objSQLEdit_Processo_Fluxo = new CALTARIX.SQLEdit();
                    objSQLEdit_Processo_Fluxo.AddNew("Process_Flow", CALTARIX.SQLEdit.eType.Insert);
                    // The new primary key is an upper-case GUID string. It matches the upper-case
                    // style of the operation keys used in this handler.
                    objSQLEdit_Processo_Fluxo.Fd("prfl_pkey", Guid.NewGuid().ToString().ToUpper());
                    objSQLEdit_Processo_Fluxo.Fd("prfl_oper_code", p_Sequencia_Out.ToString("00"), CALTARIX.SQLEdit.eSQLEdit_DataType.INT);
                    objSQLEdit_Processo_Fluxo.Fd("prfl_oper_fkey", "DC67005C-20CB-4186-9B01-9C917A48EB24");
                    objSQLEdit_Processo_Fluxo.Fd("prfl_ouqu_fkey", "010395");
                    objSQLEdit_Processo_Fluxo.Fd("prfl_master_prod_fkey", null, CALTARIX.SQLEdit.eSQLEdit_DataType.NULL);
                    objSQLEdit_Processo_Fluxo.Fd("prfl_child_prod_fkey", p_Filho_ID_Out);
                    objSQLEdit_Processo_Fluxo.Fd("prfl_regi_date", dData_Registro, CALTARIX.SQLEdit.eSQLEdit_DataType.DATE);
                    objSQLEdit_Processo_Fluxo.Fd("prfl_prmi_fkey", null, CALTARIX.SQLEdit.eSQLEdit_DataType.NULL);
                    objSQLEdit_Processo_Fluxo.Fd("prfl_prit_fkey", null, CALTARIX.SQLEdit.eSQLEdit_DataType.NULL);
                    // Only the standard time gets a non-zero value (40). All alternate equipment
                    // keys are null, and the alternate, setup and idle times are zero.
                    objSQLEdit_Processo_Fluxo.Fd("prfl_tempo_padrao", 40, CALTARIX.SQLEdit.eSQLEdit_DataType.INT);
                    objSQLEdit_Processo_Fluxo.Fd("prfl_ouqu_alter_1_fkey", null, CALTARIX.SQLEdit.eSQLEdit_DataType.NULL);
                    objSQLEdit_Processo_Fluxo.Fd("prfl_ouqu_alter_2_fkey", null, CALTARIX.SQLEdit.eSQLEdit_DataType.NULL);
                    objSQLEdit_Processo_Fluxo.Fd("prfl_ouqu_alter_3_fkey", null, CALTARIX.SQLEdit.eSQLEdit_DataType.NULL);
                    objSQLEdit_Processo_Fluxo.Fd("prfl_ouqu_alter_4_fkey", null, CALTARIX.SQLEdit.eSQLEdit_DataType.NULL);
                    objSQLEdit_Processo_Fluxo.Fd("prfl_ouqu_alter_5_fkey", null, CALTARIX.SQLEdit.eSQLEdit_DataType.NULL);
                    objSQLEdit_Processo_Fluxo.Fd("prfl_tempo_padrao_alter_1", 0, CALTARIX.SQLEdit.eSQLEdit_DataType.INT);
                    objSQLEdit_Processo_Fluxo.Fd("prfl_tempo_padrao_alter_2", 0, CALTARIX.SQLEdit.eSQLEdit_DataType.INT);
                    objSQLEdit_Processo_Fluxo.Fd("prfl_tempo_padrao_alter_3", 0, CALTARIX.SQLEdit.eSQLEdit_DataType.INT);
                    objSQLEdit_Processo_Fluxo.Fd("prfl_tempo_padrao_alter_4", 0, CALTARIX.SQLEdit.eSQLEdit_DataType.INT);
                    objSQLEdit_Processo_Fluxo.Fd("prfl_tempo_padrao_alter_5", 0, CALTARIX.SQLEdit.eSQLEdit_DataType.INT);
                    objSQLEdit_Processo_Fluxo.Fd("prfl_orientacao_fabricacao", ".");
                    objSQLEdit_Processo_Fluxo.Fd("prfl_grupo", "AZF");
                    objSQLEdit_Processo_Fluxo.Fd("prfl_tempo_padrao_setup", 0, CALTARIX.SQLEdit.eSQLEdit_DataType.INT);
                    objSQLEdit_Processo_Fluxo.Fd("prfl_upda_cuse_fkey", "0000000000");
                    objSQLEdit_Processo_Fluxo.Fd("prfl_upda_date", dData_Registro, CALTARIX.SQLEdit.eSQLEdit_DataType.DATE);
                    objSQLEdit_Processo_Fluxo.Fd("prfl_tempo_ociosidade", 0, CALTARIX.SQLEdit.eSQLEdit_DataType.INT);
                    objSQLEdit_Processo_Fluxo.Fd("prfl_ignorar_centro_trabalho", 0, CALTARIX.SQLEdit.eSQLEdit_DataType.BIT);

                    objSQLEdit_Processo_Fluxo.CreateSQL();
                    objConexao.Executar_Sql(objSQLEdit_Processo_Fluxo.SQL);
                }
            }

            // iTotal counts the inserts only; children skipped because they already exist are not
            // included.
            CALTARIX.Winforms.Util.Mensagem.Exibir_Informacao("Item da Rota", "Fim do Processamento QTD: " + iTotal.ToString());
        }

        /// <summary>
        /// Fills in the Sicoob boleto fields for one fixed receivable. It loads the title and its
        /// boleto bank account, reads the beneficiary code and the next sequence number from the
        /// account's CNAB parameters, builds the barcode and the typeable line, chooses message
        /// texts by database name, and writes everything back to the title.
        /// </summary>
        private void simpleButton50_Click(object sender, EventArgs e)
        {
            CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            BriveVan.Objetos.clsSessao objSessao = Util.Sessao.Sessao_Atual;

            try
            {
                BriveVan.Objetos.clsTitulo_Receber objTitulo_Receber = new BriveVan.Objetos.clsTitulo_Receber(objSessao, objConexao);
                objTitulo_Receber.Pkey = "00HAB2024014933";
                objTitulo_Receber.Carregar();

                BriveVan.Objetos.clsConta_Bancaria objConta_Bancaria = new BriveVan.Objetos.clsConta_Bancaria(objSessao, objConexao);
                // The bank account comes from the title's own boleto account key, so the CNAB
                // parameter queries below are scoped to the same account.
                objConta_Bancaria.Pkey = objTitulo_Receber.Tore_Boleto_Bacc_Fkey;
                objConta_Bancaria.Carregar();

                CALTARIX.Bancario.CNAB.Std.SICOOB.Boleto_Parametro objBoleto_Parametro = new CALTARIX.Bancario.CNAB.Std.SICOOB.Boleto_Parametro();
                objBoleto_Parametro.Compensacao = "756";
                objBoleto_Parametro.Moeda = "9";
                objBoleto_Parametro.Carteira = "1";
                objBoleto_Parametro.Vencimento = objTitulo_Receber.Vencimento_Atual;
                objBoleto_Parametro.ValorBoleto = CALTARIX.Extensions.Extensoes.CALTARIX_Pegar_Numero_Largura_Fixa(objTitulo_Receber.Valor_Liquido, 2, 10);
                // Only the first four characters of the agency are used. Substring throws if the
                // stored agency has fewer than four.
                objBoleto_Parametro.CodigoAgenciaCooperativa = objConta_Bancaria.Agencia.Substring(0, 4);
                objBoleto_Parametro.CodigoModalidade = "01";
                objBoleto_Parametro.NumeroParcela = "001";

                DataSet objDataSet = new System.Data.DataSet();
                System.Text.StringBuilder objStringBuilder = new StringBuilder();

                objDataSet = new DataSet();
                objStringBuilder = new StringBuilder();
                objStringBuilder.Append(String.Format("select bacp_valu  as Codigo_Beneficiario from Bank_Account_CNABParameters ", ""));
                objStringBuilder.Append(String.Format("where bacp_bacc_Fkey='{0}' and bacp_cnpa_Fkey='{1}'", Escapar_Sql(objTitulo_Receber.Tore_Boleto_Bacc_Fkey), "sicoob_240_CodigoBeneficiario"));
                objDataSet = objConexao.Carregar_DataSet(objStringBuilder.ToString());
                // Rows[0] assumes the account has a sicoob_240_CodigoBeneficiario parameter. If
                // there is none, an IndexOutOfRangeException is thrown before anything is written.
                objBoleto_Parametro.CodigoBeneficiarioCliente = objDataSet.Tables[0].Rows[0]["Codigo_Beneficiario"].ToString();

                objDataSet = new DataSet();
                objStringBuilder = new StringBuilder();
                // The next sequence number is taken from the first seven characters of the stored
                // value plus one, then zero-padded to seven digits. For example, a stored 0000123
                // yields 0000124. A missing value is replaced by 0 through isnull.
                objStringBuilder.Append(String.Format("select format(Max(substring(isnull(bacp_valu, 0),1, 7)) + 1,'0000000') as Proximo_Nosso_Numero from Bank_Account_CNABParameters ", ""));
                objStringBuilder.Append(String.Format("where bacp_bacc_Fkey='{0}' and bacp_cnpa_Fkey='{1}'", Escapar_Sql(objTitulo_Receber.Tore_Boleto_Bacc_Fkey), "sicoob_240_SequencialNossoNum"));
                objDataSet = objConexao.Carregar_DataSet(objStringBuilder.ToString());
                objBoleto_Parametro.NossoNumero = objDataSet.Tables[0].Rows[0]["Proximo_Nosso_Numero"].ToString();

                string p_Digito_Nosso_Numero_Out = string.Empty;
                // p_Digito_Nosso_Numero_Out is passed by reference to both builders. The value it
                // holds after the second call is the one saved as tore_boleto_nosso_numero.
                string sCodigo_Barras = BriveVan.Objetos.CNAB.SICOOB.clsBoleto.Codigo_Barra(objBoleto_Parametro, ref p_Digito_Nosso_Numero_Out);
                string sLinha_Digitavel = BriveVan.Objetos.CNAB.SICOOB.clsBoleto.Linha_Digitavel(objBoleto_Parametro, ref p_Digito_Nosso_Numero_Out);

                string sCorpo_Boleto = "teste corpo do boleto";
                string sMsg_Mora = "teste mensagem de mora";
                string sMsg_Multa = "teste mensagem de multa";

                // The texts depend on the name of the connected database. Each branch asks the
                // connection for that name again. Only the fifth branch upper-cases the name
                // before comparing; the others need an exact match. Any other name falls through
                // to the general texts.
                if (objConexao.Pegar_Nome_Banco_Dados_Servidor() == "DRALARIA")
                {
                    sCorpo_Boleto = "Não conceder desconto.";
                    sMsg_Mora = "Após Venc. mora de 0,16 % ao dia.";
                    sMsg_Multa = "Protesto no 5º dia após vencimento.";
                }
                else if (objConexao.Pegar_Nome_Banco_Dados_Servidor() == "GARTEBEX")
                {
                    // Daily late interest is 0.033 % of the issue value and the fine is 2 %. For
                    // example, an issue value of 1000.00 gives 0.33 per day and a fine of 20.00,
                    // both formatted with n2.
                    decimal dTaxa_Mora = (objTitulo_Receber.Valor_Emissao * (decimal)0.033) / (decimal)100.00;
                    decimal dTaxa_Multa = (objTitulo_Receber.Valor_Emissao * 2) / (decimal)100.00;

                    sCorpo_Boleto = "NÃO CONCEDER DESCONTO.";
                    sMsg_Mora = "APOS O VENCIMENTO COBRAR MORA DE R$ " + dTaxa_Mora.ToString("n2") + "  AO DIA";
                    sMsg_Multa = "APOS " + objTitulo_Receber.Vencimento_Original.ToString("dd/MM/yyyy") + " MULTA DE R$ " + dTaxa_Multa.ToString("n2");
                }
                else if (objConexao.Pegar_Nome_Banco_Dados_Servidor() == "MELVATIA")
                {
                    // This branch uses 0.10 % per day and a 3 % fine. For example, 1000.00 gives
                    // 1.00 per day and a fine of 30.00. The body text is left empty.
                    decimal dTaxa_Mora = (objTitulo_Receber.Valor_Emissao * (decimal)0.10) / (decimal)100.00;
                    decimal dTaxa_Multa = (objTitulo_Receber.Valor_Emissao * 3) / (decimal)100.00;

                    sCorpo_Boleto = "";
                    sMsg_Mora = "APOS O VENCIMENTO COBRAR JUROS DE R$ " + dTaxa_Mora.ToString("n2") + "  AO DIA";
                    sMsg_Multa = "APOS O VENCIMENTO COBRAR MULTA DE R$ " + dTaxa_Multa.ToString("n2");
                }
                else if (objConexao.Pegar_Nome_Banco_Dados_Servidor() == "IXVEDEX")
                {
                    sCorpo_Boleto = "Não conceder desconto.";
                    sMsg_Mora = "Após Venc. mora de 0,2 % ao dia.";
                    sMsg_Multa = "Sujeito a protesto após 5 dias do vencimento";
                }
                else if (objConexao.Pegar_Nome_Banco_Dados_Servidor().ToUpper() == "DORSAVAN")
                {
                    // Same rates and wording as the second branch: 0.033 % per day and a 2 % fine,
                    // with the fine date taken from the original due date.
                    decimal dTaxa_Mora = (objTitulo_Receber.Valor_Emissao * (decimal)0.033) / (decimal)100.00;
                    decimal dTaxa_Multa = (objTitulo_Receber.Valor_Emissao * 2) / (decimal)100.00;

                    sCorpo_Boleto = "NÃO CONCEDER DESCONTO.";
                    sMsg_Mora = "APOS O VENCIMENTO COBRAR MORA DE R$ " + dTaxa_Mora.ToString("n2") + "  AO DIA";
                    sMsg_Multa = "APOS " + objTitulo_Receber.Vencimento_Original.ToString("dd/MM/yyyy") + " MULTA DE R$ " + dTaxa_Multa.ToString("n2");
                }
                else
                {
                    sCorpo_Boleto = "Não aceitamos depósito bancário";
                    sMsg_Mora = "Após o vencimento cobrar mora 6,00 % ao mês, Dispensar multa";
                    sMsg_Multa = "Sujeito a protesto";
                }

                objStringBuilder = new StringBuilder();
                // The title is updated first with the typeable line, barcode, sequence number,
                // messages and carteira. Every value passes through Escapar_Sql so quotes inside
                // the texts stay literal.
                objStringBuilder.Append(String.Format("update Account_ToReceive set tore_boleto_ipte = '{0}', tore_boleto_barras = '{1}', ", Escapar_Sql(sLinha_Digitavel), Escapar_Sql(sCodigo_Barras)));
                objStringBuilder.Append(String.Format(" tore_boleto_nosso_numero='{0}', ", Escapar_Sql(p_Digito_Nosso_Numero_Out)));
                objStringBuilder.Append(String.Format(" tore_boleto_msg_corpo='{0}', tore_msg_mora ='{1}', tore_msg_multa ='{2}', tore_boleto_carteira='{3}' ", Escapar_Sql(sCorpo_Boleto), Escapar_Sql(sMsg_Mora), Escapar_Sql(sMsg_Multa), Escapar_Sql(objBoleto_Parametro.Carteira)));
                objStringBuilder.Append(String.Format(" where  tore_pkey = '{0}' ", Escapar_Sql(objTitulo_Receber.Pkey)));
                objConexao.Executar_Sql(objStringBuilder.ToString());

                objStringBuilder = new StringBuilder();
                // The counter is saved only after the title update, so the stored sequence number
                // moves forward only when the title has received the new value. Two runs at the
                // same time would both read the same maximum before either saves.
                objStringBuilder.Append(String.Format("update Bank_Account_CNABParameters set bacp_valu = '{0}' ", Escapar_Sql(objBoleto_Parametro.NossoNumero)));
                objStringBuilder.Append(String.Format(" where bacp_bacc_Fkey='{0}' and bacp_cnpa_Fkey='{1}'", Escapar_Sql(objTitulo_Receber.Tore_Boleto_Bacc_Fkey), "sicoob_240_SequencialNossoNum"));
                objConexao.Executar_Sql(objStringBuilder.ToString());

            }
            catch (Exception)
            {
                throw;
            }

        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal. For example,
        /// O'Neil becomes O''Neil. A null input returns null, which String.Format then renders as
        /// empty text.
        /// </summary>
        private static string Escapar_Sql(string sValor)
        {
            return sValor == null ? null : sValor.Replace("'", "''");
        }

        /// <summary>
        /// Loads one own-issued invoice with a null session and builds the NFS-e batch for it. The
        /// list built here is not passed on; only the single invoice goes to Monta_Envio_Lote.
        /// </summary>
        private void simpleButton51_Click(object sender, EventArgs e)
        {
            string sTeste = string.Empty;


            CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            
            BriveVan.Objetos.clsNota_Fiscal_Propria objNota_Fiscal_Propria = new BriveVan.Objetos.clsNota_Fiscal_Propria(null, objConexao);
            
            objNota_Fiscal_Propria.Pkey = "010012026200000001";
            objNota_Fiscal_Propria.Carregar();
            
            List <BriveVan.Objetos.clsNota_Fiscal_Propria> lNFs;

            lNFs = new List<BriveVan.Objetos.clsNota_Fiscal_Propria>();
            lNFs.Add(objNota_Fiscal_Propria);

            BriveVan.Objetos.Nfse.clsNFSe_Americana objNFSe_Americana = new BriveVan.Objetos.Nfse.clsNFSe_Americana(null,objConexao);
            try
            {
                objNFSe_Americana.Monta_Envio_Lote(objNota_Fiscal_Propria);
            }
            catch
            {

            }
        }

        /// <summary>
        /// Opens an Outlook HTML mail draft through COM interop with a fixed subject and recipient.
        /// The body is sTeste, which is empty here.
        /// </summary>
        private void simpleButton53_Click(object sender, EventArgs e)
        {
            string sTeste = string.Empty;

            CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

            Microsoft.Office.Interop.Outlook.Application objApp = new Microsoft.Office.Interop.Outlook.ApplicationClass();
            Microsoft.Office.Interop.Outlook._MailItem objMailItem = (Microsoft.Office.Interop.Outlook._MailItem)objApp.CreateItem(Microsoft.Office.Interop.Outlook.OlItemType.olMailItem);
            Microsoft.Office.Interop.Outlook.Inspector objInspector = objMailItem.GetInspector;   
                                                                   
            objMailItem.Subject = "[CALTARIX WorkFlow #id] assunto teste outloook";
            objMailItem.BodyFormat = Microsoft.Office.Interop.Outlook.OlBodyFormat.olFormatHTML;
            objMailItem.HTMLBody = sTeste;
            objMailItem.To = "usuario@empresa.example";
            
            string cc = string.Empty;
            
            // CC is set only when the text is not blank. Because cc is empty here, no CC is added.
            if (!string.IsNullOrWhiteSpace(cc))

            {
                objMailItem.CC = cc;
            }
         
            // Display shows the draft for the user to edit; nothing in this handler sends the
            // mail.
            objMailItem.Display(Type.Missing);
        }

        /// <summary>
        /// After the user confirms, lists the NSU numbers between two fixed bounds that have no row
        /// in Manifestacao, then asks the manifest service about them, one at a time, starting from
        /// the highest.
        /// </summary>
        private void simpleButton52_Click(object sender, EventArgs e)
        {
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(CALTARIX.Resources.Idiomas.Compartilhado.RES_LBL_00039) == DialogResult.No)
            { return; }

            CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            System.Text.StringBuilder objStringBuilder = new StringBuilder();
            DataSet objDataSet = new DataSet();


            int iNSU_Falta_Menor = 282453;
            int iNSU_Maior = 283435;

            // The leading semicolon ends any statement that might come before it, since SQL Server
            // requires the statement before a WITH to be terminated.
            objStringBuilder.Append("; ");
            // The recursive CTE produces every integer from the lower bound up to the upper bound.
            // With 282453 and 283435 that makes 983 rows and 982 recursion levels, which fits
            // under the MAXRECURSION 1000 set at the end. A wider range would exceed that limit
            // and make the query fail.
            objStringBuilder.Append("WITH Sequencia_NSU AS ( ");
            objStringBuilder.Append("    SELECT " + iNSU_Falta_Menor.ToString() + " AS NSU_Numero ");
            objStringBuilder.Append("    UNION ALL ");
            objStringBuilder.Append("    SELECT NSU_Numero + 1 ");
            objStringBuilder.Append("    FROM Sequencia_NSU ");
            objStringBuilder.Append("    WHERE NSU_Numero < " + iNSU_Maior.ToString() + " ");
            objStringBuilder.Append(") ");
            objStringBuilder.Append("SELECT ");
            // NSUs are stored as 15-character zero-padded text, so each number is padded the same
            // way before the join. For example, 282453 becomes 000000000282453.
            objStringBuilder.Append("    RIGHT('000000000000000' + CAST(s.NSU_Numero AS VARCHAR(15)), 15) AS NSU_Faltante, ");
            objStringBuilder.Append("    s.NSU_Numero AS NSU_Numero_Int ");
            objStringBuilder.Append("FROM Sequencia_NSU s ");
            objStringBuilder.Append("LEFT JOIN Manifestacao m ON m.manif_nsu = RIGHT('000000000000000' + CAST(s.NSU_Numero AS VARCHAR(15)), 15) ");
            // The LEFT JOIN with the IS NULL filter keeps only the numbers that have no stored
            // manifest row.
            objStringBuilder.Append("WHERE m.manif_nsu IS NULL ");
            objStringBuilder.Append("ORDER BY s.NSU_Numero DESC ");
            objStringBuilder.Append("OPTION (MAXRECURSION 1000); ");

            objDataSet = objConexao.Carregar_DataSet(objStringBuilder.ToString());

            int iTotal = 0;
            foreach (DataRow currentRow in objDataSet.Tables[0].Rows)
            {

                // At most 20 gaps are checked per click. The loop also stops early as soon as
                // Verificar_Manifestacao returns false, because of the time window or an error.
                if (iTotal >= 20)
                {
                    break;
                }

                int iNSU_Falta_Menor_Int = Convert.ToInt32(currentRow["NSU_Numero_Int"]);

                bool bFinalizar = this.Verificar_Manifestacao(iNSU_Falta_Menor_Int);
                if (bFinalizar == false) { break; }

                iTotal = iTotal+ 1;
            }
        }

        /// <summary>
        /// Runs one manifest query for the given NSU on branch 001, but only if the server clock is
        /// past the stored last-query time. It returns true when the query ran and false when it
        /// was too early or any exception occurred. It opens its own connection and closes it on
        /// every path.
        /// </summary>
        private bool Verificar_Manifestacao(int NSU)
        {
            
            bool iRetorno = true;
            CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

            try
            {
                clsManifesto_Destinatario objManifesto_Destinatario = new clsManifesto_Destinatario(Util.Sessao.Sessao_Atual, objConexao);


                BriveVan.Objetos.clsFilial objFilial = new BriveVan.Objetos.clsFilial(Util.Sessao.Sessao_Atual, objConexao);
                objFilial.ID = "001";
                objFilial.Carregar();

                // The parameter value must parse as a date and time. A missing or unparsable value
                // throws, which the catch below handles as a failure.
                DateTime _HoraUltimaConsulta = Convert.ToDateTime(BriveVan.Objetos.clsParametro.Pegar(objConexao, "ERP_FSCL_MANIFESTACAO_ULTIMA_CONSULTA", objFilial, "").Valor);

                // Server time is used instead of the local clock, so the comparison matches the
                // time stored in the parameter.
                if (objConexao.Pegar_Data_Servidor() > _HoraUltimaConsulta)
                {
                    objManifesto_Destinatario.Verificar(objFilial,NSU);
                    Util.Mensagem.Exibir_Aviso(CALTARIX.Resources.Idiomas.Compartilhado.RES_LBL_00045);
                }
                else
                {
                    objConexao.Fechar();
                    // The message tells the user the earliest time, formatted HH:mm, taken from
                    // the stored parameter.
                    Util.Mensagem.Exibir_Aviso("Por favor, tente novamente após as " + _HoraUltimaConsulta.ToString("HH:mm") + "h");

                    iRetorno = false;
                }

                objConexao.Fechar();
                return iRetorno;


            }
            catch (Exception _Ex)
            {
               
                objConexao.Fechar();

                // Two SEFAZ rejections, no document found and overuse of the service, get a plain
                // wait-an-hour notice. Every other exception goes to the general error handler. In
                // all three cases the method returns false and the calling loop stops.
                if ((_Ex is CALTARIX.Exceptions.DFe.RejeicaoNenhumDocumentoLocalizado_Exception))
                {
                    Util.Mensagem.Exibir_Aviso("Nenhum documento localizado. Por favor, tente novamente em 1 hora.");
                }
                else if ((_Ex is CALTARIX.Exceptions.DFe.RejeicaoConsumoIndevido_Exception))
                {
                    Util.Mensagem.Exibir_Aviso("A SEFAZ bloqueou momentaneamente o acesso a esse serviço devido às muitas tentativas num curto período. Por favor, tente novamente em 1 hora. \r\n " + _Ex.Message.ToString());
                }
                else
                {
                    Util.Erros.Processar_Erro(_Ex);
                }

                iRetorno = false;
                return iRetorno;
            }
        }

        /// <summary>
        /// Only constructs the Vtex SKU specification object; nothing else is done with it.
        /// </summary>
        private void simpleButton54_Click(object sender, EventArgs e)
        {
            BriveVan._Especifico.FENVETOR.Vtex.SOAP.vtexEspeficiacoes_Sku objVtexEspeficiacoes_Sku = new BriveVan._Especifico.FENVETOR.Vtex.SOAP.vtexEspeficiacoes_Sku();
        }

        /// <summary>
        /// Sends a Sicredi boleto command through the interop layer for one fixed title key. The
        /// message is built on the same connection as the interop object.
        /// </summary>
        private void simpleButton55_Click(object sender, EventArgs e)
        {
            CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            BriveVan.Objetos.Interop.clsInterop objInterop = new BriveVan.Objetos.Interop.clsInterop(Util.Sessao.Sessao_Atual, objConexao);

            clsInterop_Mensagem objInterop_Mensagem = new clsInterop_Mensagem(Util.Sessao.Sessao_Atual, objConexao);
            objInterop_Mensagem.Envio_Valor = "CREOA2025005870";

            objInterop.Cmd_GERAR_SICREDI_BOLETO(objInterop_Mensagem);
        }

        private void textEdit2_EditValueChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Sends a SAT emission command through the interop layer for one fixed document key.
        /// </summary>
        private void simpleButton56_Click(object sender, EventArgs e)
        {
            CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            BriveVan.Objetos.Interop.clsInterop objInterop = new BriveVan.Objetos.Interop.clsInterop(Util.Sessao.Sessao_Atual, objConexao);

            clsInterop_Mensagem objInterop_Mensagem = new clsInterop_Mensagem(Util.Sessao.Sessao_Atual, objConexao);
            objInterop_Mensagem.Envio_Valor = "010012023800000196";

            objInterop.Cmd_EMITIR_SAT(objInterop_Mensagem);
        }

      

        /// <summary>
        /// Exports each NF-e XML stored in a backup table to a file under c:\temp\temp, named after
        /// its stored send file name.
        /// </summary>
        private void simpleButton57_Click(object sender, EventArgs e)
        {
            CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            DataSet objDataSet = new DataSet();
            System.Text.StringBuilder objStringBuilder = new StringBuilder();

            objStringBuilder.Append(String.Format("select fiou_nfe_xml,fiou_nfe_xml_send_filename from Fiscal_Document_Out_Bkp_2021_04_29_NF_EXCLUIDAS", ""));

            objDataSet = objConexao.Carregar_DataSet(objStringBuilder.ToString());

            string sXML = "";
            string sNomeArquivo = "";

            int iTotal = 0;
            foreach (DataRow currentRow in objDataSet.Tables[0].Rows)
            {
                sXML = currentRow["fiou_nfe_xml"].ToString();
                sNomeArquivo = currentRow["fiou_nfe_xml_send_filename"].ToString();

                System.Xml.XmlDocument objXmlDocument = new System.Xml.XmlDocument();
                // LoadXml throws on malformed XML, which stops the export at that row. Save
                // overwrites any existing file with the same name.
                objXmlDocument.LoadXml(sXML);
                objXmlDocument.Save(@"c:\temp\temp\" + sNomeArquivo );
            }
        }

        /// <summary>
        /// Builds a Daycoval CNAB 400 remittance for the listed receivables with one fixed bank
        /// account, then writes the text to a file.
        /// </summary>
        private void simpleButton59_Click(object sender, EventArgs e)
        {
            try
            {
                CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                List<BriveVan.Objetos.clsTitulo_Receber> objTitulos_Receber = new List<BriveVan.Objetos.clsTitulo_Receber>();

                BriveVan.Objetos.clsTitulo_Receber objTitulo_Receber = new BriveVan.Objetos.clsTitulo_Receber(null, objConexao);

                objTitulo_Receber = new BriveVan.Objetos.clsTitulo_Receber(null, objConexao);

                string[] sTitulos = new string[] { "00WED2025000184" };

                for (int i = 0; i < sTitulos.Length; i++)
                {
                    objTitulo_Receber = new BriveVan.Objetos.clsTitulo_Receber(null, objConexao);
                    objTitulo_Receber.Pkey = sTitulos[i].ToString();
                    objTitulo_Receber.Carregar();
                    // The list lives outside the loop, so each pass builds the remittance from
                    // every title loaded so far. WriteAllText overwrites the file, so the last
                    // pass leaves the full set.
                    objTitulos_Receber.Add(objTitulo_Receber);

                    BriveVan.Objetos.clsConta_Bancaria objConta_Bancaria = new BriveVan.Objetos.clsConta_Bancaria(null, objConexao);
                    objConta_Bancaria.Pkey = "017072945-4";
                    objConta_Bancaria.Carregar();

                    // The name is built from the account's CNAB path and prefix plus the current
                    // month, day and four-digit year. It is not used later in this handler.
                    string sNomeCompletoArquivo = objConta_Bancaria.Caminho_CNAB + objConta_Bancaria.Prefixo_CNAB + DateTime.Now.ToString("MMddyyyy") + ".CED";

                    BriveVan.Objetos.CNAB.DAYCOVAL.C400.clsCnab_Daycoval_400 objCnab_Daycoval_400 = new BriveVan.Objetos.CNAB.DAYCOVAL.C400.clsCnab_Daycoval_400();
                    string sRemessa = objCnab_Daycoval_400.Montar_Arquivo_Remessa(objConexao, "T:\\Office-365\\OneDrive\\Clientes\\Cliente_Alfa\\Daycoval\\Remessa\\teste.txt", objTitulos_Receber, objConta_Bancaria);

                    System.IO.File.WriteAllText("T:\\Office-365\\OneDrive\\Clientes\\Cliente_Beta\\Sicred\\Remessa\\teste.txt", sRemessa);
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
        /// Sends the Daycoval boleto command three times with one message object. The key is set
        /// only on the first pass, and the later calls reuse the same object, so all three carry
        /// that key.
        /// </summary>
        private void simpleButton60_Click(object sender, EventArgs e)
        {
            CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            clsInterop objInterop = new clsInterop(Util.Sessao.Sessao_Atual, objConexao);

            clsInterop_Mensagem objInterop_Mensagem = new clsInterop_Mensagem(Util.Sessao.Sessao_Atual, objConexao);

            for (int i = 0; i < 3; i++)
            {
                if (i == 0)
                { objInterop_Mensagem.Envio_Valor = "00WED2025000184"; }

                objInterop.Cmd_GERAR_DAYCOVAL_BOLETO(objInterop_Mensagem);
            }


            
        }
    }
}
