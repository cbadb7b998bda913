/*
 * Lets the user pick a SPED table from a combo box, shows its rows in a grid and adds new rows to
 * it. Load attaches the event handlers and fills the combo. Choosing an item stores its
 * four-character code in myTabela and reloads the grid. The Novo button asks for a text value,
 * builds an INSERT with SQLEdit, runs it through Executar_SQL and reloads the grid. myTabela is
 * the state that ties these steps together.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace BriveVan.Fiscal
{
    public partial class frmTabelas_SPED : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        /// <summary>
        /// Code of the selected table, for example "0450". It stays empty until an item is chosen,
        /// and both Novo and Carregar_Tabela depend on it.
        /// </summary>
        private string myTabela = String.Empty;

        public frmTabelas_SPED()
        {
            InitializeComponent();
        }

        private void frmTabelas_SPED_Load(object sender, EventArgs e)
        {
            this.barButtonItem_Novo.ItemClick += BarButtonItem_Novo_ItemClick;
            this.comboBoxEdit_Tabela.SelectedIndexChanged += comboBoxEdit_Tabela_SelectedIndexChanged;
            this.gridView_Consulta.ShowingEditor += gridView_Consulta_ShowingEditor;
            Inicializar_Componentes();
        }

        private void BarButtonItem_Novo_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Stops an insert from being attempted before any table has been chosen.
            if (String.IsNullOrWhiteSpace(myTabela))
            {
                Util.Mensagem.Exibir_Aviso("Selecione uma tabela primeiro.", this);
            }
            else
                Novo();
        }

        /// <summary>
        /// Cancels editing for every column whose field name is not in colunasEditaveis. The check
        /// uses ToUpper on both sides, so a field named "alocar" or "ALOCAR" still matches
        /// "Alocar". Other cells stay read-only even though Inicializar_Componentes marks the grid
        /// as editable.
        /// </summary>
        private void gridView_Consulta_ShowingEditor(object sender, CancelEventArgs e)
        {
            GridView myGridView_Vendas = (GridView)sender;
            string[] colunasEditaveis = { "Alocar" };
            bool editavel = false;
            foreach (string coluna in colunasEditaveis)
            {
                if (coluna.ToUpper() == myGridView_Vendas.FocusedColumn.FieldName.ToUpper())
                {
                    editavel = true;
                }
            }
            if (!editavel) e.Cancel = true;
        }

        private void comboBoxEdit_Tabela_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Takes the four leftmost characters of the item text, so "0450 - TABELA ..." gives
            // "0450".
            myTabela = CALTARIX.Funcoes.Texto.Pegar_Esquerda(comboBoxEdit_Tabela.Text, 4);
            Carregar_Tabela();
        }

        private void Inicializar_Componentes()
        {
            this.ribbon_Principal.Images = CALTARIX.Winforms.Util.Criar_ImageCollection_16();
            this.ribbon_Principal.LargeImages = CALTARIX.Winforms.Util.Criar_ImageCollection_32();

            CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Botao_Fechar(this.ribbon_Principal.Pages[0]);

            // These indices point into the 32-pixel image collection assigned just above.
            this.barButtonItem_Novo.LargeImageIndex = 3;
            this.barButtonItem_Excluir.LargeImageIndex = 7;

            BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Ajustar_UI(this.gridView_Consulta, new BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos
            {
                Editavel = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true
            });

            // Each item must begin with its four-character table code, because the selection
            // handler reads only that prefix.
            this.comboBoxEdit_Tabela.Properties.Items.AddRange(new string[] { "0450 - TABELA DE INFORMAÇÃO COMPLEMENTAR DO DOCUMENTO FISCAL" });
        }

        private void Carregar_Tabela()
        {
            // Leaves the grid untouched while no table is selected.
            if (String.IsNullOrWhiteSpace(myTabela)) return;

            BriveVan.Objetos.Consultas.clsFiscal pFiscal = new BriveVan.Objetos.Consultas.clsFiscal(Util.Sessao.Sessao_Atual, Util.Logon.String_Conexao);

            // Only "0450" has a loader. Any other code keeps the grid's previous data source and
            // only refits its columns.
            if (myTabela == "0450")
            {
                gridControl_Consulta.DataSource = pFiscal.Pegar_Informacao_Complementar_Documento_Fiscal().Tables[0];
                this.gridView_Consulta.Columns[0].Caption = "ID";
                this.gridView_Consulta.Columns[0].Tag = pFiscal.Pegar_Informacao_Complementar_Documento_Fiscal().Tables[0];
            }

            // Resizes each column to fit its content after the data is bound.
            foreach (DevExpress.XtraGrid.Columns.GridColumn myColuna in this.gridView_Consulta.Columns)
            {
                myColuna.BestFit();
            }
        }

        private void Novo()
        {
            if (myTabela == "0450")
            {
                string myValor = String.Empty;
                // Opens a text prompt titled with the combo text, and the entered value comes back
                // through myValor. Empty or whitespace input skips the insert.
                caltarixFormularios.CALTARIX_Exibir_Janela_TextEdit(comboBoxEdit_Tabela.Text, comboBoxEdit_Tabela.Text, true, ref myValor, false);
                if (!String.IsNullOrWhiteSpace(myValor))
                {
                    CALTARIX.SQLEdit pSQL = new CALTARIX.SQLEdit();
                    pSQL.AddNew("Informacao_Complementar_Documento_Fiscal", CALTARIX.SQLEdit.eType.INSERT);
                    // The new code is computed inside the INSERT as the highest existing code plus
                    // one. When the table is empty, ISNULL turns the missing maximum into 0, so
                    // the first row gets 1.
                    pSQL.Fd("infdf_codigo", "(SELECT ISNULL(MAX(infdf_codigo),0)+1 FROM Informacao_Complementar_Documento_Fiscal)", CALTARIX.SQLEdit.eSQLEdit_DataType.INT);
                    pSQL.Fd("infdf_descricao", myValor, CALTARIX.SQLEdit.eSQLEdit_DataType.STRING);
                    pSQL.CreateSQL();
                    this.Executar_SQL(pSQL.SQL);
                    // Reloads the table so the inserted row shows in the grid.
                    this.Carregar_Tabela();
                }
            }
        }

        /// <summary>
        /// Runs one statement on a new connection and closes it in finally. Errors from the
        /// constructor or from execution go to Util.Erros.Processar_Erro and do not propagate, so
        /// Novo reloads the grid either way.
        /// </summary>
        private void Executar_SQL(String sSQL)
        {
            try
            {
                CALTARIX.ConexaoSqlClient pConeect = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                try
                {
                    pConeect.Executar_Sql(sSQL);
                }
                catch (Exception Ex)
                {
                    Util.Erros.Processar_Erro(Ex, null);
                }
                finally
                {
                    pConeect.Fechar();
                }
            }
            catch (Exception Ex)
            {
                Util.Erros.Processar_Erro(Ex, null);
            }
        }
    }
}
