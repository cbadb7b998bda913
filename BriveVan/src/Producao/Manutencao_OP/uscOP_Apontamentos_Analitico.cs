/*
 * Shows every work-time entry of a production order, or of one of its schedules, in a read-only
 * grid, with an optional delete button. Each Carregar overload reloads the order or schedule from
 * the database into a fresh object and clears the other field, so exactly one source is set.
 * Atualizar_Grid then reads whichever is set and queries the work-time maintenance for the order's
 * number. For a schedule, it keeps only the entries the schedule itself lists. Every database
 * method accepts the caller's connection and closes only a connection it opened itself.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios.Producao.OP;
using BriveVan.Objetos;
using CALTARIX;
using static BriveVan.Util;

namespace BriveVan.Producao.Manutencao_OP
{
    /// <summary>
    /// "Apontamentos" tab of uscOP_Apontamentos: every work-time entry of a production order, one
    /// row each (the route tab beside it shows the totals per route step). The rows are the order's
    /// entries of the work-time maintenance (Manutencao_OP_Apontamentos, filtered by the order
    /// number); for a production schedule only the entries of that schedule are kept. When
    /// editable, the focused entry can be deleted; the change is reported through
    /// CALTARIX_Atualizar_Grid so that both tabs reload.
    /// </summary>
    public class uscOP_Apontamentos_Analitico : XtraUserControl
    {
        private clsOrdem_Producao_Programacao myProgramacao;
        private clsOrdem_Producao myOrdem_Producao;
        /// <summary>
        /// Fixed at construction. When false, the delete ribbon is hidden, but only once a Carregar
        /// has run Ajustar_Edicao.
        /// </summary>
        private bool myEditavel = false;

        private RibbonControl ribbonControl_Opcoes;
        private RibbonPage ribbonPage1;
        private RibbonPageGroup ribbonPageGroup1;
        private BarButtonItem barButtonItem_Excluir;
        private GridControl gridControl_Apontamentos;
        private GridView gridView_Apontamentos;
        private IContainer components = null;

        public event EventHandler<EventArgs> CALTARIX_Atualizar_Grid;

        public uscOP_Apontamentos_Analitico(bool Editavel)
        {
            myEditavel = Editavel;
            // Must run before Inicializar_Componentes, which styles gridView_Apontamentos and
            // would otherwise find it null.
            InitializeComponent();
            Inicializar_Componentes();

            barButtonItem_Excluir.ItemClick += BarButtonItem_Excluir_ItemClick;
        }

        private void Inicializar_Componentes()
        {
            // The grid is made non-editable, so the delete button is the only way to change an
            // entry from here.
            ExtGridView.GridView_Atributos oAtributos = new ExtGridView.GridView_Atributos()
            {
                Editavel = DefaultBoolean.False,
                Quebrar_Linha_Header = DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DefaultBoolean.True,
                Exibir_Indicador_Registro = DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DefaultBoolean.True,
                Exibir_Linhas_Verticais = DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DefaultBoolean.True,
                Exibir_Rodape = DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DefaultBoolean.False,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = false,
                Exibir_Painel_Busca = false
            };

            ExtGridView.CALTARIX_Ajustar_UI(gridView_Apontamentos, oAtributos);
        }

        private void BarButtonItem_Excluir_ItemClick(object sender, ItemClickEventArgs e)
        {
            // A negative handle means there is no data row under focus, for example an empty grid.
            if (gridView_Apontamentos.FocusedRowHandle < 0) return;

            // Reads the key from the hidden Pkey column. nameof keeps the field name in step with
            // the column's FieldName.
            string sPkey = Convert.ToString(gridView_Apontamentos.GetFocusedRowCellValue(nameof(Manutencao_OP_Apontamentos_GridCol.GridCol_Pkey_Apontamento)));
            // A blank key stops the delete before the confirmation is asked.
            if (string.IsNullOrWhiteSpace(sPkey)) return;

            if (Mensagem.Exibir_Pergunta_Sim_Nao_Exclusao(this) != DialogResult.Yes) return;

            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(Logon.String_Conexao);
                clsApontamento objApontamento = new clsApontamento(Sessao.Sessao_Atual, objConexao);
                objApontamento.ID = sPkey;
                objApontamento.Excluir();
                // Closed here on success. The finally block only closes it again if it is still
                // open, which happens when Excluir or the event handler threw.
                objConexao.Fechar();

                // Raised only after a successful delete. After a failure the error is reported and
                // no reload is requested.
                CALTARIX_Atualizar_Grid?.Invoke(this, new EventArgs());
            }
            catch (Exception ex)
            {
                Erros.Processar_Erro(ex);
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();
            }
        }

        public void Carregar(clsOrdem_Producao_Programacao programacao, ConexaoSqlClient objConexao = null)
        {
            // Cleared so that Atualizar_Grid takes the order from the schedule, not from an
            // earlier order load.
            myOrdem_Producao = null;

            bool bCriou_Conexao = false;
            try
            {
                if (objConexao == null)
                {
                    bCriou_Conexao = true;
                    objConexao = new ConexaoSqlClient(Logon.String_Conexao);
                }

                // A new object on this connection takes only ID and Pkey from the caller's
                // instance, so what is shown comes from the database, not from the caller's
                // possibly stale copy.
                myProgramacao = new clsOrdem_Producao_Programacao(Sessao.Sessao_Atual, objConexao);
                myProgramacao.ID = programacao.ID;
                myProgramacao.Pkey = programacao.Pkey;

                // The grid is only refreshed when the schedule is found. Ajustar_Edicao still runs
                // either way.
                if (myProgramacao.Carregar())
                {
                    Atualizar_Grid(objConexao);
                }

                Ajustar_Edicao();

                if (bCriou_Conexao) objConexao.Fechar();
            }
            catch (Exception e)
            {
                Erros.Processar_Erro(e);
            }
            finally
            {
                // Guarded by the state check, so a connection already closed at the end of the try
                // block is not closed twice.
                if (bCriou_Conexao) { if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar(); };
            }
        }

        public void Carregar(clsOrdem_Producao ordem_producao, ConexaoSqlClient objConexao = null)
        {
            // Cleared so that Atualizar_Grid uses this order and not a schedule from an earlier
            // load.
            myProgramacao = null;

            bool bCriou_Conexao = false;
            try
            {
                if (objConexao == null)
                {
                    bCriou_Conexao = true;
                    objConexao = new ConexaoSqlClient(Logon.String_Conexao);
                }

                myOrdem_Producao = new clsOrdem_Producao(Sessao.Sessao_Atual, objConexao);
                myOrdem_Producao.ID = ordem_producao.ID;
                myOrdem_Producao.Pkey = ordem_producao.Pkey;

                if (myOrdem_Producao.Carregar())
                {
                    Atualizar_Grid(objConexao);
                }

                Ajustar_Edicao();

                if (bCriou_Conexao) objConexao.Fechar();
            }
            catch (Exception e)
            {
                Erros.Processar_Erro(e);
            }
            finally
            {
                if (bCriou_Conexao) { if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar(); };
            }
        }

        public void Atualizar_Grid(ConexaoSqlClient objConexao = null)
        {
            bool bCriou_Conexao = false;
            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(Logon.String_Conexao);
                    bCriou_Conexao = true;
                }

                // For a schedule, the order comes through the schedule's own Ordem_Producao.
                clsOrdem_Producao objOrdem_Producao = myProgramacao != null ? myProgramacao.Ordem_Producao : myOrdem_Producao;
                // Neither source loaded means there is nothing to show. The finally block still
                // closes a connection opened above.
                if (objOrdem_Producao == null) return;

                Manutencao_OP_Apontamentos objApontamentos = new Manutencao_OP_Apontamentos(Sessao.Sessao_Atual, objConexao);
                objApontamentos.Filtros.OP = objOrdem_Producao.Numero;
                objApontamentos.Filtros.Posicao = Manutencao_OP_Filtro.eOP_Posicao.Todos;

                Exception erro = objApontamentos.Atualizar_Grid(CancellationToken.None);
                // The maintenance reports failures by returning the exception. Rethrowing sends it
                // to the catch below, which reports it.
                if (erro != null) throw erro;

                List<Manutencao_OP_Apontamentos_GridCol> listItens = objApontamentos.Itens;

                // A schedule keeps only its own entries.
                if (myProgramacao != null)
                {
                    // The keys are compared case-insensitively. For example, schedule entries "A1"
                    // and "a2" keep grid rows keyed "a1" and "A2" and drop all others.
                    HashSet<string> hsApontamentos = new HashSet<string>(myProgramacao.Apontamentos.Select(a => a.ID), StringComparer.OrdinalIgnoreCase);
                    listItens = listItens.Where(i => hsApontamentos.Contains(i.GridCol_Pkey_Apontamento)).ToList();
                }

                // Each call replaces the bound list entirely.
                gridControl_Apontamentos.DataSource = listItens;

                if (bCriou_Conexao) objConexao.Fechar();
            }
            catch (Exception e)
            {
                Erros.Processar_Erro(e);
            }
            finally
            {
                if (bCriou_Conexao) { if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar(); };
            }
        }

        private void Ajustar_Edicao()
        {
            if (!myEditavel)
            {
                // Only ever hides the ribbon. Since myEditavel never changes, there is no path
                // that shows it again.
                ribbonControl_Opcoes.Visible = false;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private GridColumn Criar_Coluna(string sCampo, string sTitulo, int iIndice)
        {
            // Visible columns are named "gridColumn_" plus their field, and placed in the order
            // given by iIndice.
            return new GridColumn { FieldName = sCampo, Caption = sTitulo, Name = "gridColumn_" + sCampo, Visible = true, VisibleIndex = iIndice };
        }

        /// <summary>
        /// The grid is added before the ribbon, so the ribbon docks to the top first and the grid
        /// fills what remains.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ribbonControl_Opcoes = new RibbonControl();
            barButtonItem_Excluir = new BarButtonItem();
            ribbonPage1 = new RibbonPage();
            ribbonPageGroup1 = new RibbonPageGroup();
            gridControl_Apontamentos = new GridControl();
            gridView_Apontamentos = new GridView();
            SuspendLayout();
            //
            // ribbonControl_Opcoes
            //
            ribbonControl_Opcoes.Dock = DockStyle.Top;
            ribbonControl_Opcoes.Items.Add(barButtonItem_Excluir);
            ribbonControl_Opcoes.Name = "ribbonControl_Opcoes";
            ribbonControl_Opcoes.Pages.Add(ribbonPage1);
            ribbonControl_Opcoes.ShowApplicationButton = DefaultBoolean.False;
            ribbonControl_Opcoes.ShowPageHeadersMode = ShowPageHeadersMode.Hide;
            ribbonControl_Opcoes.ShowToolbarCustomizeItem = false;
            ribbonControl_Opcoes.Toolbar.ShowCustomizeItem = false;
            //
            // barButtonItem_Excluir
            //
            barButtonItem_Excluir.Caption = "Excluir Apontamento";
            barButtonItem_Excluir.Name = "barButtonItem_Excluir";
            //
            // ribbonPage1
            //
            ribbonPage1.Groups.Add(ribbonPageGroup1);
            ribbonPage1.Name = "ribbonPage1";
            ribbonPage1.Text = "Apontamentos";
            //
            // ribbonPageGroup1
            //
            ribbonPageGroup1.ItemLinks.Add(barButtonItem_Excluir);
            ribbonPageGroup1.Name = "ribbonPageGroup1";
            ribbonPageGroup1.Text = "Opções";
            //
            // gridControl_Apontamentos
            //
            gridControl_Apontamentos.Dock = DockStyle.Fill;
            gridControl_Apontamentos.MainView = gridView_Apontamentos;
            gridControl_Apontamentos.Name = "gridControl_Apontamentos";
            gridControl_Apontamentos.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView_Apontamentos });
            //
            // gridView_Apontamentos
            //
            gridView_Apontamentos.Columns.AddRange(new GridColumn[]
            {
                Criar_Coluna(nameof(Manutencao_OP_Apontamentos_GridCol.GridCol_Data_Apontamento), "Data", 0),
                Criar_Coluna(nameof(Manutencao_OP_Apontamentos_GridCol.GridCol_Sequencia), "Sequência", 1),
                Criar_Coluna(nameof(Manutencao_OP_Apontamentos_GridCol.GridCol_Atividade), "Atividade", 2),
                Criar_Coluna(nameof(Manutencao_OP_Apontamentos_GridCol.GridCol_Equipamento), "Equipamento", 3),
                Criar_Coluna(nameof(Manutencao_OP_Apontamentos_GridCol.GridCol_Operador), "Operador", 4),
                Criar_Coluna(nameof(Manutencao_OP_Apontamentos_GridCol.GridCol_Quantidade), "Quantidade", 5),
                Criar_Coluna(nameof(Manutencao_OP_Apontamentos_GridCol.GridCol_Tempo_Setup), "Tempo Setup", 6),
                Criar_Coluna(nameof(Manutencao_OP_Apontamentos_GridCol.GridCol_Tempo_Producao), "Tempo Produção", 7),
                Criar_Coluna(nameof(Manutencao_OP_Apontamentos_GridCol.GridCol_Tempo_Total), "Tempo Total", 8),
                Criar_Coluna(nameof(Manutencao_OP_Apontamentos_GridCol.GridCol_Concluido), "Concluído", 9),
                new GridColumn { FieldName = nameof(Manutencao_OP_Apontamentos_GridCol.GridCol_Pkey_Apontamento), Name = "gridColumn_Pkey", Visible = false }
            });
            gridView_Apontamentos.GridControl = gridControl_Apontamentos;
            gridView_Apontamentos.Name = "gridView_Apontamentos";
            //
            // uscOP_Apontamentos_Analitico
            //
            Controls.Add(gridControl_Apontamentos);
            Controls.Add(ribbonControl_Opcoes);
            Name = "uscOP_Apontamentos_Analitico";
            Size = new System.Drawing.Size(800, 400);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
