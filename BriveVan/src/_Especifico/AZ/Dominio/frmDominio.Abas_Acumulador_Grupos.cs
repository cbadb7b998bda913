/*
 * Edits three groups of data on the form, each backed by one database table:
 * accumulator-to-account rows, accumulator-by-suffix rows and product groups. A grid cell edit
 * writes the whole edited row back with one UPDATE keyed by the row's id. The ribbon buttons
 * insert or delete a row and then reload the grid and any lookup editor built from that table.
 * Each operation opens its own CALTARIX.ConexaoSqlClient connection and closes it in a finally
 * block. Montar_Aba_Grupos creates the Grupos grid and the group lookup, so it must run before
 * Carregar_Grid_Grupos or Carregar_RepositoryItem_Grupo use them.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;

namespace BriveVan._Especifico.AZ.Dominio
{
    public partial class frmDominio : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        #region Aba ACUMULADOR

        /// <summary>
        /// Saves every editable column of the edited row, not just the changed cell. The four
        /// numeric columns are read back from the bound DataRowView and written to
        /// Dominio_Acumulador_Conta in one UPDATE keyed by doacc_id.
        /// </summary>
        private void GridView_Acumulador_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            // GetRow gives the DataRowView bound to the handle. When the handle has no data row
            // behind it the result is null and the handler does nothing.
            DataRowView objRow = (DataRowView)((DevExpress.XtraGrid.Views.Grid.GridView)sender).GetRow(e.RowHandle);
            if (objRow == null) return;

            // A row with no doacc_id has nothing to key the UPDATE on, so the edit is not written.
            string sId = objRow["doacc_id"]?.ToString() ?? string.Empty;
            if (string.IsNullOrWhiteSpace(sId)) return;

            // An empty cell is stored as 0, so clearing a cell in the grid saves 0 rather than
            // NULL.
            int iAcumulador = objRow["doacc_codigo_acumulador"] == DBNull.Value ? 0 : Convert.ToInt32(objRow["doacc_codigo_acumulador"]);
            int iDebito = objRow["doacc_conta_debito"] == DBNull.Value ? 0 : Convert.ToInt32(objRow["doacc_conta_debito"]);
            int iCredito = objRow["doacc_conta_credito"] == DBNull.Value ? 0 : Convert.ToInt32(objRow["doacc_conta_credito"]);
            int iHistorico = objRow["doacc_codigo_historico"] == DBNull.Value ? 0 : Convert.ToInt32(objRow["doacc_codigo_historico"]);

            // Each edit gets a fresh connection, and the finally block closes it whether or not
            // the UPDATE succeeds.
            CALTARIX.ConexaoSqlClient objBanco = new CALTARIX.ConexaoSqlClient(BriveVan.Util.Logon.String_Conexao);
            try
            {
                // The id is compared as a quoted literal, with single quotes doubled so the value
                // stays inside it. For example, id 12 with debit 1101 gives "doacc_conta_debito =
                // 1101 ... WHERE doacc_id = '12'".
                string sSql = string.Format(@"UPDATE Dominio_Acumulador_Conta SET
                    doacc_codigo_acumulador = {0},
                    doacc_conta_debito      = {1},
                    doacc_conta_credito     = {2},
                    doacc_codigo_historico  = {3}
                    WHERE doacc_id = '{4}'",
                    iAcumulador, iDebito, iCredito, iHistorico, sId.Replace("'", "''"));
                objBanco.Executar_Sql(sSql);
            }
            catch (Exception ex)
            {
                BriveVan.Util.Mensagem.Exibir_Erro("Erro ao salvar Acumulador: " + ex.Message);
            }
            finally
            {
                objBanco.Fechar();
                objBanco = null;
            }
        }

        /// <summary>
        /// Writes all six editable columns of a Dominio_Acumulador row, keyed by the numeric
        /// doac_id. Unlike the other numeric columns, an empty acumulador link is written as SQL
        /// NULL rather than 0. The description is trimmed and cut to 250 characters before saving.
        /// </summary>
        private void GridView_AcumSufixo_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            DataRowView objRow = (DataRowView)((DevExpress.XtraGrid.Views.Grid.GridView)sender).GetRow(e.RowHandle);
            if (objRow == null) return;

            string sId = objRow["doac_id"]?.ToString() ?? string.Empty;
            if (string.IsNullOrWhiteSpace(sId)) return;

            // Here doac_id must parse as an integer, because it goes into the WHERE clause
            // unquoted.
            int iId = Convert.ToInt32(sId);
            int iEmpresa = objRow["doac_empresa"] == DBNull.Value ? 0 : Convert.ToInt32(objRow["doac_empresa"]);
            int iCfop = objRow["doac_cfop"] == DBNull.Value ? 0 : Convert.ToInt32(objRow["doac_cfop"]);
            int iSufixo = objRow["doac_sufixo"] == DBNull.Value ? 0 : Convert.ToInt32(objRow["doac_sufixo"]);
            int iGrupo = objRow["doac_reg_100_codigo_grupo"] == DBNull.Value ? 0 : Convert.ToInt32(objRow["doac_reg_100_codigo_grupo"]);
            // The string "NULL" is put into the SQL without quotes, so {5} becomes the NULL
            // keyword. A linked row with doac_doacc_id 7 becomes "doac_doacc_id = 7".
            string sAcumuladorId = objRow["doac_doacc_id"] == DBNull.Value ? "NULL" : Convert.ToInt32(objRow["doac_doacc_id"]).ToString();
            // trunca a descricao em no maximo 250 caracteres
            string sDescricao = (objRow["doac_descricao"]?.ToString() ?? string.Empty).Trim();
            // A 300-character description is stored as its first 250 characters after trimming;
            // shorter text is stored whole.
            if (sDescricao.Length > 250) sDescricao = sDescricao.Substring(0, 250);

            CALTARIX.ConexaoSqlClient objBanco = new CALTARIX.ConexaoSqlClient(BriveVan.Util.Logon.String_Conexao);
            try
            {
                // Only the description is quoted and has its single quotes doubled; the numeric
                // columns are formatted in as plain integers.
                string sSql = string.Format(@"UPDATE Dominio_Acumulador SET
                    doac_empresa              = {0},
                    doac_cfop                 = {1},
                    doac_sufixo               = {2},
                    doac_descricao            = '{3}',
                    doac_reg_100_codigo_grupo = {4},
                    doac_doacc_id             = {5}
                    WHERE doac_id = {6}",
                    iEmpresa, iCfop, iSufixo, sDescricao.Replace("'", "''"), iGrupo, sAcumuladorId, iId);
                objBanco.Executar_Sql(sSql);
            }
            catch (Exception ex)
            {
                // The reload is queued with BeginInvoke, so it runs after this handler returns and
                // not while the grid is still raising CellValueChanged.
                BriveVan.Util.Mensagem.Exibir_Erro("Erro ao salvar Acumulador X Sufixo (a alteração não foi gravada): " + ex.Message);
                // recarrega para nao deixar o grid mostrando um valor que nao foi gravado no banco  
                this.BeginInvoke(new Action(Carregar_Grid_Acumulador_Sufixo));
            }
            finally
            {
                objBanco.Fechar();
                objBanco = null;
            }
        }

        /// <summary>
        /// Inserts a blank accumulator row whose id is one more than the current maximum, with all
        /// four codes set to 0. ISNULL gives id 1 on an empty table; a maximum of 14 gives 15.
        /// </summary>
        private void BarButtonItem_Adicionar_Acumulador_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CALTARIX.ConexaoSqlClient objBanco = new CALTARIX.ConexaoSqlClient(BriveVan.Util.Logon.String_Conexao);
            try
            {
                // The new id is computed inside the same INSERT ... SELECT, so no separate read is
                // needed before the insert.
                objBanco.Executar_Sql(@"INSERT INTO Dominio_Acumulador_Conta (doacc_id, doacc_codigo_acumulador, doacc_conta_debito, doacc_conta_credito, doacc_codigo_historico)
                    SELECT ISNULL(MAX(doacc_id), 0) + 1, 0, 0, 0, 0 FROM Dominio_Acumulador_Conta");
            }
            catch (Exception ex)
            {
                BriveVan.Util.Mensagem.Exibir_Erro("Erro ao adicionar Acumulador: " + ex.Message);
            }
            finally
            {
                objBanco.Fechar();
                objBanco = null;
            }

            // Both reloads sit after the finally block, so they run even when the insert failed.
            // The accumulator grid and the accumulator lookup are refreshed together.
            Carregar_Grid_Acumulador();
            Carregar_RepositoryItem_Acumulador();
        }

        /// <summary>
        /// Deletes the focused row of the Acumulador grid after a yes/no confirmation. It then
        /// reloads the grid and the accumulator lookup so neither keeps showing the removed id.
        /// </summary>
        private void BarButtonItem_Remover_Acumulador_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            DataRowView objRow = (DataRowView)gridView_Acumulador.GetFocusedRow();
            if (objRow == null) return;

            string sId = objRow["doacc_id"]?.ToString() ?? string.Empty;
            if (string.IsNullOrWhiteSpace(sId)) return;

            // Any answer other than Yes, including closing the dialog, leaves the row in place.
            if (BriveVan.Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma exclusão do Acumulador?") != DialogResult.Yes) return;

            CALTARIX.ConexaoSqlClient objBanco = new CALTARIX.ConexaoSqlClient(BriveVan.Util.Logon.String_Conexao);
            try
            {
                // As in the UPDATE, the id is matched as a quoted literal with its single quotes
                // doubled.
                objBanco.Executar_Sql("DELETE FROM Dominio_Acumulador_Conta WHERE doacc_id = '" + sId.Replace("'", "''") + "'");
            }
            catch (Exception ex)
            {
                BriveVan.Util.Mensagem.Exibir_Erro("Erro ao remover Acumulador: " + ex.Message);
            }
            finally
            {
                objBanco.Fechar();
                objBanco = null;
            }

            Carregar_Grid_Acumulador();
            Carregar_RepositoryItem_Acumulador();
        }

        #endregion

        #region Aba ACUMULADOR X SUFIXO

        /// <summary>
        /// Inserts a new suffix row with id one above the table's maximum, empresa 441, cfop 0, an
        /// empty description, group 28 and no accumulator link. The suffix is the next number after
        /// the highest one among rows with empresa 441 and cfop 0.
        /// </summary>
        private void BarButtonItem_Adicionar_AcumSufixo_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CALTARIX.ConexaoSqlClient objBanco = new CALTARIX.ConexaoSqlClient(BriveVan.Util.Logon.String_Conexao);
            try
            {
                // Worked case: if the rows with empresa 441 and cfop 0 hold suffixes 1, 2 and 5,
                // the new row gets 6; with no such rows it gets 1. The id and the suffix are
                // counted over different row sets.
                objBanco.Executar_Sql(@"INSERT INTO Dominio_Acumulador (doac_id, doac_empresa, doac_cfop, doac_sufixo, doac_descricao, doac_reg_100_codigo_grupo, doac_doacc_id)
                    SELECT ISNULL(MAX(doac_id), 0) + 1, 441, 0,
                           (SELECT ISNULL(MAX(doac_sufixo), 0) + 1 FROM Dominio_Acumulador WHERE doac_empresa = 441 AND doac_cfop = 0),
                           '', 28, NULL
                    FROM Dominio_Acumulador");
            }
            catch (Exception ex)
            {
                BriveVan.Util.Mensagem.Exibir_Erro("Erro ao adicionar Acumulador X Sufixo: " + ex.Message);
            }
            finally
            {
                objBanco.Fechar();
                objBanco = null;
            }

            // Only the suffix grid is reloaded here, since no lookup is built from this table.
            Carregar_Grid_Acumulador_Sufixo();
        }

        /// <summary>
        /// Deletes the focused suffix row after confirmation, matching doac_id as a quoted literal.
        /// It then reloads the suffix grid.
        /// </summary>
        private void BarButtonItem_Remover_AcumSufixo_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            DataRowView objRow = (DataRowView)gridView_Acumulador_Sufixo.GetFocusedRow();
            if (objRow == null) return;

            string sId = objRow["doac_id"]?.ToString() ?? string.Empty;
            if (string.IsNullOrWhiteSpace(sId)) return;

            if (BriveVan.Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma exclusão do registro?") != DialogResult.Yes) return;

            CALTARIX.ConexaoSqlClient objBanco = new CALTARIX.ConexaoSqlClient(BriveVan.Util.Logon.String_Conexao);
            try
            {
                objBanco.Executar_Sql("DELETE FROM Dominio_Acumulador WHERE doac_id = '" + sId.Replace("'", "''") + "'");
            }
            catch (Exception ex)
            {
                BriveVan.Util.Mensagem.Exibir_Erro("Erro ao remover Acumulador X Sufixo: " + ex.Message);
            }
            finally
            {
                objBanco.Fechar();
                objBanco = null;
            }

            Carregar_Grid_Acumulador_Sufixo();
        }

        #endregion

        #region Aba GRUPOS

        // Tabela de grupos de produtos da Domínio (Dominio_Grupo_Produtos). Cada acumulador (Dominio_Acumulador) e classificado por um  
        // doac_reg_100_codigo_grupo = o codigo de um desses grupos. O nome do grupo e editavel no grid.  

        private void Montar_Aba_Grupos(ExtGridView.GridView_Atributos objAtributos_Edit)
        {
            // Builds the Grupos tab in code. It creates a ribbon with Adicionar and Remover
            // buttons and a grid-options control in a 32-pixel top panel, a three-column grid
            // where only the name is editable, and the tab page itself. It also creates the group
            // lookup editor and attaches it to gridColumn11 of the Acumulador X Sufixo grid. It
            // loads no data; Carregar_Grid_Grupos and Carregar_RepositoryItem_Grupo do that.
            BarButtonItem objBotaoAdicionar = new BarButtonItem() { Caption = "Adicionar", Name = "barButtonItem_Adicionar_Grupo" };
            // The icons are copied from barButtonItem1 and barButtonItem2, so those must already
            // be initialised when this runs.
            objBotaoAdicionar.ImageOptions.SvgImage = this.barButtonItem1.ImageOptions.SvgImage;
            // The lambdas ignore the click arguments and call the tab's own add and remove
            // methods.
            objBotaoAdicionar.ItemClick += new ItemClickEventHandler((s, ev) => { Adicionar_Grupo(); });

            BarButtonItem objBotaoRemover = new BarButtonItem() { Caption = "Remover", Name = "barButtonItem_Remover_Grupo" };
            objBotaoRemover.ImageOptions.SvgImage = this.barButtonItem2.ImageOptions.SvgImage;
            objBotaoRemover.ItemClick += new ItemClickEventHandler((s, ev) => { Remover_Grupo(); });

            RibbonPageGroup objRibbonPageGroup = new RibbonPageGroup() { Name = "ribbonPageGroup_Grupos" };
            RibbonPage objRibbonPage = new RibbonPage() { Name = "ribbonPage_Grupos", Text = "Principal" };
            objRibbonPage.Groups.Add(objRibbonPageGroup);

            RibbonControl objRibbonControl = new RibbonControl()
            {
                Name = "ribbonControl_Grupos",
                AllowMinimizeRibbon = false,
                DrawGroupCaptions = DevExpress.Utils.DefaultBoolean.True,
                DrawGroupsBorderMode = DevExpress.Utils.DefaultBoolean.False,
                RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.MacOfficeSlim,
                ShowApplicationButton = DevExpress.Utils.DefaultBoolean.True,
                ShowDisplayOptionsMenuButton = DevExpress.Utils.DefaultBoolean.True,
                ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.True,
                ShowMoreCommandsButton = DevExpress.Utils.DefaultBoolean.True,
                ShowPageHeadersInFormCaption = DevExpress.Utils.DefaultBoolean.True,
                ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.ShowOnMultiplePages,
                ShowQatLocationSelector = false,
                ShowToolbarCustomizeItem = false,
                ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden
            };
            objRibbonControl.Toolbar.ShowCustomizeItem = false;
            // A button has to be in the RibbonControl's Items and also linked into a page group to
            // appear on the ribbon.
            objRibbonControl.Items.Add(objBotaoAdicionar);
            objRibbonControl.Items.Add(objBotaoRemover);
            objRibbonPageGroup.ItemLinks.Add(objBotaoAdicionar);
            objRibbonPageGroup.ItemLinks.Add(objBotaoRemover);
            objRibbonControl.Pages.Add(objRibbonPage);

            CALTARIXOpcoesGridView objCALTARIXOpcoesGridView = new CALTARIXOpcoesGridView()
            {
                Name = "caltarixOpcoesGridView_Grupos",
                Dock = DockStyle.Right,
                Size = new Size(367, 32),
                CALTARIX_Exibir_Botao_Desmarcar = false,
                CALTARIX_Exibir_Botao_Editar = false,
                CALTARIX_Exibir_Botao_Expandir = false,
                CALTARIX_Exibir_Botao_Marcar = false,
                CALTARIX_Exibir_Botao_Processar = false,
                CALTARIX_Exibir_Botao_Recolher = false
            };

            DevExpress.XtraEditors.PanelControl objPanelTopo_Grupos = new DevExpress.XtraEditors.PanelControl()
            {
                Name = "panelControl_Grupos_Topo",
                Dock = DockStyle.Top,
                Height = 32,
                BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder
            };
            objPanelTopo_Grupos.Controls.Add(objRibbonControl);
            objPanelTopo_Grupos.Controls.Add(objCALTARIXOpcoesGridView);

            // The new grid and view are stored in form fields, which the loading, edit and remove
            // methods read later.
            gridControl_Grupos = new DevExpress.XtraGrid.GridControl() { Dock = DockStyle.Fill, Name = "gridControl_Grupos" };
            gridView_Grupos = new DevExpress.XtraGrid.Views.Grid.GridView(gridControl_Grupos) { Name = "gridView_Grupos" };
            gridControl_Grupos.MainView = gridView_Grupos;

            gridView_Grupos.OptionsView.ColumnAutoWidth = false;
            gridView_Grupos.Columns.Add(new DevExpress.XtraGrid.Columns.GridColumn { Caption = "Código", FieldName = "dgrup_codigo_grupo", Visible = true, VisibleIndex = 0, Width = 80 });
            gridView_Grupos.Columns.Add(new DevExpress.XtraGrid.Columns.GridColumn { Caption = "Nome", FieldName = "dgrup_nome", Visible = true, VisibleIndex = 1, Width = 420 });
            // qtd_acumuladores is not a table column; it is the count computed by the query in
            // Carregar_Grid_Grupos.
            gridView_Grupos.Columns.Add(new DevExpress.XtraGrid.Columns.GridColumn { Caption = "Acumuladores que usam", FieldName = "qtd_acumuladores", Visible = true, VisibleIndex = 2, Width = 110 });

            ExtGridView.CALTARIX_Ajustar_UI(gridView_Grupos, objAtributos_Edit);
            // Only the name can be edited. The code is the key used by the UPDATE, and the count
            // is derived.
            ExtGridView.CALTARIX_Definir_Campos_Editaveis(gridView_Grupos, new string[] { "dgrup_nome" });
            gridView_Grupos.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(GridView_Grupos_CellValueChanged);

            // The options control acts on this grid, with only its column, export and print
            // buttons shown.
            objCALTARIXOpcoesGridView.CALTARIX_GridView_Controlado = gridView_Grupos;
            objCALTARIXOpcoesGridView.CALTARIX_Exibir_Botao_Colunas = true;
            objCALTARIXOpcoesGridView.CALTARIX_Exibir_Botao_Exportar = true;
            objCALTARIXOpcoesGridView.CALTARIX_Exibir_Botao_Imprimir = true;

            xtraTabPage_Grupos = new DevExpress.XtraTab.XtraTabPage() { Name = "xtraTabPage_Grupos", Text = "Grupos" };
            // The Fill grid is added before the Top panel, so the panel is docked first along the
            // top edge and the grid fills the space left below it.
            xtraTabPage_Grupos.Controls.Add(gridControl_Grupos);
            xtraTabPage_Grupos.Controls.Add(objPanelTopo_Grupos);

            // The tab is appended after the tabs already in xtraTabControl_Dominio.
            this.xtraTabControl_Dominio.TabPages.Add(xtraTabPage_Grupos);

            // repositorio do grupo na aba Acumulador X Sufixo  
            repositoryItemSearchLookUpEdit_Grupo = new DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit();
            // The lookup is registered with the Acumulador X Sufixo grid, so gridColumn11 edits
            // through it; its rows come from Carregar_RepositoryItem_Grupo.
            this.gridControl_Acumulador_Sufixo.RepositoryItems.Add(repositoryItemSearchLookUpEdit_Grupo);
            this.gridColumn11.ColumnEdit = this.repositoryItemSearchLookUpEdit_Grupo;
            this.gridColumn11.Width = 260;
        }

        /// <summary>
        /// Loads every group with the number of Dominio_Acumulador rows whose
        /// doac_reg_100_codigo_grupo points at it. A group with no such rows gets 0. Remover_Grupo
        /// relies on that count to refuse deleting a group that is in use.
        /// </summary>
        private void Carregar_Grid_Grupos()
        {
            CALTARIX.ConexaoSqlClient objBanco = new CALTARIX.ConexaoSqlClient(BriveVan.Util.Logon.String_Conexao);
            DataSet objDataSet = objBanco.Carregar_DataSet(@"SELECT g.dgrup_codigo_grupo, g.dgrup_nome,
                         (SELECT COUNT(*) FROM Dominio_Acumulador a WHERE a.doac_reg_100_codigo_grupo = g.dgrup_codigo_grupo) AS qtd_acumuladores
                  FROM Dominio_Grupo_Produtos g ORDER BY g.dgrup_codigo_grupo");
            // The DataSet is already filled, so the connection is closed before the table is bound
            // to the grid.
            objBanco.Fechar();
            this.gridControl_Grupos.DataSource = objDataSet.Tables[0];
        }

        /// <summary>
        /// Builds the group lookup data source. Grupo holds the code that is stored, and Descricao
        /// joins code and name for display: code 5 named Bebidas shows as "5 - Bebidas".
        /// </summary>
        private void Carregar_RepositoryItem_Grupo()
        {
            CALTARIX.ConexaoSqlClient objBanco = new CALTARIX.ConexaoSqlClient(BriveVan.Util.Logon.String_Conexao);
            DataSet objDataSet = objBanco.Carregar_DataSet(@"SELECT dgrup_codigo_grupo AS Grupo, CAST(dgrup_codigo_grupo AS varchar(10)) + ' - ' + dgrup_nome AS Descricao
                  FROM Dominio_Grupo_Produtos ORDER BY dgrup_codigo_grupo");
            objBanco.Fechar();

            this.repositoryItemSearchLookUpEdit_Grupo.DataSource = objDataSet.Tables[0];
            this.repositoryItemSearchLookUpEdit_Grupo.DisplayMember = "Descricao";
            this.repositoryItemSearchLookUpEdit_Grupo.ValueMember = "Grupo";
            // Cells with no group show blank instead of the editor's default null text.
            this.repositoryItemSearchLookUpEdit_Grupo.NullText = string.Empty;
            // The old columns are cleared before PopulateViewColumns, so reloading rebuilds them
            // from the new table instead of adding them again.
            this.repositoryItemSearchLookUpEdit_Grupo.View.Columns.Clear();
            this.repositoryItemSearchLookUpEdit_Grupo.PopulateViewColumns();
        }

        /// <summary>
        /// Writes the edited group name, trimmed and cut to 200 characters, keyed by
        /// dgrup_codigo_grupo. It then reloads the group lookup, even after a failed UPDATE, so the
        /// suffix tab's display text follows the name in the database.
        /// </summary>
        private void GridView_Grupos_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            DataRowView objRow = (DataRowView)this.gridView_Grupos.GetRow(e.RowHandle);
            // A row without a code is skipped, because the code is the only key for the UPDATE.
            if (objRow == null || objRow["dgrup_codigo_grupo"] == DBNull.Value) return;

            int iCodigo = Convert.ToInt32(objRow["dgrup_codigo_grupo"]);
            string sNome = (objRow["dgrup_nome"]?.ToString() ?? string.Empty).Trim();
            // A 230-character name is saved as its first 200 characters.
            if (sNome.Length > 200) sNome = sNome.Substring(0, 200);

            CALTARIX.ConexaoSqlClient objBanco = new CALTARIX.ConexaoSqlClient(BriveVan.Util.Logon.String_Conexao);
            try
            {
                objBanco.Executar_Sql(string.Format(@"UPDATE Dominio_Grupo_Produtos SET dgrup_nome = '{0}' WHERE dgrup_codigo_grupo = {1}",
                    sNome.Replace("'", "''"), iCodigo));
            }
            catch (Exception ex)
            {
                BriveVan.Util.Mensagem.Exibir_Erro("Erro ao salvar Grupo (a alteração não foi gravada): " + ex.Message);
            }
            finally
            {
                objBanco.Fechar();
                objBanco = null;
            }

            // o nome usado pela aba Acumulador X Sufixo vem do repositorio  
            Carregar_RepositoryItem_Grupo();
        }

        /// <summary>
        /// Asks for a code and then a name, checks that the code is not already stored, and inserts
        /// the group. A cancelled or blank answer at either prompt stops without a message.
        /// </summary>
        private void Adicionar_Grupo()
        {
            // o INSERT manda o codigo explicitamente - o mesmo do grupo da Domínio.  
            string sCodigo = (DevExpress.XtraEditors.XtraInputBox.Show("Código do grupo (o mesmo da Domínio):", "Novo Grupo", string.Empty) ?? string.Empty).Trim();
            if (sCodigo == string.Empty) return;

            int iCodigo;
            // A non-number such as "abc", or a value of 0 or below, shows a warning and returns
            // before the name is asked.
            if (!int.TryParse(sCodigo, out iCodigo) || iCodigo <= 0)
            {
                BriveVan.Util.Mensagem.Exibir_Aviso("Informe um código numérico maior que zero.");
                return;
            }

            string sNome = (DevExpress.XtraEditors.XtraInputBox.Show("Nome do grupo:", "Novo Grupo", string.Empty) ?? string.Empty).Trim();
            if (sNome == string.Empty) return;
            // The name is cut to 200 characters, the same limit used when a name is edited in the
            // grid.
            if (sNome.Length > 200) sNome = sNome.Substring(0, 200);

            CALTARIX.ConexaoSqlClient objBanco = new CALTARIX.ConexaoSqlClient(BriveVan.Util.Logon.String_Conexao);
            try
            {
                // The duplicate check and the INSERT use the same connection. A code that already
                // exists is reported, and nothing is inserted.
                DataSet objDataSet = objBanco.Carregar_DataSet(string.Format("SELECT COUNT(*) FROM Dominio_Grupo_Produtos WHERE dgrup_codigo_grupo = {0}", iCodigo));
                if (Convert.ToInt32(objDataSet.Tables[0].Rows[0][0]) > 0)
                {
                    BriveVan.Util.Mensagem.Exibir_Aviso(string.Format("O grupo {0} já está cadastrado.", iCodigo));
                    // Returning inside try still runs the finally block, so the connection is
                    // closed, but the reloads after it are skipped.
                    return;
                }
                objBanco.Executar_Sql(string.Format("INSERT INTO Dominio_Grupo_Produtos (dgrup_codigo_grupo, dgrup_nome) VALUES ({0}, '{1}')",
                    iCodigo, sNome.Replace("'", "''")));
            }
            catch (Exception ex)
            {
                BriveVan.Util.Mensagem.Exibir_Erro("Erro ao adicionar Grupo: " + ex.Message);
            }
            finally
            {
                objBanco.Fechar();
                objBanco = null;
            }

            // After a successful insert or a caught error, both the grid and the lookup are
            // refreshed so they match the table.
            Carregar_Grid_Grupos();
            Carregar_RepositoryItem_Grupo();
        }

        /// <summary>
        /// Deletes the focused group only when no accumulator uses it and the user confirms. It
        /// then reloads the grid and the lookup.
        /// </summary>
        private void Remover_Grupo()
        {
            DataRowView objRow = (DataRowView)this.gridView_Grupos.GetFocusedRow();
            if (objRow == null || objRow["dgrup_codigo_grupo"] == DBNull.Value) return;

            int iCodigo = Convert.ToInt32(objRow["dgrup_codigo_grupo"]);
            // The count is the value loaded into the grid by the last Carregar_Grid_Grupos, not
            // read again here. For example, group 28 shown with 3 accumulators gets the warning
            // and is not deleted.
            int iQtd = objRow["qtd_acumuladores"] == DBNull.Value ? 0 : Convert.ToInt32(objRow["qtd_acumuladores"]);
            if (iQtd > 0)
            {
                BriveVan.Util.Mensagem.Exibir_Aviso(string.Format("O grupo {0} é usado por {1} acumulador(es) na aba Acumulador X Sufixo. Troque o grupo deles antes de remover.", iCodigo, iQtd));
                return;
            }

            if (BriveVan.Util.Mensagem.Exibir_Pergunta_Sim_Nao(string.Format("Confirma exclusão do grupo {0}?", iCodigo)) != DialogResult.Yes) return;

            CALTARIX.ConexaoSqlClient objBanco = new CALTARIX.ConexaoSqlClient(BriveVan.Util.Logon.String_Conexao);
            try
            {
                objBanco.Executar_Sql(string.Format("DELETE FROM Dominio_Grupo_Produtos WHERE dgrup_codigo_grupo = {0}", iCodigo));
            }
            catch (Exception ex)
            {
                BriveVan.Util.Mensagem.Exibir_Erro("Erro ao remover Grupo: " + ex.Message);
            }
            finally
            {
                objBanco.Fechar();
                objBanco = null;
            }

            Carregar_Grid_Grupos();
            Carregar_RepositoryItem_Grupo();
        }

        #endregion

        #region Auxiliares

        /// <summary>
        /// Centres the cell text and header text of each named column. Names with no matching
        /// column are skipped because ColumnByFieldName returns null for them.
        /// </summary>
        private static void Centralizar_Colunas(DevExpress.XtraGrid.Views.Grid.GridView gridView, params string[] sCampos)
        {
            foreach (string sCampo in sCampos)
            {
                DevExpress.XtraGrid.Columns.GridColumn col = gridView.Columns.ColumnByFieldName(sCampo);
                if (col != null)
                {
                    col.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
                    // HAlignment only takes effect once UseTextOptions is set, so each alignment
                    // is paired with that flag.
                    col.AppearanceCell.Options.UseTextOptions = true;
                    col.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
                    col.AppearanceHeader.Options.UseTextOptions = true;
                }
            }
        }

        #endregion

        /// <summary>
        /// Disposes the designer's components container only when called through Dispose(), not
        /// from a finalizer, and then lets the base form dispose its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
