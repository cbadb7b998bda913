/*
 * Lets a user browse, download and upload files on one FTP host through a grid and a ribbon. The
 * caltarixFtp component holds the connection settings and the current remote folder in
 * Local_Atual. Ribbon buttons and grid double-clicks call its navigation and refresh methods. The
 * grid and error panel are filled only in the CALTARIX_Navegou handler, which swaps between them.
 * The download and upload handlers copy the host, user, password and current folder into a
 * frmFTP_Download dialog that does the transfer.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BriveVan.Componentes.CALTARIXFtp;
using BriveVan.Componentes.Extensoes;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Utils.CommonDialogs;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;

namespace ValroZa.FTP
{
    /// <summary>
    /// Componente para exibição/gerenciamento de arquivos pelo FTP.
    /// </summary>
    public partial class uscFTP_Arquivos : UserControl
    {
        #region Propriedades públicas

        /// <summary>
        /// These pass straight through to caltarixFtp, so both this control and each
        /// frmFTP_Download it opens read the same values.
        /// </summary>
        public string Host { get => caltarixFtp.Host; set => caltarixFtp.Host = value; }
        public string User { get => caltarixFtp.User; set => caltarixFtp.User = value; }
        public string Pass { get => caltarixFtp.Pass; set => caltarixFtp.Pass = value; }

        /// <summary>Connects the panel's FTP to a storage host of the admin base (cahost_* row).</summary>
        public void Definir_Host(System.Data.DataRow row) => clsHost_Storage.Configurar_FTP(caltarixFtp, row);

        #endregion

        #region Construtor e inicialização

        /// <summary>
        /// InitializeComponent must run first because it creates every field that
        /// Inicializar_Componentes and the event wiring below use.
        /// </summary>
        public uscFTP_Arquivos()
        {
            InitializeComponent();
            Inicializar_Componentes();
            gridView_Arquivos.DoubleClick += GridView_Arquivos_DoubleClick;
            // Focus, selection and filter changes all re-run Gerenciar_Ribbon, so the Download
            // button follows whatever rows are currently picked.
            gridView_Arquivos.FocusedRowChanged += (s, e) => Gerenciar_Ribbon();
            gridView_Arquivos.SelectionChanged += (s, e) => Gerenciar_Ribbon();
            gridView_Arquivos.ColumnFilterChanged += (s, e) => Gerenciar_Ribbon();
            caltarixFtp.CALTARIX_Navegou += CaltarixFtp_CALTARIX_Navegou;

            // Upload starts disabled in Inicializar_Componentes, and this refresh handler is the
            // only code here that enables it.
            barButtonItem_Atualizar.ItemClick += (s, e) =>
            {
                Util.Global.Prorrogar_Bloqueio();
                // Each FTP call in this control sits between CALTARIX_Trabalho_Iniciar and
                // CALTARIX_Trabalho_Descansar.
                this.CALTARIX_Trabalho_Iniciar();

                caltarixFtp.CALTARIX_Atualizar();
                barButtonItem_Upload.Enabled = true;

                this.CALTARIX_Trabalho_Descansar();
            };
            barButtonItem_Nivel_Anterior.ItemClick += (s, e) =>
            {
                Util.Global.Prorrogar_Bloqueio();
                this.CALTARIX_Trabalho_Iniciar();

                caltarixFtp.CALTARIX_Navegar_Pasta_Anterior();

                this.CALTARIX_Trabalho_Descansar();
            };
            barButtonItem_Download.ItemClick += BarButtonItem_Download_ItemClick;
            barButtonItem_Upload.ItemClick += BarButtonItem_Upload_ItemClick;
        }

        /// <summary>
        /// Picks local files and hands them to frmFTP_Download along with the current remote folder
        /// as the upload target. It then refreshes the listing so new files appear.
        /// </summary>
        private void BarButtonItem_Upload_ItemClick(object sender, ItemClickEventArgs e)
        {
            Util.Global.Prorrogar_Bloqueio();

            xtraOpenFileDialog.Title = "Upload de Arquivos";
            // For example, a StartupPath of C:\App\bin gives C:\App\setup\. If that folder does
            // not exist, the dialog opens in StartupPath itself.
            string sDiretorioPai = System.IO.Directory.GetParent(Application.StartupPath).FullName + @"\setup\";

            if (Directory.Exists(sDiretorioPai))
                xtraOpenFileDialog.InitialDirectory = sDiretorioPai;
            else
                xtraOpenFileDialog.InitialDirectory = Application.StartupPath;

            // Clears the placeholder file name the designer assigns, so the dialog does not open
            // with a pre-filled name.
            xtraOpenFileDialog.FileName = string.Empty;
            xtraOpenFileDialog.Multiselect = true;

            if (xtraOpenFileDialog.ShowDialog() == DialogResult.OK)
            {
                frmFTP_Download frm = new frmFTP_Download();
                frm.Host = Host;
                frm.User = User;
                frm.Pass = Pass;
                frm.Local_Remoto = caltarixFtp.Local_Atual;
                frm.Arquivos_Locais = xtraOpenFileDialog.FileNames.ToList();

                frm.ShowDialog();
            }

            // This refresh runs even when the dialog was cancelled.
            this.CALTARIX_Trabalho_Iniciar();
            caltarixFtp.CALTARIX_Atualizar();
            this.CALTARIX_Trabalho_Descansar();
        }

        /// <summary>
        /// Starts a download only when at least one row is picked and every picked row is a plain
        /// file. Otherwise it returns before any dialog is shown.
        /// </summary>
        private void BarButtonItem_Download_ItemClick(object sender, ItemClickEventArgs e)
        {
            Util.Global.Prorrogar_Bloqueio();

            // The names are bare entry names, which are resolved against Local_Remoto inside
            // frmFTP_Download.
            List<string> aKeys = gridView_Arquivos.CALTARIX_Pegar_Chaves("Nome", false);

            if (aKeys.Count == 0) return;

            List<string> aKeyTipos = gridView_Arquivos.CALTARIX_Pegar_Chaves("Tipo_Tipado_Int", false);
            bool bSoArquivos = true;

            foreach (string k in aKeyTipos)
            {
                // Types come back as strings, so each one is converted back to the enum's integer.
                // A single folder or parent-folder entry cancels the whole download.
                if (Convert.ToInt32(k) != (int)FTPItem.eTipo.Arquivo)
                {
                    bSoArquivos = false;
                    break;
                }
            }

            if (!bSoArquivos) return;

            xtraFolderBrowserDialog.DialogStyle = FolderBrowserDialogStyle.Wide;
            xtraFolderBrowserDialog.Title = "Download do arquivo em:";
            // Same setup-folder fallback as the upload handler. It also replaces the designer's
            // placeholder SelectedPath each time.
            string sDiretorioPai = System.IO.Directory.GetParent(Application.StartupPath).FullName + @"\setup\";

            if (Directory.Exists(sDiretorioPai))
                xtraFolderBrowserDialog.SelectedPath = sDiretorioPai;
            else
                xtraFolderBrowserDialog.SelectedPath = Application.StartupPath;

            if (xtraFolderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                frmFTP_Download frm = new frmFTP_Download();
                frm.Host = Host;
                frm.User = User;
                frm.Pass = Pass;
                frm.Local_Remoto = caltarixFtp.Local_Atual;
                frm.Arquivos_Remotos = aKeys;
                frm.Destino_Local = xtraFolderBrowserDialog.SelectedPath;

                frm.ShowDialog();
            }
        }

        /// <summary>
        /// On success this shows the grid and hides the error memo; on failure it does the reverse.
        /// When there is an error, the old items are dropped and the path box falls back to
        /// caltarixFtp.Local_Atual.
        /// </summary>
        private void CaltarixFtp_CALTARIX_Navegou(object sender, CALTARIXFtp.CALTARIX_NavegouEventArgs e)
        {
            if (e.Erro == null)
            {
                memoEdit_Erro.Text = string.Empty;

                gridControl_Arquivos.DataSource = e.Itens;
                gridControl_Arquivos.RefreshDataSource();

                // BeginSort and EndSort batch the clear-and-set into one re-sort, which puts the
                // newest modification first. The finally block releases the sort lock even if the
                // column lookup throws.
                gridView_Arquivos.BeginSort();
                try
                {
                    gridView_Arquivos.ClearSorting();
                    gridView_Arquivos.Columns["Modificacao"].SortOrder = ColumnSortOrder.Descending;
                }
                finally
                {
                    gridView_Arquivos.EndSort();
                }

                textEdit_Local.Text = e.Local;
                layoutControlItem_Grid.Visibility = LayoutVisibility.Always;
                layoutControlItem_Erro.Visibility = LayoutVisibility.Never;
            }
            else
            {
                memoEdit_Erro.Text = e.Erro.ToString();
                gridControl_Arquivos.DataSource = null;
                gridControl_Arquivos.RefreshDataSource();

                textEdit_Local.Text = caltarixFtp.Local_Atual;
                layoutControlItem_Grid.Visibility = LayoutVisibility.Never;
                layoutControlItem_Erro.Visibility = LayoutVisibility.Always;
            }
        }

        /// <summary>
        /// Hit-testing makes double-clicks on headers or empty space do nothing. Double-clicks on
        /// plain files also do nothing.
        /// </summary>
        private void GridView_Arquivos_DoubleClick(object sender, EventArgs e)
        {
            Util.Global.Prorrogar_Bloqueio();

            DXMouseEventArgs dxMouse = e as DXMouseEventArgs;
            GridView view = sender as GridView;
            GridHitInfo hitInfo = view.CalcHitInfo(dxMouse.Location);

            if (hitInfo.InRow || hitInfo.InRowCell)
            {
                // Tipo_Tipado_Int is a hidden grid column that holds the entry type as an integer.
                FTPItem.eTipo eTipoTipado = (FTPItem.eTipo)Convert.ToInt32(gridView_Arquivos.GetRowCellValue(hitInfo.RowHandle, "Tipo_Tipado_Int"));

                if (eTipoTipado == FTPItem.eTipo.Diretorio_Anterior)
                {
                    this.CALTARIX_Trabalho_Iniciar();

                    caltarixFtp.CALTARIX_Navegar_Pasta_Anterior();

                    this.CALTARIX_Trabalho_Descansar();
                }
                else if (eTipoTipado == FTPItem.eTipo.Diretorio)
                {
                    this.CALTARIX_Trabalho_Iniciar();

                    string sNomePasta = gridView_Arquivos.GetRowCellValue(hitInfo.RowHandle, "Nome").ToString();
                    // Local_Atual is expected to end with a slash, as the designer default "/"
                    // does. For example, "/" + "logs" + "/" gives "/logs/".
                    string sLocalPasta = caltarixFtp.Local_Atual + sNomePasta + @"/";
                    caltarixFtp.CALTARIX_Navegar(sLocalPasta);

                    this.CALTARIX_Trabalho_Descansar();
                }
            }
        }

        #endregion

        #region Métodos internos

        /// <summary>
        /// Sets up the grid as read-only with checkbox selection and a search panel. Both transfer
        /// buttons start disabled, and the grid starts shown instead of the error panel.
        /// </summary>
        private void Inicializar_Componentes()
        {
            var eAtributosGridView = new ExtGridView.GridView_Atributos
            {
                Editavel = DefaultBoolean.False,
                Quebrar_Linha_Header = DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DefaultBoolean.False,
                Exibir_Indicador_Registro = DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DefaultBoolean.False,
                Exibir_Linhas_Verticais = DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DefaultBoolean.False,
                Exibir_Rodape = DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DefaultBoolean.False,
                Exibir_Checkbox_Selecao = true,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = true
            };

            gridView_Arquivos.CALTARIX_Ajustar_UI(eAtributosGridView);

            barButtonItem_Download.Enabled = false;
            barButtonItem_Upload.Enabled = false;

            layoutControlItem_Grid.Visibility = LayoutVisibility.Always;
            layoutControlItem_Erro.Visibility = LayoutVisibility.Never;
        }

        /// <summary>
        /// Enables Download only if the picked rows exist and all are files. For example, types
        /// {Arquivo, Arquivo} enable it, while {Arquivo, Diretorio} or an empty list disable it.
        /// Any exception, such as a non-numeric type value, also disables it.
        /// </summary>
        private void Gerenciar_Ribbon()
        {
            try
            {
                List<string> aKeyTipos = gridView_Arquivos.CALTARIX_Pegar_Chaves("Tipo_Tipado_Int", false);

                if (aKeyTipos.Count > 0)
                {
                    bool bSoArquivos = true;
                    foreach (string k in aKeyTipos)
                    {
                        if (Convert.ToInt32(k) != (int)FTPItem.eTipo.Arquivo)
                        {
                            bSoArquivos = false;
                            break;
                        }
                    }

                    barButtonItem_Download.Enabled = bSoArquivos;
                }
                else
                {
                    barButtonItem_Download.Enabled = false;
                }
            }
            catch
            {
                barButtonItem_Download.Enabled = false;
            }
        }

        /// <summary>
        /// Navegar para o local.
        /// </summary>
        public void Navegar(string sLocal)
        {
            // Sets Local_Atual directly instead of calling CALTARIX_Navegar, and shows the path in
            // the read-only box.
            textEdit_Local.Text = sLocal;
            caltarixFtp.Local_Atual = sLocal;
        }

        #endregion
    }
}
