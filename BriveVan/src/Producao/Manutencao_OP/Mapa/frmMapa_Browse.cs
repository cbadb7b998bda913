/*
 * Shows the positions of one production's unit map in a read-only grid with selection checkboxes
 * and returns the positions the user confirms. The constructor builds the grid, styles it, then
 * loads rows from a stored procedure. After loading, the rows already linked to a given schedule
 * are preselected and the column and title are adjusted. Pressing OK runs Selecionar, which
 * validates the count, copies the chosen rows into Posicoes_Selecionadas sorted by sequence and
 * closes with DialogResult.OK. Throughout, int.MinValue means "not informed".
 */
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using CALTARIX;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes;

// Selecao de posicoes do mapa de unidades de uma producao. Lista as posicoes
// (sp_OP_frmMapa_Browse_Carregar) e devolve as posicoes selecionadas,
// ordenadas pela sequencia.

namespace BriveVan.Producao.Manutencao_OP.Mapa
{
    public class frmMapa_Browse : DevExpress.XtraEditors.XtraForm
    {
        private int myPror_ID;

        private GridControl gridControl_Mapa;
        private GridView gridView_Mapa;
        private GridColumn gridColumn_Sequencia;
        private GridColumn gridColumn_Tag_01;
        private GridColumn gridColumn_Situacao;
        private GridColumn gridColumn_Pomap_ID;

        // Construtor resumido - apenas a producao de origem
        public frmMapa_Browse(int pror_id) : this(pror_id, int.MinValue, int.MinValue, false)
        { }

        // Posicoes escolhidas, preenchidas ao confirmar o browser
        public List<Posicao> Posicoes_Selecionadas { get; private set; } = new List<Posicao>();

        // Quando a programacao e informada, as posicoes que ja pertencem a ela
        // vem marcadas e a coluna Situacao e exibida. Com a quantidade exigida
        // informada, a selecao precisa ter exatamente essa quantidade.
        private int myProm_ID = int.MinValue;

        private int myQuantidade_Exigida = int.MinValue;

        private bool myIncluir_Programadas = false;

        private System.ComponentModel.IContainer components = null;

        public frmMapa_Browse(int pror_id, int prom_id, int quantidade_exigida, bool incluir_programadas = false)
        {
            myPror_ID = pror_id;
            myProm_ID = prom_id;
            myQuantidade_Exigida = quantidade_exigida;
            myIncluir_Programadas = incluir_programadas;

            // The order matters: the designer grid must exist before it is styled, and the rows
            // must be bound before Carregar can preselect them.
            InitializeComponent();
            Inicializar_Componentes();
            Carregar();
        }

        private void Inicializar_Componentes()
        {
            // Conf. 2 = OK | Cancelar
            ExtXtraForm.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(this,
                ExtXtraForm.eTP_Conf.Ok, Selecionar, false);

            ExtGridView.GridView_Atributos atributo = new ExtGridView.GridView_Atributos()
            {
                Editavel = DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Checkbox_Selecao = true,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = true,
                Permitir_Filtrar_Coluna = true
            };

            ExtGridView.CALTARIX_Ajustar_UI(this.gridView_Mapa, atributo);
        }

        private void Carregar()
        {
            ConexaoSqlClient fcn_sql = null;

            try
            {
                fcn_sql = new ConexaoSqlClient(Util.Logon.String_Conexao);

                Stored_Procedure sp = new Stored_Procedure("sp_OP_frmMapa_Browse_Carregar");
                sp.Adicionar_Parametro("@pomap_pror_id", SqlDbType.Int, myPror_ID);
                // pomap_prom_id so e enviado quando ha programacao informada
                if (myProm_ID != int.MinValue) sp.Adicionar_Parametro("@pomap_prom_id", SqlDbType.Int, myProm_ID);
                sp.Adicionar_Parametro("@incluir_programadas", SqlDbType.Bit, myIncluir_Programadas);

                // Runs the procedure; the first table of the returned DataSet becomes the grid
                // source.
                fcn_sql.Carregar_Stored_Procedure(sp);

                gridControl_Mapa.DataSource = sp.Retorno_DataSet.Tables[0];

                // Runs after binding because it reads cells from the newly loaded rows.
                Marcar_Posicoes_Da_Programacao();
                Exibir_Situacao();
            }
            catch (Exception ex)
            {
                // Any failure, in the connection, the procedure or the preselection, goes to the
                // shared error handler, so the form still opens, possibly with an empty grid.
                Componentes.CALTARIXErro.caltarixErro CALTARIX_Erro = new Componentes.CALTARIXErro.caltarixErro();
                CALTARIX_Erro.CALTARIX_Processar_Erro(ex, this);
            }
            finally
            {
                // Closes only a connection that was created and is still open; a failed
                // constructor leaves fcn_sql null.
                if (fcn_sql != null && fcn_sql.Estado_Conexao == ConnectionState.Open)
                    fcn_sql.Fechar();
            }
        }

        // Marca as posicoes que ja pertencem a programacao informada
        // (coluna Ja_Vinculada).
        private void Marcar_Posicoes_Da_Programacao()
        {
            // Clearing first runs even when no schedule is informed, so the grid never keeps an
            // earlier selection.
            gridView_Mapa.ClearSelection();

            if (myProm_ID == int.MinValue) return;

            // Walks row handles 0 to RowCount-1; a null or DBNull Ja_Vinculada counts as not
            // linked.
            for (int i = 0; i < gridView_Mapa.RowCount; i++)
            {
                object ja_vinculada = gridView_Mapa.GetRowCellValue(i, "Ja_Vinculada");

                if (ja_vinculada != null && ja_vinculada != DBNull.Value && Convert.ToBoolean(ja_vinculada))
                    gridView_Mapa.SelectRow(i);
            }
        }

        /// <summary>
        /// Situacao is visible in the designer, so this is what hides it when no schedule is
        /// informed.
        /// </summary>
        private void Exibir_Situacao()
        {
            // A coluna Situacao so aparece quando ha programacao informada
            gridColumn_Situacao.Visible = (myProm_ID != int.MinValue);

            if (myQuantidade_Exigida != int.MinValue)
                this.Text = string.Format("Mapa de Unidades - marque exatamente {0} posição(ões)", myQuantidade_Exigida);
        }

        private void Selecionar()
        {
            List<int> handles = ExtGridView.CALTARIX_Pegar_RowHandles(this.gridView_Mapa, true);

            // With nothing marked, the user is warned and the dialog stays open.
            if (handles.Count <= 0)
            {
                Util.Mensagem.Exibir_Aviso("Nenhuma posição do mapa foi selecionada.", this);
                return;
            }

            // A selecao so fecha quando bate com a quantidade exigida
            if (myQuantidade_Exigida != int.MinValue && handles.Count != myQuantidade_Exigida)
            {
                // Example: 3 required and 4 marked shows "exatamente 3 ... há 4 marcada(s)" and
                // keeps the dialog open, leaving Posicoes_Selecionadas as it was.
                Util.Mensagem.Exibir_Aviso(
                    string.Format("Esta programação é de {0} unidade(s), então exatamente {1} posição(ões) ",
                        myQuantidade_Exigida, myQuantidade_Exigida) +
                    string.Format("devem ficar marcadas. No momento há {0} marcada(s).", handles.Count) +
                    Environment.NewLine + Environment.NewLine +
                    "Para alterar a quantidade programada, exclua a programação e refaça.",
                    this);

                return;
            }

            // Replaced rather than appended, so only the accepted selection is returned.
            Posicoes_Selecionadas = new List<Posicao>();

            foreach (int handle in handles)
            {
                Posicoes_Selecionadas.Add(new Posicao()
                {
                    Pomap_ID = Convert.ToInt32(gridView_Mapa.GetRowCellValue(handle, "pomap_id")),
                    Sequencia = Convert.ToInt32(gridView_Mapa.GetRowCellValue(handle, "pomap_sequencia")),
                    Tag_01 = gridView_Mapa.GetRowCellValue(handle, "pomap_tag_01")?.ToString() ?? string.Empty
                });
            }

            // Ordena pela sequencia da posicao
            Posicoes_Selecionadas = Posicoes_Selecionadas.OrderBy(posicao => posicao.Sequencia).ToList();

            // Setting DialogResult before Close lets a ShowDialog caller see OK and read
            // Posicoes_Selecionadas.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Disposes the designer container only on an explicit dispose, then lets the base form
        /// release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the grid and its four columns; pomap_id is never made visible, so it stays
        /// hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.gridControl_Mapa = new DevExpress.XtraGrid.GridControl();
            this.gridView_Mapa = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Sequencia = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Tag_01 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Situacao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Pomap_ID = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Mapa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Mapa)).BeginInit();
            this.SuspendLayout();
            // 
            // gridControl_Mapa
            // 
            this.gridControl_Mapa.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Mapa.Location = new System.Drawing.Point(0, 0);
            this.gridControl_Mapa.MainView = this.gridView_Mapa;
            this.gridControl_Mapa.Name = "gridControl_Mapa";
            this.gridControl_Mapa.Size = new System.Drawing.Size(803, 389);
            this.gridControl_Mapa.TabIndex = 0;
            this.gridControl_Mapa.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Mapa});
            // 
            // gridView_Mapa
            // 
            this.gridView_Mapa.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Sequencia,
            this.gridColumn_Tag_01,
            this.gridColumn_Situacao,
            this.gridColumn_Pomap_ID});
            this.gridView_Mapa.GridControl = this.gridControl_Mapa;
            this.gridView_Mapa.Name = "gridView_Mapa";
            this.gridView_Mapa.OptionsView.ColumnAutoWidth = false;
            // 
            // gridColumn_Sequencia
            // 
            this.gridColumn_Sequencia.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Sequencia.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Sequencia.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Sequencia.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Sequencia.Caption = "Item Posição";
            this.gridColumn_Sequencia.FieldName = "pomap_sequencia";
            this.gridColumn_Sequencia.Name = "gridColumn_Sequencia";
            this.gridColumn_Sequencia.Visible = true;
            this.gridColumn_Sequencia.VisibleIndex = 0;
            this.gridColumn_Sequencia.Width = 100;
            // 
            // gridColumn_Tag_01
            // 
            this.gridColumn_Tag_01.Caption = "TAG e Referências";
            this.gridColumn_Tag_01.FieldName = "pomap_tag_01";
            this.gridColumn_Tag_01.Name = "gridColumn_Tag_01";
            this.gridColumn_Tag_01.Visible = true;
            this.gridColumn_Tag_01.VisibleIndex = 1;
            this.gridColumn_Tag_01.Width = 250;
            // 
            // gridColumn_Situacao
            // 
            this.gridColumn_Situacao.Caption = "Situação";
            this.gridColumn_Situacao.FieldName = "Situacao";
            this.gridColumn_Situacao.Name = "gridColumn_Situacao";
            this.gridColumn_Situacao.OptionsColumn.AllowEdit = false;
            this.gridColumn_Situacao.Visible = true;
            this.gridColumn_Situacao.VisibleIndex = 2;
            this.gridColumn_Situacao.Width = 130;
            // 
            // gridColumn_Pomap_ID
            // 
            this.gridColumn_Pomap_ID.Caption = "pomap_id";
            this.gridColumn_Pomap_ID.FieldName = "pomap_id";
            this.gridColumn_Pomap_ID.Name = "gridColumn_Pomap_ID";
            // 
            // frmMapa_Browse
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(803, 389);
            this.Controls.Add(this.gridControl_Mapa);
            this.Name = "frmMapa_Browse";
            this.Text = "Mapa de Unidades";
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Mapa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Mapa)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>Uma posicao do mapa escolhida no browser.</summary>
        public class Posicao
        {
            /// <summary>
            /// Unset values keep the form's int.MinValue sentinel and an empty tag, although
            /// Selecionar always sets all three.
            /// </summary>
            public int Pomap_ID { get; set; } = int.MinValue;
            public int Sequencia { get; set; } = int.MinValue;
            public string Tag_01 { get; set; } = string.Empty;
        }
    }
}
