/*
 * Lists front-store sales orders or quotes from the on-screen filters, with a radio group choosing
 * which of the two. It shows the focused document's items and notes and runs actions on it:
 * invoice, convert a quote to an order, delete, cancel, change seller, edit internal notes and
 * print. The host calls CALTARIX_Mostrar each time the control is shown; the first call loads the
 * profile and print menus and resets the filters, and every call re-checks the cash register and
 * reloads the grid. Filters go through Filtros_Tela into Frente_Loja_Manutencao.Consultar, and
 * each action ends with Atualizar and an ID to refocus. The myCarregando flag is raised while code
 * sets editors or the grid, so their change events start no reloads, and actions that return
 * restrictions pass them through Autorizar before the real call.
 */
using CALTARIX;
using CALTARIX.Extensions;

using BriveVan.Faturamento.Manutencao_Faturamento;
using BriveVan.Negocios.Faturamento.Caixa;
using BriveVan.Negocios.Vendas;
using BriveVan.Negocios.Vendas.Frente_Loja;
using BriveVan.Negocios.Vendas.Pedidos;
using BriveVan.Vendas.Fluxo_Vendas;
using BriveVan._Util.Seguranca;

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace BriveVan._Frente_Loja
{
    public partial class uscFL_Manutencao_Pedidos : DevExpress.XtraEditors.XtraUserControl
    {
        #region Variáveis

        /// <summary>
        /// Raised while code fills editors or rebinds the grid. The radio-group handler and
        /// Mostrar_Selecionado return early while it is true, so changes made by code cause no
        /// extra queries.
        /// </summary>
        private bool myCarregando = false;
        /// <summary>
        /// Stays false until the first CALTARIX_Mostrar finishes its setup block. Until then each
        /// show reloads the print menus, resets the document type and clears the filters.
        /// </summary>
        private bool myIniciada = false;
        /// <summary>
        /// Seller ID returned by Frente_Loja_Manutencao.Vendedor_Restrito; empty means no
        /// restriction. When set, the seller filter is made read-only and Limpar_Filtros always
        /// puts this seller back into it.
        /// </summary>
        private string myVendedor_Restrito = string.Empty;

        /// <summary>
        /// int.MinValue means no document is waiting to be selected. CALTARIX_Documento_Salvo sets
        /// it, and the next CALTARIX_Mostrar uses it and resets it.
        /// </summary>
        private int myDocumento_A_Selecionar = int.MinValue;

        /// <summary>
        /// One report helper per print menu. Carregar_Impressao binds each one to its drop-down
        /// button and location key, and Ajustar_Tipo shows a button only if its helper reports
        /// Possui_Modelo.
        /// </summary>
        private readonly Componentes.CALTARIXCustomRPT.CALTARIXCustomRPT myCustomRPT_Etiquetas = new Componentes.CALTARIXCustomRPT.CALTARIXCustomRPT();
        private readonly Componentes.CALTARIXCustomRPT.CALTARIXCustomRPT myCustomRPT_Listagem = new Componentes.CALTARIXCustomRPT.CALTARIXCustomRPT();
        private readonly Componentes.CALTARIXCustomRPT.CALTARIXCustomRPT myCustomRPT_Pedido = new Componentes.CALTARIXCustomRPT.CALTARIXCustomRPT();
        private readonly Componentes.CALTARIXCustomRPT.CALTARIXCustomRPT myCustomRPT_Orcamento = new Componentes.CALTARIXCustomRPT.CALTARIXCustomRPT();

        /// <summary>
        /// Front-store profile, loaded on demand by Carregar_Impressao or Gerar_Pedido. While it is
        /// null, the Excluir button stays visible.
        /// </summary>
        private Frente_Loja_Perfil myPerfil;

        #endregion

        #region Propriedades

        /// <summary>
        /// Last document reported through CALTARIX_Documento_Salvo. It stays int.MinValue until
        /// that call, and nothing else in this class changes it.
        /// </summary>
        public int CALTARIX_Documento_Selecionado_ID { get; private set; } = int.MinValue;
        public bool CALTARIX_Documento_Selecionado_Orcamento { get; private set; } = false;

        #endregion

        #region CALTARIXDetalhar_EventArgs

        /// <summary>
        /// Payload of CALTARIX_Detalhar. Detalhar fills only ID, Numero, Orcamento and Balcao,
        /// while Gerar_Pedido also fills Convertido_Do_Orcamento, Cliente and Exige_Fechamento for
        /// the order it just created, so handlers must accept the empty defaults.
        /// </summary>
        public class Detalhar_EventArgs : System.EventArgs
        {
            #region Propriedades

            public int ID { get; set; }

            public string Numero { get; set; } = string.Empty;

            public bool Orcamento { get; set; }
            public bool Balcao { get; set; }

            public string Convertido_Do_Orcamento { get; set; } = string.Empty;

            public string Cliente { get; set; } = string.Empty;

            public bool Exige_Fechamento { get; set; }

            #endregion
        }

        #endregion

        #region Construtores

        /// <summary>
        /// All setup beyond the designer happens in Inicializar_Componentes; loading the documents
        /// waits for CALTARIX_Mostrar.
        /// </summary>
        public uscFL_Manutencao_Pedidos()
        {
            InitializeComponent();

            Inicializar_Componentes();
        }

        #endregion

        #region Inicializar Componentes

        private void Inicializar_Componentes()
        {
            // At design time no database is available, so the grids, lookups and event handlers
            // are left unconfigured.
            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime) return;

            var attrs = new Componentes.Extensoes.ExtGridView.GridView_Atributos()
            {
                Editavel = DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Checkbox_Selecao = true,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = false
            };

            // The same attribute set is applied to both grids. Only the documents grid keeps
            // selection checkboxes, which Trocar_Vendedor reads to change several documents at
            // once.
            Componentes.Extensoes.ExtGridView.CALTARIX_Ajustar_UI(gridView_Documentos, attrs);

            // The attribute object is reused, so turning the checkbox off after the documents grid
            // was adjusted affects only the items grid.
            attrs.Exibir_Checkbox_Selecao = false;
            Componentes.Extensoes.ExtGridView.CALTARIX_Ajustar_UI(gridView_Itens, attrs);
            gridControl_Itens.TabStop = false;

            radioGroup_Documento.Properties.Columns = 2;

            comboBoxEdit_Serie.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;

            // The notes boxes only display the focused row's text. Internal notes are changed
            // through Editar_Observacao_Interna, which saves them and reloads.
            foreach (var memo in new[] { memoEdit_Observacoes_Internas, memoEdit_Observacoes_Cliente })
            {
                memo.Properties.ReadOnly = true;
                memo.TabStop = false;
            }

            labelControl_Situacao.Text = string.Empty;

            //--

            ConexaoSqlClient objConexao = null;

            // One connection feeds all lookups. A failure is reported and leaves the later lookups
            // unloaded, and the finally block closes the connection only when it is still open.
            try
            {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                caltarixFiltro_Filial.CALTARIX_Permitir_Opcao_Todos = true;
                caltarixFiltro_Filial.CALTARIX_Carregar(objConexao);

                caltarixFiltro_Tipo_Movimento.CALTARIX_Permitir_Opcao_Todos = true;
                caltarixFiltro_Tipo_Movimento.CALTARIX_Carregar(objConexao, false);

                // The series combo gets an all-series item labelled "<TODAS>"; Chave later turns a
                // key of "-1" into an empty filter.
                Componentes.Extensoes.ExtComboBoxEdit.CALTARIX_Carregar_Serie_Fiscal(comboBoxEdit_Serie, objConexao, true, "<TODAS>");

                caltarixFiltro_Vendedor.CALTARIX_Permitir_Opcao_Todos = true;
                caltarixFiltro_Vendedor.CALTARIX_Carregar(objConexao, Componentes.Filtros.CALTARIXFiltro_Vendedor_searchLookUpEdit.eLoadType.Apenas_Ativos);

                caltarixFiltro_Condicao.CALTARIX_Permitir_Opcao_Todos = true;
                caltarixFiltro_Condicao.CALTARIX_Carregar(objConexao, Componentes.Filtros.CALTARIXFiltro_Condicao_Pagto_searchLookUpEdit.eModo.Todos, false);
            }
            catch (Exception ex)
            {
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    objConexao.Fechar();
                }
            }

            myVendedor_Restrito = Frente_Loja_Manutencao.Vendedor_Restrito();

            // The read-only lookup keeps a restricted seller from widening the list to other
            // sellers; Limpar_Filtros fills in the value.
            if (myVendedor_Restrito != string.Empty)
            {
                caltarixFiltro_Vendedor.CALTARIX_Controle_SearchLookUpEdit.Properties.ReadOnly = true;
                caltarixFiltro_Vendedor.TabStop = false;
            }

            //--

            radioGroup_Documento.EditValueChanged += (s, e) =>
            {
                // Ignores the assignment made by CALTARIX_Mostrar, which calls Ajustar_Tipo and
                // Limpar_Filtros itself.
                if (myCarregando) return;

                // Button states must follow the new type before the query; Atualizar(int.MinValue)
                // then focuses the last row.
                Ajustar_Tipo();
                Atualizar(int.MinValue);
            };

            simpleButton_Atualizar.Click += (s, e) => { Atualizar(int.MinValue); };
            simpleButton_Limpar.Click += (s, e) => { Limpar_Filtros(); Atualizar(int.MinValue); };

            textEdit_Numero.KeyDown += (s, e) =>
            {
                if (e.KeyCode != Keys.Return) return;

                // SuppressKeyPress keeps the Enter key from reaching the editor after it has
                // started the query.
                e.Handled = true;
                e.SuppressKeyPress = true;

                Atualizar(int.MinValue);
            };

            // Rebinding in Atualizar also moves the focus, but myCarregando makes
            // Mostrar_Selecionado skip those events, and Atualizar calls it once afterwards.
            gridView_Documentos.FocusedRowChanged += (s, e) => { Mostrar_Selecionado(); };

            simpleButton_Detalhes.Click += (s, e) => { Detalhar(); };
            // The hit test keeps double clicks on headers or empty space from opening details.
            gridView_Documentos.DoubleClick += (s, e) => { if (gridView_Documentos.CalcHitInfo(gridControl_Documentos.PointToClient(Control.MousePosition)).InRow) Detalhar(); };
            // Enter on the documents grid opens the focused row, the same as the Detalhes button.
            gridView_Documentos.KeyDown += (s, e) =>
            {
                if (e.KeyCode != Keys.Return) return;

                e.Handled = true;
                Detalhar();
            };

            simpleButton_Faturar.Click += (s, e) => { Faturar(); };

            simpleButton_Gerar_Pedido.Click += (s, e) => { Gerar_Pedido(); };

            simpleButton_Excluir.Click += (s, e) => { Excluir(); };
            simpleButton_Cancelar.Click += (s, e) => { Cancelar(); };

            simpleButton_Vendedor.Click += (s, e) => { Trocar_Vendedor(); };
            simpleButton_Observacao_Interna.Click += (s, e) => { Editar_Observacao_Interna(); };
        }

        #endregion

        #region Métodos públicos

        /// <summary>
        /// Records a saved document without querying. The next CALTARIX_Mostrar switches to its
        /// type (order or quote), resets the filters and focuses it if the query returns it.
        /// </summary>
        public void CALTARIX_Documento_Salvo(int iDocumento_ID, bool bOrcamento)
        {
            CALTARIX_Documento_Selecionado_ID = iDocumento_ID;
            CALTARIX_Documento_Selecionado_Orcamento = bOrcamento;

            myDocumento_A_Selecionar = iDocumento_ID;
        }

        public void CALTARIX_Mostrar()
        {
            // The profile and print menus load before Ajustar_Tipo because button visibility
            // depends on them.
            if (!myIniciada) Carregar_Impressao();

            // Setup runs on the first show and whenever a saved document is pending. For example,
            // after CALTARIX_Documento_Salvo(42, true) the radio is set to ORCAMENTOS under
            // myCarregando and the filters reset to the quote defaults. Atualizar(42) then focuses
            // quote 42 if it is listed, otherwise the last row.
            if (!myIniciada || (myDocumento_A_Selecionar != int.MinValue))
            {
                myCarregando = true;

                try
                {
                    radioGroup_Documento.EditValue = myDocumento_A_Selecionar != int.MinValue && CALTARIX_Documento_Selecionado_Orcamento ? "ORCAMENTOS" : "PEDIDOS";
                }
                finally
                {
                    myCarregando = false;
                }

                Ajustar_Tipo();
                Limpar_Filtros();

                myIniciada = true;
            }

            // The pending ID is used up before the query, so a later show without a new save keeps
            // the user's filters.
            int iSelecionar = myDocumento_A_Selecionar;
            myDocumento_A_Selecionar = int.MinValue;

            // The cash-register state can change between shows, so the Faturar button is
            // re-evaluated every time.
            Ajustar_Faturar();

            Atualizar(iSelecionar);

            gridControl_Documentos.Focus();
        }

        /// <summary>
        /// Deletion entry for callers outside the grid. The row is built from the arguments alone,
        /// so only ID, Numero and Cliente are set, and the result is true only when the order was
        /// deleted.
        /// </summary>
        public bool CALTARIX_Excluir_Pedido(int iSelo_ID, string sNumero, string sCliente)
        {
            return Excluir(new Frente_Loja_Manutencao.Linha() { ID = iSelo_ID, Numero = sNumero, Cliente = sCliente });
        }

        #endregion

        #region Métodos privados

        #region Ajustar_Tipo

        /// <summary>
        /// Reads the radio group each time: "ORCAMENTOS" means quotes, and any other value is
        /// treated as orders.
        /// </summary>
        private bool Orcamento => Convert.ToString(radioGroup_Documento.EditValue) == "ORCAMENTOS";

        /// <summary>
        /// Enables or shows buttons for the current document type. Report buttons appear only when
        /// their helper has a model, so the result is complete only after Carregar_Impressao.
        /// </summary>
        private void Ajustar_Tipo()
        {
            // Excluir e Cancelar atuam em pedidos a faturar. Em orçamento o caminho é outro.
            bool bPedidos = !Orcamento;

            simpleButton_Excluir.Enabled = bPedidos;
            simpleButton_Cancelar.Enabled = bPedidos;
            checkEdit_Pendentes.Enabled = bPedidos;
            simpleButton_Faturar.Enabled = bPedidos;

            simpleButton_Gerar_Pedido.Enabled = Orcamento;

            // Excluir is hidden only when a loaded profile has Excluir_Desligado; the profile
            // governs it, not the document type.
            layoutControlItem_Excluir.Visibility = myPerfil != null && myPerfil.Excluir_Desligado ? DevExpress.XtraLayout.Utils.LayoutVisibility.Never : DevExpress.XtraLayout.Utils.LayoutVisibility.Always;

            layoutControlItem_Imprimir_Pedido.Visibility = bPedidos && myCustomRPT_Pedido.Possui_Modelo ? DevExpress.XtraLayout.Utils.LayoutVisibility.Always : DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            layoutControlItem_Imprimir_Orcamento.Visibility = Orcamento && myCustomRPT_Orcamento.Possui_Modelo ? DevExpress.XtraLayout.Utils.LayoutVisibility.Always : DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

            layoutControlItem_Etiquetas.Visibility = bPedidos && myCustomRPT_Etiquetas.Possui_Modelo ? DevExpress.XtraLayout.Utils.LayoutVisibility.Always : DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

            // The listing applies to both types because it uses the screen filters, not the
            // focused row.
            layoutControlItem_Listagem.Visibility = myCustomRPT_Listagem.Possui_Modelo ? DevExpress.XtraLayout.Utils.LayoutVisibility.Always : DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
        }

        #endregion

        #region Impressão

        /// <summary>
        /// Location keys passed to the report helpers. Each is the full type name plus a suffix,
        /// e.g. "BriveVan._Frente_Loja.uscFL_Manutencao_Pedidos#Pedido".
        /// </summary>
        public static string Local_Pedido => typeof(uscFL_Manutencao_Pedidos).FullName + "#Pedido";
        public static string Local_Orcamento => typeof(uscFL_Manutencao_Pedidos).FullName + "#Orcamento";
        public static string Local_Etiquetas => typeof(uscFL_Manutencao_Pedidos).FullName + "#Etiquetas";
        public static string Local_Listagem => typeof(uscFL_Manutencao_Pedidos).FullName + "#Listagem";

        /// <summary>
        /// Loads the profile if it is missing, builds the four print menus and subscribes to their
        /// print events. A profile load error is reported, but the menus still load.
        /// </summary>
        private void Carregar_Impressao()
        {
            if (myPerfil == null)
            {
                System.Exception exErro = Frente_Loja_Perfil.Carregar(out myPerfil);

                if (exErro != null)
                {
                    Util.Erros.Processar_Erro(exErro);
                }
            }

            try
            {
                myCustomRPT_Pedido.Carregar_PopupMenu(dropDownButton_Imprimir_Pedido, Local_Pedido, "Imprimir", false);
                myCustomRPT_Orcamento.Carregar_PopupMenu(dropDownButton_Imprimir_Orcamento, Local_Orcamento, "Imprimir", false);
                myCustomRPT_Etiquetas.Carregar_PopupMenu(dropDownButton_Etiquetas, Local_Etiquetas, "Etiquetas", true);
                myCustomRPT_Listagem.Carregar_PopupMenu(dropDownButton_Listagem, Local_Listagem, "Listagem", false);
            }
            catch (Exception ex)
            {
                Util.Erros.Processar_Erro(ex);
            }

            // Each menu's print request is routed here. The orçamento flag lets Imprimir refuse
            // requests that do not match the radio group.
            myCustomRPT_Pedido.CALTARIX_Imprimir_Modo_SingleKey += (s, e) => { Imprimir(e, bOrcamento: false); };
            myCustomRPT_Orcamento.CALTARIX_Imprimir_Modo_SingleKey += (s, e) => { Imprimir(e, bOrcamento: true); };
            myCustomRPT_Etiquetas.CALTARIX_Imprimir_Modo_SingleKey += (s, e) => { Imprimir_Etiqueta(e); };
            myCustomRPT_Listagem.CALTARIX_Imprimir_Modo_SingleKey += (s, e) => { Imprimir_Listagem(e); };
        }

        /// <summary>
        /// Prepares a label print for the focused order by setting e.RPT and e.SelectionFormula.
        /// Early returns leave e.Cancelar untouched, so only a fully prepared request clears it.
        /// </summary>
        private void Imprimir_Etiqueta(Componentes.CALTARIXCustomRPT.CALTARIXCustomRPT.CALTARIXImprimirEventArgs e)
        {
            Frente_Loja_Manutencao.Linha objLinha = Selecionado();

            // Labels apply to orders only.
            if (objLinha == null || Orcamento) return;

            // Looks up the order's document key. The selection formula below needs it as
            // upper-case GUID text, and Guid.Parse throws if the key is not a GUID.
            Exception exErro = Frente_Loja_Manutencao.Chave(false, objLinha.ID, out string sDocumento_Fiscal);

            if (exErro != null)
            {
                Util.Trabalho.Descansar();

                Exibir_Erro(exErro);

                return;
            }

            string sSelectionFormula = "{Sell_Order.selo_pkey} = '" + Guid.Parse(sDocumento_Fiscal).ToString().ToUpper() + "'";

            // A model name may carry a marker suffix that selects extra work and is removed before
            // printing. For example, "Etiqueta.rpt.SINAL_TROCA" becomes "Etiqueta.rpt" plus the
            // formula f_sinal.
            if (e.RPT.EndsWith(".SINAL_TROCA", StringComparison.OrdinalIgnoreCase))
            {
                e.RPT = e.RPT.Substring(0, (e.RPT.Length - ".SINAL_TROCA".Length));

                exErro = Frente_Loja_Manutencao.Valor_Sinal_Troca(objLinha.ID, out decimal dSinal);

                if (exErro != null)
                {
                    Util.Trabalho.Descansar();

                    Exibir_Erro(exErro);

                    return;
                }

                // Invariant culture keeps a decimal point in the report formula, so the value is
                // written "12.5" and not "12,5".
                e.caltarixCrystalReports.CALTARIX_Adicionar_Formula("f_sinal", dSinal.ToString(CultureInfo.InvariantCulture));
            }
            else if (e.RPT.EndsWith(".GARANTIA", StringComparison.OrdinalIgnoreCase))
            {
                // Example: the model "Garantia.rpt.GARANTIA" gives sRPT "Garantia.rpt" and
                // sRPT_Servicos "Garantia_Servico.rpt". The services name keeps no folder part
                // from sRPT, because only the file name and extension are used.
                string sRPT = e.RPT.Substring(0, (e.RPT.Length - ".GARANTIA".Length));
                string sRPT_Servicos = Path.GetFileNameWithoutExtension(sRPT) + "_Servico" + Path.GetExtension(sRPT);

                exErro = Frente_Loja_Manutencao.Contar_Produtos_Servicos(objLinha.ID, out int iQ_Produtos, out int iQ_Servicos);

                if (exErro != null)
                {
                    Util.Trabalho.Descansar();

                    Exibir_Erro(exErro);

                    return;
                }

                // With no products and no services, the user is told and nothing prints.
                if (iQ_Produtos == 0 && iQ_Servicos == 0)
                {
                    Util.Trabalho.Descansar();

                    Util.Mensagem.Exibir_Informacao("O pedido não tem item para a etiqueta de garantia.");

                    return;
                }

                // With both kinds, the services label is rendered and shown here at once, and the
                // event then carries the products label. A failure here is reported without
                // stopping the products label.
                if (iQ_Produtos > 0 && iQ_Servicos > 0)
                {
                    var caltarixCrystalReports = new Componentes.CALTARIXCrystalReports.CALTARIXCrystalReports() { CALTARIX_SelectionFormula = sSelectionFormula + " AND {Product.prod_service} = true" };

                    Exception exErro2 = caltarixCrystalReports.CALTARIX_Renderizar_e_Exibir(sRPT_Servicos, "Etiqueta Garantia de Serviços");

                    if (exErro2 != null)
                    {
                        Util.Erros.Processar_Erro(exErro2);
                    }
                }

                // With only one kind, 3 products and 0 services print sRPT filtered to non-service
                // products, while 0 products and 2 services print sRPT_Servicos filtered to
                // services.
                e.RPT = iQ_Produtos > 0 ? sRPT : sRPT_Servicos;
                sSelectionFormula += iQ_Produtos > 0 ? " AND {Product.prod_service} = false" : " AND {Product.prod_service} = true";
            }

            e.SelectionFormula = sSelectionFormula;
            e.Cancelar = false;
        }

        /// <summary>
        /// The listing uses the screen filters rather than the focused row, so it works with any
        /// selection. A ".REBATE" suffix on the model name is stripped and switches to the rebate
        /// preparation, and both paths return a selection formula and the period text passed as
        /// f_Periodo.
        /// </summary>
        private void Imprimir_Listagem(Componentes.CALTARIXCustomRPT.CALTARIXCustomRPT.CALTARIXImprimirEventArgs e)
        {
            string sSelectionFormula, sPeriodo;
            Exception exErro;

            if (e.RPT.EndsWith(".REBATE", StringComparison.OrdinalIgnoreCase))
            {
                e.RPT = e.RPT.Substring(0, (e.RPT.Length - ".REBATE".Length));
                exErro = Frente_Loja_Manutencao.Preparar_Listagem_Rebate(Filtros_Tela(), out sSelectionFormula, out sPeriodo);
            }
            else
            {
                exErro = Frente_Loja_Manutencao.Formula_Listagem(Filtros_Tela(), out sSelectionFormula, out sPeriodo);
            }

            if (exErro != null)
            {
                Util.Trabalho.Descansar();

                Exibir_Erro(exErro);

                return;
            }

            e.SelectionFormula = sSelectionFormula;
            e.caltarixCrystalReports.CALTARIX_Adicionar_Formula("f_Periodo", sPeriodo);

            e.Cancelar = false;
        }

        /// <summary>
        /// Prints the focused order or quote through Util_Venda_Impressao. The bOrcamento flag
        /// comes from the menu that fired, and when it differs from the radio group the request is
        /// ignored, so the order menu never prints a quote row and the quote menu never prints an
        /// order.
        /// </summary>
        private void Imprimir(Componentes.CALTARIXCustomRPT.CALTARIXCustomRPT.CALTARIXImprimirEventArgs e, bool bOrcamento)
        {
            Frente_Loja_Manutencao.Linha objLinha = Selecionado();

            if (objLinha == null || Orcamento != bOrcamento) return;

            // Passes bOrcamento so the key is looked up for the right document kind.
            Exception exErro = Frente_Loja_Manutencao.Chave(bOrcamento, objLinha.ID, out string sDocumento_Fiscal);

            if (exErro != null)
            {
                Util.Trabalho.Descansar();

                Exibir_Erro(exErro);

                return;
            }

            // Quotes also pass an origin string built from the type name; orders do not.
            if (bOrcamento)
            {
                Util_Venda_Impressao.Imprimir_Orcamento(e, sDocumento_Fiscal, GetType().FullName + ".Imprimir()");
            }
            else
            {
                Util_Venda_Impressao.Imprimir_Pedido(e, sDocumento_Fiscal);
            }
        }

        #endregion

        #region Faturar

        /// <summary>
        /// Shows Faturar only when the caixa of the current station reports Aberto; any error or
        /// exception leaves it hidden.
        /// </summary>
        private void Ajustar_Faturar()
        {
            bool bFaturar = false;

            try
            {
                Exception exErro = Controle_Caixa.Consultar(Util.Sessao.Sessao_Atual.Nome_Estacao, out Controle_Caixa.Situacao_Caixa objSituacao);

                if (exErro != null)
                {
                    Util.Erros.Processar_Erro(exErro);
                }
                else
                {
                    // Only Aberto counts here, while Faturar itself checks Liberado before
                    // invoicing.
                    bFaturar = objSituacao.Situacao == Controle_Caixa.eSituacao.Aberto;
                }
            }
            catch (Exception ex)
            {
                Util.Erros.Processar_Erro(ex);
            }

            layoutControlItem_Faturar.Visibility = bFaturar ? DevExpress.XtraLayout.Utils.LayoutVisibility.Always : DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
        }

        #endregion

        #region Filtros / Atualizar

        /// <summary>
        /// Resets every filter to its default. Padrao depends on Orcamento, so the radio group must
        /// already hold the wanted type, as CALTARIX_Mostrar ensures.
        /// </summary>
        private void Limpar_Filtros()
        {
            myCarregando = true;

            try
            {
                // Gives the default period and pending flag for today. Inicio and Fim are read
                // with .Value, so Padrao is expected to fill both.
                var objFiltros = Frente_Loja_Manutencao.Filtros.Padrao(System.DateTime.Today, Orcamento);

                caltarixFiltro_Filial.Filial = null;

                caltarixFiltro_Tipo_Movimento.CALTARIX_Limpar();
                // Index 0 is the first item the series loader put into the combo.
                comboBoxEdit_Serie.SelectedIndex = 0;

                textEdit_Numero.Text = string.Empty;

                caltarixPeriodo.CALTARIX_Data_Inicial = objFiltros.Inicio.Value;
                caltarixPeriodo.CALTARIX_Data_Final = objFiltros.Fim.Value;

                // A restricted seller gets a seller object with only the ID set; everyone else
                // gets no seller, which means all sellers.
                caltarixFiltro_Vendedor.CALTARIX_Vendedor = myVendedor_Restrito == string.Empty ? null : new Objetos.clsVendedor(null) { ID = myVendedor_Restrito };
                caltarixFiltro_Condicao.Condicao_Pagamento = null;
                caltarixFiltro_Clientes.CALTARIX_Limpar();

                // The default comes from Padrao; Ajustar_Tipo disables the checkbox for quotes.
                checkEdit_Pendentes.Checked = objFiltros.Pendentes;
            }
            finally
            {
                myCarregando = false;
            }
        }

        /// <summary>
        /// Collects the screen into one filter object, used by Consultar and by the listing print.
        /// Empty strings and null dates mean no restriction; for example, an unfilled period sends
        /// Inicio and Fim as null.
        /// </summary>
        private Frente_Loja_Manutencao.Filtros Filtros_Tela()
        {
            var objFiltros = new Frente_Loja_Manutencao.Filtros()
            {
                Orcamento = Orcamento,

                Filial_ID = caltarixFiltro_Filial.Filial == null ? string.Empty : caltarixFiltro_Filial.Filial.ID,

                Tipo_Movimento_ID = caltarixFiltro_Tipo_Movimento.CALTARIX_Tipo_Movimento == null ? string.Empty : caltarixFiltro_Tipo_Movimento.CALTARIX_Tipo_Movimento.Pkey,
                Serie_ID = Chave(comboBoxEdit_Serie),

                Vendedor_ID = caltarixFiltro_Vendedor.CALTARIX_Vendedor == null ? string.Empty : caltarixFiltro_Vendedor.CALTARIX_Vendedor.ID,

                Inicio = caltarixPeriodo.CALTARIX_Data_Preenchida ? caltarixPeriodo.CALTARIX_Data_Inicial : (DateTime?)null,
                Fim = caltarixPeriodo.CALTARIX_Data_Preenchida ? caltarixPeriodo.CALTARIX_Data_Final : (DateTime?)null,

                Clientes = caltarixFiltro_Clientes.CALTARIX_Clientes,
                Condicao_Pagamento_ID = caltarixFiltro_Condicao.Condicao_Pagamento == null ? string.Empty : caltarixFiltro_Condicao.Condicao_Pagamento.ID,

                Numero = textEdit_Numero.Text.Trim(),

                Pendentes = checkEdit_Pendentes.Checked
            };

            return objFiltros;
        }

        /// <summary>
        /// Queries with the screen filters, binds the rows, focuses iSelecionar, updates the
        /// count-and-total label and loads the focused row's details. A value of int.MinValue means
        /// there is no preferred row.
        /// </summary>
        private void Atualizar(int iSelecionar)
        {
            try
            {
                Util.Trabalho.Iniciar();

                Exception exErro = Frente_Loja_Manutencao.Consultar(Filtros_Tela(), out List<Frente_Loja_Manutencao.Linha> objLinhas);

                // Descansar comes before the error check so error dialogs appear after the wait
                // state ends; Exibir_Erro calls it again.
                Util.Trabalho.Descansar();

                if (exErro != null)
                {
                    Exibir_Erro(exErro);

                    return;
                }

                myCarregando = true;

                try
                {
                    gridControl_Documentos.DataSource = objLinhas;
                    gridView_Documentos.RefreshData();

                    // Clears the checkbox marks, so a later Trocar_Vendedor acts only on rows
                    // marked after this reload.
                    gridView_Documentos.ClearSelection();

                    // Focus rule: the wanted ID if present, otherwise the last row. With IDs 5, 8
                    // and 9, iSelecionar 8 focuses index 1, iSelecionar 7 or int.MinValue focuses
                    // index 2, and an empty list focuses nothing.
                    int iLinha = iSelecionar == int.MinValue ? -1 : objLinhas.FindIndex(l => l.ID == iSelecionar);

                    if (iLinha < 0 && objLinhas.Count > 0)
                    {
                        iLinha = objLinhas.Count - 1;
                    }

                    if (iLinha >= 0)
                    {
                        gridView_Documentos.FocusedRowHandle = gridView_Documentos.GetRowHandle(iLinha);
                    }
                }
                finally
                {
                    myCarregando = false;
                }

                // Example: two rows with totals 100 and 50.5 give "2 documentos, " plus 150.50
                // formatted with N2 in the current culture; a single row uses the singular.
                labelControl_Situacao.Text = string.Format("{0} {1}, {2:N2}", objLinhas.Count, objLinhas.Count == 1 ? "documento" : "documentos", objLinhas.Sum(l => l.Total));

                // Called explicitly because the focus events during rebinding were skipped under
                // myCarregando.
                Mostrar_Selecionado();
            }
            catch (Exception ex)
            {
                Util.Trabalho.Descansar();

                Util.Erros.Processar_Erro(ex);
            }
        }

        /// <summary>
        /// Returns null when no row is focused or the grid is empty.
        /// </summary>
        private Frente_Loja_Manutencao.Linha Selecionado()
        {
            return gridView_Documentos.GetFocusedRow() as Frente_Loja_Manutencao.Linha;
        }

        /// <summary>
        /// Fills the notes boxes from the focused row and loads its items. It is skipped while
        /// myCarregando is set, so rebinding does not run one query per focus move.
        /// </summary>
        private void Mostrar_Selecionado()
        {
            if (myCarregando) return;

            var objLinha = Selecionado();

            memoEdit_Observacoes_Internas.Text = objLinha == null ? string.Empty : objLinha.Observacoes_Internas;
            memoEdit_Observacoes_Cliente.Text = objLinha == null ? string.Empty : objLinha.Observacoes_Cliente;

            if (objLinha == null)
            {
                gridControl_Itens.DataSource = null;
            }
            else
            {
                try
                {
                    // The item query is typed by the current radio value, so orders and quotes
                    // load their own items.
                    Exception exErro = Frente_Loja_Manutencao.Itens(Orcamento, objLinha.ID, out List<Frente_Loja_Manutencao.Item> objItens, out System.DateTime dHora_Venda);

                    gridControl_Itens.DataSource = objItens;

                    if (exErro != null)
                    {
                        Util.Erros.Processar_Erro(exErro);
                    }
                }
                catch (Exception ex)
                {
                    Util.Erros.Processar_Erro(ex);
                }
            }
        }

        #endregion

        #region Ações

        #region Faturar

        /// <summary>
        /// Invoices the focused order. Quotes and orders already invoiced stop here, and the
        /// station's caixa must be released.
        /// </summary>
        private void Faturar()
        {
            Frente_Loja_Manutencao.Linha objLinha = Selecionado();

            if (objLinha == null || Orcamento) return;

            if (objLinha.Faturado)
            {
                Util.Mensagem.Exibir_Informacao("O pedido " + objLinha.Numero + " já se encontra faturado.");

                return;
            }

            // sFonte names the calling method for the services it is passed to.
            string sFonte = GetType().FullName + ".Faturar()";

            try
            {
                Exception exErro = Controle_Caixa.Consultar(Util.Sessao.Sessao_Atual.Nome_Estacao, out Controle_Caixa.Situacao_Caixa objSituacao);

                if (exErro != null)
                {
                    Exibir_Erro(exErro);

                    return;
                }

                // When the register is not released, its description is shown and Ajustar_Faturar
                // runs again so the button reflects the new state.
                if (!objSituacao.Liberado)
                {
                    Util.Mensagem.Exibir_Aviso(objSituacao.Descricao);

                    Ajustar_Faturar();

                    return;
                }

                //--

                var lstItens = new List<int>() { objLinha.ID };

                // A list with the single order. The client check and Faturar receive the same
                // list, and the check may stop the action before the wait state starts.
                if (!UtilFaturamento.Validar_Cliente_Faturamento(lstItens, null, sFonte)) return;

                Util.Trabalho.Iniciar();

                // When sCodigo_Fat is present it is parsed as an int for the delivery-address
                // check; a non-numeric value raises an exception that the catch below handles.
                exErro = UtilFaturamento.Faturar(FindForm(), lstItens, null, 1, sFonte, out string sCodigo_Fat);

                Util.Trabalho.Descansar();

                if (exErro != null)
                {
                    Exibir_Erro(exErro);
                }
                else if (!sCodigo_Fat.IsNullOrWhiteSpace())
                {
                    UtilFaturamento.Verificar_Endereco_Entrega(int.Parse(sCodigo_Fat));
                }

                // Refreshes after success and after an error, so the grid shows the order's
                // current state with the order refocused.
                Atualizar(objLinha.ID);
            }
            catch (Exception ex)
            {
                Util.Trabalho.Descansar();

                Util.Erros.Processar_Erro(ex);
            }
        }

        #endregion

        #region Gerar Pedido

        /// <summary>
        /// Converts the focused front-store quote into an order after confirmation and opens the
        /// new order through CALTARIX_Detalhar. Quotes not made at the front store are refused with
        /// a message.
        /// </summary>
        private void Gerar_Pedido()
        {
            Frente_Loja_Manutencao.Linha objLinha = Selecionado();

            if (objLinha == null || !Orcamento) return;

            if (!objLinha.Balcao)
            {
                Util.Mensagem.Exibir_Informacao("Este orçamento não foi feito na frente de loja. Para gerar o pedido, use a tela de orçamentos de Vendas.");

                return;
            }

            // Answering anything but Yes ends here before any change.
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("O orçamento " + objLinha.Numero + " vai virar pedido com todos os itens pendentes. O pedido é gravado agora e abre para você conferir e fechar no F9." + Environment.NewLine + Environment.NewLine + "Deseja gerar o pedido?") != DialogResult.Yes) return;

            string sFonte = GetType().FullName + ".Gerar_Pedido()";

            try
            {
                Util.Trabalho.Iniciar();

                // The profile is loaded here too, in case Carregar_Impressao did not load it.
                Exception exErro = myPerfil != null ? null : Frente_Loja_Perfil.Carregar(out myPerfil);

                Frente_Loja_Documento.Conversao objConversao = null;

                if (exErro == null)
                {
                    // The authorization callback pauses the wait state so its dialogs can run,
                    // then resumes it. Its boolean result goes back to Converter_Orcamento, and
                    // the authorizations list is discarded.
                    exErro = Frente_Loja_Documento.Converter_Orcamento(myPerfil, objLinha.ID, (restricoes, sTitulo) => { Util.Trabalho.Descansar(); bool bOk = Autorizar(restricoes, sTitulo, objLinha, sFonte, out List<Objetos.clsRestricoes_Item> _); Util.Trabalho.Iniciar(); return bOk; }, out objConversao);
                }

                Util.Trabalho.Descansar();

                if (exErro != null)
                {
                    Exibir_Erro(exErro);

                    // Also refreshes after a failed conversion, since the quote's state may have
                    // changed.
                    Atualizar(objLinha.ID);

                    return;
                }

                // A null conversion with no error ends here, with no refresh and nothing opened.
                if(objConversao == null) return;

                Atualizar(objLinha.ID);

                // Warnings are shown before the detail opens, headed by the new order number.
                if (objConversao.Avisos.Count > 0)
                {
                    Util.Mensagem.Exibir_Aviso_Longo("Pedido " + objConversao.Pedido_Numero + " gerado." + Environment.NewLine + Environment.NewLine + string.Join(Environment.NewLine, objConversao.Avisos));
                }

                // Abre o detalhe do pedido recém-gerado: é nele que o Fechar a venda (F9) acontece.
                CALTARIX_Detalhar?.Invoke(this, new Detalhar_EventArgs() { ID = objConversao.Pedido_ID, Numero = objConversao.Pedido_Numero, Orcamento = false, Balcao = true, Convertido_Do_Orcamento = objConversao.Orcamento_Numero, Cliente = objLinha.Cliente, Exige_Fechamento = objConversao.Exige_Fechamento });
            }
            catch (Exception ex)
            {
                Util.Trabalho.Descansar();

                Util.Erros.Processar_Erro(ex);
            }
        }

        #endregion

        #region Detalhar

        /// <summary>
        /// Raised with the document to open, and the host decides how to show it; with no handler,
        /// nothing opens.
        /// </summary>
        public event EventHandler<Detalhar_EventArgs> CALTARIX_Detalhar;

        /// <summary>
        /// Opens the focused row with the current radio type; Enter, a double click on a row and
        /// the Detalhes button all end here.
        /// </summary>
        private void Detalhar()
        {
            Frente_Loja_Manutencao.Linha objLinha = Selecionado();

            if (objLinha == null) return;

            CALTARIX_Detalhar?.Invoke(this, new Detalhar_EventArgs() { ID = objLinha.ID, Numero = objLinha.Numero, Orcamento = Orcamento, Balcao = objLinha.Balcao });
        }

        #endregion

        #region Excluir

        /// <summary>
        /// Button path, for orders only. It goes through the shared overload, which also serves
        /// CALTARIX_Excluir_Pedido.
        /// </summary>
        private void Excluir()
        {
            Frente_Loja_Manutencao.Linha objLinha = Selecionado();

            if (objLinha == null || Orcamento) return;

            Excluir(objLinha);
        }

        /// <summary>
        /// Steps are validate, authorize, confirm, delete, report and refresh, and any stop returns
        /// false. bOrcamento false fixes the authorization label to "Pedido" even when the radio
        /// shows quotes, since public callers may reach this while either type is shown.
        /// </summary>
        private bool Excluir(Frente_Loja_Manutencao.Linha linha)
        {
            string sFonte = GetType().FullName + ".Excluir()";

            try
            {
                Util.Trabalho.Iniciar();

                Exception exErro = Frente_Loja_Exclusao.Validar(linha.ID, out List<Objetos.clsRestricoes_Item> objRestricoes);

                Util.Trabalho.Descansar();

                if (exErro != null)
                {
                    Exibir_Erro(exErro);

                    return false;
                }

                // Only restrictions that needed and received authorization come back in
                // objAutorizacoes, which is passed on to Excluir.
                if (!Autorizar(objRestricoes, "O pedido " + linha.Numero + " não pode ser excluído:", linha, sFonte, out List<Objetos.clsRestricoes_Item> objAutorizacoes, bOrcamento: false)) return false;

                var objForm = new Componentes.CALTARIXFormularios.CALTARIXFormularios();

                // Declining the critical confirmation returns false with nothing deleted.
                if (!objForm.CALTARIX_Exibir_Confirmacao_Critica("Excluir Pedido de Venda", "O pedido " + linha.Numero + " do cliente " + linha.Cliente + " vai ser excluído com todos os itens e duplicatas. Se estiver liberado para faturamento, a liberação é cancelada antes. A reserva volta para o estoque." + Environment.NewLine + Environment.NewLine + "A exclusão não pode ser desfeita.")) return false;

                Util.Trabalho.Iniciar();

                exErro = Frente_Loja_Exclusao.Excluir(linha.ID, objAutorizacoes, out Pedido_Venda_Exclusao.Resultado objResultado);

                Util.Trabalho.Descansar();

                if (exErro != null)
                {
                    Exibir_Erro(exErro);

                    return false;
                }

                var objTexto = new System.Text.StringBuilder();

                // The report starts with the deleted order's number, then each warning; TrimEnd
                // drops the last newline.
                objTexto.AppendLine("Pedido " + objResultado.Pedido_Numero + " excluído.");

                foreach (string sAviso in objResultado.Avisos) objTexto.AppendLine(sAviso);

                Util.Mensagem.Exibir_Informacao_Longa(objTexto.ToString().TrimEnd());

                // The deleted row is gone, so the refresh focuses the last row.
                Atualizar(int.MinValue);

                return true;
            }
            catch (Exception ex)
            {
                Util.Trabalho.Descansar();

                Util.Erros.Processar_Erro(ex);

                return false;
            }
        }

        #endregion

        #region Cancelar

        /// <summary>
        /// Cancels the remaining balance of the focused order. Unlike the other actions, a missing
        /// row or the quote type gets a message instead of a silent return.
        /// </summary>
        private void Cancelar()
        {
            Frente_Loja_Manutencao.Linha objLinha = Selecionado();

            if (objLinha == null || Orcamento)
            {
                Util.Mensagem.Exibir_Informacao("Selecione um pedido pendente primeiro.");

                return;
            }

            string sFonte = GetType().FullName + ".Cancelar()";

            try
            {
                Util.Trabalho.Iniciar();

                // objQuemSegura returns text lines that are added to the confirmation, each after
                // a blank line.
                Exception exErro = Pedido_Venda_Cancelamento.Validar(objLinha.ID, out List<Objetos.clsRestricoes_Item> objRestricoes, out List<string> objQuemSegura);

                Util.Trabalho.Descansar();

                if (exErro != null)
                {
                    Exibir_Erro(exErro);

                    return;
                }

                if (!Autorizar(objRestricoes, "O pedido " + objLinha.Numero + " não pode ser cancelado:", objLinha, sFonte, out List<Objetos.clsRestricoes_Item> objAutorizacoes)) return;

                var objForm = new Componentes.CALTARIXFormularios.CALTARIXFormularios();

                string sMotivo = string.Empty;

                // A reason is required: closing the box or entering only blanks ends without
                // cancelling.
                if (!objForm.CALTARIX_Exibir_Janela_MemoEdit("Motivo do Cancelamento do Pedido de Venda", "Informe por que o pedido " + objLinha.Numero + " está sendo cancelado. O motivo fica no CRM do pedido.", true, ref sMotivo)) return;
                if (string.IsNullOrWhiteSpace(sMotivo)) return;

                var objTexto = new System.Text.StringBuilder();

                objTexto.AppendLine("Todo o saldo pendente do pedido " + objLinha.Numero + " do cliente " + objLinha.Cliente + " vai ser cancelado. A reserva volta para o estoque e a liberação para faturamento é desfeita.");

                foreach (string sAviso in objQuemSegura) objTexto.AppendLine().AppendLine(sAviso);

                if (!objForm.CALTARIX_Exibir_Confirmacao_Critica("Cancelar Pedido de Venda", objTexto.ToString().TrimEnd())) return;

                Util.Trabalho.Iniciar();

                exErro = Pedido_Venda_Cancelamento.Cancelar(objLinha.ID, sMotivo, objAutorizacoes, out Pedido_Venda_Cancelamento.Resultado objResultado);

                Util.Trabalho.Descansar();

                if (exErro != null)
                {
                    Exibir_Erro(exErro);

                    return;
                }

                var objTexto2 = new System.Text.StringBuilder();

                // Example: "Pedido 123 cancelado: 4 item(ns) com saldo." followed by each warning
                // on its own line.
                objTexto2.AppendLine(string.Format("Pedido {0} cancelado: {1} item(ns) com saldo.", objResultado.Pedido_Numero, objResultado.Itens_Cancelados));

                foreach (string sAviso in objResultado.Avisos) objTexto2.AppendLine(sAviso);

                Util.Mensagem.Exibir_Informacao_Longa(objTexto2.ToString().TrimEnd());

                // The order remains after cancellation, so it is refocused.
                Atualizar(objLinha.ID);
            }
            catch (Exception ex)
            {
                Util.Trabalho.Descansar();

                Util.Erros.Processar_Erro(ex);
            }
        }

        #endregion

        #region Vendedor

        /// <summary>
        /// Acts on the IDs that CALTARIX_Pegar_Chaves reads from the grid's selection; with none,
        /// nothing happens. The focused row only supplies the authorization text and the row to
        /// refocus.
        /// </summary>
        private void Trocar_Vendedor()
        {
            List<int> objIDs = Componentes.Extensoes.ExtGridView.CALTARIX_Pegar_Chaves(gridView_Documentos, "ID", false).Select(c => Convert.ToInt32(c)).ToList();

            if (objIDs.Count == 0) return;

            Frente_Loja_Manutencao.Linha objLinha = Selecionado();

            string sFonte = GetType().FullName + ".Trocar_Vendedor()";

            try
            {
                // Restrictions depend only on the document type, not on which documents are
                // chosen.
                Exception exErro = Venda_Documento_Gravado.Validar_Troca_Vendedor(Orcamento, out List<Objetos.clsRestricoes_Item> objRestricoes);

                if (exErro != null)
                {
                    Exibir_Erro(exErro);

                    return;
                }

                if (!Autorizar(objRestricoes, "A troca de vendedor não é permitida:", objLinha, sFonte, out List<Objetos.clsRestricoes_Item> objAutorizacoes)) return;

                var objSelecao = new Componentes.Filtros.CALTARIXFiltro_Vendedor_searchLookUpEdit() { Dock = System.Windows.Forms.DockStyle.Top };

                // This connection exists only to load the lookup and is closed right after, in the
                // finally block.
                ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                try
                {
                    objSelecao.CALTARIX_Permitir_Opcao_Todos = false;
                    objSelecao.CALTARIX_Carregar(objConexao, Componentes.Filtros.CALTARIXFiltro_Vendedor_searchLookUpEdit.eLoadType.Todos);
                }
                finally
                {
                    if (objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();
                }

                var objForm = new Componentes.CALTARIXFormularios.CALTARIXFormularios();

                // Example: one ID while orders are shown gives "do pedido selecionado", and three
                // IDs give "dos 3 documentos marcados".
                string sQuais = objIDs.Count == 1 ? (Orcamento ? "do orçamento selecionado" : "do pedido selecionado") : string.Format("dos {0} documentos marcados", objIDs.Count);

                // Cancelling the dialog or leaving no seller chosen ends here.
                if (!objForm.CALTARIX_Exibir_Janela_UserControl("Trocar Vendedor", "Escolha o vendedor novo " + sQuais + ".", objSelecao) || objSelecao.CALTARIX_Vendedor == null) return;

                // The seller ID is trimmed before it is saved and shown in the confirmation.
                string sVendedor = objSelecao.CALTARIX_Vendedor.ID.Trim();

                if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma a troca do vendedor " + sQuais + " para " + sVendedor + " - " + objSelecao.CALTARIX_Vendedor.Fantasia.Trim() + "? A comissão já gravada no documento não muda.") != DialogResult.Yes) return;

                Util.Trabalho.Iniciar();

                exErro = Venda_Documento_Gravado.Trocar_Vendedor(Orcamento, objIDs, sVendedor, objAutorizacoes, out List<string> objAvisos);

                Util.Trabalho.Descansar();

                if (exErro != null)
                {
                    Exibir_Erro(exErro);

                    return;
                }

                // The message counts the entries of objAvisos as documents and lists them
                // separated by commas.
                Util.Mensagem.Exibir_Informacao(string.Format("Vendedor trocado em {0} {1}: {2}.", objAvisos.Count, objAvisos.Count == 1 ? "documento" : "documentos", string.Join(", ", objAvisos)));

                // The focused row may be null, because the IDs come from the selection; in that
                // case the refresh focuses the last row.
                Atualizar(objLinha == null ? int.MinValue : objLinha.ID);
            }
            catch (Exception ex)
            {
                Util.Trabalho.Descansar();

                Util.Erros.Processar_Erro(ex);
            }
        }

        #endregion

        #region Observação Interna

        /// <summary>
        /// Edits the focused row's internal notes in a memo dialog and saves them through
        /// Venda_Documento_Gravado for the current type.
        /// </summary>
        private void Editar_Observacao_Interna()
        {
            Frente_Loja_Manutencao.Linha objLinha = Selecionado();

            if (objLinha == null) return;

            try
            {
                var objForm = new Componentes.CALTARIXFormularios.CALTARIXFormularios();

                string sTexto = objLinha.Observacoes_Internas ?? string.Empty;

                if (!objForm.CALTARIX_Exibir_Janela_MemoEdit("Observações Internas", "Observações internas " + (Orcamento ? "do orçamento" : "do pedido") + " " + objLinha.Numero + ". Elas não saem na nota.", false, ref sTexto)) return;
                // Texts are compared after trimming, so a change only in surrounding spaces is not
                // saved; the text saved is the untrimmed sTexto.
                if ((sTexto ?? string.Empty).Trim() == (objLinha.Observacoes_Internas ?? string.Empty).Trim()) return;

                Util.Trabalho.Iniciar();

                Exception exErro = Venda_Documento_Gravado.Gravar_Observacao_Interna(Orcamento, objLinha.ID, sTexto);

                Util.Trabalho.Descansar();

                if (exErro != null)
                {
                    Exibir_Erro(exErro);

                    return;
                }

                // Reloading refreshes the notes box, which shows the row's stored text and not the
                // dialog's.
                Atualizar(objLinha.ID);
            }
            catch (Exception ex)
            {
                Util.Trabalho.Descansar();

                Util.Erros.Processar_Erro(ex);
            }
        }

        #endregion

        #region Restrições

        /// <summary>
        /// Splits restrictions by Situacao. Any Nao_Permitido item shows all such items under the
        /// title and returns false, and none requiring authorization returns true with an empty
        /// list. Otherwise clsRestricoes.Validar asks for authorization, and on success each
        /// required item is copied with Situacao Autorizado into objAutorizacoes; items of other
        /// kinds are ignored.
        /// </summary>
        private bool Autorizar(List<Objetos.clsRestricoes_Item> restricoes, string sTitulo_Impedimento, Frente_Loja_Manutencao.Linha linha, string sFonte, out List<Objetos.clsRestricoes_Item> objAutorizacoes, bool? bOrcamento = null)
        {
            objAutorizacoes = new List<Objetos.clsRestricoes_Item>();

            List<Objetos.clsRestricoes_Item> objProibidas = restricoes.Where(r => r.Situacao == Objetos.clsRestricoes_Item.eRestricoes_Item_Tipo.Nao_Permitido).ToList();

            if (objProibidas.Count > 0)
            {
                Util.Mensagem.Exibir_Aviso_Longo(sTitulo_Impedimento + Environment.NewLine + string.Join(Environment.NewLine, objProibidas.Select(r => r.Descricao)));

                return false;
            }

            List<Objetos.clsRestricoes_Item> objDevendoAutorizar = restricoes.Where(r => r.Situacao == Objetos.clsRestricoes_Item.eRestricoes_Item_Tipo.Requer_Autorizacao).ToList();
            if (objDevendoAutorizar.Count == 0) return true;

            clsRestricoes objVerificacao = new clsRestricoes();

            objVerificacao.Adicionar(objDevendoAutorizar);

            // The row data labels the authorization: order "123" with ID 42 gives "Pedido 123",
            // logon ID "42" and "Cliente: " plus the client, while a null row leaves all three
            // empty. When bOrcamento is given, it overrides the radio type.
            string sLogonID = linha == null ? string.Empty : linha.ID.ToString(),
                   sObs = linha == null ? string.Empty : "Cliente: " + linha.Cliente,
                   sPedido = linha == null ? string.Empty : ((bOrcamento ?? Orcamento) ? "Orçamento " : "Pedido ") + linha.Numero;

            if (!objVerificacao.Validar(sPedido, sLogonID, sFonte, sObs, null)) return false;

            objAutorizacoes = objDevendoAutorizar.Select(r => new Objetos.clsRestricoes_Item() { Descricao = r.Descricao, Diretiva = r.Diretiva, Situacao = Objetos.clsRestricoes_Item.eRestricoes_Item_Tipo.Autorizado }).ToList();

            return true;
        }

        #endregion

        #endregion

        #region Auxiliares

        /// <summary>
        /// Returns the trimmed key of the selected combo item. No selection or the key "-1" gives
        /// an empty string, which means all series in the filter.
        /// </summary>
        private static string Chave(DevExpress.XtraEditors.ComboBoxEdit combo)
        {
            if (combo.SelectedItem == null) return string.Empty;

            string sChave = (CALTARIX.Dicionario.Pegar_Chave(combo.SelectedItem) ?? string.Empty).Trim();

            return sChave == "-1" ? string.Empty : sChave;
        }

        /// <summary>
        /// Ends the wait state first so the message does not appear under it. A
        /// MensagemInformativa_Exception is shown as a plain information message, and anything else
        /// goes to Processar_Erro.
        /// </summary>
        private static void Exibir_Erro(Exception ex)
        {
            Util.Trabalho.Descansar();

            if (ex is CALTARIX.Exceptions.MensagemInformativa_Exception)
            {
                Util.Mensagem.Exibir_Informacao(ex.Message);

                return;
            }

            Util.Erros.Processar_Erro(ex);
        }

        #endregion

        #endregion
    }
}
