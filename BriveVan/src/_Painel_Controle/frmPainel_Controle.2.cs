/*
 * Shows a control-panel window that lists administrative tools as tiles and opens the matching
 * maintenance screen when a tile is double-clicked. The constructor builds the designer controls,
 * wires the double-click handler, fills the tile grid from an in-memory table, and then fills the
 * session information labels. Pegar_Dados builds a table of name, PNG image bytes and description,
 * sorted by name; Inicializar_Grid binds that table and maps the WinExplorer column set onto its
 * fields. The double-click handler matches the clicked tile's text against the same localized name
 * strings used to build the rows, so adding a tool means adding both a row and a branch with the
 * identical name.
 */
using CALTARIX;
using CALTARIX.Extensoes;
using CALTARIX.Resources;
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing.Imaging;
using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;
using DevExpress.XtraGrid.Views.WinExplorer;
using System.Security.Principal;
using CALTARIX.Funcoes;
using BriveVan.Idiomas;
using static BriveVan.Idiomas.Mensagens_Telas;
using System.Drawing;
using BriveVan.Valenes.Dados;
using BriveVan.ResourceComponents;

namespace BriveVan._Painel_Controle
{
    public class frmPainel_Controle : DevExpress.XtraEditors.XtraForm
    {
        #region Componentes

        /// <summary>
        /// Hosts the tiles; its DataSource is the sorted table returned by Pegar_Dados, assigned in
        /// Inicializar_Grid.
        /// </summary>
        private DevExpress.XtraGrid.GridControl gridControl_Painel;
        /// <summary>
        /// Main view of the grid, with its ColumnSet mapped onto the table fields; its
        /// ItemDoubleClick event drives all navigation from this window.
        /// </summary>
        private DevExpress.XtraGrid.Views.WinExplorer.WinExplorerView winExplorerView_Painel;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageEdit repositoryItemImageEdit1;
        private DevExpress.XtraNavBar.NavBarControl navBarControl1;
        private DevExpress.XtraNavBar.NavBarGroup navBarGroup1;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer1;
        /// <summary>
        /// These labels' designer text is used as a composite format string by
        /// Carregar_Informacoes, which substitutes session values into placeholder {0}.
        /// </summary>
        private DevExpress.XtraEditors.LabelControl labelControl_Database;
        private DevExpress.XtraEditors.LabelControl labelControl_Servidor;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl_Estacao;
        private DevExpress.XtraEditors.LabelControl labelControl_Usuario;
        private DevExpress.XtraEditors.LabelControl labelControl_Sys_User;
        /// <summary>
        /// Vector icons keyed by name; Pegar_Dados looks icons up by these keys, so a key used
        /// there must be registered in InitializeComponent.
        /// </summary>
        private DevExpress.Utils.SvgImageCollection svgImageCollection;
        /// <summary>
        /// Container that owns designer components such as svgImageCollection and is disposed
        /// together with the form.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion

        #region Construtor/Destrutor

        /// <summary>
        /// Order matters: InitializeComponent must create the controls and the SVG collection
        /// before the handler is attached and before Pegar_Dados reads icons through
        /// Inicializar_Componentes.
        /// </summary>
        public frmPainel_Controle()
        {
            InitializeComponent();

            // The double-click handler is attached here in code rather than by the designer, so
            // regenerating the designer section leaves it in place.
            this.winExplorerView_Painel.ItemDoubleClick += new WinExplorerViewItemDoubleClickEventHandler(this.winExplorerView_Painel_ItemDoubleClick);

            this.Inicializar_Componentes();
            // Runs once per form instance; the labels' format text is replaced by the formatted
            // result, so a second call would find no placeholder left to fill.
            this.Carregar_Informacoes();
        }

        /// <summary>
        /// Releases the designer container's components before the base form disposes its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Eventos

        /// <summary>
        /// Chooses the target screen by comparing the tile's displayed text, which comes from the
        /// Nome column, against the localized item names; screens open in one of three ways: as a
        /// child form resolved by namespace and class name strings, as a modal dialog, or as a
        /// modeless window.
        /// </summary>
        private void winExplorerView_Painel_ItemDoubleClick(object sender, WinExplorerViewItemDoubleClickEventArgs e)
        {
            // Starts the busy state before any form is built, so construction and loading of the
            // target screen happen inside it; every matching branch below ends it with Descansar.
            Util.Trabalho.Iniciar(true);

            // Usuarios x Grupos
            if (e.ItemInfo.Text == frmPainel_Controle___Item_Usuarios_Grupos_Nome)
            {
                // The target is given as a namespace suffix and a class name in strings, so
                // renaming that form or its folder is not caught by the compiler.
                Util.Abrir_Formulario_Filho(this.ParentForm, "_Painel_Controle.Manutencao_Usuarios", "frmManutencao_Usuarios_Grupos", false);
                Util.Trabalho.Descansar();
            }
            // Filiais
            else if (e.ItemInfo.Text == frmPainel_Controle___Item_Filiais_Nome)
            {
                BriveVan._Painel_Controle.Filial.frmManutencao_Filiais F = new BriveVan._Painel_Controle.Filial.frmManutencao_Filiais();
                // Loading runs before Descansar, so the busy state covers the data load and ends
                // just before the dialog appears.
                F.Carregar();
                Util.Trabalho.Descansar();
                // ShowDialog blocks until the dialog closes, which is why Descansar is called
                // before it; moving it after would keep the busy state for the dialog's whole
                // lifetime.
                F.ShowDialog();
            }
            // Repositorio de Arquivos
            else if (e.ItemInfo.Text == frmPainel_Controle___Item_Repositorio_Arquivos_Nome)
            {
                BriveVan.Utilitario.Repositorio.Manutencao.frmManutencao_Repositorios F = new BriveVan.Utilitario.Repositorio.Manutencao.frmManutencao_Repositorios();
                Util.Trabalho.Descansar();
                F.ShowDialog();
            }
            // Templates de Email
            else if (e.ItemInfo.Text == frmPainel_Controle___Item_Templates_Email_Nome)
            {
                Util.Abrir_Formulario_Filho(this.ParentForm, "_Painel_Controle.Templates_Email", "frmManutencao_Templates", false);
                Util.Trabalho.Descansar();
            }
            // Emails Clientes / Fornecedores / SAC
            else if (e.ItemInfo.Text == frmPainel_Controle___Item_Contas_Email_Nome)
            {
                frmEmail_Contas F1 = new frmEmail_Contas();
                Util.Trabalho.Descansar();
                F1.ShowDialog();
            }
            // Log de Eventos
            else if (e.ItemInfo.Text == frmPainel_Controle___Item_Log_Eventos_Nome)
            {
                Util.Abrir_Formulario_Filho(this.ParentForm, "_Painel_Controle.Eventos", "frmPainel_Eventos", false);
                Util.Trabalho.Descansar();
            }
            // Disparadores
            else if (e.ItemInfo.Text == frmPainel_Controle___Item_Disparadores_Nome)
            {
                Util.Abrir_Formulario_Filho(this.ParentForm, "_Painel_Controle.Disparador", "frmManutencao_Disparadores", false);
                Util.Trabalho.Descansar();
            }
            // Backup
            else if (e.ItemInfo.Text == frmPainel_Controle___Item_Backup_Nome)
            {
                BriveVan._Painel_Controle.Backup.frmConfiguracao_Backup F = new BriveVan._Painel_Controle.Backup.frmConfiguracao_Backup();
                Util.Trabalho.Descansar();
                // Show is modeless and returns at once, so the control panel stays usable while
                // the backup screen is open.
                F.Show();
            }
            // Central de Inteligencia Artificial
            else if (e.ItemInfo.Text == frmPainel_Controle___Item_Central_IA_Nome)
            {
                BriveVan._Painel_Controle.IA.frmCentral_IA F = new BriveVan._Painel_Controle.IA.frmCentral_IA();
                Util.Trabalho.Descansar();
                F.Show();
            }
            // Direitos de Acesso
            else if (e.ItemInfo.Text == frmPainel_Controle___Item_Direitos_Acesso_Nome)
            {
                BriveVan._Painel_Controle.Direitos_Usuario_Grupo.frmDireitos_Usuario_Grupo F = new BriveVan._Painel_Controle.Direitos_Usuario_Grupo.frmDireitos_Usuario_Grupo();
                Util.Trabalho.Descansar();
                F.Show();
            }
            // Parametros Sistema
            else if (e.ItemInfo.Text == frmPainel_Controle___Item_Parametros_Nome)
            {
                BriveVan._Painel_Controle.Parametros.frmParametros F = new BriveVan._Painel_Controle.Parametros.frmParametros();
                Util.Trabalho.Descansar();
                F.ShowDialog();
            }
            // Padroes Codificacao de barras
            else if (e.ItemInfo.Text == frmPainel_Controle___Item_Padroes_Codificacao_Nome)
            {
                BriveVan._Painel_Controle.Padrao_Codificacao_Barras.frmPadrao_Codificacao_Barras F = new BriveVan._Painel_Controle.Padrao_Codificacao_Barras.frmPadrao_Codificacao_Barras();
                Util.Trabalho.Descansar();
                F.ShowDialog();
            }
            // Aprovadores de Compra
            else if (e.ItemInfo.Text == frmPainel_Controle___Item_Aprovadores_Compra_Nome)
            {
                frmAprovadores_Compra F = new frmAprovadores_Compra();
                Util.Trabalho.Descansar();
                F.ShowDialog();
            }
            // Restricoes Asalreraas
            else if (e.ItemInfo.Text == frmPainel_Controle___Item_Restricoes_Asalreraas_Nome)
            {
                BriveVan._Painel_Controle.Restricao_Asalreraa.frmManutencao_Restricao_Asalreraa F = new BriveVan._Painel_Controle.Restricao_Asalreraa.frmManutencao_Restricao_Asalreraa();
                Util.Trabalho.Descansar();
                F.ShowDialog();
            }
            // Restricoes Visibilidade
            else if (e.ItemInfo.Text == frmPainel_Controle___Item_Restricoes_Visibilidade_Nome)
            {
                Util.Abrir_Formulario_Filho(this.ParentForm, "_Painel_Controle.Restricao_Visibilidade", "frmManutencao_Restricao_Visibilidade", false);
                Util.Trabalho.Descansar();
            }
            // Serie Fiscais
            else if (e.ItemInfo.Text == frmPainel_Controle___Item_Series_Fiscais_Nome)
            {
                BriveVan._Painel_Controle.Serie_Fiscal.frmManutencao_Series_Fiscais F = new BriveVan._Painel_Controle.Serie_Fiscal.frmManutencao_Series_Fiscais();
                Util.Trabalho.Descansar();
                F.ShowDialog();
            }
            // Estacao Caixa
            else if (e.ItemInfo.Text == frmPainel_Controle___Item_Estacoes_Caixa_Nome)
            {
                BriveVan._Painel_Controle.Estacoes_Caixa.frmManutencao_Estacoes_Caixa F = new BriveVan._Painel_Controle.Estacoes_Caixa.frmManutencao_Estacoes_Caixa();
                Util.Trabalho.Descansar();
                F.ShowDialog();
            }
            // Manutencao Etiquetas
            else if (e.ItemInfo.Text == frmPainel_Controle___Item_Etiquetas_Nome)
            {
                BriveVan._Painel_Controle.Etiquetas.frmManutencao_Etiquetas F = new BriveVan._Painel_Controle.Etiquetas.frmManutencao_Etiquetas();
                // Unlike the other modeless screens, this one is placed inside the application's
                // MDI container, and Descansar runs after Show because Show returns immediately.
                F.MdiParent = Util.FormularioMDI;
                F.Show();
                Util.Trabalho.Descansar();
            }
            // Manutencao Modelos Impressao
            else if (e.ItemInfo.Text == frmPainel_Controle___Item_Modelos_Impressao_Nome)
            {
                frmModelos_Impressao F = new frmModelos_Impressao();
                Util.Trabalho.Descansar();
                F.ShowDialog();
            }
        }

        /// <summary>
        /// Builds one row per tool with its localized name, a 48x48 icon as PNG bytes and a
        /// localized description, then returns a copy sorted by name.
        /// </summary>
        private DataTable Pegar_Dados()
        {
            DataTable D = new DataTable();

            // Type.GetType with these full names resolves to string and byte[], the same as
            // typeof(string) and typeof(byte[]).
            D.Columns.Add("Nome", System.Type.GetType("System.String"));
            // Icons are stored as encoded bytes instead of Image objects, so the grid decodes each
            // icon from this column when it draws.
            D.Columns.Add("Imagem", System.Type.GetType("System.Byte[]"));
            D.Columns.Add("Descricao", System.Type.GetType("System.String"));

            DataRow DR = D.NewRow();
            DR["Nome"] = frmPainel_Controle___Item_Usuarios_Grupos_Nome;
            // Renders the SVG entry to a 48x48 bitmap and encodes it as PNG; the key must exist in
            // svgImageCollection or there is no image to render.
            DR["Imagem"] = Imagens.Converter(ExtImage.CALTARIX_FromSVG(null, svgImageCollection["actions_user"], 48, 48), ImageFormat.Png);
            DR["Descricao"] = frmPainel_Controle___Item_Usuarios_Grupos_Descricao;
            D.Rows.Add(DR);

            DR = D.NewRow();
            DR["Nome"] = frmPainel_Controle___Item_Series_Fiscais_Nome;
            // Some rows use ready-made 48-pixel bitmaps from the Icones_48 resources instead of
            // rendering an SVG.
            DR["Imagem"] = Imagens.Converter(Icones_48.Lista_2, ImageFormat.Png);
            DR["Descricao"] = frmPainel_Controle___Item_Series_Fiscais_Descricao;
            D.Rows.Add(DR);

            DR = D.NewRow();
            DR["Nome"] = frmPainel_Controle___Item_Filiais_Nome;
            DR["Imagem"] = Imagens.Converter(ExtImage.CALTARIX_FromSVG(null, svgImageCollection["bo_address"], 48, 48), ImageFormat.Png);
            DR["Descricao"] = frmPainel_Controle___Item_Filiais_Descricao;
            D.Rows.Add(DR);

            DR = D.NewRow();
            DR["Nome"] = frmPainel_Controle___Item_Repositorio_Arquivos_Nome;
            DR["Imagem"] = Imagens.Converter(Icones_48.Repositorio_Projeto, ImageFormat.Png);
            DR["Descricao"] = frmPainel_Controle___Item_Repositorio_Arquivos_Descricao;
            D.Rows.Add(DR);

            DR = D.NewRow();
            DR["Nome"] = frmPainel_Controle___Item_Templates_Email_Nome;
            DR["Imagem"] = Imagens.Converter(ExtImage.CALTARIX_FromSVG(null, svgImageCollection["mailmerge"], 48, 48), ImageFormat.Png);
            DR["Descricao"] = frmPainel_Controle___Item_Templates_Email_Descricao;
            D.Rows.Add(DR);


            DR = D.NewRow();
            DR["Nome"] = frmPainel_Controle___Item_Contas_Email_Nome;
            DR["Imagem"] = Imagens.Converter(ExtImage.CALTARIX_FromSVG(null, svgImageCollection["glyph_mail"], 48, 48), ImageFormat.Png);
            DR["Descricao"] = frmPainel_Controle___Item_Contas_Email_Descricao;
            D.Rows.Add(DR);

            DR = D.NewRow();
            DR["Nome"] = frmPainel_Controle___Item_Log_Eventos_Nome;
            DR["Imagem"] = Imagens.Converter(ExtImage.CALTARIX_FromSVG(null, svgImageCollection["highimportance"], 48, 48), ImageFormat.Png);
            DR["Descricao"] = frmPainel_Controle___Item_Log_Eventos_Descricao;
            D.Rows.Add(DR);


            DR = D.NewRow();
            DR["Nome"] = frmPainel_Controle___Item_Disparadores_Nome;
            DR["Imagem"] = Imagens.Converter(Icones_48.Disparador, ImageFormat.Png);
            DR["Descricao"] = frmPainel_Controle___Item_Disparadores_Descricao;
            D.Rows.Add(DR);


            DR = D.NewRow();
            DR["Nome"] = frmPainel_Controle___Item_Backup_Nome;
            DR["Imagem"] = Imagens.Converter(ExtImage.CALTARIX_FromSVG(null, svgImageCollection["actions_database"], 48, 48), ImageFormat.Png);
            DR["Descricao"] = frmPainel_Controle___Item_Backup_Descricao;
            D.Rows.Add(DR);


            DR = D.NewRow();
            DR["Nome"] = frmPainel_Controle___Item_Central_IA_Nome;
            DR["Imagem"] = Imagens.Converter(ExtImage.CALTARIX_FromSVG(null, svgImageCollection["ai"], 48, 48), ImageFormat.Png);
            DR["Descricao"] = frmPainel_Controle___Item_Central_IA_Descricao;
            D.Rows.Add(DR);



            DR = D.NewRow();
            DR["Nome"] = frmPainel_Controle___Item_Direitos_Acesso_Nome;
            DR["Imagem"] = Imagens.Converter(ExtImage.CALTARIX_FromSVG(null, svgImageCollection["bo_user"], 48, 48), ImageFormat.Png);
            DR["Descricao"] = frmPainel_Controle___Item_Direitos_Acesso_Descricao;
            D.Rows.Add(DR);


            DR = D.NewRow();
            DR["Nome"] = frmPainel_Controle___Item_Parametros_Nome;
            DR["Imagem"] = Imagens.Converter(ExtImage.CALTARIX_FromSVG(null, svgImageCollection["properties"], 48, 48), ImageFormat.Png);
            DR["Descricao"] = frmPainel_Controle___Item_Parametros_Descricao;
            D.Rows.Add(DR);

            DR = D.NewRow();
            DR["Nome"] = frmPainel_Controle___Item_Padroes_Codificacao_Nome;
            DR["Imagem"] = Imagens.Converter(ExtImage.CALTARIX_FromSVG(null, svgImageCollection["barcodeshowtext"], 48, 48), ImageFormat.Png);
            DR["Descricao"] = frmPainel_Controle___Item_Padroes_Codificacao_Descricao;
            D.Rows.Add(DR);

            DR = D.NewRow();
            DR["Nome"] = frmPainel_Controle___Item_Aprovadores_Compra_Nome;
            DR["Imagem"] = Imagens.Converter(ExtImage.CALTARIX_FromSVG(null, svgImageCollection["productquictopsalesperson"], 48, 48), ImageFormat.Png);
            DR["Descricao"] = frmPainel_Controle___Item_Aprovadores_Compra_Descricao;
            D.Rows.Add(DR);

            DR = D.NewRow();
            DR["Nome"] = frmPainel_Controle___Item_Restricoes_Asalreraas_Nome;
            DR["Imagem"] = Imagens.Converter(ExtImage.CALTARIX_FromSVG(null, svgImageCollection["bo_security_permission"], 48, 48), ImageFormat.Png);
            DR["Descricao"] = frmPainel_Controle___Item_Restricoes_Asalreraas_Descricao;
            D.Rows.Add(DR);

            DR = D.NewRow();
            DR["Nome"] = frmPainel_Controle___Item_Restricoes_Visibilidade_Nome;
            // The same SVG key as the previous row, so both restriction tools show the same icon
            // and differ only in name and description.
            DR["Imagem"] = Imagens.Converter(ExtImage.CALTARIX_FromSVG(null, svgImageCollection["bo_security_permission"], 48, 48), ImageFormat.Png);
            DR["Descricao"] = frmPainel_Controle___Item_Restricoes_Visibilidade_Descricao;
            D.Rows.Add(DR);

            DR = D.NewRow();
            DR["Nome"] = frmPainel_Controle___Item_Estacoes_Caixa_Nome;
            DR["Imagem"] = Imagens.Converter(ExtImage.CALTARIX_FromSVG(null, svgImageCollection["electronics_desktopmac"], 48, 48), ImageFormat.Png);
            DR["Descricao"] = frmPainel_Controle___Item_Estacoes_Caixa_Descricao;
            D.Rows.Add(DR);

            DR = D.NewRow();
            DR["Nome"] = frmPainel_Controle___Item_Etiquetas_Nome;
            DR["Imagem"] = Imagens.Converter(ExtImage.CALTARIX_FromSVG(null, svgImageCollection["actions_label"], 48, 48), ImageFormat.Png);
            DR["Descricao"] = frmPainel_Controle___Item_Etiquetas_Descricao;
            D.Rows.Add(DR);

            DR = D.NewRow();
            DR["Nome"] = frmPainel_Controle___Item_Modelos_Impressao_Nome;
            DR["Imagem"] = Imagens.Converter(ExtImage.CALTARIX_FromSVG(null, svgImageCollection["print"], 48, 48), ImageFormat.Png);
            DR["Descricao"] = frmPainel_Controle___Item_Modelos_Impressao_Descricao;
            D.Rows.Add(DR);

            // Ordenar por Nome
            DataView df = D.DefaultView;

            // Sorting the default view and copying it with ToTable makes the tile order
            // alphabetical by localized name, whatever the order the rows were added; for example,
            // names "Filiais" and "Backup" would show Backup first.
            df.Sort = "Nome ASC";
            return df.ToTable();
        }

        #endregion

        #region Metodos:

        /// <summary>
        /// Binds the table and maps the WinExplorer roles (image, text, description) onto its
        /// Imagem, Nome and Descricao columns, then fixes style and behaviour.
        /// </summary>
        private void Inicializar_Grid()
        {
            gridControl_Painel.DataSource = Pegar_Dados();

            // A single GridColumn instance is assigned to all four image-size slots, so every view
            // size reads from the same column.
            winExplorerView_Painel.ColumnSet.MediumImageColumn = winExplorerView_Painel.ColumnSet.SmallImageColumn = winExplorerView_Painel.ColumnSet.LargeImageColumn = winExplorerView_Painel.ColumnSet.ExtraLargeImageColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            // Because the four slots share one object, this sets the field of that one column to
            // Imagem.
            winExplorerView_Painel.ColumnSet.MediumImageColumn.FieldName = winExplorerView_Painel.ColumnSet.SmallImageColumn.FieldName = winExplorerView_Painel.ColumnSet.LargeImageColumn.FieldName = winExplorerView_Painel.ColumnSet.ExtraLargeImageColumn.FieldName = "Imagem";

            // The text column supplies e.ItemInfo.Text, which the double-click handler compares
            // against the item names.
            winExplorerView_Painel.ColumnSet.TextColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            winExplorerView_Painel.ColumnSet.TextColumn.FieldName = "Nome";

            winExplorerView_Painel.ColumnSet.DescriptionColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            winExplorerView_Painel.ColumnSet.DescriptionColumn.FieldName = "Descricao";

            // Adds the text column and the shared image column to the view's column collection.
            winExplorerView_Painel.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
             winExplorerView_Painel.ColumnSet.TextColumn,
             winExplorerView_Painel.ColumnSet.ExtraLargeImageColumn});

            // Tiles style shows the image with the name and the description text next to it.
            winExplorerView_Painel.OptionsView.Style = DevExpress.XtraGrid.Views.WinExplorer.WinExplorerViewStyle.Tiles;
            // Each state builds a bold copy of its current font, so normal, hovered and pressed
            // tiles all draw in bold.
            winExplorerView_Painel.Appearance.ItemNormal.Font = new Font(winExplorerView_Painel.Appearance.ItemNormal.Font, FontStyle.Bold);
            winExplorerView_Painel.Appearance.ItemHovered.Font = new Font(winExplorerView_Painel.Appearance.ItemHovered.Font, FontStyle.Bold);
            winExplorerView_Painel.Appearance.ItemPressed.Font = new Font(winExplorerView_Painel.Appearance.ItemPressed.Font, FontStyle.Bold);

            // Keeps the tiles read-only, so a double-click is used only for navigation.
            winExplorerView_Painel.OptionsBehavior.Editable = false;

            // Reloads the view after the column mapping so the tiles pick up the new fields.
            winExplorerView_Painel.RefreshData();

        }

        /// <summary>
        /// Fills each label's format text with a value for the current session: the logged-on
        /// application user, this machine's name, the SQL server and database, and the Windows
        /// account.
        /// </summary>
        private void Carregar_Informacoes()
        {
            labelControl_Usuario.Text = string.Format(labelControl_Usuario.Text, Util.Logon.Usuario_Logado.Nome);
            labelControl_Estacao.Text = string.Format(labelControl_Estacao.Text, SystemInformation.ComputerName);
            labelControl_Servidor.Text = string.Format(labelControl_Servidor.Text, Util.Logon.SQL_Servidor);
            labelControl_Database.Text = string.Format(labelControl_Database.Text, Util.Logon.SQL_Banco_Dados);
            labelControl_Sys_User.Text = string.Format(labelControl_Sys_User.Text, WindowsIdentity.GetCurrent().Name);
        }

        /// <summary>
        /// Builds the tile grid and then sets the window title and icon.
        /// </summary>
        private void Inicializar_Componentes()
        {
            Inicializar_Grid();

            // Title is the system title followed by the localized screen caption, separated by " -
            // ".
            this.Text = string.Format("{0} - {1}", BriveVan.Global.GlobalUtil.Titulo_Sistema, frmPainel_Controle___Text);
            // Converts the 32-pixel settings bitmap into a window icon through its icon handle.
            this.Icon = Icon.FromHandle(Icones_32.Configuracoes.GetHicon());
        }
        #endregion

        #region Designer

        /// <summary>
        /// Designer-generated layout: creates the grid and view, the navigation bar with a panel of
        /// session labels, and the SVG collection whose keys Pegar_Dados uses; BeginInit and
        /// EndInit pairs enclose the property setup of each initializable control.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPainel_Controle));
            this.gridControl_Painel = new DevExpress.XtraGrid.GridControl();
            this.winExplorerView_Painel = new DevExpress.XtraGrid.Views.WinExplorer.WinExplorerView();
            this.repositoryItemImageEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemImageEdit();
            this.navBarControl1 = new DevExpress.XtraNavBar.NavBarControl();
            this.navBarGroup1 = new DevExpress.XtraNavBar.NavBarGroup();
            this.navBarGroupControlContainer1 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.labelControl_Sys_User = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_Database = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_Servidor = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_Estacao = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_Usuario = new DevExpress.XtraEditors.LabelControl();
            this.svgImageCollection = new DevExpress.Utils.SvgImageCollection(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Painel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.winExplorerView_Painel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.navBarControl1)).BeginInit();
            this.navBarControl1.SuspendLayout();
            this.navBarGroupControlContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageCollection)).BeginInit();
            this.SuspendLayout();
            // 
            // gridControl_Painel
            // 
            resources.ApplyResources(this.gridControl_Painel, "gridControl_Painel");
            this.gridControl_Painel.MainView = this.winExplorerView_Painel;
            this.gridControl_Painel.Name = "gridControl_Painel";
            this.gridControl_Painel.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemImageEdit1});
            this.gridControl_Painel.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.winExplorerView_Painel});
            // 
            // winExplorerView_Painel
            // 
            this.winExplorerView_Painel.GridControl = this.gridControl_Painel;
            this.winExplorerView_Painel.Name = "winExplorerView_Painel";
            // 
            // repositoryItemImageEdit1
            // 
            resources.ApplyResources(this.repositoryItemImageEdit1, "repositoryItemImageEdit1");
            this.repositoryItemImageEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemImageEdit1.Buttons"))))});
            this.repositoryItemImageEdit1.Name = "repositoryItemImageEdit1";
            // 
            // navBarControl1
            // 
            this.navBarControl1.ActiveGroup = this.navBarGroup1;
            this.navBarControl1.Controls.Add(this.navBarGroupControlContainer1);
            resources.ApplyResources(this.navBarControl1, "navBarControl1");
            this.navBarControl1.Groups.AddRange(new DevExpress.XtraNavBar.NavBarGroup[] {
            this.navBarGroup1});
            this.navBarControl1.Name = "navBarControl1";
            this.navBarControl1.OptionsNavPane.ExpandedWidth = ((int)(resources.GetObject("resource.ExpandedWidth")));
            // 
            // navBarGroup1
            // 
            resources.ApplyResources(this.navBarGroup1, "navBarGroup1");
            this.navBarGroup1.ControlContainer = this.navBarGroupControlContainer1;
            this.navBarGroup1.Expanded = true;
            this.navBarGroup1.GroupClientHeight = 141;
            this.navBarGroup1.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.navBarGroup1.Name = "navBarGroup1";
            // 
            // navBarGroupControlContainer1
            // 
            this.navBarGroupControlContainer1.Controls.Add(this.labelControl_Sys_User);
            this.navBarGroupControlContainer1.Controls.Add(this.labelControl_Database);
            this.navBarGroupControlContainer1.Controls.Add(this.labelControl_Servidor);
            this.navBarGroupControlContainer1.Controls.Add(this.labelControl3);
            this.navBarGroupControlContainer1.Controls.Add(this.labelControl_Estacao);
            this.navBarGroupControlContainer1.Controls.Add(this.labelControl_Usuario);
            this.navBarGroupControlContainer1.Name = "navBarGroupControlContainer1";
            resources.ApplyResources(this.navBarGroupControlContainer1, "navBarGroupControlContainer1");
            // 
            // labelControl_Sys_User
            // 
            resources.ApplyResources(this.labelControl_Sys_User, "labelControl_Sys_User");
            this.labelControl_Sys_User.Name = "labelControl_Sys_User";
            // 
            // labelControl_Database
            // 
            resources.ApplyResources(this.labelControl_Database, "labelControl_Database");
            this.labelControl_Database.Name = "labelControl_Database";
            // 
            // labelControl_Servidor
            // 
            resources.ApplyResources(this.labelControl_Servidor, "labelControl_Servidor");
            this.labelControl_Servidor.Name = "labelControl_Servidor";
            // 
            // labelControl3
            // 
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // labelControl_Estacao
            // 
            resources.ApplyResources(this.labelControl_Estacao, "labelControl_Estacao");
            this.labelControl_Estacao.Name = "labelControl_Estacao";
            // 
            // labelControl_Usuario
            // 
            resources.ApplyResources(this.labelControl_Usuario, "labelControl_Usuario");
            this.labelControl_Usuario.Name = "labelControl_Usuario";
            // 
            // svgImageCollection
            // 
            this.svgImageCollection.Add("barcodeshowtext", "image://svgimages/reports/barcodeshowtext.svg");
            this.svgImageCollection.Add("productquictopsalesperson", "image://svgimages/outlook inspired/productquictopsalesperson.svg");
            this.svgImageCollection.Add("bo_security_permission", "image://svgimages/business objects/bo_security_permission.svg");
            this.svgImageCollection.Add("actions_user", "image://svgimages/icon builder/actions_user.svg");
            this.svgImageCollection.Add("bo_user", "image://svgimages/business objects/bo_user.svg");
            this.svgImageCollection.Add("bo_address", "image://svgimages/business objects/bo_address.svg");
            this.svgImageCollection.Add("properties", "image://svgimages/setup/properties.svg");
            this.svgImageCollection.Add("glyph_mail", "image://svgimages/outlook inspired/glyph_mail.svg");
            this.svgImageCollection.Add("mailmerge", "image://svgimages/outlook inspired/mailmerge.svg");
            this.svgImageCollection.Add("highimportance", "image://svgimages/scheduling/highimportance.svg");
            this.svgImageCollection.Add("electronics_desktopmac", "image://svgimages/icon builder/electronics_desktopmac.svg");
            this.svgImageCollection.Add("actions_label", "image://svgimages/icon builder/actions_label.svg");
            this.svgImageCollection.Add("print", "image://svgimages/spreadsheet/print.svg");
            this.svgImageCollection.Add("pivotgriddesigner", "image://svgimages/reports/pivotgriddesigner.svg");
            this.svgImageCollection.Add("actions_database", "image://svgimages/icon builder/actions_database.svg");
            this.svgImageCollection.Add("business_idea", "image://svgimages/icon builder/business_idea.svg");
            this.svgImageCollection.Add("ai", "image://svgimages/miscellaneous/ai.svg");
            // 
            // frmPainel_Controle
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl_Painel);
            this.Controls.Add(this.navBarControl1);
            this.Name = "frmPainel_Controle";
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Painel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.winExplorerView_Painel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.navBarControl1)).EndInit();
            this.navBarControl1.ResumeLayout(false);
            this.navBarGroupControlContainer1.ResumeLayout(false);
            this.navBarGroupControlContainer1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageCollection)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
