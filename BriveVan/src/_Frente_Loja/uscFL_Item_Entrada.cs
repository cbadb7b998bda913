/*
 * Edits one sale line against an FL_Venda_Documento and then commits it. A product arrives by
 * Enter on a code, by the F3 search, by the F6 dialog or through Receber_Produto, and Usar_Produto
 * asks the document for a draft item in myRascunho. The value fields push edits into that draft,
 * and Adicionar commits it by altering, substituting or including an item. State is shared through
 * myRascunho, myItem, the dirty-field set mySujos and the myMostrando flag, which mutes change
 * handlers while Mostrar repaints. Iniciar must run first, since most methods return early without
 * a document. Each database step opens its own ConexaoSqlClient and closes it in finally.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;

using BriveVan.Cadastros.Materiais.Manutencao_Produtos.Produto_Descartavel;
using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios.Vendas.Frente_Loja;
using BriveVan.Objetos;

using VendaLista = BriveVan.Negocios.Vendas.Venda_Lista_Preco;

namespace BriveVan._Frente_Loja
{
    // Uma linha de lançamento da frente de loja.
    public class uscFL_Item_Entrada : DevExpress.XtraEditors.XtraUserControl
    {
        // O que esta tela esta descrevendo.
        private FL_Venda_Documento myDocumento;
        /// <summary>
        /// May be null. The code then reads it as no series mode, no discount focus and an initial
        /// quantity of 0, and F3 opens the product search.
        /// </summary>
        private BriveVan.Negocios.Vendas.Frente_Loja.Frente_Loja_Perfil myPerfil;

        // O item em tratamento. myRascunho e a linha em edicao, e so vira venda quando
        // Adicionar a conclui. myItem so esta preenchido ao editar um item ja lancado.
        private object myRascunho;
        /// <summary>
        /// When set, Adicionar commits through Alterar_Item instead of substituting or including,
        /// and Serie_Atual reads the series from it rather than from the draft.
        /// </summary>
        private object myItem;
        /// <summary>
        /// True while code fills the controls in Mostrar or Recarregar_Listas, so EditValueChanged
        /// and SelectedIndexChanged neither mark fields dirty nor call Aplicar. Without it a
        /// repaint would feed back into the draft.
        /// </summary>
        private bool myMostrando;

        /// <summary>
        /// Raised only after a commit succeeds in Adicionar, once Limpar has already reset the
        /// line.
        /// </summary>
        public event EventHandler CALTARIX_Itens_Alterados;
        /// <summary>
        /// Raised on F3 in place of the built-in search when a profile exists and its
        /// F3_Busca_Produto is false; the owner decides what to open.
        /// </summary>
        public event EventHandler CALTARIX_Abrir_Lista_Preco;

        // Campos editados e ainda nao aplicados. O Leave e o Enter so aplicam um campo
        // alterado neste rascunho.
        private readonly HashSet<eCampo> mySujos = new HashSet<eCampo>();

        /// <summary>
        /// The designer builds the controls, then Inicializar_Componentes sets masks and handlers.
        /// The control does nothing useful until Iniciar supplies a document and profile.
        /// </summary>
        public uscFL_Item_Entrada()
        {
            InitializeComponent();
            Inicializar_Componentes();
        }

        // ---------------------------------------------------------------------------------
        // Construcao
        // ---------------------------------------------------------------------------------

        private void Inicializar_Componentes()
        {
            // Quantidade pode ter frações.
            textEdit_Quantidade.CALTARIX_Ajustar_Campo_Numerico(sEditMask: "#,###,###,##0.00##");

            // Discount value, unit and list price accept two to six decimals, while the subtotal
            // shows N2 because Mostrar rounds it through Venda_Arredondamento.
            textEdit_Desconto_Percentual.CALTARIX_Ajustar_Campo_Numerico(sEditMask: "P2");
            textEdit_Desconto_Valor.CALTARIX_Ajustar_Campo_Numerico(sEditMask: "#,###,###,##0.00####");
            textEdit_Unitario.CALTARIX_Ajustar_Campo_Numerico(sEditMask: "#,###,###,##0.00####");
            textEdit_Preco_Lista.CALTARIX_Ajustar_Campo_Numerico(sEditMask: "#,###,###,##0.00####");
            textEdit_SubTotal.CALTARIX_Ajustar_Campo_Numerico(sEditMask: "N2");

            // A lista e apenas escolha: o combo nao aceita digitacao.
            comboBoxEdit_Lista.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;

            // Campos de valor derivado: mostram o que o documento apurou e NUNCA aceitam
            // digitacao.
            foreach (DevExpress.XtraEditors.TextEdit objCampo in new DevExpress.XtraEditors.TextEdit[]
            {
                textEdit_Descricao, textEdit_Preco_Lista, textEdit_SubTotal
            })
            {
                // Read-only with no tab stop keeps these out of the keyboard path; Proximo and
                // Anterior do not return them either.
                objCampo.Properties.ReadOnly = true;
                objCampo.TabStop = false;
            }

            // Codigo do produto: Enter le, F3 busca, F6 abre o descartavel.
            textEdit_Produto.KeyDown += TextEdit_Produto_KeyDown;

            // Campos de valor: aplicam no Leave ou no Enter, se alterados.
            Ligar_Campo(textEdit_Quantidade, eCampo.Quantidade);
            // Each bound field marks itself dirty on change and is applied once, on Leave or
            // Enter, through Confirmar.
            Ligar_Campo(textEdit_Desconto_Percentual, eCampo.Desconto_Percentual);
            Ligar_Campo(textEdit_Desconto_Valor, eCampo.Desconto_Valor);
            Ligar_Campo(textEdit_Unitario, eCampo.Unitario);

            // A seleção grava na hora e o combo não espera o Leave.
            comboBoxEdit_Lista.SelectedIndexChanged += (s, e) =>
            {
                // Recarregar_Listas and Mostrar change SelectedIndex while myMostrando is true;
                // applying then would re-price the draft from display code.
                if (!myMostrando) Aplicar(eCampo.Lista);
            };

            // Enter e Escape no combo andam entre os campos como nos demais.
            comboBoxEdit_Lista.KeyDown += (s, e) => Tecla_Campo(e, comboBoxEdit_Lista);

            // The buttons reach the same methods as the keyboard: Enter on the last field also
            // calls Adicionar.
            simpleButton_Adicionar.Click += (s, e) => Adicionar();
            simpleButton_Limpar.Click += (s, e) => Limpar();
        }

        /// <summary>
        /// Stores the document and profile, loads the price lists, then resets to an empty line
        /// with focus on the product code. Calling it again discards any draft.
        /// </summary>
        public void Iniciar(FL_Venda_Documento documento, BriveVan.Negocios.Vendas.Frente_Loja.Frente_Loja_Perfil perfil)
        {
            myDocumento = documento;
            myPerfil = perfil;

            // The lists load before Limpar so that Mostrar clears the selection on the freshly
            // filled combo.
            Recarregar_Listas();
            Limpar();
        }

        // Recarrega no combo as listas de preco do documento.
        public void Recarregar_Listas()
        {
            // Without a document there is nothing to load, and the combo keeps whatever items it
            // had.
            if (myDocumento == null) return;

            #region Try

            ConexaoSqlClient objConexao = null;

            try
            {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                // On error the combo is left as it was and the error is reported.
                Exception objErro = myDocumento.Listas_Preco(out List<VendaLista> lstListas, objConexao);

                if (objErro != null) Util.Erros.Processar_Erro(objErro, null);
                else
                {
                    // Muted so that clearing the items and resetting the selection do not trigger
                    // Aplicar through SelectedIndexChanged.
                    myMostrando = true;

                    try
                    {
                        comboBoxEdit_Lista.Properties.BeginUpdate();
                        comboBoxEdit_Lista.Properties.Items.Clear();
                        // The item key is the list Numero as text. Lista parses it back with
                        // int.TryParse, so the key must stay numeric, and Mostrar positions the
                        // combo by the same key.
                        foreach (VendaLista objLista in lstListas) comboBoxEdit_Lista.CALTARIX_Adicionar_Item(objLista.Numero.ToString(), objLista.ToString());
                        comboBoxEdit_Lista.Properties.EndUpdate();

                        // Nothing is selected after a reload; Mostrar later positions the combo
                        // from the draft's Lista_Preco.
                        comboBoxEdit_Lista.SelectedIndex = -1;
                    }
                    finally { myMostrando = false; }
                }
            }
            catch (Exception objException) { Util.Erros.Processar_Erro(objException, null); }
            finally { if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open) objConexao.Fechar(); }

            #endregion
        }

        // O produto foi escolhido fora desta tela e passa direto para o lançamento.
        // Com item em edição, a edição é descartada antes.
        public void Receber_Produto(string sProduto_ID)
        {
            // Blank or whitespace-only ids and a missing document are ignored.
            if (sProduto_ID.IsNullOrWhiteSpace() || myDocumento == null) return;
            // An item under edit is dropped rather than altered, so the incoming product starts a
            // new draft. A plain draft is simply replaced inside Usar_Produto.
            if (myItem != null) Limpar();

            Usar_Produto(sProduto_ID.Trim());
        }

        public void Editar(object item)
        {
            // Asks the document for a draft of an existing item. On error the current state is
            // left untouched.
            if (item == null || myDocumento == null) return;

            Exception objErro = myDocumento.Editar_Item(item, out object objRascunho);

            if (objErro != null)
            {
                Exibir_Erro(objErro);
                return;
            }

            // Two references: myItem is the commit target for Alterar_Item, and myRascunho
            // receives the field edits until then.
            myItem = item;
            myRascunho = objRascunho;

            // Ao editar um item ja lancado, o produto fica travado.
            textEdit_Produto.Properties.ReadOnly = true;

            // Limpar restores the "Adicionar" caption.
            simpleButton_Adicionar.Text = "Alterar";

            Mostrar();
            // Focus starts on quantity because the product field is locked.
            Focar(textEdit_Quantidade);
        }

        /// <summary>
        /// Drops the draft and edited item without calling the document. Mostrar empties the fields
        /// and the dirty set, and focus returns to the product code.
        /// </summary>
        public void Limpar()
        {
            myRascunho = null;
            myItem = null;

            // Unlocks the product field that Editar locked.
            textEdit_Produto.Properties.ReadOnly = false;
            simpleButton_Adicionar.Text = "Adicionar";

            Mostrar();
            Focar_Produto();
        }

        public void Focar_Produto() { Focar(textEdit_Produto); }

        /// <summary>
        /// Always false in this control; Usar_Produto passes it to Conferir_Escolha as the order
        /// flag.
        /// </summary>
        public bool CALTARIX_Encomenda { get { return false; } }

        // ---------------------------------------------------------------------------------
        // Produto
        // ---------------------------------------------------------------------------------

        private void TextEdit_Produto_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter on a locked product, while editing, only moves to quantity instead of reading
            // a new code.
            if (e.KeyCode == Keys.Enter)
            {
                // Handled plus SuppressKeyPress stop the key from reaching the editor or the form.
                e.Handled = true;
                e.SuppressKeyPress = true;

                if (textEdit_Produto.Properties.ReadOnly) Focar(textEdit_Quantidade);
                else Ler_Produto();
            }
            else if (e.KeyCode == Keys.F3 && !textEdit_Produto.Properties.ReadOnly)
            {
                e.Handled = true;

                // With no profile, or with F3_Busca_Produto true, the search opens here; otherwise
                // the owner handles it through CALTARIX_Abrir_Lista_Preco.
                if (myPerfil != null && !myPerfil.F3_Busca_Produto) CALTARIX_Abrir_Lista_Preco?.Invoke(this, EventArgs.Empty);
                else Buscar_Produto();
            }
            else if (e.KeyCode == Keys.F6 && !textEdit_Produto.Properties.ReadOnly)
            {
                // Like F3, F6 is ignored while the product is locked.
                e.Handled = true;
                Produto_Descartavel();
            }
        }

        private void Ler_Produto()
        {
            // The code is trimmed; an empty code does nothing and leaves focus in place.
            string sCodigo = textEdit_Produto.Text.Trim();
            if (sCodigo == string.Empty || myDocumento == null) return;

            // No modo serie o codigo lido e o numero de serie.
            if (myPerfil != null && myPerfil.Modo_Serie)
            {
                // In series mode the typed code is a series number. Ler_Serie resolves its
                // product, and the Serie_Lida is passed on so the draft gets that series and
                // quantity 1.
                Exception objErro_Serie = Frente_Loja_Documento.Ler_Serie(myPerfil, myDocumento.Cabecalho.Filial_ID, sCodigo, out Frente_Loja_Documento.Serie_Lida objSerie, null);

                if (objErro_Serie != null)
                {
                    Exibir_Erro(objErro_Serie);
                    // Selecting the text lets the next scan or keystroke overwrite the rejected
                    // code.
                    textEdit_Produto.SelectAll();
                    return;
                }

                Usar_Produto(objSerie.Produto_ID, objSerie);
                return;
            }

            // Outside series mode the code is resolved to a product id by the static lookup.
            Exception objErro = Frente_Loja_Documento.Ler_Produto(sCodigo, out string sProduto_ID, null);

            if (objErro != null)
            {
                Exibir_Erro(objErro);
                textEdit_Produto.SelectAll();
                return;
            }

            Usar_Produto(sProduto_ID);
        }

        private void Buscar_Produto()
        {
            BriveVan.Componentes.CALTARIXFormularios.CALTARIXFormularios objFormularios = new BriveVan.Componentes.CALTARIXFormularios.CALTARIXFormularios();
            // The branch id is trimmed and becomes empty when there is no document or the value is
            // null.
            string sFilial_ID = myDocumento == null ? string.Empty : (myDocumento.Cabecalho.Filial_ID ?? string.Empty).Trim();

            // A cancelled search or a null product returns with nothing changed. The filter string
            // is passed through unchanged.
            if (!objFormularios.CALTARIX_Exibir_Buscar_Produto(out clsProduto objProduto, "prod_type = '2'", sFilial_ID) || objProduto == null) return;

            Usar_Produto(objProduto.Pkey);
        }

        private void Produto_Descartavel()
        {
            using (frmProduto_Descartavel frmDescartavel = new frmProduto_Descartavel())
            {
                // The using block disposes the dialog. Only OK with a chosen product continues.
                if (frmDescartavel.ShowDialog() != DialogResult.OK || frmDescartavel.Produto == null) return;

                Usar_Produto(frmDescartavel.Produto.Pkey);
            }
        }

        /// <summary>
        /// Every product source ends here. The choice is checked, the document creates a draft, the
        /// start quantity and series are set, the line is repainted, and control goes to commit or
        /// the next field.
        /// </summary>
        private void Usar_Produto(string sProduto_ID, Frente_Loja_Documento.Serie_Lida serie = null)
        {
            // Conferir_Escolha receives the profile, the order flag and whether a series was read.
            // A returned error stops here, before any draft is created.
            Exception objErro = Frente_Loja_Documento.Conferir_Escolha(myPerfil, CALTARIX_Encomenda, serie != null);

            if (objErro != null)
            {
                Exibir_Erro(objErro);
                return;
            }

            // A series already present in the document is refused with a message naming the
            // document, since the duplicate prompt in Adicionar is skipped in series mode.
            if (serie != null && myDocumento.Item_Da_Serie(serie.Numero) != null)
            {
                Exibir_Erro(new MensagemInformativa_Exception("O número de série " + serie.Numero + " já está no " + myDocumento.Nome + ". Para trocar, remova o item antes."));
                textEdit_Produto.SelectAll();
                return;
            }

            #region Try

            ConexaoSqlClient objConexao = null;

            try
            {
                // Iniciar(true) is paired with Descansar. The catch block and Exibir_Erro call
                // Descansar again, so early exits also end that state.
                Util.Trabalho.Iniciar(true);

                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                // On error, myRascunho keeps the previous draft and the screen is not repainted.
                objErro = myDocumento.Novo_Item(myPerfil, sProduto_ID, out object objRascunho, objConexao);

                Util.Trabalho.Descansar();

                if (objErro != null)
                {
                    Exibir_Erro(objErro);
                    textEdit_Produto.SelectAll();
                    return;
                }

                myRascunho = objRascunho;
                // Clearing myItem makes the commit an include or a substitution, never an
                // alteration.
                myItem = null;

                // No automatico e na serie a quantidade e sempre 1.
                decimal dQuantidade = checkEdit_Automatico.Checked || serie != null ? 1m : (myPerfil == null ? 0m : myPerfil.Quantidade_Inicial);
                myDocumento.Item(myRascunho).Quantidade = dQuantidade;
                myDocumento.Item(myRascunho).Quantidade_Total = dQuantidade;

                // The series is stored before Mostrar so the repaint sees it and locks quantity.
                if (serie != null) myDocumento.Definir_Serie_Item(myRascunho, serie.Numero);

                Mostrar();

                // The series warning comes after the repaint, so the line is already visible
                // behind it.
                if (serie != null && serie.Aviso != string.Empty) Util.Mensagem.Exibir_Aviso(serie.Aviso);

                // Automatic mode commits at once; Adicionar may still ask about a repeated
                // product.
                if (checkEdit_Automatico.Checked)
                {
                    Adicionar();
                    return;
                }

                if (serie != null)
                {
                    // Quantity is locked for a series, so focus skips to the field after it. When
                    // Proximo returns null, as with contract price, the item commits immediately.
                    Control objProximo = Proximo(textEdit_Quantidade);

                    if (objProximo == null) Adicionar();
                    else Focar(objProximo);

                    return;
                }

                // Default case: focus lands on quantity with its text selected.
                Focar(textEdit_Quantidade);
            }
            catch (Exception objException)
            {
                // Descansar repeats here because the exception may come before the earlier
                // Descansar call.
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(objException, null);
            }
            finally { if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open) objConexao.Fechar(); }

            #endregion
        }

        // ---------------------------------------------------------------------------------
        // Campos
        // ---------------------------------------------------------------------------------

        private void Ligar_Campo(DevExpress.XtraEditors.TextEdit objCampo, eCampo campo)
        {
            // Changes made while Mostrar paints are ignored; only user edits mark the field dirty.
            objCampo.EditValueChanged += (s, e) =>
            {
                if (!myMostrando) mySujos.Add(campo);
            };

            // Leave applies the field only if it is dirty.
            objCampo.Leave += (s, e) => Confirmar(campo);

            objCampo.KeyDown += (s, e) =>
            {
                // Enter applies before Tecla_Campo moves focus. The Leave fired by that move finds
                // the field clean, so the value is not applied twice.
                if (e.KeyCode == Keys.Enter) Confirmar(campo);
                Tecla_Campo(e, objCampo);
            };
        }

        private void Confirmar(eCampo campo)
        {
            // HashSet.Remove returns true only when the field was dirty, which makes each edit
            // apply exactly once.
            if (mySujos.Remove(campo)) Aplicar(campo);
        }

        // Enter vai ao proximo campo (ou adiciona, no ultimo); Escape volta ao anterior.
        private void Tecla_Campo(KeyEventArgs e, Control objCampo)
        {
            // Any other key passes through untouched.
            if (e.KeyCode != Keys.Enter && e.KeyCode != Keys.Escape) return;

            e.Handled = true;
            e.SuppressKeyPress = true;

            if (e.KeyCode == Keys.Escape)
            {
                // Escape goes back one field; Anterior falls back to the product code for controls
                // it does not know.
                Focar(Anterior(objCampo));
                return;
            }

            Control objProximo = Proximo(objCampo);

            // A null next field means this is the last one, so Enter commits the line.
            if (objProximo == null) Adicionar();
            else Focar(objProximo);
        }

        private bool Contrato()
        {
            // False with no draft, so an empty line never locks the price fields.
            return myDocumento != null && myRascunho != null && myDocumento.Preco_Contrato(myRascunho);
        }

        /// <summary>
        /// Order: quantity, then the list (only with Foco_Desconto and an editable list), then
        /// discount %, discount value, unit, then null. For example, Foco_Desconto on with a locked
        /// list goes from quantity straight to unit.
        /// </summary>
        private Control Proximo(Control objCampo)
        {
            bool bFoco_Desconto = myPerfil != null && myPerfil.Foco_Desconto;

            // Contract price locks the list and discounts, so quantity is the last field and Enter
            // there commits.
            if (objCampo == textEdit_Quantidade && Contrato()) return null;

            if (objCampo == textEdit_Quantidade)
            {
                if (!bFoco_Desconto) return textEdit_Desconto_Percentual;
                if (comboBoxEdit_Lista.Properties.ReadOnly) return textEdit_Unitario;
                return comboBoxEdit_Lista;
            }

            if (objCampo == comboBoxEdit_Lista) return textEdit_Desconto_Percentual;
            if (objCampo == textEdit_Desconto_Percentual) return textEdit_Desconto_Valor;
            if (objCampo == textEdit_Desconto_Valor) return textEdit_Unitario;

            return null;
        }

        private Control Anterior(Control objCampo)
        {
            // Mirrors Proximo so Escape retraces the Enter path.
            bool bFoco_Desconto = myPerfil != null && myPerfil.Foco_Desconto;

            if (objCampo == textEdit_Quantidade) return textEdit_Produto;
            if (objCampo == comboBoxEdit_Lista) return textEdit_Quantidade;

            if (objCampo == textEdit_Desconto_Percentual)
            {
                // Goes back to the list only when Proximo would have visited it: Foco_Desconto on
                // and the list editable.
                if (!bFoco_Desconto || comboBoxEdit_Lista.Properties.ReadOnly) return textEdit_Quantidade;
                return comboBoxEdit_Lista;
            }

            if (objCampo == textEdit_Desconto_Valor) return textEdit_Desconto_Percentual;
            if (objCampo == textEdit_Unitario) return textEdit_Desconto_Valor;

            return textEdit_Produto;
        }

        private void Aplicar(eCampo campo)
        {
            // With no draft the edit is dropped. The typed value stays on screen until the next
            // repaint.
            if (myRascunho == null || myDocumento == null) return;

            #region Try

            ConexaoSqlClient objConexao = null;

            try
            {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                Exception objErro = null;

                switch (campo)
                {
                    case eCampo.Lista:
                        int? iLista = Lista();
                        // No selection or a non-numeric key returns with no document call and no
                        // repaint; finally still closes the connection.
                        if (!iLista.HasValue) return;

                        objErro = myDocumento.Aplicar_Preco(myRascunho, iLista, objConexao);
                        break;

                    case eCampo.Quantidade:
                        // A blank or unparsable value becomes 0. Quantity is written to the item
                        // directly and cannot produce an error.
                        decimal dQuantidade = textEdit_Quantidade.CALTARIX_ToDecimal(0m, "");
                        myDocumento.Item(myRascunho).Quantidade = dQuantidade;
                        myDocumento.Item(myRascunho).Quantidade_Total = dQuantidade;
                        break;

                    case eCampo.Desconto_Percentual:
                        // The three price fields all go through Definir_Desconto_Item, differing
                        // only in the eDesconto mode. The document works out the other values,
                        // which Mostrar reads back.
                        objErro = myDocumento.Definir_Desconto_Item(myRascunho, FL_Venda_Documento.eDesconto.Percentual, textEdit_Desconto_Percentual.CALTARIX_ToDecimal(0m, ""), objConexao);
                        break;

                    case eCampo.Desconto_Valor:
                        objErro = myDocumento.Definir_Desconto_Item(myRascunho, FL_Venda_Documento.eDesconto.Valor_Unidade, textEdit_Desconto_Valor.CALTARIX_ToDecimal(0m, ""), objConexao);
                        break;

                    case eCampo.Unitario:
                        objErro = myDocumento.Definir_Desconto_Item(myRascunho, FL_Venda_Documento.eDesconto.Unitario, textEdit_Unitario.CALTARIX_ToDecimal(0m, ""), objConexao);
                        break;
                }

                // The repaint runs even on error, so the fields show what the document kept rather
                // than the rejected input.
                Mostrar();

                if (objErro != null) Exibir_Erro(objErro);
            }
            catch (Exception objException) { Util.Erros.Processar_Erro(objException, null); }
            finally { if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open) objConexao.Fechar(); }

            #endregion
        }

        private int? Lista()
        {
            // Returns the selected list number, or null when nothing is selected or the key is not
            // an integer.
            if (comboBoxEdit_Lista.SelectedIndex < 0) return null;

            if (!int.TryParse(comboBoxEdit_Lista.CALTARIX_Pegar_Item().Chave, out int iLista)) return null;

            return iLista;
        }

        // ---------------------------------------------------------------------------------
        // Lançamento
        // ---------------------------------------------------------------------------------

        private void Adicionar()
        {
            // Pending edits are applied first, for example a typed quantity followed by a click on
            // Adicionar. ToList copies the set because Confirmar removes from it during the loop.
            foreach (eCampo campo in mySujos.ToList()) Confirmar(campo);

            // With nothing drafted, focus returns to the product code.
            if (myRascunho == null || myDocumento == null)
            {
                Focar_Produto();
                return;
            }

            // Produto repetido: substituir, repetir ou desistir. No modo serie cada item e unico.
            object objSubstituir = null;
            bool bModo_Serie = myPerfil != null && myPerfil.Modo_Serie;

            // The repeated-product question applies only to new items outside series mode.
            // Item_Do_Produto looks for an existing item with the same product id.
            if (myItem == null && !bModo_Serie)
            {
                objSubstituir = myDocumento.Item_Do_Produto(myDocumento.Item(myRascunho).Produto_ID);

                if (objSubstituir != null)
                {
                    Util.Trabalho.Descansar();

                    DialogResult objResposta = Util.Mensagem.Exibir_Pergunta_Sim_Nao_Cancelar_Longa("Este produto já foi lançado. Deseja substituí-lo?" + Environment.NewLine + Environment.NewLine +
                                                                                                   "SIM: este item fica no lugar do que já estava." + Environment.NewLine + Environment.NewLine +
                                                                                                   "NÃO: este item entra também, e o produto fica repetido." + Environment.NewLine + Environment.NewLine +
                                                                                                   "CANCELAR: nada muda.");

                    // Cancel keeps the draft and screen as they are. No clears the substitution
                    // target so the item is included as a repeat.
                    if (objResposta == DialogResult.Cancel) return;
                    if (objResposta == DialogResult.No) objSubstituir = null;
                }
            }

            #region Try

            ConexaoSqlClient objConexao = null;

            try
            {
                Util.Trabalho.Iniciar(true);

                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                Exception objErro;
                List<clsRestricoes_Item> lstRestricoes;
                List<string> lstAvisos;

                // Three commit paths: alter the edited item, substitute the matching item after
                // Yes, or include a new one.
                if (myItem != null) objErro = myDocumento.Alterar_Item(myItem, myRascunho, out lstRestricoes, out lstAvisos, objConexao);
                else if (objSubstituir != null) objErro = myDocumento.Substituir_Item(objSubstituir, myRascunho, out lstRestricoes, out lstAvisos, objConexao);
                else objErro = myDocumento.Incluir_Item(myRascunho, out lstRestricoes, out lstAvisos, objConexao);

                Util.Trabalho.Descansar();

                // On error the draft stays, so the user can correct it and commit again.
                if (objErro != null)
                {
                    Exibir_Erro(objErro);
                    return;
                }

                // Limpar runs before the event, so listeners see an empty line; messages are shown
                // after both.
                Limpar();

                CALTARIX_Itens_Alterados?.Invoke(this, EventArgs.Empty);

                // Restriction descriptions come first, then warnings, with blanks removed. For
                // example, one restriction "A" and warnings "" and "B" give the two lines "A" and
                // "B" in one message.
                List<string> lstMensagens = lstRestricoes.Select(r => r.Descricao)
                                                         .Concat(lstAvisos)
                                                         .Where(s => !s.IsNullOrWhiteSpace())
                                                         .ToList();

                if (lstMensagens.Count > 0) Util.Mensagem.Exibir_Mensagem_Longa(string.Join(Environment.NewLine, lstMensagens), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            catch (Exception objException)
            {
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(objException, null);
            }
            finally { if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open) objConexao.Fechar(); }

            #endregion
        }

        // ---------------------------------------------------------------------------------
        // Exibicao
        // ---------------------------------------------------------------------------------

        private void Mostrar()
        {
            // Clearing mySujos discards any typed value not yet applied, since the fields are
            // about to be overwritten from the draft.
            myMostrando = true;

            try
            {
                mySujos.Clear();

                bool bContrato = Contrato();
                string sSerie = Serie_Atual();

                // Item com serie tem quantidade fixa; preco de contrato trava lista e descontos.
                textEdit_Quantidade.Properties.ReadOnly = sSerie != string.Empty;
                textEdit_Quantidade.TabStop = sSerie == string.Empty;
                comboBoxEdit_Lista.Properties.ReadOnly = bContrato || (myPerfil != null && myPerfil.Lista_Travada);

                foreach (DevExpress.XtraEditors.TextEdit objCampo in new DevExpress.XtraEditors.TextEdit[]
                {
                    textEdit_Desconto_Percentual, textEdit_Desconto_Valor, textEdit_Unitario
                })
                {
                    objCampo.Properties.ReadOnly = bContrato;
                    objCampo.TabStop = !bContrato;
                }

                // An empty line zeroes every field, except quantity, which shows the profile's
                // initial quantity.
                if (myRascunho == null)
                {
                    textEdit_Produto.Text = string.Empty;
                    textEdit_Descricao.Text = string.Empty;
                    comboBoxEdit_Lista.SelectedIndex = -1;
                    textEdit_Quantidade.EditValue = myPerfil == null ? 0m : myPerfil.Quantidade_Inicial;
                    textEdit_Desconto_Percentual.EditValue = 0m;
                    textEdit_Desconto_Valor.EditValue = 0m;
                    textEdit_Unitario.EditValue = 0m;
                    textEdit_Preco_Lista.EditValue = 0m;
                    textEdit_SubTotal.EditValue = 0m;
                    return;
                }

                IVenda_Item objItem = myDocumento.Item(myRascunho);

                textEdit_Produto.Text = objItem.Produto_Codigo.Trim();
                // The description adds the unit in parentheses and, when present, the series.
                textEdit_Descricao.Text = objItem.Descricao_Produto.Trim() + " (" + objItem.Produto_Unidade.Trim() + ")" + (sSerie == string.Empty ? string.Empty : "   Série " + sSerie);

                // The combo is positioned by the key built in Recarregar_Listas; a non-numeric
                // Lista_Preco leaves nothing selected.
                if (int.TryParse(objItem.Lista_Preco.Trim(), out int iLista)) comboBoxEdit_Lista.CALTARIX_Posicionar_Item(iLista.ToString(), -1);
                else comboBoxEdit_Lista.SelectedIndex = -1;

                textEdit_Quantidade.EditValue = objItem.Quantidade;
                textEdit_Desconto_Percentual.EditValue = myDocumento.Percentual_Desconto_Item(myRascunho);
                // The discount amount is Preco_Original minus Unitario, floored at zero. For
                // example, 10.00 and 8.50 show 1.50, and a unit price of 12.00 shows 0.
                textEdit_Desconto_Valor.EditValue = Math.Max(0m, objItem.Preco_Original - objItem.Unitario);
                textEdit_Unitario.EditValue = objItem.Unitario;
                textEdit_Preco_Lista.EditValue = objItem.Preco_Original;
                // Subtotal is Quantidade times Unitario, rounded by Venda_Arredondamento; 3 × 8.50
                // gives 25.50.
                textEdit_SubTotal.EditValue = BriveVan.Negocios.Vendas.Venda_Arredondamento.Valor(objItem.Quantidade * objItem.Unitario);
            }
            finally { myMostrando = false; }
        }

        private string Serie_Atual()
        {
            if (myDocumento == null) return string.Empty;

            // While editing, the edited item is preferred over its draft. With neither, the result
            // is empty.
            object objLinha = myItem ?? myRascunho;

            return objLinha != null ? myDocumento.Serie(objLinha) : string.Empty;
        }

        private void Focar(Control objCampo)
        {
            // Accepts null so results from Proximo and Anterior can be passed straight in.
            if (objCampo == null) return;

            objCampo.Focus();

            // Text editors get their contents selected so typing replaces the old value.
            if (objCampo is DevExpress.XtraEditors.TextEdit objTexto) objTexto.SelectAll();
        }

        private static void Exibir_Erro(Exception ex)
        {
            // Ends the busy state before any dialog. MensagemInformativa_Exception is shown as
            // plain information; other errors go through Processar_Erro.
            Util.Trabalho.Descansar();

            if (ex is MensagemInformativa_Exception) Util.Mensagem.Exibir_Informacao(ex.Message);
            else Util.Erros.Processar_Erro(ex, null);
        }

        /// <summary>
        /// Keys for mySujos and the switch in Aplicar. Lista never enters mySujos because the combo
        /// applies on selection.
        /// </summary>
        private enum eCampo
        {
            Lista = 0,
            Quantidade = 1,
            Desconto_Percentual = 2,
            Desconto_Valor = 3,
            Unitario = 4
        }

        #region Designer

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraLayout.LayoutControl layoutControl_Principal;
        private DevExpress.XtraEditors.TextEdit textEdit_Produto;
        private DevExpress.XtraEditors.TextEdit textEdit_Descricao;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Automatico;
        private DevExpress.XtraEditors.TextEdit textEdit_Quantidade;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Lista;
        private DevExpress.XtraEditors.TextEdit textEdit_Preco_Lista;
        private DevExpress.XtraEditors.TextEdit textEdit_Desconto_Percentual;
        private DevExpress.XtraEditors.TextEdit textEdit_Desconto_Valor;
        private DevExpress.XtraEditors.TextEdit textEdit_Unitario;
        private DevExpress.XtraEditors.TextEdit textEdit_SubTotal;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Adicionar;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Limpar;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Produto;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Descricao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Automatico;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Quantidade;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Lista;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Preco_Lista;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Desconto_Percentual;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Desconto_Valor;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Unitario;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_SubTotal;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Adicionar;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Limpar;

        protected override void Dispose(bool disposing)
        {
            // Designer components are disposed only on an explicit dispose and only if any were
            // created.
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout has two 42-pixel rows: product, description and the automatic check on top, and
        /// quantity through Limpar below. Keyboard movement between fields follows Proximo and
        /// Anterior, not the TabIndex values set here.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl_Principal = new DevExpress.XtraLayout.LayoutControl();
            this.textEdit_Produto = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Descricao = new DevExpress.XtraEditors.TextEdit();
            this.checkEdit_Automatico = new DevExpress.XtraEditors.CheckEdit();
            this.textEdit_Quantidade = new DevExpress.XtraEditors.TextEdit();
            this.comboBoxEdit_Lista = new DevExpress.XtraEditors.ComboBoxEdit();
            this.textEdit_Preco_Lista = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Desconto_Percentual = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Desconto_Valor = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Unitario = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_SubTotal = new DevExpress.XtraEditors.TextEdit();
            this.simpleButton_Adicionar = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Limpar = new DevExpress.XtraEditors.SimpleButton();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Produto = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Descricao = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Automatico = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Quantidade = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Lista = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Preco_Lista = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Desconto_Percentual = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Desconto_Valor = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Unitario = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_SubTotal = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Adicionar = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Limpar = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Produto.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Descricao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Automatico.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Quantidade.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Lista.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Preco_Lista.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Desconto_Percentual.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Desconto_Valor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Unitario.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_SubTotal.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Produto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Descricao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Automatico)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Quantidade)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Lista)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Preco_Lista)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Desconto_Percentual)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Desconto_Valor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Unitario)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_SubTotal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Adicionar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Limpar)).BeginInit();
            this.layoutControl_Principal.SuspendLayout();
            this.SuspendLayout();
            //
            // layoutControl_Principal
            //
            this.layoutControl_Principal.Controls.Add(this.textEdit_Produto);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Descricao);
            this.layoutControl_Principal.Controls.Add(this.checkEdit_Automatico);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Quantidade);
            this.layoutControl_Principal.Controls.Add(this.comboBoxEdit_Lista);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Preco_Lista);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Desconto_Percentual);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Desconto_Valor);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Unitario);
            this.layoutControl_Principal.Controls.Add(this.textEdit_SubTotal);
            this.layoutControl_Principal.Controls.Add(this.simpleButton_Adicionar);
            this.layoutControl_Principal.Controls.Add(this.simpleButton_Limpar);
            this.layoutControl_Principal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl_Principal.Location = new System.Drawing.Point(0, 0);
            this.layoutControl_Principal.Name = "layoutControl_Principal";
            this.layoutControl_Principal.Root = this.Root;
            this.layoutControl_Principal.Size = new System.Drawing.Size(1000, 84);
            this.layoutControl_Principal.TabIndex = 0;
            this.layoutControl_Principal.Text = "layoutControl_Principal";
            //
            // textEdit_Produto
            //
            this.textEdit_Produto.Location = new System.Drawing.Point(2, 19);
            this.textEdit_Produto.Name = "textEdit_Produto";
            this.textEdit_Produto.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.textEdit_Produto.Properties.Appearance.Options.UseFont = true;
            this.textEdit_Produto.Size = new System.Drawing.Size(196, 20);
            this.textEdit_Produto.StyleController = this.layoutControl_Principal;
            this.textEdit_Produto.TabIndex = 1;
            //
            // textEdit_Descricao
            //
            this.textEdit_Descricao.Location = new System.Drawing.Point(202, 19);
            this.textEdit_Descricao.Name = "textEdit_Descricao";
            this.textEdit_Descricao.Size = new System.Drawing.Size(616, 20);
            this.textEdit_Descricao.StyleController = this.layoutControl_Principal;
            this.textEdit_Descricao.TabIndex = 2;
            //
            // checkEdit_Automatico
            //
            this.checkEdit_Automatico.Location = new System.Drawing.Point(822, 4);
            this.checkEdit_Automatico.Name = "checkEdit_Automatico";
            this.checkEdit_Automatico.Properties.Caption = "Automático (quantidade 1)";
            this.checkEdit_Automatico.Size = new System.Drawing.Size(176, 20);
            this.checkEdit_Automatico.StyleController = this.layoutControl_Principal;
            this.checkEdit_Automatico.TabIndex = 3;
            //
            // textEdit_Quantidade
            //
            this.textEdit_Quantidade.Location = new System.Drawing.Point(2, 61);
            this.textEdit_Quantidade.Name = "textEdit_Quantidade";
            this.textEdit_Quantidade.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Quantidade.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_Quantidade.Size = new System.Drawing.Size(106, 20);
            this.textEdit_Quantidade.StyleController = this.layoutControl_Principal;
            this.textEdit_Quantidade.TabIndex = 4;
            //
            // comboBoxEdit_Lista
            //
            this.comboBoxEdit_Lista.Location = new System.Drawing.Point(112, 61);
            this.comboBoxEdit_Lista.Name = "comboBoxEdit_Lista";
            this.comboBoxEdit_Lista.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Lista.Size = new System.Drawing.Size(186, 20);
            this.comboBoxEdit_Lista.StyleController = this.layoutControl_Principal;
            this.comboBoxEdit_Lista.TabIndex = 5;
            //
            // textEdit_Preco_Lista
            //
            this.textEdit_Preco_Lista.Location = new System.Drawing.Point(302, 61);
            this.textEdit_Preco_Lista.Name = "textEdit_Preco_Lista";
            this.textEdit_Preco_Lista.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Preco_Lista.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_Preco_Lista.Size = new System.Drawing.Size(106, 20);
            this.textEdit_Preco_Lista.StyleController = this.layoutControl_Principal;
            this.textEdit_Preco_Lista.TabIndex = 6;
            //
            // textEdit_Desconto_Percentual
            //
            this.textEdit_Desconto_Percentual.Location = new System.Drawing.Point(412, 61);
            this.textEdit_Desconto_Percentual.Name = "textEdit_Desconto_Percentual";
            this.textEdit_Desconto_Percentual.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Desconto_Percentual.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_Desconto_Percentual.Size = new System.Drawing.Size(86, 20);
            this.textEdit_Desconto_Percentual.StyleController = this.layoutControl_Principal;
            this.textEdit_Desconto_Percentual.TabIndex = 7;
            //
            // textEdit_Desconto_Valor
            //
            this.textEdit_Desconto_Valor.Location = new System.Drawing.Point(502, 61);
            this.textEdit_Desconto_Valor.Name = "textEdit_Desconto_Valor";
            this.textEdit_Desconto_Valor.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Desconto_Valor.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_Desconto_Valor.Size = new System.Drawing.Size(106, 20);
            this.textEdit_Desconto_Valor.StyleController = this.layoutControl_Principal;
            this.textEdit_Desconto_Valor.TabIndex = 8;
            //
            // textEdit_Unitario
            //
            this.textEdit_Unitario.Location = new System.Drawing.Point(612, 61);
            this.textEdit_Unitario.Name = "textEdit_Unitario";
            this.textEdit_Unitario.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.textEdit_Unitario.Properties.Appearance.Options.UseFont = true;
            this.textEdit_Unitario.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Unitario.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_Unitario.Size = new System.Drawing.Size(116, 20);
            this.textEdit_Unitario.StyleController = this.layoutControl_Principal;
            this.textEdit_Unitario.TabIndex = 9;
            //
            // textEdit_SubTotal
            //
            this.textEdit_SubTotal.Location = new System.Drawing.Point(732, 61);
            this.textEdit_SubTotal.Name = "textEdit_SubTotal";
            this.textEdit_SubTotal.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_SubTotal.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_SubTotal.Size = new System.Drawing.Size(106, 20);
            this.textEdit_SubTotal.StyleController = this.layoutControl_Principal;
            this.textEdit_SubTotal.TabIndex = 10;
            //
            // simpleButton_Adicionar
            //
            this.simpleButton_Adicionar.Location = new System.Drawing.Point(842, 46);
            this.simpleButton_Adicionar.Name = "simpleButton_Adicionar";
            this.simpleButton_Adicionar.Text = "Adicionar";
            this.simpleButton_Adicionar.Size = new System.Drawing.Size(76, 38);
            this.simpleButton_Adicionar.StyleController = this.layoutControl_Principal;
            this.simpleButton_Adicionar.TabIndex = 11;
            //
            // simpleButton_Limpar
            //
            this.simpleButton_Limpar.Location = new System.Drawing.Point(922, 46);
            this.simpleButton_Limpar.Name = "simpleButton_Limpar";
            this.simpleButton_Limpar.Text = "Limpar";
            this.simpleButton_Limpar.Size = new System.Drawing.Size(76, 38);
            this.simpleButton_Limpar.StyleController = this.layoutControl_Principal;
            this.simpleButton_Limpar.TabIndex = 12;
            //
            // Root
            //
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Produto,
            this.layoutControlItem_Descricao,
            this.layoutControlItem_Automatico,
            this.layoutControlItem_Quantidade,
            this.layoutControlItem_Lista,
            this.layoutControlItem_Preco_Lista,
            this.layoutControlItem_Desconto_Percentual,
            this.layoutControlItem_Desconto_Valor,
            this.layoutControlItem_Unitario,
            this.layoutControlItem_SubTotal,
            this.layoutControlItem_Adicionar,
            this.layoutControlItem_Limpar});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(1000, 84);
            this.Root.TextVisible = false;
            //
            // layoutControlItem_Produto
            //
            this.layoutControlItem_Produto.Control = this.textEdit_Produto;
            this.layoutControlItem_Produto.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Produto.MaxSize = new System.Drawing.Size(200, 42);
            this.layoutControlItem_Produto.MinSize = new System.Drawing.Size(200, 42);
            this.layoutControlItem_Produto.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Produto.Name = "layoutControlItem_Produto";
            this.layoutControlItem_Produto.Size = new System.Drawing.Size(200, 42);
            this.layoutControlItem_Produto.Text = "Produto (F3 busca, F6 descartável)";
            this.layoutControlItem_Produto.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Produto.TextSize = new System.Drawing.Size(150, 13);
            //
            // layoutControlItem_Descricao
            //
            this.layoutControlItem_Descricao.Control = this.textEdit_Descricao;
            this.layoutControlItem_Descricao.Location = new System.Drawing.Point(200, 0);
            this.layoutControlItem_Descricao.MaxSize = new System.Drawing.Size(0, 42);
            this.layoutControlItem_Descricao.MinSize = new System.Drawing.Size(50, 42);
            this.layoutControlItem_Descricao.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Descricao.Name = "layoutControlItem_Descricao";
            this.layoutControlItem_Descricao.Size = new System.Drawing.Size(620, 42);
            this.layoutControlItem_Descricao.Text = "Descrição";
            this.layoutControlItem_Descricao.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Descricao.TextSize = new System.Drawing.Size(150, 13);
            //
            // layoutControlItem_Automatico
            //
            this.layoutControlItem_Automatico.Control = this.checkEdit_Automatico;
            this.layoutControlItem_Automatico.Location = new System.Drawing.Point(820, 0);
            this.layoutControlItem_Automatico.MaxSize = new System.Drawing.Size(180, 42);
            this.layoutControlItem_Automatico.MinSize = new System.Drawing.Size(180, 42);
            this.layoutControlItem_Automatico.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Automatico.Name = "layoutControlItem_Automatico";
            this.layoutControlItem_Automatico.Size = new System.Drawing.Size(180, 42);
            this.layoutControlItem_Automatico.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Automatico.TextVisible = false;
            //
            // layoutControlItem_Quantidade
            //
            this.layoutControlItem_Quantidade.Control = this.textEdit_Quantidade;
            this.layoutControlItem_Quantidade.Location = new System.Drawing.Point(0, 42);
            this.layoutControlItem_Quantidade.MaxSize = new System.Drawing.Size(110, 42);
            this.layoutControlItem_Quantidade.MinSize = new System.Drawing.Size(110, 42);
            this.layoutControlItem_Quantidade.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Quantidade.Name = "layoutControlItem_Quantidade";
            this.layoutControlItem_Quantidade.Size = new System.Drawing.Size(110, 42);
            this.layoutControlItem_Quantidade.Text = "Quantidade";
            this.layoutControlItem_Quantidade.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Quantidade.TextSize = new System.Drawing.Size(150, 13);
            //
            // layoutControlItem_Lista
            //
            this.layoutControlItem_Lista.Control = this.comboBoxEdit_Lista;
            this.layoutControlItem_Lista.Location = new System.Drawing.Point(110, 42);
            this.layoutControlItem_Lista.MaxSize = new System.Drawing.Size(0, 42);
            this.layoutControlItem_Lista.MinSize = new System.Drawing.Size(50, 42);
            this.layoutControlItem_Lista.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Lista.Name = "layoutControlItem_Lista";
            this.layoutControlItem_Lista.Size = new System.Drawing.Size(190, 42);
            this.layoutControlItem_Lista.Text = "Lista de Preço";
            this.layoutControlItem_Lista.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Lista.TextSize = new System.Drawing.Size(150, 13);
            //
            // layoutControlItem_Preco_Lista
            //
            this.layoutControlItem_Preco_Lista.Control = this.textEdit_Preco_Lista;
            this.layoutControlItem_Preco_Lista.Location = new System.Drawing.Point(300, 42);
            this.layoutControlItem_Preco_Lista.MaxSize = new System.Drawing.Size(110, 42);
            this.layoutControlItem_Preco_Lista.MinSize = new System.Drawing.Size(110, 42);
            this.layoutControlItem_Preco_Lista.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Preco_Lista.Name = "layoutControlItem_Preco_Lista";
            this.layoutControlItem_Preco_Lista.Size = new System.Drawing.Size(110, 42);
            this.layoutControlItem_Preco_Lista.Text = "Preço da Lista";
            this.layoutControlItem_Preco_Lista.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Preco_Lista.TextSize = new System.Drawing.Size(150, 13);
            //
            // layoutControlItem_Desconto_Percentual
            //
            this.layoutControlItem_Desconto_Percentual.Control = this.textEdit_Desconto_Percentual;
            this.layoutControlItem_Desconto_Percentual.Location = new System.Drawing.Point(410, 42);
            this.layoutControlItem_Desconto_Percentual.MaxSize = new System.Drawing.Size(90, 42);
            this.layoutControlItem_Desconto_Percentual.MinSize = new System.Drawing.Size(90, 42);
            this.layoutControlItem_Desconto_Percentual.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Desconto_Percentual.Name = "layoutControlItem_Desconto_Percentual";
            this.layoutControlItem_Desconto_Percentual.Size = new System.Drawing.Size(90, 42);
            this.layoutControlItem_Desconto_Percentual.Text = "Desconto %";
            this.layoutControlItem_Desconto_Percentual.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Desconto_Percentual.TextSize = new System.Drawing.Size(150, 13);
            //
            // layoutControlItem_Desconto_Valor
            //
            this.layoutControlItem_Desconto_Valor.Control = this.textEdit_Desconto_Valor;
            this.layoutControlItem_Desconto_Valor.Location = new System.Drawing.Point(500, 42);
            this.layoutControlItem_Desconto_Valor.MaxSize = new System.Drawing.Size(110, 42);
            this.layoutControlItem_Desconto_Valor.MinSize = new System.Drawing.Size(110, 42);
            this.layoutControlItem_Desconto_Valor.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Desconto_Valor.Name = "layoutControlItem_Desconto_Valor";
            this.layoutControlItem_Desconto_Valor.Size = new System.Drawing.Size(110, 42);
            this.layoutControlItem_Desconto_Valor.Text = "Desconto R$";
            this.layoutControlItem_Desconto_Valor.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Desconto_Valor.TextSize = new System.Drawing.Size(150, 13);
            //
            // layoutControlItem_Unitario
            //
            this.layoutControlItem_Unitario.Control = this.textEdit_Unitario;
            this.layoutControlItem_Unitario.Location = new System.Drawing.Point(610, 42);
            this.layoutControlItem_Unitario.MaxSize = new System.Drawing.Size(120, 42);
            this.layoutControlItem_Unitario.MinSize = new System.Drawing.Size(120, 42);
            this.layoutControlItem_Unitario.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Unitario.Name = "layoutControlItem_Unitario";
            this.layoutControlItem_Unitario.Size = new System.Drawing.Size(120, 42);
            this.layoutControlItem_Unitario.Text = "Unitário";
            this.layoutControlItem_Unitario.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Unitario.TextSize = new System.Drawing.Size(150, 13);
            //
            // layoutControlItem_SubTotal
            //
            this.layoutControlItem_SubTotal.Control = this.textEdit_SubTotal;
            this.layoutControlItem_SubTotal.Location = new System.Drawing.Point(730, 42);
            this.layoutControlItem_SubTotal.MaxSize = new System.Drawing.Size(110, 42);
            this.layoutControlItem_SubTotal.MinSize = new System.Drawing.Size(110, 42);
            this.layoutControlItem_SubTotal.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_SubTotal.Name = "layoutControlItem_SubTotal";
            this.layoutControlItem_SubTotal.Size = new System.Drawing.Size(110, 42);
            this.layoutControlItem_SubTotal.Text = "Subtotal";
            this.layoutControlItem_SubTotal.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_SubTotal.TextSize = new System.Drawing.Size(150, 13);
            //
            // layoutControlItem_Adicionar
            //
            this.layoutControlItem_Adicionar.Control = this.simpleButton_Adicionar;
            this.layoutControlItem_Adicionar.Location = new System.Drawing.Point(840, 42);
            this.layoutControlItem_Adicionar.MaxSize = new System.Drawing.Size(80, 42);
            this.layoutControlItem_Adicionar.MinSize = new System.Drawing.Size(80, 42);
            this.layoutControlItem_Adicionar.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Adicionar.Name = "layoutControlItem_Adicionar";
            this.layoutControlItem_Adicionar.Size = new System.Drawing.Size(80, 42);
            this.layoutControlItem_Adicionar.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Adicionar.TextVisible = false;
            //
            // layoutControlItem_Limpar
            //
            this.layoutControlItem_Limpar.Control = this.simpleButton_Limpar;
            this.layoutControlItem_Limpar.Location = new System.Drawing.Point(920, 42);
            this.layoutControlItem_Limpar.MaxSize = new System.Drawing.Size(80, 42);
            this.layoutControlItem_Limpar.MinSize = new System.Drawing.Size(80, 42);
            this.layoutControlItem_Limpar.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Limpar.Name = "layoutControlItem_Limpar";
            this.layoutControlItem_Limpar.Size = new System.Drawing.Size(80, 42);
            this.layoutControlItem_Limpar.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Limpar.TextVisible = false;
            //
            // uscFL_Item_Entrada
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl_Principal);
            this.Name = "uscFL_Item_Entrada";
            this.Size = new System.Drawing.Size(1000, 84);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Limpar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Adicionar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_SubTotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Unitario)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Desconto_Valor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Desconto_Percentual)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Preco_Lista)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Lista)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Quantidade)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Automatico)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Descricao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Produto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_SubTotal.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Unitario.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Desconto_Valor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Desconto_Percentual.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Preco_Lista.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Lista.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Quantidade.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Automatico.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Descricao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Produto.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).EndInit();
            this.layoutControl_Principal.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
