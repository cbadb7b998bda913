/*
 * Lists the supplier invoices stored for a chosen period and matches NF-e XML files from a folder
 * the user picks against them. Loading the form wires the ribbon button and tab handlers, then
 * applies grid options and a default period. The refresh button runs a stored procedure whose
 * first table feeds the listing grid. The attach button passes each .xml path found under the
 * folder to Importar_XML, sharing one SQL connection across all of them. Importar_XML parses the
 * file through Importar_XML_V4 and decides the outcome, and Registrar_Atividade records every
 * outcome in myAtividades, which backs the alerts grid and is emptied at the start of each scan.
 */
using CALTARIX;
using CALTARIX.Funcoes;
using CALTARIX.NFe.Schemas.Std;
using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;
using CALTARIX.Winforms;
using pl_009;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace BriveVan.Fiscal
{
  /// <summary>
  /// Tax screen listing received supplier invoices for a period and attaching matching NF-e XML
  /// files found in a folder, with one logged outcome per file.
  /// </summary>
  public class frmRepositorio_XML : RibbonForm
  {
    private DevExpress.XtraBars.Ribbon.RibbonControl ribbon_Principal;
    private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage_NF_Terceiros;
    private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
    private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
    private DevExpress.XtraBars.Navigation.TabPane tabPane_Repositorio;
    private DevExpress.XtraBars.Navigation.TabNavigationPage tabNavigationPage_Terceiros;
    private DevExpress.XtraBars.Navigation.TabNavigationPage tabNavigationPage_Propria;
    private DevExpress.XtraEditors.PanelControl panelControl_Terceiro_Top;
    private DevExpress.XtraEditors.GroupControl groupControl1;
    private Componentes.CALTARIXPeriodo.CALTARIXPeriodo evranoPeriodo_Terceiros_Data;
    private DevExpress.XtraEditors.RadioGroup radioGroup1;
    private DevExpress.XtraBars.BarButtonItem barButtonItem_Terceiros_Importar;
    private FolderBrowserDialog folderBrowserDialog_Procurar;
    private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage_NF_Propria;
    private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup2;
    private DevExpress.XtraTab.XtraTabControl xtraTabControl_Terceiros;
    private DevExpress.XtraTab.XtraTabPage xtraTabPage_Terceiros_Listagem;
    private DevExpress.XtraGrid.GridControl gridControl_Terceiros;
    private DevExpress.XtraGrid.Views.Grid.GridView gridView_Terceiros;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn11;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn12;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn13;
    private DevExpress.XtraTab.XtraTabPage xtraTabPage_Terceiros_Avisos;
    private DevExpress.XtraGrid.GridControl gridControl_Terceiros_Avisos;
    private DevExpress.XtraGrid.Views.Grid.GridView gridView_Terceiros_Avisos;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
    private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit repositoryItemMemoEdit_Aviso;
    private DevExpress.XtraEditors.PanelControl panelControl_Terceiros_Anexar_Avisos;
    private CALTARIXOpcoesGridView evranoOpcoesGridView_Terceiros_Avisos;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn14;
    private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit repositoryItemMemoEdit_Arquivo;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn15;
    private DevExpress.XtraEditors.PanelControl panelControl1;
    private CALTARIXOpcoesGridView evranoOpcoesGridView_Terceiros;
    /// <summary>
    /// Shared log of scan outcomes, kept newest first and bound to the alerts grid.
    /// Limpar_Atividade empties this same instance in place, so the grid binding always points at
    /// it.
    /// </summary>
    private List<clsAtividade> myAtividades = new List<clsAtividade>();
    private System.ComponentModel.IContainer components = null;

    public frmRepositorio_XML()
    {
      InitializeComponent();
    }

    /// <summary>
    /// Atualizar_Grid_Terceiros is not called here. It is only handed to the refresh button created
    /// in Inicializar_Componentes.
    /// </summary>
    private void frmRepositorio_XML_Load(object sender, EventArgs e)
    {
      // Handlers are attached on Load rather than in the designer code, so they exist only once
      // the form has loaded.
      barButtonItem_Terceiros_Importar.ItemClick += BarButtonItem_Terceiros_Importar_ItemClick;
      tabPane_Repositorio.SelectedPageChanged += TabPane_Repositorio_SelectedPageChanged;

      Inicializar_Componentes();
    }

    /// <summary>
    /// Shows the ribbon page that matches the newly selected tab page and hides the other one. A
    /// page outside both branches leaves the ribbon unchanged.
    /// </summary>
    private void TabPane_Repositorio_SelectedPageChanged(object sender, DevExpress.XtraBars.Navigation.SelectedPageChangedEventArgs e)
    {
      // The page being shown is made visible before it is selected on the parent ribbon, and the
      // other page is hidden only afterwards. The cast assumes the form is hosted in an
      // mdiPrincipal; any other parent makes the call throw.
      if (e.Page == tabNavigationPage_Terceiros)
      {
        ribbonPage_NF_Terceiros.Visible = true;

        (base.MdiParent as mdiPrincipal).Selecionar_RibbonPage(ribbonPage_NF_Terceiros);

        ribbonPage_NF_Propria.Visible = false;
      }
      else if (e.Page == tabNavigationPage_Propria)
      {
        ribbonPage_NF_Propria.Visible = true;

        (base.MdiParent as mdiPrincipal).Selecionar_RibbonPage(ribbonPage_NF_Propria);

        ribbonPage_NF_Terceiros.Visible = false;
      }
    }

    /// <summary>
    /// The whole scan runs on the UI thread between Util.Trabalho.Iniciar and Descansar. Cancelling
    /// the dialog does nothing, and the alerts are not cleared.
    /// </summary>
    private void BarButtonItem_Terceiros_Importar_ItemClick(object sender, ItemClickEventArgs e)
    {
      if (folderBrowserDialog_Procurar.ShowDialog() == DialogResult.OK)
      {
        Util.Trabalho.Iniciar(true);

        // Gets the .xml paths for the chosen folder. An empty result still clears the alerts and
        // switches to the alerts tab, with no entries logged.
        List<string> myArquivos = CALTARIX.Funcoes.Util.Buscar_Arquivos_Recursivo(folderBrowserDialog_Procurar.SelectedPath, "*.xml");

        // The maximum is the number of paths found, and the loop below increments once per file.
        Util.Trabalho.Progresso.Iniciar(myArquivos.Count, false);

        // A single connection is shared by every file in the scan and closed only after the loop
        // ends.
        ConexaoSqlClient myConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

        // Entries from a previous scan are cleared so the alerts tab shows only this run.
        Limpar_Atividade();

        xtraTabControl_Terceiros.SelectedTabPage = xtraTabPage_Terceiros_Avisos;

        foreach (string myArquivo in myArquivos)
        {
          // The message is built before the increment, so it shows the count of files already
          // analysed.
          Util.Trabalho.Progresso.Atualizar($"Analisando arquivo {Util.Trabalho.Progresso.Progresso_Atual} de {Util.Trabalho.Progresso.Maximo} | {myArquivo}, aguarde...");
          Util.Trabalho.Progresso.Incrementar();

          // Only the parse and attach steps inside Importar_XML catch exceptions. An exception
          // from the supplier, customer or invoice lookups propagates out of this loop and skips
          // the close below.
          Importar_XML(myArquivo, myConexao);
        }

        // The same connection object was handed to every clsNota_Fiscal_Terceiros, clsFornecedor
        // and clsCliente built during the scan, so it is closed only once, after the last file.
        myConexao.Fechar();
        myConexao = null;

        Util.Trabalho.Descansar();
      }
    }

    /// <summary>
    /// Runtime setup applied over the designer values: image collections, the button icon, the
    /// filter and refresh buttons, grid styling and the option bars bound to each grid.
    /// </summary>
    private void Inicializar_Componentes()
    {
      ribbon_Principal.Images = CALTARIX.Winforms.Util.Criar_ImageCollection_16();
      ribbon_Principal.LargeImages = CALTARIX.Winforms.Util.Criar_ImageCollection_32();

      // The same index is used in both the small and the large collection assigned just above, so
      // it must be valid in both sets.
      barButtonItem_Terceiros_Importar.ImageIndex = 28;
      barButtonItem_Terceiros_Importar.LargeImageIndex = 28;

      // Each button is added to the top panel and calls back into the method passed as its last
      // argument.
      Util.Guidelines.Criar_Botao_Limpar_Filtros("simpleButton_Limpar_Filtros_Terceiros", panelControl_Terceiro_Top, Limpar_Filtros_Terceiros);
      Util.Guidelines.Criar_Botao_Atualizar_Grid("simpleButton_Atualizar_Grid_Terceiros", panelControl_Terceiro_Top, Atualizar_Grid_Terceiros);

      ExtGridView.GridView_Atributos atributos = new ExtGridView.GridView_Atributos
      {
        Editavel = DefaultBoolean.True,
        Exibir_Auto_Filtro = DefaultBoolean.False,
        Exibir_Indicador_Registro = DefaultBoolean.True,
        Exibir_Linhas_Horizontais = DefaultBoolean.False,
        Exibir_Linhas_Verticais = DefaultBoolean.True,
        Exibir_Linhas_Zebradas = DefaultBoolean.False,
        Exibir_Rodape = DefaultBoolean.False,
        Exibir_Painel_Agrupamento = DefaultBoolean.True,
        Quebrar_Linha_Header = DefaultBoolean.False
      };

      ExtGridView.CALTARIX_Ajustar_UI(gridView_Terceiros, atributos);

      // These settings differ from the listing grid's only in turning zebra rows on.
      atributos = new ExtGridView.GridView_Atributos
      {
        Editavel = DefaultBoolean.True,
        Exibir_Auto_Filtro = DefaultBoolean.False,
        Exibir_Indicador_Registro = DefaultBoolean.True,
        Exibir_Linhas_Horizontais = DefaultBoolean.False,
        Exibir_Linhas_Verticais = DefaultBoolean.True,
        Exibir_Linhas_Zebradas = DefaultBoolean.True,
        Exibir_Rodape = DefaultBoolean.False,
        Exibir_Painel_Agrupamento = DefaultBoolean.True,
        Quebrar_Linha_Header = DefaultBoolean.False
      };

      ExtGridView.CALTARIX_Ajustar_UI(gridView_Terceiros_Avisos, atributos);

      // Rows grow to fit their content, so the memo editors on the Arquivo and Aviso columns can
      // show long paths and messages over several lines.
      gridView_Terceiros_Avisos.OptionsView.RowAutoHeight = true;

      // These values replace the designer's, which leave the controlled view null and hide export
      // and print. Only export and print end up shown.
      evranoOpcoesGridView_Terceiros_Avisos.CALTARIX_GridView_Controlado = gridView_Terceiros_Avisos;
      evranoOpcoesGridView_Terceiros_Avisos.CALTARIX_Exibir_Botao_Colunas = false;
      evranoOpcoesGridView_Terceiros_Avisos.CALTARIX_Exibir_Botao_Desmarcar = false;
      evranoOpcoesGridView_Terceiros_Avisos.CALTARIX_Exibir_Botao_Editar = false;
      evranoOpcoesGridView_Terceiros_Avisos.CALTARIX_Exibir_Botao_Expandir = false;
      evranoOpcoesGridView_Terceiros_Avisos.CALTARIX_Exibir_Botao_Exportar = true;
      evranoOpcoesGridView_Terceiros_Avisos.CALTARIX_Exibir_Botao_Imprimir = true;
      evranoOpcoesGridView_Terceiros_Avisos.CALTARIX_Exibir_Botao_Marcar = false;
      evranoOpcoesGridView_Terceiros_Avisos.CALTARIX_Exibir_Botao_Processar = false;
      evranoOpcoesGridView_Terceiros_Avisos.CALTARIX_Exibir_Botao_Recolher = false;

      // The listing grid gets the same option set as the alerts grid, bound to its own view.
      evranoOpcoesGridView_Terceiros.CALTARIX_GridView_Controlado = gridView_Terceiros;
      evranoOpcoesGridView_Terceiros.CALTARIX_Exibir_Botao_Colunas = false;
      evranoOpcoesGridView_Terceiros.CALTARIX_Exibir_Botao_Desmarcar = false;
      evranoOpcoesGridView_Terceiros.CALTARIX_Exibir_Botao_Editar = false;
      evranoOpcoesGridView_Terceiros.CALTARIX_Exibir_Botao_Expandir = false;
      evranoOpcoesGridView_Terceiros.CALTARIX_Exibir_Botao_Exportar = true;
      evranoOpcoesGridView_Terceiros.CALTARIX_Exibir_Botao_Imprimir = true;
      evranoOpcoesGridView_Terceiros.CALTARIX_Exibir_Botao_Marcar = false;
      evranoOpcoesGridView_Terceiros.CALTARIX_Exibir_Botao_Processar = false;
      evranoOpcoesGridView_Terceiros.CALTARIX_Exibir_Botao_Recolher = false;

      // Sets the initial period, replacing the fixed dates set in the designer.
      Limpar_Filtros_Terceiros();
    }

    /// <summary>
    /// The times are kept as they are. When this runs at 14:00, the period runs from 14:00 thirty
    /// days earlier to 14:00 now.
    /// </summary>
    private void Limpar_Filtros_Terceiros()
    {
      // The default period covers the last 30 days up to the current time.
      evranoPeriodo_Terceiros_Data.CALTARIX_Data_Inicial = DateTime.Now.AddDays(-30);
      evranoPeriodo_Terceiros_Data.CALTARIX_Data_Final = DateTime.Now;
    }

    /// <summary>
    /// Creates its own connection instead of sharing the one used by the scan. Each refresh
    /// replaces the grid's previous table.
    /// </summary>
    private void Atualizar_Grid_Terceiros()
    {
      ConexaoSqlClient myConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
      Stored_Procedure myStored_Procedure = new Stored_Procedure("sp_frmRepositorio_XML_Atualizar_Grid_Terceiros");

      // Both bounds are sent as SqlDbType.Date, so the time part set by Limpar_Filtros_Terceiros
      // is dropped and only the dates reach the procedure.
      myStored_Procedure.Adicionar_Parametro("@Data_Inicial", SqlDbType.Date, evranoPeriodo_Terceiros_Data.CALTARIX_Data_Inicial, false);
      myStored_Procedure.Adicionar_Parametro("@Data_Final", SqlDbType.Date, evranoPeriodo_Terceiros_Data.CALTARIX_Data_Final, false);

      myConexao.Carregar_Stored_Procedure(myStored_Procedure);

      // Only the first result set of the procedure is bound to the grid.
      gridControl_Terceiros.DataSource = myStored_Procedure.Retorno_DataSet.Tables[0];
    }

    /// <summary>
    /// Clears the list in place and re-binds and refreshes the grid the same way
    /// Registrar_Atividade does, so the alerts tab shows an empty grid before the first file is
    /// handled.
    /// </summary>
    public void Limpar_Atividade()
    {
      myAtividades.Clear();

      gridControl_Terceiros_Avisos.DataSource = myAtividades;
      gridControl_Terceiros_Avisos.RefreshDataSource();

      Application.DoEvents();
    }

    public void Registrar_Atividade(string sArquivo, string sAviso, string sObservacoes)
    {
      // Inserting at the front keeps the newest entry at the top of the alerts grid.
      myAtividades.Insert(0, new clsAtividade(sArquivo, sAviso, sObservacoes));

      // A plain List raises no change notifications, so the data source is re-bound and refreshed
      // by hand after each change.
      gridControl_Terceiros_Avisos.DataSource = myAtividades;
      gridControl_Terceiros_Avisos.RefreshDataSource();

      // The scan runs on the UI thread, so pumping messages here is what lets the grid repaint
      // while files are being processed.
      Application.DoEvents();
    }

    /// <summary>
    /// Handles one file: reads it, finds the issuer by CPF/CNPJ, finds the invoice by number,
    /// checks the total, and attaches the XML when it has a protocol. Every path ends in exactly
    /// one activity entry, except a parse failure that has already logged its own error.
    /// </summary>
    private void Importar_XML(string sArquivo_XML, ConexaoSqlClient objConexao)
    {
      string myChave_Acesso = string.Empty;
      string xSerie;
      string xNumero = string.Empty;
      string myCNPJ_CPF = string.Empty;
      string myNFE_Chave_Acesso = string.Empty;
      string myNFE_Protocolo = string.Empty;
      decimal Total;
      Total = 0;

      bool bImportado = false;

      // Holds the version string returned for the file. A null, empty or blank result logs the
      // file as unknown and skips every lookup.
      xSerie = CALTARIX.NFe.Schemas.Std.Util.Pegar_Versao_XML(sArquivo_XML);

      if (!string.IsNullOrWhiteSpace(xSerie))
      {
        // Only the first character of the schema version is used. Versions starting with 2, 3 or 4
        // all go through the same parser, and any other version falls through to the "not NF-e"
        // alert.
        xSerie = xSerie.Substring(0, 1);

        if (xSerie == "2")
        {
        bImportado = Importar_XML_V4(sArquivo_XML, out myChave_Acesso, out xNumero, out myCNPJ_CPF, out Total, out myNFE_Chave_Acesso, out myNFE_Protocolo);
        }
        else if (xSerie == "3")
        {
          bImportado = Importar_XML_V4(sArquivo_XML, out myChave_Acesso, out xNumero, out myCNPJ_CPF, out Total, out myNFE_Chave_Acesso, out myNFE_Protocolo);
        }
        else if (xSerie == "4")
        {
          bImportado = Importar_XML_V4(sArquivo_XML, out myChave_Acesso, out xNumero, out myCNPJ_CPF, out Total, out myNFE_Chave_Acesso, out myNFE_Protocolo);
        }

        // Reached when the version starts with another character, or when the parser returned
        // false. A file that could not be opened already got an open-error entry, so it ends up
        // with two entries.
        if (!bImportado)
        {
          Registrar_Atividade(sArquivo_XML, "Alerta: Arquivo XML não parece ser NF-e", string.Empty);
        }
      }
      else
      {
        bImportado = false;
        Registrar_Atividade(sArquivo_XML, "Alerta: Arquivo XML Desconhecido", string.Empty);
      }


      if (bImportado)
      {
        // All three objects share the scan's connection and the current session. Only the ones
        // whose lookup succeeds are attached to Emitente.
        clsNota_Fiscal_Terceiros Nfe_Terceiro = new clsNota_Fiscal_Terceiros(Util.Sessao.Sessao_Atual, objConexao);
        clsFornecedor myFornecedor = new clsFornecedor(Util.Sessao.Sessao_Atual, objConexao);
        clsCliente myCliente = new clsCliente(Util.Sessao.Sessao_Atual, objConexao);

        bool bAchou = false;

        // An 11-character document is a CPF and a 14-character one is a CNPJ. Any other length
        // sets neither, and both lookups below then run with no document set.
        if (myCNPJ_CPF.Length == 11)
        {
          myFornecedor.CPF = myCNPJ_CPF;
          myCliente.CPF = myCNPJ_CPF;
        }
        else if (myCNPJ_CPF.Length == 14)
        {
          myFornecedor.CNPJ = myCNPJ_CPF;
          myCliente.CNPJ = myCNPJ_CPF;
        }

        // The supplier and customer lookups are independent. When the document exists as both,
        // both are assigned to the issuer, and either one alone is enough to go on.
        if (myFornecedor.Carregar_Por_CPF_CNPJ())
        {
          Nfe_Terceiro.Emitente.Fornecedor = myFornecedor;
          bAchou = true;
        }

        if (myCliente.Carregar_Por_CPF_CNPJ())
        {
          Nfe_Terceiro.Emitente.Cliente = myCliente;
          bAchou = true;
        }

        if (bAchou)
        {
          // The number is padded with zeros to width 10 before the lookup. The same padding is
          // used in the messages below, so the logged number is the one that was searched for.
          Nfe_Terceiro.Numero = Texto.Preencher_Zeros(xNumero, 10);

          // The lookup gets the padded number and the issuer set above. For example, a file with
          // nNF 1234 is searched for, and logged, as 0000001234.
          if(Nfe_Terceiro.Carregar_Por_Numero())
          {
            // The totals are compared as exact decimals with no tolerance, so a difference of a
            // single cent is logged as a divergence and nothing is attached.
            if (Nfe_Terceiro.Total_Nota == Total)
            {
              // Only the file name is compared, case-insensitively. The folder it came from does
              // not matter, so the same file found under another folder counts as already
              // attached.
              if (string.IsNullOrWhiteSpace(Nfe_Terceiro.Arquivo_XML_Nome) || Nfe_Terceiro.Arquivo_XML_Nome.ToUpper() != sArquivo_XML.Split('\\').LastOrDefault().ToUpper())
              {
                // An XML without an authorisation protocol is never attached. It is only reported,
                // with a different wording depending on whether the invoice already has an XML.
                if (string.IsNullOrWhiteSpace(myNFE_Protocolo))
                {
                  // This branch compares with string.Empty rather than IsNullOrWhiteSpace, so a
                  // null stored file name takes the else branch and is reported as already having
                  // an XML.
                  if (Nfe_Terceiro.Arquivo_XML_Nome == string.Empty)
                  {
                    Registrar_Atividade(sArquivo_XML, "Alerta: XML de NF-e não autorizada (falta protocolo)", $"Nota: {Nfe_Terceiro.Numero} | Total: {Nfe_Terceiro.Total_Nota} | O XML não possui protocolo, a nota foi localizada no sistema e não possui XML anexado.");
                  }
                  else
                  {
                    Registrar_Atividade(sArquivo_XML, "Informativo: XML ignorado (falta protocolo)", $"Nota: {Nfe_Terceiro.Numero} | Total: {Nfe_Terceiro.Total_Nota} | O XML não possui protocolo, a nota foi localizada no sistema porém já possui um XML anexado.");
                  }
                }
                else
                {
                  // An attach failure is logged for this file only, so the folder scan goes on
                  // with the next file.
                  try
                  {
                    // Passes the full path, the access key cut from the infNFe Id and the protocol
                    // read from the file.
                    Nfe_Terceiro.Anexar_XML_NFe(sArquivo_XML, myNFE_Chave_Acesso, myNFE_Protocolo);
                    Registrar_Atividade(sArquivo_XML, "Informativo: XML anexado com sucesso", $"Nota: {Nfe_Terceiro.Numero} | Total: {Nfe_Terceiro.Total_Nota}");
                  }
                  catch (Exception erro)
                  {
                    Registrar_Atividade(sArquivo_XML, "Erro: Problema ao tentar anexar XML", $"Nota: {Nfe_Terceiro.Numero} | Total: {Nfe_Terceiro.Total_Nota} | Erro: {erro.Message}");
                  }
                }
              }
              else
              {
                // Reached when the stored file name equals this file's name, so nothing is
                // attached.
                Registrar_Atividade(sArquivo_XML, "Informativo: XML já foi anexado anteriormente", $"Nota: {Nfe_Terceiro.Numero} | Total: {Nfe_Terceiro.Total_Nota}");
              }
            }
            else
            {
              // Both totals are printed with the current culture's format, while the file's total
              // was parsed with the "en" culture.
              Registrar_Atividade(sArquivo_XML, "Alerta: Total Divergente Entre XML x Sistema", $"Total XML: {Total} | Total Sistema: {Nfe_Terceiro.Total_Nota.ToString()} | Número: {Texto.Preencher_Zeros(xNumero, 10)}");
            }
          }
          else
          {
            // The issuer was found, but no invoice matched the padded number.
            Registrar_Atividade(sArquivo_XML, "Alerta: Nota Fiscal Não Encontrada", "Número: " + Texto.Preencher_Zeros(xNumero, 10));
          }
        }
        else
        {
          // Logged when neither lookup succeeded. The document is shown exactly as it came from
          // the file, empty when the file had none.
          Registrar_Atividade(sArquivo_XML, "Alerta: Emitente Não Encontrado", "CNPJ/CPF: " + myCNPJ_CPF);
        }
      }
    }

    /// <summary>
    /// Fills the out values from the infNFe data of the file. It returns false when the file cannot
    /// be read, has no infNFe row, or any field read throws. All out values are set to empty or
    /// zero first, so callers get defined values even on failure.
    /// </summary>
    private bool Importar_XML_V4(
      string sArquivo_XML,
      out string sChave_Acesso,
      out string sNumero,
      out string sCNPJ_CPF,
      out decimal dTotal,
      out string sNFE_Chave_Acesso,
      out string sNFE_Protocolo
    )
    {
      // A new typed DataSet is created for each call, so rows from earlier files never reach this
      // one.
      NewDataSet myConjunto = new NewDataSet();

      sChave_Acesso = string.Empty;
      sNumero = string.Empty;
      sCNPJ_CPF = string.Empty;
      dTotal = 0;
      sNFE_Chave_Acesso = string.Empty;
      sNFE_Protocolo = string.Empty;

      NewDataSet.infNFeRow myInfNFe;

      try
      {
        myConjunto.infNFe.ReadXml(sArquivo_XML);
        // The protocol is read by a separate call on the file path. The caller tests the result
        // with IsNullOrWhiteSpace to decide whether the XML can be attached.
        sNFE_Protocolo = CALTARIX.NFe.Schemas.Std.Util.Pegar_Protocolo(sArquivo_XML);
      }
      catch
      {
        // A failed first attempt is retried once with the same two calls. Only a second failure is
        // logged, and then false is returned.
        try
        {
          myConjunto.infNFe.ReadXml(sArquivo_XML);
          sNFE_Protocolo = CALTARIX.NFe.Schemas.Std.Util.Pegar_Protocolo(sArquivo_XML);
        }
        catch (Exception erro)
        {
          Registrar_Atividade(sArquivo_XML, "Erro: Não foi possível abrir o arquivo", erro.Message);
          return false;
        }
      }

      try
      {
        // Indexing an empty table throws, and the catch reports that case as "not NF-e" to the
        // caller.
        myInfNFe = myConjunto.infNFe[0];
      }
      catch
      {
        return false;
      }

      try
      {
        // Should there be several ide, emit or ICMSTot rows, each loop keeps the values from the
        // last row.
        foreach (NewDataSet.ideRow myIde in myInfNFe.GetideRows())
        {
          // serie goes to sChave_Acesso and nNF to sNumero. Both are kept as strings, so leading
          // zeros from the file stay until the caller pads the number.
          sChave_Acesso = myIde.serie;
          sNumero = myIde.nNF;
          // The infNFe Id attribute carries a three-character prefix followed by the 44-digit
          // access key, so the key is taken from offset 3 with length 44. A shorter Id throws here
          // and the outer catch turns the whole file into a "not NF-e" result.
          sNFE_Chave_Acesso = myInfNFe.Id.Substring(3, 44);
        }

        foreach (NewDataSet.emitRow myEmit in myInfNFe.GetemitRows())
        {
          try
          {
            // In a typed DataSet, reading a column that holds DBNull throws, so an issuer without
            // a CPF lands in the catch and the CNPJ is read instead. Only one of the two is
            // expected per issuer.
            sCNPJ_CPF = myEmit.CPF;
          }
          catch
          {
            sCNPJ_CPF = myEmit.CNPJ;
          }
        }

        // With no total or ICMSTot rows, dTotal stays 0 and true is still returned, so the caller
        // compares the stored invoice total with zero.
        foreach (NewDataSet.totalRow myTotal in myInfNFe.GettotalRows())
        {
          foreach (NewDataSet.ICMSTotRow myICMSTot in myTotal.GetICMSTotRows())
          {
            // The XML writes amounts with a dot as the decimal separator, so parsing uses the "en"
            // culture. For example, vNF "1500.50" gives 1500.50. Under a culture that uses the
            // comma as the decimal separator, the dot would be taken as a group separator and the
            // value would come out as 150050.
            CultureInfo culture = new CultureInfo("en");
            dTotal = Convert.ToDecimal(myICMSTot.vNF, culture);
          }
        }

        // True does not mean every field was found. An infNFe with no emit rows leaves the
        // document empty, and its length 0 then selects neither CPF nor CNPJ in the caller.
        return true;
      }
      catch (Exception)
      {
        return false;
      }
    }
    /// <summary>
    /// Disposes the component container when there is one, then lets the base form dispose its
    /// controls.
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
    /// Builds every control, grid column and layout setting, and subscribes the Load handler last.
    /// Grid columns bind by FieldName, to the procedure's result columns in the listing grid and to
    /// the Arquivo, Aviso and Observacoes properties of clsAtividade in the alerts grid, so
    /// renaming either side leaves that column empty.
    /// </summary>
    private void InitializeComponent()
    {
            ribbon_Principal = new DevExpress.XtraBars.Ribbon.RibbonControl();
            barButtonItem_Terceiros_Importar = new DevExpress.XtraBars.BarButtonItem();
            ribbonPage_NF_Terceiros = new DevExpress.XtraBars.Ribbon.RibbonPage();
            ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            ribbonPage_NF_Propria = new DevExpress.XtraBars.Ribbon.RibbonPage();
            ribbonPageGroup2 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            tabPane_Repositorio = new DevExpress.XtraBars.Navigation.TabPane();
            tabNavigationPage_Terceiros = new DevExpress.XtraBars.Navigation.TabNavigationPage();
            xtraTabControl_Terceiros = new DevExpress.XtraTab.XtraTabControl();
            xtraTabPage_Terceiros_Listagem = new DevExpress.XtraTab.XtraTabPage();
            gridControl_Terceiros = new DevExpress.XtraGrid.GridControl();
            gridView_Terceiros = new DevExpress.XtraGrid.Views.Grid.GridView();
            gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn11 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn12 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn13 = new DevExpress.XtraGrid.Columns.GridColumn();
            panelControl_Terceiro_Top = new DevExpress.XtraEditors.PanelControl();
            groupControl1 = new DevExpress.XtraEditors.GroupControl();
            radioGroup1 = new DevExpress.XtraEditors.RadioGroup();
            evranoPeriodo_Terceiros_Data = new Componentes.CALTARIXPeriodo.CALTARIXPeriodo();
            xtraTabPage_Terceiros_Avisos = new DevExpress.XtraTab.XtraTabPage();
            gridControl_Terceiros_Avisos = new DevExpress.XtraGrid.GridControl();
            gridView_Terceiros_Avisos = new DevExpress.XtraGrid.Views.Grid.GridView();
            gridColumn14 = new DevExpress.XtraGrid.Columns.GridColumn();
            repositoryItemMemoEdit_Arquivo = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            repositoryItemMemoEdit_Aviso = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            gridColumn15 = new DevExpress.XtraGrid.Columns.GridColumn();
            panelControl_Terceiros_Anexar_Avisos = new DevExpress.XtraEditors.PanelControl();
            evranoOpcoesGridView_Terceiros_Avisos = new CALTARIXOpcoesGridView();
            tabNavigationPage_Propria = new DevExpress.XtraBars.Navigation.TabNavigationPage();
            folderBrowserDialog_Procurar = new FolderBrowserDialog();
            panelControl1 = new DevExpress.XtraEditors.PanelControl();
            evranoOpcoesGridView_Terceiros = new CALTARIXOpcoesGridView();
            ((System.ComponentModel.ISupportInitialize)ribbon_Principal).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tabPane_Repositorio).BeginInit();
            tabPane_Repositorio.SuspendLayout();
            tabNavigationPage_Terceiros.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)xtraTabControl_Terceiros).BeginInit();
            xtraTabControl_Terceiros.SuspendLayout();
            xtraTabPage_Terceiros_Listagem.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)gridControl_Terceiros).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridView_Terceiros).BeginInit();
            ((System.ComponentModel.ISupportInitialize)panelControl_Terceiro_Top).BeginInit();
            panelControl_Terceiro_Top.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)groupControl1).BeginInit();
            groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)radioGroup1.Properties).BeginInit();
            xtraTabPage_Terceiros_Avisos.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)gridControl_Terceiros_Avisos).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridView_Terceiros_Avisos).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemMemoEdit_Arquivo).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemMemoEdit_Aviso).BeginInit();
            ((System.ComponentModel.ISupportInitialize)panelControl_Terceiros_Anexar_Avisos).BeginInit();
            panelControl_Terceiros_Anexar_Avisos.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)panelControl1).BeginInit();
            panelControl1.SuspendLayout();
            SuspendLayout();
            // 
            // ribbon_Principal
            // 
            ribbon_Principal.ExpandCollapseItem.Id = 0;
            ribbon_Principal.Items.AddRange(new DevExpress.XtraBars.BarItem[] { ribbon_Principal.ExpandCollapseItem, barButtonItem_Terceiros_Importar });
            ribbon_Principal.Location = new System.Drawing.Point(0, 0);
            ribbon_Principal.MaxItemId = 2;
            ribbon_Principal.Name = "ribbon_Principal";
            ribbon_Principal.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] { ribbonPage_NF_Terceiros, ribbonPage_NF_Propria });
            ribbon_Principal.Size = new System.Drawing.Size(858, 143);
            ribbon_Principal.StatusBar = ribbonStatusBar;
            // 
            // barButtonItem_Terceiros_Importar
            // 
            barButtonItem_Terceiros_Importar.Caption = "Anexar Arquivos XML";
            barButtonItem_Terceiros_Importar.Id = 1;
            barButtonItem_Terceiros_Importar.Name = "barButtonItem_Terceiros_Importar";
            // 
            // ribbonPage_NF_Terceiros
            // 
            ribbonPage_NF_Terceiros.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] { ribbonPageGroup1 });
            ribbonPage_NF_Terceiros.Name = "ribbonPage_NF_Terceiros";
            ribbonPage_NF_Terceiros.Text = "Terceiros";
            // 
            // ribbonPageGroup1
            // 
            ribbonPageGroup1.AllowTextClipping = false;
            ribbonPageGroup1.ItemLinks.Add(barButtonItem_Terceiros_Importar);
            ribbonPageGroup1.Name = "ribbonPageGroup1";
            ribbonPageGroup1.Text = "Notas de Terceiros";
            // 
            // ribbonPage_NF_Propria
            // 
            ribbonPage_NF_Propria.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] { ribbonPageGroup2 });
            ribbonPage_NF_Propria.Name = "ribbonPage_NF_Propria";
            ribbonPage_NF_Propria.Text = "Própria";
            // 
            // ribbonPageGroup2
            // 
            ribbonPageGroup2.Name = "ribbonPageGroup2";
            ribbonPageGroup2.Text = "ribbonPageGroup2";
            // 
            // ribbonStatusBar
            // 
            ribbonStatusBar.Location = new System.Drawing.Point(0, 473);
            ribbonStatusBar.Name = "ribbonStatusBar";
            ribbonStatusBar.Ribbon = ribbon_Principal;
            ribbonStatusBar.Size = new System.Drawing.Size(858, 31);
            // 
            // tabPane_Repositorio
            // 
            tabPane_Repositorio.AllowTransitionAnimation = DevExpress.Utils.DefaultBoolean.False;
            tabPane_Repositorio.Controls.Add(tabNavigationPage_Terceiros);
            tabPane_Repositorio.Controls.Add(tabNavigationPage_Propria);
            tabPane_Repositorio.Dock = DockStyle.Fill;
            tabPane_Repositorio.Location = new System.Drawing.Point(0, 143);
            tabPane_Repositorio.Name = "tabPane_Repositorio";
            tabPane_Repositorio.Pages.AddRange(new DevExpress.XtraBars.Navigation.NavigationPageBase[] { tabNavigationPage_Terceiros, tabNavigationPage_Propria });
            tabPane_Repositorio.RegularSize = new System.Drawing.Size(858, 330);
            tabPane_Repositorio.SelectedPage = tabNavigationPage_Terceiros;
            tabPane_Repositorio.Size = new System.Drawing.Size(858, 330);
            tabPane_Repositorio.TabIndex = 2;
            tabPane_Repositorio.Text = "tabPane1";
            tabPane_Repositorio.TransitionAnimationProperties.FrameInterval = 1000;
            // 
            // tabNavigationPage_Terceiros
            // 
            tabNavigationPage_Terceiros.Caption = "Notas Fiscais de Terceiros";
            tabNavigationPage_Terceiros.Controls.Add(xtraTabControl_Terceiros);
            tabNavigationPage_Terceiros.Name = "tabNavigationPage_Terceiros";
            tabNavigationPage_Terceiros.Size = new System.Drawing.Size(840, 285);
            // 
            // xtraTabControl_Terceiros
            // 
            xtraTabControl_Terceiros.Dock = DockStyle.Fill;
            xtraTabControl_Terceiros.HeaderLocation = DevExpress.XtraTab.TabHeaderLocation.Right;
            xtraTabControl_Terceiros.Location = new System.Drawing.Point(0, 0);
            xtraTabControl_Terceiros.Name = "xtraTabControl_Terceiros";
            xtraTabControl_Terceiros.SelectedTabPage = xtraTabPage_Terceiros_Listagem;
            xtraTabControl_Terceiros.Size = new System.Drawing.Size(840, 285);
            xtraTabControl_Terceiros.TabIndex = 3;
            xtraTabControl_Terceiros.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] { xtraTabPage_Terceiros_Listagem, xtraTabPage_Terceiros_Avisos });
            // 
            // xtraTabPage_Terceiros_Listagem
            // 
            xtraTabPage_Terceiros_Listagem.Controls.Add(gridControl_Terceiros);
            xtraTabPage_Terceiros_Listagem.Controls.Add(panelControl1);
            xtraTabPage_Terceiros_Listagem.Controls.Add(panelControl_Terceiro_Top);
            xtraTabPage_Terceiros_Listagem.Name = "xtraTabPage_Terceiros_Listagem";
            xtraTabPage_Terceiros_Listagem.Size = new System.Drawing.Size(834, 257);
            xtraTabPage_Terceiros_Listagem.Text = "Listagem";
            // 
            // gridControl_Terceiros
            // 
            gridControl_Terceiros.Dock = DockStyle.Fill;
            gridControl_Terceiros.Location = new System.Drawing.Point(0, 129);
            gridControl_Terceiros.MainView = gridView_Terceiros;
            gridControl_Terceiros.MenuManager = ribbon_Principal;
            gridControl_Terceiros.Name = "gridControl_Terceiros";
            gridControl_Terceiros.Size = new System.Drawing.Size(834, 128);
            gridControl_Terceiros.TabIndex = 3;
            gridControl_Terceiros.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView_Terceiros });
            // 
            // gridView_Terceiros
            // 
            gridView_Terceiros.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { gridColumn2, gridColumn3, gridColumn4, gridColumn5, gridColumn6, gridColumn7, gridColumn8, gridColumn9, gridColumn10, gridColumn11, gridColumn12, gridColumn13 });
            gridView_Terceiros.GridControl = gridControl_Terceiros;
            gridView_Terceiros.Name = "gridView_Terceiros";
            // 
            // gridColumn2
            // 
            gridColumn2.AppearanceCell.Options.UseTextOptions = true;
            gridColumn2.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn2.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn2.Caption = "Emissão";
            gridColumn2.DisplayFormat.FormatString = "dd/MM/yyyy";
            gridColumn2.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            gridColumn2.FieldName = "fiin_date";
            gridColumn2.Name = "gridColumn2";
            gridColumn2.OptionsColumn.FixedWidth = true;
            gridColumn2.Visible = true;
            gridColumn2.VisibleIndex = 0;
            gridColumn2.Width = 66;
            // 
            // gridColumn3
            // 
            gridColumn3.AppearanceCell.Options.UseTextOptions = true;
            gridColumn3.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn3.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn3.Caption = "Entrada";
            gridColumn3.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            gridColumn3.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            gridColumn3.FieldName = "fiin_in___date";
            gridColumn3.Name = "gridColumn3";
            gridColumn3.OptionsColumn.FixedWidth = true;
            gridColumn3.Visible = true;
            gridColumn3.VisibleIndex = 1;
            gridColumn3.Width = 102;
            // 
            // gridColumn4
            // 
            gridColumn4.AppearanceCell.Options.UseTextOptions = true;
            gridColumn4.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn4.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn4.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn4.Caption = "Número";
            gridColumn4.FieldName = "fiin_code";
            gridColumn4.Name = "gridColumn4";
            gridColumn4.OptionsColumn.FixedWidth = true;
            gridColumn4.Visible = true;
            gridColumn4.VisibleIndex = 2;
            gridColumn4.Width = 71;
            // 
            // gridColumn5
            // 
            gridColumn5.AppearanceCell.Options.UseTextOptions = true;
            gridColumn5.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn5.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn5.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn5.Caption = "Série";
            gridColumn5.FieldName = "fiin_type";
            gridColumn5.Name = "gridColumn5";
            gridColumn5.OptionsColumn.FixedWidth = true;
            gridColumn5.Visible = true;
            gridColumn5.VisibleIndex = 3;
            gridColumn5.Width = 42;
            // 
            // gridColumn6
            // 
            gridColumn6.Caption = "Modelo";
            gridColumn6.FieldName = "Modelo";
            gridColumn6.Name = "gridColumn6";
            gridColumn6.Visible = true;
            gridColumn6.VisibleIndex = 4;
            gridColumn6.Width = 123;
            // 
            // gridColumn7
            // 
            gridColumn7.Caption = "Cod Emt";
            gridColumn7.FieldName = "dist_code";
            gridColumn7.Name = "gridColumn7";
            gridColumn7.OptionsColumn.FixedWidth = true;
            gridColumn7.Visible = true;
            gridColumn7.VisibleIndex = 5;
            gridColumn7.Width = 49;
            // 
            // gridColumn8
            // 
            gridColumn8.Caption = "Emitente (Fantasia)";
            gridColumn8.FieldName = "dist_alia";
            gridColumn8.Name = "gridColumn8";
            gridColumn8.Visible = true;
            gridColumn8.VisibleIndex = 6;
            gridColumn8.Width = 127;
            // 
            // gridColumn9
            // 
            gridColumn9.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn9.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn9.Caption = "Total";
            gridColumn9.DisplayFormat.FormatString = "{0:C2}";
            gridColumn9.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn9.FieldName = "fiin_valu";
            gridColumn9.Name = "gridColumn9";
            gridColumn9.OptionsColumn.FixedWidth = true;
            gridColumn9.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "fiin_valu", "{0:C2}") });
            gridColumn9.Visible = true;
            gridColumn9.VisibleIndex = 7;
            gridColumn9.Width = 78;
            // 
            // gridColumn10
            // 
            gridColumn10.Caption = "Chave de Acesso";
            gridColumn10.FieldName = "fiin_nfe_chave_acesso";
            gridColumn10.Name = "gridColumn10";
            gridColumn10.Visible = true;
            gridColumn10.VisibleIndex = 8;
            gridColumn10.Width = 125;
            // 
            // gridColumn11
            // 
            gridColumn11.Caption = "Protocolo";
            gridColumn11.FieldName = "fiin_nfe_protocolo";
            gridColumn11.Name = "gridColumn11";
            gridColumn11.Visible = true;
            gridColumn11.VisibleIndex = 9;
            gridColumn11.Width = 125;
            // 
            // gridColumn12
            // 
            gridColumn12.Caption = "Arquivo XML";
            gridColumn12.FieldName = "fiin_nfe_xml_filename";
            gridColumn12.Name = "gridColumn12";
            gridColumn12.Visible = true;
            gridColumn12.VisibleIndex = 10;
            gridColumn12.Width = 160;
            // 
            // gridColumn13
            // 
            gridColumn13.Caption = "fiin_pkey";
            gridColumn13.FieldName = "fiin_pkey";
            gridColumn13.Name = "gridColumn13";
            // 
            // panelControl_Terceiro_Top
            // 
            panelControl_Terceiro_Top.Controls.Add(groupControl1);
            panelControl_Terceiro_Top.Dock = DockStyle.Top;
            panelControl_Terceiro_Top.Location = new System.Drawing.Point(0, 0);
            panelControl_Terceiro_Top.Name = "panelControl_Terceiro_Top";
            panelControl_Terceiro_Top.Size = new System.Drawing.Size(834, 93);
            panelControl_Terceiro_Top.TabIndex = 0;
            // 
            // groupControl1
            // 
            groupControl1.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            groupControl1.AppearanceCaption.Options.UseFont = true;
            groupControl1.Controls.Add(radioGroup1);
            groupControl1.Controls.Add(evranoPeriodo_Terceiros_Data);
            groupControl1.Location = new System.Drawing.Point(5, 5);
            groupControl1.Name = "groupControl1";
            groupControl1.Size = new System.Drawing.Size(219, 73);
            groupControl1.TabIndex = 0;
            groupControl1.Text = "Período";
            // 
            // radioGroup1
            // 
            radioGroup1.Location = new System.Drawing.Point(5, 23);
            radioGroup1.MenuManager = ribbon_Principal;
            radioGroup1.Name = "radioGroup1";
            radioGroup1.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] { new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Emissão"), new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Entrada") });
            radioGroup1.Size = new System.Drawing.Size(209, 22);
            radioGroup1.TabIndex = 1;
            // 
            // evranoPeriodo_Terceiros_Data
            // 
            evranoPeriodo_Terceiros_Data.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            evranoPeriodo_Terceiros_Data.CALTARIX_Data_Final = new DateTime(2013, 8, 19, 23, 59, 59, 0);
            evranoPeriodo_Terceiros_Data.CALTARIX_Data_Inicial = new DateTime(2013, 8, 19, 0, 0, 0, 0);
            evranoPeriodo_Terceiros_Data.CALTARIX_Exibir_CheckEdit = false;
            evranoPeriodo_Terceiros_Data.Location = new System.Drawing.Point(5, 47);
            evranoPeriodo_Terceiros_Data.Margin = new Padding(2);
            evranoPeriodo_Terceiros_Data.Name = "evranoPeriodo_Terceiros_Data";
            evranoPeriodo_Terceiros_Data.Size = new System.Drawing.Size(209, 20);
            evranoPeriodo_Terceiros_Data.TabIndex = 1;
            // 
            // xtraTabPage_Terceiros_Avisos
            // 
            xtraTabPage_Terceiros_Avisos.Controls.Add(gridControl_Terceiros_Avisos);
            xtraTabPage_Terceiros_Avisos.Controls.Add(panelControl_Terceiros_Anexar_Avisos);
            xtraTabPage_Terceiros_Avisos.Name = "xtraTabPage_Terceiros_Avisos";
            xtraTabPage_Terceiros_Avisos.Size = new System.Drawing.Size(834, 257);
            xtraTabPage_Terceiros_Avisos.Text = "Anexar XML - Alertas";
            // 
            // gridControl_Terceiros_Avisos
            // 
            gridControl_Terceiros_Avisos.Dock = DockStyle.Fill;
            gridControl_Terceiros_Avisos.Location = new System.Drawing.Point(0, 36);
            gridControl_Terceiros_Avisos.MainView = gridView_Terceiros_Avisos;
            gridControl_Terceiros_Avisos.MenuManager = ribbon_Principal;
            gridControl_Terceiros_Avisos.Name = "gridControl_Terceiros_Avisos";
            gridControl_Terceiros_Avisos.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { repositoryItemMemoEdit_Aviso, repositoryItemMemoEdit_Arquivo });
            gridControl_Terceiros_Avisos.Size = new System.Drawing.Size(834, 221);
            gridControl_Terceiros_Avisos.TabIndex = 3;
            gridControl_Terceiros_Avisos.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView_Terceiros_Avisos });
            // 
            // gridView_Terceiros_Avisos
            // 
            gridView_Terceiros_Avisos.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { gridColumn14, gridColumn1, gridColumn15 });
            gridView_Terceiros_Avisos.GridControl = gridControl_Terceiros_Avisos;
            gridView_Terceiros_Avisos.Name = "gridView_Terceiros_Avisos";
            gridView_Terceiros_Avisos.OptionsView.ShowFooter = true;
            gridView_Terceiros_Avisos.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn14
            // 
            gridColumn14.Caption = "Arquivo";
            gridColumn14.ColumnEdit = repositoryItemMemoEdit_Arquivo;
            gridColumn14.FieldName = "Arquivo";
            gridColumn14.Name = "gridColumn14";
            gridColumn14.Visible = true;
            gridColumn14.VisibleIndex = 0;
            gridColumn14.Width = 297;
            // 
            // repositoryItemMemoEdit_Arquivo
            // 
            repositoryItemMemoEdit_Arquivo.Name = "repositoryItemMemoEdit_Arquivo";
            // 
            // gridColumn1
            // 
            gridColumn1.Caption = "Aviso";
            gridColumn1.ColumnEdit = repositoryItemMemoEdit_Aviso;
            gridColumn1.FieldName = "Aviso";
            gridColumn1.Name = "gridColumn1";
            gridColumn1.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "Atividade", "Total de Avisos: {0}") });
            gridColumn1.Visible = true;
            gridColumn1.VisibleIndex = 1;
            gridColumn1.Width = 220;
            // 
            // repositoryItemMemoEdit_Aviso
            // 
            repositoryItemMemoEdit_Aviso.Name = "repositoryItemMemoEdit_Aviso";
            // 
            // gridColumn15
            // 
            gridColumn15.Caption = "Observações";
            gridColumn15.FieldName = "Observacoes";
            gridColumn15.Name = "gridColumn15";
            gridColumn15.Visible = true;
            gridColumn15.VisibleIndex = 2;
            gridColumn15.Width = 299;
            // 
            // panelControl_Terceiros_Anexar_Avisos
            // 
            panelControl_Terceiros_Anexar_Avisos.Controls.Add(evranoOpcoesGridView_Terceiros_Avisos);
            panelControl_Terceiros_Anexar_Avisos.Dock = DockStyle.Top;
            panelControl_Terceiros_Anexar_Avisos.Location = new System.Drawing.Point(0, 0);
            panelControl_Terceiros_Anexar_Avisos.Name = "panelControl_Terceiros_Anexar_Avisos";
            panelControl_Terceiros_Anexar_Avisos.Size = new System.Drawing.Size(834, 36);
            panelControl_Terceiros_Anexar_Avisos.TabIndex = 2;
            // 
            // evranoOpcoesGridView_Terceiros_Avisos
            // 
            evranoOpcoesGridView_Terceiros_Avisos.CALTARIX_Exibir_Botao_Colunas = false;
            evranoOpcoesGridView_Terceiros_Avisos.CALTARIX_Exibir_Botao_Desmarcar = false;
            evranoOpcoesGridView_Terceiros_Avisos.CALTARIX_Exibir_Botao_Editar = false;
            evranoOpcoesGridView_Terceiros_Avisos.CALTARIX_Exibir_Botao_Expandir = false;
            evranoOpcoesGridView_Terceiros_Avisos.CALTARIX_Exibir_Botao_Exportar = false;
            evranoOpcoesGridView_Terceiros_Avisos.CALTARIX_Exibir_Botao_Imprimir = false;
            evranoOpcoesGridView_Terceiros_Avisos.CALTARIX_Exibir_Botao_Marcar = false;
            evranoOpcoesGridView_Terceiros_Avisos.CALTARIX_Exibir_Botao_Processar = false;
            evranoOpcoesGridView_Terceiros_Avisos.CALTARIX_Exibir_Botao_Recolher = false;
            evranoOpcoesGridView_Terceiros_Avisos.CALTARIX_GridView_Controlado = null;
            evranoOpcoesGridView_Terceiros_Avisos.CALTARIX_PivotGridControl_Controlado = null;
            evranoOpcoesGridView_Terceiros_Avisos.CALTARIX_TreeList_Controlado = null;
            evranoOpcoesGridView_Terceiros_Avisos.Dock = DockStyle.Right;
            evranoOpcoesGridView_Terceiros_Avisos.Location = new System.Drawing.Point(724, 2);
            evranoOpcoesGridView_Terceiros_Avisos.Name = "evranoOpcoesGridView_Terceiros_Avisos";
            evranoOpcoesGridView_Terceiros_Avisos.Size = new System.Drawing.Size(108, 32);
            evranoOpcoesGridView_Terceiros_Avisos.TabIndex = 0;
            // 
            // tabNavigationPage_Propria
            // 
            tabNavigationPage_Propria.Caption = "Notas Fiscais Próprias";
            tabNavigationPage_Propria.Name = "tabNavigationPage_Propria";
            tabNavigationPage_Propria.Size = new System.Drawing.Size(709, 230);
            // 
            // panelControl1
            // 
            panelControl1.Controls.Add(evranoOpcoesGridView_Terceiros);
            panelControl1.Dock = DockStyle.Top;
            panelControl1.Location = new System.Drawing.Point(0, 93);
            panelControl1.Name = "panelControl1";
            panelControl1.Size = new System.Drawing.Size(834, 36);
            panelControl1.TabIndex = 4;
            // 
            // evranoOpcoesGridView_Terceiros
            // 
            evranoOpcoesGridView_Terceiros.CALTARIX_GridView_Controlado = null;
            evranoOpcoesGridView_Terceiros.CALTARIX_PivotGridControl_Controlado = null;
            evranoOpcoesGridView_Terceiros.CALTARIX_TreeList_Controlado = null;
            evranoOpcoesGridView_Terceiros.Dock = DockStyle.Right;
            evranoOpcoesGridView_Terceiros.Location = new System.Drawing.Point(514, 2);
            evranoOpcoesGridView_Terceiros.Name = "evranoOpcoesGridView_Terceiros";
            evranoOpcoesGridView_Terceiros.Size = new System.Drawing.Size(318, 32);
            evranoOpcoesGridView_Terceiros.TabIndex = 0;
            // 
            // frmRepositorio_XML
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(858, 504);
            Controls.Add(tabPane_Repositorio);
            Controls.Add(ribbonStatusBar);
            Controls.Add(ribbon_Principal);
            Name = "frmRepositorio_XML";
            Ribbon = ribbon_Principal;
            StatusBar = ribbonStatusBar;
            Text = "Repositório de XML";
            Load += frmRepositorio_XML_Load;
            ((System.ComponentModel.ISupportInitialize)ribbon_Principal).EndInit();
            ((System.ComponentModel.ISupportInitialize)tabPane_Repositorio).EndInit();
            tabPane_Repositorio.ResumeLayout(false);
            tabNavigationPage_Terceiros.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)xtraTabControl_Terceiros).EndInit();
            xtraTabControl_Terceiros.ResumeLayout(false);
            xtraTabPage_Terceiros_Listagem.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)gridControl_Terceiros).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridView_Terceiros).EndInit();
            ((System.ComponentModel.ISupportInitialize)panelControl_Terceiro_Top).EndInit();
            panelControl_Terceiro_Top.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)groupControl1).EndInit();
            groupControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)radioGroup1.Properties).EndInit();
            xtraTabPage_Terceiros_Avisos.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)gridControl_Terceiros_Avisos).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridView_Terceiros_Avisos).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemMemoEdit_Arquivo).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemMemoEdit_Aviso).EndInit();
            ((System.ComponentModel.ISupportInitialize)panelControl_Terceiros_Anexar_Avisos).EndInit();
            panelControl_Terceiros_Anexar_Avisos.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)panelControl1).EndInit();
            panelControl1.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
    }
    }
}
