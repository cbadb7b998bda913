// Written from its caller (uscOP_Desmontagem_Itens, "por OP de origem"): the dialog that takes the production schedule
// the disassembled product came from (its number) and, on OK, copies that schedule's components into the disassembly
// order (Negocios Ordem_Producao.Desmontagem_Importar_Itens_por_Programacao); no part holds it.
using System;
using System.Windows.Forms;
using CALTARIX;
using DevExpress.XtraEditors;
using BriveVan.Componentes.Extensoes;
using OP = BriveVan.Negocios.Producao.OP;
using BriveVan.Objetos;

namespace BriveVan.Producao.Manutencao_OP.Ordem_Desmontagem
{
    public class frmOP_Desmontagem_OP_Origem : XtraForm
    {
        /// <summary>
        /// Shows which disassembly order the dialog works on. Carregar fills it, not the
        /// constructor.
        /// </summary>
        private readonly LabelControl labelControl_Ordem = new LabelControl { AutoSize = true, Dock = DockStyle.Top };
        private readonly SpinEdit spinEdit_Programacao = new SpinEdit { Dock = DockStyle.Top };

        /// <summary>
        /// Must be set before Carregar and before confirming. Confirmar imports the schedule's
        /// components into this order.
        /// </summary>
        public OP.Ordem_Producao Ordem_Producao { get; set; }

        public frmOP_Desmontagem_OP_Origem()
        {
            Text = "Desmontagem pela Programação de Origem";
            Width = 460;
            Height = 170;
            StartPosition = FormStartPosition.CenterParent;
            spinEdit_Programacao.Properties.MinValue = 0;
            spinEdit_Programacao.Properties.MaxValue = int.MaxValue;
            spinEdit_Programacao.Properties.IsFloatValue = false;
            // Controls docked Top stack in reverse order of adding. The order label is added last,
            // so it shows first, then the caption, then the number editor.
            Controls.Add(spinEdit_Programacao);
            Controls.Add(new LabelControl { Text = "Nº da programação de origem", AutoSize = true, Dock = DockStyle.Top });
            Controls.Add(labelControl_Ordem);
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Processar, Confirmar, false);
        }

        public void Carregar()
        {
            var objOrdem = Ordem_Producao?.Cabecalho?.Ordem_Producao;
            // The text is empty when the order or its header record is missing. Otherwise, for an
            // order whose ID is 42, it reads "Ordem de desmontagem 42".
            labelControl_Ordem.Text = objOrdem == null ? string.Empty : "Ordem de desmontagem " + objOrdem.ID;
        }

        /// <summary>The schedule must exist; its components then become the order's.</summary>
        private void Confirmar()
        {
            // The editor accepts whole numbers from 0 up, so 0 means nothing was entered. The iID
            // > 0 test then skips the lookup, and 0 is reported as not found.
            int iID = Convert.ToInt32(spinEdit_Programacao.Value);
            ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            clsOrdem_Producao_Programacao objProgramacao = new clsOrdem_Producao_Programacao(Util.Sessao.Sessao_Atual, objConexao) { ID = iID };
            bool bExiste;
            // The lookup's connection is closed in finally, whether Carregar succeeds, returns
            // false or throws. An exception is reported and the dialog stays open.
            try
            {
                bExiste = iID > 0 && objProgramacao.Carregar();
            }
            catch (Exception ex)
            {
                Util.Erros.Processar_Erro(ex);
                return;
            }
            finally
            {
                objConexao.Fechar();
            }
            if (!bExiste)
            {
                Util.Mensagem.Exibir_Aviso("Programação de origem não encontrada.");
                return;
            }
            // The busy indicator brackets the import. The import reports failure through the
            // Exception it returns, and in that case the dialog stays open without OK.
            Util.Trabalho.Iniciar(true);
            Exception objErro = Ordem_Producao.Desmontagem_Importar_Itens_por_Programacao(objProgramacao);
            Util.Trabalho.Descansar();
            if (objErro != null)
            {
                Util.Erros.Processar_Erro(objErro);
                return;
            }
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
