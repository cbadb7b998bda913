/*
 * Shows and edits the transport and observation fields of a sales document header through
 * delegates bound by Ligar. Text fields write back when they lose focus: Aplicar compares the
 * screen with a snapshot taken at load and hands only the changed fields to the header-changing
 * delegate in one call. Carrier and freight-type changes go to their own delegates through
 * Aplicar_Motor, which first flushes pending text, then runs the change and reloads the whole tab
 * from the header. The myCarregando flag stays set while controls are filled, so the values the
 * load puts in never come back as edits. A tab built read-only locks its controls and never
 * attaches the write handlers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CALTARIX.Extensions;
using DevExpress.XtraEditors;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;

namespace BriveVan.Vendas.Fluxo_Vendas
{
    /// <summary>
    /// "Transporte e Observações" tab of a sale document (quote or order): carrier, freight type,
    /// the transport volume fields and the observations of the header. uscOrcamento_Transporte_Obs
    /// and uscPedido_Venda_Transporte_Obs hand it their document through Ligar.
    /// </summary>
    public class uscVenda_Transporte_Obs : XtraUserControl
    {
        /// <summary>
        /// Fixed at construction. When false, no change handlers are attached and Aplicar returns
        /// at once.
        /// </summary>
        private readonly bool myEditavel;
        /// <summary>
        /// While true, control changes come from loading the document and are not written back.
        /// </summary>
        private bool myCarregando = false;
        /// <summary>
        /// Screen values as last loaded or applied; Aplicar writes only the fields that differ.
        /// Null until the first load, so Aplicar does nothing before Carregar.
        /// </summary>
        private Dictionary<string, string> myTela_Carregada;

        /// <summary>
        /// These four delegates are null until Ligar runs; Aplicar and Aplicar_Motor return early
        /// while myCabecalho is null.
        /// </summary>
        private Func<IVenda_Cabecalho> myCabecalho;
        private Action<Action<IVenda_Cabecalho>> myAlterar_Cabecalho;
        private Func<string, Exception> myDefinir_Transportadora;
        private Func<string, Exception> myDefinir_Tipo_Frete;

        private readonly Componentes.Filtros.CALTARIXFiltro_Transportadora_searchLookUpEdit caltarixFiltro_Transportadora = new Componentes.Filtros.CALTARIXFiltro_Transportadora_searchLookUpEdit();
        private readonly LabelControl labelControl_Transportadora = new LabelControl();
        private readonly ComboBoxEdit comboBoxEdit_Frete = new ComboBoxEdit();
        private readonly TextEdit textEdit_Placa = new TextEdit();
        private readonly TextEdit textEdit_Placa_UF = new TextEdit();
        private readonly TextEdit textEdit_Quantidade = new TextEdit();
        private readonly TextEdit textEdit_Especie = new TextEdit();
        private readonly TextEdit textEdit_Marca = new TextEdit();
        private readonly TextEdit textEdit_Numeros = new TextEdit();
        private readonly TextEdit textEdit_Peso_Bruto = new TextEdit();
        private readonly TextEdit textEdit_Peso_Liquido = new TextEdit();
        private readonly TextEdit textEdit_Obs_Frete = new TextEdit();
        private readonly MemoEdit memoEdit_Observacoes = new MemoEdit();
        private readonly MemoEdit memoEdit_Observacoes_Internas = new MemoEdit();

        /// <summary>
        /// Montar_Tela runs first, so the controls are already children of this control when
        /// Inicializar_Componentes loads the lookups and, for a read-only tab, locks them.
        /// </summary>
        public uscVenda_Transporte_Obs(bool bEditavel)
        {
            myEditavel = bEditavel;
            Montar_Tela();
            Inicializar_Componentes();
        }

        private void Montar_Tela()
        {
            TableLayoutPanel oTabela = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, AutoScroll = true };
            oTabela.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 160));
            oTabela.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            // Uses the current RowCount as the row index and then raises it. The first call puts
            // its label at column 0, row 0 and its control at column 1, row 0, leaving RowCount at
            // 1.
            Action<string, Control, int> adicionar = (sRotulo, objControle, iAltura) =>
            {
                objControle.Dock = DockStyle.Fill;
                oTabela.RowStyles.Add(new RowStyle(SizeType.Absolute, iAltura));
                oTabela.Controls.Add(new LabelControl { Text = sRotulo, Dock = DockStyle.Fill }, 0, oTabela.RowCount);
                oTabela.Controls.Add(objControle, 1, oTabela.RowCount);
                oTabela.RowCount++;
            };
            adicionar("Transportadora", caltarixFiltro_Transportadora, 26);
            // The left column stays blank. The right column is a label that _Carregar fills with
            // the carrier's registration and address.
            adicionar(string.Empty, labelControl_Transportadora, 22);
            adicionar("Tipo de Frete", comboBoxEdit_Frete, 26);
            adicionar("Placa do Veículo", textEdit_Placa, 26);
            adicionar("UF da Placa", textEdit_Placa_UF, 26);
            adicionar("Quantidade", textEdit_Quantidade, 26);
            adicionar("Espécie", textEdit_Especie, 26);
            adicionar("Marca", textEdit_Marca, 26);
            adicionar("Numeração", textEdit_Numeros, 26);
            adicionar("Peso Bruto", textEdit_Peso_Bruto, 26);
            adicionar("Peso Líquido", textEdit_Peso_Liquido, 26);
            adicionar("Observações do Frete", textEdit_Obs_Frete, 26);
            adicionar("Observações", memoEdit_Observacoes, 90);
            adicionar("Observações Internas", memoEdit_Observacoes_Internas, 90);
            this.Controls.Add(oTabela);
        }

        private void Inicializar_Componentes()
        {
            // With the text editor hidden, the freight type can only be picked from the list, not
            // typed.
            comboBoxEdit_Frete.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            labelControl_Transportadora.Text = string.Empty;
            textEdit_Placa_UF.Properties.MaxLength = 2;
            textEdit_Quantidade.CALTARIX_Ajustar_Campo_Numerico(false, "#,###,###,##0.00");
            textEdit_Peso_Bruto.CALTARIX_Ajustar_Campo_Numerico(false, "#,###,###,##0.000");
            textEdit_Peso_Liquido.CALTARIX_Ajustar_Campo_Numerico(false, "#,###,###,##0.000");

            // A failure while loading the lookups is reported and construction goes on, so the
            // carrier list or freight combo may be left empty. The connection is closed only if it
            // ended up open.
            CALTARIX.ConexaoSqlClient conn = null;
            try
            {
                conn = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                caltarixFiltro_Transportadora.CALTARIX_Permitir_Opcao_Todos = false;
                caltarixFiltro_Transportadora.CALTARIX_Carregar(conn);
                comboBoxEdit_Frete.CALTARIX_Carregar_SPED_Tipo_Frete(conn, false, "<NÃO DEFINIDO>");
            }
            catch (Exception ex) { Util.Erros.Processar_Erro(ex); }
            finally { if (conn != null && conn.Estado_Conexao == System.Data.ConnectionState.Open) conn.Fechar(); }

            // A read-only tab locks every editor and returns before any handler is attached, so
            // nothing on it can reach the delegates.
            if (!myEditavel)
            {
                this.CALTARIX_Bloquear_Controles_TextEdit(true);
                this.CALTARIX_Bloquear_Controles_MemoEdit(true);
                this.CALTARIX_Bloquear_Controles_ComboBoxEdit(true);
                this.CALTARIX_Bloquear_Controles_SearchLookUpEdit(true);
                return;
            }

            // Hooked to the inner search lookup's value change. Selecting nothing sends an empty
            // ID to the carrier delegate.
            caltarixFiltro_Transportadora.CALTARIX_Controle_SearchLookUpEdit.EditValueChanged += (s, e) =>
            {
                clsTransportadora oTransp = caltarixFiltro_Transportadora.Transportadora;
                // An empty ID is sent when no carrier is selected.
                string sTransportadora = oTransp == null ? string.Empty : oTransp.ID.Trim();
                Aplicar_Motor(() => myDefinir_Transportadora(sTransportadora));
            };
            comboBoxEdit_Frete.SelectedIndexChanged += (s, e) =>
            {
                // The key is read when the selection changes, before Aplicar_Motor runs, so the
                // delegate gets the code chosen at that moment.
                string sCodigo = Chave(comboBoxEdit_Frete);
                Aplicar_Motor(() => myDefinir_Tipo_Frete(sCodigo));
            };

            // Text and memo fields write only when focus leaves them, not on each keystroke. A
            // value still being typed is flushed by the Aplicar call at the start of
            // Aplicar_Motor, or by a host calling Aplicar.
            foreach (BaseEdit oTexto in new BaseEdit[] { textEdit_Placa, textEdit_Placa_UF, textEdit_Quantidade, textEdit_Especie, textEdit_Marca, textEdit_Numeros,
                                                         textEdit_Peso_Bruto, textEdit_Peso_Liquido, textEdit_Obs_Frete, memoEdit_Observacoes, memoEdit_Observacoes_Internas })
                oTexto.Leave += (s, e) => Aplicar();
        }

        /// <summary>
        /// Binds the tab to a document and shows it. Returns the failure instead of throwing.
        /// </summary>
        protected Exception Ligar(Func<IVenda_Cabecalho> cabecalho, Action<Action<IVenda_Cabecalho>> alterar_cabecalho,
                                  Func<string, Exception> definir_transportadora, Func<string, Exception> definir_tipo_frete)
        {
            // The delegates are stored before loading, since _Carregar reads the header through
            // myCabecalho. If the load throws, they stay bound and the error is returned. The flag
            // is cleared in finally even then, and on a first load the snapshot stays null, so
            // Aplicar keeps doing nothing.
            try
            {
                myCabecalho = cabecalho;
                myAlterar_Cabecalho = alterar_cabecalho;
                myDefinir_Transportadora = definir_transportadora;
                myDefinir_Tipo_Frete = definir_tipo_frete;

                myCarregando = true;
                try { _Carregar(); }
                finally { myCarregando = false; }
            }
            catch (Exception ex)
            {
                return ex;
            }
            return null;
        }

        /// <summary>
        /// Writes the changed text fields into the header. A read-only tab, or one not yet loaded,
        /// never writes.
        /// </summary>
        public void Aplicar()
        {
            // Writes nothing on a read-only tab, during a load, before the first snapshot, or
            // before binding.
            if (!myEditavel || myCarregando || myTela_Carregada == null || myCabecalho == null) return;
            Dictionary<string, string> oTela = _Valores_Tela();
            // Compares field by field against the snapshot. Example: with "ABC1234" loaded, typing
            // " ABC1234 " trims to the same value and counts as unchanged, while "ABC1235" is
            // listed as changed.
            List<string> oMexidos = oTela.Keys.Where(k => oTela[k] != myTela_Carregada[k]).ToList();
            if (oMexidos.Count == 0) return;

            // All changed fields are set inside one callback, so the document sees one header
            // change per Aplicar, however many fields moved.
            myAlterar_Cabecalho(c =>
            {
                foreach (string sCampo in oMexidos)
                    _Gravar(c, sCampo, oTela[sCampo]);
            });
            // The baseline moves only after the write, so a failed write is sent again next time.
            myTela_Carregada = oTela;
        }

        /// <summary>
        /// Reads the header once through the bound delegate, then fills every control from it and
        /// rebuilds the carrier label.
        /// </summary>
        private void _Carregar()
        {
            IVenda_Cabecalho oCab = myCabecalho();
            // A blank carrier ID clears the selection instead of showing the header's carrier
            // object.
            caltarixFiltro_Transportadora.Transportadora = oCab.Transportadora_ID.IsNullOrWhiteSpace() ? null : oCab.Transportadora;

            // Null becomes empty and the value is trimmed before matching. Example: " D " becomes
            // "D", which positions the combo on key "1"; an empty value is passed on as an empty
            // key.
            string sTipoFrete = (oCab.SPED_Tipo_Frete_Sigla ?? string.Empty).Trim();
            string sChave;
            switch (sTipoFrete)
            {
                // Letter codes of the header become the keys of the combo; any other value is the key itself.
                case "E": sChave = "0"; break;
                case "D": sChave = "1"; break;
                case "T": sChave = "2"; break;
                case "S": sChave = "9"; break;
                default: sChave = sTipoFrete; break;
            }
            comboBoxEdit_Frete.CALTARIX_Posicionar_Item(sChave, -1);

            // Each part is added only when present. Address pieces are joined by ", ", city and UF
            // by " / ", and the groups by "   |   ". Example: city "X" with a blank UF gives just
            // "X", and a header with no carrier data leaves the label empty.
            List<string> oTransp = new List<string>();
            if (!oCab.Transportadora_Endereco_CPF_CNPJ.IsNullOrWhiteSpace()) oTransp.Add("CPF/CNPJ: " + oCab.Transportadora_Endereco_CPF_CNPJ.Trim());
            if (!oCab.Transportadora_Endereco_IE.IsNullOrWhiteSpace()) oTransp.Add("IE: " + oCab.Transportadora_Endereco_IE.Trim());
            string sEnd = string.Join(", ", new[] { oCab.Transportadora_Endereco_Logradouro, oCab.Transportadora_Endereco_Numero, oCab.Transportadora_Endereco_Bairro }.Where(p => !p.IsNullOrWhiteSpace()).Select(p => p.Trim()));
            string sMun = string.Join(" / ", new[] { oCab.Transportadora_Endereco_Cidade, oCab.Transportadora_Endereco_UF }.Where(p => !p.IsNullOrWhiteSpace()).Select(p => p.Trim()));
            if (sEnd != string.Empty) oTransp.Add(sEnd);
            if (sMun != string.Empty) oTransp.Add(sMun);
            labelControl_Transportadora.Text = string.Join("   |   ", oTransp);

            textEdit_Placa.Text = oCab.Transporte_Veiculo_Placa;
            textEdit_Placa_UF.Text = oCab.Transporte_Veiculo_Placa_UF;
            // Numeric fields get the header's values through EditValue, and the field's numeric
            // setup formats them; Valor reads them back from EditValue.
            textEdit_Quantidade.EditValue = oCab.Transporte_Quantidade;
            textEdit_Especie.Text = oCab.Transporte_Especie;
            textEdit_Marca.Text = oCab.Transporte_Marca;
            textEdit_Numeros.Text = oCab.Transporte_Numeros;
            textEdit_Peso_Bruto.EditValue = oCab.Transporte_Peso_Bruto;
            textEdit_Peso_Liquido.EditValue = oCab.Transporte_Peso_Liquido;
            textEdit_Obs_Frete.Text = oCab.Transporte_Obs_Frete;
            memoEdit_Observacoes.Text = oCab.Observacoes;
            memoEdit_Observacoes_Internas.Text = oCab.Observacoes_Internas;

            // Taken after filling the controls, so loaded values count as unchanged.
            myTela_Carregada = _Valores_Tela();
        }

        /// <summary>
        /// Builds the snapshot that Aplicar compares. Plate, quantity-type and mark fields are
        /// trimmed, but freight notes and both memos are kept as typed, so added leading or
        /// trailing spaces there count as a change. Numeric fields go through Valor, so blank or
        /// unparsable input counts as 0. Each key must have a matching case in _Gravar, or a change
        /// to it is found but never written.
        /// </summary>
        private Dictionary<string, string> _Valores_Tela()
        {
            return new Dictionary<string, string>
            {
                { "Placa", (textEdit_Placa.Text ?? string.Empty).Trim() },
                { "Placa_UF", (textEdit_Placa_UF.Text ?? string.Empty).Trim() },
                { "Quantidade", Valor(textEdit_Quantidade).ToString() },
                { "Especie", (textEdit_Especie.Text ?? string.Empty).Trim() },
                { "Marca", (textEdit_Marca.Text ?? string.Empty).Trim() },
                { "Numeros", (textEdit_Numeros.Text ?? string.Empty).Trim() },
                { "Peso_Bruto", Valor(textEdit_Peso_Bruto).ToString() },
                { "Peso_Liquido", Valor(textEdit_Peso_Liquido).ToString() },
                { "Obs_Frete", textEdit_Obs_Frete.Text ?? string.Empty },
                { "Observacoes", memoEdit_Observacoes.Text ?? string.Empty },
                { "Internas", memoEdit_Observacoes_Internas.Text ?? string.Empty }
            };
        }

        /// <summary>
        /// Numeric fields are read again from the control through Valor instead of parsing sValor,
        /// which gives the value the snapshot just took. A key with no case is ignored.
        /// </summary>
        private void _Gravar(IVenda_Cabecalho c, string sCampo, string sValor)
        {
            switch (sCampo)
            {
                case "Placa": c.Transporte_Veiculo_Placa = sValor; break;
                case "Placa_UF": c.Transporte_Veiculo_Placa_UF = sValor; break;
                case "Quantidade": c.Transporte_Quantidade = Valor(textEdit_Quantidade); break;
                case "Especie": c.Transporte_Especie = sValor; break;
                case "Marca": c.Transporte_Marca = sValor; break;
                case "Numeros": c.Transporte_Numeros = sValor; break;
                case "Peso_Bruto": c.Transporte_Peso_Bruto = Valor(textEdit_Peso_Bruto); break;
                case "Peso_Liquido": c.Transporte_Peso_Liquido = Valor(textEdit_Peso_Liquido); break;
                case "Obs_Frete": c.Transporte_Obs_Frete = sValor; break;
                case "Observacoes": c.Observacoes = sValor; break;
                case "Internas": c.Observacoes_Internas = sValor; break;
            }
        }

        /// <summary>
        /// Runs a carrier or freight change of the document after the pending text edits, reports
        /// its error and reloads the tab.
        /// </summary>
        private void Aplicar_Motor(Func<Exception> acao)
        {
            // Does nothing during a load or before binding. The tab is reloaded after the action
            // even when it returns an error, so the screen shows what the header holds after the
            // attempt.
            if (myCarregando || myCabecalho == null) return;
            try
            {
                // Pending text goes into the header first. Without this, the reload below would
                // overwrite text the user typed but had not yet left.
                Aplicar();
                // The busy indicator brackets only the action. If the action throws, the catch
                // calls Descansar so the indicator does not stay on.
                Util.Trabalho.Iniciar(true);
                Exception oErro = acao();
                Util.Trabalho.Descansar();
                // An informative exception is shown as a plain message; any other returned error
                // goes to the error handler.
                if (oErro is CALTARIX.Exceptions.MensagemInformativa_Exception) Util.Mensagem.Exibir_Informacao(oErro.Message);
                else if (oErro != null) Util.Erros.Processar_Erro(oErro);

                // Reloading under the flag keeps the carrier and freight handlers, which fire when
                // _Carregar sets those controls, from calling Aplicar_Motor again.
                myCarregando = true;
                try { _Carregar(); }
                finally { myCarregando = false; }
            }
            catch (Exception ex)
            {
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(ex);
            }
        }

        /// <summary>
        /// Null or unparsable input gives 0. The value is parsed from EditValue's text in the
        /// current culture, so a value loaded from the header and read back unchanged compares
        /// equal.
        /// </summary>
        private static decimal Valor(TextEdit objCampo)
        {
            decimal dValor;
            return objCampo.EditValue != null && decimal.TryParse(objCampo.EditValue.ToString(), out dValor) ? dValor : 0M;
        }

        /// <summary>
        /// No selection gives an empty key; otherwise the item's dictionary key is trimmed before
        /// the "-1" check.
        /// </summary>
        private static string Chave(ComboBoxEdit combo)
        {
            if (combo.SelectedItem == null) return string.Empty;
            string sChave = (CALTARIX.Dicionario.Pegar_Chave(combo.SelectedItem) ?? string.Empty).Trim();
            // A key of "-1" is sent as an empty freight type.
            return sChave == "-1" ? string.Empty : sChave;
        }
    }
}
