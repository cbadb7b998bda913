// Written from its callers (frmManutencao_Pre_NFe, and through its two subclasses frmManutencao_Pre_NFe_Portaria and
// frmManutencao_Pre_NFe_Recebimento: built with the form, given Criar_Ribbon and Carregar when chosen) and from the
// panels of this folder that stand in no host: the pre-registered incoming NF-e (pdnfe_id, the columns clsPre_DFe_NFe
// reads) of one stage, listed by the procedure the stage's class gives (sp_uscManutencao_Pre_NFe_Carregar,
// sp_uscManutencao_Pre_NFe_Portaria_Carregar, sp_uscManutencao_Pre_NFe_Recebimento_Carregar) with the period filter
// (@Data_Inicial, @Data_Final; NULL when the period is off) and @Pendentes (only those the stage has not released).
// The focused note is loaded into a Pre_DFe_NFe_Validador and shown below in the folder's panels: header, items,
// others and, in the fiscal validation stage, the findings, whose release reloads the list; the gatehouse and
// receiving stages show items and others read-only.
using System;
using System.Data;
using System.Windows.Forms;
using CALTARIX;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using BriveVan.Componentes.CALTARIXPeriodo;
using BriveVan.Negocios.DFe.Pre_DFe;

namespace BriveVan.Fiscal.Pre_DFe.Manutencao_NFe
{
    public class uscManutencao_Pre_NFe : uscFiscal_Lista
    {
        protected readonly CALTARIXPeriodo caltarixPeriodo = new CALTARIXPeriodo { Dock = DockStyle.Left, Width = 330, Name = "caltarixPeriodo" };
        protected readonly CheckEdit checkEdit_Pendentes = new CheckEdit { Dock = DockStyle.Left, Width = 130, Name = "checkEdit_Pendentes" };
        private readonly XtraTabControl xtraTabControl_Detalhe = new XtraTabControl { Dock = DockStyle.Bottom, Height = 300, Name = "xtraTabControl_Detalhe" };
        private uscPre_NFe_Cabecalho myCabecalho;
        private uscPre_NFe_Itens myItens;
        private uscPre_NFe_Outros myOutros;
        private uscPre_NFe_Criticas myCriticas;

        public uscManutencao_Pre_NFe()
        {
            checkEdit_Pendentes.Properties.Caption = "Somente pendentes";
            checkEdit_Pendentes.Checked = true;
            caltarixPeriodo.CALTARIX_Data_Preenchida = true;
            caltarixPeriodo.CALTARIX_Data_Inicial = DateTime.Today.AddDays(-30);
            caltarixPeriodo.CALTARIX_Data_Final = DateTime.Today;
            panelControl_Filtros.Height = Math.Max(panelControl_Filtros.Height, caltarixPeriodo.Height + 4);
            panelControl_Filtros.Controls.Add(checkEdit_Pendentes);
            panelControl_Filtros.Controls.Add(caltarixPeriodo);

            Controls.Add(new Splitter { Dock = DockStyle.Bottom });
            Controls.Add(xtraTabControl_Detalhe);
            xtraTabControl_Detalhe.Visible = false;

            gridView_Lista.FocusedRowChanged += (s, e) => Carregar_Detalhe();
        }

        /// <summary>The detail panels read the logged-on company when built, so they are built with the first note shown.</summary>
        private void Criar_Detalhe()
        {
            myCabecalho = new uscPre_NFe_Cabecalho { Dock = DockStyle.Fill };
            myItens = new uscPre_NFe_Itens { Dock = DockStyle.Fill };
            myOutros = new uscPre_NFe_Outros { Dock = DockStyle.Fill };
            Adicionar_Detalhe("Cabeçalho", myCabecalho);
            Adicionar_Detalhe("Itens", myItens);
            if (Exibir_Criticas)
            {
                myCriticas = new uscPre_NFe_Criticas { Dock = DockStyle.Fill };
                myCriticas.CALTARIX_Liberacao_Fiscal += (s, e) => Carregar();
                Adicionar_Detalhe("Críticas", myCriticas);
            }
            Adicionar_Detalhe("Outros", myOutros);
        }

        /// <summary>Only the fiscal validation stage shows and releases the findings.</summary>
        protected virtual bool Exibir_Criticas => true;

        /// <summary>The note of the focused row, or empty when none has focus.</summary>
        protected string ID_Focado => Convert.ToString(Pegar_Valor_Focado("pdnfe_id"));

        protected override void Adicionar_Parametros(Stored_Procedure objSP)
        {
            objSP.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, caltarixPeriodo.CALTARIX_Data_Inicial, true);
            objSP.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, caltarixPeriodo.CALTARIX_Data_Final, true);
            objSP.Adicionar_Parametro("@Pendentes", SqlDbType.Bit, checkEdit_Pendentes.Checked, false);
        }

        private void Adicionar_Detalhe(string sTitulo, Control objPainel)
        {
            XtraTabPage objPagina = xtraTabControl_Detalhe.TabPages.Add(sTitulo);
            objPagina.Controls.Add(objPainel);
        }

        private void Carregar_Detalhe()
        {
            string sID = ID_Focado;
            xtraTabControl_Detalhe.Visible = sID != string.Empty;
            if (sID == string.Empty) return;

            if (myCabecalho == null) Criar_Detalhe();
            Pre_DFe_NFe_Validador objValidador = new Pre_DFe_NFe_Validador();
            AggregateException ex = objValidador.Carregar_Por_ID(sID);
            if (ex != null)
            {
                xtraTabControl_Detalhe.Visible = false;
                Util.Erros.Processar_Erro(ex, this);
                return;
            }
            myCabecalho.Carregar(objValidador);
            myItens.Carregar(objValidador, Exibir_Criticas);
            myOutros.Carregar(objValidador);
            if (Exibir_Criticas) myCriticas.Carregar(objValidador);
            else myOutros.Habilitar_Somente_Leitura();
        }

        /// <summary>Runs an action of the stage on the focused note's record, then reloads the list.</summary>
        protected void Executar_No_Focado(string sPergunta, Action<BriveVan.Objetos.Pre_DFe.NFe.clsPre_DFe_NFe> Acao)
        {
            if (!Linha_Selecionada()) return;
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(sPergunta, this) == DialogResult.No) return;
            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                Acao(new BriveVan.Objetos.Pre_DFe.NFe.clsPre_DFe_NFe(Util.Sessao.Sessao_Atual, objConexao) { ID = ID_Focado });
            }
            catch (Exception ex)
            {
                Util.Erros.Processar_Erro(ex, this);
                return;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();
            }
            Carregar();
        }
    }
}
