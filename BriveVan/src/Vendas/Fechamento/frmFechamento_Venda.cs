using CALTARIX;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.Filtros;
using BriveVan.Negocios.Vendas.Fechamento;
using BriveVan.Objetos;
using BriveVan._Util.Seguranca;
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using static BriveVan.Componentes.Filtros.CALTARIXFiltro_Condicao_Pagto_searchLookUpEdit;

namespace BriveVan.Vendas.Fechamento;

public partial class frmFechamento_Venda : XtraForm
{
    #region "Constantes"

    /// <summary>
    /// Constante usada para identificar a opcao de condicao de pagamento personalizada.
    /// </summary>
    private const string cntCondicao_Personalizada = "XXXXXX";

    #endregion

    #region "Private variables"

    /// <summary>
    /// Fechamento de venda.
    /// </summary>
    private Fechamento_Venda myFechamento = null;

    /// <summary>
    /// True quando o formulario carrega os dados da classe nos controles.
    /// Util para que eventos iniciados pela carga visual nao propaguem de volta para as propriedades.
    /// </summary>
    private bool myCarregando = false;

    /// <summary>
    /// Documento temporario usado na validacao das restricoes.
    /// </summary>
    private string myDocumento = string.Empty;

    /// <summary>
    /// Chave temporaria usada na validacao das restricoes.
    /// </summary>
    private string myChave = string.Empty;

    #endregion

    #region "Construtores"

    /// <summary>
    /// Construtor privado, somente utilizado em tempo de design.
    /// </summary>
    private frmFechamento_Venda()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Construtor.
    /// </summary>
    /// <param name="objFechamento">Fechamento contendo os itens, parcelas e demais opcoes.</param>
    /// <param name="sCliente">código e nome do cliente.</param>
    /// <param name="sVendedor">código e nome do vendedor.</param>
    /// <param name="sDocumento">documento temporário.</param>
    /// <param name="sChave">chave temporária.</param>
    private frmFechamento_Venda(Fechamento_Venda objFechamento, string sCliente, string sVendedor, string sDocumento, string sChave) : this()
    {
        myFechamento = objFechamento;
        // Null document and key become empty strings before they reach restriction validation.
        myDocumento = sDocumento ?? string.Empty;
        myChave = sChave ?? string.Empty;

        #region "Base dos controles"

        this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Des.Cancelar, ExtXtraForm.eTP_Conf.Ok, Confirmar, false);

        textEdit_Cliente.Text = sCliente ?? string.Empty;
        textEdit_Vendedor.Text = sVendedor ?? string.Empty;

        foreach (TextEdit oTextEdit in new[] { textEdit_Cliente, textEdit_Vendedor })
        {
            oTextEdit.ReadOnly = true;
            oTextEdit.TabStop = false;
        }

        ConexaoSqlClient oConexao = null;
        try
        {
            oConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

            caltarixFiltro_Condicao_Pagto.CALTARIX_Permitir_Opcao_Todos = false;
            caltarixFiltro_Condicao_Pagto.CALTARIX_Carregar(oConexao, eModo.Apenas_Vendas, true);
        }
        catch (Exception ex)
        {
            Util.Erros.Processar_Erro(ex, null);
        }
        finally
        {
            // The connection is closed only when it actually opened.
            if ((oConexao is not null) && (oConexao.Estado_Conexao == System.Data.ConnectionState.Open))
                oConexao.Fechar();
        }

        // The initial selection is made before the change handler is attached.
        Mostrar_Condicao();

        // Qualquer mudanca na condicao de pagamento dispara o recalculo.
        caltarixFiltro_Condicao_Pagto.CALTARIX_Controle_SearchLookUpEdit.EditValueChanged += (s, e) =>
        {
            if (myCarregando)
                return;

            Aplicar_Condicao();
        };

        #endregion

        #region "Consumidor"

        if (myFechamento.Mostrar_Consumidor)
        {
            textEdit_Consumidor_Nome.Text = myFechamento.Consumidor_Nome;
            textEdit_Consumidor_Telefone.Text = myFechamento.Consumidor_Telefone;
        }
        else
        {
            // Os campos do consumidor ficam ocultos.
            layoutControlItem_Consumidor_Nome.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            layoutControlItem_Consumidor_Telefone.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // With one row of 24 hidden, the layout shrinks from 64 to 40: 2 padding + 24 row + 14
            // empty space.
            layoutControl1.Height = 40;
        }

        #endregion

        #region "Componentes'"

        // The handlers are attached before Carregar, so any Alterado raised while loading also
        // recalculates.
        uscFechamento_Venda_A_Vista1.Alterado += (s, e) => { Recalcular(); };
        uscFechamento_Venda_A_Prazo1.Alterado += (s, e) => { Recalcular(); };

        uscFechamento_Venda_A_Vista1.Carregar(myFechamento);
        uscFechamento_Venda_A_Prazo1.Carregar(myFechamento);
        uscFechamento_Venda_Totais1.Exibir(myFechamento);

        #endregion
    }

    #endregion

    #region "Funcoes privadas"

    /// <summary>
    /// Exibe o formulario no modo alrerao e indica se o operador confirmou a operacao.
    /// </summary>
    /// <param name="objDono">dono do formulario.</param>
    /// <param name="objFechamento">Fechamento contendo os itens, parcelas e demais opcoes.</param>
    /// <param name="sCliente">código e nome do cliente.</param>
    /// <param name="sVendedor">código e nome do vendedor.</param>
    /// <param name="sDocumento">documento temporário.</param>
    /// <param name="sChave">chave temporária.</param>
    /// <returns>True quando o operador confirmou o fechamento.</returns>
    public static bool Abrir(IWin32Window objDono, Fechamento_Venda objFechamento, string sCliente, string sVendedor, string sDocumento, string sChave)
    {
        using frmFechamento_Venda oFrm = new(objFechamento, sCliente, sVendedor, sDocumento, sChave);
        // Closing the dialog any other way returns false.
        return oFrm.ShowDialog(objDono) == DialogResult.OK;
    }

    /// <summary>
    /// Seleciona a condicao de pagamento correspondente ao fechamento carregado.
    /// </summary>
    private void Mostrar_Condicao()
    {
        // The flag stops the EditValueChanged handler from calling Aplicar_Condicao again while
        // the selection is set from code. The finally block clears it even when the assignment
        // throws; otherwise every later change would be ignored.
        myCarregando = true;
        try
        {
            // An empty Condicao_ID selects the personalized option. Aplicar_Condicao turns that
            // option back into an empty ID, so the two mappings must stay in step.
            caltarixFiltro_Condicao_Pagto.CALTARIX_Controle_SearchLookUpEdit.EditValue = myFechamento.Condicao_ID == string.Empty ? cntCondicao_Personalizada : myFechamento.Condicao_ID;
        }
        finally
        {
            myCarregando = false;
        }
    }

    /// <summary>
    /// Aplica a condicao de pagamento selecionada ao fechamento e recalcula.
    /// </summary>
    private void Aplicar_Condicao()
    {
        uscFechamento_Venda_A_Vista1.Descarregar();
        uscFechamento_Venda_A_Prazo1.Descarregar();

        // The personalized option, or no selection at all, is sent to the fechamento as an empty
        // ID.
        string sID = caltarixFiltro_Condicao_Pagto.Condicao_Personalizada || caltarixFiltro_Condicao_Pagto.Condicao_Pagamento is null ? string.Empty : caltarixFiltro_Condicao_Pagto.Condicao_Pagamento.ID;

        List<string> oAlertas = null;
        Exception oErro;
        ConexaoSqlClient oConexao = null;

        Util.Trabalho.Iniciar(true);
        try
        {
            oConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

            oErro = myFechamento.Aplicar_Condicao(sID, oConexao, out oAlertas);
            // The rebate is calculated only when applying the condition returned no error.
            oErro ??= myFechamento.Calcular_Rebate(oConexao);
        }
        catch (Exception ex)
        {
            oErro = ex;
        }
        finally
        {
            if ((oConexao is not null) && (oConexao.Estado_Conexao == System.Data.ConnectionState.Open))
                oConexao.Fechar();

            Util.Trabalho.Descansar();
        }

        if (oErro is not null)
            Util.Erros.Processar_Erro(oErro, null);
        else if (oAlertas is not null && oAlertas.Count > 0)
            Util.Mensagem.Exibir_Informacao(string.Join(Environment.NewLine, oAlertas));

        // The combo is set again from what myFechamento holds after applying, under the loading
        // flag, so it shows the resulting condition without firing another apply.
        Mostrar_Condicao();
        uscFechamento_Venda_A_Vista1.Atualizar();
        uscFechamento_Venda_A_Prazo1.Atualizar();
        uscFechamento_Venda_Totais1.Exibir(myFechamento);
    }

    /// <summary>
    /// Recalcula o rebate do fechamento e atualiza os totais.
    /// </summary>
    private void Recalcular()
    {
        ConexaoSqlClient oConexao = null;
        try
        {
            oConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

            // A returned error is thrown so that it is reported through the same catch as
            // connection failures.
            if (myFechamento.Calcular_Rebate(oConexao) is Exception oErro)
                throw oErro;
        }
        catch (Exception ex)
        {
            Util.Erros.Processar_Erro(ex, null);
        }
        finally
        {
            if ((oConexao is not null) && (oConexao.Estado_Conexao == System.Data.ConnectionState.Open))
                oConexao.Fechar();
        }

        // The combo is refreshed from myFechamento after every recalculation, as in
        // Aplicar_Condicao.
        Mostrar_Condicao();
        uscFechamento_Venda_Totais1.Exibir(myFechamento);
    }

    /// <summary>
    /// Confirma o fechamento, validando as restricoes antes de fechar o formulario.
    /// </summary>
    private void Confirmar()
    {
        uscFechamento_Venda_A_Vista1.Descarregar();
        uscFechamento_Venda_A_Prazo1.Descarregar();

        // The rebate is refreshed before validation so Validar sees current totals.
        Recalcular();

        // Os campos do consumidor so sao repassados ao fechamento no momento da confirmacao.
        myFechamento.Definir_Consumidor(textEdit_Consumidor_Nome.Text, textEdit_Consumidor_Telefone.Text);

        List<clsRestricoes_Item> oRestricoes;
        Exception oErro;
        ConexaoSqlClient oConexao = null;

        Util.Trabalho.Iniciar(true);
        try
        {
            oConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

            oErro = myFechamento.Validar(oConexao, out oRestricoes);
        }
        catch (Exception ex)
        {
            oErro = ex;
            // The restrictions are cleared here because Validar did not assign them.
            oRestricoes = null;
        }
        finally
        {
            if ((oConexao is not null) && (oConexao.Estado_Conexao == System.Data.ConnectionState.Open))
                oConexao.Fechar();

            Util.Trabalho.Descansar();
        }

        if (oErro is not null)
        {
            Util.Erros.Processar_Erro(oErro, null);
            // On error the dialog stays open so the operator can correct the data.
            return;
        }

        if (oRestricoes is not null && oRestricoes.Count > 0)
        {
            clsRestricoes oRestricao = new();
            oRestricao.Adicionar(oRestricoes);

            // Restrictions are checked against the temporary document and key, identified by this
            // method's name. When the check fails, the dialog stays open.
            if (!oRestricao.Validar(myDocumento, myChave, nameof(frmFechamento_Venda) + "." + nameof(Confirmar), string.Empty, null))
                return;
        }

        // OK is the only result that makes Abrir return true.
        DialogResult = DialogResult.OK;
        Close();
    }

    #endregion
}
