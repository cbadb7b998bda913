/*
 * Shows SQLRun_Erros rows in a grid with red text, bound once to a private list. A double-click on
 * a row becomes a CALTARIX_Ir_Para_Linha event that carries that row's Linha. Loading and clearing
 * change that list in place and then refresh the grid.
 */
using BriveVan.Componentes.Extensoes;
using SQLRun;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace BriveVan.Componentes.SQL_Editor
{
    [ToolboxItem(false)]
    public partial class uscSQL_Editor_Query_Result_Erros : UserControl
    {
        #region Métodos - Construtores
        public uscSQL_Editor_Query_Result_Erros()
        {
            InitializeComponent();
            Inicializar_Componentes();

            // The type pattern rejects null and any row that is not an error, so nothing is raised
            // unless an error row is focused.
            gridView_Erros.DoubleClick += (s, e) => { if (gridView_Erros.GetRow(gridView_Erros.FocusedRowHandle) is SQLRun_Erros erro) CALTARIX_Ir_Para_Linha?.Invoke(this, erro.Linha); };
        }
        #endregion

        #region Métodos - Privados
        private void Inicializar_Componentes()
        {
            var atributos = new ExtGridView.GridView_Atributos()
            {
                Editavel = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Row = true,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = false
            };

            gridView_Erros.CALTARIX_Ajustar_UI(atributos);

            gridView_Erros.Appearance.Row.ForeColor = System.Drawing.Color.Red;
            // DevExpress applies ForeColor only when UseForeColor is true.
            gridView_Erros.Appearance.Row.Options.UseForeColor = true;

            // The grid keeps this same list instance. Later changes must therefore go through
            // myErros followed by RefreshDataSource, since List<T> raises no change notifications.
            gridControl_Erros.DataSource = myErros;
        }
        #endregion

        #region Métodos - Públicos
        public void CALTARIX_Limpar()
        {
            myErros.Clear();
            gridControl_Erros.RefreshDataSource();
        }

        public void CALTARIX_Carregar(List<SQLRun_Erros> erros)
        {
            myErros.Clear();
            // The rows are copied into myErros, not kept as the caller's list. A null argument
            // makes AddRange throw ArgumentNullException after the clear and before the refresh.
            myErros.AddRange(erros);
            gridControl_Erros.RefreshDataSource();
        }

        public event EventHandler<int> CALTARIX_Ir_Para_Linha;
        #endregion
        #region Variáveis Locais
        List<SQLRun_Erros> myErros = new List<SQLRun_Erros>();
        #endregion
    }
}
