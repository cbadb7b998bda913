// Written from its caller (frmManutencao_Bens_Ativo_Imobilizado's "Novo"): registers a fixed asset
// (clsBem_Ativo_Imobilizado: asset code, description, kind, its product, accounting account, number of
// instalments and, for a component, the key of its main asset) and saves it through that class.
using System;
using System.Drawing;
using System.Windows.Forms;
using CALTARIX;
using DevExpress.XtraEditors;
using BriveVan.Objetos;
using BriveVan.Componentes.Filtros;
using static BriveVan.Util;

namespace BriveVan.Fiscal
{
    public class frmBem_Ativo_Imobilizado : XtraForm
    {
        private LabelControl labelControl_Codigo;
        private TextEdit textEdit_Codigo_Patrimonio;
        private LabelControl labelControl_Descricao;
        private TextEdit textEdit_Descricao;
        private RadioGroup radioGroup_Tipo;
        private LabelControl labelControl_Principal;
        private TextEdit textEdit_Bem_Principal;
        private LabelControl labelControl_Produto;
        private CALTARIXFiltro_Produto_Persistencia_Single uscFiltro_Produto;
        private LabelControl labelControl_Conta;
        private CALTARIXFiltro_Conta_Contabil_searchLookUpEdit uscFiltro_Conta_Contabil;
        private LabelControl labelControl_Parcelas;
        private SpinEdit spinEdit_Numero_Parcelas;
        private SimpleButton simpleButton_Salvar;
        private SimpleButton simpleButton_Fechar;

        public frmBem_Ativo_Imobilizado()
        {
            InitializeComponent();
            // The account list loads on Load, just before the form shows, over a connection that
            // the finally closes even if the load fails.
            this.Load += (s, e) =>
            {
                ConexaoSqlClient objConexao = new ConexaoSqlClient(Logon.String_Conexao);
                try { uscFiltro_Conta_Contabil.CALTARIX_Carregar(objConexao); }
                finally { objConexao.Fechar(); }
            };
            // Only a component belongs to a main asset.
            radioGroup_Tipo.SelectedIndexChanged += (s, e) => textEdit_Bem_Principal.Enabled = radioGroup_Tipo.SelectedIndex == 1;
        }

        private void SimpleButton_Salvar_Click(object sender, EventArgs e)
        {
            // Description, product and account are required for both kinds. The asset code may
            // stay empty and is then saved as an empty trimmed string.
            if (string.IsNullOrWhiteSpace(textEdit_Descricao.Text) || uscFiltro_Produto.CALTARIX_Produto == null || uscFiltro_Conta_Contabil.Conta_Contabil == null)
            {
                Mensagem.Exibir_Aviso("Informe a descrição, o produto e a conta contábil do bem.", this);
                return;
            }
            // Index 1 is the second radio item, Componente. Only the position is read, never the
            // item values 1 and 2.
            bool bComponente = radioGroup_Tipo.SelectedIndex == 1;
            // A component also needs its main asset's key, and text made only of whitespace counts
            // as empty.
            if (bComponente && string.IsNullOrWhiteSpace(textEdit_Bem_Principal.Text))
            {
                Mensagem.Exibir_Aviso("Informe o bem principal do componente.", this);
                return;
            }

            ConexaoSqlClient objConexao = new ConexaoSqlClient(Logon.String_Conexao);
            try
            {
                clsBem_Ativo_Imobilizado objBem = new clsBem_Ativo_Imobilizado(Sessao.Sessao_Atual, objConexao)
                {
                    Codigo_Patrimonio = textEdit_Codigo_Patrimonio.Text.Trim(),
                    Descricao = textEdit_Descricao.Text.Trim(),
                    Tipo_Ativo_Imobilizado = bComponente ? clsBem_Ativo_Imobilizado.eTipo_Ativo_Imobilizado.Componente : clsBem_Ativo_Imobilizado.eTipo_Ativo_Imobilizado.Bem,
                    Produto = uscFiltro_Produto.CALTARIX_Produto,
                    Conta_Contabil = uscFiltro_Conta_Contabil.Conta_Contabil,
                    Numero_Parcelas = Convert.ToInt32(spinEdit_Numero_Parcelas.Value)
                };
                if (bComponente)
                    objBem.Bem_Principal = new clsBem_Ativo_Imobilizado(Sessao.Sessao_Atual, objConexao) { ID = textEdit_Bem_Principal.Text.Trim() };
                // An exception from Salvar passes through the finally, which closes the
                // connection, so the dialog stays open without DialogResult OK.
                objBem.Salvar();
            }
            finally
            {
                objConexao.Fechar();
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Lays out rows top to bottom with the local Linha helper, which adds 28 pixels per row.
        /// The radio group takes 32, and the form height follows the final y.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelControl_Codigo = new LabelControl();
            this.textEdit_Codigo_Patrimonio = new TextEdit();
            this.labelControl_Descricao = new LabelControl();
            this.textEdit_Descricao = new TextEdit();
            this.radioGroup_Tipo = new RadioGroup();
            this.labelControl_Principal = new LabelControl();
            this.textEdit_Bem_Principal = new TextEdit();
            this.labelControl_Produto = new LabelControl();
            this.uscFiltro_Produto = new CALTARIXFiltro_Produto_Persistencia_Single();
            this.labelControl_Conta = new LabelControl();
            this.uscFiltro_Conta_Contabil = new CALTARIXFiltro_Conta_Contabil_searchLookUpEdit();
            this.labelControl_Parcelas = new LabelControl();
            this.spinEdit_Numero_Parcelas = new SpinEdit();
            this.simpleButton_Salvar = new SimpleButton();
            this.simpleButton_Fechar = new SimpleButton();
            this.SuspendLayout();
            int y = 12;
            void Linha(LabelControl rotulo, string texto, Control controle, int largura)
            {
                rotulo.Location = new Point(12, y + 3);
                rotulo.Text = texto;
                controle.Location = new Point(130, y);
                controle.Size = new Size(largura, 20);
                this.Controls.Add(rotulo);
                this.Controls.Add(controle);
                y += 28;
            }
            Linha(this.labelControl_Codigo, "Código Patrimônio:", this.textEdit_Codigo_Patrimonio, 150);
            Linha(this.labelControl_Descricao, "Descrição:", this.textEdit_Descricao, 400);
            this.radioGroup_Tipo.Location = new Point(130, y);
            this.radioGroup_Tipo.Size = new Size(250, 24);
            this.radioGroup_Tipo.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
                new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "Bem"),
                new DevExpress.XtraEditors.Controls.RadioGroupItem(2, "Componente") });
            this.radioGroup_Tipo.SelectedIndex = 0;
            this.Controls.Add(this.radioGroup_Tipo);
            y += 32;
            Linha(this.labelControl_Principal, "Bem Principal (ID):", this.textEdit_Bem_Principal, 100);
            this.textEdit_Bem_Principal.Enabled = false;
            Linha(this.labelControl_Produto, "Produto:", this.uscFiltro_Produto, 400);
            Linha(this.labelControl_Conta, "Conta Contábil:", this.uscFiltro_Conta_Contabil, 400);
            Linha(this.labelControl_Parcelas, "Nº de Parcelas:", this.spinEdit_Numero_Parcelas, 80);
            this.spinEdit_Numero_Parcelas.Value = 48;
            // 
            // simpleButton_Salvar, simpleButton_Fechar
            // 
            this.simpleButton_Salvar.Location = new Point(374, y + 8);
            this.simpleButton_Salvar.Name = "simpleButton_Salvar";
            this.simpleButton_Salvar.Size = new Size(75, 23);
            this.simpleButton_Salvar.Text = "Salvar";
            this.simpleButton_Salvar.Click += new EventHandler(this.SimpleButton_Salvar_Click);
            this.simpleButton_Fechar.DialogResult = DialogResult.Cancel;
            this.simpleButton_Fechar.Location = new Point(455, y + 8);
            this.simpleButton_Fechar.Name = "simpleButton_Fechar";
            this.simpleButton_Fechar.Size = new Size(75, 23);
            this.simpleButton_Fechar.Text = "Fechar";
            this.Controls.Add(this.simpleButton_Salvar);
            this.Controls.Add(this.simpleButton_Fechar);
            // 
            // frmBem_Ativo_Imobilizado
            // 
            this.CancelButton = this.simpleButton_Fechar;
            this.ClientSize = new Size(542, y + 43);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmBem_Ativo_Imobilizado";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Bem do Ativo Imobilizado";
            this.ResumeLayout(false);
        }
    }
}
