/*
 * Shows the report-folder setting and checks whether that folder exists on the current machine. On
 * construction it reads the REPORT_DIRECTORY parameter over a SqlClient connection into a
 * read-only text field, then sets a status label from that path. Double-clicking the field opens a
 * folder picker. A chosen folder gets a trailing backslash, is passed to
 * UtilParametros.Atualizar_Parametro, and the field and status are refreshed. Loading and saving
 * both read the parameter key from the field's Tag.
 */
using CALTARIX;
using DevExpress.XtraEditors;
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;

namespace BriveVan._Painel_Controle.Parametros.Geral
{
    /// <summary>
    /// Aba "Relatórios" de Parâmetros Gerais. Guarda a pasta dos relatórios (.rpt) que
    /// todas as estações devem enxergar.
    /// </summary>
    public class uscGeral_Relatorios : XtraUserControl
    {
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraLayout.LayoutControl layoutControl_Principal;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        /// <summary>
        /// The field's Tag holds the parameter key, and its Text is the path that _Mostrar_Situacao
        /// checks.
        /// </summary>
        private TextEdit textEdit_REPORT_DIRECTORY;
        private LabelControl labelControl_Situacao;
        private LabelControl labelControl_Ajuda;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Pasta;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Situacao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Ajuda;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;

        public uscGeral_Relatorios()
        {
            InitializeComponent();

            // Runs after InitializeComponent because it reads and sets the designer-created
            // controls.
            Inicializar_Componentes();

            // Duplo clique no campo abre o seletor de pasta.
            textEdit_REPORT_DIRECTORY.DoubleClick += (s, e) => Escolher_Pasta();
        }

        /// <summary>
        /// Only the DoubleClick handler set up in the constructor calls this method.
        /// </summary>
        private void Escolher_Pasta()
        {
            // The path is copied out of the dialog here, so the dialog is disposed before the
            // setting is saved and the label is refreshed.
            string pasta;

            using (XtraFolderBrowserDialog dlg = new XtraFolderBrowserDialog())
            {
                dlg.Title = "Pasta dos relatórios";

                string atual = (textEdit_REPORT_DIRECTORY.Text ?? string.Empty).Trim();

                // Any failure checking the current path only skips preselecting it, and the dialog
                // still opens.
                try
                {
                    if (atual != string.Empty && Directory.Exists(atual))
                    {
                        dlg.SelectedPath = atual;
                    }
                }
                catch
                {
                }

                // Any result other than OK returns from inside the using block, leaving both the
                // field and the stored setting unchanged.
                if (dlg.ShowDialog() != DialogResult.OK)
                {
                    return;
                }

                pasta = (dlg.SelectedPath ?? string.Empty).Trim();
            }

            // Cancelling or picking nothing returns without saving anything.
            if (pasta == string.Empty)
            {
                return;
            }

            // Termina sempre com "\".
            if (! pasta.EndsWith("\\"))
            {
                // For example, D:\Relatorios becomes D:\Relatorios\, while a drive root such as
                // D:\ already ends with the separator and is kept as it is.
                pasta += "\\";
            }

            // The setting key is the Tag set in Inicializar_Componentes, so that must run before
            // any double click.
            UtilParametros.Atualizar_Parametro(null, textEdit_REPORT_DIRECTORY.Tag.ToString(), pasta, true);

            // The field is updated only after the save call returns, so if that call throws, the
            // field still shows the previous path.
            textEdit_REPORT_DIRECTORY.Text = pasta;

            _Mostrar_Situacao();
        }

        /// <summary>
        /// Loads the stored folder once, when the control is built. Nothing reloads it later.
        /// </summary>
        private void Inicializar_Componentes()
        {
            // Filling the host makes the layout control stretch to fit whatever tab page holds
            // this control.
            Dock = DockStyle.Fill;

            textEdit_REPORT_DIRECTORY.Tag = "REPORT_DIRECTORY";
            // The field cannot be typed into, so its text only changes through Escolher_Pasta,
            // which saves the setting at the same moment.
            textEdit_REPORT_DIRECTORY.ReadOnly = true;
            textEdit_REPORT_DIRECTORY.TabStop = false;

            ConexaoSqlClient objConexao = null;

            try
            {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                // A missing parameter comes back as the empty default, which _Mostrar_Situacao
                // reports as "not informed".
                textEdit_REPORT_DIRECTORY.Text = BriveVan.Objetos.clsParametro.Pegar(objConexao, textEdit_REPORT_DIRECTORY.Tag.ToString(), string.Empty).Valor;
            }
            finally
            {
                // The connection may be null if its constructor threw, and it is closed only if it
                // was opened.
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    objConexao.Fechar();
                }
            }

            // If the parameter read throws, the exception leaves the constructor before this line
            // runs, so the status label is never set.
            _Mostrar_Situacao();
        }

        /// <summary>
        /// Aponta se a pasta configurada é alcançável nesta estação. Mapeamentos de rede e
        /// drives de usuário variam de máquina para máquina: uma pasta gravada por uma
        /// estação pode não existir em outra.
        /// </summary>
        private void _Mostrar_Situacao()
        {
            // The path comes from the field rather than from the database, so the status matches
            // whatever Escolher_Pasta just wrote there.
            string pasta = (textEdit_REPORT_DIRECTORY.Text ?? string.Empty).Trim();

            bool encontrada = false;

            try
            {
                // An empty path counts as not found without calling Directory.Exists.
                encontrada = pasta != string.Empty && Directory.Exists(pasta);
            }
            catch
            {
                // An exception from the existence check counts the same as a folder that does not
                // exist.
                encontrada = false;
            }

            // For example, X:\rel\ on a machine without an X: drive lands in the last branch and
            // gets the critical color. An empty field gets the first message, also in the critical
            // color.
            if (pasta == string.Empty)
            {
                labelControl_Situacao.Text = "Pasta não informada: os relatórios não abrem.";
            }
            else if (encontrada)
            {
                labelControl_Situacao.Text = "Pasta encontrada nesta estação.";
            }
            else
            {
                labelControl_Situacao.Text = "Pasta não encontrada nesta estação. Confira o caminho ou o mapeamento da unidade.";
            }

            // The color is always assigned, but it only applies when the folder is empty or
            // unreachable; otherwise the skin's default color shows.
            labelControl_Situacao.Appearance.ForeColor = DevExpress.LookAndFeel.DXSkinColors.ForeColors.Critical;
            labelControl_Situacao.Appearance.Options.UseForeColor = ! encontrada;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Stacks the folder field at the top, with the status label below it, then the wrapping
        /// help text. An empty space item fills the rest of the height.
        /// </summary>
        private void InitializeComponent()
        {
            layoutControl_Principal = new DevExpress.XtraLayout.LayoutControl();
            textEdit_REPORT_DIRECTORY = new DevExpress.XtraEditors.TextEdit();
            labelControl_Situacao = new DevExpress.XtraEditors.LabelControl();
            labelControl_Ajuda = new DevExpress.XtraEditors.LabelControl();
            Root = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem_Pasta = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Situacao = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Ajuda = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)layoutControl_Principal).BeginInit();
            layoutControl_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)textEdit_REPORT_DIRECTORY.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)Root).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Pasta).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Situacao).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Ajuda).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem1).BeginInit();
            SuspendLayout();
            // 
            // layoutControl_Principal
            // 
            layoutControl_Principal.Controls.Add(textEdit_REPORT_DIRECTORY);
            layoutControl_Principal.Controls.Add(labelControl_Situacao);
            layoutControl_Principal.Controls.Add(labelControl_Ajuda);
            layoutControl_Principal.Dock = DockStyle.Fill;
            layoutControl_Principal.Location = new System.Drawing.Point(0, 0);
            layoutControl_Principal.Name = "layoutControl_Principal";
            layoutControl_Principal.Root = Root;
            layoutControl_Principal.Size = new System.Drawing.Size(849, 477);
            layoutControl_Principal.TabIndex = 0;
            layoutControl_Principal.Text = "layoutControl1";
            // 
            // textEdit_REPORT_DIRECTORY
            // 
            textEdit_REPORT_DIRECTORY.Location = new System.Drawing.Point(160, 4);
            textEdit_REPORT_DIRECTORY.Name = "textEdit_REPORT_DIRECTORY";
            textEdit_REPORT_DIRECTORY.Size = new System.Drawing.Size(685, 20);
            textEdit_REPORT_DIRECTORY.StyleController = layoutControl_Principal;
            textEdit_REPORT_DIRECTORY.TabIndex = 0;
            // 
            // labelControl_Situacao
            // 
            labelControl_Situacao.Location = new System.Drawing.Point(160, 28);
            labelControl_Situacao.Name = "labelControl_Situacao";
            labelControl_Situacao.Size = new System.Drawing.Size(685, 13);
            labelControl_Situacao.StyleController = layoutControl_Principal;
            labelControl_Situacao.TabIndex = 1;
            // 
            // labelControl_Ajuda
            // 
            labelControl_Ajuda.Appearance.Options.UseTextOptions = true;
            labelControl_Ajuda.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            labelControl_Ajuda.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            labelControl_Ajuda.Location = new System.Drawing.Point(4, 51);
            labelControl_Ajuda.Name = "labelControl_Ajuda";
            labelControl_Ajuda.Size = new System.Drawing.Size(841, 26);
            labelControl_Ajuda.StyleController = layoutControl_Principal;
            labelControl_Ajuda.TabIndex = 2;
            labelControl_Ajuda.Text = "Pasta dos relatórios do sistema (arquivos .rpt), a mesma para todas as estações. Use um caminho que todas enxerguem, como uma unidade mapeada igual em todas ou o endereço de rede da pasta. Duplo clique no campo para escolher a pasta.";
            // 
            // Root
            // 
            Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            Root.GroupBordersVisible = false;
            Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem_Pasta, layoutControlItem_Situacao, layoutControlItem_Ajuda, emptySpaceItem1 });
            Root.Name = "Root";
            Root.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            Root.Size = new System.Drawing.Size(849, 477);
            Root.TextVisible = false;
            // 
            // layoutControlItem_Pasta
            // 
            layoutControlItem_Pasta.Control = textEdit_REPORT_DIRECTORY;
            layoutControlItem_Pasta.Location = new System.Drawing.Point(0, 0);
            layoutControlItem_Pasta.Name = "layoutControlItem_Pasta";
            layoutControlItem_Pasta.Size = new System.Drawing.Size(845, 24);
            layoutControlItem_Pasta.Text = "Pasta dos relatórios:";
            layoutControlItem_Pasta.TextSize = new System.Drawing.Size(144, 13);
            // 
            // layoutControlItem_Situacao
            // 
            layoutControlItem_Situacao.Control = labelControl_Situacao;
            layoutControlItem_Situacao.Location = new System.Drawing.Point(0, 24);
            layoutControlItem_Situacao.Name = "layoutControlItem_Situacao";
            layoutControlItem_Situacao.Size = new System.Drawing.Size(845, 23);
            layoutControlItem_Situacao.Text = " ";
            layoutControlItem_Situacao.TextSize = new System.Drawing.Size(144, 13);
            // 
            // layoutControlItem_Ajuda
            // 
            layoutControlItem_Ajuda.Control = labelControl_Ajuda;
            layoutControlItem_Ajuda.Location = new System.Drawing.Point(0, 47);
            layoutControlItem_Ajuda.Name = "layoutControlItem_Ajuda";
            layoutControlItem_Ajuda.Size = new System.Drawing.Size(845, 30);
            layoutControlItem_Ajuda.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            emptySpaceItem1.Location = new System.Drawing.Point(0, 77);
            emptySpaceItem1.Name = "emptySpaceItem1";
            emptySpaceItem1.Size = new System.Drawing.Size(845, 396);
            // 
            // uscGeral_Relatorios
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(layoutControl_Principal);
            Name = "uscGeral_Relatorios";
            Size = new System.Drawing.Size(849, 477);
            ((System.ComponentModel.ISupportInitialize)layoutControl_Principal).EndInit();
            layoutControl_Principal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)textEdit_REPORT_DIRECTORY.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)Root).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Pasta).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Situacao).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Ajuda).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem1).EndInit();
            ResumeLayout(false);
        }

        #endregion
    }
}
