/*
 * A dialog that lets the user tick any number of companies, each backed by a clsDatabase, in a
 * DevExpress grid. Carregar turns the given databases into Empresa_Selecao rows, pre-ticks them by
 * name and binds the list to the grid. The user edits the check column, and Confirmar commits any
 * pending edit before closing with OK. Empresas_Selecionadas then maps the ticked rows back to
 * their clsDatabase objects.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using BriveVan.Global;
using BriveVan.Componentes.Extensoes;

namespace BriveVan.Componentes.CALTARIXFormularios.Genericos
{
    public partial class frmGenerico_Selecao_Empresas : DevExpress.XtraEditors.XtraForm
    {
        // ─── Lista local para controlar checkboxes ────────────────────────────
        public class Empresa_Selecao
        {
            /// <summary>
            /// Its name matches the check column's FieldName; that column is the only one passed to
            /// the editable-fields helper.
            /// </summary>
            public bool   GridCol_Marcado { get; set; }
            public string GridCol_Nome    { get; set; }
            public string GridCol_Servidor { get; set; }
            public string GridCol_Banco   { get; set; }
            /// <summary>
            /// Keeps the source object so a ticked row can be returned as the original clsDatabase.
            /// </summary>
            public clsDatabase Database   { get; set; }
        }

        /// <summary>
        /// Replaced on every Carregar call and used as the grid's DataSource, so edits in the grid
        /// land directly in these objects.
        /// </summary>
        private List<Empresa_Selecao> myEmpresas = new List<Empresa_Selecao>();

        // Propriedade pública: retorna os clsDatabase marcados
        public List<clsDatabase> Empresas_Selecionadas
        {
            // Recomputed on each read, in load order; with nothing ticked it returns an empty
            // list.
            get { return myEmpresas.Where(e => e.GridCol_Marcado).Select(e => e.Database).ToList(); }
        }

        #region [ Construtores ]

        public frmGenerico_Selecao_Empresas()
        {
            InitializeComponent();
            Inicializar_Componentes();
        }

        #endregion

        #region [ Metodos ]

        private void Inicializar_Componentes()
        {
            // Hands Confirmar to the shared button setup helper so confirming runs it.
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(
                ExtXtraForm.eTP_Conf.Selecionar, Confirmar, false);

            // Grid is editable and shows a search panel, but has no auto-filter row, footer, group
            // panel or row indicator.
            var attr = new ExtGridView.GridView_Atributos
            {
                Editavel                    = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Header        = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Row           = false,
                Exibir_Auto_Filtro          = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Indicador_Registro   = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Horizontais   = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Verticais     = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Zebradas      = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Rodape               = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Painel_Agrupamento   = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Checkbox_Selecao     = false,
                Exibir_Foco_Na_Selecao      = false,
                Exibir_Painel_Busca         = true
            };
            ExtGridView.CALTARIX_Ajustar_UI(this.gridView_Empresas, attr);
            ExtGridView.CALTARIX_Definir_Campos_Editaveis(this.gridView_Empresas, "GridCol_Marcado");
        }

        /// <summary>
        /// Carrega as empresas no grid.
        /// sInstrucoes                → texto exibido na label de instrução.
        /// empresas                   → lista de clsDatabase a exibir.
        /// nomes_pre_marcados         → nomes das empresas que devem vir já marcadas (pode ser null).
        /// </summary>
        public void Carregar(
            string sInstrucoes,
            List<clsDatabase> empresas,
            List<string> nomes_pre_marcados)
        {
            this.labelControl_Instrucoes.Text = sInstrucoes;

            // A null name list is treated as empty, so no row starts ticked.
            List<string> marcados = nomes_pre_marcados ?? new List<string>();

            // Names are matched with List.Contains, an exact match: with names ["A"] and databases
            // A and B, only A starts ticked. A null database list yields an empty grid. Server and
            // database values are shown after passing through GlobalUtil.Logon.Descriptografar.
            myEmpresas = (empresas ?? new List<clsDatabase>())
                .Select(db => new Empresa_Selecao
                {
                    GridCol_Marcado  = marcados.Contains(db.Nome),
                    GridCol_Nome     = db.Nome,
                    GridCol_Servidor = GlobalUtil.Logon.Descriptografar(db.Servidor, db.Servidor),
                    GridCol_Banco    = GlobalUtil.Logon.Descriptografar(db.BancoDados, db.BancoDados),
                    Database         = db
                })
                .ToList();

            this.gridControl_Empresas.DataSource = myEmpresas;
            // Forces the grid to reread the newly assigned list.
            this.gridControl_Empresas.RefreshDataSource();
        }

        private void Confirmar()
        {
            // PostEditor pushes a checkbox still in edit mode into the row and UpdateCurrentRow
            // saves it; without this, the last click before confirming could be missing from
            // Empresas_Selecionadas.
            this.gridView_Empresas.PostEditor();
            this.gridView_Empresas.UpdateCurrentRow();
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        #endregion
    }
}
