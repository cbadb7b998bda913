/*
 * Edits one price list's code, name, validity start and notes in a modal form. The constructor
 * lays out four labelled editors and wires the save action. For an existing list, the caller sets
 * ID and calls Carregar before showing the form. Salvar writes the trimmed values through
 * clsLista_Preco, copies the ID back and closes with OK.
 */
using System;
using System.Windows.Forms;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;

namespace BriveVan.Vendas.Manutencao_Listas_Preco
{
    /// <summary>
    /// Written from its callers: the price-list dialog that uscManutencao_Listas_Preco_Sintetico opens for "Novo" and,
    /// with ID and Carregar, for "Alterar"; the list reloads when it ends with OK. It edits clsLista_Preco's code, name,
    /// start of validity and notes (the branch and extension fields stay as loaded) and saves through Salvar.
    /// </summary>
    public class frmLista_Preco : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// int.MinValue marks a new list: Salvar loads the stored record only when ID differs from
        /// it.
        /// </summary>
        public int ID { get; set; } = int.MinValue;

        public frmLista_Preco()
        {
            InitializeComponent();
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Salvar, new Action(Salvar), false);
            // A new list starts valid from today, and Carregar overwrites this when the record
            // loads.
            dateEdit_Vigencia_Inicio.DateTime = DateTime.Today;
        }

        public void Carregar()
        {
            clsLista_Preco objLista = new clsLista_Preco(Util.Sessao.Sessao_Atual, Util.Logon.String_Conexao) { ID = this.ID };
            if (objLista.Carregar())
            {
                textEdit_Codigo.Text = objLista.Codigo;
                textEdit_Nome.Text = objLista.Nome;
                dateEdit_Vigencia_Inicio.DateTime = objLista.Vigencia_Inicio;
                memoEdit_Observacoes.Text = objLista.Observacoes;
            }
            objLista.Conexao.Fechar();
        }

        private void Salvar()
        {
            clsLista_Preco objLista = new clsLista_Preco(Util.Sessao.Sessao_Atual, Util.Logon.String_Conexao) { ID = this.ID };
            // Loading first means an existing list changes only in the four edited fields. A new
            // list is saved from a fresh object.
            if (this.ID != int.MinValue) objLista.Carregar();
            objLista.Codigo = textEdit_Codigo.Text.Trim();
            objLista.Nome = textEdit_Nome.Text.Trim();
            objLista.Vigencia_Inicio = dateEdit_Vigencia_Inicio.DateTime;
            objLista.Observacoes = memoEdit_Observacoes.Text.Trim();
            objLista.Salvar();
            objLista.Conexao.Fechar();
            this.ID = objLista.ID;

            this.DialogResult = DialogResult.OK;
            Close();
        }

        private void Adicionar(string sTexto, Control objControle, int iTopo, int iAltura)
        {
            DevExpress.XtraEditors.LabelControl objRotulo = new DevExpress.XtraEditors.LabelControl();
            objRotulo.Location = new System.Drawing.Point(12, iTopo);
            objRotulo.Text = sTexto;
            // Each control sits 18 px below its label. With rows 46 px apart, tops 12 and 58 for
            // example, a 20 px editor ends at 50 and leaves 8 px before the next label. The 80 px
            // memo at 150 ends at 248, inside the 260 px client height.
            objControle.Location = new System.Drawing.Point(12, iTopo + 18);
            objControle.Size = new System.Drawing.Size(460, iAltura);
            this.Controls.Add(objRotulo);
            this.Controls.Add(objControle);
        }

        private void InitializeComponent()
        {
            this.textEdit_Codigo = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Nome = new DevExpress.XtraEditors.TextEdit();
            this.dateEdit_Vigencia_Inicio = new DevExpress.XtraEditors.DateEdit();
            this.memoEdit_Observacoes = new DevExpress.XtraEditors.MemoEdit();
            this.SuspendLayout();
            this.textEdit_Codigo.Name = "textEdit_Codigo";
            this.textEdit_Nome.Name = "textEdit_Nome";
            this.dateEdit_Vigencia_Inicio.Name = "dateEdit_Vigencia_Inicio";
            this.memoEdit_Observacoes.Name = "memoEdit_Observacoes";
            Adicionar("Código", this.textEdit_Codigo, 12, 20);
            Adicionar("Nome", this.textEdit_Nome, 58, 20);
            Adicionar("Início da Vigência", this.dateEdit_Vigencia_Inicio, 104, 20);
            Adicionar("Observações", this.memoEdit_Observacoes, 150, 80);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(484, 260);
            this.Name = "frmLista_Preco";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Lista de Preço";
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.TextEdit textEdit_Codigo;
        private DevExpress.XtraEditors.TextEdit textEdit_Nome;
        private DevExpress.XtraEditors.DateEdit dateEdit_Vigencia_Inicio;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Observacoes;
    }
}
