/*
 * Maintains mapping tables that pair a user, employee or seller key from the logon database with
 * the matching IDs in the Chile, Peru, Mexico and Colombia databases. A one-off table also pairs
 * sellers and a customer between two chosen databases. Carregar runs a one-time editor setup,
 * which loads every in-cell lookup from the country databases and the top search boxes from the
 * logon database, and then reloads the four grids through their stored procedures. Adicionar and
 * Remover act on whichever tab is selected: they insert or delete a mapping row with built SQL,
 * then reload that grid and refocus it by key. Choosing a value in a grid cell lookup writes that
 * one column to the database at once through Update_Registro or Update_Registro_Avulso, and the
 * row is found from the grid's focused row. The fields sBD_Origem and sBD_Destino carry the
 * databases picked in the one-off dialog into Inserir_Registro.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using BriveVan.Componentes.Extensoes;
using static BriveVan._Componentes._Util;

namespace BriveVan._Especifico.AZ.Duplicacao_Cadastros
{
    [ToolboxItem(false)]
    public partial class uscManutencao_AZ_Cadastros_Sintetico : UserControl
    {
        /// <summary>
        /// Fixed key for the saved grid layout; changing it drops layouts that users have already
        /// saved.
        /// </summary>
        private const string myGrid_Layout_ID = "A24E24F4-AB0D-4AC1-B572-5601034CB8DB";

        /// <summary>
        /// Guards the one-time setup in Carregar. Inicializar_Componentes adds an EditValueChanged
        /// handler to every lookup each time it runs, so a second run would make each cell edit
        /// write to the database twice.
        /// </summary>
        private bool myCarregado = false;

        /// <summary>
        /// Holds the origin and destination databases chosen in the one-off dialog. Adicionar sets
        /// both just before Inserir_Registro("Avulso") reads them, and they keep the last pair
        /// afterwards. Update_Registro_Avulso declares locals with the same names, which hide these
        /// fields inside that method.
        /// </summary>
        string sBD_Origem = string.Empty;
        string sBD_Destino = string.Empty;

        /// <summary>
        /// Only wires up events here. Editor bindings, lookup data and grid data all wait for the
        /// first Carregar, so before that call every lookup has no rows and every grid is empty.
        /// </summary>
        public uscManutencao_AZ_Cadastros_Sintetico()
        {
            // InitializeComponent has to run first, because every handler below attaches to
            // controls and repository items that the designer code creates.
            InitializeComponent();

            // A double-click on the user grid goes through the details handler with a null
            // ItemClickEventArgs, which that handler's nullable parameter allows.
            gridView_Usuario.DoubleClick += delegate (object s, EventArgs ee) {
                ObjBotao_Detalhes_ItemClick(s, null);
            };

            // Focus changes on the user grid call Gerenciar_Ribbon. The other three grids reach
            // Gerenciar_Ribbon only through Atualizar_Grid, after they reload.
            gridView_Usuario.FocusedRowChanged += delegate {
                Gerenciar_Ribbon();
            };

            // Selection changes on the user grid take the same route to Gerenciar_Ribbon as focus
            // changes.
            gridView_Usuario.SelectionChanged += delegate {
                Gerenciar_Ribbon();
            };

            // Changing the auto-filter row or column filter also calls Gerenciar_Ribbon, because
            // the filter decides which rows stay visible and which one is focused.
            gridView_Usuario.ColumnFilterChanged += delegate {
                Gerenciar_Ribbon();
            };

            // One pair of buttons serves all four tabs. Each handler checks
            // xtraTabControl_Cadastros.SelectedTabPage and runs only the block for that tab.
            simpleButton_Adicionar.Click += new EventHandler(SimpleButton_Adicionar_Click);
            simpleButton_Remover.Click += new EventHandler(SimpleButton_Remover_Click);
            // When the tab changes, the validator moves to the search box of the new tab.
            // SimpleButton_Adicionar_Click relies on this to know that the box it reads has a
            // value.
            this.xtraTabControl_Cadastros.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(SelectedTabPage_Click);

            // Dados de Usuários
            this.repositoryItemSearchLookUpEdit_Usuario_Chile.Popup += delegate(object? s, EventArgs e) { };
            this.repositoryItemSearchLookUpEdit_Usuario_Peru.Popup += delegate (object? s, EventArgs e) { };
            this.repositoryItemSearchLookUpEdit_Usuario_Mexico.Popup += delegate (object? s, EventArgs e) { };
            this.repositoryItemSearchLookUpEdit_Usuario_Colombia.Popup += delegate (object? s, EventArgs e) { };

            // Funcionários
            this.repositoryItemSearchLookUpEdit_Funcionario_Chile.Popup += delegate (object? s, EventArgs e) { };
            this.repositoryItemSearchLookUpEdit_Funcionario_Peru.Popup += delegate (object? s, EventArgs e) { };
            this.repositoryItemSearchLookUpEdit_Funcionario_Mexico.Popup += delegate (object? s, EventArgs e) { };
            this.repositoryItemSearchLookUpEdit_Funcionario_Colombia.Popup += delegate (object? s, EventArgs e) { };

            // Dados de Vendedores
            this.repositoryItemSearchLookUpEdit_Vendedor_Chile.Popup += delegate (object? s, EventArgs e) { };
            this.repositoryItemSearchLookUpEdit_Vendedor_Peru.Popup += delegate (object? s, EventArgs e) { };
            this.repositoryItemSearchLookUpEdit_Vendedor_Mexico.Popup += delegate (object? s, EventArgs e) { };
            this.repositoryItemSearchLookUpEdit_Vendedor_Colombia.Popup += delegate (object? s, EventArgs e) { };

            // Dados de GRs avulsos
            this.repositoryItemSearchLookUpEdit_Avulso_Vendedor_Local.Popup += delegate (object? s, EventArgs e) {
                // The popup narrows the shared seller list to the row's origin database by the
                // Banco column. The filter is also cleared in finally, and the list is kept once
                // loaded, so later popups skip the load.
                DevExpress.XtraEditors.GridLookUpEditBase repositorySearchLookUpEdit = s as DevExpress.XtraEditors.GridLookUpEditBase;
                // The sender is the in-cell editor created from the repository item. Its
                // Properties.View is the grid shown in the dropdown, and that view's
                // ActiveFilterCriteria limits which rows of the shared DataSource are listed.
                DevExpress.XtraGrid.Views.Base.ColumnView view = repositorySearchLookUpEdit.Properties.View;

                // The database comes from the focused row of gridView_GR_Avulso, which is the row
                // whose cell is being edited. Convert.ToString turns a DBNull or null cell into an
                // empty string, and the blank check below treats that as no database.
                string sBanco = Convert.ToString(gridView_GR_Avulso.GetFocusedRowCellValue("azdpgr_bd_origem"));

                // The ? placeholder passes sBanco as an operand value, so the database name is
                // never spliced into the criteria text. Example: sBanco "AZ_Peru" keeps only the
                // rows whose Banco column equals AZ_Peru.
                view.ActiveFilterCriteria = DevExpress.Data.Filtering.CriteriaOperator.Parse("[Banco] == ?", new object[] { sBanco });

                // An empty origin clears the list so that no seller can be picked for a row
                // without a database.
                if (string.IsNullOrWhiteSpace(sBanco))
                {
                    repositoryItemSearchLookUpEdit_Avulso_Vendedor_Local.DataSource = null;
                }
                else
                {
                    // A list is already loaded, so the popup returns here and keeps the Banco
                    // filter set above.
                    if (repositoryItemSearchLookUpEdit_Avulso_Vendedor_Local.DataSource != null) return;
                    // Carregar_RepositoryItemSearchLookUpEdit reloads every lookup in this
                    // control, not just this one, and queries all four country databases before it
                    // builds the union lists.
                    try
                    {
                        Carregar_RepositoryItemSearchLookUpEdit();
                    }
                    catch (Exception ex)
                    {
                        // On failure only this lookup is emptied, so the next popup passes the
                        // DataSource check and tries the full load again. The message comes from
                        // Util.Mensagem.Exibir_Erro.
                        repositoryItemSearchLookUpEdit_Avulso_Vendedor_Local.DataSource = null;
                        Util.Mensagem.Exibir_Erro(ex.Message);
                    }
                    finally
                    {
                        view.ActiveFilterCriteria = null;
                    }
                }
            };

            // Same flow as the local seller, but filtered by the row's destination database.
            this.repositoryItemSearchLookUpEdit_Avulso_Vendedor_Destino.Popup += delegate (object? s, EventArgs e) {
                // The cast and the view are handled as in the local seller popup above, with the
                // same reliance on the sender being a grid lookup editor.
                DevExpress.XtraEditors.GridLookUpEditBase repositorySearchLookUpEdit = s as DevExpress.XtraEditors.GridLookUpEditBase;
                DevExpress.XtraGrid.Views.Base.ColumnView view = repositorySearchLookUpEdit.Properties.View;

                string sBanco = Convert.ToString(gridView_GR_Avulso.GetFocusedRowCellValue("azdpgr_bd_destino"));

                view.ActiveFilterCriteria = DevExpress.Data.Filtering.CriteriaOperator.Parse("[Banco] == ?", new object[] { sBanco });

                if (string.IsNullOrWhiteSpace(sBanco))
                {
                    repositoryItemSearchLookUpEdit_Avulso_Vendedor_Destino.DataSource = null;
                }
                else
                {
                    // Both seller lookups are bound to one shared DataTable by
                    // Carregar_RepositoryItemSearchLookUpEdit. A load started from either popup
                    // therefore also fills this one, and this early return is taken afterwards.
                    if (repositoryItemSearchLookUpEdit_Avulso_Vendedor_Destino.DataSource != null) return;
                    try
                    {
                        // A failed load here empties only the destination seller lookup. The local
                        // seller lookup keeps any table it already had.
                        Carregar_RepositoryItemSearchLookUpEdit();
                    }
                    catch (Exception ex)
                    {
                        repositoryItemSearchLookUpEdit_Avulso_Vendedor_Destino.DataSource = null;
                        Util.Mensagem.Exibir_Erro(ex.Message);
                    }
                    finally
                    {
                        view.ActiveFilterCriteria = null;
                    }
                }
            };

            // Customers are filtered by the destination database, the same way as the destination
            // seller.
            this.repositoryItemSearchLookUpEdit_Avulso_Cliente_Destino.Popup += delegate (object? s, EventArgs e) {
                DevExpress.XtraEditors.GridLookUpEditBase repositorySearchLookUpEdit = s as DevExpress.XtraEditors.GridLookUpEditBase;
                DevExpress.XtraGrid.Views.Base.ColumnView view = repositorySearchLookUpEdit.Properties.View;

                // Destination customers belong to the destination database, so this popup reads
                // azdpgr_bd_destino from the focused row, just like the destination seller popup.
                string sBanco = Convert.ToString(gridView_GR_Avulso.GetFocusedRowCellValue("azdpgr_bd_destino"));

                view.ActiveFilterCriteria = DevExpress.Data.Filtering.CriteriaOperator.Parse("[Banco] == ?", new object[] { sBanco });

                if (string.IsNullOrWhiteSpace(sBanco))
                {
                    repositoryItemSearchLookUpEdit_Avulso_Cliente_Destino.DataSource = null;
                }
                else
                {
                    // The customer list is its own DataTable, filled by the same load method
                    // together with every other lookup, so the customer popup never shares the
                    // seller tables.
                    if (repositoryItemSearchLookUpEdit_Avulso_Cliente_Destino.DataSource != null) return;
                    try
                    {
                        Carregar_RepositoryItemSearchLookUpEdit();
                    }
                    catch (Exception ex)
                    {
                        repositoryItemSearchLookUpEdit_Avulso_Cliente_Destino.DataSource = null;
                        Util.Mensagem.Exibir_Erro(ex.Message);
                    }
                    finally
                    {
                        view.ActiveFilterCriteria = null;
                    }
                }
            };
        }

        //****************************************************************************************************************//

        private void SimpleButton_Remover_Click(object? sender, EventArgs e)
        {
            // Each tab block first checks that a row is focused. A handle below zero covers no row
            // at all and also the grid's special rows, such as the auto-filter row, so no DELETE
            // is built without a data row behind it.
            if (xtraTabControl_Cadastros.SelectedTabPage == this.xtraTabPage_Usuario)
            {
                // The return ends the whole handler. The later tab checks would not match anyway,
                // because only one tab page can be selected.
                if (gridView_Usuario.FocusedRowHandle < 0) return;
                this.Delete_Registro("Usuario");
                // The key is read after the delete, from the row that is still focused before the
                // grid reloads.
                Atualizar_Grid("Usuario", gridView_Usuario.GetFocusedRowCellValue("azdpcuse_cuse_fkey").ToString());
            }

            if (xtraTabControl_Cadastros.SelectedTabPage == this.xtraTabPage_Funcionario)
            {
                if (gridView_Funcionario.FocusedRowHandle < 0) return;
                this.Delete_Registro("Funcionario");
                // Employees follow the same delete-then-reload pattern, and the key handed to
                // Atualizar_Grid lets it refocus the matching row after the reload.
                Atualizar_Grid("Funcionario", gridView_Funcionario.GetFocusedRowCellValue("azdpempl_empl_fkey").ToString());
            }

            if (xtraTabControl_Cadastros.SelectedTabPage == this.xtraTabPage_Vendedor)
            {
                if (gridView_Vendedor.FocusedRowHandle < 0) return;
                this.Delete_Registro("Vendedor");
                // Sellers likewise pass their azdpsell_sell_fkey value so that Atualizar_Grid can
                // look the row up again by key, ignoring case.
                Atualizar_Grid("Vendedor", gridView_Vendedor.GetFocusedRowCellValue("azdpsell_sell_fkey").ToString());
            }

            if (xtraTabControl_Cadastros.SelectedTabPage == this.xtraTabPage_Avulso)
            {
                if (gridView_GR_Avulso.FocusedRowHandle < 0) return;
                this.Delete_Registro("Avulso");
                // One-off rows have no single key column, so the grid reloads without a row to
                // refocus.
                Atualizar_Grid("Avulso", string.Empty);
            }
        }

        //****************************************************************************************************************//

        private void SelectedTabPage_Click(object? sender, EventArgs e)
        {
            // Only the search box on the active tab is validated, so Adicionar does not fail on
            // empty boxes in hidden tabs.
            if (xtraTabControl_Cadastros.SelectedTabPage == this.xtraTabPage_Usuario)
            {
                // Registers only the user search box for validation and removes the other two,
                // which leaves exactly one box under validation on this tab.
                caltarixValidacao.CALTARIX_Adicionar_Controle(searchLookUpEdit_Usuarios, "");
                caltarixValidacao.CALTARIX_Remover_Controle(searchLookUpEdit_Funcionario);
                caltarixValidacao.CALTARIX_Remover_Controle(searchLookUpEdit_Vendedor);
            }

            // The employee tab swaps validation to searchLookUpEdit_Funcionario and drops the user
            // and seller boxes.
            if (xtraTabControl_Cadastros.SelectedTabPage == this.xtraTabPage_Funcionario)
            {
                caltarixValidacao.CALTARIX_Adicionar_Controle(searchLookUpEdit_Funcionario, "");
                caltarixValidacao.CALTARIX_Remover_Controle(searchLookUpEdit_Usuarios);
                caltarixValidacao.CALTARIX_Remover_Controle(searchLookUpEdit_Vendedor);
            }

            if (xtraTabControl_Cadastros.SelectedTabPage == this.xtraTabPage_Vendedor)
            {
                caltarixValidacao.CALTARIX_Adicionar_Controle(searchLookUpEdit_Vendedor, "");
                caltarixValidacao.CALTARIX_Remover_Controle(searchLookUpEdit_Usuarios);
                caltarixValidacao.CALTARIX_Remover_Controle(searchLookUpEdit_Funcionario);
            }

            // The one-off tab has no search box, so nothing is validated there.
            if (xtraTabControl_Cadastros.SelectedTabPage == this.xtraTabPage_Avulso)
            {
                // All three boxes are removed for the one-off tab, so no search box is checked
                // when Adicionar runs there.
                caltarixValidacao.CALTARIX_Remover_Controle(searchLookUpEdit_Vendedor);
                caltarixValidacao.CALTARIX_Remover_Controle(searchLookUpEdit_Usuarios);
                caltarixValidacao.CALTARIX_Remover_Controle(searchLookUpEdit_Funcionario);
            }
        }

        //****************************************************************************************************************//

        private void SimpleButton_Adicionar_Click(object? sender, EventArgs e)
        {
            // Nothing is inserted unless the validator passes. Each tab branch then inserts,
            // reloads its grid and, for the country tabs, refocuses the new row by the key the
            // user just picked.
            if (caltarixValidacao.CALTARIX_Executar_Validacao() == true)
            {
                if (xtraTabControl_Cadastros.SelectedTabPage == this.xtraTabPage_Usuario)
                {
                    // Inserir_Registro catches and reports its own errors, so the grid reloads
                    // whether or not the insert succeeded.
                    Inserir_Registro("Usuario");
                    // EditValue is not null here only because validation covers this control on
                    // the active tab. SelectedTabPage_Click keeps that true as tabs change.
                    Atualizar_Grid("Usuario", searchLookUpEdit_Usuarios.EditValue.ToString());
                }

                if (xtraTabControl_Cadastros.SelectedTabPage == this.xtraTabPage_Funcionario)
                {
                    Inserir_Registro("Funcionario");
                    // The employee key passed for refocusing is the same EditValue that
                    // Inserir_Registro just wrote into azdpempl_empl_fkey.
                    Atualizar_Grid("Funcionario", searchLookUpEdit_Funcionario.EditValue.ToString());
                }

                if (xtraTabControl_Cadastros.SelectedTabPage == this.xtraTabPage_Vendedor)
                {
                    Inserir_Registro("Vendedor");
                    Atualizar_Grid("Vendedor", searchLookUpEdit_Vendedor.EditValue.ToString());
                }

                if (xtraTabControl_Cadastros.SelectedTabPage == this.xtraTabPage_Avulso)
                {
                    // For a one-off mapping the two databases come from a dialog and are kept in
                    // fields, since Inserir_Registro reads them from the fields and not from
                    // parameters.
                    frmManutencao_AZ_Cadastros_GR_Avulso_Novo update_frmManutencao_AZ_Cadastros_GR_Avulso_Novo = new frmManutencao_AZ_Cadastros_GR_Avulso_Novo();
                    // If the dialog is cancelled, neither the fields nor the table change, and the
                    // grid is not reloaded.
                    if (update_frmManutencao_AZ_Cadastros_GR_Avulso_Novo.ShowDialog() == DialogResult.OK)
                    {
                        sBD_Origem = update_frmManutencao_AZ_Cadastros_GR_Avulso_Novo.BD_Origem;
                        sBD_Destino = update_frmManutencao_AZ_Cadastros_GR_Avulso_Novo.BD_Destino;

                        Inserir_Registro("Avulso");
                        Atualizar_Grid("Avulso", string.Empty);
                    }
                }
            }
        }

        //****************************************************************************************************************//

        private void Limpar_Filtros()
        {
        }

        //****************************************************************************************************************//

        private void Inicializar_Componentes()
        {
            // Starts on the user tab and registers only its search box, which is the same state
            // SelectedTabPage_Click sets for that tab. The tab-change event does not fire when the
            // page is already selected, so this state is set here directly.
            this.xtraTabControl_Cadastros.SelectedTabPage = this.xtraTabPage_Usuario;

            caltarixValidacao.CALTARIX_Adicionar_Controle(searchLookUpEdit_Usuarios, "");
            caltarixValidacao.CALTARIX_Remover_Controle(searchLookUpEdit_Funcionario);
            caltarixValidacao.CALTARIX_Remover_Controle(searchLookUpEdit_Vendedor);

            // This attribute set is shared by the three country grids and by every lookup's
            // dropdown view further down. The one-off grid gets its own set, which differs only in
            // turning off header wrapping and the auto-filter row.
            var gridAttr = new BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos
            {
                Editavel = DevExpress.Utils.DefaultBoolean.True,

                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Row = false,

                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,

                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.False,

                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = true
            };

            BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Ajustar_UI(this.gridView_Usuario, gridAttr);
            BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Ajustar_UI(this.gridView_Funcionario, gridAttr);
            BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Ajustar_UI(this.gridView_Vendedor, gridAttr);
            // The one-off grid has no auto-filter row, so the Remover check on FocusedRowHandle
            // only has to deal with a missing focus there.
            BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Ajustar_UI(this.gridView_GR_Avulso, new BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos
            {
                Editavel = DevExpress.Utils.DefaultBoolean.True,

                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Row = false,

                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,

                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.False,

                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = true
            });

            // Lists the four country columns as the editable fields of the user grid through
            // CALTARIX_Definir_Campos_Editaveis. These are the columns whose lookups write back
            // through Update_Registro.
            BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Definir_Campos_Editaveis(this.gridView_Usuario, new string[] {
                "azdpcuse_chile",
                "azdpcuse_peru",
                "azdpcuse_mexico",
                "azdpcuse_colombia"
            });
            BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Definir_Campos_Editaveis(this.gridView_Funcionario, new string[] {
                "azdpempl_chile",
                "azdpempl_peru",
                "azdpempl_mexico",
                "azdpempl_colombia"
            });
            BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Definir_Campos_Editaveis(this.gridView_Vendedor, new string[] {
                "azdpsell_chile",
                "azdpsell_peru",
                "azdpsell_mexico",
                "azdpsell_colombia"
            });
            // For the one-off grid only the three key columns are listed. Both database columns
            // are left out, because their values come only from the dialog in Adicionar.
            BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Definir_Campos_Editaveis(this.gridView_GR_Avulso, new string[] {
                "azdpgr_local_sell_fkey",
                "azdpgr_destino_cust_fkey",
                "azdpgr_destino_sell_fkey"
            });

            // The lookup lists must be loaded before the editors are set up, since
            // ValueMember/DisplayMember refer to their ID and Nome columns.
            this.Carregar_RepositoryItemSearchLookUpEdit();

            // Dados de Usuário
            BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Ajustar_UI(this.repositoryItemSearchLookUpEdit_Usuario_Chile.View, gridAttr);
            // ValueMember "ID" is what reaches EditValue and so what Update_Registro stores, while
            // DisplayMember "Nome" is only what the cell shows. Example: picking a Chile user
            // whose ID is 7 stores 7 in azdpcuse_chile.
            this.repositoryItemSearchLookUpEdit_Usuario_Chile.DisplayMember = "Nome";
            this.repositoryItemSearchLookUpEdit_Usuario_Chile.ValueMember = "ID";
            // Column filtering is turned off inside the dropdown and the filter panel is hidden.
            // Code can still set ActiveFilterCriteria, which the one-off popups do.
            this.repositoryItemSearchLookUpEdit_Usuario_Chile.View.OptionsCustomization.AllowFilter = false;
            this.repositoryItemSearchLookUpEdit_Usuario_Chile.View.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.repositoryItemSearchLookUpEdit_Usuario_Chile.EditValueChanged += new EventHandler(delegate (object? s, EventArgs e)
            {
                // Every country lookup posts gridView_Usuario, including the employee and seller
                // ones, before it writes the editor's own value.
                this.gridView_Usuario.PostEditor();
                // The sender is cast directly, so this handler expects to be raised by a
                // SearchLookUpEdit, which is the in-cell editor that this repository item creates.
                DevExpress.XtraEditors.SearchLookUpEdit editor = (DevExpress.XtraEditors.SearchLookUpEdit)s;
                // Update_Registro compares Banco with "Chile", "Peru", "Mexico" and "Colombia",
                // and Tipo with "Usuario", "Funcionario" and "Vendedor", exactly. Any other
                // spelling matches no column or table.
                this.Update_Registro(editor, "Chile", "Usuario");
            });

            BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Ajustar_UI(this.repositoryItemSearchLookUpEdit_Funcionario_Chile.View, gridAttr);
            this.repositoryItemSearchLookUpEdit_Funcionario_Chile.DisplayMember = "Nome";
            this.repositoryItemSearchLookUpEdit_Funcionario_Chile.ValueMember = "ID";
            this.repositoryItemSearchLookUpEdit_Funcionario_Chile.View.OptionsCustomization.AllowFilter = false;
            this.repositoryItemSearchLookUpEdit_Funcionario_Chile.View.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.repositoryItemSearchLookUpEdit_Funcionario_Chile.EditValueChanged += new EventHandler(delegate (object? s, EventArgs e)
            {
                this.gridView_Usuario.PostEditor();
                DevExpress.XtraEditors.SearchLookUpEdit editor = (DevExpress.XtraEditors.SearchLookUpEdit)s;
                // Tipo "Funcionario" makes Update_Registro take the row key from the focused row
                // of gridView_Funcionario, not from the user grid.
                this.Update_Registro(editor, "Chile", "Funcionario");
            });

            BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Ajustar_UI(this.repositoryItemSearchLookUpEdit_Vendedor_Chile.View, gridAttr);
            this.repositoryItemSearchLookUpEdit_Vendedor_Chile.DisplayMember = "Nome";
            this.repositoryItemSearchLookUpEdit_Vendedor_Chile.ValueMember = "ID";
            this.repositoryItemSearchLookUpEdit_Vendedor_Chile.View.OptionsCustomization.AllowFilter = false;
            this.repositoryItemSearchLookUpEdit_Vendedor_Chile.View.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.repositoryItemSearchLookUpEdit_Vendedor_Chile.EditValueChanged += new EventHandler(delegate (object? s, EventArgs e)
            {
                this.gridView_Usuario.PostEditor();
                DevExpress.XtraEditors.SearchLookUpEdit editor = (DevExpress.XtraEditors.SearchLookUpEdit)s;
                // Tipo "Vendedor" takes the key from gridView_Vendedor's focused row, so a seller
                // cell edit updates the row that grid has focused.
                this.Update_Registro(editor, "Chile", "Vendedor");
            });

            // The remaining blocks repeat the Chile setup for Peru, Mexico and Colombia. Each of
            // the twelve repository items is bound to one fixed pair of country and type.
            BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Ajustar_UI(this.repositoryItemSearchLookUpEdit_Usuario_Peru.View, gridAttr);
            this.repositoryItemSearchLookUpEdit_Usuario_Peru.DisplayMember = "Nome";
            this.repositoryItemSearchLookUpEdit_Usuario_Peru.ValueMember = "ID";
            this.repositoryItemSearchLookUpEdit_Usuario_Peru.View.OptionsCustomization.AllowFilter = false;
            this.repositoryItemSearchLookUpEdit_Usuario_Peru.View.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.repositoryItemSearchLookUpEdit_Usuario_Peru.EditValueChanged += new EventHandler(delegate (object? s, EventArgs e)
            {
                this.gridView_Usuario.PostEditor();
                DevExpress.XtraEditors.SearchLookUpEdit editor = (DevExpress.XtraEditors.SearchLookUpEdit)s;
                // The Peru user lookup writes azdpcuse_peru. Its DataSource is the Peru user table
                // loaded from AZ_Peru.dbo.CALTARIX_User.
                this.Update_Registro(editor, "Peru", "Usuario");
            });

            BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Ajustar_UI(this.repositoryItemSearchLookUpEdit_Funcionario_Peru.View, gridAttr);
            this.repositoryItemSearchLookUpEdit_Funcionario_Peru.DisplayMember = "Nome";
            this.repositoryItemSearchLookUpEdit_Funcionario_Peru.ValueMember = "ID";
            this.repositoryItemSearchLookUpEdit_Funcionario_Peru.View.OptionsCustomization.AllowFilter = false;
            this.repositoryItemSearchLookUpEdit_Funcionario_Peru.View.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.repositoryItemSearchLookUpEdit_Funcionario_Peru.EditValueChanged += new EventHandler(delegate (object? s, EventArgs e)
            {
                this.gridView_Usuario.PostEditor();
                DevExpress.XtraEditors.SearchLookUpEdit editor = (DevExpress.XtraEditors.SearchLookUpEdit)s;
                this.Update_Registro(editor, "Peru", "Funcionario");
            });

            BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Ajustar_UI(this.repositoryItemSearchLookUpEdit_Vendedor_Peru.View, gridAttr);
            this.repositoryItemSearchLookUpEdit_Vendedor_Peru.DisplayMember = "Nome";
            this.repositoryItemSearchLookUpEdit_Vendedor_Peru.ValueMember = "ID";
            this.repositoryItemSearchLookUpEdit_Vendedor_Peru.View.OptionsCustomization.AllowFilter = false;
            this.repositoryItemSearchLookUpEdit_Vendedor_Peru.View.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.repositoryItemSearchLookUpEdit_Vendedor_Peru.EditValueChanged += new EventHandler(delegate (object? s, EventArgs e)
            {
                this.gridView_Usuario.PostEditor();
                DevExpress.XtraEditors.SearchLookUpEdit editor = (DevExpress.XtraEditors.SearchLookUpEdit)s;
                this.Update_Registro(editor, "Peru", "Vendedor");
            });

            BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Ajustar_UI(this.repositoryItemSearchLookUpEdit_Usuario_Mexico.View, gridAttr);
            this.repositoryItemSearchLookUpEdit_Usuario_Mexico.DisplayMember = "Nome";
            this.repositoryItemSearchLookUpEdit_Usuario_Mexico.ValueMember = "ID";
            this.repositoryItemSearchLookUpEdit_Usuario_Mexico.View.OptionsCustomization.AllowFilter = false;
            this.repositoryItemSearchLookUpEdit_Usuario_Mexico.View.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.repositoryItemSearchLookUpEdit_Usuario_Mexico.EditValueChanged += new EventHandler(delegate (object? s, EventArgs e)
            {
                this.gridView_Usuario.PostEditor();
                DevExpress.XtraEditors.SearchLookUpEdit editor = (DevExpress.XtraEditors.SearchLookUpEdit)s;
                // The Mexico user lookup gets its table from mexcDt_CALTARIX_User, which is loaded
                // second in the Mexico block. Only that variable name ties the table to this
                // lookup.
                this.Update_Registro(editor, "Mexico", "Usuario");
            });

            BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Ajustar_UI(this.repositoryItemSearchLookUpEdit_Funcionario_Mexico.View, gridAttr);
            this.repositoryItemSearchLookUpEdit_Funcionario_Mexico.DisplayMember = "Nome";
            this.repositoryItemSearchLookUpEdit_Funcionario_Mexico.ValueMember = "ID";
            this.repositoryItemSearchLookUpEdit_Funcionario_Mexico.View.OptionsCustomization.AllowFilter = false;
            this.repositoryItemSearchLookUpEdit_Funcionario_Mexico.View.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.repositoryItemSearchLookUpEdit_Funcionario_Mexico.EditValueChanged += new EventHandler(delegate (object? s, EventArgs e)
            {
                this.gridView_Usuario.PostEditor();
                DevExpress.XtraEditors.SearchLookUpEdit editor = (DevExpress.XtraEditors.SearchLookUpEdit)s;
                this.Update_Registro(editor, "Mexico", "Funcionario");
            });

            BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Ajustar_UI(this.repositoryItemSearchLookUpEdit_Vendedor_Mexico.View, gridAttr);
            this.repositoryItemSearchLookUpEdit_Vendedor_Mexico.DisplayMember = "Nome";
            this.repositoryItemSearchLookUpEdit_Vendedor_Mexico.ValueMember = "ID";
            this.repositoryItemSearchLookUpEdit_Vendedor_Mexico.View.OptionsCustomization.AllowFilter = false;
            this.repositoryItemSearchLookUpEdit_Vendedor_Mexico.View.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.repositoryItemSearchLookUpEdit_Vendedor_Mexico.EditValueChanged += new EventHandler(delegate (object? s, EventArgs e)
            {
                this.gridView_Usuario.PostEditor();
                DevExpress.XtraEditors.SearchLookUpEdit editor = (DevExpress.XtraEditors.SearchLookUpEdit)s;
                this.Update_Registro(editor, "Mexico", "Vendedor");
            });

            BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Ajustar_UI(this.repositoryItemSearchLookUpEdit_Usuario_Colombia.View, gridAttr);
            this.repositoryItemSearchLookUpEdit_Usuario_Colombia.DisplayMember = "Nome";
            this.repositoryItemSearchLookUpEdit_Usuario_Colombia.ValueMember = "ID";
            this.repositoryItemSearchLookUpEdit_Usuario_Colombia.View.OptionsCustomization.AllowFilter = false;
            this.repositoryItemSearchLookUpEdit_Usuario_Colombia.View.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.repositoryItemSearchLookUpEdit_Usuario_Colombia.EditValueChanged += new EventHandler(delegate (object? s, EventArgs e)
            {
                this.gridView_Usuario.PostEditor();
                DevExpress.XtraEditors.SearchLookUpEdit editor = (DevExpress.XtraEditors.SearchLookUpEdit)s;
                // The Colombia user lookup writes azdpcuse_colombia, and the Banco tag "Colombia"
                // has to match Update_Registro's comparison letter for letter.
                this.Update_Registro(editor, "Colombia", "Usuario");
            });

            BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Ajustar_UI(this.repositoryItemSearchLookUpEdit_Funcionario_Colombia.View, gridAttr);
            this.repositoryItemSearchLookUpEdit_Funcionario_Colombia.DisplayMember = "Nome";
            this.repositoryItemSearchLookUpEdit_Funcionario_Colombia.ValueMember = "ID";
            this.repositoryItemSearchLookUpEdit_Funcionario_Colombia.View.OptionsCustomization.AllowFilter = false;
            this.repositoryItemSearchLookUpEdit_Funcionario_Colombia.View.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.repositoryItemSearchLookUpEdit_Funcionario_Colombia.EditValueChanged += new EventHandler(delegate (object? s, EventArgs e)
            {
                this.gridView_Usuario.PostEditor();
                DevExpress.XtraEditors.SearchLookUpEdit editor = (DevExpress.XtraEditors.SearchLookUpEdit)s;
                this.Update_Registro(editor, "Colombia", "Funcionario");
            });

            BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Ajustar_UI(this.repositoryItemSearchLookUpEdit_Vendedor_Colombia.View, gridAttr);
            this.repositoryItemSearchLookUpEdit_Vendedor_Colombia.DisplayMember = "Nome";
            this.repositoryItemSearchLookUpEdit_Vendedor_Colombia.ValueMember = "ID";
            this.repositoryItemSearchLookUpEdit_Vendedor_Colombia.View.OptionsCustomization.AllowFilter = false;
            this.repositoryItemSearchLookUpEdit_Vendedor_Colombia.View.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.repositoryItemSearchLookUpEdit_Vendedor_Colombia.EditValueChanged += new EventHandler(delegate (object? s, EventArgs e)
            {
                this.gridView_Usuario.PostEditor();
                DevExpress.XtraEditors.SearchLookUpEdit editor = (DevExpress.XtraEditors.SearchLookUpEdit)s;
                this.Update_Registro(editor, "Colombia", "Vendedor");
            });

            // The one-off lookups use the same ID and Nome binding, but here ID is the combined
            // "database|key" text built in Carregar_RepositoryItemSearchLookUpEdit, and that
            // combined text is what gets stored in the GR table.
            BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Ajustar_UI(this.repositoryItemSearchLookUpEdit_Avulso_Vendedor_Local.View, gridAttr);
            this.repositoryItemSearchLookUpEdit_Avulso_Vendedor_Local.DisplayMember = "Nome";
            // Example: choosing a seller with ID "AZ_Chile|15" stores that whole string, so the
            // stored value also records which database the key came from.
            this.repositoryItemSearchLookUpEdit_Avulso_Vendedor_Local.ValueMember = "ID";
            this.repositoryItemSearchLookUpEdit_Avulso_Vendedor_Local.View.OptionsCustomization.AllowFilter = false;
            this.repositoryItemSearchLookUpEdit_Avulso_Vendedor_Local.View.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.repositoryItemSearchLookUpEdit_Avulso_Vendedor_Local.EditValueChanged += new EventHandler(delegate (object? s, EventArgs e) {
                // The old key is read before PostEditor, because posting writes the new choice
                // into the row and Update_Registro_Avulso needs the old key to find the database
                // row.
                string sCurrentLocal = Convert.ToString(gridView_GR_Avulso.GetFocusedRowCellValue("azdpgr_local_sell_fkey"));

                this.gridView_GR_Avulso.PostEditor();
                DevExpress.XtraEditors.SearchLookUpEdit editor = (DevExpress.XtraEditors.SearchLookUpEdit)s;

                // The origin database is read after posting. Posting this lookup writes only the
                // seller column, and the database columns are not among the fields listed as
                // editable for this grid.
                string sBanco = Convert.ToString(gridView_GR_Avulso.GetFocusedRowCellValue("azdpgr_bd_origem"));

                // With no origin database there is no row key to match on, so the choice is
                // cleared and nothing is written.
                if (string.IsNullOrWhiteSpace(sBanco))
                {
                    // Clearing EditValue raises EditValueChanged again. On that pass sBanco is
                    // still blank, so the handler only sets null once more, which is no change,
                    // and the chain stops.
                    editor.EditValue = null;
                }
                else Update_Registro_Avulso(editor, sBanco, "Vendedor_Local", sCurrentLocal);
            });

            BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Ajustar_UI(this.repositoryItemSearchLookUpEdit_Avulso_Vendedor_Destino.View, gridAttr);
            this.repositoryItemSearchLookUpEdit_Avulso_Vendedor_Destino.DisplayMember = "Nome";
            this.repositoryItemSearchLookUpEdit_Avulso_Vendedor_Destino.ValueMember = "ID";
            this.repositoryItemSearchLookUpEdit_Avulso_Vendedor_Destino.View.OptionsCustomization.AllowFilter = false;
            this.repositoryItemSearchLookUpEdit_Avulso_Vendedor_Destino.View.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.repositoryItemSearchLookUpEdit_Avulso_Vendedor_Destino.EditValueChanged += new EventHandler(delegate (object? s, EventArgs e) {
                // Read before posting for the same reason as the local seller: the WHERE clause
                // matches on the value that was stored before.
                string sCurrentDest = Convert.ToString(gridView_GR_Avulso.GetFocusedRowCellValue("azdpgr_destino_sell_fkey"));

                this.gridView_GR_Avulso.PostEditor();
                DevExpress.XtraEditors.SearchLookUpEdit editor = (DevExpress.XtraEditors.SearchLookUpEdit)s;

                // Destination seller edits are gated by azdpgr_bd_destino, while local seller
                // edits are gated by azdpgr_bd_origem. In both cases Update_Registro_Avulso builds
                // its WHERE clause from both database columns of the row.
                string sBanco = Convert.ToString(gridView_GR_Avulso.GetFocusedRowCellValue("azdpgr_bd_destino"));

                if (string.IsNullOrWhiteSpace(sBanco))
                {
                    editor.EditValue = null;
                }
                else Update_Registro_Avulso(editor, sBanco, "Vendedor_Destino", sCurrentDest);
            });

            BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Ajustar_UI(this.repositoryItemSearchLookUpEdit_Avulso_Cliente_Destino.View, gridAttr);
            this.repositoryItemSearchLookUpEdit_Avulso_Cliente_Destino.DisplayMember = "Nome";
            this.repositoryItemSearchLookUpEdit_Avulso_Cliente_Destino.ValueMember = "ID";
            this.repositoryItemSearchLookUpEdit_Avulso_Cliente_Destino.View.OptionsCustomization.AllowFilter = false;
            this.repositoryItemSearchLookUpEdit_Avulso_Cliente_Destino.View.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.repositoryItemSearchLookUpEdit_Avulso_Cliente_Destino.EditValueChanged += new EventHandler(delegate (object? s, EventArgs e) {
                // Read before posting so the row can be found by the customer it had before the
                // edit.
                string sCurrentDest = Convert.ToString(gridView_GR_Avulso.GetFocusedRowCellValue("azdpgr_destino_cust_fkey"));

                this.gridView_GR_Avulso.PostEditor();
                DevExpress.XtraEditors.SearchLookUpEdit editor = (DevExpress.XtraEditors.SearchLookUpEdit)s;

                // Customer edits are gated by the destination database, the same as destination
                // seller edits, so a row without a destination cannot get a customer.
                string sBanco = Convert.ToString(gridView_GR_Avulso.GetFocusedRowCellValue("azdpgr_bd_destino"));

                if (string.IsNullOrWhiteSpace(sBanco))
                {
                    editor.EditValue = null;
                }
                else Update_Registro_Avulso(editor, sBanco, "Cliente_Destino", sCurrentDest);
            });

            // The top search boxes are filled last, from the logon database. Inserir_Registro uses
            // their EditValue as the mapping key of a new row.
            Carregar_Usuarios();
            Gerenciar_Ribbon();
            Limpar_Filtros();
        }

        public void Carregar()
        {
            // The first call wires up editors and handlers; later calls only reload the grids. The
            // flag is set at the end so a failed first load will try again.
            if (!myCarregado) Inicializar_Componentes();

            // Each grid reloads with no key to refocus, so after every Carregar the focus falls
            // back to whatever row the grid picks by default.
            Atualizar_Grid("Usuario", string.Empty);
            Atualizar_Grid("Funcionario", string.Empty);
            Atualizar_Grid("Vendedor", string.Empty);
            Atualizar_Grid("Avulso", string.Empty);

            // The flag is only reached if the setup and all four reloads finished without an
            // exception.
            myCarregado = true;
        }

        //****************************************************************************************************************//

        private void Delete_Registro(string Tipo)
        {
            // One connection serves whichever Tipo is given, and only a matching Tipo builds and
            // runs a DELETE. Each key is read from the focused row of that type's grid.
            CALTARIX.ConexaoSqlClient connector = new(Util.Logon.String_Conexao);

            try
            {
                CALTARIX.SQLEdit sqlEdit = new CALTARIX.SQLEdit();
                sqlEdit = new CALTARIX.SQLEdit();

                // Country mapping rows are deleted by the key column alone, so every row carrying
                // that key is removed, whether there is one or several.
                if (Tipo == "Usuario")
                {
                    StringBuilder sql = new();
                    // The focused row's key is quoted and has its quotes doubled, because it is
                    // put straight into the SQL text.
                    sql.Append(string.Format("delete from AZ_De_Para_BD_Usuario where azdpcuse_cuse_fkey='" + gridView_Usuario.GetFocusedRowCellValue("azdpcuse_cuse_fkey").ToString().Replace("'", "''") + "'"));
                    // The statement runs on the logon database, where all four mapping tables are
                    // expected to live.
                    connector.Executar_Sql(sql.ToString());
                }

                if (Tipo == "Funcionario")
                {
                    StringBuilder sql = new();
                    sql.Append(string.Format("delete from AZ_De_Para_BD_Funcionario where azdpempl_empl_fkey='" + gridView_Funcionario.GetFocusedRowCellValue("azdpempl_empl_fkey").ToString().Replace("'", "''") + "'"));
                    connector.Executar_Sql(sql.ToString());
                }

                if (Tipo == "Vendedor")
                {
                    StringBuilder sql = new();
                    sql.Append(string.Format("delete from AZ_De_Para_BD_Vendedor where azdpsell_sell_fkey='" + gridView_Vendedor.GetFocusedRowCellValue("azdpsell_sell_fkey").ToString().Replace("'", "''") + "'"));
                    connector.Executar_Sql(sql.ToString());
                }

                if (Tipo == "Avulso")
                {
                    StringBuilder sql = new();
                    sql.Append(string.Format("DELETE FROM AZ_De_Para_BD_GR WHERE "));
                    // A DBNull database cell turns into an empty string through ToString, so it is
                    // matched as = '' rather than with IS NULL, unlike the three key columns
                    // below.
                    sql.Append(string.Format("azdpgr_bd_origem='" + gridView_GR_Avulso.GetFocusedRowCellValue("azdpgr_bd_origem").ToString().Replace("'", "''") + "' "));
                    sql.Append(string.Format("AND azdpgr_bd_destino='" + gridView_GR_Avulso.GetFocusedRowCellValue("azdpgr_bd_destino").ToString().Replace("'", "''") + "' "));

                    // A missing key is matched with IS NULL, since "= ''" would not find a NULL
                    // column. All three keys plus both databases are needed to single out one row.
                    string? localId = gridView_GR_Avulso.GetFocusedRowCellValue("azdpgr_local_sell_fkey")?.ToString()?.Replace("'", "''");
                    // Example: origin AZ_Chile, destination AZ_Peru and only a customer AZ_Peru|42
                    // give WHERE azdpgr_bd_origem='AZ_Chile' AND azdpgr_bd_destino='AZ_Peru' AND
                    // azdpgr_local_sell_fkey IS NULL AND azdpgr_destino_sell_fkey IS NULL AND
                    // azdpgr_destino_cust_fkey='AZ_Peru|42'.
                    if (string.IsNullOrEmpty(localId))
                    {
                        sql.Append("AND azdpgr_local_sell_fkey IS NULL ");
                    }
                    else
                    {
                        sql.Append("AND azdpgr_local_sell_fkey='" + localId + "' ");
                    }

                    string? destSellId = gridView_GR_Avulso.GetFocusedRowCellValue("azdpgr_destino_sell_fkey")?.ToString()?.Replace("'", "''");
                    if (string.IsNullOrEmpty(destSellId))
                    {
                        sql.Append("AND azdpgr_destino_sell_fkey IS NULL ");
                    }
                    else
                    {
                        sql.Append("AND azdpgr_destino_sell_fkey='" + destSellId + "' ");
                    }

                    string? destCustId = gridView_GR_Avulso.GetFocusedRowCellValue("azdpgr_destino_cust_fkey")?.ToString()?.Replace("'", "''");
                    if (string.IsNullOrEmpty(destCustId))
                    {
                        sql.Append("AND azdpgr_destino_cust_fkey IS NULL ");
                    }
                    else
                    {
                        sql.Append("AND azdpgr_destino_cust_fkey='" + destCustId + "' ");
                    }

                    // If two rows share all five values, this DELETE removes both of them, because
                    // nothing else tells such rows apart.
                    connector.Executar_Sql(sql.ToString());
                }

            }
            catch (Exception)
            {
                // On failure the catch closes the connection and returns normally. The Remover
                // handler therefore still reloads the grid and reads the focused key as if the
                // delete had run.
                connector.Fechar();
            }
        }

        //****************************************************************************************************************//

        private void Inserir_Registro(string Tipo)
        {
            // Builds one INSERT for the given Tipo, runs it on the logon database and closes the
            // connection. On an exception the catch closes the connection too and hands the error
            // to Util.Erros.Processar_Erro.
            CALTARIX.ConexaoSqlClient connector = new(Util.Logon.String_Conexao);

            try
            {
                CALTARIX.SQLEdit sqlEdit = new CALTARIX.SQLEdit();
                sqlEdit = new CALTARIX.SQLEdit();

                if (Tipo == "Usuario")
                {
                    sqlEdit.AddNew("AZ_De_Para_BD_Usuario", CALTARIX.SQLEdit.eType.SqlServer);
                    // The user key is the top search box's EditValue, which validation guarantees
                    // on this tab. Nothing here checks whether the key is already mapped, so
                    // whether a second row is accepted depends on the table.
                    sqlEdit.Fd("azdpcuse_cuse_fkey", searchLookUpEdit_Usuarios.EditValue.ToString(), CALTARIX.SQLEdit.eSQLEdit_DataType.String);
                    // The new row starts with SQL NULL in every country column. The CALTARIX_SQL
                    // type writes NULL as a keyword, not as a string.
                    sqlEdit.Fd("azdpcuse_chile", "NULL", CALTARIX.SQLEdit.eSQLEdit_DataType.CALTARIX_SQL);
                    sqlEdit.Fd("azdpcuse_peru", "NULL", CALTARIX.SQLEdit.eSQLEdit_DataType.CALTARIX_SQL);
                    sqlEdit.Fd("azdpcuse_mexico", "NULL", CALTARIX.SQLEdit.eSQLEdit_DataType.CALTARIX_SQL);
                    sqlEdit.Fd("azdpcuse_colombia", "NULL", CALTARIX.SQLEdit.eSQLEdit_DataType.CALTARIX_SQL);
                }

                if (Tipo == "Funcionario")
                {
                    sqlEdit.AddNew("AZ_De_Para_BD_Funcionario", CALTARIX.SQLEdit.eType.SqlServer);
                    // The employee key comes from searchLookUpEdit_Funcionario, which is the only
                    // box under validation while the employee tab is selected.
                    sqlEdit.Fd("azdpempl_empl_fkey", searchLookUpEdit_Funcionario.EditValue.ToString(), CALTARIX.SQLEdit.eSQLEdit_DataType.String);
                    sqlEdit.Fd("azdpempl_chile", "NULL", CALTARIX.SQLEdit.eSQLEdit_DataType.CALTARIX_SQL);
                    sqlEdit.Fd("azdpempl_peru", "NULL", CALTARIX.SQLEdit.eSQLEdit_DataType.CALTARIX_SQL);
                    sqlEdit.Fd("azdpempl_mexico", "NULL", CALTARIX.SQLEdit.eSQLEdit_DataType.CALTARIX_SQL);
                    sqlEdit.Fd("azdpempl_colombia", "NULL", CALTARIX.SQLEdit.eSQLEdit_DataType.CALTARIX_SQL);
                }

                if (Tipo == "Vendedor")
                {
                    sqlEdit.AddNew("AZ_De_Para_BD_Vendedor", CALTARIX.SQLEdit.eType.SqlServer);
                    sqlEdit.Fd("azdpsell_sell_fkey", searchLookUpEdit_Vendedor.EditValue.ToString(), CALTARIX.SQLEdit.eSQLEdit_DataType.String);
                    sqlEdit.Fd("azdpsell_chile", "NULL", CALTARIX.SQLEdit.eSQLEdit_DataType.CALTARIX_SQL);
                    sqlEdit.Fd("azdpsell_peru", "NULL", CALTARIX.SQLEdit.eSQLEdit_DataType.CALTARIX_SQL);
                    sqlEdit.Fd("azdpsell_mexico", "NULL", CALTARIX.SQLEdit.eSQLEdit_DataType.CALTARIX_SQL);
                    sqlEdit.Fd("azdpsell_colombia", "NULL", CALTARIX.SQLEdit.eSQLEdit_DataType.CALTARIX_SQL);
                }

                if (Tipo == "Avulso")
                {
                    sqlEdit.AddNew("AZ_De_Para_BD_GR", CALTARIX.SQLEdit.eType.SqlServer);
                    // These are the class fields, filled from the dialog just before this call. If
                    // the method were called without the dialog, the pair from the previous
                    // one-off insert would be reused.
                    sqlEdit.Fd("azdpgr_bd_origem", sBD_Origem, CALTARIX.SQLEdit.eSQLEdit_DataType.String);
                    sqlEdit.Fd("azdpgr_bd_destino", sBD_Destino, CALTARIX.SQLEdit.eSQLEdit_DataType.String);
                    // New one-off rows start with no keys. They are filled later by editing the
                    // cells, and those edits find the row with IS NULL.
                    sqlEdit.Fd("azdpgr_local_sell_fkey", null, CALTARIX.SQLEdit.eSQLEdit_DataType.String);
                    sqlEdit.Fd("azdpgr_destino_cust_fkey", null, CALTARIX.SQLEdit.eSQLEdit_DataType.String);
                    sqlEdit.Fd("azdpgr_destino_sell_fkey", null, CALTARIX.SQLEdit.eSQLEdit_DataType.String);
                    // The new row is stamped with the current local time and the current session's
                    // ID, and Update_Registro_Avulso stamps both again on every later edit.
                    sqlEdit.Fd("azdpgr_data_atualizacao", DateTime.Now, CALTARIX.SQLEdit.eSQLEdit_DataType.Date);
                    sqlEdit.Fd("azdpgr_sessa_id", Util.Sessao.Sessao_Atual.ID, CALTARIX.SQLEdit.eSQLEdit_DataType.CALTARIX_SQL);
                }

                // Once all values are set, CreateSQL builds the statement text that is read back
                // from sqlEdit.SQL and run on the connection.
                sqlEdit.CreateSQL();
                connector.Executar_Sql(sqlEdit.SQL);
                connector.Fechar();
            }
            catch (Exception ex)
            {
                connector.Fechar();
                Util.Erros.Processar_Erro(ex);
            }
        }

        //****************************************************************************************************************//

        private void Update_Registro(DevExpress.XtraEditors.SearchLookUpEdit editor, string Banco, string Tipo)
        {
            // Writes one country column of one mapping row. Tipo selects the table and the grid
            // whose focused row supplies the key, and Banco selects which of the four country
            // columns is set.
            var editValueObj = editor.EditValue;
            // Quotes are doubled because the value is put straight into the SQL text through
            // CALTARIX_SQL.
            string EditValue = editValueObj?.ToString()?.Replace("'", "''");

            CALTARIX.ConexaoSqlClient connector = new(Util.Logon.String_Conexao);
            try
            {
                CALTARIX.SQLEdit sqlEdit = new CALTARIX.SQLEdit();

                if (Tipo == "Usuario")
                {
                    // The key is the focused row of gridView_Usuario. ToString throws if that cell
                    // value is null, and the catch below then reports the error, so nothing is
                    // written.
                    string azrpurxg_current_user = gridView_Usuario.GetFocusedRowCellValue("azdpcuse_cuse_fkey").ToString().Replace("'", "''");

                    sqlEdit = new CALTARIX.SQLEdit();
                    // Example: focused key abc with a Peru pick of 12 gives an edit of
                    // AZ_De_Para_BD_Usuario with WHERE azdpcuse_cuse_fkey = 'abc' that sets
                    // azdpcuse_peru to '12'. A key a'b appears as 'a''b'.
                    sqlEdit.Edit("AZ_De_Para_BD_Usuario", "WHERE azdpcuse_cuse_fkey = '" + azrpurxg_current_user + "'", CALTARIX.SQLEdit.eType.SqlServer);
                    // The value is written already quoted, so clearing a cell stores an empty
                    // string and not NULL.
                    if (Banco == "Chile") sqlEdit.Fd("azdpcuse_chile", "'" + EditValue + "'", CALTARIX.SQLEdit.eSQLEdit_DataType.CALTARIX_SQL);
                    if (Banco == "Peru") sqlEdit.Fd("azdpcuse_peru", "'" + EditValue + "'", CALTARIX.SQLEdit.eSQLEdit_DataType.CALTARIX_SQL);
                    if (Banco == "Mexico") sqlEdit.Fd("azdpcuse_mexico", "'" + EditValue + "'", CALTARIX.SQLEdit.eSQLEdit_DataType.CALTARIX_SQL);
                    if (Banco == "Colombia") sqlEdit.Fd("azdpcuse_colombia", "'" + EditValue + "'", CALTARIX.SQLEdit.eSQLEdit_DataType.CALTARIX_SQL);
                }

                if (Tipo == "Funcionario")
                {
                    // The employee key is read from gridView_Funcionario's focused row, with its
                    // quotes doubled in the same way as the user key.
                    string azrpurxg_current_user = gridView_Funcionario.GetFocusedRowCellValue("azdpempl_empl_fkey").ToString().Replace("'", "''");

                    sqlEdit = new CALTARIX.SQLEdit();
                    sqlEdit.Edit("AZ_De_Para_BD_Funcionario", "WHERE azdpempl_empl_fkey = '" + azrpurxg_current_user + "'", CALTARIX.SQLEdit.eType.SqlServer);
                    if (Banco == "Chile") sqlEdit.Fd("azdpempl_chile", "'" + EditValue + "'", CALTARIX.SQLEdit.eSQLEdit_DataType.CALTARIX_SQL);
                    if (Banco == "Peru") sqlEdit.Fd("azdpempl_peru", "'" + EditValue + "'", CALTARIX.SQLEdit.eSQLEdit_DataType.CALTARIX_SQL);
                    if (Banco == "Mexico") sqlEdit.Fd("azdpempl_mexico", "'" + EditValue + "'", CALTARIX.SQLEdit.eSQLEdit_DataType.CALTARIX_SQL);
                    if (Banco == "Colombia") sqlEdit.Fd("azdpempl_colombia", "'" + EditValue + "'", CALTARIX.SQLEdit.eSQLEdit_DataType.CALTARIX_SQL);
                }

                if (Tipo == "Vendedor")
                {
                    string azrpurxg_current_user = gridView_Vendedor.GetFocusedRowCellValue("azdpsell_sell_fkey").ToString().Replace("'", "''");

                    sqlEdit = new CALTARIX.SQLEdit();
                    sqlEdit.Edit("AZ_De_Para_BD_Vendedor", "WHERE azdpsell_sell_fkey = '" + azrpurxg_current_user + "'", CALTARIX.SQLEdit.eType.SqlServer);
                    if (Banco == "Chile") sqlEdit.Fd("azdpsell_chile", "'" + EditValue + "'", CALTARIX.SQLEdit.eSQLEdit_DataType.CALTARIX_SQL);
                    if (Banco == "Peru") sqlEdit.Fd("azdpsell_peru", "'" + EditValue + "'", CALTARIX.SQLEdit.eSQLEdit_DataType.CALTARIX_SQL);
                    if (Banco == "Mexico") sqlEdit.Fd("azdpsell_mexico", "'" + EditValue + "'", CALTARIX.SQLEdit.eSQLEdit_DataType.CALTARIX_SQL);
                    if (Banco == "Colombia") sqlEdit.Fd("azdpsell_colombia", "'" + EditValue + "'", CALTARIX.SQLEdit.eSQLEdit_DataType.CALTARIX_SQL);
                }

                // Only the table and country column picked above appear in the statement, so each
                // edit touches exactly one column of the mapping row.
                sqlEdit.CreateSQL();
                connector.Executar_Sql(sqlEdit.SQL);
                connector.Fechar();
            }
            catch (Exception ex)
            {
                connector.Fechar();
                Util.Erros.Processar_Erro(ex);
            }
        }

        //****************************************************************************************************************//

        private void Update_Registro_Avulso(DevExpress.XtraEditors.SearchLookUpEdit editor, string Banco, string Tipo, string idAnterior)
        {
            // Writes one field of a one-off mapping row. The row is found by its origin and
            // destination databases plus the field's previous value (idAnterior), or IS NULL when
            // it had none, so the previous value must be read before the grid cell is posted. A
            // blank new value stores NULL in the field.
            var editValueObj = editor.EditValue;
            string EditValue = editValueObj?.ToString();

            // Uses one connection on the logon database, where AZ_De_Para_BD_GR is read and
            // written. All five database lookups are only used to fill the editors.
            CALTARIX.ConexaoSqlClient connector = new(Util.Logon.String_Conexao);

            try
            {
                CALTARIX.SQLEdit sqlEdit = new CALTARIX.SQLEdit();

                // These locals hide the class fields of the same names. They hold the focused
                // row's databases with quotes doubled, ready to be placed in the WHERE text.
                string sBD_Origem = gridView_GR_Avulso.GetFocusedRowCellValue("azdpgr_bd_origem").ToString().Replace("'", "''");
                string sBD_Destino = gridView_GR_Avulso.GetFocusedRowCellValue("azdpgr_bd_destino").ToString().Replace("'", "''");

                StringBuilder sql2 = new StringBuilder();
                // No space is added before the value-based AND clause, but the quoted destination
                // value ends with a quote, so "...'AZ_Peru'AND ..." still parses. The IS NULL
                // branches start with their own space.
                sql2.Append("WHERE azdpgr_bd_origem = '" + sBD_Origem + "' AND azdpgr_bd_destino = '" + sBD_Destino + "'");
                // Only the branch for this Tipo adds a key condition. The other two key columns
                // stay out of the WHERE clause, so every row that shares both databases and this
                // old key is updated together.
                if (Tipo == "Vendedor_Local")
                {
                    if (!string.IsNullOrWhiteSpace(idAnterior))
                    {
                        // Example: changing the local seller from AZ_Chile|15 to AZ_Chile|20 on a
                        // Chile-to-Peru row finds the row by azdpgr_local_sell_fkey =
                        // 'AZ_Chile|15' and sets that column to 'AZ_Chile|20'.
                        sql2.Append("AND azdpgr_local_sell_fkey = '" + idAnterior.Replace("'", "''") + "' ");
                    }
                    else
                    {
                        // A field that had no previous value is found with IS NULL. This matches
                        // how Inserir_Registro creates one-off rows and how a cleared cell is
                        // written below.
                        sql2.Append(" AND azdpgr_local_sell_fkey IS NULL ");
                    }
                }

                if (Tipo == "Vendedor_Destino")
                {
                    if (!string.IsNullOrWhiteSpace(idAnterior))
                    {
                        sql2.Append("AND azdpgr_destino_sell_fkey = '" + idAnterior.Replace("'", "''") + "' ");
                    }
                    else
                    {
                        sql2.Append(" AND azdpgr_destino_sell_fkey IS NULL ");
                    }
                }

                if (Tipo == "Cliente_Destino")
                {
                    if (!string.IsNullOrWhiteSpace(idAnterior))
                    {
                        sql2.Append("AND azdpgr_destino_cust_fkey = '" + idAnterior.Replace("'", "''") + "' ");
                    }
                    else
                    {
                        sql2.Append(" AND azdpgr_destino_cust_fkey IS NULL ");
                    }
                }

                sqlEdit = new CALTARIX.SQLEdit();
                // The WHERE text built above is passed whole, and the new key value and the two
                // stamps are added to this edit afterwards.
                sqlEdit.Edit("AZ_De_Para_BD_GR", sql2.ToString(), CALTARIX.SQLEdit.eType.SqlServer);

                // The new value is quoted and has its quotes doubled here, because CALTARIX_SQL
                // fields are written into the statement as given.
                if (Tipo == "Vendedor_Local")
                {
                    string? sqlValue = editor.EditValue?.ToString()?.Replace("'", "''");
                    // A blank choice, such as a cleared cell, stores SQL NULL. The next edit of
                    // the same field then finds the row through its IS NULL branch.
                    if (!string.IsNullOrWhiteSpace(sqlValue))
                    {
                        sqlEdit.Fd("azdpgr_local_sell_fkey", "'" + sqlValue + "'", CALTARIX.SQLEdit.eSQLEdit_DataType.CALTARIX_SQL);
                    }
                    else
                    {
                        sqlEdit.Fd("azdpgr_local_sell_fkey", "NULL", CALTARIX.SQLEdit.eSQLEdit_DataType.CALTARIX_SQL);
                    }
                }

                if (Tipo == "Vendedor_Destino")
                {
                    string? sqlValue = editor.EditValue?.ToString()?.Replace("'", "''");
                    if (!string.IsNullOrWhiteSpace(sqlValue))
                    {
                        sqlEdit.Fd("azdpgr_destino_sell_fkey", "'" + sqlValue + "'", CALTARIX.SQLEdit.eSQLEdit_DataType.CALTARIX_SQL);
                    }
                    else
                    {
                        sqlEdit.Fd("azdpgr_destino_sell_fkey", "NULL", CALTARIX.SQLEdit.eSQLEdit_DataType.CALTARIX_SQL);
                    }
                }

                if (Tipo == "Cliente_Destino")
                {
                    string? sqlValue = editor.EditValue?.ToString()?.Replace("'", "''");
                    if (!string.IsNullOrWhiteSpace(sqlValue))
                    {
                        sqlEdit.Fd("azdpgr_destino_cust_fkey", "'" + sqlValue + "'", CALTARIX.SQLEdit.eSQLEdit_DataType.CALTARIX_SQL);
                    }
                    else
                    {
                        sqlEdit.Fd("azdpgr_destino_cust_fkey", "NULL", CALTARIX.SQLEdit.eSQLEdit_DataType.CALTARIX_SQL);
                    }
                }

                // Each edit stamps the row with the current local time, written as year-month-day
                // text with a 24-hour clock, and this replaces the time written at insert.
                sqlEdit.Fd("azdpgr_data_atualizacao", (DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") ?? ""), CALTARIX.SQLEdit.eSQLEdit_DataType.Date);
                // The session ID of the current logon is written on every edit, so the row records
                // the last session that changed it.
                sqlEdit.Fd("azdpgr_sessa_id", Util.Sessao.Sessao_Atual.ID, CALTARIX.SQLEdit.eSQLEdit_DataType.Int);

                sqlEdit.CreateSQL();
                connector.Executar_Sql(sqlEdit.SQL);
                connector.Fechar();
            }
            catch (Exception ex)
            {
                connector.Fechar();
                // Failures are reported through Processar_Erro. The grid cell keeps the value that
                // was already posted, whether or not the database accepted it.
                Util.Erros.Processar_Erro(ex);
            }
        }

        //****************************************************************************************************************//

        private void Atualizar_Grid(string Tipo, string sID_Item_Selecionado)
        {
            // Usuário
            if (Tipo == "Usuario")
            {
                // Each branch marks its grid control as busy, loads the stored procedure result,
                // binds the first table, may refocus a row, and then closes the connection and
                // clears the busy mark.
                BriveVan.Componentes.Extensoes.ExtControl.CALTARIX_Trabalho_Iniciar(this.gridControl_Usuario);

                // Every reload opens a new connection on the logon database and closes it before
                // the branch ends.
                CALTARIX.ConexaoSqlClient Connector = new(Util.Logon.String_Conexao);
                CALTARIX.Stored_Procedure objStored = new("sp_uscManutencao_AZ_Usuario_Atualizar_Grid");
                Connector.Carregar_Stored_Procedure(objStored);
                // Binding a new table replaces the grid's data, so the previously focused row is
                // not kept. That is why the loop below looks the key up again.
                this.gridControl_Usuario.DataSource = objStored.Retorno_DataSet.Tables[0];

                // An empty or whitespace key skips the search, leaving whatever row the grid
                // focuses by default after binding.
                if (!string.IsNullOrWhiteSpace(sID_Item_Selecionado))
                {
                    // Indexes 0 to RowCount - 1 are used as row handles. They follow the grid's
                    // current sort and filter, so rows hidden by the auto-filter are not searched.
                    // Example: key "abc" matches a row holding "ABC".
                    for (int i = 0; i < gridView_Usuario.RowCount; i++)
                    {
                        // This selects the row again by its key, ignoring case, after the data is
                        // reloaded. An empty key skips it and leaves the default focus.
                        if (gridView_Usuario.GetRowCellValue(i, "azdpcuse_cuse_fkey").ToString().ToUpper() == sID_Item_Selecionado.ToUpper())
                        {
                            // The first match wins, so if the same key appears in more than one
                            // row, the one that comes first in the current order is focused.
                            gridView_Usuario.FocusedRowHandle = i;
                            break;
                        }
                    }
                }

                // The connection is closed before Gerenciar_Ribbon runs, so nothing after this
                // point in the branch reaches the database.
                Connector.Fechar();
                Gerenciar_Ribbon();
                BriveVan.Componentes.Extensoes.ExtControl.CALTARIX_Trabalho_Descansar(this.gridControl_Usuario);
            }

            // Funcionário
            if (Tipo == "Funcionario")
            {
                BriveVan.Componentes.Extensoes.ExtControl.CALTARIX_Trabalho_Iniciar(this.gridControl_Funcionario);

                CALTARIX.ConexaoSqlClient Connector = new(Util.Logon.String_Conexao);
                CALTARIX.Stored_Procedure objStored = new("sp_uscManutencao_AZ_Funcionario_Atualizar_Grid");
                Connector.Carregar_Stored_Procedure(objStored);
                // The employee grid binds table 0 of its procedure result in the same way and then
                // refocuses by azdpempl_empl_fkey.
                this.gridControl_Funcionario.DataSource = objStored.Retorno_DataSet.Tables[0];

                if (!string.IsNullOrWhiteSpace(sID_Item_Selecionado))
                {
                    for (int i = 0; i < gridView_Funcionario.RowCount; i++)
                    {
                        if (gridView_Funcionario.GetRowCellValue(i, "azdpempl_empl_fkey").ToString().ToUpper() == sID_Item_Selecionado.ToUpper())
                        {
                            gridView_Funcionario.FocusedRowHandle = i;
                            break;
                        }
                    }
                }

                Connector.Fechar();
                Gerenciar_Ribbon();
                BriveVan.Componentes.Extensoes.ExtControl.CALTARIX_Trabalho_Descansar(this.gridControl_Funcionario);
            }

            // Vendedor
            if (Tipo == "Vendedor")
            {
                BriveVan.Componentes.Extensoes.ExtControl.CALTARIX_Trabalho_Iniciar(this.gridControl_Vendedor);

                CALTARIX.ConexaoSqlClient Connector = new(Util.Logon.String_Conexao);
                CALTARIX.Stored_Procedure objStored = new("sp_uscManutencao_AZ_Vendedor_Atualizar_Grid");
                Connector.Carregar_Stored_Procedure(objStored);
                // The seller grid binds table 0 of sp_uscManutencao_AZ_Vendedor_Atualizar_Grid and
                // refocuses by azdpsell_sell_fkey.
                this.gridControl_Vendedor.DataSource = objStored.Retorno_DataSet.Tables[0];

                if (!string.IsNullOrWhiteSpace(sID_Item_Selecionado))
                {
                    for (int i = 0; i < gridView_Vendedor.RowCount; i++)
                    {
                        if (gridView_Vendedor.GetRowCellValue(i, "azdpsell_sell_fkey").ToString().ToUpper() == sID_Item_Selecionado.ToUpper())
                        {
                            gridView_Vendedor.FocusedRowHandle = i;
                            break;
                        }
                    }
                }

                Connector.Fechar();
                Gerenciar_Ribbon();
                BriveVan.Componentes.Extensoes.ExtControl.CALTARIX_Trabalho_Descansar(this.gridControl_Vendedor);
            }

            // Avulso
            if (Tipo == "Avulso")
            {
                BriveVan.Componentes.Extensoes.ExtControl.CALTARIX_Trabalho_Iniciar(this.gridControl_GR_Avulso);

                CALTARIX.ConexaoSqlClient Connector = new(Util.Logon.String_Conexao);
                CALTARIX.Stored_Procedure objStored = new("sp_AZ_uscManutencao_AZ_GR_Avulso_Atualizar_Grid");
                // The one-off branch checks whether the procedure returned a DataSet and at least
                // one table before binding.
                Connector.Carregar_Stored_Procedure(objStored);

                // If the procedure returns no table, an empty table with the same columns is
                // bound, so the grid columns and editors still work.
                if (objStored.Retorno_DataSet != null && objStored.Retorno_DataSet.Tables.Count > 0)
                {
                    DataTable dtResult = objStored.Retorno_DataSet.Tables[0];
                    // Table 0 is bound as it is. Its columns have to carry the azdpgr_ names that
                    // the editable-field list, the Popup handlers and Delete_Registro read.
                    this.gridControl_GR_Avulso.DataSource = objStored.Retorno_DataSet.Tables[0];
                    // RefreshDataSource makes the grid re-read the bound table, so the rows shown
                    // match the table just loaded.
                    this.gridControl_GR_Avulso.RefreshDataSource();
                }
                else
                {
                    // Only the five mapping columns are created, and as untyped columns they hold
                    // strings. That is enough for the grid columns and the lookup editors to find
                    // their fields.
                    DataTable dtVazio = new DataTable();
                    dtVazio.Columns.Add("azdpgr_bd_origem");
                    dtVazio.Columns.Add("azdpgr_bd_destino");
                    dtVazio.Columns.Add("azdpgr_local_sell_fkey");
                    dtVazio.Columns.Add("azdpgr_destino_sell_fkey");
                    dtVazio.Columns.Add("azdpgr_destino_cust_fkey");
                    this.gridControl_GR_Avulso.DataSource = dtVazio;
                }

                Connector.Fechar();
                Gerenciar_Ribbon();
                BriveVan.Componentes.Extensoes.ExtControl.CALTARIX_Trabalho_Descansar(this.gridControl_GR_Avulso);
            }
        }

        //****************************************************************************************************************//

        public void Carregar_RepositoryItemSearchLookUpEdit()
        {
            // Fills every in-cell lookup: three lists from each country database, then two union
            // lists across all five databases for the one-off grid. An exception in the country
            // queries leaves every lookup as it was, because the DataSource assignments come after
            // all of them.
            StringBuilder sql_Usr = new StringBuilder();
            StringBuilder sql_Emp = new StringBuilder();
            StringBuilder sql_Sell = new StringBuilder();

            //****************************************************************************************************************//

            string sConnectChile = Util.Logon.String_Conexao.Replace("AZ", "AZ_Chile");
            // Each country string is the logon string with every "AZ" replaced. For example, a
            // part reading Database=AZ becomes Database=AZ_Mexico. Replace changes each
            // occurrence, so the logon string must contain "AZ" only in the database name.
            string sConnectMexico = Util.Logon.String_Conexao.Replace("AZ", "AZ_Mexico");
            string sConnectCorombia = Util.Logon.String_Conexao.Replace("AZ", "AZ_Colombia");
            string sConnectPeru = Util.Logon.String_Conexao.Replace("AZ", "AZ_Peru");

            //****************************************************************************************************************//

            CALTARIX.ConexaoSqlClient connector_Chile = new CALTARIX.ConexaoSqlClient(sConnectChile);
            sql_Usr = new StringBuilder();
            sql_Emp = new StringBuilder();
            sql_Sell = new StringBuilder();

            // The queries name each database in full and rename the columns to ID and Nome, which
            // are the ValueMember and DisplayMember that Inicializar_Componentes sets on every
            // country lookup.
            sql_Usr.Append("select cuse_pkey as ID, cuse_desc as Nome from AZ_Chile.dbo.CALTARIX_User");
            sql_Emp.Append("select empl_pkey as ID, empl_desc as Nome from AZ_Chile.dbo.Employee");
            sql_Sell.Append("select sell_pkey as ID, sell_alia as Nome from AZ_Chile.dbo.seller");

            // The results are copied so each table stays with its own lookup after the connector
            // is pointed at another database.
            DataSet chilDt_CALTARIX_User = connector_Chile.Carregar_DataSet(sql_Usr.ToString()).Copy();
            // Employees for Chile come from Employee with empl_pkey as the value. That ID is what
            // azdpempl_chile ends up storing.
            DataSet chilDt_Employee = connector_Chile.Carregar_DataSet(sql_Emp.ToString()).Copy();
            DataSet chilDt_Seller = connector_Chile.Carregar_DataSet(sql_Sell.ToString()).Copy();

            //****************************************************************************************************************//
            connector_Chile = new CALTARIX.ConexaoSqlClient(sConnectPeru);
            // The connector_Chile variable is reused for Peru, Mexico and Colombia in turn, so
            // after this line it points at the Peru connection string.
            sql_Usr = new StringBuilder();
            sql_Emp = new StringBuilder();
            sql_Sell = new StringBuilder();

            sql_Usr.Append("select cuse_pkey as ID, cuse_desc as Nome from AZ_Peru.dbo.CALTARIX_User");
            sql_Emp.Append("select empl_pkey as ID, empl_desc as Nome from AZ_Peru.dbo.Employee");
            sql_Sell.Append("select sell_pkey as ID, sell_alia as Nome from AZ_Peru.dbo.seller");

            // The Peru results are copied in the same way, so each DataSet stays independent of
            // later loads on the reused connector.
            DataSet peruDt_CALTARIX_User = connector_Chile.Carregar_DataSet(sql_Usr.ToString()).Copy();
            DataSet peruDt_Employee = connector_Chile.Carregar_DataSet(sql_Emp.ToString()).Copy();
            DataSet peruDt_Seller = connector_Chile.Carregar_DataSet(sql_Sell.ToString()).Copy();

            //****************************************************************************************************************//

            connector_Chile = new CALTARIX.ConexaoSqlClient(sConnectMexico);
            sql_Usr = new StringBuilder();
            sql_Emp = new StringBuilder();
            sql_Sell = new StringBuilder();

            sql_Usr.Append("select cuse_pkey as ID, cuse_desc as Nome from AZ_Mexico.dbo.CALTARIX_User");
            sql_Emp.Append("select empl_pkey as ID, empl_desc as Nome from AZ_Mexico.dbo.Employee");
            sql_Sell.Append("select sell_pkey as ID, sell_alia as Nome from AZ_Mexico.dbo.seller");

            // Employees are loaded before users here, unlike Chile and Peru. Only the variable
            // names tie each table to its lookup.
            DataSet mexcDt_Employee = connector_Chile.Carregar_DataSet(sql_Emp.ToString()).Copy();
            DataSet mexcDt_CALTARIX_User = connector_Chile.Carregar_DataSet(sql_Usr.ToString()).Copy();
            DataSet mexcDt_Seller = connector_Chile.Carregar_DataSet(sql_Sell.ToString()).Copy();

            //****************************************************************************************************************//

            connector_Chile = new CALTARIX.ConexaoSqlClient(sConnectCorombia);
            sql_Usr = new StringBuilder();
            sql_Emp = new StringBuilder();
            sql_Sell = new StringBuilder();

            sql_Usr.Append("select cuse_pkey as ID, cuse_desc as Nome from AZ_Colombia.dbo.CALTARIX_User");
            sql_Emp.Append("select empl_pkey as ID, empl_desc as Nome from AZ_Colombia.dbo.Employee");
            sql_Sell.Append("select sell_pkey as ID, sell_alia as Nome from AZ_Colombia.dbo.seller");

            DataSet colDt_Employee = connector_Chile.Carregar_DataSet(sql_Emp.ToString()).Copy();
            DataSet colDt_CALTARIX_User = connector_Chile.Carregar_DataSet(sql_Usr.ToString()).Copy();
            DataSet colDt_Seller = connector_Chile.Carregar_DataSet(sql_Sell.ToString()).Copy();

            //****************************************************************************************************************//

            // Usuario
            this.repositoryItemSearchLookUpEdit_Usuario_Chile.DataSource = chilDt_CALTARIX_User.Tables[0];
            // Each country lookup gets table 0 of its own DataSet, so none of the twelve lookups
            // share rows with another.
            this.repositoryItemSearchLookUpEdit_Usuario_Peru.DataSource = peruDt_CALTARIX_User.Tables[0];
            this.repositoryItemSearchLookUpEdit_Usuario_Mexico.DataSource = mexcDt_CALTARIX_User.Tables[0];
            this.repositoryItemSearchLookUpEdit_Usuario_Colombia.DataSource = colDt_CALTARIX_User.Tables[0];

            // Funcionario
            this.repositoryItemSearchLookUpEdit_Funcionario_Chile.DataSource = chilDt_Employee.Tables[0];
            this.repositoryItemSearchLookUpEdit_Funcionario_Peru.DataSource = peruDt_Employee.Tables[0];
            this.repositoryItemSearchLookUpEdit_Funcionario_Mexico.DataSource = mexcDt_Employee.Tables[0];
            this.repositoryItemSearchLookUpEdit_Funcionario_Colombia.DataSource = colDt_Employee.Tables[0];

            // Vendedor
            this.repositoryItemSearchLookUpEdit_Vendedor_Peru.DataSource = peruDt_Seller.Tables[0];
            // The order of the seller assignments does not matter, because each lookup receives a
            // separate table.
            this.repositoryItemSearchLookUpEdit_Vendedor_Chile.DataSource = chilDt_Seller.Tables[0];
            this.repositoryItemSearchLookUpEdit_Vendedor_Mexico.DataSource = mexcDt_Seller.Tables[0];
            this.repositoryItemSearchLookUpEdit_Vendedor_Colombia.DataSource = colDt_Seller.Tables[0];

            //****************************************************************************************************************//

            // GR_Avulso
            StringBuilder sql_GR_Vendedor = new StringBuilder();
            // Each ID has the form "database|key", for example 'AZ_Chile|' + 15 gives
            // "AZ_Chile|15", so keys from different databases cannot collide in one list. Banco
            // holds the bare database name used by the popup filter.
            sql_GR_Vendedor.Append("SELECT 'AZ' AS Banco, 'AZ|' + CAST(sell_pkey AS VARCHAR) AS  ID, sell_alia as Nome from AZ.dbo.Seller ");
            // UNION ALL keeps every row, including sellers with the same name in different
            // databases. Their ID values still differ through the database prefix.
            sql_GR_Vendedor.Append("UNION ALL ");
            sql_GR_Vendedor.Append("SELECT 'AZ_Chile' AS Banco, 'AZ_Chile|' + CAST(sell_pkey AS VARCHAR) AS ID, sell_alia as Nome from AZ_Chile.dbo.Seller ");
            sql_GR_Vendedor.Append("UNION ALL ");
            sql_GR_Vendedor.Append("SELECT 'AZ_Colombia' AS Banco, 'AZ_Colombia|' + CAST(sell_pkey AS VARCHAR) AS ID, sell_alia as Nome from AZ_Colombia.dbo.Seller ");
            sql_GR_Vendedor.Append("UNION ALL ");
            sql_GR_Vendedor.Append("SELECT 'AZ_Mexico' AS Banco,'AZ_Mexico|' + CAST(sell_pkey AS VARCHAR) AS ID, sell_alia as Nome from AZ_Mexico.dbo.Seller ");
            sql_GR_Vendedor.Append("UNION ALL ");
            sql_GR_Vendedor.Append("SELECT 'AZ_Peru' AS Banco, 'AZ_Peru|' + CAST(sell_pkey AS VARCHAR) AS ID, sell_alia as Nome from AZ_Peru.dbo.Seller ");
            sql_GR_Vendedor.Append("ORDER BY Banco, sell_alia ");

            // This reuses the connector that was last pointed at the Colombia string. The query
            // names every database in full, so it does not depend on which database that
            // connection opens.
            DataSet GR_Avulso_Vendedor = connector_Chile.Carregar_DataSet(sql_GR_Vendedor.ToString()).Copy();

            // Both one-off seller lookups receive the same DataTable instance. Setting one
            // lookup's DataSource to null in a Popup handler leaves the other still bound.
            this.repositoryItemSearchLookUpEdit_Avulso_Vendedor_Local.DataSource = GR_Avulso_Vendedor.Tables[0];
            // Because the table is shared, the destination seller popup finds a DataSource already
            // loaded by the local one and skips its own load.
            this.repositoryItemSearchLookUpEdit_Avulso_Vendedor_Destino.DataSource = GR_Avulso_Vendedor.Tables[0];

            //****************************************************************************************************************//

            StringBuilder sql_GR_Client = new StringBuilder();
            // Customers follow the same database|key scheme, using cust_pkey and cust_desc.
            // Example: customer 42 in AZ_Peru gets ID AZ_Peru|42 and Banco AZ_Peru.
            sql_GR_Client.Append("SELECT 'AZ' AS Banco, 'AZ|' + CAST(cust_pkey AS VARCHAR) AS ID, cust_desc as Nome from AZ.dbo.Customer ");
            sql_GR_Client.Append("UNION ALL ");
            sql_GR_Client.Append("SELECT 'AZ_Chile' AS Banco, 'AZ_Chile|' + CAST(cust_pkey AS VARCHAR) AS ID, cust_desc as Nome from AZ_Chile.dbo.Customer ");
            sql_GR_Client.Append("UNION ALL ");
            sql_GR_Client.Append("SELECT 'AZ_Colombia' AS Banco, 'AZ_Colombia|' + CAST(cust_pkey AS VARCHAR) AS ID, cust_desc as Nome from AZ_Colombia.dbo.Customer ");
            sql_GR_Client.Append("UNION ALL ");
            sql_GR_Client.Append("SELECT 'AZ_Mexico' AS Banco, 'AZ_Mexico|' + CAST(cust_pkey AS VARCHAR) AS ID, cust_desc as Nome from AZ_Mexico.dbo.Customer ");
            sql_GR_Client.Append("UNION ALL ");
            sql_GR_Client.Append("SELECT 'AZ_Peru' AS Banco, 'AZ_Peru|' + CAST(cust_pkey AS VARCHAR) AS ID, cust_desc as Nome from AZ_Peru.dbo.Customer ");
            sql_GR_Client.Append("ORDER BY Banco, cust_desc ");

            // The customer query names every database in full, so it runs on the reused connection
            // just like the seller union.
            DataSet GR_Avulso_Cliente = connector_Chile.Carregar_DataSet(sql_GR_Client.ToString()).Copy();

            // Only the destination customer lookup uses this table, since one-off rows hold no
            // origin customer.
            this.repositoryItemSearchLookUpEdit_Avulso_Cliente_Destino.DataSource = GR_Avulso_Cliente.Tables[0];

            // Fechar is called on the connection last assigned to connector_Chile, which is the
            // Colombia string.
            connector_Chile.Fechar();
        }

        //****************************************************************************************************************//

        private void Gerenciar_Ribbon()
        {
            try
            {
            }
            catch { }
        }

        //****************************************************************************************************************//

        public void Criar_Ribbon(DevExpress.XtraBars.Ribbon.RibbonPage objRibbonPage)
        {
            // Keeps the page's ribbon in myRibbonControl, then adds a Principal group and a Fechar
            // group to the given page, each tagged "##".
            myRibbonControl = objRibbonPage.Ribbon;

            // The Principal group is created through the ExtRibbonPage extension, and the Fechar
            // group through Funcoes_RibbonControl.Criar_Grupo.
            DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_Principal = BriveVan.Componentes.Extensoes.ExtRibbonPage.CALTARIX_Criar_Grupo(objRibbonPage, "Principal", "ribbonPageGroup_Principal");
            ribbonPageGroup_Principal.Tag = "##";

            DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_Fechar = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Fechar", "ribbonPageGroup_Fechar");
            ribbonPageGroup_Fechar.Tag = "##";

            #region objBotao_Fechar

            // The close button is created through the CALTARIX_Criar_Botao_Fechar extension on the
            // Fechar group, with the three arguments passed as given.
            DevExpress.XtraBars.BarButtonItem objBotao_Fechar = ribbonPageGroup_Fechar.CALTARIX_Criar_Botao_Fechar(null, true, false);
            // Clicking it closes the form that hosts this control. ParentForm is null when the
            // control is not placed on a form, so the control must be hosted on one.
            objBotao_Fechar.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(delegate (object sender, DevExpress.XtraBars.ItemClickEventArgs e) { ParentForm.Close(); });

            #endregion
        }

        //****************************************************************************************************************//

        private void ObjBotao_Qualquer_ItemClick(object? sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Reloads only the one-off grid, with no row to refocus.
            Atualizar_Grid("Avulso", string.Empty);
        }
        
        //****************************************************************************************************************//

        private void ObjBotao_Detalhes_ItemClick(object? sender, DevExpress.XtraBars.ItemClickEventArgs? e)
        {
        }

        //****************************************************************************************************************//

        private void ObjBotao_Novo_ItemClick(object? sender, DevExpress.XtraBars.ItemClickEventArgs? e)
        {
        }

        //****************************************************************************************************************//

        public void Carregar_Usuarios()
        {
            // Fills the three top search boxes from the logon database over one connection, which
            // is closed and released at the end.
            CALTARIX.ConexaoSqlClient connector = new(Util.Logon.String_Conexao);

            StringBuilder sql_Usr = new StringBuilder();
            StringBuilder sql_Emp = new StringBuilder();
            StringBuilder sql_Sell = new StringBuilder();
            DataSet ds_User = new DataSet();
            DataSet ds_Emp = new DataSet();
            DataSet ds_Sel = new DataSet();

            // select * loads every column of each table. The _SearchLookUpEdit helpers decide
            // which of these columns each box shows and uses as its value.
            sql_Usr.Append("select * from caltarix_User");
            sql_Emp.Append("select * from Employee");
            sql_Sell.Append("select * from Seller");

            // Each DataSet is returned by Carregar_DataSet, which replaces the empty DataSets
            // created above.
            ds_User = connector.Carregar_DataSet(sql_Usr.ToString());
            ds_Emp = connector.Carregar_DataSet(sql_Emp.ToString());
            ds_Sel = connector.Carregar_DataSet(sql_Sell.ToString());

            // These repeat the same three SELECTs after loading them; the DataSets above are the
            // ones used.
            connector.Executar_Sql(sql_Usr.ToString());
            connector.Executar_Sql(sql_Emp.ToString());
            connector.Executar_Sql(sql_Sell.ToString());

            // Each helper receives the connector, its search box and the loaded table. The box's
            // EditValue later becomes the key that Inserir_Registro stores and that Atualizar_Grid
            // refocuses.
            _SearchLookUpEdit.Carregar_Usuarios(connector, searchLookUpEdit_Usuarios, ds_User.Tables[0]);
            _SearchLookUpEdit.Carregar_Funcionario(connector, searchLookUpEdit_Funcionario, ds_Emp.Tables[0]);
            _SearchLookUpEdit.Carregar_Vendedor(connector, searchLookUpEdit_Vendedor, ds_Sel.Tables[0]);

            // The connection is closed only after the three helpers have run, because they receive
            // the connector as an argument.
            connector.Fechar();
            connector = null;
        }
    }
}
