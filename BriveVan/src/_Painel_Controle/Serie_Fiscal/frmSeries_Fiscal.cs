/*
 * Edits one row of Fiscal_Series. At startup the form fills its option lists and checks which
 * optional columns exist. Carregar loads a stored row into the editors, and Salvar writes them
 * back as an insert or an update, with a logo procedure call and an audit log entry, all in one
 * transaction. Selection events rerun Ajustar_Modelo and Ajustar_Logo_DANFSe, which show or hide
 * tabs and enable, disable or reset the editors that depend on the choice. The myCarrebando flag
 * is shared state: while Carregar runs it stops the URL auto-fill and the model defaults from
 * overwriting stored values. The myTem_ flags, set once at startup, decide whether each optional
 * section is loaded, edited and saved.
 */
using System.Linq;

namespace BriveVan._Painel_Controle.Serie_Fiscal
{
  public partial class frmSeries_Fiscal :
    DevExpress.XtraEditors.XtraForm
  {
    #region VARIAVEIS

    /// <summary>
    /// Key of the series being edited. Null or blank means a new series, in which case Salvar picks
    /// a free key from chaves instead of updating a row.
    /// </summary>
    private string myID;
    /// <summary>
    /// True only while Carregar runs, and reset in its finally block, so the event handlers can
    /// tell values filled by code from changes made by the user.
    /// </summary>
    private bool myCarrebando;
    /// <summary>
    /// Image bytes of the series logo, or null when there is none. Mostrar_Logo stores an empty
    /// array as null, so a non-null value always has content.
    /// </summary>
    private byte[] myLogo_Serie;
    /// <summary>
    /// Each myTem_ flag records whether an optional column exists in dbo.Fiscal_Series. A flag
    /// stays false if the startup check fails, and a false flag disables and skips that feature on
    /// load and save. This one covers seri_danfse_logo.
    /// </summary>
    private bool myTem_Logo_DANFSe;
    /// <summary>
    /// Covers seri_print_boleto and gates both boleto combos.
    /// </summary>
    private bool myTem_Boletos_Impressao;
    /// <summary>
    /// Covers seri_print_vias and gates the copies combo.
    /// </summary>
    private bool myTem_Vias;
    /// <summary>
    /// Key of the "not defined" item in both boleto combos. Boletos_Opcao returns it for an empty
    /// selection, and Salvar writes it as SQL NULL.
    /// </summary>
    private const string cntBoletos_Nao_Definido = "-1";
    /// <summary>
    /// Covers seri_email_cco and gates both copy-address fields.
    /// </summary>
    private bool myTem_Email_Copia;
    /// <summary>
    /// Key of the first Logo DANFSe item. Ajustar_Logo_DANFSe treats an empty selection as this
    /// key, so an empty selection never counts as an own logo.
    /// </summary>
    private const string cntLogo_Nao_Se_Aplica = "-1";

    /// <summary>
    /// Candidate primary keys for new series, filled in Inicializar_Componentes. Values 1..9 map to
    /// "1".."9" and 10..35 map to "A".."Z", giving 35 keys tried in that order.
    /// </summary>
    private System.Collections.Generic.Dictionary<int, string> chaves =
      new System.Collections.Generic.Dictionary<int, string>();

    #endregion [ VARIAVEIS ]

    #region CONSTRUTOR

    public frmSeries_Fiscal()
    {
      // Must run first, because every control used below is created here.
      InitializeComponent();

      // Runs before any handler below is attached, so its SelectedIndex assignments trigger no
      // dependent logic; it calls the Ajustar_ methods itself at the end instead.
      Inicializar_Componentes();

      //Eventos....
      comboBoxEdit_Padrao_NFSe
        .SelectedIndexChanged += (s, e) =>
        {
          // Skipped during Carregar so the URL read from the database is not replaced.
          if(myCarrebando)
            return;

          // With no selection there is no standard to react to.
          if(comboBoxEdit_Padrao_NFSe.SelectedIndex == -1)
            return;

          // Only this one standard gets a fixed URL template. Selecting any other standard leaves
          // the current URL text as it is.
          if(comboBoxEdit_Padrao_NFSe.Text == "SIGISSWEB_VALINHOS")
          {
            memoEdit_URL.Text =
              "https://valinhos.sigissweb.com/validarnfe?codigo=@fiou_nfe_protocolo";
          }
        };

      // These three handlers call the same method, so changing the model, the NFS-e standard or
      // the logo choice each rechecks whether the DANFSe logo applies.
      comboBoxEdit_Modelo.SelectedIndexChanged +=
        (s, e) => { Ajustar_Logo_DANFSe(); };

      comboBoxEdit_Padrao_NFSe.SelectedIndexChanged +=
        (s, e) => { Ajustar_Logo_DANFSe(); };

      // When Ajustar_Logo_DANFSe sets this combo's SelectedIndex to 0, this event fires and the
      // method runs once more; that pass finds index 0 and changes nothing.
      comboBoxEdit_Logo_DANFSe.SelectedIndexChanged +=
        (s, e) => { Ajustar_Logo_DANFSe(); };

      // Os padrões do modelo só são aplicados quando o usuário troca o
      // modelo, não durante o Carregar.
      comboBoxEdit_Modelo.SelectedIndexChanged +=
        (s, e) => { Ajustar_Modelo(!myCarrebando); };

      // The picked file is checked before it replaces the current logo.
      simpleButton_Carregar_Logo.Click += (s, e) => { Carregar_Logo(); };

      // Passing null clears the stored bytes and the picture, and the rerun of Ajustar_Logo_DANFSe
      // then disables this button.
      simpleButton_Remover_Logo.Click += (s, e) => { Mostrar_Logo(null); };
    }

    #endregion [ CONSTRUTOR ]

    /// <summary>
    /// Reads the selected model key, derives which tabs are visible and picks a visible tab. When
    /// bAplicar_Padroes is true it also resets editors that do not apply to the new model. It ends
    /// with Ajustar_Boletos and Ajustar_Vias, which add the column-flag checks.
    /// </summary>
    private void Ajustar_Modelo(bool bAplicar_Padroes)
    {
      // Mostra só as seções do modelo escolhido.
      string sModelo =
        comboBoxEdit_Modelo.SelectedIndex < 0 ?
          string.Empty :
          Componentes.Extensoes.ExtComboBoxEdit
            .CALTARIX_Pegar_Item(comboBoxEdit_Modelo).Chave;

      // Keys come from the model items added in Inicializar_Componentes. An empty key (no
      // selection) makes every flag false, so all tabs and the tab group are hidden.
      bool bMostrarNFe   = sModelo == "55";
      bool bMostrarNFCe  = sModelo == "65";
      bool bMostrarNFSe  = sModelo == "NFSE";
      // Both "1" and "1A" show the printing tab, though only "1" enables the report name and
      // number options further down.
      bool bMostrarLivre = sModelo == "1" || sModelo == "1A";

      Mostrar_Aba(this.layoutControlGroup_NFe, bMostrarNFe);
      Mostrar_Aba(this.layoutControlGroup_NFSe, bMostrarNFSe);
      Mostrar_Aba(this.layoutControlGroup_Livre, bMostrarLivre);
      // The e-mail and printing/boletos tabs serve the three electronic models. For example, "65"
      // shows both of them while the NF-e and NFS-e tabs stay hidden.
      Mostrar_Aba(this.layoutControlGroup4, bMostrarNFe | bMostrarNFCe | bMostrarNFSe);
      Mostrar_Aba(this.layoutControlGroup_Boletos, bMostrarNFe | bMostrarNFCe | bMostrarNFSe);

      // As opções de boletos só aparecem nas séries NF-e e NFS-e.
      DevExpress.XtraLayout.Utils.LayoutVisibility lvBoletos =
        bMostrarNFe | bMostrarNFSe ?
          DevExpress.XtraLayout.Utils.LayoutVisibility.Always :
          DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
      // For NFC-e the boletos tab stays visible but holds only the copies combo, which is why its
      // title is shortened just below.
      this.layoutControlItem_Boletos_Impressao.Visibility = lvBoletos;
      this.layoutControlItem21.Visibility = lvBoletos;
      this.layoutControlGroup_Boletos.Text = bMostrarNFCe ?
        "Impressão" : "Impressão e boletos";

      // A primeira aba visível passa a ser a selecionada; sem nenhuma
      // aba visível o grupo de abas some.
      DevExpress.XtraLayout.LayoutGroup objAba_Fallback =
        System.Linq.Enumerable.FirstOrDefault(
          System.Linq.Enumerable.Cast<DevExpress.XtraLayout.LayoutGroup>(
            this.tabbedControlGroup_Modelo.TabPages),
          x => x.Visibility ==
            DevExpress.XtraLayout.Utils.LayoutVisibility.Always);
      // Pages are checked in TabPages order: NF-e, NFS-e, printing, e-mail, boletos. For model
      // "65" the first three are hidden, so the e-mail page is the fallback. Models "2", "2D" and
      // "59" show no page, so the whole group is hidden.
      this.tabbedControlGroup_Modelo.Visibility = objAba_Fallback == null ?
        DevExpress.XtraLayout.Utils.LayoutVisibility.Never :
        DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
      // The current page is kept while it is still visible; it is replaced only when it is hidden
      // or unset.
      if(objAba_Fallback != null &&
        (this.tabbedControlGroup_Modelo.SelectedTabPage == null ||
          this.tabbedControlGroup_Modelo.SelectedTabPage.Visibility !=
            DevExpress.XtraLayout.Utils.LayoutVisibility.Always))
      {
        this.tabbedControlGroup_Modelo.SelectedTabPage = objAba_Fallback;
      }

      // O Report Name só tem caso de uso no Modelo 1.
      this.textEdit_RPT.Enabled = sModelo == "1";
      // O "Print Selo Number" também só se aplica ao Modelo 1.
      this.checkEdit_Print_Selo_Number.Enabled = sModelo == "1";

      // False during initialization and Carregar, so stored values survive. True only when the
      // model-change handler runs outside Carregar.
      if(bAplicar_Padroes)
      {
        // Clears the values of the editors just disabled above, so a hidden report name or flag is
        // not saved under another model.
        if(sModelo != "1")
        {
          this.textEdit_RPT.Text = string.Empty;
          this.checkEdit_Print_Selo_Number.Checked = false;
        }

        // Fora do modelo livre vale Show Print = 1 e Print Auto = 0.
        if(!bMostrarLivre)
        {
          // These two values are fixed for every non-free model whenever the user changes the
          // model.
          this.checkEdit_Show_Print.Checked = true;
          this.checkEdit_Print_Auto.Checked = false;
        }

        // Fora da NFS-e o Padrão da NFS-e volta ao não especificado.
        if(!bMostrarNFSe && this.comboBoxEdit_Padrao_NFSe.SelectedIndex != 0)
          this.comboBoxEdit_Padrao_NFSe.SelectedIndex = 0;

        // Nas séries NF-e/NFS-e a escolha dos boletos começa definida.
        if((bMostrarNFe || bMostrarNFSe) && this.myTem_Boletos_Impressao)
        {
          // Only an undefined choice is replaced with "1"; a choice the user already made is kept.
          if(Boletos_Opcao(this.comboBoxEdit_Boletos_Impressao) ==
              cntBoletos_Nao_Definido)
          {
            Componentes.Extensoes.ExtComboBoxEdit.CALTARIX_Posicionar_Item(
              this.comboBoxEdit_Boletos_Impressao, "1");
          }

          if(Boletos_Opcao(this.comboBoxEdit_Anexar_Boletos) ==
              cntBoletos_Nao_Definido)
          {
            Componentes.Extensoes.ExtComboBoxEdit.CALTARIX_Posicionar_Item(
              this.comboBoxEdit_Anexar_Boletos, "1");
          }
        }
      }

      // Runs after the defaults. For models other than "55" and "NFSE" it puts both boleto combos
      // back to undefined and disables them.
      Ajustar_Boletos();
      // Copies apply only to the three electronic models.
      Ajustar_Vias(bMostrarNFe | bMostrarNFCe | bMostrarNFSe);
    }

    /// <summary>
    /// Enables the copies combo only when the model allows copies and the column exists; otherwise
    /// it forces the combo to "1".
    /// </summary>
    private void Ajustar_Vias(bool bAplica)
    {
      // A missing seri_print_vias column overrides the model, so the combo is reset and locked
      // whatever the model is.
      bAplica = bAplica && this.myTem_Vias;

      // Sem o recurso, volta ao padrão de uma via.
      if(!bAplica)
      {
        Componentes.Extensoes.ExtComboBoxEdit.CALTARIX_Posicionar_Item(
          this.comboBoxEdit_Vias, "1");
      }

      this.comboBoxEdit_Vias.Enabled = bAplica;
    }

    /// <summary>
    /// Returns the selected number of copies. It falls back to 1 when nothing is selected or the
    /// key is not an integer. Salvar stores 1 or less as NULL.
    /// </summary>
    private int Vias_Opcao()
    {
      int iVias;
      if(this.comboBoxEdit_Vias.SelectedIndex < 0 ||
        !int.TryParse(Componentes.Extensoes.ExtComboBoxEdit
          .CALTARIX_Pegar_Item(this.comboBoxEdit_Vias).Chave, out iVias))
      {
        return 1;
      }

      return iVias;
    }

    private static void Mostrar_Aba(
      DevExpress.XtraLayout.LayoutControlGroup objAba,
      bool bMostrar)
    {
      // Never hides a page only partly: each tab is either always shown or never shown.
      objAba.Visibility = bMostrar ?
        DevExpress.XtraLayout.Utils.LayoutVisibility.Always :
        DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
    }

    /// <summary>
    /// Checks one copy-address field before saving. A blank field returns true with an empty
    /// sEmails. Otherwise the list is sanitized, and the method rejects invalid tokens or a result
    /// over 500 characters; on success it writes the sanitized list back into the field.
    /// </summary>
    private bool Validar_Emails_Copia(
      DevExpress.XtraEditors.TextEdit objCampo,
      string sCampo,
      out string sEmails)
    {
      sEmails = string.Empty;

      string sTexto = objCampo.Text.Trim();
      if(sTexto == string.Empty)
        return true;

      // The sanitized list is read as ';'-separated, and its trimmed entries form the set that
      // every original token must appear in.
      sEmails = CALTARIX.Extensions.ExtString.CALTARIX_Sanitizar_Emails(sTexto);

      var setValidos = new System.Collections.Generic.HashSet<string>(
        sEmails.Split(new char[] { ';' },
          System.StringSplitOptions.RemoveEmptyEntries)
          .Select(x => x.Trim()));

      // The raw text is split on both commas and semicolons. A token counts as invalid when the
      // validity check fails or when its lower-cased form is missing from the sanitized set.
      // Repeated invalid tokens are reported once.
      System.Collections.Generic.List<string> lstInvalidos =
        sTexto.Split(new char[] { ',', ';' },
            System.StringSplitOptions.RemoveEmptyEntries)
          .Select(x => x.Trim())
          .Where(x => x != string.Empty &&
            (!CALTARIX.Extensions.ExtString.CALTARIX_Eh_Email_Valido(x, false) ||
              !setValidos.Contains(x.ToLowerInvariant())))
          .Distinct()
          .ToList();

      if(lstInvalidos.Count > 0)
      {
        // The message picks singular or plural wording by count; for example, two bad tokens
        // produce "2 endereços ... não são válidos".
        Util.Mensagem.Exibir_Aviso(
          (lstInvalidos.Count == 1 ?
            "Um endereço" : string.Format("{0} endereços",
              lstInvalidos.Count)) + " do campo " + sCampo + " não " +
          (lstInvalidos.Count == 1 ? "é válido" : "são válidos") +
          " e o e-mail não chegaria a " +
          (lstInvalidos.Count == 1 ?
            "ele" : "eles") + ": " +
          string.Join(", ", lstInvalidos) + ".\r\n\r\n" +
          "Para resolver, corrija ou apague " +
          (lstInvalidos.Count == 1 ?
            "o endereço" : "os endereços") +
          " e separe cada um com ponto e vírgula.");

        // Focus returns to the field at fault, and the false result makes Salvar stop before any
        // database work.
        objCampo.Focus();
        return false;
      }

      // The limit is checked on the sanitized list, since sanitizing can change its length. The
      // limit matches the field's MaxLength of 500.
      if(sEmails.Length > 500)
      {
        Util.Mensagem.Exibir_Aviso(string.Format(
          "O campo {0} passou de 500 caracteres ({1}).\r\n\r\n" +
          "Para resolver, tire alguns endereços. Uma lista de distribuição " +
          "do seu servidor de e-mail ocupa um endereço só.", sCampo,
          sEmails.Length));

        objCampo.Focus();
        return false;
      }

      // Shows the user the exact text that will be saved.
      objCampo.Text = sEmails;
      return true;
    }

    /// <summary>
    /// The boleto combos can be edited only when seri_print_boleto exists and the model is "55" or
    /// "NFSE". Otherwise both are forced to the undefined item, which Salvar writes as NULL.
    /// </summary>
    private void Ajustar_Boletos()
    {
      bool bAplica =
        this.myTem_Boletos_Impressao && this.Boletos_Aplica();

      if(!bAplica)
      {
        Componentes.Extensoes.ExtComboBoxEdit.CALTARIX_Posicionar_Item(
          this.comboBoxEdit_Boletos_Impressao, cntBoletos_Nao_Definido);
        Componentes.Extensoes.ExtComboBoxEdit.CALTARIX_Posicionar_Item(
          this.comboBoxEdit_Anexar_Boletos, cntBoletos_Nao_Definido);
      }

      this.comboBoxEdit_Boletos_Impressao.Enabled = bAplica;
      this.comboBoxEdit_Anexar_Boletos.Enabled = bAplica;
    }

    private bool Boletos_Aplica()
    {
      // No model selected counts as not applicable.
      if(this.comboBoxEdit_Modelo.SelectedIndex < 0)
        return false;

      string sModelo =
        Componentes.Extensoes.ExtComboBoxEdit
          .CALTARIX_Pegar_Item(this.comboBoxEdit_Modelo).Chave;

      // Unlike the tab visibility, NFC-e "65" is left out here, so its boleto choices always stay
      // undefined.
      return sModelo == "55" || sModelo == "NFSE";
    }

    private static string Boletos_Opcao(
      DevExpress.XtraEditors.ComboBoxEdit combo)
    {
      // An empty selection reads as the undefined key, so callers compare against a single value.
      return combo.SelectedIndex < 0 ?
        cntBoletos_Nao_Definido :
        Componentes.Extensoes.ExtComboBoxEdit
          .CALTARIX_Pegar_Item(combo).Chave;
    }

    /// <summary>
    /// Decides whether the DANFSe logo choice applies, and keeps the combo and the own-logo
    /// controls in step with that decision.
    /// </summary>
    private void Ajustar_Logo_DANFSe()
    {
      bool bAplica_Logo = this.myTem_Logo_DANFSe && this.Logo_DANFSe_Aplica();

      // When the choice does not apply, it goes back to the first item, the "not applicable"
      // entry.
      if(!bAplica_Logo && this.comboBoxEdit_Logo_DANFSe.SelectedIndex != 0)
      {
        this.comboBoxEdit_Logo_DANFSe.SelectedIndex = 0;
      }
      else if(bAplica_Logo && this.comboBoxEdit_Logo_DANFSe.SelectedIndex <= 0)
      {
        // When the choice applies but is empty or on the "not applicable" item, it defaults to key
        // "1".
        Componentes.Extensoes.ExtComboBoxEdit.CALTARIX_Posicionar_Item(
          this.comboBoxEdit_Logo_DANFSe, "1");
      }

      this.comboBoxEdit_Logo_DANFSe.Enabled = bAplica_Logo;

      string sLogo =
        this.comboBoxEdit_Logo_DANFSe.SelectedIndex < 0 ?
          cntLogo_Nao_Se_Aplica :
          Componentes.Extensoes.ExtComboBoxEdit
            .CALTARIX_Pegar_Item(this.comboBoxEdit_Logo_DANFSe).Chave;

      // Keys "1" and "3" include the series' own logo, so only they enable the picture controls.
      // For example, key "2" keeps any stored logo but locks its controls.
      bool bLogo_Proprio = bAplica_Logo && (sLogo == "1" || sLogo == "3");

      this.pictureEdit_Logo_Serie.Enabled = bLogo_Proprio;
      this.simpleButton_Carregar_Logo.Enabled = bLogo_Proprio;
      // Removing needs a logo in memory, so this button follows myLogo_Serie as Mostrar_Logo
      // updates it.
      this.simpleButton_Remover_Logo.Enabled =
        bLogo_Proprio && this.myLogo_Serie != null;
    }

    private bool Logo_DANFSe_Aplica()
    {
      // Requires model "NFSE" and the standard text "NACIONAL", compared after trimming and
      // upper-casing. Salvar uses the same test to demand a logo choice.
      return this.comboBoxEdit_Modelo.SelectedIndex >= 0 &&
        Componentes.Extensoes.ExtComboBoxEdit
          .CALTARIX_Pegar_Item(this.comboBoxEdit_Modelo).Chave == "NFSE" &&
        this.comboBoxEdit_Padrao_NFSe.Text.Trim().ToUpper() == "NACIONAL";
    }

    private void Carregar_Logo()
    {
      using(System.Windows.Forms.OpenFileDialog dlgArquivo =
        new System.Windows.Forms.OpenFileDialog())
      {
        dlgArquivo.Title = "Logo da série";
        dlgArquivo.Filter =
          "Imagens (*.png;*.jpg;*.jpeg;*.bmp;*.gif)|*.png;*.jpg;*.jpeg;*.bmp;*.gif";

        // Cancelling the dialog returns with nothing changed.
        if(dlgArquivo.ShowDialog(this) != System.Windows.Forms.DialogResult.OK)
          return;

        try
        {
          // Any failure to read or decode the file falls into the catch below, which leaves the
          // current logo unchanged.
          byte[] arrLogo = System.IO.File.ReadAllBytes(dlgArquivo.FileName);

          // Confere se o arquivo é uma imagem legível.
          using(System.IO.MemoryStream msLogo =
            new System.IO.MemoryStream(arrLogo))
          {
            // The decoded image is disposed at once; decoding serves only as a check that the
            // bytes are an image.
            using(System.Drawing.Image.FromStream(msLogo))
            {
            }
          }

          Mostrar_Logo(arrLogo);
        }
        catch(System.Exception)
        {
          Util.Mensagem.Exibir_Aviso(
            "O arquivo escolhido não é uma imagem que o sistema consiga ler. " +
            "Use PNG, JPG, BMP ou GIF.");
        }
      }
    }

    private void Mostrar_Logo(byte[] arrLogo)
    {
      // An empty array is treated like null, so the rest of the form only has to test for null.
      this.myLogo_Serie =
        arrLogo != null && arrLogo.Length != 0 ? arrLogo : null;

      if(this.myLogo_Serie == null)
      {
        this.pictureEdit_Logo_Serie.Image = null;
      }
      else
      {
        using(System.IO.MemoryStream msLogo =
          new System.IO.MemoryStream(this.myLogo_Serie))
        {
          using(System.Drawing.Image imgLogo =
            System.Drawing.Image.FromStream(msLogo))
          {
            // A Bitmap copy is displayed because an image loaded with Image.FromStream needs its
            // stream to stay open, and this stream is disposed when the using block ends.
            this.pictureEdit_Logo_Serie.Image =
              new System.Drawing.Bitmap(imgLogo);
          }
        }
      }

      // Reruns so the remove button reflects whether a logo now exists.
      Ajustar_Logo_DANFSe();
    }

    private static string Sql_Texto(string sValor)
    {
      // Doubles apostrophes for use inside SQL string literals, and turns null into empty text;
      // for example, A'B becomes A''B.
      return (sValor ?? string.Empty).Replace("'", "''");
    }

    /// <summary>
    /// Called once from the constructor. It fills the fixed option lists and builds the key table,
    /// then checks the optional columns and loads the database lists over one connection. Finally
    /// it registers validation and applies the initial layout.
    /// </summary>
    private void Inicializar_Componentes()
    {
      // Hands Salvar to the shared form extension, with the Salvar configuration, as the form's
      // save action.
      Componentes.Extensoes.ExtXtraForm.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(
        this, Componentes.Extensoes.ExtXtraForm.eTP_Conf.Salvar, Salvar, false);

      //Modelo....
      comboBoxEdit_Modelo.Properties.TextEditStyle =
        DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
      // BeginUpdate and EndUpdate batch the item additions into a single refresh.
      comboBoxEdit_Modelo.Properties.BeginUpdate();
      Componentes.Extensoes.ExtComboBoxEdit.CALTARIX_Adicionar_Item(
        comboBoxEdit_Modelo, "1", "Modelo 1 ou Livre");
      Componentes.Extensoes.ExtComboBoxEdit.CALTARIX_Adicionar_Item(
        comboBoxEdit_Modelo, "1A", "Modelo 1A");
      Componentes.Extensoes.ExtComboBoxEdit.CALTARIX_Adicionar_Item(
        comboBoxEdit_Modelo, "2", "Modelo 2 Consumidor");
      Componentes.Extensoes.ExtComboBoxEdit.CALTARIX_Adicionar_Item(
        comboBoxEdit_Modelo, "2D", "Modelo 2D - ECF");
      Componentes.Extensoes.ExtComboBoxEdit.CALTARIX_Adicionar_Item(
        comboBoxEdit_Modelo, "55", "Modelo 55 - NF-e (Nota Fiscal Eletrônica)");
      Componentes.Extensoes.ExtComboBoxEdit.CALTARIX_Adicionar_Item(
        comboBoxEdit_Modelo, "59", "Modelo 59 - CF-e SAT");
      Componentes.Extensoes.ExtComboBoxEdit.CALTARIX_Adicionar_Item(
        comboBoxEdit_Modelo, "65",
        "Modelo 65 - NFC-e (Nota Fiscal Eletrônica do Consumidor)");
      Componentes.Extensoes.ExtComboBoxEdit.CALTARIX_Adicionar_Item(
        comboBoxEdit_Modelo, "NFSE", "NFS-e Municipal");
      comboBoxEdit_Modelo.Properties.EndUpdate();

      //Série....
      comboBoxEdit_Serie.Properties.BeginUpdate();
      // This combo keeps its text editor enabled, and Salvar stores its Text, so a typed series
      // number is saved as well as a listed one.
      comboBoxEdit_Serie.Properties.Items.Add("000");
      comboBoxEdit_Serie.Properties.Items.Add("001");
      comboBoxEdit_Serie.Properties.Items.Add("002");
      comboBoxEdit_Serie.Properties.Items.Add("003");
      comboBoxEdit_Serie.Properties.Items.Add("004");
      comboBoxEdit_Serie.Properties.Items.Add("005");
      comboBoxEdit_Serie.Properties.EndUpdate();

      //Padrão NFS-e....
      comboBoxEdit_Padrao_NFSe.Properties.TextEditStyle =
        DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
      comboBoxEdit_Padrao_NFSe.Properties.BeginUpdate();
      // Only this first item carries a key; the standards after it are plain strings. Salvar and
      // Carregar therefore use index 0 for "unspecified" and the text for everything else, not a
      // key.
      Componentes.Extensoes.ExtComboBoxEdit.CALTARIX_Adicionar_Item(
        comboBoxEdit_Padrao_NFSe, "-1", "<NÃO ESPECIFICADO>");
      comboBoxEdit_Padrao_NFSe.Properties.Items.Add("NACIONAL");
      comboBoxEdit_Padrao_NFSe.Properties.Items.Add("GINFES");
      comboBoxEdit_Padrao_NFSe.Properties.Items.Add("TIPLAN");
      comboBoxEdit_Padrao_NFSe.Properties.Items.Add("DSF_v203");
      comboBoxEdit_Padrao_NFSe.Properties.Items.Add("DSF");
      comboBoxEdit_Padrao_NFSe.Properties.Items.Add("VINHEDO");
      comboBoxEdit_Padrao_NFSe.Properties.Items.Add("VALINHOS");
      comboBoxEdit_Padrao_NFSe.Properties.Items.Add("CHAPECO");
      comboBoxEdit_Padrao_NFSe.Properties.Items.Add("SIGISSWEB_VALINHOS");
      comboBoxEdit_Padrao_NFSe.Properties.Items.Add("SONNER");
      comboBoxEdit_Padrao_NFSe.Properties.EndUpdate();
      // Set before the handlers exist, so this triggers no URL or logo logic.
      comboBoxEdit_Padrao_NFSe.SelectedIndex = 0;

      //Orientação DANFE....
      comboBoxEdit_Orientacao_Danfe.Properties.TextEditStyle =
        DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
      comboBoxEdit_Orientacao_Danfe.Properties.BeginUpdate();
      Componentes.Extensoes.ExtComboBoxEdit.CALTARIX_Adicionar_Item(
        comboBoxEdit_Orientacao_Danfe, "1", "1 - Impressão em Retrato");
      comboBoxEdit_Orientacao_Danfe.Properties.EndUpdate();
      // There is only one orientation item, and Salvar always saves its key.
      comboBoxEdit_Orientacao_Danfe.SelectedIndex = 0;

      //Logo DANFSe....
      comboBoxEdit_Logo_DANFSe.Properties.TextEditStyle =
        DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
      comboBoxEdit_Logo_DANFSe.Properties.BeginUpdate();
      Componentes.Extensoes.ExtComboBoxEdit.CALTARIX_Adicionar_Item(
        comboBoxEdit_Logo_DANFSe, cntLogo_Nao_Se_Aplica, "<NÃO SE APLICA>");
      Componentes.Extensoes.ExtComboBoxEdit.CALTARIX_Adicionar_Item(
        comboBoxEdit_Logo_DANFSe, "1",
        "1 - LOGO PRÓPRIO (da série ou, sem ele, o do DANFE da filial)");
      Componentes.Extensoes.ExtComboBoxEdit.CALTARIX_Adicionar_Item(
        comboBoxEdit_Logo_DANFSe, "2", "2 - LOGO DO GOVERNO");
      Componentes.Extensoes.ExtComboBoxEdit.CALTARIX_Adicionar_Item(
        comboBoxEdit_Logo_DANFSe, "3", "3 - OS DOIS LOGOS");
      comboBoxEdit_Logo_DANFSe.Properties.EndUpdate();
      comboBoxEdit_Logo_DANFSe.SelectedIndex = 0;

      //Chaves das séries: 1..9 e A..Z....
      for(int iChave = 1; iChave <= 9; iChave++)
        chaves[iChave] = iChave.ToString();

      // The letter is offset from 'A', so 10 gives "A" and 35 gives 'A'+25, which is "Z".
      for(int iChave = 10; iChave <= 35; iChave++)
        chaves[iChave] = ((char)('A' + (iChave - 10))).ToString();

      CALTARIX.ConexaoSqlClient objConexao = null;
      try
      {
        objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

        // COL_LENGTH returns NULL for a missing column, so each query yields 0 or 1 and the flag
        // is true only for "1".
        myTem_Logo_DANFSe = objConexao.Pegar_Campo(
          "SELECT CASE WHEN COL_LENGTH('dbo.Fiscal_Series', 'seri_danfse_logo') IS NULL THEN 0 ELSE 1 END",
          null).ToString() == "1";
        myTem_Boletos_Impressao = objConexao.Pegar_Campo(
          "SELECT CASE WHEN COL_LENGTH('dbo.Fiscal_Series', 'seri_print_boleto') IS NULL THEN 0 ELSE 1 END",
          null).ToString() == "1";
        myTem_Vias = objConexao.Pegar_Campo(
          "SELECT CASE WHEN COL_LENGTH('dbo.Fiscal_Series', 'seri_print_vias') IS NULL THEN 0 ELSE 1 END",
          null).ToString() == "1";
        myTem_Email_Copia = objConexao.Pegar_Campo(
          "SELECT CASE WHEN COL_LENGTH('dbo.Fiscal_Series', 'seri_email_cco') IS NULL THEN 0 ELSE 1 END",
          null).ToString() == "1";

        // Without the column, the copy fields stay disabled for the life of the form.
        textEdit_Email_CC.Enabled = myTem_Email_Copia;
        textEdit_Email_CCO.Enabled = myTem_Email_Copia;

        caltarixFiltro_Filial_searchLookUpEdit_Filial.CALTARIX_Carregar(objConexao);

        //Movimento financeiro....
        comboBoxEdit_Mofi.Properties.TextEditStyle =
          DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        comboBoxEdit_Mofi.Properties.BeginUpdate();
        // Index 0 is the unspecified entry, which Salvar writes as NULL.
        Componentes.Extensoes.ExtComboBoxEdit.CALTARIX_Adicionar_Item(
          comboBoxEdit_Mofi, "-1", "<NÃO ESPECIFICADO>");

        // Lists only finance movement types with mofi_quit = 1, ordered by code. Each is keyed by
        // its primary key and shown by its description.
        string sSQL =
          "SELECT mofi_pkey, mofi_code, mofi_desc FROM Moviment_Finance_Type " +
          "WHERE mofi_quit = 1 ORDER BY mofi_code";
        foreach(System.Data.DataRow drMofi in
          objConexao.Carregar_DataSet(sSQL).Tables[0].Rows)
        {
          Componentes.Extensoes.ExtComboBoxEdit.CALTARIX_Adicionar_Item(
            comboBoxEdit_Mofi, drMofi["mofi_pkey"].ToString(),
            drMofi["mofi_desc"].ToString());
        }
        comboBoxEdit_Mofi.Properties.EndUpdate();
        comboBoxEdit_Mofi.SelectedIndex = 0;

        //E-mail....
        caltarixFiltro_Email_Conta_searchLookUpEdit.CALTARIX_Permitir_Opcao_Todos = false;
        caltarixFiltro_Email_Conta_searchLookUpEdit.CALTARIX_Carregar(objConexao);
        caltarixFiltro_Email_Template_searchLookUpEdit.CALTARIX_Permitir_Opcao_Todos = false;
        caltarixFiltro_Email_Template_searchLookUpEdit.CALTARIX_Carregar(objConexao);

        //Boletos na impressão....
        comboBoxEdit_Boletos_Impressao.Properties.TextEditStyle =
          DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        comboBoxEdit_Boletos_Impressao.Properties.BeginUpdate();
        Componentes.Extensoes.ExtComboBoxEdit.CALTARIX_Adicionar_Item(
          comboBoxEdit_Boletos_Impressao, cntBoletos_Nao_Definido,
          "<NÃO DEFINIDO>");
        Componentes.Extensoes.ExtComboBoxEdit.CALTARIX_Adicionar_Item(
          comboBoxEdit_Boletos_Impressao, "0", "0 - Somente o documento");
        Componentes.Extensoes.ExtComboBoxEdit.CALTARIX_Adicionar_Item(
          comboBoxEdit_Boletos_Impressao, "1",
          "1 - Documento e boletos num PDF só");
        Componentes.Extensoes.ExtComboBoxEdit.CALTARIX_Adicionar_Item(
          comboBoxEdit_Boletos_Impressao, "2",
          "2 - Documento e boletos separados");
        comboBoxEdit_Boletos_Impressao.Properties.EndUpdate();
        comboBoxEdit_Boletos_Impressao.SelectedIndex = 0;

        //Boletos no e-mail....
        comboBoxEdit_Anexar_Boletos.Properties.TextEditStyle =
          DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        comboBoxEdit_Anexar_Boletos.Properties.BeginUpdate();
        Componentes.Extensoes.ExtComboBoxEdit.CALTARIX_Adicionar_Item(
          comboBoxEdit_Anexar_Boletos, cntBoletos_Nao_Definido,
          "<NÃO DEFINIDO>");
        Componentes.Extensoes.ExtComboBoxEdit.CALTARIX_Adicionar_Item(
          comboBoxEdit_Anexar_Boletos, "0", "0 - Sem boletos");
        Componentes.Extensoes.ExtComboBoxEdit.CALTARIX_Adicionar_Item(
          comboBoxEdit_Anexar_Boletos, "1", "1 - Boletos num PDF à parte");
        Componentes.Extensoes.ExtComboBoxEdit.CALTARIX_Adicionar_Item(
          comboBoxEdit_Anexar_Boletos, "2",
          "2 - Documento e boletos num PDF só");
        Componentes.Extensoes.ExtComboBoxEdit.CALTARIX_Adicionar_Item(
          comboBoxEdit_Anexar_Boletos, "3", "3 - Cada boleto num PDF");
        comboBoxEdit_Anexar_Boletos.Properties.EndUpdate();
        comboBoxEdit_Anexar_Boletos.SelectedIndex = 0;

        //Vias....
        comboBoxEdit_Vias.Properties.TextEditStyle =
          DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        comboBoxEdit_Vias.Properties.BeginUpdate();
        // Keys and captions are "1" to "5", so index 0 means one copy.
        for(int iVia = 1; iVia <= 5; iVia++)
        {
          Componentes.Extensoes.ExtComboBoxEdit.CALTARIX_Adicionar_Item(
            comboBoxEdit_Vias, iVia.ToString(), iVia.ToString());
        }
        comboBoxEdit_Vias.Properties.EndUpdate();
        comboBoxEdit_Vias.SelectedIndex = 0;
      }
      catch(System.Exception ex)
      {
        // If any step here fails, the error component reports it. Lists filled so far are kept,
        // and flags not yet read stay false.
        Componentes.CALTARIXErro.caltarixErro objErro =
          new Componentes.CALTARIXErro.caltarixErro();
        objErro.CALTARIX_Processar_Erro(ex, this);
      }
      finally
      {
        // Closed in finally whether or not loading succeeded.
        if(objConexao != null &&
          objConexao.Estado_Conexao == System.Data.ConnectionState.Open)
        {
          objConexao.Fechar();
        }
      }

      //Validação....
      caltarixValidacao.CALTARIX_Adicionar_Controle(comboBoxEdit_Modelo, "");
      // Model and series are the two required editors checked by Salvar.
      caltarixValidacao.CALTARIX_Adicionar_Controle(comboBoxEdit_Serie, "");
      caltarixValidacao.CALTARIX_Executar_Validacao(false);

      // With no model selected, these calls disable every model-dependent editor and hide the tab
      // group until a model is chosen or Carregar runs.
      Ajustar_Logo_DANFSe();
      Ajustar_Modelo(false);
    }

    /// <summary>
    /// Checks the required editors, the NACIONAL logo rule and the copy addresses before opening a
    /// connection. It then builds an insert or an update, runs it together with the logo procedure
    /// and the audit log in one transaction, and closes the form with OK.
    /// </summary>
    private void Salvar()
    {
      if(!caltarixValidacao.CALTARIX_Executar_Validacao())
        return;

      // Same test as Logo_DANFSe_Aplica, so a NACIONAL NFS-e series cannot be saved without a logo
      // choice.
      if(myTem_Logo_DANFSe && Logo_DANFSe_Aplica() &&
        comboBoxEdit_Logo_DANFSe.SelectedIndex <= 0)
      {
        Util.Mensagem.Exibir_Aviso(
          "Na série de NFS-e NACIONAL, escolha o logo do DANFSe.");
        return;
      }

      string sEmail_CC = string.Empty;
      string sEmail_CCO = string.Empty;
      // Without the copy columns, the fields are neither checked nor written.
      if(myTem_Email_Copia)
      {
        if(!Validar_Emails_Copia(textEdit_Email_CC, "Cópia (CC)",
            out sEmail_CC))
          return;

        if(!Validar_Emails_Copia(textEdit_Email_CCO, "Cópia oculta (CCO)",
            out sEmail_CCO))
          return;
      }

      CALTARIX.ConexaoSqlClient objConexao = null;
      bool bTransacao = false;
      try
      {
        objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
        CALTARIX.SQLEdit objSQL = new CALTARIX.SQLEdit();
        // For a new series, sID is replaced by the key chosen below; the logo procedure and the
        // log both use sID.
        string sID = myID;

        if(CALTARIX.Extensions.Extensoes.IsNullOrWhiteSpace(myID))
        {
          //Primeira chave livre....
          int iChave = 1;
          // Tries the keys in order and stops at the first one with no row. For example, if rows
          // "1" and "2" exist, the count at "3" is 0 and iChave stays 3.
          for(int i = 0; i < chaves.Count; i++)
          {
            if(System.Convert.ToInt16(objConexao.Pegar_Campo(
                "SELECT COUNT(0) FROM Fiscal_Series WHERE seri_pkey = '" +
                chaves[iChave] + "'", null)) == 0)
            {
              break;
            }

            iChave++;
          }

          // The SAT columns get fixed defaults only on insert; an update leaves their stored
          // values alone.
          objSQL.AddNew("Fiscal_Series", CALTARIX.SQLEdit.eType.SQLServer);
          objSQL.Fd("seri_Pkey", chaves[iChave],
            CALTARIX.SQLEdit.eSQLEdit_DataType.Texto, 0, false);
          sID = chaves[iChave];
          objSQL.Fd("seri_sat_cloud", false,
            CALTARIX.SQLEdit.eSQLEdit_DataType.Booleano, 0, false);
          objSQL.Fd("seri_sat_cnpj_sh", string.Empty,
            CALTARIX.SQLEdit.eSQLEdit_DataType.Texto, 0, false);
          objSQL.Fd("seri_sat_versao_xml", string.Empty,
            CALTARIX.SQLEdit.eSQLEdit_DataType.Texto, 0, false);
          objSQL.Fd("seri_sat_signac", string.Empty,
            CALTARIX.SQLEdit.eSQLEdit_DataType.Texto, 0, false);
        }
        else
        {
          // The update targets the existing row by its stored key, escaped with Sql_Texto.
          objSQL.Edit("Fiscal_Series",
            "WHERE seri_pkey = '" + Sql_Texto(myID) + "'",
            CALTARIX.SQLEdit.eType.SQLServer);
        }

        if(caltarixFiltro_Filial_searchLookUpEdit_Filial.Filial == null)
        {
          // The Funcao type passes NULL as literal SQL rather than as a quoted string.
          objSQL.Fd("seri_filial", "NULL",
            CALTARIX.SQLEdit.eSQLEdit_DataType.Funcao, 0, false);
        }
        else
        {
          objSQL.Fd("seri_filial",
            caltarixFiltro_Filial_searchLookUpEdit_Filial.Filial.ID,
            CALTARIX.SQLEdit.eSQLEdit_DataType.Texto, 0, false);
        }

        objSQL.Fd("seri_name", textEdit_Nome.Text.Trim(),
          CALTARIX.SQLEdit.eSQLEdit_DataType.Texto, 0, false);
        objSQL.Fd("seri_inativo", checkEdit_Inativo.Checked,
          CALTARIX.SQLEdit.eSQLEdit_DataType.Booleano, 0, false);
        objSQL.Fd("seri_default", checkEdit_Padrao.Checked,
          CALTARIX.SQLEdit.eSQLEdit_DataType.Booleano, 0, false);
        objSQL.Fd("seri_serie", comboBoxEdit_Serie.Text.Trim(),
          CALTARIX.SQLEdit.eSQLEdit_DataType.Texto, 0, false);
        objSQL.Fd("seri_modelo",
          Componentes.Extensoes.ExtComboBoxEdit
            .CALTARIX_Pegar_Item(comboBoxEdit_Modelo).Chave,
          CALTARIX.SQLEdit.eSQLEdit_DataType.Texto, 0, false);
        // Derived from the model: true only for "2D".
        objSQL.Fd("seri_ecf",
          Componentes.Extensoes.ExtComboBoxEdit
            .CALTARIX_Pegar_Item(comboBoxEdit_Modelo).Chave == "2D",
          CALTARIX.SQLEdit.eSQLEdit_DataType.Booleano, 0, false);
        objSQL.Fd("seri_orientacao_danfe",
          Componentes.Extensoes.ExtComboBoxEdit
            .CALTARIX_Pegar_Item(comboBoxEdit_Orientacao_Danfe).Chave,
          CALTARIX.SQLEdit.eSQLEdit_DataType.Texto, 0, false);

        // Index 0 is saved as empty text, and Carregar maps blank text back to index 0.
        if(comboBoxEdit_Padrao_NFSe.SelectedIndex == 0)
        {
          objSQL.Fd("seri_padrao_nfse", string.Empty,
            CALTARIX.SQLEdit.eSQLEdit_DataType.Texto, 0, false);
        }
        else
        {
          objSQL.Fd("seri_padrao_nfse", comboBoxEdit_Padrao_NFSe.Text.Trim(),
            CALTARIX.SQLEdit.eSQLEdit_DataType.Texto, 0, false);
        }

        objSQL.Fd("seri_url_nfse", memoEdit_URL.Text.Trim(),
          CALTARIX.SQLEdit.eSQLEdit_DataType.Texto, 0, false);

        // Index 0 is the unspecified movement, saved as NULL.
        if(comboBoxEdit_Mofi.SelectedIndex == 0)
        {
          objSQL.Fd("seri_cash_mofi_fkey", "NULL",
            CALTARIX.SQLEdit.eSQLEdit_DataType.Funcao, 0, false);
        }
        else
        {
          objSQL.Fd("seri_cash_mofi_fkey",
            Componentes.Extensoes.ExtComboBoxEdit
              .CALTARIX_Pegar_Item(comboBoxEdit_Mofi).Chave,
            CALTARIX.SQLEdit.eSQLEdit_DataType.Texto, 0, false);
        }

        objSQL.Fd("seri_show_print", checkEdit_Show_Print.Checked,
          CALTARIX.SQLEdit.eSQLEdit_DataType.Booleano, 0, false);
        objSQL.Fd("seri_print_auto", checkEdit_Print_Auto.Checked,
          CALTARIX.SQLEdit.eSQLEdit_DataType.Booleano, 0, false);
        objSQL.Fd("seri_print_selo_number", checkEdit_Print_Selo_Number.Checked,
          CALTARIX.SQLEdit.eSQLEdit_DataType.Booleano, 0, false);
        objSQL.Fd("seri_rpt", textEdit_RPT.Text.Trim(),
          CALTARIX.SQLEdit.eSQLEdit_DataType.Texto, 0, false);

        if(caltarixFiltro_Email_Conta_searchLookUpEdit.Email_Conta != null)
        {
          objSQL.Fd("seri_emcon_id",
            caltarixFiltro_Email_Conta_searchLookUpEdit.Email_Conta.ID,
            CALTARIX.SQLEdit.eSQLEdit_DataType.Texto, 0, false);
        }
        else
        {
          objSQL.Fd("seri_emcon_id", "NULL",
            CALTARIX.SQLEdit.eSQLEdit_DataType.Funcao, 0, false);
        }

        if(caltarixFiltro_Email_Template_searchLookUpEdit.Email_Template != null)
        {
          objSQL.Fd("seri_emtpl_id",
            caltarixFiltro_Email_Template_searchLookUpEdit.Email_Template.ID,
            CALTARIX.SQLEdit.eSQLEdit_DataType.Texto, 0, false);
        }
        else
        {
          objSQL.Fd("seri_emtpl_id", "NULL",
            CALTARIX.SQLEdit.eSQLEdit_DataType.Funcao, 0, false);
        }

        if(myTem_Email_Copia)
        {
          objSQL.Fd("seri_email_cc", sEmail_CC,
            CALTARIX.SQLEdit.eSQLEdit_DataType.Texto, 0, false);
          objSQL.Fd("seri_email_cco", sEmail_CCO,
            CALTARIX.SQLEdit.eSQLEdit_DataType.Texto, 0, false);
        }

        // Undefined boleto choices become NULL and the others are written as numbers; for example,
        // "2" saves 2.
        if(myTem_Boletos_Impressao)
        {
          string sPrint_Boleto = Boletos_Opcao(comboBoxEdit_Boletos_Impressao);
          string sSend_Boleto = Boletos_Opcao(comboBoxEdit_Anexar_Boletos);

          if(sPrint_Boleto == cntBoletos_Nao_Definido)
          {
            objSQL.Fd("seri_print_boleto", "NULL",
              CALTARIX.SQLEdit.eSQLEdit_DataType.Funcao, 0, false);
          }
          else
          {
            objSQL.Fd("seri_print_boleto", sPrint_Boleto,
              CALTARIX.SQLEdit.eSQLEdit_DataType.Numero, 0, false);
          }

          if(sSend_Boleto == cntBoletos_Nao_Definido)
          {
            objSQL.Fd("seri_send_boleto", "NULL",
              CALTARIX.SQLEdit.eSQLEdit_DataType.Funcao, 0, false);
          }
          else
          {
            objSQL.Fd("seri_send_boleto", sSend_Boleto,
              CALTARIX.SQLEdit.eSQLEdit_DataType.Numero, 0, false);
          }
        }

        // One copy or fewer saves NULL, and more copies are capped at 5; for example, 3 saves 3
        // and 1 saves NULL. Carregar reads NULL back as "1".
        if(myTem_Vias)
        {
          int iVias = Vias_Opcao();
          if(iVias <= 1)
          {
            objSQL.Fd("seri_print_vias", "NULL",
              CALTARIX.SQLEdit.eSQLEdit_DataType.Funcao, 0, false);
          }
          else
          {
            objSQL.Fd("seri_print_vias", System.Math.Min(iVias, 5).ToString(),
              CALTARIX.SQLEdit.eSQLEdit_DataType.Numero, 0, false);
          }
        }

        objSQL.CreateSQL();

        bool bIncluir = CALTARIX.Extensions.Extensoes.IsNullOrWhiteSpace(myID);
        // For an update, the before-image is read ahead of the transaction, so the log compares it
        // with the row read again after the writes below.
        System.Data.DataRow drAntes =
          bIncluir ? null : Serie_Fiscal_Log.Carregar(objConexao, sID);

        objConexao.Transacao_Begin();
        bTransacao = true;

        objConexao.Executar_Sql(objSQL.SQL);

        // Logo data goes through a parameterized stored procedure in the same transaction, after
        // the row exists. An empty choice or a missing logo is sent as DBNull.
        if(myTem_Logo_DANFSe)
        {
          string sLogo = comboBoxEdit_Logo_DANFSe.SelectedIndex <= 0 ?
            string.Empty :
            Componentes.Extensoes.ExtComboBoxEdit
              .CALTARIX_Pegar_Item(comboBoxEdit_Logo_DANFSe).Chave;

          CALTARIX.Stored_Procedure objSP =
            new CALTARIX.Stored_Procedure("sp_frmSeries_Fiscal_Gravar_Logo");
          objSP.Adicionar_Parametro("@seri_pkey",
            System.Data.SqlDbType.Char, sID, false);
          objSP.Adicionar_Parametro("@seri_danfse_logo",
            System.Data.SqlDbType.Char,
            sLogo == string.Empty ? (object)System.DBNull.Value : sLogo, false);
          objSP.Adicionar_Parametro("@seri_logo",
            System.Data.SqlDbType.VarBinary,
            myLogo_Serie != null ? (object)myLogo_Serie : System.DBNull.Value,
            false);
          objConexao.Executar_Stored_Procedure(objSP);
        }

        // The after-image is read inside the transaction, so it includes both the row write and
        // the logo change.
        Serie_Fiscal_Log.Registrar(objConexao,
          bIncluir ?
            Objetos.Eventos.eEventos.Serie_Fiscal_Incluir :
            Objetos.Eventos.eEventos.Serie_Fiscal_Alterar,
          GetType().FullName + ".Salvar()", sID, drAntes,
          Serie_Fiscal_Log.Carregar(objConexao, sID));

        objConexao.Transacao_Commit(false);
        // Cleared after the commit so that a later exception does not try to roll back.
        bTransacao = false;

        // The OK result tells the caller that the series was saved.
        DialogResult = System.Windows.Forms.DialogResult.OK;
        Close();
      }
      catch(System.Exception ex)
      {
        // Rolls back only if the transaction had begun and the connection is still open; errors
        // before that point are only reported.
        if(bTransacao && objConexao != null &&
          objConexao.Estado_Conexao == System.Data.ConnectionState.Open)
        {
          objConexao.Transacao_Rollback();
        }

        Util.Erros.Processar_Erro(ex, null);
      }
      finally
      {
        if(objConexao != null &&
          objConexao.Estado_Conexao == System.Data.ConnectionState.Open)
        {
          objConexao.Fechar();
        }
      }
    }

    /// <summary>
    /// Public entry that loads one series by key. It fills the editors in a fixed order with the
    /// dependent logic held back, then runs the adjust methods with defaults off.
    /// </summary>
    public void Carregar(string sSeri_Pkey)
    {
      // Set first so every SelectedIndexChanged raised by the fills below skips the URL template
      // and the model defaults.
      myCarrebando = true;
      myID = sSeri_Pkey;

      CALTARIX.ConexaoSqlClient objConexao = null;
      try
      {
        objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

        // The key is escaped. If no row exists, Rows[0] throws and the catch reports the error.
        System.Data.DataRow drSerie = objConexao.Carregar_DataSet(
          "SELECT * FROM Fiscal_Series WHERE seri_pkey = '" +
          Sql_Texto(myID) + "'").Tables[0].Rows[0];

        if(drSerie["seri_filial"].Equals(System.DBNull.Value))
        {
          caltarixFiltro_Filial_searchLookUpEdit_Filial.Filial = null;
        }
        else
        {
          // Only the ID is set; the lookup control receives an object that carries just the key.
          caltarixFiltro_Filial_searchLookUpEdit_Filial.Filial =
            new Objetos.clsFilial(null)
            {
              ID = drSerie["seri_filial"].ToString()
            };
        }

        textEdit_Nome.Text = drSerie["seri_name"].ToString();
        checkEdit_Inativo.Checked =
          System.Convert.ToBoolean(drSerie["seri_inativo"]);
        checkEdit_Padrao.Checked =
          System.Convert.ToBoolean(drSerie["seri_default"]);
        comboBoxEdit_Serie.Text = drSerie["seri_serie"].ToString();

        // Setting the model raises its handlers, which run Ajustar_Logo_DANFSe and
        // Ajustar_Modelo(false) on editors that are only partly filled. Values that depend on them
        // are therefore restored later.
        Componentes.Extensoes.ExtComboBoxEdit.CALTARIX_Posicionar_Item(
          comboBoxEdit_Modelo, drSerie["seri_modelo"].ToString());
        Componentes.Extensoes.ExtComboBoxEdit.CALTARIX_Posicionar_Item(
          comboBoxEdit_Orientacao_Danfe,
          drSerie["seri_orientacao_danfe"].ToString());

        if(CALTARIX.Extensions.Extensoes.IsNullOrWhiteSpace(
            drSerie["seri_padrao_nfse"].ToString()))
        {
          comboBoxEdit_Padrao_NFSe.SelectedIndex = 0;
        }
        else
        {
          // The standard is restored by its text, matching how Salvar writes it.
          comboBoxEdit_Padrao_NFSe.Text = drSerie["seri_padrao_nfse"].ToString();
        }

        memoEdit_URL.Text = drSerie["seri_url_nfse"].ToString();

        if(drSerie["seri_cash_mofi_fkey"].Equals(System.DBNull.Value))
        {
          comboBoxEdit_Mofi.SelectedIndex = 0;
        }
        else
        {
          Componentes.Extensoes.ExtComboBoxEdit.CALTARIX_Posicionar_Item(
            comboBoxEdit_Mofi, drSerie["seri_cash_mofi_fkey"].ToString());
        }

        checkEdit_Show_Print.Checked =
          System.Convert.ToBoolean(drSerie["seri_show_print"]);
        checkEdit_Print_Auto.Checked =
          System.Convert.ToBoolean(drSerie["seri_print_auto"]);
        checkEdit_Print_Selo_Number.Checked =
          System.Convert.ToBoolean(drSerie["seri_print_selo_number"]);
        textEdit_RPT.Text = drSerie["seri_rpt"].ToString();

        if(drSerie["seri_emcon_id"] != System.DBNull.Value)
        {
          caltarixFiltro_Email_Conta_searchLookUpEdit.Email_Conta =
            new Objetos.clsEmail_Conta(null)
            {
              ID = drSerie["seri_emcon_id"].ToString()
            };
        }
        else
        {
          caltarixFiltro_Email_Conta_searchLookUpEdit.Email_Conta = null;
        }

        if(drSerie["seri_emtpl_id"] != System.DBNull.Value)
        {
          caltarixFiltro_Email_Template_searchLookUpEdit.Email_Template =
            new Objetos.clsEmail_Template(null)
            {
              ID = drSerie["seri_emtpl_id"].ToString()
            };
        }
        else
        {
          caltarixFiltro_Email_Template_searchLookUpEdit.Email_Template = null;
        }

        // Columns.Contains also guards against a row that lacks the column even when the flag is
        // set.
        if(myTem_Email_Copia &&
          drSerie.Table.Columns.Contains("seri_email_cco"))
        {
          textEdit_Email_CC.Text = drSerie["seri_email_cc"].ToString().Trim();
          textEdit_Email_CCO.Text = drSerie["seri_email_cco"].ToString().Trim();
        }

        if(myTem_Boletos_Impressao &&
          drSerie.Table.Columns.Contains("seri_print_boleto"))
        {
          Componentes.Extensoes.ExtComboBoxEdit.CALTARIX_Posicionar_Item(
            comboBoxEdit_Boletos_Impressao,
            drSerie["seri_print_boleto"] == System.DBNull.Value ?
              cntBoletos_Nao_Definido :
              drSerie["seri_print_boleto"].ToString());
          Componentes.Extensoes.ExtComboBoxEdit.CALTARIX_Posicionar_Item(
            comboBoxEdit_Anexar_Boletos,
            drSerie["seri_send_boleto"] == System.DBNull.Value ?
              cntBoletos_Nao_Definido :
              drSerie["seri_send_boleto"].ToString());
        }

        // Clears the boleto choices again when the loaded model is not "55" or "NFSE", so
        // out-of-place values are not shown.
        Ajustar_Boletos();

        if(myTem_Vias && drSerie.Table.Columns.Contains("seri_print_vias"))
        {
          // NULL loads as one copy, matching how Salvar writes it.
          Componentes.Extensoes.ExtComboBoxEdit.CALTARIX_Posicionar_Item(
            comboBoxEdit_Vias,
            drSerie["seri_print_vias"] == System.DBNull.Value ?
              "1" : drSerie["seri_print_vias"].ToString());
        }

        if(myTem_Logo_DANFSe &&
          drSerie.Table.Columns.Contains("seri_danfse_logo"))
        {
          // A blank stored value maps to the first item.
          if(drSerie["seri_danfse_logo"].ToString().Trim() == string.Empty)
          {
            comboBoxEdit_Logo_DANFSe.SelectedIndex = 0;
          }
          else
          {
            Componentes.Extensoes.ExtComboBoxEdit.CALTARIX_Posicionar_Item(
              comboBoxEdit_Logo_DANFSe,
              drSerie["seri_danfse_logo"].ToString().Trim());
          }

          // Restored after the model and the standard, so the Ajustar_Logo_DANFSe call inside
          // Mostrar_Logo sees their final values. The as cast yields null for DBNull, which clears
          // the logo.
          Mostrar_Logo(drSerie["seri_logo"] as byte[]);
        }

        // A final pass with every value in place; false keeps the loaded values instead of
        // applying model defaults.
        Ajustar_Logo_DANFSe();
        Ajustar_Modelo(false);

        caltarixValidacao.CALTARIX_Executar_Validacao(false);
      }
      catch(System.Exception ex)
      {
        Componentes.CALTARIXErro.caltarixErro objErro =
          new Componentes.CALTARIXErro.caltarixErro();
        objErro.CALTARIX_Processar_Erro(ex, this);
      }
      finally
      {
        if(objConexao != null &&
          objConexao.Estado_Conexao == System.Data.ConnectionState.Open)
        {
          objConexao.Fechar();
        }

        // Reset in finally, so user changes to the model apply defaults again even after a failed
        // load.
        myCarrebando = false;
      }
    }
  }
}
