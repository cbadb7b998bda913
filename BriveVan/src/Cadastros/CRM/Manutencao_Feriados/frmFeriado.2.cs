/*
 * Implements a dialog that creates or edits a holiday record: the date can recur every year, occur
 * once in a given year, or be an offset from Easter, and the scope can be national, state,
 * municipal or company-wide. Inicializar_Componentes fills the combo boxes and wires change events
 * to Ajustar_Campos, Mudou_UF and Atualizar_Proxima_Data, which keep field visibility, the city
 * list and the next-date preview in step with the inputs. Carregar must run before the form is
 * shown: it fills defaults or reads the record through clsFeriado with the myCarregando flag
 * raised, so those handlers stay idle until every value is in place. Salvar checks the inputs,
 * asks for confirmation, writes the record back and closes the form with DialogResult.OK.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CALTARIX;
using BriveVan.Objetos;
using BriveVan.Componentes.Extensoes;

namespace BriveVan.Cadastros.CRM.Manutencao_Feriados
{
    public class frmFeriado : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// int.MinValue marks a new record: Carregar then fills defaults instead of reading the
        /// database, and Salvar passes an empty string to the save confirmation instead of the
        /// code.
        /// </summary>
        public int ID { get; set; } = int.MinValue;

        // true enquanto carrega os dados no componentes (evita "cascata" de atualizacoes indevidas)
        private bool myCarregando = false;

        // ultima UF usada para carregar as cidades
        private string myUF_Cidades = null;



        /// <summary>
        /// InitializeComponent must run first because Inicializar_Componentes fills and wires
        /// controls that it creates.
        /// </summary>
        public frmFeriado()
        {
            InitializeComponent();
            Inicializar_Componentes();

            // foco no primeiro campo de entrada (evita o textEdit_Codigo, que e' somente-leitura)
            this.Shown += delegate { textEdit_Nome.Focus(); };
        }

        private void Inicializar_Componentes()
        {
            // Salvar is referenced only here, so this call is the only way the save routine is
            // reached from the screen.
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.ACEITAR_CANCELAR, Salvar, false);

            // Nome is the only control registered with the validator, so the check at the start of
            // Salvar covers just that field; the date, UF and city are checked by hand after it.
            caltarixValidacao.CALTARIX_Adicionar_Controle(textEdit_Nome, "");
            caltarixValidacao.CALTARIX_Executar_Validacao(false);

            // Tipo de data
            imageComboBoxEdit_Tipo_Data.Properties.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem
                ("Todo ano (mesmo dia e mês)", (int)clsFeriado.EN_Tipo_Data.Fixa_Recorrente));
            imageComboBoxEdit_Tipo_Data.Properties.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem
                ("Data única (só no ano informado)", (int)clsFeriado.EN_Tipo_Data.Fixa_Unica));
            imageComboBoxEdit_Tipo_Data.Properties.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem
                ("Móvel (dias em relação à Páscoa)", (int)clsFeriado.EN_Tipo_Data.Movel));

            // Meses
            string[] sMeses = { "Janeiro", "Fevereiro", "Março", "Abril", "Maio", "Junho",
                                "Julho", "Agosto", "Setembro", "Outubro", "Novembro", "Dezembro" };
            // Item values are i + 1, so Janeiro stores 1 and Dezembro 12, which is the month
            // numbering Mes(), Data_Valida and DateTime expect.
            for (int i = 0; i < sMeses.Length; i++)
                imageComboBoxEdit_Mes.Properties.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem(sMeses[i], i + 1));

            // Abrangencia
            imageComboBoxEdit_Abrangencia.Properties.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem
                ("Nacional", (int)clsFeriado.EN_Abrangencia.Nacional));
            imageComboBoxEdit_Abrangencia.Properties.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem
                ("Estadual", (int)clsFeriado.EN_Abrangencia.Estadual));
            imageComboBoxEdit_Abrangencia.Properties.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem
                ("Municipal", (int)clsFeriado.EN_Abrangencia.Municipal));
            imageComboBoxEdit_Abrangencia.Properties.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem
                ("Da empresa", (int)clsFeriado.EN_Abrangencia.Empresa));

            // UFs do Brasil
            string[] sUFs = { "AC", "AL", "AP", "AM", "BA", "CE", "DF", "ES", "GO", "MA", "MT", "MS", "MG",
                              "PA", "PB", "PR", "PE", "PI", "RJ", "RN", "RS", "RO", "RR", "SC", "SP", "SE", "TO" };
            // Each UF item uses its two-letter code as both text and value, so UF() returns the
            // code itself and can be compared directly with myUF_Cidades.
            foreach (string sUF in sUFs)
                imageComboBoxEdit_UF.Properties.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem(sUF, sUF));

            // Filiais
            imageComboBoxEdit_Filial.Properties.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem
                ("Todas as filiais", string.Empty));

            // With no branches in the logon, the list holds only the "Todas as filiais" item,
            // whose empty-string value is what Salvar stores as Filial_ID.
            if (Util.Logon.Filiais != null)
            {
                foreach (clsFilial objFilial in Util.Logon.Filiais)
                    imageComboBoxEdit_Filial.Properties.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem
                        (objFilial.Codigo_Fantasia_CNPJ, objFilial.ID));
            }

            // Cidades
            searchLookUpEdit_Cidade.Properties.DisplayMember = "city_desc";
            // EditValue of the city lookup is therefore the IBGE code, which Salvar stores in
            // Cidade_ID; both column names must exist in the table returned by
            // clsCidade.Carregar_Todos.
            searchLookUpEdit_Cidade.Properties.ValueMember = "city_ibge_code";

            // Eventos
            imageComboBoxEdit_Tipo_Data.EditValueChanged += delegate { Ajustar_Campos(); Atualizar_Proxima_Data(); };
            imageComboBoxEdit_Abrangencia.EditValueChanged += delegate { Ajustar_Campos(); };
            imageComboBoxEdit_UF.EditValueChanged += delegate { Mudou_UF(); };
            // Every input that feeds clsCalendario.Proxima_Ocorrencia refreshes the preview; all
            // of these handlers return at once while myCarregando is true.
            spinEdit_Dia.EditValueChanged += delegate { Atualizar_Proxima_Data(); };
            imageComboBoxEdit_Mes.EditValueChanged += delegate { Atualizar_Proxima_Data(); };
            spinEdit_Ano.EditValueChanged += delegate { Atualizar_Proxima_Data(); };
            spinEdit_Pascoa_Dias.EditValueChanged += delegate { Atualizar_Proxima_Data(); };
        }

        public bool Carregar()
        {
            // Raised before any value is assigned, so the EditValueChanged events fired by the
            // assignments below neither rearrange the layout nor reload cities halfway through the
            // load.
            myCarregando = true;

            try
            {
                // A new record gets a recurring national holiday on 1 January of the current year,
                // active, valid for all branches.
                if (ID == int.MinValue)
                {
                    textEdit_Codigo.Text = string.Empty;
                    checkEdit_Ativo.Checked = true;
                    imageComboBoxEdit_Tipo_Data.EditValue = (int)clsFeriado.EN_Tipo_Data.Fixa_Recorrente;
                    spinEdit_Dia.Value = 1;
                    imageComboBoxEdit_Mes.EditValue = 1;
                    spinEdit_Ano.Value = DateTime.Today.Year;
                    spinEdit_Pascoa_Dias.Value = 0;
                    imageComboBoxEdit_Abrangencia.EditValue = (int)clsFeriado.EN_Abrangencia.Nacional;
                    imageComboBoxEdit_Filial.EditValue = string.Empty;
                    return true;
                }

                ConexaoSqlClient objConexao = null;
                try
                {
                    objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                    clsFeriado objFeriado = new clsFeriado(Util.Sessao.Sessao_Atual, objConexao);
                    objFeriado.ID = ID;

                    // On failure the inner finally still closes the connection and the outer
                    // finally still clears myCarregando.
                    if (objFeriado.Carregar() == false) { return false; }

                    textEdit_Codigo.Text = objFeriado.ID.ToString();
                    textEdit_Nome.Text = objFeriado.Nome;
                    checkEdit_Ativo.Checked = objFeriado.Ativo;
                    imageComboBoxEdit_Tipo_Data.EditValue = objFeriado.Tipo_Data;
                    // int.MinValue marks a field that does not apply to the record's date type; it
                    // is replaced by a value inside the spin ranges (day 1, current year, 0 days)
                    // so the control accepts it.
                    spinEdit_Dia.Value = (objFeriado.Dia == int.MinValue) ? 1 : objFeriado.Dia;
                    imageComboBoxEdit_Mes.EditValue = (objFeriado.Mes == int.MinValue) ? 1 : objFeriado.Mes;
                    spinEdit_Ano.Value = (objFeriado.Ano == int.MinValue) ? DateTime.Today.Year : objFeriado.Ano;
                    spinEdit_Pascoa_Dias.Value = (objFeriado.Pascoa_Dias == int.MinValue) ? 0 : objFeriado.Pascoa_Dias;
                    imageComboBoxEdit_Abrangencia.EditValue = objFeriado.Abrangencia;

                    // UF e cidade (a UF do municipal esta no Cidade_UF)
                    string sUF = (objFeriado.Abrangencia == (int)clsFeriado.EN_Abrangencia.Municipal) ? objFeriado.Cidade_UF : objFeriado.UF;
                    // A blank or missing UF becomes null so the combo shows its "[Selecione]" text
                    // instead of an empty item.
                    imageComboBoxEdit_UF.EditValue = (sUF == null || sUF.Trim() == string.Empty) ? null : sUF.Trim();

                    if (objFeriado.Abrangencia == (int)clsFeriado.EN_Abrangencia.Municipal && sUF != null && sUF.Trim() != string.Empty)
                    {
                        // Called directly because Mudou_UF returns early while loading; it also
                        // records the UF in myUF_Cidades, so the Mudou_UF call reached from the
                        // final Ajustar_Campos sees the same UF and does not reload the list or
                        // clear the city chosen on the next line.
                        Carregar_Cidades(objConexao, sUF.Trim());
                        searchLookUpEdit_Cidade.EditValue = objFeriado.Cidade_ID;
                    }

                    // Filial (se carregada)
                    string sFilial = objFeriado.Filial_ID.Trim();
                    // A stored branch that is not among the logon's branches gets a placeholder
                    // item such as "Filial 7", so the value still shows instead of a blank combo.
                    if (sFilial != string.Empty &&
                        !imageComboBoxEdit_Filial.Properties.Items.Cast<DevExpress.XtraEditors.Controls.ImageComboBoxItem>().Any
                            (i => i.Value.ToString().Trim() == sFilial))
                    {
                        imageComboBoxEdit_Filial.Properties.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Filial " + sFilial, sFilial));
                    }

                    imageComboBoxEdit_Filial.EditValue = sFilial;
                }
                finally
                {
                    // The connection is closed only when it is still open, which also covers a
                    // failure while opening it.
                    if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) { objConexao.Fechar(); }
                }

                return true;
            }
            finally
            {
                // The flag must be cleared before the two calls below, since both return
                // immediately while it is set; this runs for new and existing records alike.
                myCarregando = false;
                Ajustar_Campos();
                Atualizar_Proxima_Data();
            }
        }

        /// <summary>
        /// A missing selection yields 0, which differs from the Movel and Fixa_Unica values
        /// compared against elsewhere in this form.
        /// </summary>
        private int Tipo_Data()
        {
            return (imageComboBoxEdit_Tipo_Data.EditValue == null) ? 0 : Convert.ToInt32(imageComboBoxEdit_Tipo_Data.EditValue);
        }

        /// <summary>
        /// With no selection the scope counts as national, which hides the UF, city and branch
        /// fields and skips their checks in Salvar.
        /// </summary>
        private int Abrangencia()
        {
            return (imageComboBoxEdit_Abrangencia.EditValue == null) ? (int)clsFeriado.EN_Abrangencia.Nacional : Convert.ToInt32(imageComboBoxEdit_Abrangencia.EditValue);
        }

        private int Mes()
        {
            return (imageComboBoxEdit_Mes.EditValue == null) ? 0 : Convert.ToInt32(imageComboBoxEdit_Mes.EditValue);
        }

        private string UF()
        {
            return (imageComboBoxEdit_UF.EditValue == null) ? string.Empty : imageComboBoxEdit_UF.EditValue.ToString();
        }

        /// <summary>
        /// Visibility by date type: recurring shows day and month, unique also shows the year, and
        /// Movel shows only the Easter offset; for example, choosing Fixa_Unica shows Dia, Mes and
        /// Ano and hides Pascoa_Dias.
        /// </summary>
        private void Ajustar_Campos()
        {
            if (myCarregando) { return; }

            int iTipo = Tipo_Data();
            int iAbrangencia = Abrangencia();

            // Data fixa recorrente: so' dia e mes
            // Data fixa unica: dia, mes e ano
            // Movel: so' dias em relacao a Pascoa
            layoutControlItem_Dia.Visibility = (iTipo == (int)clsFeriado.EN_Tipo_Data.Movel) ? DevExpress.XtraLayout.Utils.LayoutVisibility.Never : DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            layoutControlItem_Mes.Visibility = (iTipo == (int)clsFeriado.EN_Tipo_Data.Movel) ? DevExpress.XtraLayout.Utils.LayoutVisibility.Never : DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            layoutControlItem_Ano.Visibility = (iTipo == (int)clsFeriado.EN_Tipo_Data.Fixa_Unica) ? DevExpress.XtraLayout.Utils.LayoutVisibility.Always : DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            layoutControlItem_Pascoa_Dias.Visibility = (iTipo == (int)clsFeriado.EN_Tipo_Data.Movel) ? DevExpress.XtraLayout.Utils.LayoutVisibility.Always : DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

            // Abrangencia
            layoutControlItem_UF.Visibility = (iAbrangencia == (int)clsFeriado.EN_Abrangencia.Estadual || iAbrangencia == (int)clsFeriado.EN_Abrangencia.Municipal)
                ? DevExpress.XtraLayout.Utils.LayoutVisibility.Always : DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // UF is shown for state and municipal scopes, the city only for municipal and the
            // branch only for company scope; switching to municipal then runs Mudou_UF so the city
            // list matches the selected UF.
            layoutControlItem_Cidade.Visibility = (iAbrangencia == (int)clsFeriado.EN_Abrangencia.Municipal)
                ? DevExpress.XtraLayout.Utils.LayoutVisibility.Always : DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            layoutControlItem_Filial.Visibility = (iAbrangencia == (int)clsFeriado.EN_Abrangencia.Empresa)
                ? DevExpress.XtraLayout.Utils.LayoutVisibility.Always : DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

            // Se a abrangencia e' municipal e a UF ja esta escolhida, carrega as cidades
            if (iAbrangencia == (int)clsFeriado.EN_Abrangencia.Municipal) { Mudou_UF(); }
        }

        /// <summary>
        /// Reloads the city list only when the scope is municipal and the UF differs from the one
        /// last loaded; switching Municipal to Estadual and back with the same UF keeps both the
        /// list and the chosen city.
        /// </summary>
        private void Mudou_UF()
        {
            if (myCarregando) { return; }
            if (Abrangencia() != (int)clsFeriado.EN_Abrangencia.Municipal) { return; }

            string sUF = UF();
            if (sUF == myUF_Cidades) { return; }

            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                Carregar_Cidades(objConexao, sUF);
                // The earlier city belonged to another UF's list, so the selection is cleared and
                // a new city must be picked.
                searchLookUpEdit_Cidade.EditValue = null;
            }
            catch (Exception objException)
            {
                // Load errors go to the shared error handler instead of propagating out of the
                // EditValueChanged event.
                Util.Erros.Processar_Erro(objException);
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) { objConexao.Fechar(); }
            }
        }

        // Carrega as cidades (codigo IBGE) da UF informada
        private void Carregar_Cidades(ConexaoSqlClient objConexao, string sUF)
        {
            // The UF is recorded even when empty, so a later Mudou_UF with no UF selected does not
            // repeat this work.
            myUF_Cidades = sUF;

            // An empty UF clears the lookup without querying the database.
            if (sUF == string.Empty)
            {
                searchLookUpEdit_Cidade.Properties.DataSource = null;
                return;
            }

            clsUF objUF = new clsUF(Util.Sessao.Sessao_Atual, objConexao);
            objUF.Sigla = sUF;

            System.Data.DataSet dsCidades = clsCidade.Carregar_Todos(objConexao, objUF);
            // A result with no tables leaves the lookup with no data source.
            searchLookUpEdit_Cidade.Properties.DataSource = (dsCidades.Tables.Count > 0) ? dsCidades.Tables[0] : null;
        }

        private void Atualizar_Proxima_Data()
        {
            if (myCarregando) { return; }

            // Values from hidden fields are passed as well; clsCalendario receives the date type
            // and today's date along with them.
            DateTime? dtProxima = clsCalendario.Proxima_Ocorrencia(Tipo_Data(), Convert.ToInt32(spinEdit_Dia.Value), Mes(),
                                                                   Convert.ToInt32(spinEdit_Ano.Value), Convert.ToInt32(spinEdit_Pascoa_Dias.Value), DateTime.Today);

            // The text uses the current culture for the weekday name. When no date comes back, a
            // unique date that passes Data_Valida is reported as already passed; any other case
            // reads as invalid.
            if (dtProxima.HasValue)
                textEdit_Proxima_Data.Text = dtProxima.Value.ToString("dd/MM/yyyy (dddd)");
            else if (Tipo_Data() == (int)clsFeriado.EN_Tipo_Data.Fixa_Unica && Data_Valida())
                textEdit_Proxima_Data.Text = "Data já passou";
            else
                textEdit_Proxima_Data.Text = "Data inválida";
        }

        // Verifica se a data (dia/mes/ano) existe no calendario
        private bool Data_Valida()
        {
            int iMes = Mes();
            int iDia = Convert.ToInt32(spinEdit_Dia.Value);
            // Non-unique dates are checked against 2000, a leap year, so 29 February is accepted
            // for a recurring holiday; for a unique date in 2027 the same day fails because
            // February has 28 days.
            int iAno = (Tipo_Data() == (int)clsFeriado.EN_Tipo_Data.Fixa_Unica) ? Convert.ToInt32(spinEdit_Ano.Value) : 2000;

            // Keeps the month and year inside the range DateTime.DaysInMonth accepts, so the call
            // below does not throw.
            if (iMes < 1 || iMes > 12 || iAno < 1 || iAno > 9999) { return false; }

            return iDia >= 1 && iDia <= DateTime.DaysInMonth(iAno, iMes);
        }

        private void Salvar()
        {
            #region Validacao

            // Checks run in order and stop at the first failure: registered validation, date
            // existence (skipped for Movel), UF for state or municipal scope, and city for
            // municipal scope.
            if (caltarixValidacao.CALTARIX_Executar_Validacao() == false) { return; }

            int iTipo = Tipo_Data();
            int iAbrangencia = Abrangencia();

            if (iTipo != (int)clsFeriado.EN_Tipo_Data.Movel && Data_Valida() == false)
            {
                Util.Mensagem.Exibir_Aviso("A data do feriado não existe no calendário.");
                return;
            }
            if ((iAbrangencia == (int)clsFeriado.EN_Abrangencia.Estadual || iAbrangencia == (int)clsFeriado.EN_Abrangencia.Municipal) && (UF() == string.Empty))
            {
                Util.Mensagem.Exibir_Aviso("Informe a UF do feriado.");
                return;
            }
            if (iAbrangencia == (int)clsFeriado.EN_Abrangencia.Municipal && searchLookUpEdit_Cidade.EditValue == null)
            {
                Util.Mensagem.Exibir_Aviso("Informe a cidade do feriado municipal.");
                return;
            }

            #endregion Validacao

            // Declining the confirmation leaves the form open with nothing saved.
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao_Salvar(ID == int.MinValue ? string.Empty : ID.ToString()) == DialogResult.No) { return; }

            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                clsFeriado objFeriado = new clsFeriado(Util.Sessao.Sessao_Atual, objConexao);
                objFeriado.ID = ID;
                objFeriado.Nome = textEdit_Nome.Text;
                objFeriado.Ativo = checkEdit_Ativo.Checked;
                objFeriado.Tipo_Data = iTipo;
                // Fields that do not apply to the chosen date type are written as int.MinValue,
                // the marker Carregar turns back into control defaults.
                objFeriado.Dia = (iTipo == (int)clsFeriado.EN_Tipo_Data.Movel) ? int.MinValue : Convert.ToInt32(spinEdit_Dia.Value);
                objFeriado.Mes = (iTipo == (int)clsFeriado.EN_Tipo_Data.Movel) ? int.MinValue : Mes();
                objFeriado.Ano = (iTipo == (int)clsFeriado.EN_Tipo_Data.Fixa_Unica) ? Convert.ToInt32(spinEdit_Ano.Value) : int.MinValue;
                objFeriado.Pascoa_Dias = (iTipo == (int)clsFeriado.EN_Tipo_Data.Movel) ? Convert.ToInt32(spinEdit_Pascoa_Dias.Value) : int.MinValue;
                objFeriado.Abrangencia = iAbrangencia;
                // Only state scope stores UF; for municipal scope the UF comes from the city, and
                // Carregar reads it back from Cidade_UF.
                objFeriado.UF = (iAbrangencia == (int)clsFeriado.EN_Abrangencia.Estadual) ? UF() : string.Empty;
                // EditValue is known to be non-null here, because the municipal check above
                // returns when no city is selected.
                objFeriado.Cidade_ID = (iAbrangencia == (int)clsFeriado.EN_Abrangencia.Municipal) ? searchLookUpEdit_Cidade.EditValue.ToString() : string.Empty;
                // Outside company scope, or with no selection, an empty branch is stored, the same
                // value as the "Todas as filiais" item.
                objFeriado.Filial_ID = (iAbrangencia != (int)clsFeriado.EN_Abrangencia.Empresa || imageComboBoxEdit_Filial.EditValue == null) ? string.Empty : imageComboBoxEdit_Filial.EditValue.ToString();
                objFeriado.Salvar();

                // ID is updated after the save, so the caller can read the record's code once the
                // dialog returns OK.
                ID = objFeriado.ID;

                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception objException)
            {
                // On error the dialog stays open with the user's input intact, and the connection
                // is still closed in finally.
                Util.Erros.Processar_Erro(objException);
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) { objConexao.Fechar(); }
            }
        }

        #region Componentes

        /// <summary>
        /// Container that owns the non-visual components created in InitializeComponent, including
        /// caltarixValidacao; Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the component container only on an explicit dispose, then lets the base form
        /// release its controls.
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
        /// Creates and places the controls; the spin limits set here (day 1 to 31, year 1900 to
        /// 2999, Easter offset up to 100) keep input within the range Data_Valida accepts, and the
        /// code and preview boxes are read-only with no tab stop.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.layoutControl_Principal = new DevExpress.XtraLayout.LayoutControl();
            this.textEdit_Codigo = new DevExpress.XtraEditors.TextEdit();
            this.checkEdit_Ativo = new DevExpress.XtraEditors.CheckEdit();
            this.textEdit_Nome = new DevExpress.XtraEditors.TextEdit();
            this.imageComboBoxEdit_Tipo_Data = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.spinEdit_Dia = new DevExpress.XtraEditors.SpinEdit();
            this.imageComboBoxEdit_Mes = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.spinEdit_Ano = new DevExpress.XtraEditors.SpinEdit();
            this.spinEdit_Pascoa_Dias = new DevExpress.XtraEditors.SpinEdit();
            this.imageComboBoxEdit_Abrangencia = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.imageComboBoxEdit_UF = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.searchLookUpEdit_Cidade = new DevExpress.XtraEditors.SearchLookUpEdit();
            this.searchLookUpEdit_Cidade_View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Cidade = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Cidade_IBGE = new DevExpress.XtraGrid.Columns.GridColumn();
            this.imageComboBoxEdit_Filial = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.textEdit_Proxima_Data = new DevExpress.XtraEditors.TextEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Codigo = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem_Topo = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem_Ativo = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Nome = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Tipo_Data = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Dia = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Mes = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Ano = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Pascoa_Dias = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Abrangencia = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_UF = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Cidade = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Filial = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Proxima_Data = new DevExpress.XtraLayout.LayoutControlItem();
            this.caltarixValidacao = new BriveVan.Componentes.CALTARIXValidacao(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).BeginInit();
            this.layoutControl_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Codigo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Ativo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Nome.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageComboBoxEdit_Tipo_Data.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_Dia.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageComboBoxEdit_Mes.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_Ano.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_Pascoa_Dias.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageComboBoxEdit_Abrangencia.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageComboBoxEdit_UF.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit_Cidade.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit_Cidade_View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageComboBoxEdit_Filial.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Proxima_Data.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Codigo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Topo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Ativo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Nome)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Tipo_Data)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Dia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Mes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Ano)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Pascoa_Dias)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Abrangencia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_UF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Cidade)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Filial)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Proxima_Data)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl_Principal
            // 
            this.layoutControl_Principal.Controls.Add(this.textEdit_Codigo);
            this.layoutControl_Principal.Controls.Add(this.checkEdit_Ativo);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Nome);
            this.layoutControl_Principal.Controls.Add(this.imageComboBoxEdit_Tipo_Data);
            this.layoutControl_Principal.Controls.Add(this.spinEdit_Dia);
            this.layoutControl_Principal.Controls.Add(this.imageComboBoxEdit_Mes);
            this.layoutControl_Principal.Controls.Add(this.spinEdit_Ano);
            this.layoutControl_Principal.Controls.Add(this.spinEdit_Pascoa_Dias);
            this.layoutControl_Principal.Controls.Add(this.imageComboBoxEdit_Abrangencia);
            this.layoutControl_Principal.Controls.Add(this.imageComboBoxEdit_UF);
            this.layoutControl_Principal.Controls.Add(this.searchLookUpEdit_Cidade);
            this.layoutControl_Principal.Controls.Add(this.imageComboBoxEdit_Filial);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Proxima_Data);
            this.layoutControl_Principal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl_Principal.Location = new System.Drawing.Point(0, 0);
            this.layoutControl_Principal.Name = "layoutControl_Principal";
            this.layoutControl_Principal.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(424, 277, 650, 400);
            this.layoutControl_Principal.Root = this.Root;
            this.layoutControl_Principal.Size = new System.Drawing.Size(557, 220);
            this.layoutControl_Principal.TabIndex = 0;
            this.layoutControl_Principal.Text = "layoutControl1";
            // 
            // textEdit_Codigo
            // 
            this.textEdit_Codigo.Location = new System.Drawing.Point(96, 4);
            this.textEdit_Codigo.Name = "textEdit_Codigo";
            this.textEdit_Codigo.Properties.ReadOnly = true;
            this.textEdit_Codigo.Size = new System.Drawing.Size(112, 20);
            this.textEdit_Codigo.StyleController = this.layoutControl_Principal;
            this.textEdit_Codigo.TabIndex = 0;
            this.textEdit_Codigo.TabStop = false;
            // 
            // checkEdit_Ativo
            // 
            this.checkEdit_Ativo.Location = new System.Drawing.Point(451, 4);
            this.checkEdit_Ativo.Name = "checkEdit_Ativo";
            this.checkEdit_Ativo.Properties.Caption = "Ativo";
            this.checkEdit_Ativo.Size = new System.Drawing.Size(102, 20);
            this.checkEdit_Ativo.StyleController = this.layoutControl_Principal;
            this.checkEdit_Ativo.TabIndex = 2;
            // 
            // textEdit_Nome
            // 
            this.textEdit_Nome.Location = new System.Drawing.Point(96, 28);
            this.textEdit_Nome.Name = "textEdit_Nome";
            this.textEdit_Nome.Properties.MaxLength = 80;
            this.textEdit_Nome.Size = new System.Drawing.Size(457, 20);
            this.textEdit_Nome.StyleController = this.layoutControl_Principal;
            this.textEdit_Nome.TabIndex = 1;
            // 
            // imageComboBoxEdit_Tipo_Data
            // 
            this.imageComboBoxEdit_Tipo_Data.Location = new System.Drawing.Point(96, 52);
            this.imageComboBoxEdit_Tipo_Data.Name = "imageComboBoxEdit_Tipo_Data";
            this.imageComboBoxEdit_Tipo_Data.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.imageComboBoxEdit_Tipo_Data.Size = new System.Drawing.Size(457, 20);
            this.imageComboBoxEdit_Tipo_Data.StyleController = this.layoutControl_Principal;
            this.imageComboBoxEdit_Tipo_Data.TabIndex = 3;
            // 
            // spinEdit_Dia
            // 
            this.spinEdit_Dia.EditValue = new decimal(new int[] { 1, 0, 0, 0 });
            this.spinEdit_Dia.Location = new System.Drawing.Point(96, 76);
            this.spinEdit_Dia.Name = "spinEdit_Dia";
            this.spinEdit_Dia.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEdit_Dia.Properties.IsFloatValue = false;
            this.spinEdit_Dia.Properties.MaxValue = new decimal(new int[] { 31, 0, 0, 0 });
            this.spinEdit_Dia.Properties.MinValue = new decimal(new int[] { 1, 0, 0, 0 });
            this.spinEdit_Dia.Size = new System.Drawing.Size(112, 20);
            this.spinEdit_Dia.StyleController = this.layoutControl_Principal;
            this.spinEdit_Dia.TabIndex = 4;
            // 
            // imageComboBoxEdit_Mes
            // 
            this.imageComboBoxEdit_Mes.Location = new System.Drawing.Point(238, 76);
            this.imageComboBoxEdit_Mes.Name = "imageComboBoxEdit_Mes";
            this.imageComboBoxEdit_Mes.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.imageComboBoxEdit_Mes.Size = new System.Drawing.Size(166, 20);
            this.imageComboBoxEdit_Mes.StyleController = this.layoutControl_Principal;
            this.imageComboBoxEdit_Mes.TabIndex = 5;
            // 
            // spinEdit_Ano
            // 
            this.spinEdit_Ano.EditValue = new decimal(new int[] { 2026, 0, 0, 0 });
            this.spinEdit_Ano.Location = new System.Drawing.Point(436, 76);
            this.spinEdit_Ano.Name = "spinEdit_Ano";
            this.spinEdit_Ano.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEdit_Ano.Properties.IsFloatValue = false;
            this.spinEdit_Ano.Properties.MaxValue = new decimal(new int[] { 2999, 0, 0, 0 });
            this.spinEdit_Ano.Properties.MinValue = new decimal(new int[] { 1900, 0, 0, 0 });
            this.spinEdit_Ano.Size = new System.Drawing.Size(117, 20);
            this.spinEdit_Ano.StyleController = this.layoutControl_Principal;
            this.spinEdit_Ano.TabIndex = 6;
            // 
            // spinEdit_Pascoa_Dias
            // 
            this.spinEdit_Pascoa_Dias.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.spinEdit_Pascoa_Dias.Location = new System.Drawing.Point(96, 100);
            this.spinEdit_Pascoa_Dias.Name = "spinEdit_Pascoa_Dias";
            this.spinEdit_Pascoa_Dias.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEdit_Pascoa_Dias.Properties.IsFloatValue = false;
            this.spinEdit_Pascoa_Dias.Properties.MaxValue = new decimal(new int[] { 100, 0, 0, 0 });
            this.spinEdit_Pascoa_Dias.Properties.MinValue = new decimal(new int[] { 100, 0, 0, -2147483648 });
            this.spinEdit_Pascoa_Dias.Size = new System.Drawing.Size(457, 20);
            this.spinEdit_Pascoa_Dias.StyleController = this.layoutControl_Principal;
            this.spinEdit_Pascoa_Dias.TabIndex = 7;
            this.spinEdit_Pascoa_Dias.ToolTip = "Dias em relação ao domingo de Páscoa: negativo = antes, positivo = depois. Carnaval = -48 e -47; Sexta-feira Santa = -2; Corpus Christi = 60";
            // 
            // imageComboBoxEdit_Abrangencia
            // 
            this.imageComboBoxEdit_Abrangencia.Location = new System.Drawing.Point(96, 124);
            this.imageComboBoxEdit_Abrangencia.Name = "imageComboBoxEdit_Abrangencia";
            this.imageComboBoxEdit_Abrangencia.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.imageComboBoxEdit_Abrangencia.Size = new System.Drawing.Size(457, 20);
            this.imageComboBoxEdit_Abrangencia.StyleController = this.layoutControl_Principal;
            this.imageComboBoxEdit_Abrangencia.TabIndex = 8;
            // 
            // imageComboBoxEdit_UF
            // 
            this.imageComboBoxEdit_UF.Location = new System.Drawing.Point(96, 148);
            this.imageComboBoxEdit_UF.Name = "imageComboBoxEdit_UF";
            this.imageComboBoxEdit_UF.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.imageComboBoxEdit_UF.Properties.NullText = "[Selecione]";
            this.imageComboBoxEdit_UF.Size = new System.Drawing.Size(112, 20);
            this.imageComboBoxEdit_UF.StyleController = this.layoutControl_Principal;
            this.imageComboBoxEdit_UF.TabIndex = 9;
            // 
            // searchLookUpEdit_Cidade
            // 
            this.searchLookUpEdit_Cidade.Location = new System.Drawing.Point(254, 148);
            this.searchLookUpEdit_Cidade.Name = "searchLookUpEdit_Cidade";
            this.searchLookUpEdit_Cidade.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.searchLookUpEdit_Cidade.Properties.NullText = "[Selecione a cidade]";
            this.searchLookUpEdit_Cidade.Properties.View = this.searchLookUpEdit_Cidade_View;
            this.searchLookUpEdit_Cidade.Size = new System.Drawing.Size(299, 20);
            this.searchLookUpEdit_Cidade.StyleController = this.layoutControl_Principal;
            this.searchLookUpEdit_Cidade.TabIndex = 10;
            // 
            // searchLookUpEdit_Cidade_View
            // 
            this.searchLookUpEdit_Cidade_View.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Cidade,
            this.gridColumn_Cidade_IBGE});
            this.searchLookUpEdit_Cidade_View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.searchLookUpEdit_Cidade_View.Name = "searchLookUpEdit_Cidade_View";
            this.searchLookUpEdit_Cidade_View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.searchLookUpEdit_Cidade_View.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn_Cidade
            // 
            this.gridColumn_Cidade.Caption = "Cidade";
            this.gridColumn_Cidade.FieldName = "city_desc";
            this.gridColumn_Cidade.Name = "gridColumn_Cidade";
            this.gridColumn_Cidade.Visible = true;
            this.gridColumn_Cidade.VisibleIndex = 0;
            // 
            // gridColumn_Cidade_IBGE
            // 
            this.gridColumn_Cidade_IBGE.Caption = "Código IBGE";
            this.gridColumn_Cidade_IBGE.FieldName = "city_ibge_code";
            this.gridColumn_Cidade_IBGE.Name = "gridColumn_Cidade_IBGE";
            this.gridColumn_Cidade_IBGE.Visible = true;
            this.gridColumn_Cidade_IBGE.VisibleIndex = 1;
            // 
            // imageComboBoxEdit_Filial
            // 
            this.imageComboBoxEdit_Filial.Location = new System.Drawing.Point(96, 172);
            this.imageComboBoxEdit_Filial.Name = "imageComboBoxEdit_Filial";
            this.imageComboBoxEdit_Filial.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.imageComboBoxEdit_Filial.Size = new System.Drawing.Size(457, 20);
            this.imageComboBoxEdit_Filial.StyleController = this.layoutControl_Principal;
            this.imageComboBoxEdit_Filial.TabIndex = 11;
            // 
            // textEdit_Proxima_Data
            // 
            this.textEdit_Proxima_Data.Location = new System.Drawing.Point(96, 196);
            this.textEdit_Proxima_Data.Name = "textEdit_Proxima_Data";
            this.textEdit_Proxima_Data.Properties.ReadOnly = true;
            this.textEdit_Proxima_Data.Size = new System.Drawing.Size(457, 20);
            this.textEdit_Proxima_Data.StyleController = this.layoutControl_Principal;
            this.textEdit_Proxima_Data.TabIndex = 12;
            this.textEdit_Proxima_Data.TabStop = false;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Codigo,
            this.emptySpaceItem_Topo,
            this.layoutControlItem_Ativo,
            this.layoutControlItem_Nome,
            this.layoutControlItem_Tipo_Data,
            this.layoutControlItem_Dia,
            this.layoutControlItem_Mes,
            this.layoutControlItem_Ano,
            this.layoutControlItem_Pascoa_Dias,
            this.layoutControlItem_Abrangencia,
            this.layoutControlItem_UF,
            this.layoutControlItem_Cidade,
            this.layoutControlItem_Filial,
            this.layoutControlItem_Proxima_Data});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.Root.Size = new System.Drawing.Size(557, 220);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem_Codigo
            // 
            this.layoutControlItem_Codigo.Control = this.textEdit_Codigo;
            this.layoutControlItem_Codigo.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Codigo.Name = "layoutControlItem_Codigo";
            this.layoutControlItem_Codigo.Size = new System.Drawing.Size(206, 24);
            this.layoutControlItem_Codigo.Text = "Código:";
            this.layoutControlItem_Codigo.TextSize = new System.Drawing.Size(80, 13);
            // 
            // emptySpaceItem_Topo
            // 
            this.emptySpaceItem_Topo.Location = new System.Drawing.Point(206, 0);
            this.emptySpaceItem_Topo.Name = "emptySpaceItem_Topo";
            this.emptySpaceItem_Topo.Size = new System.Drawing.Size(241, 24);
            // 
            // layoutControlItem_Ativo
            // 
            this.layoutControlItem_Ativo.Control = this.checkEdit_Ativo;
            this.layoutControlItem_Ativo.Location = new System.Drawing.Point(447, 0);
            this.layoutControlItem_Ativo.Name = "layoutControlItem_Ativo";
            this.layoutControlItem_Ativo.Size = new System.Drawing.Size(106, 24);
            this.layoutControlItem_Ativo.TextVisible = false;
            // 
            // layoutControlItem_Nome
            // 
            this.layoutControlItem_Nome.Control = this.textEdit_Nome;
            this.layoutControlItem_Nome.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem_Nome.Name = "layoutControlItem_Nome";
            this.layoutControlItem_Nome.Size = new System.Drawing.Size(553, 24);
            this.layoutControlItem_Nome.Text = "Nome:";
            this.layoutControlItem_Nome.TextSize = new System.Drawing.Size(80, 13);
            // 
            // layoutControlItem_Tipo_Data
            // 
            this.layoutControlItem_Tipo_Data.Control = this.imageComboBoxEdit_Tipo_Data;
            this.layoutControlItem_Tipo_Data.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem_Tipo_Data.Name = "layoutControlItem_Tipo_Data";
            this.layoutControlItem_Tipo_Data.Size = new System.Drawing.Size(553, 24);
            this.layoutControlItem_Tipo_Data.Text = "Data:";
            this.layoutControlItem_Tipo_Data.TextSize = new System.Drawing.Size(80, 13);
            // 
            // layoutControlItem_Dia
            // 
            this.layoutControlItem_Dia.Control = this.spinEdit_Dia;
            this.layoutControlItem_Dia.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItem_Dia.Name = "layoutControlItem_Dia";
            this.layoutControlItem_Dia.Size = new System.Drawing.Size(206, 24);
            this.layoutControlItem_Dia.Text = "Dia:";
            this.layoutControlItem_Dia.TextSize = new System.Drawing.Size(80, 13);
            // 
            // layoutControlItem_Mes
            // 
            this.layoutControlItem_Mes.Control = this.imageComboBoxEdit_Mes;
            this.layoutControlItem_Mes.Location = new System.Drawing.Point(206, 72);
            this.layoutControlItem_Mes.Name = "layoutControlItem_Mes";
            this.layoutControlItem_Mes.Size = new System.Drawing.Size(196, 24);
            this.layoutControlItem_Mes.Text = "Mês:";
            this.layoutControlItem_Mes.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Mes.TextSize = new System.Drawing.Size(23, 13);
            this.layoutControlItem_Mes.TextToControlDistance = 5;
            // 
            // layoutControlItem_Ano
            // 
            this.layoutControlItem_Ano.Control = this.spinEdit_Ano;
            this.layoutControlItem_Ano.Location = new System.Drawing.Point(402, 72);
            this.layoutControlItem_Ano.Name = "layoutControlItem_Ano";
            this.layoutControlItem_Ano.Size = new System.Drawing.Size(151, 24);
            this.layoutControlItem_Ano.Text = "Ano:";
            this.layoutControlItem_Ano.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Ano.TextSize = new System.Drawing.Size(23, 13);
            this.layoutControlItem_Ano.TextToControlDistance = 5;
            // 
            // layoutControlItem_Pascoa_Dias
            // 
            this.layoutControlItem_Pascoa_Dias.Control = this.spinEdit_Pascoa_Dias;
            this.layoutControlItem_Pascoa_Dias.Location = new System.Drawing.Point(0, 96);
            this.layoutControlItem_Pascoa_Dias.Name = "layoutControlItem_Pascoa_Dias";
            this.layoutControlItem_Pascoa_Dias.Size = new System.Drawing.Size(553, 24);
            this.layoutControlItem_Pascoa_Dias.Text = "Dias da Páscoa:";
            this.layoutControlItem_Pascoa_Dias.TextSize = new System.Drawing.Size(80, 13);
            // 
            // layoutControlItem_Abrangencia
            // 
            this.layoutControlItem_Abrangencia.Control = this.imageComboBoxEdit_Abrangencia;
            this.layoutControlItem_Abrangencia.Location = new System.Drawing.Point(0, 120);
            this.layoutControlItem_Abrangencia.Name = "layoutControlItem_Abrangencia";
            this.layoutControlItem_Abrangencia.Size = new System.Drawing.Size(553, 24);
            this.layoutControlItem_Abrangencia.Text = "Abrangência:";
            this.layoutControlItem_Abrangencia.TextSize = new System.Drawing.Size(80, 13);
            // 
            // layoutControlItem_UF
            // 
            this.layoutControlItem_UF.Control = this.imageComboBoxEdit_UF;
            this.layoutControlItem_UF.Location = new System.Drawing.Point(0, 144);
            this.layoutControlItem_UF.Name = "layoutControlItem_UF";
            this.layoutControlItem_UF.Size = new System.Drawing.Size(206, 24);
            this.layoutControlItem_UF.Text = "UF:";
            this.layoutControlItem_UF.TextSize = new System.Drawing.Size(80, 13);
            // 
            // layoutControlItem_Cidade
            // 
            this.layoutControlItem_Cidade.Control = this.searchLookUpEdit_Cidade;
            this.layoutControlItem_Cidade.Location = new System.Drawing.Point(206, 144);
            this.layoutControlItem_Cidade.Name = "layoutControlItem_Cidade";
            this.layoutControlItem_Cidade.Size = new System.Drawing.Size(347, 24);
            this.layoutControlItem_Cidade.Text = "Cidade:";
            this.layoutControlItem_Cidade.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Cidade.TextSize = new System.Drawing.Size(37, 13);
            this.layoutControlItem_Cidade.TextToControlDistance = 5;
            // 
            // layoutControlItem_Filial
            // 
            this.layoutControlItem_Filial.Control = this.imageComboBoxEdit_Filial;
            this.layoutControlItem_Filial.Location = new System.Drawing.Point(0, 168);
            this.layoutControlItem_Filial.Name = "layoutControlItem_Filial";
            this.layoutControlItem_Filial.Size = new System.Drawing.Size(553, 24);
            this.layoutControlItem_Filial.Text = "Filial:";
            this.layoutControlItem_Filial.TextSize = new System.Drawing.Size(80, 13);
            // 
            // layoutControlItem_Proxima_Data
            // 
            this.layoutControlItem_Proxima_Data.Control = this.textEdit_Proxima_Data;
            this.layoutControlItem_Proxima_Data.Location = new System.Drawing.Point(0, 192);
            this.layoutControlItem_Proxima_Data.Name = "layoutControlItem_Proxima_Data";
            this.layoutControlItem_Proxima_Data.Size = new System.Drawing.Size(553, 24);
            this.layoutControlItem_Proxima_Data.Text = "Próxima data:";
            this.layoutControlItem_Proxima_Data.TextSize = new System.Drawing.Size(80, 13);
            // 
            // caltarixValidacao
            // 
            this.caltarixValidacao.CALTARIX_ParentForm = null;
            // 
            // frmFeriado
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(557, 220);
            this.Controls.Add(this.layoutControl_Principal);
            this.Name = "frmFeriado";
            this.Text = "Feriado";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).EndInit();
            this.layoutControl_Principal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Codigo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Ativo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Nome.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageComboBoxEdit_Tipo_Data.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_Dia.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageComboBoxEdit_Mes.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_Ano.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_Pascoa_Dias.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageComboBoxEdit_Abrangencia.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageComboBoxEdit_UF.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit_Cidade.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit_Cidade_View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageComboBoxEdit_Filial.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Proxima_Data.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Codigo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Topo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Ativo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Nome)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Tipo_Data)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Dia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Mes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Ano)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Pascoa_Dias)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Abrangencia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_UF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Cidade)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Filial)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Proxima_Data)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Each editor below is wrapped by a matching layoutControlItem, and Ajustar_Campos hides
        /// or shows the field by setting that item's Visibility.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControl layoutControl_Principal;
        private DevExpress.XtraEditors.TextEdit textEdit_Codigo;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Ativo;
        private DevExpress.XtraEditors.TextEdit textEdit_Nome;
        private DevExpress.XtraEditors.ImageComboBoxEdit imageComboBoxEdit_Tipo_Data;
        private DevExpress.XtraEditors.SpinEdit spinEdit_Dia;
        private DevExpress.XtraEditors.ImageComboBoxEdit imageComboBoxEdit_Mes;
        private DevExpress.XtraEditors.SpinEdit spinEdit_Ano;
        private DevExpress.XtraEditors.SpinEdit spinEdit_Pascoa_Dias;
        private DevExpress.XtraEditors.ImageComboBoxEdit imageComboBoxEdit_Abrangencia;
        private DevExpress.XtraEditors.ImageComboBoxEdit imageComboBoxEdit_UF;
        private DevExpress.XtraEditors.SearchLookUpEdit searchLookUpEdit_Cidade;
        private DevExpress.XtraGrid.Views.Grid.GridView searchLookUpEdit_Cidade_View;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Cidade;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Cidade_IBGE;
        private DevExpress.XtraEditors.ImageComboBoxEdit imageComboBoxEdit_Filial;
        private DevExpress.XtraEditors.TextEdit textEdit_Proxima_Data;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Codigo;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Topo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Ativo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Nome;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Tipo_Data;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Dia;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Mes;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Ano;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Pascoa_Dias;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Abrangencia;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_UF;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Cidade;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Filial;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Proxima_Data;
        private BriveVan.Componentes.CALTARIXValidacao caltarixValidacao;

        #endregion Componentes
    }
}
