/*
 * A DevExpress dialog that creates or edits one row of CALTARIX_Etiquetas, holding a name, notes,
 * a usage type and the file name of a Crystal Report. The constructor builds the controls, fills
 * the usage-type combo and registers validation. To edit a record, the caller sets ID and then
 * calls Carregar. If ID stays empty, the dialog creates a new record. Salvar runs from the toolbar
 * save button: it validates, builds an insert or an edit with SQLEdit, runs it and closes with
 * DialogResult.OK. Each database method opens and closes its own connection.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;

namespace BriveVan._Painel_Controle.Etiquetas
{
    public class frmEtiqueta : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Empty means a new record. Otherwise it must be integer text, because Carregar and Salvar
        /// both parse it into their WHERE clauses. Salvar reads this property, not textEdit_ID, to
        /// decide which row it writes.
        /// </summary>
        public string ID { get; set; } = string.Empty;

        public frmEtiqueta()
        {
            // Must run first, because Inicializar_Componentes and the handler below use the
            // controls created here.
            InitializeComponent();
            Inicializar_Componentes();

            // Only the file name is kept, without its directory. textEdit_RPT is read-only, so
            // this dialog is the only way to fill it here. Cancelling leaves the current text
            // unchanged.
            simpleButton_Browse.Click += (s, e) =>
            {
                using (var d = new DevExpress.XtraEditors.XtraOpenFileDialog())
                {
                    d.Title = "Selecionar arquivo Crystal Report";
                    d.Filter = "Crystal Reports RPT File (*.rpt)|*.rpt";
                    d.Multiselect = false;
                    if (d.ShowDialog() == DialogResult.OK)
                        textEdit_RPT.Text = System.IO.Path.GetFileName(d.FileName);
                }
            };
        }

        /// <summary>
        /// Runs once from the constructor, before Carregar can be called. The combo therefore
        /// already holds its items when Carregar positions it by key.
        /// </summary>
        private void Inicializar_Componentes()
        {
            // Sets up the form's toolbar and wires Salvar as the handler for its save button.
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(Componentes.Extensoes.ExtXtraForm.eTP_Conf.Selecionar, Salvar);

            using (CALTARIX.ConexaoSqlClient Conn = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao))
            {
                try
                {
                    // Loads the usage types into the combo, with "<NÃO DEFINIDO>" as the
                    // placeholder text. A load failure is reported, but the form still opens.
                    comboBoxEdit_Tipo_Uso.CALTARIX_Carregar_CALTARIX_Etiquetas_Uso(Conn, false, "<NÃO DEFINIDO>");
                }
                catch (Exception ex)
                {
                    new Componentes.CALTARIXErro.caltarixErro().CALTARIX_Processar_Erro(ex, this);
                }
                finally
                {
                    // Closes the connection only if it is still open. The using block then
                    // disposes it.
                    if (Conn.Estado_Conexao == System.Data.ConnectionState.Open) Conn.Fechar();
                }
            }

            // Name and usage type are the only controls registered for validation. Notes and the
            // report file may be left empty.
            caltarixValidacao.CALTARIX_Adicionar_Controle(textEdit_Nome, "");
            caltarixValidacao.CALTARIX_Adicionar_Controle(comboBoxEdit_Tipo_Uso, "");

            // Called with false, validation runs once at startup to mark the fields. Passing true
            // is what Salvar relies on to block a save.
            caltarixValidacao.CALTARIX_Executar_Validacao(false);
        }

        /// <summary>
        /// Fills the fields from the row whose cetqu_id equals ID, together with the creation and
        /// change session details. If the caller never invokes it, the form stays blank, which is
        /// what a new record needs.
        /// </summary>
        public void Carregar()
        {
            using (CALTARIX.ConexaoSqlClient Conn = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao))
            {
                try
                {
                    System.Text.StringBuilder SQL = new System.Text.StringBuilder();

                    SQL.AppendLine("SELECT");
                    SQL.AppendLine("    CALTARIX_Etiquetas.*,");
                    SQL.AppendLine("    cetus_nome,");
                    SQL.AppendLine("    Cuse_Criacao.cuse_desc AS Criacao_Cuse_Desc,");
                    SQL.AppendLine("    Cuse_Alteracao.cuse_desc AS Alteracao_Cuse_Desc");
                    SQL.AppendLine("FROM CALTARIX_Etiquetas");
                    SQL.AppendLine("INNER JOIN CALTARIX_Etiquetas_Uso ON cetqu_cetus_id = cetus_id");
                    // All four joins are inner joins. If the usage type, either session or either
                    // session's user has no matching row, the query returns nothing and the form
                    // stays unfilled with no message.
                    SQL.AppendLine("INNER JOIN CALTARIX_Sessao AS Sessa_Criacao ON cetqu_criacao_sessa_id = Sessa_Criacao.sessa_id");
                    SQL.AppendLine("INNER JOIN CALTARIX_Sessao AS Sessa_Alteracao ON cetqu_alteracao_sessa_id = Sessa_Alteracao.sessa_id");
                    SQL.AppendLine("INNER JOIN CALTARIX_User AS Cuse_Criacao ON Sessa_Criacao.sessa_cuse_fkey = Cuse_Criacao.cuse_pkey");
                    SQL.AppendLine("INNER JOIN CALTARIX_User AS Cuse_Alteracao ON Sessa_Alteracao.sessa_cuse_fkey = Cuse_Alteracao.cuse_pkey");
                    // ID must hold an integer before Carregar is called. With an empty or
                    // non-numeric ID, int.Parse throws, the catch below reports the error, and the
                    // fields stay blank.
                    SQL.AppendLine($"WHERE cetqu_id = {int.Parse(ID)}");

                    // Only the first table and its first row are read. The integer from int.Parse
                    // is embedded directly into the query text.
                    System.Data.DataSet Dados = Conn.Carregar_DataSet(SQL.ToString());

                    // When no row comes back, the fields keep their current values and only
                    // validation runs again.
                    if (Dados.Tables[0].Rows.Count > 0)
                    {
                        System.Data.DataRow Dr = Dados.Tables[0].Rows[0];
                        // Shows the key in the read-only ID box for display only. Salvar still
                        // uses the ID property.
                        textEdit_ID.Text = Dr["cetqu_id"].ToString();
                        textEdit_Nome.Text = Dr["cetqu_nome"].ToString();
                        memoEdit_Observacoes.Text = Dr["cetqu_observacoes"].ToString();
                        textEdit_RPT.Text = Dr["cetqu_rpt"].ToString();
                        // Selects the combo item by the stored usage-type key. Salvar writes back
                        // the Chave of the selected item, so one key flows both ways.
                        comboBoxEdit_Tipo_Uso.CALTARIX_Posicionar_Item(Dr["cetqu_cetus_id"].ToString());
                        // Convert.ToInt32 and Convert.ToDateTime throw on a database null. In that
                        // case the catch reports the error, and the text fields set above remain
                        // filled.
                        caltarixSessaoDetalhe_Criacao.CALTARIX_Carregar(Conn, Convert.ToInt32(Dr["cetqu_criacao_sessa_id"]), Convert.ToDateTime(Dr["cetqu_data_criacao"]));
                        caltarixSessaoDetalhe_Alteracao.CALTARIX_Carregar(Conn, Convert.ToInt32(Dr["cetqu_alteracao_sessa_id"]), Convert.ToDateTime(Dr["cetqu_data_alteracao"]));
                    }

                    // Runs again so the validation marks match the loaded values and not the empty
                    // startup state.
                    caltarixValidacao.CALTARIX_Executar_Validacao(false);
                }
                catch (Exception ex)
                {
                    new Componentes.CALTARIXErro.caltarixErro().CALTARIX_Processar_Erro(ex, this);
                }
                finally
                {
                    if (Conn.Estado_Conexao == System.Data.ConnectionState.Open) Conn.Fechar();
                }
            }
        }

        /// <summary>
        /// Called only through the toolbar save button wired in Inicializar_Componentes.
        /// </summary>
        private void Salvar()
        {
            // Nothing is written unless the registered controls pass validation. The busy
            // indicator is not started in that case, so there is nothing to undo.
            if (!caltarixValidacao.CALTARIX_Executar_Validacao()) return;

            // Starts the busy state. The finally block below pairs it with Descansar on every path
            // after this line.
            Util.Trabalho.Iniciar(true);
            using (CALTARIX.ConexaoSqlClient Conn = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao))
            {
                try
                {
                    // Collects the table, the mode and each field through AddNew or Edit and the
                    // Fd calls. CreateSQL then produces the statement text in SQL.SQL.
                    CALTARIX.SQLEdit SQL = new CALTARIX.SQLEdit();

                    // An empty ID means a new record, so the creation session and creation date
                    // are written only here. An existing record keeps its original creation stamps
                    // because the edit branch never sets those columns.
                    if (ID == string.Empty)
                    {
                        SQL.AddNew("CALTARIX_Etiquetas", CALTARIX.SQLEdit.eType.Insert);
                        SQL.Fd("cetqu_criacao_sessa_id", Util.Sessao.Sessao_Atual.ID, CALTARIX.SQLEdit.eSQLEdit_DataType.Int);
                        SQL.Fd("cetqu_data_criacao", "GETDATE()", CALTARIX.SQLEdit.eSQLEdit_DataType.DateTime_getdate);
                    }
                    else
                    {
                        // ID is parsed again here, so a non-numeric ID throws into the catch
                        // before anything is written.
                        SQL.Edit("CALTARIX_Etiquetas", $"WHERE cetqu_id = {int.Parse(ID)}", CALTARIX.SQLEdit.eType.Insert);
                    }
                    // The stored usage type is the key of the selected combo item, not its display
                    // text.
                    SQL.Fd("cetqu_cetus_id", comboBoxEdit_Tipo_Uso.CALTARIX_Pegar_Item().Chave, CALTARIX.SQLEdit.eSQLEdit_DataType.Int);
                    // The change session and date are stamped on every save, both insert and edit.
                    // On a new record they match the creation stamps.
                    SQL.Fd("cetqu_alteracao_sessa_id", Util.Sessao.Sessao_Atual.ID, CALTARIX.SQLEdit.eSQLEdit_DataType.Int);
                    SQL.Fd("cetqu_data_alteracao", "GETDATE()", CALTARIX.SQLEdit.eSQLEdit_DataType.DateTime_getdate);
                    // Name, notes and file name are trimmed, so leading or trailing spaces are
                    // never saved.
                    SQL.Fd("cetqu_nome", textEdit_Nome.Text.Trim());
                    SQL.Fd("cetqu_observacoes", memoEdit_Observacoes.Text.Trim());
                    SQL.Fd("cetqu_rpt", textEdit_RPT.Text.Trim());
                    // Must come after the last Fd call and before SQL.SQL is read. Fields added
                    // later would not appear in the statement.
                    SQL.CreateSQL();

                    Conn.Executar_Sql(SQL.SQL);

                    // Setting DialogResult to OK tells the caller the record was saved. Any
                    // failure skips these two lines and leaves the dialog open.
                    DialogResult = DialogResult.OK;
                    // Closing after DialogResult is set lets a modal caller read OK once
                    // ShowDialog returns.
                    Close();
                }
                catch (Exception ex)
                {
                    // Descansar runs here before the error is shown, and again in finally. That
                    // second call also ends the busy state after a successful save.
                    Util.Trabalho.Descansar();
                    // Errors from a save are reported through Util.Erros. Errors from loading use
                    // caltarixErro with this form.
                    Util.Erros.Processar_Erro(ex);
                }
                finally
                {
                    if (Conn.Estado_Conexao == System.Data.ConnectionState.Open) Conn.Fechar();
                    Util.Trabalho.Descansar();
                }
            }
        }

        /// <summary>
        /// The components container owns caltarixValidacao, which is created with it in
        /// InitializeComponent. Disposing the container releases it before the base form cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Places every editor inside layoutControl1 through layout items that hold the labels and
        /// sizes. The ID box and the report box are set read-only here, and the combo gets its
        /// drop-down button.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            memoEdit_Observacoes = new DevExpress.XtraEditors.MemoEdit();
            textEdit_Nome = new DevExpress.XtraEditors.TextEdit();
            comboBoxEdit_Tipo_Uso = new DevExpress.XtraEditors.ComboBoxEdit();
            caltarixSessaoDetalhe_Alteracao = new BriveVan.Componentes.CALTARIXSessaoDetalhe.CALTARIXSessaoDetalhe();
            caltarixSessaoDetalhe_Criacao = new BriveVan.Componentes.CALTARIXSessaoDetalhe.CALTARIXSessaoDetalhe();
            textEdit_ID = new DevExpress.XtraEditors.TextEdit();
            Root = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            caltarixValidacao = new BriveVan.Componentes.CALTARIXValidacao(components);
            textEdit_RPT = new DevExpress.XtraEditors.TextEdit();
            layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            simpleButton_Browse = new DevExpress.XtraEditors.SimpleButton();
            layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)layoutControl1).BeginInit();
            layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)memoEdit_Observacoes.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Nome.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit_Tipo_Uso.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_ID.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)Root).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem4).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem5).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem6).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_RPT.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem7).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem8).BeginInit();
            base.SuspendLayout();
            // 
            // layoutControl1
            // 
            layoutControl1.Controls.Add(simpleButton_Browse);
            layoutControl1.Controls.Add(textEdit_RPT);
            layoutControl1.Controls.Add(memoEdit_Observacoes);
            layoutControl1.Controls.Add(textEdit_Nome);
            layoutControl1.Controls.Add(comboBoxEdit_Tipo_Uso);
            layoutControl1.Controls.Add(caltarixSessaoDetalhe_Alteracao);
            layoutControl1.Controls.Add(caltarixSessaoDetalhe_Criacao);
            layoutControl1.Controls.Add(textEdit_ID);
            layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            layoutControl1.Location = new System.Drawing.Point(0, 0);
            layoutControl1.Name = "layoutControl1";
            layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(189, 350, 650, 400);
            layoutControl1.Root = Root;
            layoutControl1.Size = new System.Drawing.Size(740, 285);
            layoutControl1.TabIndex = 0;
            layoutControl1.Text = "layoutControl1";
            // 
            // memoEdit_Observacoes
            // 
            memoEdit_Observacoes.Location = new System.Drawing.Point(93, 105);
            memoEdit_Observacoes.Name = "memoEdit_Observacoes";
            memoEdit_Observacoes.Size = new System.Drawing.Size(640, 123);
            memoEdit_Observacoes.StyleController = layoutControl1;
            memoEdit_Observacoes.TabIndex = 171;
            // 
            // textEdit_Nome
            // 
            textEdit_Nome.Location = new System.Drawing.Point(93, 55);
            textEdit_Nome.Name = "textEdit_Nome";
            textEdit_Nome.Size = new System.Drawing.Size(640, 20);
            textEdit_Nome.StyleController = layoutControl1;
            textEdit_Nome.TabIndex = 170;
            // 
            // comboBoxEdit_Tipo_Uso
            // 
            comboBoxEdit_Tipo_Uso.Location = new System.Drawing.Point(93, 31);
            comboBoxEdit_Tipo_Uso.Name = "comboBoxEdit_Tipo_Uso";
            comboBoxEdit_Tipo_Uso.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            comboBoxEdit_Tipo_Uso.Size = new System.Drawing.Size(640, 20);
            comboBoxEdit_Tipo_Uso.StyleController = layoutControl1;
            comboBoxEdit_Tipo_Uso.TabIndex = 169;
            // 
            // caltarixSessaoDetalhe_Alteracao
            // 
            caltarixSessaoDetalhe_Alteracao.CALTARIX_Data = new DateTime(0L);
            caltarixSessaoDetalhe_Alteracao.CALTARIX_Sessao = null;
            caltarixSessaoDetalhe_Alteracao.Location = new System.Drawing.Point(93, 258);
            caltarixSessaoDetalhe_Alteracao.Name = "caltarixSessaoDetalhe_Alteracao";
            caltarixSessaoDetalhe_Alteracao.Size = new System.Drawing.Size(640, 20);
            caltarixSessaoDetalhe_Alteracao.TabIndex = 168;
            // 
            // caltarixSessaoDetalhe_Criacao
            // 
            caltarixSessaoDetalhe_Criacao.CALTARIX_Data = new DateTime(0L);
            caltarixSessaoDetalhe_Criacao.CALTARIX_Sessao = null;
            caltarixSessaoDetalhe_Criacao.Location = new System.Drawing.Point(93, 232);
            caltarixSessaoDetalhe_Criacao.Name = "caltarixSessaoDetalhe_Criacao";
            caltarixSessaoDetalhe_Criacao.Size = new System.Drawing.Size(640, 20);
            caltarixSessaoDetalhe_Criacao.TabIndex = 167;
            // 
            // textEdit_ID
            // 
            textEdit_ID.Location = new System.Drawing.Point(93, 7);
            textEdit_ID.Name = "textEdit_ID";
            textEdit_ID.Properties.ReadOnly = true;
            textEdit_ID.Size = new System.Drawing.Size(73, 20);
            textEdit_ID.StyleController = layoutControl1;
            textEdit_ID.TabIndex = 4;
            textEdit_ID.TabStop = false;
            // 
            // Root
            // 
            Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            Root.GroupBordersVisible = false;
            Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem1, emptySpaceItem2, layoutControlItem2, layoutControlItem3, layoutControlItem4, layoutControlItem5, layoutControlItem6, layoutControlItem7, layoutControlItem8 });
            Root.Name = "Root";
            Root.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            Root.Size = new System.Drawing.Size(740, 285);
            Root.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            layoutControlItem1.Control = textEdit_ID;
            layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            layoutControlItem1.MaxSize = new System.Drawing.Size(163, 0);
            layoutControlItem1.MinSize = new System.Drawing.Size(163, 24);
            layoutControlItem1.Name = "layoutControlItem1";
            layoutControlItem1.Size = new System.Drawing.Size(163, 24);
            layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem1.Text = "ID:";
            layoutControlItem1.TextSize = new System.Drawing.Size(74, 13);
            // 
            // emptySpaceItem2
            // 
            emptySpaceItem2.Location = new System.Drawing.Point(163, 0);
            emptySpaceItem2.Name = "emptySpaceItem2";
            emptySpaceItem2.Size = new System.Drawing.Size(567, 24);
            // 
            // layoutControlItem2
            // 
            layoutControlItem2.Control = caltarixSessaoDetalhe_Criacao;
            layoutControlItem2.Location = new System.Drawing.Point(0, 225);
            layoutControlItem2.MaxSize = new System.Drawing.Size(0, 26);
            layoutControlItem2.MinSize = new System.Drawing.Size(84, 26);
            layoutControlItem2.Name = "layoutControlItem2";
            layoutControlItem2.Size = new System.Drawing.Size(730, 26);
            layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem2.Text = "Criação:";
            layoutControlItem2.TextSize = new System.Drawing.Size(74, 13);
            // 
            // layoutControlItem3
            // 
            layoutControlItem3.Control = caltarixSessaoDetalhe_Alteracao;
            layoutControlItem3.Location = new System.Drawing.Point(0, 251);
            layoutControlItem3.MaxSize = new System.Drawing.Size(0, 24);
            layoutControlItem3.MinSize = new System.Drawing.Size(84, 24);
            layoutControlItem3.Name = "layoutControlItem3";
            layoutControlItem3.Size = new System.Drawing.Size(730, 24);
            layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem3.Text = "Alteração:";
            layoutControlItem3.TextSize = new System.Drawing.Size(74, 13);
            // 
            // layoutControlItem4
            // 
            layoutControlItem4.Control = comboBoxEdit_Tipo_Uso;
            layoutControlItem4.Location = new System.Drawing.Point(0, 24);
            layoutControlItem4.Name = "layoutControlItem4";
            layoutControlItem4.Size = new System.Drawing.Size(730, 24);
            layoutControlItem4.Text = "Tipo de Uso:";
            layoutControlItem4.TextSize = new System.Drawing.Size(74, 13);
            // 
            // layoutControlItem5
            // 
            layoutControlItem5.Control = textEdit_Nome;
            layoutControlItem5.Location = new System.Drawing.Point(0, 48);
            layoutControlItem5.Name = "layoutControlItem5";
            layoutControlItem5.Size = new System.Drawing.Size(730, 24);
            layoutControlItem5.Text = "Nome:";
            layoutControlItem5.TextSize = new System.Drawing.Size(74, 13);
            // 
            // layoutControlItem6
            // 
            layoutControlItem6.Control = memoEdit_Observacoes;
            layoutControlItem6.Location = new System.Drawing.Point(0, 98);
            layoutControlItem6.Name = "layoutControlItem6";
            layoutControlItem6.Size = new System.Drawing.Size(730, 127);
            layoutControlItem6.Text = "Observações:";
            layoutControlItem6.TextSize = new System.Drawing.Size(74, 13);
            // 
            // caltarixValidacao
            // 
            caltarixValidacao.CALTARIX_ParentForm = null;
            // 
            // textEdit_RPT
            // 
            textEdit_RPT.Location = new System.Drawing.Point(93, 79);
            textEdit_RPT.Name = "textEdit_RPT";
            textEdit_RPT.Properties.ReadOnly = true;
            textEdit_RPT.Size = new System.Drawing.Size(580, 20);
            textEdit_RPT.StyleController = layoutControl1;
            textEdit_RPT.TabIndex = 172;
            // 
            // layoutControlItem7
            // 
            layoutControlItem7.Control = textEdit_RPT;
            layoutControlItem7.Location = new System.Drawing.Point(0, 72);
            layoutControlItem7.Name = "layoutControlItem7";
            layoutControlItem7.Size = new System.Drawing.Size(670, 26);
            layoutControlItem7.Text = "RPT Associado:";
            layoutControlItem7.TextSize = new System.Drawing.Size(74, 13);
            // 
            // simpleButton_Browse
            // 
            simpleButton_Browse.Location = new System.Drawing.Point(677, 79);
            simpleButton_Browse.Name = "simpleButton_Browse";
            simpleButton_Browse.Size = new System.Drawing.Size(56, 22);
            simpleButton_Browse.StyleController = layoutControl1;
            simpleButton_Browse.TabIndex = 173;
            simpleButton_Browse.Text = "...";
            // 
            // layoutControlItem8
            // 
            layoutControlItem8.Control = simpleButton_Browse;
            layoutControlItem8.Location = new System.Drawing.Point(670, 72);
            layoutControlItem8.MaxSize = new System.Drawing.Size(60, 26);
            layoutControlItem8.MinSize = new System.Drawing.Size(60, 26);
            layoutControlItem8.Name = "layoutControlItem8";
            layoutControlItem8.Size = new System.Drawing.Size(60, 26);
            layoutControlItem8.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem8.TextVisible = false;
            // 
            // frmEtiqueta
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(740, 285);
            Controls.Add(layoutControl1);
            Name = "frmEtiqueta";
            Text = "Etiqueta";
            ((System.ComponentModel.ISupportInitialize)layoutControl1).EndInit();
            layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)memoEdit_Observacoes.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Nome.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit_Tipo_Uso.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_ID.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)Root).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem2).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem2).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem3).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem4).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem5).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem6).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_RPT.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem7).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem8).EndInit();
            ResumeLayout(false);
        }

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.TextEdit textEdit_ID;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Tipo_Uso;
        /// <summary>
        /// Filled only by Carregar. For a new record it keeps the designer values of a zero date
        /// and a null session.
        /// </summary>
        private Componentes.CALTARIXSessaoDetalhe.CALTARIXSessaoDetalhe caltarixSessaoDetalhe_Alteracao;
        private Componentes.CALTARIXSessaoDetalhe.CALTARIXSessaoDetalhe caltarixSessaoDetalhe_Criacao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Observacoes;
        private DevExpress.XtraEditors.TextEdit textEdit_Nome;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        /// <summary>
        /// Holds the name and usage-type controls registered in Inicializar_Componentes. Its
        /// Executar_Validacao result decides whether Salvar writes anything.
        /// </summary>
        private Componentes.CALTARIXValidacao caltarixValidacao;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Browse;
        /// <summary>
        /// Holds a bare file name, both from the browse dialog and from cetqu_rpt. Salvar trims it
        /// before storing it.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit textEdit_RPT;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;

        /// <summary>
        /// Created in InitializeComponent and disposed in Dispose. It is null until then.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
    }
}
