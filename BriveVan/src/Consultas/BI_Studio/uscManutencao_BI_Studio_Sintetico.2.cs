/*
 * Lists dashboards from a stored procedure in a read-only grid and drives a ribbon of actions on
 * the focused row: new, details, delete, designer, export, import, access rights and close. The
 * host must call Criar_Ribbon before Carregar, because myRibbonControl is set only there and every
 * ribbon lookup goes through it. Carregar sets up the grid and its icon editor once, then reloads
 * the data. Gerenciar_Ribbon recomputes which buttons are enabled after every focus, selection or
 * filter change and after each reload. Most actions check a permission before opening a form or
 * touching the database, and then reload the grid, trying to keep the same dashb_id focused.
 */
using System;
using System.ComponentModel;
using CALTARIX.Extensions;
using BriveVan.Componentes.Extensoes;
using DevExpress.Utils;
using DevExpress.Utils.Svg;

namespace BriveVan.Consultas.BI_Studio
{
    [ToolboxItem(false)]
    public partial class uscManutencao_BI_Studio_Sintetico : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Each value is used both as the index of an image in the ImageList and as the value of an
        /// image combo item. An Origem value of 0 shows the first image added in
        /// Inicializar_Componentes and 1 shows the second, so the member order must match the order
        /// the images are added.
        /// </summary>
        private enum eImageIndex
        {
            Usuario,
            Sistema
        }

        public uscManutencao_BI_Studio_Sintetico()
        {
            InitializeComponent();

            // Double-click follows the same rule as the Designer button: it does nothing unless
            // that button is currently enabled. It passes null event args, which
            // ObjBotao_Designer_ItemClick never reads.
            gridView_Sintetico.DoubleClick += (s, ee) => { if (!myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Designer").Enabled) return; ObjBotao_Designer_ItemClick(s, null); };

            // These three events keep the enabled state of the ribbon buttons in step with
            // whatever rows the grid currently exposes.
            gridView_Sintetico.FocusedRowChanged += (s, e) => { Gerenciar_Ribbon(); };
            gridView_Sintetico.SelectionChanged += (s, e) => { Gerenciar_Ribbon(); };
            gridView_Sintetico.ColumnFilterChanged += (s, e) => { Gerenciar_Ribbon(); };
        }

        #region Propriedades
        private DevExpress.XtraBars.Ribbon.RibbonControl myRibbonControl;
        /// <summary>
        /// Guards the one-time setup in Carregar and is set only after the first load has run, so
        /// later Carregar calls only refresh the data.
        /// </summary>
        private bool myCarregado = false;
        #endregion

        #region Sistema
        private void Inicializar_Componentes()
        {
            // Grid appearance is applied through the shared extension, which keeps the grid
            // read-only with the auto filter row and the search panel shown.
            BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos objAtributos = new BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos() // Atributos padrões para o grid
            {
                Editavel = DefaultBoolean.False,
                Quebrar_Linha_Header = DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DefaultBoolean.True,
                Exibir_Indicador_Registro = DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DefaultBoolean.True,
                Exibir_Linhas_Verticais = DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DefaultBoolean.True,
                Exibir_Rodape = DefaultBoolean.False,
                Exibir_Painel_Agrupamento = DefaultBoolean.False,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = true
            };
            BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Ajustar_UI(gridView_Sintetico, objAtributos);

            
            System.Windows.Forms.ImageList objImageList = new System.Windows.Forms.ImageList();
            // The two images are added in eImageIndex order. The second is built with the first
            // image passed as its first argument.
            objImageList.Images.Add(BriveVan.Componentes.Extensoes.ExtImage.CALTARIX_FromSVG(CALTARIX.Resources.Icones_16.Vazio, CALTARIX.Resources.Packs._148705_Essential_Collection_SVG._148705_user_3, 16, 16));
            objImageList.Images.Add(BriveVan.Componentes.Extensoes.ExtImage.CALTARIX_FromSVG(objImageList.Images[0], CALTARIX.Resources.Icones_SVG.SYS_Default, 16, 16));

            // The editor maps a raw Origem value to the icon and text of the item whose value
            // matches. The two item values are taken from eImageIndex so that they line up with
            // the ImageList.
            DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox objImageCombobox = gridControl_Sintetico.RepositoryItems.Add("ImageComboBoxEdit") as DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox;
            objImageCombobox.SmallImages = objImageList;
            objImageCombobox.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Dashboard de Usuário", (int)eImageIndex.Usuario, (int)eImageIndex.Usuario));
            objImageCombobox.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Dashboard de Sistema", (int)eImageIndex.Sistema, (int)eImageIndex.Sistema));
            objImageCombobox.GlyphAlignment = HorzAlignment.Center;

            gridView_Sintetico.Columns["Origem"].ColumnEdit = objImageCombobox;
            gridControl_Sintetico.RepositoryItems.Add(objImageCombobox);

            // Sets the initial button state, before any data is bound.
            Gerenciar_Ribbon();
        }
        public void Carregar()
        {
            // Setup runs only on the first call. Every call reloads the grid.
            if (!myCarregado) Inicializar_Componentes();

            Atualizar_Grid();

            myCarregado = true;
        }
        private void Atualizar_Grid()
        {
            // An empty ID makes the overload capture the currently focused dashb_id itself.
            Atualizar_Grid(string.Empty);
        }
        /// <summary>
        /// Refreshes the grid and restores focus. When no ID is given, it reads the focused row's
        /// dashb_id before binding the new table, searches the new rows for it with a
        /// case-insensitive match, and focuses the first row that matches. For example, if ID 12
        /// was focused and appears at row handle 3 after the reload, handle 3 gets focus. If the ID
        /// is not found, focus stays wherever the grid puts it.
        /// </summary>
        private void Atualizar_Grid(string sID_Item_Selecionado)
        {
            Util.Trabalho.Iniciar();
            CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_uscManutencao_BI_Studio_Sintetico_Atualizar_Grid");
            // The procedure's result set is read from Retorno_DataSet further down, where the
            // first table becomes the grid's data source.
            objConexao.Carregar_Stored_Procedure(objSP);

            if (sID_Item_Selecionado.IsNullOrWhiteSpace())
            {
                if (gridView_Sintetico.FocusedRowHandle >= 0)
                {
                    // A missing or null cell value makes ToString throw. In that case the ID falls
                    // back to empty, which skips the focus restore.
                    try
                    {
                        sID_Item_Selecionado = gridView_Sintetico.GetFocusedRowCellValue("dashb_id").ToString();
                    }
                    catch
                    {
                        sID_Item_Selecionado = string.Empty;
                    }
                }
            }

            gridControl_Sintetico.DataSource = objSP.Retorno_DataSet.Tables[0];

            #region Pos Atualizacao
            if (!string.IsNullOrWhiteSpace(sID_Item_Selecionado))
            {
                // Walks the row handles from 0 to RowCount - 1, so only rows the view currently
                // shows, after filtering, can regain focus.
                for (int i = 0; i < gridView_Sintetico.RowCount; i++)
                {
                    if (gridView_Sintetico.GetRowCellValue(i, "dashb_id").ToString().ToUpper() == sID_Item_Selecionado.ToUpper())
                    {
                        gridView_Sintetico.FocusedRowHandle = i;
                        break;
                    }
                }
            }

            // The connection is closed only after the table has been taken from the procedure
            // result.
            objConexao.Fechar();

            Gerenciar_Ribbon();

            // Iniciar and Descansar bracket the whole refresh and must stay paired.
            Util.Trabalho.Descansar();
            #endregion
        }

        private void Gerenciar_Ribbon()
        {
            try
            {
                // Buttons are driven by the dashb_sys_id values that the extension returns for the
                // grid. Designer and Excluir need exactly one value equal to "0". Exportar needs
                // exactly one value of any kind. Importar is always on. With one value "0", all
                // four are enabled. With one value "7", only Exportar and Importar are enabled.
                // With two values, only Importar is enabled.
                System.Collections.Generic.List<string> arrLinhas = gridView_Sintetico.CALTARIX_Pegar_Chaves("dashb_sys_id", false);

                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Designer").Enabled = arrLinhas.Count == 1 && arrLinhas[0] == "0";
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Exportar").Enabled = arrLinhas.Count == 1;
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Importar").Enabled = true;
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Excluir").Enabled = arrLinhas.Count == 1 && arrLinhas[0] == "0";
            }
            catch
            {
                // Any failure while reading the keys or finding a button leaves only Importar
                // enabled.
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Designer").Enabled = false;
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Exportar").Enabled = false;
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Importar").Enabled = true;
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Excluir").Enabled = false;
            }
        }
        /// <summary>
        /// Builds the ribbon groups and binds each button to its handler. The names given to the
        /// Designer, Export and Import buttons are the exact strings Gerenciar_Ribbon and the
        /// double-click handler search for, so renaming one here silently breaks that lookup.
        /// </summary>
        public void Criar_Ribbon(DevExpress.XtraBars.Ribbon.RibbonPage objRibbonPage)
        {
            myRibbonControl = objRibbonPage.Ribbon;

            DevExpress.XtraBars.Ribbon.RibbonPageGroup objRibbonGroup;

            objRibbonGroup = objRibbonPage.CALTARIX_Criar_Grupo("Principal", "ribbonPageGroup_Principal");
            objRibbonGroup.Tag = "##";

            DevExpress.XtraBars.BarButtonItem objBotao_Novo = objRibbonGroup.CALTARIX_Criar_Botao_Novo();
            objBotao_Novo.ItemClick += ObjBotao_Novo_ItemClick;

            DevExpress.XtraBars.BarButtonItem objBotao_Detalhar = objRibbonGroup.CALTARIX_Criar_Botao_Detalhes();
            objBotao_Detalhar.ItemClick += ObjBotao_Detalhar_ItemClick;

            DevExpress.XtraBars.BarButtonItem objBotao_Excluir = objRibbonGroup.CALTARIX_Criar_Botao_Excluir();
            objBotao_Excluir.ItemClick += ObjBotao_Excluir_ItemClick;



            objRibbonGroup = objRibbonPage.CALTARIX_Criar_Grupo("Dashboard", "ribbonPageGroup_Principal");
            objRibbonGroup.Tag = "##";

            DevExpress.XtraBars.BarButtonItem objBotao_Designer = objRibbonGroup.CALTARIX_Criar_Botao("Editar no BI Studio", "barButtonItem_Designer", CALTARIX.Resources.Icones_Chart_SVG._5980347_analysis_bar_chart_data_graph_icon);
            objBotao_Designer.ItemClick += ObjBotao_Designer_ItemClick;

            DevExpress.XtraBars.BarButtonItem objBotao_Compartilhar = objRibbonGroup.CALTARIX_Criar_Botao("Exportar", "barButtonItem_Exportar", CALTARIX.Resources.Icones_SVG.Compartilhar_1);
            objBotao_Compartilhar.ItemClick += ObjBotao_Compartilhar_ItemClick;

            DevExpress.XtraBars.BarButtonItem objBotao_Importar = objRibbonGroup.CALTARIX_Criar_Botao("Importar", "barButtonItem_Importar", CALTARIX.Resources.Icones_SVG.Importar_1);
            objBotao_Importar.ItemClick += ObjBotao_Importar_ItemClick;



            objRibbonGroup = objRibbonPage.CALTARIX_Criar_Grupo("Segurança", "ribbonPageGroup_Seguranca");
            objRibbonGroup.Tag = "##";

            // The icon comes from the "bo_user" entry added to svgImageCollection in
            // InitializeComponent.
            DevExpress.XtraBars.BarButtonItem objBotao_Direitos = objRibbonGroup.CALTARIX_Criar_Botao("Administrar Acessos", "barButtonItem_Direitos", svgImageCollection["bo_user"]);
            objBotao_Direitos.ItemClick += ObjBotao_Direitos_ItemClick;



            ////////////////// Fechar

            DevExpress.XtraBars.Ribbon.RibbonPageGroup objRibbonGroup_Fechar = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Fechar", "ribbonPageGroup_Fechar");
            objRibbonGroup_Fechar.Tag = "##";

            DevExpress.XtraBars.BarButtonItem objBotao_Fechar = objRibbonGroup_Fechar.CALTARIX_Criar_Botao_Fechar();
            // Closes the form that hosts this control.
            objBotao_Fechar.ItemClick += (e, s) => { ParentForm.Close(); };
        }
        #endregion

        #region Eventos Ribbon Bar Buttons
        /// <summary>
        /// Opens the edit dialog for the focused dashboard with only its ID set. On OK the grid
        /// reloads, and because no ID is passed, the same row is refocused.
        /// </summary>
        private void ObjBotao_Detalhar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (gridView_Sintetico.FocusedRowHandle < 0) return;

            BriveVan.Consultas.BI_Studio.frmBI_Studio_Alterar objFormulario = new BriveVan.Consultas.BI_Studio.frmBI_Studio_Alterar();

            objFormulario.Carregar(new BriveVan.Objetos.clsDashboard(null) { ID = gridView_Sintetico.GetFocusedRowCellValue("dashb_id").ToString().CALTARIX_ToInt32() });

            if (objFormulario.ShowDialog() == System.Windows.Forms.DialogResult.OK) Atualizar_Grid();
        }

        /// <summary>
        /// Opens the access-rights form for the focused dashboard after the DRTV_BISTUDIO_DIREITOS
        /// edit permission is granted. The form is modal, and the grid is not reloaded afterwards.
        /// </summary>
        private void ObjBotao_Direitos_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (gridView_Sintetico.FocusedRowHandle < 0) return;

            string sID = gridView_Sintetico.GetFocusedRowCellValue("dashb_id").ToString();
            string sNome = gridView_Sintetico.GetFocusedRowCellValue("dashb_nome").ToString();

            BriveVan._Util.Seguranca.clsRestricoes objRestricoes = new BriveVan._Util.Seguranca.clsRestricoes();
            objRestricoes.Adicionar(BriveVan._Util.Seguranca.clsRestricoes.eTipo_Informativo.Permissao_Para_Edicao, "DRTV_BISTUDIO_DIREITOS");

            // The dashboard ID is passed as both keys. The caller label is built by reflection as
            // the full type name plus ".ObjBotao_Direitos_ItemClick()", and the description
            // carries the dashboard name.
            if (objRestricoes.Validar(sID, sID, GetType().FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "()", "BI Studio - Dashboard: [" + sNome + "]"))
            {
                frmBI_Studio_Direitos formulario = new frmBI_Studio_Direitos();

                formulario.ID = sID.CALTARIX_ToInt32();
                formulario.Carregar();
                formulario.ShowDialog();
            }
        }
        /// <summary>
        /// Imports a dashboard file after the creation permission is granted. Cancelling the file
        /// dialog or the name prompt aborts with no database work. Importar returns an exception
        /// object instead of throwing it, so the grid is reloaded only when that object is null.
        /// </summary>
        private void ObjBotao_Importar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            BriveVan._Util.Seguranca.clsRestricoes objRestricoes = new BriveVan._Util.Seguranca.clsRestricoes();
            objRestricoes.Adicionar(BriveVan._Util.Seguranca.clsRestricoes.eTipo_Informativo.Permissao_Para_Criacao, "DRTV_BISTUDIO_NOVO");

            if (!objRestricoes.Validar(string.Empty, string.Empty, GetType().FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "()", "BI Studio - Dashboard: Importar Dashboard")) return;

            this.xtraOpenFileDialog.FileName = string.Empty;
            this.xtraOpenFileDialog.Filter = "Arquivo CALTARIX Dashboard (.cpddashboard)|*.cpddashboard|All Files (*.*)|*.*";
            this.xtraOpenFileDialog.FilterIndex = 0;
            this.xtraOpenFileDialog.CheckFileExists = true;
            this.xtraOpenFileDialog.CheckPathExists = true;

            if (this.xtraOpenFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.Cancel) return;

            BriveVan.Componentes.CALTARIXFormularios.CALTARIXFormularios objFormularios = new BriveVan.Componentes.CALTARIXFormularios.CALTARIXFormularios();
            string sEster = string.Empty;
            // The typed name comes back through ref sEster. A false return means the prompt was
            // cancelled. Leaving the name empty keeps the name stored in the file.
            if (!objFormularios.CALTARIX_Exibir_Janela_TextEdit("Nome do Dashboard", "Informe com qual nome o dashboard importado deverá aparecer no sistema (vazio para manter o mesmo)", false, ref sEster, false)) return;

            Util.Trabalho.Iniciar();
            CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            BriveVan.Objetos.clsDashboard objDashboard = new BriveVan.Objetos.clsDashboard(Util.Sessao.Sessao_Atual, objConexao);

            var ee = objDashboard.Importar(this.xtraOpenFileDialog.FileName, sEster);
            objConexao.Fechar();
            Util.Trabalho.Descansar();

            if (ee != null)
                Util.Erros.Processar_Erro(ee);
            else
                Atualizar_Grid();
        }
        /// <summary>
        /// Exports the focused dashboard into the chosen folder. Exportar returns an exception
        /// object or null, and the success message is shown only when it is null.
        /// </summary>
        private void ObjBotao_Compartilhar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (gridView_Sintetico.FocusedRowHandle < 0) return;

            this.xtraFolderBrowserDialog.DialogStyle = DevExpress.Utils.CommonDialogs.FolderBrowserDialogStyle.Wide;

            if (this.xtraFolderBrowserDialog.ShowDialog() == System.Windows.Forms.DialogResult.Cancel) return;
            Util.Trabalho.Iniciar();
            CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            BriveVan.Objetos.clsDashboard objDashboard = new BriveVan.Objetos.clsDashboard(Util.Sessao.Sessao_Atual, objConexao);

            objDashboard.ID = Convert.ToInt32(gridView_Sintetico.GetFocusedRowCellValue("dashb_id"));

            // ID 42 gives a name of "DASBOARD_ID_42_" followed by the current local time formatted
            // as yyyy_MM_dd_HHmmss.
            string sNomeArquivo = $"DASBOARD_ID_{objDashboard.ID}_{DateTime.Now.ToString("yyyy_MM_dd_HHmmss")}";

            var ee = objDashboard.Exportar(this.xtraFolderBrowserDialog.SelectedPath, sNomeArquivo);
            objConexao.Fechar();

            Util.Trabalho.Descansar();

            if (ee == null)
                Util.Mensagem.Exibir_Informacao($"Arquivo [{sNomeArquivo}] gerado em [{this.xtraFolderBrowserDialog.SelectedPath}] com sucesso.");
            else
                Util.Erros.Processar_Erro(ee);
        }
        /// <summary>
        /// Deletes the focused dashboard. The confirmation is asked first, then the
        /// DRTV_BISTUDIO_EXCLUIR permission is checked, so a refused permission shows only after
        /// the user has confirmed.
        /// </summary>
        private void ObjBotao_Excluir_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (gridView_Sintetico.FocusedRowHandle < 0) return;

            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao_Exclusao() == System.Windows.Forms.DialogResult.No) return;

            string sID = gridView_Sintetico.GetFocusedRowCellValue("dashb_id").ToString();
            string sNome = gridView_Sintetico.GetFocusedRowCellValue("dashb_nome").ToString();

            BriveVan._Util.Seguranca.clsRestricoes objRestricoes = new BriveVan._Util.Seguranca.clsRestricoes();
            objRestricoes.Adicionar(BriveVan._Util.Seguranca.clsRestricoes.eTipo_Informativo.Permissao_Para_Exclusao, "DRTV_BISTUDIO_EXCLUIR");

            if (!objRestricoes.Validar(sID, sID, GetType().FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "()", "BI Studio - Dashboard: [" + sNome + "]")) return;

            Util.Trabalho.Iniciar();
            CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            BriveVan.Objetos.clsDashboard objDashboard = new BriveVan.Objetos.clsDashboard(Util.Sessao.Sessao_Atual, objConexao);

            objDashboard.ID = sID.CALTARIX_ToInt32();

            // Excluir reports failure by throwing. Because the reload sits inside the try, the
            // grid refreshes only after a successful delete, and the deleted ID is then not found,
            // so focus is not restored.
            try
            {
                objDashboard.Excluir();
                Atualizar_Grid();
            }
            catch (Exception ee)
            {
                // Leaves the working state before the error is shown.
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(ee);
            }

            objConexao.Fechar();
            Util.Trabalho.Descansar();
        }
        /// <summary>
        /// Opens the BI Studio designer for the focused dashboard after the edit permission is
        /// granted. The form is shown modelessly, so the grid is not reloaded when it closes.
        /// Iniciar and Descansar cover only the form's load.
        /// </summary>
        private void ObjBotao_Designer_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (gridView_Sintetico.FocusedRowHandle < 0) return;

            string sID = gridView_Sintetico.GetFocusedRowCellValue("dashb_id").ToString();
            string sNome = gridView_Sintetico.GetFocusedRowCellValue("dashb_nome").ToString();

            BriveVan._Util.Seguranca.clsRestricoes objRestricoes = new BriveVan._Util.Seguranca.clsRestricoes();
            objRestricoes.Adicionar(BriveVan._Util.Seguranca.clsRestricoes.eTipo_Informativo.Permissao_Para_Edicao, "DRTV_BISTUDIO_EDITAR");

            if (!objRestricoes.Validar(sID, sID, GetType().FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "()", "BI Studio - Dashboard: [" + sNome + "]")) return;

            Util.Trabalho.Iniciar();
            frmBI_Studio formulario = new frmBI_Studio();

            formulario.ID = sID.CALTARIX_ToInt32();
            formulario.Carregar();

            Util.Trabalho.Descansar();
            formulario.Show();
        }
        /// <summary>
        /// Opens the new-dashboard dialog after the creation permission is granted. The grid
        /// reloads once the dialog closes, whatever its result.
        /// </summary>
        private void ObjBotao_Novo_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            BriveVan._Util.Seguranca.clsRestricoes objRestricoes = new BriveVan._Util.Seguranca.clsRestricoes();
            objRestricoes.Adicionar(BriveVan._Util.Seguranca.clsRestricoes.eTipo_Informativo.Permissao_Para_Criacao, "DRTV_BISTUDIO_NOVO");

            if (!objRestricoes.Validar(string.Empty, string.Empty, GetType().FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "()", "BI Studio - Dashboard: Importar Dashboard")) return;

            frmBI_Studio_Novo formulario = new frmBI_Studio_Novo();

            formulario.ShowDialog();
            Atualizar_Grid();
        }
        #endregion
    }
}
