using CALTARIX.Extensions;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;
using DevExpress.Utils;
using DevExpress.Utils.Svg;
using DevExpress.XtraEditors.Controls;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace BriveVan.Estoque.Requisicao_Consumo
{
    public partial class frmRequisicao_Consumo_Aprovacao : DevExpress.XtraEditors.XtraForm
    {
        private Guid myTag_Selecao;
        /// <summary>
        /// Approver passed to Registrar_Aprovacao for every row on save; it is set only through the
        /// write-only Usuario_Aprovador.
        /// </summary>
        private clsUsuario myUsuario_Aprovador;
        /// <summary>
        /// Created with the form, placed inside the second tab's placeholder control by
        /// Inicializar_Componentes and filled by Atualizar_Grid.
        /// </summary>
        private uscRequisicao_Historico_Consumos_Realizados myHistorico_Consumos_Realizados = new uscRequisicao_Historico_Consumos_Realizados();

        public clsUsuario Usuario_Aprovador
        {
            set { myUsuario_Aprovador = value; }
        }

        public System.Guid Tag_Selecao
        {
            set { myTag_Selecao = value; }
        }

        public frmRequisicao_Consumo_Aprovacao()
        {
            InitializeComponent();
            Inicializar_Componentes();

            // Loading happens on Shown rather than in the constructor, so Tag_Selecao can still be
            // assigned after construction. The two button columns are pinned to 66 after
            // Atualizar_Grid because its BestFitColumns call would otherwise resize them; the
            // width handler then realigns the header buttons with them.
            Shown += (s, e) =>
            {
                Atualizar_Grid();
                gridColumn_Reprovar.MinWidth = 66;
                gridColumn_Reprovar.MaxWidth = 66;
                gridColumn_Reprovar.Width = 66;
                gridColumn_Aprovar.MinWidth = 66;
                gridColumn_Aprovar.MaxWidth = 66;
                gridColumn_Aprovar.Width = 66;
                GridView_Itens_ColumnWidthChanged(null, null);
            };

            simpleButton_Aprovar.Click += (s, e) =>
            {
                if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma aprovaçao de todo o saldo pendente?") == DialogResult.Yes)
                {
                    // Treats i as a row handle, covering handles 0 to DataRowCount - 1, and sets
                    // each of those rows to approve its full pending quantity.
                    for (int i = 0; i <= gridView_Itens.DataRowCount - 1; i++)
                    {
                        Aprovar(i);
                    }
                }
            };

            simpleButton_Reprovar.Click += (s, e) =>
            {
                if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma reprovação de todo o saldo pendente?") == DialogResult.Yes)
                {
                    // Same traversal as the approve-all button, setting each row to reject its
                    // full pending quantity.
                    for (int i = 0; i <= gridView_Itens.DataRowCount - 1; i++)
                    {
                        Reprovar(i);
                    }
                }
            };

            simpleButton_Observacoes.Click += (s, e) =>
            {
                // A negative handle is not a data row, so there is nothing to annotate.
                if (gridView_Itens.FocusedRowHandle < 0) return;

                string iDescricao = string.Format("{0} - {1}", gridView_Itens.GetFocusedRowCellValue("Codigo"), gridView_Itens.GetFocusedRowCellValue("prod_desc"));
                // Current notes are read from the preview text, which shows rcsit_observacoes as
                // configured in Inicializar_Componentes.
                string iObservacao = gridView_Itens.GetRowPreviewDisplayText(gridView_Itens.FocusedRowHandle);

                // The dialog edits iObservacao by reference; only a true result writes it back.
                if (caltarixFormularios.CALTARIX_Exibir_Janela_MemoEdit("Observações", "Digite as observações para [" + iDescricao + "]", false, ref iObservacao))
                {
                    DataTable iDataTable = gridControl_Itens.DataSource as DataTable;
                    // The focused handle is converted to the DataTable row index because sorting
                    // or filtering makes handles and table positions differ; RefreshDataSource
                    // then redraws the preview line with the new text.
                    iDataTable.Rows[gridView_Itens.GetDataSourceRowIndex(gridView_Itens.FocusedRowHandle)]["rcsit_observacoes"] = iObservacao;
                    gridControl_Itens.RefreshDataSource();
                }
            };

            // The per-row buttons act on the focused row, the row whose button cell was clicked.
            repositoryItemButtonEdit_Aprovar.ButtonClick += (s, e) => Aprovar(gridView_Itens.FocusedRowHandle);
            repositoryItemButtonEdit_Reprovar.ButtonClick += (s, e) => Reprovar(gridView_Itens.FocusedRowHandle);
            gridView_Itens.ColumnWidthChanged += GridView_Itens_ColumnWidthChanged;
            gridView_Itens.RowCellStyle += GridView_Itens_RowCellStyle;
            gridView_Itens.ValidatingEditor += GridView_Itens_ValidatingEditor;
        }

        /// <summary>
        /// Runs when an edited cell is committed. For the approved and rejected columns it refuses
        /// non-numeric input and values above the pending quantity, then sets the other column to
        /// the remainder. Example: pending 10, approved typed as 7, rejected becomes 3; typing 12
        /// is refused with the error text.
        /// </summary>
        private void GridView_Itens_ValidatingEditor(object sender, BaseContainerValidateEditorEventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.GridView iGridView = (DevExpress.XtraGrid.Views.Grid.GridView)sender;
            int iLinha = iGridView.FocusedRowHandle;

            // Pending is read from the edited row and caps either quantity.
            decimal iQtde_Pendente = Convert.ToDecimal(gridView_Itens.GetRowCellValue(iLinha, "Qtde_Pendente"));
            decimal iQtde_EditAtual = 0;

            if ((iGridView.FocusedColumn.FieldName == "rcsit_quantidade_aprovada" || iGridView.FocusedColumn.FieldName == "rcsit_quantidade_rejeitada"))
            {
                if (e.Value == null || !CALTARIX.Funcoes.Numeros.Eh_Numero(e.Value.ToString()))
                {
                    //Valor inválido
                    e.ErrorText = CALTARIX.Resources.Idiomas.Compartilhado.RES_LBL_00027;
                    e.Valid = false;
                }
                else
                {
                    iQtde_EditAtual = Convert.ToDecimal(e.Value);
                    // Only the edited value is compared, since the other column is overwritten
                    // with the complement below, which keeps their sum equal to pending.
                    if (iQtde_EditAtual > iQtde_Pendente)
                    {
                        e.ErrorText = "A quantidade Aprovada + Reprovada não pode superar a quantidade pendente.";
                        e.Valid = false;
                    }
                }
            }

            // Runs for any column whose edit is still valid, but only the two quantity columns
            // lead to a write.
            if (e.Valid)
            {
                // Complement of the edited value within the pending quantity.
                decimal iValor_Subtrator = iQtde_Pendente - Convert.ToDecimal(e.Value);

                if (iGridView.FocusedColumn.FieldName == "rcsit_quantidade_aprovada")
                    gridView_Itens.SetRowCellValue(iLinha, "rcsit_quantidade_rejeitada", iValor_Subtrator);
                else if (iGridView.FocusedColumn.FieldName == "rcsit_quantidade_rejeitada")
                    gridView_Itens.SetRowCellValue(iLinha, "rcsit_quantidade_aprovada", iValor_Subtrator);
            }
        }

        /// <summary>
        /// Pending cells are always blue; approved shows green and bold above zero, rejected red
        /// and bold above zero, and either one falls back to black regular at zero or below.
        /// </summary>
        private void GridView_Itens_RowCellStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs e)
        {
            if (e.Column == gridColumn_Qtde_Pendente) e.Appearance.ForeColor = Color.Blue;
            if (e.Column == gridColumn_Qtde_Aprovada)
            {
                if (Convert.ToDecimal(e.CellValue) > 0)
                {
                    e.Appearance.ForeColor = Color.Green;
                    e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Bold);
                }
                else
                {
                    e.Appearance.ForeColor = Color.Black;
                    e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Regular);
                }
            }
            if (e.Column == gridColumn_Qtde_rejeitada)
            {
                if (Convert.ToDecimal(e.CellValue) > 0)
                {
                    e.Appearance.ForeColor = Color.Red;
                    e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Bold);
                }
                else
                {
                    e.Appearance.ForeColor = Color.Black;
                    e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Regular);
                }
            }
        }

        private void GridView_Itens_ColumnWidthChanged(object sender, DevExpress.XtraGrid.Views.Base.ColumnEventArgs e)
        {
            simpleButton_Aprovar.Width = gridColumn_Aprovar.Width;
            simpleButton_Reprovar.Width = gridColumn_Reprovar.Width;
        }

        /// <summary>
        /// Rejects the whole pending quantity of a row, e.g. pending 5 gives approved 0 and
        /// rejected 5.
        /// </summary>
        private void Reprovar(int iFocusedRowHandle)
        {
            decimal iQtde_Pendente = Convert.ToDecimal(gridView_Itens.GetRowCellValue(iFocusedRowHandle, "Qtde_Pendente"));
            gridView_Itens.SetRowCellValue(iFocusedRowHandle, "rcsit_quantidade_aprovada", 0);
            gridView_Itens.SetRowCellValue(iFocusedRowHandle, "rcsit_quantidade_rejeitada", iQtde_Pendente);
        }

        /// <summary>
        /// Mirror of Reprovar: approved equals pending and rejected becomes 0.
        /// </summary>
        private void Aprovar(int iFocusedRowHandle)
        {
            decimal iQtde_Pendente = Convert.ToDecimal(gridView_Itens.GetRowCellValue(iFocusedRowHandle, "Qtde_Pendente"));
            gridView_Itens.SetRowCellValue(iFocusedRowHandle, "rcsit_quantidade_aprovada", iQtde_Pendente);
            gridView_Itens.SetRowCellValue(iFocusedRowHandle, "rcsit_quantidade_rejeitada", 0);
        }

        private void Inicializar_Componentes()
        {
            // Binds the form's save action to Salvar.
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(BriveVan.Componentes.Extensoes.ExtXtraForm.eTP_Conf.Salvar, () => Salvar(), false);

            var iGridViewAttributes = new BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos()
            {
                Editavel = DefaultBoolean.True,
                Quebrar_Linha_Header = DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DefaultBoolean.False,
                Exibir_Indicador_Registro = DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DefaultBoolean.True,
                Exibir_Linhas_Verticais = DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DefaultBoolean.True,
                Exibir_Rodape = DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DefaultBoolean.False,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = false
            };

            BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Ajustar_UI(gridView_Itens, iGridViewAttributes);
            // Only these four fields accept editing; the other columns stay read-only even though
            // the view is editable.
            BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Definir_Campos_Editaveis(gridView_Itens, new string[] { "rcsit_quantidade_aprovada", "rcsit_quantidade_rejeitada", "Aprovar", "Reprovar" });

            gridView_Itens.OptionsBehavior.EditorShowMode = EditorShowMode.Default;
            // Notes show as a preview line under each row, with its line count growing with the
            // text; the Observações button and Salvar both read notes from this preview.
            gridView_Itens.PreviewFieldName = "rcsit_observacoes";
            gridView_Itens.OptionsView.ShowPreview = true;
            gridView_Itens.OptionsView.ShowPreviewRowLines = DefaultBoolean.True;
            gridView_Itens.OptionsView.AutoCalcPreviewLineCount = true;

            var iGridViewAttributes_Historico_Consumos_Realizados = new BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos()
            {
                Editavel = DefaultBoolean.False,
                Quebrar_Linha_Header = DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DefaultBoolean.False,
                Exibir_Indicador_Registro = DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DefaultBoolean.True,
                Exibir_Linhas_Verticais = DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DefaultBoolean.True,
                Exibir_Rodape = DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DefaultBoolean.False,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = false
            };

            // The history control fills the second tab's placeholder.
            myHistorico_Consumos_Realizados.Dock = DockStyle.Fill;
            xtraUserControl_Consumos_Realizados.Controls.Add(myHistorico_Consumos_Realizados);

            simpleButton_Observacoes.CALTARIX_Ajustar_Icone(CALTARIX.Resources.Icones_16.Editar);
            // First sync of the button widths, before any data is loaded.
            GridView_Itens_ColumnWidthChanged(null, null);
        }

        /// <summary>
        /// Loads the items for the selection tag and refreshes the history tab. On error the
        /// exception goes to Processar_Erro and the grid keeps its previous data source; the
        /// finally block closes the connection only when it is still open.
        /// </summary>
        private void Atualizar_Grid()
        {
            CALTARIX.ConexaoSqlClient dbEVRANO = null;

            try
            {
                dbEVRANO = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                CALTARIX.Stored_Procedure iStored_Procedure = new CALTARIX.Stored_Procedure("sp_EVRANO_frmRequisicao_Consumo_Aprovacao_Atualizar_Grid");
                iStored_Procedure.Adicionar_Parametro("@rqcsm_tag", System.Data.SqlDbType.UniqueIdentifier, myTag_Selecao, false);
                dbEVRANO.Carregar_Stored_Procedure(iStored_Procedure, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.Retorna_DataSet);
                gridControl_Itens.DataSource = iStored_Procedure.Retorno_DataSet.Tables[0];

                clsRequisicao_Consumo_Tela.Resumir_Colunas_Unicas(gridView_Itens, labelControl_Resumo, gridColumn10, gridColumn_Almoxarifado);

                gridView_Itens.BestFitColumns();

                // Branch and product keys of the loaded rows are turned into SQL IN lists and
                // passed to the history control.
                List<string> iChavesFilial = BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Pegar_Chaves(gridView_Itens, "site_site", false);
                List<string> iChavesProduto = BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Pegar_Chaves(gridView_Itens, "rcsit_prod_fkey", false);

                string iSQLIN_Filial = iChavesFilial.CALTARIX_Pegar_Selecionados_SQL_IN();
                string iSQLIN_Produtos = iChavesProduto.CALTARIX_Pegar_Selecionados_SQL_IN();

                myHistorico_Consumos_Realizados.Carregar(iSQLIN_Filial, iSQLIN_Produtos);
            }
            catch (Exception ex)
            {
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                if (dbEVRANO != null && dbEVRANO.Estado_Conexao == System.Data.ConnectionState.Open)
                    dbEVRANO.Fechar();
            }
        }

        /// <summary>
        /// Two passes: the first warns when any row has both approved and rejected at zero and lets
        /// the user cancel; the second writes every row, zero rows included, inside one
        /// transaction. Any exception rolls the whole batch back, reports it and leaves the form
        /// open; success closes it with DialogResult.OK.
        /// </summary>
        private void Salvar()
        {
            bool iExiste_Item_Pendente = false;

            for (int i = 0; i < gridView_Itens.DataRowCount; i++)
            {
                object iValorAprovada = gridView_Itens.GetRowCellValue(i, "rcsit_quantidade_aprovada");
                object iValorRejeitada = gridView_Itens.GetRowCellValue(i, "rcsit_quantidade_rejeitada");

                // Null and DBNull are checked before conversion and count as zero, since
                // Convert.ToDecimal(DBNull.Value) throws.
                decimal iQtde_Aprovada = (iValorAprovada != DBNull.Value && iValorAprovada != null) ? Convert.ToDecimal(iValorAprovada) : 0;
                decimal iQtde_Rejeitada = (iValorRejeitada != DBNull.Value && iValorRejeitada != null) ? Convert.ToDecimal(iValorRejeitada) : 0;

                if (iQtde_Aprovada == 0 && iQtde_Rejeitada == 0)
                {
                    iExiste_Item_Pendente = true;
                }
            }

            if (iExiste_Item_Pendente)
            {
                if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Existem itens pendentes de aprovação ou reprovação. Deseja continuar?") == DialogResult.No)
                    return;
            }

            CALTARIX.ConexaoSqlClient dbEVRANO = null;

            try
            {
                dbEVRANO = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                dbEVRANO.Transacao_Begin();

                for (int i = 0; i <= gridView_Itens.DataRowCount - 1; i++)
                {
                    object iValorAprovada = gridView_Itens.GetRowCellValue(i, "rcsit_quantidade_aprovada");
                    object iValorRejeitada = gridView_Itens.GetRowCellValue(i, "rcsit_quantidade_rejeitada");
                    decimal iQtde_Aprovada = (iValorAprovada != DBNull.Value && iValorAprovada != null) ? Convert.ToDecimal(iValorAprovada) : 0;
                    decimal iQtde_Rejeitada = (iValorRejeitada != DBNull.Value && iValorRejeitada != null) ? Convert.ToDecimal(iValorRejeitada) : 0;

                    // Each item object shares the transaction's connection, so all rows commit or
                    // roll back together.
                    clsRequisicao_Consumo_Item iConsumo_Item = new clsRequisicao_Consumo_Item(Util.Sessao.Sessao_Atual, dbEVRANO);
                    iConsumo_Item.ID = gridView_Itens.GetRowCellValue(i, "rcsit_id").ToString();
                    iConsumo_Item.Registrar_Aprovacao(myUsuario_Aprovador, iQtde_Aprovada, iQtde_Rejeitada);
                    // Notes come from the preview text, the same text the Observações button
                    // edits.
                    iConsumo_Item.Atualizar_Observacoes(gridView_Itens.GetRowPreviewDisplayText(i));
                }

                dbEVRANO.Transacao_Commit(false);
                dbEVRANO.Fechar();
            }
            catch (Exception ex)
            {
                if (dbEVRANO != null) dbEVRANO.Fechar_e_Rollback();
                Util.Erros.Processar_Erro(ex);
                return;
            }

            // Reached only after the commit; OK tells the caller that the approvals were saved.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
