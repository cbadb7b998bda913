/*
 * Lets the user pick an import layout, read spreadsheet rows through a CALTARIXImportador hosted
 * in xtraUserControl_Main, and add the ready rows to a sales document. Each row becomes a
 * Venda_Importacao.Linha through Montar_Linha and is shown in a read-only preview grid, with rows
 * in error highlighted. Shared state ties the steps together: myLinhas is replaced on every layout
 * change and every read, myConexao lives from the importer's start event to its end event, and
 * myIncluidos and myAlertas are set by Incluir and read after the dialog closes. Exibir must set
 * myIncluir before ShowDialog, because the Ok button calls it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Resources;
using BriveVan.Componentes;
using BriveVan.Componentes.CALTARIXImportador;
using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios.Vendas;
using BriveVan.Objetos;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;

namespace BriveVan.Vendas.Fluxo_Vendas
{
    /// <summary>
    /// Tela de importação de itens de planilha: o usuário escolhe o layout (esquema),
    /// abre a planilha e pressiona o botão Importar.
    ///
    /// Nada vai para o documento até o "Processar". Esta tela mostra o que leu (com os
    /// erros às claras) e inclui somente as linhas prontas.
    /// </summary>
    public partial class frmVenda_Itens_Importacao : XtraForm
    {
        /// <summary>
        /// Stays null until the first layout is chosen; the EditValueChanged handler creates it
        /// then.
        /// </summary>
        private CALTARIXImportador myUscImportador;
        /// <summary>
        /// Opened by CALTARIX_Iniciar on each read, passed to Montar_Linha for every row, and
        /// closed by CALTARIX_Terminar if still open.
        /// </summary>
        private CALTARIX.ConexaoSqlClient myConexao;
        /// <summary>
        /// Set by Exibir. It gets the whole row list and returns the error (null on success), the
        /// number of items included and the alert lines.
        /// </summary>
        private Func<List<Venda_Importacao.Linha>, Tuple<Exception, int, List<string>>> myIncluir;
        /// <summary>
        /// Set by Incluir from the delegate's count; Exibir_Resultado reports it after the dialog
        /// closes.
        /// </summary>
        private int myIncluidos;
        /// <summary>
        /// Trimmed by Exibir (null becomes empty) and passed to Montar_Linha for every row.
        /// </summary>
        private string myCliente_ID = String.Empty;
        private string myDocumento = String.Empty;
        /// <summary>
        /// Holds every row of the current read, both ready and in error. The preview grid is bound
        /// to it.
        /// </summary>
        private List<Venda_Importacao.Linha> myLinhas = new List<Venda_Importacao.Linha>();
        /// <summary>
        /// Starts empty so Exibir_Resultado can check Count even when the delegate returned no
        /// list.
        /// </summary>
        private List<string> myAlertas = new List<string>();

        public frmVenda_Itens_Importacao()
        {
            this.InitializeComponent();
            this.Inicializar_Componentes();

            //Ao escolher um layout, carrega o importador com ele e limpa a prévia.
            this.comboBoxEdit_Layout.EditValueChanged += (s, e) =>
            {
                // An index of -1 means no layout is selected, so there is nothing to load.
                if (this.comboBoxEdit_Layout.SelectedIndex == -1) return;

                // The importer is built on first use, inside the work indicator of the host
                // control.
                if (this.myUscImportador == null)
                {
                    this.xtraUserControl_Main.CALTARIX_Trabalho_Iniciar();
                    this.Inicializar_Componente_Importador();
                    this.xtraUserControl_Main.CALTARIX_Trabalho_Descansar();
                }

                // A new list is bound and the summary reset before loading, so rows read with the
                // previous layout disappear from the preview.
                this.myLinhas = new List<Venda_Importacao.Linha>();
                this.gridControl_Previa.DataSource = this.myLinhas;
                this.Atualizar_Resumo();
                this.myUscImportador.Carregar(Convert.ToInt32(this.comboBoxEdit_Layout.CALTARIX_Pegar_Item().Chave));
            };
        }

        private void Inicializar_Componentes()
        {
            this.CALTARIX_Ajustar_Icone(Icones_SVG.Importar_1);

            // The Ok button runs Incluir.
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Ok, this.Incluir, true);

            // This local connection hides the field of the same name. It only fills the combo with
            // the "Vendas - Itens" schemas and is closed right away.
            CALTARIX.ConexaoSqlClient myConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            this.comboBoxEdit_Layout.CALTARIX_Carregar_EDI_Esquema(myConexao, "Vendas - Itens");
            myConexao.Fechar();

            this.caltarixValidacao.CALTARIX_Adicionar_Controle(this.comboBoxEdit_Layout, "");
            this.caltarixValidacao.CALTARIX_Executar_Validacao(false);

            ExtGridView.CALTARIX_Ajustar_UI(this.gridView_Previa, new ExtGridView.GridView_Atributos()
            {
                Editavel = DefaultBoolean.False,
                Exibir_Auto_Filtro = DefaultBoolean.False,
                Exibir_Indicador_Registro = DefaultBoolean.False,
                Exibir_Painel_Agrupamento = DefaultBoolean.False,
            });
            //Manter a ordem das linhas da planilha (a coluna Linha mostra o número de origem).
            this.gridView_Previa.OptionsCustomization.AllowSort = false;

            //Arredondamentos do item, para mostrar quantidade e unitário na prévia com o formato do item.
            Venda_Arredondamento arredondamento = Venda_Arredondamento.Carregar(null);

            // Each column binds by property name of Venda_Importacao.Linha. Qtde and Unitário use
            // the item rounding masks.
            this.Adicionar_Coluna("Linha_Planilha", "Linha", null, 50);
            this.Adicionar_Coluna("Codigo_Planilha", "Código na Planilha", null, 120);
            this.Adicionar_Coluna("Produto_Codigo", "Produto", null, 110);
            this.Adicionar_Coluna("Descricao", "Descrição", null, 240);
            this.Adicionar_Coluna("Quantidade", "Qtde", arredondamento.Mascara_Quantidade, 70);
            this.Adicionar_Coluna("Unitario", "Unitário (vazio = lista)", arredondamento.Mascara_Unitario, 110);
            // Adicionar_Coluna marks any formatted column as numeric, so Entrega resets the type
            // to DateTime afterwards.
            this.Adicionar_Coluna("Entrega", "Entrega", "dd/MM/yyyy", 80).DisplayFormat.FormatType = FormatType.DateTime;
            this.Adicionar_Coluna("Pedido_Cliente", "Pedido do Cliente", null, 110);
            this.Adicionar_Coluna("Numero_Item_Pedido_Cliente", "Nº Item PC", null, 70);
            this.Adicionar_Coluna("Observacoes", "Observações", null, 160);
            this.Adicionar_Coluna("Erro", "Erro (a linha fica de fora)", null, 320);

            //Linhas com erro aparecem destacadas na prévia.
            this.gridView_Previa.RowStyle += (s, e) =>
            {
                // Negative handles are not data rows, so there is no Linha to inspect.
                if (e.RowHandle < 0) return;
                Venda_Importacao.Linha oLinha = this.gridView_Previa.GetRow(e.RowHandle) as Venda_Importacao.Linha;
                if (oLinha != null && !oLinha.Ok)
                {
                    e.Appearance.ForeColor = DXSkinColors.ForeColors.Critical;
                }
            };

            // The list is still empty here, so the label shows the instructions.
            this.Atualizar_Resumo();
        }

        /// <summary>
        /// Adds a visible column bound to sCampo. A non-null sFormato makes the display numeric.
        /// The column is returned so a caller can adjust it further.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn Adicionar_Coluna(string sCampo, string sTitulo, string sFormato, int iLargura)
        {
            var oColuna = this.gridView_Previa.Columns.AddField(sCampo);
            oColuna.Caption = sTitulo;
            oColuna.Width = iLargura;
            oColuna.Visible = true;
            if (sFormato != null)
            {
                oColuna.DisplayFormat.FormatType = FormatType.Numeric;
                oColuna.DisplayFormat.FormatString = sFormato;
            }
            return oColuna;
        }

        #region "Exibição"
        /// <summary>
        /// Abre a tela para um documento de venda. Retorna true quando o documento mudou.
        /// </summary>
        public static bool Exibir<TItem>(IWin32Window owner, Venda_Documento<TItem> documento, string sCliente_ID, string sDocumento) where TItem : class
        {
            // With no document the form is never shown and nothing changes.
            if (documento == null) return false;

            // The using block disposes the form only after Exibir_Resultado has read its fields.
            using (frmVenda_Itens_Importacao f = new frmVenda_Itens_Importacao())
            {
                f.myCliente_ID = (sCliente_ID ?? String.Empty).Trim();
                f.myDocumento = sDocumento;
                f.Text = "Importar Itens de Planilha - " + sDocumento;

                // The closure captures documento, so the generic item type never reaches the
                // form's fields. When there is no error but restrictions exist, one extra alert
                // line reports how many there are.
                f.myIncluir = (linhas) =>
                {
                    List<TItem> oItens;
                    List<clsRestricoes_Item> oRestricoes;
                    List<string> oAlertas;
                    Exception erro = documento.Importar_Itens(linhas, out oItens, out oRestricoes, out oAlertas, null);
                    if (erro == null && oRestricoes.Count > 0)
                    {
                        oAlertas.Add(String.Format("{0} restrição(ões) dos itens incluídos vão pedir autorização ao salvar.", oRestricoes.Count));
                    }
                    // A null item list counts as zero included.
                    return Tuple.Create(erro, oItens?.Count ?? 0, oAlertas);
                };

                // Only Incluir sets OK, after a successful inclusion. Any other way of closing
                // returns false.
                if (f.ShowDialog(owner) != DialogResult.OK) return false;

                f.Exibir_Resultado();
                return true;
            }
        }
        #endregion

        #region "Importador"
        private void Inicializar_Componente_Importador()
        {
            this.myUscImportador = new CALTARIXImportador();
            this.myUscImportador.Dock = DockStyle.Fill;
            this.xtraUserControl_Main.Controls.Add(this.myUscImportador);

            // For each read the importer raises Iniciar, then Validar once per row, then Terminar.
            this.myUscImportador.CALTARIX_Iniciar += (s, e) =>
            {
                this.myConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                // Each read fills a fresh list. The grid keeps showing the previous one until
                // CALTARIX_Terminar binds the new instance.
                this.myLinhas = new List<Venda_Importacao.Linha>();
            };

            this.myUscImportador.CALTARIX_Terminar += (s, e) =>
            {
                // Close only a connection that is still open. CALTARIX_Iniciar creates a new one
                // on every read.
                if (this.myConexao != null && this.myConexao.Estado_Conexao == ConnectionState.Open) this.myConexao.Fechar();
                this.gridControl_Previa.DataSource = this.myLinhas;
                this.gridView_Previa.RefreshData();
                this.Atualizar_Resumo();
            };

            this.myUscImportador.CALTARIX_Validar += (s, e) => { this.Ler_Linha(e); };
        }

        /// <summary>
        /// Valida uma linha da planilha. O campo entra com "" quando a célula não trouxe valor.
        /// </summary>
        private void Ler_Linha(CALTARIXImportador.EDI_Validar_EventArgs e)
        {
            // Keys are field names, so a repeated field keeps its last value. Each field takes its
            // first XLSX value, or "" if it has none.
            var dados = new Dictionary<string, string>();
            foreach (CALTARIXImportador.EDI_Dado oDado in e.Linha.Registro)
            {
                dados[oDado.Fieldname] = oDado.XLXS_Valor.FirstOrDefault() ?? String.Empty;
            }

            int iLinha = e.Linha.Numero + 1; //a linha da planilha em que a leitura está, para o usuário

            Venda_Importacao.Linha oLinha;
            // A returned exception means the row could not be built at all. Problems in the row's
            // data come back instead through oLinha.Ok and oLinha.Erro.
            Exception erro = Venda_Importacao.Montar_Linha(iLinha, dados, this.myCliente_ID, this.myConexao, out oLinha);
            if (erro != null)
            {
                // An exception stops the whole read, and the row is not added. Exceptions other
                // than informative ones also go to the error handler.
                e.Sucesso = false;
                e.Encerrar = true;
                e.Mensagem_Erro = String.Format("Linha {0}: {1}", iLinha, erro.Message);
                if (!(erro is MensagemInformativa_Exception)) Util.Erros.Processar_Erro(erro, null);
                return;
            }

            // Rows in error are added too, so the preview lists them with their Erro text.
            this.myLinhas.Add(oLinha);

            // The read goes on after a row in error, because Encerrar is left unset.
            e.Sucesso = oLinha.Ok;
            if (!oLinha.Ok)
            {
                e.Mensagem_Erro = String.Format("Linha {0}: {1}", iLinha, oLinha.Erro);
            }
        }
        #endregion

        #region "Resumo e inclusão"
        private void Atualizar_Resumo()
        {
            // Example: 10 rows with 7 ok give "10 linha(s) lida(s): 7 pronta(s) para entrar e 3
            // com erro...".
            int iProntos = this.myLinhas.Count(l => l.Ok);
            int iComErro = this.myLinhas.Count - iProntos;

            if (this.myLinhas.Count == 0)
            {
                // The bold tags render because the designer sets AllowHtmlString on this label.
                this.labelControl_Resumo.Text = "Escolha o layout, abra a planilha e use <b>Importar</b> para ler as linhas. Nada entra no documento até o <b>Processar</b>.";
            }
            else
            {
                string sComErro = iComErro > 0
                    ? String.Format(" e <b>{0} com erro</b>, que fica(m) de fora.", iComErro)
                    : ".";
                this.labelControl_Resumo.Text = String.Format("{0} linha(s) lida(s): <b>{1} pronta(s) para entrar</b>", this.myLinhas.Count, iProntos)
                    + sComErro + " O Processar inclui as prontas, com as regras da digitação.";
            }
        }

        private void Incluir()
        {
            // With no ready rows the warning tells apart an empty read from a read where every row
            // failed.
            int iProntos = this.myLinhas.Count(l => l.Ok);
            if (iProntos == 0)
            {
                Util.Mensagem.Exibir_Aviso(this.myLinhas.Count == 0
                    ? "Leia a planilha primeiro, pelo Importar."
                    : "Não há linha sem erro para incluir.");
                return;
            }

            int iComErro = this.myLinhas.Count - iProntos;
            string sQtde = iProntos == 1 ? "1 item" : String.Format("{0} itens", iProntos);
            string sSaldo = iComErro == 0 ? String.Empty : String.Format(" As {0} linha(s) com erro ficam de fora.", iComErro);

            // Example: 1 ready and 2 in error ask "Confirma a inclusão de 1 item em X? As 2
            // linha(s) com erro ficam de fora.".
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma a inclusão de " + sQtde + " em " + this.myDocumento + "?" + sSaldo) != DialogResult.Yes) return;

            Util.Trabalho.Iniciar(true);
            // The full list is passed, including rows in error.
            Tuple<Exception, int, List<string>> resultado = this.myIncluir(this.myLinhas);
            Util.Trabalho.Descansar();

            // On any error the form stays open with its rows intact. An informative exception
            // shows as a long warning, and any other goes to the error handler.
            if (resultado.Item1 != null)
            {
                if (resultado.Item1 is MensagemInformativa_Exception)
                {
                    Util.Mensagem.Exibir_Aviso_Longo(resultado.Item1.Message);
                    return;
                }

                Util.Erros.Processar_Erro(resultado.Item1, null);
                return;
            }

            this.myIncluidos = resultado.Item2;
            // A null alert list is replaced by an empty one for Exibir_Resultado.
            this.myAlertas = resultado.Item3 ?? new List<string>();

            // Setting OK before Close makes Exibir report a changed document.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void Exibir_Resultado()
        {
            string sAdicionados = this.myIncluidos == 1
                ? "1 item incluído."
                : String.Format("{0} itens incluídos.", this.myIncluidos);

            // With alerts, one long warning shows the count line, a blank line, then each alert on
            // its own line. Without alerts, a plain information message shows the count.
            if (this.myAlertas.Count > 0)
            {
                Util.Mensagem.Exibir_Aviso_Longo(sAdicionados + Environment.NewLine + Environment.NewLine + String.Join(Environment.NewLine, this.myAlertas));
                return;
            }

            Util.Mensagem.Exibir_Informacao(sAdicionados);
        }
        #endregion
    }
}
