// Written from its caller uscOrdem_Servico: no part holds the service order's diagnosis tab. It edits the order header's
// diagnosis fields of Objetos clsOrdem_Servico (subject, criticality, symptom, solution, non-conformity, defect cause):
// Novo and Carregar show them, Salvar writes them back into the order before the order saves itself.
using System;
using System.Windows.Forms;
using BriveVan._Util.Seguranca;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.Filtros;
using BriveVan.Negocios.Servicos.Ordem_Servico;
using BriveVan.Objetos;
using CALTARIX;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;

namespace BriveVan.Servicos.Manutencao_Ordem_Servico
{
    public class uscOrdem_Servico_Diagnostico : XtraUserControl
    {
        private readonly LayoutControl layoutControl_Principal = new LayoutControl { Dock = DockStyle.Fill, Name = "layoutControl_Principal" };
        private readonly TextEdit textEdit_Assunto = new TextEdit { Name = "textEdit_Assunto" };
        private readonly ComboBoxEdit comboBoxEdit_Criticidade = new ComboBoxEdit { Name = "comboBoxEdit_Criticidade" };
        private readonly CALTARIXFiltro_Nao_Conformidade_searchLookUpEdit caltarixFiltro_Nao_Conformidade = new CALTARIXFiltro_Nao_Conformidade_searchLookUpEdit { Name = "caltarixFiltro_Nao_Conformidade" };
        private readonly CALTARIXFiltro_Causas_Defeito_searchLookUpEdit caltarixFiltro_Causas_Defeito = new CALTARIXFiltro_Causas_Defeito_searchLookUpEdit { Name = "caltarixFiltro_Causas_Defeito" };
        private readonly MemoEdit memoEdit_Sintoma = new MemoEdit { Name = "memoEdit_Sintoma", Height = 90 };
        private readonly MemoEdit memoEdit_Solucao = new MemoEdit { Name = "memoEdit_Solucao", Height = 90 };
        /// <summary>
        /// Set by Novo or Carregar and read by Salvar, so one of them must run before Salvar. It
        /// holds the same Ordem_Servico object the caller later saves, which is how Salvar's writes
        /// reach the order.
        /// </summary>
        private Ordem_Servico myOrdem_Servico;

        public uscOrdem_Servico_Diagnostico()
        {
            layoutControl_Principal.AddItem("Assunto", textEdit_Assunto);
            layoutControl_Principal.AddItem("Criticidade", comboBoxEdit_Criticidade);
            layoutControl_Principal.AddItem("Não Conformidade", caltarixFiltro_Nao_Conformidade);
            layoutControl_Principal.AddItem("Causa do Defeito", caltarixFiltro_Causas_Defeito);
            layoutControl_Principal.AddItem("Sintoma", memoEdit_Sintoma);
            layoutControl_Principal.AddItem("Solução", memoEdit_Solucao);
            Controls.Add(layoutControl_Principal);

            // With the text editor disabled the user can only pick a listed item, so Salvar's
            // Convert.ToInt32 always receives one of the keys added below.
            comboBoxEdit_Criticidade.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // Each enum member becomes an item whose key is its underlying value as text and whose
            // caption is its name. A member with value 2 gets key "2", which Carregar looks up and
            // Salvar converts back to the same member.
            foreach (clsOrdem_Servico.eCriticidade eCriticidade in Enum.GetValues(typeof(clsOrdem_Servico.eCriticidade)))
                comboBoxEdit_Criticidade.CALTARIX_Adicionar_Item(((int)eCriticidade).ToString(), eCriticidade.ToString());
            // Index 0 is the first member in Enum.GetValues order, and Novo restores the same
            // default.
            comboBoxEdit_Criticidade.SelectedIndex = 0;

            // One connection serves both lookup loads and is closed right after them, so the two
            // lists are read once per control instance.
            ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            caltarixFiltro_Nao_Conformidade.CALTARIX_Carregar(objConexao);
            caltarixFiltro_Nao_Conformidade.CALTARIX_Permitir_Opcao_Todos = false;
            caltarixFiltro_Causas_Defeito.CALTARIX_Carregar(objConexao);
            caltarixFiltro_Causas_Defeito.CALTARIX_Permitir_Opcao_Todos = false;
            objConexao.Fechar();
        }

        public void Novo(Ordem_Servico ordem_servico)
        {
            myOrdem_Servico = ordem_servico;
            textEdit_Assunto.Text = string.Empty;
            memoEdit_Sintoma.Text = string.Empty;
            memoEdit_Solucao.Text = string.Empty;
            comboBoxEdit_Criticidade.SelectedIndex = 0;
            caltarixFiltro_Nao_Conformidade.CALTARIX_Limpar();
            caltarixFiltro_Causas_Defeito.CALTARIX_Limpar();
        }

        /// <summary>Returns the exception instead of throwing it; null on success.</summary>
        public Exception Carregar(Ordem_Servico ordem_servico)
        {
            try
            {
                myOrdem_Servico = ordem_servico;
                clsOrdem_Servico objOS = ordem_servico.Cabecalho.Ordem_Servico;
                textEdit_Assunto.Text = objOS.Assunto;
                memoEdit_Sintoma.Text = objOS.Sintoma;
                memoEdit_Solucao.Text = objOS.Solucao;
                comboBoxEdit_Criticidade.CALTARIX_Posicionar_Item(((int)objOS.Criticidade).ToString(), 0);
                // An empty stored ID leaves the lookup with no object; otherwise it gets a new
                // object carrying only that ID. Salvar later writes back whatever the lookup
                // holds.
                caltarixFiltro_Nao_Conformidade.Nao_Conformidade = objOS.Nao_Conformidade_ID == string.Empty ? null : new clsNao_Conformidade(Util.Sessao.Sessao_Atual) { ID = objOS.Nao_Conformidade_ID };
                caltarixFiltro_Causas_Defeito.Causas_Defeito = objOS.Causa_Defeito_ID == string.Empty ? null : new clsCausas_Defeito(Util.Sessao.Sessao_Atual) { ID = objOS.Causa_Defeito_ID };
                return null;
            }
            catch (Exception ex)
            {
                // The failure is handed to the caller rather than thrown. Fields assigned before
                // the failing step keep their new values.
                return ex;
            }
        }

        public void Validar(clsRestricoes objRestricoes)
        {
        }

        /// <summary>Writes the diagnosis into the order's header; null on success.</summary>
        public Exception Salvar()
        {
            // Reads the order given to the last Novo or Carregar. The edits change that object in
            // place, and nothing is persisted here.
            clsOrdem_Servico objOS = myOrdem_Servico.Cabecalho.Ordem_Servico;
            objOS.Assunto = textEdit_Assunto.Text.Trim();
            objOS.Sintoma = memoEdit_Sintoma.Text.Trim();
            objOS.Solucao = memoEdit_Solucao.Text.Trim();
            // Turns the selected key back into the enum, the reverse of the constructor's mapping:
            // key "2" becomes the member whose value is 2.
            objOS.Criticidade = (clsOrdem_Servico.eCriticidade)Convert.ToInt32(comboBoxEdit_Criticidade.CALTARIX_Pegar_Item().Chave);
            // The lookups' current objects are stored whole, so whatever each lookup holds,
            // including nothing, replaces the order's value.
            objOS.Nao_Conformidade = caltarixFiltro_Nao_Conformidade.Nao_Conformidade;
            objOS.Causa_Defeito = caltarixFiltro_Causas_Defeito.Causas_Defeito;
            return null;
        }
    }
}
