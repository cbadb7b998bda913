using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;
using BriveVan.Cadastros.Producao.Manutencao_Tipos_OS_Interna.Problema_OS_Interna;
using BriveVan.Negocios.Producao.OS_Interna;

namespace BriveVan.Cadastros.Producao.Manutencao_Tipos_OS_Interna
{
    /// <summary>
    /// Manutenção de Tipos de OS Interna - Tab de Problemas conhecidos
    /// </summary>
    [ToolboxItem(false)]
    public partial class uscManutencao_Tipos_OS_Interna_Problemas : UserControl
    {
        /// <summary>
        ///     Trabalhar e iniciar a transparência com a barra de progresso ativa no controle informado
        /// </summary>
        public Boolean CALTARIX_Trabalhando
        {
            // Atualizar_Grid reads this as its guard against overlapping loads.
            get
            {
                return gridControl_Problemas.CALTARIX_Trabalhando_ProgressPanel();
            }
            set
            {
                // True shows the progress panel over the grid and false removes it.
                if (value)
                    gridControl_Problemas.CALTARIX_Trabalho_Iniciar_ProgressPanel();
                else
                    gridControl_Problemas.CALTARIX_Trabalho_Descansar_ProgressPanel();
            }
        }
        /// <summary>
        /// Stays null until Criar_Ribbon runs. Gerenciar_Ribbon can run before that, and its empty
        /// catch absorbs the failure.
        /// </summary>
        private DevExpress.XtraBars.Ribbon.RibbonControl myRibbonControl = null;
        /// <summary>
        /// Inicializar_Componentes runs only on the first Carregar. Later calls only reload the
        /// grid.
        /// </summary>
        private Boolean myCarregado = false;

        public uscManutencao_Tipos_OS_Interna_Problemas()
        {
            InitializeComponent();

            //Eventos
            this.gridView_Problemas.DoubleClick += ((s, e) => Detalhar());
            this.gridView_Problemas.FocusedRowChanged += ((s, e) => Gerenciar_Ribbon());
            // A filter can hide the focused row or change the selection, so the buttons are
            // re-evaluated.
            this.gridView_Problemas.ColumnFilterChanged += ((s, e) => Gerenciar_Ribbon());

            //Aplicar alteração de cor nas celulas
            gridView_Problemas.RowCellStyle += GridView_Problemas_RowCellStyle;
        }

        private void GridView_Problemas_RowCellStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs e)
        {
            // Negative handles belong to group rows, the auto-filter row and the new-item row,
            // which carry no problem data, so they keep the default colour.
            if (e.RowHandle < 0)
                return;

            // The match is exact and case-sensitive, so only a situation stored as "INATIVO" turns
            // the whole row red.
            if (gridView_Problemas.GetRowCellValue(e.RowHandle, "GridCol_Situacao").ToString() == "INATIVO")
                e.Appearance.ForeColor = Color.Red;
        }


        /// <summary>
        /// Configuração de componentes da tela: grid view, ribbon e outros componentes
        /// </summary>
        private void Inicializar_Componentes()
        {
            //Opções de grid
            caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = gridView_Problemas;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Colunas = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Editar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Expandir = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Exportar = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Imprimir = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Processar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Recolher = false;

            //GRID
            var xAtributos_Grid = new ExtGridView.GridView_Atributos
            {
                //Comportamento
                Editavel = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Row = false,

                //Visual
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = true
            };
            // Applied after the options bar is linked to this view, with editing, auto-filter,
            // grouping panel and search panel enabled.
            gridView_Problemas.CALTARIX_Ajustar_UI(xAtributos_Grid);

            //Ajustar a exibição dos botões da ribbon
            Gerenciar_Ribbon();
        }

        /// <summary>
        ///     Carregar ou atualizar dados do container de controle
        /// </summary>
        public void Carregar()
        {
            //Configurar estrutura na primeira carga
            if (!myCarregado)
            {
                //Configuração de componentes da tela: grid view, ribbon e outros componentes
                Inicializar_Componentes();
            }

            //Carregar grid
            Atualizar_Grid();

            //Marcar como carregado
            myCarregado = true;
        }

        /// <summary>
        /// Atualizar dados do grid de exibição de tipos de problemas de OS Interna
        /// </summary>
        /// <param name="iProblema_ID_Selecao">ID do problema a selecionar após a atualização</param>
        private async void Atualizar_Grid(Int32 iProblema_ID_Selecao = Int32.MinValue)
        {
            //Verificar se já está trabalhando
            if (CALTARIX_Trabalhando)
                return;

            // Filled inside the worker task and read only after the await, so the write is
            // complete before the grid gets it.
            DataTable xDados = null;
            // The flag is raised before the task starts. A second call made while it is raised
            // returns at the guard, so a reload requested during another load is dropped, not
            // queued.
            this.CALTARIX_Trabalhando = true;
            try
            {
                //Pesquisar dados em uma task de banco de dados
                var x = await System.Threading.Tasks.Task.Run(() =>
                {
                    // Exceptions are returned as values rather than thrown, so a failed query and
                    // an error result reach the same error branch below.
                    try
                    {
                        //Pesquisar problemas conhecidos
                        DataTable xDados_Locais;
                        // A null result means success. Any other value is treated as the error to
                        // show, and the grid keeps its old data.
                        var xRetorno_Local = Problemas_OS_Interna.Atualizar_Grid(out xDados_Locais);

                        //Atualizar variável
                        xDados = xDados_Locais;

                        //Erro ao atualizar grid
                        return xRetorno_Local;
                    }
                    catch (Exception ex)
                    { return ex; }
                });

                //Inserindo dados atualizados dentro do grid
                if (x == null)
                {
                    //Pegar seleção
                    if (iProblema_ID_Selecao == Int32.MinValue)
                        iProblema_ID_Selecao = Problema_Selecionado();

                    //Apontar dados atualizados no grid
                    gridControl_Problemas.DataSource = xDados;

                    //Refazer seleção
                    if (iProblema_ID_Selecao != Int32.MinValue)
                    {
                        // Only row handles from 0 to RowCount - 1 are searched. A row hidden by a
                        // filter or search is not found, and the first matching row wins.
                        for (var i = 0; i < gridView_Problemas.RowCount; i++)
                        {
                            if (Convert.ToInt32(gridView_Problemas.GetRowCellValue(i, "osip_id")) == iProblema_ID_Selecao)
                            {
                                // Moving focus raises FocusedRowChanged, which refreshes the
                                // ribbon buttons.
                                gridView_Problemas.FocusedRowHandle = i;
                                break;
                            }
                        }
                    }
                }
                else
                {
                    //Remover modo de trabalho
                    this.CALTARIX_Trabalhando = false;

                    //Processar erros
                    Util.Erros.Processar_Erro(x);
                }
            }
            catch (Exception ex)
            {
                //Remover modo de trabalho
                this.CALTARIX_Trabalhando = false;

                //Processar erros
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                //Ajustar a exibição dos botões da ribbon
                Gerenciar_Ribbon();

                //Remover modo de trabalho
                this.CALTARIX_Trabalhando = false;
            }
        }

        /// <summary>
        /// Capturar ID do problema conhecido selecionado na grid de dados
        /// </summary>
        private Int32 Problema_Selecionado()
        {
            //Apontar linha atual
            if (gridView_Problemas.FocusedRowHandle < 0)
                return Int32.MinValue;

            // Both null and DBNull map to the Int32.MinValue sentinel, which every caller treats
            // as "no problem selected".
            var x = gridView_Problemas.GetFocusedRowCellValue("osip_id");
            if (x == null || x == System.DBNull.Value)
                return Int32.MinValue;

            return Convert.ToInt32(x);
        }

        /// <summary>
        /// Gerenciar habilitação dos botões da ribbon
        /// </summary>
        private void Gerenciar_Ribbon()
        {
            try
            {
                //Chaves selecionadas no grid
                List<String> xChaves_Selecionadas = gridView_Problemas.CALTARIX_Pegar_Chaves("osip_id");

                //Apontar ribbon
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Detalhes").Enabled = (xChaves_Selecionadas.Count == 1);
                // Details and delete both need exactly one selected key. Zero or several keys
                // disable them.
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Excluir").Enabled = (xChaves_Selecionadas.Count == 1);
            }
            catch
            { }
        }

        /// <summary>
        /// Criar Ribbon de controle dos botões de processamento da tela
        /// </summary>
        public void Criar_Ribbon(DevExpress.XtraBars.Ribbon.RibbonPage objRibbonPage)
        {
            //Guardar referência da ribbon para utilização futura
            myRibbonControl = objRibbonPage.Ribbon;

            //Criar ribbon para nova tela
            var ribbonPageGroup_Principal = objRibbonPage.CALTARIX_Criar_Grupo("Principal", "ribbonPageGroup_Principal");
            ribbonPageGroup_Principal.Tag = "##";

            //Botão Novo
            ribbonPageGroup_Principal.CALTARIX_Criar_Botao_Novo().ItemClick += (x, y) => Novo();

            //Botão Detalhes
            ribbonPageGroup_Principal.CALTARIX_Criar_Botao_Detalhes().ItemClick += (x, y) => Detalhar();

            //Botão Excluir
            ribbonPageGroup_Principal.CALTARIX_Criar_Botao_Excluir().ItemClick += (x, y) => Excluir();

            //Criar ribbon para nova tela
            var ribbonPageGroup_Fechar = objRibbonPage.CALTARIX_Criar_Grupo("Fechar", "ribbonPageGroup_Fechar");
            ribbonPageGroup_Fechar.Tag = "##";

            //Botão fechar
            ribbonPageGroup_Fechar.CALTARIX_Criar_Botao_Fechar().ItemClick += (x, y) => { this.ParentForm.Close(); };
        }

        /// <summary>
        /// Criar novo problema conhecido
        /// </summary>
        private void Novo()
        {
            //Criar instância de criação do problema de OS Interna
            using (var frmProblema_OS_Interna = new frmProblema_OS_Interna())
            {
                //Carregar tela para criação de novo registro
                if (!frmProblema_OS_Interna.Carregar())
                    return;

                //Exibir informações da criação do problema
                if (frmProblema_OS_Interna.ShowDialog(this) == DialogResult.OK)
                    Atualizar_Grid(frmProblema_OS_Interna.ID);
            }
        }

        /// <summary>
        /// Detalhar problema conhecido selecionado na grid
        /// </summary>
        private void Detalhar()
        {
            //Capturar id da linha selecionada
            var xProblema_Conhecido_ID = Problema_Selecionado();
            // With no focused problem the form is never opened.
            if (xProblema_Conhecido_ID == Int32.MinValue)
                return;

            //Criar instância de criação do problema de OS Interna
            using (var frmProblema_OS_Interna = new frmProblema_OS_Interna())
            {
                //Setar id de problema conhecido que vai ser detalhado
                frmProblema_OS_Interna.ID = xProblema_Conhecido_ID;

                //Carregar informações da tela de problema
                if (!frmProblema_OS_Interna.Carregar())
                {
                    // The grid is reloaded without an ID, so the focus it already had is restored
                    // if that row is still listed.
                    Atualizar_Grid();
                    return;
                }

                //Exibir informações da criação do problema
                if (frmProblema_OS_Interna.ShowDialog(this) == DialogResult.OK)
                    Atualizar_Grid(frmProblema_OS_Interna.ID);
            }
        }


        /// <summary>
        /// Excluir problema conhecido selecionado na grid
        /// </summary>
        private void Excluir()
        {
            //Capturar id da linha selecionada
            var xProblema_Conhecido_ID = Problema_Selecionado();
            // With no focused problem nothing is deleted and no confirmation is asked.
            if (xProblema_Conhecido_ID == Int32.MinValue)
                return;

            //Confirmar remoção do tipo de problema
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao($"Confirma a exclusão do problema conhecido {gridView_Problemas.GetFocusedRowCellValue("GridCol_Descricao")}?") == DialogResult.No)
                return;

            //Variável de exceção
            Exception xRetorno = null;

            //Informar que vai iniciar o processamento
            gridControl_Problemas.CALTARIX_Trabalho_Iniciar();
            // Unlike the grid load, the deletion runs on the UI thread and blocks until it
            // returns.
            try
            {
                //Excluir problema conhecido
                xRetorno = Problemas_OS_Interna.Excluir(xProblema_Conhecido_ID);
            }
            catch (Exception ex)
            {
                // A thrown exception and a returned error go through the same error handling
                // below.
                xRetorno = ex;
            }
            finally
            {
                //Informar que terminou o processamento
                gridControl_Problemas.CALTARIX_Trabalho_Descansar();
            }

            //Exibir mensagem de erro
            if (xRetorno != null)
            {
                //Processar erros
                Util.Erros.Processar_Erro(xRetorno);
                // After a failed deletion the grid is not reloaded, so the row stays as it was.
                return;
            }

            //Atualizar grid de problemas conhecidos
            Atualizar_Grid();
        }
    }
}
