/*
 * Lets the user choose which SQL batches of an import become items of a new package. Carregar
 * binds the grid to the Lotes table of a clsUpdater_Importacao and must run before the form is
 * shown, because the summary and every handler read myImportacao. Ticking a box posts the edit at
 * once, which raises CellValueChanged and refreshes the summary and the Importar button. Importar
 * gathers the ticked batch texts, sorted by batch number, into Lotes_Marcados, asks for
 * confirmation when any of them carries a warning, and then closes with OK.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using CALTARIX.Resources;
using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace ValroZa.Updater
{
    /// <summary>
    /// Lotes de SQL lidos de um arquivo, para marcar lote a lote.
    /// Marcar NÃO publica nada; cada lote marcado vira um item de um pacote novo, não publicado.
    /// </summary>
    public partial class frmUpdater_Importacao : DevExpress.XtraEditors.XtraForm
    {
        private clsUpdater_Importacao myImportacao;

        /// <summary>Textos dos lotes marcados na importação, na ordem dos lotes.</summary>
        internal List<string> Lotes_Marcados { get; private set; } = new List<string>();

        public frmUpdater_Importacao()
        {
            InitializeComponent();

            simpleButton_Importar.CALTARIX_Ajustar_Icone(Icones_16.Ok);
            simpleButton_Cancelar.CALTARIX_Ajustar_Icone(Icones_16.Cancelar);

            // Without PostEditor the tick stays in the editor until focus leaves the cell, so the
            // summary would lag one click behind.
            repositoryItemCheckEdit_Importar.EditValueChanged += (s, e) => gridView_Lotes.PostEditor();
            gridView_Lotes.CellValueChanged += (s, e) => Atualizar_Resumo();
            gridView_Lotes.DoubleClick += (s, e) => Ver_Lote();
            simpleButton_Importar.Click += (s, e) => Importar();
        }

        internal void Carregar(clsUpdater_Importacao objImportacao)
        {
            myImportacao = objImportacao;
            labelControl_Arquivo.Text = "Origem: " + objImportacao.Origem +
                "\n\nCada lote marcado vira um item de um pacote novo, não publicado, na ordem do texto. " +
                "Duplo clique numa linha mostra o lote inteiro.";

            gridControl_Lotes.DataSource = objImportacao.Lotes;
            Atualizar_Resumo();
        }

        private void Atualizar_Resumo()
        {
            var iMarcados = Marcados().Count();
            // Counts rows that are both ticked and have a non-empty Aviso; with 3 of 10 ticked and
            // one warned, the label reads "3 de 10 lote(s) marcado(s), 1 com aviso".
            var iComAviso = myImportacao.Lotes.AsEnumerable().Count(r => r.Field<bool>("Importar") && !string.IsNullOrEmpty(r.Field<string>("Aviso")));
            labelControl_Resumo.Text = string.Format("{0} de {1} lote(s) marcado(s)", iMarcados, myImportacao.Lotes.Rows.Count) +
                (iComAviso > 0 ? string.Format(", {0} com aviso", iComAviso) : string.Empty);
            simpleButton_Importar.Enabled = iMarcados > 0;
        }

        private IEnumerable<DataRow> Marcados()
        {
            // Sorting by Lote, not by table row order, gives the package items the order of the
            // batches in the source text.
            return myImportacao.Lotes.AsEnumerable().Where(r => r.Field<bool>("Importar")).OrderBy(r => r.Field<int>("Lote"));
        }

        private void Ver_Lote()
        {
            var objLinha = gridView_Lotes.GetFocusedDataRow();
            // A double-click on the check column is ignored, so toggling a box quickly does not
            // open the viewer.
            if (objLinha == null || gridView_Lotes.FocusedColumn == gridColumn_Importar) return;

            using (var frm = new frmUpdater_Script())
            {
                frm.Carregar_Texto(string.Format("Lote {0} - linha {1} de {2}", objLinha["Lote"], objLinha["Linha"], myImportacao.Nome), objLinha["Texto"].ToString());
                frm.ShowDialog(this);
            }
        }

        private void Importar()
        {
            gridView_Lotes.PostEditor();
            // Commits the focused row's pending edit so that the last tick counts when the table
            // is read.
            gridView_Lotes.UpdateCurrentRow();
            Lotes_Marcados = Marcados().Select(r => r.Field<string>("Texto")).ToList();
            if (Lotes_Marcados.Count == 0) return;

            var iComAviso = Marcados().Count(r => !string.IsNullOrEmpty(r.Field<string>("Aviso")));
            // If the user declines, the form stays open and can be changed and submitted again.
            if (iComAviso > 0 && Util.Mensagem.Exibir_Pergunta_Sim_Nao(
                    string.Format("{0} lote(s) marcado(s) têm caractere que o banco do pool da CALTARIX Sistemas não guarda e que vira \"?\".\n\nImportar assim mesmo? Dá para corrigir o item depois, antes de publicar.", iComAviso), this) != DialogResult.Yes)
                return;

            // Setting DialogResult closes the modal form; the caller then reads Lotes_Marcados.
            DialogResult = DialogResult.OK;
        }
    }
}
