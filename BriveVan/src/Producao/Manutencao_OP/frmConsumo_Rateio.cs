// Written from its caller (uscManutencao_OP_Programacoes, "Consumo por Rateio"): the consumption of one raw material
// shared by the checked programmings. Carregar loads them (clsOrdem_Producao_Programacao.Carregar); the user picks the
// product and the total consumed, which Ratear apportions over the programmings in proportion to their programmed
// quantities (rounded to four places, the last taking the rounding rest, so the shares add up to the total). Salvar
// writes each share as the allocated balance of that product in its programming
// (Pegar_Alocacao_Por_Produto, clsOrdem_Producao_Alocacao.Atualizar_Saldo_Alocado), all in one transaction; a
// programming without an allocation of the product stops it.
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.Filtros;
using BriveVan.Objetos;
using CALTARIX.Exceptions;
using DevExpress.XtraEditors;

namespace BriveVan.Producao.Manutencao_OP
{
    public class frmConsumo_Rateio : XtraForm
    {
        private readonly CALTARIXFiltro_Produto_Persistencia_Single caltarixFiltro_Produto = new CALTARIXFiltro_Produto_Persistencia_Single { Location = new Point(12, 28), Width = 420 };
        private readonly TextEdit textEdit_Quantidade = new TextEdit { Location = new Point(440, 28), Width = 148, Name = "textEdit_Quantidade" };
        private readonly DevExpress.XtraGrid.GridControl gridControl_Programacoes = new DevExpress.XtraGrid.GridControl { Location = new Point(12, 60), Size = new Size(576, 240), Name = "gridControl_Programacoes" };
        private readonly DevExpress.XtraGrid.Views.Grid.GridView gridView_Programacoes = new DevExpress.XtraGrid.Views.Grid.GridView();
        /// <summary>
        /// Holds one row per loaded schedule. Salvar reads ID and Pkey from it, and
        /// Atualizar_Rateio writes the shares back by row position.
        /// </summary>
        private readonly DataTable myProgramacoes = new DataTable();

        public frmConsumo_Rateio()
        {
            Text = "Consumo por Rateio";
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ClientSize = new Size(600, 312);
            Controls.Add(new LabelControl { Text = "Matéria-prima", Location = new Point(12, 12) });
            Controls.Add(caltarixFiltro_Produto);
            Controls.Add(new LabelControl { Text = "Quantidade consumida", Location = new Point(440, 12) });
            // The four decimals shown here match the four places that Ratear rounds to by default.
            textEdit_Quantidade.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,##0.0000");
            Controls.Add(textEdit_Quantidade);
            myProgramacoes.Columns.Add("ID", typeof(int));
            myProgramacoes.Columns.Add("Pkey", typeof(string));
            myProgramacoes.Columns.Add("OP", typeof(string));
            myProgramacoes.Columns.Add("Sequencia", typeof(string));
            myProgramacoes.Columns.Add("Quantidade", typeof(decimal));
            // Rateio starts at zero for every row and gets its value only from Atualizar_Rateio.
            myProgramacoes.Columns.Add("Rateio", typeof(decimal));
            gridView_Programacoes.GridControl = gridControl_Programacoes;
            gridView_Programacoes.Name = "gridView_Programacoes";
            // The grid is read-only, so the shares change only when the quantity field changes.
            gridView_Programacoes.OptionsBehavior.Editable = false;
            gridControl_Programacoes.MainView = gridView_Programacoes;
            gridControl_Programacoes.ViewCollection.Add(gridView_Programacoes);
            gridControl_Programacoes.DataSource = myProgramacoes;
            Controls.Add(gridControl_Programacoes);
            // Only the quantity triggers a new apportionment. Choosing another product leaves the
            // shares as they are.
            textEdit_Quantidade.EditValueChanged += (s, e) => Atualizar_Rateio();
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Salvar, Salvar, false);
        }

        /// <summary>
        /// Apportions dTotal over the weights in proportion to each, rounded to iCasas places; the last share takes what
        /// the rounding left, so the shares add up to dTotal. Weights that add up to zero leave nothing to apportion by.
        /// </summary>
        public static decimal[] Ratear(decimal dTotal, IList<decimal> listPesos, int iCasas = 4)
        {
            // An empty list also sums to zero, so it throws here as well. Example: total 10 over
            // weights 1, 1, 1 gives a weight sum of 3.
            decimal dSoma_Pesos = listPesos.Sum();
            if (dSoma_Pesos == 0)
                throw new MensagemInformativa_Exception("As programações não têm quantidade para o rateio.");

            decimal[] aRateio = new decimal[listPesos.Count];
            decimal dDistribuido = 0;
            // The loop stops one short of the end, because the last share is worked out separately
            // from what remains.
            for (int i = 0; i < listPesos.Count - 1; i++)
            {
                // Example: 10 × 1 / 3 = 3.3333…, rounded to 3.3333, for each of the first two
                // schedules, so 6.6666 has been distributed. AwayFromZero rounds a trailing 5
                // upward in size, not to the even digit.
                aRateio[i] = Math.Round(dTotal * listPesos[i] / dSoma_Pesos, iCasas, MidpointRounding.AwayFromZero);
                dDistribuido += aRateio[i];
            }
            // Continuing the example, the last share is 10 − 6.6666 = 3.3334, so the three shares
            // add up to exactly 10.
            if (listPesos.Count > 0) aRateio[listPesos.Count - 1] = dTotal - dDistribuido;
            return aRateio;
        }

        /// <summary>
        /// Reloads every schedule by its ID on one connection. Schedules whose Carregar returns
        /// false are skipped without a message, so the grid can have fewer rows than the list
        /// passed in. Each call adds rows to those already there. Any error goes to Processar_Erro,
        /// and the finally block closes the connection.
        /// </summary>
        public void Carregar(List<clsOrdem_Producao_Programacao> listProgramacoes)
        {
            CALTARIX.ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                foreach (clsOrdem_Producao_Programacao objItem in listProgramacoes)
                {
                    clsOrdem_Producao_Programacao objProgramacao = new clsOrdem_Producao_Programacao(Util.Sessao.Sessao_Atual, objConexao) { ID = objItem.ID };
                    if (!objProgramacao.Carregar()) continue;
                    myProgramacoes.Rows.Add(objProgramacao.ID, objProgramacao.Pkey, objProgramacao.Ordem_Producao.Numero, objProgramacao.Sequencia, objProgramacao.Quantidade, 0m);
                }
                // Columns are created from the DataTable only after it is filled. Pkey is hidden
                // from view but kept, because Salvar needs it to rebuild each schedule.
                gridView_Programacoes.PopulateColumns();
                gridView_Programacoes.Columns["Pkey"].Visible = false;
            }
            catch (Exception ex) { Util.Erros.Processar_Erro(ex, null); }
            finally { objConexao?.Fechar(); }
        }

        private decimal Quantidade_Consumida()
        {
            // An empty field counts as zero.
            return textEdit_Quantidade.EditValue == null || textEdit_Quantidade.EditValue == DBNull.Value ? 0 : Convert.ToDecimal(textEdit_Quantidade.EditValue);
        }

        private void Atualizar_Rateio()
        {
            if (myProgramacoes.Rows.Count == 0) return;
            decimal[] aRateio;
            // If the quantities add up to zero, Ratear's exception is swallowed here and the rows
            // keep their previous shares.
            try { aRateio = Ratear(Quantidade_Consumida(), myProgramacoes.Rows.Cast<DataRow>().Select(r => (decimal)r["Quantidade"]).ToList()); }
            catch (MensagemInformativa_Exception) { return; }
            // Share i belongs to row i because the weights were read in row order.
            for (int i = 0; i < aRateio.Length; i++) myProgramacoes.Rows[i]["Rateio"] = aRateio[i];
        }

        private void Salvar()
        {
            clsProduto objProduto = caltarixFiltro_Produto.CALTARIX_Produto;
            if (objProduto == null || Quantidade_Consumida() <= 0 || myProgramacoes.Rows.Count == 0)
            {
                Util.Mensagem.Exibir_Aviso("Informe a matéria-prima e a quantidade consumida.");
                return;
            }
            // Recomputes just before saving so the Rateio values written match the quantity now
            // typed in.
            Atualizar_Rateio();

            CALTARIX.ConexaoSqlClient objConexao = null;
            try
            {
                Util.Trabalho.Iniciar(true);
                objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                // Every allocation update runs in one transaction: either every schedule gets its
                // share or none does.
                objConexao.Transacao_Begin();
                foreach (DataRow objLinha in myProgramacoes.Rows)
                {
                    // Only ID and Pkey are set, from the grid row; the object is tied to the
                    // connection that holds the transaction.
                    clsOrdem_Producao_Programacao objProgramacao = new clsOrdem_Producao_Programacao(Util.Sessao.Sessao_Atual, objConexao) { ID = (int)objLinha["ID"], Pkey = (string)objLinha["Pkey"] };
                    clsOrdem_Producao_Alocacao objAlocacao = objProgramacao.Pegar_Alocacao_Por_Produto(objProduto);
                    if (objAlocacao == null)
                        throw new MensagemInformativa_Exception("A programação " + objLinha["ID"] + " não tem alocação de " + objProduto.Codigo + ".");
                    objAlocacao.Atualizar_Saldo_Alocado((decimal)objLinha["Rateio"]);
                }
                objConexao.Transacao_Commit();
                objConexao.Fechar();
                Util.Trabalho.Descansar();
                // The dialog returns OK only after the commit has succeeded.
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                // Rollback is attempted only while the connection is still open. Any error,
                // whether a failed query or a missing allocation, then goes to Processar_Erro, and
                // the form stays open.
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar_e_Rollback();
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(ex, null);
            }
        }
    }
}
