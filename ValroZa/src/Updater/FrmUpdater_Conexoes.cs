/*
 * Edits the database connection list kept in databases.xml in the application's startup folder. On
 * construction the entries come from GlobalUtil.Logon.Ler_XML into the in-memory table myDados,
 * which is bound to a grid where rows can be added or deleted without touching the disk. Salvar
 * commits the pending cell edit, checks the required fields and asks for confirmation. Gravar then
 * copies the current file to a .bak, clears read-only flags, rewrites the whole file from the
 * table and marks it read-only again. DialogResult becomes OK only after a successful write;
 * Cancelar sets Cancel without writing anything.
 */
using System;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;

using BriveVan.Componentes.Extensoes;
using BriveVan.Global;

using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

using Util;

namespace ValroZa.Updater
{
    /// <summary>
    /// Callers can read DialogResult.OK as the file having been rewritten, since the code sets OK
    /// only after Gravar returns without an exception.
    /// </summary>
    public class frmUpdater_Conexoes : XtraForm
    {
        /// <summary>
        /// The name is resolved against Application.StartupPath in Gravar and also appears in the
        /// confirmation message and its .bak name.
        /// </summary>
        private const string cntArquivo = "databases.xml";

        /// <summary>
        /// This table is the single copy of the data: the grid edits it directly and Gravar_XML
        /// reads it back. Grid deletions follow ADO.NET rules, so a loaded row stays in the table
        /// marked Deleted, while a row added and then deleted is removed outright.
        /// </summary>
        private DataTable myDados;

        public frmUpdater_Conexoes()
        {
            InitializeComponent();
            // Must run after InitializeComponent, because it uses the buttons and the grid created
            // there.
            Inicializar_Componentes();

            // The new row reaches myDados only once the grid posts it, which Salvar forces through
            // UpdateCurrentRow.
            barButtonItem_Novo.ItemClick += (s, e) => gridView_Conexoes.AddNewRow();
            barButtonItem_Excluir.ItemClick += BarButtonItem_Excluir_ItemClick;

            simpleButton_Salvar.Click += SimpleButton_Salvar_Click;
            // Grid edits are simply dropped, because they exist only in myDados until Gravar runs.
            simpleButton_Cancelar.Click += (s, e) => DialogResult = DialogResult.Cancel;
        }

        // ------------------------------------------------------------
        // Inicialização

        private void Inicializar_Componentes()
        {
            simpleButton_Salvar.CALTARIX_Ajustar_Icone(CALTARIX.Resources.Icones_16.Salvar,
                DevExpress.XtraEditors.ImageLocation.TopCenter, DevExpress.XtraEditors.ImageAlignToText.LeftCenter);
            simpleButton_Cancelar.CALTARIX_Ajustar_Icone(CALTARIX.Resources.Icones_16.Cancelar,
                DevExpress.XtraEditors.ImageLocation.TopCenter, DevExpress.XtraEditors.ImageAlignToText.LeftCenter);

            // These column names must match the grid columns' FieldName values and the string keys
            // used in Validar and Gravar_XML.
            myDados = new DataTable("Database");
            myDados.Columns.Add("Nome", typeof(string));
            myDados.Columns.Add("Servidor", typeof(string));
            myDados.Columns.Add("BancoDados", typeof(string));
            myDados.Columns.Add("Usuario", typeof(string));
            myDados.Columns.Add("Senha", typeof(string));
            myDados.Columns.Add("Hostname", typeof(string));

            // Values read from the file are passed through Ler_Valor_Xml before going into the
            // grid, while Nome and Hostname are taken as stored; Gravar_XML writes them back the
            // same way.
            foreach (clsDatabase oDatabase in GlobalUtil.Logon.Ler_XML(Application.StartupPath))
            {
                // Values are positional and follow the order in which the columns were added
                // above.
                myDados.Rows.Add(oDatabase.Nome,
                    clsUpdater.Ler_Valor_Xml(oDatabase.Servidor),
                    clsUpdater.Ler_Valor_Xml(oDatabase.BancoDados),
                    clsUpdater.Ler_Valor_Xml(oDatabase.Usuario),
                    clsUpdater.Ler_Valor_Xml(oDatabase.Senha),
                    oDatabase.Hostname);
            }

            // Binding happens after the rows are filled, so the grid shows the loaded list from
            // the start.
            gridControl_Conexoes.DataSource = myDados;
        }

        // ------------------------------------------------------------
        // Eventos

        private void BarButtonItem_Excluir_ItemClick(object sender, ItemClickEventArgs e)
        {
            // A negative handle means no data row is focused, for example an empty grid, so there
            // is nothing to delete.
            if (gridView_Conexoes.FocusedRowHandle < 0) return;

            // DeleteRow only marks the row in myDados; databases.xml keeps it until a later
            // successful save.
            if (Mensagem.Exibir_Pergunta_Sim_Nao(
                $"Excluir a conexão [{gridView_Conexoes.GetFocusedRowCellValue("Nome")}]?\n\n" +
                "Ela só some do arquivo ao salvar.", this) == DialogResult.Yes)
                gridView_Conexoes.DeleteRow(gridView_Conexoes.FocusedRowHandle);
        }

        private void SimpleButton_Salvar_Click(object sender, EventArgs e)
        {
            gridView_Conexoes.CloseEditor();
            // CloseEditor commits the value still being typed into the active cell;
            // UpdateCurrentRow then posts the focused row to the DataTable and returns false when
            // the row fails grid validation, so saving stops without writing anything.
            if (!gridView_Conexoes.UpdateCurrentRow()) return;

            // Validar returns an empty string when every remaining row has its required fields;
            // otherwise it returns the full warning text.
            string sErro = Validar();
            if (!string.IsNullOrEmpty(sErro))
            {
                Mensagem.Exibir_Aviso(sErro, this);
                return;
            }

            // Select() with no filter returns only rows not marked Deleted, so the count shown
            // matches what will be written.
            if (Mensagem.Exibir_Pergunta_Sim_Nao(
                $"Gravar as {myDados.Select().Length} conexões no {cntArquivo}?\n\n" +
                $"O arquivo é lido pelos outros sistemas desta pasta. A versão atual fica guardada em {cntArquivo}.bak.", this) == DialogResult.No)
                return;

            // Any failure in Gravar, such as a missing permission on the startup folder, is
            // reported, and the form stays open with DialogResult unset so the user can retry.
            try
            {
                Gravar();
                DialogResult = DialogResult.OK;
            }
            catch (Exception oEx)
            {
                Mensagem.Exibir_Erro(
                    "Não foi possível gravar o databases.xml.\n\n" + oEx.Message +
                    "\n\nSe o sistema estiver instalado em Arquivos de Programas, abra o BrinoBex como administrador.", this);
            }
        }

        // ------------------------------------------------------------
        // Validação

        private string Validar()
        {
            StringBuilder oErros = new StringBuilder();
            // Numbering is 1-based over visible rows; for example, with rows A, B (deleted) and C
            // missing Senha, the warning reads "Linha 2".
            int iLinha = 0;

            foreach (DataRow oRow in myDados.Rows)
            {
                // Rows removed in the grid stay in the table as Deleted until the file is written;
                // reading their fields would throw, so they are skipped here and in Gravar_XML.
                if (oRow.RowState == DataRowState.Deleted) continue;

                // Counts only the rows still present, so the number in the message matches what
                // the user sees rather than the index in the table.
                iLinha++;
                // Hostname is deliberately absent from this list.
                foreach (string sCampo in new[] { "Nome", "Servidor", "BancoDados", "Usuario", "Senha" })
                {
                    // An untouched cell in a new row holds DBNull, whose ToString gives an empty
                    // string, so it counts as missing.
                    if (string.IsNullOrWhiteSpace(oRow[sCampo].ToString()))
                    {
                        oErros.AppendLine($"Linha {iLinha} [{oRow["Nome"]}]: falta {sCampo}");
                        // Only the first missing field of each row is reported; for example, a row
                        // lacking both Servidor and Senha yields one line naming Servidor.
                        break;
                    }
                }
            }

            // An empty string means every remaining row has all required fields; Hostname is
            // optional and never checked.
            return oErros.Length <= 0 ? string.Empty
                : $"Há conexões incompletas. Preencha os campos abaixo antes de gravar:\n\n{oErros}";
        }

        // ------------------------------------------------------------
        // Gravação

        private void Gravar()
        {
            string sCaminho = Path.Combine(Application.StartupPath, cntArquivo);
            // Only one backup exists, and each save overwrites it with the file as it stood before
            // that save.
            string sCaminhoBak = sCaminho + ".bak";

            // Both files are unlocked first because File.Copy with overwrite and the XML writer
            // fail on a read-only target.
            Tirar_Somente_Leitura(sCaminho);
            Tirar_Somente_Leitura(sCaminhoBak);

            try
            {
                // The backup is taken before the writer opens the file, since opening it truncates
                // the current content.
                if (File.Exists(sCaminho)) File.Copy(sCaminho, sCaminhoBak, true);
                // If the copy throws, this line is never reached and databases.xml keeps its
                // previous content.
                Gravar_XML(sCaminho);
            }
            finally
            {
                // Runs even when writing fails, so the file is marked read-only again whether it
                // holds the new content or a partial one.
                if (File.Exists(sCaminho)) File.SetAttributes(sCaminho, File.GetAttributes(sCaminho) | FileAttributes.ReadOnly);
            }
        }

        /// <summary>
        /// Clears only the read-only flag and keeps the other attributes; a missing file is left
        /// alone.
        /// </summary>
        private static void Tirar_Somente_Leitura(string sCaminho)
        {
            if (File.Exists(sCaminho))
                File.SetAttributes(sCaminho, File.GetAttributes(sCaminho) & ~FileAttributes.ReadOnly);
        }

        /// <summary>
        /// Writes one Database element per remaining row under a Databases root and replaces the
        /// whole file instead of merging with it.
        /// </summary>
        private void Gravar_XML(string sCaminho)
        {
            // Opening the writer creates or truncates the file, and disposing it at the end of the
            // using block flushes and closes it.
            using (XmlTextWriter oXml = new XmlTextWriter(sCaminho, Encoding.UTF8))
            {
                oXml.Formatting = Formatting.Indented;
                oXml.WriteStartDocument();
                oXml.WriteStartElement("Databases");

                // Rows are written in table order, which is the load order followed by rows added
                // in the grid.
                foreach (DataRow oRow in myDados.Rows)
                {
                    // Skipped for the same reason as in Validar: reading a Deleted row's fields
                    // would throw.
                    if (oRow.RowState == DataRowState.Deleted) continue;

                    oXml.WriteStartElement("Database");
                    // Nome and Hostname are written in plain text; only Servidor, BancoDados,
                    // Usuario and Senha go through Criptografar.
                    oXml.WriteAttributeString("Nome", oRow["Nome"].ToString().Trim());
                    // Values are trimmed before going through Criptografar, so spaces typed around
                    // them in the grid are not stored.
                    oXml.WriteAttributeString("Servidor", GlobalUtil.Logon.Criptografar(oRow["Servidor"].ToString().Trim()));
                    oXml.WriteAttributeString("BancoDados", GlobalUtil.Logon.Criptografar(oRow["BancoDados"].ToString().Trim()));
                    oXml.WriteAttributeString("Usuario", GlobalUtil.Logon.Criptografar(oRow["Usuario"].ToString().Trim()));
                    // Senha is not trimmed, so leading or trailing spaces are kept as part of the
                    // password.
                    oXml.WriteAttributeString("Senha", GlobalUtil.Logon.Criptografar(oRow["Senha"].ToString()));
                    // Hostname is left out entirely when blank, instead of being written as an
                    // empty attribute.
                    if (!string.IsNullOrWhiteSpace(oRow["Hostname"].ToString()))
                        oXml.WriteAttributeString("Hostname", oRow["Hostname"].ToString().Trim());
                    oXml.WriteEndElement();
                }

                oXml.WriteEndElement();
                // WriteEndDocument also closes any element still open before the writer is
                // disposed.
                oXml.WriteEndDocument();
            }
        }

        // ------------------------------------------------------------
        // designer

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The standard designer pattern, which disposes the component container and then the
        /// form's own controls through the base class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl_Conexoes;
        private BarButtonItem barButtonItem_Novo;
        private BarButtonItem barButtonItem_Excluir;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage_Principal;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_Principal;
        private GridControl gridControl_Conexoes;
        private GridView gridView_Conexoes;
        private GridColumn gridColumn_Nome;
        private GridColumn gridColumn_Servidor;
        private GridColumn gridColumn_BancoDados;
        private GridColumn gridColumn_Usuario;
        private GridColumn gridColumn_Senha;
        /// <summary>
        /// Masks the password only on screen; the table and Criptografar still receive the text as
        /// typed.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit_Senha;
        private GridColumn gridColumn_Hostname;
        private PanelControl panelControl_Botoes;
        private SimpleButton simpleButton_Cancelar;
        private SimpleButton simpleButton_Salvar;

        /// <summary>
        /// Designer layout: the grid fills the space between the ribbon at the top and the button
        /// panel at the bottom, and both buttons are anchored to the right edge so they stay there
        /// when the form is resized.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmUpdater_Conexoes));
            this.ribbonControl_Conexoes = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.barButtonItem_Novo = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Excluir = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPage_Principal = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup_Principal = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.gridControl_Conexoes = new DevExpress.XtraGrid.GridControl();
            this.gridView_Conexoes = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Nome = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Servidor = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_BancoDados = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Usuario = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Senha = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemTextEdit_Senha = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.gridColumn_Hostname = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panelControl_Botoes = new DevExpress.XtraEditors.PanelControl();
            this.simpleButton_Cancelar = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Salvar = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)this.ribbonControl_Conexoes).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.gridControl_Conexoes).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.gridView_Conexoes).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.repositoryItemTextEdit_Senha).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.panelControl_Botoes).BeginInit();
            this.panelControl_Botoes.SuspendLayout();
            this.SuspendLayout();
            //
            // ribbonControl_Conexoes
            //
            this.ribbonControl_Conexoes.AllowMinimizeRibbon = false;
            this.ribbonControl_Conexoes.DrawGroupCaptions = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Conexoes.DrawGroupsBorderMode = DevExpress.Utils.DefaultBoolean.True;
            this.ribbonControl_Conexoes.ExpandCollapseItem.Id = 0;
            this.ribbonControl_Conexoes.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControl_Conexoes.ExpandCollapseItem,
            this.barButtonItem_Novo,
            this.barButtonItem_Excluir});
            this.ribbonControl_Conexoes.Location = new System.Drawing.Point(0, 0);
            this.ribbonControl_Conexoes.MaxItemId = 3;
            this.ribbonControl_Conexoes.Name = "ribbonControl_Conexoes";
            this.ribbonControl_Conexoes.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage_Principal});
            this.ribbonControl_Conexoes.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.Office2019;
            this.ribbonControl_Conexoes.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Conexoes.ShowDisplayOptionsMenuButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Conexoes.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Conexoes.ShowMoreCommandsButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Conexoes.ShowPageHeadersInFormCaption = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Conexoes.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.Show;
            this.ribbonControl_Conexoes.ShowQatLocationSelector = false;
            this.ribbonControl_Conexoes.ShowToolbarCustomizeItem = false;
            this.ribbonControl_Conexoes.Size = new System.Drawing.Size(860, 57);
            this.ribbonControl_Conexoes.Toolbar.ShowCustomizeItem = false;
            this.ribbonControl_Conexoes.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
            //
            // barButtonItem_Novo
            //
            this.barButtonItem_Novo.Caption = "Nova Conexão";
            this.barButtonItem_Novo.Id = 1;
            this.barButtonItem_Novo.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Novo.ImageOptions.SvgImage")));
            this.barButtonItem_Novo.Name = "barButtonItem_Novo";
            //
            // barButtonItem_Excluir
            //
            this.barButtonItem_Excluir.Caption = "Excluir Conexão";
            this.barButtonItem_Excluir.Id = 2;
            this.barButtonItem_Excluir.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Excluir.ImageOptions.SvgImage")));
            this.barButtonItem_Excluir.Name = "barButtonItem_Excluir";
            //
            // ribbonPage_Principal
            //
            this.ribbonPage_Principal.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup_Principal});
            this.ribbonPage_Principal.Name = "ribbonPage_Principal";
            this.ribbonPage_Principal.Text = "Principal";
            //
            // ribbonPageGroup_Principal
            //
            this.ribbonPageGroup_Principal.ItemLinks.Add(this.barButtonItem_Novo);
            this.ribbonPageGroup_Principal.ItemLinks.Add(this.barButtonItem_Excluir);
            this.ribbonPageGroup_Principal.Name = "ribbonPageGroup_Principal";
            this.ribbonPageGroup_Principal.Text = "Principal";
            //
            // gridControl_Conexoes
            //
            this.gridControl_Conexoes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Conexoes.Location = new System.Drawing.Point(0, 57);
            this.gridControl_Conexoes.MainView = this.gridView_Conexoes;
            this.gridControl_Conexoes.Name = "gridControl_Conexoes";
            this.gridControl_Conexoes.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemTextEdit_Senha});
            this.gridControl_Conexoes.Size = new System.Drawing.Size(860, 347);
            this.gridControl_Conexoes.TabIndex = 0;
            this.gridControl_Conexoes.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Conexoes});
            //
            // gridView_Conexoes
            //
            this.gridView_Conexoes.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Nome,
            this.gridColumn_Servidor,
            this.gridColumn_BancoDados,
            this.gridColumn_Usuario,
            this.gridColumn_Senha,
            this.gridColumn_Hostname});
            this.gridView_Conexoes.GridControl = this.gridControl_Conexoes;
            this.gridView_Conexoes.Name = "gridView_Conexoes";
            this.gridView_Conexoes.OptionsView.ShowGroupPanel = false;
            //
            // gridColumn_Nome
            //
            this.gridColumn_Nome.Caption = "Nome";
            this.gridColumn_Nome.FieldName = "Nome";
            this.gridColumn_Nome.Name = "gridColumn_Nome";
            this.gridColumn_Nome.Visible = true;
            this.gridColumn_Nome.VisibleIndex = 0;
            this.gridColumn_Nome.Width = 160;
            //
            // gridColumn_Servidor
            //
            this.gridColumn_Servidor.Caption = "Servidor";
            this.gridColumn_Servidor.FieldName = "Servidor";
            this.gridColumn_Servidor.Name = "gridColumn_Servidor";
            this.gridColumn_Servidor.Visible = true;
            this.gridColumn_Servidor.VisibleIndex = 1;
            this.gridColumn_Servidor.Width = 180;
            //
            // gridColumn_BancoDados
            //
            this.gridColumn_BancoDados.Caption = "Banco de Dados";
            this.gridColumn_BancoDados.FieldName = "BancoDados";
            this.gridColumn_BancoDados.Name = "gridColumn_BancoDados";
            this.gridColumn_BancoDados.Visible = true;
            this.gridColumn_BancoDados.VisibleIndex = 2;
            this.gridColumn_BancoDados.Width = 140;
            //
            // gridColumn_Usuario
            //
            this.gridColumn_Usuario.Caption = "Usuário";
            this.gridColumn_Usuario.FieldName = "Usuario";
            this.gridColumn_Usuario.Name = "gridColumn_Usuario";
            this.gridColumn_Usuario.Visible = true;
            this.gridColumn_Usuario.VisibleIndex = 3;
            this.gridColumn_Usuario.Width = 100;
            //
            // gridColumn_Senha
            //
            this.gridColumn_Senha.Caption = "Senha";
            this.gridColumn_Senha.ColumnEdit = this.repositoryItemTextEdit_Senha;
            this.gridColumn_Senha.FieldName = "Senha";
            this.gridColumn_Senha.Name = "gridColumn_Senha";
            this.gridColumn_Senha.Visible = true;
            this.gridColumn_Senha.VisibleIndex = 4;
            this.gridColumn_Senha.Width = 100;
            //
            // repositoryItemTextEdit_Senha
            //
            this.repositoryItemTextEdit_Senha.AutoHeight = false;
            this.repositoryItemTextEdit_Senha.Name = "repositoryItemTextEdit_Senha";
            this.repositoryItemTextEdit_Senha.UseSystemPasswordChar = true;
            //
            // gridColumn_Hostname
            //
            this.gridColumn_Hostname.Caption = "Só na Estação (Hostname)";
            this.gridColumn_Hostname.FieldName = "Hostname";
            this.gridColumn_Hostname.Name = "gridColumn_Hostname";
            this.gridColumn_Hostname.Visible = true;
            this.gridColumn_Hostname.VisibleIndex = 5;
            this.gridColumn_Hostname.Width = 140;
            //
            // panelControl_Botoes
            //
            this.panelControl_Botoes.Controls.Add(this.simpleButton_Cancelar);
            this.panelControl_Botoes.Controls.Add(this.simpleButton_Salvar);
            this.panelControl_Botoes.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl_Botoes.Location = new System.Drawing.Point(0, 404);
            this.panelControl_Botoes.Name = "panelControl_Botoes";
            this.panelControl_Botoes.Size = new System.Drawing.Size(860, 46);
            this.panelControl_Botoes.TabIndex = 1;
            //
            // simpleButton_Cancelar
            //
            this.simpleButton_Cancelar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton_Cancelar.Location = new System.Drawing.Point(752, 10);
            this.simpleButton_Cancelar.Name = "simpleButton_Cancelar";
            this.simpleButton_Cancelar.Size = new System.Drawing.Size(96, 26);
            this.simpleButton_Cancelar.TabIndex = 1;
            this.simpleButton_Cancelar.Text = "Cancelar";
            //
            // simpleButton_Salvar
            //
            this.simpleButton_Salvar.Location = new System.Drawing.Point(650, 10);
            this.simpleButton_Salvar.Name = "simpleButton_Salvar";
            this.simpleButton_Salvar.Size = new System.Drawing.Size(96, 26);
            this.simpleButton_Salvar.TabIndex = 0;
            this.simpleButton_Salvar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton_Salvar.Text = "Salvar";
            //
            // frmUpdater_Conexoes
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(860, 450);
            this.Controls.Add(this.gridControl_Conexoes);
            this.Controls.Add(this.panelControl_Botoes);
            this.Controls.Add(this.ribbonControl_Conexoes);
            this.MinimizeBox = false;
            this.Name = "frmUpdater_Conexoes";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Conexões (databases.xml)";
            ((System.ComponentModel.ISupportInitialize)this.ribbonControl_Conexoes).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.gridControl_Conexoes).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.gridView_Conexoes).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.repositoryItemTextEdit_Senha).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.panelControl_Botoes).EndInit();
            this.panelControl_Botoes.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
