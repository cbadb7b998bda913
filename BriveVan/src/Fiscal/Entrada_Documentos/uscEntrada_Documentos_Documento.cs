/*
 * Drives a DevExpress panel for one fiscal document entry. Carregar loads a saved note through a
 * stored procedure and shows it as read-only text. Novo, or Carregar followed by
 * Iniciar_Alteracao, swaps the designer text boxes for search lookups filled from further stored
 * procedures. Aplicar_Modelo then picks which of the service, energy and CT-e groups are visible,
 * loading the energy and CT-e lists only when first needed. Descarregar and Descarregar_Alteracao
 * read the visible groups back into the caller's objects. Three one-way flags (myServico_Inclusao,
 * myCTe_Inclusao, myEnergia_Inclusao) make sure each set of lookups is built only once per control
 * instance.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;

using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;

using CALTARIX;

using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.Filtros;
using BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria;
using BriveVan.Negocios.Fiscal.Nota_Fiscal_Terceiros.Motor;
using BriveVan.Objetos;

using static BriveVan.Util;

namespace BriveVan.Fiscal.Entrada_Documentos
{

  /// <summary>
  /// Panel for the document section of an entry. It shows a saved note, prepares editable lookups
  /// for a new one or an alteration, and writes the choices back through Descarregar and
  /// Descarregar_Alteracao.
  /// </summary>
  public class uscEntrada_Documentos_Documento : XtraUserControl
  {

    /// <summary>
    /// Becomes true once Preparar_Servico_Inclusao has swapped the service fields for lookups and
    /// no code here sets it back to false. Avisar_Retencoes_Alteradas, Aplicar_Modelo and
    /// Descarregar all check it before they use the lookups.
    /// </summary>
    private bool myServico_Inclusao;
    /// <summary>
    /// Stays null until Preparar_Servico_Inclusao runs, and Pegar_Busca reads a null lookup as an
    /// empty string.
    /// </summary>
    private _CALTARIXFiltro_searchLookUpEdit myBusca_Lista_Servico;
    private _CALTARIXFiltro_searchLookUpEdit myBusca_ISS_Forma_Tributacao;
    private _CALTARIXFiltro_searchLookUpEdit myBusca_ISS_Local;
    /// <summary>
    /// The window in days for notes a CT-e may reference.
    /// </summary>
    private const int cntDias_Notas_Referenciaveis = 120;
    /// <summary>
    /// Set as the last step of Preparar_CTe_Inclusao, so it is true only when the city and note
    /// lists loaded and both button handlers are attached.
    /// </summary>
    private bool myCTe_Inclusao;
    private _CALTARIXFiltro_searchLookUpEdit myBusca_Municipio_Origem;
    private _CALTARIXFiltro_searchLookUpEdit myBusca_Municipio_Destino;
    /// <summary>
    /// Its lookup ID is matched as text against the ID column of myNotas_Referenciaveis and against
    /// Busca_ID in myReferenciadas.
    /// </summary>
    private _CALTARIXFiltro_searchLookUpEdit myBusca_Nota_Referenciada;
    /// <summary>
    /// The second table from the CT-e list procedure. It is kept whole so Adicionar_Referenciada
    /// can copy every display and key column of the chosen note.
    /// </summary>
    private DataTable myNotas_Referenciaveis;
    /// <summary>
    /// Built in Preparar_CTe_Inclusao and bound to the grid from then on. Pegar_CTe reads only its
    /// Terceiros_Pkey and Propria_Pkey columns.
    /// </summary>
    private DataTable myReferenciadas;
    /// <summary>
    /// Set as the last step of Preparar_Energia_Inclusao. Aplicar_Modelo shows the energy group and
    /// toggles its sub-items only while it is true.
    /// </summary>
    private bool myEnergia_Inclusao;
    private _CALTARIXFiltro_searchLookUpEdit myBusca_Classe_Energia;
    private _CALTARIXFiltro_searchLookUpEdit myBusca_Tipo_Ligacao;
    private _CALTARIXFiltro_searchLookUpEdit myBusca_Grupo_Tensao;
    private _CALTARIXFiltro_searchLookUpEdit myBusca_Classe_Gas;
    private _CALTARIXFiltro_searchLookUpEdit myBusca_Classe_Agua;
    /// <summary>
    /// The first row of the last Carregar that returned one. Iniciar_Alteracao and Posicionar read
    /// saved values and IDs from it by column name.
    /// </summary>
    private DataRow myNota_Gravada;
    /// <summary>
    /// The references table from the same Carregar call. Iniciar_Alteracao copies its rows into
    /// myReferenciadas.
    /// </summary>
    private DataTable myReferenciadas_Gravadas;
    /// <summary>
    /// Set by Iniciar_Alteracao so that a second call does nothing. No code here resets it.
    /// </summary>
    private bool myEm_Alteracao;
    private IContainer components;
    /// <summary>
    /// Trocar_Por_Busca removes designer editors from this control and adds the lookups in their
    /// place.
    /// </summary>
    private LayoutControl layoutControl1;
    private LayoutControlGroup Root;
    private TextEdit textEdit_Chave_Acesso;
    private TextEdit textEdit_Protocolo;
    private TextEdit textEdit_Arquivo_XML;
    private TextEdit textEdit_XML_Gravado;
    /// <summary>
    /// Once Preparar_Servico_Inclusao runs, this editor and every other TextEdit passed to
    /// Trocar_Por_Busca is disposed. From then on the field still refers to the disposed editor,
    /// and the selection lives in the matching myBusca_ field.
    /// </summary>
    private TextEdit textEdit_Lista_Servico;
    private TextEdit textEdit_Total_Retido;
    private TextEdit textEdit_ISS_Forma_Tributacao;
    private TextEdit textEdit_ISS_Local;
    private TextEdit textEdit_Retencao_ISSQN;
    private TextEdit textEdit_Retencao_ISSQN_Aliq;
    private TextEdit textEdit_Retencao_ISSQN_Codigo;
    private TextEdit textEdit_Retencao_INSS;
    private TextEdit textEdit_Retencao_INSS_Aliq;
    private TextEdit textEdit_Retencao_INSS_Codigo;
    private TextEdit textEdit_Retencao_PIS;
    private TextEdit textEdit_Retencao_PIS_Aliq;
    private TextEdit textEdit_Retencao_PIS_Codigo;
    private TextEdit textEdit_Retencao_COFINS;
    private TextEdit textEdit_Retencao_COFINS_Aliq;
    private TextEdit textEdit_Retencao_COFINS_Codigo;
    private TextEdit textEdit_Retencao_IR;
    private TextEdit textEdit_Retencao_IR_Aliq;
    private TextEdit textEdit_Retencao_IR_Codigo;
    private TextEdit textEdit_Retencao_CSLL;
    private TextEdit textEdit_Retencao_CSLL_Aliq;
    private TextEdit textEdit_Retencao_CSLL_Codigo;
    private TextEdit textEdit_Classe_Energia;
    private TextEdit textEdit_Tipo_Ligacao;
    private TextEdit textEdit_Grupo_Tensao;
    private TextEdit textEdit_Classe_Gas;
    private TextEdit textEdit_Classe_Agua;
    private TextEdit textEdit_Municipio_Origem;
    private TextEdit textEdit_Municipio_Destino;
    /// <summary>
    /// Bound to the saved Tables[1] by Carregar, then to myReferenciadas once Preparar_CTe_Inclusao
    /// runs.
    /// </summary>
    private GridControl gridControl_Referenciadas;
    private GridView gridView_Referenciadas;
    private GridColumn gridColumn_Tipo;
    private GridColumn gridColumn_Numero;
    private GridColumn gridColumn_Serie;
    private GridColumn gridColumn_Participante;
    private GridColumn gridColumn_Emissao;
    /// <summary>
    /// The designer gives this column a footer sum, formatted with two decimals.
    /// </summary>
    private GridColumn gridColumn_Total;
    /// <summary>
    /// The designer never marks this column as visible. Rows added through Adicionar_Referenciada
    /// leave its field empty.
    /// </summary>
    private GridColumn gridColumn_ID;
    private LayoutControlGroup layoutControlGroup_NFe;
    private LayoutControlItem layoutControlItem_Chave_Acesso;
    private LayoutControlItem layoutControlItem_Protocolo;
    private LayoutControlItem layoutControlItem_Arquivo_XML;
    private LayoutControlItem layoutControlItem_XML_Gravado;
    private LayoutControlGroup layoutControlGroup_Servico;
    private LayoutControlItem layoutControlItem_Lista_Servico;
    private LayoutControlItem layoutControlItem_Total_Retido;
    private LayoutControlItem layoutControlItem_ISS_Forma_Tributacao;
    private LayoutControlItem layoutControlItem_ISS_Local;
    private LayoutControlItem layoutControlItem_Retencao_ISSQN;
    private LayoutControlItem layoutControlItem_Retencao_ISSQN_Aliq;
    private LayoutControlItem layoutControlItem_Retencao_ISSQN_Codigo;
    private LayoutControlItem layoutControlItem_Retencao_INSS;
    private LayoutControlItem layoutControlItem_Retencao_INSS_Aliq;
    private LayoutControlItem layoutControlItem_Retencao_INSS_Codigo;
    private LayoutControlItem layoutControlItem_Retencao_PIS;
    private LayoutControlItem layoutControlItem_Retencao_PIS_Aliq;
    private LayoutControlItem layoutControlItem_Retencao_PIS_Codigo;
    private LayoutControlItem layoutControlItem_Retencao_COFINS;
    private LayoutControlItem layoutControlItem_Retencao_COFINS_Aliq;
    private LayoutControlItem layoutControlItem_Retencao_COFINS_Codigo;
    private LayoutControlItem layoutControlItem_Retencao_IR;
    private LayoutControlItem layoutControlItem_Retencao_IR_Aliq;
    private LayoutControlItem layoutControlItem_Retencao_IR_Codigo;
    private LayoutControlItem layoutControlItem_Retencao_CSLL;
    private LayoutControlItem layoutControlItem_Retencao_CSLL_Aliq;
    private LayoutControlItem layoutControlItem_Retencao_CSLL_Codigo;
    private LayoutControlGroup layoutControlGroup_Energia;
    private LayoutControlItem layoutControlItem_Classe_Energia;
    private LayoutControlItem layoutControlItem_Tipo_Ligacao;
    private LayoutControlItem layoutControlItem_Grupo_Tensao;
    private LayoutControlItem layoutControlItem_Classe_Gas;
    private LayoutControlItem layoutControlItem_Classe_Agua;
    private LayoutControlGroup layoutControlGroup_CTe;
    private LayoutControlItem layoutControlItem_Municipio_Origem;
    private LayoutControlItem layoutControlItem_Municipio_Destino;
    private LayoutControlItem layoutControlItem_Referenciadas;
    private TextEdit textEdit_Nota_Referenciada;
    /// <summary>
    /// Its Click handler is attached only in Preparar_CTe_Inclusao, so the button does nothing
    /// until the CT-e lists have loaded.
    /// </summary>
    private SimpleButton simpleButton_Referenciar;
    private SimpleButton simpleButton_Remover_Referenciada;
    private LayoutControlItem layoutControlItem_Nota_Referenciada;
    private LayoutControlItem layoutControlItem_Referenciar;
    private LayoutControlItem layoutControlItem_Remover_Referenciada;
    private EmptySpaceItem emptySpaceItem_Sobra;
    /// <summary>
    /// Keyed by tax acronym and filled in Preparar_Servico_Inclusao, so it is empty before that
    /// runs.
    /// </summary>
    private readonly Dictionary<string, _CALTARIXFiltro_searchLookUpEdit> myBusca_Codigos = new Dictionary<string, _CALTARIXFiltro_searchLookUpEdit>();

    /// <summary>
    /// InitializeComponent must run first, because Inicializar_Componentes works on the editors and
    /// grid view that it creates.
    /// </summary>
    public uscEntrada_Documentos_Documento()
    {
      InitializeComponent();
      Inicializar_Componentes();
    }

    private void Inicializar_Componentes()
    {
      // Applies the two-decimal numeric mask to the total and to the amount and rate fields of all
      // six taxes. The code fields are left out because they later become lookups.
      foreach (TextEdit objCampo in Campos_Valor())
      {
        objCampo.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00");
      }
      // The reference grid is read-only, and rows change only through the buttons.
      gridView_Referenciadas.CALTARIX_Ajustar_UI(new ExtGridView.GridView_Atributos
      {
        Editavel = DefaultBoolean.False,
        Exibir_Auto_Filtro = DefaultBoolean.False,
        Exibir_Indicador_Registro = DefaultBoolean.False,
        Exibir_Painel_Agrupamento = DefaultBoolean.False
      });
    }

    // o que deve receber a formatação numérica, sendo o Total Retido já exibido em negrito pelo próprio design
    private TextEdit[] Campos_Valor()
    {
      // Thirteen editors: the total first, then an amount and a rate for each of ISSQN, INSS, PIS,
      // COFINS, IR and CSLL. Preparar_Servico_Inclusao skips the first when it unlocks fields, and
      // Iniciar_Alteracao locks all of them.
      return new TextEdit[] { textEdit_Total_Retido,
                              textEdit_Retencao_ISSQN, textEdit_Retencao_ISSQN_Aliq,
                              textEdit_Retencao_INSS, textEdit_Retencao_INSS_Aliq,
                              textEdit_Retencao_PIS, textEdit_Retencao_PIS_Aliq,
                              textEdit_Retencao_COFINS, textEdit_Retencao_COFINS_Aliq,
                              textEdit_Retencao_IR, textEdit_Retencao_IR_Aliq,
                              textEdit_Retencao_CSLL, textEdit_Retencao_CSLL_Aliq };
    }

    /// <summary>
    /// Expects the procedure to return the note row in Tables[0] and its referenced notes in
    /// Tables[1]. Every value is shown as plain text in the designer editors, which are still
    /// read-only unless an earlier preparation swapped or unlocked them.
    /// </summary>
    public void Carregar(clsNota_Fiscal_Terceiros objNota_Fiscal)
    {
      DataSet dtsNota;
      // The connection string comes from Logon.String_Conexao, and the connection is used only for
      // this one procedure call.
      ConexaoSqlClient objConexao = new ConexaoSqlClient(Logon.String_Conexao);
      try
      {
        Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_uscEntrada_Documentos_Documento_Carregar");
        // The only parameter is the ID of the note passed in, sent under the name @fiin_id.
        objStored_Procedure.Adicionar_Parametro("@fiin_id", SqlDbType.Int, objNota_Fiscal.ID, false);
        objConexao.Carregar_Stored_Procedure(objStored_Procedure, ConexaoSqlClient.eTipo_Retorno_SP.eDataSet);
        dtsNota = objStored_Procedure.Retorno_DataSet;
      }
      finally
      {
        // The connection is closed only when it was actually opened. An error still propagates
        // after that.
        if (objConexao.Estado_Conexao == ConnectionState.Open)
          objConexao.Fechar();
      }
      // With no row, the panel keeps its previous contents and myNota_Gravada keeps the previous
      // note.
      if (dtsNota.Tables[0].Rows.Count == 0)
        return;
      DataRow drNota = dtsNota.Tables[0].Rows[0];
      // Kept so Iniciar_Alteracao can reposition the lookups and copy the saved references later.
      myNota_Gravada = drNota;
      myReferenciadas_Gravadas = dtsNota.Tables[1];
      // The model is trimmed and upper-cased before it is compared, so " sv " still matches "SV".
      string sModelo = Convert.ToString(drNota["GridCol_Modelo"]).Trim().ToUpper();
      // A loaded note decides its groups from these literal model codes, while new entries ask
      // Motor_Entrada_Documentos. Changing one list does not change the other.
      bool blnServico = sModelo == "SV" || sModelo == "7" || Convert.ToBoolean(drNota["GridCol_Possui_Servico"]);
      bool blnEnergia = sModelo == "6" || sModelo == "66" || sModelo == "28" || sModelo == "29";
      bool blnCTe = sModelo == "57" || sModelo == "67";
      textEdit_Chave_Acesso.Text = Convert.ToString(drNota["GridCol_Chave_Acesso"]);
      textEdit_Protocolo.Text = Convert.ToString(drNota["GridCol_Protocolo"]);
      textEdit_Arquivo_XML.Text = Convert.ToString(drNota["GridCol_Arquivo_XML"]);
      textEdit_XML_Gravado.Text = Convert.ToBoolean(drNota["GridCol_XML_Gravado"]) ? "Sim" : "Não";
      layoutControlGroup_Servico.Visibility = blnServico ? LayoutVisibility.Always : LayoutVisibility.Never;
      textEdit_Lista_Servico.Text = Convert.ToString(drNota["GridCol_Lista_Servico"]);
      textEdit_ISS_Forma_Tributacao.Text = Convert.ToString(drNota["GridCol_ISS_Forma_Tributacao"]);
      textEdit_ISS_Local.Text = Convert.ToString(drNota["GridCol_ISS_Local"]);
      // The total shown here is the one saved with the note. It is not summed again from the six
      // taxes.
      UtilNota_Fiscal_Propria.Exibir_Valor(textEdit_Total_Retido, Convert.ToDecimal(drNota["GridCol_Total_Retido"]));
      Exibir_Retencao(drNota, "ISSQN", textEdit_Retencao_ISSQN, textEdit_Retencao_ISSQN_Aliq, textEdit_Retencao_ISSQN_Codigo);
      Exibir_Retencao(drNota, "INSS", textEdit_Retencao_INSS, textEdit_Retencao_INSS_Aliq, textEdit_Retencao_INSS_Codigo);
      Exibir_Retencao(drNota, "PIS", textEdit_Retencao_PIS, textEdit_Retencao_PIS_Aliq, textEdit_Retencao_PIS_Codigo);
      Exibir_Retencao(drNota, "COFINS", textEdit_Retencao_COFINS, textEdit_Retencao_COFINS_Aliq, textEdit_Retencao_COFINS_Codigo);
      Exibir_Retencao(drNota, "IR", textEdit_Retencao_IR, textEdit_Retencao_IR_Aliq, textEdit_Retencao_IR_Codigo);
      Exibir_Retencao(drNota, "CSLL", textEdit_Retencao_CSLL, textEdit_Retencao_CSLL_Aliq, textEdit_Retencao_CSLL_Codigo);
      layoutControlGroup_Energia.Visibility = blnEnergia ? LayoutVisibility.Always : LayoutVisibility.Never;
      textEdit_Classe_Energia.Text = Convert.ToString(drNota["GridCol_Classe_Energia"]);
      textEdit_Tipo_Ligacao.Text = Convert.ToString(drNota["GridCol_Tipo_Ligacao"]);
      textEdit_Grupo_Tensao.Text = Convert.ToString(drNota["GridCol_Grupo_Tensao"]);
      textEdit_Classe_Gas.Text = Convert.ToString(drNota["GridCol_Classe_Gas"]);
      textEdit_Classe_Agua.Text = Convert.ToString(drNota["GridCol_Classe_Agua"]);
      layoutControlGroup_CTe.Visibility = blnCTe ? LayoutVisibility.Always : LayoutVisibility.Never;
      textEdit_Municipio_Origem.Text = Convert.ToString(drNota["GridCol_Municipio_Origem"]);
      textEdit_Municipio_Destino.Text = Convert.ToString(drNota["GridCol_Municipio_Destino"]);
      // The grid shows the loaded table directly. Its rows do not go into myReferenciadas unless
      // Iniciar_Alteracao copies them.
      gridControl_Referenciadas.DataSource = dtsNota.Tables[1];
      // A loaded note is display-only, so the add and remove controls are hidden.
      Exibir_Inclusao_Referenciadas(false);
    }

    /// <summary>
    /// The lookup and both buttons are always shown or hidden together, so the user never sees an
    /// add button without the lookup it reads.
    /// </summary>
    private void Exibir_Inclusao_Referenciadas(bool bExibir)
    {
      LayoutVisibility objVisibilidade = bExibir ? LayoutVisibility.Always : LayoutVisibility.Never;
      layoutControlItem_Nota_Referenciada.Visibility = objVisibilidade;
      layoutControlItem_Referenciar.Visibility = objVisibilidade;
      layoutControlItem_Remover_Referenciada.Visibility = objVisibilidade;
    }

    private void Exibir_Retencao(DataRow drNota, string sSigla, TextEdit objValor, TextEdit objAliquota, TextEdit objCodigo)
    {
      // Columns are named from the acronym, for example "PIS" → GridCol_Retencao_PIS,
      // GridCol_Retencao_PIS_Aliq and GridCol_Retencao_PIS_Codigo. A DBNull in the amount columns
      // makes Convert.ToDecimal throw.
      UtilNota_Fiscal_Propria.Exibir_Valor(objValor, Convert.ToDecimal(drNota["GridCol_Retencao_" + sSigla]));
      UtilNota_Fiscal_Propria.Exibir_Valor(objAliquota, Convert.ToDecimal(drNota["GridCol_Retencao_" + sSigla + "_Aliq"]));
      objCodigo.Text = Convert.ToString(drNota["GridCol_Retencao_" + sSigla + "_Codigo"]);
    }

    /// <summary>
    /// Prepares a blank entry. After the first call, Preparar_Servico_Inclusao returns at once, so
    /// the retention amounts and lookup choices from before keep their values.
    /// </summary>
    public void Novo()
    {
      textEdit_Chave_Acesso.Text = string.Empty;
      textEdit_Protocolo.Text = string.Empty;
      // Typing is capped at 44 characters, and Descarregar later strips non-digits.
      textEdit_Chave_Acesso.Properties.MaxLength = 44;
      textEdit_Chave_Acesso.Properties.ReadOnly = false;
      textEdit_Chave_Acesso.TabStop = true;
      // The XML file fields apply only to saved notes. All groups stay hidden until Aplicar_Modelo
      // picks them.
      layoutControlItem_Arquivo_XML.Visibility = LayoutVisibility.Never;
      layoutControlItem_XML_Gravado.Visibility = LayoutVisibility.Never;
      layoutControlGroup_Servico.Visibility = LayoutVisibility.Never;
      layoutControlGroup_Energia.Visibility = LayoutVisibility.Never;
      layoutControlGroup_CTe.Visibility = LayoutVisibility.Never;
      // Loads the service lists on the first call. A database error here reaches the caller, and
      // the flag stays false.
      Preparar_Servico_Inclusao();
    }

    /// <summary>
    /// Raised after the total is recomputed, or when the service group toggles while the total is
    /// nonzero.
    /// </summary>
    public event EventHandler Retencoes_Alteradas;

    private void Preparar_Servico_Inclusao()
    {
      // Runs once per control. Trocar_Por_Busca disposes the TextEdit it replaces, and the loop
      // below attaches Validated handlers. A second pass would touch disposed editors and raise
      // Retencoes_Alteradas twice per edit.
      if (myServico_Inclusao)
        return;
      DataSet dtsListas;
      ConexaoSqlClient objConexao = new ConexaoSqlClient(Logon.String_Conexao);
      try
      {
        // The procedure takes no parameters, so the lists are the same for every note.
        Stored_Procedure objStored = new Stored_Procedure("sp_uscEntrada_Documentos_Documento_Listas");
        objConexao.Carregar_Stored_Procedure(objStored, ConexaoSqlClient.eTipo_Retorno_SP.eDataSet);
        dtsListas = objStored.Retorno_DataSet;
      }
      finally
      {
        if (objConexao.Estado_Conexao == ConnectionState.Open)
          objConexao.Fechar();
      }
      // The procedure's table order is fixed: 0 service list, 1 ISS taxation, 2 ISS place, 3
      // withholding codes shared by all six taxes.
      myBusca_Lista_Servico = Trocar_Por_Busca(layoutControlItem_Lista_Servico, textEdit_Lista_Servico, dtsListas.Tables[0]);
      myBusca_ISS_Forma_Tributacao = Trocar_Por_Busca(layoutControlItem_ISS_Forma_Tributacao, textEdit_ISS_Forma_Tributacao, dtsListas.Tables[1]);
      myBusca_ISS_Local = Trocar_Por_Busca(layoutControlItem_ISS_Local, textEdit_ISS_Local, dtsListas.Tables[2]);
      // Each of the six code fields gets its own lookup, but all six read the same fourth table. A
      // change to that table affects every tax.
      foreach (var objCodigo in Campos_Codigo())
      {
        // Indexing instead of Add overwrites an existing key rather than throwing. With the early
        // return above, each key is written only once.
        myBusca_Codigos[objCodigo.Item1] = Trocar_Por_Busca(objCodigo.Item2, objCodigo.Item3, dtsListas.Tables[3]);
      }
      // Total Retido is derived from the others and never typed.
      foreach (TextEdit objCampo in Campos_Valor().Where(c => c != textEdit_Total_Retido))
      {
        // Only the twelve amount and rate fields are unlocked here. Iniciar_Alteracao locks them
        // again when it runs.
        objCampo.Properties.ReadOnly = false;
        objCampo.TabStop = true;
        // Each field starts at 0 so that Pegar_Servico sums real numbers before the user types
        // anything.
        objCampo.EditValue = 0.0M;
        // Validated fires once on leaving the field, so the total is recomputed per finished
        // entry, not per keystroke.
        objCampo.Validated += delegate { Avisar_Retencoes_Alteradas(); };
      }
      // Matches the zeroed fields, since the sum of twelve zeros is zero.
      UtilNota_Fiscal_Propria.Exibir_Valor(textEdit_Total_Retido, 0.0M);
      // Set only after every swap has succeeded. Avisar_Retencoes_Alteradas and Aplicar_Modelo
      // check it.
      myServico_Inclusao = true;
    }

    /// <summary>
    /// Replaces a designer TextEdit with a search lookup loaded from dtLista in the same layout
    /// item, and returns the lookup. By default the columns are Codigo and Descricao.
    /// </summary>
    private _CALTARIXFiltro_searchLookUpEdit Trocar_Por_Busca(LayoutControlItem objItem, TextEdit objTexto, DataTable dtLista, Action<_CALTARIXFiltro_searchLookUpEdit> actColunas = null, string sNullText = "(não informado)", string sColuna_Variavel = "Descricao")
    {
      // The lookup is built with an empty first argument and the null text that is shown while
      // nothing is selected.
      _CALTARIXFiltro_searchLookUpEdit objBusca = new _CALTARIXFiltro_searchLookUpEdit(string.Empty, sNullText);
      objBusca.CALTARIX_Permitir_Opcao_Todos = false;
      // When a column action is given, it fully replaces the default Codigo and Descricao columns,
      // so it must add every column its table needs.
      if (actColunas != null)
        actColunas(objBusca);
      else
      {
        // The Codigo column is fixed at 70 wide, and Descricao takes whatever space is left.
        objBusca.CALTARIX_Adicionar_Coluna("Código", "Codigo", 70, HorzAlignment.Default, DevExpress.Utils.FormatType.None, "");
        objBusca.CALTARIX_Adicionar_Coluna("Descrição", "Descricao");
      }
      // Data is loaded only after the columns are defined, so the popup view has columns to bind.
      objBusca.CALTARIX_Carregar(dtLista);
      SearchLookUpEdit objEditor = objBusca.CALTARIX_Controle_SearchLookUpEdit;
      objEditor.Properties.BestFitMode = BestFitMode.BestFit;
      objEditor.QueryPopUp += delegate
      {
        // The popup is at least 400 wide even when the editor is narrower.
        objEditor.Properties.PopupFormSize = new System.Drawing.Size(Math.Max(objBusca.Width, 400), 0);
      };
      foreach (GridColumn objColuna in objEditor.Properties.View.Columns)
      {
        // Every column but sColuna_Variavel keeps its width, so that one column takes any extra
        // space.
        objColuna.OptionsColumn.FixedWidth = objColuna.FieldName != sColuna_Variavel;
      }
      // For example, "textEdit_Lista_Servico" becomes "busca_Lista_Servico".
      objBusca.Name = objTexto.Name.Replace("textEdit_", "busca_");
      // The lookup takes the old editor's size, so the first layout pass keeps the same footprint
      // before the size constraints below apply.
      objBusca.Size = objTexto.Size;
      // The update batch stops the layout from arranging while the item still points at the
      // removed editor.
      layoutControl1.BeginUpdate();
      try
      {
        layoutControl1.Controls.Remove(objTexto);
        layoutControl1.Controls.Add(objBusca);
        // The layout item now points at the lookup. Visibility changes on objItem therefore still
        // show and hide the new editor.
        objItem.Control = objBusca;
        // The old editor is disposed only after the item points at the new one.
        objTexto.Dispose();
        objItem.SizeConstraintsType = SizeConstraintsType.Custom;
        // The height is pinned at 24. A MaxSize width of 0 leaves the width unbounded, so the
        // lookup stretches with the layout.
        objItem.MinSize = new System.Drawing.Size(1, 24);
        objItem.MaxSize = new System.Drawing.Size(0, 24);
      }
      finally
      {
        layoutControl1.EndUpdate();
      }
      return objBusca;
    }

    /// <summary>
    /// The keys must match the sTributo passed to Pegar_Retencao and the
    /// GridCol_Retencao_{key}_Codigo columns used by Iniciar_Alteracao.
    /// </summary>
    private Tuple<string, LayoutControlItem, TextEdit>[] Campos_Codigo()
    {
      // Six tuples, one per tax: the dictionary key, the layout item holding the code field, and
      // the designer TextEdit that Trocar_Por_Busca will replace.
      return new Tuple<string, LayoutControlItem, TextEdit>[]
      {
        Tuple.Create("ISSQN", layoutControlItem_Retencao_ISSQN_Codigo, textEdit_Retencao_ISSQN_Codigo),
        Tuple.Create("INSS", layoutControlItem_Retencao_INSS_Codigo, textEdit_Retencao_INSS_Codigo),
        Tuple.Create("PIS", layoutControlItem_Retencao_PIS_Codigo, textEdit_Retencao_PIS_Codigo),
        Tuple.Create("COFINS", layoutControlItem_Retencao_COFINS_Codigo, textEdit_Retencao_COFINS_Codigo),
        Tuple.Create("IR", layoutControlItem_Retencao_IR_Codigo, textEdit_Retencao_IR_Codigo),
        Tuple.Create("CSLL", layoutControlItem_Retencao_CSLL_Codigo, textEdit_Retencao_CSLL_Codigo)
      };
    }

    /// <summary>
    /// Called from the Validated handlers on the twelve amount and rate fields. It redraws the
    /// total from a fresh Pegar_Servico snapshot and then tells any subscribers.
    /// </summary>
    private void Avisar_Retencoes_Alteradas()
    {
      if (!myServico_Inclusao)
        return;
      // The total comes from the Entrada_Documento_Servico built from the current field values, so
      // this panel keeps no running sum of its own.
      UtilNota_Fiscal_Propria.Exibir_Valor(textEdit_Total_Retido, Pegar_Servico().Total_Retido);
      // Checking for null lets the panel work when no one has subscribed to the event.
      if (Retencoes_Alteradas != null)
        Retencoes_Alteradas(this, EventArgs.Empty);
    }

    /// <summary>
    /// Meant to be called each time the model changes. Motor_Entrada_Documentos decides which
    /// groups a model needs, and the list loads happen lazily the first time a group is needed.
    /// </summary>
    public void Aplicar_Modelo(string sModelo)
    {
      // Does nothing until Novo or Iniciar_Alteracao has prepared the service lookups.
      if (!myServico_Inclusao)
        return;
      bool blnCTe = Motor_Entrada_Documentos.Modelo_Com_CTe(sModelo);
      if (blnCTe && !myCTe_Inclusao)
      {
        // A load error goes to Erros.Processar_Erro and is not rethrown. The rest of the model is
        // still applied, and the next call with a CT-e model tries to load again.
        try { Preparar_CTe_Inclusao(); }
        catch (Exception ex) { Erros.Processar_Erro(ex); }
      }
      // If preparing failed, the flag stays false and the group stays hidden instead of showing
      // plain text boxes.
      layoutControlGroup_CTe.Visibility = blnCTe && myCTe_Inclusao ? LayoutVisibility.Always : LayoutVisibility.Never;
      bool blnEnergia = Motor_Entrada_Documentos.Modelo_Com_Energia(sModelo);
      if (blnEnergia && !myEnergia_Inclusao)
      {
        try { Preparar_Energia_Inclusao(); }
        catch (Exception ex) { Erros.Processar_Erro(ex); }
      }
      layoutControlGroup_Energia.Visibility = blnEnergia && myEnergia_Inclusao ? LayoutVisibility.Always : LayoutVisibility.Never;
      // Sub-items are toggled only once the energy lookups exist. Electric models show class,
      // connection type and voltage group, while gas and water each show their own class.
      if (myEnergia_Inclusao)
      {
        // Gas and water are checked on their own, apart from the electric check, so one model may
        // show items from more than one of these classes.
        bool blnEletrica = Motor_Entrada_Documentos.Modelo_Energia_Eletrica(sModelo);
        layoutControlItem_Classe_Energia.Visibility = blnEletrica ? LayoutVisibility.Always : LayoutVisibility.Never;
        layoutControlItem_Tipo_Ligacao.Visibility = blnEletrica ? LayoutVisibility.Always : LayoutVisibility.Never;
        layoutControlItem_Grupo_Tensao.Visibility = blnEletrica ? LayoutVisibility.Always : LayoutVisibility.Never;
        layoutControlItem_Classe_Gas.Visibility = Motor_Entrada_Documentos.Modelo_Gas(sModelo) ? LayoutVisibility.Always : LayoutVisibility.Never;
        layoutControlItem_Classe_Agua.Visibility = Motor_Entrada_Documentos.Modelo_Agua(sModelo) ? LayoutVisibility.Always : LayoutVisibility.Never;
      }
      // The visibility is read before it changes. The event fires only when the group toggles and
      // a nonzero total exists, because a hidden group makes Descarregar send no Servico at all.
      bool blnVisivel = layoutControlGroup_Servico.Visibility == LayoutVisibility.Always;
      bool blnVisivel_Novo = Motor_Entrada_Documentos.Modelo_Com_Retencoes(sModelo);
      layoutControlGroup_Servico.Visibility = blnVisivel_Novo ? LayoutVisibility.Always : LayoutVisibility.Never;
      // For example, with a total of 150.00 and a group going from hidden to visible, the event
      // fires. With a total of 0, or when the visibility stays the same, it does not.
      if (blnVisivel != blnVisivel_Novo && Pegar_Servico().Total_Retido != 0)
      {
        if (Retencoes_Alteradas != null)
          Retencoes_Alteradas(this, EventArgs.Empty);
      }
    }

    /// <summary>
    /// Builds a new snapshot from the current lookups and fields on every call. Nothing is cached,
    /// so callers always get what is on screen now.
    /// </summary>
    private Entrada_Documento_Servico Pegar_Servico()
    {
      return new Entrada_Documento_Servico
      {
        Lista_Servico = Pegar_Busca(myBusca_Lista_Servico),
        ISS_Forma_Tributacao_ID = Pegar_Busca_Inteiro(myBusca_ISS_Forma_Tributacao),
        ISS_Local_ID = Pegar_Busca_Inteiro(myBusca_ISS_Local),
        ISSQN = Pegar_Retencao("ISSQN", textEdit_Retencao_ISSQN, textEdit_Retencao_ISSQN_Aliq),
        INSS = Pegar_Retencao("INSS", textEdit_Retencao_INSS, textEdit_Retencao_INSS_Aliq),
        PIS = Pegar_Retencao("PIS", textEdit_Retencao_PIS, textEdit_Retencao_PIS_Aliq),
        COFINS = Pegar_Retencao("COFINS", textEdit_Retencao_COFINS, textEdit_Retencao_COFINS_Aliq),
        IR = Pegar_Retencao("IR", textEdit_Retencao_IR, textEdit_Retencao_IR_Aliq),
        CSLL = Pegar_Retencao("CSLL", textEdit_Retencao_CSLL, textEdit_Retencao_CSLL_Aliq)
      };
    }

    /// <summary>
    /// The value and rate are read with 0.0M passed as the fallback, and the code comes from the
    /// lookup kept under sTributo in myBusca_Codigos.
    /// </summary>
    private Entrada_Documento_Retencao Pegar_Retencao(string sTributo, TextEdit objValor, TextEdit objAliquota)
    {
      _CALTARIXFiltro_searchLookUpEdit objBusca;
      // Before the service lookups exist, objBusca stays null and the code comes back empty.
      myBusca_Codigos.TryGetValue(sTributo, out objBusca);
      return new Entrada_Documento_Retencao
      {
        Valor = objValor.CALTARIX_ToDecimal(0.0M),
        Aliquota = objAliquota.CALTARIX_ToDecimal(0.0M),
        Codigo = Pegar_Busca(objBusca)
      };
    }

    /// <summary>
    /// Trimming means a lookup value with spaces around it still compares equal to the trimmed IDs
    /// used elsewhere.
    /// </summary>
    private static string Pegar_Busca(_CALTARIXFiltro_searchLookUpEdit objBusca)
    {
      // A missing lookup or a null EditValue both yield an empty string.
      return Convert.ToString(objBusca != null ? objBusca.CALTARIX_Controle_SearchLookUpEdit.EditValue : string.Empty).Trim();
    }

    /// <summary>
    /// The ISS taxation and ISS place lookups are sent as nullable integers, while every other
    /// lookup value is sent as a string.
    /// </summary>
    private static int? Pegar_Busca_Inteiro(_CALTARIXFiltro_searchLookUpEdit objBusca)
    {
      int iValor;
      // An empty or non-numeric value gives null, for example "" → null and "12" → 12.
      return int.TryParse(Pegar_Busca(objBusca), out iValor) ? iValor : (int?)null;
    }

    /// <summary>
    /// Loads the cities and the notes that can be referenced, swaps three editors for lookups, and
    /// turns the reference grid into an editable list backed by myReferenciadas.
    /// </summary>
    private void Preparar_CTe_Inclusao()
    {
      if (myCTe_Inclusao)
        return;
      DataSet dtsListas;
      ConexaoSqlClient objConexao = new ConexaoSqlClient(Logon.String_Conexao);
      try
      {
        Stored_Procedure objStored = new Stored_Procedure("sp_uscEntrada_Documentos_Documento_Listas_CTe");
        // The same constant feeds the null text below, so the prompt and the query window always
        // agree.
        objStored.Adicionar_Parametro("@Dias", SqlDbType.Int, cntDias_Notas_Referenciaveis, false);
        objConexao.Carregar_Stored_Procedure(objStored, ConexaoSqlClient.eTipo_Retorno_SP.eDataSet);
        dtsListas = objStored.Retorno_DataSet;
      }
      finally
      {
        if (objConexao.Estado_Conexao == ConnectionState.Open)
          objConexao.Fechar();
      }
      // One column action serves both city lookups. The UF caption sits over the Codigo field and
      // Município over Descricao.
      Action<_CALTARIXFiltro_searchLookUpEdit> actMunicipio = delegate (_CALTARIXFiltro_searchLookUpEdit objBusca)
      {
        objBusca.CALTARIX_Adicionar_Coluna("UF", "Codigo", 40, HorzAlignment.Default, DevExpress.Utils.FormatType.None, "");
        objBusca.CALTARIX_Adicionar_Coluna("Município", "Descricao", 0, HorzAlignment.Default, DevExpress.Utils.FormatType.None, "");
      };
      // One city table feeds both origin and destination. The "UF" column shows the Codigo field.
      myBusca_Municipio_Origem = Trocar_Por_Busca(layoutControlItem_Municipio_Origem, textEdit_Municipio_Origem, dtsListas.Tables[0], actMunicipio, "(não informado)", "Descricao");
      myBusca_Municipio_Destino = Trocar_Por_Busca(layoutControlItem_Municipio_Destino, textEdit_Municipio_Destino, dtsListas.Tables[0], actMunicipio, "(não informado)", "Descricao");
      // Kept in a field because Adicionar_Referenciada looks up the full row of the chosen note
      // after the lookup returns only its ID.
      myNotas_Referenciaveis = dtsListas.Tables[1];
      // Passing "Participante" as the variable column makes it the only column that stretches,
      // while all the others keep the widths given here.
      myBusca_Nota_Referenciada = Trocar_Por_Busca(layoutControlItem_Nota_Referenciada, textEdit_Nota_Referenciada, myNotas_Referenciaveis, delegate (_CALTARIXFiltro_searchLookUpEdit objBusca)
      {
        objBusca.CALTARIX_Adicionar_Coluna("Tipo", "Tipo", 80, HorzAlignment.Default, DevExpress.Utils.FormatType.None, "");
        objBusca.CALTARIX_Adicionar_Coluna("Número", "Numero", 80, HorzAlignment.Default, DevExpress.Utils.FormatType.None, "");
        objBusca.CALTARIX_Adicionar_Coluna("Série", "Serie", 40, HorzAlignment.Default, DevExpress.Utils.FormatType.None, "");
        objBusca.CALTARIX_Adicionar_Coluna("Participante", "Participante");
        objBusca.CALTARIX_Adicionar_Coluna("Emissão", "Emissao", 80, HorzAlignment.Center, DevExpress.Utils.FormatType.DateTime, "d");
        objBusca.CALTARIX_Adicionar_Coluna("Total", "Total", 90, HorzAlignment.Far, DevExpress.Utils.FormatType.Numeric, "n2");
        objBusca.CALTARIX_Adicionar_Coluna("Chave de Acesso", "Chave_Acesso", 120, HorzAlignment.Default, DevExpress.Utils.FormatType.None, "");
      }, string.Format("(escolha uma nota dos últimos {0} dias)", cntDias_Notas_Referenciaveis), "Participante");
      // The GridCol_ columns match the FieldName of each grid column. Busca_ID, Terceiros_Pkey and
      // Propria_Pkey have no grid column and exist only for finding duplicates and for Pegar_CTe.
      myReferenciadas = new DataTable();
      myReferenciadas.Columns.Add("GridCol_Tipo", typeof(string));
      myReferenciadas.Columns.Add("GridCol_Numero", typeof(string));
      myReferenciadas.Columns.Add("GridCol_Serie", typeof(string));
      myReferenciadas.Columns.Add("GridCol_Participante", typeof(string));
      myReferenciadas.Columns.Add("GridCol_Emissao", typeof(DateTime));
      myReferenciadas.Columns.Add("GridCol_Total", typeof(decimal));
      myReferenciadas.Columns.Add("GridCol_ID", typeof(int));
      myReferenciadas.Columns.Add("Busca_ID", typeof(string));
      myReferenciadas.Columns.Add("Terceiros_Pkey", typeof(string));
      myReferenciadas.Columns.Add("Propria_Pkey", typeof(string));
      // Rebinding the grid replaces any saved Tables[1] that Carregar was showing.
      gridControl_Referenciadas.DataSource = myReferenciadas;
      // Handlers are attached here only, and the early return keeps them from doubling.
      simpleButton_Referenciar.Click += delegate { Adicionar_Referenciada(); };
      simpleButton_Remover_Referenciada.Click += delegate { Remover_Referenciada(); };
      // Turns on the lookup and buttons that Carregar had hidden.
      Exibir_Inclusao_Referenciadas(true);
      myCTe_Inclusao = true;
    }

    /// <summary>
    /// Copies the chosen note from myNotas_Referenciaveis into myReferenciadas, after checking that
    /// a note was chosen and is not already in the list.
    /// </summary>
    private void Adicionar_Referenciada()
    {
      // The lookup value is read as trimmed text, so it can be compared with the text form of the
      // ID column.
      string sID = Pegar_Busca(myBusca_Nota_Referenciada);
      // Matching is by text of the ID column, so an empty selection finds no row and shows the
      // warning.
      DataRow drNota = myNotas_Referenciaveis.AsEnumerable().FirstOrDefault(r => Convert.ToString(r["ID"]) == sID);
      if (drNota == null)
      {
        Mensagem.Exibir_Aviso("Escolha na busca a nota que o CT-e referencia.");
        return;
      }
      // The same note cannot be referenced twice. Busca_ID holds the lookup ID of each row.
      if (myReferenciadas.AsEnumerable().Any(r => Convert.ToString(r["Busca_ID"]) == sID))
      {
        Mensagem.Exibir_Aviso("Esta nota já está entre as referenciadas.");
        return;
      }
      // The display columns are copied one by one from the list row, and their names differ only
      // by the GridCol_ prefix.
      DataRow drNova = myReferenciadas.NewRow();
      drNova["GridCol_Tipo"] = drNota["Tipo"];
      drNova["GridCol_Numero"] = drNota["Numero"];
      drNova["GridCol_Serie"] = drNota["Serie"];
      drNova["GridCol_Participante"] = drNota["Participante"];
      drNova["GridCol_Emissao"] = drNota["Emissao"];
      drNova["GridCol_Total"] = drNota["Total"];
      // GridCol_ID is left empty for notes added here.
      drNova["Busca_ID"] = sID;
      drNova["Terceiros_Pkey"] = drNota["Terceiros_Pkey"];
      drNova["Propria_Pkey"] = drNota["Propria_Pkey"];
      // The new row shows in the grid at once, because the grid is bound to this table.
      myReferenciadas.Rows.Add(drNova);
      // The lookup is cleared so the next add starts from no selection.
      myBusca_Nota_Referenciada.CALTARIX_Limpar();
    }

    /// <summary>
    /// Works only on the focused row. Removing several rows means removing them one at a time.
    /// </summary>
    private void Remover_Referenciada()
    {
      // Returns null when no row is focused, for example when the grid is empty.
      DataRow drNota = gridView_Referenciadas.GetFocusedDataRow();
      if (drNota == null)
      {
        Mensagem.Exibir_Aviso("Escolha no grid a nota referenciada a remover.");
        return;
      }
      // Rows.Remove drops the row outright, so Pegar_CTe never sees it.
      myReferenciadas.Rows.Remove(drNota);
    }

    /// <summary>
    /// The city lookup values go into the _IBGE fields as text, and are empty when nothing is
    /// chosen. There is one reference per row in myReferenciadas, in row order, and the list is
    /// empty when there are no rows.
    /// </summary>
    private Entrada_Documento_CTe Pegar_CTe()
    {
      return new Entrada_Documento_CTe
      {
        Municipio_Origem_IBGE = Pegar_Busca(myBusca_Municipio_Origem),
        Municipio_Destino_IBGE = Pegar_Busca(myBusca_Municipio_Destino),
        Referenciadas = myReferenciadas.AsEnumerable().Select(r => new Entrada_Documento_CTe_Referenciada
        {
          Nota_Terceiros_Pkey = Convert.ToString(r["Terceiros_Pkey"]).Trim(),
          Nota_Propria_Pkey = Convert.ToString(r["Propria_Pkey"]).Trim()
        }).ToList()
      };
    }

    /// <summary>
    /// Loads five tables in a fixed order: energy class, connection type, voltage group, gas class
    /// and water class. Each one fills the editor it is swapped in for.
    /// </summary>
    private void Preparar_Energia_Inclusao()
    {
      if (myEnergia_Inclusao)
        return;
      DataSet dtsListas;
      ConexaoSqlClient objConexao = new ConexaoSqlClient(Logon.String_Conexao);
      try
      {
        Stored_Procedure objStored = new Stored_Procedure("sp_uscEntrada_Documentos_Documento_Listas_Energia");
        objConexao.Carregar_Stored_Procedure(objStored, ConexaoSqlClient.eTipo_Retorno_SP.eDataSet);
        dtsListas = objStored.Retorno_DataSet;
      }
      finally
      {
        if (objConexao.Estado_Conexao == ConnectionState.Open)
          objConexao.Fechar();
      }
      myBusca_Classe_Energia = Trocar_Por_Busca(layoutControlItem_Classe_Energia, textEdit_Classe_Energia, dtsListas.Tables[0]);
      myBusca_Tipo_Ligacao = Trocar_Por_Busca(layoutControlItem_Tipo_Ligacao, textEdit_Tipo_Ligacao, dtsListas.Tables[1]);
      myBusca_Grupo_Tensao = Trocar_Por_Busca(layoutControlItem_Grupo_Tensao, textEdit_Grupo_Tensao, dtsListas.Tables[2]);
      myBusca_Classe_Gas = Trocar_Por_Busca(layoutControlItem_Classe_Gas, textEdit_Classe_Gas, dtsListas.Tables[3]);
      myBusca_Classe_Agua = Trocar_Por_Busca(layoutControlItem_Classe_Agua, textEdit_Classe_Agua, dtsListas.Tables[4]);
      // Set only after all five swaps succeed, so a failure partway through leaves the flag false.
      myEnergia_Inclusao = true;
    }

    /// <summary>
    /// Needs a note already loaded by Carregar. It unlocks the key, builds every set of lookups
    /// whatever the model is, sets each lookup to its saved ID, and copies the saved references
    /// before Aplicar_Modelo decides what is visible.
    /// </summary>
    public void Iniciar_Alteracao(string sModelo)
    {
      // Nothing happens when no note has been loaded, or when alteration has already started.
      if (myNota_Gravada == null || myEm_Alteracao)
        return;
      textEdit_Chave_Acesso.Properties.MaxLength = 44;
      textEdit_Chave_Acesso.Properties.ReadOnly = false;
      textEdit_Chave_Acesso.TabStop = true;
      // This must come before the values are reloaded, because it zeroes every amount field on
      // first run. The loop below then puts back the saved amounts.
      Preparar_Servico_Inclusao();
      // Posicionar reads the _ID columns, so the procedure for loaded notes must return an ID
      // column next to each text column that Carregar shows.
      Posicionar(myBusca_Lista_Servico, "GridCol_Lista_Servico_ID");
      Posicionar(myBusca_ISS_Forma_Tributacao, "GridCol_ISS_Forma_Tributacao_ID");
      Posicionar(myBusca_ISS_Local, "GridCol_ISS_Local_ID");
      // The keys come from Campos_Codigo, which gives column names such as
      // GridCol_Retencao_PIS_Codigo.
      foreach (KeyValuePair<string, _CALTARIXFiltro_searchLookUpEdit> busca in myBusca_Codigos)
      {
        Posicionar(busca.Value, "GridCol_Retencao_" + busca.Key + "_Codigo");
      }
      foreach (Tuple<string, TextEdit, TextEdit> objRetencao in new Tuple<string, TextEdit, TextEdit>[]
      {
        Tuple.Create("ISSQN", textEdit_Retencao_ISSQN, textEdit_Retencao_ISSQN_Aliq),
        Tuple.Create("INSS", textEdit_Retencao_INSS, textEdit_Retencao_INSS_Aliq),
        Tuple.Create("PIS", textEdit_Retencao_PIS, textEdit_Retencao_PIS_Aliq),
        Tuple.Create("COFINS", textEdit_Retencao_COFINS, textEdit_Retencao_COFINS_Aliq),
        Tuple.Create("IR", textEdit_Retencao_IR, textEdit_Retencao_IR_Aliq),
        Tuple.Create("CSLL", textEdit_Retencao_CSLL, textEdit_Retencao_CSLL_Aliq)
      })
      {
        // As in Exibir_Retencao, a DBNull amount or rate here makes Convert.ToDecimal throw.
        UtilNota_Fiscal_Propria.Exibir_Valor(objRetencao.Item2, Convert.ToDecimal(myNota_Gravada["GridCol_Retencao_" + objRetencao.Item1]));
        UtilNota_Fiscal_Propria.Exibir_Valor(objRetencao.Item3, Convert.ToDecimal(myNota_Gravada["GridCol_Retencao_" + objRetencao.Item1 + "_Aliq"]));
      }
      // In alteration every amount, Total Retido included, is read-only. Only codes and lookups
      // stay editable, and the total shown is the saved one, not recomputed.
      foreach (TextEdit objCampo in Campos_Valor())
      {
        objCampo.Properties.ReadOnly = true;
        objCampo.TabStop = false;
      }
      UtilNota_Fiscal_Propria.Exibir_Valor(textEdit_Total_Retido, Convert.ToDecimal(myNota_Gravada["GridCol_Total_Retido"]));
      // Energy and CT-e lists load whatever the model, so Posicionar has lookups to fill.
      // Aplicar_Modelo at the end decides what is visible. Unlike in Aplicar_Modelo, a load
      // failure here is not caught and reaches the caller.
      Preparar_Energia_Inclusao();
      Posicionar(myBusca_Classe_Energia, "GridCol_Classe_Energia_ID");
      Posicionar(myBusca_Tipo_Ligacao, "GridCol_Tipo_Ligacao_ID");
      Posicionar(myBusca_Grupo_Tensao, "GridCol_Grupo_Tensao_ID");
      Posicionar(myBusca_Classe_Gas, "GridCol_Classe_Gas_ID");
      Posicionar(myBusca_Classe_Agua, "GridCol_Classe_Agua_ID");
      // Called after the energy lists, and it too may throw to the caller. Lookups it never
      // created are skipped by the null check in Posicionar.
      Preparar_CTe_Inclusao();
      Posicionar(myBusca_Municipio_Origem, "GridCol_Municipio_Origem_ID");
      Posicionar(myBusca_Municipio_Destino, "GridCol_Municipio_Destino_ID");
      // Saved references are copied into myReferenciadas, the table Preparar_CTe_Inclusao rebound
      // the grid to. The loaded Tables[1] is no longer shown or sent.
      foreach (DataRow drReferenciada in myReferenciadas_Gravadas?.Rows.Cast<DataRow>() ?? Enumerable.Empty<DataRow>())
      {
        // Trimming and Convert.ToString make a DBNull or space-padded key empty, and an empty key
        // decides which prefix Busca_ID gets below.
        string sTerceiros = Convert.ToString(drReferenciada["Terceiros_Pkey"]).Trim();
        string sPropria = Convert.ToString(drReferenciada["Propria_Pkey"]).Trim();
        DataRow drNova = myReferenciadas.NewRow();
        drNova["GridCol_Tipo"] = drReferenciada["GridCol_Tipo"];
        drNova["GridCol_Numero"] = drReferenciada["GridCol_Numero"];
        drNova["GridCol_Serie"] = drReferenciada["GridCol_Serie"];
        drNova["GridCol_Participante"] = drReferenciada["GridCol_Participante"];
        drNova["GridCol_Emissao"] = drReferenciada["GridCol_Emissao"];
        drNova["GridCol_Total"] = drReferenciada["GridCol_Total"];
        // Busca_ID becomes "E" + Terceiros_Pkey, or "S" + Propria_Pkey when the first is blank;
        // for example "123" becomes "E123". Adicionar_Referenciada finds duplicates by comparing
        // the lookup's ID with this value, so a saved note is caught only if the list uses the
        // same form.
        drNova["Busca_ID"] = sTerceiros != string.Empty ? "E" + sTerceiros : "S" + sPropria;
        drNova["Terceiros_Pkey"] = sTerceiros;
        drNova["Propria_Pkey"] = sPropria;
        // The saved references land after any rows already in myReferenciadas. Since
        // myEm_Alteracao blocks a second run, they are copied only once.
        myReferenciadas.Rows.Add(drNova);
      }
      // Set before Aplicar_Modelo, which only needs myServico_Inclusao, already true from the call
      // above.
      myEm_Alteracao = true;
      Aplicar_Modelo(sModelo);
    }

    /// <summary>
    /// Sets a lookup's value from a column of myNota_Gravada. A null lookup, which happens when its
    /// preparation never ran, is skipped.
    /// </summary>
    private void Posicionar(_CALTARIXFiltro_searchLookUpEdit objBusca, string sColuna)
    {
      if (objBusca == null)
        return;
      // A blank saved ID clears the lookup so its null text shows.
      string sID = Convert.ToString(myNota_Gravada[sColuna]).Trim();
      // For example, " 15 " becomes "15", and an empty or DBNull column becomes null.
      objBusca.CALTARIX_Controle_SearchLookUpEdit.EditValue = sID != string.Empty ? (object)sID : null;
    }

    /// <summary>
    /// Fills in the caller's alteration object. Each block is null when its group is hidden, so a
    /// model without retentions sends no Servico at all.
    /// </summary>
    public void Descarregar_Alteracao(Entrada_Documento_Alteracao objAlteracao)
    {
      // Only digits are kept, for example "1234 5678" → "12345678".
      objAlteracao.Chave_Acesso = new string(textEdit_Chave_Acesso.Text.Where(char.IsDigit).ToArray());
      // Unlike Descarregar, the flags are not checked, since Iniciar_Alteracao has prepared all
      // three lookup sets. The protocol is not sent here.
      objAlteracao.Servico = layoutControlGroup_Servico.Visibility == LayoutVisibility.Always ? Pegar_Servico() : null;
      // The energy block carries all five IDs even when Aplicar_Modelo has hidden some of its
      // sub-items, and a hidden lookup still holds its saved value.
      objAlteracao.Energia = layoutControlGroup_Energia.Visibility == LayoutVisibility.Always ? new Entrada_Documento_Energia
      {
        Classe_Energia_ID = Pegar_Busca(myBusca_Classe_Energia),
        Tipo_Ligacao_ID = Pegar_Busca(myBusca_Tipo_Ligacao),
        Grupo_Tensao_ID = Pegar_Busca(myBusca_Grupo_Tensao),
        Classe_Gas_ID = Pegar_Busca(myBusca_Classe_Gas),
        Classe_Agua_ID = Pegar_Busca(myBusca_Classe_Agua)
      } : null;
      objAlteracao.CTe = layoutControlGroup_CTe.Visibility == LayoutVisibility.Always ? Pegar_CTe() : null;
    }

    /// <summary>
    /// Fills the key and protocol from parsed XML and locks the key. The protocol stays read-only
    /// from the designer, and nothing here changes MaxLength.
    /// </summary>
    public void Aplicar_XML(Entrada_Documento_XML objXML)
    {
      textEdit_Chave_Acesso.Text = objXML.Chave;
      textEdit_Protocolo.Text = objXML.Protocolo;
      // A key taken from the XML is locked against typing.
      textEdit_Chave_Acesso.Properties.ReadOnly = true;
      textEdit_Chave_Acesso.TabStop = false;
    }

    public void Descarregar(Entrada_Documento objEntrada)
    {
      // Uses the same digit filter as Descarregar_Alteracao, which also cleans a key that came
      // from Aplicar_XML.
      objEntrada.Chave_Acesso = new string(textEdit_Chave_Acesso.Text.Where(char.IsDigit).ToArray());
      // Unlike the alteration path, the protocol is sent, trimmed of spaces at both ends.
      objEntrada.Protocolo = textEdit_Protocolo.Text.Trim();
      // Each block is sent only when its lookups exist and its group is visible, and otherwise
      // null.
      objEntrada.Servico = myServico_Inclusao && layoutControlGroup_Servico.Visibility == LayoutVisibility.Always ? Pegar_Servico() : null;
      objEntrada.CTe = myCTe_Inclusao && layoutControlGroup_CTe.Visibility == LayoutVisibility.Always ? Pegar_CTe() : null;
      objEntrada.Energia = myEnergia_Inclusao && layoutControlGroup_Energia.Visibility == LayoutVisibility.Always ? new Entrada_Documento_Energia
      {
        Classe_Energia_ID = Pegar_Busca(myBusca_Classe_Energia),
        Tipo_Ligacao_ID = Pegar_Busca(myBusca_Tipo_Ligacao),
        Grupo_Tensao_ID = Pegar_Busca(myBusca_Grupo_Tensao),
        Classe_Gas_ID = Pegar_Busca(myBusca_Classe_Gas),
        Classe_Agua_ID = Pegar_Busca(myBusca_Classe_Agua)
      } : null;
    }

    /// <summary>
    /// Disposes the designer container when present, then lets the base class dispose the child
    /// controls, including the lookups added by Trocar_Por_Busca.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
        components.Dispose();
      base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the designer layout. Every TextEdit except textEdit_Nota_Referenciada starts
    /// read-only and out of the tab order. Novo, Preparar_Servico_Inclusao and Iniciar_Alteracao
    /// lift this only for the fields they make editable.
    /// </summary>
    private void InitializeComponent()
    {
      layoutControl1 = new LayoutControl();
      textEdit_Chave_Acesso = new TextEdit();
      textEdit_Protocolo = new TextEdit();
      textEdit_Arquivo_XML = new TextEdit();
      textEdit_XML_Gravado = new TextEdit();
      textEdit_Lista_Servico = new TextEdit();
      textEdit_Total_Retido = new TextEdit();
      textEdit_ISS_Forma_Tributacao = new TextEdit();
      textEdit_ISS_Local = new TextEdit();
      textEdit_Retencao_ISSQN = new TextEdit();
      textEdit_Retencao_ISSQN_Aliq = new TextEdit();
      textEdit_Retencao_ISSQN_Codigo = new TextEdit();
      textEdit_Retencao_INSS = new TextEdit();
      textEdit_Retencao_INSS_Aliq = new TextEdit();
      textEdit_Retencao_INSS_Codigo = new TextEdit();
      textEdit_Retencao_PIS = new TextEdit();
      textEdit_Retencao_PIS_Aliq = new TextEdit();
      textEdit_Retencao_PIS_Codigo = new TextEdit();
      textEdit_Retencao_COFINS = new TextEdit();
      textEdit_Retencao_COFINS_Aliq = new TextEdit();
      textEdit_Retencao_COFINS_Codigo = new TextEdit();
      textEdit_Retencao_IR = new TextEdit();
      textEdit_Retencao_IR_Aliq = new TextEdit();
      textEdit_Retencao_IR_Codigo = new TextEdit();
      textEdit_Retencao_CSLL = new TextEdit();
      textEdit_Retencao_CSLL_Aliq = new TextEdit();
      textEdit_Retencao_CSLL_Codigo = new TextEdit();
      textEdit_Classe_Energia = new TextEdit();
      textEdit_Tipo_Ligacao = new TextEdit();
      textEdit_Grupo_Tensao = new TextEdit();
      textEdit_Classe_Gas = new TextEdit();
      textEdit_Classe_Agua = new TextEdit();
      textEdit_Municipio_Origem = new TextEdit();
      textEdit_Municipio_Destino = new TextEdit();
      gridControl_Referenciadas = new GridControl();
      gridView_Referenciadas = new GridView();
      gridColumn_Tipo = new GridColumn();
      gridColumn_Numero = new GridColumn();
      gridColumn_Serie = new GridColumn();
      gridColumn_Participante = new GridColumn();
      gridColumn_Emissao = new GridColumn();
      gridColumn_Total = new GridColumn();
      gridColumn_ID = new GridColumn();
      textEdit_Nota_Referenciada = new TextEdit();
      simpleButton_Referenciar = new SimpleButton();
      simpleButton_Remover_Referenciada = new SimpleButton();
      Root = new LayoutControlGroup();
      layoutControlGroup_NFe = new LayoutControlGroup();
      layoutControlItem_Chave_Acesso = new LayoutControlItem();
      layoutControlItem_Protocolo = new LayoutControlItem();
      layoutControlItem_Arquivo_XML = new LayoutControlItem();
      layoutControlItem_XML_Gravado = new LayoutControlItem();
      layoutControlGroup_Servico = new LayoutControlGroup();
      layoutControlItem_Lista_Servico = new LayoutControlItem();
      layoutControlItem_Total_Retido = new LayoutControlItem();
      layoutControlItem_ISS_Forma_Tributacao = new LayoutControlItem();
      layoutControlItem_ISS_Local = new LayoutControlItem();
      layoutControlItem_Retencao_ISSQN = new LayoutControlItem();
      layoutControlItem_Retencao_ISSQN_Aliq = new LayoutControlItem();
      layoutControlItem_Retencao_ISSQN_Codigo = new LayoutControlItem();
      layoutControlItem_Retencao_INSS = new LayoutControlItem();
      layoutControlItem_Retencao_INSS_Aliq = new LayoutControlItem();
      layoutControlItem_Retencao_INSS_Codigo = new LayoutControlItem();
      layoutControlItem_Retencao_PIS = new LayoutControlItem();
      layoutControlItem_Retencao_PIS_Aliq = new LayoutControlItem();
      layoutControlItem_Retencao_PIS_Codigo = new LayoutControlItem();
      layoutControlItem_Retencao_COFINS = new LayoutControlItem();
      layoutControlItem_Retencao_COFINS_Aliq = new LayoutControlItem();
      layoutControlItem_Retencao_COFINS_Codigo = new LayoutControlItem();
      layoutControlItem_Retencao_IR = new LayoutControlItem();
      layoutControlItem_Retencao_IR_Aliq = new LayoutControlItem();
      layoutControlItem_Retencao_IR_Codigo = new LayoutControlItem();
      layoutControlItem_Retencao_CSLL = new LayoutControlItem();
      layoutControlItem_Retencao_CSLL_Aliq = new LayoutControlItem();
      layoutControlItem_Retencao_CSLL_Codigo = new LayoutControlItem();
      layoutControlGroup_Energia = new LayoutControlGroup();
      layoutControlItem_Classe_Energia = new LayoutControlItem();
      layoutControlItem_Tipo_Ligacao = new LayoutControlItem();
      layoutControlItem_Grupo_Tensao = new LayoutControlItem();
      layoutControlItem_Classe_Gas = new LayoutControlItem();
      layoutControlItem_Classe_Agua = new LayoutControlItem();
      layoutControlGroup_CTe = new LayoutControlGroup();
      layoutControlItem_Municipio_Origem = new LayoutControlItem();
      layoutControlItem_Municipio_Destino = new LayoutControlItem();
      layoutControlItem_Nota_Referenciada = new LayoutControlItem();
      layoutControlItem_Referenciar = new LayoutControlItem();
      layoutControlItem_Remover_Referenciada = new LayoutControlItem();
      layoutControlItem_Referenciadas = new LayoutControlItem();
      emptySpaceItem_Sobra = new EmptySpaceItem();
      ((ISupportInitialize)layoutControl1).BeginInit();
      layoutControl1.SuspendLayout();
      ((ISupportInitialize)textEdit_Chave_Acesso.Properties).BeginInit();
      ((ISupportInitialize)textEdit_Protocolo.Properties).BeginInit();
      ((ISupportInitialize)textEdit_Arquivo_XML.Properties).BeginInit();
      ((ISupportInitialize)textEdit_XML_Gravado.Properties).BeginInit();
      ((ISupportInitialize)textEdit_Lista_Servico.Properties).BeginInit();
      ((ISupportInitialize)textEdit_Total_Retido.Properties).BeginInit();
      ((ISupportInitialize)textEdit_ISS_Forma_Tributacao.Properties).BeginInit();
      ((ISupportInitialize)textEdit_ISS_Local.Properties).BeginInit();
      ((ISupportInitialize)textEdit_Retencao_ISSQN.Properties).BeginInit();
      ((ISupportInitialize)textEdit_Retencao_ISSQN_Aliq.Properties).BeginInit();
      ((ISupportInitialize)textEdit_Retencao_ISSQN_Codigo.Properties).BeginInit();
      ((ISupportInitialize)textEdit_Retencao_INSS.Properties).BeginInit();
      ((ISupportInitialize)textEdit_Retencao_INSS_Aliq.Properties).BeginInit();
      ((ISupportInitialize)textEdit_Retencao_INSS_Codigo.Properties).BeginInit();
      ((ISupportInitialize)textEdit_Retencao_PIS.Properties).BeginInit();
      ((ISupportInitialize)textEdit_Retencao_PIS_Aliq.Properties).BeginInit();
      ((ISupportInitialize)textEdit_Retencao_PIS_Codigo.Properties).BeginInit();
      ((ISupportInitialize)textEdit_Retencao_COFINS.Properties).BeginInit();
      ((ISupportInitialize)textEdit_Retencao_COFINS_Aliq.Properties).BeginInit();
      ((ISupportInitialize)textEdit_Retencao_COFINS_Codigo.Properties).BeginInit();
      ((ISupportInitialize)textEdit_Retencao_IR.Properties).BeginInit();
      ((ISupportInitialize)textEdit_Retencao_IR_Aliq.Properties).BeginInit();
      ((ISupportInitialize)textEdit_Retencao_IR_Codigo.Properties).BeginInit();
      ((ISupportInitialize)textEdit_Retencao_CSLL.Properties).BeginInit();
      ((ISupportInitialize)textEdit_Retencao_CSLL_Aliq.Properties).BeginInit();
      ((ISupportInitialize)textEdit_Retencao_CSLL_Codigo.Properties).BeginInit();
      ((ISupportInitialize)textEdit_Classe_Energia.Properties).BeginInit();
      ((ISupportInitialize)textEdit_Tipo_Ligacao.Properties).BeginInit();
      ((ISupportInitialize)textEdit_Grupo_Tensao.Properties).BeginInit();
      ((ISupportInitialize)textEdit_Classe_Gas.Properties).BeginInit();
      ((ISupportInitialize)textEdit_Classe_Agua.Properties).BeginInit();
      ((ISupportInitialize)textEdit_Municipio_Origem.Properties).BeginInit();
      ((ISupportInitialize)textEdit_Municipio_Destino.Properties).BeginInit();
      ((ISupportInitialize)gridControl_Referenciadas).BeginInit();
      ((ISupportInitialize)gridView_Referenciadas).BeginInit();
      ((ISupportInitialize)textEdit_Nota_Referenciada.Properties).BeginInit();
      ((ISupportInitialize)Root).BeginInit();
      ((ISupportInitialize)layoutControlGroup_NFe).BeginInit();
      ((ISupportInitialize)layoutControlItem_Chave_Acesso).BeginInit();
      ((ISupportInitialize)layoutControlItem_Protocolo).BeginInit();
      ((ISupportInitialize)layoutControlItem_Arquivo_XML).BeginInit();
      ((ISupportInitialize)layoutControlItem_XML_Gravado).BeginInit();
      ((ISupportInitialize)layoutControlGroup_Servico).BeginInit();
      ((ISupportInitialize)layoutControlItem_Lista_Servico).BeginInit();
      ((ISupportInitialize)layoutControlItem_Total_Retido).BeginInit();
      ((ISupportInitialize)layoutControlItem_ISS_Forma_Tributacao).BeginInit();
      ((ISupportInitialize)layoutControlItem_ISS_Local).BeginInit();
      ((ISupportInitialize)layoutControlItem_Retencao_ISSQN).BeginInit();
      ((ISupportInitialize)layoutControlItem_Retencao_ISSQN_Aliq).BeginInit();
      ((ISupportInitialize)layoutControlItem_Retencao_ISSQN_Codigo).BeginInit();
      ((ISupportInitialize)layoutControlItem_Retencao_INSS).BeginInit();
      ((ISupportInitialize)layoutControlItem_Retencao_INSS_Aliq).BeginInit();
      ((ISupportInitialize)layoutControlItem_Retencao_INSS_Codigo).BeginInit();
      ((ISupportInitialize)layoutControlItem_Retencao_PIS).BeginInit();
      ((ISupportInitialize)layoutControlItem_Retencao_PIS_Aliq).BeginInit();
      ((ISupportInitialize)layoutControlItem_Retencao_PIS_Codigo).BeginInit();
      ((ISupportInitialize)layoutControlItem_Retencao_COFINS).BeginInit();
      ((ISupportInitialize)layoutControlItem_Retencao_COFINS_Aliq).BeginInit();
      ((ISupportInitialize)layoutControlItem_Retencao_COFINS_Codigo).BeginInit();
      ((ISupportInitialize)layoutControlItem_Retencao_IR).BeginInit();
      ((ISupportInitialize)layoutControlItem_Retencao_IR_Aliq).BeginInit();
      ((ISupportInitialize)layoutControlItem_Retencao_IR_Codigo).BeginInit();
      ((ISupportInitialize)layoutControlItem_Retencao_CSLL).BeginInit();
      ((ISupportInitialize)layoutControlItem_Retencao_CSLL_Aliq).BeginInit();
      ((ISupportInitialize)layoutControlItem_Retencao_CSLL_Codigo).BeginInit();
      ((ISupportInitialize)layoutControlGroup_Energia).BeginInit();
      ((ISupportInitialize)layoutControlItem_Classe_Energia).BeginInit();
      ((ISupportInitialize)layoutControlItem_Tipo_Ligacao).BeginInit();
      ((ISupportInitialize)layoutControlItem_Grupo_Tensao).BeginInit();
      ((ISupportInitialize)layoutControlItem_Classe_Gas).BeginInit();
      ((ISupportInitialize)layoutControlItem_Classe_Agua).BeginInit();
      ((ISupportInitialize)layoutControlGroup_CTe).BeginInit();
      ((ISupportInitialize)layoutControlItem_Municipio_Origem).BeginInit();
      ((ISupportInitialize)layoutControlItem_Municipio_Destino).BeginInit();
      ((ISupportInitialize)layoutControlItem_Nota_Referenciada).BeginInit();
      ((ISupportInitialize)layoutControlItem_Referenciar).BeginInit();
      ((ISupportInitialize)layoutControlItem_Remover_Referenciada).BeginInit();
      ((ISupportInitialize)layoutControlItem_Referenciadas).BeginInit();
      ((ISupportInitialize)emptySpaceItem_Sobra).BeginInit();
      SuspendLayout();
      //
      // layoutControl1
      //
      layoutControl1.Controls.Add(textEdit_Chave_Acesso);
      layoutControl1.Controls.Add(textEdit_Protocolo);
      layoutControl1.Controls.Add(textEdit_Arquivo_XML);
      layoutControl1.Controls.Add(textEdit_XML_Gravado);
      layoutControl1.Controls.Add(textEdit_Lista_Servico);
      layoutControl1.Controls.Add(textEdit_Total_Retido);
      layoutControl1.Controls.Add(textEdit_ISS_Forma_Tributacao);
      layoutControl1.Controls.Add(textEdit_ISS_Local);
      layoutControl1.Controls.Add(textEdit_Retencao_ISSQN);
      layoutControl1.Controls.Add(textEdit_Retencao_ISSQN_Aliq);
      layoutControl1.Controls.Add(textEdit_Retencao_ISSQN_Codigo);
      layoutControl1.Controls.Add(textEdit_Retencao_INSS);
      layoutControl1.Controls.Add(textEdit_Retencao_INSS_Aliq);
      layoutControl1.Controls.Add(textEdit_Retencao_INSS_Codigo);
      layoutControl1.Controls.Add(textEdit_Retencao_PIS);
      layoutControl1.Controls.Add(textEdit_Retencao_PIS_Aliq);
      layoutControl1.Controls.Add(textEdit_Retencao_PIS_Codigo);
      layoutControl1.Controls.Add(textEdit_Retencao_COFINS);
      layoutControl1.Controls.Add(textEdit_Retencao_COFINS_Aliq);
      layoutControl1.Controls.Add(textEdit_Retencao_COFINS_Codigo);
      layoutControl1.Controls.Add(textEdit_Retencao_IR);
      layoutControl1.Controls.Add(textEdit_Retencao_IR_Aliq);
      layoutControl1.Controls.Add(textEdit_Retencao_IR_Codigo);
      layoutControl1.Controls.Add(textEdit_Retencao_CSLL);
      layoutControl1.Controls.Add(textEdit_Retencao_CSLL_Aliq);
      layoutControl1.Controls.Add(textEdit_Retencao_CSLL_Codigo);
      layoutControl1.Controls.Add(textEdit_Classe_Energia);
      layoutControl1.Controls.Add(textEdit_Tipo_Ligacao);
      layoutControl1.Controls.Add(textEdit_Grupo_Tensao);
      layoutControl1.Controls.Add(textEdit_Classe_Gas);
      layoutControl1.Controls.Add(textEdit_Classe_Agua);
      layoutControl1.Controls.Add(textEdit_Municipio_Origem);
      layoutControl1.Controls.Add(textEdit_Municipio_Destino);
      layoutControl1.Controls.Add(gridControl_Referenciadas);
      layoutControl1.Controls.Add(textEdit_Nota_Referenciada);
      layoutControl1.Controls.Add(simpleButton_Referenciar);
      layoutControl1.Controls.Add(simpleButton_Remover_Referenciada);
      layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
      layoutControl1.Location = new System.Drawing.Point(0, 0);
      layoutControl1.Name = "layoutControl1";
      layoutControl1.Root = Root;
      layoutControl1.Size = new System.Drawing.Size(1000, 560);
      layoutControl1.TabIndex = 0;
      layoutControl1.Text = "layoutControl1";
      //
      // textEdit_Chave_Acesso
      //
      textEdit_Chave_Acesso.Location = new System.Drawing.Point(99, 28);
      textEdit_Chave_Acesso.Name = "textEdit_Chave_Acesso";
      textEdit_Chave_Acesso.Properties.ReadOnly = true;
      textEdit_Chave_Acesso.Size = new System.Drawing.Size(564, 20);
      textEdit_Chave_Acesso.StyleController = layoutControl1;
      textEdit_Chave_Acesso.TabIndex = 4;
      textEdit_Chave_Acesso.TabStop = false;
      //
      // textEdit_Protocolo
      //
      textEdit_Protocolo.Location = new System.Drawing.Point(721, 28);
      textEdit_Protocolo.Name = "textEdit_Protocolo";
      textEdit_Protocolo.Properties.ReadOnly = true;
      textEdit_Protocolo.Size = new System.Drawing.Size(272, 20);
      textEdit_Protocolo.StyleController = layoutControl1;
      textEdit_Protocolo.TabIndex = 5;
      textEdit_Protocolo.TabStop = false;
      //
      // textEdit_Arquivo_XML
      //
      textEdit_Arquivo_XML.Location = new System.Drawing.Point(75, 52);
      textEdit_Arquivo_XML.Name = "textEdit_Arquivo_XML";
      textEdit_Arquivo_XML.Properties.ReadOnly = true;
      textEdit_Arquivo_XML.Size = new System.Drawing.Size(588, 20);
      textEdit_Arquivo_XML.StyleController = layoutControl1;
      textEdit_Arquivo_XML.TabIndex = 6;
      textEdit_Arquivo_XML.TabStop = false;
      //
      // textEdit_XML_Gravado
      //
      textEdit_XML_Gravado.Location = new System.Drawing.Point(739, 52);
      textEdit_XML_Gravado.Name = "textEdit_XML_Gravado";
      textEdit_XML_Gravado.Properties.ReadOnly = true;
      textEdit_XML_Gravado.Size = new System.Drawing.Size(254, 20);
      textEdit_XML_Gravado.StyleController = layoutControl1;
      textEdit_XML_Gravado.TabIndex = 7;
      textEdit_XML_Gravado.TabStop = false;
      //
      // textEdit_Lista_Servico
      //
      textEdit_Lista_Servico.Location = new System.Drawing.Point(91, 107);
      textEdit_Lista_Servico.Name = "textEdit_Lista_Servico";
      textEdit_Lista_Servico.Properties.ReadOnly = true;
      textEdit_Lista_Servico.Size = new System.Drawing.Size(572, 20);
      textEdit_Lista_Servico.StyleController = layoutControl1;
      textEdit_Lista_Servico.TabIndex = 8;
      textEdit_Lista_Servico.TabStop = false;
      //
      // textEdit_Total_Retido
      //
      textEdit_Total_Retido.Location = new System.Drawing.Point(734, 107);
      textEdit_Total_Retido.Name = "textEdit_Total_Retido";
      textEdit_Total_Retido.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10.25F, System.Drawing.FontStyle.Bold);
      textEdit_Total_Retido.Properties.Appearance.Options.UseFont = true;
      textEdit_Total_Retido.Properties.Appearance.Options.UseTextOptions = true;
      textEdit_Total_Retido.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
      textEdit_Total_Retido.Properties.ReadOnly = true;
      textEdit_Total_Retido.Size = new System.Drawing.Size(259, 24);
      textEdit_Total_Retido.StyleController = layoutControl1;
      textEdit_Total_Retido.TabIndex = 9;
      textEdit_Total_Retido.TabStop = false;
      //
      // textEdit_ISS_Forma_Tributacao
      //
      textEdit_ISS_Forma_Tributacao.Location = new System.Drawing.Point(101, 135);
      textEdit_ISS_Forma_Tributacao.Name = "textEdit_ISS_Forma_Tributacao";
      textEdit_ISS_Forma_Tributacao.Properties.ReadOnly = true;
      textEdit_ISS_Forma_Tributacao.Size = new System.Drawing.Size(397, 20);
      textEdit_ISS_Forma_Tributacao.StyleController = layoutControl1;
      textEdit_ISS_Forma_Tributacao.TabIndex = 10;
      textEdit_ISS_Forma_Tributacao.TabStop = false;
      //
      // textEdit_ISS_Local
      //
      textEdit_ISS_Local.Location = new System.Drawing.Point(569, 135);
      textEdit_ISS_Local.Name = "textEdit_ISS_Local";
      textEdit_ISS_Local.Properties.ReadOnly = true;
      textEdit_ISS_Local.Size = new System.Drawing.Size(424, 20);
      textEdit_ISS_Local.StyleController = layoutControl1;
      textEdit_ISS_Local.TabIndex = 11;
      textEdit_ISS_Local.TabStop = false;
      //
      // textEdit_Retencao_ISSQN
      //
      textEdit_Retencao_ISSQN.Location = new System.Drawing.Point(52, 159);
      textEdit_Retencao_ISSQN.Name = "textEdit_Retencao_ISSQN";
      textEdit_Retencao_ISSQN.Properties.Appearance.Options.UseTextOptions = true;
      textEdit_Retencao_ISSQN.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
      textEdit_Retencao_ISSQN.Properties.ReadOnly = true;
      textEdit_Retencao_ISSQN.Size = new System.Drawing.Size(146, 20);
      textEdit_Retencao_ISSQN.StyleController = layoutControl1;
      textEdit_Retencao_ISSQN.TabIndex = 12;
      textEdit_Retencao_ISSQN.TabStop = false;
      //
      // textEdit_Retencao_ISSQN_Aliq
      //
      textEdit_Retencao_ISSQN_Aliq.Location = new System.Drawing.Point(236, 159);
      textEdit_Retencao_ISSQN_Aliq.Name = "textEdit_Retencao_ISSQN_Aliq";
      textEdit_Retencao_ISSQN_Aliq.Properties.Appearance.Options.UseTextOptions = true;
      textEdit_Retencao_ISSQN_Aliq.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
      textEdit_Retencao_ISSQN_Aliq.Properties.ReadOnly = true;
      textEdit_Retencao_ISSQN_Aliq.Size = new System.Drawing.Size(92, 20);
      textEdit_Retencao_ISSQN_Aliq.StyleController = layoutControl1;
      textEdit_Retencao_ISSQN_Aliq.TabIndex = 13;
      textEdit_Retencao_ISSQN_Aliq.TabStop = false;
      //
      // textEdit_Retencao_ISSQN_Codigo
      //
      textEdit_Retencao_ISSQN_Codigo.Location = new System.Drawing.Point(374, 159);
      textEdit_Retencao_ISSQN_Codigo.Name = "textEdit_Retencao_ISSQN_Codigo";
      textEdit_Retencao_ISSQN_Codigo.Properties.ReadOnly = true;
      textEdit_Retencao_ISSQN_Codigo.Size = new System.Drawing.Size(124, 20);
      textEdit_Retencao_ISSQN_Codigo.StyleController = layoutControl1;
      textEdit_Retencao_ISSQN_Codigo.TabIndex = 14;
      textEdit_Retencao_ISSQN_Codigo.TabStop = false;
      //
      // textEdit_Retencao_INSS
      //
      textEdit_Retencao_INSS.Location = new System.Drawing.Point(557, 159);
      textEdit_Retencao_INSS.Name = "textEdit_Retencao_INSS";
      textEdit_Retencao_INSS.Properties.Appearance.Options.UseTextOptions = true;
      textEdit_Retencao_INSS.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
      textEdit_Retencao_INSS.Properties.ReadOnly = true;
      textEdit_Retencao_INSS.Size = new System.Drawing.Size(136, 20);
      textEdit_Retencao_INSS.StyleController = layoutControl1;
      textEdit_Retencao_INSS.TabIndex = 15;
      textEdit_Retencao_INSS.TabStop = false;
      //
      // textEdit_Retencao_INSS_Aliq
      //
      textEdit_Retencao_INSS_Aliq.Location = new System.Drawing.Point(731, 159);
      textEdit_Retencao_INSS_Aliq.Name = "textEdit_Retencao_INSS_Aliq";
      textEdit_Retencao_INSS_Aliq.Properties.Appearance.Options.UseTextOptions = true;
      textEdit_Retencao_INSS_Aliq.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
      textEdit_Retencao_INSS_Aliq.Properties.ReadOnly = true;
      textEdit_Retencao_INSS_Aliq.Size = new System.Drawing.Size(92, 20);
      textEdit_Retencao_INSS_Aliq.StyleController = layoutControl1;
      textEdit_Retencao_INSS_Aliq.TabIndex = 16;
      textEdit_Retencao_INSS_Aliq.TabStop = false;
      //
      // textEdit_Retencao_INSS_Codigo
      //
      textEdit_Retencao_INSS_Codigo.Location = new System.Drawing.Point(869, 159);
      textEdit_Retencao_INSS_Codigo.Name = "textEdit_Retencao_INSS_Codigo";
      textEdit_Retencao_INSS_Codigo.Properties.ReadOnly = true;
      textEdit_Retencao_INSS_Codigo.Size = new System.Drawing.Size(124, 20);
      textEdit_Retencao_INSS_Codigo.StyleController = layoutControl1;
      textEdit_Retencao_INSS_Codigo.TabIndex = 17;
      textEdit_Retencao_INSS_Codigo.TabStop = false;
      //
      // textEdit_Retencao_PIS
      //
      textEdit_Retencao_PIS.Location = new System.Drawing.Point(52, 183);
      textEdit_Retencao_PIS.Name = "textEdit_Retencao_PIS";
      textEdit_Retencao_PIS.Properties.Appearance.Options.UseTextOptions = true;
      textEdit_Retencao_PIS.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
      textEdit_Retencao_PIS.Properties.ReadOnly = true;
      textEdit_Retencao_PIS.Size = new System.Drawing.Size(146, 20);
      textEdit_Retencao_PIS.StyleController = layoutControl1;
      textEdit_Retencao_PIS.TabIndex = 18;
      textEdit_Retencao_PIS.TabStop = false;
      //
      // textEdit_Retencao_PIS_Aliq
      //
      textEdit_Retencao_PIS_Aliq.Location = new System.Drawing.Point(236, 183);
      textEdit_Retencao_PIS_Aliq.Name = "textEdit_Retencao_PIS_Aliq";
      textEdit_Retencao_PIS_Aliq.Properties.Appearance.Options.UseTextOptions = true;
      textEdit_Retencao_PIS_Aliq.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
      textEdit_Retencao_PIS_Aliq.Properties.ReadOnly = true;
      textEdit_Retencao_PIS_Aliq.Size = new System.Drawing.Size(92, 20);
      textEdit_Retencao_PIS_Aliq.StyleController = layoutControl1;
      textEdit_Retencao_PIS_Aliq.TabIndex = 19;
      textEdit_Retencao_PIS_Aliq.TabStop = false;
      //
      // textEdit_Retencao_PIS_Codigo
      //
      textEdit_Retencao_PIS_Codigo.Location = new System.Drawing.Point(374, 183);
      textEdit_Retencao_PIS_Codigo.Name = "textEdit_Retencao_PIS_Codigo";
      textEdit_Retencao_PIS_Codigo.Properties.ReadOnly = true;
      textEdit_Retencao_PIS_Codigo.Size = new System.Drawing.Size(124, 20);
      textEdit_Retencao_PIS_Codigo.StyleController = layoutControl1;
      textEdit_Retencao_PIS_Codigo.TabIndex = 20;
      textEdit_Retencao_PIS_Codigo.TabStop = false;
      //
      // textEdit_Retencao_COFINS
      //
      textEdit_Retencao_COFINS.Location = new System.Drawing.Point(557, 183);
      textEdit_Retencao_COFINS.Name = "textEdit_Retencao_COFINS";
      textEdit_Retencao_COFINS.Properties.Appearance.Options.UseTextOptions = true;
      textEdit_Retencao_COFINS.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
      textEdit_Retencao_COFINS.Properties.ReadOnly = true;
      textEdit_Retencao_COFINS.Size = new System.Drawing.Size(136, 20);
      textEdit_Retencao_COFINS.StyleController = layoutControl1;
      textEdit_Retencao_COFINS.TabIndex = 21;
      textEdit_Retencao_COFINS.TabStop = false;
      //
      // textEdit_Retencao_COFINS_Aliq
      //
      textEdit_Retencao_COFINS_Aliq.Location = new System.Drawing.Point(731, 183);
      textEdit_Retencao_COFINS_Aliq.Name = "textEdit_Retencao_COFINS_Aliq";
      textEdit_Retencao_COFINS_Aliq.Properties.Appearance.Options.UseTextOptions = true;
      textEdit_Retencao_COFINS_Aliq.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
      textEdit_Retencao_COFINS_Aliq.Properties.ReadOnly = true;
      textEdit_Retencao_COFINS_Aliq.Size = new System.Drawing.Size(92, 20);
      textEdit_Retencao_COFINS_Aliq.StyleController = layoutControl1;
      textEdit_Retencao_COFINS_Aliq.TabIndex = 22;
      textEdit_Retencao_COFINS_Aliq.TabStop = false;
      //
      // textEdit_Retencao_COFINS_Codigo
      //
      textEdit_Retencao_COFINS_Codigo.Location = new System.Drawing.Point(869, 183);
      textEdit_Retencao_COFINS_Codigo.Name = "textEdit_Retencao_COFINS_Codigo";
      textEdit_Retencao_COFINS_Codigo.Properties.ReadOnly = true;
      textEdit_Retencao_COFINS_Codigo.Size = new System.Drawing.Size(124, 20);
      textEdit_Retencao_COFINS_Codigo.StyleController = layoutControl1;
      textEdit_Retencao_COFINS_Codigo.TabIndex = 23;
      textEdit_Retencao_COFINS_Codigo.TabStop = false;
      //
      // textEdit_Retencao_IR
      //
      textEdit_Retencao_IR.Location = new System.Drawing.Point(52, 207);
      textEdit_Retencao_IR.Name = "textEdit_Retencao_IR";
      textEdit_Retencao_IR.Properties.Appearance.Options.UseTextOptions = true;
      textEdit_Retencao_IR.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
      textEdit_Retencao_IR.Properties.ReadOnly = true;
      textEdit_Retencao_IR.Size = new System.Drawing.Size(146, 20);
      textEdit_Retencao_IR.StyleController = layoutControl1;
      textEdit_Retencao_IR.TabIndex = 24;
      textEdit_Retencao_IR.TabStop = false;
      //
      // textEdit_Retencao_IR_Aliq
      //
      textEdit_Retencao_IR_Aliq.Location = new System.Drawing.Point(236, 207);
      textEdit_Retencao_IR_Aliq.Name = "textEdit_Retencao_IR_Aliq";
      textEdit_Retencao_IR_Aliq.Properties.Appearance.Options.UseTextOptions = true;
      textEdit_Retencao_IR_Aliq.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
      textEdit_Retencao_IR_Aliq.Properties.ReadOnly = true;
      textEdit_Retencao_IR_Aliq.Size = new System.Drawing.Size(92, 20);
      textEdit_Retencao_IR_Aliq.StyleController = layoutControl1;
      textEdit_Retencao_IR_Aliq.TabIndex = 25;
      textEdit_Retencao_IR_Aliq.TabStop = false;
      //
      // textEdit_Retencao_IR_Codigo
      //
      textEdit_Retencao_IR_Codigo.Location = new System.Drawing.Point(374, 207);
      textEdit_Retencao_IR_Codigo.Name = "textEdit_Retencao_IR_Codigo";
      textEdit_Retencao_IR_Codigo.Properties.ReadOnly = true;
      textEdit_Retencao_IR_Codigo.Size = new System.Drawing.Size(124, 20);
      textEdit_Retencao_IR_Codigo.StyleController = layoutControl1;
      textEdit_Retencao_IR_Codigo.TabIndex = 26;
      textEdit_Retencao_IR_Codigo.TabStop = false;
      //
      // textEdit_Retencao_CSLL
      //
      textEdit_Retencao_CSLL.Location = new System.Drawing.Point(557, 207);
      textEdit_Retencao_CSLL.Name = "textEdit_Retencao_CSLL";
      textEdit_Retencao_CSLL.Properties.Appearance.Options.UseTextOptions = true;
      textEdit_Retencao_CSLL.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
      textEdit_Retencao_CSLL.Properties.ReadOnly = true;
      textEdit_Retencao_CSLL.Size = new System.Drawing.Size(136, 20);
      textEdit_Retencao_CSLL.StyleController = layoutControl1;
      textEdit_Retencao_CSLL.TabIndex = 27;
      textEdit_Retencao_CSLL.TabStop = false;
      //
      // textEdit_Retencao_CSLL_Aliq
      //
      textEdit_Retencao_CSLL_Aliq.Location = new System.Drawing.Point(731, 207);
      textEdit_Retencao_CSLL_Aliq.Name = "textEdit_Retencao_CSLL_Aliq";
      textEdit_Retencao_CSLL_Aliq.Properties.Appearance.Options.UseTextOptions = true;
      textEdit_Retencao_CSLL_Aliq.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
      textEdit_Retencao_CSLL_Aliq.Properties.ReadOnly = true;
      textEdit_Retencao_CSLL_Aliq.Size = new System.Drawing.Size(92, 20);
      textEdit_Retencao_CSLL_Aliq.StyleController = layoutControl1;
      textEdit_Retencao_CSLL_Aliq.TabIndex = 28;
      textEdit_Retencao_CSLL_Aliq.TabStop = false;
      //
      // textEdit_Retencao_CSLL_Codigo
      //
      textEdit_Retencao_CSLL_Codigo.Location = new System.Drawing.Point(869, 207);
      textEdit_Retencao_CSLL_Codigo.Name = "textEdit_Retencao_CSLL_Codigo";
      textEdit_Retencao_CSLL_Codigo.Properties.ReadOnly = true;
      textEdit_Retencao_CSLL_Codigo.Size = new System.Drawing.Size(124, 20);
      textEdit_Retencao_CSLL_Codigo.StyleController = layoutControl1;
      textEdit_Retencao_CSLL_Codigo.TabIndex = 29;
      textEdit_Retencao_CSLL_Codigo.TabStop = false;
      //
      // textEdit_Classe_Energia
      //
      textEdit_Classe_Energia.Location = new System.Drawing.Point(163, 262);
      textEdit_Classe_Energia.Name = "textEdit_Classe_Energia";
      textEdit_Classe_Energia.Properties.ReadOnly = true;
      textEdit_Classe_Energia.Size = new System.Drawing.Size(335, 20);
      textEdit_Classe_Energia.StyleController = layoutControl1;
      textEdit_Classe_Energia.TabIndex = 30;
      textEdit_Classe_Energia.TabStop = false;
      //
      // textEdit_Tipo_Ligacao
      //
      textEdit_Tipo_Ligacao.Location = new System.Drawing.Point(585, 262);
      textEdit_Tipo_Ligacao.Name = "textEdit_Tipo_Ligacao";
      textEdit_Tipo_Ligacao.Properties.ReadOnly = true;
      textEdit_Tipo_Ligacao.Size = new System.Drawing.Size(408, 20);
      textEdit_Tipo_Ligacao.StyleController = layoutControl1;
      textEdit_Tipo_Ligacao.TabIndex = 31;
      textEdit_Tipo_Ligacao.TabStop = false;
      //
      // textEdit_Grupo_Tensao
      //
      textEdit_Grupo_Tensao.Location = new System.Drawing.Point(98, 286);
      textEdit_Grupo_Tensao.Name = "textEdit_Grupo_Tensao";
      textEdit_Grupo_Tensao.Properties.ReadOnly = true;
      textEdit_Grupo_Tensao.Size = new System.Drawing.Size(235, 20);
      textEdit_Grupo_Tensao.StyleController = layoutControl1;
      textEdit_Grupo_Tensao.TabIndex = 32;
      textEdit_Grupo_Tensao.TabStop = false;
      //
      // textEdit_Classe_Gas
      //
      textEdit_Classe_Gas.Location = new System.Drawing.Point(413, 286);
      textEdit_Classe_Gas.Name = "textEdit_Classe_Gas";
      textEdit_Classe_Gas.Properties.ReadOnly = true;
      textEdit_Classe_Gas.Size = new System.Drawing.Size(250, 20);
      textEdit_Classe_Gas.StyleController = layoutControl1;
      textEdit_Classe_Gas.TabIndex = 33;
      textEdit_Classe_Gas.TabStop = false;
      //
      // textEdit_Classe_Agua
      //
      textEdit_Classe_Agua.Location = new System.Drawing.Point(750, 286);
      textEdit_Classe_Agua.Name = "textEdit_Classe_Agua";
      textEdit_Classe_Agua.Properties.ReadOnly = true;
      textEdit_Classe_Agua.Size = new System.Drawing.Size(243, 20);
      textEdit_Classe_Agua.StyleController = layoutControl1;
      textEdit_Classe_Agua.TabIndex = 34;
      textEdit_Classe_Agua.TabStop = false;
      //
      // textEdit_Municipio_Origem
      //
      textEdit_Municipio_Origem.Location = new System.Drawing.Point(111, 341);
      textEdit_Municipio_Origem.Name = "textEdit_Municipio_Origem";
      textEdit_Municipio_Origem.Properties.ReadOnly = true;
      textEdit_Municipio_Origem.Size = new System.Drawing.Size(387, 20);
      textEdit_Municipio_Origem.StyleController = layoutControl1;
      textEdit_Municipio_Origem.TabIndex = 35;
      textEdit_Municipio_Origem.TabStop = false;
      //
      // textEdit_Municipio_Destino
      //
      textEdit_Municipio_Destino.Location = new System.Drawing.Point(608, 341);
      textEdit_Municipio_Destino.Name = "textEdit_Municipio_Destino";
      textEdit_Municipio_Destino.Properties.ReadOnly = true;
      textEdit_Municipio_Destino.Size = new System.Drawing.Size(385, 20);
      textEdit_Municipio_Destino.StyleController = layoutControl1;
      textEdit_Municipio_Destino.TabIndex = 36;
      textEdit_Municipio_Destino.TabStop = false;
      //
      // gridControl_Referenciadas
      //
      gridControl_Referenciadas.Location = new System.Drawing.Point(7, 409);
      gridControl_Referenciadas.MainView = gridView_Referenciadas;
      gridControl_Referenciadas.Name = "gridControl_Referenciadas";
      gridControl_Referenciadas.Size = new System.Drawing.Size(986, 117);
      gridControl_Referenciadas.TabIndex = 37;
      gridControl_Referenciadas.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView_Referenciadas });
      //
      // gridView_Referenciadas
      //
      gridView_Referenciadas.Columns.AddRange(new GridColumn[] { gridColumn_Tipo, gridColumn_Numero, gridColumn_Serie, gridColumn_Participante, gridColumn_Emissao, gridColumn_Total, gridColumn_ID });
      gridView_Referenciadas.GridControl = gridControl_Referenciadas;
      gridView_Referenciadas.Name = "gridView_Referenciadas";
      gridView_Referenciadas.OptionsView.ShowFooter = true;
      //
      // gridColumn_Tipo
      //
      gridColumn_Tipo.Caption = "Tipo";
      gridColumn_Tipo.FieldName = "GridCol_Tipo";
      gridColumn_Tipo.Name = "gridColumn_Tipo";
      gridColumn_Tipo.Visible = true;
      gridColumn_Tipo.VisibleIndex = 0;
      gridColumn_Tipo.Width = 100;
      //
      // gridColumn_Numero
      //
      gridColumn_Numero.Caption = "Número";
      gridColumn_Numero.FieldName = "GridCol_Numero";
      gridColumn_Numero.Name = "gridColumn_Numero";
      gridColumn_Numero.Visible = true;
      gridColumn_Numero.VisibleIndex = 1;
      gridColumn_Numero.Width = 110;
      //
      // gridColumn_Serie
      //
      gridColumn_Serie.AppearanceCell.Options.UseTextOptions = true;
      gridColumn_Serie.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
      gridColumn_Serie.AppearanceHeader.Options.UseTextOptions = true;
      gridColumn_Serie.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
      gridColumn_Serie.Caption = "Série";
      gridColumn_Serie.FieldName = "GridCol_Serie";
      gridColumn_Serie.Name = "gridColumn_Serie";
      gridColumn_Serie.Visible = true;
      gridColumn_Serie.VisibleIndex = 2;
      gridColumn_Serie.Width = 50;
      //
      // gridColumn_Participante
      //
      gridColumn_Participante.Caption = "Emitente / Destinatário";
      gridColumn_Participante.FieldName = "GridCol_Participante";
      gridColumn_Participante.Name = "gridColumn_Participante";
      gridColumn_Participante.Visible = true;
      gridColumn_Participante.VisibleIndex = 3;
      gridColumn_Participante.Width = 300;
      //
      // gridColumn_Emissao
      //
      gridColumn_Emissao.AppearanceCell.Options.UseTextOptions = true;
      gridColumn_Emissao.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
      gridColumn_Emissao.AppearanceHeader.Options.UseTextOptions = true;
      gridColumn_Emissao.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
      gridColumn_Emissao.Caption = "Emissão";
      gridColumn_Emissao.DisplayFormat.FormatString = "dd/MM/yyyy";
      gridColumn_Emissao.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
      gridColumn_Emissao.FieldName = "GridCol_Emissao";
      gridColumn_Emissao.Name = "gridColumn_Emissao";
      gridColumn_Emissao.Visible = true;
      gridColumn_Emissao.VisibleIndex = 4;
      gridColumn_Emissao.Width = 100;
      //
      // gridColumn_Total
      //
      gridColumn_Total.AppearanceCell.Options.UseTextOptions = true;
      gridColumn_Total.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
      gridColumn_Total.AppearanceHeader.Options.UseTextOptions = true;
      gridColumn_Total.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Far;
      gridColumn_Total.Caption = "Total";
      gridColumn_Total.DisplayFormat.FormatString = "N2";
      gridColumn_Total.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
      gridColumn_Total.FieldName = "GridCol_Total";
      gridColumn_Total.Name = "gridColumn_Total";
      gridColumn_Total.Summary.AddRange(new GridSummaryItem[] { new GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Total", "{0:N2}") });
      gridColumn_Total.Visible = true;
      gridColumn_Total.VisibleIndex = 5;
      gridColumn_Total.Width = 120;
      //
      // gridColumn_ID
      //
      gridColumn_ID.AppearanceCell.Options.UseTextOptions = true;
      gridColumn_ID.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
      gridColumn_ID.AppearanceHeader.Options.UseTextOptions = true;
      gridColumn_ID.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
      gridColumn_ID.Caption = "ID";
      gridColumn_ID.FieldName = "GridCol_ID";
      gridColumn_ID.Name = "gridColumn_ID";
      gridColumn_ID.Width = 70;
      //
      // textEdit_Nota_Referenciada
      //
      textEdit_Nota_Referenciada.Location = new System.Drawing.Point(107, 365);
      textEdit_Nota_Referenciada.Name = "textEdit_Nota_Referenciada";
      textEdit_Nota_Referenciada.Size = new System.Drawing.Size(636, 20);
      textEdit_Nota_Referenciada.StyleController = layoutControl1;
      textEdit_Nota_Referenciada.TabIndex = 38;
      //
      // simpleButton_Referenciar
      //
      simpleButton_Referenciar.Location = new System.Drawing.Point(747, 365);
      simpleButton_Referenciar.Name = "simpleButton_Referenciar";
      simpleButton_Referenciar.Size = new System.Drawing.Size(116, 22);
      simpleButton_Referenciar.StyleController = layoutControl1;
      simpleButton_Referenciar.TabIndex = 39;
      simpleButton_Referenciar.Text = "Adicionar Nota";
      //
      // simpleButton_Remover_Referenciada
      //
      simpleButton_Remover_Referenciada.Location = new System.Drawing.Point(867, 365);
      simpleButton_Remover_Referenciada.Name = "simpleButton_Remover_Referenciada";
      simpleButton_Remover_Referenciada.Size = new System.Drawing.Size(126, 22);
      simpleButton_Remover_Referenciada.StyleController = layoutControl1;
      simpleButton_Remover_Referenciada.TabIndex = 40;
      simpleButton_Remover_Referenciada.Text = "Remover Nota";
      //
      // Root
      //
      Root.EnableIndentsWithoutBorders = DefaultBoolean.True;
      Root.GroupBordersVisible = false;
      Root.Items.AddRange(new BaseLayoutItem[] { layoutControlGroup_NFe, layoutControlGroup_Servico, layoutControlGroup_Energia, layoutControlGroup_CTe, emptySpaceItem_Sobra });
      Root.Name = "Root";
      Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
      Root.Size = new System.Drawing.Size(1000, 560);
      Root.TextVisible = false;
      //
      // layoutControlGroup_NFe
      //
      layoutControlGroup_NFe.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
      layoutControlGroup_NFe.AppearanceGroup.Options.UseFont = true;
      layoutControlGroup_NFe.Items.AddRange(new BaseLayoutItem[] { layoutControlItem_Chave_Acesso, layoutControlItem_Protocolo, layoutControlItem_Arquivo_XML, layoutControlItem_XML_Gravado });
      layoutControlGroup_NFe.Location = new System.Drawing.Point(0, 0);
      layoutControlGroup_NFe.Name = "layoutControlGroup_NFe";
      layoutControlGroup_NFe.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
      layoutControlGroup_NFe.Size = new System.Drawing.Size(1000, 79);
      layoutControlGroup_NFe.Text = "Documento Eletrônico";
      //
      // layoutControlItem_Chave_Acesso
      //
      layoutControlItem_Chave_Acesso.Control = textEdit_Chave_Acesso;
      layoutControlItem_Chave_Acesso.Location = new System.Drawing.Point(0, 0);
      layoutControlItem_Chave_Acesso.Name = "layoutControlItem_Chave_Acesso";
      layoutControlItem_Chave_Acesso.Size = new System.Drawing.Size(660, 24);
      layoutControlItem_Chave_Acesso.Text = "Chave de Acesso:";
      layoutControlItem_Chave_Acesso.TextAlignMode = TextAlignModeItem.AutoSize;
      layoutControlItem_Chave_Acesso.TextSize = new System.Drawing.Size(87, 13);
      layoutControlItem_Chave_Acesso.TextToControlDistance = 5;
      //
      // layoutControlItem_Protocolo
      //
      layoutControlItem_Protocolo.Control = textEdit_Protocolo;
      layoutControlItem_Protocolo.Location = new System.Drawing.Point(660, 0);
      layoutControlItem_Protocolo.Name = "layoutControlItem_Protocolo";
      layoutControlItem_Protocolo.Size = new System.Drawing.Size(330, 24);
      layoutControlItem_Protocolo.Text = "Protocolo:";
      layoutControlItem_Protocolo.TextAlignMode = TextAlignModeItem.AutoSize;
      layoutControlItem_Protocolo.TextSize = new System.Drawing.Size(49, 13);
      layoutControlItem_Protocolo.TextToControlDistance = 5;
      //
      // layoutControlItem_Arquivo_XML
      //
      layoutControlItem_Arquivo_XML.Control = textEdit_Arquivo_XML;
      layoutControlItem_Arquivo_XML.Location = new System.Drawing.Point(0, 24);
      layoutControlItem_Arquivo_XML.Name = "layoutControlItem_Arquivo_XML";
      layoutControlItem_Arquivo_XML.Size = new System.Drawing.Size(660, 24);
      layoutControlItem_Arquivo_XML.Text = "Arquivo XML:";
      layoutControlItem_Arquivo_XML.TextAlignMode = TextAlignModeItem.AutoSize;
      layoutControlItem_Arquivo_XML.TextSize = new System.Drawing.Size(63, 13);
      layoutControlItem_Arquivo_XML.TextToControlDistance = 5;
      //
      // layoutControlItem_XML_Gravado
      //
      layoutControlItem_XML_Gravado.Control = textEdit_XML_Gravado;
      layoutControlItem_XML_Gravado.Location = new System.Drawing.Point(660, 24);
      layoutControlItem_XML_Gravado.Name = "layoutControlItem_XML_Gravado";
      layoutControlItem_XML_Gravado.Size = new System.Drawing.Size(330, 24);
      layoutControlItem_XML_Gravado.Text = "XML Gravado:";
      layoutControlItem_XML_Gravado.TextAlignMode = TextAlignModeItem.AutoSize;
      layoutControlItem_XML_Gravado.TextSize = new System.Drawing.Size(67, 13);
      layoutControlItem_XML_Gravado.TextToControlDistance = 5;
      //
      // layoutControlGroup_Servico
      //
      layoutControlGroup_Servico.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
      layoutControlGroup_Servico.AppearanceGroup.Options.UseFont = true;
      layoutControlGroup_Servico.Items.AddRange(new BaseLayoutItem[] {
        layoutControlItem_Lista_Servico, layoutControlItem_Total_Retido, layoutControlItem_ISS_Forma_Tributacao, layoutControlItem_ISS_Local,
        layoutControlItem_Retencao_ISSQN, layoutControlItem_Retencao_ISSQN_Aliq, layoutControlItem_Retencao_ISSQN_Codigo,
        layoutControlItem_Retencao_INSS, layoutControlItem_Retencao_INSS_Aliq, layoutControlItem_Retencao_INSS_Codigo,
        layoutControlItem_Retencao_PIS, layoutControlItem_Retencao_PIS_Aliq, layoutControlItem_Retencao_PIS_Codigo,
        layoutControlItem_Retencao_COFINS, layoutControlItem_Retencao_COFINS_Aliq, layoutControlItem_Retencao_COFINS_Codigo,
        layoutControlItem_Retencao_IR, layoutControlItem_Retencao_IR_Aliq, layoutControlItem_Retencao_IR_Codigo,
        layoutControlItem_Retencao_CSLL, layoutControlItem_Retencao_CSLL_Aliq, layoutControlItem_Retencao_CSLL_Codigo });
      layoutControlGroup_Servico.Location = new System.Drawing.Point(0, 79);
      layoutControlGroup_Servico.Name = "layoutControlGroup_Servico";
      layoutControlGroup_Servico.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
      layoutControlGroup_Servico.Size = new System.Drawing.Size(1000, 155);
      layoutControlGroup_Servico.Text = "Serviço e Retenções na Fonte";
      //
      // layoutControlItem_Lista_Servico
      //
      layoutControlItem_Lista_Servico.Control = textEdit_Lista_Servico;
      layoutControlItem_Lista_Servico.Location = new System.Drawing.Point(0, 0);
      layoutControlItem_Lista_Servico.Name = "layoutControlItem_Lista_Servico";
      layoutControlItem_Lista_Servico.Size = new System.Drawing.Size(660, 28);
      layoutControlItem_Lista_Servico.Text = "Lista de Serviço:";
      layoutControlItem_Lista_Servico.TextAlignMode = TextAlignModeItem.AutoSize;
      layoutControlItem_Lista_Servico.TextSize = new System.Drawing.Size(79, 13);
      layoutControlItem_Lista_Servico.TextToControlDistance = 5;
      //
      // layoutControlItem_Total_Retido
      //
      layoutControlItem_Total_Retido.Control = textEdit_Total_Retido;
      layoutControlItem_Total_Retido.Location = new System.Drawing.Point(660, 0);
      layoutControlItem_Total_Retido.Name = "layoutControlItem_Total_Retido";
      layoutControlItem_Total_Retido.Size = new System.Drawing.Size(330, 28);
      layoutControlItem_Total_Retido.Text = "Total Retido:";
      layoutControlItem_Total_Retido.TextAlignMode = TextAlignModeItem.AutoSize;
      layoutControlItem_Total_Retido.TextSize = new System.Drawing.Size(62, 13);
      layoutControlItem_Total_Retido.TextToControlDistance = 5;
      //
      // layoutControlItem_ISS_Forma_Tributacao
      //
      layoutControlItem_ISS_Forma_Tributacao.Control = textEdit_ISS_Forma_Tributacao;
      layoutControlItem_ISS_Forma_Tributacao.Location = new System.Drawing.Point(0, 28);
      layoutControlItem_ISS_Forma_Tributacao.Name = "layoutControlItem_ISS_Forma_Tributacao";
      layoutControlItem_ISS_Forma_Tributacao.Size = new System.Drawing.Size(495, 24);
      layoutControlItem_ISS_Forma_Tributacao.Text = "Tributação do ISS:";
      layoutControlItem_ISS_Forma_Tributacao.TextAlignMode = TextAlignModeItem.AutoSize;
      layoutControlItem_ISS_Forma_Tributacao.TextSize = new System.Drawing.Size(89, 13);
      layoutControlItem_ISS_Forma_Tributacao.TextToControlDistance = 5;
      //
      // layoutControlItem_ISS_Local
      //
      layoutControlItem_ISS_Local.Control = textEdit_ISS_Local;
      layoutControlItem_ISS_Local.Location = new System.Drawing.Point(495, 28);
      layoutControlItem_ISS_Local.Name = "layoutControlItem_ISS_Local";
      layoutControlItem_ISS_Local.Size = new System.Drawing.Size(495, 24);
      layoutControlItem_ISS_Local.Text = "Local do ISS:";
      layoutControlItem_ISS_Local.TextAlignMode = TextAlignModeItem.AutoSize;
      layoutControlItem_ISS_Local.TextSize = new System.Drawing.Size(62, 13);
      layoutControlItem_ISS_Local.TextToControlDistance = 5;
      //
      // layoutControlItem_Retencao_ISSQN
      //
      layoutControlItem_Retencao_ISSQN.Control = textEdit_Retencao_ISSQN;
      layoutControlItem_Retencao_ISSQN.Location = new System.Drawing.Point(0, 52);
      layoutControlItem_Retencao_ISSQN.Name = "layoutControlItem_Retencao_ISSQN";
      layoutControlItem_Retencao_ISSQN.Size = new System.Drawing.Size(195, 24);
      layoutControlItem_Retencao_ISSQN.Text = "ISSQN:";
      layoutControlItem_Retencao_ISSQN.TextAlignMode = TextAlignModeItem.CustomSize;
      layoutControlItem_Retencao_ISSQN.TextSize = new System.Drawing.Size(40, 20);
      layoutControlItem_Retencao_ISSQN.TextToControlDistance = 5;
      //
      // layoutControlItem_Retencao_ISSQN_Aliq
      //
      layoutControlItem_Retencao_ISSQN_Aliq.Control = textEdit_Retencao_ISSQN_Aliq;
      layoutControlItem_Retencao_ISSQN_Aliq.Location = new System.Drawing.Point(195, 52);
      layoutControlItem_Retencao_ISSQN_Aliq.Name = "layoutControlItem_Retencao_ISSQN_Aliq";
      layoutControlItem_Retencao_ISSQN_Aliq.Size = new System.Drawing.Size(130, 24);
      layoutControlItem_Retencao_ISSQN_Aliq.Text = "Perc.:";
      layoutControlItem_Retencao_ISSQN_Aliq.TextAlignMode = TextAlignModeItem.AutoSize;
      layoutControlItem_Retencao_ISSQN_Aliq.TextSize = new System.Drawing.Size(29, 13);
      layoutControlItem_Retencao_ISSQN_Aliq.TextToControlDistance = 5;
      //
      // layoutControlItem_Retencao_ISSQN_Codigo
      //
      layoutControlItem_Retencao_ISSQN_Codigo.Control = textEdit_Retencao_ISSQN_Codigo;
      layoutControlItem_Retencao_ISSQN_Codigo.Location = new System.Drawing.Point(325, 52);
      layoutControlItem_Retencao_ISSQN_Codigo.Name = "layoutControlItem_Retencao_ISSQN_Codigo";
      layoutControlItem_Retencao_ISSQN_Codigo.Size = new System.Drawing.Size(170, 24);
      layoutControlItem_Retencao_ISSQN_Codigo.Text = "Código:";
      layoutControlItem_Retencao_ISSQN_Codigo.TextAlignMode = TextAlignModeItem.AutoSize;
      layoutControlItem_Retencao_ISSQN_Codigo.TextSize = new System.Drawing.Size(37, 13);
      layoutControlItem_Retencao_ISSQN_Codigo.TextToControlDistance = 5;
      //
      // layoutControlItem_Retencao_INSS
      //
      layoutControlItem_Retencao_INSS.Control = textEdit_Retencao_INSS;
      layoutControlItem_Retencao_INSS.Location = new System.Drawing.Point(495, 52);
      layoutControlItem_Retencao_INSS.Name = "layoutControlItem_Retencao_INSS";
      layoutControlItem_Retencao_INSS.Size = new System.Drawing.Size(195, 24);
      layoutControlItem_Retencao_INSS.Text = "INSS:";
      layoutControlItem_Retencao_INSS.TextAlignMode = TextAlignModeItem.CustomSize;
      layoutControlItem_Retencao_INSS.TextSize = new System.Drawing.Size(50, 20);
      layoutControlItem_Retencao_INSS.TextToControlDistance = 5;
      //
      // layoutControlItem_Retencao_INSS_Aliq
      //
      layoutControlItem_Retencao_INSS_Aliq.Control = textEdit_Retencao_INSS_Aliq;
      layoutControlItem_Retencao_INSS_Aliq.Location = new System.Drawing.Point(690, 52);
      layoutControlItem_Retencao_INSS_Aliq.Name = "layoutControlItem_Retencao_INSS_Aliq";
      layoutControlItem_Retencao_INSS_Aliq.Size = new System.Drawing.Size(130, 24);
      layoutControlItem_Retencao_INSS_Aliq.Text = "Perc.:";
      layoutControlItem_Retencao_INSS_Aliq.TextAlignMode = TextAlignModeItem.AutoSize;
      layoutControlItem_Retencao_INSS_Aliq.TextSize = new System.Drawing.Size(29, 13);
      layoutControlItem_Retencao_INSS_Aliq.TextToControlDistance = 5;
      //
      // layoutControlItem_Retencao_INSS_Codigo
      //
      layoutControlItem_Retencao_INSS_Codigo.Control = textEdit_Retencao_INSS_Codigo;
      layoutControlItem_Retencao_INSS_Codigo.Location = new System.Drawing.Point(820, 52);
      layoutControlItem_Retencao_INSS_Codigo.Name = "layoutControlItem_Retencao_INSS_Codigo";
      layoutControlItem_Retencao_INSS_Codigo.Size = new System.Drawing.Size(170, 24);
      layoutControlItem_Retencao_INSS_Codigo.Text = "Código:";
      layoutControlItem_Retencao_INSS_Codigo.TextAlignMode = TextAlignModeItem.AutoSize;
      layoutControlItem_Retencao_INSS_Codigo.TextSize = new System.Drawing.Size(37, 13);
      layoutControlItem_Retencao_INSS_Codigo.TextToControlDistance = 5;
      //
      // layoutControlItem_Retencao_PIS
      //
      layoutControlItem_Retencao_PIS.Control = textEdit_Retencao_PIS;
      layoutControlItem_Retencao_PIS.Location = new System.Drawing.Point(0, 76);
      layoutControlItem_Retencao_PIS.Name = "layoutControlItem_Retencao_PIS";
      layoutControlItem_Retencao_PIS.Size = new System.Drawing.Size(195, 24);
      layoutControlItem_Retencao_PIS.Text = "PIS:";
      layoutControlItem_Retencao_PIS.TextAlignMode = TextAlignModeItem.CustomSize;
      layoutControlItem_Retencao_PIS.TextSize = new System.Drawing.Size(40, 20);
      layoutControlItem_Retencao_PIS.TextToControlDistance = 5;
      //
      // layoutControlItem_Retencao_PIS_Aliq
      //
      layoutControlItem_Retencao_PIS_Aliq.Control = textEdit_Retencao_PIS_Aliq;
      layoutControlItem_Retencao_PIS_Aliq.Location = new System.Drawing.Point(195, 76);
      layoutControlItem_Retencao_PIS_Aliq.Name = "layoutControlItem_Retencao_PIS_Aliq";
      layoutControlItem_Retencao_PIS_Aliq.Size = new System.Drawing.Size(130, 24);
      layoutControlItem_Retencao_PIS_Aliq.Text = "Perc.:";
      layoutControlItem_Retencao_PIS_Aliq.TextAlignMode = TextAlignModeItem.AutoSize;
      layoutControlItem_Retencao_PIS_Aliq.TextSize = new System.Drawing.Size(29, 13);
      layoutControlItem_Retencao_PIS_Aliq.TextToControlDistance = 5;
      //
      // layoutControlItem_Retencao_PIS_Codigo
      //
      layoutControlItem_Retencao_PIS_Codigo.Control = textEdit_Retencao_PIS_Codigo;
      layoutControlItem_Retencao_PIS_Codigo.Location = new System.Drawing.Point(325, 76);
      layoutControlItem_Retencao_PIS_Codigo.Name = "layoutControlItem_Retencao_PIS_Codigo";
      layoutControlItem_Retencao_PIS_Codigo.Size = new System.Drawing.Size(170, 24);
      layoutControlItem_Retencao_PIS_Codigo.Text = "Código:";
      layoutControlItem_Retencao_PIS_Codigo.TextAlignMode = TextAlignModeItem.AutoSize;
      layoutControlItem_Retencao_PIS_Codigo.TextSize = new System.Drawing.Size(37, 13);
      layoutControlItem_Retencao_PIS_Codigo.TextToControlDistance = 5;
      //
      // layoutControlItem_Retencao_COFINS
      //
      layoutControlItem_Retencao_COFINS.Control = textEdit_Retencao_COFINS;
      layoutControlItem_Retencao_COFINS.Location = new System.Drawing.Point(495, 76);
      layoutControlItem_Retencao_COFINS.Name = "layoutControlItem_Retencao_COFINS";
      layoutControlItem_Retencao_COFINS.Size = new System.Drawing.Size(195, 24);
      layoutControlItem_Retencao_COFINS.Text = "COFINS:";
      layoutControlItem_Retencao_COFINS.TextAlignMode = TextAlignModeItem.CustomSize;
      layoutControlItem_Retencao_COFINS.TextSize = new System.Drawing.Size(50, 20);
      layoutControlItem_Retencao_COFINS.TextToControlDistance = 5;
      //
      // layoutControlItem_Retencao_COFINS_Aliq
      //
      layoutControlItem_Retencao_COFINS_Aliq.Control = textEdit_Retencao_COFINS_Aliq;
      layoutControlItem_Retencao_COFINS_Aliq.Location = new System.Drawing.Point(690, 76);
      layoutControlItem_Retencao_COFINS_Aliq.Name = "layoutControlItem_Retencao_COFINS_Aliq";
      layoutControlItem_Retencao_COFINS_Aliq.Size = new System.Drawing.Size(130, 24);
      layoutControlItem_Retencao_COFINS_Aliq.Text = "Perc.:";
      layoutControlItem_Retencao_COFINS_Aliq.TextAlignMode = TextAlignModeItem.AutoSize;
      layoutControlItem_Retencao_COFINS_Aliq.TextSize = new System.Drawing.Size(29, 13);
      layoutControlItem_Retencao_COFINS_Aliq.TextToControlDistance = 5;
      //
      // layoutControlItem_Retencao_COFINS_Codigo
      //
      layoutControlItem_Retencao_COFINS_Codigo.Control = textEdit_Retencao_COFINS_Codigo;
      layoutControlItem_Retencao_COFINS_Codigo.Location = new System.Drawing.Point(820, 76);
      layoutControlItem_Retencao_COFINS_Codigo.Name = "layoutControlItem_Retencao_COFINS_Codigo";
      layoutControlItem_Retencao_COFINS_Codigo.Size = new System.Drawing.Size(170, 24);
      layoutControlItem_Retencao_COFINS_Codigo.Text = "Código:";
      layoutControlItem_Retencao_COFINS_Codigo.TextAlignMode = TextAlignModeItem.AutoSize;
      layoutControlItem_Retencao_COFINS_Codigo.TextSize = new System.Drawing.Size(37, 13);
      layoutControlItem_Retencao_COFINS_Codigo.TextToControlDistance = 5;
      //
      // layoutControlItem_Retencao_IR
      //
      layoutControlItem_Retencao_IR.Control = textEdit_Retencao_IR;
      layoutControlItem_Retencao_IR.Location = new System.Drawing.Point(0, 100);
      layoutControlItem_Retencao_IR.Name = "layoutControlItem_Retencao_IR";
      layoutControlItem_Retencao_IR.Size = new System.Drawing.Size(195, 24);
      layoutControlItem_Retencao_IR.Text = "IR:";
      layoutControlItem_Retencao_IR.TextAlignMode = TextAlignModeItem.CustomSize;
      layoutControlItem_Retencao_IR.TextSize = new System.Drawing.Size(40, 20);
      layoutControlItem_Retencao_IR.TextToControlDistance = 5;
      //
      // layoutControlItem_Retencao_IR_Aliq
      //
      layoutControlItem_Retencao_IR_Aliq.Control = textEdit_Retencao_IR_Aliq;
      layoutControlItem_Retencao_IR_Aliq.Location = new System.Drawing.Point(195, 100);
      layoutControlItem_Retencao_IR_Aliq.Name = "layoutControlItem_Retencao_IR_Aliq";
      layoutControlItem_Retencao_IR_Aliq.Size = new System.Drawing.Size(130, 24);
      layoutControlItem_Retencao_IR_Aliq.Text = "Perc.:";
      layoutControlItem_Retencao_IR_Aliq.TextAlignMode = TextAlignModeItem.AutoSize;
      layoutControlItem_Retencao_IR_Aliq.TextSize = new System.Drawing.Size(29, 13);
      layoutControlItem_Retencao_IR_Aliq.TextToControlDistance = 5;
      //
      // layoutControlItem_Retencao_IR_Codigo
      //
      layoutControlItem_Retencao_IR_Codigo.Control = textEdit_Retencao_IR_Codigo;
      layoutControlItem_Retencao_IR_Codigo.Location = new System.Drawing.Point(325, 100);
      layoutControlItem_Retencao_IR_Codigo.Name = "layoutControlItem_Retencao_IR_Codigo";
      layoutControlItem_Retencao_IR_Codigo.Size = new System.Drawing.Size(170, 24);
      layoutControlItem_Retencao_IR_Codigo.Text = "Código:";
      layoutControlItem_Retencao_IR_Codigo.TextAlignMode = TextAlignModeItem.AutoSize;
      layoutControlItem_Retencao_IR_Codigo.TextSize = new System.Drawing.Size(37, 13);
      layoutControlItem_Retencao_IR_Codigo.TextToControlDistance = 5;
      //
      // layoutControlItem_Retencao_CSLL
      //
      layoutControlItem_Retencao_CSLL.Control = textEdit_Retencao_CSLL;
      layoutControlItem_Retencao_CSLL.Location = new System.Drawing.Point(495, 100);
      layoutControlItem_Retencao_CSLL.Name = "layoutControlItem_Retencao_CSLL";
      layoutControlItem_Retencao_CSLL.Size = new System.Drawing.Size(195, 24);
      layoutControlItem_Retencao_CSLL.Text = "CSLL:";
      layoutControlItem_Retencao_CSLL.TextAlignMode = TextAlignModeItem.CustomSize;
      layoutControlItem_Retencao_CSLL.TextSize = new System.Drawing.Size(50, 20);
      layoutControlItem_Retencao_CSLL.TextToControlDistance = 5;
      //
      // layoutControlItem_Retencao_CSLL_Aliq
      //
      layoutControlItem_Retencao_CSLL_Aliq.Control = textEdit_Retencao_CSLL_Aliq;
      layoutControlItem_Retencao_CSLL_Aliq.Location = new System.Drawing.Point(690, 100);
      layoutControlItem_Retencao_CSLL_Aliq.Name = "layoutControlItem_Retencao_CSLL_Aliq";
      layoutControlItem_Retencao_CSLL_Aliq.Size = new System.Drawing.Size(130, 24);
      layoutControlItem_Retencao_CSLL_Aliq.Text = "Perc.:";
      layoutControlItem_Retencao_CSLL_Aliq.TextAlignMode = TextAlignModeItem.AutoSize;
      layoutControlItem_Retencao_CSLL_Aliq.TextSize = new System.Drawing.Size(29, 13);
      layoutControlItem_Retencao_CSLL_Aliq.TextToControlDistance = 5;
      //
      // layoutControlItem_Retencao_CSLL_Codigo
      //
      layoutControlItem_Retencao_CSLL_Codigo.Control = textEdit_Retencao_CSLL_Codigo;
      layoutControlItem_Retencao_CSLL_Codigo.Location = new System.Drawing.Point(820, 100);
      layoutControlItem_Retencao_CSLL_Codigo.Name = "layoutControlItem_Retencao_CSLL_Codigo";
      layoutControlItem_Retencao_CSLL_Codigo.Size = new System.Drawing.Size(170, 24);
      layoutControlItem_Retencao_CSLL_Codigo.Text = "Código:";
      layoutControlItem_Retencao_CSLL_Codigo.TextAlignMode = TextAlignModeItem.AutoSize;
      layoutControlItem_Retencao_CSLL_Codigo.TextSize = new System.Drawing.Size(37, 13);
      layoutControlItem_Retencao_CSLL_Codigo.TextToControlDistance = 5;
      //
      // layoutControlGroup_Energia
      //
      layoutControlGroup_Energia.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
      layoutControlGroup_Energia.AppearanceGroup.Options.UseFont = true;
      layoutControlGroup_Energia.Items.AddRange(new BaseLayoutItem[] { layoutControlItem_Classe_Energia, layoutControlItem_Tipo_Ligacao, layoutControlItem_Grupo_Tensao, layoutControlItem_Classe_Gas, layoutControlItem_Classe_Agua });
      layoutControlGroup_Energia.Location = new System.Drawing.Point(0, 234);
      layoutControlGroup_Energia.Name = "layoutControlGroup_Energia";
      layoutControlGroup_Energia.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
      layoutControlGroup_Energia.Size = new System.Drawing.Size(1000, 79);
      layoutControlGroup_Energia.Text = "Energia, Gás e Água";
      //
      // layoutControlItem_Classe_Energia
      //
      layoutControlItem_Classe_Energia.Control = textEdit_Classe_Energia;
      layoutControlItem_Classe_Energia.Location = new System.Drawing.Point(0, 0);
      layoutControlItem_Classe_Energia.Name = "layoutControlItem_Classe_Energia";
      layoutControlItem_Classe_Energia.Size = new System.Drawing.Size(495, 24);
      layoutControlItem_Classe_Energia.Text = "Classe de Consumo de Energia:";
      layoutControlItem_Classe_Energia.TextAlignMode = TextAlignModeItem.AutoSize;
      layoutControlItem_Classe_Energia.TextSize = new System.Drawing.Size(151, 13);
      layoutControlItem_Classe_Energia.TextToControlDistance = 5;
      //
      // layoutControlItem_Tipo_Ligacao
      //
      layoutControlItem_Tipo_Ligacao.Control = textEdit_Tipo_Ligacao;
      layoutControlItem_Tipo_Ligacao.Location = new System.Drawing.Point(495, 0);
      layoutControlItem_Tipo_Ligacao.Name = "layoutControlItem_Tipo_Ligacao";
      layoutControlItem_Tipo_Ligacao.Size = new System.Drawing.Size(495, 24);
      layoutControlItem_Tipo_Ligacao.Text = "Tipo de Ligação:";
      layoutControlItem_Tipo_Ligacao.TextAlignMode = TextAlignModeItem.AutoSize;
      layoutControlItem_Tipo_Ligacao.TextSize = new System.Drawing.Size(78, 13);
      layoutControlItem_Tipo_Ligacao.TextToControlDistance = 5;
      //
      // layoutControlItem_Grupo_Tensao
      //
      layoutControlItem_Grupo_Tensao.Control = textEdit_Grupo_Tensao;
      layoutControlItem_Grupo_Tensao.Location = new System.Drawing.Point(0, 24);
      layoutControlItem_Grupo_Tensao.Name = "layoutControlItem_Grupo_Tensao";
      layoutControlItem_Grupo_Tensao.Size = new System.Drawing.Size(330, 24);
      layoutControlItem_Grupo_Tensao.Text = "Grupo de Tensão:";
      layoutControlItem_Grupo_Tensao.TextAlignMode = TextAlignModeItem.AutoSize;
      layoutControlItem_Grupo_Tensao.TextSize = new System.Drawing.Size(86, 13);
      layoutControlItem_Grupo_Tensao.TextToControlDistance = 5;
      //
      // layoutControlItem_Classe_Gas
      //
      layoutControlItem_Classe_Gas.Control = textEdit_Classe_Gas;
      layoutControlItem_Classe_Gas.Location = new System.Drawing.Point(330, 24);
      layoutControlItem_Classe_Gas.Name = "layoutControlItem_Classe_Gas";
      layoutControlItem_Classe_Gas.Size = new System.Drawing.Size(330, 24);
      layoutControlItem_Classe_Gas.Text = "Classe de Gás:";
      layoutControlItem_Classe_Gas.TextAlignMode = TextAlignModeItem.AutoSize;
      layoutControlItem_Classe_Gas.TextSize = new System.Drawing.Size(71, 13);
      layoutControlItem_Classe_Gas.TextToControlDistance = 5;
      //
      // layoutControlItem_Classe_Agua
      //
      layoutControlItem_Classe_Agua.Control = textEdit_Classe_Agua;
      layoutControlItem_Classe_Agua.Location = new System.Drawing.Point(660, 24);
      layoutControlItem_Classe_Agua.Name = "layoutControlItem_Classe_Agua";
      layoutControlItem_Classe_Agua.Size = new System.Drawing.Size(330, 24);
      layoutControlItem_Classe_Agua.Text = "Classe de Água:";
      layoutControlItem_Classe_Agua.TextAlignMode = TextAlignModeItem.AutoSize;
      layoutControlItem_Classe_Agua.TextSize = new System.Drawing.Size(78, 13);
      layoutControlItem_Classe_Agua.TextToControlDistance = 5;
      //
      // layoutControlGroup_CTe
      //
      layoutControlGroup_CTe.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
      layoutControlGroup_CTe.AppearanceGroup.Options.UseFont = true;
      layoutControlGroup_CTe.Items.AddRange(new BaseLayoutItem[] { layoutControlItem_Municipio_Origem, layoutControlItem_Municipio_Destino, layoutControlItem_Nota_Referenciada, layoutControlItem_Referenciar, layoutControlItem_Remover_Referenciada, layoutControlItem_Referenciadas });
      layoutControlGroup_CTe.Location = new System.Drawing.Point(0, 313);
      layoutControlGroup_CTe.Name = "layoutControlGroup_CTe";
      layoutControlGroup_CTe.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
      layoutControlGroup_CTe.Size = new System.Drawing.Size(1000, 220);
      layoutControlGroup_CTe.Text = "Conhecimento de Transporte";
      //
      // layoutControlItem_Municipio_Origem
      //
      layoutControlItem_Municipio_Origem.Control = textEdit_Municipio_Origem;
      layoutControlItem_Municipio_Origem.Location = new System.Drawing.Point(0, 0);
      layoutControlItem_Municipio_Origem.MaxSize = new System.Drawing.Size(0, 24);
      layoutControlItem_Municipio_Origem.MinSize = new System.Drawing.Size(158, 24);
      layoutControlItem_Municipio_Origem.Name = "layoutControlItem_Municipio_Origem";
      layoutControlItem_Municipio_Origem.Size = new System.Drawing.Size(495, 24);
      layoutControlItem_Municipio_Origem.SizeConstraintsType = SizeConstraintsType.Custom;
      layoutControlItem_Municipio_Origem.Text = "Município de Origem:";
      layoutControlItem_Municipio_Origem.TextAlignMode = TextAlignModeItem.AutoSize;
      layoutControlItem_Municipio_Origem.TextSize = new System.Drawing.Size(99, 13);
      layoutControlItem_Municipio_Origem.TextToControlDistance = 5;
      //
      // layoutControlItem_Municipio_Destino
      //
      layoutControlItem_Municipio_Destino.Control = textEdit_Municipio_Destino;
      layoutControlItem_Municipio_Destino.Location = new System.Drawing.Point(495, 0);
      layoutControlItem_Municipio_Destino.MaxSize = new System.Drawing.Size(0, 24);
      layoutControlItem_Municipio_Destino.MinSize = new System.Drawing.Size(160, 24);
      layoutControlItem_Municipio_Destino.Name = "layoutControlItem_Municipio_Destino";
      layoutControlItem_Municipio_Destino.Size = new System.Drawing.Size(495, 24);
      layoutControlItem_Municipio_Destino.SizeConstraintsType = SizeConstraintsType.Custom;
      layoutControlItem_Municipio_Destino.Text = "Município de Destino:";
      layoutControlItem_Municipio_Destino.TextAlignMode = TextAlignModeItem.AutoSize;
      layoutControlItem_Municipio_Destino.TextSize = new System.Drawing.Size(101, 13);
      layoutControlItem_Municipio_Destino.TextToControlDistance = 5;
      //
      // layoutControlItem_Nota_Referenciada
      //
      layoutControlItem_Nota_Referenciada.Control = textEdit_Nota_Referenciada;
      layoutControlItem_Nota_Referenciada.Location = new System.Drawing.Point(0, 24);
      layoutControlItem_Nota_Referenciada.MaxSize = new System.Drawing.Size(0, 26);
      layoutControlItem_Nota_Referenciada.MinSize = new System.Drawing.Size(154, 26);
      layoutControlItem_Nota_Referenciada.Name = "layoutControlItem_Nota_Referenciada";
      layoutControlItem_Nota_Referenciada.Size = new System.Drawing.Size(740, 26);
      layoutControlItem_Nota_Referenciada.SizeConstraintsType = SizeConstraintsType.Custom;
      layoutControlItem_Nota_Referenciada.Text = "Nota a Referenciar:";
      layoutControlItem_Nota_Referenciada.TextAlignMode = TextAlignModeItem.AutoSize;
      layoutControlItem_Nota_Referenciada.TextSize = new System.Drawing.Size(95, 13);
      layoutControlItem_Nota_Referenciada.TextToControlDistance = 5;
      //
      // layoutControlItem_Referenciar
      //
      layoutControlItem_Referenciar.Control = simpleButton_Referenciar;
      layoutControlItem_Referenciar.Location = new System.Drawing.Point(740, 24);
      layoutControlItem_Referenciar.Name = "layoutControlItem_Referenciar";
      layoutControlItem_Referenciar.Size = new System.Drawing.Size(120, 26);
      layoutControlItem_Referenciar.TextVisible = false;
      //
      // layoutControlItem_Remover_Referenciada
      //
      layoutControlItem_Remover_Referenciada.Control = simpleButton_Remover_Referenciada;
      layoutControlItem_Remover_Referenciada.Location = new System.Drawing.Point(860, 24);
      layoutControlItem_Remover_Referenciada.Name = "layoutControlItem_Remover_Referenciada";
      layoutControlItem_Remover_Referenciada.Size = new System.Drawing.Size(130, 26);
      layoutControlItem_Remover_Referenciada.TextVisible = false;
      //
      // layoutControlItem_Referenciadas
      //
      layoutControlItem_Referenciadas.Control = gridControl_Referenciadas;
      layoutControlItem_Referenciadas.Location = new System.Drawing.Point(0, 50);
      layoutControlItem_Referenciadas.Name = "layoutControlItem_Referenciadas";
      layoutControlItem_Referenciadas.Size = new System.Drawing.Size(990, 139);
      layoutControlItem_Referenciadas.Text = "Notas Referenciadas:";
      layoutControlItem_Referenciadas.TextAlignMode = TextAlignModeItem.AutoSize;
      layoutControlItem_Referenciadas.TextLocation = Locations.Top;
      layoutControlItem_Referenciadas.TextSize = new System.Drawing.Size(104, 13);
      layoutControlItem_Referenciadas.TextToControlDistance = 5;
      //
      // emptySpaceItem_Sobra
      //
      emptySpaceItem_Sobra.Location = new System.Drawing.Point(0, 533);
      emptySpaceItem_Sobra.Name = "emptySpaceItem_Sobra";
      emptySpaceItem_Sobra.Size = new System.Drawing.Size(1000, 27);
      //
      // uscEntrada_Documentos_Documento
      //
      AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      Controls.Add(layoutControl1);
      Name = "uscEntrada_Documentos_Documento";
      Size = new System.Drawing.Size(1000, 560);
      ((ISupportInitialize)layoutControl1).EndInit();
      layoutControl1.ResumeLayout(false);
      ((ISupportInitialize)textEdit_Chave_Acesso.Properties).EndInit();
      ((ISupportInitialize)textEdit_Protocolo.Properties).EndInit();
      ((ISupportInitialize)textEdit_Arquivo_XML.Properties).EndInit();
      ((ISupportInitialize)textEdit_XML_Gravado.Properties).EndInit();
      ((ISupportInitialize)textEdit_Lista_Servico.Properties).EndInit();
      ((ISupportInitialize)textEdit_Total_Retido.Properties).EndInit();
      ((ISupportInitialize)textEdit_ISS_Forma_Tributacao.Properties).EndInit();
      ((ISupportInitialize)textEdit_ISS_Local.Properties).EndInit();
      ((ISupportInitialize)textEdit_Retencao_ISSQN.Properties).EndInit();
      ((ISupportInitialize)textEdit_Retencao_ISSQN_Aliq.Properties).EndInit();
      ((ISupportInitialize)textEdit_Retencao_ISSQN_Codigo.Properties).EndInit();
      ((ISupportInitialize)textEdit_Retencao_INSS.Properties).EndInit();
      ((ISupportInitialize)textEdit_Retencao_INSS_Aliq.Properties).EndInit();
      ((ISupportInitialize)textEdit_Retencao_INSS_Codigo.Properties).EndInit();
      ((ISupportInitialize)textEdit_Retencao_PIS.Properties).EndInit();
      ((ISupportInitialize)textEdit_Retencao_PIS_Aliq.Properties).EndInit();
      ((ISupportInitialize)textEdit_Retencao_PIS_Codigo.Properties).EndInit();
      ((ISupportInitialize)textEdit_Retencao_COFINS.Properties).EndInit();
      ((ISupportInitialize)textEdit_Retencao_COFINS_Aliq.Properties).EndInit();
      ((ISupportInitialize)textEdit_Retencao_COFINS_Codigo.Properties).EndInit();
      ((ISupportInitialize)textEdit_Retencao_IR.Properties).EndInit();
      ((ISupportInitialize)textEdit_Retencao_IR_Aliq.Properties).EndInit();
      ((ISupportInitialize)textEdit_Retencao_IR_Codigo.Properties).EndInit();
      ((ISupportInitialize)textEdit_Retencao_CSLL.Properties).EndInit();
      ((ISupportInitialize)textEdit_Retencao_CSLL_Aliq.Properties).EndInit();
      ((ISupportInitialize)textEdit_Retencao_CSLL_Codigo.Properties).EndInit();
      ((ISupportInitialize)textEdit_Classe_Energia.Properties).EndInit();
      ((ISupportInitialize)textEdit_Tipo_Ligacao.Properties).EndInit();
      ((ISupportInitialize)textEdit_Grupo_Tensao.Properties).EndInit();
      ((ISupportInitialize)textEdit_Classe_Gas.Properties).EndInit();
      ((ISupportInitialize)textEdit_Classe_Agua.Properties).EndInit();
      ((ISupportInitialize)textEdit_Municipio_Origem.Properties).EndInit();
      ((ISupportInitialize)textEdit_Municipio_Destino.Properties).EndInit();
      ((ISupportInitialize)gridControl_Referenciadas).EndInit();
      ((ISupportInitialize)gridView_Referenciadas).EndInit();
      ((ISupportInitialize)textEdit_Nota_Referenciada.Properties).EndInit();
      ((ISupportInitialize)Root).EndInit();
      ((ISupportInitialize)layoutControlGroup_NFe).EndInit();
      ((ISupportInitialize)layoutControlItem_Chave_Acesso).EndInit();
      ((ISupportInitialize)layoutControlItem_Protocolo).EndInit();
      ((ISupportInitialize)layoutControlItem_Arquivo_XML).EndInit();
      ((ISupportInitialize)layoutControlItem_XML_Gravado).EndInit();
      ((ISupportInitialize)layoutControlGroup_Servico).EndInit();
      ((ISupportInitialize)layoutControlItem_Lista_Servico).EndInit();
      ((ISupportInitialize)layoutControlItem_Total_Retido).EndInit();
      ((ISupportInitialize)layoutControlItem_ISS_Forma_Tributacao).EndInit();
      ((ISupportInitialize)layoutControlItem_ISS_Local).EndInit();
      ((ISupportInitialize)layoutControlItem_Retencao_ISSQN).EndInit();
      ((ISupportInitialize)layoutControlItem_Retencao_ISSQN_Aliq).EndInit();
      ((ISupportInitialize)layoutControlItem_Retencao_ISSQN_Codigo).EndInit();
      ((ISupportInitialize)layoutControlItem_Retencao_INSS).EndInit();
      ((ISupportInitialize)layoutControlItem_Retencao_INSS_Aliq).EndInit();
      ((ISupportInitialize)layoutControlItem_Retencao_INSS_Codigo).EndInit();
      ((ISupportInitialize)layoutControlItem_Retencao_PIS).EndInit();
      ((ISupportInitialize)layoutControlItem_Retencao_PIS_Aliq).EndInit();
      ((ISupportInitialize)layoutControlItem_Retencao_PIS_Codigo).EndInit();
      ((ISupportInitialize)layoutControlItem_Retencao_COFINS).EndInit();
      ((ISupportInitialize)layoutControlItem_Retencao_COFINS_Aliq).EndInit();
      ((ISupportInitialize)layoutControlItem_Retencao_COFINS_Codigo).EndInit();
      ((ISupportInitialize)layoutControlItem_Retencao_IR).EndInit();
      ((ISupportInitialize)layoutControlItem_Retencao_IR_Aliq).EndInit();
      ((ISupportInitialize)layoutControlItem_Retencao_IR_Codigo).EndInit();
      ((ISupportInitialize)layoutControlItem_Retencao_CSLL).EndInit();
      ((ISupportInitialize)layoutControlItem_Retencao_CSLL_Aliq).EndInit();
      ((ISupportInitialize)layoutControlItem_Retencao_CSLL_Codigo).EndInit();
      ((ISupportInitialize)layoutControlGroup_Energia).EndInit();
      ((ISupportInitialize)layoutControlItem_Classe_Energia).EndInit();
      ((ISupportInitialize)layoutControlItem_Tipo_Ligacao).EndInit();
      ((ISupportInitialize)layoutControlItem_Grupo_Tensao).EndInit();
      ((ISupportInitialize)layoutControlItem_Classe_Gas).EndInit();
      ((ISupportInitialize)layoutControlItem_Classe_Agua).EndInit();
      ((ISupportInitialize)layoutControlGroup_CTe).EndInit();
      ((ISupportInitialize)layoutControlItem_Municipio_Origem).EndInit();
      ((ISupportInitialize)layoutControlItem_Municipio_Destino).EndInit();
      ((ISupportInitialize)layoutControlItem_Nota_Referenciada).EndInit();
      ((ISupportInitialize)layoutControlItem_Referenciar).EndInit();
      ((ISupportInitialize)layoutControlItem_Remover_Referenciada).EndInit();
      ((ISupportInitialize)layoutControlItem_Referenciadas).EndInit();
      ((ISupportInitialize)emptySpaceItem_Sobra).EndInit();
      ResumeLayout(false);
    }
  }
}
