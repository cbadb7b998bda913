/*
 * Shows the documents an own invoice came from and lets the user open, unlink or group-inspect
 * them. Carregar stores the note, binds the first table of a stored procedure result to the grid
 * and uses the second table to show or hide the billing group button. Double-click or Detalhes
 * opens either a sales order screen or a voucher dialog, depending on the row's species.
 * Desatrelar checks a permission, fetches a preview from the business layer, asks for critical
 * confirmation, performs the unlink and raises Nota_Alterada. Desatrelar and Grupo_Faturamento do
 * nothing until Carregar has stored a note.
 */
#region Usings

using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout.Utils;

using CALTARIX;

using BriveVan._Util;
using BriveVan._Util.Seguranca;

using BriveVan.Objetos;
using BriveVan.Componentes.CALTARIXFormularios;
using BriveVan.Negocios.DFe.Nota_Fiscal_Propria;
using BriveVan.Faturamento;
using BriveVan.Faturamento.Vale;
using BriveVan.Componentes.Extensoes;

#endregion

namespace BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria
{
public partial class uscNota_Fiscal_Propria_Outros_Origem : XtraUserControl
   {
      #region Variáveis Locais

      /// <summary>
      /// Set by Carregar. While it is null, Habilitar_Desatrelar keeps the unlink button disabled
      /// and Desatrelar and Grupo_Faturamento return at once.
      /// </summary>
      private BriveVan.Negocios.DFe.Nota_Fiscal_Propria.Nota_Fiscal_Propria myNota_Fiscal;

      #endregion

      #region Evento

      /// <summary>
      /// Raised only after a successful unlink, so the host can reload the note. This control does
      /// not refresh its own grid.
      /// </summary>
      public event EventHandler Nota_Alterada;

      #endregion

      #region Construtores e Destrutores

      public uscNota_Fiscal_Propria_Outros_Origem()
         {
         InitializeComponent();
         // Must run after InitializeComponent, because it attaches handlers to the controls that
         // call creates.
         Inicializar_Componentes();
         }

      private void Inicializar_Componentes()
         {
         gridView_Origem.CALTARIX_Ajustar_UI(new ExtGridView.GridView_Atributos
            {
            Editavel = DefaultBoolean.False,
            Exibir_Auto_Filtro = DefaultBoolean.False,
            Exibir_Indicador_Registro = DefaultBoolean.False,
            Exibir_Linhas_Zebradas = DefaultBoolean.True,
            Exibir_Painel_Agrupamento = DefaultBoolean.False
            });

         // The designer leaves Detalhes disabled. It can be enabled unconditionally because
         // Detalhar checks the focused row and key itself.
         barButtonItem_Detalhes.Enabled = true;
         barButtonItem_Detalhes.ItemClick += (s, e) => { Detalhar(); };

         gridView_Origem.DoubleClick += (s, e) => { Detalhar(); };

         barButtonItem_Desatrelar.ItemClick += (s, e) => { Desatrelar(); };
         barButtonItem_Grupo_Faturamento.ItemClick += (s, e) => { Grupo_Faturamento(); };
         // Keeps the unlink button in step with the focused row. Carregar also calls this method
         // after rebinding.
         gridView_Origem.FocusedRowChanged += (s, e) => { Habilitar_Desatrelar(); };
         }

      /// <summary>Desatrelar só fica disponível para um pedido de venda, e nunca com a nota
      /// aberta somente para consulta.</summary>
      private void Habilitar_Desatrelar()
         {
         // A negative handle, such as when the grid is empty, gives an empty species and therefore
         // a disabled button. Trim lets padded database values match the literal.
         string v_Especie = gridView_Origem.FocusedRowHandle < 0
            ? string.Empty
            : Convert.ToString(gridView_Origem.GetRowCellValue(gridView_Origem.FocusedRowHandle, "GridCol_Especie")).Trim();

         barButtonItem_Desatrelar.Enabled = myNota_Fiscal != null
            && !myNota_Fiscal.Somente_Consulta
            && v_Especie == "PEDIDO DE VENDA";
         }

      private void Desatrelar()
         {
         // Repeats the enabling conditions and also requires a non-empty key, so a stray call on
         // an invalid row does nothing.
         if (myNota_Fiscal == null || gridView_Origem.FocusedRowHandle < 0)
            return;

         string v_Especie = Convert.ToString(gridView_Origem.GetRowCellValue(gridView_Origem.FocusedRowHandle, "GridCol_Especie")).Trim();
         string v_Chave = Convert.ToString(gridView_Origem.GetRowCellValue(gridView_Origem.FocusedRowHandle, "GridCol_Pkey")).Trim();

         if (v_Especie != "PEDIDO DE VENDA" || v_Chave == string.Empty)
            return;

         string v_Operacao = this.GetType().FullName + ".Desatrelar()";

         // Desatrelar exige permissão de acesso específica.
         clsRestricoes v_Restricao = new clsRestricoes();
         v_Restricao.Adicionar(clsRestricoes.eTipo_Informativo.Permissao_Acesso_Generico, "DRTV_NFP_DESATRELAR_PEDIDO");

         // Validation receives the note number, the order key and the operation name. A false
         // result aborts silently here.
         if (!v_Restricao.Validar(myNota_Fiscal.Cabecalho.Nota_Fiscal.Numero, v_Chave, v_Operacao))
            return;

         Util.Trabalho.Iniciar(true);
         // The check step fills v_Info, which the confirmation text uses. If Tratar_Retorno
         // reports a failure, the user is never asked.
         if (!UtilNota_Fiscal_Propria.Tratar_Retorno(Nota_Fiscal_Propria_Pedido.Conferir_Desatrelar(myNota_Fiscal, v_Chave, out Nota_Fiscal_Propria_Pedido.Desatrelar_Info v_Info)))
            return;

         // Confirmação: o usuário precisa saber que o pedido volta a poder ser faturado e que a nota
         // continua valendo.
         string v_Mensagem = string.Format("O pedido {0} deixa de estar atrelado à nota {1} e volta a ficar pendente do que ela faturou ({2} item(ns)).",
            v_Info.Pedido_Numero, v_Info.Nota_Numero, v_Info.Itens);

         // For example, order 120 on valid authorized note 45 with 3 items, with Movimenta_Estoque
         // true, gives the base sentence, the authorized warning, the stock-out warning and
         // finally the log sentence. An invalid note gets only the base and log sentences.
         if (v_Info.Nota_Valida)
            {
            v_Mensagem += v_Info.Nota_Autorizada
               ? " ATENÇÃO: a nota está autorizada e continua valendo, com o estoque, o financeiro e o XML dela."
               : " ATENÇÃO: a nota continua valendo, com o estoque e o financeiro dela.";

            if (v_Info.Movimenta_Estoque)
               v_Mensagem += " Se o pedido for faturado de novo, o estoque sai de novo.";
            }

         v_Mensagem += " A operação fica registrada no log.";

         CALTARIXFormularios v_Formulario = new CALTARIXFormularios();
         if (!v_Formulario.CALTARIX_Exibir_Confirmacao_Critica("Desatrelar Pedido de Venda", v_Mensagem))
            return;

         Util.Trabalho.Iniciar(true);
         // Uses the same operation name that was passed to permission validation.
         if (!UtilNota_Fiscal_Propria.Tratar_Retorno(Nota_Fiscal_Propria_Pedido.Desatrelar(myNota_Fiscal, v_Chave, v_Operacao)))
            return;

         this.CALTARIX_Exibir_Toast("Pedido " + v_Info.Pedido_Numero + " desatrelado e reaberto.");

         // Avisa quem está em tela que a nota foi alterada
         Nota_Alterada?.Invoke(this, EventArgs.Empty);
         }

      private void Grupo_Faturamento()
         {
         if (myNota_Fiscal == null)
            return;

         Util.Trabalho.Iniciar(true);

         uscNota_Fiscal_Propria_Grupo_Faturamento v_Usc = new uscNota_Fiscal_Propria_Grupo_Faturamento();
         // Errors come back as a returned exception rather than being thrown. v_Vinculada tells
         // whether the note belongs to a group.
         Exception v_Excecao = v_Usc.Carregar(myNota_Fiscal.Cabecalho.Nota_Fiscal.ID, out bool v_Vinculada);
         // The busy state ends before any error, warning or window is shown.
         Util.Trabalho.Descansar();

         if (v_Excecao != null)
            {
            // The control is disposed on both early exits because it will never be displayed.
            v_Usc.Dispose();
            Util.Erros.Processar_Erro(v_Excecao);
            return;
            }

         if (!v_Vinculada)
            {
            v_Usc.Dispose();
            Util.Mensagem.Exibir_Aviso("A nota não pertence a nenhum grupo de faturamento.");
            return;
            }

         CALTARIXFormularios v_Formulario = new CALTARIXFormularios();
         // Only a successfully loaded, linked group reaches here. The control is handed to an 820
         // by 620 window with 10-pixel padding.
         v_Formulario.CALTARIX_Exibir_Janela_UserControl("Grupo de Faturamento", "Notas faturadas juntas neste grupo e as duplicatas dele. Só consulta.", v_Usc, new Size(820, 620), new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10));
         }

      private void Detalhar()
         {
         if (gridView_Origem.FocusedRowHandle < 0)
            return;

         string v_Especie = Convert.ToString(gridView_Origem.GetRowCellValue(gridView_Origem.FocusedRowHandle, "GridCol_Especie")).Trim();
         string v_Chave = Convert.ToString(gridView_Origem.GetRowCellValue(gridView_Origem.FocusedRowHandle, "GridCol_Pkey")).Trim();

         if (v_Chave == string.Empty)
            return;

         // Only two species open anything. Other species do nothing, and so does a voucher whose
         // Carregar returns false.
         if (v_Especie == "PEDIDO DE VENDA")
            {
            // The out value is discarded. Only the returned exception is handled.
            Exception v_Excecao = Util.Navegacao_Rapida.Detalhar_Tela_Pedido_Venda(this.FindForm(), v_Chave, false, out _);

            if (v_Excecao != null)
               {
               Util.Erros.Processar_Erro(v_Excecao);
               return;
               }
            }
         else if (v_Especie == "VALE")
            {
            Util.Trabalho.Iniciar(true);

            using (frmVale_Detalhe v_Frm = new frmVale_Detalhe())
               {
               if (v_Frm.Carregar(v_Chave))
                  {
                  // The busy state ends before the modal dialog opens. The using block disposes
                  // the form once it closes.
                  Util.Trabalho.Descansar();
                  v_Frm.ShowDialog(this);
                  return;
                  }

               Util.Trabalho.Descansar();
               }
            }
         }

      #endregion

      #region Métodos

      /// <summary>
      /// Must be called before the unlink and group actions work. A null argument throws at the
      /// next line.
      /// </summary>
      public void Carregar(BriveVan.Negocios.DFe.Nota_Fiscal_Propria.Nota_Fiscal_Propria objNota_Fiscal)
         {
         myNota_Fiscal = objNota_Fiscal;
         clsNota_Fiscal_Propria v_NFP = objNota_Fiscal.Cabecalho.Nota_Fiscal;

         ConexaoSqlClient conn = new ConexaoSqlClient(Util.Logon.String_Conexao);

         try
            {
            Stored_Procedure v_Comando = new Stored_Procedure("sp_uscNota_Fiscal_Propria_Outros_Origem_Atualizar_Grid");
            // Filters the result by the note's ID.
            v_Comando.Adicionar_Parametro("@fiou_id", SqlDbType.Int, v_NFP.ID, false);

            conn.Carregar_Stored_Procedure(v_Comando, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

            // The table's column names must match the grid FieldNames GridCol_Documento,
            // GridCol_Especie and GridCol_Pkey, or the cells stay empty.
            gridControl_Origem.DataSource = v_Comando.Retorno_DataSet.Tables[0];

            // O botão de grupo de faturamento só aparece quando a nota pertence a um grupo.
            DataTable v_Grupo = v_Comando.Retorno_DataSet.Tables[1];
            // Linked only when the second table has a row and that first row's Grupo_Pkey is not
            // DBNull. An empty table hides the button.
            bool v_Vinculada = v_Grupo.Rows.Count > 0 && v_Grupo.Rows[0]["Grupo_Pkey"] != DBNull.Value;
            barButtonItem_Grupo_Faturamento.Visibility = v_Vinculada ? BarItemVisibility.Always : BarItemVisibility.Never;
            }
         finally
            {
            // The connection is closed even when loading throws, and the exception still
            // propagates to the caller.
            if (conn.Estado_Conexao == ConnectionState.Open)
               conn.Fechar();
            }

         // Runs after binding, so the button reflects the new data and the note's Somente_Consulta
         // flag.
         Habilitar_Desatrelar();
         }

      #endregion
      }
}
