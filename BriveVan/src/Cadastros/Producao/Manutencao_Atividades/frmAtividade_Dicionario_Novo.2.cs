/*
 * Collects the definition of one custom data-collection field for an operation and inserts it as a
 * row in Custom_Attributes. The constructor stores the operation key and id, builds the designer
 * controls, registers the name and default value with caltarixValidacao, and wires the type-change
 * and per-field validation handlers. Salvar is handed to the screen setup as the save action. It
 * validates, builds the insert, reads the operation description, and then runs the insert and the
 * event log in one transaction. The form then closes with DialogResult.OK.
 */
using CALTARIX;
using CALTARIX.Extensions;
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes;
using BriveVan.Global.GlobalUtil;
using BriveVan.Objetos;

namespace BriveVan.Cadastros.Producao.Manutencao_Atividades
{
    public partial class frmAtividade_Dicionario_Novo : XtraForm
    {
        /// <summary>
        /// Written to cttr_oper_fkey when the row is saved.
        /// </summary>
        public String myOper_Pkey;
        /// <summary>
        /// Used to look up the operation description and passed as a reference to the event log.
        /// </summary>
        public int myOper_ID;

        /// <summary>
        /// InitializeComponent must run before Inicializar_Componentes and before any handler is
        /// attached, because the editors and caltarixValidacao do not exist until it creates them.
        /// </summary>
        public frmAtividade_Dicionario_Novo(String oper_pkey, int oper_id)
        {
            myOper_Pkey = oper_pkey;
            myOper_ID = oper_id; 

            InitializeComponent();
            Inicializar_Componentes();

            // Changing the type clears the default value, because text valid for one type may not
            // be valid for another. For example, "V" passes for BOOL but fails for NUMERO.
            // Validation is then re-run without error styling.
            radioGroup_Tipo.EditValueChanged += delegate
            {
                textEdit_Valor_Padrao.Text = string.Empty;
                caltarixValidacao.CALTARIX_Executar_Validacao(disparar_evento_erro_estilo: false);
            };

            // Only the default-value field gets type-specific rules here; for every other
            // registered control the handler leaves the event args untouched.
            caltarixValidacao.CALTARIX_ValidandoCampo += (s, e) =>
            {
                if (e.Controle_Validado.Name == textEdit_Valor_Padrao.Name)
                {
                    // A blank default is accepted for every type; Salvar then writes NULL to the
                    // matching default column.
                    if (textEdit_Valor_Padrao.Text.Trim().IsNullOrWhiteSpace())
                    {
                        e.Tipo_Validacao = CALTARIXValidacao.CALTARIXValidacao_ValidandoCampoEventArgs.eTipo_Validacao.Ignorar;
                        return;
                    }

                    // The check is exact and case-sensitive after trimming, so "V" and "F" pass
                    // while "v" or "Sim" are rejected.
                    if (radioGroup_Tipo.EditValue.ToString() == "BOOL")
                    {
                        if ((textEdit_Valor_Padrao.Text.Trim() != "V") && (textEdit_Valor_Padrao.Text.Trim() != "F"))
                        {
                            e.Tipo_Validacao = CALTARIXValidacao.CALTARIXValidacao_ValidandoCampoEventArgs.eTipo_Validacao.Negativo;
                            e.Mensagem_de_Erro = "Para definir um valor padrão para o tipo \"\"Verdadeiro ou Falso\"\" utilize V ou F neste campo.";
                            return;
                        }
                    }
                    else if (radioGroup_Tipo.EditValue.ToString() == "DATA")
                    {
                        // Parsing uses the current culture, so the accepted date formats follow
                        // the machine's regional settings.
                        if (!DateTime.TryParse(textEdit_Valor_Padrao.Text.Trim(), out _))
                        {
                            e.Tipo_Validacao = CALTARIXValidacao.CALTARIXValidacao_ValidandoCampoEventArgs.eTipo_Validacao.Negativo;
                            e.Mensagem_de_Erro = "Para definir um valor padrão para o tipo \"\"Data e Hora\"\" digite uma data ou hora válida.";
                            return;
                        }
                    }
                    else if (radioGroup_Tipo.EditValue.ToString() == "NUMERO")
                    {
                        // Parsing uses the current culture's decimal separator. The mask field
                        // plays no part in this check.
                        if (!decimal.TryParse(textEdit_Valor_Padrao.Text.Trim(), out _))
                        {
                            e.Tipo_Validacao = CALTARIXValidacao.CALTARIXValidacao_ValidandoCampoEventArgs.eTipo_Validacao.Negativo;
                            e.Mensagem_de_Erro = "Para definir um valor padrão para o tipo \"\"Número\"\" digite um número válido. Se preferir, espeficique também uma máscara para o número de maneira a definir as casas decimais.";
                            return;
                        }
                    }
                    else
                        e.Tipo_Validacao = CALTARIXValidacao.CALTARIXValidacao_ValidandoCampoEventArgs.eTipo_Validacao.Ignorar;
                }
            };

            // Validating once when the form appears sets the initial state of the empty fields
            // without showing error styling.
            Shown += (s, e) => caltarixValidacao.CALTARIX_Executar_Validacao(disparar_evento_erro_estilo: false);
        }

        /// <summary>
        /// Sets up OK/Cancel with Salvar as the OK action. Only the two registered controls take
        /// part in CALTARIX_Executar_Validacao.
        /// </summary>
        private void Inicializar_Componentes()
        {
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.TP_CONF_OK_CANCELAR, Salvar, false);

            // Only the name and the default value go through caltarixValidacao. Mask, description and
            // checkboxes are never validated.
            caltarixValidacao.CALTARIX_Adicionar_Controle(textEdit_Nome, "");
            caltarixValidacao.CALTARIX_Adicionar_Controle(textEdit_Valor_Padrao, "");
        }

        private void Salvar()
        {
            // On failed validation nothing is written and the form stays open for correction.
            if (caltarixValidacao.CALTARIX_Executar_Validacao() == false)
                return;

            // Marks that a transaction has begun, so the catch block rolls back only after
            // Transacao_Begin. A failure while building the SQL or reading the description has
            // nothing to undo.
            bool db_aberto = false;
            ConexaoSqlClient objConexao = null;

            try
            {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                // Generated on the client and reused both as the row key and as the reference in
                // the event log.
                var novo_dicionario_pkey = Guid.NewGuid().ToString();

                var sqlEdit = new SQLEdit();
                sqlEdit.AddNew("Custom_Attributes", SQLEdit.eType.Insert);
                sqlEdit.Fd("cttr_pkey", novo_dicionario_pkey);
                sqlEdit.Fd("cttr_name", textEdit_Nome.Text.Trim());
                sqlEdit.Fd("cttr_description", memoEdit_Observacoes.Text.Trim());

                // Each type branch stores a one-letter cttr_type and fills one default column,
                // leaving the other three NULL. For example, NUMERO with "12" writes "12" as Real
                // to cttr_default_value_numeric and NULL to the string, datetime and boolean
                // columns.
                if (radioGroup_Tipo.EditValue.ToString() == "TEXTO")
                {
                    sqlEdit.Fd("cttr_type", "S");
                    if (!textEdit_Valor_Padrao.Text.IsNullOrWhiteSpace())
                        sqlEdit.Fd("cttr_default_value_string", textEdit_Valor_Padrao.Text.Trim());
                    else
                        sqlEdit.Fd("cttr_default_value_string", "NULL", SQLEdit.eSQLEdit_DataType.DbNull);
                    sqlEdit.Fd("cttr_default_value_datetime", "NULL", SQLEdit.eSQLEdit_DataType.DbNull);
                    sqlEdit.Fd("cttr_default_value_boolean", "NULL", SQLEdit.eSQLEdit_DataType.DbNull);
                    sqlEdit.Fd("cttr_default_value_numeric", "NULL", SQLEdit.eSQLEdit_DataType.DbNull);
                }
                else if (radioGroup_Tipo.EditValue.ToString() == "BOOL")
                {
                    sqlEdit.Fd("cttr_type", "B");
                    // Any non-blank value other than "V" becomes false; the validator has already
                    // limited input to V or F.
                    if (!textEdit_Valor_Padrao.Text.IsNullOrWhiteSpace())
                        if ((textEdit_Valor_Padrao.Text.Trim() == "V"))
                            sqlEdit.Fd("cttr_default_value_boolean", true, SQLEdit.eSQLEdit_DataType.Bool);
                        else
                            sqlEdit.Fd("cttr_default_value_boolean", false, SQLEdit.eSQLEdit_DataType.Bool);
                    else
                        sqlEdit.Fd("cttr_default_value_boolean", "NULL", SQLEdit.eSQLEdit_DataType.DbNull);
                    sqlEdit.Fd("cttr_default_value_numeric", "NULL", SQLEdit.eSQLEdit_DataType.DbNull);
                    sqlEdit.Fd("cttr_default_value_datetime", "NULL", SQLEdit.eSQLEdit_DataType.DbNull);
                    sqlEdit.Fd("cttr_default_value_string", "NULL", SQLEdit.eSQLEdit_DataType.DbNull);
                }
                else if (radioGroup_Tipo.EditValue.ToString() == "DATA")
                {
                    sqlEdit.Fd("cttr_type", "D");
                    if (!textEdit_Valor_Padrao.Text.IsNullOrWhiteSpace())
                        sqlEdit.Fd("cttr_default_value_datetime", textEdit_Valor_Padrao.Text.Trim(), SQLEdit.eSQLEdit_DataType.DbDateTime);
                    else
                        sqlEdit.Fd("cttr_default_value_datetime", "NULL", SQLEdit.eSQLEdit_DataType.DbNull);
                    sqlEdit.Fd("cttr_default_value_numeric", "NULL", SQLEdit.eSQLEdit_DataType.DbNull);
                    sqlEdit.Fd("cttr_default_value_boolean", "NULL", SQLEdit.eSQLEdit_DataType.DbNull);
                    sqlEdit.Fd("cttr_default_value_string", "NULL", SQLEdit.eSQLEdit_DataType.DbNull);
                }
                else if (radioGroup_Tipo.EditValue.ToString() == "NUMERO")
                {
                    sqlEdit.Fd("cttr_type", "N");
                    if (!textEdit_Valor_Padrao.Text.IsNullOrWhiteSpace())
                        sqlEdit.Fd("cttr_default_value_numeric", textEdit_Valor_Padrao.Text.Trim(), SQLEdit.eSQLEdit_DataType.Real);
                    else
                        sqlEdit.Fd("cttr_default_value_numeric", "NULL", SQLEdit.eSQLEdit_DataType.DbNull);
                    sqlEdit.Fd("cttr_default_value_datetime", "NULL", SQLEdit.eSQLEdit_DataType.DbNull);
                    sqlEdit.Fd("cttr_default_value_boolean", "NULL", SQLEdit.eSQLEdit_DataType.DbNull);
                    sqlEdit.Fd("cttr_default_value_string", "NULL", SQLEdit.eSQLEdit_DataType.DbNull);
                }

                // The mask is stored for every type, and as an empty string rather than NULL when
                // left blank. The three cttr_use_in flags tie the attribute to operations and
                // activities only.
                sqlEdit.Fd("cttr_required", checkEdit_Obrigatorio.Checked, SQLEdit.eSQLEdit_DataType.Bool);
                sqlEdit.Fd("cttr_number_mask", textEdit_Mascara.Text.Trim());
                sqlEdit.Fd("cttr_use_in_customer", false, SQLEdit.eSQLEdit_DataType.Bool);
                sqlEdit.Fd("cttr_use_in_product", false, SQLEdit.eSQLEdit_DataType.Bool);
                sqlEdit.Fd("cttr_use_in_oper_and_activ", true, SQLEdit.eSQLEdit_DataType.Bool);
                sqlEdit.Fd("cttr_oper_fkey", myOper_Pkey);
                sqlEdit.Fd("cttr_inicio_apontamento", checkEdit_Apon_Inicio.Checked, SQLEdit.eSQLEdit_DataType.Bool);
                sqlEdit.CreateSQL();

                // Read before the transaction begins, so this query runs outside it. The
                // description is used only in the event log text.
                string nomeOperacao = objConexao.Pegar_Campo(
                    $"SELECT oper_desc FROM Operations_And_Activities WHERE oper_id = {myOper_ID}"
                ).ToString();

                // The insert and the event record share this transaction, so either both are
                // committed or neither is.
                objConexao.Transacao_Begin();
                db_aberto = true;

                objConexao.Executar_Sql(sqlEdit.SQL);
                BriveVan.Global.GlobalUtil.Seguranca.Registrar_Evento(
                    objConexao, 
                    Objetos.Eventos.eEventos.Dicionario_de_Coletor_Criado,
                    this.GetType().FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "()", 
                    myOper_ID.ToString(), 
                    novo_dicionario_pkey, 
                    "Dicionário de Coletor [" + textEdit_Nome.Text.Trim() + "] criado na operação [" + nomeOperacao + "]",
                    null
                );

                objConexao.Transacao_Commit();

                // Tells the caller that a new row was committed.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception x)
            {
                // Rollback needs the connection still open and a transaction actually started.
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open && db_aberto)
                    objConexao.Transacao_Rollback();

                // The error is reported through Util.Erros.Processar_Erro, and the form stays open
                // with its inputs intact.
                Util.Erros.Processar_Erro(x);
            }
            finally
            {
                // Runs on success and on failure alike, closing the connection whenever it is
                // still open.
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();
            }
        }
    }
}
