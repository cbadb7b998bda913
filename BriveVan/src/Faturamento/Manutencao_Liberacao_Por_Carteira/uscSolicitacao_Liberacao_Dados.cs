// Written from its caller (frmLiberacao_Dados: sets Solicitacao_Liberacao, Carregar shows it, Salvar before the
// request itself is saved): the editable data of a sales-order release request (clsPedido_Venda_Solicitacao_Liberacao):
// deadline, priority, the shipment's volumes and weights, and its notes. Salvar writes the screen into that same object.
using System.Windows.Forms;
using DevExpress.XtraEditors;
using BriveVan.Objetos;
using BriveVan.Componentes.Extensoes;

namespace BriveVan.Faturamento.Manutencao_Liberacao_Por_Carteira
{
    /// <summary>
    /// Holds no copy of the request: between Carregar and Salvar every value lives only in the
    /// editors. Solicitacao_Liberacao has to be set first, because both methods dereference it and
    /// a null throws NullReferenceException.
    /// </summary>
    public class uscSolicitacao_Liberacao_Dados : XtraUserControl
    {
        /// <summary>
        /// Carregar reads from this instance and Salvar writes into the same one, so the caller
        /// sees the edited values on its own reference and needs no return value.
        /// </summary>
        public clsPedido_Venda_Solicitacao_Liberacao Solicitacao_Liberacao { get; set; }

        private readonly DateEdit dateEdit_Data_Limite = new DateEdit();
        private readonly SpinEdit spinEdit_Prioridade = new SpinEdit();
        private readonly TextEdit textEdit_Quantidade = new TextEdit();
        private readonly TextEdit textEdit_Especie = new TextEdit();
        private readonly TextEdit textEdit_Numeros = new TextEdit();
        private readonly TextEdit textEdit_Peso_Bruto = new TextEdit();
        private readonly TextEdit textEdit_Peso_Liquido = new TextEdit();
        private readonly MemoEdit memoEdit_Observacoes = new MemoEdit();
        private readonly MemoEdit memoEdit_Observacoes_Nota = new MemoEdit();
        private readonly MemoEdit memoEdit_Observacoes_Internas_Nota = new MemoEdit();

        public uscSolicitacao_Liberacao_Dados()
        {
            // Labels go in a fixed 160-pixel column and editors fill the rest of the width. The
            // styled row heights add up to 392 pixels (7 × 26 + 3 × 70), and AutoScroll lets the
            // rows scroll when the control is shorter than that.
            TableLayoutPanel oTabela = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, AutoScroll = true };
            oTabela.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 160));
            oTabela.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            // Appends one row. The current RowCount is the index of the new row and is raised only
            // after both cells are placed, so rows appear in call order: the first call fills row
            // 0 and leaves RowCount at 1. Single-line editors get a 26-pixel row and memos a
            // 70-pixel one.
            void adicionar(string sRotulo, Control objControle, int iAltura)
            {
                objControle.Dock = DockStyle.Fill;
                oTabela.RowStyles.Add(new RowStyle(SizeType.Absolute, iAltura));
                oTabela.Controls.Add(new LabelControl { Text = sRotulo, Dock = DockStyle.Fill }, 0, oTabela.RowCount);
                oTabela.Controls.Add(objControle, 1, oTabela.RowCount);
                oTabela.RowCount++;
            }
            adicionar("Data Limite", dateEdit_Data_Limite, 26);
            adicionar("Prioridade", spinEdit_Prioridade, 26);
            adicionar("Quantidade", textEdit_Quantidade, 26);
            adicionar("Espécie", textEdit_Especie, 26);
            adicionar("Numeração", textEdit_Numeros, 26);
            adicionar("Peso Bruto", textEdit_Peso_Bruto, 26);
            adicionar("Peso Líquido", textEdit_Peso_Liquido, 26);
            adicionar("Observações", memoEdit_Observacoes, 70);
            adicionar("Observações da Nota", memoEdit_Observacoes_Nota, 70);
            adicionar("Observações Internas da Nota", memoEdit_Observacoes_Internas_Nota, 70);
            this.Controls.Add(oTabela);

            // Quantity gets a format string with two decimal places and both weights get one with
            // three, all with false as the first argument.
            textEdit_Quantidade.CALTARIX_Ajustar_Campo_Numerico(false, "#,###,###,##0.00");
            textEdit_Peso_Bruto.CALTARIX_Ajustar_Campo_Numerico(false, "#,###,###,##0.000");
            textEdit_Peso_Liquido.CALTARIX_Ajustar_Campo_Numerico(false, "#,###,###,##0.000");
        }

        /// <summary>
        /// Copies all ten properties into the editors, numbers through EditValue and strings
        /// through Text, with no trimming or checks, and replaces whatever was typed before.
        /// </summary>
        public void Carregar()
        {
            clsPedido_Venda_Solicitacao_Liberacao s = Solicitacao_Liberacao;
            dateEdit_Data_Limite.DateTime = s.Data_Limite;
            // The int Prioridade is widened to the SpinEdit's decimal Value.
            spinEdit_Prioridade.Value = s.Prioridade;
            textEdit_Quantidade.EditValue = s.Transporte_Quantidade;
            textEdit_Especie.Text = s.Transporte_Especie;
            textEdit_Numeros.Text = s.Transporte_Numeros;
            textEdit_Peso_Bruto.EditValue = s.Transporte_Peso_Bruto;
            textEdit_Peso_Liquido.EditValue = s.Transporte_Peso_Liquido;
            memoEdit_Observacoes.Text = s.Observacoes;
            memoEdit_Observacoes_Nota.Text = s.Observacoes_Nota;
            memoEdit_Observacoes_Internas_Nota.Text = s.Observacoes_Internas_Nota;
        }

        /// <summary>
        /// Overwrites all ten properties of Solicitacao_Liberacao. Strings are trimmed and numbers
        /// that do not parse become 0; nothing here rejects a value.
        /// </summary>
        public void Salvar()
        {
            clsPedido_Venda_Solicitacao_Liberacao s = Solicitacao_Liberacao;
            s.Data_Limite = dateEdit_Data_Limite.DateTime;
            // The cast drops the fraction toward zero, so 2.7 becomes 2, and it throws
            // OverflowException outside the int range.
            s.Prioridade = (int)spinEdit_Prioridade.Value;
            s.Transporte_Quantidade = Valor(textEdit_Quantidade);
            s.Transporte_Especie = textEdit_Especie.Text.Trim();
            s.Transporte_Numeros = textEdit_Numeros.Text.Trim();
            s.Transporte_Peso_Bruto = Valor(textEdit_Peso_Bruto);
            s.Transporte_Peso_Liquido = Valor(textEdit_Peso_Liquido);
            s.Observacoes = memoEdit_Observacoes.Text.Trim();
            s.Observacoes_Nota = memoEdit_Observacoes_Nota.Text.Trim();
            s.Observacoes_Internas_Nota = memoEdit_Observacoes_Internas_Nota.Text.Trim();
        }

        /// <summary>
        /// Reads a numeric editor as a decimal by turning EditValue into a string and parsing it
        /// with the current culture. A null or unparsable value gives 0 instead of an error, so a
        /// cleared field is saved as 0.
        /// </summary>
        private static decimal Valor(TextEdit objCampo)
        {
            return decimal.TryParse(System.Convert.ToString(objCampo.EditValue), out decimal d) ? d : 0m;
        }
    }
}
