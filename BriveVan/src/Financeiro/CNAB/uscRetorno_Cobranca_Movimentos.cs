using System;
using CALTARIX;
using System.Collections.Generic;
using System.Drawing;
using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios.Financeiro.CNAB.Retorno;
using BriveVan.Objetos;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;

namespace BriveVan.Financeiro.CNAB;

/// <summary>
/// Controle reutilizável de seleção de movimentos de quitação do retorno de cobrança:
/// Liquidação, Juros, Multa, Desconto e Abatimento.
/// Cada combo é destacado em amarelo quando o valor selecionado difere do gravado no retorno,
/// e um evento é disparado quando o usuário confere/altera o movimento.
/// </summary>
public partial class uscRetorno_Cobranca_Movimentos : XtraUserControl
{
    /// <summary>
    /// Evento disparado quando o usuário seleciona (confere) o movimento de um dos campos
    /// do retorno (CNAB_MOFI_BAIXA / CNAB_MOFI_JUROS / CNAB_MOFI_MULTA / CNAB_MOFI_DESCONTO /
    /// CNAB_MOFI_ABATIMENTO).
    /// </summary>
    public event EventHandler<uscRetorno_Cobranca_Movimentos.Movimento_EventArgs> CALTARIX_Movimento_Alterado;

    /// <summary>
    /// Set only while Exibir repositions the combos, so the SelectedIndexChanged handlers stay
    /// silent during loading and the host hears only user changes.
    /// </summary>
    private bool myExibindo = false;
    // combo x parâmetro correspondente no retorno
    private readonly Dictionary<ComboBoxEdit, string> myParametros = new Dictionary<ComboBoxEdit, string>();

    public uscRetorno_Cobranca_Movimentos()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Carrega os movimentos de cada combo e registra o evento de "conferência" do movimento.
    /// </summary>
    public void Inicializar_Componentes(ConexaoSqlClient objConexao)
    {
        // Call this method once per instance: Dictionary.Add throws on a repeated combo, and a
        // second call would also attach a second handler to each combo.
        myParametros.Add(comboBoxEdit_Liquidacao, "CNAB_MOFI_BAIXA");
        myParametros.Add(comboBoxEdit_Juros, "CNAB_MOFI_JUROS");
        myParametros.Add(comboBoxEdit_Multa, "CNAB_MOFI_MULTA");
        myParametros.Add(comboBoxEdit_Desconto, "CNAB_MOFI_DESCONTO");
        myParametros.Add(comboBoxEdit_Abatimento, "CNAB_MOFI_ABATIMENTO");

        // Liquidação: quitação que gera movimento bancário
        comboBoxEdit_Liquidacao.CALTARIX_Carregar_Movimento_Financeiro(objConexao,
            new clsTipo_Movimento_Financeiro.FT { Mov_de_Quitacao = clsTipo_Movimento_Financeiro.FT.eTp.Sim, Gera_Movimento_Bancario = clsTipo_Movimento_Financeiro.FT.eTp.Sim, Mov_de_Estorno = clsTipo_Movimento_Financeiro.FT.eTp.Nao, Mov_de_Credito = clsTipo_Movimento_Financeiro.FT.eTp.Nao, Valor_Liquido = clsTipo_Movimento_Financeiro.FT.eSm.Subtrai },
            true, "<NÃO DEFINIDO>");

        // Juros e Multa
        foreach (ComboBoxEdit objCombo in new[] { comboBoxEdit_Juros, comboBoxEdit_Multa })
            objCombo.CALTARIX_Carregar_Movimento_Financeiro(objConexao, _Filtro_Sem_Banco(clsTipo_Movimento_Financeiro.FT.eSm.Soma), true, "<NÃO DEFINIDO>");

        // Desconto e Abatimento
        foreach (ComboBoxEdit objCombo in new[] { comboBoxEdit_Desconto, comboBoxEdit_Abatimento })
            objCombo.CALTARIX_Carregar_Movimento_Financeiro(objConexao, _Filtro_Sem_Banco(clsTipo_Movimento_Financeiro.FT.eSm.Subtrai), true, "<NÃO DEFINIDO>");

        // Quando o usuário confere/altera o movimento, avisa o formulário
        foreach (KeyValuePair<ComboBoxEdit, string> itmParametro in myParametros)
        {
            // The closure keeps these locals, so each handler reports its own parameter and reads
            // its own combo.
            ComboBoxEdit objCombo = itmParametro.Key;
            string sParametro = itmParametro.Value;
            objCombo.SelectedIndexChanged += (s, e) =>
            {
                // Changes made by Exibir are not reported. The host is notified only of a
                // selection the user makes.
                if (myExibindo)
                    return;
                CALTARIX_Movimento_Alterado?.Invoke(this, new Movimento_EventArgs { Parametro = sParametro, Movimento_ID = _Pegar_ID(objCombo) });
            };
        }
    }

    /// <summary>
    /// Filtro dos movimentos que não geram movimento bancário.
    /// </summary>
    private static clsTipo_Movimento_Financeiro.FT _Filtro_Sem_Banco(clsTipo_Movimento_Financeiro.FT.eSm Valor_Liquido)
    {
        // Only Valor_Liquido varies: Juros and Multa pass Sim, Desconto and Abatimento pass Nao.
        // The other flags are always Nao.
        return new clsTipo_Movimento_Financeiro.FT { Mov_de_Quitacao = clsTipo_Movimento_Financeiro.FT.eTp.Nao, Gera_Movimento_Bancario = clsTipo_Movimento_Financeiro.FT.eTp.Nao, Mov_de_Estorno = clsTipo_Movimento_Financeiro.FT.eTp.Nao, Mov_de_Credito = clsTipo_Movimento_Financeiro.FT.eTp.Nao, Valor_Liquido = Valor_Liquido };
    }

    /// <summary>
    /// Retorna o ID do movimento selecionado em um combo, "" quando não há seleção ("<NÃO DEFINIDO>" = -1).
    /// </summary>
    private static string _Pegar_ID(ComboBoxEdit objCombo)
    {
        Dicionario objItem = objCombo.CALTARIX_Pegar_Item();
        // A null item and the "-1" key both become "", so the host receives one value for "not
        // defined".
        return objItem is null || objItem.Chave == "-1" ? string.Empty : objItem.Chave;
    }

    /// <summary>
    /// Posiciona os 5 combos com os movimentos do retorno informado e atualiza o destaque em amarelo
    /// (movimento selecionado diferente do gravado no retorno).
    /// </summary>
    /// <param name="objRetorno">Retorno exibido; null limpa os combos.</param>
    public void Exibir(Retorno_Cobranca objRetorno)
    {
        // The flag is set before any combo changes, because clearing EditValue already raises
        // SelectedIndexChanged.
        myExibindo = true;
        try
        {
            // valor de cada combo (chave = parâmetro do movimento)
            Dictionary<string, string> aGravados = new Dictionary<string, string>
            {
                { "CNAB_MOFI_BAIXA", objRetorno?.Movimento_Baixa_ID ?? string.Empty },
                { "CNAB_MOFI_JUROS", objRetorno?.Movimento_Juros_ID ?? string.Empty },
                { "CNAB_MOFI_MULTA", objRetorno?.Movimento_Multa_ID ?? string.Empty },
                { "CNAB_MOFI_DESCONTO", objRetorno?.Movimento_Desconto_ID ?? string.Empty },
                { "CNAB_MOFI_ABATIMENTO", objRetorno?.Movimento_Abatimento_ID ?? string.Empty }
            };

            // The keys of aGravados must cover every parameter in myParametros, or the indexer
            // below throws KeyNotFoundException.
            foreach (KeyValuePair<ComboBoxEdit, string> itmParametro in myParametros)
            {
                ComboBoxEdit objCombo = itmParametro.Key;
                // Trim makes an ID padded with spaces match the same item and compare equal to the
                // recorded value.
                string sValor = aGravados[itmParametro.Value].Trim();

                // "Sem seleção" prévia, para não herdar a seleção anterior
                objCombo.EditValue = null;
                // An empty or missing ID positions the combo on the "-1" key, the same key
                // _Pegar_ID treats as no selection.
                objCombo.CALTARIX_Posicionar_Item(sValor.Length == 0 ? "-1" : sValor, -1);

                // destaca em amarelo quando a seleção difere do gravado
                bool bDiferente = objRetorno != null && sValor != objRetorno.Movimento_Gravado(itmParametro.Value).Trim();
                // Alpha 70 of 255 blends the skin's warning colour lightly over the background.
                // Color.Empty restores the default. A null return never gets the highlight.
                objCombo.Properties.Appearance.BackColor = bDiferente ? Color.FromArgb(70, DXSkinColors.FillColors.Warning) : Color.Empty;
            }
        }
        finally
        {
            // The flag is cleared in finally so a failed positioning cannot leave the change
            // events muted for good.
            myExibindo = false;
        }
    }

    /// <summary>
    /// Bloqueia/desbloqueia a edição dos movimentos.
    /// </summary>
    public void Bloquear(bool bBloquear)
    {
        // Only the five combos registered by Inicializar_Componentes are affected. Before that
        // call the dictionary is empty and nothing is locked.
        foreach (ComboBoxEdit objCombo in myParametros.Keys)
            objCombo.ReadOnly = bBloquear;
    }

    /// <summary>
    /// Argumentos do evento quando o usuário confere/altera um movimento.
    /// </summary>
    public class Movimento_EventArgs : EventArgs
    {
        /// <summary>Parâmetro do movimento alterado (CNAB_MOFI_BAIXA, CNAB_MOFI_JUROS, ...).</summary>
        public string Parametro { get; set; } = string.Empty;
        /// <summary>ID do movimento selecionado; "" quando não definido.</summary>
        public string Movimento_ID { get; set; } = string.Empty;
    }
}
