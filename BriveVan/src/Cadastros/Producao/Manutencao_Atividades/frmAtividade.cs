/*
 * Edits one production operation or activity record. The constructor builds the controls, applies
 * the grid and validation setup, and wires the handlers. A caller then either sets ID and calls
 * Carregar to open a stored record, or calls Novo with an optional parent to prepare a new one.
 * Salvar runs from the save button or from Enter in the name box: it validates, copies every
 * control into a clsOperacao_Fabril, saves it and closes with OK. The dictionary grid works
 * differently, writing its additions, renames and removals straight to the database, each in its
 * own transaction with an event record, and then reloading myOperacao.
 */
using System;
using System.Data;
using System.Text;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraEditors;
using CALTARIX;
using BriveVan.Global;
using CALTARIX.Extensions;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.CALTARIXErro;
using static BriveVan.Componentes.Extensoes.ExtGridView;
using BriveVan.Objetos;
using BriveVan._Util.Seguranca;

namespace BriveVan.Cadastros.Producao.Manutencao_Atividades
{
    public partial class frmAtividade : XtraForm
    {
        /// <summary>
        /// int.MinValue marks a record not yet stored. Salvar uses it to choose between loading and
        /// updating an existing row or creating one under myOperacao_Pai. Carregar and the
        /// dictionary handlers load by this value, so the caller must set it before calling
        /// Carregar.
        /// </summary>
        public int ID { get; set; } = int.MinValue;
        /// <summary>
        /// Record loaded by Carregar and replaced after each dictionary add or remove. The
        /// dictionary handlers read its Pkey, ID and Nome, so it stays null for a form opened
        /// through Novo alone.
        /// </summary>
        private clsOperacao_Fabril myOperacao = null;
        /// <summary>
        /// Parent passed to Novo, or null for a top-level entry. Salvar attaches it to a new record
        /// as Operacao_Pai.
        /// </summary>
        private clsOperacao_Fabril myOperacao_Pai = null;

        public frmAtividade()
        {
            InitializeComponent();
            // Must follow InitializeComponent because it configures controls created there.
            Inicializar_Componentes();

            Shown += delegate
            {
                textEdit_Nome.Focus();
            };

            simpleButton_Usuarios.Click += delegate
            {
                // The authorized-users dialog opens only if this edit permission validates;
                // otherwise the click does nothing.
                clsRestricoes myRestricoes = new clsRestricoes();
                myRestricoes.Adicionar(clsRestricoes.eTipo_Informativo.Permissao_Para_Edicao, "DRTV_CADOPER_AUT_BLOQUEIO");
                if (!myRestricoes.Validar(string.Empty, string.Empty, this.GetType().FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "()")) return;

                frmAtividade_Bloqueio_Direitos frm = new frmAtividade_Bloqueio_Direitos();
                // The button is enabled only by Carregar, so ID here always refers to a stored
                // record.
                frm.ID = ID;
                frm.Carregar();
                frm.ShowDialog();
            };

            checkEdit_Atividade_nao_Produtiva.CheckedChanged += delegate
            {
                // Ties the internal service order option to the non-productive flag: it can be set
                // only while that flag is on, and it is cleared when the flag is turned off.
                // Carregar and Salvar apply the same rule by combining both values with AND.
                checkEdit_Coletor_Abrir_OS_Interna.Enabled = checkEdit_Atividade_nao_Produtiva.Checked;
                if (!checkEdit_Atividade_nao_Produtiva.Checked) checkEdit_Coletor_Abrir_OS_Interna.Checked = false;
                
            };

            textEdit_Nome.KeyDown += delegate (object s, KeyEventArgs e)
            {
                // Enter in the name box saves through the same path as the save button, including
                // validation.
                if (e.KeyCode == Keys.Enter)
                {
                    Salvar();
                }
            };

            gridView_Dic.ValidatingEditor += delegate (object s, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
            {
                // Only Campo is checked because it is the only column made editable in
                // Inicializar_Componentes. An empty or whitespace value is rejected and the editor
                // stays open showing the error.
                if (gridView_Dic.FocusedColumn.FieldName == "Campo")
                {
                    if (e.Value.ToString().IsNullOrWhiteSpace())
                    {
                        e.ErrorText = "Valor inválido";
                        e.Valid = false;
                        return;
                    }
                }
            };

            // Each accepted Campo edit is written at once to Custom_Attributes, independent of
            // Salvar. The row is found through the cttr_pkey column, which is in the view but not
            // visible.
            gridView_Dic.CellValueChanged += delegate (object s, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
            {
                ConexaoSqlClient myConn = null;
                try
                {
                    myConn = new ConexaoSqlClient(Util.Logon.String_Conexao);

                    switch (e.Column.FieldName)
                    {
                        case "Campo":
                            string myPkey = gridView_Dic.GetRowCellValue(e.RowHandle, "cttr_pkey").ToString();
                            SQLEdit mySQLEdit = new SQLEdit();
                            // SQLEdit builds an UPDATE on Custom_Attributes restricted by the
                            // given WHERE clause, with quotes in the key doubled.
                            mySQLEdit.Edit(@"Custom_Attributes", @"WHERE cttr_pkey = '" + myPkey.Replace("'", "''") + "'", SQLEdit.eType.eUpdate);
                            mySQLEdit.Fd(@"cttr_name", e.Value.ToString().Trim());
                            mySQLEdit.CreateSQL();
                            // The update and its event record share one transaction, so both are
                            // committed together or neither is.
                            myConn.Transacao_Begin();
                            myConn.Executar_Sql(mySQLEdit.SQL);
                            // The log text holds the old and new field names and the name of the
                            // loaded operation.
                            GlobalUtil.Seguranca.Registrar_Evento(myConn, Objetos.Eventos.eEventos.Dicionario_de_Coletor_Alterado, this.GetType().FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "()", ID.ToString(), myPkey, string.Format(@"Dicionário de Coletor [{0}] alterado para [{1}] na operação [{2}]", e.OldValue, e.Value.ToString().Trim(), myOperacao.Nome));
                            myConn.Transacao_Commit(false);
                            break;
                    }
                }
                catch (Exception ex)
                {
                    // A rollback is attempted only while the connection is open and a transaction
                    // is active. The error then goes to the common handler.
                    if (myConn != null && myConn.Estado_Conexao == ConnectionState.Open)
                        if (myConn.Em_Transacao)
                            myConn.Transacao_Rollback();

                    Util.Erros.Processar_Erro(ex);
                }
                finally
                {
                    if (myConn != null && myConn.Estado_Conexao == ConnectionState.Open)
                        myConn.Fechar();
                }
            };

            simpleButton_Dic_Adicionar.Click += delegate
            {
                // The dialog receives the key and ID of the loaded operation. The grid changes
                // only when the dialog returns OK, by reloading the record and rebinding to its
                // Dicionario, so it shows what is stored.
                frmAtividade_Dicionario_Novo frm = new frmAtividade_Dicionario_Novo(this.myOperacao.Pkey, this.myOperacao.ID);
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    // Puts the grid into its busy state. The finally block calls Descansar, so the
                    // grid leaves that state on both success and failure.
                    gridControl_Dic.CALTARIX_Trabalho_Iniciar();
                    ConexaoSqlClient myConn = null;
                    try
                    {
                        myConn = new ConexaoSqlClient(Util.Logon.String_Conexao);

                        this.myOperacao = new clsOperacao_Fabril(Util.Sessao.Sessao_Atual, myConn);
                        this.myOperacao.ID = ID;
                        this.myOperacao.Carregar();

                        gridControl_Dic.DataSource = this.myOperacao.Dicionario;
                        gridControl_Dic.RefreshDataSource();
                    }
                    catch (Exception ex)
                    {
                        gridControl_Dic.CALTARIX_Trabalho_Descansar();
                        Util.Erros.Processar_Erro(ex);
                    }
                    finally
                    {
                        if (myConn != null && myConn.Estado_Conexao == ConnectionState.Open)
                            myConn.Fechar();
                        gridControl_Dic.CALTARIX_Trabalho_Descansar();
                    }
                }
            };

            simpleButton_Dic_Remover.Click += delegate
            {
                // A negative handle means no data row is focused, so there is nothing to remove.
                if (gridView_Dic.FocusedRowHandle < 0) return;

                if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(@"Confirma remoção do campo do dicionário?

ATENÇÃO: Se o campo já foi utilizado em alguma coleta essa informação será perdida e não poderá mais ser recuperada.") == DialogResult.No)
                    return;

                string myPkey = gridView_Dic.GetFocusedRowCellValue("cttr_pkey").ToString();

                bool myTransInit = false;
                ConexaoSqlClient myConn = null;
                try
                {
                    gridControl_Dic.CALTARIX_Trabalho_Iniciar();
                    myConn = new ConexaoSqlClient(Util.Logon.String_Conexao);

                    // Both names are read before the delete so the event text can still show them
                    // after the rows are gone.
                    string myNome_Atividade = myConn.Pegar_Campo(string.Format(@"SELECT oper_desc FROM Operations_And_Activities WHERE oper_id = {0}", this.ID)).ToString();
                    string myCampo = myConn.Pegar_Campo(@"SELECT cttr_name FROM Custom_Attributes WHERE cttr_pkey = '" + myPkey.Replace("'", "''") + "'").ToString();

                    // Set before Begin so the catch rolls back only once a transaction may be
                    // open. It is cleared after the commit so a failure while reloading does not
                    // roll back committed work.
                    myTransInit = true;
                    myConn.Transacao_Begin();
                    // Stored values for the field are deleted before the field itself, inside the
                    // same transaction.
                    myConn.Executar_Sql(@"DELETE FROM Custom_Attributes_Values WHERE catv_cttr_fkey = '" + myPkey.Replace("'", "''") + "'");
                    myConn.Executar_Sql(@"DELETE FROM Custom_Attributes WHERE cttr_pkey = '" + myPkey.Replace("'", "''") + "'");
                    GlobalUtil.Seguranca.Registrar_Evento(myConn, Objetos.Eventos.eEventos.Dicionario_de_Coletor_Excluido, this.GetType().FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "()", this.myOperacao.ID.ToString(), myPkey, @"Dicionário de Coletor [" + myCampo + "] excluído na operação [" + myNome_Atividade + "]");
                    myConn.Transacao_Commit(false);

                    myTransInit = false;
                    // The reload reuses the same connection after the commit and rebinds the grid
                    // to the fresh Dicionario.
                    this.myOperacao = new clsOperacao_Fabril(Util.Sessao.Sessao_Atual, myConn);
                    this.myOperacao.ID = ID;
                    this.myOperacao.Carregar();
                    gridControl_Dic.DataSource = this.myOperacao.Dicionario;
                    gridControl_Dic.RefreshDataSource();
                }
                catch (Exception ex)
                {
                    if (myTransInit && myConn != null && myConn.Estado_Conexao == ConnectionState.Open)
                        myConn.Transacao_Rollback();
                    gridControl_Dic.CALTARIX_Trabalho_Descansar();
                    Util.Erros.Processar_Erro(ex);
                }
                finally
                {
                    if (myConn != null && myConn.Estado_Conexao == ConnectionState.Open)
                        myConn.Fechar();
                    gridControl_Dic.CALTARIX_Trabalho_Descansar();
                }
            };


        }

        private void Inicializar_Componentes()
        {
            // Sets up the form's save button with Salvar as its action.
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Salvar, Salvar);

            ExtGridView.GridView_Atributos myAtributos = new ExtGridView.GridView_Atributos();
            myAtributos.Editavel = DevExpress.Utils.DefaultBoolean.True;
            myAtributos.Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True;
            myAtributos.Quebrar_Linha_Row = false;
            myAtributos.Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False;
            myAtributos.Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False;
            myAtributos.Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True;
            myAtributos.Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.False;
            myAtributos.Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True;
            myAtributos.Exibir_Rodape = DevExpress.Utils.DefaultBoolean.True;
            myAtributos.Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False;
            myAtributos.Exibir_Checkbox_Selecao = false;
            myAtributos.Exibir_Foco_Na_Selecao = true;
            myAtributos.Exibir_Painel_Busca = false;
            myAtributos.Permitir_Filtrar_Coluna = false;
            gridView_Dic.CALTARIX_Ajustar_UI(myAtributos);
            // Campo is the only column the user can edit. The other columns are display-only, and
            // cttr_pkey is used only as the row key.
            gridView_Dic.CALTARIX_Definir_Campos_Editaveis("Campo");

            // The classification is never typed by the user; Novo proposes it and Carregar shows
            // the stored one.
            textEdit_Classificacao.ReadOnly = true;

            // Limits the field to whole numbers shown with the N0 format, matching the
            // Convert.ToInt32 in Salvar.
            textEdit_Tempo_Minimo_Anterior.CALTARIX_Ajustar_Campo_Numerico(true, @"N0");

            // Both stay disabled until Carregar. The CheckedChanged handler or Carregar enables
            // the internal service order option, and only when the non-productive flag is on.
            simpleButton_Usuarios.Enabled = false;
            checkEdit_Coletor_Abrir_OS_Interna.Enabled = false;

            // The name is the field checked by the validator before Salvar proceeds.
            caltarixValidacao.CALTARIX_Adicionar_Controle(textEdit_Nome);

            caltarixValidacao.CALTARIX_Executar_Validacao(false);
        }

        /// <summary>
        /// Prepares the form for a new record, at the top level when grupo_pai is null, and
        /// proposes its classification. The start value is the number of siblings plus one. For
        /// example, three existing siblings give 4, padded to "004", and under a parent classified
        /// "01" the proposed code is "01.004".
        /// </summary>
        public void Novo(clsOperacao_Fabril grupo_pai)
        {
            myOperacao_Pai = grupo_pai;

            // The dictionary needs a stored record and a loaded myOperacao, so both buttons are
            // disabled here.
            simpleButton_Dic_Adicionar.Enabled = false;
            simpleButton_Dic_Remover.Enabled = false;

            ConexaoSqlClient myConn = null;
            try
            {
                myConn = new ConexaoSqlClient(Util.Logon.String_Conexao);

                StringBuilder mySB = new StringBuilder();

                if (myOperacao_Pai == null)
                {
                    mySB.Append(@"SELECT COUNT(0)+1 AS Proximo FROM Operations_and_Activities WHERE oper_parent_id IS NULL");
                }
                else
                {
                    // The parent borrows this connection to reload its current classification and
                    // ID. The finally block sets Conexao back to null so the parent does not keep
                    // the connection closed just above.
                    myOperacao_Pai.Conexao = myConn;
                    myOperacao_Pai.Carregar();
                    mySB.Append(string.Format(@"SELECT COUNT(0)+1 AS Proximo FROM Operations_and_Activities WHERE oper_parent_id  = {0}", this.myOperacao_Pai.ID));
                }

                string myMax = myConn.Pegar_Campo(mySB.ToString()).ToString().CALTARIX_Preencher_Zeros(3);

                // Probes for a free code: while the resulting code is already used as a
                // classification anywhere, the last three digits go up by one and any leading
                // prefix is kept. Example: a count of 4 pads to "005"; if "005" is taken it tries
                // "006", and so on.
                while (true)
                {
                    string myNumero;
                    string myPrefixo;

                    // The lookup compares the full code that ends up in the text box, including
                    // the parent's classification prefix when there is a parent.
                    string myCodigo = this.myOperacao_Pai == null ? myMax : this.myOperacao_Pai.Classificacao + "." + myMax;
                    if (Convert.ToInt32(myConn.Pegar_Campo(@"SELECT COUNT(0) FROM Operations_and_Activities WHERE oper_classification = '" + myCodigo.Replace("'", "''") + "'")) > 0)
                    {
                        // Splits off the last three digits as the counter and keeps everything
                        // before them as the prefix.
                        myNumero = myMax.Substring(myMax.Length - 3);
                        myPrefixo = myMax.Substring(0, myMax.Length - 3);
                        myNumero = (Convert.ToInt32(myNumero) + 1).ToString().CALTARIX_Preencher_Zeros(3);
                        myMax = myPrefixo + myNumero;
                        continue;
                    }
                    break;
                }

                if (this.myOperacao_Pai == null)
                    textEdit_Classificacao.Text = myMax;
                else
                    textEdit_Classificacao.Text = this.myOperacao_Pai.Classificacao + "." + myMax;
            }
            catch (Exception ex)
            {
                // Errors are reported with this form as owner. The classification box may stay
                // empty in that case.
                caltarixErro myErro = new caltarixErro();
                myErro.CALTARIX_Processar_Erro(ex, this);
            }
            finally
            {
                if (myConn != null && myConn.Estado_Conexao == ConnectionState.Open)
                    myConn.Fechar();
                if (this.myOperacao_Pai != null)
                    this.myOperacao_Pai.Conexao = null;
            }
        }

        /// <summary>
        /// Loads the record for ID, copies each property into its control, binds the dictionary
        /// grid and enables the authorized-users button. It then runs the validator again so its
        /// state matches the loaded values.
        /// </summary>
        public void Carregar()
        {
            ConexaoSqlClient myConn = null;
            try
            {
                myConn = new ConexaoSqlClient(Util.Logon.String_Conexao);

                this.myOperacao = new clsOperacao_Fabril(Util.Sessao.Sessao_Atual, myConn);
                this.myOperacao.ID = ID;
                this.myOperacao.Carregar();

                checkEdit_Inativo.Checked = this.myOperacao.Inativo;
                textEdit_Nome.Text = this.myOperacao.Nome;
                textEdit_Classificacao.Text = this.myOperacao.Classificacao;
                memoEdit_Observacoes.Text = this.myOperacao.Observacoes;
                checkEdit_Coletor_Uso_Interrupcao_Apontamento.Checked = this.myOperacao.Coletor_Uso_Interrupcao_Apontamento;
                checkEdit_Coletor_Uso_Bloqueio_Subsequente.Checked = this.myOperacao.Coletor_Uso_Bloqueio_Subsequente;
                checkEdit_Atividade_nao_Produtiva.Checked = this.myOperacao.Atividade_nao_Produtiva;
                checkEdit_Coletor_Ignorar_Copia_OP_Retrabalho.Checked = this.myOperacao.Coletor_RQD_Disponibilizar_Como_Operacao_Retrabalho;
                checkEdit_Coletor_OP_Retrabalho_Ignorar_Copia_Operacao.Checked = this.myOperacao.Coletor_OP_Retrabalho_Ignorar_Copia_Operacao;
                checkEdit_Atividade_Apontamento_Livre.Checked = this.myOperacao.Atividade_Apontamento_Livre;
                // Shown as checked only when the record is also non-productive, following the same
                // rule as the CheckedChanged handler.
                checkEdit_Coletor_Abrir_OS_Interna.Checked = this.myOperacao.Atividade_nao_Produtiva && this.myOperacao.Coletor_Abrir_OS_Interna;
                checkEdit_Coletor_Abrir_OS_Interna.Enabled = this.myOperacao.Atividade_nao_Produtiva;
                textEdit_Tempo_Minimo_Anterior.EditValue = this.myOperacao.Tempo_Minimo_Operacao_Anterior;
                textEdit_URL.Text = this.myOperacao.Coletor_URL_Consulta_Externa;

                // Binds the grid to the loaded dictionary. Later Campo edits are saved through
                // CellValueChanged, not through Salvar.
                gridControl_Dic.DataSource = this.myOperacao.Dicionario;

                simpleButton_Usuarios.Enabled = true;

                caltarixValidacao.CALTARIX_Executar_Validacao(false);
            }
            catch (Exception ex)
            {
                caltarixErro myErro = new caltarixErro();
                myErro.CALTARIX_Processar_Erro(ex, this);
            }
            finally
            {
                if (myConn != null && myConn.Estado_Conexao == ConnectionState.Open)
                    myConn.Fechar();
            }
        }

        /// <summary>
        /// Stops if validation fails. Otherwise it fills a new local clsOperacao_Fabril, separate
        /// from the myOperacao field, from the controls and saves it. When editing, the record is
        /// loaded first, so any property not set below keeps its stored value.
        /// </summary>
        private void Salvar()
        {
            if (!caltarixValidacao.CALTARIX_Executar_Validacao(false)) return;

            ConexaoSqlClient myConn = null;

            try
            {
                myConn = new ConexaoSqlClient(Util.Logon.String_Conexao);

                clsOperacao_Fabril myOperacao = new clsOperacao_Fabril(Util.Sessao.Sessao_Atual, myConn);

                if (ID != int.MinValue)
                {
                    myOperacao.ID = ID;
                    myOperacao.Carregar();
                }
                else
                {
                    // A new record gets the parent given to Novo, or null for a top-level entry.
                    myOperacao.Operacao_Pai = myOperacao_Pai;
                }

                myOperacao.Nome = textEdit_Nome.Text;
                myOperacao.Classificacao = textEdit_Classificacao.Text;
                myOperacao.Observacoes = memoEdit_Observacoes.Text;
                myOperacao.Coletor_Uso_Interrupcao_Apontamento = checkEdit_Coletor_Uso_Interrupcao_Apontamento.Checked;
                myOperacao.Coletor_Uso_Bloqueio_Subsequente = checkEdit_Coletor_Uso_Bloqueio_Subsequente.Checked;
                myOperacao.Atividade_nao_Produtiva = checkEdit_Atividade_nao_Produtiva.Checked;
                myOperacao.Coletor_RQD_Disponibilizar_Como_Operacao_Retrabalho = checkEdit_Coletor_Ignorar_Copia_OP_Retrabalho.Checked;
                myOperacao.Coletor_OP_Retrabalho_Ignorar_Copia_Operacao = checkEdit_Coletor_OP_Retrabalho_Ignorar_Copia_Operacao.Checked;
                myOperacao.Atividade_Apontamento_Livre = checkEdit_Atividade_Apontamento_Livre.Checked;
                // Stored as set only when the non-productive flag is also checked.
                myOperacao.Coletor_Abrir_OS_Interna = checkEdit_Atividade_nao_Produtiva.Checked && checkEdit_Coletor_Abrir_OS_Interna.Checked;
                // A null EditValue converts to 0.
                myOperacao.Tempo_Minimo_Operacao_Anterior = Convert.ToInt32(textEdit_Tempo_Minimo_Anterior.EditValue);
                myOperacao.Inativo = checkEdit_Inativo.Checked;
                myOperacao.Coletor_URL_Consulta_Externa = textEdit_URL.Text.Trim();

                myOperacao.Salvar();

                // The OK result tells the caller that the record was saved.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                // On failure the connection is closed with a rollback and the error is reported,
                // and the form stays open with the user's input.
                if (myConn != null)
                    myConn.Fechar_e_Rollback();
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                if (myConn != null && myConn.Estado_Conexao == ConnectionState.Open)
                    myConn.Fechar_e_Rollback();
            }
        }
    }
}
