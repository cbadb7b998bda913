/*
 * Shows SQL run errors in a grid and reports the line of any error the user double-clicks. The
 * grid is bound once, at construction, to the myErros list. CALTARIX_Carregar and CALTARIX_Limpar
 * change that same list in place and then refresh the grid, so the binding never has to be
 * replaced. The double-click handler reads the focused row back as an SQLRun_Erros and raises
 * CALTARIX_Ir_Para_Linha with its Linha.
 */
#region Using directives
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using BriveVan.Componentes.Extensoes;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using static BriveVan.Componentes.SQL_Editor.SQLRun;
#endregion

namespace BriveVan.Componentes.SQL_Editor
{
    /// <summary>
    /// Classe que controla a exibição da saída de Errors.
    /// </summary>
    [ToolboxItem(false)]
    public partial class uscSQL_Editor_Query_Result_Erros : UserControl
    {
        #region Eventos
        /// <summary>
        /// Evento que indica que foi invocado o comando ir para uma determinada linha.
        /// </summary>
        public event EventHandler<int> CALTARIX_Ir_Para_Linha;
        #endregion

        #region Campos
        /// <summary>
        /// This exact instance becomes the grid's DataSource. Keep it as the same object, because
        /// assigning a new list to the field would leave the grid showing the old one.
        /// </summary>
        private List<SQLRun_Erros> myErros = new List<SQLRun_Erros>();
        #endregion

        #region Constructor
        /// <summary>
        /// Construtor da classe uscSQL_Editor_Query_Result_Errors.cs
        /// </summary>
        public uscSQL_Editor_Query_Result_Erros()
        {
            InitializeComponent();

            Inicializar_Componentes();

            gridView_Erros.DoubleClick += (s, e) =>
            {
                SQLRun_Erros dr = gridView_Erros.GetRow(gridView_Erros.FocusedRowHandle) as SQLRun_Erros;
                // The cast gives null when no row is focused or the row is not an SQLRun_Erros,
                // and then no event is raised.
                if (dr != null)
                {
                    CALTARIX_Ir_Para_Linha?.Invoke(this, dr.Linha);
                }
            };
        }
        #endregion

        #region Métodos
        private void Inicializar_Componentes()
        {
            ExtGridView.GridView_Atributos myAtributo = new ExtGridView.GridView_Atributos()
            {
                Editavel = DefaultBoolean.True,
                Quebrar_Linha_Header = DefaultBoolean.True,
                Quebrar_Linha_Row = true,
                Exibir_Auto_Filtro = DefaultBoolean.True,
                Exibir_Indicador_Registro = DefaultBoolean.True,
                Exibir_Linhas_Horizontais = DefaultBoolean.False,
                Exibir_Linhas_Verticais = DefaultBoolean.True,
                Exibir_Linhas_Zebradas = DefaultBoolean.True,
                Exibir_Rodape = DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DefaultBoolean.True,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = false
            };
            ExtGridView.CALTARIX_Ajustar_UI(gridView_Erros, myAtributo);

            gridView_Erros.Appearance.Row.ForeColor = Color.Red;
            // Without UseForeColor set to true, the red ForeColor above is ignored, so every row
            // would keep the default text colour.
            gridView_Erros.Appearance.Row.Options.UseForeColor = true;
            gridControl_Erros.DataSource = myErros;
		}

        /// <summary>
        /// Limpa o grid.
        /// </summary>
        public void CALTARIX_Limpar()
        {
            myErros.Clear();
            // A plain List raises no change notifications, so the grid only reflects Clear or
            // AddRange after this refresh.
            gridControl_Erros.RefreshDataSource();
        }

        /// <summary>
        /// Replaces the shown errors rather than appending to them. A null argument makes AddRange
        /// throw after the old errors are already cleared.
        /// </summary>
        public void CALTARIX_Carregar(List<SQLRun_Erros> erros)
        {
            myErros.Clear();
            myErros.AddRange(erros);
            gridControl_Erros.RefreshDataSource();
        }

        #endregion
    }
}
