/*
 * A user control that queues SQL Server backup files, checks each one against the connected
 * server, and restores the ready ones in the background. Carregar creates the SQLRestore object
 * that every other action relies on, so it has to run first. Adding, removing, clearing, editing
 * the destination and refreshing connections all end in Validar, which reclassifies the list bound
 * to the grid and refreshes it. Restaurar copies the ready rows into myExecucao and hands them to
 * a BackgroundWorker, which reports each item back so the grid refreshes on the UI thread. When
 * the run ends, the server is re-read and the restored bases can be raised to the host through an
 * event.
 */
using BriveVan.Componentes.Extensoes;
using BriveVan.Global;
using static BriveVan.Global.GlobalUtil;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using static BriveVan.Componentes.Extensoes.ExtGridView;

namespace BriveVan.Componentes.SQL_Editor
{
  [ToolboxItem(false)]
  public partial class uscSQL_Editor_Restore : UserControl
  {
    /// <summary>
    /// Set only by Carregar; every button handler and Validar dereference it, so it stays null
    /// until Carregar has run.
    /// </summary>
    private SQLRestore myRestore;
    /// <summary>
    /// Written on the UI thread by Cancelar and read on the worker thread through the lambda passed
    /// to Executar_Fila, which is why it is volatile.
    /// </summary>
    private volatile bool myCancelar;

    /// <summary>
    /// Lets the host see whether a restore is still running.
    /// </summary>
    public bool CALTARIX_IsBusy { get { return myWorker.IsBusy; } }

    public event EventHandler<SQLRestore_Atualizar_EventArgs> CALTARIX_Atualizar_Bases;

    /// <summary>
    /// Shows or hides the ribbon button that raises CALTARIX_Atualizar_Bases; the getter is true
    /// only when Visibility is Always.
    /// </summary>
    public bool CALTARIX_Exibir_Atualizar_Bases
    {
      get { return barButtonItem_Atualizar_Bases.Visibility == BarItemVisibility.Always; }
      set { barButtonItem_Atualizar_Bases.Visibility = (value == true) ? BarItemVisibility.Always : BarItemVisibility.Never; }
    }

    /// <summary>
    /// The grid's data source. A plain List sends no change notifications, so every change must be
    /// followed by RefreshDataSource, as Validar and Atualizar_Execucao do.
    /// </summary>
    private List<SQLRestore_Item> myItens = new List<SQLRestore_Item>();
    /// <summary>
    /// The rows of the current or last run. The worker updates these same objects, and
    /// Pegar_Bases_Restauradas reads them after the run ends.
    /// </summary>
    private List<SQLRestore_Item> myExecucao = new List<SQLRestore_Item>();
    /// <summary>
    /// WorkerReportsProgress must be true, or the ReportProgress call in MyWorker_DoWork throws
    /// InvalidOperationException.
    /// </summary>
    private BackgroundWorker myWorker = new BackgroundWorker() { WorkerReportsProgress = true };

    public uscSQL_Editor_Restore()
    {
      InitializeComponent();

      Inicializar_Componentes();

      barButtonItem_Adicionar.ItemClick += (s, e) => { Adicionar(); };
      barButtonItem_Remover.ItemClick += (s, e) => { Remover(); };
      barButtonItem_Limpar.ItemClick += (s, e) => { Limpar(); };
      barButtonItem_Restaurar.ItemClick += (s, e) => { Restaurar(); };
      barButtonItem_Cancelar.ItemClick += (s, e) => { Cancelar(); };
      barButtonItem_Atualizar_Conexoes.ItemClick += (s, e) => { Atualizar_Conexoes(); };
      barButtonItem_Atualizar_Bases.ItemClick += (s, e) => { Pedir_Atualizacao(); };

      gridView_Fila.CellValueChanged += (s, e) =>
      {
        // Only a change to Base_Destino triggers revalidation, because the destination name
        // decides the row's situation; toggling Elevar_Compat does not revalidate.
        if (e.Column.FieldName == "Base_Destino") { Validar(); }
      };
      //Linha já rodada não aceita mais edição
      gridView_Fila.ShowingEditor += (s, e) =>
      {
        SQLRestore_Item cod_Item = gridView_Fila.GetRow(gridView_Fila.FocusedRowHandle) as SQLRestore_Item;
        if (cod_Item != null && cod_Item.Executado_Com_Sucesso) { e.Cancel = true; }
      };
      gridView_Fila.MasterRowExpanded += (s, e) =>
      {
        // Best-fits the detail view that opens when a master row is expanded.
        GridView cod_Detail = gridView_Fila.GetVisibleDetailView(e.RowHandle) as GridView;
        if (cod_Detail != null) { cod_Detail.BestFitColumns(); }
      };
      //Aviso na situação fora de Nova, na compatibilidade abaixo do 140 e na gravação recente da base
      gridView_Fila.RowCellStyle += (s, e) =>
      {
        SQLRestore_Item cod_Item = gridView_Fila.GetRow(e.RowHandle) as SQLRestore_Item;
        if (cod_Item == null) { return; }
        if (e.Column.FieldName == "Situacao" && cod_Item.Situacao != "Nova" && cod_Item.Executado_Com_Sucesso == false)
        {
          e.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Warning;
        }
        else if (e.Column.FieldName == "Compat_Descricao" && cod_Item.Leitura_Ok && cod_Item.Compat_Backup < 140)
        {
          e.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Warning;
        }
        else if (e.Column.FieldName == "Ultima_Gravacao_Descricao" && cod_Item.Gravacao_Recente && cod_Item.Executado_Com_Sucesso == false)
        {
          e.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Warning;
        }
        else if (e.Column.FieldName == "Resultado" && cod_Item.Resultado == "Concluída")
        {
          e.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Success;
        }
        else if (e.Column.FieldName == "Resultado" && (cod_Item.Resultado == "Erro" || cod_Item.Resultado == "Concluída com aviso" || cod_Item.Resultado == "Não executada"))
        {
          e.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Warning;
        }
      };

      myWorker.DoWork += MyWorker_DoWork;
      // ReportProgress raises this on the UI thread, so the grid and the summary can be touched
      // here without cross-thread calls.
      myWorker.ProgressChanged += (s, e) => { Atualizar_Execucao(); };
      myWorker.RunWorkerCompleted += MyWorker_RunWorkerCompleted;
    }

    /// <summary>
    /// Applies the shared grid look through ExtGridView, lets only Base_Destino and Elevar_Compat
    /// be edited, and binds the grid directly to myItens.
    /// </summary>
    private void Inicializar_Componentes()
    {
      GridView_Atributos cod_Atributos = new GridView_Atributos()
      {
        Editavel = DefaultBoolean.True,
        Quebrar_Linha_Header = DefaultBoolean.True,
        Quebrar_Linha_Row = false,
        Exibir_Auto_Filtro = DefaultBoolean.False,
        Exibir_Indicador_Registro = DefaultBoolean.False,
        Exibir_Linhas_Horizontais = DefaultBoolean.True,
        Exibir_Linhas_Verticais = DefaultBoolean.False,
        Exibir_Linhas_Zebradas = DefaultBoolean.False,
        Exibir_Rodape = DefaultBoolean.False,
        Exibir_Painel_Agrupamento = DefaultBoolean.False,
        Exibir_Checkbox_Selecao = true,
        Exibir_Foco_Na_Selecao = true,
        Exibir_Painel_Busca = false
      };
      ExtGridView.CALTARIX_Ajustar_UI(gridView_Fila, cod_Atributos);
      ExtGridView.CALTARIX_Definir_Campos_Editaveis(gridView_Fila, "Base_Destino", "Elevar_Compat");
      gridControl_Fila.DataSource = myItens;
    }

    /// <summary>
    /// Returns the error instead of throwing; a null return means the server info was read. On
    /// success it fills the server label, renames the Elevar_Compat column to the server's maximum
    /// compatibility, and seeds both folder boxes with the instance defaults, overwriting anything
    /// typed there.
    /// </summary>
    public Exception Carregar(string sString_Conexao)
    {
      myRestore = new SQLRestore(sString_Conexao);

      Exception cod_Erro = myRestore.Carregar_Servidor();
      if (cod_Erro != null) { return cod_Erro; }

      labelControl_Servidor.Text = string.Format("Servidor: {0}  |  {1}  |  Compatibilidade máxima {2}", myRestore.Servidor, myRestore.Versao_Servidor, myRestore.Compat_Maximo);
      gridColumn_Elevar_Compat.Caption = string.Format("Elevar para {0}", myRestore.Compat_Maximo);
      textEdit_Pasta_Dados.Text = myRestore.Pasta_Dados_Padrao;
      textEdit_Pasta_Log.Text = myRestore.Pasta_Log_Padrao;
      return null;
    }

    /// <summary>
    /// Re-reads the server, then revalidates the queue, so situations such as Em uso or Substituir
    /// follow the current state of the connections and bases.
    /// </summary>
    private void Atualizar_Conexoes()
    {
      try
      {
        this.CALTARIX_Trabalho_Iniciar();

        Exception cod_Erro = myRestore.Carregar_Servidor();
        if (cod_Erro != null)
        {
          this.CALTARIX_Trabalho_Descansar();
          BriveVan.Global.GlobalUtil.Erros.Processar_Erro(cod_Erro);
          return;
        }
        Validar();
      }
      finally { this.CALTARIX_Trabalho_Descansar(); }
    }

    private void Adicionar()
    {
      xtraOpenFileDialog_Bak.Title = "Selecionar backups para restaurar";
      xtraOpenFileDialog_Bak.Filter = "Backup do SQL Server (*.bak)|*.bak|Todos os arquivos (*.*)|*.*";
      xtraOpenFileDialog_Bak.Multiselect = true;
      xtraOpenFileDialog_Bak.FileName = string.Empty;
      if (xtraOpenFileDialog_Bak.ShowDialog() != DialogResult.OK) { return; }

      // Files already in the queue are skipped, with the path compared case-insensitively. For
      // example, with C:\Bak\a.bak queued and c:\bak\A.BAK plus b.bak selected, only b.bak is
      // read.
      List<string> cod_Arquivos_Novos = xtraOpenFileDialog_Bak.FileNames
                                        .Where(f => myItens.Any(i => string.Equals(i.Arquivo, f, StringComparison.OrdinalIgnoreCase)) == false).ToList();
      if (cod_Arquivos_Novos.Count == 0) { return; }

      try
      {
        this.CALTARIX_Trabalho_Iniciar();

        // Reads every new file, then applies the compatibility suggestion before the rows join the
        // queue, so each row shows with its Elevar_Compat default already set.
        List<SQLRestore_Item> cod_Lidos = myRestore.Ler_Arquivos(cod_Arquivos_Novos);
        myRestore.Sugerir_Elevar_Compat(cod_Lidos);
        myItens.AddRange(cod_Lidos);
        Validar();
        gridView_Fila.BestFitColumns();
      }
      catch (Exception ex)
      {
        this.CALTARIX_Trabalho_Descansar();
        BriveVan.Global.GlobalUtil.Erros.Processar_Erro(ex);
      }
      finally { this.CALTARIX_Trabalho_Descansar(); }
    }

    private void Remover()
    {
      // Matches rows by reference, so removing a row from myItens also drops it from the grid once
      // Validar refreshes the data source.
      List<SQLRestore_Item> cod_Remover = gridView_Fila.CALTARIX_Pegar_RowHandles(false)
                                          .Select(h => gridView_Fila.GetRow(h) as SQLRestore_Item)
                                          .Where(i => i != null).ToList();
      if (cod_Remover.Count == 0) { return; }

      myItens.RemoveAll(i => cod_Remover.Contains(i));
      gridView_Fila.ClearSelection();
      Validar();
    }

    private void Limpar()
    {
      if (myItens.Count == 0) { return; }
      // Asks before emptying the queue and shows the current row count, for example "Tirar os 7
      // arquivos da fila?".
      if (GlobalUtil.Mensagem.Exibir_Pergunta_Sim_Nao(string.Format("Tirar os {0} arquivos da fila?", myItens.Count)) == GlobalUtil.Mensagem.WindowsDialogResult.No) { return; }
      myItens.Clear();
      Validar();
    }

    /// <summary>
    /// Central refresh step: SQLRestore reclassifies every row, the grid redraws from myItens, and
    /// the summary label is rebuilt.
    /// </summary>
    private void Validar()
    {
      myRestore.Validar(myItens);
      gridControl_Fila.RefreshDataSource();
      Atualizar_Resumo();
    }

    private void Atualizar_Resumo()
    {
      if (myWorker.IsBusy)
      {
        // During a run, a row counts as finished once its Resultado is neither "Aguardando" nor a
        // text starting with "Restaurando". For example, with 5 rows, 2 concluded, 1 restoring and
        // 2 waiting, the label reads "Terminadas: 2 de 5".
        int cod_Feitas = myExecucao.Count(i => i.Resultado != "Aguardando" && i.Resultado.StartsWith("Restaurando") == false);
        labelControl_Resumo.Text = myCancelar ? string.Format("Cancelando. A base em andamento termina antes de parar.  |  Terminadas: {0} de {1}", cod_Feitas, myExecucao.Count)
                                              : string.Format("Restaurando  |  Terminadas: {0} de {1}", cod_Feitas, myExecucao.Count);
      }
      else
      {
        // Outside a run, Substituir and Em uso ignore rows already restored successfully, while
        // Inválidas counts every invalid row.
        int cod_Substituir = myItens.Count(i => i.Situacao == "Substituir" && i.Executado_Com_Sucesso == false);
        int cod_Em_Uso = myItens.Count(i => (i.Situacao == "Em uso" || i.Situacao == "Bloqueada") && i.Executado_Com_Sucesso == false);
        int cod_Invalidas = myItens.Count(i => i.Situacao == "Inválida");
        int cod_Restauradas = myItens.Count(i => i.Executado_Com_Sucesso);
        labelControl_Resumo.Text = string.Format("Na fila: {0}  |  Substituir: {1}  |  Em uso: {2}  |  Inválidas: {3}  |  Restauradas: {4}",
                                                 myItens.Count, cod_Substituir, cod_Em_Uso, cod_Invalidas, cod_Restauradas);
      }
    }

    private void Restaurar()
    {
      if (myWorker.IsBusy) { return; }

      // Commits any cell still being edited, so a destination or Elevar_Compat change typed just
      // before the click is included in the validation below.
      gridView_Fila.PostEditor();
      gridView_Fila.UpdateCurrentRow();

      try
      {
        this.CALTARIX_Trabalho_Iniciar();
        // Re-reads the server and revalidates right before building the list, so
        // Pronto_Para_Restaurar reflects the current connections rather than the state when the
        // files were added.
        Exception cod_Erro = myRestore.Carregar_Servidor();
        if (cod_Erro != null)
        {
          this.CALTARIX_Trabalho_Descansar();
          BriveVan.Global.GlobalUtil.Erros.Processar_Erro(cod_Erro);
          return;
        }
        Validar();
      }
      finally { this.CALTARIX_Trabalho_Descansar(); }

      List<SQLRestore_Item> cod_Prontos = myItens.Where(i => i.Pronto_Para_Restaurar).ToList();
      if (cod_Prontos.Count == 0)
      {
        GlobalUtil.Mensagem.Exibir_Aviso("Nenhuma linha pronta para restaurar. Adicione backups ou resolva as linhas Inválida, Em uso e Bloqueada.", this);
        return;
      }

      List<SQLRestore_Item> cod_Novas = cod_Prontos.Where(i => i.Situacao == "Nova").ToList();
      string cod_Pasta_Dados = textEdit_Pasta_Dados.Text.Trim();
      string cod_Pasta_Log = textEdit_Pasta_Log.Text.Trim();
      // The folders are checked only when at least one Nova row is ready; a queue of only
      // Substituir rows passes even with empty folder boxes.
      if (cod_Novas.Count > 0)
      {
        if (cod_Pasta_Dados.Length == 0 || Directory.Exists(cod_Pasta_Dados) == false || cod_Pasta_Log.Length == 0 || Directory.Exists(cod_Pasta_Log) == false)
        {
          GlobalUtil.Mensagem.Exibir_Aviso(
            string.Format("Há {0} bases novas na fila e a pasta de dados ou de log não existe neste servidor. Confira as pastas das bases novas " +
                          "logo abaixo dos botões. O padrão da instância é Dados {1} e Log {2}.", cod_Novas.Count, myRestore.Pasta_Dados_Padrao, myRestore.Pasta_Log_Padrao), this);
          return;
        }
      }
      // The trimmed folder texts are stored on SQLRestore even when no new base is queued.
      myRestore.Pasta_Dados = cod_Pasta_Dados;
      myRestore.Pasta_Log = cod_Pasta_Log;

      List<SQLRestore_Item> cod_Substituir = cod_Prontos.Where(i => i.Situacao == "Substituir").ToList();
      int cod_Invalidas = myItens.Count(i => i.Situacao == "Inválida");
      int cod_Puladas = myItens.Count(i => (i.Situacao == "Em uso" || i.Situacao == "Bloqueada") && i.Executado_Com_Sucesso == false);
      // Counts only ready rows marked for elevation whose backup compatibility is below the
      // server's maximum, so marked rows already at the maximum are left out of the confirmation
      // text.
      int cod_Compat = cod_Prontos.Count(i => i.Elevar_Compat && i.Compat_Backup < myRestore.Compat_Maximo);
      StringBuilder cod_Texto = new StringBuilder();
      cod_Texto.AppendLine(string.Format("Restaurar {0} bases em {1}.", cod_Prontos.Count, myRestore.Servidor));
      if (cod_Substituir.Count > 0)
      {
        cod_Texto.AppendLine();
        cod_Texto.AppendLine(string.Format("{0} bases já existem, estão sem conexões abertas e serão substituídas nos mesmos arquivos:", cod_Substituir.Count));
        foreach (SQLRestore_Item cod_Item in cod_Substituir) { cod_Texto.AppendLine("  - " + cod_Item.Base_Destino); }
        List<SQLRestore_Item> cod_Recentes = cod_Substituir.Where(i => i.Gravacao_Recente).ToList();
        if (cod_Recentes.Count > 0)
        {
          cod_Texto.AppendLine();
          cod_Texto.AppendLine(string.Format("Atenção: {0} delas receberam gravação nas últimas 24 horas e podem estar em uso real:", cod_Recentes.Count));
          foreach (SQLRestore_Item cod_Item in cod_Recentes)
          {
            // Gravacao_Recente rows are expected to carry Ultima_Gravacao, since .Value is read
            // here to show how long ago the last write was.
            cod_Texto.AppendLine("  - " + cod_Item.Base_Destino + ", última gravação há " + SQLRestore.Formatar_Tempo(DateTime.Now - cod_Item.Ultima_Gravacao.Value));
          }
        }
      }
      if (cod_Novas.Count > 0)
      {
        cod_Texto.AppendLine();
        cod_Texto.AppendLine(string.Format("{0} bases novas vão para Dados {1} e Log {2}.", cod_Novas.Count, cod_Pasta_Dados, cod_Pasta_Log));
      }
      cod_Texto.AppendLine();
      cod_Texto.AppendLine(barCheckItem_Recovery_Simple.Checked ? "Todas passam para Recovery SIMPLE." : "O Recovery fica como veio no backup.");
      if (cod_Compat > 0) { cod_Texto.AppendLine(string.Format("{0} bases terão a compatibilidade elevada para {1}.", cod_Compat, myRestore.Compat_Maximo)); }
      if (cod_Puladas > 0) { cod_Texto.AppendLine(string.Format("{0} bases em uso ou bloqueadas ficam de fora.", cod_Puladas)); }
      if (cod_Invalidas > 0) { cod_Texto.AppendLine(string.Format("{0} linhas inválidas ficam de fora.", cod_Invalidas)); }
      cod_Texto.AppendLine();
      cod_Texto.Append("Continuar?");
      if (GlobalUtil.Mensagem.Exibir_Pergunta_Sim_Nao(cod_Texto.ToString(), this) == GlobalUtil.Mensagem.WindowsDialogResult.No) { return; }

      // The run works on this separate list of ready rows, so the confirmed set stays fixed for
      // the whole run.
      myExecucao = cod_Prontos;
      myCancelar = false;
      this.Bloquear_Tela(true);
      // The Recovery SIMPLE choice is passed as the worker argument, so the worker thread never
      // reads the ribbon item itself.
      myWorker.RunWorkerAsync(barCheckItem_Recovery_Simple.Checked);
    }

    /// <summary>
    /// Only raises the flag and disables the button; the run stops when Executar_Fila next checks
    /// the flag, and the summary switches to the cancelling text at once.
    /// </summary>
    private void Cancelar()
    {
      if (myWorker.IsBusy == false) { return; }
      myCancelar = true;
      barButtonItem_Cancelar.Enabled = false;
      Atualizar_Resumo();
    }

    /// <summary>
    /// Runs on the worker thread. Each item reported through the callback reaches ProgressChanged
    /// with a percentage of 0, because only the item matters for the refresh.
    /// </summary>
    private void MyWorker_DoWork(object sender, DoWorkEventArgs e)
    {
      bool cod_Recovery_Simple = (bool)e.Argument;
      myRestore.Executar_Fila(myExecucao, cod_Recovery_Simple, () => myCancelar, item => myWorker.ReportProgress(0, item));
    }

    private void MyWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
      // Unlocks the screen before anything else, which also enables Atualizar_Bases when at least
      // one base was restored.
      this.Bloquear_Tela(false);

      // If the run threw, the grid shows whatever the rows reached and the error is reported
      // without the summary message.
      if (e.Error != null)
      {
        Atualizar_Execucao();
        BriveVan.Global.GlobalUtil.Erros.Processar_Erro(e.Error);
        return;
      }

      // The reload error is kept rather than shown at once, and is added to the final message. The
      // following Validar reclassifies the rows so that the restored bases are seen as they now
      // are on the server.
      Exception cod_Erro_Conexao = myRestore.Carregar_Servidor();
      Validar();
      gridView_Fila.BestFitColumns();

      // Each row lands in one bucket by its exact Resultado text; rows with any other text are not
      // counted in the message.
      int cod_Concluidas = myExecucao.Count(i => i.Resultado == "Concluída");
      int cod_Com_Aviso = myExecucao.Count(i => i.Resultado == "Concluída com aviso");
      int cod_Com_Erro = myExecucao.Count(i => i.Resultado == "Erro");
      int cod_Canceladas = myExecucao.Count(i => i.Resultado == "Não executada");

      StringBuilder cod_Texto = new StringBuilder();
      cod_Texto.AppendLine("Restore terminado em " + myRestore.Servidor + ".");
      cod_Texto.AppendLine();
      cod_Texto.AppendLine(string.Format("Concluídas: {0}", cod_Concluidas));
      if (cod_Com_Aviso > 0) { cod_Texto.AppendLine(string.Format("Concluídas com aviso: {0}", cod_Com_Aviso)); }
      if (cod_Com_Erro > 0) { cod_Texto.AppendLine(string.Format("Com erro: {0}", cod_Com_Erro)); }
      if (cod_Canceladas > 0) { cod_Texto.AppendLine(string.Format("Não executadas (cancelamento): {0}", cod_Canceladas)); }
      if (cod_Com_Aviso + cod_Com_Erro > 0)
      {
        cod_Texto.AppendLine();
        cod_Texto.Append("O motivo de cada aviso ou erro está na coluna Detalhe da Execução.");
      }
      if (cod_Erro_Conexao != null)
      {
        cod_Texto.AppendLine();
        cod_Texto.Append("Não foi possível reler as bases do servidor depois do restore. " + cod_Erro_Conexao.Message);
      }

      List<string> cod_Bases = Pegar_Bases_Restauradas();
      // When the host exposes the update button and something was restored, the summary becomes a
      // question and a Yes raises the event straight away; otherwise it is a plain notice.
      if (CALTARIX_Exibir_Atualizar_Bases && cod_Bases.Count > 0)
      {
        cod_Texto.AppendLine();
        cod_Texto.AppendLine();
        cod_Texto.Append(string.Format("Abrir agora a fila do RalviVo com as {0} bases restauradas? Ela confere as bases antes, e nada é atualizado sem a sua confirmação.", cod_Bases.Count));
        if (GlobalUtil.Mensagem.Exibir_Pergunta_Sim_Nao(cod_Texto.ToString(), this) == GlobalUtil.Mensagem.WindowsDialogResult.Yes) { Pedir_Atualizacao(); }
      }
      else { BriveVan.Global.GlobalUtil.Mensagem.Exibir_Aviso(cod_Texto.ToString(), this); }
    }

    /// <summary>
    /// Only concluded rows count, with or without a warning. Names are de-duplicated ignoring case,
    /// so "Vendas" and "VENDAS" give one entry.
    /// </summary>
    private List<string> Pegar_Bases_Restauradas()
    {
      return myExecucao.Where(i => i.Resultado == "Concluída" || i.Resultado == "Concluída com aviso")
                       .Select(i => i.Base_Destino).Distinct(StringComparer.OrdinalIgnoreCase).ToList();
    }

    private void Pedir_Atualizacao()
    {
      List<string> cod_Bases = Pegar_Bases_Restauradas();
      if (cod_Bases.Count == 0) { BriveVan.Global.GlobalUtil.Mensagem.Exibir_Aviso("Nenhuma base foi restaurada nesta aba ainda.", this); return; }

      // Server, user and password are taken from the same connection string the editor uses, which
      // is why a connection with no UserID is refused here.
      SqlConnectionStringBuilder cod_Conexao = new SqlConnectionStringBuilder(myRestore.String_Conexao);
      if (string.IsNullOrEmpty(cod_Conexao.UserID))
      {
        GlobalUtil.Mensagem.Exibir_Aviso("A atualização precisa de usuário e senha do SQL Server, e esta conexão não usa.\n\n" +
                                         "Conecte o editor com usuário e senha e tente de novo.", this);
        return;
      }

      SQLRestore_Atualizar_EventArgs cod_Envio = new SQLRestore_Atualizar_EventArgs();
      foreach (string cod_Base in cod_Bases)
      {
        // Each base gets " (restaurada)" appended to its display name; the database name itself
        // stays as restored.
        cod_Envio.Bases.Add(new clsDatabase() { Nome = cod_Base + " (restaurada)", Servidor = cod_Conexao.DataSource, BancoDados = cod_Base, Usuario = cod_Conexao.UserID, Senha = cod_Conexao.Password });
      }
      // With no subscriber the null-conditional call does nothing, and nothing tells the user.
      CALTARIX_Atualizar_Bases?.Invoke(this, cod_Envio);
    }

    /// <summary>
    /// Target of ProgressChanged and of the error path in RunWorkerCompleted; it only redraws and
    /// never revalidates, so situations stay as they were until Validar runs.
    /// </summary>
    private void Atualizar_Execucao()
    {
      gridControl_Fila.RefreshDataSource();
      Atualizar_Resumo();
    }

    //true trava a tela durante a execução, o destrava é o false no RunWorkerCompleted
    private void Bloquear_Tela(bool bExecutando)
    {
      // Everything that can change the queue, the folders or the recovery choice is disabled while
      // a run is active, and Cancelar is enabled only then.
      barButtonItem_Adicionar.Enabled = bExecutando == false;
      barButtonItem_Remover.Enabled = bExecutando == false;
      barButtonItem_Limpar.Enabled = bExecutando == false;
      barButtonItem_Restaurar.Enabled = bExecutando == false;
      barCheckItem_Recovery_Simple.Enabled = bExecutando == false;
      barButtonItem_Atualizar_Conexoes.Enabled = bExecutando == false;
      textEdit_Pasta_Dados.Enabled = bExecutando == false;
      textEdit_Pasta_Log.Enabled = bExecutando == false;
      barButtonItem_Cancelar.Enabled = bExecutando;
      // Enabled only outside a run and only when the last run restored at least one base.
      barButtonItem_Atualizar_Bases.Enabled = bExecutando == false && Pegar_Bases_Restauradas().Count > 0;
      // Grid editing is locked as well, so rows of myExecucao cannot be edited while the worker is
      // updating them.
      gridView_Fila.OptionsBehavior.Editable = bExecutando == false;
      Atualizar_Resumo();
    }
  }
}
