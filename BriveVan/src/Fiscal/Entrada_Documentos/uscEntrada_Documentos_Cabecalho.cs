/*
 * Shows and edits the header that identifies an incoming fiscal document: branch, warehouse,
 * model, series, number, issue and entry dates, archive ID, and an issuer that is either a
 * supplier or a customer. Callers fill it in one of three ways. Novo gives a blank document that
 * can be edited. Carregar shows a stored note and ends locked. Aplicar_XML fills it from parsed
 * XML and locks the fields that came from it. Descarregar copies the controls back into an
 * Entrada_Documento before saving. Two flags govern the behavior: myBloqueado gates number
 * normalization, warehouse suggestion, order fixing and change notices, while myCarregando
 * silences the change handlers while code is writing values. The control events lead into
 * Avisar_Identificacao_Alterada, which raises Identificacao_Alterada only when the header is
 * unlocked and not loading.
 */
using System;
using CALTARIX;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraLayout.Utils;
using BriveVan.Objetos;
using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios.Fiscal.Nota_Fiscal_Terceiros.Motor;

namespace BriveVan.Fiscal.Entrada_Documentos
{
   /// <summary>
   /// Cabeçalho de identificação do documento de entrada: Filial, Almoxarifado,
   /// Modelo, Série, Número, datas de Emissão e Entrada e o Emitente (fornecedor
   /// ou cliente).
   ///
   /// Os campos só são editáveis em um documento novo; um documento carregado
   /// do banco fica com este cabeçalho travado.
   /// </summary>
   public class uscEntrada_Documentos_Cabecalho : DevExpress.XtraEditors.XtraUserControl
   {
      #region ------------------------------------------------------ Contantes
      /// <summary>
      /// Default model key used by Novo, and by Aplicar_XML when the XML model is blank.
      /// CALTARIX_Posicionar_Item looks it up among the item keys built in Carregar_Listas, and
      /// those keys are the trimmed fimo_pkey values of the model table.
      /// </summary>
      private const string cntModelo_Padrao = "55";
      #endregion

      #region ----------------------------------------------------- Constructor
      /// <summary>
      /// The header starts locked, because myBloqueado is initialised to true. It stays that way
      /// until Novo, Bloquear(false) or Liberar_Modelo clears the flag, so user edits before then
      /// raise no notice.
      /// </summary>
      public uscEntrada_Documentos_Cabecalho()
      {
         InitializeComponent();
         // This call has to come second: it sets properties on the controls that
         // InitializeComponent creates and subscribes to their events. It also overrides designer
         // values, such as the warehouse filter's "all" option.
         Inicializar_Componentes();
      }
      #endregion

      #region ----------------------------------------------------- Properties
      // O cabeçalho começa bloqueado.
      private bool myBloqueado = true;
      // Durante Carregar/Novo/Aplicar_XML os eventos dos controles não avisam o editor.
      private bool myCarregando;
      // Almoxarifado fixado pelo Pedido de Compra vinculado: o combo fica somente
      // leitura e não recebe a sugestão da filial.
      private bool myAlmoxarifado_Do_Pedido = false;
      #endregion

      #region --------------------------------------------------------- Events
      // Alteração da identificação (modelo, série, número, emissão ou emitente).
      public event EventHandler Identificacao_Alterada;
      // Clique no botão "Abrir para Edição".
      public event EventHandler Editar;
      #endregion

      #region ------------------------------------------------ Event Handlers
      /// <summary>
      /// Runs once, from the constructor. The lambdas subscribed here stay attached for the
      /// control's lifetime. Most of them end in Avisar_Identificacao_Alterada, so the decision
      /// whether to notify the editor lives in one method. The branch lookup goes to
      /// Sugerir_Almoxarifado instead, and the Edit button raises Editar directly.
      /// </summary>
      private void Inicializar_Componentes()
      {
         // Filial e Almoxarifado não admitem a opção "Todos".
         caltarixFiltro_Filial_searchLookUpEdit.CALTARIX_Permitir_Opcao_Todos = false;
         // The designer sets this option to true on the warehouse filter. Because this method runs
         // after InitializeComponent, false is the value in effect at run time.
         caltarixFiltro_Almoxarifado_searchLookUpEdit.CALTARIX_Permitir_Opcao_Todos = false;

         // Combos sem digitação livre.
         ((RepositoryItemButtonEdit)comboBoxEdit_Modelo.Properties).TextEditStyle = TextEditStyles.DisableTextEditor;
         ((RepositoryItemButtonEdit)comboBoxEdit_Tipo.Properties).TextEditStyle = TextEditStyles.DisableTextEditor;

         // The item keys "F" and "C" are what Emitente_Cliente compares against and what Novo,
         // Carregar and Aplicar_XML pass to CALTARIX_Posicionar_Item. Changing a key means
         // changing all of those places. The second argument is the text shown in the combo.
         comboBoxEdit_Tipo.CALTARIX_Adicionar_Item("F", "Fornecedor");
         comboBoxEdit_Tipo.CALTARIX_Adicionar_Item("C", "Cliente");
         // Visibility is adjusted before the notice, so a handler of Identificacao_Alterada
         // already sees the matching Fornecedor or Cliente field. Ajustar_Tipo runs here whatever
         // the flags say; only the notice is filtered. Carregar, Novo and Aplicar_XML still call
         // Ajustar_Tipo themselves after positioning the combo, so the layout is right even if
         // positioning raises no selection event.
         comboBoxEdit_Tipo.SelectedIndexChanged += (s, e) =>
                                                   {
                                                      Ajustar_Tipo();
                                                      Avisar_Identificacao_Alterada();
                                                   };
         // Brings the two emitter items in line with whatever the combo holds right after its
         // items are added. When no item is selected, Emitente_Cliente is false and only the
         // Fornecedor item is shown.
         Ajustar_Tipo();

         // A troca de filial sugere o almoxarifado-padrão dela.
         caltarixFiltro_Filial_searchLookUpEdit.CALTARIX_Controle_SearchLookUpEdit.EditValueChanged += (s, e) => Sugerir_Almoxarifado();

         // An emitter that finishes loading in either filter counts as an identification change.
         // If such a load happens while Carregar, Novo or Aplicar_XML is filling the header,
         // myCarregando suppresses the notice.
         caltarixFiltro_Fornecedor_Persistencia_Single.CALTARIX_Controle_CALTARIXPersistencia_Single.CALTARIX_Carregou += (s, e) => Avisar_Identificacao_Alterada();
         caltarixFiltro_Cliente_Persistencia_Single.CALTARIX_Controle_CALTARIXPersistencia_Single.CALTARIX_Carregou += (s,e) => Avisar_Identificacao_Alterada();

         // Série, modelo e data de emissão fazem parte da identificação da nota.
         textEdit_Serie.Validated += (s, e) => Avisar_Identificacao_Alterada();
         // Series and issue date notify on Validated, after the user leaves the field. The model
         // notifies as soon as its selection changes, because the combo accepts only picks from
         // its list.
         comboBoxEdit_Modelo.SelectedIndexChanged += (s, e) => Avisar_Identificacao_Alterada();
         dateEdit_Emissao.Validated += (s, e) => Avisar_Identificacao_Alterada();

         // Ao sair do campo, o Número é normalizado pelo motor (só com o cabeçalho desbloqueado).
         textEdit_Numero.Validated += (s, e) =>
                                      {
                                         // Normalization runs only when the header is unlocked, so
                                         // a locked header keeps the number exactly as Carregar
                                         // wrote it, even if Validated fires on the read-only
                                         // field. Descarregar normalizes again, so the saved value
                                         // is normalized whether or not this branch ran.
                                         if (!myBloqueado)
                                            textEdit_Numero.Text = Motor_Entrada_Documentos.Normalizar_Numero(textEdit_Numero.Text);

                                         // Called even when the header is locked;
                                         // Avisar_Identificacao_Alterada itself drops the notice
                                         // in that case.
                                         Avisar_Identificacao_Alterada();
                                      };

         // Botão "Abrir para Edição": começa oculto e repassa o clique ao editor.
         Exibir_Editar (false);
         // The panel holding the button starts hidden, and the editor decides when to show it
         // through Exibir_Editar. The null-conditional invoke makes a click do nothing when nobody
         // has subscribed to Editar.
         simpleButton_Editar.Click += (s, e) => Editar?.Invoke (this, EventArgs.Empty);
      }

      /// <summary>
      /// Mostra ou oculta o botão "Abrir para Edição".
      /// </summary>
      public void Exibir_Editar (bool bExibir) { layoutControlItem_Edicao.Visibility = bExibir ? LayoutVisibility.Always : LayoutVisibility.Never; }

      /// <summary>
      /// Fornecedor e Cliente são mutuamente exclusivos: exibe só o do tipo selecionado.
      /// </summary>
      private void Ajustar_Tipo()
      {
         // Read once so that both visibility lines use the same answer. One item gets Always and
         // the other gets Never, so exactly one emitter field is visible after each call.
         bool cntCliente = this.Emitente_Cliente;
         layoutControlItem_Fornecedor.Visibility = cntCliente ? LayoutVisibility.Never  : LayoutVisibility.Always;
         layoutControlItem_Cliente.Visibility    = cntCliente ? LayoutVisibility.Always : LayoutVisibility.Never;
      }

      /// <summary>
      /// True only when an item is selected and its key is "C". Every other state, including an
      /// empty combo, is treated as a supplier by Ajustar_Tipo, Emitente_Tipo and Emitente_Pkey.
      /// </summary>
      private bool Emitente_Cliente
      {
         // The SelectedIndex check short-circuits, so CALTARIX_Pegar_Item is never called with nothing
         // selected.
         get { return comboBoxEdit_Tipo.SelectedIndex >= 0 && comboBoxEdit_Tipo.CALTARIX_Pegar_Item().Chave == "C"; }
      }

      /// <summary>
      /// Avisa a alteração da identificação. Não avisa com o cabeçalho bloqueado
      /// nem durante o carregamento.
      /// </summary>
      private void Avisar_Identificacao_Alterada()
      {
         // myCarregando is true only inside the try blocks of Carregar, Novo and Aplicar_XML.
         // Together with the lock flag, this keeps control events raised while code fills the
         // fields from ever reaching the editor.
         if (myBloqueado || myCarregando) return;
         Identificacao_Alterada?.Invoke(this, EventArgs.Empty);
      }

      /// <summary>
      /// Emitente do documento: 0 = fornecedor, 1 = cliente.
      /// </summary>
      public Entrada_Documento.eEmitente Emitente_Tipo
      {
         // Maps the combo selection onto the document enum. An unselected combo yields Fornecedor.
         get { return this.Emitente_Cliente ? Entrada_Documento.eEmitente.Cliente
                                            : Entrada_Documento.eEmitente.Fornecedor; }
      }

      /// <summary>
      /// PKEY do emitente selecionado: fornecedor ou cliente.
      /// </summary>
      public string Emitente_Pkey
      {
         get
         {
            // Reads only the filter that matches the current type, so a value left in the hidden
            // filter is ignored. When no emitter is loaded, the null-conditional chain ends in an
            // empty string rather than null, and Descarregar stores that value as it is.
            if (this.Emitente_Cliente)
               return caltarixFiltro_Cliente_Persistencia_Single.CALTARIX_Cliente?.ID ?? string.Empty;

            return caltarixFiltro_Fornecedor_Persistencia_Single.CALTARIX_Fornecedor?.ID ?? string.Empty;
         }
      }

      /// <summary>
      /// Modelo do documento (chave do item selecionado).
      /// </summary>
      public string Modelo
      {
         get
         {
            // Guards CALTARIX_Pegar_Item against an empty selection. An empty or unselected combo
            // yields an empty string.
            if (comboBoxEdit_Modelo.SelectedIndex < 0)
               return string.Empty;

            return comboBoxEdit_Modelo.CALTARIX_Pegar_Item().Chave;
         }
      }

      /// <summary>
      /// Both Serie and Numero return trimmed text; for example, "  001 " becomes "001". Numero is
      /// not normalized here. Descarregar passes it through
      /// Motor_Entrada_Documentos.Normalizar_Numero before storing it.
      /// </summary>
      public string Serie   { get { return textEdit_Serie.Text.Trim(); } }
      public string Numero  { get { return textEdit_Numero.Text.Trim(); } }
      public DateTime Data_Emissao
      {
         // Only a DateTime EditValue counts. Null or any other value yields DateTime.MinValue, the
         // same "no date" marker that Exibir_Data turns back into an empty editor. The time part
         // is dropped by Date.
         get { return this.dateEdit_Emissao.EditValue is DateTime ? ((DateTime)this.dateEdit_Emissao.EditValue).Date : DateTime.MinValue; }
      }

      /// <summary>
      /// Limpa apenas o Número e devolve o foco a ele; os demais campos ficam.
      /// </summary>
      public void Limpar_Numero()
      {
         // Setting Text does not go through Validated, so no normalization and no notice happen
         // until the user leaves the field again.
         textEdit_Numero.Text = string.Empty;
         textEdit_Numero.Focus();
      }

      /// <summary>
      /// Carregar and Novo call this before positioning any value, so the model keys they pass to
      /// CALTARIX_Posicionar_Item are already among the combo items. Aplicar_XML does not call it,
      /// so it works with the lists loaded by an earlier Novo or Carregar.
      /// </summary>
      private void Carregar_Listas(ConexaoSqlClient objConexao)
      {
         this.caltarixFiltro_Filial_searchLookUpEdit.CALTARIX_Carregar(objConexao);
         this.caltarixFiltro_Almoxarifado_searchLookUpEdit.CALTARIX_Carregar(objConexao);

         // Clearing first keeps repeated Carregar or Novo calls from adding duplicate model items.
         comboBoxEdit_Modelo.Properties.Items.Clear();
         var tModelos = clsModelo_Fiscal.Carregar_Todos(objConexao);
         // Each row becomes one item. Its key is the trimmed fimo_pkey, and its text is that key,
         // " - " and the trimmed fimo_desc; a row with key "55" shows as "55 - " followed by its
         // description. Only the first table of the returned data set is read.
         foreach (System.Data.DataRow row in tModelos.Tables[0].Rows)
            comboBoxEdit_Modelo.CALTARIX_Adicionar_Item(row["fimo_pkey"].ToString().Trim(),
                                                   row["fimo_pkey"].ToString().Trim() + " - " + row["fimo_desc"].ToString().Trim());
      }

      /// <summary>
      /// Almoxarifado vindo de um Pedido de Compra vinculado: aplica e fixa o
      /// combo em modo leitura. Sem almoxarifado informado, o combo volta a ser editável.
      /// </summary>
      public void Fixar_Almoxarifado_Pedido (string sAlmoxarifado_Pkey)
      {
         // Cabeçalho bloqueado: nada a fazer.
         if (myBloqueado) return;

         // Null, empty and whitespace keys all mean "no order warehouse" and make the combo
         // editable again. In that case the warehouse already shown stays in place and is not
         // cleared.
         this.myAlmoxarifado_Do_Pedido = !string.IsNullOrWhiteSpace (sAlmoxarifado_Pkey);

         // The key is trimmed and wrapped in a new clsAlmoxarifado that carries only Pkey.
         if (this.myAlmoxarifado_Do_Pedido == true)
            this.caltarixFiltro_Almoxarifado_searchLookUpEdit.Almoxarifado = new clsAlmoxarifado { Pkey = sAlmoxarifado_Pkey.Trim () };

         // ReadOnly and TabStop change together, so a fixed combo is also skipped by Tab.
         // Bloquear(false) later sets CALTARIX_ReadOnly to false without looking at
         // myAlmoxarifado_Do_Pedido, so an order warehouse that must stay read-only has to be
         // fixed again after unlocking.
         this.caltarixFiltro_Almoxarifado_searchLookUpEdit.CALTARIX_ReadOnly = this.myAlmoxarifado_Do_Pedido;
         this.caltarixFiltro_Almoxarifado_searchLookUpEdit.TabStop      = !this.myAlmoxarifado_Do_Pedido;
      }

      /// <summary>
      /// Aplica o almoxarifado-padrão da Filial como sugestão. Filial sem padrão –
      /// ou nenhuma filial informada ainda – mantém o que o combo já tinha.
      /// </summary>
      private void Sugerir_Almoxarifado()
      {
         // There are four early exits: a locked header, loading in progress, a warehouse fixed by
         // a purchase order, or no branch selected. Because of the myCarregando check, a branch
         // set inside Carregar or Aplicar_XML does not trigger a suggestion. Novo calls this
         // method itself once its loading guard is cleared.
         if (myBloqueado || myCarregando || myAlmoxarifado_Do_Pedido || this.caltarixFiltro_Filial_searchLookUpEdit.Filial == null)
            return;

         // Each suggestion uses its own connection, built from the logon connection string,
         // separate from any connection passed to Novo or Carregar.
         var objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

         try
         {
            // Only the ID of the selected branch is copied into a new clsFilial, which Carregar
            // then reads through the connection created above.
            var objFilial = new clsFilial(Util.Sessao.Sessao_Atual, objConexao) { ID = this.caltarixFiltro_Filial_searchLookUpEdit.Filial.ID };

            // The warehouse is replaced only when the branch loads and has a non-blank default.
            // For example, a branch whose Almoxarifado_Padrao_ID is blank leaves the current
            // warehouse untouched.
            if (objFilial.Carregar() == true && string.IsNullOrWhiteSpace(objFilial.Almoxarifado_Padrao_ID) == false)
               this.caltarixFiltro_Almoxarifado_searchLookUpEdit.Almoxarifado = new clsAlmoxarifado { Pkey = objFilial.Almoxarifado_Padrao_ID };
         }
         finally
         {
            // Closing depends on the state, so a connection that is not open is not closed again.
            // The finally block runs even when Carregar throws.
            if (objConexao.Estado_Conexao == System.Data.ConnectionState.Open)
               objConexao.Fechar();
         }
      }

      /// <summary>
      /// Exibe um cabeçalho já existente (vindo do banco) – bloqueado para edição.
      /// </summary>
      public void Carregar(clsNota_Fiscal_Terceiros objNota_Fiscal, ConexaoSqlClient objConexao)
      {
         // Set before anything is written, so the change handlers stay silent and
         // Sugerir_Almoxarifado returns early while stored values are applied. The finally block
         // clears the flag even if a step throws.
         this.myCarregando = true;

         try
         {
            // The lists are reloaded first because the model is positioned by key further down.
            this.Carregar_Listas(objConexao);

            // The branch is written before the stored warehouse, so the warehouse written later is
            // the one that remains.
            caltarixFiltro_Filial_searchLookUpEdit.Filial = objNota_Fiscal.Filial;

            // A note without a model leaves the combo as Carregar_Listas left it. The ID is
            // trimmed to match the trimmed keys of the items.
            var objModelo = objNota_Fiscal.Modelo;
            if (objModelo != null)
               comboBoxEdit_Modelo.CALTARIX_Posicionar_Item(objModelo.ID.Trim(), -1);

            textEdit_Serie.Text  = objNota_Fiscal.Serie;
            textEdit_Numero.Text = objNota_Fiscal.Numero;

            // Both dates go through Exibir_Data, so DateTime.MinValue shows as an empty editor and
            // any other value loses its time part. The entry time is restored separately below.
            Exibir_Data(dateEdit_Emissao, objNota_Fiscal.Data_Emissao);
            Exibir_Data(dateEdit_Entrada, objNota_Fiscal.Data_Entrada);

            // The time editor receives the full entry DateTime, and Descarregar later reads only
            // its TimeOfDay. A MinValue entry clears the time editor in the same way it clears the
            // date.
            if (objNota_Fiscal.Data_Entrada == DateTime.MinValue)
               timeEdit_Entrada.EditValue = null;
            else
               timeEdit_Entrada.EditValue = objNota_Fiscal.Data_Entrada;

            // A null archive location becomes an empty string before trimming.
            textEdit_ID_Arquivo.Text = (objNota_Fiscal.Local_Arquivamento ?? string.Empty).Trim();

            // Without a stored warehouse, the filter keeps whatever it held before this call.
            var objAlmoxarifado = objNota_Fiscal.Almoxarifado;
            if (objAlmoxarifado != null)
               caltarixFiltro_Almoxarifado_searchLookUpEdit.Almoxarifado = objAlmoxarifado;

            // A note that has no emitter object is shown as a supplier, with an empty supplier
            // filter.
            bool cntCliente = (objNota_Fiscal.Emitente != null && objNota_Fiscal.Emitente.Eh_Cliente);

            comboBoxEdit_Tipo.CALTARIX_Posicionar_Item(cntCliente ? "C" : "F", -1);
            // The filter that does not match the type is set to null, so Emitente_Pkey cannot pick
            // up a value left from a previously shown note.
            caltarixFiltro_Fornecedor_Persistencia_Single.CALTARIX_Fornecedor = cntCliente ? null : objNota_Fiscal.Emitente?.Fornecedor;
            caltarixFiltro_Cliente_Persistencia_Single.CALTARIX_Cliente       = cntCliente ? objNota_Fiscal.Emitente?.Cliente : null;

            this.Ajustar_Tipo();
         }
         finally
         {
            this.myCarregando = false;
         }

         // Locking happens after myCarregando is cleared and outside the try. A note shown by
         // Carregar therefore ends with myBloqueado true and every field read-only until the
         // caller unlocks it.
         this.Bloquear(true);
      }

      /// <summary>
      /// Trava ou libera os campos do cabeçalho.
      /// </summary>
      public void Bloquear(bool bBloquear)
      {
         // Setting the flag first means Avisar_Identificacao_Alterada, Sugerir_Almoxarifado,
         // Fixar_Almoxarifado_Pedido and the number normalization follow the new state at once.
         myBloqueado = bBloquear;

         // These eight editors all derive from BaseEdit, so one loop sets ReadOnly and TabStop for
         // each. Archive ID and entry date and time are included even though they are not part of
         // the identification. TabStop is the inverse, so locked fields are skipped by Tab.
         foreach (BaseEdit objEdit in new BaseEdit[] { comboBoxEdit_Modelo
                                                     , textEdit_Serie
                                                     , textEdit_Numero
                                                     , dateEdit_Emissao
                                                     , dateEdit_Entrada
                                                     , timeEdit_Entrada
                                                     , textEdit_ID_Arquivo
                                                     , comboBoxEdit_Tipo })
         {
            objEdit.Properties.ReadOnly = bBloquear;
            objEdit.TabStop             = !bBloquear;
         }

         // The custom filters expose their lock in different ways: the filial through its inner
         // editor Properties, the others through CALTARIX_ReadOnly. Each needs its own lines.
         caltarixFiltro_Filial_searchLookUpEdit.CALTARIX_Controle_SearchLookUpEdit.Properties.ReadOnly = bBloquear;
         this.caltarixFiltro_Filial_searchLookUpEdit.TabStop                                      = !bBloquear;
         caltarixFiltro_Almoxarifado_searchLookUpEdit.CALTARIX_ReadOnly                                = bBloquear;
         this.caltarixFiltro_Almoxarifado_searchLookUpEdit.TabStop                                = !bBloquear;
         caltarixFiltro_Fornecedor_Persistencia_Single.CALTARIX_Controle_CALTARIXPersistencia_Single.CALTARIX_ReadOnly = bBloquear;
         this.caltarixFiltro_Fornecedor_Persistencia_Single.TabStop                              = !bBloquear;
         caltarixFiltro_Cliente_Persistencia_Single.CALTARIX_Controle_CALTARIXPersistencia_Single.CALTARIX_ReadOnly = bBloquear;
         this.caltarixFiltro_Cliente_Persistencia_Single.TabStop                                 = !bBloquear;
      }

      /// <summary>
      /// Novo documento: modelo padrão 55, entrada na data/hora do servidor, emitente
      /// fornecedor e a filial atual do logon.
      /// </summary>
      public void Novo(ConexaoSqlClient objConexao)
      {
         // Uses the same loading guard as Carregar. The header is unlocked only after the guard is
         // cleared.
         this.myCarregando = true;

         try
         {
            // The caller's connection is used both for the lists and for the server clock read
            // below.
            this.Carregar_Listas(objConexao);

            textEdit_Serie.Text        = string.Empty;
            textEdit_Numero.Text       = string.Empty;
            textEdit_ID_Arquivo.Text   = string.Empty;
            // The issue date starts empty, so Data_Emissao and Descarregar report
            // DateTime.MinValue until the user picks a date.
            dateEdit_Emissao.EditValue = null;

            // Entry date and time both come from objConexao.Pegar_Data_Servidor. The date editor
            // gets the date part and the time editor gets the whole value; Descarregar recombines
            // them.
            var dtAgora = objConexao.Pegar_Data_Servidor();
            dateEdit_Entrada.EditValue = dtAgora.Date;
            timeEdit_Entrada.EditValue = dtAgora;

            // Model 55 and supplier are the starting selections. Both emitter filters are emptied
            // afterwards, so no emitter from a previous document survives.
            comboBoxEdit_Modelo.CALTARIX_Posicionar_Item(cntModelo_Padrao, -1);
            comboBoxEdit_Tipo.CALTARIX_Posicionar_Item ("F", -1);

            this.caltarixFiltro_Fornecedor_Persistencia_Single.CALTARIX_Fornecedor = null;
            this.caltarixFiltro_Cliente_Persistencia_Single.CALTARIX_Cliente       = null;
            this.Ajustar_Tipo();
         }
         finally
         {
            this.myCarregando = false;
         }

         // Unlocking has to come before the branch is set and before Sugerir_Almoxarifado, because
         // that method returns early while myBloqueado is true.
         Bloquear(false);
         // The branch of the current logon is applied. Novo does not reset
         // myAlmoxarifado_Do_Pedido, so a warehouse fixed by an earlier Fixar_Almoxarifado_Pedido
         // call still makes the suggestion return early.
         this.caltarixFiltro_Filial_searchLookUpEdit.Filial = Util.Logon.Filial_Atual;

         // Já com a Filial posta, sugere o almoxarifado-padrão dela (a troca depois é normal).
         Sugerir_Almoxarifado();
      }

      /// <summary>
      /// Preenche o cabeçalho a partir do XML da nota e trava os campos que vieram
      /// dele (filial, modelo, série, número, emissão e emitente).
      /// </summary>
      public void Aplicar_XML(Entrada_Documento_XML objXML, ConexaoSqlClient objConexao)
      {
         // Uses the same loading guard as Carregar, so fields filled from the XML raise no notice
         // and no warehouse suggestion. myBloqueado is left as it was; this method locks
         // individual editors instead.
         this.myCarregando = true;

         try
         {
            // The branch becomes a new clsFilial that holds only the trimmed ID taken from the
            // XML.
            this.caltarixFiltro_Filial_searchLookUpEdit.Filial = new clsFilial { ID = objXML.Filial.Trim() };
            // A blank or whitespace model in the XML falls back to cntModelo_Padrao; otherwise the
            // trimmed XML value is positioned. The model list is not reloaded here.
            comboBoxEdit_Modelo.CALTARIX_Posicionar_Item(string.IsNullOrWhiteSpace(objXML.Modelo) ? cntModelo_Padrao : objXML.Modelo.Trim(), -1);

            // Series and number are copied untrimmed. The Serie and Numero properties trim on
            // read, and Descarregar normalizes the number.
            textEdit_Serie.Text  = objXML.Serie;
            textEdit_Numero.Text = objXML.Numero;

            // Only the issue date comes from the XML. The entry date, entry time and archive ID
            // keep their current values.
            Exibir_Data(dateEdit_Emissao, objXML.Emissao);

            bool cntCliente = objXML.Emitente_Tipo == Entrada_Documento.eEmitente.Cliente;

            comboBoxEdit_Tipo.CALTARIX_Posicionar_Item(cntCliente ? "C" : "F", -1);

            // The emitter is loaded from the database by the trimmed XML key, on the caller's
            // connection. It is placed in the matching filter, and the other filter is set to
            // null.
            if (cntCliente)
            {
               var objCliente = new clsCliente(Util.Sessao.Sessao_Atual, objConexao) { ID = objXML.Emitente_Pkey.Trim() };
               objCliente.Carregar();

               caltarixFiltro_Fornecedor_Persistencia_Single.CALTARIX_Fornecedor = null;
               caltarixFiltro_Cliente_Persistencia_Single.CALTARIX_Cliente       = objCliente;
            }
            else
            {
               var objFornecedor = new clsFornecedor(Util.Sessao.Sessao_Atual, objConexao) { ID = objXML.Emitente_Pkey.Trim() };
               objFornecedor.Carregar();

               caltarixFiltro_Cliente_Persistencia_Single.CALTARIX_Cliente       = null;
               caltarixFiltro_Fornecedor_Persistencia_Single.CALTARIX_Fornecedor = objFornecedor;
            }
            // Runs inside the guard after both filters are set, so visibility follows the type
            // read from the XML.
            this.Ajustar_Tipo();
         }
         finally
         {
            this.myCarregando = false;
         }

         // Five of the eight editors that Bloquear handles are locked here. Entry date, entry
         // time, archive ID and the warehouse filter are not touched and keep whatever state they
         // had.
         foreach (BaseEdit objEdit in new BaseEdit[] { comboBoxEdit_Modelo
                                                     , textEdit_Serie
                                                     , textEdit_Numero
                                                     , dateEdit_Emissao
                                                     , comboBoxEdit_Tipo })
         {
            objEdit.Properties.ReadOnly = true;
            objEdit.TabStop             = false;
         }

         // The branch and both emitter filters are locked through the same properties Bloquear
         // uses, so a later Bloquear(false) unlocks all of these again.
         caltarixFiltro_Filial_searchLookUpEdit.CALTARIX_Controle_SearchLookUpEdit.Properties.ReadOnly = true;
         this.caltarixFiltro_Filial_searchLookUpEdit.TabStop                                      = false;
         caltarixFiltro_Fornecedor_Persistencia_Single.CALTARIX_Controle_CALTARIXPersistencia_Single.CALTARIX_ReadOnly = true;
         this.caltarixFiltro_Fornecedor_Persistencia_Single.TabStop                              = false;
         caltarixFiltro_Cliente_Persistencia_Single.CALTARIX_Controle_CALTARIXPersistencia_Single.CALTARIX_ReadOnly = true;
         this.caltarixFiltro_Cliente_Persistencia_Single.TabStop                                 = false;
      }

      /// <summary>
      /// Passa o cabeçalho para o documento antes da gravação.
      /// </summary>
      public void Descarregar(Entrada_Documento objEntrada)
      {
         // A missing branch, model, emitter or warehouse becomes an empty string, and a missing
         // date becomes DateTime.MinValue, so none of these fields receives null from the null
         // checks here.
         objEntrada.Filial            = this.caltarixFiltro_Filial_searchLookUpEdit.Filial?.ID ?? string.Empty;
         // Same guard against an empty selection as the Modelo property.
         objEntrada.Modelo            = comboBoxEdit_Modelo.SelectedIndex >= 0 ? comboBoxEdit_Modelo.CALTARIX_Pegar_Item().Chave : string.Empty;
         objEntrada.Serie             = this.Serie;
         // Normalizado também aqui, caso o campo não tenha passado pelo Validated.
         objEntrada.Numero            = Motor_Entrada_Documentos.Normalizar_Numero (this.Numero);
         objEntrada.ID_Arquivo        = textEdit_ID_Arquivo.Text.Trim();
         // Type and key are read through the same properties, so both follow the type that is
         // currently selected.
         objEntrada.Emitente_Tipo     = this.Emitente_Tipo;
         objEntrada.Emitente_Pkey     = this.Emitente_Pkey;
         objEntrada.Almoxarifado_Pkey = this.caltarixFiltro_Almoxarifado_searchLookUpEdit.Almoxarifado?.Pkey ?? string.Empty;
         // Same conversion as Data_Emissao: the date part only, or MinValue when the editor holds
         // no DateTime.
         objEntrada.Data_Emissao      = dateEdit_Emissao.EditValue is DateTime ? ((DateTime)dateEdit_Emissao.EditValue).Date : DateTime.MinValue;

         // The entry moment is split over two editors. Example: a date editor holding a day at
         // 00:00 and a time editor at 14:35 give that day at 14:35. With an empty time editor the
         // entry stays at midnight; with an empty date editor the time is ignored and MinValue is
         // stored.
         if (dateEdit_Entrada.EditValue is DateTime)
         {
            // Date drops any time the date editor carries, so only the time editor supplies the
            // hour.
            DateTime dtEntrada = ((DateTime)dateEdit_Entrada.EditValue).Date;

            if (timeEdit_Entrada.EditValue is DateTime)
               dtEntrada = dtEntrada.Add(((DateTime)timeEdit_Entrada.EditValue).TimeOfDay);

            objEntrada.Data_Entrada = dtEntrada;
         }
         else
            objEntrada.Data_Entrada = DateTime.MinValue;
      }

      /// <summary>
      /// The inverse of the MinValue convention used by Data_Emissao and Descarregar: MinValue
      /// empties the editor, and any other value is shown without its time part.
      /// </summary>
      private void Exibir_Data(DateEdit objData, DateTime dData)
      {
         if (dData == DateTime.MinValue)
            objData.EditValue = null;
         else
            objData.EditValue = dData.Date;
      }
      #endregion

      #region ---------------------------------------------------------- Methods
      /// <summary>
      /// Libera só o Modelo para troca, sem mexer nos demais campos.
      /// </summary>
      public void Liberar_Modelo()
      {
         // Clearing myBloqueado reaches beyond the model combo. Number normalization, warehouse
         // suggestion, Fixar_Almoxarifado_Pedido and identification notices all start acting
         // again, while the other editors keep their read-only state.
         this.myBloqueado = false;
         comboBoxEdit_Modelo.Properties.ReadOnly = false;
         comboBoxEdit_Modelo.TabStop = true;
      }
      #endregion

      #region ------------------------------------------------------ Finalizers
      /// <summary>
      /// Disposes the designer container when called with disposing true, then lets the base class
      /// release the controls.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         if (disposing && components != null)
            components.Dispose();

         base.Dispose(disposing);
      }

      #region Component Designer generated code
      /// <summary>
      /// InitializeComponent never assigns this field, so it stays null, and the null check in
      /// Dispose is what keeps that call from reaching a null container.
      /// </summary>
      private System.ComponentModel.IContainer components = null;

      /// <summary>
      /// Builds the layout. A LayoutControl fills the user control, and its Root group places each
      /// editor in a LayoutControlItem with its caption, with EmptySpaceItems filling the gaps.
      /// Captions, positions and sizes are set here; behavior is wired afterwards in
      /// Inicializar_Componentes.
      /// </summary>
      private void InitializeComponent ()
      {
        // The resource manager for this type supplies the SVG images of the two buttons.
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BriveVan.Fiscal.Entrada_Documentos.uscEntrada_Documentos_Cabecalho));
        this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
        this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
        this.simpleButton_Editar = new DevExpress.XtraEditors.SimpleButton();
        this.simpleButton_Detalhes = new DevExpress.XtraEditors.SimpleButton();
        this.caltarixFiltro_Filial_searchLookUpEdit = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Filial_searchLookUpEdit();
        this.comboBoxEdit_Modelo = new DevExpress.XtraEditors.ComboBoxEdit();
        this.textEdit_Serie = new DevExpress.XtraEditors.TextEdit();
        this.textEdit_Numero = new DevExpress.XtraEditors.TextEdit();
        this.dateEdit_Emissao = new DevExpress.XtraEditors.DateEdit();
        this.dateEdit_Entrada = new DevExpress.XtraEditors.DateEdit();
        this.timeEdit_Entrada = new DevExpress.XtraEditors.TimeEdit();
        this.textEdit_ID_Arquivo = new DevExpress.XtraEditors.TextEdit();
        this.comboBoxEdit_Tipo = new DevExpress.XtraEditors.ComboBoxEdit();
        this.caltarixFiltro_Fornecedor_Persistencia_Single = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Fornecedor_Persistencia_Single();
        this.caltarixFiltro_Cliente_Persistencia_Single = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Cliente_Persistencia_Single();
        this.caltarixFiltro_Almoxarifado_searchLookUpEdit = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Almoxarifado_searchLookUpEdit();
        this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
        this.layoutControlItem_Tipo = new DevExpress.XtraLayout.LayoutControlItem();
        this.layoutControlItem_Fornecedor = new DevExpress.XtraLayout.LayoutControlItem();
        this.layoutControlItem_Cliente = new DevExpress.XtraLayout.LayoutControlItem();
        this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
        this.emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem();
        this.layoutControlItem_Entrada = new DevExpress.XtraLayout.LayoutControlItem();
        this.layoutControlItem_Entrada_Hora = new DevExpress.XtraLayout.LayoutControlItem();
        this.layoutControlItem_Emissao = new DevExpress.XtraLayout.LayoutControlItem();
        this.emptySpaceItem7 = new DevExpress.XtraLayout.EmptySpaceItem();
        this.emptySpaceItem8 = new DevExpress.XtraLayout.EmptySpaceItem();
        this.layoutControlItem_Modelo = new DevExpress.XtraLayout.LayoutControlItem();
        this.layoutControlItem_Almoxarifado = new DevExpress.XtraLayout.LayoutControlItem();
        this.layoutControlItem_ID_Arquivo = new DevExpress.XtraLayout.LayoutControlItem();
        this.layoutControlItem_Serie = new DevExpress.XtraLayout.LayoutControlItem();
        this.emptySpaceItem9 = new DevExpress.XtraLayout.EmptySpaceItem();
        this.layoutControlItem_Numero = new DevExpress.XtraLayout.LayoutControlItem();
        this.emptySpaceItem10 = new DevExpress.XtraLayout.EmptySpaceItem();
        this.emptySpaceItem6 = new DevExpress.XtraLayout.EmptySpaceItem();
        this.emptySpaceItem11 = new DevExpress.XtraLayout.EmptySpaceItem();
        this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
        this.emptySpaceItem12 = new DevExpress.XtraLayout.EmptySpaceItem();
        this.layoutControlItem_Filial = new DevExpress.XtraLayout.LayoutControlItem();
        this.layoutControlItem_Edicao = new DevExpress.XtraLayout.LayoutControlItem();
        ((System.ComponentModel.ISupportInitialize ) (this.layoutControl1)).BeginInit();
        // BeginInit and SuspendLayout pause initialization and layout while properties are set.
        // The matching EndInit and ResumeLayout calls at the end have to stay paired with these.
        this.layoutControl1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize ) (this.panelControl1)).BeginInit();
        this.panelControl1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize ) (this.comboBoxEdit_Modelo.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize ) (this.textEdit_Serie.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize ) (this.textEdit_Numero.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize ) (this.dateEdit_Emissao.Properties.CalendarTimeProperties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize ) (this.dateEdit_Emissao.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize ) (this.dateEdit_Entrada.Properties.CalendarTimeProperties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize ) (this.dateEdit_Entrada.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize ) (this.timeEdit_Entrada.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize ) (this.textEdit_ID_Arquivo.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize ) (this.comboBoxEdit_Tipo.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize ) (this.Root)).BeginInit();
        ((System.ComponentModel.ISupportInitialize ) (this.layoutControlItem_Tipo)).BeginInit();
        ((System.ComponentModel.ISupportInitialize ) (this.layoutControlItem_Fornecedor)).BeginInit();
        ((System.ComponentModel.ISupportInitialize ) (this.layoutControlItem_Cliente)).BeginInit();
        ((System.ComponentModel.ISupportInitialize ) (this.emptySpaceItem1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize ) (this.emptySpaceItem4)).BeginInit();
        ((System.ComponentModel.ISupportInitialize ) (this.layoutControlItem_Entrada)).BeginInit();
        ((System.ComponentModel.ISupportInitialize ) (this.layoutControlItem_Entrada_Hora)).BeginInit();
        ((System.ComponentModel.ISupportInitialize ) (this.layoutControlItem_Emissao)).BeginInit();
        ((System.ComponentModel.ISupportInitialize ) (this.emptySpaceItem7)).BeginInit();
        ((System.ComponentModel.ISupportInitialize ) (this.emptySpaceItem8)).BeginInit();
        ((System.ComponentModel.ISupportInitialize ) (this.layoutControlItem_Modelo)).BeginInit();
        ((System.ComponentModel.ISupportInitialize ) (this.layoutControlItem_Almoxarifado)).BeginInit();
        ((System.ComponentModel.ISupportInitialize ) (this.layoutControlItem_ID_Arquivo)).BeginInit();
        ((System.ComponentModel.ISupportInitialize ) (this.layoutControlItem_Serie)).BeginInit();
        ((System.ComponentModel.ISupportInitialize ) (this.emptySpaceItem9)).BeginInit();
        ((System.ComponentModel.ISupportInitialize ) (this.layoutControlItem_Numero)).BeginInit();
        ((System.ComponentModel.ISupportInitialize ) (this.emptySpaceItem10)).BeginInit();
        ((System.ComponentModel.ISupportInitialize ) (this.emptySpaceItem6)).BeginInit();
        ((System.ComponentModel.ISupportInitialize ) (this.emptySpaceItem11)).BeginInit();
        ((System.ComponentModel.ISupportInitialize ) (this.layoutControlItem1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize ) (this.emptySpaceItem12)).BeginInit();
        ((System.ComponentModel.ISupportInitialize ) (this.layoutControlItem_Filial)).BeginInit();
        ((System.ComponentModel.ISupportInitialize ) (this.layoutControlItem_Edicao)).BeginInit();
        this.SuspendLayout();
        // 
        // layoutControl1
        // 
        this.layoutControl1.Controls.Add(this.panelControl1);
        // Every editor is a direct child of the layout control except simpleButton_Editar, which
        // sits inside panelControl1.
        this.layoutControl1.Controls.Add(this.simpleButton_Detalhes);
        this.layoutControl1.Controls.Add(this.caltarixFiltro_Filial_searchLookUpEdit);
        this.layoutControl1.Controls.Add(this.comboBoxEdit_Modelo);
        this.layoutControl1.Controls.Add(this.textEdit_Serie);
        this.layoutControl1.Controls.Add(this.textEdit_Numero);
        this.layoutControl1.Controls.Add(this.dateEdit_Emissao);
        this.layoutControl1.Controls.Add(this.dateEdit_Entrada);
        this.layoutControl1.Controls.Add(this.timeEdit_Entrada);
        this.layoutControl1.Controls.Add(this.textEdit_ID_Arquivo);
        this.layoutControl1.Controls.Add(this.comboBoxEdit_Tipo);
        this.layoutControl1.Controls.Add(this.caltarixFiltro_Fornecedor_Persistencia_Single);
        this.layoutControl1.Controls.Add(this.caltarixFiltro_Cliente_Persistencia_Single);
        this.layoutControl1.Controls.Add(this.caltarixFiltro_Almoxarifado_searchLookUpEdit);
        // Fill docking lets the 1200 by 307 layout stretch with its host.
        this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
        this.layoutControl1.Location = new System.Drawing.Point(0, 0);
        this.layoutControl1.Name = "layoutControl1";
        // This rectangle only positions the layout customization form at design time.
        this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(640, 441, 650, 400);
        this.layoutControl1.Root = this.Root;
        this.layoutControl1.Size = new System.Drawing.Size(1200, 307);
        this.layoutControl1.TabIndex = 0;
        this.layoutControl1.Text = "layoutControl1";
        // 
        // panelControl1
        // 
        this.panelControl1.Controls.Add(this.simpleButton_Editar);
        // The panel is the control of layoutControlItem_Edicao, so hiding that item in
        // Exibir_Editar hides the panel and its button together.
        this.panelControl1.Location = new System.Drawing.Point(983, 54);
        this.panelControl1.Name = "panelControl1";
        this.panelControl1.Size = new System.Drawing.Size(159, 52);
        this.panelControl1.TabIndex = 17;
        // 
        // simpleButton_Editar
        // 
        this.simpleButton_Editar.Dock = System.Windows.Forms.DockStyle.Fill;
        // The button fills its panel, with a 20 by 20 SVG image to the left of the caption.
        this.simpleButton_Editar.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
        this.simpleButton_Editar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage )(resources.GetObject("simpleButton_Editar.ImageOptions.SvgImage")));
        this.simpleButton_Editar.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
        this.simpleButton_Editar.Location = new System.Drawing.Point(2, 2);
        this.simpleButton_Editar.Name = "simpleButton_Editar";
        this.simpleButton_Editar.Size = new System.Drawing.Size(155, 48);
        this.simpleButton_Editar.TabIndex = 0;
        this.simpleButton_Editar.Text = "Abrir para Edição";
        // 
        // simpleButton_Detalhes
        // 
        this.simpleButton_Detalhes.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
        this.simpleButton_Detalhes.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage )(resources.GetObject("simpleButton_Detalhes.ImageOptions.SvgImage")));
        this.simpleButton_Detalhes.ImageOptions.SvgImageSize = new System.Drawing.Size(24, 24);
        this.simpleButton_Detalhes.Location = new System.Drawing.Point(685, 26);
        this.simpleButton_Detalhes.Name = "simpleButton_Detalhes";
        this.simpleButton_Detalhes.Size = new System.Drawing.Size(91, 38);
        this.simpleButton_Detalhes.StyleController = this.layoutControl1;
        this.simpleButton_Detalhes.TabIndex = 16;
        this.simpleButton_Detalhes.Text = "Detalhar";
        // 
        // caltarixFiltro_Filial_searchLookUpEdit
        // 
        this.caltarixFiltro_Filial_searchLookUpEdit.Location = new System.Drawing.Point(31, 2);
        this.caltarixFiltro_Filial_searchLookUpEdit.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
        this.caltarixFiltro_Filial_searchLookUpEdit.Name = "caltarixFiltro_Filial_searchLookUpEdit";
        this.caltarixFiltro_Filial_searchLookUpEdit.Size = new System.Drawing.Size(445, 20);
        this.caltarixFiltro_Filial_searchLookUpEdit.TabIndex = 4;
        // 
        // comboBoxEdit_Modelo
        // 
        this.comboBoxEdit_Modelo.Location = new System.Drawing.Point(2, 86);
        this.comboBoxEdit_Modelo.Name = "comboBoxEdit_Modelo";
        // The model and type combos get a standard dropdown button, and Inicializar_Componentes
        // turns off typing in both, so only listed items can be chosen.
        this.comboBoxEdit_Modelo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.comboBoxEdit_Modelo.Size = new System.Drawing.Size(166, 20);
        this.comboBoxEdit_Modelo.StyleController = this.layoutControl1;
        this.comboBoxEdit_Modelo.TabIndex = 5;
        // 
        // textEdit_Serie
        // 
        this.textEdit_Serie.Location = new System.Drawing.Point(1033, 2);
        this.textEdit_Serie.Name = "textEdit_Serie";
        this.textEdit_Serie.Properties.Appearance.Options.UseTextOptions = true;
        this.textEdit_Serie.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.textEdit_Serie.Size = new System.Drawing.Size(55, 20);
        this.textEdit_Serie.StyleController = this.layoutControl1;
        this.textEdit_Serie.TabIndex = 6;
        // 
        // textEdit_Numero
        // 
        this.textEdit_Numero.Location = new System.Drawing.Point(1033, 26);
        this.textEdit_Numero.Name = "textEdit_Numero";
        this.textEdit_Numero.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10.25F, System.Drawing.FontStyle.Bold);
        this.textEdit_Numero.Properties.Appearance.Options.UseFont = true;
        this.textEdit_Numero.Properties.Appearance.Options.UseTextOptions = true;
        this.textEdit_Numero.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.textEdit_Numero.Size = new System.Drawing.Size(109, 24);
        this.textEdit_Numero.StyleController = this.layoutControl1;
        this.textEdit_Numero.TabIndex = 7;
        // 
        // dateEdit_Emissao
        // 
        this.dateEdit_Emissao.EditValue = null;
        // Both date editors and the time editor start with a null EditValue, which the code reads
        // as DateTime.MinValue.
        this.dateEdit_Emissao.Location = new System.Drawing.Point(880, 50);
        this.dateEdit_Emissao.Name = "dateEdit_Emissao";
        this.dateEdit_Emissao.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.dateEdit_Emissao.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.dateEdit_Emissao.Size = new System.Drawing.Size(89, 20);
        this.dateEdit_Emissao.StyleController = this.layoutControl1;
        this.dateEdit_Emissao.TabIndex = 8;
        // 
        // dateEdit_Entrada
        // 
        this.dateEdit_Entrada.EditValue = null;
        this.dateEdit_Entrada.Location = new System.Drawing.Point(880, 2);
        this.dateEdit_Entrada.Name = "dateEdit_Entrada";
        this.dateEdit_Entrada.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.dateEdit_Entrada.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.dateEdit_Entrada.Size = new System.Drawing.Size(89, 20);
        this.dateEdit_Entrada.StyleController = this.layoutControl1;
        this.dateEdit_Entrada.TabIndex = 9;
        // 
        // timeEdit_Entrada
        // 
        this.timeEdit_Entrada.EditValue = null;
        this.timeEdit_Entrada.Location = new System.Drawing.Point(880, 26);
        this.timeEdit_Entrada.Name = "timeEdit_Entrada";
        this.timeEdit_Entrada.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.timeEdit_Entrada.Size = new System.Drawing.Size(89, 20);
        this.timeEdit_Entrada.StyleController = this.layoutControl1;
        this.timeEdit_Entrada.TabIndex = 10;
        // 
        // textEdit_ID_Arquivo
        // 
        this.textEdit_ID_Arquivo.Location = new System.Drawing.Point(502, 86);
        this.textEdit_ID_Arquivo.Name = "textEdit_ID_Arquivo";
        this.textEdit_ID_Arquivo.Size = new System.Drawing.Size(123, 20);
        this.textEdit_ID_Arquivo.StyleController = this.layoutControl1;
        this.textEdit_ID_Arquivo.TabIndex = 11;
        // 
        // comboBoxEdit_Tipo
        // 
        this.comboBoxEdit_Tipo.Location = new System.Drawing.Point(2, 44);
        this.comboBoxEdit_Tipo.Name = "comboBoxEdit_Tipo";
        this.comboBoxEdit_Tipo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.comboBoxEdit_Tipo.Size = new System.Drawing.Size(96, 20);
        this.comboBoxEdit_Tipo.StyleController = this.layoutControl1;
        this.comboBoxEdit_Tipo.TabIndex = 12;
        // 
        // caltarixFiltro_Fornecedor_Persistencia_Single
        // 
        this.caltarixFiltro_Fornecedor_Persistencia_Single.CALTARIX_Fornecedor = null;
        // The supplier and customer filters sit side by side in the same row. Ajustar_Tipo hides
        // one of their layout items, so only one is shown at a time.
        this.caltarixFiltro_Fornecedor_Persistencia_Single.Location = new System.Drawing.Point(102, 44);
        this.caltarixFiltro_Fornecedor_Persistencia_Single.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
        this.caltarixFiltro_Fornecedor_Persistencia_Single.Name = "caltarixFiltro_Fornecedor_Persistencia_Single";
        this.caltarixFiltro_Fornecedor_Persistencia_Single.Size = new System.Drawing.Size(278, 20);
        this.caltarixFiltro_Fornecedor_Persistencia_Single.TabIndex = 13;
        // 
        // caltarixFiltro_Cliente_Persistencia_Single
        // 
        this.caltarixFiltro_Cliente_Persistencia_Single.CALTARIX_Cliente = null;
        this.caltarixFiltro_Cliente_Persistencia_Single.Location = new System.Drawing.Point(384, 44);
        this.caltarixFiltro_Cliente_Persistencia_Single.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
        this.caltarixFiltro_Cliente_Persistencia_Single.Name = "caltarixFiltro_Cliente_Persistencia_Single";
        this.caltarixFiltro_Cliente_Persistencia_Single.Size = new System.Drawing.Size(297, 20);
        this.caltarixFiltro_Cliente_Persistencia_Single.TabIndex = 14;
        // 
        // caltarixFiltro_Almoxarifado_searchLookUpEdit
        // 
        this.caltarixFiltro_Almoxarifado_searchLookUpEdit.CALTARIX_Permitir_Opcao_Todos = true;
        // The warehouse filter starts editable. Bloquear and Fixar_Almoxarifado_Pedido change this
        // at run time.
        this.caltarixFiltro_Almoxarifado_searchLookUpEdit.CALTARIX_ReadOnly = false;
        this.caltarixFiltro_Almoxarifado_searchLookUpEdit.Location = new System.Drawing.Point(172, 86);
        this.caltarixFiltro_Almoxarifado_searchLookUpEdit.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
        this.caltarixFiltro_Almoxarifado_searchLookUpEdit.Name = "caltarixFiltro_Almoxarifado_searchLookUpEdit";
        this.caltarixFiltro_Almoxarifado_searchLookUpEdit.Size = new System.Drawing.Size(326, 20);
        this.caltarixFiltro_Almoxarifado_searchLookUpEdit.TabIndex = 15;
        // 
        // Root
        // 
        this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
        // Root draws no borders or caption and has zero padding, so the items reach the edges of
        // the control.
        this.Root.GroupBordersVisible = false;
        // Lists all twenty-three layout items, both editor items and empty spaces, that make up
        // the grid below.
        this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Tipo,
            this.layoutControlItem_Fornecedor,
            this.layoutControlItem_Cliente,
            this.emptySpaceItem1,
            this.emptySpaceItem4,
            this.layoutControlItem_Entrada,
            this.layoutControlItem_Entrada_Hora,
            this.layoutControlItem_Emissao,
            this.emptySpaceItem7,
            this.emptySpaceItem8,
            this.layoutControlItem_Modelo,
            this.layoutControlItem_Almoxarifado,
            this.layoutControlItem_ID_Arquivo,
            this.layoutControlItem_Serie,
            this.emptySpaceItem9,
            this.layoutControlItem_Numero,
            this.emptySpaceItem10,
            this.emptySpaceItem6,
            this.emptySpaceItem11,
            this.layoutControlItem1,
            this.emptySpaceItem12,
            this.layoutControlItem_Filial,
            this.layoutControlItem_Edicao});
        this.Root.Name = "Root";
        this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
        this.Root.Size = new System.Drawing.Size(1200, 307);
        this.Root.TextVisible = false;
        //
        // layoutControlItem_Tipo
        //
        this.layoutControlItem_Tipo.Control = this.comboBoxEdit_Tipo;
        // The type row starts at y 24, under the branch row, with the type combo at x 0, supplier
        // at x 100 and customer at x 382. Each caption sits above its editor.
        this.layoutControlItem_Tipo.Location = new System.Drawing.Point(0, 24);
        // Equal MinSize and MaxSize with Custom constraints fix the type combo item at 100 by 42.
        this.layoutControlItem_Tipo.MaxSize = new System.Drawing.Size(100, 42);
        this.layoutControlItem_Tipo.MinSize = new System.Drawing.Size(100, 42);
        this.layoutControlItem_Tipo.Name = "layoutControlItem_Tipo";
        this.layoutControlItem_Tipo.Size = new System.Drawing.Size(100, 42);
        this.layoutControlItem_Tipo.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
        this.layoutControlItem_Tipo.Text = "Emitente:";
        this.layoutControlItem_Tipo.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
        this.layoutControlItem_Tipo.TextLocation = DevExpress.Utils.Locations.Top;
        this.layoutControlItem_Tipo.TextSize = new System.Drawing.Size(46, 13);
        this.layoutControlItem_Tipo.TextToControlDistance = 5;
        //
        // layoutControlItem_Fornecedor
        //
        this.layoutControlItem_Fornecedor.Control = this.caltarixFiltro_Fornecedor_Persistencia_Single;
        this.layoutControlItem_Fornecedor.Location = new System.Drawing.Point(100, 24);
        // A MaxSize width of 0 leaves the width unbounded, so the supplier and customer items can
        // stretch while their height stays at 42.
        this.layoutControlItem_Fornecedor.MaxSize = new System.Drawing.Size(0, 42);
        this.layoutControlItem_Fornecedor.MinSize = new System.Drawing.Size(104, 42);
        this.layoutControlItem_Fornecedor.Name = "layoutControlItem_Fornecedor";
        this.layoutControlItem_Fornecedor.Size = new System.Drawing.Size(282, 42);
        this.layoutControlItem_Fornecedor.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
        this.layoutControlItem_Fornecedor.Text = "Fornecedor:";
        this.layoutControlItem_Fornecedor.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
        this.layoutControlItem_Fornecedor.TextLocation = DevExpress.Utils.Locations.Top;
        this.layoutControlItem_Fornecedor.TextSize = new System.Drawing.Size(59, 13);
        this.layoutControlItem_Fornecedor.TextToControlDistance = 5;
        //
        // layoutControlItem_Cliente
        //
        this.layoutControlItem_Cliente.Control = this.caltarixFiltro_Cliente_Persistencia_Single;
        this.layoutControlItem_Cliente.Location = new System.Drawing.Point(382, 24);
        this.layoutControlItem_Cliente.MaxSize = new System.Drawing.Size(0, 42);
        this.layoutControlItem_Cliente.MinSize = new System.Drawing.Size(104, 42);
        this.layoutControlItem_Cliente.Name = "layoutControlItem_Cliente";
        this.layoutControlItem_Cliente.Size = new System.Drawing.Size(301, 42);
        this.layoutControlItem_Cliente.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
        this.layoutControlItem_Cliente.Text = "Cliente:";
        this.layoutControlItem_Cliente.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
        this.layoutControlItem_Cliente.TextLocation = DevExpress.Utils.Locations.Top;
        this.layoutControlItem_Cliente.TextSize = new System.Drawing.Size(37, 13);
        this.layoutControlItem_Cliente.TextToControlDistance = 5;
        //
        // emptySpaceItem1
        //
        this.emptySpaceItem1.Location = new System.Drawing.Point(788, 72);
        this.emptySpaceItem1.Name = "emptySpaceItem1";
        this.emptySpaceItem1.Size = new System.Drawing.Size(183, 235);
        //
        // emptySpaceItem4
        //
        this.emptySpaceItem4.Location = new System.Drawing.Point(778, 24);
        // A fixed 10-pixel column at x 778 that separates the left block from the date column
        // starting at x 788.
        this.emptySpaceItem4.MaxSize = new System.Drawing.Size(10, 0);
        this.emptySpaceItem4.MinSize = new System.Drawing.Size(10, 10);
        this.emptySpaceItem4.Name = "emptySpaceItem4";
        this.emptySpaceItem4.Size = new System.Drawing.Size(10, 283);
        this.emptySpaceItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
        //
        // layoutControlItem_Entrada
        //
        this.layoutControlItem_Entrada.Control = this.dateEdit_Entrada;
        // The date column holds entry date, entry time and issue date at y 0, 24 and 48. Each item
        // is 183 wide, with a left caption of fixed width 85, so the three editors line up.
        this.layoutControlItem_Entrada.Location = new System.Drawing.Point(788, 0);
        this.layoutControlItem_Entrada.MaxSize = new System.Drawing.Size(183, 0);
        this.layoutControlItem_Entrada.MinSize = new System.Drawing.Size(183, 24);
        this.layoutControlItem_Entrada.Name = "layoutControlItem_Entrada";
        this.layoutControlItem_Entrada.Size = new System.Drawing.Size(183, 24);
        this.layoutControlItem_Entrada.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
        this.layoutControlItem_Entrada.Text = "Data da Entrada:";
        this.layoutControlItem_Entrada.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
        this.layoutControlItem_Entrada.TextLocation = DevExpress.Utils.Locations.Left;
        this.layoutControlItem_Entrada.TextSize = new System.Drawing.Size(85, 20);
        this.layoutControlItem_Entrada.TextToControlDistance = 5;
        //
        // layoutControlItem_Entrada_Hora
        //
        this.layoutControlItem_Entrada_Hora.Control = this.timeEdit_Entrada;
        this.layoutControlItem_Entrada_Hora.Location = new System.Drawing.Point(788, 24);
        this.layoutControlItem_Entrada_Hora.Name = "layoutControlItem_Entrada_Hora";
        this.layoutControlItem_Entrada_Hora.Size = new System.Drawing.Size(183, 24);
        this.layoutControlItem_Entrada_Hora.Text = "Hora da Entrada:";
        this.layoutControlItem_Entrada_Hora.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
        this.layoutControlItem_Entrada_Hora.TextLocation = DevExpress.Utils.Locations.Left;
        this.layoutControlItem_Entrada_Hora.TextSize = new System.Drawing.Size(85, 20);
        this.layoutControlItem_Entrada_Hora.TextToControlDistance = 5;
        //
        // layoutControlItem_Emissao
        //
        this.layoutControlItem_Emissao.Control = this.dateEdit_Emissao;
        this.layoutControlItem_Emissao.Location = new System.Drawing.Point(788, 48);
        this.layoutControlItem_Emissao.Name = "layoutControlItem_Emissao";
        this.layoutControlItem_Emissao.Size = new System.Drawing.Size(183, 24);
        this.layoutControlItem_Emissao.Text = "Data da Emissão:";
        this.layoutControlItem_Emissao.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
        this.layoutControlItem_Emissao.TextLocation = DevExpress.Utils.Locations.Left;
        this.layoutControlItem_Emissao.TextSize = new System.Drawing.Size(85, 20);
        this.layoutControlItem_Emissao.TextToControlDistance = 5;
        //
        // emptySpaceItem7
        //
        this.emptySpaceItem7.Location = new System.Drawing.Point(627, 66);
        this.emptySpaceItem7.Name = "emptySpaceItem7";
        this.emptySpaceItem7.Size = new System.Drawing.Size(151, 42);
        //
        // emptySpaceItem8
        //
        this.emptySpaceItem8.Location = new System.Drawing.Point(0, 108);
        this.emptySpaceItem8.Name = "emptySpaceItem8";
        this.emptySpaceItem8.Size = new System.Drawing.Size(778, 199);
        //
        // layoutControlItem_Modelo
        //
        this.layoutControlItem_Modelo.Control = this.comboBoxEdit_Modelo;
        // The third row, at y 66, holds model (x 0, width 170), warehouse (x 170, width 330) and
        // archive ID (x 500, width 127), followed by empty space up to x 778.
        this.layoutControlItem_Modelo.Location = new System.Drawing.Point(0, 66);
        this.layoutControlItem_Modelo.MaxSize = new System.Drawing.Size(170, 42);
        this.layoutControlItem_Modelo.MinSize = new System.Drawing.Size(170, 42);
        this.layoutControlItem_Modelo.Name = "layoutControlItem_Modelo";
        this.layoutControlItem_Modelo.Size = new System.Drawing.Size(170, 42);
        this.layoutControlItem_Modelo.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
        this.layoutControlItem_Modelo.Text = "Modelo:";
        this.layoutControlItem_Modelo.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
        this.layoutControlItem_Modelo.TextLocation = DevExpress.Utils.Locations.Top;
        this.layoutControlItem_Modelo.TextSize = new System.Drawing.Size(38, 13);
        this.layoutControlItem_Modelo.TextToControlDistance = 5;
        //
        // layoutControlItem_Almoxarifado
        //
        this.layoutControlItem_Almoxarifado.Control = this.caltarixFiltro_Almoxarifado_searchLookUpEdit;
        this.layoutControlItem_Almoxarifado.Location = new System.Drawing.Point(170, 66);
        this.layoutControlItem_Almoxarifado.Name = "layoutControlItem_Almoxarifado";
        this.layoutControlItem_Almoxarifado.Size = new System.Drawing.Size(330, 42);
        this.layoutControlItem_Almoxarifado.Text = "Almoxarifado:";
        this.layoutControlItem_Almoxarifado.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
        this.layoutControlItem_Almoxarifado.TextLocation = DevExpress.Utils.Locations.Top;
        this.layoutControlItem_Almoxarifado.TextSize = new System.Drawing.Size(67, 13);
        this.layoutControlItem_Almoxarifado.TextToControlDistance = 5;
        //
        // layoutControlItem_ID_Arquivo
        //
        this.layoutControlItem_ID_Arquivo.Control = this.textEdit_ID_Arquivo;
        this.layoutControlItem_ID_Arquivo.Location = new System.Drawing.Point(500, 66);
        this.layoutControlItem_ID_Arquivo.MaxSize = new System.Drawing.Size(127, 42);
        this.layoutControlItem_ID_Arquivo.MinSize = new System.Drawing.Size(127, 42);
        this.layoutControlItem_ID_Arquivo.Name = "layoutControlItem_ID_Arquivo";
        this.layoutControlItem_ID_Arquivo.Size = new System.Drawing.Size(127, 42);
        this.layoutControlItem_ID_Arquivo.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
        this.layoutControlItem_ID_Arquivo.Text = "ID de Arquivamento:";
        this.layoutControlItem_ID_Arquivo.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
        this.layoutControlItem_ID_Arquivo.TextLocation = DevExpress.Utils.Locations.Top;
        this.layoutControlItem_ID_Arquivo.TextSize = new System.Drawing.Size(100, 13);
        this.layoutControlItem_ID_Arquivo.TextToControlDistance = 5;
        //
        // layoutControlItem_Serie
        //
        this.layoutControlItem_Serie.Control = this.textEdit_Serie;
        // Series and number sit in the rightmost column at x 981, after the 10-pixel spacer at x
        // 971, and the Edit panel slot follows them at y 52.
        this.layoutControlItem_Serie.Location = new System.Drawing.Point(981, 0);
        this.layoutControlItem_Serie.Name = "layoutControlItem_Serie";
        this.layoutControlItem_Serie.Size = new System.Drawing.Size(109, 24);
        this.layoutControlItem_Serie.Text = "Série:";
        this.layoutControlItem_Serie.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
        this.layoutControlItem_Serie.TextLocation = DevExpress.Utils.Locations.Left;
        this.layoutControlItem_Serie.TextSize = new System.Drawing.Size(45, 20);
        this.layoutControlItem_Serie.TextToControlDistance = 5;
        //
        // emptySpaceItem9
        //
        this.emptySpaceItem9.Location = new System.Drawing.Point(1144, 0);
        this.emptySpaceItem9.Name = "emptySpaceItem9";
        this.emptySpaceItem9.Size = new System.Drawing.Size(56, 307);
        //
        // layoutControlItem_Numero
        //
        this.layoutControlItem_Numero.Control = this.textEdit_Numero;
        // The number item is 28 high instead of 24, which fits its 24-pixel editor and larger bold
        // font.
        this.layoutControlItem_Numero.Location = new System.Drawing.Point(981, 24);
        this.layoutControlItem_Numero.MaxSize = new System.Drawing.Size(163, 28);
        this.layoutControlItem_Numero.MinSize = new System.Drawing.Size(163, 28);
        this.layoutControlItem_Numero.Name = "layoutControlItem_Numero";
        this.layoutControlItem_Numero.Size = new System.Drawing.Size(163, 28);
        this.layoutControlItem_Numero.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
        this.layoutControlItem_Numero.Text = "Número:";
        this.layoutControlItem_Numero.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
        this.layoutControlItem_Numero.TextLocation = DevExpress.Utils.Locations.Left;
        this.layoutControlItem_Numero.TextSize = new System.Drawing.Size(45, 20);
        this.layoutControlItem_Numero.TextToControlDistance = 5;
        //
        // emptySpaceItem10
        //
        this.emptySpaceItem10.Location = new System.Drawing.Point(971, 0);
        this.emptySpaceItem10.MaxSize = new System.Drawing.Size(10, 0);
        this.emptySpaceItem10.MinSize = new System.Drawing.Size(10, 10);
        this.emptySpaceItem10.Name = "emptySpaceItem10";
        this.emptySpaceItem10.Size = new System.Drawing.Size(10, 307);
        this.emptySpaceItem10.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
        //
        // emptySpaceItem6
        //
        this.emptySpaceItem6.Location = new System.Drawing.Point(981, 108);
        this.emptySpaceItem6.Name = "emptySpaceItem6";
        this.emptySpaceItem6.Size = new System.Drawing.Size(163, 199);
        //
        // emptySpaceItem11
        //
        this.emptySpaceItem11.Location = new System.Drawing.Point(1090, 0);
        this.emptySpaceItem11.Name = "emptySpaceItem11";
        this.emptySpaceItem11.Size = new System.Drawing.Size(54, 24);
        //
        // layoutControlItem1
        //
        this.layoutControlItem1.Control = this.simpleButton_Detalhes;
        // The Detalhar button item sits in the type row at x 683, with no caption, between the
        // customer item and the spacer column.
        this.layoutControlItem1.Location = new System.Drawing.Point(683, 24);
        this.layoutControlItem1.MaxSize = new System.Drawing.Size(95, 0);
        this.layoutControlItem1.MinSize = new System.Drawing.Size(95, 1);
        this.layoutControlItem1.Name = "layoutControlItem1";
        this.layoutControlItem1.Size = new System.Drawing.Size(95, 42);
        this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
        this.layoutControlItem1.TextVisible = false;
        //
        // emptySpaceItem12
        //
        this.emptySpaceItem12.Location = new System.Drawing.Point(478, 0);
        this.emptySpaceItem12.Name = "emptySpaceItem12";
        this.emptySpaceItem12.Size = new System.Drawing.Size(310, 24);
        //
        // layoutControlItem_Filial
        //
        this.layoutControlItem_Filial.Control = this.caltarixFiltro_Filial_searchLookUpEdit;
        // The branch item takes the top of the left block at a fixed 478 by 24, with its caption
        // to the left. An empty space fills the rest of that row up to the date column.
        this.layoutControlItem_Filial.Location = new System.Drawing.Point(0, 0);
        this.layoutControlItem_Filial.MaxSize = new System.Drawing.Size(478, 24);
        this.layoutControlItem_Filial.MinSize = new System.Drawing.Size(478, 24);
        this.layoutControlItem_Filial.Name = "layoutControlItem_Filial";
        this.layoutControlItem_Filial.Size = new System.Drawing.Size(478, 24);
        this.layoutControlItem_Filial.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
        this.layoutControlItem_Filial.Text = "Filial:";
        this.layoutControlItem_Filial.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
        this.layoutControlItem_Filial.TextLocation = DevExpress.Utils.Locations.Left;
        this.layoutControlItem_Filial.TextSize = new System.Drawing.Size(24, 13);
        this.layoutControlItem_Filial.TextToControlDistance = 5;
        // 
        // layoutControlItem_Edicao
        // 
        this.layoutControlItem_Edicao.Control = this.panelControl1;
        // A fixed 163 by 56 slot under the number, whose Visibility Exibir_Editar toggles.
        this.layoutControlItem_Edicao.Location = new System.Drawing.Point(981, 52);
        this.layoutControlItem_Edicao.MaxSize = new System.Drawing.Size(163, 56);
        this.layoutControlItem_Edicao.MinSize = new System.Drawing.Size(163, 56);
        this.layoutControlItem_Edicao.Name = "layoutControlItem_Edicao";
        this.layoutControlItem_Edicao.Size = new System.Drawing.Size(163, 56);
        this.layoutControlItem_Edicao.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
        this.layoutControlItem_Edicao.TextVisible = false;
        // 
        // uscEntrada_Documentos_Cabecalho
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        // Font-based scaling, with 6 by 13 base dimensions, adjusts the layout to other system
        // font sizes.
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.layoutControl1);
        this.Name = "uscEntrada_Documentos_Cabecalho";
        this.Size = new System.Drawing.Size(1200, 307);
        ((System.ComponentModel.ISupportInitialize ) (this.layoutControl1)).EndInit();
        this.layoutControl1.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize ) (this.panelControl1)).EndInit();
        this.panelControl1.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize ) (this.comboBoxEdit_Modelo.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize ) (this.textEdit_Serie.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize ) (this.textEdit_Numero.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize ) (this.dateEdit_Emissao.Properties.CalendarTimeProperties)).EndInit();
        ((System.ComponentModel.ISupportInitialize ) (this.dateEdit_Emissao.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize ) (this.dateEdit_Entrada.Properties.CalendarTimeProperties)).EndInit();
        ((System.ComponentModel.ISupportInitialize ) (this.dateEdit_Entrada.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize ) (this.timeEdit_Entrada.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize ) (this.textEdit_ID_Arquivo.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize ) (this.comboBoxEdit_Tipo.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize ) (this.Root)).EndInit();
        ((System.ComponentModel.ISupportInitialize ) (this.layoutControlItem_Tipo)).EndInit();
        ((System.ComponentModel.ISupportInitialize ) (this.layoutControlItem_Fornecedor)).EndInit();
        ((System.ComponentModel.ISupportInitialize ) (this.layoutControlItem_Cliente)).EndInit();
        ((System.ComponentModel.ISupportInitialize ) (this.emptySpaceItem1)).EndInit();
        ((System.ComponentModel.ISupportInitialize ) (this.emptySpaceItem4)).EndInit();
        ((System.ComponentModel.ISupportInitialize ) (this.layoutControlItem_Entrada)).EndInit();
        ((System.ComponentModel.ISupportInitialize ) (this.layoutControlItem_Entrada_Hora)).EndInit();
        ((System.ComponentModel.ISupportInitialize ) (this.layoutControlItem_Emissao)).EndInit();
        ((System.ComponentModel.ISupportInitialize ) (this.emptySpaceItem7)).EndInit();
        ((System.ComponentModel.ISupportInitialize ) (this.emptySpaceItem8)).EndInit();
        ((System.ComponentModel.ISupportInitialize ) (this.layoutControlItem_Modelo)).EndInit();
        ((System.ComponentModel.ISupportInitialize ) (this.layoutControlItem_Almoxarifado)).EndInit();
        ((System.ComponentModel.ISupportInitialize ) (this.layoutControlItem_ID_Arquivo)).EndInit();
        ((System.ComponentModel.ISupportInitialize ) (this.layoutControlItem_Serie)).EndInit();
        ((System.ComponentModel.ISupportInitialize ) (this.emptySpaceItem9)).EndInit();
        ((System.ComponentModel.ISupportInitialize ) (this.layoutControlItem_Numero)).EndInit();
        ((System.ComponentModel.ISupportInitialize ) (this.emptySpaceItem10)).EndInit();
        ((System.ComponentModel.ISupportInitialize ) (this.emptySpaceItem6)).EndInit();
        ((System.ComponentModel.ISupportInitialize ) (this.emptySpaceItem11)).EndInit();
        ((System.ComponentModel.ISupportInitialize ) (this.layoutControlItem1)).EndInit();
        ((System.ComponentModel.ISupportInitialize ) (this.emptySpaceItem12)).EndInit();
        ((System.ComponentModel.ISupportInitialize ) (this.layoutControlItem_Filial)).EndInit();
        ((System.ComponentModel.ISupportInitialize ) (this.layoutControlItem_Edicao)).EndInit();
        // Layout resumes without an immediate pass, after all EndInit calls have run.
        this.ResumeLayout(false);

      }

      /// <summary>
      /// The code above reaches every editor through these field names, so a rename in the designer
      /// has to match the references in this class.
      /// </summary>
      private DevExpress.XtraLayout.LayoutControl layoutControl1;
      private DevExpress.XtraLayout.LayoutControlGroup Root;
      /// <summary>
      /// The branch filter is locked through its inner CALTARIX_Controle_SearchLookUpEdit, and its
      /// change event drives Sugerir_Almoxarifado.
      /// </summary>
      private BriveVan.Componentes.Filtros.CALTARIXFiltro_Filial_searchLookUpEdit caltarixFiltro_Filial_searchLookUpEdit;
      private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Modelo;
      private DevExpress.XtraEditors.TextEdit textEdit_Serie;
      private DevExpress.XtraEditors.TextEdit textEdit_Numero;
      private DevExpress.XtraEditors.DateEdit dateEdit_Emissao;
      private DevExpress.XtraEditors.DateEdit dateEdit_Entrada;
      /// <summary>
      /// Descarregar reads only the TimeOfDay of this editor's value.
      /// </summary>
      private DevExpress.XtraEditors.TimeEdit timeEdit_Entrada;
      private DevExpress.XtraEditors.TextEdit textEdit_ID_Arquivo;
      private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Tipo;
      /// <summary>
      /// Each of these two filters holds one emitter, and comboBoxEdit_Tipo decides which one
      /// Emitente_Pkey reads.
      /// </summary>
      private BriveVan.Componentes.Filtros.CALTARIXFiltro_Fornecedor_Persistencia_Single caltarixFiltro_Fornecedor_Persistencia_Single;
      private BriveVan.Componentes.Filtros.CALTARIXFiltro_Cliente_Persistencia_Single caltarixFiltro_Cliente_Persistencia_Single;
      /// <summary>
      /// Warehouse filter written by Carregar, Fixar_Almoxarifado_Pedido and Sugerir_Almoxarifado;
      /// Descarregar reads its Pkey.
      /// </summary>
      private BriveVan.Componentes.Filtros.CALTARIXFiltro_Almoxarifado_searchLookUpEdit caltarixFiltro_Almoxarifado_searchLookUpEdit;
      private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Filial;
      private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Modelo;
      private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Serie;
      private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Numero;
      private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Emissao;
      private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Entrada;
      private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Entrada_Hora;
      private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_ID_Arquivo;
      private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Tipo;
      /// <summary>
      /// Layout items whose Visibility Ajustar_Tipo toggles.
      /// </summary>
      private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Fornecedor;
      private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Cliente;
      private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Almoxarifado;
      private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
      private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
      private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem6;
      private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem7;
      private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem8;
      private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem9;
      private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem10;
      private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem11;
      private DevExpress.XtraEditors.SimpleButton simpleButton_Detalhes;
      /// <summary>
      /// Caption-less layout item that places simpleButton_Detalhes.
      /// </summary>
      private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
      private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem12;
      private DevExpress.XtraEditors.PanelControl panelControl1;
      private DevExpress.XtraEditors.SimpleButton simpleButton_Editar;
      /// <summary>
      /// Layout item that Exibir_Editar shows or hides.
      /// </summary>
      private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Edicao;
      #endregion
      #endregion
  }
}
