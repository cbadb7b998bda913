/*
 * Lets the user edit one item of an own-issued invoice that is still being keyed in, working on an
 * in-memory note object. The static Editar builds the form and runs Carregar, which calculates the
 * note if needed and then calls Recarregar. Recarregar fills the Detalhe and Preço controls and
 * takes a snapshot of their values. Pendente compares the current tab values with that snapshot.
 * Aplicar, OK and the product swap push the typed values into the note through Aplicar_Dados_Item
 * or Trocar_Produto_Item plus Alterar_Item, then Calcular_E_Recarregar recalculates and reloads,
 * which retakes the snapshot. The Alterou flag, which Editar returns, records any change made to
 * the note here, including edits in the import and export lists.
 */
using BriveVan.Componentes.CALTARIXFormularios;
using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios.DFe.Nota_Fiscal_Propria;
using BriveVan.Negocios.Faturamento;
using BriveVan.Objetos;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria.Inclusao
{
    public class frmNota_Fiscal_Propria_Inclusao_Item : DevExpress.XtraEditors.XtraForm
    {
        // Editor do item da nota própria em digitação: o que é digitado no item (aba Detalhe e aba Preço) só é
        // aplicado pelo botão Aplicar (ou OK), que recalcula a nota inteira e recarrega as abas. Nada é gravado
        // aqui: só o Salvar grava.

        public bool Alterou { get; private set; } // a nota mudou aqui

        /// <summary>
        /// Taken from myUscDetalhe.Preco in the constructor, so this control lives inside the
        /// Detalhe control; only myUscDetalhe is added to the form's panel.
        /// </summary>
        private uscNota_Fiscal_Propria_Inclusao_Item_Preco myUscPreco;
        private uscNota_Fiscal_Propria_Inclusao_Item_Detalhe myUscDetalhe = new uscNota_Fiscal_Propria_Inclusao_Item_Detalhe();

        private bool myCarregando; // true enquanto as abas são carregadas: a mudança do Unitário não leva o desconto à aba Preço
        /// <summary>
        /// The note and the item's sequence number are set once by Carregar, and every later lookup
        /// of the item in myNota goes through mySequencia.
        /// </summary>
        private BriveVan.Negocios.Faturamento.Nota_Fiscal_Propria_Inclusao myNota;
        private int mySequencia;

        private BriveVan.Negocios.DFe.Nota_Fiscal_Propria.Nota_Fiscal_Propria_Item_Gravacao.Dados myAbertura; // dados digitados ao abrir (assinatura de mudança)
        /// <summary>
        /// These opening values are read straight from the two controls after each reload; Pendente
        /// compares each of them, and Aplicar uses the description to decide whether the
        /// description is written.
        /// </summary>
        private string myAbertura_Descricao = string.Empty;
        private decimal myAbertura_Quantidade;
        private decimal myAbertura_Unitario;
        private bool myAbertura_Movimenta = true;
        private int? myAbertura_Lista;
        private decimal myAbertura_Preco_Lista;
        private decimal myAbertura_Desconto;

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.PanelControl panelControl_Detalhe;
        private DevExpress.XtraEditors.PanelControl panelControl_Botoes;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Produto;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Importacao;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Exportacao;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Aplicar;
        private DevExpress.XtraEditors.SimpleButton simpleButton_OK;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Cancelar;

        /// <summary>
        /// Builds the layout, docks the Detalhe control and wires the controls and buttons; it
        /// loads no data, so Carregar must run before the form is shown, which Editar does.
        /// </summary>
        public frmNota_Fiscal_Propria_Inclusao_Item()
        {
            InitializeComponent();
            this.CALTARIX_Ajustar_Tela_Alreraa_Sem_Botao(true);

            myUscDetalhe.Dock = System.Windows.Forms.DockStyle.Fill;
            panelControl_Detalhe.Controls.Add(myUscDetalhe);

            myUscPreco = myUscDetalhe.Preco;

            // O Unitário definido na aba Preço vai ao Unitário da aba Detalhe, e o Unitário digitado na aba
            // Detalhe atualiza o desconto da aba Preço.
            myUscPreco.Unitario_Definido += (s, dUnitario) => myUscDetalhe.Definir_Unitario(dUnitario);
            // The guard keeps Recarregar's filling of the Detalhe tab from pushing a discount,
            // computed from the loaded unit price, into the Preço tab, which is loaded from the
            // note right after.
            myUscDetalhe.Unitario_Alterado += (s, e) =>
            { if (!myCarregando) myUscPreco.Atualizar_Desconto(myUscDetalhe.Unitario_Atual); };

            simpleButton_Aplicar.Click += (s, e) => Aplicar();
            // OK applies only when something is pending; if Aplicar returns false it returns
            // without closing so the user can check. With nothing pending it closes at once. When
            // the recalculation fails, Calcular_E_Recarregar has already closed the form itself.
            simpleButton_OK.Click += (s, e) => { if (Pendente() && !Aplicar()) return; DialogResult = DialogResult.OK; Close(); };
            // Closing with Cancel still passes through FormClosing, which asks before discarding
            // pending edits; changes already applied stay in the note, and Editar still returns
            // Alterou.
            simpleButton_Cancelar.Click += (s, e) => { DialogResult = DialogResult.Cancel; Close(); };
            simpleButton_Produto.Click += (s, e) => Trocar_Produto();
            simpleButton_Importacao.Click += (s, e) => Abrir_Importacao();
            simpleButton_Exportacao.Click += (s, e) => Abrir_Exportacao();

            simpleButton_Aplicar.SuperTip = Dica("Aplicar", "Leva ao item o que foi digitado e recalcula os impostos da nota inteira, pelo tipo de movimento, pelo mapa fiscal e pelos cadastros, respeitando o que foi informado. O resultado aparece nas abas, e a janela continua aberta para conferir." + Environment.NewLine + Environment.NewLine + "Campo que o cálculo não acatar por regra fiscal volta ao valor que ficou na nota, com aviso." + Environment.NewLine + Environment.NewLine + "Nada é gravado aqui: a nota só é gravada no Salvar.");
            simpleButton_OK.SuperTip = Dica("OK", "Faz o mesmo que o Aplicar e fecha a janela. Se algum campo não for acatado pelo cálculo, a janela fica aberta para conferir.");

            FormClosing += (s, e) =>
            {
                // Any close that is not OK, including Cancel and the window's close box, asks when
                // typed values differ from the snapshot; answering No keeps the form open.
                if (DialogResult != DialogResult.OK && Pendente())
                    if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("O que foi digitado no item não foi aplicado. Deseja fechar e descartar?") == DialogResult.No)
                        e.Cancel = true;
            };
        }

        /// <summary>
        /// Returns whether the note object was changed, not whether OK was pressed: an edit applied
        /// with Aplicar and then left with Cancel still returns true. Returns false without showing
        /// the form when Carregar fails.
        /// </summary>
        public static bool Editar(Form owner, BriveVan.Negocios.Faturamento.Nota_Fiscal_Propria_Inclusao objNota, int iSequencia)
        {
            using (frmNota_Fiscal_Propria_Inclusao_Item frm = new frmNota_Fiscal_Propria_Inclusao_Item())
            {
                Util.Trabalho.Iniciar(true);
                bool bCarregou = frm.Carregar(objNota, iSequencia);
                // Carregar's error paths call Descansar before showing their messages; this call
                // ends the busy state on success.
                Util.Trabalho.Descansar();
                if (!bCarregou) return false;

                frm.ShowDialog(owner);
                return frm.Alterou;
            }
        }

        private bool Carregar(BriveVan.Negocios.Faturamento.Nota_Fiscal_Propria_Inclusao objNota, int iSequencia)
        {
            myNota = objNota;
            mySequencia = iSequencia;

            // The tabs read calculated item results, so an uncalculated note is calculated first;
            // an informative exception becomes a warning, any other goes to the error handler, and
            // in both cases the form is not shown.
            if (!myNota.Calculado)
            {
                Exception exception = myNota.Calcular();
                if (exception != null)
                {
                    Util.Trabalho.Descansar();

                    if (exception is CALTARIX.Exceptions.MensagemInformativa_Exception)
                        Util.Mensagem.Exibir_Aviso("O item só pode ser detalhado com a nota calculada." + Environment.NewLine + Environment.NewLine + exception.Message);
                    else
                        Util.Erros.Processar_Erro(exception);

                    return false;
                }
            }

            return Recarregar();
        }

        /// <summary>
        /// Needs both the stored item object and the calculated result for mySequencia and returns
        /// false with a warning when either is missing. Runs on open and after each recalculation,
        /// and each successful run retakes the snapshot, so right after it nothing is pending.
        /// </summary>
        private bool Recarregar()
        {
            try
            {
                BriveVan.Objetos.clsNota_Fiscal_Propria_Item objItem = myNota.Objeto_Item(mySequencia);
                BriveVan.Negocios.Faturamento.Nota_Fiscal_Propria_Inclusao.Item_Nota objResultado = myNota.Itens.FirstOrDefault(i => i.Sequencia == mySequencia);
                if (objItem == null || objResultado == null)
                {
                    Util.Trabalho.Descansar();
                    Util.Mensagem.Exibir_Aviso(string.Format("O item {0} não está calculado na nota.", mySequencia));
                    return false;
                }

                // The flag is cleared in finally so a failing load does not leave the Unitário
                // link switched off; the exception still reaches the outer catch.
                myCarregando = true;
                try
                {
                    // Detalhe is loaded before Preço; with the flag set, Unitário changes raised
                    // while loading Detalhe do not touch the discount, and Preço then takes its
                    // values from the note and the calculated result.
                    myUscDetalhe.Carregar(objItem, objResultado.Movimenta_Estoque);
                    myUscPreco.Carregar(myNota, objResultado);
                }
                finally
                {
                    myCarregando = false;
                }

                this.Text = string.Format("Item {0} da Nota Fiscal Própria em Digitação", mySequencia);
                // Runs on every reload, so a product swap or a CFOP change re-evaluates the import
                // and export buttons.
                Ajustar_Comercio_Exterior(objItem.CFOP_ID, objResultado);

                // The snapshot is taken from the controls after loading, not from the note, so
                // Pendente compares what the controls report with what they reported at load.
                myAbertura = new BriveVan.Negocios.DFe.Nota_Fiscal_Propria.Nota_Fiscal_Propria_Item_Gravacao.Dados();
                myUscDetalhe.Atualizar_Dados(myAbertura);
                myAbertura_Descricao = myUscDetalhe.Descricao_Atual;
                myAbertura_Quantidade = myUscDetalhe.Quantidade_Atual;
                myAbertura_Unitario = myUscDetalhe.Unitario_Atual;
                myAbertura_Movimenta = myUscDetalhe.Movimenta_Estoque_Atual;
                myAbertura_Lista = myUscPreco.Lista_Atual;
                myAbertura_Preco_Lista = myUscPreco.Preco_Lista_Atual;
                myAbertura_Desconto = myUscPreco.Desconto_Atual;

                return true;
            }
            catch (Exception exception)
            {
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(exception);
                return false;
            }
        }

        /// <summary>
        /// Builds a DevExpress super tooltip with a title and body text; a new one is created on
        /// each call.
        /// </summary>
        private static DevExpress.Utils.SuperToolTip Dica(string sTitulo, string sTexto)
        {
            DevExpress.Utils.SuperToolTip objDica = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.SuperToolTipSetupArgs objArgs = new DevExpress.Utils.SuperToolTipSetupArgs();
            objArgs.Title.Text = sTitulo;
            objArgs.Contents.Text = sTexto;
            objDica.Setup(objArgs);
            return objDica;
        }

        // Botões de detalhe da importação/exportação: habilitados só quando o CFOP do item é o de entrada
        // do exterior (3.xxx) ou de saída para o exterior (7.xxx, 5.501, 5.502, 6.501 e 6.502 com fim
        // de exportação), ou quando o destinatário está no exterior. Um item já com declarações ou
        // exportações permanece habilitado.
        private static readonly string[] cntCFOP_Exportacao_Indireta = new string[] { "5501", "5502", "6501", "6502" };

        /// <summary>
        /// CFOP non-digits are dropped first, so "5.501" and "5501" match alike. Example: "3.102"
        /// gives "3102", which starts with 3 and enables import; "6.502" gives "6502", found in the
        /// indirect export list, and enables export; "5.102" with a destination other than "EX" and
        /// no declarations or exports enables neither.
        /// </summary>
        private void Ajustar_Comercio_Exterior(string sCFOP, BriveVan.Negocios.Faturamento.Nota_Fiscal_Propria_Inclusao.Item_Nota item)
        {
            string cCFOP = new string((sCFOP ?? string.Empty).Where(char.IsDigit).ToArray());
            // Destination state "EX", trimmed and compared ignoring case, enables export whatever
            // the CFOP.
            bool bExterior = string.Equals((myNota.Cabecalho.UF_Destino ?? string.Empty).Trim(), "EX", StringComparison.OrdinalIgnoreCase);

            bool bImportacao = cCFOP.StartsWith("3") || item.Declaracoes_Importacao.Count > 0;
            simpleButton_Importacao.Enabled = bImportacao;
            // The disabled tooltip shows the CFOP as stored, only trimmed, not the digits-only
            // form.
            simpleButton_Importacao.SuperTip = Dica("Detalhe da Importação para o Item", bImportacao
                ? "Declarações de importação do item (grupo DI da NF-e), usadas na entrada de mercadoria do exterior."
                : "Habilitado só para item com CFOP de entrada do exterior (3.xxx). O CFOP deste item é " + (sCFOP ?? string.Empty).Trim() + ".");

            bool bExportacao = cCFOP.StartsWith("7") || cntCFOP_Exportacao_Indireta.Contains(cCFOP) || bExterior || item.Exportacoes.Count > 0;
            simpleButton_Exportacao.Enabled = bExportacao;
            simpleButton_Exportacao.SuperTip = Dica("Detalhe da Exportação para o Item", bExportacao
                ? "Informações de exportação do item (grupo detExport da NF-e): drawback e exportação indireta."
                : "Habilitado só para item com CFOP de exportação (7.xxx), de remessa com fim específico de exportação (5.501, 5.502, 6.501 e 6.502) ou com destinatário no exterior. O CFOP deste item é " + (sCFOP ?? string.Empty).Trim() + ".");
        }

        /// <summary>
        /// Edits the item's import declarations in a modal window loaded straight from the item's
        /// in-memory list; if that list was changed, Alterou is set so Editar reports it. No
        /// recalculation runs here.
        /// </summary>
        private void Abrir_Importacao()
        {
            BriveVan.Negocios.Faturamento.Nota_Fiscal_Propria_Inclusao.Item_Nota objItem = myNota.Itens.FirstOrDefault(i => i.Sequencia == mySequencia);
            // Returns silently when no calculated item carries mySequencia.
            if (objItem == null) return;

            using (uscNota_Fiscal_Propria_Item_DI_Lista uscDI = new uscNota_Fiscal_Propria_Item_DI_Lista())
            {
                uscDI.Carregar_Memoria(objItem.Declaracoes_Importacao);

                new CALTARIXFormularios().CALTARIX_Exibir_Janela_UserControl(
                    "Declarações de Importação do Item",
                    "Declarações de importação (DI, DSI ou DA) do item, grupo DI da NF-e. Ficam no item e são gravadas com a nota, no Salvar.",
                    uscDI, new Size(820, 480), new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10));

                if (uscDI.Alterou_Memoria)
                    Alterou = true;
            }
        }

        /// <summary>
        /// Same flow as Abrir_Importacao, for the item's export entries.
        /// </summary>
        private void Abrir_Exportacao()
        {
            BriveVan.Negocios.Faturamento.Nota_Fiscal_Propria_Inclusao.Item_Nota objItem = myNota.Itens.FirstOrDefault(i => i.Sequencia == mySequencia);
            if (objItem == null) return;

            using (uscNota_Fiscal_Propria_Item_Exportacao_Lista uscExportacao = new uscNota_Fiscal_Propria_Item_Exportacao_Lista())
            {
                uscExportacao.Carregar_Memoria(objItem.Exportacoes);

                new CALTARIXFormularios().CALTARIX_Exibir_Janela_UserControl(
                    "Exportação do Item",
                    "Informações de exportação do item (drawback e exportação indireta), grupo detExport da NF-e. Ficam no item e são gravadas com a nota, no Salvar.",
                    uscExportacao, new Size(820, 440), new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10));

                if (uscExportacao.Alterou_Memoria)
                    Alterou = true;
            }
        }

        // =====================================================================
        // Aplicação do que foi digitado
        // =====================================================================

        // O que está digitado nas abas que coincide com a abertura não conta como edição pendente.
        private bool Pendente()
        {
            // Null before the first load and after a failed recalculation clears it; then nothing
            // counts as pending and closing does not ask.
            if (myAbertura == null) return false;

            BriveVan.Negocios.DFe.Nota_Fiscal_Propria.Nota_Fiscal_Propria_Item_Gravacao.Dados objAtual = new BriveVan.Negocios.DFe.Nota_Fiscal_Propria.Nota_Fiscal_Propria_Item_Gravacao.Dados();
            myUscDetalhe.Atualizar_Dados(objAtual);

            // Dados is compared by its reflected signature first, then the values read straight
            // from the controls one by one; the first difference returns true. Lista is int?, so
            // null against a chosen list counts as different.
            if (Assinatura(objAtual) != Assinatura(myAbertura)) return true;
            if (myUscDetalhe.Descricao_Atual != myAbertura_Descricao) return true;
            if (myUscDetalhe.Quantidade_Atual != myAbertura_Quantidade) return true;
            if (myUscDetalhe.Unitario_Atual != myAbertura_Unitario) return true;
            if (myUscDetalhe.Movimenta_Estoque_Atual != myAbertura_Movimenta) return true;
            if (myUscPreco.Lista_Atual != myAbertura_Lista) return true;
            if (myUscPreco.Preco_Lista_Atual != myAbertura_Preco_Lista) return true;
            if (myUscPreco.Desconto_Atual != myAbertura_Desconto) return true;

            return false;
        }

        /// <summary>
        /// Joins every public instance property as Name=value with "|", ordered by name so
        /// declaration order does not matter. Grupo_IBSCBS values are expanded recursively inside
        /// braces; others go through Convert.ToString, so two objects match when all properties
        /// print alike. Example: A=null and B=2 give "A=|B=2". Null input gives an empty string.
        /// </summary>
        private static string Assinatura(object o)
        {
            if (o == null) return string.Empty;

            List<string> lPartes = new List<string>();
            foreach (System.Reflection.PropertyInfo p in o.GetType().GetProperties(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance).OrderBy(x => x.Name))
            {
                object objValor = p.GetValue(o);
                lPartes.Add(p.Name + "=" + (objValor is Nota_Fiscal_Propria_Item_Gravacao.Grupo_IBSCBS ? "{" + Assinatura(objValor) + "}" : Convert.ToString(objValor)));
            }

            return string.Join("|", lPartes);
        }

        private bool Aplicar()
        {
            // With nothing pending it returns true at once, so OK on untouched tabs triggers no
            // recalculation.
            if (!Pendente()) return true;

            // Every later path ends the busy state before a message: here on error, or inside
            // Calcular_E_Recarregar and Recarregar.
            Util.Trabalho.Iniciar(true);

            BriveVan.Negocios.DFe.Nota_Fiscal_Propria.Nota_Fiscal_Propria_Item_Gravacao.Dados objDados = new BriveVan.Negocios.DFe.Nota_Fiscal_Propria.Nota_Fiscal_Propria_Item_Gravacao.Dados();
            myUscDetalhe.Atualizar_Dados(objDados);

            // The Detalhe data is applied together with the opening snapshot; the plain item
            // fields follow through Alterar_Item only if this succeeds.
            Exception exception = myNota.Aplicar_Dados_Item(mySequencia, objDados, myAbertura);

            if (exception == null)
            {
                string sDescricao = myUscDetalhe.Descricao_Atual;
                decimal dQuantidade = myUscDetalhe.Quantidade_Atual;
                decimal dUnitario = myUscDetalhe.Unitario_Atual;
                bool bMovimenta = myUscDetalhe.Movimenta_Estoque_Atual;
                // Compared with the opening description so an untouched description leaves the
                // item's own one as is; an emptied description is stored as null.
                bool bDescricao_Mudou = sDescricao != myAbertura_Descricao;

                int? iLista = myUscPreco.Lista_Atual;
                decimal dPreco_Lista = myUscPreco.Preco_Lista_Atual;
                decimal dDesconto = myUscPreco.Desconto_Atual;

                // The delegate writes quantity, unit price, stock flag, price list, list price and
                // discount whether or not each one changed.
                exception = myNota.Alterar_Item(mySequencia, delegate (Nota_Fiscal_Propria_Inclusao.Item_Nota it)
                {
                    it.Quantidade = dQuantidade;
                    it.Unitario = dUnitario;
                    it.Movimenta_Estoque = bMovimenta;
                    it.Lista_Preco = iLista;
                    it.Preco_Lista = dPreco_Lista;
                    it.Desconto_Percentual = dDesconto;

                    // A descrição digitada só é aplicada quando foi alterada.
                    if (bDescricao_Mudou)
                        it.Descricao = (sDescricao == string.Empty ? null : sDescricao);
                });
            }

            // An error from either call is shown and the form stays open with the typed values,
            // returning false.
            if (exception != null)
            {
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(exception);
                return false;
            }

            // Set before recalculating so Editar reports the change even if the calculation then
            // fails.
            Alterou = true;
            return Calcular_E_Recarregar();
        }

        // Calcula a nota depois de uma mudança no item e recarrega as abas com o que ficou: o que o cálculo
        // não acata volta ao valor da nota (Nota_Fiscal_Propria_Inclusao.Divergencias).
        private bool Calcular_E_Recarregar()
        {
            Exception exception = myNota.Calcular();

            // When the note cannot be calculated after a change, the form closes with OK and
            // returns false; the applied change stays in the note.
            if (exception != null)
            {
                Util.Trabalho.Descansar();

                if (exception is CALTARIX.Exceptions.MensagemInformativa_Exception)
                    Util.Mensagem.Exibir_Aviso("O item foi alterado, mas a nota não pôde ser calculada." + Environment.NewLine + Environment.NewLine + exception.Message);
                else
                    Util.Erros.Processar_Erro(exception);

                myAbertura = null; // mudança já aplicada: não pede confirmação no fechamento
                DialogResult = DialogResult.OK;
                Close();
                return false;
            }

            // Reloading resets the snapshot to what the note now holds, so a refused field shows
            // the note's value and no longer counts as pending.
            if (!Recarregar())
                return false;

            Util.Trabalho.Descansar();

            // Keeps only this item's divergences whose informed value did not prevail, one line
            // each with the field label from Nome_Campo. Example: informed 12, final 18 gives "-
            // label: informado 12, ficou 18".
            List<string> lRecusadas = myNota.Divergencias
                .Where(x => x.Sequencia == mySequencia && !x.Prevaleceu)
                .Select(x => "- " + Nota_Fiscal_Propria_Inclusao.Nome_Campo(x.Campo) + ": informado " + x.Informado + ", ficou " + x.Final)
                .ToList();

            if (lRecusadas.Count == 0)
                return true;

            Util.Mensagem.Exibir_Aviso("Por regra fiscal, o cálculo da nota não acatou o que foi informado nestes campos:" + Environment.NewLine + Environment.NewLine + string.Join(Environment.NewLine, lRecusadas) + Environment.NewLine + Environment.NewLine + "As abas mostram o valor que ficou na nota.");
            // Returning false stops the OK handler from closing, so the user sees the reloaded
            // values.
            return false;
        }

        // =====================================================================
        // Troca de produto
        // =====================================================================

        // Troca o produto do item atual, reaplica a quantidade, o unitário e a movimentação de estoque
        // digitados e recalcula a nota.
        private void Trocar_Produto()
        {
            BriveVan.Objetos.clsProduto objProduto;

            // A cancelled search or no product chosen leaves the item as it is.
            bool bConfirmado = (new CALTARIXFormularios().CALTARIX_Exibir_Buscar_Produto(out objProduto) &&
                objProduto != null);
            if (!bConfirmado) return;

            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Trocar o produto do item por " + objProduto.Codigo.Trim() + " - " + objProduto.Descricao.Trim() + "?" + Environment.NewLine + Environment.NewLine + "O que foi informado para o produto atual (alíquotas, códigos, bases, valores, descrição, CEST e lotes) é descartado, e os tributos são sugeridos de novo pelo cadastro do produto novo e pelo mapa fiscal.") == DialogResult.No)
                return;

            // Read before the swap so these three values survive it even if not yet applied; other
            // typed values, such as the description and the Preço tab, are replaced by the reload
            // after recalculation.
            decimal dQuantidade = myUscDetalhe.Quantidade_Atual;
            decimal dUnitario = myUscDetalhe.Unitario_Atual;
            bool bMovimenta = myUscDetalhe.Movimenta_Estoque_Atual;

            Util.Trabalho.Iniciar(true);

            // The swap and the reapplied fields are two separate note calls; an error in either
            // stops before recalculation.
            Exception exception = myNota.Trocar_Produto_Item(mySequencia, objProduto.Pkey);

            if (exception == null)
                exception = myNota.Alterar_Item(mySequencia, delegate (Nota_Fiscal_Propria_Inclusao.Item_Nota it)
                {
                    it.Quantidade = dQuantidade;
                    it.Unitario = dUnitario;
                    it.Movimenta_Estoque = bMovimenta;
                });

            if (exception != null)
            {
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(exception);
                return;
            }

            Alterou = true;
            // Its result is not used; refused fields have already been reported inside it.
            Calcular_E_Recarregar();
        }

        /// <summary>
        /// Disposes the designer components; child controls such as myUscDetalhe go with the form's
        /// control tree in base.Dispose.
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
        /// Designer layout: a fill panel for the Detalhe control above a 36-pixel bottom bar, with
        /// Produto, Importação and Exportação anchored left and Aplicar, OK and Cancelar anchored
        /// right; the SVG images come from the form's resources.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmNota_Fiscal_Propria_Inclusao_Item));
            this.panelControl_Detalhe = new DevExpress.XtraEditors.PanelControl();
            this.panelControl_Botoes = new DevExpress.XtraEditors.PanelControl();
            this.simpleButton_Produto = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Importacao = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Exportacao = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Aplicar = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_OK = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Cancelar = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Detalhe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Botoes)).BeginInit();
            this.panelControl_Botoes.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelControl_Detalhe
            // 
            this.panelControl_Detalhe.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_Detalhe.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl_Detalhe.Location = new System.Drawing.Point(0, 0);
            this.panelControl_Detalhe.Name = "panelControl_Detalhe";
            this.panelControl_Detalhe.Size = new System.Drawing.Size(1010, 639);
            this.panelControl_Detalhe.TabIndex = 1;
            // 
            // panelControl_Botoes
            // 
            this.panelControl_Botoes.Controls.Add(this.simpleButton_Produto);
            this.panelControl_Botoes.Controls.Add(this.simpleButton_Importacao);
            this.panelControl_Botoes.Controls.Add(this.simpleButton_Exportacao);
            this.panelControl_Botoes.Controls.Add(this.simpleButton_Aplicar);
            this.panelControl_Botoes.Controls.Add(this.simpleButton_OK);
            this.panelControl_Botoes.Controls.Add(this.simpleButton_Cancelar);
            this.panelControl_Botoes.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl_Botoes.Location = new System.Drawing.Point(0, 639);
            this.panelControl_Botoes.Name = "panelControl_Botoes";
            this.panelControl_Botoes.Padding = new System.Windows.Forms.Padding(2);
            this.panelControl_Botoes.Size = new System.Drawing.Size(1010, 36);
            this.panelControl_Botoes.TabIndex = 0;
            // 
            // simpleButton_Produto
            // 
            this.simpleButton_Produto.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.simpleButton_Produto.Location = new System.Drawing.Point(5, 3);
            this.simpleButton_Produto.Name = "simpleButton_Produto";
            this.simpleButton_Produto.Size = new System.Drawing.Size(160, 30);
            this.simpleButton_Produto.TabIndex = 3;
            this.simpleButton_Produto.Text = "&Trocar Produto";
            // 
            // simpleButton_Importacao
            // 
            this.simpleButton_Importacao.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.simpleButton_Importacao.Location = new System.Drawing.Point(169, 3);
            this.simpleButton_Importacao.Name = "simpleButton_Importacao";
            this.simpleButton_Importacao.Size = new System.Drawing.Size(200, 30);
            this.simpleButton_Importacao.TabIndex = 4;
            this.simpleButton_Importacao.Text = "Detalhe da Importação para o Item";
            // 
            // simpleButton_Exportacao
            // 
            this.simpleButton_Exportacao.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.simpleButton_Exportacao.Location = new System.Drawing.Point(373, 3);
            this.simpleButton_Exportacao.Name = "simpleButton_Exportacao";
            this.simpleButton_Exportacao.Size = new System.Drawing.Size(200, 30);
            this.simpleButton_Exportacao.TabIndex = 5;
            this.simpleButton_Exportacao.Text = "Detalhe da Exportação para o Item";
            // 
            // simpleButton_Aplicar
            // 
            this.simpleButton_Aplicar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton_Aplicar.Location = new System.Drawing.Point(657, 3);
            this.simpleButton_Aplicar.Name = "simpleButton_Aplicar";
            this.simpleButton_Aplicar.Size = new System.Drawing.Size(114, 30);
            this.simpleButton_Aplicar.TabIndex = 2;
            this.simpleButton_Aplicar.Text = "&Aplicar";
            // 
            // simpleButton_OK
            // 
            this.simpleButton_OK.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton_OK.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.simpleButton_OK.Appearance.Options.UseFont = true;
            this.simpleButton_OK.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_OK.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_OK.ImageOptions.SvgImage")));
            this.simpleButton_OK.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.simpleButton_OK.Location = new System.Drawing.Point(775, 3);
            this.simpleButton_OK.Name = "simpleButton_OK";
            this.simpleButton_OK.Size = new System.Drawing.Size(114, 30);
            this.simpleButton_OK.TabIndex = 1;
            this.simpleButton_OK.Text = "&OK";
            // 
            // simpleButton_Cancelar
            // 
            this.simpleButton_Cancelar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton_Cancelar.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Cancelar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Cancelar.ImageOptions.SvgImage")));
            this.simpleButton_Cancelar.ImageOptions.SvgImageSize = new System.Drawing.Size(18, 18);
            this.simpleButton_Cancelar.Location = new System.Drawing.Point(893, 3);
            this.simpleButton_Cancelar.Name = "simpleButton_Cancelar";
            this.simpleButton_Cancelar.Size = new System.Drawing.Size(114, 30);
            this.simpleButton_Cancelar.TabIndex = 0;
            this.simpleButton_Cancelar.Text = "&Cancelar";
            // 
            // frmNota_Fiscal_Propria_Inclusao_Item
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1010, 675);
            this.Controls.Add(this.panelControl_Detalhe);
            this.Controls.Add(this.panelControl_Botoes);
            this.Name = "frmNota_Fiscal_Propria_Inclusao_Item";
            this.Text = "Item da Nota Fiscal Própria em Digitação";
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Detalhe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Botoes)).EndInit();
            this.panelControl_Botoes.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
