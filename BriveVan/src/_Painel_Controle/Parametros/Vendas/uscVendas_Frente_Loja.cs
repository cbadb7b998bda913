/*
 * A settings panel for the shop-front sale screen that reads named parameters from the database
 * into editors and saves each one back when the user changes it. The constructor builds the
 * layout, then Inicializar_Componentes tags each editor with its parameter name, wires the edit
 * handlers, opens one connection, fills the payment-condition lookup and calls Carregar on that
 * connection. The myCarregando flag is shared by all change handlers, which return early while it
 * is true, so values set during loading are not written back. Text values change only through a
 * double-click input, while the check boxes, the movement-type combo and the payment lookup save
 * as soon as they change.
 */
namespace BriveVan._Painel_Controle.Parametros.Vendas
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Globalization;
    using DevExpress.XtraEditors;

    using CALTARIX;
    using BriveVan.Componentes.Extensoes;
    using BriveVan.Objetos;

    /// <summary>
    /// A frente de loja (PDV).
    /// </summary>
    public class uscVendas_Frente_Loja: XtraUserControl
    {
        #region Atributos

        /// <summary>
        /// True from just before loading until the finally block that ends it. It stays false in
        /// the designer, because initialization returns before setting it.
        /// </summary>
        private bool myCarregando      ;

        #endregion

        #region Construtores

        /// <summary>
        /// InitializeComponent must run first, because Inicializar_Componentes tags, wires and
        /// fills the controls it creates.
        /// </summary>
        public uscVendas_Frente_Loja()
        {
            InitializeComponent();
            Inicializar_Componentes();
        }            

        #endregion

        #region Metodos

        /// <summary>
        /// Tudo aqui guarda texto, entao o duplo clique em qualquer um chama o mesmo input.
        /// </summary>
        private IEnumerable<TextEdit> Textos()
        {
            // A new text parameter has to be listed here and tagged to be loaded and edited by
            // double-click.
            return new TextEdit[]
            {
                textEdit_ERP_FL_PREFIXO_DOC_PV      ,
                textEdit_ERP_FL_PREFIXO_DOC_ORC     ,
                textEdit_ERP_FL_SERIE_DEFAULT       ,
                textEdit_ERP_FL_TRANSPORTADORA_PADRAO
            };
        }

        /// <summary>
        /// Todos marcas. O valor fica no banco como '1' ou '0'.
        /// </summary>
        private IEnumerable<CheckEdit> Marcas()
        {
            // A new on/off parameter has to be listed here and tagged, and is stored as "1" or
            // "0".
            return new CheckEdit[]
            {
                checkEdit_SELLPOINT_QTDE           ,
                checkEdit_SELLPOINT_FOCO_DESCONTO  ,
                checkEdit_ERP_FL_SRC_PROD_DEFAULT  ,
                checkEdit_ERP_FL_ORCAMENTO_DESLIGADO,
                checkEdit_ERP_FL_LISTA_PRECO_TRAVADA ,
                checkEdit_ERP_FL_EXCLUIR_DESLIGADO
            };
        }

        /// <summary>
        /// Runs the whole setup once, in this order: tags, text and check-box handlers, the load
        /// inside try/finally, then the combo and lookup handlers. Any failure in the load is
        /// passed to Util.Erros.Processar_Erro, and the panel stays with whatever was filled before
        /// the failure.
        /// </summary>
        private void Inicializar_Componentes()
        {
            // Placed before the design-time check, so the panel fills its parent in the designer
            // as well.
            Dock = System.Windows.Forms.DockStyle.Fill;

            // In the designer there is no logon or database, so nothing past this point may run
            // there.
            if (System.ComponentModel.LicenseManager.UsageMode == LicenseUsageMode.Designtime) return;

            // Set before any value is loaded so that filling the check boxes below does not write
            // each one back to the parameter table. The handlers for the combo and the payment
            // lookup are attached only after loading, and they check the flag as well.
            myCarregando = true;

            // Tag holds the parameter name. Carregar and every handler call Tag.ToString(), so
            // each control in Textos and Marcas needs its tag set before Carregar runs.
            textEdit_ERP_FL_PREFIXO_DOC_PV      .Tag = "ERP_FL_PREFIXO_DOC_PV"      ;
            textEdit_ERP_FL_PREFIXO_DOC_ORC     .Tag = "ERP_FL_PREFIXO_DOC_ORC"     ;
            textEdit_ERP_FL_SERIE_DEFAULT       .Tag = "ERP_FL_SERIE_DEFAULT"       ;
            textEdit_ERP_FL_TRANSPORTADORA_PADRAO.Tag = "ERP_FL_TRANSPORTADORA_PADRAO";
            // The maximum discount field is not in Textos, so Carregar reads it and parses it on
            // its own.
            textEdit_SELLPOINT_MAX_DESCONTO     .Tag = "SELLPOINT_MAX_DESCONTO"     ;
            checkEdit_SELLPOINT_QTDE            .Tag = "SELLPOINT_QTDE"             ;
            checkEdit_SELLPOINT_FOCO_DESCONTO   .Tag = "SELLPOINT_FOCO_DESCONTO"    ;
            checkEdit_ERP_FL_SRC_PROD_DEFAULT   .Tag = "ERP_FL_SRC_PROD_DEFAULT"    ;
            checkEdit_ERP_FL_ORCAMENTO_DESLIGADO.Tag = "ERP_FL_ORCAMENTO_DESLIGADO" ;
            checkEdit_ERP_FL_LISTA_PRECO_TRAVADA .Tag = "ERP_FL_LISTA_PRECO_TRAVADA" ;
            checkEdit_ERP_FL_EXCLUIR_DESLIGADO   .Tag = "ERP_FL_EXCLUIR_DESLIGADO"   ;
            comboBoxEdit_SELO_SEBU_MOTY_DEFAULT.Tag = "SELO_SEBU_MOTY_DEFAULT";
            // Only list items can be chosen, so free text never reaches the parameter.
            comboBoxEdit_SELO_SEBU_MOTY_DEFAULT.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // Carregar and this lookup's EditValueChanged handler both read the parameter name
            // from this tag.
            caltarixFiltro_Condicao_Pagto_searchLookUpEdit.Tag = "SELLPOINT_DEFAULT_TALL";

            // Read-only, so a text value changes only through the double-click input.
            foreach (TextEdit oI in Textos())
            {
                oI.ReadOnly = true;
                // The sender is passed, so the same lambda serves every field in Textos.
                oI.DoubleClick += (s, e) => UtilParametros.Alterar_TextEdit(s, false);
            }

            /// Desconto maximo e numero, entao usa o input de numero, com duas casas.
            textEdit_SELLPOINT_MAX_DESCONTO.ReadOnly = true;
            textEdit_SELLPOINT_MAX_DESCONTO.DoubleClick += (s, e) => UtilParametros.Alterar_TextEdit_Numerico(s, false, 2);

            foreach (CheckEdit oI in Marcas())
            {
                oI.CheckedChanged += (s, e) =>
                {
                    if (myCarregando) return;
                    UtilParametros.Alterar_CheckEdit(s);
                };
            }

            // Declared outside the try so the finally block can reach it.
            ConexaoSqlClient oConexao = null;

            try
            {
                // If this constructor throws, oConexao stays null, and the finally block skips the
                // close.
                oConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                caltarixFiltro_Condicao_Pagto_searchLookUpEdit.CALTARIX_Permitir_Opcao_Todos = false;
                // The lookup is filled on the same connection before Carregar sets the stored
                // condition.
                caltarixFiltro_Condicao_Pagto_searchLookUpEdit.CALTARIX_Carregar(oConexao, BriveVan.Componentes.Filtros.CALTARIXFiltro_Condicao_Pagto_searchLookUpEdit.eModo.Apenas_Vendas, false);

                // The text fields, discount, check boxes, combo, movement query and payment
                // condition are all read on this same connection.
                Carregar(oConexao);
            }
            catch (Exception ex)
            {
                // The exception stops the remaining load steps, but the finally block still runs
                // and the handlers below are still attached.
                Util.Erros.Processar_Erro(ex, null);
            }
            finally
            {
                // Closes only an open connection. A failed open leaves it null or closed.
                if (oConexao != null && oConexao.Estado_Conexao == ConnectionState.Open) oConexao.Fechar();
                // Reset in finally so the editors keep saving even when loading failed partway.
                myCarregando = false;
            }

            comboBoxEdit_SELO_SEBU_MOTY_DEFAULT.SelectedIndexChanged += (s, e) =>
            {
                if (myCarregando) return;
                UtilParametros.Alterar_ComboBoxEdit(comboBoxEdit_SELO_SEBU_MOTY_DEFAULT);
            };

            // The handler is on the inner search lookup's EditValueChanged, not on the wrapper
            // component.
            caltarixFiltro_Condicao_Pagto_searchLookUpEdit.CALTARIX_Controle_SearchLookUpEdit.EditValueChanged += (s, e) =>
            {
                if (myCarregando) return;
                // The condition is read when the event fires, so it reflects the row just picked,
                // or null after clearing.
                clsCondicao_Pagamento oCondicao = caltarixFiltro_Condicao_Pagto_searchLookUpEdit.Condicao_Pagamento;
                // Clearing the lookup saves an empty string, which Carregar reads back as no
                // condition.
                UtilParametros.Atualizar_Parametro(null, caltarixFiltro_Condicao_Pagto_searchLookUpEdit.Tag.ToString(), oCondicao == null ? string.Empty : oCondicao.ID, true);
            };
        }

        /// <summary>
        /// Reads every parameter on the given connection and fills the editors. It runs while
        /// myCarregando is true.
        /// </summary>
        private void Carregar(ConexaoSqlClient objConexao)
        {
            // A missing parameter gives an empty string here, and stored values are trimmed before
            // they are shown.
            foreach (TextEdit oI in Textos())
                oI.Text = clsParametro.Pegar(objConexao, oI.Tag.ToString(), string.Empty).Valor.ToString().Trim();

            // The default is "0", so a missing parameter loads as no limit.
            string sMax = clsParametro.Pegar(objConexao, textEdit_SELLPOINT_MAX_DESCONTO.Tag.ToString(), "0").Valor.ToString().Trim();

            // Example: under a culture that uses a comma as the decimal separator, "12,5" parses
            // as 12.5 on the first try. "12.5" fails there, because Float does not allow group
            // separators, and then parses as 12.5 with the invariant culture.
            decimal dMax;
            // Tries the current culture first, then the invariant one. If both fail the limit
            // becomes 0, which the help label says turns the limit off. For example, "abc" loads
            // as 0.
            if (!decimal.TryParse(sMax, NumberStyles.Float, CultureInfo.CurrentCulture, out dMax) && !decimal.TryParse(sMax, NumberStyles.Any, CultureInfo.InvariantCulture, out dMax)) dMax = 0;

            // Set as a decimal through EditValue rather than as text.
            textEdit_SELLPOINT_MAX_DESCONTO.EditValue = dMax;

            foreach (CheckEdit oI in Marcas())
                oI.Checked = clsParametro.Pegar(objConexao, oI.Tag.ToString(), "0").Valor.ToString().Trim() == "1";

            // Trimmed, so it compares cleanly with the RTRIM'd codes from the query.
            string sMoty = clsParametro.Pegar(objConexao, comboBoxEdit_SELO_SEBU_MOTY_DEFAULT.Tag.ToString(), string.Empty).Valor.ToString().Trim();

            // Cleared first so a second load does not duplicate the items.
            comboBoxEdit_SELO_SEBU_MOTY_DEFAULT.Properties.Items.Clear();

            /// Vazio primeiro: eh o mesmo de um parametro que ninguem preencheu.
            comboBoxEdit_SELO_SEBU_MOTY_DEFAULT.CALTARIX_Adicionar_Item(string.Empty, "(nenhum: o do cliente, ou o único da lista)");

            /// So os de balcao e que estao ativos.
            DataTable dtAux = objConexao.Carregar_DataSet("SELECT RTRIM(moty_pkey) AS moty_pkey, RTRIM(moty_desc) AS moty_desc FROM Moviment_Type WHERE ISNULL(moty_stat, 0) = 0 AND ISNULL(moty_balcao, 0) = 1 ORDER BY moty_desc").Tables[0];

            /// O valor que ja esta gravado pode nao estar na lista (movimento inativado, por
            /// exemplo). Mostra o codigo mesmo assim, para ninguem pensar que perdeu.
            bool bEncontrei = sMoty == string.Empty;

            // Rows arrive ordered by description, so the combo lists them alphabetically after the
            // empty item.
            foreach (DataRow oL in dtAux.Rows)
            {
                // The item value is the bare code, which is what gets saved, and the text shown is
                // "code - description".
                comboBoxEdit_SELO_SEBU_MOTY_DEFAULT.CALTARIX_Adicionar_Item(oL["moty_pkey"].ToString(), string.Format("{0} - {1}", oL["moty_pkey"], oL["moty_desc"]));

                // Case-insensitive to match the stored code. RTRIM in the query and Trim on the
                // parameter keep trailing spaces from breaking the match.
                if (string.Equals(oL["moty_pkey"].ToString(), sMoty, StringComparison.OrdinalIgnoreCase)) bEncontrei = true;
            }

            // Without this extra item a stored code that is not an active counter movement would
            // have nothing to select, and the combo would look empty.
            if (!bEncontrei) comboBoxEdit_SELO_SEBU_MOTY_DEFAULT.CALTARIX_Adicionar_Item(sMoty, sMoty + " (não é movimento de balcão ativo, e o balcão não usa)");

            // Runs after every item, including any extra one, has been added, so the stored code
            // has an entry to select.
            comboBoxEdit_SELO_SEBU_MOTY_DEFAULT.CALTARIX_Posicionar_Item(sMoty, -1);

            // An empty default here means no condition when the parameter is missing.
            string sCondicao = clsParametro.Pegar(objConexao, caltarixFiltro_Condicao_Pagto_searchLookUpEdit.Tag.ToString(), string.Empty).Valor.ToString().Trim();
            // An empty value means no condition. Otherwise only the ID is set on the condition
            // object.
            caltarixFiltro_Condicao_Pagto_searchLookUpEdit.Condicao_Pagamento = sCondicao == string.Empty ? null : new clsCondicao_Pagamento(Util.Sessao.Sessao_Atual) { ID = sCondicao };
        }

        #endregion

        #region Dispose, e código gerado do Designer

        /// <summary>
        /// Releases the container's components when disposing, then lets the base control clean up.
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
        /// Lays out four 200-pixel text fields in the top row, the combo and payment lookup side by
        /// side in the next row, the discount field with its help label after them, then six check
        /// boxes and a footer label that takes the remaining height. The Custom size constraints
        /// fix each row's height at 42 or 30 pixels, while a MaxSize width of 0 lets the items
        /// stretch sideways.
        /// </summary>
        private void InitializeComponent() {
            this.layoutControl_Principal = new DevExpress.XtraLayout.LayoutControl();
            this.textEdit_ERP_FL_PREFIXO_DOC_PV = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_ERP_FL_PREFIXO_DOC_ORC = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_ERP_FL_SERIE_DEFAULT = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_ERP_FL_TRANSPORTADORA_PADRAO = new DevExpress.XtraEditors.TextEdit();
            this.comboBoxEdit_SELO_SEBU_MOTY_DEFAULT = new DevExpress.XtraEditors.ComboBoxEdit();
            this.textEdit_SELLPOINT_MAX_DESCONTO = new DevExpress.XtraEditors.TextEdit();
            this.labelControl_Desconto_Maximo = new DevExpress.XtraEditors.LabelControl();
            this.checkEdit_SELLPOINT_QTDE = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_SELLPOINT_FOCO_DESCONTO = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_ERP_FL_SRC_PROD_DEFAULT = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_ERP_FL_ORCAMENTO_DESLIGADO = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_ERP_FL_LISTA_PRECO_TRAVADA = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_ERP_FL_EXCLUIR_DESLIGADO = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl_Rodape = new DevExpress.XtraEditors.LabelControl();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Prefixo_Pedido = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Prefixo_Orcamento = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Serie = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Transportadora = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Tipo_Movimento = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Desconto_Maximo = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Desconto_Maximo_Ajuda = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Quantidade = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Foco_Desconto = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_F3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Orcamento_Desligado = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Lista_Travada = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Excluir_Desligado = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Rodape = new DevExpress.XtraLayout.LayoutControlItem();
            this.caltarixFiltro_Condicao_Pagto_searchLookUpEdit = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Condicao_Pagto_searchLookUpEdit();
            this.layoutControlItem_Condicao = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).BeginInit();
            this.layoutControl_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ERP_FL_PREFIXO_DOC_PV.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ERP_FL_PREFIXO_DOC_ORC.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ERP_FL_SERIE_DEFAULT.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ERP_FL_TRANSPORTADORA_PADRAO.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_SELO_SEBU_MOTY_DEFAULT.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_SELLPOINT_MAX_DESCONTO.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_SELLPOINT_QTDE.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_SELLPOINT_FOCO_DESCONTO.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_ERP_FL_SRC_PROD_DEFAULT.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_ERP_FL_ORCAMENTO_DESLIGADO.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_ERP_FL_LISTA_PRECO_TRAVADA.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_ERP_FL_EXCLUIR_DESLIGADO.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Prefixo_Pedido)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Prefixo_Orcamento)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Serie)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Transportadora)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Tipo_Movimento)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Desconto_Maximo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Desconto_Maximo_Ajuda)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Quantidade)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Foco_Desconto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_F3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Orcamento_Desligado)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Lista_Travada)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Excluir_Desligado)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Rodape)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Condicao)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl_Principal
            // 
            this.layoutControl_Principal.Controls.Add(this.textEdit_ERP_FL_PREFIXO_DOC_PV);
            this.layoutControl_Principal.Controls.Add(this.textEdit_ERP_FL_PREFIXO_DOC_ORC);
            this.layoutControl_Principal.Controls.Add(this.textEdit_ERP_FL_SERIE_DEFAULT);
            this.layoutControl_Principal.Controls.Add(this.textEdit_ERP_FL_TRANSPORTADORA_PADRAO);
            this.layoutControl_Principal.Controls.Add(this.comboBoxEdit_SELO_SEBU_MOTY_DEFAULT);
            this.layoutControl_Principal.Controls.Add(this.caltarixFiltro_Condicao_Pagto_searchLookUpEdit);
            this.layoutControl_Principal.Controls.Add(this.textEdit_SELLPOINT_MAX_DESCONTO);
            this.layoutControl_Principal.Controls.Add(this.labelControl_Desconto_Maximo);
            this.layoutControl_Principal.Controls.Add(this.checkEdit_SELLPOINT_QTDE);
            this.layoutControl_Principal.Controls.Add(this.checkEdit_SELLPOINT_FOCO_DESCONTO);
            this.layoutControl_Principal.Controls.Add(this.checkEdit_ERP_FL_SRC_PROD_DEFAULT);
            this.layoutControl_Principal.Controls.Add(this.checkEdit_ERP_FL_ORCAMENTO_DESLIGADO);
            this.layoutControl_Principal.Controls.Add(this.checkEdit_ERP_FL_LISTA_PRECO_TRAVADA);
            this.layoutControl_Principal.Controls.Add(this.checkEdit_ERP_FL_EXCLUIR_DESLIGADO);
            this.layoutControl_Principal.Controls.Add(this.labelControl_Rodape);
            this.layoutControl_Principal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl_Principal.Location = new System.Drawing.Point(0, 0);
            this.layoutControl_Principal.Name = "layoutControl_Principal";
            this.layoutControl_Principal.Root = this.Root;
            this.layoutControl_Principal.Size = new System.Drawing.Size(800, 486);
            this.layoutControl_Principal.TabIndex = 0;
            this.layoutControl_Principal.Text = "layoutControl_Principal";
            // 
            // textEdit_ERP_FL_PREFIXO_DOC_PV
            // 
            this.textEdit_ERP_FL_PREFIXO_DOC_PV.Location = new System.Drawing.Point(2, 18);
            this.textEdit_ERP_FL_PREFIXO_DOC_PV.Name = "textEdit_ERP_FL_PREFIXO_DOC_PV";
            this.textEdit_ERP_FL_PREFIXO_DOC_PV.Size = new System.Drawing.Size(196, 20);
            this.textEdit_ERP_FL_PREFIXO_DOC_PV.StyleController = this.layoutControl_Principal;
            this.textEdit_ERP_FL_PREFIXO_DOC_PV.TabIndex = 1;
            // 
            // textEdit_ERP_FL_PREFIXO_DOC_ORC
            // 
            this.textEdit_ERP_FL_PREFIXO_DOC_ORC.Location = new System.Drawing.Point(202, 18);
            this.textEdit_ERP_FL_PREFIXO_DOC_ORC.Name = "textEdit_ERP_FL_PREFIXO_DOC_ORC";
            this.textEdit_ERP_FL_PREFIXO_DOC_ORC.Size = new System.Drawing.Size(196, 20);
            this.textEdit_ERP_FL_PREFIXO_DOC_ORC.StyleController = this.layoutControl_Principal;
            this.textEdit_ERP_FL_PREFIXO_DOC_ORC.TabIndex = 2;
            // 
            // textEdit_ERP_FL_SERIE_DEFAULT
            // 
            this.textEdit_ERP_FL_SERIE_DEFAULT.Location = new System.Drawing.Point(402, 18);
            this.textEdit_ERP_FL_SERIE_DEFAULT.Name = "textEdit_ERP_FL_SERIE_DEFAULT";
            this.textEdit_ERP_FL_SERIE_DEFAULT.Size = new System.Drawing.Size(196, 20);
            this.textEdit_ERP_FL_SERIE_DEFAULT.StyleController = this.layoutControl_Principal;
            this.textEdit_ERP_FL_SERIE_DEFAULT.TabIndex = 3;
            // 
            // textEdit_ERP_FL_TRANSPORTADORA_PADRAO
            // 
            this.textEdit_ERP_FL_TRANSPORTADORA_PADRAO.Location = new System.Drawing.Point(602, 18);
            this.textEdit_ERP_FL_TRANSPORTADORA_PADRAO.Name = "textEdit_ERP_FL_TRANSPORTADORA_PADRAO";
            this.textEdit_ERP_FL_TRANSPORTADORA_PADRAO.Size = new System.Drawing.Size(196, 20);
            this.textEdit_ERP_FL_TRANSPORTADORA_PADRAO.StyleController = this.layoutControl_Principal;
            this.textEdit_ERP_FL_TRANSPORTADORA_PADRAO.TabIndex = 4;
            // 
            // comboBoxEdit_SELO_SEBU_MOTY_DEFAULT
            // 
            this.comboBoxEdit_SELO_SEBU_MOTY_DEFAULT.Location = new System.Drawing.Point(2, 60);
            this.comboBoxEdit_SELO_SEBU_MOTY_DEFAULT.Name = "comboBoxEdit_SELO_SEBU_MOTY_DEFAULT";
            this.comboBoxEdit_SELO_SEBU_MOTY_DEFAULT.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_SELO_SEBU_MOTY_DEFAULT.Size = new System.Drawing.Size(396, 20);
            this.comboBoxEdit_SELO_SEBU_MOTY_DEFAULT.StyleController = this.layoutControl_Principal;
            this.comboBoxEdit_SELO_SEBU_MOTY_DEFAULT.TabIndex = 5;
            // 
            // textEdit_SELLPOINT_MAX_DESCONTO
            // 
            this.textEdit_SELLPOINT_MAX_DESCONTO.Location = new System.Drawing.Point(2, 102);
            this.textEdit_SELLPOINT_MAX_DESCONTO.Name = "textEdit_SELLPOINT_MAX_DESCONTO";
            this.textEdit_SELLPOINT_MAX_DESCONTO.Size = new System.Drawing.Size(196, 20);
            this.textEdit_SELLPOINT_MAX_DESCONTO.StyleController = this.layoutControl_Principal;
            this.textEdit_SELLPOINT_MAX_DESCONTO.TabIndex = 7;
            // 
            // labelControl_Desconto_Maximo
            // 
            this.labelControl_Desconto_Maximo.Location = new System.Drawing.Point(202, 86);
            this.labelControl_Desconto_Maximo.Name = "labelControl_Desconto_Maximo";
            this.labelControl_Desconto_Maximo.Size = new System.Drawing.Size(596, 38);
            this.labelControl_Desconto_Maximo.StyleController = this.layoutControl_Principal;
            this.labelControl_Desconto_Maximo.TabIndex = 8;
            this.labelControl_Desconto_Maximo.Text = "Zero desliga o limite. Acima dele, o desconto pede autorização. O valor de uma fil" +
    "ial, quando existe, vale mais que este.";
            // 
            // checkEdit_SELLPOINT_QTDE
            // 
            this.checkEdit_SELLPOINT_QTDE.Location = new System.Drawing.Point(2, 128);
            this.checkEdit_SELLPOINT_QTDE.Name = "checkEdit_SELLPOINT_QTDE";
            this.checkEdit_SELLPOINT_QTDE.Properties.Caption = "O item começa com quantidade 1 (sem marcar, começa com 0)";
            this.checkEdit_SELLPOINT_QTDE.Size = new System.Drawing.Size(796, 20);
            this.checkEdit_SELLPOINT_QTDE.StyleController = this.layoutControl_Principal;
            this.checkEdit_SELLPOINT_QTDE.TabIndex = 9;
            // 
            // checkEdit_SELLPOINT_FOCO_DESCONTO
            // 
            this.checkEdit_SELLPOINT_FOCO_DESCONTO.Location = new System.Drawing.Point(2, 158);
            this.checkEdit_SELLPOINT_FOCO_DESCONTO.Name = "checkEdit_SELLPOINT_FOCO_DESCONTO";
            this.checkEdit_SELLPOINT_FOCO_DESCONTO.Properties.Caption = "Depois da quantidade, o Enter vai para a lista de preço ou para o unitário, e nã" +
    "o para os descontos";
            this.checkEdit_SELLPOINT_FOCO_DESCONTO.Size = new System.Drawing.Size(796, 20);
            this.checkEdit_SELLPOINT_FOCO_DESCONTO.StyleController = this.layoutControl_Principal;
            this.checkEdit_SELLPOINT_FOCO_DESCONTO.TabIndex = 10;
            // 
            // checkEdit_ERP_FL_SRC_PROD_DEFAULT
            // 
            this.checkEdit_ERP_FL_SRC_PROD_DEFAULT.Location = new System.Drawing.Point(2, 188);
            this.checkEdit_ERP_FL_SRC_PROD_DEFAULT.Name = "checkEdit_ERP_FL_SRC_PROD_DEFAULT";
            this.checkEdit_ERP_FL_SRC_PROD_DEFAULT.Properties.Caption = "F3 no produto abre a busca de produtos (sem marcar, abre a Lista de Preço)";
            this.checkEdit_ERP_FL_SRC_PROD_DEFAULT.Size = new System.Drawing.Size(796, 20);
            this.checkEdit_ERP_FL_SRC_PROD_DEFAULT.StyleController = this.layoutControl_Principal;
            this.checkEdit_ERP_FL_SRC_PROD_DEFAULT.TabIndex = 11;
            // 
            // checkEdit_ERP_FL_ORCAMENTO_DESLIGADO
            // 
            this.checkEdit_ERP_FL_ORCAMENTO_DESLIGADO.Location = new System.Drawing.Point(2, 218);
            this.checkEdit_ERP_FL_ORCAMENTO_DESLIGADO.Name = "checkEdit_ERP_FL_ORCAMENTO_DESLIGADO";
            this.checkEdit_ERP_FL_ORCAMENTO_DESLIGADO.Properties.Caption = "Sem orçamento na frente de loja (o orçamento fica na tela de orçamentos de Venda" +
    "s)";
            this.checkEdit_ERP_FL_ORCAMENTO_DESLIGADO.Size = new System.Drawing.Size(796, 20);
            this.checkEdit_ERP_FL_ORCAMENTO_DESLIGADO.StyleController = this.layoutControl_Principal;
            this.checkEdit_ERP_FL_ORCAMENTO_DESLIGADO.TabIndex = 12;
            // 
            // checkEdit_ERP_FL_LISTA_PRECO_TRAVADA
            // 
            this.checkEdit_ERP_FL_LISTA_PRECO_TRAVADA.Location = new System.Drawing.Point(2, 248);
            this.checkEdit_ERP_FL_LISTA_PRECO_TRAVADA.Name = "checkEdit_ERP_FL_LISTA_PRECO_TRAVADA";
            this.checkEdit_ERP_FL_LISTA_PRECO_TRAVADA.Properties.Caption = "Lista de preço travada no item e na Lista de Preço (F4)";
            this.checkEdit_ERP_FL_LISTA_PRECO_TRAVADA.Size = new System.Drawing.Size(796, 20);
            this.checkEdit_ERP_FL_LISTA_PRECO_TRAVADA.StyleController = this.layoutControl_Principal;
            this.checkEdit_ERP_FL_LISTA_PRECO_TRAVADA.TabIndex = 13;
            // 
            // checkEdit_ERP_FL_EXCLUIR_DESLIGADO
            // 
            this.checkEdit_ERP_FL_EXCLUIR_DESLIGADO.Location = new System.Drawing.Point(2, 278);
            this.checkEdit_ERP_FL_EXCLUIR_DESLIGADO.Name = "checkEdit_ERP_FL_EXCLUIR_DESLIGADO";
            this.checkEdit_ERP_FL_EXCLUIR_DESLIGADO.Properties.Caption = "Sem o botão Excluir na Manutenção (F11). O Cancelar continua";
            this.checkEdit_ERP_FL_EXCLUIR_DESLIGADO.Size = new System.Drawing.Size(796, 20);
            this.checkEdit_ERP_FL_EXCLUIR_DESLIGADO.StyleController = this.layoutControl_Principal;
            this.checkEdit_ERP_FL_EXCLUIR_DESLIGADO.TabIndex = 14;
            // 
            // labelControl_Rodape
            // 
            this.labelControl_Rodape.Location = new System.Drawing.Point(2, 308);
            this.labelControl_Rodape.Name = "labelControl_Rodape";
            this.labelControl_Rodape.Size = new System.Drawing.Size(272, 13);
            this.labelControl_Rodape.StyleController = this.layoutControl_Principal;
            this.labelControl_Rodape.TabIndex = 15;
            this.labelControl_Rodape.Text = "Para mudar um campo de texto, dê um duplo clique nele.";
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Prefixo_Pedido,
            this.layoutControlItem_Prefixo_Orcamento,
            this.layoutControlItem_Serie,
            this.layoutControlItem_Transportadora,
            this.layoutControlItem_Tipo_Movimento,
            this.layoutControlItem_Condicao,
            this.layoutControlItem_Desconto_Maximo,
            this.layoutControlItem_Desconto_Maximo_Ajuda,
            this.layoutControlItem_Quantidade,
            this.layoutControlItem_Foco_Desconto,
            this.layoutControlItem_F3,
            this.layoutControlItem_Orcamento_Desligado,
            this.layoutControlItem_Lista_Travada,
            this.layoutControlItem_Excluir_Desligado,
            this.layoutControlItem_Rodape});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(800, 486);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem_Prefixo_Pedido
            // 
            this.layoutControlItem_Prefixo_Pedido.Control = this.textEdit_ERP_FL_PREFIXO_DOC_PV;
            this.layoutControlItem_Prefixo_Pedido.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Prefixo_Pedido.MaxSize = new System.Drawing.Size(0, 42);
            this.layoutControlItem_Prefixo_Pedido.MinSize = new System.Drawing.Size(50, 42);
            this.layoutControlItem_Prefixo_Pedido.Name = "layoutControlItem_Prefixo_Pedido";
            this.layoutControlItem_Prefixo_Pedido.Size = new System.Drawing.Size(200, 42);
            this.layoutControlItem_Prefixo_Pedido.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Prefixo_Pedido.Text = "Prefixo do número do pedido";
            this.layoutControlItem_Prefixo_Pedido.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Prefixo_Pedido.TextSize = new System.Drawing.Size(212, 13);
            // 
            // layoutControlItem_Prefixo_Orcamento
            // 
            this.layoutControlItem_Prefixo_Orcamento.Control = this.textEdit_ERP_FL_PREFIXO_DOC_ORC;
            this.layoutControlItem_Prefixo_Orcamento.Location = new System.Drawing.Point(200, 0);
            this.layoutControlItem_Prefixo_Orcamento.MaxSize = new System.Drawing.Size(0, 42);
            this.layoutControlItem_Prefixo_Orcamento.MinSize = new System.Drawing.Size(50, 42);
            this.layoutControlItem_Prefixo_Orcamento.Name = "layoutControlItem_Prefixo_Orcamento";
            this.layoutControlItem_Prefixo_Orcamento.Size = new System.Drawing.Size(200, 42);
            this.layoutControlItem_Prefixo_Orcamento.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Prefixo_Orcamento.Text = "Prefixo do número do orçamento";
            this.layoutControlItem_Prefixo_Orcamento.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Prefixo_Orcamento.TextSize = new System.Drawing.Size(212, 13);
            // 
            // layoutControlItem_Serie
            // 
            this.layoutControlItem_Serie.Control = this.textEdit_ERP_FL_SERIE_DEFAULT;
            this.layoutControlItem_Serie.Location = new System.Drawing.Point(400, 0);
            this.layoutControlItem_Serie.MaxSize = new System.Drawing.Size(0, 42);
            this.layoutControlItem_Serie.MinSize = new System.Drawing.Size(50, 42);
            this.layoutControlItem_Serie.Name = "layoutControlItem_Serie";
            this.layoutControlItem_Serie.Size = new System.Drawing.Size(200, 42);
            this.layoutControlItem_Serie.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Serie.Text = "Série padrão";
            this.layoutControlItem_Serie.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Serie.TextSize = new System.Drawing.Size(212, 13);
            // 
            // layoutControlItem_Transportadora
            // 
            this.layoutControlItem_Transportadora.Control = this.textEdit_ERP_FL_TRANSPORTADORA_PADRAO;
            this.layoutControlItem_Transportadora.Location = new System.Drawing.Point(600, 0);
            this.layoutControlItem_Transportadora.MaxSize = new System.Drawing.Size(0, 42);
            this.layoutControlItem_Transportadora.MinSize = new System.Drawing.Size(50, 42);
            this.layoutControlItem_Transportadora.Name = "layoutControlItem_Transportadora";
            this.layoutControlItem_Transportadora.Size = new System.Drawing.Size(200, 42);
            this.layoutControlItem_Transportadora.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Transportadora.Text = "Código da transportadora padrão";
            this.layoutControlItem_Transportadora.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Transportadora.TextSize = new System.Drawing.Size(212, 13);
            // 
            // layoutControlItem_Tipo_Movimento
            // 
            this.layoutControlItem_Tipo_Movimento.Control = this.comboBoxEdit_SELO_SEBU_MOTY_DEFAULT;
            this.layoutControlItem_Tipo_Movimento.Location = new System.Drawing.Point(0, 42);
            this.layoutControlItem_Tipo_Movimento.MaxSize = new System.Drawing.Size(0, 42);
            this.layoutControlItem_Tipo_Movimento.MinSize = new System.Drawing.Size(50, 42);
            this.layoutControlItem_Tipo_Movimento.Name = "layoutControlItem_Tipo_Movimento";
            this.layoutControlItem_Tipo_Movimento.Size = new System.Drawing.Size(400, 42);
            this.layoutControlItem_Tipo_Movimento.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Tipo_Movimento.Text = "Tipo de movimento padrão (só os de balcão)";
            this.layoutControlItem_Tipo_Movimento.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Tipo_Movimento.TextSize = new System.Drawing.Size(212, 13);
            // 
            // layoutControlItem_Desconto_Maximo
            // 
            this.layoutControlItem_Desconto_Maximo.Control = this.textEdit_SELLPOINT_MAX_DESCONTO;
            this.layoutControlItem_Desconto_Maximo.Location = new System.Drawing.Point(0, 84);
            this.layoutControlItem_Desconto_Maximo.MaxSize = new System.Drawing.Size(0, 42);
            this.layoutControlItem_Desconto_Maximo.MinSize = new System.Drawing.Size(50, 42);
            this.layoutControlItem_Desconto_Maximo.Name = "layoutControlItem_Desconto_Maximo";
            this.layoutControlItem_Desconto_Maximo.Size = new System.Drawing.Size(200, 42);
            this.layoutControlItem_Desconto_Maximo.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Desconto_Maximo.Text = "Desconto máximo por item (%)";
            this.layoutControlItem_Desconto_Maximo.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Desconto_Maximo.TextSize = new System.Drawing.Size(212, 13);
            // 
            // layoutControlItem_Desconto_Maximo_Ajuda
            // 
            this.layoutControlItem_Desconto_Maximo_Ajuda.Control = this.labelControl_Desconto_Maximo;
            this.layoutControlItem_Desconto_Maximo_Ajuda.Location = new System.Drawing.Point(200, 84);
            this.layoutControlItem_Desconto_Maximo_Ajuda.MaxSize = new System.Drawing.Size(0, 42);
            this.layoutControlItem_Desconto_Maximo_Ajuda.MinSize = new System.Drawing.Size(50, 42);
            this.layoutControlItem_Desconto_Maximo_Ajuda.Name = "layoutControlItem_Desconto_Maximo_Ajuda";
            this.layoutControlItem_Desconto_Maximo_Ajuda.Size = new System.Drawing.Size(600, 42);
            this.layoutControlItem_Desconto_Maximo_Ajuda.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Desconto_Maximo_Ajuda.TextVisible = false;
            // 
            // layoutControlItem_Quantidade
            // 
            this.layoutControlItem_Quantidade.Control = this.checkEdit_SELLPOINT_QTDE;
            this.layoutControlItem_Quantidade.Location = new System.Drawing.Point(0, 126);
            this.layoutControlItem_Quantidade.MaxSize = new System.Drawing.Size(0, 30);
            this.layoutControlItem_Quantidade.MinSize = new System.Drawing.Size(50, 30);
            this.layoutControlItem_Quantidade.Name = "layoutControlItem_Quantidade";
            this.layoutControlItem_Quantidade.Size = new System.Drawing.Size(800, 30);
            this.layoutControlItem_Quantidade.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Quantidade.TextVisible = false;
            // 
            // layoutControlItem_Foco_Desconto
            // 
            this.layoutControlItem_Foco_Desconto.Control = this.checkEdit_SELLPOINT_FOCO_DESCONTO;
            this.layoutControlItem_Foco_Desconto.Location = new System.Drawing.Point(0, 156);
            this.layoutControlItem_Foco_Desconto.MaxSize = new System.Drawing.Size(0, 30);
            this.layoutControlItem_Foco_Desconto.MinSize = new System.Drawing.Size(50, 30);
            this.layoutControlItem_Foco_Desconto.Name = "layoutControlItem_Foco_Desconto";
            this.layoutControlItem_Foco_Desconto.Size = new System.Drawing.Size(800, 30);
            this.layoutControlItem_Foco_Desconto.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Foco_Desconto.TextVisible = false;
            // 
            // layoutControlItem_F3
            // 
            this.layoutControlItem_F3.Control = this.checkEdit_ERP_FL_SRC_PROD_DEFAULT;
            this.layoutControlItem_F3.Location = new System.Drawing.Point(0, 186);
            this.layoutControlItem_F3.MaxSize = new System.Drawing.Size(0, 30);
            this.layoutControlItem_F3.MinSize = new System.Drawing.Size(50, 30);
            this.layoutControlItem_F3.Name = "layoutControlItem_F3";
            this.layoutControlItem_F3.Size = new System.Drawing.Size(800, 30);
            this.layoutControlItem_F3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_F3.TextVisible = false;
            // 
            // layoutControlItem_Orcamento_Desligado
            // 
            this.layoutControlItem_Orcamento_Desligado.Control = this.checkEdit_ERP_FL_ORCAMENTO_DESLIGADO;
            this.layoutControlItem_Orcamento_Desligado.Location = new System.Drawing.Point(0, 216);
            this.layoutControlItem_Orcamento_Desligado.MaxSize = new System.Drawing.Size(0, 30);
            this.layoutControlItem_Orcamento_Desligado.MinSize = new System.Drawing.Size(50, 30);
            this.layoutControlItem_Orcamento_Desligado.Name = "layoutControlItem_Orcamento_Desligado";
            this.layoutControlItem_Orcamento_Desligado.Size = new System.Drawing.Size(800, 30);
            this.layoutControlItem_Orcamento_Desligado.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Orcamento_Desligado.TextVisible = false;
            // 
            // layoutControlItem_Lista_Travada
            // 
            this.layoutControlItem_Lista_Travada.Control = this.checkEdit_ERP_FL_LISTA_PRECO_TRAVADA;
            this.layoutControlItem_Lista_Travada.Location = new System.Drawing.Point(0, 246);
            this.layoutControlItem_Lista_Travada.MaxSize = new System.Drawing.Size(0, 30);
            this.layoutControlItem_Lista_Travada.MinSize = new System.Drawing.Size(50, 30);
            this.layoutControlItem_Lista_Travada.Name = "layoutControlItem_Lista_Travada";
            this.layoutControlItem_Lista_Travada.Size = new System.Drawing.Size(800, 30);
            this.layoutControlItem_Lista_Travada.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Lista_Travada.TextVisible = false;
            // 
            // layoutControlItem_Excluir_Desligado
            // 
            this.layoutControlItem_Excluir_Desligado.Control = this.checkEdit_ERP_FL_EXCLUIR_DESLIGADO;
            this.layoutControlItem_Excluir_Desligado.Location = new System.Drawing.Point(0, 276);
            this.layoutControlItem_Excluir_Desligado.MaxSize = new System.Drawing.Size(0, 30);
            this.layoutControlItem_Excluir_Desligado.MinSize = new System.Drawing.Size(50, 30);
            this.layoutControlItem_Excluir_Desligado.Name = "layoutControlItem_Excluir_Desligado";
            this.layoutControlItem_Excluir_Desligado.Size = new System.Drawing.Size(800, 30);
            this.layoutControlItem_Excluir_Desligado.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Excluir_Desligado.TextVisible = false;
            // 
            // layoutControlItem_Rodape
            // 
            this.layoutControlItem_Rodape.Control = this.labelControl_Rodape;
            this.layoutControlItem_Rodape.Location = new System.Drawing.Point(0, 306);
            this.layoutControlItem_Rodape.Name = "layoutControlItem_Rodape";
            this.layoutControlItem_Rodape.Size = new System.Drawing.Size(800, 180);
            this.layoutControlItem_Rodape.TextVisible = false;
            // 
            // caltarixFiltro_Condicao_Pagto_searchLookUpEdit
            // 
            this.caltarixFiltro_Condicao_Pagto_searchLookUpEdit.Location = new System.Drawing.Point(402, 60);
            this.caltarixFiltro_Condicao_Pagto_searchLookUpEdit.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixFiltro_Condicao_Pagto_searchLookUpEdit.Name = "caltarixFiltro_Condicao_Pagto_searchLookUpEdit";
            this.caltarixFiltro_Condicao_Pagto_searchLookUpEdit.Size = new System.Drawing.Size(396, 20);
            this.caltarixFiltro_Condicao_Pagto_searchLookUpEdit.TabIndex = 6;
            // 
            // layoutControlItem_Condicao
            // 
            this.layoutControlItem_Condicao.Control = this.caltarixFiltro_Condicao_Pagto_searchLookUpEdit;
            this.layoutControlItem_Condicao.Location = new System.Drawing.Point(400, 42);
            this.layoutControlItem_Condicao.MaxSize = new System.Drawing.Size(0, 42);
            this.layoutControlItem_Condicao.MinSize = new System.Drawing.Size(50, 42);
            this.layoutControlItem_Condicao.Name = "layoutControlItem_Condicao";
            this.layoutControlItem_Condicao.Size = new System.Drawing.Size(400, 42);
            this.layoutControlItem_Condicao.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Condicao.Text = "Condição de pagamento padrão";
            this.layoutControlItem_Condicao.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Condicao.TextSize = new System.Drawing.Size(212, 13);
            // 
            // uscVendas_Frente_Loja
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl_Principal);
            this.Name = "uscVendas_Frente_Loja";
            this.Size = new System.Drawing.Size(800, 486);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).EndInit();
            this.layoutControl_Principal.ResumeLayout(false);
            this.layoutControl_Principal.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ERP_FL_PREFIXO_DOC_PV.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ERP_FL_PREFIXO_DOC_ORC.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ERP_FL_SERIE_DEFAULT.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ERP_FL_TRANSPORTADORA_PADRAO.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_SELO_SEBU_MOTY_DEFAULT.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_SELLPOINT_MAX_DESCONTO.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_SELLPOINT_QTDE.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_SELLPOINT_FOCO_DESCONTO.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_ERP_FL_SRC_PROD_DEFAULT.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_ERP_FL_ORCAMENTO_DESLIGADO.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_ERP_FL_LISTA_PRECO_TRAVADA.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_ERP_FL_EXCLUIR_DESLIGADO.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Prefixo_Pedido)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Prefixo_Orcamento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Serie)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Transportadora)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Tipo_Movimento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Desconto_Maximo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Desconto_Maximo_Ajuda)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Quantidade)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Foco_Desconto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_F3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Orcamento_Desligado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Lista_Travada)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Excluir_Desligado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Rodape)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Condicao)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraLayout.LayoutControl layoutControl_Principal;
        private DevExpress.XtraEditors.TextEdit textEdit_ERP_FL_PREFIXO_DOC_PV;
        private DevExpress.XtraEditors.TextEdit textEdit_ERP_FL_PREFIXO_DOC_ORC;
        private DevExpress.XtraEditors.TextEdit textEdit_ERP_FL_SERIE_DEFAULT;
        private DevExpress.XtraEditors.TextEdit textEdit_ERP_FL_TRANSPORTADORA_PADRAO;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_SELO_SEBU_MOTY_DEFAULT;
        /// <summary>
        /// A project lookup component. Loading sets its Condicao_Pagamento, and saving reads it
        /// together with its Tag.
        /// </summary>
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Condicao_Pagto_searchLookUpEdit caltarixFiltro_Condicao_Pagto_searchLookUpEdit;
        /// <summary>
        /// The discount editor is made read-only and edited through the numeric double-click input.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit textEdit_SELLPOINT_MAX_DESCONTO;
        private DevExpress.XtraEditors.LabelControl labelControl_Desconto_Maximo;
        private DevExpress.XtraEditors.CheckEdit checkEdit_SELLPOINT_QTDE;
        private DevExpress.XtraEditors.CheckEdit checkEdit_SELLPOINT_FOCO_DESCONTO;
        private DevExpress.XtraEditors.CheckEdit checkEdit_ERP_FL_SRC_PROD_DEFAULT;
        private DevExpress.XtraEditors.CheckEdit checkEdit_ERP_FL_ORCAMENTO_DESLIGADO;
        private DevExpress.XtraEditors.CheckEdit checkEdit_ERP_FL_LISTA_PRECO_TRAVADA;
        private DevExpress.XtraEditors.CheckEdit checkEdit_ERP_FL_EXCLUIR_DESLIGADO;
        private DevExpress.XtraEditors.LabelControl labelControl_Rodape;
        /// <summary>
        /// The border-less root group that holds every layout item, with zero padding.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Prefixo_Pedido;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Prefixo_Orcamento;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Serie;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Transportadora;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Tipo_Movimento;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Condicao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Desconto_Maximo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Desconto_Maximo_Ajuda;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Quantidade;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Foco_Desconto;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_F3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Orcamento_Desligado;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Lista_Travada;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Excluir_Desligado;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Rodape;
    }
}
