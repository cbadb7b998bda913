/*
 * Edits one holiday record. Callers set ID, then call Carregar, which fills the editors with
 * defaults when ID is int.MinValue or else from a clsFeriado read over a fresh connection; the
 * Salvar button validates the editors and writes them back through the same class. Editor change
 * events run Ajustar_Campos, which shows or hides inputs by date type and scope, and
 * Atualizar_Proxima_Data, which previews the next occurrence through clsCalendario. The
 * myCarregando flag silences these handlers while Carregar fills the editors, and Carregar's
 * finally block runs them once at the end. myUF_Cidades records which state's cities are bound to
 * the city lookup, so Mudou_UF reloads only when the UF really changes.
 */
using System;
using System.Data;
using System.Linq;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout.Utils;
using CALTARIX;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;
using static BriveVan.Util;

namespace BriveVan.Cadastros.CRM.Manutencao_Feriados
{
    public partial class frmFeriado : XtraForm
    {
        /// <summary>
        /// True only inside Carregar. It makes Ajustar_Campos, Mudou_UF and Atualizar_Proxima_Data
        /// return at once, so half-filled editors neither reload cities nor clear the chosen city.
        /// </summary>
        private bool   myCarregando;
        /// <summary>
        /// UF whose cities are bound to the city lookup. Carregar_Cidades sets it, even to an empty
        /// string, and Mudou_UF compares against it.
        /// </summary>
        private string myUF_Cidades;

        /// <summary>
        /// int.MinValue marks a new record: Carregar fills defaults, the save prompt gets an empty
        /// code, and Salvar reads the stored ID back here afterwards.
        /// </summary>
        public int ID { get; set; } = int.MinValue;

        public frmFeriado()
        {
            InitializeComponent();
            Inicializar_Componentes();
            // Focus is set on Shown, once the form is on screen, so the cursor starts in the name
            // box.
            Shown += (s, e) => textEdit_Nome.Focus();
        }

        private void Inicializar_Componentes()
        {
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Salvar, Salvar, false);

            // The name box is the only control registered with the validation component. Salvar
            // checks the date, UF and city rules by hand after that validation passes.
            caltarixValidacao.CALTARIX_Adicionar_Controle(textEdit_Nome, "");
            caltarixValidacao.CALTARIX_Executar_Validacao(false);

            // Codes 0 (yearly), 1 (single year) and 2 (Easter offset) are the values that
            // Ajustar_Campos, Data_Valida, Salvar and clsCalendario all switch on.
            imageComboBoxEdit_Tipo_Data.Properties.Items.Add(new ImageComboBoxItem("Todo ano (mesmo dia e mês)", 0, -1));
            imageComboBoxEdit_Tipo_Data.Properties.Items.Add(new ImageComboBoxItem("Data única (só no ano informado)", 1, -1));
            imageComboBoxEdit_Tipo_Data.Properties.Items.Add(new ImageComboBoxItem("Móvel (dias em relação à Páscoa)", 2, -1));

            string[] sMeses = { "Janeiro", "Fevereiro", "Março", "Abril", "Maio", "Junho",
                                "Julho", "Agosto", "Setembro", "Outubro", "Novembro", "Dezembro" };
            for (int i = 0; i < sMeses.Length; i++)
            {
                // Each item's value is i + 1, so Mes() returns the calendar month number. For
                // example, index 2 "Março" stores 3.
                imageComboBoxEdit_Mes.Properties.Items.Add(new ImageComboBoxItem(sMeses[i], i + 1, -1));
            }

            // Scope codes: 1 and 2 require a UF, 2 also a city, and 3 a branch. Ajustar_Campos and
            // Salvar follow this mapping.
            imageComboBoxEdit_Abrangencia.Properties.Items.Add(new ImageComboBoxItem("Nacional", 0, -1));
            imageComboBoxEdit_Abrangencia.Properties.Items.Add(new ImageComboBoxItem("Estadual", 1, -1));
            imageComboBoxEdit_Abrangencia.Properties.Items.Add(new ImageComboBoxItem("Municipal", 2, -1));
            imageComboBoxEdit_Abrangencia.Properties.Items.Add(new ImageComboBoxItem("Da empresa", 3, -1));

            string[] sEstados = { "AC", "AL", "AP", "AM", "BA", "CE", "DF", "ES", "GO", "MA", "MT", "MS", "MG",
                                  "PA", "PB", "PR", "PE", "PI", "RJ", "RN", "RS", "RO", "RR", "SC", "SP", "SE", "TO" };
            foreach (string sUF in sEstados)
            {
                // The value is the abbreviation itself. UF() returns it and Carregar_Cidades uses
                // it as the state code for the city query.
                imageComboBoxEdit_UF.Properties.Items.Add(new ImageComboBoxItem(sUF, sUF, -1));
            }

            // An empty-string value means all branches. Salvar stores an empty Filial_ID for it,
            // and Carregar selects it again when Filial_ID is blank.
            imageComboBoxEdit_Filial.Properties.Items.Add(new ImageComboBoxItem("Todas as filiais", string.Empty, -1));
            if (Logon.Filiais != null)
            {
                foreach (clsFilial objFilial in Logon.Filiais)
                {
                    imageComboBoxEdit_Filial.Properties.Items.Add(new ImageComboBoxItem(objFilial.Codigo_Fantasia_CNPJ, objFilial.ID, -1));
                }
            }

            searchLookUpEdit_Cidade.Properties.DisplayMember = "city_desc";
            // The lookup's EditValue is the city_ibge_code column. That value is written to
            // Cidade_ID by Salvar and put back by Carregar.
            searchLookUpEdit_Cidade.Properties.ValueMember   = "city_ibge_code";

            imageComboBoxEdit_Tipo_Data.EditValueChanged += (s, e) => { Ajustar_Campos(); Atualizar_Proxima_Data(); };
            // Scope does not affect the preview, so only the field layout is refreshed here.
            imageComboBoxEdit_Abrangencia.EditValueChanged += (s, e) => Ajustar_Campos();
            imageComboBoxEdit_UF.EditValueChanged += (s, e) => Mudou_UF();
            spinEdit_Dia.EditValueChanged += (s, e) => Atualizar_Proxima_Data();
            imageComboBoxEdit_Mes.EditValueChanged += (s, e) => Atualizar_Proxima_Data();
            spinEdit_Ano.EditValueChanged += (s, e) => Atualizar_Proxima_Data();
            spinEdit_Pascoa_Dias.EditValueChanged += (s, e) => Atualizar_Proxima_Data();
        }

        /// <summary>
        /// Returns false only when clsFeriado.Carregar fails. Connection or query exceptions are
        /// not caught here and pass to the caller, after both finally blocks run.
        /// </summary>
        public bool Carregar()
        {
            myCarregando = true;
            try
            {
                if (this.ID == int.MinValue)
                {
                    // The new-record defaults leave UF and city untouched.
                    textEdit_Codigo.Text                   = string.Empty;
                    checkEdit_Ativo.Checked                = true;
                    imageComboBoxEdit_Tipo_Data.EditValue  = 0;
                    spinEdit_Dia.Value                     = 1;
                    imageComboBoxEdit_Mes.EditValue        = 1;
                    spinEdit_Ano.Value                     = DateTime.Today.Year;
                    spinEdit_Pascoa_Dias.Value             = 0;
                    imageComboBoxEdit_Abrangencia.EditValue = 0;
                    imageComboBoxEdit_Filial.EditValue     = string.Empty;
                    return true;
                }

                ConexaoSqlClient objConexao = null;
                try
                {
                    objConexao = new ConexaoSqlClient(Logon.String_Conexao);

                    clsFeriado objFeriado = new clsFeriado(Sessao.Sessao_Atual, objConexao);
                    objFeriado.ID = this.ID;
                    if (!objFeriado.Carregar())
                    {
                        return false;
                    }

                    textEdit_Codigo.Text    = objFeriado.ID.ToString();
                    textEdit_Nome.Text      = objFeriado.Nome;
                    checkEdit_Ativo.Checked = objFeriado.Ativo;
                    imageComboBoxEdit_Tipo_Data.EditValue = objFeriado.Tipo_Data;
                    // int.MinValue marks a part that does not apply to the stored date type. Each
                    // is replaced by the spin's default, because the spins' ranges cannot hold it.
                    spinEdit_Dia.Value      = objFeriado.Dia      == int.MinValue ? 1 : objFeriado.Dia;
                    imageComboBoxEdit_Mes.EditValue       = objFeriado.Mes == int.MinValue ? 1 : objFeriado.Mes;
                    spinEdit_Ano.Value      = objFeriado.Ano      == int.MinValue ? DateTime.Today.Year : objFeriado.Ano;
                    spinEdit_Pascoa_Dias.Value = objFeriado.Pascoa_Dias == int.MinValue ? 0 : objFeriado.Pascoa_Dias;
                    imageComboBoxEdit_Abrangencia.EditValue = objFeriado.Abrangencia;

                    // For municipal holidays the state comes from the city (Cidade_UF), because
                    // Salvar keeps UF only for state scope and leaves it empty for municipal ones.
                    string sUF = objFeriado.Abrangencia == 2 ? objFeriado.Cidade_UF : objFeriado.UF;
                    imageComboBoxEdit_UF.EditValue = string.IsNullOrWhiteSpace(sUF) ? null : sUF.Trim();

                    // Cities are loaded here directly, since Mudou_UF is silenced during loading.
                    // The list must be bound before the city value is set. This also sets
                    // myUF_Cidades, so the later Mudou_UF from Ajustar_Campos sees the same UF and
                    // keeps the selected city.
                    if (objFeriado.Abrangencia == 2 && !string.IsNullOrWhiteSpace(sUF))
                    {
                        Carregar_Cidades(objConexao, sUF.Trim());
                        searchLookUpEdit_Cidade.EditValue = objFeriado.Cidade_ID;
                    }

                    string sFilial = objFeriado.Filial_ID.Trim();
                    // A stored branch missing from the user's branch list gets a placeholder item.
                    // Its code is then still displayed and saved back unchanged.
                    if (sFilial != string.Empty && !imageComboBoxEdit_Filial.Properties.Items.Cast<ImageComboBoxItem>().Any(i => i.Value.ToString().Trim() == sFilial))
                    {
                        imageComboBoxEdit_Filial.Properties.Items.Add(new ImageComboBoxItem("Filial " + sFilial, sFilial, -1));
                    }
                    imageComboBoxEdit_Filial.EditValue = sFilial;
                }
                finally
                {
                    if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        objConexao.Fechar();
                    }
                }

                return true;
            }
            finally
            {
                // The flag is cleared before these calls, or they would return without effect.
                // They run on every exit path, including defaults and failed loads.
                myCarregando = false;
                Ajustar_Campos();
                Atualizar_Proxima_Data();
            }
        }

        private int Tipo_Data()
        {
            // A null selection reads as 0, the yearly type. In Mes(), null reads as 0, which
            // Data_Valida rejects.
            return imageComboBoxEdit_Tipo_Data.EditValue == null ? 0 : Convert.ToInt32(imageComboBoxEdit_Tipo_Data.EditValue);
        }

        private int Abrangencia()
        {
            return imageComboBoxEdit_Abrangencia.EditValue == null ? 0 : Convert.ToInt32(imageComboBoxEdit_Abrangencia.EditValue);
        }

        private int Mes()
        {
            return imageComboBoxEdit_Mes.EditValue == null ? 0 : Convert.ToInt32(imageComboBoxEdit_Mes.EditValue);
        }

        private string UF()
        {
            return imageComboBoxEdit_UF.EditValue == null ? string.Empty : imageComboBoxEdit_UF.EditValue.ToString();
        }

        private void Ajustar_Campos()
        {
            if (myCarregando)
            {
                return;
            }

            int iTipo = Tipo_Data();
            int iAbrangencia = Abrangencia();

            // Day and month hide only for Easter offsets. The year shows only for single dates,
            // and the offset only for type 2.
            layoutControlItem_Dia.Visibility = iTipo == 2 ? LayoutVisibility.Never : LayoutVisibility.Always;
            layoutControlItem_Mes.Visibility = iTipo == 2 ? LayoutVisibility.Never : LayoutVisibility.Always;
            layoutControlItem_Ano.Visibility = iTipo == 1 ? LayoutVisibility.Always : LayoutVisibility.Never;
            layoutControlItem_Pascoa_Dias.Visibility = iTipo == 2 ? LayoutVisibility.Always : LayoutVisibility.Never;

            // UF shows for state and municipal scope, the city only for municipal, and the branch
            // only for scope 3.
            layoutControlItem_UF.Visibility = iAbrangencia == 1 || iAbrangencia == 2 ? LayoutVisibility.Always : LayoutVisibility.Never;
            layoutControlItem_Cidade.Visibility = iAbrangencia == 2 ? LayoutVisibility.Always : LayoutVisibility.Never;
            layoutControlItem_Filial.Visibility = iAbrangencia == 3 ? LayoutVisibility.Always : LayoutVisibility.Never;

            if (iAbrangencia == 2)
            {
                // Switching to municipal binds the cities of whatever UF is already selected.
                Mudou_UF();
            }
        }

        private void Mudou_UF()
        {
            if (myCarregando || Abrangencia() != 2)
            {
                return;
            }

            string sUF = UF();
            // Same UF as the bound list: no query, and the selected city stays.
            if (sUF == myUF_Cidades)
            {
                return;
            }

            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(Logon.String_Conexao);
                Carregar_Cidades(objConexao, sUF);
                // The previous city belonged to another state, so it is cleared after a reload.
                searchLookUpEdit_Cidade.EditValue = null;
            }
            catch (Exception ex)
            {
                Erros.Processar_Erro(ex, null);
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    objConexao.Fechar();
                }
            }
        }

        private void Carregar_Cidades(ConexaoSqlClient objConexao, string sUF)
        {
            myUF_Cidades = sUF;
            // An empty UF unbinds the list without querying.
            if (sUF == string.Empty)
            {
                searchLookUpEdit_Cidade.Properties.DataSource = null;
                return;
            }

            clsUF objUF = new clsUF(Sessao.Sessao_Atual, objConexao);
            objUF.Sigla = sUF;

            DataSet dsResult = clsCidade.Carregar_Todos(objConexao, objUF);
            // The first returned table is bound, or nothing when the query yields no tables.
            searchLookUpEdit_Cidade.Properties.DataSource = dsResult.Tables.Count > 0 ? dsResult.Tables[0] : null;
        }

        private void Atualizar_Proxima_Data()
        {
            if (myCarregando)
            {
                return;
            }

            // The preview is computed relative to today. A null result means no occurrence could
            // be found.
            DateTime? dtmData = clsCalendario.Proxima_Ocorrencia(Tipo_Data(),
                                                                 Convert.ToInt32(spinEdit_Dia.Value),
                                                                 Mes(),
                                                                 Convert.ToInt32(spinEdit_Ano.Value),
                                                                 Convert.ToInt32(spinEdit_Pascoa_Dias.Value),
                                                                 DateTime.Today);
            if (dtmData.HasValue)
            {
                textEdit_Proxima_Data.Text = dtmData.Value.ToString("dd/MM/yyyy (dddd)");
            }
            else if (Tipo_Data() == 1 && Data_Valida())
            {
                textEdit_Proxima_Data.Text = "Data já passou";
            }
            else
            {
                textEdit_Proxima_Data.Text = "Data inválida";
            }
        }

        private bool Data_Valida()
        {
            int iMes = Mes();
            int iDia = Convert.ToInt32(spinEdit_Dia.Value);
            // Types other than single-year are checked against leap year 2000, so 29 February
            // passes for yearly holidays. For example, day 29 of month 2 gives DaysInMonth(2000,
            // 2) = 29, which is valid, while day 31 of month 4 exceeds 30 and fails. The bounds
            // check keeps DaysInMonth from throwing on a year outside 1 to 9999.
            int iAno = Tipo_Data() == 1 ? Convert.ToInt32(spinEdit_Ano.Value) : 2000;
            if (iMes < 1 || iMes > 12 || iAno < 1 || iAno > 9999)
            {
                return false;
            }
            return iDia >= 1 && iDia <= DateTime.DaysInMonth(iAno, iMes);
        }

        private void Salvar()
        {
            if (!caltarixValidacao.CALTARIX_Executar_Validacao())
            {
                return;
            }

            int iTipo = Tipo_Data();
            int iAbrangencia = Abrangencia();

            // Easter offsets have no day or month, so the calendar check is skipped.
            if (iTipo != 2 && !Data_Valida())
            {
                Mensagem.Exibir_Aviso("A data do feriado não existe no calendário.");
                return;
            }

            if ((iAbrangencia == 1 || iAbrangencia == 2) && UF() == string.Empty)
            {
                Mensagem.Exibir_Aviso("Informe a UF do feriado.");
                return;
            }

            if (iAbrangencia == 2 && searchLookUpEdit_Cidade.EditValue == null)
            {
                Mensagem.Exibir_Aviso("Informe a cidade do feriado municipal.");
                return;
            }

            // Answering No cancels without touching the database.
            if (Mensagem.Exibir_Pergunta_Sim_Nao_Salvar(this.ID == int.MinValue ? string.Empty : this.ID.ToString()) == System.Windows.Forms.DialogResult.No)
            {
                return;
            }

            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(Logon.String_Conexao);

                clsFeriado objFeriado = new clsFeriado(Sessao.Sessao_Atual, objConexao);
                objFeriado.ID              = this.ID;
                objFeriado.Nome            = textEdit_Nome.Text;
                objFeriado.Ativo           = checkEdit_Ativo.Checked;
                objFeriado.Tipo_Data       = iTipo;
                // Parts not used by the date type or scope are stored as int.MinValue or empty,
                // which is what Carregar expects when reading them back.
                objFeriado.Dia             = iTipo != 2 ? Convert.ToInt32(spinEdit_Dia.Value) : int.MinValue;
                objFeriado.Mes             = iTipo != 2 ? Mes() : int.MinValue;
                objFeriado.Ano             = iTipo == 1 ? Convert.ToInt32(spinEdit_Ano.Value) : int.MinValue;
                objFeriado.Pascoa_Dias     = iTipo == 2 ? Convert.ToInt32(spinEdit_Pascoa_Dias.Value) : int.MinValue;
                objFeriado.Abrangencia     = iAbrangencia;
                objFeriado.UF              = iAbrangencia == 1 ? UF() : string.Empty;
                objFeriado.Cidade_ID       = iAbrangencia == 2 ? searchLookUpEdit_Cidade.EditValue.ToString() : string.Empty;
                objFeriado.Filial_ID       = iAbrangencia == 3 && imageComboBoxEdit_Filial.EditValue != null ? imageComboBoxEdit_Filial.EditValue.ToString() : string.Empty;
                objFeriado.Salvar();
                // The new or existing ID is copied back so the caller can read it after
                // DialogResult.OK.
                this.ID = objFeriado.ID;

                this.DialogResult = System.Windows.Forms.DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                // On failure the error is handed to Erros.Processar_Erro and the form stays open
                // with the entered values.
                Erros.Processar_Erro(ex, null);
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    objConexao.Fechar();
                }
            }
        }
    }
}
