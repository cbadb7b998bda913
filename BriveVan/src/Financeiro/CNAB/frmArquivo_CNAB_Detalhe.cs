/*
 * Shows the details of one stored bank collection file, chosen by the ID given to the constructor,
 * and lets the user save a copy of it to disk. OnLoad opens a short-lived connection, loads an
 * Arquivo_CNAB, fills the read-only editors and binds its items to the grid. Salvar_Copia asks for
 * a path, then opens its own connection and loads the file again before writing, rather than
 * reusing myArquivo, whose connection was closed after loading. Both paths send errors to
 * Util.Erros.Processar_Erro and close the connection in a finally block.
 */
using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios.Financeiro.CNAB;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.ComponentModel;
using System.Windows.Forms;


namespace BriveVan.Financeiro.CNAB
{
  public class frmArquivo_CNAB_Detalhe : XtraForm
  {
    /// <summary>
    /// Kept so that both OnLoad and Salvar_Copia can load the same file by its ID.
    /// </summary>
    readonly string myRemessa_ID;
    /// <summary>
    /// Assigned in OnLoad and stays null if the Arquivo_CNAB constructor throws; Salvar_Copia
    /// returns early in that case.
    /// </summary>
    Arquivo_CNAB myArquivo;

    public frmArquivo_CNAB_Detalhe(string sRemessa_ID)
    {
      myRemessa_ID = sRemessa_ID;
      InitializeComponent();
      // In the designer, grid setup and event wiring are skipped.
      if (Program.IsInDesignMode(this)) return;
      gridView_Titulos.CALTARIX_Ajustar_UI(new ExtGridView.GridView_Atributos()
      {
        Editavel = DevExpress.Utils.DefaultBoolean.False,
        Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False,
        Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
        Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True,
        Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False
      });
      simpleButton_Salvar_Copia.Click += (s, e) => Salvar_Copia();
    }

    protected override void OnLoad(EventArgs e)
    {
      base.OnLoad(e);
      if (Program.IsInDesignMode(this)) return;
      // Declared outside the try block so that the finally block and the error check after it can
      // reach them.
      CALTARIX.ConexaoSqlClient myConexao_Local = null;
      Exception myErro = null;
      try
      {
        Util.Trabalho.Iniciar(true);
        myConexao_Local = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
        myArquivo = new Arquivo_CNAB(Util.Sessao.Sessao_Atual, myConexao_Local);
        // Carregar reports failure by returning an Exception, so returned errors and thrown errors
        // both end up in myErro.
        myErro = myArquivo.Carregar(myRemessa_ID);
      }
      catch (Exception erro)
      {
        myErro = erro;
      }
      finally
      {
        Util.Trabalho.Descansar();
        // The connection is null when its constructor threw, so it is checked before Fechar is
        // called.
        if (myConexao_Local != null && myConexao_Local.Estado_Conexao == System.Data.ConnectionState.Open) myConexao_Local.Fechar();
      }
      if (myErro != null)
      {
        // Disables saving for a file that failed to load.
        simpleButton_Salvar_Copia.Enabled = false;
        Util.Erros.Processar_Erro(myErro);
        return;
      }
      Text = "Detalhes do Arquivo de Cobrança (" + myArquivo.Tipo + ")";
      // When Remessa is true the file was sent to the bank; when false it was received from the
      // bank.
      textEdit_Tipo.Text = myArquivo.Remessa ? "Remessa (enviado ao banco)" : "Retorno (recebido do banco)";
      textEdit_Data.Text = myArquivo.Data.ToString("dd/MM/yyyy HH:mm");
      textEdit_Sequencial.Text = myArquivo.Sequencial;
      textEdit_Qtde_Titulos.Text = myArquivo.Itens.Count.ToString();
      textEdit_Conta.Text = myArquivo.Conta;
      textEdit_Funcionario.Text = myArquivo.Funcionario;

      // The grid columns bind to item properties by their GridCol_* field names.
      gridControl_Titulos.DataSource = myArquivo.Itens;
      // When Tamanho is zero the save button stays disabled, because there is no content to copy.
      simpleButton_Salvar_Copia.Enabled = myArquivo.Tamanho > 0;
    }

    void Salvar_Copia()
    {
      if (myArquivo == null) return;
      string myCaminho;
      using (var dlg = new SaveFileDialog())
      {
        dlg.FileName = myArquivo.Nome_Sugerido;
        dlg.Filter = "Arquivo de cobrança (*.txt;*.rem;*.ret;*.crm)|*.txt;*.rem;*.ret;*.crm|Todos os arquivos (*.*)|*.*";
        dlg.OverwritePrompt = true;
        // If the user cancels the dialog, the method returns before any database work is done.
        if (dlg.ShowDialog(this) != System.Windows.Forms.DialogResult.OK) return;
        myCaminho = dlg.FileName;
      }
      CALTARIX.ConexaoSqlClient myConexao_Local = null;
      Exception myErro = null;
      try
      {
        Util.Trabalho.Iniciar(true);
        myConexao_Local = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
        Arquivo_CNAB myArquivo_Local = new Arquivo_CNAB(Util.Sessao.Sessao_Atual, myConexao_Local);
        // Because of ??, Salvar_Copia runs only when Carregar returned null; a load error is kept
        // and nothing is written.
        myErro = myArquivo_Local.Carregar(myRemessa_ID) ?? myArquivo_Local.Salvar_Copia(myCaminho);
      }
      catch (Exception erro)
      {
        myErro = erro;
      }
      finally
      {
        Util.Trabalho.Descansar();
        if (myConexao_Local != null && myConexao_Local.Estado_Conexao == System.Data.ConnectionState.Open) myConexao_Local.Fechar();
      }
      if (myErro != null)
      {
        Util.Erros.Processar_Erro(myErro);
        return;
      }
      // The confirmation appears only when neither loading nor saving produced an error.
      Util.Mensagem.Exibir_Informacao("Cópia do arquivo salva em " + myCaminho + ".");
    }

    protected override void Dispose(bool disposing)
    {
      // Only the designer container is disposed here; the controls are released through
      // base.Dispose.
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Fechar has DialogResult Cancel and is also the form's CancelButton, so pressing Esc closes
    /// the form.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmArquivo_CNAB_Detalhe));
      this.layoutControl_Main = new DevExpress.XtraLayout.LayoutControl();
      this.textEdit_Tipo = new DevExpress.XtraEditors.TextEdit();
      this.textEdit_Data = new DevExpress.XtraEditors.TextEdit();
      this.textEdit_Sequencial = new DevExpress.XtraEditors.TextEdit();
      this.textEdit_Qtde_Titulos = new DevExpress.XtraEditors.TextEdit();
      this.textEdit_Conta = new DevExpress.XtraEditors.TextEdit();
      this.textEdit_Funcionario = new DevExpress.XtraEditors.TextEdit();
      this.gridControl_Titulos = new DevExpress.XtraGrid.GridControl();
      this.gridView_Titulos = new DevExpress.XtraGrid.Views.Grid.GridView();
      this.gridColumn_Documento = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn_Cliente = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn_Vencimento = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn_Valor = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn_Retorno_Banco = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn_Ocorrencia = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn_Data_Pagamento = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn_Valor_Pago = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn_Juros = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn_Multa = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn_Codigo_Banco = new DevExpress.XtraGrid.Columns.GridColumn();
      this.simpleButton_Salvar_Copia = new DevExpress.XtraEditors.SimpleButton();
      this.simpleButton_Fechar = new DevExpress.XtraEditors.SimpleButton();
      this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
      this.layoutControlItem_Tipo = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItem_Data = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItem_Sequencial = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItem_Qtde_Titulos = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItem_Conta = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItem_Funcionario = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItem_Titulos = new DevExpress.XtraLayout.LayoutControlItem();
      this.emptySpaceItem_Rodape = new DevExpress.XtraLayout.EmptySpaceItem();
      this.layoutControlItem_Salvar_Copia = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItem_Fechar = new DevExpress.XtraLayout.LayoutControlItem();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Main)).BeginInit();
      this.layoutControl_Main.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.textEdit_Tipo.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEdit_Data.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEdit_Sequencial.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEdit_Qtde_Titulos.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEdit_Conta.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEdit_Funcionario.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.gridControl_Titulos)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.gridView_Titulos)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Tipo)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Data)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Sequencial)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Qtde_Titulos)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Conta)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Funcionario)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Titulos)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Rodape)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Salvar_Copia)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Fechar)).BeginInit();
      this.SuspendLayout();
      // 
      // layoutControl_Main
      // 
      this.layoutControl_Main.Controls.Add(this.textEdit_Tipo);
      this.layoutControl_Main.Controls.Add(this.textEdit_Data);
      this.layoutControl_Main.Controls.Add(this.textEdit_Sequencial);
      this.layoutControl_Main.Controls.Add(this.textEdit_Qtde_Titulos);
      this.layoutControl_Main.Controls.Add(this.textEdit_Conta);
      this.layoutControl_Main.Controls.Add(this.textEdit_Funcionario);
      this.layoutControl_Main.Controls.Add(this.gridControl_Titulos);
      this.layoutControl_Main.Controls.Add(this.simpleButton_Salvar_Copia);
      this.layoutControl_Main.Controls.Add(this.simpleButton_Fechar);
      this.layoutControl_Main.Dock = System.Windows.Forms.DockStyle.Fill;
      this.layoutControl_Main.Location = new System.Drawing.Point(0, 0);
      this.layoutControl_Main.Name = "layoutControl_Main";
      this.layoutControl_Main.Root = this.Root;
      this.layoutControl_Main.Size = new System.Drawing.Size(1000, 560);
      this.layoutControl_Main.TabIndex = 0;
      this.layoutControl_Main.Text = "layoutControl_Main";
      // 
      // textEdit_Tipo
      // 
      this.textEdit_Tipo.Location = new System.Drawing.Point(90, 12);
      this.textEdit_Tipo.Name = "textEdit_Tipo";
      this.textEdit_Tipo.Properties.ReadOnly = true;
      this.textEdit_Tipo.Size = new System.Drawing.Size(150, 20);
      this.textEdit_Tipo.StyleController = this.layoutControl_Main;
      this.textEdit_Tipo.TabStop = false;
      // 
      // textEdit_Data
      // 
      this.textEdit_Data.Location = new System.Drawing.Point(330, 12);
      this.textEdit_Data.Name = "textEdit_Data";
      this.textEdit_Data.Properties.ReadOnly = true;
      this.textEdit_Data.Size = new System.Drawing.Size(170, 20);
      this.textEdit_Data.StyleController = this.layoutControl_Main;
      this.textEdit_Data.TabStop = false;
      // 
      // textEdit_Sequencial
      // 
      this.textEdit_Sequencial.Location = new System.Drawing.Point(590, 12);
      this.textEdit_Sequencial.Name = "textEdit_Sequencial";
      this.textEdit_Sequencial.Properties.ReadOnly = true;
      this.textEdit_Sequencial.Size = new System.Drawing.Size(150, 20);
      this.textEdit_Sequencial.StyleController = this.layoutControl_Main;
      this.textEdit_Sequencial.TabStop = false;
      // 
      // textEdit_Qtde_Titulos
      // 
      this.textEdit_Qtde_Titulos.Location = new System.Drawing.Point(830, 12);
      this.textEdit_Qtde_Titulos.Name = "textEdit_Qtde_Titulos";
      this.textEdit_Qtde_Titulos.Properties.ReadOnly = true;
      this.textEdit_Qtde_Titulos.Size = new System.Drawing.Size(150, 20);
      this.textEdit_Qtde_Titulos.StyleController = this.layoutControl_Main;
      this.textEdit_Qtde_Titulos.TabStop = false;
      // 
      // textEdit_Conta
      // 
      this.textEdit_Conta.Location = new System.Drawing.Point(90, 36);
      this.textEdit_Conta.Name = "textEdit_Conta";
      this.textEdit_Conta.Properties.ReadOnly = true;
      this.textEdit_Conta.Size = new System.Drawing.Size(510, 20);
      this.textEdit_Conta.StyleController = this.layoutControl_Main;
      this.textEdit_Conta.TabStop = false;
      // 
      // textEdit_Funcionario
      // 
      this.textEdit_Funcionario.Location = new System.Drawing.Point(690, 36);
      this.textEdit_Funcionario.Name = "textEdit_Funcionario";
      this.textEdit_Funcionario.Properties.ReadOnly = true;
      this.textEdit_Funcionario.Size = new System.Drawing.Size(290, 20);
      this.textEdit_Funcionario.StyleController = this.layoutControl_Main;
      this.textEdit_Funcionario.TabStop = false;
      // 
      // gridControl_Titulos
      // 
      this.gridControl_Titulos.Location = new System.Drawing.Point(12, 60);
      this.gridControl_Titulos.MainView = this.gridView_Titulos;
      this.gridControl_Titulos.Name = "gridControl_Titulos";
      this.gridControl_Titulos.Size = new System.Drawing.Size(976, 448);
      this.gridControl_Titulos.TabIndex = 6;
      this.gridControl_Titulos.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Titulos});
      // 
      // gridView_Titulos
      // 
      this.gridView_Titulos.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Documento,
            this.gridColumn_Cliente,
            this.gridColumn_Vencimento,
            this.gridColumn_Valor,
            this.gridColumn_Retorno_Banco,
            this.gridColumn_Ocorrencia,
            this.gridColumn_Data_Pagamento,
            this.gridColumn_Valor_Pago,
            this.gridColumn_Juros,
            this.gridColumn_Multa,
            this.gridColumn_Codigo_Banco});
      this.gridView_Titulos.GridControl = this.gridControl_Titulos;
      this.gridView_Titulos.Name = "gridView_Titulos";
      this.gridView_Titulos.OptionsBehavior.Editable = false;
      this.gridView_Titulos.OptionsView.ColumnAutoWidth = false;
      this.gridView_Titulos.OptionsView.ShowGroupPanel = false;
      // 
      // gridColumn_Documento
      // 
      this.gridColumn_Documento.Caption = "Documento";
      this.gridColumn_Documento.FieldName = "GridCol_Documento";
      this.gridColumn_Documento.Name = "gridColumn_Documento";
      this.gridColumn_Documento.Visible = true;
      this.gridColumn_Documento.VisibleIndex = 0;
      this.gridColumn_Documento.Width = 110;
      // 
      // gridColumn_Cliente
      // 
      this.gridColumn_Cliente.Caption = "Cliente";
      this.gridColumn_Cliente.FieldName = "GridCol_Cliente";
      this.gridColumn_Cliente.Name = "gridColumn_Cliente";
      this.gridColumn_Cliente.Visible = true;
      this.gridColumn_Cliente.VisibleIndex = 1;
      this.gridColumn_Cliente.Width = 250;
      // 
      // gridColumn_Vencimento
      // 
      this.gridColumn_Vencimento.Caption = "Vencimento";
      this.gridColumn_Vencimento.DisplayFormat.FormatString = "dd/MM/yyyy";
      this.gridColumn_Vencimento.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
      this.gridColumn_Vencimento.FieldName = "GridCol_Vencimento";
      this.gridColumn_Vencimento.Name = "gridColumn_Vencimento";
      this.gridColumn_Vencimento.Visible = true;
      this.gridColumn_Vencimento.VisibleIndex = 2;
      this.gridColumn_Vencimento.Width = 80;
      // 
      // gridColumn_Valor
      // 
      this.gridColumn_Valor.Caption = "Valor";
      this.gridColumn_Valor.DisplayFormat.FormatString = "N2";
      this.gridColumn_Valor.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
      this.gridColumn_Valor.FieldName = "GridCol_Valor";
      this.gridColumn_Valor.Name = "gridColumn_Valor";
      this.gridColumn_Valor.Visible = true;
      this.gridColumn_Valor.VisibleIndex = 3;
      this.gridColumn_Valor.Width = 90;
      // 
      // gridColumn_Retorno_Banco
      // 
      this.gridColumn_Retorno_Banco.Caption = "Retorno do Banco";
      this.gridColumn_Retorno_Banco.FieldName = "GridCol_Retorno_Banco";
      this.gridColumn_Retorno_Banco.Name = "gridColumn_Retorno_Banco";
      this.gridColumn_Retorno_Banco.Visible = true;
      this.gridColumn_Retorno_Banco.VisibleIndex = 4;
      this.gridColumn_Retorno_Banco.Width = 220;
      // 
      // gridColumn_Ocorrencia
      // 
      this.gridColumn_Ocorrencia.Caption = "Ocorrência";
      this.gridColumn_Ocorrencia.FieldName = "GridCol_Ocorrencia";
      this.gridColumn_Ocorrencia.Name = "gridColumn_Ocorrencia";
      this.gridColumn_Ocorrencia.Visible = true;
      this.gridColumn_Ocorrencia.VisibleIndex = 5;
      this.gridColumn_Ocorrencia.Width = 200;
      // 
      // gridColumn_Data_Pagamento
      // 
      this.gridColumn_Data_Pagamento.Caption = "Data Pagto.";
      this.gridColumn_Data_Pagamento.DisplayFormat.FormatString = "dd/MM/yyyy";
      this.gridColumn_Data_Pagamento.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
      this.gridColumn_Data_Pagamento.FieldName = "GridCol_Data_Pagamento";
      this.gridColumn_Data_Pagamento.Name = "gridColumn_Data_Pagamento";
      this.gridColumn_Data_Pagamento.Visible = true;
      this.gridColumn_Data_Pagamento.VisibleIndex = 6;
      this.gridColumn_Data_Pagamento.Width = 80;
      // 
      // gridColumn_Valor_Pago
      // 
      this.gridColumn_Valor_Pago.Caption = "Valor Pago";
      this.gridColumn_Valor_Pago.DisplayFormat.FormatString = "N2";
      this.gridColumn_Valor_Pago.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
      this.gridColumn_Valor_Pago.FieldName = "GridCol_Valor_Pago";
      this.gridColumn_Valor_Pago.Name = "gridColumn_Valor_Pago";
      this.gridColumn_Valor_Pago.Visible = true;
      this.gridColumn_Valor_Pago.VisibleIndex = 7;
      this.gridColumn_Valor_Pago.Width = 90;
      // 
      // gridColumn_Juros
      // 
      this.gridColumn_Juros.Caption = "Juros";
      this.gridColumn_Juros.DisplayFormat.FormatString = "N2";
      this.gridColumn_Juros.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
      this.gridColumn_Juros.FieldName = "GridCol_Juros";
      this.gridColumn_Juros.Name = "gridColumn_Juros";
      this.gridColumn_Juros.Visible = true;
      this.gridColumn_Juros.VisibleIndex = 8;
      this.gridColumn_Juros.Width = 75;
      // 
      // gridColumn_Multa
      // 
      this.gridColumn_Multa.Caption = "Multa";
      this.gridColumn_Multa.DisplayFormat.FormatString = "N2";
      this.gridColumn_Multa.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
      this.gridColumn_Multa.FieldName = "GridCol_Multa";
      this.gridColumn_Multa.Name = "gridColumn_Multa";
      this.gridColumn_Multa.Visible = true;
      this.gridColumn_Multa.VisibleIndex = 9;
      this.gridColumn_Multa.Width = 75;
      // 
      // gridColumn_Codigo_Banco
      // 
      this.gridColumn_Codigo_Banco.Caption = "Cód. no Banco";
      this.gridColumn_Codigo_Banco.FieldName = "GridCol_Codigo_Banco";
      this.gridColumn_Codigo_Banco.Name = "gridColumn_Codigo_Banco";
      this.gridColumn_Codigo_Banco.Visible = true;
      this.gridColumn_Codigo_Banco.VisibleIndex = 10;
      this.gridColumn_Codigo_Banco.Width = 130;
      // 
      // simpleButton_Salvar_Copia
      // 
      this.simpleButton_Salvar_Copia.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Salvar_Copia.ImageOptions.SvgImage")));
      this.simpleButton_Salvar_Copia.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
      this.simpleButton_Salvar_Copia.Location = new System.Drawing.Point(702, 512);
      this.simpleButton_Salvar_Copia.Name = "simpleButton_Salvar_Copia";
      this.simpleButton_Salvar_Copia.Size = new System.Drawing.Size(176, 36);
      this.simpleButton_Salvar_Copia.StyleController = this.layoutControl_Main;
      this.simpleButton_Salvar_Copia.TabIndex = 7;
      this.simpleButton_Salvar_Copia.Text = "Salvar Cópia do Arquivo";
      // 
      // simpleButton_Fechar
      // 
      this.simpleButton_Fechar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.simpleButton_Fechar.Location = new System.Drawing.Point(882, 512);
      this.simpleButton_Fechar.Name = "simpleButton_Fechar";
      this.simpleButton_Fechar.Size = new System.Drawing.Size(106, 36);
      this.simpleButton_Fechar.StyleController = this.layoutControl_Main;
      this.simpleButton_Fechar.TabIndex = 8;
      this.simpleButton_Fechar.Text = "&Fechar";
      // 
      // Root
      // 
      this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
      this.Root.GroupBordersVisible = false;
      this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Tipo,
            this.layoutControlItem_Data,
            this.layoutControlItem_Sequencial,
            this.layoutControlItem_Qtde_Titulos,
            this.layoutControlItem_Conta,
            this.layoutControlItem_Funcionario,
            this.layoutControlItem_Titulos,
            this.emptySpaceItem_Rodape,
            this.layoutControlItem_Salvar_Copia,
            this.layoutControlItem_Fechar});
      this.Root.Name = "Root";
      this.Root.Size = new System.Drawing.Size(1000, 560);
      this.Root.TextVisible = false;
      // 
      // layoutControlItem_Tipo
      // 
      this.layoutControlItem_Tipo.Control = this.textEdit_Tipo;
      this.layoutControlItem_Tipo.Location = new System.Drawing.Point(0, 0);
      this.layoutControlItem_Tipo.Name = "layoutControlItem_Tipo";
      this.layoutControlItem_Tipo.Size = new System.Drawing.Size(240, 24);
      this.layoutControlItem_Tipo.Text = "Tipo:";
      this.layoutControlItem_Tipo.TextSize = new System.Drawing.Size(74, 13);
      // 
      // layoutControlItem_Data
      // 
      this.layoutControlItem_Data.Control = this.textEdit_Data;
      this.layoutControlItem_Data.Location = new System.Drawing.Point(240, 0);
      this.layoutControlItem_Data.Name = "layoutControlItem_Data";
      this.layoutControlItem_Data.Size = new System.Drawing.Size(260, 24);
      this.layoutControlItem_Data.Text = "Data:";
      this.layoutControlItem_Data.TextSize = new System.Drawing.Size(74, 13);
      // 
      // layoutControlItem_Sequencial
      // 
      this.layoutControlItem_Sequencial.Control = this.textEdit_Sequencial;
      this.layoutControlItem_Sequencial.Location = new System.Drawing.Point(500, 0);
      this.layoutControlItem_Sequencial.Name = "layoutControlItem_Sequencial";
      this.layoutControlItem_Sequencial.Size = new System.Drawing.Size(240, 24);
      this.layoutControlItem_Sequencial.Text = "Sequencial:";
      this.layoutControlItem_Sequencial.TextSize = new System.Drawing.Size(74, 13);
      // 
      // layoutControlItem_Qtde_Titulos
      // 
      this.layoutControlItem_Qtde_Titulos.Control = this.textEdit_Qtde_Titulos;
      this.layoutControlItem_Qtde_Titulos.Location = new System.Drawing.Point(740, 0);
      this.layoutControlItem_Qtde_Titulos.Name = "layoutControlItem_Qtde_Titulos";
      this.layoutControlItem_Qtde_Titulos.Size = new System.Drawing.Size(240, 24);
      this.layoutControlItem_Qtde_Titulos.Text = "Títulos:";
      this.layoutControlItem_Qtde_Titulos.TextSize = new System.Drawing.Size(74, 13);
      // 
      // layoutControlItem_Conta
      // 
      this.layoutControlItem_Conta.Control = this.textEdit_Conta;
      this.layoutControlItem_Conta.Location = new System.Drawing.Point(0, 24);
      this.layoutControlItem_Conta.Name = "layoutControlItem_Conta";
      this.layoutControlItem_Conta.Size = new System.Drawing.Size(600, 24);
      this.layoutControlItem_Conta.Text = "Conta:";
      this.layoutControlItem_Conta.TextSize = new System.Drawing.Size(74, 13);
      // 
      // layoutControlItem_Funcionario
      // 
      this.layoutControlItem_Funcionario.Control = this.textEdit_Funcionario;
      this.layoutControlItem_Funcionario.Location = new System.Drawing.Point(600, 24);
      this.layoutControlItem_Funcionario.Name = "layoutControlItem_Funcionario";
      this.layoutControlItem_Funcionario.Size = new System.Drawing.Size(380, 24);
      this.layoutControlItem_Funcionario.Text = "Funcionário:";
      this.layoutControlItem_Funcionario.TextSize = new System.Drawing.Size(74, 13);
      // 
      // layoutControlItem_Titulos
      // 
      this.layoutControlItem_Titulos.Control = this.gridControl_Titulos;
      this.layoutControlItem_Titulos.Location = new System.Drawing.Point(0, 48);
      this.layoutControlItem_Titulos.Name = "layoutControlItem_Titulos";
      this.layoutControlItem_Titulos.Size = new System.Drawing.Size(980, 452);
      this.layoutControlItem_Titulos.TextSize = new System.Drawing.Size(0, 0);
      this.layoutControlItem_Titulos.TextVisible = false;
      // 
      // emptySpaceItem_Rodape
      // 
      this.emptySpaceItem_Rodape.AllowHotTrack = false;
      this.emptySpaceItem_Rodape.Location = new System.Drawing.Point(0, 500);
      this.emptySpaceItem_Rodape.Name = "emptySpaceItem_Rodape";
      this.emptySpaceItem_Rodape.Size = new System.Drawing.Size(690, 40);
      // 
      // layoutControlItem_Salvar_Copia
      // 
      this.layoutControlItem_Salvar_Copia.Control = this.simpleButton_Salvar_Copia;
      this.layoutControlItem_Salvar_Copia.Location = new System.Drawing.Point(690, 500);
      this.layoutControlItem_Salvar_Copia.MaxSize = new System.Drawing.Size(180, 40);
      this.layoutControlItem_Salvar_Copia.MinSize = new System.Drawing.Size(180, 40);
      this.layoutControlItem_Salvar_Copia.Name = "layoutControlItem_Salvar_Copia";
      this.layoutControlItem_Salvar_Copia.Size = new System.Drawing.Size(180, 40);
      this.layoutControlItem_Salvar_Copia.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      this.layoutControlItem_Salvar_Copia.TextSize = new System.Drawing.Size(0, 0);
      this.layoutControlItem_Salvar_Copia.TextVisible = false;
      // 
      // layoutControlItem_Fechar
      // 
      this.layoutControlItem_Fechar.Control = this.simpleButton_Fechar;
      this.layoutControlItem_Fechar.Location = new System.Drawing.Point(870, 500);
      this.layoutControlItem_Fechar.MaxSize = new System.Drawing.Size(110, 40);
      this.layoutControlItem_Fechar.MinSize = new System.Drawing.Size(110, 40);
      this.layoutControlItem_Fechar.Name = "layoutControlItem_Fechar";
      this.layoutControlItem_Fechar.Size = new System.Drawing.Size(110, 40);
      this.layoutControlItem_Fechar.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      this.layoutControlItem_Fechar.TextSize = new System.Drawing.Size(0, 0);
      this.layoutControlItem_Fechar.TextVisible = false;
      // 
      // frmArquivo_CNAB_Detalhe
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.simpleButton_Fechar;
      this.ClientSize = new System.Drawing.Size(1000, 560);
      this.Controls.Add(this.layoutControl_Main);
      this.Name = "frmArquivo_CNAB_Detalhe";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Detalhes do Arquivo de Cobrança";
      ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Main)).EndInit();
      this.layoutControl_Main.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.textEdit_Tipo.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEdit_Data.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEdit_Sequencial.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEdit_Qtde_Titulos.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEdit_Conta.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEdit_Funcionario.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.gridControl_Titulos)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.gridView_Titulos)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Tipo)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Data)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Sequencial)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Qtde_Titulos)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Conta)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Funcionario)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Titulos)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Rodape)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Salvar_Copia)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Fechar)).EndInit();
      this.ResumeLayout(false);
    }

    #endregion

    private DevExpress.XtraLayout.LayoutControl layoutControl_Main;
    private TextEdit textEdit_Tipo;
    private TextEdit textEdit_Data;
    private TextEdit textEdit_Sequencial;
    private TextEdit textEdit_Qtde_Titulos;
    private TextEdit textEdit_Conta;
    private TextEdit textEdit_Funcionario;
    private DevExpress.XtraGrid.GridControl gridControl_Titulos;
    private GridView gridView_Titulos;
    private GridColumn gridColumn_Documento;
    private GridColumn gridColumn_Cliente;
    private GridColumn gridColumn_Vencimento;
    private GridColumn gridColumn_Valor;
    private GridColumn gridColumn_Retorno_Banco;
    private GridColumn gridColumn_Ocorrencia;
    private GridColumn gridColumn_Data_Pagamento;
    private GridColumn gridColumn_Valor_Pago;
    private GridColumn gridColumn_Juros;
    private GridColumn gridColumn_Multa;
    private GridColumn gridColumn_Codigo_Banco;
    private SimpleButton simpleButton_Salvar_Copia;
    private SimpleButton simpleButton_Fechar;
    private DevExpress.XtraLayout.LayoutControlGroup Root;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Tipo;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Data;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Sequencial;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Qtde_Titulos;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Conta;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Funcionario;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Titulos;
    private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Rodape;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Salvar_Copia;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Fechar;
    /// <summary>
    /// Stays null unless the designer creates it, which is why Dispose checks it.
    /// </summary>
    private System.ComponentModel.IContainer components = null;
  }
}
