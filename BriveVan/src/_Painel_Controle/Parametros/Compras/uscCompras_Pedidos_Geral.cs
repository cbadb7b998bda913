/*
 * A DevExpress user control that edits purchase-order settings stored as keyed parameters: a
 * default warehouse, four on/off options, one flow procedure choice, one note per order suffix and
 * one daily limit per branch. The constructor first loads every stored value over a single
 * connection and only then attaches the change handlers. Because of that order, filling the
 * controls during loading never writes back; only later user edits call UtilParametros or
 * clsParametro to save. The warehouse lookup and the per-site warehouse option are kept mutually
 * exclusive by their handlers.
 */
using System;
using System.Windows.Forms;
using CALTARIX.Extensions;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;
using CALTARIX.Resources.Idiomas;

namespace BriveVan._Painel_Controle.Parametros.Compras
{
    public partial class uscCompras_Pedidos_Geral : DevExpress.XtraEditors.XtraUserControl
    {
        public uscCompras_Pedidos_Geral()
        {
            InitializeComponent();
            // Loading runs before any handler below is attached, so setting Checked, SelectedIndex
            // or Almoxarifado from stored values does not trigger a save.
            Inicializar_Componentes();

            this.simpleButton_Adicionar.Click += new EventHandler(this.SimpleButton_Adicionar_Click);
            this.simpleButton_Remover.Click += new EventHandler(this.SimpleButton_Remover_Click);
            this.gridView_Sufixo.CellValueChanged += GridView_Sufixo_CellValueChanged;

            this.comboBoxEdit_Fluxo_Confirmar_Envio_Apos.SelectedIndexChanged += (s, e) => UtilParametros.Alterar_ComboBoxEdit(comboBoxEdit_Fluxo_Confirmar_Envio_Apos);

            // Saves the default warehouse under the key held in the lookup's Tag, or saves an
            // empty string when the lookup is cleared.
            this.caltarixFiltro_Almoxarifado_searchLookUpEdit_Padrao_PC.Controle_SearchLookUpEdit.EditValueChanged += (s, e) =>
            {
                if (myCarregando == true) return;

                if (caltarixFiltro_Almoxarifado_searchLookUpEdit_Padrao_PC.Almoxarifado != null)
                {
                    // A fixed default warehouse and the per-site warehouse option are exclusive,
                    // so choosing a warehouse unchecks that option, which then saves itself
                    // through its own handler.
                    if (checkEdit_ERP_CPRS_ALMX_BY_SITE.Checked == true)
                        checkEdit_ERP_CPRS_ALMX_BY_SITE.Checked = false;

                    //AQUI FORÇA O SALVAMENTO E NÃO SE BASEA NO CHECKEDIT POIS QUANDO O USUÁRIO CLICA NO CHECKEDIT POR EDITAR EMISSAO JA ACIONA UM EVENTO DE SALVAMENTO COM O VALOR ANTERIOR
                    UtilParametros.Atualizar_Parametro(
                        conexao: null,
                        Key: this.caltarixFiltro_Almoxarifado_searchLookUpEdit_Padrao_PC.Tag.ToString(),
                        Valor: this.caltarixFiltro_Almoxarifado_searchLookUpEdit_Padrao_PC.Almoxarifado.Pkey,
                        validar_alteracao: true
                        );
                }
                else
                {
                    UtilParametros.Atualizar_Parametro(
                        conexao: null,
                        Key: this.caltarixFiltro_Almoxarifado_searchLookUpEdit_Padrao_PC.Tag.ToString(), 
                        Valor: string.Empty,
                        validar_alteracao: true
                        );
                }
            };

            // Each of these handlers passes the sender to Alterar_CheckEdit; its Tag, set in
            // Inicializar_Componentes, is the same parameter key that Carregar reads.
            this.checkEdit_BUYO_ALLOW_EDIT_EMISSAO.CheckedChanged += (s, e) => UtilParametros.Alterar_CheckEdit(s);
            this.checkEdit_ERP_CPRS_FRETE_DIST_CARR.CheckedChanged += (s, e) => UtilParametros.Alterar_CheckEdit(s);
            this.checkEdit_ERP_CPRS_CONTATO_OBRIG.CheckedChanged += (s, e) => UtilParametros.Alterar_CheckEdit(s);

            this.checkEdit_ERP_CPRS_ALMX_BY_SITE.CheckedChanged += (s, e) =>
            {
                // Turning on the per-site option clears the fixed warehouse; turning it off leaves
                // the lookup as it is.
                if (this.checkEdit_ERP_CPRS_ALMX_BY_SITE.Checked == true)
                {
                    if (this.caltarixFiltro_Almoxarifado_searchLookUpEdit_Padrao_PC.Almoxarifado != null)
                        this.caltarixFiltro_Almoxarifado_searchLookUpEdit_Padrao_PC.Almoxarifado = null;
                }

                UtilParametros.Alterar_CheckEdit(s);
            };

            this.gridView_Limite_Filial.CellValueChanged += GridView_Limite_Filial_CellValueChanged;
        }


        #region METODOS 

        /// <summary>
        /// Saves a branch's daily limit under ERP_CPRS_PREV_FIN_LIMITE, scoped to the branch whose
        /// code is in the row's site_site column.
        /// </summary>
        private void GridView_Limite_Filial_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            // Only the Valor column is editable in this grid, but the check keeps other column
            // changes from being saved as limits.
            if (e.Column.FieldName != "Valor") return;

            decimal valor = 0;

            // An emptied cell is saved as 0, which the group caption defines as no limit. Rounding
            // is to two places, half away from zero: 10.005 becomes 10.01 and 12.344 becomes
            // 12.34.
            if (e.Value != null && e.Value != DBNull.Value)
                valor = Math.Round(Convert.ToDecimal(e.Value), 2, MidpointRounding.AwayFromZero);

            
            UtilParametros.Atualizar_Parametro
                (
                new clsFilial(null) { ID = this.gridView_Limite_Filial.GetRowCellValue(e.RowHandle, "site_site").ToString() },
                "ERP_CPRS_PREV_FIN_LIMITE",
                valor.ToString(),
                true
                );
        }

        /// <summary>
        /// Saves the edited note of one suffix row; the key is the prefix plus the row's Sufixo, so
        /// suffix A is stored as ERP_CPRS_SUFX_A.
        /// </summary>
        private void GridView_Sufixo_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            if (e.Column.FieldName != "sett_valu") return;

            Util.Trabalho.Iniciar(true);

            string key = "ERP_CPRS_SUFX_" + this.gridView_Sufixo.GetRowCellValue(e.RowHandle, "Sufixo");

            UtilParametros.Atualizar_Parametro
                (
                    conexao: null,
                    Key: key,
                    Valor: this.gridView_Sufixo.GetRowCellValue(e.RowHandle, e.Column.FieldName).ToString(),
                    validar_alteracao: true
                );

            Util.Trabalho.Descansar();
        }

        /// <summary>
        /// Deletes the focused suffix's parameter after a yes/no confirmation and reloads the grid
        /// from the database.
        /// </summary>
        void SimpleButton_Remover_Click(object sender, EventArgs e)
        {
            // A negative handle means no data row is focused, for example when the grid is empty.
            if (this.gridView_Sufixo.FocusedRowHandle < 0) return;

            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(Compartilhado.RES_LBL_00024) == DialogResult.No) return;

            Util.Trabalho.Iniciar(true);

            string codigo = "ERP_CPRS_SUFX_" + this.gridView_Sufixo.GetFocusedRowCellValue("Sufixo");
            CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

            new clsParametro(Util.Sessao.Sessao_Atual, objConexao)
            {
                ID = codigo
            }.Excluir();

            // The grid is reloaded from the procedure instead of removing the row locally, so it
            // shows what is actually stored.
            this.Carregar_Sufixos(objConexao);
            objConexao.Fechar();

            Util.Trabalho.Descansar();
        }

        /// <summary>
        /// Asks for a new suffix and, if confirmed, stores it with the default note Observações,
        /// then reloads the grid.
        /// </summary>
        void SimpleButton_Adicionar_Click(object sender, EventArgs e)
        {
            string sufixo = string.Empty;

            if (this.caltarixFormularios.CALTARIX_Exibir_Janela_TextEdit("Novo Sufixo", string.Empty, true, ref sufixo, false) == true)
            {
                Util.Trabalho.Iniciar(true);

                // Surrounding spaces are dropped, so an entry of " X " becomes the key
                // ERP_CPRS_SUFX_X.
                string id = "ERP_CPRS_SUFX_" + sufixo.Trim();

                CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                // A suffix already stored keeps its note.
                if (!new clsParametro(Util.Sessao.Sessao_Atual, objConexao) { ID = id }.Carregar())
                    UtilParametros.Atualizar_Parametro(null, id, "Observações", true);
                this.Carregar_Sufixos(objConexao);
                objConexao.Fechar();

                Util.Trabalho.Descansar();
            }
        }

        #endregion

        #region STARTUP 
        

        /// <summary>
        /// True only while Inicializar_Componentes runs; the warehouse handler returns early while
        /// it is set.
        /// </summary>
        private bool myCarregando = false;
        /// <summary>
        /// Configures both grids, the buttons and the combo, assigns each control its parameter key
        /// in Tag, then loads all stored values over one connection that is closed at the end.
        /// </summary>
        private void Inicializar_Componentes()
        {
            Util.Trabalho.Iniciar(true);

            myCarregando = true;

            this.Dock = DockStyle.Fill;

            ExtGridView.GridView_Atributos gridView_Atributos = new ExtGridView.GridView_Atributos()
            {
                Editavel = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Row = true,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = true
            };

            // The suffix grid wraps row text so long notes stay readable and shows a search panel;
            // only the note column (sett_valu) can be edited.
            this.gridView_Sufixo.CALTARIX_Ajustar_UI(gridView_Atributos);
            this.gridView_Sufixo.CALTARIX_Definir_Campos_Editaveis(new string[] { this.gridColumn2.FieldName });


            // The branch-limit grid uses the same settings except that rows do not wrap and there
            // is no search panel; only the Valor column can be edited.
            gridView_Atributos = new ExtGridView.GridView_Atributos()
            {
                Editavel = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = false
            };

            this.gridView_Limite_Filial.CALTARIX_Ajustar_UI(gridView_Atributos);
            this.gridView_Limite_Filial.CALTARIX_Definir_Campos_Editaveis(new string[] { this.gridColumn_Limite_Valor.FieldName });

            this.simpleButton_Adicionar.CALTARIX_Ajustar_Icone(CALTARIX.Resources.Icones_16.Adicionar, DevExpress.XtraEditors.ImageLocation.MiddleCenter, DevExpress.XtraEditors.ImageAlignToText.LeftCenter);
            this.simpleButton_Remover.CALTARIX_Ajustar_Icone(CALTARIX.Resources.Icones_16.Remover, DevExpress.XtraEditors.ImageLocation.MiddleCenter, DevExpress.XtraEditors.ImageAlignToText.LeftCenter);

            // Hiding the text editor means the combo accepts only listed items, so the stored
            // value is either empty (shown as <DESABILITADO>) or the one procedure name.
            this.comboBoxEdit_Fluxo_Confirmar_Envio_Apos.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboBoxEdit_Fluxo_Confirmar_Envio_Apos.Tag = "ERP_CPRS_CONF_ENVIO_FORN_SP_FLUXO_APOS";
            this.comboBoxEdit_Fluxo_Confirmar_Envio_Apos.CALTARIX_Adicionar_Item(string.Empty, "<DESABILITADO>");
            this.comboBoxEdit_Fluxo_Confirmar_Envio_Apos.CALTARIX_Adicionar_Item("SP_FLUXO_PEDIDO_COMPRA_CONFIRMACAO_ENVIO_APOS_V01", "SP_FLUXO_PEDIDO_COMPRA_CONFIRMACAO_ENVIO_APOS_V01 @sessa_id, @buyo_id, @buyo_confirmado_data");
            // Index 0, the disabled entry, is the starting selection before Carregar_ComboBoxEdit
            // applies the stored value.
            this.comboBoxEdit_Fluxo_Confirmar_Envio_Apos.SelectedIndex = 0;

            CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

            this.caltarixFiltro_Almoxarifado_searchLookUpEdit_Padrao_PC.Tag = "BUYO_ALMX_DEFAULT";
            // The All option allowed in the designer is turned off here, because a default
            // warehouse must be a single warehouse.
            this.caltarixFiltro_Almoxarifado_searchLookUpEdit_Padrao_PC.CALTARIX_Permitir_Opcao_Todos = false;
            this.caltarixFiltro_Almoxarifado_searchLookUpEdit_Padrao_PC.CALTARIX_Carregar(objConexao, null);
            


            // These Tag values are the parameter keys used both when reading in Carregar and when
            // saving from the handlers.
            this.checkEdit_BUYO_ALLOW_EDIT_EMISSAO.Tag = "BUYO_ALLOW_EDIT_EMISSAO";
            this.checkEdit_ERP_CPRS_FRETE_DIST_CARR.Tag = "ERP_CPRS_FRETE_DIST_CARR";
            this.checkEdit_ERP_CPRS_CONTATO_OBRIG.Tag = "ERP_CPRS_CONTATO_OBRIG";
            this.checkEdit_ERP_CPRS_ALMX_BY_SITE.Tag = "ERP_CPRS_ALMX_BY_SITE";

            this.Carregar(objConexao);
            objConexao.Fechar();

            myCarregando = false;
            Util.Trabalho.Descansar();
        }

        /// <summary>
        /// Fills every control from the database in a fixed sequence: suffix grid, flow combo,
        /// default warehouse, the four check boxes, then the branch-limit grid.
        /// </summary>
        private void Carregar(CALTARIX.ConexaoSqlClient objConexao)
        {
            this.Carregar_Sufixos(objConexao);
            UtilParametros.Carregar_ComboBoxEdit(objConexao, this.comboBoxEdit_Fluxo_Confirmar_Envio_Apos, 0);


            clsParametro almoxarifado_padrao = new clsParametro(Util.Sessao.Sessao_Atual, objConexao);
            almoxarifado_padrao.ID = caltarixFiltro_Almoxarifado_searchLookUpEdit_Padrao_PC.Tag.ToString();

            // The lookup is left empty in three cases: no parameter stored, a blank value, or a
            // stored key whose warehouse no longer loads.
            if (almoxarifado_padrao.Carregar() == true)
            {
                if (!almoxarifado_padrao.Valor.IsNullOrWhiteSpace())
                {
                    clsAlmoxarifado almoxarifado = new clsAlmoxarifado(Util.Sessao.Sessao_Atual, objConexao);
                    almoxarifado.Pkey = almoxarifado_padrao.Valor;

                    if (almoxarifado.Carregar() == true)
                        caltarixFiltro_Almoxarifado_searchLookUpEdit_Padrao_PC.Almoxarifado = almoxarifado;
                    else
                        caltarixFiltro_Almoxarifado_searchLookUpEdit_Padrao_PC.Almoxarifado = null;
                }
                else
                    caltarixFiltro_Almoxarifado_searchLookUpEdit_Padrao_PC.Almoxarifado = null;
            }
            else
                caltarixFiltro_Almoxarifado_searchLookUpEdit_Padrao_PC.Almoxarifado = null;


            // Each option is read with default "0" and converted as an integer, so "0" or a
            // missing parameter reads as unchecked and any nonzero value, such as "1" or "2",
            // reads as checked.
            this.checkEdit_BUYO_ALLOW_EDIT_EMISSAO.Checked =  Convert.ToBoolean(Convert.ToInt32(clsParametro.Pegar(objConexao, this.checkEdit_BUYO_ALLOW_EDIT_EMISSAO.Tag.ToString(), "0").Valor));
            this.checkEdit_ERP_CPRS_FRETE_DIST_CARR.Checked = Convert.ToBoolean(Convert.ToInt32(clsParametro.Pegar(objConexao, this.checkEdit_ERP_CPRS_FRETE_DIST_CARR.Tag.ToString(), "0").Valor));
            this.checkEdit_ERP_CPRS_CONTATO_OBRIG.Checked = Convert.ToBoolean(Convert.ToInt32(clsParametro.Pegar(objConexao, this.checkEdit_ERP_CPRS_CONTATO_OBRIG.Tag.ToString(), "0").Valor));
            this.checkEdit_ERP_CPRS_ALMX_BY_SITE.Checked = Convert.ToBoolean(Convert.ToInt32(clsParametro.Pegar(objConexao, this.checkEdit_ERP_CPRS_ALMX_BY_SITE.Tag.ToString(), "0").Valor));

            Carregar_Limites_Filial(objConexao);
        }


        /// <summary>
        /// Binds the first table returned by the procedure; its Sufixo and sett_valu columns must
        /// match the suffix grid's field names.
        /// </summary>
        private void Carregar_Sufixos(CALTARIX.ConexaoSqlClient objConexao)
        {
            CALTARIX.Stored_Procedure sp = new CALTARIX.Stored_Procedure("sp_uscCompras_Pedidos_Geral_Carregar_Sufixos");

            objConexao.Carregar_Stored_Procedure(sp);

            this.gridControl_Sufixo.DataSource = sp.Retorno_DataSet.Tables[0];
        }

        /// <summary>
        /// Binds the first table returned by the procedure; its site_site, site_alia and Valor
        /// columns feed the three limit-grid columns.
        /// </summary>
        private void Carregar_Limites_Filial(CALTARIX.ConexaoSqlClient objConexao)
        {
            CALTARIX.Stored_Procedure sp = new CALTARIX.Stored_Procedure("sp_uscCompras_Pedidos_Geral_Carregar_Limite_Filial");

            objConexao.Carregar_Stored_Procedure(sp);

            this.gridControl_Limite_Filial.DataSource = sp.Retorno_DataSet.Tables[0];
        }

        #endregion


    }
}
