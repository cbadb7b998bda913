/*
 * Shows the progress and per-step log of a batch job in a topmost window. The constructor sets the
 * title and the progress maximum. Each call to Incrementar adds a timestamped row to a grid, shown
 * newest first, and can advance the bar. Concluir then swaps the working icon for the finished
 * one, hides the progress bar and its label, and enables the button returned by
 * CALTARIX_Pegar_Botao_Desistencia, which stays disabled until then.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using BriveVan.Componentes.Extensoes;

namespace BriveVan._Util
{
    public partial class frmBatch_Work : XtraForm
    {
        /// <summary>
        /// These numeric values match the strings in GridCol_Situacao_Enum that the grid's colour
        /// rules test (0 green, 1 yellow, 2 red).
        /// </summary>
        public enum eSit { OK = 0, Warning = 1, Erro = 2 }
        /// <summary>
        /// Property names must equal the grid columns' FieldName values. GridCol_Data has no column
        /// and is only the sort key.
        /// </summary>
        private class WorkItem
        {
            public DateTime GridCol_Data { get; set; } = DateTime.MinValue;
            public String GridCol_Situacao_Enum { get; set; } = "0";
            public String GridCol_Situacao { get; set; } = String.Empty;
            public String GridCol_Descricao { get; set; } = String.Empty;
        }
        /// <summary>
        /// Keeps rows in insertion order. The grid is bound to sorted copies of this list, never
        /// re-sorted in place.
        /// </summary>
        private List<WorkItem> myItens = new List<WorkItem>();
        private String myTexto_Base_Progresso;
        public frmBatch_Work(Int32 iMaximo, String Titulo)
        {
            InitializeComponent();

            this.simpleLabelItem_Titulo.Text = Titulo;

            this.progressBarControl.Properties.Maximum = iMaximo;
            // The designer text holds the {0}/{1} placeholders. It must be saved before the next
            // line overwrites the label, or later formatting in Incrementar would have nothing to
            // fill.
            myTexto_Base_Progresso = this.simpleLabelItem_Progresso.Text;
            // With iMaximo 10, the label reads "1 de 10" while the bar is still at 0.
            this.simpleLabelItem_Progresso.Text = String.Format(myTexto_Base_Progresso, 1, iMaximo);
            Inicializar_Componentes();
            this.Load += new EventHandler((s, e) => Application.DoEvents()); // Força o Refresh após a construção dos Componentes

        }
        private void Inicializar_Componentes()
        {
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_1_Imagem_16(false);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.TopMost = true;
            this.FormBorderStyle = FormBorderStyle.SizableToolWindow;
            ExtXtraForm.CALTARIX_Pegar_Botao_Desistencia(this).Enabled = false;

            this.layoutControlItem_Icone_Working.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            this.layoutControlItem_Icone_Concluido.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

            ExtGridView.GridView_Atributos myAtributos = new ExtGridView.GridView_Atributos()
            {
                Editavel = DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Row = true,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = false,
                Exibir_Painel_Busca = false,
                Permitir_Filtrar_Coluna = true,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True
            };

            // Executa
            ExtGridView.CALTARIX_Ajustar_UI(this.gridView_Itens, myAtributos);

            // This first binding is replaced by a sorted copy on the first Incrementar call.
            this.gridControl_Itens.DataSource = this.myItens;

            this.progressBarControl.Properties.PercentView = true;
            this.progressBarControl.Properties.Minimum = 0;
            this.progressBarControl.EditValue = 0;
        }
        public void Incrementar(Boolean IncrementarProgressBar = true)
        {
            Incrementar(eSit.OK, String.Empty, IncrementarProgressBar);
        }
        /// <summary>
        /// Values outside the three eSit cases leave the row with enum "0" and an empty situation
        /// text.
        /// </summary>
        public void Incrementar(eSit Situacao_Anterior, String Descricao_Anterior, Boolean IncrementarProgressBar = true)
        {

            WorkItem oGridCol = new WorkItem();
            oGridCol.GridCol_Data = DateTime.Now;
            if (Situacao_Anterior == eSit.OK)
            {
                oGridCol.GridCol_Situacao = "SUCESSO";
                oGridCol.GridCol_Situacao_Enum = "0";
            }
            else if (Situacao_Anterior == eSit.Warning)
            {
                oGridCol.GridCol_Situacao = "ALERTA";
                oGridCol.GridCol_Situacao_Enum = "1";
            }
            else if (Situacao_Anterior == eSit.Erro)
            {
                oGridCol.GridCol_Situacao = "ERRO";
                oGridCol.GridCol_Situacao_Enum = "2";
            }

            oGridCol.GridCol_Descricao = Descricao_Anterior;
            myItens.Add(oGridCol);
            // Rows are sorted by time, newest first. OrderByDescending is stable, so rows with
            // equal timestamps keep the order they were added.
            var oItens_Ordenados = myItens.OrderByDescending(x => x.GridCol_Data).ToList();
            this.gridControl_Itens.DataSource = oItens_Ordenados;
            this.gridControl_Itens.RefreshDataSource();
            // Update repaints at once, so the grid and bar show progress even when the caller is
            // busy on the UI thread between calls.
            this.gridControl_Itens.Update();
            // When false, a row is logged but the counter and label number stay the same.
            if (IncrementarProgressBar)
                this.progressBarControl.Increment(1);
            this.progressBarControl.Update();
            // The label shows the bar's current value. For example, after three counted calls with
            // maximum 10 it reads "3 de 10".
            this.simpleLabelItem_Progresso.Text = String.Format(myTexto_Base_Progresso, Convert.ToInt32(progressBarControl.EditValue), progressBarControl.Properties.Maximum);
        }
        public void Concluir(String Titulo)
        {

            this.simpleLabelItem_Titulo.Text = Titulo;
            this.layoutControlItem_Icone_Working.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            this.layoutControlItem_Icone_Concluido.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            this.layoutControlItem_Progresso.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            this.simpleLabelItem_Progresso.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // Enabled only here, so the window can be closed through this button only after the
            // batch finishes.
            ExtXtraForm.CALTARIX_Pegar_Botao_Desistencia(this).Enabled = true;
        }
    }
}
