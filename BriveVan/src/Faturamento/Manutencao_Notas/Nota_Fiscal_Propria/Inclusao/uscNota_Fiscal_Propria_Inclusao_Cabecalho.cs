/*
 * Edits the header of a manually entered own fiscal note: branch, series and its model, movement
 * type, situation and number, issue and exit date/time, and the main and remittance warehouses.
 * Novo fills the lookup sources and reads the exit-date lock. Carregar copies a Cabecalho_Nota and
 * its Contexto_Nota into the editors, and Descarregar writes the editors back into a
 * Cabecalho_Nota. The shared myCarregando flag stops the change handlers from reloading series and
 * from raising Cabecalho_Alterado while values are set from code. A branch change reloads the
 * series, and the series load refreshes the model.
 */
using System;
using System.Data;
using CALTARIX.Extensions;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.Filtros;
using static BriveVan.Negocios.Faturamento.Nota_Fiscal_Propria_Inclusao;
using BriveVan.Objetos;

namespace BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria.Inclusao {
    public partial class uscNota_Fiscal_Propria_Inclusao_Cabecalho : DevExpress.XtraEditors.XtraUserControl {
        /// <summary>
        /// Raised through Avisar when a header field changes. It is suppressed while myCarregando
        /// is set, so Novo, Carregar and Carregar_Series do not fire it.
        /// </summary>
        public event EventHandler Cabecalho_Alterado;

        /// <summary>
        /// Handlers check this flag to skip reloading series or refreshing the model. Avisar checks
        /// it to skip the event.
        /// </summary>
        private bool myCarregando;
        /// <summary>
        /// Set in Novo from the STOCK_LOCK_RETR parameter. When true, the exit editors are
        /// read-only and Data_Saida returns DateTime.MinValue.
        /// </summary>
        private bool myTrava_Saida;
        /// <summary>
        /// Reset to empty by each Atualizar_Modelo call before the series is looked up, so a failed
        /// or absent lookup leaves it empty.
        /// </summary>
        private string myModelo = string.Empty;

        /// <summary>
        /// Modelo da serie selecionada. Vazio se ainda nao ha serie escolhida.
        /// </summary>
        public string Modelo {
            get { return myModelo; }
        }

        /// <summary>
        /// InitializeComponent must run first because Inicializar_Componentes configures and
        /// subscribes to the editors it creates.
        /// </summary>
        public uscNota_Fiscal_Propria_Inclusao_Cabecalho() {
            InitializeComponent();
            Inicializar_Componentes();
        }

        private void Inicializar_Componentes() {
            // Series and situation can only be picked from their lists, so Descarregar can read
            // the key of the selected item.
            comboBoxEdit_Serie.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            comboBoxEdit_Situacao.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;

            // Only keys "2" and "4" are offered. Key "4" is the one that makes the number editable
            // in Ajustar_Numero.
            BriveVan.Componentes.Extensoes.ExtComboBoxEdit.CALTARIX_Adicionar_Item(comboBoxEdit_Situacao, "2", "2 - Aguardando emissão");
            BriveVan.Componentes.Extensoes.ExtComboBoxEdit.CALTARIX_Adicionar_Item(comboBoxEdit_Situacao, "4", "4 - Já emitida por outro sistema");

            // This limit matches the ten-character padding applied in the Validated handler below.
            textEdit_Numero.Properties.MaxLength = 10;
            textEdit_Modelo.TabStop = false;

            caltarixFiltro_Filial_searchLookUpEdit.CALTARIX_Permitir_Opcao_Todos = false;
            caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Permitir_Opcao_Todos = false;
            // Limits the movement types to those marked both to generate a note and for manual
            // note inclusion.
            caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Filtros.Gera_Nota = BriveVan.Negocios.Fiscal.Tipo_Movimento.Manutencao_Tipos_Movimento_Filtro.eMV_Boolean.Sim;
            caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Filtros.Movimento_Inclusao_Manual_Nota = BriveVan.Negocios.Fiscal.Tipo_Movimento.Manutencao_Tipos_Movimento_Filtro.eMV_Boolean.Sim;
            caltarixFiltro_Almoxarifado_searchLookUpEdit.CALTARIX_Permitir_Opcao_Todos = false;
            caltarixFiltro_Almoxarifado_Remessa_searchLookUpEdit.CALTARIX_Permitir_Opcao_Todos = false;

            // A branch change clears and reloads that branch's series, which also refreshes the
            // model. The handler is skipped during loading because Carregar calls Carregar_Series
            // itself.
            this.caltarixFiltro_Filial_searchLookUpEdit.CALTARIX_Controle_SearchLookUpEdit.EditValueChanged += (s, e) => {
                if (myCarregando)
                    return;

                Carregar_Series();
                Avisar();
            };

            this.comboBoxEdit_Serie.SelectedIndexChanged += (s, e) => {
                if (myCarregando)
                    return;

                Atualizar_Modelo();
                Avisar();
            };

            this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Controle_SearchLookUpEdit.EditValueChanged += (s, e) => Avisar();
            // This handler has no myCarregando check, so it runs during Carregar too. Avisar alone
            // keeps the event from firing then.
            this.comboBoxEdit_Situacao.SelectedIndexChanged += (s, e) => {
                Ajustar_Numero();
                Avisar();
            };

            // The read-only check keeps the "AUTOMÁTICO" placeholder from being reformatted. Empty
            // input is left as typed.
            this.textEdit_Numero.Validated += (s, e) => {
                if (!this.textEdit_Numero.ReadOnly && this.textEdit_Numero.Text.Trim() != string.Empty)
                    this.textEdit_Numero.Text = this.textEdit_Numero.Text.CALTARIX_Pegar_Numeros().CALTARIX_Preencher_Zeros(10);
                Avisar();
            };

            this.dateEdit_Emissao.Validated += (s, e) => Avisar();
            this.timeEdit_Emissao.Validated += (s, e) => Avisar();
            this.caltarixFiltro_Almoxarifado_searchLookUpEdit.Controle_SearchLookUpEdit.EditValueChanged += (s, e) => Avisar();
            this.caltarixFiltro_Almoxarifado_Remessa_searchLookUpEdit.Controle_SearchLookUpEdit.EditValueChanged += (s, e) => Avisar();
        }

        /// <summary>
        /// This is the single point that raises the event. The myCarregando check here covers
        /// handlers that do not test the flag themselves.
        /// </summary>
        private void Avisar() {
            if (!myCarregando)
                Cabecalho_Alterado?.Invoke(this, EventArgs.Empty);
        }

        #region Interface -----------------------------------------------------------------------

        /// <summary>
        /// The flag stops the EditValueChanged handlers from reloading series during the lookup
        /// loads. The finally block clears it even if a load throws.
        /// </summary>
        public void Novo(CALTARIX.ConexaoSqlClient objConexao) {
            myCarregando = true;
            try {
                caltarixFiltro_Filial_searchLookUpEdit.CALTARIX_Carregar(objConexao);
                caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Carregar(objConexao, false);
                // The main warehouse list ignores the third-party flag. The remittance list
                // requires third-party warehouses and ignores every other flag shown.
                caltarixFiltro_Almoxarifado_searchLookUpEdit.CALTARIX_Carregar(objConexao, new CALTARIXFiltro_Almoxarifado_searchLookUpEdit.Filtros() { Terceiros = clsAlmoxarifado.eObr_Almx.Indiferente }, null);
                caltarixFiltro_Almoxarifado_Remessa_searchLookUpEdit.CALTARIX_Carregar(objConexao, new CALTARIXFiltro_Almoxarifado_searchLookUpEdit.Filtros() {
                    Terceiros = clsAlmoxarifado.eObr_Almx.Obrigatorio,
                    Vendas = clsAlmoxarifado.eObr_Almx.Indiferente,
                    Recebimento = clsAlmoxarifado.eObr_Almx.Indiferente,
                    WIP = clsAlmoxarifado.eObr_Almx.Indiferente,
                    Quarentena = clsAlmoxarifado.eObr_Almx.Indiferente
                }, null);

                // The parameter defaults to "0". Only a trimmed value of exactly "1" locks the
                // exit date; a null value becomes empty and leaves it unlocked.
                myTrava_Saida = (clsParametro.Pegar(objConexao, "STOCK_LOCK_RETR", "0").Valor ?? string.Empty).ToString().Trim() == "1";
                dateEdit_Saida.ReadOnly = myTrava_Saida;
                timeEdit_Saida.ReadOnly = myTrava_Saida;
                dateEdit_Saida.TabStop = !myTrava_Saida;
                timeEdit_Saida.TabStop = !myTrava_Saida;
            } finally {
                myCarregando = false;
            }
        }

        /// <summary>
        /// A dSaida of DateTime.MinValue means there is no exit date, and both exit editors are
        /// left empty.
        /// </summary>
        public void Carregar(Cabecalho_Nota cab, Contexto_Nota ctx, DateTime dSaida) {
            myCarregando = true;
            try {
                // A null branch counts as empty, so an empty cab.Filial with no branch selected
                // skips the reload.
                if ((caltarixFiltro_Filial_searchLookUpEdit.Filial?.ID ?? string.Empty) != cab.Filial) {
                    // garante que as series da filial da nota estejam carregadas antes de posicionar
                    caltarixFiltro_Filial_searchLookUpEdit.Filial = cab.Filial == string.Empty ? null : new clsFilial(null) { ID = cab.Filial };
                    Carregar_Series();
                }

                // Covers a branch that already matched but whose series list was never filled.
                if (comboBoxEdit_Serie.Properties.Items.Count == 0)
                    Carregar_Series();

                // The series is positioned only when one is stored. Otherwise the selection stays
                // as the series load left it.
                if ((cab.Serie ?? string.Empty).Trim() != string.Empty)
                    BriveVan.Componentes.Extensoes.ExtComboBoxEdit.CALTARIX_Posicionar_Item(comboBoxEdit_Serie, cab.Serie.Trim());

                // Called directly because the series SelectedIndexChanged handler returns early
                // while myCarregando is true.
                Atualizar_Modelo();

                caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Tipo_Movimento = cab.Tipo_Movimento == string.Empty ? null : new clsTipo_Movimento(null) { Pkey = cab.Tipo_Movimento };

                // Any stored situation other than "4" is shown as "2".
                BriveVan.Componentes.Extensoes.ExtComboBoxEdit.CALTARIX_Posicionar_Item(comboBoxEdit_Situacao, cab.Situacao == "4" ? "4" : "2");
                // This must run before the stored number is restored. It sets the placeholder, or
                // clears it when the situation is "4".
                Ajustar_Numero();
                if (cab.Situacao == "4")
                    textEdit_Numero.Text = (cab.Numero ?? string.Empty).Trim();

                // MinValue means unset, so the current moment is used. The date editor takes the
                // date part and the time editor the full value.
                DateTime dEmissao = cab.Emissao == DateTime.MinValue ? DateTime.Now : cab.Emissao;
                dateEdit_Emissao.EditValue = dEmissao.Date;
                timeEdit_Emissao.EditValue = dEmissao;

                dateEdit_Saida.EditValue = dSaida == DateTime.MinValue ? null : (object)dSaida.Date;
                timeEdit_Saida.EditValue = dSaida == DateTime.MinValue ? null : (object)dSaida;

                caltarixFiltro_Almoxarifado_searchLookUpEdit.Almoxarifado = (cab.Almoxarifado ?? string.Empty).Trim() == string.Empty ? null : new clsAlmoxarifado(null) { Pkey = cab.Almoxarifado.Trim() };
                // The warehouse is locked when the context suggests one, that is, when
                // Almoxarifado_Sugerido is non-empty.
                caltarixFiltro_Almoxarifado_searchLookUpEdit.CALTARIX_ReadOnly = ctx.Almoxarifado_Sugerido != string.Empty;
                layoutControlItem_Almoxarifado.Visibility = ctx.Movimento_Movimenta_Estoque ? DevExpress.XtraLayout.Utils.LayoutVisibility.Always : DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

                // The remittance field shows only for movements that both move stock and control
                // remittances. Descarregar later reads this visibility to decide whether to keep
                // the value.
                bool Mostrar_Remessa = ctx.Movimento_Movimenta_Estoque && ctx.Movimento_Controla_Remessas;
                layoutControlItem_Almoxarifado_Remessa.Visibility = Mostrar_Remessa ? DevExpress.XtraLayout.Utils.LayoutVisibility.Always : DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                caltarixFiltro_Almoxarifado_Remessa_searchLookUpEdit.Almoxarifado = (cab.Almoxarifado_Remessa ?? string.Empty).Trim() == string.Empty ? null : new clsAlmoxarifado(null) { Pkey = cab.Almoxarifado_Remessa.Trim() };
                caltarixFiltro_Almoxarifado_Remessa_searchLookUpEdit.CALTARIX_ReadOnly = ctx.Almoxarifado_Remessa_Sugerido != string.Empty;
            } finally {
                myCarregando = false;
            }
        }

        /// <summary>
        /// Unlike Carregar, this method neither sets myCarregando nor raises events. It only reads
        /// the editors into cab.
        /// </summary>
        public void Descarregar(Cabecalho_Nota cab) {
            cab.Filial = caltarixFiltro_Filial_searchLookUpEdit.Filial?.ID ?? string.Empty;
            cab.Serie = comboBoxEdit_Serie.SelectedIndex >= 0 ? BriveVan.Componentes.Extensoes.ExtComboBoxEdit.CALTARIX_Pegar_Item(comboBoxEdit_Serie).Chave : string.Empty;
            cab.Tipo_Movimento = caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Tipo_Movimento?.Pkey ?? string.Empty;
            // With no selection, the situation falls back to "2". The number is kept only for "4",
            // so the placeholder is never stored.
            cab.Situacao = comboBoxEdit_Situacao.SelectedIndex >= 0 ? BriveVan.Componentes.Extensoes.ExtComboBoxEdit.CALTARIX_Pegar_Item(comboBoxEdit_Situacao).Chave : "2";
            cab.Numero = cab.Situacao == "4" ? textEdit_Numero.Text.Trim() : string.Empty;

            // A missing date uses today and a missing time uses the current time. For example, an
            // empty date with a time of 14:30 gives today at 14:30.
            DateTime dEmissao = dateEdit_Emissao.EditValue == null ? DateTime.Today : Convert.ToDateTime(dateEdit_Emissao.EditValue).Date;
            DateTime hEmissao = timeEdit_Emissao.EditValue == null ? DateTime.Now : Convert.ToDateTime(timeEdit_Emissao.EditValue);
            cab.Emissao = dEmissao.Add(hEmissao.TimeOfDay);

            cab.Almoxarifado = caltarixFiltro_Almoxarifado_searchLookUpEdit.Almoxarifado?.Pkey ?? string.Empty;
            // A hidden remittance field yields an empty value even if one was chosen before it was
            // hidden.
            cab.Almoxarifado_Remessa = layoutControlItem_Almoxarifado_Remessa.Visibility == DevExpress.XtraLayout.Utils.LayoutVisibility.Always
                ? (caltarixFiltro_Almoxarifado_Remessa_searchLookUpEdit.Almoxarifado?.Pkey ?? string.Empty)
                : string.Empty;
        }

        /// <summary>
        /// The exit time falls back to the issue time, then to the current time. For example, a set
        /// exit date with an empty exit time and an issue time of 09:15 gives that exit date at
        /// 09:15.
        /// </summary>
        public DateTime Data_Saida {
            get {
                if (myTrava_Saida || dateEdit_Saida.EditValue == null)
                    return DateTime.MinValue;

                DateTime d = Convert.ToDateTime(dateEdit_Saida.EditValue).Date;
                DateTime h = timeEdit_Saida.EditValue == null ? Convert.ToDateTime(timeEdit_Emissao.EditValue ?? DateTime.Now) : Convert.ToDateTime(timeEdit_Saida.EditValue);
                return d.Add(h.TimeOfDay);
            }
        }
        #endregion

        #region Rotinas internas ----------------------------------------------------------------

        /// <summary>
        /// The number is editable only for situation key "4". Switching to "4" clears the
        /// placeholder but keeps a number already typed there.
        /// </summary>
        private void Ajustar_Numero() {
            bool Editavel = comboBoxEdit_Situacao.SelectedIndex >= 0 && BriveVan.Componentes.Extensoes.ExtComboBoxEdit.CALTARIX_Pegar_Item(comboBoxEdit_Situacao).Chave == "4";
            textEdit_Numero.ReadOnly = !Editavel;
            textEdit_Numero.TabStop = Editavel;
            if (!Editavel)
                textEdit_Numero.Text = "AUTOMÁTICO";
            else if (textEdit_Numero.Text == "AUTOMÁTICO")
                textEdit_Numero.Text = string.Empty;
        }

        /// <summary>
        /// The previous flag value is saved and restored, so a call from Carregar leaves
        /// myCarregando set. The items are cleared first, so no branch leaves an empty list.
        /// </summary>
        private void Carregar_Series() {
            bool bAnterior = myCarregando;
            myCarregando = true;
            CALTARIX.ConexaoSqlClient objConexao = null;
            try {
                comboBoxEdit_Serie.Properties.Items.Clear();
                if (caltarixFiltro_Filial_searchLookUpEdit.Filial == null)
                    return;

                // This connection is closed in finally only when it is open, including when the
                // series load throws.
                objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                BriveVan.Componentes.Extensoes.ExtComboBoxEdit.CALTARIX_Carregar_Serie_Fiscal(comboBoxEdit_Serie, objConexao, caltarixFiltro_Filial_searchLookUpEdit.Filial, false, "<NÃO DEFINIDO>");
                // The open connection is passed on so the model lookup does not open a second one.
                Atualizar_Modelo(objConexao);
            } finally {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();
                myCarregando = bAnterior;
            }
        }

        /// <summary>
        /// Clears the model first, so an empty series selection leaves both values empty. It opens
        /// and closes its own connection only when none is passed; a caller's connection is left to
        /// the caller.
        /// </summary>
        private void Atualizar_Modelo(CALTARIX.ConexaoSqlClient objConexao = null) {
            myModelo = string.Empty;
            textEdit_Modelo.Text = string.Empty;
            if (comboBoxEdit_Serie.SelectedIndex < 0)
                return;

            bool bNovoObj = false;
            try {
                if (objConexao == null) {
                    objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                    bNovoObj = true;
                }

                BriveVan.Objetos.clsSerie_Fiscal objSerie = new BriveVan.Objetos.clsSerie_Fiscal(Util.Sessao.Sessao_Atual, objConexao) { ID = BriveVan.Componentes.Extensoes.ExtComboBoxEdit.CALTARIX_Pegar_Item(comboBoxEdit_Serie).Chave };
                objSerie.Carregar();
                myModelo = (objSerie.Modelo_ID ?? string.Empty).Trim();
                // Shows the model's ID and name when the series has a Modelo object, otherwise the
                // trimmed Modelo_ID.
                textEdit_Modelo.Text = objSerie.Modelo != null ? objSerie.Modelo.ID + " - " + objSerie.Modelo.Nome : myModelo;
            } finally {
                if (bNovoObj && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();
            }
        }
        #endregion
    }
}
