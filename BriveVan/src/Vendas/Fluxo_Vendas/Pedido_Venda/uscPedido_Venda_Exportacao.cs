/*
 * Edits the export data of a sales order: transport type, shipping notice, departure, arrival and
 * invoice dates, origin, destination, vessel and four free-text condition fields. Carregar copies
 * the order's export header into the controls and keeps a snapshot of their values. When the
 * control is editable, leaving a field or changing the transport combo calls Aplicar, which builds
 * a new snapshot, finds the keys that differ from the old one and writes only those through the
 * order's Alterar_Exportacao. Valores_Tela and Gravar share the snapshot's short key names. In
 * read-only mode the editors are locked and no handlers are attached.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios.Vendas.Pedidos;
using BriveVan.Objetos;

namespace BriveVan.Vendas.Fluxo_Vendas.Pedido_Venda
{
    public partial class uscPedido_Venda_Exportacao : DevExpress.XtraEditors.XtraUserControl
    {
        //  Pedido em edição.
        private BriveVan.Negocios.Vendas.Pedidos.Pedido_Venda myPedido;

        //  Os campos da tela refletem o pedido e podem ser gravados nele.
        private bool myEditavel;

        //  Verdadeiro enquanto Carregar povoa os campos.
        private bool myCarregando;

        //  Valor de cada campo no momento do último Carregar ou Aplicar.
        private Dictionary<string, object> myTela_Carregada;

        public uscPedido_Venda_Exportacao(Boolean bEditavel)
        {
            myEditavel = bEditavel;
            // myEditavel is set first because Inicializar_Componentes reads it, and that method
            // runs after InitializeComponent because the controls it touches are created there.
            InitializeComponent();

            Inicializar_Componentes();
        }

        private void Inicializar_Componentes()
        {
            // With the text editor disabled, only listed items can be chosen, so Chave only ever
            // sees keys added below.
            comboBoxEdit_Tipo_Transporte.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // An empty entry keeps a blank choice available for orders with no transport type.
            comboBoxEdit_Tipo_Transporte.CALTARIX_Adicionar_Item(string.Empty, string.Empty);
            comboBoxEdit_Tipo_Transporte.CALTARIX_Adicionar_Item("A", "A - Aéreo");
            comboBoxEdit_Tipo_Transporte.CALTARIX_Adicionar_Item("M", "M - Marítimo");

            if (myEditavel)
            {
                foreach (var campo in new DevExpress.XtraEditors.BaseEdit[] { textEdit_Tipo_Transporte_Nome, textEdit_Aviso_Embarque, textEdit_Embarque_Origem, textEdit_Embarque_Destino, textEdit_Embarque_Navio, dateEdit_Partida, dateEdit_Chegada, dateEdit_Invoice, memoEdit_Condicoes_Adicionais, memoEdit_Condicoes_Pagamento, memoEdit_Politica_Reclamacao, memoEdit_Instrucoes_Pagamento })
                {
                    // Writing on Leave means at most one Aplicar per field exit instead of one per
                    // keystroke.
                    campo.Leave += (s, e) => this.Aplicar();
                }
                comboBoxEdit_Tipo_Transporte.SelectedIndexChanged += (s, e) => this.Aplicar();
            }
            else
            {
                // Read-only mode locks every editor kind used here; with no handlers attached, the
                // UI never triggers Aplicar.
                this.CALTARIX_Bloquear_Controles_TextEdit(true);
                this.CALTARIX_Bloquear_Controles_MemoEdit(true);
                this.CALTARIX_Bloquear_Controles_DateEdit(true);
                this.CALTARIX_Bloquear_Controles_ComboBoxEdit(true);
            }
        }

        /// <summary>Preenche os campos com os dados de exportação do pedido.</summary>
        public Exception Carregar(BriveVan.Negocios.Vendas.Pedidos.Pedido_Venda pedido)
        {
            try
            {
                myPedido = pedido;
                // This is set before any control changes, so the SelectedIndexChanged raised by
                // positioning the combo returns early in Aplicar instead of diffing against a
                // stale snapshot.
                myCarregando = true;

                clsPedido_Venda_Exportacao exp = pedido.Cabecalho.Exportacao;

                // A null type becomes empty and padding is trimmed before the combo is positioned
                // by key.
                comboBoxEdit_Tipo_Transporte.CALTARIX_Posicionar_Item((exp.Tipo_Transporte ?? string.Empty).Trim(), 0);
                textEdit_Tipo_Transporte_Nome.Text = exp.Tipo_Transporte_Nome;
                textEdit_Aviso_Embarque.Text = exp.Aviso_Embarque;
                textEdit_Embarque_Origem.Text = exp.Embarque_Origem;
                textEdit_Embarque_Destino.Text = exp.Embarque_Destino;
                textEdit_Embarque_Navio.Text = exp.Embarque_Navio;
                // Data turns an unset stored date into null so the editor shows blank.
                dateEdit_Partida.EditValue = Data(exp.Data_Partida);
                dateEdit_Chegada.EditValue = Data(exp.Data_Chegada);
                dateEdit_Invoice.EditValue = Data(exp.Data_Invoice);
                memoEdit_Condicoes_Adicionais.Text = exp.Observacoes_Condicoes_Adicionais;
                memoEdit_Condicoes_Pagamento.Text = exp.Observacoes_Condicoes_Pagamento;
                memoEdit_Politica_Reclamacao.Text = exp.Observacoes_Politica_Reclamacao;
                memoEdit_Instrucoes_Pagamento.Text = exp.Observacoes_Transferencia_Pagamento;

                // The snapshot is taken only after every field is set, so the first Aplicar
                // compares against exactly what was loaded, already trimmed and without time of
                // day.
                myTela_Carregada = Valores_Tela();
                myCarregando = false;
                return null;
            }
            catch (Exception oERRO)
            {
                // The flag is cleared on failure too; otherwise every later Aplicar would return
                // early. The error is returned rather than thrown.
                myCarregando = false;
                return oERRO;
            }
        }

        /// <summary>Grava na exportação do pedido os campos alterados pelo vendedor.</summary>
        public void Aplicar()
        {
            // A null snapshot means Carregar has not finished successfully.
            if (!myEditavel || myCarregando || myPedido == null || myTela_Carregada == null)
            {
                return;
            }

            Dictionary<string, object> tela = Valores_Tela();
            // Equals(object, object) compares the boxed strings and DateTimes by value; if only
            // the vessel text changed, mexidos holds just "Navio".
            List<string> mexidos = tela.Keys.Where(k => !Equals(tela[k], myTela_Carregada[k])).ToList();
            if (mexidos.Count == 0)
            {
                return;
            }

            // All changed fields are written in a single Alterar_Exportacao call.
            myPedido.Alterar_Exportacao(x =>
            {
                foreach (string sCampo in mexidos)
                {
                    Gravar(x, sCampo, tela[sCampo]);
                }
            });
            // The snapshot is replaced only after writing, so the next call diffs against the
            // values just saved.
            myTela_Carregada = tela;
        }

        private Dictionary<string, object> Valores_Tela()
        {
            // Each key here must match a case in Gravar. Single-line texts are trimmed and memos
            // are kept as typed.
            return new Dictionary<string, object>
            {
                { "Tipo", Chave(comboBoxEdit_Tipo_Transporte) },
                { "Tipo_Nome", textEdit_Tipo_Transporte_Nome.Text.Trim() },
                { "Aviso", textEdit_Aviso_Embarque.Text.Trim() },
                { "Origem", textEdit_Embarque_Origem.Text.Trim() },
                { "Destino", textEdit_Embarque_Destino.Text.Trim() },
                { "Navio", textEdit_Embarque_Navio.Text.Trim() },
                { "Partida", Valor_Data(dateEdit_Partida) },
                { "Chegada", Valor_Data(dateEdit_Chegada) },
                { "Invoice", Valor_Data(dateEdit_Invoice) },
                { "Adicionais", memoEdit_Condicoes_Adicionais.Text },
                { "Pagamento", memoEdit_Condicoes_Pagamento.Text },
                { "Reclamacao", memoEdit_Politica_Reclamacao.Text },
                { "Transferencia", memoEdit_Instrucoes_Pagamento.Text }
            };
        }

        private static void Gravar(clsPedido_Venda_Exportacao x, string sCampo, object valor)
        {
            // For date keys valor is not a string, so sTexto is empty and goes unused.
            string sTexto = valor as string ?? string.Empty;
            switch (sCampo)
            {
                case "Tipo": x.Tipo_Transporte = sTexto; break;
                case "Tipo_Nome": x.Tipo_Transporte_Nome = sTexto; break;
                case "Aviso": x.Aviso_Embarque = sTexto; break;
                case "Origem": x.Embarque_Origem = sTexto; break;
                case "Destino": x.Embarque_Destino = sTexto; break;
                case "Navio": x.Embarque_Navio = sTexto; break;
                // Valor_Data always returns a DateTime, so this cast holds; a cleared editor gives
                // DateTime.MinValue.
                case "Partida": x.Data_Partida = (DateTime)valor; break;
                case "Chegada": x.Data_Chegada = (DateTime)valor; break;
                case "Invoice": x.Data_Invoice = (DateTime)valor; break;
                case "Adicionais": x.Observacoes_Condicoes_Adicionais = sTexto; break;
                case "Pagamento": x.Observacoes_Condicoes_Pagamento = sTexto; break;
                case "Reclamacao": x.Observacoes_Politica_Reclamacao = sTexto; break;
                case "Transferencia": x.Observacoes_Transferencia_Pagamento = sTexto; break;
            }
        }

        private static object Data(DateTime valor)
        {
            // MinValue or any year up to 1900 counts as unset and shows as null; any other value
            // loses its time of day.
            return (valor == DateTime.MinValue || valor.Year <= 1900) ? null : (object)valor.Date;
        }

        private static DateTime Valor_Data(DevExpress.XtraEditors.DateEdit campo)
        {
            // An empty editor yields MinValue, which Data maps back to blank on the next load.
            return campo.EditValue is DateTime d ? d.Date : DateTime.MinValue;
        }

        private static string Chave(DevExpress.XtraEditors.ComboBoxEdit combo)
        {
            // With no selection the key is empty; otherwise the item's key is looked up and
            // trimmed.
            return combo.SelectedItem == null ? string.Empty : (CALTARIX.Dicionario.Pegar_Chave(combo.SelectedItem) ?? string.Empty).Trim();
        }
    }
}
