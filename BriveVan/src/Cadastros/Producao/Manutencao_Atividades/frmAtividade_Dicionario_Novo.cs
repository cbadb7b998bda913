/*
 * Defines one custom data-collection field for one operation and inserts it as a single row into
 * Custom_Attributes. The constructor stores the operation keys, builds the designer controls and
 * hooks validation, which checks the default value against the selected data type. Salvar runs the
 * full validation, builds the insert with SQLEdit and reads the operation description. Then,
 * inside one transaction, it executes the insert, records an event and commits, and closes the
 * form with OK. A failure rolls back only if the transaction was started, and the connection is
 * closed in every case.
 */
using CALTARIX;
using CALTARIX.Extensions;
using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;
using BriveVan.Global;
using BriveVan.Objetos.Eventos;
using System;
using System.Data;
using System.Windows.Forms;
using static BriveVan.Componentes.CALTARIXValidacao.CALTARIXValidacao_ValidandoCampoEventArgs;

namespace BriveVan.Cadastros.Producao.Manutencao_Atividades
{
    public partial class frmAtividade_Dicionario_Novo : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Written into cttr_oper_fkey of the new row, linking the field to its operation.
        /// </summary>
        public string myOper_Pkey;
        /// <summary>
        /// Interpolated into the query that reads oper_desc for the event text, and passed as the
        /// event's reference value.
        /// </summary>
        public int myOper_ID;

        #region [ CONSTRUTOR ] 

        public frmAtividade_Dicionario_Novo(string oper_pkey, int oper_id)
        {
            myOper_Pkey = oper_pkey;
            myOper_ID = oper_id;

            // Must run before Inicializar_Componentes and the handler subscriptions below, because
            // they use controls created here and would hit null references otherwise.
            InitializeComponent();

            Inicializar_Componentes();

            // A default that is valid for one type, such as V for BOOL, would fail under another
            // type, so a type change clears it and validation runs again against the new type.
            this.radioGroup_Tipo.EditValueChanged += (s, e) =>
            {
                this.textEdit_Valor_Padrao.Text = string.Empty;
                caltarixValidacao.CALTARIX_Executar_Validacao(false);
            };
            // Raised for each registered control; only textEdit_Valor_Padrao is inspected here, so
            // events for textEdit_Nome pass through unchanged.
            caltarixValidacao.CALTARIX_ValidandoCampo += (s, e) =>
            {
                if (e.Controle_Validado.Name == this.textEdit_Valor_Padrao.Name)
                {
                    // An empty default is optional; validation is cancelled for this field, which
                    // matches Salvar storing NULL for an empty default.
                    if (this.textEdit_Valor_Padrao.Text.Trim().IsNullOrWhiteSpace())
                        e.Tipo_Validacao = eTipo_Validacao.Cancelar_Validacao;
                    else if (this.radioGroup_Tipo.EditValue.ToString() == "BOOL")
                    {
                        // After trimming, only an exact uppercase V or F passes; v, true or 1 show
                        // the message.
                        if (this.textEdit_Valor_Padrao.Text.Trim() != "V" && this.textEdit_Valor_Padrao.Text.Trim() != "F")
                        {
                            e.Tipo_Validacao = eTipo_Validacao.Validar_e_Exibir_Mensagem;
                            e.Mensagem_de_Erro = "Para definir um valor padrão para o tipo \"\"Verdadeiro ou Falso\"\" utilize V ou F neste campo.";
                        }
                    }
                    else if (this.radioGroup_Tipo.EditValue.ToString() == "DATA")
                    {
                        DateTime dResultDateTime;
                        // Parses with the current culture, so the accepted date layout follows the
                        // machine settings; a time alone, such as 08:30, also parses.
                        if (!DateTime.TryParse(this.textEdit_Valor_Padrao.Text.Trim(), out dResultDateTime))
                        {
                            e.Tipo_Validacao = eTipo_Validacao.Validar_e_Exibir_Mensagem;
                            e.Mensagem_de_Erro = "Para definir um valor padrão para o tipo \"\"Data e Hora\"\" digite uma data ou hora válida.";
                        }
                    }
                    else if (this.radioGroup_Tipo.EditValue.ToString() == "NUMERO")
                    {
                        decimal dResultDec;
                        // Parses with the current culture, so whether 1.5 or 1,5 is accepted
                        // depends on the machine. The mask text is not checked against the value.
                        if (!decimal.TryParse(this.textEdit_Valor_Padrao.Text.Trim(), out dResultDec))
                        {
                            e.Tipo_Validacao = eTipo_Validacao.Validar_e_Exibir_Mensagem;
                            e.Mensagem_de_Erro = "Para definir um valor padrão para o tipo \"\"Número\"\" digite um número válido. Se preferir, espeficique também uma máscara para o número de maneira a definir as casas decimais.";
                        }
                    }
                    else
                        e.Tipo_Validacao = eTipo_Validacao.Cancelar_Validacao;
                }
            };

            // Runs validation once the form is first displayed, so the initial state of the fields
            // is shown before the user types.
            this.Shown += (s, e) =>
            {
                caltarixValidacao.CALTARIX_Executar_Validacao(false);
            };
        }

        #endregion [ CONSTRUTOR ] 


        #region [ INICIALIZAR COMPONENTES ] 

        /// <summary>
        /// Wires the save button to Salvar and registers the only two validated fields; description
        /// and mask are never checked.
        /// </summary>
        private void Inicializar_Componentes()
        {
            // BASE DA TELA
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Salvar, () => Salvar(), false);


            caltarixValidacao.CALTARIX_Adicionar_Controle(this.textEdit_Nome);
            caltarixValidacao.CALTARIX_Adicionar_Controle(this.textEdit_Valor_Padrao);
        }

        #endregion [ INICIALIZAR COMPONENTES ] 


        #region [ SALVAR ] 

        private void Salvar()
        {
            // A failed validation returns before any connection is opened, so nothing is written.
            if (!caltarixValidacao.CALTARIX_Executar_Validacao())
            {
                return;
            }

            // Set only after Transacao_Begin succeeds; it keeps the catch block from rolling back
            // when the connect, the SQL build or the description lookup fails first.
            bool bInTrans = false;
            ConexaoSqlClient conexao = null;
            try
            {
                //=====================================================================
                // CONECTAR AO SERVIDOR
                //=====================================================================
                conexao = new ConexaoSqlClient(Util.Logon.String_Conexao);


                //=====================================================================
                // INSERIR NA TABELA DE DICIONÁRIO DE DADOS
                //=====================================================================
                string sCtrlNew = Guid.NewGuid().ToString();

                SQLEdit sqlDict = new SQLEdit();

                sqlDict.AddNew("Custom_Attributes", SQLEdit.eType.Insert);

                // The key is generated on the client and reused as the event reference, so the log
                // entry points at the inserted row.
                sqlDict.Fd("cttr_pkey", sCtrlNew);
                sqlDict.Fd("cttr_name", this.textEdit_Nome.Text.Trim());
                sqlDict.Fd("cttr_description", this.memoEdit_Observacoes.Text.Trim());

                // Each type branch writes its cttr_type code and at most one default column. The
                // other three default columns receive "NULL" flagged IsSqlCommand, the same way an
                // empty default is written.
                if (this.radioGroup_Tipo.EditValue.ToString() == "TEXTO")
                {
                    sqlDict.Fd("cttr_type", "S");

                    if (!this.textEdit_Valor_Padrao.Text.IsNullOrWhiteSpace())
                        sqlDict.Fd("cttr_default_value_string", this.textEdit_Valor_Padrao.Text.Trim());
                    else
                        sqlDict.Fd("cttr_default_value_string", "NULL", SQLEdit.eSQLEdit_DataType.IsSqlCommand);

                    sqlDict.Fd("cttr_default_value_datetime", "NULL", SQLEdit.eSQLEdit_DataType.IsSqlCommand);
                    sqlDict.Fd("cttr_default_value_boolean", "NULL", SQLEdit.eSQLEdit_DataType.IsSqlCommand);
                    sqlDict.Fd("cttr_default_value_numeric", "NULL", SQLEdit.eSQLEdit_DataType.IsSqlCommand);
                }
                else if (this.radioGroup_Tipo.EditValue.ToString() == "BOOL")
                {
                    sqlDict.Fd("cttr_type", "B");

                    if (!this.textEdit_Valor_Padrao.Text.IsNullOrWhiteSpace())
                    {
                        // Validation only lets V or F through, so any value other than V is stored
                        // as false.
                        if (this.textEdit_Valor_Padrao.Text.Trim() == "V")
                            sqlDict.Fd("cttr_default_value_boolean", true, SQLEdit.eSQLEdit_DataType.IsBoolean);
                        else
                            sqlDict.Fd("cttr_default_value_boolean", false, SQLEdit.eSQLEdit_DataType.IsBoolean);
                    }
                    else
                        sqlDict.Fd("cttr_default_value_boolean", "NULL", SQLEdit.eSQLEdit_DataType.IsSqlCommand);

                    sqlDict.Fd("cttr_default_value_numeric", "NULL", SQLEdit.eSQLEdit_DataType.IsSqlCommand);
                    sqlDict.Fd("cttr_default_value_datetime", "NULL", SQLEdit.eSQLEdit_DataType.IsSqlCommand);
                    sqlDict.Fd("cttr_default_value_string", "NULL", SQLEdit.eSQLEdit_DataType.IsSqlCommand);
                }
                else if (this.radioGroup_Tipo.EditValue.ToString() == "DATA")
                {
                    sqlDict.Fd("cttr_type", "D");

                    if (!this.textEdit_Valor_Padrao.Text.IsNullOrWhiteSpace())
                        sqlDict.Fd("cttr_default_value_datetime", this.textEdit_Valor_Padrao.Text.Trim(), SQLEdit.eSQLEdit_DataType.IsDateTime);
                    else
                        sqlDict.Fd("cttr_default_value_datetime", "NULL", SQLEdit.eSQLEdit_DataType.IsSqlCommand);

                    sqlDict.Fd("cttr_default_value_numeric", "NULL", SQLEdit.eSQLEdit_DataType.IsSqlCommand);
                    sqlDict.Fd("cttr_default_value_boolean", "NULL", SQLEdit.eSQLEdit_DataType.IsSqlCommand);
                    sqlDict.Fd("cttr_default_value_string", "NULL", SQLEdit.eSQLEdit_DataType.IsSqlCommand);
                }
                else if (this.radioGroup_Tipo.EditValue.ToString() == "NUMERO")
                {
                    sqlDict.Fd("cttr_type", "N");

                    if (!this.textEdit_Valor_Padrao.Text.IsNullOrWhiteSpace())
                        sqlDict.Fd("cttr_default_value_numeric", this.textEdit_Valor_Padrao.Text.Trim(), SQLEdit.eSQLEdit_DataType.IsNumeric);
                    else
                        sqlDict.Fd("cttr_default_value_numeric", "NULL", SQLEdit.eSQLEdit_DataType.IsSqlCommand);

                    sqlDict.Fd("cttr_default_value_datetime", "NULL", SQLEdit.eSQLEdit_DataType.IsSqlCommand);
                    sqlDict.Fd("cttr_default_value_boolean", "NULL", SQLEdit.eSQLEdit_DataType.IsSqlCommand);
                    sqlDict.Fd("cttr_default_value_string", "NULL", SQLEdit.eSQLEdit_DataType.IsSqlCommand);
                }


                // The use flags mark the field for operations and activities only, never for
                // customers or products.
                sqlDict.Fd("cttr_required", this.checkEdit_Obrigatorio.Checked, SQLEdit.eSQLEdit_DataType.IsBoolean);
                sqlDict.Fd("cttr_number_mask", this.textEdit_Mascara.Text.Trim());
                sqlDict.Fd("cttr_use_in_customer", false, SQLEdit.eSQLEdit_DataType.IsBoolean);
                sqlDict.Fd("cttr_use_in_product", false, SQLEdit.eSQLEdit_DataType.IsBoolean);
                sqlDict.Fd("cttr_use_in_oper_and_activ", true, SQLEdit.eSQLEdit_DataType.IsBoolean);
                sqlDict.Fd("cttr_oper_fkey", this.myOper_Pkey);
                sqlDict.Fd("cttr_inicio_apontamento", this.checkEdit_Apon_Inicio.Checked, SQLEdit.eSQLEdit_DataType.IsBoolean);

                // Must follow every Fd call and come before sqlDict.SQL is read for execution.
                sqlDict.CreateSQL();

                // Read before the transaction begins and used only in the event description.
                string sOper_Desc = conexao.Pegar_Campo($"SELECT oper_desc FROM Operations_And_Activities WHERE oper_id = {this.myOper_ID}").ToString();

                conexao.Transacao_Begin();
                bInTrans = true;


                conexao.Executar_Sql(sqlDict.SQL);
                // Receives the same connection while the transaction is open, together with the
                // class and method name as the origin, the operation id and the new key.
                GlobalUtil.Seguranca.Registrar_Evento(conexao, eEventos.Dicionario_de_Coletor_Criado,
                    this.GetType().FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "()",
                    this.myOper_ID.ToString(), sCtrlNew,
                    "Dicionário de Coletor [" + this.textEdit_Nome.Text.Trim() + "] criado na operação [" + sOper_Desc + "]");

                conexao.Transacao_Commit();

                // OK tells the caller that a row was inserted; after a validation failure or an
                // exception the form stays open.
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                // Rolls back only when the connection is still open and a transaction was actually
                // begun.
                if (conexao != null && conexao.Estado_Conexao == ConnectionState.Open)
                {
                    if (bInTrans)
                    {
                        // UTILIZAR [ bInTrans ] PARA DETERMINAR SE ACONTECEU DE TER TIDO UM BEGIN TRANS ANTES
                        conexao.Transacao_Rollback();
                    }
                }

                // The exception is handed to Processar_Erro and not rethrown, so the user can
                // correct the input and save again.
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                // Runs on success and on failure, closing the connection whenever it is still
                // open.
                if (conexao != null && conexao.Estado_Conexao == ConnectionState.Open)
                {
                    conexao.Fechar();
                }
            }
        }


        #endregion [ SALVAR ] 
    }
}
