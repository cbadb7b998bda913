/*
 * A dialog for choosing databases to add to the queue. The constructor receives the entries
 * already queued, loads every base through clsUpdater.Ler_Bases, and hides those whose name,
 * server and database match a queued entry, ignoring case. A choice is confirmed by
 * double-clicking or pressing Enter on one row, or through the confirm action using the checked
 * rows or the focused row. The choice is left in Escolhidas with DialogResult set to OK.
 */
using BriveVan.Componentes.Extensoes;
using BriveVan.Global;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Util;

namespace ValroZa.Updater
{
    public class frmUpdater_Fila_Escolher : XtraForm
    {
        private DevExpress.XtraGrid.GridControl gridControl_Bases;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Bases;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Nome;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Servidor;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Banco;

        /// <summary>
        /// Stays empty unless a choice is confirmed, so callers should read it only after
        /// DialogResult.OK.
        /// </summary>
        internal List<clsUpdater_Fila_Linha> Escolhidas { get; private set; } = new List<clsUpdater_Fila_Linha>();

        private IContainer components = null;

        internal frmUpdater_Fila_Escolher(IEnumerable<clsUpdater_Fila_Linha> listNa_Fila)
        {
            InitializeComponent();

            Inicializar_Componentes(listNa_Fila);

            gridView_Bases.DoubleClick += (s, e) =>
            {
                // Hit-tests the current mouse position in grid coordinates. Only data cells of the
                // three text columns pick a row, so double-clicks on the selection checkbox,
                // headers or empty space do nothing.
                GridHitInfo hit = gridView_Bases.CalcHitInfo(gridControl_Bases.PointToClient(MousePosition));
                if (hit.InRowCell && (hit.Column == gridColumn_Nome || hit.Column == gridColumn_Servidor || hit.Column == gridColumn_Banco))
                {
                    Escolher(gridView_Bases.GetRow(hit.RowHandle) as clsUpdater_Fila_Linha);
                }
            };

            gridView_Bases.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // Marked handled so the grid does not also apply its own Enter behaviour after
                    // the dialog closes.
                    e.Handled = true;
                    Escolher(gridView_Bases.GetFocusedRow() as clsUpdater_Fila_Linha);
                }
            };

            Shown += (s, e) =>
            {
                // BeginInvoke delays opening the find panel until the Shown handling has finished.
                BeginInvoke(new Action(() => gridView_Bases.ShowFindPanel()));
            };
        }

        private void Inicializar_Componentes(IEnumerable<clsUpdater_Fila_Linha> listNa_Fila)
        {
            // Read-only grid with checkbox multi-selection and a search panel, which Selecionar
            // and the Shown handler rely on.
            var c = new ExtGridView.GridView_Atributos
            {
                Editavel = DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Checkbox_Selecao = true,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = true,
                Permitir_Filtrar_Coluna = true,
            };

            ExtGridView.CALTARIX_Ajustar_UI(gridView_Bases, c);

            // The comparer ignores case, so "SRV01" and "srv01" count as the same server when
            // filtering.
            HashSet<string> listChaves = new HashSet<string>(listNa_Fila.Select(x => Chave(x)), StringComparer.OrdinalIgnoreCase);
            gridControl_Bases.DataSource = clsUpdater
                .Ler_Bases()
                .Select(x => new clsUpdater_Fila_Linha(x))
                .Where(x => !listChaves.Contains(Chave(x)))
                .ToList();

            // Selecionar is passed to this helper together with the OK_Cancelar setting.
            ExtXtraForm.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(this, ExtXtraForm.eTP_Conf.OK_Cancelar, Selecionar, true);
        }

        private static string Chave(clsUpdater_Fila_Linha objLinha)
        {
            return objLinha.Nome + "|" + objLinha.Servidor + "|" + objLinha.Banco;
        }

        private void Selecionar()
        {
            // Negative handles, such as group rows, are dropped, and rows that are not
            // clsUpdater_Fila_Linha are skipped.
            List<clsUpdater_Fila_Linha> listEscolhidas = gridView_Bases.GetSelectedRows()
                .Where(x => x >= 0)
                .Select(x => gridView_Bases.GetRow(x) as clsUpdater_Fila_Linha)
                .Where(x => x != null)
                .ToList();

            // With nothing checked, the focused row is used so a single highlighted row is enough.
            if (listEscolhidas.Count == 0 && gridView_Bases.GetFocusedRow() is clsUpdater_Fila_Linha objAtual)
            {
                listEscolhidas.Add(objAtual);
            }

            if (listEscolhidas.Count == 0)
            {
                Mensagem.Exibir_Aviso("Nenhuma base escolhida.\n\nMarque as bases na grade ou dê duplo clique numa delas.", this);
            }
            else
            {
                Concluir(listEscolhidas);
            }
        }

        private void Escolher(clsUpdater_Fila_Linha objLinha)
        {
            if (objLinha != null)
                Concluir(new List<clsUpdater_Fila_Linha> { objLinha });
        }

        private void Concluir(List<clsUpdater_Fila_Linha> listEscolhidas)
        {
            // The list and the result are set before Close, so the code that called ShowDialog
            // sees both.
            Escolhidas = listEscolhidas;
            DialogResult = DialogResult.OK;
            Close();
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
            gridControl_Bases = new DevExpress.XtraGrid.GridControl();
            gridView_Bases = new DevExpress.XtraGrid.Views.Grid.GridView();
            gridColumn_Nome = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Servidor = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Banco = new DevExpress.XtraGrid.Columns.GridColumn();
            ((ISupportInitialize)gridControl_Bases).BeginInit();
            ((ISupportInitialize)gridView_Bases).BeginInit();
            SuspendLayout();
            // 
            // gridControl_Bases
            // 
            gridControl_Bases.Dock = DockStyle.Fill;
            gridControl_Bases.Location = new Point(0, 0);
            gridControl_Bases.MainView = gridView_Bases;
            gridControl_Bases.Name = "gridControl_Bases";
            gridControl_Bases.Size = new Size(720, 460);
            gridControl_Bases.TabIndex = 0;
            gridControl_Bases.ViewCollection.AddRange(new BaseView[] { gridView_Bases });
            // 
            // gridView_Bases
            // 
            gridView_Bases.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { gridColumn_Nome, gridColumn_Servidor, gridColumn_Banco });
            gridView_Bases.GridControl = gridControl_Bases;
            gridView_Bases.Name = "gridView_Bases";
            gridView_Bases.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn_Nome
            // 
            gridColumn_Nome.Caption = "Nome";
            gridColumn_Nome.FieldName = "Nome";
            gridColumn_Nome.Name = "gridColumn_Nome";
            gridColumn_Nome.Visible = true;
            gridColumn_Nome.VisibleIndex = 0;
            gridColumn_Nome.Width = 260;
            // 
            // gridColumn_Servidor
            // 
            gridColumn_Servidor.Caption = "Servidor";
            gridColumn_Servidor.FieldName = "Servidor";
            gridColumn_Servidor.Name = "gridColumn_Servidor";
            gridColumn_Servidor.Visible = true;
            gridColumn_Servidor.VisibleIndex = 1;
            gridColumn_Servidor.Width = 220;
            // 
            // gridColumn_Banco
            // 
            gridColumn_Banco.Caption = "Banco";
            gridColumn_Banco.FieldName = "Banco";
            gridColumn_Banco.Name = "gridColumn_Banco";
            gridColumn_Banco.Visible = true;
            gridColumn_Banco.VisibleIndex = 2;
            gridColumn_Banco.Width = 200;
            // 
            // frmUpdater_Fila_Escolher
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(720, 460);
            Controls.Add(gridControl_Bases);
            MinimizeBox = false;
            Name = "frmUpdater_Fila_Escolher";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Adicionar Bases à Fila";
            ((ISupportInitialize)gridControl_Bases).EndInit();
            ((ISupportInitialize)gridView_Bases).EndInit();
            ResumeLayout(false);
        }
    }
}
