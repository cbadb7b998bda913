/*
 * Keeps a list of executed commands and shows it in a read-only grid built in code.
 * CALTARIX_Adicionar touches only the list, so callers add entries and then call
 * CALTARIX_Atualizar to rebind the grid. CALTARIX_Limpar empties the list and refreshes at once.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace BriveVan.Componentes.SQL_Editor
{
    /// <summary>The "Execução" output of a query: one line per command run, with its time, whether it ran and what the server said.</summary>
    public class uscSQL_Editor_Query_Result_Execucao : UserControl
    {
        /// <summary>One command of the run.</summary>
        public class clsExecucao
        {
            public DateTime Hora { get; set; }
            public bool Sucesso { get; set; }
            public string Script { get; set; }
            public string Mensagem { get; set; }
        }

        /// <summary>
        /// Entries stay in insertion order. The grid only ever shows a copy of this list, never the
        /// list itself.
        /// </summary>
        private readonly List<clsExecucao> myExecucoes = new List<clsExecucao>();
        private readonly GridControl gridControl_Execucao = new GridControl { Dock = DockStyle.Fill, Name = "gridControl_Execucao" };

        public uscSQL_Editor_Query_Result_Execucao()
        {
            GridView gridView_Execucao = new GridView(gridControl_Execucao);
            gridControl_Execucao.MainView = gridView_Execucao;
            gridView_Execucao.OptionsBehavior.Editable = false;
            // Each field name matches a clsExecucao property, which is how the bound array fills
            // the columns.
            gridView_Execucao.Columns.AddVisible("Hora", "Hora");
            gridView_Execucao.Columns.AddVisible("Sucesso", "Sucesso");
            gridView_Execucao.Columns.AddVisible("Script", "Script");
            gridView_Execucao.Columns.AddVisible("Mensagem", "Mensagem");
            Controls.Add(gridControl_Execucao);
        }

        public void CALTARIX_Limpar()
        {
            myExecucoes.Clear();
            CALTARIX_Atualizar();
        }

        /// <summary>Keeps a command of the run; CALTARIX_Atualizar shows what was kept.</summary>
        public void CALTARIX_Adicionar(string sScript, string sMensagem, bool bSucesso)
        {
            myExecucoes.Add(new clsExecucao { Hora = DateTime.Now, Sucesso = bSucesso, Script = sScript, Mensagem = sMensagem });
        }

        public void CALTARIX_Atualizar()
        {
            gridControl_Execucao.DataSource = null;
            // ToArray hands the grid a snapshot, so entries added later stay off screen until the
            // next call.
            gridControl_Execucao.DataSource = myExecucoes.ToArray();
        }
    }
}
