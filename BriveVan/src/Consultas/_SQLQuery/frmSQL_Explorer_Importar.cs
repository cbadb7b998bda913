/*
 * Shows the code, name and notes from the first row of the DataSet's "Consulta" table, together
 * with a folder name, and lets the user edit only the code and the name. On OK, Confirmar requires
 * a name and, when a code is given, asks a stored procedure whether that code is already in use.
 * The trimmed values are published through CALTARIX_Codigo and CALTARIX_Nome, and the form closes
 * with DialogResult.OK. The constructor needs InitializeComponent first, then the stored DataSet,
 * then the filling of the controls.
 */
using System;
using System.Data;
using System.Windows.Forms;
using CALTARIX;
using CALTARIX.Extensions;
using BriveVan.Componentes.Extensoes;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using static BriveVan.Util;

namespace BriveVan.Consultas._SQLQuery
{
    public class frmSQL_Explorer_Importar : XtraForm
    {
        /// <summary>
        /// The caller's DataSet. Only the first row of its "Consulta" table is ever read.
        /// </summary>
        private readonly DataSet myExportacao;

        private LayoutControl layoutControl_Principal;
        private LayoutControlGroup Root;
        private TextEdit textEdit_Codigo;
        private TextEdit textEdit_Nome;
        private LabelControl labelControl_Pasta;
        private MemoEdit memoEdit_Observacoes;
        private LayoutControlItem layoutControlItem_Codigo;
        private LayoutControlItem layoutControlItem_Nome;
        private LayoutControlItem layoutControlItem_Pasta;
        private LayoutControlItem layoutControlItem_Observacoes;

        /// <summary>
        /// These stay empty unless Confirmar gets through its checks, so read them only after the
        /// dialog returns OK.
        /// </summary>
        public string CALTARIX_Codigo { get; private set; } = string.Empty;
        public string CALTARIX_Nome { get; private set; } = string.Empty;

        private System.ComponentModel.IContainer components = null;

        public frmSQL_Explorer_Importar(DataSet dsExportacao, string sNome_Pasta)
        {
            InitializeComponent();
            // Set before Inicializar_Componentes, which reads it straight away and writes into
            // controls that InitializeComponent has just created.
            myExportacao = dsExportacao;
            Inicializar_Componentes(sNome_Pasta);
        }

        private void Inicializar_Componentes(string sNome_Pasta)
        {
            // Confirmar is passed to this extension as the callback. Confirmar is the only shown
            // path that sets the result properties and closes with OK.
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Des.Cancelar, ExtXtraForm.eTP_Conf.Ok, Confirmar);

            // The table must exist and hold at least one row, or this line throws before the form
            // is shown.
            var drConsulta = myExportacao.Tables["Consulta"].Rows[0];
            textEdit_Codigo.Text = Pegar_Texto(drConsulta, "sqlqr_codigo");
            textEdit_Nome.Text = Pegar_Texto(drConsulta, "sqlqr_nome");
            memoEdit_Observacoes.Text = Pegar_Texto(drConsulta, "sqlqr_observacoes");
            labelControl_Pasta.Text = sNome_Pasta;

            textEdit_Nome.Focus();
            textEdit_Nome.SelectAll();
        }

        /// <summary>
        /// Returns empty for a column that is absent or holds DBNull. For example, a DataSet
        /// without sqlqr_observacoes gives an empty memo instead of an exception.
        /// </summary>
        private static string Pegar_Texto(DataRow drLinha, string sColuna)
        {
            return drLinha.Table.Columns.Contains(sColuna) == false || drLinha.IsNull(sColuna) ? string.Empty : drLinha[sColuna].ToString();
        }

        private void Confirmar()
        {
            // The trimmed values are what get checked and stored, so " ABC " is looked up and
            // returned as "ABC".
            string sCodigo = textEdit_Codigo.Text.Trim();
            string sNome = textEdit_Nome.Text.Trim();

            if (string.IsNullOrWhiteSpace(sNome))
            {
                Mensagem.Exibir_Aviso("Informe o nome da consulta.", this);
                textEdit_Nome.Focus();
                return;
            }

            // An empty code skips the database lookup entirely. A duplicate code only triggers a
            // question, and answering Yes still imports it.
            if (!string.IsNullOrWhiteSpace(sCodigo) && Codigo_Ja_Existe(sCodigo))
            {
                if (Mensagem.Exibir_Pergunta_Sim_Nao("Já existe uma consulta com o código [" + sCodigo + "]. Deseja importar mesmo assim?") != DialogResult.Yes)
                {
                    textEdit_Codigo.Focus();
                    textEdit_Codigo.SelectAll();
                    return;
                }
            }

            CALTARIX_Codigo = sCodigo;
            CALTARIX_Nome = sNome;
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Runs the stored procedure and reads Em_Uso from its first row; any count above zero
        /// means the code is taken. On any exception the error goes to Erros.Processar_Erro and the
        /// result is false, so a failed lookup lets the import go ahead without asking. The finally
        /// block closes the connection on every path.
        /// </summary>
        private bool Codigo_Ja_Existe(string sCodigo)
        {
            var objConexao = new ConexaoSqlClient(Logon.String_Conexao);

            try
            {
                var objSP = new Stored_Procedure("sp_clsConsulta_SQL_Codigo_Em_Uso");
                objSP.Adicionar_Parametro("@sqlqr_codigo", SqlDbType.VarChar, sCodigo, false);
                objConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.Dataset);

                return Convert.ToInt32(objSP.Retorno_DataSet.Tables[0].Rows[0]["Em_Uso"]) > 0;
            }
            catch (Exception ex)
            {
                Erros.Processar_Erro(ex);
                return false;
            }
            finally
            {
                objConexao.Fechar();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            layoutControl_Principal = new LayoutControl();
            memoEdit_Observacoes = new MemoEdit();
            textEdit_Nome = new TextEdit();
            textEdit_Codigo = new TextEdit();
            labelControl_Pasta = new LabelControl();
            Root = new LayoutControlGroup();
            layoutControlItem_Codigo = new LayoutControlItem();
            layoutControlItem_Nome = new LayoutControlItem();
            layoutControlItem_Observacoes = new LayoutControlItem();
            layoutControlItem_Pasta = new LayoutControlItem();
            layoutControl_Principal.BeginInit();
            layoutControl_Principal.SuspendLayout();
            memoEdit_Observacoes.Properties.BeginInit();
            textEdit_Nome.Properties.BeginInit();
            textEdit_Codigo.Properties.BeginInit();
            Root.BeginInit();
            layoutControlItem_Codigo.BeginInit();
            layoutControlItem_Nome.BeginInit();
            layoutControlItem_Observacoes.BeginInit();
            layoutControlItem_Pasta.BeginInit();
            SuspendLayout();

            layoutControl_Principal.Controls.Add(memoEdit_Observacoes);
            layoutControl_Principal.Controls.Add(textEdit_Nome);
            layoutControl_Principal.Controls.Add(textEdit_Codigo);
            layoutControl_Principal.Controls.Add(labelControl_Pasta);
            layoutControl_Principal.Dock = DockStyle.Fill;
            layoutControl_Principal.Location = new System.Drawing.Point(0, 0);
            layoutControl_Principal.Name = "layoutControl_Principal";
            layoutControl_Principal.Root = Root;
            layoutControl_Principal.Size = new System.Drawing.Size(584, 261);
            layoutControl_Principal.TabIndex = 0;
            layoutControl_Principal.Text = "layoutControl_Principal";

            memoEdit_Observacoes.Location = new System.Drawing.Point(74, 84);
            memoEdit_Observacoes.Name = "memoEdit_Observacoes";
            memoEdit_Observacoes.Properties.ReadOnly = true;
            memoEdit_Observacoes.Size = new System.Drawing.Size(498, 165);
            memoEdit_Observacoes.StyleController = layoutControl_Principal;
            memoEdit_Observacoes.TabIndex = 3;

            textEdit_Nome.Location = new System.Drawing.Point(74, 36);
            textEdit_Nome.Name = "textEdit_Nome";
            textEdit_Nome.Properties.MaxLength = 120;
            textEdit_Nome.Size = new System.Drawing.Size(498, 20);
            textEdit_Nome.StyleController = layoutControl_Principal;
            textEdit_Nome.TabIndex = 1;

            textEdit_Codigo.Location = new System.Drawing.Point(74, 12);
            textEdit_Codigo.Name = "textEdit_Codigo";
            textEdit_Codigo.Properties.MaxLength = 10;
            textEdit_Codigo.Size = new System.Drawing.Size(498, 20);
            textEdit_Codigo.StyleController = layoutControl_Principal;
            textEdit_Codigo.TabIndex = 0;

            labelControl_Pasta.Location = new System.Drawing.Point(74, 60);
            labelControl_Pasta.Name = "labelControl_Pasta";
            labelControl_Pasta.Size = new System.Drawing.Size(498, 13);
            labelControl_Pasta.StyleController = layoutControl_Principal;
            labelControl_Pasta.TabIndex = 2;

            Root.GroupBordersVisible = false;
            Root.Items.AddRange(new BaseLayoutItem[] { layoutControlItem_Codigo, layoutControlItem_Nome, layoutControlItem_Pasta, layoutControlItem_Observacoes });
            Root.Name = "Root";
            Root.Size = new System.Drawing.Size(584, 261);
            Root.TextVisible = false;

            layoutControlItem_Codigo.Control = textEdit_Codigo;
            layoutControlItem_Codigo.Location = new System.Drawing.Point(0, 0);
            layoutControlItem_Codigo.Name = "layoutControlItem_Codigo";
            layoutControlItem_Codigo.Size = new System.Drawing.Size(564, 24);
            layoutControlItem_Codigo.Text = "Código";
            layoutControlItem_Codigo.TextSize = new System.Drawing.Size(59, 13);

            layoutControlItem_Nome.Control = textEdit_Nome;
            layoutControlItem_Nome.Location = new System.Drawing.Point(0, 24);
            layoutControlItem_Nome.Name = "layoutControlItem_Nome";
            layoutControlItem_Nome.Size = new System.Drawing.Size(564, 24);
            layoutControlItem_Nome.Text = "Nome";
            layoutControlItem_Nome.TextSize = new System.Drawing.Size(59, 13);

            layoutControlItem_Pasta.Control = labelControl_Pasta;
            layoutControlItem_Pasta.Location = new System.Drawing.Point(0, 48);
            layoutControlItem_Pasta.Name = "layoutControlItem_Pasta";
            layoutControlItem_Pasta.Size = new System.Drawing.Size(564, 17);
            layoutControlItem_Pasta.Text = "Pasta";
            layoutControlItem_Pasta.TextSize = new System.Drawing.Size(59, 13);

            layoutControlItem_Observacoes.Control = memoEdit_Observacoes;
            layoutControlItem_Observacoes.Location = new System.Drawing.Point(0, 65);
            layoutControlItem_Observacoes.Name = "layoutControlItem_Observacoes";
            layoutControlItem_Observacoes.Size = new System.Drawing.Size(564, 176);
            layoutControlItem_Observacoes.Text = "Observações";
            layoutControlItem_Observacoes.TextSize = new System.Drawing.Size(59, 13);

            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(584, 261);
            Controls.Add(layoutControl_Principal);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmSQL_Explorer_Importar";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Importar Consulta";
            layoutControl_Principal.EndInit();
            layoutControl_Principal.ResumeLayout(false);
            memoEdit_Observacoes.Properties.EndInit();
            textEdit_Nome.Properties.EndInit();
            textEdit_Codigo.Properties.EndInit();
            Root.EndInit();
            layoutControlItem_Codigo.EndInit();
            layoutControlItem_Nome.EndInit();
            layoutControlItem_Observacoes.EndInit();
            layoutControlItem_Pasta.EndInit();
            ResumeLayout(false);
        }
    }
}
