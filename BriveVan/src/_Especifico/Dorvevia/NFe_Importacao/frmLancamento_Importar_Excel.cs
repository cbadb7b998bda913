using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;

namespace BriveVan._Especifico.Dorvevia.NFe_Importacao
{
    /// <summary>
    /// Item exibido na grade de conferência, com a despesa ESCOLHIDA pelo operador.
    /// </summary>
    public class Item_Conferencia_Importacao
    {
        public string Descricao_Original { get; set; }
        public decimal Valor { get; set; }
        /// <summary>
        /// id da despesa escolhida para este item. Mantém o valor escolhido pelo
        /// operador, INCLUINDO -1 ("Não importar este item").
        /// </summary>
        public int Mdesp_Id { get; set; }
        /// <summary>
        /// Id original da sugestão vinda da planilha (antes de qualquer edição).
        /// Comparado com Mdesp_Id para saber se o operador escolheu algo diferente.
        /// </summary>
        public int Mdesp_Id_Sugestao_Original { get; set; }
    }

    /// <summary>
    /// Resultado de uma linha confirmada: despesa escolhida, valor e descrição original da planilha.
    /// </summary>
    public class Resultado_Item_Importacao
    {
        /// <summary>id da despesa escolhida.</summary>
        public int Mdesp_Id { get; set; }
        public decimal Valor { get; set; }
        public string Descricao_Original { get; set; }
        /// <summary>
        /// true = operador escolheu despesa diferente da sugestão.
        /// </summary>
        public bool Precisa_Gravar_Apelido { get; set; }
    }

    /// <summary>
    /// Conferência item a item das linhas da planilha, antes de processar o arquivo.
    /// Para cada linha o operador escolhe a despesa do sistema, ou descarta a linha.
    /// </summary>
    public partial class frmLancamento_Importar_Excel : XtraForm
    {
        /// <summary>
        /// 0 marks a row that still needs a choice and blocks confirmation, while -1 is a
        /// deliberate discard. Neither value is ever written to Resultado.
        /// </summary>
        public const int MDESP_ID_NAO_IMPORTAR = -1;
        public const int MDESP_ID_NAO_ESCOLHIDO = 0;

        private List<Item_Conferencia_Importacao> _itens;

        /// <summary>
        /// Itens com despesa escolhida; preenchido após o operador clicar em "Confirmar".
        /// </summary>
        public List<Resultado_Item_Importacao> Resultado { get; private set; }

        public frmLancamento_Importar_Excel()
        {
            InitializeComponent();
            gridView_Itens.RowStyle += GridView_Itens_RowStyle;
        }

        /// <summary>
        /// Each entry's Mdesp_Id must be 0, -1 or an mdesp_id present in dtDespesas. Otherwise the
        /// lookup shows NullText, which is empty. dtDespesas must have the columns mdesp_id and
        /// mdesp_desc.
        /// </summary>
        public void Carregar(List<Item_Conferencia_Importacao> itens, System.Data.DataTable dtDespesas)
        {
            _itens = itens;

            // Opção "Não importar" no topo do repositório, para o operador descartar
            // uma linha que não deve virar lançamento contábil.
            System.Data.DataTable dtRepositorio = dtDespesas.Copy();
            // The "do not import" row is inserted into a copy, so the caller's table is never
            // changed.
            System.Data.DataRow opcao_nao_importar = dtRepositorio.NewRow();
            opcao_nao_importar["mdesp_id"] = MDESP_ID_NAO_IMPORTAR;
            opcao_nao_importar["mdesp_desc"] = "— Não importar este item —";
            dtRepositorio.Rows.InsertAt(opcao_nao_importar, 0);

            repositoryItemLookUpEdit_Despesa.DataSource = dtRepositorio;
            repositoryItemLookUpEdit_Despesa.ValueMember = "mdesp_id";
            repositoryItemLookUpEdit_Despesa.DisplayMember = "mdesp_desc";
            repositoryItemLookUpEdit_Despesa.NullText = string.Empty;
            repositoryItemLookUpEdit_Despesa.Columns.AddRange(new LookUpColumnInfo[]
            {
                new LookUpColumnInfo("mdesp_desc")
            });
            repositoryItemLookUpEdit_Despesa.ShowHeader = false;

            // The BindingList wraps the same list, so grid edits land in _itens, which Confirmar
            // reads.
            gridControl_Itens.DataSource = new BindingList<Item_Conferencia_Importacao>(_itens);
        }

        private void GridView_Itens_RowStyle(object sender, RowStyleEventArgs e)
        {
            // Negative handles are not data rows and have no item behind them.
            if (e.RowHandle < 0) return;
            Item_Conferencia_Importacao item = gridView_Itens.GetRow(e.RowHandle) as Item_Conferencia_Importacao;
            if (item != null && item.Mdesp_Id == MDESP_ID_NAO_ESCOLHIDO)
            {
                // Destaca as linhas que ainda precisam de despesa escolhida.
                e.Appearance.BackColor = System.Drawing.Color.LightGoldenrodYellow;
                e.Appearance.Options.UseBackColor = true;
            }
        }

        private void SimpleButton_Confirmar_Click(object sender, EventArgs e)
        {
            Confirmar();
        }

        private void SimpleButton_Cancelar_Click(object sender, EventArgs e)
        {
            Cancelar();
        }

        private void Confirmar()
        {
            // The open editor's value is pushed into the row first. Without this, the last cell
            // changed before clicking Confirmar would still count as its old value.
            gridView_Itens.PostEditor();
            gridView_Itens.CloseEditor();
            gridView_Itens.UpdateCurrentRow();

            List<Item_Conferencia_Importacao> sem_escolha = _itens.FindAll(
                i => i.Mdesp_Id == MDESP_ID_NAO_ESCOLHIDO);

            // Any unchosen row aborts the whole confirmation. Resultado stays unset and the form
            // stays open.
            if (sem_escolha.Count > 0)
            {
                XtraMessageBox.Show(
                    string.Format(
                        "Existem {0} item(ns) sem despesa selecionada (destacados em amarelo).\n\n" +
                        "Escolha a despesa correspondente, ou \"— Não importar este item —\", " +
                        "para cada linha antes de confirmar.",
                        sem_escolha.Count),
                    "Atenção",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
                return;
            }

            // Resultado is built only here, so after Cancelar it stays null. With every row
            // discarded, it is an empty list that still returns OK.
            Resultado = new List<Resultado_Item_Importacao>();
            foreach (Item_Conferencia_Importacao item in _itens)
            {
                if (item.Mdesp_Id == MDESP_ID_NAO_IMPORTAR)
                {
                    continue; // linha descartada de propósito, não vira lançamento
                }
                Resultado.Add(new Resultado_Item_Importacao
                {
                    Mdesp_Id = item.Mdesp_Id,
                    Valor = item.Valor,
                    Descricao_Original = item.Descricao_Original,
                    Precisa_Gravar_Apelido = item.Mdesp_Id != item.Mdesp_Id_Sugestao_Original
                });
            }

            // OK is the only signal that Resultado is complete. Cancelar returns Cancel.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void Cancelar()
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
