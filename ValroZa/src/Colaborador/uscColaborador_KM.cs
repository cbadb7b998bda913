/*
 * Lets the user pick one of the vehicles the current session has in use, see its last reading and
 * recent readings, post a new odometer or hour-meter value, and delete their own newest entry if
 * it was registered today. Carregar fills myVeiculos and the lookup. Each change of selection runs
 * Atualizar_Leituras, which fills myLeituras and the grid and then Gerenciar_Botoes. Lancar and
 * Excluir call the Veiculos back end and end with Carregar, so the whole screen is rebuilt from
 * the database. Every query opens its own connection and closes it in finally, and errors, whether
 * returned or thrown, are passed to GlobalUtil.Erros.Processar_Erro only after the controls are
 * updated.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;

using CALTARIX;

using BriveVan.Componentes.Extensoes;
using static BriveVan.Componentes.Extensoes.ExtGridView;
using BriveVan.Global;
using BriveVan.Negocios.Comum.Veiculo;
using static BriveVan.Negocios.Comum.Veiculo.Veiculos;

namespace ValroZa.Colaborador
{
    /// <summary>
    /// Screen for posting odometer or hour-meter readings on the vehicles Veiculos.Meus_Veiculos
    /// returns for the current session.
    /// </summary>
    public class uscColaborador_KM : XtraUserControl
    {
        /// <summary>
        /// Passed to Listar_Leituras as the row limit. It also limits which of the user's own
        /// entries can be deleted, since only loaded rows are searched.
        /// </summary>
        private const int cntLeituras_Exibidas = 30;
        /// <summary>
        /// Vehicles from the last Carregar. Veiculo_Escolhido resolves the lookup's value against
        /// this list, so Carregar replaces it before setting the lookup's data source and value,
        /// which fire EditValueChanged.
        /// </summary>
        private List<Veiculo_Em_Uso> myVeiculos = new List<Veiculo_Em_Uso>();
        /// <summary>
        /// Readings behind the grid for the selected vehicle. Ultimo_Lancamento_Proprio searches
        /// only this list, so delete rights follow exactly what the grid shows.
        /// </summary>
        private List<Leitura_KM> myLeituras = new List<Leitura_KM>();

        private IContainer components;
        private LayoutControl layoutControl_Principal;
        private LookUpEdit lookUpEdit_Veiculo;
        private TextEdit textEdit_Ultima_Leitura;
        private DateEdit dateEdit_Data;
        private TextEdit textEdit_Leitura;
        private SimpleButton simpleButton_Lancar;
        private GridControl gridControl_Leituras;
        private GridView gridView_Leituras;
        private GridColumn gridColumn_Data;
        private GridColumn gridColumn_Valor;
        private GridColumn gridColumn_Usuario;
        private GridColumn gridColumn_Origem;
        private GridColumn gridColumn_Registro;
        private SimpleButton simpleButton_Excluir;
        private LayoutControlGroup Root;
        private LayoutControlItem layoutControlItem_Veiculo;
        private LayoutControlItem layoutControlItem_Ultima_Leitura;
        private LayoutControlItem layoutControlItem_Data;
        private LayoutControlItem layoutControlItem_Leitura;
        private LayoutControlItem layoutControlItem_Lancar;
        private EmptySpaceItem emptySpaceItem_Lancar;
        private LayoutControlItem layoutControlItem_Leituras;
        private LayoutControlItem layoutControlItem_Excluir;
        private EmptySpaceItem emptySpaceItem1;

        /// <summary>
        /// The constructor loads no data. The vehicle list stays empty until Carregar runs.
        /// </summary>
        public uscColaborador_KM()
        {
            InitializeComponent();

            lookUpEdit_Veiculo.Properties.DisplayMember = "Descricao";
            // ID is stored as a string in the lookup table, so EditValue.ToString() compares
            // directly against Veiculo_Em_Uso.ID.
            lookUpEdit_Veiculo.Properties.ValueMember = "ID";

            // A single Descricao column with its header hidden, so the dropdown shows only the
            // text built by Descrever.
            lookUpEdit_Veiculo.Properties.Columns.AddRange(new LookUpColumnInfo[] { new LookUpColumnInfo("Descricao") });
            lookUpEdit_Veiculo.Properties.ShowHeader = false;
            // The text box is hidden, so a vehicle can only be picked from the list.
            lookUpEdit_Veiculo.Properties.TextEditStyle = TextEditStyles.HideTextEditor;

            // This also fires when Carregar sets a different value, so both a manual pick and a
            // reload refresh the readings.
            lookUpEdit_Veiculo.EditValueChanged += (s, e) => { Atualizar_Leituras(); };

            textEdit_Leitura.CALTARIX_Ajustar_Campo_Numerico(true, "###,###,##0");
            // Posting a reading resets the date to today again, so today is the default for each
            // new entry.
            dateEdit_Data.DateTime = DateTime.Today;

            GridView_Atributos atributos = new GridView_Atributos
            {
                Editavel = DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = false
            };
            gridView_Leituras.CALTARIX_Ajustar_UI(atributos);

            // Registro shows the time as well as the date, unlike the date-only Data column.
            // Registro is the field that decides which entry counts as the newest and whether it
            // can still be deleted.
            gridColumn_Registro.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            // Button state does not depend on the focused row, so this only rechecks it, including
            // the today test in Ultimo_Lancamento_Proprio.
            gridView_Leituras.FocusedRowChanged += (s, e) => { Gerenciar_Botoes(); };

            simpleButton_Lancar.Click += (s, e) => { Lancar(); };
            simpleButton_Excluir.Click += (s, e) => { Excluir(); };
        }

        /// <summary>
        /// Rebuilds the vehicle lookup from the session's vehicles and restores the prior pick when
        /// that ID is still present. When it is not, a single vehicle is chosen automatically, and
        /// with several the lookup is left empty. It is called again after each post or delete.
        /// </summary>
        internal void Carregar()
        {
            // Capture the selection before the data source is replaced, so the same vehicle can be
            // selected again after a reload.
            string sEscolhido = lookUpEdit_Veiculo.EditValue == null ? string.Empty : lookUpEdit_Veiculo.EditValue.ToString();
            Exception ex = null;
            List<Veiculo_Em_Uso> meus = new List<Veiculo_Em_Uso>();

            // Each database call here takes its own connection and closes it in finally, but only
            // if it is still open.
            ConexaoSqlClient cnn = GlobalUtil.CALTARIXAdmin.Pegar_Conexao();
            // Paired with CALTARIX_Trabalho_Descansar in finally, so it is undone even when the
            // query throws.
            this.CALTARIX_Trabalho_Iniciar();
            // Failures arrive in two ways, as a returned Exception or a thrown one. Both end up in
            // ex.
            try { ex = Veiculos.Meus_Veiculos(out meus, cnn, GlobalUtil.Sessao.Sessao_Atual); }
            catch (Exception er) { ex = er; }
            finally
            {
                if (cnn != null && cnn.Estado_Conexao == ConnectionState.Open) { cnn.Fechar(); }
                this.CALTARIX_Trabalho_Descansar();
            }

            // If the query fails, the list is left empty, so the prompt reads "no vehicle in use"
            // and the error is reported only after the screen is rebuilt.
            myVeiculos = meus ?? new List<Veiculo_Em_Uso>();
            // Column names match the lookup's ValueMember and DisplayMember set in the
            // constructor.
            DataTable dt = new DataTable();
            dt.Columns.Add("ID", typeof(string));
            dt.Columns.Add("Descricao", typeof(string));
            foreach (Veiculo_Em_Uso veiculoEmUso in myVeiculos) { dt.Rows.Add(veiculoEmUso.ID, Descrever(veiculoEmUso)); }

            lookUpEdit_Veiculo.Properties.DataSource = dt;
            // NullText is what the lookup displays while no vehicle is chosen, so the prompt
            // reflects whether there is anything to choose.
            if (myVeiculos.Count == 0) { lookUpEdit_Veiculo.Properties.NullText = "Nenhum veículo em uso no seu nome hoje"; }
            else { lookUpEdit_Veiculo.Properties.NullText = "Escolha o veículo"; }

            // tenta manter a escolha anterior
            if (myVeiculos.Any(v => v.ID == sEscolhido)) { lookUpEdit_Veiculo.EditValue = sEscolhido; }
            else if (myVeiculos.Count == 1) { lookUpEdit_Veiculo.EditValue = myVeiculos[0].ID; }
            else { lookUpEdit_Veiculo.EditValue = null; }

            // o EditValueChanged pode não ter disparado (mesmo valor de antes), então recarrega as leituras aqui
            if ((lookUpEdit_Veiculo.EditValue == null ? string.Empty : lookUpEdit_Veiculo.EditValue.ToString()) == sEscolhido) { Atualizar_Leituras(); }

            if (ex != null) { GlobalUtil.Erros.Processar_Erro(ex); }
        }

        /// <summary>
        /// Blank plate or type parts are left out, e.g. Codigo "V01 ", Nome "Carro", Placa "",
        /// Tipo_Nome "Leve" gives "V01 - Carro, Leve".
        /// </summary>
        private static string Descrever(Veiculo_Em_Uso veiculo)
        {
            string ret = veiculo.Codigo.Trim() + " - " + veiculo.Nome.Trim();
            if (veiculo.Placa.Trim() != string.Empty) { ret += " (" + veiculo.Placa.Trim() + ")"; }
            if (veiculo.Tipo_Nome.Trim() != string.Empty) { ret += ", " + veiculo.Tipo_Nome.Trim(); }
            return ret;
        }

        /// <summary>
        /// Maps the lookup's value to the matching Veiculo_Em_Uso. Atualizar_Leituras,
        /// Gerenciar_Botoes, Lancar and Excluir all rely on it, so they treat a stale ID the same
        /// as no selection.
        /// </summary>
        private Veiculo_Em_Uso Veiculo_Escolhido()
        {
            // A cleared lookup can hold DBNull instead of null. Both mean no vehicle.
            if (lookUpEdit_Veiculo.EditValue == null || lookUpEdit_Veiculo.EditValue == DBNull.Value) { return null; }
            string sID = lookUpEdit_Veiculo.EditValue.ToString();
            // Returns null if the ID is no longer in the freshly loaded list.
            return myVeiculos.FirstOrDefault(v => v.ID == sID);
        }

        /// <summary>
        /// Loads up to cntLeituras_Exibidas readings for the selected vehicle and switches the
        /// labels to that vehicle's unit. It fills the last-reading box from the Veiculo_Em_Uso
        /// object, not from the grid rows, and then rebuilds the grid and the button state.
        /// </summary>
        private void Atualizar_Leituras()
        {
            Veiculo_Em_Uso veiculo = Veiculo_Escolhido();
            Exception ex = null;
            // Reset before the query, so a failed query leaves an empty grid and a disabled delete
            // button instead of another vehicle's readings.
            myLeituras = new List<Leitura_KM>();

            if (veiculo != null)
            {
                ConexaoSqlClient cnn = GlobalUtil.CALTARIXAdmin.Pegar_Conexao();
                try
                {
                    List<Leitura_KM> leituras;
                    ex = Veiculos.Listar_Leituras(veiculo.ID, cntLeituras_Exibidas, out leituras, cnn);
                    if (ex == null) { myLeituras = leituras; }
                }
                catch (Exception er) { ex = er; }
                finally
                {
                    if (cnn != null && cnn.Estado_Conexao == ConnectionState.Open) { cnn.Fechar(); }
                }
            }

            // Anything other than Horas, including no vehicle, falls back to KM labels.
            bool bHoras = veiculo != null && veiculo.Unidade == Unidade_Medicao.Horas;
            // sSigla is used only in the last-reading text.
            string sSigla = Veiculos.Sigla_Unidade(bHoras ? Unidade_Medicao.Horas : Unidade_Medicao.KM);

            // o rótulo e o título da coluna seguem a unidade do veículo escolhido
            layoutControlItem_Leitura.Text = bHoras ? "Horas:" : "KM:";
            gridColumn_Valor.Caption = bHoras ? "Horas" : "KM";

            // N0 adds group separators by the current culture and no decimals, so 12345 shows as
            // 12,345 or 12.345. A missing value with a present date shows as 0 through
            // GetValueOrDefault.
            if (veiculo == null) { textEdit_Ultima_Leitura.Text = string.Empty; }
            else if (!veiculo.Ultima_Leitura_Data.HasValue) { textEdit_Ultima_Leitura.Text = "Nenhuma leitura ainda"; }
            else { textEdit_Ultima_Leitura.Text = string.Format("{0:N0} {1} em {2:dd/MM/yyyy}", veiculo.Ultima_Leitura_Valor.GetValueOrDefault(), sSigla, veiculo.Ultima_Leitura_Data.Value); }

            // Data, Valor, Usuario, Origem and Registro match the FieldName of the five grid
            // columns. ID and Usuario_ID have no grid column.
            DataTable dt = new DataTable();
            dt.Columns.Add("ID", typeof(string));
            dt.Columns.Add("Data", typeof(DateTime));
            dt.Columns.Add("Valor", typeof(int));
            dt.Columns.Add("Usuario", typeof(string));
            dt.Columns.Add("Usuario_ID", typeof(string));
            dt.Columns.Add("Origem", typeof(string));
            dt.Columns.Add("Registro", typeof(DateTime));
            // Origem shows the enum member name, or an empty cell when it has no value.
            foreach (Leitura_KM Km in myLeituras)
            {
                // A Registro of DateTime.MinValue becomes DBNull, so the grid shows an empty cell
                // instead of 01/01/0001.
                dt.Rows.Add(Km.ID, Km.Data, Km.KM, Km.Usuario_Nome.Trim(), Km.Usuario_ID.Trim(), Km.Origem.HasValue ? Km.Origem.Value.ToString() : string.Empty, Km.Registro == DateTime.MinValue ? (object)DBNull.Value : Km.Registro);
            }
            gridControl_Leituras.DataSource = dt;

            // Runs after myLeituras is replaced, because the delete button depends on the loaded
            // readings.
            Gerenciar_Botoes();
            if (ex != null) { GlobalUtil.Erros.Processar_Erro(ex); }
        }

        /// <summary>
        /// Date, reading and post need a resolved vehicle. Delete also needs an own entry
        /// registered today among the loaded rows.
        /// </summary>
        private void Gerenciar_Botoes()
        {
            bool bVeiculo = Veiculo_Escolhido() != null;
            dateEdit_Data.Enabled = bVeiculo;
            textEdit_Leitura.Enabled = bVeiculo;
            simpleButton_Lancar.Enabled = bVeiculo;
            simpleButton_Excluir.Enabled = bVeiculo && Ultimo_Lancamento_Proprio() != null;
        }

        // O último lançamento do próprio usuário no veículo atual, desde que registrado hoje
        private Leitura_KM Ultimo_Lancamento_Proprio()
        {
            // Without a user ID in the session, nothing counts as the user's own entry.
            string sUsuario_ID = (GlobalUtil.Sessao.Sessao_Atual?.Usuario?.ID ?? string.Empty).Trim();
            if (sUsuario_ID == string.Empty) { return null; }

            // IDs are trimmed on both sides before comparing. The newest is chosen by registration
            // time, not by reading date.
            Leitura_KM ultimo = myLeituras.Where(l => (l.Usuario_ID ?? string.Empty).Trim() == sUsuario_ID).OrderByDescending(l => l.Registro).FirstOrDefault();
            // Compares with the local clock, so an entry made yesterday is no longer deletable
            // after midnight.
            if (ultimo == null || ultimo.Registro.Date != DateTime.Today) { return null; }
            // Example: own entries registered today at 08:10 and 17:45 return the 17:45 one. If
            // the newest own entry was registered yesterday, null is returned, because every older
            // entry is older still.
            return ultimo;
        }

        /// <summary>
        /// Posts the typed value for the selected vehicle. On success it clears the inputs and
        /// reloads everything through Carregar.
        /// </summary>
        private void Lancar()
        {
            Veiculo_Em_Uso veiculo = Veiculo_Escolhido();
            if (veiculo == null) { return; }

            decimal decLeitura = textEdit_Leitura.CALTARIX_ToDecimal();
            // Convert.ToInt32 would throw an OverflowException above this value, so it is rejected
            // here with a warning.
            if (decLeitura > int.MaxValue)
            {
                Util.Mensagem.Exibir_Aviso("O valor informado é maior que o aceito.", this);
                return;
            }

            // Math.Truncate drops any fraction toward zero, so 1234.9 becomes 1234. An empty date
            // is sent as DateTime.MinValue, and a picked date has its time part cleared.
            Leitura_KM leitura = new Leitura_KM
            {
                Data = dateEdit_Data.EditValue == null ? DateTime.MinValue : dateEdit_Data.DateTime.Date,
                KM = Convert.ToInt32(Math.Truncate(decLeitura))
            };

            Exception ex = null;
            ConexaoSqlClient cnn = GlobalUtil.CALTARIXAdmin.Pegar_Conexao();
            this.CALTARIX_Trabalho_Iniciar();
            // The origin passed here is what later appears in the grid's Por onde column through
            // Origem.ToString().
            try { ex = Veiculos.Lancar_Leitura(veiculo.ID, leitura, Origem_Leitura.CALTARIXTools, cnn, GlobalUtil.Sessao.Sessao_Atual); }
            catch (Exception er) { ex = er; }
            finally
            {
                if (cnn != null && cnn.Estado_Conexao == ConnectionState.Open) { cnn.Fechar(); }
                this.CALTARIX_Trabalho_Descansar();
            }

            // On failure the typed value and date are kept, so the user can retry.
            if (ex != null) { GlobalUtil.Erros.Processar_Erro(ex); return; }

            // The inputs are reset before Carregar, since Carregar does not touch them.
            textEdit_Leitura.EditValue = 0;
            dateEdit_Data.DateTime = DateTime.Today;
            // Reloads the vehicles as well as the readings, so the last-reading box picks up the
            // new entry.
            Carregar();
        }

        // Só o próprio lançamento, do veículo atual
        private void Excluir()
        {
            Veiculo_Em_Uso veiculo = Veiculo_Escolhido();
            // Checked again at click time, since the day may have changed since the button was
            // enabled.
            Leitura_KM meu = Ultimo_Lancamento_Proprio();
            if (veiculo == null || meu == null) { return; }

            // Uses the vehicle's own unit directly. Atualizar_Leituras instead maps anything other
            // than Horas to KM.
            string sSigla = Veiculos.Sigla_Unidade(veiculo.Unidade);
            // The prompt shows the reading date, not the registration time.
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(string.Format("Excluir o seu último lançamento, de {0:N0} {1} em {2:dd/MM/yyyy}?", meu.KM, sSigla, meu.Data), this) != DialogResult.Yes) { return; }

            Exception ex = null;
            ConexaoSqlClient cnn = GlobalUtil.CALTARIXAdmin.Pegar_Conexao();
            this.CALTARIX_Trabalho_Iniciar();
            // The reading ID comes from myLeituras through Ultimo_Lancamento_Proprio, not from the
            // focused grid row.
            try { ex = Veiculos.Excluir_Leitura_Propria(veiculo.ID, meu.ID, cnn, GlobalUtil.Sessao.Sessao_Atual); }
            catch (Exception er) { ex = er; }
            finally
            {
                if (cnn != null && cnn.Estado_Conexao == ConnectionState.Open) { cnn.Fechar(); }
                this.CALTARIX_Trabalho_Descansar();
            }

            if (ex != null) { GlobalUtil.Erros.Processar_Erro(ex); return; }
            // Same reload as after posting, so the last-reading box and the button state follow
            // the deletion.
            Carregar();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) { components.Dispose(); }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the fixed layout: the vehicle and last-reading row on top, then date, reading and
        /// the two buttons, with the grid filling the rest. The designer defaults "KM:" and "KM"
        /// are overwritten by Atualizar_Leituras on each selection change.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(uscColaborador_KM));
            layoutControl_Principal = new LayoutControl();
            lookUpEdit_Veiculo = new LookUpEdit();
            textEdit_Ultima_Leitura = new TextEdit();
            dateEdit_Data = new DateEdit();
            textEdit_Leitura = new TextEdit();
            simpleButton_Lancar = new SimpleButton();
            gridControl_Leituras = new GridControl();
            gridView_Leituras = new GridView();
            gridColumn_Data = new GridColumn();
            gridColumn_Valor = new GridColumn();
            gridColumn_Usuario = new GridColumn();
            gridColumn_Origem = new GridColumn();
            gridColumn_Registro = new GridColumn();
            simpleButton_Excluir = new SimpleButton();
            Root = new LayoutControlGroup();
            layoutControlItem_Veiculo = new LayoutControlItem();
            layoutControlItem_Ultima_Leitura = new LayoutControlItem();
            layoutControlItem_Data = new LayoutControlItem();
            layoutControlItem_Leitura = new LayoutControlItem();
            layoutControlItem_Lancar = new LayoutControlItem();
            emptySpaceItem_Lancar = new EmptySpaceItem();
            layoutControlItem_Leituras = new LayoutControlItem();
            layoutControlItem_Excluir = new LayoutControlItem();
            emptySpaceItem1 = new EmptySpaceItem();
            ((ISupportInitialize)layoutControl_Principal).BeginInit();
            layoutControl_Principal.SuspendLayout();
            ((ISupportInitialize)lookUpEdit_Veiculo.Properties).BeginInit();
            ((ISupportInitialize)textEdit_Ultima_Leitura.Properties).BeginInit();
            ((ISupportInitialize)dateEdit_Data.Properties).BeginInit();
            ((ISupportInitialize)dateEdit_Data.Properties.CalendarTimeProperties).BeginInit();
            ((ISupportInitialize)textEdit_Leitura.Properties).BeginInit();
            ((ISupportInitialize)gridControl_Leituras).BeginInit();
            ((ISupportInitialize)gridView_Leituras).BeginInit();
            ((ISupportInitialize)Root).BeginInit();
            ((ISupportInitialize)layoutControlItem_Veiculo).BeginInit();
            ((ISupportInitialize)layoutControlItem_Ultima_Leitura).BeginInit();
            ((ISupportInitialize)layoutControlItem_Data).BeginInit();
            ((ISupportInitialize)layoutControlItem_Leitura).BeginInit();
            ((ISupportInitialize)layoutControlItem_Lancar).BeginInit();
            ((ISupportInitialize)emptySpaceItem_Lancar).BeginInit();
            ((ISupportInitialize)layoutControlItem_Leituras).BeginInit();
            ((ISupportInitialize)layoutControlItem_Excluir).BeginInit();
            ((ISupportInitialize)emptySpaceItem1).BeginInit();
            SuspendLayout();

            // layoutControl_Principal
            layoutControl_Principal.Controls.Add(lookUpEdit_Veiculo);
            layoutControl_Principal.Controls.Add(textEdit_Ultima_Leitura);
            layoutControl_Principal.Controls.Add(dateEdit_Data);
            layoutControl_Principal.Controls.Add(textEdit_Leitura);
            layoutControl_Principal.Controls.Add(simpleButton_Lancar);
            layoutControl_Principal.Controls.Add(gridControl_Leituras);
            layoutControl_Principal.Controls.Add(simpleButton_Excluir);
            layoutControl_Principal.Dock = DockStyle.Fill;
            layoutControl_Principal.Location = new Point(0, 0);
            layoutControl_Principal.Name = "layoutControl_Principal";
            layoutControl_Principal.Root = Root;
            layoutControl_Principal.Size = new Size(1016, 480);
            layoutControl_Principal.TabIndex = 0;
            layoutControl_Principal.Text = "layoutControl1";

            // lookUpEdit_Veiculo
            lookUpEdit_Veiculo.Location = new Point(53, 4);
            lookUpEdit_Veiculo.Name = "lookUpEdit_Veiculo";
            lookUpEdit_Veiculo.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            lookUpEdit_Veiculo.Size = new Size(498, 20);
            lookUpEdit_Veiculo.StyleController = layoutControl_Principal;
            lookUpEdit_Veiculo.TabIndex = 0;

            // textEdit_Ultima_Leitura
            textEdit_Ultima_Leitura.Location = new Point(626, 4);
            textEdit_Ultima_Leitura.Name = "textEdit_Ultima_Leitura";
            textEdit_Ultima_Leitura.Properties.ReadOnly = true;
            textEdit_Ultima_Leitura.Size = new Size(198, 20);
            textEdit_Ultima_Leitura.StyleController = layoutControl_Principal;
            textEdit_Ultima_Leitura.TabIndex = 6;
            textEdit_Ultima_Leitura.TabStop = false;

            // dateEdit_Data
            dateEdit_Data.EditValue = null;
            dateEdit_Data.Location = new Point(53, 28);
            dateEdit_Data.Name = "dateEdit_Data";
            dateEdit_Data.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            dateEdit_Data.Properties.CalendarTimeProperties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            dateEdit_Data.Size = new Size(107, 20);
            dateEdit_Data.StyleController = layoutControl_Principal;
            dateEdit_Data.TabIndex = 1;

            // textEdit_Leitura
            textEdit_Leitura.Location = new Point(187, 28);
            textEdit_Leitura.Name = "textEdit_Leitura";
            textEdit_Leitura.Size = new Size(109, 20);
            textEdit_Leitura.StyleController = layoutControl_Principal;
            textEdit_Leitura.TabIndex = 2;

            // simpleButton_Lancar
            simpleButton_Lancar.ImageOptions.ImageToTextAlignment = ImageAlignToText.LeftCenter;
            simpleButton_Lancar.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("simpleButton_Lancar.ImageOptions.SvgImage");
            simpleButton_Lancar.ImageOptions.SvgImageSize = new Size(16, 16);
            simpleButton_Lancar.Location = new Point(300, 28);
            simpleButton_Lancar.Name = "simpleButton_Lancar";
            simpleButton_Lancar.Size = new Size(96, 22);
            simpleButton_Lancar.StyleController = layoutControl_Principal;
            simpleButton_Lancar.TabIndex = 3;
            simpleButton_Lancar.Text = "Lançar";

            // gridControl_Leituras
            gridControl_Leituras.Location = new Point(4, 54);
            gridControl_Leituras.MainView = gridView_Leituras;
            gridControl_Leituras.Name = "gridControl_Leituras";
            gridControl_Leituras.Size = new Size(1008, 422);
            gridControl_Leituras.TabIndex = 4;
            gridControl_Leituras.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView_Leituras });

            // gridView_Leituras
            gridView_Leituras.Columns.AddRange(new GridColumn[] { gridColumn_Data, gridColumn_Valor, gridColumn_Usuario, gridColumn_Origem, gridColumn_Registro });
            gridView_Leituras.GridControl = gridControl_Leituras;
            gridView_Leituras.Name = "gridView_Leituras";

            // gridColumn_Data
            gridColumn_Data.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Data.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_Data.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Data.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_Data.Caption = "Data";
            gridColumn_Data.DisplayFormat.FormatString = "dd/MM/yyyy";
            gridColumn_Data.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            gridColumn_Data.FieldName = "Data";
            gridColumn_Data.Name = "gridColumn_Data";
            gridColumn_Data.OptionsColumn.FixedWidth = true;
            gridColumn_Data.Visible = true;
            gridColumn_Data.VisibleIndex = 0;
            gridColumn_Data.Width = 100;

            // gridColumn_Valor
            gridColumn_Valor.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Valor.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_Valor.Caption = "KM";
            gridColumn_Valor.DisplayFormat.FormatString = "n0";
            gridColumn_Valor.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn_Valor.FieldName = "Valor";
            gridColumn_Valor.Name = "gridColumn_Valor";
            gridColumn_Valor.OptionsColumn.FixedWidth = true;
            gridColumn_Valor.Visible = true;
            gridColumn_Valor.VisibleIndex = 1;
            gridColumn_Valor.Width = 100;

            // gridColumn_Usuario
            gridColumn_Usuario.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Usuario.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_Usuario.Caption = "Lançada por";
            gridColumn_Usuario.FieldName = "Usuario";
            gridColumn_Usuario.Name = "gridColumn_Usuario";
            gridColumn_Usuario.Visible = true;
            gridColumn_Usuario.VisibleIndex = 2;
            gridColumn_Usuario.Width = 200;

            // gridColumn_Origem
            gridColumn_Origem.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Origem.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_Origem.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Origem.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_Origem.Caption = "Por onde";
            gridColumn_Origem.FieldName = "Origem";
            gridColumn_Origem.Name = "gridColumn_Origem";
            gridColumn_Origem.OptionsColumn.FixedWidth = true;
            gridColumn_Origem.Visible = true;
            gridColumn_Origem.VisibleIndex = 3;
            gridColumn_Origem.Width = 100;

            // gridColumn_Registro
            gridColumn_Registro.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Registro.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_Registro.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Registro.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_Registro.Caption = "Lançada em";
            gridColumn_Registro.FieldName = "Registro";
            gridColumn_Registro.Name = "gridColumn_Registro";
            gridColumn_Registro.OptionsColumn.FixedWidth = true;
            gridColumn_Registro.Visible = true;
            gridColumn_Registro.VisibleIndex = 4;
            gridColumn_Registro.Width = 130;

            // simpleButton_Excluir
            simpleButton_Excluir.ImageOptions.ImageToTextAlignment = ImageAlignToText.LeftCenter;
            simpleButton_Excluir.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("simpleButton_Excluir.ImageOptions.SvgImage");
            simpleButton_Excluir.ImageOptions.SvgImageSize = new Size(16, 16);
            simpleButton_Excluir.Location = new Point(400, 28);
            simpleButton_Excluir.Name = "simpleButton_Excluir";
            simpleButton_Excluir.Size = new Size(176, 22);
            simpleButton_Excluir.StyleController = layoutControl_Principal;
            simpleButton_Excluir.TabIndex = 5;
            simpleButton_Excluir.Text = "Excluir Último Lançamento";

            // Root
            Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            Root.GroupBordersVisible = false;
            Root.Items.AddRange(new BaseLayoutItem[] { layoutControlItem_Veiculo, layoutControlItem_Ultima_Leitura, layoutControlItem_Data, layoutControlItem_Leitura, layoutControlItem_Lancar, emptySpaceItem_Lancar, layoutControlItem_Leituras, layoutControlItem_Excluir, emptySpaceItem1 });
            Root.Name = "Root";
            Root.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            Root.Size = new Size(1016, 480);
            Root.TextVisible = false;

            // layoutControlItem_Veiculo
            layoutControlItem_Veiculo.Control = lookUpEdit_Veiculo;
            layoutControlItem_Veiculo.Location = new Point(0, 0);
            layoutControlItem_Veiculo.MaxSize = new Size(551, 24);
            layoutControlItem_Veiculo.MinSize = new Size(551, 24);
            layoutControlItem_Veiculo.Name = "layoutControlItem_Veiculo";
            layoutControlItem_Veiculo.Size = new Size(551, 24);
            layoutControlItem_Veiculo.SizeConstraintsType = SizeConstraintsType.Custom;
            layoutControlItem_Veiculo.Text = "Veículo:";
            layoutControlItem_Veiculo.TextSize = new Size(37, 13);

            // layoutControlItem_Ultima_Leitura
            layoutControlItem_Ultima_Leitura.Control = textEdit_Ultima_Leitura;
            layoutControlItem_Ultima_Leitura.Location = new Point(551, 0);
            layoutControlItem_Ultima_Leitura.MaxSize = new Size(273, 24);
            layoutControlItem_Ultima_Leitura.MinSize = new Size(273, 24);
            layoutControlItem_Ultima_Leitura.Name = "layoutControlItem_Ultima_Leitura";
            layoutControlItem_Ultima_Leitura.Size = new Size(273, 24);
            layoutControlItem_Ultima_Leitura.SizeConstraintsType = SizeConstraintsType.Custom;
            layoutControlItem_Ultima_Leitura.Text = "Última leitura:";
            layoutControlItem_Ultima_Leitura.TextAlignMode = TextAlignModeItem.AutoSize;
            layoutControlItem_Ultima_Leitura.TextSize = new Size(66, 13);
            layoutControlItem_Ultima_Leitura.TextToControlDistance = 5;

            // layoutControlItem_Data
            layoutControlItem_Data.Control = dateEdit_Data;
            layoutControlItem_Data.Location = new Point(0, 24);
            layoutControlItem_Data.MaxSize = new Size(160, 0);
            layoutControlItem_Data.MinSize = new Size(160, 24);
            layoutControlItem_Data.Name = "layoutControlItem_Data";
            layoutControlItem_Data.Size = new Size(160, 26);
            layoutControlItem_Data.SizeConstraintsType = SizeConstraintsType.Custom;
            layoutControlItem_Data.Text = "Data:";
            layoutControlItem_Data.TextSize = new Size(37, 13);

            // layoutControlItem_Leitura
            layoutControlItem_Leitura.Control = textEdit_Leitura;
            layoutControlItem_Leitura.Location = new Point(160, 24);
            layoutControlItem_Leitura.MaxSize = new Size(136, 24);
            layoutControlItem_Leitura.MinSize = new Size(136, 24);
            layoutControlItem_Leitura.Name = "layoutControlItem_Leitura";
            layoutControlItem_Leitura.Size = new Size(136, 26);
            layoutControlItem_Leitura.SizeConstraintsType = SizeConstraintsType.Custom;
            layoutControlItem_Leitura.Text = "KM:";
            layoutControlItem_Leitura.TextAlignMode = TextAlignModeItem.AutoSize;
            layoutControlItem_Leitura.TextSize = new Size(18, 13);
            layoutControlItem_Leitura.TextToControlDistance = 5;

            // layoutControlItem_Lancar
            layoutControlItem_Lancar.Control = simpleButton_Lancar;
            layoutControlItem_Lancar.Location = new Point(296, 24);
            layoutControlItem_Lancar.MaxSize = new Size(100, 26);
            layoutControlItem_Lancar.MinSize = new Size(100, 26);
            layoutControlItem_Lancar.Name = "layoutControlItem_Lancar";
            layoutControlItem_Lancar.Size = new Size(100, 26);
            layoutControlItem_Lancar.SizeConstraintsType = SizeConstraintsType.Custom;
            layoutControlItem_Lancar.TextVisible = false;

            // emptySpaceItem_Lancar
            emptySpaceItem_Lancar.Location = new Point(576, 24);
            emptySpaceItem_Lancar.Name = "emptySpaceItem_Lancar";
            emptySpaceItem_Lancar.Size = new Size(436, 26);

            // layoutControlItem_Leituras
            layoutControlItem_Leituras.Control = gridControl_Leituras;
            layoutControlItem_Leituras.Location = new Point(0, 50);
            layoutControlItem_Leituras.Name = "layoutControlItem_Leituras";
            layoutControlItem_Leituras.Size = new Size(1012, 426);
            layoutControlItem_Leituras.TextVisible = false;

            // layoutControlItem_Excluir
            layoutControlItem_Excluir.Control = simpleButton_Excluir;
            layoutControlItem_Excluir.Location = new Point(396, 24);
            layoutControlItem_Excluir.MaxSize = new Size(180, 26);
            layoutControlItem_Excluir.MinSize = new Size(180, 26);
            layoutControlItem_Excluir.Name = "layoutControlItem_Excluir";
            layoutControlItem_Excluir.Size = new Size(180, 26);
            layoutControlItem_Excluir.SizeConstraintsType = SizeConstraintsType.Custom;
            layoutControlItem_Excluir.TextVisible = false;

            // emptySpaceItem1
            emptySpaceItem1.Location = new Point(824, 0);
            emptySpaceItem1.Name = "emptySpaceItem1";
            emptySpaceItem1.Size = new Size(188, 24);

            // uscColaborador_KM
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(layoutControl_Principal);
            Name = "uscColaborador_KM";
            Size = new Size(1016, 480);
            ((ISupportInitialize)layoutControl_Principal).EndInit();
            layoutControl_Principal.ResumeLayout(false);
            ((ISupportInitialize)lookUpEdit_Veiculo.Properties).EndInit();
            ((ISupportInitialize)textEdit_Ultima_Leitura.Properties).EndInit();
            ((ISupportInitialize)dateEdit_Data.Properties.CalendarTimeProperties).EndInit();
            ((ISupportInitialize)dateEdit_Data.Properties).EndInit();
            ((ISupportInitialize)textEdit_Leitura.Properties).EndInit();
            ((ISupportInitialize)gridControl_Leituras).EndInit();
            ((ISupportInitialize)gridView_Leituras).EndInit();
            ((ISupportInitialize)Root).EndInit();
            ((ISupportInitialize)layoutControlItem_Veiculo).EndInit();
            ((ISupportInitialize)layoutControlItem_Ultima_Leitura).EndInit();
            ((ISupportInitialize)layoutControlItem_Data).EndInit();
            ((ISupportInitialize)layoutControlItem_Leitura).EndInit();
            ((ISupportInitialize)layoutControlItem_Lancar).EndInit();
            ((ISupportInitialize)emptySpaceItem_Lancar).EndInit();
            ((ISupportInitialize)layoutControlItem_Leituras).EndInit();
            ((ISupportInitialize)layoutControlItem_Excluir).EndInit();
            ((ISupportInitialize)emptySpaceItem1).EndInit();
            ResumeLayout(false);
        }
    }
}
