/*
 * Builds a two-column grid of checkboxes, requirements on the left and documents on the right,
 * whose counts follow the lengths of cntREQUISITOS and cntDOCUMENTOS, followed by two list-only
 * combo boxes. The properties map the boxes to bool arrays by position and the combos to their
 * item strings, so screens exchange plain values and never touch the controls.
 */
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace BriveVan._Especifico.AZ.Vendas.Fluxo_Vendas.Pre_Cotacao
{
    /// <summary>
    /// Panel of the proposal header of the AZ questionnaire: the requirement and document marks (in
    /// the order of Orcamento_AZ_Questionario.cntREQUISITOS / cntDOCUMENTOS), the inspection choice
    /// (NAO, A, B, C) and who contracts (CLIENTE, AZ). Other screens read and fill it only through the
    /// properties below; an empty choice reads as null.
    /// </summary>
    public class uscCRM_Pre_Cotacao_API : UserControl
    {
        private readonly CheckEdit[] myRequisitos;
        private readonly CheckEdit[] myDocumentos;
        private readonly ComboBoxEdit comboBoxEdit_Inspecao = new ComboBoxEdit();
        private readonly ComboBoxEdit comboBoxEdit_Contratacao = new ComboBoxEdit();

        #region Propriedades...
        public bool[] Requisitos
        {
            // Returns a new array on each call, in box order; changing that array does not change
            // the boxes.
            get => myRequisitos.Select(c => c.Checked).ToArray();
            // A missing position reads as false: a null array clears every box, and with five
            // boxes {true, false} checks box 1 and clears boxes 2 to 5; extra values are ignored.
            set { for (int i = 0; i < myRequisitos.Length; i++) myRequisitos[i].Checked = value != null && i < value.Length && value[i]; }
        }

        public bool[] Documentos
        {
            get => myDocumentos.Select(c => c.Checked).ToArray();
            set { for (int i = 0; i < myDocumentos.Length; i++) myDocumentos[i].Checked = value != null && i < value.Length && value[i]; }
        }

        public string Inspecao { get => Pegar(comboBoxEdit_Inspecao); set => Posicionar(comboBoxEdit_Inspecao, value); }
        public string Contratacao { get => Pegar(comboBoxEdit_Contratacao); set => Posicionar(comboBoxEdit_Contratacao, value); }
        #endregion

        #region Métodos...
        public uscCRM_Pre_Cotacao_API()
        {
            // The range starts at 1 only for the captions, so the box at index 0 reads Requisito 1
            // while its index still matches its position in cntREQUISITOS.
            myRequisitos = Enumerable.Range(1, Negocios.Vendas.Orcamento.Orcamento_AZ_Questionario.cntREQUISITOS.Length).Select(i => new CheckEdit { Text = "Requisito " + i }).ToArray();
            myDocumentos = Enumerable.Range(1, Negocios.Vendas.Orcamento.Orcamento_AZ_Questionario.cntDOCUMENTOS.Length).Select(i => new CheckEdit { Text = "Documento " + i }).ToArray();
            comboBoxEdit_Inspecao.Properties.Items.AddRange(new object[] { "NAO", "A", "B", "C" });
            comboBoxEdit_Contratacao.Properties.Items.AddRange(new object[] { "CLIENTE", "AZ" });
            // Typing is disabled, so a combo can hold only one of its listed items or nothing.
            comboBoxEdit_Inspecao.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            comboBoxEdit_Contratacao.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;

            TableLayoutPanel oTabela = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, AutoScroll = true };
            oTabela.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50));
            oTabela.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50));
            // The check rows take as many rows as the longer list: with 6 requirements and 4
            // documents, rows 4 and 5 have an empty right cell, Inspeção goes in row 6 and
            // Contratação in row 7.
            int iLinhas = System.Math.Max(myRequisitos.Length, myDocumentos.Length);
            for (int i = 0; i < iLinhas; i++)
            {
                if (i < myRequisitos.Length) oTabela.Controls.Add(myRequisitos[i], 0, i);
                if (i < myDocumentos.Length) oTabela.Controls.Add(myDocumentos[i], 1, i);
            }
            oTabela.Controls.Add(new LabelControl { Text = "Inspeção" }, 0, iLinhas);
            oTabela.Controls.Add(comboBoxEdit_Inspecao, 1, iLinhas);
            oTabela.Controls.Add(new LabelControl { Text = "Contratação" }, 0, iLinhas + 1);
            oTabela.Controls.Add(comboBoxEdit_Contratacao, 1, iLinhas + 1);
            this.Controls.Add(oTabela);
        }

        private static string Pegar(ComboBoxEdit combo)
        {
            // A SelectedIndex below zero means no choice and gives null rather than an empty
            // string.
            return combo.SelectedIndex < 0 ? null : combo.SelectedItem as string;
        }

        private static void Posicionar(ComboBoxEdit combo, string sChave)
        {
            // A key that is not an option leaves nothing selected.
            combo.SelectedIndex = sChave == null ? -1 : combo.Properties.Items.IndexOf(sChave);
        }
        #endregion
    }
}
