/*
 * Edits one item's import declaration and its additions in memory. The form never saves to the
 * database itself. Carregar fills the UF and transport-route lists, runs one stored procedure and
 * reads its three result sets by position into the header fields, the additions table and the
 * route list. Carregar_Memoria calls Carregar with no key in edit mode and then overwrites the
 * controls from a DI the caller already holds. Dados and Conferir read the controls back into a
 * new DI. The Forma combo's change handler, Ajustar_Adquirente, together with myConsulta decides
 * whether the acquirer fields are kept, cleared or locked, so the order in which fields are filled
 * matters.
 */
using System;
using System.Data;
using System.Windows.Forms;
using CALTARIX;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using BriveVan.Componentes.Extensoes;
using static BriveVan.Negocios.DFe.Nota_Fiscal_Propria.Nota_Fiscal_Propria_Item_Comercio_Exterior;

namespace BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria
{
    /// <summary>
    /// Editor for the import declaration (DI) of one item of an own-issued invoice. Call Carregar
    /// or Carregar_Memoria before reading Dados, because the additions table and the combo lists
    /// are only filled there.
    /// </summary>
    public class uscNota_Fiscal_Propria_Item_DI : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Key handed to Carregar and copied unchanged into Dados.Pkey. Carregar_Memoria always
        /// passes null, so a DI loaded from memory comes back with no key even if the source DI had
        /// one.
        /// </summary>
        private System.Nullable<Guid> myPkey;
        /// <summary>
        /// View-mode flag. It stays false until Carregar sets it. Ajustar_Adquirente reads it to
        /// keep or clear the acquirer fields, and Conferir reads it to skip validation.
        /// </summary>
        private bool myConsulta;
        /// <summary>
        /// Table from result set 1, bound as the grid's DataSource. Adding or removing rows here is
        /// what the grid shows, and its GridCol_* column names match the grid columns' FieldName.
        /// </summary>
        private DataTable myAdicoes;

        /// <summary>
        /// Builds a new DI from the current control values on each read, with text fields trimmed.
        /// </summary>
        public DI Dados
        {
            get
            {
                DI DI = new DI
                {
                    Pkey = myPkey,
                    Numero = textEdit_Numero.Text.Trim(),
                    Data_Registro = dateEdit_Registro.EditValue as DateTime?,
                    Exportador = textEdit_Exportador.Text.Trim(),
                    Data_Desembaraco = dateEdit_Desembaraco.EditValue as DateTime?,
                    UF_Desembaraco = UtilNota_Fiscal_Propria.Chave_Lista(comboBoxEdit_UF),
                    Local_Desembaraco = textEdit_Local.Text.Trim(),
                    AFRMM = UtilNota_Fiscal_Propria.Valor_Campo(textEdit_AFRMM),
                    Adquirente_CNPJ = textEdit_Adquirente_CNPJ.Text.Trim(),
                    Adquirente_UF = UtilNota_Fiscal_Propria.Chave_Lista(comboBoxEdit_Adquirente_UF)
                };

                // Shared by both TryParse calls. A failed parse leaves 0 in it, but the property
                // is not assigned in that case.
                int iAux = 0;

                // Via_Transporte and Forma_Importacao stay unset only when the key does not parse
                // as an integer. The placeholder key "-1" parses, so it comes through as -1.
                if (int.TryParse(UtilNota_Fiscal_Propria.Chave_Lista(comboBoxEdit_Via_Transporte), out iAux))
                    DI.Via_Transporte = iAux;
                if (int.TryParse(UtilNota_Fiscal_Propria.Chave_Lista(comboBoxEdit_Forma), out iAux))
                    DI.Forma_Importacao = iAux;

                // myAdicoes is null until Carregar has run. Dados read before that carries no
                // additions.
                if (myAdicoes != null)
                {
                    // Rows are read in table order, which is load order followed by insertion
                    // order, not sorted by Numero. Convert.ToInt32 and Convert.ToDecimal need
                    // non-null number and discount values in every row.
                    foreach (DataRow oLinha in myAdicoes.Rows)
                    {
                        // Nothing here or in Adicionar_Adicao rejects two additions with the same
                        // Numero, so duplicates reach the DI as entered.
                        DI.Adicoes.Add(new Adicao
                        {
                            Numero = Convert.ToInt32(oLinha["GridCol_Numero"]),
                            Fabricante = oLinha["GridCol_Fabricante"].ToString(),
                            Desconto = Convert.ToDecimal(oLinha["GridCol_Desconto"]),
                            Drawback = oLinha["GridCol_Drawback"].ToString()
                        });
                    }
                }

                return DI;
            }
        }

        public uscNota_Fiscal_Propria_Item_DI()
        {
            // Must run before Inicializar_Componentes, which configures the editors and grid
            // created here.
            InitializeComponent();
            Inicializar_Componentes();
        }

        private void Inicializar_Componentes()
        {
            // The grid is made read-only, so rows change only through the entry fields and the add
            // and remove buttons.
            BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Ajustar_UI(gridView_Adicoes, new BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos()
            {
                Editavel = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False
            });

            textEdit_Numero.Properties.MaxLength = 15;
            textEdit_Exportador.Properties.MaxLength = 60;
            textEdit_Local.Properties.MaxLength = 60;
            // 18 characters fit a CNPJ typed with its separators: 14 digits plus 4 punctuation
            // marks.
            textEdit_Adquirente_CNPJ.Properties.MaxLength = 18;
            textEdit_Adicao_Fabricante.Properties.MaxLength = 60;
            textEdit_Adicao_Drawback.Properties.MaxLength = 11;

            // AFRMM and discount get a two-decimal mask. The addition number gets a mask with no
            // decimals, which pairs with the whole-number check in Adicionar_Adicao.
            BriveVan.Componentes.Extensoes.ExtTextEdit.CALTARIX_Ajustar_Campo_Numerico(textEdit_AFRMM, true, "#,###,###,##0.00");
            BriveVan.Componentes.Extensoes.ExtTextEdit.CALTARIX_Ajustar_Campo_Numerico(textEdit_Adicao_Desconto, true, "#,###,###,##0.00");
            BriveVan.Componentes.Extensoes.ExtTextEdit.CALTARIX_Ajustar_Campo_Numerico(textEdit_Adicao_Numero, true, "##0");

            foreach (DevExpress.XtraEditors.ComboBoxEdit o in new DevExpress.XtraEditors.ComboBoxEdit[] { comboBoxEdit_Via_Transporte, comboBoxEdit_Forma })
            {
                // Text typing is disabled so the selection is always one of the listed items and
                // maps to a known key.
                o.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            }

            // These string keys are what Ajustar_Adquirente compares and what Dados parses into
            // Forma_Importacao. For example, choosing the "2" item yields Forma_Importacao = 2 and
            // unlocks the acquirer fields.
            BriveVan.Componentes.Extensoes.ExtComboBoxEdit.CALTARIX_Adicionar_Item(comboBoxEdit_Forma, "-1", "<NÃO SELECIONADO>");
            BriveVan.Componentes.Extensoes.ExtComboBoxEdit.CALTARIX_Adicionar_Item(comboBoxEdit_Forma, "1", "1 - Importação por conta própria");
            BriveVan.Componentes.Extensoes.ExtComboBoxEdit.CALTARIX_Adicionar_Item(comboBoxEdit_Forma, "2", "2 - Importação por conta e ordem");
            BriveVan.Componentes.Extensoes.ExtComboBoxEdit.CALTARIX_Adicionar_Item(comboBoxEdit_Forma, "3", "3 - Importação por encomenda");

            // The index is set before the handler is attached, so Ajustar_Adquirente does not run
            // during construction, while the acquirer UF list is still empty and myConsulta is
            // unset.
            comboBoxEdit_Forma.SelectedIndex = 0;
            comboBoxEdit_Forma.SelectedIndexChanged += (s, e) => Ajustar_Adquirente();
            // Handlers are attached once, in the constructor, so calling Carregar again does not
            // attach them a second time.
            simpleButton_Adicao_Adicionar.Click += (s, e) => Adicionar_Adicao();
            simpleButton_Adicao_Remover.Click += (s, e) => Remover_Adicao();
        }

        public void Carregar(System.Nullable<Guid> gPkey, bool bConsulta)
        {
            // myConsulta must be set before anything below moves comboBoxEdit_Forma. The change
            // handler reads it to decide whether to clear and lock the acquirer fields.
            myPkey = gPkey;
            myConsulta = bConsulta;

            DataSet dts;

            // One connection serves both UF list loads and the procedure call.
            ConexaoSqlClient oCon = new ConexaoSqlClient(Util.Logon.String_Conexao);

            try
            {
                // Ajustar_Adquirente clears the acquirer UF by selecting index 0, so it relies on
                // the first item of that list meaning "not selected".
                BriveVan.Componentes.Extensoes.ExtComboBoxEdit.CALTARIX_Carregar_UF(comboBoxEdit_UF, oCon, true, "<NÃO SELECIONADO>");
                BriveVan.Componentes.Extensoes.ExtComboBoxEdit.CALTARIX_Carregar_UF(comboBoxEdit_Adquirente_UF, oCon, true, "<NÃO SELECIONADO>");

                Stored_Procedure oSP = new Stored_Procedure("sp_uscNota_Fiscal_Propria_Item_DI_Carregar");
                // A null key is sent as DBNull. The header result set is then expected to be
                // empty, and the form starts blank.
                oSP.Adicionar_Parametro("@ftdi_pkey", System.Data.SqlDbType.UniqueIdentifier, gPkey.HasValue ? (object)gPkey.Value : DBNull.Value, false);
                oCon.Carregar_Stored_Procedure(oSP, ConexaoSqlClient.eTipo_Retorno_SP.Retorno_DataSet);
                // Reached only when the calls above succeed. On an exception, the finally block
                // runs and the exception leaves Carregar before any control is touched.
                dts = oSP.Retorno_DataSet;
            }
            finally
            {
                // Closes only when the connection reached the Open state, so a failure before
                // opening does not raise a second error here.
                if (oCon.Estado_Conexao == ConnectionState.Open)
                    oCon.Fechar();
            }

            // The placeholder is added first, so index 0 selected below means "not selected".
            BriveVan.Componentes.Extensoes.ExtComboBoxEdit.CALTARIX_Adicionar_Item(comboBoxEdit_Via_Transporte, "-1", "<NÃO SELECIONADO>");

            // The procedure's result sets are read by position: 0 is the DI header (zero or one
            // row), 1 is the additions, 2 is the transport route list with Chave/Texto columns.
            foreach (DataRow o in dts.Tables[2].Rows)
            {
                BriveVan.Componentes.Extensoes.ExtComboBoxEdit.CALTARIX_Adicionar_Item(comboBoxEdit_Via_Transporte, o["Chave"].ToString(), o["Texto"].ToString());
            }

            // Starts on the placeholder. When a header row exists, it is repositioned below to the
            // stored route.
            comboBoxEdit_Via_Transporte.SelectedIndex = 0;

            // The previous table, and any rows added by hand, are dropped and replaced by the
            // freshly loaded one.
            myAdicoes = dts.Tables[1];

            // Clears the ReadOnly flag on the loaded columns so Adicionar_Adicao and
            // Carregar_Memoria can write values into new rows.
            foreach (DataColumn o in myAdicoes.Columns)
            {
                o.ReadOnly = false;
            }

            gridControl_Adicoes.DataSource = myAdicoes;

            if (dts.Tables[0].Rows.Count > 0)
            {
                DataRow o = dts.Tables[0].Rows[0];

                textEdit_Numero.Text = o["Numero"].ToString();
                // A DBNull date becomes a null editor value, which Dados later reads back as a
                // null DateTime?.
                dateEdit_Registro.EditValue = o["Data_Registro"] != DBNull.Value ? Convert.ToDateTime(o["Data_Registro"]) : (DateTime?)null;
                textEdit_Exportador.Text = o["Exportador"].ToString();
                dateEdit_Desembaraco.EditValue = o["Data_Desembaraco"] != DBNull.Value ? Convert.ToDateTime(o["Data_Desembaraco"]) : (DateTime?)null;
                UtilNota_Fiscal_Propria.Posicionar_Ou_Incluir(comboBoxEdit_UF, o["UF"].ToString(), o["UF"].ToString());
                textEdit_Local.Text = o["Local"].ToString();
                BriveVan.Componentes.Extensoes.ExtComboBoxEdit.CALTARIX_Posicionar_Item(comboBoxEdit_Via_Transporte, o["Via_Transporte"].ToString());
                // Convert.ToDecimal needs a non-null AFRMM in the header row.
                textEdit_AFRMM.EditValue = Convert.ToDecimal(o["AFRMM"]);
                // Moving Forma raises SelectedIndexChanged, which runs Ajustar_Adquirente and may
                // clear the acquirer fields. The acquirer CNPJ and UF must therefore be set after
                // this line, or the loaded values are wiped.
                BriveVan.Componentes.Extensoes.ExtComboBoxEdit.CALTARIX_Posicionar_Item(comboBoxEdit_Forma, o["Forma_Importacao"].ToString());
                textEdit_Adquirente_CNPJ.Text = o["Adquirente_CNPJ"].ToString();
                UtilNota_Fiscal_Propria.Posicionar_Ou_Incluir(comboBoxEdit_Adquirente_UF, o["Adquirente_UF"].ToString(), o["Adquirente_UF"].ToString());
            }
            else
            {
                // A new declaration starts with a freight fee of 0 rather than an empty field.
                textEdit_Numero.Text = string.Empty;
                dateEdit_Registro.EditValue = null;
                textEdit_Exportador.Text = string.Empty;
                dateEdit_Desembaraco.EditValue = null;
                textEdit_Local.Text = string.Empty;
                // Going back to the placeholder can raise the Forma change handler. In edit mode
                // that clears the acquirer CNPJ and UF left from a previous load.
                comboBoxEdit_Forma.SelectedIndex = 0;
                textEdit_AFRMM.EditValue = 0M;
            }

            // The entry fields get their defaults, number 1 and discount 0, in both branches.
            // Fabricante and Drawback are not reset here.
            textEdit_Adicao_Numero.EditValue = 1M;
            textEdit_Adicao_Desconto.EditValue = 0M;

            // The acquirer fields are left out here because Ajustar_Adquirente, called last, locks
            // them according to both view mode and Forma.
            UtilNota_Fiscal_Propria.Travar(bConsulta, textEdit_Numero, dateEdit_Registro, textEdit_Exportador, dateEdit_Desembaraco, comboBoxEdit_UF, textEdit_Local, comboBoxEdit_Via_Transporte, textEdit_AFRMM, comboBoxEdit_Forma, textEdit_Adicao_Numero, textEdit_Adicao_Fabricante, textEdit_Adicao_Desconto, textEdit_Adicao_Drawback);
            // With the buttons disabled in view mode, Adicionar_Adicao and Remover_Adicao cannot
            // run while myConsulta is true.
            simpleButton_Adicao_Adicionar.Enabled = !bConsulta;
            simpleButton_Adicao_Remover.Enabled = !bConsulta;

            // Runs last so the lock reflects the final Forma and view mode. It also covers the
            // case where Forma was positioned on the index it already had, which raises no change
            // event.
            Ajustar_Adquirente();
        }

        /// <summary>
        /// Always goes through the database via Carregar to reload the lists, and always leaves the
        /// form in edit mode.
        /// </summary>
        public void Carregar_Memoria(DI objDI)
        {
            // Resets the form in edit mode and reloads the lists. A null objDI leaves the blank
            // form.
            Carregar(null, false);

            if (objDI == null) return;

            // Null strings become empty text, so Dados later returns "" rather than null for them.
            textEdit_Numero.Text = objDI.Numero ?? string.Empty;
            dateEdit_Registro.EditValue = objDI.Data_Registro;
            textEdit_Exportador.Text = objDI.Exportador ?? string.Empty;
            dateEdit_Desembaraco.EditValue = objDI.Data_Desembaraco;
            
            if (!string.IsNullOrWhiteSpace(objDI.UF_Desembaraco))
            {
                UtilNota_Fiscal_Propria.Posicionar_Ou_Incluir(comboBoxEdit_UF, objDI.UF_Desembaraco.Trim(), objDI.UF_Desembaraco.Trim());
            }

            textEdit_Local.Text = objDI.Local_Desembaraco ?? string.Empty;

            // Without a value, Via_Transporte stays on the placeholder chosen by Carregar.
            if (objDI.Via_Transporte.HasValue)
            {
                BriveVan.Componentes.Extensoes.ExtComboBoxEdit.CALTARIX_Posicionar_Item(comboBoxEdit_Via_Transporte, objDI.Via_Transporte.Value.ToString());
            }

            textEdit_AFRMM.EditValue = objDI.AFRMM;

            if (objDI.Forma_Importacao.HasValue)
            {
                // Positioned before the acquirer fields for the same reason as in Carregar: the
                // Forma change handler may clear them.
                BriveVan.Componentes.Extensoes.ExtComboBoxEdit.CALTARIX_Posicionar_Item(comboBoxEdit_Forma, objDI.Forma_Importacao.Value.ToString());
            }

            // The CNPJ and UF are only kept when Forma is "2" or "3". Otherwise the
            // Ajustar_Adquirente call at the end clears them again. For example, a DI with
            // Forma_Importacao = 1 and an acquirer CNPJ comes back from Dados with an empty CNPJ.
            textEdit_Adquirente_CNPJ.Text = objDI.Adquirente_CNPJ ?? string.Empty;

            if (!string.IsNullOrWhiteSpace(objDI.Adquirente_UF))
            {
                UtilNota_Fiscal_Propria.Posicionar_Ou_Incluir(comboBoxEdit_Adquirente_UF, objDI.Adquirente_UF.Trim(), objDI.Adquirente_UF.Trim());
            }

            // Replaces the rows loaded by Carregar; myAdicoes is never null at this point.
            myAdicoes.Rows.Clear();

            foreach (Adicao objAdicao in objDI.Adicoes)
            {
                // Each addition becomes a new row. A null Fabricante or Drawback is stored as
                // empty text so the row matches the ones Adicionar_Adicao creates.
                DataRow objNovaLinha = myAdicoes.NewRow();
                objNovaLinha["GridCol_Numero"] = objAdicao.Numero;
                objNovaLinha["GridCol_Fabricante"] = objAdicao.Fabricante ?? string.Empty;
                objNovaLinha["GridCol_Desconto"] = objAdicao.Desconto;
                objNovaLinha["GridCol_Drawback"] = objAdicao.Drawback ?? string.Empty;
                myAdicoes.Rows.Add(objNovaLinha);
            }

            // The next suggested number is count + 1 (three additions give 4), whatever numbers
            // those additions carry.
            textEdit_Adicao_Numero.EditValue = (decimal)(objDI.Adicoes.Count + 1);
            Ajustar_Adquirente();
        }

        private void Ajustar_Adquirente()
        {
            // Reads the selected item's key, not its caption.
            string sForma = UtilNota_Fiscal_Propria.Chave_Lista(comboBoxEdit_Forma);
            // Only keys "2" and "3" take an acquirer. Any other selection, including the
            // placeholder, clears and locks those fields.
            bool bEncomenda = sForma == "2" || sForma == "3";

            // In view mode the stored values are kept on screen instead of being cleared.
            if (!bEncomenda && !myConsulta)
            {
                textEdit_Adquirente_CNPJ.Text = string.Empty;
                comboBoxEdit_Adquirente_UF.SelectedIndex = 0;
            }

            // The acquirer fields are locked when in view mode or when Forma is not "2" or "3".
            // Traces: Forma "3" in edit mode keeps the values and unlocks the fields. Forma "1" in
            // edit mode clears and locks them. In view mode the fields are locked whatever Forma
            // holds, and the values stay.
            UtilNota_Fiscal_Propria.Travar(myConsulta || !bEncomenda, textEdit_Adquirente_CNPJ, comboBoxEdit_Adquirente_UF);
        }

        /// <summary>
        /// Validates only Fabricante and Numero, in that order, showing one warning and stopping at
        /// the first failure. Desconto and Drawback are stored as entered.
        /// </summary>
        private void Adicionar_Adicao()
        {
            string sFabricante = textEdit_Adicao_Fabricante.Text.Trim();
            decimal dNumero = UtilNota_Fiscal_Propria.Valor_Campo(textEdit_Adicao_Numero);

            if (sFabricante == string.Empty)
            {
                Util.Mensagem.Exibir_Aviso("O campo Código do Fabricante é obrigatório.");
                return;
            }
            // Accepts whole numbers from 0 to 999. For example, 12.5 and 1000 are rejected, and 0
            // is accepted.
            if (dNumero < 0 || dNumero > 999 || dNumero != Math.Truncate(dNumero))
            {
                Util.Mensagem.Exibir_Aviso("O campo Número da Adição deve ser um número inteiro entre 0 (inexistente) e 999.");
                return;
            }

            DataRow objNovaLinha = myAdicoes.NewRow();
            // The cast cannot lose anything here, because the check above has already limited
            // dNumero to whole values 0 to 999.
            objNovaLinha["GridCol_Numero"] = (int)dNumero;
            objNovaLinha["GridCol_Fabricante"] = sFabricante;
            objNovaLinha["GridCol_Desconto"] = UtilNota_Fiscal_Propria.Valor_Campo(textEdit_Adicao_Desconto);
            objNovaLinha["GridCol_Drawback"] = textEdit_Adicao_Drawback.Text.Trim();
            myAdicoes.Rows.Add(objNovaLinha);

            // Suggests the next number (7 becomes 8). After 999 it suggests 1000, which the check
            // above rejects.
            textEdit_Adicao_Numero.EditValue = dNumero + 1M;
            // The Fabricante, Desconto and Drawback entry fields are reset and focus returns to
            // Fabricante, so the next addition can be typed at once.
            textEdit_Adicao_Fabricante.Text = string.Empty;
            textEdit_Adicao_Desconto.EditValue = 0M;
            textEdit_Adicao_Drawback.Text = string.Empty;
            textEdit_Adicao_Fabricante.Focus();
        }

        private void Remover_Adicao()
        {
            // Null when the grid is empty or no row has focus, in which case nothing is removed.
            DataRow oLinha = gridView_Adicoes.GetFocusedDataRow();

            if (oLinha != null)
            {
                // DataRowCollection.Remove detaches the row instead of marking it Deleted, so the
                // loop in Dados never meets a deleted row, whose values would throw when read.
                myAdicoes.Rows.Remove(oLinha);
            }
        }

        /// <summary>
        /// Returns an empty string when the entries pass and the error message otherwise. It never
        /// throws for a failed check.
        /// </summary>
        public string Conferir()
        {
            // View mode skips validation because nothing can be changed.
            if (myConsulta) return string.Empty;

            // Validation runs on a DI freshly built by Dados. Conferir_DI reports a problem as a
            // returned Exception rather than throwing it, and only its message is passed on to the
            // caller.
            Exception erroConf = Negocios.DFe.Nota_Fiscal_Propria.Nota_Fiscal_Propria_Item_Comercio_Exterior.Conferir_DI(Dados);
            if (erroConf != null)
                return erroConf.Message;
            return string.Empty;
        }

        /// <summary>
        /// Designer-managed container released in Dispose. The editor and layout fields below are
        /// created in InitializeComponent.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.TextEdit textEdit_Numero;
        private DevExpress.XtraEditors.DateEdit dateEdit_Registro;
        private DevExpress.XtraEditors.TextEdit textEdit_Exportador;
        private DevExpress.XtraEditors.DateEdit dateEdit_Desembaraco;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_UF;
        private DevExpress.XtraEditors.TextEdit textEdit_Local;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Via_Transporte;
        private DevExpress.XtraEditors.TextEdit textEdit_AFRMM;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Forma;
        private DevExpress.XtraEditors.TextEdit textEdit_Adquirente_CNPJ;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Adquirente_UF;
        private DevExpress.XtraEditors.TextEdit textEdit_Adicao_Numero;
        private DevExpress.XtraEditors.TextEdit textEdit_Adicao_Fabricante;
        private DevExpress.XtraEditors.TextEdit textEdit_Adicao_Desconto;
        private DevExpress.XtraEditors.TextEdit textEdit_Adicao_Drawback;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Adicao_Adicionar;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Adicao_Remover;
        private DevExpress.XtraGrid.GridControl gridControl_Adicoes;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Adicoes;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Adicao_Numero;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Adicao_Fabricante;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Adicao_Desconto;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Adicao_Drawback;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Numero;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Registro;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Exportador;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Desembaraco;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_UF;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Local;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Via_Transporte;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_AFRMM;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_AFRMM;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Forma;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Adquirente_CNPJ;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Adquirente_UF;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Adicoes;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Adicao_Numero;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Adicao_Fabricante;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Adicao_Desconto;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Adicao_Drawback;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Adicao_Adicionar;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Adicao_Remover;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Adicao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Adicoes;

        protected override void Dispose(bool disposing)
        {
            // Releases the designer container only on explicit disposal. The base call then
            // disposes the child controls, including the grid bound to myAdicoes.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and lays out the controls and grid columns. Inicializar_Componentes runs after
        /// it, so its MaxLength, mask and combo settings take precedence over anything set here.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscNota_Fiscal_Propria_Item_DI));
            layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            textEdit_Numero = new DevExpress.XtraEditors.TextEdit();
            dateEdit_Registro = new DevExpress.XtraEditors.DateEdit();
            textEdit_Exportador = new DevExpress.XtraEditors.TextEdit();
            dateEdit_Desembaraco = new DevExpress.XtraEditors.DateEdit();
            comboBoxEdit_UF = new DevExpress.XtraEditors.ComboBoxEdit();
            textEdit_Local = new DevExpress.XtraEditors.TextEdit();
            comboBoxEdit_Via_Transporte = new DevExpress.XtraEditors.ComboBoxEdit();
            textEdit_AFRMM = new DevExpress.XtraEditors.TextEdit();
            comboBoxEdit_Forma = new DevExpress.XtraEditors.ComboBoxEdit();
            textEdit_Adquirente_CNPJ = new DevExpress.XtraEditors.TextEdit();
            comboBoxEdit_Adquirente_UF = new DevExpress.XtraEditors.ComboBoxEdit();
            textEdit_Adicao_Numero = new DevExpress.XtraEditors.TextEdit();
            textEdit_Adicao_Fabricante = new DevExpress.XtraEditors.TextEdit();
            textEdit_Adicao_Desconto = new DevExpress.XtraEditors.TextEdit();
            textEdit_Adicao_Drawback = new DevExpress.XtraEditors.TextEdit();
            simpleButton_Adicao_Adicionar = new DevExpress.XtraEditors.SimpleButton();
            simpleButton_Adicao_Remover = new DevExpress.XtraEditors.SimpleButton();
            gridControl_Adicoes = new DevExpress.XtraGrid.GridControl();
            gridView_Adicoes = new DevExpress.XtraGrid.Views.Grid.GridView();
            gridColumn_Adicao_Numero = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Adicao_Fabricante = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Adicao_Desconto = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Adicao_Drawback = new DevExpress.XtraGrid.Columns.GridColumn();
            Root = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem_Numero = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Registro = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Exportador = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Desembaraco = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_UF = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Local = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Via_Transporte = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_AFRMM = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem_AFRMM = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlItem_Forma = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Adquirente_CNPJ = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Adquirente_UF = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlGroup_Adicoes = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem_Adicao_Numero = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Adicao_Fabricante = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Adicao_Desconto = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Adicao_Drawback = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Adicao_Adicionar = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Adicao_Remover = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem_Adicao = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlItem_Adicoes = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)layoutControl1).BeginInit();
            layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)textEdit_Numero.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dateEdit_Registro.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dateEdit_Registro.Properties.CalendarTimeProperties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Exportador.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dateEdit_Desembaraco.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dateEdit_Desembaraco.Properties.CalendarTimeProperties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit_UF.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Local.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit_Via_Transporte.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_AFRMM.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit_Forma.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Adquirente_CNPJ.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit_Adquirente_UF.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Adicao_Numero.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Adicao_Fabricante.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Adicao_Desconto.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Adicao_Drawback.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridControl_Adicoes).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridView_Adicoes).BeginInit();
            ((System.ComponentModel.ISupportInitialize)Root).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Numero).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Registro).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Exportador).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Desembaraco).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_UF).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Local).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Via_Transporte).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_AFRMM).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem_AFRMM).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Forma).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Adquirente_CNPJ).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Adquirente_UF).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup_Adicoes).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Adicao_Numero).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Adicao_Fabricante).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Adicao_Desconto).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Adicao_Drawback).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Adicao_Adicionar).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Adicao_Remover).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem_Adicao).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Adicoes).BeginInit();
            SuspendLayout();
            // 
            // layoutControl1
            // 
            layoutControl1.Controls.Add(textEdit_Numero);
            layoutControl1.Controls.Add(dateEdit_Registro);
            layoutControl1.Controls.Add(textEdit_Exportador);
            layoutControl1.Controls.Add(dateEdit_Desembaraco);
            layoutControl1.Controls.Add(comboBoxEdit_UF);
            layoutControl1.Controls.Add(textEdit_Local);
            layoutControl1.Controls.Add(comboBoxEdit_Via_Transporte);
            layoutControl1.Controls.Add(textEdit_AFRMM);
            layoutControl1.Controls.Add(comboBoxEdit_Forma);
            layoutControl1.Controls.Add(textEdit_Adquirente_CNPJ);
            layoutControl1.Controls.Add(comboBoxEdit_Adquirente_UF);
            layoutControl1.Controls.Add(textEdit_Adicao_Numero);
            layoutControl1.Controls.Add(textEdit_Adicao_Fabricante);
            layoutControl1.Controls.Add(textEdit_Adicao_Desconto);
            layoutControl1.Controls.Add(textEdit_Adicao_Drawback);
            layoutControl1.Controls.Add(simpleButton_Adicao_Adicionar);
            layoutControl1.Controls.Add(simpleButton_Adicao_Remover);
            layoutControl1.Controls.Add(gridControl_Adicoes);
            layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            layoutControl1.Location = new System.Drawing.Point(0, 0);
            layoutControl1.Name = "layoutControl1";
            layoutControl1.Root = Root;
            layoutControl1.Size = new System.Drawing.Size(760, 322);
            layoutControl1.TabIndex = 0;
            layoutControl1.Text = "layoutControl1";
            // 
            // textEdit_Numero
            // 
            textEdit_Numero.Location = new System.Drawing.Point(76, 2);
            textEdit_Numero.Name = "textEdit_Numero";
            textEdit_Numero.Size = new System.Drawing.Size(172, 20);
            textEdit_Numero.StyleController = layoutControl1;
            textEdit_Numero.TabIndex = 4;
            // 
            // dateEdit_Registro
            // 
            dateEdit_Registro.EditValue = null;
            dateEdit_Registro.Location = new System.Drawing.Point(339, 2);
            dateEdit_Registro.Name = "dateEdit_Registro";
            dateEdit_Registro.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            dateEdit_Registro.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            dateEdit_Registro.Size = new System.Drawing.Size(159, 20);
            dateEdit_Registro.StyleController = layoutControl1;
            dateEdit_Registro.TabIndex = 5;
            // 
            // textEdit_Exportador
            // 
            textEdit_Exportador.Location = new System.Drawing.Point(616, 2);
            textEdit_Exportador.Name = "textEdit_Exportador";
            textEdit_Exportador.Size = new System.Drawing.Size(142, 20);
            textEdit_Exportador.StyleController = layoutControl1;
            textEdit_Exportador.TabIndex = 6;
            // 
            // dateEdit_Desembaraco
            // 
            dateEdit_Desembaraco.EditValue = null;
            dateEdit_Desembaraco.Location = new System.Drawing.Point(116, 26);
            dateEdit_Desembaraco.Name = "dateEdit_Desembaraco";
            dateEdit_Desembaraco.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            dateEdit_Desembaraco.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            dateEdit_Desembaraco.Size = new System.Drawing.Size(132, 20);
            dateEdit_Desembaraco.StyleController = layoutControl1;
            dateEdit_Desembaraco.TabIndex = 7;
            // 
            // comboBoxEdit_UF
            // 
            comboBoxEdit_UF.Location = new System.Drawing.Point(274, 26);
            comboBoxEdit_UF.Name = "comboBoxEdit_UF";
            comboBoxEdit_UF.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            comboBoxEdit_UF.Size = new System.Drawing.Size(144, 20);
            comboBoxEdit_UF.StyleController = layoutControl1;
            comboBoxEdit_UF.TabIndex = 8;
            // 
            // textEdit_Local
            // 
            textEdit_Local.Location = new System.Drawing.Point(537, 26);
            textEdit_Local.Name = "textEdit_Local";
            textEdit_Local.Size = new System.Drawing.Size(221, 20);
            textEdit_Local.StyleController = layoutControl1;
            textEdit_Local.TabIndex = 9;
            // 
            // comboBoxEdit_Via_Transporte
            // 
            comboBoxEdit_Via_Transporte.Location = new System.Drawing.Point(94, 50);
            comboBoxEdit_Via_Transporte.Name = "comboBoxEdit_Via_Transporte";
            comboBoxEdit_Via_Transporte.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            comboBoxEdit_Via_Transporte.Size = new System.Drawing.Size(204, 20);
            comboBoxEdit_Via_Transporte.StyleController = layoutControl1;
            comboBoxEdit_Via_Transporte.TabIndex = 10;
            // 
            // textEdit_AFRMM
            // 
            textEdit_AFRMM.Location = new System.Drawing.Point(389, 50);
            textEdit_AFRMM.Name = "textEdit_AFRMM";
            textEdit_AFRMM.Properties.Appearance.Options.UseTextOptions = true;
            textEdit_AFRMM.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            textEdit_AFRMM.Size = new System.Drawing.Size(109, 20);
            textEdit_AFRMM.StyleController = layoutControl1;
            textEdit_AFRMM.TabIndex = 11;
            // 
            // comboBoxEdit_Forma
            // 
            comboBoxEdit_Forma.Location = new System.Drawing.Point(112, 74);
            comboBoxEdit_Forma.Name = "comboBoxEdit_Forma";
            comboBoxEdit_Forma.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            comboBoxEdit_Forma.Size = new System.Drawing.Size(186, 20);
            comboBoxEdit_Forma.StyleController = layoutControl1;
            comboBoxEdit_Forma.TabIndex = 12;
            // 
            // textEdit_Adquirente_CNPJ
            // 
            textEdit_Adquirente_CNPJ.Location = new System.Drawing.Point(406, 74);
            textEdit_Adquirente_CNPJ.Name = "textEdit_Adquirente_CNPJ";
            textEdit_Adquirente_CNPJ.Size = new System.Drawing.Size(152, 20);
            textEdit_Adquirente_CNPJ.StyleController = layoutControl1;
            textEdit_Adquirente_CNPJ.TabIndex = 13;
            // 
            // comboBoxEdit_Adquirente_UF
            // 
            comboBoxEdit_Adquirente_UF.Location = new System.Drawing.Point(654, 74);
            comboBoxEdit_Adquirente_UF.Name = "comboBoxEdit_Adquirente_UF";
            comboBoxEdit_Adquirente_UF.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            comboBoxEdit_Adquirente_UF.Size = new System.Drawing.Size(104, 20);
            comboBoxEdit_Adquirente_UF.StyleController = layoutControl1;
            comboBoxEdit_Adquirente_UF.TabIndex = 14;
            // 
            // textEdit_Adicao_Numero
            // 
            textEdit_Adicao_Numero.Location = new System.Drawing.Point(28, 124);
            textEdit_Adicao_Numero.Name = "textEdit_Adicao_Numero";
            textEdit_Adicao_Numero.Properties.Appearance.Options.UseTextOptions = true;
            textEdit_Adicao_Numero.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            textEdit_Adicao_Numero.Size = new System.Drawing.Size(125, 20);
            textEdit_Adicao_Numero.StyleController = layoutControl1;
            textEdit_Adicao_Numero.TabIndex = 15;
            // 
            // textEdit_Adicao_Fabricante
            // 
            textEdit_Adicao_Fabricante.Location = new System.Drawing.Point(217, 124);
            textEdit_Adicao_Fabricante.Name = "textEdit_Adicao_Fabricante";
            textEdit_Adicao_Fabricante.Size = new System.Drawing.Size(236, 20);
            textEdit_Adicao_Fabricante.StyleController = layoutControl1;
            textEdit_Adicao_Fabricante.TabIndex = 16;
            // 
            // textEdit_Adicao_Desconto
            // 
            textEdit_Adicao_Desconto.Location = new System.Drawing.Point(511, 124);
            textEdit_Adicao_Desconto.Name = "textEdit_Adicao_Desconto";
            textEdit_Adicao_Desconto.Properties.Appearance.Options.UseTextOptions = true;
            textEdit_Adicao_Desconto.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            textEdit_Adicao_Desconto.Size = new System.Drawing.Size(92, 20);
            textEdit_Adicao_Desconto.StyleController = layoutControl1;
            textEdit_Adicao_Desconto.TabIndex = 17;
            // 
            // textEdit_Adicao_Drawback
            // 
            textEdit_Adicao_Drawback.Location = new System.Drawing.Point(663, 124);
            textEdit_Adicao_Drawback.Name = "textEdit_Adicao_Drawback";
            textEdit_Adicao_Drawback.Size = new System.Drawing.Size(90, 20);
            textEdit_Adicao_Drawback.StyleController = layoutControl1;
            textEdit_Adicao_Drawback.TabIndex = 18;
            // 
            // simpleButton_Adicao_Adicionar
            // 
            simpleButton_Adicao_Adicionar.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            simpleButton_Adicao_Adicionar.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("simpleButton_Adicao_Adicionar.ImageOptions.SvgImage");
            simpleButton_Adicao_Adicionar.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            simpleButton_Adicao_Adicionar.Location = new System.Drawing.Point(7, 148);
            simpleButton_Adicao_Adicionar.Name = "simpleButton_Adicao_Adicionar";
            simpleButton_Adicao_Adicionar.Size = new System.Drawing.Size(136, 22);
            simpleButton_Adicao_Adicionar.StyleController = layoutControl1;
            simpleButton_Adicao_Adicionar.TabIndex = 19;
            simpleButton_Adicao_Adicionar.Text = "Adicionar Adição";
            // 
            // simpleButton_Adicao_Remover
            // 
            simpleButton_Adicao_Remover.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            simpleButton_Adicao_Remover.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("simpleButton_Adicao_Remover.ImageOptions.SvgImage");
            simpleButton_Adicao_Remover.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            simpleButton_Adicao_Remover.Location = new System.Drawing.Point(147, 148);
            simpleButton_Adicao_Remover.Name = "simpleButton_Adicao_Remover";
            simpleButton_Adicao_Remover.Size = new System.Drawing.Size(136, 22);
            simpleButton_Adicao_Remover.StyleController = layoutControl1;
            simpleButton_Adicao_Remover.TabIndex = 20;
            simpleButton_Adicao_Remover.Text = "Remover Adição";
            // 
            // gridControl_Adicoes
            // 
            gridControl_Adicoes.Location = new System.Drawing.Point(7, 174);
            gridControl_Adicoes.MainView = gridView_Adicoes;
            gridControl_Adicoes.Name = "gridControl_Adicoes";
            gridControl_Adicoes.Size = new System.Drawing.Size(746, 141);
            gridControl_Adicoes.TabIndex = 21;
            gridControl_Adicoes.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView_Adicoes });
            // 
            // gridView_Adicoes
            // 
            gridView_Adicoes.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { gridColumn_Adicao_Numero, gridColumn_Adicao_Fabricante, gridColumn_Adicao_Desconto, gridColumn_Adicao_Drawback });
            gridView_Adicoes.GridControl = gridControl_Adicoes;
            gridView_Adicoes.Name = "gridView_Adicoes";
            // 
            // gridColumn_Adicao_Numero
            // 
            gridColumn_Adicao_Numero.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Adicao_Numero.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_Adicao_Numero.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Adicao_Numero.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_Adicao_Numero.Caption = "Nº da Adição";
            gridColumn_Adicao_Numero.FieldName = "GridCol_Numero";
            gridColumn_Adicao_Numero.Name = "gridColumn_Adicao_Numero";
            gridColumn_Adicao_Numero.Visible = true;
            gridColumn_Adicao_Numero.VisibleIndex = 0;
            gridColumn_Adicao_Numero.Width = 90;
            // 
            // gridColumn_Adicao_Fabricante
            // 
            gridColumn_Adicao_Fabricante.Caption = "Código do Fabricante";
            gridColumn_Adicao_Fabricante.FieldName = "GridCol_Fabricante";
            gridColumn_Adicao_Fabricante.Name = "gridColumn_Adicao_Fabricante";
            gridColumn_Adicao_Fabricante.Visible = true;
            gridColumn_Adicao_Fabricante.VisibleIndex = 1;
            gridColumn_Adicao_Fabricante.Width = 300;
            // 
            // gridColumn_Adicao_Desconto
            // 
            gridColumn_Adicao_Desconto.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Adicao_Desconto.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Adicao_Desconto.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Adicao_Desconto.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Adicao_Desconto.Caption = "Desconto";
            gridColumn_Adicao_Desconto.DisplayFormat.FormatString = "N2";
            gridColumn_Adicao_Desconto.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn_Adicao_Desconto.FieldName = "GridCol_Desconto";
            gridColumn_Adicao_Desconto.Name = "gridColumn_Adicao_Desconto";
            gridColumn_Adicao_Desconto.Visible = true;
            gridColumn_Adicao_Desconto.VisibleIndex = 2;
            gridColumn_Adicao_Desconto.Width = 110;
            // 
            // gridColumn_Adicao_Drawback
            // 
            gridColumn_Adicao_Drawback.Caption = "Nº do Drawback";
            gridColumn_Adicao_Drawback.FieldName = "GridCol_Drawback";
            gridColumn_Adicao_Drawback.Name = "gridColumn_Adicao_Drawback";
            gridColumn_Adicao_Drawback.Visible = true;
            gridColumn_Adicao_Drawback.VisibleIndex = 3;
            gridColumn_Adicao_Drawback.Width = 150;
            // 
            // Root
            // 
            Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            Root.GroupBordersVisible = false;
            Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem_Numero, layoutControlItem_Registro, layoutControlItem_Exportador, layoutControlItem_Desembaraco, layoutControlItem_UF, layoutControlItem_Local, layoutControlItem_Via_Transporte, layoutControlItem_AFRMM, emptySpaceItem_AFRMM, layoutControlItem_Forma, layoutControlItem_Adquirente_CNPJ, layoutControlItem_Adquirente_UF, layoutControlGroup_Adicoes });
            Root.Name = "Root";
            Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            Root.Size = new System.Drawing.Size(760, 322);
            Root.TextVisible = false;
            // 
            // layoutControlItem_Numero
            // 
            layoutControlItem_Numero.Control = textEdit_Numero;
            layoutControlItem_Numero.Location = new System.Drawing.Point(0, 0);
            layoutControlItem_Numero.Name = "layoutControlItem_Numero";
            layoutControlItem_Numero.Size = new System.Drawing.Size(250, 24);
            layoutControlItem_Numero.Text = "Nº DI/DSI/DA:";
            layoutControlItem_Numero.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            layoutControlItem_Numero.TextSize = new System.Drawing.Size(69, 13);
            layoutControlItem_Numero.TextToControlDistance = 5;
            // 
            // layoutControlItem_Registro
            // 
            layoutControlItem_Registro.Control = dateEdit_Registro;
            layoutControlItem_Registro.Location = new System.Drawing.Point(250, 0);
            layoutControlItem_Registro.Name = "layoutControlItem_Registro";
            layoutControlItem_Registro.Size = new System.Drawing.Size(250, 24);
            layoutControlItem_Registro.Text = "Data de registro:";
            layoutControlItem_Registro.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            layoutControlItem_Registro.TextSize = new System.Drawing.Size(82, 13);
            layoutControlItem_Registro.TextToControlDistance = 5;
            // 
            // layoutControlItem_Exportador
            // 
            layoutControlItem_Exportador.Control = textEdit_Exportador;
            layoutControlItem_Exportador.Location = new System.Drawing.Point(500, 0);
            layoutControlItem_Exportador.Name = "layoutControlItem_Exportador";
            layoutControlItem_Exportador.Size = new System.Drawing.Size(260, 24);
            layoutControlItem_Exportador.Text = "Código do exportador:";
            layoutControlItem_Exportador.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            layoutControlItem_Exportador.TextSize = new System.Drawing.Size(109, 13);
            layoutControlItem_Exportador.TextToControlDistance = 5;
            // 
            // layoutControlItem_Desembaraco
            // 
            layoutControlItem_Desembaraco.Control = dateEdit_Desembaraco;
            layoutControlItem_Desembaraco.Location = new System.Drawing.Point(0, 24);
            layoutControlItem_Desembaraco.Name = "layoutControlItem_Desembaraco";
            layoutControlItem_Desembaraco.Size = new System.Drawing.Size(250, 24);
            layoutControlItem_Desembaraco.Text = "Data do desembaraço:";
            layoutControlItem_Desembaraco.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            layoutControlItem_Desembaraco.TextSize = new System.Drawing.Size(109, 13);
            layoutControlItem_Desembaraco.TextToControlDistance = 5;
            // 
            // layoutControlItem_UF
            // 
            layoutControlItem_UF.Control = comboBoxEdit_UF;
            layoutControlItem_UF.Location = new System.Drawing.Point(250, 24);
            layoutControlItem_UF.Name = "layoutControlItem_UF";
            layoutControlItem_UF.Size = new System.Drawing.Size(170, 24);
            layoutControlItem_UF.Text = "UF:";
            layoutControlItem_UF.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            layoutControlItem_UF.TextSize = new System.Drawing.Size(17, 13);
            layoutControlItem_UF.TextToControlDistance = 5;
            // 
            // layoutControlItem_Local
            // 
            layoutControlItem_Local.Control = textEdit_Local;
            layoutControlItem_Local.Location = new System.Drawing.Point(420, 24);
            layoutControlItem_Local.Name = "layoutControlItem_Local";
            layoutControlItem_Local.Size = new System.Drawing.Size(340, 24);
            layoutControlItem_Local.Text = "Local do desembaraço:";
            layoutControlItem_Local.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            layoutControlItem_Local.TextSize = new System.Drawing.Size(110, 13);
            layoutControlItem_Local.TextToControlDistance = 5;
            // 
            // layoutControlItem_Via_Transporte
            // 
            layoutControlItem_Via_Transporte.Control = comboBoxEdit_Via_Transporte;
            layoutControlItem_Via_Transporte.Location = new System.Drawing.Point(0, 48);
            layoutControlItem_Via_Transporte.Name = "layoutControlItem_Via_Transporte";
            layoutControlItem_Via_Transporte.Size = new System.Drawing.Size(300, 24);
            layoutControlItem_Via_Transporte.Text = "Via de transporte:";
            layoutControlItem_Via_Transporte.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            layoutControlItem_Via_Transporte.TextSize = new System.Drawing.Size(87, 13);
            layoutControlItem_Via_Transporte.TextToControlDistance = 5;
            // 
            // layoutControlItem_AFRMM
            // 
            layoutControlItem_AFRMM.Control = textEdit_AFRMM;
            layoutControlItem_AFRMM.Location = new System.Drawing.Point(300, 48);
            layoutControlItem_AFRMM.Name = "layoutControlItem_AFRMM";
            layoutControlItem_AFRMM.Size = new System.Drawing.Size(200, 24);
            layoutControlItem_AFRMM.Text = "Valor da AFRMM:";
            layoutControlItem_AFRMM.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            layoutControlItem_AFRMM.TextSize = new System.Drawing.Size(82, 13);
            layoutControlItem_AFRMM.TextToControlDistance = 5;
            // 
            // emptySpaceItem_AFRMM
            // 
            emptySpaceItem_AFRMM.Location = new System.Drawing.Point(500, 48);
            emptySpaceItem_AFRMM.Name = "emptySpaceItem_AFRMM";
            emptySpaceItem_AFRMM.Size = new System.Drawing.Size(260, 24);
            // 
            // layoutControlItem_Forma
            // 
            layoutControlItem_Forma.Control = comboBoxEdit_Forma;
            layoutControlItem_Forma.Location = new System.Drawing.Point(0, 72);
            layoutControlItem_Forma.Name = "layoutControlItem_Forma";
            layoutControlItem_Forma.Size = new System.Drawing.Size(300, 24);
            layoutControlItem_Forma.Text = "Forma de importação:";
            layoutControlItem_Forma.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            layoutControlItem_Forma.TextSize = new System.Drawing.Size(105, 13);
            layoutControlItem_Forma.TextToControlDistance = 5;
            // 
            // layoutControlItem_Adquirente_CNPJ
            // 
            layoutControlItem_Adquirente_CNPJ.Control = textEdit_Adquirente_CNPJ;
            layoutControlItem_Adquirente_CNPJ.Location = new System.Drawing.Point(300, 72);
            layoutControlItem_Adquirente_CNPJ.Name = "layoutControlItem_Adquirente_CNPJ";
            layoutControlItem_Adquirente_CNPJ.Size = new System.Drawing.Size(260, 24);
            layoutControlItem_Adquirente_CNPJ.Text = "CNPJ do adquirente:";
            layoutControlItem_Adquirente_CNPJ.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            layoutControlItem_Adquirente_CNPJ.TextSize = new System.Drawing.Size(99, 13);
            layoutControlItem_Adquirente_CNPJ.TextToControlDistance = 5;
            // 
            // layoutControlItem_Adquirente_UF
            // 
            layoutControlItem_Adquirente_UF.Control = comboBoxEdit_Adquirente_UF;
            layoutControlItem_Adquirente_UF.Location = new System.Drawing.Point(560, 72);
            layoutControlItem_Adquirente_UF.Name = "layoutControlItem_Adquirente_UF";
            layoutControlItem_Adquirente_UF.Size = new System.Drawing.Size(200, 24);
            layoutControlItem_Adquirente_UF.Text = "UF do adquirente:";
            layoutControlItem_Adquirente_UF.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            layoutControlItem_Adquirente_UF.TextSize = new System.Drawing.Size(87, 13);
            layoutControlItem_Adquirente_UF.TextToControlDistance = 5;
            // 
            // layoutControlGroup_Adicoes
            // 
            layoutControlGroup_Adicoes.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            layoutControlGroup_Adicoes.AppearanceGroup.Options.UseFont = true;
            layoutControlGroup_Adicoes.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem_Adicao_Numero, layoutControlItem_Adicao_Fabricante, layoutControlItem_Adicao_Desconto, layoutControlItem_Adicao_Drawback, layoutControlItem_Adicao_Adicionar, layoutControlItem_Adicao_Remover, emptySpaceItem_Adicao, layoutControlItem_Adicoes });
            layoutControlGroup_Adicoes.Location = new System.Drawing.Point(0, 96);
            layoutControlGroup_Adicoes.Name = "layoutControlGroup_Adicoes";
            layoutControlGroup_Adicoes.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            layoutControlGroup_Adicoes.Size = new System.Drawing.Size(760, 226);
            layoutControlGroup_Adicoes.Text = "Adições";
            // 
            // layoutControlItem_Adicao_Numero
            // 
            layoutControlItem_Adicao_Numero.Control = textEdit_Adicao_Numero;
            layoutControlItem_Adicao_Numero.Location = new System.Drawing.Point(0, 0);
            layoutControlItem_Adicao_Numero.Name = "layoutControlItem_Adicao_Numero";
            layoutControlItem_Adicao_Numero.Size = new System.Drawing.Size(150, 24);
            layoutControlItem_Adicao_Numero.Text = "Nº:";
            layoutControlItem_Adicao_Numero.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            layoutControlItem_Adicao_Numero.TextSize = new System.Drawing.Size(16, 13);
            layoutControlItem_Adicao_Numero.TextToControlDistance = 5;
            // 
            // layoutControlItem_Adicao_Fabricante
            // 
            layoutControlItem_Adicao_Fabricante.Control = textEdit_Adicao_Fabricante;
            layoutControlItem_Adicao_Fabricante.Location = new System.Drawing.Point(150, 0);
            layoutControlItem_Adicao_Fabricante.Name = "layoutControlItem_Adicao_Fabricante";
            layoutControlItem_Adicao_Fabricante.Size = new System.Drawing.Size(300, 24);
            layoutControlItem_Adicao_Fabricante.Text = "Fabricante:";
            layoutControlItem_Adicao_Fabricante.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            layoutControlItem_Adicao_Fabricante.TextSize = new System.Drawing.Size(55, 13);
            layoutControlItem_Adicao_Fabricante.TextToControlDistance = 5;
            // 
            // layoutControlItem_Adicao_Desconto
            // 
            layoutControlItem_Adicao_Desconto.Control = textEdit_Adicao_Desconto;
            layoutControlItem_Adicao_Desconto.Location = new System.Drawing.Point(450, 0);
            layoutControlItem_Adicao_Desconto.Name = "layoutControlItem_Adicao_Desconto";
            layoutControlItem_Adicao_Desconto.Size = new System.Drawing.Size(150, 24);
            layoutControlItem_Adicao_Desconto.Text = "Desconto:";
            layoutControlItem_Adicao_Desconto.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            layoutControlItem_Adicao_Desconto.TextSize = new System.Drawing.Size(49, 13);
            layoutControlItem_Adicao_Desconto.TextToControlDistance = 5;
            // 
            // layoutControlItem_Adicao_Drawback
            // 
            layoutControlItem_Adicao_Drawback.Control = textEdit_Adicao_Drawback;
            layoutControlItem_Adicao_Drawback.Location = new System.Drawing.Point(600, 0);
            layoutControlItem_Adicao_Drawback.Name = "layoutControlItem_Adicao_Drawback";
            layoutControlItem_Adicao_Drawback.Size = new System.Drawing.Size(150, 24);
            layoutControlItem_Adicao_Drawback.Text = "Drawback:";
            layoutControlItem_Adicao_Drawback.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            layoutControlItem_Adicao_Drawback.TextSize = new System.Drawing.Size(51, 13);
            layoutControlItem_Adicao_Drawback.TextToControlDistance = 5;
            // 
            // layoutControlItem_Adicao_Adicionar
            // 
            layoutControlItem_Adicao_Adicionar.Control = simpleButton_Adicao_Adicionar;
            layoutControlItem_Adicao_Adicionar.Location = new System.Drawing.Point(0, 24);
            layoutControlItem_Adicao_Adicionar.Name = "layoutControlItem_Adicao_Adicionar";
            layoutControlItem_Adicao_Adicionar.Size = new System.Drawing.Size(140, 26);
            layoutControlItem_Adicao_Adicionar.TextVisible = false;
            // 
            // layoutControlItem_Adicao_Remover
            // 
            layoutControlItem_Adicao_Remover.Control = simpleButton_Adicao_Remover;
            layoutControlItem_Adicao_Remover.Location = new System.Drawing.Point(140, 24);
            layoutControlItem_Adicao_Remover.Name = "layoutControlItem_Adicao_Remover";
            layoutControlItem_Adicao_Remover.Size = new System.Drawing.Size(140, 26);
            layoutControlItem_Adicao_Remover.TextVisible = false;
            // 
            // emptySpaceItem_Adicao
            // 
            emptySpaceItem_Adicao.Location = new System.Drawing.Point(280, 24);
            emptySpaceItem_Adicao.Name = "emptySpaceItem_Adicao";
            emptySpaceItem_Adicao.Size = new System.Drawing.Size(470, 26);
            // 
            // layoutControlItem_Adicoes
            // 
            layoutControlItem_Adicoes.Control = gridControl_Adicoes;
            layoutControlItem_Adicoes.Location = new System.Drawing.Point(0, 50);
            layoutControlItem_Adicoes.Name = "layoutControlItem_Adicoes";
            layoutControlItem_Adicoes.Size = new System.Drawing.Size(750, 145);
            layoutControlItem_Adicoes.TextVisible = false;
            // 
            // uscNota_Fiscal_Propria_Item_DI
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(layoutControl1);
            Name = "uscNota_Fiscal_Propria_Item_DI";
            Size = new System.Drawing.Size(760, 322);
            ((System.ComponentModel.ISupportInitialize)layoutControl1).EndInit();
            layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)textEdit_Numero.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)dateEdit_Registro.Properties.CalendarTimeProperties).EndInit();
            ((System.ComponentModel.ISupportInitialize)dateEdit_Registro.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Exportador.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)dateEdit_Desembaraco.Properties.CalendarTimeProperties).EndInit();
            ((System.ComponentModel.ISupportInitialize)dateEdit_Desembaraco.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit_UF.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Local.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit_Via_Transporte.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_AFRMM.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit_Forma.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Adquirente_CNPJ.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit_Adquirente_UF.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Adicao_Numero.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Adicao_Fabricante.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Adicao_Desconto.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Adicao_Drawback.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridControl_Adicoes).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridView_Adicoes).EndInit();
            ((System.ComponentModel.ISupportInitialize)Root).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Numero).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Registro).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Exportador).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Desembaraco).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_UF).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Local).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Via_Transporte).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_AFRMM).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem_AFRMM).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Forma).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Adquirente_CNPJ).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Adquirente_UF).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup_Adicoes).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Adicao_Numero).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Adicao_Fabricante).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Adicao_Desconto).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Adicao_Drawback).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Adicao_Adicionar).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Adicao_Remover).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem_Adicao).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Adicoes).EndInit();
            ResumeLayout(false);
        }
    }
}
