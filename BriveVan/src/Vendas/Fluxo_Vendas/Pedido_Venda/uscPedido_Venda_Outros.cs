/*
 * Drives the sales order's "Outros" tab: it shows the order header's delivery address, XML flag
 * and internal contact, and lists the order's commissioned participants in a grid. Carregar copies
 * the order into the controls and snapshots the screen values. In edit mode, leaving a delivery
 * field or toggling the XML box calls Aplicar, which diffs the screen against that snapshot and
 * writes only the changed fields through Alterar_Cabecalho. The Buscar button saves pending edits,
 * lets the user pick an address in a dialog, stores it with Definir_Entrega and reloads the tab.
 * Nothing is saved until Carregar has run once.
 */
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;
using DevExpress.Utils;
using DevExpress.XtraEditors.DXErrorProvider;
using System;
using System.Collections.Generic;
using System.Linq;
using static BriveVan.Util;

namespace BriveVan.Vendas.Fluxo_Vendas.Pedido_Venda
{
    /// <summary>
    ///   Aba "Outros": endereço de entrega (e indicador XML), contato interno e demais
    ///   participantes comissionados.
    /// </summary>
    public partial class uscPedido_Venda_Outros : DevExpress.XtraEditors.XtraUserControl
    {
        private BriveVan.Negocios.Vendas.Pedidos.Pedido_Venda myPedido;
        /// <summary>
        /// Decides whether edit handlers are wired or all controls are locked; Aplicar also checks
        /// it before writing anything.
        /// </summary>
        private bool myEditavel;
        /// <summary>
        /// True while Carregar fills controls, so events raised by those assignments (such as
        /// CheckedChanged) do not write the loaded values back to the order.
        /// </summary>
        private bool myCarregando;
        /// <summary>
        /// Screen values as of the last load or save, keyed like _Valores_Tela; Aplicar compares
        /// against it and replaces it after each write.
        /// </summary>
        private Dictionary<string, object> myTela_Carregada;
        private BriveVan.Componentes.CALTARIXEndereco_Completo myEndereco =
            new BriveVan.Componentes.CALTARIXEndereco_Completo();

        /// <param name="bEditavel">false = só leitura</param>
        public uscPedido_Venda_Outros(bool bEditavel)
        {
            // Must be set before Inicializar_Componentes, which reads it to choose between
            // Ligar_Edicao and Bloquear.
            myEditavel = bEditavel;
            InitializeComponent();
            Inicializar_Componentes();
        }

        private void Inicializar_Componentes()
        {
            // The address editor is created in code and docked into the designer panel; reference
            // point and coordinates are hidden, so only the fields read by _Valores_Tela remain.
            myEndereco.Dock = System.Windows.Forms.DockStyle.Fill;
            myEndereco.CALTARIX_Esconder_Ponto_Referencia();
            myEndereco.CALTARIX_Esconder_Latitude_Longitude();
            panelControl_Endereco_Entrega.Controls.Add(myEndereco);

            gridView_Profissionais.CALTARIX_Ajustar_UI(new BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos
            {
                Editavel = DefaultBoolean.False,
                Exibir_Auto_Filtro = DefaultBoolean.False,
                Exibir_Indicador_Registro = DefaultBoolean.False,
                Exibir_Painel_Agrupamento = DefaultBoolean.False
            });
            // Sorting is off, so rows stay in the order of pedido.Participantes.Participantes.
            gridView_Profissionais.OptionsCustomization.AllowSort = false;

            if (myEditavel) Ligar_Edicao();
            else Bloquear();
        }

        private void Ligar_Edicao()
        {
            // Even in edit mode the internal contact and the participant buttons stay inactive;
            // only the delivery fields get save handlers below.
            textEdit_Contato_Interno.ReadOnly = true;
            textEdit_Contato_Interno.TabStop = false;
            simpleButton_Adicionar_Profissional.Enabled = false;
            simpleButton_Remover_Profissional.Enabled = false;

            textEdit_Entrega_Identificacao.Leave += (s, e) => Aplicar();
            textEdit_Entrega_Documento.Leave += (s, e) => Aplicar();
            myEndereco.Leave += (s, e) => Aplicar();
            checkEdit_Entrega_XML.CheckedChanged += (s, e) => Aplicar();
            simpleButton_Buscar_Endereco.Click += (s, e) => Buscar_Endereco();
        }

        /// <summary>Compara com o carregado; só grava o que mexeu.</summary>
        public void Aplicar()
        {
            // Returns early before the first Carregar (no order or snapshot), during a load, or in
            // read-only mode.
            if (!myEditavel || myCarregando || myTela_Carregada == null || myPedido == null) return;

            var tela = _Valores_Tela();
            // Both dictionaries come from _Valores_Tela, so every key exists in the snapshot.
            // Equals compares strings by value and boxed bools by value; for example, editing only
            // the CEP gives mexidos = ["CEP"], so only Entrega_Endereco_CEP is written.
            var mexidos = tela.Keys.Where(k => !Equals(tela[k], myTela_Carregada[k])).ToList();
            if (mexidos.Count == 0) return;

            myPedido.Alterar_Cabecalho(p =>
            {
                foreach (var campo in mexidos) _Gravar(p, campo, tela[campo]);
            });
            // Updating the snapshot makes a second Leave with no new edits find zero changes and
            // skip the write.
            myTela_Carregada = tela;
        }

        private Dictionary<string, object> _Valores_Tela()
        {
            return new Dictionary<string, object>
            {
                { "Identificacao", textEdit_Entrega_Identificacao.Text.Trim() },
                { "Documento", textEdit_Entrega_Documento.Text.Trim() },
                { "Logradouro", myEndereco.Logradouro },
                { "Numero", myEndereco.Numero },
                { "Complemento", myEndereco.Complemento },
                { "Bairro", myEndereco.Bairro },
                { "Cidade", myEndereco.Cidade },
                { "UF", myEndereco.UF },
                { "Pais", myEndereco.Pais },
                { "CEP", myEndereco.CEP },
                { "Envia_XML", checkEdit_Entrega_XML.Checked }
            };
        }

        private static void _Gravar(IVenda_Cabecalho o, string sCampo, object valor)
        {
            // A null address value becomes an empty string. For Envia_XML, s is unused because
            // valor is unboxed to bool; an unknown key matches no case and writes nothing.
            var s = valor as string ?? string.Empty;
            switch (sCampo)
            {
                case "Identificacao": o.Entrega_Endereco_Identificacao = s; break;
                case "Documento": o.Entrega_Endereco_CPF_CNPJ = s; break;
                case "Logradouro": o.Entrega_Endereco_Logradouro = s; break;
                case "Numero": o.Entrega_Endereco_Numero = s; break;
                case "Complemento": o.Entrega_Endereco_Compplemento = s; break; // nome da propriedade existente
                case "Bairro": o.Entrega_Endereco_Bairro = s; break;
                case "Cidade": o.Entrega_Endereco_Cidade = s; break;
                case "UF": o.Entrega_Endereco_UF = s; break;
                case "Pais": o.Entrega_Endereco_Pais = s; break;
                case "CEP": o.Entrega_Endereco_CEP = s; break;
                case "Envia_XML": o.Entrega_Endereco_Envia_XML = (bool)valor; break;
            }
        }

        /// <summary>
        ///   Busca os endereços de entrega disponíveis para o pedido e, ao escolher um,
        ///   grava-o no pedido.
        /// </summary>
        private void Buscar_Endereco()
        {
            if (myPedido == null) return;

            try
            {
                // Saves pending screen edits first, so the search runs against the values the user
                // sees.
                Aplicar();   // o que estiver na tela é o que vale na busca

                Util.Trabalho.Iniciar(true);

                Exception eErro;
                List<BriveVan.Negocios.Vendas.Venda_Endereco_Entrega> lEnderecos;

                eErro = myPedido.Enderecos_Entrega(out lEnderecos);

                // Called before any message is shown, so the Iniciar state does not stay active
                // behind dialogs.
                Util.Trabalho.Descansar();

                if (eErro != null)
                {
                    // Informative exceptions are shown as plain messages; any other error goes to
                    // the general error handler.
                    if (eErro is CALTARIX.Exceptions.MensagemInformativa_Exception)
                        Util.Mensagem.Exibir_Informacao(eErro.Message);
                    else
                        Util.Erros.Processar_Erro(eErro);
                    return;
                }

                using (var frm = new frmVenda_Enderecos_Entrega())
                {
                    frm.Carregar(lEnderecos);
                    // Cancelling the dialog leaves the order unchanged.
                    if (frm.ShowDialog() != System.Windows.Forms.DialogResult.OK) return;

                    // Grava o endereço escolhido no pedido
                    myPedido.Definir_Entrega(frm.Escolhido);
                }

                // Recarrega a tela para refletir o endereço gravado
                eErro = Carregar(myPedido);
                // Reloading also resets the snapshot, so later Aplicar calls compare against the
                // chosen address instead of the old one.
                if (eErro != null)
                    Util.Erros.Processar_Erro(eErro);
            }
            catch (Exception erro)
            {
                // Also ends the Iniciar state when an exception escapes the try block.
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(erro);
            }
        }

        private void Bloquear()
        {
            // Locks each editor kind on the control, including the Buscar and participant buttons.
            this.CALTARIX_Bloquear_Controles_TextEdit(true);
            this.CALTARIX_Bloquear_Controles_MemoEdit(true);
            this.CALTARIX_Bloquear_Controles_ComboBoxEdit(true);
            this.CALTARIX_Bloquear_Controles_CheckEdit(true);
            this.CALTARIX_Bloquear_Controles_SimpleButton(true);
        }

        /// <summary>
        /// Errors are returned, not thrown; null means success.
        /// </summary>
        public Exception Carregar(BriveVan.Negocios.Vendas.Pedidos.Pedido_Venda pedido)
        {
            try
            {
                myPedido = pedido;
                // Set before any control assignment, because those assignments can raise handlers
                // that call Aplicar.
                myCarregando = true;

                var cab = pedido.Cabecalho.Pedido;

                textEdit_Entrega_Identificacao.Text = cab.Entrega_Endereco_Identificacao;
                textEdit_Entrega_Documento.Text = cab.Entrega_Endereco_CPF_CNPJ;
                myEndereco.Logradouro = cab.Entrega_Endereco_Logradouro;
                myEndereco.Numero = cab.Entrega_Endereco_Numero;
                myEndereco.Complemento = cab.Entrega_Endereco_Compplemento;
                myEndereco.Bairro = cab.Entrega_Endereco_Bairro;
                myEndereco.Cidade = cab.Entrega_Endereco_Cidade;
                myEndereco.UF = cab.Entrega_Endereco_UF;
                myEndereco.Pais = cab.Entrega_Endereco_Pais;
                myEndereco.CEP = cab.Entrega_Endereco_CEP;
                checkEdit_Entrega_XML.Checked = cab.Entrega_Endereco_Envia_XML;

                textEdit_Contato_Interno.Text = cab.Contato_Interno;

                var lProfissionais = new List<Linha_Profissional>();
                foreach (var p in pedido.Participantes.Participantes)
                {
                    var fornecedor = p.Fornecedor;
                    var condicao = p.Condicao_Pagamento;
                    lProfissionais.Add(new Linha_Profissional
                    {
                        GridCol_Profissional_Codigo = fornecedor == null ? string.Empty : fornecedor.Codigo.Trim(),
                        GridCol_Profissional_Nome = fornecedor == null ? string.Empty : (fornecedor.Fantasia ?? string.Empty).Trim(),
                        GridCol_Condicao_Pagamento_Nome = condicao == null ? string.Empty : condicao.Nome.Trim(),
                        GridCol_Comissao_Percentual = p.Percentual_Comissao == -1 ? 0 : p.Percentual_Comissao,
                        GridCol_Valor = p.Valor
                    });
                }

                // The grid binds by property name, matching the column FieldName values in
                // Linha_Profissional.
                gridControl_Profissionais.DataSource = lProfissionais;

                // Locks again after filling, so controls stay read-only after a reload.
                if (!myEditavel) Bloquear();

                // Taken after every control is filled, so the snapshot matches exactly what
                // _Valores_Tela reads now.
                myTela_Carregada = _Valores_Tela();
                myCarregando = false;

                return null;
            }
            catch (Exception e)
            {
                // Cleared on failure too; otherwise Aplicar would ignore every later edit.
                myCarregando = false;
                return e;
            }
        }

        /// <summary>
        /// Property names must equal the grid columns' FieldName strings; the footer counts rows on
        /// the name column and sums GridCol_Valor.
        /// </summary>
        private class Linha_Profissional
        {
            public string GridCol_Profissional_Codigo { get; set; } = string.Empty;
            public string GridCol_Profissional_Nome { get; set; } = string.Empty;
            public string GridCol_Condicao_Pagamento_Nome { get; set; } = string.Empty;
            public decimal GridCol_Comissao_Percentual { get; set; }
            public decimal GridCol_Valor { get; set; }
        }
    }
}
