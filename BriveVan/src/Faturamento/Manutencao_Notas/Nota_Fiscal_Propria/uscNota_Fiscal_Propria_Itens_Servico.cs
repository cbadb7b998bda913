/*
 * Edits a note's service description text and can fill it in from the note's service items.
 * Carregar shows the stored text and keeps the note ID. Atualizar_Objeto writes the text back to
 * the note object. Bloquear locks the field. Either dropdown menu item calls Gerar_Texto, which
 * loads the items through a stored procedure keyed by that ID, asks before replacing existing
 * text, and builds one line per item. Carregar must run first, because with an ID of zero
 * generation does nothing.
 */
using System;
using System.Data;
using System.Text;
using DevExpress.XtraEditors;
using DevExpress.Utils.Menu;
using CALTARIX;
using BriveVan.Objetos;
using static BriveVan.Util;

namespace BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria
{
    public partial class uscNota_Fiscal_Propria_Itens_Servico : XtraUserControl
    {
        #region Declarações

        /// <summary>
        /// Note ID, set only by Carregar. Zero means no note is loaded, and Gerar_Texto then
        /// returns at once.
        /// </summary>
        private int myFiou_ID = 0;

        // Menu para criação dos textos automáticos
        private DXPopupMenu myMenu_Gerar_Texto = new DXPopupMenu();
        private DXMenuItem myMenuItem_Itens_Sem_Valores = new DXMenuItem("Somar Descrição dos Itens - Sem Valores");
        private DXMenuItem myMenuItem_Itens_Com_Valores = new DXMenuItem("Somar Descrição dos Itens - Com Valores");

        #endregion

        #region Construtores

        public uscNota_Fiscal_Propria_Itens_Servico()
        {
            InitializeComponent();
            // Must follow InitializeComponent, because it wires the designer-created dropdown
            // button.
            Inicializar_Componentes();
        }

        #endregion

        #region Metodos

        private void Inicializar_Componentes()
        {
            // Montagem do dropdown com as duas opções (Sem valores e Com valores)
            myMenu_Gerar_Texto.Items.Add(myMenuItem_Itens_Sem_Valores);
            myMenu_Gerar_Texto.Items.Add(myMenuItem_Itens_Com_Valores);
            dropDownButton_Gerar_Texto.DropDownControl = myMenu_Gerar_Texto;

            // Click no botão: apenas reabre o menu
            dropDownButton_Gerar_Texto.Click += (s, e) => dropDownButton_Gerar_Texto.ShowDropDown();

            // Click nos itens: gera o texto da discriminação automaticamente
            myMenuItem_Itens_Sem_Valores.Click += (s, e) => Gerar_Texto(false);
            myMenuItem_Itens_Com_Valores.Click += (s, e) => Gerar_Texto(true);
        }

        /// <summary>
        /// True locks the memo through UtilNota_Fiscal_Propria.Travar and disables the dropdown, so
        /// no text can be generated. False reverses both.
        /// </summary>
        public void Bloquear(bool bBloquear)
        {
            UtilNota_Fiscal_Propria.Travar(bBloquear,
                memoEdit_Discriminacao);

            dropDownButton_Gerar_Texto.Enabled = !bBloquear;
        }

        /// <summary>
        /// Replaces the memo text with one line per service item. Only the description is shown
        /// when bCom_Valores is false. When it is true, quantity, unit price and subtotal are
        /// added.
        /// </summary>
        private void Gerar_Texto(bool bCom_Valores)
        {
            // Nota somente leitura não pode ter a sua discriminação alterada
            if (memoEdit_Discriminacao.Properties.ReadOnly == true || myFiou_ID == 0)
            {
                return;
            }

            #region Busca os itens de serviço da nota

            DataTable dtbItens;
            // Starts as null so the finally block can tell whether a connection was ever created.
            ConexaoSqlClient objNBanco = null;

            try
            {
                objNBanco = new ConexaoSqlClient(Logon.String_Conexao);

                Stored_Procedure objSP = new Stored_Procedure("sp_uscNota_Fiscal_Propria_Itens_Servico_Itens");
                objSP.Adicionar_Parametro("@fiou_id", SqlDbType.Int, myFiou_ID, false);

                objNBanco.Carregar_Stored_Procedure(objSP,
                                                    ConexaoSqlClient.eTipo_Retorno_SP.SP_DataSet);

                // Only the first result table is read. It must supply Descricao, and for the
                // valued format also Quantidade, Unitario and Subtotal.
                dtbItens = objSP.Retorno_DataSet.Tables[0];
            }
            catch (Exception ex)
            {
                // On any load failure the error is processed and the memo is left unchanged.
                Erros.Processar_Erro(ex, null);
                return;
            }
            finally
            {
                if (objNBanco != null && objNBanco.Estado_Conexao == System.Data.ConnectionState.Open)
                {
                    objNBanco.Fechar();
                }
            }

            // This check comes before the overwrite question, so a note with no items only shows
            // the warning.
            if (dtbItens.Rows.Count == 0)
            {
                Mensagem.Exibir_Aviso("A nota não tem itens para montar o texto.");
                return;
            }

            // The question is asked only when the memo holds non-whitespace text. Answering No
            // keeps that text.
            if ((memoEdit_Discriminacao.Text.Trim() != string.Empty &&
                 Mensagem.Exibir_Pergunta_Sim_Nao("Substituir o texto atual da discriminação dos serviços?") == System.Windows.Forms.DialogResult.No))
            {
                return;
            }

            #endregion

            #region Monta o texto somando a descrição dos itens

            StringBuilder sbTexto = new StringBuilder();

            foreach (DataRow dtbLinha in dtbItens.Rows)
            {
                string iDescricao = dtbLinha["Descricao"].ToString();

                if (bCom_Valores == false)
                {
                    sbTexto.AppendLine(iDescricao);
                }
                else
                {
                    // The quantity pattern gives group separators and up to four decimals without
                    // trailing zeros. Under a culture using a period, 2.5000 prints as 2.5 and
                    // 1500 as 1,500. Prices use the current culture's currency with two decimals.
                    sbTexto.AppendLine(string.Format("{0} - QTDE: {1:#,##0.####} - UNIT: {2:C2} - SUBTOTAL: {3:C2}",
                        iDescricao,
                        Convert.ToDecimal(dtbLinha["Quantidade"]),
                        Convert.ToDecimal(dtbLinha["Unitario"]),
                        Convert.ToDecimal(dtbLinha["Subtotal"])));
                }
            }

            // Retira a última quebra de linha para não gerar linhas em branco no campo
            memoEdit_Discriminacao.Text = sbTexto.ToString().TrimEnd();

            #endregion
        }

        public void Atualizar_Objeto(clsNota_Fiscal_Propria objNota_Fiscal_Propria)
        {
            objNota_Fiscal_Propria.NFSE_Discriminacao_Servicos = memoEdit_Discriminacao.Text;
        }

        public void Carregar(clsNota_Fiscal_Propria objNota_Fiscal_Propria)
        {
            memoEdit_Discriminacao.Text = objNota_Fiscal_Propria.NFSE_Discriminacao_Servicos;
            // Keeps the ID that Gerar_Texto passes as @fiou_id.
            myFiou_ID = objNota_Fiscal_Propria.ID;
        }

        #endregion
    }
}
