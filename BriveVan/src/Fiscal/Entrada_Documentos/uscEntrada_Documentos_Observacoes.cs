/*
 * A user control that shows, and in two modes edits, the free-text notes and quality flags of a
 * third-party fiscal note entry. Carregar reads one row from a stored procedure keyed by the note
 * ID and fills every editor, including the read-only inspection details and the creation and
 * alteration lines. Novo clears and unlocks the notes memo and both check boxes, hides the
 * inspection-detail items and the record group, and hooks the notes-change event.
 * Iniciar_Alteracao unlocks the same three editors but keeps their loaded values. Descarregar and
 * Descarregar_Alteracao copy the trimmed notes and both flags into the business objects.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace BriveVan.Fiscal.Entrada_Documentos
{
    public class uscEntrada_Documentos_Observacoes : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// A 24-hour day/month/year pattern with minutes, shared by the inspection date and both
        /// record lines.
        /// </summary>
        private const string cntFormato_Data_Hora = "dd/MM/yyyy HH:mm";

        private IContainer components;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Observacoes;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Certificado;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Inspecao;
        private DevExpress.XtraEditors.TextEdit textEdit_Inspecao_Data;
        private DevExpress.XtraEditors.TextEdit textEdit_Inspecao_Usuario;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Inspecao;
        private DevExpress.XtraEditors.TextEdit textEdit_Criacao;
        private DevExpress.XtraEditors.TextEdit textEdit_Alteracao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Observacoes;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Qualidade;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Certificado;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Inspecao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Inspecao_Data;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Inspecao_Usuario;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Inspecao_Observacoes;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Registro;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Criacao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Alteracao;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Sobra;

        public uscEntrada_Documentos_Observacoes()
        {
            InitializeComponent();
        }

        public void Carregar(BriveVan.Objetos.clsNota_Fiscal_Terceiros objNota_Fiscal)
        {
            // Stays null when the procedure returns no rows, and then the method returns without
            // touching any editor.
            DataRow row = null;

            var objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

            try
            {
                var sp = new CALTARIX.Stored_Procedure(
                    "sp_uscEntrada_Documentos_Observacoes_Carregar");

                sp.Adicionar_Parametro(
                    "@fiin_id",
                    SqlDbType.Int,
                    objNota_Fiscal.ID);

                objConexao.Carregar_Stored_Procedure(
                    sp,
                    CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

                // Only the first row of the first table is read; further rows are ignored.
                if (sp.Retorno_DataSet.Tables[0].Rows.Count > 0)
                {
                    row = sp.Retorno_DataSet.Tables[0].Rows[0];
                }
            }
            finally
            {
                // The connection is closed only if it is open, and this runs even when the
                // procedure throws; the exception still reaches the caller.
                if (objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    objConexao.Fechar();
                }
            }

            if (row == null)
            {
                return;
            }

            // Convert.ToString turns DBNull into an empty string, so Trim does not fail on a null
            // column.
            memoEdit_Observacoes.Text =
                Convert.ToString(row["GridCol_Observacoes"]).Trim();

            checkEdit_Certificado.Checked =
                Pegar_Booleano(row["GridCol_Certificado_Qualidade"]);

            checkEdit_Inspecao.Checked =
                Pegar_Booleano(row["GridCol_Inspecao"]);

            textEdit_Inspecao_Data.Text =
                Formatar_Data_Hora(row["GridCol_Inspecao_Data"]);

            // The user name is not trimmed, unlike the two memo texts.
            textEdit_Inspecao_Usuario.Text =
                Convert.ToString(row["GridCol_Inspecao_Usuario"]);

            memoEdit_Inspecao.Text =
                Convert.ToString(row["GridCol_Inspecao_Observacoes"]).Trim();

            // See Montar_Registro for how a missing date or user changes the text.
            textEdit_Criacao.Text = Montar_Registro(
                row["GridCol_Criacao_Data"],
                row["GridCol_Criacao_Usuario"]);

            textEdit_Alteracao.Text = Montar_Registro(
                row["GridCol_Alteracao_Data"],
                row["GridCol_Alteracao_Usuario"]);
        }

        /// <summary>
        /// Raised after each change to the notes memo, but only once Novo has attached the handler
        /// below.
        /// </summary>
        public event EventHandler Observacao_Alterada;

        public void Novo()
        {
            memoEdit_Observacoes.Text = string.Empty;

            checkEdit_Certificado.Checked = false;
            checkEdit_Inspecao.Checked = false;

            memoEdit_Observacoes.Properties.ReadOnly = false;
            memoEdit_Observacoes.TabStop = true;

            checkEdit_Certificado.Properties.ReadOnly = false;
            checkEdit_Certificado.TabStop = true;

            checkEdit_Inspecao.Properties.ReadOnly = false;
            checkEdit_Inspecao.TabStop = true;

            // These items and the record group stay visible after Carregar, so only Novo hides
            // them.
            layoutControlItem_Inspecao_Data.Visibility =
                DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

            layoutControlItem_Inspecao_Usuario.Visibility =
                DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

            layoutControlItem_Inspecao_Observacoes.Visibility =
                DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

            layoutControlGroup_Registro.Visibility =
                DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

            // The handler is attached here, not in the constructor. Without Novo, edits raise no
            // event. The null check skips the call when nobody subscribed.
            memoEdit_Observacoes.EditValueChanged += delegate
            {
                if (Observacao_Alterada != null)
                {
                    Observacao_Alterada(this, EventArgs.Empty);
                }
            };
        }

        /// <summary>
        /// Whitespace-only notes read as an empty string.
        /// </summary>
        public string Observacao
        {
            get
            {
                return memoEdit_Observacoes.Text.Trim();
            }
        }

        /// <summary>
        /// Values and section visibility are left as Carregar set them. Only editability changes.
        /// </summary>
        public void Iniciar_Alteracao()
        {
            memoEdit_Observacoes.Properties.ReadOnly = false;
            memoEdit_Observacoes.TabStop = true;

            checkEdit_Certificado.Properties.ReadOnly = false;
            checkEdit_Certificado.TabStop = true;

            checkEdit_Inspecao.Properties.ReadOnly = false;
            checkEdit_Inspecao.TabStop = true;
        }

        /// <summary>
        /// Only the notes and the two flags are written back. Inspection details and record lines
        /// are display-only.
        /// </summary>
        public void Descarregar_Alteracao(
            BriveVan.Negocios.Fiscal.Nota_Fiscal_Terceiros.Motor.Entrada_Documento_Alteracao objAlteracao)
        {
            objAlteracao.Observacoes =
                memoEdit_Observacoes.Text.Trim();

            objAlteracao.Certificado_Qualidade =
                checkEdit_Certificado.Checked;

            objAlteracao.Inspecao =
                checkEdit_Inspecao.Checked;
        }

        /// <summary>
        /// Same three values as Descarregar_Alteracao, but written to the entry object.
        /// </summary>
        public void Descarregar(
            BriveVan.Negocios.Fiscal.Nota_Fiscal_Terceiros.Motor.Entrada_Documento objEntrada)
        {
            objEntrada.Observacoes =
                memoEdit_Observacoes.Text.Trim();

            objEntrada.Certificado_Qualidade =
                checkEdit_Certificado.Checked;

            objEntrada.Inspecao =
                checkEdit_Inspecao.Checked;
        }

        /// <summary>
        /// Null or DBNull yields false. Otherwise Convert.ToBoolean decides, so a bit column
        /// holding 1 gives true.
        /// </summary>
        private static bool Pegar_Booleano(object objValor)
        {
            return objValor != null
                && objValor != DBNull.Value
                && Convert.ToBoolean(objValor);
        }

        /// <summary>
        /// Null or DBNull yields an empty string, so empty date columns show blank rather than a
        /// default date.
        /// </summary>
        private static string Formatar_Data_Hora(object objValor)
        {
            if (objValor == null || objValor == DBNull.Value)
            {
                return string.Empty;
            }

            return Convert.ToDateTime(objValor).ToString(
                cntFormato_Data_Hora);
        }

        /// <summary>
        /// Joins date and user with " por ". A null date with user "  ADMIN " gives "ADMIN". A date
        /// with an empty user gives the formatted date alone. Both give the date, " por ", then the
        /// user.
        /// </summary>
        private static string Montar_Registro(object objData, object objUsuario)
        {
            var dataFornecimento =
                Formatar_Data_Hora(objData);

            var usuario =
                Convert.ToString(objUsuario).Trim();

            if (dataFornecimento == string.Empty)
            {
                return usuario;
            }

            if (usuario == string.Empty)
            {
                return dataFornecimento;
            }

            return dataFornecimento + " por " + usuario;
        }

        /// <summary>
        /// Disposes the designer container, if any, before the base control.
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
        /// Lays out the notes memo on top, then the Qualidade and Registro groups and a spacer.
        /// Every editor starts ReadOnly with TabStop off, so nothing is editable until Novo or
        /// Iniciar_Alteracao runs.
        /// </summary>
        private void InitializeComponent()
        {
            layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            memoEdit_Observacoes = new DevExpress.XtraEditors.MemoEdit();
            checkEdit_Certificado = new DevExpress.XtraEditors.CheckEdit();
            checkEdit_Inspecao = new DevExpress.XtraEditors.CheckEdit();
            textEdit_Inspecao_Data = new DevExpress.XtraEditors.TextEdit();
            textEdit_Inspecao_Usuario = new DevExpress.XtraEditors.TextEdit();
            memoEdit_Inspecao = new DevExpress.XtraEditors.MemoEdit();
            textEdit_Criacao = new DevExpress.XtraEditors.TextEdit();
            textEdit_Alteracao = new DevExpress.XtraEditors.TextEdit();
            Root = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem_Observacoes = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlGroup_Qualidade = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem_Certificado = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Inspecao = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Inspecao_Data = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Inspecao_Usuario = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Inspecao_Observacoes = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlGroup_Registro = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem_Criacao = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Alteracao = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem_Sobra = new DevExpress.XtraLayout.EmptySpaceItem();

            ((ISupportInitialize)layoutControl1).BeginInit();
            layoutControl1.SuspendLayout();
            ((ISupportInitialize)memoEdit_Observacoes.Properties).BeginInit();
            ((ISupportInitialize)checkEdit_Certificado.Properties).BeginInit();
            ((ISupportInitialize)checkEdit_Inspecao.Properties).BeginInit();
            ((ISupportInitialize)textEdit_Inspecao_Data.Properties).BeginInit();
            ((ISupportInitialize)textEdit_Inspecao_Usuario.Properties).BeginInit();
            ((ISupportInitialize)memoEdit_Inspecao.Properties).BeginInit();
            ((ISupportInitialize)textEdit_Criacao.Properties).BeginInit();
            ((ISupportInitialize)textEdit_Alteracao.Properties).BeginInit();
            ((ISupportInitialize)Root).BeginInit();
            ((ISupportInitialize)layoutControlItem_Observacoes).BeginInit();
            ((ISupportInitialize)layoutControlGroup_Qualidade).BeginInit();
            ((ISupportInitialize)layoutControlItem_Certificado).BeginInit();
            ((ISupportInitialize)layoutControlItem_Inspecao).BeginInit();
            ((ISupportInitialize)layoutControlItem_Inspecao_Data).BeginInit();
            ((ISupportInitialize)layoutControlItem_Inspecao_Usuario).BeginInit();
            ((ISupportInitialize)layoutControlItem_Inspecao_Observacoes).BeginInit();
            ((ISupportInitialize)layoutControlGroup_Registro).BeginInit();
            ((ISupportInitialize)layoutControlItem_Criacao).BeginInit();
            ((ISupportInitialize)layoutControlItem_Alteracao).BeginInit();
            ((ISupportInitialize)emptySpaceItem_Sobra).BeginInit();
            SuspendLayout();

            // layoutControl1
            layoutControl1.Controls.Add(memoEdit_Observacoes);
            layoutControl1.Controls.Add(checkEdit_Certificado);
            layoutControl1.Controls.Add(checkEdit_Inspecao);
            layoutControl1.Controls.Add(textEdit_Inspecao_Data);
            layoutControl1.Controls.Add(textEdit_Inspecao_Usuario);
            layoutControl1.Controls.Add(memoEdit_Inspecao);
            layoutControl1.Controls.Add(textEdit_Criacao);
            layoutControl1.Controls.Add(textEdit_Alteracao);
            layoutControl1.Dock = DockStyle.Fill;
            layoutControl1.Location = new System.Drawing.Point(0, 0);
            layoutControl1.Name = "layoutControl1";
            layoutControl1.Root = Root;
            layoutControl1.Size = new System.Drawing.Size(1000, 400);
            layoutControl1.TabIndex = 0;
            layoutControl1.Text = "layoutControl1";

            // memoEdit_Observacoes
            memoEdit_Observacoes.Location = new System.Drawing.Point(2, 18);
            memoEdit_Observacoes.Name = "memoEdit_Observacoes";
            memoEdit_Observacoes.Properties.ReadOnly = true;
            memoEdit_Observacoes.Size = new System.Drawing.Size(996, 140);
            memoEdit_Observacoes.StyleController = layoutControl1;
            memoEdit_Observacoes.TabIndex = 4;
            memoEdit_Observacoes.TabStop = false;

            // checkEdit_Certificado
            checkEdit_Certificado.Location = new System.Drawing.Point(7, 185);
            checkEdit_Certificado.Name = "checkEdit_Certificado";
            checkEdit_Certificado.Properties.Caption = "Possui certificado de qualidade atrelado";
            checkEdit_Certificado.Properties.ReadOnly = true;
            checkEdit_Certificado.Size = new System.Drawing.Size(491, 20);
            checkEdit_Certificado.StyleController = layoutControl1;
            checkEdit_Certificado.TabIndex = 5;
            checkEdit_Certificado.TabStop = false;

            // checkEdit_Inspecao
            checkEdit_Inspecao.Location = new System.Drawing.Point(502, 185);
            checkEdit_Inspecao.Name = "checkEdit_Inspecao";
            checkEdit_Inspecao.Properties.Caption = "Requer inspeção de qualidade";
            checkEdit_Inspecao.Properties.ReadOnly = true;
            checkEdit_Inspecao.Size = new System.Drawing.Size(491, 20);
            checkEdit_Inspecao.StyleController = layoutControl1;
            checkEdit_Inspecao.TabIndex = 6;
            checkEdit_Inspecao.TabStop = false;

            // textEdit_Inspecao_Data
            textEdit_Inspecao_Data.Location = new System.Drawing.Point(7, 209);
            textEdit_Inspecao_Data.Name = "textEdit_Inspecao_Data";
            textEdit_Inspecao_Data.Properties.ReadOnly = true;
            textEdit_Inspecao_Data.Size = new System.Drawing.Size(326, 20);
            textEdit_Inspecao_Data.StyleController = layoutControl1;
            textEdit_Inspecao_Data.TabIndex = 7;
            textEdit_Inspecao_Data.TabStop = false;

            // textEdit_Inspecao_Usuario
            textEdit_Inspecao_Usuario.Location = new System.Drawing.Point(337, 209);
            textEdit_Inspecao_Usuario.Name = "textEdit_Inspecao_Usuario";
            textEdit_Inspecao_Usuario.Properties.ReadOnly = true;
            textEdit_Inspecao_Usuario.Size = new System.Drawing.Size(656, 20);
            textEdit_Inspecao_Usuario.StyleController = layoutControl1;
            textEdit_Inspecao_Usuario.TabIndex = 8;
            textEdit_Inspecao_Usuario.TabStop = false;

            // memoEdit_Inspecao
            memoEdit_Inspecao.Location = new System.Drawing.Point(7, 233);
            memoEdit_Inspecao.Name = "memoEdit_Inspecao";
            memoEdit_Inspecao.Properties.ReadOnly = true;
            memoEdit_Inspecao.Size = new System.Drawing.Size(986, 76);
            memoEdit_Inspecao.StyleController = layoutControl1;
            memoEdit_Inspecao.TabIndex = 9;
            memoEdit_Inspecao.TabStop = false;

            // textEdit_Criacao
            textEdit_Criacao.Location = new System.Drawing.Point(7, 341);
            textEdit_Criacao.Name = "textEdit_Criacao";
            textEdit_Criacao.Properties.ReadOnly = true;
            textEdit_Criacao.Size = new System.Drawing.Size(491, 20);
            textEdit_Criacao.StyleController = layoutControl1;
            textEdit_Criacao.TabIndex = 10;
            textEdit_Criacao.TabStop = false;

            // textEdit_Alteracao
            textEdit_Alteracao.Location = new System.Drawing.Point(502, 341);
            textEdit_Alteracao.Name = "textEdit_Alteracao";
            textEdit_Alteracao.Properties.ReadOnly = true;
            textEdit_Alteracao.Size = new System.Drawing.Size(491, 20);
            textEdit_Alteracao.StyleController = layoutControl1;
            textEdit_Alteracao.TabIndex = 11;
            textEdit_Alteracao.TabStop = false;

            // Root
            Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            Root.GroupBordersVisible = false;
            Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[]
            {
                layoutControlItem_Observacoes,
                layoutControlGroup_Qualidade,
                layoutControlGroup_Registro,
                emptySpaceItem_Sobra
            });
            Root.Name = "Root";
            Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            Root.Size = new System.Drawing.Size(1000, 400);
            Root.TextVisible = false;

            // layoutControlItem_Observacoes
            layoutControlItem_Observacoes.Control = memoEdit_Observacoes;
            layoutControlItem_Observacoes.Location = new System.Drawing.Point(0, 0);
            layoutControlItem_Observacoes.Name = "layoutControlItem_Observacoes";
            layoutControlItem_Observacoes.Size = new System.Drawing.Size(1000, 160);
            layoutControlItem_Observacoes.Text = "Observações:";
            layoutControlItem_Observacoes.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            layoutControlItem_Observacoes.TextLocation = DevExpress.Utils.Locations.Top;

            // layoutControlGroup_Qualidade
            layoutControlGroup_Qualidade.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            layoutControlGroup_Qualidade.AppearanceGroup.Options.UseFont = true;
            layoutControlGroup_Qualidade.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[]
            {
                layoutControlItem_Certificado,
                layoutControlItem_Inspecao,
                layoutControlItem_Inspecao_Data,
                layoutControlItem_Inspecao_Usuario,
                layoutControlItem_Inspecao_Observacoes
            });
            layoutControlGroup_Qualidade.Location = new System.Drawing.Point(0, 160);
            layoutControlGroup_Qualidade.Name = "layoutControlGroup_Qualidade";
            layoutControlGroup_Qualidade.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            layoutControlGroup_Qualidade.Size = new System.Drawing.Size(1000, 156);
            layoutControlGroup_Qualidade.Text = "Qualidade";

            // layoutControlItem_Certificado
            layoutControlItem_Certificado.Control = checkEdit_Certificado;
            layoutControlItem_Certificado.Location = new System.Drawing.Point(0, 0);
            layoutControlItem_Certificado.Name = "layoutControlItem_Certificado";
            layoutControlItem_Certificado.Size = new System.Drawing.Size(495, 24);
            layoutControlItem_Certificado.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem_Certificado.TextVisible = false;

            // layoutControlItem_Inspecao
            layoutControlItem_Inspecao.Control = checkEdit_Inspecao;
            layoutControlItem_Inspecao.Location = new System.Drawing.Point(495, 0);
            layoutControlItem_Inspecao.Name = "layoutControlItem_Inspecao";
            layoutControlItem_Inspecao.Size = new System.Drawing.Size(495, 24);
            layoutControlItem_Inspecao.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem_Inspecao.TextVisible = false;

            // layoutControlItem_Inspecao_Data
            layoutControlItem_Inspecao_Data.Control = textEdit_Inspecao_Data;
            layoutControlItem_Inspecao_Data.Location = new System.Drawing.Point(0, 24);
            layoutControlItem_Inspecao_Data.Name = "layoutControlItem_Inspecao_Data";
            layoutControlItem_Inspecao_Data.Size = new System.Drawing.Size(330, 24);
            layoutControlItem_Inspecao_Data.Text = "Inspecionada em:";
            layoutControlItem_Inspecao_Data.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;

            // layoutControlItem_Inspecao_Usuario
            layoutControlItem_Inspecao_Usuario.Control = textEdit_Inspecao_Usuario;
            layoutControlItem_Inspecao_Usuario.Location = new System.Drawing.Point(330, 24);
            layoutControlItem_Inspecao_Usuario.Name = "layoutControlItem_Inspecao_Usuario";
            layoutControlItem_Inspecao_Usuario.Size = new System.Drawing.Size(660, 24);
            layoutControlItem_Inspecao_Usuario.Text = "Inspecionada por:";
            layoutControlItem_Inspecao_Usuario.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;

            // layoutControlItem_Inspecao_Observacoes
            layoutControlItem_Inspecao_Observacoes.Control = memoEdit_Inspecao;
            layoutControlItem_Inspecao_Observacoes.Location = new System.Drawing.Point(0, 48);
            layoutControlItem_Inspecao_Observacoes.Name = "layoutControlItem_Inspecao_Observacoes";
            layoutControlItem_Inspecao_Observacoes.Size = new System.Drawing.Size(990, 80);
            layoutControlItem_Inspecao_Observacoes.Text = "Observação da Inspeção:";
            layoutControlItem_Inspecao_Observacoes.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;

            // layoutControlGroup_Registro
            layoutControlGroup_Registro.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            layoutControlGroup_Registro.AppearanceGroup.Options.UseFont = true;
            layoutControlGroup_Registro.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[]
            {
                layoutControlItem_Criacao,
                layoutControlItem_Alteracao
            });
            layoutControlGroup_Registro.Location = new System.Drawing.Point(0, 316);
            layoutControlGroup_Registro.Name = "layoutControlGroup_Registro";
            layoutControlGroup_Registro.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            layoutControlGroup_Registro.Size = new System.Drawing.Size(1000, 52);
            layoutControlGroup_Registro.Text = "Registro";

            // layoutControlItem_Criacao
            layoutControlItem_Criacao.Control = textEdit_Criacao;
            layoutControlItem_Criacao.Location = new System.Drawing.Point(0, 0);
            layoutControlItem_Criacao.Name = "layoutControlItem_Criacao";
            layoutControlItem_Criacao.Size = new System.Drawing.Size(495, 24);
            layoutControlItem_Criacao.Text = "Criada em:";
            layoutControlItem_Criacao.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;

            // layoutControlItem_Alteracao
            layoutControlItem_Alteracao.Control = textEdit_Alteracao;
            layoutControlItem_Alteracao.Location = new System.Drawing.Point(495, 0);
            layoutControlItem_Alteracao.Name = "layoutControlItem_Alteracao";
            layoutControlItem_Alteracao.Size = new System.Drawing.Size(495, 24);
            layoutControlItem_Alteracao.Text = "Última alteração:";
            layoutControlItem_Alteracao.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;

            // emptySpaceItem_Sobra
            emptySpaceItem_Sobra.Location = new System.Drawing.Point(0, 368);
            emptySpaceItem_Sobra.Name = "emptySpaceItem_Sobra";
            emptySpaceItem_Sobra.Size = new System.Drawing.Size(1000, 32);

            // uscEntrada_Documentos_Observacoes
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(layoutControl1);
            Name = "uscEntrada_Documentos_Observacoes";
            Size = new System.Drawing.Size(1000, 400);

            ((ISupportInitialize)layoutControl1).EndInit();
            layoutControl1.ResumeLayout(false);
            ((ISupportInitialize)memoEdit_Observacoes.Properties).EndInit();
            ((ISupportInitialize)checkEdit_Certificado.Properties).EndInit();
            ((ISupportInitialize)checkEdit_Inspecao.Properties).EndInit();
            ((ISupportInitialize)textEdit_Inspecao_Data.Properties).EndInit();
            ((ISupportInitialize)textEdit_Inspecao_Usuario.Properties).EndInit();
            ((ISupportInitialize)memoEdit_Inspecao.Properties).EndInit();
            ((ISupportInitialize)textEdit_Criacao.Properties).EndInit();
            ((ISupportInitialize)textEdit_Alteracao.Properties).EndInit();
            ((ISupportInitialize)Root).EndInit();
            ((ISupportInitialize)layoutControlItem_Observacoes).EndInit();
            ((ISupportInitialize)layoutControlGroup_Qualidade).EndInit();
            ((ISupportInitialize)layoutControlItem_Certificado).EndInit();
            ((ISupportInitialize)layoutControlItem_Inspecao).EndInit();
            ((ISupportInitialize)layoutControlItem_Inspecao_Data).EndInit();
            ((ISupportInitialize)layoutControlItem_Inspecao_Usuario).EndInit();
            ((ISupportInitialize)layoutControlItem_Inspecao_Observacoes).EndInit();
            ((ISupportInitialize)layoutControlGroup_Registro).EndInit();
            ((ISupportInitialize)layoutControlItem_Criacao).EndInit();
            ((ISupportInitialize)layoutControlItem_Alteracao).EndInit();
            ((ISupportInitialize)emptySpaceItem_Sobra).EndInit();
            ResumeLayout(false);
        }
    }
}
