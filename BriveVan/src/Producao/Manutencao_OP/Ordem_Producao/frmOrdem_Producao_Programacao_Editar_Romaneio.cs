// Written from its caller (clsOrdem_Producao_Programacao_Acoes.Detalhar_Romaneio): no part holds the window with the
// details of a schedule made by packing list (romaneio). It loads the schedule by its key and shows the order, the
// quantities and dates, whether the romaneio was cancelled, the invoice it is linked to, and the raw materials
// allocated to it. No part offers a way to change a romaneio schedule, so the window only shows it.
using System;
using System.Linq;
using System.Windows.Forms;
using CALTARIX;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using BriveVan.Objetos;
using static BriveVan.Util;

namespace BriveVan.Producao.Manutencao_OP.Ordem_Producao
{
    public class frmOrdem_Producao_Programacao_Editar_Romaneio : XtraForm
    {
        private readonly MemoEdit memoEdit_Dados = new MemoEdit();
        private readonly GridControl gridControl_MP = new GridControl();

        public frmOrdem_Producao_Programacao_Editar_Romaneio()
        {
            Text = "Romaneio da Programação";
            Width = 760;
            Height = 520;
            StartPosition = FormStartPosition.CenterParent;
            memoEdit_Dados.Dock = DockStyle.Top;
            memoEdit_Dados.Height = 170;
            memoEdit_Dados.Properties.ReadOnly = true;
            gridControl_MP.Dock = DockStyle.Fill;
            Controls.Add(gridControl_MP);
            Controls.Add(memoEdit_Dados);
        }

        public void Carregar(string sProm_Pkey)
        {
            ConexaoSqlClient conexao = null;
            try
            {
                conexao = new ConexaoSqlClient(Logon.String_Conexao);
                clsOrdem_Producao_Programacao programacao = new clsOrdem_Producao_Programacao(Sessao.Sessao_Atual, conexao) { Pkey = sProm_Pkey };
                if (!programacao.Carregar())
                {
                    Mensagem.Exibir_Aviso("Programação não encontrada.");
                    return;
                }

                clsNota_Fiscal_Propria nota = string.IsNullOrWhiteSpace(programacao.Nota_Fiscal_Vinculada_Romaneio_Pkey) ? null : programacao.Nota_Fiscal_Vinculada_Romaneio;
                memoEdit_Dados.Lines = new[]
                {
                    "OP: " + programacao.Ordem_Producao?.Numero,
                    "Sequência: " + programacao.Sequencia,
                    "Quantidade: " + programacao.Quantidade.ToString("N4"),
                    "Produzida: " + programacao.Quantidade_Produzida.ToString("N4") + "   Perdida: " + programacao.Quantidade_Perdida.ToString("N4"),
                    "Emissão: " + Data_Texto(programacao.Data_Emissao) + "   Conclusão: " + Data_Texto(programacao.Data_Conclusao),
                    "Romaneio cancelado: " + (programacao.Romaneio_Cancelado ? "Sim" : "Não"),
                    "Nota fiscal vinculada: " + (nota == null ? "-" : nota.Numero.ToString()),
                    "Observações: " + programacao.Observacoes
                };

                gridControl_MP.DataSource = programacao.Pegar_Alocacoes()
                    .Select(a => new { Codigo = a.Produto?.Codigo, Descricao = a.Produto?.Descricao, Saldo_Alocado = a.Saldo_Alocado })
                    .ToList();
            }
            catch (Exception ex)
            {
                Erros.Processar_Erro(ex, null);
            }
            finally
            {
                conexao?.Fechar();
            }
        }

        private static string Data_Texto(DateTime data)
        {
            return data == DateTime.MinValue ? "-" : data.ToString("dd/MM/yyyy");
        }
    }
}
