/*
 * Shows and edits the extra header fields of a sales document: notes, delivery, contact, warranty,
 * reference, validity, carrier and freight type, plus an installments grid for quotes. Iniciar
 * stores the document and calls Mostrar, which fills the editors through _Carregar and keeps a
 * snapshot of their texts. When a text editor loses focus, Aplicar compares the screen with that
 * snapshot and writes only the changed fields back. Carrier and freight changes go through
 * Aplicar_Motor, which saves pending text first, runs the document action and then reloads the
 * screen. Until Iniciar runs, the document is null and the public methods return without doing
 * anything.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CALTARIX.Extensions;

namespace BriveVan._Frente_Loja
{
    public partial class uscFL_Dados_Adicionais : DevExpress.XtraEditors.XtraUserControl
    {
        private FL_Venda_Documento myDocumento;
        /// <summary>
        /// Set while _Carregar writes into the editors, so the change handlers fired by those
        /// writes do not start Aplicar_Motor or Aplicar again.
        /// </summary>
        private bool myCarregando = false;
        private bool mySomente_Leitura = false;
        /// <summary>
        /// Created only at run time, so it stays null in the designer; Mostrar checks for that.
        /// </summary>
        private Vendas.Fluxo_Vendas.uscVenda_Duplicatas uscDuplicatas;
        /// <summary>
        /// Tells Mostrar whether the child grid already holds this document's list. Iniciar clears
        /// it so a new document gets Carregar instead of Atualizar.
        /// </summary>
        private bool myDuplicatas_Ligadas = false;
        /// <summary>
        /// Editor texts as last loaded or saved, with the same keys as _Valores_Tela. While it is
        /// null, Aplicar does nothing.
        /// </summary>
        private Dictionary<string, string> myTela_Carregada;

        /// <summary>
        /// Raised after Aplicar saves changes, after a carrier or freight action that returns no
        /// error, and when the installments grid reports a change.
        /// </summary>
        public event System.EventHandler CALTARIX_Alterado;

        public uscFL_Dados_Adicionais() { InitializeComponent(); Inicializar_Componentes(); }

        private void Inicializar_Componentes()
        {
            // In the designer this stops before the database calls and before the child grid is
            // created.
            if (System.ComponentModel.LicenseManager.UsageMode == System.ComponentModel.LicenseUsageMode.Designtime) return;

            uscDuplicatas = new Vendas.Fluxo_Vendas.uscVenda_Duplicatas { Dock = System.Windows.Forms.DockStyle.Fill };
            xtraUserControl_Duplicatas.Controls.Add(uscDuplicatas);

            comboBoxEdit_Frete.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            labelControl_Transportadora.Text = string.Empty;

            CALTARIX.ConexaoSqlClient conn = null;
            try
            {
                // The connection is used only to fill the carrier list and the freight combo. A
                // loading error is reported and setup goes on, so those lists may be left empty.
                conn = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                caltarixFiltro_Transportadora.CALTARIX_Permitir_Opcao_Todos = false;
                caltarixFiltro_Transportadora.CALTARIX_Carregar(conn);
                BriveVan.Componentes.Extensoes.ExtComboBoxEdit.CALTARIX_Carregar_SPED_Tipo_Frete(comboBoxEdit_Frete, conn, false, "<NÃO DEFINIDO>");
            }
            catch (Exception ex) { Util.Erros.Processar_Erro(ex); }
            finally { if (conn != null && conn.Estado_Conexao == System.Data.ConnectionState.Open) conn.Fechar(); }

            // No carrier selected sends an empty ID; otherwise the ID is trimmed first.
            caltarixFiltro_Transportadora.CALTARIX_Controle_SearchLookUpEdit.EditValueChanged += (s, e) =>
            {
                BriveVan.Objetos.clsTransportadora oTransp = caltarixFiltro_Transportadora.Transportadora;
                string sTransportadora = oTransp == null ? string.Empty : oTransp.ID.Trim();
                Aplicar_Motor(() => myDocumento.Definir_Transportadora(sTransportadora));
            };
            comboBoxEdit_Frete.SelectedIndexChanged += (s, e) =>
            {
                string sCodigo = Chave(comboBoxEdit_Frete);
                Aplicar_Motor(() => myDocumento.Definir_Tipo_Frete(sCodigo));
            };

            // All seven editors share one handler, because Aplicar compares every field no matter
            // which editor lost focus.
            DevExpress.XtraEditors.BaseEdit[] oTextos = new DevExpress.XtraEditors.BaseEdit[]
                { memoEdit_Observacoes, memoEdit_Observacoes_Internas, textEdit_Prazo_Entrega, textEdit_Contato, textEdit_Garantia, textEdit_Referencia, textEdit_Validade };
            foreach (var oTexto in oTextos)
                oTexto.Leave += (s, e) => Aplicar();

            uscDuplicatas.CALTARIX_Duplicatas_Alteradas += (s, e) => { if (CALTARIX_Alterado != null) CALTARIX_Alterado(this, System.EventArgs.Empty); };
        }

        /// <summary>
        /// When read-only, the editors of these four kinds are locked and Aplicar will ignore any
        /// edits. The validity row appears only if Tem_Validade is true, and the installments row
        /// only for a quote.
        /// </summary>
        public void Iniciar(FL_Venda_Documento documento, bool bSomente_Leitura = false)
        {
            myDocumento = documento;
            mySomente_Leitura = bSomente_Leitura;
            if (bSomente_Leitura) {
                BriveVan.Componentes.Extensoes.ExtControl.CALTARIX_Bloquear_Controles_TextEdit(this, true);
                BriveVan.Componentes.Extensoes.ExtControl.CALTARIX_Bloquear_Controles_MemoEdit(this, true);
                BriveVan.Componentes.Extensoes.ExtControl.CALTARIX_Bloquear_Controles_ComboBoxEdit(this, true);
                BriveVan.Componentes.Extensoes.ExtControl.CALTARIX_Bloquear_Controles_SearchLookUpEdit(this, true);
            }
            layoutControlItem_Validade.Visibility = documento.Tem_Validade ? DevExpress.XtraLayout.Utils.LayoutVisibility.Always : DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            layoutControlItem_Duplicatas.Visibility = documento.Orcamento ? DevExpress.XtraLayout.Utils.LayoutVisibility.Always : DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

            myDuplicatas_Ligadas = false;
            Mostrar(false);
        }

        /// <summary>
        /// The installments grid is updated only for a quote with at least one item. Example: a
        /// read-only quote with bRefazer_Parcelas true is already bound, so it calls Atualizar, not
        /// Refazer.
        /// </summary>
        public void Mostrar(bool bRefazer_Parcelas)
        {
            if (myDocumento == null) return;
            myCarregando = true;
            try { _Carregar(); }
            finally { myCarregando = false; }

            if (myDocumento.Orcamento && uscDuplicatas != null && myDocumento.Quantidade_Itens > 0)
            {
                if (!myDuplicatas_Ligadas)
                {
                    uscDuplicatas.Carregar(myDocumento.Duplicatas, !mySomente_Leitura);
                    myDuplicatas_Ligadas = true;
                }
                else if (bRefazer_Parcelas && !mySomente_Leitura) uscDuplicatas.Refazer();
                else uscDuplicatas.Atualizar();
            }
        }

        /// <summary>
        /// Example: if only the contact changed, oMexidos is ["Contato"] and Alterar sets that one
        /// property. The snapshot is then replaced, so leaving an editor again without typing saves
        /// nothing.
        /// </summary>
        public void Aplicar()
        {
            if (myDocumento == null || myCarregando || myTela_Carregada == null || mySomente_Leitura) return;
            Dictionary<string, string> oTela = _Valores_Tela();
            // Both dictionaries come from _Valores_Tela, so they have the same keys and this
            // lookup cannot miss.
            List<string> oMexidos = oTela.Keys.Where(k => oTela[k] != myTela_Carregada[k]).ToList();
            if (oMexidos.Count == 0) return;

            myDocumento.Alterar(c =>
            {
                foreach (string sCampo in oMexidos)
                    _Gravar(c, sCampo, oTela[sCampo]);
            });
            // _Gravar has no case for validity, so that field is saved here, after the header
            // changes.
            if (oMexidos.Contains("Validade")) myDocumento.Definir_Validade(oTela["Validade"]);

            myTela_Carregada = oTela;
            if (CALTARIX_Alterado != null) CALTARIX_Alterado(this, System.EventArgs.Empty);
        }

        public void Focar() { memoEdit_Observacoes.Focus(); }

        private void _Carregar()
        {
            BriveVan.Objetos.IVenda_Cabecalho oCab = myDocumento.Cabecalho;
            memoEdit_Observacoes.Text = oCab.Observacoes;
            memoEdit_Observacoes_Internas.Text = oCab.Observacoes_Internas;
            textEdit_Prazo_Entrega.Text = oCab.Observacoes_Prazo_Entrega;
            textEdit_Contato.Text = oCab.Contato_Cliente;
            textEdit_Garantia.Text = oCab.Observacoes_Garantia;
            textEdit_Referencia.Text = oCab.Referencia_Cliente;
            // Validity is read from the document itself, not from the header.
            textEdit_Validade.Text = myDocumento.Validade;

            caltarixFiltro_Transportadora.Transportadora = oCab.Transportadora_ID.IsNullOrWhiteSpace() ? null : oCab.Transportadora;

            // The stored letter is turned into the combo key, so "D" selects key "1". An unknown
            // letter is passed on unchanged.
            string sTipoFrete = (oCab.SPED_Tipo_Frete_Sigla ?? string.Empty).Trim();
            string sChave;
            switch (sTipoFrete)
            {
                case "E": sChave = "0"; break;
                case "D": sChave = "1"; break;
                case "T": sChave = "2"; break;
                case "S": sChave = "9"; break;
                default: sChave = sTipoFrete; break;
            }
            BriveVan.Componentes.Extensoes.ExtComboBoxEdit.CALTARIX_Posicionar_Item(comboBoxEdit_Frete, sChave, -1);

            // Blank parts are dropped so no stray separators show. Example: CNPJ "123", address
            // "Rua A" and "10", city "X" and "SP" gives "CPF/CNPJ: 123   |   Rua A, 10   |   X /
            // SP".
            List<string> oTransp = new List<string>();
            if (!oCab.Transportadora_Endereco_CPF_CNPJ.IsNullOrWhiteSpace()) oTransp.Add("CPF/CNPJ: " + oCab.Transportadora_Endereco_CPF_CNPJ.Trim());
            if (!oCab.Transportadora_Endereco_IE.IsNullOrWhiteSpace()) oTransp.Add("IE: " + oCab.Transportadora_Endereco_IE.Trim());
            string sEnd = string.Join(", ", new[] { oCab.Transportadora_Endereco_Logradouro, oCab.Transportadora_Endereco_Numero, oCab.Transportadora_Endereco_Bairro }.Where(p => !p.IsNullOrWhiteSpace()).Select(p => p.Trim()));
            string sMun = string.Join(" / ", new[] { oCab.Transportadora_Endereco_Cidade, oCab.Transportadora_Endereco_UF }.Where(p => !p.IsNullOrWhiteSpace()).Select(p => p.Trim()));
            if (sEnd != string.Empty) oTransp.Add(sEnd);
            if (sMun != string.Empty) oTransp.Add(sMun);
            labelControl_Transportadora.Text = string.Join("   |   ", oTransp);

            // The snapshot is taken after the editors are filled, so loaded values do not count as
            // edits.
            myTela_Carregada = _Valores_Tela();
        }

        /// <summary>
        /// A null text becomes an empty string, so null and "" are not seen as a change.
        /// </summary>
        private Dictionary<string, string> _Valores_Tela()
        {
            return new Dictionary<string, string>
            {
                { "Observacoes", memoEdit_Observacoes.Text ?? string.Empty },
                { "Internas", memoEdit_Observacoes_Internas.Text ?? string.Empty },
                { "Entrega", textEdit_Prazo_Entrega.Text ?? string.Empty },
                { "Contato", textEdit_Contato.Text ?? string.Empty },
                { "Garantia", textEdit_Garantia.Text ?? string.Empty },
                { "Referencia", textEdit_Referencia.Text ?? string.Empty },
                { "Validade", textEdit_Validade.Text ?? string.Empty }
            };
        }

        /// <summary>
        /// Keys with no case here, such as "Validade", are ignored.
        /// </summary>
        private static void _Gravar(BriveVan.Objetos.IVenda_Cabecalho c, string sCampo, string sValor)
        {
            switch (sCampo)
            {
                case "Observacoes": c.Observacoes = sValor; break;
                case "Internas": c.Observacoes_Internas = sValor; break;
                case "Entrega": c.Observacoes_Prazo_Entrega = sValor; break;
                case "Contato": c.Contato_Cliente = sValor; break;
                case "Garantia": c.Observacoes_Garantia = sValor; break;
                case "Referencia": c.Referencia_Cliente = sValor; break;
            }
        }

        /// <summary>
        /// The action returns its error instead of throwing it. An informative error is shown as a
        /// message, any other error is reported, and null raises CALTARIX_Alterado.
        /// </summary>
        private void Aplicar_Motor(Func<System.Exception> acao)
        {
            if (myCarregando || myDocumento == null) return;
            try
            {
                // Saves typed text first, because the reload below overwrites the editors from the
                // document.
                Aplicar();
                Util.Trabalho.Iniciar(true);
                System.Exception oErro = acao();
                Util.Trabalho.Descansar();
                if (oErro is CALTARIX.Exceptions.MensagemInformativa_Exception) Util.Mensagem.Exibir_Informacao(oErro.Message);
                else if (oErro != null) Util.Erros.Processar_Erro(oErro);
                else { if (CALTARIX_Alterado != null) CALTARIX_Alterado(this, System.EventArgs.Empty); }

                // The screen is reloaded even after an error, so it shows the document's real
                // state. The flag stops the carrier and combo writes from running this method
                // again.
                myCarregando = true;
                try { _Carregar(); }
                finally { myCarregando = false; }
            }
            catch (Exception ex)
            {
                // Clears the busy indicator that Iniciar turned on, since an exception skips the
                // normal Descansar call.
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(ex);
            }
        }

        /// <summary>
        /// Returns an empty string when nothing is selected or the key is "-1".
        /// </summary>
        private static string Chave(DevExpress.XtraEditors.ComboBoxEdit combo)
        {
            if (combo.SelectedItem == null) return string.Empty;
            string sChave = (CALTARIX.Dicionario.Pegar_Chave(combo.SelectedItem) ?? string.Empty).Trim();
            return sChave == "-1" ? string.Empty : sChave;
        }
    }
}
