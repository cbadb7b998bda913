/*
 * Lists the Bom Dia messages in a grid filled by a stored procedure and offers new, details and
 * delete actions on it. Carregar sets up the grid once, then calls Atualizar_Grid, which runs the
 * procedure on a worker thread, binds its first table and refocuses a row by its mens_pkey.
 * Gerenciar_Botoes enables the buttons from the selected keys after each focus, selection, filter
 * or reload change. Detalhes and Novo open frmBom_Dia_Mensagem as a dialog and reload with the
 * affected key on OK. Excluir deletes every selected key inside one transaction. The grid's
 * progress panel flag doubles as the guard against overlapping reloads.
 */
using DevExpress.Data;
using DevExpress.Utils.Svg;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using BriveVan.Componentes.CALTARIXFormularios;
using BriveVan.Componentes.Extensoes;

namespace BriveVan.Consultas._Bom_Dia;

/// <summary>Listagem das mensagens do Bom Dia.</summary>
[ToolboxItem(false)]
public partial class uscBom_Dia_Mensagens_Sintetico : UserControl
{
    // Controles auxiliares de estado.
    bool myCarregado = false;

    // Construtor padrão que configura a ação dos botões e dos eventos do grid.
    public uscBom_Dia_Mensagens_Sintetico()
    {
        // The controls are created inside InitializeComponent, so it must run before any handler
        // is attached to them.
        InitializeComponent();
        gridView_Sintetico.DoubleClick += (s, e) => { Detalhes(); };
        // Focus, selection and filter changes can each change which keys count as selected, so
        // each one re-evaluates the buttons.
        gridView_Sintetico.FocusedRowChanged += (s, e) => { Gerenciar_Botoes(); };
        gridView_Sintetico.SelectionChanged += (s, e) => { Gerenciar_Botoes(); };
        gridView_Sintetico.ColumnFilterChanged += (s, e) => { Gerenciar_Botoes(); };
        simpleButton_Novo.Click += (s, e) => { Novo(); };
        simpleButton_Detalhes.Click += (s, e) => { Detalhes(); };
        simpleButton_Excluir.Click += (s, e) => { Excluir(); };
    }

    // Atualiza o flag de processamento em andamento que atua na exibição do painel de espera do grid.
    public bool CALTARIX_Trabalhando
    {
        // The flag is kept by the grid's progress panel, not by a field of this control.
        get => gridControl_Sintetico.CALTARIX_Trabalhando_ProgressPanel();
        set
        {
            if (value) gridControl_Sintetico.CALTARIX_Trabalho_Iniciar_ProgressPanel();
            else gridControl_Sintetico.CALTARIX_Trabalho_Descansar_ProgressPanel();
        }
    }

    // Configura os componentes na primeira carga do controle.
    private void Inicializar_Componentes()
    {
        // The options toolbar acts on this grid view; the flags below hide its edit and process
        // buttons and show the rest.
        caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = gridView_Sintetico;
        caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Colunas = true;
        caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar = true;
        caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Editar = false;
        caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Expandir = true;
        caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Exportar = true;
        caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Imprimir = true;
        caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar = true;
        caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Processar = false;
        caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Recolher = true;
        gridView_Sintetico.CALTARIX_Ajustar_UI(new ExtGridView.GridView_Atributos
        {
            Editavel = DevExpress.Utils.DefaultBoolean.False,
            Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True,
            Quebrar_Linha_Row = true,
            Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.True,
            Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
            Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True,
            Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.False,
            Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True,
            Exibir_Rodape = DevExpress.Utils.DefaultBoolean.False,
            Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.True,
            Exibir_Checkbox_Selecao = true,
            Exibir_Foco_Na_Selecao = true,
            Exibir_Painel_Busca = true,
            Permitir_Filtrar_Coluna = true,
        });
        // Run once here so the buttons match the still empty grid before the first load finishes.
        Gerenciar_Botoes();
    }

    // Atualiza os dados do grid, tratando o carregamento inicial se necessário.
    public void Carregar()
    {
        // Setup runs only on the first call. Atualizar_Grid is async void and returns at its first
        // await, so myCarregado turns true before the data has arrived.
        if (!myCarregado) Inicializar_Componentes();
        Atualizar_Grid();
        myCarregado = true;
    }

    // Atualiza o grid mantendo o foco na mensagem atual.
    private void Atualizar_Grid() => Atualizar_Grid(string.Empty);

    // Atualiza o grid em segundo plano e, caso encontre um item correspondente ao sID_Item_Selecionado, muda o foco para este.
    private async void Atualizar_Grid(string sID_Item_Selecionado)
    {
        // A reload requested while another is running is dropped, not queued.
        if (CALTARIX_Trabalhando) return;
        var objSP = new CALTARIX.Stored_Procedure("sp_uscBom_Dia_Mensagens_Sintetico_Atualizar_Grid");
        // Set before the await so a second call made during the load sees the flag and returns.
        CALTARIX_Trabalhando = true;
        try
        {
            // The procedure runs on a thread pool thread and hands back its exception as a value.
            // Code after the await resumes on the UI thread, where binding the grid is allowed.
            var exReparo = await Task.Run(() => Carregar_Stored_Procedure(objSP));
            if (exReparo == null)
            {
                // An empty key means "keep the current focus", so the focused key is read before
                // the DataSource is replaced, because rebinding moves the focus.
                if (sID_Item_Selecionado == string.Empty) sID_Item_Selecionado = ID_Focado();
                gridControl_Sintetico.DataSource = objSP.Retorno_DataSet.Tables[0];
                if (sID_Item_Selecionado != string.Empty)
                {
                    // Linear scan over row handles, comparing keys as strings without regard to
                    // case. If the key is gone or filtered out, the focus stays where the grid
                    // puts it.
                    for (int i = 0; i < gridView_Sintetico.RowCount; i++)
                    {
                        if (string.Equals(gridView_Sintetico.GetRowCellValue(i, "mens_pkey")?.ToString(), sID_Item_Selecionado, StringComparison.OrdinalIgnoreCase))
                        {
                            gridView_Sintetico.FocusedRowHandle = i;
                            break;
                        }
                    }
                }
            }
            else Util.Erros.Processar_Erro(exReparo, null);
        }
        catch (Exception ex)
        {
            Util.Erros.Processar_Erro(ex, null);
        }
        finally
        {
            // Runs on success and failure alike; the buttons are refreshed before the flag is
            // cleared.
            Gerenciar_Botoes();
            CALTARIX_Trabalhando = false;
        }
    }

    // Executa a stored procedure em uma nova conexão, retornando a exceção ocorrida, se houver.
    private Exception? Carregar_Stored_Procedure(CALTARIX.Stored_Procedure objSP)
    {
        // Each call opens its own connection, so the worker thread shares none with the UI thread.
        CALTARIX.ConexaoSqlClient? objConexao = null;
        try
        {
            objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            objConexao.Carregar_Stored_Procedure(objSP);
            return null;
        }
        catch (Exception ex)
        {
            return ex;
        }
        finally
        {
            // The connection is closed only if it reached the open state.
            if (objConexao is { Estado_Conexao: ConnectionState.Open }) objConexao.Fechar();
        }
    }

    // Identifica a chave da mensagem focada no grid.
    private string ID_Focado()
    {
        // Negative handles mean no focused data row, such as no focus at all or a group row.
        if (gridView_Sintetico.FocusedRowHandle < 0) return string.Empty;
        var valID = gridView_Sintetico.GetFocusedRowCellValue("mens_pkey");
        if (valID == null || valID == DBNull.Value) return string.Empty;
        return valID.ToString() ?? string.Empty;
    }

    // Gerencia os botões de ação, apenas de acordo com o número de itens selecionados.
    private void Gerenciar_Botoes()
    {
        // Details needs exactly one key and delete needs at least one: with 0 keys both are
        // disabled, with 3 keys only Excluir is enabled.
        var lsIDs = gridView_Sintetico.CALTARIX_Pegar_Chaves("mens_pkey");
        simpleButton_Detalhes.Enabled = lsIDs.Count == 1;
        simpleButton_Excluir.Enabled = lsIDs.Count >= 1;
    }

    // Exclui (em lote para várias mensagens) as mensagens selecionadas, com aviso de quais serão excluídas e, se o caso, quais são padrão do sistema.
    private void Excluir()
    {
        var lsIDs = gridView_Sintetico.CALTARIX_Pegar_Chaves("mens_pkey");
        if (lsIDs.Count <= 0) return;
        // One key gets a plain yes/no question; several keys get a critical confirmation that
        // states the counts.
        if (lsIDs.Count == 1)
        {
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao_Exclusao() == DialogResult.No) return;
        }
        else
        {
            var iQtd_Sistema = 0;
            // Counts selected rows flagged mens_sistema in the bound table. With 5 selected and 2
            // flagged the text reads "5 mensagens do Bom Dia serão excluídas, 2 delas padrão do
            // sistema. A exclusão não pode ser desfeita." If the source is not a DataTable, the
            // count stays 0.
            if (gridControl_Sintetico.DataSource is DataTable dtDados)
            {
                var hsChaves = new HashSet<string>(lsIDs, StringComparer.OrdinalIgnoreCase);
                iQtd_Sistema = dtDados.Rows.Cast<DataRow>().Count(dr => hsChaves.Contains(dr["mens_pkey"].ToString() ?? string.Empty) && Convert.ToBoolean(dr["mens_sistema"]));
            }
            var sMensagem = $"{lsIDs.Count} mensagens do Bom Dia serão excluídas";
            if (iQtd_Sistema == 1) sMensagem += ", 1 delas padrão do sistema";
            else if (iQtd_Sistema > 1) sMensagem += $", {iQtd_Sistema} delas padrão do sistema";
            sMensagem += ". A exclusão não pode ser desfeita.";
            var objFormularios = new CALTARIXFormularios();
            if (!objFormularios.CALTARIX_Exibir_Confirmacao_Critica("Exclusão de mensagens em lote", sMensagem)) return;
        }
        CALTARIX.ConexaoSqlClient? objConexao = null;
        try
        {
            Util.Trabalho.Iniciar(true);
            objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            // Every clsMensagem uses this one connection, so a failure on any key rolls back the
            // whole batch.
            objConexao.Transacao_Begin();
            foreach (var sID in lsIDs)
            {
                var objMensagem = new Objetos.clsMensagem(Util.Sessao.Sessao_Atual, objConexao) { ID = sID };
                objMensagem.Excluir();
            }
            objConexao.Transacao_Commit();
            objConexao.Fechar();
            Util.Trabalho.Descansar();
            // Called with an empty key, so the focus returns to the focused row if it survived the
            // deletion.
            Atualizar_Grid();
        }
        catch (Exception ex)
        {
            // Rollback is attempted only when the connection is still open.
            if (objConexao is { Estado_Conexao: ConnectionState.Open }) objConexao.Fechar_e_Rollback();
            Util.Trabalho.Descansar();
            Util.Erros.Processar_Erro(ex, null);
        }
        finally
        {
            // Descansar runs here on every path, in addition to the calls inside try and catch.
            Util.Trabalho.Descansar();
        }
    }

    // Apresenta a tela de Detalhes da Mensagem focada.
    private void Detalhes()
    {
        // Acts on the focused row, not on the checkbox selection; it returns without action when
        // nothing is focused.
        var sID = ID_Focado();
        if (sID == string.Empty) return;
        var objDetalhes = new frmBom_Dia_Mensagem();
        objDetalhes.ID = sID;
        try
        {
            Util.Trabalho.Iniciar(true);
            // A false result means the row no longer exists, so the user is warned and the grid is
            // reloaded to drop it.
            var bTem_dados = objDetalhes.Carregar();
            if (!bTem_dados)
            {
                Util.Trabalho.Descansar();
                Util.Mensagem.Exibir_Aviso("A mensagem não existe mais: foi excluída por outro usuário.");
                Atualizar_Grid();
                return;
            }
        }
        catch (Exception ex)
        {
            Util.Trabalho.Descansar();
            Util.Erros.Processar_Erro(ex, null);
            return;
        }
        finally
        {
            Util.Trabalho.Descansar();
        }
        // The dialog opens only after finally has turned the busy indicator off; on OK the grid
        // reloads and refocuses the edited key.
        if (objDetalhes.ShowDialog() == DialogResult.OK) Atualizar_Grid(sID);
    }

    // Apresenta a tela de Detalhes da Mensagem, já preparada para a criação de uma nova mensagem.
    private void Novo()
    {
        var objDetalhes = new frmBom_Dia_Mensagem();
        try
        {
            objDetalhes.Carregar();
        }
        catch (Exception ex)
        {
            Util.Erros.Processar_Erro(ex, null);
            return;
        }
        // The form's ID after saving is passed so the new row gets the focus; an empty ID falls
        // back to keeping the current focus.
        if (objDetalhes.ShowDialog() == DialogResult.OK) Atualizar_Grid(objDetalhes.ID);
    }
}
