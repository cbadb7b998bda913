/*
 * Finds an outgoing fiscal document and shows its number, issue date and recipient, exposing its
 * internal ID and external key to the host form. A note arrives in one of three ways: typing a
 * number and pressing Enter for the selected series (a direct query on Fiscal_Document_Out), the
 * search form behind the button, or the CALTARIX_Carregar overloads. The editors start read-only
 * and stay so until CALTARIX_Carregar_Series selects a series. The shared myCarregando flag stops
 * _CALTARIX_Limpar from wiping fields while code fills them, and CALTARIX_Nota_Alterada fires when
 * a note is found, picked, or dropped by user edits.
 */
using System;
using System.Data;
using System.Text;
using System.Collections.Generic;
using DevExpress.XtraEditors;
using BriveVan.Componentes.Extensoes;
using CALTARIX;
using CALTARIX.Extensions;
using BriveVan.Global;
using BriveVan.Componentes.CALTARIXFormularios;
using BriveVan.Objetos;

namespace BriveVan.Componentes.Filtros;
public partial class CALTARIXFiltro_Nota_Fiscal_Propria : XtraUserControl
{
  /// <summary>
  /// Mensagem de nota fiscal própria não encontrada.
  /// </summary>
  private const string cntNota_Nao_Encontrada = "Nota fiscal própria não encontrada.";

  /// <summary>
  /// Altura fixa do componente.
  /// </summary>
  private const int cntHeight = 36;
  /// <summary>
  /// Filial das séries.
  /// </summary>
  private clsFilial myFilial;

  /// <summary>
  /// Indica se está carregando NFs.
  /// </summary>
  private bool myCarregando;

  /// <summary>
  /// Evento da alteração das notas.
  /// </summary>
  public event EventHandler CALTARIX_Nota_Alterada;

  /// <summary>
  /// Retorna o código interno da nota fiscal.
  /// </summary>
  public int CALTARIX_Fiou_ID { get; private set; } = int.MinValue;

  /// <summary>
  /// Retorna o código externo da nota fiscal.
  /// </summary>
  public string CALTARIX_Fiou_Pkey { get; private set; } = string.Empty;
  public CALTARIXFiltro_Nota_Fiscal_Propria()
  {
    InitializeComponent();

    Inicializar_Componentes();

    // Eventos

    this.Resize += (s, e) =>
    {
      // Every resize forces the height back to cntHeight, so hosts can only change the width.
      this.Size = new System.Drawing.Size(this.Size.Width, cntHeight);
    };

    textEdit_Numero.TextChanged += (s, e) =>
    {
      // Any edit to the number drops the note held so far (ID, key, date, recipient) but keeps the
      // typed text and raises no event.
      _CALTARIX_Limpar(false, true);
    };

    textEdit_Numero.KeyDown += (s, e) =>
    {
      if (e.KeyCode == System.Windows.Forms.Keys.Enter)
      {
        // The number is padded before the lookup, so typing "123" searches for "0000000123".
        e.SuppressKeyPress = true;

        Ajustar_Numero();

        Localizar_Nota(comboBoxEdit_Serie.CALTARIX_Pegar_Item().Chave, textEdit_Numero.Text);
      }
    };

    textEdit_Numero.LostFocus += (s, e) =>
    {
      Ajustar_Numero();
    };

    comboBoxEdit_Serie.SelectedIndexChanged += (s, e) =>
    {
      // A new series clears the number and raises CALTARIX_Nota_Alterada if a note was selected.
      _CALTARIX_Limpar();
    };

    simpleButton_Buscar.Click += (s, e) =>
    {
      var r = new CALTARIXFormularios.CALTARIXFormularios();

      var list = new List<clsNota_Fiscal_Propria>();

      // Only the first note of the returned list is loaded.
      if (!r.CALTARIX_Exibir_Buscar_Notas_Fiscais_Proprias(out list, myFilial))
        return;

      // The flag keeps the series reload and the number text change inside _CALTARIX_Carregar_NF
      // from clearing the note being loaded; the event is raised once, after loading.
      myCarregando = true;
      _CALTARIX_Carregar_NF(list[0]);
      myCarregando = false;

      CALTARIX_Nota_Alterada?.Invoke(this, EventArgs.Empty);
    };
  }

  /// <summary>
  /// Inicializa os componentes.
  /// </summary>
  private void Inicializar_Componentes()
  {
    // Start state: everything read-only and the button disabled, with tab order series, number,
    // button.
    this.Size = new System.Drawing.Size(this.Size.Width, cntHeight);
    comboBoxEdit_Serie.TabIndex = 0;
    comboBoxEdit_Serie.ReadOnly = true;
    textEdit_Numero.TabIndex = 1;
    textEdit_Numero.Text = string.Empty;
    textEdit_Numero.ReadOnly = true;
    textEdit_Numero.Properties.MaxLength = 10;
    textEdit_Emissao.Text = string.Empty;
    textEdit_Emissao.ReadOnly = true;
    textEdit_Emissao.TabStop = false;
    textEdit_Destinatario.Text = string.Empty;
    textEdit_Destinatario.ReadOnly = true;
    textEdit_Destinatario.TabStop = false;
    simpleButton_Buscar.Enabled = false;
    simpleButton_Buscar.TabIndex = 2;
  }

  /// <summary>
  /// Carrega as séries das NFs da filial, caso informado. Casa contrário, carrega todas as séries do sistema.
  /// </summary>
  /// <param name="filial_especifica">Filial que tera suas séries carregadas.</param>
  public void CALTARIX_Carregar_Series(clsFilial filial_especifica = null)
  {
    // Kept so the search button can pass the same branch to the search form.
    myFilial = filial_especifica;

    comboBoxEdit_Serie.Properties.Items.Clear();

    var conexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);

    if (myFilial != null)
    {
      comboBoxEdit_Serie.CALTARIX_Carregar_Serie_Fiscal(conexao, myFilial);
    }
    else
    {
      comboBoxEdit_Serie.CALTARIX_Carregar_Serie_Fiscal(conexao);
    }
    if (comboBoxEdit_Serie.Properties.Items.Count > 0)
    {
      comboBoxEdit_Serie.SelectedIndex = 0;
    }
    conexao.Fechar();

    // Editing is enabled only when at least one series was loaded and selected. A later call that
    // loads no series does not disable it again.
    if (comboBoxEdit_Serie.SelectedIndex != -1)
    {
      simpleButton_Buscar.Enabled = true;
      comboBoxEdit_Serie.ReadOnly = false;
      textEdit_Numero.ReadOnly = false;
      textEdit_Numero.Focus();
    }
  }
  /// <summary>
  /// int.MinValue and the empty string act as "no key" for the other identifier, so the note is
  /// loaded by ID here and by Pkey in the overload below.
  /// </summary>
  public void CALTARIX_Carregar(int Fiou_ID, bool Somente_Leitura)
  {
    _CALTARIX_Carregar(Fiou_ID, string.Empty, false, Somente_Leitura);
  }

  public void CALTARIX_Carregar(string Fiou_Pkey, bool Somente_Leitura)
  {
    _CALTARIX_Carregar(int.MinValue, Fiou_Pkey, false, Somente_Leitura);
  }

  /// <summary>
  /// Loads through this method never raise CALTARIX_Nota_Alterada; both public overloads pass
  /// show_msg false, so no not-found warning appears.
  /// </summary>
  private void _CALTARIX_Carregar(int Fiou_ID, string Fiou_Pkey, bool show_msg, bool Somente_Leitura)
  {
    myCarregando = true;

    ConexaoSqlClient conexao = default;

    try
    {
      conexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);

      var nf = new clsNota_Fiscal_Propria(GlobalUtil.Sessao.Sessao_Atual, conexao);

      nf.ID = Fiou_ID;
      nf.Pkey = Fiou_Pkey;

      if (nf.Carregar() == true)
      {
        _CALTARIX_Carregar_NF(nf);
      }
      else
      {
        // The flag is lowered briefly so the clear really runs; limpar_numero true and avisar
        // false empty every field without raising the event.
        myCarregando = false;
        _CALTARIX_Limpar(true, false);
        myCarregando = true;

        if (show_msg == true)
        {
          GlobalUtil.Mensagem.Exibir_Aviso(cntNota_Nao_Encontrada);
        }
      }
    }
    catch (Exception ex)
    {
      GlobalUtil.Erros.Processar_Erro(ex);
    }
    finally
    {
      // Closes only an open connection, since creating it may have failed or an error may have
      // left it closed.
      if ((conexao != null) && (conexao.Estado_Conexao == ConnectionState.Open))
      {
        conexao.Fechar();
      }
    }

    // Applied whether or not the load succeeded; false leaves editability as
    // CALTARIX_Carregar_Series set it.
    if (Somente_Leitura == true)
    {
      simpleButton_Buscar.Enabled = false;
      comboBoxEdit_Serie.ReadOnly = true;
      textEdit_Numero.ReadOnly = true;
    }

    myCarregando = false;
  }
  private void _CALTARIX_Carregar_NF(clsNota_Fiscal_Propria nf)
  {
    // Reloads the series of the note's branch, which replaces the combo items and myFilial, then
    // positions the combo on the note's series.
    this.CALTARIX_Carregar_Series(nf.Filial);

    comboBoxEdit_Serie.CALTARIX_Posicionar_Item(nf.Serie_Fiscal_ID);

    CALTARIX_Fiou_ID = nf.ID;

    CALTARIX_Fiou_Pkey = nf.Pkey;

    textEdit_Numero.Text = nf.Numero;

    textEdit_Emissao.Text = nf.Data_Emissao.ToString("yyyy-MM-dd");

    textEdit_Destinatario.Text = nf.Destinatario.Razao_Social;
  }

  /// <summary>
  /// Método para preencher o número da nota fiscal com zeros à esquerda.
  /// </summary>
  private void Ajustar_Numero()
  {
    // Example: " 123 " becomes "0000000123"; "12A" is only trimmed, since padding needs the text
    // to equal its CALTARIX_Pegar_Numeros result.
    textEdit_Numero.Text = textEdit_Numero.Text.Trim();

    if (textEdit_Numero.Text.IsNullOrWhiteSpace() == false
      && textEdit_Numero.Text.CALTARIX_Pegar_Numeros() == textEdit_Numero.Text)
    {
      textEdit_Numero.Text = textEdit_Numero.Text.CALTARIX_Preencher_Zeros(10);
    }
  }

  /// <summary>
  /// Limpa os campos da NF.
  /// </summary>
  public void CALTARIX_Limpar()
  {
    _CALTARIX_Limpar(true, false);
  }

  /// <summary>
  /// Limpa os campos da NF - Interno.
  /// </summary>
  private void _CALTARIX_Limpar(bool limpar_numero = true, bool avisar = true)
  {
    // Ignored while code is filling the fields, so loading a note cannot wipe itself.
    if (myCarregando == true)
      return;

    // Acts only when a note is held; with none, nothing is cleared (not even the typed number) and
    // no event fires.
    if (CALTARIX_Fiou_ID != int.MinValue || CALTARIX_Fiou_Pkey.IsNullOrWhiteSpace() == false)
    {
      CALTARIX_Fiou_ID = int.MinValue;

      CALTARIX_Fiou_Pkey = string.Empty;

      if (limpar_numero)
        textEdit_Numero.Text = string.Empty;

      textEdit_Emissao.Text = string.Empty;

      textEdit_Destinatario.Text = string.Empty;

      if (avisar == true)
      {
        CALTARIX_Nota_Alterada?.Invoke(this, EventArgs.Empty);
      }
    }
  }
  /// <summary>
  /// Looks up a note by series key and number with single quotes doubled in both values; only the
  /// first matching row is used.
  /// </summary>
  private void Localizar_Nota(string sSeri_Pkey, string sFiou_Docu_Numb)
  {
    myCarregando = true;

    bool encontrado = false;

    ConexaoSqlClient conexao = default;

    try
    {
      conexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);

      var sSql = new StringBuilder();
      sSql.AppendLine("SELECT fiou_id, fiou_pkey, fiou_cust_desc, fiou_date");
      sSql.AppendLine("FROM Fiscal_Document_Out");
      sSql.AppendLine("WHERE");
      sSql.AppendLine("    fiou_seri = '" + (sSeri_Pkey ?? string.Empty).Replace("'", "''") + "'");
      sSql.AppendLine("    AND fiou_docu_numb = '" + (sFiou_Docu_Numb ?? string.Empty).Replace("'", "''") + "'");

      DataSet dss = conexao.Carregar_DataSet(sSql.ToString());

      // With no match the user is warned and the number is selected for retyping; ID and key stay
      // empty because typing the number already cleared them.
      if (dss.Tables[0].Rows.Count > 0)
      {
        DataRow dr = dss.Tables[0].Rows[0];

        CALTARIX_Fiou_ID = Convert.ToInt32(dr["fiou_id"]);

        CALTARIX_Fiou_Pkey = dr["fiou_pkey"].ToString();

        textEdit_Emissao.Text = Convert.ToDateTime(dr["fiou_date"]).ToString("yyyy-MM-dd");

        textEdit_Destinatario.Text = dr["fiou_cust_desc"].ToString().Trim();

        encontrado = true;
      }
      else
      {
        GlobalUtil.Mensagem.Exibir_Aviso(cntNota_Nao_Encontrada);

        textEdit_Numero.SelectAll();

        textEdit_Numero.Focus();
      }
    }
    catch (Exception ex)
    {
      GlobalUtil.Erros.Processar_Erro(ex);
    }
    finally
    {
      if ((conexao != null) && (conexao.Estado_Conexao == ConnectionState.Open))
      {
        conexao.Fechar();
      }
    }

    // The flag is reset before raising the event, so handlers that change the fields are not
    // ignored.
    myCarregando = false;

    if (encontrado == true)
    {
      CALTARIX_Nota_Alterada?.Invoke(this, EventArgs.Empty);
    }
  }
}
