/*
 * A panel for the electronic data of an own fiscal note. It shows the environment, four coded
 * fields in combos, the access key, the batch, the authorization and denial protocols, the XML
 * file name and the status text. Carregar fills the combo lists once, fills the fields, keeps the
 * note and its ID, and sets which buttons are enabled. Atualizar_Objeto writes back only the combo
 * codes. The two XML buttons act on what Carregar stored: one checks and attaches an authorized
 * XML to the stored note and then raises XML_Anexado, the other exports that note's XML to a
 * folder by its ID. Both return at once if Carregar has not run.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using CALTARIX;
using BriveVan.Objetos;
using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.Util;
using BriveVan._Util.Seguranca;
using BriveVan.Negocios.DFe.Nota_Fiscal_Propria;

namespace BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria
{
    /// <summary>
    /// Identification panel of an own NF-e. Call Carregar to show a note, and Atualizar_Objeto to
    /// copy the editable codes back into it.
    /// </summary>
    public class uscNota_Fiscal_Propria_NFe_Identificacao : XtraUserControl
    {
        /// <summary>
        /// Set by Carregar_Listas once all four combo lists have loaded. After that, later Carregar
        /// calls on the same instance reuse the loaded items and open no new connection.
        /// </summary>
        private bool myListas_Carregadas;
        /// <summary>
        /// Key of the placeholder item. It stands for an empty code both when loading and when
        /// saving.
        /// </summary>
        private const string cntItem_Vazio = "-1";
        /// <summary>
        /// Caption of the placeholder item in the Tipo_Emissao, tpNFDebito and tpNFCredito lists.
        /// Finalidade is loaded with its own caption.
        /// </summary>
        private const string cntTexto_Nao_Se_Aplica = "<NÃO SE APLICA>";

        /// <summary>
        /// Note given to the last Carregar call. Anexar_XML checks the XML against it and attaches
        /// the XML to it.
        /// </summary>
        private clsNota_Fiscal_Propria myNota_Fiscal_Propria;
        /// <summary>
        /// ID of the loaded note. Salvar_XML passes it as the only item of the list given to the
        /// exporter.
        /// </summary>
        private int myFiou_ID = int.MinValue;

        /// <summary>
        /// Raised with this control as sender and empty args. A host that should reload the note
        /// after an attach subscribes here.
        /// </summary>
        public event EventHandler XML_Anexado;

        /// <summary>
        /// The click and copy wiring runs once per instance. Whether the buttons are enabled is
        /// decided later, in Carregar, and the designer starts all of them disabled.
        /// </summary>
        public uscNota_Fiscal_Propria_NFe_Identificacao()
        {
            // Must come first, because every call below uses controls that InitializeComponent
            // creates.
            InitializeComponent();

            // Botões copiar
            UtilNota_Fiscal_Propria.Ligar_Copiar(simpleButton_Copiar_Chave, textEdit_Chave_Acesso);
            UtilNota_Fiscal_Propria.Ligar_Copiar(simpleButton_Copiar_Lote, textEdit_Lote_Numero);
            UtilNota_Fiscal_Propria.Ligar_Copiar(simpleButton_Copiar_Recibo, textEdit_Lote_Recibo);
            UtilNota_Fiscal_Propria.Ligar_Copiar(simpleButton_Copiar_Protocolo, textEdit_Protocolo);
            UtilNota_Fiscal_Propria.Ligar_Copiar(simpleButton_Copiar_Situacao, memoEdit_Situacao);

            // Botões de XML
            simpleButton_Salvar_XML.Click += new EventHandler((s, e) => { this.Salvar_XML(); });
            // Both handlers ignore sender and args. Each delegates to a method that does its own
            // checks, so a click that arrives before Carregar does nothing.
            simpleButton_Anexar_XML.Click += new EventHandler((s, e) => { this.Anexar_XML(); });
        }

        #region XML

        /// <summary>
        /// Attach flow: change permission, file choice, read, check against the loaded note, an
        /// extra permission when the totals differ, user confirmation, then the attach and the host
        /// event. A failure or a "No" at any step returns without raising XML_Anexado.
        /// </summary>
        private void Anexar_XML()
        {
            // Guards against a click before Carregar has stored a note.
            if (myNota_Fiscal_Propria == null) return;

            // The permission check happens before any dialog opens, so a user without permission
            // never picks a file.
            if (!UtilNota_Fiscal_Propria.Conferir_Diretiva_Alteracao(GetType().FullName + ".Anexar_XML()")) return;

            // Declared outside the using block so the chosen path outlives the dialog.
            string sArquivo;

            // The file name is copied out before the using block disposes the dialog.
            using (XtraOpenFileDialog oDialogo = new XtraOpenFileDialog { Filter = "Arquivos XML de NF-e (*.xml)|*.xml", Title = "Selecione o XML autorizado da nota eletrônica" })
            {
                // A cancelled dialog returns before the busy state starts.
                if (oDialogo.ShowDialog() != DialogResult.OK) return;
                sArquivo = oDialogo.FileName;
            }

            Util.Trabalho.Iniciar(true);

            // Filled by Ler_XML_Autorizado. Its Total, Chave_Acesso and Protocolo are read later
            // for the warning and the confirmation text, and the same object is passed to the
            // attach.
            Nota_Fiscal_Propria_Ajustes.XML_Autorizado oXML_Infos = null;
            // Errors come back as a returned Exception rather than being thrown. Null means the
            // file was read.
            Exception errNFe = Nota_Fiscal_Propria_Ajustes.Ler_XML_Autorizado(sArquivo, out oXML_Infos);

            // Set by Conferir_XML to mark a total that differs but may still be allowed. The code
            // asks for the extra permission only when it is true.
            bool bDivergenciaAceita = false;

            // Conferir_XML runs only when the file was read without error. If reading fails, the
            // flag stays false and only the read error reaches Tratar_Retorno.
            if (errNFe == null)
                errNFe = Nota_Fiscal_Propria_Ajustes.Conferir_XML(myNota_Fiscal_Propria, oXML_Infos, out bDivergenciaAceita);

            // A single check covers both the read error and the check error. Only a false result
            // from Tratar_Retorno stops the attach.
            if (!UtilNota_Fiscal_Propria.Tratar_Retorno(errNFe)) return;

            // Differing totals do not stop the attach. They add a warning and a check of the
            // DRTV_NFP_ANEXAR_XML_DIVERGENTE permission, and the attach goes ahead only if that
            // check passes.
            if (bDivergenciaAceita)
            {
                // N2 prints two decimals in the current culture, so both totals are shown rounded
                // to cents.
                Util.Mensagem.Exibir_Aviso(string.Format("O total da NF-e no XML ({0:N2}) não bate com o total da nota ({1:N2}). Para anexar mesmo assim é preciso a liberação de um usuário autorizado.", oXML_Infos.Total, myNota_Fiscal_Propria.Total_Nota));

                // One generic access requirement is added. Validar returning false ends the attach
                // without a confirmation.
                clsRestricoes oRestricoes = new clsRestricoes();
                oRestricoes.Adicionar(clsRestricoes.eTipo_Informativo.Permissao_Acesso_Generico, "DRTV_NFP_ANEXAR_XML_DIVERGENTE");

                if (!oRestricoes.Validar("", "", GetType().FullName + ".Anexar_XML()")) return;
            }

            // Only an explicit No aborts. The text names the key and protocol taken from the XML,
            // so the user confirms what will be written.
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Anexar à nota o XML da chave " + oXML_Infos.Chave_Acesso + ", protocolo " + oXML_Infos.Protocolo + "?\n\nA nota passa a ter chave e protocolo e a tela será recarregada. O que foi digitado e não foi salvo nas abas será perdido.") == DialogResult.No) return;

            // The busy state is started again here because the confirmation dialog comes between
            // the check and the attach.
            Util.Trabalho.Iniciar(true);

            // Works on the already parsed oXML_Infos, so the file is not read a second time.
            Exception errAnexar = Nota_Fiscal_Propria_Ajustes.Anexar_XML(myNota_Fiscal_Propria, oXML_Infos);
            if (!UtilNota_Fiscal_Propria.Tratar_Retorno(errAnexar)) return;

            this.CALTARIX_Exibir_Toast("O XML da nota eletrônica foi anexado com sucesso.", 2);
            // Raised only after a successful attach. The confirmation text promises a reload, and
            // this event is the only signal the host gets.
            XML_Anexado?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Export flow: choose a folder, export the loaded note's XML there by ID, then show either
        /// the error or the last callback message.
        /// </summary>
        private void Salvar_XML()
        {
            // int.MinValue means no note has been loaded yet. Carregar replaces it with the note's
            // ID.
            if (myFiou_ID == int.MinValue) return;

            XtraFolderBrowserDialog oDialogo = new XtraFolderBrowserDialog();
            oDialogo.DialogStyle = DevExpress.Utils.CommonDialogs.FolderBrowserDialogStyle.Wide;
            oDialogo.Description = "Selecione a pasta para salvar o XML";

            // A cancelled dialog leaves before the busy state, so nothing needs to be undone.
            if (oDialogo.ShowDialog() != DialogResult.OK) return;

            string sPasta = oDialogo.SelectedPath;
            // Makes sure the folder ends with a separator, e.g. C:\Notas becomes C:\Notas\.
            if (!sPasta.EndsWith(@"\")) sPasta = sPasta + @"\";

            Util.Trabalho.Iniciar(true);

            // Shown if the callback never runs. Each callback overwrites it, so only the last
            // message is shown.
            string sResultado = "Não foi possível localizar o XML da nota fiscal.";
            // The callback receives a note ID, a success flag, a message and progress counters.
            // Only the message is used, because a single ID is sent.
            Exception errSerializar = global::BriveVan.Componentes.Util.Faturamento.Serializar_XML_DFe(new System.Collections.Generic.List<int> { myFiou_ID }, sPasta, (fiou_id, bSucesso, sMensagem, iAtual, iTotal) =>
            {
                sResultado = sMensagem;
            });

            // The busy state ends before either the error or the result message is shown.
            Util.Trabalho.Descansar();

            // An export error goes to Processar_Erro, and the result message is then not shown.
            if (errSerializar != null) { Util.Erros.Processar_Erro(errSerializar); return; }
            Util.Mensagem.Exibir_Informacao(sResultado);
        }

        #endregion

        #region Lógicas do Form

        /// <summary>
        /// Locks only the four combos. The text fields are already read-only from the designer.
        /// </summary>
        public void Bloquear(bool bBloquear)
        {
            // Travar receives the flag and all four combos. Buttons and text fields are not
            // touched here, so the attach button keeps the state Carregar gave it.
            UtilNota_Fiscal_Propria.Travar(bBloquear,
                comboBoxEdit_Tipo_Emissao,
                comboBoxEdit_Finalidade,
                comboBoxEdit_tpNFDebito,
                comboBoxEdit_tpNFCredito
            );
        }

        /// <summary>
        /// Writes back only the four combo codes. Every other field on this panel is display-only.
        /// </summary>
        public void Atualizar_Objeto(clsNota_Fiscal_Propria objNota_Fiscal_Propria)
        {
            // The codes go into the note passed by the caller, not into the one Carregar stored.
            // The caller decides which object receives them.
            clsNota_Fiscal_Propria_NFe_Gravado oNFe = objNota_Fiscal_Propria.NFe_Gravado;

            // A placeholder selection ("-1") or no selection is written back as an empty code, so
            // a field loaded empty by Posicionar stays empty when saved.
            oNFe.Tipo_Emissao = (comboBoxEdit_Tipo_Emissao.SelectedIndex >= 0 && comboBoxEdit_Tipo_Emissao.CALTARIX_Pegar_Item().Chave != cntItem_Vazio) ? comboBoxEdit_Tipo_Emissao.CALTARIX_Pegar_Item().Chave : string.Empty;
            // For Finalidade the "-1" test matters only if its list holds such an item, because it
            // is loaded without the placeholder flag. A missing selection still gives an empty
            // code.
            oNFe.Finalidade = (comboBoxEdit_Finalidade.SelectedIndex >= 0 && comboBoxEdit_Finalidade.CALTARIX_Pegar_Item().Chave != cntItem_Vazio) ? comboBoxEdit_Finalidade.CALTARIX_Pegar_Item().Chave : string.Empty;
            oNFe.tpNFDebito = (comboBoxEdit_tpNFDebito.SelectedIndex >= 0 && comboBoxEdit_tpNFDebito.CALTARIX_Pegar_Item().Chave != cntItem_Vazio) ? comboBoxEdit_tpNFDebito.CALTARIX_Pegar_Item().Chave : string.Empty;
            oNFe.tpNFCredito = (comboBoxEdit_tpNFCredito.SelectedIndex >= 0 && comboBoxEdit_tpNFCredito.CALTARIX_Pegar_Item().Chave != cntItem_Vazio) ? comboBoxEdit_tpNFCredito.CALTARIX_Pegar_Item().Chave : string.Empty;
        }

        /// <summary>
        /// Defaults to false. In that case only Permite_Anexar_XML decides whether the attach
        /// button is enabled.
        /// </summary>
        public bool Somente_Consulta { get; set; }

        /// <summary>
        /// Order matters: lists, then combos and fields, then ID and note, then buttons. The XML
        /// buttons are enabled from the same note whose data was just shown.
        /// </summary>
        public void Carregar(clsNota_Fiscal_Propria objNota_Fiscal_Propria)
        {
            // Every displayed value is read from this object. The note itself is only inspected
            // for its ID and for attach permission.
            clsNota_Fiscal_Propria_NFe_Gravado oNFe = objNota_Fiscal_Propria.NFe_Gravado;

            // The lists must be filled before the combos are positioned below. Positioning an
            // empty list finds no item.
            Carregar_Listas();

            // Ambiente
            textEdit_Ambiente.Text = Pegar_Texto_Ambiente(oNFe.Ambiente);

            // Tipos Comboboxes
            Posicionar(comboBoxEdit_Tipo_Emissao, oNFe.Tipo_Emissao);
            // tpNFDebito and tpNFCredito follow the same rule as Tipo_Emissao: an empty code
            // selects the placeholder item.
            Posicionar(comboBoxEdit_tpNFDebito, oNFe.tpNFDebito);
            Posicionar(comboBoxEdit_tpNFCredito, oNFe.tpNFCredito);
            // Finalidade does not go through Posicionar, so an empty code is not mapped to the
            // "-1" placeholder. Its list is also loaded with false where the other three pass
            // true.
            comboBoxEdit_Finalidade.CALTARIX_Posicionar_Item(oNFe.Finalidade, -1);

            // Informações
            textEdit_Chave_Acesso.Text = oNFe.Chave_Acesso;
            // Stored strings are shown as they are, with no formatting. Only the date fields go
            // through Formatar_Data.
            textEdit_Lote_Numero.Text = oNFe.Lote_Numero;
            textEdit_Lote_Recibo.Text = oNFe.Lote_Recibo;
            // Each date field sits next to its value's box and turns blank when the date is
            // DateTime.MinValue.
            textEdit_Lote_Data.Text = Formatar_Data(oNFe.Lote_Data);
            textEdit_Protocolo.Text = oNFe.Protocolo;
            textEdit_Protocolo_Data.Text = Formatar_Data(oNFe.Protocolo_Data);
            textEdit_Protocolo_Denegacao.Text = oNFe.Protocolo_Denegacao;
            textEdit_Protocolo_Denegacao_Data.Text = Formatar_Data(oNFe.Protocolo_Denegacao_Data);
            // The file name is shown only when an XML is attached. Otherwise the field is blank,
            // even if XML_Arquivo has a value.
            textEdit_XML_Arquivo.Text = oNFe.XML_Anexado ? oNFe.XML_Arquivo : string.Empty;
            memoEdit_Situacao.Text = oNFe.Situacao;

            // Stored here so Salvar_XML can export this note's XML. It replaces the int.MinValue
            // sentinel, which unlocks that method.
            myFiou_ID = objNota_Fiscal_Propria.ID;

            // Copiar
            UtilNota_Fiscal_Propria.Habilitar_Copiar(simpleButton_Copiar_Chave, textEdit_Chave_Acesso);
            // Runs after every field is filled. It uses the same button and field pairs that the
            // constructor wired for copying.
            UtilNota_Fiscal_Propria.Habilitar_Copiar(simpleButton_Copiar_Lote, textEdit_Lote_Numero);
            UtilNota_Fiscal_Propria.Habilitar_Copiar(simpleButton_Copiar_Recibo, textEdit_Lote_Recibo);
            UtilNota_Fiscal_Propria.Habilitar_Copiar(simpleButton_Copiar_Protocolo, textEdit_Protocolo);
            UtilNota_Fiscal_Propria.Habilitar_Copiar(simpleButton_Copiar_Situacao, memoEdit_Situacao);

            // XML
            simpleButton_Salvar_XML.Enabled = oNFe.XML_Anexado;
            // The note is kept only here, at the end of Carregar. Until Carregar has run,
            // Anexar_XML returns at its first line.
            myNota_Fiscal_Propria = objNota_Fiscal_Propria;
            // Somente_Consulta is read only here, so it must be set before Carregar to have any
            // effect.
            simpleButton_Anexar_XML.Enabled = Nota_Fiscal_Propria_Ajustes.Permite_Anexar_XML(objNota_Fiscal_Propria) && !Somente_Consulta;
        }

        /// <summary>
        /// Loads the four code lists from the database on the first call only. The connection
        /// exists just for this load.
        /// </summary>
        private void Carregar_Listas()
        {
            // On later calls the lists already hold their items, so Posicionar finds codes without
            // another query.
            if (myListas_Carregadas) return;

            // The connection string comes from the current logon. The connection object lives only
            // for this method.
            ConexaoSqlClient oConexaoMsSql = new ConexaoSqlClient(Util.Logon.String_Conexao);

            try
            {
                // Tipo_Emissao, tpNFDebito and tpNFCredito pass true together with the "not
                // applicable" caption. Finalidade passes false with its own caption, which is the
                // difference that Atualizar_Objeto and Carregar have to handle.
                comboBoxEdit_Tipo_Emissao.CALTARIX_Carregar_SPED_NFe_tpEmis(oConexaoMsSql, ExtComboBoxEdit.SPED_NFe_tpEmis_Modelo.NFe_55, true, cntTexto_Nao_Se_Aplica);
                comboBoxEdit_Finalidade.CALTARIX_Carregar_SPED_NFe_finNFe(oConexaoMsSql, false, "<NÃO DEFINIDO>");
                comboBoxEdit_tpNFDebito.CALTARIX_Carregar_SPED_NFe_tpNFDebito(oConexaoMsSql, true, cntTexto_Nao_Se_Aplica);
                comboBoxEdit_tpNFCredito.CALTARIX_Carregar_SPED_NFe_tpNFCredito(oConexaoMsSql, true, cntTexto_Nao_Se_Aplica);

                // The flag is set only after all four lists have loaded. If one load throws, the
                // flag stays false and the next Carregar tries all four again.
                myListas_Carregadas = true;
            }
            finally
            {
                // Closes only an open connection, so a failure before it opened does not lead to a
                // second error here.
                if (oConexaoMsSql.Estado_Conexao == System.Data.ConnectionState.Open) oConexaoMsSql.Fechar();
            }
        }

        /// <summary>
        /// Selects a stored code in a combo. The empty code is translated to the placeholder key so
        /// that Atualizar_Objeto can turn it back into an empty string.
        /// </summary>
        private void Posicionar(ComboBoxEdit objComboBoxEdit, string sCodigo)
        {
            // Only an exact empty string is mapped to the placeholder. A null code is passed on
            // unchanged.
            if (sCodigo == string.Empty)
            {
                objComboBoxEdit.CALTARIX_Posicionar_Item(cntItem_Vazio);
                return;
            }

            // A non-empty code is passed as is. What happens when it is not in the list is up to
            // CALTARIX_Posicionar_Item.
            objComboBoxEdit.CALTARIX_Posicionar_Item(sCodigo);
        }

        /// <summary>
        /// Turns the stored environment code into display text. The comparison is exact, so a code
        /// with spaces or a null code shows as blank.
        /// </summary>
        private string Pegar_Texto_Ambiente(string sAmbiente)
        {
            if (sAmbiente == "1") return "EM PRODUÇÃO";
            if (sAmbiente == "2") return "EM HOMOLOGAÇÃO";
            // Any value other than "1" or "2" shows as blank.
            return string.Empty;
        }

        /// <summary>
        /// Turns a stored date into display text for the read-only date fields.
        /// </summary>
        private string Formatar_Data(DateTime dtData)
        {
            // In a .NET custom format, "/" and ":" become the current culture's date and time
            // separators. The day comes first, followed by a four-digit year, and the hours use
            // the 24-hour clock.
            const string cntFormato_Data_Hora = "dd/MM/yyyy HH:mm:ss";
            // DateTime.MinValue means no date and shows as blank. Other dates show day first, in
            // 24-hour time with seconds.
            return dtData != DateTime.MinValue ? dtData.ToString(cntFormato_Data_Hora) : string.Empty;
        }

        #endregion

        #region Designer

        /// <summary>
        /// Container that the designer creates for non-visual components. It can stay null, which
        /// is why Dispose checks it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Follows the usual WinForms pattern: the container is released only when disposing is
        /// true, and the base call always runs.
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
        /// Builds the layout. Every text field and combo starts read-only and outside the tab
        /// order, and every copy and XML button starts disabled until Carregar runs.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscNota_Fiscal_Propria_NFe_Identificacao));
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.textEdit_Ambiente = new DevExpress.XtraEditors.TextEdit();
            this.comboBoxEdit_Tipo_Emissao = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEdit_Finalidade = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEdit_tpNFDebito = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEdit_tpNFCredito = new DevExpress.XtraEditors.ComboBoxEdit();
            this.textEdit_Chave_Acesso = new DevExpress.XtraEditors.TextEdit();
            this.simpleButton_Copiar_Chave = new DevExpress.XtraEditors.SimpleButton();
            this.textEdit_Lote_Numero = new DevExpress.XtraEditors.TextEdit();
            this.simpleButton_Copiar_Lote = new DevExpress.XtraEditors.SimpleButton();
            this.textEdit_Lote_Recibo = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Lote_Data = new DevExpress.XtraEditors.TextEdit();
            this.simpleButton_Copiar_Recibo = new DevExpress.XtraEditors.SimpleButton();
            this.textEdit_Protocolo = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Protocolo_Data = new DevExpress.XtraEditors.TextEdit();
            this.simpleButton_Copiar_Protocolo = new DevExpress.XtraEditors.SimpleButton();
            this.textEdit_Protocolo_Denegacao = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Protocolo_Denegacao_Data = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_XML_Arquivo = new DevExpress.XtraEditors.TextEdit();
            this.simpleButton_Salvar_XML = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Anexar_XML = new DevExpress.XtraEditors.SimpleButton();
            this.memoEdit_Situacao = new DevExpress.XtraEditors.MemoEdit();
            this.simpleButton_Copiar_Situacao = new DevExpress.XtraEditors.SimpleButton();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Ambiente = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Tipo_Emissao = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Finalidade = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_tpNFDebito = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_tpNFCredito = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Chave_Acesso = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Copiar_Chave = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Lote_Numero = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Copiar_Lote = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Lote_Recibo = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Lote_Data = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Copiar_Recibo = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup_Autorizacao = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Protocolo = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Protocolo_Data = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Copiar_Protocolo = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem_Protocolo = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem_Protocolo_Denegacao = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Protocolo_Denegacao_Data = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem_Denegacao = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem_XML_Arquivo = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Salvar_XML = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Anexar_XML = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Situacao = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Copiar_Situacao = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem_Situacao = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Ambiente.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Tipo_Emissao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Finalidade.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_tpNFDebito.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_tpNFCredito.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Chave_Acesso.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Lote_Numero.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Lote_Recibo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Lote_Data.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Protocolo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Protocolo_Data.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Protocolo_Denegacao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Protocolo_Denegacao_Data.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_XML_Arquivo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Situacao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Ambiente)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Tipo_Emissao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Finalidade)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_tpNFDebito)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_tpNFCredito)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Chave_Acesso)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Copiar_Chave)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Lote_Numero)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Copiar_Lote)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Lote_Recibo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Lote_Data)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Copiar_Recibo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Autorizacao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Protocolo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Protocolo_Data)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Copiar_Protocolo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Protocolo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Protocolo_Denegacao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Protocolo_Denegacao_Data)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Denegacao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_XML_Arquivo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Salvar_XML)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Anexar_XML)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Situacao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Copiar_Situacao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Situacao)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.textEdit_Ambiente);
            this.layoutControl1.Controls.Add(this.comboBoxEdit_Tipo_Emissao);
            this.layoutControl1.Controls.Add(this.comboBoxEdit_Finalidade);
            this.layoutControl1.Controls.Add(this.comboBoxEdit_tpNFDebito);
            this.layoutControl1.Controls.Add(this.comboBoxEdit_tpNFCredito);
            this.layoutControl1.Controls.Add(this.textEdit_Chave_Acesso);
            this.layoutControl1.Controls.Add(this.simpleButton_Copiar_Chave);
            this.layoutControl1.Controls.Add(this.textEdit_Lote_Numero);
            this.layoutControl1.Controls.Add(this.simpleButton_Copiar_Lote);
            this.layoutControl1.Controls.Add(this.textEdit_Lote_Recibo);
            this.layoutControl1.Controls.Add(this.textEdit_Lote_Data);
            this.layoutControl1.Controls.Add(this.simpleButton_Copiar_Recibo);
            this.layoutControl1.Controls.Add(this.textEdit_Protocolo);
            this.layoutControl1.Controls.Add(this.textEdit_Protocolo_Data);
            this.layoutControl1.Controls.Add(this.simpleButton_Copiar_Protocolo);
            this.layoutControl1.Controls.Add(this.textEdit_Protocolo_Denegacao);
            this.layoutControl1.Controls.Add(this.textEdit_Protocolo_Denegacao_Data);
            this.layoutControl1.Controls.Add(this.textEdit_XML_Arquivo);
            this.layoutControl1.Controls.Add(this.simpleButton_Salvar_XML);
            this.layoutControl1.Controls.Add(this.simpleButton_Anexar_XML);
            this.layoutControl1.Controls.Add(this.memoEdit_Situacao);
            this.layoutControl1.Controls.Add(this.simpleButton_Copiar_Situacao);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(980, 416);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // textEdit_Ambiente
            // 
            this.textEdit_Ambiente.Location = new System.Drawing.Point(2, 18);
            this.textEdit_Ambiente.Name = "textEdit_Ambiente";
            this.textEdit_Ambiente.Properties.ReadOnly = true;
            this.textEdit_Ambiente.Size = new System.Drawing.Size(161, 20);
            this.textEdit_Ambiente.StyleController = this.layoutControl1;
            this.textEdit_Ambiente.TabIndex = 4;
            this.textEdit_Ambiente.TabStop = false;
            // 
            // comboBoxEdit_Tipo_Emissao
            // 
            this.comboBoxEdit_Tipo_Emissao.Location = new System.Drawing.Point(167, 18);
            this.comboBoxEdit_Tipo_Emissao.Name = "comboBoxEdit_Tipo_Emissao";
            this.comboBoxEdit_Tipo_Emissao.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Tipo_Emissao.Properties.ReadOnly = true;
            this.comboBoxEdit_Tipo_Emissao.Size = new System.Drawing.Size(254, 20);
            this.comboBoxEdit_Tipo_Emissao.StyleController = this.layoutControl1;
            this.comboBoxEdit_Tipo_Emissao.TabIndex = 5;
            this.comboBoxEdit_Tipo_Emissao.TabStop = false;
            // 
            // comboBoxEdit_Finalidade
            // 
            this.comboBoxEdit_Finalidade.Location = new System.Drawing.Point(425, 18);
            this.comboBoxEdit_Finalidade.Name = "comboBoxEdit_Finalidade";
            this.comboBoxEdit_Finalidade.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Finalidade.Properties.ReadOnly = true;
            this.comboBoxEdit_Finalidade.Size = new System.Drawing.Size(195, 20);
            this.comboBoxEdit_Finalidade.StyleController = this.layoutControl1;
            this.comboBoxEdit_Finalidade.TabIndex = 6;
            this.comboBoxEdit_Finalidade.TabStop = false;
            // 
            // comboBoxEdit_tpNFDebito
            // 
            this.comboBoxEdit_tpNFDebito.Location = new System.Drawing.Point(624, 18);
            this.comboBoxEdit_tpNFDebito.Name = "comboBoxEdit_tpNFDebito";
            this.comboBoxEdit_tpNFDebito.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_tpNFDebito.Properties.ReadOnly = true;
            this.comboBoxEdit_tpNFDebito.Size = new System.Drawing.Size(175, 20);
            this.comboBoxEdit_tpNFDebito.StyleController = this.layoutControl1;
            this.comboBoxEdit_tpNFDebito.TabIndex = 7;
            this.comboBoxEdit_tpNFDebito.TabStop = false;
            // 
            // comboBoxEdit_tpNFCredito
            // 
            this.comboBoxEdit_tpNFCredito.Location = new System.Drawing.Point(803, 18);
            this.comboBoxEdit_tpNFCredito.Name = "comboBoxEdit_tpNFCredito";
            this.comboBoxEdit_tpNFCredito.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_tpNFCredito.Properties.ReadOnly = true;
            this.comboBoxEdit_tpNFCredito.Size = new System.Drawing.Size(175, 20);
            this.comboBoxEdit_tpNFCredito.StyleController = this.layoutControl1;
            this.comboBoxEdit_tpNFCredito.TabIndex = 8;
            this.comboBoxEdit_tpNFCredito.TabStop = false;
            // 
            // textEdit_Chave_Acesso
            // 
            this.textEdit_Chave_Acesso.Location = new System.Drawing.Point(175, 42);
            this.textEdit_Chave_Acesso.Name = "textEdit_Chave_Acesso";
            this.textEdit_Chave_Acesso.Properties.ReadOnly = true;
            this.textEdit_Chave_Acesso.Size = new System.Drawing.Size(703, 20);
            this.textEdit_Chave_Acesso.StyleController = this.layoutControl1;
            this.textEdit_Chave_Acesso.TabIndex = 9;
            this.textEdit_Chave_Acesso.TabStop = false;
            // 
            // simpleButton_Copiar_Chave
            // 
            this.simpleButton_Copiar_Chave.Enabled = false;
            this.simpleButton_Copiar_Chave.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Copiar_Chave.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Copiar_Chave.ImageOptions.SvgImage")));
            this.simpleButton_Copiar_Chave.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.simpleButton_Copiar_Chave.Location = new System.Drawing.Point(882, 42);
            this.simpleButton_Copiar_Chave.Name = "simpleButton_Copiar_Chave";
            this.simpleButton_Copiar_Chave.Size = new System.Drawing.Size(96, 22);
            this.simpleButton_Copiar_Chave.StyleController = this.layoutControl1;
            this.simpleButton_Copiar_Chave.TabIndex = 10;
            this.simpleButton_Copiar_Chave.Text = "Copiar";
            // 
            // textEdit_Lote_Numero
            // 
            this.textEdit_Lote_Numero.Location = new System.Drawing.Point(175, 68);
            this.textEdit_Lote_Numero.Name = "textEdit_Lote_Numero";
            this.textEdit_Lote_Numero.Properties.ReadOnly = true;
            this.textEdit_Lote_Numero.Size = new System.Drawing.Size(123, 20);
            this.textEdit_Lote_Numero.StyleController = this.layoutControl1;
            this.textEdit_Lote_Numero.TabIndex = 11;
            this.textEdit_Lote_Numero.TabStop = false;
            // 
            // simpleButton_Copiar_Lote
            // 
            this.simpleButton_Copiar_Lote.Enabled = false;
            this.simpleButton_Copiar_Lote.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Copiar_Lote.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Copiar_Lote.ImageOptions.SvgImage")));
            this.simpleButton_Copiar_Lote.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.simpleButton_Copiar_Lote.Location = new System.Drawing.Point(302, 68);
            this.simpleButton_Copiar_Lote.Name = "simpleButton_Copiar_Lote";
            this.simpleButton_Copiar_Lote.Size = new System.Drawing.Size(96, 22);
            this.simpleButton_Copiar_Lote.StyleController = this.layoutControl1;
            this.simpleButton_Copiar_Lote.TabIndex = 12;
            this.simpleButton_Copiar_Lote.Text = "Copiar";
            // 
            // textEdit_Lote_Recibo
            // 
            this.textEdit_Lote_Recibo.Location = new System.Drawing.Point(575, 68);
            this.textEdit_Lote_Recibo.Name = "textEdit_Lote_Recibo";
            this.textEdit_Lote_Recibo.Properties.ReadOnly = true;
            this.textEdit_Lote_Recibo.Size = new System.Drawing.Size(123, 20);
            this.textEdit_Lote_Recibo.StyleController = this.layoutControl1;
            this.textEdit_Lote_Recibo.TabIndex = 13;
            this.textEdit_Lote_Recibo.TabStop = false;
            // 
            // textEdit_Lote_Data
            // 
            this.textEdit_Lote_Data.Location = new System.Drawing.Point(702, 68);
            this.textEdit_Lote_Data.Name = "textEdit_Lote_Data";
            this.textEdit_Lote_Data.Properties.ReadOnly = true;
            this.textEdit_Lote_Data.Size = new System.Drawing.Size(176, 20);
            this.textEdit_Lote_Data.StyleController = this.layoutControl1;
            this.textEdit_Lote_Data.TabIndex = 14;
            this.textEdit_Lote_Data.TabStop = false;
            // 
            // simpleButton_Copiar_Recibo
            // 
            this.simpleButton_Copiar_Recibo.Enabled = false;
            this.simpleButton_Copiar_Recibo.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Copiar_Recibo.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Copiar_Recibo.ImageOptions.SvgImage")));
            this.simpleButton_Copiar_Recibo.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.simpleButton_Copiar_Recibo.Location = new System.Drawing.Point(882, 68);
            this.simpleButton_Copiar_Recibo.Name = "simpleButton_Copiar_Recibo";
            this.simpleButton_Copiar_Recibo.Size = new System.Drawing.Size(96, 22);
            this.simpleButton_Copiar_Recibo.StyleController = this.layoutControl1;
            this.simpleButton_Copiar_Recibo.TabIndex = 15;
            this.simpleButton_Copiar_Recibo.Text = "Copiar";
            // 
            // textEdit_Protocolo
            // 
            this.textEdit_Protocolo.Location = new System.Drawing.Point(180, 120);
            this.textEdit_Protocolo.Name = "textEdit_Protocolo";
            this.textEdit_Protocolo.Properties.ReadOnly = true;
            this.textEdit_Protocolo.Size = new System.Drawing.Size(223, 20);
            this.textEdit_Protocolo.StyleController = this.layoutControl1;
            this.textEdit_Protocolo.TabIndex = 16;
            this.textEdit_Protocolo.TabStop = false;
            // 
            // textEdit_Protocolo_Data
            // 
            this.textEdit_Protocolo_Data.Location = new System.Drawing.Point(407, 120);
            this.textEdit_Protocolo_Data.Name = "textEdit_Protocolo_Data";
            this.textEdit_Protocolo_Data.Properties.ReadOnly = true;
            this.textEdit_Protocolo_Data.Size = new System.Drawing.Size(196, 20);
            this.textEdit_Protocolo_Data.StyleController = this.layoutControl1;
            this.textEdit_Protocolo_Data.TabIndex = 17;
            this.textEdit_Protocolo_Data.TabStop = false;
            // 
            // simpleButton_Copiar_Protocolo
            // 
            this.simpleButton_Copiar_Protocolo.Enabled = false;
            this.simpleButton_Copiar_Protocolo.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Copiar_Protocolo.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Copiar_Protocolo.ImageOptions.SvgImage")));
            this.simpleButton_Copiar_Protocolo.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.simpleButton_Copiar_Protocolo.Location = new System.Drawing.Point(607, 120);
            this.simpleButton_Copiar_Protocolo.Name = "simpleButton_Copiar_Protocolo";
            this.simpleButton_Copiar_Protocolo.Size = new System.Drawing.Size(96, 22);
            this.simpleButton_Copiar_Protocolo.StyleController = this.layoutControl1;
            this.simpleButton_Copiar_Protocolo.TabIndex = 18;
            this.simpleButton_Copiar_Protocolo.Text = "Copiar";
            // 
            // textEdit_Protocolo_Denegacao
            // 
            this.textEdit_Protocolo_Denegacao.Location = new System.Drawing.Point(180, 146);
            this.textEdit_Protocolo_Denegacao.Name = "textEdit_Protocolo_Denegacao";
            this.textEdit_Protocolo_Denegacao.Properties.ReadOnly = true;
            this.textEdit_Protocolo_Denegacao.Size = new System.Drawing.Size(223, 20);
            this.textEdit_Protocolo_Denegacao.StyleController = this.layoutControl1;
            this.textEdit_Protocolo_Denegacao.TabIndex = 19;
            this.textEdit_Protocolo_Denegacao.TabStop = false;
            // 
            // textEdit_Protocolo_Denegacao_Data
            // 
            this.textEdit_Protocolo_Denegacao_Data.Location = new System.Drawing.Point(407, 146);
            this.textEdit_Protocolo_Denegacao_Data.Name = "textEdit_Protocolo_Denegacao_Data";
            this.textEdit_Protocolo_Denegacao_Data.Properties.ReadOnly = true;
            this.textEdit_Protocolo_Denegacao_Data.Size = new System.Drawing.Size(196, 20);
            this.textEdit_Protocolo_Denegacao_Data.StyleController = this.layoutControl1;
            this.textEdit_Protocolo_Denegacao_Data.TabIndex = 20;
            this.textEdit_Protocolo_Denegacao_Data.TabStop = false;
            // 
            // textEdit_XML_Arquivo
            // 
            this.textEdit_XML_Arquivo.Location = new System.Drawing.Point(180, 170);
            this.textEdit_XML_Arquivo.Name = "textEdit_XML_Arquivo";
            this.textEdit_XML_Arquivo.Properties.ReadOnly = true;
            this.textEdit_XML_Arquivo.Size = new System.Drawing.Size(493, 20);
            this.textEdit_XML_Arquivo.StyleController = this.layoutControl1;
            this.textEdit_XML_Arquivo.TabIndex = 21;
            this.textEdit_XML_Arquivo.TabStop = false;
            // 
            // simpleButton_Salvar_XML
            // 
            this.simpleButton_Salvar_XML.Enabled = false;
            this.simpleButton_Salvar_XML.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Salvar_XML.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Salvar_XML.ImageOptions.SvgImage")));
            this.simpleButton_Salvar_XML.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.simpleButton_Salvar_XML.Location = new System.Drawing.Point(677, 170);
            this.simpleButton_Salvar_XML.Name = "simpleButton_Salvar_XML";
            this.simpleButton_Salvar_XML.Size = new System.Drawing.Size(146, 22);
            this.simpleButton_Salvar_XML.StyleController = this.layoutControl1;
            this.simpleButton_Salvar_XML.TabIndex = 22;
            this.simpleButton_Salvar_XML.Text = "Salvar Como";
            // 
            // simpleButton_Anexar_XML
            // 
            this.simpleButton_Anexar_XML.Enabled = false;
            this.simpleButton_Anexar_XML.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Anexar_XML.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Anexar_XML.ImageOptions.SvgImage")));
            this.simpleButton_Anexar_XML.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.simpleButton_Anexar_XML.Location = new System.Drawing.Point(827, 170);
            this.simpleButton_Anexar_XML.Name = "simpleButton_Anexar_XML";
            this.simpleButton_Anexar_XML.Size = new System.Drawing.Size(146, 22);
            this.simpleButton_Anexar_XML.StyleController = this.layoutControl1;
            this.simpleButton_Anexar_XML.TabIndex = 23;
            this.simpleButton_Anexar_XML.Text = "Anexar";
            // 
            // memoEdit_Situacao
            // 
            this.memoEdit_Situacao.Location = new System.Drawing.Point(2, 217);
            this.memoEdit_Situacao.Name = "memoEdit_Situacao";
            this.memoEdit_Situacao.Properties.ReadOnly = true;
            this.memoEdit_Situacao.Size = new System.Drawing.Size(876, 197);
            this.memoEdit_Situacao.StyleController = this.layoutControl1;
            this.memoEdit_Situacao.TabIndex = 24;
            this.memoEdit_Situacao.TabStop = false;
            // 
            // simpleButton_Copiar_Situacao
            // 
            this.simpleButton_Copiar_Situacao.Enabled = false;
            this.simpleButton_Copiar_Situacao.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Copiar_Situacao.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Copiar_Situacao.ImageOptions.SvgImage")));
            this.simpleButton_Copiar_Situacao.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.simpleButton_Copiar_Situacao.Location = new System.Drawing.Point(882, 201);
            this.simpleButton_Copiar_Situacao.Name = "simpleButton_Copiar_Situacao";
            this.simpleButton_Copiar_Situacao.Size = new System.Drawing.Size(96, 22);
            this.simpleButton_Copiar_Situacao.StyleController = this.layoutControl1;
            this.simpleButton_Copiar_Situacao.TabIndex = 25;
            this.simpleButton_Copiar_Situacao.Text = "Copiar";
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Ambiente,
            this.layoutControlItem_Tipo_Emissao,
            this.layoutControlItem_Finalidade,
            this.layoutControlItem_tpNFDebito,
            this.layoutControlItem_tpNFCredito,
            this.layoutControlItem_Chave_Acesso,
            this.layoutControlItem_Copiar_Chave,
            this.layoutControlItem_Lote_Numero,
            this.layoutControlItem_Copiar_Lote,
            this.layoutControlItem_Lote_Recibo,
            this.layoutControlItem_Lote_Data,
            this.layoutControlItem_Copiar_Recibo,
            this.layoutControlGroup_Autorizacao,
            this.layoutControlItem_Situacao,
            this.layoutControlItem_Copiar_Situacao,
            this.emptySpaceItem_Situacao});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(980, 416);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem_Ambiente
            // 
            this.layoutControlItem_Ambiente.Control = this.textEdit_Ambiente;
            this.layoutControlItem_Ambiente.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Ambiente.Name = "layoutControlItem_Ambiente";
            this.layoutControlItem_Ambiente.Size = new System.Drawing.Size(165, 40);
            this.layoutControlItem_Ambiente.Text = "Ambiente:";
            this.layoutControlItem_Ambiente.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Ambiente.TextSize = new System.Drawing.Size(161, 13);
            // 
            // layoutControlItem_Tipo_Emissao
            // 
            this.layoutControlItem_Tipo_Emissao.Control = this.comboBoxEdit_Tipo_Emissao;
            this.layoutControlItem_Tipo_Emissao.Location = new System.Drawing.Point(165, 0);
            this.layoutControlItem_Tipo_Emissao.Name = "layoutControlItem_Tipo_Emissao";
            this.layoutControlItem_Tipo_Emissao.Size = new System.Drawing.Size(258, 40);
            this.layoutControlItem_Tipo_Emissao.Text = "Tipo de Emissão:";
            this.layoutControlItem_Tipo_Emissao.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Tipo_Emissao.TextSize = new System.Drawing.Size(161, 13);
            // 
            // layoutControlItem_Finalidade
            // 
            this.layoutControlItem_Finalidade.Control = this.comboBoxEdit_Finalidade;
            this.layoutControlItem_Finalidade.Location = new System.Drawing.Point(423, 0);
            this.layoutControlItem_Finalidade.Name = "layoutControlItem_Finalidade";
            this.layoutControlItem_Finalidade.Size = new System.Drawing.Size(199, 40);
            this.layoutControlItem_Finalidade.Text = "Finalidade:";
            this.layoutControlItem_Finalidade.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Finalidade.TextSize = new System.Drawing.Size(161, 13);
            // 
            // layoutControlItem_tpNFDebito
            // 
            this.layoutControlItem_tpNFDebito.Control = this.comboBoxEdit_tpNFDebito;
            this.layoutControlItem_tpNFDebito.Location = new System.Drawing.Point(622, 0);
            this.layoutControlItem_tpNFDebito.Name = "layoutControlItem_tpNFDebito";
            this.layoutControlItem_tpNFDebito.Size = new System.Drawing.Size(179, 40);
            this.layoutControlItem_tpNFDebito.Text = "Tipo Nota Débito <tpNFDebito>";
            this.layoutControlItem_tpNFDebito.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_tpNFDebito.TextSize = new System.Drawing.Size(161, 13);
            // 
            // layoutControlItem_tpNFCredito
            // 
            this.layoutControlItem_tpNFCredito.Control = this.comboBoxEdit_tpNFCredito;
            this.layoutControlItem_tpNFCredito.Location = new System.Drawing.Point(801, 0);
            this.layoutControlItem_tpNFCredito.Name = "layoutControlItem_tpNFCredito";
            this.layoutControlItem_tpNFCredito.Size = new System.Drawing.Size(179, 40);
            this.layoutControlItem_tpNFCredito.Text = "Tipo Nota Crédito <tpNFCredito>";
            this.layoutControlItem_tpNFCredito.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_tpNFCredito.TextSize = new System.Drawing.Size(161, 13);
            // 
            // layoutControlItem_Chave_Acesso
            // 
            this.layoutControlItem_Chave_Acesso.Control = this.textEdit_Chave_Acesso;
            this.layoutControlItem_Chave_Acesso.Location = new System.Drawing.Point(0, 40);
            this.layoutControlItem_Chave_Acesso.Name = "layoutControlItem_Chave_Acesso";
            this.layoutControlItem_Chave_Acesso.Size = new System.Drawing.Size(880, 26);
            this.layoutControlItem_Chave_Acesso.Text = "Chave de Acesso:";
            this.layoutControlItem_Chave_Acesso.TextSize = new System.Drawing.Size(161, 13);
            // 
            // layoutControlItem_Copiar_Chave
            // 
            this.layoutControlItem_Copiar_Chave.Control = this.simpleButton_Copiar_Chave;
            this.layoutControlItem_Copiar_Chave.Location = new System.Drawing.Point(880, 40);
            this.layoutControlItem_Copiar_Chave.MaxSize = new System.Drawing.Size(100, 26);
            this.layoutControlItem_Copiar_Chave.MinSize = new System.Drawing.Size(100, 26);
            this.layoutControlItem_Copiar_Chave.Name = "layoutControlItem_Copiar_Chave";
            this.layoutControlItem_Copiar_Chave.Size = new System.Drawing.Size(100, 26);
            this.layoutControlItem_Copiar_Chave.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Copiar_Chave.TextVisible = false;
            // 
            // layoutControlItem_Lote_Numero
            // 
            this.layoutControlItem_Lote_Numero.Control = this.textEdit_Lote_Numero;
            this.layoutControlItem_Lote_Numero.Location = new System.Drawing.Point(0, 66);
            this.layoutControlItem_Lote_Numero.Name = "layoutControlItem_Lote_Numero";
            this.layoutControlItem_Lote_Numero.Size = new System.Drawing.Size(300, 26);
            this.layoutControlItem_Lote_Numero.Text = "Nº Lote de Envio:";
            this.layoutControlItem_Lote_Numero.TextSize = new System.Drawing.Size(161, 13);
            // 
            // layoutControlItem_Copiar_Lote
            // 
            this.layoutControlItem_Copiar_Lote.Control = this.simpleButton_Copiar_Lote;
            this.layoutControlItem_Copiar_Lote.Location = new System.Drawing.Point(300, 66);
            this.layoutControlItem_Copiar_Lote.MaxSize = new System.Drawing.Size(100, 26);
            this.layoutControlItem_Copiar_Lote.MinSize = new System.Drawing.Size(100, 26);
            this.layoutControlItem_Copiar_Lote.Name = "layoutControlItem_Copiar_Lote";
            this.layoutControlItem_Copiar_Lote.Size = new System.Drawing.Size(100, 26);
            this.layoutControlItem_Copiar_Lote.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Copiar_Lote.TextVisible = false;
            // 
            // layoutControlItem_Lote_Recibo
            // 
            this.layoutControlItem_Lote_Recibo.Control = this.textEdit_Lote_Recibo;
            this.layoutControlItem_Lote_Recibo.Location = new System.Drawing.Point(400, 66);
            this.layoutControlItem_Lote_Recibo.Name = "layoutControlItem_Lote_Recibo";
            this.layoutControlItem_Lote_Recibo.Size = new System.Drawing.Size(300, 26);
            this.layoutControlItem_Lote_Recibo.Text = "Nº Recibo Envio Lote:";
            this.layoutControlItem_Lote_Recibo.TextSize = new System.Drawing.Size(161, 13);
            // 
            // layoutControlItem_Lote_Data
            // 
            this.layoutControlItem_Lote_Data.Control = this.textEdit_Lote_Data;
            this.layoutControlItem_Lote_Data.Location = new System.Drawing.Point(700, 66);
            this.layoutControlItem_Lote_Data.Name = "layoutControlItem_Lote_Data";
            this.layoutControlItem_Lote_Data.Size = new System.Drawing.Size(180, 26);
            this.layoutControlItem_Lote_Data.TextVisible = false;
            // 
            // layoutControlItem_Copiar_Recibo
            // 
            this.layoutControlItem_Copiar_Recibo.Control = this.simpleButton_Copiar_Recibo;
            this.layoutControlItem_Copiar_Recibo.Location = new System.Drawing.Point(880, 66);
            this.layoutControlItem_Copiar_Recibo.MaxSize = new System.Drawing.Size(100, 26);
            this.layoutControlItem_Copiar_Recibo.MinSize = new System.Drawing.Size(100, 26);
            this.layoutControlItem_Copiar_Recibo.Name = "layoutControlItem_Copiar_Recibo";
            this.layoutControlItem_Copiar_Recibo.Size = new System.Drawing.Size(100, 26);
            this.layoutControlItem_Copiar_Recibo.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Copiar_Recibo.TextVisible = false;
            // 
            // layoutControlGroup_Autorizacao
            // 
            this.layoutControlGroup_Autorizacao.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.layoutControlGroup_Autorizacao.AppearanceGroup.Options.UseFont = true;
            this.layoutControlGroup_Autorizacao.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Protocolo,
            this.layoutControlItem_Protocolo_Data,
            this.layoutControlItem_Copiar_Protocolo,
            this.emptySpaceItem_Protocolo,
            this.layoutControlItem_Protocolo_Denegacao,
            this.layoutControlItem_Protocolo_Denegacao_Data,
            this.emptySpaceItem_Denegacao,
            this.layoutControlItem_XML_Arquivo,
            this.layoutControlItem_Salvar_XML,
            this.layoutControlItem_Anexar_XML});
            this.layoutControlGroup_Autorizacao.Location = new System.Drawing.Point(0, 92);
            this.layoutControlGroup_Autorizacao.Name = "layoutControlGroup_Autorizacao";
            this.layoutControlGroup_Autorizacao.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlGroup_Autorizacao.Size = new System.Drawing.Size(980, 107);
            this.layoutControlGroup_Autorizacao.Text = "Autorização do Documento Eletrônico";
            // 
            // layoutControlItem_Protocolo
            // 
            this.layoutControlItem_Protocolo.Control = this.textEdit_Protocolo;
            this.layoutControlItem_Protocolo.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Protocolo.Name = "layoutControlItem_Protocolo";
            this.layoutControlItem_Protocolo.Size = new System.Drawing.Size(400, 26);
            this.layoutControlItem_Protocolo.Text = "Protocolo de Autorização:";
            this.layoutControlItem_Protocolo.TextSize = new System.Drawing.Size(161, 13);
            // 
            // layoutControlItem_Protocolo_Data
            // 
            this.layoutControlItem_Protocolo_Data.Control = this.textEdit_Protocolo_Data;
            this.layoutControlItem_Protocolo_Data.Location = new System.Drawing.Point(400, 0);
            this.layoutControlItem_Protocolo_Data.Name = "layoutControlItem_Protocolo_Data";
            this.layoutControlItem_Protocolo_Data.Size = new System.Drawing.Size(200, 26);
            this.layoutControlItem_Protocolo_Data.TextVisible = false;
            // 
            // layoutControlItem_Copiar_Protocolo
            // 
            this.layoutControlItem_Copiar_Protocolo.Control = this.simpleButton_Copiar_Protocolo;
            this.layoutControlItem_Copiar_Protocolo.Location = new System.Drawing.Point(600, 0);
            this.layoutControlItem_Copiar_Protocolo.MaxSize = new System.Drawing.Size(100, 26);
            this.layoutControlItem_Copiar_Protocolo.MinSize = new System.Drawing.Size(100, 26);
            this.layoutControlItem_Copiar_Protocolo.Name = "layoutControlItem_Copiar_Protocolo";
            this.layoutControlItem_Copiar_Protocolo.Size = new System.Drawing.Size(100, 26);
            this.layoutControlItem_Copiar_Protocolo.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Copiar_Protocolo.TextVisible = false;
            // 
            // emptySpaceItem_Protocolo
            // 
            this.emptySpaceItem_Protocolo.Location = new System.Drawing.Point(700, 0);
            this.emptySpaceItem_Protocolo.Name = "emptySpaceItem_Protocolo";
            this.emptySpaceItem_Protocolo.Size = new System.Drawing.Size(270, 26);
            // 
            // layoutControlItem_Protocolo_Denegacao
            // 
            this.layoutControlItem_Protocolo_Denegacao.Control = this.textEdit_Protocolo_Denegacao;
            this.layoutControlItem_Protocolo_Denegacao.Location = new System.Drawing.Point(0, 26);
            this.layoutControlItem_Protocolo_Denegacao.Name = "layoutControlItem_Protocolo_Denegacao";
            this.layoutControlItem_Protocolo_Denegacao.Size = new System.Drawing.Size(400, 24);
            this.layoutControlItem_Protocolo_Denegacao.Text = "Protocolo de Denegação:";
            this.layoutControlItem_Protocolo_Denegacao.TextSize = new System.Drawing.Size(161, 13);
            // 
            // layoutControlItem_Protocolo_Denegacao_Data
            // 
            this.layoutControlItem_Protocolo_Denegacao_Data.Control = this.textEdit_Protocolo_Denegacao_Data;
            this.layoutControlItem_Protocolo_Denegacao_Data.Location = new System.Drawing.Point(400, 26);
            this.layoutControlItem_Protocolo_Denegacao_Data.Name = "layoutControlItem_Protocolo_Denegacao_Data";
            this.layoutControlItem_Protocolo_Denegacao_Data.Size = new System.Drawing.Size(200, 24);
            this.layoutControlItem_Protocolo_Denegacao_Data.TextVisible = false;
            // 
            // emptySpaceItem_Denegacao
            // 
            this.emptySpaceItem_Denegacao.Location = new System.Drawing.Point(600, 26);
            this.emptySpaceItem_Denegacao.Name = "emptySpaceItem_Denegacao";
            this.emptySpaceItem_Denegacao.Size = new System.Drawing.Size(370, 24);
            // 
            // layoutControlItem_XML_Arquivo
            // 
            this.layoutControlItem_XML_Arquivo.Control = this.textEdit_XML_Arquivo;
            this.layoutControlItem_XML_Arquivo.Location = new System.Drawing.Point(0, 50);
            this.layoutControlItem_XML_Arquivo.Name = "layoutControlItem_XML_Arquivo";
            this.layoutControlItem_XML_Arquivo.Size = new System.Drawing.Size(670, 26);
            this.layoutControlItem_XML_Arquivo.Text = "Arquivo XML:";
            this.layoutControlItem_XML_Arquivo.TextSize = new System.Drawing.Size(161, 13);
            // 
            // layoutControlItem_Salvar_XML
            // 
            this.layoutControlItem_Salvar_XML.Control = this.simpleButton_Salvar_XML;
            this.layoutControlItem_Salvar_XML.Location = new System.Drawing.Point(670, 50);
            this.layoutControlItem_Salvar_XML.MaxSize = new System.Drawing.Size(150, 26);
            this.layoutControlItem_Salvar_XML.MinSize = new System.Drawing.Size(150, 26);
            this.layoutControlItem_Salvar_XML.Name = "layoutControlItem_Salvar_XML";
            this.layoutControlItem_Salvar_XML.Size = new System.Drawing.Size(150, 26);
            this.layoutControlItem_Salvar_XML.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Salvar_XML.TextVisible = false;
            // 
            // layoutControlItem_Anexar_XML
            // 
            this.layoutControlItem_Anexar_XML.Control = this.simpleButton_Anexar_XML;
            this.layoutControlItem_Anexar_XML.Location = new System.Drawing.Point(820, 50);
            this.layoutControlItem_Anexar_XML.MaxSize = new System.Drawing.Size(150, 26);
            this.layoutControlItem_Anexar_XML.MinSize = new System.Drawing.Size(150, 26);
            this.layoutControlItem_Anexar_XML.Name = "layoutControlItem_Anexar_XML";
            this.layoutControlItem_Anexar_XML.Size = new System.Drawing.Size(150, 26);
            this.layoutControlItem_Anexar_XML.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Anexar_XML.TextVisible = false;
            // 
            // layoutControlItem_Situacao
            // 
            this.layoutControlItem_Situacao.Control = this.memoEdit_Situacao;
            this.layoutControlItem_Situacao.Location = new System.Drawing.Point(0, 199);
            this.layoutControlItem_Situacao.Name = "layoutControlItem_Situacao";
            this.layoutControlItem_Situacao.Size = new System.Drawing.Size(880, 217);
            this.layoutControlItem_Situacao.Text = "Situação da NF-e:";
            this.layoutControlItem_Situacao.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Situacao.TextSize = new System.Drawing.Size(161, 13);
            // 
            // layoutControlItem_Copiar_Situacao
            // 
            this.layoutControlItem_Copiar_Situacao.Control = this.simpleButton_Copiar_Situacao;
            this.layoutControlItem_Copiar_Situacao.Location = new System.Drawing.Point(880, 199);
            this.layoutControlItem_Copiar_Situacao.MaxSize = new System.Drawing.Size(100, 26);
            this.layoutControlItem_Copiar_Situacao.MinSize = new System.Drawing.Size(100, 26);
            this.layoutControlItem_Copiar_Situacao.Name = "layoutControlItem_Copiar_Situacao";
            this.layoutControlItem_Copiar_Situacao.Size = new System.Drawing.Size(100, 26);
            this.layoutControlItem_Copiar_Situacao.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Copiar_Situacao.TextVisible = false;
            // 
            // emptySpaceItem_Situacao
            // 
            this.emptySpaceItem_Situacao.Location = new System.Drawing.Point(880, 225);
            this.emptySpaceItem_Situacao.Name = "emptySpaceItem_Situacao";
            this.emptySpaceItem_Situacao.Size = new System.Drawing.Size(100, 191);
            // 
            // uscNota_Fiscal_Propria_NFe_Identificacao
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "uscNota_Fiscal_Propria_NFe_Identificacao";
            this.Size = new System.Drawing.Size(980, 416);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Ambiente.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Tipo_Emissao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Finalidade.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_tpNFDebito.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_tpNFCredito.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Chave_Acesso.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Lote_Numero.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Lote_Recibo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Lote_Data.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Protocolo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Protocolo_Data.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Protocolo_Denegacao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Protocolo_Denegacao_Data.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_XML_Arquivo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Situacao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Ambiente)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Tipo_Emissao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Finalidade)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_tpNFDebito)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_tpNFCredito)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Chave_Acesso)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Copiar_Chave)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Lote_Numero)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Copiar_Lote)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Lote_Recibo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Lote_Data)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Copiar_Recibo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Autorizacao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Protocolo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Protocolo_Data)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Copiar_Protocolo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Protocolo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Protocolo_Denegacao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Protocolo_Denegacao_Data)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Denegacao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_XML_Arquivo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Salvar_XML)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Anexar_XML)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Situacao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Copiar_Situacao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Situacao)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Hosts all the editors. Root and the Autorizacao group arrange them in rows, and the
        /// empty space items fill the gaps.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.TextEdit textEdit_Ambiente;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Tipo_Emissao;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Finalidade;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_tpNFDebito;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_tpNFCredito;
        private DevExpress.XtraEditors.TextEdit textEdit_Chave_Acesso;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Copiar_Chave;
        private DevExpress.XtraEditors.TextEdit textEdit_Lote_Numero;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Copiar_Lote;
        private DevExpress.XtraEditors.TextEdit textEdit_Lote_Recibo;
        private DevExpress.XtraEditors.TextEdit textEdit_Lote_Data;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Copiar_Recibo;
        private DevExpress.XtraEditors.TextEdit textEdit_Protocolo;
        private DevExpress.XtraEditors.TextEdit textEdit_Protocolo_Data;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Copiar_Protocolo;
        private DevExpress.XtraEditors.TextEdit textEdit_Protocolo_Denegacao;
        private DevExpress.XtraEditors.TextEdit textEdit_Protocolo_Denegacao_Data;
        private DevExpress.XtraEditors.TextEdit textEdit_XML_Arquivo;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Salvar_XML;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Anexar_XML;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Situacao;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Copiar_Situacao;
        /// <summary>
        /// Layout items that place each editor and give it its caption. The code never reads them
        /// outside InitializeComponent.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Ambiente;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Tipo_Emissao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Finalidade;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_tpNFDebito;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_tpNFCredito;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Chave_Acesso;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Copiar_Chave;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Lote_Numero;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Copiar_Lote;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Lote_Recibo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Lote_Data;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Copiar_Recibo;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Autorizacao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Protocolo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Protocolo_Data;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Copiar_Protocolo;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Protocolo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Protocolo_Denegacao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Protocolo_Denegacao_Data;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Denegacao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_XML_Arquivo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Salvar_XML;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Anexar_XML;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Situacao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Copiar_Situacao;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Situacao;

        #endregion
    }
}
