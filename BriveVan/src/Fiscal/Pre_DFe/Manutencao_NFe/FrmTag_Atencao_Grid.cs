// Written from its caller (uscPre_NFe_Outros.Nova_Tag_Atencao, the "new tag" button of each attention
// level): the list of the pre-invoice attention tags (clsPre_DFe_NFe_Marcacoes) of one level, where a tag
// is added (name and colour, saved with that level) or deleted. Data only through clsPre_DFe_NFe_Marcacoes.
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CALTARIX;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using BriveVan.Objetos.Pre_DFe.NFe;
using static BriveVan.Util;

namespace BriveVan.Fiscal.Pre_DFe.Manutencao_NFe
{
    /// <summary>
    /// Dialog that lists the attention tags of one level and adds or deletes them; every change is
    /// written at once and the list is then reloaded from storage.
    /// </summary>
    public class FrmTag_Atencao_Grid : XtraForm
    {
        /// <summary>
        /// Fixed at construction, so the list shown and every tag added always belong to the same
        /// level.
        /// </summary>
        private readonly int myNivel;

        private GridControl gridControl_Tags;
        private GridView gridView_Tags;
        private TextEdit textEdit_Nome;
        private ColorEdit colorEdit_Cor;
        private SimpleButton simpleButton_Adicionar;
        private SimpleButton simpleButton_Excluir;
        private SimpleButton simpleButton_Fechar;

        public FrmTag_Atencao_Grid(int nivel)
        {
            myNivel = nivel;
            InitializeComponent();
            this.Text = string.Format("Etiquetas de Atenção - Nível {0}", nivel);
            // The query runs when the form loads, not when it is constructed, so a form that is
            // built but never shown never reads the tags.
            this.Load += (s, e) => Carregar();
        }

        /// <summary>
        /// Opens a connection for this call only, and the finally block closes it even when the
        /// query throws; the exception still reaches the caller.
        /// </summary>
        private void Carregar()
        {
            ConexaoSqlClient objConexao = new ConexaoSqlClient(Logon.String_Conexao);
            try
            {
                // Only the first table of the result is bound, and each call replaces the whole
                // data source, so the grid shows the stored state after an add or a delete.
                gridControl_Tags.DataSource = clsPre_DFe_NFe_Marcacoes.Carregar_Todos(objConexao, myNivel).Tables[0];
            }
            finally
            {
                objConexao.Fechar();
            }
        }

        private void SimpleButton_Adicionar_Click(object sender, EventArgs e)
        {
            // A name of only spaces is rejected here; any other name is saved trimmed.
            if (string.IsNullOrWhiteSpace(textEdit_Nome.Text))
            {
                Mensagem.Exibir_Aviso("Informe o nome da etiqueta.", this);
                return;
            }
            ConexaoSqlClient objConexao = new ConexaoSqlClient(Logon.String_Conexao);
            try
            {
                new clsPre_DFe_NFe_Marcacoes(Sessao.Sessao_Atual, objConexao)
                {
                    Nome = textEdit_Nome.Text.Trim(),
                    Cor = colorEdit_Cor.Color.IsEmpty ? Color.White : colorEdit_Cor.Color,
                    Nivel = myNivel
                }.Salvar();
            }
            finally
            {
                objConexao.Fechar();
            }
            // The name box is cleared and the list reloaded only when the save returns normally;
            // if it throws, the typed name stays in place.
            textEdit_Nome.Text = string.Empty;
            Carregar();
        }

        private void SimpleButton_Excluir_Click(object sender, EventArgs e)
        {
            // Without a focused data row nothing is deleted; otherwise the tag is identified by
            // the pdtag_id column of that row.
            DataRow linha = gridView_Tags.GetFocusedDataRow();
            if (linha == null)
                return;
            ConexaoSqlClient objConexao = new ConexaoSqlClient(Logon.String_Conexao);
            try
            {
                new clsPre_DFe_NFe_Marcacoes(Sessao.Sessao_Atual, objConexao) { ID = linha["pdtag_id"].ToString() }.Excluir();
            }
            finally
            {
                objConexao.Fechar();
            }
            Carregar();
        }

        /// <summary>
        /// The grid view is not editable, so tags change only through the two buttons, and Fechar
        /// is the cancel button, so Esc also closes the form with Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            this.gridControl_Tags = new GridControl();
            this.gridView_Tags = new GridView();
            this.textEdit_Nome = new TextEdit();
            this.colorEdit_Cor = new ColorEdit();
            this.simpleButton_Adicionar = new SimpleButton();
            this.simpleButton_Excluir = new SimpleButton();
            this.simpleButton_Fechar = new SimpleButton();
            this.SuspendLayout();
            // 
            // gridControl_Tags
            // 
            this.gridControl_Tags.Location = new Point(12, 41);
            this.gridControl_Tags.MainView = this.gridView_Tags;
            this.gridControl_Tags.Name = "gridControl_Tags";
            this.gridControl_Tags.Size = new Size(460, 250);
            this.gridControl_Tags.TabIndex = 3;
            this.gridControl_Tags.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gridView_Tags });
            this.gridView_Tags.GridControl = this.gridControl_Tags;
            this.gridView_Tags.Name = "gridView_Tags";
            this.gridView_Tags.OptionsBehavior.Editable = false;
            // 
            // textEdit_Nome, colorEdit_Cor, simpleButton_Adicionar
            // 
            this.textEdit_Nome.Location = new Point(12, 12);
            this.textEdit_Nome.Name = "textEdit_Nome";
            this.textEdit_Nome.Size = new Size(250, 20);
            this.textEdit_Nome.TabIndex = 0;
            this.colorEdit_Cor.Location = new Point(268, 12);
            this.colorEdit_Cor.Name = "colorEdit_Cor";
            this.colorEdit_Cor.Size = new Size(110, 20);
            this.colorEdit_Cor.TabIndex = 1;
            this.simpleButton_Adicionar.Location = new Point(384, 10);
            this.simpleButton_Adicionar.Name = "simpleButton_Adicionar";
            this.simpleButton_Adicionar.Size = new Size(88, 23);
            this.simpleButton_Adicionar.TabIndex = 2;
            this.simpleButton_Adicionar.Text = "Adicionar";
            this.simpleButton_Adicionar.Click += new EventHandler(this.SimpleButton_Adicionar_Click);
            // 
            // simpleButton_Excluir, simpleButton_Fechar
            // 
            this.simpleButton_Excluir.Location = new Point(12, 300);
            this.simpleButton_Excluir.Name = "simpleButton_Excluir";
            this.simpleButton_Excluir.Size = new Size(88, 23);
            this.simpleButton_Excluir.TabIndex = 4;
            this.simpleButton_Excluir.Text = "Excluir";
            this.simpleButton_Excluir.Click += new EventHandler(this.SimpleButton_Excluir_Click);
            this.simpleButton_Fechar.DialogResult = DialogResult.Cancel;
            this.simpleButton_Fechar.Location = new Point(384, 300);
            this.simpleButton_Fechar.Name = "simpleButton_Fechar";
            this.simpleButton_Fechar.Size = new Size(88, 23);
            this.simpleButton_Fechar.TabIndex = 5;
            this.simpleButton_Fechar.Text = "Fechar";
            // 
            // FrmTag_Atencao_Grid
            // 
            this.CancelButton = this.simpleButton_Fechar;
            this.ClientSize = new Size(484, 335);
            this.Controls.Add(this.textEdit_Nome);
            this.Controls.Add(this.colorEdit_Cor);
            this.Controls.Add(this.simpleButton_Adicionar);
            this.Controls.Add(this.gridControl_Tags);
            this.Controls.Add(this.simpleButton_Excluir);
            this.Controls.Add(this.simpleButton_Fechar);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmTag_Atencao_Grid";
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }
    }
}
