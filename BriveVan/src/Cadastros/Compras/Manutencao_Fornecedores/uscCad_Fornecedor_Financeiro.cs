/*
 * Edits a supplier's bank fields and its main Pix key. The bank fields are copied to and from the
 * clsFornecedor given through Fornecedor. The Pix key is never held on that object: Carregar reads
 * it and Salvar_Pix writes it through Fornecedor_Pix. Fornecedor must be set before Carregar,
 * Salvar or Salvar_Pix. Validar records a refused key as a restriction, while Salvar_Pix throws on
 * a failed write.
 */
using System;
using System.Windows.Forms;
using BriveVan.Componentes.CALTARIXCadastroCRUD;
using BriveVan.Negocios.Financeiro.Pix;
using BriveVan.Objetos;

namespace BriveVan.Cadastros.Compras.Manutencao_Fornecedores
{
    /// <summary>
    /// "Financeiro" section of the supplier register: branch, account and accounting account (clsFornecedor.Agencia,
    /// Conta_Corrente, Conta_Contabil) and the supplier's main Pix key, read and written through
    /// Negocios.Financeiro.Pix.Fornecedor_Pix (type 0 with a blank key: no Pix).
    /// </summary>
    public class uscCad_Fornecedor_Financeiro : DevExpress.XtraEditors.XtraUserControl, I_uscCad_Fornecedor
    {
        /// <summary>
        /// The position in this array is the combo's item index. Index 0 is the "Sem Pix" entry
        /// (type 0), and index i stands for type cntTipos_Pix[i], so reordering it changes how
        /// stored types map to the combo.
        /// </summary>
        private static readonly int[] cntTipos_Pix = { 0, Chave_Pix.cntTelefone, Chave_Pix.cntEmail, Chave_Pix.cntCPF_CNPJ, Chave_Pix.cntAleatoria, Chave_Pix.cntDados_Bancarios };

        private clsFornecedor myFornecedor;
        private DevExpress.XtraEditors.TextEdit textEdit_Agencia = new DevExpress.XtraEditors.TextEdit { Dock = DockStyle.Top, Name = "textEdit_Agencia" };
        private DevExpress.XtraEditors.TextEdit textEdit_Conta_Corrente = new DevExpress.XtraEditors.TextEdit { Dock = DockStyle.Top, Name = "textEdit_Conta_Corrente" };
        private DevExpress.XtraEditors.TextEdit textEdit_Conta_Contabil = new DevExpress.XtraEditors.TextEdit { Dock = DockStyle.Top, Name = "textEdit_Conta_Contabil" };
        private ComboBox comboBox_Pix_Tipo = new ComboBox { Dock = DockStyle.Top, DropDownStyle = ComboBoxStyle.DropDownList, Name = "comboBox_Pix_Tipo" };
        private DevExpress.XtraEditors.TextEdit textEdit_Pix_Chave = new DevExpress.XtraEditors.TextEdit { Dock = DockStyle.Top, Name = "textEdit_Pix_Chave" };

        public clsFornecedor Fornecedor { set { myFornecedor = value; } }

        public CALTARIXCadastroCRUD caltarixCadastroCRUD_Fornecedor { get; set; }

        public uscCad_Fornecedor_Financeiro()
        {
            Dock = DockStyle.Fill;
            // Items are added in array order so that SelectedIndex and the array position stay the
            // same number.
            foreach (int iTipo in cntTipos_Pix)
                comboBox_Pix_Tipo.Items.Add(iTipo == 0 ? "Sem Pix" : Chave_Pix.Descrever_Tipo(iTipo));
            comboBox_Pix_Tipo.SelectedIndex = 0;
            // Docked controls are laid out from the last added, so they are added bottom first.
            Controls.Add(textEdit_Pix_Chave);
            Controls.Add(new Label { Text = "Chave Pix", Dock = DockStyle.Top });
            Controls.Add(comboBox_Pix_Tipo);
            Controls.Add(new Label { Text = "Tipo da chave Pix", Dock = DockStyle.Top });
            Controls.Add(textEdit_Conta_Contabil);
            Controls.Add(new Label { Text = "Conta contábil", Dock = DockStyle.Top });
            Controls.Add(textEdit_Conta_Corrente);
            Controls.Add(new Label { Text = "Conta corrente", Dock = DockStyle.Top });
            Controls.Add(textEdit_Agencia);
            Controls.Add(new Label { Text = "Agência", Dock = DockStyle.Top });
        }

        /// <summary>
        /// With no selection, SelectedIndex is -1. Math.Max turns that into index 0, so the type
        /// read is 0, "Sem Pix".
        /// </summary>
        private int Pix_Tipo => cntTipos_Pix[Math.Max(0, comboBox_Pix_Tipo.SelectedIndex)];

        public void Carregar()
        {
            textEdit_Agencia.Text = myFornecedor.Agencia;
            textEdit_Conta_Corrente.Text = myFornecedor.Conta_Corrente;
            textEdit_Conta_Contabil.Text = myFornecedor.Conta_Contabil;
            // The Pix fields are reset before the ID check. A supplier without an ID then shows no
            // key, not the one left from the previous record.
            comboBox_Pix_Tipo.SelectedIndex = 0;
            textEdit_Pix_Chave.Text = string.Empty;
            if (string.IsNullOrWhiteSpace(myFornecedor.ID)) return;
            // A load failure is rethrown to the caller of Carregar. The bank fields are already
            // filled at that point.
            Exception ex = Fornecedor_Pix.Carregar(myFornecedor.ID, out int iTipo, out string sChave);
            if (ex != null) throw ex;
            // A stored type missing from cntTipos_Pix gives IndexOf -1, which falls back to index
            // 0 ("Sem Pix"). The key text is still shown below it.
            comboBox_Pix_Tipo.SelectedIndex = Math.Max(0, Array.IndexOf(cntTipos_Pix, iTipo));
            textEdit_Pix_Chave.Text = sChave;
        }

        public void Limpar()
        {
            textEdit_Agencia.Text = textEdit_Conta_Corrente.Text = textEdit_Conta_Contabil.Text = textEdit_Pix_Chave.Text = string.Empty;
            comboBox_Pix_Tipo.SelectedIndex = 0;
        }

        public void Salvar()
        {
            // Only the bank fields go onto the supplier object; the Pix key is written later by
            // Salvar_Pix.
            myFornecedor.Agencia = textEdit_Agencia.Text;
            myFornecedor.Conta_Corrente = textEdit_Conta_Corrente.Text;
            myFornecedor.Conta_Contabil = textEdit_Conta_Contabil.Text;
        }

        /// <summary>
        /// Writes the Pix key after the supplier row (the supplier's ID is known by then), on the register's
        /// connection; a refused key ends the save with its message.
        /// </summary>
        public void Salvar_Pix(CALTARIX.ConexaoSqlClient objConexao, string sFonte)
        {
            // Both the ID and Codigo are read from the supplier object at this point. Calling this
            // before the supplier row is saved passes whatever ID the object holds then.
            Exception ex = Fornecedor_Pix.Gravar(myFornecedor.ID, myFornecedor.Codigo, Pix_Tipo, textEdit_Pix_Chave.Text, sFonte, objConexao);
            if (ex != null) throw ex;
        }

        /// <summary>
        /// The Pix key must be valid for its type (Fornecedor_Pix.Conferir).
        /// </summary>
        public void Validar(_Util.Seguranca.clsRestricoes objRestricoes)
        {
            // A blank key with "Sem Pix" is passed as type 0 and checked in the same way as any
            // other type.
            Exception ex = Fornecedor_Pix.Conferir(Pix_Tipo, textEdit_Pix_Chave.Text);
            if (ex != null) objRestricoes.Adicionar(ex.Message, false);
        }
    }
}
