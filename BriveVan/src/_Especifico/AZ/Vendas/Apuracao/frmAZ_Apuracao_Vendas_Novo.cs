// Written from its caller (uscAZ_Apuracao_Vendas_Sintetico.ObjBotao_Novo_ItemClick) and the job it starts:
// no part holds this dialog. It asks what a new sales settlement takes (Negocios' Apuracao_Vendas_Filtros:
// a seller, or none for all sellers, the period and the observations) and runs
// BriveVan.Negocios._Especifico.AZ.Apuracao_Vendas.Processar with them; it closes with OK once the
// settlement is recorded, so the caller reloads its list.
using System;
using System.Windows.Forms;
using CALTARIX;
using DevExpress.XtraEditors;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.Filtros;
using BriveVan.Negocios._Especifico.AZ;
using static BriveVan.Util;

namespace BriveVan._Especifico.AZ.Vendas.Apuracao
{
    /// <summary>
    /// A dialog built in code: four labelled fields in a two-column table and two buttons. Only a
    /// successful Processar ends it with OK, and Cancelar ends it with Cancel.
    /// </summary>
    public class frmAZ_Apuracao_Vendas_Novo : XtraForm
    {
        private readonly CALTARIXFiltro_Vendedor_searchLookUpEdit caltarixFiltro_Vendedor = new CALTARIXFiltro_Vendedor_searchLookUpEdit();
        private readonly DateEdit dateEdit_Inicial = new DateEdit();
        private readonly DateEdit dateEdit_Final = new DateEdit();
        private readonly MemoEdit memoEdit_Observacoes = new MemoEdit();

        public frmAZ_Apuracao_Vendas_Novo()
        {
            this.Text = "Nova Apuração de Vendas";
            this.StartPosition = FormStartPosition.CenterParent;
            this.ClientSize = new System.Drawing.Size(460, 220);

            // Column 0 is a fixed 100-pixel label column and column 1 takes the rest; each field
            // is placed at an explicit (column, row) cell, rows 0 to 3.
            TableLayoutPanel tabela = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, RowCount = 4 };
            tabela.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100));
            tabela.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            tabela.Controls.Add(new LabelControl { Text = "Vendedor" }, 0, 0);
            tabela.Controls.Add(caltarixFiltro_Vendedor, 1, 0);
            tabela.Controls.Add(new LabelControl { Text = "Data inicial" }, 0, 1);
            tabela.Controls.Add(dateEdit_Inicial, 1, 1);
            tabela.Controls.Add(new LabelControl { Text = "Data final" }, 0, 2);
            tabela.Controls.Add(dateEdit_Final, 1, 2);
            tabela.Controls.Add(new LabelControl { Text = "Observações" }, 0, 3);
            tabela.Controls.Add(memoEdit_Observacoes, 1, 3);
            // The chained assignment sets DockStyle.Fill on all four editors so each one fills its
            // cell.
            caltarixFiltro_Vendedor.Dock = dateEdit_Inicial.Dock = dateEdit_Final.Dock = memoEdit_Observacoes.Dock = DockStyle.Fill;
            this.Controls.Add(tabela);

            // Binds Cancelar and Processar as the handlers of the dialog's two buttons.
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Des.Cancelar, Cancelar, ExtXtraForm.eTP_Conf.Processar, Processar, true);
            // The seller list is loaded on Load with a connection of its own, closed in finally
            // even if loading throws.
            this.Load += (s, e) =>
            {
                ConexaoSqlClient objConexao = new ConexaoSqlClient(Logon.String_Conexao);
                try { caltarixFiltro_Vendedor.CALTARIX_Carregar(objConexao); }
                finally { objConexao.Fechar(); }
            };
        }

        private void Processar()
        {
            // Both dates are required; when either is empty a warning is shown and the dialog
            // stays open, so DateTime is read only from filled editors.
            if (dateEdit_Inicial.EditValue == null || dateEdit_Final.EditValue == null)
            {
                Mensagem.Exibir_Aviso("Informe o período da apuração.");
                return;
            }

            Apuracao_Vendas_Filtros objFiltros = new Apuracao_Vendas_Filtros
            {
                Vendedor = caltarixFiltro_Vendedor.CALTARIX_Vendedor,
                Data_Inicial = dateEdit_Inicial.DateTime,
                Data_Final = dateEdit_Final.DateTime,
                Observacoes = memoEdit_Observacoes.Text
            };

            // Declared outside the try so finally can close it; the null check covers a failure
            // before the connection exists.
            ConexaoSqlClient objConexao = null;
            try
            {
                Trabalho.Iniciar(true);
                objConexao = new ConexaoSqlClient(Logon.String_Conexao);
                // A failure can come back as a returned Exception or as a thrown one; both paths
                // end the work, show the error and return before closing, so the user can retry or
                // cancel.
                Exception erro = new Apuracao_Vendas(Sessao.Sessao_Atual, objConexao).Processar(objFiltros);
                Trabalho.Descansar();
                if (erro != null)
                {
                    Erros.Processar_Erro(erro);
                    return;
                }
            }
            catch (Exception ex)
            {
                Trabalho.Descansar();
                Erros.Processar_Erro(ex);
                return;
            }
            finally
            {
                // Runs on every path, the early returns included, so the connection is closed
                // before the dialog result is set.
                objConexao?.Fechar();
            }

            // Reached only when Processar returned no error and nothing was thrown.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void Cancelar()
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
