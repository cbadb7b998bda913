/*
 * Backs a scheduling form on which a task is built either from a linked document (an invoice, a
 * service order or a sales order) or from a loose client/supplier record. Each lookup is filled
 * from a stored procedure's first result table with its "Chave" column as the value. The row
 * picked in a lookup is then checked against that same table to find its "Tipo". Picking a row
 * loads its details through a second stored procedure and fills read-only fields, the item grid
 * and the shared form fields (Tipo_Documento, Entidade, Chave_Documento, Situacao). For a new
 * record, the document's movement type also picks a default in the task-type combo. Switching
 * between the two modes clears the other mode's fields and moves validation onto the active mode's
 * controls.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos._Especifico.FENVETOR;
using BriveVan.Negocios._Especifico.FENVETOR;

using static BriveVan.Util;
using CALTARIX.Resources;
using CALTARIX.IO;

namespace BriveVan._Especifico.FENVETOR.uMovMe {
    public partial class frmAgenda : DevExpress.XtraEditors.XtraForm {

        /// <summary>
        /// Resets the form for the mode given by the tab page. When an existing record (ID filled)
        /// is being edited, it first deletes all of that record's stored items, on a temporary
        /// connection it closes afterwards. The warning is shown before the delete runs, and the
        /// delete cannot be undone from here. Only the branch for the given page is reset, and the
        /// required-field rules are swapped in the same step.
        /// </summary>
        private void Limpar_Campos(DevExpress.XtraTab.XtraTabPage selectedTabPage) {
            if ((textEdit_ID.EditValue != null) && (Alteracao)) {
                Util.Mensagem.Exibir_Aviso("Atenção: Ao alternar o tipo de documento, os itens do documento foram excluídos e esta ação não pode ser desfeita. Caso desista da alteração, selecione o documento novamente para reinserir os itens.");

                CALTARIX.ConexaoSqlClient cSQL_tmp = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                
                clsFenvetor_Umov_Agenda cFenvetor = new clsFenvetor_Umov_Agenda(Util.Sessao.Sessao_Atual, cSQL_tmp);
                cFenvetor.ID = textEdit_ID.EditValue.ToString();
                cFenvetor.Excluir_Todos_Itens();

                cSQL_tmp.Fechar();
            }
            
            // On the linked-document page, the loose-entry controls are added to validation and
            // the linked-document controls are dropped. The else branch does the reverse.
            // Validation is run after the additions and again after the removals.
            if (selectedTabPage == xtraTabPage_Documento_Vinculado) {
                searchLookUpEdit_Documentos_Vinculados.ReadOnly = false;
                searchLookUpEdit_Documentos_Vinculados.EditValue = null;
                 
                textEdit_Cliente.EditValue = null;
                memoEdit_Obs_Nota.EditValue = null;
                textEdit_Tipo_Movimento.EditValue = null;
                // Index 0 is the first item loaded by Carrega_Combo, key "2" ("Entrega").
                comboBoxEdit_Tipo_Tarefa.SelectedIndex = 0;
                
                gridControl_Item.DataSource = null;

                // Campos a Serem Validados
                caltarixValidacao_Agenda.CALTARIX_Adicionar_Controle(textEdit_Avulso_Documento, "");
                caltarixValidacao_Agenda.CALTARIX_Adicionar_Controle(comboBoxEdit_Avulso_Tipo_Tarefa, "");
                caltarixValidacao_Agenda.CALTARIX_Executar_Validacao(false);

                caltarixValidacao_Agenda.CALTARIX_Remover_Controle(comboBoxEdit_Tipo_Tarefa);
                caltarixValidacao_Agenda.CALTARIX_Remover_Controle(searchLookUpEdit_Documentos_Vinculados);
                caltarixValidacao_Agenda.CALTARIX_Executar_Validacao(false);

            } else {
                textEdit_Avulso_Documento.EditValue = null;
                textEdit_Avulso_Entidade.EditValue = null;
                comboBoxEdit_Avulso_Tipo_Tarefa.SelectedIndex = 0;
                searchLookUpEdit_Avulso_Entidade.EditValue = null;
                radioGroup_Tipo.EditValue = null;

                gridControl_Item.DataSource = null;

                // Campos a Serem Validados
                caltarixValidacao_Agenda.CALTARIX_Adicionar_Controle(comboBoxEdit_Tipo_Tarefa, "");
                caltarixValidacao_Agenda.CALTARIX_Adicionar_Controle(searchLookUpEdit_Documentos_Vinculados, "");

                caltarixValidacao_Agenda.CALTARIX_Remover_Controle(textEdit_Avulso_Documento);
                caltarixValidacao_Agenda.CALTARIX_Remover_Controle(comboBoxEdit_Avulso_Tipo_Tarefa);
                caltarixValidacao_Agenda.CALTARIX_Executar_Validacao(false);

            }
            
        }

        #region Eventos

        /// <summary>
        /// Runs when a loose client/supplier is picked. The row's "Tipo" must be exactly "Cliente"
        /// or "Fornecedor", or the user is warned and nothing is loaded. Entidade still keeps the
        /// unmatched value, which may be "" when the key is not in the table.
        /// </summary>
        private void SearchLookUpEdit_Avulso_Entidade_EditValueChanged(object sender, EventArgs e) {
            if (searchLookUpEdit_Avulso_Entidade.EditValue != null) {
                Entidade = Obter_Tipo_Entidade_Selecionada(searchLookUpEdit_Avulso_Entidade.EditValue.ToString());
                if (Entidade != "Cliente" && Entidade != "Fornecedor") {
                    Util.Mensagem.Exibir_Aviso("Não foi possível identificar o tipo (Cliente/Fornecedor) do cadastro selecionado. Selecione novamente.");
                    return;
                }
                Carregar_Entidade(searchLookUpEdit_Avulso_Entidade.EditValue.ToString(), true);
                
            } else {
                // The lookup shows this text when it has no value; it is the same NullText set in
                // Carregar_Avulso_Entidades_GridLookUp. Only then is the description box emptied.
                if (searchLookUpEdit_Avulso_Entidade.Text == "[Nenhum Cadastro Selecionado]") {
                    textEdit_Avulso_Entidade.Text = String.Empty;
                }
            }
        }

        /// <summary>
        /// Finds the entity type without a database call, by filtering the DataTable already bound
        /// to the lookup. Returns "" when no table is bound or no row matches, and the first row's
        /// "Tipo" when several match.
        /// </summary>
        private string Obter_Tipo_Entidade_Selecionada(string chave) {
            DataTable dt = searchLookUpEdit_Avulso_Entidade.Properties.DataSource as DataTable;
            if (dt == null) return String.Empty;

            // Single quotes are doubled for the DataTable filter syntax. For example, the key AB'C
            // becomes the filter Chave = 'AB''C'.
            DataRow[] rows = dt.Select("Chave = '" + chave.Replace("'", "''") + "'");
            if (rows.Length == 0) return String.Empty;

            return rows[0]["Tipo"].ToString();
        }
        
        private void GridView_Itens_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e) {
        }

        private void CaltarixValidacao_Agenda_CALTARIX_ValidandoCampo(object sender, BriveVan.Componentes.CALTARIXValidacao.CALTARIXValidacao_ValidandoCampoEventArgs e) {
        }

        #region Carregar GridLookUp Documentos Vinculados

        /// <summary>
        /// Fills the linked-document lookup. It shows the "Documento" column and stores "Chave".
        /// The table must also carry a "Tipo" column, which Obter_Tipo_Documento_Selecionado reads.
        /// Clearing EditValue at the end means the change handler sees null and loads no items.
        /// </summary>
        public void Carregar_Documentos_Vinculados_GridLookUp() {
            CALTARIX.ConexaoSqlClient cSQL_tmp = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

            CALTARIX.Stored_Procedure cStored_tmp = new CALTARIX.Stored_Procedure("sp_FENVETOR_frmAgenda_Itens_Documentos_Vinculados_Carregar_searchLookUpEdit");
            cSQL_tmp.Carregar_Stored_Procedure(cStored_tmp, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            
            searchLookUpEdit_Documentos_Vinculados.Properties.BestFitMode = DevExpress.XtraEditors.Controls.BestFitMode.BestFitResizePopup;
            searchLookUpEdit_Documentos_Vinculados.Properties.DisplayMember = "Documento";
            searchLookUpEdit_Documentos_Vinculados.Properties.ValueMember = "Chave";
            searchLookUpEdit_Documentos_Vinculados.Properties.DataSource = cStored_tmp.Retorno_DataSet.Tables[0];
            searchLookUpEdit_Documentos_Vinculados.Properties.NullText = "[Nenhum Documento Selecionado]";
            searchLookUpEdit_Documentos_Vinculados.EditValue = null;
            
            cSQL_tmp.Fechar();
        }

        /// <summary>
        /// Same lookup as Obter_Tipo_Entidade_Selecionada, but against the linked-document table.
        /// It returns "" when there is no table or no match.
        /// </summary>
        private string Obter_Tipo_Documento_Selecionado(string chave) {
            DataTable dt = searchLookUpEdit_Documentos_Vinculados.Properties.DataSource as DataTable;
            if (dt == null) return String.Empty;

            DataRow[] rows = dt.Select("Chave = '" + chave.Replace("'", "''") + "'");
            if (rows.Length == 0) return String.Empty;

            return rows[0]["Tipo"].ToString();
        }

        /// <summary>
        /// Tipo_Documento has to be set before Carregar_Itens_Grid, because that method picks its
        /// stored procedure from it. A null value (cleared lookup) loads nothing and leaves the
        /// grid as it was.
        /// </summary>
        private void SearchLookUpEdit_Documentos_Vinculados_EditValueChanged(object sender, EventArgs e) {
            if (searchLookUpEdit_Documentos_Vinculados.EditValue != null) {
                Tipo_Documento = Obter_Tipo_Documento_Selecionado(searchLookUpEdit_Documentos_Vinculados.EditValue.ToString());
                Carregar_Itens_Grid(searchLookUpEdit_Documentos_Vinculados.EditValue.ToString());
            }
        }

        #endregion

        /// <summary>
        /// Loads the items of the chosen document into the grid and fills the document header
        /// fields from the first returned row. The busy indicator is started first and stopped
        /// after the load. When Tipo_Documento is "", no query runs and the grid is only cleared.
        /// </summary>
        private void Carregar_Itens_Grid(string chave) {
            Util.Trabalho.Iniciar(true);
            
            gridControl_Item.DataSource = null;

            if (Tipo_Documento != "") {
                CALTARIX.ConexaoSqlClient cSQL_tmp = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                
                CALTARIX.Stored_Procedure cStored_tmp = new CALTARIX.Stored_Procedure("");

                //Nota
                if(Tipo_Documento == "NF") {
                    cStored_tmp = new CALTARIX.Stored_Procedure("sp_FENVETOR_frmAgenda_Itens_NF_Carregar_Grid");
                    cStored_tmp.Adicionar_Parametro("@fiou_pkey", SqlDbType.Char, chave);
                }

                //Ordem de serviço
                if (Tipo_Documento == "OS") {
                    cStored_tmp = new CALTARIX.Stored_Procedure("sp_FENVETOR_frmAgenda_Itens_OS_Carregar_Grid");
                    cStored_tmp.Adicionar_Parametro("@oser_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(chave));
                }

                //Pedidos
                if (Tipo_Documento == "PV") {
                    cStored_tmp = new CALTARIX.Stored_Procedure("sp_FENVETOR_frmAgenda_Itens_Pedidos_Carregar_Grid");
                    cStored_tmp.Adicionar_Parametro("@selo_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(chave));
                }

                cSQL_tmp.Carregar_Stored_Procedure(cStored_tmp, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

                // A result set that is present but empty only clears the grid. A result with no
                // table at all also warns that the document was not found.
                if (cStored_tmp.Retorno_DataSet.Tables.Count > 0) {                    
                    if (cStored_tmp.Retorno_DataSet.Tables[0].Rows.Count > 0) {
                        Chave_Documento = cStored_tmp.Retorno_DataSet.Tables[0].Rows[0]["chave"].ToString();
                        // Tipo_Documento is overwritten with the type the procedure returns, so
                        // later checks use the server's value rather than the lookup's.
                        Tipo_Documento = cStored_tmp.Retorno_DataSet.Tables[0].Rows[0]["Tipo"].ToString();
                        textEdit_Cliente.Text = cStored_tmp.Retorno_DataSet.Tables[0].Rows[0]["cust_desc"].ToString();
                        textEdit_Tipo_Movimento.Text = cStored_tmp.Retorno_DataSet.Tables[0].Rows[0]["moty_desc"].ToString();
                        
                        if (Tipo_Documento == "NF") {
                            memoEdit_Obs_Nota.Text = cStored_tmp.Retorno_DataSet.Tables[0].Rows[0]["fiou_memo"].ToString();
                        }

                        // The whole result table is bound, so each returned row is one grid line.
                        gridControl_Item.DataSource = cStored_tmp.Retorno_DataSet.Tables[0];

                        #region Se for um novo cadastro, seleciona automáticamente o tipo de tarefa

                        string moty_pkey = cStored_tmp.Retorno_DataSet.Tables[0].Rows[0]["moty_pkey"].ToString();

                        // Only a new record (ID empty) gets the automatic task type, so editing an
                        // existing task never overrides the saved choice. The checks are separate
                        // ifs, but each movement key appears in only one of them. For example,
                        // "010002" selects key "3", "Devolucao de Venda".
                        if (String.IsNullOrEmpty(ID)) {
                            if (moty_pkey == "010001" || moty_pkey == "010009") comboBoxEdit_Tipo_Tarefa.CALTARIX_Posicionar_Item("2");

                            if (moty_pkey == "010002" || moty_pkey == "010011") comboBoxEdit_Tipo_Tarefa.CALTARIX_Posicionar_Item("3");

                            if (moty_pkey == "010033" || moty_pkey == "010021") comboBoxEdit_Tipo_Tarefa.CALTARIX_Posicionar_Item("4");

                            if (moty_pkey == "010054" || moty_pkey == "010017") comboBoxEdit_Tipo_Tarefa.CALTARIX_Posicionar_Item("5");
                            if (moty_pkey == "0010047") comboBoxEdit_Tipo_Tarefa.CALTARIX_Posicionar_Item("5");

                            if (moty_pkey == "010022") comboBoxEdit_Tipo_Tarefa.CALTARIX_Posicionar_Item("6");

                            if (moty_pkey == "010086") comboBoxEdit_Tipo_Tarefa.CALTARIX_Posicionar_Item("7");

                            //Saida demonstração / Envio por digitação de NF
                            if (moty_pkey == "010028" || moty_pkey == "010015") {
                                // The demonstration movements pick "Saída Demonstração" (8) unless
                                // the combo already shows "Retorno de Demonstração". In that case
                                // they select 9, which keeps a return the user has already chosen.
                                if (comboBoxEdit_Tipo_Tarefa.EditValue.ToString() != "Retorno de Demonstração") {
                                    comboBoxEdit_Tipo_Tarefa.CALTARIX_Posicionar_Item("8");
                                } else {
                                    comboBoxEdit_Tipo_Tarefa.CALTARIX_Posicionar_Item("9");
                                }
                            }

                            // Retorno Demonstração / Retorno de Envio por digitação de NF
                            if (moty_pkey == "010016" || moty_pkey == "010029" || moty_pkey == "010036") comboBoxEdit_Tipo_Tarefa.CALTARIX_Posicionar_Item("9");

                            // Retirada de fornecedor
                            if (moty_pkey == "010092") comboBoxEdit_Tipo_Tarefa.CALTARIX_Posicionar_Item("10");

                            // Arrumação na loja
                            if (moty_pkey == "010097") comboBoxEdit_Tipo_Tarefa.CALTARIX_Posicionar_Item("11");

                            // Prestação de Serviços
                            if (moty_pkey == "010098") comboBoxEdit_Tipo_Tarefa.CALTARIX_Posicionar_Item("12");
                        }

                        #endregion

                        // Situacao is stored in the form field. The notification below reads that
                        // field, so when nothing was loaded it receives whatever value the field
                        // already held.
                        Situacao = cStored_tmp.Retorno_DataSet.Tables[0].Rows[0]["Situacao"].ToString();
                    } else {
                        gridControl_Item.DataSource = null;
                    }                        
                } else {
                    gridControl_Item.DataSource = null;
                    Util.Mensagem.Exibir_Aviso("Documento não Encontrado");
                }

                cSQL_tmp.Fechar();
            }

            Util.Trabalho.Descansar();

            Notificar_Situacao_Cliente(Situacao);
        }

        #region Carregar GridLookUp Avulso Entidades

        /// <summary>
        /// Fills the loose client/supplier lookup. It shows "Codigo" and stores "Chave", and its
        /// NullText is the text the change handler compares against. The table must carry "Tipo"
        /// for Obter_Tipo_Entidade_Selecionada.
        /// </summary>
        public void Carregar_Avulso_Entidades_GridLookUp() {
            CALTARIX.ConexaoSqlClient cSQL_tmp = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

            CALTARIX.Stored_Procedure cStored_tmp = new CALTARIX.Stored_Procedure("sp_FENVETOR_frmAgenda_Avulso_Entidade_Carregar_searchLookUpEdit");
            cSQL_tmp.Carregar_Stored_Procedure(cStored_tmp, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

            searchLookUpEdit_Avulso_Entidade.Properties.BestFitMode = DevExpress.XtraEditors.Controls.BestFitMode.BestFitResizePopup;
            searchLookUpEdit_Avulso_Entidade.Properties.DisplayMember = "Codigo";
            searchLookUpEdit_Avulso_Entidade.Properties.ValueMember = "Chave";
            searchLookUpEdit_Avulso_Entidade.Properties.DataSource = cStored_tmp.Retorno_DataSet.Tables[0];
            searchLookUpEdit_Avulso_Entidade.Properties.NullText = "[Nenhum Cadastro Selecionado]";
            searchLookUpEdit_Avulso_Entidade.EditValue = null;

            cSQL_tmp.Fechar();
        }

        /// <summary>
        /// Loads one client or supplier by key and fills its description. Both entity types call
        /// the same procedure with the same parameter; only the radio group differs: 1 for Cliente,
        /// 0 for Fornecedor. The flag decides whether the record's Situacao is passed to
        /// Notificar_Situacao_Cliente.
        /// </summary>
        private void Carregar_Entidade(string chave, bool bNotificar_Situacao) {
            CALTARIX.ConexaoSqlClient cSQL_tmp = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

            CALTARIX.Stored_Procedure cStored_tmp = new CALTARIX.Stored_Procedure("");
            if (Entidade == "Cliente") {
                cStored_tmp = new CALTARIX.Stored_Procedure("sp_FENVETOR_frmAgenda_Avulso_Entidade_Carregar");
                cStored_tmp.Adicionar_Parametro("@ente_pkey", SqlDbType.VarChar, chave);

                radioGroup_Tipo.SelectedIndex = 1;
            }
            if (Entidade == "Fornecedor") {
                cStored_tmp = new CALTARIX.Stored_Procedure("sp_FENVETOR_frmAgenda_Avulso_Entidade_Carregar");
                cStored_tmp.Adicionar_Parametro("@ente_pkey", SqlDbType.VarChar, chave);

                radioGroup_Tipo.SelectedIndex = 0;
            }

            cSQL_tmp.Carregar_Stored_Procedure(cStored_tmp, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            
            if (cStored_tmp.Retorno_DataSet.Tables.Count > 0) {
                if (cStored_tmp.Retorno_DataSet.Tables[0].Rows.Count > 0) {
                    Chave_Documento = cStored_tmp.Retorno_DataSet.Tables[0].Rows[0]["chave"].ToString();
                    // Entidade is replaced with the "Tipo" returned by the procedure, and
                    // Chave_Documento is set to the entity's key.
                    Entidade = cStored_tmp.Retorno_DataSet.Tables[0].Rows[0]["Tipo"].ToString();
                    textEdit_Avulso_Entidade.Text = cStored_tmp.Retorno_DataSet.Tables[0].Rows[0]["Descricao"].ToString();

                    if(bNotificar_Situacao) Notificar_Situacao_Cliente(cStored_tmp.Retorno_DataSet.Tables[0].Rows[0]["Situacao"].ToString());
                }
            } else {
                Util.Mensagem.Exibir_Aviso("Cliente ou Fornecedor não Encontrado");
            }

            cSQL_tmp.Fechar();
        }
        
        #endregion

        #endregion

        #region Funções

        /// <summary>
        /// The two task-type combos hold the same keys, "2" through "14", and must stay in step.
        /// The keys are the ones selected by CALTARIX_Posicionar_Item in Carregar_Itens_Grid, so
        /// renaming or renumbering one breaks the automatic default.
        /// </summary>
        private void Carrega_Combo() {
            comboBoxEdit_Tipo_Tarefa.Properties.BeginUpdate();
            comboBoxEdit_Tipo_Tarefa.CALTARIX_Adicionar_Item("2", "Entrega");
            comboBoxEdit_Tipo_Tarefa.CALTARIX_Adicionar_Item("3", "Devolucao de Venda");
            comboBoxEdit_Tipo_Tarefa.CALTARIX_Adicionar_Item("4", "Entrada Assitência Cliente");
            comboBoxEdit_Tipo_Tarefa.CALTARIX_Adicionar_Item("5", "Saída Assistência Fornecedor");
            comboBoxEdit_Tipo_Tarefa.CALTARIX_Adicionar_Item("6", "Saída Assistência Cliente");
            comboBoxEdit_Tipo_Tarefa.CALTARIX_Adicionar_Item("7", "Visita Técnica");
            comboBoxEdit_Tipo_Tarefa.CALTARIX_Adicionar_Item("8", "Saída Demonstração");
            comboBoxEdit_Tipo_Tarefa.CALTARIX_Adicionar_Item("9", "Retorno de Demonstração");
            comboBoxEdit_Tipo_Tarefa.CALTARIX_Adicionar_Item("10", "Retirada de fornecedor");
            comboBoxEdit_Tipo_Tarefa.CALTARIX_Adicionar_Item("11", "Arrumação Loja");
            comboBoxEdit_Tipo_Tarefa.CALTARIX_Adicionar_Item("12", "Prestação de Serviço");
            comboBoxEdit_Tipo_Tarefa.CALTARIX_Adicionar_Item("13", "Lembrete");
            comboBoxEdit_Tipo_Tarefa.CALTARIX_Adicionar_Item("14", "Descarte recicláveis");
            comboBoxEdit_Tipo_Tarefa.Properties.EndUpdate();
            comboBoxEdit_Tipo_Tarefa.SelectedIndex = 0;

            comboBoxEdit_Avulso_Tipo_Tarefa.Properties.BeginUpdate();
            comboBoxEdit_Avulso_Tipo_Tarefa.CALTARIX_Adicionar_Item("2", "Entrega");
            comboBoxEdit_Avulso_Tipo_Tarefa.CALTARIX_Adicionar_Item("3", "Devolucao de Venda");
            comboBoxEdit_Avulso_Tipo_Tarefa.CALTARIX_Adicionar_Item("4", "Entrada Assitência Cliente");
            comboBoxEdit_Avulso_Tipo_Tarefa.CALTARIX_Adicionar_Item("5", "Saída Assistência Fornecedor");
            comboBoxEdit_Avulso_Tipo_Tarefa.CALTARIX_Adicionar_Item("6", "Saída Assistência Cliente");
            comboBoxEdit_Avulso_Tipo_Tarefa.CALTARIX_Adicionar_Item("7", "Visita Técnica");
            comboBoxEdit_Avulso_Tipo_Tarefa.CALTARIX_Adicionar_Item("8", "Saída Demonstração");
            comboBoxEdit_Avulso_Tipo_Tarefa.CALTARIX_Adicionar_Item("9", "Retorno de Demonstração");
            comboBoxEdit_Avulso_Tipo_Tarefa.CALTARIX_Adicionar_Item("10", "Retirada de fornecedor");
            comboBoxEdit_Avulso_Tipo_Tarefa.CALTARIX_Adicionar_Item("11", "Arrumação Loja");
            comboBoxEdit_Avulso_Tipo_Tarefa.CALTARIX_Adicionar_Item("12", "Prestação de Serviço");
            comboBoxEdit_Avulso_Tipo_Tarefa.CALTARIX_Adicionar_Item("13", "Lembrete");
            comboBoxEdit_Avulso_Tipo_Tarefa.CALTARIX_Adicionar_Item("14", "Descarte recicláveis");
            comboBoxEdit_Avulso_Tipo_Tarefa.Properties.EndUpdate();
            comboBoxEdit_Avulso_Tipo_Tarefa.SelectedIndex = 0;

            // Keys are minutes and captions are hours with a comma decimal. For example, "90"
            // shows as "1,50", which is 90 / 60 = 1.5 hours. The blank first item is selected by
            // default. This base list ends at 240 minutes; Carregar_Tempo adds or removes the
            // longer entries.
            comboBoxEdit_Tempo_Espera.Properties.BeginUpdate();
            comboBoxEdit_Tempo_Espera.CALTARIX_Adicionar_Item("", "");
            comboBoxEdit_Tempo_Espera.CALTARIX_Adicionar_Item("30", "0,50");
            comboBoxEdit_Tempo_Espera.CALTARIX_Adicionar_Item("60", "1,00");
            comboBoxEdit_Tempo_Espera.CALTARIX_Adicionar_Item("90", "1,50");
            comboBoxEdit_Tempo_Espera.CALTARIX_Adicionar_Item("120", "2,00");
            comboBoxEdit_Tempo_Espera.CALTARIX_Adicionar_Item("150", "2,50");
            comboBoxEdit_Tempo_Espera.CALTARIX_Adicionar_Item("180", "3,00");            
            comboBoxEdit_Tempo_Espera.CALTARIX_Adicionar_Item("210", "3,50");
            comboBoxEdit_Tempo_Espera.CALTARIX_Adicionar_Item("240", "4,00");
            comboBoxEdit_Tempo_Espera.Properties.EndUpdate();
            comboBoxEdit_Tempo_Espera.SelectedIndex = 0;
        }

        /// <summary>
        /// Adjusts the wait-time list to the chosen period. The 270 to 360 minute entries are
        /// removed in both branches first, so calling this repeatedly never duplicates them. For
        /// "Manhã" the list stops at "4,00". Any other period gets the four extra entries, up to
        /// "6,00" (360 minutes).
        /// </summary>
        public void Carregar_Tempo() {
            comboBoxEdit_Tempo_Espera.Properties.BeginUpdate();

            if (comboBoxEdit_Periodos.Text == "Manhã") {
                comboBoxEdit_Tempo_Espera.CALTARIX_Remover_Item("270");
                comboBoxEdit_Tempo_Espera.CALTARIX_Remover_Item("300");
                comboBoxEdit_Tempo_Espera.CALTARIX_Remover_Item("330");
                comboBoxEdit_Tempo_Espera.CALTARIX_Remover_Item("360");

            } else {
                comboBoxEdit_Tempo_Espera.CALTARIX_Remover_Item("270");
                comboBoxEdit_Tempo_Espera.CALTARIX_Remover_Item("300");
                comboBoxEdit_Tempo_Espera.CALTARIX_Remover_Item("330");
                comboBoxEdit_Tempo_Espera.CALTARIX_Remover_Item("360");


                // Re-added after the removal above, so they always appear after the base entries,
                // in ascending order.
                comboBoxEdit_Tempo_Espera.CALTARIX_Adicionar_Item("270", "4,50");
                comboBoxEdit_Tempo_Espera.CALTARIX_Adicionar_Item("300", "5,00");
                comboBoxEdit_Tempo_Espera.CALTARIX_Adicionar_Item("330", "5,50");
                comboBoxEdit_Tempo_Espera.CALTARIX_Adicionar_Item("360", "6,00");
                
            }

            comboBoxEdit_Tempo_Espera.Properties.EndUpdate();
        }
        #endregion
    }
}
