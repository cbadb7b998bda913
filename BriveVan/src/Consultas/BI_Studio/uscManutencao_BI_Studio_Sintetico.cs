/*
 * A WinForms user control lists BI Studio dashboards from a stored procedure in a DevExpress grid
 * and connects ribbon buttons for create, details, designer editing, export, import, delete and
 * access rights. The host must call Criar_Ribbon before Carregar or any grid event, because
 * Gerenciar_Ribbon and the double-click handler look up buttons through myRibbonControl, and even
 * its catch branch dereferences it. Permission-checked actions first validate through
 * clsRestricoes, then open their own connection, bracket the work with
 * Util.Trabalho.Iniciar/Descansar and, after a change, reload the grid, keeping focus on the same
 * dashb_id when it is still present.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using CALTARIX.Extensions;
using BriveVan.Objetos;
using static CALTARIX.Winforms.Util;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors.Repository;
using CALTARIX.Exceptions;
using BriveVan._Util.Seguranca;
using System.Reflection;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.CALTARIXFormularios;
using BriveVan.Componentes;

namespace BriveVan.Consultas.BI_Studio
{
    [ToolboxItem(false)]
    public partial class uscManutencao_BI_Studio_Sintetico : UserControl
    {
        /// <summary>
        /// Supplies the image indices for the Origem editor, so the order must match the order
        /// images are added in Inicializar_Componentes: Usuario is 0 and Sistema is 1.
        /// </summary>
        private enum eImageIndex
        {
            Usuario,
            Sistema
        }

        #region Variáveis

        /// <summary>
        /// Ribbon of the page passed to Criar_Ribbon; each enable/disable and the double-click
        /// check find buttons in it by name, so it is null until Criar_Ribbon runs.
        /// </summary>
        private RibbonControl myRibbonControl = null;
        /// <summary>
        /// Set after the first Carregar so the grid setup, image list and repository editor are
        /// built once per control instance while later calls only reload data.
        /// </summary>
        private Boolean myCarregado = false;

        #endregion

        #region Construtor

        public uscManutencao_BI_Studio_Sintetico()
        {
            InitializeComponent();

            // A double click opens the designer only when its ribbon button is enabled, with the
            // same permission check as that button; null is passed because that handler never
            // reads its event arguments.
            gridView_Sintetico.DoubleClick += (s, ee) => { if (myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Designer", false).Enabled) ObjBotao_Designer_ItemClick(s, null); };
            // Button states depend on which rows are focused, selected and visible, so each of
            // these grid changes recomputes them.
            gridView_Sintetico.FocusedRowChanged += (s, e) => { Gerenciar_Ribbon(); };
            gridView_Sintetico.SelectionChanged += (s, e) => { Gerenciar_Ribbon(); };
            gridView_Sintetico.ColumnFilterChanged += (s, e) => { Gerenciar_Ribbon(); };
        }

        #endregion

        #region Componentes

        /// <summary>
        /// One-time setup called from the first Carregar: applies grid display options, builds the
        /// icon editor for the Origem column and then sets the initial button states.
        /// </summary>
        private void Inicializar_Componentes()
        {
            //GridView
            ExtGridView.GridView_Atributos gridView_Atributos = new ExtGridView.GridView_Atributos()
            {
                Editavel = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = true
            };

            gridView_Sintetico.CALTARIX_Ajustar_UI(gridView_Atributos);

            //Icones
            ImageList gridView_ImageList = new ImageList();
            // Index 0 is the user icon, which must stay first to match eImageIndex.Usuario.
            gridView_ImageList.Images.Add(CALTARIX.Resources.Icones_16.Vazio.CALTARIX_FromSVG(CALTARIX.Resources.Packs._148705_Essential_Collection_SVG._148705_user_3,16,16));
            // Becomes index 1, the system icon matching eImageIndex.Sistema.
            gridView_ImageList.Images.Add(gridView_ImageList.Images[0].CALTARIX_FromSVG(CALTARIX.Resources.Icones_SVG.SYS_Default,16,16));

            RepositoryItemImageComboBox riImageComboBox = gridControl_Sintetico.RepositoryItems.Add("ImageComboBoxEdit") as RepositoryItemImageComboBox;
            riImageComboBox.SmallImages = gridView_ImageList;
            // Each item maps an Origem value to a caption and an image: value 0 shows the user
            // caption and image 0, value 1 the system caption and image 1; any other Origem value
            // matches no item.
            riImageComboBox.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Dashboard de Usuário", 0, (int)eImageIndex.Usuario));
            riImageComboBox.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Dashboard de Sistema", 1, (int)eImageIndex.Sistema));
            riImageComboBox.GlyphAlignment = DevExpress.Utils.HorzAlignment.Center;

            // Origem is the field of the narrow, fixed-width first column, which shows only the
            // icon.
            gridView_Sintetico.Columns["Origem"].ColumnEdit = riImageComboBox;
            gridControl_Sintetico.RepositoryItems.Add(riImageComboBox);

            Gerenciar_Ribbon();
        }

        #endregion

        #region Métodos

        /// <summary>
        /// Public entry point for the host: the first call prepares the grid, and every call
        /// reloads the list and refreshes button states.
        /// </summary>
        public void Carregar()
        {
            if (!myCarregado)
                Inicializar_Componentes();

            Atualizar_Grid();

            myCarregado = true;
        }

        /// <summary>
        /// Reload that keeps the currently focused dashboard focused, if it is still present.
        /// </summary>
        private void Atualizar_Grid()
        {
            Atualizar_Grid(string.Empty);
        }

        /// <summary>
        /// Reloads the list and focuses the row whose dashb_id equals the given id, or the id
        /// focused before the reload when the argument is empty. Example: row 17 is focused and the
        /// argument is empty, so "17" is captured, the new table is bound, and the scan focuses the
        /// row whose dashb_id is "17"; if no such row exists, focus stays wherever the grid leaves
        /// it.
        /// </summary>
        private void Atualizar_Grid(string sID_Item_Selecionado)
        {
            Util.Trabalho.Iniciar(true);
            CALTARIX.ConexaoSqlClient myConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

            CALTARIX.Stored_Procedure mySP = new CALTARIX.Stored_Procedure("sp_uscManutencao_BI_Studio_Sintetico_Atualizar_Grid");
            // The list is read from table 0 of the procedure's Retorno_DataSet below.
            myConexao.Carregar_Stored_Procedure(mySP);

            // The focused id must be read before DataSource is replaced, since the focused row
            // handle refers to the old table.
            if (sID_Item_Selecionado.IsNullOrWhiteSpace() && gridView_Sintetico.FocusedRowHandle >= 0)
            {
                try
                {
                    // A null cell makes ToString throw, which the catch turns into an empty id, so
                    // no row is refocused.
                    sID_Item_Selecionado = gridView_Sintetico.GetFocusedRowCellValue("dashb_id").ToString();
                }
                catch
                {
                    sID_Item_Selecionado = string.Empty;
                }
            }

            gridControl_Sintetico.DataSource = mySP.Retorno_DataSet.Tables[0];

            if (!string.IsNullOrWhiteSpace(sID_Item_Selecionado))
            {
                // Walks row handles from 0 to RowCount-1 and compares ids as upper-case text; the
                // first match wins.
                for (int i = 0; i < gridView_Sintetico.RowCount; i++)
                {
                    if (gridView_Sintetico.GetRowCellValue(i, "dashb_id").ToString().ToUpper() == sID_Item_Selecionado.ToUpper())
                    {
                        gridView_Sintetico.FocusedRowHandle = i;
                        break;
                    }
                }
            }

            // The connection is closed only after the result has been bound to the grid.
            myConexao.Fechar();

            Gerenciar_Ribbon();

            Util.Trabalho.Descansar();
        }

        /// <summary>
        /// Enables buttons from the dashb_sys_id keys that CALTARIX_Pegar_Chaves reads from the
        /// view. Designer and Excluir need exactly one key equal to "0", Exportar needs exactly one
        /// key of any value, and Importar is always on. Example: one selected row with key "3"
        /// enables Exportar only; zero or two rows leave only Importar. Any exception drops to the
        /// catch, which applies the same all-but-Importar state.
        /// </summary>
        private void Gerenciar_Ribbon()
        {
            try
            {
                var Chaves = gridView_Sintetico.CALTARIX_Pegar_Chaves("dashb_sys_id");

                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Designer", false).Enabled = Chaves.Count == 1 && Chaves[0] == "0";
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Exportar", false).Enabled = Chaves.Count == 1;
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Importar", false).Enabled = true;
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Excluir", false).Enabled = Chaves.Count == 1 && Chaves[0] == "0";
            }
            catch
            {
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Designer", false).Enabled = false;
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Exportar", false).Enabled = false;
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Importar", false).Enabled = true;
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Excluir", false).Enabled = false;
            }
        }

        #endregion

        #region Ribbon

        /// <summary>
        /// Stores the page's ribbon and builds the Principal, Dashboard, Segurança and Fechar
        /// groups. The names barButtonItem_Designer, barButtonItem_Exportar and
        /// barButtonItem_Importar given here are the ones Gerenciar_Ribbon and the double-click
        /// handler search for, so renaming them breaks those lookups.
        /// </summary>
        public void Criar_Ribbon(RibbonPage objRibbonPage)
        {
            myRibbonControl = objRibbonPage.Ribbon;


            //Cria os componentes
            RibbonPageGroup objRP_Grupo1 = objRibbonPage.CALTARIX_Criar_Grupo("Principal", "ribbonPageGroup_Principal");
            objRP_Grupo1.Tag = "##";

            objRP_Grupo1.CALTARIX_Criar_Botao_Novo().ItemClick += new ItemClickEventHandler(this.ObjBotao_Novo_ItemClick);
            objRP_Grupo1.CALTARIX_Criar_Botao_Detalhes().ItemClick += new ItemClickEventHandler(this.ObjBotao_Detalhar_ItemClick);
            objRP_Grupo1.CALTARIX_Criar_Botao_Excluir().ItemClick += new ItemClickEventHandler(this.ObjBotao_Excluir_ItemClick);

            RibbonPageGroup objRP_Grupo2 = objRibbonPage.CALTARIX_Criar_Grupo("Dashboard", "ribbonPageGroup_Principal");
            objRP_Grupo2.Tag = "##";

            objRP_Grupo2.CALTARIX_Criar_Botao("Editar no BI Studio", "barButtonItem_Designer", CALTARIX.Resources.Icones_Chart_SVG._5980347_analysis_bar_chart_data_graph_icon).ItemClick += new ItemClickEventHandler(this.ObjBotao_Designer_ItemClick);
            objRP_Grupo2.CALTARIX_Criar_Botao("Exportar", "barButtonItem_Exportar", CALTARIX.Resources.Icones_SVG.Compartilhar_1).ItemClick += new ItemClickEventHandler(this.ObjBotao_Compartilhar_ItemClick);
            objRP_Grupo2.CALTARIX_Criar_Botao("Importar", "barButtonItem_Importar", CALTARIX.Resources.Icones_SVG.Importar_1).ItemClick += new ItemClickEventHandler(this.ObjBotao_Importar_ItemClick);

            RibbonPageGroup objRP_Grupo4 = objRibbonPage.CALTARIX_Criar_Grupo("Segurança", "ribbonPageGroup_Seguranca");
            objRP_Grupo4.Tag = "##";

            objRP_Grupo4.CALTARIX_Criar_Botao("Administrar Acessos", "barButtonItem_Direitos", svgImageCollection["bo_user"]).ItemClick += new ItemClickEventHandler(this.ObjBotao_Direitos_ItemClick);

            RibbonPageGroup objRP_Grupo5 = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Fechar", "ribbonPageGroup_Fechar");
            objRP_Grupo5.Tag = "##";

            // Closes the form that hosts this control, so the control must sit on a form when the
            // button is clicked.
            objRP_Grupo5.CALTARIX_Criar_Botao_Fechar().ItemClick += new ItemClickEventHandler((e, s) => { ParentForm.Close(); });
        }

        /// <summary>
        /// Opens the details dialog for the focused dashboard, with its id converted by
        /// CALTARIX_ToInt32, and reloads the grid only when the dialog returns OK.
        /// </summary>
        private void ObjBotao_Detalhar_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (gridView_Sintetico.FocusedRowHandle < 0) return;

            frmBI_Studio_Alterar objForm = new frmBI_Studio_Alterar();
            objForm.Carregar(new clsDashboard(Util.Sessao.Sessao_Atual) { ID = gridView_Sintetico.GetFocusedRowCellValue("dashb_id").ToString().CALTARIX_ToInt32() });

            if (objForm.ShowDialog() == DialogResult.OK)
            {
                Atualizar_Grid();
            }
        }

        /// <summary>
        /// Requires edit permission under DRTV_BISTUDIO_DIREITOS. Validar receives the id twice, a
        /// caller label built from the type's full name plus the method name and "()", and a
        /// description containing the dashboard name. The rights dialog is modal and the grid is
        /// not reloaded afterwards.
        /// </summary>
        private void ObjBotao_Direitos_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (gridView_Sintetico.FocusedRowHandle < 0) return;

            string sID = gridView_Sintetico.GetFocusedRowCellValue("dashb_id").ToString();
            string sNome = gridView_Sintetico.GetFocusedRowCellValue("dashb_nome").ToString();

            clsRestricoes objRes = new clsRestricoes();
            objRes.Adicionar(clsRestricoes.eTipo_Informativo.Permissao_Para_Edicao, "DRTV_BISTUDIO_DIREITOS");

            if (objRes.Validar(sID, sID, GetType().FullName + "." + MethodBase.GetCurrentMethod().Name + "()", "BI Studio - Dashboard: [" + sNome + "]"))
            {
                frmBI_Studio_Direitos objForm = new frmBI_Studio_Direitos() { ID = sID.CALTARIX_ToInt32() };

                objForm.Carregar();
                objForm.ShowDialog();
            }
        }

        /// <summary>
        /// Import runs in this order: creation permission (DRTV_BISTUDIO_NOVO), file choice, then a
        /// name prompt where empty keeps the imported name. Cancelling any step returns before the
        /// busy state starts.
        /// </summary>
        private void ObjBotao_Importar_ItemClick(object sender, ItemClickEventArgs e)
        {
            clsRestricoes objRes = new clsRestricoes();
            objRes.Adicionar(clsRestricoes.eTipo_Informativo.Permissao_Para_Criacao, "DRTV_BISTUDIO_NOVO");

            if (!objRes.Validar(string.Empty, string.Empty, GetType().FullName + "." + MethodBase.GetCurrentMethod().Name + "()", "BI Studio - Dashboard: Importar Dashboard"))
                return;

            xtraOpenFileDialog.FileName = string.Empty;
            xtraOpenFileDialog.Filter = "Arquivo CALTARIX Dashboard (.cpddashboard)|*.cpddashboard|All Files (*.*)|*.*";
            xtraOpenFileDialog.FilterIndex = 0;
            xtraOpenFileDialog.CheckFileExists = true;
            xtraOpenFileDialog.CheckPathExists = true;

            if (xtraOpenFileDialog.ShowDialog() == DialogResult.Cancel)
                return;

            CALTARIXFormularios objTela = new CALTARIXFormularios();
            string sNome = string.Empty;
            if (!objTela.CALTARIX_Exibir_Janela_TextEdit("Nome do Dashboard", "Informe com qual nome o dashboard importado deverá aparecer no sistema (vazio para manter o mesmo)", false, ref sNome))
                return;

            Util.Trabalho.Iniciar(true);

            CALTARIX.ConexaoSqlClient myConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

            // Importar reports failure by returning an Exception instead of throwing; the
            // connection is closed and the busy state cleared before the error is shown or the
            // grid reloads.
            Exception objErro = new clsDashboard(Util.Sessao.Sessao_Atual, myConexao).Importar(xtraOpenFileDialog.FileName, sNome);

            myConexao.Fechar();

            Util.Trabalho.Descansar();

            if (objErro != null)
            {
                Util.Erros.Processar_Erro(objErro);
                return;
            }
            else
                Atualizar_Grid();
        }

        /// <summary>
        /// Exports the focused dashboard into the chosen folder. The name stem passed to Exportar
        /// is "DASBOARD_ID_" plus the id, then the local time as year_month_day_hourminutesecond;
        /// for example, id 42 gives "DASBOARD_ID_42_" followed by that timestamp. Like Importar,
        /// failure comes back as a returned Exception.
        /// </summary>
        private void ObjBotao_Compartilhar_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (gridView_Sintetico.FocusedRowHandle < 0) return;

            xtraFolderBrowserDialog.DialogStyle = DevExpress.Utils.CommonDialogs.FolderBrowserDialogStyle.Wide;

            if (xtraFolderBrowserDialog.ShowDialog() == DialogResult.Cancel)
                return;

            Util.Trabalho.Iniciar(true);

            CALTARIX.ConexaoSqlClient myConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

            clsDashboard objEntidade = new clsDashboard(Util.Sessao.Sessao_Atual, myConexao);
            objEntidade.ID = Convert.ToInt32(gridView_Sintetico.GetFocusedRowCellValue("dashb_id"));

            string sNomeArquivo = $"DASBOARD_ID_{objEntidade.ID}_{DateTime.Now:yyyy_MM_dd_HHmmss}";

            Exception objErro = objEntidade.Exportar(xtraFolderBrowserDialog.SelectedPath, sNomeArquivo);

            myConexao.Fechar();

            Util.Trabalho.Descansar();

            if (objErro == null)
                Util.Mensagem.Exibir_Informacao("Arquivo [" + sNomeArquivo + "] gerado em [" + xtraFolderBrowserDialog.SelectedPath + "] com sucesso.");
            else
                Util.Erros.Processar_Erro(objErro);
        }

        /// <summary>
        /// Delete asks for confirmation before checking DRTV_BISTUDIO_EXCLUIR, so the user confirms
        /// even when permission is then refused.
        /// </summary>
        private void ObjBotao_Excluir_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (gridView_Sintetico.FocusedRowHandle < 0) return;

            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao_Exclusao() == DialogResult.No) return;

            string sID = gridView_Sintetico.GetFocusedRowCellValue("dashb_id").ToString();
            string sNome = gridView_Sintetico.GetFocusedRowCellValue("dashb_nome").ToString();

            clsRestricoes objRes = new clsRestricoes();
            objRes.Adicionar(clsRestricoes.eTipo_Informativo.Permissao_Para_Exclusao, "DRTV_BISTUDIO_EXCLUIR");

            if (!objRes.Validar(sID, sID, GetType().FullName + "." + MethodBase.GetCurrentMethod().Name + "()", "BI Studio - Dashboard: [" + sNome + "]"))
                return;

            Util.Trabalho.Iniciar(true);
            CALTARIX.ConexaoSqlClient myConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

            clsDashboard objEntidade = new clsDashboard(Util.Sessao.Sessao_Atual, myConexao);
            objEntidade.ID = sID.CALTARIX_ToInt32();

            // Excluir signals failure by throwing, unlike Importar and Exportar, hence the try;
            // the grid reloads only after a successful delete.
            try
            {
                objEntidade.Excluir();
                // The deleted id is no longer in the new table, so the focus-recovery scan finds
                // no match and focus stays wherever the grid leaves it.
                Atualizar_Grid();
            }
            catch (Exception erro)
            {
                // Clears the busy state before the error is processed; the line after the catch
                // calls Descansar again on both paths.
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(erro);
            }

            myConexao.Fechar();
            Util.Trabalho.Descansar();
        }

        /// <summary>
        /// Requires DRTV_BISTUDIO_EDITAR permission, then loads the designer form under the busy
        /// state and shows it modelessly with Show. Because the call returns at once, the grid is
        /// not reloaded after editing.
        /// </summary>
        private void ObjBotao_Designer_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (gridView_Sintetico.FocusedRowHandle < 0) return;

            string sID = gridView_Sintetico.GetFocusedRowCellValue("dashb_id").ToString();
            string sNome = gridView_Sintetico.GetFocusedRowCellValue("dashb_nome").ToString();

            clsRestricoes objRes = new clsRestricoes();
            objRes.Adicionar(clsRestricoes.eTipo_Informativo.Permissao_Para_Edicao, "DRTV_BISTUDIO_EDITAR");

            if (!objRes.Validar(sID, sID, GetType().FullName + "." + MethodBase.GetCurrentMethod().Name + "()", "BI Studio - Dashboard: [" + sNome + "]"))
                return;

            Util.Trabalho.Iniciar(true);
            frmBI_Studio objForm = new frmBI_Studio();

            objForm.ID = sID.CALTARIX_ToInt32();
            objForm.Carregar();
            Util.Trabalho.Descansar();
            objForm.Show();
        }

        /// <summary>
        /// Creation uses the same DRTV_BISTUDIO_NOVO permission as import, and the grid is reloaded
        /// whatever the dialog result.
        /// </summary>
        private void ObjBotao_Novo_ItemClick(object sender, ItemClickEventArgs e)
        {
            clsRestricoes objRes = new clsRestricoes();
            objRes.Adicionar(clsRestricoes.eTipo_Informativo.Permissao_Para_Criacao, "DRTV_BISTUDIO_NOVO");

            if (!objRes.Validar(string.Empty, string.Empty, GetType().FullName + "." + MethodBase.GetCurrentMethod().Name + "()", "BI Studio - Dashboard: Importar Dashboard"))
                return;

            frmBI_Studio_Novo objForm = new frmBI_Studio_Novo();
            objForm.ShowDialog();

            Atualizar_Grid();
        }

        #endregion
    }
}
