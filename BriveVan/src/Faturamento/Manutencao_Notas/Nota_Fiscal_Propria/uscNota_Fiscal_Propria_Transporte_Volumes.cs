/*
 * Edits the transport-volume data of a note (RNTC, plate and its UF, brand, species, numbers,
 * quantity and gross and net weights). Carregar fills the editors from the note's
 * Transporte_Gravado and keeps the note ID, and Atualizar_Objeto writes the editor values back
 * into that same object. The buttons load previously used brands and species, pick a vehicle from
 * a list, or compute the weights either through the Pesos_Memoria callback or through a stored
 * procedure keyed by the kept ID. Each database step opens its own connection and closes it in a
 * finally block. The buttons start disabled, so Bloquear(false) must run before they can be used.
 */
using System;
using System.Data;
using System.Windows.Forms;
using CALTARIX;
using BriveVan.Componentes.CALTARIXFormularios;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;
using DevExpress.XtraEditors;
using static BriveVan.Util;

namespace BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria;

public partial class uscNota_Fiscal_Propria_Transporte_Volumes : XtraUserControl
{
    #region Variáveis Locais

    /// <summary>
    /// Set after the first successful UF load, so later Carregar calls do not query the database
    /// again.
    /// </summary>
    private bool myLista_UF_Carregada;
    /// <summary>
    /// int.MinValue means no note has been loaded yet. Carregar replaces it with the note's ID,
    /// which Calcular_Pesos sends to the stored procedure.
    /// </summary>
    private int myFiou_ID = int.MinValue;
    /// <summary>
    /// Set by the click handler just before Carregar_Ja_Usados runs, so it knows which combo's
    /// popup to open.
    /// </summary>
    private ComboBoxEdit myCombo_Ja_Usados;

    #endregion

    #region Construtor

    public uscNota_Fiscal_Propria_Transporte_Volumes()
    {
        InitializeComponent();
        // Must follow InitializeComponent, because it configures and wires the editors created
        // there.
        Inicializar_Componentes();
    }

    #endregion

    #region Funções Locais

    private void Inicializar_Componentes()
    {
        textEdit_RNTC.Properties.MaxLength = 20;
        textEdit_Placa.Properties.MaxLength = 8;
        comboBoxEdit_Marca.Properties.MaxLength = 60;
        comboBoxEdit_Especie.Properties.MaxLength = 60;
        textEdit_Numeros.Properties.MaxLength = 60;

        // Both buttons share one loader. Each lambda first records its own combo, which the loader
        // later uses to choose the popup to open.
        simpleButton_Marca_Ja_Usados.Click += (s, e) => { myCombo_Ja_Usados = comboBoxEdit_Marca; Carregar_Ja_Usados(); };
        simpleButton_Especie_Ja_Usados.Click += (s, e) => { myCombo_Ja_Usados = comboBoxEdit_Especie; Carregar_Ja_Usados(); };
        simpleButton_Buscar_Veiculo.Click += (s, e) => { Buscar_Veiculo(); };
        simpleButton_Calcular_Pesos.Click += (s, e) => { Calcular_Pesos(); };

        // Quantity and weights share one numeric mask with two decimals, e.g. 1234.5 is shown as
        // 1,234.50.
        textEdit_Quantidade.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00");
        textEdit_Peso_Bruto.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00");
        textEdit_Peso_Liquido.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00");
    }

    private void Carregar_Lista_UF()
    {
        if (myLista_UF_Carregada)
            return;

        var vConexao = new ConexaoSqlClient(Logon.String_Conexao);
        try
        {
            comboBoxEdit_Placa_UF.CALTARIX_Carregar_UF(vConexao, false);
            // The flag is set only after the load returns, so if the load throws, the next
            // Carregar tries again. The exception itself is not caught here.
            myLista_UF_Carregada = true;
        }
        finally
        {
            if (vConexao.Estado_Conexao == ConnectionState.Open)
                vConexao.Fechar();
        }
    }

    public void Bloquear(bool bBloquear)
    {
        // Every editor is passed to Travar with the same flag, and the four buttons are then
        // enabled only when the control is not blocked.
        UtilNota_Fiscal_Propria.Travar(bBloquear,
            textEdit_RNTC, textEdit_Placa, comboBoxEdit_Placa_UF,
            comboBoxEdit_Marca, textEdit_Peso_Bruto, textEdit_Peso_Liquido,
            comboBoxEdit_Especie, textEdit_Numeros, textEdit_Quantidade);

        simpleButton_Marca_Ja_Usados.Enabled = !bBloquear;
        simpleButton_Especie_Ja_Usados.Enabled = !bBloquear;
        simpleButton_Buscar_Veiculo.Enabled = !bBloquear;
        simpleButton_Calcular_Pesos.Enabled = !bBloquear;
    }

    private void Carregar_Ja_Usados()
    {
        // Both lists are filled by one procedure call, so once either has items the database is
        // not queried again and the popup of the clicked list is shown instead.
        if (comboBoxEdit_Marca.Properties.Items.Count > 0 ||
            comboBoxEdit_Especie.Properties.Items.Count > 0)
        {
            (myCombo_Ja_Usados ?? comboBoxEdit_Marca).ShowPopup();
            return;
        }

        var vConexao = new ConexaoSqlClient(Logon.String_Conexao);
        try
        {
            var vCMD = new Stored_Procedure("sp_uscNota_Fiscal_Propria_Transporte_Ja_Usados");
            // On the first click the lists are only filled and no popup opens; the next click
            // finds items and shows the popup.
            vConexao.Carregar_Stored_Procedure(vCMD);

            // The first result table supplies the brands and the second the species.
            foreach (DataRow oRow in vCMD.Retorno_DataSet.Tables[0].Rows)
                comboBoxEdit_Marca.Properties.Items.Add(oRow["Marca"].ToString());

            foreach (DataRow oRow in vCMD.Retorno_DataSet.Tables[1].Rows)
                comboBoxEdit_Especie.Properties.Items.Add(oRow["Especie"].ToString());
        }
        catch (Exception vEx)
        {
            Erros.Processar_Erro(vEx);
        }
        finally
        {
            if (vConexao.Estado_Conexao == ConnectionState.Open)
                vConexao.Fechar();
        }
    }

    private void Buscar_Veiculo()
    {
        DataTable vDt;
        var vConexao = new ConexaoSqlClient(Logon.String_Conexao);
        try
        {
            var vCMD = new Stored_Procedure("sp_uscNota_Fiscal_Propria_Transporte_Veiculos");
            vConexao.Carregar_Stored_Procedure(vCMD);
            // vDt is read after the try only when the call succeeded, because the catch returns.
            vDt = vCMD.Retorno_DataSet.Tables[0];
        }
        catch (Exception vEx)
        {
            Erros.Processar_Erro(vEx);
            return;
        }
        finally
        {
            if (vConexao.Estado_Conexao == ConnectionState.Open)
                vConexao.Fechar();
        }

        if (vDt.Rows.Count == 0)
        {
            Mensagem.Exibir_Informacao("Não há veículos cadastrados.");
            return;
        }

        var vFormularios = new CALTARIXFormularios();
        // The dialog lists the Descricao column and returns the Chave of the chosen row.
        // Cancelling returns false and leaves the fields unchanged.
        if (!vFormularios.CALTARIX_Exibir_Janela_ComboBoxEdit("Buscar Veículo", "Escolha o veículo:", true, vDt,
                "Chave", "Descricao", out var oDicRetorno))
            return;

        if (oDicRetorno is null)
            return;

        // The chosen key is matched against each row's Chave as a string. The matching row's UF is
        // passed as both key and text.
        foreach (DataRow oRow in vDt.Rows)
            if (oRow["Chave"].ToString() == oDicRetorno.Chave)
            {
                textEdit_Placa.Text = oRow["Placa"].ToString();
                UtilNota_Fiscal_Propria.Posicionar_Ou_Incluir(comboBoxEdit_Placa_UF, oRow["UF"].ToString(), oRow["UF"].ToString());
                return;
            }
    }

    private void Calcular_Pesos()
    {
        // With no loaded note and no callback, there is nothing to compute from, so the button
        // does nothing.
        if (myFiou_ID == int.MinValue && Pesos_Memoria == null)
            return;

        if (Mensagem.Exibir_Pergunta_Sim_Nao(
                "Confirma cálculo dos pesos baseado no peso unitário informado no cadastro dos produtos?") ==
            DialogResult.No)
            return;

        // A callback, when set, takes precedence over the stored procedure. Item1 goes to gross
        // weight and Item2 to net weight.
        if (Pesos_Memoria is not null)
        {
            try
            {
                var oPesos = Pesos_Memoria();
                textEdit_Peso_Bruto.EditValue = oPesos.Item1;
                textEdit_Peso_Liquido.EditValue = oPesos.Item2;
            }
            catch (Exception vEx)
            {
                Erros.Processar_Erro(vEx);
            }

            return;
        }

        var vConexao = new ConexaoSqlClient(Logon.String_Conexao);
        try
        {
            var vCMD = new Stored_Procedure("sp_uscNota_Fiscal_Propria_Transporte_Calcular_Pesos");
            vCMD.Adicionar_Parametro("@fiou_id", SqlDbType.Int, myFiou_ID);
            vConexao.Carregar_Stored_Procedure(vCMD);
            // Only the first row of the first table is read, for its Total_Bruto and Total_Liquido
            // columns.
            textEdit_Peso_Bruto.EditValue = Convert.ToDecimal(vCMD.Retorno_DataSet.Tables[0].Rows[0]["Total_Bruto"]);
            textEdit_Peso_Liquido.EditValue = Convert.ToDecimal(vCMD.Retorno_DataSet.Tables[0].Rows[0]["Total_Liquido"]);
        }
        catch (Exception vEx)
        {
            Erros.Processar_Erro(vEx);
        }
        finally
        {
            if (vConexao.Estado_Conexao == ConnectionState.Open)
                vConexao.Fechar();
        }
    }

    public void Atualizar_Objeto(clsNota_Fiscal_Propria objNota_Fiscal_Propria)
    {
        var oGravado = objNota_Fiscal_Propria.Transporte_Gravado;
        oGravado.RNTC = textEdit_RNTC.Text;
        oGravado.Placa = textEdit_Placa.Text;
        // An empty string is stored when no UF is selected, i.e. SelectedIndex is -1.
        oGravado.Placa_UF = comboBoxEdit_Placa_UF.SelectedIndex >= 0 ? comboBoxEdit_Placa_UF.CALTARIX_Pegar_Item().Chave : string.Empty;
        oGravado.Marca = comboBoxEdit_Marca.Text;
        oGravado.Especie = comboBoxEdit_Especie.Text;
        oGravado.Numeros = textEdit_Numeros.Text;
        // A cleared numeric editor has a null EditValue, which is saved as 0, e.g. an empty
        // Quantidade becomes 0m.
        oGravado.Quantidade = Convert.ToDecimal(textEdit_Quantidade.EditValue ?? 0);
        oGravado.Peso_Bruto = Convert.ToDecimal(textEdit_Peso_Bruto.EditValue ?? 0);
        oGravado.Peso_Liquido = Convert.ToDecimal(textEdit_Peso_Liquido.EditValue ?? 0);
    }

    /// <summary>
    /// When set, it returns (gross, net) weights, and Calcular_Pesos then uses it instead of the
    /// database.
    /// </summary>
    public Func<Tuple<decimal, decimal>> Pesos_Memoria { get; set; }

    public void Carregar(clsNota_Fiscal_Propria objNota_Fiscal_Propria)
    {
        var oGravado = objNota_Fiscal_Propria.Transporte_Gravado;

        // The UF list is loaded before the saved UF is positioned in the combo below.
        Carregar_Lista_UF();

        myFiou_ID = objNota_Fiscal_Propria.ID;
        textEdit_RNTC.Text = oGravado.RNTC;
        textEdit_Placa.Text = oGravado.Placa;
        UtilNota_Fiscal_Propria.Posicionar_Ou_Incluir(comboBoxEdit_Placa_UF, oGravado.Placa_UF, oGravado.Placa_UF);
        comboBoxEdit_Marca.Text = oGravado.Marca;
        comboBoxEdit_Especie.Text = oGravado.Especie;
        textEdit_Numeros.Text = oGravado.Numeros;
        textEdit_Quantidade.EditValue = oGravado.Quantidade;
        textEdit_Peso_Bruto.EditValue = oGravado.Peso_Bruto;
        textEdit_Peso_Liquido.EditValue = oGravado.Peso_Liquido;
    }

    #endregion
}
