/*
 * Drives the bank payment of one borderô from a single window. On Shown, Carregar_Escolhas fills
 * the debit account, settlement movement and bank history choices, then Atualizar loads the plan
 * of titles into myPlano and the requisitions and their items into two grids bound to DataTables.
 * Gravar_Boleto records a read barcode on a plan title. Enviar, Liberar, Cancelar and Consultar
 * act on the bank and hand their error and summaries to Mostrar_Resultado, which reloads through
 * Atualizar. The items grid is never queried on its own: Filtrar_Itens narrows it to the focused
 * requisition, while Cancelar and Envios_Na_Situacao read the bound tables directly so grid
 * filters never change what they act on. Enviar, Liberar and Cancelar check a directive through
 * Possui_Diretiva, and Consultar checks none.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios.Financeiro.Boleto;
using BriveVan.Negocios.Financeiro.Titulo_Pagar;
using BriveVan.Negocios.Integracao.Bancos;
using BriveVan.Negocios.Integracao.BancoBrasil;
using BriveVan.Objetos;
using BriveVan._Util.Seguranca;

namespace BriveVan.Financeiro.Bordero
{
   /// <summary>
   /// Sends the titles of one borderô to the bank and manages the resulting requisitions: release,
   /// item cancellation, and consult with settlement. Every bank action ends in Mostrar_Resultado,
   /// which reloads the lists.
   /// </summary>
   public class frmBordero_Envio_Banco : DevExpress.XtraEditors.XtraForm
   {
      /// <summary>
      /// Cancelling also checks the send directive.
      /// </summary>
      private const string cntDiretiva_Enviar = "DRTV_FIN_PAGAR_BANCO_ENVIAR";
      /// <summary>
      /// Checked only by Liberar, and only after the focused requisition's situation has passed.
      /// </summary>
      private const string cntDiretiva_Liberar = "DRTV_FIN_PAGAR_BANCO_LIBERAR";

      /// <summary>
      /// Passed to Montar_Plano, Carregar_Envios_Bordero and Enviar_Bordero, and as text to the
      /// permission check.
      /// </summary>
      private readonly int myBordero_ID;
      /// <summary>
      /// Used in the window title and as the document given to the permission check.
      /// </summary>
      private readonly string myBordero_Documento;
      /// <summary>
      /// Starts empty so that recording or sending before the first successful load sees no titles
      /// instead of null.
      /// </summary>
      private List<Envio_Pagamento.Item_Plano> myPlano = new List<Envio_Pagamento.Item_Plano>();
      /// <summary>
      /// Filled by Carregar_Escolhas and read only by the loop that fills the account combo. Its
      /// bacc_pkey becomes the item Chave that Enviar later passes to Enviar_Bordero.
      /// </summary>
      private DataTable myContas;

      public frmBordero_Envio_Banco(int iBordero_ID, string sBordero_Documento)
      {
         myBordero_ID = iBordero_ID;
         // A null document becomes empty, so neither the title nor Possui_Diretiva receives null.
         myBordero_Documento = sBordero_Documento ?? string.Empty;

         // Must run before any control is touched below, since the control fields are null until
         // it creates them.
         InitializeComponent();

         this.CALTARIX_Ajustar_Tela_Alreraa_Botao_1_Imagem_16(true);

         // Replaces the designer title so that the window names the borderô it works on.
         this.Text = "Enviar ao Banco - Borderô " + myBordero_Documento;

         labelControl_Instrucao.CALTARIX_Estilo_Informativo();

         // With the text editor disabled only listed items can be chosen, so Chave always comes
         // from a loaded row.
         comboBoxEdit_Conta.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
         // The same holds for the movement combo, whose item Chave "-1" Consultar and
         // Gravar_Escolhas both treat as no movement chosen.
         comboBoxEdit_Movimento_Financeiro.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
         // Set here, before CALTARIX_Carregar fills the control on Shown.
         caltarixFiltro_Historico_Bancario.CALTARIX_Permitir_Opcao_Todos = false;

         // The checkbox column exists only on the items grid. Cancelar reads the checked keys from
         // it.
         foreach (DevExpress.XtraGrid.Views.Grid.GridView oView in new[] { gridView_Plano, gridView_Envios, gridView_Itens })
         {
            // All three views get the same attributes. Only the selection checkbox differs between
            // them.
            oView.CALTARIX_Ajustar_UI(new ExtGridView.GridView_Atributos
            {
               Editavel = DevExpress.Utils.DefaultBoolean.False,
               Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True,
               Quebrar_Linha_Row = false,
               Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.True,
               Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.True,
               Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True,
               Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.False,
               Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True,
               Exibir_Rodape = DevExpress.Utils.DefaultBoolean.True,
               Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False,
               Exibir_Checkbox_Selecao = oView == gridView_Itens,
               Exibir_Foco_Na_Selecao = true,
               Exibir_Painel_Busca = false,
               Permitir_Filtrar_Coluna = true
            });
         }

         // Titles that do not enter the send are grayed. The reason is in the Motivo column.
         gridView_Plano.RowCellStyle += (s, e) =>
         {
            // The plan grid is bound to the List of Item_Plano set in Atualizar, so the cast gives
            // the row object. A handle that is not a data row gives null and keeps the default
            // color.
            var oItem = gridView_Plano.GetRow(e.RowHandle) as Envio_Pagamento.Item_Plano;
            if (oItem != null && !oItem.Entra)
            {
               e.Appearance.ForeColor = System.Drawing.Color.Gray;
            }
         };

         // Situation and environment stay raw codes in the table and are translated only for
         // display, so Envios_Na_Situacao and Envio_Focado_Situacao still compare codes such as
         // "EN".
         gridView_Envios.CustomColumnDisplayText += (s, e) =>
         {
            if (e.Column == gridColumn_Envio_Situacao)
            {
               e.DisplayText = Situacao_Envio(e.Value?.ToString());
            }
            else if (e.Column == gridColumn_Envio_Ambiente)
            {
               // Any value other than "P" is shown as homologation.
               e.DisplayText = e.Value?.ToString() == "P" ? "Produção" : "Homologação";
            }
         };

         // Items use Situacao_Item, a table separate from the requisition codes. Codes such as
         // "PG" or "BX" exist only for items.
         gridView_Itens.CustomColumnDisplayText += (s, e) =>
         {
            if (e.Column == gridColumn_Item_Situacao)
            {
               e.DisplayText = Situacao_Item(e.Value?.ToString());
            }
         };

         // Keeps the lower grid following the upper one. Each focus change in the requisitions
         // grid reapplies the item filter.
         gridView_Envios.FocusedRowChanged += (s, e) => Filtrar_Itens();

         simpleButton_Gravar_Boleto.Click += (s, e) => Gravar_Boleto();
         // Enter in the barcode field records in the same way as the Gravar Boleto button, so a
         // reader can record without the mouse.
         textEdit_Codigo_Barras.KeyDown += (s, e) =>
         {
            if (e.KeyCode == Keys.Enter)
            {
               // Stops Enter, which barcode readers commonly send at the end, from going on to the
               // form once the boleto is recorded.
               e.SuppressKeyPress = true;
               Gravar_Boleto();
            }
         };
         // Each button calls one parameterless action. The actions read the focused rows, the
         // combos and myPlano instead of taking arguments.
         simpleButton_Enviar.Click += (s, e) => Enviar();
         simpleButton_Liberar.Click += (s, e) => Liberar();
         simpleButton_Consultar.Click += (s, e) => Consultar();
         simpleButton_Cancelar.Click += (s, e) => Cancelar();

         // Loading waits for Shown, so the window is on screen before the database work and any
         // error message. Choices load before the lists.
         Shown += (s, e) =>
         {
            // Each method opens its own connection. Carregar_Escolhas catches and reports its own
            // errors, so Atualizar still runs after a failed choice load.
            Carregar_Escolhas();
            Atualizar();
         };
      }

      private void Carregar_Escolhas()
      {
         CALTARIX.ConexaoSqlClient oConexao = null;

         try
         {
            // Starts the wait state. The finally below ends it whether or not loading threw.
            Util.Trabalho.Iniciar();
            oConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

            // Loads the paying accounts with a fixed argument. Each returned row carries the
            // Modo_Envio, Filial, Agencia, Conta and bacc_pkey columns read below.
            myContas = Envio_Pagamento.Carregar_Contas_Pagamento(oConexao, "001");

            // Cleared before filling, so the combo holds only the rows just read.
            comboBoxEdit_Conta.Properties.Items.Clear();
            foreach (DataRow oRow in myContas.Rows)
            {
               // "I" is shown as one title per request, and any other value as a batch.
               var oModo = oRow["Modo_Envio"].ToString().Trim() == "I" ? "um título por requisição" : "em lote";
               // The key is bacc_pkey and the text is only for display. For example, a branch with
               // Ag. 1234 and C/C 5678 in batch mode shows as "Filial  |  Ag. 1234  C/C 5678  |
               // em lote".
               comboBoxEdit_Conta.CALTARIX_Adicionar_Item(oRow["bacc_pkey"].ToString(),
                  string.Format("{0}  |  Ag. {1}  C/C {2}  |  {3}", oRow["Filial"], oRow["Agencia"], oRow["Conta"], oModo));
            }

            // Every filter flag is Indiferente, so none of these traits narrows the list of
            // movements offered for settlement.
            comboBoxEdit_Movimento_Financeiro.CALTARIX_Carregar_Movimento_Financeiro(oConexao, new clsTipo_Movimento_Financeiro.FT
            {
               Mov_de_Quitacao = clsTipo_Movimento_Financeiro.FT.eTp.Indiferente,
               Gera_Movimento_Bancario = clsTipo_Movimento_Financeiro.FT.eTp.Indiferente,
               Mov_de_Estorno = clsTipo_Movimento_Financeiro.FT.eTp.Indiferente,
               Mov_de_Credito = clsTipo_Movimento_Financeiro.FT.eTp.Indiferente,
               Valor_Liquido = clsTipo_Movimento_Financeiro.FT.eSm.Indiferente
            }, true);

            // Loads the bank histories on the same open connection before the saved history is
            // applied to the control.
            caltarixFiltro_Historico_Bancario.CALTARIX_Carregar(oConexao);

            // Reads the choices stored by Gravar_Escolhas. Each ID is a string, and an empty
            // string means nothing was saved.
            var oEscolhas = Envio_Pagamento.Ler_Escolhas(oConexao);
            // The saved account is used first. When it is not in the list,
            // CALTARIX_Posicionar_Item_Unico is tried.
            comboBoxEdit_Conta.CALTARIX_Posicionar_Item(oEscolhas.Conta_Pkey);
            if (comboBoxEdit_Conta.SelectedIndex < 0)
            {
               comboBoxEdit_Conta.CALTARIX_Posicionar_Item_Unico();
            }
            comboBoxEdit_Movimento_Financeiro.CALTARIX_Posicionar_Item(oEscolhas.Tipo_Movimento_ID);
            // An empty ID means no bank history was saved, and the control keeps its own value.
            if (oEscolhas.Historico_Bancario_ID.Length > 0)
            {
               caltarixFiltro_Historico_Bancario.CALTARIX_Controle_SearchLookUpEdit.EditValue = oEscolhas.Historico_Bancario_ID;
            }
         }
         catch (Exception ex)
         {
            Util.Trabalho.Descansar();
            Util.Erros.Processar_Erro(ex);
         }
         finally
         {
            Util.Trabalho.Descansar();
            // The connection is closed only when it reached Open. A constructor that threw leaves
            // oConexao null and nothing to close.
            if (oConexao != null && oConexao.Estado_Conexao == ConnectionState.Open)
            {
               oConexao.Fechar();
            }
         }

         // Runs after finally, so the warning also shows when loading failed and left the list
         // empty.
         if (comboBoxEdit_Conta.Properties.Items.Count == 0)
         {
            Util.Mensagem.Exibir_Aviso("Nenhuma conta do Banco do Brasil está marcada para pagamento por API. Marque a conta e informe o contrato em Parâmetros > Integrações > Banco do Brasil (API).");
         }
      }

      /// <summary>
      /// Reloads the plan and the requisitions over one connection, then rebinds the three grids,
      /// restores focus and rewrites both tab captions. It runs on Shown, after Gravar_Boleto and
      /// at the start of Mostrar_Resultado.
      /// </summary>
      private void Atualizar()
      {
         // Read before rebinding, so the same requisition can be focused again once the new rows
         // are in.
         int iEnvio_ID_Focado = Envio_Focado();

         Exception exErro = null;
         DataSet oDataSet = null;
         CALTARIX.ConexaoSqlClient oConexao = null;

         try
         {
            Util.Trabalho.Iniciar();
            oConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

            List<Envio_Pagamento.Item_Plano> listPlano;
            // Montar_Plano returns its error instead of throwing. On failure myPlano keeps the
            // previous plan and nothing is rebound, and the method returns before oDataSet, which
            // is still null, is touched.
            exErro = Envio_Pagamento.Montar_Plano(myBordero_ID, out listPlano, oConexao);
            if (exErro == null)
            {
               myPlano = listPlano;
               oDataSet = Envio_Pagamento.Carregar_Envios_Bordero(oConexao, myBordero_ID);
            }
         }
         catch (Exception ex)
         {
            // A thrown error takes the same path as a returned one. It is reported once, after the
            // wait state has ended and the connection is closed.
            exErro = ex;
         }
         finally
         {
            Util.Trabalho.Descansar();
            if (oConexao != null && oConexao.Estado_Conexao == ConnectionState.Open)
            {
               oConexao.Fechar();
            }
         }

         if (exErro != null)
         {
            Util.Erros.Processar_Erro(exErro);
            return;
         }

         // The grid gets the List itself. The Item_Plano casts in RowCellStyle and Gravar_Boleto
         // rely on this.
         gridControl_Plano.DataSource = myPlano;
         // Table 0 holds the requisitions and table 1 their items. The items grid is narrowed to
         // the focused requisition by a filter, not by a separate query.
         gridControl_Envios.DataSource = oDataSet.Tables[0];
         gridControl_Itens.DataSource = oDataSet.Tables[1];

         if (iEnvio_ID_Focado != int.MinValue)
         {
            // The row is found by its Envio_ID value, not by position, because rows can move after
            // a reload. A requisition that is no longer present leaves whatever focus the grid
            // gives after binding.
            int iLinha = gridView_Envios.LocateByValue("GridCol_Envio_ID", iEnvio_ID_Focado);
            if (iLinha >= 0)
            {
               gridView_Envios.FocusedRowHandle = iLinha;
            }
         }

         // Applied again after rebinding, so the item list matches the focused requisition even if
         // no focus change event fires.
         Filtrar_Itens();

         // Counts and sums only titles that enter. For example, 5 titles where 3 enter with 100,
         // 200 and 50 give "3 de 5 para enviar" and 350 in the currency of the current culture.
         int iEntram = myPlano.Count(x => x.Entra);
         layoutControlGroup_Titulos.Text = string.Format("Títulos do borderô ({0} de {1} para enviar, {2:C2})",
            iEntram, myPlano.Count, myPlano.Where(x => x.Entra).Sum(x => x.Valor));
         // Counts every requisition of the borderô in table 0, whatever the auto filter row is
         // showing.
         layoutControlGroup_Envios.Text = string.Format("Envios ao banco ({0})", oDataSet.Tables[0].Rows.Count);
      }

      /// <summary>
      /// Filters on the same GridCol_Envio_ID field that Cancelar uses to tie items to
      /// requisitions. The ID is an int, so the filter string needs no quoting.
      /// </summary>
      private void Filtrar_Itens()
      {
         int iEnvio_ID = Envio_Focado();
         // With no requisition in focus the filter is cleared and every item of the borderô shows.
         gridView_Itens.ActiveFilterString = iEnvio_ID == int.MinValue
            ? string.Empty
            : string.Format("[GridCol_Envio_ID] = {0}", iEnvio_ID);
      }

      /// <summary>Requisição focada, ou int.MinValue quando não há nenhuma</summary>
      private int Envio_Focado()
      {
         // A negative handle is not a data row. Like a null or DBNull ID, it gives the
         // int.MinValue sentinel.
         if (gridView_Envios.FocusedRowHandle < 0)
         {
            return int.MinValue;
         }
         var oValor = gridView_Envios.GetFocusedRowCellValue("GridCol_Envio_ID");
         // Convert.ToInt32 accepts whatever numeric type the column holds. Every caller compares
         // the result with int.MinValue before using it as an ID.
         return oValor == null || oValor == DBNull.Value ? int.MinValue : Convert.ToInt32(oValor);
      }

      /// <summary>
      /// Returns the raw code of the focused requisition, such as "PR", "EN" or "LI", and not the
      /// text from Situacao_Envio.
      /// </summary>
      private string Envio_Focado_Situacao()
      {
         // An empty result matches none of the situation codes tested by the callers.
         return gridView_Envios.FocusedRowHandle < 0
            ? string.Empty
            : gridView_Envios.GetFocusedRowCellValue("GridCol_Situacao")?.ToString() ?? string.Empty;
      }

      // Leitura

      private void Gravar_Boleto()
      {
         // The text is passed unchanged to Interpretar and later to Conferir_Boleto and
         // Gravar_Boleto, so all three see the entry exactly as it was typed or scanned.
         string sEntrada = textEdit_Codigo_Barras.Text;
         if (sEntrada.IsNullOrWhiteSpace())
         {
            Util.Mensagem.Exibir_Aviso("Digite a linha digitável ou leia o código de barras do boleto.");
            textEdit_Codigo_Barras.Focus();
            return;
         }

         Codigo_Barras_Boleto.Dados_Boleto oDados;
         // Returns its error instead of throwing. The text is selected so the next scan or typing
         // replaces it.
         Exception exInterpretar = Codigo_Barras_Boleto.Interpretar(sEntrada, DateTime.Today, out oDados);
         if (exInterpretar != null)
         {
            Util.Erros.Processar_Erro(exInterpretar);
            textEdit_Codigo_Barras.SelectAll();
            textEdit_Codigo_Barras.Focus();
            return;
         }

         // bSomenteValor is true when the match came from the value rather than from the focused
         // title, and the label below reports which one it was. A null result means no title
         // matched, and the user must focus the title and record again.
         var oItem = Envio_Pagamento.Localizar_Titulo_Do_Boleto(myPlano, oDados.Valor, oDados.Vencimento,
            gridView_Plano.GetFocusedRow() as Envio_Pagamento.Item_Plano, out bool bSomenteValor);

         if (oItem == null)
         {
            Util.Mensagem.Exibir_Aviso(string.Format("Nenhum título do borderô sem código tem o valor do boleto ({0:C2}). Posicione no título do boleto e grave de novo.", oDados.Valor));
            return;
         }

         // Holds either the returned error or the thrown one, so both are reported in one place
         // after finally.
         Exception exGravar = null;
         try
         {
            Util.Trabalho.Iniciar();

            Codigo_Barras_Boleto.Dados_Boleto oDados_Valido;
            List<string> listConferir;
            // Checks the code against the title before anything is written. Any discrepancy in
            // listConferir needs an explicit Yes, and a No leaves the title untouched. The return
            // inside try still passes through finally.
            exGravar = Titulo_Pagar_Pagamento.Conferir_Boleto(oItem.Titulo_Pkey, sEntrada, out oDados_Valido, out listConferir);
            // The wait state ends before any message or question appears, and it is started again
            // before the write.
            Util.Trabalho.Descansar();
            if (exGravar != null)
            {
               Util.Erros.Processar_Erro(exGravar);
               return;
            }

            // For example, two discrepancies give a box with the title, then both lines, then the
            // question. With no discrepancy the write goes ahead without asking.
            if (listConferir.Count > 0 && Util.Mensagem.Exibir_Pergunta_Sim_Nao_Longa("Título " + oItem.Documento + ", " + oItem.Beneficiario + Environment.NewLine + Environment.NewLine
               + string.Join(Environment.NewLine, listConferir) + Environment.NewLine + Environment.NewLine
               + "Gravar este boleto assim mesmo?") != DialogResult.Yes)
            {
               return;
            }

            Util.Trabalho.Iniciar();
            // The form's Name is passed along with the title key and the entry as the third
            // argument.
            exGravar = Titulo_Pagar_Pagamento.Gravar_Boleto(oItem.Titulo_Pkey, sEntrada, Name);
         }
         catch (Exception ex)
         {
            exGravar = ex;
         }
         finally
         {
            Util.Trabalho.Descansar();
         }

         if (exGravar != null)
         {
            Util.Erros.Processar_Erro(exGravar);
            return;
         }

         // Cleared only after a successful write, so a failed record keeps the text for
         // correction.
         textEdit_Codigo_Barras.Text = string.Empty;
         // The plan is rebound to new objects by Atualizar, so the title is found again by its
         // key.
         string sTitulo_Pkey = oItem.Titulo_Pkey;
         // Shows the value read from the code, oDados.Valor, not the title's own value.
         labelControl_Ultimo_Boleto.Text = string.Format("Último boleto ({0:C2}) gravado no título {1}, {2}", oDados.Valor, oItem.Documento, oItem.Beneficiario)
            + (bSomenteValor ? ", localizado pelo valor." : ", o título em foco.");

         // Rebuilds myPlano and the plan grid so the plan reflects the write.
         Atualizar();

         // LocateByValue gives a negative handle when the key is not found, and focus then stays
         // where Atualizar put it.
         int iLinha = gridView_Plano.LocateByValue("Titulo_Pkey", sTitulo_Pkey);
         if (iLinha >= 0)
         {
            gridView_Plano.FocusedRowHandle = iLinha;
         }
         // Focus returns to the barcode field so the next boleto can be read straight away.
         textEdit_Codigo_Barras.Focus();
      }

      // Envio

      private void Enviar()
      {
         // The directive is checked before anything else, so a user without it never reaches the
         // account or plan checks.
         if (!Possui_Diretiva(cntDiretiva_Enviar, "Enviar"))
         {
            return;
         }

         // The selected item's Chave is the bacc_pkey loaded by Carregar_Escolhas, and the item
         // itself is formatted into the question below.
         var oConta = comboBoxEdit_Conta.CALTARIX_Pegar_Item();
         if (oConta == null || oConta.Chave.IsNullOrWhiteSpace())
         {
            Util.Mensagem.Exibir_Aviso("Escolha a conta de débito.");
            comboBoxEdit_Conta.Focus();
            return;
         }

         // Requisitions still in PR never reached the bank and are sent again with the new titles.
         // Because of this, a send can go ahead even when no title of the plan enters.
         var listPreparados = Envios_Na_Situacao("PR");
         // For example, a plan of 5 titles where 3 enter gives a listPlano of 3, and an iExcluidos
         // of 2 further down.
         var listPlano = myPlano.Where(x => x.Entra).ToList();

         // Nothing is sent when there is neither a title that enters nor a requisition to resend.
         if (listPreparados.Count == 0 && listPlano.Count == 0)
         {
            Util.Mensagem.Exibir_Aviso("Nenhum título do borderô pode ser enviado. Veja o motivo de cada um na aba Títulos do borderô.");
            return;
         }

         // The parts are joined with blank lines into one long Yes/No question.
         var listPergunta = new List<string>();
         if (listPlano.Count > 0)
         {
            listPergunta.Add(string.Format("Enviar ao banco {0} título(s), {1:C2}, com débito na conta {2}?",
               listPlano.Count, listPlano.Sum(x => x.Valor), oConta));
         }
         if (listPreparados.Count > 0)
         {
            listPergunta.Add(string.Format("{0} requisição(ões) preparada(s) que não chegou(aram) ao banco será(ão) enviada(s) de novo.", listPreparados.Count));
         }

         // Pix não tem estorno depois de liberado, e vai em requisição à parte
         var listPix = listPlano.Where(x => x.Forma == "PX").ToList();
         // Titles with Forma "PX" are listed one per line with document, supplier, value and the
         // Pagamento text, so each destination can be checked before confirming.
         if (listPix.Count > 0)
         {
            listPergunta.Add(listPix.Count + " deles por Pix, em requisição separada dos boletos. O Pix é irrevogável depois de liberado. Confira cada destino:"
               + Environment.NewLine
               + string.Join(Environment.NewLine, listPix.Select(x => string.Format("{0}, {1}, {2:C2}: {3}", x.Documento, x.Beneficiario, x.Valor, x.Pagamento))));
         }

         int iExcluidos = myPlano.Count - listPlano.Count;
         if (iExcluidos > 0)
         {
            listPergunta.Add(string.Format("{0} título(s) fica(m) de fora. O motivo está na lista.", iExcluidos));
         }
         // This closing part is always added, so the question is never empty.
         listPergunta.Add("O pagamento só acontece depois da liberação, que pode ser feita logo em seguida. Se o banco ainda estiver validando, a liberação vale assim que a validação terminar.");

         if (Util.Mensagem.Exibir_Pergunta_Sim_Nao_Longa(string.Join(Environment.NewLine + Environment.NewLine, listPergunta)) != DialogResult.Yes)
         {
            return;
         }

         var listResumo = new List<string>();
         Exception exErro = null;
         // Tracks failures of the resends only. An error from Enviar_Bordero travels in exErro
         // instead.
         bool bFalha = false;
         string sResumo_Preparado = null;

         try
         {
            Util.Trabalho.Iniciar();

            // Each resend is independent. A failure adds its message to the summary, sets bFalha,
            // and the loop goes on with the next requisition. sResumo_Preparado is reused between
            // passes, but it is read only when the pass did not fail.
            foreach (int iEnvio_ID in listPreparados)
            {
               // sResumo_Preparado is passed by ref, so Pagamentos.Enviar both receives it and may
               // rewrite it.
               Exception exItem = Pagamentos.Enviar(iEnvio_ID, ref sResumo_Preparado);
               listResumo.Add(exItem != null ? exItem.Message : sResumo_Preparado);
               bFalha = bFalha || exItem != null;
            }

            // Skipped when only resends are due, so Enviar_Bordero never runs without at least one
            // entering title.
            if (listPlano.Count > 0)
            {
               // Only the borderô and the chosen account are passed. The summary may be empty, and
               // then nothing is added.
               exErro = Pagamentos.Enviar_Bordero(myBordero_ID, oConta.Chave, out string sResumo);
               if (!sResumo.IsNullOrWhiteSpace())
               {
                  listResumo.Add(sResumo);
               }
            }

            // Choices are saved after any send attempt that did not throw, even when
            // Enviar_Bordero returned an error.
            Gravar_Escolhas();
         }
         catch (Exception ex)
         {
            // A throw here, including one from Gravar_Escolhas, keeps the summaries already added.
            // Mostrar_Resultado shows them together with the error.
            exErro = ex;
         }
         finally
         {
            Util.Trabalho.Descansar();
         }

         // A failed resend makes the box a warning even when the borderô send itself worked.
         Mostrar_Resultado(exErro, listResumo, bFalha);
         // Switches to the requisitions tab to show what the send produced.
         tabbedControlGroup_Principal.SelectedTabPage = layoutControlGroup_Envios;
      }

      // Liberação

      private void Liberar()
      {
         int iEnvio_ID = Envio_Focado();
         if (iEnvio_ID == int.MinValue)
         {
            Util.Mensagem.Exibir_Aviso("Posicione na requisição a liberar, na aba Envios ao banco.");
            tabbedControlGroup_Principal.SelectedTabPage = layoutControlGroup_Envios;
            return;
         }

         string sSituacao = Envio_Focado_Situacao();
         // Only EN and LI requisitions can be released, and LI can be released again. The state is
         // checked before the permission, so a wrong state is reported even to users without the
         // permission.
         if (sSituacao != "EN" && sSituacao != "LI")
         {
            // For example, a requisition in "FI" gives "... está finalizada.", which is the
            // Situacao_Envio text in lower case.
            Util.Mensagem.Exibir_Aviso("Só se libera requisição enviada ao banco. A requisição em foco está " + Situacao_Envio(sSituacao).ToLower() + ".");
            return;
         }

         if (!Possui_Diretiva(cntDiretiva_Liberar, "Liberar"))
         {
            return;
         }

         // The number and value of the focused row are used only for the question.
         // Pagamentos.Liberar receives just the ID.
         string sRequisicao = gridView_Envios.GetFocusedRowCellValue("GridCol_Requisicao")?.ToString();
         decimal dValor = Convert.ToDecimal(gridView_Envios.GetFocusedRowCellValue("GridCol_Valor"));

         if (Util.Mensagem.Exibir_Pergunta_Sim_Nao_Longa(string.Format("Liberar a requisição {0}, {1:C2}?", sRequisicao, dValor)
            + Environment.NewLine + Environment.NewLine
            + "Com a liberação o banco debita a conta e paga cada boleto na data marcada. Os lançamentos que o banco recusou na validação não são pagos.")
            != DialogResult.Yes)
         {
            return;
         }

         // Starts empty, so a throw leaves a blank summary that Mostrar_Resultado drops.
         string sResumo = string.Empty;
         Exception exErro = null;

         try
         {
            Util.Trabalho.Iniciar();
            exErro = Pagamentos.Liberar(iEnvio_ID, false, out sResumo);
         }
         catch (Exception ex)
         {
            exErro = ex;
         }
         finally
         {
            Util.Trabalho.Descansar();
         }

         // No bFalha is passed here. Only a returned or thrown error turns the box into a warning.
         Mostrar_Resultado(exErro, new List<string> { sResumo });
      }

      // Cancelamento

      private void Cancelar()
      {
         int iEnvio_ID = Envio_Focado();
         if (iEnvio_ID == int.MinValue)
         {
            Util.Mensagem.Exibir_Aviso("Posicione na requisição a cancelar, na aba Envios ao banco.");
            tabbedControlGroup_Principal.SelectedTabPage = layoutControlGroup_Envios;
            return;
         }

         string sSituacao = Envio_Focado_Situacao();
         // PR is accepted here too, unlike in Liberar, but only for cancelling the whole
         // requisition.
         bool bPreparado = sSituacao == "PR";
         if (!bPreparado && sSituacao != "EN" && sSituacao != "LI")
         {
            Util.Mensagem.Exibir_Aviso("A requisição em foco está " + Situacao_Envio(sSituacao).ToLower() + " e não tem o que cancelar.");
            return;
         }

         // Holds table 1 from Atualizar. Before any load it is null and the list stays empty, so
         // the check on marked items below stops the action.
         var oTabela = gridControl_Itens.DataSource as DataTable;
         // Built from the whole data table, not from the filtered view, so it holds every item of
         // the requisition whatever the grid shows.
         var listDa_Requisicao = oTabela == null
            ? new List<int>()
            : oTabela.Rows.Cast<DataRow>()
               .Where(r => Convert.ToInt32(r["GridCol_Envio_ID"]) == iEnvio_ID)
               .Select(r => Convert.ToInt32(r["GridCol_Item_ID"])).ToList();

         // Keeps only checked items that belong to the focused requisition. Checks left on items
         // of other requisitions, hidden by the filter, are ignored, so cancelling never reaches
         // outside the requisition in focus.
         var listMarcados = gridView_Itens.CALTARIX_Pegar_Chaves("GridCol_Item_ID", true).Select(int.Parse).Where(x => listDa_Requisicao.Contains(x)).ToList();
         // For example, with items 11, 12 and 13 in the focused requisition and checks on 12 and
         // on 40 from another requisition, only 12 remains and one item is asked about.
         if (listMarcados.Count == 0)
         {
            Util.Mensagem.Exibir_Aviso("Marque na lista os títulos a cancelar. O título apenas selecionado não é cancelado.");
            return;
         }

         // A requisition that never reached the bank can only be cancelled as a whole. A partial
         // check is refused before the permission check and before the question.
         if (bPreparado && listMarcados.Count != listDa_Requisicao.Count)
         {
            Util.Mensagem.Exibir_Aviso("Esta requisição não chegou ao banco e só pode ser cancelada inteira. Marque todos os títulos dela.");
            return;
         }

         // Cancelling uses the send permission, not the release one.
         if (!Possui_Diretiva(cntDiretiva_Enviar, "Cancelar"))
         {
            return;
         }

         string sRequisicao = gridView_Envios.GetFocusedRowCellValue("GridCol_Requisicao")?.ToString();
         // A PR requisition is described as a whole, and the others by the count of checked items.
         if (Util.Mensagem.Exibir_Pergunta_Sim_Nao_Longa(bPreparado
            ? "Cancelar a requisição " + sRequisicao + ", que não chegou ao banco?" + Environment.NewLine + Environment.NewLine
               + "Todos os itens dela saem do envio. Os títulos podem ser enviados de novo."
            : string.Format("Cancelar {0} item(ns) da requisição {1}?{2}{3}", listMarcados.Count, sRequisicao, Environment.NewLine, Environment.NewLine)
               + "O banco só cancela pagamento ainda não efetivado e responde item a item. Os títulos cancelados podem ser enviados de novo.")
            != DialogResult.Yes)
         {
            return;
         }

         string sResumo = string.Empty;
         Exception exErro = null;

         try
         {
            Util.Trabalho.Iniciar();
            // The requisition ID and the checked item IDs are passed, and sResumo is passed by
            // ref.
            exErro = Pagamentos.Cancelar(iEnvio_ID, listMarcados, ref sResumo);
         }
         catch (Exception ex)
         {
            exErro = ex;
         }
         finally
         {
            Util.Trabalho.Descansar();
         }

         Mostrar_Resultado(exErro, new List<string> { sResumo });
      }

      // Consulta e baixa

      private void Consultar()
      {
         var listEnvio_ID = new List<int>();
         // No directive is checked here, unlike in Enviar, Liberar and Cancelar.
         int iEnvio_ID = Envio_Focado();
         string sSituacao = Envio_Focado_Situacao();
         // A focused requisition is consulted alone unless it is in PR, and this holds for any
         // other situation too. With no focus, or with a PR in focus, every EN and LI requisition
         // is consulted.
         if (iEnvio_ID != int.MinValue && sSituacao != "PR")
         {
            listEnvio_ID.Add(iEnvio_ID);
         }
         else
         {
            // For example, with a PR requisition in focus and two EN and one LI requisitions
            // loaded, three IDs are consulted, the EN ones first.
            listEnvio_ID = Envios_Na_Situacao("EN")
               .Concat(Envios_Na_Situacao("LI")).ToList();
         }

         if (listEnvio_ID.Count == 0)
         {
            Util.Mensagem.Exibir_Aviso("Nenhuma requisição deste borderô está no banco para consultar.");
            return;
         }

         // Sem movimento, os pagamentos confirmados não baixam; o usuário é quem decide
         var oFinanceiro = comboBoxEdit_Movimento_Financeiro.CALTARIX_Pegar_Item();
         // The "-1" key counts as no movement chosen. Without a movement the consult still runs,
         // but confirmed payments are not settled.
         string sMovimento_Tipo_Pkey = oFinanceiro == null || oFinanceiro.Chave == "-1" ? string.Empty : oFinanceiro.Chave;
         // No history chosen gives an empty ID, which is passed to every consult as it is.
         string sHistorico_ID = caltarixFiltro_Historico_Bancario.Historico_Bancario?.ID ?? string.Empty;

         // Asks only when no movement is chosen. A No returns focus to the movement field.
         if (sMovimento_Tipo_Pkey.Length == 0 && Util.Mensagem.Exibir_Pergunta_Sim_Nao("Sem o movimento financeiro da baixa, os pagamentos confirmados pelo banco não são baixados. Consultar assim mesmo?") != DialogResult.Yes)
         {
            comboBoxEdit_Movimento_Financeiro.Focus();
            return;
         }

         var listResumo = new List<string>();
         Exception exErro = null;
         bool bFalha = false;

         try
         {
            Util.Trabalho.Iniciar();
            foreach (int iEnvio in listEnvio_ID)
            {
               // Each consult is separate. A failure records its message and sets bFalha, and the
               // loop goes on with the next requisition.
               Exception exItem = Pagamentos.Consultar(iEnvio, sMovimento_Tipo_Pkey, sHistorico_ID, out string sResumo);
               listResumo.Add(exItem != null ? exItem.Message : sResumo);
               bFalha = bFalha || exItem != null;
            }
            // Saved only when a movement was chosen, so a consult without one leaves the saved
            // movement as it was.
            if (sMovimento_Tipo_Pkey.Length > 0)
            {
               Gravar_Escolhas();
            }
         }
         catch (Exception ex)
         {
            exErro = ex;
         }
         finally
         {
            Util.Trabalho.Descansar();
         }

         // bFalha turns the box into a warning when any consult failed, even if the others
         // succeeded.
         Mostrar_Resultado(exErro, listResumo, bFalha);
      }

      /// <summary>
      /// No try/catch here. A throw goes to the catch of the calling action, which has already
      /// started the wait state.
      /// </summary>
      private void Gravar_Escolhas()
      {
         // Applies the same "-1" rule as Consultar, so a movement saved as empty later leaves the
         // movement combo with no saved choice to restore.
         var oConta = comboBoxEdit_Conta.CALTARIX_Pegar_Item();
         var oFinanceiro = comboBoxEdit_Movimento_Financeiro.CALTARIX_Pegar_Item();
         var oEscolhas = new Envio_Pagamento.Escolhas
         {
            Conta_Pkey = oConta?.Chave ?? string.Empty,
            Tipo_Movimento_ID = oFinanceiro == null || oFinanceiro.Chave == "-1" ? string.Empty : oFinanceiro.Chave,
            Historico_Bancario_ID = caltarixFiltro_Historico_Bancario.Historico_Bancario?.ID ?? string.Empty
         };

         CALTARIX.ConexaoSqlClient oConexao = null;
         try
         {
            // Opens its own connection rather than sharing one with the calling action.
            oConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            Envio_Pagamento.Gravar_Escolhas(oEscolhas, oConexao);
         }
         finally
         {
            if (oConexao != null && oConexao.Estado_Conexao == ConnectionState.Open)
            {
               oConexao.Fechar();
            }
         }
      }

      /// <summary>Atualiza as listas e mostra o resumo do que aconteceu com cada requisição</summary>
      private void Mostrar_Resultado(Exception exErro, List<string> listResumo, bool bFalha = false)
      {
         // The lists are refreshed first, so they show what the bank answered even when the action
         // ended in error.
         Atualizar();

         var listLinhas = listResumo.Where(x => !x.IsNullOrWhiteSpace()).ToList();
         // This exception type is shown as one more line of the summary, in a warning box, instead
         // of going to the error handler.
         if (exErro is MensagemInformativa_Exception)
         {
            // For example, one summary plus such an exception gives two paragraphs in a warning
            // box, and the error handler is not called.
            listLinhas.Add(exErro.Message);
            bFalha = true;
            exErro = null;
         }

         if (listLinhas.Count > 0)
         {
            string sTexto = string.Join(Environment.NewLine + Environment.NewLine, listLinhas);
            // A warning box when any requisition failed, an information box otherwise. Blank
            // summaries are dropped, so with nothing to say and no error no box appears.
            if (bFalha || exErro != null)
            {
               Util.Mensagem.Exibir_Aviso_Longo(sTexto);
            }
            else
            {
               Util.Mensagem.Exibir_Informacao_Longa(sTexto);
            }
         }

         if (exErro != null)
         {
            // Other errors go to the handler after the box, so the summaries are seen first.
            Util.Erros.Processar_Erro(exErro);
         }
      }

      // Auxiliares

      private List<int> Envios_Na_Situacao(string sSituacao)
      {
         // Reads the data source, not the view, so the grid filter never changes the result.
         // Before the first load there is no table, and the list is empty.
         var oTabela = gridControl_Envios.DataSource as DataTable;
         if (oTabela == null)
         {
            return new List<int>();
         }
         // Compares the code as text, such as "EN". A DBNull situation turns into an empty string
         // and matches no code.
         return oTabela.Rows.Cast<DataRow>().Where(r => r["GridCol_Situacao"].ToString() == sSituacao)
            .Select(r => Convert.ToInt32(r["GridCol_Envio_ID"])).ToList();
      }

      /// <summary>
      /// Builds one restriction for the directive and validates it with the borderô document, the
      /// ID as text and a label such as
      /// "BriveVan.Financeiro.Bordero.frmBordero_Envio_Banco.Enviar()". A false result makes the
      /// caller return.
      /// </summary>
      private bool Possui_Diretiva(string sDiretiva, string sMetodo)
      {
         var oRestricoes = new clsRestricoes();
         oRestricoes.Adicionar(clsRestricoes.eTipo_Informativo.Permissao_Acesso_Generico, sDiretiva);
         return oRestricoes.Validar(myBordero_Documento, myBordero_ID.ToString(), GetType().FullName + "." + sMetodo + "()");
      }

      /// <summary>
      /// Used by the requisitions grid and by the warnings in Liberar and Cancelar, which put the
      /// text in lower case.
      /// </summary>
      private static string Situacao_Envio(string sSituacao)
      {
         switch (sSituacao)
         {
            case "PR": return "Preparada, não chegou ao banco";
            case "EN": return "Enviada";
            case "LI": return "Liberada";
            case "FI": return "Finalizada";
            case "RE": return "Recusada pelo banco";
            // Unknown codes are shown as they stand, and null is shown as empty.
            default: return sSituacao ?? string.Empty;
         }
      }

      /// <summary>
      /// Used only for the situation column of the items grid.
      /// </summary>
      private static string Situacao_Item(string sSituacao)
      {
         switch (sSituacao)
         {
            case "PR": return "Preparado";
            case "EN": return "Enviado";
            case "IN": return "Inconsistente";
            case "AG": return "Agendado";
            case "PG": return "Pago, sem baixa";
            case "BX": return "Pago e baixado";
            case "RJ": return "Rejeitado";
            case "DV": return "Devolvido";
            case "CA": return "Cancelado";
            // Unknown codes are shown as they stand, and null is shown as empty.
            default: return sSituacao ?? string.Empty;
         }
      }

      /// <summary>
      /// Disposes the components container when there is one, then the base form.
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
      /// Builds the layout: instruction, account, movement and history at the top, then two tabs,
      /// with the plan and barcode entry on the first and requisitions above items on the second.
      /// The column FieldNames are the field names that the code reads, and the barcode field
      /// accepts at most 60 characters.
      /// </summary>
      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBordero_Envio_Banco));
         this.layoutControl_Principal = new DevExpress.XtraLayout.LayoutControl();
         this.labelControl_Instrucao = new DevExpress.XtraEditors.LabelControl();
         this.comboBoxEdit_Conta = new DevExpress.XtraEditors.ComboBoxEdit();
         this.comboBoxEdit_Movimento_Financeiro = new DevExpress.XtraEditors.ComboBoxEdit();
         this.caltarixFiltro_Historico_Bancario = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Historico_Bancario_searchLookUpEdit();
         this.panelControl_Acoes_Titulos = new DevExpress.XtraEditors.PanelControl();
         this.simpleButton_Enviar = new DevExpress.XtraEditors.SimpleButton();
         this.gridControl_Plano = new DevExpress.XtraGrid.GridControl();
         this.gridView_Plano = new DevExpress.XtraGrid.Views.Grid.GridView();
         this.gridColumn_Plano_Entra = new DevExpress.XtraGrid.Columns.GridColumn();
         this.gridColumn_Plano_Documento = new DevExpress.XtraGrid.Columns.GridColumn();
         this.gridColumn_Plano_Beneficiario = new DevExpress.XtraGrid.Columns.GridColumn();
         this.gridColumn_Plano_Beneficiario_Documento = new DevExpress.XtraGrid.Columns.GridColumn();
         this.gridColumn_Plano_Vencimento = new DevExpress.XtraGrid.Columns.GridColumn();
         this.gridColumn_Plano_Data_Pagamento = new DevExpress.XtraGrid.Columns.GridColumn();
         this.gridColumn_Plano_Valor = new DevExpress.XtraGrid.Columns.GridColumn();
         this.gridColumn_Plano_Pagamento = new DevExpress.XtraGrid.Columns.GridColumn();
         this.gridColumn_Plano_Codigo_Barras = new DevExpress.XtraGrid.Columns.GridColumn();
         this.gridColumn_Plano_Motivo = new DevExpress.XtraGrid.Columns.GridColumn();
         this.textEdit_Codigo_Barras = new DevExpress.XtraEditors.TextEdit();
         this.simpleButton_Gravar_Boleto = new DevExpress.XtraEditors.SimpleButton();
         this.labelControl_Ultimo_Boleto = new DevExpress.XtraEditors.LabelControl();
         this.panelControl_Acoes_Envios = new DevExpress.XtraEditors.PanelControl();
         this.panelControl_Acoes_Itens = new DevExpress.XtraEditors.PanelControl();
         this.simpleButton_Cancelar = new DevExpress.XtraEditors.SimpleButton();
         this.simpleButton_Consultar = new DevExpress.XtraEditors.SimpleButton();
         this.simpleButton_Liberar = new DevExpress.XtraEditors.SimpleButton();
         this.gridControl_Envios = new DevExpress.XtraGrid.GridControl();
         this.gridView_Envios = new DevExpress.XtraGrid.Views.Grid.GridView();
         this.gridColumn_Envio_Requisicao = new DevExpress.XtraGrid.Columns.GridColumn();
         this.gridColumn_Envio_Forma = new DevExpress.XtraGrid.Columns.GridColumn();
         this.gridColumn_Envio_Conta = new DevExpress.XtraGrid.Columns.GridColumn();
         this.gridColumn_Envio_Situacao = new DevExpress.XtraGrid.Columns.GridColumn();
         this.gridColumn_Envio_Estado_Banco = new DevExpress.XtraGrid.Columns.GridColumn();
         this.gridColumn_Envio_Quantidade = new DevExpress.XtraGrid.Columns.GridColumn();
         this.gridColumn_Envio_Valor = new DevExpress.XtraGrid.Columns.GridColumn();
         this.gridColumn_Envio_Envio_Data = new DevExpress.XtraGrid.Columns.GridColumn();
         this.gridColumn_Envio_Liberacao_Data = new DevExpress.XtraGrid.Columns.GridColumn();
         this.gridColumn_Envio_Consulta_Data = new DevExpress.XtraGrid.Columns.GridColumn();
         this.gridColumn_Envio_Ambiente = new DevExpress.XtraGrid.Columns.GridColumn();
         this.gridControl_Itens = new DevExpress.XtraGrid.GridControl();
         this.gridView_Itens = new DevExpress.XtraGrid.Views.Grid.GridView();
         this.gridColumn_Item_Documento = new DevExpress.XtraGrid.Columns.GridColumn();
         this.gridColumn_Item_Beneficiario = new DevExpress.XtraGrid.Columns.GridColumn();
         this.gridColumn_Item_Destino = new DevExpress.XtraGrid.Columns.GridColumn();
         this.gridColumn_Item_Valor = new DevExpress.XtraGrid.Columns.GridColumn();
         this.gridColumn_Item_Data_Pagamento = new DevExpress.XtraGrid.Columns.GridColumn();
         this.gridColumn_Item_Situacao = new DevExpress.XtraGrid.Columns.GridColumn();
         this.gridColumn_Item_Estado_Banco = new DevExpress.XtraGrid.Columns.GridColumn();
         this.gridColumn_Item_Erros = new DevExpress.XtraGrid.Columns.GridColumn();
         this.gridColumn_Item_Valor_Pago = new DevExpress.XtraGrid.Columns.GridColumn();
         this.gridColumn_Item_Data_Pago = new DevExpress.XtraGrid.Columns.GridColumn();
         this.gridColumn_Item_Baixa_Lote = new DevExpress.XtraGrid.Columns.GridColumn();
         this.gridColumn_Item_Baixa_Falha = new DevExpress.XtraGrid.Columns.GridColumn();
         this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
         this.layoutControlItem_Instrucao = new DevExpress.XtraLayout.LayoutControlItem();
         this.layoutControlItem_Conta = new DevExpress.XtraLayout.LayoutControlItem();
         this.layoutControlItem_Movimento_Financeiro = new DevExpress.XtraLayout.LayoutControlItem();
         this.layoutControlItem_Historico_Bancario = new DevExpress.XtraLayout.LayoutControlItem();
         this.tabbedControlGroup_Principal = new DevExpress.XtraLayout.TabbedControlGroup();
         this.layoutControlGroup_Titulos = new DevExpress.XtraLayout.LayoutControlGroup();
         this.layoutControlItem_Acoes_Titulos = new DevExpress.XtraLayout.LayoutControlItem();
         this.layoutControlItem_Plano = new DevExpress.XtraLayout.LayoutControlItem();
         this.layoutControlItem_Codigo_Barras = new DevExpress.XtraLayout.LayoutControlItem();
         this.layoutControlItem_Gravar_Boleto = new DevExpress.XtraLayout.LayoutControlItem();
         this.layoutControlItem_Ultimo_Boleto = new DevExpress.XtraLayout.LayoutControlItem();
         this.layoutControlGroup_Envios = new DevExpress.XtraLayout.LayoutControlGroup();
         this.layoutControlItem_Acoes_Envios = new DevExpress.XtraLayout.LayoutControlItem();
         this.layoutControlItem_Envios = new DevExpress.XtraLayout.LayoutControlItem();
         this.layoutControlItem_Acoes_Itens = new DevExpress.XtraLayout.LayoutControlItem();
         this.layoutControlItem_Itens = new DevExpress.XtraLayout.LayoutControlItem();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).BeginInit();
         this.layoutControl_Principal.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Conta.Properties)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Movimento_Financeiro.Properties)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.panelControl_Acoes_Titulos)).BeginInit();
         this.panelControl_Acoes_Titulos.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.gridControl_Plano)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.gridView_Plano)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.textEdit_Codigo_Barras.Properties)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.panelControl_Acoes_Envios)).BeginInit();
         this.panelControl_Acoes_Envios.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.panelControl_Acoes_Itens)).BeginInit();
         this.panelControl_Acoes_Itens.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.gridControl_Envios)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.gridView_Envios)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.gridControl_Itens)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.gridView_Itens)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Instrucao)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Conta)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Movimento_Financeiro)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Historico_Bancario)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.tabbedControlGroup_Principal)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Titulos)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Acoes_Titulos)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Plano)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Codigo_Barras)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Gravar_Boleto)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Ultimo_Boleto)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Envios)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Acoes_Envios)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Envios)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Acoes_Itens)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Itens)).BeginInit();
         this.SuspendLayout();
         // 
         // layoutControl_Principal
         // 
         this.layoutControl_Principal.Controls.Add(this.labelControl_Instrucao);
         this.layoutControl_Principal.Controls.Add(this.comboBoxEdit_Conta);
         this.layoutControl_Principal.Controls.Add(this.comboBoxEdit_Movimento_Financeiro);
         this.layoutControl_Principal.Controls.Add(this.caltarixFiltro_Historico_Bancario);
         this.layoutControl_Principal.Controls.Add(this.panelControl_Acoes_Titulos);
         this.layoutControl_Principal.Controls.Add(this.gridControl_Plano);
         this.layoutControl_Principal.Controls.Add(this.textEdit_Codigo_Barras);
         this.layoutControl_Principal.Controls.Add(this.simpleButton_Gravar_Boleto);
         this.layoutControl_Principal.Controls.Add(this.labelControl_Ultimo_Boleto);
         this.layoutControl_Principal.Controls.Add(this.panelControl_Acoes_Envios);
         this.layoutControl_Principal.Controls.Add(this.panelControl_Acoes_Itens);
         this.layoutControl_Principal.Controls.Add(this.gridControl_Envios);
         this.layoutControl_Principal.Controls.Add(this.gridControl_Itens);
         this.layoutControl_Principal.Dock = System.Windows.Forms.DockStyle.Fill;
         this.layoutControl_Principal.Location = new System.Drawing.Point(0, 0);
         this.layoutControl_Principal.Name = "layoutControl_Principal";
         this.layoutControl_Principal.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(575, 330, 765, 527);
         this.layoutControl_Principal.Root = this.Root;
         this.layoutControl_Principal.Size = new System.Drawing.Size(1100, 640);
         this.layoutControl_Principal.TabIndex = 0;
         this.layoutControl_Principal.Text = "layoutControl_Principal";
         // 
         // labelControl_Instrucao
         // 
         this.labelControl_Instrucao.Appearance.Options.UseTextOptions = true;
         this.labelControl_Instrucao.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
         this.labelControl_Instrucao.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
         this.labelControl_Instrucao.Location = new System.Drawing.Point(12, 12);
         this.labelControl_Instrucao.Name = "labelControl_Instrucao";
         this.labelControl_Instrucao.Size = new System.Drawing.Size(1076, 13);
         this.labelControl_Instrucao.StyleController = this.layoutControl_Principal;
         this.labelControl_Instrucao.TabIndex = 0;
         this.labelControl_Instrucao.Text = resources.GetString("labelControl_Instrucao.Text");
         // 
         // comboBoxEdit_Conta
         // 
         this.comboBoxEdit_Conta.Location = new System.Drawing.Point(127, 29);
         this.comboBoxEdit_Conta.Name = "comboBoxEdit_Conta";
         this.comboBoxEdit_Conta.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
         this.comboBoxEdit_Conta.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
         this.comboBoxEdit_Conta.Size = new System.Drawing.Size(961, 20);
         this.comboBoxEdit_Conta.StyleController = this.layoutControl_Principal;
         this.comboBoxEdit_Conta.TabIndex = 1;
         // 
         // comboBoxEdit_Movimento_Financeiro
         // 
         this.comboBoxEdit_Movimento_Financeiro.Location = new System.Drawing.Point(127, 53);
         this.comboBoxEdit_Movimento_Financeiro.Name = "comboBoxEdit_Movimento_Financeiro";
         this.comboBoxEdit_Movimento_Financeiro.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
         this.comboBoxEdit_Movimento_Financeiro.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
         this.comboBoxEdit_Movimento_Financeiro.Size = new System.Drawing.Size(421, 20);
         this.comboBoxEdit_Movimento_Financeiro.StyleController = this.layoutControl_Principal;
         this.comboBoxEdit_Movimento_Financeiro.TabIndex = 2;
         // 
         // caltarixFiltro_Historico_Bancario
         // 
         this.caltarixFiltro_Historico_Bancario.Historico_Bancario = null;
         this.caltarixFiltro_Historico_Bancario.Location = new System.Drawing.Point(646, 53);
         this.caltarixFiltro_Historico_Bancario.Margin = new System.Windows.Forms.Padding(2);
         this.caltarixFiltro_Historico_Bancario.Name = "caltarixFiltro_Historico_Bancario";
         this.caltarixFiltro_Historico_Bancario.Size = new System.Drawing.Size(442, 20);
         this.caltarixFiltro_Historico_Bancario.TabIndex = 3;
         // 
         // panelControl_Acoes_Titulos
         // 
         this.panelControl_Acoes_Titulos.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
         this.panelControl_Acoes_Titulos.Controls.Add(this.simpleButton_Enviar);
         this.panelControl_Acoes_Titulos.Location = new System.Drawing.Point(24, 119);
         this.panelControl_Acoes_Titulos.Name = "panelControl_Acoes_Titulos";
         this.panelControl_Acoes_Titulos.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
         this.panelControl_Acoes_Titulos.Size = new System.Drawing.Size(1052, 35);
         this.panelControl_Acoes_Titulos.TabIndex = 9;
         // 
         // simpleButton_Enviar
         // 
         this.simpleButton_Enviar.Dock = System.Windows.Forms.DockStyle.Left;
         this.simpleButton_Enviar.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
         this.simpleButton_Enviar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Enviar.ImageOptions.SvgImage")));
         this.simpleButton_Enviar.ImageOptions.SvgImageSize = new System.Drawing.Size(24, 24);
         this.simpleButton_Enviar.Location = new System.Drawing.Point(0, 2);
         this.simpleButton_Enviar.Name = "simpleButton_Enviar";
         this.simpleButton_Enviar.Size = new System.Drawing.Size(150, 31);
         this.simpleButton_Enviar.TabIndex = 0;
         this.simpleButton_Enviar.Text = "Enviar ao Banco";
         // 
         // gridControl_Plano
         // 
         this.gridControl_Plano.Location = new System.Drawing.Point(24, 158);
         this.gridControl_Plano.MainView = this.gridView_Plano;
         this.gridControl_Plano.Name = "gridControl_Plano";
         this.gridControl_Plano.Size = new System.Drawing.Size(1052, 415);
         this.gridControl_Plano.TabIndex = 4;
         this.gridControl_Plano.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Plano});
         // 
         // gridView_Plano
         // 
         this.gridView_Plano.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Plano_Entra,
            this.gridColumn_Plano_Documento,
            this.gridColumn_Plano_Beneficiario,
            this.gridColumn_Plano_Beneficiario_Documento,
            this.gridColumn_Plano_Vencimento,
            this.gridColumn_Plano_Data_Pagamento,
            this.gridColumn_Plano_Valor,
            this.gridColumn_Plano_Pagamento,
            this.gridColumn_Plano_Codigo_Barras,
            this.gridColumn_Plano_Motivo});
         this.gridView_Plano.GridControl = this.gridControl_Plano;
         this.gridView_Plano.Name = "gridView_Plano";
         this.gridView_Plano.OptionsView.ColumnAutoWidth = false;
         this.gridView_Plano.OptionsView.ShowGroupPanel = false;
         // 
         // gridColumn_Plano_Entra
         // 
         this.gridColumn_Plano_Entra.Caption = "Vai no envio";
         this.gridColumn_Plano_Entra.FieldName = "Entra";
         this.gridColumn_Plano_Entra.Name = "gridColumn_Plano_Entra";
         this.gridColumn_Plano_Entra.Visible = true;
         this.gridColumn_Plano_Entra.VisibleIndex = 0;
         this.gridColumn_Plano_Entra.Width = 70;
         // 
         // gridColumn_Plano_Documento
         // 
         this.gridColumn_Plano_Documento.Caption = "Documento";
         this.gridColumn_Plano_Documento.FieldName = "Documento";
         this.gridColumn_Plano_Documento.Name = "gridColumn_Plano_Documento";
         this.gridColumn_Plano_Documento.Visible = true;
         this.gridColumn_Plano_Documento.VisibleIndex = 1;
         this.gridColumn_Plano_Documento.Width = 100;
         // 
         // gridColumn_Plano_Beneficiario
         // 
         this.gridColumn_Plano_Beneficiario.Caption = "Fornecedor";
         this.gridColumn_Plano_Beneficiario.FieldName = "Beneficiario";
         this.gridColumn_Plano_Beneficiario.Name = "gridColumn_Plano_Beneficiario";
         this.gridColumn_Plano_Beneficiario.Visible = true;
         this.gridColumn_Plano_Beneficiario.VisibleIndex = 2;
         this.gridColumn_Plano_Beneficiario.Width = 200;
         // 
         // gridColumn_Plano_Beneficiario_Documento
         // 
         this.gridColumn_Plano_Beneficiario_Documento.Caption = "CPF / CNPJ";
         this.gridColumn_Plano_Beneficiario_Documento.FieldName = "Beneficiario_Documento";
         this.gridColumn_Plano_Beneficiario_Documento.Name = "gridColumn_Plano_Beneficiario_Documento";
         this.gridColumn_Plano_Beneficiario_Documento.Visible = true;
         this.gridColumn_Plano_Beneficiario_Documento.VisibleIndex = 3;
         this.gridColumn_Plano_Beneficiario_Documento.Width = 110;
         // 
         // gridColumn_Plano_Vencimento
         // 
         this.gridColumn_Plano_Vencimento.Caption = "Vencimento";
         this.gridColumn_Plano_Vencimento.DisplayFormat.FormatString = "dd/MM/yyyy";
         this.gridColumn_Plano_Vencimento.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
         this.gridColumn_Plano_Vencimento.FieldName = "Vencimento";
         this.gridColumn_Plano_Vencimento.Name = "gridColumn_Plano_Vencimento";
         this.gridColumn_Plano_Vencimento.Visible = true;
         this.gridColumn_Plano_Vencimento.VisibleIndex = 4;
         this.gridColumn_Plano_Vencimento.Width = 80;
         // 
         // gridColumn_Plano_Data_Pagamento
         // 
         this.gridColumn_Plano_Data_Pagamento.Caption = "Data do Pagamento";
         this.gridColumn_Plano_Data_Pagamento.DisplayFormat.FormatString = "dd/MM/yyyy";
         this.gridColumn_Plano_Data_Pagamento.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
         this.gridColumn_Plano_Data_Pagamento.FieldName = "Data_Pagamento";
         this.gridColumn_Plano_Data_Pagamento.Name = "gridColumn_Plano_Data_Pagamento";
         this.gridColumn_Plano_Data_Pagamento.Visible = true;
         this.gridColumn_Plano_Data_Pagamento.VisibleIndex = 5;
         this.gridColumn_Plano_Data_Pagamento.Width = 80;
         // 
         // gridColumn_Plano_Valor
         // 
         this.gridColumn_Plano_Valor.Caption = "Valor";
         this.gridColumn_Plano_Valor.DisplayFormat.FormatString = "n2";
         this.gridColumn_Plano_Valor.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
         this.gridColumn_Plano_Valor.FieldName = "Valor";
         this.gridColumn_Plano_Valor.Name = "gridColumn_Plano_Valor";
         this.gridColumn_Plano_Valor.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Valor", "{0:n2}")});
         this.gridColumn_Plano_Valor.Visible = true;
         this.gridColumn_Plano_Valor.VisibleIndex = 6;
         this.gridColumn_Plano_Valor.Width = 90;
         // 
         // gridColumn_Plano_Pagamento
         // 
         this.gridColumn_Plano_Pagamento.Caption = "Pagamento";
         this.gridColumn_Plano_Pagamento.FieldName = "Pagamento";
         this.gridColumn_Plano_Pagamento.Name = "gridColumn_Plano_Pagamento";
         this.gridColumn_Plano_Pagamento.Visible = true;
         this.gridColumn_Plano_Pagamento.VisibleIndex = 7;
         this.gridColumn_Plano_Pagamento.Width = 260;
         // 
         // gridColumn_Plano_Codigo_Barras
         // 
         this.gridColumn_Plano_Codigo_Barras.Caption = "Código de Barras";
         this.gridColumn_Plano_Codigo_Barras.FieldName = "Codigo_Barras";
         this.gridColumn_Plano_Codigo_Barras.Name = "gridColumn_Plano_Codigo_Barras";
         this.gridColumn_Plano_Codigo_Barras.Visible = true;
         this.gridColumn_Plano_Codigo_Barras.VisibleIndex = 8;
         this.gridColumn_Plano_Codigo_Barras.Width = 260;
         // 
         // gridColumn_Plano_Motivo
         // 
         this.gridColumn_Plano_Motivo.Caption = "Motivo de Ficar de Fora";
         this.gridColumn_Plano_Motivo.FieldName = "Motivo";
         this.gridColumn_Plano_Motivo.Name = "gridColumn_Plano_Motivo";
         this.gridColumn_Plano_Motivo.Visible = true;
         this.gridColumn_Plano_Motivo.VisibleIndex = 9;
         this.gridColumn_Plano_Motivo.Width = 320;
         // 
         // textEdit_Codigo_Barras
         // 
         this.textEdit_Codigo_Barras.Location = new System.Drawing.Point(198, 577);
         this.textEdit_Codigo_Barras.Name = "textEdit_Codigo_Barras";
         this.textEdit_Codigo_Barras.Properties.MaxLength = 60;
         this.textEdit_Codigo_Barras.Size = new System.Drawing.Size(722, 20);
         this.textEdit_Codigo_Barras.StyleController = this.layoutControl_Principal;
         this.textEdit_Codigo_Barras.TabIndex = 5;
         // 
         // simpleButton_Gravar_Boleto
         // 
         this.simpleButton_Gravar_Boleto.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
         this.simpleButton_Gravar_Boleto.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Gravar_Boleto.ImageOptions.SvgImage")));
         this.simpleButton_Gravar_Boleto.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
         this.simpleButton_Gravar_Boleto.Location = new System.Drawing.Point(924, 577);
         this.simpleButton_Gravar_Boleto.Name = "simpleButton_Gravar_Boleto";
         this.simpleButton_Gravar_Boleto.Size = new System.Drawing.Size(152, 22);
         this.simpleButton_Gravar_Boleto.StyleController = this.layoutControl_Principal;
         this.simpleButton_Gravar_Boleto.TabIndex = 6;
         this.simpleButton_Gravar_Boleto.Text = "Gravar Boleto";
         // 
         // labelControl_Ultimo_Boleto
         // 
         this.labelControl_Ultimo_Boleto.Location = new System.Drawing.Point(24, 603);
         this.labelControl_Ultimo_Boleto.Name = "labelControl_Ultimo_Boleto";
         this.labelControl_Ultimo_Boleto.Size = new System.Drawing.Size(1052, 13);
         this.labelControl_Ultimo_Boleto.StyleController = this.layoutControl_Principal;
         this.labelControl_Ultimo_Boleto.TabIndex = 40;
         // 
         // panelControl_Acoes_Envios
         // 
         this.panelControl_Acoes_Envios.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
         this.panelControl_Acoes_Envios.Controls.Add(this.simpleButton_Consultar);
         this.panelControl_Acoes_Envios.Controls.Add(this.simpleButton_Liberar);
         this.panelControl_Acoes_Envios.Location = new System.Drawing.Point(24, 119);
         this.panelControl_Acoes_Envios.Name = "panelControl_Acoes_Envios";
         this.panelControl_Acoes_Envios.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
         this.panelControl_Acoes_Envios.Size = new System.Drawing.Size(1052, 35);
         this.panelControl_Acoes_Envios.TabIndex = 10;
         // 
         // panelControl_Acoes_Itens
         // 
         this.panelControl_Acoes_Itens.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
         this.panelControl_Acoes_Itens.Controls.Add(this.simpleButton_Cancelar);
         this.panelControl_Acoes_Itens.Location = new System.Drawing.Point(24, 368);
         this.panelControl_Acoes_Itens.Name = "panelControl_Acoes_Itens";
         this.panelControl_Acoes_Itens.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
         this.panelControl_Acoes_Itens.Size = new System.Drawing.Size(1052, 35);
         this.panelControl_Acoes_Itens.TabIndex = 11;
         // 
         // simpleButton_Cancelar
         // 
         this.simpleButton_Cancelar.Dock = System.Windows.Forms.DockStyle.Left;
         this.simpleButton_Cancelar.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
         this.simpleButton_Cancelar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Cancelar.ImageOptions.SvgImage")));
         this.simpleButton_Cancelar.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
         this.simpleButton_Cancelar.Location = new System.Drawing.Point(0, 2);
         this.simpleButton_Cancelar.Name = "simpleButton_Cancelar";
         this.simpleButton_Cancelar.Size = new System.Drawing.Size(150, 31);
         this.simpleButton_Cancelar.TabIndex = 0;
         this.simpleButton_Cancelar.Text = "Cancelar Marcados";
         // 
         // simpleButton_Consultar
         // 
         this.simpleButton_Consultar.Dock = System.Windows.Forms.DockStyle.Left;
         this.simpleButton_Consultar.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
         this.simpleButton_Consultar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Consultar.ImageOptions.SvgImage")));
         this.simpleButton_Consultar.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
         this.simpleButton_Consultar.Location = new System.Drawing.Point(150, 2);
         this.simpleButton_Consultar.Name = "simpleButton_Consultar";
         this.simpleButton_Consultar.Size = new System.Drawing.Size(150, 31);
         this.simpleButton_Consultar.TabIndex = 1;
         this.simpleButton_Consultar.Text = "Consultar";
         // 
         // simpleButton_Liberar
         // 
         this.simpleButton_Liberar.Dock = System.Windows.Forms.DockStyle.Left;
         this.simpleButton_Liberar.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
         this.simpleButton_Liberar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Liberar.ImageOptions.SvgImage")));
         this.simpleButton_Liberar.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
         this.simpleButton_Liberar.Location = new System.Drawing.Point(0, 2);
         this.simpleButton_Liberar.Name = "simpleButton_Liberar";
         this.simpleButton_Liberar.Size = new System.Drawing.Size(150, 31);
         this.simpleButton_Liberar.TabIndex = 0;
         this.simpleButton_Liberar.Text = "Liberar";
         // 
         // gridControl_Envios
         // 
         this.gridControl_Envios.Location = new System.Drawing.Point(24, 158);
         this.gridControl_Envios.MainView = this.gridView_Envios;
         this.gridControl_Envios.Name = "gridControl_Envios";
         this.gridControl_Envios.Size = new System.Drawing.Size(1052, 206);
         this.gridControl_Envios.TabIndex = 7;
         this.gridControl_Envios.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Envios});
         // 
         // gridView_Envios
         // 
         this.gridView_Envios.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Envio_Requisicao,
            this.gridColumn_Envio_Forma,
            this.gridColumn_Envio_Conta,
            this.gridColumn_Envio_Situacao,
            this.gridColumn_Envio_Estado_Banco,
            this.gridColumn_Envio_Quantidade,
            this.gridColumn_Envio_Valor,
            this.gridColumn_Envio_Envio_Data,
            this.gridColumn_Envio_Liberacao_Data,
            this.gridColumn_Envio_Consulta_Data,
            this.gridColumn_Envio_Ambiente});
         this.gridView_Envios.GridControl = this.gridControl_Envios;
         this.gridView_Envios.Name = "gridView_Envios";
         this.gridView_Envios.OptionsView.ColumnAutoWidth = false;
         this.gridView_Envios.OptionsView.ShowGroupPanel = false;
         // 
         // gridColumn_Envio_Requisicao
         // 
         this.gridColumn_Envio_Requisicao.Caption = "Requisição";
         this.gridColumn_Envio_Requisicao.FieldName = "GridCol_Requisicao";
         this.gridColumn_Envio_Requisicao.Name = "gridColumn_Envio_Requisicao";
         this.gridColumn_Envio_Requisicao.Visible = true;
         this.gridColumn_Envio_Requisicao.VisibleIndex = 0;
         this.gridColumn_Envio_Requisicao.Width = 80;
         // 
         // gridColumn_Envio_Forma
         // 
         this.gridColumn_Envio_Forma.Caption = "Forma";
         this.gridColumn_Envio_Forma.FieldName = "GridCol_Forma";
         this.gridColumn_Envio_Forma.Name = "gridColumn_Envio_Forma";
         this.gridColumn_Envio_Forma.Visible = true;
         this.gridColumn_Envio_Forma.VisibleIndex = 1;
         this.gridColumn_Envio_Forma.Width = 60;
         // 
         // gridColumn_Envio_Conta
         // 
         this.gridColumn_Envio_Conta.Caption = "Agência / Conta";
         this.gridColumn_Envio_Conta.FieldName = "GridCol_Conta";
         this.gridColumn_Envio_Conta.Name = "gridColumn_Envio_Conta";
         this.gridColumn_Envio_Conta.Visible = true;
         this.gridColumn_Envio_Conta.VisibleIndex = 2;
         this.gridColumn_Envio_Conta.Width = 120;
         // 
         // gridColumn_Envio_Situacao
         // 
         this.gridColumn_Envio_Situacao.Caption = "Situação";
         this.gridColumn_Envio_Situacao.FieldName = "GridCol_Situacao";
         this.gridColumn_Envio_Situacao.Name = "gridColumn_Envio_Situacao";
         this.gridColumn_Envio_Situacao.Visible = true;
         this.gridColumn_Envio_Situacao.VisibleIndex = 3;
         this.gridColumn_Envio_Situacao.Width = 150;
         // 
         // gridColumn_Envio_Estado_Banco
         // 
         this.gridColumn_Envio_Estado_Banco.Caption = "Estado no Banco";
         this.gridColumn_Envio_Estado_Banco.FieldName = "GridCol_Estado_Banco";
         this.gridColumn_Envio_Estado_Banco.Name = "gridColumn_Envio_Estado_Banco";
         this.gridColumn_Envio_Estado_Banco.Visible = true;
         this.gridColumn_Envio_Estado_Banco.VisibleIndex = 4;
         this.gridColumn_Envio_Estado_Banco.Width = 220;
         // 
         // gridColumn_Envio_Quantidade
         // 
         this.gridColumn_Envio_Quantidade.Caption = "Títulos";
         this.gridColumn_Envio_Quantidade.FieldName = "GridCol_Quantidade";
         this.gridColumn_Envio_Quantidade.Name = "gridColumn_Envio_Quantidade";
         this.gridColumn_Envio_Quantidade.Visible = true;
         this.gridColumn_Envio_Quantidade.VisibleIndex = 5;
         this.gridColumn_Envio_Quantidade.Width = 60;
         // 
         // gridColumn_Envio_Valor
         // 
         this.gridColumn_Envio_Valor.Caption = "Valor";
         this.gridColumn_Envio_Valor.DisplayFormat.FormatString = "n2";
         this.gridColumn_Envio_Valor.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
         this.gridColumn_Envio_Valor.FieldName = "GridCol_Valor";
         this.gridColumn_Envio_Valor.Name = "gridColumn_Envio_Valor";
         this.gridColumn_Envio_Valor.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Valor", "{0:n2}")});
         this.gridColumn_Envio_Valor.Visible = true;
         this.gridColumn_Envio_Valor.VisibleIndex = 6;
         this.gridColumn_Envio_Valor.Width = 90;
         // 
         // gridColumn_Envio_Envio_Data
         // 
         this.gridColumn_Envio_Envio_Data.Caption = "Enviada em";
         this.gridColumn_Envio_Envio_Data.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
         this.gridColumn_Envio_Envio_Data.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
         this.gridColumn_Envio_Envio_Data.FieldName = "GridCol_Envio_Data";
         this.gridColumn_Envio_Envio_Data.Name = "gridColumn_Envio_Envio_Data";
         this.gridColumn_Envio_Envio_Data.Visible = true;
         this.gridColumn_Envio_Envio_Data.VisibleIndex = 7;
         this.gridColumn_Envio_Envio_Data.Width = 110;
         // 
         // gridColumn_Envio_Liberacao_Data
         // 
         this.gridColumn_Envio_Liberacao_Data.Caption = "Liberada em";
         this.gridColumn_Envio_Liberacao_Data.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
         this.gridColumn_Envio_Liberacao_Data.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
         this.gridColumn_Envio_Liberacao_Data.FieldName = "GridCol_Liberacao_Data";
         this.gridColumn_Envio_Liberacao_Data.Name = "gridColumn_Envio_Liberacao_Data";
         this.gridColumn_Envio_Liberacao_Data.Visible = true;
         this.gridColumn_Envio_Liberacao_Data.VisibleIndex = 8;
         this.gridColumn_Envio_Liberacao_Data.Width = 110;
         // 
         // gridColumn_Envio_Consulta_Data
         // 
         this.gridColumn_Envio_Consulta_Data.Caption = "Consultada em";
         this.gridColumn_Envio_Consulta_Data.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
         this.gridColumn_Envio_Consulta_Data.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
         this.gridColumn_Envio_Consulta_Data.FieldName = "GridCol_Consulta_Data";
         this.gridColumn_Envio_Consulta_Data.Name = "gridColumn_Envio_Consulta_Data";
         this.gridColumn_Envio_Consulta_Data.Visible = true;
         this.gridColumn_Envio_Consulta_Data.VisibleIndex = 9;
         this.gridColumn_Envio_Consulta_Data.Width = 110;
         // 
         // gridColumn_Envio_Ambiente
         // 
         this.gridColumn_Envio_Ambiente.Caption = "Ambiente";
         this.gridColumn_Envio_Ambiente.FieldName = "GridCol_Ambiente";
         this.gridColumn_Envio_Ambiente.Name = "gridColumn_Envio_Ambiente";
         this.gridColumn_Envio_Ambiente.Visible = true;
         this.gridColumn_Envio_Ambiente.VisibleIndex = 10;
         this.gridColumn_Envio_Ambiente.Width = 90;
         // 
         // gridControl_Itens
         // 
         this.gridControl_Itens.Location = new System.Drawing.Point(24, 407);
         this.gridControl_Itens.MainView = this.gridView_Itens;
         this.gridControl_Itens.Name = "gridControl_Itens";
         this.gridControl_Itens.Size = new System.Drawing.Size(1052, 209);
         this.gridControl_Itens.TabIndex = 8;
         this.gridControl_Itens.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Itens});
         // 
         // gridView_Itens
         // 
         this.gridView_Itens.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Item_Documento,
            this.gridColumn_Item_Beneficiario,
            this.gridColumn_Item_Destino,
            this.gridColumn_Item_Valor,
            this.gridColumn_Item_Data_Pagamento,
            this.gridColumn_Item_Situacao,
            this.gridColumn_Item_Estado_Banco,
            this.gridColumn_Item_Erros,
            this.gridColumn_Item_Valor_Pago,
            this.gridColumn_Item_Data_Pago,
            this.gridColumn_Item_Baixa_Lote,
            this.gridColumn_Item_Baixa_Falha});
         this.gridView_Itens.GridControl = this.gridControl_Itens;
         this.gridView_Itens.Name = "gridView_Itens";
         this.gridView_Itens.OptionsView.ColumnAutoWidth = false;
         this.gridView_Itens.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
         this.gridView_Itens.OptionsView.ShowGroupPanel = false;
         // 
         // gridColumn_Item_Documento
         // 
         this.gridColumn_Item_Documento.Caption = "Documento";
         this.gridColumn_Item_Documento.FieldName = "GridCol_Documento";
         this.gridColumn_Item_Documento.Name = "gridColumn_Item_Documento";
         this.gridColumn_Item_Documento.Visible = true;
         this.gridColumn_Item_Documento.VisibleIndex = 0;
         this.gridColumn_Item_Documento.Width = 100;
         // 
         // gridColumn_Item_Beneficiario
         // 
         this.gridColumn_Item_Beneficiario.Caption = "Fornecedor";
         this.gridColumn_Item_Beneficiario.FieldName = "GridCol_Beneficiario";
         this.gridColumn_Item_Beneficiario.Name = "gridColumn_Item_Beneficiario";
         this.gridColumn_Item_Beneficiario.Visible = true;
         this.gridColumn_Item_Beneficiario.VisibleIndex = 1;
         this.gridColumn_Item_Beneficiario.Width = 200;
         // 
         // gridColumn_Item_Destino
         // 
         this.gridColumn_Item_Destino.Caption = "Destino";
         this.gridColumn_Item_Destino.FieldName = "GridCol_Destino";
         this.gridColumn_Item_Destino.Name = "gridColumn_Item_Destino";
         this.gridColumn_Item_Destino.Visible = true;
         this.gridColumn_Item_Destino.VisibleIndex = 2;
         this.gridColumn_Item_Destino.Width = 260;
         // 
         // gridColumn_Item_Valor
         // 
         this.gridColumn_Item_Valor.Caption = "Valor";
         this.gridColumn_Item_Valor.DisplayFormat.FormatString = "n2";
         this.gridColumn_Item_Valor.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
         this.gridColumn_Item_Valor.FieldName = "GridCol_Valor";
         this.gridColumn_Item_Valor.Name = "gridColumn_Item_Valor";
         this.gridColumn_Item_Valor.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Valor", "{0:n2}")});
         this.gridColumn_Item_Valor.Visible = true;
         this.gridColumn_Item_Valor.VisibleIndex = 3;
         this.gridColumn_Item_Valor.Width = 90;
         // 
         // gridColumn_Item_Data_Pagamento
         // 
         this.gridColumn_Item_Data_Pagamento.Caption = "Data do Pagamento";
         this.gridColumn_Item_Data_Pagamento.DisplayFormat.FormatString = "dd/MM/yyyy";
         this.gridColumn_Item_Data_Pagamento.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
         this.gridColumn_Item_Data_Pagamento.FieldName = "GridCol_Data_Pagamento";
         this.gridColumn_Item_Data_Pagamento.Name = "gridColumn_Item_Data_Pagamento";
         this.gridColumn_Item_Data_Pagamento.Visible = true;
         this.gridColumn_Item_Data_Pagamento.VisibleIndex = 4;
         this.gridColumn_Item_Data_Pagamento.Width = 80;
         // 
         // gridColumn_Item_Situacao
         // 
         this.gridColumn_Item_Situacao.Caption = "Situação";
         this.gridColumn_Item_Situacao.FieldName = "GridCol_Situacao";
         this.gridColumn_Item_Situacao.Name = "gridColumn_Item_Situacao";
         this.gridColumn_Item_Situacao.Visible = true;
         this.gridColumn_Item_Situacao.VisibleIndex = 5;
         this.gridColumn_Item_Situacao.Width = 110;
         // 
         // gridColumn_Item_Estado_Banco
         // 
         this.gridColumn_Item_Estado_Banco.Caption = "Estado no Banco";
         this.gridColumn_Item_Estado_Banco.FieldName = "GridCol_Estado_Banco";
         this.gridColumn_Item_Estado_Banco.Name = "gridColumn_Item_Estado_Banco";
         this.gridColumn_Item_Estado_Banco.Visible = true;
         this.gridColumn_Item_Estado_Banco.VisibleIndex = 6;
         this.gridColumn_Item_Estado_Banco.Width = 120;
         // 
         // gridColumn_Item_Erros
         // 
         this.gridColumn_Item_Erros.Caption = "Erros do Banco";
         this.gridColumn_Item_Erros.FieldName = "GridCol_Erros";
         this.gridColumn_Item_Erros.Name = "gridColumn_Item_Erros";
         this.gridColumn_Item_Erros.Visible = true;
         this.gridColumn_Item_Erros.VisibleIndex = 7;
         this.gridColumn_Item_Erros.Width = 200;
         // 
         // gridColumn_Item_Valor_Pago
         // 
         this.gridColumn_Item_Valor_Pago.Caption = "Valor Pago";
         this.gridColumn_Item_Valor_Pago.DisplayFormat.FormatString = "n2";
         this.gridColumn_Item_Valor_Pago.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
         this.gridColumn_Item_Valor_Pago.FieldName = "GridCol_Valor_Pago";
         this.gridColumn_Item_Valor_Pago.Name = "gridColumn_Item_Valor_Pago";
         this.gridColumn_Item_Valor_Pago.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Valor_Pago", "{0:n2}")});
         this.gridColumn_Item_Valor_Pago.Visible = true;
         this.gridColumn_Item_Valor_Pago.VisibleIndex = 8;
         this.gridColumn_Item_Valor_Pago.Width = 90;
         // 
         // gridColumn_Item_Data_Pago
         // 
         this.gridColumn_Item_Data_Pago.Caption = "Pago em";
         this.gridColumn_Item_Data_Pago.DisplayFormat.FormatString = "dd/MM/yyyy";
         this.gridColumn_Item_Data_Pago.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
         this.gridColumn_Item_Data_Pago.FieldName = "GridCol_Data_Pago";
         this.gridColumn_Item_Data_Pago.Name = "gridColumn_Item_Data_Pago";
         this.gridColumn_Item_Data_Pago.Visible = true;
         this.gridColumn_Item_Data_Pago.VisibleIndex = 9;
         this.gridColumn_Item_Data_Pago.Width = 80;
         // 
         // gridColumn_Item_Baixa_Lote
         // 
         this.gridColumn_Item_Baixa_Lote.Caption = "Lote da Baixa";
         this.gridColumn_Item_Baixa_Lote.FieldName = "GridCol_Baixa_Lote";
         this.gridColumn_Item_Baixa_Lote.Name = "gridColumn_Item_Baixa_Lote";
         this.gridColumn_Item_Baixa_Lote.Visible = true;
         this.gridColumn_Item_Baixa_Lote.VisibleIndex = 10;
         this.gridColumn_Item_Baixa_Lote.Width = 70;
         // 
         // gridColumn_Item_Baixa_Falha
         // 
         this.gridColumn_Item_Baixa_Falha.Caption = "Falha da Baixa";
         this.gridColumn_Item_Baixa_Falha.FieldName = "GridCol_Baixa_Falha";
         this.gridColumn_Item_Baixa_Falha.Name = "gridColumn_Item_Baixa_Falha";
         this.gridColumn_Item_Baixa_Falha.Visible = true;
         this.gridColumn_Item_Baixa_Falha.VisibleIndex = 11;
         this.gridColumn_Item_Baixa_Falha.Width = 250;
         // 
         // Root
         // 
         this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
         this.Root.GroupBordersVisible = false;
         this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Instrucao,
            this.layoutControlItem_Conta,
            this.layoutControlItem_Movimento_Financeiro,
            this.layoutControlItem_Historico_Bancario,
            this.tabbedControlGroup_Principal});
         this.Root.Name = "Root";
         this.Root.Size = new System.Drawing.Size(1100, 640);
         this.Root.TextVisible = false;
         // 
         // layoutControlItem_Instrucao
         // 
         this.layoutControlItem_Instrucao.Control = this.labelControl_Instrucao;
         this.layoutControlItem_Instrucao.Location = new System.Drawing.Point(0, 0);
         this.layoutControlItem_Instrucao.Name = "layoutControlItem_Instrucao";
         this.layoutControlItem_Instrucao.Size = new System.Drawing.Size(1080, 17);
         this.layoutControlItem_Instrucao.TextVisible = false;
         // 
         // layoutControlItem_Conta
         // 
         this.layoutControlItem_Conta.Control = this.comboBoxEdit_Conta;
         this.layoutControlItem_Conta.Location = new System.Drawing.Point(0, 17);
         this.layoutControlItem_Conta.Name = "layoutControlItem_Conta";
         this.layoutControlItem_Conta.Size = new System.Drawing.Size(1080, 24);
         this.layoutControlItem_Conta.Text = "Conta de débito:";
         this.layoutControlItem_Conta.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
         this.layoutControlItem_Conta.TextSize = new System.Drawing.Size(110, 13);
         this.layoutControlItem_Conta.TextToControlDistance = 5;
         // 
         // layoutControlItem_Movimento_Financeiro
         // 
         this.layoutControlItem_Movimento_Financeiro.Control = this.comboBoxEdit_Movimento_Financeiro;
         this.layoutControlItem_Movimento_Financeiro.Location = new System.Drawing.Point(0, 41);
         this.layoutControlItem_Movimento_Financeiro.Name = "layoutControlItem_Movimento_Financeiro";
         this.layoutControlItem_Movimento_Financeiro.Size = new System.Drawing.Size(540, 24);
         this.layoutControlItem_Movimento_Financeiro.Text = "Movimento da baixa:";
         this.layoutControlItem_Movimento_Financeiro.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
         this.layoutControlItem_Movimento_Financeiro.TextSize = new System.Drawing.Size(110, 13);
         this.layoutControlItem_Movimento_Financeiro.TextToControlDistance = 5;
         // 
         // layoutControlItem_Historico_Bancario
         // 
         this.layoutControlItem_Historico_Bancario.Control = this.caltarixFiltro_Historico_Bancario;
         this.layoutControlItem_Historico_Bancario.Location = new System.Drawing.Point(540, 41);
         this.layoutControlItem_Historico_Bancario.Name = "layoutControlItem_Historico_Bancario";
         this.layoutControlItem_Historico_Bancario.Size = new System.Drawing.Size(540, 24);
         this.layoutControlItem_Historico_Bancario.Text = "Histórico bancário:";
         this.layoutControlItem_Historico_Bancario.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
         this.layoutControlItem_Historico_Bancario.TextSize = new System.Drawing.Size(89, 13);
         this.layoutControlItem_Historico_Bancario.TextToControlDistance = 5;
         // 
         // tabbedControlGroup_Principal
         // 
         this.tabbedControlGroup_Principal.Location = new System.Drawing.Point(0, 65);
         this.tabbedControlGroup_Principal.Name = "tabbedControlGroup_Principal";
         this.tabbedControlGroup_Principal.SelectedTabPage = this.layoutControlGroup_Titulos;
         this.tabbedControlGroup_Principal.Size = new System.Drawing.Size(1080, 555);
         this.tabbedControlGroup_Principal.TabPages.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup_Titulos,
            this.layoutControlGroup_Envios});
         // 
         // layoutControlGroup_Titulos
         // 
         this.layoutControlGroup_Titulos.CaptionImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("layoutControlGroup_Titulos.CaptionImageOptions.SvgImage")));
         this.layoutControlGroup_Titulos.CaptionImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
         this.layoutControlGroup_Titulos.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Acoes_Titulos,
            this.layoutControlItem_Plano,
            this.layoutControlItem_Codigo_Barras,
            this.layoutControlItem_Gravar_Boleto,
            this.layoutControlItem_Ultimo_Boleto});
         this.layoutControlGroup_Titulos.Location = new System.Drawing.Point(0, 0);
         this.layoutControlGroup_Titulos.Name = "layoutControlGroup_Titulos";
         this.layoutControlGroup_Titulos.Size = new System.Drawing.Size(1056, 501);
         this.layoutControlGroup_Titulos.Text = "Títulos do borderô";
         // 
         // layoutControlItem_Acoes_Titulos
         // 
         this.layoutControlItem_Acoes_Titulos.Control = this.panelControl_Acoes_Titulos;
         this.layoutControlItem_Acoes_Titulos.Location = new System.Drawing.Point(0, 0);
         this.layoutControlItem_Acoes_Titulos.Name = "layoutControlItem_Acoes_Titulos";
         this.layoutControlItem_Acoes_Titulos.Size = new System.Drawing.Size(1056, 39);
         this.layoutControlItem_Acoes_Titulos.TextVisible = false;
         // 
         // layoutControlItem_Plano
         // 
         this.layoutControlItem_Plano.Control = this.gridControl_Plano;
         this.layoutControlItem_Plano.Location = new System.Drawing.Point(0, 39);
         this.layoutControlItem_Plano.Name = "layoutControlItem_Plano";
         this.layoutControlItem_Plano.Size = new System.Drawing.Size(1056, 419);
         this.layoutControlItem_Plano.TextVisible = false;
         // 
         // layoutControlItem_Codigo_Barras
         // 
         this.layoutControlItem_Codigo_Barras.Control = this.textEdit_Codigo_Barras;
         this.layoutControlItem_Codigo_Barras.Location = new System.Drawing.Point(0, 458);
         this.layoutControlItem_Codigo_Barras.Name = "layoutControlItem_Codigo_Barras";
         this.layoutControlItem_Codigo_Barras.Size = new System.Drawing.Size(900, 26);
         this.layoutControlItem_Codigo_Barras.Text = "Código de barras do título em foco:";
         this.layoutControlItem_Codigo_Barras.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
         this.layoutControlItem_Codigo_Barras.TextSize = new System.Drawing.Size(169, 13);
         this.layoutControlItem_Codigo_Barras.TextToControlDistance = 5;
         // 
         // layoutControlItem_Gravar_Boleto
         // 
         this.layoutControlItem_Gravar_Boleto.Control = this.simpleButton_Gravar_Boleto;
         this.layoutControlItem_Gravar_Boleto.Location = new System.Drawing.Point(900, 458);
         this.layoutControlItem_Gravar_Boleto.MaxSize = new System.Drawing.Size(156, 26);
         this.layoutControlItem_Gravar_Boleto.MinSize = new System.Drawing.Size(156, 26);
         this.layoutControlItem_Gravar_Boleto.Name = "layoutControlItem_Gravar_Boleto";
         this.layoutControlItem_Gravar_Boleto.Size = new System.Drawing.Size(156, 26);
         this.layoutControlItem_Gravar_Boleto.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
         this.layoutControlItem_Gravar_Boleto.TextVisible = false;
         // 
         // layoutControlItem_Ultimo_Boleto
         // 
         this.layoutControlItem_Ultimo_Boleto.Control = this.labelControl_Ultimo_Boleto;
         this.layoutControlItem_Ultimo_Boleto.Location = new System.Drawing.Point(0, 484);
         this.layoutControlItem_Ultimo_Boleto.Name = "layoutControlItem_Ultimo_Boleto";
         this.layoutControlItem_Ultimo_Boleto.Size = new System.Drawing.Size(1056, 17);
         this.layoutControlItem_Ultimo_Boleto.TextVisible = false;
         // 
         // layoutControlGroup_Envios
         // 
         this.layoutControlGroup_Envios.CaptionImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("layoutControlGroup_Envios.CaptionImageOptions.SvgImage")));
         this.layoutControlGroup_Envios.CaptionImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
         this.layoutControlGroup_Envios.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Acoes_Envios,
            this.layoutControlItem_Envios,
            this.layoutControlItem_Acoes_Itens,
            this.layoutControlItem_Itens});
         this.layoutControlGroup_Envios.Location = new System.Drawing.Point(0, 0);
         this.layoutControlGroup_Envios.Name = "layoutControlGroup_Envios";
         this.layoutControlGroup_Envios.Size = new System.Drawing.Size(1056, 501);
         this.layoutControlGroup_Envios.Text = "Envios ao banco";
         // 
         // layoutControlItem_Acoes_Envios
         // 
         this.layoutControlItem_Acoes_Envios.Control = this.panelControl_Acoes_Envios;
         this.layoutControlItem_Acoes_Envios.Location = new System.Drawing.Point(0, 0);
         this.layoutControlItem_Acoes_Envios.Name = "layoutControlItem_Acoes_Envios";
         this.layoutControlItem_Acoes_Envios.Size = new System.Drawing.Size(1056, 39);
         this.layoutControlItem_Acoes_Envios.TextVisible = false;
         // 
         // layoutControlItem_Envios
         // 
         this.layoutControlItem_Envios.Control = this.gridControl_Envios;
         this.layoutControlItem_Envios.Location = new System.Drawing.Point(0, 39);
         this.layoutControlItem_Envios.Name = "layoutControlItem_Envios";
         this.layoutControlItem_Envios.Size = new System.Drawing.Size(1056, 210);
         this.layoutControlItem_Envios.TextVisible = false;
         // 
         // layoutControlItem_Acoes_Itens
         // 
         this.layoutControlItem_Acoes_Itens.Control = this.panelControl_Acoes_Itens;
         this.layoutControlItem_Acoes_Itens.Location = new System.Drawing.Point(0, 249);
         this.layoutControlItem_Acoes_Itens.Name = "layoutControlItem_Acoes_Itens";
         this.layoutControlItem_Acoes_Itens.Size = new System.Drawing.Size(1056, 39);
         this.layoutControlItem_Acoes_Itens.TextVisible = false;
         // 
         // layoutControlItem_Itens
         // 
         this.layoutControlItem_Itens.Control = this.gridControl_Itens;
         this.layoutControlItem_Itens.Location = new System.Drawing.Point(0, 288);
         this.layoutControlItem_Itens.Name = "layoutControlItem_Itens";
         this.layoutControlItem_Itens.Size = new System.Drawing.Size(1056, 213);
         this.layoutControlItem_Itens.TextVisible = false;
         // 
         // frmBordero_Envio_Banco
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.ClientSize = new System.Drawing.Size(1100, 640);
         this.Controls.Add(this.layoutControl_Principal);
         this.Name = "frmBordero_Envio_Banco";
         this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
         this.Text = "Enviar ao Banco";
         ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).EndInit();
         this.layoutControl_Principal.ResumeLayout(false);
         ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Conta.Properties)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Movimento_Financeiro.Properties)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.panelControl_Acoes_Titulos)).EndInit();
         this.panelControl_Acoes_Titulos.ResumeLayout(false);
         ((System.ComponentModel.ISupportInitialize)(this.gridControl_Plano)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.gridView_Plano)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.textEdit_Codigo_Barras.Properties)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.panelControl_Acoes_Envios)).EndInit();
         this.panelControl_Acoes_Envios.ResumeLayout(false);
         ((System.ComponentModel.ISupportInitialize)(this.panelControl_Acoes_Itens)).EndInit();
         this.panelControl_Acoes_Itens.ResumeLayout(false);
         ((System.ComponentModel.ISupportInitialize)(this.gridControl_Envios)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.gridView_Envios)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.gridControl_Itens)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.gridView_Itens)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Instrucao)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Conta)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Movimento_Financeiro)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Historico_Bancario)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.tabbedControlGroup_Principal)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Titulos)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Acoes_Titulos)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Plano)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Codigo_Barras)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Gravar_Boleto)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Ultimo_Boleto)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Envios)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Acoes_Envios)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Envios)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Acoes_Itens)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Itens)).EndInit();
         this.ResumeLayout(false);
      }

      private System.ComponentModel.IContainer components = null;
      private DevExpress.XtraLayout.LayoutControl layoutControl_Principal;
      private DevExpress.XtraEditors.LabelControl labelControl_Instrucao;
      private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Conta;
      private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Movimento_Financeiro;
      /// <summary>
      /// Exposes Historico_Bancario, whose ID Consultar and Gravar_Escolhas read, and a
      /// SearchLookUpEdit whose EditValue Carregar_Escolhas sets.
      /// </summary>
      private BriveVan.Componentes.Filtros.CALTARIXFiltro_Historico_Bancario_searchLookUpEdit caltarixFiltro_Historico_Bancario;
      private DevExpress.XtraEditors.PanelControl panelControl_Acoes_Titulos;
      private DevExpress.XtraGrid.GridControl gridControl_Plano;
      /// <summary>
      /// Bound to the List of Item_Plano, which the casts of GetRow and GetFocusedRow rely on.
      /// </summary>
      private DevExpress.XtraGrid.Views.Grid.GridView gridView_Plano;
      private DevExpress.XtraEditors.TextEdit textEdit_Codigo_Barras;
      private DevExpress.XtraEditors.SimpleButton simpleButton_Gravar_Boleto;
      private DevExpress.XtraEditors.LabelControl labelControl_Ultimo_Boleto;
      private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Ultimo_Boleto;
      private DevExpress.XtraEditors.PanelControl panelControl_Acoes_Envios;
      private DevExpress.XtraEditors.PanelControl panelControl_Acoes_Itens;
      private DevExpress.XtraGrid.GridControl gridControl_Envios;
      /// <summary>
      /// The focused row's ID, situation, number and value are read from this view by field name.
      /// </summary>
      private DevExpress.XtraGrid.Views.Grid.GridView gridView_Envios;
      private DevExpress.XtraGrid.GridControl gridControl_Itens;
      /// <summary>
      /// The only view with selection checkboxes. Cancelar reads the checked GridCol_Item_ID values
      /// from it.
      /// </summary>
      private DevExpress.XtraGrid.Views.Grid.GridView gridView_Itens;
      private DevExpress.XtraEditors.SimpleButton simpleButton_Enviar;
      private DevExpress.XtraEditors.SimpleButton simpleButton_Liberar;
      private DevExpress.XtraEditors.SimpleButton simpleButton_Consultar;
      private DevExpress.XtraEditors.SimpleButton simpleButton_Cancelar;
      /// <summary>
      /// Bound to Entra, which the gray row style and the counts in Atualizar also read.
      /// </summary>
      private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Plano_Entra;
      private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Plano_Documento;
      private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Plano_Beneficiario;
      private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Plano_Beneficiario_Documento;
      private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Plano_Vencimento;
      private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Plano_Data_Pagamento;
      private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Plano_Valor;
      private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Plano_Codigo_Barras;
      private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Plano_Motivo;
      private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Plano_Pagamento;
      private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Envio_Forma;
      private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Item_Destino;
      private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Envio_Requisicao;
      private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Envio_Conta;
      /// <summary>
      /// Shows the Situacao_Envio text while the cell value stays the code.
      /// </summary>
      private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Envio_Situacao;
      private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Envio_Estado_Banco;
      private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Envio_Quantidade;
      private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Envio_Valor;
      private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Envio_Envio_Data;
      private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Envio_Liberacao_Data;
      private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Envio_Consulta_Data;
      private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Envio_Ambiente;
      private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Item_Documento;
      private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Item_Beneficiario;
      private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Item_Valor;
      private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Item_Data_Pagamento;
      private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Item_Situacao;
      private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Item_Estado_Banco;
      private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Item_Erros;
      private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Item_Valor_Pago;
      private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Item_Data_Pago;
      private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Item_Baixa_Lote;
      private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Item_Baixa_Falha;
      private DevExpress.XtraLayout.LayoutControlGroup Root;
      /// <summary>
      /// Enviar, Liberar and Cancelar switch it to the requisitions tab.
      /// </summary>
      private DevExpress.XtraLayout.TabbedControlGroup tabbedControlGroup_Principal;
      /// <summary>
      /// The caption is rewritten by Atualizar with the counts and the total of the entering
      /// titles.
      /// </summary>
      private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Titulos;
      /// <summary>
      /// The caption is rewritten by Atualizar with the number of requisitions.
      /// </summary>
      private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Envios;
      private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Instrucao;
      private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Conta;
      private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Movimento_Financeiro;
      private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Historico_Bancario;
      private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Acoes_Titulos;
      private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Plano;
      private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Codigo_Barras;
      private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Gravar_Boleto;
      private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Acoes_Envios;
      private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Envios;
      private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Acoes_Itens;
      private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Itens;
   }
}
