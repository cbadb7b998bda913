/*
 * Lets the user change the tags on one or more repository files. The constructor sets the mode
 * from the list size and shows either one editor of the file's tags or a pair of Apply and Remove
 * editors. Carregar runs on Load. It opens the connection found from the first file's path, fills
 * the editors with manually adjustable tags and, with one file, selects that file's current tags.
 * Salvar turns the selections into add and remove lists, asks for confirmation when the printing
 * check lists files, and sends both lists to the repository in one call. A load error closes the
 * dialog, while a save error keeps it open.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Resources;
using System.Windows.Forms;
using CALTARIX.Exceptions.IO;
using CALTARIX.IO;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.Idiomas;
using BriveVan.Global;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;

namespace BriveVan.Componentes.CALTARIXRepositorioAnexos
{
    /// <summary>
    /// Dialog for editing tags on repository files. With one file it edits that file's current
    /// tags. With several files it applies or removes chosen tags on all of them. Only tags allowed
    /// for manual adjustment are ever offered.
    /// </summary>
    public class frmArquivo_Etiquetas : XtraForm
    {
        /// <summary>
        /// Holds the caller's list itself, not a copy. Index 0 supplies the path for the connection
        /// lookup, and the whole list goes to the printing check and to Ajustar_Etiquetas.
        /// </summary>
        private readonly List<CALTARIX.IO.Repositorio.Ajustar_Etiquetas_Arquivo> myArquivos;
        /// <summary>
        /// Set once here. It decides which editors are shown, which branch Carregar and Salvar
        /// take, and whether myEtiquetas_Atuais is filled.
        /// </summary>
        private readonly bool myArquivo_Unico;
        private System.ComponentModel.IContainer components;
        private LayoutControl layoutControl1;
        private LayoutControlGroup Root;
        private MemoEdit memoEdit_Arquivos;
        private TokenEdit tokenEdit_Etiquetas;
        private TokenEdit tokenEdit_Aplicar;
        private TokenEdit tokenEdit_Retirar;
        private LayoutControlItem layoutControlItem_Arquivos;
        private LayoutControlItem layoutControlItem_Etiquetas;
        private LayoutControlItem layoutControlItem_Aplicar;
        private LayoutControlItem layoutControlItem_Retirar;
        /// <summary>
        /// Filled only in single-file mode, and compared case-insensitively. Salvar diffs the
        /// selection against this set.
        /// </summary>
        private readonly HashSet<string> myEtiquetas_Atuais = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// Null for listArquivos fails at Count, before any mode is chosen.
        /// </summary>
        public frmArquivo_Etiquetas(List<CALTARIX.IO.Repositorio.Ajustar_Etiquetas_Arquivo> listArquivos)
        {
            this.InitializeComponent();
            this.myArquivos = listArquivos;
            // An empty list also takes the multi-file path. Carregar then fails at index 0, and
            // that error closes the dialog.
            this.myArquivo_Unico = listArquivos.Count == 1;

            // Salvar is passed as a delegate, so it runs when that extension calls it and is not
            // called anywhere in this class.
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Salvar, this.Salvar);

            // One full file name per line in the read-only memo, in list order.
            this.memoEdit_Arquivos.Text = string.Join(Environment.NewLine, listArquivos.Select(item => item.Arquivo_Completo));

            // Exactly one mode is visible. The Etiquetas row is shown alone for a single file, and
            // the Aplicar and Retirar rows are shown together otherwise.
            this.layoutControlItem_Etiquetas.Visibility = this.myArquivo_Unico ? LayoutVisibility.Always : LayoutVisibility.Never;
            this.layoutControlItem_Aplicar.Visibility = this.myArquivo_Unico ? LayoutVisibility.Never : LayoutVisibility.Always;
            this.layoutControlItem_Retirar.Visibility = this.myArquivo_Unico ? LayoutVisibility.Never : LayoutVisibility.Always;

            // Loading waits for Load so the window handle exists for the deferred close in
            // Carregar.
            this.Load += (s, e) => this.Carregar();
        }

        /// <summary>
        /// Every exception in the try is caught, so Descansar is reached after each Iniciar on all
        /// shown paths.
        /// </summary>
        private void Carregar()
        {
            GlobalUtil.Trabalho.Iniciar();

            Exception ex = null;
            CALTARIX.ConexaoSqlClient objConexao = null, conexao = null;
            try
            {
                objConexao = new CALTARIX.ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                // The connection comes from the first file's path only, so every listed file is
                // handled through it.
                conexao = CALTARIX.IO.Repositorio.Pegar_Conexao_Por_Caminho_Completo(objConexao, this.myArquivos[0].Caminho_Completo);
                if (conexao == null)
                {
                    throw new UnidadeInexistente_Exception(this.myArquivos[0].Caminho_Completo);
                }

                if (this.myArquivo_Unico)
                {
                    // Each editor gets the full tag list first and is then filtered. The filtering
                    // has to happen before SelectItem so that only adjustable tags can be
                    // selected.
                    this.tokenEdit_Etiquetas.CALTARIX_Carregar_Etiquetas(conexao, "");
                    // Non-adjustable tags are dropped before selecting, so they can be neither
                    // shown nor chosen.
                    Retirar_Etiquetas_Somente_Codigo(this.tokenEdit_Etiquetas);

                    // The DataSet is read as Tables[0] with one row per tag, and the arqet_etiq_id
                    // column holds the tag code.
                    DataSet ds = CALTARIX.IO.Repositorio.Pegar_Etiquetas_Do_Arquivo(conexao, this.myArquivos[0].Caminho_Completo, this.myArquivos[0].Arquivo_Completo, "pt");
                    if (ds == null)
                    {
                        throw new FileNotFoundException(this.myArquivos[0].Caminho_Completo + this.myArquivos[0].Arquivo_Completo);
                    }

                    foreach (DataRow dr in ds.Tables[0].Rows)
                    {
                        string etqCodigo = dr["arqet_etiq_id"].ToString();
                        // Skipped tags never enter myEtiquetas_Atuais, so Salvar can never put
                        // them in the removal list.
                        if (!CALTARIX.IO.Repositorio.Etiqueta_Permite_Ajuste_Manual(etqCodigo))
                        {
                            continue;
                        }

                        this.myEtiquetas_Atuais.Add(etqCodigo);
                        // Keeping the set and the selection in step is what lets Salvar treat an
                        // untouched editor as no change.
                        this.tokenEdit_Etiquetas.SelectItem(etqCodigo);
                    }
                }
                else
                {
                    // Both editors get their own copy of the same filtered list, so one tag can be
                    // picked in both. Salvar checks for that case.
                    this.tokenEdit_Aplicar.CALTARIX_Carregar_Etiquetas(conexao, "");
                    Retirar_Etiquetas_Somente_Codigo(this.tokenEdit_Aplicar);

                    this.tokenEdit_Retirar.CALTARIX_Carregar_Etiquetas(conexao, "");
                    Retirar_Etiquetas_Somente_Codigo(this.tokenEdit_Retirar);
                }
            }
            catch (Exception ex0)
            {
                // The error is only stored here and reported after the connections are closed and
                // Descansar has run.
                ex = ex0;
            }
            finally
            {
                // The two connections can be distinct objects, so each one is closed on its own.
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    objConexao.Fechar();
                }
                if (conexao != null && conexao.Estado_Conexao == ConnectionState.Open)
                {
                    conexao.Fechar();
                }
            }

            GlobalUtil.Trabalho.Descansar();
            if (ex != null)
            {
                // The deferred close sets Cancel, so a failed load never looks like a save to the
                // caller.
                GlobalUtil.Erros.Processar_Erro(ex);
                // Closing is posted to run after the Load handler returns, rather than closing
                // from inside it.
                this.BeginInvoke(new Action(() =>
                {
                    this.DialogResult = DialogResult.Cancel;
                    this.Close();
                }));
            }
        }

        /// <summary>
        /// Validation and both questions return before the busy state starts, so an early return
        /// leaves nothing open.
        /// </summary>
        private void Salvar()
        {
            List<string> listEtiquetas_Adicionar;
            List<string> listEtiquetas_Remover;

            if (this.myArquivo_Unico)
            {
                // Diff against the loaded tags. For example, current {A, B} and selected {B, C}
                // give add {C} and remove {A}.
                List<string> listSelecionadas = this.Pegar_Selecionadas(this.tokenEdit_Etiquetas).Select(item => item.Value.ToString()).ToList();
                // myEtiquetas_Atuais compares without case, so selected "a" against current "A" is
                // not added.
                listEtiquetas_Adicionar = listSelecionadas.Where(item => !this.myEtiquetas_Atuais.Contains(item)).ToList();
                // List.Contains compares ordinally by default, so the comparer is passed here to
                // keep the removal test case-insensitive like the line above.
                listEtiquetas_Remover = this.myEtiquetas_Atuais.Where(item => !listSelecionadas.Contains(item, StringComparer.OrdinalIgnoreCase)).ToList();
            }
            else
            {
                System.Collections.Generic.List<DevExpress.XtraEditors.TokenEditToken> listTokens_Aplicar = this.Pegar_Selecionadas(this.tokenEdit_Aplicar);
                System.Collections.Generic.List<DevExpress.XtraEditors.TokenEditToken> listTokens_Retirar = this.Pegar_Selecionadas(this.tokenEdit_Retirar);
                // The same tag in both Apply and Remove is rejected, ignoring case. Only the first
                // conflict is reported, and the dialog stays open.
                DevExpress.XtraEditors.TokenEditToken tokenConflitante = listTokens_Aplicar.FirstOrDefault(item => listTokens_Retirar.Any(itemRetirar => itemRetirar.Value.ToString().Equals(item.Value.ToString(), StringComparison.OrdinalIgnoreCase)));
                if (tokenConflitante != null)
                {
                    // The message shows the token's Description with a leading "#", not its code
                    // value.
                    GlobalUtil.Mensagem.Exibir_Aviso(string.Format(Idioma.CALTARIXRepositorioAnexos_Etiquetas_Aplicar_e_Retirar, "#" + tokenConflitante.Description));
                    return;
                }

                // In multi-file mode there is no diff. Every chosen tag is sent as is for all
                // files, whatever tags each file already has.
                listEtiquetas_Adicionar = listTokens_Aplicar.Select(item => item.Value.ToString()).ToList();
                listEtiquetas_Remover = listTokens_Retirar.Select(item => item.Value.ToString()).ToList();
            }

            // Nothing to change closes the dialog as Cancel without touching the database.
            if (listEtiquetas_Adicionar.Count == 0 && listEtiquetas_Remover.Count == 0)
            {
                this.DialogResult = DialogResult.Cancel;
                this.Close();
                return;
            }

            // Only added tags are checked against printing. Answering No leaves the dialog open
            // with the choices intact.
            List<string> listFora_Impressao = CALTARIX.IO.Repositorio.Pegar_Arquivos_Fora_Da_Impressao(this.myArquivos, listEtiquetas_Adicionar);
            if (listFora_Impressao.Count > 0)
            {
                // The listed names are joined one per line into the question. Only No stops the
                // save.
                BriveVan.Global.GlobalUtil.Mensagem.WindowsDialogResult resultado = GlobalUtil.Mensagem.Exibir_Pergunta_Sim_Nao(string.Format(Idioma.CALTARIXRepositorioAnexos_Etiquetas_Fora_Impressao, string.Join(Environment.NewLine, listFora_Impressao)));
                if (resultado == BriveVan.Global.GlobalUtil.Mensagem.WindowsDialogResult.No)
                {
                    return;
                }
            }

            GlobalUtil.Trabalho.Iniciar();

            Exception ex = null;
            CALTARIX.ConexaoSqlClient objConexao = null, conexao = null;
            try
            {
                objConexao = new CALTARIX.ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                // A fresh connection is looked up because Carregar closed its own in its finally
                // block.
                conexao = CALTARIX.IO.Repositorio.Pegar_Conexao_Por_Caminho_Completo(objConexao, this.myArquivos[0].Caminho_Completo);
                if (conexao == null)
                {
                    throw new UnidadeInexistente_Exception(this.myArquivos[0].Caminho_Completo);
                }

                // Ajustar_Etiquetas hands back its error instead of throwing. Its count output is
                // not used here.
                ex = CALTARIX.IO.Repositorio.Ajustar_Etiquetas(conexao, this.myArquivos, listEtiquetas_Adicionar, listEtiquetas_Remover, out int resultadoRepositorio);
            }
            catch (Exception ex0)
            {
                // An exception thrown here and an error returned by Ajustar_Etiquetas both end in
                // the same ex path below.
                ex = ex0;
            }
            finally
            {
                // Each connection is closed only if it is still Open, so a lookup that returned
                // null or a connection that was never opened is skipped.
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    objConexao.Fechar();
                }
                if (conexao != null && conexao.Estado_Conexao == ConnectionState.Open)
                {
                    conexao.Fechar();
                }
            }

            GlobalUtil.Trabalho.Descansar();
            // On failure the dialog stays open so the user can retry.
            if (ex != null)
            {
                GlobalUtil.Erros.Processar_Erro(ex);
                return;
            }

            // OK is reached only when Ajustar_Etiquetas returned no error and nothing threw.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Walks backwards so RemoveAt does not shift indexes still to be visited.
        /// BeginUpdate/EndUpdate batch the removals into one refresh.
        /// </summary>
        private static void Retirar_Etiquetas_Somente_Codigo(TokenEdit tokenEdit)
        {
            tokenEdit.Properties.BeginUpdate();
            for (int i = tokenEdit.Properties.Tokens.Count - 1; i >= 0; i--)
            {
                // A token without a Value yields null, and Etiteta_Permite_Ajuste_Manual decides
                // whether that token stays.
                string etqCodigo = tokenEdit.Properties.Tokens[i].Value?.ToString();
                if (!CALTARIX.IO.Repositorio.Etiqueta_Permite_Ajuste_Manual(etqCodigo))
                {
                    tokenEdit.Properties.Tokens.RemoveAt(i);
                }
            }
            tokenEdit.Properties.EndUpdate();
        }

        /// <summary>
        /// Copies SelectedItems into a new list, so callers run LINQ over a snapshot.
        /// </summary>
        private System.Collections.Generic.List<TokenEditToken> Pegar_Selecionadas(TokenEdit tokenEdit)
        {
            // The result may be empty. Salvar then builds empty lists, and if the other side is
            // also empty the dialog closes as Cancel.
            System.Collections.Generic.List<TokenEditToken> listTokens = new System.Collections.Generic.List<TokenEditToken>();
            foreach (DevExpress.XtraEditors.TokenEditToken token in tokenEdit.SelectedItems)
            {
                listTokens.Add(token);
            }
            return listTokens;
        }

        /// <summary>
        /// The controls created in InitializeComponent are children of the form and are disposed
        /// through base.Dispose. components is only disposed when it exists.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the memo at the top and three token rows at y 128, 152 and 176. Captions and form
        /// texts come from the form's resources. All three rows are created here, and the
        /// constructor hides the ones the mode does not use.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmArquivo_Etiquetas));
            this.layoutControl1 = new LayoutControl();
            this.memoEdit_Arquivos = new MemoEdit();
            this.tokenEdit_Etiquetas = new TokenEdit();
            this.tokenEdit_Aplicar = new TokenEdit();
            this.tokenEdit_Retirar = new TokenEdit();
            this.Root = new LayoutControlGroup();
            this.layoutControlItem_Arquivos = new LayoutControlItem();
            this.layoutControlItem_Etiquetas = new LayoutControlItem();
            this.layoutControlItem_Aplicar = new LayoutControlItem();
            this.layoutControlItem_Retirar = new LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Arquivos.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tokenEdit_Etiquetas.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tokenEdit_Aplicar.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tokenEdit_Retirar.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Arquivos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Etiquetas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Aplicar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Retirar)).BeginInit();
            this.SuspendLayout();
            //
            // layoutControl1
            //
            this.layoutControl1.Controls.Add(this.memoEdit_Arquivos);
            this.layoutControl1.Controls.Add(this.tokenEdit_Etiquetas);
            this.layoutControl1.Controls.Add(this.tokenEdit_Aplicar);
            this.layoutControl1.Controls.Add(this.tokenEdit_Retirar);
            this.layoutControl1.Dock = DockStyle.Fill;
            this.layoutControl1.Location = new Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new Size(620, 220);
            this.layoutControl1.TabIndex = 0;
            //
            // memoEdit_Arquivos
            //
            this.memoEdit_Arquivos.Location = new Point(12, 28);
            this.memoEdit_Arquivos.Name = "memoEdit_Arquivos";
            this.memoEdit_Arquivos.Properties.ReadOnly = true;
            this.memoEdit_Arquivos.Size = new Size(596, 108);
            this.memoEdit_Arquivos.StyleController = this.layoutControl1;
            this.memoEdit_Arquivos.TabIndex = 0;
            this.memoEdit_Arquivos.TabStop = false;
            //
            // tokenEdit_Etiquetas
            //
            this.tokenEdit_Etiquetas.Location = new Point(112, 140);
            this.tokenEdit_Etiquetas.Name = "tokenEdit_Etiquetas";
            this.tokenEdit_Etiquetas.Size = new Size(496, 20);
            this.tokenEdit_Etiquetas.StyleController = this.layoutControl1;
            this.tokenEdit_Etiquetas.TabIndex = 1;
            //
            // tokenEdit_Aplicar
            //
            this.tokenEdit_Aplicar.Location = new Point(112, 164);
            this.tokenEdit_Aplicar.Name = "tokenEdit_Aplicar";
            this.tokenEdit_Aplicar.Size = new Size(496, 20);
            this.tokenEdit_Aplicar.StyleController = this.layoutControl1;
            this.tokenEdit_Aplicar.TabIndex = 2;
            //
            // tokenEdit_Retirar
            //
            this.tokenEdit_Retirar.Location = new Point(112, 188);
            this.tokenEdit_Retirar.Name = "tokenEdit_Retirar";
            this.tokenEdit_Retirar.Size = new Size(496, 20);
            this.tokenEdit_Retirar.StyleController = this.layoutControl1;
            this.tokenEdit_Retirar.TabIndex = 3;
            //
            // Root
            //
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new BaseLayoutItem[] {
                this.layoutControlItem_Arquivos,
                this.layoutControlItem_Etiquetas,
                this.layoutControlItem_Aplicar,
                this.layoutControlItem_Retirar});
            this.Root.Name = "Root";
            this.Root.Size = new Size(620, 220);
            this.Root.TextVisible = false;
            //
            // layoutControlItem_Arquivos
            //
            resources.ApplyResources(this.layoutControlItem_Arquivos, "layoutControlItem_Arquivos");
            this.layoutControlItem_Arquivos.Control = this.memoEdit_Arquivos;
            this.layoutControlItem_Arquivos.Location = new Point(0, 0);
            this.layoutControlItem_Arquivos.Name = "layoutControlItem_Arquivos";
            this.layoutControlItem_Arquivos.Size = new Size(600, 128);
            this.layoutControlItem_Arquivos.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Arquivos.TextSize = new Size(96, 13);
            //
            // layoutControlItem_Etiquetas
            //
            resources.ApplyResources(this.layoutControlItem_Etiquetas, "layoutControlItem_Etiquetas");
            this.layoutControlItem_Etiquetas.Control = this.tokenEdit_Etiquetas;
            this.layoutControlItem_Etiquetas.Location = new Point(0, 128);
            this.layoutControlItem_Etiquetas.Name = "layoutControlItem_Etiquetas";
            this.layoutControlItem_Etiquetas.Size = new Size(600, 24);
            this.layoutControlItem_Etiquetas.TextSize = new Size(96, 13);
            //
            // layoutControlItem_Aplicar
            //
            resources.ApplyResources(this.layoutControlItem_Aplicar, "layoutControlItem_Aplicar");
            this.layoutControlItem_Aplicar.Control = this.tokenEdit_Aplicar;
            this.layoutControlItem_Aplicar.Location = new Point(0, 152);
            this.layoutControlItem_Aplicar.Name = "layoutControlItem_Aplicar";
            this.layoutControlItem_Aplicar.Size = new Size(600, 24);
            this.layoutControlItem_Aplicar.TextSize = new Size(96, 13);
            //
            // layoutControlItem_Retirar
            //
            resources.ApplyResources(this.layoutControlItem_Retirar, "layoutControlItem_Retirar");
            this.layoutControlItem_Retirar.Control = this.tokenEdit_Retirar;
            this.layoutControlItem_Retirar.Location = new Point(0, 176);
            this.layoutControlItem_Retirar.Name = "layoutControlItem_Retirar";
            this.layoutControlItem_Retirar.Size = new Size(600, 24);
            this.layoutControlItem_Retirar.TextSize = new Size(96, 13);
            //
            // frmArquivo_Etiquetas
            //
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "frmArquivo_Etiquetas";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Arquivos.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tokenEdit_Etiquetas.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tokenEdit_Aplicar.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tokenEdit_Retirar.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Arquivos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Etiquetas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Aplicar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Retirar)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
